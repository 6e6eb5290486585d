/*
 * Opens, closes and uses a device connection for the device access form over a serial port, a
 * modem or TCP/IP. Each connect path destroys any existing SuperComEx, creates a new one with
 * three command retries and a per-try timeout, turns UI text or stored default settings into
 * SYRAVIO.Comm values, and calls the matching Init method. On success it sets m_CommState to
 * Connected and m_TopLevelAction to InitCommStarted, which hands the device initialisation to the
 * form's state machine. On failure it resets the cursor and status bar, shows the error and
 * normally destroys the comm object. The remaining handlers fill connection fields from the device
 * management tree, add the connected device to device management, log in and out, and start or
 * cancel generic uploads, most of them only after IsConnectionInitDone.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SYRAVIO.Comm;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Net.Mail;
using Steema.TeeChart.Styles;

namespace PcTool8620
{
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
    {
        #region Connection_Serial
        /// <summary>
        /// Connects over a serial port and serves three callers' modes: manual connect, automatic
        /// COM port detection (m_AutoComPortDetection_Running) and firmware update
        /// (m_FirmwareUpdateInProgress). The mode decides where the port and line settings come
        /// from, how many retries are used, and how errors are reported. Parse errors, unknown
        /// setting strings and CommExceptions all end in the two catch blocks, so the method itself
        /// never throws.
        /// </summary>
        public void ConnectSerial()
        {
            try
            {
                // Ggf. alte SuperCom-Instanz löschen
                if (m_SuperCommEx != null)
                {
                    // Passes true, the same flag that CloseConnection forwards as
                    // ResetStatemachine. The old object is gone before its replacement is created.
                    DestroyCommObject(true);
                }

                // SuperComEx-Objekt erzeugen
                m_SuperCommEx = new SuperComEx(this);

                // Kommunikationswiederholungsversuche
                m_SuperCommEx.MaxNumberOfCommandRetries = 3;

                // Kommunikations-Timeout
                m_SuperCommEx.Timeout = Convert.ToInt32(ComboBoxConnSerialCommunicationTimeout.Text) * 1000;
                // The entered timeout in seconds covers all retries together, so each try gets a
                // third of it. Integer division applies: "6" gives 6000 / 3 = 2000 ms per try, and
                // "10" gives 10000 / 3 = 3333 ms.
                m_SuperCommEx.Timeout = m_SuperCommEx.Timeout / m_SuperCommEx.MaxNumberOfCommandRetries;

                // Bei automatischer Ermittlung des seriellen Ports immer nur versuchen den ausgelesenen
                // Port zu kontaktieren
                if (m_AutoComPortDetection_Running)
                {
                    // The timeout is not recalculated after this, so during auto detection the
                    // single try keeps the one-third value, for example 2000 ms for a 6 s entry.
                    m_SuperCommEx.MaxNumberOfCommandRetries = 1;
                }

                // Serielle Schnittstelle
                string SerialPort = "";
                if (m_AutoComPortDetection_Running)
                {
                    // During detection the port comes from the detection loop's current candidate
                    // and not from any combo box.
                    SerialPort = m_AutoComPortDetection_CurrentPort;
                }
                else
                {
                    // A firmware update has its own port combo box on its own page. Only the port
                    // is taken from the UI in this mode; the line settings below come from the
                    // stored defaults.
                    if (m_FirmwareUpdateInProgress) SerialPort = ComboBoxFirmwareUpdateConnPort.Text;
                    else SerialPort = ComboBoxConnSerialPort.Text;
                }


                // Parameter für die Kommunikation
                string BaudRate = "";
                // The initial None is always replaced by the switch below or left behind by an
                // exception, so it never reaches InitSerial unchecked.
                SYRAVIO.Comm.StopBits StopBits = SYRAVIO.Comm.StopBits.None;
                if (m_FirmwareUpdateInProgress)
                {
                    // In firmware update mode, baud rate, stop bits, parity and flow control all
                    // come from the application's default serial settings instead of the
                    // connection page's combo boxes.
                    BaudRate = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsBaudRate");
                    string TempStopBits = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsStopBits");
                    // The match is exact text. Any other value, including an empty setting, throws
                    // a plain Exception, which the second catch block shows or records as a failed
                    // port.
                    switch (TempStopBits)
                    {
                        case "0": StopBits = SYRAVIO.Comm.StopBits.None; break;
                        case "1": StopBits = SYRAVIO.Comm.StopBits.One; break;
                        case "1.5": StopBits = SYRAVIO.Comm.StopBits.OnePointFive; break;
                        case "2": StopBits = SYRAVIO.Comm.StopBits.Two; break;
                        default:
                            throw new Exception("Unknown stop bit string");
                    }
                }
                else
                {
                    // The baud rate stays a string here and is only converted to a number in the
                    // InitSerial call, so non-numeric text fails there with a FormatException.
                    BaudRate = ComboBoxConnSerialBaudRate.Text;
                    string TempStopBits = ComboBoxConnSerialStopBits.Text;
                    switch (TempStopBits)
                    {
                        case "0": StopBits = SYRAVIO.Comm.StopBits.None; break;
                        case "1": StopBits = SYRAVIO.Comm.StopBits.One; break;
                        case "1.5": StopBits = SYRAVIO.Comm.StopBits.OnePointFive; break;
                        case "2": StopBits = SYRAVIO.Comm.StopBits.Two; break;
                        default:
                            throw new Exception("Unknown stop bit string");
                    }
                }
                string TempParity;
                SYRAVIO.Comm.Parity Parity = SYRAVIO.Comm.Parity.None;
                if (m_FirmwareUpdateInProgress)
                {
                    TempParity = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsParity");
                }
                else
                {
                    TempParity = ComboBoxConnSerialParity.Text;
                }

                // Parity names must match exactly in upper case. "None" or an empty string throws
                // "Unknown parity string".
                switch (TempParity)
                {
                    case "NONE": Parity = SYRAVIO.Comm.Parity.None; break;
                    case "EVEN": Parity = SYRAVIO.Comm.Parity.Even; break;
                    case "ODD": Parity = SYRAVIO.Comm.Parity.Odd; break;
                    case "MARK": Parity = SYRAVIO.Comm.Parity.Mark; break;
                    case "SPACE": Parity = SYRAVIO.Comm.Parity.Space; break;
                    default:
                        throw new Exception("Unknown parity string");
                }

                string TempHandshaking;
                SYRAVIO.Comm.Handshaking Handshaking = SYRAVIO.Comm.Handshaking.SCOMM_HANDSHAKE_NONE;
                if (m_FirmwareUpdateInProgress)
                {
                    TempHandshaking = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsFlowControl");
                }
                else
                {
                    TempHandshaking = ComboBoxConnSerialFlowControl.Text;
                }
                // Only three flow control strings are accepted. Anything else throws "Unknown
                // handshake".
                switch (TempHandshaking)
                {
                    case "NONE": Handshaking = SYRAVIO.Comm.Handshaking.SCOMM_HANDSHAKE_NONE; break;
                    case "XONXOFF": Handshaking = SYRAVIO.Comm.Handshaking.SCOMM_HANDSHAKE_XONXOFF; break;
                    // The "CTS" choice selects the library's SCOMM_HANDSHAKE_RTS value.
                    case "CTS": Handshaking = SYRAVIO.Comm.Handshaking.SCOMM_HANDSHAKE_RTS; break;
                    default:
                        throw new Exception("Unknown handshake");
                }



                // Kommunikation starten
                if (m_FirmwareUpdateInProgress)
                {
                    // The button of the active page is disabled so it cannot be clicked again
                    // during the connect. Update() repaints it at once, because pending paint
                    // messages would otherwise wait until this method returns.
                    ButtonFirmwareUpdateConnNext.Enabled = false;
                    ButtonFirmwareUpdateConnNext.Update();
                }
                else
                {
                    ButtonEnterConnSerialConnect.Enabled = false;
                    ButtonEnterConnSerialConnect.Update();
                }

                Cursor.Current = Cursors.WaitCursor;
                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_Connecting"), false, true);

                // Stored for error reports, for example "COM3 / 9600 / None / One /
                // SCOMM_HANDSHAKE_NONE". The enum parts use their ToString names, not the UI text.
                m_CurrConnectionSettingsForErrorReport = SerialPort + " / " + BaudRate + " / " + Parity.ToString() + " / " + StopBits.ToString() + " / " + Handshaking.ToString();

                // ConnSuccess is not examined. A failed connect shows up as an exception from
                // InitSerial, and control then skips the state changes below.
                int ConnSuccess = m_SuperCommEx.InitSerial(SerialPort, Convert.ToInt32(BaudRate), Parity, StopBits, Handshaking);
                
                // Kommunikation ist hergestellt
                m_CommState = DeviceAccessCommState.Connected;

                // Com-Port der Verbindung ermitteln und in String parsen
                string SerialPortString = SerialPort.Substring(3);
                // Strips the first three characters and parses the rest as a number: "COM3"
                // becomes "3" and then 3. A port name shorter than three characters, or one with a
                // non-numeric tail, throws here after m_CommState is already Connected. Control
                // then goes to the catch blocks.
                m_SerialConnCurrComPort = Convert.ToUInt16(SerialPortString);


                // Info in Statusbar zurücksetzen um zu signalisieren, dass keine Verzögerung durch Kommunikation mehr vorliegt
                StopPendingOperationInfo();


                // Initialisierungsroutine starten
                m_TopLevelAction = DeviceAccessTopLevelAction.InitCommStarted;

                // WaitCursor was set before the connect. It is reset here on success and in each
                // catch block on failure.
                Cursor.Current = Cursors.Default;
            }
            catch (CommException ex)
            {
                // The status bar info and the cursor are reset on every failure, whichever mode is
                // active.
                Cursor.Current = Cursors.Default;
                StopPendingOperationInfo();
                // During auto detection no message is shown and the comm object is not destroyed.
                // Only the current port is marked as failed, so the detection can go on to its
                // next candidate without a dialog per port.
                if (m_AutoComPortDetection_Running)
                {
                    m_AutoComPortDetection_CurrentPortFailed = true;
                }
                else
                {
                    ShowCommException(ex);
                    DestroyCommObject(true);
                }
                // After a manual failure in a firmware update, the top-level action and update
                // state go back to FirmwareUpdate / CheckCurrConn. This puts the update flow back
                // at its connection check instead of leaving it stuck. During auto detection these
                // states are not touched.
                if (m_FirmwareUpdateInProgress)
                {
                    if (!m_AutoComPortDetection_Running)
                    {
                        m_TopLevelAction = DeviceAccessTopLevelAction.FirmwareUpdate;
                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CheckCurrConn;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches everything that is not a CommException, such as FormatException from the
                // number conversions or the "Unknown ..." exceptions above. Handling is the same
                // as for CommException except that ShowException is used.
                Cursor.Current = Cursors.Default;
                StopPendingOperationInfo();
                if (m_AutoComPortDetection_Running)
                {
                    m_AutoComPortDetection_CurrentPortFailed = true;
                }
                else
                {
                    ShowException(ex);
                    DestroyCommObject(true);
                }
                if (m_FirmwareUpdateInProgress)
                {
                    if (!m_AutoComPortDetection_Running)
                    {
                        m_TopLevelAction = DeviceAccessTopLevelAction.FirmwareUpdate;
                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CheckCurrConn;
                    }
                }
            }
        }
        #endregion Connection_Serial
        #region Connection_Modem
        /// <summary>
        /// Only sets m_AutoComPortDetection_Cancel. Nothing in this handler stops a running
        /// detection directly.
        /// </summary>
        private void ButtonEnterConnSerialCancel_Click(System.Object sender, System.EventArgs e)
        {
            m_AutoComPortDetection_Cancel = true;
        }

        /// <summary>
        /// CloseConnection catches and shows its own exceptions, so this handler needs no try
        /// block.
        /// </summary>
        private void ButtonEnterConnSerialDisconnect_Click(System.Object sender, System.EventArgs e)
        {
            CloseConnection(true);
        }

        /// <summary>
        /// Connects through a modem. The sequence is: reset the view and the connection state,
        /// replace the comm object, check the port, store the entered settings, build the init and
        /// dial strings, then call InitModem either synchronously or threaded.
        /// </summary>
        private void ButtonEnterConnModemConnect_Click(System.Object sender, System.EventArgs e)
        {
            // Anzeigen initialisieren
            ResetDeviceInfoView();

            // Set before the old object is destroyed, so a failed attempt below leaves the form in
            // NotConnected.
            m_CommState = DeviceAccessCommState.NotConnected;

            // Both flags are cleared for the new attempt, so a cancel or an error dialog from an
            // earlier asynchronous attempt does not affect this one.
            m_CancelConnectingModemAsync = false;
            m_ConnectingModemAsyncFailedDialogShown = false;

            // Ggf. alte SuperCom-Instanz löschen
            if (m_SuperCommEx != null)
            {
                DestroyCommObject(true);
            }

            // SuperComEx-Objekt erzeugen
            m_SuperCommEx = new SuperComEx(this);

            // Kommunikationswiederholungsversuche
            m_SuperCommEx.MaxNumberOfCommandRetries = 3;

            // Kommunikations-Timeout
            m_SuperCommEx.Timeout = Convert.ToInt32(ComboBoxConnModemCommunicationTimeout.Text) * 1000;
            // Same per-try split as for the serial connection, for example "9" gives 9000 / 3 =
            // 3000 ms.
            m_SuperCommEx.Timeout = m_SuperCommEx.Timeout / m_SuperCommEx.MaxNumberOfCommandRetries;


            // With no port selected the method stops with an error. The SuperComEx created just
            // above stays assigned, but no Init call is made on it.
            if (ComboBoxConnModemPort.SelectedIndex == -1)
            {
                #region Fehler
                ShowError(GlobalData.I.LngS("Error_Comm_Conn_NoComPortSpecified"));
                ComboBoxConnModemPort.Focus();
                #endregion Fehler
            }
            else
            {
                // Einstellungen in ini-Datei speichern
                GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnPort", ComboBoxConnModemPort.Text);
                // Check boxes are stored as "1" or "0" strings in the user settings.
                if (CheckEditConnModemGetOutsideLine.Checked) GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnGetOutsideLine", "1");
                else GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnGetOutsideLine", "0");
                GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnOutsideLineNumber", TextEditConnModemOutsideLineNumber.Text);
                if (CheckEditConnModemPulseDial.Checked) GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnPulseDial", "1");
                else GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnPulseDial", "0");
                GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnInitCommands", TextEditConnModemInitCommands.Text);
                GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceModemConnNumber", TextEditConnModemNumber.Text);


                // Wählbefehl zusammenbauen
                string ModemInitCmd = TextEditConnModemInitCommands.Text.Trim() + "AT&D2";

                // ModemInitCmd appends "AT&D2" directly to the trimmed user text with no
                // separator: "ATZ" becomes "ATZAT&D2", and empty user text gives only "AT&D2".
                string ModemDialCmd = "";
                string ModemDialCmd_DisplayString = "";

                // ATDP dials with pulses and ATDT with tones.
                if (CheckEditConnModemPulseDial.Checked) ModemDialCmd = "ATDP";
                else ModemDialCmd = "ATDT";

                if (CheckEditConnModemGetOutsideLine.Checked)
                {
                    // The outside line digits come before the number, followed by W, the modem's
                    // wait-for-dial-tone modifier. With tone dialing and outside line "0" the
                    // prefix becomes "ATDT0W".
                    ModemDialCmd = ModemDialCmd + TextEditConnModemOutsideLineNumber.Text + "W";
                }

                // The display variant puts a ~NUMBER~ placeholder where the number goes, so the
                // error report never contains the dialed number: "ATDT0W~NUMBER~".
                ModemDialCmd_DisplayString = ModemDialCmd + "~NUMBER~";

                // The real dial string carries the number, for example "ATDT0W123".
                ModemDialCmd = ModemDialCmd + TextEditConnModemNumber.Text;

                // Modemverbindung mit Wählbefehl starten
                try
                {
                    // Connect and cancel are both disabled and repainted at once before the
                    // connect begins.
                    ButtonEnterConnModemConnect.Enabled = false;
                    ButtonEnterConnModemConnect.Update();

                    ButtonEnterConnModemConnectCancel.Enabled = false;
                    ButtonEnterConnModemConnectCancel.Update();

                    Cursor.Current = Cursors.WaitCursor;

                    // A checked "synchronous" box makes InitModem block. An unchecked box starts a
                    // threaded connect, and this method returns while dialing is still going on.
                    bool ConnectModemThreaded = !CheckEditConnModemConnectSynchron.Checked;

                    if (ConnectModemThreaded)
                    {
                        // Only the threaded path shows the status bar info here. The
                        // ConnectingModemAsync state marks that the outcome will arrive later.
                        m_CommState = DeviceAccessCommState.ConnectingModemAsync;
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_Connecting"), false, true);
                    }
                    else
                    {
                        m_CommState = DeviceAccessCommState.ConnectingModemSync;
                    }

                    // The report text records the fixed line settings used below, the connection
                    // timeout in seconds, the init string and the masked dial string.
                    m_CurrConnectionSettingsForErrorReport = ComboBoxConnModemPort.Text + " / Baudrate.57600 / Parity.None / StopBits.One / Handshaking.SCOMM_HANDSHAKE_NONE / ConnectionTimeout: " + ComboBoxConnModemConnectionTimeout.Text + "s / ModemInitString: " + ModemInitCmd + " / ModemDialString: " + ModemDialCmd_DisplayString + " / ConnectThreaded: " + ConnectModemThreaded.ToString();

                    // The line settings are fixed at 57600 baud, no parity, one stop bit and no
                    // handshaking. The entered connection timeout in seconds is passed as
                    // milliseconds, separately from the per-command timeout set above.
                    int ConnSuccess = m_SuperCommEx.InitModem(ComboBoxConnModemPort.Text, 57600, SYRAVIO.Comm.Parity.None, SYRAVIO.Comm.StopBits.One, SYRAVIO.Comm.Handshaking.SCOMM_HANDSHAKE_NONE, Convert.ToInt32(ComboBoxConnModemConnectionTimeout.Text) * 1000, ModemInitCmd, ModemDialCmd, ConnectModemThreaded);

                    // Only the synchronous path can mark the connection as established here. In
                    // the threaded path m_CommState stays ConnectingModemAsync when this method
                    // returns.
                    if (!ConnectModemThreaded)
                    {
                        // Kommunikation ist hergestellt
                        m_CommState = DeviceAccessCommState.Connected;

                        // Info in Statusbar zurücksetzen um zu signalisieren, dass keine Verzögerung durch Kommunikation mehr vorliegt
                        StopPendingOperationInfo();


                        // Initialisierungsroutine starten
                        m_TopLevelAction = DeviceAccessTopLevelAction.InitCommStarted;

                        Cursor.Current = Cursors.Default;
                    }

                }
                catch (CommException ex)
                {
                    // Any failure during start-up destroys the comm object, whichever connect mode
                    // was chosen.
                    Cursor.Current = Cursors.Default;
                    StopPendingOperationInfo();

                    ShowCommException(ex);
                    DestroyCommObject(true);
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    StopPendingOperationInfo();

                    ShowException(ex);
                    DestroyCommObject(true);
                }
            }
        }

        /// <summary>
        /// Only sets the cancel flag and shows a cancelling status text. This handler does not
        /// touch the connection itself.
        /// </summary>
        private void ButtonEnterConnModemConnectCancel_Click(System.Object sender, System.EventArgs e)
        {
            m_CancelConnectingModemAsync = true;
            StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_Cancel"), false, true);
        }

        /// <summary>
        /// The disconnect button is disabled before closing. The catch blocks here only see
        /// exceptions thrown outside CloseConnection, because CloseConnection handles its own.
        /// </summary>
        private void ButtonEnterConnModemDisonnect_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ButtonEnterConnModemDisconnect.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;

                CloseConnection(true);

                Cursor.Current = Cursors.Default;
            }
            catch (CommException ex)
            {
                Cursor.Current = Cursors.Default;
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ShowException(ex);
            }
        }
        #endregion Connection_Modem
        #region Connection_TCPIP
        /// <summary>
        /// Connects over TCP/IP with the same replace-and-initialise steps as the other connect
        /// paths. The IP is saved to the user settings before the attempt, so it is kept even when
        /// the connect fails.
        /// </summary>
        private void ButtonEnterConnTcpipConnect_Click(System.Object sender, System.EventArgs e)
        {
            // Anzeigen initialisieren
            ResetDeviceInfoView();

            m_CommState = DeviceAccessCommState.NotConnected;

            // Ggf. alte SuperCom-Instanz löschen
            if (m_SuperCommEx != null)
            {
                DestroyCommObject(true);
            }

            // SuperComEx-Objekt erzeugen
            m_SuperCommEx = new SuperComEx(this);

            // Kommunikationswiederholungsversuche
            m_SuperCommEx.MaxNumberOfCommandRetries = 3;

            // Kommunikations-Timeout
            m_SuperCommEx.Timeout = Convert.ToInt32(ComboBoxConnTcpipCommunicationTimeout.Text) * 1000;
            // Same per-try split as for the other connections, for example "12" gives 12000 / 3 =
            // 4000 ms.
            m_SuperCommEx.Timeout = m_SuperCommEx.Timeout / m_SuperCommEx.MaxNumberOfCommandRetries;

            // IP in ini-Datei speichern
            GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceTcpipConnIP", TextEditConnTcpipIP.Text);


            // Verbindung über Tcp/IP starten
            try
            {
                ButtonEnterConnTcpipConnect.Enabled = false;
                ButtonEnterConnTcpipConnect.Update();

                Cursor.Current = Cursors.WaitCursor;

                ushort TcpipPort = 0;
                // An empty or unparsable port, or one above 65535, leaves the port at 0 without
                // any message.
                try { TcpipPort = Convert.ToUInt16(TextEditConnTcpipPort.Text); } catch { }

                // The IP is masked as ~IP~ in the report, for example "~IP~ / Port: 502 /
                // ConnectionTimeout: 10s". When the port text could not be parsed, the report
                // shows 0.
                m_CurrConnectionSettingsForErrorReport = "~IP~ / Port: " + TcpipPort + " / ConnectionTimeout: " + ComboBoxConnTcpipConnectionTimeout.Text + "s";

                // The connection timeout is entered in seconds and passed in milliseconds. The IP
                // text is passed unchanged.
                int ConnSuccess = m_SuperCommEx.InitTcpip(Convert.ToInt32(ComboBoxConnTcpipConnectionTimeout.Text) * 1000,TextEditConnTcpipIP.Text, TcpipPort, false);

                // Kommunikation ist hergestellt
                m_CommState = DeviceAccessCommState.Connected;

                // Info in Statusbar zurücksetzen um zu signalisieren, dass keine Verzögerung durch Kommunikation mehr vorliegt
                StopPendingOperationInfo();


                // Initialisierungsroutine starten
                m_TopLevelAction = DeviceAccessTopLevelAction.InitCommStarted;

                Cursor.Current = Cursors.Default;
            }
            catch (CommException ex)
            {
                Cursor.Current = Cursors.Default;
                StopPendingOperationInfo();

                ShowCommException(ex);
                DestroyCommObject(true);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                StopPendingOperationInfo();

                ShowException(ex);
                DestroyCommObject(true);
            }
        }

        /// <summary>
        /// Same pattern as the modem disconnect: the button is disabled, the cursor waits, and
        /// CloseConnection does the work.
        /// </summary>
        private void ButtonEnterConnTcpipDisconnect_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ButtonEnterConnTcpipDisconnect.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;

                CloseConnection(true);

                Cursor.Current = Cursors.Default;
            }
            catch (CommException ex)
            {
                Cursor.Current = Cursors.Default;
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ShowException(ex);
            }
        }
        #endregion Connection_TCPIP
        #region General
        /// <summary>
        /// Destroys the comm object and clears the stored connection settings text. Errors are
        /// shown here and never passed on to the caller.
        /// </summary>
        private void CloseConnection(Boolean ResetStatemachine)
        {
            try
            {
                DestroyCommObject(ResetStatemachine);
                // Skipped when DestroyCommObject throws, so the old report text then stays.
                m_CurrConnectionSettingsForErrorReport = "";
            }
            catch (CommException ex)
            {
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion General
        #region Events_ConnectionArea
        /// <summary>
        /// Copies the serial settings of the device focused in the device tree into the serial
        /// page, switches to that page and focuses its connect button. When no node has focus,
        /// reading Tag throws; the catch block shows that exception.
        /// </summary>
        private void ButtonUseDeviceDataSerial_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                TreeListNode TreeNode = TreeListDevices.FocusedNode;
                if (TreeNode.Tag == null) return;
                // The type check compares the runtime type name as a string, so only an exact
                // MxDeviceManagementDevice tag is accepted.
                if (TreeNode.Tag.GetType().Name == "MxDeviceManagementDevice")
                {
                    MxDeviceManagementDevice Device = (MxDeviceManagementDevice)TreeNode.Tag;

                    // "1" means the device uses standard settings, which
                    // UpdateConnectionSerialStandardSettings fills in. Any other value copies the
                    // stored strings as they are; ConnectSerial parses them only at connect time.
                    if (Device.ConnSerialStandardSettings == "1")
                    {
                        CheckEditConnSerialStandardSettings.Checked = true;
                        UpdateConnectionSerialStandardSettings();
                    }
                    else
                    {
                        CheckEditConnSerialStandardSettings.Checked = false;
                        ComboBoxConnSerialBaudRate.Text = Device.ConnSerialBaudRate;
                        ComboBoxConnSerialStopBits.Text = Device.ConnSerialStopBits;
                        ComboBoxConnSerialParity.Text = Device.ConnSerialParity;
                        ComboBoxConnSerialFlowControl.Text = Device.ConnSerialFlowControl;
                        ComboBoxConnSerialCommunicationTimeout.Text = Device.ConnSerialCommunicationTimeout;
                    }

                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnSerial;
                    ButtonEnterConnSerialConnect.Focus();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Same as the serial variant for the modem page. The phone number is copied whether or not
        /// standard settings are used.
        /// </summary>
        private void ButtonUseDeviceDataModem_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                TreeListNode TreeNode = TreeListDevices.FocusedNode;
                if (TreeNode.Tag == null) return;
                if (TreeNode.Tag.GetType().Name == "MxDeviceManagementDevice")
                {
                    MxDeviceManagementDevice Device = (MxDeviceManagementDevice)TreeNode.Tag;

                    TextEditConnModemNumber.Text = Device.ConnModemNumber;

                    // Only the two timeouts are device specific. Port and dial options stay as
                    // they are.
                    if (Device.ConnModemStandardSettings == "1")
                    {
                        CheckEditConnModemStandardSettings.Checked = true;
                        UpdateConnectionModemStandardSettings();
                    }
                    else
                    {
                        CheckEditConnModemStandardSettings.Checked = false;
                        ComboBoxConnModemConnectionTimeout.Text = Device.ConnModemConnectionTimeout;
                        ComboBoxConnModemCommunicationTimeout.Text = Device.ConnModemCommunicationTimeout;
                    }

                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnModem;
                    ButtonEnterConnModemConnect.Focus();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Same as the serial variant for the TCP/IP page. The IP is always copied, while port and
        /// timeouts are copied only when the device does not use standard settings.
        /// </summary>
        private void ButtonUseDeviceDataTcpip_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                TreeListNode TreeNode = TreeListDevices.FocusedNode;
                if (TreeNode.Tag == null) return;
                if (TreeNode.Tag.GetType().Name == "MxDeviceManagementDevice")
                {
                    MxDeviceManagementDevice Device = (MxDeviceManagementDevice)TreeNode.Tag;

                    TextEditConnTcpipIP.Text = Device.ConnTcpipIP;

                    if (Device.ConnTcpipStandardSettings == "1")
                    {
                        CheckEditConnTcpipStandardSettings.Checked = true;
                        UpdateConnectionTcpipStandardSettings();
                    }
                    else
                    {
                        CheckEditConnTcpipStandardSettings.Checked = false;
                        TextEditConnTcpipPort.Text = Device.ConnTcpipPort;
                        ComboBoxConnTcpipConnectionTimeout.Text = Device.ConnTcpipConnectionTimeout;
                        ComboBoxConnTcpipCommunicationTimeout.Text = Device.ConnTcpipCommunicationTimeout;
                    }

                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnTcpip;
                    ButtonEnterConnTcpipConnect.Focus();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion Events_ConnectionArea
        #region Events_DeviceInfo
        /// <summary>
        /// Adds the connected device to device management. The checks run in order: initialised
        /// connection, edit access level, an open writable device management file, the device
        /// management form opened if needed, and no edit in progress. Any failed check simply
        /// returns, except an active edit, which shows a message first.
        /// </summary>
        private void ButtonDeviceAddToDeviceManagement_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;     // Wenn es keine bestehende Verbindung zu einem Gerät gibt, dann wird dieser Button garnicht erst angezeigt, aber man weiß ja nie...

                if (GlobalData.I.AccessLevel < GlobalData.I.AccessLevel_DeviceManagement_Edit) return;

                // Überprüfen ob geöffnete Geräteverwaltung beschreibbar ist
                if (!GlobalData.I.DeviceManagement.FileIsOpen || GlobalData.I.DeviceManagement.FileIsReadOnly) return;

                // Geräteverwaltung öffnen
                if (!GlobalData.I.FormMain.IsDeviceManagementOpen())
                {
                    // Opens the device management window through the main form's menu handler,
                    // with null sender and arguments.
                    GlobalData.I.FormMain.MenuItemDeviceDeviceManagementOpen_ItemClick(null, null);
                }

                // Prüfen ob Edit aktiv, in diesem Fall Meldung anzeigen
                if (GlobalData.I.DeviceManagement.FormDeviceManagement.EditActive)
                {
                    GlobalData.I.ShowMessage(GlobalData.I.FormMain, GlobalData.I.LngS("Message_DeviceManagement_EditActive_CanNotAddOrCopyData"));
                    return;
                }



                if (GlobalData.I.DeviceManagement.FormDeviceManagement == null) return;
                GlobalData.I.DeviceManagement.FormDeviceManagement.AddDevice(this);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Uses the same check sequence as adding a device, but copies the current connection data
        /// into the device management entry instead.
        /// </summary>
        private void ButtonDeviceCopyDataToDeviceManagement_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;     // Wenn es keine bestehende Verbindung zu einem Gerät gibt, dann wird dieser Button garnicht erst angezeigt, aber man weiß ja nie...

                if (GlobalData.I.AccessLevel < GlobalData.I.AccessLevel_DeviceManagement_Edit) return;

                // Überprüfen ob geöffnete Geräteverwaltung beschreibbar ist
                if (!GlobalData.I.DeviceManagement.FileIsOpen || GlobalData.I.DeviceManagement.FileIsReadOnly) return;

                // Geräteverwaltung öffnen
                if (!GlobalData.I.FormMain.IsDeviceManagementOpen())
                {
                    GlobalData.I.FormMain.MenuItemDeviceDeviceManagementOpen_ItemClick(null, null);
                }

                // Prüfen ob Edit aktiv, in diesem Fall Meldung anzeigen
                if (GlobalData.I.DeviceManagement.FormDeviceManagement.EditActive)
                {
                    GlobalData.I.ShowMessage(GlobalData.I.FormMain, GlobalData.I.LngS("Message_DeviceManagement_EditActive_CanNotAddOrCopyData"));
                    return;
                }



                GlobalData.I.DeviceManagement.FormDeviceManagement.CopyDeviceConnectionData(this);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion Events_DeviceInfo
        #region EvenentsLogin
        /// <summary>
        /// Changing the access level clears the password, so a password filled in for the previous
        /// level is never sent for the new one.
        /// </summary>
        private void ComboBoxAccessLevel_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Passworteingabe löschen und ggf. neues Passwort eintragen
            TextEditPassword.Text = "";
            AutoFillPassword();
        }

        /// <summary>
        /// Fills in the password only when the field is empty, so text the user typed is not
        /// overwritten when the field gets focus.
        /// </summary>
        private void TextEditPassword_Enter(System.Object sender, System.EventArgs e)
        {
            if (TextEditPassword.Text == "")
            {
                AutoFillPassword();
            }
        }

        /// <summary>
        /// Fills the password field from the connected device's device management entry, when one
        /// exists and the user's own access level allows it. It also records which password was
        /// filled in and the lowest application level needed for it, which ButtonLogout_Click uses
        /// later.
        /// </summary>
        private void AutoFillPassword()
        {
            m_LastAutoPassword = "";
            // Developer is the starting value when nothing is filled in. It stays in place when
            // any check below returns early.
            m_LastAutoPassword_AppAccessLevelMin = MxConstants.AccessLevel.Developer;

            // Berechtigung prüfen
            if (GlobalData.I.AccessLevel < GlobalData.I.AccessLevel_DeviceManagement_Use) return;

            // The device is identified by device ID and serial number. Without a matching entry
            // nothing is filled in.
            MxDeviceManagementDevice ConnectedDevice = GlobalData.I.DeviceManagement.GetUniqueDevice(m_ConnectedDevice_DeviceID, m_ConnectedDevice_Serial);
            if (ConnectedDevice == null) return;


            // Passwort eintragen
            if ((int)GlobalData.I.AccessLevel >= ComboBoxAccessLevel.SelectedIndex + 1)
            {
                switch (ComboBoxAccessLevel.SelectedIndex)
                {
                    case 0:
                        // An empty stored password leaves the field and the recorded values
                        // unchanged.
                        if (ConnectedDevice.LoginDataPasswordOperator != "")
                        {
                            TextEditPassword.Text = ConnectedDevice.LoginDataPasswordOperator;
                            m_LastAutoPassword = ConnectedDevice.LoginDataPasswordOperator;
                            m_LastAutoPassword_AppAccessLevelMin = MxConstants.AccessLevel.Operator;
                        }
                        break;
                    case 1:
                        if (ConnectedDevice.LoginDataPasswordSpecialist != "")
                        {
                            TextEditPassword.Text = ConnectedDevice.LoginDataPasswordSpecialist;
                            m_LastAutoPassword = ConnectedDevice.LoginDataPasswordSpecialist;
                            m_LastAutoPassword_AppAccessLevelMin = MxConstants.AccessLevel.Specialist;
                        }
                        break;
                    case 2:
                        if (ConnectedDevice.LoginDataPasswordMaster != "")
                        {
                            TextEditPassword.Text = ConnectedDevice.LoginDataPasswordMaster;
                            m_LastAutoPassword = ConnectedDevice.LoginDataPasswordMaster;
                            m_LastAutoPassword_AppAccessLevelMin = MxConstants.AccessLevel.Master;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Logs in to the device with the selected level and a numeric password. The previous
        /// operation is cancelled first, and the level and password are remembered for a repeated
        /// login.
        /// </summary>
        private void ButtonLogin_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;     // Wenn es keine bestehende Verbindung zu einem Gerät gibt, dann wird dieser Button garnicht erst angezeigt, aber man weiß ja nie...

                ButtonLogin.Enabled = false;

                // Passwort lesen und Prüfen
                UInt32 NewPassword = 0;
                try
                {
                    // Parsed as UInt16, so "abc", an empty field and anything above 65535 end in
                    // the catch block with the "not valid" message.
                    NewPassword = Convert.ToUInt16(TextEditPassword.Text);
                }
                catch
                {
                    ShowError(GlobalData.I.LngS("Error_Comm_Login_PasswordNotValid"));
                    return;
                }
                // Only 0 to 9999 passes: "12345" parses as a UInt16 but is rejected here.
                if (NewPassword >= 0 && NewPassword <= 9999)
                {
                }
                else
                {
                    ShowError(GlobalData.I.LngS("Error_Comm_Login_PasswordNotValid"));
                    return;
                }

                // ServerCommand-Objekt erstellen
                CancelPendingOperationAndResetStateMachine();

                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_Login"), false, true);

                // The device level is the combo index plus one, and the password is narrowed to
                // UInt16, which is lossless after the 9999 check.
                CmdLogin Cmd = new CmdLogin((MxConstants.AccessLevel)(ComboBoxAccessLevel.SelectedIndex + 1), (UInt16)NewPassword);
                m_SuperCommEx.SendCommand(Cmd);

                // Gewünschte Zugangsberechtigung und Passwort merken für evtl. Wiederholung des Login, falls beim ersten Versuch ein Timeout auftritt!
                m_DeviceAccessLevel = (MxConstants.AccessLevel)(ComboBoxAccessLevel.SelectedIndex + 1);
                m_DevicePassword = (UInt16)NewPassword;

                // Records whether the text sent was exactly the password filled in automatically,
                // so logout can decide whether to keep it in the field.
                m_LastDeviceLogin_AutoPasswordUsed = false;
                if (m_LastAutoPassword == TextEditPassword.Text)
                {
                    m_LastDeviceLogin_AutoPasswordUsed = true;
                }
            }
            catch (CommException ex)
            {
                StopPendingOperationInfo();
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                StopPendingOperationInfo();
                ShowException(ex);
            }
        }

        /// <summary>
        /// Enter triggers a login only while the button is enabled. Pressing Enter again while a
        /// login is pending, with the button disabled, does nothing.
        /// </summary>
        private void TextEditPassword_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Login ausführen, falls Enter gedrückt wird und der Button aktiv ist
            if (e.KeyCode == Keys.Enter && ButtonLogin.Enabled) ButtonLogin_Click(null, null);
        }

        /// <summary>
        /// Logs out of the device session. The password field is handled first, before the
        /// connection check, so it is cleared even when no connection exists.
        /// </summary>
        private void ButtonLogout_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Editierung des Passworts-Textbox zurücknehmen?
                if (m_LastDeviceLogin_AutoPasswordUsed && GlobalData.I.AccessLevel >= m_LastAutoPassword_AppAccessLevelMin)
                {
                    // Passwortfeld nicht löschen, da Login mit automatisch eingegebenem Passwort durchgeführt wurde und der Anwender weiterhin Zugriff auf das Level hat!
                }
                else
                {
                    TextEditPassword.Text = "";
                }


                if (!IsConnectionInitDone()) return;     // Wenn es keine bestehende Verbindung zu einem Gerät gibt, dann wird dieser Button garnicht erst angezeigt, aber man weiß ja nie...

                ButtonLogout.Enabled = false;

                // ServerCommand-Objekt erstellen
                CancelPendingOperationAndResetStateMachine();

                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_Logout"), false, true);

                // Logs out of the session identified by the comm object's current SessionID.
                m_SuperCommEx.SendCommand(new CmdLogout(m_SuperCommEx.SessionID));
            }
            catch (CommException ex)
            {
                StopPendingOperationInfo();
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                StopPendingOperationInfo();
                ShowException(ex);
            }
        }
        #endregion EvenentsLogin
        #region Events_GenericFunctions
        /// <summary>
        /// Starts the upload that matches the visible content page. The top-level action and the
        /// time measurement are set before the transfer starts. Config, parameters and calibration
        /// are loaded with Upload and an empty name, while the log goes through UploadLogfile with
        /// the fixed name DataLog.txt.
        /// </summary>
        private void ButtonStartUploadGeneric_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;

                switch (m_VisibleContent)
                {
                    case DeviceAccessVisibleContent.UploadGenericConfig:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_UploadingConfig"), false, true);
                        m_TopLevelAction = DeviceAccessTopLevelAction.UploadGenericConfig;
                        StartTimeMeasurement();
                        m_SuperCommEx.Upload(EFileType.CONFIG, "");
                        break;
                    case DeviceAccessVisibleContent.UploadGenericParam:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_UploadingParam"), false, true);
                        m_TopLevelAction = DeviceAccessTopLevelAction.UploadGenericParam;
                        StartTimeMeasurement();
                        m_SuperCommEx.Upload(EFileType.PARAM, "");
                        break;
                    case DeviceAccessVisibleContent.UploadGenericLog:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_UploadingLog"), false, true);
                        m_TopLevelAction = DeviceAccessTopLevelAction.UploadGenericLog;
                        StartTimeMeasurement();
                        m_SuperCommEx.UploadLogfile("DataLog.txt");
                        break;
                    case DeviceAccessVisibleContent.UploadGenericCalib:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_UploadingCalib"), false, true);
                        m_TopLevelAction = DeviceAccessTopLevelAction.UploadGenericCalib;
                        StartTimeMeasurement();
                        m_SuperCommEx.Upload(EFileType.CALIB, "");
                        break;
                    default:
                        // For any other visible content nothing is started and no status info is
                        // shown.
                        return; // hier gibt's keinen Button
                }
            }
            catch (CommException ex)
            {
                StopPendingOperationInfo();
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                StopPendingOperationInfo();
                ShowException(ex);
            }
        }

        /// <summary>
        /// Clears the status info, cancels the running transfer and sets the top-level action to
        /// None. This happens only when the connection initialisation is done.
        /// </summary>
        private void ButtonCancelUploadGeneric_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;     

                StopPendingOperationInfo();
                m_SuperCommEx.Cancel();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
            }
            catch (CommException ex)
            {
                StopPendingOperationInfo();
                ShowCommException(ex);
            }
            catch (Exception ex)
            {
                StopPendingOperationInfo();
                ShowException(ex);
            }
        }
        #endregion Events_GenericFunctions
    }
}
