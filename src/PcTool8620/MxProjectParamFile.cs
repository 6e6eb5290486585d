/*
 * Project file node for a parameter-set file. It adds only an IsActiveParamSet flag, which starts
 * false and changes only through its property.
 */
using System.Windows.Forms;

namespace PcTool8620
{
    public class MxProjectParamFile : MxProjectFileBase
    {
        bool                m_IsActiveParamSet;

        public MxProjectParamFile (MxProjectBase Parent)
            : base(Parent)
        {
            m_IsActiveParamSet = false;
        }

        public bool IsActiveParamSet
        {
            get
            {
                return m_IsActiveParamSet;
            }
            set
            {
                m_IsActiveParamSet = value;
            }
        }
    }
}
