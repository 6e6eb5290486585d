// Stand-in for the TeeChart chart library, written for PcTool8620: the chart tools the data
// evaluation adds (a vertical cursor and the legend scroll bar).
using System;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public abstract class Tool
    {
        private TChart m_Chart;
        private bool m_Active = true;

        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; Invalidate(); }
        }

        internal TChart Chart { get { return m_Chart; } set { m_Chart = value; } }

        public void Invalidate()
        {
            if (m_Chart != null) { m_Chart.Invalidate(); }
        }
    }

    public class CursorChangeEventArgs : EventArgs
    {
        private double m_XValue;
        private double m_YValue;

        internal CursorChangeEventArgs(double xValue, double yValue)
        {
            m_XValue = xValue;
            m_YValue = yValue;
        }

        public double XValue { get { return m_XValue; } }
        public double YValue { get { return m_YValue; } }
    }

    public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

    /// <summary>
    /// A vertical cursor line over the chart. The user moves it with the mouse (it follows the
    /// mouse when FollowMouse is set, else it is dragged); only such moves raise Change, setting
    /// XValue or YValue from code does not.
    /// </summary>
    public class CursorTool : Tool
    {
        private ChartPen m_Pen = new ChartPen(Color.Black, 1);
        private double m_XValue;
        private double m_YValue;
        private bool m_Placed;

        public event CursorChangeEventHandler Change;

        public bool FollowMouse { get; set; }
        public ChartPen Pen { get { return m_Pen; } }

        public double XValue
        {
            get { return m_XValue; }
            set { m_XValue = value; m_Placed = true; }
        }
        public double YValue
        {
            get { return m_YValue; }
            set { m_YValue = value; m_Placed = true; }
        }

        internal bool Placed { get { return m_Placed; } }

        /// <summary>
        /// Moves the cursor for the user and tells the listeners.
        /// </summary>
        internal void MoveByUser(double xValue, double yValue)
        {
            m_XValue = xValue;
            m_YValue = yValue;
            m_Placed = true;
            if (Change != null) { Change(this, new CursorChangeEventArgs(xValue, yValue)); }
            Invalidate();
        }
    }

    /// <summary>
    /// Lets the legend scroll (mouse wheel or a click on its bar) when it has more entries than
    /// fit.
    /// </summary>
    public class LegendScrollBar : Tool
    {
        public LegendScrollBar()
        {
        }
    }
}
