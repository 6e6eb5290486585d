using System;

using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Xml;

namespace PcTool8620
{
//! ZUGRIFFSRECHTE
public class MxDDAccessRight : MxDDBase
{
	//+ MEMBERS

	private MxConstants.AccessLevel		m_Visible;
	/// <summary>
	/// Defaults: visible from Guest, editable only from Master.
	/// </summary>
	private MxConstants.AccessLevel		m_Editable;

	//+ ADMIN

	public MxDDAccessRight(MxDDBase Parent) : base(Parent)
	{
		// Default: Alle Klassen sind sichtbar, nur für Master änderbar
		m_Visible=MxConstants.AccessLevel.Guest;
		m_Editable=MxConstants.AccessLevel.Master;
	}

	//+ PROPERTIES

	public MxConstants.AccessLevel Visible
	{
		set { m_Visible=value; }
		get { return m_Visible; }
	}

	public MxConstants.AccessLevel Editable
	{
		set { m_Editable=value; }
		get { return m_Editable; }
	}

	//+ PUBLIC

	public void Load(System.Xml.XmlNode Node)
	{
		try
		{
			// Zeiger auf das AccessRight-Element
			System.Xml.XmlNode AccessRightElement=Node["AccessRight"];
			// A missing AccessRight element keeps the defaults.
			if(AccessRightElement==null)
			{
				// Kein AccessRight-Element gefunden ==> defaultmäßig übernehmen (in der Klasse: Guest-Visible, Master-Editable)
			}
			else
			{
				// Visible-Attribut holen
				string strVisible=GetOptionalXmlAttribute(AccessRightElement,"Visible","");
				// An empty or missing attribute keeps the current level; only "0" to "4" are
				// accepted, e.g. "2" gives Specialist; anything else throws.
				if(strVisible!="")
				{
					// Optional (falls nicht angegeben, gültige AccessLevel-Konstante zurückgeben)
					// Darf in der XML auch direkt als Zahl angegeben werden, siehe auch MxConstants.cs
					if(strVisible=="0")
						m_Visible=MxConstants.AccessLevel.Guest;
					else if(strVisible=="1")
						m_Visible=MxConstants.AccessLevel.Operator;
					else if(strVisible=="2")
						m_Visible=MxConstants.AccessLevel.Specialist;
					else if(strVisible=="3")
						m_Visible=MxConstants.AccessLevel.Master;
					else if(strVisible=="4")
						m_Visible=MxConstants.AccessLevel.Developer;
					else
						// Übergebener Wert passt zu keinem Zugriffslevel
						throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed","Visible","AccessRight",strVisible));
				}

				// Editable-Attribut holen
				string strEditable=GetOptionalXmlAttribute(AccessRightElement,"Editable","");
				if(strEditable!="")
				{
					// Darf in der XML auch direkt als Zahl angegeben werden, siehe auch MxConstants.cs
					if(strEditable=="0")
						m_Editable=MxConstants.AccessLevel.Guest;
					else if(strEditable=="1")
						m_Editable=MxConstants.AccessLevel.Operator;
					else if(strEditable=="2")
						m_Editable=MxConstants.AccessLevel.Specialist;
					else if(strEditable=="3")
						m_Editable=MxConstants.AccessLevel.Master;
					else if(strEditable=="4")
						m_Editable=MxConstants.AccessLevel.Developer;
					else
						// Übergebener Wert passt zu keinem Zugriffslevel
						throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToAccessLevelFailed","Editable","AccessRight",strEditable));
				}
			}
		}
		catch(Exception E)
		{
			// Wrapped with the throwing method's name; the original stays as the inner exception.
			throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",E.TargetSite.DeclaringType+"."+E.TargetSite.Name),E);
		}
	}
}

}	// Namespace
