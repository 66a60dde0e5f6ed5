/*
 * Fills the embedded simplified MWFS report with scalar parameters and two tables, then shows it
 * in the viewer passed in. GetReportData gets building and wind values from the parameter class
 * and job details from JobInformation, and sends them as named report parameters. It then binds
 * two load-case lists built by the private helpers. Each helper reads parallel lists from a
 * load-case source object and combines them by index into rows whose numbers are already formatted
 * as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Windows;


namespace WindAnalysis.Report.SimplifiedMWFS
{
    class SimplifiedMWFS : IReport
    {
        /// <summary>
        /// Get SimplifiedMWFS report parameters and data from ViewModel class and set it to the reportviewer
        /// </summary>
        /// <param name="reportViewer"></param>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //for job information
                WindAnalysis.Report.JobInformation.JobInformation ObjGetJobInfo = new WindAnalysis.Report.JobInformation.JobInformation();

                //  step-by-step method and the combined load cases method of MWFS
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.SimplifiedMWFS.SimplifiedMWFS.rdlc";

                //  parameters for the simplified MWFS;
                SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Parameters objGetEnvelopeParameters = new SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Parameters();

                // The unit is appended to the float's own ToString, not to an N2 string, so a
                // height of 30.5 prints as "30.5 ft" with no trailing zero.
                ReportParameter Prm_BuildingHeight = new ReportParameter("buildingHeight", objGetEnvelopeParameters.BuildingHeight.ToString() + " ft");
                ReportParameter Prm_RoofAngle = new ReportParameter("roofAngle", objGetEnvelopeParameters.RoofAngle.ToString() + " deg.");
                // roofAngleForCal carries the same angle as a bare number without the " deg."
                // suffix, whereas roofAngle is display text.
                ReportParameter Prm_RoofAngleForCalc = new ReportParameter("roofAngleForCal", objGetEnvelopeParameters.RoofAngle.ToString());
                ReportParameter Prm_BasicWindSpeed = new ReportParameter("basicWindSpeed", objGetEnvelopeParameters.BasicWindSpeed.ToString() + " mph");
                ReportParameter Prm_Category = new ReportParameter("category", objGetEnvelopeParameters.Category.ToString());
                ReportParameter Prm_ImportanceFactor = new ReportParameter("impFactor", objGetEnvelopeParameters.ImportanceFactor.ToString());
                ReportParameter Prm_ExpCategory = new ReportParameter("expCategory", objGetEnvelopeParameters.ExposureCategory.ToString());
                // Kzt comes back unrounded from the parameter class, so it is the one parameter
                // formatted here with N2; for example, 1.0 becomes "1.00".
                ReportParameter Prm_Kzt = new ReportParameter("kzt", objGetEnvelopeParameters.Kzt.ToString("N2"));
                ReportParameter Prm_CatConstant = new ReportParameter("catConstant", objGetEnvelopeParameters.CategoryConstant.ToString()); 

                ReportParameter Prm_unitLabel = new ReportParameter("unitLabel", objGetEnvelopeParameters.unitLabel.ToString());

                // Calling ToString on a job property that returns null throws
                // NullReferenceException, which is rethrown to the caller.
                ReportParameter _prm_CompanyName = new ReportParameter("companyName", ObjGetJobInfo.CompanyName.ToString());
                ReportParameter _prm_Project = new ReportParameter("project", ObjGetJobInfo.Project.ToString());
                ReportParameter _prm_Subject = new ReportParameter("subject", ObjGetJobInfo.Subject.ToString());
                ReportParameter _prm_Location = new ReportParameter("location", ObjGetJobInfo.Location.ToString());
                ReportParameter _prm_File = new ReportParameter("file", ObjGetJobInfo.File.ToString());
                ReportParameter _prm_Date = new ReportParameter("date", ObjGetJobInfo.Date.ToString());
                ReportParameter _prm_Eng = new ReportParameter("eng", ObjGetJobInfo.Engg.ToString());
                ReportParameter _prm_Equal = new ReportParameter("equalTo", "=");

                ObjGetJobInfo = null;

                // Each name must match a parameter declared in the embedded .rdlc. Values are
                // matched by name, so their order in the array is free.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { Prm_BuildingHeight, Prm_RoofAngle, Prm_BasicWindSpeed, Prm_Category, Prm_ImportanceFactor, Prm_ExpCategory, Prm_Kzt, Prm_CatConstant, Prm_unitLabel, _prm_CompanyName, _prm_Project, _prm_Subject, _prm_Location, _prm_File, _prm_Date, _prm_Eng, _prm_Equal, Prm_RoofAngleForCalc });

                // Clearing first stops data sources from an earlier binding of this viewer from
                // remaining beside the two added below.
                reportViewer.LocalReport.DataSources.Clear();

                // These names must equal the dataset names in the report definition, which reads
                // each row's public properties as its fields.
                ReportDataSource SimplifiedMWFSLC1 = new ReportDataSource("SimplifiedMWFSLC1", GetSimplifiedMWFSLoadCase1_ReportsFields());
                ReportDataSource SimplifiedMWFSLC2 = new ReportDataSource("SimplifiedMWFSLC2", GetSimplifiedMWFSLoadCase2_ReportsFields());

                reportViewer.LocalReport.DataSources.Add(SimplifiedMWFSLC1);
                reportViewer.LocalReport.DataSources.Add(SimplifiedMWFSLC2);

                reportViewer.Visible = true;
                // Refresh reprocesses the local report with the new parameters and data, and
                // RefreshReport redraws the viewer.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get SimplifiedMWFS Load case1 report fields 
        /// </summary>
        /// <returns>Design wind pressure 30 fig 6-2 collection</returns>
        private List<SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields> GetSimplifiedMWFSLoadCase1_ReportsFields()
        {
            try
            {
                SimplifiedMWFS_Report_DesingWindPressureFig6_2LoadCases1 Lists = new SimplifiedMWFS_Report_DesingWindPressureFig6_2LoadCases1();

                List<string> _Locaion = Lists.Location;
                List<float> _ps30 = Lists.Ps30ZoneList;
                List<float> _I = Lists.I;
                List<float> _adjustmentFactor = Lists.AdustmentFactor;

                List<float> _endingPressure = Lists.EndingP;

                List<SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields> _SimplifiedMWFSLoadCase1_ReportFields = new List<SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields>();

                // Rows are indexed by Location, so every other list needs at least as many
                // entries; a shorter one throws ArgumentOutOfRangeException. An empty Location
                // list yields an empty table.
                for (int i = 0; i < _Locaion.Count; i++)
                {
                    // N2 gives two decimals with group separators; for example, 1234.5 becomes
                    // "1,234.50" under an en-US culture.
                    _SimplifiedMWFSLoadCase1_ReportFields.Add(new SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields(_Locaion[i], _ps30[i].ToString("N2"), _I[i].ToString("N2"), _adjustmentFactor[i].ToString("N2"), _endingPressure[i].ToString("N2")));
                }

                return _SimplifiedMWFSLoadCase1_ReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get SimplifiedMWFS Load case2 report fields 
        /// </summary>
        /// <returns>Design wind pressure 30 fig 6-2 collection</returns>
        private List<SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields> GetSimplifiedMWFSLoadCase2_ReportsFields()
        {
            try
            {
                // This follows the same mapping as load case 1, but the lists come from the
                // load-case-2 source object.
                SimplifiedMWFS_Report_DesingWindPressureFig6_2LoadCases2 Lists = new SimplifiedMWFS_Report_DesingWindPressureFig6_2LoadCases2();

                List<string> _Locaion = Lists.Location;
                List<float> _ps30 = Lists.Ps30ZoneList;
                List<float> _I = Lists.I;
                List<float> _adjustmentFactor = Lists.AdustmentFactor;

                List<float> _endingPressure = Lists.EndingP;

                List<SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields> _SimplifiedMWFSLoadCase2_ReportFields = new List<SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields>();

                for (int i = 0; i < _Locaion.Count; i++)
                {
                    _SimplifiedMWFSLoadCase2_ReportFields.Add(new SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields(_Locaion[i], _ps30[i].ToString("N2"), _I[i].ToString("N2"), _adjustmentFactor[i].ToString("N2"), _endingPressure[i].ToString("N2")));
                }

                return _SimplifiedMWFSLoadCase2_ReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
    }
}
