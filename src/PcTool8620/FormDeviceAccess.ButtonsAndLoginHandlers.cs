/*
 * Handles this form's buttons and the device's command responses: pick files, start or cancel
 * downloads and log uploads, delete log files, and walk through the firmware-update pages. Most
 * click handlers do not run a whole exchange. They record the current step in m_TopLevelAction,
 * m_DeviceAccessFirmwareUpdateState or the log-name request fields, and make at most one call on
 * m_SuperCommEx. The Handle* callbacks may arrive on another thread. Each one re-enters itself on
 * the GUI thread through Invoke and ignores the event once the form is closing. Each sends a
 * nonzero Errc to OnProtocolError, or ignores it, copies results into fields and text boxes, and
 * moves a matching "Sent" action to "Received".
 */
using System;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using SYRAVIO.Comm;
using static PcTool8620.MxConstants;



namespace PcTool8620 {
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler {

        // actions reported by the modem connect event
        private const int ConnectActionUserBreak = 2;
        /// <summary>
        /// These values are compared against e.Action in HandleConnectAction; an action value not
        /// listed here falls through the switch with no status-bar change, but it still gets a
        /// return code.
        /// </summary>
        private const int ConnectActionInfo = 32;
        private const int ConnectActionConnected = 33;
        private const int ConnectActionFailed = 34;
        private const int ConnectActionInit = 35;
        private const int ConnectActionDialing = 36;
        private const int ConnectActionConnecting = 37;

        // return codes for the modem connect event
        private const int ConnectReactionStop = 0;
        /// <summary>
        /// HandleConnectAction writes one of these into e.RetCode after every event: Stop once
        /// m_CancelConnectingModemAsync is set, Continue otherwise.
        /// </summary>
        private const int ConnectReactionContinue = 1;

        /// <summary>
        /// Lets the user choose the file for a generic download and puts its path into
        /// ButtonEditDownloadGenericFile. The filter and title depend on which download page is
        /// visible; on any other page the dialog keeps whatever filter and title it had before.
        /// Exceptions are shown to the user, not rethrown.
        /// </summary>
        private void ButtonEditDownloadGenericFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            try {
                // The starting folder is set only while it is still empty; this method never
                // changes it afterwards.
                if (OpenFileDialogDownloadFile.InitialDirectory == "") {
                    OpenFileDialogDownloadFile.InitialDirectory = GlobalData.I.ApplicationProjectPath;
                }

                if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericConfig) {
                    OpenFileDialogDownloadFile.Filter = GlobalData.I.LngS("Comm_DownloadConfigFile_FileFilter");
                    OpenFileDialogDownloadFile.Title = GlobalData.I.LngS("Comm_DownloadConfigFile_FileDialogTitle");
                } else if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericParam) {
                    OpenFileDialogDownloadFile.Filter = GlobalData.I.LngS("Comm_DownloadParamFile_FileFilter");
                    OpenFileDialogDownloadFile.Title = GlobalData.I.LngS("Comm_DownloadParamFile_FileDialogTitle");
                } else if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericCalib) {
                    OpenFileDialogDownloadFile.Filter = GlobalData.I.LngS("Comm_DownloadCalibFile_FileFilter");
                    OpenFileDialogDownloadFile.Title = GlobalData.I.LngS("Comm_DownloadCalibFile_FileDialogTitle");
                }

                OpenFileDialogDownloadFile.FilterIndex = 0;
                // The name is cleared so that a path chosen earlier is not preselected in the
                // dialog.
                OpenFileDialogDownloadFile.FileName = "";
                OpenFileDialogDownloadFile.RestoreDirectory = true;
                OpenFileDialogDownloadFile.Multiselect = false;

                // this is needed to have the other formwindows disabled and not overlaying the searchfile windows
                m_ModalMessageWindowIsOpen = true;
                DialogResult DlgRes = OpenFileDialogDownloadFile.ShowDialog(this);
                m_ModalMessageWindowIsOpen = false;

                // On Cancel the edit box keeps its previous path.
                if (DlgRes != DialogResult.OK)
                    return;

                ButtonEditDownloadGenericFile.Text = OpenFileDialogDownloadFile.FileName;
            } catch (Exception ex) {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Starts a download of the chosen path as CONFIG, PARAM or CALIB, depending on the visible
        /// page. For each type the steps are the same: show the pending status, record the
        /// top-level action, start the timer, then call Download. The action is recorded before
        /// Download runs. The path is passed as typed; this method does not check whether it
        /// exists.
        /// </summary>
        private void ButtonStartDownloadGeneric_Click(object sender, EventArgs e) {
            try {
                // control access on downloadform
                if (!IsConnectionInitDone()) return;

                // The content box is cleared before a new download, so that output from an earlier
                // run does not mix with this one.
                RichTextBoxDownloadGenericFileContent.Clear();

                if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericConfig) {
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_DownloadingConfig"), true, false);
                    m_TopLevelAction = DeviceAccessTopLevelAction.DownloadGenericConfig;
                    StartTimeMeasurement();
                    m_SuperCommEx.Download(EFileType.CONFIG, ButtonEditDownloadGenericFile.Text);
                } else if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericParam) {
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_DownloadingParam"), true, false);
                    m_TopLevelAction = DeviceAccessTopLevelAction.DownloadGenericParam;
                    StartTimeMeasurement();
                    m_SuperCommEx.Download(EFileType.PARAM, ButtonEditDownloadGenericFile.Text);
                } else if (m_VisibleContent == DeviceAccessVisibleContent.DownloadGenericCalib) {
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_DownloadingCalib"), true, false);
                    m_TopLevelAction = DeviceAccessTopLevelAction.DownloadGenericCalib;
                    StartTimeMeasurement();
                    m_SuperCommEx.Download(EFileType.CALIB, ButtonEditDownloadGenericFile.Text);
                } else {
                    // Any other visible page starts nothing and shows no pending status.
                    return;
                }
            } catch (CommException C) {
                // On failure the pending status is removed, so that the status bar does not keep
                // reporting a download that never started.
                StopPendingOperationInfo();
                ShowCommException(C);
                return;
            } catch (Exception ex) {
                StopPendingOperationInfo();
                ShowException(ex);
                return;
            }
        }

        /// <summary>
        /// Cancels a running download. The status indicator is stopped first, then the comm layer
        /// is told to cancel, and finally the top-level action is cleared to None so that no later
        /// step treats the download as still active.
        /// </summary>
        private void ButtonCancelDownloadGeneric_Click(object sender, EventArgs e) {
            try {
                // control access on downloadform
                if (!IsConnectionInitDone()) return;

                StopPendingOperationInfo();
                m_SuperCommEx.Cancel();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
            } catch (CommException C) {
                StopPendingOperationInfo();
                ShowCommException(C);
                return;
            } catch (Exception ex) {
                StopPendingOperationInfo();
                ShowException(ex);
                return;
            }
        }


        /// <summary>
        /// Sends nothing itself. It clears the old list data and arms the log-name request
        /// sequence. The step is set to Start, the user-stop flag is cleared, and the available and
        /// requested counters are set to 0, so that each refresh begins from a clean count.
        /// </summary>
        private void ButtonUpdateLogfileList_Click(object sender, EventArgs e) {
            // clear old data
            ResetLogfileData();

            m_TopLevelAction = DeviceAccessTopLevelAction.RequestLogFileNames;
            m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Start;
            m_RequestLogFileNamesStopRequestedByUser = false;
            m_NumberOfAvailableLogFiles = 0;
            m_NumberOfRequestedLogFiles = 0;
        }

        /// <summary>
        /// Only requests a stop by setting m_RequestLogFileNamesStopRequestedByUser. The request
        /// sequence ends wherever that flag is read, not here. The button is disabled so the stop
        /// cannot be requested twice.
        /// </summary>
        private void ButtonCancelUpdateLogfileList_Click(object sender, EventArgs e) {
            try {
                // control access on downloadform
                if (!IsConnectionInitDone()) return;

                ButtonCancelUpdateLogfileList.Enabled = false;
                m_RequestLogFileNamesStopRequestedByUser = true;
            } catch (CommException C) {
                StopPendingOperationInfo();
                ShowCommException(C);
                return;
            } catch (Exception ex) {
                StopPendingOperationInfo();
                ShowException(ex);
                return;
            }
        }



        /// <summary>
        /// Deletes the log file named in TextEditSelectedLogfile. A name that is empty or only
        /// whitespace does nothing. The delete button and the tree list are disabled so that the
        /// selection cannot change while the command is outstanding.
        /// </summary>
        private void ButtonDeleteLogfile_Click(object sender, EventArgs e) {
            try {
                if (!IsConnectionInitDone()) return;

                if (TextEditSelectedLogfile.Text.Trim() == "") return;

                // The trimmed name is kept in m_LogfileToDelete for use once the response arrives.
                m_LogfileToDelete = TextEditSelectedLogfile.Text.Trim();

                ButtonDeleteLogfile.Enabled = false;
                TreeListLogfileList.Enabled = false;

                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_DeleteLogfile"), false, true);

                // The action is recorded as DeleteLogFileSent before the command goes out.
                m_TopLevelAction = DeviceAccessTopLevelAction.DeleteLogFileSent;
                m_SuperCommEx.SendCommand(new CmdDeleteLogFile(m_SuperCommEx.SessionID, TextEditSelectedLogfile.Text));
            } catch (CommException C) {
                StopPendingOperationInfo();
                ShowCommException(C);
                return;
            } catch (Exception ex) {
                StopPendingOperationInfo();
                ShowException(ex);
                return;
            }
        }



        /// <summary>
        /// Uploads the selected log file, optionally limited to a date range. The known file size
        /// is used to scale the progress bar, but only when the whole file is requested. Any
        /// bounded end of the range resets the size to 0, because the size of a partial range is
        /// not known here. On failure the top-level action is also cleared to None.
        /// </summary>
        private void ButtonStartUploadLogfile_Click(object sender, EventArgs e) {
            try {
                // control access on downloadform
                if (!IsConnectionInitDone()) return;

                string Filename = TextEditSelectedLogfile.Text.Trim();

                if (Filename == "")
                    return;

                // The size is reset before the lookup. A file missing from m_LogfileDataCollection
                // therefore uploads with size 0, which selects the assemble-data path below.
                m_FileTransferFileSize = 0;
                m_FileTransferMessageIfDataReceived = "";

                // get filesize
                foreach (SLogfileData data in m_LogfileDataCollection) {
                    if (data.Filename == Filename) {
                        m_FileTransferFileSize = data.Filesize;
                    }
                }
            
                //Date from
                SLogFileDateTime SLogFileDateTimeFrom = new SLogFileDateTime();
                if (CheckEditUploadLogfileFromStart.Checked) {
                    // When "from start" is checked, the lower bound is the minimum value of
                    // SLogFileDateTime; otherwise it is built field by field from the date editor.
                    SLogFileDateTimeFrom.SetMinValue();
                } else {
                    SLogFileDateTimeFrom.Year = (UInt16)DateEditUploadLogfileStart.DateTime.Year;
                    SLogFileDateTimeFrom.Month = (byte)DateEditUploadLogfileStart.DateTime.Month;
                    SLogFileDateTimeFrom.Day = (byte)DateEditUploadLogfileStart.DateTime.Day;
                    SLogFileDateTimeFrom.Hour = (byte)DateEditUploadLogfileStart.DateTime.Hour;
                    SLogFileDateTimeFrom.Minute = (byte)DateEditUploadLogfileStart.DateTime.Minute;
                    SLogFileDateTimeFrom.Second = (byte)DateEditUploadLogfileStart.DateTime.Second;
                    // A bounded start makes the final size unknown, so progress-by-size is turned
                    // off.
                    m_FileTransferFileSize = 0;
                }
                //Date to
                SLogFileDateTime SLogFileDateTimeTo = new SLogFileDateTime();
                if (CheckEditUploadLogfileToEnd.Checked) {
                    // When "to end" is checked, the upper bound is the maximum value of
                    // SLogFileDateTime; otherwise it is built from the end-date editor.
                    SLogFileDateTimeTo.SetMaxValue();
                } else {
                    SLogFileDateTimeTo.Year = (UInt16)DateEditUploadLogfileEnd.DateTime.Year;
                    SLogFileDateTimeTo.Month = (byte)DateEditUploadLogfileEnd.DateTime.Month;
                    SLogFileDateTimeTo.Day = (byte)DateEditUploadLogfileEnd.DateTime.Day;
                    SLogFileDateTimeTo.Hour = (byte)DateEditUploadLogfileEnd.DateTime.Hour;
                    SLogFileDateTimeTo.Minute = (byte)DateEditUploadLogfileEnd.DateTime.Minute;
                    SLogFileDateTimeTo.Second = (byte)DateEditUploadLogfileEnd.DateTime.Second;
                    // A bounded end also turns off progress-by-size.
                    m_FileTransferFileSize = 0;
                }


                // Example: a 5000-byte file with both "from start" and "to end" checked keeps size
                // 5000, so the bar runs from 0 to 5000. If either box is unchecked, the size is 0
                // and the else branch runs.
                if (m_FileTransferFileSize != 0) {
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_UploadingLog"), true, false);

                    StatusBarProgressBar.Minimum = 0;
                    StatusBarProgressBar.Maximum = (int)m_FileTransferFileSize;

                } else {
                    // The normal uploading text is stored in m_FileTransferMessageIfDataReceived,
                    // while the status bar first shows the assemble-data message.
                    m_FileTransferMessageIfDataReceived = GlobalData.I.LngS("Comm_StatusBarMessage_UploadingLog");
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_UploadingLogAssembleData"), false, true);
                }

                m_TopLevelAction = DeviceAccessTopLevelAction.UploadLog;
                StartTimeMeasurement();
                m_SuperCommEx.UploadLogfile(Filename, SLogFileDateTimeFrom, SLogFileDateTimeTo);
            } catch (CommException C) {
                StopPendingOperationInfo();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
                ShowCommException(C);
                return;
            } catch (Exception ex) {
                StopPendingOperationInfo();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
                ShowException(ex);
                return;
            }
        }


        /// <summary>
        /// Cancels a running log upload in the same order as the download cancel: stop the status
        /// indicator, cancel the comm layer, then clear the action to None.
        /// </summary>
        private void ButtonCancelUploadLogfile_Click(object sender, EventArgs e) {
            try {
                // control access on downloadform
                if (!IsConnectionInitDone()) return;

                StopPendingOperationInfo();
                m_SuperCommEx.Cancel();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
            } catch (CommException C) {
                StopPendingOperationInfo();
                ShowCommException(C);
                return;
            } catch (Exception ex) {
                StopPendingOperationInfo();
                ShowException(ex);
                return;
            }
        }


        /// <summary>
        /// Aborts the firmware update from any page. The action is cleared, the in-progress flag is
        /// dropped and automatic COM-port detection is told to cancel. The firmware update state
        /// itself is left unchanged. The user always gets the cancelled notice, plus an extra
        /// message when the abort happens while the device may be restarting.
        /// </summary>
        private void ButtonFirmwareUpdateCancel_Click(object sender, System.EventArgs e) {
            StopPendingOperationInfo();

            bool TheFirmwareUpdateProcessIsInRestartState = false;
            // This range test depends on the enum ordering: every state from RestartDeviceSent up
            // to CallUpdateFunctionStart counts as "device restarting". Reordering the enum members
            // changes which cancellations trigger the extra warning.
            if ((m_DeviceAccessFirmwareUpdateState >= DeviceAccessFirmwareUpdateState.RestartDeviceSent) && (m_DeviceAccessFirmwareUpdateState <= DeviceAccessFirmwareUpdateState.CallUpdateFunctionStart)) {
                TheFirmwareUpdateProcessIsInRestartState = true;
            }
            m_TopLevelAction = DeviceAccessTopLevelAction.None;
            m_FirmwareUpdateInProgress = false;
            m_AutoComPortDetection_Cancel = true;

            ShowInfo(GlobalData.I.LngS("Comm_InfoMessage_FirmwareUpdateCancelled"));

            if (TheFirmwareUpdateProcessIsInRestartState) {
                ShowMessage(GlobalData.I.LngS("Message_Comm_FirmwareUpdate_CancelledByUserDuringRestartProcess"));
            }
        }

        /// <summary>
        /// Continues the firmware update over the connection that is already open. It takes the
        /// current serial port and the firmware ID that HandleGetFirmware stored in
        /// m_ConnectedDevice_FirmwareID.
        /// </summary>
        private void ButtonFirmwareUpdateCurrConnNext_Click(object sender, System.EventArgs e) {
            m_FirmwareUpdateSelectedPort = m_SerialConnCurrComPort;
            m_FirmwareUpdateCurrentFirmwareIdAsString = m_ConnectedDevice_FirmwareID;

            // this state can be reached only if file transmission was skipped before
            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.ShowSelectFirmwareFile;
        }

        /// <summary>
        /// Closes the current connection and restarts the firmware-update page as if its navigation
        /// link had been clicked; the null sender and arguments are what that handler receives
        /// here.
        /// </summary>
        private void ButtonFirmwareUpdateCurrConnDisconnect_Click(object sender, System.EventArgs e) {
            this.CloseConnection(true);
            // this is done to skip the state machine branch, which expects a sequence of negotiation commands with the target device
            NavBarItemServiceFirmwareUpdate_LinkClicked(null, null);
        }

        /// <summary>
        /// Keeps the port combo box consistent with the mode. In mode index 0, if no port is
        /// selected and the list is not empty, the first port is selected. In any other mode an
        /// "AUTO" selection is cleared.
        /// </summary>
        private void ComboBoxFirmwareUpdateConnMode_SelectedValueChanged(object sender, System.EventArgs e) {
            if (this.ComboBoxFirmwareUpdateConnMode.SelectedIndex == 0) {
                // no port selected yet
                if (this.ComboBoxFirmwareUpdateConnPort.SelectedIndex == -1) {
                    // ports are present
                    if (this.ComboBoxFirmwareUpdateConnPort.Properties.Items.Count > 0) {
                        this.ComboBoxFirmwareUpdateConnPort.SelectedIndex = 0;
                    }
                }
            } else if (this.ComboBoxFirmwareUpdateConnPort.Text == "AUTO") {
                // AUTO is not a valid port in this mode
                // that's why index is set to -1, which causes an empty combobox
                this.ComboBoxFirmwareUpdateConnPort.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Checks the connection page before going on. With no port selected, an error is shown. In
        /// mode 0, ConnectSerialPrepare starts the connection; the second cancel button is enabled
        /// only when the port is "AUTO". In any other mode no connection is made. The port number
        /// is parsed and the state jumps to ConnectionSkipped.
        /// </summary>
        private void ButtonFirmwareUpdateConnNext_Click(object sender, System.EventArgs e) {
            if(this.ComboBoxFirmwareUpdateConnPort.SelectedIndex == -1) {
                // no port selected
                ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_NoPortSelected"));
            } else if (this.ComboBoxFirmwareUpdateConnMode.SelectedIndex == 0) {
                // the current mode is auto
                if (this.ComboBoxFirmwareUpdateConnPort.Text == "AUTO") {
                    ButtonFirmwareUpdateCancel2.Enabled = true;
                } else {
                    ButtonFirmwareUpdateCancel2.Enabled = false;
                }
                this.ConnectSerialPrepare();
                // the rest of the workflow is done in the serial port connection event handler
            } else {
                // if the current mode is not auto and the combobox says auto, thats wrong
                if (this.ComboBoxFirmwareUpdateConnPort.Text == "AUTO") {
                    ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_NoConnAutoPortNotPossible"));
                } else {
                    // the port number follows the three letter prefix of the port text
                    string TmpString = this.ComboBoxFirmwareUpdateConnPort.Text.Substring(3);
                    // Example: the port text "COM12" gives Substring(3) = "12", which converts to
                    // port 12.
                    m_FirmwareUpdateSelectedPort = System.Convert.ToUInt16(TmpString);

                    // skip connection and show the next page
                    m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.ConnectionSkipped;
                }
            }
        }

        /// <summary>
        /// Lets the user choose the firmware file and puts its path into
        /// ButtonFirmwareUpdateSelectFile. Exceptions are shown to the user, not rethrown.
        /// </summary>
        private void ButtonEditFirmwareUpdateFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            try {
                if (OpenFileDialogFirmwareFile.InitialDirectory == "") {
                    // The application folder is used only until a file has been chosen; after that
                    // the starting folder follows the last chosen file.
                    OpenFileDialogFirmwareFile.InitialDirectory = GlobalData.I.ApplicationPath;
                }
                OpenFileDialogFirmwareFile.RestoreDirectory = true;
                OpenFileDialogFirmwareFile.Filter = GlobalData.I.LngS("Comm_FirmwareUpdate_FileFilter");
                OpenFileDialogFirmwareFile.Title = GlobalData.I.LngS("Comm_FirmwareUpdate_FileDialogTitle");
                OpenFileDialogFirmwareFile.FilterIndex = 0;
                OpenFileDialogFirmwareFile.FileName = "";
                OpenFileDialogFirmwareFile.RestoreDirectory = true;
                OpenFileDialogFirmwareFile.Multiselect = false;

                // this is needed to have the other formwindows disabled and not overlaying the file windows
                m_ModalMessageWindowIsOpen = true;
                DialogResult DlgRes = OpenFileDialogFirmwareFile.ShowDialog(this);
                m_ModalMessageWindowIsOpen = false;

                if (DlgRes != DialogResult.OK)
                    return;

                // take the filename
                ButtonFirmwareUpdateSelectFile.Text = OpenFileDialogFirmwareFile.FileName;
                // The starting folder is moved to the chosen file's folder, so that the next
                // dialog opens there.
                OpenFileDialogFirmwareFile.InitialDirectory = FileUtils.FileUtilities.GetFilePath(OpenFileDialogFirmwareFile.FileName);
            } catch (Exception ex) {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Validates the firmware ID and the file, asks for confirmation, then starts the update by
        /// moving the state to RestartDeviceCheck. With "ignore current firmware ID" checked, the
        /// ID is stored as 0. A typed 0 is refused, since 0 is what the ignore option stores. Text
        /// that is not a valid unsigned 32-bit number makes ToUInt32 throw; this is caught and
        /// reported as a conversion error with the original exception attached.
        /// </summary>
        private void ButtonFirmwareUpdateStart_Click(object sender, System.EventArgs e) {
            // check if the entered data in form 2 is acceptable
            // overwrites parameter for current version from last state

            try {
                if (this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Checked) {
                    m_FirmwareUpdateCurrentFirmwareIdAsString = "0";
                    m_FirmwareUpdateCurrentFirmwareId = 0;
                } else {
                    m_FirmwareUpdateCurrentFirmwareIdAsString = this.TextEditFirmwareUpdateFirmwareId.Text;
                    m_FirmwareUpdateCurrentFirmwareId = System.Convert.ToUInt32(m_FirmwareUpdateCurrentFirmwareIdAsString);
                    if (m_FirmwareUpdateCurrentFirmwareId == 0) {
                        ShowError(new Exception(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_FirmwareIdIsZero")));
                        return;
                    }
                }
            } catch (Exception F) {
                ShowError(new Exception(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_ConvertFirmwareIdFailed"), F));
                return;
            }

            // Checked before the confirmation question, so that the user is never asked to proceed
            // with a missing file.
            if (!File.Exists(ButtonFirmwareUpdateSelectFile.Text)) {
                ShowError(GlobalData.I.LngS("Error_Comm_FirmwareUpdate_FileDoesNotExists"));
                return;
            }

            DialogResult DlgRes = ShowQuestion(GlobalData.I.LngS("Question_Comm_FirmwareUpdate_Proceed"), false);
            if (DlgRes != DialogResult.Yes)
                return;

            // The start button is disabled so that a second click cannot start the update again.
            this.ButtonFirmwareUpdateStart.Enabled = false;
            // jump to start of restart observation loop
            m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.RestartDeviceCheck;
        }
        #region Save uploaded file
        /// <summary>
        /// Asks where to save the uploaded text, suggesting FileName as the default name, and
        /// writes the whole content of Buffer to that path. An existing file is overwritten.
        /// Cancelling the dialog or returning an empty name writes nothing. Unlike the click
        /// handlers, any failure is wrapped in a localized exception and rethrown, so the caller
        /// must handle it.
        /// </summary>
        public void SaveUploadedFile(EFileType FileType, string FileName, StringWriter Buffer) {
            // we are on display (GUI) thread

            try {
                if (SaveFileDialogUploadedFile.InitialDirectory == "") {
                    SaveFileDialogUploadedFile.InitialDirectory = GlobalData.I.ApplicationProjectPath;
                }
                SaveFileDialogUploadedFile.FileName = FileName;
                SaveFileDialogUploadedFile.Filter = GlobalData.I.LngS("Comm_SaveUploadedFile_FileFilter");
                SaveFileDialogUploadedFile.Title = GlobalData.I.LngS("Comm_SaveUploadedFile_FileDialogTitle");
                SaveFileDialogUploadedFile.RestoreDirectory = true;

                // this is needed to have the other formwindows disabled and not overlaying the searchfile windows
                m_ModalMessageWindowIsOpen = true;
                DialogResult DlgRes = SaveFileDialogUploadedFile.ShowDialog(this);
                m_ModalMessageWindowIsOpen = false;
                if (DlgRes != DialogResult.OK)
                    return;

                if (SaveFileDialogUploadedFile.FileName == "")
                    return;

                // StreamWriter(path) creates or truncates the file and writes UTF-8.
                StreamWriter TextWriter = new StreamWriter(SaveFileDialogUploadedFile.FileName);
                TextWriter.Write(Buffer.ToString());
                TextWriter.Flush();
                TextWriter.Close();
            } catch (Exception ex) {
                throw new Exception(GlobalData.I.LngS("Error_Comm_SaveUploadedFileFailed"), ex);
            }
        }
        #endregion



        /// <summary>
        /// Handles progress events while a modem connection is being set up. Control.Invoke blocks
        /// the calling thread until the GUI thread has run the delegate, so e.RetCode is already
        /// set when the event returns to the comm layer. A Connected event changes state only while
        /// the state is ConnectingModemAsync; it then moves to Connected and starts comm
        /// initialisation. Every other event, including an unknown action, only updates the status
        /// bar or ends it.
        /// </summary>
        public void HandleConnectAction(object SComExObject, OnConnectEventArgs e) {
            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleConnectAction(SComExObject, e);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                switch (e.Action) {
                    case ConnectActionConnected:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_OK"), false, true);

                        // change state to initComm
                        if (m_CommState == DeviceAccessCommState.ConnectingModemAsync) {
                            m_CommState = DeviceAccessCommState.Connected;
                            m_TopLevelAction = DeviceAccessTopLevelAction.InitCommStarted;
                        }
                        break;
                    case ConnectActionFailed:
                        // A failure resets the state only when an async modem connect was actually
                        // in progress.
                        if (m_CommState == DeviceAccessCommState.ConnectingModemAsync) {
                            m_CommState = DeviceAccessCommState.NotConnected;
                        }

                        // A failure that follows a user cancel ends the status quietly, without an
                        // error dialog.
                        if (m_CancelConnectingModemAsync) {
                            StopPendingOperationInfo();
                        } else {
                            // The flag makes the error dialog appear once. This method never
                            // resets the flag, so repeated failure events do not stack dialogs.
                            if (!m_ConnectingModemAsyncFailedDialogShown) {
                                m_ConnectingModemAsyncFailedDialogShown = true;
                                ShowError(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_FAILED"));
                            }
                            StopPendingOperationInfo();
                        }
                        break;
                    case ConnectActionInit:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_INIT"), false, true);
                        break;
                    case ConnectActionDialing:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_DIALING"), false, true);
                        break;
                    case ConnectActionConnecting:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_CONNECTING"), false, true);
                        break;
                    case ConnectActionInfo:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_INFO"), false, true);
                        break;
                    case ConnectActionUserBreak:
                        StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_EstabModemConn_USERBREAK"), false, true);
                        break;
                }
                // The return code is set for every action. Once a cancel has been requested, each
                // further event tells the modem layer to stop.
                if (m_CancelConnectingModemAsync) {
                    e.RetCode = ConnectReactionStop;
                } else {
                    e.RetCode = ConnectReactionContinue;
                }
            }
        }


        /// <summary>
        /// Generic responses need no handling in this form, so they are ignored.
        /// </summary>
        public void HandleResponse(GenericCommand cmd) { }


        /// <summary>
        /// Completes a login. The pending status is always stopped first, even when the command
        /// failed. A nonzero Errc goes to OnProtocolError. A session ID of 0 is reported as a
        /// failed login and leaves the comm state unchanged. Any other ID means success: the typed
        /// password is cleared unless an automatic password was used, and the state becomes
        /// LoggedIn.
        /// </summary>
        public void HandleLogin(CmdLogin cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleLogin(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                StopPendingOperationInfo();

                if (cmd.Errc != 0) {
                    Co = new CommException(EErrorTypes.COMMAND, cmd);
                    this.OnProtocolError(Co);
                    return;
                }

                if (cmd.Sid == 0) {
                    ShowError(GlobalData.I.LngS("Error_Comm_Device_LoginFailed"));
                } else {
                    if(!m_LastDeviceLogin_AutoPasswordUsed) {
                        this.TextEditPassword.Text = "";
                    }

                    m_CommState = DeviceAccessCommState.LoggedIn;
                }
            }
        }

        /// <summary>
        /// Completes a logout. After a successful response the state becomes LoggedOut and the
        /// top-level action is cleared to None. A nonzero Errc goes to OnProtocolError and changes
        /// neither field.
        /// </summary>
        public void HandleLogout(CmdLogout cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if(InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleLogout(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                StopPendingOperationInfo();

                if (cmd.Errc != 0) {
                    Co = new CommException(EErrorTypes.COMMAND, cmd);
                    this.OnProtocolError(Co);
                    return;
                }

                m_CommState = DeviceAccessCommState.LoggedOut;
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
            }
        }

        /// <summary>
        /// Stores the device access level. Unlike the other handlers, an error is ignored silently,
        /// with no protocol-error report and no status-bar change. Only the Guest level changes the
        /// comm state, to LoggedOut; higher levels leave it as it is.
        /// </summary>
        public void HandleGetLoginLevel(CmdGetLoginLevel cmd) {
            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleGetLoginLevel(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                if (cmd.Errc != 0) {
                    return;
                }

                m_DeviceAccessLevel = cmd.Level;

                if (m_DeviceAccessLevel == AccessLevel.Guest) {
                    m_CommState = DeviceAccessCommState.LoggedOut;
                }
            }
        }

        /// <summary>
        /// Shows the protocol version as "major.minor", for example 2 and 5 become "2.5". The
        /// action moves from Sent to Received only when this response was requested as that step.
        /// An unexpected response updates the display but does not advance anything.
        /// </summary>
        public void HandleGetProtocolVersion(CmdGetProtocolVersion cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleGetProtocolVersion(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                if (cmd.Errc != 0) {
                    Co = new CommException(EErrorTypes.COMMAND, cmd);
                    this.OnProtocolError(Co);
                    return;
                }

                TextEditDeviceInfoProtocolVersion.Text = m_SuperCommEx.DeviceInfo.ProtocolMajorVersion.ToString() + "." + m_SuperCommEx.DeviceInfo.ProtocolMinorVersion.ToString();

                if (m_TopLevelAction == DeviceAccessTopLevelAction.GetProtocolVersionSent) {
                    m_TopLevelAction = DeviceAccessTopLevelAction.GetProtocolVersionReceived;
                }
            }
        }

        /// <summary>
        /// Shows the maximum packet length reported by the device. Like the other info handlers, it
        /// moves the action from Sent to Received only when it matches.
        /// </summary>
        public void HandleGetMaxPacketLen(CmdGetMaxPacketLen cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleGetMaxPacketLen(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                if (cmd.Errc != 0) {
                    Co = new CommException(EErrorTypes.COMMAND, cmd);
                    this.OnProtocolError(Co);
                    return;
                }

                TextEditDeviceInfoProtocolMaxLength.Text = m_SuperCommEx.DeviceInfo.MaxPacketLen.ToString();

                if (m_TopLevelAction == DeviceAccessTopLevelAction.GetMaxPacketLenSent) {
                    m_TopLevelAction = DeviceAccessTopLevelAction.GetMaxPacketLenReceived;
                }
            }
        }

        /// <summary>
        /// Handles the restart response. This matters only during a firmware update that is in the
        /// RestartDeviceSent state; it then records how long the restart will take and moves the
        /// state to RestartDeviceReceived. Any other top-level action or state ignores the response
        /// after the error check.
        /// </summary>
        public void HandleRestart(CmdRestart cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleRestart(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                if (cmd.Errc != 0) {
                    // the device isn't forced to send a restart response
                    // some devices have no such response, which leads to the error: CMD_ERROR 1, no registered command to serve the request
                    if (cmd.Errc == 1) {
                        // ignore the error
                    } else {
                        Co = new CommException(EErrorTypes.COMMAND, cmd);
                        this.OnProtocolError(Co);
                        StopPendingOperationInfo();
                        return;
                    }
                }

                if (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate) {
                    if (m_DeviceAccessFirmwareUpdateState == DeviceAccessFirmwareUpdateState.RestartDeviceSent) {
                        // The remaining time is stored in m_RemainigTimeToRestart, and the
                        // progress bar shows it.
                        m_RemainigTimeToRestart = cmd.TimeToRestart;

                        // A time of 0 means no countdown is needed, so the pending status is
                        // simply ended.
                        if (m_RemainigTimeToRestart == 0) {
                            StopPendingOperationInfo();
                        } else {
                            // if fresh and if millisecond based
                            if ((this.StatusBarProgressBar.Minimum == 0) && (this.StatusBarProgressBar.Maximum == 1000)) {
                                // Example: with the bar still at its 0..1000 range and
                                // TimeToRestart 8000, the maximum becomes 8000. A bar already
                                // rescaled keeps its maximum.
                                this.StatusBarProgressBar.Maximum = (int)m_RemainigTimeToRestart;
                            }

                            this.StatusBarItemProgressBar.EditValue = m_RemainigTimeToRestart;
                        }

                        m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.RestartDeviceReceived;
                        // let timer event routine progress with period of timer tick interval
                    }
                }
            }
        }

        /// <summary>
        /// Stores the device ID and serial number as strings in the m_ConnectedDevice_* fields and
        /// shows them. The action advances from GetDeviceIDSent to GetDeviceIDReceived only when it
        /// matches.
        /// </summary>
        public void HandleGetDeviceID(CmdGetDeviceID cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleGetDeviceID(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                if (cmd.Errc != 0) {
                    Co = new CommException(EErrorTypes.COMMAND, cmd);
                    this.OnProtocolError(Co);
                    return;
                }

                m_ConnectedDevice_DeviceID = m_SuperCommEx.DeviceInfo.DeviceID.ToString();
                m_ConnectedDevice_Serial = m_SuperCommEx.DeviceInfo.Serial.ToString();

                TextEditDeviceInfoDeviceId.Text = m_ConnectedDevice_DeviceID;
                TextEditDeviceInfoSerialNumber.Text = m_ConnectedDevice_Serial;

                if (m_TopLevelAction == DeviceAccessTopLevelAction.GetDeviceIDSent) {
                    m_TopLevelAction = DeviceAccessTopLevelAction.GetDeviceIDReceived;
                }
            }
        }

        /// <summary>
        /// Stores the firmware ID and revision and shows them. The ID kept in
        /// m_ConnectedDevice_FirmwareID is what ButtonFirmwareUpdateCurrConnNext_Click later takes
        /// as the current firmware ID.
        /// </summary>
        public void HandleGetFirmware(CmdGetFirmware cmd) {
            CommException Co;

            if (m_FormIsClosing)
                return;

            if (InvokeRequired) {
                // Creates the event handler.
                MethodInvoker del = delegate {
                    HandleGetFirmware(cmd);
                };

                // Executes the event handler
                this.Invoke(del);
            } else {
                if (cmd.Errc != 0) {
                    Co = new CommException(EErrorTypes.COMMAND, cmd);
                    this.OnProtocolError(Co);
                    return;
                }

                m_ConnectedDevice_FirmwareID = m_SuperCommEx.DeviceInfo.FirmwareRevID.ToString();
                // The revision is built as flag.major.minor; for example flag 1, major 4 and minor
                // 2 give "1.4.2".
                m_ConnectedDevice_FirmwareRevision = m_SuperCommEx.DeviceInfo.FirmwareRevFlag.ToString() + "." + m_SuperCommEx.DeviceInfo.FirmwareRefMajor.ToString() + "." + m_SuperCommEx.DeviceInfo.FirmwareRevMinor.ToString();

                TextEditDeviceInfoFirmwareId.Text = m_ConnectedDevice_FirmwareID;
                TextEditDeviceInfoFirmwareRevision.Text = m_ConnectedDevice_FirmwareRevision;

                if (m_TopLevelAction == DeviceAccessTopLevelAction.GetFirmwareSent) {
                    m_TopLevelAction = DeviceAccessTopLevelAction.GetFirmwareReceived;
                }
            }
        }
    }
}
