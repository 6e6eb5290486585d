// Stand-in for the TeeChart chart library, written for PcTool8620: the parts of a chart the
// program sets (axes, titles, legend, panel, series and tool lists, zoom, printing, export).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Editors.Export;
using Steema.TeeChart.Languages;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    public enum PositionUnits
    {
        Percent,
        Pixels
    }

    public enum LegendStyles
    {
        Series
    }

    public enum LegendSymbolSize
    {
        Percent,
        Pixels
    }

    public enum PanelMarginUnits
    {
        Percent,
        Pixels
    }

    public class Aspect
    {
        public int ColorPaletteIndex { get; set; }
        public bool View3D { get; set; }
        public double ZOffset { get; set; }
    }

    public class AxisLabels
    {
        public AxisLabels()
        {
            DateTimeFormat = "";
        }

        /// <summary>Angle of the label text in degrees, counter-clockwise.</summary>
        public int Angle { get; set; }
        public string DateTimeFormat { get; set; }
        /// <summary>Breaks a label into lines at its spaces.</summary>
        public bool MultiLine { get; set; }
    }

    /// <summary>
    /// One axis. Minimum and Maximum are the range shown, taken from the visible series (or from
    /// the zoom) each time the chart is drawn; on a date axis they count days.
    /// </summary>
    public class Axis
    {
        private AxisLabels m_Labels = new AxisLabels();

        public Axis()
        {
            Visible = true;
        }

        public AxisLabels Labels { get { return m_Labels; } }
        public bool Visible { get; set; }
        public bool IsDateTime { get; internal set; }
        public double Minimum { get; internal set; }
        public double Maximum { get; internal set; }
        /// <summary>Space in pixels kept free inside the axis before the smallest value.</summary>
        public int MinimumOffset { get; set; }
        /// <summary>Space in pixels kept free inside the axis after the largest value.</summary>
        public int MaximumOffset { get; set; }
        public PositionUnits PositionUnits { get; set; }
        public double RelativePosition { get; set; }
    }

    public class Axes
    {
        private Axis m_Left = new Axis();
        private Axis m_Bottom = new Axis();
        private Axis m_Right = new Axis();
        private Axis m_Top = new Axis();

        public Axis Left { get { return m_Left; } }
        public Axis Bottom { get { return m_Bottom; } }
        public Axis Right { get { return m_Right; } }
        public Axis Top { get { return m_Top; } }
    }

    /// <summary>
    /// A text block of the chart (header, sub-header, footer, sub-footer). Text is the lines
    /// joined by line breaks.
    /// </summary>
    public class Title
    {
        private TChart m_Chart;
        private string[] m_Lines = new string[0];
        private bool m_Visible = true;

        internal Title(TChart chart)
        {
            m_Chart = chart;
            Alignment = StringAlignment.Center;
        }

        public string[] Lines
        {
            get { return m_Lines; }
            set { m_Lines = value ?? new string[0]; m_Chart.Invalidate(); }
        }
        public string Text
        {
            get { return string.Join("\n", m_Lines); }
            set { Lines = (value ?? "").Split('\n'); }
        }
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Chart.Invalidate(); }
        }
        public StringAlignment Alignment { get; set; }
    }

    public class LegendSymbol
    {
        public LegendSymbol()
        {
            Width = 20;
            WidthUnits = LegendSymbolSize.Pixels;
        }

        public int Width { get; set; }
        public LegendSymbolSize WidthUnits { get; set; }
    }

    /// <summary>
    /// The legend at the right of the chart: one entry per series, with a check box that shows
    /// and hides the series when CheckBoxes is set.
    /// </summary>
    public class Legend
    {
        private ChartBrush m_Brush = new ChartBrush(Color.White);
        private ChartFont m_Font = new ChartFont();
        private Shadow m_Shadow = new Shadow();
        private LegendSymbol m_Symbol = new LegendSymbol();

        public ChartBrush Brush { get { return m_Brush; } }
        public ChartFont Font { get { return m_Font; } }
        public Shadow Shadow { get { return m_Shadow; } }
        public LegendSymbol Symbol { get { return m_Symbol; } }
        public bool CheckBoxes { get; set; }
        /// <summary>Writes each entry in the colour of its series instead of the font colour.</summary>
        public bool FontSeriesColor { get; set; }
        public LegendStyles LegendStyle { get; set; }
        public int TopLeftPos { get; set; }
    }

    public class Panel
    {
        private ChartBrush m_Brush = new ChartBrush(Color.White);

        public ChartBrush Brush { get { return m_Brush; } }
        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public double MarginTop { get; set; }
        public double MarginBottom { get; set; }
        public PanelMarginUnits MarginUnits { get; set; }
    }

    public class Walls
    {
        public bool Visible { get; set; }
    }

    /// <summary>
    /// Zoom state. The user zooms by dragging a rectangle from top left to bottom right, and
    /// undoes it by dragging to the left; Undo shows the full range again.
    /// </summary>
    public class Zoom
    {
        private TChart m_Chart;

        internal Zoom(TChart chart)
        {
            m_Chart = chart;
        }

        internal bool Zoomed { get; private set; }
        internal double XMin { get; private set; }
        internal double XMax { get; private set; }
        internal double YMin { get; private set; }
        internal double YMax { get; private set; }

        internal void ZoomTo(double xMin, double xMax, double yMin, double yMax)
        {
            XMin = xMin; XMax = xMax; YMin = yMin; YMax = yMax;
            Zoomed = true;
            m_Chart.Invalidate();
        }

        public void Undo()
        {
            Zoomed = false;
            m_Chart.Invalidate();
        }
    }

    /// <summary>
    /// Prints the chart: Preview shows it in a print preview dialog, from which it can be printed.
    /// </summary>
    public class Printer
    {
        private TChart m_Chart;

        internal Printer(TChart chart)
        {
            m_Chart = chart;
        }

        public void Preview()
        {
            using (PrintDocument Doc = new PrintDocument())
            using (PrintPreviewDialog Dlg = new PrintPreviewDialog())
            {
                Doc.DocumentName = m_Chart.Header.Text;
                Doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    // The chart keeps its on-screen proportions, scaled to the printable width.
                    Rectangle Area = e.MarginBounds;
                    if (m_Chart.Width > 0 && m_Chart.Height > 0)
                    {
                        int Height = Area.Width * m_Chart.Height / m_Chart.Width;
                        if (Height < Area.Height) { Area.Height = Height; }
                    }
                    m_Chart.Draw(e.Graphics, Area, false);
                    e.HasMorePages = false;
                    // The drawing on paper changed the chart's scale; the screen drawing sets it back.
                    m_Chart.Invalidate();
                };
                Dlg.Document = Doc;
                Dlg.Text = Texts.PrintPreviewTitle;
                Dlg.ShowDialog(m_Chart.FindForm());
            }
        }
    }

    /// <summary>
    /// Saves the chart as a picture file chosen by the user.
    /// </summary>
    public class ChartExport
    {
        private TChart m_Chart;

        internal ChartExport(TChart chart)
        {
            m_Chart = chart;
        }

        public void ShowExportDialog(ExportEditorTabs[] tabs)
        {
            using (SaveFileDialog Dlg = new SaveFileDialog())
            {
                Dlg.Title = Texts.ExportDialogTitle;
                Dlg.Filter = Texts.ExportFilter;
                Dlg.FilterIndex = 1;
                Dlg.AddExtension = true;
                Dlg.DefaultExt = "png";
                if (Dlg.ShowDialog(m_Chart.FindForm()) != DialogResult.OK) { return; }

                ImageFormat Format = ImageFormat.Png;
                switch (Dlg.FilterIndex)
                {
                    case 2: Format = ImageFormat.Bmp; break;
                    case 3: Format = ImageFormat.Jpeg; break;
                    case 4: Format = ImageFormat.Gif; break;
                }
                using (Bitmap Picture = new Bitmap(Math.Max(m_Chart.Width, 1), Math.Max(m_Chart.Height, 1)))
                {
                    using (Graphics g = Graphics.FromImage(Picture))
                    {
                        g.Clear(Color.White);
                        m_Chart.Draw(g, new Rectangle(0, 0, Picture.Width, Picture.Height), false);
                    }
                    m_Chart.Invalidate();
                    Picture.Save(Dlg.FileName, Format);
                }
            }
        }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private TChart m_Chart;
        private List<Series> m_List = new List<Series>();

        internal SeriesCollection(TChart chart)
        {
            m_Chart = chart;
        }

        public int Count { get { return m_List.Count; } }

        public Series Add(Series series)
        {
            series.Chart = m_Chart;
            m_List.Add(series);
            m_Chart.Invalidate();
            return series;
        }

        /// <summary>
        /// Removes all series; they are detached from the chart, so they no longer redraw it.
        /// </summary>
        public void Clear(bool dispose)
        {
            foreach (Series S in m_List) { S.Chart = null; }
            m_List.Clear();
            m_Chart.Invalidate();
        }

        public IEnumerator<Series> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
    }

    public class ToolsCollection : IEnumerable<Tool>
    {
        private TChart m_Chart;
        private List<Tool> m_List = new List<Tool>();

        internal ToolsCollection(TChart chart)
        {
            m_Chart = chart;
        }

        public Tool Add(Tool tool)
        {
            tool.Chart = m_Chart;
            m_List.Add(tool);
            m_Chart.Invalidate();
            return tool;
        }

        public void Clear()
        {
            foreach (Tool T in m_List) { T.Chart = null; }
            m_List.Clear();
            m_Chart.Invalidate();
        }

        public IEnumerator<Tool> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
    }
}
