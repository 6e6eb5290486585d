/*
 * Typed list of configuration-file nodes, with no behaviour added to List.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxProjectConfigFilesList : List<MxProjectConfigFile>
    {
        public MxProjectConfigFilesList()
        {
        }
    }
}
