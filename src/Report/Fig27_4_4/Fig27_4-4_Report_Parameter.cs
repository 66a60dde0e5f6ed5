/*
 * Supplies report fields as preformatted strings. One class reads wind parameters from
 * GlobalData._GlobalReportAP and text boxes held in GlobalData. Two other classes each hold one
 * row of load-case values as fixed strings. The only derived values are Kh, computed from the mean
 * roof height, and the note text chosen from roof angle and h_L. Each property reads global state
 * every time it is read, so the report shows whatever GlobalData holds at that moment.
 */
using System;


using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_4
{
    /// <summary>
    /// The getters dereference GlobalData members, so _GlobalReportAP, _GlobalReport and the text
    /// boxes must be set before any property is read, or a NullReferenceException follows.
    /// </summary>
    class Fig27_4_4_Report_Parameter
    {

        #region Rooftop-Mounted (+) Expression (No Blockage)

        #region General Parameters (Part 1)

        //Mean Sea Level
        public string MeanSeaLevel
        {
            get
            {
                // "N2" adds group separators and rounds to two decimals, so 1234.567 becomes
                // "1,234.57" under an en-US culture; the current culture picks the separators.
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");

            }
        }

        //Air Density
        public string AirDensity
        {
            // "N4" keeps four decimals, so 0.00237 becomes "0.0024".
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4"); }

        }

        //Constant
        public string Constant
        {
            // "N5" keeps five decimals.
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }

        }


        //Category
        public string Category
        {
            // No format string is passed, so the value's default text is used as is.
            get { return GlobalData._GlobalReportAP.Category.ToString(); }

        }

        //ExposureCategory
        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }

        }

        //Alpha
        public string Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }

        }

        //Zg
        public string Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2"); }

        }

        //BasicWindSpeed
        public string BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); }

        }
        #endregion

        #region General Parameters (Part 2)

        //Mean Roof Height

        public string MeanRoofHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }


        }

        //Kh
        public string Kh
        {
            get
            {
                // Kh is not stored but recomputed on each read by passing the mean roof height to
                // KzatZ_Chapt27, so it follows any later change to MeanRoofHeight.
                return GlobalData.KzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }


        }

        //Topography
        public string Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        //Kzth
        public string Kzth
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }


        //Kd
        public string Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        //qh
        public string qh
        {
            get
            {
                return GlobalData._GlobalReportAP.Qh_Chapt27.ToString("N2");
            }
        }

        //UnitLabel
        public string UnitLabel
        {
            get
            {
                // This property reads _GlobalReport rather than _GlobalReportAP, unlike the other
                // getters here.
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        //RoofAngle
        public string RoofAngle
        {
            get
            {
                // The text box contents are returned raw, without rounding, and Note5Label parses
                // them as numbers.
                return GlobalData.Free_Roofs_txtRoofAngle.Text;
            }

        }

        //h_L
        public string h_L
        {
            get
            {
                return GlobalData.Free_Roofs_txtH_L.Text;
            }
        }

        //Note5Label
        public string Note5Label
        {
            get
            {
                // Both strings are parsed with Convert.ToSingle under the current culture, so
                // empty or non-numeric text throws FormatException. Both tests are strict: angle 3
                // with h_L 0.2 gives the Note 5 text, but angle 3 with h_L 0.25 takes the else
                // branch.
                if (Convert.ToSingle(RoofAngle) < 5 && Convert.ToSingle(h_L) < 0.25)
                {
                    return "Figure 27.4-7, Note 5 applies.  Wind pressures are for gamma = 0, 90 and 270 degrees.";
                }

                else
                {
                    return "Wind pressures are for gamma = 90 and 270 degrees using Figure 27.7-7.";
                }
            }
        }


        public string CategoryConstant
        {
            // The exposure category is passed as text, and the lookup result is returned
            // unchanged.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }


        public string Width
        {
            // Width and Depth are raw text box text, with no parsing or formatting.
            get { return GlobalData.AP_BS_txtWidth.Text; }

        }

        public string Depth
        {
            get { return GlobalData.AP_BS_txtDepth.Text; }

        }
        #endregion
        
        #endregion
    }

    //Get Instance From Data Table
    class Fig27_4_4_ClearFlow
    {

        /// <summary>
        /// The constructor sets these fields and the class exposes them only through getters, so
        /// each row stays fixed once it is built.
        /// </summary>
        private string _loadcase = string.Empty;
        private string _gamma =string.Empty ;
        private string _side= string.Empty ;
        private string _kz= string.Empty ;
        private string _k3 = string.Empty;
        private string _kzt= string.Empty ;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn= string.Empty ;
        private string _p= string.Empty ;


        /// <summary>
        /// Arguments are stored exactly as given, with no parsing or checks. A null argument
        /// replaces the string.Empty initializer and stays null.
        /// </summary>
        public Fig27_4_4_ClearFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p) {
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


        public string LoadCase { get { return _loadcase; } }
        public string Gamma { get { return _gamma; } }
        public string Side { get { return _side; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }


    }

    //Get Instance From Data Table
    class Fig27_4_4_ObstructedFlow
    {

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
        /// This mirrors Fig27_4_4_ClearFlow field for field, and its arguments are likewise stored
        /// as given.
        /// </summary>
        public Fig27_4_4_ObstructedFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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


        public string LoadCase { get { return _loadcase; } }
        public string Gamma { get { return _gamma; } }
        public string Side { get { return _side; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }


    }
}
