/*
 * Builds a property editor for one project item: a common settings node, an input, an output or a
 * slot. It creates WinForms and DevExpress controls at run time from the item's definition
 * objects. The constructor wires the fixed controls and creates two empty main tables; one
 * AssignTo method must then set m_Type and the item before CreateView clears both tables and
 * refills them from the item's module I/Os and parameters. UpdateView and its UpdateView* helpers
 * recompute visibility and editability and copy model values back into the controls through the
 * GuiElements list each model object keeps. Every dynamic control carries a ControlDescriptor in
 * its Tag, which the shared handlers read to write edits back into the model, fill dropdowns and
 * pick context menu entries. m_SkipTypeChangedEvent mutes the type combo box handler whenever the
 * form itself changes that selection.
 */
namespace PcTool8620
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Windows.Forms;


	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraTab;

	using MxUtils;

	/// <summary>
	/// This class can be used to show the properties of projects.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This file contains one (of several) representations of project properties.
	/// This one uses tables to arrange the project properties and it uses
	/// the suppoerted controls.
	/// </para>
	/// </remarks>
	public class FormProjectGeneric : FormContentBase
	{
		/// <summary>
		/// Container that owns the image lists, the tooltip controller and the context menu created
		/// in InitializeComponent; Dispose releases it.
		/// </summary>
		private IContainer components = null;
		private ImageList ImageListDefaultImages;
		public PanelControl PanelMain;
		private PanelControl PanelBottom;
		private PanelControl PanelParams;
		private XtraTabControl TabControlParams;
		private XtraTabPage TabPageConfig;
		private XtraTabPage TabPageParam;
		private XtraTabPage TabPageHelp;
		private PanelControl PanelType;
		private TableLayoutPanel TableLayoutPanelType;
		private LabelControl LabelType;
		private ComboBoxEdit ComboBoxType;
		private CheckEdit CheckEditEnabled;
		private PanelControl PanelTop;
		public LabelControl LabelPanelTop;
		private XtraScrollableControl ScrollContainerConfig;
		private XtraScrollableControl ScrollContainerParam;
		private DevExpress.Utils.ToolTipController ToolTipController;
		/// <summary>
		/// Starts true and is recomputed by UpdateView for the assigned item type. While it is
		/// true, UpdateViewGuiElements disables every element marked for enabled toggling, whatever
		/// the item's own Editable flag says.
		/// </summary>
		private bool m_DisableAllEditControls = true;

		/// <summary>
		/// Gets called when the form is destroyed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Controls added at run time live in the control tree rather than in components, so
			// they are not part of this Dispose call.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// The base call runs in both branches so the Form's own cleanup happens even when
			// components was never created.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the fixed layout. PanelMain fills the form and holds PanelTop (40 pixels, caption
		/// plus the developer button area) docked on top and PanelBottom filling the rest.
		/// PanelBottom holds PanelType (type combo box and enabled checkbox in a 4x4 table) above
		/// PanelParams, whose tab control has the Configuration, Parameter and Help pages. Layout
		/// is suspended while the tree is built and resumed at the end. The context menu texts set
		/// here are replaced by localized texts in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectGeneric));
			this.ImageListDefaultImages = new System.Windows.Forms.ImageList(this.components);
			this.PanelMain = new DevExpress.XtraEditors.PanelControl();
			this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
			this.PanelParams = new DevExpress.XtraEditors.PanelControl();
			this.TabControlParams = new DevExpress.XtraTab.XtraTabControl();
			this.TabPageConfig = new DevExpress.XtraTab.XtraTabPage();
			this.ScrollContainerConfig = new DevExpress.XtraEditors.XtraScrollableControl();
			this.TabPageParam = new DevExpress.XtraTab.XtraTabPage();
			this.ScrollContainerParam = new DevExpress.XtraEditors.XtraScrollableControl();
			this.TabPageHelp = new DevExpress.XtraTab.XtraTabPage();
			this.RichTextBoxHelp = new System.Windows.Forms.RichTextBox();
			this.PanelType = new DevExpress.XtraEditors.PanelControl();
			this.TableLayoutPanelType = new System.Windows.Forms.TableLayoutPanel();
			this.LabelType = new DevExpress.XtraEditors.LabelControl();
			this.ComboBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckEditEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.PanelTop = new DevExpress.XtraEditors.PanelControl();
			this.PanelControlTopRightDeveloper = new DevExpress.XtraEditors.PanelControl();
			this.ButtonUpdateView = new DevExpress.XtraEditors.SimpleButton();
			this.LabelPanelTop = new DevExpress.XtraEditors.LabelControl();
			this.ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.ContextMenuParams = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemSetParamDefaultValue = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSetParamGroupDefaultValues = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSetDosingEventsWeekDefaultValues = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues = new System.Windows.Forms.ToolStripMenuItem();
			this.ImageListParam = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.PanelMain)).BeginInit();
			this.PanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
			this.PanelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelParams)).BeginInit();
			this.PanelParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TabControlParams)).BeginInit();
			this.TabControlParams.SuspendLayout();
			this.TabPageConfig.SuspendLayout();
			this.TabPageParam.SuspendLayout();
			this.TabPageHelp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelType)).BeginInit();
			this.PanelType.SuspendLayout();
			this.TableLayoutPanelType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelTop)).BeginInit();
			this.PanelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelControlTopRightDeveloper)).BeginInit();
			this.PanelControlTopRightDeveloper.SuspendLayout();
			this.ContextMenuParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// ImageListDefaultImages
			// 
			this.ImageListDefaultImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListDefaultImages.ImageStream")));
			this.ImageListDefaultImages.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageListDefaultImages.Images.SetKeyName(0, "FileNotFound 128x128.png");
			// 
			// PanelMain
			// 
			this.PanelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelMain.Controls.Add(this.PanelBottom);
			this.PanelMain.Controls.Add(this.PanelTop);
			this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMain.FireScrollEventOnMouseWheel = true;
			this.PanelMain.Location = new System.Drawing.Point(0, 0);
			this.PanelMain.Name = "PanelMain";
			this.PanelMain.Size = new System.Drawing.Size(666, 715);
			this.ToolTipController.SetSuperTip(this.PanelMain, null);
			this.PanelMain.TabIndex = 4;
			// 
			// PanelBottom
			// 
			this.PanelBottom.Appearance.BorderColor = System.Drawing.Color.Red;
			this.PanelBottom.Appearance.Options.UseBorderColor = true;
			this.PanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PanelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelBottom.Controls.Add(this.PanelParams);
			this.PanelBottom.Controls.Add(this.PanelType);
			this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelBottom.Location = new System.Drawing.Point(0, 40);
			this.PanelBottom.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PanelBottom.Margin = new System.Windows.Forms.Padding(0);
			this.PanelBottom.Name = "PanelBottom";
			this.PanelBottom.Size = new System.Drawing.Size(666, 675);
			this.ToolTipController.SetSuperTip(this.PanelBottom, null);
			this.PanelBottom.TabIndex = 5;
			// 
			// PanelParams
			// 
			this.PanelParams.Appearance.BorderColor = System.Drawing.Color.Red;
			this.PanelParams.Appearance.Options.UseBorderColor = true;
			this.PanelParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelParams.Controls.Add(this.TabControlParams);
			this.PanelParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelParams.Location = new System.Drawing.Point(0, 90);
			this.PanelParams.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PanelParams.Margin = new System.Windows.Forms.Padding(0);
			this.PanelParams.Name = "PanelParams";
			this.PanelParams.Padding = new System.Windows.Forms.Padding(5);
			this.PanelParams.Size = new System.Drawing.Size(666, 585);
			this.ToolTipController.SetSuperTip(this.PanelParams, null);
			this.PanelParams.TabIndex = 7;
			// 
			// TabControlParams
			// 
			this.TabControlParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.TabControlParams.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.TabControlParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControlParams.Location = new System.Drawing.Point(5, 5);
			this.TabControlParams.Name = "TabControlParams";
			this.TabControlParams.Padding = new System.Windows.Forms.Padding(10);
			this.TabControlParams.PaintStyleName = "Office2003";
			this.TabControlParams.SelectedTabPage = this.TabPageConfig;
			this.TabControlParams.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this.TabControlParams.Size = new System.Drawing.Size(656, 575);
			this.TabControlParams.TabIndex = 4;
			this.TabControlParams.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageConfig,
            this.TabPageParam,
            this.TabPageHelp});
			// 
			// TabPageConfig
			// 
			this.TabPageConfig.Appearance.PageClient.BackColor = System.Drawing.Color.Yellow;
			this.TabPageConfig.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageConfig.AutoScroll = true;
			this.TabPageConfig.Controls.Add(this.ScrollContainerConfig);
			this.TabPageConfig.Name = "TabPageConfig";
			this.TabPageConfig.Size = new System.Drawing.Size(650, 547);
			this.TabPageConfig.Text = "Configuration";
			// 
			// ScrollContainerConfig
			// 
			this.ScrollContainerConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerConfig.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerConfig.Location = new System.Drawing.Point(0, 0);
			this.ScrollContainerConfig.Name = "ScrollContainerConfig";
			this.ScrollContainerConfig.Size = new System.Drawing.Size(650, 547);
			this.ToolTipController.SetSuperTip(this.ScrollContainerConfig, null);
			this.ScrollContainerConfig.TabIndex = 0;
			this.ScrollContainerConfig.TabStop = false;
			// 
			// TabPageParam
			// 
			this.TabPageParam.AutoScroll = true;
			this.TabPageParam.Controls.Add(this.ScrollContainerParam);
			this.TabPageParam.Name = "TabPageParam";
			this.TabPageParam.Size = new System.Drawing.Size(650, 547);
			this.TabPageParam.Text = "Parameter";
			// 
			// ScrollContainerParam
			// 
			this.ScrollContainerParam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerParam.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerParam.Location = new System.Drawing.Point(0, 0);
			this.ScrollContainerParam.Name = "ScrollContainerParam";
			this.ScrollContainerParam.Size = new System.Drawing.Size(650, 547);
			this.ToolTipController.SetSuperTip(this.ScrollContainerParam, null);
			this.ScrollContainerParam.TabIndex = 0;
			this.ScrollContainerParam.TabStop = false;
			// 
			// TabPageHelp
			// 
			this.TabPageHelp.AutoScroll = true;
			this.TabPageHelp.Controls.Add(this.RichTextBoxHelp);
			this.TabPageHelp.Name = "TabPageHelp";
			this.TabPageHelp.Size = new System.Drawing.Size(650, 547);
			this.TabPageHelp.Text = "Help";
			// 
			// RichTextBoxHelp
			// 
			this.RichTextBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RichTextBoxHelp.Location = new System.Drawing.Point(0, 0);
			this.RichTextBoxHelp.Name = "RichTextBoxHelp";
			this.RichTextBoxHelp.Size = new System.Drawing.Size(650, 547);
			this.ToolTipController.SetSuperTip(this.RichTextBoxHelp, null);
			this.RichTextBoxHelp.TabIndex = 0;
			this.RichTextBoxHelp.TabStop = false;
			this.RichTextBoxHelp.Text = "";
			// 
			// PanelType
			// 
			this.PanelType.Appearance.BorderColor = System.Drawing.Color.Red;
			this.PanelType.Appearance.Options.UseBorderColor = true;
			this.PanelType.AutoSize = true;
			this.PanelType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelType.Controls.Add(this.TableLayoutPanelType);
			this.PanelType.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelType.Location = new System.Drawing.Point(0, 0);
			this.PanelType.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PanelType.Margin = new System.Windows.Forms.Padding(0);
			this.PanelType.Name = "PanelType";
			this.PanelType.Size = new System.Drawing.Size(666, 90);
			this.ToolTipController.SetSuperTip(this.PanelType, null);
			this.PanelType.TabIndex = 6;
			// 
			// TableLayoutPanelType
			// 
			this.TableLayoutPanelType.AutoSize = true;
			this.TableLayoutPanelType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelType.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.TableLayoutPanelType.ColumnCount = 4;
			this.TableLayoutPanelType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelType.Controls.Add(this.LabelType, 1, 1);
			this.TableLayoutPanelType.Controls.Add(this.ComboBoxType, 3, 1);
			this.TableLayoutPanelType.Controls.Add(this.CheckEditEnabled, 3, 2);
			this.TableLayoutPanelType.Dock = System.Windows.Forms.DockStyle.Top;
			this.TableLayoutPanelType.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelType.Name = "TableLayoutPanelType";
			this.TableLayoutPanelType.RowCount = 4;
			this.TableLayoutPanelType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.TableLayoutPanelType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.TableLayoutPanelType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.TableLayoutPanelType.Size = new System.Drawing.Size(666, 90);
			this.ToolTipController.SetSuperTip(this.TableLayoutPanelType, null);
			this.TableLayoutPanelType.TabIndex = 3;
			// 
			// LabelType
			// 
			this.LabelType.Location = new System.Drawing.Point(12, 15);
			this.LabelType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.LabelType.Name = "LabelType";
			this.LabelType.Size = new System.Drawing.Size(28, 13);
			this.LabelType.TabIndex = 0;
			this.LabelType.Text = "Type:";
			// 
			// ComboBoxType
			// 
			this.ComboBoxType.EditValue = "";
			this.ComboBoxType.Location = new System.Drawing.Point(52, 12);
			this.ComboBoxType.Margin = new System.Windows.Forms.Padding(0);
			this.ComboBoxType.Name = "ComboBoxType";
			this.ComboBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxType.Size = new System.Drawing.Size(100, 20);
			this.ComboBoxType.TabIndex = 1;
			this.ComboBoxType.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.ComboBoxType_DrawItem);
			this.ComboBoxType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxType_SelectedIndexChanged);
			// 
			// CheckEditEnabled
			// 
			this.CheckEditEnabled.Location = new System.Drawing.Point(52, 41);
			this.CheckEditEnabled.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.CheckEditEnabled.Name = "CheckEditEnabled";
			this.CheckEditEnabled.Properties.AutoWidth = true;
			this.CheckEditEnabled.Properties.Caption = "Enabled";
			this.CheckEditEnabled.Size = new System.Drawing.Size(61, 19);
			this.CheckEditEnabled.TabIndex = 2;
			// 
			// PanelTop
			// 
			this.PanelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
			this.PanelTop.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(133)))));
			this.PanelTop.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.PanelTop.Appearance.Options.UseBackColor = true;
			this.PanelTop.Controls.Add(this.PanelControlTopRightDeveloper);
			this.PanelTop.Controls.Add(this.LabelPanelTop);
			this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelTop.Location = new System.Drawing.Point(0, 0);
			this.PanelTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.PanelTop.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.PanelTop.Name = "PanelTop";
			this.PanelTop.Size = new System.Drawing.Size(666, 40);
			this.ToolTipController.SetSuperTip(this.PanelTop, null);
			this.PanelTop.TabIndex = 4;
			// 
			// PanelControlTopRightDeveloper
			// 
			this.PanelControlTopRightDeveloper.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
			this.PanelControlTopRightDeveloper.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(133)))));
			this.PanelControlTopRightDeveloper.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.PanelControlTopRightDeveloper.Appearance.Options.UseBackColor = true;
			this.PanelControlTopRightDeveloper.AutoSize = true;
			this.PanelControlTopRightDeveloper.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelControlTopRightDeveloper.Controls.Add(this.ButtonUpdateView);
			this.PanelControlTopRightDeveloper.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelControlTopRightDeveloper.Location = new System.Drawing.Point(536, 2);
			this.PanelControlTopRightDeveloper.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.PanelControlTopRightDeveloper.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PanelControlTopRightDeveloper.Margin = new System.Windows.Forms.Padding(0);
			this.PanelControlTopRightDeveloper.Name = "PanelControlTopRightDeveloper";
			this.PanelControlTopRightDeveloper.Size = new System.Drawing.Size(128, 36);
			this.ToolTipController.SetSuperTip(this.PanelControlTopRightDeveloper, null);
			this.PanelControlTopRightDeveloper.TabIndex = 5;
			// 
			// ButtonUpdateView
			// 
			this.ButtonUpdateView.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.ButtonUpdateView.Location = new System.Drawing.Point(5, 6);
			this.ButtonUpdateView.Name = "ButtonUpdateView";
			this.ButtonUpdateView.Size = new System.Drawing.Size(120, 23);
			this.ButtonUpdateView.TabIndex = 0;
			this.ButtonUpdateView.TabStop = false;
			this.ButtonUpdateView.Text = "Update View";
			this.ButtonUpdateView.Click += new System.EventHandler(this.ButtonUpdateView_Click);
			// 
			// LabelPanelTop
			// 
			this.LabelPanelTop.Appearance.Font = new System.Drawing.Font("Tahoma", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelPanelTop.Appearance.Options.UseFont = true;
			this.LabelPanelTop.Location = new System.Drawing.Point(20, 12);
			this.LabelPanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.LabelPanelTop.Name = "LabelPanelTop";
			this.LabelPanelTop.Size = new System.Drawing.Size(92, 16);
			this.LabelPanelTop.TabIndex = 2;
			this.LabelPanelTop.Text = "LabelPanelTop";
			// 
			// ToolTipController
			// 
			this.ToolTipController.AutoPopDelay = 60000;
			this.ToolTipController.InitialDelay = 1;
			this.ToolTipController.ReshowDelay = 1;
			this.ToolTipController.Rounded = true;
			this.ToolTipController.ShowBeak = true;
			this.ToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// ContextMenuParams
			// 
			this.ContextMenuParams.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSetParamDefaultValue,
            this.ToolStripMenuItemSetParamGroupDefaultValues,
            this.ToolStripMenuItemSetDosingEventsWeekDefaultValues,
            this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues,
            this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues});
			this.ContextMenuParams.Name = "ContextMenuTreeList";
			this.ContextMenuParams.Size = new System.Drawing.Size(389, 114);
			this.ToolTipController.SetSuperTip(this.ContextMenuParams, null);
			// 
			// ToolStripMenuItemSetParamDefaultValue
			// 
			this.ToolStripMenuItemSetParamDefaultValue.Name = "ToolStripMenuItemSetParamDefaultValue";
			this.ToolStripMenuItemSetParamDefaultValue.Size = new System.Drawing.Size(388, 22);
			this.ToolStripMenuItemSetParamDefaultValue.Text = "Set parameter to default value";
			this.ToolStripMenuItemSetParamDefaultValue.Click += new System.EventHandler(this.ToolStripMenuItemSetParamDefaultValue_Click);
			// 
			// ToolStripMenuItemSetParamGroupDefaultValues
			// 
			this.ToolStripMenuItemSetParamGroupDefaultValues.Name = "ToolStripMenuItemSetParamGroupDefaultValues";
			this.ToolStripMenuItemSetParamGroupDefaultValues.Size = new System.Drawing.Size(388, 22);
			this.ToolStripMenuItemSetParamGroupDefaultValues.Text = "Set parameter group to default values";
			this.ToolStripMenuItemSetParamGroupDefaultValues.Click += new System.EventHandler(this.ToolStripMenuItemSetParamGroupDefaultValues_Click);
			// 
			// ToolStripMenuItemSetDosingEventsWeekDefaultValues
			// 
			this.ToolStripMenuItemSetDosingEventsWeekDefaultValues.Name = "ToolStripMenuItemSetDosingEventsWeekDefaultValues";
			this.ToolStripMenuItemSetDosingEventsWeekDefaultValues.Size = new System.Drawing.Size(388, 22);
			this.ToolStripMenuItemSetDosingEventsWeekDefaultValues.Text = "Set dosing events to default values";
			this.ToolStripMenuItemSetDosingEventsWeekDefaultValues.Click += new System.EventHandler(this.ToolStripMenuItemSetDosingEventsWeekDefaultValues_Click);
			// 
			// ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues
			// 
			this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Name = "ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues";
			this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Size = new System.Drawing.Size(388, 22);
			this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Text = "Set all parameters (on current tab) to default values";
			this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Click += new System.EventHandler(this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues_Click);
			// 
			// ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues
			// 
			this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Name = "ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues";
			this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Size = new System.Drawing.Size(388, 22);
			this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Text = "Set all parameters (on current tab) to default values";
			this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Click += new System.EventHandler(this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues_Click);
			// 
			// ImageListParam
			// 
			this.ImageListParam.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListParam.ImageStream")));
			this.ImageListParam.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageListParam.Images.SetKeyName(0, "INFO.ICO");
			// 
			// FormProjectGeneric
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(666, 715);
			this.Controls.Add(this.PanelMain);
			this.Name = "FormProjectGeneric";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ToolTipController.SetSuperTip(this, null);
			this.Text = "Project Generic Properties";
			((System.ComponentModel.ISupportInitialize)(this.PanelMain)).EndInit();
			this.PanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).EndInit();
			this.PanelBottom.ResumeLayout(false);
			this.PanelBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelParams)).EndInit();
			this.PanelParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TabControlParams)).EndInit();
			this.TabControlParams.ResumeLayout(false);
			this.TabPageConfig.ResumeLayout(false);
			this.TabPageParam.ResumeLayout(false);
			this.TabPageHelp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelType)).EndInit();
			this.PanelType.ResumeLayout(false);
			this.PanelType.PerformLayout();
			this.TableLayoutPanelType.ResumeLayout(false);
			this.TableLayoutPanelType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelTop)).EndInit();
			this.PanelTop.ResumeLayout(false);
			this.PanelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelControlTopRightDeveloper)).EndInit();
			this.PanelControlTopRightDeveloper.ResumeLayout(false);
			this.ContextMenuParams.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Initializes an instance of the FormProjectGeneric class.
		/// </summary>
		/// <param name="Project">Project which should be shown in the popup window.</param>
		public FormProjectGeneric( MxProject Project )
		{
			// Must run first: every following statement sets Tags, handlers or styles on controls
			// that InitializeComponent creates.
			this.InitializeComponent();

			// Maps combo box index to type item so handlers can look up the ComboBoxItemEx behind
			// a selection. The -1 index means nothing has been selected yet; a real index is
			// stored once UpdateTypeComboBoxItems or a confirmed change sets one.
			this.m_TypeComboBoxItems = new Dictionary<int,ComboBoxItemEx>();
			this.m_ComboBoxTypeLastSelectedIndex = -1;

			// A null project is rejected at once, because resource lookups, type lists and the
			// changed flags all go through m_MxProject later.
			if( Project == null ) throw new Exception( "Project == null" );
			this.m_MxProject = Project;

			// Overrides the single-cell border set in InitializeComponent; CreateView sets it
			// again from the developer ShowLayout setting.
			this.TableLayoutPanelType.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;

			// This descriptor type tells Edit_Properties_MouseWheel to swallow wheel events on the
			// type box, so scrolling over it never changes the type.
			this.ComboBoxType.Tag = new ControlDescriptor( this.ComboBoxType, ControlDescriptor.CDType.FormProjectGeneric_Stat_ComboBoxEdit_Type );
			// ComboBoxType has a ComboBoxEdit static type, so it gets the combo overload with
			// DrawItem, SelectedIndexChanged, menu and wheel handlers on top of the ones
			// InitializeComponent attached.
			this.AttachEventHandler( this.ComboBoxType );

			// The Stat_CheckEdit_Enabled descriptor routes this checkbox's EditValueChanged to
			// EnabledChanged of the input, output or slot in Edit_EditValueChanged.
			this.CheckEditEnabled.Tag = new ControlDescriptor( this.CheckEditEnabled, ControlDescriptor.CDType.FormProjectGeneric_Stat_CheckEdit_Enabled );
			this.AttachEventHandler( this.CheckEditEnabled );
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle( this.CheckEditEnabled );

			// All four item fields start null and m_Type holds its default value. One of the
			// AssignTo methods must be called before CreateView, since CreateView and UpdateView
			// switch on m_Type and dereference the matching field.
			this.m_CommonSettingsNode = null;
			this.m_Input = null;
			this.m_Output = null;
			this.m_Slot = null;

			// False lets user selections in the type box reach ComboBoxType_SelectedIndexChanged;
			// CreateView and UpdateView set it to true while they fill the box.
			this.m_SkipTypeChangedEvent = false;

			// Stays null until CreateView finds an item with a type; every later use checks for
			// null first.
			this.m_Parameters = null;

			// The config and param tables are created once here; CreateView only resets them, so
			// their descriptors and handlers survive every rebuild.
			this.InitMainTableLayouts();

			// Public flag that CreateView sets to true only after a complete run without
			// exceptions.
			this.m_CreateViewDone = false;

			// Set by the mouse handlers on right click and read by the context menu handlers; null
			// means no target is known.
			this.m_ContextMenuControlDescriptor = null;

			// Edit_Properties_BeforeShowMenu looks for an existing entry by the text of
			// ToolStripMenuItemSetParamDefaultValue, so the texts must be set before any editor
			// menu opens.
			this.ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Text = GlobalData.I.LngS( "FormProjectGeneric_ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues" );
			this.ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Text = GlobalData.I.LngS( "FormProjectGeneric_ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues" );
			this.ToolStripMenuItemSetParamGroupDefaultValues.Text = GlobalData.I.LngS( "FormProjectGeneric_ToolStripMenuItemSetParamGroupDefaultValues" );
			this.ToolStripMenuItemSetParamDefaultValue.Text = GlobalData.I.LngS( "FormProjectGeneric_ToolStripMenuItemSetParamDefaultValue" );
			this.ToolStripMenuItemSetDosingEventsWeekDefaultValues.Text = GlobalData.I.LngS( "FormProjectGeneric_ToolStripMenuItemSetDosingEventsWeekDefaultValues" );
		}

		#region Methods (public)

		/// <summary>
		/// Assigns an common settings node to the FormProjectGeneric.
		/// </summary>
		/// <param name="CommonSettingsNode">Common settings node which is assigned.</param>
		public void AssignToCommonSettingsNode( MxCommonSettingsNode CommonSettingsNode )
		{
			// A common settings node has no selectable type, so the type panel and the help tab
			// are hidden. UpdateView never disables edits for this type.
			this.m_Type = MxConstants.FormProjectGenericTypes.CommonSettingsNode;
			this.m_CommonSettingsNode = CommonSettingsNode;

			this.PanelType.Visible = false;
			this.TabPageHelp.PageVisible = false;
		}

		/// <summary>
		/// Assigns an Input to the FormProjectGeneric.
		/// </summary>
		/// <param name="Input">Input which is assigned.</param>
		public void AssignToInput( MxIO Input )
		{
			// Only records the input; the type panel stays visible, and CreateView fills it with
			// the types possible for this input number.
			this.m_Type = MxConstants.FormProjectGenericTypes.Input;
			this.m_Input = Input;
		}

		/// <summary>
		/// Assigns an Output to the FormProjectGeneric.
		/// </summary>
		/// <param name="Output">Output which is assigned.</param>
		public void AssignToOutput( MxIO Output )
		{
			// Same as AssignToInput, for the output side; CreateView and UpdateView then read
			// m_Output.
			this.m_Type = MxConstants.FormProjectGenericTypes.Output;
			this.m_Output = Output;
		}

		/// <summary>
		/// Assigns a Slot to the FormProjectGeneric.
		/// </summary>
		/// <param name="Slot">Slot which is assigned.</param>
		public void AssignToSlot( MxSlot Slot )
		{
			// Records the slot. A slot marked Fix gets a disabled type box at once, and UpdateView
			// keeps it disabled through the same Fix check.
			this.m_Type = MxConstants.FormProjectGenericTypes.Slot;
			this.m_Slot = Slot;

			// Dereferences the slot immediately, so a null slot throws here rather than later in
			// CreateView.
			if( this.m_Slot.MxDDSlot.Fix )
			{
				this.ComboBoxType.Enabled = false;
			}
		}

		/// <summary>
		/// Initializes the main table layouts used to arranged the properties.
		/// </summary>
		private void InitMainTableLayouts()
		{
			// ScrollContainerConfig
			ControlDescriptor CD = null;
			// The scroll containers carry tab-level descriptors, so a right click on empty space
			// of a tab offers "set all parameters on this tab to default" through the last branch
			// of Control_MouseUp.
			CD = new ControlDescriptor( ControlDescriptor.CDType.FormProjectGeneric_Stat_ScrollContainer_Config );
			CD.ShowContextMenuItemsForTabConfig = true;
			this.ScrollContainerConfig.Tag = CD;
			// The XtraScrollableControl overload attaches only the mouse handlers; these
			// containers never take part in focus handling.
			this.AttachEventHandler( this.ScrollContainerConfig );

			// ScrollContainerParam
			CD = new ControlDescriptor( ControlDescriptor.CDType.FormProjectGeneric_Stat_ScrollContainer_Param );
			CD.ShowContextMenuItemsForTabParam = true;
			this.ScrollContainerParam.Tag = CD;
			this.AttachEventHandler( this.ScrollContainerParam );

			// TableLayoutPanelConfig
			this.m_TableLayoutConfig = new TableLayoutPanel();
			// Styles and counts are set before the table gets its parent, so the first layout pass
			// already sees the margin rows and columns.
			this.InitTableLayoutMain( this.m_TableLayoutConfig );
			this.m_TableLayoutConfig.Parent = this.ScrollContainerConfig;
			// Dock None together with AutoSize lets the table grow with its content, so the scroll
			// container scrolls instead of squeezing the rows.
			this.m_TableLayoutConfig.Dock = System.Windows.Forms.DockStyle.None;

			// AddControlToTableLayout_AbsPos compares against this Dyn_TableLayoutPanel_Config
			// type to give its shared position panel a config-tab descriptor as well.
			CD = new ControlDescriptor( ControlDescriptor.CDType.FormProjectGeneric_Dyn_TableLayoutPanel_Config );
			CD.ShowContextMenuItemsForTabConfig = true;
			this.m_TableLayoutConfig.Tag = CD;
			this.AttachEventHandler( this.m_TableLayoutConfig );

			// TableLayoutPanelParam
			this.m_TableLayoutParam = new TableLayoutPanel();
			this.InitTableLayoutMain( this.m_TableLayoutParam );
			this.m_TableLayoutParam.Parent = this.ScrollContainerParam;
			this.m_TableLayoutParam.Dock = System.Windows.Forms.DockStyle.None;

			// The param table gets the matching param-tab flag, so right clicks on it show only
			// the param-tab reset entry.
			CD = new ControlDescriptor( ControlDescriptor.CDType.FormProjectGeneric_Dyn_TableLayoutPanel_Param );
			CD.ShowContextMenuItemsForTabParam = true;
			this.m_TableLayoutParam.Tag = CD;
			this.AttachEventHandler( this.m_TableLayoutParam );
		}

		/// <summary>
		/// Initializes main table layouts.
		/// </summary>
		private void InitTableLayoutMain( TableLayoutPanel TableLayout )
		{
			// Main table grid: columns are a 10-pixel left margin, an auto-sized label column, a
			// 10-pixel spacer and a value column taking the remaining width. Rows are a 10-pixel
			// top margin, one auto row and a 10-pixel bottom margin; the add methods insert new
			// rows before the bottom margin.
			TableLayout.Top = 0;
			TableLayout.Left = 0;
			TableLayout.AutoSize = true;
			TableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

			// With the developer ShowLayout setting the cell borders become visible; the same
			// switch appears in every table and panel this class builds.
			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
                TableLayout.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			}
			else
			{
                TableLayout.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
			}

			// Add three rows and four columns as side and page margins
			TableLayout.RowCount = 3;
			// The count of four matches the four ColumnStyles added below; labels go into column 1
			// and values into column 3 throughout the class.
			TableLayout.ColumnCount = 4;

			// The first column width is absolute and has to be 10 units.
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
			// Second column is automatically adjusted to its contents
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );

			// Space column	
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
			// Control column
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );

			// First row is margin size
			TableLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 10F ) );
			// Second and subsequent rows are automatically resized 
			TableLayout.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );

			// Last row is margin size
			TableLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
		}

		/// <summary>
		/// Controls and both style lists are cleared because InitTableLayoutMain appends styles.
		/// Without clearing them, every CreateView would stack another set of column and row styles
		/// onto the table. RowCount goes back to 3, dropping the rows added by the previous view.
		/// </summary>
		private void ResetTableLayoutMain( TableLayoutPanel TableLayout )
		{
			TableLayout.Controls.Clear();
			TableLayout.ColumnStyles.Clear();
			TableLayout.RowStyles.Clear();
			this.InitTableLayoutMain( TableLayout );
		}

		/// <summary>
		/// Initializes a table layouts used for group content.
		/// </summary>
		private void InitTableLayoutGroup( TableLayoutPanel TableLayout )
		{
			// Group tables fill their GroupControl and size to their content, so the group box
			// grows with the parameters placed inside it.
			TableLayout.Dock = DockStyle.Fill;
			TableLayout.AutoSize = true;
			TableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
                TableLayout.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			}
			else
			{
                TableLayout.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
			}

			// Same three-row scheme as the main table; AddControlToTableLayout_AutoPos and
			// AddParamToTableLayout_AutoPos insert rows before the last margin row.
			TableLayout.RowCount = 3;
			// One column more than the main table: the fifth column is a right margin, so values
			// keep a gap to the group border.
			TableLayout.ColumnCount = 5;

			// First column width is absolute
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
			// Second column is automatically adjusted to its contents
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );

			// Spacer and value column, in the same positions (2 and 3) as in the main table, so
			// the same column indexes work for both kinds of table.
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );

			// Right margin column of 10 pixels that the main table does not have.
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );

			// First row is margin size
			TableLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 10F ) );
			// All subsequent rows are automatically resized 
			TableLayout.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );

			// Bottom margin row; with IsLastItem the last child gets no margin of its own, and
			// this row supplies the gap to the group border.
			TableLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
		}

		/// <summary>
		/// Initializes a table layouts used for parameter values.
		/// </summary>
		private void InitTableLayoutParamValue( TableLayoutPanel TableLayout )
		{
			// One-row table holding an edit control, its unit label and its hint icon side by
			// side. AddParamValueToTableLayout fills the cells left to right with its TL_Col
			// counter, so elements that are absent leave no gaps.
			TableLayout.Dock = DockStyle.Fill;
			TableLayout.AutoSize = true;
			TableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
                TableLayout.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			}
			else
			{
                TableLayout.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
			}

			// One row and three auto-sized columns; the widths follow the edit control, the unit
			// text and the icon.
			TableLayout.RowCount = 1;
			TableLayout.ColumnCount = 3;

			// Control
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			// Unit
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			// Hint
			TableLayout.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );

			// One row
			TableLayout.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
		}

		/// <summary>
		/// Adds a control element (used for purposes like adding source). If Left and Top are specified the element
		/// will be placed somewhere relative to the upper left corner of the parent panel. This panel will
		/// be placed in the table layout. If Left and Top are set to MxConstants.GuiPosition_Undefined
		/// the element will be automatically placed below the last element.
		/// </summary>
		/// <param name="TableLayout">Is the table layout where the control should be placed.</param>
		/// <param name="C">Control which is placed in the table layout.</param>
		/// <param name="Left">Defines the X coordinate (relative to the upper left corner of the parent panel).</param>
		/// <param name="Top">Defines the Y coordinate (relative to the upper left corner of the parent panel).</param>
		private void AddControlToTableLayout_AbsPos( TableLayoutPanel TableLayout, Control C, int Left, int Top )
		{
			// All absolutely positioned items of one table share one PanelControl in cell (1,1)
			// spanning columns 1 to 3. The auto-position methods never use row 1: with three
			// initial rows the first inserted row has index 2. That keeps the cell free for this
			// panel.
			ControlDescriptor CD = null;
			Control C_1 = TableLayout.GetControlFromPosition( 1, 1 );
			PanelControl P = null;

			// The first absolute item of a table finds the cell empty and creates the shared
			// panel; later calls reuse it.
			if( C_1 == null )
			{
				// This is the very first element
				P = new PanelControl();
				P.Padding = new Padding( 0 );
				// The 10-pixel bottom margin separates the absolute area from the first auto row
				// below it.
				P.Margin = new Padding( 0, 0, 0, 10 );

				TableLayout.Controls.Add( P, 1, 1 );
				// Spanning three columns gives the panel the label, spacer and value columns, so
				// positions are measured across the full table width.
				TableLayout.SetColumnSpan( P, 3 );
				P.Dock = DockStyle.Fill;
				P.AutoSize = true;

				if( GlobalData.I.AppDeveloperSettings_ShowLayout )
				{
					P.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
				}
				else
				{
					P.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
				}

				// The panel inherits the tab-level flag of its table, so right clicks on empty
				// spots inside it still offer the reset entry for that tab.
				if( (TableLayout.Tag != null) )
				{
					// The check is by type name, so other Tag objects pass through untouched and
					// leave the panel without a descriptor.
					if( TableLayout.Tag.GetType().Name == "ControlDescriptor" )
					{
						ControlDescriptor CD2 = (ControlDescriptor)TableLayout.Tag;

						if( CD2.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_TableLayoutPanel_Config )
						{
							CD = new ControlDescriptor( ControlDescriptor.CDType.FormProjectGeneric_Dyn_PanelControl_AbsPos_Config );
							CD.ShowContextMenuItemsForTabConfig = true;
							P.Tag = CD;					
						}

						if( CD2.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_TableLayoutPanel_Param )
						{
							CD = new ControlDescriptor( ControlDescriptor.CDType.FormProjectGeneric_Dyn_PanelControl_AbsPos_Param );
							CD.ShowContextMenuItemsForTabParam = true;
							P.Tag = CD;					
						}					
					}
				}
				this.AttachEventHandler( P );
			}
			else
			{
				// The cast relies on cell (1,1) being reserved for this panel, which holds as long
				// as auto rows start at index 2.
				P = (PanelControl)C_1;
			}

			// Shift elements down
			if( Left == MxConstants.GuiPosition_Undefined ) Left = 0;
			// An undefined Y places the item below everything already there: a panel 120 pixels
			// high puts the new item at Top 130. The height is read before the item joins, and
			// AutoSize then grows the panel around it.
			if( Top == MxConstants.GuiPosition_Undefined ) Top = P.Height + 10;

			C.Left = Left;
			C.Top = Top;
			// Setting Parent after Left and Top places the control at its final position in one
			// step.
			C.Parent = P;
			// BringToFront makes the item added last draw on top where absolute positions overlap.
			C.BringToFront();
		}

		/// <summary>
		/// Adds a control element to the table layout.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="C">Control which should be added.</param>
		private void AddControlToTableLayout_AutoPos( TableLayoutPanel TableLayout, Control C )
		{
			// Appends a row before the bottom margin: RowCount 3 becomes 4, the AutoSize style
			// goes in at index 2, and the control lands in row 2. The next call uses row 3, and so
			// on, while the margin row stays last.
			TableLayout.RowCount += 1;
			TableLayout.RowStyles.Insert( TableLayout.RowCount - 2, new RowStyle( SizeType.AutoSize ) );
			TableLayout.Controls.Add( C, 1, TableLayout.RowCount - 2 );
			// Spanning three columns lets a group or dosing block use the full width, not just the
			// label column.
			TableLayout.SetColumnSpan( C, 3 );
		}

		/// <summary>
		/// Adds a Module Input / Output to a table layout controller.
		/// If positions are defined the element is added somewhere relative to the upper left panel corner,
		/// otherwise it's added automatically.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="ModuleIO">Is the Module IO which should be added to a table layout.</param>
		private void AddModuleIOToTableLayout( MxModuleIOBase ModuleIO, TableLayoutPanel TableLayout )
		{
			// The definition's GUI position decides: a defined position goes into the shared
			// absolute panel, otherwise the IO gets its own label/value row.
			if( ModuleIO.MxDDModuleIO.GuiPosition.IsPosDefined() )
			{
				this.AddModuleIOToTableLayout_AbsPos( TableLayout, ModuleIO, ModuleIO.MxDDModuleIO.GuiPosition.X, ModuleIO.MxDDModuleIO.GuiPosition.Y );
			}
			else
			{
				this.AddModuleIOToTableLayout_AutoPos( TableLayout, ModuleIO );
			}
		}

		/// <summary>
		/// Adds a Module Input / Output to a table layout controller. The Module IO is added automatically.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="ModuleIO">Is the Module IO which should be added to a table layout.</param>
		private void AddModuleIOToTableLayout_AutoPos( TableLayoutPanel TableLayout, MxModuleIOBase ModuleIO )
		{
			// Same row insertion as AddControlToTableLayout_AutoPos: the new row sits just before
			// the bottom margin.
			TableLayout.RowCount += 1;
			TableLayout.RowStyles.Insert( TableLayout.RowCount - 2, new RowStyle( SizeType.AutoSize ) );

			// The caption goes into column 1 and the combo box into column 3 of the same new row.
			LabelControl LblControl = this.AddLabelToTableLayout( TableLayout, 1, TableLayout.RowCount - 2, ModuleIO.MxDDModuleIO.Caption );
			// The label joins the IO's GuiElements so UpdateViewModuleIO can toggle it together
			// with the value control.
			ModuleIO.GuiElements.Add( new MxProjectGuiElement( LblControl, true, false ) );

			// A 10-pixel bottom margin spaces consecutive auto rows; the absolute variant passes 0
			// because it is positioned by pixel values.
			int MarginBottom = 10;
			this.AddModuleIOValueToTableLayout( TableLayout, 3, TableLayout.RowCount - 2, ModuleIO, MarginBottom );
		}

		/// <summary>
		/// Adds a Module Input / Output to a table layout controller with a defined absolute position.
		/// </summary>
		/// <param name="TableLayout">TableLayout where the element is inserted.</param>
		/// <param name="ModuleIO">Is the Module IO which should be added to a table layout.</param>
		/// <param name="Left">X Position of the element.</param>
		/// <param name="Top">Y Position of the element.</param>
		private void AddModuleIOToTableLayout_AbsPos( TableLayoutPanel TableLayout, MxModuleIOBase ModuleIO, int Left, int Top )
		{
			// Builds a mini table (label, 10-pixel spacer, value) that acts as one unit inside the
			// shared absolute panel at the given X and Y.
			TableLayoutPanel TL = new TableLayoutPanel();
			TL.AutoSize = true;
			TL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			TL.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;

			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
                TL.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			}
			else
			{
                TL.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
			}

			TL.RowCount = 1;
			TL.ColumnCount = 3;

			// Control Name
			TL.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			// Space
			TL.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
			// Value
			TL.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );

			// One row
			TL.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );

			// The mini table is registered in the IO's GuiElements before its content, so toggling
			// the IO affects the whole block.
			ModuleIO.GuiElements.Add( new MxProjectGuiElement( TL, true, false ) );

			// The label goes into cell (0,0), left of the spacer column.
			LabelControl LblControl = this.AddLabelToTableLayout( TL, 0, 0, ModuleIO.MxDDModuleIO.Caption );

			int MarginBottom = 0;
			// Column 2 is the value column after the spacer; no bottom margin, since the block is
			// placed by pixel values.
			this.AddModuleIOValueToTableLayout( TL, 2, 0, ModuleIO, MarginBottom );

			// The finished block is handed to the shared panel of the outer table at the
			// definition's coordinates.
			this.AddControlToTableLayout_AbsPos( TableLayout, TL, Left, Top );
		}

		/// <summary>
		/// Adds a LabelControl for the Module Input / Output value to a table layout.
		/// </summary>
		/// <param name="TableLayout">TableLayout where the element is inserted.</param>
        /// <param name="Col">Column number depends on column span.</param>
        /// <param name="Row">Row number depends on row span.</param>
		/// <param name="ModuleIO">Is the Module IO which should be added to a table layout.</param>
        /// <param name="MarginBottom">Defines the bottom margin [px]. The top margin is adjusted automatically.</param>
		private void AddModuleIOValueToTableLayout( TableLayoutPanel TableLayout, int Col, int Row, MxModuleIOBase ModuleIO, int MarginBottom )
		{
			// A defined hint is the only reason for a wrapper: then the combo box and the info
			// icon share a panel, otherwise the combo box goes into the cell alone.
			bool OtherUIElementVisible = false;
			if( ModuleIO.MxDDModuleIO.Hint.IsDefined() ) OtherUIElementVisible = true;
		
			PanelControl P = null;
			if( OtherUIElementVisible)
			{
				P = new PanelControl();
				P.Padding = new Padding( 0 );
				P.Margin = new Padding( 0 );
				if( GlobalData.I.AppDeveloperSettings_ShowLayout )
				{
					P.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
				}
				else
				{
					P.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
				}
				// The wrapper is registered so hiding the IO hides combo box and icon together.
				ModuleIO.GuiElements.Add( new MxProjectGuiElement( P, true, false ) );
			}
			
			ComboBoxEdit C = new ComboBoxEdit();
			C.Padding = new Padding( 0 );
			C.Margin = new Padding( 0, 0, 0, MarginBottom );
			
			C.Left = 0;
			C.Top = 0;
			// The fixed 200-pixel start width can only grow: ResizeComboBoxEdit widens the box to
			// fit its items but never narrows it.
			C.Width = 200;

			if( OtherUIElementVisible )
			{
				C.Parent = P;
				// Inside the wrapper the combo box is registered with different flags than the
				// bare case below, because the wrapper already covers part of the toggling.
				ModuleIO.GuiElements.Add( new MxProjectGuiElement( C, false, true ) );
			}
			else
			{
				ModuleIO.GuiElements.Add( new MxProjectGuiElement( C, true, true ) );
			}

			// Module IOs always belong to the configuration tab; CreateView likewise adds them
			// only to the config table.
			ModuleIO.TabPage = this.TabPageConfig;
			ModuleIO.EditControl = C;

			// With the text editor disabled the user can only pick an entry from the list, so
			// every accepted value has a data link descriptor behind it.
			C.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// Shows the caption of the current link before the list is filled, so the box shows
			// the stored choice even if it is missing from the new list.
			C.Text = ModuleIO.DataLinkDescriptor.Caption;

			// The descriptor carries the IO. Edit_EditValueChanged uses the selected index into
			// the descriptor's DataLinkDescriptorList, which UpdateModuleIOComboBoxItems fills in
			// the same order as the items.
			ControlDescriptor CD = new ControlDescriptor( C, ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_ModuleIO, ModuleIO );
			C.Tag = CD;

			// Fill drop down list
			this.UpdateModuleIOComboBoxItems( C, CD );

			// Items are filled before the handlers are attached, so filling the list raises no
			// edit events.
			this.AttachEventHandler( C );
		
			// Tool tip
			if( ModuleIO.MxDDModuleIO.Hint.IsDefined() )
			{
				PictureBox PBox = new PictureBox();
				PBox.Padding = new Padding( 0 );
				PBox.Margin = new Padding( 0 );
				PBox.Image = this.ImageListParam.Images[0];
				PBox.SizeMode = PictureBoxSizeMode.AutoSize;
				// The icon is placed after the list is filled and the box resized, so C.Width is
				// already final and the icon sits 2 pixels to its right.
				PBox.Top = C.Top + 2;
				PBox.Left = C.Width + 2;
				PBox.Parent = P;
				// The hint text is shown by ToolTipController when the mouse rests on the icon.
				this.ToolTipController.SetToolTip( PBox, ModuleIO.MxDDModuleIO.Hint.Value() );
			}
		
			// P exists exactly when a hint is defined, so either the wrapper or the bare combo box
			// occupies the cell.
			if( P != null )
			{
				P.AutoSize = true;
				TableLayout.Controls.Add( P, Col, Row );
			}
			else
			{
				TableLayout.Controls.Add( C, Col, Row );
			}
		}

		/// <summary>
		/// Adds a parameter to a table layout.
		/// </summary>
		/// <param name="P">Parameter which should be added.</param>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="IsLastItem">Attribute IsLastItem is set to True if the element is the last element in the group.</param>
		private void AddParamToTableLayout( MxParameter P, TableLayoutPanel TableLayout, bool IsLastItem )
		{
			// A defined GUI position sends the parameter into the shared absolute panel; otherwise
			// it gets its own row and honours IsLastItem.
			if( P.MxDDParameter.GuiPosition.IsPosDefined() )
			{
				this.AddParamToTableLayout_AbsPos( TableLayout, P, P.MxDDParameter.GuiPosition.X, P.MxDDParameter.GuiPosition.Y );
			}
			else
			{
				this.AddParamToTableLayout_AutoPos( TableLayout, P, IsLastItem );
			}
		}

		/// <summary>
		/// Adds a parameter to a table layout.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="P">Parameter which should be added.</param>
		/// <param name="IsLastItem">Attribute IsLastItem is set to True if the element is the last element in the group.</param>
		private void AddParamToTableLayout_AutoPos( TableLayoutPanel TableLayout, MxParameter P, bool IsLastItem )
		{
			// Row insertion before the bottom margin, as in AddControlToTableLayout_AutoPos.
			TableLayout.RowCount += 1;
			TableLayout.RowStyles.Insert( TableLayout.RowCount - 2, new RowStyle( SizeType.AutoSize ) );

			// Label control
			LabelControl LblControl = this.AddLabelToTableLayout( TableLayout, 1, TableLayout.RowCount - 2, P.MxDDParameter.Caption );
			// The label joins the parameter's GuiElements so it is hidden together with the value
			// control.
			P.GuiElements.Add( new MxProjectGuiElement( LblControl, true, false ) );

			// The label descriptor has no control but carries the parameter, so a right click on
			// the caption opens the "set parameter to default" menu in Control_MouseUp.
			ControlDescriptor CD = new ControlDescriptor( null, ControlDescriptor.CDType.FormProjectGeneric_Dyn_LabelControl_Param, P );
			LblControl.Tag = CD;

			this.AttachEventHandler( LblControl );

			// Dynamic input control
			int MarginBottom = 10;
			// The last child of a group gets no bottom margin; the group table's margin row
			// supplies the gap to the border.
			if( IsLastItem ) MarginBottom = 0;
			// The value control goes into column 3 of the same new row.
			this.AddParamValueToTableLayout( TableLayout, 3, TableLayout.RowCount - 2, P, MarginBottom );
		}

		/// <summary>
		/// Adds a parameter to a table layout.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="P">Parameter which should be added.</param>
        /// <param name="Left">X Position of the element.</param>
        /// <param name="Top">Top = Y Position of the element.</param>
		private void AddParamToTableLayout_AbsPos( TableLayoutPanel TableLayout, MxParameter P, int Left, int Top )
		{
			// Builds a label/spacer/value block like AddModuleIOToTableLayout_AbsPos; it is placed
			// by pixel values inside the shared panel.
			TableLayoutPanel TL = new TableLayoutPanel();
			TL.AutoSize = true;
			TL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			TL.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;

			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
                TL.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			}
			else
			{
                TL.CellBorderStyle =
                    System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
			}

			TL.RowCount = 1;
			TL.ColumnCount = 3;

			// Control Name
			TL.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			// Space
			TL.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
			// Value
			TL.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );

			// One row
			TL.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );

			// The block is registered first, so hiding the parameter hides label and value
			// together.
			P.GuiElements.Add( new MxProjectGuiElement( TL, true, false ) );

			LabelControl LblControl = this.AddLabelToTableLayout( TL, 0, 0, P.MxDDParameter.Caption );

			// Same label descriptor as in the auto-position variant, so the right-click reset
			// works for absolutely placed parameters too.
			ControlDescriptor CD = new ControlDescriptor( null, ControlDescriptor.CDType.FormProjectGeneric_Dyn_LabelControl_Param, P );
			LblControl.Tag = CD;
			this.AttachEventHandler( LblControl );

			// Column 2 after the spacer and a bottom margin of 0, since vertical spacing comes
			// from the definition's coordinates.
			this.AddParamValueToTableLayout( TL, 2, 0, P, 0 );

			this.AddControlToTableLayout_AbsPos( TableLayout, TL, Left, Top );
		}

		/// <summary>
		/// Adds a LabelControl to a table layout.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
        /// <param name="Col">Column number depends on column span.</param>
        /// <param name="Row">Row number depends on row span.</param>
        /// <param name="Caption">MxDDMultilingualItemBase defines the caption of the element.</param>
		/// <returns></returns>
		private LabelControl AddLabelToTableLayout( TableLayoutPanel TableLayout, int Col, int Row, MxDDMultilingualItemBase Caption )
		{
			// Builds the caption and appends a colon only when the text is not empty: "Speed"
			// becomes "Speed:", while an empty caption stays empty and shows no stray colon.
			string LblCaption = "";
			LabelControl LblControl = new LabelControl();
			// A 3-pixel top margin lines the label text up with the text inside the edit control
			// in the next cell.
			LblControl.Margin = new Padding( 0, 3, 0, 0 );

			// Multiline plain-text captions use the variant with line breaks, so the label can
			// span several lines and the auto row grows with it.
			if( Caption.IsPlainTextMultiline() )
			{
				LblCaption = Caption.ValueWithLineBreaks();
			}
			else
			{
				LblCaption = Caption.Value();
			}

			if( LblCaption != "" )
			{
				LblCaption += ":";
			}

			LblControl.Text = LblCaption;
			// The label is placed here and also returned, so callers can add it to GuiElements and
			// give it a descriptor.
			TableLayout.Controls.Add( LblControl, Col, Row );

			return LblControl;
		}

		/// <summary>
		/// Adds a parameter value control to a table layout.
		/// </summary>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
        /// <param name="Col">Column number depends on column span.</param>
        /// <param name="Row">Row number depends on row span.</param>
		/// <param name="P">Parameter which should be added.</param>
        /// <param name="MarginBottom">Defines the bottom margin [px]. The top margin is adjusted automatically.</param>
		private void AddParamValueToTableLayout( TableLayoutPanel TableLayout, int Col, int Row, MxParameter P, int MarginBottom )
		{
			// Chooses the editor (combo box or text edit) for a parameter. It wraps the editor in
			// a panel with a one-row table whenever a unit or a hint has to sit next to it.
			bool OtherUIElementVisible = false;
			int TL_Col = 0;

			// Tooltip
			if( P.MxDDParameter.Hint.IsDefined() || P.MxDDParameter.ParameterUnit != null)
			{
				// Both a hint and a unit need extra cells, so either one creates the wrapper.
				OtherUIElementVisible = true;
			}

			// Control
			PanelControl P2 = null;
			TableLayoutPanel TL = null;
			if( OtherUIElementVisible )
			{
				P2 = new PanelControl();
				P2.Padding = new Padding( 0 );
				P2.Margin = new Padding( 0 );

				if( GlobalData.I.AppDeveloperSettings_ShowLayout )
				{
					P2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
				}
				else
				{
					P2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
				}

				// The inner table is parented to P2 before InitTableLayoutParamValue gives it its
				// three auto-sized columns.
				TL = new TableLayoutPanel();
				TL.Parent = P2;
				this.InitTableLayoutParamValue( TL );
				// The wrapper is registered so hiding the parameter hides editor, unit and icon
				// together.
				P.GuiElements.Add( new MxProjectGuiElement( P2, true, false ) );
			}

			Control C = null;
			// A combo box serves List and Unit parameters and Float parameters with a step, whose
			// allowed values UpdateParameterComboBoxItems enumerates. Every other type gets a free
			// text edit whose keys Edit_KeyPress checks.
			if( P.MxDDParameter.Type == MxConstants.ParameterTypes.List || P.MxDDParameter.Type == MxConstants.ParameterTypes.Unit ||
				(P.MxDDParameter.Type == MxConstants.ParameterTypes.Float && P.MxDDParameter.ParameterValueStep != null) )
			{
				ComboBoxEdit C2 = new ComboBoxEdit();
				C = C2;
				C2.Padding = new Padding( 0 );
				C2.Margin = new Padding( 0, 0, 0, MarginBottom );
				C2.Left = 0;
				C2.Top = 0;
				C2.Width = 100;

				if( OtherUIElementVisible )
				{
					// TL_Col moves on after each element, so editor, unit and icon take columns 0,
					// 1 and 2 in that order.
					TL.Controls.Add( C2, TL_Col, 0 );
					TL_Col++;
				}

				C2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
				// Shows the caption of the current value before the list is built, so the box
				// displays the stored value even if the list omits it.
				C2.Text = P.GetParamValueCaption();

				ControlDescriptor CD = new ControlDescriptor( C2, ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_Param, P );
				C2.Tag = CD;

				// Fill drop down list
				this.UpdateParameterComboBoxItems( C2, CD, false );

				this.AttachEventHandler( C2 );
			}
			else
			{
				TextEdit C2 = new TextEdit();
				C = C2;
				C2.Padding = new Padding( 0 );
				C2.Margin = new Padding( 0, 0, 0, MarginBottom );
				C2.Left = 0;
				C2.Top = 0;
				C2.Width = 100;

				if( OtherUIElementVisible )
				{
					TL.Controls.Add( C2, TL_Col, 0 );
					TL_Col++;
				}

				// The text edit shows the raw stored value; ResizeTextEdit then widens it to fit,
				// up to 500 pixels.
				C2.Text = P.Value;
				this.ResizeTextEdit( C2 );

				// The descriptor type makes Edit_KeyPress check the keys and Edit_EditValueChanged
				// write every change back to the parameter.
				C2.Tag = new ControlDescriptor( C2, ControlDescriptor.CDType.FormProjectGeneric_Dyn_TextEdit_Param, P );
				this.AttachEventHandler( C2 );
			}

			// Set Source
			P.GuiElements.Add( new MxProjectGuiElement( C, true, true ) );
			// LABEL parameters get no tab page; CreateView places their controls in row 3 of the
			// type panel instead.
			if( P.MxDDParameter.IsParameterLABEL )
			{
				// Will not be displayed
			}
			else
			{
				// Both source flags are checked in turn, so a parameter marked for both files ends
				// up on the param tab.
				if( P.MxDDParameter.AccessPathInfo.SourceIsConfigFile )
				{
					P.TabPage = this.TabPageConfig;
				}
				if( P.MxDDParameter.AccessPathInfo.SourceIsParamFile )
				{
					P.TabPage = this.TabPageParam;
				}
			}
			// The cast holds because both editor kinds created above derive from BaseEdit.
			P.EditControl = (BaseEdit)C;

			// PanelControl 2 - Add unit label, if needed
			if( P.MxDDParameter.ParameterUnit != null )
			{
				// The unit label shows the unit text from the definition; the top margin of 3
				// lines it up with the editor text.
				LabelControl LblControl = new LabelControl();
				LblControl.Margin = new Padding( 5, 3, 0, 0 );
				LblControl.Text = P.MxDDParameter.ParameterUnit.Unit;

				// A non-null unit already made OtherUIElementVisible true, so the label always
				// goes into the inner table here.
				if( OtherUIElementVisible )
				{
					TL.Controls.Add( LblControl, TL_Col, 0 );
					TL_Col++;
				}

				// Only units whose text comes from a defined value descriptor are stored in
				// LabelUnit; UpdateViewParameter rewrites their text on every update.
				if(P.MxDDParameter.ParameterUnit != null )
				{
					if(P.MxDDParameter.ParameterUnit.UseDefinedValueDescriptor != null)
					{
						// Will be updated by UpdateView
						P.LabelUnit = LblControl;
					}
				}
			}

			// Device tool tip
			if( P.MxDDParameter.Hint.IsDefined() )
			{
				PictureBox PBox2 = new PictureBox();
				PBox2.Image = this.ImageListParam.Images[0];
				PBox2.SizeMode = PictureBoxSizeMode.AutoSize;
				
				PBox2.Margin = new Padding( 5, 2, 0, 0 );
				
				// TL is not null here because a defined hint set OtherUIElementVisible, which
				// created the inner table.
				TL.Controls.Add( PBox2, TL_Col, 0 );
				TL_Col++;

				// Multiline hints use the line-break variant so the tooltip keeps their layout.
				if( P.MxDDParameter.Hint.IsPlainTextMultiline() )
				{
					this.ToolTipController.SetToolTip( PBox2, P.MxDDParameter.Hint.ValueWithLineBreaks() );
				}
				else
				{
					this.ToolTipController.SetToolTip( PBox2, P.MxDDParameter.Hint.Value() );
				}
			}

			// Panel control
			if( OtherUIElementVisible && P2 != null )
			{
				// The wrapper auto-sizes around its inner table and fills the cell; without a
				// wrapper the bare editor goes into the cell.
				P2.AutoSize = true;
				TableLayout.Controls.Add( P2, Col, Row );
			}
			else
			{
				TableLayout.Controls.Add( C, Col, Row );
			}
		}

		/// <summary>
		/// Adds a group of parameters to a table layout.
		/// </summary>
		/// <param name="PG">Parameter group which should be added.</param>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="IsLastItem">Attribute IsLastItem is set to True if the element is the last element in the group.</param>
		private void AddParamGroupToTableLayout( MxParameterGroup PG, TableLayoutPanel TableLayout, bool IsLastItem )
		{
			// Nests an outer panel, a GroupControl and an inner table. These three become
			// GuiElements[0], [1] and [2] in that order, which UpdateViewParameterGroup reads by
			// index, so the three Add calls must keep their order. The children are then added
			// recursively.
			int MarginBottom = 10;
			if( IsLastItem ) MarginBottom = 0;

			PanelControl P = new PanelControl();
			P.Padding = new Padding( 0 );
			P.Margin = new Padding( 0 );
			P.AutoSize = true;
			P.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
				P.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			}
			else
			{
				P.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			}
			// GuiElements[0]: the outer panel that sits in the parent table's cell.
			PG.GuiElements.Add( new MxProjectGuiElement( P, true, false ) );

			GroupControl G = new GroupControl();
			G.Padding = new Padding( 0 );
			G.Margin = new Padding( 0, 0, 0, MarginBottom );

			G.Left = 0;
			G.Top = 0;
			G.AutoSize = true;
			G.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			G.Parent = P;

			// The group caption is shown in the frame header.
			G.Text = PG.MxDDParameterGroup.Caption.Value();

			// GuiElements[1]: the group frame.
			PG.GuiElements.Add( new MxProjectGuiElement( G, false, false ) );
			// Kept on the group object so code working with the model can reach its frame.
			PG.GroupControl = G;

			// A right click on the group frame offers "set parameter group to default values"
			// because the descriptor carries the group.
			ControlDescriptor CD = new ControlDescriptor( null, ControlDescriptor.CDType.FormProjectGeneric_Dyn_GroupControl_ParamGroup, PG );
			G.Tag = CD;
			this.AttachEventHandler( G );

			TableLayoutPanel TL = new TableLayoutPanel();
			TL.Parent = G;
			this.InitTableLayoutGroup( TL );
			// GuiElements[2]: the table holding the children.
			PG.GuiElements.Add( new MxProjectGuiElement( TL, false, false ) );

			// The inner table also carries the group, so right clicks on empty cells inside the
			// group reach the same menu entry.
			CD = new ControlDescriptor( null, ControlDescriptor.CDType.FormProjectGeneric_Dyn_TableLayoutPanel_ParamGroup, PG );
			TL.Tag = CD;
			this.AttachEventHandler( TL );

			// A positioned group goes into the parent's shared absolute panel; otherwise it takes
			// a new row.
			if( PG.MxDDParameterGroup.GuiPosition.IsPosDefined() )
			{
				this.AddControlToTableLayout_AbsPos( TableLayout, P, PG.MxDDParameterGroup.GuiPosition.X, PG.MxDDParameterGroup.GuiPosition.Y );
			}
			else
			{
				this.AddControlToTableLayout_AutoPos( TableLayout, P );
			}

			// Counts the children to mark the last one: with three children Last becomes true only
			// on the third, which then gets no bottom margin.
			int Cnt = 0;
			bool Last = false;
			foreach( KeyValuePair<string,MxParameterBase> Pair in PG.ParameterCollection )
			{
				Cnt++;
				if( Cnt == PG.ParameterCollection.Count ) Last = true;

				// Dispatch by runtime type name; children of any other type are skipped.
				if( Pair.Value.GetType().Name == "MxParameter" )
				{
					this.AddParamToTableLayout( (MxParameter)Pair.Value, TL, Last );
				}
				else if( Pair.Value.GetType().Name == "MxParameterGroup" )
				{
					// Nested groups recurse with the inner table as their parent, so groups can be
					// nested to any depth.
					this.AddParamGroupToTableLayout( (MxParameterGroup)Pair.Value, TL, Last );
				}
				else if( Pair.Value.GetType().Name == "MxParameterDosingEvents" )
				{
					this.AddDosingEventsToTableLayout( (MxParameterDosingEvents)Pair.Value, TL, Last );
				}

			}
		}

		/// <summary>
		/// Adds a group of dosing events to a table layout.
		/// </summary>
		/// <param name="DosingEvents">Dosing events group which should be added.</param>
		/// <param name="TableLayout">Table layout where the element is inserted.</param>
		/// <param name="IsLastItem">Attribute IsLastItem is set to True if the element is the last element in the group.</param>
		public void AddDosingEventsToTableLayout( MxParameterDosingEvents DosingEvents, TableLayoutPanel TableLayout, bool IsLastItem )
		{
			// Builds the dosing schedule: one GroupControl per week, stacked vertically inside one
			// panel. Each week has seven day columns, and each day column has a day checkbox, two
			// headers, and per event an enable checkbox, a start time edit and a duration spin
			// edit. All positions are computed in pixels from the constants below.
			ControlDescriptor CD = null;

			int MarginBottom = 10;
			if( IsLastItem ) MarginBottom = 0;

			// Define dosing events source
			if( DosingEvents.MxDDParameterDosingEvents.AccessPathInfo.SourceIsConfigFile )
			{
				// Both source flags are checked, so a definition marked for both files ends up on
				// the param tab.
				DosingEvents.TabPage = this.TabPageConfig;
			}
			if( DosingEvents.MxDDParameterDosingEvents.AccessPathInfo.SourceIsParamFile )
			{
				DosingEvents.TabPage = this.TabPageParam;
			}

			// Main panel control
			PanelControl MainPanelControl = new PanelControl();
			MainPanelControl.Padding = new Padding( 0 );
			MainPanelControl.Margin = new Padding( 0 );
			MainPanelControl.AutoSize = true;
			MainPanelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

			if( GlobalData.I.AppDeveloperSettings_ShowLayout )
			{
				MainPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			}
			else
			{
				MainPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			}

			// Registering the main panel hides the whole schedule when the dosing events are not
			// visible.
			DosingEvents.GuiElements.Add( new MxProjectGuiElement( MainPanelControl, true, false ) );

			// For all weeks
			int PanelControl_Top = 0;

			// Depends on CheckBox Width
			int X_Start = 25;

			int CheckBox_Width_Day = 18;
			int DateTimeEdit_Width = 40;
			int SpinEdit_Width = 35;

			int CheckBox_Width_Day_Spacing = 1;
			int DateTimeEdit_Width_Spacing = 2;
			int Space_Per_Day = 10;

			// Width of one day column: 18 + 1 + 40 + 2 + 35 + 10 = 106 pixels.
			int W_Per_Day = CheckBox_Width_Day + CheckBox_Width_Day_Spacing +
							DateTimeEdit_Width + DateTimeEdit_Width_Spacing + SpinEdit_Width + Space_Per_Day;

			// The headers sit at 45, the first event row at 65, and each further event row 30
			// pixels lower.
			int ControlTop_Header = 45;
			int ControlTop_Events = 65;
			int ControlTop_Spacing = 30;

			foreach( KeyValuePair<int,MxDosingEventWeek> P1 in DosingEvents.Weeks )
			{
				MxDosingEventWeek Week = P1.Value;

				GroupControl GControl_Week = new GroupControl();

				// Caption is the localized word for week followed by the week's Id.
				GControl_Week.Text = GlobalData.I.LngS( "Project_DosingEvent_Week" ) + " " + Week.Id.ToString();

				GControl_Week.Padding = new Padding( 0 );
				GControl_Week.Margin = new Padding( 0, 0, 0, MarginBottom );

				GControl_Week.Left = 0;
				// Each week starts where the previous one ended plus 10 pixels, tracked in
				// PanelControl_Top.
				GControl_Week.Top = PanelControl_Top;
				// AutoSize is off because width and height are computed once all days are placed.
				GControl_Week.AutoSize = false;
				GControl_Week.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
				GControl_Week.Parent = MainPanelControl;

				// The week descriptor lets a right click on the frame offer "set dosing events to
				// default values".
				CD = new ControlDescriptor( null, ControlDescriptor.CDType.FormProjectGeneric_Dyn_GroupControl_ParamDosingEvent_Week, Week );
				GControl_Week.Tag = CD;
				this.AttachEventHandler( GControl_Week );

				// For all days				
				foreach( KeyValuePair<int,MxDosingEventDay> P2 in Week.Days )
				{
					MxDosingEventDay DayEvent = P2.Value;

					string Day = "";
					// Day Ids 1 to 7 map to localized Monday to Sunday; any other Id leaves the
					// name empty.
					switch( DayEvent.Id )
					{
						case 1: Day = GlobalData.I.LngS( "Project_DosingEvent_Monday" ); break;
						case 2: Day = GlobalData.I.LngS( "Project_DosingEvent_Tuesday" ); break;
						case 3: Day = GlobalData.I.LngS( "Project_DosingEvent_Wednesday" ); break;
						case 4: Day = GlobalData.I.LngS( "Project_DosingEvent_Thursday" ); break;
						case 5: Day = GlobalData.I.LngS( "Project_DosingEvent_Friday" ); break;
						case 6: Day = GlobalData.I.LngS( "Project_DosingEvent_Saturday" ); break;
						case 7: Day = GlobalData.I.LngS( "Project_DosingEvent_Sunday" ); break;
					}

					CheckEdit Day_CheckBox = new CheckEdit();
					DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle( Day_CheckBox );
					Day_CheckBox.Padding = new Padding( 0 );
					Day_CheckBox.Margin = new Padding( 0 );

					Day_CheckBox.Text = Day;
					Day_CheckBox.Checked = DayEvent.Enabled;

					Day_CheckBox.Properties.AutoWidth = true;

					Day_CheckBox.Top = 25;
					// Left = 25 + (Id - 1) * 106: Monday at 25, Tuesday at 131, Sunday at 661.
					Day_CheckBox.Left = X_Start + (DayEvent.Id - 1) * W_Per_Day;
					Day_CheckBox.Parent = GControl_Week;

					CD = new ControlDescriptor( Day_CheckBox, ControlDescriptor.CDType.FormProjectGeneric_Dyn_CheckEdit_ParamDosingEvent_DayEnabled, DayEvent );
					// HelpText is shown in the context help when the checkbox takes focus
					// (Edit_Enter).
					CD.HelpText = GlobalData.I.LngS( "Project_DosingEvent_Help_CheckEditDay", Day );
					Day_CheckBox.Tag = CD;

					// Kept on the day so UpdateViewParameterDosingEvents can copy the model value
					// back into this checkbox.
					DayEvent.EditControlEnabled = Day_CheckBox;
					this.AttachEventHandler( Day_CheckBox );

					// Each edit control joins the dosing events' GuiElements, so
					// UpdateViewGuiElements applies the dosing events' Editable value to it.
					DosingEvents.GuiElements.Add( new MxProjectGuiElement( Day_CheckBox, false, true ) );

					LabelControl Label_Start = new LabelControl();
					Label_Start.Padding = new Padding( 0 );
					Label_Start.Margin = new Padding( 0 );
					Label_Start.Text = GlobalData.I.LngS( "Project_DosingEvent_HeaderStart" );
					Label_Start.Top = ControlTop_Header;
					// The "start" header sits over the time edit: day left + 18 + 1.
					Label_Start.Left = Day_CheckBox.Left + CheckBox_Width_Day + CheckBox_Width_Day_Spacing;
					Label_Start.Parent = GControl_Week;

					LabelControl Label_Duration = new LabelControl();
					Label_Duration.Padding = new Padding( 0 );
					Label_Duration.Margin = new Padding( 0 );
					Label_Duration.Text = GlobalData.I.LngS( "Project_DosingEvent_HeaderDuration" );
					Label_Duration.Top = ControlTop_Header;
					// The "duration" header sits over the spin edit: day left + 19 + 40 + 2, which
					// is 61 pixels right of the day checkbox.
					Label_Duration.Left = Day_CheckBox.Left + CheckBox_Width_Day + CheckBox_Width_Day_Spacing + DateTimeEdit_Width + DateTimeEdit_Width_Spacing;
					Label_Duration.Parent = GControl_Week;

					foreach( KeyValuePair<int,MxDosingEvent> P3 in DayEvent.Events )
					{
						MxDosingEvent DosingEvent = P3.Value;

						// Event id
						if( DayEvent.Id == 1 )
						{
							LabelControl ControlEventId = new LabelControl();
							ControlEventId.Padding = new Padding( 0 );
							ControlEventId.Margin = new Padding( 0 );

							ControlEventId.Text = DosingEvent.Id.ToString() + ":";
							// Row Top = 65 + (event Id - 1) * 30: event 1 at 65, event 2 at 95,
							// event 3 at 125.
							ControlEventId.Top = ControlTop_Events + (DosingEvent.Id - 1) * ControlTop_Spacing;
							ControlEventId.Left = 10;
							ControlEventId.Parent = GControl_Week;
						}

						// Enabled
						CheckEdit DosingEventEnabled_CheckBox = new CheckEdit();
						DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle( DosingEventEnabled_CheckBox );
						DosingEventEnabled_CheckBox.Padding = new Padding( 0 );
						DosingEventEnabled_CheckBox.Margin = new Padding( 0 );

						DosingEventEnabled_CheckBox.Text = "";
						DosingEventEnabled_CheckBox.Checked = DosingEvent.Enabled;
						DosingEventEnabled_CheckBox.Width = CheckBox_Width_Day;

						// One pixel lower than the time edit in the same row, to line the box up
						// with it.
						DosingEventEnabled_CheckBox.Top = ControlTop_Events + (DosingEvent.Id - 1) * ControlTop_Spacing + 1;
						// Shares the day checkbox's left edge, so each event's checkbox sits under
						// its day's checkbox.
						DosingEventEnabled_CheckBox.Left = X_Start + (DayEvent.Id - 1) * W_Per_Day;
						DosingEventEnabled_CheckBox.Parent = GControl_Week;

						CD = new ControlDescriptor( DosingEventEnabled_CheckBox, ControlDescriptor.CDType.FormProjectGeneric_Dyn_CheckEdit_ParamDosingEvent_EventEnabled, DosingEvent );
						CD.HelpText = GlobalData.I.LngS( "Project_DosingEvent_Help_CheckEditEvent", DosingEvent.Id.ToString(), Day );
						DosingEventEnabled_CheckBox.Tag = CD;

						DosingEvent.EditControlEnabled = DosingEventEnabled_CheckBox;
						this.AttachEventHandler( DosingEventEnabled_CheckBox );

						DosingEvents.GuiElements.Add( new MxProjectGuiElement( DosingEventEnabled_CheckBox, false, true ) );

						// Start - TimeEdit

						DateEdit DosingEventStart_TimeEdit = new DateEdit();

						// An HH:mm mask makes the editor a 24-hour time field showing hours and
						// minutes.
						DosingEventStart_TimeEdit.Properties.EditMask = "HH:mm";
						DosingEventStart_TimeEdit.Properties.EditFormat.FormatString = "HH:mm";
						DosingEventStart_TimeEdit.Properties.DisplayFormat.FormatString = "HH:mm";

						// With the buttons removed there is no calendar dropdown; Edit_Spin takes
						// over spin input for scrolling.
						DosingEventStart_TimeEdit.Properties.Buttons.Clear();

						// The model supplies the start as text, which the editor parses through
						// the mask.
						DosingEventStart_TimeEdit.EditValue = DosingEvent.StartAsString;
						DosingEventStart_TimeEdit.Width = DateTimeEdit_Width;

						DosingEventStart_TimeEdit.Top = ControlTop_Events + (DosingEvent.Id - 1) * ControlTop_Spacing;
						DosingEventStart_TimeEdit.Left = Day_CheckBox.Left + CheckBox_Width_Day + CheckBox_Width_Day_Spacing;
						DosingEventStart_TimeEdit.Parent = GControl_Week;

						CD = new ControlDescriptor( DosingEventStart_TimeEdit, ControlDescriptor.CDType.FormProjectGeneric_Dyn_DateEdit_ParamDosingEvent_EventStart, DosingEvent );
						CD.HelpText = GlobalData.I.LngS( "Project_DosingEvent_Help_EditStartTime", DosingEvent.Id.ToString(), Day );
						DosingEventStart_TimeEdit.Tag = CD;

						DosingEvent.EditControlStart = DosingEventStart_TimeEdit;
						this.AttachEventHandler( DosingEventStart_TimeEdit );

						DosingEvents.GuiElements.Add( new MxProjectGuiElement( DosingEventStart_TimeEdit, false, true ) );

						// Duration - SpinEdit

						SpinEdit DosingEventDuration_SpinEdit = new SpinEdit();

						// Mask "d" accepts whole numbers only.
						DosingEventDuration_SpinEdit.Properties.EditMask = "d";

						DosingEventDuration_SpinEdit.Properties.Buttons.Clear();

						// MinValue and MaxValue come from the definition, so the editor clamps
						// every duration to that range.
						DosingEventDuration_SpinEdit.Properties.MinValue = (decimal)DosingEvents.MxDDParameterDosingEvents.DurationMin;
						DosingEventDuration_SpinEdit.Properties.MaxValue = (decimal)DosingEvents.MxDDParameterDosingEvents.DurationMax;

						DosingEventDuration_SpinEdit.Width = SpinEdit_Width;
						DosingEventDuration_SpinEdit.EditValue = DosingEvent.DurationAsString;

						DosingEventDuration_SpinEdit.Top = DosingEventStart_TimeEdit.Top;
						// Placed 2 pixels right of the 40-pixel time edit.
						DosingEventDuration_SpinEdit.Left = DosingEventStart_TimeEdit.Left + DosingEventStart_TimeEdit.Width + DateTimeEdit_Width_Spacing;
						DosingEventDuration_SpinEdit.Parent = GControl_Week;

						CD = new ControlDescriptor( DosingEventDuration_SpinEdit, ControlDescriptor.CDType.FormProjectGeneric_Dyn_SpinEdit_ParamDosingEvent_EventDuration, DosingEvent );
						CD.HelpText = GlobalData.I.LngS( "Project_DosingEvent_Help_EditDuration", DosingEvent.Id.ToString(), Day );
						DosingEventDuration_SpinEdit.Tag = CD;

						DosingEvent.EditControlDuration = DosingEventDuration_SpinEdit;
						this.AttachEventHandler( DosingEventDuration_SpinEdit );

						DosingEvents.GuiElements.Add( new MxProjectGuiElement( DosingEventDuration_SpinEdit, false, true ) );
					}
				}

				// Width = 25 + 106 * 7 = 767 pixels.
				GControl_Week.Width = X_Start + W_Per_Day * 7;
				// Height = 65 + (EventsPerDay - 1) * 30 + 35: with 3 events per day 65 + 60 + 35 =
				// 160 pixels.
				GControl_Week.Height = ControlTop_Events + (DosingEvents.MxDDParameterDosingEvents.EventsPerDay - 1) * ControlTop_Spacing + 35;
				// The next week's group goes 10 pixels below this one.
				PanelControl_Top = PanelControl_Top + GControl_Week.Height + 10;

				GControl_Week.Parent = MainPanelControl;
			}

			// The whole schedule is added as one auto row; dosing events ignore any GUI position.
			this.AddControlToTableLayout_AutoPos( TableLayout, MainPanelControl );
		}

		/// <summary>
		/// Creates the GUI for all modules which are defined in the project.
		/// </summary>
		public void CreateView()
		{
			// Set for the whole rebuild so UpdateTypeComboBoxItems can change SelectedIndex
			// without running the type change handler and its confirmation dialog.
			this.m_SkipTypeChangedEvent = true;

			try
			{
				string Caption = "";
				bool TypeEnabled = false;
				bool ShowParamPanel = false;
				bool ShowHelpTab = false;
				string ConfigImageResourceId = "";
				string ParamImageResourceId = "";
				string TypeName = "";


				// Create PanelTop and PanelType

				this.TableLayoutPanelType.SuspendLayout();
				// Removes the LABEL parameter's caption and value, which the previous run placed
				// in row 3 of the type panel at columns 1 and 3.
				this.TableLayoutPanelType.Controls.Remove( this.TableLayoutPanelType.GetControlFromPosition( 1, 3 ) );
				this.TableLayoutPanelType.Controls.Remove( this.TableLayoutPanelType.GetControlFromPosition( 3, 3 ) );

				// Create ScrollContainerConfig and ScrollContainerParam

				this.ResetTableLayoutMain( this.m_TableLayoutConfig );
				// Both main tables start empty, with their margin rows and columns restored.
				this.ResetTableLayoutMain( this.m_TableLayoutParam );

				// Collects caption, type name, panel flags, the parameter set and the image
				// resource ids for the assigned item.
				switch( this.m_Type )
				{
					case MxConstants.FormProjectGenericTypes.CommonSettingsNode:
						Caption = this.m_CommonSettingsNode.MxDDCommonSettingsNode.Caption.Value();
						ShowParamPanel = true;
						// Common settings always have parameters, so the parameter panel is shown
						// without a type check.
						this.m_Parameters = this.m_CommonSettingsNode.Parameters;

						ConfigImageResourceId = this.m_CommonSettingsNode.MxDDCommonSettingsNode.ConfigImageResId;
						ParamImageResourceId = this.m_CommonSettingsNode.MxDDCommonSettingsNode.ParamImageResId;
						break;
					case MxConstants.FormProjectGenericTypes.Input:
						// Caption reads "<group caption> / <localized input word> <number>".
						Caption = this.m_Input.MxDDIOGroup.Caption.Value() + " / " + GlobalData.I.LngS( "ProjectExplorer_NodeCaption_DeviceInput" ) + " " + this.m_Input.Number;
						// Without a type the parameter panel stays hidden and m_Parameters is not
						// assigned here; only the type panel is usable.
						if( this.m_Input.MxDDIOType != null )
						{
							TypeName = this.m_Input.MxDDIOType.Type;

							TypeEnabled = true;
							ShowParamPanel = true;
							this.m_Parameters = this.m_Input.Parameters;

							ConfigImageResourceId = this.m_Input.MxDDIOType.ConfigImageResId;
							ParamImageResourceId = this.m_Input.MxDDIOType.ParamImageResId;
						}
						// Assigning Checked raises EditValueChanged when the value differs, which
						// runs the Stat_CheckEdit_Enabled branch of Edit_EditValueChanged with the
						// model's own value.
						this.CheckEditEnabled.Checked = this.m_Input.Enabled;
						break;
					case MxConstants.FormProjectGenericTypes.Output:
						Caption = this.m_Output.MxDDIOGroup.Caption.Value() + " / " + GlobalData.I.LngS( "ProjectExplorer_NodeCaption_DeviceOutput" ) + " " + this.m_Output.Number;
						if( this.m_Output.MxDDIOType != null )
						{
							TypeName = this.m_Output.MxDDIOType.Type;

							TypeEnabled = true;
							ShowParamPanel = true;
							this.m_Parameters = this.m_Output.Parameters;

							ConfigImageResourceId = this.m_Output.MxDDIOType.ConfigImageResId;
							ParamImageResourceId = this.m_Output.MxDDIOType.ParamImageResId;
						}
						this.CheckEditEnabled.Checked = this.m_Output.Enabled;
						break;
					case MxConstants.FormProjectGenericTypes.Slot:
						Caption = this.m_Slot.MxDDSlot.Caption.Value();
						if( this.m_Slot.MxModule != null )
						{
							TypeName = this.m_Slot.MxModule.MxDDModuleType.Type;

							TypeEnabled = true;
							ShowParamPanel = true;
							this.m_Parameters = this.m_Slot.MxModule.Parameters;

							ConfigImageResourceId = this.m_Slot.MxModule.MxDDModuleType.ConfigImageResId;
							ParamImageResourceId = this.m_Slot.MxModule.MxDDModuleType.ParamImageResId;

							// The help tab appears only for module types with non-empty help text.
							if( this.m_Slot.MxModule.MxDDModuleType.Help.Value() != "" )
							{
								ShowHelpTab = true;
								if( this.m_Slot.MxModule.MxDDModuleType.Help.IsPlainTextMultiline() )
								{
									this.RichTextBoxHelp.Text = this.m_Slot.MxModule.MxDDModuleType.Help.ValueWithLineBreaks();
								}
								else
								{
									this.RichTextBoxHelp.Text = this.m_Slot.MxModule.MxDDModuleType.Help.Value();
								}
							}

							// Refreshes constants of linked objects before any control is built,
							// so value filters and units below see current definitions.
							this.m_Slot.MxModule.UpdateConstantDefinitionsOfLinkedObjects();
						}
						this.CheckEditEnabled.Checked = this.m_Slot.Enabled;
						break;
				}

				// Update autodefine constants
				if( this.m_Parameters != null )
				{
					// Recomputes constants before building, so constants the parameters define are
					// current for the lists and unit labels built below.
					this.m_Parameters.UpdateConstantDefinitions();
				}

				// Create PanelTop and PanelType
				this.LabelPanelTop.Text = Caption;
				// Update repaints the caption bar at once instead of waiting for the rebuild to
				// finish.
				this.PanelTop.Update();

				// PanelType is hidden only for common settings nodes (AssignToCommonSettingsNode).
				if( PanelType.Visible )
				{
					if( GlobalData.I.AppDeveloperSettings_ShowLayout )
					{
                        TableLayoutPanelType.CellBorderStyle =
                            System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
					}
					else
					{
                        TableLayoutPanelType.CellBorderStyle =
                            System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
					}

					// Runs while m_SkipTypeChangedEvent is true, so setting the current type does
					// not count as a user change.
					this.UpdateTypeComboBoxItems();

					if( TypeEnabled )
					{
						CheckEditEnabled.Visible = true;
						// Row 2 holds the enabled checkbox; it gets row 1's height (25) when a
						// type exists and collapses to 0 otherwise.
						TableLayoutPanelType.RowStyles[2].Height = TableLayoutPanelType.RowStyles[1].Height;
					}
					else
					{
						CheckEditEnabled.Visible = false;
						TableLayoutPanelType.RowStyles[2].Height = 0;
					}

					if( m_Parameters != null )
					{
						// Row 3 is shown only when a top-level LABEL parameter exists to fill it.
						if( m_Parameters.ExitsTopLevelParamLABEL() )
						{
							TableLayoutPanelType.RowStyles[3].Height = TableLayoutPanelType.RowStyles[1].Height;
						}
						else
						{
							TableLayoutPanelType.RowStyles[3].Height = 0;
						}
					}

					this.PanelType.Update();
				}

                // Repaints the form before the slower parameter build starts.
                this.Update();

				// Create ScrollContainerConfig and ScrollContainerParam

				this.PanelParams.Visible = false;
				this.PanelParams.SuspendLayout();

				if( ShowParamPanel )
				{

					// Device icons
					MxDDResource Resource = null;
					PictureBox Img = null;

					// Config icon
					if( ConfigImageResourceId != "" )
					{
						// The image is looked up by id and the current language; only file
						// resources are shown.
						Resource = this.m_MxProject.MxDDFile.MxDDResources.GetResource( ConfigImageResourceId,
							LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage );

						if( Resource != null )
						{
							if( Resource.Type == MxConstants.ResourceTypes.File )
							{
								Img = new PictureBox();
								// The default image serves as placeholder and as error image, and
								// exceptions from Load are dropped, so a missing or broken file
								// leaves the placeholder visible.
								Img.ErrorImage = this.ImageListDefaultImages.Images[0];
								Img.Image = this.ImageListDefaultImages.Images[0];
								Img.SizeMode = PictureBoxSizeMode.AutoSize;

								// Added at (0,0) before any other control, so the image creates
								// and opens the shared absolute panel in row 1.
								this.AddControlToTableLayout_AbsPos( this.m_TableLayoutConfig, Img, 0, 0 );

								try
								{
									// The file path is the definition file's FilePath followed
									// directly by the resource's FileName.
									Img.Load( this.m_MxProject.MxDDFile.FilePath + Resource.FileName );
								}
								catch { }
							}
						}
					}

					// Param icon
					if( ParamImageResourceId != "" )
					{
						Resource = this.m_MxProject.MxDDFile.MxDDResources.GetResource( ParamImageResourceId,
							LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage );

						if( Resource != null )
						{
							if( Resource.Type == MxConstants.ResourceTypes.File )
							{
								Img = new PictureBox();
								Img.ErrorImage = this.ImageListDefaultImages.Images[0];
								Img.Image = this.ImageListDefaultImages.Images[0];
								Img.SizeMode = PictureBoxSizeMode.AutoSize;

								this.AddControlToTableLayout_AbsPos( this.m_TableLayoutParam, Img, 0, 0 );

								try
								{
									Img.Load( this.m_MxProject.MxDDFile.FilePath + Resource.FileName );
								}
								catch { }
							}
						}
					}

					// Add Module Inputs and Outputs to TableLayoutPanel
					if( this.m_Type == MxConstants.FormProjectGenericTypes.Slot )
					{
						if( this.m_Slot.MxModule != null )
						{
							// Every module input goes to the configuration tab.
							foreach( KeyValuePair<string,MxModuleInput> Pair in this.m_Slot.MxModule.ModuleInputs )
							{
								MxModuleInput ModuleInput = Pair.Value;
								this.AddModuleIOToTableLayout( ModuleInput, this.m_TableLayoutConfig );
							}
							foreach( KeyValuePair<string,MxModuleOutput> Pair in this.m_Slot.MxModule.ModuleOutputs )
							{
								MxModuleOutput ModuleOutput = Pair.Value;
								// Outputs without data links get no controls; UpdateViewModuleIO
								// skips them through their empty GuiElements.
								if( ModuleOutput.MxDDModuleOutput.DataLinks.Count > 0 )
								{
									this.AddModuleIOToTableLayout( ModuleOutput, this.m_TableLayoutConfig );
								}
							}
						}
					}

					// Add Parameter to TableLayoutPanel
					if( this.m_Parameters != null )
					{
						// Same last-item count as in AddParamGroupToTableLayout: only the last
						// top-level entry drops its bottom margin.
						int Cnt = 0;
						bool Last = false;
						foreach( KeyValuePair<string,MxParameterBase> Pair in this.m_Parameters.ParameterCollection )
						{
							Cnt++;
							if( Cnt == this.m_Parameters.ParameterCollection.Count ) Last = true;

							// Note: It is not allowed to define gui positions for top level parameters
							if( Pair.Value.GetType().Name == "MxParameter" )
							{
								MxParameter P = (MxParameter)Pair.Value;
								TableLayoutPanel TableRef = null;

								// The table follows the source file; with both flags set the param
								// table wins, and with neither the parameter is left out.
								if( P.MxDDParameter.AccessPathInfo.SourceIsConfigFile ) TableRef = this.m_TableLayoutConfig;
								if( P.MxDDParameter.AccessPathInfo.SourceIsParamFile ) TableRef = this.m_TableLayoutParam;

								if( TableRef != null )
								{
									// A LABEL parameter is shown in row 3 of the type panel, which
									// the next CreateView clears again at its start.
									if( P.MxDDParameter.IsParameterLABEL )
									{
										this.AddLabelToTableLayout( TableLayoutPanelType, 1, 3, P.MxDDParameter.Caption );
										this.AddParamValueToTableLayout( TableLayoutPanelType, 3, 3, P, 0 );
									}
									else
									{
										this.AddParamToTableLayout( P, TableRef, Last ); 
									}
								}
							}
							else if( Pair.Value.GetType().Name == "MxParameterGroup" )
							{
								MxParameterGroup P = (MxParameterGroup)Pair.Value;
								TableLayoutPanel TableRef = null;

								if( P.MxDDParameterGroup.AccessPathInfo.SourceIsConfigFile ) TableRef = this.m_TableLayoutConfig;
								if( P.MxDDParameterGroup.AccessPathInfo.SourceIsParamFile ) TableRef = this.m_TableLayoutParam;

								// Groups are routed by their own source flags, in the same way as
								// single parameters.
								if( TableRef != null ) this.AddParamGroupToTableLayout( P, TableRef, Last );
							}
						}
					}
				}

				// Resumed on the success path here and on the failure path in the catch block, so
				// the type table is never left suspended.
				this.TableLayoutPanelType.ResumeLayout();

				// The panel is shown again only if the item has parameters or a type.
				this.PanelParams.Visible = ShowParamPanel;
				this.PanelParams.ResumeLayout();

				// Create HelpText
				this.TabPageHelp.PageVisible = ShowHelpTab;

				// Update viewers
				this.UpdateView( false );

				this.m_CreateViewDone = true;
			}
			catch( Exception ex )
			{
				// Restores the skip flag and resumes both layouts before wrapping the exception in
				// a localized error.
				this.m_SkipTypeChangedEvent = false;
				this.TableLayoutPanelType.ResumeLayout();
				this.PanelParams.ResumeLayout();
				throw new Exception( GlobalData.I.LngS( "Error_MxProjectView_ErrorCreateView" ), ex );
			}

			// Reached only on success, after UpdateView has run with the flag still true.
			this.m_SkipTypeChangedEvent = false;
		}

		/// <summary>
		/// Adds the values of the appropriate ComboBoxEdit.
		/// </summary>
		private void UpdateTypeComboBoxItems()
		{
			// Fills the type box with the possible types and selects the current one. Callers must
			// have set m_SkipTypeChangedEvent, because assigning SelectedIndex raises
			// SelectedIndexChanged.
			ComboBoxItemExList List = null;
			string CurrentType = "";

			switch( this.m_Type )
			{
				case MxConstants.FormProjectGenericTypes.CommonSettingsNode:
					break;
				case MxConstants.FormProjectGenericTypes.Input:
					List = this.m_Input.MxDDIOGroup.GetPossibleIOTypesList( this.m_Input.Number );
					if( this.m_Input.MxDDIOType != null )
					{
						CurrentType = this.m_Input.MxDDIOType.Type;
					}
					break;
				case MxConstants.FormProjectGenericTypes.Output:
					List = this.m_Output.MxDDIOGroup.GetPossibleIOTypesList( this.m_Output.Number );
					if( this.m_Output.MxDDIOType != null )
					{
						CurrentType = this.m_Output.MxDDIOType.Type;
					}
					break;
				case MxConstants.FormProjectGenericTypes.Slot:
					// Slot types come from the project, keyed by the slot's ID; input and output
					// types come from their I/O group and number.
					List = this.m_MxProject.GetPossibleModuleTypesList( this.m_Slot.MxDDSlot.ID );
					if( this.m_Slot.MxModule != null )
					{
						CurrentType = this.m_Slot.MxModule.MxDDModuleType.Type;
					}
					break;
			}

			// Clear the combobox
			this.ComboBoxType.Properties.Items.Clear();
			// The dictionary is cleared together with the items, since its keys are combo box
			// indexes.
			this.m_TypeComboBoxItems.Clear();

			// Add all possible types
			if( List != null )
			{
				// When no item matches the current type, the first entry (index 0) ends up
				// selected.
				int CurSel = 0;
				foreach( ComboBoxItemEx Item in List )
				{
					this.ComboBoxType.Properties.Items.Add( Item );
					this.m_TypeComboBoxItems.Add( this.ComboBoxType.Properties.Items.Count - 1, Item );

					// Items with an empty Tag are never taken as the current type; a matching Tag
					// sets CurSel to the index just added.
					if( Item.Tag != "" && Item.Tag == CurrentType )
					{
						CurSel = this.ComboBoxType.Properties.Items.Count - 1;
					}					
				}
				this.ComboBoxType.SelectedIndex = CurSel;
				// Remembered so a declined change can restore this index and group headers can be
				// skipped in the right direction.
				this.m_ComboBoxTypeLastSelectedIndex = CurSel;
			}
		
			// The dropdown shows at most 20 rows: 35 types give 20 rows, 4 types give 4.
			this.ComboBoxType.Properties.DropDownRows = Math.Min( 20, this.ComboBoxType.Properties.Items.Count );

			// Resize combobox edit, if needed
			this.ResizeComboBoxEdit( this.ComboBoxType );
		}

		/// <summary>
		/// Is called when the UI should be updated.
		/// If UpdateValues is set to True the DD values are also updated. This is usefull
		/// after changing the UI modus (between factory and normal view).
		/// </summary>
        /// <param name="UpdateConstantDefinitions">If the Constant Definitions should be updated</param>
		public void UpdateView( bool UpdateConstantDefinitions )
		{
			// Recomputes visibility, enabled state and values of all controls from the model
			// without rebuilding them. With true it first recomputes constant definitions.
			// Exceptions are wrapped in a localized error.
			try
			{
				MxModule Module = null;

				// ControlPanelTopRightDeveloper
				bool DeveloperMode = false;
				// The "Update View" button area is visible only at Developer access level.
				if( GlobalData.I.AccessLevel == MxConstants.AccessLevel.Developer )
				{
					DeveloperMode = true;
				}
				this.PanelControlTopRightDeveloper.Visible = DeveloperMode;

				// Update autodefine constants if needed
				if( this.m_Parameters != null )
				{
					if( UpdateConstantDefinitions )
					{
						this.m_Parameters.UpdateConstantDefinitions();
					}
				}
				
				// Update enabled state of the device
				int ConfigTab_VisibleObjectCnt = 0;
				int ParamTab_VisibleObjectCnt = 0;

				bool TypeComboBoxVisible = false;
				bool EnabledVisible = false;

				switch( this.m_Type )
				{
					case MxConstants.FormProjectGenericTypes.CommonSettingsNode:
						// Common settings are never locked as a whole; each element still follows
						// its own Editable flag.
						this.m_DisableAllEditControls = false;
						break;

					case MxConstants.FormProjectGenericTypes.Input:
						// A user whose access level reaches the definition's threshold may change
						// the type and the enabled state. Below it, a disabled item (checkbox
						// unchecked) locks all edit controls, while an enabled item stays editable
						// through its own flags.
						if( GlobalData.I.AccessLevel >= this.m_MxProject.MxDDFile.CommonDeviceSettings.AccessRightEditableIOType )
						{
							TypeComboBoxVisible = true;
							EnabledVisible = true;
						}
						if( !EnabledVisible && !this.CheckEditEnabled.Checked )
						{
							this.m_DisableAllEditControls = true;
						}
						else
						{
							this.m_DisableAllEditControls = false;
						}
						break;

					case MxConstants.FormProjectGenericTypes.Output:
						if( GlobalData.I.AccessLevel >= this.m_MxProject.MxDDFile.CommonDeviceSettings.AccessRightEditableIOType )
						{
							TypeComboBoxVisible = true;
							EnabledVisible = true;
						}
						if( !EnabledVisible && !this.CheckEditEnabled.Checked )
						{
							this.m_DisableAllEditControls = true;
						}
						else
						{
							this.m_DisableAllEditControls = false;
						}
						break;

					case MxConstants.FormProjectGenericTypes.Slot:
						// Saves the skip flag, forces it on for the refill and restores it in
						// finally, so a caller that already set it (CreateView) keeps it even if
						// the refill throws.
						bool SkipTypeChangedEvent = this.m_SkipTypeChangedEvent;
						this.m_SkipTypeChangedEvent = true;
						try
						{
							this.UpdateTypeComboBoxItems();
						}
						finally
						{
							this.m_SkipTypeChangedEvent = SkipTypeChangedEvent;
						}

						if( GlobalData.I.AccessLevel >= this.m_MxProject.MxDDFile.CommonDeviceSettings.AccessRightEditableModuleType )
						{
							// Fixed slots keep their module type: the type box stays disabled even
							// at a sufficient access level.
							if( this.m_Slot.MxDDSlot.Fix )
							{
								TypeComboBoxVisible = false;
							}
							else
							{
								TypeComboBoxVisible = true;
							}
							EnabledVisible = true;
						}
						if( !EnabledVisible && !this.CheckEditEnabled.Checked )
						{
							this.m_DisableAllEditControls = true;
						}
						else
						{
							this.m_DisableAllEditControls = false;
						}

						if( this.m_Slot.MxModule != null )
						{
							Module = this.m_Slot.MxModule;

							// Refreshes linked-object constants only when the caller asked for
							// recomputation.
							if( UpdateConstantDefinitions )
							{
								this.m_Slot.MxModule.UpdateConstantDefinitionsOfLinkedObjects();
							}
						}
						break;
				}

				// These flags set Enabled, not Visible: the type box and the checkbox stay on
				// screen but greyed out.
				this.ComboBoxType.Enabled = TypeComboBoxVisible;
				this.CheckEditEnabled.Enabled = EnabledVisible;

				// With the parameter panel hidden nothing else needs updating, and tab visibility
				// keeps its previous state.
				if( !this.PanelParams.Visible ) return;

				this.PanelParams.SuspendLayout();

				// Gui items
				if( this.m_Type == MxConstants.FormProjectGenericTypes.Slot )
				{
					if( this.m_Slot.MxModule != null )
					{
						// Module inputs
						foreach( KeyValuePair<string,MxModuleInput> Pair in this.m_Slot.MxModule.ModuleInputs )
						{
							MxModuleInput ModuleInput = Pair.Value;
							this.UpdateViewModuleIO( ModuleInput );

							// Counts visible top-level objects per tab; a tab with none is hidden
							// below.
							if( ModuleInput.Visible ) ConfigTab_VisibleObjectCnt++;
						}

						// Module outputs
						foreach( KeyValuePair<string,MxModuleOutput> Pair in this.m_Slot.MxModule.ModuleOutputs )
						{
							MxModuleOutput ModuleOutput = Pair.Value;
							this.UpdateViewModuleIO( ModuleOutput );

							if( ModuleOutput.Visible ) ConfigTab_VisibleObjectCnt++;
						}
					}
				}

				// Parameter
				if( this.m_Parameters != null )
				{
					foreach( KeyValuePair<string,MxParameterBase> Pair in this.m_Parameters.ParameterCollection )
					{
						if( Pair.Value.GetType().Name == "MxParameter" )
						{
							MxParameter Param = (MxParameter)Pair.Value;
							// UpdateViewParameter recomputes the access flags first, so Visible is
							// current when it is counted below.
							this.UpdateViewParameter( Param );

							if( Param.Visible )
							{
								if( Param.MxDDParameter.AccessPathInfo.SourceIsConfigFile )
								{
									ConfigTab_VisibleObjectCnt++;
								}

								if( Param.MxDDParameter.AccessPathInfo.SourceIsParamFile )
								{
									ParamTab_VisibleObjectCnt++;
								}
							}
						}
						else if( Pair.Value.GetType().Name == "MxParameterGroup" )
						{
							MxParameterGroup ParamGroup = (MxParameterGroup)Pair.Value;
							// Groups update their children recursively; only the group's own
							// visibility counts here.
							this.UpdateViewParameterGroup( ParamGroup );

							if( ParamGroup.Visible )
							{
								// Config or param file
								if( ParamGroup.MxDDParameterGroup.AccessPathInfo.SourceIsConfigFile )
								{
									ConfigTab_VisibleObjectCnt++;
								}

								if( ParamGroup.MxDDParameterGroup.AccessPathInfo.SourceIsParamFile )
								{
									ParamTab_VisibleObjectCnt++;
								}
							}
						}
					}
				}

				// Tab Config
				if( ConfigTab_VisibleObjectCnt > 0 )
				{
					this.TabPageConfig.PageVisible = true;
				}
				else
				{
					// Before hiding the selected tab, selection moves to the param tab if that one
					// is visible.
					if( this.TabControlParams.SelectedTabPage == this.TabPageConfig )
					{
						if( this.TabPageParam.PageVisible )
						{
							this.TabControlParams.SelectedTabPage = this.TabPageParam;
						}
					}
					this.TabPageConfig.PageVisible = false;
				}
				
				// Tab Param
				if( ParamTab_VisibleObjectCnt > 0 )
				{
					this.TabPageParam.PageVisible = true;
				}
				else
				{
					// Mirror case: selection falls back to the config tab when the param tab is
					// about to disappear.
					if( this.TabControlParams.SelectedTabPage == this.TabPageParam )
					{
						if( this.TabPageConfig.PageVisible )
						{
							this.TabControlParams.SelectedTabPage = this.TabPageConfig;
						}
					}
					this.TabPageParam.PageVisible = false;
				}

				// TabControlParams
				this.TabControlParams.Visible = TabPageConfig.PageVisible || TabPageParam.PageVisible || TabPageHelp.PageVisible;

				this.PanelParams.ResumeLayout();

			}
			catch( Exception ex )
			{
				// Keeps the original exception as inner exception under a localized message.
				throw new Exception( GlobalData.I.LngS( "Error_MxProjectView_ErrorUpdateView" ), ex );
			}
		}

		/// <summary>
		/// Updated Module IO view.
		/// </summary>
		/// <param name="IO">Module IO which should be updated.</param>
		public void UpdateViewModuleIO( MxModuleIOBase IO )
		{
			// Update access flags
			MxUtils.MxUtilities.UpdateAccessFlags( IO );

			// Update gui elements
			if( IO.GuiElements.Count == 0 ) return;
			// Outputs without data links were never laid out, so their empty list ends the method
			// above before this call.
			this.UpdateViewGuiElements( IO.GuiElements, IO.Visible, IO.Editable );
		}

		/// <summary>
		/// Updated parameter view and value.
		/// </summary>
		/// <param name="P">Parameter which should be updated.</param>
		public void UpdateViewParameter( MxParameter P )
		{
			// Update access flags
			MxUtils.MxUtilities.UpdateAccessFlags( P );

			// Update gui elements
			this.UpdateViewGuiElements( P.GuiElements, P.Visible, P.Editable );

			// Update edit control
			if( P.EditControl != null )
			{
				// Combo boxes show the caption of the value and text edits show the raw value,
				// matching how AddParamValueToTableLayout filled them.
				if( P.EditControl.GetType().Name == "ComboBoxEdit" )
				{
					P.EditControl.Text = P.GetParamValueCaption();
				}
				else if( P.EditControl.GetType().Name == "TextEdit" )
				{
					P.EditControl.Text = P.Value;
				}
				else { }
			}

			// Update unit label
			if( P.LabelUnit != null && P.Visible )
			{
				// U stays empty when no constant or unit id is found, so the label then shows
				// nothing.
				string U = "";
				if( P.MxDDParameter.ParameterUnit != null )
				{
					if( P.MxDDParameter.ParameterUnit.UseDefinedValueDescriptor != null )
					{
						// The unit id is resolved from the parameter's context: parent module,
						// parameter set and group.
						MxConstantDefinition CDef = MxUtils.MxUtilities.FindConstantDefinition(
							P.MxDDParameter.ParameterUnit.UseDefinedValueDescriptor,
							P.ParentModule, P.ParentParameters, P.ParentParameterGroup );

						if( CDef != null )
						{
							string UnitId = CDef.Value;
							if( UnitId != "" )
							{
								try
								{
									// The dictionary indexer throws for an unknown unit id; the
									// catch then shows a localized error containing that id.
									U = P.MxDDParameter.MxDDFile.MxDDUnits.Units[UnitId].Caption.Value();
								}
								catch
								{
									U = GlobalData.I.LngS( "Error_MxDD_AccessToUnitIdCaptionFailed", UnitId );
								}
							}
						}
					}
				}
				P.LabelUnit.Text = U;
			}
		}

		/// <summary>
		/// Updated parameter group view and values.
		/// </summary>
		/// <param name="PG">ParameterGroup which should be updated.</param>
		public void UpdateViewParameterGroup( MxParameterGroup PG )
		{
			// Update access flags
			MxUtils.MxUtilities.UpdateAccessFlags( PG );

			// Suspend layou
			PG.GuiElements[0].Control.SuspendLayout();
			// Indexes 0, 1 and 2 are panel, frame and inner table as added by
			// AddParamGroupToTableLayout; they are suspended outside-in here and resumed
			// inside-out below.
			PG.GuiElements[1].Control.SuspendLayout();
			PG.GuiElements[2].Control.SuspendLayout();

			// Update gui elements
			this.UpdateViewGuiElements( PG.GuiElements, PG.Visible, PG.Editable );

			// Update all parameter values
			if( PG.Visible )
			{
				// Children are updated only while the group is visible; hidden groups keep stale
				// child values until shown again.
				foreach( KeyValuePair<string,MxParameterBase> Pair in PG.ParameterCollection )
				{
					if( Pair.Value.GetType().Name == "MxParameter" )
					{
						this.UpdateViewParameter( (MxParameter)Pair.Value );
					}
					else if( Pair.Value.GetType().Name == "MxParameterGroup" )
					{
						this.UpdateViewParameterGroup( (MxParameterGroup)Pair.Value );
					}
					else if( Pair.Value.GetType().Name == "MxParameterDosingEvents" )
					{
						this.UpdateViewParameterDosingEvents( (MxParameterDosingEvents)Pair.Value );
					}
				}
			}

			// Resume layou
			PG.GuiElements[2].Control.ResumeLayout();
			// Resumed in reverse order of suspension, so each inner layout completes before its
			// container lays out.
			PG.GuiElements[1].Control.ResumeLayout();
			PG.GuiElements[0].Control.ResumeLayout();	
		}

		/// <summary>
		/// Updated dosing events view and values.
		/// </summary>
		/// <param name="DosingEvents">ParameterGroup with dosing events which should be updated.</param>
		public void UpdateViewParameterDosingEvents( MxParameterDosingEvents DosingEvents )
		{
			// Update access flags
			MxUtils.MxUtilities.UpdateAccessFlags( DosingEvents );

			// Update gui elements
			this.UpdateViewGuiElements( DosingEvents.GuiElements, DosingEvents.Visible, DosingEvents.Editable );

			// All weeks
			foreach( KeyValuePair<int,MxDosingEventWeek> P1 in DosingEvents.Weeks )
			{
				MxDosingEventWeek Week = P1.Value;

				// All days
				foreach( KeyValuePair<int,MxDosingEventDay> P2 in Week.Days )
				{
					MxDosingEventDay Day = P2.Value;
					// Copies model values into the editors. When a value differs, the editor
					// raises EditValueChanged and Edit_EditValueChanged writes the same value back
					// to the model.
					Day.EditControlEnabled.Checked = Day.Enabled;

					// All events
					foreach( KeyValuePair<int,MxDosingEvent> P3 in Day.Events )
					{
						MxDosingEvent DosingEvent = P3.Value;
						DosingEvent.EditControlEnabled.Checked = DosingEvent.Enabled;
						DosingEvent.EditControlStart.EditValue = DosingEvent.StartAsString;
						DosingEvent.EditControlDuration.EditValue = DosingEvent.DurationAsString;
					}
				}
			}
		}

		/// <summary>
		/// Updates the GUI elements.
		/// </summary>
		/// <param name="GuiElements">List of GUI elements.</param>
		/// <param name="Visible">TogglePropertyVisible.</param>
		/// <param name="Editable">TogglePropertyEnabled.</param>
		public void UpdateViewGuiElements( List<MxProjectGuiElement> GuiElements, bool Visible, bool Editable )
		{
			// Each element is toggled only for the properties its flags name: Visible follows the
			// object's visibility, and Enabled is Editable unless m_DisableAllEditControls locks
			// everything. For example, Editable true with the lock set gives a disabled control.
			foreach( MxProjectGuiElement GuiElement in GuiElements )
			{
				if( GuiElement.TogglePropertyVisible )
				{
					GuiElement.Control.Visible = Visible;
				}
				if( GuiElement.TogglePropertyEnabled )
				{
					GuiElement.Control.Enabled = Editable && !this.m_DisableAllEditControls;
				}
			}
		}

		/// <summary>
		/// Returns the PanelMain control.
		/// </summary>
		public override PanelControl GetPanelMain()
		{
			// Lets the base class reach the root panel of this content form.
			return this.PanelMain;
		}

		/// <summary>
		/// Is called when the access level has changed.
		/// </summary>
		public override void AccessLevelChanged()
		{
			// Access level changes can alter visibility, so constants are recomputed as part of
			// the refresh.
			UpdateView( true );
		}


		#endregion

		#region Methods (private)

		private void ComboBoxType_DrawItem( object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e )
		{
			try
			{
				// Custom drawing applies only to slot types, where the list contains group header
				// items.
				if( this.m_Type != MxConstants.FormProjectGenericTypes.Slot ) return;
				// Guards the dictionary lookup against indexes it has no entry for.
				if( e.Index >= this.m_TypeComboBoxItems.Count ) return;
				ComboBoxItemEx Item = this.m_TypeComboBoxItems[e.Index] as ComboBoxItemEx;
				
				// Group headers are drawn in gray, on light gray when highlighted, and marked
				// Handled so the default drawing is skipped; normal items fall through to default
				// drawing.
				if( Item.IsGroupItem )
				{
					string S = e.Item.ToString();

					if( ( e.State & DrawItemState.Selected ) != 0 )
					{
						e.Cache.FillRectangle( new SolidBrush( Color.LightGray ), e.Bounds );
						e.Cache.DrawString( S, e.Appearance.Font,
							new SolidBrush( Color.Gray ), e.Bounds, e.Appearance.GetStringFormat() );
						e.Handled = true;
						return;
					}
					else
					{
						e.Cache.DrawString( S, e.Appearance.Font,
							new SolidBrush( Color.Gray ), e.Bounds, e.Appearance.GetStringFormat() );
						e.Handled = true;
						return;
					}
				}
			}
			catch( Exception ex )
			{
				GlobalData.I.ShowError( GlobalData.I.FormMain, ex );
			}
		}

		/// <summary>
		/// Is called if the module selection was changed.
		/// </summary>
		private void ComboBoxType_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Ignores selection changes made by the form itself (CreateView, UpdateView, the
			// reverts below).
			if( this.m_SkipTypeChangedEvent ) return;

			try
			{
				// Only indexes backed by a type item are handled; any other index goes straight to
				// the rebuild.
				if( this.ComboBoxType.SelectedIndex >= 0 && this.ComboBoxType.SelectedIndex < this.m_TypeComboBoxItems.Count )
				{
					// Dialog
					DialogResult Res;
					ComboBoxItemEx Item = null;
					bool TypeWasChanged = false;
					bool ResetToDefaultValues = false;

					switch( this.m_Type )
					{
						case MxConstants.FormProjectGenericTypes.Input:

							Item = (ComboBoxItemEx)this.m_TypeComboBoxItems[this.ComboBoxType.SelectedIndex];

							if( this.m_Input.MxDDIOType != null )
							{
								// A confirmation is asked only when a type already exists. On No
								// the previous index is restored under the skip flag and the
								// method returns without rebuilding.
								Res = GlobalData.I.ShowQuestion( GlobalData.I.FormMain, GlobalData.I.LngS( "Question_Project_InputType_BeforeChange" ), false );
								if( Res == DialogResult.No )
								{
									this.m_SkipTypeChangedEvent = true;
									this.ComboBoxType.SelectedIndex = this.m_ComboBoxTypeLastSelectedIndex;
									this.m_SkipTypeChangedEvent = false;
									return;
								}
							}

							// ResetToDefaultValues becomes true when the old type (checked before
							// the swap) or the new one (checked after) has top-level parameters
							// for the param file.
							TypeWasChanged = true;
							if( this.m_Input.MxDDIOType != null )
							{
								if( this.m_MxProject.GetTopLevelParamCountForParamFile( this.m_Input.Parameters ) > 0 ) ResetToDefaultValues = true;
							}

							// The NONE entry removes the type and reports the input as disabled.
							if( Item.Tag == MxConstants.InputType_NONE )
							{
								this.m_Input.MxDDIOType = null;
                                this.m_Input.EnabledChanged( false );
							}
							else
							{
								this.m_Input.MxDDIOType = null;
								// An unknown tag leaves the type null, the same as choosing NONE
								// but without the enabled notification.
								if( this.m_Input.MxDDIOGroup.TypeCollection.ContainsKey( Item.Tag ) )
								{
									this.m_Input.MxDDIOType = this.m_Input.MxDDIOGroup.TypeCollection[Item.Tag];
								}
							}

							if( this.m_Input.MxDDIOType != null )
							{
								if( this.m_MxProject.GetTopLevelParamCountForParamFile( this.m_Input.Parameters ) > 0 ) ResetToDefaultValues = true;
							}
							// The project updates its node for this input after the type swap.
							this.m_MxProject.UpdateIONode( this.m_Input );
							break;

						case MxConstants.FormProjectGenericTypes.Output:

							Item = (ComboBoxItemEx)this.m_TypeComboBoxItems[this.ComboBoxType.SelectedIndex];

							if( this.m_Output.MxDDIOType != null )
							{
								Res = GlobalData.I.ShowQuestion( GlobalData.I.FormMain, GlobalData.I.LngS( "Question_Project_OutputType_BeforeChange" ), false );
								if( Res == DialogResult.No )
								{
									this.m_SkipTypeChangedEvent = true;
									this.ComboBoxType.SelectedIndex = this.m_ComboBoxTypeLastSelectedIndex;
									this.m_SkipTypeChangedEvent = false;
									return;
								}
							}

							TypeWasChanged = true;
							if( this.m_Output.MxDDIOType != null )
							{
								if( this.m_MxProject.GetTopLevelParamCountForParamFile( this.m_Output.Parameters ) > 0 ) ResetToDefaultValues = true;
							}

							if( Item.Tag == MxConstants.OutputType_NONE )
							{
								this.m_Output.MxDDIOType = null;
                                this.m_Output.EnabledChanged( false );
							}
							else
							{
								this.m_Output.MxDDIOType = null;
								if( this.m_Output.MxDDIOGroup.TypeCollection.ContainsKey( Item.Tag ) )
								{
									this.m_Output.MxDDIOType = this.m_Output.MxDDIOGroup.TypeCollection[Item.Tag];
								}
							}

							if( this.m_Output.MxDDIOType != null )
							{
								if( this.m_MxProject.GetTopLevelParamCountForParamFile( this.m_Output.Parameters ) > 0 ) ResetToDefaultValues = true;
							}
							this.m_MxProject.UpdateIONode( this.m_Output );
							break;

						case MxConstants.FormProjectGenericTypes.Slot:
							
							// Group headers cannot be chosen, so the selection moves on in the
							// direction the user was going. With the last selection at 4: header 5
							// leads to 6, header 3 leads to 2, header 0 leads to 1, any other
							// header to the item after it. An index past the end wraps to 0.
							int UpdatedIndex = -1;
							if( this.ComboBoxType.SelectedIndex >= this.m_TypeComboBoxItems.Count ) throw new Exception( "ComboBoxType.SelectedIndex >= m_TypeComboBoxItems.Count" );

							if( this.m_TypeComboBoxItems[this.ComboBoxType.SelectedIndex].IsGroupItem )
							{
								// User has selected group item

								if( this.m_Slot.MxModule == null )
								{
									// If no module is selected select next item
									UpdatedIndex = this.ComboBoxType.SelectedIndex + 1;
								}
								else
								{
									if( this.ComboBoxType.SelectedIndex == this.m_ComboBoxTypeLastSelectedIndex + 1 )
									{
										UpdatedIndex = this.ComboBoxType.SelectedIndex + 1;
									}
									else if( this.ComboBoxType.SelectedIndex == this.m_ComboBoxTypeLastSelectedIndex - 1 )
									{
										if( this.ComboBoxType.SelectedIndex == 0 )
										{
											UpdatedIndex = 1;
										}
										else
										{
											UpdatedIndex = this.ComboBoxType.SelectedIndex - 1;
										}
									}
									else
									{
										UpdatedIndex = this.ComboBoxType.SelectedIndex + 1;
									}
								}
								if( UpdatedIndex >= this.ComboBoxType.Properties.Items.Count )
								{
									UpdatedIndex = 0;
								}
								if( UpdatedIndex == -1 )
								{
									UpdatedIndex = 0;
								}
							}
							else
							{
								// User has selected standard item
								UpdatedIndex = this.ComboBoxType.SelectedIndex;
							}

							// Block recursive call of this event
							this.m_SkipTypeChangedEvent = true;

                            // Update combobox index
							this.ComboBoxType.SelectedIndex = UpdatedIndex;

							this.m_SkipTypeChangedEvent = false;

							// The item is read after the redirect, so it is never a group header
							// unless the redirect landed on one.
							Item = (ComboBoxItemEx)this.m_TypeComboBoxItems[this.ComboBoxType.SelectedIndex];

							if( this.m_Slot.MxModule != null )
							{
								Res = GlobalData.I.ShowQuestion( GlobalData.I.FormMain, GlobalData.I.LngS( "Question_Project_ModuleType_BeforeChange" ), false );
								if( Res == DialogResult.No )
								{
									this.m_SkipTypeChangedEvent = true;
									this.ComboBoxType.SelectedIndex = this.m_ComboBoxTypeLastSelectedIndex;
									this.m_SkipTypeChangedEvent = false;
									return;
								}
							}

							TypeWasChanged = true;
							if( this.m_Slot.MxModule != null )
							{
								if( this.m_MxProject.GetTopLevelParamCountForParamFile( this.m_Slot.MxModule.Parameters ) > 0 ) ResetToDefaultValues = true;
							}

							if( Item.Tag == MxConstants.ModuleType_NONE )
							{
								this.m_Slot.MxModule = null;
                                this.m_Slot.EnabledChanged( false );
							}
							else
							{
								this.m_Slot.MxModule = null;
								if( this.m_MxProject.MxDDFile.MxDDModuleTypes.ModuleTypes.ContainsKey( Item.Tag ) )
								{
									// A new module is built from the type definition; the old
									// module was dropped just before.
									MxModule Module = new MxModule( this.m_Slot, this.m_MxProject.MxDDFile.MxDDModuleTypes.ModuleTypes[Item.Tag] );
									this.m_Slot.MxModule = Module;
								}
							}

							if( this.m_Slot.MxModule != null )
							{
								if( this.m_MxProject.GetTopLevelParamCountForParamFile( this.m_Slot.MxModule.Parameters ) > 0 ) ResetToDefaultValues = true;
							}
							
							// The project updates its node for this slot after the module change.
							this.m_MxProject.UpdateSlotNode( this.m_Slot );
							break;
					}

					// Update
					this.m_ComboBoxTypeLastSelectedIndex = this.ComboBoxType.SelectedIndex;
				
					if( TypeWasChanged )
					{
						// Any confirmed type change marks the configuration file as changed.
						this.m_MxProject.ConfigFileChanged = true;
					}
					
					if( ResetToDefaultValues )
					{
						// The param file is marked changed when the old or new type had top-level
						// param-file parameters.
						this.m_MxProject.ActiveParamFileChanged = true;
					}
				}

				// Create new view
				CreateView();
			}
			catch( Exception ex )
			{
				GlobalData.I.ShowError( GlobalData.I.FormMain, ex );
			}
		}

		/// <summary>
		/// C# picks the overload from the compile-time type of the argument, so each editor kind
		/// gets its own set. This base set handles border and help on focus and the context menu
		/// descriptor on mouse buttons.
		/// </summary>
		private void AttachEventHandler( BaseControl C )
		{
			C.Enter += new System.EventHandler( this.Edit_Enter );
			C.Leave += new System.EventHandler( this.Edit_Leave );
			C.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Control_MouseDown );
			C.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Control_MouseUp );
		}

		/// <summary>
		/// Text edits also filter keys, write every change back and extend their built-in context
		/// menu.
		/// </summary>
		private void AttachEventHandler( TextEdit C )
		{
			AttachEventHandler( (BaseControl)C );
			C.KeyPress += new KeyPressEventHandler( this.Edit_KeyPress );
			C.EditValueChanged += new EventHandler( this.Edit_EditValueChanged );
			C.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler( this.Edit_Properties_BeforeShowMenu );
		}

		/// <summary>
		/// Combo boxes report changes through SelectedIndexChanged into the same write-back
		/// handler, and add custom drawing and wheel redirection.
		/// </summary>
		private void AttachEventHandler( ComboBoxEdit C )
		{
			AttachEventHandler( (BaseControl)C );
			C.DrawItem += new ListBoxDrawItemEventHandler( this.ComboBoxEdit_DrawItem );
			C.SelectedIndexChanged += new EventHandler( this.Edit_EditValueChanged );
			C.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler( this.Edit_Properties_BeforeShowMenu );
			C.Properties.MouseWheel += new MouseEventHandler( this.Edit_Properties_MouseWheel );
		}

		private void AttachEventHandler( CheckEdit C )
		{
			AttachEventHandler( (BaseControl)C );
			C.EditValueChanged += new EventHandler( this.Edit_EditValueChanged );
		}

		private void AttachEventHandler( DateEdit C )
		{
			AttachEventHandler( (BaseControl)C );
			C.EditValueChanged += new EventHandler( this.Edit_EditValueChanged );
			C.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler( this.Edit_Properties_BeforeShowMenu );
			// A spin on the date edit becomes a scroll of the param container in Edit_Spin.
			C.Properties.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler( this.Edit_Spin );
		}

		private void AttachEventHandler( SpinEdit C )
		{
			AttachEventHandler( (BaseControl)C );
			C.EditValueChanged += new EventHandler( this.Edit_EditValueChanged );
			C.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler( this.Edit_Properties_BeforeShowMenu );
			C.Properties.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler( this.Edit_Spin );
		}

		/// <summary>
		/// Groups, tables, labels and scroll containers get only the mouse handlers; they take no
		/// focus, so no Enter or Leave wiring is needed.
		/// </summary>
		private void AttachEventHandler( GroupControl C )
		{
			C.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Control_MouseDown );
			C.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Control_MouseUp );
		}

		private void AttachEventHandler( TableLayoutPanel C )
		{
			C.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Control_MouseDown );
			C.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Control_MouseUp );
		}

		private void AttachEventHandler( LabelControl C )
		{
			C.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Control_MouseDown );
			C.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Control_MouseUp );
		}

		private void AttachEventHandler( XtraScrollableControl C )
		{
			C.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Control_MouseDown );
			C.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Control_MouseUp );
		}

		/// <summary>
		/// Each mouse press first clears the target, so left clicks drop a stale target; a right
		/// click on a control with a descriptor records it.
		/// </summary>
		private void Control_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			try
			{

				m_ContextMenuControlDescriptor = null;

				Control C = (Control)sender;
				if( C.Tag == null ) return;
				if( C.Tag.GetType().Name != "ControlDescriptor" ) return;

				if( e.Button == MouseButtons.Right )
				{
					this.m_ContextMenuControlDescriptor = (ControlDescriptor)C.Tag;
				}

			}
			catch {}
		}

		/// <summary>
		/// Sets the target again on right release, hides all menu entries and shows only the one
		/// that fits. Priority: parameter, then group, then dosing week, then the tab-level flags.
		/// </summary>
		private void Control_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			try
			{

				m_ContextMenuControlDescriptor = null;

				Control C = (Control)sender;
				if( C.Tag == null ) return;
				if( C.Tag.GetType().Name != "ControlDescriptor" ) return;

				if( e.Button == MouseButtons.Right )
				{
					this.m_ContextMenuControlDescriptor = (ControlDescriptor)C.Tag;

					ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Visible = false;
					ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Visible = false;
					ToolStripMenuItemSetParamGroupDefaultValues.Visible = false;
					ToolStripMenuItemSetParamDefaultValue.Visible = false;
					ToolStripMenuItemSetDosingEventsWeekDefaultValues.Visible = false;

					// From Param table layout
					if( this.m_ContextMenuControlDescriptor.MxParameter != null )
					{
						ToolStripMenuItemSetParamDefaultValue.Visible = true;

						// Parameter captions always open the menu. Of the editors only combo boxes
						// do, since text edits get the entry in their own menu through
						// Edit_Properties_BeforeShowMenu.
						if( this.m_ContextMenuControlDescriptor.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_LabelControl_Param )
						{
							this.ContextMenuParams.Show( Control.MousePosition );
						}
						else if( m_ContextMenuControlDescriptor.MxParameter.EditControl != null )
						{
							if( m_ContextMenuControlDescriptor.MxParameter.EditControl.GetType().Name == "ComboBoxEdit" )
							{
								this.ContextMenuParams.Show( Control.MousePosition );
							}
						}
					}
					else if( this.m_ContextMenuControlDescriptor.MxParameterGroup != null )
					{
						ToolStripMenuItemSetParamGroupDefaultValues.Visible = true;
						this.ContextMenuParams.Show( Control.MousePosition );
					}
					else if( this.m_ContextMenuControlDescriptor.MxDosingEventWeek != null )
					{
						ToolStripMenuItemSetDosingEventsWeekDefaultValues.Visible = true;
						this.ContextMenuParams.Show( Control.MousePosition );
					}
					else
					{
						// Only tables, panels and scroll containers with a tab flag reach this
						// branch; the menu entry matches that flag.
						if( this.m_ContextMenuControlDescriptor.ShowContextMenuItemsForTabConfig )
						{
							ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues.Visible = true;
							this.ContextMenuParams.Show( Control.MousePosition );
						}
						else if( this.m_ContextMenuControlDescriptor.ShowContextMenuItemsForTabParam )
						{
							ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues.Visible = true;
							this.ContextMenuParams.Show( Control.MousePosition );
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Is called if the edit control gets the focus. This event mainly updates parameter values.
		/// </summary>
		private void Edit_Enter( object sender, EventArgs e )
		{
			// Highlights the focused editor and shows its help text. Combo boxes refill their
			// lists on focus, so values filtered by constant definitions reflect the current
			// state.
			BaseControl C = (BaseControl)sender;
			C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;

			// Controls without a Tag get only the highlight border.
			if( C.Tag == null ) { }
			else
			{
				if( C.Tag.GetType().Name != "ControlDescriptor" ) return;

				ControlDescriptor CD = (ControlDescriptor)C.Tag;

				string HelpText = CD.HelpText;
				if( HelpText != "" )
				{
					GlobalData.I.SetContextHelpText( HelpText );
				}

				// Update value descriptors
				ComboBoxEdit CBE = null;
				switch( CD.Type )
				{
					case ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_ModuleIO:
						CBE = (ComboBoxEdit)C;
						this.UpdateModuleIOComboBoxItems( CBE, CD ); break;

					case ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_Param:
						CBE = (ComboBoxEdit)C;
						// True recomputes constants before refilling when the parameter has
						// dependent values.
						this.UpdateParameterComboBoxItems( CBE, CD, true ); break;
				}

				// Update tree info
				try
				{
					if( CD.MxParameter != null )
					{
						MxParameter P = CD.MxParameter;
						// Shows the parameter in the developer info tree; any exception there is
						// dropped so focusing the editor still works.
						P.MxDDParameter.MxDDFile.ShowMxParameterInfoInTreeList( GlobalData.I.DeveloperContextInfo.GetTreeList(), P );
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Is called if the edit control loses the focus.
		/// </summary>
		private void Edit_Leave( object sender, EventArgs e )
		{
			// Restores the default border on leaving.
			BaseControl C = (BaseControl)sender;
			C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

			if( C.GetType().Name == "TextEdit" )
			{
				TextEdit C2 = (TextEdit)C;
				// Resets the caret to the start, so a long value shows its beginning after focus
				// moves away.
				C2.SelectionStart = 0;
			}
			GlobalData.I.ClearContextHelp();
		}

		/// <summary>
		/// Is called if mouse wheel over an edit control (non-StringValueEdit).
		/// </summary>
		private void Edit_Properties_MouseWheel( object sender, MouseEventArgs e )
		{
			// No formatting for DropDown forms
			if( sender.GetType().Name == "ComboBoxEdit" )
			{
				ComboBoxEdit C = (ComboBoxEdit)sender;
				if( C.IsPopupOpen ) return;
			}

			BaseControl BC = (BaseControl)sender;
			if( BC.Tag == null ) { }
			else
			{
				if( BC.Tag.GetType().Name != "ControlDescriptor" ) return;
				ControlDescriptor CD = (ControlDescriptor)BC.Tag;

				// The type box swallows the wheel so scrolling never changes the module type by
				// accident.
				if( CD.Type == ControlDescriptor.CDType.FormProjectGeneric_Stat_ComboBoxEdit_Type )
				{
					((DXMouseEventArgs)e).Handled = true;
				}
				else
				{
					// Identify scroll control
					XtraScrollableControl T = null;
					// Module IO boxes sit on the config tab; parameter boxes scroll the container
					// of their source tab; any other control keeps the default wheel behaviour.
					if( CD.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_ModuleIO )
					{
						T = this.ScrollContainerConfig;
					}
					else if( CD.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_Param )
					{
						if( CD.MxParameter != null )
						{
							if( CD.MxParameter.MxDDParameter.AccessPathInfo.SourceIsConfigFile )
							{
								T = this.ScrollContainerConfig;
							}

							if( CD.MxParameter.MxDDParameter.AccessPathInfo.SourceIsParamFile )
							{
								T = this.ScrollContainerParam;
							}
						}
					}
					else { return; }

					// Scroll within the panel
					if( T != null )
					{
						// Scrolls the container by the wheel delta instead of changing the value.
						// Delta -120 at position 300 gives 420; delta +120 at position 50 gives 0,
						// since Min keeps the value from going below 0.
						if( e.Delta < 0 )
						{
							T.VerticalScroll.Value = T.VerticalScroll.Value + Math.Abs( e.Delta );
						}
						if( e.Delta > 0 )
						{
							T.VerticalScroll.Value = T.VerticalScroll.Value - Math.Min( T.VerticalScroll.Value, Math.Abs( e.Delta ) );
						}
						((DXMouseEventArgs)e).Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// Is called if spin up/down clicked.
		/// </summary>
		private void Edit_Spin( object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e )
		{
			// Spin input on dosing time and duration edits scrolls the param container by 120
			// instead of changing the value; e.Handled keeps the value as it was.
			BaseControl BC = (BaseControl)sender;
			if( BC.Tag == null ) { }
			else
			{
				if( BC.Tag.GetType().Name != "ControlDescriptor" ) return;
				ControlDescriptor CD = (ControlDescriptor)BC.Tag;

				// Identify scroll control
				XtraScrollableControl T = null;
				// Both dosing descriptor types map to the param container; other descriptors
				// return before any scrolling.
				if( CD.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_DateEdit_ParamDosingEvent_EventStart )
				{
					T = this.ScrollContainerParam;
				}
                else if( CD.Type == ControlDescriptor.CDType.FormProjectGeneric_Dyn_SpinEdit_ParamDosingEvent_EventDuration )
				{
					T = this.ScrollContainerParam;
				}
				else { return; }

				// Scroll within the panel
				if( T != null )
				{
					if( !e.IsSpinUp )
					{
						T.VerticalScroll.Value = T.VerticalScroll.Value + Math.Abs( 120 );
					}
					if( e.IsSpinUp )
					{
						// Scrolling up is limited by the current position: at 100 a spin up gives
						// 0, not -20.
						T.VerticalScroll.Value = T.VerticalScroll.Value - Math.Min( T.VerticalScroll.Value, Math.Abs( 120 ) );
					}
					e.Handled = true;
				}
			}
		}

		private void Edit_Properties_BeforeShowMenu( object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e )
		{
			// Works only after a right mouse press recorded a parameter target; other editors keep
			// their plain menu.
			if( this.m_ContextMenuControlDescriptor == null ) return;
			if( this.m_ContextMenuControlDescriptor.MxParameter == null ) return;

			// Check if selection already exits
			bool SelectionAlreadyExists = false;
			// The editor menu may be reused between openings, so the entry is inserted only when
			// no item already has its caption.
			foreach( DevExpress.Utils.Menu.DXMenuItem Item in e.Menu.Items )
			{
				if( Item.Caption == ToolStripMenuItemSetParamDefaultValue.Text )
				{
					SelectionAlreadyExists = true;
					break;
				}
			}
			
			if( !SelectionAlreadyExists )
			{
				DevExpress.Utils.Menu.DXMenuItem DefaultValue_Item = new DevExpress.Utils.Menu.DXMenuItem( ToolStripMenuItemSetParamDefaultValue.Text,
					new EventHandler( this.ToolStripMenuItemSetParamDefaultValue_Click ) );
				
				// The entry goes on top, and the next item starts a new group, drawing a separator
				// under it.
				e.Menu.Items.Insert( 0, DefaultValue_Item );
				if( e.Menu.Items.Count >= 2 )
				{
					e.Menu.Items[1].BeginGroup = true;
				}
			}
		}

		/// <summary>
		/// Is called if the text of the edit control is changed.
		/// </summary>
		private void Edit_KeyPress( object sender, KeyPressEventArgs e )
		{
			try
			{
				// Characters below the space, such as backspace, pass unchecked so editing keys
				// keep working.
				if( e.KeyChar < ' ' ) return;
				
				// Update value descriptors
				BaseControl Edit = (BaseControl)sender;
				if( Edit.Tag == null )
				{
					return;
				}
				else
				{
					if( Edit.Tag.GetType().Name == "ControlDescriptor" )
					{
						ControlDescriptor CD = (ControlDescriptor)Edit.Tag;

						// Check input and allow only valid values
						switch( CD.Type )
						{
							case ControlDescriptor.CDType.FormProjectGeneric_Dyn_TextEdit_Param:

								if( CD.MxParameter != null )
								{
									if( Edit.GetType().Name == "TextEdit" )
									{
										TextEdit TE = (TextEdit)Edit;
										
										// String, Time and Float parameters ask the parameter
										// whether the character is allowed, and setting Handled
										// drops a rejected one. Other types are not filtered.
										if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.String )
										{
											if( !CD.MxParameter.IsCharValid( e.KeyChar ) )
											{
												e.Handled = true;
											}
										}
										else if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.Time )
										{
											if( !CD.MxParameter.IsCharValid( e.KeyChar ) )
											{
												e.Handled = true;
											}
										}
										else if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.Float )
										{
											if( !CD.MxParameter.IsCharValid( e.KeyChar ) )
											{
												e.Handled = true;
											}
										}
									}
								}
								break;
						}
					}
				}
			}
			catch( Exception ex )
			{
				GlobalData.I.ShowError( GlobalData.I.FormMain, ex );
			}
		}

		/// <summary>
		/// Central write-back for all edit controls: the descriptor type in the Tag selects how the
		/// control's value reaches the model.
		/// </summary>
		private void Edit_EditValueChanged( object sender, EventArgs e )
		{
			try
			{

				// Update value descriptors
				BaseControl C = (BaseControl)sender;
				if( C.Tag == null )
				{
					return;
				}
				else
				{
					ControlDescriptor CD = null;
					if( C.Tag.GetType().Name == "ControlDescriptor" )
					{
						CD = (ControlDescriptor)C.Tag;
					}
					else
					{
						return;
					}

                    switch (CD.Type)
                    {
                        case ControlDescriptor.CDType.FormProjectGeneric_Stat_CheckEdit_Enabled:
                            switch (this.m_Type)
                            {
                                case MxConstants.FormProjectGenericTypes.Input:
                                    // The enabled checkbox reports its state to whichever item is
                                    // assigned.
                                    this.m_Input.EnabledChanged(CheckEditEnabled.Checked);
                                    break;

                                case MxConstants.FormProjectGenericTypes.Output:
                                    this.m_Output.EnabledChanged(CheckEditEnabled.Checked);
                                    break;

                                case MxConstants.FormProjectGenericTypes.Slot:
                                    this.m_Slot.EnabledChanged(CheckEditEnabled.Checked);
                                    break;
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_TextEdit_Param:
                            if (CD.MxParameter != null)
                            {
                                if (C.GetType().Name == "TextEdit")
                                {
                                    TextEdit TE = (TextEdit)C;
                                    // Every change is written at once; parameters that can define
                                    // constants trigger UpdateView(true), so dependent lists and
                                    // units follow.
                                    CD.MxParameter.ValueChanged(TE.Text);
                                    this.ResizeTextEdit(TE);

                                    if (CD.MxParameter.MxDDParameter.CanDefineConstants())
                                    {
                                        this.UpdateView(true);
                                    }
                                }
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_Param:
                            if (CD.MxParameter != null)
                            {
                                // The selected index maps into ParameterValueDescriptorList, which
                                // UpdateParameterComboBoxItems fills in item order.
                                if (CD.ParameterValueDescriptorList != null)
                                {
                                    ComboBoxEdit CE = (ComboBoxEdit)C;
                                    int Idx = CE.SelectedIndex;
                                    if (Idx != -1)
                                    {
                                        // A header was picked, so the selection moves on past it.
                                        // With items [G0, a, b, G3, c] and current value b
                                        // (OldIndex 2), moving down onto 3 selects 4 (c). Moving
                                        // up from a onto 0 selects 1. If no non-header target
                                        // exists, the selection and the value are cleared.
                                        if (CD.ParameterValueDescriptorList[Idx].IsGroupItem)
                                        {
                                            // User has selected group item
                                            int OldIndex = -1;
                                            int NewIndex = -1;
                                            int I = -1;
                                            foreach (MxParameterValueDescriptor Desc in CD.ParameterValueDescriptorList)
                                            {
                                                I++;
                                                if (!Desc.IsGroupItem)
                                                {
                                                    if (Desc.Value == CD.MxParameter.Value)
                                                    {
                                                        OldIndex = I;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (OldIndex == -1)
                                            {
                                                NewIndex = Idx + 1;
                                            }
                                            else
                                            {
                                                if (Idx == OldIndex + 1)
                                                {
                                                    NewIndex = Idx + 1;
                                                }
                                                else if (Idx == OldIndex - 1)
                                                {
                                                    if (Idx == 0)
                                                    {
                                                        NewIndex = 1;
                                                    }
                                                    else
                                                    {
                                                        NewIndex = Idx - 1;
                                                    }
                                                }
                                                else
                                                {
                                                    NewIndex = Idx + 1;
                                                }
                                            }

                                            if (NewIndex != -1 && 
                                                NewIndex < CE.Properties.Items.Count &&
                                                !CD.ParameterValueDescriptorList[NewIndex].IsGroupItem)
                                            {
                                                // Assigning SelectedIndex raises
                                                // SelectedIndexChanged, so this handler runs again
                                                // for the new item through its standard-item branch
                                                // before the call below.
                                                CE.SelectedIndex = NewIndex;
                                                CD.MxParameter.ValueChanged(CD.ParameterValueDescriptorList[CE.SelectedIndex].Value);
                                            }
                                            else
                                            {
                                                // Index -1 re-enters this handler but does nothing
                                                // there, since -1 is skipped.
                                                CE.SelectedIndex = -1;
                                                CD.MxParameter.ValueChanged("");
                                            }
                                        }
                                        else
                                        {
                                            // User has selected standard item
                                            CD.MxParameter.ValueChanged(CD.ParameterValueDescriptorList[Idx].Value);
                                            // Refreshes the view only for parameters that can
                                            // define constants other controls depend on.
                                            if (CD.MxParameter.MxDDParameter.CanDefineConstants())
                                            {
                                                this.UpdateView(true);
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_CheckEdit_ParamDosingEvent_DayEnabled:
                            if (CD.MxDosingEventDay != null)
                            {
                                if (C.GetType().Name == "CheckEdit")
                                {
                                    CheckEdit CE = (CheckEdit)C;
                                    CD.MxDosingEventDay.EnabledChanged(CE.Checked);
                                }
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_CheckEdit_ParamDosingEvent_EventEnabled:
                            if (CD.MxDosingEvent != null)
                            {
                                if (C.GetType().Name == "CheckEdit")
                                {
                                    CheckEdit CE = (CheckEdit)C;
                                    CD.MxDosingEvent.EnabledChanged(CE.Checked);
                                }
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_DateEdit_ParamDosingEvent_EventStart:
                            if (CD.MxDosingEvent != null)
                            {
                                if (C.GetType().Name == "DateEdit")
                                {
                                    DateEdit DTE = (DateEdit)C;
                                    // Only the hour and minute of the DateTime are used; the date
                                    // part is ignored.
                                    CD.MxDosingEvent.StartHourChanged(DTE.DateTime.Hour);
                                    CD.MxDosingEvent.StartMinuteChanged(DTE.DateTime.Minute);
                                }
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_SpinEdit_ParamDosingEvent_EventDuration:
                            if (CD.MxDosingEvent != null)
                            {
                                if (C.GetType().Name == "SpinEdit")
                                {
                                    SpinEdit SE = (SpinEdit)C;
                                    // The "d" mask keeps the value whole, so the conversion to int
                                    // needs no rounding.
                                    CD.MxDosingEvent.DurationChanged(Convert.ToInt32(SE.Value));
                                }
                            }
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_ModuleIO:
                            if (CD.DataLinkDescriptorList != null)
                            {
                                ComboBoxEdit CE = (ComboBoxEdit)C;
                                int Idx = CE.SelectedIndex;
                                if (Idx != -1)
                                {
                                    if (CD.MxModuleIO != null)
                                    {
                                        // The index maps into DataLinkDescriptorList, filled in
                                        // item order by UpdateModuleIOComboBoxItems; a new link
                                        // marks the config file changed and refreshes the view.
                                        CD.MxModuleIO.DataLinkDescriptor = CD.DataLinkDescriptorList[Idx];
                                        this.m_MxProject.ConfigFileChanged = true;
                                        this.UpdateView(true);
                                    }
                                }
                            }
                            break;

                        // These descriptor types belong to frames and tables with no editable
                        // value, so they do nothing here.
                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_GroupControl_ParamGroup:
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_TableLayoutPanel_ParamGroup:
                            break;

                        case ControlDescriptor.CDType.FormProjectGeneric_Dyn_GroupControl_ParamDosingEvent_Week:
                            break;
                    }

					// Update constant definitions
					if( CD.MxParameter != null )
					{
						// A changed LABEL parameter makes the project update the node of the
						// assigned item.
						if( CD.MxParameter.MxDDParameter.IsParameterLABEL )
						{
							switch( this.m_Type )
							{
								case MxConstants.FormProjectGenericTypes.Input:
									this.m_MxProject.UpdateIONode( this.m_Input );
									break;
								case MxConstants.FormProjectGenericTypes.Output:
									this.m_MxProject.UpdateIONode( this.m_Output );
									break;
								case MxConstants.FormProjectGenericTypes.Slot:
									this.m_MxProject.UpdateSlotNode( this.m_Slot );
									break;
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				GlobalData.I.ShowError( GlobalData.I.FormMain, ex );
			}
		}

		/// <summary>
		/// Draws group headers of parameter lists in gray, like ComboBoxType_DrawItem does for
		/// types; other descriptor types keep default drawing.
		/// </summary>
		private void ComboBoxEdit_DrawItem( object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e )
		{
			try
			{
				BaseControl C = (BaseControl)sender;
				if( C.Tag == null )
				{
					return;
				}

				ControlDescriptor CD = null;
				if( C.Tag.GetType().Name == "ControlDescriptor" )
				{
					CD = (ControlDescriptor)C.Tag;
				}
				else
				{
					return;
				}

				switch( CD.Type )
				{
					case ControlDescriptor.CDType.FormProjectGeneric_Dyn_ComboBoxEdit_Param: break;
					default: return;
				}

				if( CD.MxParameter == null || CD.ParameterValueDescriptorList == null ) return;
				ComboBoxEdit CBEdit = (ComboBoxEdit)C;

				// Guards the list lookup for indexes with no descriptor.
				if( e.Index >= CD.ParameterValueDescriptorList.Count ) return;

				if( CD.ParameterValueDescriptorList[e.Index].IsGroupItem )
				{
					string S = e.Item.ToString();

					if( ( e.State & DrawItemState.Selected ) != 0 )
					{
						e.Cache.FillRectangle( new SolidBrush( Color.LightGray ), e.Bounds );
						e.Cache.DrawString( S, e.Appearance.Font,
							new SolidBrush( Color.Gray ), e.Bounds, e.Appearance.GetStringFormat() );
						e.Handled = true;
						return;
					}
					else
					{
						e.Cache.DrawString( S, e.Appearance.Font,
							new SolidBrush( Color.Gray ), e.Bounds, e.Appearance.GetStringFormat() );
						e.Handled = true;
						return;
					}
				}
			}
			catch( Exception ex )
			{
				GlobalData.I.ShowError( GlobalData.I.FormMain, ex );
			}
		}

        /// <summary>
        /// Is called when 'Update View' Button is clicked.
        /// </summary>
		private void ButtonUpdateView_Click( object sender, EventArgs e )
		{
			try
			{
				// Rebuilds every control from the model; errors are shown instead of being passed
				// on.
				this.CreateView();
			}
			catch( Exception ex )
			{
				GlobalData.I.ShowError( GlobalData.I.FormMain, ex );
			}
		}

		/// <summary>
		/// Lists data link sources for module inputs and sinks for module outputs. The list is
		/// stored in the descriptor in item order, so the selected index maps back to a link.
		/// </summary>
		private void UpdateModuleIOComboBoxItems( ComboBoxEdit ComboBoxEdit, ControlDescriptor CD )
		{
			if( ComboBoxEdit == null ) return;
			if( CD == null ) return;
			if( CD.MxModuleIO == null ) return;
			if( CD.MxModuleIO.MxDDModuleIO == null ) return;

			MxDataLinkDescriptorList List = null;
			if( CD.MxModuleIO.MxDDModuleIO.ModuleIOBaseType == MxConstants.ModuleIOBaseTypes.Input )
			{
				List = this.m_MxProject.GetDataLinkDescriptorSourceList( CD.MxModuleIO.MxDDModuleIO.DataLinks, true );
			}
			if( CD.MxModuleIO.MxDDModuleIO.ModuleIOBaseType == MxConstants.ModuleIOBaseTypes.Output )
			{
				List = this.m_MxProject.GetDataLinkDescriptorSinkList( CD.MxModuleIO.MxDDModuleIO.DataLinks, true );
			}

			// Old items are removed first, so refilling on each focus never duplicates entries.
			ComboBoxEdit.Properties.Items.Clear();

			ComboBoxItem Item = null;
			foreach( MxDataLinkDescriptor D in List )
			{
				Item = new ComboBoxItem();
				Item.Value = D.Caption;
				ComboBoxEdit.Properties.Items.Add( Item );
			}
			CD.DataLinkDescriptorList = List;

			this.ResizeComboBoxEdit( ComboBoxEdit );

			// Same cap of 20 dropdown rows as the type box.
			ComboBoxEdit.Properties.DropDownRows = Math.Min( 20, ComboBoxEdit.Properties.Items.Count );
		}

		/// <summary>
		/// Rebuilds a parameter's value list and stores it in the descriptor in item order. For
		/// List and Unit types it copies the defined values and their group headers; for stepped
		/// Floats it enumerates the range.
		/// </summary>
		private void UpdateParameterComboBoxItems( ComboBoxEdit ComboBoxEdit, ControlDescriptor CD, bool UpdateConstantDefinitions )
		{
			if( ComboBoxEdit == null ) return;
			if( CD == null ) return;
			if( CD.MxParameter == null ) return;
			if( CD.MxParameter.MxDDParameter == null ) return;

			MxModule Module = null;

			// Update autodefine constants if needed
			if( CD.MxParameter != null )
			{
				// Constants are recomputed only when this parameter's values depend on them and
				// the caller asks for it (Edit_Enter passes true, the initial build false).
				if( CD.MxParameter.MxDDParameter.HasDependentParameterValues() )
				{
					if( UpdateConstantDefinitions )
					{
						if( this.m_Parameters != null )
						{
							this.m_Parameters.UpdateConstantDefinitions();
						}

						if( this.m_Type == MxConstants.FormProjectGenericTypes.Slot )
						{
							if( this.m_Slot.MxModule != null )
							{
								// Module stays null unless this branch runs, so the ShowIfDefined
								// lookups below receive a module only after constants were
								// recomputed.
								Module = this.m_Slot.MxModule;
								this.m_Slot.MxModule.UpdateConstantDefinitionsOfLinkedObjects();
							}
						}
					}
				}
			}

			ComboBoxEdit.Properties.Items.Clear();
			MxParameterValueDescriptorList List = new MxParameterValueDescriptorList();

			// Enumerations
			if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.List ||
				CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.Unit )
			{
				if( CD.MxParameter.MxDDParameter.ParameterValues != null )
				{
					ComboBoxItem Item = null;
					MxParameterValueDescriptor Desc = null;

					foreach( MxDDParameterValueGroup VGroup in CD.MxParameter.MxDDParameter.ParameterValues.ParameterValueGroups )
					{
						// Group

						Item = null;
						Desc = null;
						int VisibleValueCountInGroup = 0;

						// Grouped values get a header item backed by a descriptor flagged as group
						// item (constructor argument true).
						if( !VGroup.ContainsUngroupedValues )
						{
							Item = new ComboBoxItem();
							Item.Value = VGroup.Caption.Value();
							ComboBoxEdit.Properties.Items.Add( Item );

							Desc = new MxParameterValueDescriptor( true );
							List.Add( Desc );
						}

						// Values

						foreach( MxDDParameterValue PV in VGroup.ParameterValuesCollection )
						{
							// Check
							bool IsVisible = false;
							// A value without a condition is always listed; a value with one is
							// listed only when its constant is defined.
							if( PV.ShowIfDefinedDescriptor == null ) { IsVisible = true; }
							else
							{
								if( MxUtils.MxUtilities.FindConstantDefinition(
									PV.ShowIfDefinedDescriptor, Module, CD.MxParameter.ParentParameters, CD.MxParameter.ParentParameterGroup ) != null )
								{
									IsVisible = true;
								}
							}

							if( IsVisible )
							{
								// Add
								Item = new ComboBoxItem();
								Desc = new MxParameterValueDescriptor();
								// List types show the caption and store the value; Unit types show
								// the unit text and store the unit id.
								if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.List )
								{
									Item.Value = PV.Caption.Value();
									Desc.Value = PV.Value;
									Desc.Caption = PV.Caption.Value();
								}
								if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.Unit )
								{
									Item.Value = PV.Unit;
									Desc.Value = PV.UnitId;
									Desc.Caption = PV.Unit;
								}
								ComboBoxEdit.Properties.Items.Add( Item );
								List.Add( Desc );
								VisibleValueCountInGroup++;
							}
						}

						// Remove group item if not needed
						if( !VGroup.ContainsUngroupedValues )
						{
							if( Item != null )
							{
								// A group with no visible values loses its header again: since
								// nothing was added after it, the last entry in both lists is that
								// header.
								if( VisibleValueCountInGroup == 0 )
								{
									ComboBoxEdit.Properties.Items.RemoveAt( ComboBoxEdit.Properties.Items.Count - 1 );
									List.RemoveAt( List.Count - 1 );
								}
							}
						}
					}

					// Add Parameter List
					CD.ParameterValueDescriptorList = List;
				}
			}

			// Stepped Float parameters get their allowed values enumerated as items.
			if( CD.MxParameter.MxDDParameter.Type == MxConstants.ParameterTypes.Float && CD.MxParameter.MxDDParameter.ParameterValueStep != null )
			{
				// Definitions
				bool MinVisible = false;
				bool MaxVisible = false;
				bool StepVisible = false;

				double min = 0,
					max = 0,
					step = 0;


				// Get Min, Max and Step value
				if( CD.MxParameter.MxDDParameter.ParameterValueMin_Static != null )
				{
					MinVisible = true;
					min = CD.MxParameter.MxDDParameter.ParameterValueMin_Static.ValueAsDouble;
				}
				if( CD.MxParameter.MxDDParameter.ParameterValueMax_Static != null )
				{
					MaxVisible = true;
					max = CD.MxParameter.MxDDParameter.ParameterValueMax_Static.ValueAsDouble;
				}
				if( CD.MxParameter.MxDDParameter.ParameterValueStep != null )
				{
					StepVisible = true;
					step = CD.MxParameter.MxDDParameter.ParameterValueStep.ValueAsDouble;
				}

				// Check if valid and create items
				if( MinVisible && MaxVisible && StepVisible )
				{
					// Enumerates min, min + step, ..., and adds max as the last entry. Each value
					// is recomputed as min + Cnt * step instead of adding step repeatedly, so
					// rounding errors do not pile up. Example: min 0, max 1, step 0.25 gives 0,
					// 0.25, 0.5, 0.75, 1. Missing bounds or min >= max leave an empty list.
					if( min < max )
					{
						// Create items

						ComboBoxItem Item = null;
						MxParameterValueDescriptor Desc = null;

						double Var = min;
						int Cnt = 0;
						string Value = "";
						NumberFormatInfo Nfi = new NumberFormatInfo();
						// A fixed dot as decimal separator writes the values the same way under
						// any current culture.
						Nfi.NumberDecimalSeparator = ".";

						while( Var < max )
						{
							Item = new ComboBoxItem();
							Desc = new MxParameterValueDescriptor();

							Value = Convert.ToString( Var, Nfi );

							Item.Value = Value;
							Desc.Value = Value;
							Desc.Caption = Value;

							ComboBoxEdit.Properties.Items.Add( Item );
							List.Add( Desc );

							Cnt++;
							// After more than ParameterFloatMaxComboBoxItems entries the loop
							// stops without adding max.
							if( Cnt > MxConstants.ParameterFloatMaxComboBoxItems )
							{
								// Limit
								break;
							}

							Var = min + Cnt * step;

							// Reaching or passing max adds max itself as the final entry and ends
							// the loop.
							if( Var >= max )
							{
								Var = max;

								Item = new ComboBoxItem();
								Desc = new MxParameterValueDescriptor();

								Value = Convert.ToString( Var, Nfi );

								Item.Value = Value;
								Desc.Value = Value;
								Desc.Caption = Value;

								ComboBoxEdit.Properties.Items.Add( Item );
								List.Add( Desc );

								break;
							}
						}

					}
				}

				// Add Parameter List
				CD.ParameterValueDescriptorList = List;
			}

			// Resize combobox edit, if needed
			this.ResizeComboBoxEdit( ComboBoxEdit );

			// Dropdown rows are capped at 20, as for the other combo boxes.
			ComboBoxEdit.Properties.DropDownRows = Math.Min( 20, ComboBoxEdit.Properties.Items.Count );
		}

		/// <summary>
		/// Resizes the ComboBoxEdit depending on the text length.
		/// </summary>
		private void ResizeComboBoxEdit( ComboBoxEdit Edit )
		{
			// Width is the widest item text plus 18, rounded up to the next multiple of 20; a box
			// is never narrowed. Widest 95 gives 113, so 120. Widest 82 gives exactly 100, which
			// still goes up to 120.
			Graphics G = this.CreateGraphics();
			int Max = 0;
			int Width;
			foreach( object TextItem in Edit.Properties.Items )
			{
				Width = (int)G.MeasureString( TextItem.ToString(), Edit.Font ).ToPointF().X;
				if( Width > Max )
				{
					Max = Width;
				}
			}
			int W = Max + 18;
			W = ((int)(W / 20) + 1) * 20;
			
			if( Edit.Width < W )
			{
				Edit.Width = W;
			}
		}

		/// <summary>
		/// Resizes the TextEdit depending on the text length.
		/// </summary>
		private void ResizeTextEdit( TextEdit Edit )
		{
			// Width is the text width rounded up to the next multiple of 20 and capped at 500; a
			// box is never narrowed. Text 230 wide gives 240; text 600 wide gives 500.
			Graphics G = this.CreateGraphics();
			int Width = (int)G.MeasureString( Edit.Text, Edit.Font ).ToPointF().X;
			int W = ((int)(Width / 20) + 1) * 20;
			if( W > 500 ) W = 500;
			if( Edit.Width < W )
			{
				Edit.Width = W;
			}
		}

		/// <summary>
		/// Is called when ToolStripMenuItemSetParamDefaultValue is clicked.
		/// </summary>
		private void ToolStripMenuItemSetParamDefaultValue_Click( object sender, EventArgs e )
		{
			try
			{
				// Needs the parameter recorded by the right-click handlers; errors are dropped
				// silently.
				if( this.m_ContextMenuControlDescriptor == null ) return;
				if( this.m_ContextMenuControlDescriptor.MxParameter == null ) return;
				// After the reset, UpdateView(true) recomputes constants, since the default may
				// change what other controls show.
				this.m_ContextMenuControlDescriptor.MxParameter.ResetToDefaultValue();
				this.UpdateView( true );
			}
			catch {}
		}

		/// <summary>
		/// Is called when ToolStripMenuItemSetParamGroupDefaultValues is clicked.
		/// </summary>
		private void ToolStripMenuItemSetParamGroupDefaultValues_Click( object sender, EventArgs e )
		{
			try
			{
				if( this.m_ContextMenuControlDescriptor == null ) return;
				if( this.m_ContextMenuControlDescriptor.MxParameterGroup == null ) return;

				// Update access flags of this and all child groups and dosing events
				this.m_ContextMenuControlDescriptor.MxParameterGroup.UpdateAccessFlags();

				// Ask for include child groups
				bool IncludeChildGroups = false;
				bool IncludeChildDosingEvents = false;
				DialogResult Res;

				// Each question is asked only when visible children of that kind exist; Cancel
				// aborts the whole reset, and No resets without those children.
				if( this.m_ContextMenuControlDescriptor.MxParameterGroup.HasVisibleChildGroups() )
				{
					Res = GlobalData.I.ShowQuestion( GlobalData.I.FormMain, GlobalData.I.LngS( "Question_SetParamGroupDefaultValues_IncludeChildGroups" ), true );
					
					if( Res == DialogResult.Yes )
					{
						IncludeChildGroups = true;
					}
					else if( Res == DialogResult.No )
					{
						IncludeChildGroups = false;
					}
					else if( Res == DialogResult.Cancel )
					{
						return;
					}
				}

				// Ask for include child dosings
				if( this.m_ContextMenuControlDescriptor.MxParameterGroup.HasVisibleChildDosingEvents() )
				{
					Res = GlobalData.I.ShowQuestion( GlobalData.I.FormMain, GlobalData.I.LngS( "Question_SetParamGroupDefaultValues_IncludeChildDosingEvents" ), true );
					
					if( Res == DialogResult.Yes )
					{
						IncludeChildDosingEvents = true;
					}
					else if( Res == DialogResult.No )
					{
						IncludeChildDosingEvents = false;
					}
					else if( Res == DialogResult.Cancel )
					{
						return;
					}
				}

				// Set default values
				this.m_ContextMenuControlDescriptor.MxParameterGroup.ResetVisibleParametersToDefaultValues( IncludeChildGroups, IncludeChildDosingEvents );

				// Update view
				this.UpdateView( true );
			}
			catch {}
		}

		/// <summary>
		/// Is called when ToolStripMenuItemSetDosingEventsWeekDefaultValues is clicked.
		/// </summary>
		private void ToolStripMenuItemSetDosingEventsWeekDefaultValues_Click( object sender, EventArgs e )
		{
			try
			{
				if( this.m_ContextMenuControlDescriptor == null ) return;
				if( this.m_ContextMenuControlDescriptor.MxDosingEventWeek == null ) return;
				// Only the dosing schedule changes, so the view is refreshed without recomputing
				// constants.
				this.m_ContextMenuControlDescriptor.MxDosingEventWeek.ResetToDefaultValues();
				this.UpdateView( false );
			}
			catch {}
		}

		/// <summary>
		/// Is called when ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues is clicked.
		/// </summary>
		private void ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues_Click( object sender, EventArgs e )
		{
			try
			{
				if( this.m_Parameters == null ) return;
				// The config-tab handler passes true as first argument and the param-tab handler
				// passes true as second argument, selecting which source file's visible parameters
				// are reset.
				this.m_Parameters.ResetVisibleParametersToDefaultValues( true, false, false );
				this.UpdateView( true );
			}
			catch {}
		}

		/// <summary>
		/// Is called when ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues is clicked.
		/// </summary>
		private void ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues_Click( object sender, EventArgs e )
		{
			try
			{
				if( this.m_Parameters == null ) return;
				this.m_Parameters.ResetVisibleParametersToDefaultValues( false, true, false );
				this.UpdateView( true );
			}
			catch {}
		}

		#endregion

		#region Variables
		#region Variables (private)

		private MxProject m_MxProject = null;
		/// <summary>
		/// Chooses which of the four item fields CreateView, UpdateView and the handlers read.
		/// </summary>
		private MxConstants.FormProjectGenericTypes m_Type;

		// Device to assigned to this panel
		private MxCommonSettingsNode m_CommonSettingsNode = null;
		/// <summary>
		/// Each AssignTo method sets its own field; the code reads only the field that matches
		/// m_Type.
		/// </summary>
		private MxIO m_Input = null;
		private MxIO m_Output = null;
		private MxSlot m_Slot = null;

		// Type panel
		private Dictionary<int,ComboBoxItemEx> m_TypeComboBoxItems = null;
		/// <summary>
		/// Index selected before the latest change; used to restore a declined change and to tell
		/// the direction when skipping group headers.
		/// </summary>
		private int m_ComboBoxTypeLastSelectedIndex;
		/// <summary>
		/// True while the form changes the type box itself, so ComboBoxType_SelectedIndexChanged
		/// returns at once.
		/// </summary>
		private bool m_SkipTypeChangedEvent = false;

		// Parameters
		private MxParameters m_Parameters = null;

		// Param and Config panel
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutConfig = null;
		/// <summary>
		/// Created once in InitMainTableLayouts and only reset later; they hold every dynamic
		/// control of the two tabs.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutParam = null;

		/// <summary>
		/// Public, so callers can tell whether a CreateView run has completed.
		/// </summary>
		public bool m_CreateViewDone = false;

		#endregion

		private System.Windows.Forms.ImageList ImageListParam;
		private RichTextBox RichTextBoxHelp;
		private PanelControl PanelControlTopRightDeveloper;
		private SimpleButton ButtonUpdateView;
		/// <summary>
		/// Right-click target shared by the mouse handlers, the context menu handlers and
		/// Edit_Properties_BeforeShowMenu; cleared on every mouse press and release.
		/// </summary>
		private ControlDescriptor m_ContextMenuControlDescriptor = null;
		private ContextMenuStrip ContextMenuParams;
		private ToolStripMenuItem ToolStripMenuItemSetParamDefaultValue;
		private ToolStripMenuItem ToolStripMenuItemSetDosingEventsWeekDefaultValues;
		private ToolStripMenuItem ToolStripMenuItemSetParamGroupDefaultValues;
		private ToolStripMenuItem ToolStripMenuItemSetAllParamsOnTabParamToDefaultValues;
		private ToolStripMenuItem ToolStripMenuItemSetAllParamsOnTabConfigToDefaultValues;
		#endregion
	}
}
