/*
 * Hosts a WebBrowser below a labelled top panel and hands PanelMain to callers through
 * GetPanelMain. The constructor turns off drag-and-drop onto the browser and turns off its context
 * menu unless the access level is Developer. When SetFontSize is true, each completed document
 * gets a 12px body font.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.LookAndFeel;

#endregion

namespace PcTool8620
{
	/// <summary>
	/// Description of FormProjectFile.
	/// </summary>
	public class FormProjectFile : FormContentBase
	{
		private bool m_SetFontSize;
		
		public DevExpress.XtraEditors.PanelControl PanelMain;
		private DevExpress.XtraEditors.PanelControl PanelBottom;
		public System.Windows.Forms.WebBrowser WebBrowser;
		private DevExpress.XtraEditors.PanelControl PanelTop;
		/// <summary>
		/// Label anzeige.
		/// </summary>
		public DevExpress.XtraEditors.LabelControl LabelPanelTop;
		private System.ComponentModel.IContainer components = null;

		public FormProjectFile()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			m_SetFontSize = false;
			WebBrowser.AllowWebBrowserDrop = false;
			// The browser context menu stays enabled only at Developer access level.
			if (GlobalData.I.AccessLevel != MxConstants.AccessLevel.Developer) 
			{ 
				WebBrowser.IsWebBrowserContextMenuEnabled = false; 
			}
		}
		
		/// <summary>
		/// This property can only be written. The value is read in WebBrowser_DocumentCompleted, so
		/// it affects only loads that finish after it is set.
		/// </summary>
		public bool SetFontSize
		{
			set
			{
				m_SetFontSize = value;
			}
		}
		
		
		/// Rückgabe des MainPanels
		/// <returns>The panel</returns>
		public override DevExpress.XtraEditors.PanelControl GetPanelMain()
		{
			return PanelMain;
		}
		
		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (m_SetFontSize)
			{
				// This runs on every DocumentCompleted event and replaces the body's inline style
				// string as a whole.
				WebBrowser.Document.Body.Style = "font-size:12px";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// need to load this method when the source code is out of synch.
		/// </summary>
		private void InitializeComponent()
		{
			this.PanelMain = new DevExpress.XtraEditors.PanelControl();
			this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
			this.WebBrowser = new System.Windows.Forms.WebBrowser();
			this.PanelTop = new DevExpress.XtraEditors.PanelControl();
			this.LabelPanelTop = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.PanelMain)).BeginInit();
			this.PanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
			this.PanelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelTop)).BeginInit();
			this.PanelTop.SuspendLayout();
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
			this.PanelMain.Size = new System.Drawing.Size(676, 601);
			this.PanelMain.TabIndex = 1;
			// 
			// PanelBottom
			// 
			this.PanelBottom.Controls.Add(this.WebBrowser);
			this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelBottom.Location = new System.Drawing.Point(0, 40);
			this.PanelBottom.Margin = new System.Windows.Forms.Padding(0);
			this.PanelBottom.Name = "PanelBottom";
			this.PanelBottom.Size = new System.Drawing.Size(676, 561);
			this.PanelBottom.TabIndex = 10;
			// 
			// WebBrowser
			// 
			this.WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WebBrowser.Location = new System.Drawing.Point(2, 2);
			this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.WebBrowser.Name = "WebBrowser";
			this.WebBrowser.Size = new System.Drawing.Size(672, 557);
			this.WebBrowser.TabIndex = 0;
			this.WebBrowser.Url = new System.Uri("", System.UriKind.Relative);
			this.WebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
			// 
			// PanelTop
			// 
			this.PanelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
			this.PanelTop.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(133)))));
			this.PanelTop.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.PanelTop.Appearance.Options.UseBackColor = true;
			this.PanelTop.Controls.Add(this.LabelPanelTop);
			this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelTop.Location = new System.Drawing.Point(0, 0);
			this.PanelTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.PanelTop.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.PanelTop.Name = "PanelTop";
			this.PanelTop.Size = new System.Drawing.Size(676, 40);
			this.PanelTop.TabIndex = 9;
			// 
			// LabelPanelTop
			// 
			this.LabelPanelTop.Appearance.Font = new System.Drawing.Font("Tahoma", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelPanelTop.Appearance.Options.UseFont = true;
			this.LabelPanelTop.Location = new System.Drawing.Point(20, 12);
			this.LabelPanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.LabelPanelTop.Name = "LabelPanelTop";
			this.LabelPanelTop.Size = new System.Drawing.Size(92, 16);
			this.LabelPanelTop.TabIndex = 3;
			this.LabelPanelTop.Text = "LabelPanelTop";
			// 
			// FormProjectFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(676, 601);
			this.Controls.Add(this.PanelMain);
			this.Name = "FormProjectFile";
			this.Text = "Project File";
			((System.ComponentModel.ISupportInitialize)(this.PanelMain)).EndInit();
			this.PanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).EndInit();
			this.PanelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelTop)).EndInit();
			this.PanelTop.ResumeLayout(false);
			this.PanelTop.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}

}
