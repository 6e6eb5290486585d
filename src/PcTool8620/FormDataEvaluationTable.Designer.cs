namespace PcTool8620
{
    public partial class FormDataEvaluationTable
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
            this.PanelMain = new DevExpress.XtraEditors.PanelControl();
            this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
            this.TreeListData = new DevExpress.XtraTreeList.TreeList();
            this.TreeListColumnDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TreeListColumnTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.PanelTop = new DevExpress.XtraEditors.PanelControl();
            this.StandaloneBarDockControlMenu = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.BarMenu = new DevExpress.XtraBars.Bar();
            this.BarButtonUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonShortDataPointNames = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelMain)).BeginInit();
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
            this.PanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListData)).BeginInit();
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
            this.PanelBottom.Controls.Add(this.TreeListData);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBottom.Location = new System.Drawing.Point(0, 23);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(834, 404);
            this.PanelBottom.TabIndex = 14;
            // 
            // TreeListData
            // 
            this.TreeListData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeListColumnDate,
            this.TreeListColumnTime});
            this.TreeListData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeListData.Location = new System.Drawing.Point(0, 0);
            this.TreeListData.Name = "TreeListData";
            this.TreeListData.OptionsBehavior.Editable = false;
            this.TreeListData.OptionsMenu.EnableColumnMenu = false;
            this.TreeListData.OptionsMenu.EnableFooterMenu = false;
            this.TreeListData.OptionsView.AutoWidth = false;
            this.TreeListData.OptionsView.EnableAppearanceEvenRow = true;
            this.TreeListData.OptionsView.ShowButtons = false;
            this.TreeListData.OptionsView.ShowRoot = false;
            this.TreeListData.Size = new System.Drawing.Size(834, 404);
            this.TreeListData.TabIndex = 0;
            // 
            // TreeListColumnDate
            // 
            this.TreeListColumnDate.Caption = "Date";
            this.TreeListColumnDate.FieldName = "Date";
            this.TreeListColumnDate.MinWidth = 80;
            this.TreeListColumnDate.Name = "TreeListColumnDate";
            this.TreeListColumnDate.OptionsColumn.AllowEdit = false;
            this.TreeListColumnDate.OptionsColumn.AllowMove = false;
            this.TreeListColumnDate.OptionsColumn.ReadOnly = true;
            this.TreeListColumnDate.Visible = true;
            this.TreeListColumnDate.VisibleIndex = 0;
            // 
            // TreeListColumnTime
            // 
            this.TreeListColumnTime.Caption = "Time";
            this.TreeListColumnTime.FieldName = "Time";
            this.TreeListColumnTime.MinWidth = 80;
            this.TreeListColumnTime.Name = "TreeListColumnTime";
            this.TreeListColumnTime.OptionsColumn.AllowEdit = false;
            this.TreeListColumnTime.OptionsColumn.AllowMove = false;
            this.TreeListColumnTime.OptionsColumn.ReadOnly = true;
            this.TreeListColumnTime.Visible = true;
            this.TreeListColumnTime.VisibleIndex = 1;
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
            this.BarButtonShortDataPointNames});
            this.BarManager.MaxItemId = 3;
            // 
            // BarMenu
            // 
            this.BarMenu.BarName = "BarMenu";
            this.BarMenu.DockCol = 0;
            this.BarMenu.DockRow = 0;
            this.BarMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.BarMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonShortDataPointNames, true)});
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
            this.BarButtonUpdate.Id = 1;
            this.BarButtonUpdate.Name = "BarButtonUpdate";
            this.BarButtonUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonUpdate_ItemClick);
            // 
            // BarButtonShortDataPointNames
            // 
            this.BarButtonShortDataPointNames.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.BarButtonShortDataPointNames.Caption = "Short names";
            this.BarButtonShortDataPointNames.Id = 2;
            this.BarButtonShortDataPointNames.Name = "BarButtonShortDataPointNames";
            this.BarButtonShortDataPointNames.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonShortDataPointNames_DownChanged);
            // 
            // FormDataEvaluationTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 427);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormDataEvaluationTable";
            this.Text = "FormDataEvaluationTable";
            ((System.ComponentModel.ISupportInitialize)(this.PanelMain)).EndInit();
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).EndInit();
            this.PanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeListData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelTop)).EndInit();
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            this.ResumeLayout(false);

        }

        public DevExpress.XtraEditors.PanelControl PanelMain;
        private DevExpress.XtraEditors.PanelControl PanelBottom;
        private DevExpress.XtraEditors.PanelControl PanelTop;
        private DevExpress.XtraTreeList.TreeList TreeListData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnTime;

        public DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControlMenu;
        public DevExpress.XtraBars.BarAndDockingController BarAndDockingController;
        public DevExpress.XtraBars.BarManager BarManager;

        public DevExpress.XtraBars.Bar BarMenu;
        private DevExpress.XtraBars.BarButtonItem BarButtonUpdate;
        private DevExpress.XtraBars.BarButtonItem BarButtonShortDataPointNames;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
