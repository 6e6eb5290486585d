// Stand-in for the DevExpress library (namespace DevExpress.XtraTabbedMdi), written for PcTool8620.
// While MdiParent is set, the MDI children fill the client area (docked, without borders) and a tab
// strip above them switches between them; MdiParent = null gives back ordinary MDI windows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
	public class XtraTabbedMdiManager : Component, ISupportInitialize
	{
		private Form m_MdiParent;
		private TabHeaderStrip m_Strip;
		private List<Form> m_Children = new List<Form>();
		private Dictionary<Form, FormBorderStyle> m_Borders = new Dictionary<Form, FormBorderStyle>();

		public XtraTabbedMdiManager()
		{
		}

		public XtraTabbedMdiManager( IContainer container ) : this()
		{
			if( container != null ) container.Add( this );
		}

		public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

		/// <summary>The look-and-feel controller; kept, not used.</summary>
		public object Controller { get; set; }

		public Form MdiParent
		{
			get { return m_MdiParent; }
			set
			{
				if( value == m_MdiParent ) return;
				Detach();
				m_MdiParent = value;
				Attach();
			}
		}

		private void Attach()
		{
			if( m_MdiParent == null ) return;
			m_Strip = new TabHeaderStrip();
			m_Strip.ShowClose = ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageHeader;
			m_Strip.HeaderClicked += delegate( int i ) { m_Children[i].Activate(); };
			m_Strip.CloseClicked += delegate( int i ) { if( i >= 0 && i < m_Children.Count ) m_Children[i].Close(); };
			m_MdiParent.Controls.Add( m_Strip );
			m_MdiParent.MdiChildActivate += MdiParent_MdiChildActivate;
			foreach( Form f in m_MdiParent.MdiChildren ) AddChild( f );
			RefreshStrip();
		}

		private void Detach()
		{
			if( m_MdiParent == null ) return;
			m_MdiParent.MdiChildActivate -= MdiParent_MdiChildActivate;
			m_MdiParent.Controls.Remove( m_Strip );
			m_Strip.Dispose();
			m_Strip = null;
			foreach( Form f in m_Children.ToArray() ) RemoveChild( f );
		}

		private void AddChild( Form f )
		{
			if( m_Children.Contains( f ) ) return;
			m_Children.Add( f );
			m_Borders[f] = f.FormBorderStyle;
			f.FormBorderStyle = FormBorderStyle.None;
			f.WindowState = FormWindowState.Normal;
			f.Dock = DockStyle.Fill;
			f.TextChanged += Child_TextChanged;
			f.FormClosed += Child_FormClosed;
		}

		private void RemoveChild( Form f )
		{
			m_Children.Remove( f );
			f.TextChanged -= Child_TextChanged;
			f.FormClosed -= Child_FormClosed;
			FormBorderStyle border;
			if( m_Borders.TryGetValue( f, out border ) && !f.IsDisposed )
			{
				f.Dock = DockStyle.None;
				f.FormBorderStyle = border;
			}
			m_Borders.Remove( f );
		}

		private void MdiParent_MdiChildActivate( object sender, EventArgs e )
		{
			foreach( Form f in m_MdiParent.MdiChildren ) AddChild( f );
			RefreshStrip();
		}

		private void Child_TextChanged( object sender, EventArgs e )
		{
			RefreshStrip();
		}

		private void Child_FormClosed( object sender, FormClosedEventArgs e )
		{
			RemoveChild( (Form)sender );
			RefreshStrip();
		}

		/// <summary>
		/// Keeps the strip first among the parent's controls: docking runs from the last control to
		/// the first, so the strip takes the top of what the bars and panels leave to the MDI client.
		/// </summary>
		private void PlaceStrip()
		{
			if( m_MdiParent.Controls.GetChildIndex( m_Strip ) != 0 ) m_MdiParent.Controls.SetChildIndex( m_Strip, 0 );
		}

		private void RefreshStrip()
		{
			if( m_Strip == null ) return;
			PlaceStrip();
			List<string> texts = new List<string>();
			foreach( Form f in m_Children ) texts.Add( f.Text );
			m_Strip.SetHeaders( texts, m_Children.IndexOf( m_MdiParent.ActiveMdiChild ) );
			m_Strip.Visible = m_Children.Count > 0;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
