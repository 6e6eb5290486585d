/*
 * Handles the main form's menu commands. The File handlers open, save, import into, extend and
 * convert the one project held in GlobalData.I.MxProject. Each loading action follows the same
 * order: clear the messages, start a message action, load, show any new errors or warnings, call
 * EndOfAction, and then refresh the views in separate try blocks, so a failed load still ends the
 * action and a view failure is reported on its own. The save handlers call one another with null
 * arguments, and ProjectSaveAs sits at the centre of the Save As and Save All paths. Device and
 * evaluation items open MDI child windows only when their feature setting is "1", and View items
 * show or hide dock panels from the item's Down state.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using FileUtils;

namespace PcTool8620
{
	public partial class FormMain : XtraForm
	{
		//--- open project
		void OpenProject(string FileName) 
		{
			//(02.07.2008) check if a project is already open
			if (IsProjectOpen()) {return;}

			// Project creation and both file loads share one try, so the first exception skips the
			// remaining steps and is shown as an error, while EndOfAction below still runs.
			try 
			{
				// Clearing first leaves only this load's entries in the message list, which the
				// errors-or-warnings check further down depends on.
				GlobalData.I.Messages.Clear();
				GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_LoadProjectFile", FileName), true);
				// Replaces the project object held globally; the IsProjectOpen check above returns
				// first, so an open project is not replaced here.
				GlobalData.I.MxProject = new PcTool8620.MxProject(null, FileName);
				// Runs before the config and param loads below; opening passes false here, while
				// project conversion passes true.
				GlobalData.I.MxProject.InitExistingProjectFromMxDD(false);
				if (GlobalData.I.MxProject.ConfigFile != null)
				{
					GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_LoadConfigFile", GlobalData.I.MxProject.ConfigFile.FileName));
					bool _ProjectConversionPending = false;
					// The config file's own pending-conversion flag is passed on to
					// LoadConfigFile, so a file marked during conversion is loaded in that mode
					// again.
					if (GlobalData.I.MxProject.ConfigFile.ProjectConversionPending) {_ProjectConversionPending=true;}
					GlobalData.I.MxProject.LoadConfigFile(_ProjectConversionPending);
				}
				// Only the active param file is loaded here, with its own pending-conversion flag
				// handled the same way as the config file's.
				if (GlobalData.I.MxProject.ActiveParamFile != null)
				{
					GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_LoadParamFile", GlobalData.I.MxProject.ActiveParamFile.FileName));
					bool _ProjectConversionPending = false;
					if (GlobalData.I.MxProject.ActiveParamFile.ProjectConversionPending) {_ProjectConversionPending=true;}
					GlobalData.I.MxProject.LoadParamFile(_ProjectConversionPending);
				}

				if (GlobalData.I.Messages.NewErrorsOrWarningsOccured())
				{
					GlobalData.I.Messages.ShowMessage_NewErrorsOrWarnings();
				}
			}
			catch (Exception e)
			{
				GlobalData.I.ShowError(this, e);
			}

			// Placed outside the try so the message action is closed whether loading finished or
			// threw.
			GlobalData.I.Messages.EndOfAction();

			// Window creation has its own try; if it throws, the method returns and the device
			// description explorer is not filled.
			try 
			{
				// The null check covers a constructor that threw before assignment; if a later
				// load step threw instead, the project is already assigned and its window still
				// opens.
				if (GlobalData.I.MxProject != null)
				{
					CreateNewMdiProjectWindow();
					GlobalData.I.MxProject.ShowProjectTree();
					GlobalData.I.MxProject.ShowProjectProperties();
				}
			}
			catch (Exception e)
			{
				GlobalData.I.ShowError(this, e);
				return;
			}

			try 
			{
				if (GlobalData.I.MxProject != null)
				{
					if (GlobalData.I.MxProject.MxDDFile != null)
					{
						// Fills the explorer's tree list from the project's device description;
						// skipped when the project has no MxDDFile.
						GlobalData.I.MxProject.MxDDFile.ShowMxDDInTreeList(GlobalData.I.MxDDExplorer.GetTreeList());
					}
				}
			}
			catch (Exception e)
			{
				GlobalData.I.ShowError(this, e);
			}
		}


		/// <summary>
		/// Nothing happens unless CanCloseProject returns true; then the project, its MDI window
		/// and the message list are cleared in that order.
		/// </summary>
		void MenuItemFileProjectClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (CanCloseProject())
			{
				CloseProject();
				CloseProjectMdiWindow();
				GlobalData.I.Messages.Clear(); //(02.07.2008) also delete the messages
			}
		}

	
		void MenuItemFileProjectSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}

			try
			{
				// A direct save needs both a non-empty path and name; a project that has never
				// been saved lacks them and goes through Save As instead.
				if (GlobalData.I.MxProject.FilePath!="" && GlobalData.I.MxProject.FileName!="")
				{
					GlobalData.I.MxProject.SaveProjectFile();
				}
				else
				{
					//SaveAs
					MenuItemFileProjectSaveAs_ItemClick(null, null);
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		void MenuItemFileProjectSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}

			try
			{
				// NewProject is true when path or name is empty, the same test the Save handler
				// uses.
				bool NewProject = false;
				// Taken before the dialog so a folder change can be detected afterwards and the
				// old file locations rebuilt for copying.
				string PathOfProjectBeforeSaveAs = GlobalData.I.MxProject.FilePath;
				if (GlobalData.I.MxProject.FilePath!="" && GlobalData.I.MxProject.FileName!="")
				{
					NewProject = false;
				}
				else
				{
					NewProject = true;
				}

				if (NewProject)
				{
					// For a project never saved, ProjectSaveAs also saves its config and active
					// param files.
					ProjectSaveAs(true);
				}
				else
				{
					// For an already saved project, only the project file is written here; its
					// other files are handled below, and only if the folder changed.
					ProjectSaveAs(false);

					//update project paths to zero in case the path of the project has changed
					if (GlobalData.I.MxProject.FilePath != PathOfProjectBeforeSaveAs)
					{
						// An empty FilePath sends the config and param save handlers into their
						// AskForOverwrite branch, so files already in the new folder are not
						// silently replaced.
						GlobalData.I.MxProject.ConfigFile.FilePath = "";
						foreach (MxProjectParamFile item in GlobalData.I.MxProject.ParamFiles)
						{
							item.FilePath = "";
						}
						//ask for saving the individual files in the new project folder
						DialogResult result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ProjectFolderChanged_SaveOrCopyAllProjectFiles"), false);
						if (result == DialogResult.Yes)
						{
							//save the two open files (active param file and config file)
							MenuItemFileConfigFileSave_ItemClick(null, null);
							// The config file and the active param file are saved, not copied,
							// into the new folder through their own menu handlers.
							MenuItemFileActiveParamFileSave_ItemClick(null, null);

							//now copy the remaining param files (if any and excluding the active param file)
							CopyFilesHelper _CopyFilesHelper = new CopyFilesHelper();
							foreach (MxProjectParamFile item in GlobalData.I.MxProject.ParamFiles)
							{
								if ( item.IsActiveParamSet == false )
								{
									_CopyFilesHelper.AddFile( new CopyFilesHelperItem(PathOfProjectBeforeSaveAs + item.FileName, GlobalData.I.MxProject.FilePath + item.FileName));
								}
							}
							// Returns the number of copies that failed; each failed item carries
							// ErrorOccured and an ErrorText.
							int _NumberOfCopyFilesErrors = _CopyFilesHelper.CopyFiles(false, true);
							// With failures, each ErrorText is added on its own line to one error
							// message; only when all copies succeed is the project file written
							// again through the Save handler, which now finds a path and name and
							// saves directly.
							if (_NumberOfCopyFilesErrors > 0)
							{
								string s = GlobalData.I.LngS("Error_CopyFiles_ErrorsOccured");
								foreach (CopyFilesHelperItem item in _CopyFilesHelper.Files)
								{
									if (item.ErrorOccured)
									{
										s += "\r\n" + item.ErrorText;
									}
								}
								GlobalData.I.ShowError(this, s);
							}

							//save the project file to project path
							else {MenuItemFileProjectSave_ItemClick(null, null);}

						}
						else if (result == DialogResult.No)
						{
							//dont save the individual files
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		/// <summary>
		/// Shows the save dialog, moves the project to the chosen name and folder, optionally
		/// renames and saves the config and active param files, and writes the project file last.
		/// Cancelling the dialog or choosing an empty name returns before anything on the project
		/// changes.
		/// </summary>
		void ProjectSaveAs(bool SaveAllProjectFiles)
		{
			if (GlobalData.I.MxProject==null) {return;}
			try
			{
				if (GlobalData.I.MxProject.FilePath != "" && GlobalData.I.MxProject.FileName != "")
				{
					// The dialog opens in the project's own folder once it has been saved,
					// otherwise in the application's project path.
					SaveFileDialogProject.InitialDirectory = GlobalData.I.MxProject.FilePath;
				}
				else
				{
					SaveFileDialogProject.InitialDirectory = GlobalData.I.ApplicationProjectPath;
				}

				SaveFileDialogProject.FileName = GlobalData.I.MxProject.FileName;
				SaveFileDialogProject.Filter = GlobalData.I.LngS("ProjectFile_FileFilter");
				SaveFileDialogProject.Title = GlobalData.I.LngS("ProjectFile_FileSaveTitle");
				// With RestoreDirectory set, the dialog puts the process's current directory back
				// afterwards.
				SaveFileDialogProject.RestoreDirectory = true;

				DialogResult result = SaveFileDialogProject.ShowDialog(this);
				if (result != DialogResult.OK) {return;}
				if (SaveFileDialogProject.FileName=="") {return;}
				 
				// Name and path are set before UpdateProjectNode so the tree shows the new name,
				// and before FullFileName is read below to derive the sibling file names.
				GlobalData.I.MxProject.FileName = FileUtilities.GetFileName(SaveFileDialogProject.FileName);
				GlobalData.I.MxProject.FilePath = FileUtilities.GetFilePath(SaveFileDialogProject.FileName);
				GlobalData.I.MxProject.UpdateProjectNode();


				if (SaveAllProjectFiles)
				{
					//(02.07.2008) also save all unsaved files f1, f2, f3, f4
					string _PrgXFileName = GlobalData.I.MxProject.FullFileName;
					// Both file names come from the project's full name with the extension
					// swapped, so a project saved as Line1 gets Line1 with the config extension
					// and Line1 with the param extension.
					string ConfigFileName = Path.ChangeExtension(_PrgXFileName, MxConstants.MxConfigFileExtension);
					string ParamFileName = Path.ChangeExtension(_PrgXFileName, MxConstants.MxParamFileExtension);

					// The rename is only offered when neither derived file exists yet, so an
					// existing file with that name is never taken over by the rename.
					if (File.Exists(ConfigFileName) == false && File.Exists(ParamFileName)==false)
					{
						result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ProjectSavedFirstTime_RenameConfigFileAndParamFile"), false);
						if (result == DialogResult.Yes)
						{
							// Only FileName changes here; FilePath keeps its value, so the save
							// handlers below still choose between AskForOverwrite and Overwrite by
							// the file's existing path.
							GlobalData.I.MxProject.ConfigFile.FileName = FileUtilities.GetFileName(ConfigFileName);
							GlobalData.I.MxProject.UpdateConfigFileNode(GlobalData.I.MxProject.ConfigFile);

							GlobalData.I.MxProject.ActiveParamFile.FileName = FileUtilities.GetFileName(ParamFileName);
							GlobalData.I.MxProject.UpdateActiveParamFileNode();
						}
					}

					// The config file and then the active param file are saved, whether or not the
					// rename was accepted.
					MenuItemFileConfigFileSave_ItemClick(null, null);
					MenuItemFileActiveParamFileSave_ItemClick(null, null);
				}


				// The project file is always written after its files, in both modes.
				GlobalData.I.MxProject.SaveProjectFile();

			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemFileConfigFileImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}

			try
			{
				// Any answer other than Yes cancels before the dialog opens, so nothing is
				// changed.
				DialogResult result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ConfigFileImport_AllSettingsWillBeOverwritten_Proceed"), false);
				if (result == DialogResult.Yes) {} else {return;}
				

				// The import dialog always starts in the application's project path, not in the
				// project's own folder.
				OpenFileDialogImportFile.InitialDirectory = GlobalData.I.ApplicationProjectPath;
				OpenFileDialogImportFile.FileName = "";
				OpenFileDialogImportFile.Filter = GlobalData.I.LngS("ConfigFile_FileFilter");
				OpenFileDialogImportFile.Title = GlobalData.I.LngS("ImportConfigFile_FileImportTitle");
				OpenFileDialogImportFile.RestoreDirectory = true;
				OpenFileDialogImportFile.Multiselect = false;

				result = OpenFileDialogImportFile.ShowDialog(this);
				if (result != DialogResult.OK) {return;}

				//(28.01.2009) precalculate the overlay selection properties here 
				//so that in case no overlay file is loaded we dont have to recalculate
				GlobalData.I.MxProject.ShowProjectProperties();
				// Called before the import load, the same order that param import and project
				// conversion use.
				GlobalData.I.MxProject.InvalidateProjectForms();

				GlobalData.I.Messages.Clear();
				GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_ImportConfigFile", OpenFileDialogImportFile.FileName), true);
				// The chosen file is loaded into the current project's config; because the
				// messages were cleared just before, the check below reports only this import.
				GlobalData.I.MxProject.LoadConfigFile(OpenFileDialogImportFile.FileName, true);
				if (GlobalData.I.Messages.NewErrorsOrWarningsOccured())
				{
					GlobalData.I.Messages.ShowMessage_NewErrorsOrWarnings();
				}

				//(02.07.2008) open existing active param file
				if (GlobalData.I.MxProject.ActiveParamFile != null)
				{
					// A reload is offered only when the active param file has a non-empty
					// FilePath.
					if (GlobalData.I.MxProject.ActiveParamFile.FilePath != "")
					{
						result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ConfigFileImportDone_ReloadActiveParamFile"), false);
						if (result == DialogResult.Yes) 
						{
							GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_ReloadActiveParamFile", GlobalData.I.MxProject.ActiveParamFile.FileName), true);
							//(14.04.2009) load param file in the project conversion mode of the active param file
							bool _ProjectConversionPending = false;
							if (GlobalData.I.MxProject.ActiveParamFile.ProjectConversionPending) {_ProjectConversionPending=true;}
							// The active param file is reloaded with its own pending-conversion
							// flag, as when a project is opened.
							GlobalData.I.MxProject.LoadParamFile(_ProjectConversionPending);
							if (GlobalData.I.Messages.NewErrorsOrWarningsOccured())
							{
								GlobalData.I.Messages.ShowMessage_NewErrorsOrWarnings();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

			// Reached after the try finishes or throws; the cancel returns above come before any
			// action was started, so they skip this line.
			GlobalData.I.Messages.EndOfAction();

			try
			{
				if (GlobalData.I.MxProject!=null)
				{
					// The config is marked as changed even when the import threw, because this
					// block runs after the catch.
					GlobalData.I.MxProject.ConfigFileChanged = true;
					GlobalData.I.MxProject.ShowProjectTree();
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

		}


		void MenuItemFileConfigFileSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}
			
			try
			{
				// An empty FilePath means the file has no location yet, so the save asks before
				// replacing an existing file; with a path set, the file is overwritten directly.
				if (GlobalData.I.MxProject.ConfigFile.FilePath == "")
				{
					//(11.07.2008) ask for overwrite in case the file already exists
					GlobalData.I.MxProject.SaveConfigFile(FileExistsAction.AskForOverwrite);
				}
				else 
				{
					GlobalData.I.MxProject.SaveConfigFile(FileExistsAction.Overwrite);
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}
		

		void MenuItemFileParamFileAddNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if (GlobalData.I.MxProject==null) {return;}
				MxProject Project = GlobalData.I.MxProject;

				//get project path
				if (Project.FilePath == "")
				{
					GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_AddFile_ProjectPathUnknown"));
					return;
				}

				//add file to project
				while (true)
				{
					string FilePath = Project.FilePath;
					// Each read of UnnamedFilePostfix_Param counts up, so a name already in use
					// gives the next number on the next pass.
					string FileName = GlobalData.I.LngS("DefaultFileName_Param") + GlobalData.I.UnnamedFilePostfix_Param + MxConstants.MxParamFileExtension;

					//exit loop if no config file exists with this name
					bool NameExists = false;
					// Config file names are checked as well, so a new param file never takes a
					// name already used by a config file.
					foreach (MxProjectConfigFile item in Project.ConfigFiles)
					{
						if (item.FileName == FileName) {NameExists=true;}
					}
					foreach (MxProjectParamFile item in Project.ParamFiles)
					{
						if (item.FileName == FileName) {NameExists=true;}
					}
					string _FullFileName = FilePath + FileName;
					// The disk check also rejects names of files in the folder that are not part
					// of the project.
					if (File.Exists(_FullFileName)) {NameExists=true;} //new from 05.08.2008
					if (NameExists) 
					{
						// The next pass builds a new candidate from the next postfix value.
						continue;
					}

					// The new entry is inactive, added to ParamFiles and saved empty to disk; the
					// project is then marked changed and its files node refreshed.
					MxProjectParamFile ParamFile = new MxProjectParamFile(Project);
					ParamFile.FileName = FileName;
					ParamFile.FilePath = FilePath;
					ParamFile.IsActiveParamSet = false;
					Project.ParamFiles.Add(ParamFile);
					//(29.08.2008) save the empty param file to disk 
					Project.SaveNewEmptyParamFile(ParamFile);

					Project.ProjectFileChanged = true;
					Project.UpdateFilesNode();
					break;
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemFileParamFileAddExisting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if (GlobalData.I.MxProject==null) {return;}
				MxProject Project = GlobalData.I.MxProject;

				if (Project.FilePath == "")
				{
					GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_AddFile_ProjectPathUnknown"));
					return;
				}

				OpenFileDialogAddParamFile.InitialDirectory = GlobalData.I.ApplicationProjectPath;
				OpenFileDialogAddParamFile.FileName = "";
				OpenFileDialogAddParamFile.Filter = GlobalData.I.LngS("ParamFile_FileFilter");
				OpenFileDialogAddParamFile.Title = GlobalData.I.LngS("AddParamFile_FileAddTitle");
				OpenFileDialogAddParamFile.RestoreDirectory = true;
				OpenFileDialogAddParamFile.Multiselect = false;

				DialogResult result = OpenFileDialogAddParamFile.ShowDialog(this);
				if (result != DialogResult.OK) {return;}

				string FullFileName = OpenFileDialogAddParamFile.FileName;

				//get file name and file path
				string FileName = FileUtilities.GetFileName(FullFileName);
				string FilePath = FileUtilities.GetFilePath(FullFileName);

				//check if file path is equal with the project file path
				if (FilePath != Project.FilePath)
				{
					GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_AddFile_FilePathDoesNotMatchProjectPath"));
					return;
				}

				//check name length
				int NameLength = FileName.Length;
				// The limit comes from the device description's common settings; a 20-character
				// name against a maximum of 16 is rejected, and both numbers are shown in the
				// error.
				int NameMaxLength = Project.MxDDFile.CommonDeviceSettings.FileNameMaxLength;
				if (NameLength > NameMaxLength)
				{
					GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_AddFile_FilenameTooLong", NameLength.ToString(), NameMaxLength.ToString()));
					return;
				}

				//check if file is already added to project
				bool NameExists = false;
				foreach (MxProjectConfigFile item in Project.ConfigFiles)
				{
					if (item.FileName == FileName) {NameExists=true;}
				}
				foreach (MxProjectParamFile item in Project.ParamFiles)
				{
					if (item.FileName == FileName) {NameExists=true;}
				}
				if (NameExists)
				{
					GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_AddFile_FilenameAlreadyExists", FileName));
					return;
				}

				// The file is only registered as an inactive entry; unlike adding a new file,
				// nothing is written to disk.
				MxProjectParamFile ParamFile = new MxProjectParamFile(Project);
				ParamFile.FileName = FileName;
				ParamFile.FilePath = FilePath;
				ParamFile.IsActiveParamSet = false;
				Project.ParamFiles.Add(ParamFile);

				Project.ProjectFileChanged = true;
				Project.UpdateFilesNode();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		void MenuItemFileParamFileImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}

			try
			{
				OpenFileDialogImportFile.InitialDirectory = GlobalData.I.ApplicationProjectPath;
				OpenFileDialogImportFile.FileName = "";
				OpenFileDialogImportFile.Filter = GlobalData.I.LngS("ParamFile_FileFilter");
				OpenFileDialogImportFile.Title = GlobalData.I.LngS("ImportParamFile_FileImportTitle");
				OpenFileDialogImportFile.RestoreDirectory = true;
				OpenFileDialogImportFile.Multiselect = false;

				DialogResult result = OpenFileDialogImportFile.ShowDialog(this);
				if (result != DialogResult.OK) {return;}


				//(28.01.2009) precalculate the overlay selection properties here 
				//so that in case no overlay file is loaded we dont have to recalculate
				GlobalData.I.MxProject.ShowProjectProperties();
				GlobalData.I.MxProject.InvalidateProjectForms();


				GlobalData.I.Messages.Clear();
				GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_ImportParamFile", OpenFileDialogImportFile.FileName), true);
				// The chosen file is loaded into the active param set; there is no overwrite
				// confirmation and no follow-up question, unlike config import.
				GlobalData.I.MxProject.LoadParamFile(OpenFileDialogImportFile.FileName, true);
				if (GlobalData.I.Messages.NewErrorsOrWarningsOccured())
				{
					GlobalData.I.Messages.ShowMessage_NewErrorsOrWarnings();
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

			GlobalData.I.Messages.EndOfAction();

			try
			{
				if (GlobalData.I.MxProject!=null)
				{
					// The active param file is marked as changed even when the import threw,
					// because this block runs after the catch.
					GlobalData.I.MxProject.ActiveParamFileChanged = true;
					GlobalData.I.MxProject.ShowProjectTree();
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemFileActiveParamFileSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}
			try
			{
				// Same rule as the config file: with no path, the save asks before replacing an
				// existing file; otherwise it overwrites.
				if (GlobalData.I.MxProject.ActiveParamFile.FilePath == "")
				{
					//(11.07.2008) ask for overwrite in case the file already exists
					GlobalData.I.MxProject.SaveActiveParamFile(FileExistsAction.AskForOverwrite);
				}
				else 
				{	
					GlobalData.I.MxProject.SaveActiveParamFile(FileExistsAction.Overwrite);
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemFileSaveAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (GlobalData.I.MxProject==null) {return;}

			try
			{
				bool NewProject = false;
				string PathOfProjectBeforeSaveAs = GlobalData.I.MxProject.FilePath;
				if (GlobalData.I.MxProject.FilePath!="" && GlobalData.I.MxProject.FileName!="")
				{
					NewProject = false;
				}
				else
				{
					NewProject = true;
				}

				
				
				// A project never saved goes through ProjectSaveAs(true), which saves all three
				// files; otherwise config, active param and project are saved in that order, each
				// handler catching its own errors so one failure does not stop the next.
				if (NewProject)
				{
					ProjectSaveAs(true);
				}

				else
				{
					MenuItemFileConfigFileSave_ItemClick(null, null);
					MenuItemFileActiveParamFileSave_ItemClick(null, null);
					MenuItemFileProjectSave_ItemClick(null, null);
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemFilePrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if (GlobalData.I.MxProject==null) {return;}
				MxProject Project = GlobalData.I.MxProject;
				// Only Overview and Terminals content is printed, through the web browser's print
				// dialog; for other content, or with no content form, the command does nothing.
				if (m_FormContent!=null)
				{
					if (m_FormContent.ContentType == MxConstants.ContentTypes.Overview ||
						m_FormContent.ContentType == MxConstants.ContentTypes.Terminals)
					{
						((FormProjectFile)m_FormContent).WebBrowser.ShowPrintDialog();
					}
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemFileProjectConvert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//--- ask for target filename
			string NewMxDDFileName = "";
			if (GlobalData.I.MxProject==null) {return;}
			MxProject Project = GlobalData.I.MxProject;
			try
			{
				GlobalData.I.Messages.Clear();
				string CurrentMxDDFilename = "";
				string CurrentMxDDVersion = "";
				// Without a loaded device description, the current device id and version are read
				// from the project settings instead.
				if (Project.MxDDFile == null)
				{
					CurrentMxDDFilename = Project.Settings["DeviceId"].GetValue();
					CurrentMxDDVersion = Project.Settings["MxDDVersion"].GetValue();
				}
				else
				{
					CurrentMxDDFilename = Project.MxDDFile.MxDDFileAttributes.DeviceId;
					CurrentMxDDVersion = Project.MxDDFile.MxDDFileAttributes.MxDDVersion;
				}
				FormSelectMxDD _FormSelectMxPos858 = new FormSelectMxDD(FormSelectMxDDMode.ConvertProject);
				GlobalData.I.L.A.UpdateForm(_FormSelectMxPos858);
				// The select dialog starts from the current id and version; any result other than
				// OK returns before the project is changed.
				DialogResult MxDDselectResult = _FormSelectMxPos858.ShowDialog(this, CurrentMxDDFilename, CurrentMxDDVersion);
				if (MxDDselectResult == DialogResult.OK)
				{
					NewMxDDFileName = _FormSelectMxPos858.SelectedMxDD;
				}
				else
				{
					return;
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

			//--- convert project
			try
			{
				// The new device description is loaded before any project setting changes, so a
				// load failure leaves the project as it was.
				MxDDFile NewMxDDFile = new MxDDFile(null);
				NewMxDDFile.FileName = NewMxDDFileName;
				NewMxDDFile.Load(true);

				bool DeviceIdChanged = GlobalData.I.MxProject.Settings["DeviceId"].GetValue() != NewMxDDFile.MxDDFileAttributes.DeviceId;
				bool MxDDVersionChanged = GlobalData.I.MxProject.Settings["MxDDVersion"].GetValue() != NewMxDDFile.MxDDFileAttributes.MxDDVersion;
				// Values are compared as strings; when neither id nor version differs, the user
				// must confirm, and any answer other than Yes cancels.
				if (!DeviceIdChanged && !MxDDVersionChanged)
				{
					DialogResult _Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ConvertProject_DeviceIdAndMxDDVersionNotChanged_Proceed"), false);
					if (_Result == DialogResult.Yes) {} else {return;}
				}
				else
				{
					//ask for proceeding of conversion 
				}
				
				//(28.01.2009) precalculate the overlay selection properties here 
				//so that in case no overlay file is loaded we dont have to recalculate
				GlobalData.I.MxProject.ShowProjectProperties();
				GlobalData.I.MxProject.InvalidateProjectForms();

				GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_ConvertProject", GlobalData.I.MxProject.FullFileName), true);
				//reselect new mxdd_file
				GlobalData.I.MxProject.Settings["DeviceId"].SetValue(NewMxDDFile.MxDDFileAttributes.DeviceId);
				GlobalData.I.MxProject.Settings["MxDDVersion"].SetValue(NewMxDDFile.MxDDFileAttributes.MxDDVersion);
				GlobalData.I.MxProject.ProjectFileChanged = true;
				GlobalData.I.MxProject.InitExistingProjectFromMxDD(true);
				//reload config file and parameter file
				if (GlobalData.I.MxProject.ConfigFile != null)
				{
					GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_LoadConfigFile", GlobalData.I.MxProject.ConfigFile.FileName));
					// The config file is reloaded in conversion mode, then flagged as changed and
					// as pending conversion, so a later open also loads it in that mode.
					GlobalData.I.MxProject.LoadConfigFile(true);
					GlobalData.I.MxProject.ConfigFileChanged = true;
					GlobalData.I.MxProject.ConfigFile.ProjectConversionPending = true;
				}
				//(29.08.2008) always load the parameter file - even if activeparamselname is empty (to read the attributes of the individual parameters)
				if (GlobalData.I.MxProject.ActiveParamFile != null)
				{
					GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_LoadParamFile", GlobalData.I.MxProject.ActiveParamFile.FileName));
					// The active param file is likewise reloaded in conversion mode and marked
					// changed.
					GlobalData.I.MxProject.LoadParamFile(true);
					GlobalData.I.MxProject.ActiveParamFileChanged = true;
				}

				// Every param file, including inactive ones not reloaded here, is flagged so that
				// its next load runs in conversion mode.
				foreach (MxProjectParamFile item in GlobalData.I.MxProject.ParamFiles)
				{
					item.ProjectConversionPending = true;
				}

				if (GlobalData.I.Messages.NewErrorsOrWarningsOccured())
				{
					GlobalData.I.Messages.ShowMessage_NewErrorsOrWarnings();
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

			// Closes the message action whether the conversion completed or threw.
			GlobalData.I.Messages.EndOfAction();

			try
			{
				GlobalData.I.MxProject.ShowProjectTree();
				GlobalData.I.MxProject.ShowProjectProperties(); //new from 20.08.2008
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
				// A failed tree or properties refresh returns before the explorer tree is rebuilt.
				return;
			}

			try 
			{
				if (GlobalData.I.MxProject != null)
				{
					if (GlobalData.I.MxProject.MxDDFile != null)
					{
						GlobalData.I.MxProject.MxDDFile.ShowMxDDInTreeList(GlobalData.I.MxDDExplorer.GetTreeList());
					}
				}
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

		}


		void MenuItemFileExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Close goes through the form's normal closing sequence, so any closing handling of
			// the form runs as well.
			Close();
		}


		//--- Menu Device Menu Items
		void MenuItemDeviceConnectionNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//check if feature is enabled
			if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccess")!="1") {return;}

			// The setting must be exactly "1"; when a device access window is already open, no
			// second one is created.
			if (IsDeviceAccessOpen()) {return;}

			// The new window becomes an MDI child of this form and takes the global default size.
			FormDeviceAccess f = new FormDeviceAccess();
			f.MdiParent = this;
			f.Width = GlobalData.I.MdiChildWindowDefaultWidth; 
			f.Height = GlobalData.I.MdiChildWindowDefaultHeight;
			f.Show();
		}


		void MenuItemDeviceConnectionClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CloseDeviceAccessMdiWindow();
		}


		public void MenuItemDeviceDeviceManagementOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//check if feature is enabled
			if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccess")!="1") {return;}

			// Same gate and single-window rule as device access, with the same default size.
			if (IsDeviceManagementOpen()) {return;}

			FormDeviceManagement f = new FormDeviceManagement();
			f.MdiParent = this;
			f.Width = GlobalData.I.MdiChildWindowDefaultWidth; 
			f.Height = GlobalData.I.MdiChildWindowDefaultHeight;
			f.Show();
		}


		void MenuItemDeviceDeviceManagementClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CloseDeviceManagementMdiWindow();
		}


		//--- Evaluation Menu Items
		void MenuItemDataEvaluationNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//check if feature is enabled
			if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDataEvaluation")!="1") {return;}

			// There is no open-window check here, so each click opens another evaluation window.
			FormDataEvaluation f = new FormDataEvaluation();
			f.MdiParent = this;
			f.Width = GlobalData.I.MdiChildWindowDefaultWidth;
			f.Height = GlobalData.I.MdiChildWindowDefaultHeight;
			f.Show();
		}


		void MenuItemDataEvaluationClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CloseDataEvaluationMdiWindow();
		}


		//------ menu item view -----------------------
		void MenuItemViewContextHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Down holds the toggle state after the click; the panel is hidden rather than
				// closed, so showing it again reuses the same panel.
				if (MenuItemViewContextHelp.Down) DockPanelContextHelp.Visibility = DockVisibility.Visible;
				else DockPanelContextHelp.Visibility = DockVisibility.Hidden;
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

		}


		void MenuItemViewValidation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Same toggle pattern for the validation panel.
				if (MenuItemViewValidation.Down) DockPanelValidation.Visibility = DockVisibility.Visible;
				else DockPanelValidation.Visibility = DockVisibility.Hidden;
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}


		void MenuItemViewMessages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Same toggle pattern for the messages panel.
				if (MenuItemViewMessages.Down) DockPanelMessages.Visibility = DockVisibility.Visible;
				else DockPanelMessages.Visibility = DockVisibility.Hidden;
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}

		}


		void MenuItemViewMxDDExplorer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Same toggle pattern for the device description explorer panel.
				if (MenuItemViewMxDDExplorer.Down) DockPanelMxDDExplorer.Visibility = DockVisibility.Visible;
				else DockPanelMxDDExplorer.Visibility = DockVisibility.Hidden;
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

	}
}
