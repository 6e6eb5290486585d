/*
 * Handles the menu, toolbar and developer events of the main MDI form, together with the helpers
 * that close the current project and its child windows. Most handlers wrap their work in try/catch
 * and pass any exception to GlobalData.I.ShowError with this form as owner, so the error is
 * reported to the user instead of escaping the event. The handlers share state through the
 * GlobalData.I singleton: the access level, the loaded MxProject and the user, developer and
 * language settings stores. Every place here that changes the access level then calls
 * AccessLevelChanged so the form can refresh for the new level. CanCloseProject is meant to run
 * before CloseProject: it resolves unsaved project, config and parameter files with the user and
 * returns false if the user backs out, while CloseProject clears the explorers and main panel and
 * drops the project without checking anything.
 */
using System;
using System.Windows.Forms;
using System.Web;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;

namespace PcTool8620
{
    #region FormMain

    /// <summary>
    /// Implements the events of the main form of the application.
    /// </summary>
    public partial class FormMain : DevExpress.XtraEditors.XtraForm
    {
        #region Event handlers

        private void MenuItemDeveloperContextInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The panel follows the Down state of the view toggle item: Visible when the
                // toggle is pressed and Hidden otherwise, so a later click can show the same panel
                // again.
                if (MenuItemViewDeveloperContextInfo.Down)
                    DockPanelDeveloperContextInfo.Visibility = DockVisibility.Visible;
                else
                    DockPanelDeveloperContextInfo.Visibility = DockVisibility.Hidden;
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Login ////////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void MenuItemLoginLogin_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The login dialog is localized by UpdateForm and shown modally;
                // AccessLevelChanged runs after the dialog closes whatever its result, so the UI
                // is refreshed whether or not the login changed the level.
                FormLogin Form = new FormLogin();
                GlobalData.I.L.A.UpdateForm(Form);
                Form.ShowDialog(this);
                AccessLevelChanged();
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /// <summary>
        /// Buttons 0 to 4 map directly to Guest, Operator, Specialist, Master and Developer with no
        /// password dialog. Unlike the menu handlers, these have no try/catch, so an exception from
        /// AccessLevelChanged is not routed to ShowError.
        /// </summary>
        private void ToolButtonLoginLoginLevel0_ItemClick(object sender, ItemClickEventArgs e)
        {
            GlobalData.I.AccessLevel = MxConstants.AccessLevel.Guest;
            AccessLevelChanged();
        }

        private void ToolButtonLoginLoginLevel1_ItemClick(object sender, ItemClickEventArgs e)
        {
            GlobalData.I.AccessLevel = MxConstants.AccessLevel.Operator;
            AccessLevelChanged();
        }

        private void ToolButtonLoginLoginLevel2_ItemClick(object sender, ItemClickEventArgs e)
        {
            GlobalData.I.AccessLevel = MxConstants.AccessLevel.Specialist;
            AccessLevelChanged();
        }

        private void ToolButtonLoginLoginLevel3_ItemClick(object sender, ItemClickEventArgs e)
        {
            GlobalData.I.AccessLevel = MxConstants.AccessLevel.Master;
            AccessLevelChanged();
        }

        private void ToolButtonLoginLoginLevel4_ItemClick(object sender, ItemClickEventArgs e)
        {
            GlobalData.I.AccessLevel = MxConstants.AccessLevel.Developer;
            AccessLevelChanged();
        }

        private void MenuItemLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Logging out means dropping to Guest, followed by the same refresh that a login
                // triggers.
                GlobalData.I.AccessLevel = MxConstants.AccessLevel.Guest;
                AccessLevelChanged();
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        private void MenuItemLoginChangePassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The password dialog is localized and shown modally; the access level itself does
                // not change here, so AccessLevelChanged is not called.
                FormChangePassword Form = new FormChangePassword();
                GlobalData.I.L.A.UpdateForm(Form);
                Form.ShowDialog(this);
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }
        
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Extras ///////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void MenuItemExtrasLanguage_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The language items act as a radio group: checking one clears every other item in
                // MenuItemExtrasLanguage, and if the item ends up unchecked the else branch checks
                // it again, so a language always stays selected.
                BarCheckItem CheckedItem = (BarCheckItem)e.Item;

                if (CheckedItem.Checked)
                {
                    for (int i = 0; i < MenuItemExtrasLanguage.ItemLinks.Count; i++)
                    {
                        // The cast assumes each entry of the language submenu is a BarCheckItem;
                        // any other kind of item throws InvalidCastException, which is caught
                        // below and shown.
                        BarCheckItem Item = (BarCheckItem)MenuItemExtrasLanguage.ItemLinks[i].Item;
                        if (CheckedItem != Item)
                        {
                            Item.Checked = false;
                        }
                    }
                    // The Tag carries the language identifier. Only a string Tag is acted on, and
                    // a null Tag makes GetType throw, which ends in ShowError.
                    Type TagType = CheckedItem.Tag.GetType();

                    if (TagType.Name == "String")
                    {
                        // The setting is written and saved only when it differs from the stored
                        // value, so selecting the current language again shows no hint.
                        if (GlobalData.I.AppLngUserSettings.GetSettingValue("Language") != (string)CheckedItem.Tag)
                        {
                            GlobalData.I.AppLngUserSettings.SetSettingValue("Language", (string)CheckedItem.Tag);
                            GlobalData.I.AppLngUserSettings.Save();

                            // The new language is only stored here and is not applied to open
                            // forms, so the user is shown a localized hint, split into lines, that
                            // a restart is needed.
                            string[] InfoMessage = GlobalData.I.L.A.String("Message_LanguageChanged_Restart").ValueLines();

                            GlobalData.I.ShowHint(this, InfoMessage);
                        }
                    }
                }
                else
                {
                    CheckedItem.Checked = true;
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        private void MenuItemExtrasCreateDocPackage_ItemClick(object sender, ItemClickEventArgs e) 
        {
            DialogResult Result;
            try
            {
                // Without a loaded project there is nothing to package, so the click is ignored.
                if (GlobalData.I.MxProject == null)
                    return;

                // A project with both a path and a file name has been saved, so the folder dialog
                // starts in its folder; an unsaved project starts in the application's project
                // folder instead.
                if (GlobalData.I.MxProject.FilePath != "" && GlobalData.I.MxProject.FileName != "")
                {
                    FolderBrowserDialogCreateDocPackage.SelectedPath = GlobalData.I.MxProject.FilePath;
                }
                else
                {
                    FolderBrowserDialogCreateDocPackage.SelectedPath = GlobalData.I.ApplicationProjectPath;
                }

                Result = FolderBrowserDialogCreateDocPackage.ShowDialog(this);
                
                // Cancelling the folder dialog leaves everything unchanged; only OK passes the
                // chosen folder to CreateDocPackage.
                if (Result != DialogResult.OK)
                    return;

                GlobalData.I.MxProject.CreateDocPackage(FolderBrowserDialogCreateDocPackage.SelectedPath);
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }            
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Window ///////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void MenuItemWindowTabbedMDI_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Flips the stored flag between "0" and "1"; any stored value that reads as true
            // becomes "0". InitTabbedMDI then applies the new value to the form.
            if (GlobalData.I.AppUserSettings.GetSettingValueAsBool("FormMain_MenuWindow_TabbedMDI"))
                GlobalData.I.AppUserSettings.SetSettingValue("FormMain_MenuWindow_TabbedMDI", "0");
            else
                GlobalData.I.AppUserSettings.SetSettingValue("FormMain_MenuWindow_TabbedMDI", "1");

            InitTabbedMDI();
        }

        private void MenuItemWindowCascade_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cascade and the two tile layouts use the standard Form.LayoutMdi arrangement of the
            // current MDI children.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void MenuItemWindowTileHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void MenuItemWindowTileVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }
       
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Help /////////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        
        private void MenuItemHelpInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                FormAbout Form = new FormAbout();
                GlobalData.I.L.A.UpdateForm(Form);
                Form.ShowDialog(this);
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Developer ////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void MenuItemDeveloperViewLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Stores the toggle state as "1" or "0" under ShowLayout in the developer
                // settings; unlike the language handler, no Save call follows here.
                if (MenuItemDeveloperViewLayout.Down)
                {
                    GlobalData.I.AppDeveloperSettings.SetSettingValue("ShowLayout", "1");
                }
                else
                {
                    GlobalData.I.AppDeveloperSettings.SetSettingValue("ShowLayout", "0");
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }



        private void MenuItemDeveloperRezizeTo1024x768_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Places the main form at the top-left corner with a 1024 by 768 size so layouts
                // can be checked at that resolution; setting WindowState to Normal takes a
                // maximized window out of the maximized state.
                GlobalData.I.FormMain.Width = 1024;
                GlobalData.I.FormMain.Height = 768;
                GlobalData.I.FormMain.Top = 0;
                GlobalData.I.FormMain.Left = 0;
                GlobalData.I.FormMain.WindowState = FormWindowState.Normal;
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        private void MenuItemDeveloperResizeTo1280x1024_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same as the 1024 by 768 helper, but with a size of 1280 by 1024.
                GlobalData.I.FormMain.Width = 1280;
                GlobalData.I.FormMain.Height = 1024;
                GlobalData.I.FormMain.Top = 0;
                GlobalData.I.FormMain.Left = 0;
                GlobalData.I.FormMain.WindowState = FormWindowState.Normal;
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        private void MenuItemDeveloperShowFormMessageAsError_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Builds a deliberate chain of three exceptions to test how ShowError shows nested
                // errors. The inner one is thrown and caught at once, and TargetSite is this
                // handler itself, so the localized middle message names
                // "PcTool8620.FormMain.MenuItemDeveloperShowFormMessageAsError_ItemClick"; the
                // outer catch then wraps it once more as "Outer Exception".
                try
                {
                  // Causes an inner exception
                  throw new Exception("Inner Exception");
                }
                catch (Exception InnerEx)
                {
                  // Causes an outer exception 
                  throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", InnerEx.TargetSite.DeclaringType + "." + InnerEx.TargetSite.Name),InnerEx);
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, new Exception("Outer Exception", Ex));
            }
        }

        #endregion Event handlers


        #region Toolbar Button Logo

        private void ToolButtonLogo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Process.Start hands the configured MainFormLogoUrl to the shell, which opens it
                // with the registered handler. An empty or invalid setting throws, and the error
                // is shown.
                System.Diagnostics.Process.Start(GlobalData.I.AppSettings.GetSettingValue("MainFormLogoUrl"));
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        #endregion Toolbar Button Logo


        #region Other Methods 

        /// <summary>
        /// Returns true if the current project can be closed, else returns false.
        /// </summary>
        public bool CanCloseProject()
        {
            DialogResult Result;
            try
            {
                // With no project loaded there is nothing to lose, so closing is allowed at once.
                if (GlobalData.I.MxProject == null)
                {
                    return true;
                }

                // The project, config and active parameter files are checked in that order, and
                // the user is asked about a file only if it has changed. A user with enough access
                // can save (Yes), discard (No) or abort (Cancel); any other result also continues.
                // Without that access, only Yes continues. Files saved before a later Cancel stay
                // saved. For example, if the project file is saved here and the user then cancels
                // at the config file, the method returns false, but the project file has already
                // been written.
                if (GlobalData.I.MxProject.ProjectFileChanged)
                {
                    if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_Properties)
                    {
                        Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ProjectChanged_SaveBeforeClose"), true);
                        if (Result == DialogResult.Yes)
                        {
                            GlobalData.I.MxProject.SaveProjectFile();
                        }
                        else if (Result == DialogResult.No)
                        {
                            // nothing to do, continue except save 
                        }
                        else if (Result == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // This user may not save, so the only choices are to close anyway and lose
                        // the changes, or to keep the project open.
                        Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ProjectChangedAndNoAccessRightToSave_CloseNevertheless"), false);
                        if (Result == DialogResult.Yes)
                        {
                            // continue, nothing to do 
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // A project without a config file skips this check entirely.
                if (GlobalData.I.MxProject.ConfigFile != null)
                { 
                    if (GlobalData.I.MxProject.ConfigFileChanged)
                    {
                        if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_ConfigFile)
                        {
                            Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ConfigFileChanged_SaveBeforeClose"), true);
                            if (Result == DialogResult.Yes)
                            {
                                // An empty FilePath means the config file has never been saved, so
                                // the save may prompt before overwriting an existing file; a file
                                // that already has a path is overwritten silently.
                                if (GlobalData.I.MxProject.ConfigFile.FilePath == "")
                                {
                                    GlobalData.I.MxProject.SaveConfigFile(FileUtils.FileExistsAction.AskForOverwrite);
                                }
                                else
                                {
                                    GlobalData.I.MxProject.SaveConfigFile(FileUtils.FileExistsAction.Overwrite);
                                }
                            }
                            else if (Result == DialogResult.No)
                            {
                                // nothing to do, continue except save 
                            }
                            else if (Result == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ConfigFileChangedAndNoAccessRightToSave_CloseNevertheless"), false);
                            if (Result == DialogResult.Yes)
                            {
                                // continue, nothing to do 
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                // A project without an active parameter file skips this check.
                if (GlobalData.I.MxProject.ActiveParamFile != null)
                {
                    if (GlobalData.I.MxProject.ActiveParamFileChanged)
                    {
                        if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_ParamFile)
                        {
                            Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ActiveParamFileChanged_SaveBeforeClose"), true);
                            if (Result == DialogResult.Yes)
                            {
                                // As with the config file, a parameter file that has never been
                                // saved may prompt before overwriting, while one that already has
                                // a path is overwritten silently.
                                if (GlobalData.I.MxProject.ActiveParamFile.FilePath == "")
                                {
                                    GlobalData.I.MxProject.SaveActiveParamFile(FileUtils.FileExistsAction.AskForOverwrite);
                                }
                                else
                                {
                                    GlobalData.I.MxProject.SaveActiveParamFile(FileUtils.FileExistsAction.Overwrite);
                                }
                            }
                            else if (Result == DialogResult.No)
                            {
                                // nothing to do, continue except save 
                            }
                            else if (Result == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            Result = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ActiveParamFileChangedAndNoAccessRightToSave_CloseNevertheless"), false);
                            if (Result == DialogResult.Yes)
                            {
                                // continue, nothing to do 
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                // Any failure, including a failed save, is shown and reported as "cannot close",
                // so the project stays open instead of losing data.
                GlobalData.I.ShowError(this, Ex);
                return false;
            }
        }

        /// <summary>
        /// Close the current project.
        /// </summary>
        public void CloseProject()
        {
            try
            {
                // Empties both explorer trees and the main panel first, so nothing shown still
                // refers to the project. No unsaved changes are checked here, so callers run
                // CanCloseProject beforehand.
                GlobalData.I.MxDDExplorer.GetTreeList().Nodes.Clear();
                GlobalData.I.ProjectExplorer.GetTreeList().Nodes.Clear();
                GlobalData.I.FormMain.PanelMain.Controls.Clear();
                if (GlobalData.I.MxProject != null)
                {
                    // The project forms are invalidated while MxProject is still set, so that call
                    // can still reach the project; afterwards the null reference marks that no
                    // project is loaded.
                    GlobalData.I.MxProject.InvalidateProjectForms();
                    GlobalData.I.MxProject = null;
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /// <summary>
        /// Close the project mdi window.
        /// </summary>
        public void CloseProjectMdiWindow()
        {
            try
            {
                // Child forms are matched by the simple name of their runtime type, so only a form
                // whose class is named exactly FormProject is closed. MdiChildren returns an
                // array, so closing forms inside the loop does not disturb the iteration.
                foreach (Form ChildForm in MdiChildren)
                {
                    if (ChildForm.GetType().Name == "FormProject")
                    {
                       ChildForm.Close();
                    }
                }

            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /// <summary>
        /// Close the device access mdi window.
        /// </summary>
        public void CloseDeviceAccessMdiWindow()
        {
            try
            {
                foreach (Form ChildForm in MdiChildren)
                {
                    // Closes each MDI child whose class is named exactly FormDeviceAccess,
                    // matching by type name as the project window helper does.
                    if (ChildForm.GetType().Name == "FormDeviceAccess")
                    {
                        ChildForm.Close();
                    }
                }

            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /// <summary>
        /// Close the device management mdi window.
        /// </summary>
        public void CloseDeviceManagementMdiWindow()
        {
            try
            {
                foreach (Form ChildForm in MdiChildren)
                {
                    // Closes each MDI child whose class is named exactly FormDeviceManagement, in
                    // the same way.
                    if (ChildForm.GetType().Name == "FormDeviceManagement")
                    {
                        ChildForm.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        /// <summary>
        /// Close the data evaluation mdi window.
        /// </summary>
        public void CloseDataEvaluationMdiWindow()
        {
            try
            {
                // Unlike the other close helpers, this looks only at the active MDI child, so a
                // FormDataEvaluation window that is not active stays open.
                if (ActiveMdiChild != null)
                {
                    if (ActiveMdiChild.GetType().Name == "FormDataEvaluation")
                    {
                        ActiveMdiChild.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalData.I.ShowError(this, Ex);
            }
        }

        #endregion


        #region Clean Up Resources 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: the designer's component container is disposed
            // only when disposing is true, while base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Clean Up Resources

    }
    #endregion FormMain

}
