/*
 * Extends the DevExpress combo box item with a free string tag and a group-item flag, and adds a
 * list type for such items. The tag starts as an empty string rather than null, and the flag
 * starts false.
 */
using DevExpress.XtraEditors.Controls;

namespace PcTool8620
{
    /// <summary>
    /// Enthält einen Tag für weitere Informationen
    /// </summary>
    public class ComboBoxItemEx : ComboBoxItem
    {
        string m_Tag;
        bool m_IsGroupItem;

        public ComboBoxItemEx()
		{
			m_Tag = "";
            m_IsGroupItem = false;
		}

		public string Tag
		{
			get {return m_Tag;}
			set {m_Tag = value;}
		}

        public bool IsGroupItem
        {
            get { return m_IsGroupItem; }
            set { m_IsGroupItem = value; }
        }
    }

    /// <summary>
    /// Liste von ComboBoxItemEx
    /// </summary>
    public class ComboBoxItemExList : System.Collections.Generic.List<ComboBoxItemEx>
    {
        public ComboBoxItemExList() : base()
        {
        }
    }
}
