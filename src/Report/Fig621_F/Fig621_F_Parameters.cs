/*
 * Turns the report's input parameters into display values. Most getters read the shared GlobalData
 * report objects and format numbers as text with unit suffixes. The dimension getters instead
 * parse the current UI text boxes on every access, and the ratios are computed from those parsed
 * values. Kd and CrossSection pick from seven-entry lists with the same selected cross-section
 * index, so their entries line up. Nothing is cached, so each read reflects GlobalData at that
 * moment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig621_F
{
    internal class Fig621_F_Parameters
    {

        public string MeanSeaLevel
        {
            get
            {
                // "N2" gives two decimals with culture group separators, e.g. 1234.5 becomes
                // "1,234.50   ft" in a culture that uses commas; the three-space unit suffix makes
                // this display text only.
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity
        {
            get
            {
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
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

        /// <summary>
        /// Retrieve the exposure category constant
        /// </summary>
        public string CategoryConstant
        {
            get
            {
                // The exposure category is passed in its string form, so the lookup works on that
                // text and not on the raw value.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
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

        public float Kd
        {
            get
            {
                float floatKd = 0;
                // IsChecked is a nullable bool; Convert.ToInt32 turns true into 1 and false or
                // null into 0, so an unchecked or indeterminate box gives a Kd of 1.
                switch (Convert.ToInt32(GlobalData.AP_WD_chkIncWndDicFactor.IsChecked))
                {
                    case 0:
                        floatKd = 1 ;
                        break;
                    case 1:
                        // These seven factors pair by position with the seven CrossSection labels:
                        // both square cases get 0.90, and the hexagonal and all round cases get
                        // 0.95.
                        float[] fltArrayKd = { 0.90F, 0.90F, 0.95F, 0.95F, 0.95F, 0.95F, 0.95F };
                        floatKd = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F621_optCrossSection), fltArrayKd);
                        break;
                }
                return floatKd;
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


        public float HorizontalDimension
        {
            get
            {
                // The value is parsed from the text box on every read and follows the current
                // culture; non-numeric text makes Convert.ToSingle throw FormatException.
                return Convert.ToSingle(GlobalData.F620_txtHorizontalDimension.Text);
            }
        }

        public float VerticalDimension
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtVerticalDimension.Text);
            }
        }

        public float HeightToTop
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtHeightToTop.Text);
            }
        }

        public float RatioOfSolidArea
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtRatioOfSolidArea.Text);
            }
        }

        public float HorizontalDimensionReturnCorner
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtHorizontalDimensionReturnCorner.Text);
            }
        }

        public float AspectRatio
        {
            get
            {
                // This is float division, so a zero divisor yields Infinity or NaN instead of an
                // exception; e.g. horizontal 20 over vertical 10 gives 2.0.
                return HorizontalDimension / VerticalDimension;
            }
        }

        public float ClearanceRatio
        {
            get
            {
                // For example, vertical 10 over height to top 40 gives 0.25; each call re-parses
                // both text boxes.
                return VerticalDimension / HeightToTop;
            }
        }

        public float DepthRatio
        {
            get
            {
                // Uses the return-corner horizontal dimension, not HorizontalDimension, over the
                // vertical one; e.g. 5 over 10 gives 0.5.
                return HorizontalDimensionReturnCorner / VerticalDimension;
            }
        }

        public string ForceLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }

        public string MomentLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitMomentLabel.ToString();
            }
        }

        public string CrossSection
        {
            get
            {
                string[] arrayKd = {
                    "Square (wind normal to face)",
                     "Square (wind along diagonal)",
                     "Hexagonal or Octagonal",
                      "Round - Smooth",
                       "Round - Rough",
                        "Round - Very rough",
                         "Round - Laminar Flow"};

                // Uses the same index expression and Choose call as Kd, so label and factor stay
                // in step; reordering either array without the other mismatches them.
                return GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F621_optCrossSection), arrayKd);
            }
        }

        public string MultFactorLabel
        {
            get
            {
                string strText = string.Empty;
                if (GlobalData._GlobalReportAP.MultFactor > 1.0F)
                {
                    strText = "Note: Forces multiplied by a factor of " + GlobalData._GlobalReportAP.MultFactor + " per 6.5.15.1";
                }
                else
                {
                    strText = "";
                }

                return strText;
            }
        }

        public float G
        {
            get
            {
                // Returned as a constant, so it does not change with any input on the report.
                return 0.85f;
            }
        }


    }
}
