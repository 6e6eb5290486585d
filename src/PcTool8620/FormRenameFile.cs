/*
 * Dialog that renames a config or param file belonging to a project. The constructor records the
 * file, its type and the extension that type requires. When shown, the text box is filled with the
 * current name, and a timer keeps OK enabled only while the text is non-blank and differs from
 * that name. On OK the name is forced to the required extension and checked for an empty base
 * name, its length, clashes with the project's other files and an existing file on disk. The file
 * is then moved if it has a path, renamed in the project, its tree node refreshed and the project
 * marked changed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
  public partial class FormRenameFile : XtraForm
  {
    #region Attributes

    private MxProjectFileBase m_ProjectFile;
    private MxConstants.FileTypes m_FileType;
    /// <summary>
    /// Extension that every accepted new name is given before validation.
    /// </summary>
    private String m_StandardFileExtension;
    private String m_OldFileName;

    #endregion
    #region Initialization, Finalization

    public FormRenameFile(MxProjectConfigFile File)
    {
      InitializeComponent();
      m_ProjectFile = File;
      m_OldFileName = m_ProjectFile.FileName;
      m_FileType = MxConstants.FileTypes.MxConfigFile;
      m_StandardFileExtension = MxConstants.MxConfigFileExtension;
    }
    public FormRenameFile(MxProjectParamFile File)
    {
      InitializeComponent();
      m_ProjectFile = File;
      m_OldFileName = m_ProjectFile.FileName;
      m_FileType = MxConstants.FileTypes.MxParamFile;
      m_StandardFileExtension = MxConstants.MxParamFileExtension;
    }

    #endregion
    #region Timer Events

    /// <summary>
    /// Polls the form state on each tick to enable or disable OK, rather than reacting to text
    /// changes.
    /// </summary>
    private void Timer_Tick(object sender, EventArgs e)
    {
      Boolean boEnabled = true;

      //
      // Control states
      //

      if (m_ProjectFile == null)
      {
        boEnabled = false;
      }
      else
      {
        if (TextBoxFilename.Text.Trim() == "")
        {
          boEnabled = false;
        }
        else if (TextBoxFilename.Text == m_ProjectFile.FileName)
        {
          // Exact comparison, so a name that differs only in letter case still enables OK.
          boEnabled = false;
        }
      }

      //
      // OK button
      //

      ButtonOK.Enabled = boEnabled;
    }

    #endregion
    #region Control Events

    private void TextBoxFilename_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter acts as OK only while the timer has left OK enabled.
      if (e.KeyCode == Keys.Return && ButtonOK.Enabled)
        ButtonOK_Click(null, null);
    }
    private void FormRenameFile_KeyDown(object sender, KeyEventArgs e)
    {
      // Escape closes the dialog without renaming anything.
      if (e.KeyCode == Keys.Escape)
        Close();
    }
    private void FormRenameFile_Shown(object sender, EventArgs e)
    {
      TextBoxFilename.Text = m_ProjectFile.FileName;
    }
    private void ButtonOK_Click(object sender, EventArgs e)
    {
      if (TextBoxFilename.Text == "") return;

      //
      // Manage filename extension
      //

      String sFileNameExtension;

      // The required extension is imposed on the name. For example, "name.txt" has its extension
      // replaced, and "name" has it appended. The comparison is case-sensitive, so an extension
      // differing only in case is also replaced.
      if (Path.HasExtension(TextBoxFilename.Text))
      {
        sFileNameExtension = Path.GetExtension(TextBoxFilename.Text);

        if (sFileNameExtension != m_StandardFileExtension)
        {
          // Repaints so the user sees the adjusted name before any error dialog appears.
          TextBoxFilename.Text = Path.ChangeExtension(TextBoxFilename.Text, m_StandardFileExtension);
          TextBoxFilename.Update();
        }
      }
      else
      {
        TextBoxFilename.Text += m_StandardFileExtension;
        TextBoxFilename.Update();
      }

      //
      // Filename validation
      //

      String sFileNameWoExt = Path.GetFileNameWithoutExtension(TextBoxFilename.Text);

      // Empty when the text is only an extension, for example ".txt" after adjustment.
      if (sFileNameWoExt == "")
      {
        GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_RenameProjectFile_FilenameNotValid"));
        return;
      }

      // The length checked includes the extension just enforced.
      Int32 nLen = TextBoxFilename.Text.Length;
      Int32 nLenMax = m_ProjectFile.MxProject.MxDDFile.CommonDeviceSettings.FileNameMaxLength;

      if (nLen > nLenMax)
      {
        GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_RenameProjectFile_FilenameTooLong",
            nLen.ToString(), nLenMax.ToString()));
        return;
      }

      //
      // Check if file name already exists
      //

      Boolean boFileAlreadyExisting = false;
      MxProject Project = m_ProjectFile.MxProject;

      // Config and param files are both searched, so the name must be unique across the whole
      // project; the file being renamed is skipped.
      foreach (MxProjectConfigFile ConfigFile in Project.ConfigFiles)
      {
        if (ConfigFile == m_ProjectFile) continue;

        if (ConfigFile.FileName == TextBoxFilename.Text)
        {
          boFileAlreadyExisting = true;
        }
      }
      foreach (MxProjectParamFile ParamFile in Project.ParamFiles)
      {
        if (ParamFile == m_ProjectFile) continue;

        if (ParamFile.FileName == TextBoxFilename.Text)
        {
          boFileAlreadyExisting = true;
        }
      }
      if (boFileAlreadyExisting)
      {
        GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_RenameProjectFile_FilenameAlreadyUsed",
            TextBoxFilename.Text));
        return;
      }

      //
      // Rename file in workspace
      //

      if (m_ProjectFile.FilePath != "")
      {
        // FilePath is concatenated directly, so it must already end with a directory separator.
        String sOldName = m_ProjectFile.FilePath + m_ProjectFile.FileName;
        String sNewName = m_ProjectFile.FilePath + TextBoxFilename.Text;

        // Catches files on disk that are not part of the project.
        if (File.Exists(sNewName))
        {
          GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_RenameProjectFile_FilenameAlreadyExists",
              sNewName));
          return;
        }

        try
        {
          // If the move throws, the method returns before the project name is changed, so the
          // project and the disk stay in step.
          File.Move(sOldName, sNewName);
        }
        catch (Exception Ex)
        {
          GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_RenameProjectFile_SystemException",
              Ex.Message));
          return;
        }

        //
        // Change file name in project file
        //

        m_ProjectFile.FileName = TextBoxFilename.Text;
      }
      else // No workspace in use
      {
        // Without a path, only the in-memory name changes.
        m_ProjectFile.FileName = TextBoxFilename.Text;
      }

      //
      // Update tree nodes for project file
      //

      if (m_FileType == MxConstants.FileTypes.MxConfigFile)
      {
        // The casts match the constructor used, since each constructor sets m_FileType for its own
        // file class.
        Project.UpdateConfigFileNode((MxProjectConfigFile)m_ProjectFile);
      }
      else if (m_FileType == MxConstants.FileTypes.MxParamFile)
      {
        Project.UpdateParamFileNode((MxProjectParamFile)m_ProjectFile);
      }

      //
      // Set project to changed state
      //

      m_ProjectFile.MxProject.ProjectFileChanged = true;

      //
      // Close this form
      //

      Close();
    }
    private void ButtonCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    #endregion
  }
}
