namespace PcTool8620
{
    public partial class FormDataEvaluationChart
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataEvaluationChart));
            this.PanelMain = new DevExpress.XtraEditors.PanelControl();
            this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
            this.Chart = new Steema.TeeChart.TChart();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.line2 = new Steema.TeeChart.Styles.Line();
            this.line3 = new Steema.TeeChart.Styles.Line();
            this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
            this.PanelTop = new DevExpress.XtraEditors.PanelControl();
            this.StandaloneBarDockControlMenu = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.BarMenu = new DevExpress.XtraBars.Bar();
            this.BarButtonUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonDeselectAll = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPrint = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonExport = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonViewMode = new DevExpress.XtraBars.BarListItem();
            this.BarButtonStairsMode = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPointsVisible = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonShortDataPointNames = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonShowTitle = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelMain)).BeginInit();
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
            this.PanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelTop)).BeginInit();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelMain.Controls.Add(this.PanelBottom);
            this.PanelMain.Controls.Add(this.PanelTop);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(834, 427);
            this.PanelMain.TabIndex = 5;
            // 
            // PanelBottom
            // 
            this.PanelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelBottom.Controls.Add(this.Chart);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBottom.Location = new System.Drawing.Point(0, 23);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(834, 404);
            this.PanelBottom.TabIndex = 14;
            // 
            // Chart
            // 
            this.Chart.Aspect.ColorPaletteIndex = 0;
            this.Chart.Aspect.View3D = false;
            this.Chart.Aspect.ZOffset = 0D;
            this.Chart.Axes.Bottom.Labels.Angle = 45;
            this.Chart.Axes.Bottom.Labels.MultiLine = true;
            this.Chart.Axes.Bottom.MaximumOffset = 5;
            this.Chart.Axes.Bottom.MinimumOffset = 5;
            this.Chart.Axes.Bottom.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Chart.Axes.Bottom.RelativePosition = -5D;
            this.Chart.Axes.Left.MaximumOffset = 10;
            this.Chart.Axes.Left.MinimumOffset = 10;
            this.Chart.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Chart.Axes.Left.RelativePosition = -5D;
            this.Chart.Axes.Right.Visible = false;
            this.Chart.Axes.Top.Visible = false;
            this.Chart.BackColor = System.Drawing.Color.Transparent;
            this.Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart.Footer.Lines = new string[] {
        "Footer"};
            this.Chart.Header.Lines = new string[] {
        "Header Line 1",
        "Header Line 2 .........",
        "Header Line 3 ..................."};
            this.Chart.Legend.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Chart.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Chart.Legend.CheckBoxes = true;
            this.Chart.Legend.Font.Brush.Color = System.Drawing.Color.Red;
            this.Chart.Legend.FontSeriesColor = true;
            this.Chart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.Chart.Legend.Shadow.Smooth = true;
            this.Chart.Legend.Shadow.SmoothBlur = -17;
            this.Chart.Legend.Symbol.Width = 30;
            this.Chart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.Chart.Legend.TopLeftPos = 0;
            this.Chart.Location = new System.Drawing.Point(0, 0);
            this.Chart.Name = "Chart";
            this.Chart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.Chart.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Chart.Panel.Brush.Gradient.SigmaFocus = 0.457F;
            this.Chart.Panel.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Chart.Panel.MarginBottom = 20D;
            this.Chart.Panel.MarginLeft = 20D;
            this.Chart.Panel.MarginRight = 20D;
            this.Chart.Panel.MarginTop = 20D;
            this.Chart.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            this.Chart.Series.Add(this.line1);
            this.Chart.Series.Add(this.line2);
            this.Chart.Series.Add(this.line3);
            this.Chart.Series.Add(this.fastLine1);
            this.Chart.Size = new System.Drawing.Size(834, 404);
            this.Chart.SubFooter.Lines = new string[] {
        "Sub Footer"};
            this.Chart.SubHeader.Alignment = System.Drawing.StringAlignment.Near;
            this.Chart.SubHeader.Lines = new string[] {
        "Sub Header"};
            this.Chart.TabIndex = 0;
            this.Chart.Walls.Visible = false;
            this.Chart.BeforeDrawAxes += new Steema.TeeChart.PaintChartEventHandler(this.Chart_BeforeDrawAxes);
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line1.Brush.Solid = false;
            this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line1.LinePen.Width = 2;
            this.line1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.line1.Marks.Callout.ArrowHeadSize = 8;
            this.line1.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.line1.Marks.Callout.Distance = 0;
            this.line1.Marks.Callout.Draw3D = false;
            this.line1.Marks.Callout.Length = 10;
            this.line1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line1.Marks.Callout.Visible = false;
            this.line1.Marks.Symbol.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line1.Pointer.HorizSize = 3;
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line1.Pointer.VertSize = 3;
            this.line1.Pointer.Visible = true;
            this.line1.Title = "line1";
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            this.line2.Brush.Color = System.Drawing.Color.Green;
            this.line2.Color = System.Drawing.Color.Green;
            this.line2.ColorEach = false;
            this.line2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(0)))));
            this.line2.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.line2.LinePen.Width = 2;
            this.line2.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.line2.Marks.Callout.ArrowHeadSize = 8;
            this.line2.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.line2.Marks.Callout.Distance = 0;
            this.line2.Marks.Callout.Draw3D = false;
            this.line2.Marks.Callout.Length = 10;
            this.line2.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line2.Marks.Callout.Visible = false;
            this.line2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line2.Title = "line2";
            this.line2.XValues.DataMember = "X";
            this.line2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line2.YValues.DataMember = "Y";
            this.line3.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.line3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.line3.ColorEach = false;
            this.line3.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.line3.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.line3.LinePen.Width = 2;
            this.line3.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.line3.Marks.Callout.ArrowHeadSize = 8;
            this.line3.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.line3.Marks.Callout.Distance = 0;
            this.line3.Marks.Callout.Draw3D = false;
            this.line3.Marks.Callout.Length = 10;
            this.line3.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line3.Marks.Callout.Visible = false;
            this.line3.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line3.Title = "line3";
            this.line3.XValues.DataMember = "X";
            this.line3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line3.YValues.DataMember = "Y";
            this.fastLine1.Color = System.Drawing.Color.Red;
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.fastLine1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.fastLine1.Marks.Callout.ArrowHeadSize = 8;
            this.fastLine1.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.fastLine1.Marks.Callout.Distance = 0;
            this.fastLine1.Marks.Callout.Draw3D = false;
            this.fastLine1.Marks.Callout.Length = 10;
            this.fastLine1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.fastLine1.Marks.Callout.Visible = false;
            this.fastLine1.Title = "fastLine1";
            this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine1.XValues.DataMember = "X";
            this.fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine1.YValues.DataMember = "Y";
            // 
            // PanelTop
            // 
            this.PanelTop.AutoSize = true;
            this.PanelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelTop.Controls.Add(this.StandaloneBarDockControlMenu);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(834, 23);
            this.PanelTop.TabIndex = 13;
            // 
            // StandaloneBarDockControlMenu
            // 
            this.StandaloneBarDockControlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.StandaloneBarDockControlMenu.Location = new System.Drawing.Point(0, 0);
            this.StandaloneBarDockControlMenu.Name = "StandaloneBarDockControlMenu";
            this.StandaloneBarDockControlMenu.Size = new System.Drawing.Size(834, 23);
            // 
            // BarAndDockingController
            // 
            this.BarAndDockingController.LookAndFeel.SkinName = "Black";
            this.BarAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.BarAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // BarManager
            // 
            this.BarManager.AllowCustomization = false;
            this.BarManager.AllowMoveBarOnToolbar = false;
            this.BarManager.AllowQuickCustomization = false;
            this.BarManager.AllowShowToolbarsPopup = false;
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.BarMenu});
            this.BarManager.Controller = this.BarAndDockingController;
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.DockControls.Add(this.StandaloneBarDockControlMenu);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarButtonUpdate,
            this.BarButtonDeselectAll,
            this.BarButtonPrint,
            this.BarButtonExport,
            this.BarButtonViewMode,
            this.BarButtonStairsMode,
            this.BarButtonPointsVisible,
            this.BarButtonShortDataPointNames,
            this.BarButtonShowTitle});
            this.BarManager.MaxItemId = 12;
            // 
            // BarMenu
            // 
            this.BarMenu.BarName = "BarMenu";
            this.BarMenu.DockCol = 0;
            this.BarMenu.DockRow = 0;
            this.BarMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.BarMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonDeselectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonExport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonViewMode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonStairsMode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonPointsVisible, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonShortDataPointNames, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonShowTitle, true)});
            this.BarMenu.OptionsBar.AllowQuickCustomization = false;
            this.BarMenu.OptionsBar.DisableClose = true;
            this.BarMenu.OptionsBar.DisableCustomization = true;
            this.BarMenu.OptionsBar.DrawDragBorder = false;
            this.BarMenu.OptionsBar.MultiLine = true;
            this.BarMenu.OptionsBar.RotateWhenVertical = false;
            this.BarMenu.OptionsBar.UseWholeRow = true;
            this.BarMenu.StandaloneBarDockControl = this.StandaloneBarDockControlMenu;
            this.BarMenu.Text = "BarMenu";
            // 
            // BarButtonUpdate
            // 
            this.BarButtonUpdate.Caption = "Update";
            this.BarButtonUpdate.Id = 5;
            this.BarButtonUpdate.Name = "BarButtonUpdate";
            this.BarButtonUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonUpdate_ItemClick);
            // 
            // BarButtonDeselectAll
            // 
            this.BarButtonDeselectAll.Caption = "Deselect all";
            this.BarButtonDeselectAll.Id = 6;
            this.BarButtonDeselectAll.Name = "BarButtonDeselectAll";
            this.BarButtonDeselectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonDeselectAll_ItemClick);
            // 
            // BarButtonPrint
            // 
            this.BarButtonPrint.Caption = "Print";
            this.BarButtonPrint.Id = 16;
            this.BarButtonPrint.Name = "BarButtonPrint";
            this.BarButtonPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPrint_ItemClick);
            // 
            // BarButtonExport
            // 
            this.BarButtonExport.Caption = "Export";
            this.BarButtonExport.Id = 17;
            this.BarButtonExport.Name = "BarButtonExport";
            this.BarButtonExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonExport_ItemClick);
            // 
            // BarButtonViewMode
            // 
            this.BarButtonViewMode.Caption = "View mode";
            this.BarButtonViewMode.Id = 11;
            this.BarButtonViewMode.Name = "BarButtonViewMode";
            this.BarButtonViewMode.ShowChecks = true;
            this.BarButtonViewMode.Strings.AddRange(new object[] {
            "Default",
            "Fast"});
            this.BarButtonViewMode.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.BarButtonViewMode_ListItemClick);
            // 
            // BarButtonStairsMode
            // 
            this.BarButtonStairsMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.BarButtonStairsMode.Caption = "Stairs mode";
            this.BarButtonStairsMode.Down = true;
            this.BarButtonStairsMode.Id = 7;
            this.BarButtonStairsMode.Name = "BarButtonStairsMode";
            this.BarButtonStairsMode.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonStairsMode_DownChanged);
            // 
            // BarButtonPointsVisible
            // 
            this.BarButtonPointsVisible.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.BarButtonPointsVisible.Caption = "Show points";
            this.BarButtonPointsVisible.Down = true;
            this.BarButtonPointsVisible.Id = 8;
            this.BarButtonPointsVisible.Name = "BarButtonPointsVisible";
            this.BarButtonPointsVisible.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPointsVisible_DownChanged);
            // 
            // BarButtonShortDataPointNames
            // 
            this.BarButtonShortDataPointNames.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.BarButtonShortDataPointNames.Caption = "Short names";
            this.BarButtonShortDataPointNames.Id = 9;
            this.BarButtonShortDataPointNames.Name = "BarButtonShortDataPointNames";
            this.BarButtonShortDataPointNames.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonShortDataPointNames_DownChanged);
            // 
            // BarButtonShowTitle
            // 
            this.BarButtonShowTitle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.BarButtonShowTitle.Caption = "Title";
            this.BarButtonShowTitle.Down = true;
            this.BarButtonShowTitle.Id = 9;
            this.BarButtonShowTitle.Name = "BarButtonShowTitle";
            this.BarButtonShowTitle.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonShowTitle_DownChanged);
            // 
            // FormDataEvaluationChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 427);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormDataEvaluationChart";
            this.Text = "FormDataEvaluationChart";
            ((System.ComponentModel.ISupportInitialize)(this.PanelMain)).EndInit();
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).EndInit();
            this.PanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelTop)).EndInit();
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            this.ResumeLayout(false);

        }

        public DevExpress.XtraEditors.PanelControl PanelMain;
        private DevExpress.XtraEditors.PanelControl PanelBottom;
        private DevExpress.XtraEditors.PanelControl PanelTop;

        public DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControlMenu;
        public DevExpress.XtraBars.BarAndDockingController BarAndDockingController;
        public DevExpress.XtraBars.BarManager BarManager;

        public DevExpress.XtraBars.Bar BarMenu;
        private DevExpress.XtraBars.BarButtonItem BarButtonUpdate;
        private DevExpress.XtraBars.BarButtonItem BarButtonDeselectAll;
        private DevExpress.XtraBars.BarButtonItem BarButtonPrint;
        private DevExpress.XtraBars.BarButtonItem BarButtonExport;
        private DevExpress.XtraBars.BarButtonItem BarButtonStairsMode;
        private DevExpress.XtraBars.BarButtonItem BarButtonPointsVisible;
        private DevExpress.XtraBars.BarButtonItem BarButtonShortDataPointNames;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem BarButtonShowTitle;

        private DevExpress.XtraBars.BarListItem BarButtonViewMode;

        private Steema.TeeChart.Styles.Line line1;
        private Steema.TeeChart.Styles.Line line2;
        private Steema.TeeChart.Styles.Line line3;
        private Steema.TeeChart.Styles.FastLine fastLine1;

        public Steema.TeeChart.TChart Chart;
    }
}
