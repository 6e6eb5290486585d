/*
 * Declares the instance state and the control references of a Windows Forms MDI child that derives
 * from FormMdiChildBase and implements CommandHandler. The fields fall into groups by prefix:
 * connection feature switches, communication and action state, data about the connected device,
 * automatic COM port search, elapsed-time measurement, remote display bookkeeping, login, log file
 * and file transfer data, and the DevExpress and WinForms controls. No field has an initializer.
 * Every bool therefore starts false, every number zero, every DateTime DateTime.MinValue, and
 * every reference, lists and controls included, null until assigned. The two System.Windows.Forms
 * timers raise Tick on the UI thread, so their handlers never overlap with each other or with
 * control event handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Internal;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.Threading;


namespace PcTool8620
{
    /// <summary>
    /// Module to show device access form.
    /// </summary>
    [System.CLSCompliant(false)]
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
    {
        #region Attributes

        /// <summary>
        /// These three switches have no access modifier, so C# makes them private, the same as the
        /// fields marked private further down. Each starts false and stays false until something
        /// assigns true.
        /// </summary>
        bool m_EnableFeatureDeviceAccessConnSerial;
        bool m_EnableFeatureDeviceAccessConnModem;
        bool m_EnableFeatureDeviceAccessConnTcpip;

        /// <summary>
        /// A single bool with no initializer, so it reads false until set.
        /// </summary>
        bool m_NoConnModeEnabled;

    
        /// <summary>
        /// If these state types are enums, an unassigned field holds the value 0, even when no
        /// member is named for 0. A check such as "state == SomeMember" is then only true at start
        /// if that member equals 0.
        /// </summary>
        DeviceAccessVisibleContent m_VisibleContent;
        /// <summary>
        /// A reference field that is null until assigned. Calling any member on it before then
        /// throws NullReferenceException.
        /// </summary>
        SuperComEx m_SuperCommEx;
        DeviceAccessCommState m_CommState;
        DeviceAccessTopLevelAction m_TopLevelAction;
        /// <summary>
        /// Starts false and stays so until assigned; nothing in these declarations ties it to the
        /// firmware-update state field further down.
        /// </summary>
        bool m_FirmwareUpdateInProgress;

        /// <summary>
        /// These five strings start as null, not as text. Concatenation with + treats null as
        /// empty, but calling a member such as Length or Trim on one of them before assignment
        /// throws NullReferenceException.
        /// </summary>
        private string m_ConnectedDevice_DeviceID;
        private string m_ConnectedDevice_Serial;
        private string m_ConnectedDevice_FirmwareID;
        private string m_ConnectedDevice_FirmwareRevision;
        private string m_CurrConnectionSettingsForErrorReport;

        /// <summary>
        /// As a ushort this holds only 0 to 65535 and reads 0 until assigned.
        /// </summary>
        private ushort m_SerialConnCurrComPort;
        /// <summary>
        /// Five fields share the AutoComPortDetection prefix: a running flag, a list of port names,
        /// the current name, a failed flag and a cancel flag. The list is null until a
        /// List&lt;string&gt; is created, so Add or Count on it before then throws. The three flags
        /// all start false.
        /// </summary>
        bool m_AutoComPortDetection_Running;
        List<string> m_AutoComPortDetection_ComPortList;
        string m_AutoComPortDetection_CurrentPort;
        bool m_AutoComPortDetection_CurrentPortFailed;
        bool m_AutoComPortDetection_Cancel;

        /// <summary>
        /// A flag and two timestamps, all unset at start: false and DateTime.MinValue. Subtracting
        /// two DateTime values gives a TimeSpan; a start of 10:00:00 and an end of 10:01:30 on the
        /// same day give 00:01:30.
        /// </summary>
        bool m_TimeMeasurementStarted;
        DateTime m_TimeMeasurementStartTime;
        DateTime m_TimeMeasurementEndTime;

        /// <summary>
        /// Two independent bools, both false at start. Setting one does not change the other.
        /// </summary>
        bool m_CancelConnectingModemAsync;
        bool m_ConnectingModemAsyncFailedDialogShown;

        /// <summary>
        /// A state value plus two flags. The state follows the same zero-default rule as the other
        /// state fields, and the flags start false.
        /// </summary>
        DeviceAccessRemoteControlState m_RemoteControlState;
        bool m_RemoteControlStopRequestedByUser;
        bool m_RemoteControlForceFullDisplayUpdate;

        /// <summary>
        /// The two counts are signed ints that start at 0. Nothing in their declarations keeps the
        /// requested count at or below the available count.
        /// </summary>
        DeviceAccessRequestLogFileNamesState m_RequestLogFileNamesState;
        bool m_RequestLogFileNamesStopRequestedByUser;
        int m_NumberOfAvailableLogFiles;
        int m_NumberOfRequestedLogFiles;
        /// <summary>
        /// The string and the UInt32 form of the current firmware id are separate fields. Assigning
        /// one leaves the other unchanged, so they only match if both are written.
        /// </summary>
        DeviceAccessFirmwareUpdateState m_DeviceAccessFirmwareUpdateState;
        ushort m_FirmwareUpdateSelectedPort;
        string m_FirmwareUpdateCurrentFirmwareIdAsString;
        /// <summary>
        /// UInt32 covers 0 to 4,294,967,295; a negative value cannot be stored here without an
        /// explicit cast.
        /// </summary>
        UInt32 m_FirmwareUpdateCurrentFirmwareId;
        /// <summary>
        /// A ushort counter that starts at 0. In C#'s default unchecked context, decrementing it at
        /// 0 wraps to 65535 instead of going negative.
        /// </summary>
        ushort m_RemainigTimeToRestart;
        /// <summary>
        /// Starts false until assigned.
        /// </summary>
        bool m_CallUpdateFirmwareDone;

        /// <summary>
        /// The two pixel counts and the line count are ints that read 0 until set, so dividing by
        /// any of them before assignment throws DivideByZeroException. Each List&lt;byte&gt; entry
        /// holds 0 to 255, and the list itself is null until created.
        /// </summary>
        DisplayKeyStateInfo m_DisplayKeyStateInfo;
        int m_PixelCountX;
        int m_PixelCountY;
        int m_DisplayLines;
        List<byte> m_DisplayLineState;

        /// <summary>
        /// MxConstants.AccessLevel is a type nested in MxConstants. The password is a ushort, so it
        /// can hold only 0 to 65535. For a text such as 70000, ushort.Parse would throw
        /// OverflowException.
        /// </summary>
        MxConstants.AccessLevel m_DeviceAccessLevel;
        ushort m_DevicePassword;

        /// <summary>
        /// The remembered access level, the remembered password text and the flag all start unset:
        /// the level at its zero value, the string as null and the flag false.
        /// </summary>
        MxConstants.AccessLevel m_LastAutoPassword_AppAccessLevelMin;
        string m_LastAutoPassword;
        bool m_LastDeviceLogin_AutoPasswordUsed;

        /// <summary>
        /// This is the only non-control field that is public, so any class can read or overwrite it
        /// directly. Before the first assignment it holds DateTime.MinValue. For example,
        /// DateTime.Now minus this value yields a TimeSpan of roughly two thousand years rather
        /// than a short interval.
        /// </summary>
        public DateTime m_LastGetLoginLevelTimeStamp;

        /// <summary>
        /// Both are reference fields and are null until an instance is assigned.
        /// </summary>
        MxRemoteControlDisplay m_RemoteControlDisplay;
        LogfileDataCollection m_LogfileDataCollection;
        /// <summary>
        /// Starts null until a name is stored.
        /// </summary>
        string m_LogfileToDelete;
        /// <summary>
        /// UInt32 caps at 4,294,967,295. Under C#'s default unchecked arithmetic, adding past that
        /// wraps around to small values.
        /// </summary>
        UInt32 m_FileTransferFileSize;
        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        string m_FileTransferMessageIfDataReceived;
        

        /// <summary>
        /// An int that starts at 0. Incrementing past 2,147,483,647 wraps to -2,147,483,648 in the
        /// default unchecked context.
        /// </summary>
        int m_StateMachineCounter;

        /// <summary>
        /// Starts false until assigned.
        /// </summary>
        bool m_FormIsClosing;

        /// <summary>
        /// Three separately remembered file names, one per file kind. Each starts null, so code
        /// reading them must allow for no value yet.
        /// </summary>
        string m_DownloadGenericFile_LastConfigFile;
        string m_DownloadGenericFile_LastParamFile;
        string m_DownloadGenericFile_LastCalibFile;

        /// <summary>
        /// Private DateTime that reads DateTime.MinValue until set.
        /// </summary>
        private DateTime m_DevicesListUpdatedTimestamp;


        #endregion

        #region Controls

        /// <summary>
        /// In DevExpress, each NavBarGroup is a collapsible section of a NavBarControl, and
        /// NavBarItem entries are links shown inside groups. Five groups are declared here, and a
        /// sixth, NavBarGroupDeveloper, further down.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl NavBarControl;
        private DevExpress.XtraNavBar.NavBarGroup NavBarGroupConnection;
        private DevExpress.XtraNavBar.NavBarGroup NavBarGroupRemoteControl;
        private DevExpress.XtraNavBar.NavBarGroup NavBarGroupDownload;
        private DevExpress.XtraNavBar.NavBarGroup NavBarGroupUpload;
        private DevExpress.XtraNavBar.NavBarGroup NavBarGroupService;

        private DevExpress.XtraNavBar.NavBarItem NavBarItemConnection;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemDeviceInfo;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemLogin;
       
        /// <summary>
        /// Three XtraTabControl fields are declared: TabControlMain, TabControlEnterConn and
        /// TabControlDeviceInfo. Each shows one XtraTabPage at a time.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl TabControlMain;
        private DevExpress.XtraTab.XtraTabPage TabPageEnterConn;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerEnterConnection;

        private DevExpress.XtraTab.XtraTabPage TabPageDeviceInfo;
        private DevExpress.XtraTab.XtraTabControl TabControlEnterConn;
        private DevExpress.XtraTab.XtraTabPage TabPageEnterConnSerial;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnSerial;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnection;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnSerialConnect;
        private DevExpress.XtraEditors.PanelControl PanelTop;
        /// <summary>
        /// Public, unlike the controls around it, so other classes can reach this label and change
        /// its text or appearance.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl LabelPanelTop;
        private DevExpress.XtraEditors.PanelControl PanelRight;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread only while Enabled is true, at
        /// the interval given in milliseconds. A long-running Tick handler blocks the whole window.
        /// </summary>
        private System.Windows.Forms.Timer TimerUpdateGUI;

        private DevExpress.XtraTab.XtraTabPage TabPageLogin;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerLogin;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelLogin;
        private DevExpress.XtraEditors.SimpleButton ButtonLogout;
        /// <summary>
        /// The login controls include an access-level combo box and a password TextEdit, whose Text
        /// is a string. Converting that text to a number is needed before it can go into a numeric
        /// field such as the ushort password above.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton ButtonLogin;
        private DevExpress.XtraEditors.TextEdit TextEditPassword;
        private DevExpress.XtraEditors.LabelControl LabelPassword;
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxAccessLevel;
        private DevExpress.XtraEditors.LabelControl LabelAccessLevel;
        private DevExpress.XtraEditors.PanelControl PanelLoginButton;
        /// <summary>
        /// A DevExpress BarManager shows its bars in BarDockControl areas. The four standard dock
        /// controls cover the form edges, while a StandaloneBarDockControl can host a bar, such as
        /// the status bar, at any place in the layout.
        /// </summary>
        private DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControlStatusBar;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar StatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// BarStaticItem shows read-only text or an image in a bar. Four static items are declared
        /// for the status bar: message, access level, online state and elapsed time.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem StatusBarItemMessage;
        private DevExpress.XtraBars.BarStaticItem StatusBarItemAccessLevel;
        private DevExpress.XtraBars.BarStaticItem StatusBarItemOnlineState;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemLogout;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemDownloadConfigFile;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemDownloadParamFile;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemServiceDownloadCalibFile;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemUploadConfigFile;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemUploadParamFile;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemServiceUploadCalibFile;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemUploadLogFile;
        /// <summary>
        /// A DevExpress BarEditItem draws its editor through a repository item.
        /// StatusBarItemProgressBar pairs with the RepositoryItemProgressBar on the next line, and
        /// the marquee item pairs with the RepositoryItemMarqueeProgressBar below it, which
        /// animates without a position value.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem StatusBarItemProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar StatusBarProgressBar;
        private DevExpress.XtraBars.BarEditItem StatusBarItemMarqueeProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar StatusBarMarqueeProgressBar;
        private DevExpress.XtraTab.XtraTabPage TabPageUploadGeneric;
        private DevExpress.XtraTab.XtraTabPage TabPageDownloadGeneric;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerUploadGeneric;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelUploadGeneric;
        private DevExpress.XtraEditors.SimpleButton ButtonStartUploadGeneric;
        /// <summary>
        /// This SaveFileDialog and the two OpenFileDialog fields show modally. The chosen path is
        /// only valid when ShowDialog returns DialogResult.OK.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog SaveFileDialogUploadedFile;
        private DevExpress.XtraEditors.SimpleButton ButtonCancelUploadGeneric;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerDownloadGeneric;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelDownloadGeneric;
        private DevExpress.XtraEditors.SimpleButton ButtonCancelDownloadGeneric;
        private DevExpress.XtraEditors.SimpleButton ButtonStartDownloadGeneric;
        private DevExpress.XtraEditors.ButtonEdit ButtonEditDownloadGenericFile;
        /// <summary>
        /// An OpenFileDialog like the firmware one further down; each keeps its own FileName and
        /// filter settings.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OpenFileDialogDownloadFile;
        private DevExpress.XtraEditors.PanelControl PanelContent;
        private DevExpress.XtraEditors.PanelControl PanelBottom;
        private DevExpress.XtraTab.XtraTabPage TabPageInfo;
        private DevExpress.XtraTab.XtraTabPage TabPageRemoteControl;
        private DevExpress.XtraTab.XtraTabPage TabPageUploadLogfile;
        private DevExpress.XtraEditors.LabelControl LabelDownloadGenericFile;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerInfo;
        private DevExpress.XtraEditors.MemoEdit MemoEditInfo;
        /// <summary>
        /// Public, so other classes can reach the split container and change, for example, its
        /// splitter position or panel visibility.
        /// </summary>
        public DevExpress.XtraEditors.SplitContainerControl SplitContainerMain;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemRemoteControlStart;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemRemoteControlShowDisplay;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemRemoteControlStop;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerRemoteControl;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerUploadLogfile;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelUploadLogfileButtons;
        private DevExpress.XtraEditors.SimpleButton ButtonCancelUploadLogfile;
        private DevExpress.XtraEditors.SimpleButton ButtonStartUploadLogfile;
        /// <summary>
        /// The second WinForms timer. It also ticks on the UI thread, so its handler and
        /// TimerUpdateGUI's handler run one after the other, never at the same time.
        /// </summary>
        private System.Windows.Forms.Timer TimerCommStateMachine;
        private DevExpress.XtraTab.XtraTabPage TabPageEnterConnModem;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnModem;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnModemConnect;
        private DevExpress.XtraEditors.TextEdit TextEditConnModemInitCommands;
        
        private DevExpress.XtraEditors.LabelControl LabelConnSerialPort;
        private DevExpress.XtraEditors.LabelControl LabelConnSerialBaudRate;
        private DevExpress.XtraEditors.LabelControl LabelConnSerialStopBits;
        private DevExpress.XtraEditors.LabelControl LabelConnSerialParity;
        private DevExpress.XtraEditors.LabelControl LabelConnSerialFlowControl;
        private DevExpress.XtraEditors.LabelControl LabelConnModemPort;
        private DevExpress.XtraEditors.LabelControl LabelConnModemInitCommands;
        private DevExpress.XtraEditors.LabelControl LabelConnModemNumber;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerDeviceInformation;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelDeviceInfo;
        private DevExpress.XtraTab.XtraTabControl TabControlDeviceInfo;
        private DevExpress.XtraTab.XtraTabPage TabPageDeviceInfoDeviceIdentification;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelDeviceInfoDeviceIdentification;
        private DevExpress.XtraEditors.TextEdit TextEditDeviceInfoFirmwareRevision;
        private DevExpress.XtraEditors.TextEdit TextEditDeviceInfoFirmwareId;
        private DevExpress.XtraEditors.LabelControl LabelDeviceInfoDeviceId;
        private DevExpress.XtraTab.XtraTabPage TabPageDeviceInfoProtocol;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelDeviceInfoProtocol;
        private DevExpress.XtraEditors.TextEdit TextEditDeviceInfoProtocolMaxLength;
        private DevExpress.XtraEditors.TextEdit TextEditDeviceInfoProtocolVersion;
        private DevExpress.XtraEditors.LabelControl LabelDeviceInfoSerialNumber;
        private DevExpress.XtraEditors.LabelControl LabelDeviceInfoFirmwareId;
        private DevExpress.XtraEditors.LabelControl LabelDeviceInfoFirmwareRevision;
        private DevExpress.XtraEditors.LabelControl LabelDeviceInfoProtocolVersion;
        private DevExpress.XtraEditors.LabelControl LabelDeviceInfoProtocolMaxLength;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.TextEdit TextEditStateMachineCounter;
        private DevExpress.XtraEditors.LabelControl LabelStateMachineCounter;
        private DevExpress.XtraNavBar.NavBarGroup NavBarGroupDeveloper;
        private DevExpress.XtraEditors.TextEdit TextEditStateMachineTopLevelAction;
        private DevExpress.XtraEditors.LabelControl LabelStateMachineTopLevelAction;
        private DevExpress.XtraEditors.TextEdit TextEditStateMachineRemoteControlState;
        private DevExpress.XtraEditors.LabelControl LabelStateMachineRemoteControlState;
        /// <summary>
        /// A TrackBarControl holds an int Value within its Minimum and Maximum range.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl TrackBarStateMachineCycle;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl LabelControlStateMachineCycle;
        
        /// <summary>
        /// These four controls (two here, one further on and one with the TCP/IP controls) have no
        /// access modifier and so are private by default, exactly like the controls declared
        /// private.
        /// </summary>
        DevExpress.XtraEditors.LabelControl LabelConnSerialCommunicationTimeout;
        DevExpress.XtraEditors.LabelControl LabelConnModemCommunicationTimeout;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnSerialDisconnect;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnModemDisconnect;
        private DevExpress.XtraEditors.CheckEdit CheckEditConnModemGetOutsideLine;
        private DevExpress.XtraEditors.LabelControl LabelConnModemOutsideLineNumber;
        private DevExpress.XtraEditors.TextEdit TextEditConnModemOutsideLineNumber;
        private DevExpress.XtraEditors.CheckEdit CheckEditConnModemPulseDial;
        DevExpress.XtraEditors.LabelControl LabelConnModemConnectionTimeout;
        /// <summary>
        /// This TreeList has four column fields: file name, data start, data end and, declared
        /// later, file size. Each TreeListColumn binds to a field of the node data by its
        /// FieldName.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList TreeListLogfileList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesFilename;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesDataStart;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesDataEnd;
        private DevExpress.XtraEditors.SimpleButton ButtonCancelUpdateLogfileList;
        private DevExpress.XtraEditors.SimpleButton ButtonUpdateLogfileList;
        private DevExpress.XtraEditors.LabelControl LabelSelectedLogfile;
        private DevExpress.XtraEditors.GroupControl GroupControlLogfileList;
        private DevExpress.XtraEditors.GroupControl GroupControlUploadLogfile;
        private DevExpress.XtraEditors.PanelControl PanelControlUploadLogfileSpacer;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelLogfileListButtons;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelUploadLogfileSettings;
        private DevExpress.XtraEditors.TextEdit TextEditSelectedLogfile;
        private DevExpress.XtraEditors.LabelControl LabelUploadLogfileDataStart;
        private DevExpress.XtraEditors.LabelControl LabelUploadLogfileDataEnd;
        /// <summary>
        /// A CheckEdit's Checked is a bool, and a DateEdit's DateTime holds the picked value. The
        /// two start/end check boxes and the two date editors are separate controls, with no link
        /// between them in these declarations.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit CheckEditUploadLogfileFromStart;
        private DevExpress.XtraEditors.CheckEdit CheckEditUploadLogfileToEnd;
        private DevExpress.XtraEditors.DateEdit DateEditUploadLogfileEnd;
        private DevExpress.XtraEditors.DateEdit DateEditUploadLogfileStart;
        private DevExpress.XtraEditors.PanelControl PanelControlDownloadGenericDeveloperMain;
        private DevExpress.XtraEditors.PanelControl PanelControlDownloadGenericDeveloperTop;
        /// <summary>
        /// This is a WinForms RichTextBox rather than a DevExpress editor, so it has Text and Rtf
        /// properties instead of EditValue.
        /// </summary>
        private System.Windows.Forms.RichTextBox RichTextBoxDownloadGenericFileContent;
        private DevExpress.XtraEditors.CheckEdit CheckEditDownloadGenericDeveloperLogParsedLines;
        private DevExpress.XtraEditors.CheckEdit CheckEditDownloadGenericDeveloperLogSentLines;
        private DevExpress.XtraEditors.PanelControl PanelControlDownloadGenericDeveloperBottom;
        private DevExpress.XtraEditors.CheckEdit CheckEditDownloadGenericDeveloperLogDifferences;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnModemButtons;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnModemConnectCancel;
        /// <summary>
        /// A plain WinForms PictureBox; an animated GIF set as its Image plays only while the UI
        /// thread is free to repaint.
        /// </summary>
        private System.Windows.Forms.PictureBox PictureBoxConnModemAsync;
        private DevExpress.XtraEditors.TextEdit TextEditStateMachineRequestLogfilesState;
        private DevExpress.XtraEditors.LabelControl LabelStateMachineRequestLogfilesState;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesFilesize;
        /// <summary>
        /// Fourth BarStaticItem in the status bar group.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem StatusBarItemElapsedTime;
        private DevExpress.XtraEditors.SimpleButton ButtonDeleteLogfile;
        private DevExpress.XtraEditors.CheckEdit CheckEditConnModemConnectSynchron;
        private DevExpress.XtraTab.XtraTabPage TabPageEnterConnTcpip;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnTcpip;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnTcpipConnect;
        DevExpress.XtraEditors.LabelControl LabelConnTcpipConnectionTimeout;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnTcpipDisconnect;
        private DevExpress.XtraEditors.LabelControl LabelConnTcpipIP;
        private DevExpress.XtraEditors.LabelControl LabelConnTcpipCommunicationTimeout;
        private DevExpress.XtraEditors.LabelControl LabelConnTcpipPort;
        private DevExpress.XtraTab.XtraTabPage TabPageFirmwareUpdate;
        private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerFirmwareUpdate;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFirmwareUpdateSelectFirmware;
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateStart;
        private DevExpress.XtraEditors.ButtonEdit ButtonFirmwareUpdateSelectFile;
        private DevExpress.XtraEditors.LabelControl LabeFirmwareUpdateSelectFirmwareFile;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.OpenFileDialog OpenFileDialogFirmwareFile;
        /// <summary>
        /// ComboBoxEdit keeps its choices in Properties.Items. The selected entry is read from
        /// SelectedItem or EditValue, and both are null when nothing is selected.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnSerialPort;
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnModemPort;
        private DevExpress.XtraTab.XtraTabPage TabPageEnterConnDevices;
        /// <summary>
        /// TreeListDevices has ten column fields, from DeviceID to TcpipIP, covering identity,
        /// serial, modem and TCP/IP data.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList TreeListDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDeviceID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnSerialNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLocation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnComment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnSerialEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnModemEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnModemNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnTcpipEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnTcpipIP;
        private System.Windows.Forms.TableLayoutPanel TableLayoutEnterConnDevicesButtons;
        private DevExpress.XtraEditors.SimpleButton ButtonUseDeviceDataSerial;
        private DevExpress.XtraEditors.SimpleButton ButtonUseDeviceDataModem;
        private DevExpress.XtraEditors.SimpleButton ButtonUseDeviceDataTcpip;
        private DevExpress.XtraEditors.SimpleButton ButtonDeviceAddToDeviceManagement;
        private DevExpress.XtraEditors.SimpleButton ButtonDeviceCopyDataToDeviceManagement;
        /// <summary>
        /// From here to the timeout combo boxes, the editors are public, so outside classes can
        /// read or set their Text and EditValue directly, alongside the form's own handlers.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit TextEditDeviceInfoSerialNumber;
        public DevExpress.XtraEditors.TextEdit TextEditDeviceInfoDeviceId;
        public DevExpress.XtraEditors.CheckEdit CheckEditConnSerialStandardSettings;
        public DevExpress.XtraEditors.TextEdit TextEditConnModemNumber;
        public DevExpress.XtraEditors.TextEdit TextEditConnTcpipIP;
        public DevExpress.XtraEditors.TextEdit TextEditConnTcpipPort;
        public DevExpress.XtraEditors.CheckEdit CheckEditConnModemStandardSettings;
        public DevExpress.XtraEditors.CheckEdit CheckEditConnTcpipStandardSettings;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnSerialCommunicationTimeout;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnSerialFlowControl;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnSerialParity;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnSerialStopBits;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnSerialBaudRate;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnModemCommunicationTimeout;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnModemConnectionTimeout;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnTcpipCommunicationTimeout;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxConnTcpipConnectionTimeout;
        private DevExpress.XtraEditors.SimpleButton ButtonEnterConnSerialCancel;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnSerialButtons;
        private DevExpress.XtraNavBar.NavBarItem NavBarItemServiceFirmwareUpdate;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFirmwareUpdateCurrConn;
        /// <summary>
        /// The firmware-update panels declare three separate cancel buttons, numbered 1 to 3, and
        /// each needs its own Click wiring.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateCurrConnNext;
        private System.Windows.Forms.TextBox TextBoxFirmwareUpdateCurrConnInfo;
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateCancel1;
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateCurrConnDisconnect;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFirmwareUpdateConnect;
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateCancel2;
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateConnNext;
        private System.Windows.Forms.TextBox TextBoxFirmwareUpdateConnInfo;
        private System.Windows.Forms.TextBox TextBoxFirmwareUpdateSelectFirmwareInfo;
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxFirmwareUpdateConnMode;
        private DevExpress.XtraEditors.LabelControl LabeFirmwareUpdateConnPort;
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxFirmwareUpdateConnPort;
        private DevExpress.XtraEditors.SimpleButton ButtonFirmwareUpdateCancel3;
        /// <summary>
        /// Public and private TextEdit fields are mixed here. Only the public ones can be reached
        /// from outside the class.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateCurrConnFirmwareId;
        public DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateCurrConnDeviceId;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateCurrConnFirmwareId;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateCurrConnDeviceId;
        private DevExpress.XtraEditors.CheckEdit CheckEditFirmwareUpdateIgnoreCurrentFirmwareId;
        private DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateFirmwareId;
        public DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateDeviceId;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateFirmwareId;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateDeviceId;
        private DevExpress.XtraEditors.TextEdit TextEditStateMachineFirmwareUpdateState;
        private DevExpress.XtraEditors.LabelControl LabelStateMachineFirmwareUpdateState;
        
        /// <summary>
        /// These labels and editors complete the firmware-update controls. The public TextEdit
        /// fields among them follow the same outside-access rule as the other public editors.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateCurrConnFirmwareRevision;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateCurrConnSerialNumber;
        public DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateCurrConnFirmwareRevision;
        public DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateCurrConnSerialNumber;
        public DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateFirmwareRevision;
        public DevExpress.XtraEditors.TextEdit TextEditFirmwareUpdateSerialNumber;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateFirmwareRevision;
        private DevExpress.XtraEditors.LabelControl LabelFirmwareUpdateSerialNumber;

        #endregion

    }
}
