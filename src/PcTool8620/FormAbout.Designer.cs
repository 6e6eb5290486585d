namespace PcTool8620
{
    partial class FormAbout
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
            this.PanelMain = new System.Windows.Forms.Panel();
            this.ButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.LabelVersion = new DevExpress.XtraEditors.LabelControl();
            this.LabelVersionCaption = new DevExpress.XtraEditors.LabelControl();
            this.LabelDescription = new DevExpress.XtraEditors.LabelControl();
            this.LabelProductName = new DevExpress.XtraEditors.LabelControl();
            this.PanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.ButtonOK);
            this.PanelMain.Controls.Add(this.LabelVersion);
            this.PanelMain.Controls.Add(this.LabelVersionCaption);
            this.PanelMain.Controls.Add(this.LabelDescription);
            this.PanelMain.Controls.Add(this.LabelProductName);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(412, 153);
            this.PanelMain.TabIndex = 0;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(200, 115);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(200, 28);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // LabelVersion
            // 
            this.LabelVersion.Location = new System.Drawing.Point(120, 80);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(200, 13);
            this.LabelVersion.TabIndex = 4;
            // 
            // LabelVersionCaption
            // 
            this.LabelVersionCaption.Location = new System.Drawing.Point(10, 80);
            this.LabelVersionCaption.Name = "LabelVersionCaption";
            this.LabelVersionCaption.Size = new System.Drawing.Size(100, 13);
            this.LabelVersionCaption.TabIndex = 3;
            this.LabelVersionCaption.Text = "Version:";
            // 
            // LabelDescription
            // 
            this.LabelDescription.Location = new System.Drawing.Point(10, 45);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Size = new System.Drawing.Size(390, 13);
            this.LabelDescription.TabIndex = 2;
            this.LabelDescription.Text = "Projects, parameters, device access and data evaluation";
            // 
            // LabelProductName
            // 
            this.LabelProductName.Location = new System.Drawing.Point(10, 15);
            this.LabelProductName.Name = "LabelProductName";
            this.LabelProductName.Size = new System.Drawing.Size(390, 13);
            this.LabelProductName.TabIndex = 1;
            this.LabelProductName.Text = "PcTool";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 153);
            this.Controls.Add(this.PanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAbout_KeyDown);
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PanelMain;
        private DevExpress.XtraEditors.SimpleButton ButtonOK;
        private DevExpress.XtraEditors.LabelControl LabelVersion;
        private DevExpress.XtraEditors.LabelControl LabelVersionCaption;
        private DevExpress.XtraEditors.LabelControl LabelDescription;
        private DevExpress.XtraEditors.LabelControl LabelProductName;
    }
}
