// Stand-in for the DevExpress library (namespaces DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.Data),
// written for PcTool8620. Look-and-feel settings are kept as plain values; Windows Forms draws the controls.
namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public string SkinName { get; set; } = "";
	}
}

namespace DevExpress.Skins
{
	// The program only imports this namespace; this type makes the namespace exist.
	public static class SkinNamespace
	{
	}
}

namespace DevExpress.Data
{
	// The program only imports this namespace; this type makes the namespace exist.
	public static class DataNamespace
	{
	}
}
