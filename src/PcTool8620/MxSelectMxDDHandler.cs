using System.Windows.Forms;

using DevExpress.XtraTab;
using DevExpress.XtraNavBar;

using BRARETEC.VirtualObjects;
using BRARETEC.GUI;
using BRARETEC.Data;
using BRARETEC.Tools;
using BRARETEC.DialogForms;
using BRARETEC.MessageBoxes;
using LanguageHandler;

using VObj = BRARETEC.VirtualObjects.GuiControlLib;
using LngConst = LanguageHandler.LngConstants;

namespace PcTool8620
{
	/// <summary>
	/// Chooses whether the selection dialog converts an existing project or creates a new one.
	/// </summary>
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
