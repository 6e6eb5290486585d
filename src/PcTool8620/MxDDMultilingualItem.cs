using System;
using System.Xml;

namespace PcTool8620
{
    /// <summary>
    /// A text of the device description that is given either as plain text in an attribute (e.g.
    /// Caption="...") or as a reference to a string of the language file (e.g. CaptionId="...").
    /// The item type decides the attribute names: Caption, CaptionLong, Hint or Help, each with
    /// its "Id" variant.
    /// </summary>
    public class MxDDMultilingualItemBase : MxDDBase
    {
        private MxConstants.MultilingualItemTypes m_Type;
        private string m_String;
        private string m_StringID;

        public MxDDMultilingualItemBase(MxDDBase Parent, MxConstants.MultilingualItemTypes Type)
            : base(Parent)
        {
            m_Type = Type;
            m_String = "";
            m_StringID = "";
        }

        public MxConstants.MultilingualItemTypes Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Plain text as written in the description.
        /// </summary>
        public string String
        {
            get { return m_String; }
        }

        /// <summary>
        /// Id of the language file string; empty when the text is given as plain text.
        /// </summary>
        public string StringID
        {
            get { return m_StringID; }
        }

        /// <summary>
        /// Reads the plain text attribute and the id attribute of this item type from Node. Both
        /// are optional; a given id must exist in the language file.
        /// </summary>
        public void Load(XmlNode Node)
        {
            try
            {
                string AttributeName = m_Type.ToString();
                m_String = GetOptionalXmlAttribute(Node, AttributeName, "");
                m_StringID = GetOptionalXmlAttribute(Node, AttributeName + "Id", "");

                if (m_StringID != "")
                {
                    // Throws when the id is not in the language file.
                    MxDDFile.GetLanguageFileString(m_StringID);
                }
            }
            catch (Exception e)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }

        public bool IsDefined()
        {
            return m_String != "" || m_StringID != "";
        }

        /// <summary>
        /// The text in the current language: the language file string when an id is given (the
        /// entry "ANY" serves every language), otherwise the plain text.
        /// </summary>
        public string Value()
        {
            if (m_StringID == "")
            {
                return m_String;
            }

            MxDDLanguageFileString S = MxDDFile.GetLanguageFileString(m_StringID);
            string Language = LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage;
            if (S.Languages.ContainsKey(Language))
            {
                return S.Languages[Language];
            }
            if (S.Languages.ContainsKey("ANY"))
            {
                return S.Languages["ANY"];
            }
            return m_String;
        }

        /// <summary>
        /// True when the text is a language file string of the multiline type.
        /// </summary>
        public bool IsPlainTextMultiline()
        {
            if (m_StringID == "")
            {
                return false;
            }
            return MxDDFile.GetLanguageFileString(m_StringID).Type == MxConstants.StringTypes.PlainTextMultiline;
        }

        /// <summary>
        /// Value with the line separator of the language file replaced by line breaks.
        /// </summary>
        public string ValueWithLineBreaks()
        {
            if (m_StringID == "")
            {
                return Value();
            }
            return Value().Replace(MxDDFile.GetLanguageFileLineSeparator(), "\r\n");
        }
    }

    public class MxDDMultilingualItemCaption : MxDDMultilingualItemBase
    {
        public MxDDMultilingualItemCaption(MxDDBase Parent)
            : base(Parent, MxConstants.MultilingualItemTypes.Caption)
        {
        }
    }

    public class MxDDMultilingualItemCaptionLong : MxDDMultilingualItemBase
    {
        public MxDDMultilingualItemCaptionLong(MxDDBase Parent)
            : base(Parent, MxConstants.MultilingualItemTypes.CaptionLong)
        {
        }
    }

    public class MxDDMultilingualItemHint : MxDDMultilingualItemBase
    {
        public MxDDMultilingualItemHint(MxDDBase Parent)
            : base(Parent, MxConstants.MultilingualItemTypes.Hint)
        {
        }
    }

    public class MxDDMultilingualItemHelp : MxDDMultilingualItemBase
    {
        public MxDDMultilingualItemHelp(MxDDBase Parent)
            : base(Parent, MxConstants.MultilingualItemTypes.Help)
        {
        }
    }
}
