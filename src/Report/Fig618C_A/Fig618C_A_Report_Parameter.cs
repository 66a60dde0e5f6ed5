/*
 * Gives report-ready text for every header value the Fig618C_A report shows. Each property reads
 * global analysis state on every get, with no caching, so it reflects the globals at the moment it
 * is read. Numbers are formatted per field: N5 for Constant, N4 for AirDensity, N2 for most
 * others, and plain ToString for category-type values.
 */
using System;

namespace WindAnalysis.Report.Fig618C_A
{
    class Fig618C_A_Report_Parameter
    {
        public String Constant
        {
            get
            {
                // N5 keeps five decimals, so 0.00256 shows as "0.00256" and is not rounded to
                // 0.00.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public String MeanSeaLevel
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
            }
        }

        public String AirDensity
        {
            get
            {
                // N4 keeps four decimals, so 0.0765 shows as "0.0765".
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }

        public String Category
        {
            get
            {
                // Plain ToString, with no numeric format applied.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public String ImportanceFactor
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }

        public String ExposureCategory
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public String Alpha
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public String Zg
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2");
            }
        }

        public String BasicWindSpeed
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
            }
        }

        public String MeanRoofHeight
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }
        }

        public String Kh
        {
            get
            {
                // Fig618C_A passes this to its rows as their Kz value.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }

        public String Topography
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public String Kzth
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        public String Kd
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public String qh
        {
            // Text only. GetP takes the numeric Qh directly from the same global, so the row's
            // displayed qh is a rounded copy of what was used.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public String UnitLabel
        {
            // Read from _GlobalReport, not _GlobalReportAP like most of the other properties.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public String RoofAngle
        {
            // Returns raw text box text without formatting or parsing. Callers convert it with
            // Convert.ToSingle, which throws on text that is not numeric.
            get { return WindAnalysis.WAnalysis.GlobalData.F618_txtRoofAngle.Text; }
        }

        public String CategoryConstant
        {
            get
            {
                // Passes the exposure category as a string to pick its constant.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }
    }
}
