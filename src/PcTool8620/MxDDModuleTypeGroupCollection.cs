/*
 * Ordered list of module type groups; insertion order is kept and duplicates are allowed.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDModuleTypeGroupCollection : List<MxDDModuleTypeGroup>
    {
        public MxDDModuleTypeGroupCollection()
        {

        }
    }
}
