// Stand-in for the DevExpress library (namespace DevExpress.XtraTab), written for PcTool8620.
// A tab control made of a header strip and a page area; only the selected page is visible, so
// changing the selection raises the pages' VisibleChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
	public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader }

	/// <summary>A row of tab headers; reports clicks on a header and on the close mark of the active one.</summary>
	internal class TabHeaderStrip : Control
	{
		private List<string> m_Texts = new List<string>();
		private List<Rectangle> m_Rects = new List<Rectangle>();
		private Rectangle m_CloseRect = Rectangle.Empty;
		private int m_SelectedIndex = -1;

		public TabHeaderStrip()
		{
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.Selectable, false );
			Dock = DockStyle.Top;
			Height = Font.Height + 10;
		}

		public bool ShowClose { get; set; }

		public event Action<int> HeaderClicked;
		public event Action<int> CloseClicked;

		public void SetHeaders( List<string> texts, int selectedIndex )
		{
			m_Texts = texts;
			m_SelectedIndex = selectedIndex;
			Invalidate();
		}

		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
			Height = Font.Height + 10;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			g.Clear( SystemColors.Control );
			m_Rects.Clear();
			m_CloseRect = Rectangle.Empty;
			int x = 2;
			for( int i = 0; i < m_Texts.Count; i++ )
			{
				bool selected = i == m_SelectedIndex;
				int w = TextRenderer.MeasureText( m_Texts[i], Font ).Width + 16;
				if( selected && ShowClose ) w += 16;
				Rectangle r = new Rectangle( x, selected ? 1 : 3, w, Height - ( selected ? 1 : 3 ) );
				m_Rects.Add( r );
				using( Brush b = new SolidBrush( selected ? SystemColors.Window : SystemColors.ControlLight ) )
				{
					g.FillRectangle( b, r );
				}
				g.DrawRectangle( SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height );
				TextRenderer.DrawText( g, m_Texts[i], Font, new Rectangle( r.X + 8, r.Y, r.Width - 16 - ( selected && ShowClose ? 16 : 0 ), r.Height ), SystemColors.ControlText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis );
				if( selected && ShowClose )
				{
					m_CloseRect = new Rectangle( r.Right - 20, r.Y + ( r.Height - 12 ) / 2, 12, 12 );
					g.DrawLine( SystemPens.ControlText, m_CloseRect.Left + 2, m_CloseRect.Top + 2, m_CloseRect.Right - 2, m_CloseRect.Bottom - 2 );
					g.DrawLine( SystemPens.ControlText, m_CloseRect.Left + 2, m_CloseRect.Bottom - 2, m_CloseRect.Right - 2, m_CloseRect.Top + 2 );
				}
				x += w;
			}
			g.DrawLine( SystemPens.ControlDark, 0, Height - 1, Width, Height - 1 );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			if( e.Button != MouseButtons.Left ) return;
			if( m_CloseRect.Contains( e.Location ) )
			{
				if( CloseClicked != null ) CloseClicked( m_SelectedIndex );
				return;
			}
			for( int i = 0; i < m_Rects.Count; i++ )
			{
				if( m_Rects[i].Contains( e.Location ) )
				{
					if( HeaderClicked != null ) HeaderClicked( i );
					return;
				}
			}
		}
	}

	public class XtraTabPageAppearance
	{
		public XtraTabPageAppearance()
		{
			PageClient = new AppearanceObject();
			Header = new AppearanceObject();
		}

		public AppearanceObject PageClient { get; private set; }
		public AppearanceObject Header { get; private set; }
	}

	/// <summary>One page of an XtraTabControl; Text is its header.</summary>
	public class XtraTabPage : Panel
	{
		private bool m_PageVisible = true;

		public XtraTabPage()
		{
			Appearance = new XtraTabPageAppearance();
			Appearance.PageClient.Changed += delegate { Appearance.PageClient.ApplyTo( this ); };
		}

		public XtraTabPageAppearance Appearance { get; private set; }

		public XtraTabControl TabControl { get; internal set; }

		/// <summary>False hides the page and its header.</summary>
		public bool PageVisible
		{
			get { return m_PageVisible; }
			set
			{
				if( m_PageVisible == value ) return;
				m_PageVisible = value;
				if( TabControl != null ) TabControl.OnPageVisibleChanged( this );
			}
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			if( TabControl != null ) TabControl.RefreshHeaders();
		}
	}

	public class XtraTabPageCollection : IEnumerable<XtraTabPage>
	{
		private XtraTabControl m_Owner;
		private List<XtraTabPage> m_Pages = new List<XtraTabPage>();

		internal XtraTabPageCollection( XtraTabControl owner )
		{
			m_Owner = owner;
		}

		public int Count { get { return m_Pages.Count; } }

		public XtraTabPage this[int index] { get { return m_Pages[index]; } }

		public int IndexOf( XtraTabPage page )
		{
			return m_Pages.IndexOf( page );
		}

		public bool Contains( XtraTabPage page )
		{
			return m_Pages.Contains( page );
		}

		public XtraTabPage Add( XtraTabPage page )
		{
			Insert( m_Pages.Count, page );
			return page;
		}

		public void AddRange( XtraTabPage[] pages )
		{
			foreach( XtraTabPage p in pages ) Add( p );
		}

		public void Insert( int index, XtraTabPage page )
		{
			if( m_Pages.Contains( page ) ) return;
			m_Pages.Insert( Math.Max( 0, Math.Min( index, m_Pages.Count ) ), page );
			m_Owner.OnPageAdded( page );
		}

		public void Remove( XtraTabPage page )
		{
			if( !m_Pages.Remove( page ) ) return;
			m_Owner.OnPageRemoved( page );
		}

		public void RemoveAt( int index )
		{
			Remove( m_Pages[index] );
		}

		public IEnumerator<XtraTabPage> GetEnumerator()
		{
			return m_Pages.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_Pages.GetEnumerator();
		}
	}

	/// <summary>Tab control: header strip on top, the selected page fills the rest.</summary>
	public class XtraTabControl : Control, ISupportInitialize
	{
		private TabHeaderStrip m_Strip;
		private Panel m_PageHost;
		private XtraTabPageCollection m_TabPages;
		private XtraTabPage m_SelectedPage;
		private List<XtraTabPage> m_HeaderPages = new List<XtraTabPage>();

		public XtraTabControl()
		{
			m_TabPages = new XtraTabPageCollection( this );
			m_PageHost = new Panel();
			m_PageHost.Dock = DockStyle.Fill;
			m_Strip = new TabHeaderStrip();
			m_Strip.HeaderClicked += delegate( int i ) { SelectedTabPage = m_HeaderPages[i]; };
			Controls.Add( m_PageHost );
			Controls.Add( m_Strip );
			LookAndFeel = new UserLookAndFeel();
		}

		protected override Size DefaultSize { get { return new Size( 300, 300 ); } }

		public XtraTabPageCollection TabPages { get { return m_TabPages; } }

		public BorderStyles BorderStyle { get; set; }
		public BorderStyles BorderStylePage { get; set; }
		public string PaintStyleName { get; set; }
		public DefaultBoolean ShowHeaderFocus { get; set; }
		public UserLookAndFeel LookAndFeel { get; private set; }

		public event EventHandler SelectedPageChanged;

		public XtraTabPage SelectedTabPage
		{
			get { return m_SelectedPage; }
			set
			{
				if( value == m_SelectedPage ) return;
				if( value != null && ( !m_TabPages.Contains( value ) || !value.PageVisible ) ) return;
				XtraTabPage old = m_SelectedPage;
				m_SelectedPage = value;
				if( value != null )
				{
					value.Visible = true;
					value.BringToFront();
				}
				if( old != null ) old.Visible = false;
				RefreshHeaders();
				if( SelectedPageChanged != null ) SelectedPageChanged( this, EventArgs.Empty );
			}
		}

		public int SelectedTabPageIndex
		{
			get { return m_SelectedPage == null ? -1 : m_TabPages.IndexOf( m_SelectedPage ); }
			set { SelectedTabPage = value >= 0 && value < m_TabPages.Count ? m_TabPages[value] : null; }
		}

		internal void OnPageAdded( XtraTabPage page )
		{
			page.TabControl = this;
			page.Visible = false;
			page.Dock = DockStyle.Fill;
			m_PageHost.Controls.Add( page );
			if( m_SelectedPage == null && page.PageVisible ) SelectedTabPage = page;
			else RefreshHeaders();
		}

		internal void OnPageRemoved( XtraTabPage page )
		{
			if( page == m_SelectedPage ) SelectedTabPage = FindOtherVisiblePage( page );
			m_PageHost.Controls.Remove( page );
			page.TabControl = null;
			RefreshHeaders();
		}

		internal void OnPageVisibleChanged( XtraTabPage page )
		{
			if( !page.PageVisible && page == m_SelectedPage ) SelectedTabPage = FindOtherVisiblePage( page );
			else if( page.PageVisible && m_SelectedPage == null ) SelectedTabPage = page;
			else RefreshHeaders();
		}

		/// <summary>The next visible page after the given one, else the one before it.</summary>
		private XtraTabPage FindOtherVisiblePage( XtraTabPage page )
		{
			int index = m_TabPages.IndexOf( page );
			for( int i = index + 1; i < m_TabPages.Count; i++ ) if( m_TabPages[i].PageVisible ) return m_TabPages[i];
			for( int i = index - 1; i >= 0; i-- ) if( m_TabPages[i].PageVisible ) return m_TabPages[i];
			return null;
		}

		internal void RefreshHeaders()
		{
			m_HeaderPages.Clear();
			List<string> texts = new List<string>();
			foreach( XtraTabPage p in m_TabPages )
			{
				if( !p.PageVisible ) continue;
				m_HeaderPages.Add( p );
				texts.Add( p.Text );
			}
			m_Strip.SetHeaders( texts, m_HeaderPages.IndexOf( m_SelectedPage ) );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
