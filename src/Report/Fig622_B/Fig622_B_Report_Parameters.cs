/*
 * Exposes the report's input parameters as read-only text properties, mostly read from
 * GlobalData._GlobalReportAP. The unit labels come from GlobalData._GlobalReport, and the
 * member-shape values come from form controls held in GlobalData. Each getter reads the shared
 * global state whenever it is called and caches nothing, so the values reflect whatever was stored
 * at the moment the report reads them. Numbers are formatted with "N" patterns, and most length,
 * density and speed values get a unit suffix appended.
 */
using System;
using WindAnalysis.WAnalysis;
namespace WindAnalysis.Report.Fig622_B
{
   class Fig622_B_Report_Parameters
    {
        public string MeanSeaLevel
        {
            // "N2" formats using the current culture with group separators and two decimals, so
            // 1234.5 becomes "1,234.50   ft" under en-US; the suffix is preceded by three spaces.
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

        public string ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public string ExposureCategoryConstant
        {
            // The category's string form is passed to GetExposureCategoryConstant, and that
            // method's string result is returned as is, with no number format applied here.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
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
        /// Kd is the only member here returned as a float rather than formatted text, so no number
        /// format or unit is applied in this class.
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
            // The three unit labels come from _GlobalReport, not _GlobalReportAP like the values
            // above.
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


        public string MemberShape
        {
            get
            {
                // Index 0 of the member-type radio group gives "Flat-sided", and any nonzero index
                // gives "Round".
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) != 0)
                {
                    return "Round";
                }
                else
                {
                    return "Flat-sided";
                }
            }
        }

        /// <summary>
        /// DiaLabel, DiaEqualTo and DiaValue repeat the same index test, so together they read
        /// "Diameter = value" for round members and are all blank for flat-sided ones.
        /// </summary>
        public string DiaLabel
        {
            get
            {
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) != 0)
                {
                    return "Diameter";
                }
                else
                {
                    return "";
                }
            }
        }

        public string DiaEqualTo
        {
            get
            {
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) != 0)
                {
                    return "=";
                }
                else
                {
                    return "";
                }
            }
        }

        public string DiaValue
        {
            get
            {
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) != 0)
                {
                    // The textbox text is returned exactly as typed, with none of the number
                    // formatting that Ratio applies.
                    return GlobalData.F621_txtDiameter.Text;
                }
                else
                {
                    return "";
                }
            }
        }

        public string Ratio
        {
            // Convert.ToSingle parses with the current culture, so "2.5" gives "2.50", while empty
            // or non-numeric text throws FormatException from this getter.
            get { return Convert.ToSingle(GlobalData.F621_txttxtRatio.Text).ToString("N2"); }
        }
    }
}
