/*
 * Enumerates the step states of device-access workflows. These cover connection status, a firmware
 * update sequence, remote control, log file name listing, the top-level action in progress and
 * which content panel is visible. Many members come in Sent/Received pairs that mark a request
 * issued and its answer arrived. Only the names and their default numeric order are defined here,
 * and no transitions are encoded.
 */
namespace PcTool8620
{
	public enum DeviceAccessCommState
	{
		NotConnected,
		ConnectingModemSync,
		ConnectingModemAsync,
		Connected,
		CommInitError,
		CommInitDone,
		LoggedOut,
		LoggedIn
	}

	public enum DeviceAccessFirmwareUpdateState
	{
		Idle,
		Start,
		CheckCurrConn,
		SelectCurrConnAction,
		SelectConnectOrNot,
		ConnectionSkipped,
		ConnectionEstablished,
		ConnectionFailed,
		ShowSelectFirmwareFile,
		SelectFirmwareFile,
		RestartDeviceCheck,
		RestartDeviceSend,
		RestartDeviceSent,
		RestartDeviceReceived,
		CloseConnectionBeforeUpdate,
		CallUpdateFunctionInit,
		CallUpdateFunctionStart
	}

	/// <summary>
	/// Members pair a sent request with its received reply for display state, display line and key
	/// state, with a check step before the display line and key state pairs.
	/// </summary>
	public enum DeviceAccessRemoteControlState
	{
		Idle,
		GetDisplayStateSent,
		GetDisplayStateReceived,
		DisplayUpdateCheck,
		GetDisplayLineSent,
		GetDisplayLineReceived,
		KeyStateCheck,
		SetKeyStateSent,
		SetKeyStateReceived,
		EndRemoteControlSent
	}

	public enum DeviceAccessRequestLogFileNamesState
	{
		Idle,
		Start,
		RequestLogFileNamesSent,
		RequestLogFileNamesReceived,
		GetNextLogFileNameSent,
		GetNextLogFileNameReceived,
		Finished
	}

	/// <summary>
	/// Values start at None = 0 and count up, so inserting a member renumbers every member after
	/// it.
	/// </summary>
	public enum DeviceAccessTopLevelAction
	{
		None,
		InitCommStarted,
		GetProtocolVersionSent,
		GetProtocolVersionReceived,
		GetMaxPacketLenSent,
		GetMaxPacketLenReceived,
		GetDeviceIDSent,
		GetDeviceIDReceived,
		GetFirmwareSent,
		GetFirmwareReceived,
		InitCommFinished,
		DownloadGenericConfig,
		DownloadGenericParam,
		DownloadGenericCalib,
		DownloadGenericCancel,
		UploadGenericConfig,
		UploadGenericParam,
		UploadGenericCalib,
		UploadGenericLog,
		UploadGenericCancel,
		RequestLogFileNames,
		UploadLog,
		DeleteLogFileSent,
		DeleteLogFileReceived,
		BeginRemoteControlSent,
		BeginRemoteControlReceived,
		GetDisplayDimensionSent,
		GetDisplayDimensionReceived,
		RemoteControlRunning,
		FirmwareUpdate
	}

	public enum DeviceAccessVisibleContent
	{
		Nothing,
		Info,
		EnterConnection,
		DeviceInfo,
		Login,
		DownloadGenericConfig,
		DownloadGenericParam,
		DownloadGenericCalib,
		UploadGenericConfig,
		UploadGenericParam,
		UploadGenericCalib,
		UploadGenericLog,
		UploadLog,
		RemoteControl,
		FirmwareUpdate
	}

	/// <summary>
	/// COMPLETE_DATA_ADDED asks for every line to be redrawn whether or not it changed.
	/// </summary>
	public enum DisplayLineState
	{
		NO_DATA_ADDED,
		Modified,
		COMPLETE_DATA_ADDED
	}
}
