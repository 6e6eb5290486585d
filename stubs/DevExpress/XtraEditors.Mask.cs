// Stand-in for the DevExpress library (namespaces DevExpress.XtraEditors.Mask and .DXErrorProvider),
// written for PcTool8620. Only the types and members the program calls.
namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, Numeric, RegEx }

	public enum AutoCompleteType { Default, None, Strong, Optimistic }

	/// <summary>Input mask of a text editor; a RegEx mask lets only text through that the expression matches.</summary>
	public class MaskProperties
	{
		public MaskType MaskType { get; set; } = MaskType.None;
		public string EditMask { get; set; } = "";
		public AutoCompleteType AutoComplete { get; set; } = AutoCompleteType.Default;
		public bool BeepOnError { get; set; }
		public bool ShowPlaceHolders { get; set; } = true;

		/// <summary>True if the text may stand in the editor.</summary>
		public bool IsValid( string text )
		{
			if( MaskType != MaskType.RegEx || string.IsNullOrEmpty( EditMask ) || string.IsNullOrEmpty( text ) ) return true;
			return System.Text.RegularExpressions.Regex.IsMatch( text, "^(?:" + EditMask + ")$" );
		}
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	// The program only imports this namespace; this type makes the namespace exist.
	public static class DXErrorProviderNamespace
	{
	}
}
