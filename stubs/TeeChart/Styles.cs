// Stand-in for the TeeChart chart library, written for PcTool8620: the line series the data
// evaluation puts into its charts, with their values, nulls, pointers and marks.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum ValueListOrder
    {
        None,
        Ascending
    }

    public enum TreatNullsStyle
    {
        /// <summary>A null point is not drawn and the line has a gap there.</summary>
        DoNotPaint,
        /// <summary>A null point is skipped and its neighbours are joined.</summary>
        Ignore
    }

    public enum PointerStyles
    {
        Rectangle,
        Circle,
        Triangle,
        DownTriangle,
        Diamond
    }

    public enum ArrowHeadStyles
    {
        None
    }

    /// <summary>
    /// The X or Y values of a series, in point order.
    /// </summary>
    public class ValueList
    {
        private List<double> m_Values = new List<double>();

        internal ValueList(ValueListOrder order)
        {
            Order = order;
            DataMember = "";
        }

        public ValueListOrder Order { get; set; }
        public string DataMember { get; set; }
        public int Count { get { return m_Values.Count; } }
        public double this[int index] { get { return m_Values[index]; } }

        internal void Insert(int index, double value) { m_Values.Insert(index, value); }
        internal void Clear() { m_Values.Clear(); }
    }

    public class GetSeriesMarkEventArgs : EventArgs
    {
        private int m_ValueIndex;

        internal GetSeriesMarkEventArgs(int valueIndex, string markText)
        {
            m_ValueIndex = valueIndex;
            MarkText = markText;
        }

        public int ValueIndex { get { return m_ValueIndex; } }
        public string MarkText { get; set; }
    }

    public class MarksSymbol
    {
        private ChartBrush m_Brush = new ChartBrush(Color.White);

        public ChartBrush Brush { get { return m_Brush; } }
    }

    public class MarksCallout
    {
        private ChartBrush m_Brush = new ChartBrush(Color.Black);

        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public int Distance { get; set; }
        public bool Draw3D { get; set; }
        public int Length { get; set; }
        public PointerStyles Style { get; set; }
        public bool Visible { get; set; }
        public ChartBrush Brush { get { return m_Brush; } }
    }

    /// <summary>
    /// The text labels of a series. When visible, each point gets the text that the
    /// GetSeriesMark event hands back (its value by default); an empty text draws nothing.
    /// </summary>
    public class SeriesMarks
    {
        private Series m_Series;
        private bool m_Visible;
        private MarksCallout m_Callout = new MarksCallout();
        private MarksSymbol m_Symbol = new MarksSymbol();

        internal SeriesMarks(Series series)
        {
            m_Series = series;
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Series.Invalidate(); }
        }
        public MarksCallout Callout { get { return m_Callout; } }
        public MarksSymbol Symbol { get { return m_Symbol; } }
    }

    /// <summary>
    /// The point symbols of a line. HorizSize and VertSize are half the width and height in
    /// pixels.
    /// </summary>
    public class SeriesPointer
    {
        private Series m_Series;
        private bool m_Visible;
        private PointerStyles m_Style;

        internal SeriesPointer(Series series)
        {
            m_Series = series;
            m_Style = PointerStyles.Rectangle;
            HorizSize = 4;
            VertSize = 4;
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Series.Invalidate(); }
        }
        public PointerStyles Style
        {
            get { return m_Style; }
            set { m_Style = value; m_Series.Invalidate(); }
        }
        public int HorizSize { get; set; }
        public int VertSize { get; set; }

        internal void Draw(Graphics g, PointF p, Color color)
        {
            float w = HorizSize;
            float h = VertSize;
            PointF[] Shape = null;
            switch (m_Style)
            {
                case PointerStyles.Triangle:
                    Shape = new PointF[] { new PointF(p.X - w, p.Y + h), new PointF(p.X + w, p.Y + h), new PointF(p.X, p.Y - h) };
                    break;
                case PointerStyles.DownTriangle:
                    Shape = new PointF[] { new PointF(p.X - w, p.Y - h), new PointF(p.X + w, p.Y - h), new PointF(p.X, p.Y + h) };
                    break;
                case PointerStyles.Diamond:
                    Shape = new PointF[] { new PointF(p.X - w, p.Y), new PointF(p.X, p.Y - h), new PointF(p.X + w, p.Y), new PointF(p.X, p.Y + h) };
                    break;
            }
            using (SolidBrush B = new SolidBrush(color))
            {
                if (m_Style == PointerStyles.Circle)
                {
                    g.FillEllipse(B, p.X - w, p.Y - h, 2 * w, 2 * h);
                    g.DrawEllipse(Pens.Black, p.X - w, p.Y - h, 2 * w, 2 * h);
                }
                else if (Shape == null)
                {
                    g.FillRectangle(B, p.X - w, p.Y - h, 2 * w, 2 * h);
                    g.DrawRectangle(Pens.Black, p.X - w, p.Y - h, 2 * w, 2 * h);
                }
                else
                {
                    g.FillPolygon(B, Shape);
                    g.DrawPolygon(Pens.Black, Shape);
                }
            }
        }
    }

    /// <summary>
    /// A series of points. X values added as DateTime are kept as OLE automation dates (days),
    /// which makes the chart's bottom axis a date axis.
    /// </summary>
    public abstract class Series
    {
        public delegate void GetSeriesMarkEventHandler(Series S, GetSeriesMarkEventArgs e);

        private TChart m_Chart;
        private string m_Title;
        private bool m_Visible;
        private Color m_Color;
        private ValueList m_XValues;
        private ValueList m_YValues;
        private List<bool> m_Nulls;
        private bool m_XIsDateTime;
        private SeriesMarks m_Marks;

        public event GetSeriesMarkEventHandler GetSeriesMark;

        protected Series()
        {
            m_Title = "";
            m_Visible = true;
            m_Color = Color.Black;
            m_XValues = new ValueList(ValueListOrder.Ascending);
            m_YValues = new ValueList(ValueListOrder.None);
            m_Nulls = new List<bool>();
            m_Marks = new SeriesMarks(this);
        }

        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; Invalidate(); }
        }
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; Invalidate(); }
        }
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; Invalidate(); }
        }
        public bool ColorEach { get; set; }
        public object Tag { get; set; }
        public ValueList XValues { get { return m_XValues; } }
        public ValueList YValues { get { return m_YValues; } }
        public SeriesMarks Marks { get { return m_Marks; } }

        internal TChart Chart { get { return m_Chart; } set { m_Chart = value; } }
        internal bool XIsDateTime { get { return m_XIsDateTime; } }

        /// <summary>
        /// Adds a point; a null Y adds a null point. With ascending X order the point is put in
        /// its place by X. Returns the index of the new point.
        /// </summary>
        public int Add(DateTime x, double? y)
        {
            double XValue = x.ToOADate();
            int Index = m_XValues.Count;
            if (m_XValues.Order == ValueListOrder.Ascending)
            {
                while (Index > 0 && m_XValues[Index - 1] > XValue) { Index--; }
            }
            m_XValues.Insert(Index, XValue);
            m_YValues.Insert(Index, y.HasValue ? y.Value : 0);
            m_Nulls.Insert(Index, !y.HasValue);
            m_XIsDateTime = true;
            Invalidate();
            return Index;
        }

        public bool IsNull(int index)
        {
            return m_Nulls[index];
        }

        internal void Invalidate()
        {
            if (m_Chart != null) { m_Chart.Invalidate(); }
        }

        internal string GetMarkText(int index)
        {
            GetSeriesMarkEventArgs e = new GetSeriesMarkEventArgs(index, m_YValues[index].ToString());
            if (GetSeriesMark != null) { GetSeriesMark(this, e); }
            return e.MarkText;
        }
    }

    /// <summary>
    /// Base of the line series: the line pen, null handling and stairs.
    /// </summary>
    public abstract class BaseLine : Series
    {
        private ChartPen m_LinePen;
        private TreatNullsStyle m_TreatNulls;
        private bool m_Stairs;

        protected BaseLine()
        {
            m_LinePen = new ChartPen(Color.Black, 1);
            m_TreatNulls = TreatNullsStyle.DoNotPaint;
        }

        /// <summary>
        /// The pen the line is drawn with: its width and style; the line takes the series colour.
        /// </summary>
        public ChartPen LinePen { get { return m_LinePen; } }
        public TreatNullsStyle TreatNulls
        {
            get { return m_TreatNulls; }
            set { m_TreatNulls = value; Invalidate(); }
        }
        /// <summary>
        /// Stairs joins two points by a horizontal step followed by a vertical one.
        /// </summary>
        public bool Stairs
        {
            get { return m_Stairs; }
            set { m_Stairs = value; Invalidate(); }
        }
    }

    public class Outline
    {
        public bool Visible { get; set; }
    }

    public class Line : BaseLine
    {
        private ChartBrush m_Brush = new ChartBrush(Color.White);
        private Outline m_OutLine = new Outline();
        private SeriesPointer m_Pointer;

        public Line()
        {
            m_Pointer = new SeriesPointer(this);
        }

        public ChartBrush Brush { get { return m_Brush; } }
        public Outline OutLine { get { return m_OutLine; } }
        public SeriesPointer Pointer { get { return m_Pointer; } }
    }

    public class FastLine : BaseLine
    {
        public FastLine()
        {
        }
    }
}
