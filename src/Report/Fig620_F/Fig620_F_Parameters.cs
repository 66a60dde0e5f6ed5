/*
 * A view of the analysis parameters used by the report. Each property reads GlobalData at the
 * moment it is called and returns display text or a float, with nothing cached. The five
 * dimensions are parsed from the same shared text boxes that Figure620 validates, and three ratios
 * are derived from them. Reading these properties before those boxes hold numbers makes the
 * conversion throw.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig620_F
{
    class Fig620_F_Parameters
    {
        public string MeanSeaLevel
        {
            // N2 gives two decimals with the current culture's group separators before the unit
            // suffix is added, so 1234.5 becomes "1,234.50   ft" under an en-US culture.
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
            // The exposure category is passed as a string to GetExposureCategoryConstant, and that
            // method's result is returned as is.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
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

        public string Kd
        {
            get { return GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public string UnitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public float HorizontalDimension
        {
            // Convert.ToSingle parses with the current culture and throws a FormatException on
            // empty or non-numeric text.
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
            // Horizontal over vertical, so 20 and 10 give 2.
            get { return HorizontalDimension / VerticalDimension; }
        }

        public float ClearanceRatio
        {
            // Vertical over height to top, so 10 and 12 give about 0.83. Validation keeps the
            // height positive and at least the vertical dimension, so for a positive vertical
            // dimension this stays at or below 1.
            get { return VerticalDimension / HeightToTop; }
        }

        public float DepthRatio
        {
            // Return-corner dimension over vertical, so 4 and 10 give 0.4.
            get { return HorizontalDimensionReturnCorner / VerticalDimension; }
        }

        public string UnitForceLabel
        {
            get { return GlobalData._GlobalReport.UnitForceLabel; }
        }

        public string Total
        {
            get
            {
                // A new Fig620_F is built on every read, so the sum is recomputed each time this
                // property is read.
                Fig620_F f620f = new Fig620_F();
                
                return "Sum   =   " + f620f.GetSumofF().ToString("N2");
            }
        }
    }
}
