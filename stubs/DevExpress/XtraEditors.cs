// Stand-in for the DevExpress library (namespace DevExpress.XtraEditors: the editors), written for PcTool8620.
// Each editor hosts the matching Windows Forms control and keeps its value in EditValue; the
// value events fire only when the value really changes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>Base of the editors and panels: a panel; an editor hosts one Windows Forms control in it.</summary>
	public class BaseControl : Panel, ISupportInitialize
	{
		private static ToolTip s_ToolTip;
		private BorderStyles m_BorderStyle = BorderStyles.Default;
		private string m_ToolTip = "";
		private Control m_Inner;

		public BaseControl()
		{
			// Focus and tab stops go to the hosted control.
			SetStyle( ControlStyles.Selectable, false );
		}

		public new BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; OnBorderStyleChanged(); }
		}

		public string ToolTip
		{
			get { return m_ToolTip; }
			set
			{
				m_ToolTip = value ?? "";
				if( s_ToolTip == null ) s_ToolTip = new ToolTip();
				s_ToolTip.SetToolTip( this, m_ToolTip );
				if( m_Inner != null ) s_ToolTip.SetToolTip( m_Inner, m_ToolTip );
			}
		}

		protected Control InnerControl { get { return m_Inner; } }

		public new bool Focus()
		{
			if( m_Inner != null ) return m_Inner.Focus();
			return base.Focus();
		}

		/// <summary>Hosts the control that does the work; its key and mouse events are raised here too.</summary>
		protected void AttachInner( Control inner )
		{
			m_Inner = inner;
			inner.Dock = DockStyle.Fill;
			inner.KeyDown += delegate( object s, KeyEventArgs e ) { OnKeyDown( e ); };
			inner.KeyUp += delegate( object s, KeyEventArgs e ) { OnKeyUp( e ); };
			inner.KeyPress += delegate( object s, KeyPressEventArgs e ) { OnKeyPress( e ); };
			inner.MouseDown += delegate( object s, MouseEventArgs e ) { OnMouseDown( ToOwner( (Control)s, e ) ); };
			inner.MouseUp += delegate( object s, MouseEventArgs e ) { OnMouseUp( ToOwner( (Control)s, e ) ); };
			inner.Click += delegate( object s, EventArgs e ) { OnClick( e ); };
			inner.DoubleClick += delegate( object s, EventArgs e ) { OnDoubleClick( e ); };
			Controls.Add( inner );
			TabStop = true;
		}

		protected override void OnTabStopChanged( EventArgs e )
		{
			base.OnTabStopChanged( e );
			if( m_Inner != null ) m_Inner.TabStop = TabStop;
		}

		private MouseEventArgs ToOwner( Control c, MouseEventArgs e )
		{
			Point p = PointToClient( c.PointToScreen( e.Location ) );
			return new MouseEventArgs( e.Button, e.Clicks, p.X, p.Y, e.Delta );
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			if( m_Inner != null && m_Inner.CanFocus ) m_Inner.Focus();
		}

		/// <summary>The border that is shown.</summary>
		protected virtual BorderStyles ShownBorderStyle
		{
			get { return m_BorderStyle; }
		}

		protected virtual void OnBorderStyleChanged()
		{
			TextBoxBase tb = m_Inner as TextBoxBase;
			if( tb != null ) tb.BorderStyle = ToWinFormsBorder( ShownBorderStyle );
		}

		internal static System.Windows.Forms.BorderStyle ToWinFormsBorder( BorderStyles style )
		{
			switch( style )
			{
				case BorderStyles.NoBorder: return System.Windows.Forms.BorderStyle.None;
				case BorderStyles.Default:
				case BorderStyles.Style3D: return System.Windows.Forms.BorderStyle.Fixed3D;
			}
			return System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}

	/// <summary>An editor with a value (EditValue) and settings (Properties).</summary>
	public class BaseEdit : BaseControl
	{
		private RepositoryItem m_Properties;
		private object m_EditValue;
		private int m_LockInner;

		public BaseEdit()
		{
			m_Properties = CreateRepositoryItem();
			m_Properties.PropertiesChanged += Properties_PropertiesChanged;
		}

		protected virtual RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItem();
		}

		public RepositoryItem Properties { get { return m_Properties; } }

		/// <summary>Lets this editor use a repository item shared with a bar item or column.</summary>
		internal void SetProperties( RepositoryItem item )
		{
			m_Properties.PropertiesChanged -= Properties_PropertiesChanged;
			m_Properties = item;
			m_Properties.PropertiesChanged += Properties_PropertiesChanged;
			ApplyProperties();
			UpdateInner();
		}

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;

		public virtual object EditValue
		{
			get { return m_EditValue; }
			set { SetEditValue( value, false ); }
		}

		/// <summary>True while the editor writes into its hosted control.</summary>
		protected bool InnerLocked { get { return m_LockInner > 0; } }

		/// <summary>
		/// Takes a new value, from code or (fromInner) from the hosted control. EditValueChanging may
		/// replace or refuse it; EditValueChanged follows only on a real change.
		/// </summary>
		protected bool SetEditValue( object value, bool fromInner )
		{
			if( Equals( m_EditValue, value ) ) return false;
			ChangingEventArgs e = new ChangingEventArgs( m_EditValue, value );
			if( EditValueChanging != null ) EditValueChanging( this, e );
			if( e.Cancel || Equals( m_EditValue, e.NewValue ) )
			{
				if( fromInner ) UpdateInner();
				return false;
			}
			bool replaced = !Equals( e.NewValue, value );
			m_EditValue = e.NewValue;
			if( !fromInner || replaced ) UpdateInner();
			OnEditValueChanged( EventArgs.Empty );
			return true;
		}

		protected virtual void OnEditValueChanged( EventArgs e )
		{
			if( EditValueChanged != null ) EditValueChanged( this, e );
		}

		/// <summary>Shows the value in the hosted control without raising its events back.</summary>
		protected void UpdateInner()
		{
			m_LockInner++;
			try { UpdateDisplay(); }
			finally { m_LockInner--; }
		}

		protected virtual void UpdateDisplay()
		{
		}

		private void Properties_PropertiesChanged( object sender, EventArgs e )
		{
			ApplyProperties();
		}

		/// <summary>Applies the settings without raising the hosted control's events back.</summary>
		protected void ApplyProperties()
		{
			m_LockInner++;
			try { OnPropertiesChanged(); }
			finally { m_LockInner--; }
		}

		/// <summary>Applies the settings to the hosted control.</summary>
		protected virtual void OnPropertiesChanged()
		{
			if( InnerControl != null ) m_Properties.Appearance.ApplyTo( InnerControl );
			OnBorderStyleChanged();
		}

		/// <summary>The editor's own border if set, else the one of its Properties.</summary>
		protected override BorderStyles ShownBorderStyle
		{
			get { return BorderStyle != BorderStyles.Default ? BorderStyle : m_Properties.BorderStyle; }
		}

		/// <summary>Text of a value as the editor shows it.</summary>
		protected virtual string GetDisplayText( object value )
		{
			return value == null ? "" : value.ToString();
		}
	}

	/// <summary>Single line text editor (a TextBox).</summary>
	public class TextEdit : BaseEdit
	{
		private TextBox m_TextBox;

		public TextEdit()
		{
			m_TextBox = CreateTextBox();
			AttachInner( m_TextBox );
			m_TextBox.TextChanged += TextBox_TextChanged;
			m_TextBox.KeyPress += TextBox_KeyPress;
			m_TextBox.KeyDown += TextBox_KeyDown;
			m_TextBox.MouseWheel += TextBox_MouseWheel;
			m_TextBox.Leave += TextBox_Leave;
			ContextMenu menu = new ContextMenu();
			menu.Popup += EditMenu_Popup;
			m_TextBox.ContextMenu = menu;
			ApplyProperties();
			UpdateInner();
		}

		protected override Size DefaultSize { get { return new Size( 100, 20 ); } }

		protected virtual TextBox CreateTextBox()
		{
			return new TextBox();
		}

		protected TextBox TextBox { get { return m_TextBox; } }

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemTextEdit();
		}

		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		public override string Text
		{
			get { return m_TextBox == null ? "" : m_TextBox.Text; }
			set { if( m_TextBox != null ) EditValue = value; }
		}

		public int SelectionStart
		{
			get { return m_TextBox.SelectionStart; }
			set { m_TextBox.SelectionStart = value; }
		}

		public void SelectAll()
		{
			m_TextBox.SelectAll();
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( m_TextBox == null ) return;
			m_TextBox.ReadOnly = Properties.ReadOnly || IsTextEditorDisabled();
			m_TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
			m_TextBox.PasswordChar = Properties.PasswordChar;
			UpdateDisplay();
		}

		protected virtual bool IsTextEditorDisabled()
		{
			return false;
		}

		protected override string GetDisplayText( object value )
		{
			if( value == null || value is string ) return (string)value ?? "";
			FormatInfo format = ContainsFocus ? Properties.EditFormat : Properties.DisplayFormat;
			return format.GetDisplayText( value );
		}

		protected override void UpdateDisplay()
		{
			if( m_TextBox == null ) return;
			string text = GetDisplayText( EditValue );
			if( m_TextBox.Text != text ) m_TextBox.Text = text;
		}

		/// <summary>The value the typed text stands for; valid is false if the text is no valid value.</summary>
		protected virtual object ParseText( string text, out bool valid )
		{
			valid = true;
			return text;
		}

		private void TextBox_TextChanged( object sender, EventArgs e )
		{
			OnTextChanged( e );
			if( InnerLocked ) return;
			bool valid;
			object value = ParseText( m_TextBox.Text, out valid );
			if( valid ) SetEditValue( value, true );
		}

		private void TextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Runs after the KeyPress handlers of this editor (attached first).
			if( e.Handled || e.KeyChar < ' ' || m_TextBox.ReadOnly ) return;
			string text = m_TextBox.Text.Remove( m_TextBox.SelectionStart, m_TextBox.SelectionLength ).Insert( m_TextBox.SelectionStart, e.KeyChar.ToString() );
			if( !Properties.Mask.IsValid( text ) )
			{
				e.Handled = true;
				if( Properties.Mask.BeepOnError ) System.Media.SystemSounds.Beep.Play();
			}
		}

		private void TextBox_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.Handled ) return;
			if( e.KeyCode == Keys.Up || e.KeyCode == Keys.Down )
			{
				if( OnSpin( e.KeyCode == Keys.Up ) ) e.Handled = true;
			}
		}

		private void TextBox_MouseWheel( object sender, MouseEventArgs e )
		{
			if( e.Delta == 0 ) return;
			if( OnSpin( e.Delta > 0 ) )
			{
				HandledMouseEventArgs h = e as HandledMouseEventArgs;
				if( h != null ) h.Handled = true;
			}
		}

		/// <summary>Arrow key or wheel; returns true if the editor used it.</summary>
		protected virtual bool OnSpin( bool isSpinUp )
		{
			return false;
		}

		private void TextBox_Leave( object sender, EventArgs e )
		{
			// The text shows the value in its display form again.
			UpdateInner();
		}

		private void EditMenu_Popup( object sender, EventArgs e )
		{
			TextBox tb = m_TextBox;
			bool canEdit = !tb.ReadOnly;
			bool hasSelection = tb.SelectionLength > 0;
			Localizer L = Localizer.Active;
			DXPopupMenu menu = new DXPopupMenu();
			AddMenuItem( menu, L.GetLocalizedString( StringId.TextEditMenuUndo ), canEdit && tb.CanUndo, false, delegate { tb.Undo(); } );
			AddMenuItem( menu, L.GetLocalizedString( StringId.TextEditMenuCut ), canEdit && hasSelection, true, delegate { tb.Cut(); } );
			AddMenuItem( menu, L.GetLocalizedString( StringId.TextEditMenuCopy ), hasSelection, false, delegate { tb.Copy(); } );
			AddMenuItem( menu, L.GetLocalizedString( StringId.TextEditMenuPaste ), canEdit, false, delegate { tb.Paste(); } );
			AddMenuItem( menu, L.GetLocalizedString( StringId.TextEditMenuDelete ), canEdit && hasSelection, false, delegate { tb.SelectedText = ""; } );
			AddMenuItem( menu, L.GetLocalizedString( StringId.TextEditMenuSelectAll ), tb.TextLength > 0, true, delegate { tb.SelectAll(); } );
			Properties.RaiseBeforeShowMenu( this, new BeforeShowMenuEventArgs( menu ) );
			menu.FillMenu( (ContextMenu)sender );
		}

		private static void AddMenuItem( DXPopupMenu menu, string caption, bool enabled, bool beginGroup, EventHandler click )
		{
			DXMenuItem item = new DXMenuItem( caption, click );
			item.Enabled = enabled;
			item.BeginGroup = beginGroup;
			menu.Items.Add( item );
		}
	}

	/// <summary>Multi line text editor.</summary>
	public class MemoEdit : TextEdit
	{
		protected override Size DefaultSize { get { return new Size( 100, 96 ); } }

		protected override TextBox CreateTextBox()
		{
			TextBox tb = new TextBox();
			tb.Multiline = true;
			tb.AcceptsReturn = true;
			tb.ScrollBars = ScrollBars.Vertical;
			return tb;
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemMemoEdit();
		}

		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

		public string[] Lines
		{
			get { return TextBox.Lines; }
			set { EditValue = string.Join( Environment.NewLine, value ?? new string[0] ); }
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( TextBox != null ) TextBox.ScrollBars = Properties.ScrollBars;
		}
	}

	/// <summary>Text editor with buttons at its right side.</summary>
	public class ButtonEdit : TextEdit
	{
		private Panel m_ButtonPanel;

		public ButtonEdit()
		{
			m_ButtonPanel = new Panel();
			m_ButtonPanel.Dock = DockStyle.Right;
			m_ButtonPanel.Width = 0;
			Controls.Add( m_ButtonPanel );
			RebuildButtons();
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemButtonEdit();
		}

		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		public event ButtonPressedEventHandler ButtonClick;

		protected override bool IsTextEditorDisabled()
		{
			return Properties.TextEditStyle != TextEditStyles.Standard;
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( m_ButtonPanel != null ) RebuildButtons();
		}

		private void RebuildButtons()
		{
			int count = 0;
			foreach( EditorButton b in Properties.Buttons ) if( b.Visible ) count++;
			// Buttons are rebuilt only when the number of visible buttons changes, so in this stub
			// a new caption or kind at the same count is not shown; DevExpress shows such changes.
			if( m_ButtonPanel.Controls.Count == count ) return;
			m_ButtonPanel.Controls.Clear();
			int x = 0;
			foreach( EditorButton b in Properties.Buttons )
			{
				if( !b.Visible ) continue;
				EditorButton current = b;
				Button btn = new Button();
				btn.FlatStyle = FlatStyle.Flat;
				btn.TabStop = false;
				// Only Combo and Ellipsis get a symbol in this stub; every other kind shows its
				// Caption as text, where DevExpress draws that kind's own glyph.
				btn.Text = b.Kind == ButtonPredefines.Combo ? "\u25BC" : ( b.Kind == ButtonPredefines.Ellipsis ? "..." : b.Caption );
				btn.Font = new Font( Font.FontFamily, 6f );
				btn.SetBounds( x, 0, 18, Height );
				btn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				btn.Click += delegate { if( !Properties.ReadOnly ) OnButtonClick( new ButtonPressedEventArgs( current ) ); };
				m_ButtonPanel.Controls.Add( btn );
				x += 18;
			}
			m_ButtonPanel.Width = x;
		}

		protected virtual void OnButtonClick( ButtonPressedEventArgs e )
		{
			if( ButtonClick != null ) ButtonClick( this, e );
		}
	}

	/// <summary>Number editor; arrow keys and the wheel spin the value.</summary>
	public class SpinEdit : ButtonEdit
	{
		/// <summary>
		/// This stub adds no spin buttons, so the value changes only by typing, the arrow keys or
		/// the wheel; a DevExpress SpinEdit shows up and down buttons by default.
		/// </summary>
		public SpinEdit()
		{
			EditValue = 0m;
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemSpinEdit();
		}

		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

		public decimal Value
		{
			get
			{
				object v = EditValue;
				if( v == null ) return 0m;
				if( v is string )
				{
					decimal d;
					if( decimal.TryParse( (string)v, NumberStyles.Number, CultureInfo.CurrentCulture, out d ) ) return d;
					if( decimal.TryParse( (string)v, NumberStyles.Number, CultureInfo.InvariantCulture, out d ) ) return d;
					return 0m;
				}
				return Convert.ToDecimal( v );
			}
			set { EditValue = Limit( value ); }
		}

		private decimal Limit( decimal value )
		{
			if( Properties.MinValue == 0m && Properties.MaxValue == 0m ) return value;
			return Math.Max( Properties.MinValue, Math.Min( Properties.MaxValue, value ) );
		}

		protected override object ParseText( string text, out bool valid )
		{
			decimal d;
			valid = decimal.TryParse( text, NumberStyles.Number, CultureInfo.CurrentCulture, out d ) && Limit( d ) == d;
			return d;
		}

		protected override bool OnSpin( bool isSpinUp )
		{
			SpinEventArgs e = new SpinEventArgs( isSpinUp );
			Properties.RaiseSpin( this, e );
			if( !e.Handled && !Properties.ReadOnly )
			{
				Value = Value + ( isSpinUp ? Properties.Increment : -Properties.Increment );
			}
			return true;
		}
	}

	/// <summary>Date/time editor; the drop-down button opens a calendar.</summary>
	public class DateEdit : ButtonEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemDateEdit();
		}

		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

		/// <summary>The value as a date; DateTime.MinValue if it is none.</summary>
		public DateTime DateTime
		{
			get
			{
				object v = EditValue;
				if( v is DateTime ) return (DateTime)v;
				bool valid;
				object d = ParseText( v == null ? "" : v.ToString(), out valid );
				return valid ? (DateTime)d : DateTime.MinValue;
			}
			set { EditValue = value; }
		}

		protected override object ParseText( string text, out bool valid )
		{
			DateTime d;
			string[] formats = { Properties.EditFormat.FormatString, Properties.Mask.EditMask, Properties.DisplayFormat.FormatString };
			foreach( string f in formats )
			{
				if( !string.IsNullOrEmpty( f ) && DateTime.TryParseExact( text, f, CultureInfo.CurrentCulture, DateTimeStyles.None, out d ) )
				{
					valid = true;
					return d;
				}
			}
			valid = DateTime.TryParse( text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d );
			return d;
		}

		protected override string GetDisplayText( object value )
		{
			if( value is string )
			{
				// A text that is a date is shown in the editor's format.
				bool valid;
				object d = ParseText( (string)value, out valid );
				if( !valid ) return (string)value;
				value = d;
			}
			if( value is DateTime )
			{
				string f = ContainsFocus ? Properties.EditFormat.FormatString : Properties.DisplayFormat.FormatString;
				if( string.IsNullOrEmpty( f ) ) f = Properties.Mask.EditMask;
				if( string.IsNullOrEmpty( f ) ) f = "d";
				return ( (DateTime)value ).ToString( f );
			}
			return base.GetDisplayText( value );
		}

		private bool HasDatePart()
		{
			string f = Properties.Mask.EditMask;
			if( string.IsNullOrEmpty( f ) ) return true;
			return f == "d" || f.IndexOf( 'y' ) >= 0 || f.IndexOf( 'M' ) >= 0 || f.IndexOf( "dd" ) >= 0;
		}

		protected override bool OnSpin( bool isSpinUp )
		{
			SpinEventArgs e = new SpinEventArgs( isSpinUp );
			Properties.RaiseSpin( this, e );
			if( !e.Handled && !Properties.ReadOnly )
			{
				DateTime d = DateTime == DateTime.MinValue ? DateTime.Now : DateTime;
				int step = isSpinUp ? 1 : -1;
				DateTime = HasDatePart() ? d.AddDays( step ) : d.AddMinutes( step );
			}
			return true;
		}

		/// <summary>
		/// Any button click opens the calendar here, but this stub gives a DateEdit no drop-down
		/// button, so the calendar opens only from a button the program adds; a DevExpress DateEdit
		/// has one by default.
		/// </summary>
		protected override void OnButtonClick( ButtonPressedEventArgs e )
		{
			base.OnButtonClick( e );
			DateTime current = DateTime == DateTime.MinValue ? DateTime.Now : DateTime;
			MonthCalendar calendar = new MonthCalendar();
			calendar.MaxSelectionCount = 1;
			calendar.ShowToday = Properties.ShowToday;
			calendar.SetDate( current );
			ToolStripDropDown drop = new ToolStripDropDown();
			drop.Items.Add( new ToolStripControlHost( calendar ) );
			calendar.DateSelected += delegate( object s, DateRangeEventArgs de )
			{
				drop.Close();
				DateTime = de.Start.Date + current.TimeOfDay;
			};
			drop.Show( this, new Point( 0, Height ) );
		}
	}

	/// <summary>Check box editor; EditValue is a bool.</summary>
	public class CheckEdit : BaseEdit
	{
		private CheckBox m_CheckBox;

		public CheckEdit()
		{
			m_CheckBox = new CheckBox();
			AttachInner( m_CheckBox );
			m_CheckBox.CheckedChanged += CheckBox_CheckedChanged;
			EditValue = false;
			ApplyProperties();
		}

		protected override Size DefaultSize { get { return new Size( 75, 19 ); } }

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemCheckEdit();
		}

		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

		public bool AutoSizeInLayoutControl { get; set; }

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;

		public bool Checked
		{
			get { return EditValue is bool && (bool)EditValue; }
			set { EditValue = value; }
		}

		public CheckState CheckState
		{
			get { return EditValue is bool ? ( (bool)EditValue ? CheckState.Checked : CheckState.Unchecked ) : CheckState.Indeterminate; }
		}

		public override string Text
		{
			get { return Properties == null ? "" : Properties.Caption; }
			set { if( Properties != null ) Properties.Caption = value; }
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( m_CheckBox == null ) return;
			m_CheckBox.Text = Properties.Caption;
			m_CheckBox.AutoCheck = !Properties.ReadOnly;
			if( Properties.AutoWidth ) Width = m_CheckBox.PreferredSize.Width;
		}

		protected override void UpdateDisplay()
		{
			if( m_CheckBox == null ) return;
			m_CheckBox.CheckState = CheckState;
		}

		private void CheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( InnerLocked ) return;
			SetEditValue( m_CheckBox.Checked, true );
		}

		protected override void OnEditValueChanged( EventArgs e )
		{
			if( CheckedChanged != null ) CheckedChanged( this, e );
			if( CheckStateChanged != null ) CheckStateChanged( this, e );
			base.OnEditValueChanged( e );
		}
	}

	/// <summary>Drop-down list editor (a ComboBox); EditValue is the chosen item or the typed text.</summary>
	public class ComboBoxEdit : BaseEdit
	{
		private InnerComboBox m_ComboBox;
		private int m_LastIndex = -1;
		private ListBoxDrawItemEventHandler m_DrawItem;

		public ComboBoxEdit()
		{
			m_ComboBox = new InnerComboBox( this );
			AttachInner( m_ComboBox );
			m_ComboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
			m_ComboBox.TextChanged += ComboBox_TextChanged;
			m_ComboBox.DrawItem += ComboBox_DrawItem;
			ApplyProperties();
		}

		protected override Size DefaultSize { get { return new Size( 100, 20 ); } }

		protected override RepositoryItem CreateRepositoryItem()
		{
			RepositoryItemComboBox item = new RepositoryItemComboBox();
			return item;
		}

		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;

		/// <summary>Lets the program draw the list entries.</summary>
		public event ListBoxDrawItemEventHandler DrawItem
		{
			add { m_DrawItem += value; UpdateDrawMode(); }
			remove { m_DrawItem -= value; UpdateDrawMode(); }
		}

		/// <summary>
		/// Without a text editor the value is drawn by the editor itself, so a value that is no
		/// list item still shows.
		/// </summary>
		private void UpdateDrawMode()
		{
			bool ownerDraw = m_DrawItem != null || m_ComboBox.DropDownStyle == ComboBoxStyle.DropDownList;
			DrawMode mode = ownerDraw ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
			if( m_ComboBox.DrawMode != mode ) m_ComboBox.DrawMode = mode;
		}

		public bool IsPopupOpen { get { return m_ComboBox.DroppedDown; } }

		public int SelectedIndex
		{
			get { return Properties.Items.IndexOf( EditValue ); }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
		}

		public object SelectedItem
		{
			get { return SelectedIndex >= 0 ? EditValue : null; }
		}

		public override string Text
		{
			get { return Properties == null ? "" : GetDisplayText( EditValue ); }
			set { if( m_ComboBox != null ) EditValue = value; }
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( m_ComboBox == null ) return;
			ComboBoxStyle style = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			if( m_ComboBox.DropDownStyle != style ) m_ComboBox.DropDownStyle = style;
			UpdateDrawMode();
			m_ComboBox.MaxDropDownItems = Math.Max( 1, Math.Min( 100, Properties.DropDownRows ) );
			// The list is filled again only if the items changed.
			bool same = m_ComboBox.Items.Count == Properties.Items.Count;
			for( int i = 0; same && i < Properties.Items.Count; i++ ) same = ReferenceEquals( m_ComboBox.Items[i], Properties.Items[i] );
			if( !same )
			{
				m_ComboBox.BeginUpdate();
				m_ComboBox.Items.Clear();
				foreach( object o in Properties.Items ) m_ComboBox.Items.Add( o );
				m_ComboBox.EndUpdate();
			}
			UpdateDisplay();
		}

		protected override void UpdateDisplay()
		{
			if( m_ComboBox == null ) return;
			int index = Properties.Items.IndexOf( EditValue );
			if( index >= m_ComboBox.Items.Count ) index = -1;
			if( m_ComboBox.SelectedIndex != index ) m_ComboBox.SelectedIndex = index;
			if( index < 0 && m_ComboBox.DropDownStyle == ComboBoxStyle.DropDown )
			{
				string text = GetDisplayText( EditValue );
				if( m_ComboBox.Text != text ) m_ComboBox.Text = text;
			}
			m_ComboBox.Invalidate();
		}

		private void ComboBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( InnerLocked ) return;
			if( Properties.ReadOnly ) { UpdateInner(); return; }
			int index = m_ComboBox.SelectedIndex;
			SetEditValue( index >= 0 && index < Properties.Items.Count ? Properties.Items[index] : null, true );
		}

		private void ComboBox_TextChanged( object sender, EventArgs e )
		{
			OnTextChanged( e );
			if( InnerLocked || m_ComboBox.DropDownStyle != ComboBoxStyle.DropDown ) return;
			int index = m_ComboBox.SelectedIndex;
			// Choosing an item also changes the text; the item stays the value then.
			if( index >= 0 && index < Properties.Items.Count && GetDisplayText( Properties.Items[index] ) == m_ComboBox.Text ) return;
			if( Properties.ReadOnly ) { UpdateInner(); return; }
			SetEditValue( m_ComboBox.Text, true );
		}

		protected override void OnEditValueChanged( EventArgs e )
		{
			int index = SelectedIndex;
			bool indexChanged = index != m_LastIndex;
			m_LastIndex = index;
			base.OnEditValueChanged( e );
			if( indexChanged && SelectedIndexChanged != null ) SelectedIndexChanged( this, e );
			if( SelectedValueChanged != null ) SelectedValueChanged( this, e );
		}

		private void ComboBox_DrawItem( object sender, DrawItemEventArgs e )
		{
			Color fore = ( e.State & DrawItemState.Disabled ) != 0 ? SystemColors.GrayText : e.ForeColor;
			if( ( e.State & DrawItemState.ComboBoxEdit ) != 0 || e.Index < 0 || e.Index >= m_ComboBox.Items.Count )
			{
				// The edit part shows the value.
				e.DrawBackground();
				TextRenderer.DrawText( e.Graphics, GetDisplayText( EditValue ), m_ComboBox.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis );
				return;
			}
			object item = m_ComboBox.Items[e.Index];
			ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs( e, item, Properties.Appearance.HasFont ? Properties.Appearance.Font : m_ComboBox.Font );
			if( m_DrawItem != null ) m_DrawItem( this, args );
			if( args.Handled ) return;
			e.DrawBackground();
			using( Brush b = new SolidBrush( fore ) )
			{
				e.Graphics.DrawString( GetDisplayText( item ), args.Appearance.Font, b, e.Bounds, args.Appearance.GetStringFormat() );
			}
			e.DrawFocusRectangle();
		}

		internal void OnInnerMouseWheel( DXMouseEventArgs e )
		{
			Properties.RaiseMouseWheel( this, e );
		}

		/// <summary>The hosted ComboBox; the editor's MouseWheel handlers may stop the wheel.</summary>
		private class InnerComboBox : ComboBox
		{
			private ComboBoxEdit m_Owner;

			public InnerComboBox( ComboBoxEdit owner )
			{
				m_Owner = owner;
			}

			protected override void OnMouseWheel( MouseEventArgs e )
			{
				DXMouseEventArgs dx = new DXMouseEventArgs( e.Button, e.Clicks, e.X, e.Y, e.Delta );
				m_Owner.OnInnerMouseWheel( dx );
				if( dx.Handled || m_Owner.Properties.ReadOnly )
				{
					HandledMouseEventArgs h = e as HandledMouseEventArgs;
					if( h != null ) h.Handled = true;
					return;
				}
				base.OnMouseWheel( e );
			}
		}
	}

	public class ListBoxDrawItemEventArgs : EventArgs
	{
		internal ListBoxDrawItemEventArgs( DrawItemEventArgs e, object item, Font font )
		{
			Cache = new GraphicsCache( e.Graphics );
			Bounds = e.Bounds;
			Index = e.Index;
			State = e.State;
			Item = item;
			Appearance = new AppearanceObject();
			Appearance.Font = font;
			Appearance.ForeColor = e.ForeColor;
			Appearance.BackColor = e.BackColor;
		}

		public GraphicsCache Cache { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public Rectangle Bounds { get; private set; }
		public int Index { get; private set; }
		public DrawItemState State { get; private set; }
		public object Item { get; private set; }
		public bool Handled { get; set; }
	}

	public delegate void ListBoxDrawItemEventHandler( object sender, ListBoxDrawItemEventArgs e );

	/// <summary>A group of radio buttons; EditValue is the Value of the checked item.</summary>
	public class RadioGroup : BaseEdit
	{
		private Panel m_Panel;

		public RadioGroup()
		{
			m_Panel = new Panel();
			AttachInner( m_Panel );
			m_Panel.Resize += delegate { LayoutButtons(); };
			ApplyProperties();
		}

		protected override Size DefaultSize { get { return new Size( 100, 96 ); } }

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemRadioGroup();
		}

		public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

		public int SelectedIndex
		{
			get
			{
				for( int i = 0; i < Properties.Items.Count; i++ ) if( Equals( Properties.Items[i].Value, EditValue ) ) return i;
				return -1;
			}
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( m_Panel == null ) return;
			if( m_Panel.Controls.Count != Properties.Items.Count )
			{
				m_Panel.Controls.Clear();
				for( int i = 0; i < Properties.Items.Count; i++ )
				{
					RadioButton rb = new RadioButton();
					int index = i;
					rb.CheckedChanged += delegate
					{
						if( !InnerLocked && rb.Checked ) SetEditValue( Properties.Items[index].Value, true );
					};
					m_Panel.Controls.Add( rb );
				}
			}
			for( int i = 0; i < Properties.Items.Count; i++ )
			{
				m_Panel.Controls[i].Text = Properties.Items[i].Description;
				Properties.Appearance.ApplyTo( m_Panel.Controls[i] );
				( (RadioButton)m_Panel.Controls[i] ).AutoCheck = !Properties.ReadOnly;
			}
			LayoutButtons();
			UpdateDisplay();
		}

		private void LayoutButtons()
		{
			int n = m_Panel.Controls.Count;
			if( n == 0 ) return;
			int h = Math.Max( 20, m_Panel.ClientSize.Height / n );
			for( int i = 0; i < n; i++ ) m_Panel.Controls[i].SetBounds( 2, i * h, Math.Max( 10, m_Panel.ClientSize.Width - 4 ), h );
		}

		protected override void UpdateDisplay()
		{
			if( m_Panel == null ) return;
			int index = SelectedIndex;
			for( int i = 0; i < m_Panel.Controls.Count; i++ ) ( (RadioButton)m_Panel.Controls[i] ).Checked = i == index;
		}
	}

	/// <summary>Track bar editor; EditValue is an int.</summary>
	public class TrackBarControl : BaseEdit
	{
		private TrackBar m_TrackBar;

		public TrackBarControl()
		{
			m_TrackBar = new TrackBar();
			AttachInner( m_TrackBar );
			m_TrackBar.ValueChanged += delegate
			{
				if( !InnerLocked && !Properties.ReadOnly ) SetEditValue( m_TrackBar.Value, true );
				else if( !InnerLocked ) UpdateInner();
			};
			EditValue = 0;
			ApplyProperties();
		}

		protected override Size DefaultSize { get { return new Size( 104, 45 ); } }

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemTrackBar();
		}

		public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }

		public int Value
		{
			get { return EditValue == null ? 0 : Convert.ToInt32( EditValue ); }
			set { EditValue = value; }
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if( m_TrackBar == null ) return;
			m_TrackBar.SetRange( Math.Min( Properties.Minimum, Properties.Maximum ), Properties.Maximum );
			m_TrackBar.SmallChange = Properties.SmallChange;
			m_TrackBar.LargeChange = Properties.LargeChange;
			m_TrackBar.TickStyle = Properties.TickStyle;
			m_TrackBar.TickFrequency = Math.Max( 1, ( Properties.Maximum - Properties.Minimum ) / 10 );
			UpdateDisplay();
		}

		protected override void UpdateDisplay()
		{
			if( m_TrackBar == null ) return;
			m_TrackBar.Value = Math.Max( m_TrackBar.Minimum, Math.Min( m_TrackBar.Maximum, Value ) );
		}
	}
}
