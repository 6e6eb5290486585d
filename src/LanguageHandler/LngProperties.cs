/*
 * Base for every translatable node: a table of named properties, each holding per-language text,
 * filled by ReadPropertiesFromXML or AddProperty. The Update methods copy each stored property's
 * Value() onto a UI object, but only for the names that object type supports: Text for controls,
 * Text and ToolTipText for tool strip items, Caption for tree list columns and nav bar entries,
 * plus Caption, Hint and Strings for bar items. Other names are read and ignored.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LanguageHandler
{
public class LngProperties : LngBase
{
	protected Dictionary<string,LngProperty> m_Properties;

	public LngProperties()
	{
		m_Properties = new Dictionary<string,LngProperty>();
	}

	/// <summary>
	/// Duplicates throw, so a repeated Property element in XML also fails during reading.
	/// </summary>
	public LngProperty AddProperty(string Name)
	{
		if(!m_Properties.ContainsKey(Name))
		{
			LngProperty P = new LngProperty(Name);
			m_Properties[Name] = P;
			return P;
		}
		else
		{
			// Already exists
			throw new LngException("Property '"+Name+"' already exists.");
		}
	}

	/// <summary>
	/// Throws instead of returning null when the name is unknown.
	/// </summary>
	public LngProperty Property(string Name)
	{
		if(m_Properties.ContainsKey(Name))
		{
			return m_Properties[Name];
		}
		else
		{
			// Not found
			throw new LngException("Property '"+Name+"' not found.'");			
		}
	}

	public void ReadPropertiesFromXML(System.Xml.XmlNode Node)
	{
		try
		{
			// ALLOWED NODES:
			// --------------
			// Property

			for(int i=0;i<Node.ChildNodes.Count;i++)
			{
				string strNodeName=Node.ChildNodes[i].Name;

				// Only "Property" children are read; any other child is skipped without error.
				if(strNodeName=="Property")
				{
					// PROPERTY
					System.Xml.XmlNode childElt=Node.ChildNodes[i];

					string strPropertyName=GetMandatoryXmlAttribute(childElt,"Name");
					LngProperty P=AddProperty(strPropertyName);

					// ALLOWED NODES:
					// --------------
					// Language ID
					for(int j=0;j<childElt.ChildNodes.Count;j++)
					{
						System.Xml.XmlNode nodePropertyString=childElt.ChildNodes[j];
						strNodeName=nodePropertyString.Name;

						// The child element's tag name becomes the language ID and its mandatory
						// Value attribute the text; text or comment nodes between them are
						// ignored.
						if(nodePropertyString.NodeType==System.Xml.XmlNodeType.Element)
						{
							string strPropertyStringValue=GetMandatoryXmlAttribute(nodePropertyString,"Value");
							P.AddLanguage(strNodeName,strPropertyStringValue);
						}
					}

				}
			}
		}
		catch(LngException E)
		{
			// Library errors pass through; other exceptions become an LngException carrying the
			// procedure name and the original message.
			throw E;
		}
		catch(System.Xml.XmlException E)
		{
			throw new LngException("XML-Exception in procedure 'LngProperties.ReadPropertiesFromXML'! "+E.Message);			
		}
		catch(System.ApplicationException E)
		{
			throw new LngException("Application-Exception in procedure 'LngProperties.ReadPropertiesFromXML'! "+E.Message);			
		}
		catch(Exception E)
		{
			throw new LngException("Exception in procedure 'LngProperties.ReadPropertiesFromXML'! "+E.Message);	
		}
	}



	public void UpdateControlProperties(Control C)
	{
		if(C==null)
		{
			throw new LngException("Procedure 'LngProperties::UpdateControlProperties': C==null");
		}

		Dictionary<string,LngProperty>.KeyCollection PropertyNames;
		PropertyNames=m_Properties.Keys;
		foreach(string Name in PropertyNames)
		{
			// Value() is evaluated for every stored property, even those this control type does
			// not use.
			string Value=m_Properties[Name].Value();
			if(Name=="Text") C.Text=Value;
		}		
	}	

	public void UpdateToolStripItemProperties(ToolStripItem I)
	{
		if(I==null)
		{
			throw new LngException("Procedure 'LngProperties::UpdateToolStripItemProperties': I==null");
		}

		Dictionary<string,LngProperty>.KeyCollection PropertyNames;
		PropertyNames=m_Properties.Keys;
		foreach(string Name in PropertyNames)
		{
			string Value=m_Properties[Name].Value();
			// The two checks are independent, so one pass over the table can set Text and
			// ToolTipText together.
			if(Name=="Text") I.Text=Value;
			if(Name=="ToolTipText") I.ToolTipText=Value;
		}		
	}	

	public void UpdateTreeListColumnProperties(DevExpress.XtraTreeList.Columns.TreeListColumn Col)
	{
		if(Col==null)
		{
			throw new LngException("Procedure 'LngProperties::UpdateTreeListColumnProperties': Col==null");
		}

		Dictionary<string,LngProperty>.KeyCollection PropertyNames;
		PropertyNames=m_Properties.Keys;
		foreach(string Name in PropertyNames)
		{
			string Value=m_Properties[Name].Value();
			if(Name=="Caption") Col.Caption=Value;
		}		
	}

	public void UpdateBarItemProperties(BarItem BI)
	{
		if(BI==null)
		{
			throw new LngException("Procedure 'LngProperties::UpdateBarItemProperties': BI==null");
		}

		Dictionary<string,LngProperty>.KeyCollection PropertyNames;
		PropertyNames=m_Properties.Keys;
		foreach(string Name in PropertyNames)
		{
			string Value=m_Properties[Name].Value();
			if(Name=="Caption") BI.Caption=Value;
			if(Name=="Hint") BI.Hint=Value;
			if(Name=="Strings") 
			{
				// Das "Strings"-Property findet sich in DevExpress.XtraBars.BarListItem
				if(BI.GetType().Name=="BarListItem")
				{
					BarListItem BLI=(BarListItem)BI;
					// The value is split on the first character of the configured LineSeparator
					// and written by position; with a separator of '|', "Open|Save|Close" sets
					// Strings[0]="Open", Strings[1]="Save" and Strings[2]="Close".
					string[] arraStrings=Value.Split(LngLanguageSettings.Instance.LineSeparator[0]);
					int j=-1;
					foreach(string strValue in arraStrings)
					{
						j++;
						BLI.Strings[j]=strValue;
					}
				}
			}
		}		
	}	

	public void UpdateNavBarGroupProperties(DevExpress.XtraNavBar.NavBarGroup G)
	{
		if(G==null)
		{
			throw new LngException("Procedure 'LngProperties::UpdateNavBarGroupProperties': G==null");
		}

		Dictionary<string,LngProperty>.KeyCollection PropertyNames;
		PropertyNames=m_Properties.Keys;
		foreach(string Name in PropertyNames)
		{
			string Value=m_Properties[Name].Value();
			if(Name=="Caption") G.Caption=Value;
		}
	}

	public void UpdateNavBarItemProperties(DevExpress.XtraNavBar.NavBarItem I)
	{
		if(I==null)
		{
			throw new LngException("Procedure 'LngProperties::UpdateNavBarNavBarItemProperties': I==null");
		}

		Dictionary<string,LngProperty>.KeyCollection PropertyNames;
		PropertyNames=m_Properties.Keys;
		foreach(string Name in PropertyNames)
		{
			string Value=m_Properties[Name].Value();
			if(Name=="Caption") I.Caption=Value;
		}
	}

}	// LngProperties

}	// Namespace
