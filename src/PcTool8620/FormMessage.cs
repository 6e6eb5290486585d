/*
 * Provides one modal dialog for errors, hints, questions and free-form messages, and can save an
 * error report to a text file. Each public Show method first calls HideAllButtons, then sets the
 * caption, header text and colour, shows only the buttons it needs at fixed left offsets, and
 * fills the short memo (plus the detailed memo for exceptions). It then blocks in ShowDialog and
 * returns the DialogResult that the closing button handler stored. Exception messages are gathered
 * recursively down the InnerException chain into the short memo, with m_ExceptionLevel counting
 * the depth. Settings a Show method does not touch, such as a hidden header strip or added
 * options, carry over if the same instance is shown again.
 */
using System;
using LanguageHandler;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PcTool8620
{
    public class FormMessage : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl PanelBottom;
        private DevExpress.XtraEditors.SimpleButton ButtonCancel;
        private DevExpress.XtraEditors.SimpleButton ButtonOK;
        private DevExpress.XtraEditors.PanelControl PanelTop;
        private DevExpress.XtraEditors.LabelControl LabelInformation;
        private DevExpress.XtraEditors.PanelControl PanelBottomRight;
        private DevExpress.XtraEditors.SimpleButton ButtonDetails;
        private DevExpress.XtraEditors.PanelControl PanelCenter;
        private DevExpress.XtraEditors.SimpleButton ButtonNo;
        private DevExpress.XtraEditors.SimpleButton ButtonYes;
        private DevExpress.XtraEditors.PanelControl PanelCenterOptions;
        private DevExpress.XtraEditors.RadioGroup RadioGroupOptions;
        private DevExpress.XtraEditors.PanelControl PanelCenterMessageShort;
        private DevExpress.XtraEditors.MemoEdit MemoEditMessageShort;
        private DevExpress.XtraEditors.PanelControl PanelCenterMessageDetailed;
        private DevExpress.XtraEditors.MemoEdit MemoEditMessageDetailed;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelButtonsRight;
        private DevExpress.XtraEditors.SimpleButton ButtonSave;
        private System.Windows.Forms.SaveFileDialog SaveFileDialogErrorReport;

        /// <summary>
        /// Depth counter used by AddExceptionMessageShort to decide when to insert the "previous
        /// error" separator. ShowError(Exception) resets it to 0 and ShowCommError sets it to 1
        /// before appending.
        /// </summary>
        private int m_ExceptionLevel;
        /// <summary>
        /// Left x offsets for the three bottom-left button slots (20, 140 and 260 px, set in the
        /// constructor). The buttons are 100 px wide, so adjacent slots leave a 20 px gap.
        /// </summary>
        private int m_ButtonLocation1;
        private int m_ButtonLocation2;
        private int m_ButtonLocation3;
        private bool m_ShowOptions;

        /// <summary>
        /// The layout overrides below run after InitializeComponent, so they take precedence over
        /// the designer positions and docking.
        /// </summary>
        public FormMessage()
        {            
            InitializeComponent();

            m_ExceptionLevel = 0;

            m_ShowOptions = false;
        
            //////////////////////////////////////////////
            // Panels and buttons on main form
            //////////////////////////////////////////////

            // Center panel region
            PanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;

            // Bottom panel region
            PanelBottom.Height = 60;
            // All four left-side buttons share top 16 in the 60 px bottom panel. The designer
            // placed Yes/No at 50 and Cancel at 20, so this line-up is what the dialogs actually
            // use.
            ButtonOK.Top = 16;
            ButtonCancel.Top = 16;
            ButtonYes.Top = 16;
            ButtonNo.Top = 16;

            m_ButtonLocation1 = 20;
            m_ButtonLocation2 = 140;
            m_ButtonLocation3 = 260;


            //////////////////////////////////////////////
            // Labels, memos & listbox in center region
            //////////////////////////////////////////////

            // Message top label ("Error" etc.)
            PanelCenterMessageShort.Dock = System.Windows.Forms.DockStyle.Fill;
            // The short memo fills its panel, which fills the center region until Details or
            // options re-dock it.
            MemoEditMessageShort.Dock = System.Windows.Forms.DockStyle.Fill;
            // First make detailed message label invisible, should send 2 different 
            // messages if "Details" is pressed.
            PanelCenterMessageDetailed.Visible = false;
            MemoEditMessageDetailed.Dock = System.Windows.Forms.DockStyle.Fill;

            // Message listbox (for "quit question" where an individual must be chosen)
            PanelCenterOptions.Visible = false;
            // The options panel stays hidden unless ShowMessageEx finds at least one item added
            // through AddOption.
            RadioGroupOptions.Dock = System.Windows.Forms.DockStyle.Fill;



            // Starts at minimum width; the height adds the header strip to the minimum, e.g. 250 +
            // 40 = 290 px with the designer values.
            this.Width = this.MinimumSize.Width; // SHOULD BE 620
            this.Height = this.MinimumSize.Height + PanelTop.Height;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer component container before the base form disposes its controls.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessage));
            this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
            this.ButtonNo = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonYes = new DevExpress.XtraEditors.SimpleButton();
            this.PanelBottomRight = new DevExpress.XtraEditors.PanelControl();
            this.ButtonDetails = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.PanelTop = new DevExpress.XtraEditors.PanelControl();
            this.LabelInformation = new DevExpress.XtraEditors.LabelControl();
            this.PanelCenter = new DevExpress.XtraEditors.PanelControl();
            this.PanelCenterMessageDetailed = new DevExpress.XtraEditors.PanelControl();
            this.MemoEditMessageDetailed = new DevExpress.XtraEditors.MemoEdit();
            this.PanelCenterMessageShort = new DevExpress.XtraEditors.PanelControl();
            this.MemoEditMessageShort = new DevExpress.XtraEditors.MemoEdit();
            this.PanelCenterOptions = new DevExpress.XtraEditors.PanelControl();
            this.RadioGroupOptions = new DevExpress.XtraEditors.RadioGroup();
            this.TableLayoutPanelButtonsRight = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.SaveFileDialogErrorReport = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
            this.PanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottomRight)).BeginInit();
            this.PanelBottomRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelTop)).BeginInit();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenter)).BeginInit();
            this.PanelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenterMessageDetailed)).BeginInit();
            this.PanelCenterMessageDetailed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditMessageDetailed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenterMessageShort)).BeginInit();
            this.PanelCenterMessageShort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditMessageShort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenterOptions)).BeginInit();
            this.PanelCenterOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupOptions.Properties)).BeginInit();
            this.TableLayoutPanelButtonsRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBottom
            // 
            this.PanelBottom.Controls.Add(this.ButtonNo);
            this.PanelBottom.Controls.Add(this.ButtonYes);
            this.PanelBottom.Controls.Add(this.PanelBottomRight);
            this.PanelBottom.Controls.Add(this.ButtonCancel);
            this.PanelBottom.Controls.Add(this.ButtonOK);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottom.Location = new System.Drawing.Point(0, 415);
            this.PanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(612, 98);
            this.PanelBottom.TabIndex = 11;
            // 
            // ButtonNo
            // 
            this.ButtonNo.Image = ((System.Drawing.Image)(resources.GetObject("ButtonNo.Image")));
            this.ButtonNo.Location = new System.Drawing.Point(140, 50);
            this.ButtonNo.Name = "ButtonNo";
            this.ButtonNo.Size = new System.Drawing.Size(100, 28);
            this.ButtonNo.TabIndex = 2;
            this.ButtonNo.Text = "No";
            this.ButtonNo.Click += new System.EventHandler(this.ButtonNo_Click);
            // 
            // ButtonYes
            // 
            this.ButtonYes.Image = ((System.Drawing.Image)(resources.GetObject("ButtonYes.Image")));
            this.ButtonYes.Location = new System.Drawing.Point(20, 50);
            this.ButtonYes.Name = "ButtonYes";
            this.ButtonYes.Size = new System.Drawing.Size(100, 28);
            this.ButtonYes.TabIndex = 1;
            this.ButtonYes.Text = "Yes";
            this.ButtonYes.Click += new System.EventHandler(this.ButtonYes_Click);
            // 
            // PanelBottomRight
            // 
            this.PanelBottomRight.AutoSize = true;
            this.PanelBottomRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelBottomRight.Controls.Add(this.TableLayoutPanelButtonsRight);
            this.PanelBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBottomRight.Location = new System.Drawing.Point(376, 2);
            this.PanelBottomRight.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBottomRight.Name = "PanelBottomRight";
            this.PanelBottomRight.Size = new System.Drawing.Size(234, 94);
            this.PanelBottomRight.TabIndex = 12;
            // 
            // ButtonDetails
            // 
            this.ButtonDetails.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDetails.Image")));
            this.ButtonDetails.Location = new System.Drawing.Point(114, 16);
            this.ButtonDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonDetails.Name = "ButtonDetails";
            this.ButtonDetails.Size = new System.Drawing.Size(100, 28);
            this.ButtonDetails.TabIndex = 1;
            this.ButtonDetails.Text = "Details";
            this.ButtonDetails.Click += new System.EventHandler(this.ButtonDetails_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancel.Image")));
            this.ButtonCancel.Location = new System.Drawing.Point(260, 20);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("ButtonOK.Image")));
            this.ButtonOK.Location = new System.Drawing.Point(20, 16);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.LabelInformation);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(612, 40);
            this.PanelTop.TabIndex = 13;
            // 
            // LabelInformation
            // 
            this.LabelInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelInformation.Appearance.Options.UseFont = true;
            this.LabelInformation.Location = new System.Drawing.Point(20, 12);
            this.LabelInformation.Name = "LabelInformation";
            this.LabelInformation.Size = new System.Drawing.Size(89, 18);
            this.LabelInformation.TabIndex = 1;
            this.LabelInformation.Text = "Information";
            // 
            // PanelCenter
            // 
            this.PanelCenter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelCenter.Controls.Add(this.PanelCenterMessageDetailed);
            this.PanelCenter.Controls.Add(this.PanelCenterMessageShort);
            this.PanelCenter.Controls.Add(this.PanelCenterOptions);
            this.PanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCenter.Location = new System.Drawing.Point(0, 40);
            this.PanelCenter.Name = "PanelCenter";
            this.PanelCenter.Size = new System.Drawing.Size(612, 375);
            this.PanelCenter.TabIndex = 14;
            // 
            // PanelCenterMessageDetailed
            // 
            this.PanelCenterMessageDetailed.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelCenterMessageDetailed.Controls.Add(this.MemoEditMessageDetailed);
            this.PanelCenterMessageDetailed.Location = new System.Drawing.Point(375, 160);
            this.PanelCenterMessageDetailed.Name = "PanelCenterMessageDetailed";
            this.PanelCenterMessageDetailed.Size = new System.Drawing.Size(173, 125);
            this.PanelCenterMessageDetailed.TabIndex = 17;
            // 
            // MemoEditMessageDetailed
            // 
            this.MemoEditMessageDetailed.EditValue = "Message detailed";
            this.MemoEditMessageDetailed.Location = new System.Drawing.Point(3, 3);
            this.MemoEditMessageDetailed.Name = "MemoEditMessageDetailed";
            this.MemoEditMessageDetailed.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.MemoEditMessageDetailed.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoEditMessageDetailed.Properties.Appearance.Options.UseBackColor = true;
            this.MemoEditMessageDetailed.Properties.Appearance.Options.UseFont = true;
            this.MemoEditMessageDetailed.Properties.ReadOnly = true;
            this.MemoEditMessageDetailed.Size = new System.Drawing.Size(139, 50);
            this.MemoEditMessageDetailed.TabIndex = 0;
            this.MemoEditMessageDetailed.TabStop = false;
            // 
            // PanelCenterMessageShort
            // 
            this.PanelCenterMessageShort.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelCenterMessageShort.Controls.Add(this.MemoEditMessageShort);
            this.PanelCenterMessageShort.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelCenterMessageShort.Location = new System.Drawing.Point(0, 0);
            this.PanelCenterMessageShort.Name = "PanelCenterMessageShort";
            this.PanelCenterMessageShort.Size = new System.Drawing.Size(612, 125);
            this.PanelCenterMessageShort.TabIndex = 16;
            // 
            // MemoEditMessageShort
            // 
            this.MemoEditMessageShort.EditValue = "Message short";
            this.MemoEditMessageShort.Location = new System.Drawing.Point(3, 3);
            this.MemoEditMessageShort.Name = "MemoEditMessageShort";
            this.MemoEditMessageShort.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.MemoEditMessageShort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoEditMessageShort.Properties.Appearance.Options.UseBackColor = true;
            this.MemoEditMessageShort.Properties.Appearance.Options.UseFont = true;
            this.MemoEditMessageShort.Properties.ReadOnly = true;
            this.MemoEditMessageShort.Size = new System.Drawing.Size(128, 52);
            this.MemoEditMessageShort.TabIndex = 0;
            this.MemoEditMessageShort.TabStop = false;
            // 
            // PanelCenterOptions
            // 
            this.PanelCenterOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelCenterOptions.Controls.Add(this.RadioGroupOptions);
            this.PanelCenterOptions.Location = new System.Drawing.Point(46, 160);
            this.PanelCenterOptions.Name = "PanelCenterOptions";
            this.PanelCenterOptions.Size = new System.Drawing.Size(301, 194);
            this.PanelCenterOptions.TabIndex = 15;
            // 
            // RadioGroupOptions
            // 
            this.RadioGroupOptions.EditValue = 0;
            this.RadioGroupOptions.Location = new System.Drawing.Point(23, 20);
            this.RadioGroupOptions.Name = "RadioGroupOptions";
            this.RadioGroupOptions.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioGroupOptions.Properties.Appearance.Options.UseFont = true;
            this.RadioGroupOptions.Size = new System.Drawing.Size(240, 120);
            this.RadioGroupOptions.TabIndex = 0;
            // 
            // TableLayoutPanelButtonsRight
            // 
            this.TableLayoutPanelButtonsRight.AutoSize = true;
            this.TableLayoutPanelButtonsRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelButtonsRight.ColumnCount = 4;
            this.TableLayoutPanelButtonsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelButtonsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelButtonsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelButtonsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelButtonsRight.Controls.Add(this.ButtonSave, 0, 1);
            this.TableLayoutPanelButtonsRight.Controls.Add(this.ButtonDetails, 2, 1);
            this.TableLayoutPanelButtonsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelButtonsRight.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelButtonsRight.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelButtonsRight.Name = "TableLayoutPanelButtonsRight";
            this.TableLayoutPanelButtonsRight.RowCount = 2;
            this.TableLayoutPanelButtonsRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.TableLayoutPanelButtonsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelButtonsRight.Size = new System.Drawing.Size(234, 94);
            this.TableLayoutPanelButtonsRight.TabIndex = 11;
            // 
            // ButtonSave
            // 
            this.ButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSave.Image")));
            this.ButtonSave.Location = new System.Drawing.Point(0, 16);
            this.ButtonSave.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(94, 28);
            this.ButtonSave.TabIndex = 0;
            this.ButtonSave.Text = "Save ...";
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // FormMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 513);
            this.ControlBox = false;
            this.Controls.Add(this.PanelCenter);
            this.Controls.Add(this.PanelTop);
            this.Controls.Add(this.PanelBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 800);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 250);
            this.Name = "FormMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMessage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).EndInit();
            this.PanelBottom.ResumeLayout(false);
            this.PanelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBottomRight)).EndInit();
            this.PanelBottomRight.ResumeLayout(false);
            this.PanelBottomRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelTop)).EndInit();
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenter)).EndInit();
            this.PanelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenterMessageDetailed)).EndInit();
            this.PanelCenterMessageDetailed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditMessageDetailed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenterMessageShort)).EndInit();
            this.PanelCenterMessageShort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditMessageShort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCenterOptions)).EndInit();
            this.PanelCenterOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupOptions.Properties)).EndInit();
            this.TableLayoutPanelButtonsRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        public bool ShowOptions
        {
            set
            {
                m_ShowOptions = value;
            }
        }

        /// <summary>
        /// Returns the position of the chosen radio item. Item values come from AddOption as 0, 1,
        /// 2…, so the position and the value agree.
        /// </summary>
        public int GetSelectedOptionIndex()
        {
            return RadioGroupOptions.SelectedIndex;
        }

        /// <summary>
        /// Each new item's value is the item count before the add, so values run 0, 1, 2… in
        /// insertion order; e.g. the third option gets value 2. Items accumulate on this instance
        /// and are not cleared here.
        /// </summary>
        public void AddOption(string OptionText)
        {
            RadioGroupOptions.Properties.Items.Add(new RadioGroupItem(RadioGroupOptions.Properties.Items.Count, OptionText));
        }


        /// <summary>
        /// Every Show method calls this first, so only the buttons it re-enables afterwards remain
        /// visible. It does not reset the header strip or the options panel.
        /// </summary>
        private void HideAllButtons()
        {
            ButtonOK.Visible = false;
            ButtonCancel.Visible = false;
            ButtonYes.Visible = false;
            ButtonNo.Visible = false;
            ButtonSave.Visible = false;
            ButtonDetails.Visible = false;
        }


        #region Display error, hint, question or message ...


        #region Public error functions

        /// <summary>
        /// Shows an exception with OK, Save and Details. The short memo lists each message in the
        /// InnerException chain, and the detailed memo holds the full ToString text.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowError(System.Windows.Forms.IWin32Window Owner, Exception Exc)
        {
            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Error");
            LabelInformation.Text = GlobalData.I.LngS("FormMessage_Information_Error");
            LabelInformation.ForeColor = System.Drawing.Color.Red;
            ButtonOK.Visible = true;
            ButtonOK.Left = m_ButtonLocation1;
            ButtonSave.Visible = true;
            ButtonDetails.Visible = true;
            
            // The memo is cleared and the level zeroed before recursion because
            // AddExceptionMessageShort appends and increments. The top exception therefore becomes
            // level 1, with no separator in front of it.
            MemoEditMessageShort.Text = "";
            m_ExceptionLevel = 0;
            AddExceptionMessageShort(Exc);

            MemoEditMessageDetailed.Text = "";
            // ToString includes the type, stack trace and inner exceptions. The two Replace calls
            // shorten a fixed source-tree prefix to "..." and relabel the program's namespace
            // prefix.
            string ErrormessageAsString = Exc.ToString();
            ErrormessageAsString = ErrormessageAsString.Replace(@"D:\Projects\Customer\P2008-004\Source\PcTool8620", "...");
            ErrormessageAsString = ErrormessageAsString.Replace(@"PcTool8620.", "Namespace[PcTool].");
            MemoEditMessageDetailed.Text = ErrormessageAsString;

            // Blocks until a button handler stores DialogResult and closes the form, then returns
            // that stored value.
            ShowDialog(Owner);
            return DialogResult;
        }


        /// <summary>
        /// Turns a CommException into localized text by choosing a language key from its Type and,
        /// for library errors, its Errc code. Only inner exceptions are appended to the short memo;
        /// the detailed memo gets the full ToString.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowCommError(System.Windows.Forms.IWin32Window Owner, CommException CommExc)
        {
            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Error");
            LabelInformation.Text = GlobalData.I.LngS("FormMessage_Information_Error");
            LabelInformation.ForeColor = System.Drawing.Color.Red;
            ButtonOK.Visible = true;
            ButtonOK.Left = m_ButtonLocation1;
            ButtonSave.Visible = true;
            ButtonDetails.Visible = true;

            MemoEditMessageShort.Text = "";
            MemoEditMessageDetailed.Text = "";

            // Starting at 1 makes the first inner exception appended later become level 2, so it
            // is preceded by the "previous error" separator after the comm text.
            m_ExceptionLevel = 1;
            // Simple cases fill this single slot. Formatted cases replace the whole array with the
            // lines SplitString returns.
            String[] ErrorShort = new string[1];

            string DevSideCmdName = "";
            string RefMsg;
            switch (CommExc.Type)
            {
                case EErrorTypes.COMMLIB:

                    // Each listed Errc value maps to a fixed key. An unlisted code falls to
                    // default, whose text carries the numeric code.
                    switch (CommExc.Errc)
                    {
                        case 1:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_InternalError", CommExc.Errc.ToString());
                            break;

                        case 50:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_NoSuperComChannelIdLeft");
                            break;

                        case 51:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_SuperComChannelNotInit");
                            break;

                        case 100:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_UnsupportedProtocolVersion");
                            break;

                        // Timeout. When a command ID is known, the text gets its hex ID and
                        // localized name; for Unassigned both placeholders become "---".
                        case 200:

                            // Retrieve name of command that failed (if available)
                            if (CommExc.CmdID != ECmdID.Unassigned)
                            {
                                try
                                {
                                    // The key is "Comm_CmdName_0x" followed by the enum's "X" hex
                                    // format of the command ID.
                                    DevSideCmdName = "Comm_CmdName_0x" + CommExc.CmdID.ToString("X");
                                    RefMsg = GlobalData.I.LngS(DevSideCmdName);
                                }
                                catch (Exception e)
                                {
                                    // If the lookup throws, the exception's own message stands in
                                    // for the command name, so the dialog can still be built.
                                    RefMsg = e.Message; // Should NOT happen [use previous message]
                                }
                                string err = GlobalData.I.LngS("Error_Comm_Lib_Timeout", "0x" + CommExc.CmdID.ToString("X"), RefMsg);
                                ErrorShort = GlobalData.I.L.SplitString(err);
                            }
                            else
                            {
                                string err = GlobalData.I.LngS("Error_Comm_Lib_Timeout", "---", "---");
                                ErrorShort = GlobalData.I.L.SplitString(err);
                            }
                            break;

                        case 300:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_HeaderDataCorrupt");
                            break;

                        case 301:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_PacketSizeMismatch");
                            break;

                        // Invalid response data. This case does the same name lookup as the
                        // timeout case, but without checking for Unassigned.
                        case 302:

                            // Retrieve name of command that failed (if available)
                            try
                            {
                                DevSideCmdName = "Comm_CmdName_0x" + CommExc.CmdID.ToString("X");
                                RefMsg = GlobalData.I.LngS(DevSideCmdName);
                            }
                            catch (Exception e)
                            {
                                RefMsg = e.Message; // Should NOT happen [use previous message]
                            }
                            String str = GlobalData.I.LngS("Error_Comm_Lib_InvalidResponseData", "0x" + CommExc.CmdID.ToString("X"), RefMsg);
                            ErrorShort = GlobalData.I.L.SplitString(str);
                            break;

                        case 303:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_InvalidChecksum", CommExc.Errc.ToString());
                            break;

                        case 400:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_ComPortNotPresent");
                            break;

                        case 401:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_ComPortBusy");
                            break;

                        case 500:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_ModemConnectionFailed");
                            break;

                        case 600:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_TcpipConnectionFailed");
                            break;

                        case 700:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_DownloadFileIsEmpty");
                            break;


                        default:
                            ErrorShort[0] = GlobalData.I.LngS("Error_Comm_Lib_Unknown", CommExc.Errc.ToString());
                            break;
                    }
                    break;

                // Device-side command error. The text combines the command ID and name with the
                // returned error code and its localized name.
                case EErrorTypes.COMMAND:
                    // Retrieve name of command that failed (if available)
                    try
                    {
                        DevSideCmdName = "Comm_CmdName_0x" + CommExc.CmdID.ToString("X");
                        RefMsg = GlobalData.I.LngS(DevSideCmdName);
                    }
                    catch (Exception e)
                    {
                        RefMsg = e.Message; // Should NOT happen [use previous message]
                    }

                    // Retrieve name of error that this command has returned (if available)
                    string DevSideCmdErrorName = "";
                    try
                    {
                        // This key uses a fixed-width form: 4 hex digits for the ID cast to ushort
                        // and at least 2 for the code, e.g. ID 0x12 with Errc 5 gives
                        // "Comm_CmdError_0x0012_0x05".
                        ushort CmdIdU = (ushort)CommExc.CmdID;
                        string CmdIdHexCase1 = "0x" + CmdIdU.ToString("X4");
                        uint CurrCmdErrorCodeU = CommExc.Errc;
                        string CmdErrCodeHex1OpenHexOpen = "0x" + CurrCmdErrorCodeU.ToString("X2");
                        string CurrDevSideCmdErrorName = "Comm_CmdError_" + CmdIdHexCase1 + "_" + CmdErrCodeHex1OpenHexOpen;
                        DevSideCmdErrorName = GlobalData.I.LngS(CurrDevSideCmdErrorName);

                    }
                    catch (Exception e)
                    {
                        DevSideCmdErrorName = e.Message; // Should NOT happen [use previous message]
                    }
                    // Placeholders in order: hex command ID, command name, unpadded hex error
                    // code, and error name.
                    String DeviceText = GlobalData.I.LngS("Error_Comm_Device_Generic", "0x" + CommExc.CmdID.ToString("X"), RefMsg, "0x" + CommExc.Errc.ToString("X"), DevSideCmdErrorName );
                    ErrorShort = GlobalData.I.L.SplitString(DeviceText);
                    break;

                // An unrecognised Type produces fixed English text containing the enum name.
                default:
                    ErrorShort[0] = "Error: Unknown 'CommException.Type': " + CommExc.Type.ToString();
                    break;
            }


            // Lines must be set before the inner messages are appended, because
            // AddExceptionMessageShort appends to the current Text.
            MemoEditMessageShort.Lines = ErrorShort;
            if (CommExc.InnerException != null)
            {
                AddExceptionMessageShort(CommExc.InnerException);
            }

            string ErrormessageAsString = CommExc.ToString();
            ErrormessageAsString = ErrormessageAsString.Replace(@"D:\Projects\Customer\P2008-004\Source\PcTool8620", "...");
            ErrormessageAsString = ErrormessageAsString.Replace(@"PcTool8620.", "Namespace[PcTool].");
            MemoEditMessageDetailed.Text = ErrormessageAsString;

            ShowDialog(Owner);
            return DialogResult;
        }

        /// <summary>
        /// Shows a plain error string with OK and Save but no Details. The detailed memo is
        /// emptied, so details left over from earlier calls are not saved.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowError(System.Windows.Forms.IWin32Window Owner, string Error)
        {
            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Error");
            LabelInformation.Text = GlobalData.I.LngS("FormMessage_Information_Error");
            LabelInformation.ForeColor = System.Drawing.Color.Red;
            ButtonOK.Visible = true;
            ButtonOK.Left = m_ButtonLocation1;
            ButtonSave.Visible = true;
            MemoEditMessageShort.Text = Error;
            MemoEditMessageDetailed.Text = "";

            ShowDialog(Owner);
            return DialogResult;
        }

        #endregion

        #region Public hints, questions and messages

        /// <summary>
        /// Hint dialog with a blue header and only OK in the first slot.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowHint(System.Windows.Forms.IWin32Window Owner, string Hint)
        {
            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Hint");
            LabelInformation.Text = GlobalData.I.LngS("FormMessage_Information_Hint");
            LabelInformation.ForeColor = System.Drawing.Color.Blue;
            ButtonOK.Visible = true;
            ButtonOK.Left = m_ButtonLocation1;
            MemoEditMessageShort.Text = Hint;

            ShowDialog(Owner);
            return DialogResult;
        }

        /// <summary>
        /// Array variant; each string becomes one line of the memo.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowHint(System.Windows.Forms.IWin32Window Owner, string[] Hint)
        {
            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Hint");
            LabelInformation.Text = GlobalData.I.LngS("FormMessage_Information_Hint");
            LabelInformation.ForeColor = System.Drawing.Color.Blue;
            ButtonOK.Visible = true;
            ButtonOK.Left = m_ButtonLocation1;
            MemoEditMessageShort.Lines = Hint;

            ShowDialog(Owner);
            return DialogResult;
        }

        /// <summary>
        /// Yes and No use slots 1 and 2; Cancel appears in slot 3 only on request. Because the form
        /// has no control box and Escape maps only to a visible Cancel, leaving out Cancel forces a
        /// Yes or No answer.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowQuestion(System.Windows.Forms.IWin32Window Owner, string Question, bool ShowCancelButton)
        {
            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Question");
            LabelInformation.Text = GlobalData.I.LngS("FormMessage_Information_Question");
            LabelInformation.ForeColor = System.Drawing.Color.Green;
            ButtonYes.Visible = true;
            ButtonYes.Left = m_ButtonLocation1;
            ButtonNo.Visible = true;
            ButtonNo.Left = m_ButtonLocation2;

            if (ShowCancelButton)
            {
                ButtonCancel.Visible = true;
                ButtonCancel.Left = m_ButtonLocation3;
            }

            MemoEditMessageShort.Text = Question;
            
            ShowDialog(Owner);
            return DialogResult;
        }    
        
        /// <summary>
        /// Resets the form to its minimum size and hides the header strip. The strip stays hidden
        /// on this instance afterwards.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowMessage(System.Windows.Forms.IWin32Window Owner, string Message)
        {
            Size = this.MinimumSize;

            HideAllButtons();

            this.Text = GlobalData.I.LngS("FormMessage_FormCaption_Message");
            PanelTop.Visible = false;
            ButtonOK.Visible = true;
            ButtonOK.Left = m_ButtonLocation1;
            MemoEditMessageShort.Text = Message;

            ShowDialog(Owner);
            return DialogResult;
        }

        /// <summary>
        /// Caller-controlled caption, height and button set, with the width fixed at the minimum.
        /// OK and Yes both use the first slot.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowMessageEx(System.Windows.Forms.IWin32Window Owner, int WindowHeight, string Caption, string Message, bool ShowOKButton, bool ShowYesButton, bool ShowNoButton, bool ShowCancelButton)
        {
            this.Width = this.MinimumSize.Width;
            this.Height = WindowHeight;

            HideAllButtons();

            this.Text = Caption;
            PanelTop.Visible = false;
            if (ShowOKButton)
            {
                ButtonOK.Visible = true;
                ButtonOK.Left = m_ButtonLocation1;
            }
            if (ShowYesButton)
            {
                ButtonYes.Visible = true;
                ButtonYes.Left = m_ButtonLocation1;
            }
            if (ShowNoButton)
            {
                ButtonNo.Visible = true;
                ButtonNo.Left = m_ButtonLocation2;
            }
            if (ShowCancelButton)
            {
                ButtonCancel.Visible = true;
                ButtonCancel.Left = m_ButtonLocation3;
            }
            MemoEditMessageShort.Text = Message;

            // When options exist, the radio panel docks to the bottom of the center region at 25
            // px per item, e.g. 3 options give 75 px. The message fills the remaining space.
            if (RadioGroupOptions.Properties.Items.Count > 0)
            {
                PanelCenterOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
                PanelCenterMessageShort.Dock = System.Windows.Forms.DockStyle.Fill;
                PanelCenterOptions.Height = RadioGroupOptions.Properties.Items.Count * 25;
                PanelCenterOptions.Visible = true;
            }
            ShowDialog(Owner);
            return DialogResult;
        }     

        #endregion


        /// <summary>
        /// Appends the message and recurses into InnerException, incrementing the level on each
        /// call. For an exception A with inner B in ShowError: level 1 appends "A", then level 2
        /// appends a blank line, the "previous error" label and "B".
        /// </summary>
        private void AddExceptionMessageShort(Exception Exc)
        {
            m_ExceptionLevel++;

            if (m_ExceptionLevel > 1)
            {
                MemoEditMessageShort.Text = MemoEditMessageShort.Text + "\r\n\r\n";
                MemoEditMessageShort.Text = MemoEditMessageShort.Text + GlobalData.I.LngS("FormMessage_PreviousError") + "\r\n";
            }

            string ExceptionMessage = Exc.Message;
            // Only the namespace is relabelled here, because Message carries no source paths to
            // shorten.
            ExceptionMessage = ExceptionMessage.Replace(@"PcTool8620.", "Namespace[PcTool].");
            MemoEditMessageShort.Text = MemoEditMessageShort.Text + ExceptionMessage;
            if (Exc.InnerException != null)
            {
                AddExceptionMessageShort(Exc.InnerException);
            }
        }

        #endregion


        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control does. Escape acts only
        /// when Cancel is visible, and the null arguments are harmless because the handler ignores
        /// them.
        /// </summary>
        private void FormMessage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                if (ButtonCancel.Visible)
                {
                    ButtonCancel_Click(null, null);
                }
            }
        }


        #region Buttons

        /// <summary>
        /// Each of the four result buttons stores its DialogResult before closing, and ShowDialog
        /// returns that value to the Show method.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void ButtonYes_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        private void ButtonNo_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.No;
            Close();
        }

        /// <summary>
        /// Writes a plain-text report of the current messages plus application, project and device
        /// state to a user-chosen file. Errors from creating or writing the file end up in a
        /// message box, and the dialog stays open.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {


// Each dialog property first gets an English fallback, then a localized value inside its own try,
// so a failed lookup keeps the fallback.
SaveFileDialogErrorReport.InitialDirectory = "";
try{ SaveFileDialogErrorReport.InitialDirectory = GlobalData.I.ApplicationPath; } catch(Exception){}
SaveFileDialogErrorReport.FileName         = "Error report.txt";
// The timestamp uses hyphens instead of colons so it is valid inside a file name.
try{ SaveFileDialogErrorReport.FileName = GlobalData.I.LngS("ErrorReport_DefaultFileName", DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss")); } catch(Exception){}
SaveFileDialogErrorReport.Filter           = "*.txt|*.txt";
try{ SaveFileDialogErrorReport.Filter = GlobalData.I.LngS("ErrorReport_SaveReportFile_FileFilter"); } catch(Exception){}
SaveFileDialogErrorReport.Title            = "Save error report";
try{ SaveFileDialogErrorReport.Title = GlobalData.I.LngS("ErrorReport_SaveReportFile_FileDialogTitle"); } catch(Exception){}
SaveFileDialogErrorReport.RestoreDirectory = true;

System.Windows.Forms.DialogResult FileDialogResult = SaveFileDialogErrorReport.ShowDialog(this);
if (FileDialogResult == System.Windows.Forms.DialogResult.OK)
{
// An empty file name writes nothing.
if (SaveFileDialogErrorReport.FileName == "")
{
return;
}
try
{
// This constructor overwrites an existing file rather than appending to it.
System.IO.StreamWriter errorreport_file = new System.IO.StreamWriter(SaveFileDialogErrorReport.FileName);

errorreport_file.WriteLine("################################################################################");
errorreport_file.WriteLine("PC-Tool error report");
errorreport_file.WriteLine("################################################################################");
try{
errorreport_file.WriteLine("Date:    " + DateTime.Now.ToString("dd.MM.yyyy"));
errorreport_file.WriteLine("Time:    " + DateTime.Now.ToString("HH:mm:ss"));
}catch(Exception){}
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");
errorreport_file.WriteLine("################################################################################");
try{ errorreport_file.WriteLine(GlobalData.I.LngS("ErrorReport_HeaderText")); }catch(Exception){}
errorreport_file.WriteLine("################################################################################");
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");


errorreport_file.WriteLine("Error message:");
errorreport_file.WriteLine("################################################################################");
// Writes the short memo line by line, so the report matches what the dialog showed.
foreach (string line in MemoEditMessageShort.Lines)
{
errorreport_file.WriteLine(line);
}
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");


// The details section appears only when the detailed memo has lines.
if (MemoEditMessageDetailed.Lines.Length > 0)
{
errorreport_file.WriteLine("Error message details:");
errorreport_file.WriteLine("################################################################################");
foreach (string line in MemoEditMessageDetailed.Lines)
{
errorreport_file.WriteLine(line);
}
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");
}


errorreport_file.WriteLine("Setup information");
errorreport_file.WriteLine("################################################################################");
// Checks setting keys SetupInfo1 through SetupInfo10 inclusive and skips empty values. A throw
// stops the remaining entries but not the report.
try{ for (int x = 1; !(x > 10); x++)
{
string SetupInfoX = GlobalData.I.AppSettings.GetSettingValue("SetupInfo" + x);
if (SetupInfoX != "")
errorreport_file.WriteLine("SetupInfo " + x + ":    " + SetupInfoX);
}
}catch(Exception){}
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");


errorreport_file.WriteLine("Environment");
errorreport_file.WriteLine("################################################################################");
// Sections have their own try blocks, so a failure truncates only that section and the rest of the
// report is still written.
try{
errorreport_file.WriteLine("EXE path:    " + System.Windows.Forms.Application.ExecutablePath);
errorreport_file.WriteLine("EXE version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
errorreport_file.WriteLine("Language:    " + LngLanguageSettings.Instance.CurrentLanguage);
errorreport_file.WriteLine("AccessLevel: " + GlobalData.I.AccessLevel.ToString());
}catch(Exception){}
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");

// The section is written only when the setting is exactly "1". This check is outside any inner
// try, so a throw here reaches the outer catch.
if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureProject") == "1")
{
errorreport_file.WriteLine("Project");
errorreport_file.WriteLine("################################################################################");
try{
if (GlobalData.I.MxProject != null)
{
errorreport_file.WriteLine("Project file:           " + GlobalData.I.MxProject.FullFileName);
if (GlobalData.I.MxProject.MxDDFile != null)
{
errorreport_file.WriteLine("mxDD file:              " + GlobalData.I.MxProject.MxDDFile.FileName);
errorreport_file.WriteLine("mxDD DeviceId:          " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.DeviceId);
errorreport_file.WriteLine("mxDD DeviceFirmwareMin: " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.DeviceFirmwareMin);
errorreport_file.WriteLine("mxDD DeviceFirmwareMax: " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.DeviceFirmwareMax);
errorreport_file.WriteLine("mxDD MxDDLVersion:      " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.MxDDLVersion);
errorreport_file.WriteLine("mxDD MxDDVersion:       " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.MxDDVersion);
errorreport_file.WriteLine("mxDD Author:            " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.Author);
errorreport_file.WriteLine("mxDD Date:              " + GlobalData.I.MxProject.MxDDFile.MxDDFileAttributes.Date);
}
else
{
errorreport_file.WriteLine("No mxDD file referenced.");
}
}
else
{
errorreport_file.WriteLine("No project open.");
}
}catch(Exception){}
errorreport_file.WriteLine("");
errorreport_file.WriteLine("");
}


if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccess") == "1")
{
// Looks for the first MDI child whose runtime type name is FormDeviceAccess. The match is by name
// string, not by type test.
bool DeviceAccessFormFound = false;
FormDeviceAccess da = null;
try{
foreach (System.Windows.Forms.Form child_form in GlobalData.I.FormMain.MdiChildren)
{
if (child_form.GetType().Name == "FormDeviceAccess")
{
DeviceAccessFormFound = true;
da = (FormDeviceAccess)child_form;
break;
}
}
}catch(Exception){}
errorreport_file.WriteLine("Device access");
errorreport_file.WriteLine("################################################################################");
try{
if (DeviceAccessFormFound)
{
// Connection details print only if a device-access window was found. Protocol and device identity
// lines print only after connection init is done.
errorreport_file.WriteLine("Connection type:        " + da.ConnectionType().ToString());
errorreport_file.WriteLine("Connection settings:    " + da.CurrConnectionSettingsForErrorReport);
if (da.IsConnectionEstablished())
{
errorreport_file.WriteLine("Connection established: YES");
}
else
{
errorreport_file.WriteLine("Connection established: NO");
}
if (da.IsConnectionInitDone())
{
errorreport_file.WriteLine("Connection init done:   YES");
errorreport_file.WriteLine("ProtocolVersion:        " + da.SuperCommEx_ProtocolVersion);
errorreport_file.WriteLine("MaxPacketLen:           " + da.SuperCommEx_MaxPacketLen);
errorreport_file.WriteLine("Device ID:              " + da.ConnectedDevice_DeviceID);
errorreport_file.WriteLine("Serial number:          " + da.ConnectedDevice_Serial);
errorreport_file.WriteLine("Firmware ID:            " + da.ConnectedDevice_FirmwareID);
errorreport_file.WriteLine("Firmware revision:      " + da.ConnectedDevice_FirmwareRevision);
}
else
{
errorreport_file.WriteLine("Connection init done: NO");
}
if (da.IsLoggedIn())
{
errorreport_file.WriteLine("Logged in:              YES");
errorreport_file.WriteLine("AccessLevel:            " + da.DeviceAccessLevel.ToString());
}
else
{
errorreport_file.WriteLine("Logged in:              NO");
}
errorreport_file.WriteLine("Communication timeout:  " + da.SuperCommEx_TimeoutInMsAsString + "ms (for a single command)");
errorreport_file.WriteLine("Max command retries:    " + da.SuperCommEx_MaxNumberOfCommandRetries);
errorreport_file.WriteLine("Communication state:    " + da.CommState.ToString());
errorreport_file.WriteLine("TopLevelAction:         " + da.TopLevelAction.ToString());


errorreport_file.WriteLine("RemoteControlState:     " + da.RemoteControlState.ToString());
errorreport_file.WriteLine("ReqLogFileNamesState:   " + da.RequestLogFileNamesState.ToString());
errorreport_file.WriteLine("FirmwareUpdateState:    " + da.FirmwareUpdateState.ToString());
}
else
{
errorreport_file.WriteLine("No device access open.");
}
}catch(Exception){}
}


// Closing flushes buffered text to disk. Without this call the file could end up incomplete.
errorreport_file.Close();

                }
                catch (Exception exc)
                {
                    // Any error that escapes the sections above, such as failing to create the
                    // file, is shown here and the report is abandoned.
                    System.Windows.Forms.MessageBox.Show(exc.Message, "Error report exception", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// One-way expansion. It docks the short memo at the top at its designer height and lets
        /// the detailed memo fill the rest. It then grows the form to at least 500 px and disables
        /// the button so the layout change cannot repeat.
        /// </summary>
        private void ButtonDetails_Click(object sender, EventArgs e)
        {
            if (!PanelCenterMessageDetailed.Visible)
            {
                PanelCenterMessageShort.Dock = System.Windows.Forms.DockStyle.Top;
                PanelCenterMessageDetailed.Dock = System.Windows.Forms.DockStyle.Fill;
                MemoEditMessageDetailed.Dock = System.Windows.Forms.DockStyle.Fill;
                PanelCenterMessageDetailed.Height = 250;
                PanelCenterMessageDetailed.Visible = true;
                if (Height < 500)
                    Height = 500;
                ButtonDetails.Enabled = false;
            }
        }


        #endregion
    }
}
