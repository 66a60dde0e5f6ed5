using System;
using System.Linq;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.GustFactor
{
    /// <summary>
    /// Class containing fields to generate WindAnalysis report for [Appendix A, A.4: Flexible Gust Factor].
    /// </summary>
    public class FlexibleGustFactor
    {
        /// <summary>
        /// Gets Gf
        /// </summary>
        public string Gf
        {
            get
            {
                //Takes 1 as base value because the values of the radio button start with 1 in FormGustEffectFactorApp.
                return GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_GF_optGustEffectFactorCategory),
                    new string[] {
                    ": " + " Obtained by rational analysis",
                    ": " + " Given in 6.5.8",
                    ": " + " Obtained by rational analysis",
                    "" });
            }
        }

        /// <summary>
        /// Gets Height of the building
        /// </summary>
        public float Height
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight;
            }
        }

        /// <summary>
        /// Gets Width of the building
        /// </summary>
        public float Width
        {
            get
            {
                return GlobalData._GlobalReportAP.Width;
            }
        }

        /// <summary>
        /// Gets Depth of the building
        /// </summary>
        public float Depth
        {
            get
            {
                return GlobalData._GlobalReportAP.Depth;
            }
        }

        /// <summary>
        /// Gets Zmin
        /// </summary>
        public float Zmin
        {
            get
            {
                return GetZmin();
            }
        }

        /// <summary>
        /// Gets E
        /// </summary>
        public float E
        {
            get
            {
                return GetE();
            }
        }

        /// <summary>
        /// Gets l
        /// </summary>
        public float l
        {
            get
            {
                return Getl();
            }
        }

        /// <summary>
        /// Gets C
        /// </summary>
        public float C
        {
            get
            {
                return GetC();
            }
        }

        /// <summary>
        /// Gets [ to the power -ve ]
        /// </summary>
        public float BNegative
        {
            get
            {
                // The exposure table has four entries and is indexed one above the selected radio
                // button, so the lowest valid button maps to the second entry and only the first
                // entry goes unused by it; the same offset is shared by AlphaNegative, BCarrot,
                // AlphaCarrot, GetZmin, GetE, Getl and GetC, so changing it in one place misaligns
                // the tables.
                int category = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
                //Array index out of bound safe, value at index zero is not valid so one is added to the index.
                return GlobalData._GlobalReport.Choose(category + 1, new float[] { 0.3f, 0.45f,
                                                     0.65f, 0.8f });
            }
        }

        /// <summary>
        /// Gets [ to the power -ve ]
        /// </summary>
        public float AlphaNegative
        {
            get
            {
                int category = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
                //Array index out of bound safe, value at index zero is not valid so one is added to the index.
                return GlobalData._GlobalReport.Choose(category + 1, new float[] { 0.3333f, 0.25f,
                                                     0.1538f, 0.1111f });
            }
        }

        /// <summary>
        /// Gets [ to the power +ve ]
        /// </summary>
        public float BCarrot
        {
            get
            {
                int category = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
                //Array index out of bound safe, value at index zero is not valid so one is added to the index.
                return GlobalData._GlobalReport.Choose(category + 1, new float[] { 0.64f, 0.84f,
                                                     1.00f, 1.07f });
            }
        }

        /// <summary>
        /// Gets [ to the power +ve ]
        /// </summary>
        public float AlphaCarrot
        {
            get
            {
                int category = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
                //Array index out of bound safe, value at index zero is not valid so one is added to the index.
                return GlobalData._GlobalReport.Choose(category + 1, new float[] { 0.2f, 0.1429f,
                                                     0.1053f, 0.087f });
            }
        }

        /// <summary>
        /// Gets Natural Fequency
        /// </summary>
        public string NaturalFrequency
        {
            get
            {
                return String.Concat(Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text).ToString("N4"), " Hz");
            }
        }

        /// <summary>
        /// Gets Damping Ratio
        /// </summary>
        public string DampingRatio
        {
            get
            {
                return String.Concat(Convert.ToSingle(GlobalData.AP_BS_txtDampingRatio.Text).ToString("N4"), "%");
            }
        }

        /// <summary>
        /// Gets Natural Fequency
        /// </summary>
        public string NaturalFrequency_Page3
        {
            get
            {
                return String.Concat(Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text).ToString("N3"), " Hz");
            }
        }

        /// <summary>
        /// Gets Damping Ratio
        /// </summary>
        public string DampingRatio_Page3
        {
            get
            {
                return String.Concat(Convert.ToSingle(GlobalData.AP_BS_txtDampingRatio.Text).ToString("N2"), "%");
            }
        }

        /// <summary>
        /// Gets Natural Fequency
        /// </summary>
        public float NaturalFrequencyValue
        {
            get
            {
                return Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text);
            }
        }

        /// <summary>
        /// Gets Damping Ratio
        /// </summary>
        public float DampingRatioValue
        {
            get
            {
                return Convert.ToSingle(GlobalData.AP_BS_txtDampingRatio.Text);
            }
        }

        /* Fields for Position of Center of Pressure */
        private int _ZValueToUse;
        public int ZValueToUse
        {
            get
            {
                return _ZValueToUse;
            }
            set
            {
                _ZValueToUse = value;
            }
        }

        /* Fields for Along Wind Gust factor */
        public float Z
        {
            get
            {
                return GetZ();
            }
        }

        public float Lz1//Integral length scale
        {
            get
            {
                return GetLz1();
            }
        }

        public float Lz2//Background factor length scale
        {
            get
            {
                return GetLz2();
            }
        }

        public float Q//Background factor
        {
            get
            {
                return GetQ();
            }
        }

        public float Vz//Basic wind speed
        {
            get
            {
                // Mean hourly speed at height Z: BNegative times (Z/33) raised to AlphaNegative
                // times the basic wind speed, then times 88/60 to turn mph into ft/s; for example
                // 100 mph becomes about 146.7 ft/s before the height and exposure terms.
                return (BNegative * Convert.ToSingle(Math.Pow(GetZ() / 33.0f, Convert.ToDouble(AlphaNegative))) * GlobalData._GlobalReportAP.BasicWindSpeed * (88.0f / 60.0f));//88/60 is to convert V in "mph" to "ft/sec".
            }
        }

        public float N1 // Non-dimensional frequency
        {
            get
            {
                // Vz is the divisor here and in Nh, Nb and Nl, so a zero Z or zero basic wind
                // speed gives an infinite or NaN ratio rather than an exception.
                return Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text) * GetLz2() / Vz;
            }
        }

        public float Rn // Reduced velocity spectrum
        {
            get
            {
                float N1 = this.N1;
                // For N1 = 1 this gives 7.47 / 11.3^(5/3), which is about 0.13.
                return (7.47f * N1 / Convert.ToSingle(Math.Pow((1.0f + 10.3f * N1), (5.0 / 3.0))));
            }
        }

        public float Nh // Non-dimensional frequency
        {
            get
            {
                return 4.6f * Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text) * Height / Vz;
            }
        }

        public float Nb // Non-dimensional frequency
        {
            get
            {
                return 4.6f * Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text) * Width / Vz;
            }
        }

        public float Nl // Non-dimensional frequency
        {
            get
            {
                return 15.4f * Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text) * Depth / Vz;
            }
        }

        public float Rh // Aerodynamic admittance function
        {
            get
            {
                double Nh = Convert.ToDouble(this.Nh);
                // At Nh = 0 the formula would divide by zero, so the limit value 1 is returned
                // instead; Rb and RL below use the same guard.
                return Convert.ToSingle(Nh == 0 ? 1 : ((1.00 / Nh) - ((1.00 - Math.Exp(-2.00 * Nh)) / (2.00 * Math.Pow(Nh, 2.00)))));
            }
        }

        public float Rb // Aerodynamic admittance function
        {
            get
            {
                double Nb = Convert.ToDouble(this.Nb);
                return Convert.ToSingle(Nb == 0 ? 1 : ((1.00 / Nb) - ((1.00 - Math.Exp(-2.00 * Nb)) / (2.00 * Math.Pow(Nb, 2.00)))));
            }
        }

        public float RL // Aerodynamic admittance function
        {
            get
            {
                double Nl = Convert.ToDouble(this.Nl);
                return Convert.ToSingle(Nl == 0 ? 1 : ((1.00 / Nl) - ((1.00 - Math.Exp(-2.00 * Nl)) / (2.00 * Math.Pow(Nl, 2.00)))));
            }
        }

        public float R // Resonant factor
        {
            get
            {
                // The damping text is entered as a percentage, so 1/value * 100 turns it into the
                // reciprocal of the damping ratio; for example 1% gives a factor of 100, and a
                // zero entry gives infinity.
                return Convert.ToSingle(Math.Sqrt(Convert.ToDouble((1.00f / Convert.ToSingle(GlobalData.AP_BS_txtDampingRatio.Text)) * 100f * Rn * Rh * Rb * (0.53f + 0.47f * RL))));
            }
        }

        public float Gq // Peak factors for background response
        {
            get
            {
                return 3.4f;
            }
        }

        public float Gv //Peak factors for average wind speed
        {
            get
            {
                return 3.4f;
            }
        }

        public float Gr // Peak factor for resonant response
        {
            get
            {
                // 3600 times the natural frequency is the number of cycles in one hour; for 1 Hz,
                // ln(3600) is about 8.19 and the result is about 4.05 + 0.14 = 4.19, while a
                // frequency at or below 1/3600 Hz makes the root NaN or infinite.
                return Convert.ToSingle(Math.Sqrt(Convert.ToDouble(2.0f * GlobalData._GlobalReport.GetLog(3600f * Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text)))) + (0.577f / Math.Sqrt(Convert.ToDouble(2.0f * GlobalData._GlobalReport.GetLog(3600f * Convert.ToSingle(GlobalData.AP_BS_txtNaturalFrequency.Text)))))); // Convert.ToSingle(3600f * Convert.ToSingle(NaturalFrequency.Text)) - to take t as 1 hour, 1 hour = 3600 seconds.
            }
        }

        public string GustFactorEq // Gust Factor Equation used
        {
            get
            {
                int category = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_GF_optGustEffectFactorCategory);
                // Unlike the exposure tables this index is not shifted, so the first button
                // selects the first equation label.
                return GlobalData._GlobalReport.Choose(category,
                                                   new string[] {
                                                   "(Eq. 26.9-10)",
                                                   "(Eq. 26.9-6)",
                                                   "(Eq. 26.9-10)" });
            }
        }

        public float G // Along-Wind Gust Factor
        {
            get
            {
                // Every term is recomputed on each read, so G reflects whatever values are in the
                // form fields at the moment the report reads it.
                return (0.925f * ((1.0f + 1.70f * Lz1 * Convert.ToSingle(Math.Sqrt(Math.Pow(Gq, 2.0f) * Math.Pow(Q, 2.0f) + Math.Pow(Gr, 2.0f) * Math.Pow(R, 2.00f)))) / (1.0f + 1.70f * Gv * Lz1)));
            }
        }

        #region PRIVATE METHODS
        //Returns Zmin
        private float GetZmin()
        {
            float _Zmin = 0.0f;
            try
            {
                float[] Zvalue = new float[] { 60.0f, 30.0f, 15.0f, 7.0f };
                _Zmin = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, Zvalue);
                return (_Zmin);
            }
            catch
            {
                return (_Zmin);
            }
        }

        //Returns E
        private float GetE()
        {
            float e = 0.0f;
            try
            {
                float[] value = new float[] { 0.5f, 0.3333f, 0.2f, 0.125f };
                e = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, value);
                return (e);
            }
            catch
            {
                return (e);
            }
        }

        //Returns l
        private float Getl()
        {
            float _l = 0.0f;
            try
            {
                float[] value = new float[] { 180.0f, 320.0f, 500.0f, 650.0f };
                _l = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, value);
                return (_l);
            }
            catch
            {
                return (_l);
            }
        }

        //Returns C
        private float GetC()
        {
            float _c = 0.0f;
            try
            {
                float[] value = new float[] { 0.45f, 0.3f, 0.2f, 0.15f };
                _c = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, value);
                return (_c);
            }
            catch
            {
                return (_c);
            }

        }

        //Returns Z : Height above ground
        private float GetZ()
        {
            float _Z = 0.0f;
            try
            {
                // 0.6 times the mean roof height is taken as the lower bound, and Z is the greater
                // of this and the value picked by ZValueToUse; an unknown ZValueToUse leaves the
                // other value at 0, so 0.6h is used.
                float Zmin = Convert.ToSingle(0.6f * Convert.ToSingle(Height));
                float ZMean = 0f;
                if (_ZValueToUse == 0)
                {
                    // Option 0 takes the exposure Zmin as the height value, option 1 the minimum
                    // pressure scaled by the pressure unit factor, and option 2 the exposure Zmin.
                    ZMean = GetZmin();
                }
                else if (_ZValueToUse == 1)
                {
                    ZMean = GlobalData._GlobalReport.MinPressure * GlobalData._GlobalReport.UnitPressureValue;
                }
                else if (_ZValueToUse == 2)
                {
                    ZMean = GetZmin();
                }


                _Z = Zmin > ZMean ? Zmin : ZMean;
                return (_Z);
            }
            catch
            {
                return (_Z);
            }
        }

        //Integral length scale
        private float GetLz1()
        {
            double _Lz1 = 0.0;
            try
            {
                // For C = 0.2 and Z = 33 ft the root term is 1, giving 0.2; a Z of 0 makes the
                // power infinite rather than throwing.
                _Lz1 = GetC() * Math.Pow((33.0f / GetZ()), 1.00 / 6.00);
                return Convert.ToSingle(_Lz1);
            }
            catch
            {
                return Convert.ToSingle(_Lz1);
            }
        }

        //Back Gound Factor length scale
        private float GetLz2()
        {
            double _Lz1 = 0.0;
            try
            {
                // Z/33 raised to E and scaled by l; with l = 500, Z = 33 and any E this gives 500.
                _Lz1 = Getl() * Math.Pow(GetZ() / 33.0f, GetE());
                return Convert.ToSingle(_Lz1);
            }
            catch
            {
                return Convert.ToSingle(_Lz1);
            }
        }

        //Back ground factor
        private float GetQ()
        {
            double Q = 0.0;
            try
            {
                // (Height + Width) / Lz2 sets the background term; for a sum equal to Lz2 the
                // result is sqrt(1/1.63), about 0.78.
                Q = Math.Sqrt(1.00 / (1.00 + 0.63 * Math.Pow((Convert.ToDouble(Height) + Convert.ToDouble(Width)) / GetLz2(), 0.63)));
                return Convert.ToSingle(Q);
            }
            catch
            {
                return Convert.ToSingle(Q);
            }
        }
        #endregion
    }
}
