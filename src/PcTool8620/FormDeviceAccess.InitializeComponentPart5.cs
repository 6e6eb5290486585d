using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;

namespace PcTool8620
{
	public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler
    {
        private void InitializeComponentPart5() 
        {
            System.ComponentModel.ComponentResourceManager temp9_1E=new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceAccess)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.TextEditFirmwareUpdateFirmwareRevision,3,6); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.TextEditFirmwareUpdateSerialNumber,3,4); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.LabelFirmwareUpdateFirmwareRevision,1,6); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.LabelFirmwareUpdateSerialNumber,1,4); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId,5,5); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.TextEditFirmwareUpdateFirmwareId,3,5); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.ButtonFirmwareUpdateCancel3,5,9); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.TextEditFirmwareUpdateDeviceId,3,3); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.TextBoxFirmwareUpdateSelectFirmwareInfo,1,1); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.LabelFirmwareUpdateFirmwareId,1,5); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.ButtonFirmwareUpdateStart,1,9); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.LabelFirmwareUpdateDeviceId,1,3); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.ButtonFirmwareUpdateSelectFile,1,8); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Controls.Add(this.LabeFirmwareUpdateSelectFirmwareFile,1,7); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Location=new System.Drawing.Point(10,447); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Name="TableLayoutPanelFirmwareUpdateSelectFirmware"; 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowCount=(11); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle()); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,20F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,35F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.Size=new System.Drawing.Size(498,285); 
            TableLayoutPanelFirmwareUpdateSelectFirmware.TabIndex=(1); 

            // 
            // TextEditFirmwareUpdateFirmwareRevision
            // 
            this.TextEditFirmwareUpdateFirmwareRevision.Location=(new System.Drawing.Point(179,163)); 
            this.TextEditFirmwareUpdateFirmwareRevision.Name="TextEditFirmwareUpdateFirmwareRevision"; 
            this.TextEditFirmwareUpdateFirmwareRevision.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateFirmwareRevision.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateFirmwareRevision.TabIndex=(5); 

            // 
            // TextEditFirmwareUpdateSerialNumber
            // 
            this.TextEditFirmwareUpdateSerialNumber.Location=(new System.Drawing.Point(179,103)); 
            this.TextEditFirmwareUpdateSerialNumber.Name="TextEditFirmwareUpdateSerialNumber"; 
            this.TextEditFirmwareUpdateSerialNumber.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateSerialNumber.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateSerialNumber.TabIndex=(5); 

            // 
            // LabelFirmwareUpdateFirmwareRevision
            // 
            this.LabelFirmwareUpdateFirmwareRevision.Location=(new System.Drawing.Point(13,163)); 
            this.LabelFirmwareUpdateFirmwareRevision.Name="LabelFirmwareUpdateFirmwareRevision"; 
            this.LabelFirmwareUpdateFirmwareRevision.Size=(new System.Drawing.Size(88,13)); 
            this.LabelFirmwareUpdateFirmwareRevision.TabIndex=(20); 
            this.LabelFirmwareUpdateFirmwareRevision.Text="Firmware revision:"; 

            // 
            // LabelFirmwareUpdateSerialNumber
            // 
            this.LabelFirmwareUpdateSerialNumber.Location=(new System.Drawing.Point(13,103)); 
            this.LabelFirmwareUpdateSerialNumber.Name="LabelFirmwareUpdateSerialNumber"; 
            this.LabelFirmwareUpdateSerialNumber.Size=(new System.Drawing.Size(69,13)); 
            this.LabelFirmwareUpdateSerialNumber.TabIndex=(18); 
            this.LabelFirmwareUpdateSerialNumber.Text="Serial number:"; 

            // 
            // CheckEditFirmwareUpdateIgnoreCurrentFirmwareId
            // 
            this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Location=(new System.Drawing.Point(345,133)); 
            this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Name="CheckEditFirmwareUpdateIgnoreCurrentFirmwareId"; 
            this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Properties.Caption="Ignore"; 
            this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.Size=(new System.Drawing.Size(150,19)); 
            this.CheckEditFirmwareUpdateIgnoreCurrentFirmwareId.TabIndex=(3); 

            // 
            // TextEditFirmwareUpdateFirmwareId
            // 
            this.TextEditFirmwareUpdateFirmwareId.Location=(new System.Drawing.Point(179,133)); 
            this.TextEditFirmwareUpdateFirmwareId.Name="TextEditFirmwareUpdateFirmwareId"; 
            this.TextEditFirmwareUpdateFirmwareId.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateFirmwareId.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateFirmwareId.TabIndex=(2); 

            // 
            // ButtonFirmwareUpdateCancel3
            // 
            this.ButtonFirmwareUpdateCancel3.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateCancel3.Image"))); 
            this.ButtonFirmwareUpdateCancel3.Location=(new System.Drawing.Point(345,243)); 
            this.ButtonFirmwareUpdateCancel3.Name="ButtonFirmwareUpdateCancel3"; 
            this.ButtonFirmwareUpdateCancel3.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateCancel3.TabIndex=(6); 
            this.ButtonFirmwareUpdateCancel3.Text="Cancel"; 
            this.ButtonFirmwareUpdateCancel3.Click+=new EventHandler(this.ButtonFirmwareUpdateCancel_Click); 

            // 
            // TextEditFirmwareUpdateDeviceId
            // 
            this.TextEditFirmwareUpdateDeviceId.Location=(new System.Drawing.Point(179,73)); 
            this.TextEditFirmwareUpdateDeviceId.Name="TextEditFirmwareUpdateDeviceId"; 
            this.TextEditFirmwareUpdateDeviceId.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateDeviceId.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateDeviceId.TabIndex=(1); 

            // 
            // TextBoxFirmwareUpdateSelectFirmwareInfo
            // 
            TableLayoutPanelFirmwareUpdateSelectFirmware.SetColumnSpan(TextBoxFirmwareUpdateSelectFirmwareInfo,5); 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Dock=System.Windows.Forms.DockStyle.Fill; 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Location=(new System.Drawing.Point(10,10)); 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Margin=(new System.Windows.Forms.Padding(0)); 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Multiline=true; 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Name="TextBoxFirmwareUpdateSelectFirmwareInfo"; 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.ReadOnly=true; 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.ScrollBars=System.Windows.Forms.ScrollBars.Both; 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Size=(new System.Drawing.Size(488,50)); 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.TabIndex=(0); 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.TabStop=false; 
            this.TextBoxFirmwareUpdateSelectFirmwareInfo.Text="Text ..."; 

            // 
            // LabelFirmwareUpdateFirmwareId
            // 
            this.LabelFirmwareUpdateFirmwareId.Location=(new System.Drawing.Point(13,133)); 
            this.LabelFirmwareUpdateFirmwareId.Name="LabelFirmwareUpdateFirmwareId"; 
            this.LabelFirmwareUpdateFirmwareId.Size=(new System.Drawing.Size(62,13)); 
            this.LabelFirmwareUpdateFirmwareId.TabIndex=(25); 
            this.LabelFirmwareUpdateFirmwareId.Text="Firmware ID:"; 

            // 
            // ButtonFirmwareUpdateStart
            // 
            this.ButtonFirmwareUpdateStart.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateStart.Image"))); 
            this.ButtonFirmwareUpdateStart.Location=(new System.Drawing.Point(13,243)); 
            this.ButtonFirmwareUpdateStart.Name="ButtonFirmwareUpdateStart"; 
            this.ButtonFirmwareUpdateStart.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateStart.TabIndex=(5); 
            this.ButtonFirmwareUpdateStart.Text="Start firmware update"; 
            this.ButtonFirmwareUpdateStart.Click+=new EventHandler(this.ButtonFirmwareUpdateStart_Click); 

            // 
            // LabelFirmwareUpdateDeviceId
            // 
            this.LabelFirmwareUpdateDeviceId.Location=(new System.Drawing.Point(13,73)); 
            this.LabelFirmwareUpdateDeviceId.Name="LabelFirmwareUpdateDeviceId"; 
            this.LabelFirmwareUpdateDeviceId.Size=(new System.Drawing.Size(50,13)); 
            this.LabelFirmwareUpdateDeviceId.TabIndex=(24); 
            this.LabelFirmwareUpdateDeviceId.Text="Device ID:"; 

            // 
            // ButtonFirmwareUpdateSelectFile
            // 
            TableLayoutPanelFirmwareUpdateSelectFirmware.SetColumnSpan(ButtonFirmwareUpdateSelectFile,5); 
            this.ButtonFirmwareUpdateSelectFile.Location=(new System.Drawing.Point(13,213)); 
            this.ButtonFirmwareUpdateSelectFile.Name="ButtonFirmwareUpdateSelectFile"; 
            this.ButtonFirmwareUpdateSelectFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()}); 
            this.ButtonFirmwareUpdateSelectFile.Size=(new System.Drawing.Size(480,20)); 
            this.ButtonFirmwareUpdateSelectFile.TabIndex=(4); 
            this.ButtonFirmwareUpdateSelectFile.ButtonClick+=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFirmwareUpdateFile_ButtonClick); 

            // 
            // LabeFirmwareUpdateSelectFirmwareFile
            // 
            TableLayoutPanelFirmwareUpdateSelectFirmware.SetColumnSpan(LabeFirmwareUpdateSelectFirmwareFile,5); 
            this.LabeFirmwareUpdateSelectFirmwareFile.Location=(new System.Drawing.Point(13,193)); 
            this.LabeFirmwareUpdateSelectFirmwareFile.Name="LabeFirmwareUpdateSelectFirmwareFile"; 
            this.LabeFirmwareUpdateSelectFirmwareFile.Size=(new System.Drawing.Size(20,13)); 
            this.LabeFirmwareUpdateSelectFirmwareFile.TabIndex=(13); 
            this.LabeFirmwareUpdateSelectFirmwareFile.Text="File:"; 

            // 
            // TableLayoutPanelFirmwareUpdateConnect
            // 
            this.TableLayoutPanelFirmwareUpdateConnect.AutoSize=true; 
            this.TableLayoutPanelFirmwareUpdateConnect.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink; 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnCount=(6); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.TableLayoutPanelFirmwareUpdateConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,20F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.Controls.Add(this.ComboBoxFirmwareUpdateConnPort,3,4); 
            this.TableLayoutPanelFirmwareUpdateConnect.Controls.Add(this.LabeFirmwareUpdateConnPort,1,4); 
            this.TableLayoutPanelFirmwareUpdateConnect.Controls.Add(this.ButtonFirmwareUpdateCancel2,5,5); 
            this.TableLayoutPanelFirmwareUpdateConnect.Controls.Add(this.ButtonFirmwareUpdateConnNext,1,5); 
            this.TableLayoutPanelFirmwareUpdateConnect.Controls.Add(this.TextBoxFirmwareUpdateConnInfo,1,1); 
            this.TableLayoutPanelFirmwareUpdateConnect.Controls.Add(this.ComboBoxFirmwareUpdateConnMode,1,3); 
            this.TableLayoutPanelFirmwareUpdateConnect.Location=(new System.Drawing.Point(10,254)); 
            this.TableLayoutPanelFirmwareUpdateConnect.Name="TableLayoutPanelFirmwareUpdateConnect"; 
            this.TableLayoutPanelFirmwareUpdateConnect.RowCount=(7); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle()); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,35F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateConnect.Size=(new System.Drawing.Size(498,175)); 
            this.TableLayoutPanelFirmwareUpdateConnect.TabIndex=(3); 

            // 
            // ComboBoxFirmwareUpdateConnPort
            // 
            this.ComboBoxFirmwareUpdateConnPort.Location=(new System.Drawing.Point(179,103)); 
            this.ComboBoxFirmwareUpdateConnPort.Name="ComboBoxFirmwareUpdateConnPort"; 
            this.ComboBoxFirmwareUpdateConnPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)}); 
            this.ComboBoxFirmwareUpdateConnPort.Properties.TextEditStyle=DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor; 
            this.ComboBoxFirmwareUpdateConnPort.Size=(new System.Drawing.Size(150,20)); 
            this.ComboBoxFirmwareUpdateConnPort.TabIndex=(2); 

            // 
            // LabeFirmwareUpdateConnPort
            // 
            this.LabeFirmwareUpdateConnPort.Location=(new System.Drawing.Point(13,103)); 
            this.LabeFirmwareUpdateConnPort.Name="LabeFirmwareUpdateConnPort"; 
            this.LabeFirmwareUpdateConnPort.Size=(new System.Drawing.Size(24,13)); 
            this.LabeFirmwareUpdateConnPort.TabIndex=(14); 
            this.LabeFirmwareUpdateConnPort.Text="Port:"; 

            // 
            // ButtonFirmwareUpdateCancel2
            // 
            this.ButtonFirmwareUpdateCancel2.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateCancel2.Image"))); 
            this.ButtonFirmwareUpdateCancel2.Location=(new System.Drawing.Point(345,133)); 
            this.ButtonFirmwareUpdateCancel2.Name="ButtonFirmwareUpdateCancel2"; 
            this.ButtonFirmwareUpdateCancel2.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateCancel2.TabIndex=(4); 
            this.ButtonFirmwareUpdateCancel2.Text="Cancel"; 
            this.ButtonFirmwareUpdateCancel2.Click+=new EventHandler(this.ButtonFirmwareUpdateCancel_Click); 

            // 
            // ButtonFirmwareUpdateConnNext
            // 
            this.ButtonFirmwareUpdateConnNext.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateConnNext.Image"))); 
            this.ButtonFirmwareUpdateConnNext.Location=(new System.Drawing.Point(13,133)); 
            this.ButtonFirmwareUpdateConnNext.Name="ButtonFirmwareUpdateConnNext"; 
            this.ButtonFirmwareUpdateConnNext.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateConnNext.TabIndex=(3); 
            this.ButtonFirmwareUpdateConnNext.Text="Next"; 
            this.ButtonFirmwareUpdateConnNext.Click+=new EventHandler(this.ButtonFirmwareUpdateConnNext_Click); 


            // 
            // TextBoxFirmwareUpdateConnInfo
            // 
            TableLayoutPanelFirmwareUpdateConnect.SetColumnSpan(TextBoxFirmwareUpdateConnInfo,5); 
            this.TextBoxFirmwareUpdateConnInfo.Dock=System.Windows.Forms.DockStyle.Fill; 
            this.TextBoxFirmwareUpdateConnInfo.Location=(new System.Drawing.Point(10,10)); 
            this.TextBoxFirmwareUpdateConnInfo.Margin=(new System.Windows.Forms.Padding(0)); 
            this.TextBoxFirmwareUpdateConnInfo.Multiline=true; 
            this.TextBoxFirmwareUpdateConnInfo.Name="TextBoxFirmwareUpdateConnInfo"; 
            this.TextBoxFirmwareUpdateConnInfo.ReadOnly=true; 
            this.TextBoxFirmwareUpdateConnInfo.ScrollBars=System.Windows.Forms.ScrollBars.Both; 
            this.TextBoxFirmwareUpdateConnInfo.Size=(new System.Drawing.Size(488,50)); 
            this.TextBoxFirmwareUpdateConnInfo.TabIndex=(0); 
            this.TextBoxFirmwareUpdateConnInfo.TabStop=false; 
            this.TextBoxFirmwareUpdateConnInfo.Text="Text ..."; 

            // 
            // ComboBoxFirmwareUpdateConnMode
            // 
            TableLayoutPanelFirmwareUpdateConnect.SetColumnSpan(ComboBoxFirmwareUpdateConnMode,3); 
            this.ComboBoxFirmwareUpdateConnMode.Location=(new System.Drawing.Point(13,73)); 
            this.ComboBoxFirmwareUpdateConnMode.Name="ComboBoxFirmwareUpdateConnMode"; 
            this.ComboBoxFirmwareUpdateConnMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)}); 
            this.ComboBoxFirmwareUpdateConnMode.Properties.TextEditStyle=DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor; 
            this.ComboBoxFirmwareUpdateConnMode.Size=(new System.Drawing.Size(316,20)); 
            this.ComboBoxFirmwareUpdateConnMode.TabIndex=(1); 
            this.ComboBoxFirmwareUpdateConnMode.SelectedValueChanged+=new EventHandler(this.ComboBoxFirmwareUpdateConnMode_SelectedValueChanged); 

            // 
            // TableLayoutPanelFirmwareUpdateCurrConn
            // 
            this.TableLayoutPanelFirmwareUpdateCurrConn.AutoSize=true; 
            this.TableLayoutPanelFirmwareUpdateCurrConn.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink; 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnCount=(6); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.LabelFirmwareUpdateCurrConnFirmwareRevision,1,6); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.LabelFirmwareUpdateCurrConnSerialNumber,1,4); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.TextEditFirmwareUpdateCurrConnFirmwareRevision,3,6); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.TextEditFirmwareUpdateCurrConnSerialNumber,3,4); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.TextEditFirmwareUpdateCurrConnFirmwareId,3,5); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.ButtonFirmwareUpdateCancel1,5,7); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.TextEditFirmwareUpdateCurrConnDeviceId,3,3); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.ButtonFirmwareUpdateCurrConnNext,1,7); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.LabelFirmwareUpdateCurrConnFirmwareId,1,5); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.LabelFirmwareUpdateCurrConnDeviceId,1,3); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.TextBoxFirmwareUpdateCurrConnInfo,1,1); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Controls.Add(this.ButtonFirmwareUpdateCurrConnDisconnect,3,7); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Location=(new System.Drawing.Point(10,3)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Name="TableLayoutPanelFirmwareUpdateCurrConn"; 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowCount=(9); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle()); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,30F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,35F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,10F)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.Size=(new System.Drawing.Size(498,235)); 
            this.TableLayoutPanelFirmwareUpdateCurrConn.TabIndex=(2); 

            // 
            // LabelFirmwareUpdateCurrConnFirmwareRevision
            // 
            this.LabelFirmwareUpdateCurrConnFirmwareRevision.Location=(new System.Drawing.Point(13,163)); 
            this.LabelFirmwareUpdateCurrConnFirmwareRevision.Name="LabelFirmwareUpdateCurrConnFirmwareRevision"; 
            this.LabelFirmwareUpdateCurrConnFirmwareRevision.Size=(new System.Drawing.Size(88,13)); 
            this.LabelFirmwareUpdateCurrConnFirmwareRevision.TabIndex=(19); 
            this.LabelFirmwareUpdateCurrConnFirmwareRevision.Text="Firmware revision:"; 

            // 
            // LabelFirmwareUpdateCurrConnSerialNumber
            // 
            this.LabelFirmwareUpdateCurrConnSerialNumber.Location=(new System.Drawing.Point(13,103)); 
            this.LabelFirmwareUpdateCurrConnSerialNumber.Name="LabelFirmwareUpdateCurrConnSerialNumber"; 
            this.LabelFirmwareUpdateCurrConnSerialNumber.Size=(new System.Drawing.Size(69,13)); 
            this.LabelFirmwareUpdateCurrConnSerialNumber.TabIndex=(17); 
            this.LabelFirmwareUpdateCurrConnSerialNumber.Text="Serial number:"; 

            // 
            // TextEditFirmwareUpdateCurrConnFirmwareRevision
            // 
            this.TextEditFirmwareUpdateCurrConnFirmwareRevision.Location=(new System.Drawing.Point(179,163)); 
            this.TextEditFirmwareUpdateCurrConnFirmwareRevision.Name="TextEditFirmwareUpdateCurrConnFirmwareRevision"; 
            this.TextEditFirmwareUpdateCurrConnFirmwareRevision.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateCurrConnFirmwareRevision.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateCurrConnFirmwareRevision.TabIndex=(4); 

            // 
            // TextEditFirmwareUpdateCurrConnSerialNumber
            // 
            this.TextEditFirmwareUpdateCurrConnSerialNumber.Location=(new System.Drawing.Point(179,103)); 
            this.TextEditFirmwareUpdateCurrConnSerialNumber.Name="TextEditFirmwareUpdateCurrConnSerialNumber"; 
            this.TextEditFirmwareUpdateCurrConnSerialNumber.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateCurrConnSerialNumber.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateCurrConnSerialNumber.TabIndex=(4); 

            // 
            // TextEditFirmwareUpdateCurrConnFirmwareId
            // 
            this.TextEditFirmwareUpdateCurrConnFirmwareId.Location=(new System.Drawing.Point(179,133)); 
            this.TextEditFirmwareUpdateCurrConnFirmwareId.Name="TextEditFirmwareUpdateCurrConnFirmwareId"; 
            this.TextEditFirmwareUpdateCurrConnFirmwareId.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateCurrConnFirmwareId.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateCurrConnFirmwareId.TabIndex=(2); 

            // 
            // ButtonFirmwareUpdateCancel1
            // 
            this.ButtonFirmwareUpdateCancel1.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateCancel1.Image"))); 
            this.ButtonFirmwareUpdateCancel1.Location=(new System.Drawing.Point(345,193)); 
            this.ButtonFirmwareUpdateCancel1.Name="ButtonFirmwareUpdateCancel1"; 
            this.ButtonFirmwareUpdateCancel1.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateCancel1.TabIndex=(5); 
            this.ButtonFirmwareUpdateCancel1.Text="Cancel"; 
            this.ButtonFirmwareUpdateCancel1.Click+=new EventHandler(this.ButtonFirmwareUpdateCancel_Click); 

            // 
            // TextEditFirmwareUpdateCurrConnDeviceId
            // 
            this.TextEditFirmwareUpdateCurrConnDeviceId.Location=(new System.Drawing.Point(179,73)); 
            this.TextEditFirmwareUpdateCurrConnDeviceId.Name="TextEditFirmwareUpdateCurrConnDeviceId"; 
            this.TextEditFirmwareUpdateCurrConnDeviceId.Properties.ReadOnly=true; 
            this.TextEditFirmwareUpdateCurrConnDeviceId.Size=(new System.Drawing.Size(150,20)); 
            this.TextEditFirmwareUpdateCurrConnDeviceId.TabIndex=(1); 

            // 
            // ButtonFirmwareUpdateCurrConnNext
            // 
            this.ButtonFirmwareUpdateCurrConnNext.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateCurrConnNext.Image"))); 
            this.ButtonFirmwareUpdateCurrConnNext.Location=(new System.Drawing.Point(13,193)); 
            this.ButtonFirmwareUpdateCurrConnNext.Name="ButtonFirmwareUpdateCurrConnNext"; 
            this.ButtonFirmwareUpdateCurrConnNext.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateCurrConnNext.TabIndex=(3); 
            this.ButtonFirmwareUpdateCurrConnNext.Text="Next"; 
            this.ButtonFirmwareUpdateCurrConnNext.Click+=new EventHandler(this.ButtonFirmwareUpdateCurrConnNext_Click); 

            // 
            // LabelFirmwareUpdateCurrConnFirmwareId
            // 
            this.LabelFirmwareUpdateCurrConnFirmwareId.Location=(new System.Drawing.Point(13,133)); 
            this.LabelFirmwareUpdateCurrConnFirmwareId.Name="LabelFirmwareUpdateCurrConnFirmwareId"; 
            this.LabelFirmwareUpdateCurrConnFirmwareId.Size=(new System.Drawing.Size(62,13)); 
            this.LabelFirmwareUpdateCurrConnFirmwareId.TabIndex=(21); 
            this.LabelFirmwareUpdateCurrConnFirmwareId.Text="Firmware ID:"; 

            // 
            // LabelFirmwareUpdateCurrConnDeviceId
            // 
            this.LabelFirmwareUpdateCurrConnDeviceId.Location=(new System.Drawing.Point(13,73)); 
            this.LabelFirmwareUpdateCurrConnDeviceId.Name="LabelFirmwareUpdateCurrConnDeviceId"; 
            this.LabelFirmwareUpdateCurrConnDeviceId.Size=(new System.Drawing.Size(50,13)); 
            this.LabelFirmwareUpdateCurrConnDeviceId.TabIndex=(20); 
            this.LabelFirmwareUpdateCurrConnDeviceId.Text="Device ID:"; 

            // 
            // TextBoxFirmwareUpdateCurrConnInfo
            // 
            TableLayoutPanelFirmwareUpdateCurrConn.SetColumnSpan(TextBoxFirmwareUpdateCurrConnInfo,5); 
            this.TextBoxFirmwareUpdateCurrConnInfo.Dock=System.Windows.Forms.DockStyle.Fill; 
            this.TextBoxFirmwareUpdateCurrConnInfo.Location=(new System.Drawing.Point(10,10)); 
            this.TextBoxFirmwareUpdateCurrConnInfo.Margin=(new System.Windows.Forms.Padding(0)); 
            this.TextBoxFirmwareUpdateCurrConnInfo.Multiline=true; 
            this.TextBoxFirmwareUpdateCurrConnInfo.Name="TextBoxFirmwareUpdateCurrConnInfo"; 
            this.TextBoxFirmwareUpdateCurrConnInfo.ReadOnly=true; 
            this.TextBoxFirmwareUpdateCurrConnInfo.ScrollBars=System.Windows.Forms.ScrollBars.Both; 
            this.TextBoxFirmwareUpdateCurrConnInfo.Size=(new System.Drawing.Size(488,50)); 
            this.TextBoxFirmwareUpdateCurrConnInfo.TabIndex=(0); 
            this.TextBoxFirmwareUpdateCurrConnInfo.TabStop=false; 
            this.TextBoxFirmwareUpdateCurrConnInfo.Text="Text ..."; 

            // 
            // ButtonFirmwareUpdateCurrConnDisconnect
            // 
            this.ButtonFirmwareUpdateCurrConnDisconnect.Image=((System.Drawing.Image)(temp9_1E.GetObject("ButtonFirmwareUpdateCurrConnDisconnect.Image"))); 
            this.ButtonFirmwareUpdateCurrConnDisconnect.Location=(new System.Drawing.Point(179,193)); 
            this.ButtonFirmwareUpdateCurrConnDisconnect.Name="ButtonFirmwareUpdateCurrConnDisconnect"; 
            this.ButtonFirmwareUpdateCurrConnDisconnect.Size=(new System.Drawing.Size(150,28)); 
            this.ButtonFirmwareUpdateCurrConnDisconnect.TabIndex=(4); 
            this.ButtonFirmwareUpdateCurrConnDisconnect.Text="Disconnect"; 
            this.ButtonFirmwareUpdateCurrConnDisconnect.Click+=new EventHandler(this.ButtonFirmwareUpdateCurrConnDisconnect_Click); 

            // 
            // PanelRight
            // 
            this.PanelRight.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink; 
            this.PanelRight.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; 
            this.PanelRight.Controls.Add(this.PanelContent); 
            this.PanelRight.Controls.Add(this.PanelBottom); 
            this.PanelRight.Controls.Add(this.PanelTop); 
            this.PanelRight.Dock=System.Windows.Forms.DockStyle.Fill; 
            this.PanelRight.Location=(new System.Drawing.Point(0,0)); 
            this.PanelRight.Name="PanelRight"; 
            this.PanelRight.Size=(new System.Drawing.Size(829,695)); 
            this.PanelRight.TabIndex=(16); 

            // 
            // PanelContent
            // 
            this.PanelContent.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; 
            this.PanelContent.Controls.Add(this.TabControlMain); 
            this.PanelContent.Dock=System.Windows.Forms.DockStyle.Fill; 
            this.PanelContent.Location=(new System.Drawing.Point(0,40)); 
            this.PanelContent.Name="PanelContent"; 
            this.PanelContent.Size=(new System.Drawing.Size(829,632)); 
            this.PanelContent.TabIndex=(16); 

            // 
            // PanelBottom
            // 
            this.PanelBottom.AutoSize=true; 
            this.PanelBottom.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; 
            this.PanelBottom.Controls.Add(this.StandaloneBarDockControlStatusBar); 
            this.PanelBottom.Dock=System.Windows.Forms.DockStyle.Bottom; 
            this.PanelBottom.Location=(new System.Drawing.Point(0,672)); 
            this.PanelBottom.Margin=(new System.Windows.Forms.Padding(0)); 
            this.PanelBottom.Name="PanelBottom"; 
            this.PanelBottom.Size=(new System.Drawing.Size(829,23)); 
            this.PanelBottom.TabIndex=(15); 

            // 
            // StandaloneBarDockControlStatusBar
            // 
            this.StandaloneBarDockControlStatusBar.Dock=System.Windows.Forms.DockStyle.Bottom; 
            this.StandaloneBarDockControlStatusBar.Location=(new System.Drawing.Point(0,0)); 
            this.StandaloneBarDockControlStatusBar.Name="StandaloneBarDockControlStatusBar"; 
            this.StandaloneBarDockControlStatusBar.Size=(new System.Drawing.Size(829,23)); 
            this.StandaloneBarDockControlStatusBar.Text="standaloneBarDockControl1"; 

            // 
            // PanelTop
            // 
            this.PanelTop.Appearance.BackColor=System.Drawing.Color.FromArgb(0,254,142,75); 
            this.PanelTop.Appearance.BackColor2=System.Drawing.Color.FromArgb(0,255,201,133); 
            this.PanelTop.Appearance.GradientMode=System.Drawing.Drawing2D.LinearGradientMode.Vertical; 
            this.PanelTop.Appearance.Options.UseBackColor=true; 
            this.PanelTop.Controls.Add(this.LabelPanelTop); 
            this.PanelTop.Dock=System.Windows.Forms.DockStyle.Top; 
            this.PanelTop.Location=(new System.Drawing.Point(0,0)); 
            this.PanelTop.LookAndFeel.Style=DevExpress.LookAndFeel.LookAndFeelStyle.Office2003; 
            this.PanelTop.LookAndFeel.UseDefaultLookAndFeel=false; 
            this.PanelTop.Margin=(new System.Windows.Forms.Padding(0)); 
            this.PanelTop.Name="PanelTop"; 
            this.PanelTop.Size=(new System.Drawing.Size(829,40)); 
            this.PanelTop.TabIndex=(13); 

            // 
            // LabelPanelTop
            // 
            this.LabelPanelTop.Appearance.Font=new System.Drawing.Font("Tahoma",8.830189F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0))); 
            this.LabelPanelTop.Appearance.Options.UseFont=true; 
            this.LabelPanelTop.Location=(new System.Drawing.Point(20,12)); 
            this.LabelPanelTop.Margin=(new System.Windows.Forms.Padding(0)); 
            this.LabelPanelTop.Name="LabelPanelTop"; 
            this.LabelPanelTop.Size=(new System.Drawing.Size(88,14)); 
            this.LabelPanelTop.TabIndex=(2); 
            this.LabelPanelTop.Text="LabelPanelTop"; 
            // 
            // TimerUpdateGUI
            // 
            this.TimerUpdateGUI.Enabled=true; 
            this.TimerUpdateGUI.Interval=(10); 
            this.TimerUpdateGUI.Tick+=new EventHandler(this.TimerUpdateGUI_Tick); 

            // 
            // BarManager
            // 
            this.BarManager.AllowCustomization=false; 
            this.BarManager.AllowMoveBarOnToolbar=false; 
            this.BarManager.AllowQuickCustomization=false; 
            this.BarManager.AllowShowToolbarsPopup=false; 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.StatusBar}); 
            this.BarManager.DockControls.Add(this.barDockControlTop); 
            this.BarManager.DockControls.Add(this.barDockControlBottom); 
            this.BarManager.DockControls.Add(this.barDockControlLeft); 
            this.BarManager.DockControls.Add(this.barDockControlRight); 
            this.BarManager.DockControls.Add(this.StandaloneBarDockControlStatusBar); 

            this.BarManager.Form=this; 
            this.BarManager.Items.AddRange(new BarItem[] { this.StatusBarItemMessage, this.StatusBarItemAccessLevel,
            this.StatusBarItemOnlineState, this.StatusBarItemProgressBar,
            this.StatusBarItemMarqueeProgressBar, this.StatusBarItemElapsedTime}); 
            this.BarManager.MaxItemId=(7); 
            this.BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.StatusBarProgressBar,
            this.StatusBarMarqueeProgressBar}); 

            // 
            // StatusBar
            // 
            this.StatusBar.BarName="StatusBar"; 
            this.StatusBar.DockCol=(0); 
            this.StatusBar.DockRow=(0); 
            this.StatusBar.DockStyle=DevExpress.XtraBars.BarDockStyle.Standalone; 
            this.StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemMessage),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.StatusBarItemProgressBar,"",false,true,true,149),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.StatusBarItemMarqueeProgressBar,"",false,true,true,150), 
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemElapsedTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemOnlineState), 
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarItemAccessLevel)}); 
            this.StatusBar.OptionsBar.AllowQuickCustomization=false; 
            this.StatusBar.OptionsBar.DrawDragBorder=false; 
            this.StatusBar.OptionsBar.UseWholeRow=true; 
            this.StatusBar.StandaloneBarDockControl=this.StandaloneBarDockControlStatusBar; 
            this.StatusBar.Text="StatusBar"; 

            // 
            // StatusBarItemMessage
            // 
            this.StatusBarItemMessage.Alignment=DevExpress.XtraBars.BarItemLinkAlignment.Left; 
            this.StatusBarItemMessage.Border=DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; 
            this.StatusBarItemMessage.Caption="Message"; 
            this.StatusBarItemMessage.Id=(0); 
            this.StatusBarItemMessage.Name="StatusBarItemMessage"; 
            this.StatusBarItemMessage.TextAlignment=System.Drawing.StringAlignment.Near; 

            // 
            // StatusBarItemProgressBar
            // 
            this.StatusBarItemProgressBar.Alignment=DevExpress.XtraBars.BarItemLinkAlignment.Left; 
            this.StatusBarItemProgressBar.Caption="ProgressBar"; 
            this.StatusBarItemProgressBar.Edit=this.StatusBarProgressBar; 
            this.StatusBarItemProgressBar.EditHeight=(20); 
            this.StatusBarItemProgressBar.EditValue=new decimal(new int[] { 50,0,0,0});
            this.StatusBarItemProgressBar.Id=(4); 
            this.StatusBarItemProgressBar.Name="StatusBarItemProgressBar"; 
            this.StatusBarItemProgressBar.Width=(150); 

            // 
            // StatusBarProgressBar
            // 
            this.StatusBarProgressBar.DisplayFormat.FormatString="{0:n0}%"; 
            this.StatusBarProgressBar.DisplayFormat.FormatType=DevExpress.Utils.FormatType.Numeric; 
            this.StatusBarProgressBar.Name="StatusBarProgressBar"; 
            this.StatusBarProgressBar.ShowTitle=true; 
            this.StatusBarProgressBar.Step=(1); 

            // 
            // StatusBarItemMarqueeProgressBar
            // 
            this.StatusBarItemMarqueeProgressBar.Caption="MarqueeProgressBar"; 
            this.StatusBarItemMarqueeProgressBar.Edit=this.StatusBarMarqueeProgressBar; 
            this.StatusBarItemMarqueeProgressBar.EditHeight=(20); 
            this.StatusBarItemMarqueeProgressBar.Id=(5); 
            this.StatusBarItemMarqueeProgressBar.Name="StatusBarItemMarqueeProgressBar"; 
            this.StatusBarItemMarqueeProgressBar.Width=(150); 

            // 
            // StatusBarMarqueeProgressBar
            // 
            this.StatusBarMarqueeProgressBar.MarqueeAnimationSpeed=(50); 
            this.StatusBarMarqueeProgressBar.Name="StatusBarMarqueeProgressBar"; 
            this.StatusBarMarqueeProgressBar.ShowTitle=true; 

            // 
            // StatusBarItemElapsedTime
            // 
            this.StatusBarItemElapsedTime.Alignment=DevExpress.XtraBars.BarItemLinkAlignment.Right; 
            this.StatusBarItemElapsedTime.Caption="Elapsed time"; 
            this.StatusBarItemElapsedTime.Id=(6); 
            this.StatusBarItemElapsedTime.Name="StatusBarItemElapsedTime"; 
            this.StatusBarItemElapsedTime.TextAlignment=System.Drawing.StringAlignment.Near; 

            // 
            // StatusBarItemOnlineState
            // 
            this.StatusBarItemOnlineState.Alignment=DevExpress.XtraBars.BarItemLinkAlignment.Right; 
            this.StatusBarItemOnlineState.Caption="OnlineState"; 
            this.StatusBarItemOnlineState.Id=(3); 
            this.StatusBarItemOnlineState.Name="StatusBarItemOnlineState"; 
            this.StatusBarItemOnlineState.RightIndent=(2); 
            this.StatusBarItemOnlineState.TextAlignment=System.Drawing.StringAlignment.Near; 

            // 
            // StatusBarItemAccessLevel
            // 
            this.StatusBarItemAccessLevel.Alignment=DevExpress.XtraBars.BarItemLinkAlignment.Right; 
            this.StatusBarItemAccessLevel.Border=DevExpress.XtraEditors.Controls.BorderStyles.Simple; 
            this.StatusBarItemAccessLevel.Caption="AccessLevel"; 
            this.StatusBarItemAccessLevel.Glyph=((System.Drawing.Image)(temp9_1E.GetObject("StatusBarItemAccessLevel.Glyph"))); 
            this.StatusBarItemAccessLevel.Id=(1); 
            this.StatusBarItemAccessLevel.Name="StatusBarItemAccessLevel"; 
            this.StatusBarItemAccessLevel.PaintStyle=DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph; 
            this.StatusBarItemAccessLevel.RightIndent=(2); 
            this.StatusBarItemAccessLevel.TextAlignment=System.Drawing.StringAlignment.Near; 

            // 
            // SaveFileDialogUploadedFile
            // 
            this.SaveFileDialogUploadedFile.Filter="All Files|*.*"; 

            // 
            // SplitContainerMain
            // 
            this.SplitContainerMain.Location=(new System.Drawing.Point(9,9)); 
            this.SplitContainerMain.Margin=(new System.Windows.Forms.Padding(0)); 
            this.SplitContainerMain.Name="SplitContainerMain"; 
            // 
            // SplitContainerMain.Panel1
            // 
            this.SplitContainerMain.Panel1.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; 
            this.SplitContainerMain.Panel1.Controls.Add(this.NavBarControl); 
            // 
            // SplitContainerMain.Panel2
            // 
            this.SplitContainerMain.Panel2.BorderStyle=DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; 
            this.SplitContainerMain.Panel2.Controls.Add(this.PanelRight); 
            this.SplitContainerMain.Panel2.Text="Panel2"; 
            this.SplitContainerMain.Size=(new System.Drawing.Size(1108,695)); 
            this.SplitContainerMain.SplitterPosition=(273); 
            this.SplitContainerMain.TabIndex=(11); 
            this.SplitContainerMain.SplitterMoved+=new System.EventHandler(this.SplitContainerMain_SplitterMoved); 
            // 
            // TimerCommStateMachine
            // 
            this.TimerCommStateMachine.Enabled=true; 
            this.TimerCommStateMachine.Interval=(10); 
            this.TimerCommStateMachine.Tick+=new EventHandler(this.TimerCommStateMachine_Tick); 
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Location=(new System.Drawing.Point(8,8)); 
            this.xtraScrollableControl1.Name="xtraScrollableControl1"; 
            this.xtraScrollableControl1.Size=(new System.Drawing.Size(0,0)); 
            this.xtraScrollableControl1.TabIndex=(0); 

            // 
            // FormDeviceAccess
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F); 
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font; 
            this.ClientSize=new System.Drawing.Size(1146,716); 
            this.Controls.Add(this.SplitContainerMain); 
            this.Controls.Add(this.barDockControlLeft); 
            this.Controls.Add(this.barDockControlRight); 
            this.Controls.Add(this.barDockControlBottom); 
            this.Controls.Add(this.barDockControlTop); 
            this.Icon=((System.Drawing.Icon)(temp9_1E.GetObject("$this.Icon"))); 
            this.Name="FormDeviceAccess";
            this.Text="Device Access"; 
            this.FormClosing+=new FormClosingEventHandler(this.FormDeviceAccess_FormClosing); 
            ((System.ComponentModel.ISupportInitialize)(this.NavBarControl)).EndInit(); 
            this.NavBarControl.ResumeLayout(false); 
            this.navBarGroupControlContainer1.ResumeLayout(false); 
            this.navBarGroupControlContainer1.PerformLayout(); 
            ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineFirmwareUpdateState.Properties)).EndInit(); 
            ((System.ComponentModel.ISupportInitialize)(this.TextEditStateMachineRequestLogfilesState.Properties)).EndInit(); 
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarStateMachineCycle.Properties)).EndInit(); 

        } 
    }
}
