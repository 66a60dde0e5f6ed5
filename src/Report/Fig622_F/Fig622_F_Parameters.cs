/*
 * Turns the current analysis settings into display text for this report. Each property reads live
 * state from WAnalysis.GlobalData on every get, either from _GlobalReportAP, from _GlobalReport or
 * from form controls, so nothing is cached and the text reflects the state at the moment it is
 * read. Most numbers use "N" format strings, which follow the current culture's separators, and
 * some get a unit suffix after three spaces: a value of 1234.5 with "N2" gives "1,234.50   ft" in
 * an en-US culture.
 */
namespace WindAnalysis.Report.Fig622_F
{
    class Fig622_F_Parameters
    {
        /// <summary>
        //Read off parameters
        /// </summary>
        public string MeanSeaLevel
        { get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; } }
        /// <summary>
        /// "N4" rounds to four decimals, so 0.00238 becomes "0.0024   lb/cu ft".
        /// </summary>
        public string AirDensity
        { get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; } }
        public string Constant
        { get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public string Category
        { get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        /// <summary>
        /// The exposure category is passed as its string form, and whatever the lookup returns is
        /// shown without further formatting.
        /// </summary>
        public string CategoryConstant
        { get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public string ImportanceFactor
        { get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public string ExposureCategory
        { get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        public string Alpha
        { get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public string Zg
        { get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; } }
        public string BasicWindSpeed
        { get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; } }
        public string MeanRoofHeight
        { get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; } }
        public string Kh
        { get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public string Topography
        { get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public string Kzth
        { get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");  } }
        /// <summary>
        /// This is the only property that returns a raw float, so its formatting is left to
        /// whatever reads it.
        /// </summary>
        public float Kd
        { get { return WAnalysis.GlobalData._GlobalReportAP.Kd; } }
        public string qh
        { get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");  } }
        /// <summary>
        /// The three unit labels come from _GlobalReport, not from _GlobalReportAP like the values
        /// above.
        /// </summary>
        public string UnitLabel
        { get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        public string ForceLabel
        { get { return WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString(); } }
        public string MomentLabel
        { get { return WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString(); } }
        public string MemberShapeLabel 
        { 
            get 
            {
                // Any selected index other than 0 gives "Round", and index 0 gives "Flat-sided".
                // MemberShapeValue uses the same test, so the label and the value always agree.
                if (WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F621_optMemberType) != 0)
                    return "Round";
                return "Flat-sided";
            } 
        }
        public string MemberShapeValue 
        {
            get
            {
                // For a round member, the diameter text box content is returned as typed.
                // Flat-sided members get an empty string.
                if (WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F621_optMemberType) != 0)
                    return WAnalysis.GlobalData.F621_txtDiameter.Text;
                return "";
            }
        }
        public string Ratio 
        {
            get
            { 
                // This returns the text box content verbatim, with no parsing or formatting.
                return WAnalysis.GlobalData.F621_txttxtRatio.Text; 
            }
        }
    }
}
