/*
 * Shows a read-only name/value tree that callers fill through GetTreeList, with arrow-key
 * navigation: Left collapses an expanded node or else moves focus to its parent, and Right expands
 * a collapsed node or else moves focus to its first child.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;

namespace PcTool8620
{
	public partial class FormMxDDExplorer : DevExpress.XtraEditors.XtraForm
	{
		public FormMxDDExplorer()
		{
			InitializeComponent();
			// Removes the five placeholder nodes that InitializeComponent appends, so the tree
			// starts empty for callers.
			TreeList.ClearNodes();
		}

		public TreeList GetTreeList()
		{
			return TreeList;
		}

		private void TreeList_KeyDown(Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
			{
				if (TreeList.FocusedNode != null)
				{
					if (e.KeyCode == Keys.Left)
					{
						if (TreeList.FocusedNode.Expanded)
						{
							TreeList.FocusedNode.Expanded = false;
						}
						else
						{
							if (TreeList.FocusedNode.ParentNode != null)
							{
								TreeList.FocusedNode = TreeList.FocusedNode.ParentNode;
							}
						}
					}
					if (e.KeyCode == Keys.Right)
					{
						// A second Right press on an already expanded node descends into it; on a
						// leaf, focus stays put.
						if (TreeList.FocusedNode.Expanded)
						{
							if (TreeList.FocusedNode.HasChildren)
							{
								TreeList.FocusedNode = TreeList.FocusedNode.FirstNode;
							}
						}
						else
						{
							TreeList.FocusedNode.Expanded = true;
						}
					}
				}
			}
		}
	}
}
