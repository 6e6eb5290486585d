using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace PcTool8620
{
    public partial class FormContextHelp : DevExpress.XtraEditors.XtraForm
    {
        string m_LastText;
        DateTime m_LastTextClearedTimestamp;   //holds the time when the last Clear() command was issued.

        public FormContextHelp()
        {
            InitializeComponent();
            m_LastText = "";
            // MinValue makes the first Enter see a huge timespan, so nothing is restored before
            // any Clear.
            m_LastTextClearedTimestamp = DateTime.MinValue;
        }

        public void SetContextHelpText(string Text)
        {
            RichTextBoxHelp.Text = Text;
            // Stored so a quick Clear followed by Enter can bring this text back.
            m_LastText = Text;
        }

        public void Clear()
        {
            RichTextBoxHelp.Text = "";
            m_LastTextClearedTimestamp = DateTime.Now;  //time when Clear() is called.
        }

        private void RichTextBoxHelp_Enter(object sender, EventArgs e)
        {
            //if the context help has lost the focus because the form was brought to front from the scheduled... then we want to restore
            //the context help that was lost during that time. This code will restore the help text.
            TimeSpan t = DateTime.Now - m_LastTextClearedTimestamp;
            // Restores only when the box is empty, a text was set before, and Clear ran under 100
            // ms ago. With Clear at 12:00:00.000 and Enter at 12:00:00.080, t is 80 ms and the
            // text returns; at 150 ms it stays empty.
            if (RichTextBoxHelp.Text == "" && m_LastText != "" && t.TotalMilliseconds < 100)
            {
                //the new timespan is basically checking if the RichTextBoxHelp was cleared within 100 milliseconds, which only happens
                //when we accidentally brought the ContextHelp to the front by clicking on a button.
                RichTextBoxHelp.Text = m_LastText;
            }
        }

        private void RichTextBoxHelp_Leave(object sender, EventArgs e)
        {
            // Only the box is emptied; m_LastText is kept for restoring on Enter.
            RichTextBoxHelp.Text = "";
        }
    }
}
