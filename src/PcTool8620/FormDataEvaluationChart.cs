/*
 * Builds one TeeChart line series per data point of the parent view, with one value per timestamp
 * in the evaluation's data range, and lets toolbar buttons restyle those series. UpdateView runs
 * UpdateChart and UpdateChartTitle and then records m_LastUpdateTimestamp, which
 * UpdateViewIfNeeded compares with the modification timestamps of the data points, the data range
 * and each single data point to decide whether a rebuild is due. m_ViewMode chooses between Line
 * and FastLine series; UpdateChart switches to Fast on its own for large data unless the user has
 * already picked a mode in the view-mode list. The stairs, points, short-names and title toggles
 * change the existing series in place, while a change of view mode rebuilds them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Editors.Export;
using DevExpress.XtraBars;
using System.Drawing.Drawing2D;
namespace PcTool8620
{
    public partial class FormDataEvaluationChart : FormDataEvaluationBase
    {
        /// <summary>
        /// Chooses the series type UpdateChart creates; set by the constructor, by the automatic
        /// switch in UpdateChart and by the view-mode list, and mirrored on the toolbar by
        /// UpdateButtons.
        /// </summary>
        private DataEvaluationChartViewMode m_ViewMode;
        /// <summary>
        /// Becomes true only when the user changes the mode through the view-mode list; from then
        /// on UpdateChart never switches to Fast by itself for the life of the form.
        /// </summary>
        private bool m_ViewModeModifiedByUser;
        /// <summary>
        /// Plain caption of the view-mode item, saved before UpdateButtons overwrites it with
        /// "caption: item", so that the suffix is not appended again on every call.
        /// </summary>
        private string m_BarButtonViewMode_Caption;
        private string m_BarButtonViewMode_ItemDefault_Caption;
        private string m_BarButtonViewMode_ItemFast_Caption;
        /// <summary>
        /// Added to the chart inactive in the constructor; nothing in this class turns it on.
        /// </summary>
        public CursorTool m_ChartTool_Cursor;
        /// <summary>
        /// Active only while the chart holds more than five series, as decided at the end of
        /// UpdateChart.
        /// </summary>
        public LegendScrollBar m_ChartTool_LegendScrollBar;

        public FormDataEvaluationChart(MxDataEvalViewBase Parent)
            : base(Parent)
        {
            InitializeComponent();
            m_ViewMode = DataEvaluationChartViewMode.Default;
            m_ViewModeModifiedByUser = false;
            GlobalData.I.L.A.UpdateForm(this);
            GlobalData.I.L.A.UpdateBarManager(this, this.BarManager);
            // The captions are read after the two GlobalData calls, so they hold whatever text
            // those calls left on the item and its list entries.
            m_BarButtonViewMode_Caption = this.BarButtonViewMode.Caption;
            m_BarButtonViewMode_ItemDefault_Caption = BarButtonViewMode.Strings[0];
            m_BarButtonViewMode_ItemFast_Caption = BarButtonViewMode.Strings[1];
            // Must run after the captions are stored, because it builds the view-mode caption from
            // them.
            UpdateButtons();
            // Removes the placeholder series line1, line2, line3 and fastLine1 that the designer
            // adds, so the chart starts empty until the first UpdateChart.
            Chart.Series.Clear(true);
            Chart.Axes.Bottom.Labels.DateTimeFormat = "dd.MM.yyyy HH:mm:ss";
            Chart.Axes.Bottom.Labels.MultiLine = true;
            // The header stays hidden and empty until UpdateChartTitle fills it from the logfile
            // names.
            Chart.Header.Text = "";
            Chart.Header.Visible = false;
            Chart.Graphics3D.BufferStyle = Steema.TeeChart.Drawing.BufferStyle.Memory;
            // Clearing first leaves exactly the two tools added below on the chart.
            Chart.Tools.Clear();
            m_ChartTool_LegendScrollBar = new LegendScrollBar();
            Chart.Tools.Add(m_ChartTool_LegendScrollBar);
            m_ChartTool_Cursor = new CursorTool();
            m_ChartTool_Cursor.Active = false;
            m_ChartTool_Cursor.FollowMouse = true;
            m_ChartTool_Cursor.Pen.Width = 2;
            m_ChartTool_Cursor.Pen.Style = DashStyle.Dash;
            m_ChartTool_Cursor.Pen.Color = Color.Black;
            Chart.Tools.Add(m_ChartTool_Cursor);
        }

        /// <summary>
        /// Discards all series and rebuilds them from the parent view's data points, giving each
        /// series one point per timestamp in the data range. The arguments come from the toolbar
        /// toggles; PointsVisible is forced off when the automatic switch to Fast happens.
        /// Exceptions are reported here and not passed on.
        /// </summary>
        public void UpdateChart(bool StairsMode, bool PointsVisible, bool ShortNames)
        {
            try
            {
                // Clearing and resetting the zoom happen before the null check, so with no data
                // points the chart is left empty instead of showing stale series.
                Chart.Series.Clear(true);
                Chart.Zoom.Undo();
                Chart.Header.Text = "";
                Chart.Update();
                if (m_ParentViewBase.DataPoints == null) return;
                
                // Suspended only after the early return, so that path never leaves the layout
                // suspended.
                this.Chart.SuspendLayout();
                // If there are too many points, automatically change View.Mode to fast. But only if the user has not already specified the view mode manually.
                long DatenMenge = m_ParentViewBase.DataPoints.DataPointCollection.Count * m_ParentViewBase.DataEval.TimestampsInDataRange.Count;
                // The estimate is data points times timestamps; for example 50 data points and
                // 2500 timestamps give 125000, which exceeds 100000 and selects Fast mode unless
                // the user chose a mode.
                if (DatenMenge > 100000)
                {
                    // Es sind zu viele Punkte
                    if (m_ViewModeModifiedByUser == false)
                    {
                        m_ViewMode = DataEvaluationChartViewMode.Fast;
                        // Only the local argument changes here; UpdateButtons then disables the
                        // points button and releases it so the toolbar matches.
                        PointsVisible = false;
                        UpdateButtons();
                    }
                }

                if (m_ViewMode == DataEvaluationChartViewMode.Fast) 
                {
                    Chart.Graphics3D.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                } 
                else 
                {
                    Chart.Graphics3D.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                }
               

                bool IsDataRangeSet = m_ParentViewBase.DataEval.IsDataRangeSet();

                Line LineSeries = null;
                FastLine FastLineSeries = null;
                BaseLine AbstractChartSeries = null; 
                foreach (KeyValuePair<int, MxDataPoint> DataPointC in m_ParentViewBase.DataPoints.DataPointCollection)
                {
                    // Reset on each pass so the null checks below see only the series created for
                    // this data point.
                    LineSeries = null;
                    FastLineSeries = null;
                    AbstractChartSeries = null;
                    
                    if (m_ViewMode == DataEvaluationChartViewMode.Fast)
                    {
                        FastLineSeries = new FastLine();
                        AbstractChartSeries = FastLineSeries;
                    }
                    else
                    {
                        LineSeries = new Line();
                        AbstractChartSeries = LineSeries;
                    }
                    // The tag lets the short-name toggle and the mark handler find the data point
                    // behind a series later.
                    AbstractChartSeries.Tag = DataPointC.Value;
                    // Null values break the line instead of being drawn, which is what the null
                    // markers and NaN values below rely on.
                    AbstractChartSeries.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DoNotPaint;
                    if (ShortNames)
                    {
                        AbstractChartSeries.Title = DataPointC.Value.CaptionAutoShort;
                    }
                    else // Long name
                    {
                        AbstractChartSeries.Title = DataPointC.Value.CaptionAutoLong;
                    }
                    if (LineSeries != null)
                    {
                        LineSeries.OutLine.Visible = false;
                    }
                    AbstractChartSeries.LinePen.Width = 2;

                    // Chart.Series.Count counts only series already added, and empty series are
                    // never added, so colours follow the added series and not the data point's
                    // position. Example: with 12 series added, the next one gets 12 % 10 = 2,
                    // blue.
                    switch (Chart.Series.Count % 10)
                    {
                        case 0: AbstractChartSeries.Color = Color.Red; break;
                        case 1: AbstractChartSeries.Color = Color.Green; break;
                        case 2: AbstractChartSeries.Color = Color.Blue; break;
                        case 3: AbstractChartSeries.Color = Color.DarkGray; break;
                        case 4: AbstractChartSeries.Color = Color.Gold; break;
                        case 5: AbstractChartSeries.Color = Color.Orange; break;
                        case 6: AbstractChartSeries.Color = Color.Fuchsia; break;
                        case 7: AbstractChartSeries.Color = Color.YellowGreen; break;
                        case 8: AbstractChartSeries.Color = Color.CornflowerBlue; break;
                        case 9: AbstractChartSeries.Color = Color.BlueViolet; break;
                    }
                    // Pen style and pointer shape change every ten series, so the 13th series
                    // (count 12, 12 / 10 = 1) is drawn blue and dotted with circle pointers; at
                    // 100 or more series no case matches and the defaults stay.
                    if (m_ViewMode != DataEvaluationChartViewMode.Fast)
                    {
                        switch (Chart.Series.Count / 10)
                        {
                            case 0: AbstractChartSeries.LinePen.Style = DashStyle.Solid; break;
                            case 1: AbstractChartSeries.LinePen.Style = DashStyle.Dot; break;
                            case 2: AbstractChartSeries.LinePen.Style = DashStyle.Dash; break;
                            case 3: AbstractChartSeries.LinePen.Style = DashStyle.DashDot; break;
                            case 4: AbstractChartSeries.LinePen.Style = DashStyle.DashDotDot; break;
                            case 5: AbstractChartSeries.LinePen.Style = DashStyle.Solid; break;
                            case 6: AbstractChartSeries.LinePen.Style = DashStyle.Dot; break;
                            case 7: AbstractChartSeries.LinePen.Style = DashStyle.Dash; break;
                            case 8: AbstractChartSeries.LinePen.Style = DashStyle.DashDot; break;
                            case 9: AbstractChartSeries.LinePen.Style = DashStyle.DashDotDot; break;
                        }
                    }
                    if (LineSeries != null)
                    {
                        switch (Chart.Series.Count / 10)
                        {
                            case 0: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle; break;
                            case 1: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle; break;
                            case 2: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Triangle; break;
                            case 3: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.DownTriangle; break;
                            case 4: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond; break;
                            case 5: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle; break;
                            case 6: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle; break;
                            case 7: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Triangle; break;
                            case 8: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.DownTriangle; break;
                            case 9: LineSeries.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond; break;
                        }
                    }
                    // Stairs is applied to both series types because it exists on both, while
                    // pointers exist only on Line.
                    if (FastLineSeries != null)
                    {
                        FastLineSeries.Stairs = StairsMode;
                    }
                    if (LineSeries != null)
                    {
                        LineSeries.Stairs = StairsMode;
                        LineSeries.Pointer.Visible = PointsVisible;
                        LineSeries.Pointer.HorizSize = 3;
                        LineSeries.Pointer.VertSize = 3; 
                    }

                    // Timestamps without a value for this data point add no point, so the line
                    // joins its neighbours across the gap; only null points break it.
                    foreach (KeyValuePair<DateTime, MxDataSetTimestampInfo> KeyValuePairTimestamp in m_ParentViewBase.DataEval.TimestampsInDataRange)
                    {
                        MxDataSetTimestampInfo DatasetInfo = KeyValuePairTimestamp.Value;
                        // The null point one millisecond before the timestamp ends the previous
                        // line segment, so the data before and after the change are not joined.
                        if (DatasetInfo.IsFirstTimestampAfterNewHeader) 
                        {
                            // For an actual logfile, when the active measurement setup changes, 
                            // we need to indicate that by using a null value as the last value of the line
                            // It means values are missing for this part of the timescale
                            AbstractChartSeries.Add(KeyValuePairTimestamp.Key.AddMilliseconds(-1), null); // Set 1 ms before the timestamp
                        }

                        if (DataPointC.Value.DataType == MxDataPointType.Float || DataPointC.Value.DataType == MxDataPointType.Double)
                        {
                            double OutDoubleValue;
                            if (DataPointC.Value.ValuesDouble.TryGetValue(KeyValuePairTimestamp.Key, out OutDoubleValue))
                            {
                                // NaN is stored as a null point, which with DoNotPaint leaves a
                                // gap in the line.
                                if (double.IsNaN(OutDoubleValue))
                                {
                                    AbstractChartSeries.Add(KeyValuePairTimestamp.Key, null);
                                }
                                else 
                                {
                                    AbstractChartSeries.Add(KeyValuePairTimestamp.Key, OutDoubleValue);
                                }
                            }
                        }
                        else if (DataPointC.Value.DataType == MxDataPointType.Hex)
                        {
                            UInt32 OutValueHex;
                            if (DataPointC.Value.ValuesHex.TryGetValue(KeyValuePairTimestamp.Key, out OutValueHex))
                            {
                                AbstractChartSeries.Add(KeyValuePairTimestamp.Key, OutValueHex);
                            }
                        }
                        else if (DataPointC.Value.DataType == MxDataPointType.String)
                        {
                            // String data points are plotted through their integer codes;
                            // ChartSeries_GetSeriesMark turns the codes back into text for the
                            // marks.
                            int OutIntValue;
                            if (DataPointC.Value.ValuesStringValues.TryGetValue(KeyValuePairTimestamp.Key, out OutIntValue))
                            {
                                AbstractChartSeries.Add(KeyValuePairTimestamp.Key, OutIntValue);
                            }
                        }
                    }
                    // A data point with no value in the range gets no series at all, so it does
                    // not appear in the legend and uses up no colour.
                    if (AbstractChartSeries.XValues.Count > 0)
                    {
                        if (DataPointC.Value.DataType == MxDataPointType.String)
                        {
                            // In Fast mode no marks are shown on string series.
                            if (m_ViewMode == DataEvaluationChartViewMode.Fast) 
                            {
                            
                            } 
                            else 
                            {
                                // In Fast-Mode keine Beschriftungen auf der Kurve anzeigen
                                AbstractChartSeries.Marks.Visible = true;
                                // The handler is attached to each new series; the series are
                                // recreated on every rebuild, so handlers do not pile up on one
                                // series.
                                AbstractChartSeries.GetSeriesMark += new Series.GetSeriesMarkEventHandler(this.ChartSeries_GetSeriesMark);
                            }
                            
                        }
                        Chart.Series.Add(AbstractChartSeries);
                    }
                }

                // Legend scrolling is switched on only above five series.
                if (Chart.Series.Count > 5)
                {
                    m_ChartTool_LegendScrollBar.Active = true;
                }
                else
                {
                    m_ChartTool_LegendScrollBar.Active = false;
                }

                
                this.Chart.ResumeLayout(true);

            }
            catch (Exception ex)
            {
                // Series added before the failure stay on the chart; resuming the layout here
                // keeps the chart responsive after an error.
                GlobalData.I.ShowError(this, ex);
                this.Chart.ResumeLayout(true); // falls ein Fehler auftritt, darf die Chart nicht im Sperrzustand bleiben

            }
        }

        /// <summary>
        /// With ShowTitle set, the header lists the file name of each logfile, one per line; two
        /// logfiles give "a.log\nb.log". With it cleared, the header is emptied and hidden.
        /// </summary>
        public void UpdateChartTitle(bool ShowTitle)
        {
            Chart.Header.Text = "";
            Chart.Header.Visible = ShowTitle;
            if (ShowTitle)
            {
                foreach (KeyValuePair<int, MxLogfile> LogfileC in m_ParentViewBase.DataEval.Logfiles)
                {
                    // The newline goes only between names, so there is none before the first or
                    // after the last.
                    if (Chart.Header.Text != "")
                    {
                        Chart.Header.Text = Chart.Header.Text + "\n";
                    }
                    Chart.Header.Text = Chart.Header.Text + FileUtils.FileUtilities.GetFileName(LogfileC.Value.LogfileName);
                }
            }
        }

        /// <summary>
        /// Rebuilds the series and the title from the current toggle states and records when this
        /// happened for UpdateViewIfNeeded.
        /// </summary>
        public void UpdateView()
        {
            // The button is disabled while the rebuild runs and enabled again afterwards, even
            // when an exception was reported.
            BarButtonUpdate.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                UpdateChart(BarButtonStairsMode.Down, BarButtonPointsVisible.Down, BarButtonShortDataPointNames.Down);
                UpdateChartTitle(BarButtonShowTitle.Down);
                // UpdateChart reports and absorbs its own exceptions, so this timestamp is
                // normally recorded even when the rebuild stopped partway.
                this.m_LastUpdateTimestamp = System.DateTime.Now;
            }
            catch(Exception ex)
            {
                GlobalData.I.ShowError(this, ex);
            }
            Cursor.Current = Cursors.Default;
            BarButtonUpdate.Enabled = true;
        }

        /// <summary>
        /// Rebuilds at most once, as soon as one of three checks finds a change newer than the last
        /// update: the data point collection, the data range, then each data point in turn.
        /// </summary>
        public void UpdateViewIfNeeded()
        {
            // With no data points there is nothing to compare with, and the last chart stays as it
            // is.
            if (m_ParentViewBase.DataPoints == null) return; // darf nicht aktualisiert werden wenn die Datenpunkte gerade leer sind

            if (m_ParentViewBase.DataPoints.LastModifiedTimestamp > m_LastUpdateTimestamp)
            {
                UpdateView();
                return;
            }
            if (m_ParentViewBase.DataEval.DataRangeLastModifiedTimestamp > m_LastUpdateTimestamp)
            {
                UpdateView();
                return;
            }
            foreach (KeyValuePair<int, MxDataPoint> DataC in m_ParentViewBase.DataPoints.DataPointCollection)
            {
                if (DataC.Value.LastModifiedTimestamp > m_LastUpdateTimestamp)
                {
                    UpdateView();
                    return;
                }
            }
        }

        private void BarButtonUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Only hides the series; the legend check boxes can show them again, and the next rebuild
        /// creates them visible.
        /// </summary>
        private void BarButtonDeselectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (Series Series in Chart.Series)
            {
                Series.Visible = false;
            }
        }

        private void BarButtonPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            Chart.Printer.Preview();
        }

        private void BarButtonExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The export dialog offers only these three tabs.
                ExportEditorTabs[] ExportEditorTabsArray = new ExportEditorTabs[3] { ExportEditorTabs.Data, ExportEditorTabs.Format, ExportEditorTabs.Destination };
                Chart.Export.ShowExportDialog(ExportEditorTabsArray);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Applies the toggle to the existing series without a rebuild; series are matched by the
        /// exact runtime type name, so both series types UpdateChart creates are covered.
        /// </summary>
        private void BarButtonStairsMode_DownChanged(object sender, ItemClickEventArgs e)
        {
            FastLine CurrentSeries_FastLine;
            Line CurrentSeries_Line;
            foreach (Series CurrentSeries in Chart.Series)
            {
                if (CurrentSeries.GetType().Name == "FastLine")
                {
                    CurrentSeries_FastLine = (FastLine) CurrentSeries;
                    CurrentSeries_FastLine.Stairs = this.BarButtonStairsMode.Down;
                }
                else if (CurrentSeries.GetType().Name == "Line")
                {
                    CurrentSeries_Line = (Line)CurrentSeries;
                    CurrentSeries_Line.Stairs = this.BarButtonStairsMode.Down;
                }
            }

        }

        /// <summary>
        /// Only Line series have pointers to show; in Fast mode all series are FastLine and
        /// UpdateButtons keeps this button disabled.
        /// </summary>
        private void BarButtonPointsVisible_DownChanged(object sender, ItemClickEventArgs e)
        {
            Line CurrentSeries_Line;
            foreach (Series CurrentSeries in Chart.Series)
            {
                if (CurrentSeries.GetType().Name == "Line")
                {
                    CurrentSeries_Line = (Line)CurrentSeries;
                    CurrentSeries_Line.Pointer.Visible = this.BarButtonPointsVisible.Down;
                }
            }
        }


        private void BarButtonShowTitle_DownChanged(object sender, ItemClickEventArgs e)
        {
            UpdateChartTitle(BarButtonShowTitle.Down);
        }

        /// <summary>
        /// Relabels the existing series from the data point stored in each Tag, using the same
        /// captions UpdateChart picks from the toggle.
        /// </summary>
        private void BarButtonShortDataPointNames_DownChanged(object sender, ItemClickEventArgs e)
        {
            MxDataPoint DataPoint;
            foreach (Series Series in Chart.Series)
            {
                if (Series.Tag.GetType().Name == "MxDataPoint")
                {
                    DataPoint = (MxDataPoint) Series.Tag;
                    if (BarButtonShortDataPointNames.Down)
                    { 
                        Series.Title = DataPoint.CaptionAutoShort;
                    }
                    else
                    { 
                        Series.Title = DataPoint.CaptionAutoLong;
                    }
                }
            }
        }
         
        
        /// <summary>
        /// Shows a mark only where a string data point's code differs from the previous point, or
        /// where the previous point is null, so a run of equal values is labelled once. Example:
        /// codes 3, 3, 5 give marks at the first and third points only.
        /// </summary>
        private void ChartSeries_GetSeriesMark(Series S, GetSeriesMarkEventArgs e)
        {
            // For the first point the previous value is taken as -1, so the first point gets a
            // mark unless its own value is -1.
            double OldValue = -1;
            bool OldValueNull = false;
            double CurrentValue = S.YValues[e.ValueIndex]; // Der Wert kommt als Float, korrekt wäre Int
            int CurrentValue2 = 0;
            try
            {
                // Rounds the plotted double to the integer code; if the conversion fails the code
                // stays 0.
                CurrentValue2 = System.Convert.ToInt32(CurrentValue);
            }
            catch { }
            string OutString = ""; 

            if (e.ValueIndex > 0)
            {
                OldValue = S.YValues[e.ValueIndex - 1];
                OldValueNull = S.IsNull(e.ValueIndex - 1);
            }

            e.MarkText = "";
            if (CurrentValue != OldValue || OldValueNull == true) 
            {
                if (S.Tag != null) 
                { 
                    if (S.Tag.GetType().Name == "MxDataPoint")
                    {
                        MxDataPoint DataPoint = (MxDataPoint)S.Tag;
                        // A code that has no text in ValuesStringKeysInt leaves the mark empty.
                        if (DataPoint.ValuesStringKeysInt.TryGetValue(CurrentValue2, out OutString))
                        {
                            e.MarkText = OutString;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the bottom-axis date format from the visible range each time the axes are drawn,
        /// so zooming in or out switches between whole seconds and milliseconds.
        /// </summary>
        private void Chart_BeforeDrawAxes(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            Steema.TeeChart.Axis XAxis = Chart.Axes.Bottom;
            if (XAxis.IsDateTime)
            {
                double Unformatiert = (XAxis.Maximum - XAxis.Minimum);
                // The axis range is in days, so days times 86400000 gives milliseconds; a range of
                // 0.0001 days is 8640 ms, below 10000, and shows milliseconds.
                long Unformatiert_ms = (long)(Unformatiert * 24*60*60*1000);
                if (Unformatiert_ms < 10000)
                {
                    // Hier kann nur bis auf Millisekunden genau aufgelöst werden
                      Chart.Axes.Bottom.Labels.DateTimeFormat = "dd.MM.yyyy HH:mm:ss.fff";
                }
                else
                {
                    Chart.Axes.Bottom.Labels.DateTimeFormat = "dd.MM.yyyy HH:mm:ss";
                }
            }
        }

        /// <summary>
        /// Entry 0 selects Default and entry 1 selects Fast. The chart is rebuilt, and the choice
        /// marked as made by the user, only when the mode really changes.
        /// </summary>
        private void BarButtonViewMode_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            bool ValueChanged = false;
            if(e.Index == 0)
            {
                if (m_ViewMode != DataEvaluationChartViewMode.Default)
                {
                    ValueChanged = true;
                }
                m_ViewMode = DataEvaluationChartViewMode.Default;
            }
            else if(e.Index == 1)
            {
                if (m_ViewMode != DataEvaluationChartViewMode.Fast)
                {
                    ValueChanged = true;
                }
                m_ViewMode = DataEvaluationChartViewMode.Fast;
            }
            // Runs even when the mode is unchanged, so caption and checked entry are shown again.
            UpdateButtons();

            if (ValueChanged == true)
            {
                m_ViewModeModifiedByUser = true;
                // Only the series are rebuilt here; the title and the last-update timestamp are
                // left as they were.
                UpdateChart(BarButtonStairsMode.Down, BarButtonPointsVisible.Down, BarButtonShortDataPointNames.Down);
            }
        }

        /// <summary>
        /// Keeps the view-mode caption, its checked entry and the points button in line with
        /// m_ViewMode.
        /// </summary>
        private void UpdateButtons()
        {
            if (m_ViewMode == DataEvaluationChartViewMode.Default)
            {
                BarButtonViewMode.Caption = m_BarButtonViewMode_Caption + ": " + m_BarButtonViewMode_ItemDefault_Caption;
                BarButtonViewMode.ItemIndex = 0;
                BarButtonPointsVisible.Enabled = true;
            }
            if(m_ViewMode == DataEvaluationChartViewMode.Fast)
            {
                BarButtonViewMode.Caption = m_BarButtonViewMode_Caption + ": " + m_BarButtonViewMode_ItemFast_Caption;
                BarButtonViewMode.ItemIndex = 1;
                // In Fast mode FastLine series have no pointers, so the button is disabled and
                // released; switching back to Default enables it again but leaves it released.
                BarButtonPointsVisible.Enabled = false;
                BarButtonPointsVisible.Down = false;
            }
        }

        /// <summary>
        /// Overrides the 45 degrees set for the bottom-axis labels in the designer.
        /// </summary>
        public void SetBottomAxisLabelAngel(int Angle)
        {
            this.Chart.Axes.Bottom.Labels.Angle = Angle;
        }
    }

}
