// Stand-in for the DevExpress library (namespace DevExpress.XtraTreeList), written for PcTool8620.
// Only the types and members the program calls. The TreeList is a multi-column tree drawn on a
// Windows Forms Control: column headers, nodes with one value per column, expand buttons, state
// images, focus and selection, and check box cells that can be clicked where a column is editable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs( TreeListNode node )
		{
			Node = node;
		}

		public TreeListNode Node { get; private set; }
	}

	public delegate void NodeEventHandler( object sender, NodeEventArgs e );

	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs( TreeListNode oldNode, TreeListNode node ) : base( node )
		{
			OldNode = oldNode;
		}

		public TreeListNode OldNode { get; private set; }
	}

	public delegate void FocusedNodeChangedEventHandler( object sender, FocusedNodeChangedEventArgs e );

	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs( TreeListNode node, TreeListColumn column, object value ) : base( node )
		{
			Column = column;
			Value = value;
		}

		public TreeListColumn Column { get; private set; }
		public object Value { get; private set; }
	}

	public delegate void CellValueChangedEventHandler( object sender, CellValueChangedEventArgs e );

	/// <summary>Lets a handler change the colors of one cell before it is drawn.</summary>
	public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellStyleEventArgs( TreeListNode node, TreeListColumn column, AppearanceObject appearance ) : base( node )
		{
			Column = column;
			Appearance = appearance;
		}

		public TreeListColumn Column { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}

	public delegate void GetCustomNodeCellStyleEventHandler( object sender, GetCustomNodeCellStyleEventArgs e );

	/// <summary>
	/// Only these kinds of place are known here, and CalcHitInfo reports a point on a header edge
	/// as Column. DevExpress's HitInfoType has more members, among them ColumnEdge for a header
	/// edge and SelectImage for a node's select image.
	/// </summary>
	public enum HitInfoType { None, Empty, Column, RowIndicator, Button, StateImage, Cell, Row }

	/// <summary>What lies at a point of a TreeList.</summary>
	public class TreeListHitInfo
	{
		public HitInfoType HitInfoType { get; internal set; }
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
	}

	public class TreeListOptionsBehavior
	{
		public bool AllowExpandOnDblClick { get; set; } = true;
		public bool Editable { get; set; } = true;
		public bool PopulateServiceColumns { get; set; }
	}

	public class TreeListOptionsMenu
	{
		/// <summary>
		/// Both flags are stored, but nothing reads them. This stub never opens a column header or
		/// footer context menu, while DevExpress shows those menus where the flags are true.
		/// </summary>
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
	}

	public class TreeListOptionsSelection
	{
		/// <summary>
		/// EnableAppearanceFocusedCell and UseIndicatorForSelection are stored but not read. This
		/// stub paints the focused node as a whole row, with no separate look for the focused cell,
		/// and a click on the row indicator acts like a click elsewhere on that row.
		/// </summary>
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool MultiSelect { get; set; }
		public bool UseIndicatorForSelection { get; set; }
	}

	public class TreeListOptionsView
	{
		public bool AutoWidth { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool ShowButtons { get; set; } = true;
		public bool ShowColumns { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowRoot { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
	}

	/// <summary>The appearances of the parts of a TreeList; a part uses a value where its Use flag is set.</summary>
	public class TreeListAppearanceCollection
	{
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		/// <summary>
		/// FocusedCell, FooterPanel, GroupButton, GroupFooter, Preview and TreeLine are kept but
		/// never read when this stub draws. It paints no focused cell, footer, preview row or tree
		/// lines, and it draws its expand buttons in fixed system colors. DevExpress applies each
		/// of these appearances to its own part.
		/// </summary>
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject TreeLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
	}

	/// <summary>The selected nodes; without MultiSelect this is the focused node.</summary>
	public class TreeListMultiSelection : IEnumerable
	{
		private TreeList m_TreeList;
		private List<TreeListNode> m_List = new List<TreeListNode>();

		internal TreeListMultiSelection( TreeList treeList )
		{
			m_TreeList = treeList;
		}

		public int Count { get { return m_List.Count; } }

		public TreeListNode this[int index] { get { return m_List[index]; } }

		public bool Contains( TreeListNode node )
		{
			return m_List.Contains( node );
		}

		public void Clear()
		{
			m_List.Clear();
			m_TreeList.Invalidate();
		}

		internal void Add( TreeListNode node )
		{
			if( !m_List.Contains( node ) ) m_List.Add( node );
		}

		internal void Remove( TreeListNode node )
		{
			m_List.Remove( node );
		}

		internal void RemoveBelow( TreeListNode node )
		{
			m_List.RemoveAll( n => n.IsOrIsBelow( node ) );
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.ToArray().GetEnumerator();
		}
	}

	public class TreeListRepositoryItemCollection : IEnumerable
	{
		private List<RepositoryItem> m_List = new List<RepositoryItem>();

		public int Count { get { return m_List.Count; } }

		public void AddRange( RepositoryItem[] items )
		{
			m_List.AddRange( items );
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}

	/// <summary>A multi-column tree drawn by itself on a Control.</summary>
	public class TreeList : Control, ISupportInitialize
	{
		private const int IndicatorWidth = 14;
		private const int ButtonSize = 9;
		private const int CheckSize = 13;
		private const int CellPadding = 3;

		private TreeListNodes m_Nodes;
		private TreeListColumnCollection m_Columns;
		private TreeListMultiSelection m_Selection;
		private TreeListRepositoryItemCollection m_RepositoryItems = new TreeListRepositoryItemCollection();
		private TreeListAppearanceCollection m_Appearance = new TreeListAppearanceCollection();
		private TreeListOptionsBehavior m_OptionsBehavior = new TreeListOptionsBehavior();
		private TreeListOptionsMenu m_OptionsMenu = new TreeListOptionsMenu();
		private TreeListOptionsSelection m_OptionsSelection = new TreeListOptionsSelection();
		private TreeListOptionsView m_OptionsView = new TreeListOptionsView();
		private ImageList m_StateImageList;
		private int m_TreeLevelWidth = 18;
		private TreeListNode m_FocusedNode;
		private int m_NextNodeId;
		private int m_LockUpdate;

		// Layout, rebuilt by UpdateLayout: the shown rows, the shown columns with their widths,
		// and the first row and pixel offset the scroll bars stand at.
		private List<TreeListNode> m_Rows = new List<TreeListNode>();
		private List<TreeListColumn> m_ShownColumns = new List<TreeListColumn>();
		private List<int> m_ShownWidths = new List<int>();
		private bool m_LayoutDirty = true;
		private int m_TopRow;
		private int m_LeftOffset;

		// Dragging a column's header edge: the shown column, where the drag began, and the widths then.
		private int m_SizingColumn = -1;
		private int m_SizingStartX;
		private int m_SizingStartWidth;
		private int m_SizingNextStartWidth;
		private VScrollBar m_VScroll = new VScrollBar();
		private HScrollBar m_HScroll = new HScrollBar();

		public TreeList()
		{
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true );
			m_Nodes = new TreeListNodes( this, null );
			m_Columns = new TreeListColumnCollection( this );
			m_Selection = new TreeListMultiSelection( this );
			m_VScroll.Visible = false;
			m_HScroll.Visible = false;
			m_VScroll.ValueChanged += delegate { m_TopRow = m_VScroll.Value; Invalidate(); };
			m_HScroll.ValueChanged += delegate { m_LeftOffset = m_HScroll.Value; Invalidate(); };
			Controls.Add( m_VScroll );
			Controls.Add( m_HScroll );
			BackColor = SystemColors.Window;
		}

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event NodeEventHandler AfterFocusNode;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
		public event CellValueChangedEventHandler CellValueChanging;

		public TreeListNodes Nodes { get { return m_Nodes; } }
		public TreeListColumnCollection Columns { get { return m_Columns; } }
		public TreeListMultiSelection Selection { get { return m_Selection; } }
		public TreeListRepositoryItemCollection RepositoryItems { get { return m_RepositoryItems; } }
		public TreeListAppearanceCollection Appearance { get { return m_Appearance; } }
		public TreeListOptionsBehavior OptionsBehavior { get { return m_OptionsBehavior; } }
		public TreeListOptionsMenu OptionsMenu { get { return m_OptionsMenu; } }
		public TreeListOptionsSelection OptionsSelection { get { return m_OptionsSelection; } }
		public TreeListOptionsView OptionsView { get { return m_OptionsView; } }
		public bool BestFitVisibleOnly { get; set; }

		public ImageList StateImageList
		{
			get { return m_StateImageList; }
			set { m_StateImageList = value; LayoutChanged(); }
		}

		public int TreeLevelWidth
		{
			get { return m_TreeLevelWidth; }
			set { m_TreeLevelWidth = Math.Max( value, 0 ); LayoutChanged(); }
		}

		#region Nodes

		/// <summary>Adds a node with one value per column; parentNode null adds a top-level node.</summary>
		public TreeListNode AppendNode( object nodeData, TreeListNode parentNode )
		{
			// Copied into an object[], so a string[] passed in can later hold values of other types.
			object[] values;
			object[] given = nodeData as object[];
			if( given != null )
			{
				values = new object[given.Length];
				Array.Copy( given, values, given.Length );
			}
			else values = new object[] { nodeData };

			TreeListNode node = new TreeListNode( this, parentNode, m_NextNodeId++, values );
			if( parentNode == null ) m_Nodes.Add( node );
			else parentNode.Nodes.Add( node );
			LayoutChanged();
			// The first node of an empty list takes the focus.
			if( m_FocusedNode == null && parentNode == null && m_Nodes.Count == 1 ) SetFocusedNode( node );
			return node;
		}

		/// <summary>Adds a node below the node with the given Id; -1 adds a top-level node.</summary>
		public TreeListNode AppendNode( object nodeData, int parentNodeId )
		{
			TreeListNode parent = parentNodeId < 0 ? null : m_Nodes.FindById( parentNodeId );
			return AppendNode( nodeData, parent );
		}

		public void DeleteNode( TreeListNode node )
		{
			if( node == null ) return;
			if( node.ParentNode == null ) m_Nodes.Remove( node );
			else node.ParentNode.Nodes.Remove( node );
		}

		public void ClearNodes()
		{
			m_Nodes.RemoveAll();
			m_Selection.Clear();
			SetFocusedNode( null );
			m_NextNodeId = 0;
			m_TopRow = 0;
			LayoutChanged();
		}

		/// <summary>Drops focus and selection from a node that leaves the tree.</summary>
		internal void ForgetNode( TreeListNode node )
		{
			m_Selection.RemoveBelow( node );
			if( m_FocusedNode != null && m_FocusedNode.IsOrIsBelow( node ) ) SetFocusedNode( null );
		}

		public void ExpandAll()
		{
			m_Nodes.SetExpandedAll();
			LayoutChanged();
		}

		/// <summary>Expands the parents of the node and scrolls it into view.</summary>
		public void MakeNodeVisible( TreeListNode node )
		{
			if( node == null || node.TreeList != this ) return;
			for( TreeListNode p = node.ParentNode; p != null; p = p.ParentNode ) p.SetExpandedSilent( true );
			LayoutChanged();
			UpdateLayout();
			ScrollToRow( m_Rows.IndexOf( node ) );
		}

		internal TreeListNode GetVisibleNeighbour( TreeListNode node, int step )
		{
			UpdateLayout();
			int index = m_Rows.IndexOf( node );
			if( index < 0 ) return null;
			index += step;
			return index >= 0 && index < m_Rows.Count ? m_Rows[index] : null;
		}

		internal int GetColumnIndex( object columnID )
		{
			if( columnID is int ) return (int)columnID;
			TreeListColumn col = columnID as TreeListColumn;
			if( col != null ) return col.AbsoluteIndex;
			string field = columnID as string;
			if( field != null )
			{
				for( int i = 0; i < m_Columns.Count; i++ )
				{
					if( m_Columns[i].FieldName == field ) return i;
				}
			}
			return -1;
		}

		#endregion

		#region Focus and selection

		public TreeListNode FocusedNode
		{
			get { return m_FocusedNode; }
			set { SetFocusedNode( value ); }
		}

		private void SetFocusedNode( TreeListNode node )
		{
			SetFocusedNode( node, false );
		}

		/// <summary>The focused node becomes the only selected one, unless keepSelection is given.</summary>
		private void SetFocusedNode( TreeListNode node, bool keepSelection )
		{
			if( node != null && node.TreeList != this ) return;
			if( !keepSelection )
			{
				m_Selection.Clear();
				if( node != null ) m_Selection.Add( node );
			}
			if( node == m_FocusedNode ) return;
			TreeListNode old = m_FocusedNode;
			m_FocusedNode = node;
			Invalidate();
			if( node != null && m_LockUpdate == 0 )
			{
				UpdateLayout();
				ScrollToRow( m_Rows.IndexOf( node ) );
			}
			if( FocusedNodeChanged != null ) FocusedNodeChanged( this, new FocusedNodeChangedEventArgs( old, node ) );
			if( AfterFocusNode != null ) AfterFocusNode( this, new NodeEventArgs( node ) );
		}

		/// <summary>Without MultiSelect, selecting a node focuses it.</summary>
		internal void SetNodeSelected( TreeListNode node, bool selected )
		{
			if( !m_OptionsSelection.MultiSelect )
			{
				if( selected ) SetFocusedNode( node );
				else m_Selection.Remove( node );
			}
			else if( selected ) m_Selection.Add( node );
			else m_Selection.Remove( node );
			Invalidate();
		}

		#endregion

		#region Update batches

		public void BeginUpdate()
		{
			m_LockUpdate++;
		}

		/// <summary>Unbalanced calls are allowed; the list is drawn again when no batch is open.</summary>
		public void EndUpdate()
		{
			if( m_LockUpdate > 0 ) m_LockUpdate--;
			LayoutChanged();
		}

		public void BeginUnboundLoad()
		{
			BeginUpdate();
		}

		public void EndUnboundLoad()
		{
			EndUpdate();
		}

		void ISupportInitialize.BeginInit()
		{
			BeginUpdate();
		}

		void ISupportInitialize.EndInit()
		{
			EndUpdate();
		}

		/// <summary>Marks the layout for rebuilding; it is rebuilt when next drawn or asked for.</summary>
		internal void LayoutChanged()
		{
			m_LayoutDirty = true;
			if( m_LockUpdate > 0 ) return;
			Invalidate();
		}

		#endregion

		#region Layout

		private int RowHeight
		{
			get
			{
				int h = Font.Height + 4;
				if( m_StateImageList != null ) h = Math.Max( h, m_StateImageList.ImageSize.Height + 2 );
				return Math.Max( h, CheckSize + 4 );
			}
		}

		private int HeaderHeight { get { return m_OptionsView.ShowColumns ? Font.Height + 8 : 0; } }

		private int IndicatorSpace { get { return m_OptionsView.ShowIndicator ? IndicatorWidth : 0; } }

		/// <summary>The area inside the border, less the scroll bars.</summary>
		private Rectangle ViewArea
		{
			get
			{
				Rectangle r = ClientRectangle;
				r.Inflate( -1, -1 );
				if( m_VScroll.Visible ) r.Width -= m_VScroll.Width;
				if( m_HScroll.Visible ) r.Height -= m_HScroll.Height;
				return r;
			}
		}

		private int RowsInView
		{
			get { return Math.Max( 1, ( ViewArea.Height - HeaderHeight ) / RowHeight ); }
		}

		private void UpdateLayout()
		{
			if( !m_LayoutDirty ) return;
			m_LayoutDirty = false;

			m_Rows.Clear();
			m_Nodes.AddShownRows( m_Rows );

			m_ShownColumns.Clear();
			foreach( TreeListColumn col in m_Columns )
			{
				if( col.Visible ) m_ShownColumns.Add( col );
			}
			// Stable order by VisibleIndex, then by place in Columns.
			m_ShownColumns.Sort( ( a, b ) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo( b.VisibleIndex ) : a.AbsoluteIndex.CompareTo( b.AbsoluteIndex ) );

			// The scroll bars depend on each other's space, so this is done twice.
			for( int pass = 0; pass < 2; pass++ )
			{
				Rectangle area = ViewArea;
				CalcColumnWidths( area.Width - IndicatorSpace );
				int total = 0;
				foreach( int w in m_ShownWidths ) total += w;
				m_VScroll.Visible = m_Rows.Count > RowsInView;
				m_HScroll.Visible = !m_OptionsView.AutoWidth && total > area.Width - IndicatorSpace;
				area = ViewArea;
				if( pass == 1 )
				{
					int rows = RowsInView;
					m_VScroll.SetBounds( ClientSize.Width - 1 - m_VScroll.Width, 1, m_VScroll.Width, area.Height );
					m_VScroll.Maximum = Math.Max( 0, m_Rows.Count - 1 );
					m_VScroll.LargeChange = rows;
					m_VScroll.SmallChange = 1;
					m_TopRow = Math.Max( 0, Math.Min( m_TopRow, m_Rows.Count - rows ) );
					if( !m_VScroll.Visible ) m_TopRow = 0;
					m_VScroll.Value = m_TopRow;

					int width = area.Width - IndicatorSpace;
					m_HScroll.SetBounds( 1, ClientSize.Height - 1 - m_HScroll.Height, area.Width, m_HScroll.Height );
					m_HScroll.Maximum = Math.Max( 0, total - 1 );
					m_HScroll.LargeChange = Math.Max( 1, width );
					m_HScroll.SmallChange = 20;
					m_LeftOffset = Math.Max( 0, Math.Min( m_LeftOffset, total - width ) );
					if( !m_HScroll.Visible ) m_LeftOffset = 0;
					m_HScroll.Value = m_LeftOffset;
				}
			}
		}

		/// <summary>With AutoWidth the shown columns share the width in proportion to their Width.</summary>
		private void CalcColumnWidths( int available )
		{
			m_ShownWidths.Clear();
			int sum = 0;
			foreach( TreeListColumn col in m_ShownColumns ) sum += col.Width;
			foreach( TreeListColumn col in m_ShownColumns )
			{
				int w = col.Width;
				if( m_OptionsView.AutoWidth && sum > 0 ) w = Math.Max( col.MinWidth, col.Width * available / sum );
				m_ShownWidths.Add( w );
			}
			if( m_OptionsView.AutoWidth && m_ShownWidths.Count > 0 )
			{
				// The last column takes what rounding left over.
				int used = 0;
				for( int i = 0; i < m_ShownWidths.Count - 1; i++ ) used += m_ShownWidths[i];
				int last = m_ShownWidths.Count - 1;
				m_ShownWidths[last] = Math.Max( m_ShownColumns[last].MinWidth, available - used );
			}
		}

		private void ScrollToRow( int index )
		{
			if( index < 0 ) return;
			int rows = RowsInView;
			if( index < m_TopRow ) m_TopRow = index;
			else if( index >= m_TopRow + rows ) m_TopRow = index - rows + 1;
			m_LayoutDirty = true;
			UpdateLayout();
			Invalidate();
		}

		/// <summary>Left edge of a shown column, in client coordinates.</summary>
		private int ColumnLeft( int shownIndex )
		{
			int x = ViewArea.Left + IndicatorSpace - m_LeftOffset;
			for( int i = 0; i < shownIndex; i++ ) x += m_ShownWidths[i];
			return x;
		}

		/// <summary>Space taken before the text of the tree column: level indent and state image.</summary>
		private int TreeIndent( TreeListNode node )
		{
			int levels = node.Level + ( m_OptionsView.ShowRoot ? 1 : 0 );
			int indent = levels * m_TreeLevelWidth;
			if( m_StateImageList != null ) indent += m_StateImageList.ImageSize.Width + 2;
			return indent;
		}

		/// <summary>The expand button of a node, or empty where it has none.</summary>
		private Rectangle ButtonBounds( TreeListNode node, Rectangle cell )
		{
			if( !m_OptionsView.ShowButtons || !node.HasChildren ) return Rectangle.Empty;
			int slot = node.Level + ( m_OptionsView.ShowRoot ? 0 : -1 );
			if( slot < 0 ) return Rectangle.Empty;
			int x = cell.Left + slot * m_TreeLevelWidth + ( m_TreeLevelWidth - ButtonSize ) / 2;
			int y = cell.Top + ( cell.Height - ButtonSize ) / 2;
			return new Rectangle( x, y, ButtonSize, ButtonSize );
		}

		private Rectangle StateImageBounds( TreeListNode node, Rectangle cell )
		{
			if( m_StateImageList == null ) return Rectangle.Empty;
			Size s = m_StateImageList.ImageSize;
			int x = cell.Left + ( node.Level + ( m_OptionsView.ShowRoot ? 1 : 0 ) ) * m_TreeLevelWidth;
			return new Rectangle( x, cell.Top + ( cell.Height - s.Height ) / 2, s.Width, s.Height );
		}

		private bool IsCheckColumn( TreeListColumn col )
		{
			return col.ColumnEdit is RepositoryItemCheckEdit;
		}

		private bool CanEdit( TreeListColumn col )
		{
			return m_OptionsBehavior.Editable && col.OptionsColumn.AllowEdit && !col.OptionsColumn.ReadOnly;
		}

		internal int CalcBestWidth( TreeListColumn col )
		{
			UpdateLayout();
			int width = TextRenderer.MeasureText( col.Caption, Font ).Width + 2 * CellPadding + 4;
			bool treeColumn = m_ShownColumns.Count > 0 && m_ShownColumns[0] == col;
			int first = 0;
			int last = m_Rows.Count;
			if( BestFitVisibleOnly )
			{
				first = m_TopRow;
				last = Math.Min( m_Rows.Count, m_TopRow + RowsInView + 1 );
			}
			for( int i = first; i < last; i++ )
			{
				TreeListNode node = m_Rows[i];
				int w = IsCheckColumn( col ) ? CheckSize + 2 * CellPadding
					: TextRenderer.MeasureText( GetDisplayText( node, col ), Font ).Width + 2 * CellPadding + 2;
				if( treeColumn ) w += TreeIndent( node );
				width = Math.Max( width, w );
			}
			return width;
		}

		private static string GetDisplayText( TreeListNode node, TreeListColumn col )
		{
			object value = node.GetValue( col );
			return value == null ? "" : value.ToString();
		}

		#endregion

		#region Hit test

		public TreeListHitInfo CalcHitInfo( Point pt )
		{
			UpdateLayout();
			TreeListHitInfo hit = new TreeListHitInfo();
			Rectangle area = ViewArea;
			if( !area.Contains( pt ) ) return hit;

			int header = HeaderHeight;
			if( pt.Y < area.Top + header )
			{
				hit.HitInfoType = HitInfoType.Column;
				hit.Column = ColumnAt( pt.X );
				return hit;
			}
			int row = m_TopRow + ( pt.Y - area.Top - header ) / RowHeight;
			if( row >= m_Rows.Count )
			{
				hit.HitInfoType = HitInfoType.Empty;
				return hit;
			}
			hit.Node = m_Rows[row];
			if( pt.X < area.Left + IndicatorSpace )
			{
				hit.HitInfoType = HitInfoType.RowIndicator;
				return hit;
			}
			hit.Column = ColumnAt( pt.X );
			if( hit.Column == null )
			{
				hit.HitInfoType = HitInfoType.Row;
				return hit;
			}
			hit.HitInfoType = HitInfoType.Cell;
			if( hit.Column == m_ShownColumns[0] )
			{
				Rectangle cell = new Rectangle( ColumnLeft( 0 ), area.Top + header + ( row - m_TopRow ) * RowHeight, m_ShownWidths[0], RowHeight );
				if( ButtonBounds( hit.Node, cell ).Contains( pt ) ) hit.HitInfoType = HitInfoType.Button;
				else if( StateImageBounds( hit.Node, cell ).Contains( pt ) ) hit.HitInfoType = HitInfoType.StateImage;
				else if( pt.X < cell.Left + TreeIndent( hit.Node ) ) hit.HitInfoType = HitInfoType.Row;
			}
			return hit;
		}

		private TreeListColumn ColumnAt( int x )
		{
			for( int i = 0; i < m_ShownColumns.Count; i++ )
			{
				int left = ColumnLeft( i );
				if( x >= left && x < left + m_ShownWidths[i] ) return m_ShownColumns[i];
			}
			return null;
		}

		#endregion

		#region Input

		protected override bool IsInputKey( Keys keyData )
		{
			switch( keyData & Keys.KeyCode )
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey( keyData );
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );
			if( e.Handled ) return;
			UpdateLayout();
			if( m_Rows.Count == 0 ) return;
			int index = m_FocusedNode == null ? -1 : m_Rows.IndexOf( m_FocusedNode );
			int target;
			switch( e.KeyCode )
			{
				case Keys.Up: target = index - 1; break;
				case Keys.Down: target = index + 1; break;
				case Keys.PageUp: target = index - RowsInView; break;
				case Keys.PageDown: target = index + RowsInView; break;
				case Keys.Home: target = 0; break;
				case Keys.End: target = m_Rows.Count - 1; break;
				default: return;
			}
			target = Math.Max( 0, Math.Min( m_Rows.Count - 1, target ) );
			SetFocusedNode( m_Rows[target] );
			ScrollToRow( target );
			e.Handled = true;
		}

		/// <summary>The shown column whose right header edge lies at the point, or -1.</summary>
		private int HeaderEdgeAt( Point pt )
		{
			UpdateLayout();
			Rectangle area = ViewArea;
			if( pt.Y < area.Top || pt.Y >= area.Top + HeaderHeight ) return -1;
			for( int i = 0; i < m_ShownColumns.Count; i++ )
			{
				// With AutoWidth the last column only takes what is left, so its edge does not move.
				if( m_OptionsView.AutoWidth && i == m_ShownColumns.Count - 1 ) break;
				TreeListColumn col = m_ShownColumns[i];
				int right = ColumnLeft( i ) + m_ShownWidths[i];
				if( Math.Abs( pt.X - right ) <= 3 && col.OptionsColumn.AllowSize && !col.OptionsColumn.FixedWidth ) return i;
			}
			return -1;
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			if( m_SizingColumn < 0 )
			{
				Cursor = HeaderEdgeAt( e.Location ) >= 0 ? Cursors.VSplit : Cursors.Default;
				return;
			}
			// Dragging a header edge: the column takes the change; with AutoWidth its right
			// neighbour gives it up, so the total stays.
			TreeListColumn col = m_ShownColumns[m_SizingColumn];
			int change = Math.Max( col.MinWidth, m_SizingStartWidth + e.X - m_SizingStartX ) - m_SizingStartWidth;
			if( m_OptionsView.AutoWidth )
			{
				TreeListColumn next = m_ShownColumns[m_SizingColumn + 1];
				change = Math.Min( change, m_SizingNextStartWidth - next.MinWidth );
				next.Width = m_SizingNextStartWidth - change;
			}
			col.Width = m_SizingStartWidth + change;
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			m_SizingColumn = -1;
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			if( CanFocus ) Focus();
			int edge = e.Button == MouseButtons.Left ? HeaderEdgeAt( e.Location ) : -1;
			if( edge >= 0 )
			{
				// With AutoWidth the shown widths become the columns' widths, so a drag moves the edge 1:1.
				if( m_OptionsView.AutoWidth )
				{
					for( int i = 0; i < m_ShownColumns.Count; i++ ) m_ShownColumns[i].Width = m_ShownWidths[i];
					m_SizingNextStartWidth = m_ShownWidths[edge + 1];
				}
				m_SizingColumn = edge;
				m_SizingStartX = e.X;
				m_SizingStartWidth = m_ShownWidths[edge];
				base.OnMouseDown( e );
				return;
			}
			TreeListHitInfo hit = CalcHitInfo( e.Location );
			if( hit.Node != null )
			{
				if( hit.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left )
				{
					hit.Node.Expanded = !hit.Node.Expanded;
				}
				else
				{
					// With MultiSelect, Ctrl+click adds or removes the node from the selection.
					bool toggle = m_OptionsSelection.MultiSelect && ( ModifierKeys & Keys.Control ) != 0;
					bool wasSelected = hit.Node.Selected;
					SetFocusedNode( hit.Node, toggle );
					if( toggle ) SetNodeSelected( hit.Node, !wasSelected );
					if( hit.HitInfoType == HitInfoType.Cell && e.Button == MouseButtons.Left ) ClickCell( hit.Node, hit.Column );
				}
			}
			base.OnMouseDown( e );
		}

		/// <summary>A click on an editable check box cell turns its value over.</summary>
		private void ClickCell( TreeListNode node, TreeListColumn col )
		{
			if( !IsCheckColumn( col ) || !CanEdit( col ) ) return;
			object old = node.GetValue( col );
			bool value = !( old is bool && (bool)old );
			// The new value goes into the node right away, with no in-place editor and no
			// CellValueChanged event afterwards. In DevExpress, a click on a check cell goes
			// through the cell's editor, which raises CellValueChanging and posts the value to the
			// node later, raising CellValueChanged.
			if( CellValueChanging != null ) CellValueChanging( this, new CellValueChangedEventArgs( node, col, value ) );
			node.SetValue( col, value );
		}

		protected override void OnMouseDoubleClick( MouseEventArgs e )
		{
			base.OnMouseDoubleClick( e );
			if( !m_OptionsBehavior.AllowExpandOnDblClick || e.Button != MouseButtons.Left ) return;
			TreeListHitInfo hit = CalcHitInfo( e.Location );
			if( hit.Node == null || !hit.Node.HasChildren ) return;
			if( hit.HitInfoType == HitInfoType.Cell && IsCheckColumn( hit.Column ) ) return;
			if( hit.HitInfoType == HitInfoType.Cell || hit.HitInfoType == HitInfoType.Row || hit.HitInfoType == HitInfoType.StateImage )
			{
				hit.Node.Expanded = !hit.Node.Expanded;
			}
		}

		protected override void OnMouseWheel( MouseEventArgs e )
		{
			base.OnMouseWheel( e );
			UpdateLayout();
			if( !m_VScroll.Visible ) return;
			int top = m_TopRow - Math.Sign( e.Delta ) * 3;
			m_TopRow = Math.Max( 0, Math.Min( top, m_Rows.Count - RowsInView ) );
			m_VScroll.Value = m_TopRow;
			Invalidate();
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			Invalidate();
		}

		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			Invalidate();
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			LayoutChanged();
		}

		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
			LayoutChanged();
		}

		#endregion

		#region Drawing

		private static Color Pick( bool use, Color value, Color fallback )
		{
			return use && !value.IsEmpty ? value : fallback;
		}

		private static Color BackOf( AppearanceObject a, Color fallback )
		{
			return Pick( a.Options.UseBackColor, a.BackColor, fallback );
		}

		private static Color ForeOf( AppearanceObject a, Color fallback )
		{
			return Pick( a.Options.UseForeColor, a.ForeColor, fallback );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			UpdateLayout();
			Graphics g = e.Graphics;
			Rectangle area = ViewArea;
			// The space without rows; BackColor2 makes it a gradient.
			AppearanceObject empty = m_Appearance.Empty;
			Color emptyBack = BackOf( empty, SystemColors.Window );
			if( empty.Options.UseBackColor && !empty.BackColor2.IsEmpty && ClientSize.Width > 0 && ClientSize.Height > 0 )
			{
				using( LinearGradientBrush b = new LinearGradientBrush( ClientRectangle, emptyBack, empty.BackColor2, empty.GradientMode ) ) g.FillRectangle( b, ClientRectangle );
			}
			else g.Clear( emptyBack );

			int header = HeaderHeight;
			int rowHeight = RowHeight;
			Rectangle columnsArea = new Rectangle( area.Left + IndicatorSpace, area.Top, area.Width - IndicatorSpace, area.Height );

			// Rows
			for( int i = m_TopRow; i < m_Rows.Count; i++ )
			{
				int y = area.Top + header + ( i - m_TopRow ) * rowHeight;
				if( y >= area.Bottom ) break;
				DrawRow( g, m_Rows[i], i, new Rectangle( area.Left, y, area.Width, rowHeight ), columnsArea );
			}

			if( header > 0 ) DrawHeader( g, new Rectangle( area.Left, area.Top, area.Width, header ), columnsArea );

			// Corner between the scroll bars, and the border.
			if( m_VScroll.Visible && m_HScroll.Visible )
			{
				g.FillRectangle( SystemBrushes.Control, m_VScroll.Left, m_HScroll.Top, m_VScroll.Width, m_HScroll.Height );
			}
			g.DrawRectangle( SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1 );
			base.OnPaint( e );
		}

		private void DrawHeader( Graphics g, Rectangle bounds, Rectangle columnsArea )
		{
			AppearanceObject panel = m_Appearance.HeaderPanel;
			Color back = BackOf( panel, SystemColors.Control );
			Color border = Pick( panel.Options.UseBorderColor, panel.BorderColor, SystemColors.ControlDark );
			using( SolidBrush b = new SolidBrush( back ) ) g.FillRectangle( b, bounds );
			using( Pen p = new Pen( border ) )
			{
				g.DrawLine( p, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1 );
				if( IndicatorSpace > 0 ) g.DrawLine( p, bounds.Left + IndicatorSpace - 1, bounds.Top, bounds.Left + IndicatorSpace - 1, bounds.Bottom - 1 );

				Region clip = g.Clip;
				g.SetClip( Rectangle.Intersect( bounds, columnsArea ) );
				for( int i = 0; i < m_ShownColumns.Count; i++ )
				{
					TreeListColumn col = m_ShownColumns[i];
					Rectangle r = new Rectangle( ColumnLeft( i ), bounds.Top, m_ShownWidths[i], bounds.Height );
					if( r.Right < columnsArea.Left || r.Left > columnsArea.Right ) continue;
					Color fore = ForeOf( col.AppearanceHeader, ForeOf( panel, SystemColors.ControlText ) );
					Rectangle text = Rectangle.Inflate( r, -CellPadding, 0 );
					TextRenderer.DrawText( g, col.Caption, Font, text, fore,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );
					g.DrawLine( p, r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom - 3 );
				}
				g.Clip = clip;
			}
		}

		/// <summary>The colors of a row: focused, selected, even/odd, or plain.</summary>
		private void GetRowColors( TreeListNode node, int index, out Color back, out Color fore )
		{
			AppearanceObject row = m_Appearance.Row;
			back = BackOf( row, SystemColors.Window );
			fore = ForeOf( row, SystemColors.WindowText );
			AppearanceObject stripe = null;
			if( index % 2 == 0 && m_OptionsView.EnableAppearanceEvenRow ) stripe = m_Appearance.EvenRow;
			if( index % 2 == 1 && m_OptionsView.EnableAppearanceOddRow ) stripe = m_Appearance.OddRow;
			if( stripe != null )
			{
				back = BackOf( stripe, back );
				fore = ForeOf( stripe, fore );
			}
			AppearanceObject state = null;
			if( node == m_FocusedNode ) state = Focused ? m_Appearance.FocusedRow : m_Appearance.HideSelectionRow;
			else if( m_Selection.Contains( node ) ) state = Focused ? m_Appearance.SelectedRow : m_Appearance.HideSelectionRow;
			if( state == m_Appearance.FocusedRow || state == m_Appearance.SelectedRow )
			{
				back = BackOf( state, SystemColors.Highlight );
				fore = ForeOf( state, SystemColors.HighlightText );
			}
			else if( state != null )
			{
				back = BackOf( state, SystemColors.Control );
				fore = ForeOf( state, SystemColors.ControlText );
			}
		}

		private void DrawRow( Graphics g, TreeListNode node, int index, Rectangle bounds, Rectangle columnsArea )
		{
			Color back;
			Color fore;
			GetRowColors( node, index, out back, out fore );

			Region clip = g.Clip;
			g.SetClip( Rectangle.Intersect( bounds, columnsArea ) );
			for( int i = 0; i < m_ShownColumns.Count; i++ )
			{
				TreeListColumn col = m_ShownColumns[i];
				Rectangle cell = new Rectangle( ColumnLeft( i ), bounds.Top, m_ShownWidths[i], bounds.Height );
				if( cell.Right < columnsArea.Left || cell.Left > columnsArea.Right ) continue;

				AppearanceObject style = new AppearanceObject();
				style.BackColor = back;
				style.ForeColor = fore;
				if( NodeCellStyle != null ) NodeCellStyle( this, new GetCustomNodeCellStyleEventArgs( node, col, style ) );

				using( SolidBrush b = new SolidBrush( style.BackColor ) ) g.FillRectangle( b, cell );

				Rectangle content = cell;
				if( i == 0 )
				{
					Rectangle button = ButtonBounds( node, cell );
					if( !button.IsEmpty ) DrawButton( g, button, node.Expanded, style.ForeColor );
					Rectangle image = StateImageBounds( node, cell );
					if( !image.IsEmpty && node.StateImageIndex >= 0 && node.StateImageIndex < m_StateImageList.Images.Count )
					{
						g.DrawImage( m_StateImageList.Images[node.StateImageIndex], image );
					}
					int indent = TreeIndent( node );
					content = new Rectangle( cell.Left + indent, cell.Top, Math.Max( 0, cell.Width - indent ), cell.Height );
				}

				if( IsCheckColumn( col ) )
				{
					object value = node.GetValue( col );
					Rectangle box = new Rectangle( content.Left + ( content.Width - CheckSize ) / 2, content.Top + ( content.Height - CheckSize ) / 2, CheckSize, CheckSize );
					StyleIndeterminate nullStyle = ( (RepositoryItemCheckEdit)col.ColumnEdit ).NullStyle;
					if( value == null && nullStyle == StyleIndeterminate.Grayed ) ControlPaint.DrawMixedCheckBox( g, box, ButtonState.Flat | ButtonState.Checked );
					else ControlPaint.DrawCheckBox( g, box, ButtonState.Flat | ( value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal ) );
				}
				else
				{
					Rectangle text = Rectangle.Inflate( content, -CellPadding, 0 );
					TextRenderer.DrawText( g, GetDisplayText( node, col ), Font, text, style.ForeColor,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );
				}

				if( m_OptionsView.ShowVertLines )
				{
					using( Pen p = new Pen( BackOf( m_Appearance.VertLine, SystemColors.ControlLight ) ) ) g.DrawLine( p, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1 );
				}
			}
			if( m_OptionsView.ShowHorzLines )
			{
				using( Pen p = new Pen( BackOf( m_Appearance.HorzLine, SystemColors.ControlLight ) ) ) g.DrawLine( p, columnsArea.Left, bounds.Bottom - 1, ColumnLeft( m_ShownColumns.Count ) - 1, bounds.Bottom - 1 );
			}
			g.Clip = clip;

			if( IndicatorSpace > 0 ) DrawIndicator( g, node, new Rectangle( bounds.Left, bounds.Top, IndicatorSpace, bounds.Height ) );
		}

		private void DrawButton( Graphics g, Rectangle r, bool expanded, Color color )
		{
			g.FillRectangle( SystemBrushes.Window, r );
			g.DrawRectangle( SystemPens.ControlDark, r.Left, r.Top, r.Width - 1, r.Height - 1 );
			int cy = r.Top + r.Height / 2;
			int cx = r.Left + r.Width / 2;
			using( Pen p = new Pen( SystemColors.ControlText ) )
			{
				g.DrawLine( p, r.Left + 2, cy, r.Right - 3, cy );
				if( !expanded ) g.DrawLine( p, cx, r.Top + 2, cx, r.Bottom - 3 );
			}
		}

		/// <summary>The row indicator marks the focused row with an arrow.</summary>
		private void DrawIndicator( Graphics g, TreeListNode node, Rectangle r )
		{
			AppearanceObject panel = m_Appearance.HeaderPanel;
			using( SolidBrush b = new SolidBrush( BackOf( panel, SystemColors.Control ) ) ) g.FillRectangle( b, r );
			using( Pen p = new Pen( Pick( panel.Options.UseBorderColor, panel.BorderColor, SystemColors.ControlDark ) ) )
			{
				g.DrawLine( p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1 );
				g.DrawLine( p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1 );
			}
			if( node != m_FocusedNode ) return;
			int cy = r.Top + r.Height / 2;
			int cx = r.Left + r.Width / 2 - 2;
			using( SolidBrush b = new SolidBrush( ForeOf( panel, SystemColors.ControlText ) ) )
			{
				g.FillPolygon( b, new Point[] { new Point( cx, cy - 4 ), new Point( cx + 4, cy ), new Point( cx, cy + 4 ) } );
			}
		}

		#endregion
	}
}
