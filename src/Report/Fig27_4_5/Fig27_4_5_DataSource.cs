/*
 * Supplies read-only string values for a wind-load report. One class turns the shared report
 * parameters held in GlobalData into formatted text, and two row classes carry precomputed table
 * values for clear and obstructed flow. The parameter getters read GlobalData on every call, so
 * the report shows whatever those globals hold when it binds, and nothing is cached here. The row
 * classes take every value as an already formatted string at construction and never change it, so
 * any number formatting happens in the code that builds them.
 */
using WindAnalysis.WAnalysis;
using WindAnalysis.Classes;

namespace WindAnalysis.Report.Fig27_4_5
{
    /// <summary>
    /// Each getter reads GlobalData._GlobalReportAP, GlobalData._GlobalReport or a form control on
    /// every access, so those must be set before the report reads these properties. Numeric formats
    /// follow the current culture's separators.
    /// </summary>
    class Fig27_4_5_Report_Parameter
    {
        public string MeanSeaLevel
        {
            get
            {
                // N2 gives two decimals with group separators; for example, 1234.5 becomes
                // "1,234.50" under an en-US culture.
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
            }
        }

        public string AirDensity
        {
            get
            {
                // N4 keeps four decimals, which is finer than the N2 used for most values here.
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }

        public string Constant
        {
            get
            {
                // N5 rounds to five decimals, so 0.00256 stays "0.00256".
                return GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string Alpha
        {
            get
            {
                return GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg
        {
            get
            {
                return GlobalData._GlobalReportAP.Zg.ToString("N2");
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }
        }

        public string Kh
        {
            get
            {
                // Kh is not stored on the parameter object. It is recomputed by evaluating
                // KzatZ_Chapt27 at the mean roof height, so it follows any change to
                // MeanRoofHeight.
                return GlobalData.KzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth
        {
            get
            {

                return GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        public string Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string qh
        {
            get
            {
                // Uses the Qh_Chapt27 value already held on the parameter object instead of
                // computing one here.
                return GlobalData._GlobalReportAP.Qh_Chapt27.ToString("N2");
            }
        }

        public string UnitLabel
        {
            get
            {
                // Comes from _GlobalReport rather than _GlobalReportAP, so both globals must be
                // populated before the report binds.
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string RoofAngle
        {
            get
            {
                // Read straight from a text box rather than the parameter object, so the report
                // shows the typed text exactly, with no number formatting.
                return GlobalData.Free_Roofs_txtRoofAngle.Text;
            }
        }

        public string CategoryConstant
        {
            get
            {
                // The exposure category is converted to its string form and passed to
                // GetExposureCategoryConstant, whose returned text is shown as is.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(
                    GlobalData._GlobalReportAP.ExpCategory.ToString());

            }
        }

        public string h_L
        {
            get
            {
                // Like RoofAngle, this takes the raw text of a form control without formatting.
                return GlobalData.Free_Roofs_txtH_L.Text;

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

    /// <summary>
    /// One table row for clear flow. All ten values are caller-supplied strings exposed unchanged
    /// through get-only properties, so a row cannot be edited after construction.
    /// </summary>
    class Fig27_4_5_ClearFlow
    {
        /// <summary>
        /// These fields start empty, but the constructor overwrites every one of them, so a null
        /// argument is stored and returned as null.
        /// </summary>
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _side = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        /// <summary>
        /// Arguments are stored in the order given. Because all ten are strings, passing two of
        /// them in swapped order still compiles and would only show up as wrong columns in the
        /// report.
        /// </summary>
        public Fig27_4_5_ClearFlow(string LoadCase,
            string Gamma,
            string Side,
            string Kz,
            string K3,
            string Kzt,
            string Kd,
            string qh,
            string Cn,
            string p)
        {
            this._loadcase = LoadCase;
            this._gamma = Gamma;
            this._side = Side;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qh = qh;
            this._cn = Cn;
            this._p = p;
        }

        public string LoadCase
        {
            get
            {
                return _loadcase;
            }
        }

        public string Gamma
        {
            get
            {
                return _gamma;
            }
        }

        public string Side
        {
            get
            {
                return _side;
            }
        }

        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        public string K3
        {
            get
            {
                return _k3;
            }
        }

        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        public string qh
        {
            get
            {
                return _qh;
            }
        }

        public string Cn
        {
            get
            {
                return _cn;
            }
        }

        public string p
        {
            get
            {
                return _p;
            }
        }
    }

    /// <summary>
    /// Has the same ten fields, constructor and getters as Fig27_4_5_ClearFlow, but is a separate
    /// type for obstructed-flow rows.
    /// </summary>
    class Fig27_4_5_ObstructedFlow
    {
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _side = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        /// <summary>
        /// Stores each argument unchanged, with the same parameter order as the clear-flow
        /// constructor.
        /// </summary>
        public Fig27_4_5_ObstructedFlow(string LoadCase,
            string Gamma,
            string Side,
            string Kz,
            string K3,
            string Kzt,
            string Kd,
            string qh,
            string Cn,
            string p)
        {
            this._loadcase = LoadCase;
            this._gamma = Gamma;
            this._side = Side;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qh = qh;
            this._cn = Cn;
            this._p = p;
        }

        public string LoadCase
        {
            get
            {
                return _loadcase;
            }
        }

        public string Gamma
        {
            get
            {
                return _gamma;
            }
        }

        public string Side
        {
            get
            {
                return _side;
            }
        }

        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        public string K3
        {
            get
            {
                return _k3;
            }
        }

        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        public string qh
        {
            get
            {
                return _qh;
            }
        }

        public string Cn
        {
            get
            {
                return _cn;
            }
        }

        public string p
        {
            get
            {
                return _p;
            }
        }

    }


}
