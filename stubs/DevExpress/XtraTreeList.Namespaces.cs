// Stand-in for the DevExpress library (namespaces DevExpress.XtraTreeList.ViewInfo and
// DevExpress.XtraTreeList.StyleFormatConditions), written for PcTool8620.
namespace DevExpress.XtraTreeList.ViewInfo
{
	// The program only imports this namespace; this type makes the namespace exist.
	public static class ViewInfoNamespace
	{
	}
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
	// The program only imports this namespace; this type makes the namespace exist.
	public static class StyleFormatConditionsNamespace
	{
	}
}
