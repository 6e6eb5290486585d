/*
 * Checks that the shipped language file gives its texts through LngLanguageFile. A text looked up
 * once gives its value in whichever language is current when Value is called, with its arguments
 * filled in. Unknown ids, unknown applications and a file with another root are refused.
 */
using System.IO;
using Xunit;
using LanguageHandler;

namespace PcTool8620.Tests
{
	public class LanguageFileTests
	{
		static LngLanguageFile ReadShipped()
		{
			LngLanguageFile File = new LngLanguageFile();
			File.ReadLanguageFile(Path.Combine(ProgramFiles.Folder, "PcTool8620.exe.lng"));
			File.DefaultApplication = "PcTool";
			return File;
		}

		[Fact]
		public void ShippedFileGivesTextsInTheCurrentLanguageWithArgumentsAndAnyFallback()
		{
			LngLanguageFile File = ReadShipped();
			// The current language is one shared setting for the whole process, so it is saved
			// here and put back in finally for the tests that come later.
			string Saved = LngLanguageSettings.Instance.CurrentLanguage;
			try
			{
				Assert.True(File.IsLanguageSupported("DE"));
				// S is fetched once, before the language changes: each Value call reads the
				// current language, so the same object gives English and then German.
				LngString S = File.A.String("Error_MxDDAccess_MxDDDeviceFolderNotFound");
				LngLanguageSettings.Instance.CurrentLanguage = "EN";
				Assert.Equal("The mxDD device folder 'X' for device '8620' was not found.", S.Value("X", "8620"));
				LngLanguageSettings.Instance.CurrentLanguage = "DE";
				Assert.StartsWith("Der mxDD-Geräteordner 'X'", S.Value("X", "8620"));
				Assert.Equal("OK", File.A.Form("FormAbout").Control("ButtonOK").Property("Text").Value());
				Assert.True(File.A.String("Comm_FirmwareUpdate_ConnModeOption_Info").ValueLines().Length > 1);
			}
			finally { LngLanguageSettings.Instance.CurrentLanguage = Saved; }
		}

		[Fact]
		public void UnknownIdsAndAWrongRootAreRefused()
		{
			LngLanguageFile File = ReadShipped();
			Assert.Throws<LngException>(() => File.A.String("NoSuchString"));
			Assert.Throws<LngException>(() => File.Application("NoSuchApplication"));
			string Bad = Path.GetTempFileName();
			System.IO.File.WriteAllText(Bad, "<Settings/>");
			// ThrowsAny only checks that reading fails, whatever the exception type.
			try { Assert.ThrowsAny<System.Exception>(() => new LngLanguageFile().ReadLanguageFile(Bad)); }
			finally { System.IO.File.Delete(Bad); }
		}
	}
}
