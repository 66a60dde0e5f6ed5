/*
 * Contracts for filling a ReportViewer with report data or with a named image.
 */
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report
{
    internal interface IReport
    {
        void GetReportData(ReportViewer reportViewer);
    }
    internal interface IImage
    {
        void GetReportImage(ReportViewer reportViewer, string ImageName);
    }
}
