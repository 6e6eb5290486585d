using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Docking;
using LanguageHandler;
using XmlSettings;
using static PcTool8620.MxConstants;
using FileUtils;

namespace PcTool8620
{
	public class GlobalData
	{
		/// <summary>
		/// Null until the first Instance read, then kept for the rest of the process because
		/// nothing in this class resets it.
		/// </summary>
		private static GlobalData m_Instance = null;

		/// <summary>
		/// Folder of the executable as returned by FileUtilities.GetFilePath; the three paths below
		/// are built from it in the constructor and have no setters.
		/// </summary>
		private string m_ApplicationPath;
		private string m_ApplicationProjectPath;
		private string m_ApplicationTempPath;
		private string m_ApplicationAutoBackupPath;

		/// <summary>
		/// Session level, starting at Guest. The per-area levels below are separate values, and
		/// nothing in this class compares them with this one.
		/// </summary>
		private AccessLevel m_AccessLevel;

		private AccessLevel m_AccessLevel_Project_Properties;
		private AccessLevel m_AccessLevel_Project_ConfigFile;
		private AccessLevel m_AccessLevel_Project_ParamFile;

		private AccessLevel m_AccessLevel_DeviceManagement_Use;
		private AccessLevel m_AccessLevel_DeviceManagement_Edit;

		/// <summary>
		/// Unlike the levels above, these four rights are not assigned in the constructor, so they
		/// hold default(AccessLevel) until their setters run.
		/// </summary>
		private AccessLevel m_AccessRight_DeviceAccess_FirmwareUpdate;
		private AccessLevel m_AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures;
		private AccessLevel m_AccessRight_DeviceAccess_CalibFileDownload;
		private AccessLevel m_AccessRight_DeviceAccess_CalibFileUpload;

		private LngLanguageFile m_AppLngSettings;
		/// <summary>
		/// Each XmlSettingsFile gets its file name and its keys, with string defaults, in the
		/// constructor; m_AppDeveloperSettings is the only one given no FileName there.
		/// </summary>
		private XmlSettingsFile m_AppLngUserSettings;
		private XmlSettingsFile m_AppAccessSettings;
		private XmlSettingsFile m_AppSettings;
		private XmlSettingsFile m_AppUserSettings;
		private XmlSettingsFile m_AppDeveloperSettings;
		private string m_AppDockingSettingsFile;

		private FormMain m_FormMain;

		private FormProjectExplorer m_ProjectExplorer;
		private FormContextHelp m_ContextHelp;
		private FormProjectValidation m_ProjektValidation;
		private FormMessages m_Messages;
		private FormMxDDExplorer m_MxDDExplorer;
		private FormDeveloperContextInfo m_DeveloperContextInfo;

		/// <summary>
		/// Separate counters per file kind, so a new project and a new param file can both be
		/// numbered 1.
		/// </summary>
		private int m_UnnamedFilePostfix_Project = 0;
		private int m_UnnamedFilePostfix_Param = 0;
		private int m_UnnamedFilePostfix_Config = 0;

		/// <summary>
		/// Last id handed out by GetNewObjectId; 0 means none has been issued yet.
		/// </summary>
		private int m_ObjectId = 0;
		private MxProject m_MxProject = null;

		private MxDeviceManagement m_DeviceManagement;

		private DevExpressLocalizer m_DevExpressLocalizer = null;


		private GlobalData()
		{
			// The subfolder names below are appended with no separator, so these paths are only
			// well formed when GetFilePath's result already ends in a directory separator.
			m_ApplicationPath = FileUtilities.GetFilePath(Application.ExecutablePath);
			m_ApplicationProjectPath = m_ApplicationPath + "Projects";
			m_ApplicationTempPath = m_ApplicationPath + "Temp";
			m_ApplicationAutoBackupPath = m_ApplicationPath + "AutoBackup";

			// Every level set here starts at Guest, so the session begins at Guest before anything
			// raises it.
			m_AccessLevel = AccessLevel.Guest;

			m_AccessLevel_Project_Properties = AccessLevel.Guest;
			m_AccessLevel_Project_ConfigFile = AccessLevel.Guest;
			m_AccessLevel_Project_ParamFile = AccessLevel.Guest;

			m_AccessLevel_DeviceManagement_Use = AccessLevel.Guest;
			m_AccessLevel_DeviceManagement_Edit = AccessLevel.Guest;

			m_AppLngSettings = new LngLanguageFile();

			m_AppLngUserSettings = new XmlSettingsFile();
			// Settings files sit next to the executable and are named after it: for Tool.exe the
			// files are Tool.exe.lng.user, Tool.exe.access, Tool.exe.settings and
			// Tool.exe.settings.user.
			string FileName = Application.ExecutablePath + ".lng.user";
			m_AppLngUserSettings.FileName = FileName;
			m_AppLngUserSettings.AddSetting("Language", "");

			m_AppAccessSettings = new XmlSettingsFile();
			FileName = Application.ExecutablePath + ".access";
			m_AppAccessSettings.FileName = FileName;
			// Only empty defaults are set here; this constructor does not read any stored
			// passwords or levels.
			m_AppAccessSettings.AddSetting("PasswordOperator", "");
			m_AppAccessSettings.AddSetting("PasswordSpecialist", "");
			m_AppAccessSettings.AddSetting("PasswordMaster", "");
			m_AppAccessSettings.AddSetting("PasswordDeveloper", "");
			m_AppAccessSettings.AddSetting("AutoLoginLevel", "");
			m_AppAccessSettings.AddSetting("AccessRight_Project_Properties", "");
			m_AppAccessSettings.AddSetting("AccessRight_Project_ConfigFile", "");
			m_AppAccessSettings.AddSetting("AccessRight_Project_ParamFile", "");
			m_AppAccessSettings.AddSetting("AccessRight_DeviceManagement_Use", "");
			m_AppAccessSettings.AddSetting("AccessRight_DeviceManagement_Edit", "");
			m_AppAccessSettings.AddSetting("AccessRight_DeviceAccess_FirmwareUpdate", "");
			m_AppAccessSettings.AddSetting("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures", "");
			m_AppAccessSettings.AddSetting("AccessRight_DeviceAccess_CalibFileDownload", "");
			m_AppAccessSettings.AddSetting("AccessRight_DeviceAccess_CalibFileUpload", "");

			m_AppSettings = new XmlSettingsFile();
			FileName = Application.ExecutablePath + ".settings";
			m_AppSettings.FileName = FileName;

			int i;
			// The bounds are inclusive, giving the ten keys SetupInfo1 through SetupInfo10.
			for(i=1; i<=10; i++) {
				m_AppSettings.AddSetting("SetupInfo" + i.ToString(), "");
			}

			// All defaults are strings, including numbers and flags written as "0" or "1", so
			// readers must convert them.
			m_AppSettings.AddSetting("MainFormWidth",                                  "1000");
			m_AppSettings.AddSetting("MainFormHeight",                                  "800");
			m_AppSettings.AddSetting("MainFormLogoFile",                                   "");
			m_AppSettings.AddSetting("MainFormLogoUrl",                                    "");
			m_AppSettings.AddSetting("AccessLevelMasterVisible",                           "0");
			m_AppSettings.AddSetting("AccessLevelDeveloperVisible",                        "0");

			// Every feature flag defaults to "0".
			m_AppSettings.AddSetting("EnableFeatureProject",                               "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccess",                          "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccessConnSerial",                "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccessConnModem",                 "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccessConnTcpip",                 "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccessFirmwareUpdate",            "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccessCalibFileDownload",         "0");
			m_AppSettings.AddSetting("EnableFeatureDeviceAccessCalibFileUpload",           "0");
			m_AppSettings.AddSetting("EnableFeatureDataEvaluation",                        "0");

			// Default serial line parameters; the UseDefaultSettings flags for serial, modem and
			// TCP/IP all default to "1".
			m_AppSettings.AddSetting("DeviceSerialConnUseDefaultSettings",                 "1");
			m_AppSettings.AddSetting("DeviceSerialConnDefaultSettingsBaudRate",        "38400");
			m_AppSettings.AddSetting("DeviceSerialConnDefaultSettingsStopBits",            "1");
			m_AppSettings.AddSetting("DeviceSerialConnDefaultSettingsParity",           "NONE");
			m_AppSettings.AddSetting("DeviceSerialConnDefaultSettingsFlowControl",       "CTS");
			m_AppSettings.AddSetting("DeviceSerialConnDefaultSettingsCommunicationTimeout",  "6");

			m_AppSettings.AddSetting("DeviceModemConnUseDefaultSettings",                  "1");
			m_AppSettings.AddSetting("DeviceModemConnDefaultSettingsConnectionTimeout",   "60");
			m_AppSettings.AddSetting("DeviceModemConnDefaultSettingsCommunicationTimeout", "6");

			m_AppSettings.AddSetting("DeviceTcpipConnUseDefaultSettings",                  "1");
			m_AppSettings.AddSetting("DeviceTcpipConnDefaultSettingsPort",             "10001");
			m_AppSettings.AddSetting("DeviceTcpipConnDefaultSettingsConnectionTimeout",   "30");
			m_AppSettings.AddSetting("DeviceTcpipConnDefaultSettingsCommunicationTimeout", "6");

			m_AppSettings.AddSetting("RemoteControlWindowBackgroundColor", "FFFFFFFF");

			m_AppSettings.AddSetting("RemoteControlBackgroundImageFile",         "");
			m_AppSettings.AddSetting("RemoteControlBackgroundImagePosX",        "0");
			m_AppSettings.AddSetting("RemoteControlBackgroundImagePosY",        "0");

			m_AppSettings.AddSetting("RemoteControlDisplayPosX",                "0");
			m_AppSettings.AddSetting("RemoteControlDisplayPosY",                "0");
			m_AppSettings.AddSetting("RemoteControlDisplayBorderWidth",         "0");
			m_AppSettings.AddSetting("RemoteControlDisplayBorderColor", "FFFF0000");
			m_AppSettings.AddSetting("RemoteControlDisplayPixelSize",           "2");
			m_AppSettings.AddSetting("RemoteControlDisplayPixelSpace",          "1");
			m_AppSettings.AddSetting("RemoteControlDisplayBackgroundColor", "FF000000");
			m_AppSettings.AddSetting("RemoteControlDisplayPixelColor0",     "FF0000FF");
			m_AppSettings.AddSetting("RemoteControlDisplayPixelColor1",     "FFFFFFFF");

			m_AppSettings.AddSetting("RemoteControlLedPosX",                    "0");
			m_AppSettings.AddSetting("RemoteControlLedPosY",                    "0");
			m_AppSettings.AddSetting("RemoteControlLedImageFileON",              "");
			m_AppSettings.AddSetting("RemoteControlLedImageFileOFF",             "");

			// One width and height apply to all five buttons; each button then has its own image
			// file and position keys.
			m_AppSettings.AddSetting("RemoteControlButtonWidth",                "36");
			m_AppSettings.AddSetting("RemoteControlButtonHeight",               "36");

			m_AppSettings.AddSetting("RemoteControlButton1ImageFile",            "");
			m_AppSettings.AddSetting("RemoteControlButton1PosX",                "0");
			m_AppSettings.AddSetting("RemoteControlButton1PosY",                "0");

			m_AppSettings.AddSetting("RemoteControlButton2ImageFile",            "");
			m_AppSettings.AddSetting("RemoteControlButton2PosX",                "0");
			m_AppSettings.AddSetting("RemoteControlButton2PosY",                "0");

			m_AppSettings.AddSetting("RemoteControlButton3ImageFile",            "");
			m_AppSettings.AddSetting("RemoteControlButton3PosX",                "0");
			m_AppSettings.AddSetting("RemoteControlButton3PosY",                "0");

			m_AppSettings.AddSetting("RemoteControlButton4ImageFile",            "");
			m_AppSettings.AddSetting("RemoteControlButton4PosX",                "0");
			m_AppSettings.AddSetting("RemoteControlButton4PosY",                "0");

			m_AppSettings.AddSetting("RemoteControlButton5ImageFile",            "");
			m_AppSettings.AddSetting("RemoteControlButton5PosX",                "0");
			m_AppSettings.AddSetting("RemoteControlButton5PosY",                "0");


			m_AppUserSettings = new XmlSettingsFile();
			FileName = Application.ExecutablePath + ".settings.user";
			m_AppUserSettings.FileName = FileName;

			// Per-user window layout and last-used connection details, stored separately from the
			// shared .settings file.
			m_AppUserSettings.AddSetting("FormMain_MenuWindow_TabbedMDI", "1");
			m_AppUserSettings.AddSetting("FormProject_SplitContainerMain_SplitterPosition",       "300");
			m_AppUserSettings.AddSetting("FormDeviceAccess_SplitContainerMain_SplitterPosition",  "300");
			
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceSerialConnPort", "");
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceSerialConnLastAutoPort", "");

			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceModemConnPort", "");
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceModemConnGetOutsideLine", "0");
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceModemConnOutsideLineNumber", "0");
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceModemConnPulseDial", "0");
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceModemConnInitCommands", "");
			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceModemConnNumber", "");

			m_AppUserSettings.AddSetting("FormDeviceAccess_DeviceTcpipConnIP", "");

			m_AppDeveloperSettings = new XmlSettingsFile();
			// ShowLayout defaults to "0"; AppDeveloperSettings_ShowLayout reads it back as a bool.
			m_AppDeveloperSettings.AddSetting("ShowLayout", "0");

			// Only the path of the docking layout file is kept; no settings object is built for
			// it.
			m_AppDockingSettingsFile = Application.ExecutablePath + ".settings.docking";

			// All six tool windows are built once, here, and reused; the Dock methods only move
			// these same instances into panels.
			m_ProjectExplorer = new FormProjectExplorer();
			m_ContextHelp = new FormContextHelp();
			m_ProjektValidation = new FormProjectValidation();
			m_Messages = new FormMessages();
			m_MxDDExplorer = new FormMxDDExplorer();
			m_DeveloperContextInfo = new FormDeveloperContextInfo();
		}

		// SINGLETON
		public static GlobalData Instance
		{
			get
			{
				// Created on first access; later calls return the stored object without running
				// the constructor again.
				if(m_Instance==null) {
					m_Instance = new GlobalData();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Short alias used by the message and LngS methods below, so they and external callers
		/// share the same object.
		/// </summary>
		public static GlobalData I
		{
			get
			{
				return GlobalData.Instance;
			}
		}


		public string ApplicationPath
		{
			get
			{
				return m_ApplicationPath;
			}
		}

		public string ApplicationProjectPath
		{
			get
			{
				return m_ApplicationProjectPath;
			}
		}

		public string ApplicationTempPath
		{
			get
			{
				return m_ApplicationTempPath;
			}
		}

		public string ApplicationAutoBackupPath
		{
			get
			{
				return m_ApplicationAutoBackupPath;
			}
		}

		public DialogResult ShowError(IWin32Window Owner, Exception Exc)
		{
			// Each call builds a new FormMessage and passes it to I.L.A.UpdateForm before showing
			// it, so no dialog state carries over between calls; every overload below follows this
			// pattern.
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			// The DialogResult from FormMessage is passed back unchanged.
			return FormMessage.ShowError(Owner, Exc);
		}

		public DialogResult ShowCommError(IWin32Window Owner, CommException Exc)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			return FormMessage.ShowCommError(Owner, Exc);
		}

		public DialogResult ShowError(IWin32Window Owner, string Error)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			return FormMessage.ShowError(Owner, Error);
		}

		public DialogResult ShowHint(IWin32Window Owner, string Hint)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			return FormMessage.ShowHint(Owner, Hint);
		}

		public DialogResult ShowHint(IWin32Window Owner, string[] Hint)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			return FormMessage.ShowHint(Owner, Hint);
		}

		public DialogResult ShowQuestion(IWin32Window Owner, string Hint)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			// Without the extra argument the question is shown with ShowCancelButton set to false.
			return FormMessage.ShowQuestion(Owner, Hint, false);
		}

		public DialogResult ShowQuestion(IWin32Window Owner, string Hint, bool ShowCancelButton)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			return FormMessage.ShowQuestion(Owner, Hint, ShowCancelButton);
		}

		public DialogResult ShowMessage(IWin32Window Owner, string Message)
		{
			FormMessage FormMessage = new FormMessage();
			I.L.A.UpdateForm(FormMessage);
			return FormMessage.ShowMessage(Owner, Message);
		}

		public AccessLevel AccessLevel
		{
			get
			{
				return m_AccessLevel;
			}
			set
			{
				m_AccessLevel = value;
			}
		}

		public AccessLevel AccessLevel_Project_Properties
		{
			get
			{
				return m_AccessLevel_Project_Properties;
			}
			set
			{
				m_AccessLevel_Project_Properties = value;
			}
		}

		public AccessLevel AccessLevel_Project_ConfigFile
		{
			get
			{
				return m_AccessLevel_Project_ConfigFile;
			}
			set
			{
				m_AccessLevel_Project_ConfigFile = value;
			}
		}

		public AccessLevel AccessLevel_Project_ParamFile
		{
			get
			{
				return m_AccessLevel_Project_ParamFile;
			}
			set
			{
				m_AccessLevel_Project_ParamFile = value;
			}
		}

		public AccessLevel AccessLevel_DeviceManagement_Use
		{
			get
			{
				return m_AccessLevel_DeviceManagement_Use;
			}
			set
			{
				m_AccessLevel_DeviceManagement_Use = value;
			}
		}

		public AccessLevel AccessLevel_DeviceManagement_Edit
		{
			get
			{
				return m_AccessLevel_DeviceManagement_Edit;
			}
			set
			{
				m_AccessLevel_DeviceManagement_Edit = value;
			}
		}

		public AccessLevel AccessRight_DeviceAccess_FirmwareUpdate
		{
			get
			{
				return m_AccessRight_DeviceAccess_FirmwareUpdate;
			}
			set
			{
				m_AccessRight_DeviceAccess_FirmwareUpdate = value;
			}
		}

		public AccessLevel AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures
		{
			get
			{
				return m_AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures;
			}
			set
			{
				m_AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures = value;
			}
		}

		public AccessLevel AccessRight_DeviceAccess_CalibFileDownload
		{
			get
			{
				return m_AccessRight_DeviceAccess_CalibFileDownload;
			}
			set
			{
				m_AccessRight_DeviceAccess_CalibFileDownload = value;
			}
		}

		public AccessLevel AccessRight_DeviceAccess_CalibFileUpload
		{
			get
			{
				return m_AccessRight_DeviceAccess_CalibFileUpload;
			}
			set
			{
				m_AccessRight_DeviceAccess_CalibFileUpload = value;
			}
		}

		public LngLanguageFile AppLngSettings
		{
			get
			{
				return m_AppLngSettings;
			}
		}

		public LngLanguageFile L
		{
			get
			{
				return this.AppLngSettings;
			}
		}

		public XmlSettingsFile AppLngUserSettings
		{
			get
			{
				return m_AppLngUserSettings;
			}
		}

		public XmlSettingsFile AppAccessSettings
		{
			get
			{
				return m_AppAccessSettings;
			}
		}

		public XmlSettingsFile AppSettings
		{
			get
			{
				return m_AppSettings;
			}
		}

		public XmlSettingsFile AppUserSettings
		{
			get
			{
				return m_AppUserSettings;
			}
		}

		public XmlSettingsFile AppDeveloperSettings
		{
			get
			{
				return m_AppDeveloperSettings;
			}
		}

		/// <summary>
		/// Read from the settings object on every access, so a changed value is seen on the next
		/// read.
		/// </summary>
		public bool AppDeveloperSettings_ShowLayout
		{
			get
			{
				return m_AppDeveloperSettings.GetSettingValueAsBool("ShowLayout");
			}
		}

		public string AppDockingSettingsFile
		{
			get
			{
				return m_AppDockingSettingsFile;
			}
		}

		/// <summary>
		/// Set from outside; null until assigned.
		/// </summary>
		public FormMain FormMain
		{
			get
			{
				return m_FormMain;
			}
			set
			{
				m_FormMain = value;
			}
		}

		public FormProjectExplorer ProjectExplorer
		{
			get
			{
				return m_ProjectExplorer;
			}
		}

		public void DockProjectExplorer(DockPanel P)
		{
			// A Form with TopLevel true cannot be added to another control, so this must be
			// cleared before Parent is set below.
			m_ProjectExplorer.TopLevel = false;
			m_ProjectExplorer.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			// Fill sizes the form to the panel's client area and keeps it matched when the panel
			// resizes.
			m_ProjectExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ProjectExplorer.Icon = null;
			// Making the DockPanel the parent places the form inside it; calling a Dock method
			// again with another panel moves the same instance.
			m_ProjectExplorer.Parent = P;
			// A form that is a child control is not made visible by the parent, so Show is needed
			// here.
			m_ProjectExplorer.Show();
		}

		public FormContextHelp ContextHelp
		{
			get
			{
				return m_ContextHelp;
			}
		}

		public void DockContextHelp(DockPanel P)
		{
			m_ContextHelp.TopLevel = false;
			m_ContextHelp.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_ContextHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ContextHelp.Icon = null;
			m_ContextHelp.Parent = P;
			m_ContextHelp.Show();
		}

		public void SetContextHelpText(string Text)
		{
			// Forwards to the single context-help instance, whether or not it has been docked yet.
			m_ContextHelp.SetContextHelpText(Text);
		}

		public void ClearContextHelp()
		{
			m_ContextHelp.Clear();
		}

		public FormProjectValidation ProjektValidation
		{
			get
			{
				return m_ProjektValidation;
			}
		}

		public void DockProjectValidation(DockPanel P)
		{
			// Same steps and order as DockProjectExplorer, applied to the validation form.
			m_ProjektValidation.TopLevel = false;
			m_ProjektValidation.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_ProjektValidation.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ProjektValidation.Icon = null;
			m_ProjektValidation.Parent = P;
			m_ProjektValidation.Show();
		}

		public void ClearProjectValidation()
		{
			m_ProjektValidation.Clear();
		}

		public FormMessages Messages
		{
			get
			{
				return m_Messages;
			}
		}

		public void DockMessages(DockPanel P)
		{
			// Same steps and order as DockProjectExplorer, applied to the messages form.
			m_Messages.TopLevel = false;
			m_Messages.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_Messages.Dock = System.Windows.Forms.DockStyle.Fill;
			m_Messages.Icon = null;
			m_Messages.Parent = P;
			m_Messages.Show();
		}

		public FormMxDDExplorer MxDDExplorer
		{
			get
			{
				return m_MxDDExplorer;
			}
		}

		public void DockMxDDExplorer(DockPanel P)
		{
			// Same steps and order as DockProjectExplorer, applied to the MxDD explorer form.
			m_MxDDExplorer.TopLevel = false;
			m_MxDDExplorer.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_MxDDExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
			m_MxDDExplorer.Icon = null;
			m_MxDDExplorer.Parent = P;
			m_MxDDExplorer.Show();
		}

		public FormDeveloperContextInfo DeveloperContextInfo
		{
			get
			{
				return m_DeveloperContextInfo;
			}
		}

		public void DockDeveloperContextInfo(DockPanel P)
		{
			// Same steps and order as DockProjectExplorer, applied to the developer context form.
			m_DeveloperContextInfo.TopLevel = false;
			m_DeveloperContextInfo.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_DeveloperContextInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			m_DeveloperContextInfo.Icon = null;
			m_DeveloperContextInfo.Parent = P;
			m_DeveloperContextInfo.Show();
		}

		public MxDeviceManagement DeviceManagement
		{
			get
			{
				// Null until InitDeviceManagement has run.
				return m_DeviceManagement;
			}
		}

		public void InitDeviceManagement(string FileName)
		{
			// Each call replaces the previous object with a new one, so earlier references held
			// elsewhere keep the old instance.
			m_DeviceManagement = new MxDeviceManagement();
			// Init receives the file name before LoadFromStandardFile is called.
			m_DeviceManagement.Init(FileName);
			m_DeviceManagement.LoadFromStandardFile();
		}

		public string LngS(string ID)
		{
			// Looks up the entry for ID through I.L.A and returns its Value; the overloads below
			// pass one to four extra strings on to Value.
			return I.L.A.String(ID).Value();
		}

		public string LngS(string ID, string Str1)
		{
			return I.L.A.String(ID).Value(Str1);
		}

		public string LngS(string ID, string Str1, string Str2)
		{
			return I.L.A.String(ID).Value(Str1, Str2);
		}

		public string LngS(string ID, string Str1, string Str2, string Str3)
		{
			return I.L.A.String(ID).Value(Str1, Str2, Str3);
		}

		public string LngS(string ID, string Str1, string Str2, string Str3, string Str4)
		{
			return I.L.A.String(ID).Value(Str1, Str2, Str3, Str4);
		}

		public string UnnamedFilePostfix_Project
		{
			get
			{
				// The counter is incremented before it is read, so every read changes it: the
				// first read returns " 1" and the next returns " 2". The leading space is part of
				// the result.
				m_UnnamedFilePostfix_Project++;
				return " " + m_UnnamedFilePostfix_Project;
			}
		}

		public string UnnamedFilePostfix_Param
		{
			get
			{
				// Same scheme as the project postfix, with its own counter.
				m_UnnamedFilePostfix_Param++;
				return " " + m_UnnamedFilePostfix_Param;
			}
		}

		public string UnnamedFilePostfix_Config
		{
			get
			{
				// Same scheme as the project postfix, with its own counter.
				m_UnnamedFilePostfix_Config++;
				return " " + m_UnnamedFilePostfix_Config;
			}
		}

		public int GetNewObjectId()
		{
			// Incremented before returning, so the first id is 1 and each call gives the next
			// number.
			m_ObjectId++;
			return m_ObjectId;
		}

		public MxProject MxProject
		{
			get
			{
				return m_MxProject;
			}
			set
			{
				// Plain holder; assigning null clears the current project reference.
				m_MxProject = value;
			}
		}

		public DevExpressLocalizer DevExpressLocalizer
		{
			get
			{
				return m_DevExpressLocalizer;
			}
			set
			{
				m_DevExpressLocalizer = value;
			}
		}

		public int MdiChildWindowDefaultWidth
		{
			get
			{
				// Fixed values, not read from settings; MainFormWidth and MainFormHeight in
				// AppSettings are separate keys.
				return 1000;
			}
		}

		public int MdiChildWindowDefaultHeight
		{
			get
			{
				return 700;
			}
		}
	}
}
