/*
 * Reads an MxDD device description from an XML file into a tree of section objects, then renders
 * that tree, or a single parameter, as rows in a DevExpress TreeList. Load checks the root element
 * and its attributes, parses the common device settings and default access rights itself, and
 * reads the first referenced language file. It hands each remaining section's XmlNode to the child
 * object the constructor created for it. Character sets are parsed here into a dictionary and
 * linked back into the device settings only after all of them are known. The display methods walk
 * the loaded objects and append one two-column row per attribute beneath a node per section, so
 * they show meaningful content only after Load has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Text;
using System.Xml;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using FileUtils;
using MxDDUtils;

namespace PcTool8620
{
    /// <summary>
    /// Root of a loaded description: every section object is created here with this instance as its
    /// parent, and the language-file and character-set lookups below serve the whole tree.
    /// </summary>
    public class MxDDFile : MxDDBase
    {
        /// <summary>
        /// Description file name exactly as assigned. Load opens it directly and splits it to find
        /// the folder that holds the language file.
        /// </summary>
        private String m_FileName;
        /// <summary>
        /// Folder part of m_FileName; it is written only by the FileName setter, so it stays in
        /// step with the name as long as nothing else assigns m_FileName.
        /// </summary>
        private String m_FilePath;

        /// <summary>
        /// Holds the attributes of the root element. Load fills these before the DocumentRootOnly
        /// check, so they are set on both the full and the header-only load.
        /// </summary>
        private MxDDFileAttributes m_MxDDFileAttributes;
        /// <summary>
        /// Values from the CommonDeviceSettings element. The two character set ids are stored as
        /// text first and resolved to objects only after the CharSets section has been read.
        /// </summary>
        private MxDDCommonDeviceSettings m_CommonDeviceSettings;
        /// <summary>
        /// Default visibility and edit levels from DefaultAttributeSettings; Load writes a preset
        /// into each of the four levels before any value from the file is applied.
        /// </summary>
        private MxDDDefaultAttributeSettings m_MxDDDefaultAttributeSettings;

        /// <summary>
        /// Language files read by Load. Every lookup method below consults only index 0 and throws
        /// while the list is still empty.
        /// </summary>
        private List<MxDDLanguageFile> m_MxDDLanguageFiles;

        /// <summary>
        /// Resources, Terminals and Units are optional sections; when their element is absent,
        /// these objects keep their freshly constructed state.
        /// </summary>
        private MxDDResources m_MxDDResources;
        private MxDDTerminals m_MxDDTerminals;
        private MxDDUnits m_MxDDUnits;

        /// <summary>
        /// Character sets keyed by their Id attribute. Load refuses a second set with an id already
        /// present, so each id maps to exactly one set.
        /// </summary>
        private Dictionary<String, MxDDCharacterSet> m_MxDDCharacterSets;

        /// <summary>
        /// Filled from the optional CommonSettings element, if present.
        /// </summary>
        private MxDDCommonSettings m_MxDDCommonSettings;

        /// <summary>
        /// Inputs and outputs use the same class and are told apart only by the IOBaseTypes value
        /// given at construction; both elements are required by Load.
        /// </summary>
        private MxDDIOs m_MxDDInputs;
        private MxDDIOs m_MxDDOutputs;

        /// <summary>
        /// Slots and ModuleTypes come from required elements, and they are read last, in that
        /// order.
        /// </summary>
        private MxDDSlots m_MxDDSlots;
        private MxDDModuleTypes m_MxDDModuleTypes;

        /// <summary>
        /// Builds every collection and section object up front, so later code can enumerate them
        /// even when the file lacked an optional section.
        /// </summary>
        public MxDDFile(MxDDBase Parent)
            : base(Parent)
        {
            // Points the inherited MxDDFile reference at this instance. The char set linking in
            // Load calls through this reference, so it must resolve to this object's dictionary.
            MxDDFile = this;
            // The language file list starts empty; the lookup methods throw until Load has added
            // the first file.
            m_MxDDLanguageFiles = new List<MxDDLanguageFile>();
            m_MxDDResources = new MxDDResources(this);
            m_MxDDTerminals = new MxDDTerminals(this);
            m_MxDDUnits = new MxDDUnits(this);
            m_MxDDCharacterSets = new Dictionary<String, MxDDCharacterSet>();
            m_MxDDCommonSettings = new MxDDCommonSettings(this);
            // Same class as the outputs below; the IOBaseTypes argument is the only thing that
            // makes this the input side.
            m_MxDDInputs = new MxDDIOs(this, MxConstants.IOBaseTypes.Input);
            m_MxDDOutputs = new MxDDIOs(this, MxConstants.IOBaseTypes.Output);
            m_MxDDSlots = new MxDDSlots(this);
            m_MxDDModuleTypes = new MxDDModuleTypes(this);
        }

        private void Reset()
        {
        }

        /// <summary>
        /// Assign this before calling Load: Load reads m_FileName directly, and the setter is the
        /// only place FilePath gets updated.
        /// </summary>
        public String FileName
        {
            get { return m_FileName; }
            set
            {
                m_FileName = value;
                // FilePath is recomputed from the new name on every assignment. Load does not read
                // it; it derives its own folder string (LastPath) from m_FileName.
                m_FilePath = FileUtilities.GetFilePath(FileName);
            }
        }

        /// <summary>
        /// Read-only view of the folder; change it by assigning FileName.
        /// </summary>
        public String FilePath
        {
            get { return m_FilePath; }
        }

        /// <summary>
        /// Accessors for the parsed sections. They report whatever state the fields hold, so before
        /// Load they reflect only what the constructor set up.
        /// </summary>
        public MxDDFileAttributes MxDDFileAttributes
        {
            get { return m_MxDDFileAttributes; }
        }

        public MxDDCommonDeviceSettings CommonDeviceSettings
        {
            get { return m_CommonDeviceSettings; }
        }

        public MxDDDefaultAttributeSettings MxDDDefaultAttributeSettings
        {
            get { return m_MxDDDefaultAttributeSettings; }
        }

        public MxDDResources MxDDResources
        {
            get { return m_MxDDResources; }
        }

        public MxDDTerminals MxDDTerminals
        {
            get { return m_MxDDTerminals; }
        }

        public MxDDUnits MxDDUnits
        {
            get { return m_MxDDUnits; }
        }

        public MxDDCommonSettings MxDDCommonSettings
        {
            get { return m_MxDDCommonSettings; }
        }

        public MxDDIOs MxDDInputs
        {
            get { return m_MxDDInputs; }
        }

        public MxDDIOs MxDDOutputs
        {
            get { return m_MxDDOutputs; }
        }

        public MxDDSlots MxDDSlots
        {
            get { return m_MxDDSlots; }
        }

        public MxDDModuleTypes MxDDModuleTypes
        {
            get { return m_MxDDModuleTypes; }
        }

        /// <summary>
        /// Full load: every section is parsed, as opposed to the header-only variant.
        /// </summary>
        public void Load()
        {
            Load(false);
        }

        /// <summary>
        /// Parses the file named by FileName. When DocumentRootOnly is true, it stops after the
        /// root attributes, which is enough to identify the device and format versions without
        /// reading the language file or any section. Any failure is rethrown wrapped with procedure
        /// context, keeping the original exception as inner.
        /// </summary>
        public void Load(Boolean DocumentRootOnly)
        {
            try
            {
                // Example: on Windows, "C:\Dev\mx.xml" splits on the separator into "C:", "Dev"
                // and "mx.xml"; the last piece is the bare file name.
                String[] LastDir = m_FileName.Split(Path.DirectorySeparatorChar);
                // Removing the bare file name leaves the folder with its trailing separator. For
                // the example this gives "C:\Dev\", and the language file name is appended to
                // that.
                String LastPath = m_FileName.Replace((String)LastDir.GetValue(LastDir.Length - 1), "");
                // Called before the document is opened.
                Reset();

                // The whole document is loaded into memory; each section is then reached by
                // element lookups on the root.
                XmlDocument D = new XmlDocument();
                // With no resolver, the loader does not fetch external DTDs or entities named in
                // the file; only the file's own content is parsed.
                D.XmlResolver = null;
                D.Load(m_FileName);
                // Every section below is looked up as a direct child of this element. An indexer
                // such as Root["Inputs"] returns the first child element with that name, or null
                // if there is none.
                XmlNode Root = D.DocumentElement;

                // Only an element named exactly "MxDD" is accepted as the root; the comparison is
                // case-sensitive.
                if (Root.Name == "MxDD")
                {
                    // Ooooookay, the root node seems to be o.k.
                }
                else
                {
                    // The message names the expected root element so the user sees what was looked
                    // for.
                    throw new Exception(GlobalData.I.LngS("Error_XML_DocumentRootNotFound", "MxDD"));
                }

                // Whether a missing attribute is an error is decided by the base class helpers.
                // DeviceFirmwareMax is the only root attribute read through the optional one.
                m_MxDDFileAttributes.DeviceId = GetMandatoryXmlAttribute(Root, "DeviceId");
                m_MxDDFileAttributes.DeviceFirmwareMin = GetMandatoryXmlAttribute(Root, "DeviceFirmwareMin");
                m_MxDDFileAttributes.DeviceFirmwareMax = GetOptionalXmlAttribute(Root, "DeviceFirmwareMax");
                m_MxDDFileAttributes.MxDDLVersion = GetMandatoryXmlAttribute(Root, "MxDDLVersion");
                m_MxDDFileAttributes.MxDDVersion = GetMandatoryXmlAttribute(Root, "MxDDVersion");
                m_MxDDFileAttributes.Author = GetMandatoryXmlAttribute(Root, "Author");
                m_MxDDFileAttributes.Date = GetMandatoryXmlAttribute(Root, "Date");

                // Header-only load ends here; every field below keeps its previous or constructed
                // state.
                if (DocumentRootOnly) return;

                //
                // Common Device Settings
                //
                XmlNode NodeCDS = Root["CommonDeviceSettings"];
                // CommonDeviceSettings is required in every file, unlike the optional sections
                // further down.
                if (NodeCDS == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "CommonDeviceSettings"));
                }

                // A file that omits the attribute gets 31; the text is converted afterwards so
                // that a bad value can be reported together with its source.
                String strFileNameMaxLength = GetOptionalXmlAttribute(NodeCDS, "FileNameMaxLength", "31");
                try
                {
                    // Convert.ToUInt16 accepts 0 to 65535. Example: "31" gives 31, while "70000"
                    // or "-1" raise OverflowException and "abc" raises FormatException; all are
                    // caught just below.
                    m_CommonDeviceSettings.FileNameMaxLength = Convert.ToUInt16(strFileNameMaxLength);
                }
                catch (Exception ex)
                {
                    // Rethrown with the attribute name, the element name and the offending text,
                    // with the conversion error kept as inner exception.
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "FileNameMaxLength", "CommonDeviceSettings", strFileNameMaxLength), ex);
                }

                // The default is 19, and a bad value is reported the same way as
                // FileNameMaxLength.
                String strConfigNameMaxLength = GetOptionalXmlAttribute(NodeCDS, "ConfigNameMaxLength", "19");
                try
                {
                    m_CommonDeviceSettings.ConfigNameMaxLength = Convert.ToUInt16(strConfigNameMaxLength);
                }
                catch (Exception ex)
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "ConfigNameMaxLength", "CommonDeviceSettings", strConfigNameMaxLength), ex);
                }

                // An empty id means no character set restricts configuration names; a non-empty id
                // must match a CharSet Id, which is checked only after the CharSets section is
                // parsed.
                m_CommonDeviceSettings.ConfigNameCharSetId = GetOptionalXmlAttribute(NodeCDS, "ConfigNameCharSetId", "");

                // The default is 19, with the same range and error handling as the two lengths
                // above.
                String strAuthorMaxLength = GetOptionalXmlAttribute(NodeCDS, "AuthorMaxLength", "19");
                try
                {
                    m_CommonDeviceSettings.AuthorMaxLength = Convert.ToUInt16(strAuthorMaxLength);
                }
                catch (Exception ex)
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "AuthorMaxLength", "CommonDeviceSettings", strAuthorMaxLength), ex);
                }
                
                // The same empty-means-none convention as ConfigNameCharSetId; it is also resolved
                // later.
                m_CommonDeviceSettings.AuthorCharSetId = GetOptionalXmlAttribute(NodeCDS, "AuthorCharSetId", "");


                // The default "3" maps to Master. Digits 0 to 4 map in order to Guest, Operator,
                // Specialist, Master and Developer.
                String strAccessRightEditableIOType = GetOptionalXmlAttribute(NodeCDS, "AccessRightEditableIOType", "3");
                // If the helper returns an empty string, no level is assigned and the field keeps
                // its prior value.
                if (strAccessRightEditableIOType != "")
                {
                    // The match is on exact text, so "3" becomes Master while "03", " 3" or "5"
                    // fall through to the exception naming the attribute, element and value.
                    if (strAccessRightEditableIOType == "0") m_CommonDeviceSettings.AccessRightEditableIOType = MxConstants.AccessLevel.Guest;
                    else if (strAccessRightEditableIOType == "1") m_CommonDeviceSettings.AccessRightEditableIOType = MxConstants.AccessLevel.Operator;
                    else if (strAccessRightEditableIOType == "2") m_CommonDeviceSettings.AccessRightEditableIOType = MxConstants.AccessLevel.Specialist;
                    else if (strAccessRightEditableIOType == "3") m_CommonDeviceSettings.AccessRightEditableIOType = MxConstants.AccessLevel.Master;
                    else if (strAccessRightEditableIOType == "4") m_CommonDeviceSettings.AccessRightEditableIOType = MxConstants.AccessLevel.Developer;
                    else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed", "AccessRightEditableIOType", "CommonDeviceSettings", strAccessRightEditableIOType)); 
                }

                // Parsed exactly like AccessRightEditableIOType, with the same default "3", which
                // maps to Master.
                String strAccessRightEditableModuleType = GetOptionalXmlAttribute(NodeCDS, "AccessRightEditableModuleType", "3");
                if (strAccessRightEditableModuleType != "")
                {
                    if (strAccessRightEditableModuleType == "0") m_CommonDeviceSettings.AccessRightEditableModuleType = MxConstants.AccessLevel.Guest;
                    else if (strAccessRightEditableModuleType == "1") m_CommonDeviceSettings.AccessRightEditableModuleType = MxConstants.AccessLevel.Operator;
                    else if (strAccessRightEditableModuleType == "2") m_CommonDeviceSettings.AccessRightEditableModuleType = MxConstants.AccessLevel.Specialist;
                    else if (strAccessRightEditableModuleType == "3") m_CommonDeviceSettings.AccessRightEditableModuleType = MxConstants.AccessLevel.Master;
                    else if (strAccessRightEditableModuleType == "4") m_CommonDeviceSettings.AccessRightEditableModuleType = MxConstants.AccessLevel.Developer;
                    else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed", "AccessRightEditableModuleType", "CommonDeviceSettings", strAccessRightEditableModuleType));
                }

                //
                // Default Attribute Settings
                //
                XmlNode NodeDefAtts = Root["DefaultAttributeSettings"];
                // DefaultAttributeSettings is required even when it carries no attributes, because
                // the presets below apply whenever it exists.
                if (NodeDefAtts == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "DefaultAttributeSettings"));
                }
                // These presets give Guest for visibility and Master for editing. Each one is
                // overwritten below only if the file supplies a non-empty value for that level.
                m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config = MxConstants.AccessLevel.Guest;
                m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param = MxConstants.AccessLevel.Guest;
                m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config = MxConstants.AccessLevel.Master;
                m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param = MxConstants.AccessLevel.Master;

                // Here the default passed is empty, so an absent attribute leaves the preset in
                // place instead of forcing a value.
                String strDefAccessRight_Visible_Config = GetOptionalXmlAttribute(NodeDefAtts, "AccessRight_Visible_Config", "");
                if (strDefAccessRight_Visible_Config != "")
                {
                    // Example: "2" sets Specialist. Any text other than "0" to "4" raises the
                    // error naming this attribute.
                    if (strDefAccessRight_Visible_Config == "0") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config = MxConstants.AccessLevel.Guest;
                    else if (strDefAccessRight_Visible_Config == "1") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config = MxConstants.AccessLevel.Operator;
                    else if (strDefAccessRight_Visible_Config == "2") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config = MxConstants.AccessLevel.Specialist;
                    else if (strDefAccessRight_Visible_Config == "3") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config = MxConstants.AccessLevel.Master;
                    else if (strDefAccessRight_Visible_Config == "4") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config = MxConstants.AccessLevel.Developer;
                    else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed", "AccessRight_Visible_Config", "DefaultAttributeSettings", strDefAccessRight_Visible_Config));
                }

                // Same scheme for parameter visibility; the preset is Guest.
                String strDefAccessRight_Visible_Param = GetOptionalXmlAttribute(NodeDefAtts, "AccessRight_Visible_Param", "");
                if (strDefAccessRight_Visible_Param != "")
                {
                    if (strDefAccessRight_Visible_Param == "0") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param = MxConstants.AccessLevel.Guest;
                    else if (strDefAccessRight_Visible_Param == "1") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param = MxConstants.AccessLevel.Operator;
                    else if (strDefAccessRight_Visible_Param == "2") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param = MxConstants.AccessLevel.Specialist;
                    else if (strDefAccessRight_Visible_Param == "3") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param = MxConstants.AccessLevel.Master;
                    else if (strDefAccessRight_Visible_Param == "4") m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param = MxConstants.AccessLevel.Developer;
                    else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed", "AccessRight_Visible_Param", "DefaultAttributeSettings", strDefAccessRight_Visible_Param));
                }

                // Same scheme for configuration edit rights; the preset is Master.
                String strDefAccessRight_Editable_Config = GetOptionalXmlAttribute(NodeDefAtts, "AccessRight_Editable_Config", "");
                if (strDefAccessRight_Editable_Config != "")
                {
                    if (strDefAccessRight_Editable_Config == "0") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config = MxConstants.AccessLevel.Guest;
                    else if (strDefAccessRight_Editable_Config == "1") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config = MxConstants.AccessLevel.Operator;
                    else if (strDefAccessRight_Editable_Config == "2") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config = MxConstants.AccessLevel.Specialist;
                    else if (strDefAccessRight_Editable_Config == "3") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config = MxConstants.AccessLevel.Master;
                    else if (strDefAccessRight_Editable_Config == "4") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config = MxConstants.AccessLevel.Developer;
                    else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed", "AccessRight_Editable_Config", "DefaultAttributeSettings", strDefAccessRight_Editable_Config));
                }

                // Same scheme for parameter edit rights; the preset is Master.
                String strDefAccessRight_Editable_Param = GetOptionalXmlAttribute(NodeDefAtts, "AccessRight_Editable_Param", "");
                if (strDefAccessRight_Editable_Param != "")
                {
                    if (strDefAccessRight_Editable_Param == "0") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param = MxConstants.AccessLevel.Guest;
                    else if (strDefAccessRight_Editable_Param == "1") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param = MxConstants.AccessLevel.Operator;
                    else if (strDefAccessRight_Editable_Param == "2") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param = MxConstants.AccessLevel.Specialist;
                    else if (strDefAccessRight_Editable_Param == "3") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param = MxConstants.AccessLevel.Master;
                    else if (strDefAccessRight_Editable_Param == "4") m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param = MxConstants.AccessLevel.Developer;
                    else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed", "AccessRight_Editable_Param", "DefaultAttributeSettings", strDefAccessRight_Editable_Param));
                }

                //
                // Language Files
                //
                XmlNode NodeLngF = Root["LanguageFiles"];
                // Both the LanguageFiles container and at least one LanguageFile child are
                // required.
                if (NodeLngF == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "LanguageFiles"));
                }
                
                // Only the first LanguageFile child is used; any later siblings are not read.
                XmlNode NodeLngFile = NodeLngF["LanguageFile"];
                if (NodeLngFile == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "LanguageFile"));
                }

                // The name is taken relative to the description's folder. Example: "mx_lng.xml"
                // next to "C:\Dev\mx.xml" becomes "C:\Dev\mx_lng.xml".
                String LngFileName = GetMandatoryXmlAttribute(NodeLngFile, "FileName");
                LngFileName = LastPath + LngFileName;

                // The existence check runs first so that the error shows the fully combined path.
                if (!File.Exists(LngFileName))
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_LanguageFileNotFound", LngFileName));
                }
                // The language file is built with this object as parent, and its MxDDFile
                // reference is also set explicitly before it reads its content.
                MxDDLanguageFile L = new MxDDLanguageFile(this);
                L.MxDDFile = this;
                L.ReadLanguageFile(LngFileName);
                // This becomes index 0, the entry used by GetLanguageFileString,
                // ExistsLanguageFileString and GetLanguageFileLineSeparator. The file is read
                // before the sections that follow.
                m_MxDDLanguageFiles.Add(L);


                //
                // Common Resources
                //
                XmlNode NodeResources = Root["Resources"];
                // An absent Resources element is not an error; the resource collection stays as
                // constructed.
                if (NodeResources == null)
                {
                    // not mandatory in earlier ddl versions, if not available, skip this
                }
                else
                {
                    // The section object parses its own children from this node.
                    m_MxDDResources.Load(NodeResources);
                }


                //
                // Common Terminals
                //
                XmlNode NodeTerminals = Root["Terminals"];
                // Terminals are optional in the same way as Resources.
                if (NodeTerminals == null)
                {
                    // not mandatory in earlier ddl versions, if not available, skip this
                }
                else
                {
                    m_MxDDTerminals.Load(NodeTerminals);
                }

                //
                // Units
                //
                XmlNode NodeUnits = Root["Units"];
                // Units are optional in the same way.
                if (NodeUnits == null)
                {
                    // not mandatory in earlier ddl versions, if not available, skip this
                }
                else
                {
                    m_MxDDUnits.Load(NodeUnits);
                }

                //
                // Character Sets
                //
                XmlNode NodeCharF = Root["CharSets"];
                // CharSets is optional. Without it, any non-empty char set id in
                // CommonDeviceSettings fails in the linking step below.
                if (NodeCharF == null)
                {
                    // not mandatory in earlier ddl versions, if not available, skip this
                }
                else
                {
                    // Comments, text nodes and elements with other names are skipped; only CharSet
                    // elements are taken.
                    foreach (XmlNode NodeChar in NodeCharF.ChildNodes)
                    {
                        if (NodeChar.NodeType == XmlNodeType.Element && NodeChar.Name == "CharSet")
                        {
                            MxDDCharacterSet CSet = new MxDDCharacterSet();
                            // Both Id and RegExCharClass are read through the mandatory-attribute
                            // helper.
                            CSet.ID = GetMandatoryXmlAttribute(NodeChar, "Id");
                            CSet.RegExCharClass = GetMandatoryXmlAttribute(NodeChar, "RegExCharClass");
                            // The duplicate check comes before Add, so a repeated Id is reported
                            // with its own message instead of the dictionary's ArgumentException.
                            if (m_MxDDCharacterSets.ContainsKey(CSet.ID))
                            {
                                throw new Exception(GlobalData.I.LngS("Error_MxDD_CharSetIdAlreadyExists", CSet.ID));
                            }
                            m_MxDDCharacterSets.Add(CSet.ID, CSet);
                        }
                    }
                }

                //
                // linking of CharSets in CommonDeviceSettings 
                //
                if (m_CommonDeviceSettings.ConfigNameCharSetId != "")
                {
                    // This must follow the CharSets loop, since it looks ids up in the dictionary
                    // that loop fills. Example: ConfigNameCharSetId "CS1" links to the CharSet
                    // whose Id is "CS1"; id lookup is case-sensitive.
                    if (MxDDFile.ExistsCharSet(m_CommonDeviceSettings.ConfigNameCharSetId))
                    {
                        m_CommonDeviceSettings.ConfigNameCharSet = GetCharSet(m_CommonDeviceSettings.ConfigNameCharSetId);
                    }
                    else
                    {
                        // A non-empty id with no matching set stops the load.
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_CharSetIdNotFound", m_CommonDeviceSettings.ConfigNameCharSetId));
                    }
                }

                // Author names are linked the same way; an empty id leaves AuthorCharSet
                // unassigned here.
                if (m_CommonDeviceSettings.AuthorCharSetId != "")
                {
                    if (MxDDFile.ExistsCharSet(m_CommonDeviceSettings.AuthorCharSetId))
                    {
                        m_CommonDeviceSettings.AuthorCharSet = GetCharSet(m_CommonDeviceSettings.AuthorCharSetId);
                    }
                    else
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_CharSetIdNotFound", m_CommonDeviceSettings.AuthorCharSetId));
                    }
                }

                //
                // Common Settings
                //
                XmlNode NodeCommonSets = Root["CommonSettings"];
                // CommonSettings is optional like the other earlier-format sections. It is parsed
                // after the char sets are in the dictionary.
                if (NodeCommonSets == null)
                {
                    // not mandatory in earlier ddl versions, if not available, skip this
                }
                else
                {
                    m_MxDDCommonSettings.Load(NodeCommonSets);
                }

                //
                // Inputs
                //
                XmlNode NodeInputs = Root["Inputs"];
                // From here on, every section is required. They are checked in this order, so the
                // first absent element is the one reported and the later ones are not read.
                if (NodeInputs == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "Inputs"));
                }
                // Parsing is delegated; the input side was fixed at construction.
                m_MxDDInputs.Load(NodeInputs);

                //
                // Outputs
                //
                XmlNode NodeOutputs = Root["Outputs"];
                if (NodeOutputs == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "Outputs"));
                }
                // Same delegation for the output side.
                m_MxDDOutputs.Load(NodeOutputs);

                //
                // Slots
                //
                XmlNode NodeSlots = Root["Slots"];
                if (NodeSlots == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "Slots"));
                }
                // Slots are parsed before the module types.
                m_MxDDSlots.Load(NodeSlots);
                
                
                //
                // Module Types
                //
                XmlNode NodeModuleTypes = Root["ModuleTypes"];
                if (NodeModuleTypes == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "ModuleTypes"));
                }
                m_MxDDModuleTypes.Load(NodeModuleTypes);
            }
            catch (Exception ex)
            {
                // Every exception above, including the messages raised here, is wrapped.
                // TargetSite names the method that threw the inner exception, for example Load
                // itself or a System.Xml reader method.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }

        /// <summary>
        /// Returns the line separator declared by the first language file, and throws if no
        /// language file has been read yet.
        /// </summary>
        public String GetLanguageFileLineSeparator()
        {
            if (m_MxDDLanguageFiles.Count == 0)
            {
                throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_NoLngFileDefined"));
            }

            // The value comes from the single file Load adds.
            return m_MxDDLanguageFiles[0].LineSeparator;
        }

        /// <summary>
        /// Looks up a string by id in the first language file. It throws both when no file is
        /// loaded and when the id is unknown; it never returns null for an unknown id.
        /// </summary>
        public MxDDLanguageFileString GetLanguageFileString(String ID)
        {
            if (m_MxDDLanguageFiles.Count == 0)
            {
                throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_NoLngFileDefined"));
            }

            // The existence check comes first so an unknown id produces a message that names the
            // id.
            if (m_MxDDLanguageFiles[0].ExistsString(ID))
            {
                return m_MxDDLanguageFiles[0].GetString(ID);
            }
            else
            {
                throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_StringIdNotFound", ID));
            }
        }

        /// <summary>
        /// Reports whether the id exists. An empty language list throws instead of returning false,
        /// so callers must only use it after Load has read a language file.
        /// </summary>
        public Boolean ExistsLanguageFileString(String ID)
        {
            if (m_MxDDLanguageFiles.Count == 0)
            {
                throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_NoLngFileDefined"));
            }

            return m_MxDDLanguageFiles[0].ExistsString(ID);
        }

        /// <summary>
        /// The key comparison uses the dictionary's default string comparer, so "cs1" and "CS1" are
        /// different ids; a null ID raises ArgumentNullException.
        /// </summary>
        public Boolean ExistsCharSet(String ID)
        {
            return m_MxDDCharacterSets.ContainsKey(ID);
        }

        /// <summary>
        /// The dictionary indexer raises KeyNotFoundException for an unknown id, which is why Load
        /// checks ExistsCharSet before calling this.
        /// </summary>
        public MxDDCharacterSet GetCharSet(String ID)
        {
            return m_MxDDCharacterSets[ID];
        }


        /// <summary>
        /// Rebuilds the given tree from the loaded description. Each row has two cells, a name and
        /// a value: sections get a node each, and attributes become child rows. Failures end the
        /// update batch and are rethrown wrapped.
        /// </summary>
        public void ShowMxDDInTreeList(TreeList TL)
        {
            try
            {
                // A null tree is ignored before any node is cleared or any update batch is
                // started.
                if (TL == null) return;

                // Old nodes are removed first, so repeated calls replace the display instead of
                // adding to it.
                TL.ClearNodes();
                // Node additions are batched until the matching EndUpdate, which runs on both the
                // normal and the exception path.
                TL.BeginUpdate();

                // Applied to the head node and to most section nodes once their children exist.
                // CommonDeviceSettings and DefaultAttributeSettings are not expanded here.
                Boolean Expand = true;

                // The head row shows "MxDD" with the file name in the value cell; every section
                // node hangs below it.
                TreeListNode HeadNode = TL.AppendNode(new object[] { "MxDD", m_FileName }, null);
                AddAttributeToTreeListNode(HeadNode, "DeviceId", m_MxDDFileAttributes.DeviceId);
                AddAttributeToTreeListNode(HeadNode, "DeviceFirmwareMin", m_MxDDFileAttributes.DeviceFirmwareMin);
                AddAttributeToTreeListNode(HeadNode, "DeviceFirmwareMax", m_MxDDFileAttributes.DeviceFirmwareMax);
                AddAttributeToTreeListNode(HeadNode, "MxDDLVersion", m_MxDDFileAttributes.MxDDLVersion);
                AddAttributeToTreeListNode(HeadNode, "MxDDVersion", m_MxDDFileAttributes.MxDDVersion);
                AddAttributeToTreeListNode(HeadNode, "Author", m_MxDDFileAttributes.Author);
                AddAttributeToTreeListNode(HeadNode, "Date", m_MxDDFileAttributes.Date);
                HeadNode.Expanded = Expand;

                //
                // Common Device Settings
                //
                TreeListNode CDNode = TL.AppendNode(new object[] { "CommonDeviceSettings" }, HeadNode);
                // Numeric settings are turned into text because each attribute row takes string
                // cells.
                AddAttributeToTreeListNode(CDNode, "FileNameMaxLength", m_CommonDeviceSettings.FileNameMaxLength.ToString());
                AddAttributeToTreeListNode(CDNode, "ConfigNameMaxLength", m_CommonDeviceSettings.ConfigNameMaxLength.ToString());
                AddAttributeToTreeListNode(CDNode, "ConfigNameCharSetId", m_CommonDeviceSettings.ConfigNameCharSetId);
                // The char set rows appear only when Load linked a set, that is, when the id was
                // non-empty and found.
                if (m_CommonDeviceSettings.ConfigNameCharSet != null)
                {
                    AddInternalPropertyToTreeListNode(CDNode, "ConfigNameCharSet.RegExCharClass", m_CommonDeviceSettings.ConfigNameCharSet.RegExCharClass);
                }
                AddAttributeToTreeListNode(CDNode, "AuthorMaxLength", m_CommonDeviceSettings.AuthorMaxLength.ToString());
                AddAttributeToTreeListNode(CDNode, "AuthorCharSetId", m_CommonDeviceSettings.AuthorCharSetId);
                if (m_CommonDeviceSettings.AuthorCharSet != null)
                {
                    AddInternalPropertyToTreeListNode(CDNode, "AuthorCharSet.RegExCharClass", m_CommonDeviceSettings.AuthorCharSet.RegExCharClass);
                }
                // An enum's ToString gives the member name, so a level of 3 shows as "Master".
                AddAttributeToTreeListNode(CDNode, "AccessRightEditableIOType", m_CommonDeviceSettings.AccessRightEditableIOType.ToString());
                AddAttributeToTreeListNode(CDNode, "AccessRightEditableModuleType", m_CommonDeviceSettings.AccessRightEditableModuleType.ToString());


                //
                // Default Attribute Settings
                //
                TreeListNode DANode = TL.AppendNode(new object[] { "DefaultAttributeSettings" }, HeadNode);
                // These show the effective levels, including presets that were not overridden by
                // the file.
                AddAttributeToTreeListNode(DANode, "AccessRight_Visible_Config", m_MxDDDefaultAttributeSettings.AccessRight_Visible_Config.ToString());
                AddAttributeToTreeListNode(DANode, "AccessRight_Visible_Param", m_MxDDDefaultAttributeSettings.AccessRight_Visible_Param.ToString());
                AddAttributeToTreeListNode(DANode, "AccessRight_Editable_Config", m_MxDDDefaultAttributeSettings.AccessRight_Editable_Config.ToString());
                AddAttributeToTreeListNode(DANode, "AccessRight_Editable_Param", m_MxDDDefaultAttributeSettings.AccessRight_Editable_Param.ToString());


                //
                // Language Files
                //
                TreeListNode LFNode = TL.AppendNode(new object[] { "LanguageFiles" }, HeadNode);
                // When no language file is loaded, the LanguageFiles node stays empty. Otherwise
                // only index 0 is shown.
                if (m_MxDDLanguageFiles.Count > 0)
                {
                    // Only one Language File will further be processed.
                    // If more files have to be used, move the following part inside a foreach loop.
                    MxDDLanguageFile LngFile = m_MxDDLanguageFiles[0];
                    TreeListNode LngFNode = TL.AppendNode(new object[] { "LanguageFile", LngFile.FileName }, LFNode);
                    AddAttributeToTreeListNode(LngFNode, "Version", LngFile.Version);
                    AddAttributeToTreeListNode(LngFNode, "LineSeparator", LngFile.LineSeparator);
                
                    // Supported Languages
                    TreeListNode SLNode = TL.AppendNode(new object[] { "SupportedLanguages" }, LngFNode);
                    // The supported languages are listed in the order the dictionary enumerates
                    // them, one node each with its code and caption.
                    Dictionary<String, MxDDSupportedLanguage>.Enumerator SLI = LngFile.SupportedLanguages.GetEnumerator();
                    while (SLI.MoveNext())
                    {
                        TreeListNode sLNode = TL.AppendNode(new object[] { "SupportedLanguage" }, SLNode);
                        AddAttributeToTreeListNode(sLNode, "LangCode", SLI.Current.Value.LangCode);
                        AddAttributeToTreeListNode(sLNode, "Caption", SLI.Current.Value.Caption);
                    }

                    // Strings
                    TreeListNode NodeStrings = TL.AppendNode(new object[] { "Strings" }, LngFNode);
                    MxDDLanguageFileStrings StringList = LngFile.Strings;
                    Dictionary<String, MxDDLanguageFileString>.Enumerator SI = StringList.GetEnumerator();
                    // Each string entry becomes a node labelled with its id, holding its type and
                    // one row per language.
                    while (SI.MoveNext())
                    {
                        MxDDLanguageFileString StringEntry = SI.Current.Value;

                        TreeListNode StringNode = TL.AppendNode(new object[] { "String", StringEntry.ID }, NodeStrings);
                        AddAttributeToTreeListNode(StringNode, "Type", StringEntry.Type.ToString());
                        // Each key is a language code and each value is the text in that language.
                        Dictionary<String, String> LI = StringEntry.Languages;
                        Dictionary<String, String>.Enumerator LE = LI.GetEnumerator();
                        while (LE.MoveNext())
                        {
                            // The language key becomes the row name. Example: an entry with keys
                            // "en" and "de" yields two rows named "en" and "de" holding the two
                            // texts.
                            AddAttributeToTreeListNode(StringNode, LE.Current.Key, LE.Current.Value);
                        }
                    }

                }
                LFNode.Expanded = Expand;


                //
                // Common Resources
                //
                TreeListNode ResNode = TL.AppendNode(new object[] { "Resources" }, HeadNode);

                // One node per resource, labelled with its file name, with type, content, id,
                // language code and file name as rows.
                foreach (KeyValuePair<String, MxDDResource> Res in m_MxDDResources.ResourceCollection)
                {
                    TreeListNode ResEntry = TL.AppendNode(new object[] { "Resource", Res.Value.FileName }, ResNode);
                    AddAttributeToTreeListNode(ResEntry, "Type", Res.Value.Type.ToString());
                    AddAttributeToTreeListNode(ResEntry, "Content", Res.Value.Content.ToString());
                    AddAttributeToTreeListNode(ResEntry, "Id", Res.Value.ID);
                    AddAttributeToTreeListNode(ResEntry, "LangCode", Res.Value.LangCode);
                    AddAttributeToTreeListNode(ResEntry, "FileName", Res.Value.FileName);
                }
                ResNode.Expanded = Expand;


                //
                // Common Terminals
                //
                TreeListNode TermNode = TL.AppendNode(new object[] { "Terminals" }, HeadNode);

                foreach (MxDDTerminalBlock TB in m_MxDDTerminals.TerminalBlocks)
                {
                    // The node label uses Caption.Value(), while the rows show the raw caption
                    // string and its string id separately.
                    TreeListNode TermBlock = TL.AppendNode(new object[] { "TerminalBlock", TB.Caption.Value() }, TermNode);
                    AddAttributeToTreeListNode(TermBlock, "Caption", TB.Caption.String);
                    AddAttributeToTreeListNode(TermBlock, "CaptionId", TB.Caption.StringID);
                    
                    foreach (MxDDTerminalGroup TG in TB.TerminalGroups)
                    {
                        TreeListNode TermGrp = TL.AppendNode(new object[] { "TerminalGroup", TG.Caption.Value() }, TermBlock);
                        AddAttributeToTreeListNode(TermGrp, "Id", TG.ID);
                        AddAttributeToTreeListNode(TermGrp, "Caption", TG.Caption.String);
                        AddAttributeToTreeListNode(TermGrp, "CaptionId", TG.Caption.StringID);

                        foreach (MxDDTerminal T in TG.Terminals)
                        {
                            // The label joins number and caption. Example: number "12" with
                            // caption "Pump" shows "12 - Pump".
                            TreeListNode Term = TL.AppendNode(new object[] { "Terminal", T.Number + " - " + T.Caption.Value() }, TermGrp);
                            AddAttributeToTreeListNode(Term, "Number", T.Number);
                            AddAttributeToTreeListNode(Term, "Caption", T.Caption.String);
                            AddAttributeToTreeListNode(Term, "CaptionId", T.Caption.StringID);
                        }
                    }
                }
                TermNode.Expanded = Expand;


                //
                // Units
                //
                TreeListNode UnitNode = TL.AppendNode(new object[] { "Units" }, HeadNode);

                // Units show both the short and the long caption, each as its raw text and its
                // string id.
                foreach (KeyValuePair<String, MxDDUnit> Unit in m_MxDDUnits.Units)
                {
                    TreeListNode UnitEntry = TL.AppendNode(new object[] { "Unit", Unit.Value.Caption.Value() }, UnitNode);
                    AddAttributeToTreeListNode(UnitEntry, "Id", Unit.Value.ID);
                    AddAttributeToTreeListNode(UnitEntry, "Caption", Unit.Value.Caption.String);
                    AddAttributeToTreeListNode(UnitEntry, "CaptionId", Unit.Value.Caption.StringID);
                    AddAttributeToTreeListNode(UnitEntry, "CaptionLong", Unit.Value.CaptionLong.String);
                    AddAttributeToTreeListNode(UnitEntry, "CaptionLongId", Unit.Value.CaptionLong.StringID);
                }
                UnitNode.Expanded = Expand;


                //
                // Character Sets
                //
                TreeListNode CharSetsNode = TL.AppendNode(new object[] { "CharSets" }, HeadNode);

                // Lists every parsed set, including those not linked by any setting.
                foreach (KeyValuePair<String, MxDDCharacterSet> CS in m_MxDDCharacterSets)
                {
                    TreeListNode CharSetNode = TL.AppendNode(new object[] { "CharSet", CS.Value.ID }, CharSetsNode);
                    AddAttributeToTreeListNode(CharSetNode, "Id", CS.Value.ID);
                    AddAttributeToTreeListNode(CharSetNode, "RegExCharClass", CS.Value.RegExCharClass);
                }
                CharSetsNode.Expanded = Expand;

                
                //
                // Common Settings
                //
                TreeListNode CommonSettingsNode = TL.AppendNode(new object[] { "CommonSettings" }, HeadNode);

                // Each common settings node shows its name, caption, access path and image
                // resource ids, followed by its parameter tree under a Params node.
                foreach (KeyValuePair<String, MxDDCommonSettingsNode> CommonSettingsNodeItem in m_MxDDCommonSettings.CommonSettingsNodes)
                {
                    TreeListNode CommonSettingsNodeEntry = TL.AppendNode(new object[] { "CommonSettingsNode", CommonSettingsNodeItem.Value.Caption.Value() }, CommonSettingsNode);
                    AddAttributeToTreeListNode(CommonSettingsNodeEntry, "NodeName", CommonSettingsNodeItem.Value.NodeName);
                    AddAttributeToTreeListNode(CommonSettingsNodeEntry, "Caption", CommonSettingsNodeItem.Value.Caption.String);
                    AddAttributeToTreeListNode(CommonSettingsNodeEntry, "CaptionId", CommonSettingsNodeItem.Value.Caption.StringID);
                    AddAttributeToTreeListNode(CommonSettingsNodeEntry, "AccessPath", CommonSettingsNodeItem.Value.AccessPath);
                    // This always adds an _AccessPathInfo row, even when the info object is null.
                    AddAccessPathInfoToTreeListNode(CommonSettingsNodeEntry, CommonSettingsNodeItem.Value.AccessPathInfo);
                    AddAttributeToTreeListNode(CommonSettingsNodeEntry, "ParamImageResId", CommonSettingsNodeItem.Value.ParamImageResId);
                    AddAttributeToTreeListNode(CommonSettingsNodeEntry, "ConfigImageResId", CommonSettingsNodeItem.Value.ConfigImageResId);

                    TreeListNode ParamsNode = TL.AppendNode(new object[] { "Params" }, CommonSettingsNodeEntry);
                    // The parameter collection can nest groups, which are expanded recursively by
                    // the helpers below.
                    AddParameterCollectionToTreeListNode(ParamsNode, CommonSettingsNodeItem.Value.Parameters.ParameterCollection);
                }
                CommonSettingsNode.Expanded = Expand;

                //
                // Inputs
                //
                TreeListNode InputNode = TL.AppendNode(new object[] { "Inputs" }, HeadNode);

                // Input groups are listed first, each with its input types beneath it.
                foreach (KeyValuePair<String, MxDDIOGroup> IO in m_MxDDInputs.GroupCollection)
                {
                    // A copy of the loop variable; both refer to the same group object.
                    KeyValuePair<String, MxDDIOGroup> IOGroup = IO;
                    TreeListNode IGrp = TL.AppendNode(new object[] { "InputGroup", IOGroup.Value.Type }, InputNode);
                    AddAttributeToTreeListNode(IGrp, "Type", IOGroup.Value.Type);
                    AddAttributeToTreeListNode(IGrp, "Quantity", IOGroup.Value.Quantity.ToString());
                    AddAttributeToTreeListNode(IGrp, "Caption", IOGroup.Value.Caption.String);
                    AddAttributeToTreeListNode(IGrp, "CaptionId", IOGroup.Value.Caption.StringID);

                    foreach (KeyValuePair<String, MxDDIOType> IOType in IOGroup.Value.TypeCollection)
                    {
                        KeyValuePair<String, MxDDIOType> IOTypeItem = IOType;
                        TreeListNode ITyp = TL.AppendNode(new object[] { "InputType", IOTypeItem.Value.Type }, IGrp);
                        AddAttributeToTreeListNode(ITyp, "Type", IOTypeItem.Value.Type);
                        AddAttributeToTreeListNode(ITyp, "DataLinkType", IOTypeItem.Value.DataLinkType);
                        AddAttributeToTreeListNode(ITyp, "Caption", IOTypeItem.Value.Caption.String);
                        AddAttributeToTreeListNode(ITyp, "CaptionId", IOTypeItem.Value.Caption.StringID);
                        // The row is named InputNumbers here but shows the shared IONumbers
                        // property; the output side names the same property OutputNumbers.
                        AddAttributeToTreeListNode(ITyp, "InputNumbers", IOTypeItem.Value.IONumbers);
                        AddAttributeToTreeListNode(ITyp, "TerminalGroupIds", IOTypeItem.Value.TerminalGroupIds);
                        AddAttributeToTreeListNode(ITyp, "ParamImageResId", IOTypeItem.Value.ParamImageResId);
                        AddAttributeToTreeListNode(ITyp, "ConfigImageResId", IOTypeItem.Value.ConfigImageResId);

                        TreeListNode ParamsNode = TL.AppendNode(new object[] { "Params" }, ITyp);
                        AddParameterCollectionToTreeListNode(ParamsNode, IOTypeItem.Value.Parameters.ParameterCollection);
                    }
                }
                InputNode.Expanded = Expand;


                //
                // Outputs
                //
                TreeListNode OutputNode = TL.AppendNode(new object[] { "Outputs" }, HeadNode);

                // Mirrors the inputs block for the output collection; only the node labels and the
                // numbers row name differ.
                foreach (KeyValuePair<String, MxDDIOGroup> IO in m_MxDDOutputs.GroupCollection)
                {
                    KeyValuePair<String, MxDDIOGroup> IOGroup = IO;
                    TreeListNode OGrp = TL.AppendNode(new object[] { "OutputGroup", IOGroup.Value.Type }, OutputNode);
                    AddAttributeToTreeListNode(OGrp, "Type", IOGroup.Value.Type);
                    AddAttributeToTreeListNode(OGrp, "Quantity", IOGroup.Value.Quantity.ToString());
                    AddAttributeToTreeListNode(OGrp, "Caption", IOGroup.Value.Caption.String);
                    AddAttributeToTreeListNode(OGrp, "CaptionId", IOGroup.Value.Caption.StringID);

                    foreach (KeyValuePair<String, MxDDIOType> IOType in IOGroup.Value.TypeCollection)
                    {
                        KeyValuePair<String, MxDDIOType> IOTypeItem = IOType;
                        TreeListNode OTyp = TL.AppendNode(new object[] { "OutputType", IOTypeItem.Value.Type }, OGrp);
                        AddAttributeToTreeListNode(OTyp, "Type", IOTypeItem.Value.Type);
                        AddAttributeToTreeListNode(OTyp, "DataLinkType", IOTypeItem.Value.DataLinkType);
                        AddAttributeToTreeListNode(OTyp, "Caption", IOTypeItem.Value.Caption.String);
                        AddAttributeToTreeListNode(OTyp, "CaptionId", IOTypeItem.Value.Caption.StringID);
                        // Shows the same IONumbers property as the input side, under the
                        // output-specific row name.
                        AddAttributeToTreeListNode(OTyp, "OutputNumbers", IOTypeItem.Value.IONumbers);
                        AddAttributeToTreeListNode(OTyp, "TerminalGroupIds", IOTypeItem.Value.TerminalGroupIds);
                        AddAttributeToTreeListNode(OTyp, "ParamImageResId", IOTypeItem.Value.ParamImageResId);
                        AddAttributeToTreeListNode(OTyp, "ConfigImageResId", IOTypeItem.Value.ConfigImageResId);

                        TreeListNode ParamsNode = TL.AppendNode(new object[] { "Params" }, OTyp);
                        AddParameterCollectionToTreeListNode(ParamsNode, IOTypeItem.Value.Parameters.ParameterCollection);
                    }
                }
                OutputNode.Expanded = Expand;


                //
                // Slots
                //
                TreeListNode SlotNode = TL.AppendNode(new object[] { "Slots" }, HeadNode);

                // One node per slot. The assigned module type is shown only for fixed slots.
                foreach (KeyValuePair<String, MxDDSlot> S in m_MxDDSlots.SlotCollection)
                {
                    TreeListNode Slot = TL.AppendNode(new object[] { "Slot", S.Value.Caption.Value() }, SlotNode);
                    AddAttributeToTreeListNode(Slot, "Id", S.Value.ID);
                    AddAttributeToTreeListNode(Slot, "Fix", S.Value.Fix.ToString());
                    AddAttributeToTreeListNode(Slot, "Caption", S.Value.Caption.String);
                    AddAttributeToTreeListNode(Slot, "CaptionId", S.Value.Caption.StringID);
                    // Non-fixed slots get no AssignedModuleType row.
                    if (S.Value.Fix == true)
                    {
                        AddInternalPropertyToTreeListNode(Slot, "AssignedModuleType", S.Value.AssignedModuleType);
                    }
                }

                SlotNode.Expanded = Expand;


                //
                // Module Types
                //
                TreeListNode ModuleTypesNode = TL.AppendNode(new object[] { "ModuleTypes" }, HeadNode);

                // Groups are listed in the collection's order.
                foreach (MxDDModuleTypeGroup MT in m_MxDDModuleTypes.ModuleTypeGroups)
                {
                    // Modules outside any group are attached directly under ModuleTypes, without a
                    // group node in between.
                    if (MT.ContainsUngroupedModules == true)
                    {
                        AddModuleTypesToTreeListNode(ModuleTypesNode, MT.ModuleTypesCollection);
                    }
                    else
                    {
                        // Grouped modules get a ModuleTypeGroup node carrying the group's caption
                        // rows, and their modules are placed beneath it.
                        TreeListNode MTGrp = TL.AppendNode(new object[] { "ModuleTypeGroup" }, ModuleTypesNode);
                        AddAttributeToTreeListNode(MTGrp, "Caption", MT.Caption.String);
                        AddAttributeToTreeListNode(MTGrp, "CaptionId", MT.Caption.StringID);

                        AddModuleTypesToTreeListNode(MTGrp, MT.ModuleTypesCollection);
                    }
                }

                ModuleTypesNode.Expanded = Expand;
            }
            catch (Exception ex)
            {
                // The batch is ended before rethrowing, so the tree does not stay in update mode
                // after a failure.
                TL.EndUpdate();
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }

            TL.EndUpdate(); // showOn HAD to be called the end update!! it seems that it belongs to BeginUpdate
        }

        /// <summary>
        /// Shows the definition behind one parameter, in the same row layout as the full
        /// description, then expands every node. A null tree is ignored.
        /// </summary>
        public void ShowMxParameterInfoInTreeList(TreeList TL, MxParameter P)
        {
            if (TL == null) return;

            TL.ClearNodes();
            TL.BeginUpdate();

            TreeListNode HeadNode = TL.AppendNode(new object[] { "MxParameter" }, null);
            // The rows come from P.MxDDParameter, the description entry the parameter refers to.
            AddParameterToTreeListNode(HeadNode, P.MxDDParameter);
            // Unlike the full view, every level is expanded, so the whole single-parameter tree is
            // visible at once.
            TL.ExpandAll();

            TL.EndUpdate(); // showOn HAD to be called the end update!! it seems that it belongs to BeginUpdate
        }


        /// <summary>
        /// Adds a name/value row. Going through ParentNode.TreeList means the helpers need no
        /// separate tree argument.
        /// </summary>
        private void AddAttributeToTreeListNode(TreeListNode ParentNode, String Name, String Value)
        {
            ParentNode.TreeList.AppendNode(new object[] { Name, Value }, ParentNode);
        }

        /// <summary>
        /// Adds a row whose name starts with "_". These rows hold object properties such as linked
        /// char sets or descriptors, not attributes written in the file.
        /// </summary>
        private void AddInternalPropertyToTreeListNode(TreeListNode ParentNode, String Name, String Value)
        {
            ParentNode.TreeList.AppendNode(new object[] { "_" + Name, Value }, ParentNode);
        }

        /// <summary>
        /// Sends each collection entry to the right renderer according to its runtime class.
        /// </summary>
        private void AddParameterCollectionToTreeListNode(TreeListNode ParentNode, MxDDParameterCollection Coll)
        {
            foreach (KeyValuePair<String, MxDDParameterBase> P in Coll)
            {
                Type PType = P.Value.GetType();
                // The match is on the exact class name. An entry whose class is named anything
                // other than these three adds no row at all.
                if (PType.Name == "MxDDParameter")
                {
                    MxDDParameter Param = (MxDDParameter)P.Value;
                    AddParameterToTreeListNode(ParentNode, Param);
                }
                else if (PType.Name == "MxDDParameterGroup")
                {
                    MxDDParameterGroup ParamGroup = (MxDDParameterGroup)P.Value;
                    // Groups call back into this method for their own collections, so nesting is
                    // rendered to any depth.
                    AddParameterGroupToTreeListNode(ParentNode, ParamGroup);
                }
                else if (PType.Name == "MxDDParameterDosingEvents")
                {
                    MxDDParameterDosingEvents ParamEvents = (MxDDParameterDosingEvents)P.Value;
                    // Dosing events get a plain node with five numeric rows, converted to text.
                    TreeListNode DosingEvents = ParentNode.TreeList.AppendNode(new object[] { "DosingEvents" }, ParentNode);
                    AddAttributeToTreeListNode(DosingEvents, "Weeks", ParamEvents.Weeks.ToString());
                    AddAttributeToTreeListNode(DosingEvents, "EventsPerDay", ParamEvents.EventsPerDay.ToString());
                    AddAttributeToTreeListNode(DosingEvents, "DurationMin", ParamEvents.DurationMin.ToString());
                    AddAttributeToTreeListNode(DosingEvents, "DurationMax", ParamEvents.DurationMax.ToString());
                    AddAttributeToTreeListNode(DosingEvents, "DurationDefault", ParamEvents.DurationDefault.ToString());
                }
            }
        }

        /// <summary>
        /// Renders one parameter: shared rows first, then type-specific rows, the default value,
        /// and the min, max, step and unit entries.
        /// </summary>
        private void AddParameterToTreeListNode(TreeListNode ParentNode, MxDDParameter P)
        {
            // The node label uses Caption.Value(), while the rows below show the raw caption, hint
            // and help strings with their string ids.
            TreeListNode ParamNode = ParentNode.TreeList.AppendNode(new object[] { "Param", P.Caption.Value() }, ParentNode);
            AddAttributeToTreeListNode(ParamNode, "Name", P.Name);
            AddAttributeToTreeListNode(ParamNode, "Type", P.Type.ToString());
            AddAttributeToTreeListNode(ParamNode, "Caption", P.Caption.String);
            AddAttributeToTreeListNode(ParamNode, "CaptionId", P.Caption.StringID);
            AddAttributeToTreeListNode(ParamNode, "Hint", P.Hint.String);
            AddAttributeToTreeListNode(ParamNode, "HintId", P.Hint.StringID);
            AddAttributeToTreeListNode(ParamNode, "Help", P.Help.String);
            AddAttributeToTreeListNode(ParamNode, "HelpId", P.Help.StringID);
            AddAttributeToTreeListNode(ParamNode, "AccessPath", P.AccessPath);
            AddAccessPathInfoToTreeListNode(ParamNode, P.AccessPathInfo);
            AddAttributeToTreeListNode(ParamNode, "SaveMode", P.SaveMode.ToString());
            // The raw ShowIfDefined text is always shown; its parsed parts appear as internal rows
            // only when a descriptor exists.
            AddAttributeToTreeListNode(ParamNode, "ShowIfDefined", P.ShowIfDefined);
            if (P.ShowIfDefinedDescriptor != null)
            {
                AddInternalPropertyToTreeListNode(ParamNode, "ShowIfDefined.DefineConstant", P.ShowIfDefinedDescriptor.DefineConstant);
                AddInternalPropertyToTreeListNode(ParamNode, "ShowIfDefined.DefineContext", P.ShowIfDefinedDescriptor.DefineContext.ToString());
            }
            AddAttributeToTreeListNode(ParamNode, "DefineValue", P.DefineValue);
            // The position is shown as one text, for example "X=10, Y=20".
            AddAttributeToTreeListNode(ParamNode, "GuiPosition", "X=" + P.GuiPosition.X.ToString() + ", Y=" + P.GuiPosition.Y.ToString());
            // Both access levels go in one row, for example "Visible=Guest, Editable=Master".
            AddAttributeToTreeListNode(ParamNode, "AccessRight", "Visible=" + P.AccessRight.Visible.ToString() + ", Editable=" + P.AccessRight.Editable.ToString());

            // String parameters also show their char set id and, when linked, its RegExCharClass.
            if (P.Type == MxConstants.ParameterTypes.String)
            {
                AddAttributeToTreeListNode(ParamNode, "CharSetId", P.CharSetId);
                if (P.MxDDCharacterSet != null)
                {
                    AddInternalPropertyToTreeListNode(ParamNode, "CharSet.RegExCharClass", P.MxDDCharacterSet.RegExCharClass);
                }
            }
            // Only string parameters show MaxLength.
            if (P.Type == MxConstants.ParameterTypes.String)
            {
                AddAttributeToTreeListNode(ParamNode, "MaxLength", P.MaxLength.ToString());
            }
            // Only float parameters show MaxDigits and MaxDecimalPlaces.
            if (P.Type == MxConstants.ParameterTypes.Float)
            {
                AddAttributeToTreeListNode(ParamNode, "MaxDigits", P.MaxDigits.ToString());
            }
            if (P.Type == MxConstants.ParameterTypes.Float)
            {
                AddAttributeToTreeListNode(ParamNode, "MaxDecimalPlaces", P.MaxDecimalPlaces.ToString());
            }

            // List and Unit parameters always get a ParamValues node, and it stays empty when
            // ParameterValues is null.
            if (P.Type == MxConstants.ParameterTypes.List || P.Type == MxConstants.ParameterTypes.Unit)
            {
                TreeListNode ParamValues = ParentNode.TreeList.AppendNode(new object[] { "ParamValues" }, ParamNode);

                if (P.ParameterValues != null)
                {
                    foreach (MxDDParameterValueGroup PVG in P.ParameterValues.ParameterValueGroups)
                    {
                        // Ungrouped values sit directly under ParamValues; grouped ones get a
                        // ParamValueGroup node with caption rows.
                        if (PVG.ContainsUngroupedValues == true)
                        {
                            AddParameterValuesToTreeListNode(ParamValues, PVG.ParameterValuesCollection);
                        }
                        else
                        {
                            TreeListNode ParamValueGroup = ParentNode.TreeList.AppendNode(new object[] { "ParamValueGroup" }, ParamValues);
                            AddAttributeToTreeListNode(ParamValueGroup, "Caption", PVG.Caption.String);
                            AddAttributeToTreeListNode(ParamValueGroup, "CaptionId", PVG.Caption.StringID);

                            AddParameterValuesToTreeListNode(ParamValueGroup, PVG.ParameterValuesCollection);
                        }
                    }
                }
            }

            // Every parameter gets a default node. Only Fix adds a Value row and only FixUnit adds
            // a UnitId row; other default types show just their type.
            TreeListNode ParamValueDefault = ParentNode.TreeList.AppendNode(new object[] { "ParamValueDefault" }, ParamNode);
            AddAttributeToTreeListNode(ParamValueDefault, "Type", P.ParameterValueDefault.Type.ToString());
            if (P.ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.Fix)
            {
                AddAttributeToTreeListNode(ParamValueDefault, "Value", P.ParameterValueDefault.Value);
            }
            if (P.ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixUnit)
            {
                AddAttributeToTreeListNode(ParamValueDefault, "UnitId", P.ParameterValueDefault.UnitId);
            }


            // Each element becomes its own sibling ParamValueMin node under the parameter.
            foreach (MxDDParameterValueMinMaxStep V in P.ParameterValueMin) // polymorphism: either 1 element, or max element count
            {
                TreeListNode ParamValueMin = ParentNode.TreeList.AppendNode(new object[] { "ParamValueMin" }, ParamNode);
                AddAttributeToTreeListNode(ParamValueMin, "Type", V.Type.ToString());
                if (V.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
                {
                    AddAttributeToTreeListNode(ParamValueMin, "Value", V.Value);
                }
                // Dep entries show the define they take their value from, along with its parsed
                // constant, context and module IO id when a descriptor exists.
                if (V.Type == MxConstants.ParameterValueMinMaxStepTypes.Dep)
                {
                    AddAttributeToTreeListNode(ParamValueMin, "UseDefinedValue", V.UseDefinedValue);
                    if (V.UseDefinedValueDescriptor != null)
                    {
                        AddInternalPropertyToTreeListNode(ParamValueMin, "UseDefinedValue.DefineConstant", V.UseDefinedValueDescriptor.DefineConstant);
                        AddInternalPropertyToTreeListNode(ParamValueMin, "UseDefinedValue.DefineContext", V.UseDefinedValueDescriptor.DefineContext.ToString());
                        AddInternalPropertyToTreeListNode(ParamValueMin, "UseDefinedValue.DefineModuleIOId", V.UseDefinedValueDescriptor.DefineModuleIOId);
                    }
                }
                // UseIfDefined is shown for every min entry, whatever its type.
                AddAttributeToTreeListNode(ParamValueMin, "UseIfDefined", V.UseIfDefined);
                if (V.UseIfDefinedDescriptor != null)
                {
                    AddInternalPropertyToTreeListNode(ParamValueMin, "UseIfDefined.DefineConstant", V.UseIfDefinedDescriptor.DefineConstant);
                    AddInternalPropertyToTreeListNode(ParamValueMin, "UseIfDefined.DefineContext", V.UseIfDefinedDescriptor.DefineContext.ToString());
                    AddInternalPropertyToTreeListNode(ParamValueMin, "UseIfDefined.DefineModuleIOId", V.UseIfDefinedDescriptor.DefineModuleIOId);
                }
            }

            // Uses the same layout as the min entries, under ParamValueMax nodes.
            foreach (MxDDParameterValueMinMaxStep V in P.ParameterValueMax)
            {
                TreeListNode ParamValueMax = ParentNode.TreeList.AppendNode(new object[] { "ParamValueMax" }, ParamNode);
                AddAttributeToTreeListNode(ParamValueMax, "Type", V.Type.ToString());
                if (V.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
                {
                    AddAttributeToTreeListNode(ParamValueMax, "Value", V.Value);
                }
                if (V.Type == MxConstants.ParameterValueMinMaxStepTypes.Dep)
                {
                    AddAttributeToTreeListNode(ParamValueMax, "UseDefinedValue", V.UseDefinedValue);
                    if (V.UseDefinedValueDescriptor != null)
                    {
                        AddInternalPropertyToTreeListNode(ParamValueMax, "UseDefinedValue.DefineConstant", V.UseDefinedValueDescriptor.DefineConstant);
                        AddInternalPropertyToTreeListNode(ParamValueMax, "UseDefinedValue.DefineContext", V.UseDefinedValueDescriptor.DefineContext.ToString());
                        AddInternalPropertyToTreeListNode(ParamValueMax, "UseDefinedValue.DefineModuleIOId", V.UseDefinedValueDescriptor.DefineModuleIOId);
                    }
                }
                AddAttributeToTreeListNode(ParamValueMax, "UseIfDefined", V.UseIfDefined);
                if (V.UseIfDefinedDescriptor != null)
                {
                    AddInternalPropertyToTreeListNode(ParamValueMax, "UseIfDefined.DefineConstant", V.UseIfDefinedDescriptor.DefineConstant);
                    AddInternalPropertyToTreeListNode(ParamValueMax, "UseIfDefined.DefineContext", V.UseIfDefinedDescriptor.DefineContext.ToString());
                    AddInternalPropertyToTreeListNode(ParamValueMax, "UseIfDefined.DefineModuleIOId", V.UseIfDefinedDescriptor.DefineModuleIOId);
                }
            }

            // The step is a single optional entry, so it is rendered only when present. It has no
            // UseIfDefined rows.
            if (P.ParameterValueStep != null)
            {
                TreeListNode ParamValueStep = ParentNode.TreeList.AppendNode(new object[] { "ParamValueStep" }, ParamNode);
                AddAttributeToTreeListNode(ParamValueStep, "Type", P.ParameterValueStep.Type.ToString());
                if (P.ParameterValueStep.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
                {
                    AddAttributeToTreeListNode(ParamValueStep, "Value", P.ParameterValueStep.Value);
                }
                if (P.ParameterValueStep.Type == MxConstants.ParameterValueMinMaxStepTypes.Dep)
                {
                    AddAttributeToTreeListNode(ParamValueStep, "UseDefinedValue", P.ParameterValueStep.UseDefinedValue);
                    if (P.ParameterValueStep.UseDefinedValueDescriptor != null)
                    {
                        AddInternalPropertyToTreeListNode(ParamValueStep, "UseDefinedValue.DefineConstant", P.ParameterValueStep.UseDefinedValueDescriptor.DefineConstant);
                        AddInternalPropertyToTreeListNode(ParamValueStep, "UseDefinedValue.DefineContext", P.ParameterValueStep.UseDefinedValueDescriptor.DefineContext.ToString());
                        AddInternalPropertyToTreeListNode(ParamValueStep, "UseDefinedValue.DefineModuleIOId", P.ParameterValueStep.UseDefinedValueDescriptor.DefineModuleIOId);
                    }
                }
            }

            // Units are optional. FixUnit shows the unit id and the resolved unit; DepUnit shows
            // the define it depends on.
            if (P.ParameterUnit != null)
            {
                TreeListNode ParamUnit = ParentNode.TreeList.AppendNode(new object[] { "ParamUnit" }, ParamNode);
                AddAttributeToTreeListNode(ParamUnit, "Type", P.ParameterUnit.Type.ToString());
                if (P.ParameterUnit.Type == MxConstants.ParameterUnitTypes.FixUnit)
                {
                    AddAttributeToTreeListNode(ParamUnit, "UnitId", P.ParameterUnit.UnitId);
                    AddInternalPropertyToTreeListNode(ParamUnit, "Unit", P.ParameterUnit.Unit);
                }
                if (P.ParameterUnit.Type == MxConstants.ParameterUnitTypes.DepUnit)
                {
                    AddAttributeToTreeListNode(ParamUnit, "UseDefinedValue", P.ParameterUnit.UseDefinedValue);
                    if (P.ParameterUnit.UseDefinedValueDescriptor != null)
                    {
                        AddInternalPropertyToTreeListNode(ParamUnit, "UseDefinedValue.DefineConstant", P.ParameterUnit.UseDefinedValueDescriptor.DefineConstant);
                        AddInternalPropertyToTreeListNode(ParamUnit, "UseDefinedValue.DefineContext", P.ParameterUnit.UseDefinedValueDescriptor.DefineContext.ToString());
                        AddInternalPropertyToTreeListNode(ParamUnit, "UseDefinedValue.DefineModuleIOId", P.ParameterUnit.UseDefinedValueDescriptor.DefineModuleIOId);
                    }
                }
            }
        }

        /// <summary>
        /// Renders a parameter group with its shared rows, then its members beneath the group node.
        /// </summary>
        private void AddParameterGroupToTreeListNode(TreeListNode ParentNode, MxDDParameterGroup PG)
        {
            TreeListNode ParamGroupNode = ParentNode.TreeList.AppendNode(new object[] { "ParamGroup", PG.Caption.Value() }, ParentNode);
            AddAttributeToTreeListNode(ParamGroupNode, "Name", PG.Name);
            AddAttributeToTreeListNode(ParamGroupNode, "Caption", PG.Caption.String);
            AddAttributeToTreeListNode(ParamGroupNode, "CaptionId", PG.Caption.StringID);
            AddAttributeToTreeListNode(ParamGroupNode, "AccessPath", PG.AccessPath);
            AddAccessPathInfoToTreeListNode(ParamGroupNode, PG.AccessPathInfo);
            AddAttributeToTreeListNode(ParamGroupNode, "SaveMode", PG.SaveMode.ToString());
            AddAttributeToTreeListNode(ParamGroupNode, "ShowIfDefined", PG.ShowIfDefined);
            if (PG.ShowIfDefinedDescriptor != null)
            {
               AddInternalPropertyToTreeListNode(ParamGroupNode, "ShowIfDefined.DefineConstant", PG.ShowIfDefinedDescriptor.DefineConstant);
               AddInternalPropertyToTreeListNode(ParamGroupNode, "ShowIfDefined.DefineContext", PG.ShowIfDefinedDescriptor.DefineContext.ToString());
            }
            AddAttributeToTreeListNode(ParamGroupNode, "GuiPosition", "X=" + PG.GuiPosition.X.ToString() + ", Y=" + PG.GuiPosition.Y.ToString());
            AddAttributeToTreeListNode(ParamGroupNode, "AccessRight", "Visible=" + PG.AccessRight.Visible.ToString() + ", Editable=" + PG.AccessRight.Editable.ToString());

            // Recursion happens only for non-empty groups, so an empty group shows just its own
            // rows.
            if (PG.ParameterCollection.Count > 0)
            {
                AddParameterCollectionToTreeListNode(ParamGroupNode, PG.ParameterCollection);
            }
        }

        /// <summary>
        /// Renders each selectable value: its type, value-specific rows, then DefineIfSel and
        /// ShowIfDefined rows.
        /// </summary>
        private void AddParameterValuesToTreeListNode(TreeListNode ParentNode, MxDDParameterValuesCollection ParameterValues)
        {
            foreach (MxDDParameterValue V in ParameterValues)
            {
                TreeListNode ParamValue = ParentNode.TreeList.AppendNode(new object[] { "ParamValue" }, ParentNode);
                AddAttributeToTreeListNode(ParamValue, "Type", V.Type.ToString());
                // Fix values show their value and caption, and FixUnit values show the unit id and
                // the resolved unit. Any other type shows only the type plus the rows below.
                if (V.Type == MxConstants.ParameterValueTypes.Fix)
                {
                    AddAttributeToTreeListNode(ParamValue, "Value", V.Value);
                    AddAttributeToTreeListNode(ParamValue, "Caption", V.Caption.String);
                    AddAttributeToTreeListNode(ParamValue, "CaptionId", V.Caption.StringID);
                }
                if (V.Type == MxConstants.ParameterValueTypes.FixUnit)
                {
                    AddAttributeToTreeListNode(ParamValue, "UnitId", V.UnitId);
                    AddInternalPropertyToTreeListNode(ParamValue, "Unit", V.Unit);
                }
                AddAttributeToTreeListNode(ParamValue, "DefineIfSel", V.DefineIfSel);
                // Each constant set when this value is selected becomes an _DefineIfSelConstant
                // node holding the constant and its value.
                if (V.DefineIfSelConstants != null)
                {
                    TreeListNode DefineIfSelNode = ParamValue.TreeList.AppendNode(new object[] { "_DefineIfSelConstants" }, ParamValue);
                    foreach (MxDDDefineConstant DC in V.DefineIfSelConstants.DefineConstantList)
                    {
                        TreeListNode DefineIfSelConstantNode = DefineIfSelNode.TreeList.AppendNode(new object[] { "_DefineIfSelConstant" }, DefineIfSelNode);
                        AddInternalPropertyToTreeListNode(DefineIfSelConstantNode, "Constant", DC.DefineConstant);
                        AddInternalPropertyToTreeListNode(DefineIfSelConstantNode, "Value", DC.DefineValue);
                    }
                }
                AddAttributeToTreeListNode(ParamValue, "ShowIfDefined", V.ShowIfDefined);
                if (V.ShowIfDefinedDescriptor != null)
                {
                    AddInternalPropertyToTreeListNode(ParamValue, "ShowIfDefined.DefineConstant", V.ShowIfDefinedDescriptor.DefineConstant);
                    AddInternalPropertyToTreeListNode(ParamValue, "ShowIfDefined.DefineContext", V.ShowIfDefinedDescriptor.DefineContext.ToString());
                }
            }
        }

        /// <summary>
        /// Renders each module type: its own attributes, then a ModuleInputs node and a
        /// ModuleOutputs node, each with DataLinks, and finally its parameters.
        /// </summary>
        private void AddModuleTypesToTreeListNode(TreeListNode ParentNode, MxDDModuleTypeCollection ModuleTypes)
        {
            foreach (KeyValuePair<String, MxDDModuleType> M in ModuleTypes)
            {
                TreeListNode ModuleType = ParentNode.TreeList.AppendNode(new object[] { "ModuleType", M.Value.Type }, ParentNode);
                AddAttributeToTreeListNode(ModuleType, "Type", M.Value.Type);
                AddAttributeToTreeListNode(ModuleType, "Caption", M.Value.Caption.String);
                AddAttributeToTreeListNode(ModuleType, "CaptionId", M.Value.Caption.StringID);
                AddAttributeToTreeListNode(ModuleType, "Help", M.Value.Help.String);
                AddAttributeToTreeListNode(ModuleType, "HelpId", M.Value.Help.StringID);
                AddAttributeToTreeListNode(ModuleType, "MaxInstanceCount", M.Value.MaxInstanceCount.ToString());
                AddAttributeToTreeListNode(ModuleType, "FixSlotId", M.Value.FixSlotId);
                AddAttributeToTreeListNode(ModuleType, "SlotIds", M.Value.SlotIds);
                AddAttributeToTreeListNode(ModuleType, "ConfigImageResId", M.Value.ConfigImageResId);
                AddAttributeToTreeListNode(ModuleType, "ParamImageResId", M.Value.ParamImageResId);
                AddAttributeToTreeListNode(ModuleType, "DocResId", M.Value.DocResId);

                // The ModuleInputs node is added even when the module has no inputs, so it appears
                // empty in that case.
                TreeListNode ModuleInputs = ParentNode.TreeList.AppendNode(new object[] { "ModuleInputs" }, ModuleType);
                foreach (KeyValuePair<String, MxDDModuleInput> MI in M.Value.ModuleInputs)
                {
                    TreeListNode ModuleInput = ParentNode.TreeList.AppendNode(new object[] { "ModuleInput", MI.Value.ID }, ModuleInputs);
                    AddAttributeToTreeListNode(ModuleInput, "Id", MI.Value.ID);
                    AddAttributeToTreeListNode(ModuleInput, "Caption", MI.Value.Caption.String);
                    AddAttributeToTreeListNode(ModuleInput, "CaptionId", MI.Value.Caption.StringID);
                    AddAttributeToTreeListNode(ModuleInput, "Hint", MI.Value.Hint.String);
                    AddAttributeToTreeListNode(ModuleInput, "HintId", MI.Value.Hint.StringID);
                    AddAttributeToTreeListNode(ModuleInput, "Help", MI.Value.Help.String);
                    AddAttributeToTreeListNode(ModuleInput, "HelpId", MI.Value.Help.StringID);
                    AddAttributeToTreeListNode(ModuleInput, "ShowIfDefined",MI.Value.ShowIfDefined);
                    if (MI.Value.ShowIfDefinedDescriptor != null)
                    {
                       AddInternalPropertyToTreeListNode(ModuleInput, "ShowIfDefined.DefineConstant", MI.Value.ShowIfDefinedDescriptor.DefineConstant);
                       AddInternalPropertyToTreeListNode(ModuleInput, "ShowIfDefined.DefineContext", MI.Value.ShowIfDefinedDescriptor.DefineContext.ToString());
                    }
                    AddAttributeToTreeListNode(ModuleInput, "ConnRequired", MI.Value.ConnRequired.ToString());
                    AddAttributeToTreeListNode(ModuleInput, "GuiPosition", "X=" + MI.Value.GuiPosition.X.ToString() + ", Y=" + MI.Value.GuiPosition.Y.ToString());
                    AddAttributeToTreeListNode(ModuleInput, "AccessRight", "Visible=" + MI.Value.AccessRight.Visible.ToString() + ", Editable=" + MI.Value.AccessRight.Editable.ToString());

                    // Each data link string becomes a DataLink row beneath this input.
                    TreeListNode DataLinks = ParentNode.TreeList.AppendNode(new object[] { "DataLinks" }, ModuleInput);
                    foreach (String DL in MI.Value.DataLinks)
                    {
                        TreeListNode DataLink = ParentNode.TreeList.AppendNode(new object[] { "DataLink", DL }, DataLinks);
                    }

                }

                // Outputs mirror inputs, except that they show DataLinkType instead of
                // ConnRequired.
                TreeListNode ModuleOutputs = ParentNode.TreeList.AppendNode(new object[] { "ModuleOutputs" }, ModuleType);
                foreach (KeyValuePair<String, MxDDModuleOutput> MO in M.Value.ModuleOutputs)
                {
                    TreeListNode ModuleOutput = ParentNode.TreeList.AppendNode(new object[] { "ModuleOutput", MO.Value.ID }, ModuleOutputs);
                    AddAttributeToTreeListNode(ModuleOutput, "Id", MO.Value.ID);
                    AddAttributeToTreeListNode(ModuleOutput, "Caption", MO.Value.Caption.String);
                    AddAttributeToTreeListNode(ModuleOutput, "CaptionId", MO.Value.Caption.StringID);
                    AddAttributeToTreeListNode(ModuleOutput, "Hint", MO.Value.Hint.String);
                    AddAttributeToTreeListNode(ModuleOutput, "HintId", MO.Value.Hint.StringID);
                    AddAttributeToTreeListNode(ModuleOutput, "Help", MO.Value.Help.String);
                    AddAttributeToTreeListNode(ModuleOutput, "HelpId", MO.Value.Help.StringID);
                    AddAttributeToTreeListNode(ModuleOutput, "ShowIfDefined", MO.Value.ShowIfDefined);
                    if (MO.Value.ShowIfDefinedDescriptor != null)
                    {
                       AddInternalPropertyToTreeListNode(ModuleOutput, "ShowIfDefined.DefineConstant", MO.Value.ShowIfDefinedDescriptor.DefineConstant);
                       AddInternalPropertyToTreeListNode(ModuleOutput, "ShowIfDefined.DefineContext", MO.Value.ShowIfDefinedDescriptor.DefineContext.ToString());
                    }
                    AddAttributeToTreeListNode(ModuleOutput, "DataLinkType", MO.Value.DataLinkType);
                    AddAttributeToTreeListNode(ModuleOutput, "GuiPosition", "X=" + MO.Value.GuiPosition.X.ToString() + ", Y=" + MO.Value.GuiPosition.Y.ToString());
                    AddAttributeToTreeListNode(ModuleOutput, "AccessRight", "Visible=" + MO.Value.AccessRight.Visible.ToString() + ", Editable=" + MO.Value.AccessRight.Editable.ToString());

                    TreeListNode DataLinks = ParentNode.TreeList.AppendNode(new object[] { "DataLinks" }, ModuleOutput);
                    foreach (String DL in MO.Value.DataLinks)
                    {
                        TreeListNode DataLink = ParentNode.TreeList.AppendNode(new object[] { "DataLink", DL }, DataLinks);
                    }

                }

                // Module parameters use the same collection renderer as IO types and common
                // settings.
                TreeListNode Params = ParentNode.TreeList.AppendNode(new object[] { "Params" }, ModuleType);
                AddParameterCollectionToTreeListNode(Params, M.Value.Parameters.ParameterCollection);
            }
        }

        /// <summary>
        /// Adds an _AccessPathInfo node and fills it with five flag rows.
        /// </summary>
        private void AddAccessPathInfoToTreeListNode(TreeListNode ParentNode, AccessPathInfo Info)
        {
           TreeListNode APNode = ParentNode.TreeList.AppendNode(new object[] { "_AccessPathInfo" }, ParentNode);

           // When Info is null, the node stays empty; it has already been appended, so the row is
           // shown anyway.
           if (Info == null) return;

           AddInternalPropertyToTreeListNode(APNode, "IsDefined", Info.IsDefined.ToString());
           AddInternalPropertyToTreeListNode(APNode, "IsDefinedByThisObject", Info.IsDefinedByThisObject.ToString());
           AddInternalPropertyToTreeListNode(APNode, "IsDefinedByParentObject", Info.IsDefinedByParentObject.ToString());
           AddInternalPropertyToTreeListNode(APNode, "SourceIsConfigFile", Info.SourceIsConfigFile.ToString());
           AddInternalPropertyToTreeListNode(APNode, "SourceIsParamFile", Info.SourceIsParamFile.ToString());
        }
    }
}
