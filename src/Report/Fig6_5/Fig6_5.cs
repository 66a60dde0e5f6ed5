/*
 * Builds the one-row data source for the internal pressure coefficient sub-report from the shared
 * report state in GlobalData._GlobalReportAP, turning each numeric value into text before handing
 * it to the row type.
 */
namespace WindAnalysis.Report.Fig6_5
{
    using System;
    using System.Collections.Generic;
    using WindAnalysis.WAnalysis;

    internal class Fig6_5
    {
        public List<Fig6_5_SubReport_InternalPressureCoefficient_Fields> GetFig6_5_SubReport_InternalPressureCoefficient_Fields()
        {
            List<Fig6_5_SubReport_InternalPressureCoefficient_Fields> list = new List<Fig6_5_SubReport_InternalPressureCoefficient_Fields>();
            try
            {
                // Each number is formatted with "N2", so -0.18 becomes "-0.18" and 0.5 becomes
                // "0.50", using the current culture's separators.
                list.Add(new Fig6_5_SubReport_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification, GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"), GlobalData._GlobalReportAP.Ri.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return list;
            }
            catch (Exception)
            {
                // Any exception, such as _GlobalReportAP being null, returns null instead of an
                // empty list, so callers must check for null.
                return null;
            }
        }
    }
}
