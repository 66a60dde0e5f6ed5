/*
 * Computes hill or escarpment topography factors for a report from the AP input controls: the hill
 * height H, the upwind length Lh and the crest distance X, together with the mean roof height of
 * the AP report. Each ratio and K value is recomputed from the text boxes on every property read,
 * and nothing is cached. The ratio H/Lh is capped at 0.5, and that cap decides whether 2H replaces
 * Lh as the length scale. The K1, K2 and K3 results also depend on the hill type, through the
 * shared _kztFactors table and the Choose and GetVLookupValue helpers.
 */
using System;


using System.Windows;
using System.Windows.Controls;


namespace WindAnalysis.Report.Topogarphy_SubReport
{
    class AP_Topogarphy_SubReport
    {
        /// <summary>
        /// Lh, H and X parse their text boxes on each read and do not catch errors, so empty or
        /// non-numeric text throws to the caller. Helpers that read them inside a try block fall
        /// back to 0 instead.
        /// </summary>
        public float Lh
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            }
        }

        public float H
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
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
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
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
        /// Returns non-empty text only when the capped ratio sits at 0.5. That is the same
        /// condition under which X_Lh and the K3 values divide by 2H instead of Lh.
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

        /// <summary>
        /// Always divides by Lh, even when the ratio is capped. Z_Lh1 is the variant that switches
        /// to 2H.
        /// </summary>
        public float Z_Lh
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / Lh;
            }
        }

        public float Z_Lh1
        {
            get
            {
                return CalculateTopographyZ_lh();
            }
        }

        /// <summary>
        /// Exposes the raw column-4 lookup, which is the same decay factor d used by GetK3_H,
        /// GetK3_H_Parapet and GetK3.
        /// </summary>
        public float K3Mult
        {
            get
            {
                return GetK3Mult();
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
        /// Float division by zero does not throw: Lh = 0 gives +Infinity, which is also capped.
        /// Only a parse failure reaches the catch, and dReturn is still 0 at that point.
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
        /// Builds three candidates, each a per-type coefficient times the capped ratio. Two come
        /// from inline Choose lists indexed by the hill type plus one, and one comes from column 2
        /// of _kztFactors. A final Choose, keyed on the exposure selection plus one, picks among 0
        /// and those three. For example, the 1.3 coefficient with the ratio at 0.5 gives 0.65. Any
        /// exception returns 0.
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
                iIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
                dTmp1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iIndex + 1, 1.3f, 0.75f, 0.75f, 0.95f, 0f) * H_Lh;
                dTmp2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iIndex, _kztFactors, 2) * H_Lh;
                dTmp3 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iIndex + 1, 1.55f, 0.95f, 0.95f, 1.15f, 0f) * H_Lh;

                dReturn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory) + 1, 0f, dTmp1, dTmp2, dTmp3);
                return dReturn;
            }
            catch
            {
                return dReturn;
            }
        }

        /// <summary>
        /// At the cap, X is scaled by 2H instead of Lh. For example, H = 30, Lh = 40 and X = 60
        /// give 60 / 60 = 1.0. At exactly H/Lh = 0.5, 2H equals Lh, so both branches agree.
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
        /// Falls linearly from 1 as X_Lh grows, using the column-3 lookup as the divisor, and is
        /// clamped at 0. For example, X_Lh = 1 with a divisor of 1.5 gives about 0.333, while X_Lh
        /// = 2 gives -0.333, which is clamped to 0.
        /// </summary>
        private float GetK2()
        {
            float dReturn = 0.0f;
            // iRow is fetched before the try, so an exception from GetTopographyIndex is not
            // caught here.
            int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);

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

        private float GetK3Mult()
        {
            float dReturn = 0.0f;

            try
            {
                int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
                dReturn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iRow, _kztFactors, 4);

                return dReturn;
            }
            catch
            {
                return dReturn;
            }
        }

        /// <summary>
        /// Computes exp(-d * z / L), where z is the mean roof height, d is the column-4 lookup, and
        /// L is 2H at the cap or Lh otherwise. For example, d = 3, z = 10 and Lh = 60 give
        /// exp(-0.5) ≈ 0.607.
        /// </summary>
        private float GetK3_H()
        {
            double Result = 0.0d;
            // H is read outside the try, so bad H text throws to the caller instead of returning
            // 0.
            float dTmp = (H * 2);

            try
            {
                int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
                float d = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iRow, _kztFactors, 4);

                if (H_Lh >= 0.5f)
                    Result = Math.Exp(-d * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / dTmp);
                else
                    Result = Math.Exp(-d * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / Lh);

                return Convert.ToSingle(Result);
            }
            catch
            {
                return Convert.ToSingle(Result);
            }
        }

        /// <summary>
        /// Uses the same decay as GetK3_H, but takes the height from the parapet height text box.
        /// </summary>
        private float GetK3_H_Parapet()
        {
            double Result = 0.0d;
            float dTmp = (H * 2);

            try
            {
                int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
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
        /// Public form of the same decay for any caller-supplied height. Height = 0 gives exp(0) =
        /// 1.
        /// </summary>
        public float GetK3(float Height)
        {
            double Result = 0.0d;
            float dTmp = (H * 2);

            try
            {
                int iRow = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
                float d = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(iRow, _kztFactors, 4);

                if (H_Lh >= 0.5f)
                    Result = Math.Exp(-d * Height / dTmp);
                else
                    Result = Math.Exp(-d * Height / Lh);

                return Convert.ToSingle(Result);
            }
            catch
            {
                return Convert.ToSingle(Result);
            }
        }

        /// <summary>
        /// Divides the mean roof height by Lh or 2H, switching on the raw, uncapped H/Lh with a
        /// strict &gt; 0.5 test. At exactly 0.5 the two denominators are equal, so this matches the
        /// &gt;= tests elsewhere. The local H and Lh shadow the properties, and there is no try, so
        /// parse errors propagate.
        /// </summary>
        private float CalculateTopographyZ_lh()
        {
            float Result = 0.0f;
            float H = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            float iTmp = H / Lh;

            Result = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / (iTmp > 0.5f ? (H * 2) : Lh);
            return Result;
        }

        /// <summary>
        /// Holds five rows of four values, with the first column holding 0 to 4. Rows are picked
        /// with the hill-type index through GetVLookupValue, and columns 2, 3 and 4 feed K1, K2 and
        /// K3 respectively.
        /// </summary>
        private float[,] _kztFactors = new float[5, 4] { { 0f, 1.447f, 1.5f, 3.0f }, 
                                                                     { 1f, 0.852f, 4f, 2.5f }, 
                                                                     { 2f, 0.852f, 1.5f, 2.5f }, 
                                                                     { 3f, 1.0529f, 1.5f, 4.0f }, 
                                                                     { 4f, 0f, 0.25f, 0f } };
    }
}
