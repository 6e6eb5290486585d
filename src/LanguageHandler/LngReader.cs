/*
 * Loads an XML language file into nested dictionaries and returns the localized text for the
 * current language. LngBase supplies attribute readers that turn a missing or unreadable attribute
 * into an LngException. LngLanguageFile.ReadLanguageFile walks LanguageSettings, then
 * SupportedLanguages, then Applications, Application, Forms, Form, Controls and Control, plus
 * Strings, and passes each matching element to that object's own reader. While loading it writes
 * the shared LngLanguageSettings singleton, which LngLanguages.Value later reads to choose a
 * language. DefaultApplication must be set before Application() or A is used.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;

namespace LanguageHandler
{
    /// <summary>
    /// Eigene Exception-Klasse
    /// </summary>
    public class LngException : System.ApplicationException
    {
        public LngException()
        {

        }
        public LngException(string Message)
            : base(Message)
        {

        }
    }

    /// <summary>
    /// globale Einstellungen
    /// </summary>
    public class LngLanguageSettings
    {
        /// <summary>
        /// Language code used by every LngLanguages.Value lookup; starts empty and is overwritten
        /// by ReadLanguageFile with the DefaultLanguage attribute.
        /// </summary>
        private string m_CurrentLanguage;
        /// <summary>
        /// Starts as "|" and is replaced by the LineSeparator value of the last file read.
        /// </summary>
        private string m_LineSeparator;
        /// <summary>
        /// Created on first access to Instance, so all readers share one set of values.
        /// </summary>
        private static LngLanguageSettings m_Instance;

        /// <summary>
        /// Private so that Instance is the only way to obtain settings.
        /// </summary>
        private LngLanguageSettings()
        {
            m_CurrentLanguage = "";
            m_LineSeparator = "|";
        }

        public string CurrentLanguage
        {
            get { return m_CurrentLanguage; }
            set { m_CurrentLanguage = value; }
        }

        public string LineSeparator
        {
            get { return m_LineSeparator; }
            set { m_LineSeparator = value; }
        }

        /// <summary>
        /// The first call creates the object and later calls return that same object, so a language
        /// set through it applies to every LngLanguages lookup.
        /// </summary>
        public static LngLanguageSettings Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new LngLanguageSettings();
                }
                return m_Instance;
            }
        }

    }

    /// <summary>
    /// Basisklasse zum Einlesen der Sprachdatei
    /// </summary>
    public class LngBase
    {
        public LngBase()
        {

        }

        /// <summary>
        /// Passes TrimValue false, so surrounding whitespace is returned unchanged.
        /// </summary>
        public string GetMandatoryXmlAttribute(XmlNode Node, string Name)
        {
            return GetMandatoryXmlAttribute(Node, Name, false);
        }
        /// <summary>
        /// Returns the attribute text, or throws LngException naming the element and attribute when
        /// the attribute is absent or reading it fails; an empty attribute returns "".
        /// </summary>
        public string GetMandatoryXmlAttribute(XmlNode Node, string Name, bool TrimValue)
        {
            XmlAttribute LocAttribute;

            // The attribute indexer yields null for an absent attribute, which selects the "not
            // found" branch.
            LocAttribute = Node.Attributes[Name];
            if (LocAttribute != null)
            {
                //Expliziter Versuch die Eigenschaft zu lesen
                //(Das Lesen des leeren Value-Strings bei einem einfachen Attribute
                //produziert keine Exception.)
                try
                {
                    // For example, a value of " de " is returned as "de".
                    if (TrimValue)
                    {
                        return Node.Attributes[Name].Value.Trim();
                    }
                    else
                    {
                        return Node.Attributes[Name].Value;
                    }
                }
                catch
                {
                    // Any exception while reading is replaced by an LngException, so only this
                    // message reaches the caller.
                    throw new LngException("Element '" + Node.Name + "': Can't read attribute '" + Name + "'.");
                }
            }
            else
            {
                throw new LngException("Element '" + Node.Name + "': Attribute '" + Name + "' not found.");
            }
        }

        /// <summary>
        /// An absent attribute yields "".
        /// </summary>
        public string GetOptionalXmlAttribute(XmlNode Node, string Name)
        {
            return GetOptionalXmlAttribute(Node, Name, "");
        }
        /// <summary>
        /// Unlike the mandatory reader this always trims; DefaultValue is used only when the
        /// attribute is absent, so LineSeparator="" returns "" rather than the default.
        /// </summary>
        public string GetOptionalXmlAttribute(XmlNode Node, string Name, string DefaultValue)
        {
            XmlAttribute LocAttribute;

            LocAttribute = Node.Attributes[Name];
            if (LocAttribute != null)
            {
                //Expliziter Versuch die Eigenschaft zu lesen
                //(Das Lesen des leeren Value-Strings bei einem einfachen Attribute
                //produziert keine Exception.)
                try
                {
                    return Node.Attributes[Name].Value.Trim();
                }
                catch
                {
                    throw new LngException("Element '" + Node.Name + "': Can't read attribute '" + Name + "'.");
                }
            }
            else
            {
                // Returned exactly as passed, without trimming.
                return DefaultValue;
            }
        }
    }

    /// <summary>
    /// Basisklasse für alle Formen und Properties
    /// </summary>
    public class LngLanguages : LngBase
    {
        //Dictionary: LanguageCode->Text (en, de, ...)
        //Dictionary von LanguageText()
        private Dictionary<string, string> m_Languages;

        public LngLanguages()
        {
            m_Languages = new Dictionary<string, string>();
        }

        /// <summary>
        /// A code can be registered only once: a second call with the same code throws instead of
        /// overwriting. Keys use the default case-sensitive string comparison, so "de" and "DE" are
        /// separate entries.
        /// </summary>
        public void AddLanguage(string LangCode, string Value)
        {
            if (!m_Languages.ContainsKey(LangCode))
            {
                m_Languages[LangCode] = Value;
            }
            else
            {
                throw new LngException("Language Element '" + LangCode + "' already exists!");
            }
        }

        /// <summary>
        /// Liefert den LanguageTextString in eigenen Sprache
        /// </summary>
        public string Value()
        {
            string l_Language;

            // The lookup order is the exact current language, then the "ANY" entry, then an
            // exception. For example, with current language "de" and entries for en and ANY, the
            // ANY text is returned.
            l_Language = LngLanguageSettings.Instance.CurrentLanguage;

            if (m_Languages.ContainsKey(l_Language))
            {
                return m_Languages[l_Language];
            }
            else if (m_Languages.ContainsKey("ANY"))
            {
                return m_Languages["ANY"];
            }
            else
            {
                // The message names the language that was searched, not the text entry.
                throw new LngException("Language Element '" + l_Language + "' not found!");
            }
        }

        /// <summary>
        /// Liefert den LanguageTextString in eigenen Sprache
        /// </summary>
        public string Value(string Str1)
        {
            // Unused placeholders are replaced with "", so "{1} of {2}" with only Str1 = "3"
            // becomes "3 of ".
            return Value(Str1, "", "", "");
        }
        public string Value(string Str1, string Str2)
        {
            return Value(Str1, Str2, "", "");
        }
        public string Value(string Str1, string Str2, string Str3)
        {
            return Value(Str1, Str2, Str3, "");
        }
        /// <summary>
        /// The replacements run in order 1 to 4 on the growing result, so text inserted for {1}
        /// that contains "{2}" is itself replaced by Str2.
        /// </summary>
        public string Value(string Str1, string Str2, string Str3, string Str4)
        {
            string l_Value;

            l_Value = Value();
            l_Value = l_Value.Replace("{1}", Str1);
            l_Value = l_Value.Replace("{2}", Str2);
            l_Value = l_Value.Replace("{3}", Str3);
            l_Value = l_Value.Replace("{4}", Str4);

            return l_Value;
        }
    }

    /// <summary>
    /// Die eine Sprachdatei
    /// </summary>
    public class LngLanguageFile : LngBase
    {
        /// <summary>
        /// Holds the mandatory Version attribute of the root element.
        /// </summary>
        private string m_Version;
        /// <summary>
        /// The separator for this file; ReadLanguageFile also copies it into the shared settings.
        /// </summary>
        private string m_LineSeparator;

        //Dictionary LangCode->LngSupportedLanguage
        private LngSupportedLanguages m_SupportedLanguages;
        /// <summary>
        /// Applications keyed by their Name attribute; AddApplication rejects duplicates.
        /// </summary>
        private LngApplications m_Applications;
        /// <summary>
        /// Empty means no default has been chosen, and Application() throws until one is set.
        /// </summary>
        private string m_DefaultApplication;

        /// <summary>
        /// These defaults match the values used when the file omits the optional attributes.
        /// </summary>
        public LngLanguageFile()
        {
            m_Version = "";
            m_LineSeparator = "|";

            m_DefaultApplication = "";

            m_SupportedLanguages = new LngSupportedLanguages();
            m_Applications = new LngApplications();
        }

        public string LineSeparator
        {
            get { return m_LineSeparator; }
        }

        /// <summary>
        /// Liest eine Sprachdatei ein
        /// </summary>
        /// <param name="File">Dateiname</param>
        public void ReadLanguageFile(string File)
        {
            // Every failure inside is rethrown as an LngException, so callers need to catch only
            // that type.
            try
            {
                int i;

                //LanguageFile to xmlDoc
                XmlDocument xmlContent = new XmlDocument();
                // A file that does not exist raises FileNotFoundException, which reaches the final
                // catch clause, not the DirectoryNotFound one.
                xmlContent.Load(File);

                //Root holen
                XmlNode root = xmlContent.DocumentElement;
                // The root name must match "LanguageSettings" exactly, including case.
                if (root.Name == "LanguageSettings")
                {
                    //OK
                }
                else
                {
                    throw new LngException("Document root element 'LanguageSettings' not found!");
                }

                // Version is mandatory, so a root without it aborts the load.
                m_Version = GetMandatoryXmlAttribute(root, "Version");
                //Optional LineSeparator
                m_LineSeparator = GetOptionalXmlAttribute(root, "LineSeparator", "|");
                // Published to the singleton so that code without access to this object uses the
                // same separator.
                LngLanguageSettings.Instance.LineSeparator = m_LineSeparator;

                // Only direct children of the root are examined, in document order. Unknown names,
                // comments and text nodes are ignored.
                for (i = 0; i < root.ChildNodes.Count; i++)
                {
                    string l_Name;

                    l_Name = root.ChildNodes[i].Name;

                    if (l_Name == "SupportedLanguages")
                    {
                        XmlNode nodeSupportedLanguages;
                        int j;

                        nodeSupportedLanguages = root.ChildNodes[i];

                        //default
                        string l_DefaultLanguage;
                        // Writing CurrentLanguage here replaces any language chosen before the
                        // load, so a user choice must be applied after ReadLanguageFile returns.
                        l_DefaultLanguage = GetMandatoryXmlAttribute(nodeSupportedLanguages, "DefaultLanguage");
                        LngLanguageSettings.Instance.CurrentLanguage = l_DefaultLanguage;

                        // Only SupportedLanguage children are used; other children are ignored.
                        for (j = 0; j < nodeSupportedLanguages.ChildNodes.Count; j++)
                        {
                            l_Name = nodeSupportedLanguages.ChildNodes[j].Name;
                            if (l_Name == "SupportedLanguage")
                            {
                                XmlNode node;
                                node = nodeSupportedLanguages.ChildNodes[j];
                                //Füge Supportet Language hinzu
                                string l_LangCode;
                                string l_Caption;
                                // LangCode and Caption are both mandatory, and a repeated LangCode
                                // throws in AddSupportedLanguage.
                                l_LangCode = GetMandatoryXmlAttribute(node, "LangCode");
                                l_Caption = GetMandatoryXmlAttribute(node, "Caption");

                                AddSupportedLanguage(l_LangCode, l_Caption);
                            }
                        }
                    }

                    if (l_Name == "Applications")
                    {
                        XmlNode nodeApplications;
                        int i1;
                        nodeApplications = root.ChildNodes[i];

                        for (i1 = 0; i1 < nodeApplications.ChildNodes.Count; i1++)
                        {
                            l_Name = nodeApplications.ChildNodes[i1].Name;

                            if (l_Name == "Application")
                            {
                                string l_ApplicationName;
                                XmlNode nodeApplication;
                                LngApplication application;
                                nodeApplication = nodeApplications.ChildNodes[i1];
                                // A missing Name throws, and a repeated Name throws in
                                // AddApplication.
                                l_ApplicationName = GetMandatoryXmlAttribute(nodeApplication, "Name");
                                //Add Application
                                application = AddApplication(l_ApplicationName);
                                // Receives the whole Application element, including the Forms and
                                // Strings children that the loop below also handles.
                                application.ReadPropertiesFromXML(nodeApplication);

                                int j;
                                // Of an application's children only Forms and Strings are handled.
                                for (j = 0; j < nodeApplication.ChildNodes.Count; j++)
                                {
                                    l_Name = nodeApplication.ChildNodes[j].Name;

                                    if (l_Name == "Forms")
                                    {
                                        XmlNode nodeForms;
                                        int m;
                                        nodeForms = nodeApplication.ChildNodes[j];

                                        for (m = 0; m < nodeForms.ChildNodes.Count; m++)
                                        {
                                            l_Name = nodeForms.ChildNodes[m].Name;
                                            if (l_Name == "Form")
                                            {
                                                string l_FormName;
                                                XmlNode nodeForm;
                                                LngForm form;

                                                nodeForm = nodeForms.ChildNodes[m];
                                                // Form names are mandatory; uniqueness is left to
                                                // AddForm.
                                                l_FormName = GetMandatoryXmlAttribute(nodeForm, "Name");

                                                form = application.AddForm(l_FormName);
                                                form.ReadPropertiesFromXML(nodeForm);

                                                int k;
                                                //Controls 
                                                for (k = 0; k < nodeForm.ChildNodes.Count; k++)
                                                {
                                                    l_Name = nodeForm.ChildNodes[k].Name;

                                                    if (l_Name == "Controls")
                                                    {
                                                        int p;
                                                        XmlNode nodeControls;
                                                        nodeControls = nodeForm.ChildNodes[k];

                                                        for (p = 0; p < nodeControls.ChildNodes.Count; p++)
                                                        {
                                                            l_Name = nodeControls.ChildNodes[p].Name;
                                                            if (l_Name == "Control")
                                                            {
                                                                XmlNode nodeControl;
                                                                string l_ControlName;
                                                                LngControl control;
                                                                nodeControl = nodeControls.ChildNodes[p];

                                                                // Control names are mandatory; the element is then
                                                                // passed to the new control's own reader.
                                                                l_ControlName = GetMandatoryXmlAttribute(nodeControl, "Name");
                                                                control = form.AddControl(l_ControlName);
                                                                control.ReadPropertiesFromXML(nodeControl);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //Strings
                                    if (l_Name == "Strings")
                                    {
                                        XmlNode nodeStrings;
                                        nodeStrings = nodeApplication.ChildNodes[j];
                                        // The whole Strings element is handed to the application,
                                        // which reads its entries.
                                        application.ReadStringsFromXML(nodeStrings);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (LngException e)
            {
                // LngException derives from ApplicationException, so this clause must stay ahead
                // of the ApplicationException clause; otherwise format errors would be wrapped a
                // second time.
                throw (e);
            }
            catch (XmlException e)
            {
                // Raised for malformed XML; the parser's message, with its position, is kept.
                throw new LngException("XML-Exception in procedure 'LngLanguageFile.ReadLanguageFile'! " + e.Message);
            }
            catch (DirectoryNotFoundException e)
            {
                throw new LngException("DirectoryNotFound-Exception in procedure 'LngLanguageFile.ReadLanguageFile'! " + e.Message);
            }
            catch (ApplicationException e)
            {
                // Catches ApplicationException types other than LngException.
                throw new LngException("Application-Exception in procedure 'LngLanguageFile.ReadLanguageFile'! " + e.Message);
            }
            catch (Exception e)
            {
                // Catches everything else, such as a missing file or an I/O error, keeping only
                // its message.
                throw new LngException("Exception in procedure 'LngLanguageFile.ReadLanguageFile'! " + e.Message);
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so changes made by callers affect
        /// IsLanguageSupported.
        /// </summary>
        public LngSupportedLanguages Languages
        {
            get { return m_SupportedLanguages; }
        }

        /// <summary>
        /// Write-only. The name is not checked here; an unknown name fails only when Application()
        /// looks it up.
        /// </summary>
        public string DefaultApplication
        {
            set { m_DefaultApplication = value; }
        }

        /// <summary>
        /// Exact, case-sensitive lookup that throws instead of returning null.
        /// </summary>
        public LngApplication Application(string Name)
        {
            if (m_Applications.ContainsKey(Name))
            {
                return m_Applications[Name];
            }
            else
            {
                throw new LngException("Application '" + Name + "' not found.");
            }
        }
        /// <summary>
        /// Throws if no default is set; a default that is not in the file throws from the overload
        /// that takes a name.
        /// </summary>
        public LngApplication Application()
        {
            if (m_DefaultApplication != "")
            {
                return Application(m_DefaultApplication);
            }
            else
            {
                throw new LngException("Default Application not defined.");
            }
        }
        /// <summary>
        /// Shorthand for Application(), with the same exceptions.
        /// </summary>
        public LngApplication A
        {
            get { return Application(); }
        }

        /// <summary>
        /// Called only from ReadLanguageFile; a duplicate code aborts the load.
        /// </summary>
        private void AddSupportedLanguage(string LangCode, string Caption)
        {
            if (!m_SupportedLanguages.ContainsKey(LangCode))
            {
                LngSupportedLanguage supportedLanguage;

                supportedLanguage = new LngSupportedLanguage(LangCode, Caption);

                m_SupportedLanguages[LangCode] = supportedLanguage;
            }
            else
            {
                throw new LngException("Language '" + LangCode + "' already exists.");
            }
        }

        /// <summary>
        /// Registers the application and returns it so the caller can fill in its forms and
        /// strings.
        /// </summary>
        private LngApplication AddApplication(string Name)
        {
            if (!m_Applications.ContainsKey(Name))
            {
                LngApplication application;

                application = new LngApplication(Name);

                m_Applications[Name] = application;
                return application;
            }
            else
            {
                throw new LngException("Application '" + Name + "' already exists.");
            }
        }

        /// <summary>
        /// Exact, case-sensitive check against the codes read from the file.
        /// </summary>
        public bool IsLanguageSupported(string LangCode)
        {
            if (m_SupportedLanguages.ContainsKey(LangCode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Splits on the first character of this file's separator only. For example, with "||" the
        /// text "a|b" gives ["a","b"]. m_LineSeparator[0] throws IndexOutOfRangeException if the
        /// separator is empty.
        /// </summary>
        public string[] SplitString(string S)
        {
            string[] s;
            s = S.Split(m_LineSeparator[0]);
            return s;
        }


    }

    //unterstuetzte Sprachen
    //key = LangCode
    public class LngSupportedLanguage : LngBase
    {
        /// <summary>
        /// Both values are set only by the constructors and exposed read-only.
        /// </summary>
        private string m_LangCode;
        private string m_Caption;

        public LngSupportedLanguage()
        {
            m_LangCode = "";
            m_Caption = "";
        }
        /// <summary>
        /// Supported Language erzeugen
        /// </summary>
        public LngSupportedLanguage(string LangCode, string Caption)
        {
            // Stored as given, with no trimming or validation.
            m_LangCode = LangCode;
            m_Caption = Caption;
        }

        public string LangCode
        {
            get { return m_LangCode; }
        }
        public string Caption
        {
            get { return m_Caption; }
        }
    }

    //key = LangCode
    public class LngSupportedLanguages : Dictionary<string, LngSupportedLanguage>
    {
        /// <summary>
        /// The key is the LangCode, which AddSupportedLanguage uses to match the stored object's
        /// LangCode.
        /// </summary>
        public LngSupportedLanguages()
        {

        }
    }

    /// <summary>
    /// TClasse für die Languages von Properties
    /// </summary>
    public class LngProperty : LngLanguages
    {
        /// <summary>
        /// Identifies the property; its texts per language come from the inherited AddLanguage and
        /// Value.
        /// </summary>
        private string m_Name;
        public LngProperty()
        {
            m_Name = "";
        }
        public LngProperty(string Name)
        {
            m_Name = Name;
        }

        public string Name
        {
            get { return m_Name; }
        }
    }

}
