/*
 * Base data for a data-evaluation view. Each instance takes a new object id from GlobalData, keeps
 * the evaluation it shows and starts with its own empty point set; the tab page is attached
 * afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace PcTool8620
{
  public class MxDataEvalViewBaseCollection : List<MxDataEvalViewBase>
  {
    public MxDataEvalViewBaseCollection()
    {
    }
  }

  public class MxDataEvalViewBase
  {
    private int m_ObjectId;
    protected MxDataEval m_DataEval;
    protected MxDataPoints m_DataPoints;
    protected XtraTabPage m_ParentTabPage;

    public MxDataEvalViewBase(MxDataEval DataEval)
    {
      m_ObjectId = GlobalData.I.GetNewObjectId();
      m_DataEval = DataEval;
      m_DataPoints = new MxDataPoints();
      // No tab page is attached until the ParentTabPage setter runs, so readers must allow for
      // null.
      m_ParentTabPage = null;
    }

    public int ObjectId { get { return m_ObjectId; } }
    public MxDataEval DataEval { get { return m_DataEval; } }
    public MxDataPoints DataPoints { get { return m_DataPoints; } set { m_DataPoints = value; } }
    
    public XtraTabPage ParentTabPage 
    { 
      get 
      { 
        return m_ParentTabPage;
      }
      set
      {
        m_ParentTabPage = value;
      }
    }
  }
}
