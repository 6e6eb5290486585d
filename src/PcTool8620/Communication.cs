/*
 * Defines the shared value types of the device communication layer. These are connection state
 * flags, numbered library error codes, file transfer errors, file kinds and resend causes. There
 * are also plain data structs for login, device identity, log file entries and debug simulation
 * switches. None of these types has any behavior, so other code fills them and reads them.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using FileUtils;
using SYRAVIO.Comm;
using LanguageHandler;

namespace PcTool8620
{
	#region Type Definitions

	/// <summary>
	/// Because this is a Flags enum, values can be combined; for example, Connected | InSession
	/// gives 0x03.
	/// </summary>
	[Flags]
	public enum ECommState
	{
		Connected	= 0x01,
		InSession	= 0x02,
		Idle		= 0x04
	}

	[CLSCompliant(false)]
	public enum ECommlibErrors : uint
	{
		NO_ERROR						= 0,
		INTERNAL_ERROR					= 1,

		NO_SUPERCOM_CHANNEL_ID_LEFT		= 50,
		SUPERCOM_CHANNEL_NOT_INIT		= 51,
		UNSUPPORTED_PROTOCOL			= 100,

		TIMEOUT							= 200,
		HEADER_DATA_CORRUPT				= 300,
		PACKET_SIZE_MISMATCH			= 301,
		INVALID_RESPONSE_DATA			= 302,
		INVALID_CHECKSUM				= 303,

		COM_PORT_NOT_PRESENT			= 400,
		COM_PORT_BUSY					= 401,

		MODEM_CONNECTION_FAILED			= 500,
		TCPIP_CONNECTION_FAILED			= 600,

		DOWNLOAD_FILE_IS_EMPTY			= 700
	}

	public enum ESpecialChannelIDs
	{
		Undefined = -1
	}

	public enum EErrorTypes
	{
		COMMLIB,
		COMMAND
	}

	public enum EFileTransferError
	{
		NO_ERROR,
		PERMISSION_DENIED,
		DEVICE_BUSY,
		PARSE_ERROR,
		DOWNLOAD_ABORTED_LOCALLY,
		INCOMPLETE_FILE
	}

	[CLSCompliant(false)]
	public enum EFileType : ushort
	{
		CONFIG,
		PARAM,
		CALIB,
		LOG
	}

	public enum EResendCause
	{
		NAK,
		Timeout,
		Checksum,
		Corruption
	}

	#endregion


	#region Structures


	/// <summary>
	/// Sequential layout with Pack = 1 puts the two-byte pin directly after the level byte, giving
	/// three bytes with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	[CLSCompliant(false)]
	public struct SLoginData
	{
		public byte level;
		public ushort pin;
	}


	public struct SDeviceInfo
	{
		public uint DeviceID;
		public uint Serial;
		public int MaxPacketLen;
		public int ProtocolMinorVersion;
		public int ProtocolMajorVersion;
		public int FirmwareRevMinor;
		public int FirmwareRefMajor;
		public uint FirmwareRevID;
		public char FirmwareRevFlag;
	}


	public struct SLogfileData
	{
		public string Filename;
		public uint Filesize;
		public SLogFileDateTime DataStart;
		public SLogFileDateTime DataEnd;
	}


	public struct SDebugInfo
	{
		public bool SimulateNAK;
		public bool AlwaysTimeout;
		public bool SimulateBadConnectionIn;
		public bool SimulateBadConnectionOut;
		public double BadConnectionProbability;
	}
	
	#endregion
}
