/*
 * Maps string keys to MxSlot objects, adding nothing to Dictionary.
 */
using System.Collections.Generic;

namespace PcTool8620
{
	public class MxSlotCollection : Dictionary<string, MxSlot>
	{
		public MxSlotCollection()
		{
		}
	}
}
