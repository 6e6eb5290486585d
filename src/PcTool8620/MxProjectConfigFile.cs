/*
 * Project file node for a configuration file that adds nothing to MxProjectFileBase.
 */
using System.Windows.Forms;

namespace PcTool8620
{
    public class MxProjectConfigFile : MxProjectFileBase
    {
        public MxProjectConfigFile(MxProjectBase Parent)
            : base(Parent)
        {
        }

    }
}
