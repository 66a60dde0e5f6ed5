using System;

namespace WindAnalysis.Report.Fig615_D
{
    /// <summary>
    /// Read-only report parameters for the Fig 6-15 D report. Every property reads the shared
    /// _GlobalReportAP state at the moment it is called, so values reflect whatever analysis ran
    /// last, not a snapshot.
    /// </summary>
    class Fig615_D_Report_Parameters
    {

        /// <summary>
        /// Get meanseal level value
        /// </summary>
        public string MeanSeaLevel
        {
            get
            {
                // N2 uses the current culture, so a value of 1234.5 prints as "1,234.50   ft" with
                // group separators; the three spaces before the unit are part of the printed text.
                return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        /// <summary>
        /// Get air density value
        /// </summary>
        public string AirDensity
        {
            get
            {
                // Four decimals keep small densities readable, e.g. 0.0765 prints as "0.0765
                // lb/cu ft" instead of rounding to 0.08.
                return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        /// <summary>
        /// Get constant value
        /// </summary>
        public string Constant
        {
            get
            {
                // Five decimals are kept because the constant is small; with N2 a value like
                // 0.00256 would print as 0.00.
                return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        /// <summary>
        /// Get Building Category Value
        /// </summary>
        public string Category
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        /// <summary>
        /// Get Importance factor value
        /// </summary>
        public string ImportanceFactor
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }

        /// <summary>
        /// Get Exposure category value
        /// </summary>
        public string ExposureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        /// <summary>
        /// Get Exposure category constant
        /// </summary>
        public string ExposureCategoryConstant
        {
            get
            {
                // The exposure category is passed as its string form, so the lookup depends on the
                // enum member name matching what GetExposureCategoryConstant expects.
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        /// <summary>
        /// Get Alpha Value
        /// </summary>
        public string Alpha
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        /// <summary>
        /// Get Zg value
        /// </summary>
        public string Zg
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }

        /// <summary>
        /// Get Basic Wind Speed Value
        /// </summary>
        public string BasicWindSpeed
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }

        /// <summary>
        /// Get Mean Roof Height value
        /// </summary>
        public string MeanRoofHeight
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }

        /// <summary>
        /// Get Kh vlaue
        /// </summary>
        public string Kh
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }

        /// <summary>
        /// Get Topography Type
        /// </summary>
        public string Topography
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        /// <summary>
        /// Get Kzt value
        /// </summary>
        public string Kzth
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        /// <summary>
        /// Get Kd value
        /// </summary>
        public string Kd
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        /// <summary>
        /// Get qh value
        /// </summary>
        public string qh
        {
            get
            {
                // Unlike most neighbouring values, qh carries no unit suffix here; the report
                // takes its unit from UnitLabel.
                return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }

        /// <summary>
        /// Get unit label
        /// </summary>
        public string UnitLabel
        {
            get
            {
                // Reads _GlobalReport, not _GlobalReportAP, so the label follows the general
                // report settings rather than this analysis.
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        /// <summary>
        /// Parapet Elevation
        /// </summary>
        public string ParapetElevation
        {
            get
            {
                // Parses the live text box on every read; empty or non-numeric text makes
                // Convert.ToSingle throw a FormatException while the report is being built. Only
                // one space precedes "ft", unlike the other height values.
                return Convert.ToSingle(WAnalysis.GlobalData.F615_txtParapetElevation.Text).ToString("N2") + " ft";
            }
        }

        /// <summary>
        /// Has parapet
        /// </summary>
        public string HasParapet
        {
            get
            {
                // IsChecked is a nullable bool; true gives "1", and false or null gives "0", since
                // Convert.ToInt32 maps a null object to zero.
                return Convert.ToInt32(WAnalysis.GlobalData.F615_chkIncludeDesign.IsChecked).ToString();
            }
        }
    }

    /// <summary>
    /// Fig 615 D Sub Report-1 "External Pressure Coefficients (GCp)"
    /// </summary>
    public class Fig615_D_SubReport_ExternalPressureCoefficient_Fields
    {
        /// <summary>
        /// Zone - Get/Set
        /// </summary>
        public string Zone { get; set; }

        /// <summary>
        /// Area - Get/Set
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// Angle - Get/Set
        /// </summary>
        public string Angle { get; set; }

        /// <summary>
        /// GCp+ - Get/Set
        /// </summary>
        public string GCpPlus { get; set; }

        /// <summary>
        /// GCp- - Get/Set
        /// </summary>
        public string GCpMinus { get; set; }
    }

    /// <summary>
    /// Fig 615 D Sub Report-2 "Design Wind Pressures, Ps"
    /// </summary>
    public class Fig615_D_SubReport_DesignWindPressure_Fields
    {
        /// <summary>
        /// Zone - Get/Set
        /// </summary>
        public string Zone { get; set; }

        /// <summary>
        /// qh - Get/Set
        /// </summary>
        public string Qh { get; set; }

        /// <summary>
        /// GCp+ - Get/Set
        /// </summary>
        public string GCpPlus { get; set; }

        /// <summary>
        /// GCp- - Get/Set
        /// </summary>
        public string GCpMinus { get; set; }

        /// <summary>
        /// GCpi+ - Get/Set
        /// </summary>
        public string GCpiPlus { get; set; }

        /// <summary>
        /// GCpi- - Get/Set
        /// </summary>
        public string GCpiMinus { get; set; }

        /// <summary>
        /// P1+ - Get/Set
        /// </summary>
        public string P1Plus { get; set; }

        /// <summary>
        /// P2+ - Get/Set
        /// </summary>
        public string P2Plus { get; set; }

        /// <summary>
        /// P1- - Get/Set
        /// </summary>
        public string P1Minus { get; set; }

        /// <summary>
        /// P2- - Get/Set
        /// </summary>
        public string P2Minus { get; set; }
    }

    /// <summary>
    /// Fig 615 D Sub Report-3 "Design Wind Pressures, Ps for parapet Table-1"
    /// </summary>
    public class Fig615_D_SubReport_ParapetTable1_Fields
    {
        /// <summary>
        /// Zone - Get/Set
        /// </summary>
        public string Zone { get; set; }

        /// <summary>
        /// GCp - Get/Set
        /// </summary>
        public string GCp { get; set; }

        /// <summary>
        /// Kp - Get/Set
        /// </summary>
        public string Kp { get; set; }

        /// <summary>
        /// Kpt - Get/Set
        /// </summary>
        public string Kpt { get; set; }

        /// <summary>
        /// qp - Get/Set
        /// </summary>
        public string Qp { get; set; }

        /// <summary>
        /// GCpi+ - Get/Set
        /// </summary>
        public string GCpiPlus { get; set; }

        /// <summary>
        /// GCpi- - Get/Set
        /// </summary>
        public string GCpiMinus { get; set; }

        /// <summary>
        /// P+ - Get/Set
        /// </summary>
        public string PPlus { get; set; }

        /// <summary>
        /// P- - Get/Set
        /// </summary>
        public string PMinus { get; set; }
    }

    /// <summary>
    /// Fig 615 D Sub Report-2 "Design Wind Pressures, Ps for parapet Table-2"
    /// </summary>
    public class Fig615_D_SubReport_ParapetTable2_Fields
    {
        /// <summary>
        /// Zone - Get/Set
        /// </summary>
        public string Zone { get; set; }

        /// <summary>
        /// GCp - Get/Set
        /// </summary>
        public string GCp { get; set; }

        /// <summary>
        /// Kp - Get/Set
        /// </summary>
        public string Kp { get; set; }

        /// <summary>
        /// Kpt - Get/Set
        /// </summary>
        public string Kpt { get; set; }

        /// <summary>
        /// q_p - Get/Set
        /// </summary>
        public string Qp { get; set; }

        /// <summary>
        /// GCpi+ - Get/Set
        /// </summary>
        public string GCpiPlus { get; set; }

        /// <summary>
        /// GCpi- - Get/Set
        /// </summary>
        public string GCpiMinus { get; set; }

        /// <summary>
        /// P+ - Get/Set
        /// </summary>
        public string PPlus { get; set; }

        /// <summary>
        /// P- - Get/Set
        /// </summary>
        public string PMinus { get; set; }
    }
}
