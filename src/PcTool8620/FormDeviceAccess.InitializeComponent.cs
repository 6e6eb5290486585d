/*
 * Creates the form's controls, suspends their layout, sets up the navigation bar, then continues
 * through five further setup methods.
 */
#pragma warning disable 1591
#pragma warning disable 1587

namespace PcTool8620
{
  public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
  {
    protected override void Dispose(bool disposing)
    {
      // The timers and bar manager were registered with components, so disposing it releases them
      // too.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }




    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.NavBarControl = new DevExpress.XtraNavBar.NavBarControl();
      this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
      this.TextEditStateMachineFirmwareUpdateState = new DevExpress.XtraEditors.TextEdit();
      this.LabelStateMachineFirmwareUpdateState = new DevExpress.XtraEditors.LabelControl();
      this.TextEditStateMachineRequestLogfilesState = new DevExpress.XtraEditors.TextEdit();
      this.LabelStateMachineRequestLogfilesState = new DevExpress.XtraEditors.LabelControl();
      this.LabelControlStateMachineCycle = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.TrackBarStateMachineCycle = new DevExpress.XtraEditors.TrackBarControl();
      this.TextEditStateMachineRemoteControlState = new DevExpress.XtraEditors.TextEdit();
      this.LabelStateMachineRemoteControlState = new DevExpress.XtraEditors.LabelControl();
      this.TextEditStateMachineTopLevelAction = new DevExpress.XtraEditors.TextEdit();
      this.LabelStateMachineTopLevelAction = new DevExpress.XtraEditors.LabelControl();
      this.TextEditStateMachineCounter = new DevExpress.XtraEditors.TextEdit();
      this.LabelStateMachineCounter = new DevExpress.XtraEditors.LabelControl();
      this.NavBarGroupConnection = new DevExpress.XtraNavBar.NavBarGroup();
      this.NavBarItemConnection = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemDeviceInfo = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemLogin = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemLogout = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarGroupRemoteControl = new DevExpress.XtraNavBar.NavBarGroup();
      this.NavBarItemRemoteControlStart = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemRemoteControlShowDisplay = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemRemoteControlStop = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarGroupDownload = new DevExpress.XtraNavBar.NavBarGroup();
      this.NavBarItemDownloadConfigFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemDownloadParamFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarGroupUpload = new DevExpress.XtraNavBar.NavBarGroup();
      this.NavBarItemUploadConfigFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemUploadParamFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemUploadLogFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarGroupService = new DevExpress.XtraNavBar.NavBarGroup();
      this.NavBarItemServiceFirmwareUpdate = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemServiceDownloadCalibFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarItemServiceUploadCalibFile = new DevExpress.XtraNavBar.NavBarItem();
      this.NavBarGroupDeveloper = new DevExpress.XtraNavBar.NavBarGroup();
      this.TabControlMain = new DevExpress.XtraTab.XtraTabControl();
      this.TabPageEnterConn = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerEnterConnection = new DevExpress.XtraEditors.XtraScrollableControl();
      this.TableLayoutPanelEnterConnection = new System.Windows.Forms.TableLayoutPanel();
      this.TabControlEnterConn = new DevExpress.XtraTab.XtraTabControl();
      this.TabPageEnterConnDevices = new DevExpress.XtraTab.XtraTabPage();
      this.TableLayoutEnterConnDevicesButtons = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonUseDeviceDataSerial = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonUseDeviceDataModem = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonUseDeviceDataTcpip = new DevExpress.XtraEditors.SimpleButton();
      this.TreeListDevices = new DevExpress.XtraTreeList.TreeList();
      this.TreeListColumnLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnDeviceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnSerialNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnComment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnSerialEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnModemEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnModemNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnTcpipEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnTcpipIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TabPageEnterConnSerial = new DevExpress.XtraTab.XtraTabPage();
      this.TableLayoutPanelEnterConnSerial = new System.Windows.Forms.TableLayoutPanel();
      this.TableLayoutPanelEnterConnSerialButtons = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonEnterConnSerialCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonEnterConnSerialConnect = new DevExpress.XtraEditors.SimpleButton();
      this.ComboBoxConnSerialPort = new DevExpress.XtraEditors.ComboBoxEdit();
      this.ComboBoxConnSerialCommunicationTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
      this.ButtonEnterConnSerialDisconnect = new DevExpress.XtraEditors.SimpleButton();
      this.ComboBoxConnSerialFlowControl = new DevExpress.XtraEditors.ComboBoxEdit();
      this.LabelConnSerialCommunicationTimeout = new DevExpress.XtraEditors.LabelControl();
      this.ComboBoxConnSerialParity = new DevExpress.XtraEditors.ComboBoxEdit();
      this.ComboBoxConnSerialStopBits = new DevExpress.XtraEditors.ComboBoxEdit();
      this.CheckEditConnSerialStandardSettings = new DevExpress.XtraEditors.CheckEdit();
      this.ComboBoxConnSerialBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
      this.LabelConnSerialPort = new DevExpress.XtraEditors.LabelControl();
      this.LabelConnSerialBaudRate = new DevExpress.XtraEditors.LabelControl();
      this.LabelConnSerialStopBits = new DevExpress.XtraEditors.LabelControl();
      this.LabelConnSerialParity = new DevExpress.XtraEditors.LabelControl();
      this.LabelConnSerialFlowControl = new DevExpress.XtraEditors.LabelControl();
      this.TabPageEnterConnModem = new DevExpress.XtraTab.XtraTabPage();
      this.TableLayoutPanelEnterConnModem = new System.Windows.Forms.TableLayoutPanel();
      this.ComboBoxConnModemCommunicationTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
      this.TextEditConnModemInitCommands = new DevExpress.XtraEditors.TextEdit();
      this.ComboBoxConnModemPort = new DevExpress.XtraEditors.ComboBoxEdit();
      this.LabelConnModemInitCommands = new DevExpress.XtraEditors.LabelControl();
      this.ComboBoxConnModemConnectionTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
      this.CheckEditConnModemStandardSettings = new DevExpress.XtraEditors.CheckEdit();
      this.CheckEditConnModemConnectSynchron = new DevExpress.XtraEditors.CheckEdit();
      this.TableLayoutPanelEnterConnModemButtons = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonEnterConnModemConnect = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonEnterConnModemConnectCancel = new DevExpress.XtraEditors.SimpleButton();
      this.LabelConnModemConnectionTimeout = new DevExpress.XtraEditors.LabelControl();
      this.ButtonEnterConnModemDisconnect = new DevExpress.XtraEditors.SimpleButton();
      this.LabelConnModemPort = new DevExpress.XtraEditors.LabelControl();
      this.TextEditConnModemNumber = new DevExpress.XtraEditors.TextEdit();
      this.LabelConnModemNumber = new DevExpress.XtraEditors.LabelControl();
      this.LabelConnModemCommunicationTimeout = new DevExpress.XtraEditors.LabelControl();
      this.PictureBoxConnModemAsync = new System.Windows.Forms.PictureBox();
      this.CheckEditConnModemPulseDial = new DevExpress.XtraEditors.CheckEdit();
      this.TextEditConnModemOutsideLineNumber = new DevExpress.XtraEditors.TextEdit();
      this.LabelConnModemOutsideLineNumber = new DevExpress.XtraEditors.LabelControl();
      this.CheckEditConnModemGetOutsideLine = new DevExpress.XtraEditors.CheckEdit();
      this.TabPageEnterConnTcpip = new DevExpress.XtraTab.XtraTabPage();
      this.TableLayoutPanelEnterConnTcpip = new System.Windows.Forms.TableLayoutPanel();
      this.ComboBoxConnTcpipCommunicationTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
      this.CheckEditConnTcpipStandardSettings = new DevExpress.XtraEditors.CheckEdit();
      this.ComboBoxConnTcpipConnectionTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
      this.LabelConnTcpipPort = new DevExpress.XtraEditors.LabelControl();
      this.TextEditConnTcpipPort = new DevExpress.XtraEditors.TextEdit();
      this.LabelConnTcpipConnectionTimeout = new DevExpress.XtraEditors.LabelControl();
      this.ButtonEnterConnTcpipDisconnect = new DevExpress.XtraEditors.SimpleButton();
      this.LabelConnTcpipIP = new DevExpress.XtraEditors.LabelControl();
      this.LabelConnTcpipCommunicationTimeout = new DevExpress.XtraEditors.LabelControl();
      this.TextEditConnTcpipIP = new DevExpress.XtraEditors.TextEdit();
      this.ButtonEnterConnTcpipConnect = new DevExpress.XtraEditors.SimpleButton();
      this.TabPageInfo = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerInfo = new DevExpress.XtraEditors.XtraScrollableControl();
      this.MemoEditInfo = new DevExpress.XtraEditors.MemoEdit();
      this.TabPageDeviceInfo = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerDeviceInformation = new DevExpress.XtraEditors.XtraScrollableControl();
      this.TableLayoutPanelDeviceInfo = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonDeviceCopyDataToDeviceManagement = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonDeviceAddToDeviceManagement = new DevExpress.XtraEditors.SimpleButton();
      this.TabControlDeviceInfo = new DevExpress.XtraTab.XtraTabControl();
      this.TabPageDeviceInfoDeviceIdentification = new DevExpress.XtraTab.XtraTabPage();
      this.TableLayoutPanelDeviceInfoDeviceIdentification = new System.Windows.Forms.TableLayoutPanel();
      this.TextEditDeviceInfoFirmwareRevision = new DevExpress.XtraEditors.TextEdit();
      this.TextEditDeviceInfoFirmwareId = new DevExpress.XtraEditors.TextEdit();
      this.TextEditDeviceInfoSerialNumber = new DevExpress.XtraEditors.TextEdit();
      this.TextEditDeviceInfoDeviceId = new DevExpress.XtraEditors.TextEdit();
      this.LabelDeviceInfoDeviceId = new DevExpress.XtraEditors.LabelControl();
      this.LabelDeviceInfoSerialNumber = new DevExpress.XtraEditors.LabelControl();
      this.LabelDeviceInfoFirmwareId = new DevExpress.XtraEditors.LabelControl();
      this.LabelDeviceInfoFirmwareRevision = new DevExpress.XtraEditors.LabelControl();
      this.TabPageDeviceInfoProtocol = new DevExpress.XtraTab.XtraTabPage();
      this.TableLayoutPanelDeviceInfoProtocol = new System.Windows.Forms.TableLayoutPanel();
      this.TextEditDeviceInfoProtocolMaxLength = new DevExpress.XtraEditors.TextEdit();
      this.TextEditDeviceInfoProtocolVersion = new DevExpress.XtraEditors.TextEdit();
      this.LabelDeviceInfoProtocolVersion = new DevExpress.XtraEditors.LabelControl();
      this.LabelDeviceInfoProtocolMaxLength = new DevExpress.XtraEditors.LabelControl();
      this.TabPageLogin = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerLogin = new DevExpress.XtraEditors.XtraScrollableControl();
      this.TableLayoutPanelLogin = new System.Windows.Forms.TableLayoutPanel();
      this.TextEditPassword = new DevExpress.XtraEditors.TextEdit();
      this.LabelPassword = new DevExpress.XtraEditors.LabelControl();
      this.ComboBoxAccessLevel = new DevExpress.XtraEditors.ComboBoxEdit();
      this.LabelAccessLevel = new DevExpress.XtraEditors.LabelControl();
      this.PanelLoginButton = new DevExpress.XtraEditors.PanelControl();
      this.ButtonLogout = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonLogin = new DevExpress.XtraEditors.SimpleButton();
      this.TabPageUploadGeneric = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerUploadGeneric = new DevExpress.XtraEditors.XtraScrollableControl();
      this.TableLayoutPanelUploadGeneric = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonCancelUploadGeneric = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonStartUploadGeneric = new DevExpress.XtraEditors.SimpleButton();
      this.TabPageDownloadGeneric = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerDownloadGeneric = new DevExpress.XtraEditors.XtraScrollableControl();
      this.PanelControlDownloadGenericDeveloperMain = new DevExpress.XtraEditors.PanelControl();
      this.PanelControlDownloadGenericDeveloperBottom = new DevExpress.XtraEditors.PanelControl();
      this.RichTextBoxDownloadGenericFileContent = new System.Windows.Forms.RichTextBox();
      this.PanelControlDownloadGenericDeveloperTop = new DevExpress.XtraEditors.PanelControl();
      this.CheckEditDownloadGenericDeveloperLogDifferences = new DevExpress.XtraEditors.CheckEdit();
      this.CheckEditDownloadGenericDeveloperLogParsedLines = new DevExpress.XtraEditors.CheckEdit();
      this.CheckEditDownloadGenericDeveloperLogSentLines = new DevExpress.XtraEditors.CheckEdit();
      this.TableLayoutPanelDownloadGeneric = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonCancelDownloadGeneric = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonStartDownloadGeneric = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonEditDownloadGenericFile = new DevExpress.XtraEditors.ButtonEdit();
      this.LabelDownloadGenericFile = new DevExpress.XtraEditors.LabelControl();
      this.TabPageRemoteControl = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerRemoteControl = new DevExpress.XtraEditors.XtraScrollableControl();
      this.TabPageUploadLogfile = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerUploadLogfile = new DevExpress.XtraEditors.XtraScrollableControl();
      this.GroupControlUploadLogfile = new DevExpress.XtraEditors.GroupControl();
      this.TableLayoutPanelUploadLogfileSettings = new System.Windows.Forms.TableLayoutPanel();
      this.DateEditUploadLogfileEnd = new DevExpress.XtraEditors.DateEdit();
      this.TableLayoutPanelUploadLogfileButtons = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonCancelUploadLogfile = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonDeleteLogfile = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonStartUploadLogfile = new DevExpress.XtraEditors.SimpleButton();
      this.LabelSelectedLogfile = new DevExpress.XtraEditors.LabelControl();
      this.TextEditSelectedLogfile = new DevExpress.XtraEditors.TextEdit();
      this.LabelUploadLogfileDataStart = new DevExpress.XtraEditors.LabelControl();
      this.LabelUploadLogfileDataEnd = new DevExpress.XtraEditors.LabelControl();
      this.CheckEditUploadLogfileFromStart = new DevExpress.XtraEditors.CheckEdit();
      this.CheckEditUploadLogfileToEnd = new DevExpress.XtraEditors.CheckEdit();
      this.DateEditUploadLogfileStart = new DevExpress.XtraEditors.DateEdit();
      this.PanelControlUploadLogfileSpacer = new DevExpress.XtraEditors.PanelControl();
      this.GroupControlLogfileList = new DevExpress.XtraEditors.GroupControl();
      this.TableLayoutPanelLogfileListButtons = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonUpdateLogfileList = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonCancelUpdateLogfileList = new DevExpress.XtraEditors.SimpleButton();
      this.TreeListLogfileList = new DevExpress.XtraTreeList.TreeList();
      this.TreeListColumnLogFilesFilename = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnLogFilesFilesize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnLogFilesDataStart = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnLogFilesDataEnd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TabPageFirmwareUpdate = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerFirmwareUpdate = new DevExpress.XtraEditors.XtraScrollableControl();
      this.TableLayoutPanelFirmwareUpdateSelectFirmware = new System.Windows.Forms.TableLayoutPanel();
      this.TextEditFirmwareUpdateFirmwareRevision = new DevExpress.XtraEditors.TextEdit();
      this.TextEditFirmwareUpdateSerialNumber = new DevExpress.XtraEditors.TextEdit();
      this.LabelFirmwareUpdateFirmwareRevision = new DevExpress.XtraEditors.LabelControl();
      this.LabelFirmwareUpdateSerialNumber = new DevExpress.XtraEditors.LabelControl();
      this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId = new DevExpress.XtraEditors.CheckEdit();
      this.TextEditFirmwareUpdateFirmwareId = new DevExpress.XtraEditors.TextEdit();
      this.ButtonFirmwareUpdateCancel3 = new DevExpress.XtraEditors.SimpleButton();
      this.TextEditFirmwareUpdateDeviceId = new DevExpress.XtraEditors.TextEdit();
      this.TextBoxFirmwareUpdateSelectFirmwareInfo = new System.Windows.Forms.TextBox();
      this.LabelFirmwareUpdateFirmwareId = new DevExpress.XtraEditors.LabelControl();
      this.ButtonFirmwareUpdateStart = new DevExpress.XtraEditors.SimpleButton();
      this.LabelFirmwareUpdateDeviceId = new DevExpress.XtraEditors.LabelControl();
      this.ButtonFirmwareUpdateSelectFile = new DevExpress.XtraEditors.ButtonEdit();
      this.LabeFirmwareUpdateSelectFirmwareFile = new DevExpress.XtraEditors.LabelControl();
      this.TableLayoutPanelFirmwareUpdateConnect = new System.Windows.Forms.TableLayoutPanel();
      this.ComboBoxFirmwareUpdateConnPort = new DevExpress.XtraEditors.ComboBoxEdit();
      this.LabeFirmwareUpdateConnPort = new DevExpress.XtraEditors.LabelControl();
      this.ButtonFirmwareUpdateCancel2 = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonFirmwareUpdateConnNext = new DevExpress.XtraEditors.SimpleButton();
      this.TextBoxFirmwareUpdateConnInfo = new System.Windows.Forms.TextBox();
      this.ComboBoxFirmwareUpdateConnMode = new DevExpress.XtraEditors.ComboBoxEdit();
      this.TableLayoutPanelFirmwareUpdateCurrConn = new System.Windows.Forms.TableLayoutPanel();
      this.LabelFirmwareUpdateCurrConnFirmwareRevision = new DevExpress.XtraEditors.LabelControl();
      this.LabelFirmwareUpdateCurrConnSerialNumber = new DevExpress.XtraEditors.LabelControl();
      this.TextEditFirmwareUpdateCurrConnFirmwareRevision = new DevExpress.XtraEditors.TextEdit();
      this.TextEditFirmwareUpdateCurrConnSerialNumber = new DevExpress.XtraEditors.TextEdit();
      this.TextEditFirmwareUpdateCurrConnFirmwareId = new DevExpress.XtraEditors.TextEdit();
      this.ButtonFirmwareUpdateCancel1 = new DevExpress.XtraEditors.SimpleButton();
      this.TextEditFirmwareUpdateCurrConnDeviceId = new DevExpress.XtraEditors.TextEdit();
      this.ButtonFirmwareUpdateCurrConnNext = new DevExpress.XtraEditors.SimpleButton();
      this.LabelFirmwareUpdateCurrConnFirmwareId = new DevExpress.XtraEditors.LabelControl();
      this.LabelFirmwareUpdateCurrConnDeviceId = new DevExpress.XtraEditors.LabelControl();
      this.TextBoxFirmwareUpdateCurrConnInfo = new System.Windows.Forms.TextBox();
      this.ButtonFirmwareUpdateCurrConnDisconnect = new DevExpress.XtraEditors.SimpleButton();
      this.PanelRight = new DevExpress.XtraEditors.PanelControl();
      this.PanelContent = new DevExpress.XtraEditors.PanelControl();
      this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
      this.StandaloneBarDockControlStatusBar = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.PanelTop = new DevExpress.XtraEditors.PanelControl();
      this.LabelPanelTop = new DevExpress.XtraEditors.LabelControl();
      this.TimerUpdateGUI = new System.Windows.Forms.Timer(this.components);
      this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
      this.StatusBar = new DevExpress.XtraBars.Bar();
      this.StatusBarItemMessage = new DevExpress.XtraBars.BarStaticItem();
      this.StatusBarItemProgressBar = new DevExpress.XtraBars.BarEditItem();
      this.StatusBarProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
      this.StatusBarItemMarqueeProgressBar = new DevExpress.XtraBars.BarEditItem();
      this.StatusBarMarqueeProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
      this.StatusBarItemElapsedTime = new DevExpress.XtraBars.BarStaticItem();
      this.StatusBarItemOnlineState = new DevExpress.XtraBars.BarStaticItem();
      this.StatusBarItemAccessLevel = new DevExpress.XtraBars.BarStaticItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.SaveFileDialogUploadedFile = new System.Windows.Forms.SaveFileDialog();
      this.OpenFileDialogDownloadFile = new System.Windows.Forms.OpenFileDialog();
      this.SplitContainerMain = new DevExpress.XtraEditors.SplitContainerControl();
      this.TimerCommStateMachine = new System.Windows.Forms.Timer(this.components);
      this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.OpenFileDialogFirmwareFile = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.NavBarControl)).BeginInit();
      this.NavBarControl.SuspendLayout();
      this.navBarGroupControlContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineFirmwareUpdateState.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineRequestLogfilesState.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TrackBarStateMachineCycle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TrackBarStateMachineCycle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineRemoteControlState.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineTopLevelAction.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineCounter.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).BeginInit();
      this.TabControlMain.SuspendLayout();
      this.TabPageEnterConn.SuspendLayout();
      this.ScrollContainerEnterConnection.SuspendLayout();
      this.TableLayoutPanelEnterConnection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TabControlEnterConn)).BeginInit();
      this.TabControlEnterConn.SuspendLayout();
      this.TabPageEnterConnDevices.SuspendLayout();
      this.TableLayoutEnterConnDevicesButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TreeListDevices)).BeginInit();
      this.TabPageEnterConnSerial.SuspendLayout();
      this.TableLayoutPanelEnterConnSerial.SuspendLayout();
      this.TableLayoutPanelEnterConnSerialButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialCommunicationTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialFlowControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialParity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialStopBits.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditConnSerialStandardSettings.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialBaudRate.Properties)).BeginInit();
      this.TabPageEnterConnModem.SuspendLayout();
      this.TableLayoutPanelEnterConnModem.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemCommunicationTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditConnModemInitCommands.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemConnectionTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemStandardSettings.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemConnectSynchron.Properties)).BeginInit();
      this.TableLayoutPanelEnterConnModemButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditConnModemNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PictureBoxConnModemAsync)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemPulseDial.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditConnModemOutsideLineNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemGetOutsideLine.Properties)).BeginInit();
      this.TabPageEnterConnTcpip.SuspendLayout();
      this.TableLayoutPanelEnterConnTcpip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnTcpipCommunicationTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditConnTcpipStandardSettings.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnTcpipConnectionTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditConnTcpipPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditConnTcpipIP.Properties)).BeginInit();
      this.TabPageInfo.SuspendLayout();
      this.ScrollContainerInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MemoEditInfo.Properties)).BeginInit();
      this.TabPageDeviceInfo.SuspendLayout();
      this.ScrollContainerDeviceInformation.SuspendLayout();
      this.TableLayoutPanelDeviceInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TabControlDeviceInfo)).BeginInit();
      this.TabControlDeviceInfo.SuspendLayout();
      this.TabPageDeviceInfoDeviceIdentification.SuspendLayout();
      this.TableLayoutPanelDeviceInfoDeviceIdentification.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditDeviceInfoFirmwareRevision.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditDeviceInfoFirmwareId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditDeviceInfoSerialNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditDeviceInfoDeviceId.Properties)).BeginInit();
      this.TabPageDeviceInfoProtocol.SuspendLayout();
      this.TableLayoutPanelDeviceInfoProtocol.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditDeviceInfoProtocolMaxLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditDeviceInfoProtocolVersion.Properties)).BeginInit();
      this.TabPageLogin.SuspendLayout();
      this.ScrollContainerLogin.SuspendLayout();
      this.TableLayoutPanelLogin.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditPassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxAccessLevel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelLoginButton)).BeginInit();
      this.PanelLoginButton.SuspendLayout();
      this.TabPageUploadGeneric.SuspendLayout();
      this.ScrollContainerUploadGeneric.SuspendLayout();
      this.TableLayoutPanelUploadGeneric.SuspendLayout();
      this.TabPageDownloadGeneric.SuspendLayout();
      this.ScrollContainerDownloadGeneric.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelControlDownloadGenericDeveloperMain)).BeginInit();
      this.PanelControlDownloadGenericDeveloperMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelControlDownloadGenericDeveloperBottom)).BeginInit();
      this.PanelControlDownloadGenericDeveloperBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelControlDownloadGenericDeveloperTop)).BeginInit();
      this.PanelControlDownloadGenericDeveloperTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditDownloadGenericDeveloperLogDifferences.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditDownloadGenericDeveloperLogSentLines.Properties)).BeginInit();
      this.TableLayoutPanelDownloadGeneric.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonEditDownloadGenericFile.Properties)).BeginInit();
      this.TabPageRemoteControl.SuspendLayout();
      this.TabPageUploadLogfile.SuspendLayout();
      this.ScrollContainerUploadLogfile.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GroupControlUploadLogfile)).BeginInit();
      this.GroupControlUploadLogfile.SuspendLayout();
      this.TableLayoutPanelUploadLogfileSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditUploadLogfileEnd.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditUploadLogfileEnd.Properties)).BeginInit();
      this.TableLayoutPanelUploadLogfileButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditSelectedLogfile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditUploadLogfileFromStart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditUploadLogfileToEnd.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditUploadLogfileStart.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditUploadLogfileStart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelControlUploadLogfileSpacer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.GroupControlLogfileList)).BeginInit();
      this.GroupControlLogfileList.SuspendLayout();
      this.TableLayoutPanelLogfileListButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TreeListLogfileList)).BeginInit();
      this.TabPageFirmwareUpdate.SuspendLayout();
      this.ScrollContainerFirmwareUpdate.SuspendLayout();
      this.TableLayoutPanelFirmwareUpdateSelectFirmware.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateFirmwareRevision.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateSerialNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateFirmwareId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateDeviceId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonFirmwareUpdateSelectFile.Properties)).BeginInit();
      this.TableLayoutPanelFirmwareUpdateConnect.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxFirmwareUpdateConnPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ComboBoxFirmwareUpdateConnMode.Properties)).BeginInit();
      this.TableLayoutPanelFirmwareUpdateCurrConn.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateCurrConnFirmwareRevision.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateCurrConnSerialNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateCurrConnFirmwareId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditFirmwareUpdateCurrConnDeviceId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelRight)).BeginInit();
      this.PanelRight.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelContent)).BeginInit();
      this.PanelContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
      this.PanelBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelTop)).BeginInit();
      this.PanelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.StatusBarProgressBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.StatusBarMarqueeProgressBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).BeginInit();
      this.SplitContainerMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // NavBarControl
      // 
      this.NavBarControl.ActiveGroup = this.NavBarGroupConnection;
      this.NavBarControl.AllowDrop = false;
      this.NavBarControl.AllowSelectedLink = true;
      this.NavBarControl.Appearance.Item.Font = new System.Drawing.Font("Tahoma", 9F);
      this.NavBarControl.Appearance.Item.ForeColor = System.Drawing.Color.Black;
      this.NavBarControl.Appearance.Item.Options.UseFont = true;
      this.NavBarControl.Appearance.Item.Options.UseForeColor = true;
      this.NavBarControl.Appearance.ItemActive.Font = new System.Drawing.Font("Tahoma", 9F);
      this.NavBarControl.Appearance.ItemActive.ForeColor = System.Drawing.Color.Black;
      this.NavBarControl.Appearance.ItemActive.Options.UseFont = true;
      this.NavBarControl.Appearance.ItemActive.Options.UseForeColor = true;
      this.NavBarControl.Appearance.ItemDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
      this.NavBarControl.Appearance.ItemDisabled.ForeColor = System.Drawing.Color.DimGray;
      this.NavBarControl.Appearance.ItemDisabled.Options.UseFont = true;
      this.NavBarControl.Appearance.ItemDisabled.Options.UseForeColor = true;
      this.NavBarControl.Appearance.ItemHotTracked.Font = new System.Drawing.Font("Tahoma", 9F);
      this.NavBarControl.Appearance.ItemHotTracked.Options.UseFont = true;
      this.NavBarControl.Appearance.ItemPressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
      this.NavBarControl.Appearance.ItemPressed.ForeColor = System.Drawing.Color.Black;
      this.NavBarControl.Appearance.ItemPressed.Options.UseFont = true;
      this.NavBarControl.Appearance.ItemPressed.Options.UseForeColor = true;
      this.NavBarControl.ContentButtonHint = null;
      this.NavBarControl.Controls.Add(this.navBarGroupControlContainer1);
      this.NavBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.NavBarControl.Font = new System.Drawing.Font("Tahoma", 7.471698F);
      this.NavBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.NavBarGroupConnection,
            this.NavBarGroupRemoteControl,
            this.NavBarGroupDownload,
            this.NavBarGroupUpload,
            this.NavBarGroupService,
            this.NavBarGroupDeveloper});
      this.NavBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.NavBarItemConnection,
            this.NavBarItemLogin,
            this.NavBarItemDeviceInfo,
            this.NavBarItemLogout,
            this.NavBarItemDownloadConfigFile,
            this.NavBarItemDownloadParamFile,
            this.NavBarItemServiceDownloadCalibFile,
            this.NavBarItemUploadConfigFile,
            this.NavBarItemUploadParamFile,
            this.NavBarItemServiceUploadCalibFile,
            this.NavBarItemUploadLogFile,
            this.NavBarItemRemoteControlStart,
            this.NavBarItemRemoteControlShowDisplay,
            this.NavBarItemRemoteControlStop,
            this.NavBarItemServiceFirmwareUpdate});
      this.NavBarControl.Location = new System.Drawing.Point(0, 0);
      this.NavBarControl.Name = "NavBarControl";
      this.NavBarControl.OptionsNavPane.ExpandedWidth = 216;
      this.NavBarControl.OptionsNavPane.ShowExpandButton = false;
      this.NavBarControl.OptionsNavPane.ShowOverflowPanel = false;
      this.NavBarControl.OptionsNavPane.ShowSplitter = false;
      this.NavBarControl.Size = new System.Drawing.Size(273, 695);
      this.NavBarControl.TabIndex = 0;
      this.NavBarControl.Text = "NavBarControl";
      this.NavBarControl.View = new DevExpress.XtraNavBar.ViewInfo.StandardSkinExplorerBarViewInfoRegistrator("Money Twins");
      // 
      // navBarGroupControlContainer1
      // 
      this.navBarGroupControlContainer1.Controls.Add(this.TextEditStateMachineFirmwareUpdateState);
      this.navBarGroupControlContainer1.Controls.Add(this.LabelStateMachineFirmwareUpdateState);
      this.navBarGroupControlContainer1.Controls.Add(this.TextEditStateMachineRequestLogfilesState);
      this.navBarGroupControlContainer1.Controls.Add(this.LabelStateMachineRequestLogfilesState);
      this.navBarGroupControlContainer1.Controls.Add(this.LabelControlStateMachineCycle);
      this.navBarGroupControlContainer1.Controls.Add(this.labelControl4);
      this.navBarGroupControlContainer1.Controls.Add(this.TrackBarStateMachineCycle);
      this.navBarGroupControlContainer1.Controls.Add(this.TextEditStateMachineRemoteControlState);
      this.navBarGroupControlContainer1.Controls.Add(this.LabelStateMachineRemoteControlState);
      this.navBarGroupControlContainer1.Controls.Add(this.TextEditStateMachineTopLevelAction);
      this.navBarGroupControlContainer1.Controls.Add(this.LabelStateMachineTopLevelAction);
      this.navBarGroupControlContainer1.Controls.Add(this.TextEditStateMachineCounter);
      this.navBarGroupControlContainer1.Controls.Add(this.LabelStateMachineCounter);
      this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
      this.navBarGroupControlContainer1.Size = new System.Drawing.Size(269, 188);
      this.navBarGroupControlContainer1.TabIndex = 0;
      // 
      // TextEditStateMachineFirmwareUpdateState
      // 
      this.TextEditStateMachineFirmwareUpdateState.Location = new System.Drawing.Point(119, 161);
      this.TextEditStateMachineFirmwareUpdateState.Name = "TextEditStateMachineFirmwareUpdateState";
      this.TextEditStateMachineFirmwareUpdateState.Size = new System.Drawing.Size(150, 20);
      this.TextEditStateMachineFirmwareUpdateState.TabIndex = 12;
      this.TextEditStateMachineFirmwareUpdateState.TabStop = false;
      this.TextEditStateMachineFirmwareUpdateState.ToolTip = "Current state of the \"Fimrware update\" statemachine";
      // 
      // LabelStateMachineFirmwareUpdateState
      // 
      this.LabelStateMachineFirmwareUpdateState.Location = new System.Drawing.Point(3, 161);
      this.LabelStateMachineFirmwareUpdateState.Name = "LabelStateMachineFirmwareUpdateState";
      this.LabelStateMachineFirmwareUpdateState.Size = new System.Drawing.Size(69, 13);
      this.LabelStateMachineFirmwareUpdateState.TabIndex = 11;
      this.LabelStateMachineFirmwareUpdateState.Text = "SM_FU_State:";
      // 
      // TextEditStateMachineRequestLogfilesState
      // 
      this.TextEditStateMachineRequestLogfilesState.Location = new System.Drawing.Point(119, 135);
      this.TextEditStateMachineRequestLogfilesState.Name = "TextEditStateMachineRequestLogfilesState";
      this.TextEditStateMachineRequestLogfilesState.Size = new System.Drawing.Size(150, 20);
      this.TextEditStateMachineRequestLogfilesState.TabIndex = 10;
      this.TextEditStateMachineRequestLogfilesState.TabStop = false;
      this.TextEditStateMachineRequestLogfilesState.ToolTip = "Current state of the \"Request Logfiles\" statemachine";
      // 
      // LabelStateMachineRequestLogfilesState
      // 
      this.LabelStateMachineRequestLogfilesState.Location = new System.Drawing.Point(3, 135);
      this.LabelStateMachineRequestLogfilesState.Name = "LabelStateMachineRequestLogfilesState";
      this.LabelStateMachineRequestLogfilesState.Size = new System.Drawing.Size(68, 13);
      this.LabelStateMachineRequestLogfilesState.TabIndex = 9;
      this.LabelStateMachineRequestLogfilesState.Text = "SM_RL_State:";
      // 
      // LabelControlStateMachineCycle
      // 
      this.LabelControlStateMachineCycle.Location = new System.Drawing.Point(119, 3);
      this.LabelControlStateMachineCycle.Name = "LabelControlStateMachineCycle";
      this.LabelControlStateMachineCycle.Size = new System.Drawing.Size(25, 13);
      this.LabelControlStateMachineCycle.TabIndex = 8;
      this.LabelControlStateMachineCycle.Text = "10ms";
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(3, 3);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(50, 13);
      this.labelControl4.TabIndex = 7;
      this.labelControl4.Text = "SM_Cycle:";
      // 
      // TrackBarStateMachineCycle
      // 
      this.TrackBarStateMachineCycle.EditValue = 10;
      this.TrackBarStateMachineCycle.Location = new System.Drawing.Point(0, 3);
      this.TrackBarStateMachineCycle.Name = "TrackBarStateMachineCycle";
      this.TrackBarStateMachineCycle.Properties.LargeChange = 100;
      this.TrackBarStateMachineCycle.Properties.LookAndFeel.SkinName = "Money Twins";
      this.TrackBarStateMachineCycle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.TrackBarStateMachineCycle.Properties.Maximum = 5000;
      this.TrackBarStateMachineCycle.Properties.Minimum = 10;
      this.TrackBarStateMachineCycle.Properties.SmallChange = 10;
      this.TrackBarStateMachineCycle.Properties.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      this.TrackBarStateMachineCycle.Size = new System.Drawing.Size(269, 45);
      this.TrackBarStateMachineCycle.TabIndex = 6;
      this.TrackBarStateMachineCycle.TabStop = false;
      this.TrackBarStateMachineCycle.Value = 10;
      this.TrackBarStateMachineCycle.EditValueChanged += new System.EventHandler(this.TrackBarStateMachineCycle_EditValueChanged);
      // 
      // TextEditStateMachineRemoteControlState
      // 
      this.TextEditStateMachineRemoteControlState.Location = new System.Drawing.Point(119, 110);
      this.TextEditStateMachineRemoteControlState.Name = "TextEditStateMachineRemoteControlState";
      this.TextEditStateMachineRemoteControlState.Size = new System.Drawing.Size(150, 20);
      this.TextEditStateMachineRemoteControlState.TabIndex = 5;
      this.TextEditStateMachineRemoteControlState.TabStop = false;
      this.TextEditStateMachineRemoteControlState.ToolTip = "Current state of the \"Remote Control\" statemachine";
      // 
      // LabelStateMachineRemoteControlState
      // 
      this.LabelStateMachineRemoteControlState.Location = new System.Drawing.Point(3, 110);
      this.LabelStateMachineRemoteControlState.Name = "LabelStateMachineRemoteControlState";
      this.LabelStateMachineRemoteControlState.Size = new System.Drawing.Size(70, 13);
      this.LabelStateMachineRemoteControlState.TabIndex = 4;
      this.LabelStateMachineRemoteControlState.Text = "SM_RC_State:";
      // 
      // TextEditStateMachineTopLevelAction
      // 
      this.TextEditStateMachineTopLevelAction.Location = new System.Drawing.Point(119, 85);
      this.TextEditStateMachineTopLevelAction.Name = "TextEditStateMachineTopLevelAction";
      this.TextEditStateMachineTopLevelAction.Size = new System.Drawing.Size(150, 20);
      this.TextEditStateMachineTopLevelAction.TabIndex = 3;
      this.TextEditStateMachineTopLevelAction.TabStop = false;
      this.TextEditStateMachineTopLevelAction.ToolTip = "Top-level action (top-level statemachine state)";
      // 
      // LabelStateMachineTopLevelAction
      // 
      this.LabelStateMachineTopLevelAction.Location = new System.Drawing.Point(3, 85);
      this.LabelStateMachineTopLevelAction.Name = "LabelStateMachineTopLevelAction";
      this.LabelStateMachineTopLevelAction.Size = new System.Drawing.Size(97, 13);
      this.LabelStateMachineTopLevelAction.TabIndex = 2;
      this.LabelStateMachineTopLevelAction.Text = "SM_TopLevelAction:";
      // 
      // TextEditStateMachineCounter
      // 
      this.TextEditStateMachineCounter.Location = new System.Drawing.Point(119, 60);
      this.TextEditStateMachineCounter.Name = "TextEditStateMachineCounter";
      this.TextEditStateMachineCounter.Size = new System.Drawing.Size(150, 20);
      this.TextEditStateMachineCounter.TabIndex = 1;
      this.TextEditStateMachineCounter.TabStop = false;
      this.TextEditStateMachineCounter.ToolTip = "Statemachine loop counter";
      // 
      // LabelStateMachineCounter
      // 
      this.LabelStateMachineCounter.Location = new System.Drawing.Point(3, 60);
      this.LabelStateMachineCounter.Name = "LabelStateMachineCounter";
      this.LabelStateMachineCounter.Size = new System.Drawing.Size(86, 13);
      this.LabelStateMachineCounter.TabIndex = 0;
      this.LabelStateMachineCounter.Text = "SM_LoopCounter:";
      // 
      // NavBarGroupConnection
      // 
      this.NavBarGroupConnection.Caption = "Connection";
      this.NavBarGroupConnection.Expanded = true;
      this.NavBarGroupConnection.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
      this.NavBarGroupConnection.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemConnection),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemDeviceInfo),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemLogin),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemLogout)});
      this.NavBarGroupConnection.Name = "NavBarGroupConnection";
      // 
      // NavBarItemConnection
      // 
      this.NavBarItemConnection.CanDrag = false;
      this.NavBarItemConnection.Caption = "Connection ...";
      this.NavBarItemConnection.Name = "NavBarItemConnection";
      this.NavBarItemConnection.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemEnterConnection_LinkClicked);
      // 
      // NavBarItemDeviceInfo
      // 
      this.NavBarItemDeviceInfo.CanDrag = false;
      this.NavBarItemDeviceInfo.Caption = "Device information ...";
      this.NavBarItemDeviceInfo.Name = "NavBarItemDeviceInfo";
      this.NavBarItemDeviceInfo.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemDeviceInfo_LinkClicked);
      // 
      // NavBarItemLogin
      // 
      this.NavBarItemLogin.CanDrag = false;
      this.NavBarItemLogin.Caption = "Login ...";
      this.NavBarItemLogin.Name = "NavBarItemLogin";
      this.NavBarItemLogin.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemLogin_LinkClicked);
      // 
      // NavBarItemLogout
      // 
      this.NavBarItemLogout.CanDrag = false;
      this.NavBarItemLogout.Caption = "Logout";
      this.NavBarItemLogout.Name = "NavBarItemLogout";
      this.NavBarItemLogout.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemLogout_LinkClicked);
      // 
      // NavBarGroupRemoteControl
      // 
      this.NavBarGroupRemoteControl.Caption = "Remote Control";
      this.NavBarGroupRemoteControl.Expanded = true;
      this.NavBarGroupRemoteControl.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemRemoteControlStart),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemRemoteControlShowDisplay),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemRemoteControlStop)});
      this.NavBarGroupRemoteControl.Name = "NavBarGroupRemoteControl";
      // 
      // NavBarItemRemoteControlStart
      // 
      this.NavBarItemRemoteControlStart.Caption = "Start";
      this.NavBarItemRemoteControlStart.Name = "NavBarItemRemoteControlStart";
      this.NavBarItemRemoteControlStart.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemRemoteControlStart_LinkClicked);
      // 
      // NavBarItemRemoteControlShowDisplay
      // 
      this.NavBarItemRemoteControlShowDisplay.Caption = "Show display ...";
      this.NavBarItemRemoteControlShowDisplay.Name = "NavBarItemRemoteControlShowDisplay";
      this.NavBarItemRemoteControlShowDisplay.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemRemoteControlShowDisplay_LinkClicked);
      // 
      // NavBarItemRemoteControlStop
      // 
      this.NavBarItemRemoteControlStop.Caption = "Stop";
      this.NavBarItemRemoteControlStop.Name = "NavBarItemRemoteControlStop";
      this.NavBarItemRemoteControlStop.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemRemoteControlStop_LinkClicked);
      // 
      // NavBarGroupDownload
      // 
      this.NavBarGroupDownload.Caption = "Download (PC->Device)";
      this.NavBarGroupDownload.Expanded = true;
      this.NavBarGroupDownload.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemDownloadConfigFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemDownloadParamFile)});
      this.NavBarGroupDownload.Name = "NavBarGroupDownload";
      // 
      // NavBarItemDownloadConfigFile
      // 
      this.NavBarItemDownloadConfigFile.CanDrag = false;
      this.NavBarItemDownloadConfigFile.Caption = "Configuration file ...";
      this.NavBarItemDownloadConfigFile.Name = "NavBarItemDownloadConfigFile";
      this.NavBarItemDownloadConfigFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemDownloadConfigFile_LinkClicked);
      // 
      // NavBarItemDownloadParamFile
      // 
      this.NavBarItemDownloadParamFile.CanDrag = false;
      this.NavBarItemDownloadParamFile.Caption = "Parameter file ...";
      this.NavBarItemDownloadParamFile.Name = "NavBarItemDownloadParamFile";
      this.NavBarItemDownloadParamFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemDownloadParamFile_LinkClicked);
      // 
      // NavBarGroupUpload
      // 
      this.NavBarGroupUpload.Caption = "Upload (PC<-Device)";
      this.NavBarGroupUpload.Expanded = true;
      this.NavBarGroupUpload.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemUploadConfigFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemUploadParamFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemUploadLogFile)});
      this.NavBarGroupUpload.Name = "NavBarGroupUpload";
      // 
      // NavBarItemUploadConfigFile
      // 
      this.NavBarItemUploadConfigFile.CanDrag = false;
      this.NavBarItemUploadConfigFile.Caption = "Configuration file ...";
      this.NavBarItemUploadConfigFile.Name = "NavBarItemUploadConfigFile";
      this.NavBarItemUploadConfigFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemUploadConfigFile_LinkClicked);
      // 
      // NavBarItemUploadParamFile
      // 
      this.NavBarItemUploadParamFile.CanDrag = false;
      this.NavBarItemUploadParamFile.Caption = "Parameter file ...";
      this.NavBarItemUploadParamFile.Name = "NavBarItemUploadParamFile";
      this.NavBarItemUploadParamFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemUploadParamFile_LinkClicked);
      // 
      // NavBarItemUploadLogFile
      // 
      this.NavBarItemUploadLogFile.CanDrag = false;
      this.NavBarItemUploadLogFile.Caption = "Log file ...";
      this.NavBarItemUploadLogFile.Name = "NavBarItemUploadLogFile";
      this.NavBarItemUploadLogFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemUploadLogFile_LinkClicked);
      // 
      // NavBarGroupService
      // 
      this.NavBarGroupService.Caption = "Service";
      this.NavBarGroupService.Expanded = true;
      this.NavBarGroupService.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemServiceFirmwareUpdate),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemServiceDownloadCalibFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.NavBarItemServiceUploadCalibFile)});
      this.NavBarGroupService.Name = "NavBarGroupService";
      this.NavBarGroupService.SelectedLinkIndex = 1;
      // 
      // NavBarItemServiceFirmwareUpdate
      // 
      this.NavBarItemServiceFirmwareUpdate.Caption = "Firmware update ...";
      this.NavBarItemServiceFirmwareUpdate.Name = "NavBarItemServiceFirmwareUpdate";
      this.NavBarItemServiceFirmwareUpdate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemServiceFirmwareUpdate_LinkClicked);
      // 
      // NavBarItemServiceDownloadCalibFile
      // 
      this.NavBarItemServiceDownloadCalibFile.CanDrag = false;
      this.NavBarItemServiceDownloadCalibFile.Caption = "Download calibration file ...";
      this.NavBarItemServiceDownloadCalibFile.Name = "NavBarItemServiceDownloadCalibFile";
      this.NavBarItemServiceDownloadCalibFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemServiceDownloadCalibFile_LinkClicked);
      // 
      // NavBarItemServiceUploadCalibFile
      // 
      this.NavBarItemServiceUploadCalibFile.CanDrag = false;
      this.NavBarItemServiceUploadCalibFile.Caption = "Upload calibration file ...";
      InitializeComponentPart2();
      InitializeComponentPart3();
      InitializeComponentPart4();
      InitializeComponentPart5();
      InitializeComponentPart6();
    }
  }
}
