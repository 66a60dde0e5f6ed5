/*
 * Plots the rows of the geometry grid as a red line of X/Y points in a Windows Forms chart named
 * mainChart. On load, BuildGraph creates the chart area and series, then GenerateGraph reads the
 * grid's DataView and passes an array to FillGraph. FillGraph adds the points and sets the axis
 * minimums. The order matters because FillGraph uses Series[0] and ChartAreas[0], which exist only
 * after BuildGraph. The minimize box is removed through user32 style calls once the native window
 * handle exists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Data;

namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for ViewGeometry.xaml
    /// </summary>
    public partial class ViewGeometry : Window, IDisposable
    {
        /// <summary>
        /// The style bit cleared from the window in win_SourceInitialized.
        /// </summary>
        private const int WS_MINIMIZEBOX = 0x00020000;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern int SetWindowLong(IntPtr hWnd, int nIndex,
                                        int dwNewLong);

        public ViewGeometry()
        {
            InitializeComponent();
            this.SourceInitialized += new System.EventHandler(this.win_SourceInitialized);
        }

        private void win_SourceInitialized(object sender, System.EventArgs e)
        {
            // SourceInitialized is the first point at which the native handle exists, so the style
            // can be changed here.
            System.IntPtr handle = (new WindowInteropHelper(this)).Handle;
            ModifyStyle(handle, WS_MINIMIZEBOX, 0);
        }

        /// <summary>
        /// Clears the Remove bits, then sets the Add bits. For example, a style of 0x00CF0000 with
        /// the minimize bit removed becomes 0x00CD0000. It returns false without writing when the
        /// result equals the current style.
        /// </summary>
        private bool ModifyStyle(IntPtr handle, int Remove, int Add)
        {
            // GWL_STYLE is the Win32 index that selects the window style in GetWindowLong and
            // SetWindowLong.
            const int GWL_STYLE = (-16);
            int nStyle = GetWindowLong(handle, GWL_STYLE);
            int nNewStyle = (nStyle & ~Remove) | Add;

            if (nStyle == nNewStyle)
            {
                return false;
            }

            SetWindowLong(handle, GWL_STYLE, nNewStyle);
            return true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BuildGraph();
            GenerateGraph();
        }

        private void BuildGraph()
        {
            ChartArea chartArea1 = new ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series Series1 = new System.Windows.Forms.DataVisualization.Charting.Series();

            // Set chart Area name.
            chartArea1.Name = "ChartArea1";

            // Add chart area in chart controll.
            mainChart.ChartAreas.Add(chartArea1);

            // Set series Area name.
            Series1.ChartArea = "ChartArea1";

            Series1.ChartType = SeriesChartType.Line;

            Series1.IsVisibleInLegend = false;


            // series name as it is.
            Series1.Name = "Series1";
            Series1.XValueType = ChartValueType.Int32;
            Series1.YValueType = ChartValueType.Int32;
            Series1.ChartType = SeriesChartType.Line;
            Series1.Color = System.Drawing.Color.Red;
            Series1.BorderWidth = 2;

            mainChart.Titles.Add("Elevation View");
            mainChart.ChartAreas["ChartArea1"].AxisX.Title = "X-Coordinates";
            mainChart.ChartAreas["ChartArea1"].AxisY.Title = "Y-Coordinates";

            // VariableCount lets the chart pick the number of axis intervals from the available
            // size.
            mainChart.ChartAreas["ChartArea1"].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            mainChart.ChartAreas["ChartArea1"].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;

            System.Drawing.Font newFontTitle = new System.Drawing.Font("Calibri", 13, System.Drawing.FontStyle.Bold);
            mainChart.Titles[0].Font = newFontTitle;

            // Add series in chart.
            mainChart.Series.Add(Series1);
        }

        private void GenerateGraph()
        {
            try
            {
                // The cast requires the grid's ItemsSource to be a DataView; anything else throws
                // and ends in the message below. Rows are read from the underlying Table, so any
                // sorting or filtering applied to the view is ignored.
                System.Data.DataView dataView = (System.Data.DataView)WAnalysis.GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource;

                // Column 0 holds X and column 1 holds Y. Rows skipped below keep 0 in both columns
                // and are still passed to FillGraph.
                float[,] values = new float[dataView.Table.Rows.Count, 2];

                float globalMaxY = 0;

                for (int j = 0; j < dataView.Table.Rows.Count; j++)
                {
                    // Skips a row when either cell is blank or holds only a backspace character.
                    if (Convert.ToString(dataView.Table.Rows[j][0]).Trim() == "" || Convert.ToString(dataView.Table.Rows[j][0]).Trim() == "\b" || Convert.ToString(dataView.Table.Rows[j][1]).Trim() == "" || Convert.ToString(dataView.Table.Rows[j][1]).Trim() == "\b")
                    {
                        continue;
                    }
                    else
                    {
                        // A value that cannot be converted jumps to the catch before FillGraph
                        // runs, so no new points are plotted.
                        values[j, 0] = Convert.ToSingle(dataView.Table.Rows[j][0]);

                        if (values[j, 0] > globalMaxY)
                        {
                            globalMaxY = values[j, 0];
                        }
                        values[j, 1] = Convert.ToSingle(dataView.Table.Rows[j][1]);
                    }
                }

                FillGraph(values);


            }
            catch
            {
                System.Windows.MessageBox.Show("Invalid values.");
            }
        }

        private void FillGraph(float[,] values)
        {
            float minX = 0;
            float minY = 0;

            mainChart.Series[0].Points.Clear();

            // Seeds the minimums from the first row only when there are at least two rows. With
            // one row, such as (5,3), they stay at 0 unless a value is negative. With no rows, the
            // upper bound is -1, the loop never runs and both minimums stay 0.
            if (values.GetUpperBound(0) > 0)
            {
                minX = values[0, 0];
                minY = values[0, 1];
            }

            // Now manipulate the values to show in desired form.
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                if (minX > values[i, 0])
                {
                    minX = values[i, 0];
                }

                if (minY > values[i, 1])
                {
                    minY = values[i, 1];
                }

                mainChart.Series[0].Points.AddXY(values[i, 0], values[i, 1]);

            }

            // Starts each axis at the smallest plotted value instead of the chart's automatic
            // minimum.
            mainChart.ChartAreas[0].AxisX.Minimum = minX;
            mainChart.ChartAreas[0].AxisY.Minimum = minY;
        }

        public virtual void Dispose()
        {
            if (this != null)
            {
                Close();
                GC.SuppressFinalize(this);
            }
        }
	}
}
