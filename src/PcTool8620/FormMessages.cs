/*
 * Keeps a list of status messages in an MxMessageItemCollection and shows each one as a row in a
 * single-column tree list. It also counts the warnings and errors added since the counters were
 * last reset. AddNewMessageStartAction opens a grouped action by setting the indent flag, so later
 * warnings and errors get an arrow prefix until EndOfAction clears the flag. Adding a warning or
 * an error also shows the main form's messages dock panel. Clear resets the collection, the
 * counters and the tree rows together, while ResetMessageCounters resets only the counters.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.LookAndFeel;

#endregion

namespace PcTool8620
{
	/// <summary>
	/// Description of FormMessages.
	/// </summary>
	public class FormMessages : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraTreeList.TreeList TreeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDescription;
		private System.Windows.Forms.ImageList ImageListTreeListIcons;
		private MxMessageItemCollection m_Messages;
		private bool m_UseIndent;
		private int m_MessageCounter_Warning;
		private int m_MessageCounter_Error;
		private System.ComponentModel.IContainer components = null;

		public FormMessages()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			//Reset Message List
			TreeList.ClearNodes();
			// ClearNodes above removes the five empty placeholder nodes that InitializeComponent
			// appends, so the list starts empty; the form also starts outside any grouped action.
			m_UseIndent = false;
			m_Messages = new MxMessageItemCollection();
			ResetMessageCounters();
		}
		
		
		public void UpdateLanguageItems()
		{
		}

		/// get the complete list of messages
		public MxMessageItemCollection Messages
		{
			get
			{
				return m_Messages;
			}
		}
		
		/// Rückgabe des MessageCounter
		public int MessageCounter_Warning
		{
			get
			{
				return m_MessageCounter_Warning;
			}
		}
		
		/// <summary>
		/// request of MessageCounter_Error
		/// </summary>
		public int MessageCounter_Error
		{
			get
			{
				return m_MessageCounter_Error;
			}
		}

		/// <summary>
		/// Check if there a new warnings or errors since we reseted the counter
		/// </summary>
		/// <returns>True if there are some messages</returns>
		public bool NewErrorsOrWarningsOccured()
		{
			// The counters only go up in AddNewMessageWarning and AddNewMessageError, and only go
			// back to zero in ResetMessageCounters or Clear.
			if(m_MessageCounter_Warning > 0 || m_MessageCounter_Error > 0)  return true;
			else  return false;
		}

		/// <summary>
		/// Display a message box: New warnings or errors occured.
		/// </summary>
		public void ShowMessage_NewErrorsOrWarnings()
		{
			GlobalData.I.ShowMessage(GlobalData.I.FormMain, GlobalData.I.LngS("Message_NewErrorsOrWarnings"));
		}

		/// <summary>
		/// Reset the command counter
		/// </summary>
		public void ResetMessageCounters()
		{
			m_MessageCounter_Warning = 0;
			m_MessageCounter_Error = 0;
		}
		
		/// Löschen aller Meldungen
		public void Clear()
		{
			m_Messages.Clear();
			// All three stores are cleared together so that the counters and the rows never
			// describe messages that are no longer in the collection.
			ResetMessageCounters();
			
			TreeList.ClearNodes();
		}

		/// <summary>
		/// New message action start
		/// </summary>
		/// <param name="Text">Message content</param>
		/// <param name="ResetMsgCounters">Should we reset the Message counters</param>
		public void AddNewMessageStartAction(string Text, bool ResetMsgCounters)
		{
			AddNewMessageStartAction(Text);
			// The start-action item is added before the reset, but it never counts, so after the
			// reset the counters track only the messages that follow this action.
			if(ResetMsgCounters)  ResetMessageCounters();
		}
		
		/// <summary>
		/// New message action start
		/// </summary>
		/// <param name="Text">Message content</param>
		public void AddNewMessageStartAction(string Text)
		{
			// The flag is set before the item is added, but the StartAction branch ignores it, so
			// the action row itself is never indented.
			m_UseIndent = true;

			MxMessageItemStartAction newItem = new MxMessageItemStartAction(Text);
			AddNewMessage(newItem);
		}


		/// <summary>
		/// To be called at the end of a grouped action.
		/// </summary>
		public void EndOfAction()
		{
			// Only future rows are affected; rows already added keep their arrow prefix.
			m_UseIndent = false;
		}
		
		/// <summary>
		/// New message warning
		/// </summary>
		/// <param name="Text">Message content</param>
		public void AddNewMessageWarning(string Text)
		{
			MxMessageItemWarning newItem = new MxMessageItemWarning(Text);
			AddNewMessage(newItem);
			// The counter rises even when AddNewMessage swallowed an exception and no row was
			// shown.
			m_MessageCounter_Warning++;
		}
		
		
		/// <summary>
		/// New message Error
		/// </summary>
		/// <param name="Text">Message content</param>
		public void AddNewMessageError(string Text)
		{
			MxMessageItemError newItem = new MxMessageItemError(Text);
			AddNewMessage(newItem);
			m_MessageCounter_Error++;
		}


		/// <summary>
		/// New message with justification
		/// </summary>
		/// <param name="Message">Message to add</param>
		private void AddNewMessage(MxMessageItemBase Message)
		{
			// Any exception in this block, including one from showing the dock panel, is discarded
			// without notice.
			try
			{
				// The item is stored before the tree is touched, so if the append throws, the
				// collection holds a message that has no row.
				m_Messages.Add(Message);

				// Add new message into tree list
				DevExpress.XtraTreeList.Nodes.TreeListNode nodeMsg = null;

				string strIndentText = "";
				string strIndentAdd = "  ->";
				bool makeVisible = false;
				// Example: inside an action, a warning with text "Timeout" shows as "  ->Timeout"
				// with state image 1. Indexes 0, 1 and 2 match the Event, Warning and Error images
				// in ImageListTreeListIcons. Any other type leaves nodeMsg null, so no row is
				// added.
				switch (Message.Type)
				{
					case MxMessageItemType.StartAction:
						nodeMsg = TreeList.AppendNode(new object[] {Message.Text}, null);
						nodeMsg.StateImageIndex = 0;
						break;
					case MxMessageItemType.Warning:
						if(m_UseIndent)  strIndentText = strIndentAdd;
						nodeMsg = TreeList.AppendNode(new object[] {strIndentText + Message.Text}, null);
						nodeMsg.StateImageIndex = 1;
						makeVisible = true;
						break;
					case MxMessageItemType.Error:
						if(m_UseIndent)  strIndentText = strIndentAdd;
						nodeMsg = TreeList.AppendNode(new object[] {strIndentText + Message.Text}, null);
						nodeMsg.StateImageIndex = 2;
						makeVisible = true;
						break;
				}
				
				//Mark the last node visible
				if(nodeMsg != null)
				{
				    // Scrolls so the newest row is in view.
				    TreeList.MakeNodeVisible(nodeMsg);
				}
				
				if(makeVisible)
				{
					// Reached only for warnings and errors, so start-action rows never pop up the
					// panel.
					GlobalData.I.FormMain.DockPanelMessages.Show();
				}
			}
			catch
			{}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessages));
			this.TreeList = new DevExpress.XtraTreeList.TreeList();
			this.TreeListColumnDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.ImageListTreeListIcons = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).BeginInit();
			this.SuspendLayout();
			// 
			// TreeList
			// 
			this.TreeList.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.TreeList.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.TreeList.Appearance.Empty.Options.UseBackColor = true;
			this.TreeList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(229, 234, 237);
			this.TreeList.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.EvenRow.Options.UseBackColor = true;
			this.TreeList.Appearance.EvenRow.Options.UseForeColor = true;
			this.TreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.TreeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.FocusedCell.Options.UseBackColor = true;
			this.TreeList.Appearance.FocusedCell.Options.UseForeColor = true;
			this.TreeList.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
			this.TreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.TreeList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.TreeList.Appearance.FocusedRow.Options.UseForeColor = true;
			this.TreeList.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.FooterPanel.Options.UseBackColor = true;
			this.TreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.TreeList.Appearance.FooterPanel.Options.UseForeColor = true;
			this.TreeList.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.GroupButton.Options.UseBackColor = true;
			this.TreeList.Appearance.GroupButton.Options.UseBorderColor = true;
			this.TreeList.Appearance.GroupButton.Options.UseForeColor = true;
			this.TreeList.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.GroupFooter.Options.UseBackColor = true;
			this.TreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.TreeList.Appearance.GroupFooter.Options.UseForeColor = true;
			this.TreeList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(81, 109, 158);
			this.TreeList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.TreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.TreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.TreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(128, 153, 195);
			this.TreeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(239, 235, 220);
			this.TreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.TreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.TreeList.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.TreeList.Appearance.HorzLine.Options.UseBackColor = true;
			this.TreeList.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(249, 251, 252);
			this.TreeList.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.OddRow.Options.UseBackColor = true;
			this.TreeList.Appearance.OddRow.Options.UseForeColor = true;
			this.TreeList.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(251, 250, 248);
			this.TreeList.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
			this.TreeList.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(57, 87, 138);
			this.TreeList.Appearance.Preview.Options.UseBackColor = true;
			this.TreeList.Appearance.Preview.Options.UseFont = true;
			this.TreeList.Appearance.Preview.Options.UseForeColor = true;
			this.TreeList.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.TreeList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.TreeList.Appearance.Row.Options.UseBackColor = true;
			this.TreeList.Appearance.Row.Options.UseForeColor = true;
			this.TreeList.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.Highlight;
			this.TreeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
			this.TreeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this.TreeList.Appearance.SelectedRow.Options.UseForeColor = true;
			this.TreeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(167, 178, 185);
			this.TreeList.Appearance.TreeLine.Options.UseBackColor = true;
			this.TreeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.TreeList.Appearance.VertLine.Options.UseBackColor = true;
			this.TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.TreeListColumnDescription});
			this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeList.Location = new System.Drawing.Point(0, 0);
			this.TreeList.Name = "TreeList";
			this.TreeList.BeginUnboundLoad();
			this.TreeList.AppendNode(new object[] {
			null}, -1);
			this.TreeList.AppendNode(new object[] {
			null}, 0);
			this.TreeList.AppendNode(new object[] {
			null}, 1);
			this.TreeList.AppendNode(new object[] {
			null}, 0);
			this.TreeList.AppendNode(new object[] {
			null}, 3);
			this.TreeList.EndUnboundLoad();
			this.TreeList.OptionsBehavior.Editable = false;
			this.TreeList.OptionsBehavior.PopulateServiceColumns = true;
			this.TreeList.OptionsMenu.EnableColumnMenu = false;
			this.TreeList.OptionsMenu.EnableFooterMenu = false;
			this.TreeList.OptionsView.ShowIndicator = false;
			this.TreeList.OptionsView.ShowRoot = false;
			this.TreeList.Size = new System.Drawing.Size(292, 263);
			this.TreeList.StateImageList = this.ImageListTreeListIcons;
			this.TreeList.TabIndex = 2;
			this.TreeList.TreeLevelWidth = 15;
			// 
			// TreeListColumnDescription
			// 
			this.TreeListColumnDescription.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.TreeListColumnDescription.AppearanceHeader.Options.UseForeColor = true;
			this.TreeListColumnDescription.Caption = "Description";
			this.TreeListColumnDescription.FieldName = "Description";
			this.TreeListColumnDescription.MinWidth = 100;
			this.TreeListColumnDescription.Name = "TreeListColumnDescription";
			this.TreeListColumnDescription.OptionsColumn.AllowEdit = false;
			this.TreeListColumnDescription.OptionsColumn.AllowFocus = false;
			this.TreeListColumnDescription.OptionsColumn.AllowMove = false;
			this.TreeListColumnDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.TreeListColumnDescription.OptionsColumn.AllowSize = false;
			this.TreeListColumnDescription.OptionsColumn.AllowSort = false;
			this.TreeListColumnDescription.OptionsColumn.FixedWidth = true;
			this.TreeListColumnDescription.OptionsColumn.ReadOnly = true;
			this.TreeListColumnDescription.OptionsColumn.ShowInCustomizationForm = false;
			this.TreeListColumnDescription.Visible = true;
			this.TreeListColumnDescription.VisibleIndex = 0;
			this.TreeListColumnDescription.Width = 256;
			// 
			// ImageListTreeListIcons
			// 
			this.ImageListTreeListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListTreeListIcons.ImageStream")));
			this.ImageListTreeListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageListTreeListIcons.Images.SetKeyName(0, "Event 16x16.png");
			this.ImageListTreeListIcons.Images.SetKeyName(1, "Warning 16x16.png");
			this.ImageListTreeListIcons.Images.SetKeyName(2, "Error 16x16.png");
			// 
			// FormMessages
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 263);
			this.Controls.Add(this.TreeList);
			this.Name = "FormMessages";
			this.Text = "FormMessages";
			((System.ComponentModel.ISupportInitialize)(this.TreeList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
	}
	
}
