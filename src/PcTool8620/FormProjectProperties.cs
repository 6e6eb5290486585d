/*
 * Shows a project's author, device caption, description and config name as editable fields, and
 * the device description (MxDD) data as read-only fields. The constructor stores the project, and
 * UpdateView then copies its settings into the editors. While UpdateView runs, m_SkipChangedEvent
 * is set so that the EditValueChanged handlers ignore these programmatic assignments. After that,
 * each user edit is written back into the project settings and the project file is flagged as
 * changed. When an MxDD file is loaded, Author and ConfigName edits are first checked against its
 * maximum length and character-class pattern, and a rejected edit is replaced by the stored
 * setting.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PcTool8620
{
    public class FormProjectProperties : FormContentBase
    {
        #region Variablendeklaration
        public PanelControl PanelMain;
        private PanelControl PanelBottom;
        private PanelControl PanelTop;
        private XtraScrollableControl ScrollContainer;
        private GroupControl GroupControlMxDD;
        private TableLayoutPanel TableLayoutPanelMxDD;
        private TextEdit TextEditMxDDFirmwareMin;
        private LabelControl LabelMxDDVersion;
        private LabelControl LabelMxDDFirmwareMin;
        private TextEdit TextEditMxDDVersion;
        private TextEdit TextEditMxDDFirmwareMax;
        private LabelControl LabelMxDDFirmwareMax;
        private TableLayoutPanel TableLayoutPanelMain;
        private TextEdit TextEditDeviceCaption;
        private LabelControl LabelAuthor;
        private LabelControl LabelDeviceCaption;
        private TextEdit TextEditAuthor;
        private TextEdit TextEditProjectDescription;
        private LabelControl LabelProjectDescription;
        public LabelControl LabelPanelTop;
        private LabelControl LabelMxDDDeviceId;
        private TextEdit TextEditMxDDDeviceId;
        private LabelControl LabelConfigName;
        public TextEdit TextEditConfigName;
        private IContainer components = null;
        #endregion

        #region Deklarationen
        /// <summary>
        /// Project being edited; while it is null, UpdateView and every handler return without
        /// doing anything.
        /// </summary>
        private MxProject m_MxProject;
        /// <summary>
        /// True only while UpdateView fills the editors, so the Changed handlers do not write
        /// loaded text back or mark the project as modified.
        /// </summary>
        private bool m_SkipChangedEvent;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: in both tables, labels sit in the auto-sized column 1 and editors in
        /// column 3, which takes the remaining width; columns 0, 2 and 4 are fixed spacers.
        /// </summary>
        private void InitializeComponent()
        {
            PanelMain = new PanelControl();
            PanelBottom = new PanelControl();
            ScrollContainer = new XtraScrollableControl();
            TableLayoutPanelMain = new TableLayoutPanel();
            LabelConfigName = new LabelControl();
            GroupControlMxDD = new GroupControl();
            TableLayoutPanelMxDD = new TableLayoutPanel();
            TextEditMxDDFirmwareMin = new TextEdit();
            LabelMxDDVersion = new LabelControl();
            LabelMxDDFirmwareMin = new LabelControl();
            TextEditMxDDVersion = new TextEdit();
            TextEditMxDDFirmwareMax = new TextEdit();
            LabelMxDDFirmwareMax = new LabelControl();
            LabelMxDDDeviceId = new LabelControl();
            TextEditMxDDDeviceId = new TextEdit();
            TextEditDeviceCaption = new TextEdit();
            LabelAuthor = new LabelControl();
            LabelDeviceCaption = new LabelControl();
            TextEditAuthor = new TextEdit();
            TextEditProjectDescription = new TextEdit();
            LabelProjectDescription = new LabelControl();
            TextEditConfigName = new TextEdit();
            PanelTop = new PanelControl();
            LabelPanelTop = new LabelControl();
            ((ISupportInitialize)PanelMain).BeginInit();
            PanelMain.SuspendLayout();
            ((ISupportInitialize)PanelBottom).BeginInit();
            PanelBottom.SuspendLayout();
            ScrollContainer.SuspendLayout();
            TableLayoutPanelMain.SuspendLayout();
            ((ISupportInitialize)GroupControlMxDD).BeginInit();
            GroupControlMxDD.SuspendLayout();
            TableLayoutPanelMxDD.SuspendLayout();
            ((ISupportInitialize)TextEditMxDDFirmwareMin.Properties).BeginInit();
            ((ISupportInitialize)TextEditMxDDVersion.Properties).BeginInit();
            ((ISupportInitialize)TextEditMxDDFirmwareMax.Properties).BeginInit();
            ((ISupportInitialize)TextEditMxDDDeviceId.Properties).BeginInit();
            ((ISupportInitialize)TextEditDeviceCaption.Properties).BeginInit();
            ((ISupportInitialize)TextEditAuthor.Properties).BeginInit();
            ((ISupportInitialize)TextEditProjectDescription.Properties).BeginInit();
            ((ISupportInitialize)TextEditConfigName.Properties).BeginInit();
            ((ISupportInitialize)PanelTop).BeginInit();
            PanelTop.SuspendLayout();
            SuspendLayout();
            // 
            // PanelMain
            // 
            PanelMain.BorderStyle = BorderStyles.NoBorder;
            PanelMain.Controls.Add(PanelBottom);
            PanelMain.Controls.Add(PanelTop);
            PanelMain.Dock = DockStyle.Fill;
            PanelMain.Location = new Point(0, 0);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new Size(750, 477);
            PanelMain.TabIndex = 0;
            // 
            // PanelBottom
            // 
            PanelBottom.Appearance.BorderColor = Color.Red;
            PanelBottom.Appearance.Options.UseBorderColor = true;
            PanelBottom.BorderStyle = BorderStyles.NoBorder;
            PanelBottom.Controls.Add(ScrollContainer);
            PanelBottom.Dock = DockStyle.Fill;
            PanelBottom.Location = new Point(0, 40);
            PanelBottom.LookAndFeel.UseDefaultLookAndFeel = false;
            PanelBottom.Margin = new Padding(0);
            PanelBottom.Name = "PanelBottom";
            PanelBottom.Size = new Size(750, 437);
            PanelBottom.TabIndex = 5;
            // 
            // ScrollContainer
            // 
            ScrollContainer.Controls.Add(TableLayoutPanelMain);
            ScrollContainer.Dock = DockStyle.Fill;
            ScrollContainer.Location = new Point(0, 0);
            ScrollContainer.Name = "ScrollContainer";
            ScrollContainer.Size = new Size(750, 437);
            ScrollContainer.TabIndex = 12;
            // 
            // TableLayoutPanelMain
            // 
            TableLayoutPanelMain.AutoSize = true;
            TableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TableLayoutPanelMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TableLayoutPanelMain.ColumnCount = 5;
            TableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            TableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            TableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            TableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
            TableLayoutPanelMain.Controls.Add(LabelConfigName, 1, 4);
            TableLayoutPanelMain.Controls.Add(GroupControlMxDD, 1, 5);
            TableLayoutPanelMain.Controls.Add(TextEditDeviceCaption, 3, 2);
            TableLayoutPanelMain.Controls.Add(LabelAuthor, 1, 1);
            TableLayoutPanelMain.Controls.Add(LabelDeviceCaption, 1, 2);
            TableLayoutPanelMain.Controls.Add(TextEditAuthor, 3, 1);
            TableLayoutPanelMain.Controls.Add(TextEditProjectDescription, 3, 3);
            TableLayoutPanelMain.Controls.Add(LabelProjectDescription, 1, 3);
            TableLayoutPanelMain.Controls.Add(TextEditConfigName, 3, 4);
            TableLayoutPanelMain.Dock = DockStyle.Top;
            TableLayoutPanelMain.Location = new Point(0, 0);
            TableLayoutPanelMain.Name = "TableLayoutPanelMain";
            TableLayoutPanelMain.RowCount = 6;
            TableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            TableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMain.RowStyles.Add(new RowStyle());
            TableLayoutPanelMain.Size = new Size(750, 301);
            TableLayoutPanelMain.TabIndex = 12;
            // 
            // LabelConfigName
            // 
            LabelConfigName.Location = new Point(15, 108);
            LabelConfigName.Name = "LabelConfigName";
            LabelConfigName.Size = new Size(58, 13);
            LabelConfigName.TabIndex = 13;
            LabelConfigName.Text = "ConfigName";
            // 
            // GroupControlMxDD
            // 
            GroupControlMxDD.AutoSize = true;
            TableLayoutPanelMain.SetColumnSpan(GroupControlMxDD, 3);
            GroupControlMxDD.Controls.Add(TableLayoutPanelMxDD);
            GroupControlMxDD.Dock = DockStyle.Fill;
            GroupControlMxDD.Location = new Point(15, 139);
            GroupControlMxDD.Name = "GroupControlMxDD";
            GroupControlMxDD.Size = new Size(709, 158);
            GroupControlMxDD.TabIndex = 13;
            GroupControlMxDD.Text = "MxDD";
            // 
            // TableLayoutPanelMxDD
            // 
            TableLayoutPanelMxDD.AutoSize = true;
            TableLayoutPanelMxDD.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TableLayoutPanelMxDD.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TableLayoutPanelMxDD.ColumnCount = 5;
            TableLayoutPanelMxDD.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            TableLayoutPanelMxDD.ColumnStyles.Add(new ColumnStyle());
            TableLayoutPanelMxDD.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            TableLayoutPanelMxDD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutPanelMxDD.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            TableLayoutPanelMxDD.Controls.Add(TextEditMxDDFirmwareMin, 3, 3);
            TableLayoutPanelMxDD.Controls.Add(LabelMxDDVersion, 1, 2);
            TableLayoutPanelMxDD.Controls.Add(LabelMxDDFirmwareMin, 1, 3);
            TableLayoutPanelMxDD.Controls.Add(TextEditMxDDVersion, 3, 2);
            TableLayoutPanelMxDD.Controls.Add(TextEditMxDDFirmwareMax, 3, 4);
            TableLayoutPanelMxDD.Controls.Add(LabelMxDDFirmwareMax, 1, 4);
            TableLayoutPanelMxDD.Controls.Add(LabelMxDDDeviceId, 1, 1);
            TableLayoutPanelMxDD.Controls.Add(TextEditMxDDDeviceId, 3, 1);
            TableLayoutPanelMxDD.Dock = DockStyle.Top;
            TableLayoutPanelMxDD.Location = new Point(2, 20);
            TableLayoutPanelMxDD.Name = "TableLayoutPanelMxDD";
            TableLayoutPanelMxDD.RowCount = 5;
            TableLayoutPanelMxDD.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            TableLayoutPanelMxDD.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMxDD.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMxDD.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMxDD.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            TableLayoutPanelMxDD.Size = new Size(705, 136);
            TableLayoutPanelMxDD.TabIndex = 3;
            // 
            // TextEditMxDDFirmwareMin
            // 
            TextEditMxDDFirmwareMin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditMxDDFirmwareMin.Location = new Point(104, 77);
            TextEditMxDDFirmwareMin.Name = "TextEditMxDDFirmwareMin";
            TextEditMxDDFirmwareMin.Size = new Size(576, 20);
            TextEditMxDDFirmwareMin.TabIndex = 2;
            TextEditMxDDFirmwareMin.TabStop = false;
            // 
            // LabelMxDDVersion
            // 
            LabelMxDDVersion.Location = new Point(15, 46);
            LabelMxDDVersion.Name = "LabelMxDDVersion";
            LabelMxDDVersion.Size = new Size(39, 13);
            LabelMxDDVersion.TabIndex = 0;
            LabelMxDDVersion.Text = "Version:";
            // 
            // LabelMxDDFirmwareMin
            // 
            LabelMxDDFirmwareMin.Location = new Point(15, 77);
            LabelMxDDFirmwareMin.Name = "LabelMxDDFirmwareMin";
            LabelMxDDFirmwareMin.Size = new Size(67, 13);
            LabelMxDDFirmwareMin.TabIndex = 1;
            LabelMxDDFirmwareMin.Text = "Firmware Min:";
            // 
            // TextEditMxDDVersion
            // 
            TextEditMxDDVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditMxDDVersion.Location = new Point(104, 46);
            TextEditMxDDVersion.Name = "TextEditMxDDVersion";
            TextEditMxDDVersion.Size = new Size(576, 20);
            TextEditMxDDVersion.TabIndex = 1;
            TextEditMxDDVersion.TabStop = false;
            // 
            // TextEditMxDDFirmwareMax
            // 
            TextEditMxDDFirmwareMax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditMxDDFirmwareMax.Location = new Point(104, 108);
            TextEditMxDDFirmwareMax.Name = "TextEditMxDDFirmwareMax";
            TextEditMxDDFirmwareMax.Size = new Size(576, 20);
            TextEditMxDDFirmwareMax.TabIndex = 3;
            TextEditMxDDFirmwareMax.TabStop = false;
            // 
            // LabelMxDDFirmwareMax
            // 
            LabelMxDDFirmwareMax.Location = new Point(15, 108);
            LabelMxDDFirmwareMax.Name = "LabelMxDDFirmwareMax";
            LabelMxDDFirmwareMax.Size = new Size(71, 13);
            LabelMxDDFirmwareMax.TabIndex = 5;
            LabelMxDDFirmwareMax.Text = "Firmware Max:";
            // 
            // LabelMxDDDeviceId
            // 
            LabelMxDDDeviceId.Location = new Point(15, 15);
            LabelMxDDDeviceId.Name = "LabelMxDDDeviceId";
            LabelMxDDDeviceId.Size = new Size(50, 13);
            LabelMxDDDeviceId.TabIndex = 6;
            LabelMxDDDeviceId.Text = "Device ID:";
            // 
            // TextEditMxDDDeviceId
            // 
            TextEditMxDDDeviceId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditMxDDDeviceId.Location = new Point(104, 15);
            TextEditMxDDDeviceId.Name = "TextEditMxDDDeviceId";
            TextEditMxDDDeviceId.Size = new Size(576, 20);
            TextEditMxDDDeviceId.TabIndex = 0;
            TextEditMxDDDeviceId.TabStop = false;
            // 
            // TextEditDeviceCaption
            // 
            TextEditDeviceCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditDeviceCaption.Location = new Point(124, 46);
            TextEditDeviceCaption.Name = "TextEditDeviceCaption";
            TextEditDeviceCaption.Size = new Size(600, 20);
            TextEditDeviceCaption.TabIndex = 1;
            TextEditDeviceCaption.EditValueChanged += new EventHandler(TextEditDeviceCaption_EditValueChanged);
            // 
            // LabelAuthor
            // 
            LabelAuthor.Location = new Point(15, 15);
            LabelAuthor.Name = "LabelAuthor";
            LabelAuthor.Size = new Size(37, 13);
            LabelAuthor.TabIndex = 0;
            LabelAuthor.Text = "Author:";
            // 
            // LabelDeviceCaption
            // 
            LabelDeviceCaption.Location = new Point(15, 46);
            LabelDeviceCaption.Name = "LabelDeviceCaption";
            LabelDeviceCaption.Size = new Size(73, 13);
            LabelDeviceCaption.TabIndex = 1;
            LabelDeviceCaption.Text = "DeviceCaption:";
            // 
            // TextEditAuthor
            // 
            TextEditAuthor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditAuthor.Location = new Point(124, 15);
            TextEditAuthor.Name = "TextEditAuthor";
            TextEditAuthor.Size = new Size(600, 20);
            TextEditAuthor.TabIndex = 0;
            TextEditAuthor.EditValueChanged += new EventHandler(TextEditAuthor_EditValueChanged);
            TextEditAuthor.EditValueChanging += new ChangingEventHandler(TextEditAuthor_EditValueChanging);
            // 
            // TextEditProjectDescription
            // 
            TextEditProjectDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditProjectDescription.Location = new Point(124, 77);
            TextEditProjectDescription.Name = "TextEditProjectDescription";
            TextEditProjectDescription.Size = new Size(600, 20);
            TextEditProjectDescription.TabIndex = 2;
            TextEditProjectDescription.EditValueChanged += new EventHandler(TextEditProjectDescription_EditValueChanged);
            // 
            // LabelProjectDescription
            // 
            LabelProjectDescription.Location = new Point(15, 77);
            LabelProjectDescription.Name = "LabelProjectDescription";
            LabelProjectDescription.Size = new Size(91, 13);
            LabelProjectDescription.TabIndex = 5;
            LabelProjectDescription.Text = "ProjectDescription:";
            // 
            // TextEditConfigName
            // 
            TextEditConfigName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextEditConfigName.Location = new Point(124, 108);
            TextEditConfigName.Name = "TextEditConfigName";
            TextEditConfigName.Size = new Size(600, 20);
            TextEditConfigName.TabIndex = 14;
            TextEditConfigName.EditValueChanged += new EventHandler(TextEditConfigName_EditValueChanged);
            TextEditConfigName.EditValueChanging += new ChangingEventHandler(TextEditConfigName_EditValueChanging);
            // 
            // PanelTop
            // 
            PanelTop.Appearance.BackColor = Color.FromArgb(0, 254, 142, 75);
            PanelTop.Appearance.BackColor2 = Color.FromArgb(0, 255, 201, 133);
            PanelTop.Appearance.GradientMode = LinearGradientMode.Vertical;
            PanelTop.Appearance.Options.UseBackColor = true;
            PanelTop.Controls.Add(LabelPanelTop);
            PanelTop.Dock = DockStyle.Top;
            PanelTop.Location = new Point(0, 0);
            PanelTop.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            PanelTop.LookAndFeel.UseDefaultLookAndFeel = false;
            PanelTop.Margin = new Padding(0);
            PanelTop.Name = "PanelTop";
            PanelTop.Size = new Size(750, 40);
            PanelTop.TabIndex = 4;
            // 
            // LabelPanelTop
            // 
            LabelPanelTop.Appearance.Font = new Font("Tahoma", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            LabelPanelTop.Appearance.Options.UseFont = true;
            LabelPanelTop.Location = new Point(20, 12);
            LabelPanelTop.Margin = new Padding(0);
            LabelPanelTop.Name = "LabelPanelTop";
            LabelPanelTop.Size = new Size(92, 16);
            LabelPanelTop.TabIndex = 3;
            LabelPanelTop.Text = "LabelPanelTop";
            // 
            // FormProjectProperties
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(750, 477);
            Controls.Add(PanelMain);
            Name = "FormProjectProperties";
            Text = "Project Properties";
            ((ISupportInitialize)PanelMain).EndInit();
            PanelMain.ResumeLayout(false);
            ((ISupportInitialize)PanelBottom).EndInit();
            PanelBottom.ResumeLayout(false);
            ScrollContainer.ResumeLayout(false);
            ScrollContainer.PerformLayout();
            TableLayoutPanelMain.ResumeLayout(false);
            TableLayoutPanelMain.PerformLayout();
            ((ISupportInitialize)GroupControlMxDD).EndInit();
            GroupControlMxDD.ResumeLayout(false);
            GroupControlMxDD.PerformLayout();
            TableLayoutPanelMxDD.ResumeLayout(false);
            TableLayoutPanelMxDD.PerformLayout();
            ((ISupportInitialize)TextEditMxDDFirmwareMin.Properties).EndInit();
            ((ISupportInitialize)TextEditMxDDVersion.Properties).EndInit();
            ((ISupportInitialize)TextEditMxDDFirmwareMax.Properties).EndInit();
            ((ISupportInitialize)TextEditMxDDDeviceId.Properties).EndInit();
            ((ISupportInitialize)TextEditDeviceCaption.Properties).EndInit();
            ((ISupportInitialize)TextEditAuthor.Properties).EndInit();
            ((ISupportInitialize)TextEditProjectDescription.Properties).EndInit();
            ((ISupportInitialize)TextEditConfigName.Properties).EndInit();
            ((ISupportInitialize)PanelTop).EndInit();
            PanelTop.ResumeLayout(false);
            PanelTop.PerformLayout();
            ResumeLayout(false);
        }

        public FormProjectProperties(MxProject Project)
        {
            // Must run first, because every following line references controls created here.
            InitializeComponent();
            m_MxProject = Project;

            // Replaces the designer's header gradient with the shared header colours.
            PanelTop.Appearance.BackColor = MxConstants.HeaderBackColor;
            PanelTop.Appearance.BackColor2 = MxConstants.HeaderBackColor2;
            PanelTop.Appearance.Options.UseBackColor = true;

            PanelMain.Dock = DockStyle.Fill;
            TableLayoutPanelMain.Dock = DockStyle.Top;
            // Cell borders are Single in the designer but hidden at runtime.
            TableLayoutPanelMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            TableLayoutPanelMxDD.Dock = DockStyle.Top;
            TableLayoutPanelMxDD.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

            // The MxDD fields only display values filled in by UpdateView and are never written
            // back.
            TextEditMxDDDeviceId.Properties.ReadOnly = true;
            TextEditMxDDVersion.Properties.ReadOnly = true;
            TextEditMxDDFirmwareMin.Properties.ReadOnly = true;
            TextEditMxDDFirmwareMax.Properties.ReadOnly = true;

            m_SkipChangedEvent = false;
        }

        public void UpdateView()
        {
            if (m_MxProject == null) return;
            // Set before any Text assignment, and reset in finally, so the handlers resume even if
            // a settings lookup throws.
            m_SkipChangedEvent = true;
            try
            {
                bool enabled = false;
                // The four editable fields are enabled only when the current access level reaches
                // the project-properties threshold; otherwise they stay visible but disabled.
                if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_Project_Properties) enabled = true;
                TextEditAuthor.Enabled = enabled;
                TextEditDeviceCaption.Enabled = enabled;
                TextEditProjectDescription.Enabled = enabled;
                TextEditConfigName.Enabled = enabled;

                TextEditAuthor.Text = m_MxProject.Settings["Author"].GetValue();
                TextEditDeviceCaption.Text = m_MxProject.Settings["DeviceCaption"].GetValue();
                TextEditProjectDescription.Text = m_MxProject.Settings["ProjectDescription"].GetValue();
                TextEditConfigName.Text = m_MxProject.Settings["ConfigName"].GetValue();

                // With no MxDD file loaded, the device id and version come from the saved project
                // settings, and the firmware range is shown blank.
                if (m_MxProject.MxDDFile == null)
                {
                    TextEditMxDDDeviceId.Text = m_MxProject.Settings["DeviceId"].GetValue();
                    TextEditMxDDVersion.Text = m_MxProject.Settings["MxDDVersion"].GetValue();
                    TextEditMxDDFirmwareMin.Text = "";
                    TextEditMxDDFirmwareMax.Text = "";
                }
                else
                {
                    TextEditMxDDDeviceId.Text = m_MxProject.MxDDFile.MxDDFileAttributes.DeviceId;
                    TextEditMxDDVersion.Text = m_MxProject.MxDDFile.MxDDFileAttributes.MxDDVersion;
                    TextEditMxDDFirmwareMin.Text = m_MxProject.MxDDFile.MxDDFileAttributes.DeviceFirmwareMin;
                    TextEditMxDDFirmwareMax.Text = m_MxProject.MxDDFile.MxDDFileAttributes.DeviceFirmwareMax;
                }
            }
            finally
            {
                m_SkipChangedEvent = false;
            }
        }

        /// <summary>
        /// Re-running UpdateView re-evaluates the enabled state for the new level and also reloads
        /// all field texts.
        /// </summary>
        public override void AccessLevelChanged()
        {
            UpdateView();
        }

        public override PanelControl GetPanelMain()
        {
            return PanelMain;
        }

        /// <summary>
        /// Validates a pending Author edit; without an MxDD file any text is accepted. A rejected
        /// edit is replaced by the stored Author setting, which normally holds the last accepted
        /// text. For example, with a maximum length of 3, a stored value "abc" and a typed value
        /// "abcd", the field keeps "abc".
        /// </summary>
        private void TextEditAuthor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (m_MxProject == null) return;
            if (m_MxProject.MxDDFile == null) return;
            string newText = Convert.ToString(e.NewValue);
            if (newText.Length > m_MxProject.MxDDFile.CommonDeviceSettings.AuthorMaxLength)
            {
                e.NewValue = m_MxProject.Settings["Author"].GetValue();
            }
            else if (m_MxProject.MxDDFile.CommonDeviceSettings.AuthorCharSet != null)
            {
                // An empty pattern disables the character check, leaving only the length limit.
                if (m_MxProject.MxDDFile.CommonDeviceSettings.AuthorCharSet.RegExCharClass != "")
                {
                    Regex regex = new Regex(m_MxProject.MxDDFile.CommonDeviceSettings.AuthorCharSet.RegExCharClass);
                    Match match = regex.Match(newText);
                    // Match returns the first match only, so the edit passes only if that match is
                    // the entire text; for "ab!" with a pattern that matches "ab", the edit is
                    // rejected.
                    if (match.Value != newText)
                    {
                        e.NewValue = m_MxProject.Settings["Author"].GetValue();
                    }
                }
            }
        }

        private void TextEditAuthor_EditValueChanged(object sender, EventArgs e)
        {
            if (m_MxProject == null) return;
            if (m_SkipChangedEvent) return;
            // Reads the control's Text, which at this point already reflects any value substituted
            // by the Changing handler.
            m_MxProject.Settings["Author"].SetValue(TextEditAuthor.Text);
            m_MxProject.ProjectFileChanged = true;
        }

        private void TextEditDeviceCaption_EditValueChanged(object sender, EventArgs e)
        {
            if (m_MxProject == null) return;
            if (m_SkipChangedEvent) return;
            m_MxProject.Settings["DeviceCaption"].SetValue(TextEditDeviceCaption.Text);
            m_MxProject.ProjectFileChanged = true;
            // A caption change also refreshes the project's device node, so the displayed name
            // follows the edit.
            m_MxProject.UpdateProjectDeviceNode();
        }

        private void TextEditProjectDescription_EditValueChanged(object sender, EventArgs e)
        {
            if (m_MxProject == null) return;
            if (m_SkipChangedEvent) return;
            m_MxProject.Settings["ProjectDescription"].SetValue(TextEditProjectDescription.Text);
            m_MxProject.ProjectFileChanged = true;
        }

        /// <summary>
        /// Same rules as the Author check, but using the ConfigName length limit and pattern and
        /// reverting to the stored ConfigName.
        /// </summary>
        private void TextEditConfigName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (m_MxProject == null) return;
            if (m_MxProject.MxDDFile == null) return;
            string newText = Convert.ToString(e.NewValue);
            if (newText.Length > m_MxProject.MxDDFile.CommonDeviceSettings.ConfigNameMaxLength)
            {
                e.NewValue = m_MxProject.Settings["ConfigName"].GetValue();
            }
            else if (m_MxProject.MxDDFile.CommonDeviceSettings.ConfigNameCharSet != null)
            {
                if (m_MxProject.MxDDFile.CommonDeviceSettings.ConfigNameCharSet.RegExCharClass != "")
                {
                    Regex regex = new Regex(m_MxProject.MxDDFile.CommonDeviceSettings.ConfigNameCharSet.RegExCharClass);
                    Match match = regex.Match(newText);
                    // Same whole-text rule as for Author: a partial match rejects the edit.
                    if (match.Value != newText)
                    {
                        e.NewValue = m_MxProject.Settings["ConfigName"].GetValue();
                    }
                }
            }
        }

        private void TextEditConfigName_EditValueChanged(object sender, EventArgs e)
        {
            if (m_MxProject == null) return;
            if (m_SkipChangedEvent) return;
            // Only edits that pass the Changing check reach this point, unless no MxDD file was
            // loaded, in which case any text is stored.
            m_MxProject.Settings["ConfigName"].SetValue(TextEditConfigName.Text);
            m_MxProject.ProjectFileChanged = true;
        }
    }
}
