/*
 * Drives the data evaluation window, its chart views and the MxDataEval log reader through
 * reflection, so private fields, handlers and internal methods can be reached by name. Each test
 * reads either the sample logs in the Data folder or small logs built with Block and written with
 * WriteLog into a temp folder of its own. The constructor installs a fresh language object and the
 * temp folder, and Dispose puts back the language object and code taken before the constructor ran
 * and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using LanguageHandler;
using Steema.TeeChart.Styles;
using Xunit;

namespace PcTool8620.Tests
{
	/// <summary>
	/// Data > New data evaluation: log files, date range, quick and custom views, chart toolbar, templates. Each test
	/// reads the language file into a language object of its own and puts GlobalData's back afterwards.
	/// </summary>
	public class DataEvaluationTests : IDisposable
	{
		/// <summary>
		/// Instance members only, public or not; static members are not found through these flags.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		static readonly string Data = Path.Combine(ProgramFiles.Folder, "Data");
		/// <summary>
		/// Field initializers run before the constructor body, so these hold the language object
		/// and code from before SetLanguage replaces them.
		/// </summary>
		readonly LngLanguageFile m_SavedLanguage = GlobalData.I.L;
		readonly string m_SavedLanguageCode = LngLanguageSettings.Instance.CurrentLanguage;
		/// <summary>
		/// Only a random name here; the constructor creates the folder and Dispose deletes it with
		/// everything the tests wrote into it.
		/// </summary>
		readonly string m_Temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public DataEvaluationTests()
		{
			ProgramFiles.Reset();
			Directory.CreateDirectory(m_Temp);
			// The language file on the next line is read into this new object, so the saved one is
			// left as it was.
			SetLanguage(new LngLanguageFile());
			GlobalData.I.L.ReadLanguageFile(ProgramFiles.Exe + ".lng");
			GlobalData.I.L.DefaultApplication = "PcTool";
		}

		public void Dispose()
		{
			SetLanguage(m_SavedLanguage);
			LngLanguageSettings.Instance.CurrentLanguage = m_SavedLanguageCode;
			Directory.Delete(m_Temp, true);
		}

		/// <summary>
		/// Get and Call look members up by name; an unknown name gives null and so a
		/// NullReferenceException, and a wrong type in Get fails the cast. Handlers take (sender,
		/// e), so the tests pass null where the sender or arguments are not read.
		/// </summary>
		static void SetLanguage(LngLanguageFile L) { typeof(GlobalData).GetField("m_AppLngSettings", Any).SetValue(GlobalData.I, L); }
		static T Get<T>(object O, string Name) { return (T)O.GetType().GetField(Name, Any).GetValue(O); }
		static object Call(object O, string Name, params object[] Args) { return O.GetType().GetMethod(Name, Any).Invoke(O, Args); }
		static string LogFile(string Name) { return Path.Combine(Data, Name); }

		/// <summary>
		/// Lines are joined with CRLF and the file gets no trailing line break.
		/// </summary>
		string WriteLog(params string[] Lines)
		{
			string File = Path.Combine(m_Temp, Path.GetRandomFileName());
			System.IO.File.WriteAllText(File, string.Join("\r\n", Lines));
			return File;
		}

		/// <summary>
		/// Builds one header and process-data section: Types and Names are tab-separated lists that
		/// follow the date and time columns, and the M1, T1, IO and C rows fill only the first data
		/// column. For example, with Names "F\tD", F gets the caption "M1 / T1 / F / IO [C]" and
		/// the ident "M1_T1_1_fl_F_IO_C", but D only "M1 / T1 / D".
		/// </summary>
		static string[] Block(string Rev, string Names, string Types, params string[] Rows)
		{
			return new[] { "#HEADER", "LOG\tRev\t" + Rev, "#PROCESSDATA", "\t\tM1", "\t\tT1", "\t\t1\t2\t3\t4",
				"date\ttime\t" + Types, "Date\tTime\t" + Names, "\t\tIO", "YYYY-MM-DD\tHH:MM:SS\tC" }.Concat(Rows).ToArray();
		}

		[Fact]
		public void MenuOpensSeveralWindowsAndClosesOnlyTheActiveOne()
		{
			// Constructing FormMain may change these globals, so they are written back in finally
			// for the later tests.
			object SavedMain = GlobalData.I.FormMain, SavedDevices = GlobalData.I.DeviceManagement;
			SetLanguage(new LngLanguageFile());
			FormMain Main = new FormMain(new string[0]);
			try
			{
				Main.Show();
				Call(Main, "MenuItemDataEvaluationNew_ItemClick", null, null);
				Call(Main, "MenuItemDataEvaluationNew_ItemClick", null, null);
				// Lets the pending window messages run, so ActiveMdiChild names the second window
				// before the close.
				Application.DoEvents();
				Form Active = Main.ActiveMdiChild;
				Assert.Equal(2, Main.MdiChildren.OfType<FormDataEvaluation>().Count());
				Main.CloseDataEvaluationMdiWindow();
				Application.DoEvents();
				Assert.Single(Main.MdiChildren.OfType<FormDataEvaluation>());
				Assert.DoesNotContain(Active, Main.MdiChildren);
			}
			finally
			{
				Main.Dispose();
				typeof(GlobalData).GetProperty("FormMain").SetValue(GlobalData.I, SavedMain);
				typeof(GlobalData).GetField("m_DeviceManagement", Any).SetValue(GlobalData.I, SavedDevices);
			}
		}

		[Fact]
		public void AddedLogsFillTheListTheDateRangeCountAndTheQuickViews()
		{
			string Copy = Path.Combine(m_Temp, "Copy.txt");
			// Same content under another path, so it is accepted as a third log while its data
			// sets repeat the first one's.
			File.Copy(LogFile("LogOneBlock.txt"), Copy);
			using (FormDataEvaluation Form = new FormDataEvaluation())
			{
				Form.Show();
				MxDataEval Eval = Get<MxDataEval>(Form, "m_DataEval");
				// Reset before the adds, so the watchdog reports only time stamps met in these
				// logs.
				Eval.ResetDataValuePresentWatchdog();
				foreach (string F in new[] { LogFile("LogOneBlock.txt"), Copy, LogFile("LogTwoBlocks.txt") }) { Eval.AddLogfile(F); }
				Call(Form, "UpdateLogfileList");
				Assert.Equal(3, Get<TreeList>(Form, "TreeListLogfileList").Nodes.Count);
				// Each of the copy's 30 time stamps is reported once, though both its points repeat.
				Assert.Equal(30, Eval.DataValuePresentWatchdog_GetDateTimeItemsString().Split('\n').Length - 1);
				Control Count = Get<Control>(Form, "TextEditLogfileDateRangeDatasetCount");
				Assert.Equal("54", Count.Text);

				Get<DevExpress.XtraEditors.CheckEdit>(Form, "CheckEditLogfileDateRangeStart").Checked = false;
				Get<DevExpress.XtraEditors.DateEdit>(Form, "DateEditLogfileDateRangeStart").DateTime = new DateTime(2024, 3, 2);
				// Setting the start date to 2024-03-02 drops the count from 54 to 24.
				Assert.Equal("24", Count.Text);
				Get<DevExpress.XtraEditors.CheckEdit>(Form, "CheckEditLogfileDateRangeEnd").Checked = false;
				// Both bounds count: the data set at 08:05:10 is the 17th.
				Get<DevExpress.XtraEditors.DateEdit>(Form, "DateEditLogfileDateRangeEnd").DateTime = new DateTime(2024, 3, 2, 8, 5, 10);
				Assert.Equal("17", Count.Text);

				Get<XtraTabControl>(Form, "TabControlMain").SelectedTabPage = Get<XtraTabPage>(Form, "TabPageQuickView");
				TreeList Table = Get<TreeList>(Eval.QuickViewTable.View, "TreeListData");
				// The quick view table shows the 17 data sets left in the range; row 13 is checked
				// cell by cell.
				Assert.Equal(17, Table.Nodes.Count);
				Assert.Equal(new object[] { "2024-03-02", "08:05:02.5", "20.8", "1.046", "Off", "12" },
					Enumerable.Range(0, 6).Select(i => Table.Nodes[13][i]).ToArray());
				Get<XtraTabControl>(Form, "TabControlQuickView").SelectedTabPage = Get<XtraTabPage>(Form, "TabPageQuickViewChart");
				// 17 values and a gap before each of the two blocks.
				Assert.Equal(new[] { 19, 19, 7, 7 }, Eval.QuickViewChart.View.Chart.Series.Select(S => S.XValues.Count).ToArray());

				Get<XtraTabControl>(Form, "TabControlMain").SelectedTabPage = Get<XtraTabPage>(Form, "TabPageSelectLogfiles");
				// Removing every log empties the list and sets the count back to 0.
				Get<Button>(Form, "ButtonRemoveAllLogfiles").PerformClick();
				Assert.Empty(Get<TreeList>(Form, "TreeListLogfileList").Nodes);
				Assert.Equal("0", Count.Text);
			}
		}

		[Fact]
		public void DesignerTicksFillTheCustomViewsChartsComeAndGoAndCursorsMoveTogether()
		{
			using (FormDataEvaluation Form = new FormDataEvaluation())
			{
				Form.Show();
				MxDataEval Eval = Get<MxDataEval>(Form, "m_DataEval");
				Eval.AddLogfile(LogFile("LogTwoBlocks.txt"));
				XtraTabControl Tabs = Get<XtraTabControl>(Form, "TabControlCustomView");
				Get<XtraTabControl>(Form, "TabControlMain").SelectedTabPage = Get<XtraTabPage>(Form, "TabPageCustomView");
				for (int i = 0; i < 3; i++) { Call(Form, "BarButtonCustomViewDesignerAddChart_ItemClick", null, null); }
				TreeList Designer = Get<TreeList>(Form, "TreeListCustomViewDesigner");
				// Four rows, one per data point of the log; ticks are given as {row, column}, and
				// column 2 feeds the table, as the caption check below shows.
				Assert.Equal(4, Designer.Nodes.Count);
				Assert.Equal(6, Designer.Columns.Count);
				foreach (int[] Tick in new[] { new[] { 0, 2 }, new[] { 2, 2 }, new[] { 1, 3 }, new[] { 2, 4 }, new[] { 3, 5 } })
				{
					Call(Form, "TreeListCustomViewDesigner_CellValueChanging", Designer,
						new CellValueChangedEventArgs(Designer.Nodes[Tick[0]], Designer.Columns[Tick[1]], true));
				}

				Tabs.SelectedTabPage = Get<XtraTabPage>(Form, "TabPageCustomViewTable");
				TreeList Table = Get<TreeList>(Eval.CustomViewTables[0].View, "TreeListData");
				Assert.Equal(new[] { "Date", "Time", "Tank1 / Level / Temperature / AI1 [C]", "Pump1 / Pump / State / DO1" },
					Enumerable.Range(0, Table.Columns.Count).Select(i => Table.Columns[i].Caption).ToArray());
				Assert.Equal(24, Table.Nodes.Count);

				// Deleting chart 1 renumbers the others, so the last one is now "Chart 2".
				Get<BarEditItem>(Form, "BarEditItemCustomViewDesignerChart").EditValue = Get<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(Form, "RepositoryItemComboBoxCustomViewDesignerChart").Items[0];
				// Items[0] selects chart 1, so the charts that were 2 and 3 stay, and the one
				// ticked in column 5 now shows as "Chart 2".
				Call(Form, "BarButtonCustomViewDesignerDeleteChart_ItemClick", null, null);
				Assert.Equal(2, Eval.CustomViewCharts.Count);
				Assert.Equal("Chart 2", Designer.Columns[4].Caption);
				Assert.Equal("Chart 2", Eval.CustomViewCharts[1].ParentTabPage.Text);

				Tabs.SelectedTabPage = Eval.CustomViewCharts[1].ParentTabPage;
				// Only row 3 was ticked in column 5, so that chart has a single series.
				Assert.Equal("Pump1 / Pump / Flags", Eval.CustomViewCharts[1].View.Chart.Series.Single().Title);
				Tabs.SelectedTabPage = Get<XtraTabPage>(Form, "TabPageCustomViewAllCharts");
				Steema.TeeChart.Tools.CursorTool First = Eval.CustomViewCharts[0].View.m_ChartTool_Cursor;
				// MoveByUser is internal and raises Change; the test then expects the second
				// chart's cursor to have taken the same x value.
				Call(First, "MoveByUser", 45353.25, 1.0);
				Assert.Equal(45353.25, Eval.CustomViewCharts[1].View.m_ChartTool_Cursor.XValue);
			}
		}

		[Fact]
		public void ChartToolbarRedrawsTheSeries()
		{
			MxDataEval Eval = new MxDataEval();
			Eval.AddLogfile(LogFile("LogTwoBlocks.txt"));
			// No form here: the view is made directly and UpdateViewIfNeeded fills the chart
			// before the checks.
			Eval.QuickViewChart.CreateView();
			using (FormDataEvaluationChart View = Eval.QuickViewChart.View)
			{
				View.UpdateViewIfNeeded();
				Steema.TeeChart.TChart Chart = View.Chart;
				Assert.True(Chart.Series.OfType<Line>().All(L => L.Stairs && L.Pointer.Visible));
				Assert.Equal("LogTwoBlocks.txt", Chart.Header.Text);
				Get<BarButtonItem>(View, "BarButtonStairsMode").Down = false;
				Get<BarButtonItem>(View, "BarButtonPointsVisible").Down = false;
				// Short names drop the M1 and T1 parts of each caption, as the titles below show.
				Get<BarButtonItem>(View, "BarButtonShortDataPointNames").Down = true;
				Get<BarButtonItem>(View, "BarButtonShowTitle").Down = false;
				Assert.True(Chart.Series.OfType<Line>().All(L => !L.Stairs && !L.Pointer.Visible));
				Assert.Equal(new[] { "Temperature / AI1 [C]", "Pressure / AI2 [bar]", "State / DO1", "Flags" }, Chart.Series.Select(S => S.Title).ToArray());
				Assert.False(Chart.Header.Visible);

				Call(View, "BarButtonDeselectAll_ItemClick", null, null);
				Assert.DoesNotContain(Chart.Series, S => S.Visible);
				// Item 1 turns the series into visible FastLine series, and item 0 turns them back
				// into Line series.
				Call(View, "BarButtonViewMode_ListItemClick", null, new ListItemClickEventArgs(1));
				Assert.Equal(4, Chart.Series.OfType<FastLine>().Count(S => S.Visible));
				Call(View, "BarButtonViewMode_ListItemClick", null, new ListItemClickEventArgs(0));
				Assert.Equal(4, Chart.Series.OfType<Line>().Count());
			}
		}

		[Fact]
		public void LogRowsAreReadByDataTypeWithNoValueMarksAndBadCellsLeftOut()
		{
			MxDataEval Eval = new MxDataEval();
			// Column F reads 1.5, nA, x and gives [1.5, NaN]: nA is stored as no value and the bad
			// cell x is left out. S keeps its text as indices, On = 0 and nA = 1, and H gives 1F =
			// 31 alone, as nA and -- leave nothing. The first row's fifth value has no column and
			// gives no point.
			string Name = WriteLog(Block("A.00", "F\tD\tS\tH", "fl\tdb\tstr\thex",
				"2024-01-01\t00:00:00\t1.5\t2.25\tOn\t1F\t99",
				"2024-01-01\t00:00:01.250\tnA\t--\tnA\tnA",
				"2024-01-01\t00:00:02\tx\t3\tOn\t--"));
			Eval.AddLogfile(Name);
			// The log is closed once read, so nothing holds it open.
			File.Open(Name, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
			MxDataPoint[] P = Eval.DataPoints.DataPointCollection.Values.ToArray();
			Assert.Equal(new[] { "M1 / T1 / F / IO [C]", "M1 / T1 / D", "M1 / T1 / S", "M1 / T1 / H" }, P.Select(p => p.CaptionAutoLong).ToArray());
			Assert.Equal(new[] { 1.5, double.NaN }, P[0].ValuesDouble.Values);
			Assert.Equal(new[] { 2.25, double.NaN, 3 }, P[1].ValuesDouble.Values);
			Assert.Equal(new[] { 0, 1, 0 }, P[2].ValuesStringValues.Values);
			Assert.Equal("nA", P[2].ValuesStringKeysInt[1]);
			Assert.Equal(new uint[] { 31 }, P[3].ValuesHex.Values);
			Assert.Equal(new DateTime(2024, 1, 1, 0, 0, 1, 250), Eval.Timestamps.Keys[1]);
			MxLogfile Log = Eval.Logfiles.Values.Single();
			// All three rows count as data sets, though a cell of the third was refused.
			Assert.Equal(3, Log.DataSetCount);
			Assert.Equal(new DateTime(2024, 1, 1, 0, 0, 2), Log.DateTimeLastDataSet);
		}

		[Fact]
		public void BlocksMergeIntoKnownPointsAndOnlyRevisionADotZeroZeroIsRead()
		{
			MxDataEval Eval = new MxDataEval();
			Eval.ResetDataValuePresentWatchdog();
			// The row before any header, like the B.00 block, adds nothing: F keeps 1 and 2 from
			// block one and 7 from block two, while 5 at 00:00:01 repeats a time stamp already
			// read and is dropped and reported once. Block two adds only G as a new point, so
			// there are two.
			Eval.AddLogfile(WriteLog(new[] { "2024-01-01\t00:00:09\t9" }
				.Concat(Block("A.00", "F", "fl", "2024-01-01\t00:00:00\t1", "2024-01-01\t00:00:01\t2"))
				.Concat(Block("A.00", "F\tG", "fl\tfl", "2024-01-01\t00:00:03\t7\t8", "2024-01-01\t00:00:01\t5\t6"))
				.Concat(Block("B.00", "F", "fl", "2024-01-01\t00:00:04\t9")).ToArray()));
			Assert.Equal(2, Eval.DataPoints.DataPointCollection.Count);
			Assert.Equal(new[] { 1.0, 2, 7 }, Eval.DataPoints.GetDataPointByIdentInfo("M1_T1_1_fl_F_IO_C").ValuesDouble.Values);
			// 00:00:00 and 00:00:03 are each the first time stamp after a header, 00:00:01 is not.
			Assert.Equal(new[] { true, false, true }, Eval.Timestamps.Values.Select(T => T.IsFirstTimestampAfterNewHeader).ToArray());
			Assert.Equal("2024-01-01\t00:00:01\r\n", Eval.DataValuePresentWatchdog_GetDateTimeItemsString());
			// Four rows in the A.00 blocks, the refused repeat included.
			Assert.Equal(4, Eval.Logfiles.Values.Single().DataSetCount);
		}

		[Fact]
		public void MissingOrRepeatedLogFilesAreRefused()
		{
			MxDataEval Eval = new MxDataEval();
			string Missing = Path.Combine(m_Temp, "Missing.txt");
			// The message must be the language text for a missing log with its path filled in.
			Assert.Equal(GlobalData.I.LngS("Error_DataEval_LogfileDoesntExists", Missing), Assert.Throws<Exception>(() => Eval.AddLogfile(Missing)).Message);
			Eval.AddLogfile(LogFile("LogOneBlock.txt"));
			// The same path a second time throws and leaves the list with one log.
			Assert.Throws<Exception>(() => Eval.AddLogfile(LogFile("LogOneBlock.txt")));
			Assert.Single(Eval.Logfiles);
		}

		[Fact]
		public void TemplateKeepsTheViewsAndLoadsOnlyPointsThatAreLoaded()
		{
			MxDataEval Eval = new MxDataEval();
			Eval.AddLogfile(LogFile("LogTwoBlocks.txt"));
			MxDataPoint[] P = Eval.DataPoints.DataPointCollection.Values.ToArray();
			// The table gets points 0 and 2, and the two new charts get point 3 and point 1.
			Eval.CustomViewTables[0].DataPoints.AddDataPoint(P[0]);
			Eval.CustomViewTables[0].DataPoints.AddDataPoint(P[2]);
			Eval.AddNewCustomViewChart().DataPoints.AddDataPoint(P[3]);
			Eval.AddNewCustomViewChart().DataPoints.AddDataPoint(P[1]);
			string Template = Path.Combine(m_Temp, "Template.xml");
			Eval.SaveTemplate(Template);

			MxDataEval Other = new MxDataEval();
			Other.AddLogfile(LogFile("LogOneBlock.txt"));
			Other.AddNewCustomViewChart();
			// LogOneBlock holds only some of these points, so the table keeps only Temperature and
			// the first chart stays empty. The loaded template links the second chart to Other's
			// own point object, found by its ident.
			Other.LoadTemplate(Template);
			Assert.Equal(new[] { "Temperature" }, Other.CustomViewTables[0].DataPoints.DataPointCollection.Values.Select(p => p.VarName));
			Assert.Equal(new[] { 0, 1 }, Other.CustomViewCharts.Select(C => C.DataPoints.DataPointCollection.Count));
			Assert.Same(Other.DataPoints.GetDataPointByIdentInfo(P[1].IdentInfo), Other.CustomViewCharts[1].DataPoints.DataPointCollection.Values[0]);

			// A file with any other root element is refused with an exception.
			File.WriteAllText(Template, "<Other/>");
			Assert.Throws<Exception>(() => Other.LoadTemplate(Template));
		}
	}
}
