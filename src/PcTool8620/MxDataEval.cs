/*
 * Holds the data of one evaluation session. AddLogfile lets each MxLogfile.Load merge its columns
 * into the shared DataPoints set and its dataset timestamps into Timestamps.
 * UpdateTimestampsInDataRange then copies the timestamps inside the start/end range into
 * TimestampsInDataRange. That list is rebuilt only by UpdateTimestampsInDataRange, called from
 * AddLogfile and DataRangeModified, so setting DataRangeStart or DataRangeEnd alone changes
 * nothing until DataRangeModified runs. The quick views show the whole DataPoints set. Templates
 * save the custom views' data point selections to XML and restore them by matching identifiers
 * against the currently loaded points.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace PcTool8620
{
  public class MxDataEval : MxBase
  {
    private MxLogfileCollection m_Logfiles;
    private MxDataPoints m_DataPoints;
    /// <summary>
    /// Every distinct dataset timestamp from all loaded logfiles, sorted ascending; MxLogfile.Load
    /// adds each key once, so a time present in two logfiles appears here only once.
    /// </summary>
    public SortedList<DateTime, MxDataSetTimestampInfo> m_Timestamps;
    public SortedList<DateTime, MxDataSetTimestampInfo> m_TimestampsInDataRange;  // Filled by MxDataEval.UpdateTimestampsInDataRange()

    // DataValuePresent Watchdog
    private bool m_DataValuePresentWatchdog_AtLeastOnValueSkipped;
    /// <summary>
    /// Timestamps at which a logfile line supplied a value for a data point that already had one at
    /// that time; DataValuePresentWatchdog_AddDateTime keeps each timestamp only once.
    /// </summary>
    private List<DateTime> m_DataValuePresentWatchdog_DateTimeItems;

    // View data
    private MxDataEvalViewTable m_QuickViewTable;
    private MxDataEvalViewChart m_QuickViewChart;
    private MxDataEvalViewTableCollection m_CustomViewTables;
    private MxDataEvalViewChartCollection m_CustomViewCharts;

    // Data Range
    private DateTime m_DataRangeStart;
    private DateTime m_DataRangeEnd;
    private DateTime m_DataRangeLastModifiedTimestamp;
   
    
    public MxDataEval()
    {
      m_Logfiles = new MxLogfileCollection();
      m_DataPoints = new MxDataPoints();
      m_Timestamps = new SortedList<DateTime, MxDataSetTimestampInfo>();
      m_TimestampsInDataRange = new SortedList<DateTime, MxDataSetTimestampInfo>();
      m_DataValuePresentWatchdog_DateTimeItems = new List<DateTime>();
      // Both quick views share the overall m_DataPoints object, so they list every loaded data
      // point and are emptied together with it by Clear.
      m_QuickViewTable = new MxDataEvalViewTable(this);
      m_QuickViewTable.DataPoints = m_DataPoints;
      m_QuickViewChart = new MxDataEvalViewChart(this);
      m_QuickViewChart.DataPoints = m_DataPoints;
      m_CustomViewTables = new MxDataEvalViewTableCollection();
      m_CustomViewTables.Add(new MxDataEvalViewTable(this));  // Table 1 is always there
      m_CustomViewCharts = new MxDataEvalViewChartCollection();
      // MinValue and MaxValue mean no range restriction; IsDataRangeSet treats any other bound as
      // a set range.
      m_DataRangeStart = DateTime.MinValue;
      m_DataRangeEnd = DateTime.MaxValue;
      m_DataRangeLastModifiedTimestamp = DateTime.Now;
    }

    public MxLogfileCollection Logfiles { get { return m_Logfiles; } }
    public MxDataPoints DataPoints { get { return m_DataPoints; } }
    public SortedList<DateTime, MxDataSetTimestampInfo> Timestamps { get { return m_Timestamps; } }
    public SortedList<DateTime, MxDataSetTimestampInfo> TimestampsInDataRange { get { return m_TimestampsInDataRange; } }


    // DataValuePresent Watchdog

    public void ResetDataValuePresentWatchdog()
    {
      // Clears the flag and the collected timestamps, so the next report covers only what is added
      // afterwards.
      m_DataValuePresentWatchdog_AtLeastOnValueSkipped = false;
      m_DataValuePresentWatchdog_DateTimeItems.Clear();
    }

    public bool DataValuePresentWatchdog_AtLeastOnValueSkipped { get { return m_DataValuePresentWatchdog_AtLeastOnValueSkipped; } set { m_DataValuePresentWatchdog_AtLeastOnValueSkipped = value; } }
    /// <summary>
    /// Called from MxLogfile.Load when a data point already holds a value at DT and the new value
    /// is dropped. The flag is raised only when DT is new to the list.
    /// </summary>
    public void DataValuePresentWatchdog_AddDateTime(DateTime DT)
    {
      if (!m_DataValuePresentWatchdog_DateTimeItems.Contains(DT))
      {
        m_DataValuePresentWatchdog_DateTimeItems.Add(DT);
        m_DataValuePresentWatchdog_AtLeastOnValueSkipped = true;
      }
    }

    /// <summary>
    /// Builds one line per collected timestamp in the order the timestamps were added, with a tab
    /// between date and time and a CRLF at the end.
    /// </summary>
    public string DataValuePresentWatchdog_GetDateTimeItemsString()
    {
      string DateTimeStr = "";
      int DateTimeCount = 0;
      foreach (DateTime DT in m_DataValuePresentWatchdog_DateTimeItems) 
      {
        DateTimeStr = DateTimeStr + DT.ToString("yyyy-MM-dd\tHH:mm:ss") + "\r\n";
        DateTimeCount += 1;
        // With 150 collected items the loop stops after the 100th line and appends "...". With
        // exactly 100 items all lines are written and no "..." follows, because Count is not above
        // 100.
        if ((DateTimeCount >= 100) && (m_DataValuePresentWatchdog_DateTimeItems.Count > 100))
        {
          DateTimeStr += "...";
          break;
        }
      }  // foreach (DateTime...
      return DateTimeStr;
    }


    // Data for the views

    public MxDataEvalViewTable QuickViewTable {   get {  return m_QuickViewTable;  }   }
    public MxDataEvalViewChart QuickViewChart {   get {  return m_QuickViewChart;  }   }
    public MxDataEvalViewTableCollection CustomViewTables
    {
      get { return m_CustomViewTables; }
    }
    public MxDataEvalViewChartCollection CustomViewCharts
    {
      get
      {
        return m_CustomViewCharts;
      }
    }


    // Data Range

    public DateTime DataRangeStart
    {
      get { return m_DataRangeStart; }
      set
      {
        m_DataRangeStart = value;
      }
    }

    public DateTime DataRangeEnd
    {
      get { return m_DataRangeEnd; }
      set
      {
        m_DataRangeEnd = value;
      }
    }

    public DateTime DataRangeLastModifiedTimestamp { get { return m_DataRangeLastModifiedTimestamp; } }


    // Methods

    public void Clear()
    {
      // Empties the loaded data but keeps the view objects: custom charts remain, and only the
      // data point selections of table 1 and of each chart are cleared.
      m_Logfiles.Clear();
      m_DataPoints.Clear();
      m_Timestamps.Clear();
      m_TimestampsInDataRange.Clear();
      // Only the first custom table is cleared, relying on the constructor having added it.
      m_CustomViewTables[0].DataPoints.Clear();
      foreach (MxDataEvalViewChart ViewChart in m_CustomViewCharts)
      {
        ViewChart.DataPoints.Clear();
      }
    }

    /// <summary>
    /// Rejects a name that is already loaded, then reads the file, which merges its data points
    /// into DataPoints and its timestamps into Timestamps. Only then is the logfile registered and
    /// the in-range list refreshed.
    /// </summary>
    public void AddLogfile(string LogfileName)
    {
      // Names are compared as exact, case-sensitive strings, so two spellings of one path count as
      // different logfiles.
      if (ExistsLogfile(LogfileName))
      {
        throw new Exception(GlobalData.I.LngS("Error_DataEval_LogfileAlreadyAdded", LogfileName));
      }
      MxLogfile Logfile = new MxLogfile(this, LogfileName);
      // If Load throws, the logfile is not registered, but data points and timestamps merged
      // before the failure stay in the shared collections.
      Logfile.Load();
      m_Logfiles.Add(Logfile.ObjectId, Logfile);
      // New timestamps may fall inside the current range, so the filtered list is rebuilt after
      // every load.
      UpdateTimestampsInDataRange();
    }

    public bool ExistsLogfile(string LogfileName)
    {
      foreach (KeyValuePair<int, MxLogfile> pair in m_Logfiles)
      {
        if (pair.Value.LogfileName == LogfileName) return true;
      }
      return false;
    }

    public void DataRangeModified()
    {
      m_DataRangeLastModifiedTimestamp = DateTime.Now;
      
      // DataRangeModified() is normally called if the user dragged the left or right markers of
      // the value bar. We must now construct the array TimestampsInDataRange from the timestamps
      // which are in the range.
      UpdateTimestampsInDataRange();
    }

    public void UpdateTimestampsInDataRange()
    {
      m_TimestampsInDataRange.Clear();  // Clear, but construct...
      foreach (KeyValuePair<DateTime, MxDataSetTimestampInfo> pair in m_Timestamps)
      {
        // Both bounds are inclusive: with a start of 10:00:00 and an end of 10:05:00, datasets at
        // exactly 10:00:00 and 10:05:00 are kept. Each call makes one pass over all timestamps.
        if (pair.Key >= m_DataRangeStart && pair.Key <= m_DataRangeEnd)  // ...according dataset timestamp is inside the range.
        {
          m_TimestampsInDataRange.Add(pair.Key, pair.Value);
        }
      }
    }

    /// <summary>
    /// Counts distinct dataset timestamps inside the range, not values, and is current only after
    /// UpdateTimestampsInDataRange has run.
    /// </summary>
    public int GetDataRangeDatasetCount()
    {
      return m_TimestampsInDataRange.Count;
    }

    /// <summary>
    /// Uses the same inclusive bounds as UpdateTimestampsInDataRange, so it agrees with membership
    /// in TimestampsInDataRange.
    /// </summary>
    public bool IsInDataRange(DateTime Timestamp)
    {
      if (Timestamp >= m_DataRangeStart && Timestamp <= m_DataRangeEnd)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public bool IsDataRangeSet()
    {
      if (m_DataRangeStart != DateTime.MinValue || m_DataRangeEnd != DateTime.MaxValue)
      {
        return true;
      }
      else
      {
        return false;
      }
    }


    // Custom View Charts

    public MxDataEvalViewChart AddNewCustomViewChart()
    {
      MxDataEvalViewChart Chart = new MxDataEvalViewChart(this);
      m_CustomViewCharts.Add(Chart);
      return Chart;
    }

    /// <summary>
    /// An Index not below Count is ignored. If the chart has a tab page, that page is taken out of
    /// its TabControl before the chart leaves the collection.
    /// </summary>
    public void RemoveCustomViewChart(int Index)
    {
      if (m_CustomViewCharts.Count > Index)
      {
        if (m_CustomViewCharts[Index].ParentTabPage != null)
        {
          m_CustomViewCharts[Index].ParentTabPage.TabControl.TabPages.Remove(m_CustomViewCharts[Index].ParentTabPage);
        }
        m_CustomViewCharts.RemoveAt(Index);
      }
    }

    public void RemoveAllCustomViewCharts()
    {
      // Removes from the last index down, so earlier indices stay valid while the collection
      // shrinks.
      for (int i = m_CustomViewCharts.Count; i > 0; i--)
      {
        RemoveCustomViewChart(i-1);
      }
    }

    /// <summary>
    /// Numbers charts from 1 in collection order. The counter also advances for charts without a
    /// tab page, so captions keep matching chart positions.
    /// </summary>
    public void UpdateCustomViewChartCaptions()
    {
      int i = 0;
      foreach (MxDataEvalViewChart Chart in m_CustomViewCharts)
      {
        i += 1;
        if (Chart.ParentTabPage != null)
        {
          Chart.ParentTabPage.Text = GlobalData.I.LngS("DataEval_Designer_HeaderCaptionChart") + " " + i.ToString();
        }
      }
    }


    // Template load/save

    public void SaveTemplate(string Filename)
    {
      try
      {
        // Writes MxDataEvaluationTemplate/CustomView with a Tables and a Charts element. Each
        // Table or Chart carries a 1-based Index and a DataPoints list, which is the layout
        // LoadTemplate reads back.
        XmlDocument Doc = new XmlDocument();
        XmlNode RootNode = Doc.CreateElement("MxDataEvaluationTemplate");
        Doc.AppendChild(RootNode);
        SetXmlAttribute(Doc, RootNode, "Version", "A.00");

        XmlNode CustomViewNode = Doc.CreateElement("CustomView");
        RootNode.AppendChild(CustomViewNode);

        XmlNode TablesNode = Doc.CreateElement("Tables");
        CustomViewNode.AppendChild(TablesNode);
        int TableIndex = 0;
        foreach (MxDataEvalViewTable Table in m_CustomViewTables)
        {
          TableIndex += 1;
          XmlNode TableNode = Doc.CreateElement("Table");
          TablesNode.AppendChild(TableNode);
          SetXmlAttribute(Doc, TableNode, "Index", TableIndex.ToString());
          SaveDataPoints(Doc, TableNode, Table.DataPoints);
        }

        XmlNode ChartsNode = Doc.CreateElement("Charts");
        CustomViewNode.AppendChild(ChartsNode);
        int ChartIndex = 0;
        foreach (MxDataEvalViewChart ViewChart in m_CustomViewCharts)
        {
          ChartIndex += 1;
          XmlNode ChartNode = Doc.CreateElement("Chart");
          ChartsNode.AppendChild(ChartNode);
          SetXmlAttribute(Doc, ChartNode, "Index", ChartIndex.ToString());
          SaveDataPoints(Doc, ChartNode, ViewChart.DataPoints);
        }

        Doc.Save(Filename);
      }
      catch (Exception e)
      {
        // Any failure, including one from Doc.Save, is rethrown under one localized message with
        // the cause as inner exception.
        throw new Exception(GlobalData.I.LngS("Error_DataEval_SaveTemplateCommonError"), e);
      }
    }



    /// <summary>
    /// Writes the same seven fields that make up MxDataPoint.IdentInfo, so LoadDataPoints can
    /// rebuild the identifier and match the point against freshly loaded data.
    /// </summary>
    private void SaveDataPoints(XmlDocument Doc, XmlNode ParentNode, MxDataPoints DataPoints)
    {
      try
      {
        XmlNode DataPointsNode = Doc.CreateElement("DataPoints");
        ParentNode.AppendChild(DataPointsNode);
        foreach (KeyValuePair<int, MxDataPoint> pair in DataPoints.DataPointCollection)
        {
          XmlNode DataPointNode = Doc.CreateElement("DataPoint");
          DataPointsNode.AppendChild(DataPointNode);
          SetXmlAttribute(Doc, DataPointNode, "ModuleName", pair.Value.ModuleName);
          SetXmlAttribute(Doc, DataPointNode, "ModuleType", pair.Value.ModuleType);
          SetXmlAttribute(Doc, DataPointNode, "ParamIndex", pair.Value.ParamIndex);
          SetXmlAttribute(Doc, DataPointNode, "DataType", pair.Value.DataTypeStr);
          SetXmlAttribute(Doc, DataPointNode, "VarName", pair.Value.VarName);
          SetXmlAttribute(Doc, DataPointNode, "ConnectedIOName", pair.Value.ConnectedIOName);
          SetXmlAttribute(Doc, DataPointNode, "Unit", pair.Value.Unit);
        }
      }
      catch (Exception e)
      {
        throw new Exception(GlobalData.I.LngS("Error_DataEval_SaveTemplateDataPointsError"), e);
      }
    }



    /// <summary>
    /// Replaces the current custom view selections: every custom table's points are cleared and
    /// every custom chart is removed before the file is read. If reading fails after this step, the
    /// views stay emptied.
    /// </summary>
    public void LoadTemplate(string Filename)
    {
      try
      {
        foreach (MxDataEvalViewTable Table in m_CustomViewTables)
        {
          Table.DataPoints.Clear();
        }
        RemoveAllCustomViewCharts();

        XmlDocument Doc = new XmlDocument();
        // A null resolver stops XmlDocument from fetching external DTDs or entities referenced by
        // the file.
        Doc.XmlResolver = null;
        Doc.Load(Filename);

        XmlNode DocRoot = Doc.DocumentElement;
        if (DocRoot.Name == "MxDataEvaluationTemplate")
        {
          // Okay
        }
        else
        {
          throw new Exception(GlobalData.I.LngS("Error_XML_DocumentRootNotFound", "MxDataEvaluationTemplate"));
        }

        // CustomView
        XmlNode CustomViewNode = DocRoot["CustomView"];
        // CustomView is required, while the Tables and Charts elements below it are optional.
        if (CustomViewNode == null) throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "CustomView"));
        
        // CustomView/Tables
        XmlNode TablesNode = CustomViewNode["Tables"];
        // If node is not found, the configuration is simply not overwritten.
        if (TablesNode != null)
        {
          foreach (XmlNode TableNode in TablesNode.ChildNodes)
          {
            if (TableNode.NodeType == XmlNodeType.Element && TableNode.Name == "Table")
            {
              string TableIndex = GetMandatoryXmlAttribute(TableNode, "Index");
              // Only the table with Index 1 is loaded, matching the single custom table the
              // constructor creates; other Table elements are skipped.
              if (TableIndex == "1")
              {
                LoadDataPoints(Doc, TableNode, m_CustomViewTables[0].DataPoints);
              }
            }
          }
        }

        // CustomView/Charts
        XmlNode ChartsNode = CustomViewNode["Charts"];
        // If node is not found, the configuration is simply not overwritten.
        if (ChartsNode != null)
        {
          foreach (XmlNode ChartNode in ChartsNode.ChildNodes)
          {
            if (ChartNode.NodeType == XmlNodeType.Element && ChartNode.Name == "Chart")
            {
              string ChartIndex = GetMandatoryXmlAttribute(ChartNode, "Index");            
              // Each Chart element creates a new chart in document order; the Index value is read
              // but does not choose the chart's position.
              MxDataEvalViewChart NewChart = AddNewCustomViewChart();  
              LoadDataPoints(Doc, ChartNode, NewChart.DataPoints);              
            }
          }
        }


      }
      catch (Exception e)
      {
        throw new Exception(GlobalData.I.LngS("Error_DataEval_LoadTemplateCommonError"), e);
      }
    }



    /// <summary>
    /// Adds to DataPoints only those template entries that match a data point in the overall set;
    /// entries from logfiles that are not loaded are dropped without error. A missing DataPoints
    /// element leaves the target empty.
    /// </summary>
    private void LoadDataPoints(XmlDocument Doc, XmlNode ParentNode, MxDataPoints DataPoints)
    {
      try
      {
        XmlNode DataPointsNode = ParentNode["DataPoints"];
        if (DataPointsNode==null) return;  // DataPoints does not exist
        foreach (XmlNode DataPointNode in DataPointsNode.ChildNodes)
        {
          if (DataPointNode.NodeType == XmlNodeType.Element && DataPointNode.Name == "DataPoint")
          {
            string ModuleName = GetOptionalXmlAttribute(DataPointNode, "ModuleName", "");
            string ModuleType = GetOptionalXmlAttribute(DataPointNode, "ModuleType", "");
            string ParamIndex = GetOptionalXmlAttribute(DataPointNode, "ParamIndex", "");
            string DataType = GetOptionalXmlAttribute(DataPointNode, "DataType", "");
            string VarName = GetOptionalXmlAttribute(DataPointNode, "VarName", "");
            string ConnectedIOName = GetOptionalXmlAttribute(DataPointNode, "ConnectedIOName", "");
            string Unit = GetOptionalXmlAttribute(DataPointNode, "Unit", "");

            // Field order and underscore separators must match MxDataPoint.SetProperties. For
            // example, ModuleName M1, ModuleType T, ParamIndex 3, DataType fl, VarName Temp, no
            // connected IO and Unit C give M1_T_3_fl_Temp__C.
            string Ident = ModuleName + "_" + ModuleType + "_" + ParamIndex + "_" + DataType + "_" + VarName + "_" + ConnectedIOName + "_" + Unit;
            MxDataPoint DataPoint = m_DataPoints.GetDataPointByIdentInfo(Ident);
            // Two template entries that resolve to the same data point make AddDataPoint throw,
            // which aborts the whole template load.
            if (DataPoint != null)
            {
              // The template contains a variable which is now in the overall data set.
              DataPoints.AddDataPoint(DataPoint);
            }
          }  // if (...)
        } // foreach
      }
      catch (Exception e)
      {
        throw new Exception(GlobalData.I.LngS("Error_DataEval_LoadTemplateDataPointsError"), e);
      }
    }

  }
}
