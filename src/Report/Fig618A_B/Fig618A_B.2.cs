/*
 * Supplies display strings and row types for a second wind report. Fig618A_B_Report_Parameters
 * formats values from the global analysis objects each time a property is read. The two field
 * classes each hold one preformatted row of clear-flow or obstructed-flow subreport data. Unlike
 * the Fig618A_A parameter class, the getters for lengths, air density and wind speed here append
 * their own units.
 */
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig618A_B
{
    /// <summary>
    /// Each getter reads the globals at call time. Most numbers use N2, AirDensity uses N4 and
    /// Constant uses N5. Sea level, Zg, wind speed, roof height and air density already carry their
    /// units, so callers should not add them again.
    /// </summary>
    internal class Fig618A_B_Report_Parameters
    {
        public string MeanSeaLevel
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }

        public string AirDensity
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }

        public string Constant
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public string Category
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public string ImportanceFactor
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        /// <summary>
        /// Looks up the constant for the current exposure category by passing the category text to
        /// the global helper.
        /// </summary>
        public string ExposureCategoryConstant
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        public string Alpha
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public string Zg
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
        }

        public string BasicWindSpeed
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
        }

        public string MeanRoofHeight
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }

        public string Kh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public string Topography
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public string Kzth
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        public string Kd
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        public string qh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public string UnitLabel
        {
            get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }
    }

    /// <summary>
    /// Immutable clear-flow row: the constructor takes ten strings in a fixed order and the
    /// properties expose them. Qh and P are capitalised, unlike the matching constructor arguments.
    /// </summary>
    public class Fig618A_B_SubReport_ClearFlow_Fields
    {
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _side = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        public Fig618A_B_SubReport_ClearFlow_Fields(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        public string LoadCase { get { return _loadcase; } }
        public string Gamma { get { return _gamma; } }
        public string Side { get { return _side; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string Qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string P { get { return _p; } }
    }
    /// <summary>
    /// Same shape as the clear-flow row, kept as a separate type for obstructed-flow data. A report
    /// field bound to Qh or P needs these exact property names.
    /// </summary>
    public class Fig618A_B_SubReport_ObstructedFlow_Fields
    {
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _side = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        public Fig618A_B_SubReport_ObstructedFlow_Fields(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        public string LoadCase { get { return _loadcase; } }
        public string Gamma { get { return _gamma; } }
        public string Side { get { return _side; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string Qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string P { get { return _p; } }
    }
}
