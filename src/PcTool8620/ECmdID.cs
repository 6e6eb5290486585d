using System;


//***************************************************************************/
// P A C K E T    P A R S E R    H E A D E R    S T R U C T U R E E N
//***************************************************************************/
//                                    1               2                3
//----------------------------------------------------------------------------
// channel switch     channel switch   CmdID_MSB        ErrorCode_MSB
// Port_MSB    |      Port_LSB    | Control | DataLen_MSB     =|=     ErrorCode_LSB    | Checksum_MSB
// ChannelID          DeviceSlotID      CmdID_LSB         ->    Checksum_LSB
//----------------------------------------------------------------------------
// ><-- FOR SINGLE PORT TRANSMISSION ONLY.
//***************************************************************************/

namespace PcTool8620
{
	#region Enumerations

	/// <summary>
	/// All (valid) command IDs
	/// </summary>
	[CLSCompliant(false)]	// Compiler-only (ILASM?) complains 'cause enum's base type
							// is type('UShort').
	public enum ECmdID : ushort
	{
		/// <summary>
		/// 0xFFFF is kept apart from the real commands, which run from 0x0000 upward.
		/// </summary>
		Unassigned			= 0xFFFF,

		GetProtocolVersion	= 0x0000,
		GetMaxPacketLen		= 0x0001,
		Restart				= 0x0002,

		/// <summary>
		/// The command IDs are grouped by their high nibble: 0x1x is login, 0x2x is device info,
		/// 0x3x to 0x6x are file transfers, 0x7x is logs and 0x8x is remote control.
		/// </summary>
		Login				= 0x0010,
		Logout				= 0x0011,
		GetLoginLevel		= 0x0012,

		GetDeviceID			= 0x0020,
		GetFirmwareInfo		= 0x0021,

		RequestDownloadConfig	= 0x0030,
		RequestDownloadParam	= 0x0031,
		RequestDownloadCalib	= 0x0032,

		DownloadFile			= 0x0040,
		/// <summary>
		/// The cancel IDs are the transfer ID plus 2; nothing here uses the value in between.
		/// </summary>
		DownloadFileCancel		= 0x0042,

		RequestUploadConfig	= 0x0050,
		RequestUploadParam	= 0x0051,
		RequestUploadCalib	= 0x0052,
		RequestUploadLog	= 0x0053,

		UploadFile			= 0x0060,
		UploadFileCancel	= 0x0062,

		RequestLogFileNames	= 0x0070,
		GetNextLogFileName	= 0x0071,
		DeleteLogFile		= 0x0072,

		GetDisplayDimension	= 0x0080,
		BeginRemoteControl	= 0x0081,
		EndRemoteControl	= 0x0082,
		GetDisplayState		= 0x0083,
		GetDisplayLine		= 0x0084,
		SetKeyState			= 0x0085

	} // eof public enum ECmdID 
	#endregion
} // eof namespace PcTool8620
