/*
 * Refreshes the device-access window's controls on a timer and shows messages to the user as modal
 * dialogs. The tick handler reads connection, login and current top-level action state once. From
 * that it sets the enabled flags of navigation items and of the connect, login, upload, download,
 * log file and firmware buttons, and fills the status bar captions. It also refreshes the device
 * list and any open remote control display. The Show* helpers share m_ModalMessageWindowIsOpen, so
 * while one of their dialogs is open, further calls are dropped and ShowQuestion answers No.
 */
using System;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

namespace PcTool8620
{
	public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
	{
		/// <summary>
		/// Every tick recomputes each control's state from the current fields, so nothing here
		/// needs resetting when state changes elsewhere. Any exception is caught and ignored;
		/// controls not yet reached keep their previous state until the next tick.
		/// </summary>
		private void TimerUpdateGUI_Tick(object sender, EventArgs e)
		{
			// This event method is used to update the controls.
			try
			{
				// The state is read once into locals so every control in one tick is judged
				// against the same values.
				bool ConnectionEstablished = IsConnectionEstablished();
				bool ConnectionInitDone = IsConnectionInitDone();
				bool LoggedIn = IsLoggedIn();
				bool NoTopLevelActionInProgress = !IsTopLevelActionInProgress();
				// Groups the four upload actions, including the log upload; it only drives the
				// generic upload cancel button.
				bool TopLevelActionUploadGenericDataInProgress = (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericConfig) || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericParam) || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericCalib) || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericLog);
				// Groups the three download actions; there is no log download.
				bool TopLevelActionDownloadGenericDataInProgress = (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericConfig) || (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericParam) || (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericCalib);
				bool TopLevelActionFirmwareUpdateInProgress = (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate);
				// The connection item is disabled only while a firmware update runs, whatever the
				// connection state.
				NavBarItemConnection.Enabled = !TopLevelActionFirmwareUpdateInProgress;
				NavBarItemDeviceInfo.Enabled = (ConnectionEstablished && !TopLevelActionFirmwareUpdateInProgress);
				NavBarItemLogin.Enabled = (ConnectionInitDone && NoTopLevelActionInProgress);
				NavBarItemLogout.Enabled = (ConnectionInitDone && LoggedIn && NoTopLevelActionInProgress);
				NavBarItemRemoteControlStart.Enabled = (ConnectionInitDone && LoggedIn && NoTopLevelActionInProgress);
				NavBarItemRemoteControlShowDisplay.Enabled = (ConnectionInitDone && LoggedIn && (m_TopLevelAction == DeviceAccessTopLevelAction.RemoteControlRunning));
				NavBarItemRemoteControlStop.Enabled = (ConnectionInitDone && LoggedIn && (m_TopLevelAction == DeviceAccessTopLevelAction.RemoteControlRunning));
				// Each transfer item is enabled when nothing runs or when its own action runs, so
				// the running action's item stays usable while the others are disabled.
				NavBarItemDownloadConfigFile.Enabled = (ConnectionInitDone && LoggedIn && (NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericConfig)));
				NavBarItemDownloadParamFile.Enabled = (ConnectionInitDone && LoggedIn && (NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericParam)));
				NavBarItemUploadConfigFile.Enabled = (ConnectionInitDone && LoggedIn && (NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericConfig)));
				NavBarItemUploadParamFile.Enabled = (ConnectionInitDone && LoggedIn && (NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericParam)));
				// Log upload stays enabled while either the log file name request or the log
				// upload itself is running.
				NavBarItemUploadLogFile.Enabled = (ConnectionInitDone && LoggedIn && ((NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.RequestLogFileNames)) || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadLog)));
				// Firmware update needs no connection or login, only an idle state (or a running
				// update) and enough application access rights.
				NavBarItemServiceFirmwareUpdate.Enabled = ((NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate)) && (GlobalData.I.AccessLevel >= GlobalData.I.AccessRight_DeviceAccess_FirmwareUpdate));
				NavBarItemServiceDownloadCalibFile.Enabled = (ConnectionInitDone && LoggedIn && (NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.DownloadGenericCalib)) && (GlobalData.I.AccessLevel >= GlobalData.I.AccessRight_DeviceAccess_CalibFileDownload));
				NavBarItemServiceUploadCalibFile.Enabled = (ConnectionInitDone && LoggedIn && (NoTopLevelActionInProgress || (m_TopLevelAction == DeviceAccessTopLevelAction.UploadGenericCalib)) && (GlobalData.I.AccessLevel >= GlobalData.I.AccessRight_DeviceAccess_CalibFileUpload));
				// Connect is blocked while automatic COM port detection runs, and Cancel is
				// enabled only then.
				ButtonEnterConnSerialConnect.Enabled    = (m_CommState == DeviceAccessCommState.NotConnected) && !m_AutoComPortDetection_Running;
				ButtonEnterConnSerialCancel.Enabled     = m_AutoComPortDetection_Running;
				// A disconnect button is enabled only for the channel actually in use; for example
				// an Ethernet connection enables only the TCP/IP disconnect.
				if (!m_AutoComPortDetection_Running && ConnectionEstablished)
				{
					if (ConnectionType() == CommType.Serial)
					{
						ButtonEnterConnSerialDisconnect.Enabled = true;
					}
					else
					{
						ButtonEnterConnSerialDisconnect.Enabled = false;
					}
				}
				else
				{
					ButtonEnterConnSerialDisconnect.Enabled = false;
				}
				ButtonEnterConnModemConnect.Enabled 	= (m_CommState == DeviceAccessCommState.NotConnected);
				// During an asynchronous modem connect the busy picture is shown. Cancel is
				// disabled again once m_CancelConnectingModemAsync is set, so a cancel can be
				// requested only once.
				if (m_CommState == DeviceAccessCommState.ConnectingModemAsync)
				{
					PictureBoxConnModemAsync.Visible    = true;
					if (m_CancelConnectingModemAsync)
					{
						ButtonEnterConnModemConnectCancel.Enabled = false;
					}
					else
					{
						ButtonEnterConnModemConnectCancel.Enabled = true;
					}
				}
				else
				{
					PictureBoxConnModemAsync.Visible    = false;
					ButtonEnterConnModemConnectCancel.Enabled  = false;
				}
				if (ConnectionEstablished)
				{
					if (ConnectionType() == CommType.Modem)
					{
						ButtonEnterConnModemDisconnect.Enabled = true;
					}
					else
					{
						ButtonEnterConnModemDisconnect.Enabled = false;
					}
				}
				else
				{
					ButtonEnterConnModemDisconnect.Enabled = false;
				}
				ButtonEnterConnTcpipConnect.Enabled 	= (m_CommState == DeviceAccessCommState.NotConnected);
				if (ConnectionEstablished)
				{
					if (ConnectionType() == CommType.Ethernet)
					{
						ButtonEnterConnTcpipDisconnect.Enabled = true;
					}
					else
					{
						ButtonEnterConnTcpipDisconnect.Enabled = false;
					}
				}
				else
				{
					ButtonEnterConnTcpipDisconnect.Enabled = false;
				}

				// Login needs a selected access level and a password that is not blank after
				// trimming; a password of only spaces counts as empty.
				ButtonLogin.Enabled						= (ConnectionInitDone && (ComboBoxAccessLevel.SelectedIndex != -1) && (TextEditPassword.Text.Trim().Length > 0));
				ButtonLogout.Enabled					= LoggedIn;

				ButtonStartUploadGeneric.Enabled        = (LoggedIn && NoTopLevelActionInProgress);
				ButtonCancelUploadGeneric.Enabled       = (LoggedIn && TopLevelActionUploadGenericDataInProgress);
				ButtonStartDownloadGeneric.Enabled      = (LoggedIn && NoTopLevelActionInProgress);
				ButtonCancelDownloadGeneric.Enabled     = (LoggedIn && TopLevelActionDownloadGenericDataInProgress);
				ButtonUpdateLogfileList.Enabled         = (LoggedIn && NoTopLevelActionInProgress);
				// Cancel for the log name request is disabled once the user has asked to stop it.
				ButtonCancelUpdateLogfileList.Enabled   = (LoggedIn && (m_TopLevelAction == DeviceAccessTopLevelAction.RequestLogFileNames) && !m_RequestLogFileNamesStopRequestedByUser);
				ButtonStartUploadLogfile.Enabled        = (LoggedIn && NoTopLevelActionInProgress && (TreeListLogfileList.FocusedNode != null));
				ButtonCancelUploadLogfile.Enabled       = (LoggedIn && (m_TopLevelAction == DeviceAccessTopLevelAction.UploadLog));
				ButtonDeleteLogfile.Enabled             = (LoggedIn && NoTopLevelActionInProgress && (TextEditSelectedLogfile.Text.Trim() != ""));
				// The log list is locked while a delete request is pending.
				TreeListLogfileList.Enabled				= !(m_TopLevelAction == DeviceAccessTopLevelAction.DeleteLogFileSent);

				bool			SetButtonEnableUseDeviceData = false;
				bool			SetButtonEnableCopyDataToDeviceManagement = false;
				string			SelectedDeviceMasterData = "";
				MxDeviceManagementDevice	Device;
				if (ConnectionInitDone)
				{
					// Both device management buttons need an open, writable device management
					// file. Adding needs only edit rights. Copying also needs the connected device
					// to be found by its ID and serial.
					if (GlobalData.I.DeviceManagement.FileIsOpen && !GlobalData.I.DeviceManagement.FileIsReadOnly)
					{
						if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_DeviceManagement_Edit)
						{
							SetButtonEnableUseDeviceData = true;
						}
						Device = GlobalData.I.DeviceManagement.GetUniqueDevice(m_ConnectedDevice_DeviceID, m_ConnectedDevice_Serial);
						if (Device != null)
						{
							if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_DeviceManagement_Edit)
							{
								SetButtonEnableCopyDataToDeviceManagement = true;
							}
							// Builds the status suffix. Location "Hall 2" with name "Pump" gives "
							// (Hall 2 / Pump)". An empty location with name "Pump" gives "
							// (Pump)". Both empty give "".
							SelectedDeviceMasterData = Device.MasterData_Location;
							if (SelectedDeviceMasterData != "") SelectedDeviceMasterData += " / ";
							SelectedDeviceMasterData += Device.MasterData_Name;
							if (SelectedDeviceMasterData != "") SelectedDeviceMasterData = " (" + SelectedDeviceMasterData + ")";
						}
					}
				}
				ButtonDeviceAddToDeviceManagement.Enabled = SetButtonEnableUseDeviceData;
				ButtonDeviceCopyDataToDeviceManagement.Enabled = SetButtonEnableCopyDataToDeviceManagement;

				// The start button is only reevaluated in the file selection state; in other
				// firmware states it keeps whatever state was last set.
				if (m_TopLevelAction == DeviceAccessTopLevelAction.FirmwareUpdate)
				{
					if (m_DeviceAccessFirmwareUpdateState == DeviceAccessFirmwareUpdateState.SelectFirmwareFile)
					{
						ButtonFirmwareUpdateStart.Enabled = (ButtonFirmwareUpdateSelectFile.Text != "");
					}
				}
				// While a measurement runs, the time is taken against now; otherwise the stored
				// end time is used. A start 2.5 seconds ago shows "2.500s", with the decimal
				// separator of the current culture.
				if (m_TimeMeasurementStarted)
				{
					TimeSpan	Ts;
					Ts = DateTime.Now - m_TimeMeasurementStartTime;
					StatusBarItemElapsedTime.Caption = Ts.TotalSeconds.ToString("F3") + "s";
				}
				else
				{
					TimeSpan	Ts;
					Ts = m_TimeMeasurementEndTime - m_TimeMeasurementStartTime;
					StatusBarItemElapsedTime.Caption = Ts.TotalSeconds.ToString("F3") + "s";
				}


				// The master data suffix is only non-empty when the connected device was found in
				// the device management file.
				if (ConnectionInitDone)
				{
					if (LoggedIn)
					{
						StatusBarItemOnlineState.Caption = GlobalData.I.LngS("Comm_StatusBarOnlineState_OnlineLoggedIn", SelectedDeviceMasterData);
					}
					else
					{
						StatusBarItemOnlineState.Caption = GlobalData.I.LngS("Comm_StatusBarOnlineState_OnlineLoggedOut", SelectedDeviceMasterData);
					}
				}
				else
				{
					StatusBarItemOnlineState.Caption = GlobalData.I.LngS("Comm_StatusBarOnlineState_Offline");
				}
				if (ConnectionInitDone && LoggedIn)
				{
					// An access level not listed here leaves the caption from an earlier tick
					// unchanged.
					switch (m_DeviceAccessLevel)
					{
						case MxConstants.AccessLevel.Guest:
							StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Guest");
							break;
						case MxConstants.AccessLevel.Operator:
							StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Operator");
							break;
						case MxConstants.AccessLevel.Specialist:
							StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Specialist");
							break;
						case MxConstants.AccessLevel.Master:
							StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Master");
							break;
						case MxConstants.AccessLevel.Developer:
							StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Developer");
							break;
					}
					StatusBarItemAccessLevel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				}
				else
				{
					StatusBarItemAccessLevel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				}
				if (m_RemoteControlDisplay != null)
				{
					m_RemoteControlDisplay.UpdateGUI();
				}

				// Called on every tick, so the device list refresh runs about as often as the
				// timer fires.
				UpdateListDevices(false);

				bool	SetEnableSerial = false;
				bool	SetEnableModem = false;
				bool	SetEnableTcpip = false;
				// Use-device-data buttons are only offered while disconnected and a device node is
				// focused. The tag is matched by its exact class name, so a derived type would not
				// match. Each channel flag must equal the string "1"; any other value leaves that
				// button disabled.
				if (m_CommState == DeviceAccessCommState.NotConnected)
				{
					if (TreeListDevices.FocusedNode != null)
					{
						TreeListNode Node;
						Node = TreeListDevices.FocusedNode;
						if (Node.Tag != null)
						{
							if (Node.Tag.GetType().Name == "MxDeviceManagementDevice")
							{
								MxDeviceManagementDevice Device2;
								Device2 = (MxDeviceManagementDevice)Node.Tag;
								if (Device2.ConnSerialEnabled == "1") SetEnableSerial = true;
								if (Device2.ConnModemEnabled == "1") SetEnableModem = true;
								if (Device2.ConnTcpipEnabled == "1") SetEnableTcpip = true;
							}
						}
					}
				}
				ButtonUseDeviceDataSerial.Enabled = SetEnableSerial;
				ButtonUseDeviceDataModem.Enabled = SetEnableModem;
				ButtonUseDeviceDataTcpip.Enabled = SetEnableTcpip;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Unlike ShowError(Exception), a null exception shows nothing and does not touch the flag.
		/// </summary>
		private void ShowException(System.Exception Exc)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			if (Exc != null)
			{
				// The flag is set before the blocking dialog call and cleared after it. Timer
				// ticks and other events that run while the dialog is open therefore hit the guard
				// instead of stacking dialogs.
				m_ModalMessageWindowIsOpen = true;
				GlobalData.I.ShowError(GlobalData.I.FormMain, Exc);
				m_ModalMessageWindowIsOpen = false;
			}
		}

		/// <summary>
		/// Same guard as ShowException, but passes the communication exception to the
		/// communication-specific error display.
		/// </summary>
		private void ShowCommException(CommException Exc)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			if (Exc != null)
			{
				m_ModalMessageWindowIsOpen = true;
				GlobalData.I.ShowCommError(GlobalData.I.FormMain, Exc);
				m_ModalMessageWindowIsOpen = false;
			}
		}

		/// <summary>
		/// No null check here; the exception is passed on to GlobalData as given.
		/// </summary>
		private void ShowError(System.Exception Exc)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			m_ModalMessageWindowIsOpen = true;
			GlobalData.I.ShowError(GlobalData.I.FormMain, Exc);
			m_ModalMessageWindowIsOpen = false;
		}

		private void ShowError(string Message)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			m_ModalMessageWindowIsOpen = true;
			GlobalData.I.ShowError(GlobalData.I.FormMain, Message);
			m_ModalMessageWindowIsOpen = false;
		}

		/// <summary>
		/// Single-hint variant; the array overload below passes several hint lines in one dialog.
		/// </summary>
		private void ShowHint(string Hint)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			m_ModalMessageWindowIsOpen = true;
			GlobalData.I.ShowHint(GlobalData.I.FormMain, Hint);
			m_ModalMessageWindowIsOpen = false;
		}

		private void ShowHint(string[] Hint)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			m_ModalMessageWindowIsOpen = true;
			GlobalData.I.ShowHint(GlobalData.I.FormMain, Hint);
			m_ModalMessageWindowIsOpen = false;
		}

		/// <summary>
		/// Plain informational message, guarded like the other helpers.
		/// </summary>
		private void ShowMessage(string Message)
		{
			if (m_ModalMessageWindowIsOpen) return;		// To prevent opening the modal message dialog multiple times.
			m_ModalMessageWindowIsOpen = true;
			GlobalData.I.ShowMessage(GlobalData.I.FormMain, Message);
			m_ModalMessageWindowIsOpen = false;
		}

		private DialogResult ShowQuestion(string Message, bool ShowCancelButton)
		{
			// When a dialog is already open the question is never shown and No is returned, so
			// callers treat a suppressed question as declined.
			if (m_ModalMessageWindowIsOpen) return DialogResult.No;		// To prevent opening the modal message dialog multiple times.
			m_ModalMessageWindowIsOpen = true;
			DialogResult ReturnValue;
			ReturnValue = GlobalData.I.ShowQuestion(GlobalData.I.FormMain, Message, ShowCancelButton);
			m_ModalMessageWindowIsOpen = false;
			return ReturnValue;
		}
	}
}
