/*
 * Dictionary of language-file strings keyed by Id; MxDDLanguageFile rejects duplicate Ids before
 * adding.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PcTool8620
{
public class MxDDLanguageFileStrings : Dictionary<string,MxDDLanguageFileString>
{
	public MxDDLanguageFileStrings()
	{
	}

}

}	// Namespace
