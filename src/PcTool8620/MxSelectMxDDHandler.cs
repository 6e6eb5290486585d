/*
 * Defines the mode of the form that selects an MxDD and the action steps it passes through.
 */
using System.Windows.Forms;

using DevExpress.XtraTab;
using DevExpress.XtraNavBar;

using LanguageHandler;

using LngConst = LanguageHandler.LngConstants;

namespace PcTool8620
{
	public enum FormSelectMxDDMode
	{
		None,
		ConvertProject,
		NewProject
	}
	
	public enum FormSelectMxDDAction
	{
		None,
		Start,
		ConvertProjectStart,
		SelectDevice,
		SelectMxDD
	}
}
