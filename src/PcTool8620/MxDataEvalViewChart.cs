using System.Collections.Generic;

namespace PcTool8620
{
  public class MxDataEvalViewChartCollection : List<MxDataEvalViewChart>
  {
    public MxDataEvalViewChartCollection()
    {
    }
  }



  /// <summary>
  /// This class contains all the data which is needed to display a chart in data evaluation.
  /// </summary>
  public class MxDataEvalViewChart : MxDataEvalViewBase
  {
    private FormDataEvaluationChart m_View;

    public MxDataEvalViewChart(MxDataEval DataEval) : base(DataEval)
    {
      m_View = null;
    }

    public FormDataEvaluationChart View { get { return m_View; } }
    public void CreateView() { m_View = new FormDataEvaluationChart(this); }
  }
}
