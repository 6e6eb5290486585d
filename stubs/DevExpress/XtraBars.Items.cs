// Stand-in for the DevExpress library (namespace DevExpress.XtraBars: bar items), written for PcTool8620.
// Only the types and members the program calls. An item is shown by one Windows Forms tool strip item per
// link (a menu entry, a toolbar button, a status label ...); every property change is passed on to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	/// <summary>Where a link is shown: inside a drop-down menu, on the main menu, on a toolbar or a status bar.</summary>
	internal enum BarViewKind { Menu, MainMenu, ToolBar, StatusBar }

	/// <summary>Put into the Tag of every tool strip item that shows a link.</summary>
	internal class LinkView
	{
		public BarItemLink Link;
		public BarViewKind Kind;
		public ToolStripSeparator Separator;
	}

	public class BarItem : Component
	{
		private string m_Caption = "";
		private string m_Hint = "";
		private bool m_Enabled = true;
		private BarItemVisibility m_Visibility = BarItemVisibility.Always;
		private Image m_Glyph;
		private BarShortcut m_ItemShortcut;
		internal BarManager Manager;
		internal List<ToolStripItem> Views = new List<ToolStripItem>();

		public event ItemClickEventHandler ItemClick;

		public int Id { get; set; }
		public string Name { get; set; } = "";
		public object Tag { get; set; }

		public string Caption
		{
			get { return m_Caption; }
			set
			{
				string V = value == null ? "" : value;
				if (m_Caption != V) { m_Caption = V; UpdateViews(); }
			}
		}

		public string Hint
		{
			get { return m_Hint; }
			set
			{
				string V = value == null ? "" : value;
				if (m_Hint != V) { m_Hint = V; UpdateViews(); }
			}
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { if (m_Enabled != value) { m_Enabled = value; UpdateViews(); } }
		}

		public BarItemVisibility Visibility
		{
			get { return m_Visibility; }
			set { if (m_Visibility != value) { m_Visibility = value; UpdateViews(); } }
		}

		public Image Glyph
		{
			get { return m_Glyph; }
			set { if (m_Glyph != value) { m_Glyph = value; UpdateViews(); } }
		}

		public BarShortcut ItemShortcut
		{
			get { return m_ItemShortcut; }
			set { m_ItemShortcut = value; UpdateViews(); }
		}

		/// <summary>Creates the tool strip item that shows this item for a link.</summary>
		internal virtual ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
		{
			if (kind == BarViewKind.Menu || kind == BarViewKind.MainMenu) return new ToolStripMenuItem();
			return new ToolStripButton();
		}

		/// <summary>Brings one view up to date with the item's properties.</summary>
		internal virtual void UpdateView(ToolStripItem view, LinkView info)
		{
			bool Shown = m_Visibility == BarItemVisibility.Always;
			bool OnBar = info.Kind == BarViewKind.ToolBar || info.Kind == BarViewKind.StatusBar;
			view.Text = m_Caption;
			view.Enabled = m_Enabled;
			view.Available = Shown;
			if (info.Separator != null) info.Separator.Available = Shown;
			view.Image = m_Glyph;
			view.ImageScaling = ToolStripItemImageScaling.None;
			if (OnBar)
			{
				view.DisplayStyle = m_Glyph != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			}
			ToolStripMenuItem MI = view as ToolStripMenuItem;
			if (MI != null && m_ItemShortcut != null && info.Kind == BarViewKind.Menu) MI.ShortcutKeys = m_ItemShortcut.Key;
		}

		/// <summary>Updates a view; its tooltip is the hint, or on a bar the caption when only the glyph shows.</summary>
		internal void RefreshView(ToolStripItem view)
		{
			LinkView Info = (LinkView)view.Tag;
			bool WasAvailable = view.Available;
			UpdateView(view, Info);
			// Under Mono an item shown again stays off screen until its strip lays out anew.
			if (view.Available != WasAvailable && view.Owner != null) view.Owner.PerformLayout();
			bool OnBar = Info.Kind == BarViewKind.ToolBar || Info.Kind == BarViewKind.StatusBar;
			bool TextShown = view.DisplayStyle == ToolStripItemDisplayStyle.Text || view.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText;
			view.AutoToolTip = false;
			view.ToolTipText = m_Hint != "" ? m_Hint : (OnBar && !TextShown ? m_Caption : "");
		}

		internal void UpdateViews()
		{
			foreach (ToolStripItem V in Views.ToArray()) RefreshView(V);
		}

		/// <summary>Called when a view is clicked (or its shortcut pressed).</summary>
		internal virtual void OnViewClick(ToolStripItem view)
		{
			RaiseItemClick();
		}

		internal void RaiseItemClick()
		{
			if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
		}

		/// <summary>
		/// A shortcut of a menu entry reaches it even when the entry or one of its menus is hidden or disabled,
		/// and under Mono even from another window; such a click is dropped.
		/// </summary>
		private static bool IsReachable(ToolStripItem view)
		{
			ToolStripItem Top = view;
			for (ToolStripItem I = view; I != null; I = I.OwnerItem)
			{
				if (!I.Available || !I.Enabled) return false;
				Top = I;
			}
			Control Window = Top.Owner != null ? Top.Owner.TopLevelControl : null;
			Form Active = Form.ActiveForm;
			if (Window == null || Active == null) return true;
			return Window == Active.TopLevelControl;
		}

		private static void View_Click(object sender, EventArgs e)
		{
			ToolStripItem V = (ToolStripItem)sender;
			LinkView Info = V.Tag as LinkView;
			if (Info == null || !IsReachable(V)) return;
			Info.Link.Item.OnViewClick(V);
		}

		/// <summary>Adds views for the links to a tool strip item list (separators where a link begins a group).</summary>
		internal static void FillViews(ToolStripItemCollection target, BarItemLinkCollection links, BarViewKind kind)
		{
			foreach (BarItemLink L in links)
			{
				LinkView Info = new LinkView();
				Info.Link = L;
				Info.Kind = kind;
				if (L.BeginGroup && target.Count > 0)
				{
					Info.Separator = new ToolStripSeparator();
					target.Add(Info.Separator);
				}
				ToolStripItem V = L.Item.CreateView(L, kind);
				V.Tag = Info;
				V.Click += View_Click;
				L.Item.Views.Add(V);
				// Set up before it is added: Mono registers a menu shortcut only when the entry is added.
				L.Item.RefreshView(V);
				target.Add(V);
			}
		}

		/// <summary>Removes all views from a tool strip item list (with their sub menus) and lets them go.</summary>
		internal static void ClearViews(ToolStripItemCollection items)
		{
			List<ToolStripItem> Old = new List<ToolStripItem>();
			foreach (ToolStripItem I in items) Old.Add(I);
			items.Clear();
			foreach (ToolStripItem I in Old)
			{
				LinkView Info = I.Tag as LinkView;
				if (Info != null) Info.Link.Item.Views.Remove(I);
				ToolStripDropDownItem DD = I as ToolStripDropDownItem;
				if (DD != null) ClearViews(DD.DropDownItems);
				I.Dispose();
			}
		}

		/// <summary>Refreshes the list entries (window list, string list) of a drop-down menu before it opens.</summary>
		internal static void DropDown_Opening(object sender, EventArgs e)
		{
			ToolStripDropDownItem DD = (ToolStripDropDownItem)sender;
			foreach (ToolStripItem I in new ArrayList(DD.DropDownItems))
			{
				LinkView Info = I.Tag as LinkView;
				if (Info == null) continue;
				BarListItemBase List = Info.Link.Item as BarListItemBase;
				if (List != null) List.FillInline(I);
			}
		}
	}

	public class BarButtonItem : BarItem
	{
		private bool m_Down;

		public event ItemClickEventHandler DownChanged;

		public BarButtonStyle ButtonStyle { get; set; }

		public bool Down
		{
			get { return m_Down; }
			set
			{
				if (m_Down == value) return;
				m_Down = value;
				UpdateViews();
				if (DownChanged != null) DownChanged(this, new ItemClickEventArgs(this));
			}
		}

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			base.UpdateView(view, info);
			ToolStripMenuItem MI = view as ToolStripMenuItem;
			if (MI != null) MI.Checked = m_Down;
			ToolStripButton B = view as ToolStripButton;
			if (B != null) B.Checked = m_Down;
		}

		internal override void OnViewClick(ToolStripItem view)
		{
			if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
			RaiseItemClick();
		}
	}

	/// <summary>A toolbar button with its caption under a large glyph.</summary>
	public class BarLargeButtonItem : BarButtonItem
	{
		public bool AllowAllUp { get; set; }

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			base.UpdateView(view, info);
			if (info.Kind == BarViewKind.ToolBar)
			{
				view.DisplayStyle = Glyph != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
				view.TextImageRelation = TextImageRelation.ImageAboveText;
			}
		}
	}

	public class BarCheckItem : BarItem
	{
		private bool m_Checked;

		public bool Checked
		{
			get { return m_Checked; }
			set { if (m_Checked != value) { m_Checked = value; UpdateViews(); } }
		}

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			base.UpdateView(view, info);
			ToolStripMenuItem MI = view as ToolStripMenuItem;
			if (MI != null) MI.Checked = m_Checked;
			ToolStripButton B = view as ToolStripButton;
			if (B != null) B.Checked = m_Checked;
		}

		internal override void OnViewClick(ToolStripItem view)
		{
			Checked = !Checked;
			RaiseItemClick();
		}
	}

	/// <summary>A menu: a drop-down entry on a menu bar or in another menu, a drop-down button on a toolbar.</summary>
	public class BarSubItem : BarItem
	{
		private BarItemLinkCollection m_ItemLinks;
		private LinkPersistInfoCollection m_LinksPersistInfo;

		public BarSubItem()
		{
			m_ItemLinks = new BarItemLinkCollection(RebuildMenus);
			m_LinksPersistInfo = new LinkPersistInfoCollection(m_ItemLinks);
		}

		public BarItemLinkCollection ItemLinks
		{
			get { return m_ItemLinks; }
		}

		public LinkPersistInfoCollection LinksPersistInfo
		{
			get { return m_LinksPersistInfo; }
		}

		internal override ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
		{
			ToolStripDropDownItem DD;
			if (kind == BarViewKind.Menu || kind == BarViewKind.MainMenu) DD = new ToolStripMenuItem();
			else DD = new ToolStripDropDownButton();
			DD.DropDownOpening += DropDown_Opening;
			FillViews(DD.DropDownItems, m_ItemLinks, BarViewKind.Menu);
			return DD;
		}

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			base.UpdateView(view, info);
			if (info.Kind == BarViewKind.ToolBar && Glyph != null) view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		}

		internal override void OnViewClick(ToolStripItem view)
		{
		}

		private void RebuildMenus()
		{
			foreach (ToolStripItem V in Views)
			{
				ToolStripDropDownItem DD = (ToolStripDropDownItem)V;
				ClearViews(DD.DropDownItems);
				FillViews(DD.DropDownItems, m_ItemLinks, BarViewKind.Menu);
			}
		}
	}

	/// <summary>
	/// An item that stands for a list of entries: inside a menu the entries are listed in place of the item
	/// (filled in each time the menu opens), on a toolbar they drop down from a button with the item's caption.
	/// </summary>
	public abstract class BarListItemBase : BarItem
	{
		internal abstract string[] EntryTexts();
		internal abstract int CheckedEntry();
		internal abstract void OnEntryClick(int index);

		internal override ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
		{
			if (kind == BarViewKind.Menu)
			{
				// Marks the place of the entries; stays hidden itself.
				return new ToolStripSeparator();
			}
			ToolStripDropDownButton DD = new ToolStripDropDownButton();
			DD.DropDownOpening += delegate { FillDropDown(DD); };
			FillDropDown(DD);
			return DD;
		}

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			base.UpdateView(view, info);
			if (info.Kind == BarViewKind.Menu)
			{
				view.Available = false;
				foreach (ToolStripItem E in InlineEntries(view)) E.Enabled = Enabled;
			}
		}

		internal override void OnViewClick(ToolStripItem view)
		{
		}

		private ToolStripItem NewEntry(string text, int index, bool isChecked)
		{
			ToolStripMenuItem E = new ToolStripMenuItem(text);
			E.Checked = isChecked;
			E.Enabled = Enabled;
			E.Click += delegate { OnEntryClick(index); };
			return E;
		}

		private void FillDropDown(ToolStripDropDownButton button)
		{
			foreach (ToolStripItem I in new ArrayList(button.DropDownItems)) I.Dispose();
			button.DropDownItems.Clear();
			string[] Texts = EntryTexts();
			int Checked = CheckedEntry();
			for (int i = 0; i < Texts.Length; i++) button.DropDownItems.Add(NewEntry(Texts[i], i, i == Checked));
		}

		private List<ToolStripItem> InlineEntries(ToolStripItem marker)
		{
			List<ToolStripItem> L = new List<ToolStripItem>();
			ToolStrip Owner = marker.Owner;
			if (Owner == null) return L;
			for (int i = Owner.Items.IndexOf(marker) + 1; i < Owner.Items.Count; i++)
			{
				if (Owner.Items[i].Tag != marker) break;
				L.Add(Owner.Items[i]);
			}
			return L;
		}

		/// <summary>Replaces the entries listed after the marker of a menu.</summary>
		internal void FillInline(ToolStripItem marker)
		{
			ToolStrip Owner = marker.Owner;
			if (Owner == null) return;
			foreach (ToolStripItem E in InlineEntries(marker))
			{
				Owner.Items.Remove(E);
				E.Dispose();
			}
			if (Visibility != BarItemVisibility.Always) return;
			string[] Texts = EntryTexts();
			int Checked = CheckedEntry();
			int At = Owner.Items.IndexOf(marker) + 1;
			for (int i = 0; i < Texts.Length; i++)
			{
				ToolStripItem E = NewEntry(Texts[i], i, i == Checked);
				E.Tag = marker;
				Owner.Items.Insert(At + i, E);
			}
		}
	}

	public class BarListItemStrings : IEnumerable
	{
		private List<string> m_Strings = new List<string>();
		private BarListItem m_Owner;

		internal BarListItemStrings(BarListItem owner)
		{
			m_Owner = owner;
		}

		public int Count
		{
			get { return m_Strings.Count; }
		}

		public string this[int index]
		{
			get { return m_Strings[index]; }
			set { m_Strings[index] = value; m_Owner.UpdateViews(); }
		}

		public void AddRange(object[] items)
		{
			foreach (object O in items) m_Strings.Add(O == null ? "" : O.ToString());
			m_Owner.UpdateViews();
		}

		internal string[] ToArray()
		{
			return m_Strings.ToArray();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Strings.GetEnumerator();
		}
	}

	/// <summary>A list of strings to pick one from; ItemIndex is the one picked (checked when ShowChecks).</summary>
	public class BarListItem : BarListItemBase
	{
		private BarListItemStrings m_Strings;
		private int m_ItemIndex = -1;

		public event ListItemClickEventHandler ListItemClick;

		public BarListItem()
		{
			m_Strings = new BarListItemStrings(this);
		}

		public bool ShowChecks { get; set; }

		public BarListItemStrings Strings
		{
			get { return m_Strings; }
		}

		public int ItemIndex
		{
			get { return m_ItemIndex; }
			set { m_ItemIndex = value; }
		}

		internal override string[] EntryTexts()
		{
			return m_Strings.ToArray();
		}

		internal override int CheckedEntry()
		{
			return ShowChecks ? m_ItemIndex : -1;
		}

		internal override void OnEntryClick(int index)
		{
			m_ItemIndex = index;
			if (ListItemClick != null) ListItemClick(this, new ListItemClickEventArgs(index));
		}
	}

	/// <summary>Lists the MDI child windows of the manager's form; picking one activates it.</summary>
	public class BarMdiChildrenListItem : BarListItemBase
	{
		private List<Form> Children()
		{
			List<Form> L = new List<Form>();
			Form F = Manager != null ? Manager.Form as Form : null;
			if (F == null) return L;
			foreach (Form C in F.MdiChildren)
			{
				if (C.Visible) L.Add(C);
			}
			return L;
		}

		internal override string[] EntryTexts()
		{
			List<Form> L = Children();
			string[] Texts = new string[L.Count];
			for (int i = 0; i < L.Count; i++) Texts[i] = (i + 1).ToString() + " " + L[i].Text;
			return Texts;
		}

		internal override int CheckedEntry()
		{
			Form F = Manager != null ? Manager.Form as Form : null;
			if (F == null) return -1;
			return Children().IndexOf(F.ActiveMdiChild);
		}

		internal override void OnEntryClick(int index)
		{
			List<Form> L = Children();
			if (index < L.Count) L[index].Activate();
		}
	}

	/// <summary>A text (and glyph) shown on a bar, typically a status bar panel.</summary>
	public class BarStaticItem : BarItem
	{
		private BarItemLinkAlignment m_Alignment;
		private BarStaticItemSize m_AutoSize;
		private BorderStyles m_Border = BorderStyles.Default;
		private StringAlignment m_TextAlignment = StringAlignment.Center;
		private int m_Width;

		public BarItemPaintStyle PaintStyle { get; set; }
		public int RightIndent { get; set; }

		public BarItemLinkAlignment Alignment
		{
			get { return m_Alignment; }
			set { m_Alignment = value; UpdateViews(); }
		}

		public BarStaticItemSize AutoSize
		{
			get { return m_AutoSize; }
			set { m_AutoSize = value; UpdateViews(); }
		}

		public BorderStyles Border
		{
			get { return m_Border; }
			set { m_Border = value; UpdateViews(); }
		}

		public StringAlignment TextAlignment
		{
			get { return m_TextAlignment; }
			set { m_TextAlignment = value; UpdateViews(); }
		}

		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; UpdateViews(); }
		}

		internal override ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
		{
			return new ToolStripStatusLabel();
		}

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			base.UpdateView(view, info);
			ToolStripStatusLabel L = (ToolStripStatusLabel)view;
			L.DisplayStyle = Glyph != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
			L.ImageAlign = ContentAlignment.MiddleLeft;
			if (m_TextAlignment == StringAlignment.Near) L.TextAlign = ContentAlignment.MiddleLeft;
			else if (m_TextAlignment == StringAlignment.Far) L.TextAlign = ContentAlignment.MiddleRight;
			else L.TextAlign = ContentAlignment.MiddleCenter;
			L.Spring = m_AutoSize == BarStaticItemSize.Spring;
			L.Alignment = m_Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			if (m_Border == BorderStyles.NoBorder)
			{
				L.BorderSides = ToolStripStatusLabelBorderSides.None;
			}
			else
			{
				L.BorderSides = ToolStripStatusLabelBorderSides.All;
				L.BorderStyle = Border3DStyle.SunkenOuter;
			}
		}
	}

	/// <summary>Hosts the editor its repository item (Edit) describes; EditValue is the editor's value.</summary>
	public class BarEditItem : BarItem
	{
		private RepositoryItem m_Edit;
		private object m_EditValue;
		private int m_Width;
		private int m_EditHeight;
		private bool m_Updating;

		public BarItemLinkAlignment Alignment { get; set; }

		public RepositoryItem Edit
		{
			get { return m_Edit; }
			set { m_Edit = value; RebuildEditors(); }
		}

		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; UpdateViews(); }
		}

		public int EditHeight
		{
			get { return m_EditHeight; }
			set { m_EditHeight = value; UpdateViews(); }
		}

		public object EditValue
		{
			get { return m_EditValue; }
			set { m_EditValue = value; UpdateViews(); }
		}

		private Control CreateEditor()
		{
			if (m_Edit is RepositoryItemProgressBar || m_Edit is RepositoryItemMarqueeProgressBar)
			{
				return new BarProgressView(m_Edit);
			}
			BaseEdit E = m_Edit != null ? m_Edit.CreateEditor() : null;
			if (E == null) return new TextBox();
			E.EditValueChanged += delegate
			{
				if (m_Updating) return;
				m_EditValue = E.EditValue;
			};
			return E;
		}

		internal override ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
		{
			ToolStripControlHost H = new ToolStripControlHost(new BarEditorFrame(CreateEditor()));
			H.AutoSize = false;
			return H;
		}

		internal override void UpdateView(ToolStripItem view, LinkView info)
		{
			bool Shown = Visibility == BarItemVisibility.Always;
			ToolStripControlHost H = (ToolStripControlHost)view;
			view.Enabled = Enabled;
			view.Available = Shown;
			// Mono leaves the hosted control on screen when its host is hidden.
			H.Control.Visible = Shown;
			if (info.Separator != null) info.Separator.Available = Shown;
			view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			int W = info.Link.UserWidth > 0 ? info.Link.UserWidth : m_Width;
			if (W <= 0) W = 100;
			BarEditorFrame Frame = (BarEditorFrame)H.Control;
			Control Editor = Frame.Editor;
			int Hgt = m_EditHeight > 0 ? m_EditHeight : Frame.NaturalHeight;
			view.Size = new Size(W, Hgt);

			m_Updating = true;
			try
			{
				BarProgressView P = Editor as BarProgressView;
				BaseEdit E = Editor as BaseEdit;
				if (P != null) P.Value = m_EditValue;
				else if (E != null) E.EditValue = m_EditValue;
				else Editor.Text = m_EditValue == null ? "" : m_EditValue.ToString();
			}
			finally
			{
				m_Updating = false;
			}
		}

		private void RebuildEditors()
		{
			foreach (ToolStripItem V in Views.ToArray())
			{
				// A control host keeps its control for life, so the view is swapped for a new one.
				LinkView Info = (LinkView)V.Tag;
				ToolStrip Owner = V.Owner;
				Views.Remove(V);
				if (Owner == null) continue;
				int At = Owner.Items.IndexOf(V);
				Owner.Items.Remove(V);
				V.Dispose();
				ToolStripItem N = CreateView(Info.Link, Info.Kind);
				N.Tag = Info;
				Owner.Items.Insert(At, N);
				Views.Add(N);
				RefreshView(N);
			}
		}
	}

	/// <summary>
	/// Holds the editor of a bar edit item at the size the item gives it (a tool strip under Mono sizes a hosted
	/// control by its preferred size, which an editor reports by its content).
	/// </summary>
	internal class BarEditorFrame : Control
	{
		private Control m_Editor;
		private int m_NaturalHeight;

		public BarEditorFrame(Control editor)
		{
			m_Editor = editor;
			m_NaturalHeight = editor.Height;
			editor.Dock = DockStyle.Fill;
			Controls.Add(editor);
		}

		public Control Editor
		{
			get { return m_Editor; }
		}

		/// <summary>The editor's own height, used when the item sets none.</summary>
		public int NaturalHeight
		{
			get { return m_NaturalHeight; }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return Size;
		}
	}

	/// <summary>
	/// Progress bar drawn for a bar edit item: the value between Minimum and Maximum (as percent text when
	/// PercentView), or for the marquee kind a moving block with the value as text.
	/// </summary>
	internal class BarProgressView : Control
	{
		private RepositoryItem m_Properties;
		private object m_Value;
		private Timer m_Timer;
		private int m_MarqueePos;

		public BarProgressView(RepositoryItem properties)
		{
			m_Properties = properties;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			RepositoryItemMarqueeProgressBar M = properties as RepositoryItemMarqueeProgressBar;
			if (M != null)
			{
				m_Timer = new Timer();
				m_Timer.Interval = Math.Max(10, M.MarqueeAnimationSpeed);
				m_Timer.Tick += delegate { m_MarqueePos = (m_MarqueePos + 4) % Math.Max(1, Width + Width / 4); Invalidate(); };
			}
		}

		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; Invalidate(); }
		}

		protected override Size DefaultSize
		{
			get { return new Size(100, 18); }
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (m_Timer != null) m_Timer.Enabled = Visible;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Timer != null) m_Timer.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics G = e.Graphics;
			Rectangle R = new Rectangle(0, 0, Width - 1, Height - 1);
			G.FillRectangle(SystemBrushes.Window, R);
			string Title = "";
			bool ShowTitle;
			RepositoryItemProgressBar P = m_Properties as RepositoryItemProgressBar;
			if (P != null)
			{
				ShowTitle = P.ShowTitle;
				double V = 0;
				try { V = m_Value == null || m_Value is string ? 0 : Convert.ToDouble(m_Value); }
				catch (FormatException) { }
				double Range = P.Maximum - P.Minimum;
				double Fraction = Range > 0 ? (V - P.Minimum) / Range : 0;
				Fraction = Math.Max(0, Math.Min(1, Fraction));
				int FillWidth = (int)(Fraction * (R.Width - 1));
				if (FillWidth > 0) G.FillRectangle(SystemBrushes.Highlight, 1, 1, FillWidth, R.Height - 1);
				if (P.PercentView) Title = P.DisplayFormat.GetDisplayText(Fraction * 100);
				else Title = P.DisplayFormat.GetDisplayText(V);
			}
			else
			{
				ShowTitle = ((RepositoryItemMarqueeProgressBar)m_Properties).ShowTitle;
				int Block = Math.Max(10, Width / 4);
				int X = m_MarqueePos - Block;
				Rectangle B = Rectangle.Intersect(new Rectangle(X, 1, Block, R.Height - 1), new Rectangle(1, 1, R.Width - 1, R.Height - 1));
				if (B.Width > 0) G.FillRectangle(SystemBrushes.Highlight, B);
				Title = m_Value == null ? "" : m_Value.ToString();
			}
			G.DrawRectangle(SystemPens.ControlDark, R);
			if (ShowTitle && Title != "")
			{
				TextRenderer.DrawText(G, Title, Font, R, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}
	}
}
