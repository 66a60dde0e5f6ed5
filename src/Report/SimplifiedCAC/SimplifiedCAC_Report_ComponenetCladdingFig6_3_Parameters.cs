/*
 * Supplies the header values of the Simplified CAC report by reading global analysis state each
 * time a property is accessed. Nothing is cached, so repeated reads return the latest global
 * values. Numeric properties round the stored value with Math.Round and then convert it to float,
 * while text properties call ToString on global fields. Most values come from the global
 * _GlobalReportSP object; the exposure category constant and the unit label come from two other
 * global report objects.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.SimplifiedCAC
{
    /// <summary>
    /// Simplified CAC Parameters
    /// </summary>
    class SimplifiedCAC_Report_ComponenetCladdingFig6_3_Parameters
    {
        public float BuildingHeight
        {
            get
            {
                // Math.Round uses banker's rounding by default, so a value exactly halfway rounds
                // to the even digit, e.g. 30.125 becomes 30.12, not 30.13.
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.BuildingHeight, 2));
            }
        }

        public float RoofAngle
        {
            get
            {
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.RoofAngle, 2));
            }
        }

        public float BasicWindSpeed
        {
            get
            {
                // Wind speed keeps five decimals, more than the other values, because the caller
                // prints it with plain ToString rather than a fixed format.
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.BasicWindSpeed, 5));
            }
        }

        public string Category
        {
            get
            {
                return GlobalData._GlobalReportSP.Category.ToString();
            }
        }

        public string CategoryConstant
        {
            get
            {
                // The category text is taken from _GlobalReportSP, but the constant is resolved by
                // _GlobalReportAP, so both objects must be set before this is read.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportSP.ExpCategory.ToString());
            }
        }

        public float ImportanceFactor
        {
            get
            {
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.ImportanceFactor, 2));
            }
        }

        public string ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportSP.ExpCategory.ToString();
            }
        }

        public string EnclosureCategory
        {
            get
            {
                return GlobalData._GlobalReportSP.EnclosoureCateogry.ToString();
            }
        }

        public float Kzt
        {
            get
            {
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.Kzt, 2));
            }
        }

        public float Kz
        {
            get
            {
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.Kz, 2));
            }
        }

        public float Kd
        {
            get
            {
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.Kd, 2));
            }
        }

        public float G
        {
            get
            {
                return Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.G, 2));
            }
        }

        public string UnitLabel
        {
            get
            {
                // The unit label comes from the general _GlobalReport object, not from
                // _GlobalReportSP.
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
    }
}
