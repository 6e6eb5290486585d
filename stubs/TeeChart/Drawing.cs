// Stand-in for the TeeChart chart library, written for PcTool8620: the drawing helper types
// (pens, brushes, buffering) that the program sets on the chart.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public enum BufferStyle
    {
        Memory
    }

    /// <summary>
    /// Drawing settings of a chart. SmoothingMode is used when the series are drawn.
    /// </summary>
    public class Graphics3D
    {
        public Graphics3D()
        {
            BufferStyle = BufferStyle.Memory;
            SmoothingMode = SmoothingMode.HighQuality;
        }

        public BufferStyle BufferStyle { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
    }

    public class ChartPen
    {
        internal ChartPen(Color color, int width)
        {
            Color = color;
            Width = width;
            Style = DashStyle.Solid;
        }

        public Color Color { get; set; }
        public DashStyle Style { get; set; }
        public int Width { get; set; }

        internal Pen CreatePen(Color color)
        {
            Pen P = new Pen(color, Width < 1 ? 1 : Width);
            P.DashStyle = Style;
            return P;
        }
    }

    public class Gradient
    {
        public LinearGradientMode Direction { get; set; }
        public Color StartColor { get; set; }
        public Color MiddleColor { get; set; }
        public float SigmaFocus { get; set; }
    }

    public class ChartBrush
    {
        private Gradient m_Gradient = new Gradient();

        internal ChartBrush(Color color)
        {
            Color = color;
            Solid = true;
        }

        public Color Color { get; set; }
        public bool Solid { get; set; }
        public Gradient Gradient { get { return m_Gradient; } }
    }

    public class ChartFont
    {
        private ChartBrush m_Brush = new ChartBrush(Color.Black);

        public ChartBrush Brush { get { return m_Brush; } }
    }

    public class Shadow
    {
        public bool Smooth { get; set; }
        public int SmoothBlur { get; set; }
    }
}
