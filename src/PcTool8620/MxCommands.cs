/*
 * Defines one class per device command. Each class gives the base Command its command id and
 * session id, builds the request payload in PackData, and checks and decodes the reply in
 * UnpackResponseData. A wrong reply length throws CommException with INVALID_RESPONSE_DATA.
 * Multi-byte values are little-endian in both directions. Session-bound requests start with the
 * two-byte session id, their replies echo it back into m_nSid, and the login reply supplies a new
 * one. File transfers keep state across calls: CmdDownloadFile steps through lines with NextLine,
 * and CmdUploadFile appends each reply chunk to a caller-owned StringWriter.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace PcTool8620
{
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdLogin : Command
	{
		/// <summary>
		/// Passes session id 0 to the base; UnpackResponseData replaces it with the two-byte id the
		/// device returns.
		/// </summary>
		public CmdLogin(MxConstants.AccessLevel eLevel, ushort nPin) : base(ECmdID.Login, 0)
		{
			m_eLevel = eLevel;
			m_nPin = nPin;
		}
		
		public MxConstants.AccessLevel AccessLevel
		{
			get{ return m_eLevel; }
		}

		public ushort Pin
		{
			get{ return m_nPin; }
		}

		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length != 2)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			// Low byte first: the bytes 0x34 and 0x12 give session id 0x1234, which later commands
			// take as their sid.
			m_nSid = (ushort)((data[1] << 8) | data[0]);
		}

		#region protected members

		protected override byte[] PackData()
		{
			SLoginData data;
			data.level = (byte)m_eLevel;
			data.pin = m_nPin;
			
			// Level and PIN are laid out through the SLoginData struct instead of by hand, so that
			// struct's layout decides their width and order on the wire.
			return StructureToByteArray(data);
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members

		MxConstants.AccessLevel m_eLevel;
		ushort m_nPin;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdLogout : Command
	{
		//--------------------------------------------------------------------------

		public CmdLogout(ushort sid) : base(ECmdID.Logout, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			// Low byte first: sid 0x1234 is sent as 0x34, 0x12. The session-bound payloads below
			// all start with this same two-byte prefix.
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		#region private members
		#endregion private members
	}

	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetLoginLevel : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetLoginLevel(ushort sid) : base(ECmdID.GetLoginLevel, sid)
		{
		}

		public MxConstants.AccessLevel Level
		{
			get{ return m_eLevel; }
			set{ m_eLevel = value; }
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly three bytes: the echoed session id, then one level byte.
			// The cast to AccessLevel accepts any byte value.
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_eLevel = (MxConstants.AccessLevel)data[2];
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members
		MxConstants.AccessLevel m_eLevel;
		#endregion private members
	}

	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetProtocolVersion : Command
	{
		//--------------------------------------------------------------------------
		
		public CmdGetProtocolVersion() : base(ECmdID.GetProtocolVersion, 0)
		{
		}

		public byte Minor
		{
			get{ return m_minor; }
			set{ m_minor = value; }
		}
		
		public byte Major
		{
			get{ return m_major; }
			set{ m_major = value; }
		}

		public override void UnpackResponseData(byte[] data)
		{
			// This is the only handler here that also rejects a null payload; the reply must be
			// exactly major followed by minor.
			if (data == null || data.Length != 2)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_major = data[0];
			m_minor = data[1];
		}

		#region private members

        private byte m_minor = 0;
        private byte m_major = 0;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetMaxPacketLen : Command
	{
		//--------------------------------------------------------------------------
		
		public CmdGetMaxPacketLen() : base(ECmdID.GetMaxPacketLen, 0)
		{
		}

		public ushort MaxLength
		{
			get{ return m_nMaxLen; }
			set{ m_nMaxLen = value; }
		}

		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length != 2)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			// Two bytes, low byte first; for example, 0x00 and 0x04 give 1024.
			m_nMaxLen = (ushort)((data[1] << 8) | data[0]);
		}

		protected override byte[] PackData()
		{
			// Returns null because this request carries no payload, not even a session id.
			return null;
		}

		#region private members

        private ushort m_nMaxLen = 0;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdRestart : Command
	{
		//--------------------------------------------------------------------------
		
		public CmdRestart() : base(ECmdID.Restart, 0)
		{
		}

		public ushort TimeToRestart
		{
			get{ return m_TimeToRestart; }
			set{ m_TimeToRestart = value; }
		}

		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			// Unlike the session-bound replies, the error code comes first here, and the restart
			// time follows in bytes 1 and 2, low byte first.
			m_nErrc = data[0];
			m_TimeToRestart = (ushort)((data[2] << 8) | data[1]);
		}

		#region private members

        private ushort m_TimeToRestart = 0;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetDeviceID : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetDeviceID() : base(ECmdID.GetDeviceID, 0)
		{
		}

		public uint DeviceID
		{
			get{ return m_ID.m_nDeviceID; }
			set{ m_ID.m_nDeviceID = value; }
		}
		
		public uint Serial
		{
			get{ return m_ID.m_nSerial; }
			set{ m_ID.m_nSerial = value; }
		}

		public override void UnpackResponseData(byte[] data)
		{
			// The struct is boxed for ByteArrayToStructure and unboxed back; m_ID only changes
			// once the filled box is assigned back to it.
			object buffer = m_ID;
			ByteArrayToStructure(data, ref buffer);
			m_ID = (SDeviceID)buffer;
		}

		#region private members

		/// <summary>
		/// Pack=1 keeps the two uints back to back, so the struct spans exactly eight bytes, device
		/// id first.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct SDeviceID
		{
			public uint m_nDeviceID;
			public uint m_nSerial;
		}

		SDeviceID m_ID;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetFirmware : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetFirmware() : base(ECmdID.GetFirmwareInfo, 0)
		{
		}

		public uint Revision
		{
			get{ return m_firmware.m_nRevision; }
			set{ m_firmware.m_nRevision = value; }
		}
		
		public char Flag
		{
			get{ return m_firmware.m_Flag; }
			set{ m_firmware.m_Flag = value; }
		}
		
		public byte Major
		{
			get{ return m_firmware.m_Major; }
			set{ m_firmware.m_Major = value; }
		}

		public byte Minor
		{
			get{ return m_firmware.m_Minor; }
			set{ m_firmware.m_Minor = value; }
		}

		public override void UnpackResponseData(byte[] data)
		{
			// Uses the same box, fill and unbox round trip as CmdGetDeviceID.
			object buffer = m_firmware;
			ByteArrayToStructure(data, ref buffer);
			m_firmware = (SFirmware)buffer;
		}

		#region private members

		/// <summary>
		/// Pack=1 removes padding, so the flag and version bytes follow the revision directly. The
		/// char field's marshalled width decides where Major and Minor fall.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct SFirmware
		{
			public uint m_nRevision;
			public char m_Flag;
			public byte m_Major;
			public byte m_Minor;
		}

		SFirmware m_firmware;

		#endregion private members
	}

	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdRequestDownload : Command
	{
		//--------------------------------------------------------------------------

		public CmdRequestDownload(EFileType eFileType, ushort sid, String sFileName) : base(ECmdID.Unassigned, sid)
		{
			m_sFileName = sFileName;
			// Chooses the command id from the file type; a type not listed here, such as LOG,
			// keeps the Unassigned id given to the base.
			switch (eFileType)
			{
				case EFileType.CALIB:
					m_eCmd = ECmdID.RequestDownloadCalib;
					break;

				case EFileType.CONFIG:
					m_eCmd = ECmdID.RequestDownloadConfig;
					break;

				case EFileType.PARAM:
					m_eCmd = ECmdID.RequestDownloadParam;
					break;
			}

			m_eFileType = eFileType;
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2 + m_sFileName.Length];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			byte[] arrFilename = Encoding.ASCII.GetBytes (m_sFileName);
			// Copies no more bytes than fit after the session id, and adds no terminator, so the
			// name ends where the payload ends.
			for (int i=2; (i<arr.Length) && (i-2 < arrFilename.Length); i++)
			{
				arr[i] = arrFilename[i-2];
			}


			return arr;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly three bytes: the echoed session id and a one-byte error
			// code.
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
		}

		#region private members
		
		public EFileType FileType
		{
			get{ return m_eFileType; }
		}

		public String FileName
		{
			get{ return m_sFileName; }
		}

		String m_sFileName;
		EFileType m_eFileType;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdDownloadFile : Command
	{
		//--------------------------------------------------------------------------
		
		public CmdDownloadFile(EFileType eFileType, ushort sid, string[] vFile, int currentLine) : base(ECmdID.DownloadFile, sid)
		{
			// Callers must pass at least one line, because Line, EOF and PackData index m_vFile
			// directly.
			Debug.Assert(vFile.Length != 0);
			m_nCurrentLine = currentLine;
			m_vFile = vFile;
			m_eFileType = eFileType;
		}

		#region protected members

		protected override byte[] PackData()
		{
			// The payload is the session id (2 bytes), a last-line flag (1 byte), then the line's
			// ASCII bytes with no terminator; a 10-character line makes a 13-byte payload.
			string sLine = m_vFile[m_nCurrentLine];
			byte[] arrSend = new byte[sLine.Length + 3];
			arrSend[0] = (byte)((m_nSid & 0x00ff));
			arrSend[1] = (byte)((m_nSid & 0xff00)>>8);
			// The flag is 1 only while the line being sent is the last one; see EOF.
			arrSend[2] = (byte)(EOF ? 0x01 : 0x00);
			
			byte[] arrLine = Encoding.ASCII.GetBytes (sLine);
			for (int i=0; i<arrLine.Length; i++)
			{
				arrSend[i+3] = arrLine[i];
			}

			return arrSend;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		public override void UnpackResponseData(byte[] data)
		{
			// The reply needs at least the session id and error code; any bytes after byte 2 are
			// kept as ASCII text for ParserResponse.
			if (data.Length < 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
			// A three-byte reply leaves the previous ParserResponse text in place.
			if (data.Length > 3)
			{
				byte[] arr = new byte[data.Length-3];
				Array.Copy(data, 3, arr, 0, arr.Length);
				m_sParsedData = System.Text.Encoding.ASCII.GetString(arr);
			}
		}

		/// <summary>
		/// Advances to the next line and resets the base attempt counter, so retries are counted
		/// per line. The caller must stop after the EOF line, or Line and PackData would index past
		/// the end.
		/// </summary>
		public void NextLine()
		{
			m_nCurrentLine++;
			TransmissionAttemps = 0;
		}


		#region private members
		
		#region private properties
		public string Line
		{
			get{ return m_vFile[m_nCurrentLine]; }
		}

		public int LineIdx
		{
			get{ return m_nCurrentLine; }
		}

		public int NumLines
		{
			get{ return m_vFile.Length; }
		}

		public String ParserResponse
		{
			get{ return m_sParsedData; }
		}

		public EFileType FileType
		{
			get{ return m_eFileType; }
		}

		public bool EOF
		{
			// True only at the last index: with 3 lines, only at index 2.
			get{ return m_nCurrentLine == (m_vFile.Length-1); }
		}
		#endregion private properties

		string m_sParsedData;
		string[] m_vFile;
		int m_nCurrentLine;
		EFileType m_eFileType;
		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdDownloadFileCancel : Command
	{
		//--------------------------------------------------------------------------

		public CmdDownloadFileCancel(ushort sid) : base(ECmdID.DownloadFileCancel, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		#region private members
		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdRequestUpload : Command
	{
		/// <summary>
		/// Log upload constructor: fixes the file type to LOG and stores the time window that
		/// PackData sends.
		/// </summary>
		public CmdRequestUpload(SLogFileDateTime dtBegin, SLogFileDateTime dtEnd, ushort sid, string sFileName) : base(ECmdID.RequestUploadLog, sid)
		{
			m_dtBegin = dtBegin;
			m_dtEnd = dtEnd;
			m_eFileType = EFileType.LOG;
			m_sFileName = sFileName;
		}

		/// <summary>
		/// Generic constructor: picks the request id from the file type, LOG included; any other
		/// type keeps Unassigned. The date window keeps its default value here.
		/// </summary>
		public CmdRequestUpload(EFileType eFileType, ushort sid, String sFileName) : base(ECmdID.Unassigned, sid)
		{
			m_sFileName = sFileName;
			m_eFileType = eFileType;
			switch (eFileType)
			{
				case EFileType.CALIB:
					m_eCmd = ECmdID.RequestUploadCalib;
					break;

				case EFileType.CONFIG:
					m_eCmd = ECmdID.RequestUploadConfig;
					break;

				case EFileType.PARAM:
					m_eCmd = ECmdID.RequestUploadParam;
					break;

				case EFileType.LOG:
					m_eCmd = ECmdID.RequestUploadLog;
					break;
			}
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr;

			// A non-log request sends the session id and file name only, packed as in
			// CmdRequestDownload.
			if (m_eFileType != EFileType.LOG)
			{
				arr = new byte[2 + m_sFileName.Length];
				arr[0] = (byte)((m_nSid & 0x00ff));
				arr[1] = (byte)((m_nSid & 0xff00)>>8);
				
				byte[] arrFilename = Encoding.ASCII.GetBytes (m_sFileName);
				for (int i=2; (i<arr.Length) && (i - 2< arrFilename.Length); i++)
				{
					arr[i] = arrFilename[i-2];
				}
			}
			else
			{
				// A log request adds 14 bytes between the session id and the name. These are the
				// begin and end stamps, 7 bytes each: a 2-byte year low byte first, then month,
				// day, hour, minute and second.
				arr = new byte[2 + m_sFileName.Length + 14];
                int i = 0;
				arr[i++] = (byte)((m_nSid & 0x00ff));
				arr[i++] = (byte)((m_nSid & 0xff00)>>8);
				
				// The year is split low byte first, so 0x1234 goes out as 0x34, 0x12.
				arr[i++] = (byte)((m_dtBegin.Year & 0x00ff));
				arr[i++] = (byte)((m_dtBegin.Year & 0xff00)>>8);
				arr[i++] = m_dtBegin.Month;
				arr[i++] = m_dtBegin.Day;
				arr[i++] = m_dtBegin.Hour;
				arr[i++] = m_dtBegin.Minute;
				arr[i++] = m_dtBegin.Second;

				arr[i++] = (byte)((m_dtEnd.Year & 0x00ff));
				arr[i++] = (byte)((m_dtEnd.Year & 0xff00)>>8);
				arr[i++] = m_dtEnd.Month;
				arr[i++] = m_dtEnd.Day;
				arr[i++] = m_dtEnd.Hour;
				arr[i++] = m_dtEnd.Minute;
				arr[i++] = m_dtEnd.Second;
				byte[] arrFilename = Encoding.ASCII.GetBytes (m_sFileName);
                // j starts at index 16, the first name byte; the bound on arr.Length keeps the
                // copy inside the allocated space.
                for (int j = i; (j < arr.Length) && (j - i < arrFilename.Length); j++)
                {
                    arr[j] = arrFilename[j - i];
                }
			}

			return arr;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		public override void UnpackResponseData(byte[] data)
		{
			// The reply needs at least the session id and error code; a longer reply also carries
			// a file name.
			if (data.Length < 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
			if (data.Length > 3)
			{
				byte[] arr = new byte[data.Length-3];
				Array.Copy(data, 3, arr, 0, arr.Length);
				// Bytes after the error code replace the stored file name, so FileName reports the
				// device's name once the reply is decoded.
				m_sFileName = System.Text.Encoding.ASCII.GetString(arr);
			}
		}

		#region private members
		
		public EFileType FileType
		{
			get{ return m_eFileType; }
		}

		public String FileName
		{
			get{ return m_sFileName; }
		}

		String m_sFileName;
		EFileType m_eFileType;
		SLogFileDateTime m_dtBegin;
		SLogFileDateTime m_dtEnd;
		#endregion private members
	}

	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdUploadFile : Command
	{
		//--------------------------------------------------------------------------

		public CmdUploadFile(ushort sid, EFileType eFileType, String sFileName, System.IO.StringWriter FileBuffer) : base(ECmdID.UploadFile, sid)
		{
			m_FileBuffer = FileBuffer;
			m_eFileType = eFileType;
			m_sFileName = sFileName;
        }

		#region protected members

		protected override byte[] PackData()
		{
			// The request carries no offset or chunk index, only the session id.
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length < 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
			if (data.Length > 3)
			{
				byte[] arr = new byte[data.Length-3];
				Array.Copy(data, 3, arr, 0, arr.Length);
				// ISO-8859-1 maps each byte 0 to 255 to one char of the same value, so every byte
				// value reaches the string buffer unchanged, which ASCII would not do.
				Encoding enc = Encoding.GetEncoding("iso-8859-1");
				string s = enc.GetString(arr);
				// Appends instead of replacing: successive replies build up in the caller's writer
				// in arrival order, so a reply decoded twice is written twice.
				m_FileBuffer.Write(s);
			}
		}

		#region private members
		
		public String FileName
		{
			get{ return m_sFileName; }
		}
		
		public System.IO.StringWriter Buffer
		{
			get{ return m_FileBuffer; }
		}

		public EFileType FileType
		{
			get{ return m_eFileType; }
		}


		public bool EOF
		{
			// True only for error code 5; every other code, including 0, reports false.
			get{ return m_nErrc == 5; }
		}


		String m_sFileName;
		System.IO.StringWriter m_FileBuffer;
		EFileType m_eFileType;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdUploadFileCancel : Command
	{
		//--------------------------------------------------------------------------

		public CmdUploadFileCancel(ushort sid) : base(ECmdID.UploadFileCancel, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}

		#endregion protected members
		//--------------------------------------------------------------------------

		#region private members
		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdRequestLogFileNames : Command
	{
		//--------------------------------------------------------------------------

		public CmdRequestLogFileNames(ushort sid) : base(ECmdID.RequestLogFileNames, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}
		//--------------------------------------------------------------------------
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly five bytes: session id, error code, then the file count
			// low byte first; for example, 0x03, 0x00 means three names.
			if (data.Length != 5)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
			m_nNumberOfFiles = (ushort)((data[4] << 8) | data[3]);
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members
		public ushort NumberOfFiles
		{
			get{ return m_nNumberOfFiles; }
		}
		
		ushort m_nNumberOfFiles;
		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetNextLogFileName : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetNextLogFileName(ushort sid, Boolean cancel) : base(ECmdID.GetNextLogFileName, sid)
		{
			m_bCancel = cancel;
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[3];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			// Byte 2 is 1 when cancelling and 0 otherwise; PackData reads m_bCancel each time it
			// builds the payload.
			if (m_bCancel)
			{
				arr[2] = 0x01;
			}
			else
			{
				arr[2] = 0x00;
			}
			
			return arr;
		}
		//--------------------------------------------------------------------------
		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length < 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];

			// Only error codes 0, 4, 8 and 12 carry a log file record; for any other code, the
			// record from an earlier reply stays as it was.
			if ((m_nErrc == 0) ||
				(m_nErrc == 4) ||
				(m_nErrc == 8) ||
				(m_nErrc == 12))
			{
				// A record needs 21 bytes: header in 0 to 2, start stamp in 3 to 9, end stamp in
				// 10 to 16, size in 17 to 20, with any name after that.
				if (data.Length < 21)
				{
					throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
				}

				// Each stamp begins with a year stored low byte first, followed by single bytes
				// for month, day, hour, minute and second.
				m_LogfileData.DataStart.Year = (ushort)((data[4] << 8) | data[3]);
				m_LogfileData.DataStart.Month = data[5];
				m_LogfileData.DataStart.Day = data[6];
				m_LogfileData.DataStart.Hour = data[7];
				m_LogfileData.DataStart.Minute = data[8];
				m_LogfileData.DataStart.Second = data[9];
				m_LogfileData.DataEnd.Year = (ushort)((data[11] << 8) | data[10]);
				m_LogfileData.DataEnd.Month = data[12];
				m_LogfileData.DataEnd.Day = data[13];
				m_LogfileData.DataEnd.Hour = data[14];
				m_LogfileData.DataEnd.Minute = data[15];
				m_LogfileData.DataEnd.Second = data[16];
				// The 32-bit size is stored low byte first: the bytes 0x10, 0x27, 0x00, 0x00 give
				// 10000.
				m_LogfileData.Filesize = ((UInt32)data[20] << 24) | ((UInt32)data[19] << 16) | ((UInt32)data[18] << 8) | data[17];
				// With exactly 21 bytes, this call does not assign Filename.
				if (data.Length > 21)
				{
					byte[] arr = new byte[data.Length-21];
					Array.Copy(data, 21, arr, 0, arr.Length);
					
					m_LogfileData.Filename = System.Text.Encoding.ASCII.GetString(arr);
				}
			}
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members
		
		public bool Cancel
		{
			// A write-only setter, so the same object can be packed again as a cancel request.
			set{ m_bCancel = value; }
		}

		public SLogfileData LogfileData
		{
			get{ return m_LogfileData; }
		}

		bool m_bCancel = false;
		SLogfileData m_LogfileData;
		#endregion private members
	}

	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdDeleteLogFile : Command
	{
		//--------------------------------------------------------------------------

		public CmdDeleteLogFile(ushort sid, String sFileName) : base(ECmdID.DeleteLogFile, sid)
		{
			m_sFileName = sFileName;
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2 + m_sFileName.Length];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			byte[] arrFilename = Encoding.ASCII.GetBytes (m_sFileName);
			// Copies no more bytes than fit after the session id, with no terminator, as in the
			// download request.
			for (int i=2; (i<arr.Length) && (i-2 < arrFilename.Length); i++)
			{
				arr[i] = arrFilename[i-2];
			}

			return arr;
		}
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly three bytes: the echoed session id and a one-byte error
			// code.
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members

		public String FileName
		{
			get{ return m_sFileName; }
		}

		String m_sFileName;
		#endregion private members
	}

	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetDisplayDimension : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetDisplayDimension(ushort sid) : base(ECmdID.GetDisplayDimension, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly six bytes: session id, width and height, each low byte
			// first; this reply has no error code byte.
			if (data.Length != 6)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nWidth = (ushort)((data[3] << 8) | data[2]);
			m_nHeight = (ushort)((data[5] << 8) | data[4]);
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members

		public ushort Width
		{
			get{ return m_nWidth; }
		}
		
		public ushort Height
		{
			get{ return m_nHeight; }
		}

		ushort m_nWidth;
		ushort m_nHeight;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdBeginRemoteControl : Command
	{
		public CmdBeginRemoteControl(ushort sid) : base(ECmdID.BeginRemoteControl, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly three bytes: the echoed session id and a one-byte error
			// code.
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
		}

		#endregion protected members
		//--------------------------------------------------------------------------		
	};
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdEndRemoteControl : Command
	{
		public CmdEndRemoteControl(ushort sid) : base(ECmdID.EndRemoteControl, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly three bytes: the echoed session id and a one-byte error
			// code.
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
		}

		#endregion protected members
		//--------------------------------------------------------------------------		
	};
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetDisplayState : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetDisplayState(ushort sid) : base(ECmdID.GetDisplayState, sid)
		{
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[2];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			
			return arr;
		}
		//--------------------------------------------------------------------------
		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length < 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
			// The LED and line data are read only on error code 0; any other code leaves both
			// fields from earlier replies.
			if (m_nErrc == 0)
			{
				if (data.Length < 4)
				{
					throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
				}

				// Byte 3 is the LED state and every remaining byte goes to LineState, so a
				// four-byte reply gives an empty, not null, array.
				m_stateLED = data[3];
				m_stateDispLines = new byte[data.Length-4];
				Array.Copy(data, 4, m_stateDispLines, 0, data.Length-4);
			}
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members

		public byte StateLED
		{
			get{ return m_stateLED; }
		}
		
		public byte[] LineState
		{
			get{ return m_stateDispLines; }
		}

		byte m_stateLED;
		byte[] m_stateDispLines;

		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdGetDisplayLine : Command
	{
		//--------------------------------------------------------------------------

		public CmdGetDisplayLine(ushort sid, byte nLineIdx, bool bSendCompleteLine) : base(ECmdID.GetDisplayLine, sid)
		{
			m_nLineIdx = nLineIdx;
			m_bSendCompleteLine = bSendCompleteLine;
		}

		#region protected members

		protected override byte[] PackData()
		{
			byte[] arr = new byte[4];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			// Byte 2 is the requested line index, and byte 3 is 1 to ask for the complete line, 0
			// otherwise.
			arr[2] = (byte)m_nLineIdx;
			arr[3] = (byte)(m_bSendCompleteLine ? 1 : 0);
			
			return arr;
		}

		//--------------------------------------------------------------------------
		public override void UnpackResponseData(byte[] data)
		{
			if (data.Length < 7)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
			// A seven-byte header comes first: session id, error code, start x, then the count of
			// line bytes that follow. These fields are read whatever the error code is.
			m_nBeginX = (ushort)((data[4] << 8) | data[3]);
			m_nLength = (ushort)((data[6] << 8) | data[5]);
			// The stated length must fit inside the reply, and extra trailing bytes are ignored;
			// for example, a 12-byte reply with length 5 copies bytes 7 to 11.
			if (data.Length < (7 + m_nLength))
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			// The line bytes go into the base class's m_data, not into a field of this class.
			m_data = new byte[m_nLength];
			Array.Copy(data, 7, m_data, 0, m_nLength);
		}

		#endregion protected members
		//--------------------------------------------------------------------------		

		#region private members

		public ushort Length
		{
			get{ return m_nLength; }
		}
		public ushort FirstXPos
		{
			get{ return m_nBeginX; }
		}
		public byte LineIdx
		{
			get{ return m_nLineIdx; }
		}
		ushort m_nBeginX;
		byte m_nLineIdx;
		ushort m_nLength;
		bool m_bSendCompleteLine;
		#endregion private members
	}
	
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class CmdSetKeyState : Command
	{
		//--------------------------------------------------------------------------

		public CmdSetKeyState(ushort sid, byte nKeyCode1, byte nKeyCode2, byte nKeyCode3, byte nKeyCode4, byte nKeyCode5) : base(ECmdID.SetKeyState, sid)
		{
			m_nKeyCode1 = nKeyCode1;
			m_nKeyCode2 = nKeyCode2;
			m_nKeyCode3 = nKeyCode3;
			m_nKeyCode4 = nKeyCode4;
			m_nKeyCode5 = nKeyCode5;
		}

		#region protected members

		protected override byte[] PackData()
		{
			// A fixed seven-byte request: the session id, then the five key codes in argument
			// order.
			byte[] arr = new byte[7];
			arr[0] = (byte)((m_nSid & 0x00ff));
			arr[1] = (byte)((m_nSid & 0xff00)>>8);
			arr[2] = m_nKeyCode1;
			arr[3] = m_nKeyCode2;
			arr[4] = m_nKeyCode3;
			arr[5] = m_nKeyCode4;
			arr[6] = m_nKeyCode5;
			
			return arr;
		}

		//--------------------------------------------------------------------------
		public override void UnpackResponseData(byte[] data)
		{
			// The reply must be exactly three bytes: the echoed session id and a one-byte error
			// code.
			if (data.Length != 3)
			{
				throw new CommException(ECommlibErrors.INVALID_RESPONSE_DATA, this);
			}

			m_nSid = (ushort)((data[1] << 8) | data[0]);
			m_nErrc = data[2];
		}
		#endregion protected members
		//--------------------------------------------------------------------------		
		#region private members

		byte m_nKeyCode1;
		byte m_nKeyCode2;
		byte m_nKeyCode3;
		byte m_nKeyCode4;
		byte m_nKeyCode5;

		#endregion private members
	}
}
