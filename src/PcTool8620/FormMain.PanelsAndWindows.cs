/*
 * Runs the main window's one-time startup, a repeated refresh of menus, toolbar, captions and
 * validation status, dock panel bookkeeping, access-level propagation and the New and Open project
 * commands. TimerStartup_Tick runs once: it restores or clears the docking layout, syncs the View
 * toggles, localizes captions, calls TimerUpdateMenu_Tick and then AccessLevelChanged, and may
 * open a project named on the command line. TimerUpdateMenu_Tick derives every enabled and visible
 * state from shared state in GlobalData.I (MxProject, AccessLevel) and from the MDI children,
 * which it tells apart by runtime type name. The field m_FormContent is set and cleared by
 * SetPanelMainContent and ClearPanelMainContent. It also decides whether printing is enabled and
 * receives forwarded access-level changes.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.XPath;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace PcTool8620
{
  public partial class FormMain : XtraForm
  {
    private void TimerStartup_Tick(object sender, EventArgs e)
    {
      // The timer is switched off before anything else, so startup runs only once even if a later
      // step throws; the outer catch reports the error and does not restart the timer.
      TimerStartup.Enabled = false;

      try
      {
        //Keep the logo at the top right
        StandaloneBarDockControlLogo.Top = 0;
        // Right-aligns the logo using ClientSize as it is before the maximize below.
        StandaloneBarDockControlLogo.Left = this.ClientSize.Width - StandaloneBarDockControlLogo.Width;

        //Enable maximize to fill the complete screen
        WindowState = FormWindowState.Maximized;

        //Restore Docking layout from XML file or reset docking
        try
        {
          // The layout is restored only when the setting is exactly the string "1"; any other
          // value clears every dock panel. A missing layout file raises FileNotFoundException,
          // which is ignored so the designer layout stays; any other exception reaches the outer
          // catch and skips the rest of startup.
          if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureProject") == "1")
          {
            DockManager.RestoreLayoutFromXml(GlobalData.I.AppDockingSettingsFile);
          }
          else
          {
            DockManager.Clear();
          }
        }
        catch (FileNotFoundException)
        {
        }

        //Init DockPanel visibility
        if (DockPanelContextHelp.Visibility == DockVisibility.Visible)  MenuItemViewContextHelp.Down = true;
        // These toggles are only set to down here, never reset, so they must run after the layout
        // restore above to reflect the panels it actually made visible.
        if (DockPanelValidation.Visibility == DockVisibility.Visible)   MenuItemViewValidation.Down = true;
        if (DockPanelMessages.Visibility == DockVisibility.Visible)     MenuItemViewMessages.Down = true;
        if (DockPanelMxDDExplorer.Visibility == DockVisibility.Visible) MenuItemViewMxDDExplorer.Down = true;
        if (DockPanelDeveloperContextInfo.Visibility == DockVisibility.Visible)  MenuItemViewDeveloperContextInfo.Down = true;  //Fixed bug occurred with version v5-04

        //Set caption of the DockPanels
        DockPanelContextHelp.Text     = GlobalData.I.LngS("DockPanelCaption_ContextHelp");
        DockPanelValidation.Text      = GlobalData.I.LngS("DockPanelCaption_Validation");
        DockPanelMessages.Text        = GlobalData.I.LngS("DockPanelCaption_Messages");
        DockPanelMxDDExplorer.Text    = GlobalData.I.LngS("DockPanelCaption_MxDDExplorer");
        DockPanelDeveloperContextInfo.Text = GlobalData.I.LngS("DockPanelCaption_DeveloperContextInfo");  //Fixed bug occurred with version v5-04

        // Translate menu items and captions
        GlobalData.I.L.A.UpdateForm(GlobalData.I.ProjektValidation);
        // Both calls localize the menu items and captions of the validation and messages panel
        // forms.
        GlobalData.I.L.A.UpdateForm(GlobalData.I.Messages);

        //Set event automatic updating of MxD-DD items
        GlobalData.I.ProjectExplorer.SkipEvent_FocusedNodeChanged = false;

        //Update program menu
        TimerUpdateMenu_Tick(null,null);

        //Init all things fitting to this access level
        AccessLevelChanged(); //Calls after calling UpdateMenu due to menu is not visible before
        // PanelMain is hidden at startup.
        PanelMain.Visible     = false;

        string FileName;
        // Only the first argument is used. It is opened only if the file exists and its extension
        // equals MxProjectFileExtension by an exact, case-sensitive string comparison; any other
        // file is silently ignored.
        if (m_CommandLineArgs.Length > 0)  //CommandLine with 0..n arguments
        {
          FileName = m_CommandLineArgs.GetValue(0).ToString();

          if (File.Exists(FileName))
          {
            if (Path.GetExtension(FileName) == MxConstants.MxProjectFileExtension)
            {
              OpenProject(FileName);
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
    /// Rebuilds all menu, toolbar, caption and status bar states from the current project, active
    /// MDI child and access level. The whole body sits in an empty catch, so an exception part-way
    /// leaves later items unchanged until the next call.
    /// </summary>
    private void TimerUpdateMenu_Tick(object sender, EventArgs e)
    {
      try
      {
        //Prepare local variable
        bool MxProjectIsActive = false;   //True if MxProject is opened as MdiChildWindow
        bool MxDataEvaluationIsActive = false;  //True if MxDataEvaluation is opened as MdiChildWindow

        bool MxProjectIsOpen = false;
        // Counts as open whenever the global project exists, whether or not a project window is
        // shown.
        if (GlobalData.I.MxProject != null) MxProjectIsOpen = true;

        //2019-06-19 local variables
        bool  DeviceManagementIsOpen  = false;
        bool  DeviceAccessIsOpen  = false;

        //Update captions and resolve MxProjectIsActive
        foreach (Form MyForm in MdiChildren)
        {
          // Children are matched by type name string, then cast. In each branch a failure, such as
          // a null MxProject, hits the empty catch and leaves that window's caption as it was.
          if (MyForm.GetType().Name == "FormProject")
          {
            try
            {
              FormProject MyFormProject = (FormProject)MyForm;
              MyFormProject.UpdateCaptions(GlobalData.I.MxProject.FullFileName, GlobalData.I.MxProject.ProjectFileChanged);
              // A non-null MdiParent on TabbedMdiManager means tabbed mode (set in InitTabbedMDI).
              // Tabs get the short caption and free-floating child windows the long one.
              if (TabbedMdiManager.MdiParent == null)
              {
                MyFormProject.Text =  MyFormProject.CaptionLong;  //Single MDI windows with longer caption
              }
              else
              {
                MyFormProject.Text =  MyFormProject.CaptionShort; //Tabbed MDI windows with shorter caption
              }
            }
            catch { }
          }
          
          else if (MyForm.GetType().Name == "FormDeviceAccess")
          {
            DeviceAccessIsOpen = true;
            try
            {
              FormDeviceAccess FormDeviceAccessX = (FormDeviceAccess)MyForm;
              FormDeviceAccessX.UpdateCaptions();
              if (TabbedMdiManager.MdiParent == null)
              {
                FormDeviceAccessX.Text = FormDeviceAccessX.CaptionLong;  //Single MDI windows with longer caption
              }
              else
              {
                FormDeviceAccessX.Text = FormDeviceAccessX.CaptionShort; //Tabbed MDI windows with shorter caption
              }
            }
            catch { } //Prevents exceptions during initializing
          }
          else if (MyForm.GetType().Name == "FormDataEvaluation")
          {
            try
            {
              FormDataEvaluation MyFormDataEvaluation = (FormDataEvaluation)MyForm;
              MyFormDataEvaluation.UpdateCaptions();
              if (TabbedMdiManager.MdiParent == null)
              {
                MyFormDataEvaluation.Text = MyFormDataEvaluation.CaptionLong;  //Single MDI windows with longer caption
              }
              else
              {
                MyFormDataEvaluation.Text = MyFormDataEvaluation.CaptionShort; //Tabbed MDI windows with shorter caption
              }
            }
            catch { } //Prevents exceptions during initializing
          }
          //2019-06-19 device management
          else if (MyForm.GetType().Name == "FormDeviceManagement")
          {
            DeviceManagementIsOpen = true;
            try
            {
              FormDeviceManagement FormDeviceManagementX = (FormDeviceManagement)MyForm;
              // UpdateCaptions receives the management change flag first. The write-protected
              // suffix is appended afterwards to both captions, so it shows in tabbed and
              // non-tabbed mode.
              FormDeviceManagementX.UpdateCaptions(GlobalData.I.DeviceManagement.Changed);
              if (GlobalData.I.DeviceManagement.FileIsReadOnly)
              {
                FormDeviceManagementX.CaptionLong  = FormDeviceManagementX.CaptionLong + " - " + GlobalData.I.LngS("DeviceManagement_WriteProtected");
                FormDeviceManagementX.CaptionShort = FormDeviceManagementX.CaptionShort +" - " + GlobalData.I.LngS("DeviceManagement_WriteProtected");
              }
              if (TabbedMdiManager.MdiParent == null)
              {
                FormDeviceManagementX.Text = FormDeviceManagementX.CaptionLong;  //Single MDI windows with longer caption
              }
              else
              {
                FormDeviceManagementX.Text = FormDeviceManagementX.CaptionShort; //Tabbed MDI windows with shorter caption
              }
            }
            catch { } //Prevents exceptions during initializing
          }
        }

        // Only a project or data evaluation window sets an active flag; while a device window is
        // focused both stay false, so all project-bound menu items below are disabled.
        if (ActiveMdiChild != null)
        {
          if (ActiveMdiChild.GetType().Name == "FormProject")
          {
            MxProjectIsActive = true;
          }
          else if (ActiveMdiChild.GetType().Name == "FormDeviceAccess")
          {
            //ok is also called from below Windows
          }
          else if (ActiveMdiChild.GetType().Name == "FormDeviceManagement")
          {
            //ok is also called from below Windows
          }
          else if (ActiveMdiChild.GetType().Name == "FormDataEvaluation")
          {
            MxDataEvaluationIsActive = true;
          }
        }

        bool ConfigFilesCountGreaterZero = false;
        // The && short-circuits, so MxProject is only dereferenced when it exists.
        if (MxProjectIsOpen == true && GlobalData.I.MxProject.ConfigFiles.Count > 0) ConfigFilesCountGreaterZero = true;

        bool ParamFileIsActive = false;
        if (MxProjectIsOpen == true && GlobalData.I.MxProject.ActiveParamFile != null) ParamFileIsActive = true;

        bool ProjectFormContentEnabledToPrintout = false;
        // Printing needs the project window focused and PanelMain showing Overview or Terminals
        // content; any other content type, or none after ClearPanelMainContent, disables print.
        if (MxProjectIsOpen == true && MxProjectIsActive == true && m_FormContent != null)
        {
          if (m_FormContent.ContentType == MxConstants.ContentTypes.Overview || m_FormContent.ContentType == MxConstants.ContentTypes.Terminals)
          {
            ProjectFormContentEnabledToPrintout = true;
          }
        }
        bool ProjectPropertiesWriteAndOtherMenuItemsVisible = false;
        // Each flag compares the current level against a threshold with >=, so a level passes
        // every threshold at or below it. The order of the AccessLevel values therefore matters.
        if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_Properties)   ProjectPropertiesWriteAndOtherMenuItemsVisible = true;
        bool ConfigFilesRelatedMenuItemsVisible = false;
        if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_ConfigFile)  ConfigFilesRelatedMenuItemsVisible = true;
        bool ParamFilesRelatedMenuItemsVisible = false;
        if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_ParamFile)   ParamFilesRelatedMenuItemsVisible = true;
        bool DeviceManagementMenuItemsVisible = false;
        if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_DeviceManagement_Use)   DeviceManagementMenuItemsVisible = true;

        //Menu
        MenuItemFileProjectNew.Enabled         = !MxProjectIsOpen;
        MenuItemFileProjectOpen.Enabled        = !MxProjectIsOpen;
        MenuItemFileProjectClose.Enabled       = MxProjectIsOpen;
        // Example: project open and its window focused, but the user's level is below
        // AccessLevel_Project_Properties, so Save stays disabled. Focusing a device window also
        // disables it.
        MenuItemFileProjectSave.Enabled        = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;
        MenuItemFileProjectSaveAs.Enabled      = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;
        MenuItemFileProjectConvert.Enabled     = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;
        MenuItemFileConfigFileImport.Enabled   = MxProjectIsOpen == true && MxProjectIsActive == true && ConfigFilesRelatedMenuItemsVisible == true;
        // Saving the config file also needs at least one config file in the project.
        MenuItemFileConfigFileSave.Enabled     = MxProjectIsOpen == true && MxProjectIsActive == true && ConfigFilesRelatedMenuItemsVisible == true && ConfigFilesCountGreaterZero == true;

        MenuItemFileParamFileAddNew.Enabled        = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;
        MenuItemFileParamFileAddExisting.Enabled   = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;

        MenuItemFileParamFileImport.Enabled       = MxProjectIsOpen == true && MxProjectIsActive == true && ParamFilesRelatedMenuItemsVisible == true;
        // The active parameter file must exist in addition to the parameter-file access level.
        MenuItemFileActiveParamFileSave.Enabled   = MxProjectIsOpen == true && MxProjectIsActive == true && ParamFilesRelatedMenuItemsVisible == true && ParamFileIsActive == true;

        MenuItemFileSaveAll.Enabled = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;

        MenuItemFilePrint.Enabled = ProjectFormContentEnabledToPrintout;

        // Based on whether any device access window exists, not whether it is focused.
        MenuItemDeviceConnectionNew.Enabled   = !DeviceAccessIsOpen;
        MenuItemDeviceConnectionClose.Enabled = DeviceAccessIsOpen;

        // Opening needs the access level, but closing needs only an open window, so a user whose
        // level dropped can still close it.
        MenuItemDeviceDeviceManagementOpen.Enabled  = !DeviceManagementIsOpen && DeviceManagementMenuItemsVisible;
        MenuItemDeviceDeviceManagementClose.Enabled = DeviceManagementIsOpen;

        MenuItemDataEvaluationClose.Enabled = MxDataEvaluationIsActive;

        // For non-developers both developer panels are hidden and their toggles reset on every
        // call, so neither a restored layout nor a toggle click keeps them shown.
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
        {
          MenuItemViewMxDDExplorer.Visibility              = BarItemVisibility.Always;
          MenuItemViewDeveloperContextInfo.Visibility      = BarItemVisibility.Always; //Fixed bug occurred with version v5-04
        }
        else
        {
          DockPanelMxDDExplorer.Visibility = DockVisibility.Hidden;
          MenuItemViewMxDDExplorer.Down    = false;
          MenuItemViewMxDDExplorer.Visibility = BarItemVisibility.Never;

          DockPanelDeveloperContextInfo.Visibility = DockVisibility.Hidden; //Fixed bug occurred with version v5-04
          MenuItemViewDeveloperContextInfo.Down    = false;                 //  "
          MenuItemViewDeveloperContextInfo.Visibility = BarItemVisibility.Never;  //  "
        }

        MenuItemExtrasCreateDocPackage.Enabled = MxProjectIsOpen == true && MxProjectIsActive == true;

        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
          MenuItemDeveloper.Visibility = BarItemVisibility.Always;
        else
          MenuItemDeveloper.Visibility = BarItemVisibility.Never;

        //Tool Bar
        ToolButtonFileProjectNew.Enabled   = !MxProjectIsOpen;
        ToolButtonFileProjectOpen.Enabled  = !MxProjectIsOpen;
        ToolButtonFileProjectSave.Enabled  = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;
        ToolButtonFileProjectSaveAs.Enabled = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;
        ToolButtonFileSaveAll.Enabled      = MxProjectIsOpen == true && MxProjectIsActive == true && ProjectPropertiesWriteAndOtherMenuItemsVisible == true;

        ToolButtonFilePrint.Enabled = ProjectFormContentEnabledToPrintout;

        //Show the save buttons for developers when the project feature is enabled
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
        {
          if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureProject") == "1")
          {
            ToolButtonFileProjectSave.Visibility   = BarItemVisibility.Always;
            ToolButtonFileProjectSaveAs.Visibility = BarItemVisibility.Always;
          }
        }

        //Developer bar
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
        {
          // These login buttons appear only for developers; AccessLevelChanged updates the down
          // state only of the buttons that are visible.
          ToolButtonLoginLoginLevel0.Visibility = BarItemVisibility.Always;
          ToolButtonLoginLoginLevel1.Visibility = BarItemVisibility.Always;
          ToolButtonLoginLoginLevel2.Visibility = BarItemVisibility.Always;
          ToolButtonLoginLoginLevel3.Visibility = BarItemVisibility.Always;
          ToolButtonLoginLoginLevel4.Visibility = BarItemVisibility.Always;
        }

        //Caption of the main window
        string StrTemp = m_Caption;
        if (TabbedMdiManager.MdiParent == null)
        {
          //No Tabbed MDI-Window
        }
        else
        {
          //Tabbed MDI window
          //m_Caption will change care, otherwise "Save" dialog again and again becauses m_Caption is more and more changed
          try
          {
            if (ActiveMdiChild != null)
            {
              // The cast throws if the active child does not derive from FormMdiChildBase; the
              // catch then keeps StrTemp equal to m_Caption.
              FormMdiChildBase ActiveMdiForm = (FormMdiChildBase)ActiveMdiChild;
              StrTemp = m_Caption + " - [" + ActiveMdiForm.CaptionLong + "]";
            }
          }
          catch
          {
            //No valid MdiParent set
          }
        }
        // Assigning Text only when it differs avoids redrawing the title bar on every call.
        if (StrTemp != this.Text)
        {
          //Refresh caption only if caption has changed
          this.Text = StrTemp;
        }

        //Update StatusBar
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
          StatusBarItemMainWindowSize.Visibility = BarItemVisibility.Always;
        else
          StatusBarItemMainWindowSize.Visibility = BarItemVisibility.Never;

        //Update Project validation
        if (GlobalData.I.MxProject != null)
        {
          //Validate and show validation in tree
          DateTime MyTimeBegin, MyTimeEnd;
          TimeSpan MyTimeElapsed;

          // The time of validation plus tree display is measured. Developers see it truncated to
          // whole milliseconds, for example 12.8 ms shows as "12ms".
          MyTimeBegin = System.DateTime.Now;

          // Runs on every call while a project exists, even when the project window is not
          // focused.
          GlobalData.I.MxProject.Validator.StartValidation(); //Check validation every time if project has focus - could be time intensive
          GlobalData.I.MxProject.Validator.ShowItemsInTreeList(GlobalData.I.ProjektValidation.GetTreeList());

          MyTimeEnd = System.DateTime.Now;
          MyTimeElapsed = MyTimeEnd - MyTimeBegin;

          string StrTimeElapsedInfo = "";
          if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
          {
            StrTimeElapsedInfo = " - " + ((long)MyTimeElapsed.TotalMilliseconds).ToString() + "ms";
          }

          //Show summarize of validation in Project validation DockPanel caption & in StatusStrip
          DockPanelValidation.Text = GlobalData.I.LngS("DockPanelCaption_Validation") + " " + GlobalData.I.LngS("Project_Validation_DockPanel_ErrorSummary", GlobalData.I.MxProject.Validator.Items.Count.ToString()) + StrTimeElapsedInfo;
          StatusBarItemProjectValidation.Visibility = BarItemVisibility.Always;
          if (GlobalData.I.MxProject.Validator.Items.Count == 0)
          {
            //OK
            StatusBarItemProjectValidation.Caption = GlobalData.I.LngS("Project_Validation_StatusBarMessage_OK");
            StatusBarItemProjectValidation.Glyph   = this.ImageListStatusBar.Images[0];
          }
          else
          {
            //Errors exist
            StatusBarItemProjectValidation.Caption = GlobalData.I.LngS("Project_Validation_StatusBarMessage_Errors", GlobalData.I.MxProject.Validator.Items.Count.ToString());
            // While errors exist the Tag holds 1 or 2 and flips on each call, so the glyph
            // alternates between images 2 and 1 and blinks at the timer rate. Trace: Tag null
            // gives 1, image 2 is shown and Tag becomes 2; the next call shows image 1 and sets
            // Tag to 1.
            int MyShowProjectValidation = 1;
            if (StatusBarItemProjectValidation.Tag != null) 
            {
              try
              {
                // A Tag that is not a boxed int makes the unboxing throw and falls back to 1.
                MyShowProjectValidation = (int) StatusBarItemProjectValidation.Tag;
              }
              catch  //I stored here a boolean but it OK when have stored here an integer ...
              {
                MyShowProjectValidation = 1;
              }
            }
            if (MyShowProjectValidation == 1)
            {
              StatusBarItemProjectValidation.Glyph = this.ImageListStatusBar.Images[2]; //false
              StatusBarItemProjectValidation.Tag = 2; //Toggle here
            }
            else
            {
              StatusBarItemProjectValidation.Glyph = this.ImageListStatusBar.Images[1]; //true
              StatusBarItemProjectValidation.Tag = 1; //Toggle here
            }
          }
        }
        else
        {
          // With no project the validation list is emptied, the caption loses its count and the
          // status item is hidden.
          GlobalData.I.ProjektValidation.Clear();
          DockPanelValidation.Text = GlobalData.I.LngS("DockPanelCaption_Validation");
          StatusBarItemProjectValidation.Visibility = BarItemVisibility.Never;
        }

        //2019-01-07 Update caption of Messages panel
        string StrPanelMessageCaption = GlobalData.I.LngS("DockPanelCaption_Messages");
        // Example: three messages give "<Messages caption> (3)"; with none the count is left out.
        if (GlobalData.I.Messages.Messages.Count > 0)
        {
          StrPanelMessageCaption = StrPanelMessageCaption + " (" + GlobalData.I.Messages.Messages.Count + ")";
        }
        DockPanelMessages.Text = StrPanelMessageCaption;

      }
      catch
      {
      }
    }

    //DockPanels Fix about DevExpress Bug  when opening new DockPanel after closing - e.g. Log panel.
    private void DockPanelContextHelp_ClosedPanel(object sender, DockPanelEventArgs e)
    {
      // Each ClosedPanel handler releases the matching View toggle when the user closes a panel by
      // its own close button, keeping menu state and panel visibility in step.
      MenuItemViewContextHelp.Down = false;
    }

    private void DockPanelValidation_ClosedPanel(object sender, DockPanelEventArgs e)
    {
      MenuItemViewValidation.Down = false;
    }

    private void DockPanelMessages_ClosedPanel(object sender, DockPanelEventArgs e)
    {
      MenuItemViewMessages.Down = false;
    }

    private void DockPanelMxDDExplorer_ClosedPanel(object sender, DockPanelEventArgs e)
    {
      MenuItemViewMxDDExplorer.Down = false;
    }

    private void DockPanelDeveloperContextInfo_ClosedPanel(object sender, DockPanelEventArgs e)
    {
      MenuItemViewDeveloperContextInfo.Down = false;
    }

    /// <summary>
    /// Besides removing the controls, forgetting m_FormContent disables printing on the next menu
    /// refresh and stops AccessLevelChanged from forwarding to old content.
    /// </summary>
    public void ClearPanelMainContent()
    {
      PanelMain.Controls.Clear();
      m_FormContent = null; //Make inner pointer empty
    }

    /// <summary>
    /// The content form's inner panel is re-parented into PanelMain. Controls already in PanelMain
    /// are not removed here; ClearPanelMainContent does that.
    /// </summary>
    public void SetPanelMainContent(FormContentBase Form)
    {
      m_FormContent = Form;
      Form.GetPanelMain().Parent = this.PanelMain;
    }

    /// <summary>
    /// Refreshes the status bar level text, sets the down state of the visible login buttons, then
    /// forwards the change to the current content page and to each open device access window.
    /// </summary>
    public void AccessLevelChanged()
    {
      UpdateAccessLevelInfo();

      if (ToolButtonLoginLoginLevel0.Visibility == BarItemVisibility.Always)
      {
        // Each visible button is down only when it matches the current level, so at most one of
        // them is pressed.
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Guest) ToolButtonLoginLoginLevel0.Down = true; else ToolButtonLoginLoginLevel0.Down = false;
      }
      if (ToolButtonLoginLoginLevel1.Visibility == BarItemVisibility.Always)
      {
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Operator) ToolButtonLoginLoginLevel1.Down = true; else ToolButtonLoginLoginLevel1.Down = false;
      }
      if (ToolButtonLoginLoginLevel2.Visibility == BarItemVisibility.Always)
      {
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Specialist) ToolButtonLoginLoginLevel2.Down = true; else ToolButtonLoginLoginLevel2.Down = false;
      }
      if (ToolButtonLoginLoginLevel3.Visibility == BarItemVisibility.Always)
      {
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Master) ToolButtonLoginLoginLevel3.Down = true; else ToolButtonLoginLoginLevel3.Down = false;
      }
      if (ToolButtonLoginLoginLevel4.Visibility == BarItemVisibility.Always)
      {
        if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer) ToolButtonLoginLoginLevel4.Down = true; else ToolButtonLoginLoginLevel4.Down = false;
      }

      //Call the opened content pages
      if (m_FormContent != null)
      {
        m_FormContent.AccessLevelChanged();
      }

      //2019-06-24  Call opened MainWindows
      foreach (Form MyForm in MdiChildren)
      {
        if (MyForm.GetType().Name == "FormProject")
        {
          //So far nothing is needed
        }
        else if (MyForm.GetType().Name == "FormDeviceAccess")
        {
          // Only device access windows are notified; project and other child windows are not.
          FormDeviceAccess FormDeviceAccessX = (FormDeviceAccess)MyForm;
          FormDeviceAccessX.AccessLevelChanged();
        }
      }
    }

    public void UpdateAccessLevelInfo()
    {
      // A level outside these five cases leaves the status caption unchanged.
      switch (GlobalData.I.AccessLevel)
      {
        case MxConstants.AccessLevel.Guest:
          StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Guest");
          break;
        case MxConstants.AccessLevel.Operator:
          StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Operator");
          break;
        case MxConstants.AccessLevel.Specialist:
          StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Specialist");
          break;
        case MxConstants.AccessLevel.Master:
          StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Master");
          break;
        case MxConstants.AccessLevel.Developer:
          StatusBarItemAccessLevel.Caption = GlobalData.I.LngS("AccessLevel_Developer");
          break;
      }
    }

    public void ShowMessageInStatusStrip(string Message)
    {
      StatusBarItemMessage.Caption = Message;
    }

    /// <summary>
    /// When maximized the status bar shows the bounds of the screen that holds the window, not the
    /// form size; otherwise it shows the form's outer width and height.
    /// </summary>
    private void FormMain_Resize(object sender, EventArgs e)
    {
      //Display width x height of main window on status bar
      if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
      {
        // Get the resolution - 2019-06-24
        System.Drawing.Rectangle bounds = System.Windows.Forms.Screen.GetBounds(this);
        //Display resolution of device
        StatusBarItemMainWindowSize.Caption = bounds.Width.ToString() + " x " + bounds.Height.ToString();
      }
      else
      {
        //Display size of main window
        StatusBarItemMainWindowSize.Caption = this.Width.ToString() + " x " + this.Height.ToString();
      }
    }

    /// <summary>
    /// The user setting decides tabbed mode. Attaching TabbedMdiManager to this form turns tabs on
    /// and hides cascade and tile, which only arrange free-floating child windows.
    /// TimerUpdateMenu_Tick checks this MdiParent to pick short or long captions.
    /// </summary>
    public void InitTabbedMDI()
    {
      if (GlobalData.I.AppUserSettings.GetSettingValueAsBool("FormMain_MenuWindow_TabbedMDI") == true)
      {
        MenuItemWindowTabbedMDI.Down = true;
        TabbedMdiManager.MdiParent = this;
        MenuItemWindowCascade.Visibility  = BarItemVisibility.Never;
        MenuItemWindowTileHorizontal.Visibility = BarItemVisibility.Never;
        MenuItemWindowTileVertical.Visibility   = BarItemVisibility.Never;
      }
      else
      {
        MenuItemWindowTabbedMDI.Down = false;
        TabbedMdiManager.MdiParent = null;
        MenuItemWindowCascade.Visibility  = BarItemVisibility.Always;
        MenuItemWindowTileHorizontal.Visibility = BarItemVisibility.Always;
        MenuItemWindowTileVertical.Visibility   = BarItemVisibility.Always;
      }
    }

    /// <summary>
    /// InitMdiTypeProject is called before MdiParent is set and before Show. The window starts at
    /// the default child size from GlobalData.
    /// </summary>
    private void CreateNewMdiProjectWindow()
    {
      FormProject MyFormMxProject = new FormProject();
      MyFormMxProject.InitMdiTypeProject();
      MyFormMxProject.MdiParent = this;
      MyFormMxProject.Width  = GlobalData.I.MdiChildWindowDefaultWidth;
      MyFormMxProject.Height = GlobalData.I.MdiChildWindowDefaultHeight;
      MyFormMxProject.Show();
    }

    public bool IsProjectOpen()
    {
      // True whenever the global project exists, regardless of any window.
      if (GlobalData.I.MxProject != null) return true; else return false;
    }

    public bool IsDeviceAccessOpen()
    {
      // Returns at the first child whose runtime type name matches; false when there are no MDI
      // children.
      foreach (Form MyForm in MdiChildren)
      {
        if (MyForm.GetType().Name == "FormDeviceAccess")
        {
          return true;
        }
      }
      return false;
    }
    public bool IsDeviceManagementOpen()
    {
      foreach (Form MyForm in MdiChildren)
      {
        if (MyForm.GetType().Name == "FormDeviceManagement")
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Creates a new project from an MxD-DD chosen in a dialog. The message list is cleared first.
    /// The new project gets its MDI window, project tree and properties, and then its MxD-DD is
    /// shown in the explorer.
    /// </summary>
    private void MenuItemFileProjectNew_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (IsProjectOpen()) return;
      if (CanCloseProject())
      {
        CloseProject();
        CloseProjectMdiWindow();
      }
      else
      {
        return;
      }

      try
      {
        GlobalData.I.Messages.Clear();
        FormSelectMxDD MyFormSelectMxDD = new FormSelectMxDD(FormSelectMxDDMode.NewProject);
        // The dialog is localized before it is shown.
        GlobalData.I.L.A.UpdateForm(MyFormSelectMxDD);
        DialogResult MyDialogResult = MyFormSelectMxDD.ShowDialog(this, "", "");
        if (MyDialogResult == DialogResult.OK)
        {
          string SelectedMxDD = MyFormSelectMxDD.SelectedMxDD;
          // The global project is set before the MDI window is created and before the tree and
          // properties are shown.
          GlobalData.I.MxProject = new MxProject((MxProjectBase)null);
          GlobalData.I.MxProject.InitNewProjectFromMxDD(SelectedMxDD);
          CreateNewMdiProjectWindow();
          GlobalData.I.MxProject.ShowProjectTree();
          GlobalData.I.MxProject.ShowProjectProperties();
        }
      }
      catch (Exception ex)
      {
        GlobalData.I.ShowError(this, ex);
      }

      //Show the MxDD of the new project
      try
      {
        // This runs in its own try, so an error while filling the MxDD explorer is reported
        // separately from project creation. A cancelled dialog creates no project here.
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

    /// <summary>
    /// Opens a project chosen in a file dialog, behind the same guard and close sequence as the New
    /// command.
    /// </summary>
    private void MenuItemFileProjectOpen_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (IsProjectOpen()) return;
      if (CanCloseProject())
      {
        CloseProject();
        CloseProjectMdiWindow();
      }
      else
      {
        return;
      }

      try
      {
        // The dialog is reconfigured on every call, starting in the application project path with
        // an empty file name and localized filter and title.
        OpenFileDialogProject.InitialDirectory = GlobalData.I.ApplicationProjectPath;
        OpenFileDialogProject.FileName         = "";
        OpenFileDialogProject.Filter           = GlobalData.I.LngS("ProjectFile_FileFilter");
        OpenFileDialogProject.Title            = GlobalData.I.LngS("ProjectFile_FileOpenTitle");
        // RestoreDirectory makes the dialog restore the process current directory after it closes,
        // so browsing does not change it.
        OpenFileDialogProject.RestoreDirectory = true;
        OpenFileDialogProject.Multiselect      = false;
        DialogResult MyDialogResult = OpenFileDialogProject.ShowDialog(this);
        // Cancelling returns without touching any project state.
        if (MyDialogResult != DialogResult.OK)
        {
          return;
        }
        OpenProject(OpenFileDialogProject.FileName);
      }
      catch (Exception ex)
      {
        GlobalData.I.ShowError(this, ex);
      }
    }

    //End of FormMain class
  }
}
