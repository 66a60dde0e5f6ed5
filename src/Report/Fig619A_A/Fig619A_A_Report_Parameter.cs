/*
 * Exposes wind-analysis report values as read-only properties that a report can bind to. Each read
 * pulls the value again from shared global data and form text boxes, so nothing is cached and
 * every value reflects the global state at the moment of reading. Numeric values from the report
 * data object are turned into culture-formatted strings. The zone and dimension values are parsed
 * from text back into floats.
 */
using System;

namespace WindAnalysis.Report.Fig619A_A
{
    class Fig619A_A_Report_Parameter
    {
        //GENERAL
        public String MeanSeaLevel { get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); } }
        /// <summary>
        /// Density keeps four decimals and the constant on the next line keeps five, more than the
        /// two used elsewhere.
        /// </summary>
        public String AirDensity { get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4"); } }
        public String Constant { get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public String Category { get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        public String ImportanceFactor { get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }

        //ExposureToFig619
        public String ExposureCategory { get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        public String Alpha { get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public String Zg { get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2"); } }
        public String BasicWindSpeed { get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); } }
        public String MeanRoofHeight { get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); } }
        public String Kh { get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public String Topography { get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public String Kzth {get {return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        public String Kd {get {return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        public String qh {get {return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); } }

        //GENERAL
        public String UnitLabel { get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        /// <summary>
        /// Returns the text box content exactly as typed, with no numeric formatting.
        /// </summary>
        public String RoofAngle { get { return WAnalysis.GlobalData.F619A_txtRoofAngle.Text; } }
        public String CategoryConstant { get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        /// <summary>
        /// Convert.ToSingle throws FormatException when the text is empty or is not a number in the
        /// current culture, so reading this property fails instead of yielding zero.
        /// </summary>
        public float fig619Zone1 { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt1.Text); } }
        public float fig619Zone2 { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt2.Text); } }
        public float fig619Zone3 { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt3.Text); } }
        public float fig619Dimension { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txtDimension.Text); } }
        
    }
}
