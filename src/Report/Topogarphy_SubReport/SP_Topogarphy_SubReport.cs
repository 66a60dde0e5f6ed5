/*
 * Computes the same hill or escarpment topography factors as the AP variant, but from the SP input
 * controls and the SP exposure selection. The SP report's building height serves as the height for
 * Z and K3. Ratios and the K1, K2 and K3 values are recomputed from the text boxes on every
 * property read and share an identical _kztFactors table. The hill-type index still comes from the
 * AP report's GetTopographyIndex, which is passed the SP hill-type control. There is no K3
 * multiplier, no separate Z variant and no height-taking K3 method here.
 */
using System;


using System.Windows;
using System.Windows.Controls;



namespace WindAnalysis.Report.Topogarphy_SubReport
{
    class SP_Topogarphy_SubReport
    {
        /// <summary>
        /// Lh, H and X parse their text boxes on each read without catching errors, so empty or
        /// non-numeric text throws to any direct reader.
        /// </summary>
        public float Lh
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.SP_TG_txtDistanceUpwindofCrestLh.Text);
            }
        }

        public float H
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.SP_TG_txtHeightofHillorEscarpmentH.Text);
            }
        }

        public float H_Lh
        {
            get
            {
                return GetH_Lh();
            }
        }

        public float K1
        {
            get
            {
                return GetK1();
            }
        }

        public float X
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.SP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            }
        }

        public float X_Lh
        {
            get
            {
                return GetX_Lh();
            }
        }

        public float K2Value
        {
            get
            {
                return GetK2();
            }
        }

        /// <summary>
        /// Returns non-empty text only when the capped ratio equals 0.5, the same test that
        /// switches X_Lh, Z_Lh and K3 to 2H.
        /// </summary>
        public string K2Label
        {
            get
            {
                if (H_Lh >= 0.5f)
                    return "Using 2H for Lh";
                else
                    return "";
            }
        }

        public float Z_Lh
        {
            get
            {
                // Uses the SP building height, with 2H substituted for Lh at the slope cap.
                if (H_Lh >= 0.5f)
                    return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BuildingHeight / (H * 2));
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BuildingHeight / Lh);
            }
        }

        public float K3_H
        {
            get
            {
                return GetK3_H();
            }
        }

        public float K3_H_Parapet
        {
            get
            {
                return GetK3_H_Parapet();
            }
        }

        /// <summary>
        /// Caps H/Lh at 0.5. For example, H = 30 with Lh = 40 gives 0.75, which is capped to 0.5.
        /// Lh = 0 yields +Infinity, which is also capped, because float division does not throw.
        /// Only a parse failure reaches the catch, and it returns 0.
        /// </summary>
        private float GetH_Lh()
        {
            double dReturn = 0.0d;

            try
            {
                dReturn = (H / Lh);

                if (dReturn > 0.5)
                    dReturn = 0.5;
                return Convert.ToSingle(dReturn);
            }
            catch
            {
                return Convert.ToSingle(dReturn);
            }
        }

        /// <summary>
        /// Picks, by the SP exposure selection plus one, among 0 and three slope-scaled candidates.
        /// For example, the 0.95 coefficient with the ratio at 0.5 gives 0.475. Any exception
        /// returns 0.
        /// </summary>
        private float GetK1()
        {
            float dReturn = 0.0f;
            float dTmp1 = 0.0f;
            float dTmp2 = 0.0f;
            float dTmp3 = 0.0f;
            int iIndex = 0;

            try
            {
                // The index comes from the AP report object, but it is given the SP hill-type
                // control.
                iIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.SP_TG_optHillEscarpmentType);
                dTmp1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iIndex + 1, 1.3f, 0.75f, 0.75f, 0.95f, 0f) * H_Lh;
                dTmp2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iIndex, _kztFactors, 2) * H_Lh;
                dTmp3 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iIndex + 1, 1.55f, 0.95f, 0.95f, 1.15f, 0f) * H_Lh;

                dReturn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.SP_WD_optExposureCategory) + 1, 0f, dTmp1, dTmp2, dTmp3);
                return dReturn;
            }
            catch
            {
                return dReturn;
            }
        }

        /// <summary>
        /// Below the cap, X is divided by Lh. For example, H = 10, Lh = 100 and X = 50 give a ratio
        /// of 0.1, so the result is 50 / 100 = 0.5. At the cap, X is divided by 2H instead.
        /// </summary>
        private float GetX_Lh()
        {
            double dReturn = 0.0d;
            double dDenominator = 0.0d;

            try
            {
                if (H_Lh >= 0.5)
                {
                    dDenominator = (H * 2);
                    dReturn = (X / dDenominator);
                }
                else
                {
                    dReturn = (X / Lh);
                }

                return Convert.ToSingle(dReturn);
            }
            catch
            {
                return Convert.ToSingle(dReturn);
            }
        }

        /// <summary>
        /// Computes 1 minus X_Lh over the column-3 lookup, clamped at 0. For example, X_Lh = 0.5
        /// with a divisor of 4 gives 0.875.
        /// </summary>
        private float GetK2()
        {
            float dReturn = 0.0f;
            // Fetched outside the try, so a failing index lookup propagates.
            int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.SP_TG_optHillEscarpmentType);

            try
            {
                dReturn = (1.0f - X_Lh / WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iRow, _kztFactors, 3)); ;
                if (dReturn < 0.0f)
                    dReturn = 0.0f;

                return dReturn;
            }
            catch
            {
                return dReturn;
            }
        }

        /// <summary>
        /// Computes exp(-d * BuildingHeight / L), with L equal to 2H at the cap. For example,
        /// height 20, H = 30 and d = 2.5 give exp(-0.833) ≈ 0.435.
        /// </summary>
        private float GetK3_H()
        {
            double Result = 0.0d;
            // H is read outside the try, so bad H text throws to the caller.
            float dTmp = (H * 2);

            try
            {
                int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.SP_TG_optHillEscarpmentType);
                float d = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iRow, _kztFactors, 4);

                if (H_Lh >= 0.5f)
                    Result = Math.Exp(-d * WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BuildingHeight / dTmp);
                else
                    Result = Math.Exp(-d * WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BuildingHeight / Lh);

                return Convert.ToSingle(Result);
            }
            catch
            {
                return Convert.ToSingle(Result);
            }
        }

        /// <summary>
        /// Uses the same decay with the parapet height text box, so it has its own parse failure
        /// path inside the try.
        /// </summary>
        private float GetK3_H_Parapet()
        {
            double Result = 0.0d;
            float dTmp = (H * 2);

            try
            {
                int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.SP_TG_optHillEscarpmentType);
                float d = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iRow, _kztFactors, 4);

                if (H_Lh >= 0.5f)
                    Result = Math.Exp(-d * Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F617_txtParapetHeight.Text) / dTmp);
                else
                    Result = Math.Exp(-d * Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F617_txtParapetHeight.Text) / Lh);

                return Convert.ToSingle(Result);
            }
            catch
            {
                return Convert.ToSingle(Result);
            }
        }

        /// <summary>
        /// Has the same layout and values as the AP table. Columns 2, 3 and 4 feed K1, K2 and K3.
        /// </summary>
        private float[,] _kztFactors = new float[5, 4] { { 0f, 1.447f, 1.5f, 3.0f }, 
                                                                     { 1f, 0.852f, 4f, 2.5f }, 
                                                                     { 2f, 0.852f, 1.5f, 2.5f }, 
                                                                     { 3f, 1.0529f, 1.5f, 4.0f }, 
                                                                     { 4f, 0f, 0.25f, 0f } };
    }
}
