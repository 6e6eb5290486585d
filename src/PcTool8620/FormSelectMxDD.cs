/*
 * Runs a modal wizard that lets the user pick one mxDD file from the device folders under the mxDD
 * base folder. In NewProject mode the wizard opens on device selection and then shows the mxDD
 * list. In ConvertProject mode it opens on an introduction page, then a page where the user keeps
 * the current device ID or chooses a new one, and then the mxDD list. The current step is held in
 * m_CurrentAction: the Next and Back handlers change it and swap which docked panel is visible,
 * while a timer tick keeps recomputing the buttons' visibility and enabled state from it. Callers
 * use the three-argument ShowDialog, which sets the first step before the form opens, and read
 * SelectedMxDD after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MxDDUtils;

namespace PcTool8620
{
	/// <summary>
	/// A DevExpress form whose four content panels share one docked area; only the panel for the
	/// current step is visible at a time.
	/// </summary>
	public class FormSelectMxDD : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Fixed at construction; it chooses the first step and where the Next and Back buttons
		/// lead.
		/// </summary>
		private FormSelectMxDDMode m_Mode;
		/// <summary>
		/// Starts as None and only becomes a real step in ShowDialog; every handler switches on
		/// this value.
		/// </summary>
		private FormSelectMxDDAction m_CurrentAction;

		/// <summary>
		/// Device ID and mxDD version of the project being converted, passed in through ShowDialog.
		/// </summary>
		private string m_CurrentDeviceId;
		private string m_CurrentMxDDVersion;
		/// <summary>
		/// Base folder whose direct subfolders are device folders, each named after a device ID.
		/// </summary>
		private string m_MxDDFolder;

		/// <summary>
		/// Device chosen for the mxDD list. When m_SelectedDeviceFolder is empty, UpdateMxDDList
		/// finds the folder by matching this name against the folder names.
		/// </summary>
		private string m_SelectedDevice;
		private string m_SelectedDeviceFolder;
		/// <summary>
		/// Maps a combo item index to its item. Both device combos get the same items in the same
		/// order, so an index from either combo is a valid key here.
		/// </summary>
		Dictionary<int, ComboBoxItemEx> m_ComboBoxItemsDevice;

		/// <summary>
		/// Path of the chosen mxDD file; it stays empty unless OK is pressed with a node selected.
		/// </summary>
		private string m_SelectedMxDD;

		#region

		private DevExpress.XtraEditors.PanelControl PanelSelectDevice;
		private DevExpress.XtraEditors.PanelControl PanelBottom;
		private DevExpress.XtraEditors.SimpleButton ButtonNext;
		private DevExpress.XtraEditors.PanelControl PanelBottomRight;
		private DevExpress.XtraEditors.SimpleButton ButtonCancel;
		private DevExpress.XtraEditors.SimpleButton ButtonOK;
		private DevExpress.XtraEditors.PanelControl PanelSelectMxDD;
		private DevExpress.XtraEditors.PanelControl PanelSelectDeviceBottom;
		private DevExpress.XtraEditors.LabelControl LabelSelectDeviceDeviceID;
		private DevExpress.XtraEditors.ComboBoxEdit ComboBoxDeviceID;
		private DevExpress.XtraEditors.PanelControl PanelSelectDeviceTop;
		private DevExpress.XtraEditors.LabelControl LabelSelectDevice;
		private DevExpress.XtraEditors.PanelControl PanelSelectMxDDCenter;
		private DevExpress.XtraEditors.PanelControl PanelSelectMxDDTop;
		private DevExpress.XtraEditors.LabelControl LabelSelectMxDD;
		private System.Windows.Forms.Timer Timer;
		private DevExpress.XtraEditors.PanelControl PanelSelectMxDDBottom;

		private System.Windows.Forms.ListView ListViewMxDDErrors;

		private DevExpress.XtraEditors.PanelControl PanelConvertProjectStart;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl LabelConvertProjectCurrentDeviceID;
		private DevExpress.XtraEditors.ComboBoxEdit ComboBoxConvertProjectNewDeviceID;
		private DevExpress.XtraEditors.PanelControl PanelConvertProjectStartTop;
		private DevExpress.XtraEditors.LabelControl LabellConvertProjectStart;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanelConvertProject;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.TextEdit TextEditConvertProjectCurrentDevice;
		private DevExpress.XtraEditors.TextEdit TextEditConvertProjectCurrentMxDDVersion;
		private DevExpress.XtraEditors.LabelControl LabelConvertProjectCurrentMxDDVersion;
		private DevExpress.XtraEditors.CheckEdit CheckEditConvertProjectChangeDeviceID;
		private DevExpress.XtraEditors.LabelControl LabelConvertProjectNewDeviceID;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.LabelControl LabelSelectMxDDCurrentMxDDVersion;
		private DevExpress.XtraEditors.TextEdit TextEditSelectMxDDCurrentMxDDVersion;
		private DevExpress.XtraEditors.PanelControl PanelSelectMxDDCenterBottom;
		private DevExpress.XtraTreeList.TreeList TreeListMxDDs;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListMxDDsColumnVersion;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListMxDDsColumnFirmwareMin;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListMxDDsColumnFirmwareMax;
		private DevExpress.XtraEditors.PanelControl PanelSelectMxDDCenterTop;

		private DevExpress.XtraEditors.SimpleButton ButtonBack;
		private DevExpress.XtraEditors.PanelControl PanelStart;
		private DevExpress.XtraEditors.PanelControl PanelStartBottom;
		private DevExpress.XtraEditors.PanelControl PanelStartTop;
		private DevExpress.XtraEditors.LabelControl LabelStart;
		private System.Windows.Forms.TextBox TextBoxStart;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors and destructors

		/// <summary>Constructor</summary>
		public FormSelectMxDD(FormSelectMxDDMode Mode)
         		: base()
		{
			InitializeComponent();

			m_Mode = Mode;
			m_CurrentAction = FormSelectMxDDAction.None;

			// The convert wizard has one more row of controls and gets a taller minimum size. For
			// any other mode the designer minimum of 600x300 stays in force.
			if(m_Mode == FormSelectMxDDMode.NewProject)
			{
				MinimumSize = new System.Drawing.Size(600, 300);
			}
			else if(m_Mode == FormSelectMxDDMode.ConvertProject)
			{
				MinimumSize = new System.Drawing.Size(600, 400);
			}
			// Opens the form at its minimum size rather than at the larger designer client size.
			Size = MinimumSize;

			m_CurrentDeviceId = "";
			m_CurrentMxDDVersion = "";
			m_MxDDFolder = "";

			m_SelectedDevice = "";
			m_SelectedDeviceFolder = "";
			m_ComboBoxItemsDevice = new Dictionary<int,ComboBoxItemEx>();

			m_SelectedMxDD = "";

			// Applies the shared DevExpress check-box style to the only check box on the form.
			DevExpressUtils.DevExpressCheckEditHelper.SetCheckEditStyle(CheckEditConvertProjectChangeDeviceID);

			// The error list is hidden until UpdateMxDDList records a folder or load problem.
			PanelSelectMxDDBottom.Visible = false;
			ListViewMxDDErrors.Items.Clear();

			m_MxDDFolder = MxDDUtilities.GetMxDDBaseFolder();
			// Directory.GetDirectories throws if the base folder does not exist, so the
			// constructor fails in that case.
			string[] Folders = System.IO.Directory.GetDirectories(m_MxDDFolder);

			ComboBoxConvertProjectNewDeviceID.Properties.Items.Clear();
			ComboBoxDeviceID.Properties.Items.Clear();

			string Folder;
			string[] Split;
			ComboBoxItemEx Item;
			foreach(string F in Folders)
			{
				Folder = F;
				// The last path segment is the folder name, which becomes the device ID shown in
				// the combo. For example, a folder path ending in "\DeviceA" shows as "DeviceA",
				// and the full path is kept in Tag.
				Split = Folder.Split(System.IO.Path.DirectorySeparatorChar);

				Item = new ComboBoxItemEx();
				Item.Value = Split[Split.Length - 1];
				Item.Tag = Folder;

				// The same item object goes into both combos, so the device list is identical on
				// both pages.
				ComboBoxConvertProjectNewDeviceID.Properties.Items.Add(Item);
				ComboBoxDeviceID.Properties.Items.Add(Item);

				// Keys run 0, 1, 2 and so on, matching the position of each item in both combos.
				m_ComboBoxItemsDevice.Add(ComboBoxDeviceID.Properties.Items.Count - 1, Item);
			}


			// Preselects the first device so Next is usable at once; with no device folders
			// nothing is selected and Next stays disabled.
			if(ComboBoxDeviceID.Properties.Items.Count > 0)
			{
				ComboBoxDeviceID.SelectedIndex = 0;
			}
		}

		#endregion

		#region Properties

		/// <summary>The selected mxDD file</summary>
		public string SelectedMxDD
		{
			get
			{
				return m_SelectedMxDD;
			}
		}

		#endregion

		#region Public methods

		public void UpdateLanguageItems()
		{
		}

		/// <summary>Shows the mxDD selection dialog</summary>
		/// <param name="Owner">Owner</param>
		/// <param name="CurrentDeviceId">Device ID of the current project</param>
		/// <param name="CurrentMxDDVersion">mxDD version of the current project</param>
		/// <returns>Dialog result</returns>
		public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window Owner, string CurrentDeviceId, string CurrentMxDDVersion)
		{
			// Stores the project values before choosing the first step, because the convert pages
			// display them.
			m_CurrentDeviceId = CurrentDeviceId;
			m_CurrentMxDDVersion = CurrentMxDDVersion;

			if(m_Mode == FormSelectMxDDMode.NewProject)
			{
				m_CurrentAction = FormSelectMxDDAction.SelectDevice;
				Text = GlobalData.I.LngS("FormSelectMxDD_FormCaption_NewProject");
			}
			else if(m_Mode == FormSelectMxDDMode.ConvertProject)
			{
				m_CurrentAction = FormSelectMxDDAction.Start;

				TextEditConvertProjectCurrentDevice.Text = m_CurrentDeviceId;
				TextEditConvertProjectCurrentMxDDVersion.Text = m_CurrentMxDDVersion;

				Text = GlobalData.I.LngS("FormSelectMxDD_FormCaption_ConvertProject");

				LabelStart.Text = GlobalData.I.LngS("FormSelectMxDD_LabelStart_ConvertProject");
				// The intro text is a multi-line localized string that is split into lines for the
				// read-only text box.
				string[] Lines = GlobalData.I.L.A.String("FormSelectMxDD_TextBoxStart_ConvertProject").ValueLines();
				TextBoxStart.Clear();
				TextBoxStart.Lines = Lines;
			}
			else
			{
				// An unknown mode returns Cancel without ever showing the form.
				return System.Windows.Forms.DialogResult.Cancel;
			}

			// All four step panels fill the same area. Their visibility, not their position,
			// decides which page is shown.
			PanelStart.Dock = System.Windows.Forms.DockStyle.Fill;
			PanelConvertProjectStart.Dock = System.Windows.Forms.DockStyle.Fill;
			PanelSelectDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			PanelSelectMxDD.Dock = System.Windows.Forms.DockStyle.Fill;

			// Clears any device chosen earlier, so showing the same form instance again starts
			// without a stale device.
			m_SelectedDevice = "";
			m_SelectedDeviceFolder = "";

			// Hides every panel and disables both buttons, then enables only what the first step
			// needs. The timer takes over button state once the form is running.
			ButtonNext.Enabled = false;
			ButtonOK.Enabled = false;
			PanelStart.Visible = false;
			PanelConvertProjectStart.Visible = false;
			PanelSelectDevice.Visible = false;
			PanelSelectMxDD.Visible = false;
			if(m_CurrentAction == FormSelectMxDDAction.Start)
			{
				PanelStart.Visible = true;
				ButtonNext.Enabled = true;
				ButtonNext.Focus();
			}
			else if(m_CurrentAction == FormSelectMxDDAction.SelectDevice)
			{
				PanelSelectDevice.Visible = true;
				ComboBoxDeviceID.Focus();
			}
			else
			{
				return System.Windows.Forms.DialogResult.Cancel;
			}

			// Shows the form modally using the base ShowDialog overload and returns its result.
			return ShowDialog(Owner);
		}

		#endregion

		#region Event handling methods

		/// <summary>Key pressed event handler</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void FormSelectMxDD_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so the form receives keys before the focused control. Escape
			// closes the form like Cancel.
			if(e.KeyCode == System.Windows.Forms.Keys.Escape) Close();

			// Return acts as Next on the device page and as OK on the mxDD list, with the same
			// selection checks as the buttons. On the two start pages Return does nothing.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				switch(m_CurrentAction)
				{
				case FormSelectMxDDAction.SelectDevice:
					if(ComboBoxDeviceID.SelectedIndex != -1)  ButtonNext_Click(null, null);
					break;


				case FormSelectMxDDAction.SelectMxDD:
					if(TreeListMxDDs.Selection.Count > 0) ButtonOK_Click(null, null);
					break;
				}
			}
		}

		/// <summary>Timer tick event handler</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void Timer_Tick(object sender,  System.EventArgs e)
		{
			// Next stays disabled unless a case below finds the input complete.
			bool Enabled = false;

			// The timer runs at the default WinForms interval for the whole life of the form, so
			// button state follows selection changes without extra event handlers. When the step
			// is None, no case matches and the buttons are left as they are.
			switch(m_CurrentAction)
			{
			case FormSelectMxDDAction.Start:
				ButtonBack.Visible = false;

				ButtonNext.Visible = true;
				ButtonNext.Enabled = true;

				ButtonOK.Enabled = false;
				break;

			case FormSelectMxDDAction.ConvertProjectStart:
				ButtonBack.Visible = true;
				ButtonBack.Enabled = true;

				ButtonNext.Visible = true;

				// Next is allowed when the device ID is kept, or when it is changed and a new
				// device has been picked.
				if(CheckEditConvertProjectChangeDeviceID.Checked)
				{
					if(ComboBoxConvertProjectNewDeviceID.SelectedIndex != -1) 
					{
						Enabled = true;
					}
				}
				else
				{
					Enabled = true;
				}

				ButtonNext.Enabled = Enabled;

				ButtonOK.Enabled = false;
				break;

			case FormSelectMxDDAction.SelectDevice:
				ButtonBack.Visible = false;

				ButtonNext.Visible = true;
				if(ComboBoxDeviceID.SelectedIndex != -1) 
				{
					Enabled = true;
				}

				ButtonNext.Enabled = Enabled;

				ButtonOK.Enabled = false;
				break;

			// Next is hidden on the last step; OK is enabled only while a node is selected.
			case FormSelectMxDDAction.SelectMxDD:
				ButtonBack.Visible = true;
				ButtonBack.Enabled = true;

				ButtonNext.Visible = false;

				// Select mxDD
				if(TreeListMxDDs.Selection.Count > 0) 
				{
					ButtonOK.Enabled = true;
				}
				else
				{
					ButtonOK.Enabled = false;
				}
				break;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Searchs for mxDD files and fills the list.
		/// </summary>
		private void UpdateMxDDList()
		{
			// Clears the list, including the placeholder nodes added in the designer, before it is
			// refilled.
			TreeListMxDDs.ClearNodes();

			string[] Folders;
			string FolderDevice;
			string[] Split;
			string Folder;
			string[] MxDDFiles;
			MxDDFile MxDD;
			int RunningIndex;
			string[] MxDDVersionFolders;
			DevExpress.XtraTreeList.Nodes.TreeListNode Node;

			// Find device folder
			if(m_SelectedDeviceFolder != "") {}
			else
			{
				Folders = System.IO.Directory.GetDirectories(m_MxDDFolder);
				foreach(string F in Folders)
				{
					Folder = F;
					Split = Folder.Split(System.IO.Path.DirectorySeparatorChar);
					FolderDevice = Split[Split.Length - 1];

					if(m_SelectedDevice == FolderDevice)
					{
						m_SelectedDeviceFolder = Folder;
						break;
					}
				}
			}

			// Both checks throw a localized exception. Callers run this method before they switch
			// panels or steps, so on an error the wizard stays on its current page.
			if(m_SelectedDeviceFolder == "") throw (new Exception(GlobalData.I.LngS("Error_MxDDAccess_MxDDNoDeviceFolderFoundForDeviceID", m_SelectedDevice)));
			if(System.IO.Directory.Exists(m_SelectedDeviceFolder) == false) throw (new Exception(GlobalData.I.LngS("Error_MxDDAccess_MxDDDeviceFolderNotFound", m_SelectedDeviceFolder, m_SelectedDevice)));

			// Each subfolder of the device folder is one mxDD version; subfolders without a
			// matching file are skipped.
			MxDDVersionFolders = System.IO.Directory.GetDirectories(m_SelectedDeviceFolder);
			RunningIndex = 0;
			foreach(string MxDDVersionFolder in MxDDVersionFolders)
			{
				Split = MxDDVersionFolder.Split(System.IO.Path.DirectorySeparatorChar);
				// Only the first file with the mxDD extension in each version folder is loaded and
				// listed.
				MxDDFiles = System.IO.Directory.GetFiles(MxDDVersionFolder, "*" + MxConstants.MxDDFileExtension);
				if(MxDDFiles.Length > 0)
				{
					try
					{
						MxDD = new MxDDFile(null);
						MxDD.FileName = MxDDFiles[0];
						MxDD.Load(true);

						// The folder name must equal the version stored in the file. For example,
						// a folder named "2.1" whose file reports "2.0" is listed as an error and
						// not offered for selection.
						if(Split[Split.Length - 1] != MxDD.MxDDFileAttributes.MxDDVersion)
						{
							PanelSelectMxDDBottom.Visible = true;
							ListViewMxDDErrors.Items.Add(GlobalData.I.LngS("Error_MxDDAccess_MxDDFolderNameDiffersFromMxDDVersion", MxDDVersionFolder, MxDD.MxDDFileAttributes.MxDDVersion));
						}
						else
						{
							Node = TreeListMxDDs.AppendNode(new string[]{MxDD.MxDDFileAttributes.MxDDVersion, MxDD.MxDDFileAttributes.DeviceFirmwareMin,
								MxDD.MxDDFileAttributes.DeviceFirmwareMax}, null);

							// The node keeps the file path, which ButtonOK_Click copies to
							// m_SelectedMxDD.
							Node.Tag = MxDDFiles[0];

							RunningIndex++;
							// Selects the first listed node so that OK is enabled at once.
							if(RunningIndex == 1) Node.Selected = true;
						}
					}
					catch
					{
						PanelSelectMxDDBottom.Visible = true;
						ListViewMxDDErrors.Items.Add(GlobalData.I.LngS("Error_MxDDAccess_LoadMxDDFailed", MxDDFiles[0]));
					}
				}
			}
		}

		/// <summary>Change device ID check box changed event handler</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void CheckEditConvertProjectChangeDeviceID_CheckedChanged(object sender, System.EventArgs e)
		{
			// The new-device combo can only be used while the check box is checked; unchecking it
			// also clears the shown text.
			ComboBoxConvertProjectNewDeviceID.Enabled = CheckEditConvertProjectChangeDeviceID.Checked;
			if(ComboBoxConvertProjectNewDeviceID.Enabled == false) ComboBoxConvertProjectNewDeviceID.Text = "";
		}

		/// <summary>Back button click event handler</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void ButtonBack_Click(object sender, System.EventArgs e)
		{
			// Back returns to the previous page for the current mode. The NewProject case does
			// nothing here because that mode never reaches ConvertProjectStart.
			switch(m_CurrentAction)
			{
				// FormSelectMxDDAction.ConvertProjectStart
			case FormSelectMxDDAction.ConvertProjectStart:
				switch(m_Mode)
				{
					// FormSelectMxDDMode.ConvertProject
				case FormSelectMxDDMode.ConvertProject:
					PanelStart.Visible = true;
					PanelConvertProjectStart.Visible = false;

					m_CurrentAction = FormSelectMxDDAction.Start;
					break;

					// FormSelectMxDDMode.NewProject
				case FormSelectMxDDMode.NewProject:
					break;
				}
				break;


				// FormSelectMxDDAction.SelectMxDD
			case FormSelectMxDDAction.SelectMxDD:
				// The page before the mxDD list depends on the mode: the convert options page in
				// ConvertProject mode, the device page in NewProject mode.
				switch(m_Mode)
				{
					// FormSelectMxDDMode.ConvertProject
				case FormSelectMxDDMode.ConvertProject:
					PanelConvertProjectStart.Visible = true;
					PanelSelectMxDD.Visible = false;

					m_CurrentAction = FormSelectMxDDAction.ConvertProjectStart;
					break;

					// FormSelectMxDDMode.NewProject
				case FormSelectMxDDMode.NewProject:
					PanelSelectDevice.Visible = true;
					PanelSelectMxDD.Visible = false;

					m_CurrentAction = FormSelectMxDDAction.SelectDevice;
					break;
				}
				break;
			}
		}

		/// <summary>Next button click event handler</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void ButtonNext_Click(object sender, System.EventArgs e)
		{
			ComboBoxItemEx Item;

			// Each case loads what the next page needs before it switches panels and advances
			// m_CurrentAction.
			switch(m_CurrentAction)
			{
				// FormSelectMxDDAction.Start
			case FormSelectMxDDAction.Start:
				switch(m_Mode)
				{
					// FormSelectMxDDMode.ConvertProject
				case FormSelectMxDDMode.ConvertProject:
					PanelStart.Visible = false;
					PanelConvertProjectStart.Visible = true;

					m_CurrentAction = FormSelectMxDDAction.ConvertProjectStart;
					break;

					// FormSelectMxDDMode.NewProject
				case FormSelectMxDDMode.NewProject:
					break;
				}

				break;


				// FormSelectMxDDAction.ConvertProjectStart
			case FormSelectMxDDAction.ConvertProjectStart:
				// Changing the device ID takes the device and folder from the convert combo.
				// Keeping it requires a folder for the current device ID.
				if(CheckEditConvertProjectChangeDeviceID.Checked)
				{
					if(ComboBoxConvertProjectNewDeviceID.SelectedIndex != -1)
					{
						// The convert combo's index is used as the key, which is valid because
						// both combos were filled in the same order.
						Item = m_ComboBoxItemsDevice[ComboBoxConvertProjectNewDeviceID.SelectedIndex];
						m_SelectedDevice = ComboBoxConvertProjectNewDeviceID.Text;
						m_SelectedDeviceFolder = (string)Item.Tag;

						UpdateMxDDList();

						// The current-version row is hidden when another device is chosen and
						// shown only when the device is kept.
						PanelSelectMxDDCenterTop.Visible = false;

						PanelConvertProjectStart.Visible = false;
						PanelSelectMxDD.Visible = true;

						m_CurrentAction = FormSelectMxDDAction.SelectMxDD;
						TreeListMxDDs.Focus();
					}
				}
				else
				{
					// If the current device has no folder, a message is shown and the wizard stays
					// on this page.
					if(MxDDUtilities.ExistsMxDDDeviceFolder(m_CurrentDeviceId) == false)
					{
						GlobalData.I.ShowMessage(this, GlobalData.I.LngS("Message_ConvertProject_MxDDFolderForCurrentDeviceIdNotFound"));
						break;
					}

					m_SelectedDevice = m_CurrentDeviceId;
					// Cleared so that UpdateMxDDList finds the folder by the current device ID.
					m_SelectedDeviceFolder = "";

					UpdateMxDDList();

					PanelSelectMxDDCenterTop.Visible = true;
					TextEditSelectMxDDCurrentMxDDVersion.Text = m_CurrentMxDDVersion;

					PanelConvertProjectStart.Visible = false;
					PanelSelectMxDD.Visible = true;

					m_CurrentAction = FormSelectMxDDAction.SelectMxDD;
					TreeListMxDDs.Focus();
				}
				break;


				// FormSelectMxDDAction.SelectDevice
			case FormSelectMxDDAction.SelectDevice:
				if(ComboBoxDeviceID.SelectedIndex != -1)
				{
					// Same lookup as on the convert page: the Tag holds the full device folder
					// path, and Text holds the folder name shown in the combo.
					Item = m_ComboBoxItemsDevice[ComboBoxDeviceID.SelectedIndex];
					m_SelectedDevice = ComboBoxDeviceID.Text;
					m_SelectedDeviceFolder = (string)Item.Tag;

					UpdateMxDDList();

					PanelSelectMxDDCenterTop.Visible = false;

					PanelSelectDevice.Visible = false;
					PanelSelectMxDD.Visible = true;

					m_CurrentAction = FormSelectMxDDAction.SelectMxDD;
					TreeListMxDDs.Focus();
				}
				break;
			}
		}

		/// <summary>OK button click event handler</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			// Returns the first selected node's path. Setting DialogResult closes the modal form,
			// because ButtonOK has no DialogResult of its own in the designer.
			if(TreeListMxDDs.Selection.Count > 0)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode Node = TreeListMxDDs.Selection[0];
				m_SelectedMxDD = (string)Node.Tag;
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		#endregion

		#region Designer created code

		/// <summary>Cleans up all resources being used.</summary>
		/// <param name="disposing">Disposing?</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns the Timer, before the base form releases
			// its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectMxDD));
			this.PanelSelectDevice = new DevExpress.XtraEditors.PanelControl();
			this.PanelSelectDeviceBottom = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.LabelSelectDeviceDeviceID = new DevExpress.XtraEditors.LabelControl();
			this.ComboBoxDeviceID = new DevExpress.XtraEditors.ComboBoxEdit();
			this.PanelSelectDeviceTop = new DevExpress.XtraEditors.PanelControl();
			this.LabelSelectDevice = new DevExpress.XtraEditors.LabelControl();
			this.PanelBottom = new DevExpress.XtraEditors.PanelControl();
			this.ButtonBack = new DevExpress.XtraEditors.SimpleButton();
			this.PanelBottomRight = new DevExpress.XtraEditors.PanelControl();
			this.ButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.ButtonNext = new DevExpress.XtraEditors.SimpleButton();
			this.PanelSelectMxDD = new DevExpress.XtraEditors.PanelControl();
			this.PanelSelectMxDDBottom = new DevExpress.XtraEditors.PanelControl();
			this.ListViewMxDDErrors = new System.Windows.Forms.ListView();
			this.PanelSelectMxDDCenter = new DevExpress.XtraEditors.PanelControl();
			this.PanelSelectMxDDCenterBottom = new DevExpress.XtraEditors.PanelControl();
			this.TreeListMxDDs = new DevExpress.XtraTreeList.TreeList();
			this.TreeListMxDDsColumnVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListMxDDsColumnFirmwareMin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TreeListMxDDsColumnFirmwareMax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.PanelSelectMxDDCenterTop = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.LabelSelectMxDDCurrentMxDDVersion = new DevExpress.XtraEditors.LabelControl();
			this.TextEditSelectMxDDCurrentMxDDVersion = new DevExpress.XtraEditors.TextEdit();
			this.PanelSelectMxDDTop = new DevExpress.XtraEditors.PanelControl();
			this.LabelSelectMxDD = new DevExpress.XtraEditors.LabelControl();
			this.Timer = new System.Windows.Forms.Timer(this.components);
			this.PanelConvertProjectStart = new DevExpress.XtraEditors.PanelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.TableLayoutPanelConvertProject = new System.Windows.Forms.TableLayoutPanel();
			this.TextEditConvertProjectCurrentDevice = new DevExpress.XtraEditors.TextEdit();
			this.LabelConvertProjectCurrentDeviceID = new DevExpress.XtraEditors.LabelControl();
			this.LabelConvertProjectCurrentMxDDVersion = new DevExpress.XtraEditors.LabelControl();
			this.TextEditConvertProjectCurrentMxDDVersion = new DevExpress.XtraEditors.TextEdit();
			this.CheckEditConvertProjectChangeDeviceID = new DevExpress.XtraEditors.CheckEdit();
			this.ComboBoxConvertProjectNewDeviceID = new DevExpress.XtraEditors.ComboBoxEdit();
			this.LabelConvertProjectNewDeviceID = new DevExpress.XtraEditors.LabelControl();
			this.PanelConvertProjectStartTop = new DevExpress.XtraEditors.PanelControl();
			this.LabellConvertProjectStart = new DevExpress.XtraEditors.LabelControl();
			this.PanelStart = new DevExpress.XtraEditors.PanelControl();
			this.PanelStartBottom = new DevExpress.XtraEditors.PanelControl();
			this.TextBoxStart = new System.Windows.Forms.TextBox();
			this.PanelStartTop = new DevExpress.XtraEditors.PanelControl();
			this.LabelStart = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectDevice)).BeginInit();
			this.PanelSelectDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectDeviceBottom)).BeginInit();
			this.PanelSelectDeviceBottom.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxDeviceID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectDeviceTop)).BeginInit();
			this.PanelSelectDeviceTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).BeginInit();
			this.PanelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelBottomRight)).BeginInit();
			this.PanelBottomRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDD)).BeginInit();
			this.PanelSelectMxDD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDBottom)).BeginInit();
			this.PanelSelectMxDDBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDCenter)).BeginInit();
			this.PanelSelectMxDDCenter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDCenterBottom)).BeginInit();
			this.PanelSelectMxDDCenterBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TreeListMxDDs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDCenterTop)).BeginInit();
			this.PanelSelectMxDDCenterTop.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditSelectMxDDCurrentMxDDVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDTop)).BeginInit();
			this.PanelSelectMxDDTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelConvertProjectStart)).BeginInit();
			this.PanelConvertProjectStart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.TableLayoutPanelConvertProject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConvertProjectCurrentDevice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConvertProjectCurrentMxDDVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConvertProjectChangeDeviceID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConvertProjectNewDeviceID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelConvertProjectStartTop)).BeginInit();
			this.PanelConvertProjectStartTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelStart)).BeginInit();
			this.PanelStart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelStartBottom)).BeginInit();
			this.PanelStartBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelStartTop)).BeginInit();
			this.PanelStartTop.SuspendLayout();
			this.SuspendLayout();
			//
			// PanelSelectDevice
			//
			this.PanelSelectDevice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectDevice.Controls.Add(this.PanelSelectDeviceBottom);
			this.PanelSelectDevice.Controls.Add(this.PanelSelectDeviceTop);
			this.PanelSelectDevice.Location = new System.Drawing.Point(12, 240);
			this.PanelSelectDevice.Margin = new System.Windows.Forms.Padding(0);
			this.PanelSelectDevice.Name = "PanelSelectDevice";
			this.PanelSelectDevice.Size = new System.Drawing.Size(300, 260);
			this.PanelSelectDevice.TabIndex = 0;
			//
			// PanelSelectDeviceBottom
			//
			this.PanelSelectDeviceBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectDeviceBottom.Controls.Add(this.tableLayoutPanel1);
			this.PanelSelectDeviceBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelSelectDeviceBottom.Location = new System.Drawing.Point(0, 60);
			this.PanelSelectDeviceBottom.Name = "PanelSelectDeviceBottom";
			this.PanelSelectDeviceBottom.Size = new System.Drawing.Size(300, 200);
			this.PanelSelectDeviceBottom.TabIndex = 4;
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.LabelSelectDeviceDeviceID, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.ComboBoxDeviceID, 3, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 40);
			this.tableLayoutPanel1.TabIndex = 6;
			//
			// LabelSelectDeviceDeviceID
			//
			this.LabelSelectDeviceDeviceID.Location = new System.Drawing.Point(13, 13);
			this.LabelSelectDeviceDeviceID.Name = "LabelSelectDeviceDeviceID";
			this.LabelSelectDeviceDeviceID.Size = new System.Drawing.Size(50, 13);
			this.LabelSelectDeviceDeviceID.TabIndex = 4;
			this.LabelSelectDeviceDeviceID.Text = "Device ID:";
			//
			// ComboBoxDeviceID
			//
			this.ComboBoxDeviceID.Location = new System.Drawing.Point(79, 13);
			this.ComboBoxDeviceID.Name = "ComboBoxDeviceID";
			this.ComboBoxDeviceID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxDeviceID.Properties.DropDownRows = 20;
			this.ComboBoxDeviceID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxDeviceID.Size = new System.Drawing.Size(120, 20);
			this.ComboBoxDeviceID.TabIndex = 0;
			//
			// PanelSelectDeviceTop
			//
			this.PanelSelectDeviceTop.Controls.Add(this.LabelSelectDevice);
			this.PanelSelectDeviceTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelSelectDeviceTop.Location = new System.Drawing.Point(0, 0);
			this.PanelSelectDeviceTop.Margin = new System.Windows.Forms.Padding(0);
			this.PanelSelectDeviceTop.Name = "PanelSelectDeviceTop";
			this.PanelSelectDeviceTop.Size = new System.Drawing.Size(300, 60);
			this.PanelSelectDeviceTop.TabIndex = 3;
			//
			// LabelSelectDevice
			//
			this.LabelSelectDevice.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelSelectDevice.Appearance.Options.UseFont = true;
			this.LabelSelectDevice.Location = new System.Drawing.Point(10, 20);
			this.LabelSelectDevice.Name = "LabelSelectDevice";
			this.LabelSelectDevice.Size = new System.Drawing.Size(113, 18);
			this.LabelSelectDevice.TabIndex = 1;
			this.LabelSelectDevice.Text = "Select a device";
			//
			// PanelBottom
			//
			this.PanelBottom.Controls.Add(this.ButtonBack);
			this.PanelBottom.Controls.Add(this.PanelBottomRight);
			this.PanelBottom.Controls.Add(this.ButtonNext);
			this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelBottom.Location = new System.Drawing.Point(0, 503);
			this.PanelBottom.Margin = new System.Windows.Forms.Padding(0);
			this.PanelBottom.Name = "PanelBottom";
			this.PanelBottom.Size = new System.Drawing.Size(957, 60);
			this.PanelBottom.TabIndex = 1;
			//
			// ButtonBack
			//
			this.ButtonBack.Enabled = false;
			this.ButtonBack.Image = (System.Drawing.Image)resources.GetObject("ButtonBack.Image");
			this.ButtonBack.Location = new System.Drawing.Point(12, 16);
			this.ButtonBack.Name = "ButtonBack";
			this.ButtonBack.Size = new System.Drawing.Size(100, 28);
			this.ButtonBack.TabIndex = 0;
			this.ButtonBack.Text = "Back";
			this.ButtonBack.Visible = false;
			this.ButtonBack.Click += new System.EventHandler(this.ButtonBack_Click);
			//
			// PanelBottomRight
			//
			this.PanelBottomRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelBottomRight.Controls.Add(this.ButtonCancel);
			this.PanelBottomRight.Controls.Add(this.ButtonOK);
			this.PanelBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelBottomRight.Location = new System.Drawing.Point(725, 2);
			this.PanelBottomRight.Margin = new System.Windows.Forms.Padding(0);
			this.PanelBottomRight.Name = "PanelBottomRight";
			this.PanelBottomRight.Size = new System.Drawing.Size(230, 56);
			this.PanelBottomRight.TabIndex = 10;
			//
			// ButtonCancel
			//
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Image = (System.Drawing.Image)resources.GetObject("ButtonCancel.Image");
			this.ButtonCancel.Location = new System.Drawing.Point(120, 15);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
			this.ButtonCancel.TabIndex = 1;
			this.ButtonCancel.Text = "Cancel";
			//
			// ButtonOK
			//
			this.ButtonOK.Image = (System.Drawing.Image)resources.GetObject("ButtonOK.Image");
			this.ButtonOK.Location = new System.Drawing.Point(0, 15);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(100, 28);
			this.ButtonOK.TabIndex = 0;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			//
			// ButtonNext
			//
			this.ButtonNext.Image = (System.Drawing.Image)resources.GetObject("ButtonNext.Image");
			this.ButtonNext.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.ButtonNext.Location = new System.Drawing.Point(130, 16);
			this.ButtonNext.Name = "ButtonNext";
			this.ButtonNext.Size = new System.Drawing.Size(100, 28);
			this.ButtonNext.TabIndex = 1;
			this.ButtonNext.Text = "Next";
			this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
			//
			// PanelSelectMxDD
			//
			this.PanelSelectMxDD.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectMxDD.Controls.Add(this.PanelSelectMxDDBottom);
			this.PanelSelectMxDD.Controls.Add(this.PanelSelectMxDDCenter);
			this.PanelSelectMxDD.Controls.Add(this.PanelSelectMxDDTop);
			this.PanelSelectMxDD.Location = new System.Drawing.Point(334, 240);
			this.PanelSelectMxDD.Name = "PanelSelectMxDD";
			this.PanelSelectMxDD.Size = new System.Drawing.Size(300, 260);
			this.PanelSelectMxDD.TabIndex = 2;
			//
			// PanelSelectMxDDBottom
			//
			this.PanelSelectMxDDBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectMxDDBottom.Controls.Add(this.ListViewMxDDErrors);
			this.PanelSelectMxDDBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelSelectMxDDBottom.Location = new System.Drawing.Point(0, 196);
			this.PanelSelectMxDDBottom.Name = "PanelSelectMxDDBottom";
			this.PanelSelectMxDDBottom.Size = new System.Drawing.Size(300, 64);
			this.PanelSelectMxDDBottom.TabIndex = 8;
			//
			// ListViewMxDDErrors
			//
			this.ListViewMxDDErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListViewMxDDErrors.FullRowSelect = true;
			this.ListViewMxDDErrors.Location = new System.Drawing.Point(0, 0);
			this.ListViewMxDDErrors.Name = "ListViewMxDDErrors";
			this.ListViewMxDDErrors.ShowItemToolTips = true;
			this.ListViewMxDDErrors.Size = new System.Drawing.Size(300, 64);
			this.ListViewMxDDErrors.TabIndex = 0;
			this.ListViewMxDDErrors.TabStop = false;
			this.ListViewMxDDErrors.UseCompatibleStateImageBehavior = false;
			this.ListViewMxDDErrors.View = System.Windows.Forms.View.List;
			//
			// PanelSelectMxDDCenter
			//
			this.PanelSelectMxDDCenter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectMxDDCenter.Controls.Add(this.PanelSelectMxDDCenterBottom);
			this.PanelSelectMxDDCenter.Controls.Add(this.PanelSelectMxDDCenterTop);
			this.PanelSelectMxDDCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelSelectMxDDCenter.Location = new System.Drawing.Point(0, 60);
			this.PanelSelectMxDDCenter.Name = "PanelSelectMxDDCenter";
			this.PanelSelectMxDDCenter.Size = new System.Drawing.Size(300, 200);
			this.PanelSelectMxDDCenter.TabIndex = 6;
			//
			// PanelSelectMxDDCenterBottom
			//
			this.PanelSelectMxDDCenterBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectMxDDCenterBottom.Controls.Add(this.TreeListMxDDs);
			this.PanelSelectMxDDCenterBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelSelectMxDDCenterBottom.Location = new System.Drawing.Point(0, 40);
			this.PanelSelectMxDDCenterBottom.Name = "PanelSelectMxDDCenterBottom";
			this.PanelSelectMxDDCenterBottom.Size = new System.Drawing.Size(300, 160);
			this.PanelSelectMxDDCenterBottom.TabIndex = 8;
			//
			// TreeListMxDDs
			//
			this.TreeListMxDDs.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.TreeListMxDDs.Appearance.Empty.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
			this.TreeListMxDDs.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDs.Appearance.EvenRow.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.EvenRow.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.TreeListMxDDs.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDs.Appearance.FocusedCell.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.FocusedCell.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
			this.TreeListMxDDs.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.TreeListMxDDs.Appearance.FocusedRow.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.FocusedRow.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
			this.TreeListMxDDs.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
			this.TreeListMxDDs.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.FooterPanel.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.TreeListMxDDs.Appearance.FooterPanel.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
			this.TreeListMxDDs.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
			this.TreeListMxDDs.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.GroupButton.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.GroupButton.Options.UseBorderColor = true;
			this.TreeListMxDDs.Appearance.GroupButton.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
			this.TreeListMxDDs.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
			this.TreeListMxDDs.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.GroupFooter.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.TreeListMxDDs.Appearance.GroupFooter.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
			this.TreeListMxDDs.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(109)))), ((int)(((byte)(158)))));
			this.TreeListMxDDs.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.TreeListMxDDs.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(195)))));
			this.TreeListMxDDs.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
			this.TreeListMxDDs.Appearance.HorzLine.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
			this.TreeListMxDDs.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDs.Appearance.OddRow.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.OddRow.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(248)))));
			this.TreeListMxDDs.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
			this.TreeListMxDDs.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(87)))), ((int)(((byte)(138)))));
			this.TreeListMxDDs.Appearance.Preview.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.Preview.Options.UseFont = true;
			this.TreeListMxDDs.Appearance.Preview.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
			this.TreeListMxDDs.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDs.Appearance.Row.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.Row.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(133)))), ((int)(((byte)(179)))));
			this.TreeListMxDDs.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(220)))));
			this.TreeListMxDDs.Appearance.SelectedRow.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.SelectedRow.Options.UseForeColor = true;
			this.TreeListMxDDs.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
			this.TreeListMxDDs.Appearance.TreeLine.Options.UseBackColor = true;
			this.TreeListMxDDs.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(178)))), ((int)(((byte)(185)))));
			this.TreeListMxDDs.Appearance.VertLine.Options.UseBackColor = true;
			this.TreeListMxDDs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.TreeListMxDDsColumnVersion,
			this.TreeListMxDDsColumnFirmwareMin,
			this.TreeListMxDDsColumnFirmwareMax});
			this.TreeListMxDDs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeListMxDDs.Location = new System.Drawing.Point(0, 0);
			this.TreeListMxDDs.Name = "TreeListMxDDs";
			this.TreeListMxDDs.BeginUnboundLoad();
			this.TreeListMxDDs.AppendNode(new object[] {
			null,
			null,
			null}, -1);
			this.TreeListMxDDs.AppendNode(new object[] {
			null,
			null,
			null}, 0);
			this.TreeListMxDDs.AppendNode(new object[] {
			null,
			null,
			null}, 1);
			this.TreeListMxDDs.AppendNode(new object[] {
			null,
			null,
			null}, 0);
			this.TreeListMxDDs.AppendNode(new object[] {
			null,
			null,
			null}, 3);
			this.TreeListMxDDs.EndUnboundLoad();
			this.TreeListMxDDs.OptionsBehavior.Editable = false;
			this.TreeListMxDDs.OptionsMenu.EnableColumnMenu = false;
			this.TreeListMxDDs.OptionsMenu.EnableFooterMenu = false;
			this.TreeListMxDDs.OptionsSelection.UseIndicatorForSelection = true;
			this.TreeListMxDDs.OptionsView.ShowButtons = false;
			this.TreeListMxDDs.OptionsView.ShowRoot = false;
			this.TreeListMxDDs.Size = new System.Drawing.Size(300, 160);
			this.TreeListMxDDs.TabIndex = 0;
			this.TreeListMxDDs.TreeLevelWidth = 15;
			//
			// TreeListMxDDsColumnVersion
			//
			this.TreeListMxDDsColumnVersion.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDsColumnVersion.AppearanceHeader.Options.UseForeColor = true;
			this.TreeListMxDDsColumnVersion.Caption = "Version";
			this.TreeListMxDDsColumnVersion.FieldName = "Version";
			this.TreeListMxDDsColumnVersion.MinWidth = 56;
			this.TreeListMxDDsColumnVersion.Name = "TreeListMxDDsColumnVersion";
			this.TreeListMxDDsColumnVersion.OptionsColumn.AllowEdit = false;
			this.TreeListMxDDsColumnVersion.OptionsColumn.AllowFocus = false;
			this.TreeListMxDDsColumnVersion.OptionsColumn.AllowMove = false;
			this.TreeListMxDDsColumnVersion.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.TreeListMxDDsColumnVersion.OptionsColumn.AllowSort = false;
			this.TreeListMxDDsColumnVersion.OptionsColumn.ReadOnly = true;
			this.TreeListMxDDsColumnVersion.Visible = true;
			this.TreeListMxDDsColumnVersion.VisibleIndex = 0;
			this.TreeListMxDDsColumnVersion.Width = 70;
			//
			// TreeListMxDDsColumnFirmwareMin
			//
			this.TreeListMxDDsColumnFirmwareMin.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDsColumnFirmwareMin.AppearanceHeader.Options.UseForeColor = true;
			this.TreeListMxDDsColumnFirmwareMin.Caption = "Firmware Min";
			this.TreeListMxDDsColumnFirmwareMin.FieldName = "Firmware Min";
			this.TreeListMxDDsColumnFirmwareMin.Name = "TreeListMxDDsColumnFirmwareMin";
			this.TreeListMxDDsColumnFirmwareMin.OptionsColumn.AllowEdit = false;
			this.TreeListMxDDsColumnFirmwareMin.OptionsColumn.AllowFocus = false;
			this.TreeListMxDDsColumnFirmwareMin.OptionsColumn.AllowMove = false;
			this.TreeListMxDDsColumnFirmwareMin.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.TreeListMxDDsColumnFirmwareMin.OptionsColumn.AllowSort = false;
			this.TreeListMxDDsColumnFirmwareMin.OptionsColumn.ReadOnly = true;
			this.TreeListMxDDsColumnFirmwareMin.Visible = true;
			this.TreeListMxDDsColumnFirmwareMin.VisibleIndex = 1;
			this.TreeListMxDDsColumnFirmwareMin.Width = 76;
			//
			// TreeListMxDDsColumnFirmwareMax
			//
			this.TreeListMxDDsColumnFirmwareMax.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.TreeListMxDDsColumnFirmwareMax.AppearanceHeader.Options.UseForeColor = true;
			this.TreeListMxDDsColumnFirmwareMax.Caption = "Firmware Max";
			this.TreeListMxDDsColumnFirmwareMax.FieldName = "Firmware Max";
			this.TreeListMxDDsColumnFirmwareMax.Name = "TreeListMxDDsColumnFirmwareMax";
			this.TreeListMxDDsColumnFirmwareMax.OptionsColumn.AllowEdit = false;
			this.TreeListMxDDsColumnFirmwareMax.OptionsColumn.AllowFocus = false;
			this.TreeListMxDDsColumnFirmwareMax.OptionsColumn.AllowMove = false;
			this.TreeListMxDDsColumnFirmwareMax.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.TreeListMxDDsColumnFirmwareMax.OptionsColumn.AllowSort = false;
			this.TreeListMxDDsColumnFirmwareMax.OptionsColumn.ReadOnly = true;
			this.TreeListMxDDsColumnFirmwareMax.Visible = true;
			this.TreeListMxDDsColumnFirmwareMax.VisibleIndex = 2;
			this.TreeListMxDDsColumnFirmwareMax.Width = 105;
			//
			// PanelSelectMxDDCenterTop
			//
			this.PanelSelectMxDDCenterTop.AutoSize = true;
			this.PanelSelectMxDDCenterTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelSelectMxDDCenterTop.Controls.Add(this.tableLayoutPanel2);
			this.PanelSelectMxDDCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelSelectMxDDCenterTop.Location = new System.Drawing.Point(0, 0);
			this.PanelSelectMxDDCenterTop.Name = "PanelSelectMxDDCenterTop";
			this.PanelSelectMxDDCenterTop.Size = new System.Drawing.Size(300, 40);
			this.PanelSelectMxDDCenterTop.TabIndex = 7;
			//
			// tableLayoutPanel2
			//
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.LabelSelectMxDDCurrentMxDDVersion, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.TextEditSelectMxDDCurrentMxDDVersion, 3, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(300, 40);
			this.tableLayoutPanel2.TabIndex = 6;
			//
			// LabelSelectMxDDCurrentMxDDVersion
			//
			this.LabelSelectMxDDCurrentMxDDVersion.Location = new System.Drawing.Point(13, 13);
			this.LabelSelectMxDDCurrentMxDDVersion.Name = "LabelSelectMxDDCurrentMxDDVersion";
			this.LabelSelectMxDDCurrentMxDDVersion.Size = new System.Drawing.Size(110, 13);
			this.LabelSelectMxDDCurrentMxDDVersion.TabIndex = 15;
			this.LabelSelectMxDDCurrentMxDDVersion.Text = "Current MxDD version:";
			//
			// TextEditSelectMxDDCurrentMxDDVersion
			//
			this.TextEditSelectMxDDCurrentMxDDVersion.Location = new System.Drawing.Point(139, 13);
			this.TextEditSelectMxDDCurrentMxDDVersion.Name = "TextEditSelectMxDDCurrentMxDDVersion";
			this.TextEditSelectMxDDCurrentMxDDVersion.Properties.ReadOnly = true;
			this.TextEditSelectMxDDCurrentMxDDVersion.Size = new System.Drawing.Size(120, 20);
			this.TextEditSelectMxDDCurrentMxDDVersion.TabIndex = 16;
			this.TextEditSelectMxDDCurrentMxDDVersion.TabStop = false;
			//
			// PanelSelectMxDDTop
			//
			this.PanelSelectMxDDTop.Controls.Add(this.LabelSelectMxDD);
			this.PanelSelectMxDDTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelSelectMxDDTop.Location = new System.Drawing.Point(0, 0);
			this.PanelSelectMxDDTop.Margin = new System.Windows.Forms.Padding(0);
			this.PanelSelectMxDDTop.Name = "PanelSelectMxDDTop";
			this.PanelSelectMxDDTop.Size = new System.Drawing.Size(300, 60);
			this.PanelSelectMxDDTop.TabIndex = 5;
			//
			// LabelSelectMxDD
			//
			this.LabelSelectMxDD.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelSelectMxDD.Appearance.Options.UseFont = true;
			this.LabelSelectMxDD.Location = new System.Drawing.Point(10, 20);
			this.LabelSelectMxDD.Name = "LabelSelectMxDD";
			this.LabelSelectMxDD.Size = new System.Drawing.Size(108, 18);
			this.LabelSelectMxDD.TabIndex = 1;
			this.LabelSelectMxDD.Text = "Select a mxDD";
			//
			// Timer
			//
			this.Timer.Enabled = true;
			this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
			//
			// PanelConvertProjectStart
			//
			this.PanelConvertProjectStart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelConvertProjectStart.Controls.Add(this.panelControl2);
			this.PanelConvertProjectStart.Controls.Add(this.PanelConvertProjectStartTop);
			this.PanelConvertProjectStart.Location = new System.Drawing.Point(334, 9);
			this.PanelConvertProjectStart.Margin = new System.Windows.Forms.Padding(0);
			this.PanelConvertProjectStart.Name = "PanelConvertProjectStart";
			this.PanelConvertProjectStart.Size = new System.Drawing.Size(300, 205);
			this.PanelConvertProjectStart.TabIndex = 3;
			//
			// panelControl2
			//
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.TableLayoutPanelConvertProject);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl2.Location = new System.Drawing.Point(0, 60);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(300, 145);
			this.panelControl2.TabIndex = 4;
			//
			// TableLayoutPanelConvertProject
			//
			this.TableLayoutPanelConvertProject.AutoSize = true;
			this.TableLayoutPanelConvertProject.ColumnCount = 4;
			this.TableLayoutPanelConvertProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelConvertProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelConvertProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelConvertProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelConvertProject.Controls.Add(this.TextEditConvertProjectCurrentDevice, 3, 1);
			this.TableLayoutPanelConvertProject.Controls.Add(this.LabelConvertProjectCurrentDeviceID, 1, 1);
			this.TableLayoutPanelConvertProject.Controls.Add(this.LabelConvertProjectCurrentMxDDVersion, 1, 2);
			this.TableLayoutPanelConvertProject.Controls.Add(this.TextEditConvertProjectCurrentMxDDVersion, 3, 2);
			this.TableLayoutPanelConvertProject.Controls.Add(this.CheckEditConvertProjectChangeDeviceID, 3, 3);
			this.TableLayoutPanelConvertProject.Controls.Add(this.ComboBoxConvertProjectNewDeviceID, 3, 4);
			this.TableLayoutPanelConvertProject.Controls.Add(this.LabelConvertProjectNewDeviceID, 1, 4);
			this.TableLayoutPanelConvertProject.Dock = System.Windows.Forms.DockStyle.Top;
			this.TableLayoutPanelConvertProject.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanelConvertProject.Name = "TableLayoutPanelConvertProject";
			this.TableLayoutPanelConvertProject.RowCount = 5;
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelConvertProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TableLayoutPanelConvertProject.Size = new System.Drawing.Size(300, 130);
			this.TableLayoutPanelConvertProject.TabIndex = 5;
			//
			// TextEditConvertProjectCurrentDevice
			//
			this.TextEditConvertProjectCurrentDevice.Location = new System.Drawing.Point(139, 13);
			this.TextEditConvertProjectCurrentDevice.Name = "TextEditConvertProjectCurrentDevice";
			this.TextEditConvertProjectCurrentDevice.Properties.ReadOnly = true;
			this.TextEditConvertProjectCurrentDevice.Size = new System.Drawing.Size(120, 20);
			this.TextEditConvertProjectCurrentDevice.TabIndex = 0;
			this.TextEditConvertProjectCurrentDevice.TabStop = false;
			//
			// LabelConvertProjectCurrentDeviceID
			//
			this.LabelConvertProjectCurrentDeviceID.Location = new System.Drawing.Point(13, 13);
			this.LabelConvertProjectCurrentDeviceID.Name = "LabelConvertProjectCurrentDeviceID";
			this.LabelConvertProjectCurrentDeviceID.Size = new System.Drawing.Size(90, 13);
			this.LabelConvertProjectCurrentDeviceID.TabIndex = 4;
			this.LabelConvertProjectCurrentDeviceID.Text = "Current Device ID:";
			//
			// LabelConvertProjectCurrentMxDDVersion
			//
			this.LabelConvertProjectCurrentMxDDVersion.Location = new System.Drawing.Point(13, 43);
			this.LabelConvertProjectCurrentMxDDVersion.Name = "LabelConvertProjectCurrentMxDDVersion";
			this.LabelConvertProjectCurrentMxDDVersion.Size = new System.Drawing.Size(110, 13);
			this.LabelConvertProjectCurrentMxDDVersion.TabIndex = 15;
			this.LabelConvertProjectCurrentMxDDVersion.Text = "Current MxDD version:";
			//
			// TextEditConvertProjectCurrentMxDDVersion
			//
			this.TextEditConvertProjectCurrentMxDDVersion.Location = new System.Drawing.Point(139, 43);
			this.TextEditConvertProjectCurrentMxDDVersion.Name = "TextEditConvertProjectCurrentMxDDVersion";
			this.TextEditConvertProjectCurrentMxDDVersion.Properties.ReadOnly = true;
			this.TextEditConvertProjectCurrentMxDDVersion.Size = new System.Drawing.Size(120, 20);
			this.TextEditConvertProjectCurrentMxDDVersion.TabIndex = 1;
			this.TextEditConvertProjectCurrentMxDDVersion.TabStop = false;
			//
			// CheckEditConvertProjectChangeDeviceID
			//
			this.CheckEditConvertProjectChangeDeviceID.Location = new System.Drawing.Point(139, 73);
			this.CheckEditConvertProjectChangeDeviceID.Name = "CheckEditConvertProjectChangeDeviceID";
			this.CheckEditConvertProjectChangeDeviceID.Properties.AutoWidth = true;
			this.CheckEditConvertProjectChangeDeviceID.Properties.Caption = "Change Device ID";
			this.CheckEditConvertProjectChangeDeviceID.Size = new System.Drawing.Size(109, 19);
			this.CheckEditConvertProjectChangeDeviceID.TabIndex = 4;
			this.CheckEditConvertProjectChangeDeviceID.CheckedChanged += new System.EventHandler(this.CheckEditConvertProjectChangeDeviceID_CheckedChanged);
			//
			// ComboBoxConvertProjectNewDeviceID
			//
			this.ComboBoxConvertProjectNewDeviceID.Enabled = false;
			this.ComboBoxConvertProjectNewDeviceID.Location = new System.Drawing.Point(139, 103);
			this.ComboBoxConvertProjectNewDeviceID.Name = "ComboBoxConvertProjectNewDeviceID";
			this.ComboBoxConvertProjectNewDeviceID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComboBoxConvertProjectNewDeviceID.Properties.DropDownRows = 20;
			this.ComboBoxConvertProjectNewDeviceID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxConvertProjectNewDeviceID.Size = new System.Drawing.Size(120, 20);
			this.ComboBoxConvertProjectNewDeviceID.TabIndex = 2;
			//
			// LabelConvertProjectNewDeviceID
			//
			this.LabelConvertProjectNewDeviceID.Location = new System.Drawing.Point(13, 103);
			this.LabelConvertProjectNewDeviceID.Name = "LabelConvertProjectNewDeviceID";
			this.LabelConvertProjectNewDeviceID.Size = new System.Drawing.Size(74, 13);
			this.LabelConvertProjectNewDeviceID.TabIndex = 5;
			this.LabelConvertProjectNewDeviceID.Text = "New Device ID:";
			//
			// PanelConvertProjectStartTop
			//
			this.PanelConvertProjectStartTop.Controls.Add(this.LabellConvertProjectStart);
			this.PanelConvertProjectStartTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelConvertProjectStartTop.Location = new System.Drawing.Point(0, 0);
			this.PanelConvertProjectStartTop.Margin = new System.Windows.Forms.Padding(0);
			this.PanelConvertProjectStartTop.Name = "PanelConvertProjectStartTop";
			this.PanelConvertProjectStartTop.Size = new System.Drawing.Size(300, 60);
			this.PanelConvertProjectStartTop.TabIndex = 3;
			//
			// LabellConvertProjectStart
			//
			this.LabellConvertProjectStart.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LabellConvertProjectStart.Appearance.Options.UseFont = true;
			this.LabellConvertProjectStart.Location = new System.Drawing.Point(10, 20);
			this.LabellConvertProjectStart.Name = "LabellConvertProjectStart";
			this.LabellConvertProjectStart.Size = new System.Drawing.Size(116, 18);
			this.LabellConvertProjectStart.TabIndex = 1;
			this.LabellConvertProjectStart.Text = "Convert project";
			//
			// PanelStart
			//
			this.PanelStart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelStart.Controls.Add(this.PanelStartBottom);
			this.PanelStart.Controls.Add(this.PanelStartTop);
			this.PanelStart.Location = new System.Drawing.Point(12, 9);
			this.PanelStart.Margin = new System.Windows.Forms.Padding(0);
			this.PanelStart.Name = "PanelStart";
			this.PanelStart.Size = new System.Drawing.Size(300, 205);
			this.PanelStart.TabIndex = 4;
			//
			// PanelStartBottom
			//
			this.PanelStartBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PanelStartBottom.Controls.Add(this.TextBoxStart);
			this.PanelStartBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelStartBottom.Location = new System.Drawing.Point(0, 60);
			this.PanelStartBottom.Name = "PanelStartBottom";
			this.PanelStartBottom.Size = new System.Drawing.Size(300, 145);
			this.PanelStartBottom.TabIndex = 4;
			//
			// TextBoxStart
			//
			this.TextBoxStart.BackColor = System.Drawing.Color.White;
			this.TextBoxStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBoxStart.Location = new System.Drawing.Point(0, 0);
			this.TextBoxStart.Margin = new System.Windows.Forms.Padding(0);
			this.TextBoxStart.Multiline = true;
			this.TextBoxStart.Name = "TextBoxStart";
			this.TextBoxStart.ReadOnly = true;
			this.TextBoxStart.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TextBoxStart.Size = new System.Drawing.Size(300, 145);
			this.TextBoxStart.TabIndex = 25;
			this.TextBoxStart.TabStop = false;
			this.TextBoxStart.Text = "Text ...";
			//
			// PanelStartTop
			//
			this.PanelStartTop.Controls.Add(this.LabelStart);
			this.PanelStartTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelStartTop.Location = new System.Drawing.Point(0, 0);
			this.PanelStartTop.Margin = new System.Windows.Forms.Padding(0);
			this.PanelStartTop.Name = "PanelStartTop";
			this.PanelStartTop.Size = new System.Drawing.Size(300, 60);
			this.PanelStartTop.TabIndex = 3;
			//
			// LabelStart
			//
			this.LabelStart.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelStart.Appearance.Options.UseFont = true;
			this.LabelStart.Location = new System.Drawing.Point(10, 20);
			this.LabelStart.Name = "LabelStart";
			this.LabelStart.Size = new System.Drawing.Size(106, 18);
			this.LabelStart.TabIndex = 1;
			this.LabelStart.Text = "Welcome to ...";
			//
			// FormSelectMxDD
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(957, 563);
			this.Controls.Add(this.PanelStart);
			this.Controls.Add(this.PanelConvertProjectStart);
			this.Controls.Add(this.PanelSelectMxDD);
			this.Controls.Add(this.PanelBottom);
			this.Controls.Add(this.PanelSelectDevice);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1000, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "FormSelectMxDD";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select mxDD";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSelectMxDD_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectDevice)).EndInit();
			this.PanelSelectDevice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectDeviceBottom)).EndInit();
			this.PanelSelectDeviceBottom.ResumeLayout(false);
			this.PanelSelectDeviceBottom.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxDeviceID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectDeviceTop)).EndInit();
			this.PanelSelectDeviceTop.ResumeLayout(false);
			this.PanelSelectDeviceTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelBottom)).EndInit();
			this.PanelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelBottomRight)).EndInit();
			this.PanelBottomRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDD)).EndInit();
			this.PanelSelectMxDD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDBottom)).EndInit();
			this.PanelSelectMxDDBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDCenter)).EndInit();
			this.PanelSelectMxDDCenter.ResumeLayout(false);
			this.PanelSelectMxDDCenter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDCenterBottom)).EndInit();
			this.PanelSelectMxDDCenterBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TreeListMxDDs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDCenterTop)).EndInit();
			this.PanelSelectMxDDCenterTop.ResumeLayout(false);
			this.PanelSelectMxDDCenterTop.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditSelectMxDDCurrentMxDDVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelSelectMxDDTop)).EndInit();
			this.PanelSelectMxDDTop.ResumeLayout(false);
			this.PanelSelectMxDDTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelConvertProjectStart)).EndInit();
			this.PanelConvertProjectStart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.TableLayoutPanelConvertProject.ResumeLayout(false);
			this.TableLayoutPanelConvertProject.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConvertProjectCurrentDevice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditConvertProjectCurrentMxDDVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditConvertProjectChangeDeviceID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxConvertProjectNewDeviceID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PanelConvertProjectStartTop)).EndInit();
			this.PanelConvertProjectStartTop.ResumeLayout(false);
			this.PanelConvertProjectStartTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelStart)).EndInit();
			this.PanelStart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PanelStartBottom)).EndInit();
			this.PanelStartBottom.ResumeLayout(false);
			this.PanelStartBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelStartTop)).EndInit();
			this.PanelStartTop.ResumeLayout(false);
			this.PanelStartTop.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
