/*
 * Turns the parameters held in GlobalData._GlobalReportAP, plus unit labels from
 * GlobalData._GlobalReport, into display values for the report. Each getter recomputes on every
 * read, so nothing is cached and the output follows whatever the globals hold at that moment.
 * Numbers go through "N" format strings, and several get a unit suffix after three spaces. Kd
 * alone returns a float and reads live UI controls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.TableSpecialB_D
{
    class TableSpecialB_D_Report_Parameters
    {
        public string MeanSeaLevel
        {
            get
            {
                // "N2" rounds to two decimals and adds the current culture's group separator, so
                // 1234.5 becomes "1,234.50   ft" under an en-US culture.
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }
        public string AirDensity
        {
            get
            {
                // "N4" keeps four decimals, so 0.0765 gives "0.0765   lb/cu ft".
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }
        public string Constant
        {
            get
            {
                // Five decimals and no unit, so 0.5 gives "0.50000".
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
                // The lookup receives the category's ToString text, the same string that
                // ExposureCategory shows, not its raw value.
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
        public float Kd
        {
            get
            {
                // Kd is taken from UI controls rather than from _GlobalReportAP. With the box
                // checked and non-empty text, the text is parsed, so "0.85" gives 0.85. An
                // unchecked box or empty text gives 1.
                if (GlobalData.AP_WD_chkIncWndDicFactor.IsChecked.Value)
                {
                    if (GlobalData.SC_txtWindDirFactorKd.Text != string.Empty)
                        return Convert.ToSingle(GlobalData.SC_txtWindDirFactorKd.Text);
                    else
                        return 1;
                }
                else
                    return 1;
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
                // The unit labels come from GlobalData._GlobalReport, which is a different global
                // object from the one the parameter values above read.
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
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

    }
}
