namespace PcTool8620
{
    /// <summary>
    /// One input or output of the device within the project: its number in the group, the IO type
    /// chosen for it (null for none), whether it is enabled, and the parameters of its type.
    /// </summary>
    public class MxIO : MxProjectBase
    {
        private MxConstants.IOBaseTypes m_IOBaseType;
        private MxDDIOGroup m_MxDDIOGroup;
        private MxDDIOType m_MxDDIOType;
        private string m_Number;
        private bool m_Enabled;
        private MxParameters m_MxParameters;
        private string m_TerminalGroupId;
        private MxModuleOutput m_ConnectedModuleOutput;
        private FormProjectGeneric m_FormProjectGeneric;

        public MxIO(MxProjectBase Parent, MxConstants.IOBaseTypes IOBaseType, MxDDIOGroup IOGroup, int Number)
            : base(Parent)
        {
            m_IOBaseType = IOBaseType;
            m_MxDDIOGroup = IOGroup;
            m_Number = Number.ToString();
            m_Enabled = false;
            m_ConnectedModuleOutput = null;
            m_FormProjectGeneric = null;
            MxDDIOType = null;
        }

        public MxConstants.IOBaseTypes IOBaseType
        {
            get { return m_IOBaseType; }
        }

        public MxDDIOGroup MxDDIOGroup
        {
            get { return m_MxDDIOGroup; }
        }

        /// <summary>
        /// Setting the type builds new parameters from its description and takes its terminal
        /// group for this number; null means no type.
        /// </summary>
        public MxDDIOType MxDDIOType
        {
            get { return m_MxDDIOType; }
            set
            {
                m_MxDDIOType = value;
                m_MxParameters = new MxParameters(this);
                m_TerminalGroupId = "";
                if (m_MxDDIOType != null)
                {
                    m_MxParameters.InitFromMxDD(m_MxDDIOType.Parameters);
                    m_TerminalGroupId = m_MxDDIOType.GetTerminalGroupId(m_Number);
                }
            }
        }

        /// <summary>
        /// Number within the group, from 1 to the group's quantity.
        /// </summary>
        public string Number
        {
            get { return m_Number; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// "1" when enabled, otherwise "0".
        /// </summary>
        public string EnabledAsString
        {
            get
            {
                if (m_Enabled)
                    return "1";
                else
                    return "0";
            }
        }

        /// <summary>
        /// Marks the configuration file changed when the state really changes.
        /// </summary>
        public void EnabledChanged(bool Enabled)
        {
            if (m_Enabled != Enabled)
            {
                this.MxProject.ConfigFileChanged = true;
            }
            m_Enabled = Enabled;
        }

        public MxParameters Parameters
        {
            get { return m_MxParameters; }
        }

        public string TerminalGroupId
        {
            get { return m_TerminalGroupId; }
        }

        /// <summary>
        /// Module output driving this output; filled by the validation.
        /// </summary>
        public MxModuleOutput ConnectedModuleOutput
        {
            get { return m_ConnectedModuleOutput; }
            set { m_ConnectedModuleOutput = value; }
        }

        public FormProjectGeneric FormProjectGeneric
        {
            get
            {
                // Built on first read and reused afterwards, like the slot's form.
                if (m_FormProjectGeneric == null)
                {
                    m_FormProjectGeneric = new FormProjectGeneric(this.MxProject);
                    GlobalData.I.L.A.UpdateForm(m_FormProjectGeneric);
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Input)
                    {
                        m_FormProjectGeneric.AssignToInput(this);
                    }
                    else
                    {
                        m_FormProjectGeneric.AssignToOutput(this);
                    }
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
