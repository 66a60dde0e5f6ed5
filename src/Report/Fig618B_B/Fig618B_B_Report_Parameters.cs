/*
 * Turns global analysis values into display strings for the report parameters and the subreport
 * rows. Each property reads the global object every time it is accessed and formats the value with
 * a fixed number of decimals. Some values also get a unit suffix after three spaces. The strings
 * therefore reflect global state at the moment they are read, not when the object was created.
 */
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig618B_B
{
    class Fig618B_B_Report_Parameters
    {
        public string MeanSeaLevel
        {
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


        public string ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }


        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }


        /// <summary>
        /// Passes the exposure category's text form to a global lookup and returns that result
        /// unchanged.
        /// </summary>
        public string ExposureCategoryConstant
        {
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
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

        /// <summary>
        /// Used both as the kh report parameter and as the Kz column of every subreport row.
        /// </summary>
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

        /// <summary>
        /// A two-decimal display string. GetP uses the unrounded global Qh instead, so shown
        /// pressures are not recomputed from this text.
        /// </summary>
        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }


        /// <summary>
        /// Unlike the other properties, this one reads the general report settings rather than the
        /// analysis values.
        /// </summary>
        public string UnitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

    }
}
