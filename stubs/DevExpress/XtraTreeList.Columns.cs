// Stand-in for the DevExpress library (namespace DevExpress.XtraTreeList.Columns), written for PcTool8620.
// Only the types and members the program calls; the columns of the TreeList stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
	/// <summary>Editing and layout flags of a column.</summary>
	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;

		public void Assign( TreeListOptionsColumn source )
		{
			if( source == null ) return;
			AllowEdit = source.AllowEdit;
			AllowFocus = source.AllowFocus;
			AllowMove = source.AllowMove;
			AllowMoveToCustomizationForm = source.AllowMoveToCustomizationForm;
			AllowSize = source.AllowSize;
			AllowSort = source.AllowSort;
			FixedWidth = source.FixedWidth;
			ReadOnly = source.ReadOnly;
			ShowInCustomizationForm = source.ShowInCustomizationForm;
		}
	}

	/// <summary>
	/// A column of a TreeList. Its AbsoluteIndex (place in TreeList.Columns) is the index of its
	/// value in each node; VisibleIndex orders the shown columns, -1 hides the column.
	/// </summary>
	public class TreeListColumn
	{
		private string m_Caption = "";
		private int m_Width = 75;
		private int m_MinWidth = 20;
		private int m_VisibleIndex = -1;
		private RepositoryItem m_ColumnEdit;
		private AppearanceObject m_AppearanceHeader = new AppearanceObject();
		private TreeListOptionsColumn m_OptionsColumn = new TreeListOptionsColumn();

		public TreeListColumn()
		{
			Name = "";
			FieldName = "";
			m_AppearanceHeader.Changed += delegate { Changed(); };
		}

		internal TreeList TreeListInternal { get; set; }

		public TreeList TreeList { get { return TreeListInternal; } }

		public string Name { get; set; }
		public string FieldName { get; set; }
		public string Caption { get { return m_Caption; } set { m_Caption = value ?? ""; Changed(); } }
		public RepositoryItem ColumnEdit { get { return m_ColumnEdit; } set { m_ColumnEdit = value; Changed(); } }
		public AppearanceObject AppearanceHeader { get { return m_AppearanceHeader; } }
		public TreeListOptionsColumn OptionsColumn { get { return m_OptionsColumn; } }

		public int AbsoluteIndex
		{
			get { return TreeListInternal == null ? -1 : TreeListInternal.Columns.IndexOf( this ); }
		}

		public int Width
		{
			get { return m_Width; }
			set { m_Width = Math.Max( value, m_MinWidth ); Changed(); }
		}

		public int MinWidth
		{
			get { return m_MinWidth; }
			set { m_MinWidth = Math.Max( value, 0 ); if( m_Width < m_MinWidth ) m_Width = m_MinWidth; Changed(); }
		}

		public int VisibleIndex
		{
			get { return m_VisibleIndex; }
			set { m_VisibleIndex = value < 0 ? -1 : value; Changed(); }
		}

		/// <summary>Showing a hidden column puts it after the columns already shown.</summary>
		public bool Visible
		{
			get { return m_VisibleIndex >= 0; }
			set
			{
				if( value == Visible ) return;
				if( !value ) { VisibleIndex = -1; return; }
				int next = 0;
				if( TreeListInternal != null )
				{
					foreach( TreeListColumn col in TreeListInternal.Columns )
					{
						if( col.m_VisibleIndex >= next ) next = col.m_VisibleIndex + 1;
					}
				}
				VisibleIndex = next;
			}
		}

		/// <summary>Sets the width that shows the caption and the values of the shown rows.</summary>
		public void BestFit()
		{
			if( TreeListInternal == null ) return;
			int width = TreeListInternal.CalcBestWidth( this );
			m_Width = Math.Max( width, m_MinWidth );
			Changed();
		}

		private void Changed()
		{
			if( TreeListInternal != null ) TreeListInternal.LayoutChanged();
		}
	}

	/// <summary>The columns of a TreeList, in the order of the node values.</summary>
	public class TreeListColumnCollection : IEnumerable
	{
		private TreeList m_TreeList;
		private List<TreeListColumn> m_List = new List<TreeListColumn>();

		internal TreeListColumnCollection( TreeList treeList )
		{
			m_TreeList = treeList;
		}

		public int Count { get { return m_List.Count; } }

		public TreeListColumn this[int index] { get { return m_List[index]; } }

		internal int IndexOf( TreeListColumn column )
		{
			return m_List.IndexOf( column );
		}

		/// <summary>Adds a new hidden column and returns it.</summary>
		public TreeListColumn Add()
		{
			TreeListColumn col = new TreeListColumn();
			Add( col );
			return col;
		}

		private void Add( TreeListColumn column )
		{
			if( column == null || m_List.Contains( column ) ) return;
			column.TreeListInternal = m_TreeList;
			m_List.Add( column );
			m_TreeList.LayoutChanged();
		}

		public void AddRange( TreeListColumn[] columns )
		{
			foreach( TreeListColumn col in columns ) Add( col );
		}

		public void RemoveAt( int index )
		{
			m_List[index].TreeListInternal = null;
			m_List.RemoveAt( index );
			m_TreeList.LayoutChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.ToArray().GetEnumerator();
		}
	}
}
