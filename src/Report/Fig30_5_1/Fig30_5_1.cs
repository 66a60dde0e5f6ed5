/*
 * Fills a ReportViewer with the Fig30_5_1 local report. It picks the embedded RDLC definition,
 * then builds named report parameters from three sources: the building/wind values in
 * Fig30_5_1_Report_ComponenetCladding_Parameters, job information and topography sub-report
 * values. It then binds one data source of table rows made from the parallel lists of
 * Fig30_5_1_Report_ComponenetCladding. The order is fixed: set the definition, set parameters,
 * replace the data sources, then refresh.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig30_5_1
{
    /// <summary>
    /// Class to generate Fig30_5_1 report
    /// </summary>
    internal class Fig30_5_1 : IReport
    {
        /// <summary>
        /// Method to generate Fig30_5_1 report
        /// </summary>
        /// <param name="reportViewer">Object of ReportViewer</param>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The definition must be selected before SetParameters, because the parameter
                // names are checked against this RDLC.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_5_1.Fig30_5_1.rdlc";

                Fig30_5_1_Report_ComponenetCladding_Parameters para = new Fig30_5_1_Report_ComponenetCladding_Parameters();

                // Display parameters carry a unit suffix, so a height of 30 becomes "30 ft".
                ReportParameter param1 = new ReportParameter("buildingHeight", para.BuildingHeight.ToString()+ " ft");
                ReportParameter param2 = new ReportParameter("roofAngle", para.RoofAngle.ToString() + " deg.");
                ReportParameter param3 = new ReportParameter("basicWindSpeed", para.BasicWindSpeed.ToString()+ " mph");
                // Same wind speed as basicWindSpeed but without the " mph" suffix, so the report
                // receives a bare number.
                ReportParameter param4 = new ReportParameter("calbasicWindSpeed", para.BasicWindSpeed.ToString());

                ReportParameter param5 = new ReportParameter("category", para.Category.ToString());
                ReportParameter param6 = new ReportParameter("expCategory", para.ExposureCategory.ToString());
                // N2 gives two decimals in the current culture, so a Kzt of 1 is shown as "1.00".
                ReportParameter param7 = new ReportParameter("kzt", para.Kzt.ToString("N2"));
                // Topography is read straight from the global report data rather than through the
                // parameters object.
                ReportParameter param9 = new ReportParameter("topography", GlobalData._GlobalReportAP.Topography.ToString());
                ReportParameter param10 = new ReportParameter("catConstant", para.CategoryConstant.ToString());
                ReportParameter param11 = new ReportParameter("unitLabel", para.UnitLabel.ToString());

                JobInformation.JobInformation jInfo = new JobInformation.JobInformation();
                ReportParameter param12 = new ReportParameter("companyName", jInfo.CompanyName.ToString());
                ReportParameter param13 = new ReportParameter("project", jInfo.Project.ToString());
                ReportParameter param14 = new ReportParameter("subject", jInfo.Subject.ToString());
                ReportParameter param15 = new ReportParameter("location", jInfo.Location.ToString());
                ReportParameter param16 = new ReportParameter("file", jInfo.File.ToString());
                ReportParameter param17 = new ReportParameter("date", jInfo.Date.ToString());
                ReportParameter param18 = new ReportParameter("eng", jInfo.Engg.ToString());
                ReportParameter param19 = new ReportParameter("equalTo", "=");
                jInfo = null;

                AP_Topogarphy_SubReport subTopo = new AP_Topogarphy_SubReport();
                // Every topography value is formatted to two decimals; lengths also get " ft", so
                // an Lh of 100 becomes "100.00 ft".
                ReportParameter param20 = new ReportParameter("Lh", subTopo.Lh.ToString("N2") + " ft");
                ReportParameter param21 = new ReportParameter("H", subTopo.H.ToString("N2") + " ft");
                ReportParameter param22 = new ReportParameter("Hlh", subTopo.H_Lh.ToString("N2"));
                ReportParameter param23 = new ReportParameter("K1", subTopo.K1.ToString("N2"));
                ReportParameter param24 = new ReportParameter("X", subTopo.X.ToString("N2") + " ft");
                ReportParameter param25 = new ReportParameter("Xlh", subTopo.X_Lh.ToString("N2"));
                ReportParameter param26 = new ReportParameter("K2", subTopo.K2Value.ToString("N2"));
                ReportParameter param27 = new ReportParameter("Zlh", subTopo.Z_Lh.ToString("N2"));
                ReportParameter param28 = new ReportParameter("K3h", subTopo.K3_H.ToString("N2"));
                // The K2 label is passed as-is, without formatting.
                ReportParameter param29 = new ReportParameter("K2Label", subTopo.K2Label);

                // Parameters are matched by name, so their order in this array does not matter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]
                {
                   param1, param2, param3,param5, param6,param7,param9,param10,param11,
                   param12,param13,param14,param15,param16,param17,param18,param19,
                   param4, param20, param21, param22, param23, param24, param25, param26, param27, param28,param29
                });

                // Clearing first keeps data sources from an earlier report on the same viewer from
                // staying bound. The name "Fig30_5_1" must match the dataset name inside the RDLC.
                reportViewer.LocalReport.DataSources.Clear();
                ReportDataSource reportDataSource = new ReportDataSource("Fig30_5_1", GetFig30_5_1_ReportFields());
                reportViewer.LocalReport.DataSources.Add(reportDataSource);
                reportViewer.RefreshReport();
            }
            catch (ReportViewerException)
            {
                // Both catch blocks rethrow unchanged, so callers get the original exception and
                // stack trace.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Set Fig30_5_1 Report Fields
        /// </summary>
        private List<Fig30_5_1_Report_ComponenetCladding_Fields> GetFig30_5_1_ReportFields()
        {
            try
            {
                Fig30_5_1_Report_ComponenetCladding cls = new Fig30_5_1_Report_ComponenetCladding();
                // These lists are read as parallel columns by index. Every list must have at least
                // as many items as Location, or indexing throws ArgumentOutOfRangeException.
                List<string> Location = cls.Location;
                List<string> Zone = cls.Zone;
                List<string> WindArea = cls.WindArea;
                List<float> PNetPlus = cls.PNet30Plus;
                List<float> PNetMinus = cls.PNet30Minus;
                List<float> AdIndex = cls.AdustmentFactor;
                List<float> EndingPPlus = cls.EndingPPlus;
                List<float> EndingPMinus = cls.EndingPMinus;
                List<Fig30_5_1_Report_ComponenetCladding_Fields> header = new List<Fig30_5_1_Report_ComponenetCladding_Fields>();
                string overhangLocation = "Overhang";

                // Location.Count decides the number of rows; an empty Location list gives an empty
                // table.
                for (int i = 0; i < Location.Count; i++)
                {
                    // Row index 5 is always labelled "Overhang" whatever Location[5] holds. A
                    // positive pressure of exactly 0 is shown as "-", while 16.2 becomes "16.20".
                    // Negative pressures are always formatted, even when they are 0.
                    header.Add(new Fig30_5_1_Report_ComponenetCladding_Fields(i == 5 ? overhangLocation : Location[i], Zone[i], WindArea[i],
                                  PNetPlus[i] != 0.0f ? PNetPlus[i].ToString("N2") : "-", PNetMinus[i].ToString("N2"),
                                  AdIndex[i].ToString("N2"), EndingPPlus[i] != 0.0f ? EndingPPlus[i].ToString("N2") : "-", EndingPMinus[i].ToString("N2")));
                }

                return header;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
} 
