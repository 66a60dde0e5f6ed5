/*
 * Report parameter values as formatted strings, read on demand from GlobalData. Most of them come
 * from GlobalData._GlobalReportAP; the unit label comes from GlobalData._GlobalReport. The parapet
 * values are read directly from the F611 text box and check box. Each getter computes its string
 * on every access, so it shows the state at the moment the report reads it.
 */
using System;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig611_D
{
    class Fig611_D_Report_Parameters
    {
        public string MeanSeaLevel
        {
            get
                {
                    // "N2" uses the current culture's group separator and two decimals, so 1234.5
                    // becomes "1,234.50   ft" in an en-US culture.
                    return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
                }
        }

        public string AirDensity
        {
            get
                {
                    // Four decimals in this value, five in Constant below.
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
                    // Passes the category's string form to the GlobalData object to look up the
                    // matching constant.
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
                    return GlobalData._GlobalReport.UnitPressureLabel.ToString();
                }
        }



        public string ParapetElevation
        {
            get
            {
                // The text box content is parsed on every read; non-numeric text makes this getter
                // throw a FormatException.
                return Convert.ToSingle(GlobalData.F611_txtParapetElevation.Text).ToString("N2") + " ft";
            }
        }

        public string HasParapet
        {
            get
            {
                // IsChecked is boxed as a nullable bool: true gives "1", and false or null give
                // "0".
                return Convert.ToInt32(GlobalData.F611_chkIncludeDesign.IsChecked).ToString();
            }
        }
    }
}
