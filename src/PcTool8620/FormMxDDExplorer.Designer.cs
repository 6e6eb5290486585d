namespace PcTool8620
{
	partial class FormMxDDExplorer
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
			this.TreeList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.TreeList.Appearance.Empty.Options.UseBackColor = true;
			this.TreeList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(229, 234, 237);
			this.TreeList.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.EvenRow.Options.UseBackColor = true;
			this.TreeList.Appearance.EvenRow.Options.UseForeColor = true;
			this.TreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.TreeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.FocusedCell.Options.UseBackColor = true;
			this.TreeList.Appearance.FocusedCell.Options.UseForeColor = true;
			this.TreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.TreeList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.TreeList.Appearance.FocusedRow.Options.UseForeColor = true;
			this.TreeList.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.FooterPanel.Options.UseBackColor = true;
			this.TreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.TreeList.Appearance.FooterPanel.Options.UseForeColor = true;
			this.TreeList.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.GroupButton.Options.UseBackColor = true;
			this.TreeList.Appearance.GroupButton.Options.UseBorderColor = true;
			this.TreeList.Appearance.GroupButton.Options.UseForeColor = true;
			this.TreeList.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.GroupFooter.Options.UseBackColor = true;
			this.TreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.TreeList.Appearance.GroupFooter.Options.UseForeColor = true;
			this.TreeList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.TreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.TreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.TreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(128, 153, 195);
			this.TreeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.TreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.TreeList.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(167, 178, 185);
			this.TreeList.Appearance.HorzLine.Options.UseBackColor = true;
			this.TreeList.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(249, 251, 252);
			this.TreeList.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.OddRow.Options.UseBackColor = true;
			this.TreeList.Appearance.OddRow.Options.UseForeColor = true;
			this.TreeList.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(251, 250, 248);
			this.TreeList.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
			this.TreeList.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.Preview.Options.UseBackColor = true;
			this.TreeList.Appearance.Preview.Options.UseFont = true;
			this.TreeList.Appearance.Preview.Options.UseForeColor = true;
			this.TreeList.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(249, 251, 252);
			this.TreeList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.Row.Options.UseBackColor = true;
			this.TreeList.Appearance.Row.Options.UseForeColor = true;
			this.TreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(107, 133, 179);
			this.TreeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this.TreeList.Appearance.SelectedRow.Options.UseForeColor = true;
			this.TreeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(167, 178, 185);
			this.TreeList.Appearance.TreeLine.Options.UseBackColor = true;
			this.TreeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(167, 178, 185);
			this.TreeList.Appearance.VertLine.Options.UseBackColor = true;
			this.TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.TreeListColumnName,
				this.TreeListColumnValue});
			this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeList.Location = new System.Drawing.Point(0, 0);
			this.TreeList.Name = "TreeList";
			this.TreeList.BeginUnboundLoad();
			this.TreeList.AppendNode(new object[] { null, null }, -1);
			this.TreeList.AppendNode(new object[] { null, null }, 0);
			this.TreeList.AppendNode(new object[] { null, null }, 1);
			this.TreeList.AppendNode(new object[] { null, null }, 0);
			this.TreeList.AppendNode(new object[] { null, null }, 3);
			this.TreeList.EndUnboundLoad();
			this.TreeList.OptionsBehavior.Editable = false;
			this.TreeList.OptionsMenu.EnableColumnMenu = false;
			this.TreeList.OptionsMenu.EnableFooterMenu = false;
			this.TreeList.OptionsView.EnableAppearanceEvenRow = true;
			this.TreeList.OptionsView.EnableAppearanceOddRow = true;
			this.TreeList.OptionsView.ShowIndicator = false;
			this.TreeList.Size = new System.Drawing.Size(292, 263);
			this.TreeList.TabIndex = 0;
			this.TreeList.TreeLevelWidth = 15;
			this.TreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeList_KeyDown);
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
			// TreeListColumnValue
			// 
			this.TreeListColumnValue.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.TreeListColumnValue.AppearanceHeader.Options.UseForeColor = true;
			this.TreeListColumnValue.Caption = "Value";
			this.TreeListColumnValue.FieldName = "Value";
			this.TreeListColumnValue.Name = "TreeListColumnValue";
			this.TreeListColumnValue.OptionsColumn.AllowEdit = false;
			this.TreeListColumnValue.OptionsColumn.AllowFocus = false;
			this.TreeListColumnValue.OptionsColumn.AllowMove = false;
			this.TreeListColumnValue.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.TreeListColumnValue.OptionsColumn.AllowSort = false;
			this.TreeListColumnValue.OptionsColumn.ReadOnly = true;
			this.TreeListColumnValue.Visible = true;
			this.TreeListColumnValue.VisibleIndex = 1;
			// 
			// FormMxDDExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 263);
			this.Controls.Add(this.TreeList);
			this.Name = "FormMxDDExplorer";
			this.Text = "FormMxDDExplorer";
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraTreeList.TreeList TreeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnValue;
	}
}
