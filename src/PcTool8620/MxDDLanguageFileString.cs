using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
    /// <summary>
    /// One String element of a description's language file: its id, its type and one text per
    /// language, e.g. &lt;String Id="S_1" Type="PLAINTEXT"&gt;&lt;EN Value="..."/&gt;&lt;DE Value="..."/&gt;&lt;/String&gt;.
    /// </summary>
    public class MxDDLanguageFileString : MxDDBase
    {
        private string m_ID;
        private MxConstants.StringTypes m_Type;
        private Dictionary<string, string> m_Languages;

        public MxDDLanguageFileString(MxDDBase Parent, string ID)
            : base(Parent)
        {
            m_ID = ID;
            m_Type = MxConstants.StringTypes.PlainText;
            m_Languages = new Dictionary<string, string>();
        }

        public string ID
        {
            get { return m_ID; }
        }

        public MxConstants.StringTypes Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Text per language code.
        /// </summary>
        public Dictionary<string, string> Languages
        {
            get { return m_Languages; }
        }

        /// <summary>
        /// A missing Type means PLAINTEXT; every child element is a language code holding the
        /// text in its Value attribute.
        /// </summary>
        public void Load(XmlNode Node)
        {
            try
            {
                string Type = GetOptionalXmlAttribute(Node, "Type", "PLAINTEXT");
                if (Type == "PLAINTEXT") m_Type = MxConstants.StringTypes.PlainText;
                else if (Type == "PLAINTEXT_MULTILINE") m_Type = MxConstants.StringTypes.PlainTextMultiline;
                else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", "String", Type));

                foreach (XmlNode LanguageNode in Node.ChildNodes)
                {
                    if (LanguageNode.NodeType != XmlNodeType.Element) continue;
                    m_Languages[LanguageNode.Name] = GetMandatoryXmlAttribute(LanguageNode, "Value");
                }
            }
            catch (Exception e)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }
    }
}
