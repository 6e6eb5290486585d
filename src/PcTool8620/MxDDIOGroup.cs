/*
 * Reads one input or output group from a driver description XML element and keeps its type,
 * quantity, caption and child IO types for the UI. The constructor picks the element names by base
 * type. Load reads the group's own attributes first and only then builds each child MxDDIOType;
 * each child reads this group's Quantity through its Parent during its own Load, so that order
 * must stay. Child types are kept in a dictionary keyed by their Type. GetMxDDIOType looks them up
 * there, and GetPossibleIOTypesList scans them to build combo box entries for one IO number.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDIOGroup : MxDDBase
    {
        private MxConstants.IOBaseTypes m_IOBaseType;
        /// <summary>
        /// Name of the container element that Load requires, e.g. "InputTypes" for inputs; it is
        /// set in the constructor.
        /// </summary>
        private string m_TypesNodeName;
        private string m_TypeNodeName;
        private string m_Type;
        private int m_Quantity;
        private MxDDMultilingualItemCaption m_Caption;
        /// <summary>
        /// Child IO types keyed by their Type string; only Load fills it, and a duplicate Type is
        /// rejected.
        /// </summary>
        private MxDDIOTypeCollection m_MxDDIOTypeCollection;

        #region Constructors

        // Constructor
        public MxDDIOGroup(MxDDBase Parent, MxConstants.IOBaseTypes IOBaseType) : base(Parent)
        {
            m_IOBaseType = IOBaseType;
            // Only Input and Output set the node names; any other base type leaves both null.
            if (m_IOBaseType == MxConstants.IOBaseTypes.Input)
            {
                m_TypesNodeName = "InputTypes";
                m_TypeNodeName = "InputType";
            }
            if (m_IOBaseType == MxConstants.IOBaseTypes.Output)
            {
                m_TypesNodeName = "OutputTypes";
                m_TypeNodeName = "OutputType";
            }
            m_Type = "";
            // Quantity stays 0 until Load runs, and children validate their IO numbers against it.
            m_Quantity = 0;
            m_Caption = new MxDDMultilingualItemCaption(this);
            m_MxDDIOTypeCollection = new MxDDIOTypeCollection();
        }

        #endregion

        #region Properties

        public MxConstants.IOBaseTypes IOBaseType
        {
            get { return m_IOBaseType; }
        }

        public string Type
        {
            get { return m_Type; }
        }

        public int Quantity
        {
            get { return m_Quantity; }
        }

        public MxDDMultilingualItemCaption Caption
        {
            get { return m_Caption; }
        }

        public MxDDIOTypeCollection TypeCollection
        {
            get { return m_MxDDIOTypeCollection; }
        }

        #endregion

        #region Methods

        // Loads MxDriverDescFile input/output group from XML document node
        public void Load(System.Xml.XmlNode Node)
        {
            string AttributeValue;
            System.Exception attex;
            try
            {
                m_Type = GetMandatoryXmlAttribute(Node, "Type");
                AttributeValue = GetMandatoryXmlAttribute(Node, "Quantity");
                try
                {
                    // ToUInt16 accepts 0 to 65535, so "8" gives 8, while "-1", "70000" or "abc"
                    // throw and are rewrapped with the attribute name, element name and raw text.
                    m_Quantity = System.Convert.ToUInt16(AttributeValue);
                }
                catch (System.Exception ex)
                {
                    attex = ex;
                    throw new System.Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "Quantity", m_TypeNodeName, AttributeValue), attex);
                }
                m_Caption.Load(Node);

                // The indexer returns the first child element with this name, or null when there
                // is none; a group without its types container is an error.
                System.Xml.XmlNode NodeTypes = Node[m_TypesNodeName];
                if (NodeTypes == null)
                {
                    throw new System.Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", m_TypesNodeName));
                }
                MxDDIOType newIOType;
                // Non-element nodes such as comments or whitespace, and elements with other names,
                // are skipped silently.
                foreach (System.Xml.XmlNode XmlNode in NodeTypes.ChildNodes)
                {
                    if (XmlNode.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (XmlNode.Name == m_TypeNodeName)
                        {
                            // Quantity is already set at this point, which MxDDIOType.Load needs
                            // for its number checks.
                            newIOType = new MxDDIOType(this, m_IOBaseType);
                            newIOType.Load(XmlNode);
                            // A repeated Type aborts the whole load rather than keeping the first
                            // or last one.
                            if (m_MxDDIOTypeCollection.ContainsKey(newIOType.Type))
                            {
                                if (m_IOBaseType == MxConstants.IOBaseTypes.Input) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_InputTypeAlreadyExists", newIOType.Type));
                                if (m_IOBaseType == MxConstants.IOBaseTypes.Output) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_OutputTypeAlreadyExists", newIOType.Type));
                            }
                            else
                            {
                                m_MxDDIOTypeCollection.Add(newIOType.Type, newIOType);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                attex = ex;
                // Every failure, including the localized ones above, is rewrapped with the
                // declaring type and name of the method that threw, and the original is kept as
                // InnerException, so nested loads build a chain of contexts.
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", attex.TargetSite.DeclaringType + "." + attex.TargetSite.Name), attex);
            }

        }

        // Returns list of IO types with the specified IO number
        public ComboBoxItemExList GetPossibleIOTypesList(string IONumber)
        {
            // The list always starts with a NONE entry whose Tag is the base type's NONE constant,
            // so an IO can be left unassigned.
            ComboBoxItemExList retList = new ComboBoxItemExList();
            ComboBoxItemEx retItem = new ComboBoxItemEx();
            if (m_IOBaseType == MxConstants.IOBaseTypes.Input)
            {
                retItem.Value = GlobalData.I.LngS("Project_Caption_InputTypeNONE");
                retItem.Tag = MxConstants.InputType_NONE;
            }
            if (m_IOBaseType == MxConstants.IOBaseTypes.Output)
            {
                retItem.Value = GlobalData.I.LngS("Project_Caption_OutputTypeNONE");
                retItem.Tag = MxConstants.OutputType_NONE;
            }
            retList.Add(retItem);

            MxDDIOType iot;
            ComboBoxItemEx newItem;
            // A type is offered when its IO number list holds IONumber by exact string comparison.
            // For example, with types A ("1,2") and B ("3"), IONumber "2" yields NONE and A, in
            // the dictionary's enumeration order.
            foreach (KeyValuePair<string, MxDDIOType> kvp in m_MxDDIOTypeCollection)
            {
                iot = kvp.Value;
                foreach (string ion in iot.IONumbersCollection.List)
                {
                    if (ion == IONumber)
                    {
                        newItem = new ComboBoxItemEx();
                        newItem.Value = iot.Caption.Value();
                        newItem.Tag = iot.Type;
                        retList.Add(newItem);
                        // The break keeps a single entry per type even if the number appears twice
                        // in its list.
                        break;
                    }
                }
            }
            return retList;
        }

        // Returns MxDDIOType object for the specified Input/OutputType name
        public MxDDIOType GetMxDDIOType(string TypeName)
        {
            // Returns null rather than throwing when the name is unknown, so callers must check
            // the result.
            if (m_MxDDIOTypeCollection.ContainsKey(TypeName)) return m_MxDDIOTypeCollection[TypeName];
            return null;
        }

        #endregion
    }
}
