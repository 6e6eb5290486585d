// Stand-in for the embedded device PcTool8620 talks to, written for PcTool8620: the device's own
// state and its answers to the commands of the program's MxCommands.cs (byte layouts as the
// program packs and unpacks them: 16/32-bit values low byte first, session id first).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Device
{
	/// <summary>
	/// Error codes the device answers with; those the program names have the values of its ECMDErrc.
	/// </summary>
	public static class Errc
	{
		public const byte OK = 0;
		public const byte NoCommand = 1;        // no registered command serves the request
		public const byte SessionInvalid = 2;
		public const byte LeftDateSet = 4;      // log file entry without a known start
		public const byte LastChunk = 5;        // upload: this is the last part of the file
		public const byte DataLessAlarm = 6;    // log file listing: no further file
		public const byte DataSetNotFound = 7;
		public const byte RightDateSet = 8;     // log file entry without a known end
		public const byte BothDateSet = 12;
	}

	/// <summary>
	/// File transfers running on one line.
	/// </summary>
	public class Transfers
	{
		public string DownloadFolder;
		public string DownloadName;
		public List<string> DownloadLines;
		public byte[] Upload;
		public int UploadPos;
		public List<string> LogList;
		public int LogIndex;
	}

	/// <summary>
	/// What the device knows: session, restart countdown, files kept in its data folder, data logs,
	/// display and keys. Shared by all lines; one command is answered at a time.
	/// </summary>
	public class DeviceState
	{
		private static readonly string[] s_FileFolders = { "config", "param", "calib" };
		private static readonly string[] s_Levels = { "Guest", "Operator", "Specialist", "Master", "Developer" };
		private static readonly Encoding s_Latin1 = Encoding.GetEncoding("iso-8859-1");

		private readonly DeviceSettings m_Settings;
		private readonly string m_Folder;
		private ushort m_Sid;
		private byte m_Level;
		private ushort m_NextSid = (ushort)new Random().Next(1, 0xFFFF);
		private DateTime? m_RestartAt;

		public readonly DataLogs Logs;
		public readonly Display Display;

		public DeviceState(DeviceSettings settings)
		{
			m_Settings = settings;
			m_Folder = settings.DataFolder;
			foreach (string f in s_FileFolders) Directory.CreateDirectory(Path.Combine(m_Folder, f));
			Logs = new DataLogs(Path.Combine(m_Folder, "logs"), settings);
			Display = new Display(settings);
		}

		/// <summary>
		/// Answers one request; returns the reply's data.
		/// </summary>
		public byte[] Execute(Connection c, ushort cmd, byte[] d)
		{
			lock (this)
			{
				switch (cmd)
				{
					case 0x0000:
						return new byte[] { (byte)m_Settings.Int("ProtocolMajor"), (byte)m_Settings.Int("ProtocolMinor") };
					case 0x0001:
						return U16(m_Settings.Int("MaxPacketLength"));
					case 0x0002:
						return Restart();
					case 0x0010:
						return Login(d[0], d[1] | (d[2] << 8));
					case 0x0020:
						return Join(U32(m_Settings.Int("DeviceId")), U32(m_Settings.Int("SerialNumber")));
					case 0x0021:
						return Join(U32(m_Settings.Int("FirmwareId")), new byte[] { (byte)m_Settings["FirmwareFlag"][0],
							(byte)m_Settings.Int("FirmwareMajor"), (byte)m_Settings.Int("FirmwareMinor") });
				}
				if (d.Length < 2) return new byte[] { Errc.NoCommand };

				// all other requests start with the session id
				ushort sid = (ushort)(d[0] | (d[1] << 8));
				bool valid = sid != 0 && sid == m_Sid;
				switch (cmd)
				{
					case 0x0012:
						return Join(U16(sid), new byte[] { valid ? m_Level : (byte)0 });
					case 0x0080:
						return Join(U16(sid), U16(Display.Width), U16(Display.Height));
				}
				if (!valid) return Reply(sid, Errc.SessionInvalid);

				Transfers t = c.Transfers;
				switch (cmd)
				{
					case 0x0011:
						m_Sid = 0;
						return Reply(sid, Errc.OK);
					case 0x0030:
					case 0x0031:
					case 0x0032:
						t.DownloadFolder = Path.Combine(m_Folder, s_FileFolders[cmd & 0x0F]);
						t.DownloadName = Path.GetFileName(Text(d, 2));
						t.DownloadLines = new List<string>();
						return Reply(sid, Errc.OK);
					case 0x0040:
						return DownloadLine(t, sid, d[2] != 0, Text(d, 3).TrimEnd());
					case 0x0042:
						t.DownloadLines = null;
						return Reply(sid, Errc.OK);
					case 0x0050:
					case 0x0051:
					case 0x0052:
						string[] files = Directory.GetFiles(Path.Combine(m_Folder, s_FileFolders[cmd & 0x0F]));
						if (files.Length == 0) return Reply(sid, Errc.DataSetNotFound);
						return StartUpload(t, sid, files[0], File.ReadAllBytes(files[0]));
					case 0x0053:
						string log = Path.Combine(Logs.Folder, Path.GetFileName(Text(d, 16)));
						if (!File.Exists(log)) return Reply(sid, Errc.DataSetNotFound);
						return StartUpload(t, sid, log, Logs.Extract(log, Date(d, 2), Date(d, 9)));
					case 0x0060:
						return UploadChunk(t, sid);
					case 0x0062:
						t.Upload = null;
						return Reply(sid, Errc.OK);
					case 0x0070:
						t.LogList = Logs.List();
						t.LogIndex = 0;
						return Join(Reply(sid, Errc.OK), U16(t.LogList.Count));
					case 0x0071:
						if (d[2] != 0 || t.LogList == null || t.LogIndex >= t.LogList.Count)
							return Reply(sid, Errc.DataLessAlarm);
						return LogEntry(sid, t.LogList[t.LogIndex++]);
					case 0x0072:
						string del = Path.Combine(Logs.Folder, Path.GetFileName(Text(d, 2)));
						if (!File.Exists(del)) return Reply(sid, Errc.DataSetNotFound);
						File.Delete(del);
						return Reply(sid, Errc.OK);
					case 0x0081:
						Display.BeginRemoteControl();
						return Reply(sid, Errc.OK);
					case 0x0082:
						return Reply(sid, Errc.OK);
					case 0x0083:
						return Join(Reply(sid, Errc.OK), Display.State());
					case 0x0084:
						return Join(Reply(sid, Errc.OK), Display.Line(d[2], d[3] != 0));
					case 0x0085:
						Display.Keys(d, 2);
						return Reply(sid, Errc.OK);
				}
				return Reply(sid, Errc.NoCommand);
			}
		}

		/// <summary>
		/// The first request starts the countdown; each request answers the seconds left, 0 once
		/// the device has restarted (session ended, display back to its start).
		/// </summary>
		private byte[] Restart()
		{
			if (m_RestartAt == null) m_RestartAt = DateTime.Now.AddSeconds(m_Settings.Int("RestartSeconds"));
			int left = (int)Math.Ceiling((m_RestartAt.Value - DateTime.Now).TotalSeconds);
			if (left <= 0)
			{
				left = 0;
				m_RestartAt = null;
				m_Sid = 0;
				Display.Reset();
			}
			return Join(new byte[] { Errc.OK }, U16(left));
		}

		/// <summary>
		/// A PIN that matches the level's PIN in the settings opens a new session; session id 0
		/// refuses the login.
		/// </summary>
		private byte[] Login(byte level, int pin)
		{
			if (level < 1 || level >= s_Levels.Length || m_Settings.Int("Pin" + s_Levels[level]) != pin)
				return U16(0);
			if (++m_NextSid == 0) m_NextSid = 1;
			m_Sid = m_NextSid;
			m_Level = level;
			return U16(m_Sid);
		}

		/// <summary>
		/// Takes one line of a downloaded file; answers the line as the device parsed it. The last
		/// line stores the file, in place of the one held before.
		/// </summary>
		private byte[] DownloadLine(Transfers t, ushort sid, bool eof, string line)
		{
			if (t.DownloadLines == null) return Reply(sid, Errc.DataSetNotFound);
			t.DownloadLines.Add(line);
			if (eof)
			{
				foreach (string old in Directory.GetFiles(t.DownloadFolder)) File.Delete(old);
				File.WriteAllLines(Path.Combine(t.DownloadFolder, t.DownloadName), t.DownloadLines, s_Latin1);
				t.DownloadLines = null;
			}
			return Join(Reply(sid, Errc.OK), s_Latin1.GetBytes(line));
		}

		private byte[] StartUpload(Transfers t, ushort sid, string file, byte[] content)
		{
			t.Upload = content;
			t.UploadPos = 0;
			return Join(Reply(sid, Errc.OK), s_Latin1.GetBytes(Path.GetFileName(file)));
		}

		/// <summary>
		/// Next part of the file being uploaded, as much as fits in a packet of the maximum length.
		/// </summary>
		private byte[] UploadChunk(Transfers t, ushort sid)
		{
			if (t.Upload == null) return Reply(sid, Errc.DataSetNotFound);
			int size = Math.Min(m_Settings.Int("MaxPacketLength") - 13, t.Upload.Length - t.UploadPos);
			byte[] part = new byte[size];
			Array.Copy(t.Upload, t.UploadPos, part, 0, size);
			t.UploadPos += size;
			bool last = t.UploadPos >= t.Upload.Length;
			if (last) t.Upload = null;
			return Join(Reply(sid, last ? Errc.LastChunk : Errc.OK), part);
		}

		/// <summary>
		/// sid, errc, first and last time stamp (year 0 / 65535 when not known), size, name.
		/// </summary>
		private byte[] LogEntry(ushort sid, string file)
		{
			DateTime? first, last;
			Logs.Range(file, out first, out last);
			byte errc = (byte)((first == null ? Errc.LeftDateSet : 0) | (last == null ? Errc.RightDateSet : 0));
			return Join(Reply(sid, errc),
				first == null ? new byte[7] : Date(first.Value),
				last == null ? new byte[] { 0xFF, 0xFF, 0, 0, 0, 0, 0 } : Date(last.Value),
				U32((int)new FileInfo(file).Length),
				s_Latin1.GetBytes(Path.GetFileName(file)));
		}

		#region byte helpers

		private static byte[] Reply(ushort sid, byte errc)
		{
			return new byte[] { (byte)sid, (byte)(sid >> 8), errc };
		}

		private static byte[] U16(int v)
		{
			return new byte[] { (byte)v, (byte)(v >> 8) };
		}

		private static byte[] U32(int v)
		{
			return new byte[] { (byte)v, (byte)(v >> 8), (byte)(v >> 16), (byte)(v >> 24) };
		}

		private static byte[] Date(DateTime t)
		{
			return new byte[] { (byte)t.Year, (byte)(t.Year >> 8), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
		}

		/// <summary>
		/// A 7-byte time stamp of a request; year 0 and year 65535 stand for "no bound" (null).
		/// </summary>
		private static DateTime? Date(byte[] d, int i)
		{
			int year = d[i] | (d[i + 1] << 8);
			if (year == 0 || year == 0xFFFF) return null;
			return new DateTime(year, d[i + 2], d[i + 3], d[i + 4], d[i + 5], d[i + 6]);
		}

		private static string Text(byte[] d, int offset)
		{
			return s_Latin1.GetString(d, offset, d.Length - offset);
		}

		private static byte[] Join(params byte[][] parts)
		{
			List<byte> all = new List<byte>();
			foreach (byte[] p in parts) all.AddRange(p);
			return all.ToArray();
		}

		#endregion
	}
}
