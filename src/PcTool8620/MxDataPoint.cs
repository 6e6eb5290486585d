using System;



namespace PcTool8620
{
	/// <summary>
	/// Stores the data type of a data point
	/// </summary>
	public enum MxDataPointType
	{
		Undefined,
		Float,
		Double,
		String,
		Hex
	}
	

	/// <summary>
	/// Stores the source of a data point
	/// </summary>
	public enum MxDataPointSource
	{
		File,
		Realtime
	}
}
