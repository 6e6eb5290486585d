/*
 * Tests the device list both through FormDeviceManagement's private handlers and through
 * MxDeviceManagement directly, each test on a new temp devices file. The constructor loads the
 * language file and settings the list needs, notes the backups already present, points
 * GlobalData's list at the temp file and starts a timer that records and closes every message box.
 * Dispose puts back the saved language and list, deletes the temp file and any new backups, and
 * fails the test if any message appeared. Restart closes the file stream the list keeps open and
 * builds the list again from the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanguageHandler;
using Xunit;

namespace PcTool8620.Tests
{
	/// <summary>
	/// The device list (Device > Device management) on a devices file of its own, with the language and settings the
	/// main window reads at start; GlobalData is put back as it was afterwards.
	/// </summary>
	public class DeviceManagementTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		readonly string m_File = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".devices");
		/// <summary>
		/// These three values are restored in Dispose.
		/// </summary>
		readonly LngLanguageFile m_SavedLanguage = GlobalData.I.L;
		readonly string m_SavedLanguageCode = LngLanguageSettings.Instance.CurrentLanguage;
		readonly MxDeviceManagement m_SavedList = GlobalData.I.DeviceManagement;
		/// <summary>
		/// Backups present before the test; only files beyond these are deleted afterwards.
		/// </summary>
		readonly string[] m_Backups;
		readonly List<string> m_Messages = new List<string>();
		readonly System.Windows.Forms.Timer m_CloseMessages = new System.Windows.Forms.Timer { Interval = 100 };

		public DeviceManagementTests()
		{
			ProgramFiles.Reset();
			// A fresh language object is put into GlobalData's private field and then filled from
			// the program's language file.
			Set("m_AppLngSettings", new LngLanguageFile());
			GlobalData.I.L.ReadLanguageFile(ProgramFiles.Exe + ".lng");
			GlobalData.I.L.DefaultApplication = "PcTool";
			GlobalData.I.AppSettings.Load();
			GlobalData.I.AppUserSettings.Load();
			// Created first so GetFiles does not fail when the folder is missing.
			Directory.CreateDirectory(GlobalData.I.ApplicationAutoBackupPath);
			m_Backups = Directory.GetFiles(GlobalData.I.ApplicationAutoBackupPath);
			GlobalData.I.InitDeviceManagement(m_File);
			// A message box is noted and closed, so a failing step cannot hang the run.
			m_CloseMessages.Tick += delegate
			{
				foreach (FormMessage Message in Application.OpenForms.OfType<FormMessage>().ToList())
				{
					m_Messages.Add(Field<MemoEdit>(Message, "MemoEditMessageShort").Text);
					// Closed rather than answered; the recorded texts are checked in Dispose.
					Message.Close();
				}
			};
			m_CloseMessages.Start();
		}

		public void Dispose()
		{
			m_CloseMessages.Dispose();
			// The list holds its file open; the handle is released here so the file can be
			// deleted.
			Stream().Dispose();
			Set("m_AppLngSettings", m_SavedLanguage);
			LngLanguageSettings.Instance.CurrentLanguage = m_SavedLanguageCode;
			Set("m_DeviceManagement", m_SavedList);
			File.Delete(m_File);
			foreach (string Backup in Directory.GetFiles(GlobalData.I.ApplicationAutoBackupPath).Except(m_Backups))
				File.Delete(Backup);
			// Asserted last, so the cleanup above runs even when a message box appeared.
			Assert.Empty(m_Messages);
		}

		static void Set(string Field, object Value)
		{
			typeof(GlobalData).GetField(Field, Any).SetValue(GlobalData.I, Value);
		}

		static MxDeviceManagement List { get { return GlobalData.I.DeviceManagement; } }

		static FileStream Stream()
		{
			// The open stream on the list's standard file.
			return (FileStream)typeof(MxDeviceManagement).GetField("m_FileStreamStandardFile", Any).GetValue(List);
		}

		/// <summary>Starts the list again from its file, as the next start of the program does.</summary>
		void Restart()
		{
			// The old stream is closed first so the file can be opened again.
			Stream().Dispose();
			GlobalData.I.InitDeviceManagement(m_File);
		}

		static T Field<T>(object Form, string Name)
		{
			return (T)Form.GetType().GetField(Name, Any).GetValue(Form);
		}

		static void Click(object Form, string Handler)
		{
			Form.GetType().GetMethod(Handler, Any).Invoke(Form, new object[] { null, null });
			// Pumps messages once so any work the handler posted runs before the next step.
			Application.DoEvents();
		}

		static void Until(Func<bool> Done)
		{
			// Thirty-second limit, polling every 10 ms.
			DateTime End = DateTime.Now.AddSeconds(30);
			while (!Done())
			{
				Assert.True(DateTime.Now < End, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static MxDeviceManagementDevice AddDevice(string Name, string Serial)
		{
			// Every device added here has ID 8620 and master PIN 3333, so tests can find it by
			// serial number and check how PINs are handled.
			MxDeviceManagementDevice Device = List.AddDevice();
			Device.MasterData_Name = Name;
			Device.MasterData_DeviceID = "8620";
			Device.MasterData_SerialNumber = Serial;
			Device.LoginDataPasswordMaster = "3333";
			return Device;
		}

		static string Names()
		{
			// Sorted names joined by spaces, with duplicates kept: two Hall and two Lab give "Hall
			// Hall Lab Lab".
			return string.Join(" ", List.Devices.Values.Select(D => D.MasterData_Name).OrderBy(N => N));
		}

		[Fact]
		public void DeviceIsAddedEditedWithApplyAndCancelAndDeleted()
		{
			using (FormDeviceManagement Form = new FormDeviceManagement())
			{
				Form.Show();
				Click(Form, "ButtonDeviceAdd_Click");
				MxDeviceManagementDevice Device = List.Devices.Values.Single();

				Click(Form, "ButtonDeviceEdit_Click");
				Field<TextEdit>(Form, "TextEditMasterDataName").Text = "Lab";
				// After Apply the ID is stored as "8620", without the leading space and zeros.
				Field<TextEdit>(Form, "TextEditMasterDataDeviceID").Text = " 008620";
				Field<CheckEdit>(Form, "CheckEditConnTcpipEnabled").Checked = true;
				Field<TextEdit>(Form, "TextEditLoginPasswordSpecialist").Text = "2222";
				// Edits stay in the editors until Apply.
				Assert.NotEqual("Lab", Device.MasterData_Name);
				Click(Form, "ButtonDeviceApply_Click");
				Assert.False(Form.EditActive);
				Assert.Equal(new[] { "Lab", "8620", "1", "2222" }, new[] { Device.MasterData_Name, Device.MasterData_DeviceID, Device.ConnTcpipEnabled, Device.LoginDataPasswordSpecialist });
				// Apply also updates the name shown in the device's tree node.
				Assert.Equal("Lab", Device.TreeListNodeDeviceManagement[Field<object>(Form, "TreeListColumnName")]);

				Click(Form, "ButtonDeviceEdit_Click");
				Field<TextEdit>(Form, "TextEditMasterDataName").Text = "Other";
				// Cancel leaves the device unchanged and restores the editor to the stored value.
				Click(Form, "ButtonDeviceCancelEdit_Click");
				Assert.Equal("Lab", Device.MasterData_Name);
				Assert.Equal("Lab", Field<TextEdit>(Form, "TextEditMasterDataName").Text);

				Click(Form, "ButtonDeviceDelete_Click");
				Assert.Empty(List.Devices);
				Assert.Equal(0, Field<DevExpress.XtraTreeList.TreeList>(Form, "TreeListDevices").Nodes.Count);
			}
		}

		[Fact]
		public void SavedListComesBackAfterRestartWithItsPinsEncrypted()
		{
			AddDevice("Lab", "100001").LoginDataPasswordOperator = "1111";
			using (FormDeviceManagement Form = new FormDeviceManagement())
				Click(Form, "BarButtonDeviceManagementSave_ItemClick");
			Assert.False(List.Changed);
			string Text = File.ReadAllText(m_File);
			// Neither PIN appears in plain text in the saved file.
			Assert.DoesNotContain("1111", Text);
			Assert.DoesNotContain("3333", Text);
			List.LoadFromStandardFile();
			Assert.Equal("Lab", Names());

			Restart();
			// Looked up by device ID and serial number after the restart. The PINs read back
			// decrypted, and an unset PIN is empty.
			MxDeviceManagementDevice Device = List.GetUniqueDevice("8620", "100001");
			Assert.Equal(new[] { "Lab", "1111", "", "3333" }, new[] { Device.MasterData_Name, Device.LoginDataPasswordOperator, Device.LoginDataPasswordSpecialist, Device.LoginDataPasswordMaster });
			Assert.False(List.Changed);
		}

		[Fact]
		public void ImportAddsReplacesOrSkipsTheDevicesAlreadyInTheList()
		{
			AddDevice("Lab", "100001");
			AddDevice("Hall", "100002");
			List.SaveToStandardFile();
			string Import = m_File + ".import";
			File.Copy(m_File, Import);
			try
			{
				// The list now differs from the import: Hall is gone and Lab is renamed Old.
				List.DeleteDevice(List.GetUniqueDevice("8620", "100002").ObjectId);
				List.GetUniqueDevice("8620", "100001").MasterData_Name = "Old";

				// Skipping duplicates adds only Hall and keeps Old.
				List.LoadFromImportFile(Import, AddDeviceMode.SkipDuplicates);
				Assert.Equal("Hall Old", Names());
				// Removing duplicates replaces Old with the imported Lab.
				List.LoadFromImportFile(Import, AddDeviceMode.AddAndRemoveExistingDuplicates);
				Assert.Equal("Hall Lab", Names());
				// Adding without condition takes both devices again, so each name appears twice.
				List.LoadFromImportFile(Import, AddDeviceMode.AddWithoutCondition);
				Assert.Equal("Hall Hall Lab Lab", Names());
				// The last added device's PIN reads back as 3333, so imported PINs are decrypted.
				Assert.Equal("3333", List.Devices.Values.Last().LoginDataPasswordMaster);
				Assert.True(List.Changed);
			}
			finally
			{
				File.Delete(Import);
			}
		}

		[Fact]
		public void SaveWritesABackupTheListIsRestoredFrom()
		{
			AddDevice("Lab", "100001");
			List.SaveToStandardFile();
			List.CreateBackupFile();
			// Exactly one new AutoBackup file must appear.
			string Backup = Directory.GetFiles(GlobalData.I.ApplicationAutoBackupPath, "AutoBackup_*.devices").Except(m_Backups).Single();

			List.DeleteDevice(List.Devices.Keys.Single());
			AddDevice("Hall", "100002");
			// Restoring replaces the list: Hall goes, Lab comes back with its PIN, and the list
			// counts as changed.
			List.LoadFromAutoBackupFile(Backup);
			Assert.Equal("Lab", List.Devices.Values.Single().MasterData_Name);
			Assert.Equal("3333", List.Devices.Values.Single().LoginDataPasswordMaster);
			Assert.True(List.Changed);
		}

		[Fact]
		public void FileThatIsNoDevicesFileIsRefusedAndTheListStays()
		{
			MxDeviceManagementDevice Device = AddDevice("Lab", "100001");
			List.SaveToStandardFile();
			string Other = m_File + ".txt";
			try
			{
				File.WriteAllText(Other, "Device;8620;100001");
				// Plain text that is not a devices file raises an Exception with the localized
				// error, for import and backup alike.
				Exception Exc = Assert.Throws<Exception>(() => List.LoadFromImportFile(Other, AddDeviceMode.AddWithoutCondition));
				Assert.Equal(GlobalData.I.LngS("Error_DeviceManagement_LoadFromImportFileError"), Exc.Message);
				Exc = Assert.Throws<Exception>(() => List.LoadFromAutoBackupFile(Other));
				Assert.Equal(GlobalData.I.LngS("Error_DeviceManagement_LoadFromBackupFileError"), Exc.Message);
				// A missing backup file throws nothing, and the list stays the same object and
				// unchanged.
				List.LoadFromAutoBackupFile(Other + ".missing");
				Assert.Same(Device, List.Devices.Values.Single());
				Assert.False(List.Changed);
				File.WriteAllText(Other, "<Settings><Devices><Device MasterData_DeviceID=\"1\"/></Devices></Settings>");
				// A well-formed file whose only device carries just an ID adds nothing.
				List.LoadFromImportFile(Other, AddDeviceMode.AddWithoutCondition);
				Assert.Same(Device, List.Devices.Values.Single());
			}
			finally
			{
				File.Delete(Other);
			}
		}

		[Fact]
		public void ConnectedDeviceIsAddedAndCopiedAndItsStoredDataAndPinsConnectAgain()
		{
			global::Device.DeviceSettings Settings = global::Device.DeviceSettings.Load(Path.Combine(ProgramFiles.Folder, "device.settings"));
			Settings["TcpAddress"] = GlobalData.I.AppUserSettings.GetSettingValue("FormDeviceAccess_DeviceTcpipConnIP");
			// The program reads the port as a short, so the stand-in listens on a free port below 32768.
			global::Device.DeviceServer Server = null;
			// Tries ports from a random start in 20000..29999 until the server starts on one.
			for (int Port = 20000 + new Random().Next(10000); Server == null; Port++)
			{
				Settings["TcpPort"] = Port.ToString();
				Server = new global::Device.DeviceServer(Settings);
				try { Server.Start(); } catch (System.Net.Sockets.SocketException) { Server = null; }
			}
			MxConstants.AccessLevel Level = GlobalData.I.AccessLevel;
			// Raised to Master for the test and put back in finally.
			GlobalData.I.AccessLevel = MxConstants.AccessLevel.Master;
			using (Server)
			using (FormDeviceManagement Form = new FormDeviceManagement())
			using (FormDeviceAccess Access = new FormDeviceAccess())
			try
			{
				Form.Show();
				Access.Show();
				string Port = Server.TcpPort.ToString();
				Access.CheckEditConnTcpipStandardSettings.Checked = false;
				Access.TextEditConnTcpipPort.Text = Port;
				Click(Access, "ButtonEnterConnTcpipConnect_Click");
				// A filled serial number box shows that the device info has been read.
				Until(() => Access.IsConnectionInitDone() && Access.TextEditDeviceInfoSerialNumber.Text != "");

				Form.AddDevice(Access);
				MxDeviceManagementDevice Stored = List.GetUniqueDevice(Settings["DeviceId"], Settings["SerialNumber"]);
				// The connected device is stored with TCP on, the form's address, standard
				// settings off and the port that was used.
				Assert.Equal(new[] { "1", Settings["TcpAddress"], "0", Port }, new[] { Stored.ConnTcpipEnabled, Stored.ConnTcpipIP, Stored.ConnTcpipStandardSettings, Stored.ConnTcpipPort });

				Click(Form, "ButtonDeviceEdit_Click");
				Field<CheckEdit>(Form, "CheckEditConnTcpipStandardSettings").Checked = true;
				Field<TextEdit>(Form, "TextEditLoginPasswordSpecialist").Text = Settings["PinSpecialist"];
				Click(Form, "ButtonDeviceApply_Click");
				Assert.Equal("1", Stored.ConnTcpipStandardSettings);
				// Copying the connection data from the access form undoes the standard-settings
				// choice on the next Apply.
				Form.CopyDeviceConnectionData(Access);
				Click(Form, "ButtonDeviceApply_Click");
				Assert.Equal(new[] { "0", Port }, new[] { Stored.ConnTcpipStandardSettings, Stored.ConnTcpipPort });
				List.SaveToStandardFile();
				Restart();

				// Emptied so the values must come from the stored device.
				Access.TextEditConnTcpipIP.Text = "";
				Access.TextEditConnTcpipPort.Text = "";
				Access.UpdateListDevices(true);
				DevExpress.XtraTreeList.TreeList Devices = Field<DevExpress.XtraTreeList.TreeList>(Access, "TreeListDevices");
				Devices.FocusedNode = Devices.Nodes.FirstNode;
				Click(Access, "ButtonUseDeviceDataTcpip_Click");
				Click(Access, "ButtonEnterConnTcpipConnect_Click");
				Until(() => Access.IsConnectionInitDone() && Access.TextEditDeviceInfoSerialNumber.Text != "");
				// Index 1 is the specialist level, and choosing it fills in the stored PIN.
				Field<ComboBoxEdit>(Access, "ComboBoxAccessLevel").SelectedIndex = 1;
				Assert.Equal(Settings["PinSpecialist"], Field<TextEdit>(Access, "TextEditPassword").Text);
				Click(Access, "ButtonLogin_Click");
				Until(() => Access.IsLoggedIn());
			}
			finally
			{
				Access.Close();
				GlobalData.I.AccessLevel = Level;
			}
		}
	}
}
