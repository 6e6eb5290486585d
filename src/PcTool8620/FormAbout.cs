using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PcTool8620
{
    /// <summary>
    /// Shows the program name and the version of the executable. The texts come from the language
    /// file; the version number is filled in here.
    /// </summary>
    public partial class FormAbout : XtraForm
    {
        public FormAbout()
        {
            InitializeComponent();

            LabelVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void FormAbout_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
