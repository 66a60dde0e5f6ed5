/*
 * Supplies the values the report shows. One class formats shared global report data into display
 * strings, some with units, on every property read. The other class is a read-only row for the
 * clear-flow subreport table. Fig618C_B builds report parameters and row values from the first
 * class. It fills each row once through the constructor of the second.
 */
using System;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.GustFactor;

namespace WindAnalysis.Report.Fig618C_B
{
    /// <summary>
    /// Nothing is cached: every getter formats the global value at the moment it is read. Units
    /// follow three spaces, so a mean roof height of 30 reads "30.00   ft".
    /// </summary>
    internal class Fig618C_B_Report_Parameters
    {
        public String MeanSeaLevel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; } }
        public String AirDensity { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; } }
        public String Constant { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public String Category { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        public String ImportanceFactor { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public String ExposureCategory { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        /// <summary>
        /// The constant comes from a lookup keyed by the string form of the exposure category.
        /// </summary>
        public String ExposureCategoryConstant { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public String Alpha { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public String Zg { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; } }
        public String BasicWindSpeed { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; } }
        public String MeanRoofHeight { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; } }
        public String Kh { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public String Topography { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public String Kzth { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        public String Kd { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        public String qh { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); } }
        /// <summary>
        /// This value comes from _GlobalReport, while every other property reads _GlobalReportAP.
        /// </summary>
        public String UnitLabel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }
    }
    /// <summary>
    /// Values are set only by the constructor and exposed read-only. The report binds its columns
    /// by these property names, so renaming a property changes what the subreport can find.
    /// </summary>
    public class Fig618C_B_SubReport_ClearFlow_Fields
    {
        private string _loadcase = string.Empty;
        private string _gamma = string.Empty;
        private string _side = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// All arguments are strings passed by position. Callers pass numbers that are already
        /// formatted, so no formatting happens here.
        /// </summary>
        public Fig618C_B_SubReport_ClearFlow_Fields(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _loadcase = LoadCase;
            _gamma = Gamma;
            _side = Side;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        public String LoadCase { get { return _loadcase; } }
        public String Gamma { get { return _gamma; } }
        public String Side { get { return _side; } }
        public String Kz { get { return _kz; } }
        public String K3 { get { return _k3; } }
        public String Kzt { get { return _kzt; } }
        public String Kd { get { return _kd; } }
        public String Qh { get { return _qh; } }
        public String Cn { get { return _cn; } }
        public String P { get { return _p; } }
    }

}
