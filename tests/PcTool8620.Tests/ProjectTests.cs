/*
 * Drives MxProject on the device descriptions the program ships. SaveNewProject builds a project
 * from A.00, sets input types, parameters, a data link and a dosing event, and writes its config,
 * parameter and project files. The tests then load the files back in order
 * (InitExistingProjectFromMxDD, LoadConfigFile, LoadParamFile) and check the values, or they
 * change the description version and load again with true to convert. Each test gets fresh program
 * files, its own temp folder and a fresh language object in GlobalData, and Dispose puts all of
 * these back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors;
using FileUtils;
using LanguageHandler;
using Xunit;

// The tests share the program's singletons (GlobalData, the language settings), so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PcTool8620.Tests
{
	/// <summary>
	/// The project model on the device descriptions the program ships (mxDDs/8620/A.00 and A.01): a new
	/// project is edited, saved and opened again; a project is converted to the next description version.
	/// </summary>
	public class ProjectTests : IDisposable
	{
		/// <summary>
		/// NonPublic is included so reflection reaches GlobalData's private language field and the
		/// private editors of FormProjectProperties.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Field initializers run before the constructor replaces these values, so Dispose can
		/// restore the shared language object and language code.
		/// </summary>
		readonly LngLanguageFile m_SavedLanguage = GlobalData.I.L;
		readonly string m_SavedLanguageCode = LngLanguageSettings.Instance.CurrentLanguage;
		/// <summary>
		/// A random folder name keeps each test's saved files apart; Dispose deletes the folder
		/// with its contents.
		/// </summary>
		readonly string m_Temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ProjectTests()
		{
			ProgramFiles.Reset();
			Directory.CreateDirectory(m_Temp);
			// The private field m_AppLngSettings is set by reflection, so the project code reads
			// its texts from a freshly read copy of the shipped file rather than whatever an
			// earlier test left there.
			SetLanguage(new LngLanguageFile());
			GlobalData.I.L.ReadLanguageFile(ProgramFiles.Exe + ".lng");
			GlobalData.I.L.DefaultApplication = "PcTool";
			// English is forced because captions compared below, such as "Analog inputs / Input 1
			// - Tank1", are the English texts.
			LngLanguageSettings.Instance.CurrentLanguage = "EN";
			// Cleared so that the warning and error counters checked later count only the messages
			// of this test.
			GlobalData.I.Messages.Clear();
		}

		public void Dispose()
		{
			SetLanguage(m_SavedLanguage);
			LngLanguageSettings.Instance.CurrentLanguage = m_SavedLanguageCode;
			Directory.Delete(m_Temp, true);
		}

		static void SetLanguage(LngLanguageFile L) { typeof(GlobalData).GetField("m_AppLngSettings", Any).SetValue(GlobalData.I, L); }

		/// <summary>
		/// For "A.00" this gives Folder/mxDDs/8620/A.00/8620_A.00.mxdd.
		/// </summary>
		static string MxDD(string Version) { return Path.Combine(ProgramFiles.Folder, "mxDDs", "8620", Version, "8620_" + Version + ".mxdd"); }

		/// <summary>
		/// Parameters are keyed with "P_" before their name and groups with "PG_", so "Label" is
		/// looked up as "P_Label".
		/// </summary>
		static MxParameter Param(MxParameterCollection C, string Name) { return (MxParameter)C["P_" + Name]; }

		static MxParameterCollection Group(MxParameterCollection C, string Name) { return ((MxParameterGroup)C["PG_" + Name]).ParameterCollection; }

		/// <summary>A new project on A.00 saved into the temp folder, with an input, a connection and values set.</summary>
		string SaveNewProject()
		{
			// The cast chooses the constructor overload that takes a parent project, here none.
			MxProject P = new MxProject((MxProjectBase)null);
			P.InitNewProjectFromMxDD(MxDD("A.00"));
			P.Settings["ConfigName"].SetValue("Line A");

			MxIO Input = P.Inputs.GetMxIO("AI", "1");
			// The input type is taken from the type collection of the IO's group in the
			// description. Input 2 gets TEMP below, whose Offset the conversion test relies on.
			Input.MxDDIOType = Input.MxDDIOGroup.TypeCollection["PH"];
			Input.Enabled = true;
			Param(Input.Parameters.ParameterCollection, "Label").Value = "Tank1";
			Param(Input.Parameters.ParameterCollection, "Calibration").Value = "0.5";
			MxIO Temp = P.Inputs.GetMxIO("AI", "2");
			Temp.MxDDIOType = Temp.MxDDIOGroup.TypeCollection["TEMP"];
			Param(Temp.Parameters.ParameterCollection, "Offset").Value = "1.5";

			MxModule Controller = P.Slots.GetModule("S1");
			P.Slots.SlotCollection["S1"].Enabled = true;
			MxModuleInput PhInput = Controller.ModuleInputs["IN_PH"];
			// The source list begins with a not-connected entry; the second entry is input AI 1.
			// Its caption already carries the label Tank1, so the label has to be set before this
			// call.
			MxDataLinkDescriptorList Sources = P.GetDataLinkDescriptorSourceList(PhInput.MxDDModuleInput.DataLinks, true);
			Assert.Equal(2, Sources.Count);
			Assert.Equal(MxDataLinkDescriptor.DLDSource.NotConnected, Sources[0].Source);
			Assert.Equal("Analog inputs / Input 1 - Tank1", Sources[1].Caption);
			PhInput.DataLinkDescriptor = Sources[1];

			Param(Group(Controller.Parameters.ParameterCollection, "Setpoint"), "Setpoint").Value = "8.5";
			MxParameterDosingEvents Dosing = (MxParameterDosingEvents)((MxParameterGroup)Controller.Parameters.ParameterCollection["PG_Dosing"]).ParameterCollection["SP_DosingEvents"];
			// Week 1, day 1, event 2 is set to 07:30; after reloading, StartAsString must give
			// "07:30".
			Dosing.Weeks[1].Days[1].Enabled = true;
			Dosing.Weeks[1].Days[1].Events[2].StartHour = 7;
			Dosing.Weeks[1].Days[1].Events[2].StartMinute = 30;

			P.FilePath = m_Temp + Path.DirectorySeparatorChar;
			P.FileName = "Line.mxprj";
			// The three saves write the config, active parameter and project files, after which
			// none of the changed flags may stay set.
			P.SaveConfigFile(FileExistsAction.Overwrite);
			P.SaveActiveParamFile(FileExistsAction.Overwrite);
			P.SaveProjectFile();
			Assert.False(P.ConfigFileChanged || P.ActiveParamFileChanged || P.ProjectFileChanged);
			return P.FullFileName;
		}

		[Fact]
		public void NewProjectIsSavedAndOpenedAgainWithItsConfigurationAndParameters()
		{
			string FileName = SaveNewProject();

			MxProject P = new MxProject(null, FileName);
			// The same load order as in the conversion test, but with false; that test passes true
			// after changing the version.
			P.InitExistingProjectFromMxDD(false);
			P.LoadConfigFile(false);
			P.LoadParamFile(false);

			Assert.Equal("A.00", P.MxDDFile.MxDDFileAttributes.MxDDVersion);
			Assert.Equal("Line A", P.Settings["ConfigName"].GetValue());
			MxIO Input = P.Inputs.GetMxIO("AI", "1");
			Assert.Equal("PH", Input.MxDDIOType.Type);
			Assert.True(Input.Enabled);
			// SaveNewProject never sets the terminal group, so TG_AI1 comes from the description
			// for input AI 1.
			Assert.Equal("TG_AI1", Input.TerminalGroupId);
			Assert.Equal("Tank1", Param(Input.Parameters.ParameterCollection, "Label").Value);
			Assert.Equal("0.5", Param(Input.Parameters.ParameterCollection, "Calibration").Value);
			// DI 1 was never given a type, so after reloading it still has none.
			Assert.Null(P.Inputs.GetMxIO("DI", "1").MxDDIOType);

			MxModule Controller = P.Slots.GetModule("S1");
			Assert.True(P.Slots.SlotCollection["S1"].Enabled);
			MxDataLinkDescriptor Link = Controller.ModuleInputs["IN_PH"].DataLinkDescriptor;
			Assert.Equal(MxDataLinkDescriptor.DLDSource.Input, Link.Source);
			Assert.Equal("AI", Link.IOGroupType);
			Assert.Equal("1", Link.IOID);
			Assert.Equal("Analog inputs / Input 1 - Tank1", Link.Caption);
			Assert.True(P.IsDataLinkDescriptorSourceEnabled(Link));
			Assert.Equal("8.5", Param(Group(Controller.Parameters.ParameterCollection, "Setpoint"), "Setpoint").Value);
			MxParameterDosingEvents Dosing = (MxParameterDosingEvents)((MxParameterGroup)Controller.Parameters.ParameterCollection["PG_Dosing"]).ParameterCollection["SP_DosingEvents"];
			Assert.True(Dosing.Weeks[1].Days[1].Enabled);
			Assert.Equal("07:30", Dosing.Weeks[1].Days[1].Events[2].StartAsString);

			// Messages were cleared in the constructor, so any warning or error here comes from
			// saving or reloading.
			Assert.Equal(0, GlobalData.I.Messages.MessageCounter_Error + GlobalData.I.Messages.MessageCounter_Warning);
			Assert.False(P.ConfigFileChanged || P.ActiveParamFileChanged || P.ProjectFileChanged);
			// The validator, run on the reloaded project, must report no items.
			P.Validator.StartValidation();
			Assert.Empty(P.Validator.Items);
		}

		[Fact]
		public void PropertiesRefuseAnAuthorOrConfigNameTooLongOrWithOtherCharacters()
		{
			MxProject P = new MxProject((MxProjectBase)null);
			P.InitNewProjectFromMxDD(MxDD("A.00"));
			using (FormProjectProperties Form = new FormProjectProperties(P))
				foreach (string Name in new[] { "Author", "ConfigName" })
				{
					// TextEditAuthor and TextEditConfigName are private fields of the form,
					// reached by reflection.
					TextEdit Edit = (TextEdit)typeof(FormProjectProperties).GetField("TextEdit" + Name, Any).GetValue(Form);
					Edit.Text = "Ann Lee";
					// "Ann Lee!" has a character the form refuses, so the setting keeps "Ann Lee".
					// Twenty letters are refused as too long, and the editor text also goes back
					// to "Ann Lee".
					Edit.Text = "Ann Lee!";
					Assert.Equal("Ann Lee", P.Settings[Name].GetValue());
					Edit.Text = new string('a', 20);
					Assert.Equal("Ann Lee", P.Settings[Name].GetValue());
					Assert.Equal("Ann Lee", Edit.Text);
				}
		}

		[Fact]
		public void ConversionToTheNextVersionKeepsWhatFitsAndWarnsAboutTheRest()
		{
			MxProject P = new MxProject(null, SaveNewProject());
			P.InitExistingProjectFromMxDD(false);
			P.LoadConfigFile(false);
			P.LoadParamFile(false);

			// The version setting is changed and the project is marked changed; loading again with
			// true then converts the project to A.01.
			P.Settings["MxDDVersion"].SetValue("A.01");
			P.ProjectFileChanged = true;
			P.InitExistingProjectFromMxDD(true);
			P.LoadConfigFile(true);
			P.LoadParamFile(true);

			Assert.Equal("A.01", P.MxDDFile.MxDDFileAttributes.MxDDVersion);
			// The changed flag stays set after conversion, so the converted project still needs
			// saving.
			Assert.True(P.ProjectFileChanged);
			// A.01 has four digital inputs in the DI group.
			Assert.Equal(4, P.Inputs.GroupCollection["DI"].IOCollection.Count);
			Assert.Equal("Tank1", Param(P.Inputs.GetMxIO("AI", "1").Parameters.ParameterCollection, "Label").Value);
			// The offset of the temperature input is called Correction in A.01: the old value is dropped with a warning.
			Assert.Equal("0", Param(P.Inputs.GetMxIO("AI", "2").Parameters.ParameterCollection, "Correction").Value);
			// Exactly one warning, for the dropped Offset, and no error.
			Assert.Equal(1, GlobalData.I.Messages.MessageCounter_Warning);
			Assert.Equal(0, GlobalData.I.Messages.MessageCounter_Error);
			// SaveNewProject never sets Hysteresis, so "0.2" is the value the conversion gives it.
			Assert.Equal("0.2", Param(Group(P.Slots.GetModule("S1").Parameters.ParameterCollection, "Setpoint"), "Hysteresis").Value);
		}
	}
}
