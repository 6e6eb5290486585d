// Stand-in for the TeeChart chart library, written for PcTool8620. The program only names this
// namespace in a using line; this type gives the namespace something to hold.
namespace Steema.TeeChart.Functions
{
    public abstract class Function
    {
    }
}
