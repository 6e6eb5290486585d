/*
 * Lays out the connection, info, device, login and upload pages and attaches their control event
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;

namespace PcTool8620 {
	public partial class FormDeviceAccess : FormMdiChildBase, CommandHandler {
		
		
		#region Initialisierung


		/// <summary>
		/// Button and picture images load from the form's resources, keyed by control name.
		/// </summary>
		private void InitializeComponentPart3() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDeviceAccess));

			#region Verbindungsaufbau

			#region Modem
			//
			// ComboBoxConnModemConnectionTimeout
			//
			this.ComboBoxConnModemConnectionTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnModemConnectionTimeout.TabIndex = 4;

			//
			// CheckEditConnModemStandardSettings
			//
			this.CheckEditConnModemStandardSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnModemStandardSettings.Location = new System.Drawing.Point(168, 193);
			this.CheckEditConnModemStandardSettings.Name = "CheckEditConnModemStandardSettings";
			this.CheckEditConnModemStandardSettings.Properties.Caption = "Standard settings";
			this.CheckEditConnModemStandardSettings.Size = new System.Drawing.Size(324, 19);
			this.CheckEditConnModemStandardSettings.TabIndex = 2;
			this.CheckEditConnModemStandardSettings.CheckStateChanged += new System.EventHandler(this.CheckEditConnModemStandardSettings_CheckStateChanged);

			//
			// CheckEditConnModemConnectSynchron
			//
			this.CheckEditConnModemConnectSynchron.AutoSizeInLayoutControl = true;
			this.CheckEditConnModemConnectSynchron.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnModemConnectSynchron.Location = new System.Drawing.Point(168, 283);
			this.CheckEditConnModemConnectSynchron.Name = "CheckEditConnModemConnectSynchron";
			this.CheckEditConnModemConnectSynchron.Properties.Caption = "Synchron dial up";
			this.CheckEditConnModemConnectSynchron.Size = new System.Drawing.Size(324, 19);
			this.CheckEditConnModemConnectSynchron.TabIndex = 10;

			//
			// TableLayoutPanelEnterConnModemButtons
			//
			this.TableLayoutPanelEnterConnModemButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelEnterConnModemButtons.ColumnCount = 4;
			this.TableLayoutPanelEnterConnModemButtons.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelEnterConnModemButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelEnterConnModemButtons.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelEnterConnModemButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 164));
			this.TableLayoutPanelEnterConnModemButtons.Controls.Add(this.ButtonEnterConnModemConnect, 0, 0);
			this.TableLayoutPanelEnterConnModemButtons.Controls.Add(this.ButtonEnterConnModemConnectCancel, 3, 0);
			this.TableLayoutPanelEnterConnModemButtons.Location = new System.Drawing.Point(165, 310);
			this.TableLayoutPanelEnterConnModemButtons.Margin = new Padding(0);
			this.TableLayoutPanelEnterConnModemButtons.Name = "TableLayoutPanelEnterConnModemButtons";
			this.TableLayoutPanelEnterConnModemButtons.RowCount = 1;
			this.TableLayoutPanelEnterConnModemButtons.RowStyles.Add(new RowStyle());
			this.TableLayoutPanelEnterConnModemButtons.Size = new System.Drawing.Size(330, 35);
			this.TableLayoutPanelEnterConnModemButtons.TabIndex = 12;

			//
			// ButtonEnterConnModemConnect
			//
			this.ButtonEnterConnModemConnect.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnModemConnect.Image")));
			this.ButtonEnterConnModemConnect.Location = new System.Drawing.Point(3, 3);
			this.ButtonEnterConnModemConnect.Name = "ButtonEnterConnModemConnect";
			this.ButtonEnterConnModemConnect.Size = new System.Drawing.Size(150, 28);
			this.ButtonEnterConnModemConnect.TabIndex = 8;
			this.ButtonEnterConnModemConnect.Text = "Connect";
			this.ButtonEnterConnModemConnect.Click += new System.EventHandler(this.ButtonEnterConnModemConnect_Click);

			//
			// ButtonEnterConnModemConnectCancel
			//
			this.ButtonEnterConnModemConnectCancel.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnModemConnectCancel.Image")));
			this.ButtonEnterConnModemConnectCancel.Location = new System.Drawing.Point(169, 3);
			this.ButtonEnterConnModemConnectCancel.Name = "ButtonEnterConnModemConnectCancel";
			this.ButtonEnterConnModemConnectCancel.Size = new System.Drawing.Size(150, 28);
			this.ButtonEnterConnModemConnectCancel.TabIndex = 13;
			this.ButtonEnterConnModemConnectCancel.Text = "Cancel";
			this.ButtonEnterConnModemConnectCancel.Click += new System.EventHandler(this.ButtonEnterConnModemConnectCancel_Click);

			//
			// LabelConnModemConnectionTimeout
			//
			this.LabelConnModemConnectionTimeout.Location = new System.Drawing.Point(13, 223);
			this.LabelConnModemConnectionTimeout.Name = "LabelConnModemConnectionTimeout";
			this.LabelConnModemConnectionTimeout.Size = new System.Drawing.Size(121, 13);
			this.LabelConnModemConnectionTimeout.TabIndex = 21;
			this.LabelConnModemConnectionTimeout.Text = "Timeout [s] (connection):";

			//
			// ButtonEnterConnModemDisconnect
			//
			this.ButtonEnterConnModemDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnModemDisconnect.Image")));
			this.ButtonEnterConnModemDisconnect.Location = new System.Drawing.Point(168, 348);
			this.ButtonEnterConnModemDisconnect.Name = "ButtonEnterConnModemDisconnect";
			this.ButtonEnterConnModemDisconnect.Size = new System.Drawing.Size(150, 28);
			this.ButtonEnterConnModemDisconnect.TabIndex = 9;
			this.ButtonEnterConnModemDisconnect.Text = "Disconnect";
			this.ButtonEnterConnModemDisconnect.Click += new System.EventHandler(this.ButtonEnterConnModemDisonnect_Click);

			//
			// LabelConnModemPort
			//
			this.LabelConnModemPort.Location = new System.Drawing.Point(13, 13);
			this.LabelConnModemPort.Name = "LabelConnModemPort";
			this.LabelConnModemPort.Size = new System.Drawing.Size(24, 13);
			this.LabelConnModemPort.TabIndex = 15;
			this.LabelConnModemPort.Text = "Port:";

			//
			// TextEditConnModemNumber
			//
			this.TextEditConnModemNumber.EditValue = "";
			this.TextEditConnModemNumber.Location = new System.Drawing.Point(168, 163);
			this.TextEditConnModemNumber.Name = "TextEditConnModemNumber";
			this.TextEditConnModemNumber.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnModemNumber.TabIndex = 5;

			//
			// LabelConnModemNumber
			//
			this.LabelConnModemNumber.Location = new System.Drawing.Point(13, 163);
			this.LabelConnModemNumber.Name = "LabelConnModemNumber";
			this.LabelConnModemNumber.Size = new System.Drawing.Size(41, 13);
			this.LabelConnModemNumber.TabIndex = 17;
			this.LabelConnModemNumber.Text = "Number:";

			//
			// LabelConnModemCommunicationTimeout
			//
			this.LabelConnModemCommunicationTimeout.Location = new System.Drawing.Point(13, 253);
			this.LabelConnModemCommunicationTimeout.Name = "LabelConnModemCommunicationTimeout";
			this.LabelConnModemCommunicationTimeout.Size = new System.Drawing.Size(139, 13);
			this.LabelConnModemCommunicationTimeout.TabIndex = 19;
			this.LabelConnModemCommunicationTimeout.Text = "Timeout [s] (communication):";

			//
			// PictureBoxConnModemAsync
			//
			this.PictureBoxConnModemAsync.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.PictureBoxConnModemAsync.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxConnModemAsync.Image")));
			this.PictureBoxConnModemAsync.Location = new System.Drawing.Point(136, 319);
			this.PictureBoxConnModemAsync.Name = "PictureBoxConnModemAsync";
			this.PictureBoxConnModemAsync.Size = new System.Drawing.Size(16, 16);
			this.PictureBoxConnModemAsync.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PictureBoxConnModemAsync.TabIndex = 22;
			this.PictureBoxConnModemAsync.TabStop = false;
			this.PictureBoxConnModemAsync.Visible = false;

			//
			// CheckEditConnModemPulseDial
			//
			this.CheckEditConnModemPulseDial.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnModemPulseDial.Location = new System.Drawing.Point(168, 133);
			this.CheckEditConnModemPulseDial.Name = "CheckEditConnModemPulseDial";
			this.CheckEditConnModemPulseDial.Properties.Caption = "Pulse dial";
			this.CheckEditConnModemPulseDial.Size = new System.Drawing.Size(324, 19);
			this.CheckEditConnModemPulseDial.TabIndex = 3;

			//
			// TextEditConnModemOutsideLineNumber
			//
			this.TextEditConnModemOutsideLineNumber.EditValue = "0";
			this.TextEditConnModemOutsideLineNumber.Enabled = false;
			this.TextEditConnModemOutsideLineNumber.Location = new System.Drawing.Point(168, 103);
			this.TextEditConnModemOutsideLineNumber.Name = "TextEditConnModemOutsideLineNumber";
			this.TextEditConnModemOutsideLineNumber.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnModemOutsideLineNumber.TabIndex = 2;

			//
			// LabelConnModemOutsideLineNumber
			//
			this.LabelConnModemOutsideLineNumber.Location = new System.Drawing.Point(13, 103);
			this.LabelConnModemOutsideLineNumber.Name = "LabelConnModemOutsideLineNumber";
			this.LabelConnModemOutsideLineNumber.Size = new System.Drawing.Size(99, 13);
			this.LabelConnModemOutsideLineNumber.TabIndex = 17;
			this.LabelConnModemOutsideLineNumber.Text = "Outside line number:";

			//
			// CheckEditConnModemGetOutsideLine
			//
			this.CheckEditConnModemGetOutsideLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnModemGetOutsideLine.Location = new System.Drawing.Point(168, 73);
			this.CheckEditConnModemGetOutsideLine.Name = "CheckEditConnModemGetOutsideLine";
			this.CheckEditConnModemGetOutsideLine.Properties.Caption = "Get outside line";
			this.CheckEditConnModemGetOutsideLine.Size = new System.Drawing.Size(324, 19);
			this.CheckEditConnModemGetOutsideLine.TabIndex = 1;
			this.CheckEditConnModemGetOutsideLine.CheckStateChanged += new System.EventHandler(this.CheckEditConnModemGetOutsideLine_CheckStateChanged);

			#endregion

			#region TCP/IP

			//
			// TabPageEnterConnTcpip
			//
			this.TabPageEnterConnTcpip.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(245)), ((System.Byte)(241)));
			this.TabPageEnterConnTcpip.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageEnterConnTcpip.Controls.Add(this.TableLayoutPanelEnterConnTcpip);
			this.TabPageEnterConnTcpip.Name = "TabPageEnterConnTcpip";
			this.TabPageEnterConnTcpip.Size = new System.Drawing.Size(565, 397);
			this.TabPageEnterConnTcpip.Text = "TCP/IP";

			//
			// TableLayoutPanelEnterConnTcpip
			//
			this.TableLayoutPanelEnterConnTcpip.AutoSize = true;
			this.TableLayoutPanelEnterConnTcpip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelEnterConnTcpip.ColumnCount = 5;
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.ComboBoxConnTcpipCommunicationTimeout, 3, 5);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.CheckEditConnTcpipStandardSettings, 3, 2);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.ComboBoxConnTcpipConnectionTimeout, 3, 4);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipPort, 1, 3);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.TextEditConnTcpipPort, 3, 3);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipConnectionTimeout, 1, 4);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.ButtonEnterConnTcpipDisconnect, 3, 7);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipIP, 1, 1);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipCommunicationTimeout, 1, 5);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.TextEditConnTcpipIP, 3, 1);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.ButtonEnterConnTcpipConnect, 3, 6);
			this.TableLayoutPanelEnterConnTcpip.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelEnterConnTcpip.Name = "TableLayoutPanelEnterConnTcpip";
			this.TableLayoutPanelEnterConnTcpip.RowCount = 9;
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelEnterConnTcpip.Size = new System.Drawing.Size(331, 240);
			this.TableLayoutPanelEnterConnTcpip.TabIndex = 2;

			//
			// ComboBoxConnTcpipCommunicationTimeout
			//
			this.ComboBoxConnTcpipCommunicationTimeout.Location = new System.Drawing.Point(168, 133);
			this.ComboBoxConnTcpipCommunicationTimeout.Name = "ComboBoxConnTcpipCommunicationTimeout";
			this.ComboBoxConnTcpipCommunicationTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnTcpipCommunicationTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnTcpipCommunicationTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnTcpipCommunicationTimeout.TabIndex = 7;

			//
			// CheckEditConnTcpipStandardSettings
			//
			this.CheckEditConnTcpipStandardSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnTcpipStandardSettings.Location = new System.Drawing.Point(168, 43);
			this.CheckEditConnTcpipStandardSettings.Name = "CheckEditConnTcpipStandardSettings";
			this.CheckEditConnTcpipStandardSettings.Properties.Caption = "Standard settings";
			this.CheckEditConnTcpipStandardSettings.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnTcpipStandardSettings.TabIndex = 3;
			this.CheckEditConnTcpipStandardSettings.CheckStateChanged += new System.EventHandler(this.CheckEditConnTcpipStandardSettings_CheckStateChanged);

			//
			// ComboBoxConnTcpipConnectionTimeout
			//
			this.ComboBoxConnTcpipConnectionTimeout.Location = new System.Drawing.Point(168, 103);
			this.ComboBoxConnTcpipConnectionTimeout.Name = "ComboBoxConnTcpipConnectionTimeout";
			this.ComboBoxConnTcpipConnectionTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnTcpipConnectionTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnTcpipConnectionTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnTcpipConnectionTimeout.TabIndex = 6;

			//
			// LabelConnTcpipPort
			//
			this.LabelConnTcpipPort.Location = new System.Drawing.Point(13, 73);
			this.LabelConnTcpipPort.Name = "LabelConnTcpipPort";
			this.LabelConnTcpipPort.Size = new System.Drawing.Size(24, 13);
			this.LabelConnTcpipPort.TabIndex = 16;
			this.LabelConnTcpipPort.Text = "Port:";

			//
			// TextEditConnTcpipPort
			//
			this.TextEditConnTcpipPort.EditValue = "";
			this.TextEditConnTcpipPort.Location = new System.Drawing.Point(168, 73);
			this.TextEditConnTcpipPort.Name = "TextEditConnTcpipPort";
			this.TextEditConnTcpipPort.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnTcpipPort.TabIndex = 5;

			//
			// LabelConnTcpipConnectionTimeout
			//
			this.LabelConnTcpipConnectionTimeout.Location = new System.Drawing.Point(13, 103);
			this.LabelConnTcpipConnectionTimeout.Name = "LabelConnTcpipConnectionTimeout";
			this.LabelConnTcpipConnectionTimeout.Size = new System.Drawing.Size(121, 13);
			this.LabelConnTcpipConnectionTimeout.TabIndex = 21;
			this.LabelConnTcpipConnectionTimeout.Text = "Timeout [s] (connection):";

			//
			// ButtonEnterConnTcpipDisconnect
			//
			this.ButtonEnterConnTcpipDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnTcpipDisconnect.Image")));
			this.ButtonEnterConnTcpipDisconnect.Location = new System.Drawing.Point(168, 198);
			this.ButtonEnterConnTcpipDisconnect.Name = "ButtonEnterConnTcpipDisconnect";
			this.ButtonEnterConnTcpipDisconnect.Size = new System.Drawing.Size(150, 28);
			this.ButtonEnterConnTcpipDisconnect.TabIndex = 9;
			this.ButtonEnterConnTcpipDisconnect.Text = "Disconnect";
			this.ButtonEnterConnTcpipDisconnect.Click += new System.EventHandler(this.ButtonEnterConnTcpipDisconnect_Click);

			//
			// LabelConnTcpipIP
			//
			this.LabelConnTcpipIP.Location = new System.Drawing.Point(13, 13);
			this.LabelConnTcpipIP.Name = "LabelConnTcpipIP";
			this.LabelConnTcpipIP.Size = new System.Drawing.Size(14, 13);
			this.LabelConnTcpipIP.TabIndex = 15;
			this.LabelConnTcpipIP.Text = "IP:";

			//
			// LabelConnTcpipCommunicationTimeout
			//
			this.LabelConnTcpipCommunicationTimeout.Location = new System.Drawing.Point(13, 133);
			this.LabelConnTcpipCommunicationTimeout.Name = "LabelConnTcpipCommunicationTimeout";
			this.LabelConnTcpipCommunicationTimeout.Size = new System.Drawing.Size(139, 13);
			this.LabelConnTcpipCommunicationTimeout.TabIndex = 19;
			this.LabelConnTcpipCommunicationTimeout.Text = "Timeout [s] (communication):";

			//
			// TextEditConnTcpipIP
			//
			this.TextEditConnTcpipIP.EditValue = "";
			this.TextEditConnTcpipIP.Location = new System.Drawing.Point(168, 13);
			this.TextEditConnTcpipIP.Name = "TextEditConnTcpipIP";
			this.TextEditConnTcpipIP.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnTcpipIP.TabIndex = 4;

			//
			// ButtonEnterConnTcpipConnect
			//
			this.ButtonEnterConnTcpipConnect.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEnterConnTcpipConnect.Image")));
			this.ButtonEnterConnTcpipConnect.Location = new System.Drawing.Point(168, 163);
			this.ButtonEnterConnTcpipConnect.Name = "ButtonEnterConnTcpipConnect";
			this.ButtonEnterConnTcpipConnect.Size = new System.Drawing.Size(150, 28);
			this.ButtonEnterConnTcpipConnect.TabIndex = 8;
			this.ButtonEnterConnTcpipConnect.Text = "Connect";
			this.ButtonEnterConnTcpipConnect.Click += new System.EventHandler(this.ButtonEnterConnTcpipConnect_Click);

			#endregion

			#endregion

			#region Information

			//
			// TabPageInfo
			//
			this.TabPageInfo.Controls.Add(this.ScrollContainerInfo);
			this.TabPageInfo.Name = "TabPageInfo";
			this.TabPageInfo.Size = new System.Drawing.Size(735, 575);
			this.TabPageInfo.Text = "Info";

			//
			// ScrollContainerInfo
			//
			this.ScrollContainerInfo.Controls.Add(this.MemoEditInfo);
			this.ScrollContainerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerInfo.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerInfo.Location = new System.Drawing.Point(0, 0);
			this.ScrollContainerInfo.Name = "ScrollContainerInfo";
			this.ScrollContainerInfo.Padding = new Padding(10);
			this.ScrollContainerInfo.Size = new System.Drawing.Size(735, 575);
			this.ScrollContainerInfo.TabIndex = 13;
			this.ScrollContainerInfo.TabStop = false;

			//
			// MemoEditInfo
			//
			this.MemoEditInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MemoEditInfo.EditValue = "Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info Info ";
			this.MemoEditInfo.Location = new System.Drawing.Point(10, 10);
			this.MemoEditInfo.Name = "MemoEditInfo";
			this.MemoEditInfo.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.MemoEditInfo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
			this.MemoEditInfo.Properties.Appearance.Options.UseBackColor = true;
			this.MemoEditInfo.Properties.Appearance.Options.UseFont = true;
			this.MemoEditInfo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.MemoEditInfo.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.MemoEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.MemoEditInfo.Properties.ReadOnly = true;
			this.MemoEditInfo.Properties.ScrollBars = ScrollBars.None;
			this.MemoEditInfo.Size = new System.Drawing.Size(715, 555);
			this.MemoEditInfo.TabIndex = 0;
			#endregion Info
			

			#region Geräteinformation

			//
			// TabPageDeviceInfo
			//
			this.TabPageDeviceInfo.AutoScroll = true;
			this.TabPageDeviceInfo.Controls.Add(this.ScrollContainerDeviceInformation);
			this.TabPageDeviceInfo.Name = "TabPageDeviceInfo";
			this.TabPageDeviceInfo.Size = new System.Drawing.Size(735, 575);
			this.TabPageDeviceInfo.Text = "DeviceInfo";

			//
			// ScrollContainerDeviceInformation
			//
			this.ScrollContainerDeviceInformation.Controls.Add(this.TableLayoutPanelDeviceInfo);
			this.ScrollContainerDeviceInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerDeviceInformation.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerDeviceInformation.Location = new System.Drawing.Point(0, 0);
			this.ScrollContainerDeviceInformation.Name = "ScrollContainerDeviceInformation";
			this.ScrollContainerDeviceInformation.Size = new System.Drawing.Size(735, 575);
			this.ScrollContainerDeviceInformation.TabIndex = 0;
			this.ScrollContainerDeviceInformation.TabStop = false;

			//
			// TableLayoutPanelDeviceInfo
			//
			this.TableLayoutPanelDeviceInfo.AutoSize = true;
			this.TableLayoutPanelDeviceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelDeviceInfo.ColumnCount = 3;
			this.TableLayoutPanelDeviceInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfo.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelDeviceInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfo.Controls.Add(this.ButtonDeviceCopyDataToDeviceManagement, 1, 4);
			this.TableLayoutPanelDeviceInfo.Controls.Add(this.ButtonDeviceAddToDeviceManagement, 1, 3);
			this.TableLayoutPanelDeviceInfo.Controls.Add(this.TabControlDeviceInfo, 1, 1);
			this.TableLayoutPanelDeviceInfo.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelDeviceInfo.Name = "TableLayoutPanelDeviceInfo";
			this.TableLayoutPanelDeviceInfo.RowCount = 5;
			this.TableLayoutPanelDeviceInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfo.RowStyles.Add(new RowStyle());
			this.TableLayoutPanelDeviceInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
			this.TableLayoutPanelDeviceInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
			this.TableLayoutPanelDeviceInfo.Size = new System.Drawing.Size(326, 256);
			this.TableLayoutPanelDeviceInfo.TabIndex = 2;

			//
			// ButtonDeviceCopyDataToDeviceManagement
			//
			this.ButtonDeviceCopyDataToDeviceManagement.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceCopyDataToDeviceManagement.Image")));
			this.ButtonDeviceCopyDataToDeviceManagement.Location = new System.Drawing.Point(13, 224);
			this.ButtonDeviceCopyDataToDeviceManagement.Name = "ButtonDeviceCopyDataToDeviceManagement";
			this.ButtonDeviceCopyDataToDeviceManagement.Size = new System.Drawing.Size(300, 28);
			this.ButtonDeviceCopyDataToDeviceManagement.TabIndex = 3;
			this.ButtonDeviceCopyDataToDeviceManagement.Text = "Copy connection data to device management";
			this.ButtonDeviceCopyDataToDeviceManagement.Click += new System.EventHandler(this.ButtonDeviceCopyDataToDeviceManagement_Click);

			//
			// ButtonDeviceAddToDeviceManagement
			//
			this.ButtonDeviceAddToDeviceManagement.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceAddToDeviceManagement.Image")));
			this.ButtonDeviceAddToDeviceManagement.Location = new System.Drawing.Point(13, 189);
			this.ButtonDeviceAddToDeviceManagement.Name = "ButtonDeviceAddToDeviceManagement";
			this.ButtonDeviceAddToDeviceManagement.Size = new System.Drawing.Size(300, 28);
			this.ButtonDeviceAddToDeviceManagement.TabIndex = 4;
			this.ButtonDeviceAddToDeviceManagement.Text = "Add to device management";
			this.ButtonDeviceAddToDeviceManagement.Click += new System.EventHandler(this.ButtonDeviceAddToDeviceManagement_Click);

			//
			// TabControlDeviceInfo
			//
			this.TabControlDeviceInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.TabControlDeviceInfo.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.TabControlDeviceInfo.Location = new System.Drawing.Point(13, 13);
			this.TabControlDeviceInfo.Name = "TabControlDeviceInfo";
			this.TabControlDeviceInfo.PaintStyleName = "Office2003";
			this.TabControlDeviceInfo.SelectedTabPage = this.TabPageDeviceInfoDeviceIdentification;
			this.TabControlDeviceInfo.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this.TabControlDeviceInfo.Size = new System.Drawing.Size(300, 160);
			this.TabControlDeviceInfo.TabIndex = 0;
			this.TabControlDeviceInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.TabPageDeviceInfoDeviceIdentification,
			this.TabPageDeviceInfoProtocol});

			//
			// TabPageDeviceInfoDeviceIdentification
			//
			this.TabPageDeviceInfoDeviceIdentification.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(245)), ((System.Byte)(241)));
			this.TabPageDeviceInfoDeviceIdentification.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageDeviceInfoDeviceIdentification.Controls.Add(this.TableLayoutPanelDeviceInfoDeviceIdentification);
			this.TabPageDeviceInfoDeviceIdentification.Name = "TabPageDeviceInfoDeviceIdentification";
			this.TabPageDeviceInfoDeviceIdentification.Size = new System.Drawing.Size(294, 132);
			this.TabPageDeviceInfoDeviceIdentification.Text = "Device identification";

			//
			// TableLayoutPanelDeviceInfoDeviceIdentification
			//
			this.TableLayoutPanelDeviceInfoDeviceIdentification.AutoSize = true;
			this.TableLayoutPanelDeviceInfoDeviceIdentification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelDeviceInfoDeviceIdentification.ColumnCount = 5;
			this.TableLayoutPanelDeviceInfoDeviceIdentification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelDeviceInfoDeviceIdentification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelDeviceInfoDeviceIdentification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.TextEditDeviceInfoFirmwareRevision, 3, 4);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.TextEditDeviceInfoFirmwareId, 3, 3);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.TextEditDeviceInfoSerialNumber, 3, 2);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.TextEditDeviceInfoDeviceId, 3, 1);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.LabelDeviceInfoDeviceId, 1, 1);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.LabelDeviceInfoSerialNumber, 1, 2);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.LabelDeviceInfoFirmwareId, 1, 3);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Controls.Add(this.LabelDeviceInfoFirmwareRevision, 1, 4);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Name = "TableLayoutPanelDeviceInfoDeviceIdentification";
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowCount = 6;
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			this.TableLayoutPanelDeviceInfoDeviceIdentification.Size = new System.Drawing.Size(230, 140);
			this.TableLayoutPanelDeviceInfoDeviceIdentification.TabIndex = 0;

			//
			// TextEditDeviceInfoFirmwareRevision
			//
			this.TextEditDeviceInfoFirmwareRevision.Location = new System.Drawing.Point(117, 103);
			this.TextEditDeviceInfoFirmwareRevision.Name = "TextEditDeviceInfoFirmwareRevision";
			this.TextEditDeviceInfoFirmwareRevision.Properties.ReadOnly = true;
			this.TextEditDeviceInfoFirmwareRevision.Size = new System.Drawing.Size(100, 20);
			this.TextEditDeviceInfoFirmwareRevision.TabIndex = 14;

			//
			// TextEditDeviceInfoFirmwareId
			//
			this.TextEditDeviceInfoFirmwareId.Location = new System.Drawing.Point(117, 73);
			this.TextEditDeviceInfoFirmwareId.Name = "TextEditDeviceInfoFirmwareId";
			this.TextEditDeviceInfoFirmwareId.Properties.ReadOnly = true;
			this.TextEditDeviceInfoFirmwareId.Size = new System.Drawing.Size(100, 20);
			this.TextEditDeviceInfoFirmwareId.TabIndex = 14;

			//
			// TextEditDeviceInfoSerialNumber
			//
			this.TextEditDeviceInfoSerialNumber.Location = new System.Drawing.Point(117, 43);
			this.TextEditDeviceInfoSerialNumber.Name = "TextEditDeviceInfoSerialNumber";
			this.TextEditDeviceInfoSerialNumber.Properties.ReadOnly = true;
			this.TextEditDeviceInfoSerialNumber.Size = new System.Drawing.Size(100, 20);
			this.TextEditDeviceInfoSerialNumber.TabIndex = 14;

			//
			// TextEditDeviceInfoDeviceId
			//
			this.TextEditDeviceInfoDeviceId.Location = new System.Drawing.Point(117, 13);
			this.TextEditDeviceInfoDeviceId.Name = "TextEditDeviceInfoDeviceId";
			this.TextEditDeviceInfoDeviceId.Properties.ReadOnly = true;
			this.TextEditDeviceInfoDeviceId.Size = new System.Drawing.Size(100, 20);
			this.TextEditDeviceInfoDeviceId.TabIndex = 13;

			//
			// LabelDeviceInfoDeviceId
			//
			this.LabelDeviceInfoDeviceId.Location = new System.Drawing.Point(13, 13);
			this.LabelDeviceInfoDeviceId.Name = "LabelDeviceInfoDeviceId";
			this.LabelDeviceInfoDeviceId.Size = new System.Drawing.Size(50, 13);
			this.LabelDeviceInfoDeviceId.TabIndex = 15;
			this.LabelDeviceInfoDeviceId.Text = "Device ID:";

			//
			// LabelDeviceInfoSerialNumber
			//
			this.LabelDeviceInfoSerialNumber.Location = new System.Drawing.Point(13, 43);
			this.LabelDeviceInfoSerialNumber.Name = "LabelDeviceInfoSerialNumber";
			this.LabelDeviceInfoSerialNumber.Size = new System.Drawing.Size(69, 13);
			this.LabelDeviceInfoSerialNumber.TabIndex = 16;
			this.LabelDeviceInfoSerialNumber.Text = "Serial number:";

			//
			// LabelDeviceInfoFirmwareId
			//
			this.LabelDeviceInfoFirmwareId.Location = new System.Drawing.Point(13, 73);
			this.LabelDeviceInfoFirmwareId.Name = "LabelDeviceInfoFirmwareId";
			this.LabelDeviceInfoFirmwareId.Size = new System.Drawing.Size(62, 13);
			this.LabelDeviceInfoFirmwareId.TabIndex = 17;
			this.LabelDeviceInfoFirmwareId.Text = "Firmware ID:";

			//
			// LabelDeviceInfoFirmwareRevision
			//
			this.LabelDeviceInfoFirmwareRevision.Location = new System.Drawing.Point(13, 103);
			this.LabelDeviceInfoFirmwareRevision.Name = "LabelDeviceInfoFirmwareRevision";
			this.LabelDeviceInfoFirmwareRevision.Size = new System.Drawing.Size(88, 13);
			this.LabelDeviceInfoFirmwareRevision.TabIndex = 18;
			this.LabelDeviceInfoFirmwareRevision.Text = "Firmware revision:";

			//
			// TabPageDeviceInfoProtocol
			//
			this.TabPageDeviceInfoProtocol.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(245)), ((System.Byte)(241)));
			this.TabPageDeviceInfoProtocol.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageDeviceInfoProtocol.Controls.Add(this.TableLayoutPanelDeviceInfoProtocol);
			this.TabPageDeviceInfoProtocol.Name = "TabPageDeviceInfoProtocol";
			this.TabPageDeviceInfoProtocol.Size = new System.Drawing.Size(294, 132);
			this.TabPageDeviceInfoProtocol.Text = "Protocol";

			//
			// TableLayoutPanelDeviceInfoProtocol
			//
			this.TableLayoutPanelDeviceInfoProtocol.AutoSize = true;
			this.TableLayoutPanelDeviceInfoProtocol.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelDeviceInfoProtocol.ColumnCount = 5;
			this.TableLayoutPanelDeviceInfoProtocol.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoProtocol.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelDeviceInfoProtocol.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoProtocol.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelDeviceInfoProtocol.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoProtocol.Controls.Add(this.TextEditDeviceInfoProtocolMaxLength, 3, 2);
			this.TableLayoutPanelDeviceInfoProtocol.Controls.Add(this.TextEditDeviceInfoProtocolVersion, 3, 1);
			this.TableLayoutPanelDeviceInfoProtocol.Controls.Add(this.LabelDeviceInfoProtocolVersion, 1, 1);
			this.TableLayoutPanelDeviceInfoProtocol.Controls.Add(this.LabelDeviceInfoProtocolMaxLength, 1, 2);
			this.TableLayoutPanelDeviceInfoProtocol.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelDeviceInfoProtocol.Name = "TableLayoutPanelDeviceInfoProtocol";
			this.TableLayoutPanelDeviceInfoProtocol.RowCount = 4;
			this.TableLayoutPanelDeviceInfoProtocol.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoProtocol.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelDeviceInfoProtocol.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelDeviceInfoProtocol.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelDeviceInfoProtocol.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			this.TableLayoutPanelDeviceInfoProtocol.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			this.TableLayoutPanelDeviceInfoProtocol.Size = new System.Drawing.Size(223, 80);
			this.TableLayoutPanelDeviceInfoProtocol.TabIndex = 11;

			//
			// TextEditDeviceInfoProtocolMaxLength
			//
			this.TextEditDeviceInfoProtocolMaxLength.Location = new System.Drawing.Point(110, 43);
			this.TextEditDeviceInfoProtocolMaxLength.Name = "TextEditDeviceInfoProtocolMaxLength";
			this.TextEditDeviceInfoProtocolMaxLength.Properties.ReadOnly = true;
			this.TextEditDeviceInfoProtocolMaxLength.Size = new System.Drawing.Size(100, 20);
			this.TextEditDeviceInfoProtocolMaxLength.TabIndex = 14;

			//
			// TextEditDeviceInfoProtocolVersion
			//
			this.TextEditDeviceInfoProtocolVersion.Location = new System.Drawing.Point(110, 13);
			this.TextEditDeviceInfoProtocolVersion.Name = "TextEditDeviceInfoProtocolVersion";
			this.TextEditDeviceInfoProtocolVersion.Properties.ReadOnly = true;
			this.TextEditDeviceInfoProtocolVersion.Size = new System.Drawing.Size(100, 20);
			this.TextEditDeviceInfoProtocolVersion.TabIndex = 13;

			//
			// LabelDeviceInfoProtocolVersion
			//
			this.LabelDeviceInfoProtocolVersion.Location = new System.Drawing.Point(13, 13);
			this.LabelDeviceInfoProtocolVersion.Name = "LabelDeviceInfoProtocolVersion";
			this.LabelDeviceInfoProtocolVersion.Size = new System.Drawing.Size(81, 13);
			this.LabelDeviceInfoProtocolVersion.TabIndex = 15;
			this.LabelDeviceInfoProtocolVersion.Text = "Protocol version:";

			//
			// LabelDeviceInfoProtocolMaxLength
			//
			this.LabelDeviceInfoProtocolMaxLength.Location = new System.Drawing.Point(13, 43);
			this.LabelDeviceInfoProtocolMaxLength.Name = "LabelDeviceInfoProtocolMaxLength";
			this.LabelDeviceInfoProtocolMaxLength.Size = new System.Drawing.Size(76, 13);
			this.LabelDeviceInfoProtocolMaxLength.TabIndex = 16;
			this.LabelDeviceInfoProtocolMaxLength.Text = "Protocol length:";
			#endregion

			#region Anmeldung

			//
			// TabPageLogin
			//
			this.TabPageLogin.Controls.Add(this.ScrollContainerLogin);
			this.TabPageLogin.Name = "TabPageLogin";
			this.TabPageLogin.Size = new System.Drawing.Size(735, 575);
			this.TabPageLogin.Text = "Login";

			//
			// ScrollContainerLogin
			//
			this.ScrollContainerLogin.Controls.Add(this.TableLayoutPanelLogin);
			this.ScrollContainerLogin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerLogin.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerLogin.Location = new System.Drawing.Point(0, 0);
			this.ScrollContainerLogin.Name = "ScrollContainerLogin";
			this.ScrollContainerLogin.Size = new System.Drawing.Size(735, 575);
			this.ScrollContainerLogin.TabIndex = 11;
			this.ScrollContainerLogin.TabStop = false;

			//
			// TableLayoutPanelLogin
			//
			this.TableLayoutPanelLogin.AutoSize = true;
			this.TableLayoutPanelLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelLogin.ColumnCount = 5;
			this.TableLayoutPanelLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelLogin.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelLogin.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelLogin.Controls.Add(this.TextEditPassword, 3, 2);
			this.TableLayoutPanelLogin.Controls.Add(this.LabelPassword, 1, 2);
			this.TableLayoutPanelLogin.Controls.Add(this.ComboBoxAccessLevel, 3, 1);
			this.TableLayoutPanelLogin.Controls.Add(this.LabelAccessLevel, 1, 1);
			this.TableLayoutPanelLogin.Controls.Add(this.PanelLoginButton, 3, 3);
			this.TableLayoutPanelLogin.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelLogin.Name = "TableLayoutPanelLogin";
			this.TableLayoutPanelLogin.RowCount = 5;
			this.TableLayoutPanelLogin.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelLogin.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelLogin.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			this.TableLayoutPanelLogin.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
			this.TableLayoutPanelLogin.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelLogin.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			this.TableLayoutPanelLogin.Size = new System.Drawing.Size(304, 115);
			this.TableLayoutPanelLogin.TabIndex = 0;

			//
			// TextEditPassword
			//
			this.TextEditPassword.Location = new System.Drawing.Point(91, 43);
			this.TextEditPassword.Name = "TextEditPassword";
			this.TextEditPassword.Properties.PasswordChar = '*';
			this.TextEditPassword.Size = new System.Drawing.Size(200, 20);
			this.TextEditPassword.TabIndex = 1;
			this.TextEditPassword.Enter += new System.EventHandler(this.TextEditPassword_Enter);
			this.TextEditPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextEditPassword_KeyDown);

			//
			// LabelPassword
			//
			this.LabelPassword.Location = new System.Drawing.Point(13, 43);
			this.LabelPassword.Name = "LabelPassword";
			this.LabelPassword.Size = new System.Drawing.Size(50, 13);
			this.LabelPassword.TabIndex = 7;
			this.LabelPassword.Text = "Password:";

			//
			// ComboBoxAccessLevel
			//
			this.ComboBoxAccessLevel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ComboBoxAccessLevel.Location = new System.Drawing.Point(91, 13);
			this.ComboBoxAccessLevel.Name = "ComboBoxAccessLevel";
			this.ComboBoxAccessLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxAccessLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxAccessLevel.Size = new System.Drawing.Size(200, 20);
			this.ComboBoxAccessLevel.TabIndex = 0;
			this.ComboBoxAccessLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAccessLevel_SelectedIndexChanged);

			//
			// LabelAccessLevel
			//
			this.LabelAccessLevel.Location = new System.Drawing.Point(13, 13);
			this.LabelAccessLevel.Name = "LabelAccessLevel";
			this.LabelAccessLevel.Size = new System.Drawing.Size(62, 13);
			this.LabelAccessLevel.TabIndex = 6;
			this.LabelAccessLevel.Text = "Access level:";

			//
			// PanelLoginButton
			//
			this.PanelLoginButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelLoginButton.Controls.Add(this.ButtonLogout);
			this.PanelLoginButton.Controls.Add(this.ButtonLogin);
			this.PanelLoginButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelLoginButton.Location = new System.Drawing.Point(88, 70);
			this.PanelLoginButton.Margin = new Padding(0);
			this.PanelLoginButton.Name = "PanelLoginButton";
			this.PanelLoginButton.Size = new System.Drawing.Size(206, 35);
			this.PanelLoginButton.TabIndex = 10;

			//
			// ButtonLogout
			//
			this.ButtonLogout.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLogout.Image")));
			this.ButtonLogout.Location = new System.Drawing.Point(116, 0);
			this.ButtonLogout.Name = "ButtonLogout";
			this.ButtonLogout.Size = new System.Drawing.Size(90, 28);
			this.ButtonLogout.TabIndex = 1;
			this.ButtonLogout.Text = "Logout";
			this.ButtonLogout.Click += new System.EventHandler(this.ButtonLogout_Click);

			//
			// ButtonLogin
			//
			this.ButtonLogin.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLogin.Image")));
			this.ButtonLogin.Location = new System.Drawing.Point(0, 0);
			this.ButtonLogin.Name = "ButtonLogin";
			this.ButtonLogin.Size = new System.Drawing.Size(90, 28);
			this.ButtonLogin.TabIndex = 0;
			this.ButtonLogin.Text = "Login";
			this.ButtonLogin.Click += new System.EventHandler(this.ButtonLogin_Click);

			#endregion

			#region Eigener Upload
			//
			// TabPageUploadGeneric
			//
			this.TabPageUploadGeneric.Controls.Add(this.ScrollContainerUploadGeneric);
			this.TabPageUploadGeneric.Name = "TabPageUploadGeneric";
			this.TabPageUploadGeneric.Size = new System.Drawing.Size(735, 575);
			this.TabPageUploadGeneric.Text = "UploadGeneric";

			//
			// ScrollContainerUploadGeneric
			//
			this.ScrollContainerUploadGeneric.Controls.Add(this.TableLayoutPanelUploadGeneric);
			this.ScrollContainerUploadGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerUploadGeneric.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerUploadGeneric.Location = new System.Drawing.Point(0, 0);
			this.ScrollContainerUploadGeneric.Name = "ScrollContainerUploadGeneric";
			this.ScrollContainerUploadGeneric.Size = new System.Drawing.Size(735, 575);
			this.ScrollContainerUploadGeneric.TabIndex = 12;
			this.ScrollContainerUploadGeneric.TabStop = false;

			//
			// TableLayoutPanelUploadGeneric
			//
			this.TableLayoutPanelUploadGeneric.AutoSize = true;
			this.TableLayoutPanelUploadGeneric.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelUploadGeneric.ColumnCount = 5;
			this.TableLayoutPanelUploadGeneric.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelUploadGeneric.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelUploadGeneric.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelUploadGeneric.ColumnStyles.Add(new ColumnStyle());
			this.TableLayoutPanelUploadGeneric.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelUploadGeneric.Controls.Add(this.ButtonCancelUploadGeneric, 3, 1);
			this.TableLayoutPanelUploadGeneric.Controls.Add(this.ButtonStartUploadGeneric, 1, 1);
			this.TableLayoutPanelUploadGeneric.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelUploadGeneric.Name = "TableLayoutPanelUploadGeneric";
			this.TableLayoutPanelUploadGeneric.RowCount = 3;
			this.TableLayoutPanelUploadGeneric.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelUploadGeneric.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
			this.TableLayoutPanelUploadGeneric.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			this.TableLayoutPanelUploadGeneric.Size = new System.Drawing.Size(342, 55);
			this.TableLayoutPanelUploadGeneric.TabIndex = 0;

			//
			// ButtonCancelUploadGeneric
			//
			this.ButtonCancelUploadGeneric.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelUploadGeneric.Image")));
			this.ButtonCancelUploadGeneric.Location = new System.Drawing.Point(179, 13);
			this.ButtonCancelUploadGeneric.Name = "ButtonCancelUploadGeneric";
			#endregion

		}
		#endregion
	}
}
