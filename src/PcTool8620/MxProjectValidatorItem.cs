/*
 * Holds one validation finding: its text, the object or object category it concerns, an id, and a
 * number and tree node that callers set later. Passing an object sets the category to
 * SpecifiedByObject, or to Undefined when the object is null. The other constructor takes an
 * explicit category and leaves the object null.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
  public class MxProjectValidatorItem
  {
    #region Attributes

    /// <summary>
    /// Not set by either constructor, so it stays 0 until assigned.
    /// </summary>
    private Int32 m_Number;
    private MxProjectValidatorItemObjectType m_ObjectType;
    private MxBase m_Object;
    private Int32 m_ObjectId;
    private String m_Text;
    /// <summary>
    /// Null until a caller assigns the tree node that shows this item.
    /// </summary>
    private TreeListNode m_Node;

    #endregion
    #region Initialization, Finalization

    public MxProjectValidatorItem(MxBase Object, Int32 ObjectId, String Text)
    {
      if (Object == null)
      {
        m_ObjectType = MxProjectValidatorItemObjectType.Undefined;
      }
      else
      {
        m_ObjectType = MxProjectValidatorItemObjectType.SpecifiedByObject;
      }

      m_Object = Object;
      m_ObjectId = ObjectId;
      m_Text = Text;
    }
    public MxProjectValidatorItem(MxProjectValidatorItemObjectType ObjectType, Int32 ObjectId, String Text)
    {
      m_ObjectType = ObjectType;
      m_Object = null;
      m_ObjectId = ObjectId;
      m_Text = Text;
    }

    #endregion
    #region Access Methods

    public Int32 Number
    {
      get { return m_Number; }
      set { m_Number = value; }
    }
    public MxProjectValidatorItemObjectType ObjectType
    {
      get { return m_ObjectType; }
    }
    public MxBase Object
    {
      get { return m_Object; }
    }
    public Int32 ObjectId
    {
      get { return m_ObjectId; }
    }
    public String Text
    {
      get { return m_Text; }
    }
    public TreeListNode Node
    {
      get { return m_Node; }
      set { m_Node = value; }
    }

    #endregion
  }
}
