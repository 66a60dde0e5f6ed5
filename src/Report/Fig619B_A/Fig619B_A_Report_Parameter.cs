/*
 * Exposes read-only values for report binding. Each getter reads its value at the moment of access
 * from GlobalData._GlobalReportAP, GlobalData._GlobalReport or the F619A text boxes, so a report
 * shows whatever state those objects hold when it reads them. Numeric values come out through "N"
 * format strings, which round to fixed decimals and add culture group separators; in en-US
 * culture, "N2" turns 1234.567 into "1,234.57". The zone and dimension properties return floats
 * parsed from text instead of formatted strings.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig619B_A
{
    /// <summary>
    /// Parameter source for the figure 619A and 619B report.
    /// </summary>
    class Fig619B_A_Report_Parameter
    {
        public String MeanSeaLevel
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); }
        }

        public String AirDensity
        {
            // Four decimals, where most values use two.
            get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4"); }
        }

        public String Constant
        {
            // Five decimals.
            get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public String Category
        {
            // The category's plain string form, without numeric formatting.
            get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public String ImportanceFactor
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public String ExposureCategory
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public String Alpha
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public String Zg
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2"); }
        }

        public String BasicWindSpeed
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); }
        }

        public String MeanRoofHeight
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); }
        }

        public String Kh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public String Topography
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public String Kzth
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        public String Kd
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        public String qh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public String UnitLabel
        {
            get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        //============report for fig619b and fig619a=============

        public String RoofAngle
        {
            // Raw text box contents, passed through without parsing or reformatting.
            get { return WAnalysis.GlobalData.F619A_txtRoofAngle.Text; }
        }

        public String CategoryConstant
        {
            // Looks up the constant by the string form of the exposure category.
            get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        
        public float fig619Zone1
        {
            // Parses the text box with Convert.ToSingle, so text that is not a number throws
            // FormatException at the moment the report reads it.
            get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt1.Text); }
        }

        public float fig619Zone2
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt2.Text); }
        }

        public float fig619Zone3
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txt3.Text); }
        }

        public float fig619Dimension
        {
            // Parsed in the same way as the zone values, with the same failure on non-numeric
            // text.
            get { return Convert.ToSingle(WAnalysis.GlobalData.F619A_txtDimension.Text); }
        }
    }
}
