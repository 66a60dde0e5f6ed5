/*
 * Computes a gust factor from the building's mean roof height, its width and an exposure-category
 * selection, all read from GlobalData each time a property is read; nothing is cached. Four lookup
 * methods each pick one value from a four-entry table using the exposure category. GetZ combines
 * the roof height with one of those values. GetLz1, GetLz2 and GetQ build on that reference
 * height, and GetG combines their results into G. Each calculation catches any exception and
 * returns the value held at that point, which is 0 if the failure came before the assignment.
 */
namespace WindAnalysis.Report.Helper
{
    using System;
    using WindAnalysis;
    using WindAnalysis.WAnalysis;


    public class GustFactor
    {

        #region Public Members

        public float Height
        {
            get
            {
                // Height is the mean roof height from the report data, not a separate input.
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
                // Gq and Gv are fixed at 3.4 and do not depend on any input.
                return 3.4f;
            }
        }

        public float Gv
        {
            get
            {
                return 3.4f;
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
            float fGetZmin = 0;
            try
            {
                float[] arrGetZmin ={ 60, 30, 15, 7 };
                // The exposure-category selection plus one is passed with the table to Choose,
                // which returns the entry. GetE, Getl and GetC use the same selection, so all four
                // tables must keep the same category order.
                fGetZmin = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrGetZmin);

                return fGetZmin;
            }
            catch 
            {

                // On any failure the result is 0, and GetZ then falls back to 0.6 times Height.
                return fGetZmin;
            }
        }

        /// <summary>
        /// power coefficient
        /// </summary>
        /// <remarks></remarks>
        private float GetE()
        {
            float fGetE = 0;
            try
            {
                float[] arrGetE ={ 1 / 2f, 0.3333f, 1 / 5f, 1 / 8f };
                fGetE = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrGetE);

                return fGetE;
            }
            catch 
            {

                return fGetE;
            }
        }

        /// <summary>
        /// integral length scale factor
        /// </summary>
        /// <remarks></remarks>
        private float Getl()
        {
            float fGetl = 0;
            try
            {
                float[] arrGetl ={ 180, 320, 500, 650 };
                fGetl = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrGetl);
                return fGetl;
            }
            catch 
            {

                return fGetl;
            }
        }

        /// <summary>
        /// turbulence intensity factor
        /// </summary>
        /// <remarks></remarks>
        private float GetC()
        {
            float fGetC = 0;
            try
            {
                float[] arrGetC ={ 0.45f, 0.30f, 0.20f, 0.15f };
                fGetC = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, arrGetC);
                return fGetC;
            }
            catch 
            {

                return fGetC;
            }
        }

        /// <summary>
        /// reference height
        /// </summary>
        /// <remarks></remarks>
        private float GetZ()
        {
            float fGetZ = 0;
            try
            {
                // Takes the larger of 0.6 times Height and Zmin. A height of 50 gives 30, which
                // beats a Zmin of 15. A height of 20 gives 12, so 15 is used.
                fGetZ = 0.6f *Convert.ToSingle(Height) > Convert.ToSingle(Zmin) ? 0.6f * Convert.ToSingle(Height) : Convert.ToSingle(Zmin);
                return fGetZ;
            }
            catch 
            {

                return fGetZ;
            }
        }

        /// <summary>
        /// turbulence intensity at reference height
        /// </summary>
        /// <remarks></remarks>
        private float GetLz1()
        {
            double fGetLz1 = 0;
            try
            {
                // The cast applies to 1 before the division, so the exponent is one sixth rather
                // than the integer 0. When Z equals 33 the ratio is 1 and the result is just C,
                // for example 0.2.
                fGetLz1 = GetC () * Math.Pow((double)(33 / GetZ()), (double)1 / 6);
                return Convert.ToSingle(fGetLz1);
            }
            catch 
            {

                return Convert.ToSingle(fGetLz1);
            }
        }

        /// <summary>
        /// integral length scale of turbulence at reference height
        /// </summary>
        /// <remarks></remarks>
        private float GetLz2()
        {
            double fGetLz2 = 0;
            try
            {
                // When Z equals 33 the power term is 1, so the result equals the table value from
                // Getl.
                fGetLz2 = Getl() * Math.Pow((double)(GetZ() / 33), (double)GetE());
                return Convert.ToSingle(fGetLz2);
            }
            catch 
            {

                return Convert.ToSingle(fGetLz2);
            }
        }

        /// <summary>
        /// background response factor
        /// </summary>
        /// <remarks></remarks>
        private float GetQ()
        {
            double fGetQ = 0;
            try
            {
                // When Height plus Width equals GetLz2, the inner power is 1 and the result is the
                // square root of 1/1.63, about 0.783. A larger building sum makes it smaller.
                fGetQ = Math.Sqrt(1 / (1 + 0.63 * Math.Pow((Convert.ToDouble(Height) + Convert.ToDouble(Width)) / GetLz2(), 0.63)));
                return Convert.ToSingle(fGetQ);
            }
            catch 
            {

                return Convert.ToSingle(fGetQ);
            }

        }

        /// <summary>
        /// gust factor
        /// </summary>
        /// <remarks></remarks>
        public float GetG()
        {
            double fGetGnew = 0;
            try
            {
                // Example with GetLz1 at 0.2 and GetQ at 0.783: 5.78 times 0.2 is 1.156, the ratio
                // is (1 + 0.905) / 2.156, about 0.884, and G is about 0.817. When GetQ is 1 the
                // fraction is 1 and G is 0.925.
                fGetGnew = 0.925 * ((1 + 5.779999999999999 * GetLz1() * GetQ()) / (1 + 5.779999999999999 * GetLz1()));
                return Convert.ToSingle(fGetGnew);
            }
            catch 
            {

                return Convert.ToSingle(fGetGnew);
            }
        }

        #endregion
    }
}
