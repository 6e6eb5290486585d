// Stand-in for the embedded device PcTool8620 talks to, written for PcTool8620: the start of the
// console program and its settings file (device.settings, same XML form as the program's settings).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;

namespace Device
{
	/// <summary>
	/// Name/value settings of the stand-in, read from a file of &lt;Setting Name=".." Value=".."/&gt; entries.
	/// </summary>
	public class DeviceSettings
	{
		private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

		/// <summary>
		/// Folder of the settings file; a relative DataFolder is taken from here.
		/// </summary>
		public string BaseFolder = AppDomain.CurrentDomain.BaseDirectory;

		public static DeviceSettings Load(string file)
		{
			DeviceSettings s = new DeviceSettings();
			s.BaseFolder = Path.GetDirectoryName(Path.GetFullPath(file));
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			foreach (XmlElement e in doc.SelectNodes("/Settings/Setting"))
				s[e.GetAttribute("Name")] = e.GetAttribute("Value");
			return s;
		}

		public string this[string name]
		{
			get { string v; return m_Values.TryGetValue(name, out v) ? v : ""; }
			set { m_Values[name] = value; }
		}

		public int Int(string name)
		{
			return Convert.ToInt32(this[name]);
		}

		public string DataFolder
		{
			get { return Path.Combine(BaseFolder, this["DataFolder"]); }
		}
	}

	public static class Program
	{
		/// <summary>
		/// Device.exe [--settings FILE] [--tcp IP:PORT] [--pty LINK] [--data FOLDER]
		/// </summary>
		public static int Main(string[] args)
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.settings");
			for (int i = 0; i + 1 < args.Length; i += 2)
				if (args[i] == "--settings") file = args[i + 1];

			DeviceSettings settings = DeviceSettings.Load(file);
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--tcp":
						int colon = args[i + 1].LastIndexOf(':');
						settings["TcpAddress"] = args[i + 1].Substring(0, colon);
						settings["TcpPort"] = args[i + 1].Substring(colon + 1);
						break;
					case "--pty": settings["PtyLink"] = args[i + 1]; break;
					case "--data": settings["DataFolder"] = Path.GetFullPath(args[i + 1]); break;
				}
			}

			DeviceServer server = new DeviceServer(settings);
			server.Start();
			if (server.TcpPort != 0) Console.WriteLine("Device listening on {0}:{1}", settings["TcpAddress"], server.TcpPort);
			if (settings["PtyLink"] != "") Console.WriteLine("Device serial/modem line on {0}", settings["PtyLink"]);

			Console.CancelKeyPress += delegate { server.Dispose(); };
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
