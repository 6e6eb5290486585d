// Stand-in for the DevExpress library (namespace DevExpress.Utils), written for PcTool8620.
// Only the types and members the program calls; built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }

	public enum FormatType { None, Numeric, DateTime, Custom }

	public enum ToolTipType { Default, Standard, SuperTip }

	/// <summary>Format string and kind used to show a value as text.</summary>
	public class FormatInfo
	{
		public string FormatString { get; set; } = "";
		/// <summary>
		/// FormatType is stored but never read in this stub: GetDisplayText applies a non-empty
		/// FormatString to any formattable value, whatever the kind. In DevExpress the kind decides
		/// how the format string is applied.
		/// </summary>
		public FormatType FormatType { get; set; } = FormatType.None;

		public string GetDisplayText( object value )
		{
			if( value == null ) return "";
			if( FormatString != "" )
			{
				IFormattable f = value as IFormattable;
				if( f != null )
				{
					// Accepts both "{0:...}" composite strings and plain format strings.
					if( FormatString.Contains( "{0" ) ) return string.Format( FormatString, value );
					return f.ToString( FormatString, null );
				}
			}
			return value.ToString();
		}
	}

	/// <summary>Mouse event data whose Handled flag stops the editor's own handling.</summary>
	public class DXMouseEventArgs : MouseEventArgs
	{
		public DXMouseEventArgs( MouseButtons button, int clicks, int x, int y, int delta )
			: base( button, clicks, x, y, delta )
		{
		}

		public bool Handled { get; set; }
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
	}

	/// <summary>Colors and font of a visual element; Changed lets the owner apply them.</summary>
	public class AppearanceObject
	{
		private Color m_BackColor = Color.Empty;
		private Color m_BackColor2 = Color.Empty;
		private Color m_BorderColor = Color.Empty;
		private Color m_ForeColor = Color.Empty;
		private Font m_Font;
		private LinearGradientMode m_GradientMode = LinearGradientMode.Horizontal;
		private AppearanceOptions m_Options = new AppearanceOptions();

		public event EventHandler Changed;

		public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; OnChanged(); } }
		public Color BackColor2 { get { return m_BackColor2; } set { m_BackColor2 = value; OnChanged(); } }
		public Color BorderColor { get { return m_BorderColor; } set { m_BorderColor = value; OnChanged(); } }
		public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; OnChanged(); } }
		public Font Font { get { return m_Font ?? Control.DefaultFont; } set { m_Font = value; OnChanged(); } }
		public LinearGradientMode GradientMode { get { return m_GradientMode; } set { m_GradientMode = value; OnChanged(); } }
		public AppearanceOptions Options { get { return m_Options; } }

		internal bool HasFont { get { return m_Font != null; } }

		public StringFormat GetStringFormat()
		{
			StringFormat sf = new StringFormat( StringFormatFlags.NoWrap );
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			return sf;
		}

		public void Assign( AppearanceObject source )
		{
			if( source == null ) return;
			m_BackColor = source.m_BackColor;
			m_BackColor2 = source.m_BackColor2;
			m_BorderColor = source.m_BorderColor;
			m_ForeColor = source.m_ForeColor;
			m_Font = source.m_Font;
			m_GradientMode = source.m_GradientMode;
			m_Options.UseBackColor = source.m_Options.UseBackColor;
			m_Options.UseBorderColor = source.m_Options.UseBorderColor;
			m_Options.UseFont = source.m_Options.UseFont;
			m_Options.UseForeColor = source.m_Options.UseForeColor;
			OnChanged();
		}

		public void AssignInternal( AppearanceObject source )
		{
			Assign( source );
		}

		/// <summary>Sets the colors and font that were given on a control.</summary>
		public void ApplyTo( Control c )
		{
			if( c == null ) return;
			// A see-through color leaves the control's own background.
			if( m_BackColor != Color.Empty && m_BackColor.A == 255 ) c.BackColor = m_BackColor;
			if( m_ForeColor != Color.Empty ) c.ForeColor = m_ForeColor;
			if( m_Font != null ) c.Font = m_Font;
		}

		protected void OnChanged()
		{
			if( Changed != null ) Changed( this, EventArgs.Empty );
		}
	}

	/// <summary>Drawing helper handed to owner-draw events.</summary>
	public class GraphicsCache
	{
		public GraphicsCache( Graphics g )
		{
			Graphics = g;
		}

		public Graphics Graphics { get; private set; }

		public void DrawString( string s, Font font, Brush brush, Rectangle bounds, StringFormat format )
		{
			Graphics.DrawString( s, font, brush, bounds, format );
		}

		public void FillRectangle( Brush brush, Rectangle bounds )
		{
			Graphics.FillRectangle( brush, bounds );
		}
	}

	/// <summary>Shows hints for controls; built on the Windows Forms ToolTip.</summary>
	public class ToolTipController : Component
	{
		private ToolTip m_ToolTip = new ToolTip();

		public ToolTipController()
		{
			m_ToolTip.AutoPopDelay = 5000;
		}

		public ToolTipController( IContainer container ) : this()
		{
			if( container != null ) container.Add( this );
		}

		public int AutoPopDelay { get { return m_ToolTip.AutoPopDelay; } set { m_ToolTip.AutoPopDelay = value; } }
		public int InitialDelay { get { return m_ToolTip.InitialDelay; } set { m_ToolTip.InitialDelay = value; } }
		public int ReshowDelay { get { return m_ToolTip.ReshowDelay; } set { m_ToolTip.ReshowDelay = value; } }
		/// <summary>
		/// Rounded is only stored here and the Windows Forms ToolTip ignores it. DevExpress draws
		/// tooltips with rounded corners when it is set.
		/// </summary>
		public bool Rounded { get; set; }
		public bool ShowBeak { get { return m_ToolTip.IsBalloon; } set { m_ToolTip.IsBalloon = value; } }
		/// <summary>
		/// ToolTipType is only stored here, so every hint is a plain Windows Forms tooltip. In
		/// DevExpress, SuperTip shows rich super tooltips.
		/// </summary>
		public ToolTipType ToolTipType { get; set; }

		public void SetToolTip( Control control, string text )
		{
			m_ToolTip.SetToolTip( control, text );
		}

		/// <summary>A null tip removes the control's hint.</summary>
		public void SetSuperTip( Control control, object superTip )
		{
			// This stub shows only the tip's ToString text. The DevExpress version takes a
			// SuperToolTip and shows its formatted title and content items.
			m_ToolTip.SetToolTip( control, superTip == null ? null : superTip.ToString() );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing ) m_ToolTip.Dispose();
			base.Dispose( disposing );
		}
	}
}

namespace DevExpress.Utils.Menu
{
	/// <summary>An entry of an editor's context menu.</summary>
	public class DXMenuItem
	{
		public DXMenuItem()
		{
			Caption = "";
			Enabled = true;
		}

		public DXMenuItem( string caption, EventHandler click ) : this()
		{
			Caption = caption;
			if( click != null ) Click += click;
		}

		public string Caption { get; set; }
		public bool BeginGroup { get; set; }
		public bool Enabled { get; set; }
		public event EventHandler Click;

		internal void OnClick()
		{
			if( Click != null ) Click( this, EventArgs.Empty );
		}
	}

	public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem>
	{
	}

	/// <summary>An editor's context menu; shown through a Windows Forms ContextMenu.</summary>
	public class DXPopupMenu : DXMenuItem
	{
		private DXMenuItemCollection m_Items = new DXMenuItemCollection();

		public DXMenuItemCollection Items { get { return m_Items; } }

		/// <summary>Puts the items into a Windows Forms context menu.</summary>
		public void FillMenu( System.Windows.Forms.Menu menu )
		{
			menu.MenuItems.Clear();
			foreach( DXMenuItem item in m_Items )
			{
				if( item.BeginGroup && menu.MenuItems.Count > 0 ) menu.MenuItems.Add( "-" );
				DXMenuItem current = item;
				MenuItem mi = new MenuItem( item.Caption, delegate { current.OnClick(); } );
				mi.Enabled = item.Enabled;
				menu.MenuItems.Add( mi );
			}
		}
	}
}
