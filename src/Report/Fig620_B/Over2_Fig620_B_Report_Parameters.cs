/*
 * Supplies formatted values and input-derived ratios for a sign-load report, plus two row types
 * for its tables. The parameters class reads GlobalData on each property get, so it keeps no state
 * of its own and reflects the current inputs. String properties return display text with fixed
 * decimals and unit suffixes, while float properties parse the dimension text boxes. The ratio
 * properties are built on those parsed values, so a bad entry in one box surfaces as an exception
 * from any ratio that uses it.
 */
using System;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig620_B
{
    class Fig620_B_Report_Parameters
    {
        
        /// <summary>
        /// Decimal places are fixed per value: N2 for most, N4 for air density and N5 for the
        /// constant.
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


        /// <summary>
        /// Looks up a constant by passing the exposure category's text form to a helper on the same
        /// global object.
        /// </summary>
        public string ExposureCategoryConstant
        {
            get
            {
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

        public string Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
            }

        }

        public string qh
        {
            get
            {
                return GlobalData._GlobalReportAP.Qh.ToString("N2");
            }

        }

        /// <summary>
        /// The pressure and force unit labels come from _GlobalReport, not from _GlobalReportAP
        /// like the values above.
        /// </summary>
        public string UnitLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }


        /// <summary>
        /// Each float property converts its text box on every read with Convert.ToSingle, which
        /// uses the current culture; empty or non-numeric text throws FormatException.
        /// </summary>
        public float Hds
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtHorizontalDimension.Text);
            }

        }

        public float HeightofSign
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtHeightToTop.Text);
            }

        }

        public float Vds
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtVerticalDimension.Text);
            }

        }

        public float epsilon
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtRatioOfSolidArea.Text);
            }

        }

        public float Hdrc
        {
            get
            {
                return Convert.ToSingle(GlobalData.F620_txtHorizontalDimensionReturnCorner.Text);
            }

        }

        /// <summary>
        /// Horizontal over vertical sign dimension; for example, 12 ft by 4 ft gives 3. A zero
        /// vertical dimension gives infinity or NaN from the float division rather than an
        /// exception.
        /// </summary>
        public float ARatio
        {
            get
            {                
                return Hds / Vds;

            }

        }

        /// <summary>
        /// Vertical dimension over height to top; for example, 4 over 20 gives 0.2.
        /// </summary>
        public float CRatio
        {
            get
            {
                return Vds / HeightofSign;

            }

        }

        /// <summary>
        /// Return-corner horizontal dimension over vertical dimension; for example, 6 over 4 gives
        /// 1.5. It shares Vds with ARatio, so a zero there affects both ratios.
        /// </summary>
        public float DRatio
        {
            get
            {
                return Hdrc / Vds;

            }

        }

        public string ForceLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }
        
    }

    /// <summary>
    /// Mutable row with auto-properties, filled by setting members one at a time; every value is
    /// display text.
    /// </summary>
    public class Fig620_B_Case_SubReport_Fields
    {
        public string Case { get; set; }
        public string Kz { get; set; }
        public string K3 { get; set; }
        public string Kzt { get; set; }
        public string Kd { get; set; }
        public string qh { get; set; }
        public string Cf { get; set; }
        public string p { get; set; }
        public string F { get; set; }

    }

    /// <summary>
    /// Read-only counterpart keyed by region instead of case: values are fixed at construction and
    /// exposed only through getters.
    /// </summary>
    public class Fig620_B_Region_SubReport_Fields
    {
        private string _region = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cf = string.Empty;
        private string _p = string.Empty;
        private string _f = string.Empty;

        public Fig620_B_Region_SubReport_Fields(string Region, string Kz, string K3, string Kzt, string Kd, string qh, string Cf, string p, string F)
        {
            this._region = Region;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qh = qh;
            this._cf = Cf;
            this._p = p;
            this._f = F;
        }
        
        public string Region
        {
            get { return _region; }
        }
        
        public string Kz
        {
            get { return _kz; }
        }
        
        public string K3
        {
            get { return _k3; }
        }
        
        public string Kzt
        {
            get { return _kzt; }
        }
        
        public string Kd
        {
            get { return _kd; }
        }
        
        public string qh
        {
            get { return _qh; }
        }
        
        public string Cf
        {
            get { return _cf; }
        }
        
        public string p
        {
            get { return _p; }
        }
        
        public string F
        {
            get { return _f; }
        }
    }
}
