/*
 * Supplies the values for a report's parameter section by reading shared state in GlobalData on
 * each property read, with no caching. Most properties format a number from
 * GlobalData._GlobalReportAP with a fixed number of decimals and, for some, a unit suffix. The
 * unit labels come from GlobalData._GlobalReport. The float properties instead parse text held by
 * controls in GlobalData, and the three ratios are built from those parsed dimensions. Those
 * controls must therefore hold numeric text before the ratios are read.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.TableSpecial_D
{
    class TableSpecial_D_Parameters
    {
        public string MeanSeaLevel
        {
            // "N2" gives two decimals with group separators from the current culture, so 1234.5
            // becomes "1,234.50   ft" in an English culture.
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }
        public string AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }
        public string Constant
        {
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }
        public string Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }
        public string CategoryConstant
        {
            // The exposure category is passed as text, and the returned string is shown as it
            // comes back.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString ()); }
        }
        public string ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }
        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }
        public string Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }
        public string Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
        }
        public string BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
        }
        public string MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }
        public string Kh
        {
            get { return GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }
        public string Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }
        public string Kzth
        {
            get { return GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }
        public float Kd
        {
            get
            {
                // Kd is 1.0 unless the box is checked and the text field is non-empty. Only then
                // is the text parsed, and Convert.ToSingle throws FormatException if it is not a
                // number.
                if (GlobalData.AP_WD_chkIncWndDicFactor.IsChecked.Value)
                {
                    if (GlobalData.SC_txtWindDirFactorKd.Text != "")
                    {
                        return Convert.ToSingle(GlobalData.SC_txtWindDirFactorKd.Text);
                    }
                    else
                    { return 1.0f; }
                }
                else
                { return 1.0f; }
            }
        }
        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2") ; }
        }

        public string UnitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public float HorizontalDimension
        {
            // The text is parsed afresh on every read, so it follows later edits. Convert.ToSingle
            // gives 0 for null and throws on non-numeric text.
            get { return Convert.ToSingle(GlobalData.F620_txtHorizontalDimension.Text); }
        }
        public float VerticalDimension
        {
            get { return Convert.ToSingle(GlobalData.F620_txtVerticalDimension.Text); }
        }
        public float HeightToTop
        {
            get { return Convert.ToSingle(GlobalData.F620_txtHeightToTop.Text); }
        }
        public float RatioOfSolidArea
        {
            get { return Convert.ToSingle(GlobalData.F620_txtRatioOfSolidArea.Text); }
        }
        public float HorizontalDimensionReturnCorner
        {
            get { return Convert.ToSingle(GlobalData.F620_txtHorizontalDimensionReturnCorner.Text); }
        }
        public float AspectRatio
        {
            // Float division gives Infinity or NaN rather than an exception when the divisor is 0.
            // For example, a horizontal dimension of 20 over a vertical one of 5 gives 4.
            get { return HorizontalDimension / VerticalDimension; }
        }
        public float ClearanceRatio
        {
            // For example, a vertical dimension of 5 over a height to top of 25 gives 0.2.
            get { return VerticalDimension / HeightToTop; }
        }
        public float DepthRatio
        {
            // For example, a return-corner dimension of 10 over a vertical dimension of 5 gives 2.
            get { return HorizontalDimensionReturnCorner / VerticalDimension; }
        }
        public string ForceLabel
        {
            get { return GlobalData._GlobalReport.UnitForceLabel.ToString(); }
        }
        public string MomentLabel
        {
            get { return GlobalData._GlobalReport.UnitMomentLabel.ToString(); }
        }
    }
}
