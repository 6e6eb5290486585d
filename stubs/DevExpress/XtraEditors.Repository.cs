// Stand-in for the DevExpress library (namespace DevExpress.XtraEditors.Repository), written for PcTool8620.
// A repository item holds an editor's settings (its Properties); the editor applies them when they change.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		private bool m_ReadOnly;
		private BorderStyles m_BorderStyle = BorderStyles.Default;
		private int m_InitCount;

		public RepositoryItem()
		{
			Name = "";
			AutoHeight = true;
			LookAndFeel = new UserLookAndFeel();
			Appearance = new AppearanceObject();
			AppearanceDisabled = new AppearanceObject();
			Appearance.Changed += delegate { OnPropertiesChanged(); };
			AppearanceDisabled.Changed += delegate { OnPropertiesChanged(); };
		}

		public string Name { get; set; }
		public bool AutoHeight { get; set; }
		public UserLookAndFeel LookAndFeel { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public AppearanceObject AppearanceDisabled { get; private set; }

		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { if( m_ReadOnly != value ) { m_ReadOnly = value; OnPropertiesChanged(); } }
		}

		public BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; OnPropertiesChanged(); }
		}

		public event BeforeShowMenuEventHandler BeforeShowMenu;
		public event MouseEventHandler MouseWheel;

		/// <summary>Raised for the editors that use this item when a setting changes.</summary>
		internal event EventHandler PropertiesChanged;

		/// <summary>Makes a new editor that uses this item as its Properties.</summary>
		public virtual BaseEdit CreateEditor()
		{
			// Returns null in this stub for every item that does not override it, such as the
			// progress bar and marquee progress bar items; DevExpress creates an editor of the
			// type that matches the item.
			return null;
		}

		internal void RaiseBeforeShowMenu( object sender, BeforeShowMenuEventArgs e )
		{
			if( BeforeShowMenu != null ) BeforeShowMenu( sender, e );
		}

		internal void RaiseMouseWheel( object sender, DXMouseEventArgs e )
		{
			if( MouseWheel != null ) MouseWheel( sender, e );
		}

		protected void OnPropertiesChanged()
		{
			if( m_InitCount > 0 ) return;
			if( PropertiesChanged != null ) PropertiesChanged( this, EventArgs.Empty );
		}

		public void BeginInit()
		{
			m_InitCount++;
		}

		public void EndInit()
		{
			if( m_InitCount > 0 ) m_InitCount--;
			OnPropertiesChanged();
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private int m_MaxLength;
		private char m_PasswordChar;

		public RepositoryItemTextEdit()
		{
			Mask = new MaskProperties();
			DisplayFormat = new FormatInfo();
			EditFormat = new FormatInfo();
		}

		public MaskProperties Mask { get; private set; }
		public FormatInfo DisplayFormat { get; private set; }
		public FormatInfo EditFormat { get; private set; }

		/// <summary>The same as Mask.EditMask.</summary>
		public string EditMask
		{
			get { return Mask.EditMask; }
			set { Mask.EditMask = value; OnPropertiesChanged(); }
		}

		public int MaxLength
		{
			get { return m_MaxLength; }
			set { m_MaxLength = value; OnPropertiesChanged(); }
		}

		public char PasswordChar
		{
			get { return m_PasswordChar; }
			set { m_PasswordChar = value; OnPropertiesChanged(); }
		}

		public override BaseEdit CreateEditor()
		{
			TextEdit e = new TextEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		private ScrollBars m_ScrollBars = ScrollBars.Vertical;

		public ScrollBars ScrollBars
		{
			get { return m_ScrollBars; }
			set { m_ScrollBars = value; OnPropertiesChanged(); }
		}

		public override BaseEdit CreateEditor()
		{
			MemoEdit e = new MemoEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private TextEditStyles m_TextEditStyle = TextEditStyles.Standard;

		public RepositoryItemButtonEdit()
		{
			// Buttons starts empty in this stub, and none of the derived items adds one, so
			// ButtonEdit, SpinEdit and DateEdit show no buttons until the program adds them;
			// DevExpress gives a new button edit one ellipsis button, a spin edit its up and down
			// buttons and a date edit a drop-down button.
			Buttons = new EditorButtonCollection();
			Buttons.Changed += delegate { OnPropertiesChanged(); };
		}

		public EditorButtonCollection Buttons { get; private set; }

		public TextEditStyles TextEditStyle
		{
			get { return m_TextEditStyle; }
			set { m_TextEditStyle = value; OnPropertiesChanged(); }
		}

		public override BaseEdit CreateEditor()
		{
			ButtonEdit e = new ButtonEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		private int m_DropDownRows = 7;

		public RepositoryItemComboBox()
		{
			Items = new ComboBoxItemCollection();
			Items.Changed += delegate { OnPropertiesChanged(); };
		}

		public ComboBoxItemCollection Items { get; private set; }

		public int DropDownRows
		{
			get { return m_DropDownRows; }
			set { m_DropDownRows = value; OnPropertiesChanged(); }
		}

		public override BaseEdit CreateEditor()
		{
			ComboBoxEdit e = new ComboBoxEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemSpinEdit()
		{
			Increment = 1m;
		}

		/// <summary>MinValue and MaxValue both 0 means no limit.</summary>
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public decimal Increment { get; set; }

		public event SpinEventHandler Spin;

		internal void RaiseSpin( object sender, SpinEventArgs e )
		{
			if( Spin != null ) Spin( sender, e );
		}

		public override BaseEdit CreateEditor()
		{
			SpinEdit e = new SpinEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemDateEdit()
		{
			AllowNullInput = DefaultBoolean.Default;
			ShowToday = true;
			VistaTimeProperties = new RepositoryItemButtonEdit();
		}

		public DefaultBoolean AllowNullInput { get; set; }
		public bool ShowToday { get; set; }
		public RepositoryItemButtonEdit VistaTimeProperties { get; private set; }

		public event SpinEventHandler Spin;

		internal void RaiseSpin( object sender, SpinEventArgs e )
		{
			if( Spin != null ) Spin( sender, e );
		}

		public override BaseEdit CreateEditor()
		{
			DateEdit e = new DateEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string m_Caption = "Check";
		private bool m_AutoWidth;

		public RepositoryItemCheckEdit()
		{
			NullStyle = StyleIndeterminate.Grayed;
		}

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value ?? ""; OnPropertiesChanged(); }
		}

		public bool AutoWidth
		{
			get { return m_AutoWidth; }
			set { m_AutoWidth = value; OnPropertiesChanged(); }
		}

		public bool FullFocusRect { get; set; }
		public StyleIndeterminate NullStyle { get; set; }

		public override BaseEdit CreateEditor()
		{
			CheckEdit e = new CheckEdit();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup()
		{
			Items = new RadioGroupItemCollection();
			Items.Changed += delegate { OnPropertiesChanged(); };
		}

		public RadioGroupItemCollection Items { get; private set; }

		public override BaseEdit CreateEditor()
		{
			RadioGroup e = new RadioGroup();
			e.SetProperties( this );
			return e;
		}
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		private int m_Minimum;
		private int m_Maximum = 10;
		private int m_SmallChange = 1;
		private int m_LargeChange = 5;
		private TickStyle m_TickStyle = TickStyle.BottomRight;

		public int Minimum { get { return m_Minimum; } set { m_Minimum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return m_Maximum; } set { m_Maximum = value; OnPropertiesChanged(); } }
		public int SmallChange { get { return m_SmallChange; } set { m_SmallChange = value; OnPropertiesChanged(); } }
		public int LargeChange { get { return m_LargeChange; } set { m_LargeChange = value; OnPropertiesChanged(); } }
		public TickStyle TickStyle { get { return m_TickStyle; } set { m_TickStyle = value; OnPropertiesChanged(); } }

		public override BaseEdit CreateEditor()
		{
			TrackBarControl e = new TrackBarControl();
			e.SetProperties( this );
			return e;
		}
	}

	/// <summary>Settings of a progress bar shown in a bar item.</summary>
	public class RepositoryItemProgressBar : RepositoryItem
	{
		public RepositoryItemProgressBar()
		{
			DisplayFormat = new FormatInfo();
			Maximum = 100;
			Step = 10;
		}

		public FormatInfo DisplayFormat { get; private set; }
		public int Minimum { get; set; }
		public int Maximum { get; set; }
		public int Step { get; set; }
		public bool PercentView { get; set; }
		public bool ShowTitle { get; set; }
	}

	/// <summary>Settings of a running (marquee) progress bar shown in a bar item.</summary>
	public class RepositoryItemMarqueeProgressBar : RepositoryItem
	{
		public RepositoryItemMarqueeProgressBar()
		{
			MarqueeAnimationSpeed = 100;
		}

		public int MarqueeAnimationSpeed { get; set; }
		public bool ShowTitle { get; set; }
	}
}
