/*
 * Drives a WPF dialog that edits two tables, stacked height intervals and an X/Y outline, whose
 * grids and related controls are reached through GlobalData. When it is activated with the
 * "SetDefaultData" tag, it snapshots those controls into the private fields, and Cancel writes
 * that snapshot back. Closing only hides the window, so the same instance is reused. Edits to the
 * interval grid rebuild each row's from/to heights and the overall height. The outline can be
 * typed in or imported from the LINE entities of a DXF file, which SortLines chains into closed
 * loops. Validation failures surface as exceptions, which each button handler turns into a message
 * box.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.Properties;
using WindAnalysis.WAnalysis;

namespace WindAnalysis
{
    /// <summary> Interaction logic for Geometry.xaml
    /// </summary>
    public partial class Geometry : Window, IDisposable
    {
        #region INITIALIZE

        /// <summary>
        /// Copy of the interval grid's rows taken by SetDefaultData. ResetData rebinds the grid to
        /// it, so Cancel discards edits. ToTable builds a separate table, so later edits in the
        /// grid do not reach this copy.
        /// </summary>
        private DataTable dt = new DataTable();
        private DataView _dvInterval = new DataView();
        /// <summary>
        /// The same kind of snapshot for the outline grid, restored by ResetData.
        /// </summary>
        private DataTable _dtGeometry = new DataTable();
        /// <summary>
        /// The radio-button indexes, the area text and the ignore-area flag are captured together
        /// with the grids and written back by ResetData.
        /// </summary>
        private int _iHeights;
        private int _iptOrders;
        private string _sCalculatedArea;
        private bool _bIgnoreArea;


        public Geometry()
        {
            InitializeComponent();
        }

        #endregion

        #region INTERNAL PROCEDURES

        /// <summary>
        /// Takes the snapshot that ResetData restores. It runs from Window_Activated only when the
        /// tag asks for it, so the values are those present when the dialog was opened, not those
        /// after later edits.
        /// </summary>
        private void SetDefaultData()
        {
            GlobalData.AP_GM_Intervals_grdUserDefinde.Items.Refresh();
            GlobalData.AP_GM_Geometry_grdGeometry.Items.Refresh();
            _iHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
            _iptOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
            _sCalculatedArea = GlobalData.AP_GM_Geometry_txtCalculatedArea.Text;
            _bIgnoreArea = GlobalData.AP_GM_Geometry_chkIgnoreArea.IsChecked.Value;

            // ToTable copies the rows visible through the grid's view, so the grid can be edited
            // without changing the snapshot.
            dt = ((DataView)GlobalData.AP_GM_Intervals_grdUserDefinde.ItemsSource).ToTable();
            _dvInterval = (DataView)GlobalData.AP_GM_Intervals_grdUserDefinde.ItemsSource;
            _dtGeometry = ((DataView)GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource).ToTable();
        }

        /// <summary>
        /// Writes the snapshot back: the radio groups by stored index, the area text, the checkbox,
        /// and both grids rebound to the saved tables. After this the saved tables are themselves
        /// live in the grids, so the next SetDefaultData has to take fresh copies.
        /// </summary>
        private void ResetData()
        {
            GlobalData.AP_GM_Intervals_optHeights[_iHeights].IsChecked = true;
            GlobalData.AP_GM_Intervals_optOrders[_iptOrders].IsChecked = true;
            GlobalData.AP_GM_Geometry_txtCalculatedArea.Text = _sCalculatedArea;
            GlobalData.AP_GM_Geometry_chkIgnoreArea.IsChecked = _bIgnoreArea;
            GlobalData.AP_GM_Intervals_grdUserDefinde.ItemsSource = dt.DefaultView;
            GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource = _dtGeometry.DefaultView;
        }

        /// <summary>
        /// Index 5 of the heights radio group makes the interval grid editable and the overall
        /// height box read-only. The box is then filled with the sum of column 2, the interval
        /// heights, and cells that do not parse are skipped. For example, heights "10", "", "15.5"
        /// give 25.5. Any other option re-enables the height box and locks the grid.
        /// </summary>
        private void EnableDisableUserdefineGrid()
        {
            if ((short)(GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights)) == 5)
            {
                Geometry_grdUserDefinde.IsEnabled = true;
                GlobalData.AP_BS_txtHeight.IsEnabled = false;

                DataTable dataTable = ((DataView)GlobalData.AP_GM_Intervals_grdUserDefinde.ItemsSource).ToTable();
                decimal totalHeight = 0;

                foreach (DataRow row in dataTable.Rows)
                {
                    if (this.IsNumeric(row[2].ToString()))
                    {
                        totalHeight += Convert.ToDecimal(row[2].ToString());
                    }
                }

                GlobalData.AP_BS_txtHeight.Text = totalHeight.ToString();
                dataTable.Dispose();
            }
            else
            {
                Geometry_grdUserDefinde.IsEnabled = false;
                GlobalData.AP_BS_txtHeight.IsEnabled = true;
            }
        }

        /// <summary>
        /// Uses double.TryParse in the current culture. Null, empty and whitespace-only text give
        /// false, so blank cells count as non-numeric throughout this class.
        /// </summary>
        private bool IsNumeric(String val)
        {
            double d;
            return double.TryParse(val, out d);
        }

        /// <summary>
        /// Sums the numeric interval heights. The total is checked against the range above 0
        /// to at most 2000.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                float l_sSum_Result = 0F;
                string l_strMainWallControlNumber = string.Empty;

                // Works on a ToTable copy of the interval grid and reads only column 2. Cells that
                // fail IsNumeric are skipped rather than rejected, so "12", "", "8.5" sum to 20.5.
                DataTable l_Datatable = ((DataView)Geometry_grdUserDefinde.ItemsSource).ToTable();
                for (int l_iRows = 0; l_iRows < l_Datatable.Rows.Count; l_iRows++)
                {
                    if (l_Datatable.Rows[l_iRows].RowState != DataRowState.Deleted)
                    {
                        try
                        {
                            if (this.IsNumeric(l_Datatable.Rows[l_iRows][2].ToString()))

                                l_sSum_Result = l_sSum_Result + Convert.ToSingle(l_Datatable.Rows[l_iRows][2].ToString().Trim());
                        }
                        catch
                        {
                            // A value that passes IsNumeric but is still rejected by
                            // Convert.ToSingle lands here. It is reported with a fixed zero value
                            // instead of the offending text.
                            throw new RangeErrorCustomException("Value  : " + "0.000 " + "\n\n\n" + "Limit 1  : " + "1.000" + "\n" + "Limit 2  : " + "2000.000");
                        }
                    }
                }
                // This check sits after the loop, so it applies only to the final total.
                if (l_sSum_Result <= 0)
                {
                    GlobalData.AP_GM_Intervals_grdUserDefinde.Focus();
                    throw new RangeErrorCustomException("Value : " + l_sSum_Result + "\n\n\n" + "Limit 1: " + "1.000" + "\n" + "Limit 2 : " + "2000.000");
                }

                // Example: intervals of 1500 and 600 total 2100 and throw here. An all-blank
                // column totals 0 and throws at the check above.
                if (l_sSum_Result > 2000)
                {
                    GlobalData.AP_GM_Intervals_grdUserDefinde.Focus();
                    throw new RangeErrorCustomException("Value : " + l_sSum_Result + "\n\n\n" + "Limit 1: " + "1.000" + "\n" + "Limit 2 : " + "2000.000");
                }

                // Runs only once the total is in range, after which the method returns true.
                // Callers therefore see either true or an exception, never false.
                GlobalData.ValidateFields(this);

                l_Datatable.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks only that each interval height converts to float, with no summing and no range
        /// limits. CalculateUserDefineValue calls it before rebuilding the from/to columns. Like
        /// ValidateFields, it either returns true or throws.
        /// </summary>
        private bool GridValidateFields()
        {
            try
            {
                string l_strMainWallControlNumber = string.Empty;

                DataTable l_Datatable = ((DataView)Geometry_grdUserDefinde.ItemsSource).ToTable();
                for (int l_iRows = 0; l_iRows < l_Datatable.Rows.Count; l_iRows++)
                {
                    if (l_Datatable.Rows[l_iRows].RowState != DataRowState.Deleted)
                    {
                        try
                        {
                            if (this.IsNumeric(l_Datatable.Rows[l_iRows][2].ToString()))

                                Convert.ToSingle(l_Datatable.Rows[l_iRows][2].ToString().Trim());
                        }
                        catch
                        {
                            // Blank and other non-numeric cells are already skipped by the
                            // IsNumeric test. This message therefore appears only for text that
                            // parses as double but fails Convert.ToSingle.
                            throw new ErrorCustomException("Only numeric values are allowed in cells.");
                        }
                    }
                }

                GlobalData.ValidateFields(this);

                l_Datatable.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks the outline grid row by row. Column 0 (X) and column 1 (Y) must both be present
        /// and numeric, and Y must lie from 0 to 2000 inclusive, while X has no range limit. The
        /// first failing row stops the check with an exception; otherwise the method returns true.
        /// </summary>
        private bool GeometryGridValidateFields()
        {
            try
            {
                float l_sSum_Result = 0F;
                string l_strload1 = string.Empty;
                string l_strload2 = string.Empty;

                DataTable l_Datatable = ((DataView)Geometry_grdGeometry.ItemsSource).ToTable();

                for (int l_iRows = 0; l_iRows < l_Datatable.Rows.Count; l_iRows++)
                {
                    if (l_Datatable.Rows[l_iRows].RowState != DataRowState.Deleted)
                    {
                        string l_strTemp1 = l_Datatable.Rows[l_iRows][0].ToString().Trim();
                        string l_strTemp2 = l_Datatable.Rows[l_iRows][1].ToString().Trim();

                        // A cell holding only a backspace character counts as empty, just like a
                        // blank cell. For example, the row ("", "5") throws the empty-cell error
                        // before any conversion is tried.
                        if (l_Datatable.Rows[l_iRows][0].ToString().Trim() == string.Empty ||
                            l_Datatable.Rows[l_iRows][0].ToString().Trim() == "\b" ||
                            l_Datatable.Rows[l_iRows][1].ToString().Trim() == string.Empty ||
                            l_Datatable.Rows[l_iRows][1].ToString().Trim() == "\b")

                        {
                            GlobalData.AP_GM_Geometry_grdGeometry.Focus();
                            throw new ErrorCustomException("Empty cells are not allowed.");
                        }
                        try
                        {
                            // X is converted only to prove it is numeric, and the result is
                            // discarded. Despite its name, l_sSum_Result receives just this row's
                            // Y, not a running total.
                            if (l_Datatable.Rows[l_iRows][0].ToString().Trim() != "" &&
                                l_Datatable.Rows[l_iRows][0].ToString().Trim() != "\b")
                                Convert.ToSingle(l_Datatable.Rows[l_iRows][0].ToString().Trim());
                            if (l_Datatable.Rows[l_iRows][1].ToString().Trim() != "" && l_Datatable.Rows[l_iRows][1].ToString().Trim() != "\b")
                                l_sSum_Result = Convert.ToSingle(l_Datatable.Rows[l_iRows][1].ToString().Trim());
                        }
                        catch
                        {
                            throw new ErrorCustomException("Only numeric values are allowed in cells.");
                        }

                        // Example: Y = "2000" passes, while Y = "2000.5" or "-1" throws. X = "-50"
                        // is accepted.
                        if (l_sSum_Result < 0 || l_sSum_Result > 2000)
                        {
                            GlobalData.AP_GM_Intervals_grdUserDefinde.Focus();
                            throw new RangeErrorCustomException("Y Coordinate values are numbers from 0.000 to 2000.000");
                        }
                    }
                }

                GlobalData.ValidateFields(this);

                l_Datatable.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Setting Handled to true swallows the typed text. The keystroke is kept only when
        /// IsTextNumeric3Digits returns false.
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// Re-applies the heights-mode rule each time the control wired to this handler raises its
        /// event.
        /// </summary>
        private void UpdateIntervalGrid(object sender, RoutedEventArgs e)
        {
            EnableDisableUserdefineGrid();
        }

        /// <summary>
        /// The area comes from AreaCalculation.CalculateGeometryArea, which is passed no arguments
        /// here. It is shown with two decimals plus a unit, so 1234.5 becomes "1,234.50 sq. ft."
        /// under an en-US culture.
        /// </summary>
        private void CalculateArea()
        {
            try
            {
                WindAnalysis.Report.Helper.AreaCalculation l_objCalcuateGeoArea = new WindAnalysis.Report.Helper.AreaCalculation();

                float l_sReturnArea = l_objCalcuateGeoArea.CalculateGeometryArea();

                GlobalData.AP_GM_Geometry_txtCalculatedArea.Text = l_sReturnArea.ToString("N2") + " sq. ft.";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lets the user pick a DXF file and collects the coordinates of every LINE entity.
        /// SortLines chains them into closed loops, and the result is loaded into the outline grid.
        /// Cancelling the file dialog leaves everything unchanged. A missing file is reported here,
        /// while any other failure propagates to the caller.
        /// </summary>
        public void ReadDXF()
        {
            Microsoft.VisualBasic.Collection CTemp = new Microsoft.VisualBasic.Collection();
            Microsoft.VisualBasic.Collection CLines = new Microsoft.VisualBasic.Collection();
            int miCode = 0;
            string msFileName = string.Empty;
            string str = string.Empty;
            int i = 0;
            string s = string.Empty;

            Report.Helper.StringFunction stringFunction = null;

            try
            {

                System.Windows.Forms.OpenFileDialog l_varOpenDialog = new System.Windows.Forms.OpenFileDialog();

                l_varOpenDialog.Title = "Read DXF File";
                l_varOpenDialog.InitialDirectory = ".";
                l_varOpenDialog.DefaultExt = ".dxf";
                l_varOpenDialog.Filter = "AutoCad DXF Files (*.DXF)|*.DXF";

                if (l_varOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    msFileName = l_varOpenDialog.FileName;
                    if (string.IsNullOrEmpty(msFileName))
                    {
                        throw new System.IO.FileNotFoundException("Unable to Read DXF File");
                    }

                    // The whole file is read as one string through VB file number 1, and Parse2
                    // splits it into a 1-based token collection. The file is closed before the
                    // tokens are scanned.
                    Microsoft.VisualBasic.FileSystem.FileOpen(1, msFileName, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);

                    stringFunction = new Report.Helper.StringFunction();
                    CTemp = stringFunction.Parse2(Microsoft.VisualBasic.FileSystem.InputString(1, (int)Microsoft.VisualBasic.FileSystem.LOF(1)));

                    Microsoft.VisualBasic.FileSystem.FileClose(1);
                    // VB Collection indexes start at 1.
                    i = 1;

                    // After a LINE token, the tokens are walked up to group code 21, keeping the
                    // value that follows each of the codes 10, 20, 11 and 21. Every line therefore
                    // adds four values to CLines in file order. SortLines reads each group of four
                    // as start X, start Y, end X, end Y.
                    do
                    {
                        if (CTemp[i].ToString() == "LINE")
                        {
                            do
                            {
                                i++;
                                switch (CTemp[i].ToString())
                                {
                                    case "10":
                                    case "20":
                                    case "11":
                                    case "21":
                                        CLines.Add(CTemp[i + 1], null, null, null);
                                        break;
                                }
                            }
                            while (i <= CTemp.Count && CTemp[i].ToString() != "21");
                        }
                        // Moves past the current token. After a LINE block, this steps onto the
                        // value of code 21, which is then tested like any other token.
                        i++;
                    }
                    while (i <= CTemp.Count);

                    // Condence is true, so a vertex shared by two chained lines is listed once.
                    // SortLines sets miCode to 2 only when its closure check succeeds. A value of
                    // 0 means the value count was not a multiple of four, and 1 means a chain did
                    // not close.
                    SortLines(ref CLines, ref miCode, true);

                    if (miCode != 2)
                    {
                        throw new System.Exception("Incomplete geometry. Check DXF file");
                    }

                    this.FillGeometeryGrid(CLines);
                }
            }
            catch (System.IO.FileNotFoundException FnfEx)
            {
                System.Windows.MessageBox.Show(FnfEx.FileName.ToString() + " cannot be found");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a new two-column string table from the flat x, y, x, y sequence that SortLines
        /// returns. Entries are read in pairs, and an empty first value marks the separator between
        /// loops, so that pair adds no row. Values are rounded to two decimals as text, so 10.456
        /// becomes "10.46".
        /// </summary>
        private void FillGeometeryGrid(Microsoft.VisualBasic.Collection dataCol)
        {
            DataTable l_DtGeometry = new DataTable("GeometryTable");
            l_DtGeometry.Columns.Add("X_Coord");
            l_DtGeometry.Columns.Add("Y_Coord");

            for (int i = 1; i <= dataCol.Count; i += 2)
            {
                if (Convert.ToString(dataCol[i]) == "") continue;
                l_DtGeometry.Rows.Add(Convert.ToSingle(dataCol[i]).ToString("N2"), Convert.ToSingle(dataCol[i + 1]).ToString("N2"));
            }

            l_DtGeometry.AcceptChanges();

            GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource = l_DtGeometry.DefaultView;
        }

        /// <summary>
        /// Reorders the lines in CLines, four values each, so that each line starts where the
        /// previous one ends, and replaces CLines with the ordered vertex list. Code reports the
        /// outcome: 0 when the value count is not a multiple of four, 1 when a chain fails to
        /// return to its start, and 2 when the check finds it closed. Any exception inside is
        /// replaced by the generic DXF read error.
        /// </summary>
        private void SortLines(ref Microsoft.VisualBasic.Collection CLines, ref int Code, bool Condence)
        {
            string l_str_Start = string.Empty;
            int l_int_i, l_int_j, l_int_Start, l_str_Finish;
            Microsoft.VisualBasic.Collection CPoints = new Microsoft.VisualBasic.Collection();
            int[,] SE = null;
            string l_strX = string.Empty;
            string l_strY = string.Empty;
            Microsoft.VisualBasic.Collection CSorted = new Microsoft.VisualBasic.Collection();

            try
            {
                int l_int_cntCLines = CLines.Count;

                // Leaves CLines untouched and returns. ReadDXF then rejects the geometry because
                // Code is not 2.
                if (l_int_cntCLines % 4 != 0)
                {
                    Code = 0;
                    return;
                }

                l_int_j = l_int_cntCLines / 4;

                _ = l_int_cntCLines / 2;

                //Create the list of distinct points of all lines.
                for (int l_inti = 1; l_inti <= l_int_cntCLines; l_inti += 2)
                {
                    // Points are keyed by their exact text "x,y". As a result, "1.0,2" and "1,2"
                    // count as different points, and lines touching them will not chain.
                    l_str_Start = CLines[l_inti] + "," + CLines[l_inti + 1];

                    if (!CPoints.Contains(l_str_Start))
                    {
                        CPoints.Add(l_str_Start, l_str_Start, null, null);
                    }
                }

                l_int_i = 1;
                //Get starting and ending points of all lines.
                SE = new int[l_int_j, 3];
                // Each SE row holds the line number, the 1-based CPoints index of the line's start
                // (column 1) and the index of its end (column 2). The inner scan always ends,
                // because both points were added to CPoints above. A zero-length line matches both
                // on the same index.
                for (int l_intj = 1; l_intj <= l_int_cntCLines; l_intj += 4)
                {
                    SE[l_int_i - 1, 0] = l_int_i;
                    string lStartPointX = CLines[l_intj] + "," + CLines[l_intj + 1];
                    string lendPointY = CLines[l_intj + 2] + "," + CLines[l_intj + 3];

                    bool isStartedPointMatched = false;
                    bool isEndedPointMatched = false;


                    int l_StartPointXindex = 1;
                    do
                    {
                        l_str_Start = System.Convert.ToString(CPoints[l_StartPointXindex]);
                        if (l_str_Start == lStartPointX)
                        {
                            isStartedPointMatched = true;
                            SE[l_int_i - 1, 1] = l_StartPointXindex;

                        }
                        if (l_str_Start == lendPointY)
                        {
                            isEndedPointMatched = true;
                            SE[l_int_i - 1, 2] = l_StartPointXindex;
                        }


                        l_StartPointXindex++;

                    } while (!isStartedPointMatched || !isEndedPointMatched);

                    l_int_i += 1;
                }

                //Organize Lines Based on starting and ending.
                for (int l_intSwap1 = 1; l_intSwap1 <= l_int_j - 1; l_intSwap1++)
                {
                    // Greedy chaining: for each slot, the first later line that touches this
                    // slot's end is moved into the next slot. It is reversed first if it meets
                    // that point only with its end. Only columns 1 and 2 move; column 0 keeps the
                    // original numbering. Example: A(P1→P2), B(P3→P1), C(P2→P3) become A,
                    // C(P2→P3), B(P3→P1).
                    l_int_Start = SE[l_intSwap1 - 1, 1];
                    l_str_Finish = SE[l_intSwap1 - 1, 2];
                    for (int l_intSwap2 = l_intSwap1 + 1; l_intSwap2 <= l_int_j; l_intSwap2++)
                    {
                        if (SE[l_intSwap2 - 1, 1] == l_str_Finish)
                        {
                            Swap(ref SE[l_intSwap2 - 1, 1], ref SE[l_intSwap1, 1]);
                            Swap(ref SE[l_intSwap2 - 1, 2], ref SE[l_intSwap1, 2]);
                            break;
                        }
                        if (SE[l_intSwap2 - 1, 2] == l_str_Finish)
                        {
                            Swap(ref SE[l_intSwap2 - 1, 1], ref SE[l_intSwap2 - 1, 2]);
                            Swap(ref SE[l_intSwap2 - 1, 1], ref SE[l_intSwap1, 1]);
                            Swap(ref SE[l_intSwap2 - 1, 2], ref SE[l_intSwap1, 2]);
                            break;
                        }
                    }
                }

                //Check Closure
                for (int l_intcheckClosure = 1; l_intcheckClosure <= l_int_j - 1; l_intcheckClosure++)
                {
                    // For each loop start, looks for a later line that ends on that point. On a
                    // match, Code becomes 2 and the scan jumps past that line, so the next outer
                    // pass begins at the following loop. A pass with no match leaves Code at 1 and
                    // stops. In the A, C, B example, B ends at P1, so Code is 2. With fewer than
                    // two lines this loop does not run, and Code keeps the caller's value.
                    l_int_Start = SE[l_intcheckClosure - 1, 1];

                    for (int l_intchecKClosureinner = l_intcheckClosure + 1; l_intchecKClosureinner <= l_int_j; l_intchecKClosureinner++)
                    {
                        l_str_Finish = SE[l_intchecKClosureinner - 1, 2];
                        if (l_str_Finish == l_int_Start)
                        {
                            Code = 2;
                            l_intcheckClosure = l_intchecKClosureinner;
                            break;
                        }
                        Code = 1;
                    }
                    if (Code == 1)
                        break;
                }

                // The ordered list is built in CSorted and assigned back at the end. Each loop
                // writes its first line's start and end, then only the end of each further line
                // when Condence is set (otherwise both points). When a line ends at the loop's
                // first point, two empty entries mark the break and the scan resumes after that
                // line. For A, C, B this gives P1, P2, P3, P1, then the separator.
                CLines = null;
                for (int l_intj = 1; l_intj <= l_int_j - 1; l_intj++)
                {
                    l_int_i = SE[l_intj - 1, 1];

                    SplitXYStr(Convert.ToString(CPoints[SE[l_intj - 1, 1]]), ref l_strX, ref l_strY);
                    CSorted.Add(l_strX, null, null, null);
                    CSorted.Add(l_strY, null, null, null);
                    SplitXYStr(Convert.ToString(CPoints[SE[l_intj - 1, 2]]), ref l_strX, ref l_strY);
                    CSorted.Add(l_strX, null, null, null);
                    CSorted.Add(l_strY, null, null, null);
                    for (int l_intk = l_intj + 1; l_intk <= l_int_j; l_intk++)
                    {
                        l_int_Start = SE[l_intk - 1, 1];
                        l_str_Finish = SE[l_intk - 1, 2];
                        if (Condence)
                        {
                            SplitXYStr(Convert.ToString(CPoints[l_str_Finish]), ref l_strX, ref l_strY);
                            CSorted.Add(l_strX, null, null, null);
                            CSorted.Add(l_strY, null, null, null);
                        }
                        else
                        {
                            SplitXYStr(Convert.ToString(CPoints[l_int_Start]), ref l_strX, ref l_strY);
                            CSorted.Add(l_strX, null, null, null);
                            CSorted.Add(l_strY, null, null, null);
                            SplitXYStr(Convert.ToString(CPoints[l_str_Finish]), ref l_strX, ref l_strY);
                            CSorted.Add(l_strX, null, null, null);
                            CSorted.Add(l_strY, null, null, null);
                        }
                        if (l_int_i == l_str_Finish)
                        {
                            CSorted.Add("", null, null, null);
                            CSorted.Add("", null, null, null);
                            l_intj = l_intk;
                            break;
                        }
                    }
                }
                // Drops the two trailing entries, which are the separator written after the last
                // closed loop. This leaves the closing point repeated at the end, as in P1, P2,
                // P3, P1. With zero or one line nothing was written to CSorted, so these calls
                // fail and the catch reports the read error.
                CSorted.Remove(CSorted.Count);
                CSorted.Remove(CSorted.Count);

                CLines = CSorted;
            }
            catch
            {
                throw new ErrorCustomException("Error reading DXF file.");
            }
        }

        private void Swap(ref int A, ref int B)
        {
            int Temp = A;
            A = B;
            B = Temp;
        }

        /// <summary>
        /// Splits at the first comma using VB's 1-based InStr and Mid. For example, "12.5,30" gives
        /// Cpos 5, X "12.5" and Y "30". The keys built by SortLines always contain that comma.
        /// </summary>
        private void SplitXYStr(string XYstr, ref string X, ref string Y)
        {
            int Cpos = Microsoft.VisualBasic.Strings.InStr(1, XYstr, ",", Microsoft.VisualBasic.CompareMethod.Binary);
            X = Microsoft.VisualBasic.Strings.Mid(XYstr, 1, Cpos - 1);
            Y = Microsoft.VisualBasic.Strings.Mid(XYstr, Cpos + 1);
        }

        /// <summary>
        /// Rebuilds the interval table as a stack. Row 0 runs from 0 to its own height, and each
        /// later row starts at the previous row's top (column 1) and ends at that start plus its
        /// height (column 2). Example: heights 10, 15, 20 give 0–10, 10–25, 25–45 and a total of
        /// 45, which goes into the overall height box. Errors are shown in message boxes rather
        /// than propagated.
        /// </summary>
        private void CalculateUserDefineValue()
        {
            DataTable l_Datatable = new DataTable();
            l_Datatable = ((DataView)Geometry_grdUserDefinde.ItemsSource).ToTable();
            float l_HeightTemp = 0.0F;
            float l_HeightNew = 0.0F;
            float l_Height = 0.0F;
            float l_sSum_Result = 0.0F;
            float l_Heightnow = 0.0F;


            try
            {
                if (this.GridValidateFields())
                {
                    for (int l_iRows = 0; l_iRows < l_Datatable.Rows.Count; l_iRows++)
                    {
                        // Reads the previous row's column 1 from this same table, which was
                        // rewritten one pass earlier, so changing one height shifts every later
                        // row. A row whose height is not numeric is left as it is. The next row
                        // then starts from that row's unchanged top, provided it is numeric.
                        if (l_iRows != 0)
                        {
                            if (this.IsNumeric(l_Datatable.Rows[l_iRows][2].ToString().Trim()) &&
                            this.IsNumeric(l_Datatable.Rows[l_iRows - 1][1].ToString().Trim()))
                            {
                                l_HeightTemp = System.Convert.ToSingle(l_Datatable.Rows[(l_iRows - 1)][1]);
                                l_Datatable.Rows[l_iRows][0] = l_HeightTemp.ToString("N2");

                                l_HeightNew = System.Convert.ToSingle(l_Datatable.Rows[l_iRows][0]);
                                l_Height = System.Convert.ToSingle(l_Datatable.Rows[l_iRows][2]);
                                l_Heightnow = l_HeightNew + l_Height;
                                l_sSum_Result = l_sSum_Result + l_Height;

                                l_Datatable.Rows[l_iRows][1] = l_Heightnow.ToString("N2");
                                l_Datatable.Rows[l_iRows][2] = l_Height.ToString("N2");
                            }
                        }
                        else
                        {
                            if (this.IsNumeric(l_Datatable.Rows[l_iRows][2].ToString().Trim()))
                            {
                                l_Height = System.Convert.ToSingle(l_Datatable.Rows[l_iRows][2]);
                                l_Datatable.Rows[0][0] = "00.00";
                                l_Datatable.Rows[0][1] = l_Height.ToString("N2");
                                l_Datatable.Rows[0][2] = l_Height.ToString("N2");
                            }
                        }
                    }
                    // Row 0's height is added here because the loop sums only rows 1 onward. On an
                    // empty table, Rows[0] throws, and the generic catch shows that message.
                    if (this.IsNumeric(l_Datatable.Rows[0][2].ToString().Trim()))

                        l_sSum_Result = l_sSum_Result + System.Convert.ToSingle(l_Datatable.Rows[0][2]);
                    // The same limits as ValidateFields apply: a total of 1500 + 600 = 2100 stops
                    // here, and neither the height box nor the grid is updated.
                    if (l_sSum_Result <= 0)
                    {
                        GlobalData.AP_GM_Intervals_grdUserDefinde.Focus();
                        throw new RangeErrorCustomException("Value : " + l_sSum_Result + "\n\n\n" + "Limit 1: " + "1.000" + "\n" + "Limit 2 : " + "2000.000");
                    }
                    if (l_sSum_Result > 2000)
                    {
                        GlobalData.AP_GM_Intervals_grdUserDefinde.Focus();
                        throw new RangeErrorCustomException("Value : " + l_sSum_Result + "\n\n\n" + "Limit 1: " + "1.000" + "\n" + "Limit 2 : " + "2000.000");
                    }

                    GlobalData.AP_BS_txtHeight.Text = l_sSum_Result.ToString();
                    GlobalData.AP_GM_Intervals_grdUserDefinde.ItemsSource = l_Datatable.DefaultView;
                }
                l_Datatable.Dispose();
            }
            catch (ErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (RangeErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                    MessageBoxImage.Stop);
            }
        }
        #endregion

        #region WINDOW'S EVENTS

        /// <summary>
        /// Closing is cancelled and the window is only hidden, so the same instance and its grids
        /// survive to be shown again. This also applies to the Close calls in the button handlers
        /// and in Dispose.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The snapshot is taken only when Tag holds the marker, and the marker is cleared at once.
        /// Later activations, such as returning from a message box or the geometry viewer,
        /// therefore do not overwrite the saved values with edited ones.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                this.SetDefaultData();
                this.EnableDisableUserdefineGrid();
                this.Tag = "";
            }
        }
        #endregion

        #region USERCONTROL'S CONTROLS' EVENTS

        /// <summary>
        /// An empty interval table is rejected first in both modes. In mode 5, both tables are
        /// validated, rows without a numeric height are removed and the grid is rebound; the report
        /// grids are then refreshed before the from/to chain is rebuilt. In any other mode only the
        /// outline is validated. The window is hidden only on success; a validation exception is
        /// shown and the dialog stays open.
        /// </summary>
        private void Geometry_BtnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                short l_iHeights = (short)GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                DataTable l_dtTable = ((DataView)Geometry_grdUserDefinde.ItemsSource).ToTable();

                if (l_dtTable.Rows.Count == 0)
                {
                    GlobalData.AP_GM_Intervals_grdUserDefinde.Focus();
                    throw new RangeErrorCustomException("Value  : " + "0.000 " + "\n\n\n" + "Limit 1  : " + "1.000" + "\n" + "Limit 2  : " + "2000.000");
                }

                if (l_iHeights == 5)
                {
                    // Both validators throw on failure instead of returning false, so this body
                    // runs only when both pass.
                    if (this.ValidateFields() && this.GeometryGridValidateFields())
                    {
                        DataTable l_newDatatable = ((DataView)Geometry_grdUserDefinde.ItemsSource).ToTable();
                        // Blank rows are found in the original copy and deleted from a second copy
                        // by matching the column 0 text. If two rows share that text, the first
                        // match in the new table is the one deleted.
                        for (int l_iRows = 0; l_iRows < l_dtTable.Rows.Count; l_iRows++)
                        {
                            if (!this.IsNumeric(Convert.ToString(l_dtTable.Rows[l_iRows][2])) ||
                                Convert.ToString(l_dtTable.Rows[l_iRows][2]).Trim() == "")
                            {
                                foreach (DataRow item in l_newDatatable.Rows)
                                {
                                    if (Convert.ToString(item[0]) ==
                                       Convert.ToString(l_dtTable.Rows[l_iRows][0]))
                                    {
                                        item.Delete();
                                        break;
                                    }
                                }
                            }
                        }
                        Geometry_grdUserDefinde.ItemsSource = l_newDatatable.DefaultView;
                        GlobalData.SetUserDefineGridValue();

                        GlobalData._GlobalReportAP.SetF621_grdFrcCoeChimItemSource();
                        GlobalData._GlobalReportAP.SetF622_grdFrcCoePrsTrusTow();
                        GlobalData._GlobalReportAP.SetSC_grdSpecialCase();
                        this.CalculateUserDefineValue();
                        this.Close();
                    }
                }
                else
                {
                    if (this.GeometryGridValidateFields())
                    {
                        GlobalData._GlobalReportAP.SetF621_grdFrcCoeChimItemSource();
                        GlobalData._GlobalReportAP.SetF622_grdFrcCoePrsTrusTow();
                        GlobalData._GlobalReportAP.SetSC_grdSpecialCase();
                        this.Close();
                    }
                }

                l_dtTable.Dispose();
            }
            catch (ErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (RangeErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
        }

        /// <summary>
        /// Restores the snapshot taken on activation before hiding, which discards every edit made
        /// since.
        /// </summary>
        private void Geometry_BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.ResetData();
            this.Close();
        }

        /// <summary>
        /// On Delete outside cell editing, asks for confirmation, and answering No marks the key
        /// handled so the grid does nothing. On Yes, only the current row is deleted from its bound
        /// table, and the from/to chain and total are rebuilt.
        /// </summary>
        private void IntervalDataGrid_PreviewDeleteCommandHandler(object sender, KeyEventArgs e)
        {
            System.Windows.Controls.DataGrid grid = (System.Windows.Controls.DataGrid)e.Source;
            var cell = grid.CurrentCell;
            System.Windows.Controls.DataGridCellInfo currentCell = grid.CurrentCell;
            if (currentCell.Item is DataRowView)
            {
                if (!((DataRowView)grid.CurrentCell.Item).IsEdit)
                {
                    if (e.Key == Key.Delete)
                    {
                        System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show("Are you sure you want to clear the selected cells?", "Clear", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);

                        if (result != System.Windows.MessageBoxResult.Yes)
                        {
                            e.Handled = true;
                            return;
                        }

                        ((DataRowView)grid.CurrentItem).Row.Delete();
                        this.CalculateUserDefineValue();
                    }
                }
            }
        }

        /// <summary>
        /// The outline must pass validation before the area is recalculated. Errors from either
        /// step are shown in a message box.
        /// </summary>
        private void Geometry_BtnCalcarea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.GeometryGridValidateFields())
                {
                    this.CalculateArea();
                }
            }
            catch (ErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (RangeErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
        }

        /// <summary>
        /// Validates the outline, then shows the viewer modally, owned by the main window, and
        /// disposes it afterwards. The inner catch rewraps any error as a plain Exception. Even
        /// custom exceptions from the viewer therefore reach the last catch and show the general
        /// error caption.
        /// </summary>
        private void Geometry_BtnViewGeo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.GeometryGridValidateFields())
                {
                    using (ViewGeometry l_ViewGeo = new ViewGeometry())
                    {
                        l_ViewGeo.Owner = System.Windows.Application.Current.MainWindow;

                        try
                        {
                            l_ViewGeo.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
            catch (ErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (RangeErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
        }

        /// <summary>
        /// The area is recalculated after every return from ReadDXF, including when the file dialog
        /// was cancelled. In that case it reflects the outline already in the grid.
        /// </summary>
        private void Geometry_BtnViewReaddfx_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ReadDXF();
                this.CalculateArea();
            }
            catch (ErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK,
                   MessageBoxImage.Stop);
            }
        }

        /// <summary>
        /// Every finished cell edit in the interval grid rebuilds the from/to chain and the total.
        /// </summary>
        private void Geometry_grdUserDefinde_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            this.CalculateUserDefineValue();
        }

        /// <summary>
        /// Uses the same confirm-then-delete handling as the interval grid but recalculates
        /// nothing. The area text stays as it was until the area is calculated again.
        /// </summary>
        private void Geometry_grdGeometry_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Controls.DataGrid grid = (System.Windows.Controls.DataGrid)e.Source;
            var cell = grid.CurrentCell;
            System.Windows.Controls.DataGridCellInfo currentCell = grid.CurrentCell;
            if (currentCell.Item is DataRowView)
            {
                if (!((DataRowView)grid.CurrentCell.Item).IsEdit)
                {
                    if (e.Key == Key.Delete)
                    {
                        System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show("Are you sure you want to clear the selected cells?", "Clear", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);

                        if (result != System.Windows.MessageBoxResult.Yes)
                        {
                            e.Handled = true;
                            return;
                        }

                        ((DataRowView)grid.CurrentItem).Row.Delete();
                    }
                }
            }
        }
        
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Close is routed through Window_Closing, which hides the window instead of closing it.
        /// SuppressFinalize then keeps the finalizer from running.
        /// </summary>
        public virtual void Dispose()
        {
            if (this != null)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
        }

        #endregion
        }
}
