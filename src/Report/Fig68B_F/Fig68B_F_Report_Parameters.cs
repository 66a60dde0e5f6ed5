/*
 * Supplies the text for a wind report's parameter block. Each property reads one value from the
 * shared WAnalysis.GlobalData._GlobalReportAP object each time it is read and turns it into a
 * string, sometimes with a unit. Nothing is cached, so the strings follow whatever that global
 * object holds at the moment of the read, and it must be set before any property is used.
 */
namespace WindAnalysis.Report.Fig68B_F {
    class Fig68B_F_Report_Parameters {
        /// <summary>
        /// "N2" gives two decimals with group separators in the current culture, so 1234.5 becomes
        /// "1,234.50   ft" in en-US; three spaces separate the number from the unit.
        /// </summary>
        public string MeanSeaLevel{
            get {
                return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }
        /// <summary>
        /// Four decimals keep small densities readable: 0.0765 formats as "0.0765   lb/cu ft".
        /// </summary>
        public string AirDensity {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }
        /// <summary>
        /// Five decimals, with no unit appended.
        /// </summary>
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
        public string ImportanceFactor {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }
        public string ExposureCategory {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }
        /// <summary>
        /// The constant is looked up by the exposure category's string form, so this depends on
        /// ExpCategory.ToString() producing the text GetExposureCategoryConstant expects.
        /// </summary>
        public string ExposureCategoryConstant {
            get {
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
                return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }
        /// <summary>
        /// Plain ToString() with no format or unit.
        /// </summary>
        public string Topography {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
                
            }
        }
        public string Kzth {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }
        public string Kd {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }
        public string qh {
            get {
                return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }
        /// <summary>
        /// Unlike every other property here, this reads _GlobalReport rather than _GlobalReportAP.
        /// </summary>
        public string UnitLabel {
            get {
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
    }
}
