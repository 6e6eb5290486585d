/*
 * Drives FormMain in process as a real start does. Open puts a fresh language object into
 * GlobalData, shows the window and pumps messages until its start-up timer stops, while Modal
 * answers and closes every modal dialog from a timer so a test never blocks. Menu and button
 * handlers are called by name through reflection, and results are read from private fields.
 * GlobalData keeps docked tool forms and the device list file across windows, so Detach and End
 * keep them usable for the next start. Dispose restores GlobalData's saved fields, access rights,
 * language and settings files. The spoiled-file cases run the program as a separate process
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using LanguageHandler;
using Xunit;
using static PcTool8620.MxConstants;

namespace PcTool8620.Tests
{
	/// <summary>
	/// The start jobs of the main window (start, login, passwords, language, window, view, help and developer menus,
	/// exit) through FormMain and GlobalData with the files the program ships. GlobalData is put back afterwards.
	/// </summary>
	public class StartTests : IDisposable
	{
		/// <summary>
		/// Static is included too, so the same flags serve for GlobalData's fields, private
		/// handlers and static members such as DockPanel.ClosePanel.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		/// <summary>
		/// Every Form-typed field of GlobalData except the main window: these are the tool forms
		/// that Detach and End look after.
		/// </summary>
		static readonly FieldInfo[] ToolForms = typeof(GlobalData).GetFields(Any).Where(F => typeof(Form).IsAssignableFrom(F.FieldType) && F.FieldType != typeof(FormMain)).ToArray();
		/// <summary>
		/// Every public AccessLevel property of GlobalData, since the login tests change them and
		/// Dispose writes them back.
		/// </summary>
		static readonly PropertyInfo[] Rights = typeof(GlobalData).GetProperties().Where(P => P.PropertyType == typeof(AccessLevel)).ToArray();
		/// <summary>
		/// Captured before a test changes them; Dispose writes them back, in this order, to
		/// m_AppLngSettings, m_FormMain and m_DeviceManagement.
		/// </summary>
		readonly object[] m_Saved = { GlobalData.I.L, GlobalData.I.FormMain, GlobalData.I.DeviceManagement };
		readonly object[] m_SavedRights = Rights.Select(P => P.GetValue(GlobalData.I)).ToArray();
		readonly string m_SavedLanguage = LngLanguageSettings.Instance.CurrentLanguage;
		/// <summary>
		/// Every window and device list made by Open is kept, so Dispose can detach and dispose
		/// each window and End can release each list's file stream.
		/// </summary>
		readonly List<FormMain> m_Mains = new List<FormMain>();
		readonly List<MxDeviceManagement> m_Lists = new List<MxDeviceManagement>();

		public StartTests()
		{
			ProgramFiles.Reset();
		}

		public void Dispose()
		{
			// Each window's tool forms are detached before it is disposed so they do not go with
			// it; End then replaces any that went anyway.
			foreach (FormMain Main in m_Mains) { Detach(Main); Main.Dispose(); }
			End();
			Set("m_AppLngSettings", m_Saved[0]);
			Set("m_FormMain", m_Saved[1]);
			Set("m_DeviceManagement", m_Saved[2]);
			for (int i = 0; i < Rights.Length; i++) Rights[i].SetValue(GlobalData.I, m_SavedRights[i]);
			LngLanguageSettings.Instance.CurrentLanguage = m_SavedLanguage;
			// The files are copied fresh again and the four settings files reloaded, because tests
			// change and save access, user and language settings.
			ProgramFiles.Reset();
			foreach (XmlSettings.XmlSettingsFile F in new[] { GlobalData.I.AppAccessSettings, GlobalData.I.AppSettings, GlobalData.I.AppUserSettings, GlobalData.I.AppLngUserSettings })
				F.Load();
			// The developer test turns ShowLayout on, so it is turned off again.
			GlobalData.I.AppDeveloperSettings.SetSettingValue("ShowLayout", "0");
		}

		static void Set(string Field, object Value) { typeof(GlobalData).GetField(Field, Any).SetValue(GlobalData.I, Value); }
		static T Get<T>(object O, string Name) { return (T)O.GetType().GetField(Name, Any).GetValue(O); }
		static object Call(object O, string Name, params object[] Args) { return O.GetType().GetMethod(Name, Any).Invoke(O, Args); }
		/// <summary>
		/// A handler gets a null sender and null event args. DoEvents then lets whatever it posted
		/// run before the test checks anything.
		/// </summary>
		static void Click(object O, string Handler) { Call(O, Handler, null, null); Application.DoEvents(); }
		static string Status(FormMain Main) { return Get<BarItem>(Main, "StatusBarItemAccessLevel").Caption; }
		static string Text(Form Message) { return Get<MemoEdit>(Message, "MemoEditMessageShort").Text; }

		/// <summary>The program's start as Program.Main makes it, with no message on the way.</summary>
		FormMain Start()
		{
			FormMain Main = null;
			// Each dialog seen is turned into its title plus, for a FormMessage, its short text,
			// so a failing Assert.Empty shows which message appeared.
			Assert.Empty(Modal(() => Main = Open(), F => { }).Select(F => F.Text + ": " + (F is FormMessage ? Text(F) : "")));
			return Main;
		}

		/// <summary>FormMain made, shown and its start-up timer run, after what the end of the program lets go.</summary>
		FormMain Open()
		{
			// A device list stream held from an earlier start is let go, and disposed tool forms
			// are replaced, before the new window is made.
			End();
			// FormMain reads the language file into GlobalData's language object: a fresh one, as at a real start.
			Set("m_AppLngSettings", new LngLanguageFile());
			FormMain Main = new FormMain(new string[0]);
			m_Mains.Add(Main);
			// Read after the constructor, so this is the list GlobalData holds while this window
			// runs.
			m_Lists.Add(GlobalData.I.DeviceManagement);
			// Closing a shown window disposes it, so the tool forms are detached first to keep
			// them for the next start.
			Main.FormClosed += delegate { Detach(Main); };
			Main.Show();
			// Messages are pumped until TimerStartup is off, so the start-up work that timer does
			// has run before the test goes on.
			Until(() => !Get<System.Windows.Forms.Timer>(Main, "TimerStartup").Enabled);
			return Main;
		}

		/// <summary>
		/// What the end of the program does for a next start in this process: the device list file is let go and
		/// GlobalData's docked tool windows that went with a closed window are made anew.
		/// </summary>
		void End()
		{
			// ?. skips a list that holds no stream.
			foreach (MxDeviceManagement List in m_Lists) Get<FileStream>(List, "m_FileStreamStandardFile")?.Dispose();
			// A disposed tool form is replaced with a new instance of the field's own type, made
			// with its parameterless constructor.
			foreach (FieldInfo F in ToolForms)
				if (((Form)F.GetValue(GlobalData.I)).IsDisposed) F.SetValue(GlobalData.I, Activator.CreateInstance(F.FieldType));
		}

		/// <summary>GlobalData's docked tool windows outlive the window, as the next start in this process uses them.</summary>
		static void Detach(FormMain Main)
		{
			// Only tool forms still inside this window are unparented; the IsDisposed checks keep
			// Contains from running on a disposed form.
			foreach (Form Tool in ToolForms.Select(F => (Form)F.GetValue(GlobalData.I)))
				if (!Tool.IsDisposed && !Main.IsDisposed && Main.Contains(Tool)) Tool.Parent = null;
		}

		static void Until(Func<bool> Done)
		{
			// Polls every 10 ms for at most 20 seconds and pumps messages each round; the Assert
			// fails the test with "timed out".
			for (DateTime End = DateTime.Now.AddSeconds(20); !Done(); Thread.Sleep(10))
			{
				Assert.True(DateTime.Now < End, "timed out");
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Runs Run while a timer hands each modal dialog it opens to Answer (posted to the dialog, so a dialog the answer
		/// opens is answered too) and closes the dialog if it is still open then; gives back the dialogs seen.
		/// </summary>
		static List<Form> Modal(Action Run, Action<Form> Answer)
		{
			List<Form> Seen = new List<Form>();
			Exception Failed = null;
			using (System.Windows.Forms.Timer T = new System.Windows.Forms.Timer { Interval = 50 })
			{
				T.Tick += delegate
				{
					// ToList takes a snapshot of OpenForms, and Seen makes sure each dialog is
					// answered once while the timer keeps ticking.
					foreach (Form F in Application.OpenForms.Cast<Form>().Where(F => F.Modal && F.Visible && !Seen.Contains(F)).ToList())
					{
						Seen.Add(F);
						// BeginInvoke posts the answer into the dialog's own modal loop, so the
						// tick returns at once and a dialog that the answer opens is found by a
						// later tick.
						F.BeginInvoke((Action)delegate
						{
							// An exception thrown inside the dialog's message loop would not reach
							// the test, so the first one is kept and thrown again, wrapped, after
							// Run returns.
							try { Answer(F); } catch (Exception E) { Failed = Failed ?? E; }
							// A dialog the answer left open is closed so that Run can return.
							if (!F.IsDisposed && F.Visible) F.Close();
						});
					}
				};
				T.Start();
				// Run blocks while a dialog is modal; the timer goes on ticking inside the
				// dialog's message loop.
				Run();
			}
			if (Failed != null) throw new Exception("Answer failed", Failed);
			return Seen;
		}

		/// <summary>
		/// Each combo item's Tag holds the level name; Choose selects by it, which gives index -1
		/// when the level is not offered.
		/// </summary>
		static string[] Levels(Form F) { return Get<ComboBoxEdit>(F, "ComboBoxAccessLevel").Properties.Items.Cast<ComboBoxItemEx>().Select(I => I.Tag).ToArray(); }
		static void Choose(Form F, string Level) { Get<ComboBoxEdit>(F, "ComboBoxAccessLevel").SelectedIndex = Array.IndexOf(Levels(F), Level); }

		static void NewPassword(Form F, string Level, string Password, string Retry)
		{
			Choose(F, Level);
			Get<TextEdit>(F, "TextBoxNewPassword").Text = Password;
			Get<TextEdit>(F, "TextBoxNewPasswordRetry").Text = Retry;
			// The form's Timer_Tick is run by hand so the button states follow the new texts
			// before the test checks them.
			Click(F, "Timer_Tick");
		}

		/// <summary>Logs in through the menu's dialog, trying the passwords in turn; gives back the errors shown.</summary>
		static List<string> LoginByMenu(FormMain Main, string Level, params string[] Passwords)
		{
			List<string> Errors = new List<string>();
			// Message boxes opened by a wrong password go through the same callback, and their
			// short texts are collected. TakeWhile stops trying passwords once the login dialog is
			// no longer visible, that is, after one was accepted.
			Modal(() => Click(Main, "MenuItemLoginLogin_ItemClick"), F =>
			{
				if (F is FormMessage) Errors.Add(Text(F));
				else foreach (string Password in Passwords.TakeWhile(P => F.Visible))
				{
					Choose(F, Level);
					Get<TextEdit>(F, "TextBoxPassword").Text = Password;
					Click(F, "ButtonLogin_Click");
				}
			});
			return Errors;
		}

		/// <summary>Texts the window shows on its menu bar, toolbars and status bar.</summary>
		static List<string> Shown(Control C)
		{
			// Walks all child controls recursively; only visible ToolStrips add items, and only
			// those that are Available.
			List<string> L = C.Controls.Cast<Control>().SelectMany(Shown).ToList();
			ToolStrip S = C as ToolStrip;
			if (S != null && S.Visible) L.AddRange(S.Items.Cast<ToolStripItem>().Where(I => I.Available).Select(I => I.Text));
			return L;
		}

		[Fact]
		public void StartShowsBarsAndPanelsAndRestoresTheDockLayoutSavedOnExit()
		{
			FormMain Main = Start();
			List<string> Texts = Shown(Main);
			Assert.Contains("File", Texts);
			// Compared with the button's own caption, so whatever text the language file gives it.
			Assert.Contains(Get<BarItem>(Main, "ToolButtonLoginLogin").Caption, Texts);
			Assert.Contains("Guest", Texts);
			Assert.True(Main.DockPanelContextHelp.Visible);
			Assert.Equal(DockVisibility.Visible, Main.DockPanelMessages.Visibility);
			BarButtonItem Item = Get<BarButtonItem>(Main, "MenuItemViewMessages");
			Assert.True(Item.Down);

			// Down is cleared first, as a real click toggles it before the handler runs; the
			// handler then hides the panel. The hidden panel must still be hidden after the
			// restart below.
			Item.Down = false;
			Click(Main, "MenuItemViewMessages_ItemClick");
			Main.Close();
			Main = Start();
			Assert.Equal(DockVisibility.Hidden, Main.DockPanelMessages.Visibility);
			Assert.False(Get<BarButtonItem>(Main, "MenuItemViewMessages").Down);
			Assert.Equal(DockVisibility.Visible, Main.DockPanelContextHelp.Visibility);
		}

		[Fact]
		public void MissingLanguageFileOrBrokenAccessFileEndsTheProgramAfterItsMessage()
		{
			// The language file is deleted, and the access file is spoiled with an unclosed
			// "<Settings>".
			RunSpoiled(".lng", null, "LanguageHandler-Exception");
			RunSpoiled(".access", "<Settings>", "Error");
		}

		/// <summary>The shown windows of the display whose title matches Name.</summary>
		static string[] Windows(string Name)
		{
			// Lists the ids of visible windows whose name matches the regular expression Name, one
			// per line.
			ProcessStartInfo Info = new ProcessStartInfo("xdotool", "search --onlyvisible --name \"" + Name + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process P = Process.Start(Info))
				return P.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Runs the program from a copy of its folder with one file missing (Content null) or spoiled: it must show the
		/// message box titled Title and no main window, and end when the box is answered.
		/// </summary>
		static void RunSpoiled(string Ext, string Content, string Title)
		{
			string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Dir);
			// The whole folder is copied so the separate process runs with only this one file
			// changed.
			foreach (string F in Directory.GetFiles(ProgramFiles.Folder)) File.Copy(F, Path.Combine(Dir, Path.GetFileName(F)));
			string Spoiled = Path.Combine(Dir, "PcTool8620.exe" + Ext);
			if (Content == null) File.Delete(Spoiled); else File.WriteAllText(Spoiled, Content);
			// Windows already open are taken out later, so only windows of the new process count.
			string[] Before = Windows("^(" + Title + "|PcTool|FormMain)$");
			Process P = Process.Start(new ProcessStartInfo("mono", "PcTool8620.exe") { WorkingDirectory = Dir, UseShellExecute = false });
			try
			{
				string[] Box = new string[0];
				// Up to 150 polls of 200 ms, that is 30 seconds, stopping when the box appears or
				// the process ends.
				for (int i = 0; i < 150 && Box.Length == 0 && !P.HasExited; i++)
				{
					Thread.Sleep(200);
					Box = Windows("^" + Title + "$").Except(Before).ToArray();
				}
				Assert.Single(Box);
				Assert.Empty(Windows("^(PcTool|FormMain)$").Except(Before));
				Thread.Sleep(500);
				// Half a second after the box appeared the process must still be running, waiting
				// for the box to be answered.
				Assert.False(P.HasExited);
				// The box is focused and answered with Return; the process must then end with exit
				// code 0 within 20 seconds.
				Process.Start("xdotool", "windowfocus --sync " + Box[0]).WaitForExit();
				Process.Start("xdotool", "key Return").WaitForExit();
				Assert.True(P.WaitForExit(20000), "the program did not end");
				Assert.Equal(0, P.ExitCode);
			}
			finally
			{
				// A process still running is killed so the copied folder can be deleted.
				if (!P.HasExited) P.Kill();
				P.Dispose();
				Directory.Delete(Dir, true);
			}
		}

		[Fact]
		public void LoginRefusesAWrongPasswordLogoutAndLevelButtonsAndTheWindowFollowsTheLevel()
		{
			FormMain Main = Start();
			// "1111" is refused with one message and "2222" is accepted at Specialist, so exactly
			// one error text is collected.
			Assert.Equal(new[] { GlobalData.I.LngS("Error_Login_PasswordNotValid") }, LoginByMenu(Main, "Specialist", "1111", "2222"));
			Assert.Equal(AccessLevel.Specialist, GlobalData.I.AccessLevel);
			Assert.Equal("Specialist", Status(Main));
			Click(Main, "MenuItemLogout_ItemClick");
			Assert.Equal(AccessLevel.Guest, GlobalData.I.AccessLevel);
			Assert.Equal("Guest", Status(Main));

			Assert.Empty(LoginByMenu(Main, "Developer", "4444"));
			// The menu update timer is run by hand so the items follow the new level at once.
			Click(Main, "TimerUpdateMenu_Tick");
			Assert.Equal(BarItemVisibility.Always, Get<BarItem>(Main, "MenuItemDeveloper").Visibility);
			Assert.Equal(BarItemVisibility.Always, Get<BarItem>(Main, "ToolButtonLoginLoginLevel1").Visibility);
			// Down is set first, as a click would, before the handler shows the panel.
			Get<BarButtonItem>(Main, "MenuItemViewMxDDExplorer").Down = true;
			Click(Main, "MenuItemViewMxDDExplorer_ItemClick");
			Assert.Equal(DockVisibility.Visible, Main.DockPanelMxDDExplorer.Visibility);

			// The Level1 button sets Operator; at that level the Developer menu goes and the
			// MxDDExplorer panel is hidden.
			Click(Main, "ToolButtonLoginLoginLevel1_ItemClick");
			Click(Main, "TimerUpdateMenu_Tick");
			Assert.Equal(AccessLevel.Operator, GlobalData.I.AccessLevel);
			Assert.Equal("Operator", Status(Main));
			Assert.True(Get<BarButtonItem>(Main, "ToolButtonLoginLoginLevel1").Down);
			Assert.Equal(BarItemVisibility.Never, Get<BarItem>(Main, "MenuItemDeveloper").Visibility);
			Assert.Equal(DockVisibility.Hidden, Main.DockPanelMxDDExplorer.Visibility);
		}

		[Fact]
		public void ChangedPasswordIsStoredAndWorksAtTheNextLoginAndTwoDifferentOnesAreRefused()
		{
			FormMain Main = Start();
			// The level is set directly, skipping the login.
			GlobalData.I.AccessLevel = AccessLevel.Specialist;
			List<string> Errors = new List<string>();
			Modal(() => Click(Main, "MenuItemLoginChangePassword_ItemClick"), F =>
			{
				if (F is FormMessage) { Errors.Add(Text(F)); return; }
				// A retry that differs keeps the button disabled. Its handler, run anyway, shows
				// the NotEqual message; matching texts then change the password.
				NewPassword(F, "Operator", "5678", "5679");
				Assert.False(Get<SimpleButton>(F, "ButtonChangePassword").Enabled);
				Click(F, "ButtonChangePassword_Click");
				NewPassword(F, "Operator", "5678", "5678");
				Click(F, "ButtonChangePassword_Click");
			});
			Assert.Equal(new[] { GlobalData.I.LngS("Error_ChangePassword_NotEqual") }, Errors);

			GlobalData.I.AccessLevel = AccessLevel.Guest;
			// Reloaded from disk so the login below checks the stored password, not only the one
			// in memory.
			GlobalData.I.AppAccessSettings.Load();
			Assert.Equal(new[] { GlobalData.I.LngS("Error_Login_PasswordNotValid") }, LoginByMenu(Main, "Operator", "1111", "5678"));
			Assert.Equal(AccessLevel.Operator, GlobalData.I.AccessLevel);
		}

		[Fact]
		public void LoginAndPasswordDialogsOfferTheLevelsTheirRulesAllowAndNeedValidInput()
		{
			Start().Close();
			// With this setting at "0" the Master level is not offered, leaving three levels.
			GlobalData.I.AppSettings.SetSettingValue("AccessLevelMasterVisible", "0");
			using (FormLogin F = new FormLogin())
			{
				Assert.Equal(new[] { "Operator", "Specialist", "Developer" }, Levels(F));
				Get<TextEdit>(F, "TextBoxPassword").Text = "4444";
				// With no level chosen yet, login stays disabled even with a password typed.
				Click(F, "Timer_Tick");
				Assert.False(Get<SimpleButton>(F, "ButtonLogin").Enabled);
				Choose(F, "Developer");
				Click(F, "Timer_Tick");
				Assert.True(Get<SimpleButton>(F, "ButtonLogin").Enabled);
			}
			GlobalData.I.AccessLevel = AccessLevel.Operator;
			// At Operator the dialog offers no level; at Developer it offers Operator and
			// Specialist.
			using (FormChangePassword F = new FormChangePassword())
				Assert.Empty(Levels(F));
			GlobalData.I.AccessLevel = AccessLevel.Developer;
			using (FormChangePassword F = new FormChangePassword())
			{
				Assert.Equal(new[] { "Operator", "Specialist" }, Levels(F));
				// " abc " keeps the button disabled while "abcd" enables it.
				NewPassword(F, "Specialist", " abc ", " abc ");
				Assert.False(Get<SimpleButton>(F, "ButtonChangePassword").Enabled);
				NewPassword(F, "Specialist", "abcd", "abcd");
				Assert.True(Get<SimpleButton>(F, "ButtonChangePassword").Enabled);
			}
		}

		[Fact]
		public void AccessFileGivesTheLevelAtStartAndTheDeviceListFollowsItsRight()
		{
			// The hashing type is found by name in the program's assembly; its hash string of
			// "AutoLoginLevel3" is written as AutoLoginLevel so that the start logs in at Master.
			MethodInfo Md5 = typeof(FormMain).Assembly.GetType("CryptUtils.CryptUtilsMd5").GetMethod("ComputeHashString");
			GlobalData.I.AppAccessSettings.Load();
			GlobalData.I.AppAccessSettings.SetSettingValue("AutoLoginLevel", (string)Md5.Invoke(null, new object[] { "AutoLoginLevel3" }));
			GlobalData.I.AppAccessSettings.Save();
			FormMain Main = Start();
			Assert.Equal(AccessLevel.Master, GlobalData.I.AccessLevel);
			Assert.Equal("Master", Status(Main));

			BarItem Open = Get<BarItem>(Main, "MenuItemDeviceDeviceManagementOpen");
			// After logout the device list item is disabled; at Operator it is enabled again.
			Click(Main, "MenuItemLogout_ItemClick");
			Click(Main, "TimerUpdateMenu_Tick");
			Assert.False(Open.Enabled);
			GlobalData.I.AccessLevel = AccessLevel.Operator;
			Click(Main, "TimerUpdateMenu_Tick");
			Assert.True(Open.Enabled);
		}

		static BarCheckItem Language(FormMain Main, string Code)
		{
			// The language submenu's items are matched to the code by their Tag; Single fails if
			// none or several match.
			return Get<BarSubItem>(Main, "MenuItemExtrasLanguage").ItemLinks.Cast<BarItemLink>().Select(L => (BarCheckItem)L.Item).Single(I => (string)I.Tag == Code);
		}

		/// <summary>A click on a language item: it toggles its check, then the menu's handler runs.</summary>
		static List<Form> ClickLanguage(FormMain Main, string Code)
		{
			BarCheckItem Item = Language(Main, Code);
			// The check is toggled first, as a real click does, then the handler runs with the
			// item as sender.
			Item.Checked = !Item.Checked;
			return Modal(() => Call(Main, "MenuItemExtrasLanguage_CheckedChanged", Item, new ItemClickEventArgs(Item)), F => { });
		}

		[Fact]
		public void ChosenLanguageIsStoredAndTheWindowShowsItAfterRestart()
		{
			FormMain Main = Start();
			// Choosing the language already current, EN, shows no dialog. DE shows one hint, whose
			// text starts with the first line of Message_LanguageChanged_Restart.
			Assert.Empty(ClickLanguage(Main, "EN"));
			Assert.True(Language(Main, "EN").Checked);

			Form Hint = Assert.Single(ClickLanguage(Main, "DE"));
			Assert.StartsWith(GlobalData.I.L.A.String("Message_LanguageChanged_Restart").ValueLines()[0], Text(Hint));
			Assert.False(Language(Main, "EN").Checked);
			Main.Close();

			// The choice was stored, so the next start reads DE and shows German texts.
			Main = Start();
			Assert.Equal("DE", LngLanguageSettings.Instance.CurrentLanguage);
			Assert.Equal("Gast", Status(Main));
			Assert.Contains("Datei", Shown(Main));
			Assert.True(Language(Main, "DE").Checked);
		}

		[Fact]
		public void UnknownLanguageOfTheUserFileGivesAMessageAndTheDefaultLanguage()
		{
			// The user language file names FR, which the start refuses: it shows one "Error"
			// dialog and falls back to EN, even though DE was current before.
			File.WriteAllText(ProgramFiles.Exe + ".lng.user", "<Settings><Setting Name=\"Language\" Value=\"FR\"/></Settings>");
			LngLanguageSettings.Instance.CurrentLanguage = "DE";
			FormMain Main = null;
			Assert.Equal(new[] { "Error" }, Modal(() => Main = Open(), F => { }).Select(F => F.Text));
			Assert.Equal("EN", LngLanguageSettings.Instance.CurrentLanguage);
			Assert.Equal("Guest", Status(Main));
		}

		[Fact]
		public void WindowMenuTurnsTabsOffAndOnAndLaysOutTheWindows()
		{
			FormMain Main = Start();
			// Two data evaluation children are opened so the tiling results can be compared.
			Click(Main, "MenuItemDataEvaluationNew_ItemClick");
			Click(Main, "MenuItemDataEvaluationNew_ItemClick");
			Form[] C = Main.MdiChildren;
			BarItem Cascade = Get<BarItem>(Main, "MenuItemWindowCascade");
			Click(Main, "TimerUpdateMenu_Tick");
			// Tabs are on after start: the title carries the active child's long caption and
			// Cascade is hidden.
			Assert.Equal(Main.Caption + " - [" + ((FormMdiChildBase)Main.ActiveMdiChild).CaptionLong + "]", Main.Text);
			Assert.Equal(BarItemVisibility.Never, Cascade.Visibility);

			// Tabs off: the title is only the caption and Cascade is shown. Vertical tiling puts
			// the children side by side, horizontal tiling puts one above the other, and cascade
			// offsets both coordinates.
			Click(Main, "MenuItemWindowTabbedMDI_ItemClick");
			Click(Main, "TimerUpdateMenu_Tick");
			Assert.Equal(Main.Caption, Main.Text);
			Assert.Equal(BarItemVisibility.Always, Cascade.Visibility);
			Click(Main, "MenuItemWindowTileVertical_ItemClick");
			Assert.True(C[0].Top == C[1].Top && C[0].Left != C[1].Left);
			Click(Main, "MenuItemWindowTileHorizontal_ItemClick");
			Assert.True(C[0].Left == C[1].Left && C[0].Top != C[1].Top);
			Click(Main, "MenuItemWindowCascade_ItemClick");
			Assert.True(C[0].Left != C[1].Left && C[0].Top != C[1].Top);

			Click(Main, "MenuItemWindowTabbedMDI_ItemClick");
			Assert.Equal(BarItemVisibility.Never, Cascade.Visibility);
			// Turning tabs on again stores "1" in the user settings.
			Assert.Equal("1", GlobalData.I.AppUserSettings.GetSettingValue("FormMain_MenuWindow_TabbedMDI"));
		}

		[Fact]
		public void ViewMenuShowsAHiddenPanelAndAClosedPanelUpdatesItsItem()
		{
			FormMain Main = Start();
			BarButtonItem Item = Get<BarButtonItem>(Main, "MenuItemViewValidation");
			Main.DockPanelValidation.Visibility = DockVisibility.Hidden;
			Item.Down = true;
			Click(Main, "MenuItemViewValidation_ItemClick");
			Assert.Equal(DockVisibility.Visible, Main.DockPanelValidation.Visibility);

			// What the panel's close button does.
			typeof(DockPanel).GetMethod("ClosePanel", Any).Invoke(null, new object[] { Main.DockPanelValidation });
			// Closing through DockPanel's static ClosePanel must also clear the item's Down state.
			Assert.False(Item.Down);
		}

		[Fact]
		public void HelpInfoShowsTheVersionAndTheLogoOpensItsSetting()
		{
			FormMain Main = Start();
			// The About dialog's version label must show the program assembly's version.
			List<Form> About = Modal(() => Click(Main, "MenuItemHelpInfo_ItemClick"), F =>
				Assert.Equal(typeof(FormMain).Assembly.GetName().Version.ToString(), Get<LabelControl>(F, "LabelVersion").Text));
			Assert.IsType<FormAbout>(Assert.Single(About));

			string Script = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			try
			{
				// The script touches "$0.done", so that file appearing proves the logo click ran
				// the path in MainFormLogoUrl; chmod makes the script runnable.
				File.WriteAllText(Script, "#!/bin/sh\ntouch \"$0.done\"\n");
				Process.Start("chmod", "+x " + Script).WaitForExit();
				GlobalData.I.AppSettings.SetSettingValue("MainFormLogoUrl", Script);
				Assert.Empty(Modal(() => Click(Main, "ToolButtonLogo_ItemClick"), F => { }));
				Until(() => File.Exists(Script + ".done"));
			}
			finally { File.Delete(Script); File.Delete(Script + ".done"); }
		}

		[Fact]
		public void DeveloperMenuSetsLayoutResizesAndShowsAnError()
		{
			FormMain Main = Start();
			// The Level4 button is clicked first, then the developer items are used at that level.
			Click(Main, "ToolButtonLoginLoginLevel4_ItemClick");
			Get<BarButtonItem>(Main, "MenuItemDeveloperViewLayout").Down = true;
			Click(Main, "MenuItemDeveloperViewLayout_ItemClick");
			Assert.True(GlobalData.I.AppDeveloperSettings_ShowLayout);

			Click(Main, "MenuItemDeveloperRezizeTo1024x768_ItemClick");
			Assert.Equal(FormWindowState.Normal, Main.WindowState);
			Assert.Equal(new System.Drawing.Size(1024, 768), Main.Size);
			Assert.Equal("1024 x 768", Get<BarItem>(Main, "StatusBarItemMainWindowSize").Caption);
			Click(Main, "MenuItemDeveloperResizeTo1280x1024_ItemClick");
			Assert.Equal(new System.Drawing.Size(1280, 1024), Main.Size);

			string Shown = "";
			// The error dialog is answered by recording its title and short text: "Error: Outer
			// Exception…", with the inner exception's text included.
			Modal(() => Click(Main, "MenuItemDeveloperShowFormMessageAsError_ItemClick"), F => Shown = F.Text + ": " + Text(F));
			Assert.StartsWith("Error: Outer Exception", Shown);
			Assert.Contains("Inner Exception", Shown);
		}

		[Fact]
		public void ExitAsksFirstWhenTheDeviceListChangedAndStaysOnNoWithItsPanels()
		{
			FormMain Main = Start();
			// With the device list marked changed, exit asks first. No keeps the window and the
			// Messages panel alive; Yes closes and disposes the window.
			GlobalData.I.DeviceManagement.Changed = true;
			List<string> Asked = new List<string>();
			Modal(() => Click(Main, "MenuItemFileExit_ItemClick"), F => { Asked.Add(Text(F)); Click(F, "ButtonNo_Click"); });
			Assert.Equal(new[] { GlobalData.I.LngS("Question_DeviceManagementChangedAndNoEditRight_CloseApplication") }, Asked);
			Assert.True(Main.Visible);
			Assert.False(GlobalData.I.Messages.IsDisposed);

			Modal(() => Click(Main, "MenuItemFileExit_ItemClick"), F => Click(F, "ButtonYes_Click"));
			Assert.True(Main.IsDisposed);
		}
	}
}
