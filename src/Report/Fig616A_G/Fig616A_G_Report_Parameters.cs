/*
 * Exposes site and wind values from GlobalData._GlobalReportAP as display strings for report
 * parameters. Each getter reads the shared value on every access, so a property reflects
 * GlobalData at the moment it is read. Numbers use N formats, which round and add the current
 * culture's group separators; for example, 1234.5 in N2 gives 1,234.50 under en-US. Some values
 * also get a unit suffix after three spaces.
 */
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig616A_G
{
    class Fig616A_G_Report_Parameters
    {
        public string MeanSeaLevel
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }

        public string AirDensity
        {
            // Four decimals here and five for Constant, where N2 would round small values away.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }

        public string Constant
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public string Category
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public string ImportanceFactor
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public string ExposureCategoryConstant
        {
            // Passes the string form of the exposure category to a lookup on the same global
            // object.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        public string Alpha
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public string Zg
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
        }

        public string BasicWindSpeed
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
        }

        public string MeanRoofHeight
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }

        public string Kh
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public string Topography
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public string Kzth
        {
            // The stored Kzth, which can differ from the value Fig616A_G recomputes at the dome
            // height.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        public string Kd
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        public string qh
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public string UnitLabel
        {
            // Read from _GlobalReport rather than _GlobalReportAP, the same object that supplies
            // UnitPressureValue to the qhDf calculation.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();}
        }
    }
}
