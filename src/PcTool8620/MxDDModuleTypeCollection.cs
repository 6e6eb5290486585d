/*
 * Dictionary of module type descriptions keyed by string.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDModuleTypeCollection : Dictionary<string, MxDDModuleType>
    {
        public MxDDModuleTypeCollection()
        {
            
        }
    }
}
