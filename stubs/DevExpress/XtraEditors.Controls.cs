// Stand-in for the DevExpress library (namespace DevExpress.XtraEditors.Controls), written for PcTool8620.
// Only the types and members the program calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }

	public enum ButtonPredefines { Glyph, Ellipsis, Combo }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum StyleIndeterminate { Checked, Unchecked, Grayed, Inactive }

	/// <summary>
	/// This stub's StringId lists only the six text-editor context-menu entries, while the
	/// library's StringId has many more members, so these entries' numeric values differ from the
	/// library's; only compare or store them by name.
	/// </summary>
	public enum StringId
	{
		TextEditMenuUndo,
		TextEditMenuCut,
		TextEditMenuCopy,
		TextEditMenuPaste,
		TextEditMenuDelete,
		TextEditMenuSelectAll
	}

	/// <summary>Texts of the editors; a program replaces them by setting Active to its own subclass.</summary>
	public class Localizer
	{
		private static Localizer m_Active = new Localizer();

		public static Localizer Active
		{
			get { return m_Active; }
			set { m_Active = value ?? new Localizer(); }
		}

		public virtual string GetLocalizedString( StringId id )
		{
			switch( id )
			{
				case StringId.TextEditMenuUndo: return "Undo";
				case StringId.TextEditMenuCut: return "Cut";
				case StringId.TextEditMenuCopy: return "Copy";
				case StringId.TextEditMenuPaste: return "Paste";
				case StringId.TextEditMenuDelete: return "Delete";
				case StringId.TextEditMenuSelectAll: return "Select All";
			}
			return "";
		}
	}

	/// <summary>Raised before an editor takes a new value; NewValue may be replaced, Cancel keeps the old one.</summary>
	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs( object oldValue, object newValue )
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; private set; }
		public object NewValue { get; set; }
	}

	public delegate void ChangingEventHandler( object sender, ChangingEventArgs e );

	public class EditorButton
	{
		public EditorButton() : this( ButtonPredefines.Ellipsis )
		{
		}

		public EditorButton( ButtonPredefines kind )
		{
			Kind = kind;
			Caption = "";
			Visible = true;
		}

		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public bool Visible { get; set; }
	}

	/// <summary>Buttons of a button editor; Changed lets the editor rebuild them.</summary>
	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event EventHandler Changed;

		public void AddRange( EditorButton[] buttons )
		{
			foreach( EditorButton b in buttons ) Items.Add( b );
			OnChanged();
		}

		protected override void InsertItem( int index, EditorButton item ) { base.InsertItem( index, item ); OnChanged(); }
		protected override void RemoveItem( int index ) { base.RemoveItem( index ); OnChanged(); }
		protected override void SetItem( int index, EditorButton item ) { base.SetItem( index, item ); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			if( Changed != null ) Changed( this, EventArgs.Empty );
		}
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs( EditorButton button )
		{
			Button = button;
		}

		public EditorButton Button { get; private set; }
	}

	public delegate void ButtonPressedEventHandler( object sender, ButtonPressedEventArgs e );

	/// <summary>An entry of a combo box; shows its Value.</summary>
	public class ComboBoxItem
	{
		public ComboBoxItem()
		{
		}

		public ComboBoxItem( object value )
		{
			Value = value;
		}

		public object Value { get; set; }

		public override string ToString()
		{
			return Value == null ? "" : Value.ToString();
		}
	}

	/// <summary>Items of a combo box; Changed lets the editor refill its list.</summary>
	public class ComboBoxItemCollection : Collection<object>
	{
		internal event EventHandler Changed;

		public void AddRange( object[] items )
		{
			foreach( object o in items ) Items.Add( o );
			OnChanged();
		}

		protected override void InsertItem( int index, object item ) { base.InsertItem( index, item ); OnChanged(); }
		protected override void RemoveItem( int index ) { base.RemoveItem( index ); OnChanged(); }
		protected override void SetItem( int index, object item ) { base.SetItem( index, item ); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			if( Changed != null ) Changed( this, EventArgs.Empty );
		}
	}

	public class RadioGroupItem
	{
		public RadioGroupItem()
		{
			Description = "";
		}

		public RadioGroupItem( object value, string description )
		{
			Value = value;
			Description = description;
		}

		public object Value { get; set; }
		public string Description { get; set; }
	}

	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		internal event EventHandler Changed;

		protected override void InsertItem( int index, RadioGroupItem item ) { base.InsertItem( index, item ); OnChanged(); }
		protected override void RemoveItem( int index ) { base.RemoveItem( index ); OnChanged(); }
		protected override void SetItem( int index, RadioGroupItem item ) { base.SetItem( index, item ); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			if( Changed != null ) Changed( this, EventArgs.Empty );
		}
	}

	/// <summary>Raised when a spin editor is spun (arrow keys, wheel); Handled stops the value change.</summary>
	public class SpinEventArgs : HandledEventArgs
	{
		public SpinEventArgs( bool isSpinUp )
		{
			IsSpinUp = isSpinUp;
		}

		public bool IsSpinUp { get; private set; }
	}

	public delegate void SpinEventHandler( object sender, SpinEventArgs e );

	/// <summary>Raised before an editor shows its context menu; the menu's items may be changed.</summary>
	public class BeforeShowMenuEventArgs : EventArgs
	{
		public BeforeShowMenuEventArgs( DXPopupMenu menu )
		{
			Menu = menu;
		}

		public DXPopupMenu Menu { get; private set; }
	}

	public delegate void BeforeShowMenuEventHandler( object sender, BeforeShowMenuEventArgs e );
}
