using System;
using System.IO;
using System.Windows.Forms;

namespace PcTool8620.Tests
{
	/// <summary>
	/// The program reads its files next to the running exe (GlobalData): in the tests that is the test runner,
	/// so the files the program ships are put beside it, fresh for each test that needs them.
	/// </summary>
	static class ProgramFiles
	{
		public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
		public static readonly string Exe = Application.ExecutablePath;

		public static void Reset()
		{
			foreach (string Ext in new[] { ".lng", ".lng.user", ".access", ".settings", ".settings.user" })
				File.Copy(Path.Combine(Folder, "PcTool8620.exe" + Ext), Exe + Ext, true);
			File.Delete(Exe + ".settings.docking");
		}

		static FormMain s_MainForm;

		/// <summary>
		/// The program has one main window for its whole run (its docked windows and files live with it):
		/// the tests share one, made on first use and never disposed.
		/// </summary>
		public static FormMain MainForm
		{
			get
			{
				if (s_MainForm == null)
				{
					Reset();
					s_MainForm = new FormMain(new string[0]);
					s_MainForm.Show();
					Application.DoEvents();
				}
				return s_MainForm;
			}
		}
	}
}
