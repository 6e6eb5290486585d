/*
 * A one-shot timer that carries a Command, which whoever handles Elapsed can read back through
 * Cmd.
 */
using System;

namespace PcTool8620
{
	
    [CLSCompliant(false)]
	public class CommandTimer : System.Timers.Timer
	{
		private Command m_cmd;
		public CommandTimer(int millis, Command cmd) : base(millis)
		{
			m_cmd = cmd;
			AutoReset = false;
		}
		public Command Cmd
		{
			get { return m_cmd; }
		}
	}
}
