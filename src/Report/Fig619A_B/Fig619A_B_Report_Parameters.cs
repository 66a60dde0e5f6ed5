/*
 * Exposes the wind inputs as read-only properties that read the global report state on every call,
 * so each value reflects what is current at that moment and nothing is cached. Most return display
 * strings with fixed decimals and units. Roof angle, dimension and zone areas are parsed from the
 * input text boxes as floats.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig619A_B
{
    class Fig619A_B_Report_Parameters
    {
        /// <summary>
        /// N2 uses the current culture, so 1234.5 shows as 1,234.50 under en-US; the unit follows
        /// after three spaces.
        /// </summary>
        public String MeanSeaLevel
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }
        public String AirDensity
        {
            get
            {
                // Air density keeps four decimals and the constant five, more than the other
                // values.
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public String Constant
        {
            get
            {
                return GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public String Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public String ImportanceFactor
        {
            get
            {
                return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }

        public String ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        /// <summary>
        /// The constant is looked up from the text of the exposure category.
        /// </summary>
        public String ExposureCategoryConstant
        {
            get
            {
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public String Alpha
        {
            get
            {
                return GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public String Zg
        {
            get
            {
                return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }

        public String BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }

        public String MeanRoofHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }

        public String Kh
        {
            get
            {
                return GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }

        public String Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public String Kzth
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        public String Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public String qh
        {
            get
            {
                return GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }
        /// <summary>
        /// The unit label comes from _GlobalReport rather than _GlobalReportAP, unlike the other
        /// values.
        /// </summary>
        public String UnitLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
        /// <summary>
        /// Parsed on every read with Convert.ToSingle in the current culture; empty or non-numeric
        /// text throws FormatException to the caller.
        /// </summary>
        public float RoofAngle
        {
            get
            {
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
        /// <summary>
        /// Each zone area is read the same way, from its own text box.
        /// </summary>
        public float Zone1Area
        {
            get
            {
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
