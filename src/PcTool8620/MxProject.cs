/*
 * Root of a device project: it reads and writes the project file and the config and param files it
 * names, builds the model of inputs, outputs, slots and common settings from the device
 * description, answers the queries of the views about module types and data links, and fills the
 * project explorer and content panel. A project opened from disk goes through the file
 * constructor, then InitExistingProjectFromMxDD, then LoadConfigFile, then LoadParamFile. That
 * order matters because LoadConfigFile rebuilds the whole model with default values and
 * LoadParamFile only lays the param values over it. InitFromMxDD replaces the inputs, outputs,
 * slots and common settings objects, so references taken from them earlier no longer belong to the
 * project. The three change flags are set by edits and cleared by the matching load or save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FileUtils;
using MxDDUtils;
using XmlSettings;

namespace PcTool8620
{
    /// <summary>
    /// Root of the project model. The project file (.mxprj) holds the settings of the project and
    /// the names of its config file (.cfg) and param files (.par), which lie in the project
    /// folder. The model itself (inputs, outputs, slots, common settings) is built from the device
    /// description named by the settings DeviceId and MxDDVersion; the config file holds the
    /// configuration part of it, the active param file the parameter part.
    /// </summary>
    public class MxProject : MxProjectFileBase
    {
        /// <summary>
        /// The constructor creates one setting per name here, and SaveProjectFile writes them in
        /// this order. LoadProjectFile only reads settings that exist in m_Settings, so a new
        /// setting has to be added to this array.
        /// </summary>
        private static readonly string[] SettingNames = { "Author", "DeviceCaption", "ProjectDescription", "ConfigName", "DeviceId", "MxDDVersion" };

        /// <summary>
        /// Keyed by setting name. Every name of SettingNames has an entry from the constructor on,
        /// so lookups such as m_Settings["DeviceId"] do not fail.
        /// </summary>
        private XmlSettingCollection m_Settings;
        /// <summary>
        /// Stays null until LoadMxDDFile succeeds. InitFromMxDD, LoadConfigFile,
        /// GetPossibleModuleTypesList, ShowProjectTree and CreateDocPackage skip their
        /// description-based work while it is null.
        /// </summary>
        private MxDDFile m_MxDDFile;

        /// <summary>
        /// Only the first entry is used, through ConfigFile.
        /// </summary>
        private MxProjectConfigFilesList m_ConfigFiles;
        /// <summary>
        /// At most one entry is used for loading and saving values: the first one flagged
        /// IsActiveParamSet.
        /// </summary>
        private MxProjectParamFilesList m_ParamFiles;

        /// <summary>
        /// Set to false by SaveProjectFile. Saving a config or param file that was pending
        /// conversion sets it to true, because the project file holds that flag.
        /// </summary>
        private bool m_ProjectFileChanged;
        private bool m_ConfigFileChanged;
        private bool m_ActiveParamFileChanged;

        /// <summary>
        /// These four are replaced by InitFromMxDD each time the model is rebuilt, for example on
        /// every LoadConfigFile.
        /// </summary>
        private MxIOs m_Inputs;
        private MxIOs m_Outputs;
        private MxSlots m_Slots;
        private MxCommonSettings m_CommonSettings;

        /// <summary>
        /// Built from the project and rebuilt together with the model in InitFromMxDD.
        /// </summary>
        private MxOverview m_Overview;
        private MxTerminals m_Terminals;

        private MxProjectValidator m_Validator;
        /// <summary>
        /// Taken once per project from GlobalData, so the validation always reports the config name
        /// under the same id.
        /// </summary>
        private int m_ObjectId_ProjectSettings_ConfigName;

        /// <summary>
        /// Both forms are built on first use by ShowProjectProperties and ShowFile and then reused.
        /// </summary>
        private FormProjectProperties m_FormProjectProperties;
        private FormProjectFile m_FormProjectFile;

        /// <summary>
        /// Null until ShowProjectTree runs. UpdateProjectDeviceNode and UpdateFilesNode do nothing
        /// while they are null.
        /// </summary>
        private TreeListNode m_NodeDevice;
        private TreeListNode m_NodeFiles;

        /// <summary>
        /// An empty project without a description; InitNewProjectFromMxDD fills it.
        /// </summary>
        public MxProject(MxProjectBase Parent)
            : base(Parent)
        {
            // The project is the root: every object created below takes it from its parent.
            MxProject = this;

            // Every setting starts with an empty value, so a project file that lacks one leaves it
            // at whatever XmlSetting.Load does with a missing entry.
            m_Settings = new XmlSettingCollection();
            foreach (string Name in SettingNames)
            {
                m_Settings.Add(Name, new XmlSetting(Name, ""));
            }

            // No description yet. The model built below holds empty collections until InitFromMxDD
            // fills them from a description.
            m_MxDDFile = null;
            m_ConfigFiles = new MxProjectConfigFilesList();
            m_ParamFiles = new MxProjectParamFilesList();

            m_ProjectFileChanged = false;
            m_ConfigFileChanged = false;
            m_ActiveParamFileChanged = false;

            m_Inputs = new MxIOs(this, MxConstants.IOBaseTypes.Input);
            m_Outputs = new MxIOs(this, MxConstants.IOBaseTypes.Output);
            m_Slots = new MxSlots(this);
            m_CommonSettings = new MxCommonSettings(this);

            m_Overview = new MxOverview(this);
            m_Terminals = new MxTerminals(this);

            m_Validator = new MxProjectValidator(this);
            // A fresh id for each project object, taken from GlobalData.
            m_ObjectId_ProjectSettings_ConfigName = GlobalData.I.GetNewObjectId();

            m_FormProjectProperties = null;
            m_FormProjectFile = null;
        }

        /// <summary>
        /// A project read from its project file; InitExistingProjectFromMxDD then loads its
        /// description.
        /// </summary>
        public MxProject(MxProjectBase Parent, string FileName)
            : this(Parent)
        {
            // The full name is split into name and folder. LoadProjectFile then reads
            // FullFileName, and the config and param files listed there get this folder.
            this.FileName = FileUtilities.GetFileName(FileName);
            this.FilePath = FileUtilities.GetFilePath(FileName);
            // Only the settings and file lists are read here. The model stays empty until
            // InitExistingProjectFromMxDD loads the description.
            LoadProjectFile();
        }

        #region Properties

        public XmlSettingCollection Settings
        {
            get { return m_Settings; }
        }

        /// <summary>
        /// Null as long as no description is loaded, e.g. when the one named by the project is
        /// missing.
        /// </summary>
        public MxDDFile MxDDFile
        {
            get { return m_MxDDFile; }
        }

        public MxProjectConfigFilesList ConfigFiles
        {
            get { return m_ConfigFiles; }
        }

        /// <summary>
        /// The config file of the project (the first of the list), or null.
        /// </summary>
        public MxProjectConfigFile ConfigFile
        {
            get
            {
                // With an empty list, as before a project file is loaded, LoadConfigFile and
                // SaveConfigFile do nothing.
                if (m_ConfigFiles.Count > 0) return m_ConfigFiles[0];
                return null;
            }
        }

        public MxProjectParamFilesList ParamFiles
        {
            get { return m_ParamFiles; }
        }

        /// <summary>
        /// The param file flagged as active, or null.
        /// </summary>
        public MxProjectParamFile ActiveParamFile
        {
            get
            {
                // If several files are flagged, the first one in list order wins. If none is
                // flagged, LoadParamFile and SaveActiveParamFile do nothing.
                foreach (MxProjectParamFile PF in m_ParamFiles)
                {
                    if (PF.IsActiveParamSet) return PF;
                }
                return null;
            }
        }

        public bool ProjectFileChanged
        {
            get { return m_ProjectFileChanged; }
            set { m_ProjectFileChanged = value; }
        }

        public bool ConfigFileChanged
        {
            get { return m_ConfigFileChanged; }
            set { m_ConfigFileChanged = value; }
        }

        public bool ActiveParamFileChanged
        {
            get { return m_ActiveParamFileChanged; }
            set { m_ActiveParamFileChanged = value; }
        }

        public MxIOs Inputs
        {
            get { return m_Inputs; }
        }

        public MxIOs Outputs
        {
            get { return m_Outputs; }
        }

        public MxSlots Slots
        {
            get { return m_Slots; }
        }

        public MxCommonSettings CommonSettings
        {
            get { return m_CommonSettings; }
        }

        public MxProjectValidator Validator
        {
            get { return m_Validator; }
        }

        /// <summary>
        /// Object id under which the validation reports an empty config name.
        /// </summary>
        public int ObjectId_ProjectSettings_ConfigName
        {
            get { return m_ObjectId_ProjectSettings_ConfigName; }
        }

        #endregion

        #region Init

        /// <summary>
        /// Makes a new, not yet saved project from the description file: its settings, an
        /// unnamed config file and an unnamed active param file, and the model with default
        /// values.
        /// </summary>
        public void InitNewProjectFromMxDD(string MxDDFileName)
        {
            // If the description fails to load, the exception leaves this method before any
            // setting or file is touched.
            LoadMxDDFile(MxDDFileName);

            // The new project takes device id and version from the description, so later config
            // and param files carry them and LoadFileRoot compares against them.
            m_Settings["DeviceId"].SetValue(m_MxDDFile.MxDDFileAttributes.DeviceId);
            m_Settings["MxDDVersion"].SetValue(m_MxDDFile.MxDDFileAttributes.MxDDVersion);

            // FilePath stays empty, marking a project that has not been saved. SaveProjectFile and
            // TargetFileName throw until a folder is set.
            FileName = GlobalData.I.LngS("DefaultFileName_Project") + GlobalData.I.UnnamedFilePostfix_Project + MxConstants.MxProjectFileExtension;
            FilePath = "";

            MxProjectConfigFile ConfigFile = new MxProjectConfigFile(this);
            // The config file gets no folder, so TargetFileName puts it into the project folder
            // once that is known.
            ConfigFile.FileName = GlobalData.I.LngS("DefaultFileName_Config") + GlobalData.I.UnnamedFilePostfix_Config + MxConstants.MxConfigFileExtension;
            m_ConfigFiles.Add(ConfigFile);

            MxProjectParamFile ParamFile = new MxProjectParamFile(this);
            ParamFile.FileName = GlobalData.I.LngS("DefaultFileName_Param") + GlobalData.I.UnnamedFilePostfix_Param + MxConstants.MxParamFileExtension;
            // Flagged active so that ActiveParamFile finds it and the param values can be saved.
            ParamFile.IsActiveParamSet = true;
            m_ParamFiles.Add(ParamFile);

            // Runs after m_MxDDFile is set, so the model is filled with the description's
            // defaults.
            InitFromMxDD();
        }

        /// <summary>
        /// Loads the description named by the settings DeviceId and MxDDVersion and builds the
        /// model with default values. When opening a project the change flags are cleared; a
        /// project conversion keeps them.
        /// </summary>
        public void InitExistingProjectFromMxDD(bool ProjectConversion)
        {
            // Cleared first so that a failing lookup or load leaves the project without a
            // description rather than with the previous one. The exception still leaves this
            // method before InitFromMxDD.
            m_MxDDFile = null;
            // The settings read from the project file pick the description file through
            // MxDDUtilities.GetMxDDFile.
            LoadMxDDFile(MxDDUtilities.GetMxDDFile(m_Settings["DeviceId"].GetValue(), m_Settings["MxDDVersion"].GetValue()));

            InitFromMxDD();

            // On a plain open, building the model must not leave the project marked as changed. A
            // conversion keeps the flags so the user is asked to save.
            if (!ProjectConversion)
            {
                m_ProjectFileChanged = false;
                m_ConfigFileChanged = false;
                m_ActiveParamFileChanged = false;
            }
        }

        private void LoadMxDDFile(string MxDDFileName)
        {
            // The description has no parent; it is the root of its own object tree.
            MxDDFile NewMxDDFile = new MxDDFile(null);
            NewMxDDFile.FileName = MxDDFileName;
            NewMxDDFile.Load();
            // Assigned only after Load returns, so a failing Load never leaves a half-loaded
            // description in m_MxDDFile.
            m_MxDDFile = NewMxDDFile;
        }

        /// <summary>
        /// Builds inputs, outputs, slots and common settings anew from the description, with
        /// default values.
        /// </summary>
        private void InitFromMxDD()
        {
            // Fresh objects every time, so nothing from an earlier model survives. Without a
            // description they stay empty.
            m_Inputs = new MxIOs(this, MxConstants.IOBaseTypes.Input);
            m_Outputs = new MxIOs(this, MxConstants.IOBaseTypes.Output);
            m_Slots = new MxSlots(this);
            m_CommonSettings = new MxCommonSettings(this);

            if (m_MxDDFile != null)
            {
                m_Inputs.InitFromMxDD(m_MxDDFile);
                m_Outputs.InitFromMxDD(m_MxDDFile);
                m_Slots.InitFromMxDD(m_MxDDFile);
                m_CommonSettings.InitFromMxDD(m_MxDDFile);
            }

            // Rebuilt together with the model objects above.
            m_Overview = new MxOverview(this);
            m_Terminals = new MxTerminals(this);
        }

        #endregion

        #region Project file

        private void LoadProjectFile()
        {
            try
            {
                XmlDocument Doc = new XmlDocument();
                // With no resolver, Doc.Load does not fetch external DTDs or entities that the
                // file refers to.
                Doc.XmlResolver = null;
                Doc.Load(FullFileName);
                XmlNode Root = Doc.DocumentElement;
                // A file with another root element is rejected before any setting is changed.
                if (Root.Name != "MxProject")
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_DocumentRootNotFound", "MxProject"));
                }

                XmlNode NodeSettings = Root["Settings"];
                if (NodeSettings == null)
                {
                    throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "Settings"));
                }
                // Each setting reads its own value from the Settings element.
                foreach (KeyValuePair<string, XmlSetting> Setting in m_Settings)
                {
                    Setting.Value.Load(NodeSettings);
                }

                // The lists are emptied so that only the files named in this project file remain.
                m_ConfigFiles.Clear();
                m_ParamFiles.Clear();
                foreach (XmlNode Node in Root.ChildNodes)
                {
                    // Only elements are considered. Other children, and elements other than
                    // ConfigFile and ParamFile, are ignored.
                    if (Node.NodeType != XmlNodeType.Element) continue;
                    if (Node.Name == "ConfigFile")
                    {
                        MxProjectConfigFile CF = new MxProjectConfigFile(this);
                        CF.FileName = GetMandatoryXmlAttribute(Node, "FileName");
                        // Config and param files are taken to lie in the project folder, whatever
                        // folder they were saved from.
                        CF.FilePath = FilePath;
                        // Only the value "1" sets the flag. An absent attribute or any other value
                        // means no conversion is pending.
                        CF.ProjectConversionPending = GetOptionalXmlAttribute(Node, "ProjectConversionPending", "0") == "1";
                        m_ConfigFiles.Add(CF);
                    }
                    else if (Node.Name == "ParamFile")
                    {
                        MxProjectParamFile PF = new MxProjectParamFile(this);
                        PF.FileName = GetMandatoryXmlAttribute(Node, "FileName");
                        PF.FilePath = FilePath;
                        PF.ProjectConversionPending = GetOptionalXmlAttribute(Node, "ProjectConversionPending", "0") == "1";
                        // The Active attribute follows the same rule: only "1" marks the active
                        // param set.
                        PF.IsActiveParamSet = GetOptionalXmlAttribute(Node, "Active", "0") == "1";
                        m_ParamFiles.Add(PF);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while reading is rethrown with the declaring type and name of the
                // method where it was thrown, and the original is kept as the inner exception.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }

        /// <summary>
        /// Writes the project file to FilePath + FileName.
        /// </summary>
        public void SaveProjectFile()
        {
            // A project that was never saved has no folder, so the user has to choose one first.
            if (FilePath == "")
            {
                throw new Exception(GlobalData.I.LngS("Error_MxProject_AddFile_ProjectPathUnknown"));
            }

            XmlDocument Doc = new XmlDocument();
            Doc.AppendChild(Doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlNode Root = Doc.CreateElement("MxProject");
            Doc.AppendChild(Root);

            XmlNode NodeSettings = Doc.CreateElement("Settings");
            Root.AppendChild(NodeSettings);
            // SettingNames gives a fixed element order in the file.
            foreach (string Name in SettingNames)
            {
                m_Settings[Name].Save(Doc, NodeSettings);
            }

            foreach (MxProjectConfigFile CF in m_ConfigFiles)
            {
                XmlNode Node = Doc.CreateElement("ConfigFile");
                SetXmlAttribute(Doc, Node, "FileName", CF.FileName);
                // The conversion flag is written per file so that a reopened project still knows
                // which files must be loaded in conversion mode.
                SetXmlAttribute(Doc, Node, "ProjectConversionPending", CF.ProjectConversionPending ? "1" : "0");
                Root.AppendChild(Node);
            }
            foreach (MxProjectParamFile PF in m_ParamFiles)
            {
                XmlNode Node = Doc.CreateElement("ParamFile");
                SetXmlAttribute(Doc, Node, "FileName", PF.FileName);
                SetXmlAttribute(Doc, Node, "Active", PF.IsActiveParamSet ? "1" : "0");
                SetXmlAttribute(Doc, Node, "ProjectConversionPending", PF.ProjectConversionPending ? "1" : "0");
                Root.AppendChild(Node);
            }

            // Doc.Save overwrites an existing file without asking; only config and param files go
            // through MayWriteFile.
            Doc.Save(FullFileName);
            m_ProjectFileChanged = false;
            // The explorer's project node shows FileName, so it is refreshed after every save.
            UpdateProjectNode();
        }

        #endregion

        #region Config file and param files

        /// <summary>
        /// Loads the project's config file in the given conversion mode.
        /// </summary>
        public void LoadConfigFile(bool ProjectConversionPending)
        {
            // Without a config file the model is left exactly as it is.
            if (ConfigFile == null) return;
            // TargetFileName throws when neither the config file nor the project has a folder.
            LoadConfigFile(TargetFileName(ConfigFile), ProjectConversionPending);
        }

        /// <summary>
        /// Builds the model anew from the description and applies the config file to it: IO types
        /// and enable flags, module types, module connections and the config parameters. The
        /// param values are back at their defaults afterwards. With ProjectConversionPending (a
        /// converted project, or an imported file) a file written for another description is
        /// taken without complaint and what does not fit is reported as a warning, else as an
        /// error.
        /// </summary>
        public void LoadConfigFile(string FullFileName, bool ProjectConversionPending)
        {
            // A wrong root element throws here, before the model is touched. A device or version
            // mismatch only adds an error message, and loading goes on.
            XmlNode Root = LoadFileRoot(FullFileName, "MxConfigFile", ProjectConversionPending);

            // The whole model is rebuilt first, so everything the file does not mention keeps its
            // default, including every param value. LoadParamFile has to follow to bring those
            // back. Without a description the method returns here and the change flag is left as
            // it was.
            InitFromMxDD();
            if (m_MxDDFile == null) return;

            // Only the short name is used, in the messages of ReportLoadProblem.
            string FileName = FileUtilities.GetFileName(FullFileName);

            foreach (XmlNode Node in ChildElements(Root, "Inputs", "Input"))
            {
                LoadConfigIO(Node, m_Inputs, FileName, ProjectConversionPending);
            }
            foreach (XmlNode Node in ChildElements(Root, "Outputs", "Output"))
            {
                LoadConfigIO(Node, m_Outputs, FileName, ProjectConversionPending);
            }

            foreach (XmlNode Node in ChildElements(Root, "Slots", "Slot"))
            {
                // Only slots of the rebuilt model can take values. An unknown id is reported, and
                // the whole Slot element is skipped together with its links and parameters.
                string SlotId = GetOptionalXmlAttribute(Node, "Id");
                if (!m_Slots.SlotCollection.ContainsKey(SlotId))
                {
                    ReportLoadProblem(FileName, Node.Name + " " + SlotId, ProjectConversionPending);
                    continue;
                }
                MxSlot Slot = m_Slots.SlotCollection[SlotId];
                // An absent ModuleType attribute means an empty slot.
                string ModuleType = GetOptionalXmlAttribute(Node, "ModuleType", MxConstants.ModuleType_NONE);
                if (ModuleType == MxConstants.ModuleType_NONE)
                {
                    // A fix slot keeps the module it was given by InitFromMxDD, even when the file
                    // names no module for it.
                    if (!Slot.MxDDSlot.Fix) Slot.MxModule = null;
                }
                else if (Slot.MxModule == null || Slot.MxModule.MxDDModuleType.Type != ModuleType)
                {
                    MxDDModuleType DDModuleType = m_MxDDFile.MxDDModuleTypes.GetMxDDModuleType(ModuleType);
                    // An unknown type, or a different type in a fix slot, is reported and the
                    // element skipped. Because of the continue, its Enabled flag is not applied
                    // either.
                    if (DDModuleType == null || Slot.MxDDSlot.Fix)
                    {
                        ReportLoadProblem(FileName, Node.Name + " " + SlotId + " / " + ModuleType, ProjectConversionPending);
                        continue;
                    }
                    // The new module starts with its own default links and parameters, which the
                    // child elements below then overwrite.
                    Slot.MxModule = new MxModule(Slot, DDModuleType);
                }
                Slot.Enabled = GetOptionalXmlAttribute(Node, "Enabled", "0") == "1";

                // An empty slot has no links or parameters to read.
                if (Slot.MxModule == null) continue;
                string Context = Node.Name + " " + SlotId;
                // Only ModuleInput and ModuleOutput children are handled here. Param, ParamGroup
                // and DosingEvents children go to LoadParameters below, and other elements are
                // ignored in both places.
                foreach (XmlNode LinkNode in Node.ChildNodes)
                {
                    if (LinkNode.NodeType != XmlNodeType.Element) continue;
                    MxModuleIOBase ModuleIO = null;
                    string Id = GetOptionalXmlAttribute(LinkNode, "Id");
                    if (LinkNode.Name == "ModuleInput" && Slot.MxModule.ModuleInputs.ContainsKey(Id))
                    {
                        ModuleIO = Slot.MxModule.ModuleInputs[Id];
                    }
                    else if (LinkNode.Name == "ModuleOutput" && Slot.MxModule.ModuleOutputs.ContainsKey(Id))
                    {
                        ModuleIO = Slot.MxModule.ModuleOutputs[Id];
                    }
                    else if (LinkNode.Name == "ModuleInput" || LinkNode.Name == "ModuleOutput")
                    {
                        ReportLoadProblem(FileName, Context + " / " + LinkNode.Name + " " + Id, ProjectConversionPending);
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                    // Enum.Parse is case-sensitive and throws on a name that is not an enum
                    // member, so a malformed Source aborts the whole load. A missing attribute
                    // means NotConnected.
                    MxDataLinkDescriptor.DLDSource Source = (MxDataLinkDescriptor.DLDSource)Enum.Parse(typeof(MxDataLinkDescriptor.DLDSource), GetOptionalXmlAttribute(LinkNode, "Source", "NotConnected"));
                    MxDataLinkDescriptor D = new MxDataLinkDescriptor(Source, GetOptionalXmlAttribute(LinkNode, "DataLinkType"));
                    D.IOGroupType = GetOptionalXmlAttribute(LinkNode, "IOGroupType");
                    D.IOID = GetOptionalXmlAttribute(LinkNode, "IOID");
                    D.SlotID = GetOptionalXmlAttribute(LinkNode, "SlotID");
                    // The descriptor is stored as read, without checking that the IO or slot it
                    // names exists. UpdateDataLinkDescriptorCaption later falls back to the raw
                    // ids for missing targets.
                    ModuleIO.DataLinkDescriptor = D;
                }
                // The module's config values are read after its links, from the same Slot element.
                LoadParameters(Node, Slot.MxModule.Parameters.ParameterCollection, true, Context, FileName, ProjectConversionPending);
            }

            foreach (XmlNode Node in ChildElements(Root, "CommonSettings", "CommonSettingsNode"))
            {
                LoadCommonSettingsNode(Node, true, FileName, ProjectConversionPending);
            }

            // Captions are set only after every slot is loaded, since a link may point to the
            // output of a slot that comes later in the file.
            UpdateAllDataLinkDescriptorCaptions();
            // Loading leaves the model in step with the file, so it is not marked changed.
            m_ConfigFileChanged = false;
        }

        private void LoadConfigIO(XmlNode Node, MxIOs IOs, string FileName, bool ProjectConversionPending)
        {
            string Group = GetOptionalXmlAttribute(Node, "Group");
            string Number = GetOptionalXmlAttribute(Node, "Number");
            string Context = Node.Name + " " + Group + " " + Number;
            // GetMxIO returns null for a group or number the description does not have. Such an
            // element is reported and nothing of it is applied.
            MxIO IO = IOs.GetMxIO(Group, Number);
            if (IO == null)
            {
                ReportLoadProblem(FileName, Context, ProjectConversionPending);
                return;
            }
            // InputType_NONE is the default for inputs and outputs alike. With it, the IO keeps
            // the type it got from InitFromMxDD.
            string Type = GetOptionalXmlAttribute(Node, "Type", MxConstants.InputType_NONE);
            if (Type != MxConstants.InputType_NONE)
            {
                // The type must exist in the IO's group and must list this IO's number. For
                // example, a type whose IONumbersCollection holds "1" and "2" is refused for IO
                // number "3".
                MxDDIOType DDIOType = IO.MxDDIOGroup.GetMxDDIOType(Type);
                if (DDIOType == null || !DDIOType.IONumbersCollection.List.Contains(Number))
                {
                    ReportLoadProblem(FileName, Context + " / " + Type, ProjectConversionPending);
                    // After a refused type the IO keeps its rebuilt state; Enabled and parameters
                    // are not read.
                    return;
                }
                // Setting the type builds new parameters with the type's defaults and takes its
                // terminal group for this number, so the values below land on the new parameters.
                IO.MxDDIOType = DDIOType;
            }
            IO.Enabled = GetOptionalXmlAttribute(Node, "Enabled", "0") == "1";
            LoadParameters(Node, IO.Parameters.ParameterCollection, true, Context, FileName, ProjectConversionPending);
        }

        /// <summary>
        /// Shared by config and param loading. ConfigFile decides which values of the node are
        /// accepted.
        /// </summary>
        private void LoadCommonSettingsNode(XmlNode Node, bool ConfigFile, string FileName, bool ProjectConversionPending)
        {
            string NodeName = GetOptionalXmlAttribute(Node, "NodeName");
            string Context = Node.Name + " " + NodeName;
            if (!m_CommonSettings.CommonSettingsNodes.ContainsKey(NodeName))
            {
                ReportLoadProblem(FileName, Context, ProjectConversionPending);
                return;
            }
            LoadParameters(Node, m_CommonSettings.CommonSettingsNodes[NodeName].Parameters.ParameterCollection, ConfigFile, Context, FileName, ProjectConversionPending);
        }

        /// <summary>
        /// Loads the active param file in the given conversion mode.
        /// </summary>
        public void LoadParamFile(bool ProjectConversionPending)
        {
            // Without an active param file nothing is reset or loaded.
            if (ActiveParamFile == null) return;
            LoadParamFile(TargetFileName(ActiveParamFile), ProjectConversionPending);
        }

        /// <summary>
        /// Sets all param values of the model back to their defaults and applies the param file.
        /// Conversion mode as for LoadConfigFile.
        /// </summary>
        public void LoadParamFile(string FullFileName, bool ProjectConversionPending)
        {
            // Unlike LoadConfigFile, the model is not rebuilt. IO types, modules and config values
            // stay as they are, and only the param values change.
            XmlNode Root = LoadFileRoot(FullFileName, "MxParamFile", ProjectConversionPending);
            string FileName = FileUtilities.GetFileName(FullFileName);

            // Every param value is reset first, so values the file leaves out go back to their
            // defaults instead of keeping those of a previously loaded param file.
            foreach (MxParameters Parameters in AllParameters())
            {
                ResetParamFileValues(Parameters.ParameterCollection);
            }

            foreach (XmlNode Node in ChildElements(Root, "Inputs", "Input"))
            {
                LoadParamIO(Node, m_Inputs, FileName, ProjectConversionPending);
            }
            foreach (XmlNode Node in ChildElements(Root, "Outputs", "Output"))
            {
                LoadParamIO(Node, m_Outputs, FileName, ProjectConversionPending);
            }
            foreach (XmlNode Node in ChildElements(Root, "Slots", "Slot"))
            {
                string SlotId = GetOptionalXmlAttribute(Node, "Id");
                string Context = Node.Name + " " + SlotId;
                // GetModule gives null for an unknown or empty slot, and both cases are reported.
                MxModule Module = m_Slots.GetModule(SlotId);
                if (Module == null)
                {
                    ReportLoadProblem(FileName, Context, ProjectConversionPending);
                    continue;
                }
                LoadParameters(Node, Module.Parameters.ParameterCollection, false, Context, FileName, ProjectConversionPending);
            }
            foreach (XmlNode Node in ChildElements(Root, "CommonSettings", "CommonSettingsNode"))
            {
                LoadCommonSettingsNode(Node, false, FileName, ProjectConversionPending);
            }

            // After a load, the param values match the file.
            m_ActiveParamFileChanged = false;
        }

        private void LoadParamIO(XmlNode Node, MxIOs IOs, string FileName, bool ProjectConversionPending)
        {
            string Group = GetOptionalXmlAttribute(Node, "Group");
            string Number = GetOptionalXmlAttribute(Node, "Number");
            string Context = Node.Name + " " + Group + " " + Number;
            MxIO IO = IOs.GetMxIO(Group, Number);
            // An IO without a type has no parameters of its own, so a param entry for it cannot be
            // placed and is reported.
            if (IO == null || IO.MxDDIOType == null)
            {
                ReportLoadProblem(FileName, Context, ProjectConversionPending);
                return;
            }
            LoadParameters(Node, IO.Parameters.ParameterCollection, false, Context, FileName, ProjectConversionPending);
        }

        /// <summary>
        /// Reads the file, checks its root element and, outside the conversion mode, that it was
        /// written for the project's device and description version.
        /// </summary>
        private XmlNode LoadFileRoot(string FullFileName, string RootName, bool ProjectConversionPending)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.Load(FullFileName);
            XmlNode Root = Doc.DocumentElement;
            if (Root.Name != RootName)
            {
                throw new Exception(GlobalData.I.LngS("Error_XML_DocumentRootNotFound", RootName));
            }
            // In conversion mode the file may come from another description, so device and version
            // are not compared.
            if (!ProjectConversionPending)
            {
                string DeviceId = GetOptionalXmlAttribute(Root, "DeviceId");
                string MxDDVersion = GetOptionalXmlAttribute(Root, "MxDDVersion");
                // Missing attributes take the default of GetOptionalXmlAttribute, and a result
                // that differs from the project's settings is reported. Either way the root is
                // returned and loading continues.
                if (DeviceId != m_Settings["DeviceId"].GetValue() || MxDDVersion != m_Settings["MxDDVersion"].GetValue())
                {
                    GlobalData.I.Messages.AddNewMessageError(GlobalData.I.LngS("Message_LoadFile_MxDDVersionDiffers", FileUtilities.GetFileName(FullFileName), DeviceId + " " + MxDDVersion, m_Settings["DeviceId"].GetValue() + " " + m_Settings["MxDDVersion"].GetValue()));
                }
            }
            return Root;
        }

        /// <summary>
        /// The elements named ItemName inside the first element named ListName of Root.
        /// </summary>
        private List<XmlNode> ChildElements(XmlNode Root, string ListName, string ItemName)
        {
            List<XmlNode> List = new List<XmlNode>();
            // Only the first element named ListName is searched, and only its direct children.
            XmlNode ListNode = Root[ListName];
            // A file without the list yields an empty list, so that part is loaded with no message
            // at all.
            if (ListNode == null) return List;
            foreach (XmlNode Node in ListNode.ChildNodes)
            {
                if (Node.NodeType == XmlNodeType.Element && Node.Name == ItemName)
                {
                    List.Add(Node);
                }
            }
            return List;
        }

        /// <summary>
        /// An entry of a loaded file that has no counterpart in the project: a warning in
        /// conversion mode, an error otherwise.
        /// </summary>
        private void ReportLoadProblem(string FileName, string Item, bool ProjectConversionPending)
        {
            string Text = GlobalData.I.LngS("Message_LoadFile_ItemNotInMxDD", FileName, Item);
            // Conversion mode expects entries that do not fit and only warns. A normal load counts
            // them as errors.
            if (ProjectConversionPending)
            {
                GlobalData.I.Messages.AddNewMessageWarning(Text);
            }
            else
            {
                GlobalData.I.Messages.AddNewMessageError(Text);
            }
        }

        /// <summary>
        /// Takes the values of Param, ParamGroup and DosingEvents elements below Node that belong
        /// to the config file (ConfigFile) or to the param file.
        /// </summary>
        private void LoadParameters(XmlNode Node, MxParameterCollection Collection, bool ConfigFile, string Context, string FileName, bool ProjectConversionPending)
        {
            foreach (XmlNode ChildNode in Node.ChildNodes)
            {
                // Keys in the collection carry a prefix per item kind. Param Name="Gain" is looked
                // up as "P_Gain", ParamGroup Name="Pump" as "PG_Pump", and DosingEvents always as
                // "SP_DosingEvents", whatever its name. Other children, such as the slot's link
                // elements, are skipped.
                if (ChildNode.NodeType != XmlNodeType.Element) continue;
                string Name = GetOptionalXmlAttribute(ChildNode, "Name");
                string Key;
                if (ChildNode.Name == "Param") Key = "P_" + Name;
                else if (ChildNode.Name == "ParamGroup") Key = "PG_" + Name;
                else if (ChildNode.Name == "DosingEvents") Key = "SP_DosingEvents";
                else continue;

                string ItemContext = Context + " / " + ChildNode.Name + " " + Name;
                // An item the description does not have for this object is reported with its full
                // path, such as "Slot S1 / Param Gain".
                if (!Collection.ContainsKey(Key))
                {
                    ReportLoadProblem(FileName, ItemContext, ProjectConversionPending);
                    continue;
                }
                MxParameterBase Item = Collection[Key];
                // A group is entered whatever file it belongs to. Its members are then checked one
                // by one against ConfigFile.
                if (Item is MxParameterGroup)
                {
                    LoadParameters(ChildNode, ((MxParameterGroup)Item).ParameterCollection, ConfigFile, ItemContext, FileName, ProjectConversionPending);
                }
                else if (!BelongsToFile(Item, ConfigFile))
                {
                    ReportLoadProblem(FileName, ItemContext, ProjectConversionPending);
                }
                else if (Item is MxParameter)
                {
                    ((MxParameter)Item).Value = GetOptionalXmlAttribute(ChildNode, "Value");
                }
                else if (Item is MxParameterDosingEvents)
                {
                    // The named element's children hold the weeks, days and events.
                    LoadDosingEvents(ChildNode, (MxParameterDosingEvents)Item);
                }
            }
        }

        private void LoadDosingEvents(XmlNode Node, MxParameterDosingEvents DosingEvents)
        {
            foreach (XmlNode WeekNode in Node.ChildNodes)
            {
                if (WeekNode.NodeType != XmlNodeType.Element || WeekNode.Name != "Week") continue;
                // Convert.ToInt32 throws on a missing or non-numeric Id, which ends the whole
                // load. Ids that parse but are unknown are skipped without a message.
                int WeekId = Convert.ToInt32(GetMandatoryXmlAttribute(WeekNode, "Id"));
                if (!DosingEvents.Weeks.ContainsKey(WeekId)) continue;
                MxDosingEventWeek Week = DosingEvents.Weeks[WeekId];
                foreach (XmlNode DayNode in WeekNode.ChildNodes)
                {
                    if (DayNode.NodeType != XmlNodeType.Element || DayNode.Name != "Day") continue;
                    int DayId = Convert.ToInt32(GetMandatoryXmlAttribute(DayNode, "Id"));
                    if (!Week.Days.ContainsKey(DayId)) continue;
                    MxDosingEventDay Day = Week.Days[DayId];
                    // Only the value "1" enables a day; an absent attribute disables it.
                    Day.Enabled = GetOptionalXmlAttribute(DayNode, "Enabled", "0") == "1";
                    foreach (XmlNode EventNode in DayNode.ChildNodes)
                    {
                        if (EventNode.NodeType != XmlNodeType.Element || EventNode.Name != "Event") continue;
                        int EventId = Convert.ToInt32(GetMandatoryXmlAttribute(EventNode, "Id"));
                        if (!Day.Events.ContainsKey(EventId)) continue;
                        MxDosingEvent Event = Day.Events[EventId];
                        Event.Enabled = GetOptionalXmlAttribute(EventNode, "Enabled", "0") == "1";
                        // Start is written as "HH:mm".
                        string[] Start = GetOptionalXmlAttribute(EventNode, "Start", "00:00").Split(':');
                        // "06:45" splits into "06" and "45", giving hour 6 and minute 45. A
                        // missing Start means 00:00.
                        Event.StartHour = Convert.ToInt32(Start[0]);
                        Event.StartMinute = Convert.ToInt32(Start[Start.Length - 1]);
                        // A missing Duration keeps the event's current duration, because that
                        // value is the fallback.
                        Event.Duration = Convert.ToInt32(GetOptionalXmlAttribute(EventNode, "Duration", Event.Duration.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the values of the param file back to their defaults; the caller clears the change
        /// flag afterwards.
        /// </summary>
        private void ResetParamFileValues(MxParameterCollection Collection)
        {
            // Only param-file values are reset. Config values and dosing events kept in the config
            // file stay as they are, and groups are descended into whatever file they belong to.
            foreach (KeyValuePair<string, MxParameterBase> Pair in Collection)
            {
                if (Pair.Value is MxParameterGroup)
                {
                    ResetParamFileValues(((MxParameterGroup)Pair.Value).ParameterCollection);
                }
                else if (!BelongsToFile(Pair.Value, false))
                {
                }
                else if (Pair.Value is MxParameter)
                {
                    MxParameter P = (MxParameter)Pair.Value;
                    // The default comes from the parameter's description item.
                    P.Value = P.MxDDParameter.GetDefaultValue();
                }
                else if (Pair.Value is MxParameterDosingEvents)
                {
                    ((MxParameterDosingEvents)Pair.Value).ResetToDefaultValues();
                }
            }
        }

        /// <summary>
        /// True when the item's value is kept in the config file (ConfigFile) or in the param
        /// file, as its access path says.
        /// </summary>
        private bool BelongsToFile(MxParameterBase Item, bool ConfigFile)
        {
            // Only these three item kinds have a description item. Any other kind, or one without
            // an access path, belongs to neither file, so it is never saved, never reset and is
            // reported when a file names it.
            MxDDParameterBase DDItem = null;
            if (Item is MxParameter) DDItem = ((MxParameter)Item).MxDDParameter;
            else if (Item is MxParameterGroup) DDItem = ((MxParameterGroup)Item).MxDDParameterGroup;
            else if (Item is MxParameterDosingEvents) DDItem = ((MxParameterDosingEvents)Item).MxDDParameterDosingEvents;
            if (DDItem == null || DDItem.AccessPathInfo == null) return false;
            if (ConfigFile) return DDItem.AccessPathInfo.SourceIsConfigFile;
            return DDItem.AccessPathInfo.SourceIsParamFile;
        }

        /// <summary>
        /// The parameters of every IO with a type, every module and every common settings node.
        /// </summary>
        private List<MxParameters> AllParameters()
        {
            // Only objects that can carry values are collected: IOs with a type, slots with a
            // module, and every common settings node.
            List<MxParameters> List = new List<MxParameters>();
            foreach (MxIOs IOs in new MxIOs[] { m_Inputs, m_Outputs })
            {
                foreach (KeyValuePair<string, MxIOGroup> Group in IOs.GroupCollection)
                {
                    foreach (KeyValuePair<string, MxIO> IO in Group.Value.IOCollection)
                    {
                        if (IO.Value.MxDDIOType != null) List.Add(IO.Value.Parameters);
                    }
                }
            }
            foreach (KeyValuePair<string, MxSlot> Slot in m_Slots.SlotCollection)
            {
                if (Slot.Value.MxModule != null) List.Add(Slot.Value.MxModule.Parameters);
            }
            foreach (KeyValuePair<string, MxCommonSettingsNode> Node in m_CommonSettings.CommonSettingsNodes)
            {
                List.Add(Node.Value.Parameters);
            }
            return List;
        }

        /// <summary>
        /// Writes the config file into its folder, or into the project folder when it has none
        /// yet. FileExistsAction tells what to do when the file is there already.
        /// </summary>
        public void SaveConfigFile(FileExistsAction FileExistsAction)
        {
            // Without a config file nothing is written.
            MxProjectConfigFile CF = ConfigFile;
            if (CF == null) return;
            string FullFileName = TargetFileName(CF);
            // If writing is declined, the method returns before anything changes, and the change
            // flag stays set.
            if (!MayWriteFile(FullFileName, FileExistsAction)) return;

            XmlDocument Doc;
            XmlNode Root = CreateFileRoot(out Doc, "MxConfigFile");
            // Next to DeviceId and MxDDVersion from CreateFileRoot, the config file carries the
            // config name and author; loading does not read these two back.
            SetXmlAttribute(Doc, Root, "ConfigName", m_Settings["ConfigName"].GetValue());
            SetXmlAttribute(Doc, Root, "Author", m_Settings["Author"].GetValue());

            XmlNode NodeInputs = AppendElement(Doc, Root, "Inputs");
            // Every IO is written, including those without a type, so LoadConfigIO sees all of
            // them.
            SaveConfigIOs(Doc, NodeInputs, m_Inputs, "Input");
            XmlNode NodeOutputs = AppendElement(Doc, Root, "Outputs");
            SaveConfigIOs(Doc, NodeOutputs, m_Outputs, "Output");

            XmlNode NodeSlots = AppendElement(Doc, Root, "Slots");
            // Every slot is written, empty ones with ModuleType_NONE. LoadConfigFile then empties
            // a non-fix slot that has been emptied since.
            foreach (KeyValuePair<string, MxSlot> Pair in m_Slots.SlotCollection)
            {
                MxSlot Slot = Pair.Value;
                XmlNode Node = AppendElement(Doc, NodeSlots, "Slot");
                SetXmlAttribute(Doc, Node, "Id", Slot.MxDDSlot.ID);
                SetXmlAttribute(Doc, Node, "ModuleType", Slot.MxModule != null ? Slot.MxModule.MxDDModuleType.Type : MxConstants.ModuleType_NONE);
                SetXmlAttribute(Doc, Node, "Enabled", Slot.EnabledAsString);
                // Links are written for every input and output of a module, whether connected or
                // not.
                if (Slot.MxModule == null) continue;
                foreach (KeyValuePair<string, MxModuleInput> Input in Slot.MxModule.ModuleInputs)
                {
                    SaveDataLink(Doc, Node, "ModuleInput", Input.Key, Input.Value.DataLinkDescriptor);
                }
                foreach (KeyValuePair<string, MxModuleOutput> Output in Slot.MxModule.ModuleOutputs)
                {
                    SaveDataLink(Doc, Node, "ModuleOutput", Output.Key, Output.Value.DataLinkDescriptor);
                }
                SaveParameters(Doc, Node, Slot.MxModule.Parameters.ParameterCollection, true);
            }

            SaveCommonSettings(Doc, Root, true);

            Doc.Save(FullFileName);
            // The file keeps the folder it was written to, so the next TargetFileName finds it
            // there even after the project folder changes.
            CF.FilePath = FileUtilities.GetFilePath(FullFileName);
            m_ConfigFileChanged = false;
            // The file is now written for the current description. Clearing its flag changes the
            // project file, so that is marked as changed too.
            if (CF.ProjectConversionPending)
            {
                CF.ProjectConversionPending = false;
                m_ProjectFileChanged = true;
            }
        }

        private void SaveConfigIOs(XmlDocument Doc, XmlNode ListNode, MxIOs IOs, string ItemName)
        {
            foreach (KeyValuePair<string, MxIOGroup> Group in IOs.GroupCollection)
            {
                foreach (KeyValuePair<string, MxIO> Pair in Group.Value.IOCollection)
                {
                    MxIO IO = Pair.Value;
                    XmlNode Node = AppendElement(Doc, ListNode, ItemName);
                    SetXmlAttribute(Doc, Node, "Group", Group.Key);
                    SetXmlAttribute(Doc, Node, "Number", IO.Number);
                    // The type id is written, or InputType_NONE for an IO without a type.
                    SetXmlAttribute(Doc, Node, "Type", IO.MxDDIOType != null ? IO.MxDDIOType.Type : MxConstants.InputType_NONE);
                    SetXmlAttribute(Doc, Node, "Enabled", IO.EnabledAsString);
                    SaveParameters(Doc, Node, IO.Parameters.ParameterCollection, true);
                }
            }
        }

        private void SaveDataLink(XmlDocument Doc, XmlNode ParentNode, string ItemName, string Id, MxDataLinkDescriptor D)
        {
            XmlNode Node = AppendElement(Doc, ParentNode, ItemName);
            SetXmlAttribute(Doc, Node, "Id", Id);
            // Source is written as the enum member's name, which is what the Enum.Parse in
            // LoadConfigFile expects.
            SetXmlAttribute(Doc, Node, "Source", D.Source.ToString());
            SetXmlAttribute(Doc, Node, "DataLinkType", D.DataLinkType);
            SetXmlAttribute(Doc, Node, "IOGroupType", D.IOGroupType);
            SetXmlAttribute(Doc, Node, "IOID", D.IOID);
            SetXmlAttribute(Doc, Node, "SlotID", D.SlotID);
        }

        private void SaveCommonSettings(XmlDocument Doc, XmlNode Root, bool ConfigFile)
        {
            // The CommonSettings element is always written. Each node is built detached and added
            // only when it got at least one value for this file.
            XmlNode NodeCommonSettings = AppendElement(Doc, Root, "CommonSettings");
            foreach (KeyValuePair<string, MxCommonSettingsNode> Pair in m_CommonSettings.CommonSettingsNodes)
            {
                XmlNode Node = Doc.CreateElement("CommonSettingsNode");
                SetXmlAttribute(Doc, Node, "NodeName", Pair.Key);
                SaveParameters(Doc, Node, Pair.Value.Parameters.ParameterCollection, ConfigFile);
                if (Node.HasChildNodes) NodeCommonSettings.AppendChild(Node);
            }
        }

        /// <summary>
        /// Writes the active param file into its folder, or into the project folder when it has
        /// none yet.
        /// </summary>
        public void SaveActiveParamFile(FileExistsAction FileExistsAction)
        {
            // Without an active param file nothing is written.
            MxProjectParamFile PF = ActiveParamFile;
            if (PF == null) return;
            string FullFileName = TargetFileName(PF);
            if (!MayWriteFile(FullFileName, FileExistsAction)) return;

            XmlDocument Doc;
            XmlNode Root = CreateFileRoot(out Doc, "MxParamFile");

            XmlNode NodeInputs = AppendElement(Doc, Root, "Inputs");
            SaveParamIOs(Doc, NodeInputs, m_Inputs, "Input");
            XmlNode NodeOutputs = AppendElement(Doc, Root, "Outputs");
            SaveParamIOs(Doc, NodeOutputs, m_Outputs, "Output");

            // Empty slots are left out, and so are modules without param values, because such Slot
            // elements end up with no children.
            XmlNode NodeSlots = AppendElement(Doc, Root, "Slots");
            foreach (KeyValuePair<string, MxSlot> Pair in m_Slots.SlotCollection)
            {
                if (Pair.Value.MxModule == null) continue;
                XmlNode Node = Doc.CreateElement("Slot");
                SetXmlAttribute(Doc, Node, "Id", Pair.Key);
                SaveParameters(Doc, Node, Pair.Value.MxModule.Parameters.ParameterCollection, false);
                if (Node.HasChildNodes) NodeSlots.AppendChild(Node);
            }

            SaveCommonSettings(Doc, Root, false);

            Doc.Save(FullFileName);
            // As with the config file, the file keeps the folder it was written to, and a pending
            // conversion is cleared on the project file's account.
            PF.FilePath = FileUtilities.GetFilePath(FullFileName);
            m_ActiveParamFileChanged = false;
            if (PF.ProjectConversionPending)
            {
                PF.ProjectConversionPending = false;
                m_ProjectFileChanged = true;
            }
        }

        private void SaveParamIOs(XmlDocument Doc, XmlNode ListNode, MxIOs IOs, string ItemName)
        {
            foreach (KeyValuePair<string, MxIOGroup> Group in IOs.GroupCollection)
            {
                foreach (KeyValuePair<string, MxIO> Pair in Group.Value.IOCollection)
                {
                    // IOs without a type have no values for this file and are left out.
                    if (Pair.Value.MxDDIOType == null) continue;
                    XmlNode Node = Doc.CreateElement(ItemName);
                    SetXmlAttribute(Doc, Node, "Group", Group.Key);
                    SetXmlAttribute(Doc, Node, "Number", Pair.Value.Number);
                    SaveParameters(Doc, Node, Pair.Value.Parameters.ParameterCollection, false);
                    if (Node.HasChildNodes) ListNode.AppendChild(Node);
                }
            }
        }

        /// <summary>
        /// Writes a param file without values for the given (new) param file of the project.
        /// </summary>
        public void SaveNewEmptyParamFile(MxProjectParamFile ParamFile)
        {
            // The file holds only the root with DeviceId and MxDDVersion, so loading it later puts
            // every param value back to its default. It is written straight to the file's
            // FullFileName, without MayWriteFile or a folder fallback.
            XmlDocument Doc;
            CreateFileRoot(out Doc, "MxParamFile");
            Doc.Save(ParamFile.FullFileName);
        }

        /// <summary>
        /// Writes the values below ParentNode that belong to the config file (ConfigFile) or to
        /// the param file. Groups without such values are left out, and so are parameters saved
        /// only when shown (SaveMode IF_VISIBLE) while a constant definition hides them.
        /// </summary>
        private void SaveParameters(XmlDocument Doc, XmlNode ParentNode, MxParameterCollection Collection, bool ConfigFile)
        {
            foreach (KeyValuePair<string, MxParameterBase> Pair in Collection)
            {
                // A group is built detached and added only when some member was written, so groups
                // without values of this file leave no empty ParamGroup element.
                if (Pair.Value is MxParameterGroup)
                {
                    MxParameterGroup Group = (MxParameterGroup)Pair.Value;
                    XmlNode Node = Doc.CreateElement("ParamGroup");
                    SetXmlAttribute(Doc, Node, "Name", Group.MxDDParameterGroup.Name);
                    SaveParameters(Doc, Node, Group.ParameterCollection, ConfigFile);
                    if (Node.HasChildNodes) ParentNode.AppendChild(Node);
                }
                else if (!BelongsToFile(Pair.Value, ConfigFile))
                {
                }
                else if (Pair.Value is MxParameter)
                {
                    MxParameter P = (MxParameter)Pair.Value;
                    // IfVisible values are written only while shown. The access flags are updated
                    // first, so that HideDueConstantDefinition reflects the current values.
                    if (P.MxDDParameter.SaveMode == MxConstants.SaveModeTypes.IfVisible)
                    {
                        MxUtils.MxUtilities.UpdateAccessFlags(P);
                        if (P.HideDueConstantDefinition) continue;
                    }
                    XmlNode Node = AppendElement(Doc, ParentNode, "Param");
                    SetXmlAttribute(Doc, Node, "Name", P.MxDDParameter.Name);
                    SetXmlAttribute(Doc, Node, "Value", P.Value);
                }
                else if (Pair.Value is MxParameterDosingEvents)
                {
                    // Dosing events are written in full: every week, every day and every event,
                    // whether enabled or not.
                    XmlNode Node = AppendElement(Doc, ParentNode, "DosingEvents");
                    foreach (KeyValuePair<int, MxDosingEventWeek> Week in ((MxParameterDosingEvents)Pair.Value).Weeks)
                    {
                        XmlNode WeekNode = AppendElement(Doc, Node, "Week");
                        SetXmlAttribute(Doc, WeekNode, "Id", Week.Key.ToString());
                        foreach (KeyValuePair<int, MxDosingEventDay> Day in Week.Value.Days)
                        {
                            XmlNode DayNode = AppendElement(Doc, WeekNode, "Day");
                            SetXmlAttribute(Doc, DayNode, "Id", Day.Key.ToString());
                            SetXmlAttribute(Doc, DayNode, "Enabled", Day.Value.EnabledAsString);
                            foreach (KeyValuePair<int, MxDosingEvent> Event in Day.Value.Events)
                            {
                                XmlNode EventNode = AppendElement(Doc, DayNode, "Event");
                                SetXmlAttribute(Doc, EventNode, "Id", Event.Key.ToString());
                                SetXmlAttribute(Doc, EventNode, "Enabled", Event.Value.EnabledAsString);
                                // LoadDosingEvents reads Start back by splitting at ':' into hour
                                // and minute.
                                SetXmlAttribute(Doc, EventNode, "Start", Event.Value.StartAsString);
                                SetXmlAttribute(Doc, EventNode, "Duration", Event.Value.DurationAsString);
                            }
                        }
                    }
                }
            }
        }

        private XmlNode CreateFileRoot(out XmlDocument Doc, string RootName)
        {
            Doc = new XmlDocument();
            Doc.AppendChild(Doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlNode Root = Doc.CreateElement(RootName);
            Doc.AppendChild(Root);
            // Every config and param file carries the device id and description version that
            // LoadFileRoot checks on loading.
            SetXmlAttribute(Doc, Root, "DeviceId", m_Settings["DeviceId"].GetValue());
            SetXmlAttribute(Doc, Root, "MxDDVersion", m_Settings["MxDDVersion"].GetValue());
            return Root;
        }

        private XmlNode AppendElement(XmlDocument Doc, XmlNode ParentNode, string Name)
        {
            // Appended at once. Where an element is only wanted if it gets children, the callers
            // use CreateElement and append it themselves.
            XmlNode Node = Doc.CreateElement(Name);
            ParentNode.AppendChild(Node);
            return Node;
        }

        /// <summary>
        /// Full name of a config or param file: in its own folder, or in the project folder when
        /// it has none yet.
        /// </summary>
        private string TargetFileName(MxProjectFileBase ProjectFile)
        {
            string Folder = ProjectFile.FilePath;
            // A file without its own folder falls back to the project folder. If both are empty,
            // an exception is thrown.
            if (Folder == "") Folder = FilePath;
            if (Folder == "")
            {
                throw new Exception(GlobalData.I.LngS("Error_MxProject_AddFile_ProjectPathUnknown"));
            }
            // Folder and name are joined by plain concatenation, so the stored folder must end
            // with its separator. For example, folder "D\" and name "a.cfg" give "D\a.cfg".
            return Folder + ProjectFile.FileName;
        }

        private bool MayWriteFile(string FullFileName, FileExistsAction FileExistsAction)
        {
            // A file that is not there yet may always be written.
            if (!File.Exists(FullFileName)) return true;
            switch (FileExistsAction)
            {
                case FileExistsAction.AskForOverwrite:
                    // The user decides, and only the answer Yes allows overwriting.
                    return GlobalData.I.ShowQuestion(GlobalData.I.FormMain, GlobalData.I.LngS("Question_FileExists_Overwrite", FullFileName), false) == DialogResult.Yes;
                case FileExistsAction.ThrowException:
                    // The exception carries only the file name. The caller decides how to report
                    // it.
                    throw new IOException(FullFileName);
                default:
                    // Any other action overwrites the file without asking.
                    return true;
            }
        }

        #endregion

        #region Queries

        /// <summary>
        /// Module types for the type list of a slot: "none", then per group of the description a
        /// group item and the types that may sit in this slot and have instances left.
        /// </summary>
        public ComboBoxItemExList GetPossibleModuleTypesList(string SlotId)
        {
            ComboBoxItemExList List = new ComboBoxItemExList();
            // The "none" entry is always first. Its shown text is localized, and its Tag holds
            // ModuleType_NONE, which the caller reads back.
            ComboBoxItemEx Item = new ComboBoxItemEx();
            Item.Value = GlobalData.I.LngS("Project_Caption_ModuleTypeNONE");
            Item.Tag = MxConstants.ModuleType_NONE;
            List.Add(Item);

            // Without a description only "none" can be chosen.
            if (m_MxDDFile == null) return List;

            MxModule CurrentModule = m_Slots.GetModule(SlotId);
            foreach (MxDDModuleTypeGroup Group in m_MxDDFile.MxDDModuleTypes.ModuleTypeGroups)
            {
                ComboBoxItemExList GroupList = new ComboBoxItemExList();
                foreach (KeyValuePair<string, MxDDModuleType> Pair in Group.ModuleTypesCollection)
                {
                    MxDDModuleType ModuleType = Pair.Value;
                    bool Possible;
                    // A type with a FixSlotId fits only that slot. Any other type fits every slot
                    // when its SlotIds list is empty, or else only the slots listed.
                    if (ModuleType.FixSlotId != "") Possible = ModuleType.FixSlotId == SlotId;
                    else Possible = ModuleType.SlotIdsCollection.IsEmpty() || ModuleType.SlotIdsCollection.List.Contains(SlotId);

                    bool IsCurrent = CurrentModule != null && CurrentModule.MxDDModuleType == ModuleType;
                    // The type this slot already holds is not counted against its limit, so it
                    // stays selectable here.
                    if (Possible && !IsCurrent && ModuleType.MaxInstanceCount != MxConstants.ModuleType_MaxInstanceCount_Undefined)
                    {
                        // For example, with a maximum of 2 and the type already in slots S1 and
                        // S2, a third slot does not list it, while S1 and S2 still do.
                        Possible = GetModuleInstanceCount(ModuleType) < ModuleType.MaxInstanceCount;
                    }
                    // The current type is shown even when it would no longer be allowed, so the
                    // combo box can display the slot's value.
                    if (Possible || IsCurrent)
                    {
                        Item = new ComboBoxItemEx();
                        Item.Value = ModuleType.Caption.Value();
                        Item.Tag = ModuleType.Type;
                        GroupList.Add(Item);
                    }
                }
                // Groups with nothing selectable get neither a header nor items.
                if (GroupList.Count == 0) continue;
                // A header item is added only for real groups. Ungrouped types are listed directly
                // below the previous entries.
                if (!Group.ContainsUngroupedModules)
                {
                    Item = new ComboBoxItemEx();
                    Item.Value = Group.Caption.Value();
                    Item.IsGroupItem = true;
                    List.Add(Item);
                }
                List.AddRange(GroupList);
            }
            return List;
        }

        private int GetModuleInstanceCount(MxDDModuleType ModuleType)
        {
            int Count = 0;
            foreach (KeyValuePair<string, MxSlot> Pair in m_Slots.SlotCollection)
            {
                // Types are compared as the same description object, not by type id.
                if (Pair.Value.MxModule != null && Pair.Value.MxModule.MxDDModuleType == ModuleType) Count++;
            }
            return Count;
        }

        /// <summary>
        /// Number of top-level items (parameters, groups, dosing events) whose values are kept in
        /// the param file.
        /// </summary>
        public int GetTopLevelParamCountForParamFile(MxParameters Parameters)
        {
            int Count = 0;
            foreach (KeyValuePair<string, MxParameterBase> Pair in Parameters.ParameterCollection)
            {
                // Only the top level is counted. A group counts once when its own description item
                // says it belongs to the param file, no matter what its members say.
                if (BelongsToFile(Pair.Value, false)) Count++;
            }
            return Count;
        }

        /// <summary>
        /// Everything a module input with these data links can be connected to: inputs whose type
        /// has one of the data link types, and module outputs of such a type. With AddNotConnected
        /// the list starts with "not connected".
        /// </summary>
        public MxDataLinkDescriptorList GetDataLinkDescriptorSourceList(List<string> DataLinks, bool AddNotConnected)
        {
            MxDataLinkDescriptorList List = new MxDataLinkDescriptorList();
            // The parameterless descriptor is the not-connected entry.
            if (AddNotConnected) List.Add(new MxDataLinkDescriptor());

            // Device inputs come first, then module outputs in slot order. Disabled inputs and
            // slots are listed too; IsDataLinkDescriptorSourceEnabled tells them apart.
            AddIODataLinkDescriptors(List, m_Inputs, MxDataLinkDescriptor.DLDSource.Input, DataLinks);

            foreach (KeyValuePair<string, MxSlot> Slot in m_Slots.SlotCollection)
            {
                if (Slot.Value.MxModule == null) continue;
                foreach (KeyValuePair<string, MxModuleOutput> Output in Slot.Value.MxModule.ModuleOutputs)
                {
                    string DataLinkType = Output.Value.MxDDModuleOutput.DataLinkType;
                    // Only outputs whose data link type is one of those asked for are offered.
                    if (!DataLinks.Contains(DataLinkType)) continue;
                    MxDataLinkDescriptor D = new MxDataLinkDescriptor(MxDataLinkDescriptor.DLDSource.ModuleOutput, DataLinkType);
                    D.SlotID = Slot.Key;
                    D.IOID = Output.Key;
                    UpdateDataLinkDescriptorCaption(D);
                    List.Add(D);
                }
            }
            return List;
        }

        /// <summary>
        /// Every output a module output with these data links can drive. With AddNotConnected the
        /// list starts with "not connected".
        /// </summary>
        public MxDataLinkDescriptorList GetDataLinkDescriptorSinkList(List<string> DataLinks, bool AddNotConnected)
        {
            MxDataLinkDescriptorList List = new MxDataLinkDescriptorList();
            if (AddNotConnected) List.Add(new MxDataLinkDescriptor());

            // Only device outputs can be sinks.
            AddIODataLinkDescriptors(List, m_Outputs, MxDataLinkDescriptor.DLDSource.Output, DataLinks);
            return List;
        }

        private void AddIODataLinkDescriptors(MxDataLinkDescriptorList List, MxIOs IOs, MxDataLinkDescriptor.DLDSource Source, List<string> DataLinks)
        {
            foreach (KeyValuePair<string, MxIOGroup> Group in IOs.GroupCollection)
            {
                foreach (KeyValuePair<string, MxIO> Pair in Group.Value.IOCollection)
                {
                    MxIO IO = Pair.Value;
                    // An IO without a type has no data link type and is never offered.
                    if (IO.MxDDIOType == null || !DataLinks.Contains(IO.MxDDIOType.DataLinkType)) continue;
                    MxDataLinkDescriptor D = new MxDataLinkDescriptor(Source, IO.MxDDIOType.DataLinkType);
                    D.IOGroupType = Group.Key;
                    // Device IOs are named by group key and number; SlotID stays unset.
                    D.IOID = IO.Number;
                    UpdateDataLinkDescriptorCaption(D);
                    List.Add(D);
                }
            }
        }

        /// <summary>
        /// True when the list holds a descriptor naming the same object as D.
        /// </summary>
        public bool IsDataLinkDescriptorInList(MxDataLinkDescriptor D, MxDataLinkDescriptorList List)
        {
            foreach (MxDataLinkDescriptor Item in List)
            {
                // Identity is source, group, id and slot. DataLinkType and captions are ignored.
                if (Item.Source == D.Source && Item.IOGroupType == D.IOGroupType && Item.IOID == D.IOID && Item.SlotID == D.SlotID)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsDataLinkDescriptorSourceEnabled(MxDataLinkDescriptor D)
        {
            if (D.Source == MxDataLinkDescriptor.DLDSource.Input)
            {
                MxIO IO = m_Inputs.GetMxIO(D.IOGroupType, D.IOID);
                // A source input counts as enabled only if it still exists and its own Enabled
                // flag is set.
                return IO != null && IO.Enabled;
            }
            if (D.Source == MxDataLinkDescriptor.DLDSource.ModuleOutput)
            {
                if (!m_Slots.SlotCollection.ContainsKey(D.SlotID)) return false;
                MxSlot Slot = m_Slots.SlotCollection[D.SlotID];
                // For a module output only the slot counts: it must exist, be enabled and hold a
                // module. The output id is not looked at.
                return Slot.Enabled && Slot.MxModule != null;
            }
            // Device outputs and the not-connected descriptor are never sources.
            return false;
        }

        public bool IsDataLinkDescriptorSinkEnabled(MxDataLinkDescriptor D)
        {
            // Only descriptors of kind Output can resolve to an IO; all others give null and count
            // as disabled.
            MxIO IO = GetOutput(D);
            return IO != null && IO.Enabled;
        }

        /// <summary>
        /// The output D points to, or null.
        /// </summary>
        public MxIO GetOutput(MxDataLinkDescriptor D)
        {
            if (D.Source != MxDataLinkDescriptor.DLDSource.Output) return null;
            return m_Outputs.GetMxIO(D.IOGroupType, D.IOID);
        }

        /// <summary>
        /// Sets the captions of D from the object it points to: group and number of an IO, or
        /// slot and output of a module, each with its label.
        /// </summary>
        public void UpdateDataLinkDescriptorCaption(MxDataLinkDescriptor D)
        {
            // Sources other than Input, Output and ModuleOutput keep this not-connected caption
            // and get empty type and label.
            string Caption = GlobalData.I.LngS("Project_Caption_ModuleIONotConnected");
            string CaptionIOType = "";
            string CaptionIOLabel = "";

            if (D.Source == MxDataLinkDescriptor.DLDSource.Input || D.Source == MxDataLinkDescriptor.DLDSource.Output)
            {
                bool IsInput = D.Source == MxDataLinkDescriptor.DLDSource.Input;
                MxIO IO = (IsInput ? m_Inputs : m_Outputs).GetMxIO(D.IOGroupType, D.IOID);
                if (IO != null)
                {
                    if (IO.MxDDIOType != null) CaptionIOType = IO.MxDDIOType.Caption.Value();
                    CaptionIOLabel = IO.Parameters.GetLabel();
                    // For example "Group A / Input 3", which becomes "Group A / Input 3 - Tank"
                    // when the IO's parameters give the label "Tank".
                    Caption = IO.MxDDIOGroup.Caption.Value() + " / " + GlobalData.I.LngS(IsInput ? "ProjectExplorer_NodeCaption_DeviceInput" : "ProjectExplorer_NodeCaption_DeviceOutput") + " " + IO.Number;
                }
                else
                {
                    // A target that no longer exists shows its raw ids, for example "A 3", with
                    // empty type and label captions.
                    Caption = D.IOGroupType + " " + D.IOID;
                }
            }
            else if (D.Source == MxDataLinkDescriptor.DLDSource.ModuleOutput)
            {
                MxModule Module = m_Slots.GetModule(D.SlotID);
                // The output id has to exist on the module in that slot, or the raw slot and
                // output ids are shown.
                if (Module != null && Module.ModuleOutputs.ContainsKey(D.IOID))
                {
                    CaptionIOType = Module.MxDDModuleType.Caption.Value();
                    CaptionIOLabel = Module.GetLabel();
                    Caption = Module.ParentSlot.MxDDSlot.Caption.Value() + " / " + Module.ModuleOutputs[D.IOID].MxDDModuleOutput.Caption.Value();
                }
                else
                {
                    Caption = D.SlotID + " " + D.IOID;
                }
            }

            // The label is appended only when there is one, so unlabelled targets show no trailing
            // dash.
            if (CaptionIOLabel != "") Caption += " - " + CaptionIOLabel;
            D.Caption = Caption;
            D.Caption_IOType = CaptionIOType;
            D.Caption_IOLabel = CaptionIOLabel;
        }

        private void UpdateAllDataLinkDescriptorCaptions()
        {
            // Links of every module input and output in every filled slot are refreshed, in slot
            // order.
            foreach (KeyValuePair<string, MxSlot> Slot in m_Slots.SlotCollection)
            {
                if (Slot.Value.MxModule == null) continue;
                foreach (KeyValuePair<string, MxModuleInput> Input in Slot.Value.MxModule.ModuleInputs)
                {
                    UpdateDataLinkDescriptorCaption(Input.Value.DataLinkDescriptor);
                }
                foreach (KeyValuePair<string, MxModuleOutput> Output in Slot.Value.MxModule.ModuleOutputs)
                {
                    UpdateDataLinkDescriptorCaption(Output.Value.DataLinkDescriptor);
                }
            }
        }

        #endregion

        #region Views

        /// <summary>
        /// Fills the project explorer: the project, below it the device with overview, terminals,
        /// common settings, inputs, outputs and slots, and the files.
        /// </summary>
        public void ShowProjectTree()
        {
            FormProjectExplorer Explorer = GlobalData.I.ProjectExplorer;
            TreeList TL = Explorer.GetTreeList();

            // Focus-change events are suppressed while the nodes are rebuilt, and the tree does
            // not repaint until EndUpdate. The finally block restores both even when building
            // throws.
            Explorer.SkipEvent_FocusedNodeChanged = true;
            TL.BeginUpdate();
            try
            {
                // The whole tree is rebuilt. Every node reference stored in model objects is
                // replaced below.
                TL.ClearNodes();

                TreeListNode NodeProject = TL.AppendNode(new object[] { "" }, null);
                // A node's Tag carries the object it stands for. The device node carries the
                // string "ProjectProperties" instead.
                NodeProject.Tag = this;
                // The project node is stored in the inherited TreeListNode, which
                // UpdateProjectNode needs.
                TreeListNode = NodeProject;
                UpdateProjectNode();

                m_NodeDevice = TL.AppendNode(new object[] { "" }, NodeProject);
                m_NodeDevice.Tag = "ProjectProperties";
                UpdateProjectDeviceNode();

                // Without a description the device node has no children; only the project, device
                // and files nodes are shown.
                if (m_MxDDFile != null)
                {
                    TreeListNode Node = TL.AppendNode(new object[] { GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceOverview") }, m_NodeDevice);
                    Node.Tag = m_Overview;
                    // The terminals node appears only when the description defines terminal
                    // blocks, matching CreateDocPackage.
                    if (m_MxDDFile.MxDDTerminals.TerminalBlocks.Count > 0)
                    {
                        Node = TL.AppendNode(new object[] { GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceTerminals") }, m_NodeDevice);
                        Node.Tag = m_Terminals;
                    }

                    foreach (KeyValuePair<string, MxCommonSettingsNode> Pair in m_CommonSettings.CommonSettingsNodes)
                    {
                        Node = TL.AppendNode(new object[] { Pair.Value.MxDDCommonSettingsNode.Caption.Value() }, m_NodeDevice);
                        Node.Tag = Pair.Value;
                        // Each model object keeps its node so that Update*Node can change the
                        // caption later without searching the tree.
                        Pair.Value.TreeListNode = Node;
                    }

                    AddIONodes(TL, m_Inputs, GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceInputs"));
                    AddIONodes(TL, m_Outputs, GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceOutputs"));

                    TreeListNode NodeSlots = TL.AppendNode(new object[] { GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceSlots") }, m_NodeDevice);
                    foreach (KeyValuePair<string, MxSlot> Pair in m_Slots.SlotCollection)
                    {
                        Node = TL.AppendNode(new object[] { "" }, NodeSlots);
                        Node.Tag = Pair.Value;
                        Pair.Value.TreeListNode = Node;
                        // The caption is set from the slot's current module and label.
                        UpdateSlotNode(Pair.Value);
                    }
                    NodeSlots.Expanded = true;
                }

                m_NodeFiles = TL.AppendNode(new object[] { GlobalData.I.LngS("ProjectExplorer_NodeCaption_Files") }, NodeProject);
                UpdateFilesNode();

                NodeProject.Expanded = true;
                m_NodeDevice.Expanded = true;
            }
            finally
            {
                TL.EndUpdate();
                Explorer.SkipEvent_FocusedNodeChanged = false;
            }
        }

        private void AddIONodes(TreeList TL, MxIOs IOs, string Caption)
        {
            // Group nodes carry no Tag; only the IO nodes below them stand for model objects.
            TreeListNode NodeIOs = TL.AppendNode(new object[] { Caption }, m_NodeDevice);
            foreach (KeyValuePair<string, MxIOGroup> Group in IOs.GroupCollection)
            {
                TreeListNode NodeGroup = TL.AppendNode(new object[] { Group.Value.MxDDIOGroup.Caption.Value() }, NodeIOs);
                foreach (KeyValuePair<string, MxIO> Pair in Group.Value.IOCollection)
                {
                    TreeListNode Node = TL.AppendNode(new object[] { "" }, NodeGroup);
                    Node.Tag = Pair.Value;
                    Pair.Value.TreeListNode = Node;
                    UpdateIONode(Pair.Value);
                }
            }
        }

        public void UpdateProjectNode()
        {
            // Before ShowProjectTree has run there is no node to update.
            if (TreeListNode == null) return;
            TreeListNode[0] = FileName;
        }

        public void UpdateProjectDeviceNode()
        {
            if (m_NodeDevice == null) return;
            // For example "Device D1", or "Device D1 - Pump unit" when DeviceCaption is set.
            string Caption = GlobalData.I.LngS("ProjectExplorer_NodeCaption_Device") + " " + m_Settings["DeviceId"].GetValue();
            if (m_Settings["DeviceCaption"].GetValue() != "")
            {
                Caption += " - " + m_Settings["DeviceCaption"].GetValue();
            }
            m_NodeDevice[0] = Caption;
        }

        /// <summary>
        /// Caption "Input 3: type - label" of an IO node.
        /// </summary>
        public void UpdateIONode(MxIO IO)
        {
            // IOs not yet shown in the tree are skipped.
            if (IO.TreeListNode == null) return;
            // Without a type the caption is just the kind and number, for example "Input 3". A
            // label is only added when there is a type.
            string Caption = GlobalData.I.LngS(IO.IOBaseType == MxConstants.IOBaseTypes.Input ? "ProjectExplorer_NodeCaption_DeviceInput" : "ProjectExplorer_NodeCaption_DeviceOutput") + " " + IO.Number;
            if (IO.MxDDIOType != null)
            {
                Caption += ": " + IO.MxDDIOType.Caption.Value();
                string Label = IO.Parameters.GetLabel();
                if (Label != "") Caption += " - " + Label;
            }
            IO.TreeListNode[0] = Caption;
        }

        /// <summary>
        /// Caption "slot: module type - label" of a slot node.
        /// </summary>
        public void UpdateSlotNode(MxSlot Slot)
        {
            if (Slot.TreeListNode == null) return;
            // An empty slot shows its caption followed by the localized "none" text.
            string Caption = Slot.MxDDSlot.Caption.Value() + ": ";
            if (Slot.MxModule != null)
            {
                Caption += Slot.MxModule.MxDDModuleType.Caption.Value();
                string Label = Slot.MxModule.GetLabel();
                if (Label != "") Caption += " - " + Label;
            }
            else
            {
                Caption += GlobalData.I.LngS("Project_Caption_ModuleTypeNONE");
            }
            Slot.TreeListNode[0] = Caption;
        }

        /// <summary>
        /// Rebuilds the file nodes: the config file and the param files, the active one marked.
        /// </summary>
        public void UpdateFilesNode()
        {
            if (m_NodeFiles == null) return;
            // Old file nodes are removed first, so adding or removing files only needs this call.
            // Config files come before param files.
            m_NodeFiles.Nodes.Clear();
            foreach (MxProjectConfigFile CF in m_ConfigFiles)
            {
                TreeListNode Node = m_NodeFiles.TreeList.AppendNode(new object[] { "" }, m_NodeFiles);
                Node.Tag = CF;
                CF.TreeListNode = Node;
                UpdateConfigFileNode(CF);
            }
            foreach (MxProjectParamFile PF in m_ParamFiles)
            {
                TreeListNode Node = m_NodeFiles.TreeList.AppendNode(new object[] { "" }, m_NodeFiles);
                Node.Tag = PF;
                PF.TreeListNode = Node;
                UpdateParamFileNode(PF);
            }
            m_NodeFiles.Expanded = true;
        }

        public void UpdateConfigFileNode(MxProjectConfigFile ConfigFile)
        {
            if (ConfigFile.TreeListNode == null) return;
            ConfigFile.TreeListNode[0] = ConfigFile.FileName;
        }

        public void UpdateParamFileNode(MxProjectParamFile ParamFile)
        {
            if (ParamFile.TreeListNode == null) return;
            // The active file's name is put into a localized caption that marks it as active.
            if (ParamFile.IsActiveParamSet)
            {
                ParamFile.TreeListNode[0] = GlobalData.I.LngS("ProjectExplorer_NodeCaption_ActiveParamFile", ParamFile.FileName);
            }
            else
            {
                ParamFile.TreeListNode[0] = ParamFile.FileName;
            }
        }

        public void UpdateActiveParamFileNode()
        {
            // Without an active param file nothing is refreshed.
            if (ActiveParamFile != null) UpdateParamFileNode(ActiveParamFile);
        }

        /// <summary>
        /// Empties the content panel of the main window.
        /// </summary>
        public void ShowNothing()
        {
            GlobalData.I.FormMain.ClearPanelMainContent();
        }

        public void ShowProjectProperties()
        {
            // Built once and reused. The file name and view are refreshed on each call because
            // they can change in between.
            if (m_FormProjectProperties == null)
            {
                m_FormProjectProperties = new FormProjectProperties(this);
                GlobalData.I.L.A.UpdateForm(m_FormProjectProperties);
            }
            m_FormProjectProperties.LabelPanelTop.Text = FileName;
            m_FormProjectProperties.UpdateView();
            ShowContent(m_FormProjectProperties);
        }

        public void ShowCommonSettingsNode(MxCommonSettingsNode Node)
        {
            ShowFormProjectGeneric(Node.FormProjectGeneric);
        }

        public void ShowIO(MxIO IO)
        {
            ShowFormProjectGeneric(IO.FormProjectGeneric);
        }

        public void ShowSlot(MxSlot Slot)
        {
            ShowFormProjectGeneric(Slot.FormProjectGeneric);
        }

        /// <summary>
        /// The view is put into the main panel first: building it asks which of its parts are
        /// visible, which they are only there.
        /// </summary>
        private void ShowFormProjectGeneric(FormProjectGeneric Form)
        {
            ShowContent(Form);
            if (Form.m_CreateViewDone)
            {
                // A view already created is refreshed; only the first show builds it.
                Form.UpdateView(true);
            }
            else
            {
                Form.CreateView();
            }
        }

        /// <summary>
        /// Writes the overview page into the temp folder and shows it.
        /// </summary>
        public void ShowOverview()
        {
            // The page is written to the same file in the temp folder each time, so every call
            // shows the current model.
            string FullFileName = Path.Combine(GlobalData.I.ApplicationTempPath, "Overview.html");
            m_Overview.CreateOverviewFile(FullFileName);
            ShowFile(FullFileName, MxConstants.ContentTypes.Overview, GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceOverview"));
        }

        /// <summary>
        /// Writes the terminals page into the temp folder and shows it.
        /// </summary>
        public void ShowTerminals()
        {
            string FullFileName = Path.Combine(GlobalData.I.ApplicationTempPath, "Terminals.html");
            m_Terminals.CreateTerminalsFile(FullFileName);
            ShowFile(FullFileName, MxConstants.ContentTypes.Terminals, GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceTerminals"));
        }

        /// <summary>
        /// Shows a file of the project (config or param file) in the browser.
        /// </summary>
        public void ShowFile(string FullFileName, MxConstants.ContentTypes ContentType)
        {
            ShowFile(FullFileName, ContentType, FileUtilities.GetFileName(FullFileName));
        }

        private void ShowFile(string FullFileName, MxConstants.ContentTypes ContentType, string Caption)
        {
            // One browser form serves overview, terminals and project files. ContentType tells the
            // form what it currently shows.
            if (m_FormProjectFile == null)
            {
                m_FormProjectFile = new FormProjectFile();
                GlobalData.I.L.A.UpdateForm(m_FormProjectFile);
            }
            m_FormProjectFile.ContentType = ContentType;
            m_FormProjectFile.LabelPanelTop.Text = Caption;
            m_FormProjectFile.WebBrowser.Navigate(FullFileName);
            ShowContent(m_FormProjectFile);
        }

        private void ShowContent(FormContentBase Form)
        {
            // The panel is cleared before the new form is set, so only one content form is in it
            // at a time.
            GlobalData.I.FormMain.ClearPanelMainContent();
            GlobalData.I.FormMain.SetPanelMainContent(Form);
        }

        /// <summary>
        /// Drops the views of the IOs, slots and common settings nodes, so that they are built
        /// anew from the model the next time they are shown.
        /// </summary>
        public void InvalidateProjectForms()
        {
            foreach (MxIOs IOs in new MxIOs[] { m_Inputs, m_Outputs })
            {
                foreach (KeyValuePair<string, MxIOGroup> Group in IOs.GroupCollection)
                {
                    foreach (KeyValuePair<string, MxIO> IO in Group.Value.IOCollection)
                    {
                        // Setting null makes the FormProjectGeneric getter build and assign a new
                        // view on next access.
                        IO.Value.FormProjectGeneric = null;
                    }
                }
            }
            foreach (KeyValuePair<string, MxSlot> Slot in m_Slots.SlotCollection)
            {
                Slot.Value.FormProjectGeneric = null;
            }
            foreach (KeyValuePair<string, MxCommonSettingsNode> Node in m_CommonSettings.CommonSettingsNodes)
            {
                Node.Value.FormProjectGeneric = null;
            }
        }

        #endregion

        #region Doc package

        /// <summary>
        /// Writes the documentation of the project into Folder: the overview and terminals pages
        /// and the documents of the description for the device and for the module types used,
        /// in the current language.
        /// </summary>
        public void CreateDocPackage(string Folder)
        {
            // Without a description nothing is written.
            if (m_MxDDFile == null) return;

            string BaseName = Path.GetFileNameWithoutExtension(FileName);
            // Page names are the project's base name, "_", the localized node caption and ".html".
            m_Overview.CreateOverviewFile(Path.Combine(Folder, BaseName + "_" + GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceOverview") + ".html"));
            if (m_MxDDFile.MxDDTerminals.TerminalBlocks.Count > 0)
            {
                m_Terminals.CreateTerminalsFile(Path.Combine(Folder, BaseName + "_" + GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceTerminals") + ".html"));
            }

            string Language = LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage;
            List<MxDDResource> Docs = new List<MxDDResource>();
            // Every device document of the description in the current language is taken.
            foreach (KeyValuePair<string, MxDDResource> Pair in m_MxDDFile.MxDDResources.ResourceCollection)
            {
                if (Pair.Value.Content == MxConstants.ResourceContentTypes.DeviceDoc && Pair.Value.LangCode == Language)
                {
                    Docs.Add(Pair.Value);
                }
            }
            foreach (KeyValuePair<string, MxSlot> Slot in m_Slots.SlotCollection)
            {
                // Each slot with a module whose type names a document adds that document in the
                // current language. A resource already taken, for example for a second slot of the
                // same type, is added only once.
                if (Slot.Value.MxModule == null || Slot.Value.MxModule.MxDDModuleType.DocResId == "") continue;
                MxDDResource Doc = m_MxDDFile.MxDDResources.GetResource(Slot.Value.MxModule.MxDDModuleType.DocResId, Language);
                if (Doc != null && !Docs.Contains(Doc)) Docs.Add(Doc);
            }

            CopyFilesHelper Helper = new CopyFilesHelper();
            foreach (MxDDResource Doc in Docs)
            {
                // Each document is copied from the description's folder into Folder under its own
                // file name, without its subfolders.
                Helper.AddFile(new CopyFilesHelperItem(m_MxDDFile.FilePath + Doc.FileName, Path.Combine(Folder, FileUtilities.GetFileName(Doc.FileName))));
            }
            // A result above zero ends in an exception whose text is a localized header followed
            // by the ErrorText of each item flagged ErrorOccured, one per line.
            if (Helper.CopyFiles(false, true) > 0)
            {
                string Text = GlobalData.I.LngS("Error_CopyFiles_ErrorsOccured");
                foreach (CopyFilesHelperItem Item in Helper.Files)
                {
                    if (Item.ErrorOccured) Text += "\r\n" + Item.ErrorText;
                }
                throw new Exception(Text);
            }
        }

        #endregion
    }
}
