/*
 * Supplies the text for the Fig. 27.4-6 free-roof report for monoslope and trough roofs. One class
 * exposes the shared analysis inputs as formatted strings. Those strings are read from global
 * report data each time a property is accessed, so the report shows the current values rather than
 * a snapshot. Two row classes, one for clear flow and one for obstructed flow, carry table cells
 * per load case, gamma and side as strings the caller has already formatted. The row classes do no
 * arithmetic; any calculation happens before a row is constructed.
 */
using System.Windows;

namespace WindAnalysis.Report.Fig27_4_6
{
    #region "ReportParameters"
    /* ***
     * ReportParameters for Fig. 27.4-6 - Free Roof - Monoslope and Trough Roofs
     * ***/
    class Fig27_4_6_Report_Parameter
    {
        /// <summary>
        /// Every getter reads global state on each access and this class holds nothing itself, so
        /// two reads can differ if the global data changes in between. "N2" gives two decimals with
        /// group separators in the current culture; for example, 1234.5 becomes "1,234.50" under
        /// en-US.
        /// </summary>
        public string MeanSeaLevel
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
            }
        }

        public string AirDensity
        {
            get
            {
                // Uses four decimals, so a value such as 0.0765 keeps all its digits; with "N2" it
                // would show as "0.08".
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }

        public string Constant
        {
            get
            {
                // Five decimals under "N5", so 0.00256 shows as "0.00256".
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ExposureCategory
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string Alpha
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2");
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }
        }

        public string Kh
        {
            get
            {
                // Unlike its neighbours, this value is computed at read time: KzatZ_Chapt27 is
                // evaluated at the stored mean roof height, and the result is formatted to two
                // decimals.
                return WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt27(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Topography
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        public string Kd
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string qh
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt27.ToString("N2");
            }
        }

        public string UnitLabel
        {
            get
            {
                // Reads from _GlobalReport, not from _GlobalReportAP like the other properties.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string RoofAngle
        {
            get
            {
                // Returns the raw text of the roof angle input as typed, with no parsing or number
                // formatting, so its precision can differ from the formatted values.
                return WindAnalysis.WAnalysis.GlobalData.Free_Roofs_txtRoofAngle.Text;
            }
        }

        public string CategoryConstant
        {
            get
            {
                // Converts the exposure category to its string form and passes it back into the
                // same global object to look up the matching constant text.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public string h_L
        {
            get
            {
                // Like RoofAngle, returns the input text unchanged.
                return WindAnalysis.WAnalysis.GlobalData.Free_Roofs_txtH_L.Text;
            }
        }

        public string Note5Label
        {
            get
            {
                // Fixed text that does not depend on any input.
                return "Wind pressures are for gamma = 90 and 270 degrees.";
            }
        }
    }
    #endregion

    /* ***
     * Fig. 27.4-6 Free Roof - Monoslope and Trough Roofs - Table
     * Clear Flow Table Class
     * ***/
    class Fig27_4_6_ClearFlow
    {
        /// <summary>
        /// Each field starts empty, but the constructor overwrites all ten, so a null argument is
        /// stored as null.
        /// </summary>
        private string _loadcase = string.Empty;
        private string _gamma = string.Empty;
        private string _side = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// Stores every cell value unchanged as a ready-formatted string. All ten parameters are
        /// strings, so arguments passed in the wrong order still compile and end up in the wrong
        /// columns.
        /// </summary>
        public Fig27_4_6_ClearFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _loadcase = LoadCase;
            _gamma = Gamma;
            _side = Side;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        /// <summary>
        /// Only getters are exposed, so a row cannot change after construction.
        /// </summary>
        public string LoadCase
        {
            get { return _loadcase; }
        }

        public string Gamma
        {
            get { return _gamma; }
        }

        public string Side
        {
            get { return _side; }
        }

        public string Kz
        {
            get { return _kz; }
        }

        public string K3
        {
            get { return _k3; }
        }

        public string Kzt
        {
            get { return _kzt; }
        }

        public string Kd
        {
            get { return _kd; }
        }

        public string qh
        {
            get { return _qh; }
        }

        public string Cn
        {
            get { return _cn; }
        }

        public string p
        {
            get { return _p; }
        }
    }

    /* ***
     * Fig. 27.4-6 Free Roof - Monoslope and Trough Roofs - Table
     * Obstructed Flow Table Class
     * ***/
    class Fig27_4_6_ObstructedFlow
    {
        /// <summary>
        /// Same fields, constructor and accessors as the clear-flow row; only the type differs, so
        /// the two kinds of rows can be told apart by type.
        /// </summary>
        private string _loadcase = string.Empty;
        private string _gamma = string.Empty;
        private string _side = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// Stores the ten strings as given, with no validation or parsing, as the clear-flow
        /// constructor does.
        /// </summary>
        public Fig27_4_6_ObstructedFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _loadcase = LoadCase;
            _gamma = Gamma;
            _side = Side;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        public string LoadCase
        {
            get { return _loadcase; }
        }

        public string Gamma
        {
            get { return _gamma; }
        }

        public string Side
        {
            get { return _side; }
        }

        public string Kz
        {
            get { return _kz; }
        }

        public string K3
        {
            get { return _k3; }
        }

        public string Kzt
        {
            get { return _kzt; }
        }

        public string Kd
        {
            get { return _kd; }
        }

        public string qh
        {
            get { return _qh; }
        }

        public string Cn
        {
            get { return _cn; }
        }

        public string p
        {
            get { return _p; }
        }
    }
}
