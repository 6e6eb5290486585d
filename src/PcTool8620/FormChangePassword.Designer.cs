namespace PcTool8620
{
    partial class FormChangePassword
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChangePassword));
            this.PanelMain = new System.Windows.Forms.Panel();
            this.ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.TextBoxNewPasswordRetry = new DevExpress.XtraEditors.TextEdit();
            this.LabeNewPasswordRetry = new DevExpress.XtraEditors.LabelControl();
            this.ButtonChangePassword = new DevExpress.XtraEditors.SimpleButton();
            this.TextBoxNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.ComboBoxAccessLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LabeNewPassword = new DevExpress.XtraEditors.LabelControl();
            this.LabelAccessLevel = new DevExpress.XtraEditors.LabelControl();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxNewPasswordRetry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxAccessLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.ButtonCancel);
            this.PanelMain.Controls.Add(this.TextBoxNewPasswordRetry);
            this.PanelMain.Controls.Add(this.LabeNewPasswordRetry);
            this.PanelMain.Controls.Add(this.ButtonChangePassword);
            this.PanelMain.Controls.Add(this.TextBoxNewPassword);
            this.PanelMain.Controls.Add(this.ComboBoxAccessLevel);
            this.PanelMain.Controls.Add(this.LabeNewPassword);
            this.PanelMain.Controls.Add(this.LabelAccessLevel);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(412, 183);
            this.PanelMain.TabIndex = 1;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancel.Image")));
            this.ButtonCancel.Location = new System.Drawing.Point(200, 145);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(200, 28);
            this.ButtonCancel.TabIndex = 7;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // TextBoxNewPasswordRetry
            // 
            this.TextBoxNewPasswordRetry.Location = new System.Drawing.Point(200, 80);
            this.TextBoxNewPasswordRetry.Name = "TextBoxNewPasswordRetry";
            this.TextBoxNewPasswordRetry.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.TextBoxNewPasswordRetry.Properties.Mask.BeepOnError = true;
            this.TextBoxNewPasswordRetry.Properties.Mask.EditMask = "[a-zA-Z0-9]+";
            this.TextBoxNewPasswordRetry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TextBoxNewPasswordRetry.Properties.Mask.ShowPlaceHolders = false;
            this.TextBoxNewPasswordRetry.Properties.MaxLength = 10;
            this.TextBoxNewPasswordRetry.Properties.PasswordChar = '*';
            this.TextBoxNewPasswordRetry.Size = new System.Drawing.Size(200, 20);
            this.TextBoxNewPasswordRetry.TabIndex = 6;
            this.TextBoxNewPasswordRetry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxNewPassword_KeyDown);
            // 
            // LabeNewPasswordRetry
            // 
            this.LabeNewPasswordRetry.Location = new System.Drawing.Point(10, 80);
            this.LabeNewPasswordRetry.Name = "LabeNewPasswordRetry";
            this.LabeNewPasswordRetry.Size = new System.Drawing.Size(109, 13);
            this.LabeNewPasswordRetry.TabIndex = 5;
            this.LabeNewPasswordRetry.Text = "New password (retry):";
            // 
            // ButtonChangePassword
            // 
            this.ButtonChangePassword.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonChangePassword.Image = ((System.Drawing.Image)(resources.GetObject("ButtonChangePassword.Image")));
            this.ButtonChangePassword.Location = new System.Drawing.Point(200, 110);
            this.ButtonChangePassword.Name = "ButtonChangePassword";
            this.ButtonChangePassword.Size = new System.Drawing.Size(200, 28);
            this.ButtonChangePassword.TabIndex = 4;
            this.ButtonChangePassword.Text = "Change Password";
            this.ButtonChangePassword.Click += new System.EventHandler(this.ButtonChangePassword_Click);
            // 
            // TextBoxNewPassword
            // 
            this.TextBoxNewPassword.Location = new System.Drawing.Point(200, 50);
            this.TextBoxNewPassword.Name = "TextBoxNewPassword";
            this.TextBoxNewPassword.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.TextBoxNewPassword.Properties.Mask.BeepOnError = true;
            this.TextBoxNewPassword.Properties.Mask.EditMask = "[a-zA-Z0-9]+";
            this.TextBoxNewPassword.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TextBoxNewPassword.Properties.Mask.ShowPlaceHolders = false;
            this.TextBoxNewPassword.Properties.MaxLength = 10;
            this.TextBoxNewPassword.Properties.PasswordChar = '*';
            this.TextBoxNewPassword.Size = new System.Drawing.Size(200, 20);
            this.TextBoxNewPassword.TabIndex = 3;
            this.TextBoxNewPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxNewPassword_KeyDown);
            // 
            // ComboBoxAccessLevel
            // 
            this.ComboBoxAccessLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboBoxAccessLevel.Location = new System.Drawing.Point(200, 20);
            this.ComboBoxAccessLevel.Name = "ComboBoxAccessLevel";
            this.ComboBoxAccessLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboBoxAccessLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ComboBoxAccessLevel.Size = new System.Drawing.Size(200, 20);
            this.ComboBoxAccessLevel.TabIndex = 2;
            // 
            // LabeNewPassword
            // 
            this.LabeNewPassword.Location = new System.Drawing.Point(10, 50);
            this.LabeNewPassword.Name = "LabeNewPassword";
            this.LabeNewPassword.Size = new System.Drawing.Size(74, 13);
            this.LabeNewPassword.TabIndex = 1;
            this.LabeNewPassword.Text = "New password:";
            // 
            // LabelAccessLevel
            // 
            this.LabelAccessLevel.Location = new System.Drawing.Point(10, 20);
            this.LabelAccessLevel.Name = "LabelAccessLevel";
            this.LabelAccessLevel.Size = new System.Drawing.Size(62, 13);
            this.LabelAccessLevel.TabIndex = 0;
            this.LabelAccessLevel.Text = "Access level:";
            // 
            // Timer
            // 
            this.Timer.Enabled = true;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // FormChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 183);
            this.Controls.Add(this.PanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 220);
            this.Name = "FormChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChangePassword_KeyDown);
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxNewPasswordRetry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxAccessLevel.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PanelMain;
        private DevExpress.XtraEditors.SimpleButton ButtonChangePassword;
        private DevExpress.XtraEditors.TextEdit TextBoxNewPassword;
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxAccessLevel;
        private DevExpress.XtraEditors.LabelControl LabeNewPassword;
        private DevExpress.XtraEditors.LabelControl LabelAccessLevel;
        private DevExpress.XtraEditors.TextEdit TextBoxNewPasswordRetry;
        private DevExpress.XtraEditors.LabelControl LabeNewPasswordRetry;
        private System.Windows.Forms.Timer Timer;
        private DevExpress.XtraEditors.SimpleButton ButtonCancel;
    }
}
