/*
 * Exposes the values for the report header as read-only properties. Each property reads the global
 * report data on every access, so the results reflect the current inputs at the moment the report
 * is built. Some values are rounded before they are returned.
 */
using System;
using WindAnalysis.WAnalysis;
using WindAnalysis.WAnalysis.Data;

namespace WindAnalysis.Report.Fig30_5_1
{
    /// <summary>
    /// Class containing parameters used to generate WindAnalysis report for [Fig30_5_1].
    /// </summary>
    internal class Fig30_5_1_Report_ComponenetCladding_Parameters
    {
        public float BuildingHeight
        {
            get
            {
                return Convert.ToSingle(System.Math.Round((double)GlobalData._GlobalReportAP.MeanRoofHeight, 2));
            }
        }

        public float RoofAngle
        {
            get
            {
                // The roof angle is parsed from textbox text in the current culture, so
                // non-numeric text throws FormatException. It is then rounded to two decimals.
                return Convert.ToSingle(System.Math.Round((double)Convert.ToSingle(GlobalData.F30_5_1_txtRoofAngle.Text), 2));
            }
        }

        public float BasicWindSpeed
        {
            get
            {
                // Wind speed keeps five decimals, while height and angle keep two.
                return Convert.ToSingle(System.Math.Round((double)GlobalData._GlobalReportAP.BasicWindSpeed, 5));
            }
        }

        public String Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public String CategoryConstant
        {
            get
            {
                // The constant is looked up by the exposure category's string form.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public String ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public String EnclosureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.EnclosureClassification.ToString();
            }
        }

        public float Kzt
        {
            get
            {
                // Kzt is evaluated at 0.33 of the mean roof height; a 30 ft roof gives 9.9 ft.
                float height = Convert.ToSingle(0.33 * GlobalData._GlobalReportAP.MeanRoofHeight);
                return Convert.ToSingle(GlobalData._GlobalReportAP.GetKzt(height));
            }
        }

        public String UnitLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
    }
}
