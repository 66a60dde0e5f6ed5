/*
 * Supplies the data objects bound by name to the report template for the enclosure classification
 * and roof and building surface pressure section. The parameter class reads the shared analysis
 * state in GlobalData on every property get, rounds or formats each number, and appends unit text.
 * The fields class is a fixed row filled once through its constructor, while the sub-report class
 * computes surface pressures from the Qh, Cp and GCpi values set on it, raising small magnitudes
 * to the report's minimum pressure. The parapet class is a bag of preformatted strings.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig610_D
{
    /// <summary>
    /// Fig610_D_Report_EnclosureClass_RoofBuildSurface_Parameters Class will expose all the properties that can be used in the report template [Generic Objects available for report]
    /// </summary>
    class Fig610_D_Report_EnclosureClass_RoofBuildSurface_Parameters
    {
        public string MeanSeaLevel
        {
            // Math.Round then plain ToString drops trailing zeros, so 12.5 shows as "12.5   ft",
            // unlike the "N2" properties that always show two decimals.
            get { return Math.Round(GlobalData._GlobalReportAP.MeanSeaLevel, 2).ToString() + "   ft"; }
        }
        public string AirDensity
        {
            // "N4" gives four decimals with group separators, e.g. 0.0765 becomes "0.0765   lb/cu
            // ft".
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }
        public string Constant
        {
            get { return Math.Round(GlobalData._GlobalReportAP.Constant, 5).ToString(); }
        }
        public string Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }
        public string CategoryConstant
        {
            // Passes the exposure category's text to GetExposureCategoryConstant, which returns
            // the constant already as a string.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        public string ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }
        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }
        public string Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }
        public string Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2")+ "   ft"; }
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
            // Rounding before "N2" gives the same digits as "N2" alone; the result always has
            // exactly two decimals.
            get { return Math.Round(GlobalData._GlobalReportAP.Kh, 2).ToString("N2"); }
        }
        public string Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }
        public string Kzth
        {
            get { return Math.Round(GlobalData._GlobalReportAP.Kzth, 2).ToString("N2"); }
        }
        public string Kd
        {
            // Plain ToString after rounding, so a Kd of 0.85 prints "0.85" and 1.0 prints "1"
            // rather than "1.00".
            get { return Math.Round(GlobalData._GlobalReportAP.Kd,2).ToString(); }
        }
        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }
        public string UnitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }
        public int ParapetIncludeCombinedNetPressureValue
        {
            get { return GlobalData._GlobalReportAP.ParapetIncludeCombinedNetPressureValue; }
        }
        public float ParapetElevation
        {
            get { return GlobalData._GlobalReportAP.ParapetElevation; }
        }
        public string RiHeader
        {
            get { return "Reduction Factor, Ri"; }
        }
        public string AlogLabel
        {
            get { return "Aog (sq. ft.)"; }
        }
        public string AlogValue
        {
            // An empty or null text box reports "0"; any other text is passed through unchanged
            // and is not parsed or validated.
            get { if (string.IsNullOrEmpty(GlobalData.AP_IPC_txtAog.Text)) { return "0"; } else { return GlobalData.AP_IPC_txtAog.Text; } }
        }
        public string ViLabel
        {
            get { return "Vi (cu. ft.)"; }
        }
        public string ViValue
        {
            get { if (string.IsNullOrEmpty(GlobalData.AP_IPC_txtVi.Text)) { return "0"; } else { return GlobalData.AP_IPC_txtVi.Text; } }
        }
        public int RiIndex
        {
            // Index of the selected option in the reduction factor radio group, as computed by
            // GetRadioButtonGroupSelectedIndex.
            get { return GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor); }
        }
        public int EnclosureClassificationIndex
        {
            get { return GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optEnclosureClassification); }
        }
    }

    /// <summary>
    /// Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields Represent simple read-only properties for the report fields
    /// Header values for buildings and Parapets and Pressure Values for different building surfaces
    /// Property name is same as the field name created in the template
    /// </summary>
    class Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields
    {
        /// <summary>
        /// With the parameterless constructor the heading, Ri and the two string GCpi fields stay
        /// empty strings, the roof angle and all P fields stay null, and the floats stay 0.
        /// </summary>
        private string _heading = string.Empty;
        private float _gcpiPlus;
        private float _gcpiMinus;
        private string _ri = string.Empty;
        private string _gcpiPlus1 = string.Empty;
        private string _gcpiMinus1 = string.Empty;
        private string _RoofAngle;
        private string _1;
        private string _2;
        private string _3;
        private string _4;
        private string _5;
        private string _6;
        private string _1E;
        private string _2E;
        private string _3E;
        private string _4E;
        public Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields() { }
        /// <summary>
        /// Arguments map positionally: sP1 to sP6 fill P1 to P6 and sP1E to sP4E fill P1E to P4E,
        /// so a swapped argument shows up in the wrong template column with no error.
        /// </summary>
        public Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields(string sHeading,
            float dGcpiplus, float dGcpiminus,
            string dRi, string dGcpiplus1, string dGcpiminus1,
            string sRoofAngle,
            string sP1, string sP2, string sP3, string sP4, string sP5, string sP6,
            string sP1E, string sP2E, string sP3E, string sP4E
            )
        {
            _heading = sHeading;
            _gcpiPlus = dGcpiplus;
            _gcpiMinus = dGcpiminus;

            _ri = dRi;
            _gcpiPlus1 = dGcpiplus1;
            _gcpiMinus1 = dGcpiminus1;

            _RoofAngle = sRoofAngle;
            _1 = sP1; _2 = sP2; _3 = sP3; _4 = sP4; _5 = sP5; _6 = sP6;
            _1E = sP1E; _2E = sP2E; _3E = sP3E; _4E = sP4E;
        }
        public string Heading { get { return _heading; } }
        public float GcpiPlus { get { return _gcpiPlus; } }
        public float GcpiMinus { get { return _gcpiMinus; } }
        public string Ri { get { return _ri; } }
        public string GcpiPlus1 { get { return _gcpiPlus1; } }
        public string GcpiMinus1 { get { return _gcpiMinus1; } }
        public string RoofAngle { get { return _RoofAngle; } }
        public string P1 { get { return _1; } }
        public string P2 { get { return _2; } }
        public string P3 { get { return _3; } }
        public string P4 { get { return _4; } }
        public string P5 { get { return _5; } }
        public string P6 { get { return _6; } }
        public string P1E { get { return _1E; } }
        public string P2E { get { return _2E; } }
        public string P3E { get { return _3E; } }
        public string P4E { get { return _4E; } }
    }
    /// <summary>
    /// Fig610_D_SubReport_BuildingSurface_Fields Represent calculated properties which is used to calculate the Building Pressures or individual GCpi.
    /// </summary>
    class Fig610_D_SubReport_BuildingSurface_Fields
    {
        /// <summary>
        /// Cp, Qh and the float GCpi values drive the pressure getters, while the R-prefixed
        /// strings are only stored for display and do not affect PPlus or PMinus.
        /// </summary>
        public string Index { get; set; }
        public float Cp { get; set; }
        public string RCp { get; set; }
        public string RQh { get; set; }
        public float Qh { get; set; }
        public float GcpiPlus { get; set; }
        public float GcpiMinus { get; set; }
        public string RGcpiPlus { get; set; }
        public string RGcpiMinus { get; set; }
        /// <summary>
        /// Scratch values written on each PPlus or PMinus read; they hold the last result computed
        /// but are not read anywhere else.
        /// </summary>
        float _sPPlus;
        float _sPMinus;
        /// <summary>
        /// Pressure is Qh times (Cp minus GcpiPlus), and a magnitude below MinPressure is replaced
        /// by MinPressure with the same sign. With Qh 20, Cp 0.8, GcpiPlus 0.18 and MinPressure 16:
        /// 20 × 0.62 = 12.4, raised to "16.00"; with Cp -0.5: 20 × -0.68 = -13.6, giving "-16.00".
        /// An exact zero keeps sign 0 and prints "0.00".
        /// </summary>
        public string PPlus { get { _sPPlus = Math.Abs(Qh * (Cp - GcpiPlus)) < GlobalData._GlobalReport.MinPressure ? Math.Sign(Qh * (Cp - GcpiPlus)) * GlobalData._GlobalReport.MinPressure : Qh * (Cp - GcpiPlus); return string.Format("{0:0.00}", _sPPlus); } }
        /// <summary>
        /// Same rule as PPlus but with GcpiMinus, so each surface gets one pressure per internal
        /// pressure sign; both recompute on every read from the current property values.
        /// </summary>
        public string PMinus { get { _sPMinus = Math.Abs(Qh * (Cp - GcpiMinus)) < GlobalData._GlobalReport.MinPressure ? Math.Sign(Qh * (Cp - GcpiMinus)) * GlobalData._GlobalReport.MinPressure : Qh * (Cp - GcpiMinus); return string.Format("{0:0.00}", _sPMinus); } }
    }
    /// <summary>
    /// Fig610_D_Parapet Represent properties which is used to represent parapets details.
    /// </summary>
    class Fig610_D_Parapet
    {
        /// <summary>
        /// All parapet values are strings, so any rounding or units must be applied before they are
        /// assigned.
        /// </summary>
        public string Side { get; set; }        
        public string GCpn { get; set; }        
        public string kp { get; set; }        
        public string kpt { get; set; }        
        public string qp { get; set; }        
        public string pp { get; set; }       
    }
}
