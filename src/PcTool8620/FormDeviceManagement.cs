/*
 * Shows the global device list as a flat tree beside a tabbed detail panel, and lets the user add,
 * delete and edit devices and save, import or restore the device file. Selection flows from the
 * focused tree row into m_SelectedDevice, and UpdateSelectedDeviceDataView copies that device's
 * fields into the controls. Edit builds the working copy m_EditDevice. While m_EditActive is true,
 * every data change handler writes into that copy, and Apply copies it back and updates the tree
 * row in place. A 200 ms timer calls UpdateGuiElements, which derives button states and read-only
 * flags from edit mode, access level and the file state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
	/// <summary>
	/// The form registers itself in GlobalData.I.DeviceManagement when constructed and unregisters
	/// when closed. Its public members UpdateView, SelectDevice, SelectFirstNode, SelectLastNode,
	/// AddDevice with a FormDeviceAccess, CopyDeviceConnectionData and EditActive are the entry
	/// points reachable through that reference.
	/// </summary>
	public class FormDeviceManagement : FormMdiChildBase
	{
		/// <summary>
		/// Device whose data fills the detail panel. It is null when nothing is focused, and the
		/// next timer tick then hides GroupControlDevice. Every selection path resets it to null
		/// first and sets it only when the focused row's Tag is an MxDeviceManagementDevice.
		/// </summary>
		MxDeviceManagementDevice m_SelectedDevice;
		/// <summary>
		/// True from Edit until Apply or Cancel. While it is true the tree is disabled so the
		/// selection cannot move, and the change handlers copy control values into m_EditDevice.
		/// </summary>
		bool m_EditActive;
		/// <summary>
		/// Working copy being edited; it is null outside edit mode. Its Changed flag is reset on
		/// Edit and decides whether Apply is enabled and whether Apply marks the device file as
		/// changed.
		/// </summary>
		MxDeviceManagementDevice m_EditDevice;

		private Bar BarMenu;
		private RepositoryItemComboBox RepositoryItemComboBoxCustomViewDesignerChart;
		private StandaloneBarDockControl StandaloneBarDockControl;
		private BarAndDockingController BarAndDockingController;
		private BarManager BarManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem BarButtonDeviceManagementSave;
		private BarButtonItem BarButtonDeviceManagementImport;
		private BarButtonItem BarButtonDeviceManagementRestore;
		private XtraScrollableControl ScrollContainerMain;
		private GroupControl GroupControlDevice;
		private GroupControl GroupControlDeviceList;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelDeviceListButtons;
		private SimpleButton ButtonDeviceAdd;
		private SimpleButton ButtonDeviceDelete;
		private TreeList TreeListDevices;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDeviceID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnSerialNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnLocation;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnComment;
		private SimpleButton ButtonDeviceApply;
		private SimpleButton ButtonDeviceEdit;
		private SimpleButton ButtonDeviceCancelEdit;
		private DevExpress.XtraTab.XtraTabControl TabControlDevice;
		private DevExpress.XtraTab.XtraTabPage TabPageDeviceMasterData;
		private DevExpress.XtraTab.XtraTabPage TabPageDeviceConnections;
		private DevExpress.XtraEditors.PanelControl PanelDeviceMasterData;
		private DevExpress.XtraEditors.PanelControl PanelDeviceConnections;
		private DevExpress.XtraTab.XtraTabControl TabControlEnterConn;
		private DevExpress.XtraTab.XtraTabPage TabPageEnterConnSerial;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnSerial;
		private LabelControl LabelConnSerialCommunicationTimeout;
		private CheckEdit CheckEditConnSerialStandardSettings;
		private LabelControl LabelConnSerialBaudRate;
		private LabelControl LabelConnSerialStopBits;
		private LabelControl LabelConnSerialParity;
		private LabelControl LabelConnSerialFlowControl;
		private DevExpress.XtraTab.XtraTabPage TabPageEnterConnModem;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnModem;
		private CheckEdit CheckEditConnModemStandardSettings;
		private LabelControl LabelConnModemConnectionTimeout;
		private TextEdit TextEditConnModemNumber;
		private LabelControl LabelConnModemNumber;
		private LabelControl LabelConnModemCommunicationTimeout;
		private DevExpress.XtraTab.XtraTabPage TabPageEnterConnTcpip;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelEnterConnTcpip;
		private CheckEdit CheckEditConnTcpipStandardSettings;
		private LabelControl LabelConnTcpipPort;
		private TextEdit TextEditConnTcpipPort;
		private LabelControl LabelConnTcpipConnectionTimeout;
		private LabelControl LabelConnTcpipIP;
		private LabelControl LabelConnTcpipCommunicationTimeout;
		private TextEdit TextEditConnTcpipIP;
		private DevExpress.XtraTab.XtraTabPage TabPageDeviceLogin;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelMasterData;
		private LabelControl LabelMasterDataName;
		private TextEdit TextEditMasterDataName;
		private LabelControl LabelMasterDataLocation;
		private LabelControl LabelMasterDataDeviceID;
		private LabelControl LabelMasterDataComment;
		private TextEdit TextEditMasterDataDeviceID;
		private DevExpress.XtraEditors.PanelControl PanelDeviceLogin;
		private LabelControl LabelMasterDataSerialNumber;
		private TextEdit TextEditMasterDataLocation;
		private TextEdit TextEditMasterDataSerialNumber;
		private CheckEdit CheckEditConnSerialEnabled;
		private CheckEdit CheckEditConnTcpipEnabled;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelLogin;
		private LabelControl LabelLoginPasswordOperator;
		private LabelControl LabelLoginPasswordSpecialist;
		private LabelControl LabelLoginPasswordMaster;
		private TextEdit TextEditLoginPasswordOperator;
		private TextEdit TextEditLoginPasswordMaster;
		private TextEdit TextEditLoginPasswordSpecialist;
		/// <summary>
		/// Drives UpdateGuiElements. The designer enables it at a 200 ms interval, so most button
		/// and read-only changes appear within that delay instead of being set by each handler.
		/// </summary>
		private System.Windows.Forms.Timer TimerUpdateView;
		private System.Windows.Forms.OpenFileDialog OpenFileDialog;
		private ComboBoxEdit ComboBoxConnSerialBaudRate;
		private ComboBoxEdit ComboBoxConnSerialCommunicationTimeout;
		private ComboBoxEdit ComboBoxConnSerialFlowControl;
		private ComboBoxEdit ComboBoxConnSerialParity;
		private ComboBoxEdit ComboBoxConnSerialStopBits;
		private ComboBoxEdit ComboBoxConnModemCommunicationTimeout;
		private ComboBoxEdit ComboBoxConnModemConnectionTimeout;
		private ComboBoxEdit ComboBoxConnTcpipCommunicationTimeout;
		private ComboBoxEdit ComboBoxConnTcpipConnectionTimeout;
		private CheckEdit CheckEditConnModemEnabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnSerialEnabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnModemEnabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnModemNumber;

		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnTcpipEnabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnTcpipIP;
		private MemoEdit MemoEditMasterDataComment;
		/// <summary>
		/// Designer container that owns the timer and the bar components; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// -------------------------------------------------------------------------------------
		/// <summary>
		///		Constructor
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public FormDeviceManagement()
		{
			// This must run first. It creates every control used below, wires the change handlers,
			// and appends four empty placeholder rows to TreeListDevices that UpdateView later
			// clears.
			InitializeComponent();

			// Registers this instance globally; FormDeviceManagement_FormClosed sets the reference
			// back to null.
			GlobalData.I.DeviceManagement.FormDeviceManagement = this;
			// The form starts in browse mode with no selection; SelectFirstNode below picks the
			// first device.
			m_EditActive = false;
			m_SelectedDevice = null;

			// These calls take this form and its bar manager. They run before CaptionDefault is
			// stored, so the saved caption is the text as it stands after them.
			GlobalData.I.L.A.UpdateForm(this);
			GlobalData.I.L.A.UpdateBarManager(this, BarManager);

			CaptionDefault = this.Text;

			// Applies the same helper style to all six check boxes on the three connection tabs.
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnSerialEnabled);
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnSerialStandardSettings);
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnModemEnabled);
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnModemStandardSettings);
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnTcpipEnabled);
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConnTcpipStandardSettings);

			// Fills the baud-rate list with the description text of each BaudRate value, in enum
			// order. The combo stores and returns that text, not the enum value.
			foreach (BaudRate e in Enum.GetValues(typeof(BaudRate)))
			{
				ComboBoxConnSerialBaudRate.Properties.Items.Add(Utils.GetEnumDescription(e));
			}
			// This is only the initial text. UpdateSelectedDeviceDataView overwrites it with the
			// device's value or the configured default once a device is selected.
			ComboBoxConnSerialBaudRate.Text = "38400";
			
			// The change handlers copy the combo text into the device, so the stored stop bits,
			// parity and flow control are exactly these item strings.
			ComboBoxConnSerialStopBits.Properties.Items.Add("0");
			ComboBoxConnSerialStopBits.Properties.Items.Add("1");
			ComboBoxConnSerialStopBits.Properties.Items.Add("1.5");
			ComboBoxConnSerialStopBits.Properties.Items.Add("2");

			ComboBoxConnSerialParity.Properties.Items.Add("NONE");
			ComboBoxConnSerialParity.Properties.Items.Add("EVEN");
			ComboBoxConnSerialParity.Properties.Items.Add("ODD");
			ComboBoxConnSerialParity.Properties.Items.Add("MARK");
			ComboBoxConnSerialParity.Properties.Items.Add("SPACE");

			ComboBoxConnSerialFlowControl.Properties.Items.Add("NONE");
			ComboBoxConnSerialFlowControl.Properties.Items.Add("XONXOFF");
			ComboBoxConnSerialFlowControl.Properties.Items.Add("CTS");

			// Serial communication timeout choices run 6, 9, 12 and so on up to 60: nineteen
			// entries in steps of 3, which the labels mark as seconds.
			for (int i = 6; i <= 60; i = i + 3)
			{
				ComboBoxConnSerialCommunicationTimeout.Properties.Items.Add(i.ToString());
			}

			// Modem connection timeout choices run 10, 20 and so on up to 90, nine entries. The
			// modem and TCP/IP communication timeouts reuse the 6 to 60 range in steps of 3.
			for (int i = 10; i <= 90; i = i + 10)
			{
				ComboBoxConnModemConnectionTimeout.Properties.Items.Add(i.ToString());
			}
			for (int i = 6; i <= 60; i = i + 3)
			{
				ComboBoxConnModemCommunicationTimeout.Properties.Items.Add(i.ToString());
			}

			for (int i = 10; i <= 90; i = i + 10)
			{
				ComboBoxConnTcpipConnectionTimeout.Properties.Items.Add(i.ToString());
			}
			for (int i = 6; i <= 60; i = i + 3)
			{
				ComboBoxConnTcpipCommunicationTimeout.Properties.Items.Add(i.ToString());
			}

            // A connection type is shown only when its feature setting is exactly "1". Any other
            // value, including a missing one, hides both its tab page and its tree columns. The
            // detail loading still fills the hidden controls for that type.
            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnSerial") != "1")
            {
                TabPageEnterConnSerial.PageVisible = false;
				TreeListColumnSerialEnabled.Visible = false;
            }
            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnModem") != "1")
            {
                TabPageEnterConnModem.PageVisible = false;
				TreeListColumnModemEnabled.Visible = false;
				TreeListColumnModemNumber.Visible = false;
            }
            if (GlobalData.I.AppSettings.GetSettingValue("EnableFeatureDeviceAccessConnTcpip") != "1")
            {
                TabPageEnterConnTcpip.PageVisible = false;
				TreeListColumnTcpipEnabled.Visible = false;
				TreeListColumnTcpipIP.Visible = false;
            }

			// The order matters. UpdateView replaces the placeholder rows with the real devices,
			// SelectFirstNode then focuses the first one and fills the detail panel, and Focus
			// gives the tree keyboard focus.
			UpdateView();
			SelectFirstNode();
			TreeListDevices.Focus();
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// EditActive
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public bool EditActive
		{
			// Exposes edit mode read-only to other code. Only the Edit, Apply and Cancel handlers
			// change the backing field.
			get { return m_EditActive; }
		}


		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// FormDeviceManagement_FormClosed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void FormDeviceManagement_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Drops the global reference set in the constructor so it no longer points to a closed
			// form.
			GlobalData.I.DeviceManagement.FormDeviceManagement = null;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// UpdateView
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public void UpdateView()
		{
			// Rebuilds the whole tree from GlobalData.I.DeviceManagement.Devices in that
			// dictionary's enumeration order, discarding focus and selection. Callers such as
			// Import, Restore and Add re-select a row afterwards.
			try
			{
				// Clears every row; on the first call this also removes the four placeholder rows
				// added by the designer.
				TreeListDevices.ClearNodes();

				string comment;
				string serial;
				string modem;
				string tcpip;

				TreeListNode node;

				foreach (KeyValuePair<int, MxDeviceManagementDevice> pair in GlobalData.I.DeviceManagement.Devices)
				{
					// The display strings are reset for each device so values from the previous
					// device never carry over.
					comment = "";
					serial = "";
					modem = "";
					tcpip = "";

					if(pair.Value.MasterData_Comment != null)
					{ 
						// Multi-line comments are flattened to fit one row: two lines separated by
						// CR LF are shown as the two lines joined by " / ". A null comment shows
						// as empty.
						comment = pair.Value.MasterData_Comment.Replace("\r\n", " / "); 
					}
					// A connection type shows "X" only when its enabled flag is the string "1";
					// any other value leaves the cell empty.
					if (pair.Value.ConnSerialEnabled == "1")
						serial = "X";
					if (pair.Value.ConnModemEnabled == "1")
						modem = "X";
					if (pair.Value.ConnTcpipEnabled == "1")
						tcpip = "X";
					
					// The value order must match the designer's column order: location, name,
					// device ID, serial number, comment, serial, modem, modem number, TCP/IP, IP.
					// A null parent makes every device a top-level row, so the list is flat.
					node = TreeListDevices.AppendNode(new object[] { pair.Value.MasterData_Location, pair.Value.MasterData_Name, pair.Value.MasterData_DeviceID, pair.Value.MasterData_SerialNumber, comment, serial, modem, pair.Value.ConnModemNumber, tcpip, pair.Value.ConnTcpipIP }, null);
					// Tag links the row to its device, and every selection path reads it back. The
					// device keeps the node in return, so Apply can update this row without
					// rebuilding the tree.
					node.Tag = pair.Value;
					pair.Value.TreeListNodeDeviceManagement = node;
				}
			}
			catch (Exception ex)
			{
				// Wraps the failure in a new exception. Its message is the localized context text
				// plus the declaring type and method name taken from TargetSite, and the original
				// is kept as the inner exception. The same pattern repeats in the methods below.
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TimerUpdateView_Tick
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void TimerUpdateView_Tick(object sender, System.EventArgs e)
		{
			// Any exception from the periodic refresh is discarded here; the next tick, 200 ms
			// later, tries again.
			try
			{
				UpdateGuiElements();
			}
			catch
			{ }
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// UpdateGuiElements
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void UpdateGuiElements()
		{
			// Recomputes all enabled and read-only states from scratch on each call and keeps no
			// state of its own. editChanged is true only in edit mode, with a working copy whose
			// Changed flag is set.
			bool editChanged = false;
			if (m_EditActive)
			{
				if (m_EditDevice != null)
				{
					if (m_EditDevice.Changed)
					{
						editChanged = true;
					}
				}
			}

			// canEdit needs all three conditions: an access level at or above the edit threshold,
			// an open device file, and a file that is not read-only. For example, with an open
			// read-only file every editor becomes read-only and Save, Import and Restore are
			// disabled, even for a user with enough access.
			bool canEdit = false;
			if (GlobalData.I.AccessLevel >= GlobalData.I.AccessLevel_DeviceManagement_Edit)
				canEdit = true;

			if (!GlobalData.I.DeviceManagement.FileIsOpen)
				canEdit = false;

			if (GlobalData.I.DeviceManagement.FileIsReadOnly)
				canEdit = false;

			// File-level actions are blocked during edit mode, so Save, Import and Restore never
			// act on the list while an unapplied working copy exists.
			BarButtonDeviceManagementSave.Enabled = (m_EditActive ? false : canEdit);
			BarButtonDeviceManagementImport.Enabled = (m_EditActive ? false : canEdit);
			BarButtonDeviceManagementRestore.Enabled = (m_EditActive ? false : canEdit);

			// Disabling the tree during edit keeps m_SelectedDevice fixed, and Apply relies on
			// that when it copies the working copy back.
			TreeListDevices.Enabled = (!m_EditActive);
			// Edit and Delete also need a focused row. Apply additionally needs a real change, so
			// entering edit mode and changing nothing leaves only Cancel available.
			ButtonDeviceEdit.Enabled = (!m_EditActive && canEdit == true && TreeListDevices.FocusedNode != null);
			ButtonDeviceApply.Enabled = (m_EditActive && editChanged == true && canEdit);
			ButtonDeviceCancelEdit.Enabled = (m_EditActive ? canEdit : false);
			ButtonDeviceAdd.Enabled = (m_EditActive ? false : canEdit);
			ButtonDeviceDelete.Enabled = (!m_EditActive && canEdit == true && TreeListDevices.FocusedNode != null);

			// The detail group is hidden whenever no device is selected, for example with an empty
			// list or after the last device is deleted.
			if (m_SelectedDevice == null)
			{
				GroupControlDevice.Visible = false;
			}
			else
			{
				GroupControlDevice.Visible = true;
			}

			// Every data editor is read-only unless edit mode is on and the user may edit. This is
			// separate from the Enabled flags set by the standard-settings methods, so a field
			// showing a default stays disabled even in edit mode.
			TextEditMasterDataDeviceID.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditMasterDataSerialNumber.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditMasterDataName.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditMasterDataLocation.Properties.ReadOnly = (!m_EditActive || !canEdit);
			MemoEditMasterDataComment.Properties.ReadOnly = (!m_EditActive || !canEdit);

			CheckEditConnSerialEnabled.Properties.ReadOnly = (!m_EditActive || !canEdit);
			CheckEditConnSerialStandardSettings.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnSerialBaudRate.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnSerialStopBits.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnSerialParity.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnSerialFlowControl.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnSerialCommunicationTimeout.Properties.ReadOnly = (!m_EditActive || !canEdit);

			CheckEditConnModemEnabled.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditConnModemNumber.Properties.ReadOnly = (!m_EditActive || !canEdit);
			CheckEditConnModemStandardSettings.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnModemConnectionTimeout.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnModemCommunicationTimeout.Properties.ReadOnly = (!m_EditActive || !canEdit);

			CheckEditConnTcpipEnabled.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditConnTcpipIP.Properties.ReadOnly = (!m_EditActive || !canEdit);
			CheckEditConnTcpipStandardSettings.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditConnTcpipPort.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnTcpipConnectionTimeout.Properties.ReadOnly = (!m_EditActive || !canEdit);
			ComboBoxConnTcpipCommunicationTimeout.Properties.ReadOnly = (!m_EditActive || !canEdit);

			// The password fields follow the same rule; the designer masks their text with
			// PasswordChar.
			TextEditLoginPasswordOperator.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditLoginPasswordSpecialist.Properties.ReadOnly = (!m_EditActive || !canEdit);
			TextEditLoginPasswordMaster.Properties.ReadOnly = (!m_EditActive || !canEdit);
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// SelectDevice
		/// </summary>
		/// <param name="DeviceObjectId"></param>
		/// -------------------------------------------------------------------------------------
		public void SelectDevice(int DeviceObjectId)
		{
			// Finds the top-level row whose device has the given ObjectId by a linear scan,
			// focuses it, scrolls it into view and refreshes the detail panel. Focus and
			// m_SelectedDevice are cleared first, so an unknown id leaves nothing selected. The
			// group is then hidden on the next tick, while the controls keep their previous text.
			try
			{
				TreeListDevices.Selection.Clear();
				TreeListDevices.FocusedNode = null;
				m_SelectedDevice = null;

				foreach (TreeListNode node in TreeListDevices.Nodes)
				{
					if (node.Tag != null)
					{
						// The type is checked by its simple name before the cast, so rows whose
						// Tag is null or of another type are skipped.
						if (node.Tag.GetType().Name == "MxDeviceManagementDevice")
						{
							MxDeviceManagementDevice device = (MxDeviceManagementDevice)node.Tag;
							if (device.ObjectId == DeviceObjectId)
							{
								TreeListDevices.FocusedNode = node;
								m_SelectedDevice = device;
								TreeListDevices.MakeNodeVisible(node);
								// Stops at the first match; ObjectId is treated as unique here.
								break;
							}
						}
					}
				}
				// This runs even when nothing matched, and then leaves the detail controls
				// unchanged, because UpdateSelectedDeviceDataView does nothing on null.
				UpdateSelectedDeviceDataView();
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// SelectFirstNode
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public void SelectFirstNode()
		{
			// Uses the same reset-then-select pattern as SelectDevice but takes the first
			// top-level row. With an empty tree nothing is selected. It is called after the list
			// is rebuilt on construction, Import and Restore.
			try
			{
				TreeListDevices.Selection.Clear();
				TreeListDevices.FocusedNode = null;
				m_SelectedDevice = null;

				if (TreeListDevices.Nodes.Count > 0)
				{
					TreeListNode node = TreeListDevices.Nodes.FirstNode;
					if (node.Tag != null)
					{
						if (node.Tag.GetType().Name == "MxDeviceManagementDevice")
						{
							MxDeviceManagementDevice device = (MxDeviceManagementDevice)node.Tag;

							TreeListDevices.FocusedNode = node;
							m_SelectedDevice = device;
							TreeListDevices.MakeNodeVisible(node);
						}
					}
				}
				UpdateSelectedDeviceDataView();
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// SelectLastNode
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public void SelectLastNode()
		{
			// Mirrors SelectFirstNode but picks the last top-level row. With an empty tree the
			// selection is simply cleared.
			try
			{
				TreeListDevices.Selection.Clear();
				TreeListDevices.FocusedNode = null;
				m_SelectedDevice = null;

				if (TreeListDevices.Nodes.Count > 0)
				{
					TreeListNode node = TreeListDevices.Nodes.LastNode;
					if (node.Tag != null)
					{
						if (node.Tag.GetType().Name == "MxDeviceManagementDevice")
						{
							MxDeviceManagementDevice device = (MxDeviceManagementDevice)node.Tag;

							TreeListDevices.FocusedNode = node;
							m_SelectedDevice = device;
							TreeListDevices.MakeNodeVisible(node);
						}
					}
				}
				UpdateSelectedDeviceDataView();
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// UpdateSelectedDeviceDataView
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public void UpdateSelectedDeviceDataView()
		{
			// Copies every field of m_SelectedDevice into the controls; with no selection it
			// returns without touching them. Flags are stored as strings, and "1" maps to checked
			// while any other value maps to unchecked. Outside edit mode, the change handlers
			// raised by these assignments return early, so loading never writes into a working
			// copy.
			try
			{
				if (m_SelectedDevice != null)
				{
					TextEditMasterDataLocation.Text = m_SelectedDevice.MasterData_Location;
					TextEditMasterDataName.Text = m_SelectedDevice.MasterData_Name;
					TextEditMasterDataDeviceID.Text = m_SelectedDevice.MasterData_DeviceID;
					TextEditMasterDataSerialNumber.Text = m_SelectedDevice.MasterData_SerialNumber;
					MemoEditMasterDataComment.Text = m_SelectedDevice.MasterData_Comment;

					if (m_SelectedDevice.ConnSerialEnabled == "1")
					{ CheckEditConnSerialEnabled.Checked = true; }
					else
					{ CheckEditConnSerialEnabled.Checked = false; }

					if (m_SelectedDevice.ConnSerialStandardSettings == "1")
					{ CheckEditConnSerialStandardSettings.Checked = true; }
					else
					{ CheckEditConnSerialStandardSettings.Checked = false; }
					// The defaults are loaded explicitly here because CheckStateChanged fires only
					// when the check state actually changes. While standard settings is on, the
					// device's own stored serial values are not shown.
					if(CheckEditConnSerialStandardSettings.Checked)
					{
						UpdateConnSerialStandardSettings();
					}
					else
					{
						ComboBoxConnSerialBaudRate.Text = m_SelectedDevice.ConnSerialBaudRate;
						ComboBoxConnSerialStopBits.Text = m_SelectedDevice.ConnSerialStopBits;
						ComboBoxConnSerialParity.Text = m_SelectedDevice.ConnSerialParity;
						ComboBoxConnSerialFlowControl.Text = m_SelectedDevice.ConnSerialFlowControl;
						ComboBoxConnSerialCommunicationTimeout.Text = m_SelectedDevice.ConnSerialCommunicationTimeout;
					}

					if (m_SelectedDevice.ConnModemEnabled == "1")
					{ CheckEditConnModemEnabled.Checked = true; }
					else
					{ CheckEditConnModemEnabled.Checked = false; }
					// The modem number is loaded whatever the standard-settings flag says; that
					// flag governs only the two timeouts.
					TextEditConnModemNumber.Text = m_SelectedDevice.ConnModemNumber;
					if (m_SelectedDevice.ConnModemStandardSettings == "1")
					{ CheckEditConnModemStandardSettings.Checked = true; }
					else
					{ CheckEditConnModemStandardSettings.Checked = false; }
					if (CheckEditConnModemStandardSettings.Checked)
					{
						UpdateConnModemStandardSettings();
					}
					else
					{
						ComboBoxConnModemConnectionTimeout.Text = m_SelectedDevice.ConnModemConnectionTimeout;
						ComboBoxConnModemCommunicationTimeout.Text = m_SelectedDevice.ConnModemCommunicationTimeout;
					}

					if (m_SelectedDevice.ConnTcpipEnabled == "1")
					{ CheckEditConnTcpipEnabled.Checked = true; }
					else
					{ CheckEditConnTcpipEnabled.Checked = false; }
					// The IP address is likewise independent of the TCP/IP standard settings,
					// which cover the port and both timeouts.
					TextEditConnTcpipIP.Text = m_SelectedDevice.ConnTcpipIP;
					if (m_SelectedDevice.ConnTcpipStandardSettings == "1")
					{ CheckEditConnTcpipStandardSettings.Checked = true; }
					else
					{ CheckEditConnTcpipStandardSettings.Checked = false; }
					if (CheckEditConnTcpipStandardSettings.Checked)
					{
						UpdateConnTcpipStandardSettings();
					}
					else
					{
						TextEditConnTcpipPort.Text = m_SelectedDevice.ConnTcpipPort;
						ComboBoxConnTcpipConnectionTimeout.Text = m_SelectedDevice.ConnTcpipConnectionTimeout;
						ComboBoxConnTcpipCommunicationTimeout.Text = m_SelectedDevice.ConnTcpipCommunicationTimeout;
					}

					// Passwords are loaded as stored text into editors that mask them on screen.
					TextEditLoginPasswordOperator.Text = m_SelectedDevice.LoginDataPasswordOperator;
					TextEditLoginPasswordSpecialist.Text = m_SelectedDevice.LoginDataPasswordSpecialist;
					TextEditLoginPasswordMaster.Text = m_SelectedDevice.LoginDataPasswordMaster;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}
		
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// A node in the tree has been focused.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TreeListDevices_AfterFocusNode(Object sender, NodeEventArgs e)
		{
			// Sets m_SelectedDevice from the newly focused row's Tag, or to null when no row is
			// focused or the Tag is not a device, then reloads the detail panel.
			try
			{
				m_SelectedDevice = null;

				if (TreeListDevices.FocusedNode != null)
				{
					TreeListNode node = TreeListDevices.FocusedNode;
					if (node.Tag != null)
					{
						if (node.Tag.GetType().Name == "MxDeviceManagementDevice")
						{
							MxDeviceManagementDevice device = (MxDeviceManagementDevice)node.Tag;
							m_SelectedDevice = device;
						}
					}
				}
				UpdateSelectedDeviceDataView();
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button "Save"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void BarButtonDeviceManagementSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Saves to the standard file first and only then creates the backup. If saving throws,
			// no backup is made, and the error is shown rather than propagated.
			try
			{
				GlobalData.I.DeviceManagement.SaveToStandardFile();
				GlobalData.I.DeviceManagement.CreateBackupFile();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button Import
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void BarButtonDeviceManagementImport_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Asks for a file, then for one of three duplicate-handling options, and loads the
			// file only after both are confirmed. Cancelling either dialog, or an empty file name,
			// returns with no change.
			try
			{
				OpenFileDialog fm = new OpenFileDialog();
				fm.FileName = "";
				fm.InitialDirectory = GlobalData.I.ApplicationPath;
				fm.Filter = GlobalData.I.LngS("DeviceManagement_DevicesFile_FileFilter");
				fm.FilterIndex = 0;
				fm.Title = GlobalData.I.LngS("DeviceManagement_OpenDevicesFile_FileDialogTitle");
				// RestoreDirectory makes the dialog put the process's current directory back after
				// it closes.
				fm.RestoreDirectory = true;

				DialogResult result = fm.ShowDialog(this);
				if (result != DialogResult.OK)
				{ return; }
				if (fm.FileName == "")
				{ return; }
				
				FormMessage fr = new FormMessage();
				GlobalData.I.L.A.UpdateForm(fr);

				fr.AddOption(GlobalData.I.LngS("DeviceManagement_ImportOptionsDialog_Option1"));
				fr.AddOption(GlobalData.I.LngS("DeviceManagement_ImportOptionsDialog_Option2"));
				fr.AddOption(GlobalData.I.LngS("DeviceManagement_ImportOptionsDialog_Option3"));

				result = fr.ShowMessageEx(this, 300, GlobalData.I.LngS("DeviceManagement_ImportOptionsDialog_Title"), GlobalData.I.LngS("DeviceManagement_ImportOptionsDialog_Message"), true, false, false, true);

				// Any result other than OK from the option dialog cancels the import.
				if (result != DialogResult.OK)
				{ return; }
				// The option index maps to the add mode: 0 adds every device unconditionally, 1
				// adds and removes existing duplicates, and 2 skips duplicates. Any other index
				// loads nothing, but the tree is still rebuilt below.
				switch (fr.GetSelectedOptionIndex())
				{
					case 0:
						GlobalData.I.DeviceManagement.LoadFromImportFile(fm.FileName, AddDeviceMode.AddWithoutCondition);
						break;
					case 1:
						GlobalData.I.DeviceManagement.LoadFromImportFile(fm.FileName, AddDeviceMode.AddAndRemoveExistingDuplicates);
						break;
					case 2:
						GlobalData.I.DeviceManagement.LoadFromImportFile(fm.FileName, AddDeviceMode.SkipDuplicates);
						break;
				}

				// The device list may have changed entirely, so the tree is rebuilt and the first
				// row selected rather than trying to keep the old selection.
				UpdateView();
				SelectFirstNode();
				TreeListDevices.Focus();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button Restore
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void BarButtonDeviceManagementRestore_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Works like Import, but the dialog opens in the automatic backup folder, and the
			// chosen file is loaded through LoadFromAutoBackupFile without asking about
			// duplicates.
			try
			{
				OpenFileDialog fm = new OpenFileDialog();
				fm.InitialDirectory = GlobalData.I.ApplicationAutoBackupPath;
				fm.FileName = "";
				fm.Filter = GlobalData.I.LngS("DeviceManagement_DevicesFile_FileFilter");
				fm.FilterIndex = 0;
				fm.Title = GlobalData.I.LngS("DeviceManagement_OpenDevicesFile_FileDialogTitle");
				fm.RestoreDirectory = true;

				DialogResult result = fm.ShowDialog(this);
				if (result != DialogResult.OK)
				{ return; }
				if (fm.FileName == "")
				{ return; }

				GlobalData.I.DeviceManagement.LoadFromAutoBackupFile(fm.FileName);

				UpdateView();
				SelectFirstNode();
				TreeListDevices.Focus();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button "Edit"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ButtonDeviceEdit_Click(object sender, EventArgs e)
		{
			// Enters edit mode on the focused device by creating a fresh working copy. Both a
			// focused row and a selected device are required; otherwise nothing happens.
			try
			{
				if (TreeListDevices.FocusedNode == null) return;
				if (m_SelectedDevice == null) return;

				TreeListDevices.MakeNodeVisible(TreeListDevices.FocusedNode);

				// The selected device's CopyProperties is given the new object. Apply later calls
				// CopyProperties the other way round, from this copy onto the selected device.
				m_EditDevice = new MxDeviceManagementDevice(null);
				m_SelectedDevice.CopyProperties(m_EditDevice);
				// Changed is cleared after the copy so that only edits made from now on enable
				// Apply.
				m_EditDevice.Changed = false;
				m_EditActive = true;

				// Called directly so the buttons and read-only flags switch at once instead of on
				// the next timer tick; the editors must be writable before focus moves into the
				// location field.
				UpdateGuiElements();

				// Focus goes to the location field with its text selected, ready to be
				// overwritten.
				TextEditMasterDataLocation.Focus();
				TextEditMasterDataLocation.SelectAll();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button "Apply"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ButtonDeviceApply_Click(object sender, EventArgs e)
		{
			// Copies the working copy back onto the selected device. If anything was edited, it
			// flags the device data as changed with the current time. It then updates the device's
			// existing tree row in place, which keeps the order and focus.
			try
			{
				if (m_EditActive && m_EditDevice != null && m_SelectedDevice != null)
				{
					m_EditDevice.CopyProperties(m_SelectedDevice);
					if (m_EditDevice.Changed)
					{
						// Only a real edit marks the whole device file as changed; applying an
						// unchanged copy leaves the global Changed flag and timestamp alone.
						GlobalData.I.DeviceManagement.Changed = true;
						GlobalData.I.DeviceManagement.LastModifiedTimestamp = DateTime.Now;
					}

					// The back-reference set by UpdateView lets this row be updated without
					// calling UpdateView, which would clear focus and selection.
					if (m_SelectedDevice.TreeListNodeDeviceManagement != null)
					{
						// Uses the same display conversion as UpdateView: comment line breaks
						// become " / ", and enabled flags of "1" become "X".
						string comment = "";
						string serial = "";
						string modem = "";
						string tcpip = "";

						if (m_SelectedDevice.MasterData_Comment != null)
						{
							comment = m_SelectedDevice.MasterData_Comment.Replace("\r\n", " / ");
						}
						if (m_SelectedDevice.ConnSerialEnabled == "1")
							serial = "X";
						if (m_SelectedDevice.ConnModemEnabled == "1")
							modem = "X";
						if (m_SelectedDevice.ConnTcpipEnabled == "1")
							tcpip = "X";

						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnLocation, m_SelectedDevice.MasterData_Location);
						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnName, m_SelectedDevice.MasterData_Name);
						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnDeviceID, m_SelectedDevice.MasterData_DeviceID);
						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnSerialNumber, m_SelectedDevice.MasterData_SerialNumber);
						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnComment, comment);

						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnSerialEnabled, serial);

						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnModemEnabled, modem);
						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnModemNumber, m_SelectedDevice.ConnModemNumber);

						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnTcpipEnabled, tcpip);
						m_SelectedDevice.TreeListNodeDeviceManagement.SetValue(this.TreeListColumnTcpipIP, m_SelectedDevice.ConnTcpipIP);
					}
				}
				// Edit mode ends here even if the copy was skipped. The next timer tick re-enables
				// the tree and the list buttons.
				m_EditDevice = null;
				m_EditActive = false;
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button "Cancel Edit"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ButtonDeviceCancelEdit_Click(object sender, EventArgs e)
		{
			// Drops the working copy and reloads the controls from the unchanged selected device.
			// Edit mode is cleared first, so the change events raised by the reload return early.
			try
			{
				m_EditDevice = null;
				m_EditActive = false;
				UpdateSelectedDeviceDataView();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button "Add"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ButtonDeviceAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// Delegates to the private AddDevice, which throws a wrapped exception on failure;
				// that exception is shown to the user here.
				AddDevice();
			}
			catch (Exception ex)
			{
				GlobalData.I.ShowError(this, ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Button "Delete"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ButtonDeviceDelete_Click(object sender, EventArgs e)
		{
			// Deletes the focused device from the global list and its row from the tree, then
			// moves the selection to a neighbour without rebuilding the tree. Unlike the other
			// button handlers, it rethrows its exceptions wrapped instead of showing them.
			try
			{
				if (TreeListDevices.FocusedNode != null)
				{
					TreeListNode node = TreeListDevices.FocusedNode;
					if (node.Tag != null)
					{
						if (node.Tag.GetType().Name == "MxDeviceManagementDevice")
						{
							MxDeviceManagementDevice device = (MxDeviceManagementDevice)node.Tag;
							// The device is removed from the global list by ObjectId before its
							// row goes, so the list and the tree stay in step.
							GlobalData.I.DeviceManagement.DeleteDevice(device.ObjectId);
							TreeListDevices.Selection.Clear();
							TreeListDevices.FocusedNode = null;
							m_SelectedDevice = null;

							// The neighbour is chosen before the row is removed, while its links
							// still exist: the next visible row, or failing that the previous one.
							// For example, with rows A, B and C, deleting C finds no next row, so
							// B is selected; deleting the only row selects nothing.
							TreeListNode nodetoselect = node.NextVisibleNode;
							if (nodetoselect == null)
							{
								nodetoselect = node.PrevVisibleNode;
							}

							TreeListDevices.Nodes.Remove(node);
							if (nodetoselect != null)
							{
								// Selecting by ObjectId reuses SelectDevice, which also refreshes
								// the detail panel.
								SelectDevice(((MxDeviceManagementDevice)nodetoselect.Tag).ObjectId);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// AddDevice
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void AddDevice()
		{
			// Creates a device in the global list, rebuilds the tree so the device gets a row, and
			// selects it by ObjectId. The new device's initial field values come from
			// DeviceManagement.AddDevice.
			try
			{
				MxDeviceManagementDevice mdevice = GlobalData.I.DeviceManagement.AddDevice();
				UpdateView();
				SelectDevice(mdevice.ObjectId);
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// AddDevice
		/// </summary>
		/// <param name="DeviceAccess"></param>
		/// -------------------------------------------------------------------------------------
		public void AddDevice(FormDeviceAccess DeviceAccess)
		{
			// Creates a device prefilled from a FormDeviceAccess. It takes that form's device ID
			// and serial number and, when the form has an established connection, the settings of
			// the connection type in use. No working copy or edit mode is involved; the values are
			// set directly on the new device.
			try
			{
				MxDeviceManagementDevice mdevice = GlobalData.I.DeviceManagement.AddDevice();
				mdevice.MasterData_DeviceID = DeviceAccess.TextEditDeviceInfoDeviceId.Text;
				mdevice.MasterData_SerialNumber = DeviceAccess.TextEditDeviceInfoSerialNumber.Text;

				// Without an established connection, only the ID and serial number are copied.
				if (DeviceAccess.IsConnectionEstablished())
				{
					switch (DeviceAccess.ConnectionType())
					{
						case CommType.Serial:
							mdevice.ConnSerialEnabled = "1";
							// With standard settings, only the flag "1" is stored, and the
							// individual values stay as AddDevice created them. Otherwise the flag
							// "0" and the other form's current texts are stored.
							if(DeviceAccess.CheckEditConnSerialStandardSettings.Checked)
							{ mdevice.ConnSerialStandardSettings = "1"; }
							else
							{
								mdevice.ConnSerialStandardSettings = "0";
								mdevice.ConnSerialBaudRate = DeviceAccess.ComboBoxConnSerialBaudRate.Text;
								mdevice.ConnSerialStopBits = DeviceAccess.ComboBoxConnSerialStopBits.Text;
								mdevice.ConnSerialParity = DeviceAccess.ComboBoxConnSerialParity.Text;
								mdevice.ConnSerialFlowControl = DeviceAccess.ComboBoxConnSerialFlowControl.Text;
								mdevice.ConnSerialCommunicationTimeout = DeviceAccess.ComboBoxConnSerialCommunicationTimeout.Text;
							}
							break;
						case CommType.Modem:
							mdevice.ConnModemEnabled = "1";
							mdevice.ConnModemNumber = DeviceAccess.TextEditConnModemNumber.Text;
							if (DeviceAccess.CheckEditConnModemStandardSettings.Checked)
							{ mdevice.ConnModemStandardSettings = "1"; }
							else
							{
								mdevice.ConnModemStandardSettings = "0";
								mdevice.ConnModemConnectionTimeout = DeviceAccess.ComboBoxConnModemConnectionTimeout.Text;
								mdevice.ConnModemCommunicationTimeout = DeviceAccess.ComboBoxConnModemCommunicationTimeout.Text;
							}
							break;
						case CommType.Ethernet:
							mdevice.ConnTcpipEnabled = "1";
							mdevice.ConnTcpipIP = DeviceAccess.TextEditConnTcpipIP.Text;
							if (DeviceAccess.CheckEditConnTcpipStandardSettings.Checked)
							{ mdevice.ConnTcpipStandardSettings = "1"; }
							else
							{
								mdevice.ConnTcpipStandardSettings = "0";
								mdevice.ConnTcpipPort = DeviceAccess.TextEditConnTcpipPort.Text;
								mdevice.ConnTcpipConnectionTimeout = DeviceAccess.ComboBoxConnTcpipConnectionTimeout.Text;
								mdevice.ConnTcpipCommunicationTimeout = DeviceAccess.ComboBoxConnTcpipCommunicationTimeout.Text;
							}
							break;
					}
				}
				// The tree is rebuilt after the fields are set, so the new row already shows them.
				// BringToFront then raises this form above the caller.
				UpdateView();
				SelectDevice(mdevice.ObjectId);
				BringToFront();
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CopyDeviceConnectionData
		/// </summary>
		/// -------------------------------------------------------------------------------------
		public void CopyDeviceConnectionData(FormDeviceAccess DeviceAccess)
		{
			try
			{
				// Finds the stored device matching the other form's device ID and serial number.
				// When GetUniqueDevice returns no device, the method returns silently.
				MxDeviceManagementDevice mdevice = GlobalData.I.DeviceManagement.GetUniqueDevice(DeviceAccess.TextEditDeviceInfoDeviceId.Text, DeviceAccess.TextEditDeviceInfoSerialNumber.Text);
				if(mdevice == null)
				{ return; }

				SelectDevice(mdevice.ObjectId);
				// Calls the Edit button handler directly to create the working copy; that handler
				// does not read its arguments, so null is passed.
				ButtonDeviceEdit_Click(null, null);

				// The values reach the working copy through the change handlers, which write only
				// while edit mode is on, and nothing is applied until the user presses Apply.
				// Without an established connection, the device stays selected in edit mode with
				// no values copied.
				if (DeviceAccess.IsConnectionEstablished())
				{
					switch (DeviceAccess.ConnectionType())
					{
						case CommType.Serial:
							CheckEditConnSerialEnabled.Checked = true;
							// The standard-settings flag is taken from the other form. When it is
							// on, the configured defaults are loaded; otherwise the five serial
							// values are taken over as they are.
							CheckEditConnSerialStandardSettings.Checked = DeviceAccess.CheckEditConnSerialStandardSettings.Checked;
							if(CheckEditConnSerialStandardSettings.Checked)
							{
								UpdateConnSerialStandardSettings();
							}
							else
							{
								ComboBoxConnSerialBaudRate.Text = DeviceAccess.ComboBoxConnSerialBaudRate.Text;
								ComboBoxConnSerialStopBits.Text = DeviceAccess.ComboBoxConnSerialStopBits.Text;
								ComboBoxConnSerialParity.Text = DeviceAccess.ComboBoxConnSerialParity.Text;
								ComboBoxConnSerialFlowControl.Text = DeviceAccess.ComboBoxConnSerialFlowControl.Text;
								ComboBoxConnSerialCommunicationTimeout.Text = DeviceAccess.ComboBoxConnSerialCommunicationTimeout.Text;
							}
							break;
						case CommType.Modem:
							CheckEditConnModemEnabled.Checked = true;
							TextEditConnModemNumber.Text = DeviceAccess.TextEditConnModemNumber.Text;
							CheckEditConnModemStandardSettings.Checked = DeviceAccess.CheckEditConnModemStandardSettings.Checked;
							if (CheckEditConnModemStandardSettings.Checked)
							{
								UpdateConnModemStandardSettings();
							}
							else
							{
								ComboBoxConnModemConnectionTimeout.Text = DeviceAccess.ComboBoxConnModemConnectionTimeout.Text;
								ComboBoxConnModemCommunicationTimeout.Text = DeviceAccess.ComboBoxConnModemCommunicationTimeout.Text;
							}
							break;
						case CommType.Ethernet:
							CheckEditConnTcpipEnabled.Checked = true;
							TextEditConnTcpipIP.Text = DeviceAccess.TextEditConnTcpipIP.Text;
							CheckEditConnTcpipStandardSettings.Checked = DeviceAccess.CheckEditConnTcpipStandardSettings.Checked;
							if (CheckEditConnTcpipStandardSettings.Checked)
							{
								UpdateConnTcpipStandardSettings();
							}
							else
							{
								TextEditConnTcpipPort.Text = DeviceAccess.TextEditConnTcpipPort.Text;
								ComboBoxConnTcpipConnectionTimeout.Text = DeviceAccess.ComboBoxConnTcpipConnectionTimeout.Text;
								ComboBoxConnTcpipCommunicationTimeout.Text = DeviceAccess.ComboBoxConnTcpipCommunicationTimeout.Text;
							}
							break;
					}
					// Raises this form above the caller before the outcome is checked.
					BringToFront();
					// If the copied settings left the working copy unchanged, edit mode is
					// cancelled at once and a message is shown on the main form. Otherwise the
					// form stays in edit mode for the user to apply or cancel.
					if (m_EditDevice.Changed == false)
					{
						ButtonDeviceCancelEdit_Click(null, null);
						GlobalData.I.ShowMessage(GlobalData.I.FormMain, GlobalData.I.LngS("Message_DeviceManagement_CopyDone_NothingModified"));
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// UpdateConnSerialStandardSettings
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void UpdateConnSerialStandardSettings()
		{
			try
			{
				// When standard settings is checked, this shows the five configured default serial
				// values and disables their combos. When unchecked, it only re-enables the combos
				// and leaves whatever text they show. It uses Enabled, which is independent of the
				// ReadOnly flags set by UpdateGuiElements.
				if (CheckEditConnSerialStandardSettings.Checked)
				{
					ComboBoxConnSerialBaudRate.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsBaudRate");
					ComboBoxConnSerialBaudRate.Enabled = false;
					ComboBoxConnSerialStopBits.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsStopBits");
					ComboBoxConnSerialStopBits.Enabled = false;
					ComboBoxConnSerialParity.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsParity");
					ComboBoxConnSerialParity.Enabled = false;
					ComboBoxConnSerialFlowControl.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsFlowControl");
					ComboBoxConnSerialFlowControl.Enabled = false;
					ComboBoxConnSerialCommunicationTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnDefaultSettingsCommunicationTimeout");
					ComboBoxConnSerialCommunicationTimeout.Enabled = false;
				}
				else
				{
					ComboBoxConnSerialBaudRate.Enabled = true;
					ComboBoxConnSerialStopBits.Enabled = true;
					ComboBoxConnSerialParity.Enabled = true;
					ComboBoxConnSerialFlowControl.Enabled = true;
					ComboBoxConnSerialCommunicationTimeout.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}
		
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// UpdateConnModemStandardSettings
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void UpdateConnModemStandardSettings()
		{
			try
			{
				// Applies the same rule to the modem: while standard settings is checked, both
				// timeouts show the configured defaults and are disabled. The modem number is not
				// affected.
				if (CheckEditConnModemStandardSettings.Checked)
				{
					ComboBoxConnModemConnectionTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceModemConnDefaultSettingsConnectionTimeout");
					ComboBoxConnModemConnectionTimeout.Enabled = false;
					ComboBoxConnModemCommunicationTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceModemConnDefaultSettingsCommunicationTimeout");
					ComboBoxConnModemCommunicationTimeout.Enabled = false;
				}
				else
				{
					ComboBoxConnModemConnectionTimeout.Enabled = true;
					ComboBoxConnModemCommunicationTimeout.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// UpdateConnTcpipStandardSettings
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void UpdateConnTcpipStandardSettings()
		{
			try
			{
				// Applies the same rule to TCP/IP, covering the port and both timeouts; the IP
				// address is never defaulted.
				if (CheckEditConnTcpipStandardSettings.Checked)
				{
					TextEditConnTcpipPort.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnDefaultSettingsPort");
					TextEditConnTcpipPort.Enabled = false;
					ComboBoxConnTcpipConnectionTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnDefaultSettingsConnectionTimeout");
					ComboBoxConnTcpipConnectionTimeout.Enabled = false;
					ComboBoxConnTcpipCommunicationTimeout.Text = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnDefaultSettingsCommunicationTimeout");
					ComboBoxConnTcpipCommunicationTimeout.Enabled = false;
				}
				else
				{
					TextEditConnTcpipPort.Enabled = true;
					ComboBoxConnTcpipConnectionTimeout.Enabled = true;
					ComboBoxConnTcpipCommunicationTimeout.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditMasterDataDeviceID_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditMasterDataDeviceID_EditValueChanged(object sender, System.EventArgs e)
		{
			// Normalises the device ID while editing: surrounding whitespace and leading zeros are
			// removed. For example, " 00123 " becomes "123", and "000" becomes an empty string.
			if (m_EditActive == false || m_EditDevice == null)
				return;
			
			string str = TextEditMasterDataDeviceID.Text;
			str = str.Trim();
			str = str.TrimStart(new char[] { '0' });
			
			m_EditDevice.MasterData_DeviceID = str;
			// EditValue is written back so the editor shows the normalised text. If this raises
			// the handler again, that pass finds nothing left to strip, so the value settles.
			TextEditMasterDataDeviceID.EditValue = str;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditMasterDataSerialNumber_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditMasterDataSerialNumber_EditValueChanged(object sender, System.EventArgs e)
		{
			// Applies the same normalisation to the serial number; for example, "0042" becomes
			// "42".
			if (m_EditActive == false || m_EditDevice == null)
				return;

			string str = TextEditMasterDataSerialNumber.Text;
			str = str.Trim();
			str = str.TrimStart(new char[] { '0' });

			m_EditDevice.MasterData_SerialNumber = str;
			TextEditMasterDataSerialNumber.EditValue = str;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditMasterDataName_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditMasterDataName_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			// The name is stored exactly as typed, with no trimming.
			m_EditDevice.MasterData_Name = TextEditMasterDataName.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditMasterDataLocation_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditMasterDataLocation_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			m_EditDevice.MasterData_Location = TextEditMasterDataLocation.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// MemoEditMasterDataComment_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void MemoEditMasterDataComment_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			// The comment keeps its line breaks here; only the tree row flattens them.
			m_EditDevice.MasterData_Comment = MemoEditMasterDataComment.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CheckEditConnSerialEnabled_CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void CheckEditConnSerialEnabled_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			// Check boxes map to the strings "1" and "0" in the working copy, which is what
			// UpdateView and UpdateSelectedDeviceDataView compare against.
			if (CheckEditConnSerialEnabled.Checked)
			{ m_EditDevice.ConnSerialEnabled = "1"; }
			else
			{ m_EditDevice.ConnSerialEnabled = "0"; }
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CheckEditConnSerialStandardSettings_CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void CheckEditConnSerialStandardSettings_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The control state is updated first and outside the edit-mode guard, so the combos
			// switch between defaults and editable values even while only browsing.
			UpdateConnSerialStandardSettings();

			if (m_EditActive == false || m_EditDevice == null)
				return;

			if (CheckEditConnSerialStandardSettings.Checked)
			{
				m_EditDevice.ConnSerialStandardSettings = "1";
			}
			else
			{
				// When standard settings is turned off, the values currently in the combos, which
				// are the defaults just shown, become the device's custom values. This is needed
				// because the combo handlers ignored every change while the box was checked.
				m_EditDevice.ConnSerialStandardSettings = "0";
				m_EditDevice.ConnSerialBaudRate = ComboBoxConnSerialBaudRate.Text;
				m_EditDevice.ConnSerialStopBits = ComboBoxConnSerialStopBits.Text;
				m_EditDevice.ConnSerialParity = ComboBoxConnSerialParity.Text;
				m_EditDevice.ConnSerialFlowControl = ComboBoxConnSerialFlowControl.Text;
				m_EditDevice.ConnSerialCommunicationTimeout = ComboBoxConnSerialCommunicationTimeout.Text;
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnSerialBaudRate_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnSerialBaudRate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			// While standard settings is on, the shown values are defaults, so they are not
			// written into the device's custom fields.
			if (CheckEditConnSerialStandardSettings.Checked)
				return;

			m_EditDevice.ConnSerialBaudRate = ComboBoxConnSerialBaudRate.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnSerialStopBits_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnSerialStopBits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnSerialStandardSettings.Checked)
				return;

			m_EditDevice.ConnSerialStopBits = ComboBoxConnSerialStopBits.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnSerialParity_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnSerialParity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnSerialStandardSettings.Checked)
				return;

			m_EditDevice.ConnSerialParity = ComboBoxConnSerialParity.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnSerialFlowControl_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnSerialFlowControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnSerialStandardSettings.Checked)
				return;

			m_EditDevice.ConnSerialFlowControl = ComboBoxConnSerialFlowControl.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnSerialCommunicationTimeout_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnSerialCommunicationTimeout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnSerialStandardSettings.Checked)
				return;

			m_EditDevice.ConnSerialCommunicationTimeout = ComboBoxConnSerialCommunicationTimeout.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CheckEditConnModemEnabled_CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void CheckEditConnModemEnabled_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			if (CheckEditConnModemEnabled.Checked)
			{ m_EditDevice.ConnModemEnabled = "1"; }
			else
			{ m_EditDevice.ConnModemEnabled = "0"; }
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditConnModemNumber_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditConnModemNumber_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			// The modem number is stored whatever the standard-settings flag says.
			m_EditDevice.ConnModemNumber = TextEditConnModemNumber.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CheckEditConnModemStandardSettings_CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void CheckEditConnModemStandardSettings_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Works as for serial: the control state is updated first; when the box is unchecked,
			// the two timeouts shown become the modem's custom values.
			UpdateConnModemStandardSettings();

			if (m_EditActive == false || m_EditDevice == null)
				return;

			if (CheckEditConnModemStandardSettings.Checked)
			{
				m_EditDevice.ConnModemStandardSettings = "1";
			}
			else
			{
				m_EditDevice.ConnModemStandardSettings = "0";
				m_EditDevice.ConnModemConnectionTimeout = ComboBoxConnModemConnectionTimeout.Text;
				m_EditDevice.ConnModemCommunicationTimeout = ComboBoxConnModemCommunicationTimeout.Text;
			}
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnModemConnectionTimeout_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnModemConnectionTimeout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnModemStandardSettings.Checked)
				return;

			m_EditDevice.ConnModemConnectionTimeout = ComboBoxConnModemConnectionTimeout.Text;
		}
		
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnModemCommunicationTimeout_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnModemCommunicationTimeout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnModemStandardSettings.Checked)
				return;

			m_EditDevice.ConnModemCommunicationTimeout = ComboBoxConnModemCommunicationTimeout.Text;
		}
		
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CheckEditConnTcpipEnabled_CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void CheckEditConnTcpipEnabled_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			if (CheckEditConnTcpipEnabled.Checked)
			{ m_EditDevice.ConnTcpipEnabled = "1"; }
			else
			{ m_EditDevice.ConnTcpipEnabled = "0"; }
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditConnTcpipIP_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditConnTcpipIP_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			// The IP address is stored whatever the TCP/IP standard-settings flag says.
			m_EditDevice.ConnTcpipIP = TextEditConnTcpipIP.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// CheckEditConnTcpipStandardSettings_CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void CheckEditConnTcpipStandardSettings_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Works as for serial: when standard settings is turned off, the port and both
			// timeouts shown become custom values.
			UpdateConnTcpipStandardSettings();

			if (m_EditActive == false || m_EditDevice == null)
				return;

			if (CheckEditConnTcpipStandardSettings.Checked)
			{
				m_EditDevice.ConnTcpipStandardSettings = "1";
			}
			else
			{
				m_EditDevice.ConnTcpipStandardSettings = "0";
				m_EditDevice.ConnTcpipPort = TextEditConnTcpipPort.Text;
				m_EditDevice.ConnTcpipConnectionTimeout = ComboBoxConnTcpipConnectionTimeout.Text;
				m_EditDevice.ConnTcpipCommunicationTimeout = ComboBoxConnTcpipCommunicationTimeout.Text;
			}
		}
		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditConnTcpipPort_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditConnTcpipPort_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			// Unlike the IP, the port is skipped while standard settings is on, because the field
			// then shows the configured default.
			if (CheckEditConnTcpipStandardSettings.Checked)
				return;

			m_EditDevice.ConnTcpipPort = TextEditConnTcpipPort.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnTcpipConnectionTimeout_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnTcpipConnectionTimeout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnTcpipStandardSettings.Checked)
				return;

			m_EditDevice.ConnTcpipConnectionTimeout = ComboBoxConnTcpipConnectionTimeout.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// ComboBoxConnTcpipCommunicationTimeout_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void ComboBoxConnTcpipCommunicationTimeout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;
			if (CheckEditConnTcpipStandardSettings.Checked)
				return;

			m_EditDevice.ConnTcpipCommunicationTimeout = ComboBoxConnTcpipCommunicationTimeout.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditLoginPasswordOperator_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditLoginPasswordOperator_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			// Password texts are stored in the working copy as typed.
			m_EditDevice.LoginDataPasswordOperator = TextEditLoginPasswordOperator.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditLoginPasswordSpecialist_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditLoginPasswordSpecialist_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			m_EditDevice.LoginDataPasswordSpecialist = TextEditLoginPasswordSpecialist.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// TextEditLoginPasswordMaster_EditValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// -------------------------------------------------------------------------------------
		private void TextEditLoginPasswordMaster_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_EditActive == false || m_EditDevice == null)
				return;

			m_EditDevice.LoginDataPasswordMaster = TextEditLoginPasswordMaster.Text;
		}

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		/// -------------------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, not when called from
			// a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class then releases the form itself and its child controls.
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code

		/// -------------------------------------------------------------------------------------
		/// <summary>
		/// Method InitializeComponent
		/// </summary>
		/// -------------------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceManagement));
			this.BarMenu = new DevExpress.XtraBars.Bar();
			this.BarButtonDeviceManagementSave = new DevExpress.XtraBars.BarButtonItem();
			this.BarButtonDeviceManagementImport = new DevExpress.XtraBars.BarButtonItem();
			this.BarButtonDeviceManagementRestore = new DevExpress.XtraBars.BarButtonItem();
			this.StandaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.RepositoryItemComboBoxCustomViewDesignerChart = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.ScrollContainerMain = new DevExpress.XtraEditors.XtraScrollableControl();
			this.GroupControlDevice = new DevExpress.XtraEditors.GroupControl();
			this.TabControlDevice = new DevExpress.XtraTab.XtraTabControl();
			this.TabPageDeviceMasterData = new DevExpress.XtraTab.XtraTabPage();
			this.PanelDeviceMasterData = new DevExpress.XtraEditors.PanelControl();
			this.TableLayoutPanelMasterData = new System.Windows.Forms.TableLayoutPanel();
			this.TextEditMasterDataSerialNumber = new DevExpress.XtraEditors.TextEdit();
			this.MemoEditMasterDataComment = new DevExpress.XtraEditors.MemoEdit();
			this.LabelMasterDataSerialNumber = new DevExpress.XtraEditors.LabelControl();
			this.LabelMasterDataDeviceID = new DevExpress.XtraEditors.LabelControl();
			this.LabelMasterDataComment = new DevExpress.XtraEditors.LabelControl();
			this.TextEditMasterDataDeviceID = new DevExpress.XtraEditors.TextEdit();
			this.LabelMasterDataLocation = new DevExpress.XtraEditors.LabelControl();
			this.TextEditMasterDataLocation = new DevExpress.XtraEditors.TextEdit();
			this.TextEditMasterDataName = new DevExpress.XtraEditors.TextEdit();
			this.LabelMasterDataName = new DevExpress.XtraEditors.LabelControl();
			this.TabPageDeviceConnections = new DevExpress.XtraTab.XtraTabPage();
			this.PanelDeviceConnections = new DevExpress.XtraEditors.PanelControl();
			this.TabControlEnterConn = new DevExpress.XtraTab.XtraTabControl();
			this.TabPageEnterConnSerial = new DevExpress.XtraTab.XtraTabPage();
			this.TableLayoutPanelEnterConnSerial = new System.Windows.Forms.TableLayoutPanel();
			this.ComboBoxConnSerialCommunicationTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ComboBoxConnSerialFlowControl = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ComboBoxConnSerialParity = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ComboBoxConnSerialStopBits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ComboBoxConnSerialBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckEditConnSerialEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.LabelConnSerialCommunicationTimeout = new DevExpress.XtraEditors.LabelControl();
			this.CheckEditConnSerialStandardSettings = new DevExpress.XtraEditors.CheckEdit();
			this.LabelConnSerialBaudRate = new DevExpress.XtraEditors.LabelControl();
			this.LabelConnSerialStopBits = new DevExpress.XtraEditors.LabelControl();
			this.LabelConnSerialParity = new DevExpress.XtraEditors.LabelControl();
			this.LabelConnSerialFlowControl = new DevExpress.XtraEditors.LabelControl();
			this.TabPageEnterConnModem = new DevExpress.XtraTab.XtraTabPage();
			this.TableLayoutPanelEnterConnModem = new System.Windows.Forms.TableLayoutPanel();
			this.ComboBoxConnModemCommunicationTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckEditConnModemEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.ComboBoxConnModemConnectionTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckEditConnModemStandardSettings = new DevExpress.XtraEditors.CheckEdit();
			this.LabelConnModemConnectionTimeout = new DevExpress.XtraEditors.LabelControl();
			this.TextEditConnModemNumber = new DevExpress.XtraEditors.TextEdit();
			this.LabelConnModemNumber = new DevExpress.XtraEditors.LabelControl();
			this.LabelConnModemCommunicationTimeout = new DevExpress.XtraEditors.LabelControl();
			this.TabPageEnterConnTcpip = new DevExpress.XtraTab.XtraTabPage();
			this.TableLayoutPanelEnterConnTcpip = new System.Windows.Forms.TableLayoutPanel();
			this.ComboBoxConnTcpipCommunicationTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckEditConnTcpipEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.ComboBoxConnTcpipConnectionTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckEditConnTcpipStandardSettings = new DevExpress.XtraEditors.CheckEdit();
			this.LabelConnTcpipPort = new DevExpress.XtraEditors.LabelControl();
			this.TextEditConnTcpipPort = new DevExpress.XtraEditors.TextEdit();
			this.LabelConnTcpipConnectionTimeout = new DevExpress.XtraEditors.LabelControl();
			this.LabelConnTcpipIP = new DevExpress.XtraEditors.LabelControl();
			this.LabelConnTcpipCommunicationTimeout = new DevExpress.XtraEditors.LabelControl();
			this.TextEditConnTcpipIP = new DevExpress.XtraEditors.TextEdit();
			this.TabPageDeviceLogin = new DevExpress.XtraTab.XtraTabPage();
			this.PanelDeviceLogin = new DevExpress.XtraEditors.PanelControl();
			this.TableLayoutPanelLogin = new System.Windows.Forms.TableLayoutPanel();
			this.TextEditLoginPasswordMaster = new DevExpress.XtraEditors.TextEdit();
			this.TextEditLoginPasswordSpecialist = new DevExpress.XtraEditors.TextEdit();
			this.LabelLoginPasswordOperator = new DevExpress.XtraEditors.LabelControl();
			this.TextEditLoginPasswordOperator = new DevExpress.XtraEditors.TextEdit();
			this.LabelLoginPasswordSpecialist = new DevExpress.XtraEditors.LabelControl();
			this.LabelLoginPasswordMaster = new DevExpress.XtraEditors.LabelControl();
			this.GroupControlDeviceList = new DevExpress.XtraEditors.GroupControl();
			this.TableLayoutPanelDeviceListButtons = new System.Windows.Forms.TableLayoutPanel();
			this.ButtonDeviceDelete = new DevExpress.XtraEditors.SimpleButton();
			this.ButtonDeviceApply = new DevExpress.XtraEditors.SimpleButton();
			this.ButtonDeviceEdit = new DevExpress.XtraEditors.SimpleButton();
			this.ButtonDeviceCancelEdit = new DevExpress.XtraEditors.SimpleButton();
			this.ButtonDeviceAdd = new DevExpress.XtraEditors.SimpleButton();
			this.TreeListDevices = new DevExpress.XtraTreeList.TreeList();
			this.TreeListColumnLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnDeviceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnSerialNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnComment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnSerialEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnModemEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnModemNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnTcpipEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListColumnTcpipIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TimerUpdateView = new System.Windows.Forms.Timer(this.components);
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBoxCustomViewDesignerChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
			this.ScrollContainerMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GroupControlDevice)).BeginInit();
			this.GroupControlDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TabControlDevice)).BeginInit();
			this.TabControlDevice.SuspendLayout();
			this.TabPageDeviceMasterData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelDeviceMasterData)).BeginInit();
			this.PanelDeviceMasterData.SuspendLayout();
			this.TableLayoutPanelMasterData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataSerialNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoEditMasterDataComment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataDeviceID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataName.Properties)).BeginInit();
			this.TabPageDeviceConnections.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelDeviceConnections)).BeginInit();
			this.PanelDeviceConnections.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TabControlEnterConn)).BeginInit();
			this.TabControlEnterConn.SuspendLayout();
			this.TabPageEnterConnSerial.SuspendLayout();
			this.TableLayoutPanelEnterConnSerial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialCommunicationTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialFlowControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialParity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialStopBits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialBaudRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnSerialEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnSerialStandardSettings.Properties)).BeginInit();
			this.TabPageEnterConnModem.SuspendLayout();
			this.TableLayoutPanelEnterConnModem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemCommunicationTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemConnectionTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemStandardSettings.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConnModemNumber.Properties)).BeginInit();
			this.TabPageEnterConnTcpip.SuspendLayout();
			this.TableLayoutPanelEnterConnTcpip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnTcpipCommunicationTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnTcpipEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnTcpipConnectionTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnTcpipStandardSettings.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConnTcpipPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConnTcpipIP.Properties)).BeginInit();
			this.TabPageDeviceLogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelDeviceLogin)).BeginInit();
			this.PanelDeviceLogin.SuspendLayout();
			this.TableLayoutPanelLogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditLoginPasswordMaster.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditLoginPasswordSpecialist.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditLoginPasswordOperator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupControlDeviceList)).BeginInit();
			this.GroupControlDeviceList.SuspendLayout();
			this.TableLayoutPanelDeviceListButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TreeListDevices)).BeginInit();
			this.SuspendLayout();
			// 
			// BarMenu
			// 
			this.BarMenu.BarName = "BarMenu";
			this.BarMenu.DockCol = 0;
			this.BarMenu.DockRow = 0;
			this.BarMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.BarMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonDeviceManagementSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonDeviceManagementImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonDeviceManagementRestore, true)});
			this.BarMenu.OptionsBar.AllowQuickCustomization = false;
			this.BarMenu.OptionsBar.DisableCustomization = true;
			this.BarMenu.OptionsBar.DrawDragBorder = false;
			this.BarMenu.OptionsBar.MultiLine = true;
			this.BarMenu.OptionsBar.UseWholeRow = true;
			this.BarMenu.StandaloneBarDockControl = this.StandaloneBarDockControl;
			this.BarMenu.Text = "BarMenu";
			// 
			// BarButtonDeviceManagementSave
			// 
			this.BarButtonDeviceManagementSave.Caption = "Save";
			this.BarButtonDeviceManagementSave.Id = 24;
			this.BarButtonDeviceManagementSave.Name = "BarButtonDeviceManagementSave";
			this.BarButtonDeviceManagementSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonDeviceManagementSave_ItemClick);
			// 
			// BarButtonDeviceManagementImport
			// 
			this.BarButtonDeviceManagementImport.Caption = "Import ...";
			this.BarButtonDeviceManagementImport.Id = 25;
			this.BarButtonDeviceManagementImport.Name = "BarButtonDeviceManagementImport";
			this.BarButtonDeviceManagementImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonDeviceManagementImport_ItemClick);
			// 
			// BarButtonDeviceManagementRestore
			// 
			this.BarButtonDeviceManagementRestore.Caption = "Restore ...";
			this.BarButtonDeviceManagementRestore.Id = 26;
			this.BarButtonDeviceManagementRestore.Name = "BarButtonDeviceManagementRestore";
			this.BarButtonDeviceManagementRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonDeviceManagementRestore_ItemClick);
			// 
			// StandaloneBarDockControl
			// 
			this.StandaloneBarDockControl.AutoSize = true;
			this.StandaloneBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.StandaloneBarDockControl.Location = new System.Drawing.Point(0, 0);
			this.StandaloneBarDockControl.Name = "StandaloneBarDockControl";
			this.StandaloneBarDockControl.Size = new System.Drawing.Size(802, 25);
			this.StandaloneBarDockControl.Text = "standaloneBarDockControl1";
			// 
			// RepositoryItemComboBoxCustomViewDesignerChart
			// 
			this.RepositoryItemComboBoxCustomViewDesignerChart.AutoHeight = false;
			this.RepositoryItemComboBoxCustomViewDesignerChart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.RepositoryItemComboBoxCustomViewDesignerChart.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
			this.RepositoryItemComboBoxCustomViewDesignerChart.Name = "RepositoryItemComboBoxCustomViewDesignerChart";
			this.RepositoryItemComboBoxCustomViewDesignerChart.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// BarAndDockingController
			// 
			this.BarAndDockingController.LookAndFeel.SkinName = "Black";
			this.BarAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.BarAndDockingController.PropertiesBar.AllowLinkLighting = false;
			// 
			// BarManager
			// 
			this.BarManager.AllowCustomization = false;
			this.BarManager.AllowMoveBarOnToolbar = false;
			this.BarManager.AllowQuickCustomization = false;
			this.BarManager.AllowShowToolbarsPopup = false;
			this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.BarMenu});
			this.BarManager.Controller = this.BarAndDockingController;
			this.BarManager.DockControls.Add(this.barDockControlTop);
			this.BarManager.DockControls.Add(this.barDockControlBottom);
			this.BarManager.DockControls.Add(this.barDockControlLeft);
			this.BarManager.DockControls.Add(this.barDockControlRight);
			this.BarManager.DockControls.Add(this.StandaloneBarDockControl);
			this.BarManager.Form = this;
			this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarButtonDeviceManagementSave,
            this.BarButtonDeviceManagementImport,
            this.BarButtonDeviceManagementRestore});
			this.BarManager.MaxItemId = 27;
			this.BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemComboBoxCustomViewDesignerChart});
			// 
			// ScrollContainerMain
			// 
			this.ScrollContainerMain.Controls.Add(this.GroupControlDevice);
			this.ScrollContainerMain.Controls.Add(this.GroupControlDeviceList);
			this.ScrollContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollContainerMain.FireScrollEventOnMouseWheel = true;
			this.ScrollContainerMain.Location = new System.Drawing.Point(0, 25);
			this.ScrollContainerMain.Name = "ScrollContainerMain";
			this.ScrollContainerMain.Padding = new System.Windows.Forms.Padding(10);
			this.ScrollContainerMain.Size = new System.Drawing.Size(802, 598);
			this.ScrollContainerMain.TabIndex = 14;
			this.ScrollContainerMain.TabStop = false;
			// 
			// GroupControlDevice
			// 
			this.GroupControlDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GroupControlDevice.AutoSize = true;
			this.GroupControlDevice.Controls.Add(this.TabControlDevice);
			this.GroupControlDevice.Location = new System.Drawing.Point(10, 273);
			this.GroupControlDevice.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GroupControlDevice.MaximumSize = new System.Drawing.Size(780, 500);
			this.GroupControlDevice.MinimumSize = new System.Drawing.Size(400, 100);
			this.GroupControlDevice.Name = "GroupControlDevice";
			this.GroupControlDevice.Padding = new System.Windows.Forms.Padding(10);
			this.GroupControlDevice.Size = new System.Drawing.Size(780, 313);
			this.GroupControlDevice.TabIndex = 1;
			this.GroupControlDevice.Text = "Device data";
			// 
			// TabControlDevice
			// 
			this.TabControlDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.TabControlDevice.Location = new System.Drawing.Point(10, 28);
			this.TabControlDevice.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TabControlDevice.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TabControlDevice.Name = "TabControlDevice";
			this.TabControlDevice.SelectedTabPage = this.TabPageDeviceMasterData;
			this.TabControlDevice.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this.TabControlDevice.Size = new System.Drawing.Size(760, 275);
			this.TabControlDevice.TabIndex = 0;
			this.TabControlDevice.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageDeviceMasterData,
            this.TabPageDeviceConnections,
            this.TabPageDeviceLogin});
			this.TabControlDevice.Text = "xtraTabControl1";
			// 
			// TabPageDeviceMasterData
			// 
			this.TabPageDeviceMasterData.Controls.Add(this.PanelDeviceMasterData);
			this.TabPageDeviceMasterData.Name = "TabPageDeviceMasterData";
			this.TabPageDeviceMasterData.Size = new System.Drawing.Size(758, 251);
			this.TabPageDeviceMasterData.Text = "Master data";
			// 
			// PanelDeviceMasterData
			// 
			this.PanelDeviceMasterData.Controls.Add(this.TableLayoutPanelMasterData);
			this.PanelDeviceMasterData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelDeviceMasterData.Location = new System.Drawing.Point(0, 0);
			this.PanelDeviceMasterData.Name = "PanelDeviceMasterData";
			this.PanelDeviceMasterData.Size = new System.Drawing.Size(758, 251);
			this.PanelDeviceMasterData.TabIndex = 0;
			// 
			// TableLayoutPanelMasterData
			// 
			this.TableLayoutPanelMasterData.AutoSize = true;
			this.TableLayoutPanelMasterData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelMasterData.ColumnCount = 5;
			this.TableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelMasterData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelMasterData.Controls.Add(this.TextEditMasterDataSerialNumber, 3, 4);
			this.TableLayoutPanelMasterData.Controls.Add(this.MemoEditMasterDataComment, 3, 5);
			this.TableLayoutPanelMasterData.Controls.Add(this.LabelMasterDataSerialNumber, 1, 4);
			this.TableLayoutPanelMasterData.Controls.Add(this.LabelMasterDataDeviceID, 1, 3);
			this.TableLayoutPanelMasterData.Controls.Add(this.LabelMasterDataComment, 1, 5);
			this.TableLayoutPanelMasterData.Controls.Add(this.TextEditMasterDataDeviceID, 3, 3);
			this.TableLayoutPanelMasterData.Controls.Add(this.LabelMasterDataLocation, 1, 1);
			this.TableLayoutPanelMasterData.Controls.Add(this.TextEditMasterDataLocation, 3, 1);
			this.TableLayoutPanelMasterData.Controls.Add(this.TextEditMasterDataName, 3, 2);
			this.TableLayoutPanelMasterData.Controls.Add(this.LabelMasterDataName, 1, 2);
			this.TableLayoutPanelMasterData.Dock = System.Windows.Forms.DockStyle.Top;
			this.TableLayoutPanelMasterData.Location = new System.Drawing.Point(2, 2);
			this.TableLayoutPanelMasterData.Name = "TableLayoutPanelMasterData";
			this.TableLayoutPanelMasterData.RowCount = 6;
			this.TableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelMasterData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.TableLayoutPanelMasterData.Size = new System.Drawing.Size(754, 240);
			this.TableLayoutPanelMasterData.TabIndex = 3;
			// 
			// TextEditMasterDataSerialNumber
			// 
			this.TextEditMasterDataSerialNumber.EditValue = "";
			this.TextEditMasterDataSerialNumber.Location = new System.Drawing.Point(98, 103);
			this.TextEditMasterDataSerialNumber.Name = "TextEditMasterDataSerialNumber";
			this.TextEditMasterDataSerialNumber.Size = new System.Drawing.Size(150, 20);
			this.TextEditMasterDataSerialNumber.TabIndex = 3;
			this.TextEditMasterDataSerialNumber.EditValueChanged += new System.EventHandler(this.TextEditMasterDataSerialNumber_EditValueChanged);
			// 
			// MemoEditMasterDataComment
			// 
			this.MemoEditMasterDataComment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MemoEditMasterDataComment.Location = new System.Drawing.Point(98, 133);
			this.MemoEditMasterDataComment.Name = "MemoEditMasterDataComment";
			this.MemoEditMasterDataComment.Size = new System.Drawing.Size(643, 104);
			this.MemoEditMasterDataComment.TabIndex = 4;
			this.MemoEditMasterDataComment.EditValueChanged += new System.EventHandler(this.MemoEditMasterDataComment_EditValueChanged);
			// 
			// LabelMasterDataSerialNumber
			// 
			this.LabelMasterDataSerialNumber.Location = new System.Drawing.Point(13, 103);
			this.LabelMasterDataSerialNumber.Name = "LabelMasterDataSerialNumber";
			this.LabelMasterDataSerialNumber.Size = new System.Drawing.Size(69, 13);
			this.LabelMasterDataSerialNumber.TabIndex = 17;
			this.LabelMasterDataSerialNumber.Text = "Serial number:";
			// 
			// LabelMasterDataDeviceID
			// 
			this.LabelMasterDataDeviceID.Location = new System.Drawing.Point(13, 73);
			this.LabelMasterDataDeviceID.Name = "LabelMasterDataDeviceID";
			this.LabelMasterDataDeviceID.Size = new System.Drawing.Size(50, 13);
			this.LabelMasterDataDeviceID.TabIndex = 15;
			this.LabelMasterDataDeviceID.Text = "Device ID:";
			// 
			// LabelMasterDataComment
			// 
			this.LabelMasterDataComment.Location = new System.Drawing.Point(13, 133);
			this.LabelMasterDataComment.Name = "LabelMasterDataComment";
			this.LabelMasterDataComment.Size = new System.Drawing.Size(49, 13);
			this.LabelMasterDataComment.TabIndex = 19;
			this.LabelMasterDataComment.Text = "Comment:";
			// 
			// TextEditMasterDataDeviceID
			// 
			this.TextEditMasterDataDeviceID.EditValue = "";
			this.TextEditMasterDataDeviceID.Location = new System.Drawing.Point(98, 73);
			this.TextEditMasterDataDeviceID.Name = "TextEditMasterDataDeviceID";
			this.TextEditMasterDataDeviceID.Size = new System.Drawing.Size(150, 20);
			this.TextEditMasterDataDeviceID.TabIndex = 2;
			this.TextEditMasterDataDeviceID.EditValueChanged += new System.EventHandler(this.TextEditMasterDataDeviceID_EditValueChanged);
			// 
			// LabelMasterDataLocation
			// 
			this.LabelMasterDataLocation.Location = new System.Drawing.Point(13, 13);
			this.LabelMasterDataLocation.Name = "LabelMasterDataLocation";
			this.LabelMasterDataLocation.Size = new System.Drawing.Size(44, 13);
			this.LabelMasterDataLocation.TabIndex = 21;
			this.LabelMasterDataLocation.Text = "Location:";
			// 
			// TextEditMasterDataLocation
			// 
			this.TextEditMasterDataLocation.Dock = System.Windows.Forms.DockStyle.Top;
			this.TextEditMasterDataLocation.EditValue = "";
			this.TextEditMasterDataLocation.Location = new System.Drawing.Point(98, 13);
			this.TextEditMasterDataLocation.Name = "TextEditMasterDataLocation";
			this.TextEditMasterDataLocation.Size = new System.Drawing.Size(643, 20);
			this.TextEditMasterDataLocation.TabIndex = 0;
			this.TextEditMasterDataLocation.EditValueChanged += new System.EventHandler(this.TextEditMasterDataLocation_EditValueChanged);
			// 
			// TextEditMasterDataName
			// 
			this.TextEditMasterDataName.Dock = System.Windows.Forms.DockStyle.Top;
			this.TextEditMasterDataName.EditValue = "";
			this.TextEditMasterDataName.Location = new System.Drawing.Point(98, 43);
			this.TextEditMasterDataName.Name = "TextEditMasterDataName";
			this.TextEditMasterDataName.Size = new System.Drawing.Size(643, 20);
			this.TextEditMasterDataName.TabIndex = 1;
			this.TextEditMasterDataName.EditValueChanged += new System.EventHandler(this.TextEditMasterDataName_EditValueChanged);
			// 
			// LabelMasterDataName
			// 
			this.LabelMasterDataName.Location = new System.Drawing.Point(13, 43);
			this.LabelMasterDataName.Name = "LabelMasterDataName";
			this.LabelMasterDataName.Size = new System.Drawing.Size(31, 13);
			this.LabelMasterDataName.TabIndex = 16;
			this.LabelMasterDataName.Text = "Name:";
			// 
			// TabPageDeviceConnections
			// 
			this.TabPageDeviceConnections.Controls.Add(this.PanelDeviceConnections);
			this.TabPageDeviceConnections.Name = "TabPageDeviceConnections";
			this.TabPageDeviceConnections.Size = new System.Drawing.Size(758, 251);
			this.TabPageDeviceConnections.Text = "Connections";
			// 
			// PanelDeviceConnections
			// 
			this.PanelDeviceConnections.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelDeviceConnections.Controls.Add(this.TabControlEnterConn);
			this.PanelDeviceConnections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelDeviceConnections.Location = new System.Drawing.Point(0, 0);
			this.PanelDeviceConnections.Margin = new System.Windows.Forms.Padding(0);
			this.PanelDeviceConnections.Name = "PanelDeviceConnections";
			this.PanelDeviceConnections.Size = new System.Drawing.Size(758, 251);
			this.PanelDeviceConnections.TabIndex = 1;
			// 
			// TabControlEnterConn
			// 
			this.TabControlEnterConn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.TabControlEnterConn.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.TabControlEnterConn.Dock = System.Windows.Forms.DockStyle.Top;
			this.TabControlEnterConn.Location = new System.Drawing.Point(0, 0);
			this.TabControlEnterConn.Name = "TabControlEnterConn";
			this.TabControlEnterConn.PaintStyleName = "Office2003";
			this.TabControlEnterConn.SelectedTabPage = this.TabPageEnterConnSerial;
			this.TabControlEnterConn.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this.TabControlEnterConn.Size = new System.Drawing.Size(758, 247);
			this.TabControlEnterConn.TabIndex = 1;
			this.TabControlEnterConn.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageEnterConnSerial,
            this.TabPageEnterConnModem,
            this.TabPageEnterConnTcpip});
			// 
			// TabPageEnterConnSerial
			// 
			this.TabPageEnterConnSerial.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.TabPageEnterConnSerial.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageEnterConnSerial.Controls.Add(this.TableLayoutPanelEnterConnSerial);
			this.TabPageEnterConnSerial.Name = "TabPageEnterConnSerial";
			this.TabPageEnterConnSerial.Size = new System.Drawing.Size(752, 219);
			this.TabPageEnterConnSerial.Text = "Serial";
			// 
			// TableLayoutPanelEnterConnSerial
			// 
			this.TableLayoutPanelEnterConnSerial.AutoSize = true;
			this.TableLayoutPanelEnterConnSerial.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelEnterConnSerial.ColumnCount = 5;
			this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelEnterConnSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialCommunicationTimeout, 3, 7);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialFlowControl, 3, 6);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialParity, 3, 5);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialStopBits, 3, 4);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.ComboBoxConnSerialBaudRate, 3, 3);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.CheckEditConnSerialEnabled, 3, 1);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialCommunicationTimeout, 1, 7);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.CheckEditConnSerialStandardSettings, 3, 2);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialBaudRate, 1, 3);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialStopBits, 1, 4);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialParity, 1, 5);
			this.TableLayoutPanelEnterConnSerial.Controls.Add(this.LabelConnSerialFlowControl, 1, 6);
			this.TableLayoutPanelEnterConnSerial.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelEnterConnSerial.Name = "TableLayoutPanelEnterConnSerial";
			this.TableLayoutPanelEnterConnSerial.RowCount = 8;
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnSerial.Size = new System.Drawing.Size(331, 220);
			this.TableLayoutPanelEnterConnSerial.TabIndex = 0;
			// 
			// ComboBoxConnSerialCommunicationTimeout
			// 
			this.ComboBoxConnSerialCommunicationTimeout.Location = new System.Drawing.Point(168, 193);
			this.ComboBoxConnSerialCommunicationTimeout.Name = "ComboBoxConnSerialCommunicationTimeout";
			this.ComboBoxConnSerialCommunicationTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnSerialCommunicationTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnSerialCommunicationTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnSerialCommunicationTimeout.TabIndex = 6;
			this.ComboBoxConnSerialCommunicationTimeout.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnSerialCommunicationTimeout_SelectedIndexChanged);
			// 
			// ComboBoxConnSerialFlowControl
			// 
			this.ComboBoxConnSerialFlowControl.Location = new System.Drawing.Point(168, 163);
			this.ComboBoxConnSerialFlowControl.Name = "ComboBoxConnSerialFlowControl";
			this.ComboBoxConnSerialFlowControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnSerialFlowControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnSerialFlowControl.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnSerialFlowControl.TabIndex = 5;
			this.ComboBoxConnSerialFlowControl.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnSerialFlowControl_SelectedIndexChanged);
			// 
			// ComboBoxConnSerialParity
			// 
			this.ComboBoxConnSerialParity.Location = new System.Drawing.Point(168, 133);
			this.ComboBoxConnSerialParity.Name = "ComboBoxConnSerialParity";
			this.ComboBoxConnSerialParity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnSerialParity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnSerialParity.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnSerialParity.TabIndex = 4;
			this.ComboBoxConnSerialParity.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnSerialParity_SelectedIndexChanged);
			// 
			// ComboBoxConnSerialStopBits
			// 
			this.ComboBoxConnSerialStopBits.Location = new System.Drawing.Point(168, 103);
			this.ComboBoxConnSerialStopBits.Name = "ComboBoxConnSerialStopBits";
			this.ComboBoxConnSerialStopBits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnSerialStopBits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnSerialStopBits.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnSerialStopBits.TabIndex = 3;
			this.ComboBoxConnSerialStopBits.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnSerialStopBits_SelectedIndexChanged);
			// 
			// ComboBoxConnSerialBaudRate
			// 
			this.ComboBoxConnSerialBaudRate.Location = new System.Drawing.Point(168, 73);
			this.ComboBoxConnSerialBaudRate.Name = "ComboBoxConnSerialBaudRate";
			this.ComboBoxConnSerialBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnSerialBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnSerialBaudRate.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnSerialBaudRate.TabIndex = 2;
			this.ComboBoxConnSerialBaudRate.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnSerialBaudRate_SelectedIndexChanged);
			// 
			// CheckEditConnSerialEnabled
			// 
			this.CheckEditConnSerialEnabled.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnSerialEnabled.Location = new System.Drawing.Point(168, 13);
			this.CheckEditConnSerialEnabled.Name = "CheckEditConnSerialEnabled";
			this.CheckEditConnSerialEnabled.Properties.Caption = "Enabled";
			this.CheckEditConnSerialEnabled.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnSerialEnabled.TabIndex = 0;
			this.CheckEditConnSerialEnabled.CheckStateChanged += new System.EventHandler(this.CheckEditConnSerialEnabled_CheckStateChanged);
			// 
			// LabelConnSerialCommunicationTimeout
			// 
			this.LabelConnSerialCommunicationTimeout.Location = new System.Drawing.Point(13, 193);
			this.LabelConnSerialCommunicationTimeout.Name = "LabelConnSerialCommunicationTimeout";
			this.LabelConnSerialCommunicationTimeout.Size = new System.Drawing.Size(139, 13);
			this.LabelConnSerialCommunicationTimeout.TabIndex = 17;
			this.LabelConnSerialCommunicationTimeout.Text = "Timeout [s] (communication):";
			// 
			// CheckEditConnSerialStandardSettings
			// 
			this.CheckEditConnSerialStandardSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnSerialStandardSettings.Location = new System.Drawing.Point(168, 43);
			this.CheckEditConnSerialStandardSettings.Name = "CheckEditConnSerialStandardSettings";
			this.CheckEditConnSerialStandardSettings.Properties.Caption = "Standard settings";
			this.CheckEditConnSerialStandardSettings.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnSerialStandardSettings.TabIndex = 1;
			this.CheckEditConnSerialStandardSettings.CheckStateChanged += new System.EventHandler(this.CheckEditConnSerialStandardSettings_CheckStateChanged);
			// 
			// LabelConnSerialBaudRate
			// 
			this.LabelConnSerialBaudRate.Location = new System.Drawing.Point(13, 73);
			this.LabelConnSerialBaudRate.Name = "LabelConnSerialBaudRate";
			this.LabelConnSerialBaudRate.Size = new System.Drawing.Size(51, 13);
			this.LabelConnSerialBaudRate.TabIndex = 14;
			this.LabelConnSerialBaudRate.Text = "Baud rate:";
			// 
			// LabelConnSerialStopBits
			// 
			this.LabelConnSerialStopBits.Location = new System.Drawing.Point(13, 103);
			this.LabelConnSerialStopBits.Name = "LabelConnSerialStopBits";
			this.LabelConnSerialStopBits.Size = new System.Drawing.Size(46, 13);
			this.LabelConnSerialStopBits.TabIndex = 15;
			this.LabelConnSerialStopBits.Text = "Stop bits:";
			// 
			// LabelConnSerialParity
			// 
			this.LabelConnSerialParity.Location = new System.Drawing.Point(13, 133);
			this.LabelConnSerialParity.Name = "LabelConnSerialParity";
			this.LabelConnSerialParity.Size = new System.Drawing.Size(32, 13);
			this.LabelConnSerialParity.TabIndex = 16;
			this.LabelConnSerialParity.Text = "Parity:";
			// 
			// LabelConnSerialFlowControl
			// 
			this.LabelConnSerialFlowControl.Location = new System.Drawing.Point(13, 163);
			this.LabelConnSerialFlowControl.Name = "LabelConnSerialFlowControl";
			this.LabelConnSerialFlowControl.Size = new System.Drawing.Size(62, 13);
			this.LabelConnSerialFlowControl.TabIndex = 17;
			this.LabelConnSerialFlowControl.Text = "Flow control:";
			// 
			// TabPageEnterConnModem
			// 
			this.TabPageEnterConnModem.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.TabPageEnterConnModem.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageEnterConnModem.Controls.Add(this.TableLayoutPanelEnterConnModem);
			this.TabPageEnterConnModem.Name = "TabPageEnterConnModem";
			this.TabPageEnterConnModem.Size = new System.Drawing.Size(752, 219);
			this.TabPageEnterConnModem.Text = "Modem";
			// 
			// TableLayoutPanelEnterConnModem
			// 
			this.TableLayoutPanelEnterConnModem.AutoSize = true;
			this.TableLayoutPanelEnterConnModem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelEnterConnModem.ColumnCount = 5;
			this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelEnterConnModem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.ComboBoxConnModemCommunicationTimeout, 3, 5);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.CheckEditConnModemEnabled, 3, 1);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.ComboBoxConnModemConnectionTimeout, 3, 4);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.CheckEditConnModemStandardSettings, 3, 3);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemConnectionTimeout, 1, 4);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.TextEditConnModemNumber, 3, 2);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemNumber, 1, 2);
			this.TableLayoutPanelEnterConnModem.Controls.Add(this.LabelConnModemCommunicationTimeout, 1, 5);
			this.TableLayoutPanelEnterConnModem.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelEnterConnModem.Name = "TableLayoutPanelEnterConnModem";
			this.TableLayoutPanelEnterConnModem.RowCount = 6;
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelEnterConnModem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelEnterConnModem.Size = new System.Drawing.Size(331, 160);
			this.TableLayoutPanelEnterConnModem.TabIndex = 1;
			// 
			// ComboBoxConnModemCommunicationTimeout
			// 
			this.ComboBoxConnModemCommunicationTimeout.Location = new System.Drawing.Point(168, 133);
			this.ComboBoxConnModemCommunicationTimeout.Name = "ComboBoxConnModemCommunicationTimeout";
			this.ComboBoxConnModemCommunicationTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnModemCommunicationTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnModemCommunicationTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnModemCommunicationTimeout.TabIndex = 4;
			this.ComboBoxConnModemCommunicationTimeout.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnModemCommunicationTimeout_SelectedIndexChanged);
			// 
			// CheckEditConnModemEnabled
			// 
			this.CheckEditConnModemEnabled.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnModemEnabled.Location = new System.Drawing.Point(168, 13);
			this.CheckEditConnModemEnabled.Name = "CheckEditConnModemEnabled";
			this.CheckEditConnModemEnabled.Properties.Caption = "Enabled";
			this.CheckEditConnModemEnabled.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnModemEnabled.TabIndex = 0;
			this.CheckEditConnModemEnabled.CheckStateChanged += new System.EventHandler(this.CheckEditConnModemEnabled_CheckStateChanged);
			// 
			// ComboBoxConnModemConnectionTimeout
			// 
			this.ComboBoxConnModemConnectionTimeout.Location = new System.Drawing.Point(168, 103);
			this.ComboBoxConnModemConnectionTimeout.Name = "ComboBoxConnModemConnectionTimeout";
			this.ComboBoxConnModemConnectionTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnModemConnectionTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnModemConnectionTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnModemConnectionTimeout.TabIndex = 3;
			this.ComboBoxConnModemConnectionTimeout.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnModemConnectionTimeout_SelectedIndexChanged);
			// 
			// CheckEditConnModemStandardSettings
			// 
			this.CheckEditConnModemStandardSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnModemStandardSettings.Location = new System.Drawing.Point(168, 73);
			this.CheckEditConnModemStandardSettings.Name = "CheckEditConnModemStandardSettings";
			this.CheckEditConnModemStandardSettings.Properties.Caption = "Standard settings";
			this.CheckEditConnModemStandardSettings.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnModemStandardSettings.TabIndex = 2;
			this.CheckEditConnModemStandardSettings.CheckStateChanged += new System.EventHandler(this.CheckEditConnModemStandardSettings_CheckStateChanged);
			// 
			// LabelConnModemConnectionTimeout
			// 
			this.LabelConnModemConnectionTimeout.Location = new System.Drawing.Point(13, 103);
			this.LabelConnModemConnectionTimeout.Name = "LabelConnModemConnectionTimeout";
			this.LabelConnModemConnectionTimeout.Size = new System.Drawing.Size(121, 13);
			this.LabelConnModemConnectionTimeout.TabIndex = 21;
			this.LabelConnModemConnectionTimeout.Text = "Timeout [s] (connection):";
			// 
			// TextEditConnModemNumber
			// 
			this.TextEditConnModemNumber.EditValue = "";
			this.TextEditConnModemNumber.Location = new System.Drawing.Point(168, 43);
			this.TextEditConnModemNumber.Name = "TextEditConnModemNumber";
			this.TextEditConnModemNumber.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnModemNumber.TabIndex = 1;
			this.TextEditConnModemNumber.EditValueChanged += new System.EventHandler(this.TextEditConnModemNumber_EditValueChanged);
			// 
			// LabelConnModemNumber
			// 
			this.LabelConnModemNumber.Location = new System.Drawing.Point(13, 43);
			this.LabelConnModemNumber.Name = "LabelConnModemNumber";
			this.LabelConnModemNumber.Size = new System.Drawing.Size(41, 13);
			this.LabelConnModemNumber.TabIndex = 17;
			this.LabelConnModemNumber.Text = "Number:";
			// 
			// LabelConnModemCommunicationTimeout
			// 
			this.LabelConnModemCommunicationTimeout.Location = new System.Drawing.Point(13, 133);
			this.LabelConnModemCommunicationTimeout.Name = "LabelConnModemCommunicationTimeout";
			this.LabelConnModemCommunicationTimeout.Size = new System.Drawing.Size(139, 13);
			this.LabelConnModemCommunicationTimeout.TabIndex = 19;
			this.LabelConnModemCommunicationTimeout.Text = "Timeout [s] (communication):";
			// 
			// TabPageEnterConnTcpip
			// 
			this.TabPageEnterConnTcpip.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.TabPageEnterConnTcpip.Appearance.PageClient.Options.UseBackColor = true;
			this.TabPageEnterConnTcpip.Controls.Add(this.TableLayoutPanelEnterConnTcpip);
			this.TabPageEnterConnTcpip.Name = "TabPageEnterConnTcpip";
			this.TabPageEnterConnTcpip.Size = new System.Drawing.Size(752, 219);
			this.TabPageEnterConnTcpip.Text = "TCP/IP";
			// 
			// TableLayoutPanelEnterConnTcpip
			// 
			this.TableLayoutPanelEnterConnTcpip.AutoSize = true;
			this.TableLayoutPanelEnterConnTcpip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelEnterConnTcpip.ColumnCount = 5;
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelEnterConnTcpip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.ComboBoxConnTcpipCommunicationTimeout, 3, 6);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.CheckEditConnTcpipEnabled, 3, 1);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.ComboBoxConnTcpipConnectionTimeout, 3, 5);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.CheckEditConnTcpipStandardSettings, 3, 3);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipPort, 1, 4);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.TextEditConnTcpipPort, 3, 4);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipConnectionTimeout, 1, 5);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipIP, 1, 2);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.LabelConnTcpipCommunicationTimeout, 1, 6);
			this.TableLayoutPanelEnterConnTcpip.Controls.Add(this.TextEditConnTcpipIP, 3, 2);
			this.TableLayoutPanelEnterConnTcpip.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelEnterConnTcpip.Name = "TableLayoutPanelEnterConnTcpip";
			this.TableLayoutPanelEnterConnTcpip.RowCount = 7;
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnTcpip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelEnterConnTcpip.Size = new System.Drawing.Size(331, 190);
			this.TableLayoutPanelEnterConnTcpip.TabIndex = 2;
			// 
			// ComboBoxConnTcpipCommunicationTimeout
			// 
			this.ComboBoxConnTcpipCommunicationTimeout.Location = new System.Drawing.Point(168, 163);
			this.ComboBoxConnTcpipCommunicationTimeout.Name = "ComboBoxConnTcpipCommunicationTimeout";
			this.ComboBoxConnTcpipCommunicationTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnTcpipCommunicationTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnTcpipCommunicationTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnTcpipCommunicationTimeout.TabIndex = 5;
			this.ComboBoxConnTcpipCommunicationTimeout.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnTcpipCommunicationTimeout_SelectedIndexChanged);
			// 
			// CheckEditConnTcpipEnabled
			// 
			this.CheckEditConnTcpipEnabled.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnTcpipEnabled.Location = new System.Drawing.Point(168, 13);
			this.CheckEditConnTcpipEnabled.Name = "CheckEditConnTcpipEnabled";
			this.CheckEditConnTcpipEnabled.Properties.Caption = "Enabled";
			this.CheckEditConnTcpipEnabled.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnTcpipEnabled.TabIndex = 0;
			this.CheckEditConnTcpipEnabled.CheckStateChanged += new System.EventHandler(this.CheckEditConnTcpipEnabled_CheckStateChanged);
			// 
			// ComboBoxConnTcpipConnectionTimeout
			// 
			this.ComboBoxConnTcpipConnectionTimeout.Location = new System.Drawing.Point(168, 133);
			this.ComboBoxConnTcpipConnectionTimeout.Name = "ComboBoxConnTcpipConnectionTimeout";
			this.ComboBoxConnTcpipConnectionTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConnTcpipConnectionTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConnTcpipConnectionTimeout.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxConnTcpipConnectionTimeout.TabIndex = 4;
			this.ComboBoxConnTcpipConnectionTimeout.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConnTcpipConnectionTimeout_SelectedIndexChanged);
			// 
			// CheckEditConnTcpipStandardSettings
			// 
			this.CheckEditConnTcpipStandardSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckEditConnTcpipStandardSettings.Location = new System.Drawing.Point(168, 73);
			this.CheckEditConnTcpipStandardSettings.Name = "CheckEditConnTcpipStandardSettings";
			this.CheckEditConnTcpipStandardSettings.Properties.Caption = "Standard settings";
			this.CheckEditConnTcpipStandardSettings.Size = new System.Drawing.Size(150, 19);
			this.CheckEditConnTcpipStandardSettings.TabIndex = 2;
			this.CheckEditConnTcpipStandardSettings.CheckStateChanged += new System.EventHandler(this.CheckEditConnTcpipStandardSettings_CheckStateChanged);
			// 
			// LabelConnTcpipPort
			// 
			this.LabelConnTcpipPort.Location = new System.Drawing.Point(13, 103);
			this.LabelConnTcpipPort.Name = "LabelConnTcpipPort";
			this.LabelConnTcpipPort.Size = new System.Drawing.Size(24, 13);
			this.LabelConnTcpipPort.TabIndex = 16;
			this.LabelConnTcpipPort.Text = "Port:";
			// 
			// TextEditConnTcpipPort
			// 
			this.TextEditConnTcpipPort.EditValue = "";
			this.TextEditConnTcpipPort.Location = new System.Drawing.Point(168, 103);
			this.TextEditConnTcpipPort.Name = "TextEditConnTcpipPort";
			this.TextEditConnTcpipPort.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnTcpipPort.TabIndex = 3;
			this.TextEditConnTcpipPort.EditValueChanged += new System.EventHandler(this.TextEditConnTcpipPort_EditValueChanged);
			// 
			// LabelConnTcpipConnectionTimeout
			// 
			this.LabelConnTcpipConnectionTimeout.Location = new System.Drawing.Point(13, 133);
			this.LabelConnTcpipConnectionTimeout.Name = "LabelConnTcpipConnectionTimeout";
			this.LabelConnTcpipConnectionTimeout.Size = new System.Drawing.Size(121, 13);
			this.LabelConnTcpipConnectionTimeout.TabIndex = 21;
			this.LabelConnTcpipConnectionTimeout.Text = "Timeout [s] (connection):";
			// 
			// LabelConnTcpipIP
			// 
			this.LabelConnTcpipIP.Location = new System.Drawing.Point(13, 43);
			this.LabelConnTcpipIP.Name = "LabelConnTcpipIP";
			this.LabelConnTcpipIP.Size = new System.Drawing.Size(14, 13);
			this.LabelConnTcpipIP.TabIndex = 15;
			this.LabelConnTcpipIP.Text = "IP:";
			// 
			// LabelConnTcpipCommunicationTimeout
			// 
			this.LabelConnTcpipCommunicationTimeout.Location = new System.Drawing.Point(13, 163);
			this.LabelConnTcpipCommunicationTimeout.Name = "LabelConnTcpipCommunicationTimeout";
			this.LabelConnTcpipCommunicationTimeout.Size = new System.Drawing.Size(139, 13);
			this.LabelConnTcpipCommunicationTimeout.TabIndex = 19;
			this.LabelConnTcpipCommunicationTimeout.Text = "Timeout [s] (communication):";
			// 
			// TextEditConnTcpipIP
			// 
			this.TextEditConnTcpipIP.EditValue = "";
			this.TextEditConnTcpipIP.Location = new System.Drawing.Point(168, 43);
			this.TextEditConnTcpipIP.Name = "TextEditConnTcpipIP";
			this.TextEditConnTcpipIP.Size = new System.Drawing.Size(150, 20);
			this.TextEditConnTcpipIP.TabIndex = 1;
			this.TextEditConnTcpipIP.EditValueChanged += new System.EventHandler(this.TextEditConnTcpipIP_EditValueChanged);
			// 
			// TabPageDeviceLogin
			// 
			this.TabPageDeviceLogin.Controls.Add(this.PanelDeviceLogin);
			this.TabPageDeviceLogin.Name = "TabPageDeviceLogin";
			this.TabPageDeviceLogin.Size = new System.Drawing.Size(758, 251);
			this.TabPageDeviceLogin.Text = "Login";
			// 
			// PanelDeviceLogin
			// 
			this.PanelDeviceLogin.Controls.Add(this.TableLayoutPanelLogin);
			this.PanelDeviceLogin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelDeviceLogin.Location = new System.Drawing.Point(0, 0);
			this.PanelDeviceLogin.Name = "PanelDeviceLogin";
			this.PanelDeviceLogin.Size = new System.Drawing.Size(758, 251);
			this.PanelDeviceLogin.TabIndex = 1;
			// 
			// TableLayoutPanelLogin
			// 
			this.TableLayoutPanelLogin.AutoSize = true;
			this.TableLayoutPanelLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelLogin.ColumnCount = 5;
			this.TableLayoutPanelLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 618F));
			this.TableLayoutPanelLogin.Controls.Add(this.TextEditLoginPasswordMaster, 3, 3);
			this.TableLayoutPanelLogin.Controls.Add(this.TextEditLoginPasswordSpecialist, 3, 2);
			this.TableLayoutPanelLogin.Controls.Add(this.LabelLoginPasswordOperator, 1, 1);
			this.TableLayoutPanelLogin.Controls.Add(this.TextEditLoginPasswordOperator, 3, 1);
			this.TableLayoutPanelLogin.Controls.Add(this.LabelLoginPasswordSpecialist, 1, 2);
			this.TableLayoutPanelLogin.Controls.Add(this.LabelLoginPasswordMaster, 1, 3);
			this.TableLayoutPanelLogin.Dock = System.Windows.Forms.DockStyle.Top;
			this.TableLayoutPanelLogin.Location = new System.Drawing.Point(2, 2);
			this.TableLayoutPanelLogin.Name = "TableLayoutPanelLogin";
			this.TableLayoutPanelLogin.RowCount = 4;
			this.TableLayoutPanelLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelLogin.Size = new System.Drawing.Size(754, 100);
			this.TableLayoutPanelLogin.TabIndex = 7;
			// 
			// TextEditLoginPasswordMaster
			// 
			this.TextEditLoginPasswordMaster.Location = new System.Drawing.Point(126, 73);
			this.TextEditLoginPasswordMaster.Name = "TextEditLoginPasswordMaster";
			this.TextEditLoginPasswordMaster.Properties.PasswordChar = '*';
			this.TextEditLoginPasswordMaster.Size = new System.Drawing.Size(150, 20);
			this.TextEditLoginPasswordMaster.TabIndex = 2;
			this.TextEditLoginPasswordMaster.EditValueChanged += new System.EventHandler(this.TextEditLoginPasswordMaster_EditValueChanged);
			// 
			// TextEditLoginPasswordSpecialist
			// 
			this.TextEditLoginPasswordSpecialist.Location = new System.Drawing.Point(126, 43);
			this.TextEditLoginPasswordSpecialist.Name = "TextEditLoginPasswordSpecialist";
			this.TextEditLoginPasswordSpecialist.Properties.PasswordChar = '*';
			this.TextEditLoginPasswordSpecialist.Size = new System.Drawing.Size(150, 20);
			this.TextEditLoginPasswordSpecialist.TabIndex = 1;
			this.TextEditLoginPasswordSpecialist.EditValueChanged += new System.EventHandler(this.TextEditLoginPasswordSpecialist_EditValueChanged);
			// 
			// LabelLoginPasswordOperator
			// 
			this.LabelLoginPasswordOperator.Location = new System.Drawing.Point(13, 13);
			this.LabelLoginPasswordOperator.Name = "LabelLoginPasswordOperator";
			this.LabelLoginPasswordOperator.Size = new System.Drawing.Size(97, 13);
			this.LabelLoginPasswordOperator.TabIndex = 17;
			this.LabelLoginPasswordOperator.Text = "Password Operator:";
			// 
			// TextEditLoginPasswordOperator
			// 
			this.TextEditLoginPasswordOperator.Location = new System.Drawing.Point(126, 13);
			this.TextEditLoginPasswordOperator.Name = "TextEditLoginPasswordOperator";
			this.TextEditLoginPasswordOperator.Properties.PasswordChar = '*';
			this.TextEditLoginPasswordOperator.Size = new System.Drawing.Size(150, 20);
			this.TextEditLoginPasswordOperator.TabIndex = 0;
			this.TextEditLoginPasswordOperator.EditValueChanged += new System.EventHandler(this.TextEditLoginPasswordOperator_EditValueChanged);
			// 
			// LabelLoginPasswordSpecialist
			// 
			this.LabelLoginPasswordSpecialist.Location = new System.Drawing.Point(13, 43);
			this.LabelLoginPasswordSpecialist.Name = "LabelLoginPasswordSpecialist";
			this.LabelLoginPasswordSpecialist.Size = new System.Drawing.Size(97, 13);
			this.LabelLoginPasswordSpecialist.TabIndex = 16;
			this.LabelLoginPasswordSpecialist.Text = "Password Specialist:";
			// 
			// LabelLoginPasswordMaster
			// 
			this.LabelLoginPasswordMaster.Location = new System.Drawing.Point(13, 73);
			this.LabelLoginPasswordMaster.Name = "LabelLoginPasswordMaster";
			this.LabelLoginPasswordMaster.Size = new System.Drawing.Size(86, 13);
			this.LabelLoginPasswordMaster.TabIndex = 21;
			this.LabelLoginPasswordMaster.Text = "Password Master:";
			// 
			// GroupControlDeviceList
			// 
			this.GroupControlDeviceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GroupControlDeviceList.AutoSize = true;
			this.GroupControlDeviceList.Controls.Add(this.TableLayoutPanelDeviceListButtons);
			this.GroupControlDeviceList.Controls.Add(this.TreeListDevices);
			this.GroupControlDeviceList.Location = new System.Drawing.Point(10, 10);
			this.GroupControlDeviceList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GroupControlDeviceList.MinimumSize = new System.Drawing.Size(780, 100);
			this.GroupControlDeviceList.Name = "GroupControlDeviceList";
			this.GroupControlDeviceList.Padding = new System.Windows.Forms.Padding(10);
			this.GroupControlDeviceList.Size = new System.Drawing.Size(783, 252);
			this.GroupControlDeviceList.TabIndex = 0;
			this.GroupControlDeviceList.Text = "Devices";
			// 
			// TableLayoutPanelDeviceListButtons
			// 
			this.TableLayoutPanelDeviceListButtons.AutoSize = true;
			this.TableLayoutPanelDeviceListButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelDeviceListButtons.ColumnCount = 9;
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelDeviceListButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelDeviceListButtons.Controls.Add(this.ButtonDeviceDelete, 8, 1);
			this.TableLayoutPanelDeviceListButtons.Controls.Add(this.ButtonDeviceApply, 2, 1);
			this.TableLayoutPanelDeviceListButtons.Controls.Add(this.ButtonDeviceEdit, 0, 1);
			this.TableLayoutPanelDeviceListButtons.Controls.Add(this.ButtonDeviceCancelEdit, 4, 1);
			this.TableLayoutPanelDeviceListButtons.Controls.Add(this.ButtonDeviceAdd, 6, 1);
			this.TableLayoutPanelDeviceListButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.TableLayoutPanelDeviceListButtons.Location = new System.Drawing.Point(10, 198);
			this.TableLayoutPanelDeviceListButtons.Name = "TableLayoutPanelDeviceListButtons";
			this.TableLayoutPanelDeviceListButtons.RowCount = 2;
			this.TableLayoutPanelDeviceListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelDeviceListButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelDeviceListButtons.Size = new System.Drawing.Size(763, 44);
			this.TableLayoutPanelDeviceListButtons.TabIndex = 2;
			// 
			// ButtonDeviceDelete
			// 
			this.ButtonDeviceDelete.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceDelete.Image")));
			this.ButtonDeviceDelete.Location = new System.Drawing.Point(637, 13);
			this.ButtonDeviceDelete.Name = "ButtonDeviceDelete";
			this.ButtonDeviceDelete.Size = new System.Drawing.Size(120, 28);
			this.ButtonDeviceDelete.TabIndex = 4;
			this.ButtonDeviceDelete.Text = "Delete";
			this.ButtonDeviceDelete.Click += new System.EventHandler(this.ButtonDeviceDelete_Click);
			// 
			// ButtonDeviceApply
			// 
			this.ButtonDeviceApply.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceApply.Image")));
			this.ButtonDeviceApply.Location = new System.Drawing.Point(139, 13);
			this.ButtonDeviceApply.Name = "ButtonDeviceApply";
			this.ButtonDeviceApply.Size = new System.Drawing.Size(120, 28);
			this.ButtonDeviceApply.TabIndex = 1;
			this.ButtonDeviceApply.Text = "Apply";
			this.ButtonDeviceApply.Click += new System.EventHandler(this.ButtonDeviceApply_Click);
			// 
			// ButtonDeviceEdit
			// 
			this.ButtonDeviceEdit.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceEdit.Image")));
			this.ButtonDeviceEdit.Location = new System.Drawing.Point(3, 13);
			this.ButtonDeviceEdit.Name = "ButtonDeviceEdit";
			this.ButtonDeviceEdit.Size = new System.Drawing.Size(120, 28);
			this.ButtonDeviceEdit.TabIndex = 0;
			this.ButtonDeviceEdit.Text = "Edit";
			this.ButtonDeviceEdit.Click += new System.EventHandler(this.ButtonDeviceEdit_Click);
			// 
			// ButtonDeviceCancelEdit
			// 
			this.ButtonDeviceCancelEdit.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceCancelEdit.Image")));
			this.ButtonDeviceCancelEdit.Location = new System.Drawing.Point(275, 13);
			this.ButtonDeviceCancelEdit.Name = "ButtonDeviceCancelEdit";
			this.ButtonDeviceCancelEdit.Size = new System.Drawing.Size(120, 28);
			this.ButtonDeviceCancelEdit.TabIndex = 2;
			this.ButtonDeviceCancelEdit.Text = "Cancel ";
			this.ButtonDeviceCancelEdit.Click += new System.EventHandler(this.ButtonDeviceCancelEdit_Click);
			// 
			// ButtonDeviceAdd
			// 
			this.ButtonDeviceAdd.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeviceAdd.Image")));
			this.ButtonDeviceAdd.Location = new System.Drawing.Point(501, 13);
			this.ButtonDeviceAdd.Name = "ButtonDeviceAdd";
			this.ButtonDeviceAdd.Size = new System.Drawing.Size(120, 28);
			this.ButtonDeviceAdd.TabIndex = 3;
			this.ButtonDeviceAdd.Text = "Add";
			this.ButtonDeviceAdd.Click += new System.EventHandler(this.ButtonDeviceAdd_Click);
			// 
			// TreeListDevices
			// 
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
			this.TreeListDevices.Location = new System.Drawing.Point(10, 28);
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
			this.TreeListDevices.Size = new System.Drawing.Size(763, 170);
			this.TreeListDevices.TabIndex = 0;
			this.TreeListDevices.TreeLevelWidth = 15;
			this.TreeListDevices.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.TreeListDevices_AfterFocusNode);
			// 
			// TreeListColumnLocation
			// 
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
			// 
			// TreeListColumnName
			// 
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
			// 
			// TreeListColumnDeviceID
			// 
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
			// 
			// TreeListColumnSerialNumber
			// 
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
			// 
			// TreeListColumnComment
			// 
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
			// 
			// TreeListColumnSerialEnabled
			// 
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
			// 
			// TreeListColumnModemEnabled
			// 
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
			// 
			// TreeListColumnModemNumber
			// 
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
			// 
			// TreeListColumnTcpipEnabled
			// 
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
			// 
			// TreeListColumnTcpipIP
			// 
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
			// 
			// TimerUpdateView
			// 
			this.TimerUpdateView.Enabled = true;
			this.TimerUpdateView.Interval = 200;
			this.TimerUpdateView.Tick += new System.EventHandler(this.TimerUpdateView_Tick);
			// 
			// FormDeviceManagement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(802, 623);
			this.Controls.Add(this.ScrollContainerMain);
			this.Controls.Add(this.StandaloneBarDockControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormDeviceManagement";
			this.Text = "FormDeviceManagement";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDeviceManagement_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBoxCustomViewDesignerChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
			this.ScrollContainerMain.ResumeLayout(false);
			this.ScrollContainerMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GroupControlDevice)).EndInit();
			this.GroupControlDevice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TabControlDevice)).EndInit();
			this.TabControlDevice.ResumeLayout(false);
			this.TabPageDeviceMasterData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelDeviceMasterData)).EndInit();
			this.PanelDeviceMasterData.ResumeLayout(false);
			this.PanelDeviceMasterData.PerformLayout();
			this.TableLayoutPanelMasterData.ResumeLayout(false);
			this.TableLayoutPanelMasterData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataSerialNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoEditMasterDataComment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataDeviceID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditMasterDataName.Properties)).EndInit();
			this.TabPageDeviceConnections.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelDeviceConnections)).EndInit();
			this.PanelDeviceConnections.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TabControlEnterConn)).EndInit();
			this.TabControlEnterConn.ResumeLayout(false);
			this.TabPageEnterConnSerial.ResumeLayout(false);
			this.TabPageEnterConnSerial.PerformLayout();
			this.TableLayoutPanelEnterConnSerial.ResumeLayout(false);
			this.TableLayoutPanelEnterConnSerial.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialCommunicationTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialFlowControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialParity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialStopBits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnSerialBaudRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnSerialEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnSerialStandardSettings.Properties)).EndInit();
			this.TabPageEnterConnModem.ResumeLayout(false);
			this.TabPageEnterConnModem.PerformLayout();
			this.TableLayoutPanelEnterConnModem.ResumeLayout(false);
			this.TableLayoutPanelEnterConnModem.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemCommunicationTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnModemConnectionTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnModemStandardSettings.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConnModemNumber.Properties)).EndInit();
			this.TabPageEnterConnTcpip.ResumeLayout(false);
			this.TabPageEnterConnTcpip.PerformLayout();
			this.TableLayoutPanelEnterConnTcpip.ResumeLayout(false);
			this.TableLayoutPanelEnterConnTcpip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnTcpipCommunicationTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnTcpipEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConnTcpipConnectionTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConnTcpipStandardSettings.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConnTcpipPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConnTcpipIP.Properties)).EndInit();
			this.TabPageDeviceLogin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelDeviceLogin)).EndInit();
			this.PanelDeviceLogin.ResumeLayout(false);
			this.PanelDeviceLogin.PerformLayout();
			this.TableLayoutPanelLogin.ResumeLayout(false);
			this.TableLayoutPanelLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditLoginPasswordMaster.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditLoginPasswordSpecialist.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditLoginPasswordOperator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupControlDeviceList)).EndInit();
			this.GroupControlDeviceList.ResumeLayout(false);
			this.GroupControlDeviceList.PerformLayout();
			this.TableLayoutPanelDeviceListButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TreeListDevices)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
