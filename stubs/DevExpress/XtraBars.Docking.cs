// Stand-in for the DevExpress library (namespace DevExpress.XtraBars.Docking: dock manager and dock panels),
// written for PcTool8620. Only the types and members the program calls. A dock panel is a Windows Forms control
// docked to an edge of the form, with a caption (close button), tabs for the panels it holds and a resize edge.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

	public enum DockVisibility { Visible, Hidden }

	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

	public class DockPanelEventArgs : EventArgs
	{
		private DockPanel m_Panel;

		public DockPanelEventArgs(DockPanel panel)
		{
			m_Panel = panel;
		}

		public DockPanel Panel
		{
			get { return m_Panel; }
		}
	}

	/// <summary>The client area of a dock panel; what is put into the panel lands here.</summary>
	public class ControlContainer : Panel
	{
		public ControlContainer()
		{
			base.Dock = System.Windows.Forms.DockStyle.Fill;
		}
	}

	/// <summary>
	/// A dockable panel. A panel holding other panels shows one of them at a time (the ActiveChild) and, when
	/// Tabbed, a tab for each visible one. A panel at the top of the tree draws the caption with a close button
	/// and can be resized at its inner edge.
	/// </summary>
	public class DockPanel : Control
	{
		private const int CaptionHeight = 20;
		private const int TabHeight = 22;
		private const int GripSize = 4;

		private DockingStyle m_Dock = DockingStyle.Float;
		private Padding m_Frame = Padding.Empty;
		private DockVisibility m_Visibility = DockVisibility.Visible;
		private DockPanel m_ActiveChild;
		private bool m_Tabbed;
		private bool m_Resizing;
		private Point m_ResizeStart;
		private Size m_ResizeStartSize;
		internal DockManager Manager;
		internal bool Removed;

		public event DockPanelEventHandler ClosedPanel;

		public DockPanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public Guid ID { get; set; }
		public bool FloatVertical { get; set; }

		public new DockingStyle Dock
		{
			get { return m_Dock; }
			set
			{
				m_Dock = value;
				switch (value)
				{
					case DockingStyle.Top: base.Dock = System.Windows.Forms.DockStyle.Top; break;
					case DockingStyle.Bottom: base.Dock = System.Windows.Forms.DockStyle.Bottom; break;
					case DockingStyle.Left: base.Dock = System.Windows.Forms.DockStyle.Left; break;
					case DockingStyle.Right: base.Dock = System.Windows.Forms.DockStyle.Right; break;
					case DockingStyle.Fill: base.Dock = System.Windows.Forms.DockStyle.Fill; break;
					// Float only undocks the panel where it stands; in DevExpress a floating panel
					// is moved into a floating window of its own, which this stub never creates.
					default: base.Dock = System.Windows.Forms.DockStyle.None; break;
				}
				Root.UpdateState();
			}
		}

		/// <summary>A panel holding other panels is visible while one of them is.</summary>
		public DockVisibility Visibility
		{
			get
			{
				List<DockPanel> Kids = ChildPanels;
				if (Kids.Count == 0) return m_Visibility;
				foreach (DockPanel K in Kids) if (K.Visibility == DockVisibility.Visible) return DockVisibility.Visible;
				return DockVisibility.Hidden;
			}
			set
			{
				if (m_Visibility == value) return;
				m_Visibility = value;
				DockPanel P = ParentPanel;
				if (value == DockVisibility.Visible && P != null) P.m_ActiveChild = this;
				Root.UpdateState();
			}
		}

		/// <summary>Makes the panel visible and, inside a panel holding others, the one shown.</summary>
		public new void Show()
		{
			Visibility = DockVisibility.Visible;
			if (ParentPanel != null) ParentPanel.ActiveChild = this;
		}

		public DockPanel ActiveChild
		{
			get { return m_ActiveChild; }
			set { m_ActiveChild = value; UpdateState(); }
		}

		public bool Tabbed
		{
			get { return m_Tabbed; }
			set { m_Tabbed = value; UpdateState(); }
		}

		internal DockPanel ParentPanel
		{
			get { return Parent as DockPanel; }
		}

		internal DockPanel Root
		{
			get
			{
				DockPanel R = this;
				while (R.ParentPanel != null) R = R.ParentPanel;
				return R;
			}
		}

		internal List<DockPanel> ChildPanels
		{
			get
			{
				List<DockPanel> L = new List<DockPanel>();
				foreach (Control C in Controls)
				{
					DockPanel P = C as DockPanel;
					if (P != null) L.Add(P);
				}
				return L;
			}
		}

		private List<DockPanel> VisibleChildPanels
		{
			get
			{
				List<DockPanel> L = new List<DockPanel>();
				foreach (DockPanel P in ChildPanels) if (P.Visibility == DockVisibility.Visible) L.Add(P);
				return L;
			}
		}

		internal DockVisibility OwnVisibility
		{
			get { return m_Visibility; }
			set { m_Visibility = value; }
		}

		protected override ControlCollection CreateControlsInstance()
		{
			return new DockPanelControlCollection(this);
		}

		/// <summary>Puts what is added to a panel into its ControlContainer, as the designer's forms expect.</summary>
		private class DockPanelControlCollection : ControlCollection
		{
			private DockPanel m_Owner;

			public DockPanelControlCollection(DockPanel owner)
				: base(owner)
			{
				m_Owner = owner;
			}

			public override void Add(Control value)
			{
				if (!(value is DockPanel) && !(value is ControlContainer))
				{
					foreach (Control C in this)
					{
						if (C is ControlContainer)
						{
							C.Controls.Add(value);
							return;
						}
					}
				}
				base.Add(value);
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is DockPanel) UpdateState();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ParentPanel != null) ParentPanel.Invalidate();
		}

		/// <summary>Shows the panels of this tree as their Visibility and ActiveChild say, and sets room for caption, tabs and edge.</summary>
		internal void UpdateState()
		{
			List<DockPanel> Kids = ChildPanels;
			bool Shown;
			if (Kids.Count > 0)
			{
				List<DockPanel> VisibleKids = VisibleChildPanels;
				if (VisibleKids.Count > 0 && !VisibleKids.Contains(m_ActiveChild)) m_ActiveChild = VisibleKids[0];
				foreach (DockPanel K in Kids)
				{
					K.UpdateState();
					K.Visible = K == m_ActiveChild && VisibleKids.Contains(K);
				}
				Shown = VisibleKids.Count > 0;
			}
			else
			{
				Shown = m_Visibility == DockVisibility.Visible;
			}

			if (ParentPanel == null)
			{
				Visible = Shown && !Removed;
				int PadTop = CaptionHeight + (m_Dock == DockingStyle.Bottom ? GripSize : 0);
				int PadBottom = (ShowsTabs ? TabHeight : 0) + (m_Dock == DockingStyle.Top ? GripSize : 0);
				int PadLeft = m_Dock == DockingStyle.Right ? GripSize : 0;
				int PadRight = m_Dock == DockingStyle.Left ? GripSize : 0;
				m_Frame = new Padding(PadLeft, PadTop, PadRight, PadBottom);
			}
			else
			{
				m_Frame = Padding.Empty;
			}
			PerformLayout();
			Invalidate();
		}

		/// <summary>The room left for the panel's content inside caption, tabs and resize edge.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle R = ClientRectangle;
				return new Rectangle(R.Left + m_Frame.Left, R.Top + m_Frame.Top, Math.Max(0, R.Width - m_Frame.Horizontal), Math.Max(0, R.Height - m_Frame.Vertical));
			}
		}

		private bool ShowsTabs
		{
			get { return m_Tabbed && VisibleChildPanels.Count > 0; }
		}

		private Rectangle CaptionRect
		{
			get { return new Rectangle(m_Frame.Left, m_Frame.Top - CaptionHeight, Width - m_Frame.Horizontal, CaptionHeight); }
		}

		private Rectangle CloseRect
		{
			get
			{
				Rectangle C = CaptionRect;
				return new Rectangle(C.Right - CaptionHeight, C.Top, CaptionHeight, CaptionHeight);
			}
		}

		private Rectangle GripRect
		{
			get
			{
				switch (m_Dock)
				{
					case DockingStyle.Right: return new Rectangle(0, 0, GripSize, Height);
					case DockingStyle.Left: return new Rectangle(Width - GripSize, 0, GripSize, Height);
					case DockingStyle.Bottom: return new Rectangle(0, 0, Width, GripSize);
					case DockingStyle.Top: return new Rectangle(0, Height - GripSize, Width, GripSize);
				}
				return Rectangle.Empty;
			}
		}

		/// <summary>The tab of each visible child panel, left to right along the bottom.</summary>
		private List<KeyValuePair<DockPanel, Rectangle>> TabRects(Graphics g)
		{
			List<KeyValuePair<DockPanel, Rectangle>> L = new List<KeyValuePair<DockPanel, Rectangle>>();
			if (!ShowsTabs) return L;
			int X = m_Frame.Left;
			int Y = Height - m_Frame.Bottom;
			foreach (DockPanel P in VisibleChildPanels)
			{
				int W = TextRenderer.MeasureText(g, P.Text, Font).Width + 16;
				L.Add(new KeyValuePair<DockPanel, Rectangle>(P, new Rectangle(X, Y, W, TabHeight - 2)));
				X += W;
			}
			return L;
		}

		private string CaptionText
		{
			get
			{
				if (ChildPanels.Count > 0) return m_ActiveChild != null ? m_ActiveChild.Text : "";
				return Text;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ParentPanel != null) return;
			Graphics G = e.Graphics;
			G.Clear(SystemColors.Control);

			Rectangle C = CaptionRect;
			G.FillRectangle(SystemBrushes.InactiveCaption, C);
			Rectangle T = new Rectangle(C.Left + 4, C.Top, C.Width - CaptionHeight - 4, C.Height);
			TextRenderer.DrawText(G, CaptionText, Font, T, SystemColors.InactiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
			Rectangle X = CloseRect;
			X.Inflate(-6, -6);
			using (Pen P = new Pen(SystemColors.InactiveCaptionText, 2))
			{
				G.DrawLine(P, X.Left, X.Top, X.Right, X.Bottom);
				G.DrawLine(P, X.Left, X.Bottom, X.Right, X.Top);
			}

			foreach (KeyValuePair<DockPanel, Rectangle> Tab in TabRects(G))
			{
				Rectangle R = Tab.Value;
				G.FillRectangle(Tab.Key == m_ActiveChild ? SystemBrushes.Window : SystemBrushes.Control, R);
				G.DrawRectangle(SystemPens.ControlDark, R);
				TextRenderer.DrawText(G, Tab.Key.Text, Font, R, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}

		/// <summary>
		/// Only the resize edge, the close button and the tabs respond here; unlike DevExpress,
		/// dragging the caption neither floats nor re-docks the panel, and the caption has no
		/// auto-hide pin.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (ParentPanel != null || e.Button != MouseButtons.Left) return;
			if (GripRect.Contains(e.Location))
			{
				m_Resizing = true;
				m_ResizeStart = PointToScreen(e.Location);
				m_ResizeStartSize = Size;
				Capture = true;
				return;
			}
			if (CloseRect.Contains(e.Location))
			{
				ClosePanel(ChildPanels.Count > 0 ? m_ActiveChild : this);
				return;
			}
			using (Graphics G = CreateGraphics())
			{
				foreach (KeyValuePair<DockPanel, Rectangle> Tab in TabRects(G))
				{
					if (Tab.Value.Contains(e.Location)) ActiveChild = Tab.Key;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (ParentPanel != null) return;
			if (m_Resizing)
			{
				Point P = PointToScreen(e.Location);
				int Max = Parent != null ? Parent.ClientSize.Width - 50 : 2000;
				int MaxH = Parent != null ? Parent.ClientSize.Height - 50 : 2000;
				switch (m_Dock)
				{
					case DockingStyle.Right: Width = Math.Max(50, Math.Min(Max, m_ResizeStartSize.Width - (P.X - m_ResizeStart.X))); break;
					case DockingStyle.Left: Width = Math.Max(50, Math.Min(Max, m_ResizeStartSize.Width + (P.X - m_ResizeStart.X))); break;
					case DockingStyle.Bottom: Height = Math.Max(50, Math.Min(MaxH, m_ResizeStartSize.Height - (P.Y - m_ResizeStart.Y))); break;
					case DockingStyle.Top: Height = Math.Max(50, Math.Min(MaxH, m_ResizeStartSize.Height + (P.Y - m_ResizeStart.Y))); break;
				}
				return;
			}
			if (GripRect.Contains(e.Location))
			{
				Cursor = m_Dock == DockingStyle.Left || m_Dock == DockingStyle.Right ? Cursors.SizeWE : Cursors.SizeNS;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_Resizing)
			{
				m_Resizing = false;
				Capture = false;
			}
		}

		/// <summary>The user closed a panel with the caption's close button: it is hidden and ClosedPanel is raised.</summary>
		private static void ClosePanel(DockPanel panel)
		{
			if (panel == null) return;
			panel.Visibility = DockVisibility.Hidden;
			if (panel.ClosedPanel != null) panel.ClosedPanel(panel, new DockPanelEventArgs(panel));
		}
	}

	public class DockPanelCollection : IEnumerable
	{
		private List<DockPanel> m_Panels = new List<DockPanel>();
		private DockManager m_Manager;

		internal DockPanelCollection(DockManager manager)
		{
			m_Manager = manager;
		}

		public int Count
		{
			get { return m_Panels.Count; }
		}

		public DockPanel this[int index]
		{
			get { return m_Panels[index]; }
		}

		public void AddRange(DockPanel[] panels)
		{
			foreach (DockPanel P in panels)
			{
				m_Panels.Add(P);
				P.Manager = m_Manager;
			}
		}

		internal void Clear()
		{
			m_Panels.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Panels.GetEnumerator();
		}
	}

	/// <summary>
	/// Owns the dock panels of a form. The layout (visibility, dock edge, size and selected tab of each panel)
	/// is saved to and restored from an XML file.
	/// </summary>
	public class DockManager : Component, ISupportInitialize
	{
		private DockPanelCollection m_RootPanels;
		private StringCollection m_TopZIndexControls = new StringCollection();

		public DockManager()
		{
			m_RootPanels = new DockPanelCollection(this);
		}

		public DockManager(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public BarAndDockingController Controller { get; set; }
		/// <summary>
		/// Only stored in this stub; in DevExpress, setting Form attaches the manager to that form
		/// and hosts its panels there, whereas nothing here reads this value.
		/// </summary>
		public ContainerControl Form { get; set; }

		public DockPanelCollection RootPanels
		{
			get { return m_RootPanels; }
		}

		/// <summary>
		/// Only kept as a list here; DevExpress uses these names to keep the listed controls above
		/// the dock panels in z-order, and nothing in this stub does that.
		/// </summary>
		public StringCollection TopZIndexControls
		{
			get { return m_TopZIndexControls; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			foreach (DockPanel P in m_RootPanels) P.UpdateState();
		}

		/// <summary>Removes all dock panels from the form.</summary>
		public void Clear()
		{
			foreach (DockPanel P in m_RootPanels)
			{
				P.Removed = true;
				if (P.Parent != null) P.Parent.Controls.Remove(P);
				P.UpdateState();
				P.Manager = null;
			}
			m_RootPanels.Clear();
		}

		private static void AllPanels(DockPanel panel, List<DockPanel> list)
		{
			list.Add(panel);
			foreach (DockPanel K in panel.ChildPanels) AllPanels(K, list);
		}

		private List<DockPanel> AllPanels()
		{
			List<DockPanel> L = new List<DockPanel>();
			foreach (DockPanel P in m_RootPanels) AllPanels(P, L);
			return L;
		}

		/// <summary>
		/// Writes an XML schema of this stub's own, not the serialized layout DevExpress writes, so
		/// layout files saved by the two cannot be exchanged.
		/// </summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			XmlDocument Doc = new XmlDocument();
			XmlElement RootElt = Doc.CreateElement("DockLayout");
			Doc.AppendChild(RootElt);
			foreach (DockPanel P in AllPanels())
			{
				XmlElement E = Doc.CreateElement("Panel");
				E.SetAttribute("ID", P.ID.ToString());
				E.SetAttribute("Name", P.Name);
				E.SetAttribute("Visibility", P.OwnVisibility.ToString());
				if (P.ParentPanel == null)
				{
					E.SetAttribute("Dock", P.Dock.ToString());
					E.SetAttribute("Width", P.Width.ToString());
					E.SetAttribute("Height", P.Height.ToString());
				}
				if (P.ActiveChild != null) E.SetAttribute("ActiveChild", P.ActiveChild.ID.ToString());
				RootElt.AppendChild(E);
			}
			Doc.Save(xmlFile);
		}

		/// <summary>
		/// Reads only the stub's own schema, so a layout file saved by DevExpress matches none of
		/// the Panel elements looked for here.
		/// </summary>
		public void RestoreLayoutFromXml(string xmlFile)
		{
			if (!File.Exists(xmlFile)) throw new FileNotFoundException("Layout file not found.", xmlFile);
			XmlDocument Doc = new XmlDocument();
			Doc.Load(xmlFile);
			List<DockPanel> Panels = AllPanels();
			Dictionary<Guid, DockPanel> ById = new Dictionary<Guid, DockPanel>();
			foreach (DockPanel P in Panels) ById[P.ID] = P;

			foreach (XmlElement E in Doc.DocumentElement.SelectNodes("Panel"))
			{
				DockPanel P;
				if (!ById.TryGetValue(new Guid(E.GetAttribute("ID")), out P)) continue;
				P.OwnVisibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), E.GetAttribute("Visibility"));
				if (P.ParentPanel == null && E.HasAttribute("Dock"))
				{
					P.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), E.GetAttribute("Dock"));
					P.Size = new Size(int.Parse(E.GetAttribute("Width")), int.Parse(E.GetAttribute("Height")));
				}
				DockPanel Active;
				if (E.HasAttribute("ActiveChild") && ById.TryGetValue(new Guid(E.GetAttribute("ActiveChild")), out Active))
				{
					P.ActiveChild = Active;
				}
			}
			foreach (DockPanel P in m_RootPanels) P.UpdateState();
		}
	}
}
