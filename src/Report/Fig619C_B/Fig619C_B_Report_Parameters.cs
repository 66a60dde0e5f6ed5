/*
 * Exposes the global report inputs as display strings with fixed decimals and units, and reads the
 * roof angle, dimension and three zone areas from the F619A text boxes as floats. Every getter
 * reads its source at call time, so nothing is cached between calls.
 */
using System;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig619C_B
{
    class Fig619C_B_Report_Parameters
    {
        public string MeanSeaLevel
        {
            get
            {
                // N2 uses the current culture's separators, so 1234.5 becomes "1,234.50   ft"
                // under en-US. The unit follows after three spaces.
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity
        {
            get
            {
                // Uses four decimals, so 0.07651 becomes "0.0765   lb/cu ft".
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant
        {
            get
            {
                // Uses five decimals and adds no unit.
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

        public string ExposureCategoryConstant
        {
            get
            {
                // The value comes from a lookup keyed by the exposure category's text, not from a
                // stored number formatted here.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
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

        public string Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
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
                // Reads from _GlobalReport, unlike the other string properties, which read
                // _GlobalReportAP.
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public float RoofAngle
        {
            get
            {
                // Parsed with Convert.ToSingle on every read, so empty or non-numeric text throws
                // to the caller. The dimension and zone-area properties below behave the same way.
                return Convert.ToSingle(GlobalData.F619A_txtRoofAngle.Text);
            }
        }

        public float Dimension_a
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txtDimension.Text);
            }
        }

        public float Zone1Area
        {
            get
            {
                // The area is returned exactly as parsed, with no check against the dimension or
                // the other zones.
                return Convert.ToSingle(GlobalData.F619A_txt1.Text);
            }
        }

        public float Zone2Area
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txt2.Text);
            }
        }

        public float Zone3Area
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txt3.Text);
            }
        }
    }
}
