/*
 * Supplies report data as read-only properties. Fig619C_A_Report_Parameter reads shared analysis
 * data and form text on every property access. It returns most numbers as formatted strings and
 * the zone and dimension values as parsed floats. Fig619C_A_ClearFlow and Fig619C_A_ObstructedFlow
 * are immutable rows of eight strings with the same shape, filled only through their constructors.
 */
using System;
using WindAnalysis.WAnalysis;
using System.Windows;

namespace WindAnalysis.Report.Fig619C_A
{
    /// <summary>
    /// Nothing is cached: each getter reads GlobalData when it is called, so its value reflects
    /// what the shared objects and text boxes hold at that moment.
    /// </summary>
    internal class Fig619C_A_Report_Parameter
    {
        public string MeanSeaLevel
        {
            // The N format specifiers fix the number of decimals and use the current culture's
            // separators; for example, 1234.5 with N2 gives "1,234.50" under an en-US culture.
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); }
        }
        public string AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4"); }
        }
        public string Constant
        {
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }
        public string Category
        {
            // Category, ExposureCategory and Topography are converted with ToString and no format
            // string.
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
        public string Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }
        public string Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2"); }
        }
        public string BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); }
        }
        public string MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); }
        }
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
        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }
        public string UnitLabel
        {
            // Unlike the other values, the unit label comes from _GlobalReport rather than
            // _GlobalReportAP.
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }
        public string RoofAngle
        {
            // Returned as the raw text of the roof-angle box, with no parsing or formatting.
            get { return GlobalData.F619A_txtRoofAngle.Text; }
        }
        public string CategoryConstant
        {
            // Passes the exposure category's string form to GetExposureCategoryConstant and
            // returns its result.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        public float fig619Zone1
        {
            // Parsed from the box text on every read, following the current culture; text that is
            // not a number makes Convert.ToSingle throw when the property is read.
            get { return Convert.ToSingle(GlobalData.F619A_txt1.Text); }
        }
        public float fig619Zone2
        {
            get { return Convert.ToSingle(GlobalData.F619A_txt2.Text); }
        }
        public float fig619Zone3
        {
            get { return Convert.ToSingle(GlobalData.F619A_txt3.Text); }
        }
        public float fig619Dimension
        {
            get { return Convert.ToSingle(GlobalData.F619A_txtDimension.Text); }
        }
    }


    /// <summary>
    /// Holds one row of strings in display form. Callers must keep the constructor order Zone, Kz,
    /// K3, Kzt, Kd, qh, Cn, p; since every parameter is a string, a swapped argument still
    /// compiles.
    /// </summary>
    internal class Fig619C_A_ClearFlow
    {
        /// <summary>
        /// Initialised to empty, but the constructor overwrites each field with its argument, so a
        /// null argument gives a null property.
        /// </summary>
        private string _zone = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        public Fig619C_A_ClearFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _zone = Zone;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        public string Zone
        {
            get
            {
                return _zone;
            }
        }
        public string Kz
        {
            get
            {
                return _kz;
            }
        }
        public string K3
        {
            get
            {
                return _k3;
            }
        }
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }
        public string Kd
        {
            get
            {
                return _kd;
            }
        }
        public string qh
        {
            get
            {
                return _qh;
            }
        }
        public string Cn
        {
            get
            {
                return _cn;
            }
        }
        public string p
        {
            get
            {
                return _p;
            }
        }
    }

    /// <summary>
    /// A separate type with the same eight string values and constructor order as
    /// Fig619C_A_ClearFlow; the two types share no code.
    /// </summary>
    internal class Fig619C_A_ObstructedFlow
    {
        private string _zone = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// Stores each argument unchanged, with no validation or formatting, so each property
        /// returns exactly what was passed.
        /// </summary>
        public Fig619C_A_ObstructedFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _zone = Zone;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }
        public string Zone
        {
            get
            {
                return _zone;
            }
        }
        public string Kz
        {
            get
            {
                return _kz;
            }
        }
        public string K3
        {
            get
            {
                return _k3;
            }
        }
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }
        public string Kd
        {
            get
            {
                return _kd;
            }
        }
        public string qh
        {
            get
            {
                return _qh;
            }
        }
        public string Cn
        {
            get
            {
                return _cn;
            }
        }
        public string p
        {
            get
            {
                return _p;
            }
        }
    }

}
