/*
 * Code behind the device access form: it fills the device and logfile lists, swaps views in and
 * out of the content panel, drives the pending-operation display in the status bar and prepares a
 * serial connection. Navigation-bar clicks follow one pattern: clear the panel, move one scroll
 * container into PanelContent, set the header text and record the view in m_VisibleContent.
 * Several of these flags steer what later code does. m_TopLevelAction, m_FirmwareUpdateInProgress
 * and m_RemoteControlStopRequestedByUser are set here. m_LogfileDataCollection and
 * TreeListLogfileList must be changed together so that each node's Tag keeps pointing at an entry
 * of the collection. Helpers wrap failures in a localized exception, and the event handlers catch
 * those and show them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
    public partial class FormDeviceAccess
    {
        #region "Update control"
        #region "ConnectionTcpipView"

        /// <summary>
        /// When the standard-settings box is checked, port and both timeouts are loaded from the
        /// application defaults and their editors are locked. When it is unchecked, the editors are
        /// only unlocked, so they keep the default values as a starting point for user input.
        /// </summary>
        private void UpdateConnectionTcpipStandardSettings()
        {
            try
            {
                if (CheckEditConnTcpipStandardSettings.Checked)
                {
                    // Standardwerte
                    TextEditConnTcpipPort.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnDefaultSettingsPort");
                    TextEditConnTcpipPort.Enabled = false;
                    ComboBoxConnTcpipConnectionTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnDefaultSettingsConnectionTimeout");
                    ComboBoxConnTcpipConnectionTimeout.Enabled = false;
                    ComboBoxConnTcpipCommunicationTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnDefaultSettingsCommunicationTimeout");
                    ComboBoxConnTcpipCommunicationTimeout.Enabled = false;
				}
                else
				{
                    // Benutzer-Werte
                    TextEditConnTcpipPort.Enabled = true;
                    ComboBoxConnTcpipConnectionTimeout.Enabled = true;
                    ComboBoxConnTcpipCommunicationTimeout.Enabled = true;
				}
            }
            catch (Exception exc)
            {
                // Builds a localized message from the declaring type and name of the method where
                // the exception was raised, which may be deeper than this method. The original
                // exception stays attached as the inner exception, so callers that catch it lose
                // no detail.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." + exc.TargetSite.Name), exc);
            }
		}

		#endregion

        #region "DeviceManagementView"

        /// <summary>
        /// Rebuilds the device tree from the device management dictionary. It does this only when
        /// ForceUpdate is set or the data was modified after the last rebuild. Otherwise the call
        /// does nothing, so it is cheap to call often.
        /// </summary>
        public void UpdateListDevices(bool ForceUpdate)
		{
            try
            {
                if ((ForceUpdate) || (GlobalData.I.DeviceManagement.LastModifiedTimestamp > m_DevicesListUpdatedTimestamp))
				{
                    // The list is rebuilt from scratch, so devices that were removed in the data
                    // also disappear here.
                    TreeListDevices.ClearNodes();
                    foreach (KeyValuePair<int, MxDeviceManagementDevice> DevMgtEntry in GlobalData.I.DeviceManagement.Devices)
                    {
                        // Each flag column shows "X" only when the stored value is exactly "1".
                        // Any other value, including null, leaves the cell empty.
                        string sMasterDataComment;
                        string sConnSerial;
                        string sConnModem;
                        string sConnTcpip;

                        sMasterDataComment = "";
                        sConnSerial = "";
                        sConnModem = "";
                        sConnTcpip = "";
                        if (DevMgtEntry.Value.MasterData_Comment != null)
						{
                            // Multi-line comments are flattened for the single-line cell, for
                            // example "Hall 2\r\nBack door" becomes "Hall 2 / Back door". Only CR
                            // LF pairs are replaced, so a lone line feed stays in the text.
                            sMasterDataComment = DevMgtEntry.Value.MasterData_Comment.Replace("\r\n", " / ");
						}
                        if (DevMgtEntry.Value.ConnSerialEnabled == "1") sConnSerial = "X";
                        if (DevMgtEntry.Value.ConnModemEnabled == "1") sConnModem = "X";
                        if (DevMgtEntry.Value.ConnTcpipEnabled == "1") sConnTcpip = "X";

                        // Column order is location, name, device ID, serial number, comment,
                        // serial flag, modem flag, modem number, TCP/IP flag and IP. It must match
                        // the column layout of TreeListDevices.
                        TreeListNode Node = TreeListDevices.AppendNode(new string[] { DevMgtEntry.Value.MasterData_Location, DevMgtEntry.Value.MasterData_Name, DevMgtEntry.Value.MasterData_DeviceID, DevMgtEntry.Value.MasterData_SerialNumber, 
                                                                                      sMasterDataComment, sConnSerial, sConnModem, DevMgtEntry.Value.ConnModemNumber, sConnTcpip, DevMgtEntry.Value.ConnTcpipIP }, null);
                        // The node keeps a reference to the device object, so selection handlers
                        // can reach the full record without looking it up again.
                        Node.Tag = DevMgtEntry.Value;
                    }
                    // Taken after the rebuild, so a modification stamped later than this moment
                    // triggers the next rebuild.
                    m_DevicesListUpdatedTimestamp = System.DateTime.Now;
                }
            }
            catch (Exception exc)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." + exc.TargetSite.Name), exc);
            }
		}

        #endregion

        #region "DeviceInfoView"

        /// <summary>
        /// Clears every device identification field. ConnectSerialPrepare calls this so that values
        /// from an earlier device are not shown while a new connection is being made.
        /// </summary>
        private void ResetDeviceInfoView()
        {
            TextEditDeviceInfoDeviceId.Text = "";
            TextEditDeviceInfoSerialNumber.Text = "";
            TextEditDeviceInfoFirmwareId.Text = "";
            TextEditDeviceInfoFirmwareRevision.Text = "";
            TextEditDeviceInfoProtocolVersion.Text = "";
            TextEditDeviceInfoProtocolMaxLength.Text = "";
        }

        #endregion

        #region "Pending operation"

        /// <summary>
        /// Sets up the status bar for a long operation. An empty message hides the message item.
        /// The determinate progress bar is reset to 0 on a 0 to 100 scale, and the marquee bar is
        /// shown or hidden independently. Elements that are not requested are hidden, so state left
        /// over from an earlier operation does not stay visible.
        /// </summary>
        private void StartPendingOperationInfo(string StatusBarMessage, bool ShowProgressBar, bool ShowMarqueeProgressBar)
        {
            try
            {
                if (StatusBarMessage != "")
                {
                    // Show Message
                    StatusBarItemMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    StatusBarItemMessage.Caption = StatusBarMessage;
                }
                else
                {
                    // Hide Message
                    StatusBarItemMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                if (ShowProgressBar)
                {
                    // Show ProgressBar
                    StatusBarProgressBar.Minimum = 0;
                    StatusBarProgressBar.Maximum = 100;
                    StatusBarItemProgressBar.EditValue = 0;
                    StatusBarProgressBar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // With the percent view, an EditValue of 42 is shown as "42%". Because of n0
                    // no decimals appear, so 42.6 would be shown as "43%".
                    StatusBarProgressBar.DisplayFormat.FormatString = "{0:n0}%";
                    StatusBarProgressBar.PercentView = true;
                    StatusBarItemProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    // Hide ProgressBar
                   	StatusBarItemProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                if (ShowMarqueeProgressBar)
                {
                    // MarqueeProgressBar activieren
                    StatusBarItemMarqueeProgressBar.EditValue = "";
                    StatusBarItemMarqueeProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    // MarqueeProgressBar deaktivieren
                   	StatusBarItemMarqueeProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                // Forces a repaint so the changed visibility appears at once.
                StatusBar.Invalidate();
            }
            catch (Exception exc)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." + exc.TargetSite.Name), exc);
            }
		}

        /// <summary>
        /// Updates only the message text, or hides it when the text is empty. Both progress bars
        /// keep the state set by StartPendingOperationInfo.
        /// </summary>
        private void ChangePendingOperationInfo(string StatusBarMessage)
        {
            try
            {
                if (StatusBarMessage != "")
                {
                    // Show Message
                    StatusBarItemMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    StatusBarItemMessage.Caption = StatusBarMessage;
                }
                else
                {
                    // Hide Message
                    StatusBarItemMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                StatusBar.Invalidate();
            }
            catch (Exception exc)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." + exc.TargetSite.Name), exc);
            }
		}

        /// <summary>
        /// Hides all three status bar items. Exceptions are swallowed here, so the catch blocks of
        /// the remote-control handlers can call it and still reach ShowCommException or
        /// ShowException afterwards.
        /// </summary>
        private void StopPendingOperationInfo()
        {
            try
            {
                StatusBarItemMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                StatusBarItemProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                StatusBarItemMarqueeProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                StatusBar.Invalidate();
            }
            catch (Exception)
            {
            }
		}
		#endregion

        #region ShowInfo, ShowError, ShowException, ShowCommException

        /// <summary>
        /// Replaces the panel content with the info view and writes the given text into its memo
        /// field. NavBarItemLogout uses it to report the logout.
        /// </summary>
        private void ShowInfo(string InfoText)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerInfo.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_Info");
                m_VisibleContent = DeviceAccessVisibleContent.Info;
                MemoEditInfo.Text = InfoText;
		    }
            catch (Exception exc)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." + exc.TargetSite.Name), exc);
            }
		}
		#endregion

        #region StartTimeMeasurement, StopTimeMeasurement

        /// <summary>
        /// Records the start time and sets the running flag. StopTimeMeasurement clears the flag
        /// and records the end time; the start time is left unchanged.
        /// </summary>
        private void StartTimeMeasurement()
        {
            m_TimeMeasurementStarted = true;
            m_TimeMeasurementStartTime = System.DateTime.Now;
        }

        private void StopTimeMeasurement()
        {
            m_TimeMeasurementStarted = false;
            m_TimeMeasurementEndTime = System.DateTime.Now;
        }
        #endregion
        #endregion

        #region "Update internal state"
        #region "Logfile list management"
        /// <summary>
        /// Empties the logfile collection and the tree together, so no node is left with a Tag
        /// pointing at removed data. The two "from start" and "to end" boxes stay disabled until a
        /// node is selected and TreeListLogfileList_FocusedNodeChanged enables them again.
        /// </summary>
        private void ResetLogfileData()
        {
            m_LogfileDataCollection.Clear();
            TreeListLogfileList.ClearNodes();
            TextEditSelectedLogfile.Text = "";
            DateEditUploadLogfileStart.EditValue = "";
            DateEditUploadLogfileEnd.EditValue = "";
            CheckEditUploadLogfileFromStart.Enabled = false;
            CheckEditUploadLogfileToEnd.Enabled = false;
        }

        /// <summary>
        /// Adds the entry to the collection first and then appends a matching node. The size is
        /// shown in the largest unit that keeps the number at or above 1 (for example 500 gives
        /// "500 Bytes", 1536 gives "1.5 KB", 3145728 gives "3.0 MB"). F1 uses the current culture's
        /// decimal separator.
        /// </summary>
        private void AddLogfileToList(SLogfileData LogfileData)
        {
            TreeListNode Node;
            string sFilesize;
            string sDataStart;
            string sDataEnd;

            m_LogfileDataCollection.Add(LogfileData);
            sFilesize = "";
            if (LogfileData.Filesize < 1024)
            {
                sFilesize = LogfileData.Filesize.ToString() + " Bytes";
            }
            else if (LogfileData.Filesize < 1024 * 1024)
            {
                sFilesize = ((double)LogfileData.Filesize / 1024.0).ToString("F1") + " KB";
            }
            else
            {
                sFilesize = ((double)LogfileData.Filesize / 1024.0 / 1024.0).ToString("F1") + " MB";
            }
            // The localized "unknown" texts are the defaults. They are replaced only when the
            // range bound is not the minimum or maximum date, which mark an unknown start or end.
            sDataStart = GlobalData.I.LngS("Comm_LogfileList_LogfileRangeStartUnknown");
            sDataEnd = GlobalData.I.LngS("Comm_LogfileList_LogfileRangeEndUnknown");
            if (!LogfileData.DataStart.IsMinValue())
            {
                sDataStart = LogfileData.DataStart.ToString();
            }
            if (!LogfileData.DataEnd.IsMaxValue())
            {
                sDataEnd = LogfileData.DataEnd.ToString();
            }

            Node = TreeListLogfileList.AppendNode(new string[] { LogfileData.Filename, sFilesize, sDataStart, sDataEnd }, null);
            Node.Tag = LogfileData; // Create a reference from TreeListNode to SLogfileData
            // When this is the first node, it is selected and the focus handler is called directly
            // so the detail fields are filled at once. The handler ignores sender and e and reads
            // FocusedNode itself, so passing null is acceptable.
            if (TreeListLogfileList.Nodes.Count == 1)
            {
                Node.Selected = true; // Bei genau einem Eintrag diesen selektieren
                TreeListLogfileList_FocusedNodeChanged(null, null); // Event manuell aufrufen
            }
        }

        /// <summary>
        /// Removes the first collection entry whose file name matches, then the first tree node
        /// whose SLogfileData tag has that name, and returns. If no entry has the name, neither the
        /// collection nor the tree changes.
        /// </summary>
        private void RemoveLogfileFromList(string LogfileName)
        {
            foreach (SLogfileData LogfileData in m_LogfileDataCollection)
            {
                if (LogfileData.Filename == LogfileName)
                {
                    m_LogfileDataCollection.Remove(LogfileData);
                    foreach (TreeListNode Node in TreeListLogfileList.Nodes)
                    {
                        if (Node.Tag != null)
                        {
                            // The type name is compared as a string before the cast, so nodes with
                            // tags of other types are skipped instead of causing a cast exception.
                            if (Node.Tag.GetType().Name == "SLogfileData")
                            {
                                SLogfileData Entry;
                                Entry = (SLogfileData)Node.Tag;
                                if (Entry.Filename == LogfileName)
                                {
                                    TreeListLogfileList.Nodes.Remove(Node);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Events
        #region Logfile management
        /// <summary>
        /// The detail fields are cleared first. If there is no focused node, or its tag is not an
        /// SLogfileData, the fields stay empty.
        /// </summary>
        private void TreeListLogfileList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TextEditSelectedLogfile.Text = "";
            DateEditUploadLogfileStart.EditValue = "";
            DateEditUploadLogfileEnd.EditValue = "";
            if (TreeListLogfileList.FocusedNode == null) return;
            if (TreeListLogfileList.FocusedNode.Tag == null) return;
            if (TreeListLogfileList.FocusedNode.Tag.GetType().Name != "SLogfileData") return;
            SLogfileData LogfileData = (SLogfileData)TreeListLogfileList.FocusedNode.Tag;
            TextEditSelectedLogfile.Text = LogfileData.Filename;
            // A start at the minimum date means the device did not report one. The field then
            // shows the localized "unknown" text, and "from start" is forced on and locked,
            // because no other start date can be offered. A known start enables the box so the
            // user may choose.
            if (LogfileData.DataStart.IsMinValue())
            {
                DateEditUploadLogfileStart.EditValue = GlobalData.I.LngS("Comm_LogfileList_LogfileRangeStartUnknown");
                CheckEditUploadLogfileFromStart.Checked = true;
                CheckEditUploadLogfileFromStart.Enabled = false;
            }
            else
            {
                DateEditUploadLogfileStart.EditValue = LogfileData.DataStart.ToString();
                CheckEditUploadLogfileFromStart.Enabled = true;
            }
            // Same rule for the end of the range: an end at the maximum date counts as unknown,
            // and "to end" is then forced on and locked.
            if (LogfileData.DataEnd.IsMaxValue())
            {
                DateEditUploadLogfileEnd.EditValue = GlobalData.I.LngS("Comm_LogfileList_LogfileRangeEndUnknown");
                CheckEditUploadLogfileToEnd.Checked = true;
                CheckEditUploadLogfileToEnd.Enabled = false;
            }
            else
            {
                DateEditUploadLogfileEnd.EditValue = LogfileData.DataEnd.ToString();
                CheckEditUploadLogfileToEnd.Enabled = true;
            }
        }

        /// <summary>
        /// A checked "from start" box disables the start date editor, because the upload then
        /// begins at the first record. The handler reads CheckEditUploadLogfileFromStart regardless
        /// of its own name.
        /// </summary>
        private void CheckEditUploadLogfileFromBegin_CheckedChanged(object sender, EventArgs e)
        {
            DateEditUploadLogfileStart.Enabled = !CheckEditUploadLogfileFromStart.Checked;
        }

        /// <summary>
        /// A checked "to end" box disables the end date editor in the same way.
        /// </summary>
        private void CheckEditUploadLogfileToEnd_CheckedChanged(object sender, EventArgs e)
        {
            DateEditUploadLogfileEnd.Enabled = !CheckEditUploadLogfileToEnd.Checked;
        }
        #endregion

        #region NavBar events
        /// <summary>
        /// Refreshes both port lists every time the connection view is opened, so ports added or
        /// removed since the last visit appear.
        /// </summary>
        private void NavBarItemEnterConnection_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                string sConnectionPortOld;
                string[] sComPortList;
                string sComPort;

                sConnectionPortOld = "";
                // The old text is kept only if an item was actually selected. Typed text that was
                // never selected from the list is discarded.
                if (ComboBoxConnSerialPort.SelectedIndex != -1)
				{
                    sConnectionPortOld = ComboBoxConnSerialPort.Text;
				}
                ComboBoxConnSerialPort.Properties.Items.Clear();
                // "AUTO" is always item 0 of the serial list. ConnectSerialPrepare treats index 0
                // as a request to detect the port automatically, so this entry must remain first.
                ComboBoxConnSerialPort.Properties.Items.Add("AUTO");
                sComPortList = SYRAVIO.Comm.SuperCom.GetPortNames();
                foreach (string sComPortTmp in sComPortList)
                {
                    sComPort = sComPortTmp;
                    ComboBoxConnSerialPort.Properties.Items.Add(sComPort);
                }
                // Restores the earlier choice by text after the list has been rebuilt. If nothing
                // was selected before, the text is set to empty.
                ComboBoxConnSerialPort.Text = sConnectionPortOld;

                sConnectionPortOld = "";
                if (ComboBoxConnModemPort.SelectedIndex != -1)
				{
                    sConnectionPortOld = ComboBoxConnModemPort.Text;
				}
                // The modem list is filled from the same enumeration but has no "AUTO" entry.
                ComboBoxConnModemPort.Properties.Items.Clear();
                sComPortList = SYRAVIO.Comm.SuperCom.GetPortNames();
                foreach (string sComPortTmp in sComPortList)
                {
                    sComPort = sComPortTmp;
                    ComboBoxConnModemPort.Properties.Items.Add(sComPort);
                }
                ComboBoxConnModemPort.Text = sConnectionPortOld;

                ClearPanelContent();
                ScrollContainerEnterConnection.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_EnterConnection");
                m_VisibleContent = DeviceAccessVisibleContent.EnterConnection;
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        /// <summary>
        /// Only switches the panel to the device information view. The fields show whatever was
        /// last written to them, or stay empty after ResetDeviceInfoView.
        /// </summary>
        private void NavBarItemDeviceInfo_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerDeviceInformation.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_DeviceInfo");
                m_VisibleContent = DeviceAccessVisibleContent.DeviceInfo;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        private void NavBarItemLogin_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerLogin.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_Login");
                m_VisibleContent = DeviceAccessVisibleContent.Login;
                // The access-level combo box gets the focus so the user can start the login
                // directly.
                ComboBoxAccessLevel.Focus();
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        private void NavBarItemLogout_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                // The panel is cleared before ButtonLogout_Click runs. The logout handler is
                // called with null arguments, then the info view confirms the logout.
                ClearPanelContent();
                ButtonLogout_Click(null,null);
                ShowInfo(GlobalData.I.LngS("Comm_InfoMessage_LoggedOut"));
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        /// <summary>
        /// Starts remote control only once the connection is initialised; otherwise the click is
        /// ignored silently.
        /// </summary>
        private void NavBarItemRemoteControlStart_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;
                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_StartingRemoteControl"), false, true);
                // Clears any stop request left from an earlier session. Without this, a new
                // session would see the stop flag still set from the last one.
                m_RemoteControlStopRequestedByUser = false; // Stop Flag setzen
                // Requests that the whole display is redrawn for the new session.
                m_RemoteControlForceFullDisplayUpdate = true;
                // The begin command carries the current session ID.
                m_SuperCommEx.SendCommand(new CmdBeginRemoteControl(m_SuperCommEx.SessionID));
                // Records that the begin command has been sent and is waiting to be answered.
                m_TopLevelAction = DeviceAccessTopLevelAction.BeginRemoteControlSent;
            }
            catch (CommException exc)
            {
                // The marquee started above is hidden again if sending failed, so the status bar
                // does not keep showing a pending operation.
                StopPendingOperationInfo();
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                StopPendingOperationInfo();
                ShowException(exc);
            }
        }

        private void NavBarItemRemoteControlShowDisplay_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerRemoteControl.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_RemoteControl");
                m_VisibleContent = DeviceAccessVisibleContent.RemoteControl;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        /// <summary>
        /// Sends no command itself. It only shows the pending message and sets the stop flag, after
        /// checking that the connection is initialised.
        /// </summary>
        private void NavBarItemRemoteControlStop_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                if (!IsConnectionInitDone()) return;
                StartPendingOperationInfo(GlobalData.I.LngS("Comm_StatusBarMessage_StoppingRemoteControl"), false, true);
                m_RemoteControlStopRequestedByUser = true; // Stop Flag setzen
            }
            catch (CommException exc)
            {
                StopPendingOperationInfo();
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                StopPendingOperationInfo();
                ShowException(exc);
            }
        }

        /// <summary>
        /// The config, param and calib download views share ScrollContainerDownloadGeneric.
        /// m_VisibleContent tells them apart, and each one restores its own last-used file path
        /// into the file editor.
        /// </summary>
        private void NavBarItemDownloadConfigFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerDownloadGeneric.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_DownloadGenericConfig");
                m_VisibleContent = DeviceAccessVisibleContent.DownloadGenericConfig;
                ButtonEditDownloadGenericFile.Text = m_DownloadGenericFile_LastConfigFile;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        private void NavBarItemDownloadParamFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerDownloadGeneric.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_DownloadGenericParam");
                m_VisibleContent = DeviceAccessVisibleContent.DownloadGenericParam;
                ButtonEditDownloadGenericFile.Text = m_DownloadGenericFile_LastParamFile;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }
        /// <summary>
        /// The config, param and calib upload views share ScrollContainerUploadGeneric in the same
        /// way and differ only in m_VisibleContent and the header text.
        /// </summary>
        private void NavBarItemUploadConfigFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerUploadGeneric.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_UploadGenericConfig");
                m_VisibleContent = DeviceAccessVisibleContent.UploadGenericConfig;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        private void NavBarItemUploadParamFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerUploadGeneric.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_UploadGenericParam");
                m_VisibleContent = DeviceAccessVisibleContent.UploadGenericParam;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        private void NavBarItemUploadLogFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerUploadLogfile.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_UploadGenericLog");
                m_VisibleContent = DeviceAccessVisibleContent.UploadLog;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        #region Service
        /// <summary>
        /// Opens the firmware update view with its three step panels hidden. The update state
        /// starts at Start. m_FirmwareUpdateInProgress is set, which makes ConnectSerialPrepare
        /// take its port from ComboBoxFirmwareUpdateConnPort instead of the connection view.
        /// </summary>
        private void NavBarItemServiceFirmwareUpdate_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerFirmwareUpdate.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_ServiceFirmwareUpdate");
                m_VisibleContent = DeviceAccessVisibleContent.FirmwareUpdate;
                // Status
                TableLayoutPanelFirmwareUpdateCurrConn.Visible = false;
                TableLayoutPanelFirmwareUpdateConnect.Visible = false;
                TableLayoutPanelFirmwareUpdateSelectFirmware.Visible = false;
                m_TopLevelAction = DeviceAccessTopLevelAction.FirmwareUpdate;
                m_FirmwareUpdateInProgress = true;
                m_DeviceAccessFirmwareUpdateState = DeviceAccessFirmwareUpdateState.Start; // Init
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }
        private void NavBarItemServiceDownloadCalibFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerDownloadGeneric.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_DownloadGenericCalib");
                m_VisibleContent = DeviceAccessVisibleContent.DownloadGenericCalib;
                ButtonEditDownloadGenericFile.Text = m_DownloadGenericFile_LastCalibFile;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }
        private void NavBarItemServiceUploadCalibFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                ClearPanelContent();
                ScrollContainerUploadGeneric.Parent = PanelContent;
                LabelPanelTop.Text = GlobalData.I.LngS("Comm_DeviceAccessVisibleContent_UploadGenericCalib");
                m_VisibleContent = DeviceAccessVisibleContent.UploadGenericCalib;
            }
            catch (CommException exc)
            {
                ShowCommException(exc);
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }
        #endregion

        /// <summary>
        /// Prepares a new remote-control session. It resets the key state, applies the background
        /// color and replaces the display object with one sized to the current pixel counts.
        /// </summary>
        private void InitRemoteControlView()
        {
            try
            {
                System.Drawing.Color RemoteControlWindowBackgroundColor;

                m_DisplayKeyStateInfo.Reset();
                // The setting is parsed as a hexadecimal string into a 32-bit ARGB value. A value
                // that is not valid hex throws, and the exception is wrapped below.
                RemoteControlWindowBackgroundColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(GlobalData.I.AppSettings.GetSettingValue("RemoteControlWindowBackgroundColor"), 16));
                ScrollContainerRemoteControl.BackColor = RemoteControlWindowBackgroundColor;
                // Any previous display object is disposed before the new one is created, so that
                // only one instance stays attached to ScrollContainerRemoteControl.
                if (m_RemoteControlDisplay != null)
				{
                    m_RemoteControlDisplay.Dispose();
				}
                m_RemoteControlDisplay = new MxRemoteControlDisplay(this, ScrollContainerRemoteControl, m_PixelCountX, m_PixelCountY);
            }
            catch (Exception exc)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." + exc.TargetSite.Name), exc);
            }
		}

		#endregion
        #region "ConnectionSerialView"
        private void ButtonEnterConnSerialConnect_Click(object sender, EventArgs e)
        {
            ConnectSerialPrepare();
        }
        #endregion

        /// <summary>
        /// Validates the port choice, optionally sets up automatic port detection and then calls
        /// ConnectSerial. The device info fields are cleared and the state is set to NotConnected
        /// first, so an aborted attempt leaves no stale data. During a firmware update no selection
        /// check is made on the connection view's combo box.
        /// </summary>
        public void ConnectSerialPrepare()
        {
            ResetDeviceInfoView();
            m_CommState = DeviceAccessCommState.NotConnected;
            if (m_FirmwareUpdateInProgress)
			{
                // Keine Aenderung
            }
            else
			{
                if (ComboBoxConnSerialPort.SelectedIndex == -1)
                {
                    ShowError(GlobalData.I.LngS("Error_Comm_Conn_NoComPortSpecified"));
                    ComboBoxConnSerialPort.Focus();
                    return;
                }
            }

            // Detection state is cleared before each attempt, so the port queue never carries
            // ports from an earlier run.
            ResetAutoComPortDetection();
            bool StartAutoComPortDetection = false;
            // Automatic detection is requested by the text "AUTO" in the firmware update combo
            // box, or by index 0 of the serial combo box, which NavBarItemEnterConnection always
            // fills with "AUTO".
            if (m_FirmwareUpdateInProgress)
			{
                if (ComboBoxFirmwareUpdateConnPort.Text == "AUTO")
				{
                    StartAutoComPortDetection = true;
				}
			}
            else
			{
                if (ComboBoxConnSerialPort.SelectedIndex == 0)
                {
                    StartAutoComPortDetection = true;
                }
			}
            if (StartAutoComPortDetection)
            {
                string[] sPortList;
                string sComPort;
                string sComPortLast;
                bool bLastComPortFound;

                // Alle verfuegbaren COM-Ports ermitteln
                sPortList = SYRAVIO.Comm.SuperCom.GetPortNames();
                foreach (string sPortTmp in sPortList)
                {
                    sComPort = sPortTmp;
                    m_AutoComPortDetection_ComPortList.Add(sComPort);
                }
                // If no port exists, the error is shown and the focus goes to whichever combo box
                // supplied the choice. ConnectSerial is not called.
                if (m_AutoComPortDetection_ComPortList.Count == 0)
                {
                    ShowError(GlobalData.I.LngS("Error_Comm_Conn_NoComPortAvailableForAutoDetection"));
                    if (m_FirmwareUpdateInProgress)
                    {
                        ComboBoxFirmwareUpdateConnPort.Focus();
                    }
                    else
                    {
                        ComboBoxConnSerialPort.Focus();
                    }
                    return;
                }
                // Wenn vorhanden, zuletzt erfolgreich verwendeter COM-Port an vorderster Suchstelle einruecken
                sComPortLast = GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceSerialConnLastAutoPort");
                if (sComPortLast != "")
				{
                    bLastComPortFound = false;
                    foreach (string sComPortTmp in m_AutoComPortDetection_ComPortList)
					{
                        sComPort = sComPortTmp;
                        if (sComPort == sComPortLast)
						{
                            m_AutoComPortDetection_ComPortList.Remove(sComPort);
                            bLastComPortFound = true;
                            // The loop stops right after the removal, so the list is never
                            // enumerated again after it was changed.
                            break;
						}
					}
                    if (bLastComPortFound)
					{
                        m_AutoComPortDetection_ComPortList.Insert(0, sComPortLast);
					}
				}
                // Auto-Detection starten
                m_AutoComPortDetection_CurrentPort = (string)m_AutoComPortDetection_ComPortList[0];
                m_AutoComPortDetection_ComPortList.RemoveAt(0);
                m_AutoComPortDetection_CurrentPortFailed = false;
                m_AutoComPortDetection_Running = true;
            }

            // The selection is saved only outside a firmware update. With auto detection the saved
            // value is "AUTO" itself, not the port that is found.
            if (!m_FirmwareUpdateInProgress)
			{
                GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_DeviceSerialConnPort", ComboBoxConnSerialPort.Text);
            }

             ConnectSerial();
        }
        #endregion
    }
}
