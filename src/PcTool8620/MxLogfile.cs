/*
 * Reads tab-separated logfiles into the evaluation model. MxLogfile.Load scans the file line by
 * line. A #HEADER section must begin with a revision line. A #PROCESSDATA section begins with
 * seven description lines that define one MxDataPoint per column from the third column onward, and
 * every later line is a dataset whose first two cells give its timestamp. Data points are shared
 * through the parent MxDataEval: a column whose identifier already exists reuses that point, so
 * several logfiles merge into one series, and each parsed timestamp is added once to the parent's
 * Timestamps. MxDataPoint stores values per timestamp in a list chosen by its data type, and
 * MxDataPoints keeps a set of points keyed by object id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.IO;

namespace PcTool8620
{
    /// <summary>
    /// Marks whether a dataset timestamp came from the first data line after the seven description
    /// lines of a #PROCESSDATA section. MxLogfile.Load sets it only when that timestamp was not
    /// already known from an earlier line or logfile.
    /// </summary>
    public class MxDataSetTimestampInfo
    {
        private bool m_IsFirstTimestampAfterNewHeader;

        public MxDataSetTimestampInfo(bool IsFirstTimestampAfterNewHeader)
        {
            m_IsFirstTimestampAfterNewHeader = IsFirstTimestampAfterNewHeader;
        }

        public bool IsFirstTimestampAfterNewHeader
        {
            get
            {
                return m_IsFirstTimestampAfterNewHeader;
            }
        }
    }

    /// <summary>
    /// One logged column: its seven description fields from the logfile, the identifier and
    /// captions derived from them, and its values keyed by timestamp. Load fills the value list
    /// that matches DataType.
    /// </summary>
    public class MxDataPoint
    {
        private int m_ObjectId;
        private MxDataPointSource m_Source;
        private string m_ModuleName;
        private string m_ModuleType;
        private string m_ParamIndex;
        private string m_DataTypeStr;
        private MxDataPointType m_DataType;
        private string m_VarName;
        private string m_ConnectedIOName;
        private string m_Unit;
        /// <summary>
        /// The seven description fields joined by underscores. Load compares it to find the same
        /// column in another logfile, and templates rebuild it to find a point again.
        /// </summary>
        private string m_IdentInfo;

        private string m_CaptionAutoShort;
        private string m_CaptionAutoLong;

        public SortedList<DateTime, double> ValuesDouble;                       // is used for FloatValues and DoubleValues
        /// <summary>
        /// For string data each timestamp maps to an integer key instead of the text, and
        /// ValuesStringKeysString and ValuesStringKeysInt translate between key and text in both
        /// directions. For cells On, Off, On the keys are 0, 1, 0.
        /// </summary>
        public SortedList<DateTime, int>    ValuesStringValues;
        public Dictionary<string, int>      ValuesStringKeysString;
        public Dictionary<int, string>      ValuesStringKeysInt;
        /// <summary>
        /// Hex cells, parsed as base-16 unsigned 32-bit values.
        /// </summary>
        public SortedList<DateTime, uint>   ValuesHex;

        /// <summary>
        /// Updated by Load through UpdateModifiedTimestamp for every value it stores.
        /// </summary>
        private DateTime m_LastModifiedTimestamp;

        #region ---------- public: Constructors ----------
        public MxDataPoint(MxDataPointSource Source)
        {
            // A new id from the global counter. MxDataPoints uses it as the key, so two points
            // with equal descriptions are still distinct entries.
            m_ObjectId = GlobalData.I.GetNewObjectId();
            m_Source = Source;
            m_ModuleName = "";
            m_ModuleType = "";
            m_ParamIndex = "";
            m_DataTypeStr = "";
            m_DataType = MxDataPointType.Undefined;
            m_VarName = "";
            m_ConnectedIOName = "";
            m_Unit = "";
            m_IdentInfo = "";
            m_CaptionAutoShort = "";
            m_CaptionAutoLong = "";

            ValuesDouble = new SortedList<DateTime, double>();
            ValuesStringValues = new SortedList<DateTime, int>();
            ValuesStringKeysString = new Dictionary<string, int>();
            ValuesStringKeysInt = new Dictionary<int, string>();
            ValuesHex = new SortedList<DateTime, uint>();

            m_LastModifiedTimestamp = DateTime.Now;
        }
        #endregion

        #region ---------- public: Properties ----------
        public int ObjectId
        {
            get { return m_ObjectId; }
        }
        public MxDataPointSource Source
        {
            get { return m_Source; }
        }
        public string ModuleName
        {
            get { return m_ModuleName; }
        }
        public string ModuleType
        {
            get { return m_ModuleType; }
        }
        public string ParamIndex
        {
            get { return m_ParamIndex; }
        }
        public string DataTypeStr
        {
            get { return m_DataTypeStr; }
        }
        public MxDataPointType DataType
        {
            get { return m_DataType; }
        }
        public string VarName
        {
            get { return m_VarName; }
        }
        public string ConnectedIOName
        {
            get { return m_ConnectedIOName; }
        }
        public string Unit
        {
            get { return m_Unit; }
        }
        public string IdentInfo
        {
            get { return m_IdentInfo; }
        }
        public string CaptionAutoShort
        {
            get { return m_CaptionAutoShort; }
        }
        public string CaptionAutoLong
        {
            get { return m_CaptionAutoLong; }
        }
        public DateTime LastModifiedTimestamp
        {
            get { return m_LastModifiedTimestamp; }
        }
        #endregion

        #region ---------- public: Update Methods ----------
        public void UpdateModifiedTimestamp()
        {
            m_LastModifiedTimestamp = DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Stores the description fields and derives DataType, IdentInfo and both captions from
        /// them; Load calls it for each column from the third onward before any value is stored.
        /// </summary>
        public void SetProperties(string ModuleName, string ModuleType, string ParamIndex, string DataTypeStr, string VarName, string ConnectedIOName, string Unit)
        {
            m_ModuleName = ModuleName;
            m_ModuleType = ModuleType;
            m_ParamIndex = ParamIndex;
            m_DataTypeStr = DataTypeStr;
            // Any text other than fl, db, str or hex leaves the type Undefined, and Load then
            // stores no values for that column.
            m_DataType = MxDataPointType.Undefined;
            if (DataTypeStr == "fl") { m_DataType = MxDataPointType.Float; }
            else if (DataTypeStr == "db") { m_DataType = MxDataPointType.Double; }
            else if (DataTypeStr == "str") { m_DataType = MxDataPointType.String; }
            else if (DataTypeStr == "hex") { m_DataType = MxDataPointType.Hex; }
            m_VarName = VarName;
            m_ConnectedIOName = ConnectedIOName;
            m_Unit = Unit;
            // With ModuleName M1, ModuleType T, ParamIndex 3, DataTypeStr fl, VarName Temp,
            // ConnectedIOName AI1 and Unit C, the identifier is M1_T_3_fl_Temp_AI1_C.
            m_IdentInfo = m_ModuleName + "_" + m_ModuleType + "_" + m_ParamIndex + "_" + m_DataTypeStr + "_" + m_VarName + "_" + m_ConnectedIOName + "_" + m_Unit;

            // The short caption joins the non-empty VarName and ConnectedIOName with " / " and
            // appends the unit in brackets, for example Temp / AI1 [C]; with only a unit it is
            // just [C].
            if (m_VarName != "") { m_CaptionAutoShort = m_VarName; }
            if (m_ConnectedIOName != "")
            {
                if (m_CaptionAutoShort == "") { m_CaptionAutoShort = m_ConnectedIOName; }
                else { m_CaptionAutoShort = m_CaptionAutoShort + " / " + m_ConnectedIOName; }
            }
            if (m_Unit != "") 
            {
                if (m_CaptionAutoShort == "") { m_CaptionAutoShort = "[" + m_Unit + "]"; }
                else { m_CaptionAutoShort = m_CaptionAutoShort + " [" + m_Unit + "]"; }
            }

            // The long caption puts ModuleName and ModuleType in front in the same way, for
            // example M1 / T / Temp / AI1 [C].
            if (m_ModuleName != "") { m_CaptionAutoLong  = m_ModuleName; }
            if (m_ModuleType != "") 
            {
                if (m_CaptionAutoLong == "") { m_CaptionAutoLong = m_ModuleType; }
                else { m_CaptionAutoLong = m_CaptionAutoLong + " / " + m_ModuleType; }
            }
            if (m_VarName != "") 
            {
                if (m_CaptionAutoLong == "") { m_CaptionAutoLong = m_VarName; }
                else { m_CaptionAutoLong = m_CaptionAutoLong + " / " + m_VarName; }
            }
            if (m_ConnectedIOName != "") 
            {
                if (m_CaptionAutoLong == "") { m_CaptionAutoLong = m_ConnectedIOName; }
                else { m_CaptionAutoLong = m_CaptionAutoLong + " / " + m_ConnectedIOName; }
            }
            if (m_Unit != "")
            {
                if (m_CaptionAutoLong == "") { m_CaptionAutoLong = "[" + m_Unit + "]"; }
                else { m_CaptionAutoLong = m_CaptionAutoLong + " [" + m_Unit + "]"; }
            }
        }

    }

    /// <summary>
    /// Keyed by ObjectId; because it is a SortedList, enumeration runs in ascending id order.
    /// </summary>
    public class MxDataPointCollection : SortedList<int, MxDataPoint>
    {
        public MxDataPointCollection()
        { }
    }

    /// <summary>
    /// A set of data points together with the time of its last change. MxDataEval.DataPoints is the
    /// overall set that Load fills and the quick views share, and templates fill view selections
    /// from it.
    /// </summary>
    public class MxDataPoints
    {
        private MxDataPointCollection m_DataPointCollection;
        /// <summary>
        /// Set on construction and by every call that actually adds, removes or clears; an add or
        /// remove that changes nothing leaves it as it was.
        /// </summary>
        private DateTime m_LastModifiedTimestamp;

        public MxDataPoints()
        {
            m_DataPointCollection = new MxDataPointCollection();
            m_LastModifiedTimestamp = DateTime.Now;
        }

        public MxDataPointCollection DataPointCollection
        {
            get { return m_DataPointCollection; }
        }
        public DateTime LastModifiedTimestamp
        {
            get { return m_LastModifiedTimestamp; }
        }

        #region ---------- public: Add/Remove/Contains Methods ----------
        public void Clear()
        {
            m_DataPointCollection.Clear();
            m_LastModifiedTimestamp = DateTime.Now;
        }
        public void AddDataPoint(MxDataPoint DataPoint)
        {
            // A point already in the set under the same ObjectId causes an exception, and nothing
            // is changed.
            if (m_DataPointCollection.ContainsKey(DataPoint.ObjectId)) { throw new Exception("DataPoint already exists (ObjectId)!"); }
            m_DataPointCollection.Add(DataPoint.ObjectId, DataPoint);
            m_LastModifiedTimestamp = DateTime.Now;
        }
        /// <summary>
        /// Works like AddDataPoint but silently ignores a point that is already present.
        /// </summary>
        public void AddDataPointIfNotPresent(MxDataPoint DataPoint)
        {
            if (m_DataPointCollection.ContainsKey(DataPoint.ObjectId)) {}
            else
            {
                m_DataPointCollection.Add(DataPoint.ObjectId, DataPoint);
                m_LastModifiedTimestamp = DateTime.Now;
            }
        }
        /// <summary>
        /// An unknown id is ignored.
        /// </summary>
        public void RemoveDataPoint(int ObjectId)
        {
            if(m_DataPointCollection.ContainsKey(ObjectId))
            {                
                m_DataPointCollection.Remove(ObjectId);
                m_LastModifiedTimestamp = DateTime.Now;
            }
        }
        public bool ContainsDataPoint(int ObjectId)
        {
            if (m_DataPointCollection.ContainsKey(ObjectId)) { return true; }
            return false;
        }
        #endregion

        #region ---------- public: Get Methods ----------
        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public MxDataPoint GetDataPointByID(int ObjectId)
        {
            if (m_DataPointCollection.ContainsKey(ObjectId)) { return m_DataPointCollection[ObjectId]; }
            return null;
        }
        /// <summary>
        /// Linear scan over the set that returns the first match in ascending ObjectId order, or
        /// null when nothing matches.
        /// </summary>
        public MxDataPoint GetDataPointByIdentInfo(string IdentInfo)
        {
            foreach(KeyValuePair<int, MxDataPoint> kvp in m_DataPointCollection)
            {
                if(kvp.Value.IdentInfo == IdentInfo) { return kvp.Value; }
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// One loaded logfile and the counts found in it. Its values go into the parent MxDataEval's
    /// shared data points and timestamp list, not into this object.
    /// </summary>
    public class MxLogfile
    {
        private int m_ObjectId;
        private MxDataEval m_Parent;
        private string m_LogfileName;
        /// <summary>
        /// Number of data lines with a parseable timestamp, counted even when that timestamp was
        /// already known.
        /// </summary>
        private int m_DataSetCount;
        private DateTime m_DateTimeFirstDataSet;
        private DateTime m_DateTimeLastDataSet;

        #region ---------- public: Constructors ----------
        public MxLogfile(MxDataEval Parent, string LogfileName)
        {
            m_ObjectId = GlobalData.I.GetNewObjectId();
            m_Parent = Parent;
            m_LogfileName = LogfileName;
            m_DataSetCount = 0;
            // MinValue stands for no dataset read yet, and Load relies on this to recognise the
            // first dataset.
            m_DateTimeFirstDataSet = DateTime.MinValue;
            m_DateTimeLastDataSet = DateTime.MinValue;
        }
        #endregion

        #region ---------- public: Properties ----------
        public int ObjectId
        {
            get { return m_ObjectId; }
        }
        public string LogfileName
        {
            get { return m_LogfileName; }
        }
        public int DataSetCount
        {
            get { return m_DataSetCount; }
        }
        public DateTime DateTimeFirstDataSet
        {
            get { return m_DateTimeFirstDataSet; }
        }
        public DateTime DateTimeLastDataSet
        {
            get { return m_DateTimeLastDataSet; }
        }
        #endregion

        /// <summary>
        /// Parses the file in one pass. The description lines fix a map from column to data point,
        /// and each later line adds its timestamp to the parent and one value per mapped column to
        /// that column's point. Errors on single cells are swallowed, while other failures are
        /// rethrown under one localized message naming the file.
        /// </summary>
        public void Load()
        {
            // The counters restart so that a repeated Load reports only this pass; values already
            // merged into the parent are not removed.
            m_DataSetCount = 0;
            m_DateTimeFirstDataSet = DateTime.MinValue;
            m_DateTimeLastDataSet = DateTime.MinValue;

            // A missing file fails before the try block, so its message is not wrapped with the
            // common access error.
            if (!File.Exists(LogfileName)) { throw new Exception(GlobalData.I.LngS("Error_DataEval_LogfileDoesntExists", LogfileName)); }

            try
            {                
                bool             IsInHeaderSection = false;
                int              HeaderStringLinesCount = 0;
                bool             HeaderSectionCheckIsOk = false;
                
                bool             IsInProcessDataSection = false;
                int              ProcessDataCommentLineCount = 0;

                string[]         ModuleNameStrings = null;                
                string[]         ModuleTypeStrings = null;                
                string[]         ParamIndexStrings = null;                
                string[]         ParamDataTypeStrings = null;                
                string[]         VarNameStrings = null;
                string[]         ConnectedIOStrings = null;                
                string[]         UnitStrings = null;

                bool CommentSectionIsLoaded = false;
                
                // The decimal point is fixed to ".", so "3.25" reads as 3.25 whatever the
                // machine's culture.
                System.Globalization.NumberFormatInfo NFI = new System.Globalization.NumberFormatInfo();
                NFI.NumberDecimalSeparator = ".";

                // Maps 1-based column numbers from 3 upward to their data point; it is rebuilt at
                // each description block.
                Dictionary<int, MxDataPoint> MxDataPointDictionary = new Dictionary<int,MxDataPoint>();

                string Text;
                // The using statement covers the whole while loop, so the reader is closed both at
                // the normal end and on exceptions.
                using (StreamReader SR = new StreamReader(File.OpenRead(LogfileName)))
                while ((Text = SR.ReadLine()) != null)
                {
                    #region --- Check for Start of Sections ---
                    // Section markers switch state and are not parsed further. A new #HEADER
                    // resets the revision check, so every header must pass it again.
                    if (Text.StartsWith("#HEADER"))
                    {
                        IsInHeaderSection = true;
                        IsInProcessDataSection = false;
                        HeaderStringLinesCount = 0;
                        HeaderSectionCheckIsOk = false;
                        continue;
                    }
                    else if (Text.StartsWith("#PROCESSDATA"))
                    {
                        // A new #PROCESSDATA restarts the count, so its next seven lines are read
                        // as descriptions and the column map is rebuilt.
                        IsInHeaderSection = false;
                        IsInProcessDataSection = true;
                        ProcessDataCommentLineCount = 0;
                        continue;
                    }
                    #endregion

                    #region --- Get Substrings ---
                    string[] TextElements = Text.Split(new char[] { '\t' });
                    #endregion

                    #region --- Header Section ---
                    // Only the first line after #HEADER is checked, and any further header lines
                    // are skipped.
                    if (IsInHeaderSection)
                    {
                        HeaderStringLinesCount++;
                        if (HeaderStringLinesCount == 1)
                        {
                            if (TextElements.Length >= 3)
                            {
                                // The line passes when its second and third tab-separated cells
                                // are exactly Rev and A.00; a line with fewer than three cells
                                // fails.
                                if (TextElements.GetValue(1).ToString() == "Rev" &&
                                    TextElements.GetValue(2).ToString() == "A.00")
                                {
                                    HeaderSectionCheckIsOk = true;                                    
                                }
                            }
                        }
                        continue;
                    }
                    #endregion
                    
                    #region --- ProcessData Section ---
                    // Process data is ignored until the preceding header has passed its check.
                    // Lines before any marker also fall through here and are skipped.
                    if (IsInProcessDataSection && HeaderSectionCheckIsOk)
                    {
                        ProcessDataCommentLineCount++;
                        if (ProcessDataCommentLineCount <= 7)
                        {
                            switch (ProcessDataCommentLineCount)
                            {
                                case 1: ModuleNameStrings = TextElements; break;                                
                                case 2: ModuleTypeStrings = TextElements; break;                                
                                case 3: ParamIndexStrings = TextElements; break;                                
                                case 4: ParamDataTypeStrings = TextElements; break;                                
                                case 5: VarNameStrings = TextElements; break;                                
                                case 6: ConnectedIOStrings = TextElements; break;
                                case 7: UnitStrings = TextElements; break;
                            }
                        }
                        
                        // At the seventh description line all rows are present and the column map
                        // is built. CommentSectionIsLoaded starts true and is cleared if the date
                        // or time column does not match.
                        if (ProcessDataCommentLineCount == 7)
                        {
                            CommentSectionIsLoaded = true;
                            MxDataPointDictionary.Clear();

                            int CellCounter;
                            string ModuleName;
                            string ModuleType;
                            string ParamIndex;
                            string ParamDataType;
                            string VarName;
                            string ConnectedIO;
                            string Unit;

                            string LastIsOk_ModuleName = "";
                            string LastIsOk_ModuleType = "";

                            CellCounter = 0;
                            LastIsOk_ModuleName = "";
                            LastIsOk_ModuleType = "";
                            // The variable-name row decides how many columns there are, and
                            // shorter rows give empty strings for their missing cells.
                            foreach (string Element in VarNameStrings)
                            {
                                CellCounter++;
                                ModuleName = ""; ModuleType = ""; ParamIndex = ""; ParamDataType = ""; VarName = ""; ConnectedIO = ""; Unit = "";

                                if (ModuleNameStrings.Length >= CellCounter)
                                {
                                    // Empty module name or type cells inherit the last non-empty
                                    // value to their left: with module cells empty, empty, M1,
                                    // empty, M2, column 4 gets M1 and column 5 gets M2.
                                    if (ModuleNameStrings.GetValue(CellCounter - 1).ToString() != "")
                                    {
                                        ModuleName = ModuleNameStrings.GetValue(CellCounter - 1).ToString();
                                        LastIsOk_ModuleName = ModuleName;
                                    }
                                }
                                if (ModuleTypeStrings.Length >= CellCounter)
                                {
                                    if (ModuleTypeStrings.GetValue(CellCounter - 1).ToString() != "")
                                    {
                                        ModuleType = ModuleTypeStrings.GetValue(CellCounter - 1).ToString();
                                        LastIsOk_ModuleType = ModuleType;
                                    }
                                }
                                if (ParamIndexStrings.Length >= CellCounter)
                                {
                                    ParamIndex = ParamIndexStrings.GetValue(CellCounter - 1).ToString();
                                }
                                if (ParamDataTypeStrings.Length >= CellCounter)
                                {
                                    ParamDataType = ParamDataTypeStrings.GetValue(CellCounter - 1).ToString();
                                }
                                VarName = VarNameStrings.GetValue(CellCounter - 1).ToString();
                                if (ConnectedIOStrings.Length >= CellCounter)
                                {
                                    ConnectedIO = ConnectedIOStrings.GetValue(CellCounter - 1).ToString();
                                }
                                if (UnitStrings.Length >= CellCounter)
                                {
                                    Unit = UnitStrings.GetValue(CellCounter - 1).ToString();
                                }

                                // Columns 1 and 2 must describe date and time exactly. Any
                                // mismatch keeps all data lines of this section from being read,
                                // although data points for the later columns are still created and
                                // added.
                                if      (CellCounter == 1 && (ParamDataType != "date" || VarName != "Date" || Unit != "YYYY-MM-DD")) { CommentSectionIsLoaded = false; }
                                else if (CellCounter == 2 && (ParamDataType != "time" || VarName != "Time" || Unit != "HH:MM:SS")) { CommentSectionIsLoaded = false; }
                                else if (CellCounter > 2)
                                {
                                    MxDataPoint DataPoint = new MxDataPoint(MxDataPointSource.File);
                                    // The carried-forward module name and type are passed here,
                                    // not the per-cell values read above.
                                    DataPoint.SetProperties(LastIsOk_ModuleName, LastIsOk_ModuleType, ParamIndex, ParamDataType, VarName, ConnectedIO, Unit);

                                    // A column whose identifier is already in the parent's set
                                    // reuses that point, so the same column in several logfiles
                                    // fills one series.
                                    MxDataPoint DataPointExisting = m_Parent.DataPoints.GetDataPointByIdentInfo(DataPoint.IdentInfo);
                                    if (DataPointExisting == null)
                                    {
                                        m_Parent.DataPoints.AddDataPoint(DataPoint);
                                        MxDataPointDictionary.Add(CellCounter, DataPoint);
                                    }
                                    else
                                    {
                                        MxDataPointDictionary.Add(CellCounter, DataPointExisting);
                                    }                                    
                                }
                            }
                        }

                        // Every line after the descriptions is a dataset: cell 1 is the date, cell
                        // 2 the time, and each later cell is a value for the column of the same
                        // number.
                        if (ProcessDataCommentLineCount > 7 && CommentSectionIsLoaded == true)
                        {
                            int CellCounter = 0;
                            string DatestampString = "";
                            string TimestampString = "";
                            DateTime DT = DateTime.MinValue;
                            foreach (string Element in TextElements)
                            {
                                CellCounter++;
                                if(CellCounter == 1) { DatestampString = Element; }
                                else if(CellCounter == 2)
                                {
                                    TimestampString = Element;
                                    // If date and time do not parse, the catch below leaves the
                                    // loop and the rest of the line is skipped. DT therefore holds
                                    // this line's time whenever later cells are processed.
                                    try
                                    {
                                        // FFF accepts up to three fraction digits, so 12:30:05.250
                                        // and 12:30:05.25 both parse; the null provider means the
                                        // current culture is used.
                                        DT = DateTime.ParseExact(DatestampString + " " + TimestampString, "yyyy-MM-dd HH:mm:ss.FFF", null);
                                        if (!m_Parent.Timestamps.ContainsKey(DT))
                                        {
                                            MxDataSetTimestampInfo DataSetTimestampInfo = null;
                                            // The eighth line of the section is its first dataset,
                                            // so only that line's timestamp is flagged as
                                            // following a new header.
                                            if(ProcessDataCommentLineCount == 8)
                                            {
                                                DataSetTimestampInfo = new MxDataSetTimestampInfo(true);
                                            }
                                            else
                                            {
                                                DataSetTimestampInfo = new MxDataSetTimestampInfo(false);
                                            }
                                            m_Parent.Timestamps.Add(DT, DataSetTimestampInfo);                                        
                                        }
                                        // First and last follow file order, not time order.
                                        if(m_DateTimeFirstDataSet == DateTime.MinValue) { m_DateTimeFirstDataSet = DT; }
                                        m_DateTimeLastDataSet = DT;
                                        m_DataSetCount++;                                        
                                    }
                                    catch { break; }                                    
                                }
                                else
                                {
                                    MxDataPoint DataPoint = null;
                                    try
                                    {
                                        // Cells beyond the described columns have no map entry;
                                        // the lookup throws, DataPoint stays null, and the cell is
                                        // skipped.
                                        DataPoint = MxDataPointDictionary[CellCounter];
                                    }
                                    catch { }


                                    if (DataPoint != null)
                                    {
                                        // Any conversion failure, such as text in a numeric
                                        // column, drops just this cell, and the line continues
                                        // with the next one.
                                        try
                                        {
                                            // Points of type Undefined have no case here, so their
                                            // cells are ignored.
                                            switch (DataPoint.DataType)
                                            {
                                                case MxDataPointType.Float:
                                                    // A value already stored for this time, from an
                                                    // earlier line or logfile, is kept, and the
                                                    // timestamp is reported to the parent's watchdog
                                                    // instead.
                                                    if (!DataPoint.ValuesDouble.ContainsKey(DT))
                                                    {
                                                        // nA and -- mark a missing value and are stored as
                                                        // NaN, so the timestamp still has an entry for this
                                                        // point.
                                                        if (Element != "nA" &&
                                                            Element != "--")
                                                        {
                                                            DataPoint.ValuesDouble.Add(DT, System.Convert.ToDouble(Element, NFI));
                                                            DataPoint.UpdateModifiedTimestamp();
                                                        }
                                                        else
                                                        {
                                                            DataPoint.ValuesDouble.Add(DT, double.NaN);
                                                            DataPoint.UpdateModifiedTimestamp();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Parent.DataValuePresentWatchdog_AddDateTime(DT);
                                                    }
                                                    break;

                                                // Double cells are handled exactly like float cells
                                                // and share ValuesDouble.
                                                case MxDataPointType.Double:
                                                    if (!DataPoint.ValuesDouble.ContainsKey(DT))
                                                    {
                                                        if (Element != "nA" &&
                                                            Element != "--")
                                                        {
                                                            DataPoint.ValuesDouble.Add(DT, System.Convert.ToDouble(Element, NFI));
                                                            DataPoint.UpdateModifiedTimestamp();
                                                        }
                                                        else
                                                        {
                                                            DataPoint.ValuesDouble.Add(DT, double.NaN);
                                                            DataPoint.UpdateModifiedTimestamp();                                                            
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Parent.DataValuePresentWatchdog_AddDateTime(DT);
                                                    }
                                                    break;

                                                case MxDataPointType.String:
                                                    if (!DataPoint.ValuesStringValues.ContainsKey(DT))
                                                    {
                                                        int StringDictionaryKey;
                                                        if (DataPoint.ValuesStringKeysString.TryGetValue(Element, out StringDictionaryKey))
                                                        {
                                                            DataPoint.ValuesStringValues.Add(DT, StringDictionaryKey);
                                                        }
                                                        else
                                                        {
                                                            // A new text gets the next free key, which equals
                                                            // the number of texts seen so far for this point.
                                                            int Key = DataPoint.ValuesStringKeysString.Count;
                                                            DataPoint.ValuesStringKeysString.Add(Element, Key);
                                                            DataPoint.ValuesStringKeysInt.Add(Key, Element);
                                                            DataPoint.ValuesStringValues.Add(DT, Key);
                                                        }
                                                        DataPoint.UpdateModifiedTimestamp();                                                        
                                                    }
                                                    else
                                                    {
                                                        m_Parent.DataValuePresentWatchdog_AddDateTime(DT);
                                                    }
                                                    break;

                                                case MxDataPointType.Hex:
                                                    if (!DataPoint.ValuesHex.ContainsKey(DT))
                                                    {
                                                        if (Element != "nA" &&
                                                            Element != "--")
                                                        {
                                                            // Parsed as base 16, so 1A gives 26. Unlike float
                                                            // and double, the missing-value markers add no entry
                                                            // at all here.
                                                            DataPoint.ValuesHex.Add(DT, System.Convert.ToUInt32(Element, 16));
                                                            DataPoint.UpdateModifiedTimestamp();
                                                        }
                                                        else
                                                        {
                                                            // Do not process undefined value invalue logfile loading for data type Hex
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Parent.DataValuePresentWatchdog_AddDateTime(DT);
                                                    }
                                                    break;
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        continue;
                    }
                    #endregion
                }
            }
            catch (Exception Ex)
            {
                // Wraps any other failure with the logfile name and keeps the cause as inner
                // exception.
                throw new Exception(GlobalData.I.LngS("Error_DataEval_CommonLogfileAccessError", LogfileName), Ex);
            }
        }
    }

    /// <summary>
    /// Keyed by each logfile's ObjectId.
    /// </summary>
    public class MxLogfileCollection : Dictionary<int, MxLogfile>
    {
        public MxLogfileCollection()
        { }
    }
}
