/*
 * Drives FormDeviceAccess the way a user would, by invoking its private handlers and fields
 * through reflection. It runs against the DeviceServer that the Line fixture starts once for the
 * whole class, and against small TcpListener devices that script their replies for protocol edge
 * cases. Each test opens a fresh form from the main window's menu handler, and Dispose closes it.
 * A 50 ms WinForms timer records and answers every message box and fills in the upload save
 * dialog, so modal prompts never stall a test. Until pumps the message loop so the form's
 * asynchronous steps can run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Device;
using SYRAVIO.Comm;
using Xunit;

namespace PcTool8620.Tests
{
	/// <summary>
	/// Device > New connection (FormDeviceAccess over SuperComEx) against the device stand-in, on TCP and on a pty that the
	/// SuperCom stand-in opens as COM2 (COM1 names a port that is not there). A timer reads and closes the messages the form shows.
	/// </summary>
	public class DeviceAccessTests : IClassFixture<DeviceAccessTests.Line>, IDisposable
	{
		/// <summary>
		/// Lets Get and Call reach the private instance fields and handlers of the forms under
		/// test.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// The device stand-in with a data folder of its own; restarting takes it a second.
		/// </summary>
		public class Line : IDisposable
		{
			/// <summary>
			/// Loaded once per class. The constructor then overrides the folder, pty, restart and
			/// port entries, and the tests read this same object for the PINs and identity values
			/// they expect.
			/// </summary>
			public readonly DeviceSettings Settings = DeviceSettings.Load(Path.Combine(ProgramFiles.Folder, "device.settings"));
			/// <summary>
			/// A random name under the temp folder, used as the device's data folder and, with the
			/// suffixes ".tty" and ".none", as the pty link for COM2 and the absent path for COM1.
			/// </summary>
			public readonly string Data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			public readonly DeviceServer Server;

			public Line()
			{
				// The runner loads the assemblies from shadow copies: the native part of the SuperCom stand-in is linked in beside
				// them, so that both assemblies load the one library.
				foreach (string Folder in new[] { typeof(SuperCom), typeof(GlobalData) }.Select(T => Path.GetDirectoryName(T.Assembly.Location)))
					foreach (string Lib in new[] { "libsupercom.so", "libkonfprg.so" })
						if (!File.Exists(Path.Combine(Folder, Lib))) symlink(Path.Combine(ProgramFiles.Folder, Lib), Path.Combine(Folder, Lib));
				Settings["DataFolder"] = Data;
				Settings["PtyLink"] = Data + ".tty";
				Settings["RestartSeconds"] = "1";
				// A port that is free on the configured address at this moment, chosen before the
				// server is built so the server listens there.
				Settings["TcpPort"] = FreePort(Settings["TcpAddress"]).ToString();
				Server = new DeviceServer(Settings);
				// One server serves every test in the class, so the files and logins it holds
				// carry over from test to test.
				Server.Start();
			}

			/// <summary>
			/// libc's symlink, so this fixture needs a Unix-like system.
			/// </summary>
			[DllImport("libc")]
			static extern int symlink(string Target, string Link);

			public void Dispose()
			{
				// The server is disposed before its data folder is deleted.
				Server.Dispose();
				Directory.Delete(Data, true);
			}
		}

		readonly Line m_Line;
		readonly DeviceSettings m_Device;
		readonly FormDeviceAccess m_Access;
		/// <summary>
		/// Text of each message box, in the order the boxes appear; tests compare it with localized
		/// strings.
		/// </summary>
		readonly List<string> m_Shown = new List<string>();
		readonly System.Windows.Forms.Timer m_Closer = new System.Windows.Forms.Timer { Interval = 50 };
		/// <summary>
		/// How a Yes/No question is answered. xUnit builds a new instance for each test, so it
		/// starts at Yes in each.
		/// </summary>
		DialogResult m_Answer = DialogResult.Yes;
		/// <summary>
		/// Path typed into the save dialog when it opens.
		/// </summary>
		string m_SaveAs;
		/// <summary>
		/// Run by the timer while a question is open and before it is answered; the hook clears
		/// itself, so it runs once.
		/// </summary>
		Action m_WhileAsked;

		public DeviceAccessTests(Line Line)
		{
			m_Line = Line;
			m_Device = Line.Settings;
			// Set before the form opens: COM1 points at a path that does not exist, and COM2 at
			// the pty the server links.
			Environment.SetEnvironmentVariable("SUPERCOM_COM1", Line.Data + ".none");
			Environment.SetEnvironmentVariable("SUPERCOM_COM2", m_Device["PtyLink"]);
			m_Closer.Tick += CloseMessages;
			// Started before the menu click, so messages shown while the form opens are caught
			// too.
			m_Closer.Start();
			Call(ProgramFiles.MainForm, "MenuItemDeviceConnectionNew_ItemClick", null, null);
			// Single needs exactly one open FormDeviceAccess, so the previous test's Dispose must
			// have closed its form.
			m_Access = ProgramFiles.MainForm.MdiChildren.OfType<FormDeviceAccess>().Single();
		}

		public void Dispose()
		{
			// Cancels any running command and resets the state machine before closing, so nothing
			// is left pending.
			m_Access.CancelPendingOperationAndResetStateMachine();
			m_Access.Close();
			m_Closer.Dispose();
			Environment.SetEnvironmentVariable("SUPERCOM_COM1", null);
			Environment.SetEnvironmentVariable("SUPERCOM_COM2", null);
		}

		/// <summary>
		/// Notes the text of each message and answers it (a question with m_Answer); a save dialog saves to m_SaveAs.
		/// </summary>
		void CloseMessages(object Sender, EventArgs E)
		{
			// ToList copies the list first, because setting DialogResult closes a modal form and
			// would change OpenForms during the loop.
			foreach (FormMessage Message in Application.OpenForms.OfType<FormMessage>().Where(F => F.Visible).ToList())
			{
				// A visible Yes button marks a question. Only then does the hook run, while the
				// question is still on screen.
				if (m_WhileAsked != null && Get<Control>(Message, "ButtonYes").Visible) m_WhileAsked();
				m_Shown.Add(Get<Control>(Message, "MemoEditMessageShort").Text);
				// Questions get m_Answer; plain messages get OK.
				Message.DialogResult = Get<Control>(Message, "ButtonYes").Visible ? m_Answer : DialogResult.OK;
			}
			// m_Access is still null while the constructor opens the form, and a tick can already
			// fire then.
			FileDialog Save = m_Access == null ? null : Get<FileDialog>(m_Access, "SaveFileDialogUploadedFile");
			// The dialog's window and controls are reached through private fields of the WinForms
			// implementation in use, and are only acted on while the dialog is visible.
			Form Dialog = Save == null ? null : (Form)typeof(CommonDialog).GetField("form", Any).GetValue(Save);
			if (Dialog != null && Dialog.Visible)
			{
				((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(Save)).Text = m_SaveAs;
				((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(Save)).PerformClick();
			}
		}

		/// <summary>
		/// Probes upward from a random start in 40000..51999. For example, a draw of 3000 tries
		/// 43000, then 43001, until one port binds.
		/// </summary>
		static int FreePort(string Address)
		{
			// Above 32767, so the program must take the port as unsigned.
			for (int Port = 40000 + new Random().Next(12000); ; Port++)
			{
				TcpListener Listener = new TcpListener(IPAddress.Parse(Address), Port);
				// Binding and releasing shows the port is free; a SocketException means it is
				// taken, so the next one is tried.
				try { Listener.Start(); Listener.Stop(); return Port; } catch (SocketException) { }
			}
		}

		static T Get<T>(object O, string Name) { return (T)O.GetType().GetField(Name, Any).GetValue(O); }
		static object Call(object O, string Name, params object[] Args) { return O.GetType().GetMethod(Name, Any).Invoke(O, Args); }
		/// <summary>
		/// Handlers get a null sender and null args, so only handlers that ignore both can be
		/// driven this way.
		/// </summary>
		void Click(string Handler) { Call(m_Access, Handler, null, null); }
		string Text(string Editor) { return Get<Control>(m_Access, Editor).Text; }
		/// <summary>
		/// Localized text by id, so the asserts match whatever language file is loaded.
		/// </summary>
		static string L(string Id) { return GlobalData.I.LngS(Id); }
		string DeviceFolder(string Name) { return Path.Combine(m_Line.Data, Name); }

		/// <summary>
		/// Polls Done and pumps the message loop between tries so the form's timers and posted work
		/// run. It fails with "timed out" after Seconds, ten by default.
		/// </summary>
		static void Until(Func<bool> Done, int Seconds = 10)
		{
			DateTime End = DateTime.Now.AddSeconds(Seconds);
			while (!Done())
			{
				Assert.True(DateTime.Now < End, "timed out");
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>
		/// The form's SuperComEx keeps its last sent command; an enabled Timeout timer on it means
		/// a reply is still awaited.
		/// </summary>
		Command LastSent() { return Get<Command>(Get<SuperComEx>(m_Access, "m_SuperCommEx"), "m_cmdLastSent"); }

		void ConnectTcp(int Port)
		{
			// Unchecking standard settings makes the form use the port typed next.
			m_Access.CheckEditConnTcpipStandardSettings.Checked = false;
			m_Access.TextEditConnTcpipPort.Text = Port.ToString();
			Click("ButtonEnterConnTcpipConnect_Click");
		}

		void Connect(string Port = null)
		{
			// Null means TCP to the shared server; otherwise the serial port list entry with that
			// text is selected.
			if (Port == null) ConnectTcp(m_Line.Server.TcpPort);
			else
			{
				ComboBoxEdit Ports = Get<ComboBoxEdit>(m_Access, "ComboBoxConnSerialPort");
				Ports.SelectedIndex = Ports.Properties.Items.IndexOf(Port);
				Click("ButtonEnterConnSerialConnect_Click");
			}
			// the init done, and the login level poll that follows it answered
			Until(() => m_Access.IsConnectionInitDone() && m_Access.m_LastGetLoginLevelTimeStamp > DateTime.MinValue && !LastSent().Timeout.Enabled);
		}

		void Login(int Level, string Pin)
		{
			// Levels 1 to 3 map to list indexes 0 to 2, so LoginMaster's level 3 selects index 2.
			Get<ComboBoxEdit>(m_Access, "ComboBoxAccessLevel").SelectedIndex = Level - 1;
			Get<TextEdit>(m_Access, "TextEditPassword").Text = Pin;
			Click("ButtonLogin_Click");
		}

		void LoginMaster()
		{
			Connect();
			Login(3, m_Device["PinMaster"]);
			Until(m_Access.IsLoggedIn);
		}

		/// <summary>
		/// Waits until the form has no top-level action running.
		/// </summary>
		void Idle() { Until(() => m_Access.TopLevelAction == DeviceAccessTopLevelAction.None); }

		[Fact]
		public void TcpConnectionReadsTheDeviceIdentityAndDisconnects()
		{
			Connect();
			// Each expected setting is paired, in order, with a TextEditDeviceInfo box. The
			// revision joins flag, major and minor with dots, and the protocol version joins major
			// and minor.
			Assert.Equal(new[] { m_Device["DeviceId"], m_Device["SerialNumber"], m_Device["FirmwareId"],
				m_Device["FirmwareFlag"] + "." + m_Device["FirmwareMajor"] + "." + m_Device["FirmwareMinor"],
				m_Device["ProtocolMajor"] + "." + m_Device["ProtocolMinor"], m_Device["MaxPacketLength"] },
				new[] { "DeviceId", "SerialNumber", "FirmwareId", "FirmwareRevision", "ProtocolVersion", "ProtocolMaxLength" }.Select(N => Text("TextEditDeviceInfo" + N)));
			// The disconnect takes effect within the handler, since the state is checked right
			// after without waiting.
			Click("ButtonEnterConnTcpipDisconnect_Click");
			Assert.Equal(CommType.None, m_Access.ConnectionType());
			Assert.Equal(DeviceAccessCommState.NotConnected, m_Access.CommState);
		}

		[Fact]
		public void SerialConnectsOnTheNamedPortAndAutoSkipsAMissingPort()
		{
			Connect("COM2");
			Assert.Equal(CommType.Serial, m_Access.ConnectionType());
			Assert.Equal(m_Device["SerialNumber"], m_Access.ConnectedDevice_Serial);
			Click("ButtonEnterConnSerialDisconnect_Click");
			Assert.False(m_Access.IsConnectionEstablished());

			const string LastAuto = "FormDeviceAccess_DeviceSerialConnLastAutoPort";
			string Last = GlobalData.I.AppUserSettings.GetSettingValue(LastAuto);
			// A blank last automatic port makes AUTO search the ports. It must skip the missing
			// COM1 without showing a message and store COM2; the user's saved value is restored in
			// finally.
			GlobalData.I.AppUserSettings.SetSettingValue(LastAuto, "");
			try
			{
				Connect("AUTO");
				Assert.Equal("COM2", GlobalData.I.AppUserSettings.GetSettingValue(LastAuto));
				Assert.Empty(m_Shown);
			}
			finally { GlobalData.I.AppUserSettings.SetSettingValue(LastAuto, Last); }
		}

		[Fact]
		public void ModemDialsInTheBackgroundAndHangsUp()
		{
			ComboBoxEdit Ports = Get<ComboBoxEdit>(m_Access, "ComboBoxConnModemPort");
			Ports.SelectedIndex = Ports.Properties.Items.IndexOf("COM2");
			m_Access.TextEditConnModemNumber.Text = "0123";
			Click("ButtonEnterConnModemConnect_Click");
			// The modem connection is asynchronous: right after the click the form is still
			// dialing, and init finishes later.
			Assert.Equal(DeviceAccessCommState.ConnectingModemAsync, m_Access.CommState);
			Until(m_Access.IsConnectionInitDone);
			Assert.Equal(CommType.Modem, m_Access.ConnectionType());
			Click("ButtonEnterConnModemDisonnect_Click");
			Assert.Equal(DeviceAccessCommState.NotConnected, m_Access.CommState);
		}

		[Fact]
		public void AMissingPortAndADeadAddressGiveTheCodesOwnErrors()
		{
			ComboBoxEdit Ports = Get<ComboBoxEdit>(m_Access, "ComboBoxConnSerialPort");
			Ports.SelectedIndex = Ports.Properties.Items.IndexOf("COM1");
			Click("ButtonEnterConnSerialConnect_Click");
			// FreePort gives a port nobody listens on, so the TCP connect fails. Both errors must
			// show, in this order, as the codes' own texts.
			ConnectTcp(FreePort(m_Device["TcpAddress"]));
			Assert.Equal(new[] { L("Error_Comm_Lib_ComPortNotPresent"), L("Error_Comm_Lib_TcpipConnectionFailed") }, m_Shown);
			Assert.Equal(CommType.None, m_Access.ConnectionType());
		}

		[Fact]
		public void LoginTakesTheLevelsPinAndEndsByLogoutOrWhenTheWatchdogFindsTheSessionGone()
		{
			Connect();
			// PIN 9999 at level 1 must be refused with the login-failed message and leave the form
			// logged out.
			Login(1, "9999");
			Until(() => m_Shown.Contains(L("Error_Comm_Device_LoginFailed")));
			Assert.False(m_Access.IsLoggedIn());
			Login(2, m_Device["PinSpecialist"]);
			Until(m_Access.IsLoggedIn);
			Click("ButtonLogout_Click");
			Until(() => m_Access.CommState == DeviceAccessCommState.LoggedOut);

			Login(3, m_Device["PinMaster"]);
			Until(m_Access.IsLoggedIn);
			using (TcpClient Other = new TcpClient(m_Device["TcpAddress"], m_Line.Server.TcpPort))
			{
				// another login on the device ends the form's session there
				CmdLogin Cmd = new CmdLogin(MxConstants.AccessLevel.Operator, ushort.Parse(m_Device["PinOperator"]));
				Cmd.PackCommand();
				Other.GetStream().Write(Cmd.PackedBytes, 0, Cmd.PackedBytes.Length);
				// Reading the reply keeps the other client open until the device has handled its
				// login.
				Other.GetStream().Read(new byte[64], 0, 64);
			}
			// the login level poll (every three minutes) is due
			m_Access.m_LastGetLoginLevelTimeStamp = DateTime.MinValue;
			// The overdue poll finds the session gone, so the form drops to LoggedOut and the
			// Guest level.
			Until(() => m_Access.CommState == DeviceAccessCommState.LoggedOut);
			Assert.Equal(MxConstants.AccessLevel.Guest, m_Access.DeviceAccessLevel);
		}

		[Fact]
		public void DownloadSendsEachFileTypeAndCancelStopsItMidway()
		{
			LoginMaster();
			string File = DeviceFolder("send.txt"), Long = DeviceFolder("long.txt");
			string[] Lines = { "[Settings]", "Value=1", "Name=A B" };
			// The same file is sent as each of the three types in turn; the device stores each in
			// a subfolder named after the type in lower case.
			System.IO.File.WriteAllLines(File, Lines);
			foreach (string Type in new[] { "Config", "Param", "Calib" })
			{
				// The Calib download sits under the service items, hence its different handler
				// name.
				Click(Type == "Calib" ? "NavBarItemServiceDownloadCalibFile_LinkClicked" : "NavBarItemDownload" + Type + "File_LinkClicked");
				Get<ButtonEdit>(m_Access, "ButtonEditDownloadGenericFile").Text = File;
				Click("ButtonStartDownloadGeneric_Click");
				Idle();
				Assert.Equal(Lines, System.IO.File.ReadAllLines(Path.Combine(DeviceFolder(Type.ToLower()), "send.txt")));
			}
			// One finished message per file type.
			Assert.Equal(3, m_Shown.Count(S => S == L("Message_Comm_DownloadFileFinished")));

			// Fifty lines, so the transfer is still running when cancel is clicked straight after
			// start.
			System.IO.File.WriteAllLines(Long, Enumerable.Range(0, 50).Select(I => "Line" + I));
			Get<ButtonEdit>(m_Access, "ButtonEditDownloadGenericFile").Text = Long;
			Click("ButtonStartDownloadGeneric_Click");
			Click("ButtonCancelDownloadGeneric_Click");
			// Cancel resets the top-level action at once, before the cancel command reaches the
			// device.
			Assert.Equal(DeviceAccessTopLevelAction.None, m_Access.TopLevelAction);
			Until(() => LastSent().ID == ECmdID.DownloadFileCancel);
			// Only the first file is in calib, so the cancelled long.txt was not kept on the
			// device; the next assert shows cancelling added no message.
			Assert.Equal(new[] { "send.txt" }, Directory.GetFiles(DeviceFolder("calib")).Select(Path.GetFileName));
			Assert.Equal(3, m_Shown.Count);
		}

		[Fact]
		public void UploadFetchesAndSavesEachFileTypeAndCancelAsksToKeepThePart()
		{
			LoginMaster();
			foreach (string Type in new[] { "Config", "Param", "Calib" })
			{
				string Folder = DeviceFolder(Type.ToLower()), Content = "[" + Type + "]\r\nValue=1\r\n";
				// Each type's folder is emptied and given one file, so the upload has a single
				// file to fetch, which the timer saves to m_SaveAs.
				Array.ForEach(Directory.GetFiles(Folder), File.Delete);
				File.WriteAllText(Path.Combine(Folder, Type + ".txt"), Content);
				m_SaveAs = DeviceFolder("Saved" + Type + ".txt");
				Click(Type == "Calib" ? "NavBarItemServiceUploadCalibFile_LinkClicked" : "NavBarItemUpload" + Type + "File_LinkClicked");
				Click("ButtonStartUploadGeneric_Click");
				Until(() => File.Exists(m_SaveAs));
				Assert.Equal(Content, File.ReadAllText(m_SaveAs));
			}

			// 5000 bytes, so the upload is still running when cancel follows; m_Answer No declines
			// to keep the part.
			File.WriteAllText(DeviceFolder("calib/Calib.txt"), new string('x', 5000));
			m_Answer = DialogResult.No;
			m_SaveAs = DeviceFolder("Part.txt");
			// the login level check falls due while the question is open: the state machine holds it back
			bool Checked = true;
			// Stops the closer so its tick cannot re-enter while this loop pumps messages. It then
			// marks the login poll as due, pumps for 200 ms and records whether the poll ran,
			// which must not happen while the question is open. Checked starts true, so the test
			// fails if the hook never runs.
			m_WhileAsked = () =>
			{
				m_WhileAsked = null;
				m_Closer.Stop();
				m_Access.m_LastGetLoginLevelTimeStamp = DateTime.MinValue;
				DateTime End = DateTime.Now.AddMilliseconds(200);
				while (DateTime.Now < End) { Application.DoEvents(); Thread.Sleep(5); }
				Checked = m_Access.m_LastGetLoginLevelTimeStamp != DateTime.MinValue;
				m_Closer.Start();
			};
			Click("ButtonStartUploadGeneric_Click");
			Click("ButtonCancelUploadGeneric_Click");
			Until(() => m_Shown.Contains(L("Question_Comm_UploadFileCancelled_SaveIncompleteFile")));
			Assert.False(Checked);
			Assert.False(File.Exists(m_SaveAs));

			// a device error comes with the command's and the error's names
			File.Delete(DeviceFolder("calib/Calib.txt"));
			Click("ButtonStartUploadGeneric_Click");
			// Index 0 holds the earlier cancel question, so the error is the second message.
			Until(() => m_Shown.Count == 2);
			Assert.Contains(L("Comm_CmdError_0x0052_0x07"), m_Shown[1]);
			Assert.Contains(L("Comm_CmdName_0x0052"), m_Shown[1]);
			// Waits until the failed upload leaves the form idle before Dispose runs.
			Idle();
		}

		void Focus(string Log)
		{
			DevExpress.XtraTreeList.TreeList List = Get<DevExpress.XtraTreeList.TreeList>(m_Access, "TreeListLogfileList");
			// Single fails unless exactly one listed log has that file name.
			List.FocusedNode = List.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(Node => ((SLogfileData)Node.Tag).Filename == Log);
		}

		[Fact]
		public void LogsAreListedFetchedByDateRangeSavedAndDeleted()
		{
			LoginMaster();
			// A log holding only a header line, written into the server's log folder before the
			// list is fetched.
			string Empty = Path.Combine(m_Line.Server.State.Logs.Folder, "Empty.txt");
			File.WriteAllText(Empty, "#HEADER\r\n");
			Click("NavBarItemUploadLogFile_LinkClicked");
			Click("ButtonUpdateLogfileList_Click");
			Idle();
			List<SLogfileData> Logs = Get<LogfileDataCollection>(m_Access, "m_LogfileDataCollection");
			// The form's list must hold the same names, in the same order, as the device's.
			Assert.Equal(m_Line.Server.State.Logs.List().Select(Path.GetFileName), Logs.Select(Log => Log.Filename));
			// a log without data rows is answered with ERR_BOTH_DATE_SET: its range is open at both ends
			Assert.Contains(Logs, Log => Log.Filename == "Empty.txt" && Log.DataStart.IsMinValue() && Log.DataEnd.IsMaxValue());

			SLogfileData Day = Logs.First(Log => Log.Filename.StartsWith("DataLog_"));
			Focus(Day.Filename);
			// One hour, 06:00 to 07:00, on the first day of the first DataLog file.
			DateTime From = new DateTime(Day.DataStart.Year, Day.DataStart.Month, Day.DataStart.Day, 6, 0, 0), To = From.AddHours(1);
			Get<CheckEdit>(m_Access, "CheckEditUploadLogfileFromStart").Checked = false;
			Get<CheckEdit>(m_Access, "CheckEditUploadLogfileToEnd").Checked = false;
			Get<DateEdit>(m_Access, "DateEditUploadLogfileStart").DateTime = From;
			Get<DateEdit>(m_Access, "DateEditUploadLogfileEnd").DateTime = To;
			m_SaveAs = DeviceFolder("Log.txt");
			Click("ButtonStartUploadLogfile_Click");
			Until(() => File.Exists(m_SaveAs));
			// Rows that start with a digit carry a timestamp in their first 19 characters, with a
			// tab between date and time. Other rows give null, and comparisons with null are
			// false, so those rows drop out of both sides.
			Func<string, DateTime?> Time = Row => Row.Length > 0 && char.IsDigit(Row[0]) ? DateTime.Parse(Row.Substring(0, 19).Replace('\t', ' ')) : (DateTime?)null;
			string[] Rows = File.ReadAllLines(Path.Combine(m_Line.Server.State.Logs.Folder, Day.Filename)).Where(Row => Time(Row) >= From && Time(Row) <= To).ToArray();
			Assert.NotEmpty(Rows);
			// The saved file holds exactly the device's rows in range, in order.
			Assert.Equal(Rows, File.ReadAllLines(m_SaveAs).Where(Row => Time(Row) != null));

			Focus("Empty.txt");
			Click("ButtonDeleteLogfile_Click");
			Idle();
			Assert.False(File.Exists(Empty));
			// Deleting also drops the entry from the form's own collection.
			Assert.DoesNotContain(Logs, Log => Log.Filename == "Empty.txt");
		}

		[Fact]
		public void RemoteControlDrawsTheDisplayKeysSwitchTheLedAndStopEndsIt()
		{
			LoginMaster();
			Click("NavBarItemRemoteControlStart_LinkClicked");
			// the first line (the device's name) drawn as the device has it: pixel x of row y at (1 + 3x, 1 + 3y)
			byte[] Line0 = Get<byte[][]>(m_Line.Server.State.Display, "m_Pages")[0];
			Func<object> Display = () => Get<object>(m_Access, "m_RemoteControlDisplay");
			// Each byte of Line0 is one column, and bit P % 8 is its row. For P = 10 that is
			// column 1, row 2, drawn at pixel (4, 7), white where the bit is set. The wait also
			// requires the line to be non-blank.
			Until(() => Display() != null && Line0.Any(Column => Column != 0) && Enumerable.Range(0, Line0.Length * 8).All(P => (Line0[P / 8] >> P % 8 & 1) == 1 ==
				(Get<Bitmap>(Display(), "m_BitmapDisplay").GetPixel(1 + 3 * (P / 8), 1 + 3 * (P % 8)).ToArgb() == Color.White.ToArgb())));

			// down, then select: the LED goes on
			foreach (int Key in new[] { 2, 3 })
			{
				// Press, then release each key; waiting for ButtonIndex 0 lets one key finish
				// before the next starts.
				m_Access.RemoteControlButtonHandler(Key, 1);
				m_Access.RemoteControlButtonHandler(Key, 0);
				Until(() => Get<DisplayKeyStateInfo>(m_Access, "m_DisplayKeyStateInfo").ButtonIndex == 0);
			}
			Until(() => Get<PictureBox>(Display(), "m_PictureBoxLedON").Visible);
			Assert.NotNull(Get<PictureBox>(Display(), "m_PictureBoxLedON").Image);
			// The display keeps 255 as the LED status code once the LED is on.
			Assert.Equal(255, Get<byte>(Display(), "m_LedStatusCode"));

			Click("NavBarItemRemoteControlStop_LinkClicked");
			Idle();
			Assert.Equal(DeviceAccessRemoteControlState.Idle, m_Access.RemoteControlState);
			Assert.Equal(L("Comm_InfoMessage_RemoteControlStopped"), Text("MemoEditInfo"));
		}

		[Fact]
		public void FirmwareUpdateRestartsTheDeviceAndFlashesThroughItsSerialPort()
		{
			Connect("COM2");
			string Firmware = DeviceFolder("firmware.hex");
			// A one-record file is enough, since the test checks the steps and messages.
			File.WriteAllText(Firmware, ":00000001FF\r\n");
			Click("NavBarItemServiceFirmwareUpdate_LinkClicked");
			Until(() => m_Access.FirmwareUpdateState == DeviceAccessFirmwareUpdateState.SelectCurrConnAction);
			Click("ButtonFirmwareUpdateCurrConnNext_Click");
			Until(() => m_Access.FirmwareUpdateState == DeviceAccessFirmwareUpdateState.SelectFirmwareFile);
			Get<ButtonEdit>(m_Access, "ButtonFirmwareUpdateSelectFile").Text = Firmware;
			Click("ButtonFirmwareUpdateStart_Click");
			Idle();
			// The Proceed question is answered Yes through m_Answer, and finishing leaves the
			// connection closed.
			Assert.Equal(new[] { L("Question_Comm_FirmwareUpdate_Proceed"), L("Message_Comm_FirmwareUpdate_Finished") }, m_Shown);
			Assert.False(m_Access.IsConnectionEstablished());
		}

		/// <summary>
		/// A reply frame: 02, LEN = data + 4 and its complement, TAN, data, CRC over TAN and data (16-bit values low byte first).
		/// </summary>
		static byte[] Reply(int Tan, params byte[] Data)
		{
			int Len = Data.Length + 4;
			byte[] Frame = new byte[] { 2, (byte)Len, (byte)(Len >> 8), (byte)~Len, (byte)(~Len >> 8), (byte)Tan, (byte)(Tan >> 8) }.Concat(Data).ToArray();
			ushort Crc = new CRC16_CCITT().ComputeChecksum(Frame.Skip(5).ToArray());
			return Frame.Concat(new[] { (byte)Crc, (byte)(Crc >> 8) }).ToArray();
		}

		/// <summary>
		/// The reply is sent after an ACK byte (6), as the form expects.
		/// </summary>
		static byte[] Ack(byte[] Reply) { return new byte[] { 6 }.Concat(Reply).ToArray(); }

		[Fact]
		public void RequestsArePackedWithLengthTanCommandDataAndTheCcittCrc()
		{
			// The standard check value of this CRC for "123456789".
			Assert.Equal(0x29B1, new CRC16_CCITT().ComputeChecksum(Encoding.ASCII.GetBytes("123456789")));
			Command.s_TanCounter = 0x1234;
			CmdLogin Cmd = new CmdLogin(MxConstants.AccessLevel.Master, 3333);
			Cmd.PackCommand();
			byte[] Frame = Cmd.PackedBytes;
			// The CRC covers the seven bytes after the header: the TAN, the command and the login
			// data.
			ushort Crc = new CRC16_CCITT().ComputeChecksum(Frame.Skip(5).Take(7).ToArray());
			// LEN 9 is five data bytes plus four. TAN 0x1234 goes low byte first, then command
			// 0x0010, level 3, and PIN 3333 = 0x0D05, low byte first.
			Assert.Equal(new byte[] { 2, 9, 0, 0xF6, 0xFF, 0x34, 0x12, 0x10, 0, 3, 0x05, 0x0D, (byte)Crc, (byte)(Crc >> 8) }, Frame);
			// Packing used the counter and advanced it by one.
			Assert.Equal(0x1235, Command.s_TanCounter);
		}

		[Fact]
		public void RepliesAreParsedAndABadLengthOrChecksumIsRefused()
		{
			GenericCommand Parsed = new GenericCommand(Reply(0x0102, 7, 8, 9));
			Assert.Equal(0x0102, Parsed.Tan);
			Assert.Equal(new byte[] { 7, 8, 9 }, Parsed.Data);
			// A reply with no data parses to null data, not an empty array.
			Assert.Null(new GenericCommand(Reply(1)).Data);
			Func<Func<byte[], byte[]>, uint> Refused = Spoil => Assert.Throws<CommException>(() => new GenericCommand(Spoil(Reply(1, 7, 8, 9)))).Errc;
			// Flipping a bit of the LEN complement fails the header check; an extra byte fails the
			// size check; a flipped CRC bit fails the checksum.
			Assert.Equal((uint)ECommlibErrors.HEADER_DATA_CORRUPT, Refused(F => { F[3] ^= 1; return F; }));
			Assert.Equal((uint)ECommlibErrors.PACKET_SIZE_MISMATCH, Refused(F => F.Concat(new byte[1]).ToArray()));
			Assert.Equal((uint)ECommlibErrors.INVALID_CHECKSUM, Refused(F => { F[F.Length - 1] ^= 1; return F; }));
		}

		[Fact]
		public void NakWrongTanBadChecksumAndSilenceAreResentWithTheSameTanUntilTheRetriesRunOut()
		{
			// A device that answers the protocol version first with NAK, then with a stray reply before the right one; the packet
			// length first with a broken checksum; the device id never.
			TcpListener Fake = new TcpListener(IPAddress.Parse(m_Device["TcpAddress"]), FreePort(m_Device["TcpAddress"]));
			Fake.Start();
			List<int[]> Got = new List<int[]>();
			Thread Answering = new Thread(() =>
			{
				using (TcpClient Client = Fake.AcceptTcpClient())
				{
					NetworkStream Stream = Client.GetStream();
					byte[] Frame = new byte[64];
					for (int Count; (Count = Stream.Read(Frame, 0, Frame.Length)) > 0; )
					{
						// The TAN and the command id are read from the request, low byte first.
						int Tan = Frame[5] | Frame[6] << 8, Wrong = Tan + 1;
						Got.Add(new[] { Tan, Frame[7] | Frame[8] << 8 });
						while (Reply(Wrong, 9, 9).Skip(5).Any(B => B == 0x15 || B == 6)) Wrong++;
						byte[] Broken = Ack(Reply(Tan, 0, 2));
						Broken[Broken.Length - 1] ^= 1;
						// The nth request gets the nth answer: a NAK; a stray reply, then the
						// right one (data 1, 0); a reply with a broken CRC; a good one (data 0,
						// 2); after that, nothing.
						byte[] Answer = new[] { new byte[] { 0x15 }, Ack(Reply(Wrong, 9, 9)).Concat(Ack(Reply(Tan, 1, 0))).ToArray(), Broken, Ack(Reply(Tan, 0, 2)) }
							.ElementAtOrDefault(Got.Count - 1) ?? new byte[0];
						Stream.Write(Answer, 0, Answer.Length);
					}
				}
			});
			Answering.IsBackground = true;
			Answering.Start();
			ConnectTcp(((IPEndPoint)Fake.LocalEndpoint).Port);
			// A short timeout, set once connected, so the unanswered device id request gives up
			// quickly.
			Get<SuperComEx>(m_Access, "m_SuperCommEx").Timeout = 300;
			Until(() => m_Access.CommState == DeviceAccessCommState.NotConnected && m_Shown.Count > 0);
			Fake.Stop();
			// Commands 0 and 1 are each sent twice and 0x0020 three times, until its retries run
			// out.
			Assert.Equal(new[] { 0, 0, 1, 1, 0x20, 0x20, 0x20 }, Got.Select(F => F[1]));
			// A resend keeps its TAN; each new command takes the next one.
			Assert.Equal(new[] { 0, 0, 1, 1, 2, 2, 2 }, Got.Select(F => F[0] - Got[0][0]));
			// Data 1, 0 reads as version 1.0, and data 0, 2 as length 0x0200 = 512.
			Assert.Equal(new[] { "1.0", "512" }, new[] { Text("TextEditDeviceInfoProtocolVersion"), Text("TextEditDeviceInfoProtocolMaxLength") });
			Assert.Contains(L("Comm_CmdName_0x0020"), Assert.Single(m_Shown));
		}

		[Fact]
		public void AReplyTooShortForItsCommandIsReportedAsInvalidDataAlsoToAWaitingCaller()
		{
			// A device that answers every request with a single data byte.
			TcpListener Fake = new TcpListener(IPAddress.Parse(m_Device["TcpAddress"]), FreePort(m_Device["TcpAddress"]));
			Fake.Start();
			Thread Answering = new Thread(() =>
			{
				try
				{
					// Accepts until Fake.Stop ends the wait with a SocketException. Each
					// connection gets its own thread, which ends on an IOException when the socket
					// goes.
					for (; ; )
					{
						NetworkStream Stream = Fake.AcceptTcpClient().GetStream();
						new Thread(() =>
						{
							byte[] Frame = new byte[64];
							try
							{
								while (Stream.Read(Frame, 0, Frame.Length) > 0)
								{
									// A single data byte, 9, is too short for the commands the
									// form sends.
									byte[] Answer = Ack(Reply(Frame[5] | Frame[6] << 8, 9));
									Stream.Write(Answer, 0, Answer.Length);
								}
							}
							catch (IOException) { }
						}) { IsBackground = true }.Start();
					}
				}
				catch (SocketException) { }
			});
			Answering.IsBackground = true;
			Answering.Start();
			int Port = ((IPEndPoint)Fake.LocalEndpoint).Port;
			ConnectTcp(Port);
			Until(() => m_Shown.Count > 0);
			// The reply to the first command is already refused, and the message names command
			// 0x0000.
			Assert.Contains(L("Comm_CmdName_0x0000"), Assert.Single(m_Shown));

			using (SuperComEx Waiting = new SuperComEx(m_Access))
			{
				// A second, direct client on the same device; its synchronous ReadDeviceInfo must
				// throw INVALID_RESPONSE_DATA.
				Waiting.InitTcpip(3000, m_Device["TcpAddress"], (ushort)Port, false);
				Assert.Equal((uint)ECommlibErrors.INVALID_RESPONSE_DATA, Assert.Throws<CommException>(() => Waiting.ReadDeviceInfo()).Errc);
			}
			Fake.Stop();
		}
	}
}
