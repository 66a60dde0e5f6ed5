/*
 * Finds and runs a report class by name, and passes figure images on to FigImage. GetResult looks
 * the name up among the EnumReportClasses names, ignoring case, and builds the type name as
 * WindAnalysis.Report.Name.Name, so a report's namespace and class must share that name; Fig618B_A
 * resolves to WindAnalysis.Report.Fig618B_A.Fig618B_A. The class is created with its parameterless
 * constructor and must implement IReport. ErrorCustomException passes through to the caller, while
 * every other failure is wrapped in an Exception with the message "Error in report loading".
 */
using System;
using System.Reflection;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report;
using WindAnalysis.Report.FigImage;
using WindAnalysis.ExceptionHandler;

namespace WindAnalysis.Result
{
    public class ResultSummary: IResultSummary
    {
        string repDirHelperLocation = "WindAnalysis.Report.";

        public ResultSummary()
        {
        }

        public void GetResult(String reportName, ReportViewer reportViewer)
        {
            try
            {
                string[] Names = Enum.GetNames(typeof(EnumReportClasses));

                // A name that is not in the enum matches nothing, and the method returns without
                // loading any report.
                for (int i = 0; i < Names.Length; i++)
                {
                    if (Names[i].Equals(reportName, StringComparison.OrdinalIgnoreCase))
                    {
                        Assembly assembly = Assembly.GetExecutingAssembly();
                        // Get the Type for the class

                        Type ReportClass = assembly.GetType(repDirHelperLocation + Names[i].Trim() + "." + Names[i].Trim());

                        // A name that is in the enum but has no class at that path gets the
                        // not-ready message.
                        if (ReportClass == null)
                        {
                            throw new ErrorCustomException("The selected combination report is not ready");
                        }
                        else
                        {
                            // A class that does not implement IReport throws InvalidCastException
                            // here, which the general catch wraps.
                            IReport _objReport = (IReport)Activator.CreateInstance(ReportClass);
                            _objReport.GetReportData(reportViewer);
                            break;
                        }
                    }
                }
            }
            catch (ErrorCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in report loading ", ex);
            }
        }


        /// <summary>
        /// Uses the same exception handling as GetResult and leaves the image work to FigImage.
        /// </summary>
        public void GetImage(ReportViewer reportViewer, String ImageName)
        {
            try
            {
                IImage _image = new FigImage();
                _image.GetReportImage(reportViewer, ImageName);
            }
            catch (ErrorCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in report loading ", ex);
            }
        }
    }
}
