/*
 * Computes the quantities shown in a gust-factor report section by reading live form controls and
 * report-wide values from GlobalData on every property access, with nothing cached except
 * ZValueToUse. The selected exposure category picks table constants (Zmin, E, l, C and the two
 * b/alpha pairs) through Choose. Z is the larger of 0.6 times the mean roof height and a lower
 * bound chosen by ZValueToUse. Z feeds Lz1, Lz2 and Vz, which lead through N1, Rn, the Nh/Nb/Nl
 * terms and their R functions to R, and finally to G. ZValueToUse must be set before reading Z or
 * anything computed from it.
 */
using System;
using System.Windows.Forms;

namespace WindAnalysis.Report.GustFactor
{
    public class DetailGustFactor
    {
        #region Interface
        
        /// <summary>
        /// The gust-category radio index is passed to Choose unchanged, while the exposure lookups
        /// below add one to their index.
        /// </summary>
        public string Gf
        {
            get
            { 
                int intGfCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_GF_optGustEffectFactorCategory);
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intGfCategory, ":  Obtained by rational analysis", ":  Given in 6.5.8", ":  Obtained by rational analysis", "");
            }
        }

        /// <summary>
        /// Height, Width and Depth are read again from the report on each access, so they always
        /// match the current report data.
        /// </summary>
        public float Height
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight; }
        }

        public float Width
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Width; }
        }

        public float Depth
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Depth; }
        }

        public float Zmin
        {
            get { return this.GetZmin(); }
        }

        public float E
        {
            get { return this.GetE(); }
        }

        public float l
        {
            get { return this.Getl(); }
        }

        public float C
        {
            get { return this.GetC(); }
        }

        /// <summary>
        /// All four exposure-table properties use the same cate + 1 index. They pick entries at the
        /// same position from their lists, so for a given exposure selection they stay in step with
        /// GetZmin, GetE, Getl and GetC.
        /// </summary>
        public float BNegative
        {
            get
            {
                int cate = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(cate + 1, 0.3f, 0.45f, 0.65f, 0.8f);
            }
        }

        public float AlphaNegative
        {
            get
            {
                int cate = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(cate + 1, 0.3333f, 0.25f, 0.1538f, 0.1111f);
            }
        }

        public float BCarrot
        {
            get
            {
                int cate = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(cate + 1, 0.64f, 0.84f, 1.0f, 1.07f);
            }
        }

        public float AlphaCarrot
        {
            get
            {
                int cate = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(cate + 1, 0.2f, 0.1429f, 0.1053f, 0.0870f);
            }
        }

        /// <summary>
        /// The text box is parsed on each read. Empty or non-numeric text makes Convert.ToSingle
        /// throw, and unlike the Get helpers these properties do not catch the exception.
        /// </summary>
        public string NaturalFrequency
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text).ToString("N4") + " Hz";
            }
        }

        public string DampingRatio
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtDampingRatio.Text).ToString("N4") + "%";
            }
        }

        /// <summary>
        /// Same values as NaturalFrequency and DampingRatio, formatted with fewer decimals (N3 and
        /// N2).
        /// </summary>
        public string NaturalFrequency_Page3
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text).ToString("N3") + " Hz";
            }
        }

        public string DampingRatio_Page3
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtDampingRatio.Text).ToString("N2") + "%";
            }
        }

        public float NaturalFrequencyValue
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text);
            }
        }

        public float DampingRatioValue
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtDampingRatio.Text);
            }
        }

        /// <summary>
        /// Picks the lower bound that GetZ uses. Changing it shifts Z and every value computed from
        /// it.
        /// </summary>
        private int _ZValueToUse = 0;

        public int ZValueToUse
        {
            get { return _ZValueToUse; }
            set { _ZValueToUse = value; }
        }
        public float Z
        {
            get { return this.GetZ(); }
        }

        public float Lz1
        {
            get { return this.GetLz1(); }
        }

        public float Lz2
        {
            get { return this.GetLz2(); }
        }

        public float Q
        {
            get { return this.GetQ(); }
        }

        /// <summary>
        /// Scales the basic wind speed by BNegative and by (Z/33) raised to AlphaNegative. At Z =
        /// 33 the power term is 1, so Vz is BNegative times the basic wind speed times 1.4666667.
        /// </summary>
        public float Vz
        {
            get
            {
                return BNegative *
                    Convert.ToSingle(Math.Pow((double)(GetZ() / 33f), Convert.ToDouble(AlphaNegative))) *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed * 1.4666667f;
            }
        }

        /// <summary>
        /// Calls GetLz2 and Vz, so the text box and Z are each evaluated again here.
        /// </summary>
        public float N1
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text) * this.GetLz2() / this.Vz;
            }
        }

        public float Rn
        {
            get
            {
                // N1 is read once into a local because the formula uses it twice, and each
                // property read recomputes it.
                float N1 = this.N1;
                // Computes 7.47·N1 / (1 + 10.3·N1)^(5/3). For N1 = 0 the result is 0.
                return 7.47f * N1 / Convert.ToSingle(Math.Pow((double)(1f + 10.3f * N1), 5.0 / 3.0));
            }
        }

        /// <summary>
        /// Nh, Nb and Nl share one form: a coefficient times frequency times a building dimension,
        /// divided by Vz. Nh uses 4.6 with Height, Nb uses 4.6 with Width, and Nl uses 15.4 with
        /// Depth.
        /// </summary>
        public float Nh
        {
            get
            {
                return 4.6f * Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text) * this.Height / this.Vz;
            }
        }

        public float Nb
        {
            get
            {
                return 4.6f * Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text) * this.Width / this.Vz;
            }
        }

        public float Nl
        {
            get
            {
                return 15.4f * Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text) * this.Depth / this.Vz;
            }
        }

        /// <summary>
        /// Computes 1/n − (1 − e^(−2n)) / (2n²), which divides by zero at n = 0. The n = 0 branch
        /// avoids that and returns 1. For n = 1 the result is 1 − (1 − 0.1353)/2 ≈ 0.568. Rb and RL
        /// repeat the same formula.
        /// </summary>
        public float Rh
        {
            get
            {
                double pNh = Convert.ToDouble(Nh);
                return Convert.ToSingle((pNh == 0 ? 1.0 : 1.0 / pNh - (1.0 - Math.Exp(-2.0 * pNh)) / (2.0 * Math.Pow(pNh, 2.0))));
            }
        }

        public float Rb
        {
            get
            {
                double pNb = Convert.ToDouble(Nb);
                return (float)(pNb == 0 ? 1.0 : 1.0 / pNb - (1.0 - Math.Exp(-2.0 * pNb)) / (2.0 * Math.Pow(pNb, 2.0)));
            }
        }

        public float RL
        {
            get
            {
                double pNl = Convert.ToDouble(Nl);
                return (float)(pNl == 0 ? 1.0 : 1.0 / pNl - (1.0 - Math.Exp(-2.0 * pNl)) / (2.0 * Math.Pow(pNl, 2.0)));
            }
        }

        /// <summary>
        /// Evaluation runs left to right: 1 is divided by the damping text value, then multiplied
        /// by 100 and by the R terms. For a damping value of 2, the leading factor is 0.5 × 100 =
        /// 50.
        /// </summary>
        public float R
        {
            get
            {
                return (float)Math.Sqrt(Convert.ToDouble(1 /
                    Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtDampingRatio.Text) * 100 * Rn * Rh * Rb * (0.53f + 0.47f * RL)));
            }
        }

        /// <summary>
        /// GPeakFactor, Gq and Gv are fixed constants and do not depend on any input.
        /// </summary>
        public float GPeakFactor
        {
            get { return 3.5f; }
        }

        public float Gq
        {
            get { return 3.4f; }
        }

        public float Gv
        {
            get { return 3.4f; }
        }

        /// <summary>
        /// Evaluates s + 0.577/s, where s = sqrt(2·GetLog(3600·n)). The frequency text is parsed
        /// twice.
        /// </summary>
        public float Gr
        {
            get
            {
                return (float)(Math.Sqrt(Convert.ToDouble(2 *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetLog(3600 *
                    Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text)))) +
                    0.5770000219345093 /
                    Math.Sqrt(Convert.ToDouble(2 *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetLog(3600 *
                    Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text)))));
            }
        }

        /// <summary>
        /// Uses the same gust-category index as Gf but has only three choices.
        /// </summary>
        public string GustFactorEq
        {
            get
            {
                int intGfCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_GF_optGustEffectFactorCategory);
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intGfCategory, "(Eq. 6-8)", "(Eq. 6-4)", "(Eq. 6-8)");
            }
        }

        /// <summary>
        /// Computes 0.925·(1 + 1.7·Lz1·sqrt(Gq²Q² + Gr²R²)) / (1 + 1.7·Gv·Lz1). Reading G triggers
        /// the whole chain: Lz1, Q, Gr and R, which in turn recompute Z, Lz2 and Vz.
        /// </summary>
        public float G
        {
            get
            {
                return 0.925f *
                    ((1f + 1.7f * Lz1 * Convert.ToSingle(Math.Sqrt(Math.Pow(Convert.ToDouble(Gq), 2.0) * Math.Pow(Convert.ToDouble(Q), 2.0) +
                    Math.Pow(Convert.ToDouble(Gr), 2.0) * Math.Pow(Convert.ToDouble(R), 2.0)))) /
                    (1f + 1.7f * Gv * Lz1));
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Each exposure helper returns 0 if the radio lookup or Choose throws.
        /// </summary>
        private float GetZmin()
        {
            float dZmin = 0;
            try
            {
                int intExposureCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                dZmin = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intExposureCategory + 1, 60f, 30f, 15f, 7f);
                return dZmin;
            }
            catch
            {
                return dZmin;
            }
        }

        private float GetE()
        {
            float dE = 0;
            try
            {
                int intExposureCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                dE = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intExposureCategory + 1, 0.5f, 0.3333f, 0.2f, 0.125f);
                return dE;
            }
            catch
            {
                return dE;
            }
        }

        private float Getl()
        {
            float dl = 0;
            try
            {
                int intExposureCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                dl = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intExposureCategory + 1, 180f, 320f, 500f, 650f);
                return dl;
            }
            catch
            {
                return dl;
            }
        }

        private float GetC()
        {
            float dC = 0;
            try
            {
                int intExposureCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1( WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                dC = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intExposureCategory + 1, 0.45f, 0.3f, 0.2f, 0.15f);
                return dC;
            }
            catch
            {
                return dC;
            }
        }

        /// <summary>
        /// Returns 0 if anything throws, for example while reading Height or the pressure values.
        /// The result is assigned only just before the return.
        /// </summary>
        private float GetZ()
        {
            float dZ = 0;
            try
            {
                float z1;
                float Z0;
                // Example: with Height = 40, z1 is 24. With ZValueToUse = 0 and Zmin = 30, Z0 is
                // 30, so Z becomes 30.
                z1 = 0.6f * Convert.ToSingle(Height);
                Z0 = 0;
                // A value of 0 takes Zmin as the lower bound, 1 takes the pressure product, and 2
                // takes Zmin. Any other value leaves the bound at 0, so only 0.6 times the height
                // remains.
                if (_ZValueToUse == 0)
                    Z0 = Convert.ToSingle(Zmin);
                else if (_ZValueToUse == 1)
                    Z0 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;
                else if (_ZValueToUse == 2)
                    Z0 = GetZmin();

                // When z1 equals Z0 the lower bound is returned. Both are equal, so the result is
                // the same either way.
                dZ = z1 > Z0 ? z1 : Z0;

                return dZ;
            }
            catch
            {
                return dZ;
            }
        }

        /// <summary>
        /// Computes C·(33/Z)^(1/6). For Z = 33 this gives C, for example 0.3. A Z of 0 makes the
        /// division infinite rather than throwing, so the catch does not cover that case.
        /// </summary>
        private float GetLz1()
        {
            double dLz1 = 0;
            try
            {
                dLz1 = GetC() * Math.Pow((double)(33f / GetZ()), (double)0.16666666666666666);
                return Convert.ToSingle(dLz1);
            }
            catch
            {
                return Convert.ToSingle(dLz1);
            }
        }

        /// <summary>
        /// Computes l·(Z/33)^E. For Z = 33 this gives l unchanged, for example 320.
        /// </summary>
        private float GetLz2()
        {
            double dLz2 = 0;
            try
            {
                dLz2 = Getl() * Math.Pow((double)(GetZ() / 33f), (double)(GetE()));
                return Convert.ToSingle(dLz2);
            }
            catch
            {
                return Convert.ToSingle(dLz2);
            }
        }

        /// <summary>
        /// Computes sqrt(1 / (1 + 0.63·((Height + Width)/Lz2)^0.63)). When Height + Width equals
        /// Lz2, the ratio is 1 and Q = sqrt(1/1.63) ≈ 0.783.
        /// </summary>
        private float GetQ()
        {
            double dQ = 0;
            try
            {
                dQ = Math.Sqrt(1 / (1 + (0.63) * Math.Pow((Convert.ToDouble(Height) + Convert.ToDouble(Width)) / GetLz2(), (0.63))));
                return Convert.ToSingle(dQ);
            }
            catch
            {
                return Convert.ToSingle(dQ);
            }
        }

        #endregion
    }
}
