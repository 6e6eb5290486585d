/*
 * Dictionary of IO types, keyed by each type's Type string.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDIOTypeCollection : Dictionary<string, MxDDIOType>
    {
    }
}
