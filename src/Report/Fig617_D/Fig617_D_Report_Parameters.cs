/*
 * Turns the global AP analysis values into display strings for report parameters, recomputing each
 * one on every read instead of storing it. Most numbers get two decimals, air density gets four
 * and the constant five, and several carry a unit suffix after three spaces. Two properties read
 * UI controls directly, so those controls must be available whenever the properties are read.
 */
using System;

namespace WindAnalysis.Report.Fig617_D
{
    class Fig617_D_Report_Parameters
    {
        public string MeanSeaLevel { get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; } }
        public string AirDensity { get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; } }
        public string Constant { get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5") ; } }
        public string Category { get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        public string ImportanceFactor { get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public string ExposureCategory { get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        /// <summary>
        /// The constant is looked up from the exposure category's string form each time.
        /// </summary>
        public string ExposureCategoryConstant { get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public string Alpha { get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public string Zg { get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; } }
        public string BasicWindSpeed { get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; } }
        public string MeanRoofHeight { get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; } }
        public string Kh { get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public string Topography { get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public string Kzth { get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        public string Kd { get { return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        public string qh { get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); } }
        /// <summary>
        /// The unit label comes from the general report data, not the AP data the other properties
        /// use.
        /// </summary>
        public string UnitLabel { get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        /// <summary>
        /// The text box is parsed on each read, so non-numeric text throws.
        /// </summary>
        public string ParapetElevation { get { return (Convert.ToSingle(WAnalysis.GlobalData.F617_txtParapetElevation.Text)).ToString("N2")+ " ft"; } }
        /// <summary>
        /// Gives "1" when the box is checked and "0" otherwise.
        /// </summary>
        public string HasParapet { get { return (Convert.ToInt32 (WAnalysis.GlobalData.F617_chkIncludeDesignWind.IsChecked)).ToString() ; } }
    }
}
