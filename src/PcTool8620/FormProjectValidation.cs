using DevExpress.XtraTreeList;

namespace PcTool8620
{
	/// <summary>
	/// Docked list of the problems the project validator found: one row per problem with its
	/// number and text. The validator fills the tree itself (MxProjectValidator.ShowItemsInTreeList).
	/// </summary>
	public partial class FormProjectValidation : DevExpress.XtraEditors.XtraForm
	{
		public FormProjectValidation()
		{
			InitializeComponent();
			TreeList.ClearNodes();
		}

		public TreeList GetTreeList()
		{
			return TreeList;
		}

		/// <summary>
		/// Empties the list, e.g. when no project is open.
		/// </summary>
		public void Clear()
		{
			TreeList.ClearNodes();
		}
	}
}
