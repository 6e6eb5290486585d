/*
 * Loads log files into one data-evaluation object, lets the user limit the evaluated date range,
 * and shows the data as quick and custom tables and charts. Adding files goes through
 * m_DataEval.AddLogfile and then UpdateLogfileList, which also refreshes the date-range editors
 * and the dataset count. In the custom view designer each row is a data point: the "Table" column
 * and one check column per chart decide which data points each view contains. Every custom chart
 * gets its own tab page, inserted just before the last "All Charts" page. Views are refreshed only
 * when their tab becomes the selected page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
	public class FormDataEvaluation : PcTool8620.FormMdiChildBase
	{
		private System.Windows.Forms.OpenFileDialog OpenFileDialogLogfile;
		private DevExpress.XtraTab.XtraTabControl TabControlMain;
		private DevExpress.XtraTab.XtraTabPage TabPageSelectLogfiles;
		private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerLogfileSelection;
		private DevExpress.XtraEditors.PanelControl PanelControlUploadLogfileSpacer;
		private DevExpress.XtraEditors.GroupControl GroupControlLogfileList;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelLogfileListButtons;
		private DevExpress.XtraEditors.SimpleButton ButtonAddLogfile;
		private DevExpress.XtraTreeList.TreeList TreeListLogfileList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesFilename;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesDataSetCount;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesDataSetFirst;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLogFilesDataSetLast;
		private DevExpress.XtraTab.XtraTabPage TabPageQuickView;
		private DevExpress.XtraTab.XtraTabControl TabControlQuickView;
		private DevExpress.XtraTab.XtraTabPage TabPageQuickViewChart;
		private DevExpress.XtraTab.XtraTabPage TabPageQuickViewTable;
		private DevExpress.XtraEditors.PanelControl PanelQuickViewTableTop;
		private DevExpress.XtraBars.BarManager BarManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.PanelControl PanelQuickViewChartTop;
		private DevExpress.XtraTab.XtraTabPage TabPageCustomView;
		private DevExpress.XtraTab.XtraTabControl TabControlCustomView;
		private DevExpress.XtraTab.XtraTabPage TabPageCustomViewDesigner;
		private DevExpress.XtraEditors.PanelControl PanelCustomViewDesignerBottom;
		private DevExpress.XtraEditors.PanelControl PanelCustomViewDesignerTop;
		private DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControlCustomViewDesignerMenu;
		private DevExpress.XtraTab.XtraTabPage TabPageCustomViewTable;
		private DevExpress.XtraEditors.PanelControl PanelCustomViewTableTop;
		private DevExpress.XtraBars.Bar BarCustomViewDesigner;
		private DevExpress.XtraBars.BarButtonItem BarButtonCustomViewDesignerAddChart;
		private DevExpress.XtraBars.BarEditItem BarEditItemCustomViewDesignerChart;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBoxCustomViewDesignerChart;
		private DevExpress.XtraBars.BarButtonItem BarButtonCustomViewDesignerDeleteChart;
		private DevExpress.XtraBars.BarButtonItem BarButtonCustomViewDesignerShortDataPointNames;
		private DevExpress.XtraBars.BarAndDockingController BarAndDockingController;
		private DevExpress.XtraTreeList.TreeList TreeListCustomViewDesigner;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDesignerDatapointName;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdit;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDesignerTable;
		private DevExpress.XtraEditors.GroupControl GroupControlLogfileDateRange;
		private System.Windows.Forms.TableLayoutPanel TableLayoutLogfileDateRange;
		private DevExpress.XtraEditors.DateEdit DateEditLogfileDateRangeEnd;
		private DevExpress.XtraEditors.LabelControl LabelLogfileDateRangeStart;
		private DevExpress.XtraEditors.LabelControl LabelLogfileDateRangeEnd;
		private DevExpress.XtraEditors.CheckEdit CheckEditLogfileDateRangeStart;
		private DevExpress.XtraEditors.CheckEdit CheckEditLogfileDateRangeEnd;
		private DevExpress.XtraEditors.DateEdit DateEditLogfileDateRangeStart;
		private DevExpress.XtraEditors.SimpleButton ButtonRemoveAllLogfiles;
		private DevExpress.XtraEditors.LabelControl LabelLogfileDateRangeDatasetCount;
		private DevExpress.XtraEditors.TextEdit TextEditLogfileDateRangeDatasetCount;
		private System.Windows.Forms.SaveFileDialog SaveFileDialogTemplate;
		private System.Windows.Forms.OpenFileDialog OpenFileDialogTemplate;
		private DevExpress.XtraBars.BarSubItem BarButtonCustomViewDesignerTemplate;
		private DevExpress.XtraBars.BarButtonItem BarButtonCustomViewDesignerTemplateLoad;
		private DevExpress.XtraBars.BarButtonItem BarButtonCustomViewDesignerTemplateSave;
		private DevExpress.XtraBars.BarButtonItem BarButtonCustomViewDesignerTemplateSaveAs;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDesignerDatapointType;
		private DevExpress.XtraTab.XtraTabPage TabPageCustomViewAllCharts;
		private DevExpress.XtraEditors.XtraScrollableControl ScrollContainerCustomViewAllCharts;

    /// <summary>
    /// Holds the loaded log files, timestamps, data points and every view object; created once in
    /// the constructor and shared by all handlers.
    /// </summary>
    private MxDataEval m_DataEval;
    /// <summary>
    /// Path of the current template; the empty string means none has been loaded or saved yet, and
    /// that keeps the Save button disabled.
    /// </summary>
    private string m_TemplateFile;
    /// <summary>
    /// Value of DataPoints.LastModifiedTimestamp when the designer tree was last rebuilt; a later
    /// data point change makes the Designer tab rebuild the tree.
    /// </summary>
    private DateTime m_CustomViewDesignerUpdatedTimestamp;
    /// <summary>
    /// Localised Save caption without a file suffix, so UpdateDesignerButtons can append " [path]"
    /// again and again without the suffixes piling up.
    /// </summary>
    private string m_BarButtonCustomViewDesignerTemplateSave_Caption;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Components are released only on an explicit Dispose, not from the finalizer path.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataEvaluation));
      this.OpenFileDialogLogfile = new System.Windows.Forms.OpenFileDialog();
      this.TabControlMain = new DevExpress.XtraTab.XtraTabControl();
      this.TabPageSelectLogfiles = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerLogfileSelection = new DevExpress.XtraEditors.XtraScrollableControl();
      this.GroupControlLogfileDateRange = new DevExpress.XtraEditors.GroupControl();
      this.TableLayoutLogfileDateRange = new System.Windows.Forms.TableLayoutPanel();
      this.LabelLogfileDateRangeDatasetCount = new DevExpress.XtraEditors.LabelControl();
      this.DateEditLogfileDateRangeEnd = new DevExpress.XtraEditors.DateEdit();
      this.LabelLogfileDateRangeStart = new DevExpress.XtraEditors.LabelControl();
      this.LabelLogfileDateRangeEnd = new DevExpress.XtraEditors.LabelControl();
      this.CheckEditLogfileDateRangeStart = new DevExpress.XtraEditors.CheckEdit();
      this.CheckEditLogfileDateRangeEnd = new DevExpress.XtraEditors.CheckEdit();
      this.DateEditLogfileDateRangeStart = new DevExpress.XtraEditors.DateEdit();
      this.TextEditLogfileDateRangeDatasetCount = new DevExpress.XtraEditors.TextEdit();
      this.PanelControlUploadLogfileSpacer = new DevExpress.XtraEditors.PanelControl();
      this.GroupControlLogfileList = new DevExpress.XtraEditors.GroupControl();
      this.TableLayoutPanelLogfileListButtons = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonAddLogfile = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonRemoveAllLogfiles = new DevExpress.XtraEditors.SimpleButton();
      this.TreeListLogfileList = new DevExpress.XtraTreeList.TreeList();
      this.TreeListColumnLogFilesFilename = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnLogFilesDataSetCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnLogFilesDataSetFirst = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnLogFilesDataSetLast = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TabPageQuickView = new DevExpress.XtraTab.XtraTabPage();
      this.TabControlQuickView = new DevExpress.XtraTab.XtraTabControl();
      this.TabPageQuickViewTable = new DevExpress.XtraTab.XtraTabPage();
      this.PanelQuickViewTableTop = new DevExpress.XtraEditors.PanelControl();
      this.TabPageQuickViewChart = new DevExpress.XtraTab.XtraTabPage();
      this.PanelQuickViewChartTop = new DevExpress.XtraEditors.PanelControl();
      this.TabPageCustomView = new DevExpress.XtraTab.XtraTabPage();
      this.TabControlCustomView = new DevExpress.XtraTab.XtraTabControl();
      this.TabPageCustomViewDesigner = new DevExpress.XtraTab.XtraTabPage();
      this.PanelCustomViewDesignerBottom = new DevExpress.XtraEditors.PanelControl();
      this.TreeListCustomViewDesigner = new DevExpress.XtraTreeList.TreeList();
      this.TreeListColumnDesignerDatapointName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnDesignerDatapointType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.TreeListColumnDesignerTable = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.RepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.PanelCustomViewDesignerTop = new DevExpress.XtraEditors.PanelControl();
      this.StandaloneBarDockControlCustomViewDesignerMenu = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.TabPageCustomViewTable = new DevExpress.XtraTab.XtraTabPage();
      this.PanelCustomViewTableTop = new DevExpress.XtraEditors.PanelControl();
      this.TabPageCustomViewAllCharts = new DevExpress.XtraTab.XtraTabPage();
      this.ScrollContainerCustomViewAllCharts = new DevExpress.XtraEditors.XtraScrollableControl();
      this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
      this.BarCustomViewDesigner = new DevExpress.XtraBars.Bar();
      this.BarButtonCustomViewDesignerTemplate = new DevExpress.XtraBars.BarSubItem();
      this.BarButtonCustomViewDesignerTemplateLoad = new DevExpress.XtraBars.BarButtonItem();
      this.BarButtonCustomViewDesignerTemplateSave = new DevExpress.XtraBars.BarButtonItem();
      this.BarButtonCustomViewDesignerTemplateSaveAs = new DevExpress.XtraBars.BarButtonItem();
      this.BarButtonCustomViewDesignerAddChart = new DevExpress.XtraBars.BarButtonItem();
      this.BarEditItemCustomViewDesignerChart = new DevExpress.XtraBars.BarEditItem();
      this.RepositoryItemComboBoxCustomViewDesignerChart = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.BarButtonCustomViewDesignerDeleteChart = new DevExpress.XtraBars.BarButtonItem();
      this.BarButtonCustomViewDesignerShortDataPointNames = new DevExpress.XtraBars.BarButtonItem();
      this.BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.SaveFileDialogTemplate = new System.Windows.Forms.SaveFileDialog();
      this.OpenFileDialogTemplate = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).BeginInit();
      this.TabControlMain.SuspendLayout();
      this.TabPageSelectLogfiles.SuspendLayout();
      this.ScrollContainerLogfileSelection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GroupControlLogfileDateRange)).BeginInit();
      this.GroupControlLogfileDateRange.SuspendLayout();
      this.TableLayoutLogfileDateRange.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeEnd.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeEnd.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditLogfileDateRangeStart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditLogfileDateRangeEnd.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeStart.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeStart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditLogfileDateRangeDatasetCount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelControlUploadLogfileSpacer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.GroupControlLogfileList)).BeginInit();
      this.GroupControlLogfileList.SuspendLayout();
      this.TableLayoutPanelLogfileListButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TreeListLogfileList)).BeginInit();
      this.TabPageQuickView.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TabControlQuickView)).BeginInit();
      this.TabControlQuickView.SuspendLayout();
      this.TabPageQuickViewTable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelQuickViewTableTop)).BeginInit();
      this.TabPageQuickViewChart.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelQuickViewChartTop)).BeginInit();
      this.TabPageCustomView.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TabControlCustomView)).BeginInit();
      this.TabControlCustomView.SuspendLayout();
      this.TabPageCustomViewDesigner.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCustomViewDesignerBottom)).BeginInit();
      this.PanelCustomViewDesignerBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TreeListCustomViewDesigner)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCustomViewDesignerTop)).BeginInit();
      this.PanelCustomViewDesignerTop.SuspendLayout();
      this.TabPageCustomViewTable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCustomViewTableTop)).BeginInit();
      this.TabPageCustomViewAllCharts.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBoxCustomViewDesignerChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).BeginInit();
      this.SuspendLayout();
      // 
      // OpenFileDialogLogfile
      // 
      this.OpenFileDialogLogfile.Multiselect = true;
      // 
      // TabControlMain
      // 
      this.TabControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.TabControlMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TabControlMain.Location = new System.Drawing.Point(0, 0);
      this.TabControlMain.Name = "TabControlMain";
      this.TabControlMain.Padding = new System.Windows.Forms.Padding(10);
      this.TabControlMain.PaintStyleName = "Office2003";
      this.TabControlMain.SelectedTabPage = this.TabPageSelectLogfiles;
      this.TabControlMain.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
      this.TabControlMain.Size = new System.Drawing.Size(1059, 500);
      this.TabControlMain.TabIndex = 10;
      this.TabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                                                                                    this.TabPageSelectLogfiles,
                                                                                    this.TabPageQuickView,
                                                                                    this.TabPageCustomView});
      // 
      // TabPageSelectLogfiles
      // 
      this.TabPageSelectLogfiles.Controls.Add(this.ScrollContainerLogfileSelection);
      this.TabPageSelectLogfiles.Name = "TabPageSelectLogfiles";
      this.TabPageSelectLogfiles.Size = new System.Drawing.Size(1059, 478);
      this.TabPageSelectLogfiles.Text = "File selection";
      // 
      // ScrollContainerLogfileSelection
      // 
      this.ScrollContainerLogfileSelection.Controls.Add(this.GroupControlLogfileDateRange);
      this.ScrollContainerLogfileSelection.Controls.Add(this.PanelControlUploadLogfileSpacer);
      this.ScrollContainerLogfileSelection.Controls.Add(this.GroupControlLogfileList);
      this.ScrollContainerLogfileSelection.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScrollContainerLogfileSelection.FireScrollEventOnMouseWheel = true;
      this.ScrollContainerLogfileSelection.Location = new System.Drawing.Point(0, 0);
      this.ScrollContainerLogfileSelection.Name = "ScrollContainerLogfileSelection";
      this.ScrollContainerLogfileSelection.Padding = new System.Windows.Forms.Padding(10);
      this.ScrollContainerLogfileSelection.Size = new System.Drawing.Size(1059, 478);
      this.ScrollContainerLogfileSelection.TabIndex = 13;
      this.ScrollContainerLogfileSelection.TabStop = false;
      // 
      // GroupControlLogfileDateRange
      // 
      this.GroupControlLogfileDateRange.AutoSize = true;
      this.GroupControlLogfileDateRange.Controls.Add(this.TableLayoutLogfileDateRange);
      this.GroupControlLogfileDateRange.Dock = System.Windows.Forms.DockStyle.Top;
      this.GroupControlLogfileDateRange.Location = new System.Drawing.Point(10, 252);
      this.GroupControlLogfileDateRange.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.GroupControlLogfileDateRange.MaximumSize = new System.Drawing.Size(400, 500);
      this.GroupControlLogfileDateRange.MinimumSize = new System.Drawing.Size(400, 100);
      this.GroupControlLogfileDateRange.Name = "GroupControlLogfileDateRange";
      this.GroupControlLogfileDateRange.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.GroupControlLogfileDateRange.Size = new System.Drawing.Size(400, 132);
      this.GroupControlLogfileDateRange.TabIndex = 18;
      this.GroupControlLogfileDateRange.Text = "Date range";
      // 
      // TableLayoutLogfileDateRange
      // 
      this.TableLayoutLogfileDateRange.AutoSize = true;
      this.TableLayoutLogfileDateRange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutLogfileDateRange.ColumnCount = 6;
      this.TableLayoutLogfileDateRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutLogfileDateRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutLogfileDateRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutLogfileDateRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutLogfileDateRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutLogfileDateRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.TableLayoutLogfileDateRange.Controls.Add(this.LabelLogfileDateRangeDatasetCount, 1, 3);
      this.TableLayoutLogfileDateRange.Controls.Add(this.DateEditLogfileDateRangeEnd, 5, 2);
      this.TableLayoutLogfileDateRange.Controls.Add(this.LabelLogfileDateRangeStart, 1, 1);
      this.TableLayoutLogfileDateRange.Controls.Add(this.LabelLogfileDateRangeEnd, 1, 2);
      this.TableLayoutLogfileDateRange.Controls.Add(this.CheckEditLogfileDateRangeStart, 3, 1);
      this.TableLayoutLogfileDateRange.Controls.Add(this.CheckEditLogfileDateRangeEnd, 3, 2);
      this.TableLayoutLogfileDateRange.Controls.Add(this.DateEditLogfileDateRangeStart, 5, 1);
      this.TableLayoutLogfileDateRange.Controls.Add(this.TextEditLogfileDateRangeDatasetCount, 3, 3);
      this.TableLayoutLogfileDateRange.Dock = System.Windows.Forms.DockStyle.Top;
      this.TableLayoutLogfileDateRange.Location = new System.Drawing.Point(2, 20);
      this.TableLayoutLogfileDateRange.Name = "TableLayoutLogfileDateRange";
      this.TableLayoutLogfileDateRange.RowCount = 5;
      this.TableLayoutLogfileDateRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutLogfileDateRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutLogfileDateRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutLogfileDateRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutLogfileDateRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutLogfileDateRange.Size = new System.Drawing.Size(388, 110);
      this.TableLayoutLogfileDateRange.TabIndex = 6;
      // 
      // LabelLogfileDateRangeDatasetCount
      // 
      this.LabelLogfileDateRangeDatasetCount.Location = new System.Drawing.Point(13, 73);
      this.LabelLogfileDateRangeDatasetCount.Name = "LabelLogfileDateRangeDatasetCount";
      this.LabelLogfileDateRangeDatasetCount.Size = new System.Drawing.Size(47, 13);
      this.LabelLogfileDateRangeDatasetCount.TabIndex = 19;
      this.LabelLogfileDateRangeDatasetCount.Text = "Datasets:";
      // 
      // DateEditLogfileDateRangeEnd
      // 
      this.DateEditLogfileDateRangeEnd.EditValue = "2009-01-01 23:59:59";
      this.DateEditLogfileDateRangeEnd.Enabled = false;
      this.DateEditLogfileDateRangeEnd.Location = new System.Drawing.Point(152, 43);
      this.DateEditLogfileDateRangeEnd.Name = "DateEditLogfileDateRangeEnd";
      this.DateEditLogfileDateRangeEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.DateEditLogfileDateRangeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.DateEditLogfileDateRangeEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
      this.DateEditLogfileDateRangeEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.DateEditLogfileDateRangeEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
      this.DateEditLogfileDateRangeEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.DateEditLogfileDateRangeEnd.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
      this.DateEditLogfileDateRangeEnd.Properties.ShowToday = false;
      this.DateEditLogfileDateRangeEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                                          new DevExpress.XtraEditors.Controls.EditorButton()});
      this.DateEditLogfileDateRangeEnd.Size = new System.Drawing.Size(150, 20);
      this.DateEditLogfileDateRangeEnd.TabIndex = 10;
      this.DateEditLogfileDateRangeEnd.EditValueChanged += new System.EventHandler(this.DateEditLogfileDateRangeEnd_EditValueChanged);
      // 
      // LabelLogfileDateRangeStart
      // 
      this.LabelLogfileDateRangeStart.Location = new System.Drawing.Point(13, 13);
      this.LabelLogfileDateRangeStart.Name = "LabelLogfileDateRangeStart";
      this.LabelLogfileDateRangeStart.Size = new System.Drawing.Size(28, 13);
      this.LabelLogfileDateRangeStart.TabIndex = 0;
      this.LabelLogfileDateRangeStart.Text = "From:";
      // 
      // LabelLogfileDateRangeEnd
      // 
      this.LabelLogfileDateRangeEnd.Location = new System.Drawing.Point(13, 43);
      this.LabelLogfileDateRangeEnd.Name = "LabelLogfileDateRangeEnd";
      this.LabelLogfileDateRangeEnd.Size = new System.Drawing.Size(16, 13);
      this.LabelLogfileDateRangeEnd.TabIndex = 2;
      this.LabelLogfileDateRangeEnd.Text = "To:";
      // 
      // CheckEditLogfileDateRangeStart
      // 
      this.CheckEditLogfileDateRangeStart.AutoSizeInLayoutControl = true;
      this.CheckEditLogfileDateRangeStart.Dock = System.Windows.Forms.DockStyle.Top;
      this.CheckEditLogfileDateRangeStart.EditValue = true;
      this.CheckEditLogfileDateRangeStart.Location = new System.Drawing.Point(76, 13);
      this.CheckEditLogfileDateRangeStart.Name = "CheckEditLogfileDateRangeStart";
      this.CheckEditLogfileDateRangeStart.Properties.AutoWidth = true;
      this.CheckEditLogfileDateRangeStart.Properties.Caption = "Start";
      this.CheckEditLogfileDateRangeStart.Size = new System.Drawing.Size(47, 19);
      this.CheckEditLogfileDateRangeStart.TabIndex = 7;
      this.CheckEditLogfileDateRangeStart.CheckedChanged += new System.EventHandler(this.CheckEditLogfileDateRangeStart_CheckedChanged);
      // 
      // CheckEditLogfileDateRangeEnd
      // 
      this.CheckEditLogfileDateRangeEnd.AutoSizeInLayoutControl = true;
      this.CheckEditLogfileDateRangeEnd.EditValue = true;
      this.CheckEditLogfileDateRangeEnd.Location = new System.Drawing.Point(76, 43);
      this.CheckEditLogfileDateRangeEnd.Name = "CheckEditLogfileDateRangeEnd";
      this.CheckEditLogfileDateRangeEnd.Properties.AutoWidth = true;
      this.CheckEditLogfileDateRangeEnd.Properties.Caption = "End";
      this.CheckEditLogfileDateRangeEnd.Size = new System.Drawing.Size(41, 19);
      this.CheckEditLogfileDateRangeEnd.TabIndex = 9;
      this.CheckEditLogfileDateRangeEnd.CheckedChanged += new System.EventHandler(this.CheckEditLogfileDateRangeEnd_CheckedChanged);
      // 
      // DateEditLogfileDateRangeStart
      // 
      this.DateEditLogfileDateRangeStart.EditValue = "2009-01-01 23:59:59";
      this.DateEditLogfileDateRangeStart.Enabled = false;
      this.DateEditLogfileDateRangeStart.Location = new System.Drawing.Point(152, 13);
      this.DateEditLogfileDateRangeStart.Name = "DateEditLogfileDateRangeStart";
      this.DateEditLogfileDateRangeStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.DateEditLogfileDateRangeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.DateEditLogfileDateRangeStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
      this.DateEditLogfileDateRangeStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.DateEditLogfileDateRangeStart.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
      this.DateEditLogfileDateRangeStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.DateEditLogfileDateRangeStart.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
      this.DateEditLogfileDateRangeStart.Properties.ShowToday = false;
      this.DateEditLogfileDateRangeStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                                            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.DateEditLogfileDateRangeStart.Size = new System.Drawing.Size(150, 20);
      this.DateEditLogfileDateRangeStart.TabIndex = 8;
      this.DateEditLogfileDateRangeStart.EditValueChanged += new System.EventHandler(this.DateEditLogfileDateRangeStart_EditValueChanged);
      // 
      // TextEditLogfileDateRangeDatasetCount
      // 
      this.TextEditLogfileDateRangeDatasetCount.EditValue = "123456789";
      this.TextEditLogfileDateRangeDatasetCount.Location = new System.Drawing.Point(76, 73);
      this.TextEditLogfileDateRangeDatasetCount.Name = "TextEditLogfileDateRangeDatasetCount";
      this.TextEditLogfileDateRangeDatasetCount.Properties.ReadOnly = true;
      this.TextEditLogfileDateRangeDatasetCount.Size = new System.Drawing.Size(60, 20);
      this.TextEditLogfileDateRangeDatasetCount.TabIndex = 19;
      this.TextEditLogfileDateRangeDatasetCount.TabStop = false;
      // 
      // PanelControlUploadLogfileSpacer
      // 
      this.PanelControlUploadLogfileSpacer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelControlUploadLogfileSpacer.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelControlUploadLogfileSpacer.Location = new System.Drawing.Point(10, 242);
      this.PanelControlUploadLogfileSpacer.MinimumSize = new System.Drawing.Size(400, 10);
      this.PanelControlUploadLogfileSpacer.Name = "PanelControlUploadLogfileSpacer";
      this.PanelControlUploadLogfileSpacer.Size = new System.Drawing.Size(1039, 10);
      this.PanelControlUploadLogfileSpacer.TabIndex = 17;
      // 
      // GroupControlLogfileList
      // 
      this.GroupControlLogfileList.AutoSize = true;
      this.GroupControlLogfileList.Controls.Add(this.TableLayoutPanelLogfileListButtons);
      this.GroupControlLogfileList.Controls.Add(this.TreeListLogfileList);
      this.GroupControlLogfileList.Dock = System.Windows.Forms.DockStyle.Top;
      this.GroupControlLogfileList.Location = new System.Drawing.Point(10, 10);
      this.GroupControlLogfileList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.GroupControlLogfileList.MinimumSize = new System.Drawing.Size(400, 100);
      this.GroupControlLogfileList.Name = "GroupControlLogfileList";
      this.GroupControlLogfileList.Padding = new System.Windows.Forms.Padding(10);
      this.GroupControlLogfileList.Size = new System.Drawing.Size(1039, 232);
      this.GroupControlLogfileList.TabIndex = 0;
      this.GroupControlLogfileList.Text = "Logfiles";
      // 
      // TableLayoutPanelLogfileListButtons
      // 
      this.TableLayoutPanelLogfileListButtons.AutoSize = true;
      this.TableLayoutPanelLogfileListButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutPanelLogfileListButtons.ColumnCount = 3;
      this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelLogfileListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.TableLayoutPanelLogfileListButtons.Controls.Add(this.ButtonAddLogfile, 0, 1);
      this.TableLayoutPanelLogfileListButtons.Controls.Add(this.ButtonRemoveAllLogfiles, 2, 1);
      this.TableLayoutPanelLogfileListButtons.Dock = System.Windows.Forms.DockStyle.Top;
      this.TableLayoutPanelLogfileListButtons.Location = new System.Drawing.Point(10, 178);
      this.TableLayoutPanelLogfileListButtons.Name = "TableLayoutPanelLogfileListButtons";
      this.TableLayoutPanelLogfileListButtons.RowCount = 2;
      this.TableLayoutPanelLogfileListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelLogfileListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.TableLayoutPanelLogfileListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanelLogfileListButtons.Size = new System.Drawing.Size(1019, 44);
      this.TableLayoutPanelLogfileListButtons.TabIndex = 2;
      // 
      // ButtonAddLogfile
      // 
      this.ButtonAddLogfile.Image = ((System.Drawing.Image)(resources.GetObject("ButtonAddLogfile.Image")));
      this.ButtonAddLogfile.Location = new System.Drawing.Point(3, 13);
      this.ButtonAddLogfile.Name = "ButtonAddLogfile";
      this.ButtonAddLogfile.Size = new System.Drawing.Size(120, 28);
      this.ButtonAddLogfile.TabIndex = 3;
      this.ButtonAddLogfile.Text = "Add ...";
      this.ButtonAddLogfile.Click += new System.EventHandler(this.ButtonAddLogfile_Click);
      // 
      // ButtonRemoveAllLogfiles
      // 
      this.ButtonRemoveAllLogfiles.Image = ((System.Drawing.Image)(resources.GetObject("ButtonRemoveAllLogfiles.Image")));
      this.ButtonRemoveAllLogfiles.Location = new System.Drawing.Point(139, 13);
      this.ButtonRemoveAllLogfiles.Name = "ButtonRemoveAllLogfiles";
      this.ButtonRemoveAllLogfiles.Size = new System.Drawing.Size(120, 28);
      this.ButtonRemoveAllLogfiles.TabIndex = 18;
      this.ButtonRemoveAllLogfiles.Text = "Remove all";
      this.ButtonRemoveAllLogfiles.Click += new System.EventHandler(this.ButtonRemoveAllLogfiles_Click);
      // 
      // TreeListLogfileList
      // 
      this.TreeListLogfileList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
      this.TreeListLogfileList.Appearance.Empty.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(234)), ((System.Byte)(237)));
      this.TreeListLogfileList.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
      this.TreeListLogfileList.Appearance.EvenRow.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.EvenRow.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
      this.TreeListLogfileList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      this.TreeListLogfileList.Appearance.FocusedCell.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.FocusedCell.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListLogfileList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
      this.TreeListLogfileList.Appearance.FocusedRow.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.FocusedRow.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListLogfileList.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListLogfileList.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.FooterPanel.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.TreeListLogfileList.Appearance.FooterPanel.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListLogfileList.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListLogfileList.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.GroupButton.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.GroupButton.Options.UseBorderColor = true;
      this.TreeListLogfileList.Appearance.GroupButton.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListLogfileList.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListLogfileList.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.GroupFooter.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.TreeListLogfileList.Appearance.GroupFooter.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListLogfileList.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListLogfileList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.TreeListLogfileList.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(153)), ((System.Byte)(195)));
      this.TreeListLogfileList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(178)), ((System.Byte)(185)));
      this.TreeListLogfileList.Appearance.HorzLine.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(251)), ((System.Byte)(252)));
      this.TreeListLogfileList.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
      this.TreeListLogfileList.Appearance.OddRow.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.OddRow.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(250)), ((System.Byte)(248)));
      this.TreeListLogfileList.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
      this.TreeListLogfileList.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListLogfileList.Appearance.Preview.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.Preview.Options.UseFont = true;
      this.TreeListLogfileList.Appearance.Preview.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(251)), ((System.Byte)(252)));
      this.TreeListLogfileList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
      this.TreeListLogfileList.Appearance.Row.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.Row.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(133)), ((System.Byte)(179)));
      this.TreeListLogfileList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListLogfileList.Appearance.SelectedRow.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.SelectedRow.Options.UseForeColor = true;
      this.TreeListLogfileList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(178)), ((System.Byte)(185)));
      this.TreeListLogfileList.Appearance.TreeLine.Options.UseBackColor = true;
      this.TreeListLogfileList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(178)), ((System.Byte)(185)));
      this.TreeListLogfileList.Appearance.VertLine.Options.UseBackColor = true;
      this.TreeListLogfileList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                       this.TreeListColumnLogFilesFilename,
                                                                                                       this.TreeListColumnLogFilesDataSetCount,
                                                                                                       this.TreeListColumnLogFilesDataSetFirst,
                                                                                                       this.TreeListColumnLogFilesDataSetLast});
      this.TreeListLogfileList.Dock = System.Windows.Forms.DockStyle.Top;
      this.TreeListLogfileList.Location = new System.Drawing.Point(10, 28);
      this.TreeListLogfileList.Name = "TreeListLogfileList";
      this.TreeListLogfileList.BeginUnboundLoad();
      this.TreeListLogfileList.AppendNode(new object[] {
                                                         null,
                                                         null,
                                                         null,
                                                         null}, -1);
      this.TreeListLogfileList.AppendNode(new object[] {
                                                         null,
                                                         null,
                                                         null,
                                                         null}, -1);
      this.TreeListLogfileList.AppendNode(new object[] {
                                                         null,
                                                         null,
                                                         null,
                                                         null}, -1);
      this.TreeListLogfileList.AppendNode(new object[] {
                                                         null,
                                                         null,
                                                         null,
                                                         null}, -1);
      this.TreeListLogfileList.EndUnboundLoad();
      this.TreeListLogfileList.OptionsBehavior.Editable = false;
      this.TreeListLogfileList.OptionsMenu.EnableColumnMenu = false;
      this.TreeListLogfileList.OptionsMenu.EnableFooterMenu = false;
      this.TreeListLogfileList.OptionsSelection.UseIndicatorForSelection = true;
      this.TreeListLogfileList.OptionsView.AutoWidth = false;
      this.TreeListLogfileList.OptionsView.EnableAppearanceEvenRow = true;
      this.TreeListLogfileList.OptionsView.EnableAppearanceOddRow = true;
      this.TreeListLogfileList.OptionsView.ShowButtons = false;
      this.TreeListLogfileList.OptionsView.ShowRoot = false;
      this.TreeListLogfileList.Size = new System.Drawing.Size(1019, 150);
      this.TreeListLogfileList.TabIndex = 1;
      this.TreeListLogfileList.TreeLevelWidth = 15;
      // 
      // TreeListColumnLogFilesFilename
      // 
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
      this.TreeListColumnLogFilesFilename.Width = 400;
      // 
      // TreeListColumnLogFilesDataSetCount
      // 
      this.TreeListColumnLogFilesDataSetCount.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnLogFilesDataSetCount.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnLogFilesDataSetCount.Caption = "Datasets";
      this.TreeListColumnLogFilesDataSetCount.FieldName = "Datasets";
      this.TreeListColumnLogFilesDataSetCount.MinWidth = 100;
      this.TreeListColumnLogFilesDataSetCount.Name = "TreeListColumnLogFilesDataSetCount";
      this.TreeListColumnLogFilesDataSetCount.OptionsColumn.AllowEdit = false;
      this.TreeListColumnLogFilesDataSetCount.OptionsColumn.AllowFocus = false;
      this.TreeListColumnLogFilesDataSetCount.OptionsColumn.AllowMove = false;
      this.TreeListColumnLogFilesDataSetCount.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnLogFilesDataSetCount.OptionsColumn.ReadOnly = true;
      this.TreeListColumnLogFilesDataSetCount.Visible = true;
      this.TreeListColumnLogFilesDataSetCount.VisibleIndex = 1;
      this.TreeListColumnLogFilesDataSetCount.Width = 150;
      // 
      // TreeListColumnLogFilesDataSetFirst
      // 
      this.TreeListColumnLogFilesDataSetFirst.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnLogFilesDataSetFirst.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnLogFilesDataSetFirst.Caption = "Start";
      this.TreeListColumnLogFilesDataSetFirst.FieldName = "Start";
      this.TreeListColumnLogFilesDataSetFirst.MinWidth = 150;
      this.TreeListColumnLogFilesDataSetFirst.Name = "TreeListColumnLogFilesDataSetFirst";
      this.TreeListColumnLogFilesDataSetFirst.OptionsColumn.AllowEdit = false;
      this.TreeListColumnLogFilesDataSetFirst.OptionsColumn.AllowFocus = false;
      this.TreeListColumnLogFilesDataSetFirst.OptionsColumn.AllowMove = false;
      this.TreeListColumnLogFilesDataSetFirst.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnLogFilesDataSetFirst.OptionsColumn.ReadOnly = true;
      this.TreeListColumnLogFilesDataSetFirst.Visible = true;
      this.TreeListColumnLogFilesDataSetFirst.VisibleIndex = 2;
      this.TreeListColumnLogFilesDataSetFirst.Width = 150;
      // 
      // TreeListColumnLogFilesDataSetLast
      // 
      this.TreeListColumnLogFilesDataSetLast.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnLogFilesDataSetLast.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnLogFilesDataSetLast.Caption = "End";
      this.TreeListColumnLogFilesDataSetLast.FieldName = "End";
      this.TreeListColumnLogFilesDataSetLast.MinWidth = 150;
      this.TreeListColumnLogFilesDataSetLast.Name = "TreeListColumnLogFilesDataSetLast";
      this.TreeListColumnLogFilesDataSetLast.OptionsColumn.AllowEdit = false;
      this.TreeListColumnLogFilesDataSetLast.OptionsColumn.AllowFocus = false;
      this.TreeListColumnLogFilesDataSetLast.OptionsColumn.AllowMove = false;
      this.TreeListColumnLogFilesDataSetLast.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnLogFilesDataSetLast.OptionsColumn.ReadOnly = true;
      this.TreeListColumnLogFilesDataSetLast.Visible = true;
      this.TreeListColumnLogFilesDataSetLast.VisibleIndex = 3;
      this.TreeListColumnLogFilesDataSetLast.Width = 150;
      // 
      // TabPageQuickView
      // 
      this.TabPageQuickView.Controls.Add(this.TabControlQuickView);
      this.TabPageQuickView.Name = "TabPageQuickView";
      this.TabPageQuickView.Size = new System.Drawing.Size(1059, 478);
      this.TabPageQuickView.Text = "Qick view";
      // 
      // TabControlQuickView
      // 
      this.TabControlQuickView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.TabControlQuickView.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.TabControlQuickView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TabControlQuickView.Location = new System.Drawing.Point(0, 0);
      this.TabControlQuickView.Name = "TabControlQuickView";
      this.TabControlQuickView.PaintStyleName = "Office2003";
      this.TabControlQuickView.SelectedTabPage = this.TabPageQuickViewTable;
      this.TabControlQuickView.Size = new System.Drawing.Size(1059, 478);
      this.TabControlQuickView.TabIndex = 13;
      this.TabControlQuickView.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                                                                                        this.TabPageQuickViewTable,
                                                                                        this.TabPageQuickViewChart});
      this.TabControlQuickView.Text = "xtraTabControl1";
      // 
      // TabPageQuickViewTable
      // 
      this.TabPageQuickViewTable.Controls.Add(this.PanelQuickViewTableTop);
      this.TabPageQuickViewTable.Name = "TabPageQuickViewTable";
      this.TabPageQuickViewTable.Size = new System.Drawing.Size(1059, 456);
      this.TabPageQuickViewTable.Text = "Table";
      this.TabPageQuickViewTable.VisibleChanged += new System.EventHandler(this.TabPageQuickViewTable_VisibleChanged);
      // 
      // PanelQuickViewTableTop
      // 
      this.PanelQuickViewTableTop.AutoSize = true;
      this.PanelQuickViewTableTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelQuickViewTableTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelQuickViewTableTop.Location = new System.Drawing.Point(0, 0);
      this.PanelQuickViewTableTop.Name = "PanelQuickViewTableTop";
      this.PanelQuickViewTableTop.Size = new System.Drawing.Size(1059, 0);
      this.PanelQuickViewTableTop.TabIndex = 12;
      // 
      // TabPageQuickViewChart
      // 
      this.TabPageQuickViewChart.Controls.Add(this.PanelQuickViewChartTop);
      this.TabPageQuickViewChart.Name = "TabPageQuickViewChart";
      this.TabPageQuickViewChart.Size = new System.Drawing.Size(1059, 456);
      this.TabPageQuickViewChart.Text = "Chart";
      this.TabPageQuickViewChart.VisibleChanged += new System.EventHandler(this.TabPageQuickViewChart_VisibleChanged);
      // 
      // PanelQuickViewChartTop
      // 
      this.PanelQuickViewChartTop.AutoSize = true;
      this.PanelQuickViewChartTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelQuickViewChartTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelQuickViewChartTop.Location = new System.Drawing.Point(0, 0);
      this.PanelQuickViewChartTop.Name = "PanelQuickViewChartTop";
      this.PanelQuickViewChartTop.Size = new System.Drawing.Size(1059, 0);
      this.PanelQuickViewChartTop.TabIndex = 11;
      // 
      // TabPageCustomView
      // 
      this.TabPageCustomView.Controls.Add(this.TabControlCustomView);
      this.TabPageCustomView.Name = "TabPageCustomView";
      this.TabPageCustomView.Size = new System.Drawing.Size(1059, 478);
      this.TabPageCustomView.Text = "Custom view";
      // 
      // TabControlCustomView
      // 
      this.TabControlCustomView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.TabControlCustomView.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.TabControlCustomView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TabControlCustomView.Location = new System.Drawing.Point(0, 0);
      this.TabControlCustomView.Name = "TabControlCustomView";
      this.TabControlCustomView.PaintStyleName = "Office2003";
      this.TabControlCustomView.SelectedTabPage = this.TabPageCustomViewDesigner;
      this.TabControlCustomView.Size = new System.Drawing.Size(1059, 478);
      this.TabControlCustomView.TabIndex = 14;
      this.TabControlCustomView.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                                                                                         this.TabPageCustomViewDesigner,
                                                                                         this.TabPageCustomViewTable,
                                                                                         this.TabPageCustomViewAllCharts});
      // 
      // TabPageCustomViewDesigner
      // 
      this.TabPageCustomViewDesigner.Controls.Add(this.PanelCustomViewDesignerBottom);
      this.TabPageCustomViewDesigner.Controls.Add(this.PanelCustomViewDesignerTop);
      this.TabPageCustomViewDesigner.Name = "TabPageCustomViewDesigner";
      this.TabPageCustomViewDesigner.Size = new System.Drawing.Size(1059, 456);
      this.TabPageCustomViewDesigner.Text = "Designer";
      this.TabPageCustomViewDesigner.VisibleChanged += new System.EventHandler(this.TabPageCustomViewDesigner_VisibleChanged);
      // 
      // PanelCustomViewDesignerBottom
      // 
      this.PanelCustomViewDesignerBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelCustomViewDesignerBottom.Controls.Add(this.TreeListCustomViewDesigner);
      this.PanelCustomViewDesignerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelCustomViewDesignerBottom.Location = new System.Drawing.Point(0, 25);
      this.PanelCustomViewDesignerBottom.Name = "PanelCustomViewDesignerBottom";
      this.PanelCustomViewDesignerBottom.Size = new System.Drawing.Size(1059, 431);
      this.PanelCustomViewDesignerBottom.TabIndex = 13;
      // 
      // TreeListCustomViewDesigner
      // 
      this.TreeListCustomViewDesigner.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
      this.TreeListCustomViewDesigner.Appearance.Empty.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(234)), ((System.Byte)(237)));
      this.TreeListCustomViewDesigner.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
      this.TreeListCustomViewDesigner.Appearance.EvenRow.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.EvenRow.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
      this.TreeListCustomViewDesigner.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      this.TreeListCustomViewDesigner.Appearance.FocusedCell.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.FocusedCell.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListCustomViewDesigner.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
      this.TreeListCustomViewDesigner.Appearance.FocusedRow.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.FocusedRow.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListCustomViewDesigner.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListCustomViewDesigner.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.FooterPanel.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.TreeListCustomViewDesigner.Appearance.FooterPanel.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListCustomViewDesigner.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListCustomViewDesigner.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.GroupButton.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.GroupButton.Options.UseBorderColor = true;
      this.TreeListCustomViewDesigner.Appearance.GroupButton.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListCustomViewDesigner.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListCustomViewDesigner.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.GroupFooter.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.TreeListCustomViewDesigner.Appearance.GroupFooter.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListCustomViewDesigner.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(81)), ((System.Byte)(109)), ((System.Byte)(158)));
      this.TreeListCustomViewDesigner.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.TreeListCustomViewDesigner.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(153)), ((System.Byte)(195)));
      this.TreeListCustomViewDesigner.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(178)), ((System.Byte)(185)));
      this.TreeListCustomViewDesigner.Appearance.HorzLine.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(251)), ((System.Byte)(252)));
      this.TreeListCustomViewDesigner.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
      this.TreeListCustomViewDesigner.Appearance.OddRow.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.OddRow.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(250)), ((System.Byte)(248)));
      this.TreeListCustomViewDesigner.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
      this.TreeListCustomViewDesigner.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(57)), ((System.Byte)(87)), ((System.Byte)(138)));
      this.TreeListCustomViewDesigner.Appearance.Preview.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.Preview.Options.UseFont = true;
      this.TreeListCustomViewDesigner.Appearance.Preview.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(251)), ((System.Byte)(252)));
      this.TreeListCustomViewDesigner.Appearance.Row.ForeColor = System.Drawing.Color.Black;
      this.TreeListCustomViewDesigner.Appearance.Row.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.Row.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(133)), ((System.Byte)(179)));
      this.TreeListCustomViewDesigner.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(220)));
      this.TreeListCustomViewDesigner.Appearance.SelectedRow.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.SelectedRow.Options.UseForeColor = true;
      this.TreeListCustomViewDesigner.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(178)), ((System.Byte)(185)));
      this.TreeListCustomViewDesigner.Appearance.TreeLine.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(167)), ((System.Byte)(178)), ((System.Byte)(185)));
      this.TreeListCustomViewDesigner.Appearance.VertLine.Options.UseBackColor = true;
      this.TreeListCustomViewDesigner.BestFitVisibleOnly = true;
      this.TreeListCustomViewDesigner.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                               this.TreeListColumnDesignerDatapointName,
                                                                                                               this.TreeListColumnDesignerDatapointType,
                                                                                                               this.TreeListColumnDesignerTable});
      this.TreeListCustomViewDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TreeListCustomViewDesigner.Location = new System.Drawing.Point(0, 0);
      this.TreeListCustomViewDesigner.Name = "TreeListCustomViewDesigner";
      this.TreeListCustomViewDesigner.BeginUnboundLoad();
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.AppendNode(new object[] {
                                                                null,
                                                                null,
                                                                null}, -1);
      this.TreeListCustomViewDesigner.EndUnboundLoad();
      this.TreeListCustomViewDesigner.OptionsMenu.EnableColumnMenu = false;
      this.TreeListCustomViewDesigner.OptionsSelection.MultiSelect = true;
      this.TreeListCustomViewDesigner.OptionsView.AutoWidth = false;
      this.TreeListCustomViewDesigner.OptionsView.EnableAppearanceEvenRow = true;
      this.TreeListCustomViewDesigner.OptionsView.ShowRoot = false;
      this.TreeListCustomViewDesigner.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                                         this.RepositoryItemCheckEdit});
      this.TreeListCustomViewDesigner.Size = new System.Drawing.Size(1059, 431);
      this.TreeListCustomViewDesigner.TabIndex = 15;
      this.TreeListCustomViewDesigner.TreeLevelWidth = 15;
      this.TreeListCustomViewDesigner.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.TreeListCustomViewDesigner_CellValueChanging);
      // 
      // TreeListColumnDesignerDatapointName
      // 
      this.TreeListColumnDesignerDatapointName.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnDesignerDatapointName.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnDesignerDatapointName.Caption = "Data point";
      this.TreeListColumnDesignerDatapointName.FieldName = "Data point";
      this.TreeListColumnDesignerDatapointName.Name = "TreeListColumnDesignerDatapointName";
      this.TreeListColumnDesignerDatapointName.OptionsColumn.AllowEdit = false;
      this.TreeListColumnDesignerDatapointName.OptionsColumn.AllowFocus = false;
      this.TreeListColumnDesignerDatapointName.OptionsColumn.AllowMove = false;
      this.TreeListColumnDesignerDatapointName.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnDesignerDatapointName.OptionsColumn.AllowSort = false;
      this.TreeListColumnDesignerDatapointName.OptionsColumn.ReadOnly = true;
      this.TreeListColumnDesignerDatapointName.OptionsColumn.ShowInCustomizationForm = false;
      this.TreeListColumnDesignerDatapointName.Visible = true;
      this.TreeListColumnDesignerDatapointName.VisibleIndex = 0;
      this.TreeListColumnDesignerDatapointName.Width = 400;
      // 
      // TreeListColumnDesignerDatapointType
      // 
      this.TreeListColumnDesignerDatapointType.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnDesignerDatapointType.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnDesignerDatapointType.Caption = "Data type";
      this.TreeListColumnDesignerDatapointType.FieldName = "Data type";
      this.TreeListColumnDesignerDatapointType.Name = "TreeListColumnDesignerDatapointType";
      this.TreeListColumnDesignerDatapointType.OptionsColumn.AllowEdit = false;
      this.TreeListColumnDesignerDatapointType.OptionsColumn.AllowFocus = false;
      this.TreeListColumnDesignerDatapointType.OptionsColumn.AllowMove = false;
      this.TreeListColumnDesignerDatapointType.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnDesignerDatapointType.OptionsColumn.AllowSort = false;
      this.TreeListColumnDesignerDatapointType.OptionsColumn.ReadOnly = true;
      this.TreeListColumnDesignerDatapointType.OptionsColumn.ShowInCustomizationForm = false;
      this.TreeListColumnDesignerDatapointType.Visible = true;
      this.TreeListColumnDesignerDatapointType.VisibleIndex = 1;
      this.TreeListColumnDesignerDatapointType.Width = 100;
      // 
      // TreeListColumnDesignerTable
      // 
      this.TreeListColumnDesignerTable.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnDesignerTable.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnDesignerTable.Caption = "Table";
      this.TreeListColumnDesignerTable.ColumnEdit = this.RepositoryItemCheckEdit;
      this.TreeListColumnDesignerTable.FieldName = "Table";
      this.TreeListColumnDesignerTable.Name = "TreeListColumnDesignerTable";
      this.TreeListColumnDesignerTable.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnDesignerTable.OptionsColumn.AllowSort = false;
      this.TreeListColumnDesignerTable.OptionsColumn.ShowInCustomizationForm = false;
      this.TreeListColumnDesignerTable.Visible = true;
      this.TreeListColumnDesignerTable.VisibleIndex = 2;
      this.TreeListColumnDesignerTable.Width = 100;
      // 
      // RepositoryItemCheckEdit
      // 
      this.RepositoryItemCheckEdit.AutoHeight = false;
      this.RepositoryItemCheckEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.RepositoryItemCheckEdit.LookAndFeel.UseDefaultLookAndFeel = false;
      this.RepositoryItemCheckEdit.Name = "RepositoryItemCheckEdit";
      this.RepositoryItemCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      // 
      // PanelCustomViewDesignerTop
      // 
      this.PanelCustomViewDesignerTop.AutoSize = true;
      this.PanelCustomViewDesignerTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelCustomViewDesignerTop.Controls.Add(this.StandaloneBarDockControlCustomViewDesignerMenu);
      this.PanelCustomViewDesignerTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelCustomViewDesignerTop.Location = new System.Drawing.Point(0, 0);
      this.PanelCustomViewDesignerTop.Name = "PanelCustomViewDesignerTop";
      this.PanelCustomViewDesignerTop.Size = new System.Drawing.Size(1059, 25);
      this.PanelCustomViewDesignerTop.TabIndex = 11;
      // 
      // StandaloneBarDockControlCustomViewDesignerMenu
      // 
      this.StandaloneBarDockControlCustomViewDesignerMenu.AutoSize = true;
      this.StandaloneBarDockControlCustomViewDesignerMenu.Dock = System.Windows.Forms.DockStyle.Top;
      this.StandaloneBarDockControlCustomViewDesignerMenu.Location = new System.Drawing.Point(0, 0);
      this.StandaloneBarDockControlCustomViewDesignerMenu.Name = "StandaloneBarDockControlCustomViewDesignerMenu";
      this.StandaloneBarDockControlCustomViewDesignerMenu.Size = new System.Drawing.Size(1059, 25);
      this.StandaloneBarDockControlCustomViewDesignerMenu.Text = "standaloneBarDockControl1";
      // 
      // TabPageCustomViewTable
      // 
      this.TabPageCustomViewTable.Controls.Add(this.PanelCustomViewTableTop);
      this.TabPageCustomViewTable.Name = "TabPageCustomViewTable";
      this.TabPageCustomViewTable.Size = new System.Drawing.Size(1059, 456);
      this.TabPageCustomViewTable.Text = "Table";
      this.TabPageCustomViewTable.VisibleChanged += new System.EventHandler(this.TabPageCustomViewTable_VisibleChanged);
      // 
      // PanelCustomViewTableTop
      // 
      this.PanelCustomViewTableTop.AutoSize = true;
      this.PanelCustomViewTableTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelCustomViewTableTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelCustomViewTableTop.Location = new System.Drawing.Point(0, 0);
      this.PanelCustomViewTableTop.Name = "PanelCustomViewTableTop";
      this.PanelCustomViewTableTop.Size = new System.Drawing.Size(1059, 0);
      this.PanelCustomViewTableTop.TabIndex = 12;
      // 
      // TabPageCustomViewAllCharts
      // 
      this.TabPageCustomViewAllCharts.Controls.Add(this.ScrollContainerCustomViewAllCharts);
      this.TabPageCustomViewAllCharts.Name = "TabPageCustomViewAllCharts";
      this.TabPageCustomViewAllCharts.Size = new System.Drawing.Size(1059, 456);
      this.TabPageCustomViewAllCharts.Text = "All Charts";
      this.TabPageCustomViewAllCharts.VisibleChanged += new System.EventHandler(this.TabPageCustomViewAllCharts_VisibleChanged);
      // 
      // ScrollContainerCustomViewAllCharts
      // 
      this.ScrollContainerCustomViewAllCharts.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScrollContainerCustomViewAllCharts.Location = new System.Drawing.Point(0, 0);
      this.ScrollContainerCustomViewAllCharts.Name = "ScrollContainerCustomViewAllCharts";
      this.ScrollContainerCustomViewAllCharts.Size = new System.Drawing.Size(1059, 456);
      this.ScrollContainerCustomViewAllCharts.TabIndex = 0;
      // 
      // BarManager
      // 
      this.BarManager.AllowCustomization = false;
      this.BarManager.AllowMoveBarOnToolbar = false;
      this.BarManager.AllowQuickCustomization = false;
      this.BarManager.AllowShowToolbarsPopup = false;
      this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                                                                    this.BarCustomViewDesigner});
      this.BarManager.Controller = this.BarAndDockingController;
      this.BarManager.DockControls.Add(this.barDockControlTop);
      this.BarManager.DockControls.Add(this.barDockControlBottom);
      this.BarManager.DockControls.Add(this.barDockControlLeft);
      this.BarManager.DockControls.Add(this.barDockControlRight);
      this.BarManager.DockControls.Add(this.StandaloneBarDockControlCustomViewDesignerMenu);
      this.BarManager.Form = this;
      this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                                                                         this.BarButtonCustomViewDesignerTemplate,
                                                                         this.BarButtonCustomViewDesignerTemplateLoad,
                                                                         this.BarButtonCustomViewDesignerTemplateSave,
                                                                         this.BarButtonCustomViewDesignerTemplateSaveAs,
                                                                         this.BarButtonCustomViewDesignerAddChart,
                                                                         this.BarEditItemCustomViewDesignerChart,
                                                                         this.BarButtonCustomViewDesignerDeleteChart,
                                                                         this.BarButtonCustomViewDesignerShortDataPointNames});
      this.BarManager.MaxItemId = 24;
      this.BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                        this.RepositoryItemComboBoxCustomViewDesignerChart});
      // 
      // BarCustomViewDesigner
      // 
      this.BarCustomViewDesigner.BarName = "BarCustomViewDesigner";
      this.BarCustomViewDesigner.DockCol = 0;
      this.BarCustomViewDesigner.DockRow = 0;
      this.BarCustomViewDesigner.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.BarCustomViewDesigner.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                                                                                                       new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerTemplate),
                                                                                                       new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerAddChart, true),
                                                                                                       new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.BarEditItemCustomViewDesignerChart, "", true, true, true, 120),
                                                                                                       new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerDeleteChart),
                                                                                                       new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerShortDataPointNames, true)});
      this.BarCustomViewDesigner.OptionsBar.AllowQuickCustomization = false;
      this.BarCustomViewDesigner.OptionsBar.DisableCustomization = true;
      this.BarCustomViewDesigner.OptionsBar.DrawDragBorder = false;
      this.BarCustomViewDesigner.OptionsBar.MultiLine = true;
      this.BarCustomViewDesigner.OptionsBar.UseWholeRow = true;
      this.BarCustomViewDesigner.StandaloneBarDockControl = this.StandaloneBarDockControlCustomViewDesignerMenu;
      this.BarCustomViewDesigner.Text = "BarCustomViewDesigner";
      // 
      // BarButtonCustomViewDesignerTemplate
      // 
      this.BarButtonCustomViewDesignerTemplate.Caption = "Template";
      this.BarButtonCustomViewDesignerTemplate.Id = 20;
      this.BarButtonCustomViewDesignerTemplate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                                                                                                                    new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerTemplateLoad),
                                                                                                                    new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerTemplateSave, true),
                                                                                                                    new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonCustomViewDesignerTemplateSaveAs)});
      this.BarButtonCustomViewDesignerTemplate.Name = "BarButtonCustomViewDesignerTemplate";
      // 
      // BarButtonCustomViewDesignerTemplateLoad
      // 
      this.BarButtonCustomViewDesignerTemplateLoad.Caption = "Load ...";
      this.BarButtonCustomViewDesignerTemplateLoad.Id = 21;
      this.BarButtonCustomViewDesignerTemplateLoad.Name = "BarButtonCustomViewDesignerTemplateLoad";
      this.BarButtonCustomViewDesignerTemplateLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonCustomViewDesignerTemplateOpen_ItemClick);
      // 
      // BarButtonCustomViewDesignerTemplateSave
      // 
      this.BarButtonCustomViewDesignerTemplateSave.Caption = "Save";
      this.BarButtonCustomViewDesignerTemplateSave.Id = 22;
      this.BarButtonCustomViewDesignerTemplateSave.Name = "BarButtonCustomViewDesignerTemplateSave";
      this.BarButtonCustomViewDesignerTemplateSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonCustomViewDesignerTemplateSave_ItemClick);
      // 
      // BarButtonCustomViewDesignerTemplateSaveAs
      // 
      this.BarButtonCustomViewDesignerTemplateSaveAs.Caption = "Save as ...";
      this.BarButtonCustomViewDesignerTemplateSaveAs.Id = 23;
      this.BarButtonCustomViewDesignerTemplateSaveAs.Name = "BarButtonCustomViewDesignerTemplateSaveAs";
      this.BarButtonCustomViewDesignerTemplateSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonCustomViewDesignerTemplateSaveAs_ItemClick);
      // 
      // BarButtonCustomViewDesignerAddChart
      // 
      this.BarButtonCustomViewDesignerAddChart.Caption = "Add chart";
      this.BarButtonCustomViewDesignerAddChart.Id = 12;
      this.BarButtonCustomViewDesignerAddChart.Name = "BarButtonCustomViewDesignerAddChart";
      this.BarButtonCustomViewDesignerAddChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonCustomViewDesignerAddChart_ItemClick);
      // 
      // BarEditItemCustomViewDesignerChart
      // 
      this.BarEditItemCustomViewDesignerChart.Edit = this.RepositoryItemComboBoxCustomViewDesignerChart;
      this.BarEditItemCustomViewDesignerChart.Id = 13;
      this.BarEditItemCustomViewDesignerChart.Name = "BarEditItemCustomViewDesignerChart";
      this.BarEditItemCustomViewDesignerChart.Width = 10;
      // 
      // RepositoryItemComboBoxCustomViewDesignerChart
      // 
      this.RepositoryItemComboBoxCustomViewDesignerChart.AutoHeight = false;
      this.RepositoryItemComboBoxCustomViewDesignerChart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                               new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.RepositoryItemComboBoxCustomViewDesignerChart.Items.AddRange(new object[] {
                                                                                       "1",
                                                                                       "2",
                                                                                       "3"});
      this.RepositoryItemComboBoxCustomViewDesignerChart.Name = "RepositoryItemComboBoxCustomViewDesignerChart";
      this.RepositoryItemComboBoxCustomViewDesignerChart.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      // 
      // BarButtonCustomViewDesignerDeleteChart
      // 
      this.BarButtonCustomViewDesignerDeleteChart.Caption = "Delete chart";
      this.BarButtonCustomViewDesignerDeleteChart.Id = 14;
      this.BarButtonCustomViewDesignerDeleteChart.Name = "BarButtonCustomViewDesignerDeleteChart";
      this.BarButtonCustomViewDesignerDeleteChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonCustomViewDesignerDeleteChart_ItemClick);
      // 
      // BarButtonCustomViewDesignerShortDataPointNames
      // 
      this.BarButtonCustomViewDesignerShortDataPointNames.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      this.BarButtonCustomViewDesignerShortDataPointNames.Caption = "Short names";
      this.BarButtonCustomViewDesignerShortDataPointNames.Id = 15;
      this.BarButtonCustomViewDesignerShortDataPointNames.Name = "BarButtonCustomViewDesignerShortDataPointNames";
      this.BarButtonCustomViewDesignerShortDataPointNames.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonCustomViewDesignerShortDataPointNames_DownChanged);
      // 
      // BarAndDockingController
      // 
      this.BarAndDockingController.LookAndFeel.SkinName = "Black";
      this.BarAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
      this.BarAndDockingController.PropertiesBar.AllowLinkLighting = false;
      // 
      // FormDataEvaluation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1059, 500);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.TabControlMain,
                                                                  this.barDockControlLeft,
                                                                  this.barDockControlRight,
                                                                  this.barDockControlBottom,
                                                                  this.barDockControlTop});
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormDataEvaluation";
      this.Text = "FormDataEvaluation";
      ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).EndInit();
      this.TabControlMain.ResumeLayout(false);
      this.TabPageSelectLogfiles.ResumeLayout(false);
      this.ScrollContainerLogfileSelection.ResumeLayout(false);
      this.ScrollContainerLogfileSelection.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GroupControlLogfileDateRange)).EndInit();
      this.GroupControlLogfileDateRange.ResumeLayout(false);
      this.GroupControlLogfileDateRange.PerformLayout();
      this.TableLayoutLogfileDateRange.ResumeLayout(false);
      this.TableLayoutLogfileDateRange.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeEnd.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeEnd.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditLogfileDateRangeStart.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CheckEditLogfileDateRangeEnd.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeStart.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DateEditLogfileDateRangeStart.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEditLogfileDateRangeDatasetCount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelControlUploadLogfileSpacer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.GroupControlLogfileList)).EndInit();
      this.GroupControlLogfileList.ResumeLayout(false);
      this.GroupControlLogfileList.PerformLayout();
      this.TableLayoutPanelLogfileListButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.TreeListLogfileList)).EndInit();
      this.TabPageQuickView.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.TabControlQuickView)).EndInit();
      this.TabControlQuickView.ResumeLayout(false);
      this.TabPageQuickViewTable.ResumeLayout(false);
      this.TabPageQuickViewTable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelQuickViewTableTop)).EndInit();
      this.TabPageQuickViewChart.ResumeLayout(false);
      this.TabPageQuickViewChart.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelQuickViewChartTop)).EndInit();
      this.TabPageCustomView.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.TabControlCustomView)).EndInit();
      this.TabControlCustomView.ResumeLayout(false);
      this.TabPageCustomViewDesigner.ResumeLayout(false);
      this.TabPageCustomViewDesigner.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCustomViewDesignerBottom)).EndInit();
      this.PanelCustomViewDesignerBottom.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.TreeListCustomViewDesigner)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCustomViewDesignerTop)).EndInit();
      this.PanelCustomViewDesignerTop.ResumeLayout(false);
      this.PanelCustomViewDesignerTop.PerformLayout();
      this.TabPageCustomViewTable.ResumeLayout(false);
      this.TabPageCustomViewTable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCustomViewTableTop)).EndInit();
      this.TabPageCustomViewAllCharts.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBoxCustomViewDesignerChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Order matters here: the evaluation object must exist before the date-range helpers and the
    /// views use it, and views are created before their panels are moved into the tab pages.
    /// </summary>
    public FormDataEvaluation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// 
			// DATA
			// 
      m_DataEval = new MxDataEval();
      // Starts with no template, so UpdateDesignerButtons disables Save.
      m_TemplateFile = "";

      // Nothing is loaded yet; UpdateLogfileList enables the button again once at least one log
      // file exists.
      this.ButtonRemoveAllLogfiles.Enabled = false;

      // Fills the date editors and the dataset count from the still empty evaluation object, so no
      // placeholder text from the designer stays visible.
      UpdateLogfileDataRangeView();
      UpdateLogfileDataRangeDataSetCount();

			// 
			// GUI
			// 
      GlobalData.I.L.A.UpdateForm(this);
      GlobalData.I.L.A.UpdateBarManager(this, this.BarManager);
      // Takes the window text after the localisation call above, so the default caption is the
      // translated one.
      CaptionDefault = this.Text;
      UpdateCaptions();
      // Read after localisation, so the stored base caption is translated text.
      m_BarButtonCustomViewDesignerTemplateSave_Caption = BarButtonCustomViewDesignerTemplateSave.Caption;

      DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(this.CheckEditLogfileDateRangeStart);
      DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(this.CheckEditLogfileDateRangeEnd);

      // QuickView
      this.m_DataEval.QuickViewTable.CreateView();
      // The quick views build their own panels; here those panels are moved into this form's tab
      // pages.
      this.m_DataEval.QuickViewTable.View.PanelMain.Parent = TabPageQuickViewTable;
      FixBarProblemTableView(this.m_DataEval.QuickViewTable.View);

      this.m_DataEval.QuickViewChart.CreateView();
      this.m_DataEval.QuickViewChart.View.PanelMain.Parent = TabPageQuickViewChart;
      FixBarProblemChartView(this.m_DataEval.QuickViewChart.View);

      // Custom view
      this.m_DataEval.CustomViewTables[0].CreateView();
      this.m_DataEval.CustomViewTables[0].View.PanelMain.Parent = TabPageCustomViewTable;
      FixBarProblemTableView(this.m_DataEval.CustomViewTables[0].View);

      // Hides the All Charts page while fewer than two charts exist.
      UpdateCustomViewAllChartVisibleState();

      TabControlMain.SelectedTabPage = TabPageSelectLogfiles;
      TabControlQuickView.SelectedTabPage = TabPageQuickViewTable;
      TabControlCustomView.SelectedTabPage = TabPageCustomViewDesigner;

      // Fills the log file list and the designer tree for the current, still empty, data.
      UpdateLogfileList();
      UpdateViewDesigner();

      // Overwrites the value UpdateViewDesigner just stored, so the first time the Designer page
      // becomes visible the tree is rebuilt if any data point change has been recorded.
      m_CustomViewDesignerUpdatedTimestamp = DateTime.MinValue;
    }

    public void UpdateLanguageItems()
    {
    }


    /// <summary>
    /// Replaces every bar of the table view's bar manager with one new bar docked in the view's
    /// standalone dock control, copying bar options from this form's designer bar. Every item of
    /// that manager is linked into the new bar.
    /// </summary>
    private void FixBarProblemTableView(FormDataEvaluationTable Frm)
    {
      // 
      // http://www.devexpress.com/Help/?document=XtraTreeList/CustomDocument1252.htm
      //

      Frm.BarManager.Bars.Clear();
      DevExpress.XtraBars.Bar bar = new DevExpress.XtraBars.Bar();
      Frm.BarManager.Bars.Add(bar);
      bar.StandaloneBarDockControl = Frm.StandaloneBarDockControlMenu;

      bar.OptionsBar.Assign(BarCustomViewDesigner.OptionsBar);
      int i = 0;
      bool Beginning;
      foreach (DevExpress.XtraBars.BarItem Item in Frm.BarManager.Items)
      {
        i++;
        Beginning = false;
        // i starts at 1 for the first item, so only the first link goes in without a group
        // separator and each later link starts a new group.
        if (i>1) { Beginning = true; }
        bar.ItemLinks.Add(Item,Beginning);
      }
    }

    /// <summary>
    /// Same bar rebuild as FixBarProblemTableView, for a chart view, whose type is different.
    /// </summary>
    private void FixBarProblemChartView(FormDataEvaluationChart Frm)
    {
      Frm.BarManager.Bars.Clear();
      DevExpress.XtraBars.Bar bar = new DevExpress.XtraBars.Bar();
      Frm.BarManager.Bars.Add(bar);
      bar.StandaloneBarDockControl = Frm.StandaloneBarDockControlMenu;
      bar.OptionsBar.Assign(BarCustomViewDesigner.OptionsBar);
      int i = 0;
      bool Beginning;
      foreach (DevExpress.XtraBars.BarItem Item in Frm.BarManager.Items)
      {
        i++;
        Beginning = false;
        if (i>1) { Beginning = true; }
        bar.ItemLinks.Add(Item,Beginning);
      }
    }

    /// <summary>
    /// Rebuilds the designer tree from scratch: the first three columns (name, type, table) stay,
    /// one check column is added per custom chart, and one row is added per data point. The chart
    /// combo box gets one entry per chart column, plus an "all charts" entry when there are two or
    /// more charts. Called after any change to charts, names or data points.
    /// </summary>
    private void UpdateViewDesigner()
    {
      this.BarEditItemCustomViewDesignerChart.EditValue = "";
      this.RepositoryItemComboBoxCustomViewDesignerChart.Items.Clear();
      this.TreeListCustomViewDesigner.ClearNodes();
      // Removes the chart columns of the previous build, keeping only the three fixed ones.
      while (this.TreeListCustomViewDesigner.Columns.Count > 3)
      {
        this.TreeListCustomViewDesigner.Columns.RemoveAt(this.TreeListCustomViewDesigner.Columns.Count-1);
      }
      // Repaints the emptied list before the update lock below holds back drawing.
      this.TreeListCustomViewDesigner.Update();

      this.TreeListCustomViewDesigner.BeginUpdate();

      // Columns for charts

      int Index = 0;
      MxDataEvalViewChart Chart;
      DevExpress.XtraTreeList.Columns.TreeListColumn Col;
      foreach (MxDataEvalViewChart Ch in m_DataEval.CustomViewCharts)
      {
        Chart = Ch;
        Index++;
        Col = this.TreeListCustomViewDesigner.Columns.Add();
        Col.Visible = true;
        Col.Caption = GlobalData.I.LngS("DataEval_Designer_HeaderCaptionChart") + " " + Index.ToString();
        Col.ColumnEdit = this.RepositoryItemCheckEdit;
        // Each chart column copies header look and options from column 2 (Table), so chart columns
        // behave like the Table check column.
        Col.AppearanceHeader.AssignInternal(this.TreeListCustomViewDesigner.Columns[2].AppearanceHeader);
        Col.OptionsColumn.Assign(this.TreeListCustomViewDesigner.Columns[2].OptionsColumn);
        // Combo entries match the column captions one to one, so the entry's index is the chart's
        // index in CustomViewCharts.
        this.RepositoryItemComboBoxCustomViewDesignerChart.Items.Add(Col.Caption);
      }

      // Selects the last chart by default, e.g. with three charts the combo holds "... 1", "...
      // 2", "... 3" and "... 3" is selected.
      if (this.RepositoryItemComboBoxCustomViewDesignerChart.Items.Count > 0)
      {
        object val = this.RepositoryItemComboBoxCustomViewDesignerChart.Items[this.RepositoryItemComboBoxCustomViewDesignerChart.Items.Count-1];
        this.BarEditItemCustomViewDesignerChart.EditValue = val;
      }

      // Added after the per-chart entries, so its index equals CustomViewCharts.Count, e.g. index
      // 3 with three charts; the delete handler relies on this.
      if (m_DataEval.CustomViewCharts.Count > 1)
      {
        this.RepositoryItemComboBoxCustomViewDesignerChart.Items.Add(GlobalData.I.LngS("DataEval_Designer_ComboBoxItemAllCharts"));
      }

      // Runs after the combo box is filled, because the chart selector and Delete button are
      // enabled from its item count.
      UpdateDesignerButtons();

      // Rows

      string DpName;
      string DpType;
      DevExpress.XtraTreeList.Nodes.TreeListNode Node;
      // Rows follow the order of DataPointCollection.
      foreach (KeyValuePair<int,MxDataPoint> DpEntry in this.m_DataEval.DataPoints.DataPointCollection)
      {
        DpName = DpEntry.Value.VarName;
        // The Short names toggle picks which caption of the data point is shown in the name
        // column.
        if (this.BarButtonCustomViewDesignerShortDataPointNames.Down == true)
        {
          DpName = DpEntry.Value.CaptionAutoShort;
        }
        else
        {
          DpName = DpEntry.Value.CaptionAutoLong;
        }
        
        DpType = DpEntry.Value.DataType.ToString();

        Node = this.TreeListCustomViewDesigner.AppendNode(new object[]
          {
            DpName,
            DpType
          },null);
        // The tag is what CellValueChanging reads to know which data point a clicked cell belongs
        // to.
        Node.Tag = DpEntry.Value;

        // Column 2 shows whether the data point is in the custom table.
        if (m_DataEval.CustomViewTables[0].DataPoints.ContainsDataPoint(DpEntry.Value.ObjectId))
        {
          Node.SetValue(2,true);
        }
        else
        {
          Node.SetValue(2,false);
        }

        Index = 0;
        foreach (MxDataEvalViewChart Ch in m_DataEval.CustomViewCharts)
        {
          Chart = Ch;
          Index++;
          if (Chart.DataPoints.ContainsDataPoint(DpEntry.Value.ObjectId))
          {
            // Chart n sits in column 2+n, e.g. the first chart in column 3, matching the
            // "AbsoluteIndex - 3" used in CellValueChanging.
            Node.SetValue(2+Index,true);
          }
          else
          {
            Node.SetValue(2+Index,false);
          }
        }
      }

      this.TreeListCustomViewDesigner.EndUpdate();

      // 
      // BestFit all columns
      // BestFit is made on the visible nodes only.
      // 
      for (int i=0; i<this.TreeListCustomViewDesigner.Columns.Count; i++)
      {
        // The tree is set to BestFitVisibleOnly, so widths follow only the rows visible now.
        this.TreeListCustomViewDesigner.Columns[i].BestFit();
      }

      // Records which data point state this tree reflects; see the Designer tab handler.
      m_CustomViewDesignerUpdatedTimestamp = m_DataEval.DataPoints.LastModifiedTimestamp;
    }

    /// <summary>
    /// Save is enabled only while a template path is known, and then its caption shows that path.
    /// The chart selector and Delete are enabled whenever the combo box has any entry.
    /// </summary>
    private void UpdateDesignerButtons()
    {
      if (m_TemplateFile == "")
      {
        this.BarButtonCustomViewDesignerTemplateSave.Enabled = false;
      }
      else
      {
        this.BarButtonCustomViewDesignerTemplateSave.Enabled = true;
        this.BarButtonCustomViewDesignerTemplateSave.Caption = m_BarButtonCustomViewDesignerTemplateSave_Caption + " [" + m_TemplateFile + "]";
      }

      if (this.RepositoryItemComboBoxCustomViewDesignerChart.Items.Count > 0)
      {
        this.BarEditItemCustomViewDesignerChart.Enabled = true;
        this.BarButtonCustomViewDesignerDeleteChart.Enabled = true;
      }
      else
      {
        this.BarEditItemCustomViewDesignerChart.Enabled = false;
        this.BarButtonCustomViewDesignerDeleteChart.Enabled = false;
      }
    }

    /// <summary>
    /// Lets the user pick one or more log files and adds them one by one, refreshing the list after
    /// each file so the progress shows. Any exception is reported and the list refreshed to show
    /// the files loaded before the failure.
    /// </summary>
    private void ButtonAddLogfile_Click(object sender, System.EventArgs e)
    {
      try 
      {             
        // OpenFileDialog
        this.OpenFileDialogLogfile.InitialDirectory = GlobalData.I.ApplicationProjectPath;
        this.OpenFileDialogLogfile.FileName = "";
        this.OpenFileDialogLogfile.Filter = GlobalData.I.LngS("DataEval_OpenLogFile_FileFilter");
        this.OpenFileDialogLogfile.Title = GlobalData.I.LngS("DataEval_OpenLogFile_FileDialogTitle");
        this.OpenFileDialogLogfile.RestoreDirectory = true;
        this.OpenFileDialogLogfile.Multiselect = true;
        DialogResult Result = this.OpenFileDialogLogfile.ShowDialog(this);
        // Cancelling the dialog leaves everything unchanged.
        if (Result != DialogResult.OK) { return; }

        // HMI huge!
        ButtonAddLogfile.Enabled = false;
        // Forces the disabled button and the page to paint now, before the long loading loop
        // blocks the message loop.
        ButtonAddLogfile.Update();
        TabPageSelectLogfiles.Update();

        // Cursor
        Cursor.Current = Cursors.WaitCursor;

        // Reset before the loop, so the check after it reports only values skipped while adding
        // this batch of files.
        m_DataEval.ResetDataValuePresentWatchdog();

        foreach (string Filename in OpenFileDialogLogfile.FileNames)
        {
          m_DataEval.AddLogfile(Filename);
          UpdateLogfileList();
        }

        // If any value was skipped while adding, the user gets one message listing the affected
        // date-times.
        if (m_DataEval.DataValuePresentWatchdog_AtLeastOnValueSkipped)
        {
          GlobalData.I.ShowMessage(this, GlobalData.I.LngS("Message_DataEvaluation_DoubleDataForTimestamp") + "\r\n" + m_DataEval.DataValuePresentWatchdog_GetDateTimeItemsString());
        }

        // Cursor
        Cursor.Current = Cursors.Default;

        // HMI huge!
        ButtonAddLogfile.Enabled = true;
      }
      catch (Exception ex)
      {
        // Cursor
        Cursor.Current = Cursors.Default;
        // HMI huge!
        ButtonAddLogfile.Enabled = true;

        GlobalData.I.ShowError(this, ex);
        UpdateLogfileList();
      }
    }

    /// <summary>
    /// Rebuilds the log file list from m_DataEval.Logfiles, one row per file with name, dataset
    /// count, first and last dataset time. Afterwards it updates the Remove all button, the date
    /// editors and the dataset count, since all of them depend on the loaded files.
    /// </summary>
    private void UpdateLogfileList()
    {
      this.TreeListLogfileList.ClearNodes();
      foreach (KeyValuePair<int,MxLogfile> Entry in m_DataEval.Logfiles)
      {
        string DateTimeFirst = "";
        string DateTimeLast = "";
        // DateTime.MinValue means no dataset time is known; such cells stay empty instead of
        // showing the minimum date.
        if (Entry.Value.DateTimeFirstDataSet != DateTime.MinValue)
        {
          DateTimeFirst = Entry.Value.DateTimeFirstDataSet.ToString();
        }
        if (Entry.Value.DateTimeLastDataSet != DateTime.MinValue)
        {
          DateTimeLast = Entry.Value.DateTimeLastDataSet.ToString();
        }
        // 
        // Node
        // 
        DevExpress.XtraTreeList.Nodes.TreeListNode Node = this.TreeListLogfileList.AppendNode(new object[] 
          { 
            Entry.Value.LogfileName, 
            Entry.Value.DataSetCount.ToString(), 
            DateTimeFirst, 
            DateTimeLast 
          },null);
        // Repaints after each row so the list grows visibly while files are loading.
        this.TreeListLogfileList.Update();
      }

      // 
      // BestFit all columns
      // 
      for (int i=0; i<this.TreeListLogfileList.Columns.Count; i++)
      {
        this.TreeListLogfileList.Columns[i].BestFit();
      }

      // Remove all is enabled only when at least one log file is loaded.
      this.ButtonRemoveAllLogfiles.Enabled = false;
      if (m_DataEval.Logfiles.Count > 0)
      {
        this.ButtonRemoveAllLogfiles.Enabled = true;
      }

      UpdateLogfileDataRangeView();
      UpdateLogfileDataRangeDataSetCount();
    }

    private void ButtonRemoveAllLogfiles_Click(object sender, System.EventArgs e)
    {
      try 
      {
        // Clears the evaluation data; the list refresh then also resets the date editors and the
        // count.
        m_DataEval.Clear();
        UpdateLogfileList();
      }
      catch (Exception ex)
      {
        GlobalData.I.ShowError(this, ex);
      }
    }

    /// <summary>
    /// A checked box means "no limit": the matching date editor is disabled and the bound becomes
    /// open. The new bound is pushed into m_DataEval before the dataset count is recomputed.
    /// </summary>
    private void CheckEditLogfileDateRangeStart_CheckedChanged(object sender, System.EventArgs e)
    {
      this.DateEditLogfileDateRangeStart.Enabled = !(CheckEditLogfileDateRangeStart.Checked);
      LogfileDataRangeSettingsChanged();
      UpdateLogfileDataRangeDataSetCount();
    }

    private void CheckEditLogfileDateRangeEnd_CheckedChanged(object sender, System.EventArgs e)
    {
      this.DateEditLogfileDateRangeEnd.Enabled = !(CheckEditLogfileDateRangeEnd.Checked);
      LogfileDataRangeSettingsChanged();
      UpdateLogfileDataRangeDataSetCount();
    }

    /// <summary>
    /// Each edit of a date bound pushes the new range into m_DataEval and then recounts the
    /// datasets inside it.
    /// </summary>
    private void DateEditLogfileDateRangeStart_EditValueChanged(object sender, EventArgs e)
    {
      LogfileDataRangeSettingsChanged();
      UpdateLogfileDataRangeDataSetCount();
    }

    private void DateEditLogfileDateRangeEnd_EditValueChanged(object sender, EventArgs e)
    {
      LogfileDataRangeSettingsChanged();
      UpdateLogfileDataRangeDataSetCount();
    }

    /// <summary>
    /// Turns the check boxes and date editors into the range bounds of m_DataEval: a checked Start
    /// gives DateTime.MinValue, a checked End gives DateTime.MaxValue, otherwise the editor's date
    /// is used. DataRangeModified is then called and the editors are refreshed from the stored
    /// bounds.
    /// </summary>
    private void LogfileDataRangeSettingsChanged()
    {
      if (CheckEditLogfileDateRangeStart.Checked)
      {
        // no ui limit and not visible
        m_DataEval.DataRangeStart = DateTime.MinValue;
      }
      else
      {
        // ui limited
        m_DataEval.DataRangeStart = DateEditLogfileDateRangeStart.DateTime;
      }

      if (CheckEditLogfileDateRangeEnd.Checked)
      {
        // no ui limit and not visible
        m_DataEval.DataRangeEnd = DateTime.MaxValue;
      }
      else
      {
        // ui limited
        m_DataEval.DataRangeEnd = DateEditLogfileDateRangeEnd.DateTime;
      }

      m_DataEval.DataRangeModified();

      UpdateLogfileDataRangeView();
    }

    /// <summary>
    /// Shows the range actually in force. For an open bound the disabled editor shows the first or
    /// last key of m_DataEval.Timestamps, or the stored bound when no timestamps exist; for a
    /// limited bound it shows the stored value.
    /// </summary>
    private void UpdateLogfileDataRangeView()
    {
      if (CheckEditLogfileDateRangeStart.Checked)
      {
        // no ui limit and not visible
        if (m_DataEval.Timestamps.Count > 0)
        {
          DateEditLogfileDateRangeStart.DateTime = m_DataEval.Timestamps.Keys[0];
        }
        else
        {
          DateEditLogfileDateRangeStart.DateTime = m_DataEval.DataRangeStart;
        }
      }
      else
      {
        // ui limited
        DateEditLogfileDateRangeStart.DateTime = m_DataEval.DataRangeStart;
      }

      if (CheckEditLogfileDateRangeEnd.Checked)
      {
        // no ui limit and not visible
        if (m_DataEval.Timestamps.Count > 0)
        {
          DateEditLogfileDateRangeEnd.DateTime = m_DataEval.Timestamps.Keys[m_DataEval.Timestamps.Count-1];
        }
        else
        {
          DateEditLogfileDateRangeEnd.DateTime = m_DataEval.DataRangeEnd;
        }
      }
      else
      {
        // ui limited
        DateEditLogfileDateRangeEnd.DateTime = m_DataEval.DataRangeEnd;
      }
    }

    /// <summary>
    /// The count comes from m_DataEval for its current range bounds, so it must run after
    /// LogfileDataRangeSettingsChanged.
    /// </summary>
    private void UpdateLogfileDataRangeDataSetCount()
    {
      this.TextEditLogfileDateRangeDatasetCount.Text = m_DataEval.GetDataRangeDatasetCount().ToString();
    }

    /// <summary>
    /// VisibleChanged fires both when a page is shown and when it is hidden, so the check on the
    /// selected page makes the refresh run only on showing. The page is painted first, then the
    /// view updates itself if needed.
    /// </summary>
    private void TabPageQuickViewTable_VisibleChanged(object sender, System.EventArgs e)
    {
      if (TabControlQuickView.SelectedTabPage == TabPageQuickViewTable)
      {
        TabPageQuickViewTable.Update();
        m_DataEval.QuickViewTable.View.UpdateViewIfNeeded();
      }
    }

    private void TabPageQuickViewChart_VisibleChanged(object sender, System.EventArgs e)
    {
      if (TabControlQuickView.SelectedTabPage == TabPageQuickViewChart)
      {
        TabPageQuickViewChart.Update();
        m_DataEval.QuickViewChart.View.UpdateViewIfNeeded();
      }
    }

    /// <summary>
    /// Rebuilding the designer is expensive, so it happens only if data points changed after the
    /// last build, e.g. after new log files were added.
    /// </summary>
    private void TabPageCustomViewDesigner_VisibleChanged(object sender, System.EventArgs e)
    {
      if (TabControlCustomView.SelectedTabPage == TabPageCustomViewDesigner)
      {
        TabPageCustomViewDesigner.Update();
        if (m_DataEval.DataPoints.LastModifiedTimestamp > m_CustomViewDesignerUpdatedTimestamp)
        {
          UpdateViewDesigner();
        }
      }
    }

    private void TabPageCustomViewTable_VisibleChanged(object sender, System.EventArgs e)
    {
      if (TabControlCustomView.SelectedTabPage == TabPageCustomViewTable)
      {
        TabPageCustomViewTable.Update();
        m_DataEval.CustomViewTables[0].View.UpdateViewIfNeeded();
      }
    }

    /// <summary>
    /// Handler for the chart tab pages created at run time; the page Tag carries the chart. The All
    /// Charts page may have taken the chart's panel, so the panel is moved back, filled into the
    /// page, its cursor tool switched off and the bottom labels set to 45 degrees.
    /// </summary>
    private void TabPageCustomViewChart_VisibleChanged(object sender, System.EventArgs e)
    {
      if (TabControlCustomView.SelectedTabPage.Tag == null) return;
      if (TabControlCustomView.SelectedTabPage.Tag.GetType().Name != "MxDataEvalViewChart") return;
      MxDataEvalViewChart Chart = (MxDataEvalViewChart)(TabControlCustomView.SelectedTabPage.Tag);

      if (Chart.View.PanelMain.Parent != TabControlCustomView.SelectedTabPage)
      {
        Chart.View.PanelMain.Parent = TabControlCustomView.SelectedTabPage;
        Chart.View.PanelMain.Dock = DockStyle.Fill;
        Chart.View.m_ChartTool_Cursor.Active = false;
        Chart.View.SetBottomAxisLabelAngel(45);
      }

      TabControlCustomView.SelectedTabPage.Update();
      Chart.View.UpdateViewIfNeeded();
    }


    /// <summary>
    /// Moves the panel of every custom chart into the scroll container, stacked top to bottom.
    /// Height is the page height shared among the charts, at least 250: e.g. a 456 pixel page with
    /// 3 charts gives 152, raised to 250, so the container scrolls. Cursors are switched on and
    /// linked to CursorTool_Change, and labels are drawn horizontally.
    /// </summary>
    private void TabPageCustomViewAllCharts_VisibleChanged(object sender, System.EventArgs e)
    {
      if (TabControlCustomView.SelectedTabPage == TabPageCustomViewAllCharts)
      {
        ScrollContainerCustomViewAllCharts.Controls.Clear();
        int ChartCount = m_DataEval.CustomViewCharts.Count;
        // With no charts the container simply stays empty.
        if (ChartCount == 0) return;
        int ChartHeight = TabPageCustomViewAllCharts.Height / ChartCount;
        if (ChartHeight < 250) ChartHeight = 250;
        // Dock Top stacks the most recently added panel at the top, so adding from the last chart
        // backwards puts the first chart on top.
        for (int i=ChartCount-1; i>=0; i--)
        {
          MxDataEvalViewChart Chart = m_DataEval.CustomViewCharts[i];

          Chart.View.PanelMain.Parent = ScrollContainerCustomViewAllCharts;
          Chart.View.PanelMain.Dock = DockStyle.Top;
          Chart.View.PanelMain.Height = ChartHeight;
          Chart.View.UpdateViewIfNeeded();
          Chart.View.m_ChartTool_Cursor.Active = true;
          // Any earlier handler is removed before adding, so each chart's cursor carries a single
          // subscription to CursorTool_Change after repeated visits.
          Chart.View.m_ChartTool_Cursor.Change -= new CursorChangeEventHandler(this.CursorTool_Change);
          Chart.View.m_ChartTool_Cursor.Change += new CursorChangeEventHandler(this.CursorTool_Change);
          Chart.View.SetBottomAxisLabelAngel(0);
        }
      }
    }

    /// <summary>
    /// Loads a template into m_DataEval, remembers its path and creates a tab page with a view for
    /// every chart in CustomViewCharts. Each page goes in before the last page so All Charts stays
    /// at the end. Any exception is reported to the user.
    /// </summary>
    private void BarButtonCustomViewDesignerTemplateOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try 
      {
        // OpenFileDialog
        this.OpenFileDialogTemplate.InitialDirectory = GlobalData.I.ApplicationProjectPath;
        this.OpenFileDialogTemplate.FileName = "";
        this.OpenFileDialogTemplate.Filter = GlobalData.I.LngS("DataEval_TemplateFile_FileFilter");
        this.OpenFileDialogTemplate.FilterIndex = 0;
        this.OpenFileDialogTemplate.Title = GlobalData.I.LngS("DataEval_OpenTemplateFile_FileDialogTitle");
        this.OpenFileDialogTemplate.RestoreDirectory = true;
        DialogResult Result = this.OpenFileDialogTemplate.ShowDialog(this);
        if (Result != DialogResult.OK) { return; }
        // A confirmed dialog with no file name is treated like a cancel.
        if (OpenFileDialogTemplate.FileName == "") { return; }

        m_DataEval.LoadTemplate(OpenFileDialogTemplate.FileName);
        m_TemplateFile = OpenFileDialogTemplate.FileName;
        UpdateDesignerButtons();

        // 
        // Charts
        // 
        DevExpress.XtraTab.XtraTabPage Page;
        foreach (MxDataEvalViewChart Chart in m_DataEval.CustomViewCharts)
        {
          Page = new DevExpress.XtraTab.XtraTabPage();
          Page.Tag = Chart;
          Page.VisibleChanged += new EventHandler(this.TabPageCustomViewChart_VisibleChanged);
          this.TabControlCustomView.TabPages.Insert(this.TabControlCustomView.TabPages.Count-1,Page);
          Chart.ParentTabPage = Page;

          Chart.CreateView();
          Chart.View.PanelMain.Parent = Page;
          FixBarProblemChartView(Chart.View);
        }

        // Captions are updated before the designer rebuild so the tree and combo box see the new
        // chart set.
        m_DataEval.UpdateCustomViewChartCaptions();
        UpdateViewDesigner();
        UpdateCustomViewAllChartVisibleState();
      }
      catch (Exception ex)
      {
        GlobalData.I.ShowError(this, ex);
      }
    }

    /// <summary>
    /// Writes the template to the current path without a dialog; with no path set nothing is
    /// written.
    /// </summary>
    private void BarButtonCustomViewDesignerTemplateSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try 
      {
        if (m_TemplateFile != "")
        {
          m_DataEval.SaveTemplate(m_TemplateFile);
        }
      }
      catch (Exception ex)
      {
        GlobalData.I.ShowError(this, ex);
      }
    }

    /// <summary>
    /// Asks for a target file, starting in the project path only while no directory has been set
    /// and pre-filled with the current template path. After a successful save that file becomes the
    /// current template, which enables Save and shows the path in its caption.
    /// </summary>
    private void BarButtonCustomViewDesignerTemplateSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try 
      {
        // SaveFileDialog
        if (this.SaveFileDialogTemplate.InitialDirectory == "")
        {
          this.SaveFileDialogTemplate.InitialDirectory = GlobalData.I.ApplicationProjectPath;
        }
        this.SaveFileDialogTemplate.FileName = m_TemplateFile;
        this.SaveFileDialogTemplate.Filter = GlobalData.I.LngS("DataEval_TemplateFile_FileFilter");
        this.SaveFileDialogTemplate.FilterIndex = 0;
        this.SaveFileDialogTemplate.Title = GlobalData.I.LngS("DataEval_SaveTemplateFile_FileDialogTitle");
        this.SaveFileDialogTemplate.RestoreDirectory = true;
        DialogResult Result = this.SaveFileDialogTemplate.ShowDialog(this);
        if (Result != DialogResult.OK) { return; }
        if (SaveFileDialogTemplate.FileName == "") { return; }

        m_DataEval.SaveTemplate(SaveFileDialogTemplate.FileName);
        m_TemplateFile = SaveFileDialogTemplate.FileName;
        UpdateDesignerButtons();
      }
      catch (Exception ex)
      {
        GlobalData.I.ShowError(this, ex);
      }
    }

    /// <summary>
    /// Creates a new empty chart, gives it a tab page before the last page and rebuilds the
    /// designer so the chart gets its own check column. The chart's view is created after the
    /// rebuild and moved into the new page.
    /// </summary>
    private void BarButtonCustomViewDesignerAddChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      MxDataEvalViewChart Chart = m_DataEval.AddNewCustomViewChart();
      
      DevExpress.XtraTab.XtraTabPage Page = new DevExpress.XtraTab.XtraTabPage();
      Page.Tag = Chart;
      Page.VisibleChanged += new EventHandler(this.TabPageCustomViewChart_VisibleChanged);
      this.TabControlCustomView.TabPages.Insert(this.TabControlCustomView.TabPages.Count-1,Page);
      Chart.ParentTabPage = Page;

      m_DataEval.UpdateCustomViewChartCaptions();
      UpdateViewDesigner();

      Chart.CreateView();
      Chart.View.PanelMain.Parent = Page;
      FixBarProblemChartView(Chart.View);

      UpdateCustomViewAllChartVisibleState();
    }

    /// <summary>
    /// Deletes the chart selected in the combo box, or all charts when the "all charts" entry is
    /// selected, then rebuilds the designer and the All Charts page visibility.
    /// </summary>
    private void BarButtonCustomViewDesignerDeleteChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      object val = this.BarEditItemCustomViewDesignerChart.EditValue;
      int Index = this.RepositoryItemComboBoxCustomViewDesignerChart.Items.IndexOf(val);
      // No combo entry matches, e.g. the selection is the empty string left by a rebuild with no
      // charts.
      if (Index == -1) return;

      // Indices 0 to Count-1 are single charts; index Count is the "all charts" entry, which
      // exists only with two or more charts. Example: with 3 charts, index 1 removes the second
      // chart and index 3 removes all three.
      if (Index >= 0 && Index < m_DataEval.CustomViewCharts.Count)
      {
        m_DataEval.RemoveCustomViewChart(Index);
      }
      else if (Index == m_DataEval.CustomViewCharts.Count)
      {
        m_DataEval.RemoveAllCustomViewCharts();
      }

      m_DataEval.UpdateCustomViewChartCaptions();
      UpdateViewDesigner();

      UpdateCustomViewAllChartVisibleState();
    }

    /// <summary>
    /// The name column's text depends on the toggle, so the tree is rebuilt.
    /// </summary>
    private void BarButtonCustomViewDesignerShortDataPointNames_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      UpdateViewDesigner();
    }

    /// <summary>
    /// Runs while a check cell is being toggled, so membership changes at once without waiting for
    /// the edit to end. It only acts on rows tagged with a data point and on Boolean values, i.e.
    /// the check columns. Column 2 is the custom table, columns 3 and up are the charts in order.
    /// </summary>
    private void TreeListCustomViewDesigner_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
    {

      if (e.Node == null) return;
      if (e.Node.Tag == null) return;
      if (e.Node.Tag.GetType().Name != "MxDataPoint") return;
      MxDataPoint DataPoint = (MxDataPoint)(e.Node.Tag);

      if (e.Value == null) return;
      if (e.Value.GetType().Name != "Boolean") return;
      bool NewVal = (bool)(e.Value);

      if (e.Column.AbsoluteIndex == 0)
      {
        // 
        // Data point name
        // 
      }
      else if (e.Column.AbsoluteIndex == 1)
      {
        // 
        // Data point data type
        // 
        return;
      }
      else if (e.Column.AbsoluteIndex == 2)
      {
        // 
        // Table
        // 
        if (NewVal)
        {
          m_DataEval.CustomViewTables[0].DataPoints.AddDataPointIfNotPresent(DataPoint);
        }
        else
        {
          m_DataEval.CustomViewTables[0].DataPoints.RemoveDataPoint(DataPoint.ObjectId);
        }
      }
      else
      {
        // Charts
        int ChartIndex = (e.Column.AbsoluteIndex - 3);
        // Guards against a column with no chart behind it.
        if (m_DataEval.CustomViewCharts.Count > ChartIndex)
        {
          if (NewVal)
          {
            m_DataEval.CustomViewCharts[ChartIndex].DataPoints.AddDataPointIfNotPresent(DataPoint);
          }
          else
          {
            m_DataEval.CustomViewCharts[ChartIndex].DataPoints.RemoveDataPoint(DataPoint.ObjectId);
          }
        }
      }
    }

    /// <summary>
    /// The All Charts page only makes sense with two or more charts; this matches when the "all
    /// charts" combo entry exists.
    /// </summary>
    private void UpdateCustomViewAllChartVisibleState()
    {
      if (m_DataEval.CustomViewCharts.Count > 1)
      {
        TabPageCustomViewAllCharts.PageVisible = true;
      }
      else
      {
        TabPageCustomViewAllCharts.PageVisible = false;
      }
    }

    /// <summary>
    /// Keeps the cursors of all custom charts in step: the position of the cursor that changed is
    /// copied into every other chart's cursor. Each cursor is redrawn, the sender's too.
    /// </summary>
    private void CursorTool_Change(object sender, CursorChangeEventArgs e)
    {
      foreach (MxDataEvalViewChart Chart in m_DataEval.CustomViewCharts)
      {
        if (sender != Chart.View.m_ChartTool_Cursor)
        {
          Chart.View.m_ChartTool_Cursor.XValue = e.XValue;
          Chart.View.m_ChartTool_Cursor.YValue = e.YValue;
        }
        Chart.View.m_ChartTool_Cursor.Invalidate();
      }
    }
	}
}
