/*
 * Holds the state of one slot in a project: the slot descriptor given at construction, an enabled
 * flag, an assigned module and a generic project form created on first use. Only EnabledChanged
 * marks the project's configuration file as changed; the Enabled setter does not.
 */
namespace PcTool8620
{
    public class MxSlot : MxProjectBase
    {
        MxDDSlot          m_MxDDSlot;
        bool              m_Enabled = false;
        MxModule          m_MxModule;
        FormProjectGeneric m_FormProjectGeneric = null;

        public  MxSlot (MxProjectBase Parent, MxDDSlot Slot) : base (Parent)
        {
            m_MxDDSlot = Slot;
        }
        
        public MxDDSlot MxDDSlot
        {
            get { return m_MxDDSlot; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
        /// <summary>
        /// Returns "1" when enabled and "0" otherwise.
        /// </summary>
        public string EnabledAsString
        {
            get 
            {
                if (m_Enabled)
                    return ("1");
                else
                    return ("0"); 
            }
        }       
        public void EnabledChanged (bool Enabled)
        {
            // The project is flagged only when the value really differs, though the field is
            // assigned either way.
            if (m_Enabled != Enabled)
            {
                this.MxProject.ConfigFileChanged = true;
            }
            m_Enabled = Enabled;
        }
        
        public MxModule MxModule
        {
            get { return m_MxModule; }
            set { m_MxModule = value; }
        }
        
        public FormProjectGeneric FormProjectGeneric
        {
            // The first read creates the form, passes it to GlobalData.I.L.A.UpdateForm and
            // assigns it to this slot; later reads reuse it. Setting null makes the next read
            // create a new one.
            get
            {
                if (m_FormProjectGeneric == null)
                {
                    m_FormProjectGeneric = new FormProjectGeneric(this.MxProject);
                    GlobalData.I.L.A.UpdateForm(m_FormProjectGeneric);
                    m_FormProjectGeneric.AssignToSlot(this);
                }

                return m_FormProjectGeneric;
            }
    
            set
            {
                m_FormProjectGeneric = value;
            }
        }
    }
}
