namespace PcTool8620
{
    partial class FormLogin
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
            this.PanelMain = new System.Windows.Forms.Panel();
            this.ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonLogin = new DevExpress.XtraEditors.SimpleButton();
            this.TextBoxPassword = new DevExpress.XtraEditors.TextEdit();
            this.ComboBoxAccessLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LabelPassword = new DevExpress.XtraEditors.LabelControl();
            this.LabelAccessLevel = new DevExpress.XtraEditors.LabelControl();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxAccessLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.ButtonCancel);
            this.PanelMain.Controls.Add(this.ButtonLogin);
            this.PanelMain.Controls.Add(this.TextBoxPassword);
            this.PanelMain.Controls.Add(this.ComboBoxAccessLevel);
            this.PanelMain.Controls.Add(this.LabelPassword);
            this.PanelMain.Controls.Add(this.LabelAccessLevel);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(412, 153);
            this.PanelMain.TabIndex = 0;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(200, 115);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(200, 28);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonLogin
            // 
            this.ButtonLogin.Location = new System.Drawing.Point(200, 80);
            this.ButtonLogin.Name = "ButtonLogin";
            this.ButtonLogin.Size = new System.Drawing.Size(200, 28);
            this.ButtonLogin.TabIndex = 4;
            this.ButtonLogin.Text = "Login";
            this.ButtonLogin.Click += new System.EventHandler(this.ButtonLogin_Click);
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.Location = new System.Drawing.Point(200, 50);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.Properties.MaxLength = 10;
            this.TextBoxPassword.Properties.PasswordChar = '*';
            this.TextBoxPassword.Size = new System.Drawing.Size(200, 20);
            this.TextBoxPassword.TabIndex = 3;
            this.TextBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxPassword_KeyDown);
            // 
            // ComboBoxAccessLevel
            // 
            this.ComboBoxAccessLevel.Location = new System.Drawing.Point(200, 20);
            this.ComboBoxAccessLevel.Name = "ComboBoxAccessLevel";
            this.ComboBoxAccessLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboBoxAccessLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ComboBoxAccessLevel.Size = new System.Drawing.Size(200, 20);
            this.ComboBoxAccessLevel.TabIndex = 2;
            // 
            // LabelPassword
            // 
            this.LabelPassword.Location = new System.Drawing.Point(10, 50);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(50, 13);
            this.LabelPassword.TabIndex = 1;
            this.LabelPassword.Text = "Password:";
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
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 153);
            this.Controls.Add(this.PanelMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogin_KeyDown);
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxAccessLevel.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PanelMain;
        private DevExpress.XtraEditors.SimpleButton ButtonLogin;
        private DevExpress.XtraEditors.SimpleButton ButtonCancel;
        private DevExpress.XtraEditors.TextEdit TextBoxPassword;
        private DevExpress.XtraEditors.ComboBoxEdit ComboBoxAccessLevel;
        private DevExpress.XtraEditors.LabelControl LabelPassword;
        private DevExpress.XtraEditors.LabelControl LabelAccessLevel;
        private System.Windows.Forms.Timer Timer;
    }
}
