/*
 * Supplies the data objects that a report viewer binds to. The parameter class holds no state:
 * each getter reads the shared GlobalData report objects and radio-button groups when it is called
 * and returns display text, usually with units appended, so the report shows whatever those
 * globals hold at that moment. The other two classes are per-row holders for subreports, one for
 * design wind pressure and one for design wind forces. Both hold values their caller has already
 * formatted; the force row also keeps numeric values and leaves shear and moment to be filled in
 * after construction.
 */
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;


namespace WindAnalysis.Report.Fig623_B
{
    /// <summary>
    /// Nothing is cached, so reading a property twice can give different text if the globals change
    /// between reads.
    /// </summary>
    class Fig623_B_Report_Parameters
    {
        #region for Report_Fig623
        /// <summary>
        /// "N2" gives two decimals with culture-specific group separators, and three spaces come
        /// before the unit, so 1234.5 shows as "1,234.50   ft" under an en-US culture.
        /// </summary>
        public string MeanSeaLevel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; } }
        public string AirDensity { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; } }
        /// <summary>
        /// Five decimals are kept here, and four for AirDensity, rather than the two used by most
        /// other values.
        /// </summary>
        public string Constant { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public string Category { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        public string ImportanceFactor { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public string ExposureCategory { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        /// <summary>
        /// The exposure category enum is turned into its name before the lookup, so that method
        /// receives text rather than the enum value.
        /// </summary>
        public string ExposureCategoryConstant { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public string Alpha { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public string Zg { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; } }
        public string BasicWindSpeed { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; } }
        public string MeanRoofHeight { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; } }
        public string Kh { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public string Topography { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public string Kzth { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        /// <summary>
        /// Kd is the only member returned as a raw float, so any formatting is up to the report
        /// that binds it.
        /// </summary>
        public float Kd { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd; } }
        public string qh { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); } }
        /// <summary>
        /// The unit labels come from _GlobalReport, not _GlobalReportAP.
        /// </summary>
        public string UnitLabel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        public string ForceLabel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString(); } }
        public string MomentLabel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString(); } }

        /// <summary>
        /// Only index 1 from the group gives "Square", and any other index gives "Triangle".
        /// </summary>
        public string CrossSection { get { if (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optTowerCross) != 1) { return "Triangle"; } else { return "Square"; } } }
        /// <summary>
        /// Factor1 uses the same test as CrossSection, so the formula text always matches the shown
        /// cross section.
        /// </summary>
        public string Factor1 { get { if (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optTowerCross) != 1) { return "3.4 e ² - 4.7 e + 3.4"; } else { return "4.0 e ² - 5.9 e + 4.0"; } } }
        public string WindDirection { get { if (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optWindDirection) != 1) { return "Along a tower diagonal"; } else { return "Perpendicular to face"; } } }
        public string Factor2 {
            get
            {
                // This call uses GetRadioButtonGroupSelectedIndex, not the With1 variant, so the
                // tower-cross test below compares against 0 rather than 1.
                int iTowerCross = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.F622_optTowerCross);
                int iWindDirection = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optWindDirection);

                // A nonzero tower-cross index returns "1.00" whatever the wind direction is. When
                // the index is 0, a wind-direction index other than 1 gives the "1 + 0.75 e"
                // formula, and an index of exactly 1 gives "1.00".
                if (iTowerCross != 0) { return ("1.00"); }
                else
                {
                    if (iWindDirection != 1) { return ("1 + 0.75 e , but not > 1.2"); } else { return ("1.00"); }
                }
            }
        }

        /// <summary>
        /// MemberType and Factor3 apply the same test to the member-shape group, so the label and
        /// its formula stay paired.
        /// </summary>
        public string MemberType { get { if (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optMemberShape) != 1) { return "Round members"; } else { return "Flat sided members"; } } }
        public string Factor3 { get { if (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optMemberShape) != 1) { return "0.51 e ² + 0.57, but not > 1.00"; } else { return "1.00"; } } }

        #endregion

    }


    /// <summary>
    /// Holds one subreport row as nine caller-formatted strings. There are only getters, so a row
    /// cannot change after it is built.
    /// </summary>
    class Fig623_B_DesignWindPressure_SubreportFields
    {
        string _height = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qz = string.Empty;
        string _e = string.Empty;
        string _cf = string.Empty;
        string _p = string.Empty;


        public Fig623_B_DesignWindPressure_SubreportFields(string Height, string Kz, string K3, string Kzt, string Kd, string qz, string e, string Cf, string p)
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
    /// Holds a force row. h1, h2 and ForceValue are kept as floats alongside the display strings,
    /// so later steps can compute with them without parsing text.
    /// </summary>
    class Fig623_B_DesignWindForces_SubreportFields
    {
        float _forceValue = 0f;
        float _h1 = 0f;
        float _h2 = 0f;
        string _height = string.Empty;
        string _area = string.Empty;
        string _p = string.Empty;
        string _force = string.Empty;
        string _shear = string.Empty;
        string _moment = string.Empty;
   
        /// <summary>
        /// Shear and Moment are not set here and stay empty strings until their setters are called.
        /// ForceValue can also be changed after construction through its setter.
        /// </summary>
        public Fig623_B_DesignWindForces_SubreportFields(float h1, float h2, string Height, string Area, string p, string Force, float ForceValue)
        {
            _h1 = h1;
            _h2 = h2;
            _height = Height;
            _area = Area;
            _p = p;
            _force = Force;
            _forceValue = ForceValue;
         }

        public float H1 { get { return _h1; } }
        public float H2 { get { return _h2; } }
        public string Height { get { return _height; } }
        public string Area { get { return _area; } }
        public string p { get { return _p; } }
        public string Force { get { return _force; } }
        public float ForceValue { get { return _forceValue; } set { _forceValue = value; } }
        public string Shear { get { return _shear; } set { _shear = value; } }
        public string Moment { get { return _moment; } set { _moment = value; } }
       
    }


}
