/*
 * Turns global wind-analysis inputs into text for the Fig618C_F report and computes the gust
 * factor from them. Each property getter reads GlobalData again and formats it with a fixed number
 * of decimals, so nothing is cached and each value reflects the inputs at the moment it is read.
 * The gust calculation runs from exposure-category table lookups through z, Lz1, Lz2 and Q to
 * GetG, which Fig618C_F also calls when building pressures. The private helpers and GetG return 0
 * on any exception instead of throwing.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig618C_F
{
    class Fig618C_F_Report_Parameter
    {
        public String MeanSeaLevel { get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); } }
        public String AirDensity { get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4"); } }
        public String Constant { get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public String Category { get { return GlobalData._GlobalReportAP.Category.ToString(); } }
        public String ImportanceFactor { get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public String ExposureCategory { get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        public String Alpha { get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public String Zg { get { return GlobalData._GlobalReportAP.Zg.ToString("N2"); } }
        public String BasicWindSpeed { get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); } }
        /// <summary>
        /// Height, Width, Depth and RoofAngle pass the raw text box text through unformatted, so
        /// any later numeric use depends on that text being a number.
        /// </summary>
        public String Height { get { return GlobalData.AP_BS_txtHeight.Text; } }
        public String Kh { get { return GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public String Topography { get { return GlobalData._GlobalReportAP.Topography.ToString(); } }
        public String Kzth { get { return GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        public String Kd { get { return GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        public String qh { get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); } }
        public String UnitLabel { get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
        public String RoofAngle { get { return GlobalData.F618_txtRoofAngle.Text; } }
        public String Width { get { return GlobalData.AP_BS_txtWidth.Text; } }
        public String Depth { get { return GlobalData.AP_BS_txtDepth.Text; } }

        public String GfLabel { get { return "Given in 6.5.8"; } }

        public String CategoryConstant { get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        /// <summary>
        /// These getters format the private helper results. GetZ parses Zmin's text back into a
        /// number, so z uses the two-decimal value.
        /// </summary>
        public String Zmin { get { return GetZmin().ToString("N2"); } }
        public String E { get { return GetE().ToString("N3"); } }
        public String l { get { return Getl().ToString("N2"); } }
        public String C { get { return GetC().ToString("N3"); } }
        public String Z { get { return GetZ().ToString("N2"); } }
        public String Lz1 { get { return GetLz1().ToString("N3"); } }
        public String Lz2 { get { return GetLz2().ToString("N1"); } }
        public String Q { get { return GetQ().ToString("N3"); } }
        public String G { get { return GetG().ToString("N3"); } }
        /// <summary>
        /// GetZmin, GetE, Getl and GetC each pick from a four-entry table using the selected
        /// exposure category radio button, so entries at the same position belong together.
        /// </summary>
        private float GetZmin()
        {
            float TempZmin = 0.0f;
            try
            {
                float[] arrZmin = { 60.0f, 30.0f, 15.0f, 7.0f };
                TempZmin = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrZmin);
                return TempZmin;
            }
            catch
            {
                return TempZmin;
            }


        }
        private float GetE()
        {
            float TempE = 0.0f;
            try
            {
                float[] arrE = { 0.5000f, 0.3333f, 0.2000f, 0.1250f };
                TempE = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrE);
                return TempE;
            }
            catch
            {
                return TempE;
            }


        }
        private float Getl()
        {
            float TempL = 0.0f;
            try
            {
                float[] arrL = { 180.0f, 320.0f, 500.0f, 650.0f };
                TempL = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrL);
                return TempL;
            }
            catch
            {
                return TempL;
            }


        }
        private float GetC()
        {
            float TempC = 0.0f;
            try
            {
                float[] arrC = { 0.45f, 0.30f, 0.20f, 0.15f };
                TempC = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrC);
                return TempC;
            }
            catch
            {
                return TempC;
            }

        }
        /// <summary>
        /// z is the larger of 0.6 × height and zmin. For example, height 30 and zmin 15 give 18,
        /// while height 20 gives 12, so zmin 15 is used.
        /// </summary>
        private float GetZ()
        {
            float TempZ = 0.0f;
            try
            {
                TempZ = ((0.6f * System.Convert.ToSingle(this.Height)) > System.Convert.ToSingle(Zmin)) ? (0.6f * System.Convert.ToSingle(this.Height)) : System.Convert.ToSingle(Zmin);
                return TempZ;
            }
            catch
            {
                return TempZ;
            }
        }
        private float GetLz1()
        {
            Double TempValue = 0.0;
            try
            {

                // Lz1 = c·(33/z)^(1/6); at z = 33 it equals c, and a larger z lowers it.
                TempValue = GetC() * Math.Pow(33 / GetZ(), 1.0 / 6);
                return System.Convert.ToSingle(TempValue);
            }
            catch
            {
                return System.Convert.ToSingle(TempValue);
            }
        }
        private float GetLz2()
        {
            Double TempValue = 0.0;
            try
            {
                // Lz2 = l·(z/33)^e, so at z = 33 it equals l.
                TempValue = Getl() * Math.Pow(GetZ() / 33, this.GetE());
                return System.Convert.ToSingle(TempValue);
            }
            catch
            {
                return System.Convert.ToSingle(TempValue);
            }
        }

        private float GetQ()
        {
            Double TempValue = 0.0;
            try
            {
                // Q = √(1 / (1 + 0.63·((height + width)/Lz2)^0.63)); it falls toward 0 as height
                // plus width grows relative to Lz2.
                TempValue = Math.Sqrt(1 / (1 + 0.63 * Math.Pow((System.Convert.ToDouble(this.Height) + System.Convert.ToDouble(this.Width)) / this.GetLz2(), 0.63)));
                return System.Convert.ToSingle(TempValue);
            }
            catch
            {
                return System.Convert.ToSingle(TempValue);
            }

        }


        /// <summary>
        /// G = 0.925·(1 + 5.78·Lz1·Q)/(1 + 5.78·Lz1). With Q = 1 this is exactly 0.925, and any Q
        /// below 1 lowers it. Each call runs the whole calculation again from the globals.
        /// </summary>
        public float GetG()
        {
            Double TempValue = 0.0;
            try
            {
                TempValue = 0.925 * ((1 + 5.78 * this.GetLz1() * this.GetQ()) / (1 + 5.78 * (this.GetLz1())));
                return System.Convert.ToSingle(TempValue);
            }
            catch
            {
                return System.Convert.ToSingle(TempValue);
            }
        }
    }
}
