// Stand-in for the DevExpress library (namespace DevExpress.XtraBars: bar manager, bars, dock controls),
// written for PcTool8620. Only the types and members the program calls. Each bar is shown as a Windows Forms
// MenuStrip (the manager's main menu), StatusStrip (the manager's status bar) or ToolStrip, hosted by the
// BarDockControl at the form's top/bottom edge or by a StandaloneBarDockControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Top, Bottom, Standalone }

	[Flags]
	public enum BarCanDockStyle { Floating = 1, Top = 2, Bottom = 4, Standalone = 8, All = 15 }

	public enum BarItemVisibility { Always, Never }

	public enum BarItemLinkAlignment { Left, Right }

	public enum BarItemPaintStyle { Standard, CaptionGlyph, CaptionInMenu }

	public enum BarButtonStyle { Default, Check }

	public enum BarStaticItemSize { Content, Spring }

	[Flags]
	public enum BarLinkUserDefines { None = 0, Width = 1 }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		private BarItem m_Item;

		public ItemClickEventArgs(BarItem item)
		{
			m_Item = item;
		}

		public BarItem Item
		{
			get { return m_Item; }
		}
	}

	public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

	public class ListItemClickEventArgs : EventArgs
	{
		private int m_Index;

		public ListItemClickEventArgs(int index)
		{
			m_Index = index;
		}

		public int Index
		{
			get { return m_Index; }
		}
	}

	/// <summary>Key combination that triggers an item (shown in menus, handled by the menu strip).</summary>
	public class BarShortcut
	{
		private Keys m_Key;

		public BarShortcut(Keys key)
		{
			m_Key = key;
		}

		public Keys Key
		{
			get { return m_Key; }
		}
	}

	/// <summary>One entry of a bar or sub menu: the item, whether a separator goes before it, and an own width.</summary>
	public class BarItemLink
	{
		private BarItem m_Item;
		internal bool BeginGroup;
		internal int UserWidth;

		internal BarItemLink(BarItem item, bool beginGroup, int userWidth)
		{
			m_Item = item;
			BeginGroup = beginGroup;
			UserWidth = userWidth;
		}

		public BarItem Item
		{
			get { return m_Item; }
		}
	}

	/// <summary>A link as the designer writes it; turned into a BarItemLink when added to a bar or sub menu.</summary>
	public class LinkPersistInfo
	{
		internal BarItem Item;
		internal bool BeginGroup;
		internal int UserWidth;

		public LinkPersistInfo(BarItem item)
			: this(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			Item = item;
			BeginGroup = beginGroup;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool recent, int width)
			: this(item, beginGroup)
		{
			if ((userDefines & BarLinkUserDefines.Width) != 0) UserWidth = width;
		}
	}

	/// <summary>The links of a bar or sub menu; every change is passed to the owner so it can rebuild what it shows.</summary>
	public class BarItemLinkCollection : IEnumerable
	{
		private List<BarItemLink> m_Links = new List<BarItemLink>();
		private Action m_Changed;

		internal BarItemLinkCollection(Action changed)
		{
			m_Changed = changed;
		}

		public int Count
		{
			get { return m_Links.Count; }
		}

		public BarItemLink this[int index]
		{
			get { return m_Links[index]; }
		}

		public BarItemLink Add(BarItem item)
		{
			return Add(item, false);
		}

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			BarItemLink L = new BarItemLink(item, beginGroup, 0);
			m_Links.Add(L);
			m_Changed();
			return L;
		}

		internal void AddInfos(LinkPersistInfo[] infos)
		{
			foreach (LinkPersistInfo I in infos) m_Links.Add(new BarItemLink(I.Item, I.BeginGroup, I.UserWidth));
			m_Changed();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Links.GetEnumerator();
		}
	}

	public class LinkPersistInfoCollection
	{
		private BarItemLinkCollection m_Links;

		internal LinkPersistInfoCollection(BarItemLinkCollection links)
		{
			m_Links = links;
		}

		public void AddRange(LinkPersistInfo[] infos)
		{
			m_Links.AddInfos(infos);
		}
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool AllowRename { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; } = true;
		public bool MultiLine { get; set; }
		public bool RotateWhenVertical { get; set; } = true;
		public bool UseWholeRow { get; set; }

		public void Assign(BarOptions source)
		{
			AllowQuickCustomization = source.AllowQuickCustomization;
			AllowRename = source.AllowRename;
			DisableClose = source.DisableClose;
			DisableCustomization = source.DisableCustomization;
			DrawDragBorder = source.DrawDragBorder;
			MultiLine = source.MultiLine;
			RotateWhenVertical = source.RotateWhenVertical;
			UseWholeRow = source.UseWholeRow;
		}
	}

	/// <summary>
	/// A menu bar, toolbar or status bar. Once its manager is initialized it shows its links on a tool strip in
	/// the dock control that its DockStyle / StandaloneBarDockControl names, and rebuilds it on every change.
	/// </summary>
	public class Bar : Component
	{
		private BarItemLinkCollection m_ItemLinks;
		private LinkPersistInfoCollection m_LinksPersistInfo;
		private BarOptions m_OptionsBar = new BarOptions();
		private BarDockStyle m_DockStyle = BarDockStyle.Top;
		private StandaloneBarDockControl m_Standalone;
		private int m_DockRow;
		private int m_DockCol;
		internal BarManager Manager;
		private ToolStrip m_Strip;

		public Bar()
		{
			m_ItemLinks = new BarItemLinkCollection(Rebuild);
			m_LinksPersistInfo = new LinkPersistInfoCollection(m_ItemLinks);
		}

		public string BarName { get; set; } = "";
		public string Text { get; set; } = "";
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public Point FloatLocation { get; set; }

		public BarOptions OptionsBar
		{
			get { return m_OptionsBar; }
		}

		public BarItemLinkCollection ItemLinks
		{
			get { return m_ItemLinks; }
		}

		public LinkPersistInfoCollection LinksPersistInfo
		{
			get { return m_LinksPersistInfo; }
		}

		public int DockRow
		{
			get { return m_DockRow; }
			set { m_DockRow = value; Rebuild(); }
		}

		public int DockCol
		{
			get { return m_DockCol; }
			set { m_DockCol = value; Rebuild(); }
		}

		public BarDockStyle DockStyle
		{
			get { return m_DockStyle; }
			set { m_DockStyle = value; Rebuild(); }
		}

		public StandaloneBarDockControl StandaloneBarDockControl
		{
			get { return m_Standalone; }
			set
			{
				m_Standalone = value;
				if (value != null) m_DockStyle = BarDockStyle.Standalone;
				Rebuild();
			}
		}

		public void Invalidate()
		{
			if (m_Strip != null) m_Strip.Invalidate();
		}

		private BarDockControl Host
		{
			get
			{
				if (m_DockStyle == BarDockStyle.Standalone) return m_Standalone;
				if (m_DockStyle == BarDockStyle.Bottom) return Manager.GetDockControl(System.Windows.Forms.DockStyle.Bottom);
				return Manager.GetDockControl(System.Windows.Forms.DockStyle.Top);
			}
		}

		/// <summary>Builds (again) the tool strip from the links and puts it into its dock control.</summary>
		internal void Rebuild()
		{
			if (Manager == null || !Manager.IsReady) return;

			Type StripType = typeof(ToolStrip);
			if (this == Manager.MainMenu) StripType = typeof(MenuStrip);
			else if (this == Manager.StatusBar) StripType = typeof(StatusStrip);

			if (m_Strip != null && m_Strip.GetType() != StripType) Detach();
			if (m_Strip == null)
			{
				m_Strip = (ToolStrip)Activator.CreateInstance(StripType);
				m_Strip.AutoSize = false;
				m_Strip.Dock = System.Windows.Forms.DockStyle.None;
				m_Strip.GripStyle = ToolStripGripStyle.Hidden;
				m_Strip.ShowItemToolTips = true;
				m_Strip.Tag = this;
				StatusStrip SS = m_Strip as StatusStrip;
				if (SS != null) SS.SizingGrip = false;
			}
			else
			{
				BarItem.ClearViews(m_Strip.Items);
			}

			BarViewKind Kind = BarViewKind.ToolBar;
			if (m_Strip is MenuStrip) Kind = BarViewKind.MainMenu;
			else if (m_Strip is StatusStrip) Kind = BarViewKind.StatusBar;
			BarItem.FillViews(m_Strip.Items, m_ItemLinks, Kind);

			BarDockControl H = Host;
			if (m_Strip.Parent != H)
			{
				if (m_Strip.Parent != null) m_Strip.Parent.Controls.Remove(m_Strip);
				if (H != null) H.Controls.Add(m_Strip);
			}
			// The main menu bar is the form's menu: a maximized MDI child puts its window buttons there.
			Form F = Manager.Form as Form;
			if (m_Strip is MenuStrip && F != null) F.MainMenuStrip = (MenuStrip)m_Strip;
			if (H != null) H.PerformLayout();
		}

		/// <summary>Takes the tool strip off the screen and lets it go.</summary>
		internal void Detach()
		{
			if (m_Strip == null) return;
			BarItem.ClearViews(m_Strip.Items);
			Control P = m_Strip.Parent;
			if (P != null) P.Controls.Remove(m_Strip);
			m_Strip.Dispose();
			m_Strip = null;
			if (P != null) P.PerformLayout();
		}
	}

	public class BarCollection : IEnumerable
	{
		private List<Bar> m_Bars = new List<Bar>();
		private BarManager m_Manager;

		internal BarCollection(BarManager manager)
		{
			m_Manager = manager;
		}

		public int Count
		{
			get { return m_Bars.Count; }
		}

		public Bar this[int index]
		{
			get { return m_Bars[index]; }
		}

		public void Add(Bar bar)
		{
			m_Bars.Add(bar);
			bar.Manager = m_Manager;
			bar.Rebuild();
		}

		public void AddRange(Bar[] bars)
		{
			foreach (Bar B in bars) Add(B);
		}

		public void Clear()
		{
			foreach (Bar B in m_Bars)
			{
				B.Detach();
				B.Manager = null;
			}
			m_Bars.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Bars.GetEnumerator();
		}
	}

	public class BarItems : IEnumerable
	{
		private List<BarItem> m_Items = new List<BarItem>();
		private BarManager m_Manager;

		internal BarItems(BarManager manager)
		{
			m_Manager = manager;
		}

		public int Count
		{
			get { return m_Items.Count; }
		}

		public BarItem this[int index]
		{
			get { return m_Items[index]; }
		}

		public void AddRange(BarItem[] items)
		{
			foreach (BarItem I in items)
			{
				m_Items.Add(I);
				I.Manager = m_Manager;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	public class BarDockControls : IEnumerable
	{
		private List<BarDockControl> m_Controls = new List<BarDockControl>();
		private BarManager m_Manager;

		internal BarDockControls(BarManager manager)
		{
			m_Manager = manager;
		}

		/// <summary>
		/// The designer adds the four edge controls in the order top, bottom, left, right; each gets its edge
		/// here. Standalone dock controls keep the place the designer gives them.
		/// </summary>
		public void Add(BarDockControl control)
		{
			if (!(control is StandaloneBarDockControl))
			{
				int Edges = 0;
				foreach (BarDockControl C in m_Controls) if (!(C is StandaloneBarDockControl)) Edges++;
				DockStyle[] Order = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
				if (Edges < Order.Length) control.Dock = Order[Edges];
			}
			m_Controls.Add(control);
		}

		internal BarDockControl Find(DockStyle edge)
		{
			foreach (BarDockControl C in m_Controls)
			{
				if (!(C is StandaloneBarDockControl) && C.Dock == edge) return C;
			}
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Controls.GetEnumerator();
		}
	}

	public class RepositoryItemCollection : IEnumerable
	{
		private List<RepositoryItem> m_Items = new List<RepositoryItem>();

		public void AddRange(RepositoryItem[] items)
		{
			m_Items.AddRange(items);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	/// <summary>Owns the bars and items of one form; shows the bars once initialization has ended.</summary>
	public class BarManager : Component, ISupportInitialize
	{
		private BarCollection m_Bars;
		private BarItems m_Items;
		private BarDockControls m_DockControls;
		private RepositoryItemCollection m_RepositoryItems = new RepositoryItemCollection();
		private Control m_Form;
		private Bar m_MainMenu;
		private Bar m_StatusBar;
		private bool m_Initializing;

		public BarManager()
		{
			m_Bars = new BarCollection(this);
			m_Items = new BarItems(this);
			m_DockControls = new BarDockControls(this);
		}

		public BarManager(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public bool AllowCustomization { get; set; } = true;
		public bool AllowMoveBarOnToolbar { get; set; } = true;
		public bool AllowQuickCustomization { get; set; } = true;
		public bool AllowShowToolbarsPopup { get; set; } = true;
		public BarAndDockingController Controller { get; set; }
		public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
		public int MaxItemId { get; set; }

		public BarCollection Bars
		{
			get { return m_Bars; }
		}

		public BarItems Items
		{
			get { return m_Items; }
		}

		public BarDockControls DockControls
		{
			get { return m_DockControls; }
		}

		public RepositoryItemCollection RepositoryItems
		{
			get { return m_RepositoryItems; }
		}

		public Control Form
		{
			get { return m_Form; }
			set { m_Form = value; RebuildBars(); }
		}

		public Bar MainMenu
		{
			get { return m_MainMenu; }
			set { m_MainMenu = value; RebuildBars(); }
		}

		public Bar StatusBar
		{
			get { return m_StatusBar; }
			set { m_StatusBar = value; RebuildBars(); }
		}

		internal bool IsReady
		{
			get { return !m_Initializing && m_Form != null; }
		}

		internal BarDockControl GetDockControl(DockStyle edge)
		{
			return m_DockControls.Find(edge);
		}

		private void RebuildBars()
		{
			foreach (Bar B in m_Bars) B.Rebuild();
		}

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			RebuildBars();
		}
	}

	public class BarManagerProperties
	{
		public bool AllowLinkLighting { get; set; } = true;
	}

	/// <summary>Shared look-and-feel settings of bars, dock panels and tabbed MDI; kept as plain values.</summary>
	public class BarAndDockingController : Component, ISupportInitialize
	{
		private UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
		private BarManagerProperties m_PropertiesBar = new BarManagerProperties();

		public BarAndDockingController()
		{
		}

		public BarAndDockingController(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public UserLookAndFeel LookAndFeel
		{
			get { return m_LookAndFeel; }
		}

		public BarManagerProperties PropertiesBar
		{
			get { return m_PropertiesBar; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// Holds the tool strips of the bars docked to one edge of the form, stacked by DockRow; its height is
	/// the height of its strips (0 when empty).
	/// </summary>
	public class BarDockControl : Control
	{
		private bool m_InLayout;

		public BarDockControl()
		{
		}

		private List<ToolStrip> SortedStrips()
		{
			List<ToolStrip> L = new List<ToolStrip>();
			foreach (Control C in Controls)
			{
				ToolStrip S = C as ToolStrip;
				if (S != null) L.Add(S);
			}
			L.Sort(delegate(ToolStrip A, ToolStrip B)
			{
				Bar BA = (Bar)A.Tag;
				Bar BB = (Bar)B.Tag;
				if (BA.DockRow != BB.DockRow) return BA.DockRow.CompareTo(BB.DockRow);
				return BA.DockCol.CompareTo(BB.DockCol);
			});
			return L;
		}

		/// <summary>
		/// Size a strip needs for its shown items. Measured here from the items, because a tool strip under Mono
		/// reports its current height as its preferred one and would not grow for large buttons.
		/// </summary>
		private static Size StripSize(ToolStrip strip)
		{
			int W = strip.Padding.Horizontal;
			int H = 0;
			foreach (ToolStripItem I in strip.Items)
			{
				if (!I.Available) continue;
				Size P = I.GetPreferredSize(Size.Empty);
				W += P.Width + I.Margin.Horizontal;
				H = Math.Max(H, P.Height + I.Margin.Vertical);
			}
			return new Size(W, Math.Max(MinStripHeight, H + strip.Padding.Vertical));
		}

		private const int MinStripHeight = 22;

		public override Size GetPreferredSize(Size proposedSize)
		{
			int W = 0;
			int H = 0;
			foreach (ToolStrip S in SortedStrips())
			{
				Size P = StripSize(S);
				W = Math.Max(W, P.Width);
				H += P.Height;
			}
			return new Size(W, H);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.Layout += Strip_Layout;
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			e.Control.Layout -= Strip_Layout;
			base.OnControlRemoved(e);
		}

		private void Strip_Layout(object sender, LayoutEventArgs e)
		{
			if (!m_InLayout) PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			if (m_InLayout) return;
			m_InLayout = true;
			try
			{
				List<ToolStrip> Strips = SortedStrips();
				bool FixedWidth = Dock == DockStyle.Top || Dock == DockStyle.Bottom || Dock == DockStyle.Fill || !AutoSize;
				int W = 0;
				foreach (ToolStrip S in Strips) W = Math.Max(W, StripSize(S).Width);
				if (FixedWidth) W = ClientSize.Width;
				int Y = 0;
				foreach (ToolStrip S in Strips)
				{
					int H = StripSize(S).Height;
					S.SetBounds(0, Y, W, H);
					Y += H;
				}
				if (Dock == DockStyle.Left || Dock == DockStyle.Right)
				{
					if (Width != 0) Width = 0;
				}
				else
				{
					if (Height != Y && (Dock != DockStyle.Fill)) Height = Y;
					if (!FixedWidth && Width != W) Width = W;
				}
			}
			finally
			{
				m_InLayout = false;
			}
			base.OnLayout(e);
		}
	}

	/// <summary>A dock control the designer places anywhere on the form (a panel, a corner) for its bars.</summary>
	public class StandaloneBarDockControl : BarDockControl
	{
		public StandaloneBarDockControl()
		{
		}

		/// <summary>
		/// Placed freely (not docked) it lies over an edge dock control (the logo bar over the main menu). Mono
		/// stacks the child windows in creation order at first, which puts the later edge dock controls over it,
		/// so once the form is idle after showing it is brought to the front.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (Dock == DockStyle.None) Application.Idle += Application_Idle;
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			Application.Idle -= Application_Idle;
			if (IsHandleCreated) BringToFront();
		}
	}
}
