/*
 * Supplies the data a Report Viewer report reads: one class turns shared global state and two form
 * controls into formatted header strings, and the other classes are flat rows whose string
 * properties fill the subreport tables. Nothing is cached; each getter reads and formats its value
 * when the report asks for it, so the global objects and controls must be filled before the report
 * renders. The "N" formats follow the current culture, with group separators, and units are added
 * after three spaces.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.Windows;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig30_6_1
{
    /// <summary>
    /// Getters read GlobalData._GlobalReportAP, GlobalData._GlobalReport and the form controls on
    /// every access, so a value changed after rendering shows only on the next render.
    /// </summary>
    class Fig30_6_1_Report_Parameters
    {
        public String MeanSeaLevel
        {
            // "N2" gives two decimals with separators, so 1234.5 becomes "1,234.50   ft" under an
            // en-US culture.
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") +"   ft"; }
        }
        public String AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }
        public String Constant
        {
            // Formatted with five decimals, unlike most values here, which use two.
            get{ return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }
        public String Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }
        public String ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }
        public String ExposureCategoryConstant
        {
            // The exposure category is passed as its string form, and the lookup's returned string
            // is shown unchanged.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        public String Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }
        public String Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
        }
        public String BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
        }
        public String MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }
        public String Kh
        {
            // Kh is not stored but computed each time by evaluating KzatZ_Chapt30 at the mean roof
            // height.
            get { return GlobalData.KzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); }
        }
        public String Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }
        public String Kd
        {
            get { return GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }
        public String UnitLabel
        {
            get {return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }
        public String ParapetElevation
        {
            // Parses the text box on every read, so an empty or non-numeric entry throws
            // FormatException while the report is reading parameters.
            get { return Convert.ToSingle(GlobalData.F30_6_1_txtParapetElevation.Text).ToString("N2") + " ft"; }
        }
        public String HasParapet//0-No Parapet (Integer)
        {
            // The check state becomes "1" when checked and "0" when unchecked.
            get { return Convert.ToInt32(GlobalData.F30_6_1_chkIncludeDesignWind.IsChecked).ToString(); }
        }

    }

    /// <summary>
    /// One instance per table row; every value is a preformatted string, and the property names are
    /// the field names the report binds to, so renaming one breaks that binding.
    /// </summary>
    public class Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
    {
        public String Zone { get; set; }
        public String Area { get; set; }
        public String Angle { get; set; }
        public String GCpPlus { get; set; }
        public String GCpMinus { get; set; }
    }

    /// <summary>
    /// Matches the second design-pressure row type except that it carries GCpMinus where that type
    /// carries GCpPlus.
    /// </summary>
    public class Fig30_6_1_SubReport_DesignWindPressure1_Fields
    {
        public String Zone { get; set; }
        public String Q_qh { get; set; }
        public String QiPlus_qh { get; set; }
        public String QiMinus_qh { get; set; }
        public String GCpMinus { get; set; }
        public String GCpiPlus { get; set; }
        public String GCpiMinus { get; set; }
        public String PPlus { get; set; }
        public String PMinus { get; set; }
    }
    public class Fig30_6_1_SubReport_DesignWindPressure2_Fields
    {
        public String Zone { get; set; }
        public String Q_qh { get; set; }
        public String QiPlus_qh { get; set; }
        public String QiMinus_qh { get; set; }
        public String GCpPlus { get; set; }
        public String GCpiPlus { get; set; }
        public String GCpiMinus { get; set; }
        public String PPlus { get; set; }
        public String PMinus { get; set; }
    }

    /// <summary>
    /// ParapetTable1 and ParapetTable2 rows have identical properties but stay separate types, each
    /// feeding its own table.
    /// </summary>
    public class Fig30_6_1_SubReport_ParapetTable1_Fields
    {
        public String Zone { get; set; }
        public String GCp { get; set; }
        public String Kp { get; set; }
        public String Kpt { get; set; }
        public String Qp { get; set; }
        public String GCpiPlus { get; set; }
        public String GCpiMinus { get; set; }
        public String PPlus { get; set; }
        public String PMinus { get; set; }
    }
    public class Fig30_6_1_SubReport_ParapetTable2_Fields
    {
        public String Zone { get; set; }
        public String GCp { get; set; }
        public String Kp { get; set; }
        public String Kpt { get; set; }
        public String Qp { get; set; }
        public String GCpiPlus { get; set; }
        public String GCpiMinus { get; set; }
        public String PPlus { get; set; }
        public String PMinus { get; set; }
    }

    /// <summary>
    /// One row per height; it differs from the second windward row type only in carrying GCpPlus4
    /// where that type carries GCpPlus5.
    /// </summary>
    public class Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields
    {
        public String Heights { get; set; }
        public String Kz { get; set; }
        public String Kzt { get; set; }
        public String Kd { get; set; }
        public String Q_qz { get; set; }
        public String QiPlus_qh { get; set; }
        public String QiMinus_qh { get; set; }
        public String GCpPlus4 { get; set; }
        public String GCpiPlus { get; set; }
        public String GCpiMinus { get; set; }
        public String PPlus { get; set; }
        public String PMinus { get; set; }
    }

    public class Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields
    {
        public String Heights { get; set; }
        public String Kz { get; set; }
        public String Kzt { get; set; }
        public String Kd { get; set; }
        public String Q_qz { get; set; }
        public String QiPlus_qh { get; set; }
        public String QiMinus_qh { get; set; }
        public String GCpPlus5 { get; set; }
        public String GCpiPlus { get; set; }
        public String GCpiMinus { get; set; }
        public String PPlus { get; set; }
        public String PMinus { get; set; }
    }
}
