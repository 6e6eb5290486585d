/*
 * Loads all input or output groups of a driver description from one XML element into a dictionary
 * keyed by group Type. The base type given at construction picks the group element name and is
 * passed on to every group, so one instance holds only inputs or only outputs.
 */
namespace PcTool8620
{
    public class MxDDIOs : MxDDBase
    {
        // Declare class variables
        private MxConstants.IOBaseTypes m_IOBaseType;
        private string m_GroupNodeName;
        private MxDDIOGroupCollection m_MxDDIOGroupCollection;

        #region Constructors

        // Constructor
        public MxDDIOs(MxDDBase Parent, MxConstants.IOBaseTypes IOBaseType) : base(Parent)
        {
            m_IOBaseType = IOBaseType;
            // Only Input and Output set the element name; otherwise it stays null, no child name
            // matches, and Load adds nothing.
            if (m_IOBaseType == MxConstants.IOBaseTypes.Input) m_GroupNodeName = "InputGroup";
            if (m_IOBaseType == MxConstants.IOBaseTypes.Output) m_GroupNodeName = "OutputGroup";
            m_MxDDIOGroupCollection = new MxDDIOGroupCollection();
        }

        #endregion

        #region Properties

        public MxConstants.IOBaseTypes IOBaseType
        {
            get { return m_IOBaseType; }
        }

        public MxDDIOGroupCollection GroupCollection
        {
            get { return m_MxDDIOGroupCollection; }
        }

        #endregion

        #region Methods

        // Loads MxDriverDescFile input/output groups from XML document node
        public void Load(System.Xml.XmlNode Node)
        {
            try
            {
                MxDDIOGroup newIOGroup;
                // Only direct children are scanned; other element names and non-element nodes are
                // ignored, and an element with no groups leaves the collection empty.
                foreach (System.Xml.XmlNode XmlNode in Node.ChildNodes)
                {
                    if (XmlNode.NodeType == System.Xml.XmlNodeType.Element && XmlNode.Name == m_GroupNodeName)
                    {
                        newIOGroup = new MxDDIOGroup(this, m_IOBaseType);
                        // The group is fully loaded before the duplicate check because its key,
                        // Type, comes from its own attributes.
                        newIOGroup.Load(XmlNode);
                        if (m_MxDDIOGroupCollection.ContainsKey(newIOGroup.Type))   //only one input/output group with the same Type is allowed
                        {
                            if (m_IOBaseType == MxConstants.IOBaseTypes.Input) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_InputGroupAlreadyExists", newIOGroup.Type));
                            if (m_IOBaseType == MxConstants.IOBaseTypes.Output) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_OutputGroupAlreadyExists", newIOGroup.Type));
                        }
                        else
                        {
                            m_MxDDIOGroupCollection.Add(newIOGroup.Type, newIOGroup);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Rewraps any failure with the declaring type and name of the method that threw
                // it, and keeps the original as the inner exception.
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }
        #endregion
    }
}
