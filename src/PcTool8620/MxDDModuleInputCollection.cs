/*
 * Dictionary of module input descriptions, keyed by the input ID in MxDDModuleType.Load.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxDDModuleInputCollection : Dictionary<string, MxDDModuleInput>
    {
        //Functions_________________________________...
        public MxDDModuleInputCollection()
        {
        }
    }
}
