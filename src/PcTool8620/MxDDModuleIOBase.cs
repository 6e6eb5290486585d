/*
 * Holds the description shared by module inputs and outputs, read from one XML element: a
 * mandatory Id, multilingual caption, hint and help texts, an optional ShowIfDefined condition, a
 * GUI position, access rights and the list of allowed data link types. Subclasses construct it
 * with their Input or Output kind and call the protected Load from their own Load before reading
 * their extra attributes. The kind matters only for the DataLinks element, which an Input must
 * have and an Output may omit. Any failure is rethrown wrapped in a localized message naming the
 * method where it arose.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
    public class MxDDModuleIOBase : MxDDBase
    {
        //Preperties_______________________________
        private MxConstants.ModuleIOBaseTypes m_ModuleIOBaseType;
        /// <summary>
        /// Key under which MxDDModuleType stores this item in its input or output dictionary; stays
        /// empty until Load reads the mandatory Id attribute.
        /// </summary>
        private string m_ID;
        private MxDDMultilingualItemCaption m_Caption;
        private MxDDMultilingualItemHint m_Hint;
        private MxDDMultilingualItemHelp m_Help;
        private string m_ShowIfDefined;
        /// <summary>
        /// Built only when ShowIfDefined is non-blank, so it is null for items without a condition
        /// and readers must allow for null.
        /// </summary>
        private MxDDDefinedConstDescriptor m_ShowIfDefinedDescriptor;
        private MxDDGuiPosition m_GuiPosition;
        private MxDDAccessRight m_AccessRight;
        /// <summary>
        /// DataLinkType attribute values of the DataLink children in document order; duplicates are
        /// kept as they are.
        /// </summary>
        private List<string> m_DataLinks;

        public MxDDModuleIOBase(MxDDBase Parent, MxConstants.ModuleIOBaseTypes ModuleIOBaseType)
            : base(Parent)
        {
            m_ModuleIOBaseType = ModuleIOBaseType;

            m_ID = "";
            m_Caption = new MxDDMultilingualItemCaption(this);
            m_Hint = new MxDDMultilingualItemHint(this);
            m_Help = new MxDDMultilingualItemHelp(this);
            m_ShowIfDefined = "";
            m_ShowIfDefinedDescriptor = null;
            m_GuiPosition = new MxDDGuiPosition(this);
            m_AccessRight = new MxDDAccessRight(this);
            m_DataLinks = new List<string>();
        }

        //Properties_________________________________...
        public MxConstants.ModuleIOBaseTypes ModuleIOBaseType
        {
            get { return m_ModuleIOBaseType; }
        }

        public string ID
        {
            get { return m_ID; }
        }

        public MxDDMultilingualItemCaption Caption
        {
            get { return m_Caption; }
        }

        public MxDDMultilingualItemHint Hint
        {
            get { return m_Hint; }
        }

        public MxDDMultilingualItemHelp Help
        {
            get { return m_Help; }
        }

        public string ShowIfDefined
        {
            get { return m_ShowIfDefined; }
        }

        public MxDDDefinedConstDescriptor ShowIfDefinedDescriptor
        {
            get { return m_ShowIfDefinedDescriptor; }
        }

        public MxDDGuiPosition GuiPosition
        {
            get { return m_GuiPosition; }
        }

        public MxDDAccessRight AccessRight
        {
            get { return m_AccessRight; }
        }

        public List<string> DataLinks
        {
            get { return m_DataLinks; }
        }

        //Functions_________________________________...

        //Load _____________________________________
        protected void Load(XmlNode Node)
        {
            try
            {
                m_ID = this.GetMandatoryXmlAttribute(Node, "Id");

                m_Caption.Load(Node);
                m_Hint.Load(Node);
                m_Help.Load(Node);


                // Trimming makes a whitespace-only attribute count as absent, so no descriptor is
                // created for it.
                m_ShowIfDefined = this.GetOptionalXmlAttribute(Node, "ShowIfDefined", "").Trim();
                if (m_ShowIfDefined != "")
                {
                    m_ShowIfDefinedDescriptor = new MxDDDefinedConstDescriptor(this, m_ShowIfDefined);
                }

                m_GuiPosition.Load(Node);

                //default access
                m_AccessRight.Visible = this.MxDDFile.MxDDDefaultAttributeSettings.AccessRight_Visible_Config;
                m_AccessRight.Editable = this.MxDDFile.MxDDDefaultAttributeSettings.AccessRight_Editable_Config;
                // The file-wide defaults are assigned first, so anything m_AccessRight.Load sets
                // from this node takes precedence over them.
                m_AccessRight.Load(Node);

                //Data Links
                System.Xml.XmlNode MyXN = Node["DataLinks"];
                // A missing DataLinks element fails only for inputs; outputs go on with an empty
                // DataLinks list.
                if (MyXN == null)
                {
                    //InputsOutputs can have no data links!
                    if (m_ModuleIOBaseType == MxConstants.ModuleIOBaseTypes.Input)
                    {
                        throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "DataLinks"));
                    }
                }
                else
                {
                    string DataLinkType;

                    // Text, whitespace and comment nodes and elements not named DataLink are
                    // skipped; each DataLink element must carry DataLinkType or the whole Load
                    // fails.
                    foreach (System.Xml.XmlNode DataLink in MyXN.ChildNodes)
                    {

                        //only elements!
                        if (DataLink.NodeType != XmlNodeType.Element)
                            continue;

                        //only "DataLink" elements are relevant
                        if (DataLink.Name != "DataLink")
                            continue;

                        DataLinkType = GetMandatoryXmlAttribute(DataLink, "DataLinkType");
                        m_DataLinks.Add(DataLinkType);

                    }//foreach
                }

            }
            catch (Exception x)
            {
                // Wraps the inner exception with the declaring type and name of the method where
                // it was thrown; since each nested Load does the same, a deep failure arrives as a
                // chain of such context messages.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",
                    x.TargetSite.DeclaringType.ToString() + "." + x.TargetSite.Name), x);
            }

        }//Load
    }
}
