using System;

namespace PcTool8620
{
	/// <summary>
	/// Error codes the device answers a command with (Command.Errc). The log file entry codes carry
	/// the entry's data too (CmdGetNextLogFileName): LEFT (no start date) and RIGHT (no end date) are
	/// single bits, BOTH is the two together.
	/// </summary>
	public enum ECMDErrc : byte
	{
		ERR_UNIMOS_BUSY = 3,
		ERR_LEFT_DATE_SET = 4,
		ERR_DATA_LESS_ALARM = 6,
		ERR_DATA_SET_NOT_FOUND = 7,
		ERR_RIGHT_DATE_SET = 8,
		ERR_READING_FAILED = 9,
		ERR_BOTH_DATE_SET = 12
	}
}
