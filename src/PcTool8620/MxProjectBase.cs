/*
 * Base node of the project object tree. Each node keeps its parent, the owning MxProject and an
 * optional DevExpress tree-list node that displays it. The project reference is copied from the
 * parent when a child is constructed.
 */
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
    public class MxProjectBase : MxBase
    {
        private MxProjectBase m_Parent;
        private MxProject m_MxProject;

        private TreeListNode m_TreeListNode;

        /// <summary>
        /// A null parent marks a root node, whose MxProject stays null until set through the
        /// property. A child copies the parent's project once, so a later change on the parent does
        /// not reach it.
        /// </summary>
        public MxProjectBase(MxProjectBase Parent)
	    {
            m_Parent = Parent;
            m_MxProject = null;

            if (Parent != null)
            {
                m_MxProject = Parent.m_MxProject;
            }

            m_TreeListNode = null;
        }

        public MxProjectBase Parent
        {
            get
            {
                return m_Parent;
            }
        }

        public MxProject MxProject
        {
            get
            {
                return m_MxProject;
            }
            set
            {
                m_MxProject = value;
            }
        }

        public TreeListNode TreeListNode
        {
            get
            {
                return m_TreeListNode;
            }
            set
            {
                m_TreeListNode = value;
            }
        }
    }
}
