/*
 * Configures the generic upload and download pages, developer logging check boxes, the logfile
 * list and its date range, and starts the firmware-update layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;




namespace PcTool8620
{
    public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
    {
        #region INITIALIZE COMPONENT IN NEW, NOT AUTO-GENERATED FILE
        /// <summary>
        /// Called from InitializeComponent after every control exists and layout is suspended;
        /// button images load from the form's resources.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceAccess));
            // ButtonCancelUploadGeneric
            this.ButtonCancelUploadGeneric.Size = new System.Drawing.Size(150, 28);
            this.ButtonCancelUploadGeneric.TabIndex = 1;
            this.ButtonCancelUploadGeneric.Text = "Cancel upload";
            this.ButtonCancelUploadGeneric.Click += new System.EventHandler(this.ButtonCancelUploadGeneric_Click);
            // ButtonStartUploadGeneric
            this.ButtonStartUploadGeneric.Image = ((System.Drawing.Image)(resources.GetObject("ButtonStartUploadGeneric.Image")));
            this.ButtonStartUploadGeneric.Location = new System.Drawing.Point(13, 13);
            this.ButtonStartUploadGeneric.Name = "ButtonStartUploadGeneric";
            this.ButtonStartUploadGeneric.Size = new System.Drawing.Size(150, 28);
            this.ButtonStartUploadGeneric.TabIndex = 0;
            this.ButtonStartUploadGeneric.Text = "Start upload";
            this.ButtonStartUploadGeneric.Click += new System.EventHandler(this.ButtonStartUploadGeneric_Click);
            // TabPageDownloadGeneric
            this.TabPageDownloadGeneric.Controls.Add(this.ScrollContainerDownloadGeneric);
            this.TabPageDownloadGeneric.Name = "TabPageDownloadGeneric";
            this.TabPageDownloadGeneric.Size = new System.Drawing.Size(735, 575);
            this.TabPageDownloadGeneric.Text = "DownloadGeneric";
            // ScrollContainerDownloadGeneric
            this.ScrollContainerDownloadGeneric.Controls.Add(this.PanelControlDownloadGenericDeveloperMain);
            this.ScrollContainerDownloadGeneric.Controls.Add(this.TableLayoutPanelDownloadGeneric);
            this.ScrollContainerDownloadGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollContainerDownloadGeneric.FireScrollEventOnMouseWheel = true;
            this.ScrollContainerDownloadGeneric.Location = new System.Drawing.Point(0, 0);
            this.ScrollContainerDownloadGeneric.Name = "ScrollContainerDownloadGeneric";
            this.ScrollContainerDownloadGeneric.Size = new System.Drawing.Size(735, 575);
            this.ScrollContainerDownloadGeneric.TabIndex = 13;
            this.ScrollContainerDownloadGeneric.TabStop = false;
            // PanelControlDownloadGenericDeveloperMain
            this.PanelControlDownloadGenericDeveloperMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelControlDownloadGenericDeveloperMain.Controls.Add(this.PanelControlDownloadGenericDeveloperBottom);
            this.PanelControlDownloadGenericDeveloperMain.Controls.Add(this.PanelControlDownloadGenericDeveloperTop);
            this.PanelControlDownloadGenericDeveloperMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelControlDownloadGenericDeveloperMain.Location = new System.Drawing.Point(0, 105);
            this.PanelControlDownloadGenericDeveloperMain.Name = "PanelControlDownloadGenericDeveloperMain";
            this.PanelControlDownloadGenericDeveloperMain.Size = new System.Drawing.Size(735, 470);
            this.PanelControlDownloadGenericDeveloperMain.TabIndex = 2;
            // PanelControlDownloadGenericDeveloperBottom
            this.PanelControlDownloadGenericDeveloperBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelControlDownloadGenericDeveloperBottom.Controls.Add(this.RichTextBoxDownloadGenericFileContent);
            this.PanelControlDownloadGenericDeveloperBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelControlDownloadGenericDeveloperBottom.Location = new System.Drawing.Point(0, 34);
            this.PanelControlDownloadGenericDeveloperBottom.Name = "PanelControlDownloadGenericDeveloperBottom";
            this.PanelControlDownloadGenericDeveloperBottom.Size = new System.Drawing.Size(735, 436);
            this.PanelControlDownloadGenericDeveloperBottom.TabIndex = 3;
            // RichTextBoxDownloadGenericFileContent
            this.RichTextBoxDownloadGenericFileContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxDownloadGenericFileContent.Location = new System.Drawing.Point(0, 0);
            this.RichTextBoxDownloadGenericFileContent.Name = "RichTextBoxDownloadGenericFileContent";
            this.RichTextBoxDownloadGenericFileContent.Size = new System.Drawing.Size(735, 436);
            this.RichTextBoxDownloadGenericFileContent.TabIndex = 1;
            this.RichTextBoxDownloadGenericFileContent.Text = "";
            // PanelControlDownloadGenericDeveloperTop
            this.PanelControlDownloadGenericDeveloperTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelControlDownloadGenericDeveloperTop.Controls.Add(this.CheckEditDownloadGenericDeveloperLogDifferences);
            this.PanelControlDownloadGenericDeveloperTop.Controls.Add(this.CheckEditDownloadGenericDeveloperLogParsedLines);
            this.PanelControlDownloadGenericDeveloperTop.Controls.Add(this.CheckEditDownloadGenericDeveloperLogSentLines);
            this.PanelControlDownloadGenericDeveloperTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelControlDownloadGenericDeveloperTop.Location = new System.Drawing.Point(0, 0);
            this.PanelControlDownloadGenericDeveloperTop.Name = "PanelControlDownloadGenericDeveloperTop";
            this.PanelControlDownloadGenericDeveloperTop.Size = new System.Drawing.Size(735, 34);
            this.PanelControlDownloadGenericDeveloperTop.TabIndex = 2;
            // CheckEditDownloadGenericDeveloperLogDifferences
            this.CheckEditDownloadGenericDeveloperLogDifferences.EditValue = true;
            this.CheckEditDownloadGenericDeveloperLogDifferences.Location = new System.Drawing.Point(345, 6);
            this.CheckEditDownloadGenericDeveloperLogDifferences.Name = "CheckEditDownloadGenericDeveloperLogDifferences";
            this.CheckEditDownloadGenericDeveloperLogDifferences.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.CheckEditDownloadGenericDeveloperLogDifferences.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.CheckEditDownloadGenericDeveloperLogDifferences.Properties.Appearance.Options.UseFont = true;
            this.CheckEditDownloadGenericDeveloperLogDifferences.Properties.Appearance.Options.UseForeColor = true;
            this.CheckEditDownloadGenericDeveloperLogDifferences.Properties.AutoWidth = true;
            this.CheckEditDownloadGenericDeveloperLogDifferences.Properties.Caption = "Log differences";
            this.CheckEditDownloadGenericDeveloperLogDifferences.Size = new System.Drawing.Size(100, 19);
            this.CheckEditDownloadGenericDeveloperLogDifferences.TabIndex = 2;
            // CheckEditDownloadGenericDeveloperLogParsedLines
            this.CheckEditDownloadGenericDeveloperLogParsedLines.EditValue = true;
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Location = new System.Drawing.Point(175, 6);
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Name = "CheckEditDownloadGenericDeveloperLogParsedLines";
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties.Appearance.Options.UseFont = true;
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties.Appearance.Options.UseForeColor = true;
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties.AutoWidth = true;
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Properties.Caption = "Log parsed lines";
            this.CheckEditDownloadGenericDeveloperLogParsedLines.Size = new System.Drawing.Size(104, 19);
            this.CheckEditDownloadGenericDeveloperLogParsedLines.TabIndex = 1;
            // CheckEditDownloadGenericDeveloperLogSentLines
            this.CheckEditDownloadGenericDeveloperLogSentLines.EditValue = true;
            this.CheckEditDownloadGenericDeveloperLogSentLines.Location = new System.Drawing.Point(9, 6);
            this.CheckEditDownloadGenericDeveloperLogSentLines.Name = "CheckEditDownloadGenericDeveloperLogSentLines";
            this.CheckEditDownloadGenericDeveloperLogSentLines.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.CheckEditDownloadGenericDeveloperLogSentLines.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.CheckEditDownloadGenericDeveloperLogSentLines.Properties.Appearance.Options.UseFont = true;
            this.CheckEditDownloadGenericDeveloperLogSentLines.Properties.Appearance.Options.UseForeColor = true;
            this.CheckEditDownloadGenericDeveloperLogSentLines.Properties.AutoWidth = true;
            this.CheckEditDownloadGenericDeveloperLogSentLines.Properties.Caption = "Log sent lines";
            this.CheckEditDownloadGenericDeveloperLogSentLines.Size = new System.Drawing.Size(91, 19);
            this.CheckEditDownloadGenericDeveloperLogSentLines.TabIndex = 0;
            // TableLayoutPanelDownloadGeneric
            this.TableLayoutPanelDownloadGeneric.AutoSize = true;
            this.TableLayoutPanelDownloadGeneric.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelDownloadGeneric.ColumnCount = 7;
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelDownloadGeneric.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.TableLayoutPanelDownloadGeneric.Controls.Add(this.ButtonCancelDownloadGeneric, 3, 3);
            this.TableLayoutPanelDownloadGeneric.Controls.Add(this.ButtonStartDownloadGeneric, 1, 3);
            this.TableLayoutPanelDownloadGeneric.Controls.Add(this.ButtonEditDownloadGenericFile, 1, 2);
            this.TableLayoutPanelDownloadGeneric.Controls.Add(this.LabelDownloadGenericFile, 1, 1);
            this.TableLayoutPanelDownloadGeneric.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelDownloadGeneric.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelDownloadGeneric.Name = "TableLayoutPanelDownloadGeneric";
            this.TableLayoutPanelDownloadGeneric.RowCount = 5;
            this.TableLayoutPanelDownloadGeneric.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelDownloadGeneric.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelDownloadGeneric.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanelDownloadGeneric.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableLayoutPanelDownloadGeneric.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelDownloadGeneric.Size = new System.Drawing.Size(735, 105);
            this.TableLayoutPanelDownloadGeneric.TabIndex = 0;
            // ButtonCancelDownloadGeneric
            this.ButtonCancelDownloadGeneric.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelDownloadGeneric.Image")));
            this.ButtonCancelDownloadGeneric.Location = new System.Drawing.Point(179, 63);
            this.ButtonCancelDownloadGeneric.Name = "ButtonCancelDownloadGeneric";
            this.ButtonCancelDownloadGeneric.Size = new System.Drawing.Size(150, 28);
            this.ButtonCancelDownloadGeneric.TabIndex = 2;
            this.ButtonCancelDownloadGeneric.Text = "Cancel download";
            this.ButtonCancelDownloadGeneric.Click += new System.EventHandler(this.ButtonCancelDownloadGeneric_Click);
            // ButtonStartDownloadGeneric
            this.ButtonStartDownloadGeneric.Image = ((System.Drawing.Image)(resources.GetObject("ButtonStartDownloadGeneric.Image")));
            this.ButtonStartDownloadGeneric.Location = new System.Drawing.Point(13, 63);
            this.ButtonStartDownloadGeneric.Name = "ButtonStartDownloadGeneric";
            this.ButtonStartDownloadGeneric.Size = new System.Drawing.Size(150, 28);
            this.ButtonStartDownloadGeneric.TabIndex = 1;
            this.ButtonStartDownloadGeneric.Text = "Start download";
            this.ButtonStartDownloadGeneric.Click += new System.EventHandler(this.ButtonStartDownloadGeneric_Click);
            // ButtonEditDownloadGenericFile
            this.TableLayoutPanelDownloadGeneric.SetColumnSpan(this.ButtonEditDownloadGenericFile, 5);
            this.ButtonEditDownloadGenericFile.Location = new System.Drawing.Point(13, 33);
            this.ButtonEditDownloadGenericFile.Name = "ButtonEditDownloadGenericFile";
            this.ButtonEditDownloadGenericFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonEditDownloadGenericFile.Size = new System.Drawing.Size(500, 20);
            this.ButtonEditDownloadGenericFile.TabIndex = 0;
            this.ButtonEditDownloadGenericFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditDownloadGenericFile_ButtonClick);
            this.ButtonEditDownloadGenericFile.EditValueChanged += new System.EventHandler(this.ButtonEditDownloadGenericFile_EditValueChanged);
            // LabelDownloadGenericFile
            this.TableLayoutPanelDownloadGeneric.SetColumnSpan(this.LabelDownloadGenericFile, 5);
            this.LabelDownloadGenericFile.Location = new System.Drawing.Point(13, 13);
            this.LabelDownloadGenericFile.Name = "LabelDownloadGenericFile";
            this.LabelDownloadGenericFile.Size = new System.Drawing.Size(20, 13);
            this.LabelDownloadGenericFile.TabIndex = 13;
            this.LabelDownloadGenericFile.Text = "File:";
            // TabPageRemoteControl
            this.TabPageRemoteControl.Controls.Add(this.ScrollContainerRemoteControl);
            this.TabPageRemoteControl.Name = "TabPageRemoteControl";
            this.TabPageRemoteControl.Size = new System.Drawing.Size(735, 575);
            this.TabPageRemoteControl.Text = "RemoteControl";
            // ScrollContainerRemoteControl
            this.ScrollContainerRemoteControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.ScrollContainerRemoteControl.Appearance.Options.UseBackColor = true;
            this.ScrollContainerRemoteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollContainerRemoteControl.FireScrollEventOnMouseWheel = true;
            this.ScrollContainerRemoteControl.Location = new System.Drawing.Point(0, 0);
            this.ScrollContainerRemoteControl.Name = "ScrollContainerRemoteControl";
            this.ScrollContainerRemoteControl.Padding = new System.Windows.Forms.Padding(10);
            this.ScrollContainerRemoteControl.Size = new System.Drawing.Size(735, 575);
            this.ScrollContainerRemoteControl.TabIndex = 14;
            this.ScrollContainerRemoteControl.TabStop = false;
            // TabPageUploadLogfile
            this.TabPageUploadLogfile.Controls.Add(this.ScrollContainerUploadLogfile);
            this.TabPageUploadLogfile.Name = "TabPageUploadLogfile";
            this.TabPageUploadLogfile.Size = new System.Drawing.Size(735, 575);
            this.TabPageUploadLogfile.Text = "UploadLogfile";
            // ScrollContainerUploadLogfile
            this.ScrollContainerUploadLogfile.Controls.Add(this.GroupControlUploadLogfile);
            this.ScrollContainerUploadLogfile.Controls.Add(this.PanelControlUploadLogfileSpacer);
            this.ScrollContainerUploadLogfile.Controls.Add(this.GroupControlLogfileList);
            this.ScrollContainerUploadLogfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollContainerUploadLogfile.FireScrollEventOnMouseWheel = true;
            this.ScrollContainerUploadLogfile.Location = new System.Drawing.Point(0, 0);
            this.ScrollContainerUploadLogfile.Name = "ScrollContainerUploadLogfile";
            this.ScrollContainerUploadLogfile.Padding = new System.Windows.Forms.Padding(10);
            this.ScrollContainerUploadLogfile.Size = new System.Drawing.Size(735, 575);
            this.ScrollContainerUploadLogfile.TabIndex = 13;
            this.ScrollContainerUploadLogfile.TabStop = false;
            // GroupControlUploadLogfile
            this.GroupControlUploadLogfile.Controls.Add(this.TableLayoutPanelUploadLogfileSettings);
            this.GroupControlUploadLogfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupControlUploadLogfile.Location = new System.Drawing.Point(10, 255);
            this.GroupControlUploadLogfile.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GroupControlUploadLogfile.MaximumSize = new System.Drawing.Size(800, 500);
            this.GroupControlUploadLogfile.MinimumSize = new System.Drawing.Size(400, 100);
            this.GroupControlUploadLogfile.Name = "GroupControlUploadLogfile";
            this.GroupControlUploadLogfile.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.GroupControlUploadLogfile.Size = new System.Drawing.Size(715, 185);
            this.GroupControlUploadLogfile.TabIndex = 5;
            this.GroupControlUploadLogfile.Text = "Upload selected logfile";
            // TableLayoutPanelUploadLogfileSettings
            this.TableLayoutPanelUploadLogfileSettings.AutoSize = true;
            this.TableLayoutPanelUploadLogfileSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelUploadLogfileSettings.ColumnCount = 6;
            this.TableLayoutPanelUploadLogfileSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelUploadLogfileSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelUploadLogfileSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.DateEditUploadLogfileEnd, 5, 3);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.TableLayoutPanelUploadLogfileButtons, 1, 4);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.LabelSelectedLogfile, 1, 1);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.TextEditSelectedLogfile, 3, 1);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.LabelUploadLogfileDataStart, 1, 2);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.LabelUploadLogfileDataEnd, 1, 3);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.CheckEditUploadLogfileFromStart, 3, 2);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.CheckEditUploadLogfileToEnd, 3, 3);
            this.TableLayoutPanelUploadLogfileSettings.Controls.Add(this.DateEditUploadLogfileStart, 5, 2);
            this.TableLayoutPanelUploadLogfileSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelUploadLogfileSettings.Location = new System.Drawing.Point(2, 20);
            this.TableLayoutPanelUploadLogfileSettings.Name = "TableLayoutPanelUploadLogfileSettings";
            this.TableLayoutPanelUploadLogfileSettings.RowCount = 6;
            this.TableLayoutPanelUploadLogfileSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanelUploadLogfileSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanelUploadLogfileSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanelUploadLogfileSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelUploadLogfileSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileSettings.Size = new System.Drawing.Size(703, 157);
            this.TableLayoutPanelUploadLogfileSettings.TabIndex = 6;
            // DateEditUploadLogfileEnd
            this.DateEditUploadLogfileEnd.EditValue = "2009-01-01 23:59:59";
            this.DateEditUploadLogfileEnd.Enabled = false;
            this.DateEditUploadLogfileEnd.Location = new System.Drawing.Point(127, 73);
            this.DateEditUploadLogfileEnd.Name = "DateEditUploadLogfileEnd";
            this.DateEditUploadLogfileEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DateEditUploadLogfileEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEditUploadLogfileEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.DateEditUploadLogfileEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateEditUploadLogfileEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.DateEditUploadLogfileEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateEditUploadLogfileEnd.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.DateEditUploadLogfileEnd.Properties.ShowToday = false;
            this.DateEditUploadLogfileEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEditUploadLogfileEnd.Size = new System.Drawing.Size(150, 20);
            this.DateEditUploadLogfileEnd.TabIndex = 10;
            // TableLayoutPanelUploadLogfileButtons
            this.TableLayoutPanelUploadLogfileButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelUploadLogfileButtons.ColumnCount = 5;
            this.TableLayoutPanelUploadLogfileSettings.SetColumnSpan(this.TableLayoutPanelUploadLogfileButtons, 5);
            this.TableLayoutPanelUploadLogfileButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelUploadLogfileButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelUploadLogfileButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelUploadLogfileButtons.Controls.Add(this.ButtonCancelUploadLogfile, 2, 1);
            this.TableLayoutPanelUploadLogfileButtons.Controls.Add(this.ButtonDeleteLogfile, 4, 1);
            this.TableLayoutPanelUploadLogfileButtons.Controls.Add(this.ButtonStartUploadLogfile, 0, 1);
            this.TableLayoutPanelUploadLogfileButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelUploadLogfileButtons.Location = new System.Drawing.Point(10, 100);
            this.TableLayoutPanelUploadLogfileButtons.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelUploadLogfileButtons.Name = "TableLayoutPanelUploadLogfileButtons";
            this.TableLayoutPanelUploadLogfileButtons.RowCount = 2;
            this.TableLayoutPanelUploadLogfileButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelUploadLogfileButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableLayoutPanelUploadLogfileButtons.Size = new System.Drawing.Size(693, 47);
            this.TableLayoutPanelUploadLogfileButtons.TabIndex = 11;
            // ButtonCancelUploadLogfile
            this.ButtonCancelUploadLogfile.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelUploadLogfile.Image")));
            this.ButtonCancelUploadLogfile.Location = new System.Drawing.Point(169, 13);
            this.ButtonCancelUploadLogfile.Name = "ButtonCancelUploadLogfile";
            this.ButtonCancelUploadLogfile.Size = new System.Drawing.Size(150, 28);
            this.ButtonCancelUploadLogfile.TabIndex = 13;
            this.ButtonCancelUploadLogfile.Text = "Cancel upload";
            this.ButtonCancelUploadLogfile.Click += new System.EventHandler(this.ButtonCancelUploadLogfile_Click);
            // ButtonDeleteLogfile
            this.ButtonDeleteLogfile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonDeleteLogfile.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeleteLogfile.Image")));
            this.ButtonDeleteLogfile.Location = new System.Drawing.Point(540, 13);
            this.ButtonDeleteLogfile.Name = "ButtonDeleteLogfile";
            this.ButtonDeleteLogfile.Size = new System.Drawing.Size(150, 28);
            this.ButtonDeleteLogfile.TabIndex = 5;
            this.ButtonDeleteLogfile.Text = "Delete logfile";
            this.ButtonDeleteLogfile.Click += new System.EventHandler(this.ButtonDeleteLogfile_Click);
            // ButtonStartUploadLogfile
            this.ButtonStartUploadLogfile.Image = ((System.Drawing.Image)(resources.GetObject("ButtonStartUploadLogfile.Image")));
            this.ButtonStartUploadLogfile.Location = new System.Drawing.Point(3, 13);
            this.ButtonStartUploadLogfile.Name = "ButtonStartUploadLogfile";
            this.ButtonStartUploadLogfile.Size = new System.Drawing.Size(150, 28);
            this.ButtonStartUploadLogfile.TabIndex = 12;
            this.ButtonStartUploadLogfile.Text = "Start upload";
            this.ButtonStartUploadLogfile.Click += new System.EventHandler(this.ButtonStartUploadLogfile_Click);
            // LabelSelectedLogfile
            this.LabelSelectedLogfile.Location = new System.Drawing.Point(13, 13);
            this.LabelSelectedLogfile.Name = "LabelSelectedLogfile";
            this.LabelSelectedLogfile.Size = new System.Drawing.Size(35, 13);
            this.LabelSelectedLogfile.TabIndex = 14;
            this.LabelSelectedLogfile.Text = "Logfile:";
            // TextEditSelectedLogfile
            this.TableLayoutPanelUploadLogfileSettings.SetColumnSpan(this.TextEditSelectedLogfile, 3);
            this.TextEditSelectedLogfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextEditSelectedLogfile.Location = new System.Drawing.Point(64, 13);
            this.TextEditSelectedLogfile.Name = "TextEditSelectedLogfile";
            this.TextEditSelectedLogfile.Properties.ReadOnly = true;
            this.TextEditSelectedLogfile.Size = new System.Drawing.Size(636, 20);
            this.TextEditSelectedLogfile.TabIndex = 13;
            this.TextEditSelectedLogfile.TabStop = false;
            // LabelUploadLogfileDataStart
            this.LabelUploadLogfileDataStart.Location = new System.Drawing.Point(13, 43);
            this.LabelUploadLogfileDataStart.Name = "LabelUploadLogfileDataStart";
            this.LabelUploadLogfileDataStart.Size = new System.Drawing.Size(28, 13);
            this.LabelUploadLogfileDataStart.TabIndex = 0;
            this.LabelUploadLogfileDataStart.Text = "From:";
            // LabelUploadLogfileDataEnd
            this.LabelUploadLogfileDataEnd.Location = new System.Drawing.Point(13, 73);
            this.LabelUploadLogfileDataEnd.Name = "LabelUploadLogfileDataEnd";
            this.LabelUploadLogfileDataEnd.Size = new System.Drawing.Size(16, 13);
            this.LabelUploadLogfileDataEnd.TabIndex = 2;
            this.LabelUploadLogfileDataEnd.Text = "To:";
            // CheckEditUploadLogfileFromStart
            this.CheckEditUploadLogfileFromStart.AutoSizeInLayoutControl = true;
            this.CheckEditUploadLogfileFromStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.CheckEditUploadLogfileFromStart.EditValue = true;
            this.CheckEditUploadLogfileFromStart.Enabled = false;
            this.CheckEditUploadLogfileFromStart.Location = new System.Drawing.Point(64, 43);
            this.CheckEditUploadLogfileFromStart.Name = "CheckEditUploadLogfileFromStart";
            this.CheckEditUploadLogfileFromStart.Properties.AutoWidth = true;
            this.CheckEditUploadLogfileFromStart.Properties.Caption = "Start";
            this.CheckEditUploadLogfileFromStart.Size = new System.Drawing.Size(47, 19);
            this.CheckEditUploadLogfileFromStart.TabIndex = 7;
            this.CheckEditUploadLogfileFromStart.CheckedChanged += new System.EventHandler(this.CheckEditUploadLogfileFromBegin_CheckedChanged);
            // CheckEditUploadLogfileToEnd
            this.CheckEditUploadLogfileToEnd.AutoSizeInLayoutControl = true;
            this.CheckEditUploadLogfileToEnd.EditValue = true;
            this.CheckEditUploadLogfileToEnd.Enabled = false;
            this.CheckEditUploadLogfileToEnd.Location = new System.Drawing.Point(64, 73);
            this.CheckEditUploadLogfileToEnd.Name = "CheckEditUploadLogfileToEnd";
            this.CheckEditUploadLogfileToEnd.Properties.AutoWidth = true;
            this.CheckEditUploadLogfileToEnd.Properties.Caption = "End";
            this.CheckEditUploadLogfileToEnd.Size = new System.Drawing.Size(41, 19);
            this.CheckEditUploadLogfileToEnd.TabIndex = 9;
            this.CheckEditUploadLogfileToEnd.CheckedChanged += new System.EventHandler(this.CheckEditUploadLogfileToEnd_CheckedChanged);
            // DateEditUploadLogfileStart
            this.DateEditUploadLogfileStart.EditValue = "2009-01-01 23:59:59";
            this.DateEditUploadLogfileStart.Enabled = false;
            this.DateEditUploadLogfileStart.Location = new System.Drawing.Point(127, 43);
            this.DateEditUploadLogfileStart.Name = "DateEditUploadLogfileStart";
            this.DateEditUploadLogfileStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DateEditUploadLogfileStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEditUploadLogfileStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.DateEditUploadLogfileStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateEditUploadLogfileStart.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.DateEditUploadLogfileStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateEditUploadLogfileStart.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.DateEditUploadLogfileStart.Properties.ShowToday = false;
            this.DateEditUploadLogfileStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEditUploadLogfileStart.Size = new System.Drawing.Size(150, 20);
            this.DateEditUploadLogfileStart.TabIndex = 8;
            // PanelControlUploadLogfileSpacer
            this.PanelControlUploadLogfileSpacer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelControlUploadLogfileSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelControlUploadLogfileSpacer.Location = new System.Drawing.Point(10, 245);
            this.PanelControlUploadLogfileSpacer.MinimumSize = new System.Drawing.Size(400, 10);
            this.PanelControlUploadLogfileSpacer.Name = "PanelControlUploadLogfileSpacer";
            this.PanelControlUploadLogfileSpacer.Size = new System.Drawing.Size(715, 10);
            this.PanelControlUploadLogfileSpacer.TabIndex = 17;
            // GroupControlLogfileList
            this.GroupControlLogfileList.Controls.Add(this.TableLayoutPanelLogfileListButtons);
            this.GroupControlLogfileList.Controls.Add(this.TreeListLogfileList);
            this.GroupControlLogfileList.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupControlLogfileList.Location = new System.Drawing.Point(10, 10);
            this.GroupControlLogfileList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GroupControlLogfileList.MaximumSize = new System.Drawing.Size(800, 500);
            this.GroupControlLogfileList.MinimumSize = new System.Drawing.Size(400, 100);
            this.GroupControlLogfileList.Name = "GroupControlLogfileList";
            this.GroupControlLogfileList.Padding = new System.Windows.Forms.Padding(10);
            this.GroupControlLogfileList.Size = new System.Drawing.Size(715, 235);
            this.GroupControlLogfileList.TabIndex = 0;
            this.GroupControlLogfileList.Text = "Available logfiles";
            // TableLayoutPanelLogfileListButtons
            this.TableLayoutPanelLogfileListButtons.AutoSize = true;
            this.TableLayoutPanelLogfileListButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelLogfileListButtons.ColumnCount = 5;
            this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelLogfileListButtons.Controls.Add(this.ButtonUpdateLogfileList, 0, 1);
            this.TableLayoutPanelLogfileListButtons.Controls.Add(this.ButtonCancelUpdateLogfileList, 2, 1);
            this.TableLayoutPanelLogfileListButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelLogfileListButtons.Location = new System.Drawing.Point(10, 178);
            this.TableLayoutPanelLogfileListButtons.Name = "TableLayoutPanelLogfileListButtons";
            this.TableLayoutPanelLogfileListButtons.RowCount = 3;
            this.TableLayoutPanelLogfileListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelLogfileListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableLayoutPanelLogfileListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelLogfileListButtons.Size = new System.Drawing.Size(695, 55);
            this.TableLayoutPanelLogfileListButtons.TabIndex = 2;
            // ButtonUpdateLogfileList
            this.ButtonUpdateLogfileList.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUpdateLogfileList.Image")));
            this.ButtonUpdateLogfileList.Location = new System.Drawing.Point(3, 13);
            this.ButtonUpdateLogfileList.Name = "ButtonUpdateLogfileList";
            this.ButtonUpdateLogfileList.Size = new System.Drawing.Size(150, 28);
            this.ButtonUpdateLogfileList.TabIndex = 3;
            this.ButtonUpdateLogfileList.Text = "Update logfile list";
            this.ButtonUpdateLogfileList.Click += new System.EventHandler(this.ButtonUpdateLogfileList_Click);
            // ButtonCancelUpdateLogfileList
            this.ButtonCancelUpdateLogfileList.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelUpdateLogfileList.Image")));
            this.ButtonCancelUpdateLogfileList.Location = new System.Drawing.Point(169, 13);
            this.ButtonCancelUpdateLogfileList.Name = "ButtonCancelUpdateLogfileList";
            this.ButtonCancelUpdateLogfileList.Size = new System.Drawing.Size(150, 28);
            this.ButtonCancelUpdateLogfileList.TabIndex = 4;
            this.ButtonCancelUpdateLogfileList.Text = "Cancel update";
            this.ButtonCancelUpdateLogfileList.Click += new System.EventHandler(this.ButtonCancelUpdateLogfileList_Click);
            // TreeListLogfileList
            this.TreeListLogfileList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.TreeListLogfileList.Appearance.Empty.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
            this.TreeListLogfileList.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.TreeListLogfileList.Appearance.EvenRow.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.EvenRow.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.TreeListLogfileList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.TreeListLogfileList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
            this.TreeListLogfileList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.TreeListLogfileList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
            this.TreeListLogfileList.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
            this.TreeListLogfileList.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.FooterPanel.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.TreeListLogfileList.Appearance.FooterPanel.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
            this.TreeListLogfileList.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
            this.TreeListLogfileList.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.GroupButton.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.GroupButton.Options.UseBorderColor = true;
            this.TreeListLogfileList.Appearance.GroupButton.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
            this.TreeListLogfileList.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
            this.TreeListLogfileList.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.GroupFooter.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.TreeListLogfileList.Appearance.GroupFooter.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
            this.TreeListLogfileList.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
            this.TreeListLogfileList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.TreeListLogfileList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(195)))));
            this.TreeListLogfileList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
            this.TreeListLogfileList.Appearance.HorzLine.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
            this.TreeListLogfileList.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.TreeListLogfileList.Appearance.OddRow.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.OddRow.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(248)))));
            this.TreeListLogfileList.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.TreeListLogfileList.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
            this.TreeListLogfileList.Appearance.Preview.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.Preview.Options.UseFont = true;
            this.TreeListLogfileList.Appearance.Preview.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
            this.TreeListLogfileList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.TreeListLogfileList.Appearance.Row.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.Row.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(133)))), ((int)(((byte)(179)))));
            this.TreeListLogfileList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
            this.TreeListLogfileList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.TreeListLogfileList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
            this.TreeListLogfileList.Appearance.TreeLine.Options.UseBackColor = true;
            this.TreeListLogfileList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
            this.TreeListLogfileList.Appearance.VertLine.Options.UseBackColor = true;
            this.TreeListLogfileList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeListColumnLogFilesFilename,
            this.TreeListColumnLogFilesFilesize,
            this.TreeListColumnLogFilesDataStart,
            this.TreeListColumnLogFilesDataEnd});
            this.TreeListLogfileList.Dock = System.Windows.Forms.DockStyle.Top;
            this.TreeListLogfileList.Location = new System.Drawing.Point(10, 28);
            this.TreeListLogfileList.Name = "TreeListLogfileList";
            this.TreeListLogfileList.OptionsBehavior.Editable = false;
            this.TreeListLogfileList.OptionsMenu.EnableColumnMenu = false;
            this.TreeListLogfileList.OptionsMenu.EnableFooterMenu = false;
            this.TreeListLogfileList.OptionsSelection.UseIndicatorForSelection = true;
            this.TreeListLogfileList.OptionsView.EnableAppearanceEvenRow = true;
            this.TreeListLogfileList.OptionsView.EnableAppearanceOddRow = true;
            this.TreeListLogfileList.OptionsView.ShowButtons = false;
            this.TreeListLogfileList.OptionsView.ShowRoot = false;
            this.TreeListLogfileList.Size = new System.Drawing.Size(695, 150);
            this.TreeListLogfileList.TabIndex = 1;
            this.TreeListLogfileList.TreeLevelWidth = 15;
            this.TreeListLogfileList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeListLogfileList_FocusedNodeChanged);
            // TreeListColumnLogFilesFilename
            this.TreeListColumnLogFilesFilename.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.TreeListColumnLogFilesFilename.AppearanceHeader.Options.UseForeColor = true;
            this.TreeListColumnLogFilesFilename.Caption = "Filename";
            this.TreeListColumnLogFilesFilename.FieldName = "Filename";
            this.TreeListColumnLogFilesFilename.MinWidth = 200;
            this.TreeListColumnLogFilesFilename.Name = "TreeListColumnLogFilesFilename";
            this.TreeListColumnLogFilesFilename.OptionsColumn.AllowEdit = false;
            this.TreeListColumnLogFilesFilename.OptionsColumn.AllowFocus = false;
            this.TreeListColumnLogFilesFilename.OptionsColumn.AllowMove = false;
            this.TreeListColumnLogFilesFilename.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.TreeListColumnLogFilesFilename.OptionsColumn.ReadOnly = true;
            this.TreeListColumnLogFilesFilename.Visible = true;
            this.TreeListColumnLogFilesFilename.VisibleIndex = 0;
            this.TreeListColumnLogFilesFilename.Width = 206;
            // TreeListColumnLogFilesFilesize
            this.TreeListColumnLogFilesFilesize.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.TreeListColumnLogFilesFilesize.AppearanceHeader.Options.UseForeColor = true;
            this.TreeListColumnLogFilesFilesize.Caption = "Size";
            this.TreeListColumnLogFilesFilesize.FieldName = "Size";
            this.TreeListColumnLogFilesFilesize.Name = "TreeListColumnLogFilesFilesize";
            this.TreeListColumnLogFilesFilesize.OptionsColumn.AllowEdit = false;
            this.TreeListColumnLogFilesFilesize.OptionsColumn.AllowFocus = false;
            this.TreeListColumnLogFilesFilesize.OptionsColumn.AllowMove = false;
            this.TreeListColumnLogFilesFilesize.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.TreeListColumnLogFilesFilesize.OptionsColumn.FixedWidth = true;
            this.TreeListColumnLogFilesFilesize.OptionsColumn.ReadOnly = true;
            this.TreeListColumnLogFilesFilesize.Visible = true;
            this.TreeListColumnLogFilesFilesize.VisibleIndex = 1;
            this.TreeListColumnLogFilesFilesize.Width = 150;
            // TreeListColumnLogFilesDataStart
            this.TreeListColumnLogFilesDataStart.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.TreeListColumnLogFilesDataStart.AppearanceHeader.Options.UseForeColor = true;
            this.TreeListColumnLogFilesDataStart.Caption = "Data start";
            this.TreeListColumnLogFilesDataStart.FieldName = "Data start";
            this.TreeListColumnLogFilesDataStart.Name = "TreeListColumnLogFilesDataStart";
            this.TreeListColumnLogFilesDataStart.OptionsColumn.AllowEdit = false;
            this.TreeListColumnLogFilesDataStart.OptionsColumn.AllowFocus = false;
            this.TreeListColumnLogFilesDataStart.OptionsColumn.AllowMove = false;
            this.TreeListColumnLogFilesDataStart.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.TreeListColumnLogFilesDataStart.OptionsColumn.FixedWidth = true;
            this.TreeListColumnLogFilesDataStart.OptionsColumn.ReadOnly = true;
            this.TreeListColumnLogFilesDataStart.Visible = true;
            this.TreeListColumnLogFilesDataStart.VisibleIndex = 2;
            this.TreeListColumnLogFilesDataStart.Width = 150;
            // TreeListColumnLogFilesDataEnd
            this.TreeListColumnLogFilesDataEnd.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.TreeListColumnLogFilesDataEnd.AppearanceHeader.Options.UseForeColor = true;
            this.TreeListColumnLogFilesDataEnd.Caption = "Data end";
            this.TreeListColumnLogFilesDataEnd.FieldName = "Data end";
            this.TreeListColumnLogFilesDataEnd.Name = "TreeListColumnLogFilesDataEnd";
            this.TreeListColumnLogFilesDataEnd.OptionsColumn.AllowEdit = false;
            this.TreeListColumnLogFilesDataEnd.OptionsColumn.AllowFocus = false;
            this.TreeListColumnLogFilesDataEnd.OptionsColumn.AllowMove = false;
            this.TreeListColumnLogFilesDataEnd.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.TreeListColumnLogFilesDataEnd.OptionsColumn.FixedWidth = true;
            this.TreeListColumnLogFilesDataEnd.OptionsColumn.ReadOnly = true;
            this.TreeListColumnLogFilesDataEnd.Visible = true;
            this.TreeListColumnLogFilesDataEnd.VisibleIndex = 3;
            this.TreeListColumnLogFilesDataEnd.Width = 150;
            // TabPageFirmwareUpdate
            this.TabPageFirmwareUpdate.Controls.Add(this.ScrollContainerFirmwareUpdate);
            this.TabPageFirmwareUpdate.Name = "TabPageFirmwareUpdate";
            this.TabPageFirmwareUpdate.Size = new System.Drawing.Size(735, 575);
            this.TabPageFirmwareUpdate.Text = "Firmware update";
            // ScrollContainerFirmwareUpdate
            this.ScrollContainerFirmwareUpdate.Controls.Add(this.TableLayoutPanelFirmwareUpdateSelectFirmware);
            this.ScrollContainerFirmwareUpdate.Controls.Add(this.TableLayoutPanelFirmwareUpdateConnect);
            this.ScrollContainerFirmwareUpdate.Controls.Add(this.TableLayoutPanelFirmwareUpdateCurrConn);
            this.ScrollContainerFirmwareUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollContainerFirmwareUpdate.FireScrollEventOnMouseWheel = true;
            this.ScrollContainerFirmwareUpdate.Location = new System.Drawing.Point(0, 0);
            this.ScrollContainerFirmwareUpdate.Name = "ScrollContainerFirmwareUpdate";
            this.ScrollContainerFirmwareUpdate.Size = new System.Drawing.Size(735, 575);
            this.ScrollContainerFirmwareUpdate.TabIndex = 12;
            this.ScrollContainerFirmwareUpdate.TabStop = false;
            // TableLayoutPanelFirmwareUpdateSelectFirmware
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.AutoSize = true;
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnCount = 6;
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        }
        #endregion
    }
}
