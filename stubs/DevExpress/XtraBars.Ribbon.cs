// Stand-in for the DevExpress library (namespaces DevExpress.XtraBars.Ribbon and DevExpress.XtraBars.Internal),
// written for PcTool8620. The program only imports these namespaces (and names the ribbon controls as text in
// DockManager.TopZIndexControls); one type in each makes the namespace exist.
namespace DevExpress.XtraBars.Ribbon
{
	public static class RibbonNamespace
	{
	}
}

namespace DevExpress.XtraBars.Internal
{
	public static class InternalNamespace
	{
	}
}
