/*
 * Checks XmlSettingsFile on a temp file. Settings must be declared with AddSetting before Load
 * reads their values from a Settings root. Values saved come back in a new object, and a missing
 * file, another root or an undeclared name raise Exception.
 */
using System;
using System.IO;
using Xunit;
using XmlSettings;

namespace PcTool8620.Tests
{
	public class SettingsFileTests : IDisposable
	{
		readonly string m_File = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".settings");

		public void Dispose()
		{
			File.Delete(m_File);
		}

		XmlSettingsFile NewFile()
		{
			XmlSettingsFile Settings = new XmlSettingsFile();
			Settings.FileName = m_File;
			// One setting is declared with the default "0" and one without a value, which reads
			// back as an empty string.
			Settings.AddSetting("EnableFeatureDataEvaluation", "0");
			Settings.AddSetting("MainFormLogoUrl");
			return Settings;
		}

		[Fact]
		public void SavedValuesComeBackAndMissingOnesKeepTheirDefault()
		{
			// The file holds only the first setting, so MainFormLogoUrl keeps its empty default
			// after Load.
			File.WriteAllText(m_File, "<?xml version=\"1.0\"?><Settings><Setting Name=\"EnableFeatureDataEvaluation\" Value=\"1\"/></Settings>");
			XmlSettingsFile Settings = NewFile();
			Settings.Load();
			Assert.True(Settings.GetSettingValueAsBool("EnableFeatureDataEvaluation"));
			Assert.Equal("", Settings.GetSettingValue("MainFormLogoUrl"));

			Settings.SetSettingValue("MainFormLogoUrl", "http://localhost/");
			Settings.Save();
			XmlSettingsFile Reloaded = NewFile();
			Reloaded.Load();
			Assert.Equal("http://localhost/", Reloaded.GetSettingValue("MainFormLogoUrl"));
			// The value read from the file earlier is written out again by Save, so it survives
			// too.
			Assert.Equal("1", Reloaded.GetSettingValue("EnableFeatureDataEvaluation"));
		}

		[Fact]
		public void MissingFileAndWrongRootAreRefused()
		{
			Assert.Throws<Exception>(() => NewFile().Load());
			Assert.Throws<Exception>(() => NewFile().Save());
			File.WriteAllText(m_File, "<Other/>");
			Exception Exc = Assert.Throws<Exception>(() => NewFile().Load());
			// The inner exception's message names the Settings root that Load expected.
			Assert.Contains("Settings", Exc.InnerException.Message);
			Assert.Throws<Exception>(() => NewFile().GetSettingValue("Unknown"));
		}
	}
}
