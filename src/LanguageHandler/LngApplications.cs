/*
 * Case-sensitive dictionary of LngApplication entries keyed by name, with no behaviour of its own.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraBars;


namespace LanguageHandler
{
public class LngApplications : Dictionary<string,LngApplication>
{
	public LngApplications()
	{
	}

}	// LngApplications

}	// Namespace
