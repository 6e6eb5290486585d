// Stand-in for the DevExpress library (namespace DevExpress.XtraTreeList.Nodes), written for PcTool8620.
// Only the types and members the program calls; the nodes of the TreeList stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A row of a TreeList: one value per column, a Tag, and child nodes.</summary>
	public class TreeListNode
	{
		private object[] m_Values;
		private bool m_Expanded;
		private int m_StateImageIndex = -1;

		internal TreeListNode( TreeList treeList, TreeListNode parent, int id, object[] values )
		{
			TreeList = treeList;
			ParentNode = parent;
			Id = id;
			m_Values = values;
			Nodes = new TreeListNodes( treeList, this );
		}

		public TreeList TreeList { get; private set; }
		public TreeListNode ParentNode { get; internal set; }
		public TreeListNodes Nodes { get; private set; }
		public int Id { get; private set; }
		public object Tag { get; set; }

		public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
		public bool HasChildren { get { return Nodes.Count > 0; } }
		public TreeListNode FirstNode { get { return Nodes.FirstNode; } }

		public bool Expanded
		{
			get { return m_Expanded; }
			set
			{
				if( m_Expanded == value ) return;
				m_Expanded = value;
				// A focused node hidden by collapsing passes the focus to this node.
				TreeListNode focused = TreeList.FocusedNode;
				if( !value && focused != null && focused != this && focused.IsOrIsBelow( this ) ) TreeList.FocusedNode = this;
				TreeList.LayoutChanged();
			}
		}

		internal void SetExpandedSilent( bool value )
		{
			m_Expanded = value;
		}

		public bool Selected
		{
			get { return TreeList.Selection.Contains( this ); }
			set { TreeList.SetNodeSelected( this, value ); }
		}

		public int StateImageIndex
		{
			get { return m_StateImageIndex; }
			set { m_StateImageIndex = value; TreeList.LayoutChanged(); }
		}

		/// <summary>The next row shown below this node (children of collapsed nodes are skipped).</summary>
		public TreeListNode NextVisibleNode { get { return TreeList.GetVisibleNeighbour( this, 1 ); } }

		public TreeListNode PrevVisibleNode { get { return TreeList.GetVisibleNeighbour( this, -1 ); } }

		/// <summary>The value of a column given by its index, the column itself or its field name.</summary>
		public object this[object columnID]
		{
			get { return GetValue( columnID ); }
			set { SetValue( columnID, value ); }
		}

		internal object GetValue( object columnID )
		{
			int index = TreeList.GetColumnIndex( columnID );
			if( index < 0 || index >= m_Values.Length ) return null;
			return m_Values[index];
		}

		public void SetValue( object columnID, object value )
		{
			int index = TreeList.GetColumnIndex( columnID );
			if( index < 0 ) return;
			if( index >= m_Values.Length ) Array.Resize( ref m_Values, index + 1 );
			m_Values[index] = value;
			TreeList.LayoutChanged();
		}

		/// <summary>True when this node is the given node or lies below it.</summary>
		internal bool IsOrIsBelow( TreeListNode node )
		{
			for( TreeListNode n = this; n != null; n = n.ParentNode )
			{
				if( n == node ) return true;
			}
			return false;
		}
	}

	/// <summary>The child nodes of a node, or the top-level nodes of a TreeList.</summary>
	public class TreeListNodes : IEnumerable
	{
		private TreeList m_TreeList;
		private TreeListNode m_Owner;
		private List<TreeListNode> m_List = new List<TreeListNode>();

		internal TreeListNodes( TreeList treeList, TreeListNode owner )
		{
			m_TreeList = treeList;
			m_Owner = owner;
		}

		public int Count { get { return m_List.Count; } }

		public TreeListNode this[int index] { get { return m_List[index]; } }

		public TreeListNode FirstNode { get { return m_List.Count > 0 ? m_List[0] : null; } }

		public TreeListNode LastNode { get { return m_List.Count > 0 ? m_List[m_List.Count - 1] : null; } }

		internal void Add( TreeListNode node )
		{
			m_List.Add( node );
		}

		public void Remove( TreeListNode node )
		{
			if( node == null || !m_List.Contains( node ) ) return;
			m_TreeList.ForgetNode( node );
			m_List.Remove( node );
			node.ParentNode = null;
			m_TreeList.LayoutChanged();
		}

		internal void RemoveAll()
		{
			foreach( TreeListNode node in m_List ) node.ParentNode = null;
			m_List.Clear();
			m_TreeList.LayoutChanged();
		}

		public void Clear()
		{
			if( m_Owner == null )
			{
				m_TreeList.ClearNodes();
				return;
			}
			foreach( TreeListNode node in m_List.ToArray() ) Remove( node );
		}

		internal TreeListNode FindById( int id )
		{
			foreach( TreeListNode node in m_List )
			{
				if( node.Id == id ) return node;
				TreeListNode found = node.Nodes.FindById( id );
				if( found != null ) return found;
			}
			return null;
		}

		internal void AddShownRows( List<TreeListNode> rows )
		{
			foreach( TreeListNode node in m_List )
			{
				rows.Add( node );
				if( node.Expanded ) node.Nodes.AddShownRows( rows );
			}
		}

		internal void SetExpandedAll()
		{
			foreach( TreeListNode node in m_List )
			{
				node.SetExpandedSilent( true );
				node.Nodes.SetExpandedAll();
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.ToArray().GetEnumerator();
		}
	}
}
