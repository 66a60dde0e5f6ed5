/*
 * Exposes the report's input values as properties that read the shared global data and text boxes
 * on every access. Nothing is cached, so two reads can differ if the inputs change between them.
 * Numbers come back as culture-formatted strings, mostly with two decimals, while the four figure
 * inputs are parsed to float.
 */
using System;

namespace WindAnalysis.Report.Fig619C_F
{
    class Fig619C_F_Report_Parameter
    {
        /// <summary>
        /// N-style formats add group separators, so 1234.5 reads as '1,234.50' under an English
        /// culture.
        /// </summary>
        public string MeanSeaLevel { get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); } }
        public string AirDensity { get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4"); } }
        public string Constant { get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public string Category { get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        public string ImportanceFactor { get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public string ExposureCategory { get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        public string Alpha { get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public string Zg { get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2"); } }
        public string BasicWindSpeed { get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); } }
        public string MeanRoofHeight { get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); } }
        public string Kh { get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public string Topography { get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public string Kzth { get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        public string Kd { get { return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        public string qh { get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); } }
        public string UnitLabel { get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        /// <summary>
        /// RoofAngle is the raw, unformatted text, which GetCn parses. CategoryConstant passes the
        /// exposure category text to a lookup on the global data.
        /// </summary>
        public string RoofAngle { get { return WAnalysis.GlobalData.F619A_txtRoofAngle.Text; } }
        public string CategoryConstant { get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }


        /// <summary>
        /// Each zone property parses its text box with the current culture; non-numeric text throws
        /// FormatException on the read.
        /// </summary>
        public float fig619Zone1 { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt1.Text); } }
        public float fig619Zone2 { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt2.Text); } }
        public float fig619Zone3 { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt3.Text); } }
        public float fig619Dimension { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txtDimension.Text); } }
    }
}
