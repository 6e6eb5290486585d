using System;
using System.Windows.Forms;

// Zweck: Basisklasse für viele dynamisch angelegte Content-Forms


namespace PcTool8620
{
    /// <summary>
    /// Die Klasse dient als Basisklasse für alle Content-Forms, es hat nur einige wenige Regeln wie sich Contents verhalten sollen.
    /// </summary>
    public class FormContentBase : DevExpress.XtraEditors.XtraForm
    {
        private MxConstants.ContentTypes m_ContentType;			// Der Content-Type gibt Auskunft worum es sich bei diesem Content handelt.

        /// <summary>
        /// The content type stays None until a derived form or its creator sets it.
        /// </summary>
        public FormContentBase()
        {
            m_ContentType = MxConstants.ContentTypes.None;
        }

        /// <summary>
        /// Hook called when the access level changes; the base does nothing, so derived forms
        /// override it to refresh what is shown.
        /// </summary>
        public virtual void AccessLevelChanged()
        {
        }


        /// <summary>
        /// Fenster liefert sein "Haupt"-Panel zurück
        /// </summary>
        public virtual DevExpress.XtraEditors.PanelControl GetPanelMain()
        {
            return null;
        }

        public MxConstants.ContentTypes ContentType
        {
            get
            {
                return m_ContentType;
            }
            set
            {
                m_ContentType = value;
            }
        }
    }
}
