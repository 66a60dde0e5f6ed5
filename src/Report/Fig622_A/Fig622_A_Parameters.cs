/*
 * Exposes the current wind-analysis settings as read-only properties, almost all of them formatted
 * as display strings for the report parameters. Every getter reads GlobalData or a form control at
 * the moment it is called, and nothing is cached. Each value therefore reflects the inputs as they
 * stand when the report is built.
 */
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig622_A
{
    class Fig622_A_Parameters
    {
        /// <summary>
        /// Length values carry a unit suffix after three spaces. For example, 12.5 becomes "12.50
        /// ft".
        /// </summary>
        public string MeanSeaLevel
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity
        {
            get
            {
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant
        {
            get
            {
                // Five decimals, unlike the two used for most factors here.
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

        public string CategoryConstant
        {
            get
            {
                // Looked up from the exposure category text rather than formatted directly.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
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

        /// <summary>
        /// The only property that is not a string, because Kd enters the calculations in Fig622_A
        /// as well as being displayed.
        /// </summary>
        public float Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd;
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

        public string MemberShapeLabel
        {
            get
            {
                // Selection index 0 reports flat-sided; any other returned index reports round.
                int ph = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType);
                if (ph == 0)
                {
                    return "Flat-sided";
                }
                return "Round";
            }
        }

        public string MemberShapeValue
        {
            get
            {
                // Round members show the diameter text exactly as typed, without formatting;
                // flat-sided members show nothing.
                int ph = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType);
                if (ph == 0)
                {
                    return "";
                }
                return GlobalData.F621_txtDiameter.Text;
            }
        }

        public string Ratio
        {
            get
            {
                // Raw, unformatted text. Fig622_A parses it with Convert.ToSingle, so it must hold
                // a number when the report is built.
                return GlobalData.F621_txttxtRatio.Text;
            }
        }
    }
}
