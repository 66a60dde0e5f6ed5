/*
 * Exposes the Fig619B_B report inputs as ready-to-display strings, read fresh from the global
 * report data on each property access. It also supplies roof angle, dimension and zone areas as
 * floats parsed from the Fig619A text boxes. The two field classes are immutable rows of eight
 * strings, one for clear-flow and one for obstructed-flow tables. Their read-only properties
 * return the constructor values unchanged.
 */
using System;

namespace WindAnalysis.Report.Fig619B_B
{
    /// <summary>
    /// Nothing is cached: every getter re-reads global data, so results follow any change to the
    /// globals.
    /// </summary>
    class Fig619B_B_Report_Parameters
    {
        /// <summary>
        /// Formatted with N2 and a unit suffix, so 12.5 gives "12.50   ft".
        /// </summary>
        public string MeanSeaLevel { get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; } }

        /// <summary>
        /// Air density uses four decimals and Constant uses five, so 0.00256 shows as 0.00256
        /// rather than rounding to 0.00.
        /// </summary>
        public string AirDensity { get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; } }
        public string Constant { get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); } }
        public string Category { get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); } }
        public string ImportanceFactor { get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); } }
        public string ExposureCategory { get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); } }
        /// <summary>
        /// Looks up the constant by the exposure category's string form.
        /// </summary>
        public string ExposureCategoryConstant { get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public string Alpha { get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); } }
        public string Zg { get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; } }
        public string BasicWindSpeed { get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; } }

        public string MeanRoofHeight { get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; } }
        public string Kh { get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); } }
        public string Topography { get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); } }
        public string Kzth { get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); } }
        public string Kd { get { return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); } }
        public string qh { get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); } }
        /// <summary>
        /// Reads the unit label from _GlobalReport, not _GlobalReportAP like the other properties.
        /// </summary>
        public string UnitLabel { get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); } }


        /// <summary>
        /// Parsed on each access. Convert.ToSingle throws FormatException on empty or non-numeric
        /// text.
        /// </summary>
        public float RoofAngle { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txtRoofAngle.Text); } }
        public float Dimension_a { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txtDimension.Text); } }
         
        /// <summary>
        /// Zone areas come from the Fig619A text boxes, parsed the same way as the roof angle.
        /// </summary>
        public float Zone1Area { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt1.Text); } }
        public float Zone2Area { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt2.Text); } }
        public float Zone3Area { get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt3.Text); } }

    }

    /// <summary>
    /// Holds one clear-flow table row. Values are stored as given and cannot change after
    /// construction.
    /// </summary>
    public class Fig619B_B_SubReport_ClearFlow_Fields
    {
        #region Private Fields
        string _zone = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;
        #endregion

        #region Public Properties
        /// <summary>
        /// Parameters are positional strings in the order Zone, Kz, K3, Kzt, Kd, qh, Cn, p, so
        /// swapping two arguments still compiles.
        /// </summary>
        public Fig619B_B_SubReport_ClearFlow_Fields(
            string Zone,
            string Kz,
            string K3,
            string Kzt,
            string Kd,
            string qh,
            string Cn,
            string p)
        {
            this._zone = Zone;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qh = qh;
            this._cn = Cn;
            this._p = p;
        }
        public string Zone { get { return _zone; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }

        #endregion
    }

    /// <summary>
    /// Same eight string columns as the clear-flow row class, kept as a separate type for the
    /// obstructed-flow table.
    /// </summary>
    public class Fig619B_B_SubReport_ObstructedFlow_Fields
    {
        #region Private Fields
        string _zone = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;
        #endregion

        #region Public Properties
        /// <summary>
        /// Same parameter order as the clear-flow constructor, so callers can build both row types
        /// from identical argument lists.
        /// </summary>
        public Fig619B_B_SubReport_ObstructedFlow_Fields(
            string Zone,
            string Kz,
            string K3,
            string Kzt,
            string Kd,
            string qh,
            string Cn,
            string p)
        {
            this._zone = Zone;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qh = qh;
            this._cn = Cn;
            this._p = p;
        }
        public string Zone { get { return _zone; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }
        #endregion
    }
}
