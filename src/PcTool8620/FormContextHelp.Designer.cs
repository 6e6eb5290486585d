namespace PcTool8620
{
    partial class FormContextHelp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RichTextBoxHelp = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // RichTextBoxHelp
            // 
            this.RichTextBoxHelp.BackColor = System.Drawing.Color.White;
            this.RichTextBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxHelp.Location = new System.Drawing.Point(0, 0);
            this.RichTextBoxHelp.Name = "RichTextBoxHelp";
            this.RichTextBoxHelp.ReadOnly = true;
            this.RichTextBoxHelp.Size = new System.Drawing.Size(292, 263);
            this.RichTextBoxHelp.TabIndex = 1;
            this.RichTextBoxHelp.TabStop = false;
            this.RichTextBoxHelp.Text = "";
            this.RichTextBoxHelp.Enter += new System.EventHandler(this.RichTextBoxHelp_Enter);
            this.RichTextBoxHelp.Leave += new System.EventHandler(this.RichTextBoxHelp_Leave);
            //
            // FormContextHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 263);
            this.Controls.Add(this.RichTextBoxHelp);
            this.Name = "FormContextHelp";
            this.Text = "FormContextHelp";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox RichTextBoxHelp;
    }
}
