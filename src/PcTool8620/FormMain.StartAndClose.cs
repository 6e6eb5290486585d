/*
 * Builds the main window at startup and undoes part of that setup on close. The constructor runs
 * in a fixed order: it loads the language file, applies the stored UI language and builds the
 * language menu, and decodes the access-level settings. It then loads the logo and user settings,
 * creates the working folders, and initialises device management and the tabbed MDI area. Last, it
 * hides menus for disabled features and docks the project panels. Most steps catch and report
 * their own exceptions so startup continues, but a language-file error or a failure while reading
 * access settings ends the process. FormMain_FormClosing checks the open project and unsaved
 * device management, either of which can cancel the close, and only then saves user settings and
 * the dock layout and restores the registry values changed at startup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Languages;

using RegistryUtils;
using CryptUtils;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTab;




namespace PcTool8620
{
    public partial class FormMain : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Args is only stored in m_CommandLineArgs; the constructor itself never reads the command
        /// line.
        /// </summary>
        public FormMain(string[] Args)
        {
            // Must run first: every later step touches controls such as the toolbar buttons, menu
            // items, BarManager and dock panels, which the designer code creates here.
            InitializeComponent();
            m_CommandLineArgs = Args;
            m_FormContent = null;

            ShowMessageInStatusStrip("");
            // Registers this instance in the GlobalData singleton so other code can reach the main
            // form through GlobalData.I.FormMain.
            GlobalData.I.FormMain = this;

            // Save and SaveAs toolbar buttons are hidden regardless of settings; the
            // project-feature check further down hides them again together with the other project
            // items.
            ToolButtonFileProjectSave.Visibility = BarItemVisibility.Never;
            ToolButtonFileProjectSaveAs.Visibility = BarItemVisibility.Never;

            // All five login-level toolbar buttons are hidden here, and nothing in this file makes
            // them visible again.
            ToolButtonLoginLoginLevel0.Visibility = BarItemVisibility.Never;
            ToolButtonLoginLoginLevel1.Visibility = BarItemVisibility.Never;
            ToolButtonLoginLoginLevel2.Visibility = BarItemVisibility.Never;
            ToolButtonLoginLoginLevel3.Visibility = BarItemVisibility.Never;
            ToolButtonLoginLoginLevel4.Visibility = BarItemVisibility.Never;

            String LngFileName;
            DialogResult Result;

            try
            {
                // The language file sits beside the executable with ".lng" appended to the full
                // name, so Tool.exe reads Tool.exe.lng.
                LngFileName = Application.ExecutablePath + ".lng";
                GlobalData.I.L.ReadLanguageFile(LngFileName);
                GlobalData.I.L.DefaultApplication = "PcTool";
            }
            catch (LanguageHandler.LngException LngE)
            {
                // A language-handler error is fatal: the message box uses fixed English titles,
                // then Environment.Exit ends the process with code 0.
                MessageBox.Show(LngE.Message, "LanguageHandler-Exception", MessageBoxButtons.OK);
                Environment.Exit(0);
                return;
            }
            catch (Exception Ex)
            {
                // Any other error lets the user choose; answering No continues startup with
                // whatever the language handler managed to load.
                Result = MessageBox.Show(Ex.Message + "\n\nExit application?", "Error", MessageBoxButtons.YesNo);
                if (Result == DialogResult.Yes)
                {
                    Environment.Exit(0);
                    return;
                }
            }

            // Installs a localizer for DevExpress editor texts and keeps it in GlobalData; this
            // happens even when the language file failed and the user chose to continue.
            GlobalData.I.DevExpressLocalizer = new DevExpressLocalizer();
            DevExpress.XtraEditors.Controls.Localizer.Active = GlobalData.I.DevExpressLocalizer;

            TimerStartup.Enabled = true;

            try
            {
                // Reads the user's stored language code; it is used both to select the current
                // language and to tick the matching entry in the language menu below.
                GlobalData.I.AppLngUserSettings.Load();
                string Language = GlobalData.I.AppLngUserSettings.GetSettingValue("Language");
                bool LanguageFound = false;

                // Only a code listed in the language file becomes current. TeeChart is switched to
                // German for "DE" and to English for "EN" and for every other code; an exception
                // from that activation is ignored and the language still counts as found.
                if (GlobalData.I.L.IsLanguageSupported(Language) == true)
                {
                    LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage = Language;
                    try
                    {
                        if (LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage == "EN")
                        {
                            Steema.TeeChart.Languages.English.Activate();
                        }
                        else if (LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage == "DE")
                        {
                            Steema.TeeChart.Languages.German.Activate();
                        }
                        else
                        {
                            Steema.TeeChart.Languages.English.Activate();
                        }
                    }
                    catch
                    {
                    }
                    LanguageFound = true;
                }
                // For an unsupported or empty stored code the current language is left untouched,
                // so the default chosen by the language handler stays in effect.
                if (LanguageFound == false)
                {
                    MessageBox.Show("The userdefined language '" + Language + "' can not be found in the language file. The default language, defined in the language file, will be used.", "Error");
                }

                // Translates the form's controls and bar items; m_Caption is read only afterwards,
                // so the Caption property returns the translated title.
                GlobalData.I.L.A.UpdateForm(this);
                GlobalData.I.L.A.UpdateBarManager(this, BarManager);
                m_Caption = this.Text;

                // Building language menu
                foreach (KeyValuePair<String, LanguageHandler.LngSupportedLanguage> Kvp in GlobalData.I.L.Languages)
                {
                    // One check item per supported language: a language with code DE and caption X
                    // appears as "DE - X". Tag carries the code for the shared
                    // MenuItemExtrasLanguage_CheckedChanged handler, and only the item whose code
                    // equals the stored setting starts checked.
                    BarCheckItem I = new BarCheckItem();
                    I.Caption = Kvp.Value.LangCode + " - " + Kvp.Value.Caption;
                    I.ItemClick += new ItemClickEventHandler(this.MenuItemExtrasLanguage_CheckedChanged);
                    I.Tag = Kvp.Value.LangCode;
                    if (Language == Kvp.Value.LangCode)
                    {
                        I.Checked = true;
                    }
                    MenuItemExtrasLanguage.ItemLinks.Add(I);
                }
            }
            catch (Exception E)
            {
                // Errors in the language block are reported but not fatal; the language menu may
                // then be partly built.
                GlobalData.I.ShowError(this, E);
            }

            string IdentString;

            try
            {
                // Access settings are stored as hash strings, not as level numbers, and each one
                // is decoded by comparison rather than parsing.
                GlobalData.I.AppAccessSettings.Load();

                // Decoding: the stored value is compared with the MD5 hash string of the setting
                // name followed by a digit 0 to 4, and the digits map to Guest, Operator,
                // Specialist, Master and Developer. Example: a value equal to the hash of
                // "AutoLoginLevel3" sets Master. If no candidate matches, AccessLevel keeps the
                // value it had before this constructor ran.
                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AutoLoginLevel");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AutoLoginLevel0"))
                {
                    GlobalData.I.AccessLevel = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AutoLoginLevel1"))
                {
                    GlobalData.I.AccessLevel = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AutoLoginLevel2"))
                {
                    GlobalData.I.AccessLevel = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AutoLoginLevel3"))
                {
                    GlobalData.I.AccessLevel = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AutoLoginLevel4"))
                {
                    GlobalData.I.AccessLevel = MxConstants.AccessLevel.Developer;
                }
                // Called once, right after the auto-login level is set and before any of the
                // per-feature rights below are assigned.
                AccessLevelChanged();

                // The same name-plus-digit hash scheme follows for each per-feature right; an
                // unmatched or empty value leaves that right at its previous value.
                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_Project_Properties");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_Properties0"))
                {
                    GlobalData.I.AccessLevel_Project_Properties = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_Properties1"))
                {
                    GlobalData.I.AccessLevel_Project_Properties = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_Properties2"))
                {
                    GlobalData.I.AccessLevel_Project_Properties = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_Properties3"))
                {
                    GlobalData.I.AccessLevel_Project_Properties = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_Properties4"))
                {
                    GlobalData.I.AccessLevel_Project_Properties = MxConstants.AccessLevel.Developer;
                }

                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_Project_ConfigFile");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ConfigFile0"))
                {
                    GlobalData.I.AccessLevel_Project_ConfigFile = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ConfigFile1"))
                {
                    GlobalData.I.AccessLevel_Project_ConfigFile = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ConfigFile2"))
                {
                    GlobalData.I.AccessLevel_Project_ConfigFile = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ConfigFile3"))
                {
                    GlobalData.I.AccessLevel_Project_ConfigFile = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ConfigFile4"))
                {
                    GlobalData.I.AccessLevel_Project_ConfigFile = MxConstants.AccessLevel.Developer;
                }

                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_Project_ParamFile");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ParamFile0"))
                {
                    GlobalData.I.AccessLevel_Project_ParamFile = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ParamFile1"))
                {
                    GlobalData.I.AccessLevel_Project_ParamFile = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ParamFile2"))
                {
                    GlobalData.I.AccessLevel_Project_ParamFile = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ParamFile3"))
                {
                    GlobalData.I.AccessLevel_Project_ParamFile = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_Project_ParamFile4"))
                {
                    GlobalData.I.AccessLevel_Project_ParamFile = MxConstants.AccessLevel.Developer;
                }

                // The device-management edit right decoded below is compared with AccessLevel in
                // FormMain_FormClosing to decide whether unsaved device data may be saved.
                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_DeviceManagement_Use");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Use0"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Use = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Use1"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Use = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Use2"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Use = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Use3"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Use = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Use4"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Use = MxConstants.AccessLevel.Developer;
                }

                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_DeviceManagement_Edit");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Edit0"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Edit = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Edit1"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Edit = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Edit2"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Edit = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Edit3"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Edit = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceManagement_Edit4"))
                {
                    GlobalData.I.AccessLevel_DeviceManagement_Edit = MxConstants.AccessLevel.Developer;
                }

                // The device-access rights are stored in AccessRight_-prefixed GlobalData fields
                // rather than AccessLevel_ ones, but they are decoded in exactly the same way.
                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_DeviceAccess_FirmwareUpdate");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdate0"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdate1"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdate2"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdate3"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdate4"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate = MxConstants.AccessLevel.Developer;
                }

                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures0"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures1"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures2"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures3"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures4"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures = MxConstants.AccessLevel.Developer;
                }

                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_DeviceAccess_CalibFileDownload");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileDownload0"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileDownload1"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileDownload2"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileDownload3"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileDownload4"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload = MxConstants.AccessLevel.Developer;
                }

                IdentString = GlobalData.I.AppAccessSettings.GetSettingValue("AccessRight_DeviceAccess_CalibFileUpload");
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileUpload0"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload = MxConstants.AccessLevel.Guest;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileUpload1"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload = MxConstants.AccessLevel.Operator;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileUpload2"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload = MxConstants.AccessLevel.Specialist;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileUpload3"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload = MxConstants.AccessLevel.Master;
                }
                if (IdentString == CryptUtilsMd5.ComputeHashString("AccessRight_DeviceAccess_CalibFileUpload4"))
                {
                    GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload = MxConstants.AccessLevel.Developer;
                }
            }
            catch (Exception Ex)
            {
                // Unlike the other startup steps, any exception while loading or decoding access
                // settings is fatal: the error is shown and the process exits.
                GlobalData.I.ShowError(this, Ex);
                Environment.Exit(0);
                return;
            }

            // Logo
            try
            {
                // AppSettings is loaded inside the logo block, yet the window size, feature flags
                // and docking decisions later in the constructor and in FormMain_FormClosing all
                // read from it.
                GlobalData.I.AppSettings.Load();
                // The logo path is ApplicationPath joined directly to the setting value with no
                // separator added; if the file does not exist, the toolbar button keeps its
                // designer glyph.
                String LogoFile = GlobalData.I.ApplicationPath + GlobalData.I.AppSettings.GetSettingValue("MainFormLogoFile");
                if (File.Exists(LogoFile))
                {
                    Bitmap LogoBitmap = new Bitmap(LogoFile);
                    ToolButtonLogo.Glyph = LogoBitmap;
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            try
            {
                // A failure to load user settings is reported and startup continues;
                // FormMain_FormClosing still calls Save on the same object.
                GlobalData.I.AppUserSettings.Load();
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            try
            {
                // The temp folder is created only when absent; a failure is reported but does not
                // stop startup.
                if (!Directory.Exists(GlobalData.I.ApplicationTempPath))
                {
                    Directory.CreateDirectory(GlobalData.I.ApplicationTempPath);
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            try
            {
                // The auto-backup folder is handled the same way as the temp folder.
                if (!Directory.Exists(GlobalData.I.ApplicationAutoBackupPath))
                {
                    Directory.CreateDirectory(GlobalData.I.ApplicationAutoBackupPath);
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            try
            {
                // Device definitions come from a file beside the executable with ".devices"
                // appended, e.g. Tool.exe.devices; FormMain_FormClosing later reads
                // GlobalData.I.DeviceManagement.Changed.
                string DevFile = Application.ExecutablePath + ".devices";
                GlobalData.I.InitDeviceManagement(DevFile);
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            InitTabbedMDI();

            // The window size is taken from AppSettings each time the application starts.
            this.Width = GlobalData.I.AppSettings.GetSettingValueAsInt("MainFormWidth");
            this.Height = GlobalData.I.AppSettings.GetSettingValueAsInt("MainFormHeight");

            // Check Features
            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureProject") != "1")
            {
                // Any value other than exactly "1", including an empty or missing one, counts as
                // disabled. Here that hides every project, config-file, parameter-file, save,
                // print, view and doc-package menu entry, along with the matching toolbar buttons.
                MenuItemFileProjectNew.Visibility = BarItemVisibility.Never;
                MenuItemFileProjectOpen.Visibility = BarItemVisibility.Never;
                MenuItemFileProjectClose.Visibility = BarItemVisibility.Never;
                MenuItemFileProjectSave.Visibility = BarItemVisibility.Never;
                MenuItemFileProjectSaveAs.Visibility = BarItemVisibility.Never;
                MenuItemFileConfigFileImport.Visibility = BarItemVisibility.Never;
                MenuItemFileConfigFileSave.Visibility = BarItemVisibility.Never;
                MenuItemFileParamFileAddNew.Visibility = BarItemVisibility.Never;
                MenuItemFileParamFileAddExisting.Visibility = BarItemVisibility.Never;
                MenuItemFileParamFileImport.Visibility = BarItemVisibility.Never;
                MenuItemFileActiveParamFileSave.Visibility = BarItemVisibility.Never;
                MenuItemFileSaveAll.Visibility = BarItemVisibility.Never;
                MenuItemFileProjectConvert.Visibility = BarItemVisibility.Never;
                MenuItemFilePrint.Visibility = BarItemVisibility.Never;
                MenuItemView.Visibility = BarItemVisibility.Never;
                MenuItemExtrasCreateDocPackage.Visibility = BarItemVisibility.Never;

                ToolButtonFileProjectNew.Visibility = BarItemVisibility.Never;
                ToolButtonFileProjectOpen.Visibility = BarItemVisibility.Never;
                ToolButtonFileProjectSave.Visibility = BarItemVisibility.Never;
                ToolButtonFileProjectSaveAs.Visibility = BarItemVisibility.Never;
                ToolButtonFileSaveAll.Visibility = BarItemVisibility.Never;
                ToolButtonFilePrint.Visibility = BarItemVisibility.Never;
            }

            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccess") != "1")
            {
                // Without device access the whole Device menu is hidden, whatever the connection
                // flags below say.
                MenuItemDevice.Visibility = BarItemVisibility.Never;
            }

            // Each connection flag starts true and is cleared when its setting is not "1".
            // Device-management open and close are hidden only when all three are cleared: for
            // example, Serial "1" with Modem and Tcpip "0" keeps both items visible.
            bool EnableFeatureDeviceAccessConnSerial = true;
            bool EnableFeatureDeviceAccessConnModem = true;
            bool EnableFeatureDeviceAccessConnTcpip = true;

            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnSerial") != "1")
            {
                EnableFeatureDeviceAccessConnSerial = false;
            }
            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnModem") != "1")
            {
                EnableFeatureDeviceAccessConnModem = false;
            }
            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnTcpip") != "1")
            {
                EnableFeatureDeviceAccessConnTcpip = false;
            }
            if ((EnableFeatureDeviceAccessConnSerial == false) &&
                (EnableFeatureDeviceAccessConnModem == false) &&
                (EnableFeatureDeviceAccessConnTcpip == false))
            {
                MenuItemDeviceDeviceManagementOpen.Visibility = BarItemVisibility.Never;
                MenuItemDeviceDeviceManagementClose.Visibility = BarItemVisibility.Never;
            }

            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDataEvaluation") != "1")
            {
                // The Data menu is hidden unless data evaluation is enabled.
                MenuItemData.Visibility = BarItemVisibility.Never;
            }

            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureProject") == "1")
            {
                // Dock panels are handed to GlobalData only when the project feature is on;
                // FormMain_FormClosing saves the dock layout under the same condition.
                GlobalData.I.DockContextHelp(DockPanelContextHelp);
                GlobalData.I.DockProjectValidation(DockPanelValidation);
                GlobalData.I.DockMessages(DockPanelMessages);
                GlobalData.I.DockMxDDExplorer(DockPanelMxDDExplorer);
                GlobalData.I.DockDeveloperContextInfo(DockPanelDeveloperContextInfo);
            }

            // Background setting for printing
            try
            {
                // The current IE print-background value is read before it is switched on, and
                // RestoreSetting_IE_Print_Background in FormMain_FormClosing sets it back.
                // Registry errors are ignored here and on restore.
                RegistryUtilities.ReadSetting_IE_Print_Background();
                RegistryUtilities.ChangeSetting_IE_Print_Background(true);
            }
            catch
            {
            }

            try
            {
                // The Explorer navigating setting is read and then changed in the same way, and it
                // is restored in FormMain_FormClosing.
                RegistryUtilities.ReadSetting_Explorer_Navigating();
                RegistryUtilities.ChangeSetting_Explorer_Navigating();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns m_FormContent, which the constructor sets to null.
        /// </summary>
        public FormContentBase FormContent
        {
            get { return m_FormContent; }
        }

        /// <summary>
        /// Window title as captured right after translation in the constructor.
        /// </summary>
        public string Caption
        {
            get { return m_Caption; }
        }

        /** @brief Close project was cancelled. */
        private bool m_CloseProjectCancelled = false;
        /// <summary>
        /// While true, FormMain_FormClosing cancels at once, before any project or device check;
        /// nothing in this file resets it.
        /// </summary>
        public bool CloseProjectCancelled
        {
            get { return m_CloseProjectCancelled; }
            set { m_CloseProjectCancelled = value; }
        }

        /// <summary>
        /// The order matters: the project check, then unsaved device management, and only when
        /// neither cancels are user settings, dock layout and registry values written. Each cancel
        /// returns early, so a cancelled close saves nothing.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_CloseProjectCancelled)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // Check if changes exist and ask to save before closing
                if (CanCloseProject())
                {
                    // CanCloseProject decides whether the project may close; when it returns true,
                    // the project and its MDI window are closed before the device check, so a
                    // cancel at that later step leaves the application open without the project.
                    CloseProject();
                    CloseProjectMdiWindow();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            /// Device management saved?

            if (GlobalData.I.DeviceManagement.Changed == true)
            {
                DialogResult Result;

                // Compares the user's level with the edit right decoded at startup; at or above
                // it, the user may save, discard or cancel.
                if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_DeviceManagement_Edit)
                {
                    Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_DeviceManagementChanged_SaveBeforeCloseApplication"), true);
                    if (Result == DialogResult.Yes)
                    {
                        try
                        {
                            // The standard file is saved first and a backup is made afterwards; if
                            // either throws, the error is shown and closing is cancelled so the
                            // changes stay in memory.
                            GlobalData.I.DeviceManagement.SaveToStandardFile();
                            GlobalData.I.DeviceManagement.CreateBackupFile();
                        }
                        catch (Exception Ex)
                        {
                            GlobalData.I.ShowError(this, Ex);

                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (Result == DialogResult.No)
                    {
                        // don't save
                    }
                    else if (Result == DialogResult.Cancel)
                    {
                        // Cancel keeps the application open; No falls through and the device
                        // changes are discarded.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Without the edit right, no save is offered; only Yes lets the close continue
                    // and drops the changes, and any other answer cancels.
                    Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_DeviceManagementChangedAndNoEditRight_CloseApplication"), false);
                    if (Result == DialogResult.Yes)
                    { 
                        // don't save
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            /// Window Parameter: User Settings

            try
            {
                // Reached only when the close was not cancelled; a save failure is reported but
                // does not stop the application from closing.
                GlobalData.I.AppUserSettings.Save(true);
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            /// Save Docking Settings

            try
            {
                // The layout is written only when the project feature is on, matching the
                // condition under which the constructor docked the panels.
                if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureProject") == "1")
                {
                    DockManager.SaveLayoutToXml(GlobalData.I.AppDockingSettingsFile);
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }

            /// Restore setting after printing

            try
            {
                // Puts back the IE print-background value read at startup; failures are ignored so
                // closing is never blocked.
                RegistryUtilities.RestoreSetting_IE_Print_Background();
            }
            catch
            {
            }

            try
            {
                // Puts back the Explorer navigating setting changed in the constructor, again
                // ignoring errors.
                RegistryUtilities.RestoreSetting_Explorer_Navigating();
            }
            catch
            {
            }
        }


    }
}
