/*
 * A lazily created singleton that gives report code shared helpers, and on first access it also
 * stores the analytical and simplified procedure report singletons in GlobalData. The unit labels,
 * unit factors and the minimum-pressure switch are read from GlobalData on every get, so they
 * follow the current settings. The lookup methods work like spreadsheet MATCH, VLOOKUP, INDEX and
 * CHOOSE, taking 1-based positions over float tables. HeightIntervalArray builds tables of [lower,
 * upper] height bands. GetImage renders a result image through ResultSummary under a wait cursor,
 * then forces a garbage collection through DisposeResources.
 */
using System;

using Microsoft.VisualBasic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.SimplifiedProcedure;
using WindAnalysis.Report.AnalyticalProcedure;
using WindAnalysis.Result;

namespace WindAnalysis.Report
{
    internal class GlobalReport
    {
        /// <summary>
        /// Holds the single instance, which the Instance getter creates on first use.
        /// </summary>
        private static GlobalReport _instance;
        private int _reportIndex;
        private string _reportName = string.Empty;
        private string _imageName = string.Empty;

        /// <summary>
        /// Private so that instances come only from Instance; building the instance also publishes
        /// both procedure report singletons into GlobalData, so these are set once Instance has
        /// been read.
        /// </summary>
        private GlobalReport()
        {
            GlobalData._GlobalReportAP = WindAnalysis.Report.AnalyticalProcedure.GlobalReportAP.Instance;
            GlobalData._GlobalReportSP = WindAnalysis.Report.SimplifiedProcedure.GlobalReportSP.Instance;           
        }

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        public string ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }

        public int ReportIndex
        {
            get { return _reportIndex; }
            set { _reportIndex = value; }
        }

        /// <summary>
        /// None of these unit properties is cached: each get reads GlobalData._Unit again, so a
        /// change of unit system shows at once.
        /// </summary>
        public string UnitPressureLabel
        {
            get { return GlobalData._Unit.PressureLabel; }
        }

        public float UnitPressureValue
        {
            get { return GlobalData._Unit.PressureValue; }
        }

        public string UnitForceLabel
        {
            get { return GlobalData._Unit.ForceLabel; }
        }

        public float UnitForceValue
        {
            get { return GlobalData._Unit.ForceValue; }
        }

        public string UnitMomentLabel
        {
            get { return GlobalData._Unit.MomentLabel; }
        }

        public float UnitMomentValue
        {
            get { return GlobalData._Unit.MomentValue; }
        }

        public float MinPressure
        {
            get { return GlobalData._Unit.MinPressure; }
        }

        /// <summary>
        /// Turns the checkbox state into 1 when checked and 0 otherwise; IsChecked is nullable, so
        /// reading Value throws if the box holds no state.
        /// </summary>
        public int UseMinWindPressure
        {
            get
            {
                if (GlobalData.WA_chkUseMinPressure.IsChecked.Value != true)
                {
                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Lazy creation with a plain null check and no lock, so the first read must come before
        /// any concurrent use.
        /// </summary>
        public static GlobalReport Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new GlobalReport();
                }
                return _instance;
            }
        }

        private static object syncLock = new object(); 

        /// <summary>
        /// Counts how many consecutive cells, starting at the 1-based startRow in the 1-based
        /// column, are less than or equal to value; for a column of 0, 10, 20 and a value of 15
        /// from row 1 the result is 2. With ascending data this is the 1-based position of the last
        /// cell not above value, and 0 means value is below the first cell.
        /// </summary>
        public int GetMatchIndex(float value, float[,] range, int colToSearch, int startRow)
        {
            try
            {
                int matchIndex = 0;
                int col = colToSearch - 1;
                int row = startRow - 1;

                if (col < 0 || col >= range.GetLength(1)) { throw new Exception("Column index is out of range."); }
                if (row < 0 || row >= range.GetLength(0)) { throw new Exception("Start row index is out of range."); }

                // The scan stops at the first cell larger than value, so later cells are never
                // looked at; this gives the expected result only when the column is sorted
                // ascending.
                for (int i = row; i < range.GetLength(0); i++)
                {
                    if (value >= range[i, col])
                    {
                        matchIndex++;
                        continue;
                    }
                    else
                    {
                        break;
                    }                   
                }

                return matchIndex;
            }
            catch (Exception misc)
            {
                // Errors are rethrown as a plain Exception that carries only the message, so
                // callers can't catch them by their original type.
                throw new Exception(misc.Message);
            }
        }

        /// <summary>
        /// Returns the 1-based row of the first cell equal to value, searching from startRow, or -1
        /// when no cell matches. Floats are compared exactly, so a value off by any rounding will
        /// not match.
        /// </summary>
        public int GetExactMatchIndex(float value, float[,] range, int colToSearch, int startRow)
        {
            try
            {
                int matchIndex = -1;
                int col = colToSearch - 1;
                int row = startRow - 1;

                if (col < 0 || col >= range.GetLength(1)) { throw new Exception("Column index is out of range."); }
                if (row < 0 || row >= range.GetLength(0)) { throw new Exception("Start row index is out of range."); }

                for (int i = row; i < range.GetLength(0); i++)
                {
                    if (value == range[i, col])
                    {
                        // Row i is 0-based, so adding 1 gives the 1-based row position; the loop
                        // ends through break, so changing i here does not affect the scan.
                        matchIndex = i = i + 1;
                        break;
                    }
                }

                return matchIndex;
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }

        /// <summary>
        /// Finds a value by approximate match: it walks the rows while value is at least the key in
        /// the first array column, and it keeps the cell in colPos from the last such row. For keys
        /// 0, 10, 20, a value of 12 gives the colPos cell of the key-10 row. If value is below the
        /// first key, it returns 0.
        /// </summary>
        public float GetVLookupValue(float value, float[,] range, int colPos, int startRow = 1)
        {
            try
            {
                float matchValue = 0;
                int col = colPos - 1;
                int row = startRow - 1;

                if (col < 0 || col >= range.GetLength(1)) { throw new Exception("Column index is out of range."); }
                if (row < 0 || row >= range.GetLength(0)) { throw new Exception("Start row index is out of range."); }

                for (int i = row; i < range.GetLength(0); i++)
                {
                    // The key is always read from column 0, whatever colPos is; colPos chooses
                    // only the column that is returned.
                    if (value >= range[i, 0])
                    {
                        matchValue = range[i, col];
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                return matchValue;
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }

        /// <summary>
        /// Reads a cell by 1-based position, with startRow shifting the row origin: rowPos 2 with
        /// startRow 3 reads array row 3 (index 1 + 2).
        /// </summary>
        public float GetIndexValue(float[,] range, int rowPos, int colPos, int startRow = 1)
        {
            try
            {
                int row = rowPos - 1 + (startRow - 1);
                int col = colPos - 1;

                // Out-of-range positions give -1 instead of an exception, so callers can't tell
                // this apart from a stored -1.
                if (col < 0 || col >= range.GetLength(1)) { return -1; }
                if (row < 0 || row >= range.GetLength(0)) { return -1; }

                return range[row, col];
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }
        
        /// <summary>
        /// Same as the overload above, but startColumn also shifts the column origin: colPos 2 with
        /// startColumn 2 reads array column 2.
        /// </summary>
        public float GetIndexValue(float[,] range, int rowPos, int colPos, int startRow, int startColumn)
        {
            try
            {
                int row = rowPos - 1 + startRow - 1;
                int col = colPos - 1 + startColumn - 1;

                if (col < 0 || col >= range.GetLength(1)) { return -1; }
                if (row < 0 || row >= range.GetLength(0)) { return -1; }

                return range[row, col];
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }

        /// <summary>
        /// Like GetMatchIndex, but it scans across the 1-based row from startCol and counts cells
        /// that are not larger than value, stopping at the first larger one.
        /// </summary>
        public int GetMatchIndexForRow(float value, float[,] range, int rowToSearch, int startCol)
        {
            try
            {
                int matchIndex = 0;
                int row = rowToSearch - 1;
                int col = startCol - 1;

                if (row < 0 || row >= range.GetLength(0)) { throw new Exception("Row index is out of range."); }
                if (col < 0 || col >= range.GetLength(1)) { throw new Exception("Start column index is out of range."); }

                for (int i = col; i < range.GetLength(1); i++)
                {
                    if (value >= range[row, i])
                    {
                        matchIndex++;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                return matchIndex;
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }

        /// <summary>
        /// Natural logarithm rounded to 9 decimals before it is narrowed to float; zero gives
        /// negative infinity and negative input gives NaN, and neither throws.
        /// </summary>
        public float GetLog(float value)
        {
            return Convert.ToSingle(Math.Round(Math.Log(value), 9));
        }

        /// <summary>
        /// Returns the item at the 1-based pos, so pos 2 of (1, 5, 10, 20) gives 5; pos 0 or a pos
        /// past the end throws.
        /// </summary>
        public float Choose(int pos, params float[] range)
        {
            try
            {
                int index = pos - 1;

                if (index < 0 || index >= range.Length) { throw new Exception("Index is out of range."); }

                return range[index];
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }

        public string Choose(int pos, params string[] values)
        {
            try
            {
                int index = pos - 1;

                if (index < 0 || index >= values.Length) { throw new Exception("Index is out of range."); }

                return values[index];
            }
            catch (Exception misc)
            {
                throw new Exception(misc.Message);
            }
        }

        /// <summary>
        /// Maps a bool to 1 or 0.
        /// </summary>
        public int GetCheckBoxIsCheckedValue(bool isChecked)
        {
            try
            {
                if (isChecked)
                {
                    return 1;
                }
                return 0;
            }
            catch (Exception misc)
            {
                throw misc;
            }
        }

        /// <summary>
        /// Builds an N×2 table of height bands, where column 0 is a band's lower bound and column 1
        /// its upper bound. Each lower bound after the first is the previous upper bound plus 0.01,
        /// so bands don't share a boundary, and the last upper bound is always the height (in modes
        /// 0 to 4). The mode is picked by interval: 0 uses the fixed list, 1–4 use uniform steps, 5
        /// uses the user's segment lengths.
        /// </summary>
        public float[,] HeightIntervalArray(float height, int interval, string userIntervals)
        {            
            try
            {
                float[,] interval_array = new float[0, 0];

                // Fixed height values with 15m as the initial wind reference height;
                int[] fixedInterval = new int[] { 15, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 200, 250, 300, 350, 400, 450, 500, 550, 600, 650, 700,
                    750, 800, 850, 900, 950, 1000, 1050, 1100, 1150, 1200, 1250, 1300, 1350, 1400, 1450, 1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850, 1900, 1950, 2000 };              

                float min_value = 0;
                float start = 0;
                float interval_value = 0;
                float reminder = 0;
                int start_index;
                int n_rows;
                int index;               

                // Clamping comes first: a height below 1 becomes 1, and an unknown mode falls back
                // to the fixed list, as does mode 5 with no user input.
                if (height < 1) { height = 1; }
                if (interval < 0 || interval > 5) { interval = 0; }

                if (string.IsNullOrEmpty(userIntervals) && interval == 5) { interval = 0; } //take 15m as default value

                switch (interval)
                {
                    case 0: //fixed height values      

                        start_index = 0;
                        // This finds the first fixed value that reaches the height; for height 35
                        // it stops at 40, which is index 4. If the height exceeds 2000, index ends
                        // at 52 and every fixed value becomes its own band.
                        for (index = 0; index < 52; index++)
                        {
                            interval_value = fixedInterval[index];
                            if (interval_value >= height) { break; }
                        }
                        n_rows = index;

                        // The extra row holds the final band, which ends at the height itself;
                        // height 35 gives [0,15], [15.01,20], [20.01,25], [25.01,30], [30.01,35].
                        interval_array = new float[n_rows + 1, 2];
                        for (index = 0; index <= n_rows - 1; index++)
                        {
                            interval_value = fixedInterval[index];

                            interval_array[index, 1] = interval_value;
                            interval_array[index, 0] = start;

                            start = interval_value + 0.01f;
                        }

                        interval_array[n_rows, 1] = height;
                        interval_array[n_rows, 0] = start;

                        break;

                    case 1:
                    case 2:
                    case 3:
                    case 4:

                        float[] Interval_Tab = new float[] { 1, 5, 10, 20 };
                        // Maps modes 1–4 to step sizes of 1, 5, 10 or 20 by 1-based choice; if the
                        // step exceeds the height it is shrunk to the height, giving a single band
                        // [0, height].
                        min_value = GlobalData._GlobalReport.Choose(interval, Interval_Tab);

                        if (min_value > height) { min_value = height; }

                        float resid = min_value / 2;

                        // Convert.ToInt32 rounds to the nearest value rather than truncating, so
                        // the remainder can be negative and an extra band is added only when the
                        // leftover is more than half a step. With step 5, height 22 gives 4 bands
                        // ending at 5, 10, 15, 22, and height 23 rounds 4.6 up to 5 bands ending
                        // at 5, 10, 15, 20, 23.
                        int Fin = Convert.ToInt32((height / min_value));
                        reminder = height - Fin * min_value;

                        if (reminder > resid)
                        {
                            Fin += 1;
                        }

                        interval_array = new float[Fin, 2];
                        for (index = 0; index <= Fin - 2; index++)
                        {
                            interval_array[index, 1] = (index + 1) * min_value;
                            interval_array[index, 0] = start;

                            start = ((index + 1) * min_value) + 0.01f;
                        }

                        // The last band is stretched or shortened to end exactly at the height,
                        // which takes up the rounding above.
                        interval_array[Fin - 1, 1] = height;
                        interval_array[Fin - 1, 0] = start;
                        
                        break;

                    case 5:

                        StringFunction strdef = new StringFunction();

                        //Get userIntervals into the Collection
                        Collection col = new Collection();

                        // The parsed Collection is 1-based, so the loop below runs from 1 to
                        // Count. Each entry is a segment length, not an absolute height.
                        col = strdef.Parse2(userIntervals);

                        interval_array = new float[col.Count, 2];

                        interval_value = 0;
                        start = 0;

                        for (index = 1; index <= col.Count; index++)
                        {
                            // Lengths add up to give the upper bounds: entries 10 and 15 give
                            // [0,10] and [10.01,25]. Here the height argument is not used, and an
                            // entry that can't convert to float throws.
                            interval_value = interval_value + Convert.ToSingle(col[index]);

                            interval_array[(index - 1), 1] = interval_value;
                            interval_array[(index - 1), 0] = start;

                            start = interval_value + 0.01f;
                        }                       

                        break;
                }

                return interval_array;
            }
            catch (Exception misc)
            {
                throw misc;
            }
        }
        
        /// <summary>
        /// Starts a fresh image sequence: it resets the shared image counter and disables the
        /// previous-image button before rendering with param 1.
        /// </summary>
        public void GetImage(ReportViewer ImgReportViewer)
        {
            GlobalData.imgCounter = 0;
            GlobalData.PrevImageButton.IsEnabled = false;
            GetImage(ImgReportViewer, 1);
        }

        public void GetImage(ReportViewer ImgReportViewer, int param)
        {
            IResultSummary SummaryResult = new ResultSummary();

            try
            {
                // The image name has to be set in GlobalData before rendering, because
                // ResultSummary is given the name read back through the global report.
                GlobalData.SetImageName();
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                SummaryResult.GetImage(ImgReportViewer, GlobalData._GlobalReport.ImageName);

                // Runs only after a successful render; on failure the exception goes to the caller
                // and this cleanup is skipped.
                DisposeResources();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The wait cursor is cleared in finally, so it is restored even when rendering
                // throws.
                System.Windows.Input.Mouse.OverrideCursor = null;
                SummaryResult = null;
            }
        }

        /// <summary>
        /// Forces a full collection and waits for finalizers, so objects left after rendering are
        /// finalized before it returns.
        /// </summary>
        public void DisposeResources()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            try
            {
                // Reassigning MaxWorkingSet to its current value passes the limits back to the
                // operating system; any exception from this is swallowed, so it can't fail the
                // caller.
                System.Diagnostics.Process.GetCurrentProcess().MaxWorkingSet = System.Diagnostics.Process.GetCurrentProcess().MaxWorkingSet;
            }
            catch
            {

            }
        }
    }
}
