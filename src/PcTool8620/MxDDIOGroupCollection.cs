/*
 * Dictionary of IO groups, keyed by each group's Type string.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDIOGroupCollection : Dictionary<string, MxDDIOGroup>
    {
    }
}
