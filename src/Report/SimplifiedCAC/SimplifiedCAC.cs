/*
 * Fills a local RDLC report viewer with the Simplified CAC report. GetReportData points the viewer
 * at an embedded report definition and builds named text parameters from a parameters object that
 * reads global report state and from job information. It then replaces the viewer's data sources
 * with a single source named SimplifiedCAC, whose rows come from GetSimplifiedCAC_ReportFields.
 * That helper turns the parallel lists of the figure 6-3 report object into string-only row
 * objects and formats the numbers to two decimals. Parameters are set before the data source is
 * attached and the viewer refreshed, and every value is read from global state at the moment of
 * the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Windows;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.SimplifiedCAC
{
    /// <summary>
    /// Simplified CAC Report derive from IReport Interface
    /// </summary>
    class SimplifiedCAC : IReport
    {
        /// <summary>
        /// Loads the Simplified CAC report with its parameters and data into the given report viewer
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The string is a manifest resource name, so it must match the namespace-qualified
                // name of the embedded .rdlc exactly.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.SimplifiedCAC.SimplifiedCAC.rdlc";
                // Each property of this object reads global report state when accessed, so the
                // report shows whatever the analysis has stored when this method runs.
                SimplifiedCAC_Report_ComponenetCladdingFig6_3_Parameters parameters = new SimplifiedCAC_Report_ComponenetCladdingFig6_3_Parameters();
                // Parameter names must match those declared in the report definition; the unit
                // suffix is appended as text, so the report receives a display string, e.g. a
                // height of 30.5 becomes "30.5 ft".
                ReportParameter parBuildingHeight = new ReportParameter("buildingHeight", parameters.BuildingHeight.ToString() + " ft");
                ReportParameter parRoofAngle = new ReportParameter("roofAngle", parameters.RoofAngle.ToString() + " deg.");
                ReportParameter parBasicWindSpeed = new ReportParameter("basicWindSpeed", parameters.BasicWindSpeed.ToString() + " mph");
                // The same wind speed as basicWindSpeed but with no unit suffix, so the report
                // gets a bare number, e.g. "115" rather than "115 mph".
                ReportParameter parCalbasicWindSpeed = new ReportParameter("calbasicWindSpeed", parameters.BasicWindSpeed.ToString());
                ReportParameter parCategory = new ReportParameter("category", parameters.Category.ToString());
                ReportParameter parImpFactor = new ReportParameter("impFactor", parameters.ImportanceFactor.ToString());

                ReportParameter parExpCategory = new ReportParameter("expCategory", parameters.ExposureCategory.ToString());
                // N2 formats to two decimals with culture group separators; the property has
                // already rounded to two places, so here it mainly adds trailing zeros, e.g. 1
                // becomes "1.00".
                ReportParameter parKzt = new ReportParameter("kzt", parameters.Kzt.ToString("N2"));
                ReportParameter parKz = new ReportParameter("kz", parameters.Kz.ToString("N2"));
                ReportParameter parKd = new ReportParameter("kd", parameters.Kd.ToString("N2"));
                ReportParameter parG = new ReportParameter("g", parameters.G.ToString("N2"));
                ReportParameter parCatConstant = new ReportParameter("catConstant", parameters.CategoryConstant.ToString());

                ReportParameter parUnitLabel = new ReportParameter("unitLabel", parameters.UnitLabel.ToString());

                // Header fields come from a fresh JobInformation instance, and each is converted
                // with ToString, so a null field would throw here rather than print blank.
                JobInformation.JobInformation jobInformation = new JobInformation.JobInformation();

                ReportParameter parCompany = new ReportParameter("companyName", jobInformation.CompanyName.ToString());
                ReportParameter parProject = new ReportParameter("project", jobInformation.Project.ToString());
                ReportParameter parSubject = new ReportParameter("subject", jobInformation.Subject.ToString());
                ReportParameter parLocation = new ReportParameter("location", jobInformation.Location.ToString());
                ReportParameter parFile = new ReportParameter("file", jobInformation.File.ToString());
                ReportParameter parDate = new ReportParameter("date", jobInformation.Date.ToString());
                ReportParameter parEng = new ReportParameter("eng", jobInformation.Engg.ToString());

                // The equals sign is passed as a parameter so the report can show it as literal
                // text.
                ReportParameter parEqualTo = new ReportParameter("equalTo", "=");

                jobInformation = null;

                // All parameters are set in one call; the report matches them by name, so their
                // order in the array does not matter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { parBuildingHeight,
                                                                               parRoofAngle,
                                                                               parBasicWindSpeed,
                                                                               parCategory,
                                                                               parImpFactor,                                                                                
                                                                               parExpCategory,
                                                                               parKzt,
                                                                               parKz,
                                                                               parKd,
                                                                               parG,
                                                                               parCatConstant,                                                                                
                                                                               parUnitLabel,
                                                                               parCompany,
                                                                               parProject,
                                                                               parSubject,
                                                                               parLocation,
                                                                               parFile,
                                                                               parDate,
                                                                               parEng,
                                                                               parEqualTo,
                                                                               parCalbasicWindSpeed
                                                                             });

                // Clearing first means a viewer that already showed a report does not keep old
                // sources; without it, a second call would add another SimplifiedCAC source beside
                // the first.
                reportViewer.LocalReport.DataSources.Clear();

                // The source name must match the dataset name in the report definition, which
                // reads the public properties of each row object.
                ReportDataSource parReportDataSource = new ReportDataSource("SimplifiedCAC",
                                                                            GetSimplifiedCAC_ReportFields());

                reportViewer.LocalReport.DataSources.Add(parReportDataSource);
                // Refreshing makes the viewer process the report with the parameters and data just
                // set.
                reportViewer.RefreshReport();
            }
            catch (ReportViewerException ReportViewerExecption)
            {
                // Errors from the report viewer, and any other exceptions, go on to the caller;
                // nothing is cleaned up or replaced here.
                throw ReportViewerExecption;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Function returns a collection of <c>SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields</c>
        /// </summary>
        /// <returns>List<SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields> SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields[] </returns>
        private List<SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields> GetSimplifiedCAC_ReportFields()
        {
            try
            {
                // The list properties of this report object act as parallel columns: entry i of
                // every list belongs to the same table row.
                SimplifiedCAC_Report_ComponenetCladdingFig6_3 simplifiedCAC_Report = new SimplifiedCAC_Report_ComponenetCladdingFig6_3();

                List<string> location = simplifiedCAC_Report.Location;
                List<string> zone = simplifiedCAC_Report.Zone;
                List<string> windArea = simplifiedCAC_Report.WindArea;
                List<float> pNetPlus = simplifiedCAC_Report.PNet30Plus;
                List<float> pNetMinus = simplifiedCAC_Report.PNet30Minus;
                List<float> adustmentFactor = simplifiedCAC_Report.AdustmentFactor;
                List<float> iList = simplifiedCAC_Report.I;
                List<float> endingPPlus = simplifiedCAC_Report.EndingPPlus;
                List<float> endingPMinus = simplifiedCAC_Report.EndingPMinus;

                List<SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields> retList = new List<SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields>();
                string sOverhang = string.Empty;
                // The speed is parsed from the wind speed text box and not from the parameters
                // object, so non-numeric text throws FormatException; for example, 85 gives
                // "Overhang*" and 90 gives "Overhang".
                if (Convert.ToSingle(GlobalData.SP_WD_txtWndSpeed.Text) < 90)
                    sOverhang = "Overhang*";
                else
                    sOverhang = "Overhang";
                // The location list sets the row count, so each of the other lists must have at
                // least as many entries, or indexing throws ArgumentOutOfRangeException.
                for (int i = 0; i < location.Count; i++)
                {
                    // The row at index 5 is labelled with the overhang text chosen above instead
                    // of its own location entry.
                    if (i == 5)
                    {
                        // A positive pressure of zero prints as "-", while the negative pressures
                        // always print as numbers, even when zero.
                        retList.Add(new SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields(sOverhang,
                            zone[i],
                            windArea[i],
                            (pNetPlus[i] != 0) ? pNetPlus[i].ToString("N2") : "-",
                            pNetMinus[i].ToString("N2"),
                            adustmentFactor[i].ToString("N2"),
                            iList[i].ToString("N2"),
                            (endingPPlus[i] != 0) ? endingPPlus[i].ToString("N2") : "-",
                            endingPMinus[i].ToString("N2")));
                    }
                    else
                    {
                        // Every other row keeps its own location text and formats its value
                        // columns the same way as the row at index 5.
                        retList.Add(new SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields(location[i],
                            zone[i],
                            windArea[i],
                            (pNetPlus[i] != 0) ? pNetPlus[i].ToString("N2") : "-",
                            pNetMinus[i].ToString("N2"),
                            adustmentFactor[i].ToString("N2"),
                            iList[i].ToString("N2"),
                            (endingPPlus[i] != 0) ? endingPPlus[i].ToString("N2") : "-",
                            endingPMinus[i].ToString("N2")));
                    }
                    
                }
                

                // There is one row per location entry, so an empty location list gives the report
                // no detail rows.
                return retList;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }


    }
}
