/*
 * Runs the device communication state machine once per timer tick, one step per call. When serial
 * port auto-detection is running, each tick either cancels it or, after the current port has
 * failed, tries the next listed port until the list is empty. After that, the tick returns early
 * unless a connection exists (firmware update is the one exception) and no modal message window is
 * open. It then switches on m_TopLevelAction. Each step sends at most one command through
 * m_SuperCommEx and moves to a ...Sent state; only when a later tick sees the matching ...Received
 * state does the flow go on. Nested sub-states drive remote control, log file listing and the
 * firmware update wizard, and any exception ends the pending operation and is reported.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PcTool8620
{
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
    {
        #region "event handler timer tick"

        // --------------------------------------------------------------------
        // --------------------------------------------------------------------
        private void TimerCommStateMachine_Tick(object sender, EventArgs e)
        {
            // Every step runs inside one try block. A CommException or any other exception thrown
            // by a send, a UI update or the firmware DLL call stops the pending operation display
            // and is reported to the user. The states are left as they are, so a later tick picks
            // up at the same state.
            try
            {
                // ------------------------------------------------------------
                if (m_AutoComPortDetection_Running)
                {
                    // A cancel request takes effect on the next tick, even while a connect attempt
                    // for the current port is still under way. Clearing
                    // m_AutoComPortDetection_Running before CloseConnection keeps later ticks from
                    // trying any more ports.
                    if (m_AutoComPortDetection_Cancel)
                    {
                        // ----------------------------------------------------
                        // cancel serial port auto detection
                        m_AutoComPortDetection_Running = false;
                        // The cancel path calls CloseConnection(true), the same call used for the
                        // other failed or aborted connect paths in this handler.
                        CloseConnection(true);
                    }
                    else
                    {
                        // A new port is tried only after the current attempt has been flagged as
                        // failed. While a connect is still running, the flag is false and the tick
                        // falls through to the normal connection checks below.
                        if (m_AutoComPortDetection_CurrentPortFailed)
                        {
                            // The remaining ports are consumed from the front of the list. For
                            // example, with the list [COM3, COM5], the first failure tries COM3
                            // and leaves [COM5]. The second failure tries COM5 and leaves an empty
                            // list. The third failure reaches the error branch.
                            if (m_AutoComPortDetection_ComPortList.Count > 0)
                            {
                                // --------------------------------------------
                                // next try
                                m_AutoComPortDetection_CurrentPort = (string)(m_AutoComPortDetection_ComPortList[0]);
                                // The port is removed before ConnectSerial runs, so a port that
                                // fails is never retried within the same detection run.
                                m_AutoComPortDetection_ComPortList.RemoveAt(0);

                                // settings
                                m_AutoComPortDetection_CurrentPortFailed = false;

                                // connect
                                ConnectSerial();
                            }
                            else
                            {
                                // --------------------------------------------
                                // auto detection failed
                                ResetAutoComPortDetection();
                                // Once every listed port has failed, the detection state is reset
                                // first and the connection is closed afterwards. Only then is the
                                // error shown.
                                CloseConnection(true);

                                // ShowError is called here in the middle of the tick, before the
                                // firmware update fallback below is set.
                                ShowError(GlobalData.I.LngS("Error_Comm_Conn_ComPortAutoDetectionFailed"));

                                // update after failed auto detection
                                if (m_FirmwareUpdateInProgress == true)
                                {
                                    // During a firmware update, a failed detection does not end
                                    // the wizard. It returns to CheckCurrConn, and that state
                                    // rebuilds the connect panel because no connection exists.
                                    m_TopLevelAction = DeviceAccessTopLevelAction.FirmwareUpdate;
                                    m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CheckCurrConn;
                                }
                            }
                        }
                        else
                        {
                            // ------------------------------------------------
                            // wait until connect is done
                        }
                    }
                }
                
                // ------------------------------------------------------------
                // check connection
                if (IsConnectionEstablished() == false)
                {
                    // The firmware update states have their own unconnected paths, so they must
                    // keep running without a link. CheckCurrConn and ShowSelectFirmwareFile show
                    // different panels, and RestartDeviceCheck goes straight to the DLL update.
                    // Every other top level action needs a live connection, so without one the
                    // tick returns here.
                    if (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate)
                    {
                        // firmware update
                        // no return here, state machine must be called
                    }
                    else
                    {
                        // no connection established
                        return;
                    }
                }

                // ------------------------------------------------------------
                // stop operation if modal window open
                if (m_ModalMessageWindowIsOpen == true)
                {
                    // While a modal message is open, the whole state machine pauses, so no command
                    // is sent and no state advances until the window closes. The auto-detection
                    // step above still runs during that time.
                    return;
                }

                // ------------------------------------------------------------
                // increment counter
                m_StateMachineCounter++;
                // These text fields mirror the tick counter and every state variable on each tick
                // that gets this far. They make it possible to see where the machine is waiting.
                TextEditStateMachineCounter.Text = m_StateMachineCounter.ToString();
                TextEditStateMachineTopLevelAction.Text = m_TopLevelAction.ToString();
                TextEditStateMachineRemoteControlState.Text = m_RemoteControlState.ToString();
                TextEditStateMachineRequestLogfilesState.Text = m_RequestLogFileNamesState.ToString();
                TextEditStateMachineFirmwareUpdateState.Text = m_DeviceAccessFirmwareUpdateState.ToString();

                // ------------------------------------------------------------
                switch (m_TopLevelAction)
                {
                    // In the idle state, the only periodic work is polling the login level, and
                    // only once the initial comm sequence has finished.
                    case DeviceAccessTopLevelAction.None:
                        {
                            // ----------------------------------------------------
                            // check login level in regular time intervals
                            if (IsConnectionInitDone() == true)
                            {
                                // The interval is measured against the time of the last poll. With
                                // a threshold of 3 * 60 = 180 seconds, a poll sent at 10:00:00
                                // allows the next one at the first tick after 10:03:00.
                                TimeSpan TimeSpanDiff = (DateTime.Now - m_LastGetLoginLevelTimeStamp);
                                if (TimeSpanDiff.TotalSeconds > (3 * 60))
                                {
                                    m_LastGetLoginLevelTimeStamp = DateTime.Now;
                                    // The timestamp is updated before the send. If the send
                                    // throws, the next attempt still waits another 180 seconds.
                                    m_SuperCommEx.SendCommand(new CmdGetLoginLevel(m_SuperCommEx.SessionID));
                                }
                            }
                        }
                        break;

                    // Init comm is a fixed chain of four request/reply pairs: protocol version,
                    // max packet length, device ID, then firmware. Each ...Received state sends
                    // the next request, and every ...Sent state only waits.
                    case DeviceAccessTopLevelAction.InitCommStarted:
                        {
                            // ----------------------------------------------------
                            // begin init comm (get infos from device)
                            if (m_AutoComPortDetection_Running == true)
                            {
                                // During auto-detection, the status text also names the port under
                                // test, so the user can see which port is being probed.
                                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_ReadingDeviceInfo") + " (" + m_AutoComPortDetection_CurrentPort + ")", false, true);
                            }
                            else
                            {
                                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_ReadingDeviceInfo"), false, true);
                            }
                            
                            // The state moves to GetProtocolVersionSent before the send. The next
                            // tick therefore waits for the reply instead of starting init again.
                            m_TopLevelAction = DeviceAccessTopLevelAction.GetProtocolVersionSent;
                            m_SuperCommEx.SendCommand(new CmdGetProtocolVersion());
                        }
                        break;

                    // This state changes only when it is replaced by GetProtocolVersionReceived.
                    // Until then the tick does nothing here.
                    case DeviceAccessTopLevelAction.GetProtocolVersionSent:
                        {
                            // wait until GetPtotocolVersion is done
                        }
                        break;

                    // While a firmware update is running, the device info refresh is skipped here
                    // and done after the firmware reply instead. Either way, the chain then
                    // continues with the max packet length request.
                    case DeviceAccessTopLevelAction.GetProtocolVersionReceived:
                        {
                            if (m_FirmwareUpdateInProgress == true)
                            {
                                // NavBarItemDeviceInfo_LinkClicked in handler not necessary, done later in ...GetFirmwareReceived
                            }
                            else
                            {
                                // ------------------------------------------------
                                // update device info, in case of language change
                                NavBarItemDeviceInfo_LinkClicked(null, null);
                            }

                            // The state is set to GetMaxPacketLenSent before CmdGetMaxPacketLen
                            // goes out. The same pattern holds for every send in this switch.
                            m_TopLevelAction = DeviceAccessTopLevelAction.GetMaxPacketLenSent;
                            m_SuperCommEx.SendCommand(new CmdGetMaxPacketLen());
                        }
                        break;

                    case DeviceAccessTopLevelAction.GetMaxPacketLenSent:
                        {
                            // wait unit GetMaxPacketLen is done
                        }
                        break;

                    // After the max packet length reply, the chain asks for the device ID. It
                    // needs no session ID, just like the other init commands.
                    case DeviceAccessTopLevelAction.GetMaxPacketLenReceived:
                        {
                            m_TopLevelAction = DeviceAccessTopLevelAction.GetDeviceIDSent;
                            m_SuperCommEx.SendCommand(new CmdGetDeviceID());
                        }
                        break;

                    case DeviceAccessTopLevelAction.GetDeviceIDSent:
                        {
                            // wait unit GetDeviceID is done
                        }
                        break;

                    // After the device ID reply, the firmware information is requested. Its reply
                    // is the last one in the init chain.
                    case DeviceAccessTopLevelAction.GetDeviceIDReceived:
                        {
                            m_TopLevelAction = DeviceAccessTopLevelAction.GetFirmwareSent;
                            m_SuperCommEx.SendCommand(new CmdGetFirmware());
                        }
                        break;

                    case DeviceAccessTopLevelAction.GetFirmwareSent:
                        {
                            // wait unit GetFirmware is done
                        }
                        break;

                    // GetFirmwareReceived passes to InitCommFinished on the next tick, so the
                    // finishing work runs one tick after the last reply.
                    case DeviceAccessTopLevelAction.GetFirmwareReceived:
                        {
                            m_TopLevelAction = DeviceAccessTopLevelAction.InitCommFinished;
                        }
                        break;

                    // Marks comm init as done, which enables the login level poll in the None
                    // state. It also returns to None before deciding what follows, so the branches
                    // below can override that.
                    case DeviceAccessTopLevelAction.InitCommFinished:
                        {
                            // The comm state is set first, so IsConnectionInitDone holds from this
                            // point on.
                            m_CommState = DeviceAccessCommState.CommInitDone;
                            m_TopLevelAction = DeviceAccessTopLevelAction.None;
                            StopPendingOperationInfo();

                            // A port that gets through the whole init chain during auto-detection
                            // is stored in the user settings. Detection is then reset, and the
                            // command retry count goes back to 3.
                            if (m_AutoComPortDetection_Running == true)
                            {
                                // save last working com port for auto detection
                                GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceSerialConnLastAutoPort", m_AutoComPortDetection_CurrentPort);

                                // detection is done
                                ResetAutoComPortDetection();

                                // switch back to normal comm timeout
                                m_SuperCommEx.MaxNumberOfCommandRetries = 3;
                            }

                            // If a firmware update started the connection, it continues at
                            // ConnectionEstablished. The port that just worked becomes the port
                            // the DLL programs later. Otherwise a normal connect goes on to the
                            // login dialog.
                            if (m_FirmwareUpdateInProgress == true)
                            {
                                // make selected com port active before firmware update
                                m_FirmwareUpdateSelectedPort = m_SerialConnCurrComPort;

                                // continue firmware update
                                m_TopLevelAction = DeviceAccessTopLevelAction.FirmwareUpdate;
                                // Setting the update state after the top level action means the
                                // next tick's FirmwareUpdate branch goes directly to
                                // ShowSelectFirmwareFile.
                                m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.ConnectionEstablished;
                            }
                            else
                            {
                                // make login after connect
                                // wait some time until firmware is ready
                                System.Threading.Thread.Sleep(500);
                                // The 500 ms sleep stops the whole handler for half a second
                                // before the login link handler opens the login view.
                                NavBarItemLogin_LinkClicked(null, null);

                                // A SelectedIndex of -1 leaves the access level combo box with no
                                // selection after the login view opens.
                                ComboBoxAccessLevel.SelectedIndex = -1;
                            }
                        }
                        break;

                    // Starting remote control first asks for the display dimension. The pixel
                    // counts are zeroed so that values from an earlier session do not stay in
                    // place until the reply sets them.
                    case DeviceAccessTopLevelAction.BeginRemoteControlReceived:
                        {
                            m_TopLevelAction = DeviceAccessTopLevelAction.GetDisplayDimensionSent;
                            StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_ReadingDisplayDimension"), false, true);

                            // init pixel dimensions before
                            m_PixelCountX = 0;
                            m_PixelCountY = 0;

                            m_SuperCommEx.SendCommand(new CmdGetDisplayDimension(m_SuperCommEx.SessionID));
                        }
                        break;

                    // While waiting for the dimension reply, a user stop drops back to None
                    // without ending remote control on the device.
                    case DeviceAccessTopLevelAction.GetDisplayDimensionSent:
                        {
                            if (m_RemoteControlStopRequestedByUser == true)
                            {
                                // operation was canceled by user
                                m_TopLevelAction = DeviceAccessTopLevelAction.None;
                            }
                        }
                        break;

                    // Once the display size is known, the remote control view is built and shown.
                    // The nested remote control machine then starts in Idle on the next tick.
                    case DeviceAccessTopLevelAction.GetDisplayDimensionReceived:
                        {
                            StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_RemoteControlRunning"), false, true);
                            m_TopLevelAction = DeviceAccessTopLevelAction.RemoteControlRunning;
                            // The sub-state is set to Idle before the view is shown. The first
                            // nested tick therefore requests the display state, unless a stop was
                            // requested in the meantime.
                            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;

                            // init remote control view
                            InitRemoteControlView();

                            // show remote control
                            NavBarItemRemoteControlShowDisplay_LinkClicked(null, null);
                        }
                        break;

                    // Log file names are fetched one at a time. The machine sends a request for
                    // the list, then repeats CmdGetNextLogFileName after each reply until it
                    // reaches Finished.
                    case DeviceAccessTopLevelAction.RequestLogFileNames:
                        {
                            switch (m_RequestLogFileNamesState)
                            {
                                // Idle is the state a user stop leaves behind. The top level
                                // action stays RequestLogFileNames, but nothing more is sent.
                                case DeviceAccessRequestLogFileNamesState.Idle:
                                    {
                                        // request is stopped by user
                                    }
                                    break;

                                case DeviceAccessRequestLogFileNamesState.Start:
                                    {
                                        // The status bar text is set before the first request and
                                        // cleared in Finished.
                                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_RequestLogfileNames"), false, true);

                                        m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.RequestLogFileNamesSent;
                                        m_SuperCommEx.SendCommand(new CmdRequestLogFileNames(m_SuperCommEx.SessionID));
                                    }
                                    break;

                                case DeviceAccessRequestLogFileNamesState.RequestLogFileNamesSent:
                                    {
                                        // wait until CmdRequestLogFileNames is answered
                                    }
                                    break;

                                case DeviceAccessRequestLogFileNamesState.RequestLogFileNamesReceived:
                                    {
                                        // When the device reports zero log files, no per-file
                                        // request is made and the next tick finishes the
                                        // operation.
                                        if (m_NumberOfAvailableLogFiles == 0)
                                        {
                                            m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Finished;
                                        }
                                        else
                                        {
                                            // The second argument of CmdGetNextLogFileName is true
                                            // only while a user stop is pending. Otherwise it is
                                            // false, and either way the state moves to
                                            // GetNextLogFileNameSent.
                                            if (m_RequestLogFileNamesStopRequestedByUser == true)
                                            {
                                                m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.GetNextLogFileNameSent;
                                                m_SuperCommEx.SendCommand(new CmdGetNextLogFileName(m_SuperCommEx.SessionID, true));
                                            }
                                            else
                                            {
                                                m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.GetNextLogFileNameSent;
                                                m_SuperCommEx.SendCommand(new CmdGetNextLogFileName(m_SuperCommEx.SessionID, false));
                                            }
                                        }
                                    }
                                    break;

                                case DeviceAccessRequestLogFileNamesState.GetNextLogFileNameSent:
                                    {
                                        // wait until CmdGetNextLogFileName is answered
                                    }
                                    break;

                                // Each received file name triggers the next request, with the stop
                                // flag passed on the same way. This state never moves to Finished
                                // itself, so only a change to Finished made from outside ends the
                                // loop.
                                case DeviceAccessRequestLogFileNamesState.GetNextLogFileNameReceived:
                                    {
                                        if (m_RequestLogFileNamesStopRequestedByUser == true)
                                        {
                                            m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.GetNextLogFileNameSent;
                                            m_SuperCommEx.SendCommand(new CmdGetNextLogFileName(m_SuperCommEx.SessionID, true));
                                        }
                                        else
                                        {
                                            m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.GetNextLogFileNameSent;
                                            m_SuperCommEx.SendCommand(new CmdGetNextLogFileName(m_SuperCommEx.SessionID, false));
                                        }
                                    }
                                    break;

                                // Finishing clears the status bar text and resets both the top
                                // level action and the sub-state. A later request can therefore
                                // start again at Start.
                                case DeviceAccessRequestLogFileNamesState.Finished:
                                    {
                                        StopPendingOperationInfo();

                                        m_TopLevelAction = DeviceAccessTopLevelAction.None;
                                        m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Idle;
                                    }
                                    break;
                            }
                        }
                        break;

                    // The delete request is sent outside this handler. This state only waits for
                    // DeleteLogFileReceived.
                    case DeviceAccessTopLevelAction.DeleteLogFileSent:
                        {
                            // wait until CmdDeleteLogFile is answered
                        }
                        break;

                    // After the device confirms the deletion, the entry in m_LogfileToDelete is
                    // taken off the local list. Then the operation ends.
                    case DeviceAccessTopLevelAction.DeleteLogFileReceived:
                        {
                            // delete logfile from list
                            RemoveLogfileFromList(m_LogfileToDelete);

                            // operation finished
                            StopPendingOperationInfo();
                            m_TopLevelAction = DeviceAccessTopLevelAction.None;
                        }
                        break;

                    // Remote control repeats a cycle. Idle requests the display state, then the
                    // changed lines are fetched one per reply, and then the key state is sent if
                    // needed before returning to Idle. Each ...Sent state only waits, or goes back
                    // to Idle on a user stop so the stop is handled there.
                    case DeviceAccessTopLevelAction.RemoteControlRunning:
                        {
                            switch (m_RemoteControlState)
                            {
                                case DeviceAccessRemoteControlState.Idle:
                                    {
                                        // A stop is acted on only in Idle. The flag is cleared
                                        // first, so the ...Sent states below no longer see it
                                        // while CmdEndRemoteControl is pending.
                                        if (m_RemoteControlStopRequestedByUser == true)
                                        {
                                            m_RemoteControlStopRequestedByUser = false;
                                            // The pending command is cancelled before the end
                                            // command is sent, because only one command may be
                                            // pending at a time.
                                            m_SuperCommEx.CancelPendingCommand();

                                            // only one pending command allowed
                                            // cmd get display state from timer, cmd end remote control from user
                                            // so, complete remote control the clean way
                                            m_RemoteControlState = DeviceAccessRemoteControlState.EndRemoteControlSent;
                                            m_SuperCommEx.SendCommand(new CmdEndRemoteControl(m_SuperCommEx.SessionID));
                                        }
                                        else
                                        {
                                            // Without a stop request, every pass through Idle
                                            // polls the display state again, which keeps the
                                            // remote view refreshing for as long as remote control
                                            // runs.
                                            m_RemoteControlState = DeviceAccessRemoteControlState.GetDisplayStateSent;
                                            m_SuperCommEx.SendCommand(new CmdGetDisplayState(m_SuperCommEx.SessionID));
                                        }
                                    }
                                    break;

                                // When a stop arrives while a display state request is pending,
                                // the state goes back to Idle. The next tick cancels the pending
                                // request and sends the end command.
                                case DeviceAccessRemoteControlState.GetDisplayStateSent:
                                    {
                                        if (m_RemoteControlStopRequestedByUser == true)
                                        {
                                            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;
                                        }
                                    }
                                    break;

                                // A received display state always passes through
                                // DisplayUpdateCheck. That state decides from m_DisplayLineState
                                // which line, if any, to fetch.
                                case DeviceAccessRemoteControlState.GetDisplayStateReceived:
                                    {
                                        m_RemoteControlState = DeviceAccessRemoteControlState.DisplayUpdateCheck;
                                    }
                                    break;

                                case DeviceAccessRemoteControlState.DisplayUpdateCheck:
                                    {
                                        if (m_DisplayLineState != null)
                                        {
                                            bool NextLineIndexFound = false;
                                            byte NextLineIndex = 0;

                                            // The line index is a byte, so line positions are
                                            // carried in the range 0 to 255.
                                            byte LineIndex = 0;
                                            bool LastLineUpdate = false;
                                            foreach (byte b in m_DisplayLineState)
                                            {
                                                if (b != 0)
                                                {
                                                    NextLineIndex = LineIndex;
                                                    NextLineIndexFound = true;

                                                    if (b == 2)
                                                    {
                                                        LastLineUpdate = true;
                                                    }
                                                    // The scan stops at the first nonzero entry, so each
                                                    // pass fetches only one line. The loop through
                                                    // GetDisplayLineReceived comes back here for the
                                                    // next line.
                                                    break;
                                                }
                                                LineIndex++;
                                            }

                                            if (NextLineIndexFound == true)
                                            {
                                                m_RemoteControlState = DeviceAccessRemoteControlState.GetDisplayLineSent;
                                                m_SuperCommEx.SendCommand(new CmdGetDisplayLine(m_SuperCommEx.SessionID, NextLineIndex, LastLineUpdate));
                                            }
                                            else
                                            {
                                                m_RemoteControlState = DeviceAccessRemoteControlState.KeyStateCheck;
                                            }
                                        }
                                        else
                                        {
                                            m_RemoteControlState = DeviceAccessRemoteControlState.KeyStateCheck;
                                        }
                                    }
                                    break;

                                case DeviceAccessRemoteControlState.GetDisplayLineSent:
                                    {
                                        if (m_RemoteControlStopRequestedByUser == true)
                                        {
                                            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;
                                        }
                                    }
                                    break;

                                // After each line reply, the check runs again. Fetching continues
                                // until no nonzero entry is left in m_DisplayLineState.
                                case DeviceAccessRemoteControlState.GetDisplayLineReceived:
                                    {
                                        m_RemoteControlState = DeviceAccessRemoteControlState.DisplayUpdateCheck;
                                    }
                                    break;

                                // Turns the recorded button state into at most one CmdSetKeyState.
                                // The values are 2 for a long press (held over 500 ms), 1 for a
                                // short press and release, and all 0 to release after a long
                                // press. Button indices 1 to 4 map to keyState_1 to keyState_4 and
                                // 5 to keyState_S. Any other index leaves all values at 0.
                                case DeviceAccessRemoteControlState.KeyStateCheck:
                                    {
                                        // is at least one button pressed
                                        if (m_DisplayKeyStateInfo.ButtonIndex > 0)
                                        {
                                            // new button is pressed or still pressed
                                            if (m_DisplayKeyStateInfo.ButtonIsPressed == true)
                                            {
                                                // check if button pressed for some time to send long key press
                                                bool LongPressedEvent = false;
                                                // Hold time is measured from ButtonDownTimeStamp. A
                                                // press held 300 ms so far sends nothing yet and
                                                // falls through to the keep-alive check, while one
                                                // held 600 ms sends a long press on every pass
                                                // through this state.
                                                TimeSpan TimeSpanDiff = (DateTime.Now - m_DisplayKeyStateInfo.ButtonDownTimeStamp);
                                                if (TimeSpanDiff.TotalMilliseconds > 500)
                                                {
                                                    LongPressedEvent = true;
                                                }

                                                if (LongPressedEvent == true)
                                                {
                                                    byte keyState_1 = 0;
                                                    byte keyState_2 = 0;
                                                    byte keyState_3 = 0;
                                                    byte keyState_4 = 0;
                                                    byte keyState_S = 0;
                                                    // For example, button 3 held for 600 ms sets
                                                    // keyState_3 = 2 and leaves the other four at 0.
                                                    switch (m_DisplayKeyStateInfo.ButtonIndex)
                                                    {
                                                        case 1: keyState_1 = 2; break;
                                                        case 2: keyState_2 = 2; break;
                                                        case 3: keyState_3 = 2; break;
                                                        case 4: keyState_4 = 2; break;
                                                        case 5: keyState_S = 2; break;
                                                    }

                                                    // Counting the long press events sent lets the
                                                    // release path below tell a short tap apart from the
                                                    // end of a long press.
                                                    m_DisplayKeyStateInfo.ButtonIsPressedEventSentCounter++;
                                                    m_DisplayKeyStateInfo.ButtonIsPressedEventTimeStamp = DateTime.Now;
                                                    
                                                    m_DisplayKeyStateInfo.LastEventTimeStamp = DateTime.Now;
                                                    m_RemoteControlState = DeviceAccessRemoteControlState.SetKeyStateSent;
                                                    m_SuperCommEx.SendCommand(new CmdSetKeyState(m_SuperCommEx.SessionID, keyState_1, keyState_2, keyState_3, keyState_4, keyState_S));
                                                    // This break leaves the KeyStateCheck case, so the
                                                    // keep-alive check below is skipped after a key
                                                    // command has been sent.
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // check if button was pressed for some time 
                                                // but did not trigger long key press
                                                // in this case we have to send a short key press event
                                                // check if pressed and released in last state, estimate the real button event
                                                if ((m_DisplayKeyStateInfo.ButtonIsPressed == false) && (m_DisplayKeyStateInfo.ButtonWasPressed == true)
                                                    && (m_DisplayKeyStateInfo.ButtonWasShortPressedEventSent == false) 
                                                    && (m_DisplayKeyStateInfo.ButtonIsPressedEventSentCounter == 0))
                                                {
                                                    byte keyState_1 = 0;
                                                    byte keyState_2 = 0;
                                                    byte keyState_3 = 0;
                                                    byte keyState_4 = 0;
                                                    byte keyState_S = 0;
                                                    switch (m_DisplayKeyStateInfo.ButtonIndex)
                                                    {
                                                        case 1: keyState_1 = 1; break;
                                                        case 2: keyState_2 = 1; break;
                                                        case 3: keyState_3 = 1; break;
                                                        case 4: keyState_4 = 1; break;
                                                        case 5: keyState_S = 1; break;
                                                    }

                                                    // Reset runs before LastEventTimeStamp is written.
                                                    // The new timestamp is set after it, so the
                                                    // keep-alive timer restarts from this event.
                                                    m_DisplayKeyStateInfo.Reset();

                                                    m_RemoteControlState = DeviceAccessRemoteControlState.SetKeyStateSent;
                                                    m_DisplayKeyStateInfo.LastEventTimeStamp = DateTime.Now;
                                                    m_SuperCommEx.SendCommand(new CmdSetKeyState(m_SuperCommEx.SessionID, keyState_1, keyState_2, keyState_3, keyState_4, keyState_S));
                                                    break;
                                                }
                                                else if ((m_DisplayKeyStateInfo.ButtonIsPressed == false) && (m_DisplayKeyStateInfo.ButtonWasPressed == true)
                                                    && (m_DisplayKeyStateInfo.ButtonWasShortPressedEventSent == false) 
                                                    && (m_DisplayKeyStateInfo.ButtonIsPressedEventSentCounter > 0))
                                                {
                                                    // press and release to fast to recognize
                                                    // stop long key press
                                                    byte keyState_1 = 0;
                                                    byte keyState_2 = 0;
                                                    byte keyState_3 = 0;
                                                    byte keyState_4 = 0;
                                                    byte keyState_S = 0;
                                                    // In this branch every case assigns 0, so the
                                                    // command carries all five key states as 0 whatever
                                                    // the button index.
                                                    switch (m_DisplayKeyStateInfo.ButtonIndex)
                                                    {
                                                        case 1: keyState_1 = 0; break;
                                                        case 2: keyState_2 = 0; break;
                                                        case 3: keyState_3 = 0; break;
                                                        case 4: keyState_4 = 0; break;
                                                        case 5: keyState_S = 0; break;
                                                    }

                                                    m_DisplayKeyStateInfo.Reset();

                                                    m_RemoteControlState = DeviceAccessRemoteControlState.SetKeyStateSent;
                                                    m_DisplayKeyStateInfo.LastEventTimeStamp = DateTime.Now;
                                                    m_SuperCommEx.SendCommand(new CmdSetKeyState(m_SuperCommEx.SessionID, keyState_1, keyState_2, keyState_3, keyState_4, keyState_S));
                                                    break;
                                                }
                                            }
                                        }

                                        // last event was some time ago
                                        TimeSpan ElapsedTime = (DateTime.Now - m_DisplayKeyStateInfo.LastEventTimeStamp);
                                        // When no key event has been sent for more than 3000 ms,
                                        // an all-zero key state goes out as a keep-alive. For
                                        // example, a last event at 12:00:00.000 triggers one at
                                        // the first pass after 12:00:03.000.
                                        if (ElapsedTime.TotalMilliseconds > 3000)
                                        {
                                            // keep alive event with no key pressed
                                            m_RemoteControlState = DeviceAccessRemoteControlState.SetKeyStateSent;
                                            m_DisplayKeyStateInfo.LastEventTimeStamp = DateTime.Now;
                                            m_SuperCommEx.SendCommand(new CmdSetKeyState(m_SuperCommEx.SessionID, 0, 0, 0, 0, 0));
                                        }
                                        else
                                        {
                                            // If no key command and no keep-alive is due, the
                                            // cycle goes back to Idle, and the next tick polls the
                                            // display state again.
                                            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;
                                        }
                                    }
                                    break;

                                case DeviceAccessRemoteControlState.SetKeyStateSent:
                                    {
                                        if (m_RemoteControlStopRequestedByUser == true)
                                        {
                                            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;
                                        }
                                    }
                                    break;

                                // Once a key state reply arrives, the cycle returns to Idle, and
                                // Idle handles both the next poll and any pending stop.
                                case DeviceAccessRemoteControlState.SetKeyStateReceived:
                                    {
                                        m_RemoteControlState = DeviceAccessRemoteControlState.Idle;
                                    }
                                    break;

                                // The stop flag is cleared before this state is entered. It
                                // therefore goes back to Idle only if the user asks to stop again
                                // while the end command is pending.
                                case DeviceAccessRemoteControlState.EndRemoteControlSent:
                                    {
                                        if (m_RemoteControlStopRequestedByUser == true)
                                        {
                                            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;


                    // ----------------------------------------------------------------------------------
                    case DeviceAccessTopLevelAction.FirmwareUpdate:
                        {
                            // The firmware update wizard starts with the connection panels
                            // (CheckCurrConn), moves on to file selection, then the optional
                            // device restart, and ends with a single blocking DLL programming
                            // call. The states that wait for the user change only when the
                            // wizard's buttons set a new state.
                            switch (m_DeviceAccessFirmwareUpdateState)
                            {
                                case DeviceAccessFirmwareUpdateState.Idle:
                                    {
                                        // form closed
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.Start:
                                    {
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CheckCurrConn;
                                    }
                                    break;

                                // Picks the first wizard panel from the connection state. A live
                                // connection shows the device details, and Next is enabled only
                                // for a serial link. Without a connection, the panel for choosing
                                // a port or skipping the connection is shown.
                                case DeviceAccessFirmwareUpdateState.CheckCurrConn:
                                    {
                                        if (IsConnectionEstablished() == true)
                                        {
                                            // connection already established show device info
                                            TextBoxFirmwareUpdateCurrConnInfo.Height = 100;
                                            TextBoxFirmwareUpdateCurrConnInfo.Clear();
                                            TextEditFirmwareUpdateCurrConnDeviceId.Text = m_ConnectedDevice_DeviceID;
                                            TextEditFirmwareUpdateCurrConnSerialNumber.Text = m_ConnectedDevice_Serial;
                                            TextEditFirmwareUpdateCurrConnFirmwareId.Text = m_ConnectedDevice_FirmwareID;
                                            TextEditFirmwareUpdateCurrConnFirmwareRevision.Text = m_ConnectedDevice_FirmwareRevision;
                                            ButtonFirmwareUpdateCurrConnNext.Enabled = false;

                                            // Next is enabled only for a serial connection. For
                                            // other connection types, an info text is shown with
                                            // the button left disabled.
                                            if (ConnectionType() == CommType.Serial)
                                            {
                                                string[] Info = GlobalData.I.L.A.String("Comm_FirmwareUpdate_CurrConn_InfoConnectedSerial").ValueLines();
                                                TextBoxFirmwareUpdateCurrConnInfo.Lines = Info;
                                                ButtonFirmwareUpdateCurrConnNext.Enabled = true;
                                            }
                                            else
                                            {
                                                string[] Info = GlobalData.I.L.A.String("Comm_FirmwareUpdate_CurrConn_InfoConnectedNoneSerial").ValueLines();
                                                TextBoxFirmwareUpdateCurrConnInfo.Lines = Info;
                                            }

                                            TableLayoutPanelFirmwareUpdateCurrConn.Visible = true;
                                            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.SelectCurrConnAction;
                                        }
                                        else
                                        {
                                            // no connection
                                            // show connection panel
                                            string[] Info;
                                            // With serial connection enabled, the info text
                                            // explains the connect-or-skip option. Otherwise the
                                            // text only covers choosing a COM port.
                                            if (m_EnableFeatureDeviceAccessConnSerial == true)
                                            {
                                                Info = GlobalData.I.L.A.String("Comm_FirmwareUpdate_ConnModeOption_Info").ValueLines();
                                            }
                                            else
                                            {
                                                Info = GlobalData.I.L.A.String("Comm_FirmwareUpdate_SelectComPort_Info").ValueLines();
                                            }
                                            TextBoxFirmwareUpdateConnInfo.Height = 100;
                                            TextBoxFirmwareUpdateConnInfo.Clear();
                                            TextBoxFirmwareUpdateConnInfo.Lines = Info;


                                            // The connection mode options are filled only while
                                            // the combo box is empty. Returning to this state
                                            // later keeps the user's earlier choice.
                                            if (ComboBoxFirmwareUpdateConnMode.Properties.Items.Count == 0)
                                            {
                                                // init firmware update connection mode options
                                                ComboBoxFirmwareUpdateConnMode.Properties.Items.Clear();
                                                ComboBoxFirmwareUpdateConnMode.Properties.Items.Add(GlobalData.I.LngS("Comm_FirmwareUpdate_ConnModeOption_ConnectSerial"));
                                                ComboBoxFirmwareUpdateConnMode.Properties.Items.Add(GlobalData.I.LngS("Comm_FirmwareUpdate_ConnModeOption_DoNotConnect"));
                                                ComboBoxFirmwareUpdateConnMode.SelectedIndex = 0;

                                                // With serial connection disabled, "do not connect"
                                                // is forced, the combo box is hidden and table row 3
                                                // is collapsed to height 0.
                                                if (m_EnableFeatureDeviceAccessConnSerial == false)
                                                {
                                                    ComboBoxFirmwareUpdateConnMode.SelectedIndex = 1;    // feature disabled --> do not connect
                                                    ComboBoxFirmwareUpdateConnMode.Visible = false;
                                                    TableLayoutPanelFirmwareUpdateConnect.RowStyles[3].Height = 0;
                                                }
                                            }


                                            // save actual selected item
                                            string CurrItem = ComboBoxFirmwareUpdateConnPort.Text;
                                            // The port list is rebuilt on each visit, and the
                                            // previous choice is selected again if that port still
                                            // exists. For example, with CurrItem "COM4" and the
                                            // items AUTO, COM1, COM4, the index becomes 2. If the
                                            // port is gone, index 0 is used, which is AUTO when
                                            // serial connection is enabled and otherwise the first
                                            // port found.
                                            int SelectedItemIndex = 0;


                                            ComboBoxFirmwareUpdateConnPort.Properties.Items.Clear();
                                            if (m_EnableFeatureDeviceAccessConnSerial == true)
                                            {
                                                // The AUTO entry is added only when serial
                                                // connection is enabled, which puts it at index 0
                                                // ahead of the real port names.
                                                ComboBoxFirmwareUpdateConnPort.Properties.Items.Add("AUTO");
                                            }
                                            foreach (string s in SYRAVIO.Comm.SuperCom.GetPortNames())
                                            {
                                                ComboBoxFirmwareUpdateConnPort.Properties.Items.Add(s);

                                                // check for restore last item action
                                                if (CurrItem == s)
                                                {
                                                    SelectedItemIndex = ComboBoxFirmwareUpdateConnPort.Properties.Items.Count - 1;
                                                }
                                            }
                                            ComboBoxFirmwareUpdateConnPort.SelectedIndex = SelectedItemIndex;
                                            ButtonFirmwareUpdateConnNext.Enabled = true;
                                            ButtonFirmwareUpdateCancel2.Enabled = true;

                                            TableLayoutPanelFirmwareUpdateConnect.Visible = true;
                                            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.SelectConnectOrNot;
                                        }
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.SelectCurrConnAction:
                                    {
                                        // wait until user selected action
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.SelectConnectOrNot:
                                    {
                                        // wait until user selected connect or not connect or cancels
                                    }
                                    break;

                                // Skipping the connection and having one both lead to file
                                // selection. ShowSelectFirmwareFile itself checks whether a
                                // connection exists.
                                case DeviceAccessFirmwareUpdateState.ConnectionSkipped:
                                    {
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.ShowSelectFirmwareFile;
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.ConnectionEstablished:
                                    {
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.ShowSelectFirmwareFile;
                                    }
                                    break;

                                // A failed connect goes back to CheckCurrConn, which shows the
                                // connect panel again with a fresh port list.
                                case DeviceAccessFirmwareUpdateState.ConnectionFailed:
                                    {
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CheckCurrConn;
                                    }
                                    break;

                                // Builds the file selection panel. With a connection, the device
                                // ID, serial number and firmware revision rows are shown and the
                                // firmware ID is fixed to the device's value. Without one, those
                                // rows collapse to height 0, the info box grows to 300, and the
                                // firmware ID is left empty and editable for the user to fill in.
                                case DeviceAccessFirmwareUpdateState.ShowSelectFirmwareFile:
                                    {
                                        TextBoxFirmwareUpdateSelectFirmwareInfo.Clear();
                                        if (IsConnectionEstablished() == true)
                                        {
                                            // restore old view content, if connection is established
                                            TextBoxFirmwareUpdateSelectFirmwareInfo.Height = 100;
                                            string[] Info = GlobalData.I.L.A.String("Comm_FirmwareUpdate_SelectFirmware_InfoConnectedSerial").ValueLines();
                                            TextBoxFirmwareUpdateSelectFirmwareInfo.Lines = Info;

                                            LabelFirmwareUpdateDeviceId.Visible = true;
                                            TextEditFirmwareUpdateDeviceId.Visible = true;
                                            TextEditFirmwareUpdateDeviceId.Text = m_ConnectedDevice_DeviceID;
                                            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles[3].Height = 30;

                                            LabelFirmwareUpdateSerialNumber.Visible = true;
                                            TextEditFirmwareUpdateSerialNumber.Visible = true;
                                            TextEditFirmwareUpdateSerialNumber.Text = m_ConnectedDevice_Serial;
                                            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles[4].Height = 30;

                                            TextEditFirmwareUpdateFirmwareId.Text = m_ConnectedDevice_FirmwareID;
                                            TextEditFirmwareUpdateFirmwareId.Properties.ReadOnly = true;

                                            LabelFirmwareUpdateFirmwareRevision.Visible = true;
                                            TextEditFirmwareUpdateFirmwareRevision.Visible = true;
                                            TextEditFirmwareUpdateFirmwareRevision.Text = m_ConnectedDevice_FirmwareRevision;
                                            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles[6].Height = 30;
                                        }
                                        else
                                        {
                                            // show other view content, if no connection is established
                                            TextBoxFirmwareUpdateSelectFirmwareInfo.Height = 300;
                                            string[] InfoPart1 = GlobalData.I.L.A.String("Comm_FirmwareUpdate_SelectFirmware_InfoNotConnectedPart1").ValueLines();
                                            string[] InfoPart2 = GlobalData.I.L.A.String("Comm_FirmwareUpdate_SelectFirmware_InfoNotConnectedPart2").ValueLines();
                                            TextBoxFirmwareUpdateSelectFirmwareInfo.Lines = InfoPart1;
                                            // Part 1 is set through Lines and then followed by a
                                            // line break. Each line of part 2 is appended with its
                                            // own CRLF, so the two texts appear as one block.
                                            TextBoxFirmwareUpdateSelectFirmwareInfo.AppendText("\r\n");
                                            foreach (string s in InfoPart2)
                                            {
                                                TextBoxFirmwareUpdateSelectFirmwareInfo.AppendText(s + "\r\n");
                                            }

                                            LabelFirmwareUpdateDeviceId.Visible = false;
                                            TextEditFirmwareUpdateDeviceId.Visible = false;
                                            TextEditFirmwareUpdateDeviceId.Text = "";
                                            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles[3].Height = 0;

                                            LabelFirmwareUpdateSerialNumber.Visible = false;
                                            TextEditFirmwareUpdateSerialNumber.Visible = false;
                                            TextEditFirmwareUpdateSerialNumber.Text = "";
                                            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles[4].Height = 0;

                                            TextEditFirmwareUpdateFirmwareId.Text = "";
                                            TextEditFirmwareUpdateFirmwareId.Properties.ReadOnly = false;

                                            LabelFirmwareUpdateFirmwareRevision.Visible = false;
                                            TextEditFirmwareUpdateFirmwareRevision.Visible = false;
                                            TextEditFirmwareUpdateFirmwareRevision.Text = "";
                                            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles[6].Height = 0;
                                        }
                                        // The option to ignore the current firmware ID is cleared
                                        // every time this panel is built.
                                        CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Checked = false;

                                        ButtonFirmwareUpdateStart.Enabled = true;
                                        ButtonFirmwareUpdateCancel3.Enabled = true;

                                        TableLayoutPanelFirmwareUpdateCurrConn.Visible = false;
                                        TableLayoutPanelFirmwareUpdateConnect.Visible = false;
                                        TableLayoutPanelFirmwareUpdateSelectFirmware.Visible = true;

                                        ButtonFirmwareUpdateStart.Enabled = false;
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.SelectFirmwareFile;
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.SelectFirmwareFile:
                                    {
                                        // wait until user selected file to load
                                    }
                                    break;
                                    
                                // Decides how programming begins. With a connection, the device is
                                // told to restart and the progress bar is set up to show seconds
                                // up to 1000. Without one, the connection is closed, the user is
                                // asked to interrupt the power supply, and the flow goes directly
                                // to the DLL call.
                                case DeviceAccessFirmwareUpdateState.RestartDeviceCheck:
                                    {
                                        if (IsConnectionEstablished() == true)
                                        {
                                            // connection was established
                                            StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_DeviceRestartInProgress"), true, false);
                                            // With PercentView off and the format "{0:n0}s", the
                                            // bar shows a plain count of seconds rather than a
                                            // percentage.
                                            StatusBarProgressBar.Maximum = 1000;
                                            StatusBarProgressBar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                            StatusBarProgressBar.DisplayFormat.FormatString = "{0:n0}s";
                                            StatusBarProgressBar.PercentView = false;

                                            // send restart
                                            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.RestartDeviceSend;
                                        }
                                        else
                                        {
                                            // connection lost
                                            // call update function directly
                                            CloseConnection(false);
                                            ShowHint(GlobalData.I.L.A.String("Message_Comm_FirmwareUpdate_InterruptPowerSupplyNow").ValueLines());
                                            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CallUpdateFunctionInit;
                                        }
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.RestartDeviceSend:
                                    {
                                        // The restart command is sent again on each round until
                                        // the device reports no remaining time.
                                        // RestartDeviceReceived loops back here while
                                        // m_RemainigTimeToRestart is not 0.
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.RestartDeviceSent;
                                        m_SuperCommEx.SendCommand(new CmdRestart());
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.RestartDeviceSent:
                                    {
                                        // wait until reset cmd is done
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.RestartDeviceReceived:
                                    {
                                        // m_RemainigTimeToRestart comes from the restart reply. A
                                        // value of 0 closes the connection, and any other value
                                        // sends CmdRestart again on the next tick.
                                        if (m_RemainigTimeToRestart == 0)
                                        {
                                            // restart done, restart is 0 seconds
                                            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CloseConnectionBeforeUpdate;
                                        }
                                        else
                                        {
                                            // still waiting for restart to be done
                                            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.RestartDeviceSend;
                                        }
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.CloseConnectionBeforeUpdate:
                                    {
                                        // The connection is closed before the DLL call, which then
                                        // gets m_FirmwareUpdateSelectedPort directly instead of
                                        // going through m_SuperCommEx.
                                        CloseConnection(false);
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CallUpdateFunctionInit;
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.CallUpdateFunctionInit:
                                    {
                                        // m_CallUpdateFirmwareDone makes ProgPreliminary run only
                                        // once after each entry through CallUpdateFunctionInit.
                                        // The Start and Cancel buttons are disabled so the user
                                        // cannot act during programming.
                                        m_CallUpdateFirmwareDone = false;
                                        ButtonFirmwareUpdateStart.Enabled = false;
                                        ButtonFirmwareUpdateCancel3.Enabled = false;
                                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CallUpdateFunctionStart;
                                    }
                                    break;

                                case DeviceAccessFirmwareUpdateState.CallUpdateFunctionStart:
                                    {
                                        if (m_CallUpdateFirmwareDone == false)
                                        {
                                            m_CallUpdateFirmwareDone = true;
                                            // ProgPreliminary is called synchronously with the
                                            // selected port, the constant 1, the file path taken
                                            // from the select-file button's text and
                                            // m_FirmwareUpdateCurrentFirmwareId. The tick does not
                                            // continue until it returns a ushort result code.
                                            ushort Result = MxDeviceMicroControllerDLL.ProgPreliminary(m_FirmwareUpdateSelectedPort, 1, this.ButtonFirmwareUpdateSelectFile.Text, m_FirmwareUpdateCurrentFirmwareId);

                                            // Result 0 is success. Codes 1, 3, 4, 7, 8 and 99 each
                                            // have their own error text, and any other code uses
                                            // the unknown-code text. The code number is passed
                                            // into every message.
                                            switch (Result)
                                            {
                                                case 0:
                                                    {
                                                        // do noting - result OK
                                                    }
                                                    break;


                                                case 1:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_1", Result.ToString()));
                                                    }
                                                    break;

                                                case 3:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_3", Result.ToString()));
                                                    }
                                                    break;

                                                case 4:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_4", Result.ToString()));
                                                    }
                                                    break;

                                                case 7:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_7", Result.ToString()));
                                                    }
                                                    break;

                                                case 8:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_8", Result.ToString()));
                                                    }
                                                    break;

                                                case 99:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_99", Result.ToString()));
                                                    }
                                                    break;

                                                default:
                                                    {
                                                        ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_DLLError_UnknowCode", Result.ToString()));
                                                    }
                                                    break;
                                            }


                                            // On success, the update ends and the top level goes
                                            // back to None. On failure, the buttons are enabled
                                            // again and the wizard returns to SelectFirmwareFile,
                                            // so a retry goes through CallUpdateFunctionInit
                                            // again.
                                            if (Result == 0)
                                            {
                                                // update OK
                                                ShowMessage(GlobalData.I.LngS("Message_Comm_FirmwareUpdate_Finished"));
                                                StopPendingOperationInfo();

                                                m_TopLevelAction = DeviceAccessTopLevelAction.None;
                                                m_FirmwareUpdateInProgress = false;

                                                // With serial connection enabled, the
                                                // enter-connection view opens on the serial tab with
                                                // the Connect button focused. This is so the user
                                                // can reconnect after the update.
                                                if (m_EnableFeatureDeviceAccessConnSerial == true)
                                                {
                                                    // select serial connect for auto comm start
                                                    NavBarItemEnterConnection_LinkClicked(null, null);
                                                    TabControlEnterConn.SelectedTabPage = TabPageEnterConnSerial;
                                                    ButtonEnterConnSerialConnect.Focus();
                                                }
                                                else
                                                {
                                                    // --------------------------------------------------------------
                                                    // duplicated code in UI controls - FormDeviceAccess
                                                    ShowInfo(GlobalData.I.LngS("Comm_InfoMessage_FirmwareUpdateFinished"));
                                                }
                                            }
                                            else
                                            {
                                                // update failed
                                                ButtonFirmwareUpdateStart.Enabled = true;
                                                ButtonFirmwareUpdateCancel3.Enabled = true;
                                                m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.SelectFirmwareFile;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }

                // ------------------------------------------------------------
                // check for endless communication 
                if (m_CommState == DeviceAccessCommState.CommInitError)
                {
                    // --------------------------------------------------------
                    // cancel serial connection auto detection
                    CloseConnection(true);

                    // After each tick's step, a comm init error closes the connection. During a
                    // firmware update, the wizard also goes back to CheckCurrConn, which is the
                    // same fallback used when auto-detection fails.
                    if (m_FirmwareUpdateInProgress == true)
                    {
                        // update after failed auto detection
                        m_TopLevelAction = DeviceAccessTopLevelAction.FirmwareUpdate;
                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.CheckCurrConn;
                    }
                }
            }
            catch (CommException CommEx)
            {
                // on comm exception, stop comm complete
                StopPendingOperationInfo();

                // Comm errors get their own report through ShowCommException, separate from the
                // general exception report below.
                ShowCommException(CommEx);
            }
            catch (Exception Ex)
            {
                // on other exception, stop comm complete
                StopPendingOperationInfo();

                // Every other exception, including one from the firmware DLL call or a UI update,
                // is shown through ShowException after the pending operation display has been
                // stopped.
                ShowException(Ex);
            }
        }
        #endregion "event handler timer tick"
    }
}
