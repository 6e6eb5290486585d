using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
  public partial class FormRenameFile : XtraForm
  {
    #region Initialization and Finalization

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRenameFile));
      this.PanelMain = new System.Windows.Forms.Panel();
      this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.LabelNewFilename = new DevExpress.XtraEditors.LabelControl();
      this.TextBoxFilename = new DevExpress.XtraEditors.TextEdit();
      this.PanelButtons = new DevExpress.XtraEditors.PanelControl();
      this.ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.Timer = new System.Windows.Forms.Timer(this.components);
      this.PanelMain.SuspendLayout();
      this.TableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextBoxFilename.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelButtons)).BeginInit();
      this.PanelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // PanelMain
      // 
      this.PanelMain.Controls.Add(this.TableLayoutPanel);
      this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelMain.Location = new System.Drawing.Point(0, 0);
      this.PanelMain.Name = "PanelMain";
      this.PanelMain.Size = new System.Drawing.Size(452, 113);
      this.PanelMain.TabIndex = 16;
      // 
      // TableLayoutPanel
      // 
      this.TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutPanel.ColumnCount = 5;
      this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanel.Controls.Add(this.LabelNewFilename, 1, 1);
      this.TableLayoutPanel.Controls.Add(this.TextBoxFilename, 3, 1);
      this.TableLayoutPanel.Controls.Add(this.PanelButtons, 3, 3);
      this.TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.TableLayoutPanel.Name = "TableLayoutPanel";
      this.TableLayoutPanel.RowCount = 6;
      this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.TableLayoutPanel.Size = new System.Drawing.Size(452, 113);
      this.TableLayoutPanel.TabIndex = 14;
      // 
      // LabelNewFilename
      // 
      this.LabelNewFilename.Location = new System.Drawing.Point(13, 23);
      this.LabelNewFilename.Name = "LabelNewFilename";
      this.LabelNewFilename.Size = new System.Drawing.Size(68, 13);
      this.LabelNewFilename.TabIndex = 0;
      this.LabelNewFilename.Text = "New filename:";
      // 
      // TextBoxFilename
      // 
      this.TextBoxFilename.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TextBoxFilename.EditValue = "";
      this.TextBoxFilename.Location = new System.Drawing.Point(107, 23);
      this.TextBoxFilename.Name = "TextBoxFilename";
      this.TextBoxFilename.Size = new System.Drawing.Size(322, 20);
      this.TextBoxFilename.TabIndex = 3;
      this.TextBoxFilename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxFilename_KeyDown);
      // 
      // PanelButtons
      // 
      this.PanelButtons.AutoSize = true;
      this.PanelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.PanelButtons.Controls.Add(this.ButtonCancel);
      this.PanelButtons.Controls.Add(this.ButtonOK);
      this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelButtons.Location = new System.Drawing.Point(104, 61);
      this.PanelButtons.Margin = new System.Windows.Forms.Padding(0);
      this.PanelButtons.Name = "PanelButtons";
      this.PanelButtons.Size = new System.Drawing.Size(328, 36);
      this.PanelButtons.TabIndex = 4;
      // 
      // ButtonCancel
      // 
      this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancel.Image")));
      this.ButtonCancel.Location = new System.Drawing.Point(225, 5);
      this.ButtonCancel.Name = "ButtonCancel";
      this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
      this.ButtonCancel.TabIndex = 15;
      this.ButtonCancel.Text = "Cancel";
      this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
      // 
      // ButtonOK
      // 
      this.ButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("ButtonOK.Image")));
      this.ButtonOK.Location = new System.Drawing.Point(5, 5);
      this.ButtonOK.Name = "ButtonOK";
      this.ButtonOK.Size = new System.Drawing.Size(100, 28);
      this.ButtonOK.TabIndex = 14;
      this.ButtonOK.Text = "OK";
      this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
      // 
      // Timer
      // 
      this.Timer.Enabled = true;
      this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
      // 
      // FormRenameFile
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(452, 113);
      this.Controls.Add(this.PanelMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(800, 150);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(460, 150);
      this.Name = "FormRenameFile";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "RenameFile";
      this.Shown += new System.EventHandler(this.FormRenameFile_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRenameFile_KeyDown);
      this.PanelMain.ResumeLayout(false);
      this.TableLayoutPanel.ResumeLayout(false);
      this.TableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TextBoxFilename.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PanelButtons)).EndInit();
      this.PanelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private Panel PanelMain;
    private TableLayoutPanel TableLayoutPanel;
    private LabelControl LabelNewFilename;
    private TextEdit TextBoxFilename;
    private PanelControl PanelButtons;
    private SimpleButton ButtonCancel;
    private SimpleButton ButtonOK;
    private Timer Timer;

    private System.ComponentModel.IContainer components = null;
  }
}
