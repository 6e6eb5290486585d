using System.Collections.Generic;

namespace PcTool8620
{
  public class MxDataEvalViewTableCollection : List<MxDataEvalViewTable>
  {
    public MxDataEvalViewTableCollection()
    {
    }
  }



  /// <summary>
  /// This class contains all the data which is needed to display a table in data evaluation.
  /// </summary>
  public class MxDataEvalViewTable : MxDataEvalViewBase
  {
    private FormDataEvaluationTable m_View;

    public MxDataEvalViewTable(MxDataEval DataEval) : base(DataEval)
    {
      m_View = null;
    }

    public FormDataEvaluationTable View { get { return m_View; } }    
    public void CreateView() { m_View = new FormDataEvaluationTable(this); }
  }
}
