/*
 * Defines message entries that each carry a text and a fixed kind, with one subclass per kind
 * (start of an action, warning, error), plus a list type to collect them. Each entry can also be
 * linked to a DevExpress tree-list node after construction, so a displayed row can be tied back to
 * its message.
 */
namespace PcTool8620
{
    using DevExpress.XtraTreeList.Nodes;

    // Parent Class
    public class MxMessageItemBase
    {
        private MxMessageItemType m_Type;
        private string m_Text;
        private TreeListNode m_Node;

        public MxMessageItemBase( string Text, MxMessageItemType Type )
        {
            // Kind and text are set only here; neither property has a setter, so an entry never
            // changes after creation.
            m_Type = Type;
            m_Text = Text;
        }

        public MxMessageItemType Type
        {
            get { return m_Type; }
        }

        public string Text
        {
            get { return m_Text; }
        }

        /// <summary>
        /// Null until a caller assigns it, because the constructor never sets it.
        /// </summary>
        public TreeListNode Node
        {
            get { return m_Node; }
            set { m_Node = value; }
        }
    }

    public class MxMessageItemStartAction : MxMessageItemBase
    {
        public MxMessageItemStartAction( string Text )
            : base( Text, MxMessageItemType.StartAction )
        {
        }
    }

    public class MxMessageItemWarning : MxMessageItemBase
    {
        public MxMessageItemWarning( string Text )
            : base( Text, MxMessageItemType.Warning )
        {
        }
    }

    public class MxMessageItemError : MxMessageItemBase
    {
        public MxMessageItemError( string Text )
            : base( Text, MxMessageItemType.Error )
        {
        }
    }

    public class MxMessageItemCollection : System.Collections.Generic.List<MxMessageItemBase>
    {
        public MxMessageItemCollection()
        {
        }
    }
}
