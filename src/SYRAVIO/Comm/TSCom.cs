/*
 * Wraps one communication port of the SuperCom native library, picked by an integer port id, in a
 * property-based object that covers serial, TAPI, ISDN and socket connections. The nested config
 * classes hold the settings for each transport and move them to or from the library through
 * GetConfig and SetConfig. The outer object keeps cached fields and applies them to the port when
 * PortOpen is set to true, and reads many of them back from the library while the port is open.
 * Opening creates an Events object that routes notifications to OnComm, OnFile, OnConnect and
 * OnDataPacket. Data packet collection runs on a background thread that loops on RS_GetDataPacket
 * until the port closes or collection is switched off.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SYRAVIO.Comm
{
	public class TSCom
	{
		/// <summary>
		/// Connection progress codes. The listing order is not value order: TAPI_RING is 0x26 but
		/// is listed before INIT at 0x23. Compare these by name or by value, never by their
		/// position in the list.
		/// </summary>
		public enum SCOMOCX_CONNECT_INFO : int
		{
			SCOMM_CONNECT_INFO = 0x20,
			SCOMM_CONNECT_OK = 0x21,
			SCOMM_CONNECT_FAILED = 0x22,
			SCOMM_CONNECT_TAPI_RING = 0x26,
			SCOMM_CONNECT_INIT = 0x23,
			SCOMM_CONNECT_DIALING = 0x24,
			SCOMM_CONNECT_CONNECTING = 0x25,
		}
		public enum SCOMOCX_X_INFO : int
		{
			SCOM_TXING = 0,
			SCOM_RXING = 1,
			SCOM_BREAK = 2,
			/// <summary>
			/// USERBREAK is an alias of BREAK, so both have the value 2 and a switch cannot hold
			/// them as separate cases. No member has the value 9.
			/// </summary>
			SCOM_USERBREAK = SCOM_BREAK,
			SCOM_SYN = 3,
			SCOM_RETRY = 4,
			SCOM_RXFIN = 6,
			SCOM_TXFIN = 7,
			SCOM_QUEUEFIN = 10,
			SCOM_FILEDATA = 8,
			SCOM_FILENAME = 5,
		}

		/// <summary>
		/// Holds the protocol flag words set through SetProtFlags. OnFile merges Flags into the
		/// file event arguments when a transfer starts (action 3). Data goes into Flags2 only for
		/// protocol 0, and only when bit 1048576 is set in Flags.
		/// </summary>
		private class TPROTFLAGS
		{
			public int Flags;
			public int Data;
			public int FlagsEx;
			public int DataEx;

			public TPROTFLAGS()
			{
				Flags = 0;
				Data = 0;
				FlagsEx = 0;
				DataEx = 0;
			}
		}
		/// <summary>
		/// Timing for a file transfer. OnFile stamps Start from ComGetSysTime at action 3 and
		/// computes Elapsed from Start at actions 2, 6 and 7. The Duration setter zeroes both
		/// fields.
		/// </summary>
		private class TDURATION
		{
			public int Start;
			public int Elapsed;

			public TDURATION()
			{
				Start = 0;
				Elapsed = 0;
			}
		}
		/// <summary>
		/// Cached serial line settings for one port id. The fields are only pushed to the port by
		/// SetConfig and only refreshed by GetConfig. Both of these do nothing and return false
		/// unless ComValid reports 1 for the id.
		/// </summary>
		public class SerialConfig
		{
			private int cid;
			private int m_baud;
			private byte m_data;
			private Parity m_parity;
			private StopBits m_stop;
			private Handshaking m_flow;

			public SerialConfig(int Com)
			{
				cid = Com;

				m_baud = 9600;
				m_data = 8;
				m_parity = Parity.None;
				m_stop = StopBits.One;
				m_flow = Handshaking.SCOMM_HANDSHAKE_NONE;
			}

			public int BaudRate
			{
				get { return m_baud; }
				set { m_baud = value; }
			}
			public System.Byte DataBits
			{
				get { return m_data; }
				set { m_data = value; }
			}
			public StopBits StopBits
			{
				get { return m_stop; }
				set { m_stop = value; }
			}
			public Parity Parity
			{
				get { return m_parity; }
				// The value goes through Convert.ToByte, so an enum value above 255 throws
				// OverflowException instead of being stored. The Settings parser stores the
				// character code of the parity letter here, for example 'N' as 78.
				set { m_parity = (Parity)Convert.ToByte(value); }
			}
			public Handshaking Handshaking
			{
				get { return m_flow; }
				set { m_flow = value; }
			}
			/// <summary>
			/// Alias of Handshaking: both properties read and write the same m_flow field.
			/// </summary>
			public Handshaking Flow
			{
				get { return m_flow; }
				set { m_flow = value; }
			}

			/// <summary>
			/// ComGetState takes the three enum settings by ref as bytes. The method copies them
			/// into byte locals, lets the library overwrite them, and casts the results back. Baud
			/// rate and data bits are written straight into their fields through ref.
			/// </summary>
			public bool GetConfig()
			{
				if (SuperCom.ComValid(cid) == 1)
				{
					byte iStop = (byte)m_stop;
					byte iParity = (byte)m_parity;
					byte iFlow = (byte)m_flow;

					SuperCom.ComGetState(cid, ref m_baud, ref m_data, ref iStop, ref iParity, ref iFlow);

					m_flow = (Handshaking)iFlow;
					m_parity = (Parity)iParity;
					m_stop = (StopBits)iStop;

					return true;
				}
				else
					return false;
			}

			public bool SetConfig()
			{
				if (SuperCom.ComValid(cid) == 1)
				{
					SuperCom.ComSetState(cid, m_baud, m_data, (byte)m_parity, (byte)m_stop, (byte)m_flow);
					return true;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// CAPI settings for one port id. The constructor defaults (controller 1, CIP value 2, CIP
		/// mask 4, empty extension) stay in place until GetConfig succeeds or Settings overwrites
		/// them.
		/// </summary>
		public class ISDNConfig
		{
			private int cid;
			private string m_OwnExtension;
			private int m_Controller;
			private System.Int16 m_CIPValue;
			private int m_CIPMask;

			public ISDNConfig(int Com)
			{
				cid = Com;
				m_OwnExtension = "";
				m_Controller = 1;
				m_CIPValue = 2;
				m_CIPMask = 4;
			}
			/// <summary>
			/// Fills a TCAPIPARAMS with a 20-byte extension buffer and the flag word 3264. When
			/// ComValid returns 0 for the id, it also ORs in 256 and sets ComType 10 so the query
			/// runs without an open port. Any nonzero result copies controller, CIP value, CIP mask
			/// and extension back into the fields; a zero result leaves them untouched and returns
			/// false.
			/// </summary>
			public bool GetConfig()
			{
				bool status = false;

				// we need to call SuperCom.ComGetSetConfig to get board number
				SuperCom.TCAPIPARAMS config = new SuperCom.TCAPIPARAMS();
				config.szOwnExtension = new byte[20];
				config.wFlags = 3264;

				if (SuperCom.ComValid(cid) == 0)
				{
					config.wFlags |= 256;
					config.ComType = 10;
				}

				int result = SuperCom.ComGetSetConfig(cid, ref config);
				if (result != 0)
				{
					m_Controller = config.dwController;
					m_CIPValue = config.wCIP_Value;
					m_CIPMask = config.dwCIP_Mask;
					SuperCom.CopyByteArrayToString(ref m_OwnExtension, config.szOwnExtension);
					status = true;
				}

				return status;
			}

			/// <summary>
			/// Writes only while ComValid returns 0. Otherwise it returns false without calling the
			/// library. The extension is copied into a fixed 20-byte buffer before the call.
			/// </summary>
			public bool SetConfig()
			{
				bool status = false;

				if (SuperCom.ComValid(cid) == 0)
				{
					SuperCom.TCAPIPARAMS config = new SuperCom.TCAPIPARAMS();
					config.szOwnExtension = new byte[20];
					config.wFlags = 271;
					config.ComType = 10;
					SuperCom.CopyStringToByteArray(ref config.szOwnExtension, m_OwnExtension);
					config.dwCIP_Mask = m_CIPMask;
					config.wCIP_Value = m_CIPValue;
					config.dwController = m_Controller;
					status = SuperCom.ToBool(SuperCom.ComGetSetConfig(cid, ref config));
				}
				return status;
			}

			public string OwnExtension
			{
				get { return m_OwnExtension; }
				set { m_OwnExtension = value; }
			}
			public int Controller
			{
				get { return m_Controller; }
				set { m_Controller = value; }
			}
			public System.Int16 CIPValue
			{
				get { return m_CIPValue; }
				set { m_CIPValue = value; }
			}
			public int CIPMask
			{
				get { return m_CIPMask; }
				set { m_CIPMask = value; }
			}
		}

		/// <summary>
		/// Called and calling numbers of the current ISDN connection. OnComm fills them when event
		/// code 256 arrives on an ISDN port.
		/// </summary>
		public class ISDNInfo
		{
			/// <summary>
			/// Message Destination for this actual connection
			/// </summary>
			private string m_Called;
			/// <summary>
			/// Message Source for this actual connection
			/// </summary>
			private string m_Calling;

			/// <summary>
			/// Constructor
			/// </summary>
			public ISDNInfo()
			{
				m_Called = "";
				m_Calling = "";
			}

			public ISDNInfo(string sCalling, string sCalled)
			{
				m_Calling = sCalling;
				m_Called = sCalled;
			}

			/// <summary>
			/// Message Source for this actual connection
			/// </summary>
			public string Calling
			{
				get
				{
					return m_Calling;
				}
				set
				{
					m_Calling = value;
				}
			}

			/// <summary>
			/// Message Destination for this actual connection
			/// </summary>
			public string Called
			{
				get
				{
					return m_Called;
				}
				set
				{
					m_Called = value;
				}
			}
		}

		/// <summary>
		/// public class <c>TCPIPConfig</c> 
		/// The set of information needed to configure the specific 
		/// TCP/IP class of connection.
		/// </summary>
		public class TCPIPConfig
		{
			private int cid;
			private string m_IP;
			private System.Int16 m_Port;
			private byte m_MaxServerConnections;
			/// <summary>
			/// Defaults are assigned through the properties: host "localhost", port 9000, one
			/// server connection.
			/// </summary>
			public TCPIPConfig(int Com)
			{
				cid = Com;
				IP = "localhost";
				Port = 9000;
				MaxServerConnections = 1;
			}
			/// <summary>
			/// Follows the same query pattern as ISDNConfig.GetConfig, but with a 64-byte IP
			/// buffer, flag word 44, and the ComType supplied by the caller when ComValid returns
			/// 0. The ComType parameter is not used when the port is valid.
			/// </summary>
			public bool GetConfig(ComType iComType)
			{
				bool status = false;
				SuperCom.TSOCKETPARAMS config = new SuperCom.TSOCKETPARAMS();
				config.szIP = new byte[64];
				config.wFlags = 44;

				if (SuperCom.ComValid(cid) == 0)
				{
					config.wFlags |= 256;
					config.ComType = (byte)iComType;
				}

				int result = SuperCom.ComGetSetConfig(cid, ref config);
				if (result != 0)
				{
					SuperCom.CopyByteArrayToString(ref m_IP, config.szIP);
					m_Port = config.wPort;
					m_MaxServerConnections = config.MaxServerConnections;
					status = true;
				}
				return status;
			}
			/// <summary>
			/// Pushes IP, port and connection limit only while ComValid returns 0, with flag word
			/// 275 and the ComType supplied by the caller. It returns false in every other case.
			/// </summary>
			public bool SetConfig(ComType iComType)
			{
				bool status = false;
				if (SuperCom.ComValid(cid) == 0)
				{
					SuperCom.TSOCKETPARAMS config = new SuperCom.TSOCKETPARAMS();
					config.szIP = new byte[64];
					config.wFlags = 275;
					config.ComType = (byte)iComType;
					SuperCom.CopyStringToByteArray(ref config.szIP, IP);
					config.wPort = Port;
					config.MaxServerConnections = MaxServerConnections;
					status = SuperCom.ToBool(SuperCom.ComGetSetConfig(cid, ref config));
				}
				return status;
			}
			public string IP
			{
				get { return m_IP; }
				set { m_IP = value; }
			}
			/// <summary>
			/// The port is stored as a signed Int16. The Settings setter parses PORT as UInt16 and
			/// reinterprets it without a range check, and the Settings getter casts it back to
			/// ushort. Example: "PORT=40000" is stored as -25536 and is reported again as 40000.
			/// </summary>
			public System.Int16 Port
			{
				get { return m_Port; }
				set { m_Port = value; }
			}
			public byte MaxServerConnections
			{
				get { return m_MaxServerConnections; }
				set { m_MaxServerConnections = value; }
			}
		}
		/// <summary>
		/// Details of the client attached to a winsock server. OnComm fills them on event code 256
		/// from ComGetInfo: the IP text from a 20-byte buffer, the port, and the native socket
		/// handle.
		/// </summary>
		public class TCPIPInfo
		{
			/// <summary>
			/// The IP of the attached Client (valid when Server)
			/// </summary>
			private string m_ClientIP;

			/// <summary>
			/// The Port of the attached Client (valid when Server)
			/// </summary>
			private System.Int16 m_ClientPort;
			private IntPtr m_ClientSocket;


			/// <summary>
			/// Constructor
			/// </summary>
			public TCPIPInfo()
			{
				m_ClientIP = "";
				m_ClientPort = 0;
				m_ClientSocket = IntPtr.Zero;
			}

			/// <summary>
			/// The IP of the attached Client (valid when Server)
			/// </summary>
			public string ClientIP
			{
				get
				{
					return m_ClientIP;
				}
				set
				{
					m_ClientIP = value;
				}
			}

			/// <summary>
			/// The Port of the attached Client (valid when Server)
			/// </summary>
			public System.Int16 ClientPort
			{
				get
				{
					return m_ClientPort;
				}
				set
				{
					m_ClientPort = value;
				}
			}
			public IntPtr ClientSocket
			{
				get
				{
					return m_ClientSocket;
				}
				set
				{
					m_ClientSocket = value;
				}
			}

		}

		/// <summary>
		/// All three transport configs are built for the same port id. The CommPort setter replaces
		/// this whole object when the id changes, so the configs always follow cid.
		/// </summary>
		public class TCONFIG
		{
			public SerialConfig Serial;
			public ISDNConfig Isdn;
			public TCPIPConfig TcpIp;
			public TCONFIG(int cid)
			{
				Serial = new SerialConfig(cid);
				Isdn = new ISDNConfig(cid);
				TcpIp = new TCPIPConfig(cid);
			}
		}
		/// <summary>
		/// Connection details that OnComm fills after a connect event. The object is created once
		/// in init and is not replaced by CommPort.
		/// </summary>
		public class TINFO
		{
			public ISDNInfo Isdn;
			public TCPIPInfo TcpIp;
			public TINFO()
			{
				Isdn = new ISDNInfo();
				TcpIp = new TCPIPInfo();
			}
		}
		/// <summary>
		/// Worker for data packet collection. It keeps a back reference to its owner and reads the
		/// owner's private fields directly, so values changed through DPStart, DPStop, DPLimitLen
		/// or DPTimeout while it runs take effect on the next loop pass.
		/// </summary>
		private class MyDPThread
		{
			private TSCom m_SCom;

			public MyDPThread(TSCom ThisSCom)
			{
				m_SCom = ThisSCom;
			}
			/// <summary>
			/// Each pass makes one blocking RS_GetDataPacket call and then reports the result to
			/// the data packet handler. The loop ends when either PortOpen or DPCollect switches
			/// off.
			/// </summary>
			public void DPThreadProc()
			{
				// One 1024-byte buffer is reused for every packet. The handler receives the same
				// array each time together with a length, so it has to copy any bytes it wants to
				// keep.
				byte[] buffer = new byte[1024];
				while (m_SCom.bOpen && m_SCom.m_DPCollect)
				{
					// Reset to the full buffer size on every pass, because RS_GetDataPacket writes
					// the received length back through this ref argument.
					int lentoget = 1024;
					int limitlen = m_SCom.m_DPLimitLen;

					m_SCom.m_DPShadowTimeOut = m_SCom.m_DPTimeout;          // we need a member variable, cause of might change
					// Start and stop patterns, limit length and the shadow timeout are read fresh
					// on each call. The timeout travels by ref in the shared field, which the
					// DPCollect setter zeroes when collection stops.
					int returnCode = SuperCom.RS_GetDataPacket(m_SCom.cid, buffer, ref lentoget, m_SCom.m_DPStart, m_SCom.m_DPStart.Length, m_SCom.m_DPStop, m_SCom.m_DPStop.Length, m_SCom.m_DPLimitLen, ref m_SCom.m_DPShadowTimeOut);

					if (m_SCom.bOpen && m_SCom.m_DPCollect)                  // it might be we closed the port now and do not want to get stuck in a callback function
					{
						OnDataPacketEventCode code;
						// The handler is called for failed packets as well, with code NOK and
						// whatever length the library returned.
						if (SuperCom.SCOM_DP_OK(returnCode))
							code = OnDataPacketEventCode.SCOMM_DATAPACKET_OK;
						else
							code = OnDataPacketEventCode.SCOMM_DATAPACKET_NOK;

						m_SCom.m_events.m_eventOnDataPacket.CallUserDataPacketProc(code, buffer, lentoget);
					}
				}
			}
		}
		/// <summary>
		/// Zero-based port id passed to every library call. CommPort shows it as one-based.
		/// </summary>
		private int cid;
		private ComType m_ComType;
		private InputMode m_InputMode;
		private int m_Inputlen;
		private FIFOControl m_FIFOControl;
		private TDURATION m_Duration;
		private TPROTFLAGS m_ProtFlags;
		private string m_FileName;
		private string m_DownLoadDir;
		private Protocol m_Protocol;
		private int m_ConnectTimeout;
		private string m_ModemResult;
		private string m_ModemInitString;
		private string m_ConnectAddress;
		private IntPtr m_hWindowHandle;
		private System.Windows.Forms.Form frm1;
		/// <summary>
		/// Created on the first successful open and kept afterwards. Later opens call Connect on
		/// it, and closing calls DisConnect.
		/// </summary>
		private Events m_events;
		/// <summary>
		/// Static and shared by every instance: init increments it and the finalizer decrements it.
		/// Count exposes it.
		/// </summary>
		private static int m_Count;
		private int m_EventMask;
		private int m_EventChar;
		private bool m_BreakState;
		public TCONFIG Config;
		public TINFO Info;
		/// <summary>
		/// Gate for nearly every setter. While it is false, most values are only cached and are
		/// applied by PortOpen on the next open.
		/// </summary>
		private bool bOpen;
		private Priority m_Priority;
		private long m_FileSize;
		/// <summary>
		/// Guards m_Trigger and m_TriggerToSet across TriggerSignaled and TriggerAction.
		/// </summary>
		private object m_Lock;
		/// <summary>
		/// Handle supplied by the caller. When it is nonzero, opening uses ComInithCom with it
		/// instead of ComInit. Closing clears it.
		/// </summary>
		private IntPtr m_hCom;
		private int m_RThreshold;
		private int m_SThreshold;
		private bool m_NullDiscard;
		private string m_ParityReplace;
		private int m_InBufferSize;
		private int m_OutBufferSize;
		/// <summary>
		/// Multiplier applied by the InBufferSize and OutBufferSize setters, but not by their
		/// getters.
		/// </summary>
		private int m_BufferScale;
		private char m_XOFFChar;
		private char m_XONChar;
		private int m_TAPIDeviceId;
		private int m_FileError;
		private FileOptions m_FileOptions;

		private DataFilter m_DataFilter;
		private byte[] m_DPStart;
		private byte[] m_DPStop;
		/// <summary>
		/// 0 is the default limit. The worker thread passes the field straight to RS_GetDataPacket.
		/// </summary>
		private int m_DPLimitLen;
		private int m_DPTimeout;
		/// <summary>
		/// Copy of m_DPTimeout passed by ref to the native call. DPCollect(false) sets it to 0
		/// while the worker may still be inside that call.
		/// </summary>
		private int m_DPShadowTimeOut;
		private bool m_DPCollect;
		private Thread m_DPThread;
		private MyDPThread m_MyDPThread;

		// Event Trigger
		private byte[] m_Trigger;
		/// <summary>
		/// Pending trigger bytes for the next TriggerAction add or delete. A successful call resets
		/// it to an empty array, so the same bytes are not sent twice.
		/// </summary>
		private byte[] m_TriggerToSet = new byte[0];

		/// <summary>
		/// master constructor
		/// </summary>
		/// <param name="Com">id of the 1. Com Port: 0..15</param>
		/// <param name="hWindowHandle">window to send the events to</param>
		private void init(int Com, System.IntPtr hWindowHandle)
		{

			// Init Fields of OCX
			bOpen = false;
			// Events created later by PortOpen are bound to this handle. CreateWindow returns
			// IntPtr.Zero for a null form, and that value is stored as is.
			m_hWindowHandle = hWindowHandle;
			cid = Com;
			m_Lock = new System.Object();

			// determine com type
			SuperCom.TRS232PARAM rsconfig = new SuperCom.TRS232PARAM();
			// Calls ComGetSetConfig with flag 512 and reads ComType back from the struct. This
			// must happen before Config and the ComType-dependent defaults below are set up.
			rsconfig.wFlags = 512;
			SuperCom.ComGetSetConfig(cid, ref rsconfig);
			m_ComType = (ComType)rsconfig.ComType;

			// Init Config and Info structures
			Config = new TCONFIG(cid);
			Info = new TINFO();

			// 1533 also acts as a marker. On the first open, PortOpen replaces this exact value
			// with the mask the library reports. Setting EventMask or EventChar while the port is
			// closed can change the field, and then the replacement is skipped.
			m_EventMask = 1533;          // reflect SuperCom EventMask
			// 256 means no event character. PortOpen applies EventChar only when it is below 256.
			m_EventChar = 256;
			m_DPStart = new byte[0];
			m_DPStop = new byte[0];
			m_DPLimitLen = 0;
			// Same default as m_ConnectTimeout. The worker copies it into m_DPShadowTimeOut before
			// each packet.
			m_DPTimeout = 60000;

			m_DPThread = null;
			m_MyDPThread = null;
			m_DPCollect = false;

			// Init protected members
			m_ProtFlags = new TPROTFLAGS();
			m_Duration = new TDURATION();
			m_FIFOControl = FIFOControl.SCOMM_FIFO_MEDIUM;
			m_Inputlen = 0;
			m_InputMode = InputMode.comInputModeBinary;
			m_Protocol = Protocol.PROTOCOL_ZMODEM;
			m_DownLoadDir = "C:\\";
			m_FileSize = 0;
			m_FileName = "";
			// The string carries its own trailing NUL character. The ComType setter restores this
			// same value whenever the port switches to RS232, RS485 or TAPI.
			m_ModemInitString = "ATE0L1M0Q0V1&C1&D2&S1S0=0" + '\0';
			m_ModemResult = "";
			m_ConnectAddress = "";
			m_ConnectTimeout = 60000;
			m_ComType = (ComType)rsconfig.ComType;
			m_Priority = Priority.PRIORITY_MEDIUM;
			m_InBufferSize = 8192;
			m_OutBufferSize = 2048;
			m_BufferScale = 1;
			m_XOFFChar = (char)19;
			m_XONChar = (char)17;
			m_BreakState = false;
			m_hCom = IntPtr.Zero;
			m_NullDiscard = false;
			m_ParityReplace = "";
			m_RThreshold = 0;
			m_SThreshold = 0;
			// -1 means no specific device. Connect substitutes "TAPI:<id>" for the init string
			// only when the id differs from -1.
			m_TAPIDeviceId = -1;
			m_DataFilter = (DataFilter)0;
			m_FileError = 0;
			m_FileOptions = FileOptions.FO_HONOR_OPTIONS;
			m_Count++;
		}
		/// <summary>
		/// Adds a hidden Label to the form and returns its native handle as the target for events.
		/// Reading Handle makes WinForms create the control's window. A null form yields
		/// IntPtr.Zero and no label.
		/// </summary>
		private IntPtr CreateWindow(Control frm)
		{
			IntPtr hWindowHandle = IntPtr.Zero;
			if (frm != null)
			{
				Label l = new Label();
				l.Visible = false;
				l.Text = "SCom";
				l.Left = 0;
				l.Top = 0;
				frm.Controls.Add(l);
				hWindowHandle = (l.Handle);
			}
			return hWindowHandle;
		}

		public TSCom(int Com, IntPtr hWindowHandle)
		{
			init(Com, hWindowHandle);
		}

		/// <summary> 
		/// Konstruktor
		/// </summary>
		/// <param name="Com">Communication Port ID (0..15)</param>
		/// <param name="frm">Window to send the events to</param>
		public TSCom(int Com, Form frm)
		{
			// Message-Handling der OCX
			frm1 = frm;

			init(Com, CreateWindow(frm1));
		}
		/// <summary>
		/// ComType is assigned after init, so the transport switch runs with a valid cid while the
		/// port is still closed.
		/// </summary>
		public TSCom(int Com, Form frm, ComType nComType)
		{
			frm1 = frm;
			init(Com, CreateWindow(frm1));
			ComType = nComType;
		}
		/// <summary>
		/// Settings must be set after ComType because its parser is chosen by m_ComType. In the
		/// other order the string would be parsed for the transport that init detected.
		/// </summary>
		public TSCom(int Com, Form frm, ComType nComType, string strSettings)
		{
			frm1 = frm;
			init(Com, CreateWindow(frm1));
			ComType = nComType;
			Settings = strSettings;
		}
		/// <summary>
		/// Closes the port through the PortOpen setter, which stops jobs and resets the port if
		/// ComValid reports 1, and then decrements the shared instance count.
		/// </summary>
		~TSCom()
		{
			PortOpen = false;
			m_Count--;
		}
		public int Count
		{
			get { return m_Count; }
		}
		public int CommId
		{
			get { return cid; }
		}
		/// <summary>
		/// One-based view of cid. Values of 0 or less are ignored, and so is any value while the
		/// port is open. Example: setting 3 gives cid 2 and rebuilds Config for id 2; reading
		/// returns 3.
		/// </summary>
		public int CommPort
		{
			set
			{
				if (value > 0 && !bOpen)
				{
					cid = value - 1;
					Config = new TCONFIG(cid);
				}
			}
			get { return cid + 1; }
		}

		public IntPtr hWnd
		{
			get
			{
				return m_hWindowHandle;
			}
		}

		/// <summary>
		/// While the port is open, the getter asks the library for the live handle. While it is
		/// closed, the getter returns the stored handle for the next open. Because the setter's
		/// test reads that getter, it stores a new value whenever the port is closed, and while
		/// open only if the library reports a zero handle.
		/// </summary>
		public IntPtr hCom
		{
			set
			{
				if (hCom == IntPtr.Zero || !bOpen)
					m_hCom = value;
			}
			get
			{
				if (bOpen)
					return SuperCom.ComGethCom(cid);
				else
					return m_hCom;
			}
		}

		/// <summary>
		/// While open, the setter starts from the library's current mask, always clears bit 1, and
		/// then sets or clears bit 33554432 depending on the value. Example: 10 sets that bit and
		/// sends dwXThreshold 10; 0 clears it and leaves the threshold at the default 0. When
		/// closed, the value is only cached, and PortOpen replays it after opening.
		/// </summary>
		public int RThreshold
		{
			set
			{
				m_RThreshold = value;
				if (bOpen)
				{
					int EventMask = this.EventMask;
					SuperCom.TEVENTDATA EventData = new SuperCom.TEVENTDATA();
					EventMask = SuperCom.ClearBits(EventMask, 1);
					if (value > 0)
					{
						EventData.dwXThreshold = value;
						EventMask = SuperCom.SetBits(EventMask, 33554432);
					}
					else
					{
						EventMask = SuperCom.ClearBits(EventMask, 33554432);
					}
					SuperCom.ComGetSetEventMaskEx(cid, EventMask, ref EventData);
				}
			}
			get { return m_RThreshold; }
		}
		/// <summary>
		/// Like RThreshold, but it toggles bit 4 and sends an EventData left at its defaults. The
		/// threshold value is kept only in m_SThreshold.
		/// </summary>
		public int SThreshold
		{
			set
			{
				m_SThreshold = value;
				if (bOpen)
				{
					int EventMask = this.EventMask;
					SuperCom.TEVENTDATA EventData = new SuperCom.TEVENTDATA();
					if (value > 0)
					{
						EventMask = SuperCom.SetBits(EventMask, 4);
					}
					else
					{
						EventMask = SuperCom.ClearBits(EventMask, 4);
					}
					SuperCom.ComGetSetEventMaskEx(cid, EventMask, ref EventData);
				}
			}
			get { return m_SThreshold; }
		}

		/// <summary>
		/// The serial shortcuts below read and write Config.Serial directly and never touch the
		/// port. Settings or PortOpen push the values.
		/// </summary>
		public int BaudRate
		{
			get { return Config.Serial.BaudRate; }
			set { Config.Serial.BaudRate = value; }
		}
		public byte DataBits
		{
			get { return Config.Serial.DataBits; }
			set { Config.Serial.DataBits = value; }
		}
		public StopBits StopBits
		{
			get { return Config.Serial.StopBits; }
			set { Config.Serial.StopBits = value; }
		}
		public Parity Parity
		{
			get { return Config.Serial.Parity; }
			set { Config.Serial.Parity = value; }
		}
		public Handshaking Handshaking
		{
			get { return Config.Serial.Handshaking; }
			set { Config.Serial.Handshaking = value; }
		}
		public Handshaking Flow
		{
			get { return Config.Serial.Handshaking; }
			set { Config.Serial.Handshaking = value; }
		}

		/// <summary>
		/// Returns the event code from the arguments without looking at the port.
		/// </summary>
		public OnCommEventCode CommEvent(OnCommEventArgs e)
		{
			return e.EventCode;
		}

		/// <summary>
		/// indicates which specific communication port's events to monitor
		/// </summary>
		public int EventMask
		{
			set
			{
				SuperCom.TEVENTDATA EventData = new SuperCom.TEVENTDATA();
				int EventMask = SuperCom.ComGetSetEventMaskEx(cid, -1, ref EventData);
				EventMask |= value;
				SuperCom.ComGetSetEventMaskEx(cid, EventMask, ref EventData);
			}
			get
			{
				if (bOpen)
				{
					SuperCom.TEVENTDATA EventData = new SuperCom.TEVENTDATA();
					m_EventMask = SuperCom.ComGetSetEventMaskEx(cid, -1, ref EventData);
				}
				return m_EventMask;
			}
		}

		/// <summary>
		/// Indicator for End of Character, (if > 255 none)
		/// </summary>
		public int EventChar
		{
			get { return m_EventChar; }
			set
			{
				m_EventChar = value;
				if (bOpen)
				{
					if (!(m_EventChar < 256))
						m_EventMask = SuperCom.ClearBits(m_EventMask, 2);
					else
						m_EventMask = SuperCom.SetBits(m_EventMask, 2);
					SuperCom.ComGetSetEventMask(cid, m_EventMask, (byte)m_EventChar);
				}
			}
		}

		/// <summary>
		/// The library returns both flow characters packed into 16 bits: XON in the low byte and
		/// XOFF in the high byte. Example: 0x1311 gives XON 0x11 and XOFF 0x13. Each setter sends
		/// both characters, so it keeps the other one's cached value.
		/// </summary>
		public char XOFFChar
		{
			set
			{
				m_XOFFChar = value;
				if (bOpen)
				{
					SuperCom.ComSetXONXOFFChars(cid, (byte)m_XONChar, (byte)m_XOFFChar);
				}
			}
			get
			{
				if (bOpen)
				{
					UInt16 result = (UInt16)SuperCom.ComGetXONXOFFChars(cid);
					m_XONChar = (char)(result & 0x00FF);
					m_XOFFChar = (char)((result & 0xFF00) >> 8);
				}
				return m_XOFFChar;
			}
		}

		public char XONChar
		{
			set
			{
				m_XONChar = value;
				if (bOpen)
				{
					SuperCom.ComSetXONXOFFChars(cid, (byte)m_XONChar, (byte)m_XOFFChar);
				}
			}
			get
			{
				if (bOpen)
				{
					UInt16 result = (UInt16)SuperCom.ComGetXONXOFFChars(cid);
					m_XONChar = (char)(result & 0x00FF);
					m_XOFFChar = (char)((result & 0xFF00) >> 8);
				}
				return m_XONChar;
			}
		}
		/// <summary>
		/// Ignored while the port is closed, and m_BreakState is updated only when the library call
		/// is made. PortOpen restores a break state of true after a reopen.
		/// </summary>
		public bool Break
		{
			set
			{
				if (bOpen)
				{
					if (value)
						SuperCom.ComBreakOn(cid);
					else
						SuperCom.ComBreakOff(cid);

					m_BreakState = value;
				}
			}
			get { return m_BreakState; }
		}
		/// <summary>
		/// Reset duration timer
		/// </summary>
		public int Duration
		{
			set { m_Duration.Start = m_Duration.Elapsed = 0; }
			get { return m_Duration.Elapsed; }
		}

		/// <summary>
		/// set and get yield state
		/// </summary>
		public bool YieldState
		{
			set
			{
				if (value)
					SuperCom.RS_SetYieldState(1);
				else
					SuperCom.RS_SetYieldState(0);
			}
			get
			{
				return SuperCom.ToBool(SuperCom.RS_GetYieldState());
			}
		}

		/// <summary>
		/// get or set FIFOControl: 
		/// </summary>
		public FIFOControl FIFOControl
		{
			set
			{
				if (bOpen)
				{
					switch (value)
					{
						case FIFOControl.SCOMM_FIFO_OFF:
							SuperCom.ComDisableFIFO(cid);
							break;
						case FIFOControl.SCOMM_FIFO_LOW:
							SuperCom.ComEnableFIFO(cid, 64);
							break;
						case FIFOControl.SCOMM_FIFO_MEDIUM:
							SuperCom.ComEnableFIFO(cid, 128);
							break;
						case FIFOControl.SCOMM_FIFO_HIGH:
							SuperCom.ComEnableFIFO(cid, 192);
							break;
					}
				}
				m_FIFOControl = value;
			}
			get { return m_FIFOControl; }
		}

		/// <summary>
		/// Uses the port id passed in, not this object's cid.
		/// </summary>
		public PortPresent PortPresent(int Com)
		{
			return (PortPresent)SuperCom.ComPortPresent(Com);
		}

		public void GetProtFlags(ref int Flags, ref int Data, ref int FlagsEx, ref int DataEx)
		{
			Flags = m_ProtFlags.Flags;
			Data = m_ProtFlags.Data;
			FlagsEx = m_ProtFlags.FlagsEx;
			DataEx = m_ProtFlags.DataEx;
		}
		public void SetProtFlags(int Flags, int Data, int FlagsEx, int DataEx)
		{
			m_ProtFlags.Flags = Flags;
			m_ProtFlags.Data = Data;
			m_ProtFlags.FlagsEx = FlagsEx;
			m_ProtFlags.DataEx = DataEx;
		}
		/// <summary>
		/// Calls the library whether or not the port is open: a nonzero filter goes to
		/// ComFilterInit with mode 1, and zero calls it with mode 2. PortOpen and the socket
		/// connect event in OnComm assign the cached value again.
		/// </summary>
		public DataFilter DataFilter
		{
			set
			{
				m_DataFilter = value;
				if (m_DataFilter != (DataFilter)0)
					SuperCom.ComFilterInit(cid, (int)m_DataFilter, 1);
				else
					SuperCom.ComFilterInit(cid, 0, 2);
			}
			get
			{
				return m_DataFilter;
			}
		}

		/// <summary>
		/// Acts only for protocols 5 and 6, and only when e.ProtFlags has bit 128. If m_FileOptions
		/// has bit 32 and BitsSet accepts mask 207, the whole option word replaces ExtFileOptions.
		/// With bit 32 but not 207, the option bits are ORed in. Without bit 32, bit 32 is cleared
		/// from ExtFileOptions.
		/// </summary>
		private void SetFileFlags(OnFileEventArgs e)
		{
			if (e.Protocol != 5 && e.Protocol != 6)
				return;
			if (SuperCom.BitsSet(e.ProtFlags, 128))
			{
				if (SuperCom.BitsSet((int)m_FileOptions, 32))
				{
					if (SuperCom.BitsSet((int)m_FileOptions, 207))
						e.ExtFileOptions = (int)m_FileOptions;
					else
						e.ExtFileOptions = SuperCom.SetBits(e.ExtFileOptions, (int)m_FileOptions);
				}
				else
					e.ExtFileOptions = SuperCom.ClearBits(e.ExtFileOptions, 32);
			}
		}

		public FileOptions FileOptions
		{
			set
			{
				m_FileOptions = value;
			}
			get { return m_FileOptions; }
		}

		/// <summary>
		/// Reading returns the stored code and resets it to 0. Example: OnFile stores 5 at action
		/// 2; the first read returns 5 and the next returns 0.
		/// </summary>
		public int FileError
		{
			set
			{
				m_FileError = value;
			}
			get
			{
				int result = m_FileError;
				m_FileError = 0;
				return result;
			}
		}

		/// <summary>
		/// The priority is passed without a port id. The byte goes to the library by ref, and the
		/// cached value is set to the requested priority, not to anything the library writes back.
		/// </summary>
		public Priority Priority
		{
			set
			{
				byte tmp = (byte)value;
				SuperCom.ComGetSetPriority(ref tmp);
				m_Priority = value;
			}
			get { return m_Priority; }
		}

		/// <summary>
		/// The value is stored only when the ComType value is 0 or 1 and the port is open, or when
		/// the type is TAPI and Connect reports a connection. Otherwise the assignment is dropped.
		/// </summary>
		public bool NullDiscard
		{
			set
			{
				// We may not call this before connection (Socket or TAPI) is up (when port open)
				if ((((int)m_ComType <= 1) && bOpen) ||
					 (m_ComType == ComType.COMTYPE_TAPI && Connect))
				{
					m_NullDiscard = value;
				}
			}
			get { return m_NullDiscard; }
		}

		/// <summary>
		/// Keeps only the first character of the value. Null or empty input is ignored, and so is
		/// any value outside the same port and connection condition as NullDiscard.
		/// </summary>
		public string ParityReplace
		{
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					// We may not call this before connection (Socket or TAPI) is up (when port open)
					if ((((int)m_ComType <= 1) && bOpen) ||
						 (m_ComType == ComType.COMTYPE_TAPI && Connect))
					{
						m_ParityReplace = new string(value[0], 1);
					}
				}
			}
			get { return m_ParityReplace; }
		}
		/// <summary>
		/// The setter accepts only values 0 to 22 while the port is closed. Each branch writes the
		/// type with flag 256, reads it back with flag 512, and adopts it only if the returned
		/// ComType matches; then it refreshes that transport's config. If the type is unchanged
		/// after this but different from the request, a last call with flag 768 is tried. Example:
		/// WINSOCK_CLIENT accepted on read-back sets m_ComType and reloads Config.TcpIp.
		/// </summary>
		public ComType ComType
		{
			set
			{
				if ((((int)value) >= 0) &&
					 (((int)value) <= 22) &&
					 !bOpen)
				{
					// Snapshot used by the fallback below to tell whether a branch adopted the new
					// type.
					ComType old = m_ComType;
					SuperCom.TRS232PARAM rs232;
					SuperCom.TCAPIPARAMS capi;
					SuperCom.TSOCKETPARAMS socket;


					switch (value)
					{
						case ComType.COMTYPE_RS232:
						case ComType.COMTYPE_RS485:
						case ComType.COMTYPE_TAPI:
							rs232 = new SuperCom.TRS232PARAM();
							rs232.wFlags = 256;
							rs232.ComType = (byte)value;
							if (1 == SuperCom.ComGetSetConfig(cid, ref rs232))
							{
								rs232.wFlags = 512;
								if (1 == SuperCom.ComGetSetConfig(cid, ref rs232))
								{
									if ((int)value == rs232.ComType)
									{
										m_ComType = value;
										Config.Serial.GetConfig();
										// Switching to a serial or TAPI type resets the modem init
										// string to the default from init.
										m_ModemInitString = "ATE0L1M0Q0V1&C1&D2&S1S0=0" + '\0';
									}
								}
							}
							break;
						case ComType.COMTYPE_ISDN:
							capi = new SuperCom.TCAPIPARAMS();
							capi.wFlags = 256;
							capi.ComType = (byte)value;
							if (1 == SuperCom.ComGetSetConfig(cid, ref capi))
							{
								capi.wFlags = 512;
								if (1 == SuperCom.ComGetSetConfig(cid, ref capi))
								{
									if ((int)value == capi.ComType)
									{
										m_ComType = value;
										Config.Isdn.GetConfig();
									}
								}
							}
							break;
						case ComType.COMTYPE_WINSOCK_SERVER:
						case ComType.COMTYPE_WINSOCK_CLIENT:
							socket = new SuperCom.TSOCKETPARAMS();
							socket.wFlags = 256;
							socket.ComType = (byte)value;
							if (1 == SuperCom.ComGetSetConfig(cid, ref socket))
							{
								socket.wFlags = 512;
								if (1 == SuperCom.ComGetSetConfig(cid, ref socket))
								{
									if ((int)value == socket.ComType)
									{
										m_ComType = value;
										Config.TcpIp.GetConfig(value);
									}
								}
							}
							break;
					}

					// Reached when the value has no branch above, or when a branch's probe failed
					// or reported a different type.
					if ((m_ComType == old) && (value != old))
					{
						rs232 = new SuperCom.TRS232PARAM();
						rs232.wFlags = 768;
						rs232.ComType = (byte)value;
						if (1 == SuperCom.ComGetSetConfig(cid, ref rs232))
						{
							if ((int)value == rs232.ComType)
								m_ComType = value;
						}
					}
				}
			}
			// The getter queries the library only while the cache holds COMTYPE_INVALID, and
			// caches the result only if the call returns SuperCom.TRUE.
			get
			{
				if (m_ComType == ComType.COMTYPE_INVALID)
				{
					SuperCom.TRS232PARAM rs232 = new SuperCom.TRS232PARAM();
					rs232.wFlags = 512;
					if (SuperCom.TRUE == SuperCom.ComGetSetConfig(cid, ref rs232))
						m_ComType = (ComType)rs232.ComType;
				}
				return m_ComType;
			}
		}

		/// <summary>
		/// dependent on ComType
		/// </summary>
		public string Settings
		{
			// Refreshes the matching config from the library before formatting it. Serial output
			// is "baud,parity,databits,stopbits", with the enums formatted by string.Format. ISDN
			// and socket output is a list of Name=Value pairs ending in ';'. Every other type
			// returns "".
			get
			{
				string sSettings = "";
				switch (m_ComType)
				{
					case ComType.COMTYPE_RS232:
					case ComType.COMTYPE_RS485:
						{
							Config.Serial.GetConfig();
							sSettings = string.Format("{0},{1},{2},{3}", Config.Serial.BaudRate, Config.Serial.Parity, Config.Serial.DataBits, Config.Serial.StopBits);
							break;
						}
					case ComType.COMTYPE_ISDN:
						{
							Config.Isdn.GetConfig();
							sSettings = string.Format("OwnExtension={0};Controller={1};CIPValue={2};CIPMask={3};", Config.Isdn.OwnExtension, Config.Isdn.Controller, Config.Isdn.CIPValue, Config.Isdn.CIPMask);
							break;
						}
					case ComType.COMTYPE_WINSOCK_SERVER:
					case ComType.COMTYPE_WINSOCK_CLIENT:
						{
							Config.TcpIp.GetConfig(m_ComType);
							sSettings = string.Format("IP={0};PORT={1};MaxServerConnections={2};", Config.TcpIp.IP, (ushort)Config.TcpIp.Port, Config.TcpIp.MaxServerConnections);
							break;
						}
				}
				return sSettings;
			}
			// Trims the value and parses it by m_ComType. For serial types the fields are
			// positional and separated by commas, and missing fields leave their old values.
			// Example: "9600,N,8,1.5" sets baud 9600, parity code 78 ('N'), 8 data bits, and stop
			// bits 2, because Convert.ToByte rounds 1.5 half to even. A non-numeric baud throws
			// FormatException. Other types take Name=Value pairs separated by ';'.
			set
			{
				value = value.Trim();
				switch (m_ComType)
				{
					case ComType.COMTYPE_RS232:
					case ComType.COMTYPE_RS485:
						{
							string[] ResultParts;
							value = value.ToUpper();
							ResultParts = value.Split(",".ToCharArray());
							if (ResultParts.Length >= 1)
							{
								Int32 temp;
								temp = Convert.ToInt32(ResultParts[0]);
								if (temp > 0)
								{
									Config.Serial.BaudRate = temp;
								}
							}
							if (ResultParts.Length >= 2)
							{
								switch (ResultParts[1][0])
								{
									case 'N':
									case 'E':
									case 'O':
									case 'M':
									case 'S':
										Config.Serial.Parity = (Parity)ResultParts[1][0];
										break;
								}
							}
							if (ResultParts.Length >= 3)
							{
								Byte temp;
								temp = Convert.ToByte(ResultParts[2]);
								if (temp >= 5 && temp <= 8)
								{
									Config.Serial.DataBits = temp;
								}
							}
							if (ResultParts.Length >= 4)
							{
								float temp;
								temp = Convert.ToSingle(ResultParts[3]);
								if (temp > 0.0 && temp < 3.0)
								{
									Config.Serial.StopBits = (StopBits)Convert.ToByte(temp);
								}
							}

							// write the data to the com port
							if (bOpen)
								Config.Serial.SetConfig();
							break;
						}
					case ComType.COMTYPE_ISDN:
						{
							// ISDN settings are applied only while the port is closed. The whole
							// string is upper-cased first, so the extension value is stored
							// upper-cased too. Unknown names are ignored.
							if (!bOpen)
							{
								string[] ResultParts;
								value = value.ToUpper();
								ResultParts = value.Split(";".ToCharArray());
								for (int i = 0; i < ResultParts.Length; i++)
								{
									string[] NameValue = ResultParts[i].Split("=".ToCharArray());
									if (NameValue.Length > 1)
									{
										switch (NameValue[0])
										{
											case "OWNEXTENSION":
												Config.Isdn.OwnExtension = NameValue[1];
												break;
											case "CONTROLLER":
												Config.Isdn.Controller = Convert.ToByte(NameValue[1]);
												break;
											case "CIPVALUE":
												Config.Isdn.CIPValue = Convert.ToByte(NameValue[1]);
												break;
											case "CIPMASK":
												Config.Isdn.CIPMask = Convert.ToInt32(NameValue[1]);
												break;

										}
									}
								}
								Config.Isdn.SetConfig();
							}
							break;
						}
					case ComType.COMTYPE_WINSOCK_SERVER:
					case ComType.COMTYPE_WINSOCK_CLIENT:
						{
							// Only the names are upper-cased here, so the IP text keeps its
							// original case. Example: "ip=Host;port=40000" sets IP "Host" and port
							// 40000.
							if (!bOpen)
							{
								string[] ResultParts = value.Split(";".ToCharArray());
								for (int i = 0; i < ResultParts.Length; i++)
								{
									string[] NameValue = ResultParts[i].Split("=".ToCharArray());
									if (NameValue.Length > 1)
									{
										NameValue[0] = NameValue[0].ToUpper();
										switch (NameValue[0])
										{
											case "IP":
												Config.TcpIp.IP = NameValue[1];
												break;
											case "PORT":
												Config.TcpIp.Port = unchecked((short)Convert.ToUInt16(NameValue[1]));
												break;
											case "MAXSERVERCONNECTIONS":
												Config.TcpIp.MaxServerConnections = Convert.ToByte(NameValue[1]);
												break;
										}
									}
								}
								// Pushed to the library only after every pair has been parsed, and
								// only while the port is closed.
								Config.TcpIp.SetConfig(m_ComType);
							}
							break;
						}
				}
			}
		}

		public bool PortOpen
		{
			set
			{
				// Closing runs on any false value. If ComValid reports 1, it stops running jobs
				// first, then disconnects events, then resets the port. The stored handle and
				// bOpen are cleared either way.
				if (!value)
				{
					if (SuperCom.ComValid(cid) == 1)
					{
						JobProcessing = false;
						if (m_events != null)
							m_events.DisConnect();
						SuperCom.ComReset(cid);
					}
					m_hCom = IntPtr.Zero;
					bOpen = false;
				}
				else
				{
					// Opening an open port does nothing, so repeated true assignments are
					// harmless.
					if (bOpen)
						return;

					// hack for NullComPort
					if (m_hCom != IntPtr.Zero)
						SuperCom.ComInithCom(cid, m_hCom);
					else
						SuperCom.ComInit(cid);

					// Fehler bearbeiten
					if (SuperCom.ComResult(cid) == 0)
					{
						if (m_EventMask == 1533)    // noch keiner hat sie gesetzt
							m_EventMask = SuperCom.ComGetSetEventMask(cid, -1, 0);

						// Serial types push the cached settings, first reading them from the port
						// when the cached baud rate is 0. TAPI pushes the cache as it is, and ISDN
						// and sockets get an all-zero state.
						switch (m_ComType)
						{
							case ComType.COMTYPE_RS232:
							case ComType.COMTYPE_RS485:
								{
									if (Config.Serial.BaudRate == 0)
									{
										Config.Serial.GetConfig();
									}
									Config.Serial.SetConfig();
									break;
								}
							case ComType.COMTYPE_TAPI:
								{
									Config.Serial.SetConfig();
									break;
								}
							case ComType.COMTYPE_ISDN:
								{
									SuperCom.ComSetState(cid, 0, 0, 0, 0, 0);
									break;
								}
							case ComType.COMTYPE_WINSOCK_SERVER:
							case ComType.COMTYPE_WINSOCK_CLIENT:
								{
									SuperCom.ComSetState(cid, 0, 0, 0, 0, 0);
									break;
								}
						}

						// Fehler bearbeiten
						if (SuperCom.ComResult(cid) == 0)
						{
							// The Events object is created once, with delegates to the four
							// handlers. Later opens call Connect on the existing object.
							if (m_events == null)
							{
								m_events = new Events(cid, m_hWindowHandle,
													  new EventOnComm.OnCommEvent(this.OnComm),
													  new EventOnFile.OnFileEvent(this.OnFile),
													  new EventOnConnect.OnConnectEvent(this.OnConnect),
													  new EventOnDataPacket.OnDataPacketEvent(this.OnDataPacket)
													);
							}
							else
							{
								m_events.Connect();
							}

							// bOpen must be true before the cached properties are assigned again,
							// because each of those setters reaches the library only while bOpen
							// is true. Moving this line down would turn these assignments into
							// plain cache writes.
							bOpen = true;
							this.FIFOControl = m_FIFOControl;
							if (m_EventChar < 256)
								EventChar = m_EventChar;

							SuperCom.ComSetXONXOFFChars(cid, (byte)m_XONChar, (byte)m_XOFFChar);
							SuperCom.ComSetBufSize(cid, m_InBufferSize, m_OutBufferSize);
							if (m_BreakState)
								Break = value;
							NullDiscard = m_NullDiscard;
							ParityReplace = m_ParityReplace;
							RThreshold = m_RThreshold;
							SThreshold = m_SThreshold;
							this.DataFilter = m_DataFilter;
							// Makes sure bit 256 is in the mask. The EventMask setter ORs, so all
							// other bits stay as they are.
							if (!SuperCom.BitsSet(m_EventMask, 256))
								EventMask = 256;
						}
						else
						{
							// The port could not be configured. It is reset, and bOpen stays
							// false.
							SuperCom.ComReset(cid);
						}
					}
				}
			}
			get
			{
				// Needs both the library's view (ComValid reports 1) and this object's flag.
				if (SuperCom.ComValid(cid) == 1 && bOpen)
					return true;
				else
					return false;
			}
		}

		public int InputLen
		{
			set { m_Inputlen = value; }
			get { return m_Inputlen; }
		}

		public InputMode InputMode
		{
			set { m_InputMode = InputMode.comInputModeBinary; }
			get { return m_InputMode; }
		}
		/// <summary>
		/// Reads InputLen bytes, or everything currently buffered when InputLen is 0, and shrinks
		/// the array to the count actually read. Example: InputLen 100 with 40 bytes read returns a
		/// 40-byte array. A closed port or an empty buffer gives an empty array.
		/// </summary>
		public byte[] Input
		{
			get
			{
				byte[] temp;
				int maxbytes = m_Inputlen;
				if (maxbytes == 0)
					maxbytes = this.InBufferCount;

				int read = this.ComInput(out temp, maxbytes);
				if (read >= 0 && read < temp.Length)
					Array.Resize(ref temp, read);
				return temp;
			}
		}

		/// <summary>
		/// Converts the bytes returned by Input to a string with SuperCom.ByteArrayToString.
		/// </summary>
		public string InputString
		{
			get
			{
				return SuperCom.ByteArrayToString(this.Input);
			}
		}

		public string OutputString
		{
			set
			{
				if (bOpen)
				{
					// Terminierendes NULL weglassen
					byte[] temp = SuperCom.StringToByteArray(value);
					// Writes only while the port is open. The byte array comes from
					// SuperCom.StringToByteArray and its full length is sent.
					this.ComOutput(temp, temp.Length);
				}
			}
		}

		public byte[] Output
		{
			set
			{
				// Has no open check of its own; ComOutput returns 0 without writing while the port
				// is closed.
				this.ComOutput(value, value.Length);
			}
		}

		/// <summary>
		/// When Count is 0 or less, or the port is closed, Buffer is an empty array and the result
		/// is 0. Otherwise Buffer has exactly Count bytes, and the result is what ComReadEx
		/// returned.
		/// </summary>
		public int ComInput(out byte[] Buffer, int Count)
		{
			int result = 0;
			if (Count > 0 && bOpen)
			{
				Buffer = new byte[Count];
				result = SuperCom.ComReadEx(cid, Buffer, Count);
			}
			else
				Buffer = new byte[0];     // for strict mode

			return result;
		}

		/// <summary>
		/// Count is capped at the buffer length. Example: Count 10 with a 4-byte buffer writes 4
		/// bytes. When closed or when Count is 0 or less, it writes nothing and returns 0.
		/// </summary>
		public int ComOutput(byte[] Buffer, int Count)
		{
			int result = 0;
			if (Count > 0 && bOpen)
			{
				if (Count > Buffer.Length)
					Count = Buffer.Length;
				result = SuperCom.ComWriteEx(cid, Buffer, Count);
			}

			return result;
		}

		/// <summary>
		/// The requested size is multiplied by BufferScale. Example: scale 2 and 4096 stores 8192.
		/// While open, the current output size is read first, because ComSetBufSize sets both sizes
		/// at once. The getter returns the library's unscaled value while open.
		/// </summary>
		public int InBufferSize
		{
			set
			{
				m_InBufferSize = value * m_BufferScale;
				if (bOpen)
				{
					m_OutBufferSize = SuperCom.ComBufSize(cid, 1);
					SuperCom.ComSetBufSize(cid, m_InBufferSize, m_OutBufferSize);
				}
			}
			get
			{
				if (bOpen)
					m_InBufferSize = SuperCom.ComBufSize(cid, 0);
				return m_InBufferSize;
			}
		}

		/// <summary>
		/// Mirrors InBufferSize: the size is scaled, and while open the current input size is read
		/// so that both sizes can be set together.
		/// </summary>
		public int OutBufferSize
		{
			set
			{
				m_OutBufferSize = value * m_BufferScale;
				if (bOpen)
				{
					m_InBufferSize = SuperCom.ComBufSize(cid, 0);
					SuperCom.ComSetBufSize(cid, m_InBufferSize, m_OutBufferSize);
				}
			}
			get
			{
				if (bOpen)
					m_OutBufferSize = SuperCom.ComBufSize(cid, 1);
				return m_OutBufferSize;
			}
		}
		public int BufferScale
		{
			set { m_BufferScale = value; }
			get { return m_BufferScale; }
		}

		/// <summary>
		/// Any assigned value clears the input buffer while the port is open; the number itself is
		/// ignored. The getter returns 0 while closed.
		/// </summary>
		public int InBufferCount
		{
			set
			{
				if (bOpen)
					SuperCom.ComBufClear(cid, 0);
			}
			get
			{
				if (bOpen)
					return SuperCom.ComBufCount(cid, 0);
				else
					return 0;
			}
		}

		public int OutBufferCount
		{
			set
			{
				if (bOpen)
					SuperCom.ComBufClear(cid, 1);
			}
			get
			{
				if (bOpen)
					return SuperCom.ComBufCount(cid, 1);
				else
					return 0;
			}
		}

		/// <summary>
		/// The two Ex properties are plain aliases of InBufferCount and OutBufferCount.
		/// </summary>
		public int InBufferCountEx
		{
			set
			{
				InBufferCount = value;
			}
			get
			{
				return InBufferCount;
			}
		}

		public int OutBufferCountEx
		{
			set
			{
				OutBufferCount = value;
			}
			get
			{
				return OutBufferCount;
			}
		}

		/// <summary>
		/// Synchronous connect: no events send to app! Timeout
		/// </summary>
		public int ConnectTimeout
		{
			set { m_ConnectTimeout = value; }
			get { return m_ConnectTimeout; }
		}

		/// <summary>
		/// Synchronous connect: no events send to app! Timeout
		/// </summary>
		public int ModemTimeout
		{
			set { ConnectTimeout = value; }
			get { return ConnectTimeout; }
		}

		/// <summary>
		/// ComType == TAPI: PhoneNumber or ISDN: CalledParty
		/// </summary>
		public string ConnectAddress
		{
			set { m_ConnectAddress = value; }
			get { return m_ConnectAddress; }
		}

		/// <summary>
		/// ComType == TAPI: PhoneNumber or ISDN: CalledParty
		/// </summary>
		public string ModemPhoneNumber
		{
			set { ConnectAddress = value; }
			get { return ConnectAddress; }
		}

		public string ModemInitString
		{
			set { m_ModemInitString = value; }
			get { return m_ModemInitString; }
		}

		public int TAPIDeviceId
		{
			set { m_TAPIDeviceId = value; }
			get { return m_TAPIDeviceId; }
		}

		/// <summary>
		/// Asking for device index -1 with null buffers returns the device count instead of a name.
		/// </summary>
		public int TAPIDeviceCount
		{
			get { return SuperCom.RS_TAPIGetDeviceName(cid, -1, IntPtr.Zero, IntPtr.Zero); }
		}

		/// <summary>
		/// Asks for the name of TAPIDeviceId in a 1024-byte buffer and maps each byte to one char
		/// up to the first zero byte. A result of -1 gives "".
		/// </summary>
		public string TAPIDeviceName
		{
			get
			{
				string s = "";
				byte[] devicename = new byte[1024];
				int len = devicename.Length;

				int result = SuperCom.RS_TAPIGetDeviceName(cid, m_TAPIDeviceId, devicename, ref len);
				if (result != -1)
				{
					int i = 0;
					while (devicename[i] != 0)
					{
						s = s + ((char)devicename[i]);
						i++;
					}
				}
				return s;
			}
		}

		/// <summary>
		/// Plain storage; ConnectResult is an alias of it.
		/// </summary>
		public string ModemResult
		{
			set { m_ModemResult = value; }
			get { return m_ModemResult; }
		}

		/// <summary>
		/// ComType == RS232 or ISDN: m_ModemResult contains terminal message
		/// </summary>
		public string ConnectResult
		{
			set { ModemResult = value; }
			get { return ModemResult; }
		}

		/// <summary>
		/// CTSHolding, DSRHolding and CDHolding each return false while the port is closed, and
		/// true only when the library returns exactly 1.
		/// </summary>
		public bool CTSHolding
		{
			get
			{
				if (!bOpen)
					return false;
				else
				{
					if (SuperCom.ComStateCTS(cid) == 1)
						return true;
					else
						return false;
				}
			}
		}
		public bool DSRHolding
		{
			get
			{
				if (!bOpen)
					return false;
				else
				{
					if (SuperCom.ComStateDSR(cid) == 1)
						return true;
					else
						return false;
				}
			}
		}
		public bool CDHolding
		{
			get
			{
				if (!bOpen)
					return false;
				else
				{
					if (SuperCom.RS_Carrier(cid) == 1)
						return true;
					else
						return false;
				}
			}
		}

		/// <summary>
		/// Switched only while the port is open and handshaking is none; otherwise the assignment
		/// is ignored. The getter reads the line state from the library.
		/// </summary>
		public bool RTSEnable
		{
			set
			{
				if (bOpen && Config.Serial.Flow == Handshaking.SCOMM_HANDSHAKE_NONE)
				{
					if (value)
						SuperCom.ComRTSOn(cid);
					else
						SuperCom.ComRTSOff(cid);
				}
			}
			get
			{
				if (!bOpen)
					return false;
				else
					return SuperCom.ToBool(SuperCom.ComStateRTS(cid));
			}
		}
		public bool DTREnable
		{
			set
			{
				if (bOpen && Config.Serial.Flow == Handshaking.SCOMM_HANDSHAKE_NONE)
				{
					if (value)
						SuperCom.ComDTROn(cid);
					else
						SuperCom.ComDTROff(cid);
				}
			}
			get
			{
				if (!bOpen)
					return false;
				else
					return SuperCom.ToBool(SuperCom.ComStateDTR(cid));
			}
		}

		/// <summary>
		/// ModemConnected is true when Carrier Detect is holded (any connection type)
		/// </summary>
		public bool Connected
		{
			get { return CDHolding; }
		}

		/// <summary>
		/// Reports the status of the current synchronous connection, without
		/// triggering an event. This property is read/write.
		///     Setting this property to True causes SuperCom to dial #ModemPhoneNumber using
		///     the current port settings. Setting this property to False causes SuperCom to
		///     hang up the modem.
		/// </summary>
		public bool ModemConnect
		{
			set { Connect = value; }
			get { return Connect; }
		}

		/// <summary>
		/// Acts only while the port is open; a true assignment on a closed port does nothing.
		/// m_events always exists here, because PortOpen creates it before setting bOpen.
		/// </summary>
		public bool Connect
		{
			set
			{
				// Open fails when Port allready opend
				if (bOpen)
				{
					if (value)
					{
						int retValue;
						byte[] result = new byte[81];
						result[0] = 0;

						// Init String
						byte[] ModemInitString = new byte[this.ModemInitString.Length + 1];
						SuperCom.CopyStringToByteArray(ref ModemInitString, this.ModemInitString);

						// Address
						byte[] ConnectAddress = new byte[this.ConnectAddress.Length + 1];
						SuperCom.CopyStringToByteArray(ref ConnectAddress, this.ConnectAddress);

						// TAPI Special: User may want device id different from 0
						if (m_ComType == ComType.COMTYPE_TAPI && m_TAPIDeviceId != -1)
						{
							SuperCom.CopyStringToByteArray(ref ModemInitString, "TAPI:" + m_TAPIDeviceId);
						}

						// Synch open, writes directly to out string
						retValue = SuperCom.RS_ConnectEx(cid, ConnectTimeout, 1, result, m_events.m_eventOnConnect.UserEventProc, ModemInitString, ConnectAddress, 1);
					}
					else
					{
						// Hangs up only when the library reports a connection state other than 0.
						if (SuperCom.RS_ConnectState(cid) != 0)
							SuperCom.RSH_HangUp(cid);
					}
				}
			}
			get
			{
				if (!bOpen)
					return false;
				else
				{
					if (SuperCom.RS_ConnectState(cid) == 0)
						return false;
					else
						return true;
				}
			}
		}

		/// <summary>
		/// FileName setting
		/// </summary>
		public string FileName
		{
			set
			{
				m_FileName = value;
			}
			get
			{
				return m_FileName;
			}
		}

		/// <summary>
		/// FileSize of open File
		/// </summary>
		public long FileSize
		{
			get { return m_FileSize; }
		}

		/// <summary>
		/// DownLoadDirectory, always ends with a path separator
		/// </summary>
		public string FileDownLoadDir
		{
			set
			{
				if (value.EndsWith("\\") || value.EndsWith("/"))
					m_DownLoadDir = value;
				else
					m_DownLoadDir = value + '\\';

			}
			get
			{
				return m_DownLoadDir;
			}
		}
		/// <summary>
		/// enum containing X-Prot prot. nbr
		/// </summary>
		public Protocol Protocol
		{
			set
			{
				if ((int)value >= 0 &&
					 (int)value <= 9)

					m_Protocol = value;
			}
			get { return m_Protocol; }
		}

		/// <summary>
		/// set to send file(s), get is true when queue is non empty
		/// </summary>
		public bool FileTransmit
		{
			set
			{
				if (bOpen)
				{
					if (value)
					{
						if (m_FileName != "")
						{
							byte[] temp = new byte[512];
							SuperCom.CopyStringToByteArray(ref temp, m_FileName);

							SuperCom.RS_TXFileEx(cid, (short)m_Protocol, temp, m_events.m_eventOnFile.UserEventProc);
						}
					}
					else
					{
						TFQFileCount = 0;
					}
				}
			}
			get
			{
				if (!bOpen)
					return false;

				if (TFQFileCount > 0)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// set to receive file(s), get is true when queue is non empty
		/// </summary>
		public bool FileReceive
		{
			set
			{
				if (bOpen)
				{
					if (value)
					{
						byte[] JunkName = new byte[512];
						SuperCom.CopyStringToByteArray(ref JunkName, m_FileName);
						SuperCom.RS_RXFileEx(cid, (short)m_Protocol, JunkName, m_events.m_eventOnFile.UserEventProc);
					}
					else
					{
						TFQFileCount = 0;
					}
				}
			}
			get
			{
				if (TFQFileCount > 0)
					return true;
				else
					return false;
			}
		}
		/// <summary>
		/// True while a connection, a transfer or packet collection is active. Any assignment stops
		/// all four, whatever the value, and waits 50 once through RS_Delay if something still
		/// reports active afterwards.
		/// </summary>
		public bool JobProcessing
		{
			get
			{
				if (Connect || FileReceive || FileTransmit || DPCollect)
					return true;
				else
					return false;
			}
			set
			{
				// Reset everything, put it in an undefined state
				FileReceive = false;
				FileTransmit = false;
				Connect = false;
				DPCollect = false;
				if (Connect || FileReceive || FileTransmit || DPCollect)
				{
					// Wait some time for everything to end
					SuperCom.RS_Delay(50);
				}
			}
		}
		/// <summary>
		/// Any assigned value clears the transfer queue while the port is open. The getter returns
		/// the queue count, or 0 while closed.
		/// </summary>
		public int TFQFileCount
		{
			set
			{
				if (bOpen)
					SuperCom.TFQ_Clear(cid);
			}
			get
			{
				if (bOpen)
					return SuperCom.TFQ_QueueCount(cid);
				else
					return 0;
			}
		}

		public Int64 TFQFileSize
		{
			get
			{
				if (bOpen)
					return SuperCom.TFQ_QueueFileSize(cid);
				else
					return 0;
			}
		}

		/// <summary>
		/// Not symmetric: the setter stores pending bytes for the next TriggerAction, while the
		/// getter returns the last match copied out by TriggerSignaled, which is null until the
		/// first match.
		/// </summary>
		public byte[] Trigger
		{
			set
			{
				m_TriggerToSet = value;
			}
			get
			{
				return m_Trigger;
			}
		}
		/// <summary>
		/// Calls RS_WaitString with flag 524288 and a 1024-byte buffer, without checking the open
		/// state. When the return and the byte count are both nonzero, it copies count bytes into
		/// m_Trigger under the lock. The raw return value is passed on to the caller.
		/// </summary>
		public int TriggerSignaled
		{
			get
			{
				int retValue;
				int count = 1024;

				byte[] TriggerSignaled = new byte[1024];

				retValue = SuperCom.RS_WaitString(cid, TriggerSignaled, ref count, System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero, 524288);
				if ((uint)retValue > 0)
				{
					if (count > 0)
					{
						lock (m_Lock)
						{
							m_Trigger = new byte[count];
							for (int i = 0; i < count; i++)
								m_Trigger[i] = TriggerSignaled[i];
						}
					}
				}
				return retValue;
			}

		}
		/// <summary>
		/// Acts only while the port is open. Add and Delete send the pending Trigger bytes with
		/// flags 65536 and 131072 and clear them after a nonzero return; empty pending bytes make
		/// no call. Clear uses flag 262144 and does not touch the pending bytes.
		/// </summary>
		public TriggerAction TriggerAction
		{
			set
			{
				int retValue;
				if (bOpen)
				{
					switch (value)
					{
						case TriggerAction.SCOMM_TRIGGER_ADD:
							lock (m_Lock)
							{
								if (m_TriggerToSet != null && m_TriggerToSet.Length > 0)
								{
									retValue = SuperCom.RS_WaitString(cid, System.IntPtr.Zero, System.IntPtr.Zero, m_TriggerToSet, m_TriggerToSet.Length, System.IntPtr.Zero, 65536);
									if (retValue != 0)
										m_TriggerToSet = new byte[0];
								}
							}
							break;
						case TriggerAction.SCOMM_TRIGGER_DEL:
							lock (m_Lock)
							{
								if (m_TriggerToSet != null && m_TriggerToSet.Length > 0)
								{
									retValue = SuperCom.RS_WaitString(cid, System.IntPtr.Zero, System.IntPtr.Zero, m_TriggerToSet, m_TriggerToSet.Length, System.IntPtr.Zero, 131072);
									if (retValue != 0)
										m_TriggerToSet = new byte[0];
								}
							}
							break;
						case TriggerAction.SCOMM_TRIGGER_CLEAR:
							SuperCom.RS_WaitString(cid, System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero, 262144);
							break;
					}
				}
			}
		}
		/// <summary>
		/// The four DP settings are plain storage. The worker thread reads them again before each
		/// packet request.
		/// </summary>
		public byte[] DPStart
		{
			set
			{
				m_DPStart = value;
			}
			get
			{
				return m_DPStart;
			}
		}
		public byte[] DPStop
		{
			set
			{
				m_DPStop = value;
			}
			get
			{
				return m_DPStop;
			}
		}
		public int DPTimeout
		{
			set
			{
				m_DPTimeout = value;
			}
			get
			{
				return m_DPTimeout;
			}
		}
		public int DPLimitLen
		{
			set
			{
				m_DPLimitLen = value;
			}
			get
			{
				return m_DPLimitLen;
			}
		}

		/// <summary> 
		/// true enables datpaketcollecting, in order to reset the Dp-timeout set DPCollect to false and then to true again
		/// </summary>
		public bool DPCollect
		{
			// True starts a single worker thread, and only when the port is open and collection is
			// not already running. False drops the flag, zeroes the shadow timeout, and waits up
			// to 1000 for the thread to end. The references are released even if it has not ended.
			// A second true before that point does not start a thread, because the flag is checked
			// first.
			set
			{
				if (value)
				{
					if (bOpen && !m_DPCollect)
					{
						m_DPCollect = true;
						m_MyDPThread = new MyDPThread(this);
						m_DPThread = new Thread(m_MyDPThread.DPThreadProc);
						m_DPThread.Start();
					}
				}
				else
				{
					if (m_DPCollect && m_DPThread != null)
					{
						m_DPCollect = false;
						m_DPShadowTimeOut = 0;                  // blocks the worker thread from setting any event
						m_DPThread.Join(1000);
						m_DPThread = null;
						m_MyDPThread = null;
					}
				}
			}
			get
			{
				return m_DPCollect;
			}
		}
		/// <summary>
		/// Code 32 on a socket port re-applies the cached data filter once the carrier is up. Code
		/// 256 reads the connection details: called and calling numbers for ISDN, or client IP,
		/// port and socket for a winsock server. Each uses 20-byte buffers and is stored only when
		/// ComGetInfo returns 1.
		/// </summary>
		protected virtual void OnComm(OnCommEventArgs e)
		{
			switch ((int)e.EventCode)
			{
				case 32:
					//   nach einem tcp er Verbindung ist jetzt die Verbindung hergestellt die weitere eingestellte Werte auslesen.
					//   Falls vorhanden, deren Wert, ansonsten Defaultwerte
					if (m_ComType == ComType.COMTYPE_WINSOCK_SERVER || m_ComType == ComType.COMTYPE_WINSOCK_CLIENT)
					{
						if (SuperCom.RS_Carrier(e.ComId) == 1)
							this.DataFilter = m_DataFilter;
					}
					break;
				case 256:
					{
						SuperCom.TCAPIINFO capiinfo;
						string temp;
						if (m_ComType == ComType.COMTYPE_ISDN)
						{
							capiinfo = new SuperCom.TCAPIINFO();   // zum auslesen der Service-Id
							capiinfo.szCalled = new byte[20];
							capiinfo.szCalling = new byte[20];

							if (SuperCom.ComGetInfo(cid, ref capiinfo) == 1)
							{
								temp = "";
								SuperCom.CopyByteArrayToString(ref temp, capiinfo.szCalled);
								Info.Isdn.Called = temp;
								SuperCom.CopyByteArrayToString(ref temp, capiinfo.szCalling);
								Info.Isdn.Calling = temp;
							}
						}
						else if (m_ComType == ComType.COMTYPE_WINSOCK_SERVER)
						{
							SuperCom.TSOCKETINFO soinfo = new SuperCom.TSOCKETINFO();   // zum auslesen der IP-Nr des Clients bei der SocketVerbindung
							soinfo.szIP = new byte[20];
							if (SuperCom.ComGetInfo(cid, ref soinfo) == 1)
							{
								temp = "";
								SuperCom.CopyByteArrayToString(ref temp, soinfo.szIP);
								Info.TcpIp.ClientIP = temp;
								Info.TcpIp.ClientPort = soinfo.wPort;
								Info.TcpIp.ClientSocket = soinfo.hCom;
							}
						}
						break;
					}
			}
		}

		/// <summary>
		/// File size comes from the file data, or from e.Data when that size is 0 and Data is
		/// positive. Action 3 starts timing and merges the protocol flags. Actions 5 and 8 record
		/// the file name, with action 5 placing it in the download folder. Actions 2, 6 and 7
		/// compute the elapsed time, and action 2 also stores the queue error code for FileError.
		/// </summary>
		protected virtual void OnFile(OnFileEventArgs e)
		{
			// set File events
			if (e.FileData.FileSize == 0 && e.Data > 0)
				m_FileSize = e.Data;
			else
				m_FileSize = e.FileData.FileSize;

			switch (e.Action)
			{
				case 3:
					{
						m_Duration.Start = SuperCom.ComGetSysTime();
						e.ProtFlags = SuperCom.SetBits(e.FileData.ProtFlags, m_ProtFlags.Flags);
						// Protocol 0 with bit 1048576 set in the stored flags also carries that
						// bit into e.ProtFlags and passes the stored Data word as Flags2.
						if (e.FileData.Protocol == 0 && SuperCom.BitsSet(m_ProtFlags.Flags, 1048576))
						{
							e.ProtFlags |= 1048576;
							e.Flags2 = m_ProtFlags.Data;
						}
						SetFileFlags(e);
						break;
					}
				case 5:
					{
						// The name comes from the sending side: only its last part is taken, so the
						// file is written into the download folder.
						string FileName = System.IO.Path.GetFileName(e.FileName);
						e.FileName = m_DownLoadDir + FileName;
						m_FileName = e.FileName;
						SetFileFlags(e);
						break;
					}
				case 8:
					{
						m_FileName = e.FileName;
						SetFileFlags(e);
						break;
					}
				case 7:
					{
						m_Duration.Elapsed = SuperCom.ComGetElapsedTime(m_Duration.Start);
						break;
					}
				case 6:
					{
						m_Duration.Elapsed = SuperCom.ComGetElapsedTime(m_Duration.Start);
						break;
					}
				case 2:
					{
						m_Duration.Elapsed = SuperCom.ComGetElapsedTime(m_Duration.Start);
						m_FileError = SuperCom.TFQ_GetErrorCode(cid);
						break;
					}
			}
		}


		/// <summary>
		/// Empty hook that receives connect events; a subclass can override it.
		/// </summary>
		protected virtual void OnConnect(OnConnectEventArgs e)
		{
		}


		/// <summary>
		/// Empty hook that receives each collected packet from the worker thread, not from the
		/// thread that created the object; a subclass can override it.
		/// </summary>
		protected virtual void OnDataPacket(OnDataPacketEventArgs e)
		{
		}
	}
}
