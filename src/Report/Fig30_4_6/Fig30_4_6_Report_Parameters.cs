/*
 * Formats the site, exposure and velocity-pressure inputs for one figure's report as display
 * strings. Each getter reads the shared global analysis data when it is called, or the form's
 * controls for the parapet values, so a string shows what is stored at that moment rather than at
 * construction. Numbers use the culture-aware "N" format with a fixed number of decimals, and some
 * values get a unit suffix after three spaces.
 */
using System;

namespace WindAnalysis.Report.Fig30_4_6
{
    internal class Fig30_4_6_Report_Parameters
    {
        public string MeanSeaLevel {
            get {
                // For a stored value of 1234.5, "N2" gives "1,234.50" under an English culture, so
                // the result reads "1,234.50   ft".
                return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ExposureCategory {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string ExposureCategoryConstant {
            get {
                // Passes the exposure category as a string, so the lookup depends on how that
                // category prints.
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public string Alpha {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }

        public string BasicWindSpeed {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }

        public string MeanRoofHeight {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }

        public string Kh {
            get {
                return WAnalysis.GlobalData.KzatZ_Chapt30(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Topography {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.GetKzt(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Kd {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string qh {
            get {
                // qh is evaluated at the mean roof height, the same height used for Kh and Kzth
                // above.
                return WAnalysis.GlobalData.QzatZ_Chapt30(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string UnitLabel {
            get {
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string ParapetElevation {
            get {
               // Parses the parapet elevation straight from the text box, so text that is not a
               // number makes Convert.ToSingle throw here.
               return Convert.ToSingle(WAnalysis.GlobalData.F30_4_6_txtParapetElevation.Text).ToString("N2") + " ft";
            }
        }

        public string HasParapet {
            get {
                // A checked box becomes "1" and an unchecked one "0", because Convert.ToInt32 maps
                // true and false to one and zero.
                return Convert.ToInt32(WAnalysis.GlobalData.F30_4_6_chkIncludeDesign.IsChecked).ToString();
            }
        }
    }
}
