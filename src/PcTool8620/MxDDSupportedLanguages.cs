/*
 * Dictionary of supported languages keyed by language code, each code allowed once.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PcTool8620
{
public class MxDDSupportedLanguages : Dictionary<string,MxDDSupportedLanguage>
{
	public MxDDSupportedLanguages()
	{
	}

}

}	// Namespace
