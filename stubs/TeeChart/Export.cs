// Stand-in for the TeeChart chart library, written for PcTool8620: the tabs of the export
// dialog the program asks for.
namespace Steema.TeeChart.Editors.Export
{
    public enum ExportEditorTabs
    {
        Format,
        Data,
        Destination
    }
}
