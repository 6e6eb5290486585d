namespace PcTool8620
{
	partial class FormProjectValidation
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
			this.TreeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).BeginInit();
			this.SuspendLayout();
			// 
			// TreeList
			// 
			this.TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.TreeListColumnNumber,
				this.TreeListColumnDescription});
			this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeList.Location = new System.Drawing.Point(0, 0);
			this.TreeList.Name = "TreeList";
			this.TreeList.OptionsBehavior.Editable = false;
			this.TreeList.OptionsMenu.EnableColumnMenu = false;
			this.TreeList.OptionsMenu.EnableFooterMenu = false;
			this.TreeList.OptionsView.ShowIndicator = false;
			this.TreeList.OptionsView.ShowRoot = false;
			this.TreeList.Size = new System.Drawing.Size(292, 263);
			this.TreeList.TabIndex = 0;
			// 
			// TreeListColumnNumber
			// 
			this.TreeListColumnNumber.Caption = "No.";
			this.TreeListColumnNumber.FieldName = "Number";
			this.TreeListColumnNumber.Name = "TreeListColumnNumber";
			this.TreeListColumnNumber.OptionsColumn.AllowEdit = false;
			this.TreeListColumnNumber.OptionsColumn.AllowSort = false;
			this.TreeListColumnNumber.OptionsColumn.ReadOnly = true;
			this.TreeListColumnNumber.Visible = true;
			this.TreeListColumnNumber.VisibleIndex = 0;
			this.TreeListColumnNumber.Width = 50;
			// 
			// TreeListColumnDescription
			// 
			this.TreeListColumnDescription.Caption = "Description";
			this.TreeListColumnDescription.FieldName = "Description";
			this.TreeListColumnDescription.Name = "TreeListColumnDescription";
			this.TreeListColumnDescription.OptionsColumn.AllowEdit = false;
			this.TreeListColumnDescription.OptionsColumn.AllowSort = false;
			this.TreeListColumnDescription.OptionsColumn.ReadOnly = true;
			this.TreeListColumnDescription.Visible = true;
			this.TreeListColumnDescription.VisibleIndex = 1;
			this.TreeListColumnDescription.Width = 600;
			// 
			// FormProjectValidation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 263);
			this.Controls.Add(this.TreeList);
			this.Name = "FormProjectValidation";
			this.Text = "FormProjectValidation";
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraTreeList.TreeList TreeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDescription;
	}
}
