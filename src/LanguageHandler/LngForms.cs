/*
 * Case-sensitive dictionary of form entries keyed by form name.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;


namespace LanguageHandler
{
public class LngForms : Dictionary<string,LngForm>
{
	public LngForms()
	{
	}

}	// LngForms

}	// Namespace
