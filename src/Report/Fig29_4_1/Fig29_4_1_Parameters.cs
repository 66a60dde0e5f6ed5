/*
 * Exposes the analysis inputs and derived values for this figure's report. Each is computed afresh
 * on every read from the shared global report data and the figure's text boxes, and nothing is
 * stored in the class. String members format numbers with N2, N4 or N5, and some append a unit
 * after three spaces. Float members return parsed box values and ratios built from them. qh
 * combines the same inputs that Kh, Kzth, Kd and BasicWindSpeed show separately.
 */
using System;

namespace WindAnalysis.Report.Fig29_4_1
{
    class Fig29_4_1_Parameters
    {
        #region "Analysis Parameter Summary"
            public string MeanSeaLevel
            {
                // Example: a MeanSeaLevel of 1234.5 gives "1,234.50   ft" under a culture with
                // comma grouping, because N2 adds group separators.
                get { return String.Format("{0}   ft", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2")); }
            }
            public string AirDensity
            {
                get { return String.Format("{0}   lb/cu ft", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4")); }
            }
            public string Constant
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
            }
            public string Category
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); }
            }
            public string CategoryConstant
            {
                // Looks up the constant by the text form of ExpCategory, so it follows the
                // exposure category rather than Category.
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
            }
            public string ExposureCategory
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); }
            }
            public string Alpha
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
            }
            public string Zg
            {
                get { return String.Format("{0}   ft", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2")); }
            }
            public string BasicWindSpeed
            {
                get { return String.Format("{0}   mph", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2")); }
            }
            public string Kh
            {
                // Parses the height-to-top box on each read and evaluates Kz at that height. Empty
                // or non-numeric text makes Convert.ToSingle throw FormatException here, and
                // nothing catches it.
                get { return WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt29(Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtHeightToTop.Text)).ToString("N2"); }
            }
            public string Topography
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); }
            }
            public string Kzth
            {
                // Kzt is taken at the same parsed height as Kh and qh, so all three change
                // together when the box changes.
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtHeightToTop.Text)).ToString("N2"); }
            }
            public string Kd
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); }
            }
            public string qh
            {
                get 
                { 
                    double qh = 0;
                    float Kz;
                    // Parsing and the Kzt lookup sit outside the try, so their exceptions reach
                    // the caller instead of producing a formatted value.
                    float Height = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtHeightToTop.Text);
                    float Kzt = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(Height);
                    String Output;

                    try
                    {
                        Kz = WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt29(Height);
                        // Velocity pressure is Constant × Kz × Kzt × Kd × V², scaled by
                        // UnitPressureValue. For example, Constant 0.002, Kz 1, Kzt 1, Kd 0.85, V
                        // 100 and a unit value of 1 give 17, shown as "17.00".
                        qh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * Kz * Kzt * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd *
                            Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                        Output = Convert.ToSingle(qh).ToString("N2");
                    }
                    catch
                    {
                        // Reached when something inside the try throws before qh is assigned, so
                        // this formats the initial 0 as "0.00".
                        Output = Convert.ToSingle(qh).ToString("N2");
                    }

                    return Output;
                }
            }
            public string UnitLabel
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
            }
            /// <summary>
            /// Each float member below parses its box on every read with the current culture. Empty
            /// or non-numeric text throws FormatException.
            /// </summary>
            public float HorizontalDimension
            {
                get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtHorizontalDimension.Text); }
            }
            public float VerticalDimension
            {
                get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtVerticalDimension.Text); }
            }
            public float HeightToTop
            {
                get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtHeightToTop.Text); }
            }
            public float RatioOfSolidArea
            {
                get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtRatioOfSolidArea.Text); }
            }
            public float HorizontalDimensionReturnCorner
            {
                get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text); }
            }
            public float AspectRatio
            {
                // Float division: 20 over 5 gives 4. A zero vertical dimension yields Infinity or
                // NaN rather than an exception.
                get { return HorizontalDimension / VerticalDimension; }
            }
            public float ClearanceRatio
            {
                // Example: vertical 5 and height 25 give 0.2.
                get { return VerticalDimension / HeightToTop; }
            }
            public float DepthRatio
            {
                // Return-corner length over vertical dimension, so 10 over 5 gives 2. A zero
                // divisor behaves as in AspectRatio.
                get { return HorizontalDimensionReturnCorner / VerticalDimension; }
            }
            public string UnitForceLabel
            {
                get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceLabel; }
            }
       #endregion
    }
}
