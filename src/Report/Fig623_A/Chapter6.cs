#pragma warning disable CA1416
using System;

namespace WindAnalysis.Report.Fig623_A
{
    class Fig623_A_Parameters
    {
        #region General Information
        public string MeanSeaLevel
        {
            get
            {
                // The value is cast to decimal before formatting, so a double or float source that
                // is NaN or outside decimal's range would throw OverflowException here. "N2"
                // rounds to two places and adds group separators for the current culture, so
                // 1234.5 shows as "1,234.50   ft" under en-US.
                Decimal _mean_sea_level  = (decimal)WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel;
                return _mean_sea_level.ToString("N2") + "   ft";
            }
        }
        #endregion

        #region Parameters
        public string AirDensity
        {
            get
            {
                Decimal _density = (decimal)WAnalysis.GlobalData._GlobalReportAP.AirDensity;
                // "N4" keeps four decimals, so 0.0765 stays "0.0765   lb/cu ft" rather than being
                // rounded to two places like most other values here.
                return _density.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant
        {
            get
            {
                Decimal _constant = (decimal)WAnalysis.GlobalData._GlobalReportAP.Constant;
                // Five decimals are used here, so 0.00256 prints as "0.00256".
                return _constant.ToString("N5");
            }
        }

        public string Category
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string CategoryConstant
        {
            get
            {
                // The constant is looked up with the string form of ExpCategory, not Category, so
                // it follows the same value that ExposureCategory shows.
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(
                    WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public string ImportanceFactor
        {
            get
            {
                Decimal _IFactor = (decimal)WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor;
                return _IFactor.ToString("N2");
            }
        }

        public string ExposureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string Alpha
        {
            get
            {
                Decimal _alpha = (decimal)WAnalysis.GlobalData._GlobalReportAP.Alpha;
                return _alpha.ToString("N2");
            }
        }

        public string Zg
        {
            get
            {
                Decimal _zg = (decimal)WAnalysis.GlobalData._GlobalReportAP.Zg;
                return _zg.ToString("N2") + "   ft";
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                Decimal _bws = (decimal)WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                return _bws.ToString("N2") + "   mph";
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                Decimal _mrh = (decimal)WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                return _mrh.ToString("N2") + "   ft";
            }
        }

        public string Kh
        {
            get
            {
                Decimal _kh = (decimal)WAnalysis.GlobalData._GlobalReportAP.Kh;
                return _kh.ToString("N2");
            }
        }

        public string Topography
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth
        {
            get
            {
                Decimal _kzth = (decimal)WAnalysis.GlobalData._GlobalReportAP.Kzth;
                return _kzth.ToString("N2");
            }
        }

        public float Kd
        {
            get
            {
                // Kd is returned as a raw float with no formatting, unlike the other numeric
                // parameters, so the caller controls how it prints.
                return WAnalysis.GlobalData._GlobalReportAP.Kd;
            }
        }

        public string qh
        {
            get
            {
                Decimal _qh = (decimal)WAnalysis.GlobalData._GlobalReportAP.Qh;
                return _qh.ToString("N2");
            }
        }
        #endregion

        #region Units
        public string UnitLabel
        {
            get
            {
                // Unit labels come from _GlobalReport, while the parameter values above come from
                // _GlobalReportAP.
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string ForceLabel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }

        public string MomentLabel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString();
            }
        }
        #endregion

        #region Values
        public string CrossSection
        {
            get
            {
                // Only a returned index of exactly 1 gives "Square"; any other value, including
                // whatever the helper returns when no button is selected, gives "Triangle".
                var _group = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                    WAnalysis.GlobalData.F622_optTowerCross);
                if (_group != 1)
                    return "Triangle";
                else
                    return "Square";
            }
        }

        public string Factor1
        {
            get
            {
                // Uses the same group and the same test as CrossSection, so this formula always
                // matches the shape text shown beside it.
                var _group = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                    WAnalysis.GlobalData.F622_optTowerCross);
                if (_group != 1)
                    return "3.4 e ² - 4.7 e + 3.4";
                else
                    return "4.0 e ² - 5.9 e + 4.0";
            }
        }

        public string WindDirection
        {
            get
            {
                var _group = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                     WAnalysis.GlobalData.F622_optWindDirection);
                if (_group != 1)
                    return "Along a tower diagonal";
                else
                    return "Perpendicular to face";
            }
        }

        public string Factor2
        {
            get
            {
                // Unlike the other getters, this one reads the cross-section group with
                // GetRadioButtonGroupSelectedIndex and compares it to 0 rather than 1. Any nonzero
                // result gives "1.00" whatever the wind direction is. Only when the cross index is
                // 0 is the direction checked: index 1 gives "1.00", and any other index gives the
                // limited formula.
                var _cross = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(
                    WAnalysis.GlobalData.F622_optTowerCross);
                var _dir = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                     WAnalysis.GlobalData.F622_optWindDirection);

                if (_cross != 0)
                    return "1.00";
                if (_dir != 1)
                    return "1 + 0.75 e , but not > 1.2";
                else
                    return "1.00";
            }
        }

        public string MemberType
        {
            get
            {
                var _group = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                     WAnalysis.GlobalData.F622_optMemberShape);
                if (_group != 1)
                    return "Round members";
                else
                    return "Flat sided members";
            }
        }

        public string Factor3
        {
            get
            {
                // Follows the same test as MemberType, so "Round members" is always paired with
                // the capped formula and "Flat sided members" with "1.00".
                var _group = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                     WAnalysis.GlobalData.F622_optMemberShape);
                if (_group != 1)
                    return "0.51 e ² + 0.57, but not > 1.00";
                else
                    return "1.00";
            }
        }
        #endregion
    }

    /// <summary>
    /// One row of the design wind pressure table; it holds display strings only and does no
    /// parsing, checking or arithmetic, so a null argument is returned as null.
    /// </summary>
    class Fig623_A_DesignWindPressure
    {
        /// <summary>
        /// These empty-string defaults are always replaced, because the only constructor assigns
        /// all nine fields.
        /// </summary>
        string _height = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qz = string.Empty;
        string _e = string.Empty;
        string _cf = string.Empty;
        string _p = string.Empty;

        /// <summary>
        /// All nine parameters are strings, so passing them in the wrong order still compiles and
        /// silently puts values in the wrong columns.
        /// </summary>
        public Fig623_A_DesignWindPressure(string Height, string Kz, string K3,
            string Kzt, string Kd, string qz, string e, string Cf, string p)
        {
            _height = Height;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qz = qz;
            _e = e;
            _cf = Cf;
            _p = p;
        }
        public string Height { get { return _height; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qz { get { return _qz; } }
        public string e { get { return _e; } }
        public string Cf { get { return _cf; } }
        public string p { get { return _p; } }
    }

    /// <summary>
    /// One row of the design wind force table, carrying height, area, pressure, force, shear and
    /// moment as given strings.
    /// </summary>
    class Fig623_A_DesignWindForces
    {
        string _height = string.Empty;
        string _area = string.Empty;
        string _p = string.Empty;
        string _force = string.Empty;
        string _shear = string.Empty;
        string _moment = string.Empty;

        /// <summary>
        /// As with the pressure row, the six string arguments are matched by position only, so
        /// their order must follow the declared parameter list.
        /// </summary>
        public Fig623_A_DesignWindForces(string Height, string Area, string p,
            string Force, string Shear, string Moment)
        {
            _height = Height;
            _area = Area;
            _p = p;
            _force = Force;
            _shear = Shear;
            _moment = Moment;
        }
        public string Height { get { return _height; } }
        public string Area { get { return _area; } }
        public string p { get { return _p; } }
        public string Force { get { return _force; } }
        public string Shear { get { return _shear; } }
        public string Moment { get { return _moment; } }
    }
}

#pragma warning restore CA1416
