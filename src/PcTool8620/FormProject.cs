using System;
using System.Windows.Forms;

namespace PcTool8620
{
    /// <summary>
    /// The MDI window of the open project: the project explorer on the left and the main content
    /// panel of the main form (FormMain.PanelMain) on the right. Both are shared objects that the
    /// window borrows while it is open and gives back when it closes.
    /// </summary>
    public class FormProject : FormMdiChildBase
    {
        private System.Windows.Forms.SplitContainer SplitContainerMain;
        private System.ComponentModel.IContainer components = null;

        public FormProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the caption and puts the project explorer and the main content panel into the
        /// window.
        /// </summary>
        public void InitMdiTypeProject()
        {
            GlobalData.I.L.A.UpdateForm(this);
            CaptionDefault = Text;
            UpdateCaptions();
            Text = CaptionLong;

            SplitContainerMain.SplitterDistance = GlobalData.I.AppUserSettings.GetSettingValueAsInt("FormProject_SplitContainerMain_SplitterPosition");

            FormProjectExplorer Explorer = GlobalData.I.ProjectExplorer;
            Explorer.TopLevel = false;
            Explorer.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Explorer.Dock = System.Windows.Forms.DockStyle.Fill;
            Explorer.Parent = SplitContainerMain.Panel1;
            Explorer.Show();

            DevExpress.XtraEditors.PanelControl PanelMain = GlobalData.I.FormMain.PanelMain;
            PanelMain.Parent = SplitContainerMain.Panel2;
            PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMain.Visible = true;
        }

        /// <summary>
        /// Closing the window closes the project, after asking to save changes. A refusal keeps
        /// the window open and tells the main form, so that closing the application stops too.
        /// Otherwise the explorer and the content panel are given back here, before the window
        /// and its controls are disposed, so that they serve the next project window.
        /// </summary>
        private void FormProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalData.I.FormMain.CloseProjectCancelled = false;
            if (GlobalData.I.MxProject != null)
            {
                if (GlobalData.I.FormMain.CanCloseProject())
                {
                    GlobalData.I.FormMain.CloseProject();
                }
                else
                {
                    e.Cancel = true;
                    GlobalData.I.FormMain.CloseProjectCancelled = true;
                    return;
                }
            }

            GlobalData.I.AppUserSettings.SetSettingValue("FormProject_SplitContainerMain_SplitterPosition", SplitContainerMain.SplitterDistance.ToString());

            FormProjectExplorer Explorer = GlobalData.I.ProjectExplorer;
            Explorer.Hide();
            Explorer.Parent = null;

            DevExpress.XtraEditors.PanelControl PanelMain = GlobalData.I.FormMain.PanelMain;
            PanelMain.Visible = false;
            PanelMain.Parent = GlobalData.I.FormMain;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.SplitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainerMain
            // 
            this.SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerMain.Name = "SplitContainerMain";
            this.SplitContainerMain.Size = new System.Drawing.Size(1000, 700);
            this.SplitContainerMain.SplitterDistance = 300;
            this.SplitContainerMain.TabIndex = 0;
            // 
            // FormProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.SplitContainerMain);
            this.Name = "FormProject";
            this.Text = "Project";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProject_FormClosing);
            this.SplitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
