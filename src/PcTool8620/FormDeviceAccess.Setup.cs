/*
 * Builds and drives the setup of the device-access child window. The constructor first creates the
 * controls and then shows or hides the serial, modem and TCP/IP connection UI according to app
 * settings. It then puts every connection, remote-control, log-file, firmware-update and login
 * field into a disconnected starting state, fills the connection combo boxes, applies the
 * "standard settings" check boxes, and restores the user's saved ports and modem and TCP/IP
 * values. Read-only properties expose the comm state and the connected device's identity to other
 * code, and AccessLevelChanged re-applies visibility and cancels features whenever the application
 * access level changes. Closing the form is refused while a modem connection is being set up or
 * while a top-level action other than a firmware update runs. Otherwise DestroyCommObject resets
 * the state machine and closes and disposes the comm object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using media = System.Media;
using DevExpressUtils;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using System.Threading;

using System.IO.Ports;



namespace PcTool8620
{
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
    {
        private bool m_ModalMessageWindowIsOpen = false;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first, because every later step reads or writes controls it
        /// creates. Any exception in the rest of the setup is caught at the bottom and shown rather
        /// than rethrown, so the window can still open, only partly configured.
        /// </summary>
        public FormDeviceAccess()
        {
            try
            {
                InitializeComponent();

                try
                {
                    // If the saved splitter position is missing or cannot be read as an int, the
                    // empty catch keeps the designer's position and setup carries on.
                    SplitContainerMain.SplitterPosition = GlobalData.I.AppUserSettings.GetSettingValueAsInt("FormDeviceAccess_SplitContainerMain_SplitterPosition");
                }
                catch
                {
                }

                GlobalData.I.L.A.UpdateForm(this);

                // The title text as it stands after the form update is stored in CaptionDefault
                // before UpdateCaptions runs.
                CaptionDefault = this.Text;
                UpdateCaptions();

                // The same check-edit style is applied to each of the twelve check boxes listed
                // here, one call per box.
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnSerialStandardSettings);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnModemGetOutsideLine);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnModemPulseDial);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnModemStandardSettings);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnModemConnectSynchron);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnTcpipStandardSettings);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditUploadLogfileFromStart);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditUploadLogfileToEnd);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditDownloadGenericDeveloperLogSentLines);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditDownloadGenericDeveloperLogParsedLines);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditDownloadGenericDeveloperLogDifferences);
                DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditFirmwareUpdateIgnoreCurrentFirmwareId);


                // All three connection kinds start enabled. The blocks below switch each one off
                // unless its app setting is exactly the string "1", so a missing setting, "0" or
                // "true" all disable it.
                m_EnableFeatureDeviceAccessConnSerial = true;
                m_EnableFeatureDeviceAccessConnModem = true;
                m_EnableFeatureDeviceAccessConnTcpip = true;

                //#######

                m_NoConnModeEnabled = false;

                //#######

                if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnSerial") != "1")
                {
                    m_EnableFeatureDeviceAccessConnSerial = false;
                    TabPageEnterConnSerial.PageVisible = false;
                    TreeListColumnSerialEnabled.Visible = false;
                    ButtonUseDeviceDataSerial.Visible = false;
                    // Setting the width of column 1 of the device-buttons layout to 0 removes the
                    // gap the hidden serial button would leave. The modem block does the same with
                    // column 3, while the TCP/IP block hides its button without changing any
                    // column width.
                    TableLayoutEnterConnDevicesButtons.ColumnStyles[1].Width = 0;
                }
                if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnModem") != "1")
                {
                    m_EnableFeatureDeviceAccessConnModem = false;
                    TabPageEnterConnModem.PageVisible = false;
                    TreeListColumnModemEnabled.Visible = false;
                    TreeListColumnModemNumber.Visible = false;
                    ButtonUseDeviceDataModem.Visible = false;
                    TableLayoutEnterConnDevicesButtons.ColumnStyles[3].Width = 0;
                }
                if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnTcpip") != "1")
                {
                    m_EnableFeatureDeviceAccessConnTcpip = false;
                    TabPageEnterConnTcpip.PageVisible = false;
                    TreeListColumnTcpipEnabled.Visible = false;
                    TreeListColumnTcpipIP.Visible = false;
                    ButtonUseDeviceDataTcpip.Visible = false;
                }

                //#######

                if ((!m_EnableFeatureDeviceAccessConnSerial)
                    &&
                    (!m_EnableFeatureDeviceAccessConnModem)
                    &&
                    (!m_EnableFeatureDeviceAccessConnTcpip)
                    )
                {
                    // With no connection kind left, the form runs in no-connection mode. The
                    // connection, remote-control, download and upload navigation groups are
                    // hidden, and at the end of the constructor the connection page is not opened
                    // and no saved ports are restored.
                    m_NoConnModeEnabled = true;
                    NavBarGroupConnection.Visible = false;
                    NavBarGroupRemoteControl.Visible = false;
                    NavBarGroupDownload.Visible = false;
                    NavBarGroupUpload.Visible = false;
                }

                //##########

                AccessLevelChanged();

                // AccessLevelChanged has just decided whether the Devices tab is visible. The
                // first visible tab in the order Devices, Serial, Modem, TCP/IP is selected. If
                // none is visible, the designer's selection stays.
                if (TabPageEnterConnDevices.PageVisible == true)
                {
                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnDevices;
                }
                else if (TabPageEnterConnSerial.PageVisible == true)
                {
                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnSerial;
                }
                else if (TabPageEnterConnModem.PageVisible == true)
                {
                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnModem;
                }
                else if (TabPageEnterConnTcpip.PageVisible == true)
                {
                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnTcpip;
                }

                //##########

                LabelPanelTop.Text = "";

                // Nothing is shown in the content panel yet. ClearPanelContent returns the form to
                // this same value.
                m_VisibleContent = DeviceAccessVisibleContent.Nothing;

                // Object for the comm handling is created when it is needed,
                // based on the selected device, so the our application
                // can support different devices at the same time.
                // At the beginning there is no object.
                m_SuperCommEx = null;

                // At the beginning there is no connection.
                m_CommState = DeviceAccessCommState.NotConnected;

                // No top-level action is running. FormDeviceAccess_FormClosing and
                // AccessLevelChanged read this field to decide whether closing may proceed or
                // whether a running action must be cancelled.
                m_TopLevelAction = DeviceAccessTopLevelAction.None;

                m_CancelConnectingModemAsync = false;
                m_ConnectingModemAsyncFailedDialogShown = true;

                m_FirmwareUpdateInProgress = false;

                // No Device found at the beginning.
                m_ConnectedDevice_DeviceID = "";
                // The connected-device identity fields start as empty strings, and the
                // ConnectedDevice_* properties return them unchanged, so callers see "" until the
                // fields are assigned.
                m_ConnectedDevice_Serial = "";
                m_ConnectedDevice_FirmwareID = "";
                m_ConnectedDevice_FirmwareRevision = "";


                m_SerialConnCurrComPort = 0;

                m_AutoComPortDetection_Running = false;

                // The port list is created once here. ResetAutoComPortDetection only clears it, so
                // code that later uses it can rely on it not being null.
                m_AutoComPortDetection_ComPortList = new List<string>();

                m_AutoComPortDetection_CurrentPort = "";

                m_AutoComPortDetection_CurrentPortFailed = false;

                m_AutoComPortDetection_Cancel = false;

                m_TimeMeasurementStarted = false;
                // Start and end are both set to the current time, so their difference is close to
                // zero until a measurement assigns them.
                m_TimeMeasurementStartTime = System.DateTime.Now;
                m_TimeMeasurementEndTime = System.DateTime.Now;

                m_RemoteControlState = DeviceAccessRemoteControlState.Idle;

                m_RemoteControlStopRequestedByUser = false;

                m_RemoteControlForceFullDisplayUpdate = false;

                m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Idle;

                m_RequestLogFileNamesStopRequestedByUser = false;

                m_NumberOfAvailableLogFiles = 0;

                m_NumberOfRequestedLogFiles = 0;


                m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.Idle;


                m_PixelCountX = 0;

                m_PixelCountY = 0;

                m_DisplayLines = 0;

                // The device login starts at the Guest level with password 0.
                m_DeviceAccessLevel = MxConstants.AccessLevel.Guest;

                m_DevicePassword = 0;

                // The minimum level for the automatic password starts at Developer.
                // AccessLevelChanged compares the app level against this value when it decides
                // whether to clear an auto-filled password.
                m_LastAutoPassword_AppAccessLevelMin = MxConstants.AccessLevel.Developer;

                m_LastAutoPassword = "";

                m_LastDeviceLogin_AutoPasswordUsed = false;

                // DateTime.MinValue lies before any real time stamp, so it cannot be mistaken for
                // a recent read.
                m_LastGetLoginLevelTimeStamp = System.DateTime.MinValue;

                m_RemoteControlDisplay = null;


                m_LogfileDataCollection = new LogfileDataCollection();

                m_DownloadGenericFile_LastConfigFile = "";
                m_DownloadGenericFile_LastParamFile = "";
                m_DownloadGenericFile_LastCalibFile = "";


                // Docking to Fill makes the main split container take the whole client area,
                // whatever the designer size was.
                SplitContainerMain.Dock = DockStyle.Fill;


                //#######

                TableLayoutPanelFirmwareUpdateCurrConn.Top = 0;
                // The three firmware-update layout panels are all moved to the top-left origin, so
                // whichever one is shown starts at the same place.
                TableLayoutPanelFirmwareUpdateCurrConn.Left = 0;

                TableLayoutPanelFirmwareUpdateConnect.Top = 0;
                TableLayoutPanelFirmwareUpdateConnect.Left = 0;

                TableLayoutPanelFirmwareUpdateSelectFirmware.Top = 0;
                TableLayoutPanelFirmwareUpdateSelectFirmware.Left = 0;


                // All four status-bar items start hidden. AccessLevelChanged later sets the
                // elapsed-time item separately.
                StatusBarItemMessage.Visibility = BarItemVisibility.Never;
                StatusBarItemProgressBar.Visibility = BarItemVisibility.Never;
                StatusBarItemMarqueeProgressBar.Visibility = BarItemVisibility.Never;
                StatusBarItemAccessLevel.Visibility = BarItemVisibility.Never;


                // With a range of 0 to 100 and a start value of 0, values written to the progress
                // bar read as percentages.
                StatusBarProgressBar.Minimum = 0;
                StatusBarProgressBar.Maximum = 100;
                StatusBarItemProgressBar.EditValue = 0;


                m_DevicesListUpdatedTimestamp = System.DateTime.MinValue;


                //######

                foreach (BaudRate Item in Enum.GetValues(typeof(BaudRate)))
                {
                    // One entry is added for each BaudRate value, using its description text, in
                    // the ascending order of the enum's values that Enum.GetValues returns.
                    this.ComboBoxConnSerialBaudRate.Properties.Items.Add(Utils.GetEnumDescription(Item));
                }

                // The default baud rate is set as text rather than by index. If the serial
                // standard-settings box ends up checked below,
                // UpdateConnectionSerialStandardSettings overwrites it.
                ComboBoxConnSerialBaudRate.Text = "38400";


                this.ComboBoxConnSerialStopBits.Properties.Items.Add("0");
                this.ComboBoxConnSerialStopBits.Properties.Items.Add("1");
                this.ComboBoxConnSerialStopBits.Properties.Items.Add("1.5");
                this.ComboBoxConnSerialStopBits.Properties.Items.Add("2");
                // Index 1 selects "1" stop bit.
                ComboBoxConnSerialStopBits.SelectedIndex = 1;


                this.ComboBoxConnSerialParity.Properties.Items.Add("NONE");
                this.ComboBoxConnSerialParity.Properties.Items.Add("EVEN");
                this.ComboBoxConnSerialParity.Properties.Items.Add("ODD");
                this.ComboBoxConnSerialParity.Properties.Items.Add("MARK");
                this.ComboBoxConnSerialParity.Properties.Items.Add("SPACE");
                // Index 0 selects parity "NONE".
                ComboBoxConnSerialParity.SelectedIndex = 0;


                this.ComboBoxConnSerialFlowControl.Properties.Items.Add("NONE");
                this.ComboBoxConnSerialFlowControl.Properties.Items.Add("XONXOFF");
                this.ComboBoxConnSerialFlowControl.Properties.Items.Add("CTS");
                // Index 2 selects "CTS" flow control.
                ComboBoxConnSerialFlowControl.SelectedIndex = 2;


                for (int i = 6; i <= 60; i += 3)
                {
                    // The loop adds 6, 9, 12 and so on up to 60, giving nineteen entries. Index 0
                    // below selects 6.
                    ComboBoxConnSerialCommunicationTimeout.Properties.Items.Add(i.ToString());
                }
                ComboBoxConnSerialCommunicationTimeout.SelectedIndex = 0;
                //#######

                if (GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnUseDefaultSettings") == "1")
                {
                    // Only the exact value "1" checks the serial standard-settings box. Any other
                    // value, including a missing one, leaves it unchecked.
                    CheckEditConnSerialStandardSettings.Checked = true;
                }
                else
                {
                    CheckEditConnSerialStandardSettings.Checked = false;
                }

                // This is called directly because assigning Checked raises no change event when
                // the value is already the same. Without the call, an unchanged box would leave
                // the combo boxes neither filled with defaults nor locked.
                UpdateConnectionSerialStandardSettings();

                //#######

                for (int i = 10; i <= 90; i += 10)
                {
                    ComboBoxConnModemConnectionTimeout.Properties.Items.Add(i.ToString());
                }
                // The connection-timeout list holds 10, 20 and so on up to 90, nine entries, so
                // index 5 selects 60.
                ComboBoxConnModemConnectionTimeout.SelectedIndex = 5;

                for (int i = 6; i <= 60; i += 3)
                {
                    ComboBoxConnModemCommunicationTimeout.Properties.Items.Add(i.ToString());
                }
                // This list is built the same way as the serial communication timeout, and index 0
                // selects 6.
                ComboBoxConnModemCommunicationTimeout.SelectedIndex = 0;


                //#######

                if (GlobalData.I.AppSettings.GetSettingValue("DeviceModemConnUseDefaultSettings") == "1")
                {
                    CheckEditConnModemStandardSettings.Checked = true;
                }
                else
                {
                    CheckEditConnModemStandardSettings.Checked = false;
                }

                // As with the serial settings, the explicit call makes the timeout combo boxes
                // match the check box even when setting Checked raised no event.
                UpdateConnectionModemStandardSettings();

                //#######

                for (int i = 10; i <= 90; i += 10)
                {
                    ComboBoxConnTcpipConnectionTimeout.Properties.Items.Add(i.ToString());
                }
                // This list also holds 10 to 90 in steps of 10, and index 2 selects 30 for TCP/IP.
                ComboBoxConnTcpipConnectionTimeout.SelectedIndex = 2;

                for (int i = 6; i <= 60; i += 3)
                {
                    ComboBoxConnTcpipCommunicationTimeout.Properties.Items.Add(i.ToString());
                }
                // Index 0 selects a communication timeout of 6.
                ComboBoxConnTcpipCommunicationTimeout.SelectedIndex = 0;


                //#######

                if (GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnUseDefaultSettings") == "1")
                {
                    CheckEditConnTcpipStandardSettings.Checked = true;
                }
                else
                {
                    CheckEditConnTcpipStandardSettings.Checked = false;
                }

                // This applies the TCP/IP standard-settings state explicitly, for the same reason
                // as the serial and modem calls above.
                UpdateConnectionTcpipStandardSettings();

                //#######
                ComboBoxAccessLevel.Properties.Items.Clear();


                // The list is cleared and rebuilt with localized names. Operator and Specialist
                // are always present, so Master, when added, is always the third entry.
                ComboBoxAccessLevel.Properties.Items.Add(GlobalData.I.LngS("AccessLevel_Operator"));
                ComboBoxAccessLevel.Properties.Items.Add(GlobalData.I.LngS("AccessLevel_Specialist"));

                if (GlobalData.I.AppSettings.GetSettingValue("AccessLevelMasterVisible") == "1")
                {
                    // The Master entry is offered only when the app setting
                    // "AccessLevelMasterVisible" is exactly "1".
                    ComboBoxAccessLevel.Properties.Items.Add(GlobalData.I.LngS("AccessLevel_Master"));
                }

                // SelectedIndex -1 leaves no access level chosen, so the user has to pick one.
                ComboBoxAccessLevel.SelectedIndex = -1;


                if (!m_NoConnModeEnabled)
                {
                    // The connection page is opened through the same handler a navigation click
                    // uses, with null sender and arguments. This happens before the restore loops,
                    // which can only select ports already present in the port combo lists.
                    NavBarItemEnterConnection_LinkClicked(null, null);

                    try
                    {

                        // The index is counted by hand while each item's text is compared with the
                        // saved port name. If several items match, the last one wins, and if none
                        // match, the selection is left as it was.
                        int i = -1;
                        foreach (Object ItemObject in ComboBoxConnSerialPort.Properties.Items)
                        {
                            i++;
                            if (ItemObject.ToString() == GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceSerialConnPort"))
                            {
                                ComboBoxConnSerialPort.SelectedIndex = i;
                            }
                        }


                        i = -1;
                        foreach (Object ItemObject in ComboBoxConnModemPort.Properties.Items)
                        {
                            i++;
                            if (ItemObject.ToString() == GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceModemConnPort"))
                            {
                                ComboBoxConnModemPort.SelectedIndex = i;
                            }
                        }
                        // The modem dialing options, init commands and number are restored as
                        // saved. Any exception jumps to the empty catch, so the values not yet
                        // restored keep their defaults while the constructor goes on.
                        CheckEditConnModemGetOutsideLine.Checked = GlobalData.I.AppUserSettings.GetSettingValueAsBool("FormDeviceAccess_DeviceModemConnGetOutsideLine");
                        TextEditConnModemOutsideLineNumber.Text = GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceModemConnOutsideLineNumber");
                        CheckEditConnModemPulseDial.Checked = GlobalData.I.AppUserSettings.GetSettingValueAsBool("FormDeviceAccess_DeviceModemConnPulseDial");
                        TextEditConnModemInitCommands.Text = GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceModemConnInitCommands");
                        TextEditConnModemNumber.Text = GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceModemConnNumber");

                        // The TCP/IP address is restored last. An exception in either port loop
                        // skips it along with the modem values.
                        TextEditConnTcpipIP.Text = GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceTcpipConnIP");
                    }
                    catch
                    {
                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is wrapped in a localized message built from the declaring type
                // and name of the method that threw, and then shown rather than thrown, so
                // creating the window does not fail.
                ShowException(new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex));
            }
        }


        //----------------------------

        #region Diag

        // Only for connected device
        public string SuperCommEx_TimeoutInMsAsString
        {
            get
            {
                // This returns "unknown" while there is no comm object, which is the case before
                // any connection and again after DestroyCommObject sets it to null. The other
                // diagnostic properties follow the same rule.
                if (m_SuperCommEx != null)
                {
                    return m_SuperCommEx.Timeout.ToString();
                }
                else
                    return "unknown";
            }
        }


        // Only for connected device
        public string SuperCommEx_MaxNumberOfCommandRetries
        {
            get
            {
                if (m_SuperCommEx != null)
                {
                    return m_SuperCommEx.MaxNumberOfCommandRetries.ToString();
                }
                else
                    return "unknown";
            }
        }


        // Only for connected device
        public string SuperCommEx_ProtocolVersion
        {
            get
            {
                if (m_SuperCommEx != null)
                {
                    // The protocol version is formatted as "major.minor"; for example, major 2 and
                    // minor 5 give "2.5".
                    return m_SuperCommEx.DeviceInfo.ProtocolMajorVersion.ToString() + "." + m_SuperCommEx.DeviceInfo.ProtocolMinorVersion.ToString();
                }
                else
                    return "unknown";
            }
        }


        // Only for connected device
        public string SuperCommEx_MaxPacketLen
        {
            get
            {
                if (m_SuperCommEx != null)
                {
                    // The maximum packet length is read from the device info of the current comm
                    // object.
                    return m_SuperCommEx.DeviceInfo.MaxPacketLen.ToString();
                }
                else
                    return "unknown";
            }
        }

        #endregion


        /// <summary>
        /// This and the following properties have getters only, so other classes can read the comm
        /// state, actions and device identity but cannot change them.
        /// </summary>
        public DeviceAccessCommState CommState
        {
            get
            {
                return m_CommState;
            }
        }

        public DeviceAccessTopLevelAction TopLevelAction
        {
            get
            {
                return m_TopLevelAction;
            }
        }


        public string ConnectedDevice_DeviceID
        {
            get
            {
                return m_ConnectedDevice_DeviceID;
            }
        }


        public string ConnectedDevice_Serial
        {
            get
            {
                return m_ConnectedDevice_Serial;
            }
        }


        public string ConnectedDevice_FirmwareID
        {
            get
            {
                return m_ConnectedDevice_FirmwareID;
            }
        }


        public string ConnectedDevice_FirmwareRevision
        {
            get
            {
                return m_ConnectedDevice_FirmwareRevision;
            }
        }


        // Only for communication error reporting
        public string CurrConnectionSettingsForErrorReport
        {
            get
            {
                // This value is exposed only for building communication error reports.
                return m_CurrConnectionSettingsForErrorReport;
            }
        }


        public DeviceAccessRemoteControlState RemoteControlState
        {
            get
            {
                return m_RemoteControlState;
            }
        }

        public DeviceAccessRequestLogFileNamesState RequestLogFileNamesState
        {
            get
            {
                return m_RequestLogFileNamesState;
            }
        }

        public DeviceAccessFirmwareUpdateState FirmwareUpdateState
        {
            get
            {
                return m_DeviceAccessFirmwareUpdateState;
            }
        }

        /// <summary>
        /// This is the device login level, which starts at Guest in the constructor. It is separate
        /// from the application access level in GlobalData that AccessLevelChanged checks.
        /// </summary>
        public MxConstants.AccessLevel DeviceAccessLevel
        {
            get
            {
                return m_DeviceAccessLevel;
            }
        }

        public void UpdateLanguageItems()
        {
        }


        /// <summary>
        /// The checks run in a set order. A modem connection being set up, synchronously or
        /// asynchronously, always blocks closing. Next, any top-level action except a firmware
        /// update blocks it. Only after both checks pass is the comm object torn down. Unlike the
        /// constructor, any exception here is wrapped and rethrown.
        /// </summary>
        private void FormDeviceAccess_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if ((m_CommState == DeviceAccessCommState.ConnectingModemSync)
                    ||
                    (m_CommState == DeviceAccessCommState.ConnectingModemAsync))
                {
                    // Setting e.Cancel keeps the window open, and the return skips the teardown,
                    // so the connection attempt is left untouched.
                    ShowMessage(GlobalData.I.LngS("Error_Comm_CanNotCloseDeviceAccessWindow_EstabModemConnInProgress"));
                    e.Cancel = true;
                    return;
                }


                if (m_TopLevelAction != DeviceAccessTopLevelAction.None)
                {
                    // A running firmware update does not block closing. DestroyCommObject(true)
                    // below resets m_TopLevelAction to None and closes the connection.
                    if (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate)
                    {
                        // OK -> proceed
                    }
                    else
                    {
                        ShowMessage(GlobalData.I.LngS("Error_Comm_CanNotCloseDeviceAccessWindow_CommInProgress"));
                        e.Cancel = true;
                        return;
                    }
                }


                // The closing flag is set before the teardown starts.
                m_FormIsClosing = true;


                // Passing true also cancels any pending command and resets the action and
                // sub-states before the connection is closed.
                DestroyCommObject(true);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }

        /// <summary>
        /// This re-applies visibility from the current application access level and from app
        /// settings, and can be run again at any time. It is called once in the constructor and
        /// again whenever the level changes.
        /// </summary>
        public override void AccessLevelChanged()
        {
            // The developer group, the developer download panel, the elapsed-time status item and
            // the synchronous-connect check box are shown only at the Developer level. Row 10 of
            // the modem layout gets a height of 30 for developers and 0 otherwise.
            if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
            {
                NavBarGroupDeveloper.Visible = true;
                PanelControlDownloadGenericDeveloperMain.Visible = true;
                StatusBarItemElapsedTime.Visibility = BarItemVisibility.Always;
                CheckEditConnModemConnectSynchron.Visible = true;
                TableLayoutPanelEnterConnModem.RowStyles[10].Height = 30;
            }
            else
            {
                NavBarGroupDeveloper.Visible = false;
                PanelControlDownloadGenericDeveloperMain.Visible = false;
                StatusBarItemElapsedTime.Visibility = BarItemVisibility.Never;
                CheckEditConnModemConnectSynchron.Visible = false;
                TableLayoutPanelEnterConnModem.RowStyles[10].Height = 0;
            }

            // The Devices tab is hidden below the device-management level, using the enum's
            // ordering. The constructor's tab selection relies on this visibility.
            if (GlobalData.I.AccessLevel < GlobalData.I.AccessLevel_DeviceManagement_Use)
            {
                TabPageEnterConnDevices.PageVisible = false;
            }
            else
            {
                TabPageEnterConnDevices.PageVisible = true;
            }



            // x counts the service features enabled in app settings, and the Service group is
            // hidden only when none is enabled. For example, with only firmware update set to "1",
            // x becomes 1 and the group shows that single item. These three items depend on app
            // settings only, not on the access level.
            int x = 0;

            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessFirmwareUpdate") == "1")
            {
                x++;
                NavBarItemServiceFirmwareUpdate.Visible = true;
            }
            else
            {
                NavBarItemServiceFirmwareUpdate.Visible = false;
            }


            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessCalibFileDownload") == "1")
            {
                x++;
                NavBarItemServiceDownloadCalibFile.Visible = true;
            }
            else
            {
                NavBarItemServiceDownloadCalibFile.Visible = false;
            }


            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessCalibFileUpload") == "1")
            {
                x++;
                NavBarItemServiceUploadCalibFile.Visible = true;
            }
            else
            {
                NavBarItemServiceUploadCalibFile.Visible = false;
            }

            if (x == 0)
            {
                NavBarGroupService.Visible = false;
            }
            else
            {
                NavBarGroupService.Visible = true;
            }


            // When the level drops below a feature's right, its page is cleared if it is on
            // screen, and a running action of that kind is cancelled through its cancel-button
            // handler with null arguments. The calibration download and upload checks below follow
            // the same pattern.
            if (GlobalData.I.AccessLevel < GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate)
            {
                if (m_VisibleContent == DeviceAccessVisibleContent.FirmwareUpdate)
                {
                    ClearPanelContent();
                }
                if (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate)
                {
                    ButtonFirmwareUpdateCancel_Click(null, null);
                }
            }


            if (GlobalData.I.AccessLevel < GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload)
            {
                if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericCalib)
                {
                    ClearPanelContent();
                }
                if (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericCalib)
                {
                    ButtonCancelDownloadGeneric_Click(null, null);
                }
            }


            if (GlobalData.I.AccessLevel < GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload)
            {
                if (m_VisibleContent == DeviceAccessVisibleContent.UploadGenericCalib)
                {
                    ClearPanelContent();
                }
                if (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericCalib)
                {
                    ButtonCancelUploadGeneric_Click(null, null);
                }
            }


            if (GlobalData.I.AccessLevel < GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdateExtendedFeatures)
            {
                // Hiding the option also unchecks it, so a lowered access level cannot leave the
                // ignore-firmware-ID option in effect while it is invisible.
                CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Visible = false;
                CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Checked = false;
            }
            else
            {
                CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Visible = true;
            }


            // Clear last automatically generated password if current access level is too high.
            if (TextEditPassword.Text == m_LastAutoPassword)
            {
                if (GlobalData.I.AccessLevel < m_LastAutoPassword_AppAccessLevelMin)
                {
                    TextEditPassword.Text = "";
                }
            }
        }


        /// <summary>
        /// The order of steps is fixed: log-file data is reset first, then the state machine is
        /// optionally reset while the comm object still exists to cancel its pending command, then
        /// the state is set to NotConnected, and finally the connection is closed, disposed and
        /// nulled. With false, m_TopLevelAction and the remote-control and log-file request states
        /// keep their values. A second call finds the comm object already null and only repeats the
        /// resets.
        /// </summary>
        private void DestroyCommObject(bool ResetStatemachine)
        {
            try
            {
                ResetLogfileData();

                if (ResetStatemachine)
                {
                    CancelPendingOperationAndResetStateMachine();
                }

                m_CommState = DeviceAccessCommState.NotConnected;

                if (m_SuperCommEx != null)
                {
                    m_SuperCommEx.CloseConnection();
                    m_SuperCommEx.Dispose();
                    m_SuperCommEx = null;
                }
            }
            catch (System.Exception ex)
            {
                // The same wrap-and-rethrow pattern as in the closing handler adds this method's
                // name to the message.
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }

        /// <summary>
        /// A pending command is cancelled only when a comm object exists. Then the top-level
        /// action, the remote-control state and the log-file-name request state are reset. The comm
        /// state and the firmware-update state are not changed here.
        /// </summary>
        public void CancelPendingOperationAndResetStateMachine()
        {
            // If any command is pending, terminate it immediately.
            if (m_SuperCommEx != null)
            {
                m_SuperCommEx.CancelPendingCommand();
            }

            StopPendingOperationInfo();

            m_TopLevelAction = DeviceAccessTopLevelAction.None;

            // Stop remote control
            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;

            m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Idle;
        }



        /// <summary>
        /// This returns the automatic COM port detection fields to their constructor values. The
        /// port list is cleared, not replaced, so references to it stay valid.
        /// </summary>
        public void ResetAutoComPortDetection()
        {
            m_AutoComPortDetection_Running = false;

            m_AutoComPortDetection_CurrentPort = "";

            m_AutoComPortDetection_CurrentPortFailed = false;

            m_AutoComPortDetection_Cancel = false;

            m_AutoComPortDetection_ComPortList.Clear();
        }



        public void ClearPanelContent()
        {
            // Removing all child controls together with resetting the header text and
            // m_VisibleContent gives the same empty state the constructor sets up.
            // AccessLevelChanged relies on this state to drop pages the user may no longer see.
            PanelContent.Controls.Clear();

            LabelPanelTop.Text = "";

            m_VisibleContent = DeviceAccessVisibleContent.Nothing;
        }




        private void CheckEditConnectionSerialStandardSettings_CheckStateChanged(object sender, EventArgs e)
        {
            // Each change of the check box re-applies the serial standard settings. The
            // constructor calls the same method directly.
            UpdateConnectionSerialStandardSettings();
        }


        /// <summary>
        /// When checked, each serial combo box gets its default from app settings and is disabled.
        /// When unchecked, the boxes are only re-enabled and keep their current text; for example,
        /// if the default baud setting holds 9600, unchecking leaves 9600 in place, now editable.
        /// </summary>
        private void UpdateConnectionSerialStandardSettings()
        {
            try
            {
                if (CheckEditConnSerialStandardSettings.Checked == true)
                {
                    ComboBoxConnSerialBaudRate.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsBaudRate");
                    ComboBoxConnSerialBaudRate.Enabled = false;

                    ComboBoxConnSerialStopBits.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsStopBits");
                    ComboBoxConnSerialStopBits.Enabled = false;

                    ComboBoxConnSerialParity.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsParity");
                    ComboBoxConnSerialParity.Enabled = false;

                    ComboBoxConnSerialFlowControl.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsFlowControl");
                    ComboBoxConnSerialFlowControl.Enabled = false;

                    ComboBoxConnSerialCommunicationTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsCommunicationTimeout");
                    ComboBoxConnSerialCommunicationTimeout.Enabled = false;
                }
                else
                {
                    ComboBoxConnSerialBaudRate.Enabled = true;
                    ComboBoxConnSerialStopBits.Enabled = true;
                    ComboBoxConnSerialParity.Enabled = true;
                    ComboBoxConnSerialFlowControl.Enabled = true;
                    ComboBoxConnSerialCommunicationTimeout.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }


        private void CheckEditConnModemStandardSettings_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateConnectionModemStandardSettings();
        }


        /// <summary>
        /// Only the two modem timeouts follow the standard-settings box. Port, number, dialing
        /// options and init commands are not affected.
        /// </summary>
        private void UpdateConnectionModemStandardSettings()
        {
            try
            {
                if (CheckEditConnModemStandardSettings.Checked == true)
                {
                    // The default is written as text from app settings, so it replaces the index
                    // chosen in the constructor.
                    ComboBoxConnModemConnectionTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceModemConnDefaultSettingsConnectionTimeout");
                    ComboBoxConnModemConnectionTimeout.Enabled = false;

                    ComboBoxConnModemCommunicationTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceModemConnDefaultSettingsCommunicationTimeout");
                    ComboBoxConnModemCommunicationTimeout.Enabled = false;
                }
                else
                {
                    ComboBoxConnModemConnectionTimeout.Enabled = true;
                    ComboBoxConnModemCommunicationTimeout.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }


        /// <summary>
        /// Each change of the TCP/IP standard-settings box re-applies those settings through the
        /// same method the constructor calls.
        /// </summary>
        private void CheckEditConnTcpipStandardSettings_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateConnectionTcpipStandardSettings();
        }
    }
}
