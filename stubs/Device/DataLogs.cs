// Stand-in for the embedded device PcTool8620 talks to, written for PcTool8620: the device's data
// log files, in the TAB-separated form the program's data evaluation reads (#HEADER with "Rev A.00",
// #PROCESSDATA with 7 description lines, then rows of date, time and values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Device
{
	public class DataLogs
	{
		private static readonly Encoding s_Latin1 = Encoding.GetEncoding("iso-8859-1");

		public readonly string Folder;

		/// <summary>
		/// A device without logs starts with LogDays days logged every LogIntervalMinutes: one file
		/// per past day and DataLog.txt for today up to now.
		/// </summary>
		public DataLogs(string folder, DeviceSettings settings)
		{
			Folder = folder;
			if (Directory.Exists(folder) && Directory.GetFiles(folder).Length > 0) return;
			Directory.CreateDirectory(folder);

			DateTime now = DateTime.Now;
			int step = settings.Int("LogIntervalMinutes");
			for (int day = settings.Int("LogDays") - 1; day >= 0; day--)
			{
				DateTime start = now.Date.AddDays(-day);
				DateTime end = day == 0 ? now : start.AddDays(1);
				string name = day == 0 ? "DataLog.txt" : "DataLog_" + start.ToString("yyyy-MM-dd") + ".txt";

				StringBuilder sb = new StringBuilder();
				sb.Append("#HEADER\r\n");
				sb.Append("Logfile\tRev\tA.00\r\n");
				sb.AppendFormat("Device\t{0}\tSerial\t{1}\r\n", settings["DeviceId"], settings["SerialNumber"]);
				sb.Append("#PROCESSDATA\r\n");
				sb.Append("\t\tAI1\tAI2\tDO1\tSYS\r\n");
				sb.Append("\t\tAnalogInput\tAnalogInput\tDigitalOutput\tSystem\r\n");
				sb.Append("\t\t1\t1\t1\t1\r\n");
				sb.Append("date\ttime\tfl\tfl\tstr\thex\r\n");
				sb.Append("Date\tTime\tTemperature\tPressure\tPump\tStatus\r\n");
				sb.Append("\t\tIN1\tIN2\tOUT1\t\r\n");
				sb.Append("YYYY-MM-DD\tHH:MM:SS\t\u00B0C\tbar\t\t\r\n");
				for (DateTime t = start; t < end; t = t.AddMinutes(step))
				{
					double phase = t.TimeOfDay.TotalHours / 24.0 * 2.0 * Math.PI;
					double temperature = 20.0 + 5.0 * Math.Sin(phase);
					bool pump = temperature > 22.0;
					sb.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}\t{0:HH:mm:ss}\t{1:0.00}\t{2:0.000}\t{3}\t{4:X4}\r\n",
						t, temperature, 1.0 + 0.05 * Math.Cos(phase), pump ? "On" : "Off", (pump ? 1 : 0) | (t.Hour >= 12 ? 2 : 0));
				}
				File.WriteAllText(Path.Combine(folder, name), sb.ToString(), s_Latin1);
			}
		}

		public List<string> List()
		{
			List<string> files = new List<string>(Directory.GetFiles(Folder));
			files.Sort(StringComparer.Ordinal);
			return files;
		}

		/// <summary>
		/// Time stamp of a data row, null for any other line.
		/// </summary>
		private static DateTime? RowTime(string line)
		{
			string[] cells = line.Split('\t');
			DateTime t;
			if (cells.Length >= 2 && DateTime.TryParseExact(cells[0] + " " + cells[1], "yyyy-MM-dd HH:mm:ss.FFF",
				CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
				return t;
			return null;
		}

		/// <summary>
		/// First and last time stamp in the file; null where the file has no data row.
		/// </summary>
		public void Range(string file, out DateTime? first, out DateTime? last)
		{
			first = last = null;
			foreach (string line in File.ReadAllLines(file, s_Latin1))
			{
				DateTime? t = RowTime(line);
				if (t == null) continue;
				if (first == null) first = t;
				last = t;
			}
		}

		/// <summary>
		/// The file with only the data rows between begin and end (null: no bound); headers and
		/// description lines stay.
		/// </summary>
		public byte[] Extract(string file, DateTime? begin, DateTime? end)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string line in File.ReadAllLines(file, s_Latin1))
			{
				DateTime? t = RowTime(line);
				if (t != null && ((begin != null && t < begin) || (end != null && t > end))) continue;
				sb.Append(line).Append("\r\n");
			}
			return s_Latin1.GetBytes(sb.ToString());
		}
	}
}
