/*
 * Contract for loading a named result report or image into a viewer.
 */
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Result
{
    internal interface IResultSummary
    {
        void GetResult(string reportName, ReportViewer viewerInstance);
        void GetImage(ReportViewer viewerInstance, string ImageName);
    }
}
