using DevExpress.XtraTreeList;

namespace PcTool8620
{
	/// <summary>
	/// Docked developer panel that shows, as name/value rows, what the device description says
	/// about the parameter being edited. The device description fills the tree itself
	/// (MxDDFile.ShowMxParameterInfoInTreeList).
	/// </summary>
	public partial class FormDeveloperContextInfo : DevExpress.XtraEditors.XtraForm
	{
		public FormDeveloperContextInfo()
		{
			InitializeComponent();
			TreeList.ClearNodes();
		}

		public TreeList GetTreeList()
		{
			return TreeList;
		}
	}
}
