/*
 * Case-sensitive dictionary of control entries keyed by control name, used by the LngForm lookups.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;


namespace LanguageHandler
{
public class LngControls : Dictionary<string,LngControl>
{
	public LngControls()
	{
	}

}	// LngControls

}	// Namespace
