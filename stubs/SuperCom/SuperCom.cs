// Stand-in for the SuperCom serial communication library (class SYRAVIO.Comm.SuperCom), written for
// PcTool8620 from the way the program calls it (SuperComEx.cs and SYRAVIO/Comm/Events.cs, TSCom.cs,
// SerialPort.cs): only those members.
// - Serial lines (ComType 0/1): the port name "COMn" (set through ComSetCOMName, else COM<channel+1>)
//   is the device file named by the environment variable SUPERCOM_COMn (e.g. SUPERCOM_COM5=/tmp/devtty,
//   a pty made by socat), else /dev/ttyS(n-1); any other name is taken as a device file. The line is
//   driven by the stand-in's native part (libsupercom.so): System.IO.Ports under Mono can't open a pty.
// - Modem: RS_ConnectEx sends the init and dial strings as AT commands over the serial line and waits
//   for CONNECT; RSH_HangUp drops DTR, RS_HangUp sends "+++" and ATH0.
// - TCP/IP: client sockets (ComType 22), address "ip:port" given to RS_ConnectEx.
// - Received bytes are taken from the line into the channel's receive buffer whenever the program asks
//   for them (ComBufCount, ComReadEx, ReadBuffer...). The event procedure set with ComGetSetEventProc
//   hears connect and hang-up (SCOMM_EV_CD), and the event char, triggers and the receive count as the
//   bytes are taken in.
// Not served: TAPI, ISDN/CAPI, socket servers and the file transfer protocols; nothing in the program
// reaches them, and those calls answer as for a missing device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SYRAVIO.Comm
{
	public class SuperCom
	{
		public const int TRUE = 1;
		public const int SEC0_5 = 500;

		// connect actions (connect procedure) and replies
		private const int ConnectUserBreak = 2, ConnectInfo = 32, ConnectOk = 33, ConnectFailed = 34;
		private const int ConnectInit = 35, ConnectDialing = 36, ConnectConnecting = 37;
		// RS_ConnectEx results: 0 connected (or connecting in its own thread), 2 stopped, 4 failed
		private const int ConnectResultBreak = 2, ConnectResultFailed = 4;
		// RS_ConnectState: 0 none, 1 waiting for the connect string, 2 connect string received, 4 ready
		private const int StateNone = 0, StateWaiting = 1, StateConnectString = 2, StateReady = 4;
		// event codes (OnCommEventCode)
		private const int EvChar = 0x00002, EvCd = 0x00020, EvTrigger = 0x8000000, EvRxCount = 0x02000000;
		// channel type of a TCP/IP client (ComType)
		private const byte ComTypeSocketClient = 22;
		// data filters (DataFilter)
		private const int FilterRxStripNull = 0x01000000, FilterTxStripNull = 0x02000000, FilterTxAddNull = 0x04000000;
		private const int FilterTxDoubleFF = 0x08000000, FilterRxStripFF = 0x10000000;

		public delegate int PUSEREVENTPROC(byte Com, int SComEvent);
		public delegate int PFILEINFOPROC(byte Com, short Action, int Data, ref TFDATA FileData);
		public delegate int PFILEINFOPROCPTR(byte Com, short Action, int Data, IntPtr FileData);
		public delegate int PCONNECTINFOPROC(byte Com, short Action, int Data, IntPtr NotUsed);

		/// <summary>
		/// Channel config: wFlags 256 sets ComType, 512 returns it.
		/// </summary>
		public struct TRS232PARAM
		{
			public ushort wFlags;
			public byte ComType;
		}

		/// <summary>
		/// wFlags 256/512 as TRS232PARAM; sets szIP 1, wPort 2, MaxServerConnections 16; returns them 4, 8, 32.
		/// </summary>
		public struct TSOCKETPARAMS
		{
			public ushort wFlags;
			public byte ComType;
			public byte[] szIP;
			public short wPort;
			public byte MaxServerConnections;
		}

		/// <summary>
		/// wFlags 256/512 as TRS232PARAM; sets szOwnExtension 1, dwController 2, wCIP_Value 4,
		/// dwCIP_Mask 8; returns them 64, 128, 1024, 2048.
		/// </summary>
		public struct TCAPIPARAMS
		{
			public ushort wFlags;
			public byte ComType;
			public byte[] szOwnExtension;
			public int dwController;
			public short wCIP_Value;
			public int dwCIP_Mask;
		}

		public struct TCAPIINFO
		{
			public byte[] szCalled;
			public byte[] szCalling;
		}

		public struct TSOCKETINFO
		{
			public byte[] szIP;
			public short wPort;
			public IntPtr hCom;
		}

		public struct TEVENTDATA
		{
			public int dwXThreshold;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TFDATE
		{
			public short Year, Month, Day, Hour, Min, Sec;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TFEXTDATA
		{
			public int dwZMFileOptions;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TFDATA
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
			public byte[] FileName;
			public int FileSize;
			public TFDATE FileDate;
			public int Protocol;
			public int ProtFlags;
			public int Flags2;
			public TFEXTDATA ExtData;
		}

		private static class Native
		{
			private const string Lib = "libsupercom.so";
			[DllImport(Lib)] public static extern IntPtr ComGetCOMName();
			[DllImport(Lib)] public static extern void ComSetCOMName(string name);
			[DllImport(Lib)] public static extern int scx_open(string path);
			[DllImport(Lib)] public static extern void scx_close(int fd);
			[DllImport(Lib)] public static extern int scx_set_state(int fd, int baud, int data, int parity, int stop, int flow);
			[DllImport(Lib)] public static extern int scx_read(int fd, byte[] buf, int size, int timeoutMs);
			[DllImport(Lib)] public static extern int scx_write(int fd, byte[] buf, int count);
			[DllImport(Lib)] public static extern int scx_get_lines(int fd);
			[DllImport(Lib)] public static extern void scx_set_line(int fd, int line, int on);
			[DllImport(Lib)] public static extern void scx_break(int fd, int on);
			[DllImport(Lib)] public static extern void scx_flush(int fd, int queue);
			[DllImport(Lib)] public static extern int scx_out_count(int fd);
		}

		// modem lines as scx_get_lines gives them
		private const int LineCts = 1, LineDsr = 2, LineCd = 4, LineRts = 8, LineDtr = 16;

		private class Channel
		{
			public readonly int Id;
			public byte ComType;
			public string PortName;
			public int Baud = 9600;
			public byte Data = 8, Parity = (byte)'N', Stop = 1, Flow;
			public string IP = "";
			public short Port;
			public byte MaxServerConnections = 1;
			public string OwnExtension = "";
			public int Controller = 1, CipMask = 4;
			public short CipValue = 2;
			public int InBufSize = 8192, OutBufSize = 2048;
			public byte XonChar = 17, XoffChar = 19;
			public int EventMask = 1533;
			public byte EventChar;
			public TEVENTDATA EventData;
			public int Filter;
			public bool Valid;
			public int Result;
			public volatile int ConnectState;
			public volatile bool Cancel;
			public bool ModemLine, Break;
			public int Fd = -1;
			public Socket Socket;
			public readonly List<byte> Rx = new List<byte>();
			public readonly List<byte[]> Triggers = new List<byte[]>();
			public byte[] Signaled;
			public int FileError;
			public PUSEREVENTPROC EventProc;
			public readonly IntPtr[] Windows = new IntPtr[5];   // by delegate kind: 1 comm, 2 connect, 4 file

			public Channel(int id)
			{
				Id = id;
				PortName = "COM" + (id + 1);
			}
		}

		private static readonly Channel[] s_Channels = new Channel[256];
		private static readonly Encoding s_Latin1 = Encoding.GetEncoding(28591);
		private static int s_Yield;
		private static ThreadPriority s_Priority = ThreadPriority.Normal;

		private static Channel Get(int Com)
		{
			if (Com < 0 || Com >= s_Channels.Length) return null;
			lock (s_Channels)
			{
				if (s_Channels[Com] == null) s_Channels[Com] = new Channel(Com);
				return s_Channels[Com];
			}
		}

		private static Channel Open(int Com)
		{
			Channel ch = Get(Com);
			return ch != null && ch.Valid ? ch : null;
		}

		private static bool IsSerial(Channel ch)
		{
			return ch.ComType <= 1;
		}

		#region port names

		/// <summary>
		/// The device file of a port name: COMn as SUPERCOM_COMn says, else /dev/ttyS(n-1); other
		/// names are device files themselves.
		/// </summary>
		private static string DevicePath(string name)
		{
			int n;
			if (name.StartsWith("COM", StringComparison.OrdinalIgnoreCase) && int.TryParse(name.Substring(3), out n) && n > 0)
			{
				string mapped = Environment.GetEnvironmentVariable("SUPERCOM_COM" + n);
				return string.IsNullOrEmpty(mapped) ? "/dev/ttyS" + (n - 1) : mapped;
			}
			return name;
		}

		/// <summary>
		/// Takes over the name given to ComSetCOMName for this channel.
		/// </summary>
		private static void TakeComName(Channel ch, bool clear)
		{
			string name = Marshal.PtrToStringAnsi(Native.ComGetCOMName());
			if (!string.IsNullOrEmpty(name)) ch.PortName = name;
			if (clear) Native.ComSetCOMName("");
		}

		/// <summary>
		/// The serial ports as COM names: those mapped by SUPERCOM_COMn and those the system has.
		/// </summary>
		public static string[] GetPortNames()
		{
			SortedDictionary<int, string> names = new SortedDictionary<int, string>();
			foreach (System.Collections.DictionaryEntry e in Environment.GetEnvironmentVariables())
			{
				string key = (string)e.Key;
				int n;
				if (key.StartsWith("SUPERCOM_COM") && int.TryParse(key.Substring(12), out n) && n > 0)
					names[n] = "COM" + n;
			}
			foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
			{
				int n;
				if (port.StartsWith("COM") && int.TryParse(port.Substring(3), out n)) names[n] = port;
				else if (port.StartsWith("/dev/ttyS") && int.TryParse(port.Substring(9), out n)) names[n + 1] = "COM" + (n + 1);
			}
			return new List<string>(names.Values).ToArray();
		}

		#endregion

		#region channel

		public static int ComValid(int Com)
		{
			return Open(Com) != null ? 1 : 0;
		}

		public static int ComResult(int Com)
		{
			Channel ch = Get(Com);
			return ch == null ? -1 : ch.Result;
		}

		/// <summary>
		/// 0 the port is not there, 1 it is there and free, 2 it is there and in use.
		/// </summary>
		public static int ComPortPresent(int Com)
		{
			Channel ch = Get(Com);
			if (ch == null || !IsSerial(ch)) return 0;
			TakeComName(ch, false);
			string path = DevicePath(ch.PortName);
			if (!File.Exists(path)) return 0;
			lock (s_Channels)
			{
				foreach (Channel other in s_Channels)
				{
					if (other != null && other != ch && other.Fd >= 0 && DevicePath(other.PortName) == path) return 2;
				}
			}
			return 1;
		}

		public static int ComGetSetConfig(int Com, ref TRS232PARAM Config)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if ((Config.wFlags & 256) != 0) ch.ComType = Config.ComType;
			if ((Config.wFlags & 512) != 0) Config.ComType = ch.ComType;
			return 1;
		}

		public static int ComGetSetConfig(int Com, ref TSOCKETPARAMS Config)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if ((Config.wFlags & 256) != 0) ch.ComType = Config.ComType;
			if ((Config.wFlags & 1) != 0 && Config.szIP != null) CopyByteArrayToString(ref ch.IP, Config.szIP);
			if ((Config.wFlags & 2) != 0) ch.Port = Config.wPort;
			if ((Config.wFlags & 16) != 0) ch.MaxServerConnections = Config.MaxServerConnections;
			if ((Config.wFlags & 512) != 0) Config.ComType = ch.ComType;
			if ((Config.wFlags & 4) != 0) CopyStringToByteArray(ref Config.szIP, ch.IP);
			if ((Config.wFlags & 8) != 0) Config.wPort = ch.Port;
			if ((Config.wFlags & 32) != 0) Config.MaxServerConnections = ch.MaxServerConnections;
			return 1;
		}

		public static int ComGetSetConfig(int Com, ref TCAPIPARAMS Config)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if ((Config.wFlags & 256) != 0) ch.ComType = Config.ComType;
			if ((Config.wFlags & 1) != 0 && Config.szOwnExtension != null) CopyByteArrayToString(ref ch.OwnExtension, Config.szOwnExtension);
			if ((Config.wFlags & 2) != 0) ch.Controller = Config.dwController;
			if ((Config.wFlags & 4) != 0) ch.CipValue = Config.wCIP_Value;
			if ((Config.wFlags & 8) != 0) ch.CipMask = Config.dwCIP_Mask;
			if ((Config.wFlags & 512) != 0) Config.ComType = ch.ComType;
			if ((Config.wFlags & 64) != 0) CopyStringToByteArray(ref Config.szOwnExtension, ch.OwnExtension);
			if ((Config.wFlags & 128) != 0) Config.dwController = ch.Controller;
			if ((Config.wFlags & 1024) != 0) Config.wCIP_Value = ch.CipValue;
			if ((Config.wFlags & 2048) != 0) Config.dwCIP_Mask = ch.CipMask;
			return 1;
		}

		/// <summary>
		/// Opens the channel: a serial line opens its port; a TCP/IP client opens at RS_ConnectEx.
		/// TAPI, ISDN and socket servers are not served (ComResult -1). Returns 1 when open.
		/// </summary>
		public static int ComInit(int Com)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if (ch.Valid) ComReset(Com);
			ch.Result = -1;
			if (IsSerial(ch))
			{
				TakeComName(ch, true);
				int fd = Native.scx_open(DevicePath(ch.PortName));
				if (fd < 0) return 0;
				ch.Fd = fd;
				Native.scx_set_state(fd, ch.Baud, ch.Data, ch.Parity, ch.Stop, ch.Flow);
			}
			else if (ch.ComType != ComTypeSocketClient)
			{
				return 0;
			}
			ch.Rx.Clear();
			ch.Cancel = false;
			ch.Result = 0;
			ch.Valid = true;
			return 1;
		}

		/// <summary>
		/// Opens a serial channel on a file descriptor the caller has.
		/// </summary>
		public static int ComInithCom(int Com, IntPtr hCom)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if (ch.Valid) ComReset(Com);
			ch.Fd = hCom.ToInt32();
			ch.Rx.Clear();
			ch.Cancel = false;
			ch.Result = 0;
			ch.Valid = true;
			return 1;
		}

		public static IntPtr ComGethCom(int Com)
		{
			Channel ch = Open(Com);
			if (ch == null) return IntPtr.Zero;
			if (ch.Socket != null) return ch.Socket.Handle;
			return ch.Fd >= 0 ? new IntPtr(ch.Fd) : IntPtr.Zero;
		}

		/// <summary>
		/// Closes the channel and its line; its settings stay.
		/// </summary>
		public static int ComReset(int Com)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			ch.Cancel = true;
			lock (ch)
			{
				bool connected = ch.ConnectState == StateReady;
				CloseLine(ch);
				ch.Valid = false;
				ch.ModemLine = false;
				ch.Rx.Clear();
				ch.Triggers.Clear();
				ch.Signaled = null;
				if (connected) RaiseEvent(ch, EvCd);
				ch.EventProc = null;
			}
			return 1;
		}

		private static void CloseLine(Channel ch)
		{
			if (ch.Fd >= 0) Native.scx_close(ch.Fd);
			ch.Fd = -1;
			if (ch.Socket != null) ch.Socket.Close();
			ch.Socket = null;
			ch.ConnectState = StateNone;
		}

		public static int ComSetState(int Com, int Baud, byte Data, byte Parity, byte Stop, byte Flow)
		{
			Channel ch = Get(Com);
			if (ch == null || !IsSerial(ch)) return 0;
			ch.Baud = Baud;
			ch.Data = Data;
			ch.Parity = Parity;
			ch.Stop = Stop;
			ch.Flow = Flow;
			if (ch.Fd >= 0) Native.scx_set_state(ch.Fd, Baud, Data, Parity, Stop, Flow);
			return 1;
		}

		public static int ComGetState(int Com, ref int Baud, ref byte Data, ref byte Stop, ref byte Parity, ref byte Flow)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			Baud = ch.Baud;
			Data = ch.Data;
			Stop = ch.Stop;
			Parity = ch.Parity;
			Flow = ch.Flow;
			return 1;
		}

		public static int ComGetInfo(int Com, ref TCAPIINFO Info)
		{
			return 0;
		}

		public static int ComGetInfo(int Com, ref TSOCKETINFO Info)
		{
			Channel ch = Open(Com);
			if (ch == null || ch.Socket == null) return 0;
			System.Net.IPEndPoint remote = (System.Net.IPEndPoint)ch.Socket.RemoteEndPoint;
			CopyStringToByteArray(ref Info.szIP, remote.Address.ToString());
			Info.wPort = (short)remote.Port;
			Info.hCom = ch.Socket.Handle;
			return 1;
		}

		#endregion

		#region receive and send

		/// <summary>
		/// Moves what the line has received into the receive buffer, waiting up to timeout ms for
		/// the first bytes. False when the line is gone.
		/// </summary>
		private static bool Pump(Channel ch, int timeout)
		{
			byte[] buf = new byte[4096];
			int events = 0;
			bool alive = true;
			lock (ch)
			{
				for (;;)
				{
					int n;
					if (ch.Fd >= 0)
					{
						n = Native.scx_read(ch.Fd, buf, buf.Length, timeout);
						if (n < 0) alive = false;
					}
					else if (ch.Socket != null)
					{
						try
						{
							n = ch.Socket.Poll(timeout * 1000, SelectMode.SelectRead) ? ch.Socket.Receive(buf) : -1;
							if (n == 0) throw new SocketException();
						}
						catch (Exception)
						{
							if (ch.ConnectState == StateReady) events |= EvCd;
							CloseLine(ch);
							n = -1;
							alive = false;
						}
					}
					else
					{
						n = -1;
						alive = false;
					}
					if (n <= 0) break;
					events |= Received(ch, buf, n);
					timeout = 0;
				}
			}
			foreach (int e in new int[] { EvChar, EvTrigger, EvRxCount, EvCd })
			{
				if ((events & e) != 0) RaiseEvent(ch, e);
			}
			return alive;
		}

		/// <summary>
		/// Adds received bytes to the receive buffer; gives the events they cause.
		/// </summary>
		private static int Received(Channel ch, byte[] buf, int n)
		{
			int events = 0;
			for (int i = 0; i < n; i++)
			{
				byte b = buf[i];
				if (b == 0 && (ch.Filter & FilterRxStripNull) != 0) continue;
				if (b == 0xFF && (ch.Filter & FilterRxStripFF) != 0 && ch.Rx.Count > 0 && ch.Rx[ch.Rx.Count - 1] == 0xFF) continue;
				ch.Rx.Add(b);
				if (b == ch.EventChar) events |= EvChar;
				foreach (byte[] t in ch.Triggers)
				{
					if (EndsWith(ch.Rx, t))
					{
						ch.Signaled = t;
						events |= EvTrigger;
					}
				}
			}
			if (ch.EventData.dwXThreshold > 0 && ch.Rx.Count >= ch.EventData.dwXThreshold) events |= EvRxCount;
			return events;
		}

		private static bool EndsWith(List<byte> data, byte[] tail)
		{
			if (tail.Length == 0 || data.Count < tail.Length) return false;
			for (int i = 0; i < tail.Length; i++)
			{
				if (data[data.Count - tail.Length + i] != tail[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// Takes up to Count received bytes into Buffer, from offset.
		/// </summary>
		private static int Take(Channel ch, byte[] Buffer, int offset, int Count)
		{
			lock (ch)
			{
				int n = Math.Min(Count, ch.Rx.Count);
				ch.Rx.CopyTo(0, Buffer, offset, n);
				ch.Rx.RemoveRange(0, n);
				return n;
			}
		}

		/// <summary>
		/// Waits until Count bytes have been received or the timeout is over.
		/// </summary>
		private static void WaitFor(Channel ch, int Count, int Timeout)
		{
			int start = Environment.TickCount;
			for (;;)
			{
				int left = Timeout - (Environment.TickCount - start);
				if (ch.Rx.Count >= Count || left <= 0) return;
				if (!Pump(ch, Math.Min(left, 50))) return;
			}
		}

		private static int Write(Channel ch, byte[] Buffer, int offset, int Count)
		{
			if (Count <= 0) return 0;
			byte[] data = new byte[Count];
			Array.Copy(Buffer, offset, data, 0, Count);
			if (ch.Filter != 0) data = FilterOut(ch, data);
			try
			{
				if (ch.Fd >= 0) return Native.scx_write(ch.Fd, data, data.Length) == data.Length ? Count : 0;
				if (ch.Socket != null) return ch.Socket.Send(data) == data.Length ? Count : 0;
			}
			catch (Exception)
			{
			}
			return 0;
		}

		private static byte[] FilterOut(Channel ch, byte[] data)
		{
			List<byte> o = new List<byte>(data.Length);
			foreach (byte b in data)
			{
				if (b == 0 && (ch.Filter & FilterTxStripNull) != 0) continue;
				o.Add(b);
				if (b == 0xFF && (ch.Filter & FilterTxDoubleFF) != 0) o.Add(0xFF);
				if (b == 13 && (ch.Filter & FilterTxAddNull) != 0) o.Add(0);
			}
			return o.ToArray();
		}

		/// <summary>
		/// Queue 0 the receive buffer, 1 the send buffer.
		/// </summary>
		public static int ComBufCount(int Com, int Queue)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			if (Queue != 0) return ch.Fd >= 0 ? Native.scx_out_count(ch.Fd) : 0;
			Pump(ch, 0);
			return ch.Rx.Count;
		}

		public static int ComBufClear(int Com, int Queue)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			if (Queue != 0)
			{
				if (ch.Fd >= 0) Native.scx_flush(ch.Fd, 1);
				return 1;
			}
			lock (ch)
			{
				Pump(ch, 0);
				ch.Rx.Clear();
			}
			return 1;
		}

		public static int ComReadEx(int Com, byte[] Buffer, int Count)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			Pump(ch, 0);
			return Take(ch, Buffer, 0, Math.Min(Count, Buffer.Length));
		}

		public static int ComWriteEx(int Com, byte[] Buffer, int Count)
		{
			Channel ch = Open(Com);
			return ch == null ? 0 : Write(ch, Buffer, 0, Math.Min(Count, Buffer.Length));
		}

		/// <summary>
		/// Waits up to Timeout ms until Count bytes are there and reads them (or what came).
		/// </summary>
		public static int ReadBuffer(int Com, byte[] Buffer, int offset, int Timeout, int Count)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			WaitFor(ch, Count, Timeout);
			return Take(ch, Buffer, offset, Count);
		}

		public static int WriteBuffer(int Com, byte[] Buffer, int offset, int Timeout, int Count)
		{
			Channel ch = Open(Com);
			return ch == null ? 0 : Write(ch, Buffer, offset, Count);
		}

		/// <summary>
		/// One byte within Timeout ms: 1, else 0.
		/// </summary>
		public static int RS_RXInTime(int Com, ref byte Data, int Timeout)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			WaitFor(ch, 1, Timeout);
			byte[] b = new byte[1];
			if (Take(ch, b, 0, 1) != 1) return 0;
			Data = b[0];
			return 1;
		}

		/// <summary>
		/// Collects a data packet: from Start (if given) up to Stop (if given) or LimitLen bytes.
		/// Returns 1 for a whole packet, 0 when Timeout (ms) ran out; Length is what came.
		/// </summary>
		public static int RS_GetDataPacket(int Com, byte[] Buffer, ref int Length, byte[] Start, int StartLen, byte[] Stop, int StopLen, int LimitLen, ref int Timeout)
		{
			Channel ch = Open(Com);
			int begin = Environment.TickCount;
			List<byte> packet = new List<byte>();
			bool started = StartLen == 0;
			int result = 0;
			while (ch != null && Timeout > 0 && Environment.TickCount - begin < Timeout)
			{
				byte[] b = new byte[1];
				if (Take(ch, b, 0, 1) == 0)
				{
					if (!Pump(ch, 50)) break;
					continue;
				}
				packet.Add(b[0]);
				if (!started)
				{
					if (!EndsWith(packet, Sub(Start, StartLen))) continue;
					started = true;
				}
				if ((StopLen > 0 && EndsWith(packet, Sub(Stop, StopLen))) || (LimitLen > 0 && packet.Count >= LimitLen) || packet.Count >= Length)
				{
					result = 1;
					break;
				}
			}
			Length = Math.Min(packet.Count, Buffer.Length);
			packet.CopyTo(0, Buffer, 0, Length);
			return result;
		}

		private static byte[] Sub(byte[] a, int n)
		{
			byte[] r = new byte[n];
			Array.Copy(a, r, n);
			return r;
		}

		public static bool SCOM_DP_OK(int Result)
		{
			return Result == 1;
		}

		/// <summary>
		/// Triggers: Mode 65536 adds Trigger, 131072 deletes it, 262144 clears all; 524288 gives
		/// the trigger signaled last (Buffer, Count) and returns 1 if there was one.
		/// </summary>
		public static int RS_WaitString(int Com, byte[] Buffer, ref int Count, IntPtr Trigger, IntPtr TriggerLen, IntPtr Reserved, int Mode)
		{
			Channel ch = Open(Com);
			if (ch == null || (Mode & 524288) == 0) return 0;
			Pump(ch, 0);
			byte[] s;
			lock (ch)
			{
				s = ch.Signaled;
				ch.Signaled = null;
			}
			if (s == null)
			{
				Count = 0;
				return 0;
			}
			Count = Math.Min(s.Length, Math.Min(Count, Buffer.Length));
			Array.Copy(s, Buffer, Count);
			return 1;
		}

		public static int RS_WaitString(int Com, IntPtr Buffer, IntPtr Count, byte[] Trigger, int TriggerLen, IntPtr Reserved, int Mode)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			byte[] t = Sub(Trigger, TriggerLen);
			lock (ch)
			{
				if ((Mode & 65536) != 0) ch.Triggers.Add(t);
				if ((Mode & 131072) != 0) ch.Triggers.RemoveAll(x => s_Latin1.GetString(x) == s_Latin1.GetString(t));
			}
			return 1;
		}

		public static int RS_WaitString(int Com, IntPtr Buffer, IntPtr Count, IntPtr Trigger, IntPtr TriggerLen, IntPtr Reserved, int Mode)
		{
			Channel ch = Open(Com);
			if (ch == null || (Mode & 262144) == 0) return 0;
			lock (ch)
			{
				ch.Triggers.Clear();
				ch.Signaled = null;
			}
			return 1;
		}

		#endregion

		#region settings of an open line

		public static int ComSetBufSize(int Com, int InSize, int OutSize)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			ch.InBufSize = InSize;
			ch.OutBufSize = OutSize;
			return 1;
		}

		public static int ComBufSize(int Com, int Queue)
		{
			Channel ch = Get(Com);
			return ch == null ? 0 : Queue == 0 ? ch.InBufSize : ch.OutBufSize;
		}

		public static int ComSetXONXOFFChars(int Com, byte Xon, byte Xoff)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			ch.XonChar = Xon;
			ch.XoffChar = Xoff;
			return 1;
		}

		/// <summary>
		/// XON in the low byte, XOFF in the high byte.
		/// </summary>
		public static int ComGetXONXOFFChars(int Com)
		{
			Channel ch = Get(Com);
			return ch == null ? 0 : ch.XonChar | (ch.XoffChar << 8);
		}

		/// <summary>
		/// Mask -1 only returns the mask.
		/// </summary>
		public static int ComGetSetEventMask(int Com, int Mask, byte EventChar)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if (Mask != -1)
			{
				ch.EventMask = Mask;
				ch.EventChar = EventChar;
			}
			return ch.EventMask;
		}

		public static int ComGetSetEventMaskEx(int Com, int Mask, ref TEVENTDATA EventData)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			if (Mask == -1)
			{
				EventData = ch.EventData;
			}
			else
			{
				ch.EventMask = Mask;
				ch.EventData = EventData;
			}
			return ch.EventMask;
		}

		/// <summary>
		/// Mode 1 sets the filters (DataFilter flags), 2 clears them.
		/// </summary>
		public static int ComFilterInit(int Com, int Filter, int Mode)
		{
			Channel ch = Get(Com);
			if (ch == null) return 0;
			ch.Filter = Mode == 1 ? Filter : 0;
			return 1;
		}

		/// <summary>
		/// UART FIFOs are the driver's business on this system: nothing to set.
		/// </summary>
		public static int ComEnableFIFO(int Com, int Level)
		{
			return ComValid(Com);
		}

		public static int ComDisableFIFO(int Com)
		{
			return ComValid(Com);
		}

		/// <summary>
		/// Priority (Priority enum) of the stand-in's connect threads; gives back the former one.
		/// </summary>
		public static int ComGetSetPriority(ref byte Priority)
		{
			byte former = (byte)s_Priority;
			s_Priority = (ThreadPriority)Math.Min(4, Priority == 15 ? 2 : (int)Priority);
			Priority = former;
			return 1;
		}

		public static int RS_SetYieldState(int State)
		{
			int former = s_Yield;
			s_Yield = State;
			return former;
		}

		public static int RS_GetYieldState()
		{
			return s_Yield;
		}

		public static void RS_Delay(int Milliseconds)
		{
			if (s_Yield == 0)
			{
				Thread.Sleep(Milliseconds);
				return;
			}
			int start = Environment.TickCount;
			while (Environment.TickCount - start < Milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		#endregion

		#region modem lines

		private static int Lines(int Com)
		{
			Channel ch = Open(Com);
			return ch == null || ch.Fd < 0 ? 0 : Native.scx_get_lines(ch.Fd);
		}

		private static int SetLine(int Com, int Line, bool On)
		{
			Channel ch = Open(Com);
			if (ch == null || ch.Fd < 0) return 0;
			Native.scx_set_line(ch.Fd, Line, On ? 1 : 0);
			return 1;
		}

		public static int ComStateCTS(int Com) { return (Lines(Com) & LineCts) != 0 ? 1 : 0; }
		public static int ComStateDSR(int Com) { return (Lines(Com) & LineDsr) != 0 ? 1 : 0; }
		public static int ComStateRTS(int Com) { return (Lines(Com) & LineRts) != 0 ? 1 : 0; }
		public static int ComStateDTR(int Com) { return (Lines(Com) & LineDtr) != 0 ? 1 : 0; }
		public static int ComRTSOn(int Com) { return SetLine(Com, LineRts, true); }
		public static int ComRTSOff(int Com) { return SetLine(Com, LineRts, false); }
		public static int ComDTROn(int Com) { return SetLine(Com, LineDtr, true); }
		public static int ComDTROff(int Com) { return SetLine(Com, LineDtr, false); }

		public static int ComBreakOn(int Com)
		{
			Channel ch = Open(Com);
			if (ch == null || ch.Fd < 0) return 0;
			Native.scx_break(ch.Fd, 1);
			ch.Break = true;
			return 1;
		}

		public static int ComBreakOff(int Com)
		{
			Channel ch = Open(Com);
			if (ch == null || ch.Fd < 0) return 0;
			Native.scx_break(ch.Fd, 0);
			ch.Break = false;
			return 1;
		}

		/// <summary>
		/// 1 while there is a carrier: a modem or TCP/IP connection, or the CD line of a serial port.
		/// </summary>
		public static int RS_Carrier(int Com)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			if (ch.ConnectState == StateReady) return 1;
			return (Lines(Com) & LineCd) != 0 ? 1 : 0;
		}

		#endregion

		#region connect

		public static int RS_ConnectState(int Com)
		{
			Channel ch = Get(Com);
			return ch == null ? StateNone : ch.ConnectState;
		}

		/// <summary>
		/// Connects a modem (serial channel: InitString and the dial command in Address, as AT
		/// commands) or a TCP/IP client (Address "ip:port") within Timeout ms. The connect procedure
		/// hears each step and may stop the connect by returning 0. With OwnThread the connect runs
		/// in a thread of its own and this returns at once. Result gets the modem's connect message.
		/// Returns 0, 2 when stopped, 4 when failed.
		/// </summary>
		public static int RS_ConnectEx(int Com, int Timeout, int Mode, byte[] Result, IntPtr ConnectProc, byte[] InitString, byte[] Address, byte OwnThread)
		{
			Channel ch = Open(Com);
			if (ch == null) return ConnectResultFailed;
			PCONNECTINFOPROC proc = ConnectProc == IntPtr.Zero ? null :
				(PCONNECTINFOPROC)Marshal.GetDelegateForFunctionPointer(ConnectProc, typeof(PCONNECTINFOPROC));
			string init = "", address = "";
			if (InitString != null) CopyByteArrayToString(ref init, InitString);
			if (Address != null) CopyByteArrayToString(ref address, Address);
			ch.Cancel = false;
			ch.ConnectState = StateWaiting;
			if (OwnThread == 0) return Connect(ch, Timeout, Result, proc, init, address);
			Thread t = new Thread(() => Connect(ch, Timeout, Result, proc, init, address));
			t.IsBackground = true;
			t.Priority = s_Priority;
			t.Start();
			return 0;
		}

		private static int Connect(Channel ch, int Timeout, byte[] Result, PCONNECTINFOPROC proc, string init, string address)
		{
			int end = Environment.TickCount + Timeout;
			if (ch.ComType == ComTypeSocketClient)
			{
				if (!Notify(ch, proc, ConnectConnecting)) return Stopped(ch, proc);
				if (!ConnectSocket(ch, address, Timeout)) return Failed(ch, proc);
			}
			else if (IsSerial(ch))
			{
				if (!Notify(ch, proc, ConnectInit)) return Stopped(ch, proc);
				if (init.Trim() != "")
				{
					WriteText(ch, init.Trim() + "\r");
					string reply = WaitModemLine(ch, end, proc);
					while (reply != null && reply != "OK" && reply != "ERROR") reply = WaitModemLine(ch, end, proc);
					if (reply != "OK") return ch.Cancel ? Stopped(ch, proc) : Failed(ch, proc);
				}
				if (!Notify(ch, proc, ConnectDialing)) return Stopped(ch, proc);
				WriteText(ch, address.Trim() + "\r");
				if (!Notify(ch, proc, ConnectConnecting)) return Stopped(ch, proc);
				for (;;)
				{
					string reply = WaitModemLine(ch, end, proc);
					if (reply == null) return ch.Cancel ? Stopped(ch, proc) : Failed(ch, proc);
					if (reply.StartsWith("CONNECT"))
					{
						ch.ConnectState = StateConnectString;
						if (Result != null) CopyStringToByteArray(ref Result, reply);
						break;
					}
					if (reply == "NO CARRIER" || reply == "BUSY" || reply == "NO DIALTONE" || reply == "NO ANSWER" || reply == "ERROR") return Failed(ch, proc);
				}
				ch.ModemLine = true;
			}
			else
			{
				return Failed(ch, proc);
			}
			ch.ConnectState = StateReady;
			RaiseEvent(ch, EvCd);
			Notify(ch, proc, ConnectOk);
			return 0;
		}

		private static bool ConnectSocket(Channel ch, string address, int Timeout)
		{
			int colon = address.LastIndexOf(':');
			int port;
			if (colon < 0 || !int.TryParse(address.Substring(colon + 1), out port)) return false;
			Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				IAsyncResult ar = s.BeginConnect(address.Substring(0, colon), port, null, null);
				if (!ar.AsyncWaitHandle.WaitOne(Timeout) || ch.Cancel)
				{
					s.Close();
					return false;
				}
				s.EndConnect(ar);
				s.NoDelay = true;
			}
			catch (Exception)
			{
				s.Close();
				return false;
			}
			lock (ch)
			{
				if (!ch.Valid)
				{
					s.Close();
					return false;
				}
				ch.Socket = s;
			}
			return true;
		}

		/// <summary>
		/// The next text line from the modem, null when the time is over or the connect was stopped.
		/// Each line is passed on to the connect procedure as info.
		/// </summary>
		private static string WaitModemLine(Channel ch, int end, PCONNECTINFOPROC proc)
		{
			for (;;)
			{
				if (ch.Cancel || !ch.Valid) return null;
				string line = null;
				lock (ch)
				{
					int eol = ch.Rx.FindIndex(b => b == '\r' || b == '\n');
					if (eol >= 0)
					{
						line = s_Latin1.GetString(ch.Rx.GetRange(0, eol).ToArray()).Trim();
						ch.Rx.RemoveRange(0, eol + 1);
					}
				}
				if (line == "") continue;
				if (line != null)
				{
					if (Notify(ch, proc, ConnectInfo)) return line;
					ch.Cancel = true;
					return null;
				}
				int left = end - Environment.TickCount;
				if (left <= 0) return null;
				Pump(ch, Math.Min(left, 100));
			}
		}

		private static void WriteText(Channel ch, string text)
		{
			byte[] b = s_Latin1.GetBytes(text);
			Write(ch, b, 0, b.Length);
		}

		private static int Stopped(Channel ch, PCONNECTINFOPROC proc)
		{
			ch.Cancel = true;
			if (ch.Fd >= 0) WriteText(ch, "\r");
			Notify(ch, proc, ConnectUserBreak);
			Failed(ch, proc);
			return ConnectResultBreak;
		}

		private static int Failed(Channel ch, PCONNECTINFOPROC proc)
		{
			ch.ConnectState = StateNone;
			Notify(ch, proc, ConnectFailed);
			return ConnectResultFailed;
		}

		/// <summary>
		/// Tells the connect procedure; false when it asks to stop.
		/// </summary>
		private static bool Notify(Channel ch, PCONNECTINFOPROC proc, int action)
		{
			if (proc == null) return !ch.Cancel;
			return Deliver(ch, 2, () => proc((byte)ch.Id, (short)action, 0, IntPtr.Zero)) != 0 && !ch.Cancel;
		}

		/// <summary>
		/// Hangs up by dropping DTR (modem) or closing the socket (TCP/IP).
		/// </summary>
		public static int RSH_HangUp(int Com)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			ch.Cancel = true;
			bool connected = ch.ConnectState == StateReady;
			if (ch.Fd >= 0)
			{
				Native.scx_set_line(ch.Fd, LineDtr, 0);
				Thread.Sleep(200);
				Native.scx_set_line(ch.Fd, LineDtr, 1);
				ch.ConnectState = StateNone;
			}
			else
			{
				lock (ch) CloseLine(ch);
			}
			if (connected) RaiseEvent(ch, EvCd);
			return 1;
		}

		/// <summary>
		/// Hangs up a modem by its commands ("+++" with a second of quiet before and after, then
		/// ATH0); closes a TCP/IP connection.
		/// </summary>
		public static int RS_HangUp(int Com)
		{
			Channel ch = Open(Com);
			if (ch == null) return 0;
			ch.Cancel = true;
			bool connected = ch.ConnectState == StateReady;
			if (ch.Fd >= 0 && ch.ModemLine)
			{
				Thread.Sleep(1000);
				WriteText(ch, "+++");
				Thread.Sleep(1000);
				WriteText(ch, "ATH0\r");
				WaitFor(ch, int.MaxValue, 500);
				ch.ModemLine = false;
				ch.ConnectState = StateNone;
			}
			else if (ch.Socket != null)
			{
				lock (ch) CloseLine(ch);
			}
			if (connected) RaiseEvent(ch, EvCd);
			return 1;
		}

		#endregion

		#region events

		/// <summary>
		/// Sets the procedure called with the channel's events (a function pointer); gives back the
		/// one set before.
		/// </summary>
		public static PUSEREVENTPROC ComGetSetEventProc(int Com, IntPtr EventProc)
		{
			return ComGetSetEventProc(Com, EventProc == IntPtr.Zero ? null :
				(PUSEREVENTPROC)Marshal.GetDelegateForFunctionPointer(EventProc, typeof(PUSEREVENTPROC)));
		}

		public static PUSEREVENTPROC ComGetSetEventProc(int Com, PUSEREVENTPROC EventProc)
		{
			Channel ch = Get(Com);
			if (ch == null) return null;
			PUSEREVENTPROC former = ch.EventProc;
			ch.EventProc = EventProc;
			return former;
		}

		/// <summary>
		/// Kind 1 comm events, 2 connect, 4 file transfer: with a window the procedures of that kind
		/// are called on the window's thread; without one (and a null procedure) that ends. Returns
		/// the procedure pointer to use.
		/// </summary>
		public static IntPtr ComDelegate(int Com, int Kind, IntPtr Window, IntPtr Proc)
		{
			Channel ch = Get(Com);
			if (ch == null || Kind < 0 || Kind >= ch.Windows.Length) return IntPtr.Zero;
			ch.Windows[Kind] = Proc == IntPtr.Zero ? IntPtr.Zero : Window;
			return Proc;
		}

		public static IntPtr ComDelegate(int Com, int Kind, IntPtr Window, PUSEREVENTPROC Proc)
		{
			return ComDelegate(Com, Kind, Window, Proc == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(Proc));
		}

		public static IntPtr ComDelegate(int Com, int Kind, IntPtr Window, PFILEINFOPROC Proc)
		{
			return ComDelegate(Com, Kind, Window, Proc == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(Proc));
		}

		public static IntPtr ComDelegate(int Com, int Kind, IntPtr Window, PCONNECTINFOPROC Proc)
		{
			return ComDelegate(Com, Kind, Window, Proc == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(Proc));
		}

		private static void RaiseEvent(Channel ch, int Event)
		{
			PUSEREVENTPROC proc = ch.EventProc;
			if (proc == null || (ch.EventMask & Event) == 0) return;
			Deliver(ch, 1, () => proc((byte)ch.Id, Event));
		}

		private static int Deliver(Channel ch, int Kind, Func<int> call)
		{
			Control window = ch.Windows[Kind] == IntPtr.Zero ? null : Control.FromHandle(ch.Windows[Kind]);
			if (window != null && window.InvokeRequired) return (int)window.Invoke(call);
			return call();
		}

		#endregion

		#region not served: TAPI, file transfer

		/// <summary>
		/// There are no TAPI devices: with DeviceId -1 the count (0), else -1.
		/// </summary>
		public static int RS_TAPIGetDeviceName(int Com, int DeviceId, IntPtr Name, IntPtr Length)
		{
			return DeviceId == -1 ? 0 : -1;
		}

		public static int RS_TAPIGetDeviceName(int Com, int DeviceId, byte[] Name, ref int Length)
		{
			return -1;
		}

		/// <summary>
		/// The file transfer protocols are not part of the stand-in: nothing is queued, and the
		/// error code says so.
		/// </summary>
		public static int RS_TXFileEx(int Com, short Protocol, byte[] FileName, IntPtr FileProc)
		{
			Channel ch = Get(Com);
			if (ch != null) ch.FileError = -1;
			return 0;
		}

		public static int RS_RXFileEx(int Com, short Protocol, byte[] FileName, IntPtr FileProc)
		{
			return RS_TXFileEx(Com, Protocol, FileName, FileProc);
		}

		public static int TFQ_Clear(int Com)
		{
			return ComValid(Com);
		}

		public static int TFQ_QueueCount(int Com)
		{
			return 0;
		}

		public static long TFQ_QueueFileSize(int Com)
		{
			return 0;
		}

		public static int TFQ_GetErrorCode(int Com)
		{
			Channel ch = Get(Com);
			return ch == null ? 0 : ch.FileError;
		}

		#endregion

		#region helpers

		public static int ComGetSysTime()
		{
			return Environment.TickCount;
		}

		public static int ComGetElapsedTime(int Start)
		{
			return Environment.TickCount - Start;
		}

		public static bool ToBool(int Value)
		{
			return Value != 0;
		}

		public static bool BitsSet(int Value, int Bits)
		{
			return (Value & Bits) == Bits;
		}

		public static int SetBits(int Value, int Bits)
		{
			return Value | Bits;
		}

		public static int ClearBits(int Value, int Bits)
		{
			return Value & ~Bits;
		}

		/// <summary>
		/// The text into a zero-ended byte array (made larger when it is too small).
		/// </summary>
		public static void CopyStringToByteArray(ref byte[] Target, string Text)
		{
			byte[] b = s_Latin1.GetBytes(Text ?? "");
			if (Target == null || Target.Length < b.Length + 1) Target = new byte[b.Length + 1];
			Array.Copy(b, Target, b.Length);
			Target[b.Length] = 0;
		}

		/// <summary>
		/// The zero-ended text in the byte array.
		/// </summary>
		public static void CopyByteArrayToString(ref string Target, byte[] Source)
		{
			if (Source == null)
			{
				Target = "";
				return;
			}
			int n = Array.IndexOf(Source, (byte)0);
			Target = s_Latin1.GetString(Source, 0, n < 0 ? Source.Length : n);
		}

		/// <summary>
		/// The text as bytes, without a zero at the end.
		/// </summary>
		public static byte[] StringToByteArray(string Text)
		{
			return s_Latin1.GetBytes(Text ?? "");
		}

		public static string ByteArrayToString(byte[] Data)
		{
			return Data == null ? "" : s_Latin1.GetString(Data);
		}

		#endregion
	}
}
