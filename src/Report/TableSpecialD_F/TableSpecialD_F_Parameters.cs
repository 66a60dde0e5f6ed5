/*
 * Supplies input and output values for the TableSpecialD_F report, recomputing each one on every
 * property access. Most string properties format a field of the global _GlobalReportAP object,
 * often to a fixed number of decimals with a unit suffix. Kd and the dimension properties read WPF
 * controls held in GlobalData directly and parse their text. The three ratio properties are
 * derived from the dimension properties, so each read of a ratio parses two text boxes again.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.TableSpecialD_F
{
    /// <summary>
    /// Parameter for TableSpecialD_F Input and Output Report
    /// </summary>
    class TableSpecialD_F_Parameters
    {
        public string MeanSeaLevel
        {
            get
            {
                // The unit follows three spaces after the N2 number, e.g. 1500 becomes "1,500.00
                // ft" under an en-US culture.
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity
        {
            get
            {
                // Air density uses four decimals, unlike the two used for most other values.
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant
        {
            get
            {
                // Formatted to five decimals.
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

        public string CategoryConstant
        {
            get
            {
                // Unlike the Simplified CAC parameters, both the exposure category and its
                // constant come from _GlobalReportAP.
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
                // IsChecked is a nullable bool, so reading Value requires the checkbox to hold
                // true or false; when it is unchecked, Kd is 1.00 whatever the text box holds.
                if (GlobalData.AP_WD_chkIncWndDicFactor.IsChecked.Value == false)
                {
                    return 1.00F;
                }
                else
                {
                    // Only an exactly empty string falls back to 1.00; text holding only spaces
                    // reaches Convert.ToSingle and throws FormatException.
                    if (GlobalData.SC_txtWindDirFactorKd.Text == "")
                    {
                        return 1.00F;
                    }
                    else
                    {
                        return Convert.ToSingle(GlobalData.SC_txtWindDirFactorKd.Text);
                    }

                }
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
                // The text is parsed on every read using the current culture; empty or non-numeric
                // text throws FormatException.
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
                // This is float division of the two parsed dimensions, e.g. 20 over 10 gives 2; a
                // zero divisor gives infinity or NaN rather than an exception.
                return HorizontalDimension / VerticalDimension;
            }
        }

        public float ClearanceRatio
        {
            get
            {
                // Vertical dimension over height to top, e.g. 10 over 40 gives 0.25.
                return VerticalDimension / HeightToTop;
            }
        }

        public float DepthRatio
        {
            get
            {
                // Return-corner horizontal dimension over vertical dimension, e.g. 5 over 10 gives
                // 0.5.
                return HorizontalDimensionReturnCorner / VerticalDimension;
            }
        }

        public string ForceLabel
        {
            get
            {
                // The force and moment unit labels come from _GlobalReport, like UnitLabel above.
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
    }

    
}
