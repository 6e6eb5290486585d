/*
 * Read-only pair of a language code and its display caption; MxDDLanguageFile creates one per
 * SupportedLanguage element, and the parameterless constructor leaves both empty.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PcTool8620
{
public class MxDDSupportedLanguage
{
	private string		m_LangCode;
	private string		m_Caption;

	public MxDDSupportedLanguage()
	{
		m_LangCode="";
		m_Caption="";
	}

	public MxDDSupportedLanguage(string LangCode,string Caption)
	{
		m_LangCode=LangCode;
		m_Caption=Caption;
	}

	public string LangCode
	{
		get { return m_LangCode; }
	}

	public string Caption
	{
		get { return m_Caption; }
	}

}

}	// Namespace
