using System;

using System.Windows.Forms;
using DevExpress.XtraBars;
using System.IO;
using System.Xml;

namespace PcTool8620
{
/// <summary>
/// Reads a language file whose root must be LanguageSettings: supported languages plus strings,
/// which may be nested in StringGroup elements.
/// </summary>
class MxDDLanguageFile : MxDDBase
{
	private string							m_FileName;

	private string							m_Version;
	private string							m_LineSeparator;
	private MxDDSupportedLanguages			m_SupportedLanguages;
	private MxDDLanguageFileStrings			m_Strings;

	public MxDDLanguageFile(MxDDBase Parent) : base(Parent)
	{
		m_FileName="";

		m_Version="";
		// Default separator, used when the file gives no LineSeparator.
		m_LineSeparator="|";
		m_SupportedLanguages=new MxDDSupportedLanguages();
		m_Strings=new MxDDLanguageFileStrings();
	}

	//! Die Datei an der diese Sprachdatei gespeichert ist
	public string FileName
	{
		get { return m_FileName; }
	}

	//! Version der Sprachdatei
	public string Version
	{
		get { return m_Version; }
	}

	//! Zeilentrennzeichen mehrzeiliger Strings
	public string LineSeparator
	{
		get { return m_LineSeparator; }
	}

	//! Liste der unterstützten Sprachen (eindeutiger Key: Sprache kann nur einmal auftreten)
	public MxDDSupportedLanguages SupportedLanguages
	{
		get { return m_SupportedLanguages; }
	}

	//! Liste der Strings (eindeutiger Key: StringId-Attribut muss in der Sprachdatei eindeutig sein)
	public MxDDLanguageFileStrings Strings
	{
		get { return m_Strings; }
	}

	//! Prüfen, ob ein String mit der ID existiert
	public bool ExistsString(string ID)
	{
		if(m_Strings.ContainsKey(ID))
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	//! Einen String anhand seiner ID zurückgeben
	public MxDDLanguageFileString GetString(string ID)
	{
		// Its error message is itself looked up through the language system, which may not be
		// loaded yet.
		if(m_Strings.ContainsKey(ID))
		{
			return m_Strings[ID];
		}
		else
		{
			// !!! Die folgende Meldung wird vor dem Laden der Sprachen angezeigt. --> normalerweise noch alles auf 
			//     Englisch (ohne Sprachverwendung)!
			throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_StringIdFound",ID));
		}
	}

	//! Sprachdatei File lesen
	public void ReadLanguageFile(string File)
	{
		// Die Datei an oder von der diese Daten gespeichert werden
		m_FileName=File;

		// Die zu lesende Datei laden, vorhanden & erreichbar?
		try
		{
			System.Xml.XmlDocument LngFile=new System.Xml.XmlDocument();
			// No resolver, so external entities and DTD references in the file are not fetched.
			LngFile.XmlResolver=null;
			LngFile.Load(File);

			// Zeiger auf die Wurzel des XML-Documents
			System.Xml.XmlNode nodeRoot=LngFile.DocumentElement;

			// Gefundener Wurzelelement-Name muss korrekt sein
			if(nodeRoot.Name=="LanguageSettings")
			{
				// Passt
			}
			else
			{
				// Any other root element throws.
				throw new Exception(GlobalData.I.LngS("Error_XML_DocumentRootNotFound","LanguageSettings"));
			}

			// XML erfolgreich eingelesen, durchlaufen

			// Daten aus root-Knoten extrahieren

			m_Version=GetMandatoryXmlAttribute(nodeRoot,"Version");

			// An omitted attribute keeps the "|" default.
			m_LineSeparator=GetOptionalXmlAttribute(nodeRoot,"LineSeparator","|");


			// Daten durchlaufen, aus Kinder-Element extrahieren

			for(int i=0;i<nodeRoot.ChildNodes.Count;i++)
			{
				string strNodeName=nodeRoot.ChildNodes[i].Name;

				if(strNodeName=="SupportedLanguages")
				{
					// ALLOWED NODES:
					// --------------
					// SupportedLanguage

					System.Xml.XmlNode nodeSupportedLanguages=nodeRoot.ChildNodes[i];

					for(int j=0;j<nodeSupportedLanguages.ChildNodes.Count;j++)
					{
						strNodeName=nodeSupportedLanguages.ChildNodes[j].Name;

						// SupportedLanguage
						if(strNodeName=="SupportedLanguage")
						{
							System.Xml.XmlNode nodeSupportedLanguage=nodeSupportedLanguages.ChildNodes[j];

							string strLangCode=GetMandatoryXmlAttribute(nodeSupportedLanguage,"LangCode");
							string strCaption=GetMandatoryXmlAttribute(nodeSupportedLanguage,"Caption");

							AddSupportedLanguage(strLangCode,strCaption);
						}
					}
				}

				// strNodeName may have been overwritten by the SupportedLanguages loop; after that
				// loop it holds its last child's name, not this node's.
				if(strNodeName=="Strings")
				{
					// ALLOWED NODES:
					// --------------
					// String
					// StringGroup

					System.Xml.XmlNode nodeStrings=nodeRoot.ChildNodes[i];

					for(int j=0;j<nodeStrings.ChildNodes.Count;j++)
					{
						strNodeName=nodeStrings.ChildNodes[j].Name;

						// String
						if(strNodeName=="String")
						{
							// Neuen Eintrag in Stringliste anlegen
							ReadNodeString(nodeStrings.ChildNodes[j]);
						}

						// StringGroup
						if(strNodeName=="StringGroup")
						{
							// Alle Knoten durchsuchen
							ReadNodeStringGroup(nodeStrings.ChildNodes[j]);
						}
					}
				}
			}
		}
		catch(Exception E)
		{
			// Alle Fehlermeldungen von Kindroutinen weiterreichen
			throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",E.TargetSite.DeclaringType+"."+E.TargetSite.Name),E);
		}
	}

	//! Sprache zur Liste der unterstützten Sprachen hinzufügen
	private void AddSupportedLanguage(string LangCode,string Caption)
	{
		// A language code may appear only once; a repeat throws.
		if(!m_SupportedLanguages.ContainsKey(LangCode))
		{
			MxDDSupportedLanguage SuppLang=new MxDDSupportedLanguage(LangCode,Caption);
			m_SupportedLanguages[LangCode]=SuppLang;
		}
		else
		{
			// !!! Die folgende Meldung wird vor dem Laden der Sprachen angezeigt. --> normalerweise noch alles auf Englisch		
			throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_SupportedLanguageCodeAlreadyExists",LangCode));
		}
	}

	//! Einen String Knoten einlesen
	private void ReadNodeString(System.Xml.XmlNode Node)
	{
		// XML-Node 'Node' muss ein String-Knoten sein

		try
		{
			string strID;

			strID=GetMandatoryXmlAttribute(Node,"Id");

			// Ids must be unique across the whole file, including all nested groups.
			if(m_Strings.ContainsKey(strID))
			{
				// Der String-ID ist schon einmal angelegt worden
				throw new Exception(GlobalData.I.LngS("Error_MxDDLngFile_StringAlreadyExists",strID));
			}

			// String anlegen
			MxDDLanguageFileString LngString=new MxDDLanguageFileString(this,strID);			
			// The string is added only after Load succeeds, so a failing entry is not kept.
			LngString.Load(Node);

			// Den String zur Liste hinzufügen
			m_Strings.Add(strID,LngString);
		}
		catch(Exception E)
		{
			// Alle Fehlermeldungen von Kindroutinen weiterreichen
			throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",E.TargetSite.DeclaringType+"."+E.TargetSite.Name),E);
		}
	}

	//! Eine StringGroup Knoten einlesen
	private void ReadNodeStringGroup(System.Xml.XmlNode Node)
	{
		// XML-Node 'Node' muss ein StringGroup-Knoten sein

		try
		{
			for(int i=0;i<Node.ChildNodes.Count;i++)
			{
				string strNodeName=Node.ChildNodes[i].Name;

				// String
				if(strNodeName=="String")
				{
					System.Xml.XmlNode nodeString=Node.ChildNodes[i];
					ReadNodeString(nodeString);
				}

				// StringGroup
				if(strNodeName=="StringGroup")
				{
					System.Xml.XmlNode nodeStringGroup=Node.ChildNodes[i];
					// Groups recurse without a depth limit.
					ReadNodeStringGroup(nodeStringGroup);
				}			
			}
		}
		catch(Exception E)
		{
			// Alle Fehlermeldungen von Kindroutinen weiterreichen
			throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",E.TargetSite.DeclaringType+"."+E.TargetSite.Name),E);
		}
	}
}

}	// Namespace
