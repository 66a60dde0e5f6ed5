/*
 * Formats the analysis values held in GlobalData._GlobalReportAP as strings for a report's
 * parameters, with units appended, and defines rows of string fields for its coefficient, wind
 * pressure and two parapet tables. Nothing is cached: each property reads global state at the
 * moment the report asks for it. The report must therefore be filled after _GlobalReportAP and the
 * parapet controls hold the values to print.
 */
using System;
using System.Windows;
using WindAnalysis.WAnalysis;
using WindAnalysis.Result;

namespace WindAnalysis.Report.Fig614_D
{
    internal class Fig614_D_Report_Parameters
    {
        public string MeanSeaLevel
        {
            // N2 gives two decimals with group separators in the current culture. Under en-US,
            // 1234.567 becomes "1,234.57   ft", with three spaces before the unit.
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }
        public string AirDensity
        {
            // N4 keeps four decimals; for example, 0.07651 becomes "0.0765   lb/cu ft".
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }
        public string Constant
        {
            // N5 keeps five decimals, so 0.00256 prints as "0.00256".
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
        public string ExposureCategoryConstant
        {
            // The exposure category is passed in its string form, and the lookup's result is
            // returned unchanged.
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
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public string ParapetElevation
        {
            // This property parses the live F614_txtParapetElevation text box instead of the
            // report object, so an empty or non-numeric box throws FormatException. Only one space
            // comes before ft here.
            get { return Convert.ToSingle(GlobalData.F614_txtParapetElevation.Text).ToString("N2") + " ft"; }
        }

        public string HasParapet
        {
            // Convert.ToInt32 on the boxed nullable IsChecked gives 1 for true and 0 for false or
            // null, so the report receives "1" or "0".
            get { return Convert.ToInt32(GlobalData.F614_chkIncludeDesign.IsChecked).ToString(); }
        }
    }

    /// <summary>
    /// Every row field is a string, so numbers must already be formatted when a row is built.
    /// </summary>
    public class Fig614_D_SubReport_ExternalPressureCoefficient_Fields
    {
        public string Zone { get; set; }
        public string Area { get; set; }
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
    }

    public class Fig614_D_SubReport_DesignWindPressure_Fields
    {
        public string Zone { get; set; }
        public string Qh { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string P1Plus { get; set; }
        public string P2Plus { get; set; }
        public string P1Minus { get; set; }
        public string P2Minus { get; set; }
    }

    /// <summary>
    /// This class and ParapetTable2 have identical members, but the two are separate types.
    /// </summary>
    public class Fig614_D_SubReport_ParapetTable1_Fields
    {
        public string Zone { get; set; }
        public string GCp { get; set; }
        public string Kp { get; set; }
        public string Kpt { get; set; }
        public string Qp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }

    public class Fig614_D_SubReport_ParapetTable2_Fields
    {
        public string Zone { get; set; }
        public string GCp { get; set; }
        public string Kp { get; set; }
        public string Kpt { get; set; }
        public string Qp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }
}
