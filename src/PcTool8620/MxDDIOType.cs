/*
 * Describes one input or output type of a group, reads it from an XML element and checks it
 * against its parent group and file-wide tables. Load reads the attributes and splits the IO
 * numbers and terminal group ids into comma-separated collections. It then checks the numbers
 * against the parent MxDDIOGroup's Quantity, the id count against the number count, each id
 * against MxDDFile.MxDDTerminals, and any image ids against MxDDFile.MxDDResources for the current
 * language. The equal counts let GetTerminalGroupId pair the n-th IO number with the n-th terminal
 * group id. Optional parameters come from a Params child element.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDIOType : MxDDBase
    {
        private MxConstants.IOBaseTypes m_IOBaseType;
        /// <summary>
        /// Name of the attribute that holds the IO numbers; the constructor chooses it by base
        /// type, and it stays null for any other base type.
        /// </summary>
        private string m_IONumbersAttributName;

        private string m_Type;                                  // may be one of "None", "NO", "NC", ...
        private string m_DataLinkType;                          // may be one of "1NONE", "1NO", "1NC", "1Counter", ...
        private MxDDMultilingualItemCaption m_Caption;          // used in ComboBox on IO page
        private string m_IONumbers;                             // two formats are allowed: e.g. 1..8    or    1,2,3,4
        /// <summary>
        /// Built from m_IONumbers by Load and null until then; the terminal group collection below
        /// is built the same way.
        /// </summary>
        private MxCommaSeparatedCollection m_IONumbersCollection;
        private string m_TerminalGroupIds;                      // is one id or a list with ids     e.g. "TG_GND" or "TG_1a,TG_2a,TG_GND"
        private MxCommaSeparatedCollection m_TerminalGroupIdsCollection;
        private string m_ParamImageResId;
        private string m_ConfigImageResId;
        private MxDDParameters m_MxDDParameters;

        #region Constructors

        // Constructor
        public MxDDIOType(MxDDBase Parent, MxConstants.IOBaseTypes IOBaseType) : base(Parent)
        {
            m_IOBaseType = IOBaseType;

            if (m_IOBaseType == MxConstants.IOBaseTypes.Input) m_IONumbersAttributName = "InputNumbers";
            if (m_IOBaseType == MxConstants.IOBaseTypes.Output) m_IONumbersAttributName = "OutputNumbers";

            m_Type = "";
            m_DataLinkType = "";
            m_Caption = new MxDDMultilingualItemCaption(this);
            m_IONumbers = "";
            m_TerminalGroupIds = "";
            m_ParamImageResId = "";
            m_ConfigImageResId = "";
            m_MxDDParameters = new MxDDParameters(this);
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

        public string DataLinkType
        {
            get { return m_DataLinkType; }
        }

        public MxDDMultilingualItemCaption Caption
        {
            get { return m_Caption; }
        }

        public string IONumbers
        {
            get { return m_IONumbers; }
        }

        public MxCommaSeparatedCollection IONumbersCollection
        {
            get
            {
                // Before Load, each call returns a new empty collection, so callers can iterate
                // without a null check, but changes made to it are not kept.
                if (m_IONumbersCollection != null)
                {
                    return m_IONumbersCollection;
                }
                return new MxCommaSeparatedCollection();
            }
        }


        public string TerminalGroupIds
        {
            get { return m_TerminalGroupIds; }
        }

        public MxCommaSeparatedCollection TerminalGroupIdsCollection
        {
            get
            {
                if (m_TerminalGroupIdsCollection != null)
                {
                    return m_TerminalGroupIdsCollection;
                }
                return new MxCommaSeparatedCollection();
            }
        }

        // returns the TerminalGroupId for the specified IO-Number      i.e. input type "1NO" (IO-Number) is connected to Terminal Group "TG_1NO" = Name of the Input Type
        //                                                                                 here the input type has the same name as the terminal group      
        // in some cases the terminal group has another name than the input type - i.e.    input type "1NO" (IO-Number) is connected to Terminal Group "TG_1L1" = other name than the Input Type
        //                                                                                 here the input type has a other name as the terminal group      
        public string GetTerminalGroupId(string Number)
        {
            // Null means Load has not built the collections, so no mapping exists and "" is
            // returned.
            if (m_TerminalGroupIdsCollection != null)
            {
                int index = -1;
                int i = -1;
                // Finds the position of Number in the IO number list by exact string match; the
                // first occurrence wins.
                foreach (string ion in m_IONumbersCollection.List)
                {
                    i++;
                    if (ion == Number)
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    // Returns the id at the same position: InputNumbers "1,2,3" with
                    // TerminalGroupIds "TG_1a,TG_2a,TG_GND" maps "2" to index 1, giving "TG_2a".
                    // Load keeps the counts equal, and this bound check returns "" when the index
                    // is out of range.
                    if (index < m_TerminalGroupIdsCollection.List.Count)
                    {
                        return m_TerminalGroupIdsCollection.List[index];
                    }
                    return "";
                }
                // An unknown Number also gives "", not null.
                return "";
            }
            return "";
        }

        public string ParamImageResId
        {
            get { return m_ParamImageResId; }
        }

        public string ConfigImageResId
        {
            get { return m_ConfigImageResId; }
        }

        public MxDDParameters Parameters
        {
            get { return m_MxDDParameters; }
        }
        #endregion

        #region Methods

        // Loads MxDriverDescFile input/output type from document node
        public void Load(System.Xml.XmlNode Node)
        {
            try
            {
                m_Type = GetMandatoryXmlAttribute(Node, "Type");
                m_DataLinkType = GetMandatoryXmlAttribute(Node, "DataLinkType");
                m_Caption.Load(Node);
                m_IONumbers = GetMandatoryXmlAttribute(Node, m_IONumbersAttributName);
                // Each collection is built right after its raw string so that the checks below can
                // count and test its items.
                m_IONumbersCollection = new MxCommaSeparatedCollection(m_IONumbers);
                m_TerminalGroupIds = GetMandatoryXmlAttribute(Node, "TerminalGroupIds");
                m_TerminalGroupIdsCollection = new MxCommaSeparatedCollection(m_TerminalGroupIds);
                m_ParamImageResId = GetOptionalXmlAttribute(Node, "ParamImageResId");
                m_ConfigImageResId = GetOptionalXmlAttribute(Node, "ConfigImageResId");

                // Parent must be the MxDDIOGroup that created this type, or the cast fails. For
                // example, with Quantity 4, InputNumbers "1,2,3,4,5" has 5 items and throws.
                if (m_IONumbersCollection.List.Count > ((MxDDIOGroup)Parent).Quantity)
                {
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Input) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_InputNumbersNotValid", m_IONumbers));
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Output) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_OutputNumbersNotValid", m_IONumbers));
                }

                // Every item must pass AllItemsAreNumbers with bounds 1 and the group's Quantity;
                // a failure throws the same message as the count check.
                if (!m_IONumbersCollection.AllItemsAreNumbers(1, ((MxDDIOGroup)Parent).Quantity))
                {
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Input) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_InputNumbersNotValid", m_IONumbers));
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Output) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_OutputNumbersNotValid", m_IONumbers));
                }

                // The counts must match because GetTerminalGroupId pairs the two lists by
                // position; for example, "1,2" with only "TG_GND" throws.
                if (m_TerminalGroupIdsCollection.List.Count != m_IONumbersCollection.List.Count)
                {
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Input) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_TerminalGroupIdsCountNotValid", m_TerminalGroupIds, "InputNumbers", m_IONumbers));
                    if (m_IOBaseType == MxConstants.IOBaseTypes.Output) throw new System.Exception(GlobalData.I.LngS("Error_MxDD_TerminalGroupIdsCountNotValid", m_TerminalGroupIds, "OutputNumbers", m_IONumbers));
                }

                // Each id must be reported by MxDDFile.MxDDTerminals.ExistsTerminalGroup, or the
                // load stops and names the missing id.
                foreach (string tgId in m_TerminalGroupIdsCollection.List)
                {
                    if(!MxDDFile.MxDDTerminals.ExistsTerminalGroup(tgId))
                    {
                        throw new System.Exception(GlobalData.I.LngS("Error_MxDD_TerminalGroupIdNotFound", tgId));
                    }
                }

                // Images are checked only for the language active at load time; the error names
                // the id joined to that language with "_".
                string LanguageUsed = LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage;
                // An empty id skips the check, so each image attribute stays optional.
                if (m_ParamImageResId != "")
                {
                    if (!MxDDFile.MxDDResources.ExistsResource(m_ParamImageResId, LanguageUsed))
                    {
                        throw new System.Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_ParamImageResId + "_" + LanguageUsed));
                    }
                }

                if (m_ConfigImageResId != "")
                {
                    if (!MxDDFile.MxDDResources.ExistsResource(m_ConfigImageResId, LanguageUsed))
                    {
                        throw new System.Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_ConfigImageResId + "_" + LanguageUsed));
                    }
                }

                System.Xml.XmlNode NodeParams = Node["Params"];
                // A missing Params element is allowed and leaves the parameter collection empty.
                if (NodeParams == null)
                {
                }
                else
                {
                    m_MxDDParameters.Load(NodeParams);
                }
            }
            catch (System.Exception ex)
            {
                // Rewraps the failure with the method that threw it, as the group's Load does, so
                // an error here gains one more wrapper at each enclosing Load.
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }

        }
        #endregion
    }
}
