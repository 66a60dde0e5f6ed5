/*
 * Turns wind-analysis results into display values for a report. The parameter class reads site,
 * exposure, wind-speed and velocity-pressure inputs from GlobalData each time a getter runs, and
 * formats them as strings with units. The roof row classes take precomputed pressure strings once
 * through their constructors and only return them; stage B has six zones where stage A has four.
 * The building-surface row classes work out their positive and negative pressures on every read
 * from settable inputs. A pressure whose size is below the report's minimum is raised to that
 * minimum.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig28_4_1
{
    /// <summary>
    /// Keeps no state: every getter reads GlobalData._GlobalReportAP or GlobalData._GlobalReport
    /// when called, so both must be set before the report reads these properties, and each value
    /// matches the globals at that moment.
    /// </summary>
    class Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Parameters
    {

        public string MeanSeaLevel
        {
            get
            {
                // Rounds to two places and then calls plain ToString, so trailing zeros are
                // dropped (12.50 becomes "12.5   ft"); the current culture sets the decimal
                // separator.
                return Math.Round(GlobalData._GlobalReportAP.MeanSeaLevel, 2).ToString() + "   ft";
            }
        }
        public string AirDensity
        {
            get
            {
                // "N4" always shows four decimals with group separators, so 0.0765 is shown as
                // "0.0765   lb/cu ft".
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }
        public string Constant
        {
            get
            {
                // Rounds to five places with no format string, so the shown digits vary with the
                // value, unlike the fixed N2 and N4 fields.
                return Math.Round(GlobalData._GlobalReportAP.Constant, 5).ToString();
            }
        }
        public string Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }
        public string CategoryConstant
        {
            get
            {
                // Passes the exposure category's text to the lookup and returns that method's
                // string unchanged.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }
        public string ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }
        public string Alpha
        {
            get
            {
                return GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }
        public string Zg
        {
            get
            {
                return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }
        public string MeanRoofHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }
        public string Kh
        {
            get
            {
                // Recomputed from MeanRoofHeight on every read rather than taken from a stored
                // field, so it always matches the height shown by MeanRoofHeight.
                return GlobalData.KzatZ_Chapt28(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }
        public string Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }
        public string Kzth
        {
            get
            {
                // Rounding and then N2 always gives two decimals, so 1 becomes "1.00"; compare Kd,
                // where 1 becomes "1".
                return Math.Round(GlobalData._GlobalReportAP.Kzth, 2).ToString("N2");
            }
        }
        public string Kd
        {
            get
            {
                // No format string, so 0.85 shows as "0.85" but 1.0 shows as "1".
                return Math.Round(GlobalData._GlobalReportAP.Kd, 2).ToString();
            }
        }
        public string qh
        {
            get
            {
                return GlobalData._GlobalReportAP.Qh_Chapt28.ToString("N2");
            }
        }
        
        public string UnitLabel
        {
            get
            {
                // Unlike the other getters, this one reads _GlobalReport rather than
                // _GlobalReportAP.
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
        public int ParapetIncludeCombinedNetPressureValue
        {
            get
            {
                // Returns the integer from the analysis parameters as it is; the report decides
                // what each value means.
                return GlobalData._GlobalReportAP.ParapetIncludeCombinedNetPressureValue;
            }
        }

        public string RiHeader
        {
            // Fixed caption text; this getter and the other label getters read no data.
            get { return "Reduction Factor, Ri"; }
        }
        public string AlogLabel
        {
            get { return "Aog (sq. ft.)"; }
        }
        public string AlogValue
        {
            get
            {
                // Null or empty text shows as "0"; any other text, including whitespace or
                // non-numeric input, is passed through unchanged.
                if (string.IsNullOrEmpty(GlobalData.AP_IPC_txtAog.Text))
                    return "0";
                else
                    return GlobalData.AP_IPC_txtAog.Text;
            }
        }
        public string ViLabel
        {
            get { return "Vi (cu. ft.)"; }
        }
        public string ViValue
        {
            get
            {
                // Same fallback as AlogValue: a blank box reports "0", otherwise the raw text.
                if (string.IsNullOrEmpty(GlobalData.AP_IPC_txtVi.Text))
                    return "0";
                else
                    return GlobalData.AP_IPC_txtVi.Text;
            }
        }

        public int RiIndex
        {
            // Returns the helper's index for the selected radio button; that helper defines what
            // each index means.
            get { return GlobalData.GetRadioButtonGroupSelectedIndex( GlobalData.AP_IPC_optReductionFactor); }
        }
        public int EnclosureClassificationIndex
        {
            // Same helper as RiIndex, applied to the enclosure classification group.
            get { return GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optEnclosureClassification); }
        }
    }

    #region Table IV Ridge Stage-A and Stage-B
    class Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A // Stage A
    {
        /// <summary>
        /// The internal pressure coefficients are kept as floats, and separate string copies
        /// (_gcpiPlus1, _gcpiMinus1) are kept for display.
        /// </summary>
        private float _gcpiPlus, _gcpiMinus;
        private string _RoofAngle, _1, _2, _3, _4, _1E, _2E, _3E, _4E;
        private string _heading = string.Empty;
        private string _ri = string.Empty;
        private string _gcpiPlus1 = string.Empty;
        private string _gcpiMinus1 = string.Empty;

        /// <summary>
        /// Copies every argument into its field by position and offers only getters, so a row
        /// cannot change after it is built. Because most parameters are strings, swapping two of
        /// them still compiles.
        /// </summary>
        public Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A(string sHeading, float dGcpiplus, float dGcpiminus, string dRi, string dGcpiplus1, string dGcpiminus1, string sRoofAngle, string sP1, string sP2, string sP3, string sP4, string sP1E, string sP2E, string sP3E, string sP4E)
        {
            this._heading = sHeading;
            this._gcpiPlus = dGcpiplus;
            this._gcpiMinus = dGcpiminus;
            this._ri = dRi;
            this._gcpiPlus1 = dGcpiplus1;
            this._gcpiMinus1 = dGcpiminus1;
            this._RoofAngle = sRoofAngle;
            this._1 = sP1;
            this._2 = sP2;
            this._3 = sP3;
            this._4 = sP4;
            this._1E = sP1E;
            this._2E = sP2E;
            this._3E = sP3E;
            this._4E = sP4E;


        }

        public string Heading
        {
            get { return _heading; }
        }

        public float GcpiPlus
        {
            get { return _gcpiPlus; }
        }
        public float GcpiMinus
        {
            get { return _gcpiMinus; }
        }
        public string Ri
        {
            get { return _ri; }
        }
        public string GcpiPlus1
        {
            get { return _gcpiPlus1; }
        }
        public string GcpiMinus1
        {
            get { return _gcpiMinus1; }
        }

        public string RoofAngle
        {
            get { return _RoofAngle; }
        }
        public string P1
        {
            get { return _1; }
        }
        public string P2
        {
            get { return _2; }
        }
        public string P3
        {
            get { return _3; }
        }
        public string P4
        {
            get { return _4; }
        }
        public string P1E
        {
            get { return _1E; }
        }
        public string P2E
        {
            get { return _2E; }
        }
        public string P3E
        {
            get { return _3E; }
        }
        public string P4E
        {
            get { return _4E; }
        }

    }
    class Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B // Stage B
    {
        private float _gcpiPlus, _gcpiMinus;
        /// <summary>
        /// Holds six zone values and six E values, where stage A holds four of each.
        /// </summary>
        private string _RoofAngle, _1, _2, _3, _4, _5, _6, _1E, _2E, _3E, _4E, _5E, _6E;
        private string _heading = string.Empty;
        private string _ri = string.Empty;
        private string _gcpiPlus1 = string.Empty;
        private string _gcpiMinus1 = string.Empty;

        /// <summary>
        /// Same positional copy as the stage A constructor, with the P5, P6, P5E and P6E arguments
        /// added.
        /// </summary>
        public Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B(string sHeading, float dGcpiplus, float dGcpiminus, string dRi, string dGcpiplus1, string dGcpiminus1, string sRoofAngle, string sP1, string sP2, string sP3, string sP4, string sP5, string sP6, string sP1E, string sP2E, string sP3E, string sP4E, string sP5E, string sP6E)
        {
            this._heading = sHeading;
            this._gcpiPlus = dGcpiplus;
            this._gcpiMinus = dGcpiminus;
            this._ri = dRi;
            this._gcpiPlus1 = dGcpiplus1;
            this._gcpiMinus1 = dGcpiminus1;
            this._RoofAngle = sRoofAngle;
            this._1 = sP1;
            this._2 = sP2;
            this._3 = sP3;
            this._4 = sP4;
            this._5 = sP5;
            this._6 = sP6;
            this._1E = sP1E;
            this._2E = sP2E;
            this._3E = sP3E;
            this._4E = sP4E;
            this._5E = sP5E;
            this._6E = sP6E;
        }

        public string Heading
        {
            get { return _heading; }
        }

        public float GcpiPlus
        {
            get { return _gcpiPlus; }
        }
        public float GcpiMinus
        {
            get { return _gcpiMinus; }
        }
        public string Ri
        {
            get { return _ri; }
        }
        public string GcpiPlus1
        {
            get { return _gcpiPlus1; }
        }
        public string GcpiMinus1
        {
            get { return _gcpiMinus1; }
        }

        public string RoofAngle
        {
            get { return _RoofAngle; }
        }
        public string P1
        {
            get { return _1; }
        }
        public string P2
        {
            get { return _2; }
        }
        public string P3
        {
            get { return _3; }
        }
        public string P4
        {
            get { return _4; }
        }
        public string P5
        {
            get { return _5; }
        }
        public string P6
        {
            get { return _6; }
        }
        public string P1E
        {
            get { return _1E; }
        }
        public string P2E
        {
            get { return _2E; }
        }
        public string P3E
        {
            get { return _3E; }
        }
        public string P4E
        {
            get { return _4E; }
        }
        public string P5E
        {
            get { return _5E; }
        }
        public string P6E
        {
            get { return _6E; }
        }
    }

    #endregion

    #region Table IV for Building Surface Leeward, Sidewall - Stage A and Stage - B

    /// <summary>
    /// Unlike the roof rows, PPlus and PMinus are worked out from the settable properties on every
    /// read. RCp, RQh, RGcpiPlus and RGcpiMinus are display text set separately and are not used in
    /// the calculation.
    /// </summary>
    class Fig28_4_1_SubReport_BuildingSurface_Fields_A // Stage A
    {
        /// <summary>
        /// These fields only hold the most recent result of the PPlus or PMinus getter; each read
        /// overwrites them.
        /// </summary>
        private float _sPPlus, _sPMinus;

        public string Index
        {
            get;
            set;
        }
        public float Cp
        {
            get;
            set;
        }
        public string RCp
        {
            get;
            set;
        }
        public string RQh
        {
            get;
            set;
        }
        public float Qh
        {
            get;
            set;
        }
        public float GcpiPlus
        {
            get;
            set;
        }
        public float GcpiMinus
        {
            get;
            set;
        }
        public string RGcpiPlus
        {
            get;
            set;
        }
        public string RGcpiMinus
        {
            get;
            set;
        }
        public string PPlus
        {
            // p = Qh*(Cp - GcpiPlus). If |p| is below MinPressure, it becomes sign(p)*MinPressure.
            // Example: Qh=20, Cp=-0.5, GcpiPlus=0.18 gives 20*(-0.68) = -13.6, and with
            // MinPressure 16 this becomes -16, shown as "-16.00". If p is exactly 0, Math.Sign
            // returns 0, so the result stays 0.
            get { _sPPlus = Math.Abs(Qh * (Cp - GcpiPlus)) < GlobalData._GlobalReport.MinPressure ? Math.Sign(Qh * (Cp - GcpiPlus)) * GlobalData._GlobalReport.MinPressure : Qh * (Cp - GcpiPlus); return string.Format("{0:0.00}", _sPPlus); }
        }
        public string PMinus
        {
            // Same rule using GcpiMinus. A negative coefficient is subtracted, so it raises the
            // value: Qh=20, Cp=-0.5, GcpiMinus=-0.18 gives 20*(-0.32) = -6.4, and with MinPressure
            // 16 this becomes -16.
            get { _sPMinus = Math.Abs(Qh * (Cp - GcpiMinus)) < GlobalData._GlobalReport.MinPressure ? Math.Sign(Qh * (Cp - GcpiMinus)) * GlobalData._GlobalReport.MinPressure : Qh * (Cp - GcpiMinus); return string.Format("{0:0.00}", _sPMinus); }
        }



    }

    /// <summary>
    /// Has the same properties and pressure rule as the stage A class; a change to one pressure
    /// formula is not carried over to the other.
    /// </summary>
    class Fig28_4_1_SubReport_BuildingSurface_Fields_B // Stage B
    {
        private float _sPPlus, _sPMinus;

        public string Index
        {
            get;
            set;
        }
        public float Cp
        {
            get;
            set;
        }
        public string RCp
        {
            get;
            set;
        }
        public string RQh
        {
            get;
            set;
        }
        public float Qh
        {
            get;
            set;
        }
        public float GcpiPlus
        {
            get;
            set;
        }
        public float GcpiMinus
        {
            get;
            set;
        }
        public string RGcpiPlus
        {
            get;
            set;
        }
        public string RGcpiMinus
        {
            get;
            set;
        }
        public string PPlus
        {
            // Same minimum-pressure rule as the stage A PPlus, formatted with exactly two
            // decimals.
            get { _sPPlus = Math.Abs(Qh * (Cp - GcpiPlus)) < GlobalData._GlobalReport.MinPressure ? Math.Sign(Qh * (Cp - GcpiPlus)) * GlobalData._GlobalReport.MinPressure : Qh * (Cp - GcpiPlus); return string.Format("{0:0.00}", _sPPlus); }
        }
        public string PMinus
        {
            get { _sPMinus = Math.Abs(Qh * (Cp - GcpiMinus)) < GlobalData._GlobalReport.MinPressure ? Math.Sign(Qh * (Cp - GcpiMinus)) * GlobalData._GlobalReport.MinPressure : Qh * (Cp - GcpiMinus); return string.Format("{0:0.00}", _sPMinus); }
        }
    }

    #endregion
    /// <summary>
    /// Holds string cells set by the caller for one parapet row; nothing is calculated or formatted
    /// here.
    /// </summary>
    class Fig28_4_1_Parapet
    {
        public string Side
        {
            get;
            set;
        }
        public string GCpn
        {
            get;
            set;
        }
        public string kp
        {
            get;
            set;
        }
        public string kpt
        {
            get;
            set;
        }
        public string qp
        {
            get;
            set;
        }
        public string pp
        {
            get;
            set;
        }
    }
}
