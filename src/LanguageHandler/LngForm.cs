/*
 * Maps one WinForms form to its translations: the form's own properties plus a table of entries
 * keyed by control or item name. UpdateForm applies the form's own Text first, then walks the
 * whole control tree and applies an entry wherever a control's Name matches a key. For menus, tool
 * strips, DevExpress tree lists and nav bars the walk also visits their items or columns, which
 * are not Controls, while BarManager items are handled separately by UpdateBarManager. Each public
 * update checks that the form's Name equals this entry's name and throws otherwise.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraBars;


namespace LanguageHandler
{
public class LngForm : LngProperties
{
	private string		m_Name;
	private LngControls	m_Controls;

	public LngForm()
	{
		Init();
		m_Name="";
	}

	// Custom-Konstruktor
	public LngForm(string Name)
	{
		Init();
		m_Name=Name;
	}

	private void Init()
	{
		m_Controls=new LngControls();
	}

	public string Name
	{
		get{ return m_Name; }
	}	

	/// <summary>
	/// Duplicate names throw; keys come from the Name of controls, menu items, bar items, tree list
	/// columns and nav bar groups and items, so all of these share one namespace per form.
	/// </summary>
	public LngControl AddControl(string Name)
	{
		if(!m_Controls.ContainsKey(Name))
		{
			LngControl Ctrl=new LngControl(Name);
			m_Controls[Name]=Ctrl;
			return Ctrl;
		}
		else
		{
			// Already exists
			throw new LngException("Control '"+Name+"' already exists.");
		}
	}

	public LngControl Control(string Name)
	{
		if(m_Controls.ContainsKey(Name))
		{
			return m_Controls[Name];
		}
		else
		{
			// Not found
			throw new LngException("Control '"+Name+"' not found.");			
		}
	}



	public void UpdateForm(System.Windows.Forms.Form Frm)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngForm.UpdateForm': Frm==null");
		}

		if(Frm.Name!=m_Name)
		{
			throw new LngException("Procedure 'LngForm::UpdateForm': Frm.Name doesn't match m_Name.");
		}

		UpdateFormProperties(Frm);
		UpdateControlsProperties(Frm);
	}

	public void UpdateFormProperties(System.Windows.Forms.Form Frm)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngFormUpdateFormProperties': Frm==null");
		}

		if(Frm.Name!=m_Name)
		{
			throw new LngException("Procedure 'LngForm.UpdateFormProperties': Frm.Name doesn't match m_Name.");
		}

		// The form itself is a Control, so this applies this entry's own Text property to the
		// form's caption through the inherited method.
		UpdateControlProperties(Frm);
	}	

	public void UpdateControlsProperties(System.Windows.Forms.Form Frm)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngForm.UpdateControlsProperties': Frm==null");
		}

		if(Frm.Name!=m_Name)
		{
			throw new LngException("Procedure 'LngForm.UpdateControlsProperties': Frm.Name doesn't match m_Name.");
		}

		// Only direct children are visited here; deeper levels go through the recursive helper,
		// and controls with no matching entry are left unchanged.
		for(int i=0;i<Frm.Controls.Count;i++)
		{
			string Name=Frm.Controls[i].Name;

			if(m_Controls.ContainsKey(Name))
			{
				m_Controls[Name].UpdateControlProperties(Frm.Controls[i]);
			}

			if(Frm.Controls[i].Controls.Count>0)
			{
				UpdateChildControlsProperties(Frm.Controls[i]);
			}

			UpdateSpecialControlProperties(Frm.Controls[i]);
		}
	}	

	private void UpdateChildControlsProperties(Control C)
	{
		if(C==null)
		{
			throw new LngException("Procedure 'LngForm.UpdateChildControlsProperties': C==null");
		}
	
		for(int i=0;i<C.Controls.Count;i++)
		{
			string Name=C.Controls[i].Name;

			if(m_Controls.ContainsKey(Name))
			{
				m_Controls[Name].UpdateControlProperties(C.Controls[i]);
			}

			if(C.Controls[i].Controls.Count>0)
			{
				// Auf Forms achten die nicht wieder als Child-Controls durchlaufen werden sollen
				Type type=C.Controls[i].GetType();
				// Only the direct base class name is checked: a child deriving straight from Form
				// is not descended into, though it is still matched itself above and below.
				if(type.BaseType.Name=="Form")
				{
				}
				else
				{
					UpdateChildControlsProperties(C.Controls[i]);
				}
			}

			// Runs for every control, including leaves, because menus and tool strips keep their
			// items outside the Controls collection.
			UpdateSpecialControlProperties(C.Controls[i]);
		}
	}	

	private void UpdateSpecialControlProperties(Control C)
	{
		// MenuStrip / ToolStripMenuItem
		Type type=C.GetType();

		// Matching uses the exact runtime type name, so a subclass of MenuStrip or ToolStrip is
		// not treated specially here.
		if(type.Name=="MenuStrip")
		{
			System.Windows.Forms.MenuStrip MS=(MenuStrip)C;

			// Only top-level ToolStripMenuItem entries start here; separators and other item kinds
			// are skipped, and submenus are reached by recursion in
			// UpdateToolStripMenuItemProperties.
			for(int i=0;i<MS.Items.Count;i++)
			{
				type=MS.Items[i].GetType();
				if(type.Name=="ToolStripMenuItem")
				{
					System.Windows.Forms.ToolStripMenuItem MI=(ToolStripMenuItem)MS.Items[i];
					UpdateToolStripMenuItemProperties(MI);
				}
			}
		}

		// ToolStrip / ToolStripButton

		if(type.Name=="ToolStrip")
		{
			System.Windows.Forms.ToolStrip TS=(ToolStrip)C;

			for(int i=0;i<TS.Items.Count;i++)
			{
				type=TS.Items[i].GetType();
				if(type.Name=="ToolStripButton")
				{
					System.Windows.Forms.ToolStripButton TB=(ToolStripButton)TS.Items[i];
					UpdateToolStripButtonProperties(TB);
				}
			}
		}

		// DevExpress.XtraTreeList.TreeList / TreeListColumns

		if(type.Name=="TreeList")
		{		
			DevExpress.XtraTreeList.TreeList TL=(DevExpress.XtraTreeList.TreeList)C;

            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn Col in TL.Columns)
			{
				UpdateTreeListColumnProperties(Col);
			}
		}

		// DevExpress.XtraNavBar.NavBarControl / NavBarGroup, NavBarItem

		if(type.Name=="NavBarControl")
		{		
			DevExpress.XtraNavBar.NavBarControl NBC=(DevExpress.XtraNavBar.NavBarControl)C;

            foreach (DevExpress.XtraNavBar.NavBarGroup G in NBC.Groups)
			{
				UpdateNavBarGroup(G);
			}

            foreach (DevExpress.XtraNavBar.NavBarItem I in NBC.Items)
			{
				UpdateNavBarItem(I);
			}
		}
	}

	private void UpdateToolStripMenuItemProperties(ToolStripMenuItem MI)
	{
		string Name=MI.Name;

		if(m_Controls.ContainsKey(Name))
		{
			m_Controls[Name].UpdateToolStripItemProperties(MI);
		}

		// SubItems

		for(int j=0;j<MI.DropDownItems.Count;j++)
		{			
			// MenuStrip / ToolStripMenuItem
			Type type=MI.DropDownItems[j].GetType();
			// Recurses through nested drop-downs to any depth, so an item such as File > Recent >
			// Clear is reached as long as every level is a ToolStripMenuItem.
			if(type.Name=="ToolStripMenuItem")
			{
				UpdateToolStripMenuItemProperties((ToolStripMenuItem)MI.DropDownItems[j]);
			}
		}
	}

	private void UpdateToolStripButtonProperties(ToolStripButton B)
	{
		string Name=B.Name;

		if(m_Controls.ContainsKey(Name))
		{
			m_Controls[Name].UpdateToolStripItemProperties(B);
		}
	}

	private void UpdateTreeListColumnProperties(DevExpress.XtraTreeList.Columns.TreeListColumn Col)
	{
		string Name=Col.Name;

		if(m_Controls.ContainsKey(Name))
		{
			m_Controls[Name].UpdateTreeListColumnProperties(Col);
		}
	}

	public void UpdateBarManager(System.Windows.Forms.Form Frm, DevExpress.XtraBars.BarManager BarMgr)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngForm.UpdateBarManager': Frm==null");
		}

		if(Frm.Name!=m_Name)
		{
			throw new LngException("Procedure 'LngForm.UpdateBarManager': Frm.Name doesn't match m_Name.");
		}

		// Bar items come from the BarManager rather than from the control tree, so callers must
		// pass the manager explicitly; items without a matching entry are skipped.
		for(int i=0;i<BarMgr.Items.Count;i++)
		{
			string Name=BarMgr.Items[i].Name;

			if(m_Controls.ContainsKey(Name))
			{
				BarItem BI=BarMgr.Items[i];
				m_Controls[Name].UpdateBarItemProperties(BI);
			}
		}
	}

	public void UpdateNavBarGroup(DevExpress.XtraNavBar.NavBarGroup G)
	{
		string Name=G.Name;

		if(m_Controls.ContainsKey(Name))
		{
			m_Controls[Name].UpdateNavBarGroupProperties(G);
		}
	}


	public void UpdateNavBarItem(DevExpress.XtraNavBar.NavBarItem I)
	{
		string Name=I.Name;

		if(m_Controls.ContainsKey(Name))
		{
			m_Controls[Name].UpdateNavBarItemProperties(I);
		}
	}


}	// LngForm

}	// Namespace
