// Stand-in for the embedded device PcTool8620 talks to, written for PcTool8620: the lines the device
// is reached on (TCP on 127.0.0.1, and a pty made by socat for the serial and modem jobs) and the
// framing of the protocol (request 02|LEN|~LEN|TAN|CMD|data|CRC, reply 06 02|LEN|~LEN|TAN|data|CRC).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Device
{
	/// <summary>
	/// Runs the device: one shared state, served on a TCP listener and on a pty line.
	/// </summary>
	public sealed class DeviceServer : IDisposable
	{
		private readonly DeviceSettings m_Settings;
		private readonly DeviceState m_State;
		private TcpListener m_Listener;
		private Process m_Socat;
		private volatile bool m_Running;

		public DeviceServer(DeviceSettings settings)
		{
			m_Settings = settings;
			m_State = new DeviceState(settings);
		}

		/// <summary>
		/// The TCP port listened on (the real one when the settings give port 0), 0 when TCP is off.
		/// </summary>
		public int TcpPort { get; private set; }

		public DeviceState State
		{
			get { return m_State; }
		}

		public void Start()
		{
			m_Running = true;
			if (m_Settings["TcpAddress"] != "")
			{
				m_Listener = new TcpListener(IPAddress.Parse(m_Settings["TcpAddress"]), m_Settings.Int("TcpPort"));
				m_Listener.Start();
				TcpPort = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
				StartThread(AcceptLoop);
			}
			if (m_Settings["PtyLink"] != "")
			{
				StartSocat();
				StartThread(PtyLoop);
			}
		}

		public void Dispose()
		{
			m_Running = false;
			if (m_Listener != null) m_Listener.Stop();
			StopSocat();
		}

		private static void StartThread(ThreadStart start)
		{
			Thread t = new Thread(start);
			t.IsBackground = true;
			t.Start();
		}

		private void AcceptLoop()
		{
			while (m_Running)
			{
				TcpClient client;
				try { client = m_Listener.AcceptTcpClient(); }
				catch (SocketException) { return; }
				catch (ObjectDisposedException) { return; }
				StartThread(delegate
				{
					using (client)
					{
						NetworkStream stream = client.GetStream();
						Serve(stream, stream, new Connection(m_State, stream, false));
					}
				});
			}
		}

		/// <summary>
		/// socat makes the pty (its link is the port the program opens) and hands its bytes to our
		/// stdin/stdout; when this process ends, socat sees end of input, ends and removes the link.
		/// </summary>
		private void StartSocat()
		{
			string link = m_Settings["PtyLink"];
			if (File.Exists(link)) File.Delete(link);
			ProcessStartInfo psi = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " STDIO");
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			m_Socat = Process.Start(psi);
			for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
		}

		private void StopSocat()
		{
			if (m_Socat == null) return;
			try
			{
				m_Socat.StandardInput.Close();
				if (!m_Socat.WaitForExit(2000)) m_Socat.Kill();
			}
			catch (InvalidOperationException) { }
			m_Socat = null;
		}

		private void PtyLoop()
		{
			while (m_Running)
			{
				Process socat = m_Socat;
				Stream output = socat.StandardInput.BaseStream;
				Serve(socat.StandardOutput.BaseStream, output, new Connection(m_State, output, true));
				if (!m_Running) return;
				// socat ended on its own: make the line anew
				StopSocat();
				StartSocat();
			}
		}

		private void Serve(Stream input, Stream output, Connection conn)
		{
			byte[] buffer = new byte[4096];
			try
			{
				int n;
				while (m_Running && (n = input.Read(buffer, 0, buffer.Length)) > 0)
					conn.Receive(buffer, n);
			}
			catch (IOException) { }
			catch (ObjectDisposedException) { }
		}
	}

	/// <summary>
	/// CRC-16 CCITT (polynomial 0x1021) over TAN, CMD and data, as the program computes it.
	/// </summary>
	public static class Crc16
	{
		public const ushort Initial = 0xFFFF;

		public static ushort Compute(byte[] data, int offset, int count)
		{
			ushort crc = Initial;
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= (ushort)(data[i] << 8);
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
			}
			return crc;
		}
	}

	/// <summary>
	/// One line to the device: cuts the incoming bytes into request frames (and, on a modem line,
	/// AT command lines) and writes the replies.
	/// </summary>
	public class Connection
	{
		private const byte SOH = 0x02;
		private const byte ACK = 0x06;
		private const byte NAK = 0x15;

		private readonly DeviceState m_State;
		private readonly Stream m_Output;
		private readonly bool m_ModemLine;
		private readonly List<byte> m_Incoming = new List<byte>();

		/// <summary>
		/// Transfer state of this line (downloads, uploads, log listing).
		/// </summary>
		public readonly Transfers Transfers = new Transfers();

		public Connection(DeviceState state, Stream output, bool modemLine)
		{
			m_State = state;
			m_Output = output;
			m_ModemLine = modemLine;
		}

		public void Receive(byte[] data, int count)
		{
			for (int i = 0; i < count; i++) m_Incoming.Add(data[i]);

			while (m_Incoming.Count > 0)
			{
				if (m_Incoming[0] == SOH)
				{
					if (m_Incoming.Count < 5) return;
					int len = m_Incoming[1] | (m_Incoming[2] << 8);
					int lenNeg = m_Incoming[3] | (m_Incoming[4] << 8);
					if ((len ^ lenNeg) != 0xFFFF || len < 6)
					{
						m_Incoming.RemoveAt(0);
						Write(new byte[] { NAK });
						continue;
					}
					if (m_Incoming.Count < 5 + len) return;
					byte[] frame = m_Incoming.GetRange(0, 5 + len).ToArray();
					m_Incoming.RemoveRange(0, 5 + len);
					HandleFrame(frame, len);
				}
				else if (m_ModemLine && (m_Incoming[0] == 'A' || m_Incoming[0] == 'a' || m_Incoming[0] == '+'))
				{
					if (!HandleAtLine()) return;
				}
				else
				{
					m_Incoming.RemoveAt(0);
				}
			}
		}

		private void HandleFrame(byte[] frame, int len)
		{
			ushort crc = (ushort)(frame[frame.Length - 2] | (frame[frame.Length - 1] << 8));
			if (Crc16.Compute(frame, 5, len - 2) != crc)
			{
				Write(new byte[] { NAK });
				return;
			}
			ushort tan = (ushort)(frame[5] | (frame[6] << 8));
			ushort cmd = (ushort)(frame[7] | (frame[8] << 8));
			byte[] data = new byte[len - 6];
			Array.Copy(frame, 9, data, 0, data.Length);

			byte[] reply = m_State.Execute(this, cmd, data);

			byte[] packet = new byte[reply.Length + 10];
			int replyLen = reply.Length + 4;
			packet[0] = ACK;
			packet[1] = SOH;
			packet[2] = (byte)replyLen;
			packet[3] = (byte)(replyLen >> 8);
			packet[4] = (byte)~replyLen;
			packet[5] = (byte)(~replyLen >> 8);
			packet[6] = (byte)tan;
			packet[7] = (byte)(tan >> 8);
			Array.Copy(reply, 0, packet, 8, reply.Length);
			ushort sum = Crc16.Compute(packet, 6, reply.Length + 2);
			packet[packet.Length - 2] = (byte)sum;
			packet[packet.Length - 1] = (byte)(sum >> 8);
			Write(packet);
		}

		/// <summary>
		/// Answers one AT command line the way a modem does before it connects: ATD.. dials and
		/// connects, anything else is acknowledged; "+++" is the escape to command mode.
		/// Returns false while the line is not complete yet.
		/// </summary>
		private bool HandleAtLine()
		{
			if (m_Incoming[0] == '+')
			{
				if (m_Incoming.Count < 3) return false;
				bool escape = m_Incoming[1] == '+' && m_Incoming[2] == '+';
				m_Incoming.RemoveRange(0, escape ? 3 : 1);
				if (escape) WriteText("\r\nOK\r\n");
				return true;
			}
			int end = m_Incoming.FindIndex(b => b == '\r' || b == '\n');
			if (end < 0) return false;
			string line = Encoding.ASCII.GetString(m_Incoming.GetRange(0, end).ToArray()).Trim().ToUpperInvariant();
			m_Incoming.RemoveRange(0, end + 1);
			if (line.StartsWith("ATD"))
			{
				WriteText("\r\nCONNECT\r\n");
			}
			else
			{
				WriteText("\r\nOK\r\n");
			}
			return true;
		}

		private void WriteText(string text)
		{
			Write(Encoding.ASCII.GetBytes(text));
		}

		private void Write(byte[] bytes)
		{
			m_Output.Write(bytes, 0, bytes.Length);
			m_Output.Flush();
		}
	}
}
