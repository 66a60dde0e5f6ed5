/*
 * Supplies the parameters subreport with display strings, each built on every read from the shared
 * report object `_GlobalReportAP`, from `GlobalData` helpers or from form controls. Nothing is
 * cached, so the report shows whatever those sources hold when it asks for a value. Numbers are
 * formatted with culture-aware "N" patterns, and units are appended after three spaces.
 */
using System;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig30_4_5
{
    // Subreport for Basic Paramters 
    internal class Fig30_4_5_Report_Parameters

    {
        public string MeanSeaLevel
        {
            // "N2" rounds to two decimals and adds group separators; for example, 1234.5 becomes
            // "1,234.50   ft" under an English culture.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }
        public string AirDensity
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }
        public string Constant
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }
        public string Category 
        { 
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } 
        }
        public string ExposureCategory
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } 
        }
        public string ExposureCategoryConstant
        {
            get { 
                // The constant is looked up by the category's string name, so it depends on
                // `ExpCategory.ToString()` matching the key that `GetExposureCategoryConstant`
                // expects.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant
                    (WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); 

            } 
        }
        public string Alpha { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public string Zg { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; } }
        public string BasicWindSpeed { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; } }
        public string MeanRoofHeight { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; } }
        public string Kh{ 
            get {
                // `Kh` evaluates `KzatZ_Chapt30` at the mean roof height, the same height that
                // `Kzth` and `qh` use below.
                return WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt30( WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); 
            } 
        }
        public string Topography { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public string Kzth { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); } }
        public string Kd { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        /// <summary>
        /// `qh` passes the mean roof height to `QzatZ_Chapt30` instead of reading a stored
        /// pressure.
        /// </summary>
        public string qh { get { return WindAnalysis.WAnalysis.GlobalData.QzatZ_Chapt30(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); } }
        
        public string UnitLabel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        public string ParapetElevation { 
            get {
                // The text box is parsed on every read; empty or non-numeric text gives an empty
                // value.
                float elevation;
                if (!float.TryParse(WindAnalysis.WAnalysis.GlobalData.F30_4_5_txtParapetElevation.Text, out elevation))
                    return string.Empty;
                // A single space comes before the unit here, while the other properties use three;
                // for example, "12.5" becomes "12.50 ft".
                return elevation.ToString("N2") + " ft";
            } 
        }
        /// <summary>
        /// A checked box gives "1" and an unchecked one gives "0".
        /// </summary>
        public string HasParapet { get { return Convert.ToInt32(WindAnalysis.WAnalysis.GlobalData.F30_4_5_chkIncludeDesign.IsChecked).ToString(); } }

    }
}
