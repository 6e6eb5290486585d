// Stand-in for the DevExpress library (namespace DevExpress.XtraEditors: form, panels, label, button),
// written for PcTool8620. Built on the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopCenter, MiddleRight }

	/// <summary>The program's form base: a Windows Forms Form.</summary>
	public class XtraForm : Form
	{
	}

	/// <summary>A panel with DevExpress border and appearance settings.</summary>
	public class PanelControl : BaseControl
	{
		public PanelControl()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo( this ); Invalidate(); };
			LookAndFeel = new UserLookAndFeel();
			// Paints its own background rather than its parent's.
			BackColor = SystemColors.Control;
			OnBorderStyleChanged();
		}

		public AppearanceObject Appearance { get; private set; }
		public UserLookAndFeel LookAndFeel { get; private set; }
		public bool FireScrollEventOnMouseWheel { get; set; }

		protected override void OnBorderStyleChanged()
		{
			( (Panel)this ).BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			base.OnPaintBackground( e );
			Rectangle r = ClientRectangle;
			if( Appearance.BackColor != Color.Empty && Appearance.BackColor2 != Color.Empty && r.Width > 0 && r.Height > 0 )
			{
				using( LinearGradientBrush b = new LinearGradientBrush( r, Appearance.BackColor, Appearance.BackColor2, Appearance.GradientMode ) )
				{
					e.Graphics.FillRectangle( b, r );
				}
			}
		}
	}

	/// <summary>A panel with a caption (a GroupBox).</summary>
	public class GroupControl : GroupBox, ISupportInitialize
	{
		public GroupControl()
		{
			BackColor = SystemColors.Control;
			LookAndFeel = new UserLookAndFeel();
		}

		public UserLookAndFeel LookAndFeel { get; private set; }

		/// <summary>
		/// With AutoSize: its content plus caption, border and padding. Mono's GroupBox adds the caption to
		/// the current height of a filling child, so it would grow with every layout.
		/// </summary>
		public override Size GetPreferredSize( Size proposedSize )
		{
			if( !AutoSize ) return base.GetPreferredSize( proposedSize );
			Rectangle D = DisplayRectangle;
			Size Content = Size.Empty;
			foreach( Control C in Controls )
			{
				Size S = new Size( C.Right - D.Left + C.Margin.Right, C.Bottom - D.Top + C.Margin.Bottom );
				if( C.Dock == DockStyle.Fill )
				{
					S = C.GetPreferredSize( Size.Empty );
					if( C is TableLayoutPanel ) S.Width = Math.Max( S.Width, XtraScrollableControl.SpannedWidth( (TableLayoutPanel)C ) );
				}
				// A child docked to a side takes the group's size along that side, so it does not count there.
				if( C.Dock == DockStyle.Top || C.Dock == DockStyle.Bottom ) S.Width = 0;
				if( C.Dock == DockStyle.Left || C.Dock == DockStyle.Right ) S.Height = 0;
				Content = new Size( Math.Max( Content.Width, S.Width ), Math.Max( Content.Height, S.Height ) );
			}
			return Content + ( Size - D.Size );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A panel that scrolls its content.</summary>
	public class XtraScrollableControl : Panel
	{
		public XtraScrollableControl()
		{
			AutoScroll = true;
			BackColor = SystemColors.Control;
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo( this ); };
		}

		public AppearanceObject Appearance { get; private set; }
		public bool FireScrollEventOnMouseWheel { get; set; }

		/// <summary>An AutoSize table in it is kept wide enough for its controls that span columns.</summary>
		protected override void OnLayout( LayoutEventArgs levent )
		{
			foreach( Control C in Controls )
			{
				if( C is TableLayoutPanel && C.AutoSize ) C.MinimumSize = new Size( SpannedWidth( (TableLayoutPanel)C ), 0 );
			}
			base.OnLayout( levent );
		}

		/// <summary>
		/// The width a table needs for its controls that span columns: Mono's TableLayoutPanel leaves such a
		/// control out of its preferred size when the span reaches its last columns.
		/// </summary>
		internal static int SpannedWidth( TableLayoutPanel T )
		{
			int[] W = T.GetColumnWidths();
			int Width = 0;
			if( W == null ) return 0;
			foreach( Control C in T.Controls )
			{
				int Column = T.GetColumn( C ), Span = T.GetColumnSpan( C );
				if( Span < 2 || Column < 0 || Column + Span > W.Length || !C.Visible ) continue;
				int Outside = T.Width;
				for( int I = Column; I < Column + Span; I++ ) Outside -= W[I];
				Width = Math.Max( Width, Outside + ( C.AutoSize ? C.GetPreferredSize( Size.Empty ).Width : C.Width ) + C.Margin.Horizontal );
			}
			return Width;
		}

		/// <summary>The vertical scroll position; a value past either end stops at that end.</summary>
		public new ScrollPosition VerticalScroll { get { return new ScrollPosition( this ); } }

		public class ScrollPosition
		{
			private readonly XtraScrollableControl m_Owner;

			internal ScrollPosition( XtraScrollableControl owner ) { m_Owner = owner; }

			public int Value
			{
				get { return ((ScrollableControl)m_Owner).VerticalScroll.Value; }
				set
				{
					ScrollProperties S = ((ScrollableControl)m_Owner).VerticalScroll;
					S.Value = Math.Max( S.Minimum, Math.Min( value, Math.Max( S.Minimum, S.Maximum - S.LargeChange + 1 ) ) );
				}
			}
		}
	}

	/// <summary>One side of a SplitContainerControl.</summary>
	public class SplitGroupPanel : PanelControl
	{
	}

	/// <summary>Two panels side by side with a splitter between them.</summary>
	public class SplitContainerControl : Control, ISupportInitialize
	{
		private SplitGroupPanel m_Panel1;
		private SplitGroupPanel m_Panel2;
		private Splitter m_Splitter;

		public SplitContainerControl()
		{
			m_Panel1 = new SplitGroupPanel();
			m_Panel2 = new SplitGroupPanel();
			m_Splitter = new Splitter();
			m_Panel1.Dock = DockStyle.Left;
			m_Panel1.Width = 150;
			m_Splitter.Dock = DockStyle.Left;
			m_Panel2.Dock = DockStyle.Fill;
			// Docking runs from the last control to the first: panel 1, splitter, then panel 2 fills the rest.
			Controls.Add( m_Panel2 );
			Controls.Add( m_Splitter );
			Controls.Add( m_Panel1 );
			m_Splitter.SplitterMoved += delegate { OnSplitterMoved( EventArgs.Empty ); };
		}

		protected override Size DefaultSize { get { return new Size( 400, 200 ); } }

		public SplitGroupPanel Panel1 { get { return m_Panel1; } }
		public SplitGroupPanel Panel2 { get { return m_Panel2; } }

		public int SplitterPosition
		{
			get { return m_Panel1.Width; }
			set { m_Panel1.Width = Math.Max( 0, value ); }
		}

		public event EventHandler SplitterMoved;

		protected virtual void OnSplitterMoved( EventArgs e )
		{
			if( SplitterMoved != null ) SplitterMoved( this, e );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A text label; sizes itself to its text and shows its parent's background.</summary>
	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
			BackColor = Color.Transparent;
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo( this ); };
		}

		public AppearanceObject Appearance { get; private set; }
	}

	/// <summary>A push button.</summary>
	public class SimpleButton : Button
	{
		private bool m_AllowFocus = true;
		private ImageLocation m_ImageLocation = ImageLocation.Default;

		public SimpleButton()
		{
			ImageLocation = ImageLocation.Default;
		}

		public bool AllowFocus
		{
			get { return m_AllowFocus; }
			set { m_AllowFocus = value; SetStyle( ControlStyles.Selectable, value ); }
		}

		public BorderStyles ButtonStyle { get; set; }

		public ImageLocation ImageLocation
		{
			get { return m_ImageLocation; }
			set
			{
				m_ImageLocation = value;
				switch( value )
				{
					case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
					case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
					default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
				}
			}
		}
	}
}
