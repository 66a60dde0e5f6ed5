/*
 * Exposes the global wind inputs that the Fig618B_A report prints, each as a string formatted at
 * the moment it is read. The class keeps no state: every property reads GlobalData again, so two
 * reads can differ if the globals change in between, and creating a new instance, as several
 * methods do, costs nothing. Most numbers use N2, but AirDensity uses N4 and Constant uses N5, so
 * a constant of 0.00256 stays 0.00256 instead of the 0.00 that N2 would give.
 */
using System;

using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig618B_A
{
    class Fig618B_A_Report_Parameter
    {
        public String MeanSeaLevel
        {
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); }
        }

        public String AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4"); }
        }

        public String Constant
        {
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public String Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public String ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public String ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public String Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public String Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2"); }
        }

        public String BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); }
        }

        public String MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); }
        }

        public String Kh
        {
            get { return GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public String Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public String Kzth
        {
            get { return GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        public String Kd
        {
            get { return GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        /// <summary>
        /// Formatted for display only; GetP computes pressures from the unformatted
        /// GlobalData._GlobalReportAP.Qh instead.
        /// </summary>
        public String qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public String UnitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        /// <summary>
        /// Returned as typed text, not formatted. GetCn parses it with Convert.ToSingle, so text
        /// that is not a number makes that step fail.
        /// </summary>
        public String RoofAngle
        {
            get { return GlobalData.F618_txtRoofAngle.Text; }
        }

        /// <summary>
        /// Looks up the constant by the string form of the exposure category, the same text that
        /// ExposureCategory returns.
        /// </summary>
        public String CategoryConstant
        {
            get
            {
                return GlobalData._GlobalReportAP
                    .GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }
    }
}
