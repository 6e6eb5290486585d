using System;

namespace PcTool8620
{
    /// <summary>
    /// Base of the data evaluation view forms (chart and table). A view form shows the data of
    /// its parent view and remembers when it was last updated, so that it is redrawn only after
    /// the data points or the data range changed.
    /// </summary>
    public class FormDataEvaluationBase : DevExpress.XtraEditors.XtraForm
    {
        protected MxDataEvalViewBase m_ParentViewBase;
        protected DateTime m_LastUpdateTimestamp;

        public FormDataEvaluationBase(MxDataEvalViewBase ParentViewBase)
        {
            m_ParentViewBase = ParentViewBase;
            // Never updated yet, so the first UpdateViewIfNeeded always draws the view.
            m_LastUpdateTimestamp = DateTime.MinValue;
        }
    }
}
