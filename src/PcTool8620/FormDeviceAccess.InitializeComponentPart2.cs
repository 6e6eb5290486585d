/*
 * Lays out the device access window's hidden main tab control, connection tabs, read-only device
 * list, and the serial and modem settings grids.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Security;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;

namespace PcTool8620
{
	/// <summary>
	/// device access window
	/// </summary>
	public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
	{
    /// <summary>
    /// Every control it touches must already exist; the device list gets four rows of ten null
    /// cells.
    /// </summary>
    private void InitializeComponentPart2()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceAccess));
      this.NavBarItemServiceUploadCalibFile.Name = "NavBarItemServiceUploadCalibFile";
      this.NavBarItemServiceUploadCalibFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemServiceUploadCalibFile_LinkClicked);
      this.NavBarGroupDeveloper.Caption = "Developer";
      this.NavBarGroupDeveloper.ControlContainer = this.navBarGroupControlContainer1;
      this.NavBarGroupDeveloper.Expanded = true;
      this.NavBarGroupDeveloper.GroupClientHeight = 190;
      this.NavBarGroupDeveloper.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
      this.NavBarGroupDeveloper.Name = "NavBarGroupDeveloper";
      this.TabControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
      this.TabControlMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.TabControlMain.Location = new System.Drawing.Point(20, 18);
      this.TabControlMain.Name = "TabControlMain";
      this.TabControlMain.Padding = new System.Windows.Forms.Padding(10);
      this.TabControlMain.PaintStyleName = "Office2003";
      this.TabControlMain.SelectedTabPage = this.TabPageEnterConn;
      this.TabControlMain.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
      this.TabControlMain.Size = new System.Drawing.Size(741, 603);
      this.TabControlMain.TabIndex = 9;
      this.TabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageInfo,
            this.TabPageEnterConn,
            this.TabPageDeviceInfo,
            this.TabPageLogin,
            this.TabPageUploadGeneric,
            this.TabPageDownloadGeneric,
            this.TabPageRemoteControl,
            this.TabPageUploadLogfile,
            this.TabPageFirmwareUpdate});
      this.TabControlMain.Visible = false;
      this.TabPageEnterConn.Appearance.PageClient.BackColor = System.Drawing.Color.Yellow;
      this.TabPageEnterConn.Appearance.PageClient.Options.UseBackColor = true;
      this.TabPageEnterConn.AutoScroll = true;
      this.TabPageEnterConn.Controls.Add(this.ScrollContainerEnterConnection);
      this.TabPageEnterConn.Name = "TabPageEnterConn";
      this.TabPageEnterConn.Size = new System.Drawing.Size(735, 575);
      this.TabPageEnterConn.Text = "EnterConn";
      this.ScrollContainerEnterConnection.Controls.Add(this.TableLayoutPanelEnterConnection);
      this.ScrollContainerEnterConnection.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScrollContainerEnterConnection.FireScrollEventOnMouseWheel = true;
      this.ScrollContainerEnterConnection.Location = new System.Drawing.Point(0, 0);
      this.ScrollContainerEnterConnection.Name = "ScrollContainerEnterConnection";
      this.ScrollContainerEnterConnection.Size = new System.Drawing.Size(735, 575);
      this.ScrollContainerEnterConnection.TabIndex = 0;
      this.ScrollContainerEnterConnection.TabStop = false;
      this.TableLayoutPanelEnterConnection.AutoSize = true;
      this.TableLayoutPanelEnterConnection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutPanelEnterConnection.ColumnCount = 3;
      this.TableLayoutPanelEnterConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnection.Controls.Add(this.TabControlEnterConn, 1, 1);
      this.TableLayoutPanelEnterConnection.Location = new System.Drawing.Point(0, 0);
      this.TableLayoutPanelEnterConnection.Name = "TableLayoutPanelEnterConnection";
      this.TableLayoutPanelEnterConnection.RowCount = 3;
      this.TableLayoutPanelEnterConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.TableLayoutPanelEnterConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanelEnterConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.TableLayoutPanelEnterConnection.Size = new System.Drawing.Size(597, 451);
      this.TableLayoutPanelEnterConnection.TabIndex = 1;
      this.TabControlEnterConn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
      this.TabControlEnterConn.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.TabControlEnterConn.Location = new System.Drawing.Point(13, 13);
      this.TabControlEnterConn.Name = "TabControlEnterConn";
      this.TabControlEnterConn.PaintStyleName = "Office2003";
      this.TabControlEnterConn.SelectedTabPage = this.TabPageEnterConnDevices;
      this.TabControlEnterConn.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
      this.TabControlEnterConn.Size = new System.Drawing.Size(571, 425);
      this.TabControlEnterConn.TabIndex = 0;
      this.TabControlEnterConn.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageEnterConnDevices,
            this.TabPageEnterConnSerial,
            this.TabPageEnterConnModem,
            this.TabPageEnterConnTcpip});
      this.TabPageEnterConnDevices.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
      this.TabPageEnterConnDevices.Appearance.PageClient.Options.UseBackColor = true;
      this.TabPageEnterConnDevices.Controls.Add(this.TableLayoutEnterConnDevicesButtons);
      this.TabPageEnterConnDevices.Controls.Add(this.TreeListDevices);
      this.TabPageEnterConnDevices.Name = "TabPageEnterConnDevices";
      this.TabPageEnterConnDevices.Padding = new System.Windows.Forms.Padding(10);
      this.TabPageEnterConnDevices.Size = new System.Drawing.Size(565, 397);
      this.TabPageEnterConnDevices.Text = "Devices";
      this.TableLayoutEnterConnDevicesButtons.AutoSize = true;
      this.TableLayoutEnterConnDevicesButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutEnterConnDevicesButtons.ColumnCount = 5;
      this.TableLayoutEnterConnDevicesButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutEnterConnDevicesButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutEnterConnDevicesButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutEnterConnDevicesButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutEnterConnDevicesButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutEnterConnDevicesButtons.Controls.Add(this.ButtonUseDeviceDataSerial, 0, 1);
      this.TableLayoutEnterConnDevicesButtons.Controls.Add(this.ButtonUseDeviceDataModem, 2, 1);
      this.TableLayoutEnterConnDevicesButtons.Controls.Add(this.ButtonUseDeviceDataTcpip, 4, 1);
      this.TableLayoutEnterConnDevicesButtons.Dock = System.Windows.Forms.DockStyle.Top;
      this.TableLayoutEnterConnDevicesButtons.Location = new System.Drawing.Point(10, 345);
      this.TableLayoutEnterConnDevicesButtons.Name = "TableLayoutEnterConnDevicesButtons";
      this.TableLayoutEnterConnDevicesButtons.RowCount = 2;
      this.TableLayoutEnterConnDevicesButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutEnterConnDevicesButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.TableLayoutEnterConnDevicesButtons.Size = new System.Drawing.Size(545, 45);
      this.TableLayoutEnterConnDevicesButtons.TabIndex = 8;
      this.ButtonUseDeviceDataSerial.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUseDeviceDataSerial.Image")));
      this.ButtonUseDeviceDataSerial.Location = new System.Drawing.Point(0, 13);
      this.ButtonUseDeviceDataSerial.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.ButtonUseDeviceDataSerial.Name = "ButtonUseDeviceDataSerial";
      this.ButtonUseDeviceDataSerial.Size = new System.Drawing.Size(170, 28);
      this.ButtonUseDeviceDataSerial.TabIndex = 0;
      this.ButtonUseDeviceDataSerial.Text = "Connection via Serial";
      this.ButtonUseDeviceDataSerial.Click += new System.EventHandler(this.ButtonUseDeviceDataSerial_Click);
      this.ButtonUseDeviceDataModem.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUseDeviceDataModem.Image")));
      this.ButtonUseDeviceDataModem.Location = new System.Drawing.Point(180, 13);
      this.ButtonUseDeviceDataModem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.ButtonUseDeviceDataModem.Name = "ButtonUseDeviceDataModem";
      this.ButtonUseDeviceDataModem.Size = new System.Drawing.Size(170, 28);
      this.ButtonUseDeviceDataModem.TabIndex = 1;
      this.ButtonUseDeviceDataModem.Text = "Connection via Modem";
      this.ButtonUseDeviceDataModem.Click += new System.EventHandler(this.ButtonUseDeviceDataModem_Click);
      this.ButtonUseDeviceDataTcpip.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUseDeviceDataTcpip.Image")));
      this.ButtonUseDeviceDataTcpip.Location = new System.Drawing.Point(360, 13);
      this.ButtonUseDeviceDataTcpip.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.ButtonUseDeviceDataTcpip.Name = "ButtonUseDeviceDataTcpip";
      this.ButtonUseDeviceDataTcpip.Size = new System.Drawing.Size(170, 28);
      this.ButtonUseDeviceDataTcpip.TabIndex = 2;
      this.ButtonUseDeviceDataTcpip.Text = "Connection via TCP/IP";
      this.ButtonUseDeviceDataTcpip.Click += new System.EventHandler(this.ButtonUseDeviceDataTcpip_Click);
      this.TreeListDevices.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
      this.TreeListDevices.Appearance.Empty.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
      this.TreeListDevices.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
      this.TreeListDevices.Appearance.EvenRow.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.EvenRow.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
      this.TreeListDevices.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      this.TreeListDevices.Appearance.FocusedCell.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.FocusedCell.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
      this.TreeListDevices.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
      this.TreeListDevices.Appearance.FocusedRow.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.FocusedRow.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
      this.TreeListDevices.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
      this.TreeListDevices.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.FooterPanel.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.TreeListDevices.Appearance.FooterPanel.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
      this.TreeListDevices.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
      this.TreeListDevices.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.GroupButton.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.GroupButton.Options.UseBorderColor = true;
      this.TreeListDevices.Appearance.GroupButton.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
      this.TreeListDevices.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
      this.TreeListDevices.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.GroupFooter.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.TreeListDevices.Appearance.GroupFooter.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
      this.TreeListDevices.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
      this.TreeListDevices.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.TreeListDevices.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(195)))));
      this.TreeListDevices.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
      this.TreeListDevices.Appearance.HorzLine.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
      this.TreeListDevices.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
      this.TreeListDevices.Appearance.OddRow.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.OddRow.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(248)))));
      this.TreeListDevices.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
      this.TreeListDevices.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
      this.TreeListDevices.Appearance.Preview.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.Preview.Options.UseFont = true;
      this.TreeListDevices.Appearance.Preview.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
      this.TreeListDevices.Appearance.Row.ForeColor = System.Drawing.Color.Black;
      this.TreeListDevices.Appearance.Row.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.Row.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(133)))), ((int)(((byte)(179)))));
      this.TreeListDevices.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
      this.TreeListDevices.Appearance.SelectedRow.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.SelectedRow.Options.UseForeColor = true;
      this.TreeListDevices.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
      this.TreeListDevices.Appearance.TreeLine.Options.UseBackColor = true;
      this.TreeListDevices.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
      this.TreeListDevices.Appearance.VertLine.Options.UseBackColor = true;
      this.TreeListDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeListColumnLocation,
            this.TreeListColumnName,
            this.TreeListColumnDeviceID,
            this.TreeListColumnSerialNumber,
            this.TreeListColumnComment,
            this.TreeListColumnSerialEnabled,
            this.TreeListColumnModemEnabled,
            this.TreeListColumnModemNumber,
            this.TreeListColumnTcpipEnabled,
            this.TreeListColumnTcpipIP});
      this.TreeListDevices.Dock = System.Windows.Forms.DockStyle.Top;
      this.TreeListDevices.Location = new System.Drawing.Point(10, 10);
      this.TreeListDevices.Name = "TreeListDevices";
      this.TreeListDevices.BeginUnboundLoad();
      this.TreeListDevices.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
      this.TreeListDevices.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
      this.TreeListDevices.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
      this.TreeListDevices.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
      this.TreeListDevices.EndUnboundLoad();
      this.TreeListDevices.OptionsBehavior.Editable = false;
      this.TreeListDevices.OptionsMenu.EnableColumnMenu = false;
      this.TreeListDevices.OptionsMenu.EnableFooterMenu = false;
      this.TreeListDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.TreeListDevices.OptionsSelection.UseIndicatorForSelection = true;
      this.TreeListDevices.OptionsView.AutoWidth = false;
      this.TreeListDevices.OptionsView.EnableAppearanceEvenRow = true;
      this.TreeListDevices.OptionsView.EnableAppearanceOddRow = true;
      this.TreeListDevices.OptionsView.ShowButtons = false;
      this.TreeListDevices.OptionsView.ShowRoot = false;
      this.TreeListDevices.Size = new System.Drawing.Size(545, 335);
      this.TreeListDevices.TabIndex = 0;
      this.TreeListDevices.TreeLevelWidth = 15;
      this.TreeListColumnLocation.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnLocation.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnLocation.Caption = "Location";
      this.TreeListColumnLocation.FieldName = "Location";
      this.TreeListColumnLocation.MinWidth = 50;
      this.TreeListColumnLocation.Name = "TreeListColumnLocation";
      this.TreeListColumnLocation.OptionsColumn.AllowEdit = false;
      this.TreeListColumnLocation.OptionsColumn.AllowFocus = false;
      this.TreeListColumnLocation.OptionsColumn.AllowMove = false;
      this.TreeListColumnLocation.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnLocation.OptionsColumn.ReadOnly = true;
      this.TreeListColumnLocation.Visible = true;
      this.TreeListColumnLocation.VisibleIndex = 0;
      this.TreeListColumnLocation.Width = 100;
      this.TreeListColumnName.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnName.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnName.Caption = "Name";
      this.TreeListColumnName.FieldName = "Name";
      this.TreeListColumnName.MinWidth = 50;
      this.TreeListColumnName.Name = "TreeListColumnName";
      this.TreeListColumnName.OptionsColumn.AllowEdit = false;
      this.TreeListColumnName.OptionsColumn.AllowFocus = false;
      this.TreeListColumnName.OptionsColumn.AllowMove = false;
      this.TreeListColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnName.OptionsColumn.ReadOnly = true;
      this.TreeListColumnName.Visible = true;
      this.TreeListColumnName.VisibleIndex = 1;
      this.TreeListColumnName.Width = 100;
      this.TreeListColumnDeviceID.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnDeviceID.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnDeviceID.Caption = "Device ID";
      this.TreeListColumnDeviceID.FieldName = "Device ID";
      this.TreeListColumnDeviceID.MinWidth = 50;
      this.TreeListColumnDeviceID.Name = "TreeListColumnDeviceID";
      this.TreeListColumnDeviceID.OptionsColumn.AllowEdit = false;
      this.TreeListColumnDeviceID.OptionsColumn.AllowFocus = false;
      this.TreeListColumnDeviceID.OptionsColumn.AllowMove = false;
      this.TreeListColumnDeviceID.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnDeviceID.OptionsColumn.ReadOnly = true;
      this.TreeListColumnDeviceID.Visible = true;
      this.TreeListColumnDeviceID.VisibleIndex = 2;
      this.TreeListColumnSerialNumber.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnSerialNumber.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnSerialNumber.Caption = "Serial number";
      this.TreeListColumnSerialNumber.FieldName = "Serial number";
      this.TreeListColumnSerialNumber.MinWidth = 50;
      this.TreeListColumnSerialNumber.Name = "TreeListColumnSerialNumber";
      this.TreeListColumnSerialNumber.OptionsColumn.AllowEdit = false;
      this.TreeListColumnSerialNumber.OptionsColumn.AllowFocus = false;
      this.TreeListColumnSerialNumber.OptionsColumn.AllowMove = false;
      this.TreeListColumnSerialNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnSerialNumber.OptionsColumn.ReadOnly = true;
      this.TreeListColumnSerialNumber.Visible = true;
      this.TreeListColumnSerialNumber.VisibleIndex = 3;
      this.TreeListColumnComment.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnComment.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnComment.Caption = "Comment";
      this.TreeListColumnComment.FieldName = "Comment";
      this.TreeListColumnComment.MinWidth = 50;
      this.TreeListColumnComment.Name = "TreeListColumnComment";
      this.TreeListColumnComment.OptionsColumn.AllowEdit = false;
      this.TreeListColumnComment.OptionsColumn.AllowFocus = false;
      this.TreeListColumnComment.OptionsColumn.AllowMove = false;
      this.TreeListColumnComment.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnComment.OptionsColumn.ReadOnly = true;
      this.TreeListColumnComment.Visible = true;
      this.TreeListColumnComment.VisibleIndex = 4;
      this.TreeListColumnComment.Width = 100;
      this.TreeListColumnSerialEnabled.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnSerialEnabled.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnSerialEnabled.Caption = "Serial";
      this.TreeListColumnSerialEnabled.FieldName = "Serial";
      this.TreeListColumnSerialEnabled.MinWidth = 50;
      this.TreeListColumnSerialEnabled.Name = "TreeListColumnSerialEnabled";
      this.TreeListColumnSerialEnabled.OptionsColumn.AllowEdit = false;
      this.TreeListColumnSerialEnabled.OptionsColumn.AllowFocus = false;
      this.TreeListColumnSerialEnabled.OptionsColumn.AllowMove = false;
      this.TreeListColumnSerialEnabled.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnSerialEnabled.OptionsColumn.ReadOnly = true;
      this.TreeListColumnSerialEnabled.Visible = true;
      this.TreeListColumnSerialEnabled.VisibleIndex = 5;
      this.TreeListColumnModemEnabled.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnModemEnabled.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnModemEnabled.Caption = "Modem";
      this.TreeListColumnModemEnabled.FieldName = "Modem";
      this.TreeListColumnModemEnabled.MinWidth = 50;
      this.TreeListColumnModemEnabled.Name = "TreeListColumnModemEnabled";
      this.TreeListColumnModemEnabled.OptionsColumn.AllowEdit = false;
      this.TreeListColumnModemEnabled.OptionsColumn.AllowFocus = false;
      this.TreeListColumnModemEnabled.OptionsColumn.AllowMove = false;
      this.TreeListColumnModemEnabled.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnModemEnabled.OptionsColumn.ReadOnly = true;
      this.TreeListColumnModemEnabled.Visible = true;
      this.TreeListColumnModemEnabled.VisibleIndex = 6;
      this.TreeListColumnModemNumber.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnModemNumber.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnModemNumber.Caption = "Number";
      this.TreeListColumnModemNumber.FieldName = "Number";
      this.TreeListColumnModemNumber.MinWidth = 50;
      this.TreeListColumnModemNumber.Name = "TreeListColumnModemNumber";
      this.TreeListColumnModemNumber.OptionsColumn.AllowEdit = false;
      this.TreeListColumnModemNumber.OptionsColumn.AllowFocus = false;
      this.TreeListColumnModemNumber.OptionsColumn.AllowMove = false;
      this.TreeListColumnModemNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnModemNumber.OptionsColumn.ReadOnly = true;
      this.TreeListColumnModemNumber.Visible = true;
      this.TreeListColumnModemNumber.VisibleIndex = 7;
      this.TreeListColumnTcpipEnabled.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnTcpipEnabled.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnTcpipEnabled.Caption = "TCP/IP";
      this.TreeListColumnTcpipEnabled.FieldName = "Tcpip";
      this.TreeListColumnTcpipEnabled.MinWidth = 50;
      this.TreeListColumnTcpipEnabled.Name = "TreeListColumnTcpipEnabled";
      this.TreeListColumnTcpipEnabled.OptionsColumn.AllowEdit = false;
      this.TreeListColumnTcpipEnabled.OptionsColumn.AllowFocus = false;
      this.TreeListColumnTcpipEnabled.OptionsColumn.AllowMove = false;
      this.TreeListColumnTcpipEnabled.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnTcpipEnabled.OptionsColumn.ReadOnly = true;
      this.TreeListColumnTcpipEnabled.Visible = true;
      this.TreeListColumnTcpipEnabled.VisibleIndex = 8;
      this.TreeListColumnTcpipIP.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
      this.TreeListColumnTcpipIP.AppearanceHeader.Options.UseForeColor = true;
      this.TreeListColumnTcpipIP.Caption = "IP";
      this.TreeListColumnTcpipIP.FieldName = "IP";
      this.TreeListColumnTcpipIP.MinWidth = 50;
      this.TreeListColumnTcpipIP.Name = "TreeListColumnTcpipIP";
      this.TreeListColumnTcpipIP.OptionsColumn.AllowEdit = false;
      this.TreeListColumnTcpipIP.OptionsColumn.AllowFocus = false;
      this.TreeListColumnTcpipIP.OptionsColumn.AllowMove = false;
      this.TreeListColumnTcpipIP.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.TreeListColumnTcpipIP.OptionsColumn.ReadOnly = true;
      this.TreeListColumnTcpipIP.Visible = true;
      this.TreeListColumnTcpipIP.VisibleIndex = 9;
      this.TabPageEnterConnSerial.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
      this.TabPageEnterConnSerial.Appearance.PageClient.Options.UseBackColor = true;
      this.TabPageEnterConnSerial.Controls.Add(this.TableLayoutPanelEnterConnSerial);
      this.TabPageEnterConnSerial.Name = "TabPageEnterConnSerial";
      this.TabPageEnterConnSerial.Size = new System.Drawing.Size(565, 397);
      this.TabPageEnterConnSerial.Text = "Serial";
      this.TableLayoutPanelEnterConnSerial.AutoSize = true;
      this.TableLayoutPanelEnterConnSerial.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutPanelEnterConnSerial.ColumnCount = 5;
      this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.TableLayoutPanelEnterConnSerialButtons, 3, 8);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialPort, 3, 1);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialCommunicationTimeout, 3, 7);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ButtonEnterConnSerialDisconnect, 3, 9);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialFlowControl, 3, 6);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialCommunicationTimeout, 1, 7);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialParity, 3, 5);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialStopBits, 3, 4);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.CheckEditConnSerialStandardSettings, 3, 2);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialBaudRate, 3, 3);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialPort, 1, 1);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialBaudRate, 1, 3);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialStopBits, 1, 4);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialParity, 1, 5);
      this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialFlowControl, 1, 6);
      this.TableLayoutPanelEnterConnSerial.Location = new System.Drawing.Point(0, 0);
      this.TableLayoutPanelEnterConnSerial.Name = "TableLayoutPanelEnterConnSerial";
      this.TableLayoutPanelEnterConnSerial.RowCount = 11;
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnSerial.Size = new System.Drawing.Size(505, 300);
      this.TableLayoutPanelEnterConnSerial.TabIndex = 0;
      this.TableLayoutPanelEnterConnSerialButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutPanelEnterConnSerialButtons.ColumnCount = 4;
      this.TableLayoutPanelEnterConnSerialButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnSerialButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnSerialButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnSerialButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
      this.TableLayoutPanelEnterConnSerialButtons.Controls.Add(this.ButtonEnterConnSerialCancel, 3, 0);
      this.TableLayoutPanelEnterConnSerialButtons.Controls.Add(this.ButtonEnterConnSerialConnect, 0, 0);
      this.TableLayoutPanelEnterConnSerialButtons.Location = new System.Drawing.Point(165, 220);
      this.TableLayoutPanelEnterConnSerialButtons.Margin = new System.Windows.Forms.Padding(0);
      this.TableLayoutPanelEnterConnSerialButtons.Name = "TableLayoutPanelEnterConnSerialButtons";
      this.TableLayoutPanelEnterConnSerialButtons.RowCount = 1;
      this.TableLayoutPanelEnterConnSerialButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.TableLayoutPanelEnterConnSerialButtons.Size = new System.Drawing.Size(330, 35);
      this.TableLayoutPanelEnterConnSerialButtons.TabIndex = 13;
      this.ButtonEnterConnSerialCancel.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnSerialCancel.Image")));
      this.ButtonEnterConnSerialCancel.Location = new System.Drawing.Point(169, 3);
      this.ButtonEnterConnSerialCancel.Name = "ButtonEnterConnSerialCancel";
      this.ButtonEnterConnSerialCancel.Size = new System.Drawing.Size(150, 28);
      this.ButtonEnterConnSerialCancel.TabIndex = 14;
      this.ButtonEnterConnSerialCancel.Text = "Cancel";
      this.ButtonEnterConnSerialCancel.Click += new System.EventHandler(this.ButtonEnterConnSerialCancel_Click);
      this.ButtonEnterConnSerialConnect.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnSerialConnect.Image")));
      this.ButtonEnterConnSerialConnect.Location = new System.Drawing.Point(3, 3);
      this.ButtonEnterConnSerialConnect.Name = "ButtonEnterConnSerialConnect";
      this.ButtonEnterConnSerialConnect.Size = new System.Drawing.Size(150, 28);
      this.ButtonEnterConnSerialConnect.TabIndex = 7;
      this.ButtonEnterConnSerialConnect.Text = "Connect";
      this.ButtonEnterConnSerialConnect.Click += new System.EventHandler(this.ButtonEnterConnSerialConnect_Click);
      this.ComboBoxConnSerialPort.Location = new System.Drawing.Point(168, 13);
      this.ComboBoxConnSerialPort.Name = "ComboBoxConnSerialPort";
      this.ComboBoxConnSerialPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnSerialPort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnSerialPort.Size = new System.Drawing.Size(75, 20);
      this.ComboBoxConnSerialPort.TabIndex = 12;
      this.ComboBoxConnSerialCommunicationTimeout.Location = new System.Drawing.Point(168, 193);
      this.ComboBoxConnSerialCommunicationTimeout.Name = "ComboBoxConnSerialCommunicationTimeout";
      this.ComboBoxConnSerialCommunicationTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnSerialCommunicationTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnSerialCommunicationTimeout.Size = new System.Drawing.Size(150, 20);
      this.ComboBoxConnSerialCommunicationTimeout.TabIndex = 12;
      this.ButtonEnterConnSerialDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnSerialDisconnect.Image")));
      this.ButtonEnterConnSerialDisconnect.Location = new System.Drawing.Point(168, 258);
      this.ButtonEnterConnSerialDisconnect.Name = "ButtonEnterConnSerialDisconnect";
      this.ButtonEnterConnSerialDisconnect.Size = new System.Drawing.Size(150, 28);
      this.ButtonEnterConnSerialDisconnect.TabIndex = 8;
      this.ButtonEnterConnSerialDisconnect.Text = "Disconnect";
      this.ButtonEnterConnSerialDisconnect.Click += new System.EventHandler(this.ButtonEnterConnSerialDisconnect_Click);
      this.ComboBoxConnSerialFlowControl.Location = new System.Drawing.Point(168, 163);
      this.ComboBoxConnSerialFlowControl.Name = "ComboBoxConnSerialFlowControl";
      this.ComboBoxConnSerialFlowControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnSerialFlowControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnSerialFlowControl.Size = new System.Drawing.Size(150, 20);
      this.ComboBoxConnSerialFlowControl.TabIndex = 13;
      this.LabelConnSerialCommunicationTimeout.Location = new System.Drawing.Point(13, 193);
      this.LabelConnSerialCommunicationTimeout.Name = "LabelConnSerialCommunicationTimeout";
      this.LabelConnSerialCommunicationTimeout.Size = new System.Drawing.Size(139, 13);
      this.LabelConnSerialCommunicationTimeout.TabIndex = 17;
      this.LabelConnSerialCommunicationTimeout.Text = "Timeout [s] (communication):";
      this.ComboBoxConnSerialParity.Location = new System.Drawing.Point(168, 133);
      this.ComboBoxConnSerialParity.Name = "ComboBoxConnSerialParity";
      this.ComboBoxConnSerialParity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnSerialParity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnSerialParity.Size = new System.Drawing.Size(150, 20);
      this.ComboBoxConnSerialParity.TabIndex = 14;
      this.ComboBoxConnSerialStopBits.Location = new System.Drawing.Point(168, 103);
      this.ComboBoxConnSerialStopBits.Name = "ComboBoxConnSerialStopBits";
      this.ComboBoxConnSerialStopBits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnSerialStopBits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnSerialStopBits.Size = new System.Drawing.Size(150, 20);
      this.ComboBoxConnSerialStopBits.TabIndex = 15;
      this.CheckEditConnSerialStandardSettings.Dock = System.Windows.Forms.DockStyle.Top;
      this.CheckEditConnSerialStandardSettings.Location = new System.Drawing.Point(168, 43);
      this.CheckEditConnSerialStandardSettings.Name = "CheckEditConnSerialStandardSettings";
      this.CheckEditConnSerialStandardSettings.Properties.Caption = "Standard settings";
      this.CheckEditConnSerialStandardSettings.Size = new System.Drawing.Size(324, 19);
      this.CheckEditConnSerialStandardSettings.TabIndex = 1;
      this.CheckEditConnSerialStandardSettings.CheckStateChanged += new System.EventHandler(this.CheckEditConnectionSerialStandardSettings_CheckStateChanged);
      this.ComboBoxConnSerialBaudRate.Location = new System.Drawing.Point(168, 73);
      this.ComboBoxConnSerialBaudRate.Name = "ComboBoxConnSerialBaudRate";
      this.ComboBoxConnSerialBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnSerialBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnSerialBaudRate.Size = new System.Drawing.Size(150, 20);
      this.ComboBoxConnSerialBaudRate.TabIndex = 11;
      this.LabelConnSerialPort.Location = new System.Drawing.Point(13, 13);
      this.LabelConnSerialPort.Name = "LabelConnSerialPort";
      this.LabelConnSerialPort.Size = new System.Drawing.Size(24, 13);
      this.LabelConnSerialPort.TabIndex = 13;
      this.LabelConnSerialPort.Text = "Port:";
      this.LabelConnSerialBaudRate.Location = new System.Drawing.Point(13, 73);
      this.LabelConnSerialBaudRate.Name = "LabelConnSerialBaudRate";
      this.LabelConnSerialBaudRate.Size = new System.Drawing.Size(51, 13);
      this.LabelConnSerialBaudRate.TabIndex = 14;
      this.LabelConnSerialBaudRate.Text = "Baud rate:";
      this.LabelConnSerialStopBits.Location = new System.Drawing.Point(13, 103);
      this.LabelConnSerialStopBits.Name = "LabelConnSerialStopBits";
      this.LabelConnSerialStopBits.Size = new System.Drawing.Size(46, 13);
      this.LabelConnSerialStopBits.TabIndex = 15;
      this.LabelConnSerialStopBits.Text = "Stop bits:";
      this.LabelConnSerialParity.Location = new System.Drawing.Point(13, 133);
      this.LabelConnSerialParity.Name = "LabelConnSerialParity";
      this.LabelConnSerialParity.Size = new System.Drawing.Size(32, 13);
      this.LabelConnSerialParity.TabIndex = 16;
      this.LabelConnSerialParity.Text = "Parity:";
      this.LabelConnSerialFlowControl.Location = new System.Drawing.Point(13, 163);
      this.LabelConnSerialFlowControl.Name = "LabelConnSerialFlowControl";
      this.LabelConnSerialFlowControl.Size = new System.Drawing.Size(62, 13);
      this.LabelConnSerialFlowControl.TabIndex = 17;
      this.LabelConnSerialFlowControl.Text = "Flow control:";
      this.TabPageEnterConnModem.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
      this.TabPageEnterConnModem.Appearance.PageClient.Options.UseBackColor = true;
      this.TabPageEnterConnModem.Controls.Add(this.TableLayoutPanelEnterConnModem);
      this.TabPageEnterConnModem.Name = "TabPageEnterConnModem";
      this.TabPageEnterConnModem.Size = new System.Drawing.Size(565, 397);
      this.TabPageEnterConnModem.Text = "Modem";
      this.TableLayoutPanelEnterConnModem.AutoSize = true;
      this.TableLayoutPanelEnterConnModem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TableLayoutPanelEnterConnModem.ColumnCount = 5;
      this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.ComboBoxConnModemCommunicationTimeout, 3, 9);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.TextEditConnModemInitCommands, 3, 2);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.ComboBoxConnModemPort, 3, 1);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemInitCommands, 1, 2);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.ComboBoxConnModemConnectionTimeout, 3, 8);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.CheckEditConnModemStandardSettings, 3, 7);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.CheckEditConnModemConnectSynchron, 3, 10);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.TableLayoutPanelEnterConnModemButtons, 3, 11);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemConnectionTimeout, 1, 8);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.ButtonEnterConnModemDisconnect, 3, 12);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemPort, 1, 1);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.TextEditConnModemNumber, 3, 6);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemNumber, 1, 6);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemCommunicationTimeout, 1, 9);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.PictureBoxConnModemAsync, 1, 11);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.CheckEditConnModemPulseDial, 3, 5);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.TextEditConnModemOutsideLineNumber, 3, 4);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemOutsideLineNumber, 1, 4);
      this.TableLayoutPanelEnterConnModem.Controls.Add(this.CheckEditConnModemGetOutsideLine, 3, 3);
      this.TableLayoutPanelEnterConnModem.Location = new System.Drawing.Point(0, 0);
      this.TableLayoutPanelEnterConnModem.Name = "TableLayoutPanelEnterConnModem";
      this.TableLayoutPanelEnterConnModem.RowCount = 14;
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.TableLayoutPanelEnterConnModem.Size = new System.Drawing.Size(505, 390);
      this.TableLayoutPanelEnterConnModem.TabIndex = 1;
      this.ComboBoxConnModemCommunicationTimeout.Location = new System.Drawing.Point(168, 253);
      this.ComboBoxConnModemCommunicationTimeout.Name = "ComboBoxConnModemCommunicationTimeout";
      this.ComboBoxConnModemCommunicationTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnModemCommunicationTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnModemCommunicationTimeout.Size = new System.Drawing.Size(150, 20);
      this.ComboBoxConnModemCommunicationTimeout.TabIndex = 5;
      this.TextEditConnModemInitCommands.EditValue = "";
      this.TextEditConnModemInitCommands.Location = new System.Drawing.Point(168, 43);
      this.TextEditConnModemInitCommands.Name = "TextEditConnModemInitCommands";
      this.TextEditConnModemInitCommands.Size = new System.Drawing.Size(150, 20);
      this.TextEditConnModemInitCommands.TabIndex = 4;
      this.ComboBoxConnModemPort.Location = new System.Drawing.Point(168, 13);
      this.ComboBoxConnModemPort.Name = "ComboBoxConnModemPort";
      this.ComboBoxConnModemPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnModemPort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ComboBoxConnModemPort.Size = new System.Drawing.Size(75, 20);
      this.ComboBoxConnModemPort.TabIndex = 13;
      this.LabelConnModemInitCommands.Location = new System.Drawing.Point(13, 43);
      this.LabelConnModemInitCommands.Name = "LabelConnModemInitCommands";
      this.LabelConnModemInitCommands.Size = new System.Drawing.Size(108, 13);
      this.LabelConnModemInitCommands.TabIndex = 16;
      this.LabelConnModemInitCommands.Text = "Modem init commands:";
      this.ComboBoxConnModemConnectionTimeout.Location = new System.Drawing.Point(168, 223);
      this.ComboBoxConnModemConnectionTimeout.Name = "ComboBoxConnModemConnectionTimeout";
      this.ComboBoxConnModemConnectionTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ComboBoxConnModemConnectionTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    }
  }
}
