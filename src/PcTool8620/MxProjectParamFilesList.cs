/*
 * Typed list of parameter-set file nodes, with no behaviour added to List.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxProjectParamFilesList : List<MxProjectParamFile>
    {
        public MxProjectParamFilesList()
        {
        }
    }
}
