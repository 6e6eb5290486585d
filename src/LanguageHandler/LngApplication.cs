/*
 * Holds one application's translations: per-form entries keyed by form name, and free-standing
 * strings keyed by ID. Forms registered with AddForm are later matched to live WinForms forms by
 * Form.Name, so each Update method throws for a form that was never registered. ReadStringsFromXML
 * fills the string table from "String" child elements, and String throws rather than returning
 * null for an unknown ID.
 */
using System;

using DevExpress.XtraBars;


namespace LanguageHandler
{
public class LngApplication : LngProperties
{
	private string	m_Name;
	private LngForms	m_Forms;
	private LngStrings	m_Strings;

	public LngApplication()
	{
		Init();
		m_Name="";
	}

	// Custom-Konstruktor
	public LngApplication(string Name)
	{
		Init();
		m_Name=Name;
	}

	/// <summary>
	/// Both constructors run this, so the form and string tables are never null.
	/// </summary>
	private void Init()
	{
		m_Forms=new LngForms();
		m_Strings=new LngStrings();
	}

	public string Name
	{
		get{ return m_Name; }
	}	

	/// <summary>
	/// A second form with the same name throws rather than replacing the first, and names compare
	/// case-sensitively.
	/// </summary>
	public LngForm AddForm(string Name)
	{
		if(!m_Forms.ContainsKey(Name))
		{
			LngForm Frm=new LngForm(Name);
			m_Forms[Name]=Frm;
			return Frm;
		}
		else
		{
			// Already exists
			throw new LngException("Form '"+Name+"' already exists.");
		}
	}

	public LngForm Form(string Name)
	{
		if(m_Forms.ContainsKey(Name))
		{
			return m_Forms[Name];
		}
		else
		{
			// Not found
			throw new LngException("Form '"+Name+"' not found.");			
		}
	}

	public void UpdateFormProperties(System.Windows.Forms.Form Frm)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngApplication.UpdateFormProperties': Frm==null");
		}

		// A form renamed at runtime, or never passed to AddForm, makes Form throw here.
		Form(Frm.Name).UpdateFormProperties(Frm);
	}	

	public void UpdateControlsProperties(System.Windows.Forms.Form Frm)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngApplication.UpdateControlsProperties': Frm==null");
		}

		Form(Frm.Name).UpdateControlsProperties(Frm);
	}	

	public void UpdateForm(System.Windows.Forms.Form Frm)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngApplication.UpdateForm': Frm==null");
		}

		Form(Frm.Name).UpdateForm(Frm);
	}

	public void UpdateBarManager(System.Windows.Forms.Form Frm, DevExpress.XtraBars.BarManager BarMgr)
	{
		if(Frm==null)
		{
			throw new LngException("Procedure 'LngApplication.UpdateForm': Frm==null");
		}

		Form(Frm.Name).UpdateBarManager(Frm,BarMgr);
	}

	public LngString String(string ID)
	{
		if(m_Strings.ContainsKey(ID))
		{
			return m_Strings[ID];
		}
		else
		{
			// Not found
			throw new LngException("String with ID='"+ID+"' not found.");			
		}
	}


	public void ReadStringsFromXML(System.Xml.XmlNode Node)
	{
		try
		{
			// ALLOWED NODES:
			// --------------
			// String

			for(int i=0;i<Node.ChildNodes.Count;i++)
			{
				string strNodeName=Node.ChildNodes[i].Name;

				if(strNodeName=="String")
				{
					// STRING
					System.Xml.XmlNode childElt=Node.ChildNodes[i];

					string strStringId=GetMandatoryXmlAttribute(childElt,"Id");

					string strType=GetOptionalXmlAttribute(childElt,"Type","");
					// Any other Type value, or a missing Type attribute, leaves the string as
					// plain text.
					LngConstants.StringTypes Type=LngConstants.StringTypes.PlainText;
					if(strType=="PLAINTEXT") Type=LngConstants.StringTypes.PlainText;
					if(strType=="PLAINTEXT_MULTILINE") Type=LngConstants.StringTypes.PlainTextMultiline;

					if(m_Strings.ContainsKey(strStringId))
					{
						// Already exists
						throw new LngException("String with 'Id' =  '"+strStringId+"' already exists.");
					}		

					LngString LngStr=new LngString(strStringId,Type);
					// The entry is stored before its languages are read, so a failure in the loop
					// below still leaves this ID in the table.
					m_Strings[strStringId]=LngStr;

					// ALLOWED NODES:
					// --------------
					// Language ID
					for(int j=0;j<childElt.ChildNodes.Count;j++)
					{
						System.Xml.XmlNode nodePropertyString=childElt.ChildNodes[j];
						strNodeName=nodePropertyString.Name;

						// Each element child's tag name is the language ID, e.g. <de Value="..."/>
						// adds language "de"; text and comment nodes are ignored.
						if(nodePropertyString.NodeType==System.Xml.XmlNodeType.Element)
						{
							string strPropertyStringValue=GetMandatoryXmlAttribute(nodePropertyString,"Value",false);
							LngStr.AddLanguage(strNodeName,strPropertyStringValue);
						}
					}

				}
			}
		}
		catch(LngException E)
		{
			// Library errors pass through unchanged; any other exception is wrapped in an
			// LngException carrying the procedure name and the original message.
			throw E;
		}
		catch(System.Xml.XmlException E)
		{
			throw new LngException("XML-Exception in procedure 'LngApplication.ReadStringsFromXML'! "+E.Message);			
		}
		catch(System.ApplicationException E)
		{
			throw new LngException("Application-Exception in procedure 'LngApplication.ReadStringsFromXML'! "+E.Message);			
		}
		catch(Exception E)
		{
			throw new LngException("Exception in procedure 'LngApplication.ReadStringsFromXML'! "+E.Message);	
		}
	}

}	// LngApplication

}	// Namespace
