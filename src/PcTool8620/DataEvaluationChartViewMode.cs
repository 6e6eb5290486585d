/*
 * Two chart view modes for data evaluation, default and fast.
 */
namespace PcTool8620
{
	public enum DataEvaluationChartViewMode
	{
		Default,
		Fast
	}
}
