/*
 * Gathers the inputs of a simplified-procedure wind report by reading UI controls held in
 * GlobalData, and adds fixed values for Kz, Kd and G. Callers share one lazily created instance.
 * Numeric properties convert control text on every read, so non-numeric text makes
 * Convert.ToSingle throw. Kzt is recomputed on each read from a new topography sub-report and
 * exposure-category height limits. The importance-factor lookup also writes to the UI, clearing
 * the hurricane-prone checkbox for any category other than "I".
 */
using System;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;


namespace WindAnalysis.Report.SimplifiedProcedure
{
    internal class GlobalReportSP
    {
        private static GlobalReportSP _instance;

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static GlobalReportSP Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GlobalReportSP();
                }
                return _instance;
            }
        }

        private string _exposureCategory = string.Empty;
        private string _enclosoureCateogry = string.Empty;
        /// <summary>
        /// Returned unchanged by Kz, Kd and G; nothing in this class assigns them.
        /// </summary>
        private float _kz = 0.7f;
        private float _kd = 0.85f;
        private float _g = 0.85f;

        public float BuildingHeight
        {
            get
            {
                return Convert.ToSingle(GlobalData.SP_BS_txtMeanRoofHeight.Text);
            }
        }

        public float RoofAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.SP_FPC_txtRoofAngle.Text);
            }
        }

        public float BasicWindSpeed
        {
            get
            {
                return Convert.ToSingle(GlobalData.SP_WD_txtWndSpeed.Text);
            }
        }

        public string Category
        {
            // Returns the selected radio button's content, which GetImportanceFactor matches
            // against "I" to "IV".
            get { return GlobalData.GetRadioButtonGroupSelectedContent(GlobalData.SP_WD_optImpFactor); }
        }

        public string ExpCategory
        {
            get { return GlobalData.GetRadioButtonGroupSelectedContent(GlobalData.SP_WD_optExposureCategory); }
        }

        public float ImportanceFactor
        {
            // Goes through the instance held by GlobalData._GlobalReportSP, so reading this
            // property can clear the hurricane-prone checkbox as a side effect.
            get { return GlobalData._GlobalReportSP.GetImportanceFactor(Category); }
        }

        public string EnclosoureCateogry
        {
            get
            {
                // Takes its value from the AP enclosure radio group, passing the selected index
                // counted from 1.
                return GlobalData._GlobalReportAP.GetEnclosureClassification(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification));

            }
        }


        float[,] _kztFactors = new float[,] { { 0, 1.447f, 1.5f, 3 }, { 1, 0.852f, 4, 2.5f }, { 2, 0.852f, 1.5f, 2.5f }, { 3, 1.0529f, 1.5f, 4 }, { 4, 0, 0.25f, 0 } };



        /// <summary>
        /// Recomputed on every read, so each access builds a new topography sub-report.
        /// </summary>
        public float Kzt
        {
            get
            {
                return GetKzth();
            }
        }

        public float Kz
        {
            get { return _kz; }
        }

        public float Kd
        {
            get
            {
                return _kd;
            }
        }

        public float G
        {
            get
            {
                return _g;
            }
        }



        public float GetKzth()
        {


            // Starts at 1 so that a failure before the formula runs still yields a neutral factor.
            double dKzth = 1;

            float k1 = 0.0f, k2 = 0.0f, k3_h = 0.0f;
            string sExposureCat = string.Empty;

            try
            {

                SP_Topogarphy_SubReport sp_TReport = new SP_Topogarphy_SubReport();

                k1 = sp_TReport.K1;
                k2 = sp_TReport.K2Value;
                k3_h = sp_TReport.K3_H;
                sExposureCat = GlobalData.GetRadioButtonGroupSelectedContent(GlobalData.SP_WD_optExposureCategory);


                // Low buildings skip the topographic formula: categories D or C with H below 15,
                // or A or B with H below 60, give exactly 1; any other category always uses the
                // formula.
                bool bHeight = false;
                if (sExposureCat.Equals("D", StringComparison.OrdinalIgnoreCase) && sp_TReport.H < 15)
                {
                    bHeight = true;
                }
                else if (sExposureCat.Equals("C", StringComparison.OrdinalIgnoreCase) && sp_TReport.H < 15)
                {
                    bHeight = true;
                }
                else if (sExposureCat.Equals("B", StringComparison.OrdinalIgnoreCase) || sExposureCat.Equals("A", StringComparison.OrdinalIgnoreCase))
                {
                    if (sp_TReport.H < 60)
                    {
                        bHeight = true;
                    }
                }


                if (bHeight == true)
                {
                    dKzth = 1;
                }
                else
                {
                    // Squares (1 + K1·K2·K3); for example K1=0.5, K2=0.8, K3=0.4 gives 1 + 0.16 =
                    // 1.16, and 1.16² = 1.3456.
                    dKzth = Math.Pow((1 + k1 * k2 * k3_h), 2);
                }


                sp_TReport = null;


                return Convert.ToSingle(dKzth);
            }
            catch
            {

            }

            return Convert.ToSingle(dKzth);
        }

        public float GetImportanceFactor(string sCategory)
        {
            // Stays 0 if an exception occurs before any case assigns it.
            float fImpFactor = 0f;

            try
            {
                switch (sCategory)
                {
                    case "I":
                        {
                            // IsChecked is a nullable bool, so both null and false count as
                            // unchecked and give 0.87.
                            if (GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked == true)
                            {
                                fImpFactor = 0.77f;
                            }
                            else
                            {
                                fImpFactor = 0.87f;
                            }
                        }
                        break;
                    case "II":
                        {
                            fImpFactor = 1f;
                            // Clears the hurricane-prone checkbox so it only remains checked for
                            // category I.
                            GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;
                    case "III":
                        {
                            fImpFactor = 1.15f;
                            GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;
                    case "IV":
                        {
                            fImpFactor = 1.15f;
                            GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;
                    default:
                        {
                            fImpFactor = 0.87f;
                            GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;
                }
            }
            catch
            {
                return fImpFactor;
            }

            return fImpFactor;
        }


        /// <summary>
        /// The zone properties return the raw text without converting it, so an empty or
        /// non-numeric entry reaches the caller unchanged.
        /// </summary>
        public string WindAreaZone1
        {
            get
            {
                return GlobalData.WArea_txtZone1.Text;
            }
        }
        public string WindAreaZone2
        {
            get
            {
                return GlobalData.WArea_txtZone2.Text;
            }
        }
        public string WindAreaZone3
        {

            get
            {
                return GlobalData.WArea_txtZone3.Text;
            }

        }

        public string WindAreaZone4
        {
            get
            {
                return GlobalData.WArea_txtZone4.Text;
            }
        }

        public string WindAreaZone5
        {
            get
            {
                return GlobalData.WArea_txtZone5.Text;
            }
        }
        #region sync Lock

        private static object syncLock = new object();

        #endregion

    }
}
