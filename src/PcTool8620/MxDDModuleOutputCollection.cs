/*
 * Dictionary of module output descriptions, keyed by the output ID in MxDDModuleType.Load.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDModuleOutputCollection : Dictionary<string, MxDDModuleOutput>
    {

        //Functions_________________________________...
        public MxDDModuleOutputCollection()
        {
        }

    }
}
