/*
 * Fills a tree list with one row per timestamp in the data range and one column per data point,
 * after the fixed date and time columns. UpdateViewIfNeeded compares the modification timestamps
 * of the collection, the data range and each data point against m_LastUpdateTimestamp, and calls
 * UpdateView only when one is newer. UpdateView rebuilds the whole table through UpdateTable,
 * using the state of the short-names button for the captions. GetValueText picks the value store
 * that matches each data point's type. Both bar buttons also call UpdateView directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PcTool8620
{
    /// <summary>
    /// Table view of a data evaluation: one row per dataset timestamp in the data range and one
    /// column per data point of the view.
    /// </summary>
    public partial class FormDataEvaluationTable : FormDataEvaluationBase
    {
        public FormDataEvaluationTable(MxDataEvalViewTable Parent)
            : base(Parent)
        {
            InitializeComponent();
            GlobalData.I.L.A.UpdateForm(this);
            // This runs after InitializeComponent, so the form and bar items it works on already
            // exist.
            GlobalData.I.L.A.UpdateBarManager(this, this.BarManager);
        }

        public void UpdateTable(bool ShortNames)
        {
            // The date and time columns come from the designer and stay; the data point columns
            // after them are rebuilt.
            TreeListData.ClearNodes();
            // Columns are removed from the end so that indices 0 and 1 stay; with 5 columns,
            // indices 4, 3 and 2 go.
            while (TreeListData.Columns.Count > 2)
            {
                TreeListData.Columns.RemoveAt(TreeListData.Columns.Count - 1);
            }
            // The return comes before BeginUpdate, so no EndUpdate is left owed, and the table
            // keeps only its two empty columns.
            if (m_ParentViewBase.DataPoints == null) return;

            TreeListData.BeginUpdate();
            // This list is built in the same order as the columns, so the value for column 2 + i
            // comes from DataPoints[i].
            List<MxDataPoint> DataPoints = new List<MxDataPoint>();
            foreach (KeyValuePair<int, MxDataPoint> DataPointC in m_ParentViewBase.DataPoints.DataPointCollection)
            {
                DevExpress.XtraTreeList.Columns.TreeListColumn Col = TreeListData.Columns.Add();
                if (ShortNames)
                {
                    Col.Caption = DataPointC.Value.CaptionAutoShort;
                }
                else // Long name
                {
                    Col.Caption = DataPointC.Value.CaptionAutoLong;
                }
                Col.Visible = true;
                DataPoints.Add(DataPointC.Value);
            }

            foreach (KeyValuePair<DateTime, MxDataSetTimestampInfo> KeyValuePairTimestamp in m_ParentViewBase.DataEval.TimestampsInDataRange)
            {
                // With 3 data points a row has 5 cells: date, time, then one per point.
                object[] Cells = new object[2 + DataPoints.Count];
                Cells[0] = KeyValuePairTimestamp.Key.ToString("yyyy-MM-dd");
                // FFF drops trailing zeros of the fraction, so 12:30:05.500 shows as "12:30:05.5".
                Cells[1] = KeyValuePairTimestamp.Key.ToString("HH:mm:ss.FFF");
                for (int i = 0; i < DataPoints.Count; i++)
                {
                    Cells[2 + i] = GetValueText(DataPoints[i], KeyValuePairTimestamp.Key);
                }
                TreeListData.AppendNode(Cells, null);
            }
            TreeListData.EndUpdate();

            for (int i = 0; i < TreeListData.Columns.Count; i++)
            {
                // Widths are fitted after EndUpdate, when every row is already in place.
                TreeListData.Columns[i].BestFit();
            }
        }

        /// <summary>
        /// The value of a data point at a timestamp as shown in the table: empty where the point
        /// has no value, "nA" where the log file had none.
        /// </summary>
        private string GetValueText(MxDataPoint DataPoint, DateTime Timestamp)
        {
            // Float and Double points share the ValuesDouble store.
            if (DataPoint.DataType == MxDataPointType.Float || DataPoint.DataType == MxDataPointType.Double)
            {
                double OutDoubleValue;
                if (DataPoint.ValuesDouble.TryGetValue(Timestamp, out OutDoubleValue))
                {
                    if (double.IsNaN(OutDoubleValue)) return "nA";
                    return OutDoubleValue.ToString();
                }
            }
            else if (DataPoint.DataType == MxDataPointType.Hex)
            {
                UInt32 OutValueHex;
                if (DataPoint.ValuesHex.TryGetValue(Timestamp, out OutValueHex))
                {
                    return OutValueHex.ToString("X");
                }
            }
            else if (DataPoint.DataType == MxDataPointType.String)
            {
                int OutIntValue;
                string OutString;
                // A string value is stored as an int key per timestamp, and its text is looked up
                // in a second map; a miss in either gives "".
                if (DataPoint.ValuesStringValues.TryGetValue(Timestamp, out OutIntValue) &&
                    DataPoint.ValuesStringKeysInt.TryGetValue(OutIntValue, out OutString))
                {
                    return OutString;
                }
            }
            return "";
        }

        public void UpdateView()
        {
            BarButtonUpdate.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                UpdateTable(BarButtonShortDataPointNames.Down);
                // The timestamp is set only on success, so after a failure the next
                // UpdateViewIfNeeded tries again.
                this.m_LastUpdateTimestamp = System.DateTime.Now;
            }
            catch (Exception ex)
            {
                GlobalData.I.ShowError(this, ex);
            }
            // These run after the catch as well, so an error does not leave the button disabled or
            // the wait cursor on.
            Cursor.Current = Cursors.Default;
            BarButtonUpdate.Enabled = true;
        }

        public void UpdateViewIfNeeded()
        {
            if (m_ParentViewBase.DataPoints == null) return;

            // A redraw is needed if the collection, the data range or any single data point
            // changed after the last update.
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
                // The loop stops at the first changed point, since one full redraw covers all of
                // them.
                if (DataC.Value.LastModifiedTimestamp > m_LastUpdateTimestamp)
                {
                    UpdateView();
                    return;
                }
            }
        }

        private void BarButtonUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateView();
        }

        private void BarButtonShortDataPointNames_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Toggling the button rebuilds the columns so the captions switch between short and
            // long names.
            UpdateView();
        }
    }
}
