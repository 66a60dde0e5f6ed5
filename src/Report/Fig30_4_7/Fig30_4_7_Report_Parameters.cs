/*
 * Formats the site, exposure and wind inputs in the header of the domed-roof report as display
 * strings. Every getter reads the shared global analysis data when called, so the values reflect
 * what is stored at the moment the report builds its parameters. Numbers use the culture-aware "N"
 * format with a fixed number of decimals, and lengths, speed and density get a unit suffix after
 * three spaces. qh is not provided here, because the report class formats its own.
 */
namespace WindAnalysis.Report.Fig30_4_7
{
    internal class Fig30_4_7_Report_Parameters
    {
        public string MeanSeaLevel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity
        {
            get
            {
                // "N4" keeps four decimals, so 0.07651 shows as 0.0765, followed by the unit.
                return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ExposureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string ExposureCategoryConstant
        {

            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }

        }

        public string Alpha
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }

        public string Kh
        {
            get
            {
                // Computed through KzatZ_Chapt30 at the mean roof height instead of being read
                // from stored data, so it follows any change to that height.
                return WAnalysis.GlobalData.KzatZ_Chapt30(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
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
                // Also evaluated at the mean roof height, through GetKzt, and shown to two
                // decimals.
                return WAnalysis.GlobalData._GlobalReportAP.GetKzt(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Kd
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string UnitLabel
        {
            get
            {
                // Passes the shared pressure unit label through, so the report shows the same unit
                // as the rest of the output.
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
    }
}
