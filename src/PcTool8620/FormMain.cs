/*
 * Holds the state of the application's main window, a DevExpress XtraForm split across partial
 * class files. Three plain fields keep the current content form, a caption string and the
 * command-line arguments. The remaining fields reference the window's user-interface components: a
 * DevExpress bar manager with its bars, menus, toolbar buttons and status items, a dock manager
 * with its panels, a tabbed MDI manager, file and folder dialogs, and two timers. The class
 * declares fields only, and every one of them is null until it is assigned, so each must be
 * created before any code uses it.
 */
using System.Resources;
using System.Windows.Forms;
using System.Web;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using Microsoft.Win32;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using PcTool8620;

namespace PcTool8620
{
	public partial class FormMain : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// A single reference, so it can point to only one FormContentBase object at a time.
		/// </summary>
		FormContentBase m_FormContent;
		string 			m_Caption;
		/// <summary>
		/// Null until assigned, which is not the same as an empty array; code reading it has to
		/// tell the two apart.
		/// </summary>
		string[] 		m_CommandLineArgs;

		/// <summary>
		/// The DevExpress BarManager owns the Bar objects and bar items below, and the four
		/// BarDockControls are the areas along the form's top, bottom, left and right edges where
		/// bars can dock.
		/// </summary>
		private DevExpress.XtraBars.BarManager BarManager;
		private DevExpress.XtraBars.Bar BarToolbuttons;
		private DevExpress.XtraBars.Bar BarMenuMain;
		private DevExpress.XtraBars.Bar BarStatus;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		/// <summary>
		/// The DockManager controls the DockPanel fields, and each ControlContainer is the client
		/// area that holds a panel's content.
		/// </summary>
		private DevExpress.XtraBars.Docking.DockManager DockManager;
		/// <summary>
		/// Gives the bar manager and the dock manager one shared set of look-and-feel settings, so
		/// their appearance is changed in a single place.
		/// </summary>
		private DevExpress.XtraBars.BarAndDockingController BarAndDockingController;
		private DevExpress.XtraBars.BarSubItem MenuItemFile;
		/// <summary>
		/// Toolbar buttons of type BarLargeButtonItem mostly mirror a menu BarButtonItem with a
		/// matching name, such as ToolButtonFileProjectNew and MenuItemFileProjectNew.
		/// </summary>
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonFileProjectNew;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileProjectNew;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileProjectOpen;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileProjectClose;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileProjectSave;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileProjectSaveAs;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileExit;
		private DevExpress.XtraBars.BarSubItem MenuItemLogin;
		private DevExpress.XtraBars.BarButtonItem MenuItemLoginLogin;
		private DevExpress.XtraBars.BarButtonItem MenuItemLoginLogout;
		private DevExpress.XtraBars.BarSubItem MenuItemExtras;
		private DevExpress.XtraBars.BarSubItem MenuItemExtrasLanguage;
		private DevExpress.XtraBars.BarSubItem MenuItemHelp;
		private DevExpress.XtraBars.BarButtonItem MenuItemHelpInfo;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonFileProjectOpen;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonFileProjectSave;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonFileProjectSaveAs;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLoginLogin;
		private DevExpress.XtraBars.BarStaticItem StatusBarItemAccessLevel;
		private DevExpress.XtraBars.Bar BarMenuLogo;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLogo;
		/// <summary>
		/// Unlike the four edge dock controls, a StandaloneBarDockControl can be placed anywhere on
		/// the form to host a bar.
		/// </summary>
		private DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControlLogo;
		/// <summary>
		/// Windows Forms timers raise Tick on the UI thread, so handlers can work with the form's
		/// controls directly.
		/// </summary>
		private System.Windows.Forms.Timer TimerStartup;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
		private DevExpress.XtraBars.Docking.DockPanel PanelContainerDockingBottom;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
		private DevExpress.XtraBars.BarSubItem MenuItemView;
		private DevExpress.XtraBars.BarButtonItem MenuItemViewMxDDExplorer;
		private DevExpress.XtraBars.BarButtonItem MenuItemViewContextHelp;
		private DevExpress.XtraBars.BarButtonItem MenuItemViewValidation;
		private DevExpress.XtraBars.BarButtonItem MenuItemViewMessages;
		private DevExpress.XtraBars.BarButtonItem MenuItemLoginChangePassword;
		private System.Windows.Forms.OpenFileDialog OpenFileDialogProject;
		/// <summary>
		/// Public, unlike most fields, so code outside this class can reach the main panel.
		/// </summary>
		public DevExpress.XtraEditors.PanelControl PanelMain;
		private DevExpress.XtraBars.BarSubItem MenuItemDeveloper;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeveloperViewLayout;
		/// <summary>
		/// These dock panels are public, so other classes can show, hide or fill them.
		/// </summary>
		public DevExpress.XtraBars.Docking.DockPanel DockPanelContextHelp;
		public DevExpress.XtraBars.Docking.DockPanel DockPanelMxDDExplorer;
		public DevExpress.XtraBars.Docking.DockPanel DockPanelMessages;
		public DevExpress.XtraBars.Docking.DockPanel DockPanelValidation;
		private DevExpress.XtraBars.BarStaticItem StatusBarItemMainWindowSize;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeveloperResizeTo1024x768;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeveloperResizeTo1280x1024;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileConfigFileSave;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileConfigFileImport;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileParamFileImport;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileActiveParamFileSave;
		private System.Windows.Forms.SaveFileDialog SaveFileDialogProject;
		private System.Windows.Forms.Timer TimerUpdateMenu;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonFileSaveAll;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileSaveAll;
		private System.Windows.Forms.OpenFileDialog OpenFileDialogImportFile;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileParamFileAddExisting;
		private System.Windows.Forms.OpenFileDialog OpenFileDialogAddParamFile;
		private DevExpress.XtraBars.BarButtonItem MenuItemViewDeveloperContextInfo;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer5;
		public DevExpress.XtraBars.Docking.DockPanel DockPanelDeveloperContextInfo;
		private DevExpress.XtraBars.BarButtonItem MenuItemFilePrint;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonFilePrint;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileParamFileAddNew;
		/// <summary>
		/// Five separate buttons cover levels 0 through 4, one for each level.
		/// </summary>
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLoginLoginLevel0;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLoginLoginLevel1;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLoginLoginLevel2;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLoginLoginLevel3;
		private DevExpress.XtraBars.BarLargeButtonItem ToolButtonLoginLoginLevel4;
		private DevExpress.XtraBars.BarStaticItem StatusBarItemMessage;
		private DevExpress.XtraBars.BarButtonItem MenuItemExtrasCreateDocPackage;
		/// <summary>
		/// Selects a folder rather than a file, unlike the three OpenFileDialog fields and the
		/// SaveFileDialog.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialogCreateDocPackage;
		private DevExpress.XtraBars.BarStaticItem StatusBarItemProjectValidation;
		/// <summary>
		/// An ImageList holding images for the status bar.
		/// </summary>
		private System.Windows.Forms.ImageList ImageListStatusBar;
		private DevExpress.XtraBars.BarSubItem MenuItemDevice;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeviceConnectionNew;
		private DevExpress.XtraBars.BarSubItem MenuItemWindow;
		/// <summary>
		/// A BarMdiChildrenListItem builds its list of open MDI child windows by itself, so no code
		/// has to keep that list up to date.
		/// </summary>
		private DevExpress.XtraBars.BarMdiChildrenListItem MenuItemWindowMdiChildrenList;
		private DevExpress.XtraBars.BarButtonItem MenuItemWindowCascade;
		private DevExpress.XtraBars.BarButtonItem MenuItemWindowTileHorizontal;
		private DevExpress.XtraBars.BarButtonItem MenuItemWindowTileVertical;
		private DevExpress.XtraBars.BarButtonItem MenuItemWindowTabbedMDI;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeviceConnectionClose;
		private DevExpress.XtraBars.BarSubItem MenuItemData;
		private DevExpress.XtraBars.BarButtonItem MenuItemDataEvaluationNew;
		private DevExpress.XtraBars.BarButtonItem MenuItemDataEvaluationClose;
		private DevExpress.XtraBars.BarButtonItem MenuItemFileProjectConvert;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeviceDeviceManagementOpen;
		private DevExpress.XtraBars.BarButtonItem MenuItemDeviceDeviceManagementClose;
		/// <summary>
		/// The XtraTabbedMdiManager shows MDI child windows as tabs instead of separate floating
		/// windows.
		/// </summary>
		private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager TabbedMdiManager;
		private DevExpress.XtraBars.Docking.DockPanel PanelContainerDockingRight;
        private DevExpress.XtraBars.BarButtonItem MenuItemDeveloperShowFormMessageAsError;
	}
}
