/*
 * Supplies Fig618D_F with report values as formatted strings, each getter reading GlobalData state
 * on every call: stored analysis results, text boxes, a checkbox and the exposure-category radio
 * group. The calculated values form a chain. Four exposure-category tables feed Zmin, E, l and C,
 * and Z takes the larger of 0.6 times the height and Zmin. Lz1 and Lz2 come from C, l, E and Z, Q
 * uses Lz2 with height and width, and GetG combines Lz1 and Q. Nothing is cached, so each property
 * or GetG call redoes the chain, and each internal function returns 0 instead of throwing when a
 * step fails.
 */
using System;
using WindAnalysis.WAnalysis;
using System.Windows;

namespace WindAnalysis.Report.Fig618D_F
{
    internal class Fig618D_F_Report_Parameter
    {
        #region Properties
        /// <summary>
        /// Only an IsChecked of exactly true selects the Note 5 wording. Page1_Param1, Page1_Param2
        /// and Fig618D_F's gamma values use the same test.
        /// </summary>
        public string Fig618Heading
        {
            get
            {
                return GlobalData.F618_chkNoteApplies.IsChecked == true ? "Figure 6-18D (Note 5) (Free Roofs - All Shapes)" :
                                                                          "Figure 6-18D (Free Roofs - All Shapes)";
            }
        }
        public string MeanRoofHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }
        }
        public string MeanSeaLevel
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
            }
        }
        public string AirDensity
        {
            get
            {
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }
        public string Constant
        {
            get
            {
                return GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }
        public string Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }
        public string ImportanceFactor
        {
            get
            {
                return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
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
                return GlobalData._GlobalReportAP.Zg.ToString("N2");
            }
        }
        public string BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
            }
        }
        /// <summary>
        /// Returned as typed, without formatting. GetZ and GetQ parse this same text, so a
        /// non-numeric entry makes them return 0.
        /// </summary>
        public string Height
        {
            get
            {
                return GlobalData.AP_BS_txtHeight.Text;
            }
        }
        public string Kh
        {
            get
            {
                return GlobalData._GlobalReportAP.Kh.ToString("N2");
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
                return GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }
        public string Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }
        public string qh
        {
            get
            {
                return GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }
        public string UnitLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
        #region Case B
        public string RoofAngle
        {
            get
            {
                return GlobalData.F618_txtRoofAngle.Text;
            }
        }
        /// <summary>
        /// Width and Depth are also raw text. Width is parsed again in GetQ.
        /// </summary>
        public string Width
        {
            get
            {
                return GlobalData.AP_BS_txtWidth.Text;
            }
        }
        public string Depth
        {
            get
            {
                return GlobalData.AP_BS_txtDepth.Text;
            }
        }
        public string GfLabel
        {
            get
            {
                return "Given in 6.5.8";
            }
        }
        public string CategoryConstant
        {
            get
            {
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }
        public string Zmin
        {
            get
            {
                return GetZmin().ToString("N2");
            }
        }
        public string E
        {
            get
            {
                return GetE().ToString("N3");
            }
        }
        public string l
        {
            get
            {
                return Getl().ToString("N2");
            }
        }
        public string C
        {
            get
            {
                return GetC().ToString("N3");
            }
        }
        public string Z
        {
            get
            {
                return GetZ().ToString("N2");
            }
        }
        public string Lz1
        {
            get
            {
                return GetLz1().ToString("N3");
            }
        }
        public string Lz2
        {
            get
            {
                return GetLz2().ToString("N1");
            }
        }
        public string Q
        {
            get
            {
                return GetQ().ToString("N3");
            }
        }
        public string G
        {
            get
            {
                return GetG().ToString("N3");
            }
        }
        public string Page1_Param1
        {
            get
            {
                return GlobalData.F618_chkNoteApplies.IsChecked == true ? "h/L = " : "";
            }
        }
        /// <summary>
        /// Both page-one values are empty strings when the note does not apply, so the report shows
        /// neither the label nor the ratio.
        /// </summary>
        public string Page1_Param2
        {
            get
            {
                return GlobalData.F618_chkNoteApplies.IsChecked == true ?  
                       (GlobalData._GlobalReportAP.MeanRoofHeight / GlobalData._GlobalReportAP.Width).ToString("N2") : "";
            }
        }
        #endregion Case B

        #endregion Properties

        #region Internal Functions

        /// <summary>
        /// Zmin, E, l and C differ only in their four-value table. Each passes the selected
        /// exposure-category index plus one to GlobalData._GlobalReport.Choose, and falls back to 0
        /// if that throws.
        /// </summary>
        private float GetZmin()
        {
            float zMin = 0;
            try
            {
                float[] zMinArray = { 60, 30, 15, 7 };
                zMin = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, zMinArray);
                return zMin;
            }
            catch
            {
                return zMin;
            }
        }
        private float GetE()
        {
            float e = 0;
            try
            {
                float[] eArray = { 0.5f, 0.3333f, 0.2f, 0.125f };
                e = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, eArray);
                return e;
            }
            catch
            {
                return e;
            }
        }
        private float Getl()
        {
            float l = 0;
            try
            {
                float[] lArray = { 180, 320, 500, 650 };
                l = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, lArray);
                return l;
            }
            catch
            {
                return l;
            }
        }
        private float GetC()
        {
            float c = 0;
            try
            {
                float[] cArray = { 0.45f, 0.30f, 0.20f, 0.15f };
                c = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, cArray);
                return c;
            }
            catch
            {
                return c;
            }
        }
        private float GetZ()
        {
            float z = 0;
            try
            {
                // Takes the larger of 0.6 times the height and Zmin: with Zmin 15, a height of 50
                // gives 30, while a height of 20 gives 12, so 15 is used. Zmin is parsed back from
                // its two-decimal string, so the comparison uses the rounded value.
                z = 0.6f * Convert.ToSingle(Height) > Convert.ToSingle(Zmin) ? 0.6f * Convert.ToSingle(Height) : Convert.ToSingle(Zmin);
                return z;
            }
            catch
            {
                return z;
            }
        }
        private float GetLz1()
        {
            double lZ1 = 0;
            try
            {
                // Writing 1d / 6 keeps the exponent fractional; integer 1 / 6 would be 0 and make
                // the power 1. With C 0.20 and Z 30, (33/30)^(1/6) is about 1.016, giving about
                // 0.203.
                lZ1 = GetC() * Math.Pow(33 / GetZ(), 1d / 6);
                return Convert.ToSingle(lZ1);
            }
            catch
            {
                return Convert.ToSingle(lZ1);
            }
        }
        private float GetLz2()
        {
            double lZ2 = 0;
            try
            {
                // With l 500, Z 33 and E 0.2 the base is 1, so the result is exactly 500. A Z
                // below 33 lowers it.
                lZ2 = Getl() * Math.Pow(GetZ() / 33, GetE());
                return Convert.ToSingle(lZ2);
            }
            catch
            {
                return Convert.ToSingle(lZ2);
            }
        }
        private float GetQ()
        {
            double q = 0;
            try
            {
                // Height and width are parsed from the text boxes. If they sum to 100 and Lz2 is
                // 500, (0.2)^0.63 is about 0.363, so Q is sqrt(1/1.229), about 0.902.
                q = Math.Sqrt(1 / (1 + .63 * Math.Pow(((Convert.ToDouble(Height) + Convert.ToDouble(Width)) / GetLz2()), 0.63)));
                return Convert.ToSingle(q);
            }
            catch
            {
                return Convert.ToSingle(q);
            }
        }
        /// <summary>
        /// Public because Fig618D_F.GetP multiplies by it. With Lz1 0.2 and Q 0.902, 5.78 × 0.2 =
        /// 1.156, the ratio is 2.043/2.156 ≈ 0.948 and the result is about 0.876. Because Q is at
        /// most 1, the ratio stays at or below 1 for a positive Lz1.
        /// </summary>
        public float GetG()
        {
            double g = 0;
            try
            {
                g = 0.925 * ((1 + 1.7 * 3.4 * GetLz1() * GetQ()) / (1 + 1.7 * 3.4 * GetLz1()));
                return Convert.ToSingle(g);
            }
            catch
            {
                return Convert.ToSingle(g);
            }
        }
        #endregion
    }
}
