/*
 * Builds the main MDI window's menus, toolbar, status bar, tabbed dock panels and timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;

namespace PcTool8620
{
    public partial class FormMain : XtraForm
    {
        /// <summary>
        /// Project, save, print and login toolbar buttons share their menu items' click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.BarToolbuttons = new DevExpress.XtraBars.Bar();
            this.ToolButtonFileProjectNew = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonFileProjectOpen = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonFileProjectSave = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonFileProjectSaveAs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonFileSaveAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonFilePrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonLoginLogin = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonLoginLoginLevel0 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonLoginLoginLevel1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonLoginLoginLevel2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonLoginLoginLevel3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ToolButtonLoginLoginLevel4 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BarMenuMain = new DevExpress.XtraBars.Bar();
            this.MenuItemFile = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemFileProjectNew = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileProjectOpen = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileProjectClose = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileProjectSave = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileProjectSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileConfigFileImport = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileConfigFileSave = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileParamFileAddNew = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileParamFileAddExisting = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileParamFileImport = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileActiveParamFileSave = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileSaveAll = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileProjectConvert = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFilePrint = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemFileExit = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemView = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemViewContextHelp = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemViewValidation = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemViewMessages = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemViewMxDDExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemViewDeveloperContextInfo = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDevice = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemDeviceConnectionNew = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeviceConnectionClose = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeviceDeviceManagementOpen = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeviceDeviceManagementClose = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemData = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemDataEvaluationNew = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDataEvaluationClose = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemLogin = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemLoginLogin = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemLoginLogout = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemLoginChangePassword = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemExtras = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemExtrasLanguage = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemExtrasCreateDocPackage = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemWindow = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemWindowTabbedMDI = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemWindowCascade = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemWindowTileHorizontal = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemWindowTileVertical = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemWindowMdiChildrenList = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.MenuItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemHelpInfo = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeveloper = new DevExpress.XtraBars.BarSubItem();
            this.MenuItemDeveloperViewLayout = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeveloperResizeTo1024x768 = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeveloperResizeTo1280x1024 = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemDeveloperShowFormMessageAsError = new DevExpress.XtraBars.BarButtonItem();
            this.BarStatus = new DevExpress.XtraBars.Bar();
            this.StatusBarItemMessage = new DevExpress.XtraBars.BarStaticItem();
            this.StatusBarItemProjectValidation = new DevExpress.XtraBars.BarStaticItem();
            this.StatusBarItemMainWindowSize = new DevExpress.XtraBars.BarStaticItem();
            this.StatusBarItemAccessLevel = new DevExpress.XtraBars.BarStaticItem();
            this.BarMenuLogo = new DevExpress.XtraBars.Bar();
            this.ToolButtonLogo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.StandaloneBarDockControlLogo = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.DockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.PanelContainerDockingRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.DockPanelMxDDExplorer = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.DockPanelDeveloperContextInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.PanelContainerDockingBottom = new DevExpress.XtraBars.Docking.DockPanel();
            this.DockPanelContextHelp = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.DockPanelValidation = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.DockPanelMessages = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.TimerStartup = new System.Windows.Forms.Timer(this.components);
            this.OpenFileDialogProject = new System.Windows.Forms.OpenFileDialog();
            this.PanelMain = new DevExpress.XtraEditors.PanelControl();
            this.SaveFileDialogProject = new System.Windows.Forms.SaveFileDialog();
            this.TimerUpdateMenu = new System.Windows.Forms.Timer(this.components);
            this.OpenFileDialogImportFile = new System.Windows.Forms.OpenFileDialog();
            this.OpenFileDialogAddParamFile = new System.Windows.Forms.OpenFileDialog();
            this.FolderBrowserDialogCreateDocPackage = new System.Windows.Forms.FolderBrowserDialog();
            this.ImageListStatusBar = new System.Windows.Forms.ImageList(this.components);
            this.TabbedMdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).BeginInit();
            this.PanelContainerDockingRight.SuspendLayout();
            this.DockPanelMxDDExplorer.SuspendLayout();
            this.DockPanelDeveloperContextInfo.SuspendLayout();
            this.PanelContainerDockingBottom.SuspendLayout();
            this.DockPanelContextHelp.SuspendLayout();
            this.DockPanelValidation.SuspendLayout();
            this.DockPanelMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedMdiManager)).BeginInit();
            this.SuspendLayout();
            // 
            // BarManager
            // 
            this.BarManager.AllowCustomization = false;
            this.BarManager.AllowMoveBarOnToolbar = false;
            this.BarManager.AllowQuickCustomization = false;
            this.BarManager.AllowShowToolbarsPopup = false;
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.BarToolbuttons,
            this.BarMenuMain,
            this.BarStatus,
            this.BarMenuLogo});
            this.BarManager.Controller = this.BarAndDockingController;
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.StandaloneBarDockControlLogo);
            this.BarManager.DockManager = this.DockManager;
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.MenuItemFile,
            this.ToolButtonFileProjectNew,
            this.MenuItemFileProjectNew,
            this.MenuItemFileProjectOpen,
            this.MenuItemFileProjectClose,
            this.MenuItemFileProjectSave,
            this.MenuItemFileProjectSaveAs,
            this.MenuItemFileExit,
            this.MenuItemLogin,
            this.MenuItemLoginLogin,
            this.MenuItemLoginLogout,
            this.MenuItemExtras,
            this.MenuItemExtrasLanguage,
            this.MenuItemHelp,
            this.MenuItemHelpInfo,
            this.ToolButtonFileProjectOpen,
            this.ToolButtonFileProjectSave,
            this.ToolButtonFileProjectSaveAs,
            this.ToolButtonLoginLogin,
            this.StatusBarItemAccessLevel,
            this.ToolButtonLogo,
            this.MenuItemView,
            this.MenuItemViewMxDDExplorer,
            this.MenuItemViewContextHelp,
            this.MenuItemViewValidation,
            this.MenuItemViewMessages,
            this.MenuItemLoginChangePassword,
            this.MenuItemDeveloper,
            this.MenuItemDeveloperViewLayout,
            this.StatusBarItemMainWindowSize,
            this.MenuItemDeveloperResizeTo1024x768,
            this.MenuItemDeveloperResizeTo1280x1024,
            this.MenuItemFileConfigFileSave,
            this.MenuItemFileConfigFileImport,
            this.MenuItemFileActiveParamFileSave,
            this.MenuItemFileParamFileImport,
            this.ToolButtonFileSaveAll,
            this.MenuItemFileSaveAll,
            this.MenuItemFileParamFileAddExisting,
            this.MenuItemViewDeveloperContextInfo,
            this.MenuItemFilePrint,
            this.ToolButtonFilePrint,
            this.MenuItemFileParamFileAddNew,
            this.ToolButtonLoginLoginLevel0,
            this.ToolButtonLoginLoginLevel1,
            this.ToolButtonLoginLoginLevel2,
            this.ToolButtonLoginLoginLevel3,
            this.ToolButtonLoginLoginLevel4,
            this.StatusBarItemMessage,
            this.MenuItemExtrasCreateDocPackage,
            this.StatusBarItemProjectValidation,
            this.MenuItemDevice,
            this.MenuItemDeviceConnectionNew,
            this.MenuItemWindow,
            this.MenuItemWindowMdiChildrenList,
            this.MenuItemWindowCascade,
            this.MenuItemWindowTileHorizontal,
            this.MenuItemWindowTileVertical,
            this.MenuItemWindowTabbedMDI,
            this.MenuItemDeviceConnectionClose,
            this.MenuItemData,
            this.MenuItemDataEvaluationNew,
            this.MenuItemDataEvaluationClose,
            this.MenuItemFileProjectConvert,
            this.MenuItemDeviceDeviceManagementOpen,
            this.MenuItemDeviceDeviceManagementClose,
            this.MenuItemDeveloperShowFormMessageAsError});
            this.BarManager.MainMenu = this.BarMenuMain;
            this.BarManager.MaxItemId = 85;
            this.BarManager.StatusBar = this.BarStatus;
            // 
            // BarToolbuttons
            // 
            this.BarToolbuttons.BarName = "BarToolbuttons";
            this.BarToolbuttons.DockCol = 0;
            this.BarToolbuttons.DockRow = 1;
            this.BarToolbuttons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.BarToolbuttons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonFileProjectNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonFileProjectOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonFileProjectSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonFileProjectSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonFileSaveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonFilePrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLoginLogin, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLoginLoginLevel0, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLoginLoginLevel1),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLoginLoginLevel2),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLoginLoginLevel3),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLoginLoginLevel4)});
            this.BarToolbuttons.OptionsBar.AllowQuickCustomization = false;
            this.BarToolbuttons.Text = "Tools";
            // 
            // ToolButtonFileProjectNew
            // 
            this.ToolButtonFileProjectNew.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonFileProjectNew.Glyph")));
            this.ToolButtonFileProjectNew.Id = 4;
            this.ToolButtonFileProjectNew.Name = "ToolButtonFileProjectNew";
            this.ToolButtonFileProjectNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectNew_ItemClick);
            // 
            // ToolButtonFileProjectOpen
            // 
            this.ToolButtonFileProjectOpen.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonFileProjectOpen.Glyph")));
            this.ToolButtonFileProjectOpen.Id = 21;
            this.ToolButtonFileProjectOpen.Name = "ToolButtonFileProjectOpen";
            this.ToolButtonFileProjectOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectOpen_ItemClick);
            // 
            // ToolButtonFileProjectSave
            // 
            this.ToolButtonFileProjectSave.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonFileProjectSave.Glyph")));
            this.ToolButtonFileProjectSave.Id = 22;
            this.ToolButtonFileProjectSave.Name = "ToolButtonFileProjectSave";
            this.ToolButtonFileProjectSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonFileProjectSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectSave_ItemClick);
            // 
            // ToolButtonFileProjectSaveAs
            // 
            this.ToolButtonFileProjectSaveAs.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonFileProjectSaveAs.Glyph")));
            this.ToolButtonFileProjectSaveAs.Id = 23;
            this.ToolButtonFileProjectSaveAs.Name = "ToolButtonFileProjectSaveAs";
            this.ToolButtonFileProjectSaveAs.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonFileProjectSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectSaveAs_ItemClick);
            // 
            // ToolButtonFileSaveAll
            // 
            this.ToolButtonFileSaveAll.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonFileSaveAll.Glyph")));
            this.ToolButtonFileSaveAll.Id = 50;
            this.ToolButtonFileSaveAll.Name = "ToolButtonFileSaveAll";
            this.ToolButtonFileSaveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileSaveAll_ItemClick);
            // 
            // ToolButtonFilePrint
            // 
            this.ToolButtonFilePrint.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonFilePrint.Glyph")));
            this.ToolButtonFilePrint.Id = 55;
            this.ToolButtonFilePrint.Name = "ToolButtonFilePrint";
            this.ToolButtonFilePrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFilePrint_ItemClick);
            // 
            // ToolButtonLoginLogin
            // 
            this.ToolButtonLoginLogin.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonLoginLogin.Glyph")));
            this.ToolButtonLoginLogin.Id = 24;
            this.ToolButtonLoginLogin.Name = "ToolButtonLoginLogin";
            this.ToolButtonLoginLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemLoginLogin_ItemClick);
            // 
            // ToolButtonLoginLoginLevel0
            // 
            this.ToolButtonLoginLoginLevel0.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ToolButtonLoginLoginLevel0.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonLoginLoginLevel0.Glyph")));
            this.ToolButtonLoginLoginLevel0.Id = 57;
            this.ToolButtonLoginLoginLevel0.Name = "ToolButtonLoginLoginLevel0";
            this.ToolButtonLoginLoginLevel0.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonLoginLoginLevel0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolButtonLoginLoginLevel0_ItemClick);
            // 
            // ToolButtonLoginLoginLevel1
            // 
            this.ToolButtonLoginLoginLevel1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ToolButtonLoginLoginLevel1.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonLoginLoginLevel1.Glyph")));
            this.ToolButtonLoginLoginLevel1.Id = 58;
            this.ToolButtonLoginLoginLevel1.Name = "ToolButtonLoginLoginLevel1";
            this.ToolButtonLoginLoginLevel1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonLoginLoginLevel1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolButtonLoginLoginLevel1_ItemClick);
            // 
            // ToolButtonLoginLoginLevel2
            // 
            this.ToolButtonLoginLoginLevel2.AllowAllUp = true;
            this.ToolButtonLoginLoginLevel2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ToolButtonLoginLoginLevel2.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonLoginLoginLevel2.Glyph")));
            this.ToolButtonLoginLoginLevel2.Id = 59;
            this.ToolButtonLoginLoginLevel2.Name = "ToolButtonLoginLoginLevel2";
            this.ToolButtonLoginLoginLevel2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonLoginLoginLevel2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolButtonLoginLoginLevel2_ItemClick);
            // 
            // ToolButtonLoginLoginLevel3
            // 
            this.ToolButtonLoginLoginLevel3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ToolButtonLoginLoginLevel3.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonLoginLoginLevel3.Glyph")));
            this.ToolButtonLoginLoginLevel3.Id = 60;
            this.ToolButtonLoginLoginLevel3.Name = "ToolButtonLoginLoginLevel3";
            this.ToolButtonLoginLoginLevel3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonLoginLoginLevel3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolButtonLoginLoginLevel3_ItemClick);
            // 
            // ToolButtonLoginLoginLevel4
            // 
            this.ToolButtonLoginLoginLevel4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ToolButtonLoginLoginLevel4.Glyph = ((System.Drawing.Image)(resources.GetObject("ToolButtonLoginLoginLevel4.Glyph")));
            this.ToolButtonLoginLoginLevel4.Id = 61;
            this.ToolButtonLoginLoginLevel4.Name = "ToolButtonLoginLoginLevel4";
            this.ToolButtonLoginLoginLevel4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolButtonLoginLoginLevel4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolButtonLoginLoginLevel4_ItemClick);
            // 
            // BarMenuMain
            // 
            this.BarMenuMain.BarName = "BarMenuMain";
            this.BarMenuMain.DockCol = 0;
            this.BarMenuMain.DockRow = 0;
            this.BarMenuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.BarMenuMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemView),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemData),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemLogin),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemExtras),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeveloper)});
            this.BarMenuMain.OptionsBar.AllowQuickCustomization = false;
            this.BarMenuMain.OptionsBar.MultiLine = true;
            this.BarMenuMain.OptionsBar.UseWholeRow = true;
            this.BarMenuMain.Text = "Main menu";
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.Caption = "File";
            this.MenuItemFile.Id = 0;
            this.MenuItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileProjectNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileProjectOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileProjectClose, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileProjectSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileProjectSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileConfigFileImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileConfigFileSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileParamFileAddNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileParamFileAddExisting),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileParamFileImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileActiveParamFileSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileSaveAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileProjectConvert, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFilePrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemFileExit, true)});
            this.MenuItemFile.Name = "MenuItemFile";
            // 
            // MenuItemFileProjectNew
            // 
            this.MenuItemFileProjectNew.Caption = "New project ...";
            this.MenuItemFileProjectNew.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemFileProjectNew.Glyph")));
            this.MenuItemFileProjectNew.Id = 7;
            this.MenuItemFileProjectNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N);
            this.MenuItemFileProjectNew.Name = "MenuItemFileProjectNew";
            this.MenuItemFileProjectNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectNew_ItemClick);
            // 
            // MenuItemFileProjectOpen
            // 
            this.MenuItemFileProjectOpen.Caption = "Open project ...";
            this.MenuItemFileProjectOpen.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemFileProjectOpen.Glyph")));
            this.MenuItemFileProjectOpen.Id = 8;
            this.MenuItemFileProjectOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O);
            this.MenuItemFileProjectOpen.Name = "MenuItemFileProjectOpen";
            this.MenuItemFileProjectOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectOpen_ItemClick);
            // 
            // MenuItemFileProjectClose
            // 
            this.MenuItemFileProjectClose.Caption = "Close project";
            this.MenuItemFileProjectClose.Id = 9;
            this.MenuItemFileProjectClose.Name = "MenuItemFileProjectClose";
            this.MenuItemFileProjectClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectClose_ItemClick);
            // 
            // MenuItemFileProjectSave
            // 
            this.MenuItemFileProjectSave.Caption = "Save project";
            this.MenuItemFileProjectSave.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemFileProjectSave.Glyph")));
            this.MenuItemFileProjectSave.Id = 10;
            this.MenuItemFileProjectSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
            this.MenuItemFileProjectSave.Name = "MenuItemFileProjectSave";
            this.MenuItemFileProjectSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectSave_ItemClick);
            // 
            // MenuItemFileProjectSaveAs
            // 
            this.MenuItemFileProjectSaveAs.Caption = "Save project as ...";
            this.MenuItemFileProjectSaveAs.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemFileProjectSaveAs.Glyph")));
            this.MenuItemFileProjectSaveAs.Id = 11;
            this.MenuItemFileProjectSaveAs.Name = "MenuItemFileProjectSaveAs";
            this.MenuItemFileProjectSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectSaveAs_ItemClick);
            // 
            // MenuItemFileConfigFileImport
            // 
            this.MenuItemFileConfigFileImport.Caption = "Import configuration file ...";
            this.MenuItemFileConfigFileImport.Id = 47;
            this.MenuItemFileConfigFileImport.Name = "MenuItemFileConfigFileImport";
            this.MenuItemFileConfigFileImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileConfigFileImport_ItemClick);
            // 
            // MenuItemFileConfigFileSave
            // 
            this.MenuItemFileConfigFileSave.Caption = "Save configuration file";
            this.MenuItemFileConfigFileSave.Id = 46;
            this.MenuItemFileConfigFileSave.Name = "MenuItemFileConfigFileSave";
            this.MenuItemFileConfigFileSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileConfigFileSave_ItemClick);
            // 
            // MenuItemFileParamFileAddNew
            // 
            this.MenuItemFileParamFileAddNew.Caption = "Add new parameter file ...";
            this.MenuItemFileParamFileAddNew.Id = 56;
            this.MenuItemFileParamFileAddNew.Name = "MenuItemFileParamFileAddNew";
            this.MenuItemFileParamFileAddNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileParamFileAddNew_ItemClick);
            // 
            // MenuItemFileParamFileAddExisting
            // 
            this.MenuItemFileParamFileAddExisting.Caption = "Add existing parameter file ...";
            this.MenuItemFileParamFileAddExisting.Id = 52;
            this.MenuItemFileParamFileAddExisting.Name = "MenuItemFileParamFileAddExisting";
            this.MenuItemFileParamFileAddExisting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileParamFileAddExisting_ItemClick);
            // 
            // MenuItemFileParamFileImport
            // 
            this.MenuItemFileParamFileImport.Caption = "Import parameter file ...";
            this.MenuItemFileParamFileImport.Id = 49;
            this.MenuItemFileParamFileImport.Name = "MenuItemFileParamFileImport";
            this.MenuItemFileParamFileImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileParamFileImport_ItemClick);
            // 
            // MenuItemFileActiveParamFileSave
            // 
            this.MenuItemFileActiveParamFileSave.Caption = "Save active parameter file";
            this.MenuItemFileActiveParamFileSave.Id = 48;
            this.MenuItemFileActiveParamFileSave.Name = "MenuItemFileActiveParamFileSave";
            this.MenuItemFileActiveParamFileSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileActiveParamFileSave_ItemClick);
            // 
            // MenuItemFileSaveAll
            // 
            this.MenuItemFileSaveAll.Caption = "Save all";
            this.MenuItemFileSaveAll.Id = 51;
            this.MenuItemFileSaveAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S);
            this.MenuItemFileSaveAll.Name = "MenuItemFileSaveAll";
            this.MenuItemFileSaveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileSaveAll_ItemClick);
            // 
            // MenuItemFileProjectConvert
            // 
            this.MenuItemFileProjectConvert.Caption = "Convert project ...";
            this.MenuItemFileProjectConvert.Id = 81;
            this.MenuItemFileProjectConvert.Name = "MenuItemFileProjectConvert";
            this.MenuItemFileProjectConvert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileProjectConvert_ItemClick);
            // 
            // MenuItemFilePrint
            // 
            this.MenuItemFilePrint.Caption = "Print ...";
            this.MenuItemFilePrint.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemFilePrint.Glyph")));
            this.MenuItemFilePrint.Id = 54;
            this.MenuItemFilePrint.Name = "MenuItemFilePrint";
            this.MenuItemFilePrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFilePrint_ItemClick);
            // 
            // MenuItemFileExit
            // 
            this.MenuItemFileExit.Caption = "Exit";
            this.MenuItemFileExit.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemFileExit.Glyph")));
            this.MenuItemFileExit.Id = 12;
            this.MenuItemFileExit.Name = "MenuItemFileExit";
            this.MenuItemFileExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemFileExit_ItemClick);
            // 
            // MenuItemView
            // 
            this.MenuItemView.Caption = "View";
            this.MenuItemView.Id = 33;
            this.MenuItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemViewContextHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemViewValidation),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemViewMessages),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemViewMxDDExplorer),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemViewDeveloperContextInfo)});
            this.MenuItemView.Name = "MenuItemView";
            // 
            // MenuItemViewContextHelp
            // 
            this.MenuItemViewContextHelp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemViewContextHelp.Caption = "Context Help";
            this.MenuItemViewContextHelp.Id = 36;
            this.MenuItemViewContextHelp.Name = "MenuItemViewContextHelp";
            this.MenuItemViewContextHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemViewContextHelp_ItemClick);
            // 
            // MenuItemViewValidation
            // 
            this.MenuItemViewValidation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemViewValidation.Caption = "Validation";
            this.MenuItemViewValidation.Id = 37;
            this.MenuItemViewValidation.Name = "MenuItemViewValidation";
            this.MenuItemViewValidation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemViewValidation_ItemClick);
            // 
            // MenuItemViewMessages
            // 
            this.MenuItemViewMessages.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemViewMessages.Caption = "Messages";
            this.MenuItemViewMessages.Id = 38;
            this.MenuItemViewMessages.Name = "MenuItemViewMessages";
            this.MenuItemViewMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemViewMessages_ItemClick);
            // 
            // MenuItemViewMxDDExplorer
            // 
            this.MenuItemViewMxDDExplorer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemViewMxDDExplorer.Caption = "Developer: mxDD Explorer";
            this.MenuItemViewMxDDExplorer.Id = 35;
            this.MenuItemViewMxDDExplorer.Name = "MenuItemViewMxDDExplorer";
            this.MenuItemViewMxDDExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemViewMxDDExplorer_ItemClick);
            // 
            // MenuItemViewDeveloperContextInfo
            // 
            this.MenuItemViewDeveloperContextInfo.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemViewDeveloperContextInfo.Caption = "Developer: Context Information";
            this.MenuItemViewDeveloperContextInfo.Id = 53;
            this.MenuItemViewDeveloperContextInfo.Name = "MenuItemViewDeveloperContextInfo";
            this.MenuItemViewDeveloperContextInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeveloperContextInfo_ItemClick);
            // 
            // MenuItemDevice
            // 
            this.MenuItemDevice.Caption = "Device";
            this.MenuItemDevice.Id = 69;
            this.MenuItemDevice.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeviceConnectionNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeviceConnectionClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeviceDeviceManagementOpen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeviceDeviceManagementClose)});
            this.MenuItemDevice.Name = "MenuItemDevice";
            // 
            // MenuItemDeviceConnectionNew
            // 
            this.MenuItemDeviceConnectionNew.Caption = "Open device connection";
            this.MenuItemDeviceConnectionNew.Id = 70;
            this.MenuItemDeviceConnectionNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.MenuItemDeviceConnectionNew.Name = "MenuItemDeviceConnectionNew";
            this.MenuItemDeviceConnectionNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeviceConnectionNew_ItemClick);
            // 
            // MenuItemDeviceConnectionClose
            // 
            this.MenuItemDeviceConnectionClose.Caption = "Close device connection";
            this.MenuItemDeviceConnectionClose.Id = 77;
            this.MenuItemDeviceConnectionClose.Name = "MenuItemDeviceConnectionClose";
            this.MenuItemDeviceConnectionClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeviceConnectionClose_ItemClick);
            // 
            // MenuItemDeviceDeviceManagementOpen
            // 
            this.MenuItemDeviceDeviceManagementOpen.Caption = "Open device management";
            this.MenuItemDeviceDeviceManagementOpen.Id = 82;
            this.MenuItemDeviceDeviceManagementOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.MenuItemDeviceDeviceManagementOpen.Name = "MenuItemDeviceDeviceManagementOpen";
            this.MenuItemDeviceDeviceManagementOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeviceDeviceManagementOpen_ItemClick);
            // 
            // MenuItemDeviceDeviceManagementClose
            // 
            this.MenuItemDeviceDeviceManagementClose.Caption = "Close device management";
            this.MenuItemDeviceDeviceManagementClose.Id = 83;
            this.MenuItemDeviceDeviceManagementClose.Name = "MenuItemDeviceDeviceManagementClose";
            this.MenuItemDeviceDeviceManagementClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeviceDeviceManagementClose_ItemClick);
            // 
            // MenuItemData
            // 
            this.MenuItemData.Caption = "Data";
            this.MenuItemData.Id = 78;
            this.MenuItemData.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDataEvaluationNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDataEvaluationClose)});
            this.MenuItemData.Name = "MenuItemData";
            // 
            // MenuItemDataEvaluationNew
            // 
            this.MenuItemDataEvaluationNew.Caption = "New data evaluation";
            this.MenuItemDataEvaluationNew.Id = 79;
            this.MenuItemDataEvaluationNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.MenuItemDataEvaluationNew.Name = "MenuItemDataEvaluationNew";
            this.MenuItemDataEvaluationNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDataEvaluationNew_ItemClick);
            // 
            // MenuItemDataEvaluationClose
            // 
            this.MenuItemDataEvaluationClose.Caption = "Close data evaluation";
            this.MenuItemDataEvaluationClose.Id = 80;
            this.MenuItemDataEvaluationClose.Name = "MenuItemDataEvaluationClose";
            this.MenuItemDataEvaluationClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDataEvaluationClose_ItemClick);
            // 
            // MenuItemLogin
            // 
            this.MenuItemLogin.Caption = "Login";
            this.MenuItemLogin.Id = 13;
            this.MenuItemLogin.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemLoginLogin),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemLoginLogout),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemLoginChangePassword, true)});
            this.MenuItemLogin.Name = "MenuItemLogin";
            // 
            // MenuItemLoginLogin
            // 
            this.MenuItemLoginLogin.Caption = "Login ...";
            this.MenuItemLoginLogin.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemLoginLogin.Glyph")));
            this.MenuItemLoginLogin.Id = 14;
            this.MenuItemLoginLogin.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.MenuItemLoginLogin.Name = "MenuItemLoginLogin";
            this.MenuItemLoginLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemLoginLogin_ItemClick);
            // 
            // MenuItemLoginLogout
            // 
            this.MenuItemLoginLogout.Caption = "Logout";
            this.MenuItemLoginLogout.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemLoginLogout.Glyph")));
            this.MenuItemLoginLogout.Id = 15;
            this.MenuItemLoginLogout.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.MenuItemLoginLogout.Name = "MenuItemLoginLogout";
            this.MenuItemLoginLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemLogout_ItemClick);
            // 
            // MenuItemLoginChangePassword
            // 
            this.MenuItemLoginChangePassword.Caption = "Change Password ...";
            this.MenuItemLoginChangePassword.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemLoginChangePassword.Glyph")));
            this.MenuItemLoginChangePassword.Id = 39;
            this.MenuItemLoginChangePassword.Name = "MenuItemLoginChangePassword";
            this.MenuItemLoginChangePassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemLoginChangePassword_ItemClick);
            // 
            // MenuItemExtras
            // 
            this.MenuItemExtras.Caption = "Extras";
            this.MenuItemExtras.Id = 16;
            this.MenuItemExtras.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemExtrasLanguage),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemExtrasCreateDocPackage, true)});
            this.MenuItemExtras.Name = "MenuItemExtras";
            // 
            // MenuItemExtrasLanguage
            // 
            this.MenuItemExtrasLanguage.Caption = "Language";
            this.MenuItemExtrasLanguage.Id = 18;
            this.MenuItemExtrasLanguage.Name = "MenuItemExtrasLanguage";
            // 
            // MenuItemExtrasCreateDocPackage
            // 
            this.MenuItemExtrasCreateDocPackage.Caption = "Create documentation package ...";
            this.MenuItemExtrasCreateDocPackage.Id = 65;
            this.MenuItemExtrasCreateDocPackage.Name = "MenuItemExtrasCreateDocPackage";
            this.MenuItemExtrasCreateDocPackage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemExtrasCreateDocPackage_ItemClick);
            // 
            // MenuItemWindow
            // 
            this.MenuItemWindow.Caption = "Window";
            this.MenuItemWindow.Id = 71;
            this.MenuItemWindow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemWindowTabbedMDI),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemWindowCascade, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemWindowTileHorizontal),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemWindowTileVertical),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemWindowMdiChildrenList, true)});
            this.MenuItemWindow.Name = "MenuItemWindow";
            // 
            // MenuItemWindowTabbedMDI
            // 
            this.MenuItemWindowTabbedMDI.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemWindowTabbedMDI.Caption = "Tabbed MDI";
            this.MenuItemWindowTabbedMDI.Down = true;
            this.MenuItemWindowTabbedMDI.Id = 76;
            this.MenuItemWindowTabbedMDI.Name = "MenuItemWindowTabbedMDI";
            this.MenuItemWindowTabbedMDI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemWindowTabbedMDI_ItemClick);
            // 
            // MenuItemWindowCascade
            // 
            this.MenuItemWindowCascade.Caption = "Cascade";
            this.MenuItemWindowCascade.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemWindowCascade.Glyph")));
            this.MenuItemWindowCascade.Id = 73;
            this.MenuItemWindowCascade.Name = "MenuItemWindowCascade";
            this.MenuItemWindowCascade.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.MenuItemWindowCascade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemWindowCascade_ItemClick);
            // 
            // MenuItemWindowTileHorizontal
            // 
            this.MenuItemWindowTileHorizontal.Caption = "Tile horizontal";
            this.MenuItemWindowTileHorizontal.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemWindowTileHorizontal.Glyph")));
            this.MenuItemWindowTileHorizontal.Id = 74;
            this.MenuItemWindowTileHorizontal.Name = "MenuItemWindowTileHorizontal";
            this.MenuItemWindowTileHorizontal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.MenuItemWindowTileHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemWindowTileHorizontal_ItemClick);
            // 
            // MenuItemWindowTileVertical
            // 
            this.MenuItemWindowTileVertical.Caption = "Tile vertical";
            this.MenuItemWindowTileVertical.Glyph = ((System.Drawing.Image)(resources.GetObject("MenuItemWindowTileVertical.Glyph")));
            this.MenuItemWindowTileVertical.Id = 75;
            this.MenuItemWindowTileVertical.Name = "MenuItemWindowTileVertical";
            this.MenuItemWindowTileVertical.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.MenuItemWindowTileVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemWindowTileVertical_ItemClick);
            // 
            // MenuItemWindowMdiChildrenList
            // 
            this.MenuItemWindowMdiChildrenList.Caption = "Windows";
            this.MenuItemWindowMdiChildrenList.Id = 72;
            this.MenuItemWindowMdiChildrenList.Name = "MenuItemWindowMdiChildrenList";
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.Caption = "Help";
            this.MenuItemHelp.Id = 19;
            this.MenuItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemHelpInfo)});
            this.MenuItemHelp.Name = "MenuItemHelp";
            // 
            // MenuItemHelpInfo
            // 
            this.MenuItemHelpInfo.Caption = "Info ...";
            this.MenuItemHelpInfo.Id = 20;
            this.MenuItemHelpInfo.Name = "MenuItemHelpInfo";
            this.MenuItemHelpInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemHelpInfo_ItemClick);
            // 
            // MenuItemDeveloper
            // 
            this.MenuItemDeveloper.Caption = "Developer";
            this.MenuItemDeveloper.Id = 40;
            this.MenuItemDeveloper.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeveloperViewLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeveloperResizeTo1024x768, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeveloperResizeTo1280x1024),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuItemDeveloperShowFormMessageAsError, true)});
            this.MenuItemDeveloper.Name = "MenuItemDeveloper";
            this.MenuItemDeveloper.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // MenuItemDeveloperViewLayout
            // 
            this.MenuItemDeveloperViewLayout.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.MenuItemDeveloperViewLayout.Caption = "View Layout";
            this.MenuItemDeveloperViewLayout.Id = 42;
            this.MenuItemDeveloperViewLayout.Name = "MenuItemDeveloperViewLayout";
            this.MenuItemDeveloperViewLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeveloperViewLayout_ItemClick);
            // 
            // MenuItemDeveloperResizeTo1024x768
            // 
            this.MenuItemDeveloperResizeTo1024x768.Caption = "ResizeTo1024x768";
            this.MenuItemDeveloperResizeTo1024x768.Id = 44;
            this.MenuItemDeveloperResizeTo1024x768.Name = "MenuItemDeveloperResizeTo1024x768";
            this.MenuItemDeveloperResizeTo1024x768.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeveloperRezizeTo1024x768_ItemClick);
            // 
            // MenuItemDeveloperResizeTo1280x1024
            // 
            this.MenuItemDeveloperResizeTo1280x1024.Caption = "ResizeTo1280x1024";
            this.MenuItemDeveloperResizeTo1280x1024.Id = 45;
            this.MenuItemDeveloperResizeTo1280x1024.Name = "MenuItemDeveloperResizeTo1280x1024";
            this.MenuItemDeveloperResizeTo1280x1024.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeveloperResizeTo1280x1024_ItemClick);
            // 
            // MenuItemDeveloperShowFormMessageAsError
            // 
            this.MenuItemDeveloperShowFormMessageAsError.Caption = "Show FormMessage as Error Message";
            this.MenuItemDeveloperShowFormMessageAsError.Id = 84;
            this.MenuItemDeveloperShowFormMessageAsError.Name = "MenuItemDeveloperShowFormMessageAsError";
            this.MenuItemDeveloperShowFormMessageAsError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemDeveloperShowFormMessageAsError_ItemClick);
            // 
            // BarStatus
            // 
            this.BarStatus.BarName = "BarStatus";
            this.BarStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.BarStatus.DockCol = 0;
            this.BarStatus.DockRow = 0;
            this.BarStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.BarStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemProjectValidation),
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemMainWindowSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemAccessLevel)});
            this.BarStatus.OptionsBar.AllowQuickCustomization = false;
            this.BarStatus.OptionsBar.DrawDragBorder = false;
            this.BarStatus.OptionsBar.UseWholeRow = true;
            this.BarStatus.Text = "Status bar";
            // 
            // StatusBarItemMessage
            // 
            this.StatusBarItemMessage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.StatusBarItemMessage.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.StatusBarItemMessage.Caption = "Message";
            this.StatusBarItemMessage.Id = 63;
            this.StatusBarItemMessage.Name = "StatusBarItemMessage";
            this.StatusBarItemMessage.RightIndent = 5;
            this.StatusBarItemMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            this.StatusBarItemMessage.Width = 32;
            // 
            // StatusBarItemProjectValidation
            // 
            this.StatusBarItemProjectValidation.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.StatusBarItemProjectValidation.Caption = "Validation";
            this.StatusBarItemProjectValidation.Glyph = ((System.Drawing.Image)(resources.GetObject("StatusBarItemProjectValidation.Glyph")));
            this.StatusBarItemProjectValidation.Id = 67;
            this.StatusBarItemProjectValidation.Name = "StatusBarItemProjectValidation";
            this.StatusBarItemProjectValidation.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.StatusBarItemProjectValidation.RightIndent = 2;
            this.StatusBarItemProjectValidation.TextAlignment = System.Drawing.StringAlignment.Near;
            this.StatusBarItemProjectValidation.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // StatusBarItemMainWindowSize
            // 
            this.StatusBarItemMainWindowSize.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.StatusBarItemMainWindowSize.Caption = "WindowSize";
            this.StatusBarItemMainWindowSize.Glyph = ((System.Drawing.Image)(resources.GetObject("StatusBarItemMainWindowSize.Glyph")));
            this.StatusBarItemMainWindowSize.Id = 43;
            this.StatusBarItemMainWindowSize.Name = "StatusBarItemMainWindowSize";
            this.StatusBarItemMainWindowSize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.StatusBarItemMainWindowSize.RightIndent = 2;
            this.StatusBarItemMainWindowSize.TextAlignment = System.Drawing.StringAlignment.Near;
            this.StatusBarItemMainWindowSize.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // StatusBarItemAccessLevel
            // 
            this.StatusBarItemAccessLevel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.StatusBarItemAccessLevel.Caption = "Access Level";
            this.StatusBarItemAccessLevel.Glyph = ((System.Drawing.Image)(resources.GetObject("StatusBarItemAccessLevel.Glyph")));
            this.StatusBarItemAccessLevel.Id = 31;
            this.StatusBarItemAccessLevel.Name = "StatusBarItemAccessLevel";
            this.StatusBarItemAccessLevel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.StatusBarItemAccessLevel.RightIndent = 5;
            this.StatusBarItemAccessLevel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // BarMenuLogo
            // 
            this.BarMenuLogo.BarName = "BarMenuLogo";
            this.BarMenuLogo.DockCol = 0;
            this.BarMenuLogo.DockRow = 0;
            this.BarMenuLogo.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.BarMenuLogo.FloatLocation = new System.Drawing.Point(847, 375);
            this.BarMenuLogo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ToolButtonLogo)});
            this.BarMenuLogo.OptionsBar.AllowQuickCustomization = false;
            this.BarMenuLogo.OptionsBar.AllowRename = true;
            this.BarMenuLogo.OptionsBar.DrawDragBorder = false;
            this.BarMenuLogo.StandaloneBarDockControl = this.StandaloneBarDockControlLogo;
            this.BarMenuLogo.Text = "BarMenuLogo";
            // 
            // ToolButtonLogo
            // 
            this.ToolButtonLogo.Caption = "ToolButtonLogo";
            this.ToolButtonLogo.Id = 32;
            this.ToolButtonLogo.Name = "ToolButtonLogo";
            this.ToolButtonLogo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolButtonLogo_ItemClick);
            // 
            // StandaloneBarDockControlLogo
            // 
            this.StandaloneBarDockControlLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StandaloneBarDockControlLogo.AutoSize = true;
            this.StandaloneBarDockControlLogo.Location = new System.Drawing.Point(801, 0);
            this.StandaloneBarDockControlLogo.Name = "StandaloneBarDockControlLogo";
            this.StandaloneBarDockControlLogo.Size = new System.Drawing.Size(129, 24);
            this.StandaloneBarDockControlLogo.Text = "standaloneBarDockControl1";
            // 
            // BarAndDockingController
            // 
            this.BarAndDockingController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.BarAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.BarAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // DockManager
            // 
            this.DockManager.Controller = this.BarAndDockingController;
            this.DockManager.Form = this;
            this.DockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.PanelContainerDockingRight,
            this.PanelContainerDockingBottom});
            this.DockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // PanelContainerDockingRight
            // 
            this.PanelContainerDockingRight.ActiveChild = this.DockPanelMxDDExplorer;
            this.PanelContainerDockingRight.Controls.Add(this.DockPanelMxDDExplorer);
            this.PanelContainerDockingRight.Controls.Add(this.DockPanelDeveloperContextInfo);
            this.PanelContainerDockingRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.PanelContainerDockingRight.FloatVertical = true;
            this.PanelContainerDockingRight.ID = new System.Guid("1852b934-4c78-47e8-81a7-37ffe62507c5");
            this.PanelContainerDockingRight.Location = new System.Drawing.Point(702, 56);
            this.PanelContainerDockingRight.Name = "PanelContainerDockingRight";
            this.PanelContainerDockingRight.Size = new System.Drawing.Size(233, 409);
            this.PanelContainerDockingRight.Tabbed = true;
            this.PanelContainerDockingRight.Text = "panelContainer1";
            // 
            // DockPanelMxDDExplorer
            // 
            this.DockPanelMxDDExplorer.Controls.Add(this.controlContainer2);
            this.DockPanelMxDDExplorer.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.DockPanelMxDDExplorer.FloatVertical = true;
            this.DockPanelMxDDExplorer.ID = new System.Guid("9d40896f-acb6-4571-b84a-00c2cc30413c");
            this.DockPanelMxDDExplorer.Location = new System.Drawing.Point(3, 20);
            this.DockPanelMxDDExplorer.Name = "DockPanelMxDDExplorer";
            this.DockPanelMxDDExplorer.Size = new System.Drawing.Size(227, 543);
            this.DockPanelMxDDExplorer.TabStop = false;
            this.DockPanelMxDDExplorer.Text = "Developer: mxDD Explorer";
            this.DockPanelMxDDExplorer.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.DockPanelMxDDExplorer_ClosedPanel);
            // 
            // controlContainer2
            // 
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(227, 543);
            this.controlContainer2.TabIndex = 0;
            // 
            // DockPanelDeveloperContextInfo
            // 
            this.DockPanelDeveloperContextInfo.Controls.Add(this.controlContainer5);
            this.DockPanelDeveloperContextInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.DockPanelDeveloperContextInfo.FloatVertical = true;
            this.DockPanelDeveloperContextInfo.ID = new System.Guid("fc8b5a42-de61-46a8-ba9b-d132d9d43635");
            this.DockPanelDeveloperContextInfo.Location = new System.Drawing.Point(3, 20);
            this.DockPanelDeveloperContextInfo.Name = "DockPanelDeveloperContextInfo";
            this.DockPanelDeveloperContextInfo.Size = new System.Drawing.Size(227, 543);
            this.DockPanelDeveloperContextInfo.Text = "Developer: Context Information";
            this.DockPanelDeveloperContextInfo.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.DockPanelDeveloperContextInfo_ClosedPanel);
            // 
            // controlContainer5
            // 
            this.controlContainer5.Location = new System.Drawing.Point(0, 0);
            this.controlContainer5.Name = "controlContainer5";
            this.controlContainer5.Size = new System.Drawing.Size(227, 543);
            this.controlContainer5.TabIndex = 0;
            // 
            // PanelContainerDockingBottom
            // 
            this.PanelContainerDockingBottom.ActiveChild = this.DockPanelContextHelp;
            this.PanelContainerDockingBottom.Controls.Add(this.DockPanelContextHelp);
            this.PanelContainerDockingBottom.Controls.Add(this.DockPanelValidation);
            this.PanelContainerDockingBottom.Controls.Add(this.DockPanelMessages);
            this.PanelContainerDockingBottom.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.PanelContainerDockingBottom.FloatVertical = true;
            this.PanelContainerDockingBottom.ID = new System.Guid("b0954593-2ee2-42dc-8493-2ea7a3ea6f22");
            this.PanelContainerDockingBottom.Location = new System.Drawing.Point(0, 465);
            this.PanelContainerDockingBottom.Name = "PanelContainerDockingBottom";
            this.PanelContainerDockingBottom.Size = new System.Drawing.Size(935, 180);
            this.PanelContainerDockingBottom.Tabbed = true;
            this.PanelContainerDockingBottom.Text = "panelContainer2";
            // 
            // DockPanelContextHelp
            // 
            this.DockPanelContextHelp.Controls.Add(this.controlContainer1);
            this.DockPanelContextHelp.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.DockPanelContextHelp.FloatVertical = true;
            this.DockPanelContextHelp.ID = new System.Guid("0f098e90-cf16-49fb-8f80-15e6090fb1e4");
            this.DockPanelContextHelp.Location = new System.Drawing.Point(3, 20);
            this.DockPanelContextHelp.Name = "DockPanelContextHelp";
            this.DockPanelContextHelp.Size = new System.Drawing.Size(696, 134);
            this.DockPanelContextHelp.TabStop = false;
            this.DockPanelContextHelp.Text = "Context Help";
            this.DockPanelContextHelp.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.DockPanelContextHelp_ClosedPanel);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(696, 134);
            this.controlContainer1.TabIndex = 0;
            // 
            // DockPanelValidation
            // 
            this.DockPanelValidation.Controls.Add(this.controlContainer3);
            this.DockPanelValidation.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.DockPanelValidation.ID = new System.Guid("1408d3ef-9e6a-4cb6-a451-cb0e0adc9f24");
            this.DockPanelValidation.Location = new System.Drawing.Point(3, 20);
            this.DockPanelValidation.Name = "DockPanelValidation";
            this.DockPanelValidation.Size = new System.Drawing.Size(696, 134);
            this.DockPanelValidation.TabStop = false;
            this.DockPanelValidation.Text = "Validation";
            this.DockPanelValidation.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.DockPanelValidation_ClosedPanel);
            // 
            // controlContainer3
            // 
            this.controlContainer3.Location = new System.Drawing.Point(0, 0);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(696, 134);
            this.controlContainer3.TabIndex = 0;
            // 
            // DockPanelMessages
            // 
            this.DockPanelMessages.Controls.Add(this.controlContainer4);
            this.DockPanelMessages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.DockPanelMessages.ID = new System.Guid("ac213a7b-6e0f-458d-bddb-f3989e9d3171");
            this.DockPanelMessages.Location = new System.Drawing.Point(3, 20);
            this.DockPanelMessages.Name = "DockPanelMessages";
            this.DockPanelMessages.Size = new System.Drawing.Size(696, 134);
            this.DockPanelMessages.TabStop = false;
            this.DockPanelMessages.Text = "Messages";
            this.DockPanelMessages.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.DockPanelMessages_ClosedPanel);
            // 
            // controlContainer4
            // 
            this.controlContainer4.Location = new System.Drawing.Point(0, 0);
            this.controlContainer4.Name = "controlContainer4";
            this.controlContainer4.Size = new System.Drawing.Size(696, 134);
            this.controlContainer4.TabIndex = 0;
            // 
            // TimerStartup
            // 
            this.TimerStartup.Tick += new System.EventHandler(this.TimerStartup_Tick);
            // 
            // PanelMain
            // 
            this.PanelMain.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PanelMain.Appearance.Options.UseBackColor = true;
            this.PanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PanelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 56);
            this.PanelMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.PanelMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(702, 409);
            this.PanelMain.TabIndex = 7;
            // 
            // TimerUpdateMenu
            // 
            this.TimerUpdateMenu.Enabled = true;
            this.TimerUpdateMenu.Interval = 500;
            this.TimerUpdateMenu.Tick += new System.EventHandler(this.TimerUpdateMenu_Tick);
            // 
            // ImageListStatusBar
            // 
            this.ImageListStatusBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListStatusBar.ImageStream")));
            this.ImageListStatusBar.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListStatusBar.Images.SetKeyName(0, "OK 16x16__.png");
            this.ImageListStatusBar.Images.SetKeyName(1, "Error Sat50 16x16.png");
            this.ImageListStatusBar.Images.SetKeyName(2, "Error Sat150 16x16.png");
            // 
            // TabbedMdiManager
            // 
            this.TabbedMdiManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;
            this.TabbedMdiManager.Controller = this.BarAndDockingController;
            this.TabbedMdiManager.MdiParent = this;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 670);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.StandaloneBarDockControlLogo);
            this.Controls.Add(this.PanelContainerDockingRight);
            this.Controls.Add(this.PanelContainerDockingBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).EndInit();
            this.PanelContainerDockingRight.ResumeLayout(false);
            this.DockPanelMxDDExplorer.ResumeLayout(false);
            this.DockPanelDeveloperContextInfo.ResumeLayout(false);
            this.PanelContainerDockingBottom.ResumeLayout(false);
            this.DockPanelContextHelp.ResumeLayout(false);
            this.DockPanelValidation.ResumeLayout(false);
            this.DockPanelMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedMdiManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
