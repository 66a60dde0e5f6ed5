/*
 * Supplies read-only data for a wind-load report. Fig623_F_Parameters turns the shared analysis
 * state in GlobalData into display strings, and the two row classes hold precomputed table values
 * as strings. Each parameter getter reads GlobalData on every access with no caching, so it shows
 * whatever the global state holds at that moment. The text of the three factor formulas is picked
 * from the tower cross-section, wind-direction and member-shape radio-button groups. The row
 * classes only keep what their constructors receive.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig623_F
{
    /// <summary>
    /// Most getters format a number from GlobalData._GlobalReportAP with a fixed number of decimals
    /// (N2, N4 or N5), and some append a unit after three spaces. For example, a mean sea level of
    /// 1250 with N2 becomes "1,250.00   ft"; the group and decimal separators follow the current
    /// culture.
    /// </summary>
    internal class Fig623_F_Parameters
    {
        public string MeanSeaLevel
        {
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }

        public string AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }

        public string Constant
        {
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public string Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public string CategoryConstant
        {
            // Passes the string form of ExpCategory to GetExposureCategoryConstant rather than
            // using Category, and returns the result as given, with no further formatting.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        public string ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public string Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public string Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
        }

        public string BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
        }

        public string MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }

        public string Kh
        {
            get { return GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public string Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public string Kzth
        {
            get { return GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        /// <summary>
        /// Unlike the other members it returns the raw float, so any formatting is left to the
        /// caller.
        /// </summary>
        public float Kd
        {
            get { return GlobalData._GlobalReportAP.Kd; }
        }

        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public string UnitLabel
        {
            // The unit labels come from GlobalData._GlobalReport, not from _GlobalReportAP like
            // the values above.
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public string ForceLabel
        {
            get { return GlobalData._GlobalReport.UnitForceLabel.ToString(); }
        }

        public string MomentLabel
        {
            get { return GlobalData._GlobalReport.UnitMomentLabel.ToString(); }
        }

        public string CrossSection
        {
            get
            {
                // Choose picks an entry by the index from GetRadioButtonGroupSelectedIndexWith1,
                // so this array's order must match the option order of F622_optTowerCross.
                string[] temp = { "Square", "Triangle" };
                return GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optTowerCross), temp);
            }
        }

        public string Factor1
        {
            get
            {
                // These are formulas in e, listed in the same order as the CrossSection names so
                // the square and triangle entries stay paired.
                string[] temp = { "4.0 e ² - 5.9 e + 4.0", "3.4 e ² - 4.7 e + 3.4" };
                return GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optTowerCross), temp);
            }
        }

        public string WindDirection
        {
            get
            {
                // Only an index of 1 gives the perpendicular text; any other value gives the
                // diagonal text.
                if (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optWindDirection) == 1)
                    return "Perpendicular to face";
                else
                    return "Along a tower diagonal";
            }
        }

        public string Factor2
        {
            get
            {
                // cross comes from GetRadioButtonGroupSelectedIndex, not the With1 variant used
                // for wind, and is tested against 0 while wind is tested against 1.
                int cross = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optTowerCross);
                int wind = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optWindDirection);

                // Only cross 0 combined with a wind value other than 1 gives the capped formula
                // text. Every other combination gives "1.00"; for example, cross 1 with any wind
                // value gives "1.00".
                if (cross == 0)
                {
                    if (wind == 1)
                        return "1.00";
                    else
                        return "1 + 0.75 e , but not > 1.2";
                }
                else
                    return "1.00";
            }
        }

        public string MemberType
        {
            get 
            {
                // The order must match F622_optMemberShape and stay paired with the Factor3
                // entries.
                string[] temp = { "Flat sided members", "Round members" };
                return GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optMemberShape), temp);
            }
        }

        public string Factor3
        {
            get
            {
                // The first entry (flat-sided) gives the constant "1.00", and the second (round)
                // gives the capped formula in e.
                string[] temp = { "1.00", "0.51 e ² + 0.57, but not > 1.00" };
                return GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optMemberShape), temp);
            }
        }
    }

    /// <summary>
    /// One row of the design wind pressure table. Every value is an already-formatted string
    /// supplied by the caller; this class does no calculation or parsing.
    /// </summary>
    internal class Fig623_F_DesignWindPressure
    {
        string _height = String.Empty;
        string _kz = String.Empty;
        string _k3 = String.Empty;
        string _kzt = String.Empty;
        string _kd = String.Empty;
        string _qz = String.Empty;
        string _e = String.Empty;
        string _cf = String.Empty;
        string _p = String.Empty;

        /// <summary>
        /// All nine parameters are strings, so arguments passed in the wrong order still compile
        /// and end up in the wrong columns. Each argument is stored as given, including null or
        /// empty.
        /// </summary>
        public Fig623_F_DesignWindPressure(string Height,
                                           string Kz,
                                           string K3,
                                           string Kzt,
                                           string Kd,
                                           string qz,
                                           string e,
                                           string Cf,
                                           string p)
        {
            this._height = Height;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qz = qz;
            this._e = e;
            this._cf = Cf;
            this._p = p;
        }

        public string Height
        {
            get { return _height; }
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

        public string qz
        {
            get { return _qz; }
        }

        public string e
        {
            get { return _e; }
        }

        public string Cf
        {
            get { return _cf; }
        }

        public string p
        {
            get { return _p; }
        }
    }

    /// <summary>
    /// One row of the design wind forces table, holding the height, area, pressure, force, shear
    /// and moment as strings that the caller has already formatted.
    /// </summary>
    internal class Fig623_F_DesignWindForces
    {
        string _height = String.Empty;
        string _area = String.Empty;
        string _p = String.Empty;
        string _force = String.Empty;
        string _shear = String.Empty;
        string _moment = String.Empty;

        /// <summary>
        /// As with the pressure row, the six string arguments are matched only by position, and
        /// none is checked or converted.
        /// </summary>
        public Fig623_F_DesignWindForces(string Height,
                                         string Area,
                                         string p,
                                         string Force,
                                         string Shear,
                                         string Moment)
        {
            this._height = Height;
            this._area = Area;
            this._p = p;
            this._force = Force;
            this._shear = Shear;
            this._moment = Moment;
        }

        public string Height
        {
            get { return _height; }
        }

        public string Area
        {
            get { return _area; }
        }

        public string p
        {
            get { return _p; }
        }

        public string Force
        {
            get { return _force; }
        }

        public string Shear
        {
            get { return _shear; }
        }

        public string Moment
        {
            get { return _moment; }
        }
    }
}
