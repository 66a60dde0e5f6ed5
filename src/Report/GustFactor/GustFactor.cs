/*
 * Computes a gust effect factor from building dimensions held in GlobalData._GlobalReportAP and
 * the exposure option selected in a radio button group. Four exposure-dependent constants (Zmin,
 * E, l, C) are each picked from a four-entry table using the same selected index. Z is derived
 * from Height and Zmin, Lz1 and Lz2 from Z, Q from Height, Width and Lz2, and G from Lz1 and Q.
 * Nothing is cached: every property recomputes from the globals on each read, so results follow
 * the current selection. Each step catches any exception and falls back to zero.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.GustFactor
{
    /// <summary>
    /// Each intermediate is a read-only property, so the values G is built from can be read on
    /// their own.
    /// </summary>
    public class GustFactor
    {
        public float Height
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight;
            }
        }

        public float Width
        {
            get
            {
                return GlobalData._GlobalReportAP.Width;
            }
        }

        public float Depth
        {
            get
            {
                return GlobalData._GlobalReportAP.Depth;
            }
        }

        public float Zmin
        {
            get
            {
                return GetZmin();
            }
        }

        public float E
        {
            get
            {
                return GetE();
            }
        }

        public float l
        {
            get
            {
                return Getl();
            }
        }

        public float C
        {
            get
            {
                return GetC();
            }
        }

        public float Z
        {
            get
            {
                return GetZ();
            }
        }

        public float Lz1
        {
            get
            {
                return GetLz1();
            }
        }

        public float Lz2
        {
            get
            {
                return GetLz2();
            }
        }

        public float Q
        {
            get
            {
                return GetQ();
            }
        }

        public float Gq
        {
            get
            {
                return 3.4F;
            }
        }

        public float Gv
        {
            get
            {
                return 3.4F;
            }
        }

        public float G
        {
            get
            {
                return GetG();
            }
        }

        private float GetZmin()
        {
            float _GetZmin = 0F;

            try
            {
                // The four tables in GetZmin, GetE, Getl and GetC must keep matching positions,
                // because each picks its entry with the same index expression.
                float[] _Expre = { 60, 30, 15, 7 };
                // Passes the selected option index plus one to Choose; an exception from the
                // lookup leaves the result at zero.
                _GetZmin = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _Expre);
                return _GetZmin;
            }
            catch
            {
                return _GetZmin;
            }
        }

        private float GetE()
        {
            float _GetE = 0F;

            try
            {
                float[] _Expre = { 0.5F, 0.3333F, 0.2F, 0.125F };
                _GetE = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _Expre);
                return _GetE;
            }
            catch
            {
                return _GetE;
            }
        }

        private float Getl()
        {
            float _Getl = 0F;

            try
            {
                float[] _Expre = { 180, 320, 500, 650 };
                _Getl = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _Expre);
                return _Getl;
            }
            catch
            {
                return _Getl;
            }
        }

        private float GetC()
        {
            float _GetC = 0F;

            try
            {
                float[] _Expre = { 0.45F, 0.3F, 0.2F, 0.15F };
                _GetC = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _Expre);
                return _GetC;
            }
            catch
            {
                return _GetC;
            }
        }

        private float GetZ()
        {
            float _GetZ = 0F;

            try
            {
                // Z is the larger of 0.6 times Height and Zmin; for Height 30 and Zmin 30, 0.6
                // times 30 gives 18, so Z is 30.
                _GetZ = 0.6f * Convert.ToSingle(Height) > Convert.ToSingle(Zmin) ? 0.6f * Convert.ToSingle(Height) : Convert.ToSingle(Zmin);
                return _GetZ;
            }
            catch
            {
                return _GetZ;
            }
        }

        private float GetLz1()
        {
            double _GetLz1 = 0.0;

            try
            {
                // 33 is an int but GetZ returns float, so this is floating-point division; a zero
                // Z yields infinity rather than an exception, so the catch does not cover that
                // case.
                _GetLz1 = GetC() * Math.Pow(33 / GetZ(), 1.0 / 6.0);
                return Convert.ToSingle(_GetLz1);
            }
            catch
            {
                return Convert.ToSingle(_GetLz1);
            }
        }

        private float GetLz2()
        {
            double _GetLz2 = 0.0;

            try
            {
                // Lz2 scales l by Z over 33 raised to E; with l 320, E 0.3333 and Z 33 the ratio
                // is 1, so Lz2 is 320.
                _GetLz2 = l * Math.Pow(GetZ() / 33, E);
                return Convert.ToSingle(_GetLz2);
            }
            catch
            {
                return Convert.ToSingle(_GetLz2);
            }
        }

        private float GetQ()
        {
            double _GetQ = 0.0;

            try
            {
                // When Height plus Width is zero the power term is zero and Q is 1; a larger
                // Height plus Width relative to Lz2 pushes Q further below 1.
                _GetQ = Math.Sqrt(1.0 / (1.0 + 0.63 * Math.Pow((Convert.ToDouble(Height) + Convert.ToDouble(Width)) / GetLz2(), 0.63)));
                return Convert.ToSingle(_GetQ);
            }
            catch
            {
                return Convert.ToSingle(_GetQ);
            }

        }

        public float GetG()
        {
            double _G = 0.0;
            try
            {
                // Uses 1.7 times 3.4 as literals, the same 3.4 that Gq and Gv return; when Q is 1
                // the fraction is 1 and G is 0.925.
                _G = 0.925 * ((1 + 1.7 * 3.4 * GetLz1() * GetQ()) / (1 + 1.7 * 3.4 * GetLz1()));
                return Convert.ToSingle(_G);
            }
            catch
            {
                return Convert.ToSingle(_G);
            }
        }
    }
}
