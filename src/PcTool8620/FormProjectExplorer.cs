/*
 * Hosts the project tree: a single-column DevExpress tree whose node Tags hold project objects,
 * plus a right-click menu for project files. Focusing a node runs ProcessNodeAction, which picks
 * what the project shows from the runtime type name of that Tag. The context menu is rebuilt on
 * each Opening from the node under the last mouse-down point, and it stores the chosen file object
 * in each item's Tag for the click handlers to read back. Two flags gate events: one blocks
 * focus-change handling until a caller clears it, and one swallows the first Tab key-up after the
 * form is entered.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace PcTool8620
{
    public class FormProjectExplorer : System.Windows.Forms.Form
    {
        /// <summary>
        /// The one tree control; the handlers below look only at the type name of each node's Tag.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList TreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set true whenever the form is entered, so the next Tab key-up in the tree is ignored
        /// instead of moving focus to the content panel; TreeList_KeyUp clears it.
        /// </summary>
        bool m_SkipNextKeyUpTabEvent = false;
        private ContextMenuStrip ContextMenuTreeList;
        private ToolStripMenuItem ToolStripMenuItemRenameFile;
        private ToolStripMenuItem ToolStripMenuItemRemoveFile;
        private ToolStripMenuItem ToolStripMenuItemSetAsActiveParamFile;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormProjectExplorer()
        {
           //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Set before ClearNodes so that removing the designer's placeholder nodes does not run
            // ProcessNodeAction; it stays true until a caller sets SkipEvent_FocusedNodeChanged to
            // false.
            m_SkipEvent_FocusedNodeChanged = true;
            // Removes the five empty placeholder nodes that InitializeComponent appends.
            TreeList.ClearNodes();
            m_SkipNextKeyUpTabEvent = false;
        }

        /// <summary>
        /// Write-only switch for TreeList_FocusedNodeChanged; while it is true, focusing a node
        /// leaves the project view unchanged.
        /// </summary>
        public bool SkipEvent_FocusedNodeChanged
        {
            set { m_SkipEvent_FocusedNodeChanged = value; }
        }

        /// <summary>
        /// Returns the tree control itself, so callers can add, remove and focus nodes directly.
        /// </summary>
        public DevExpress.XtraTreeList.TreeList GetTreeList()
        {
            return TreeList;
        }

        #region Tastenaktionen

        private void FormProjectExplorer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void FormProjectExplorer_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void FormProjectExplorer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void TreeList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void TreeList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //hat die Taste etwas mit Navigation zu tun?
            if (e.KeyData == System.Windows.Forms.Keys.Tab)
            {
                //alle Keys-Up-Events von Tab müssen abgearbeitet sein, da factualContent neu geladen wird
                if (GlobalData.I.FormMain.FormContent != null)
                {
                    // The first Tab key-up after entering is consumed here, so the Tab that
                    // brought focus into the explorer does not send it straight on; later Tabs
                    // move focus to the content form's main panel. If FormContent is null, the
                    // flag is left as it is.
                    if (m_SkipNextKeyUpTabEvent)
                    {
                        m_SkipNextKeyUpTabEvent = false;
                    }
                    else
                    {
                        GlobalData.I.FormMain.FormContent.GetPanelMain().Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Gives Left and Right tree-style navigation. Left collapses an expanded node, or else
        /// jumps to its parent. Right expands a collapsed node, or else steps to its first child.
        /// Left on a collapsed root does nothing.
        /// </summary>
        private void TreeList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Right || e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                if (TreeList.FocusedNode != null)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Left)
                    {
                        if (TreeList.FocusedNode.Expanded)
                        {
                            TreeList.FocusedNode.Expanded = false;
                        }
                        else
                        {
                            if (TreeList.FocusedNode.ParentNode != null)
                            {
                                TreeList.FocusedNode = TreeList.FocusedNode.ParentNode;
                            }
                        }
                    }

                    if (e.KeyCode == System.Windows.Forms.Keys.Right)
                    {
                        if (TreeList.FocusedNode.Expanded)
                        {
                            // An expanded node without children keeps the focus.
                            if (TreeList.FocusedNode.HasChildren)
                            {
                                TreeList.FocusedNode = TreeList.FocusedNode.FirstNode;
                            }
                            else { }
                        }
                        else { TreeList.FocusedNode.Expanded = true; }
                    }
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
            }
        }

        #endregion

        /// <summary>
        /// Setzt die Eigenschaftenzeile der ausgewählten Node
        /// </summary>
        /// <param name="Node">Treenode für welchen die Eigenschaften gesetzt werden</param>
        private void ProcessNodeAction(DevExpress.XtraTreeList.Nodes.TreeListNode Node)
        {
            // Without a loaded project, nothing is shown or cleared.
            if (GlobalData.I.MxProject == null) return;
            // The view is cleared first, so a node whose Tag is null or of an unlisted type leaves
            // it empty.
            GlobalData.I.MxProject.ShowNothing();

            if (Node.Tag == null) return;
            Type XType = Node.Tag.GetType();

            // Dispatch compares the runtime type name as a string, so only objects whose class has
            // exactly one of these names match; a derived class with another name falls through. A
            // string Tag counts only when it equals "ProjectProperties".
            if (XType.Name == "String")
            {
                if ((string)Node.Tag == "ProjectProperties")
                {
                    GlobalData.I.MxProject.ShowProjectProperties();
                }
            }
            else if (XType.Name == "MxProject")
            {
                GlobalData.I.MxProject.ShowProjectProperties();
            }
            else if (XType.Name == "MxOverview")
            {
                GlobalData.I.MxProject.ShowOverview();
            }
            else if (XType.Name == "MxTerminals")
            {
                GlobalData.I.MxProject.ShowTerminals();
            }
            else if (XType.Name == "MxCommonSettingsNode")
            {
                GlobalData.I.MxProject.ShowCommonSettingsNode((MxCommonSettingsNode) Node.Tag);
            }
            else if (XType.Name == "MxIO") 
            {
                GlobalData.I.MxProject.ShowIO((MxIO) Node.Tag);
            }
            else if (XType.Name == "MxSlot")
            {
                GlobalData.I.MxProject.ShowSlot((MxSlot) Node.Tag);
            }
            else if (XType.Name == "MxProjectConfigFile")
            {
                // Config and param files are opened only at Developer access level; at any other
                // level the view just stays cleared.
                if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
                {
                    string cfn = GlobalData.I.MxProject.FilePath;
                    // The path is the project FilePath and the file name joined with nothing
                    // between them, e.g. "dir\" and "a.cfg" give "dir\a.cfg".
                    GlobalData.I.MxProject.ShowFile(cfn + ((MxProjectConfigFile)Node.Tag).FileName, MxConstants.ContentTypes.ConfigFile);
                }
            }
            else if (XType.Name == "MxProjectParamFile")
            {
                if (GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer)
                {
                    string cfn = GlobalData.I.MxProject.FilePath;
                    GlobalData.I.MxProject.ShowFile(cfn + ((MxProjectParamFile)Node.Tag).FileName, MxConstants.ContentTypes.ParamFile);
                }
            }
        }
        
        bool m_SkipEvent_FocusedNodeChanged = false;
        /// <summary>
        /// Also reached when TreeList_KeyDown moves the focus to a parent or child node, so
        /// keyboard navigation updates the view the same way a click does.
        /// </summary>
        private void TreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (m_SkipEvent_FocusedNodeChanged) return;
            if (GlobalData.I.MxProject == null) return;

            if (TreeList.FocusedNode != null)
            {
                ProcessNodeAction(TreeList.FocusedNode);
            }
        }

        private void FormProjectExplorer_Enter(object sender, System.EventArgs e)
        {
            // Arms the Tab suppression in TreeList_KeyUp.
            m_SkipNextKeyUpTabEvent = true;
        }

        /// <summary>
        /// MxIO and MxSlot nodes get black text when Enabled and dark gray text otherwise; all
        /// other nodes keep their default colour.
        /// </summary>
        private void TreeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Node.Tag == null) return;

            string XType = e.Node.Tag.GetType().Name;

            if (XType == "MxIO")
            {
                MxIO IO = (MxIO)e.Node.Tag;
                if (IO.Enabled)
                {
                    e.Appearance.ForeColor = Color.Black;
                }
                else
                {
                    e.Appearance.ForeColor = Color.DarkGray;
                }
            }
            else if (XType == "MxSlot")
            {
                MxSlot Slot = (MxSlot)e.Node.Tag;
                if (Slot.Enabled)
                {
                    e.Appearance.ForeColor = Color.Black;
                }
                else
                {
                    e.Appearance.ForeColor = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Last mouse-down point in tree client coordinates; ContextMenuTreeList_Opening hit-tests
        /// with it because the Opening event carries no location.
        /// </summary>
        Point m_LastMouseDownPosition;
        /// <summary>
        /// Builds the menu for the node under m_LastMouseDownPosition, and cancels it for anything
        /// but a cell of a node tagged as a config or param file.
        /// </summary>
        private void ContextMenuTreeList_Opening(object sender, CancelEventArgs e)
        {
            bool UserChangesAllowed = false;
            // Users below AccessLevel_Project_Properties still see the items, but disabled.
            if ((GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_Properties)) UserChangesAllowed = true;
            DevExpress.XtraTreeList.TreeListHitInfo Hit = TreeList.CalcHitInfo(m_LastMouseDownPosition);
            if (Hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
            {
                if (Hit.Node != null)
                {
                    if (Hit.Node.Tag != null)
                    {
                        // All three items are hidden first, so none stays visible from an earlier
                        // opening.
                        ToolStripMenuItemSetAsActiveParamFile.Visible = false;
                        ToolStripMenuItemRenameFile.Visible = false;
                        ToolStripMenuItemRemoveFile.Visible = false;
                        string XType = Hit.Node.Tag.GetType().Name;
                        if (XType == "MxProjectConfigFile")
                        {
                            MxProjectConfigFile CF = (MxProjectConfigFile)Hit.Node.Tag;
                            ToolStripMenuItemRenameFile.Visible = true;
                            ToolStripMenuItemRenameFile.Enabled = UserChangesAllowed;
                            ToolStripMenuItemRenameFile.Text = GlobalData.I.LngS("ProjectExplorer_ToolStripMenuItemRenameFile", CF.FileName);
                            // The file object goes into the item's Tag; the click handlers read it
                            // from there rather than from the tree.
                            ToolStripMenuItemRenameFile.Tag = (MxProjectConfigFile)CF;
                        }
                        else if (XType == "MxProjectParamFile")
                        {
                            MxProjectParamFile PF = (MxProjectParamFile)Hit.Node.Tag;
                            // Set-as-active is offered only for a param file that is not already
                            // active; rename and remove are offered for every param file.
                            if (!PF.IsActiveParamSet)
                            {
                                ToolStripMenuItemSetAsActiveParamFile.Visible = true;
                                ToolStripMenuItemSetAsActiveParamFile.Enabled = UserChangesAllowed;
                                ToolStripMenuItemSetAsActiveParamFile.Text = GlobalData.I.LngS("ProjectExplorer_ToolStripMenuItemSetAsActiveParamFile", PF.FileName);
                                ToolStripMenuItemSetAsActiveParamFile.Tag = (MxProjectParamFile)PF;
                            }
                            ToolStripMenuItemRenameFile.Visible = true;
                            ToolStripMenuItemRenameFile.Enabled = UserChangesAllowed;
                            ToolStripMenuItemRenameFile.Text = GlobalData.I.LngS("ProjectExplorer_ToolStripMenuItemRenameFile", PF.FileName);
                            ToolStripMenuItemRenameFile.Tag = (MxProjectParamFile)PF;
                            ToolStripMenuItemRemoveFile.Visible = true;
                            ToolStripMenuItemRemoveFile.Enabled = UserChangesAllowed;
                            ToolStripMenuItemRemoveFile.Text = GlobalData.I.LngS("ProjectExplorer_ToolStripMenuItemRemoveFile", PF.FileName);
                            ToolStripMenuItemRemoveFile.Tag = (MxProjectParamFile)PF;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        // A tagged cell ends here, whether the menu is shown or cancelled; every
                        // other hit falls through to the cancel below.
                        return;
                    }
                }
            }
            e.Cancel = true;
        }

        private void TreeList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Recorded for any button, so the right-click that opens the menu sets the point used
            // for the hit test.
            m_LastMouseDownPosition = e.Location;
        }

        private void ToolStripMenuItemSetAsActiveParamFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (ToolStripMenuItemSetAsActiveParamFile.Tag == null) return;
                string XType = ToolStripMenuItemSetAsActiveParamFile.Tag.GetType().Name;
                if (XType != "MxProjectParamFile") return;
                MxProjectParamFile NewActiveParamFile = (MxProjectParamFile)ToolStripMenuItemSetAsActiveParamFile.Tag;
                MxProject Project = NewActiveParamFile.MxProject;

                // Choosing the file that is already active does nothing, so no reload happens.
                if (NewActiveParamFile == Project.ActiveParamFile)
                {
                    return;
                }
                
                if (Project.ActiveParamFile != null)
                {
                    // Unsaved changes in the current param file are checked first; only a Yes
                    // answer continues, and any other answer keeps the old file active.
                    if (Project.ActiveParamFileChanged)
                    {
                        DialogResult RetVal = GlobalData.I.ShowQuestion(this, GlobalData.I.LngS("Question_ChangeActiveParamFile_CurrentActiveParamFileChanged_Abort"), false);
                        if (RetVal == DialogResult.Yes)
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // Every param file's flag is rewritten and its node refreshed, so only the chosen
                // file stays marked. For example, with three files and the second one chosen, the
                // flags become false, true, false.
                foreach (MxProjectParamFile PF in Project.ParamFiles)
                {
                    if (PF == NewActiveParamFile)
                    {
                        PF.IsActiveParamSet = true;
                    }
                    else
                    {
                        PF.IsActiveParamSet = false;
                    }
                    Project.UpdateParamFileNode(PF);
                }

                // The log is cleared and a start action opened before the load; EndOfAction closes
                // it afterwards, on success and in the catch block alike.
                GlobalData.I.Messages.Clear();
                GlobalData.I.Messages.AddNewMessageStartAction(GlobalData.I.LngS("Message_StartAction_LoadParamFile", GlobalData.I.MxProject.ActiveParamFile.FileName), true);
                // A pending project conversion on the newly active file forces the load.
                bool Force = false;
                if (Project.ActiveParamFile.ProjectConversionPending)
                {
                    Force = true;
                }
                Project.LoadParamFile(Force);
                if (GlobalData.I.Messages.NewErrorsOrWarningsOccured())
                {
                    GlobalData.I.Messages.ShowMessage_NewErrorsOrWarnings();
                }
                GlobalData.I.Messages.EndOfAction();

                // After the load, the project is marked changed and the properties view and
                // project forms are refreshed.
                Project.ProjectFileChanged = true;
                GlobalData.I.MxProject.ShowProjectProperties();
                GlobalData.I.MxProject.InvalidateProjectForms();
            }
            catch (Exception ex)
            {
                GlobalData.I.ShowError(this, ex);
                // Closes the action opened above, even when loading threw.
                GlobalData.I.Messages.EndOfAction();
            }
        }

        private void ToolStripMenuItemRenameFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (ToolStripMenuItemRenameFile.Tag == null) return;
                string XType = ToolStripMenuItemRenameFile.Tag.GetType().Name;
                if (XType == "MxProjectConfigFile")
                {
                    MxProjectConfigFile CF = (MxProjectConfigFile)ToolStripMenuItemRenameFile.Tag;
                    // Config and param files share the same rename dialog; UpdateForm runs on it
                    // before it is shown modally with this form as owner.
                    FormRenameFile FRF = new FormRenameFile(CF);
                    GlobalData.I.L.A.UpdateForm(FRF);
                    FRF.ShowDialog(this);
                }
                else if (XType == "MxProjectParamFile")
                {
                    MxProjectParamFile PF = (MxProjectParamFile)ToolStripMenuItemRenameFile.Tag;
                    FormRenameFile FRF = new FormRenameFile(PF);
                    GlobalData.I.L.A.UpdateForm(FRF);
                    FRF.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                GlobalData.I.ShowError(this, ex);
            }
        }

        private void ToolStripMenuItemRemoveFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (ToolStripMenuItemRemoveFile.Tag == null) return;
                string XType = ToolStripMenuItemRemoveFile.Tag.GetType().Name;
                if (XType != "MxProjectParamFile") return;
                MxProjectParamFile PF = (MxProjectParamFile)ToolStripMenuItemRemoveFile.Tag;
                MxProject Project = PF.MxProject;
                // The active param file can never be removed here; the user gets an error instead.
                if (PF == Project.ActiveParamFile)
                {
                    GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_MxProject_RemoveProjectFile_CanNotRemoveActiveParamFile"));
                    return;
                }
                // A file no longer in ParamFiles is ignored; otherwise it is dropped from the
                // list, the project is marked changed and the files node is rebuilt.
                if (Project.ParamFiles.Contains(PF))
                {
                    Project.ParamFiles.Remove(PF);
                    Project.ProjectFileChanged = true;
                    Project.UpdateFilesNode();
                }
            }
            catch (Exception ex)
            {
                GlobalData.I.ShowError(this, ex);
            }
        }
        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The tree gets five empty placeholder nodes under parents -1, 0, 1, 0 and
        /// 3, which the constructor clears. Editing and column menus are switched off, and
        /// KeyPreview lets the form's key handlers see keys before the tree does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectExplorer));
            this.TreeList = new DevExpress.XtraTreeList.TreeList();
            this.TreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ContextMenuTreeList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemRenameFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRemoveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetAsActiveParamFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TreeList)).BeginInit();
            this.ContextMenuTreeList.SuspendLayout();
            this.SuspendLayout();
            // 
            // TreeList
            // 
            this.TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeListColumnName});
            this.TreeList.ContextMenuStrip = this.ContextMenuTreeList;
            this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeList.Location = new System.Drawing.Point(0, 0);
            this.TreeList.Name = "TreeList";
            this.TreeList.BeginUnboundLoad();
            this.TreeList.AppendNode(new object[] {
            null}, -1);
            this.TreeList.AppendNode(new object[] {
            null}, 0);
            this.TreeList.AppendNode(new object[] {
            null}, 1);
            this.TreeList.AppendNode(new object[] {
            null}, 0);
            this.TreeList.AppendNode(new object[] {
            null}, 3);
            this.TreeList.EndUnboundLoad();
            this.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeList.OptionsBehavior.Editable = false;
            this.TreeList.OptionsMenu.EnableColumnMenu = false;
            this.TreeList.OptionsMenu.EnableFooterMenu = false;
            this.TreeList.OptionsView.ShowColumns = false;
            this.TreeList.OptionsView.ShowHorzLines = false;
            this.TreeList.OptionsView.ShowIndicator = false;
            this.TreeList.OptionsView.ShowVertLines = false;
            this.TreeList.Size = new System.Drawing.Size(292, 263);
            this.TreeList.TabIndex = 1;
            this.TreeList.TreeLevelWidth = 15;
            this.TreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.TreeList_NodeCellStyle);
            this.TreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseDown);
            this.TreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeList_KeyDown);
            this.TreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeList_FocusedNodeChanged);
            this.TreeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TreeList_KeyPress);
            this.TreeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeList_KeyUp);
            // 
            // TreeListColumnName
            // 
            this.TreeListColumnName.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.TreeListColumnName.AppearanceHeader.Options.UseForeColor = true;
            this.TreeListColumnName.Caption = "Name";
            this.TreeListColumnName.FieldName = "Name";
            this.TreeListColumnName.MinWidth = 56;
            this.TreeListColumnName.Name = "TreeListColumnName";
            this.TreeListColumnName.OptionsColumn.AllowEdit = false;
            this.TreeListColumnName.OptionsColumn.AllowFocus = false;
            this.TreeListColumnName.OptionsColumn.AllowMove = false;
            this.TreeListColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.TreeListColumnName.OptionsColumn.AllowSort = false;
            this.TreeListColumnName.OptionsColumn.ReadOnly = true;
            this.TreeListColumnName.Visible = true;
            this.TreeListColumnName.VisibleIndex = 0;
            // 
            // ContextMenuTreeList
            // 
            this.ContextMenuTreeList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSetAsActiveParamFile,
            this.ToolStripMenuItemRenameFile,
            this.ToolStripMenuItemRemoveFile});
            this.ContextMenuTreeList.Name = "ContextMenuTreeList";
            this.ContextMenuTreeList.Size = new System.Drawing.Size(248, 92);
            this.ContextMenuTreeList.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuTreeList_Opening);
            // 
            // ToolStripMenuItemRenameFile
            // 
            this.ToolStripMenuItemRenameFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemRenameFile.Image")));
            this.ToolStripMenuItemRenameFile.Name = "ToolStripMenuItemRenameFile";
            this.ToolStripMenuItemRenameFile.Size = new System.Drawing.Size(247, 22);
            this.ToolStripMenuItemRenameFile.Text = "Rename ...";
            this.ToolStripMenuItemRenameFile.Click += new System.EventHandler(this.ToolStripMenuItemRenameFile_Click);
            // 
            // ToolStripMenuItemRemoveFile
            // 
            this.ToolStripMenuItemRemoveFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemRemoveFile.Image")));
            this.ToolStripMenuItemRemoveFile.Name = "ToolStripMenuItemRemoveFile";
            this.ToolStripMenuItemRemoveFile.Size = new System.Drawing.Size(247, 22);
            this.ToolStripMenuItemRemoveFile.Text = "Remove File";
            this.ToolStripMenuItemRemoveFile.Click += new System.EventHandler(this.ToolStripMenuItemRemoveFile_Click);
            // 
            // ToolStripMenuItemSetAsActiveParamFile
            // 
            this.ToolStripMenuItemSetAsActiveParamFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemSetAsActiveParamFile.Image")));
            this.ToolStripMenuItemSetAsActiveParamFile.Name = "ToolStripMenuItemSetAsActiveParamFile";
            this.ToolStripMenuItemSetAsActiveParamFile.Size = new System.Drawing.Size(247, 22);
            this.ToolStripMenuItemSetAsActiveParamFile.Text = "Set as active parameter file";
            this.ToolStripMenuItemSetAsActiveParamFile.Click += new System.EventHandler(this.ToolStripMenuItemSetAsActiveParamFile_Click);
            // 
            // FormProjectExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 263);
            this.Controls.Add(this.TreeList);
            this.KeyPreview = true;
            this.Name = "FormProjectExplorer";
            this.Text = "FormProjectExplorer";
            this.Enter += new System.EventHandler(this.FormProjectExplorer_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormProjectExplorer_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormProjectExplorer_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormProjectExplorer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.TreeList)).EndInit();
            this.ContextMenuTreeList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
