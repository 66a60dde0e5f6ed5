/*
 * Supplies the header values of the wind report as plain properties. Most of them read
 * GlobalData._GlobalReport or _GlobalReportAP on every access, so a value reflects the current
 * inputs when read. The rest are fixed numbers or text that GetReportData formats into report
 * parameters. The Hidden* properties share one three-part condition that switches the report
 * between two label and value sets.
 */
using System;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig66C_F
{
    /// <summary>
    /// Holds no state. Each access recomputes from the global report objects, so two reads can
    /// differ if the inputs change in between.
    /// </summary>
    public class Fig66C_F_Report_Parameters
    {
        public float Constant
        {
            get
            {
                return 0.00256f;
            }
        }

        public float MeanSeaLevel
        {
            get
            {
                return GlobalData._GlobalReport.MeanSeaLevel;
            }
        }

        public float AirDensity
        {
            get
            {
                return .002378f;
            }
        }

        public string Category
        {
            get
            {
                return GlobalData._GlobalReport.Category.ToString();
            }
        }

        public float ImportanceFactor
        {
            get
            {
                return GlobalData._GlobalReport.ImportanceFactor;
            }
        }

        public string ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.Exposure.ToString();
            }
        }

        /// <summary>
        /// Combines Kz10, zg and the 2/alpha exponent into one display string built with Cons
        /// notation pieces.
        /// </summary>
        public string ExposureCategoryConstant
        {
            get
            {
                float fZg_10 = GlobalData._GlobalReportAP.Zg;
                float kz_10 = GlobalData._GlobalReportAP.Kz10;
                // The exponent 2/alpha is shown with two decimals, so a value such as 2/9.5
                // keeps its fractional part.
                float alpha_10 = 2 / GlobalData._GlobalReportAP.Alpha;
                // zg is cut to an integer by the cast before formatting, so 1200.7 prints as 1200.
                // Kz10 and the exponent are printed to two decimals.
                return kz_10.ToString("N2") + Cons.Notation_KZ + Cons.Notation_10_Space + ((int)fZg_10).ToString("N0") + Cons.Space + Cons.Unit_Length + Cons.Notation_Subscript_Space + alpha_10.ToString("N2") + Cons.Power;
            }
        }

        public float Alpha
        {
            get
            {
                return GlobalData._GlobalReportAP.Alpha;
            }
        }

        public float Zg
        {
            get
            {
                return GlobalData._GlobalReportAP.Zg;
            }
        }

        public float BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed;
            }
        }

        public float StructureHeight
        {
            get
            {
                return GlobalData._GlobalReport.StructureHeight;
            }
        }

        public float Width
        {
            get
            {
                return GlobalData._GlobalReportAP.Width;
            }
        }

        public float Depth
        {
            get
            {
                return GlobalData._GlobalReportAP.Depth;
            }
        }

        /// <summary>
        /// Method to get Kh parameter of Fig6-6A-F.
        /// </summary>
        public float Kh
        {
            get
            {
                return GlobalData._GlobalReportAP.Kh;
            }
        }

        /// <summary>
        /// Method to get Kzz parameter of Fig6-6A-F.
        /// </summary>
        public float Kzz
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzz;
            }
        }

        /// <summary>
        /// Method to get Kzz1 parameter of Fig6-6A-F.
        /// </summary>
        public float Kzz1
        {
            // The larger of Kz10 and Kzz; for example, .85 and .70 give .85.
            get
            {
                return Math.Max(GlobalData._GlobalReportAP.Kz10, GlobalData._GlobalReportAP.Kzz);
            }
        }

        /// <summary>
        /// Method to get Kzth parameter of Fig6-6A-F.
        /// </summary>
        public float Kzth
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzth;
            }
        }

        public string Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public float Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd;
            }
        }

        public string HiddenReductionFactorLabel
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get Aog of Fig6-6A-F to be shown in report.
        /// </summary>
        public string HiddenAogLabel
        {
            get
            {
                // The area-reduction check, the load-resisting option and element type 0 must all
                // hold for the A_og label. Otherwise the LRFD label is used. The (bool) casts
                // require both controls to have a definite checked state.
                if ((bool)GlobalData._GlobalReport.AP_Area_chkAreaReductionFactor.IsChecked && (bool)GlobalData._GlobalReport.AP_Area_optLoadResisting.IsChecked && GlobalData._GlobalReport.AP_Area_cboTypeOfElement.SelectedIndex == 0)
                {
                    return Cons.A_og;
                }

                return Cons.A_og_LRFD;
            }
        }

        /// <summary>
        /// Method to get Aog of Fig6-6A-F to be shown in report.
        /// </summary>
        public string HiddenAogValue
        {
            get
            {
                if ((bool)GlobalData._GlobalReport.AP_Area_chkAreaReductionFactor.IsChecked && (bool)GlobalData._GlobalReport.AP_Area_optLoadResisting.IsChecked && GlobalData._GlobalReport.AP_Area_cboTypeOfElement.SelectedIndex == 0)
                {
                    return GlobalData._GlobalReport.Aog.ToString("N2");
                }
                return GlobalData._GlobalReport.Aeff.ToString("N2");
            }
        }

        /// <summary>
        /// Method to get Label of Vi parameter of Fig6-6A-F.
        /// </summary>
        public string HiddenViLabel
        {
            get
            {
                if ((bool)GlobalData._GlobalReport.AP_Area_chkAreaReductionFactor.IsChecked && (bool)GlobalData._GlobalReport.AP_Area_optLoadResisting.IsChecked && GlobalData._GlobalReport.AP_Area_cboTypeOfElement.SelectedIndex == 0)
                {
                    return Cons.ri;
                }

                return Cons.R_I;
            }
        }

        /// <summary>
        /// Method to get Value of Vi parameter of Fig6-6A-F.
        /// </summary>
        public string HiddenViValue
        {
            get
            {
                // Checked in order. First the full three-part condition gives VIFor_A. Next,
                // load-resisting with element type 0 but without area reduction gives
                // ViForComponent. Then the component-cladding option gives Ri. Anything else gives
                // Vi.
                if ((bool)GlobalData._GlobalReport.AP_Area_chkAreaReductionFactor.IsChecked && (bool)GlobalData._GlobalReport.AP_Area_optLoadResisting.IsChecked && GlobalData._GlobalReport.AP_Area_cboTypeOfElement.SelectedIndex == 0)
                {
                    return GlobalData._GlobalReport.VIFor_A.ToString("N2");
                }
                 if (GlobalData._GlobalReport.AP_Area_optLoadResisting.IsChecked == true && GlobalData._GlobalReport.AP_Area_cboTypeOfElement.SelectedIndex == 0)
                {
                    return GlobalData._GlobalReport.ViForComponent.ToString("N2");
                }
                 if (GlobalData._GlobalReport.AP_Area_optComponentCladding.IsChecked == true)
                {
                    return GlobalData._GlobalReport.Ri.ToString("N2");
                }

                return GlobalData._GlobalReport.Vi.ToString("N2");
            }
        }

        public string HiddenEqualTo
        {
            get
            {
                // Both branches return Cons.Notation_Equal, so the result does not depend on the
                // condition.
                if ((bool)GlobalData._GlobalReport.AP_Area_chkAreaReductionFactor.IsChecked && (bool)GlobalData._GlobalReport.AP_Area_optLoadResisting.IsChecked && GlobalData._GlobalReport.AP_Area_cboTypeOfElement.SelectedIndex == 0)
                {
                    return Cons.Notation_Equal;
                }

                return Cons.Notation_Equal;
            }
        }
    }
}
