namespace PcTool8620
{
	partial class FormDeveloperContextInfo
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
			this.TreeList = new DevExpress.XtraTreeList.TreeList();
			this.TreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).BeginInit();
			this.SuspendLayout();
			// 
			// TreeList
			// 
			this.TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.TreeListColumnName,
				this.TreeListColumnValue});
			this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeList.Location = new System.Drawing.Point(0, 0);
			this.TreeList.Name = "TreeList";
			this.TreeList.OptionsBehavior.Editable = false;
			this.TreeList.OptionsMenu.EnableColumnMenu = false;
			this.TreeList.OptionsMenu.EnableFooterMenu = false;
			this.TreeList.OptionsView.ShowIndicator = false;
			this.TreeList.Size = new System.Drawing.Size(292, 263);
			this.TreeList.TabIndex = 0;
			// 
			// TreeListColumnName
			// 
			this.TreeListColumnName.Caption = "Name";
			this.TreeListColumnName.FieldName = "Name";
			this.TreeListColumnName.Name = "TreeListColumnName";
			this.TreeListColumnName.OptionsColumn.AllowEdit = false;
			this.TreeListColumnName.OptionsColumn.AllowSort = false;
			this.TreeListColumnName.OptionsColumn.ReadOnly = true;
			this.TreeListColumnName.Visible = true;
			this.TreeListColumnName.VisibleIndex = 0;
			this.TreeListColumnName.Width = 120;
			// 
			// TreeListColumnValue
			// 
			this.TreeListColumnValue.Caption = "Value";
			this.TreeListColumnValue.FieldName = "Value";
			this.TreeListColumnValue.Name = "TreeListColumnValue";
			this.TreeListColumnValue.OptionsColumn.AllowEdit = false;
			this.TreeListColumnValue.OptionsColumn.AllowSort = false;
			this.TreeListColumnValue.OptionsColumn.ReadOnly = true;
			this.TreeListColumnValue.Visible = true;
			this.TreeListColumnValue.VisibleIndex = 1;
			this.TreeListColumnValue.Width = 160;
			// 
			// FormDeveloperContextInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 263);
			this.Controls.Add(this.TreeList);
			this.Name = "FormDeveloperContextInfo";
			this.Text = "FormDeveloperContextInfo";
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraTreeList.TreeList TreeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnValue;
	}
}
