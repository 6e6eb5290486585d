/*
 * Handles the device's replies to display, key, remote-control and log-file commands, and the
 * file-transfer callbacks, for the device access form. Each entry point first drops the call if
 * the form is closing. If it is running on a library thread, it re-enters itself through Invoke so
 * the body runs on the forms thread. Non-zero error codes go to OnProtocolError, which cancels the
 * pending work. Successful replies move the shared fields m_TopLevelAction, m_RemoteControlState
 * or m_RequestLogFileNamesState from a Sent value to the matching Received value, but only when
 * that request is the one outstanding. The Is… queries read the same fields together with
 * m_SuperCommEx.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;


namespace PcTool8620
{
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
	{
		//--------------------------------------------------------------------------------
		// Command handler function implementations
		//--------------------------------------------------------------------------------
        public void HandleGetDisplayDimension(CmdGetDisplayDimension cmd)
        {
            // The closing check comes before marshalling because invoking into a form that is
            // being torn down can fail. Replies that arrive during close are simply dropped.
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the library thread waits until this handler has
                // finished on the forms thread. The recursive call then finds InvokeRequired false
                // and falls through to the body.
                MethodInvoker method = delegate { HandleGetDisplayDimension(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                // OnProtocolError cancels the pending operation and resets the state machines, so
                // the reply's values below are never applied for a failed command.
                OnProtocolError(ce);
                return;
            }

            m_PixelCountX = cmd.Width;
            m_PixelCountY = cmd.Height;
            // Integer division by eight, so 64 pixel rows give 8 display lines, and 63 rows give
            // 7.
            m_DisplayLines = m_PixelCountY / 8;

            // The dimensions are always stored, but the top-level action only advances when this
            // reply was the one being waited for. An unsolicited reply leaves the action
            // unchanged.
            if (m_TopLevelAction == DeviceAccessTopLevelAction.GetDisplayDimensionSent)
            {
                StopPendingOperationInfo();
                m_TopLevelAction = DeviceAccessTopLevelAction.GetDisplayDimensionReceived;
            }
        }

        /// <summary>
        /// Rebuilds the per-line change list from the device's line state bytes, with one entry per
        /// byte in cmd.LineState. HandleGetDisplayLine later clears each entry as the line arrives.
        /// </summary>
        public void HandleGetDisplayState(CmdGetDisplayState cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleGetDisplayState(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                OnProtocolError(ce);
                return;
            }

            // A reply that arrives in any other remote-control state is ignored entirely,
            // including its LED code and line states.
            if (m_RemoteControlState == DeviceAccessRemoteControlState.GetDisplayStateSent)
            {
                m_RemoteControlState = DeviceAccessRemoteControlState.GetDisplayStateReceived;

                if (m_RemoteControlDisplay != null)
                {
                    m_RemoteControlDisplay.LedStatusCode = cmd.StateLED;
                }

                // A fresh list replaces the old one on each state reply, so entries cleared by
                // earlier line replies do not carry over.
                m_DisplayLineState = new List<byte>();
                byte[] dls = cmd.LineState;
                foreach(byte b in dls)
                {
                    // When a full update is forced, every line is marked COMPLETE_DATA_ADDED
                    // whatever the device reported. With 8 lines this yields eight such entries,
                    // so every line counts as changed.
                    if (m_RemoteControlForceFullDisplayUpdate)
                    {
                        m_DisplayLineState.Add((byte)DisplayLineState.COMPLETE_DATA_ADDED);
                    }
                    else
                    {
                        m_DisplayLineState.Add(b);
                    }
                }
                // The force flag is consumed by a single accepted state reply. If the reply is
                // ignored because of the state check, the flag stays set for the next one.
                m_RemoteControlForceFullDisplayUpdate = false;
            }
        }

        public void HandleGetDisplayLine(CmdGetDisplayLine cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleGetDisplayLine(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                OnProtocolError(ce);
                return;
            }

            if (m_RemoteControlState == DeviceAccessRemoteControlState.GetDisplayLineSent)
            {
                m_RemoteControlState = DeviceAccessRemoteControlState.GetDisplayLineReceived;

                if (m_DisplayLineState != null)
                {
                    // The index is bounds-checked against the list. With a list of 8 entries,
                    // LineIdx 8 or higher skips the clear but still updates the display below.
                    if (m_DisplayLineState.Count > cmd.LineIdx)
                    {
                        m_DisplayLineState[(int)cmd.LineIdx] = (byte)DisplayLineState.NO_DATA_ADDED;
                    }
                }

                if (m_RemoteControlDisplay != null)
                {
                    m_RemoteControlDisplay.UpdateDisplayLine(cmd.LineIdx + 1, cmd.FirstXPos + 1, cmd.Data);
                }
            }
        }

        public void HandleSetKeyState(CmdSetKeyState cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleSetKeyState(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // A busy device only produces a beep and does not count as a protocol error.
                // Execution continues, so the state below still advances to SetKeyStateReceived.
                if (cmd.Errc == (byte)ECMDErrc.ERR_UNIMOS_BUSY)
                {
                    System.Console.Beep();
                }
                else
                {
                    // PC Master Protocol Error
                    CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                    OnProtocolError(ce);
                    return;
                }
            }

            // Only a reply awaited in SetKeyStateSent moves the state on; other states are left as
            // they are.
            if (m_RemoteControlState == DeviceAccessRemoteControlState.SetKeyStateSent)
            {
                m_RemoteControlState = DeviceAccessRemoteControlState.SetKeyStateReceived;
            }
        }

        public void HandleBeginRemoteControl(CmdBeginRemoteControl cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleBeginRemoteControl(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                OnProtocolError(ce);
                return;
            }

            // Unlike the other handlers, this one does not check the current action. Any
            // successful begin reply ends the pending info and sets BeginRemoteControlReceived.
            StopPendingOperationInfo();
            m_TopLevelAction = DeviceAccessTopLevelAction.BeginRemoteControlReceived;
        }

        public void HandleEndRemoteControl(CmdEndRemoteControl cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleEndRemoteControl(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                OnProtocolError(ce);
                return;
            }

            // Ending remote control resets both the top-level action and the remote-control
            // sub-state. IsTopLevelActionInProgress then reports false again.
            StopPendingOperationInfo();
            m_TopLevelAction = DeviceAccessTopLevelAction.None;
            m_RemoteControlState = DeviceAccessRemoteControlState.Idle;

            ShowInfo(GlobalData.I.LngS("Comm_InfoMessage_RemoteControlStopped"));
        }

        public void HandleRequestLogFileNames(CmdRequestLogFileNames cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleRequestLogFileNames(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                OnProtocolError(ce);
                return;
            }

            // The file count is only taken while a log-name listing is the top-level action.
            if (m_TopLevelAction == DeviceAccessTopLevelAction.RequestLogFileNames)
            {
                m_NumberOfAvailableLogFiles = cmd.NumberOfFiles;
                // A count of 0xFFFF is treated like zero, as an unknown total. Only 1 to 0xFFFE
                // counts as a known total.
                if ((m_NumberOfAvailableLogFiles > 0) && (m_NumberOfAvailableLogFiles != 0xFFFF))
                {
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_RequestLogfileNames"), true, false);
                }
                else
                {
                    // HandleGetNextLogFileName uses the same test to choose between the stepped
                    // progress bar and the marquee text. The two boolean arguments here are set
                    // the same way for each case.
                    StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_RequestLogfileNames"), false, true);
                }
                // The running counter restarts for each listing, so the progress shown begins at
                // zero.
                m_NumberOfRequestedLogFiles = 0;

                if (m_RequestLogFileNamesState == DeviceAccessRequestLogFileNamesState.RequestLogFileNamesSent)
                {
                    m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.RequestLogFileNamesReceived;
                }
            }
        }

        public void HandleGetNextLogFileName(CmdGetNextLogFileName cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleGetNextLogFileName(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            bool LeftDate = true;
            // Both flags start true and are cleared only by the date error codes. Those codes
            // still carry a file record and are listed like a normal reply.
            bool RightDate = true;
            // Only the error codes named below are accepted. Any other non-zero code ends the
            // listing through OnProtocolError before the state checks.
            if (cmd.Errc != 0)
            {
                // Compliance and event logs come with this code. It is no protocol error, but the
                // reply carries no file data (CmdGetNextLogFileName), so nothing is listed and the
                // listing stops.
                if (cmd.Errc == (byte)ECMDErrc.ERR_DATA_LESS_ALARM)
                {
                    // There is a Complinace Log or an Event Log.
                    // The drawback is, that the Date might not be correct because
                    // there were no changes of any parameters, peripherals or internal states.
                    // So we have to keep this in mind.
                    // If Complinace Log or an Event Log - select them for download. I rely on the Device.
                }
                else if (cmd.Errc == (byte)ECMDErrc.ERR_LEFT_DATE_SET)
                {
                    LeftDate = false;
                }
                else if (cmd.Errc == (byte)ECMDErrc.ERR_RIGHT_DATE_SET)
                {
                    RightDate = false;
                }
                else if (cmd.Errc == (byte)ECMDErrc.ERR_BOTH_DATE_SET)
                {
                    LeftDate = false;
                    RightDate = false;
                }
                else if (cmd.Errc == (byte)ECMDErrc.ERR_DATA_SET_NOT_FOUND)
                {
                }
                else if (cmd.Errc == (byte)ECMDErrc.ERR_READING_FAILED)
                {
                }
                else
                {
                    // PC Master Protocol Error
                    CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                    OnProtocolError(ce);
                    return;
                }
            }

            // A reply is used only while listing log names and while a next-name request is
            // outstanding. Late or duplicate replies change nothing.
            if (m_TopLevelAction == DeviceAccessTopLevelAction.RequestLogFileNames)
            {
                if (m_RequestLogFileNamesState == DeviceAccessRequestLogFileNamesState.GetNextLogFileNameSent)
                {
                    if (cmd.Errc == (byte)ECMDErrc.ERR_DATA_LESS_ALARM)
                    {
                        // Finished stops the listing without adding an entry or touching the
                        // counter.
                        m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Finished;
                    }
                    else if (cmd.Errc == (byte)ECMDErrc.ERR_DATA_SET_NOT_FOUND)
                    {
                        // This is not an error and can happen. It means that the device has no more log files to deliver, and
                        // that this information is datermined before 500 bytes are yet filled.
                        m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.GetNextLogFileNameReceived;
                    }
                    else if (cmd.Errc == (byte)ECMDErrc.ERR_READING_FAILED)
                    {
                        // We should stop re-requested reading here to not flood the device.
                        m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.Finished;
                    }
                    else
                    {
                        // Zero and the three date codes reach this branch and each counts as one
                        // delivered file.
                        m_NumberOfRequestedLogFiles++;

                        // With the left date code, SetMinValue is called on the start date read
                        // from the reply before the file is listed. The right date code does the
                        // same with SetMaxValue on the end date.
                        if (!LeftDate)
                        {
                            SLogFileDateTime dt = cmd.LogfileData.DataStart;
                            dt.SetMinValue();
                        }

                        if (!RightDate)
                        {
                            SLogFileDateTime dt = cmd.LogfileData.DataEnd;
                            dt.SetMaxValue();
                        }

                        // The counter is raised before the file is added, so the progress value
                        // shown below already includes this file.
                        AddLogfileToList(cmd.LogfileData);

                        // With a known total of 12, the fifth listed file sets the bar to 5 of 12.
                        // With an unknown total, the marquee shows the text "5" instead.
                        if ((m_NumberOfAvailableLogFiles > 0) && (m_NumberOfAvailableLogFiles != 0xFFFF))
                        {
                            StatusBarProgressBar.Minimum = 0;
                            StatusBarProgressBar.Maximum = m_NumberOfAvailableLogFiles;
                            StatusBarItemProgressBar.EditValue = m_NumberOfRequestedLogFiles;
                        }
                        else
                        {
                            StatusBarItemMarqueeProgressBar.EditValue = m_NumberOfRequestedLogFiles.ToString();
                        }

                        // Received lets the request sequence ask for the next name; only Finished
                        // ends it.
                        m_RequestLogFileNamesState = DeviceAccessRequestLogFileNamesState.GetNextLogFileNameReceived;
                    }
                }
            }
        }

        public void HandleDeleteLogFile(CmdDeleteLogFile cmd)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { HandleDeleteLogFile(cmd); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (cmd.Errc != 0)
            {
                // PC Master Protocol Error
                CommException ce = new CommException(EErrorTypes.COMMAND, cmd);
                OnProtocolError(ce);
                return;
            }

            // Deletion only advances the action when a delete was awaited. An error reply has
            // already returned above.
            if (m_TopLevelAction == DeviceAccessTopLevelAction.DeleteLogFileSent)
            {
                m_TopLevelAction = DeviceAccessTopLevelAction.DeleteLogFileReceived;
            }
        }

        //--------------------------------------------------------------------------------
		// Task callback function implementations
		//--------------------------------------------------------------------------------
		public void OnDownloadProgress(EFileType eFileType, int currentLineIndex, int totalLines, string currentLine, string currentLineParserResponse)
		{
            // Called once per line of a file sent to the device, with the line as sent and the
            // parser's echo of it.
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                // The delegate captures all five arguments, so the forms thread sees the same
                // values the library passed in.
                MethodInvoker method = delegate
                { OnDownloadProgress(eFileType, currentLineIndex, totalLines, currentLine, currentLineParserResponse); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            try
            {
                // Update Status Bar progress bar, this is always done
                StatusBarProgressBar.Minimum = 0;
                // The bar is rescaled on every call, so a changed total takes effect immediately.
                StatusBarProgressBar.Maximum = totalLines;
                StatusBarItemProgressBar.EditValue = currentLineIndex;

                // The log view is written only at the Developer access level. At any other level,
                // only the progress bar changes.
                if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
                {
                    if (CheckEditDownloadGenericDeveloperLogSentLines.Checked)
                    {
                        RichTextBoxDownloadGenericFileContent.SelectionStart = RichTextBoxDownloadGenericFileContent.Text.Length;
                        RichTextBoxDownloadGenericFileContent.SelectionColor = System.Drawing.Color.Blue;
                        RichTextBoxDownloadGenericFileContent.AppendText(currentLine + Environment.NewLine);
                    }

                    if (CheckEditDownloadGenericDeveloperLogParsedLines.Checked)
                    {
                        RichTextBoxDownloadGenericFileContent.SelectionStart = RichTextBoxDownloadGenericFileContent.Text.Length;
                        // Difference mode compares the sent line with the parser's response.
                        // Matching lines are written whole in green, and differing ones are
                        // written in green up to the first mismatch, then in red.
                        if (CheckEditDownloadGenericDeveloperLogDifferences.Checked)
                        {
                            // l1 and l2 ignore surrounding whitespace for the equality test. p2
                            // keeps trailing whitespace but drops leading whitespace, so that
                            // whitespace can be written separately first.
                            string l1 = currentLine.Trim();
                            string l2 = currentLineParserResponse.Trim();
                            string p2 = currentLineParserResponse.TrimStart();
                            if (l1 != l2)
                            {
                                RichTextBoxDownloadGenericFileContent.SelectionColor = System.Drawing.Color.Green;
                                // With a response of "  SET A=2", p2 is "SET A=2" and
                                // whitespace_count is 2. Those two spaces are appended before the
                                // comparison starts.
                                int whitespace_count = currentLineParserResponse.Length - p2.Length;
                                if (whitespace_count > 0)
                                {
                                    RichTextBoxDownloadGenericFileContent.AppendText(currentLineParserResponse.Substring(0, whitespace_count));
                                }

                                for (int i = 0; i < p2.Length; i++)
                                {
                                    if (i < l1.Length)
                                    {
                                        // Characters are compared position by position. For sent
                                        // "SET A=1" and response "SET A=2", "SET A=" is written in
                                        // green and "2" in red, and the loop stops at the first
                                        // mismatch.
                                        if (p2[i] != l1[i])
                                        {
                                            RichTextBoxDownloadGenericFileContent.SelectionStart = RichTextBoxDownloadGenericFileContent.Text.Length;
                                            RichTextBoxDownloadGenericFileContent.SelectionColor = System.Drawing.Color.Red;
                                            RichTextBoxDownloadGenericFileContent.AppendText(p2.Substring(i));
                                            break;
                                        }
                                        else
                                        {
                                            RichTextBoxDownloadGenericFileContent.AppendText(p2.Substring(i, 1));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                RichTextBoxDownloadGenericFileContent.SelectionColor = System.Drawing.Color.Green;
                                RichTextBoxDownloadGenericFileContent.AppendText(currentLineParserResponse);
                            }
                        }
                        else
                        {
                            RichTextBoxDownloadGenericFileContent.SelectionColor = System.Drawing.Color.Green;
                            RichTextBoxDownloadGenericFileContent.AppendText(currentLineParserResponse);
                        }
                    }
                }
            }
            catch { }
        }

		public void OnDownloadFinished(EFileType eFileType)
		{
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { OnDownloadFinished(eFileType); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            StopPendingOperationInfo();
            StopTimeMeasurement();
            // Clearing the action before showing the message lets new operations start while the
            // message is open.
            m_TopLevelAction = DeviceAccessTopLevelAction.None;
            ShowMessage(GlobalData.I.LngS("Message_Comm_DownloadFileFinished"));
		}

		public void OnUploadProgress(EFileType eFileType, string sFileName, int bytesReceived)
		{
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { OnUploadProgress(eFileType, sFileName, bytesReceived); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            if (bytesReceived > 0)
            {
                // The switch to the data-received text happens at most once per transfer. The
                // first call with bytesReceived above zero applies the text and clears the field
                // so later calls skip it.
                if (m_FileTransferMessageIfDataReceived != "")
                {
                    ChangePendingOperationInfo(m_FileTransferMessageIfDataReceived);
                    m_FileTransferMessageIfDataReceived = "";
                }
            }

            string format = "";
            // 1023 bytes show as "1023 Bytes". 1536 bytes give 1536/1024 = 1.5, shown with three
            // decimals as 1.500 KB. 2097152 bytes give 2.000 MB. The decimal separator follows the
            // current culture.
            if (bytesReceived < 1*1024)
            {
                format = bytesReceived.ToString() + " Bytes";
            }
            else if (bytesReceived < 1*1024*1024)
            {
                double kb = (double)bytesReceived / 1024.0;
                format = kb.ToString("F3") + " KB";
            }
            else
            {
                double mb = (double)bytesReceived / 1024.0 / 1024.0;
                format = mb.ToString("F3") + " MB";
            }

            // Update Status Bar progress bars, this is always done (but only to the visible one)
            if (StatusBarItemProgressBar.Visibility == BarItemVisibility.Always)
            {
                // The stepped bar receives the raw byte count; its Maximum is not set in this
                // method.
                StatusBarItemProgressBar.EditValue = bytesReceived;
            }
            // Each bar is updated only if it is currently visible, so whichever mode the transfer
            // started in receives the value.
            if (StatusBarItemMarqueeProgressBar.Visibility == BarItemVisibility.Always)
            {
                if (bytesReceived < 1 * 1024)
                {
                    StatusBarItemMarqueeProgressBar.EditValue = format;
                }
                else if (bytesReceived < 1 * 1024 * 1024)
                {
                    StatusBarItemMarqueeProgressBar.EditValue = format;
                }
                else
                {
                    StatusBarItemMarqueeProgressBar.EditValue = format;
                }
            }
        }

        public void OnUploadFinished(EFileType eFileType, string sFileName, System.IO.StringWriter sBuffer)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { OnUploadFinished(eFileType, sFileName, sBuffer); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            try
            {
                // The pending info and action are reset before saving. If the save throws, the
                // exception is shown, but the form is already idle.
                StopPendingOperationInfo();
                StopTimeMeasurement();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
                // The buffer holds the whole received text, which is saved under the type and name
                // supplied by the library.
                SaveUploadedFile(eFileType, sFileName, sBuffer);
            }
            catch (Exception Exc)
            {
                ShowException(Exc);
            }
        }

        public void OnUploadCancelled(EFileType eFileType, string sFileName, System.IO.StringWriter sBuffer)
        {
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { OnUploadCancelled(eFileType, sFileName, sBuffer); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            try
            {
                StopPendingOperationInfo();
                StopTimeMeasurement();
                m_TopLevelAction = DeviceAccessTopLevelAction.None;
                // After a cancel, the partial buffer is only saved if the user answers Yes; any
                // other answer discards it.
                DialogResult dr = ShowQuestion(GlobalData.I.LngS("Question_Comm_UploadFileCancelled_SaveIncompleteFile"), false);
                if (dr == DialogResult.Yes)
                {
                    SaveUploadedFile(eFileType, sFileName, sBuffer);
                }
            }
            catch (Exception Exc)
            {
                ShowException(Exc);
            }
        }

		public void OnProtocolError(CommException CommExc)
		{
            if (m_FormIsClosing) { return; }

            // Communication library thread -> Forms thread
            if (InvokeRequired)
            {
                MethodInvoker method = delegate { OnProtocolError(CommExc); };
                Invoke(method);
                return;
            }

            // From here on the commands are handled within the forms thread
            // -------------------------------------------------------------
            try
            {
                bool MustNotShowError = false;

                // This range test relies on the enum order: every action from InitCommStarted to
                // BeginRemoteControlReceived counts as part of connection setup.
                if (   (m_TopLevelAction >= DeviceAccessTopLevelAction.InitCommStarted)
                    && (m_TopLevelAction <= DeviceAccessTopLevelAction.BeginRemoteControlReceived))
                {
                    // During automatic port detection, the failure only marks the current port as
                    // failed and the message is suppressed. The pending operation is not cancelled
                    // on this path.
                    if (m_AutoComPortDetection_Running)
                    {
                        // At autoconfiguration running are error messages not shown per default,
                        // but just set a failed flag.
                        m_AutoComPortDetection_CurrentPortFailed = true;

                        // In case of an autoconfiguration running are no error messages shown.
                        MustNotShowError = true;
                    }
                    else
                    {
                        // Outside detection, a setup failure cancels everything and leaves the
                        // communication state at CommInitError.
                        CancelPendingOperationAndResetStateMachine();

                        // Due to a bug in the library during the autoconfiguration I set it in fix in all cases here
                        m_CommState = DeviceAccessCommState.CommInitError;
                    }
                }
                else
                {
                    CancelPendingOperationAndResetStateMachine();
                }

				// Time measurement is stopped only together with showing the error, so during port
				// detection it keeps running.
				if (MustNotShowError == false)
				{
					StopTimeMeasurement();
					ShowCommException(CommExc);
				}
            }
            catch (Exception Exc)
            {
                ShowException(Exc);
            }
        }

        public void OnReceiveRaw(List<byte> b)
        {
        }

        /// <summary>
        /// The three tests are nested, so a null connection object short-circuits before Type is
        /// read.
        /// </summary>
        public bool IsConnectionEstablished()
        {
            // Established needs a connection object with a real type and a state of at least
            // Connected; this relies on the order of the state values.
            if (m_SuperCommEx != null)
            {
                if (m_SuperCommEx.Type != CommType.None)
                {
                    if (m_CommState >= DeviceAccessCommState.Connected)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same pattern as IsConnectionEstablished, but the state must have reached at least
        /// CommInitDone in the enum order.
        /// </summary>
        public bool IsConnectionInitDone()
        {
            if (m_SuperCommEx != null)
            {
                if (m_SuperCommEx.Type != CommType.None)
                {
                    if (m_CommState >= DeviceAccessCommState.CommInitDone)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Without a connection object, the type reports None, the same value that the checks above
        /// treat as not connected.
        /// </summary>
        public CommType ConnectionType()
        {
            if (m_SuperCommEx != null)
            {
                return m_SuperCommEx.Type;
            }
            return CommType.None;
        }

        public bool IsLoggedIn()
        {
            if (m_SuperCommEx != null)
            {
                if (m_SuperCommEx.IsInSession())
                {
                    // Login requires both an open session in the library object and this form's
                    // state being exactly LoggedIn. Any later state in the enum does not count.
                    if (m_CommState == DeviceAccessCommState.LoggedIn)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

		public bool IsTopLevelActionInProgress()
		{
			// Any value other than None counts as in progress, including Received values such as
			// DeleteLogFileReceived, until some handler resets the action to None.
			if (m_TopLevelAction == DeviceAccessTopLevelAction.None)
			{
				return false;
			}
			return true;
		}
	}
}
