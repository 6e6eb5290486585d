/*
 * Case-sensitive dictionary of LngString entries keyed by string ID.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LanguageHandler
{
public class LngStrings : Dictionary<string,LngString>
{
	public LngStrings()
	{}
}

}	// Namespace
