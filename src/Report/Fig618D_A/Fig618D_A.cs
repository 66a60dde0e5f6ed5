/*
 * Builds the Figure 6-18D free-roof wind report in a ReportViewer. GetReportData loads the
 * embedded report definition, formats job, site and topography values into named report
 * parameters, and builds two six-row tables for clear and obstructed wind flow. The tables are
 * kept in fields because they are handed over later, when the report engine raises
 * SubreportProcessing for the page-1 subreport. Each row pairs a height range and an A or B letter
 * with a Cn coefficient and a pressure from GetP, which scales the global Qh by 0.85 and Cn and
 * can raise small results to a minimum pressure. All inputs come from global application state,
 * read at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig618D_A
{
    /// <summary>
    /// One call to GetReportData prepares the viewer, and this instance must stay alive while the
    /// report renders, because the subreport handler reads its fields at that time.
    /// </summary>
    class Fig618D_A : IReport
    {
        /// <summary>
        /// Clear-flow rows, set by GetReportData and read by the subreport handler; null before
        /// GetReportData runs, or when building the rows threw.
        /// </summary>
        List<Fig618D_A_ClearFlow> objClearFlow;
        /// <summary>
        /// Obstructed-flow rows, with the same lifetime as objClearFlow.
        /// </summary>
        List<Fig618D_A_ObstructedFlow> objObstructedFlow;

        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The embedded resource is set before SetParameters, because parameters are
                // matched by name against this report definition.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618D_A.Fig618D_A.rdlc";
                // Each property of this object reads global state when it is accessed and returns
                // formatted text, so the parameters reflect the state at this moment.
                Fig618D_A_Report_Parameter objRepPara = new Fig618D_A_Report_Parameter();
                Report.JobInformation.JobInformation objJoInfo = new JobInformation.JobInformation();

                //Pass all the parameters
                #region Pass all the parameters
                ReportParameter objCompanyName = new ReportParameter("companyName", objJoInfo.CompanyName.ToString());
                ReportParameter objProject = new ReportParameter("project", objJoInfo.Project.ToString());
                ReportParameter objSubject = new ReportParameter("subject", objJoInfo.Subject.ToString());
                ReportParameter objLocation = new ReportParameter("location", objJoInfo.Location.ToString());
                ReportParameter objFile = new ReportParameter("file", objJoInfo.File.ToString());
                ReportParameter objDate = new ReportParameter("date", objJoInfo.Date.ToString());
                ReportParameter objEng = new ReportParameter("eng", objJoInfo.Engg.ToString());

                ReportParameter objConstant = new ReportParameter("constant", objRepPara.Constant.ToString());
                // Unit suffixes are added after formatting, so a MeanSeaLevel of 1200 becomes
                // "1,200.00   ft" under a culture that groups with commas.
                ReportParameter objMeanSeaLevel = new ReportParameter("meanSeaLevel", objRepPara.MeanSeaLevel.ToString() + "   ft");
                ReportParameter objAirDensity = new ReportParameter("airDensity", objRepPara.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter objCategory = new ReportParameter("category", objRepPara.Category.ToString());
                ReportParameter objImpFactor = new ReportParameter("impFactor", objRepPara.ImportanceFactor.ToString());
                ReportParameter objExpCategory = new ReportParameter("expCategory", objRepPara.ExposureCategory.ToString());
                ReportParameter objAlpha = new ReportParameter("alpha", objRepPara.Alpha.ToString());
                ReportParameter objZg = new ReportParameter("zg", objRepPara.Zg.ToString() + "   ft");
                ReportParameter objBasicWindSpeed = new ReportParameter("basicWindSpeed", objRepPara.BasicWindSpeed.ToString() + "   mph");
                ReportParameter objMeanRoofHeight = new ReportParameter("meanRoofHeight", objRepPara.MeanRoofHeight.ToString() + "   ft");
                // The report parameter named kz receives the Kh value.
                ReportParameter objKz = new ReportParameter("kz", objRepPara.Kh.ToString());
                ReportParameter objTopography = new ReportParameter("topography", objRepPara.Topography.ToString());
                ReportParameter objKzth = new ReportParameter("kzth", objRepPara.Kzth.ToString());
                ReportParameter objKd = new ReportParameter("kd", objRepPara.Kd.ToString());
                ReportParameter objUnitLabel = new ReportParameter("unitLabel", objRepPara.UnitLabel.ToString());

                // equalTo and equation are fixed text, not computed values.
                ReportParameter objEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter objRoofAngle = new ReportParameter("roofAngle", objRepPara.RoofAngle.ToString() + " deg.");
                ReportParameter objFig618Heading = new ReportParameter("fig618Heading", objRepPara.Fig618Heading.ToString());
                ReportParameter objEquation = new ReportParameter("equation", "= qz.G.Cn");

                ReportParameter objCategoryConstant = new ReportParameter("catConstant", objRepPara.CategoryConstant.ToString());

                // Both are empty unless the note checkbox is checked, in which case they carry the
                // h/L label and the height-to-width ratio.
                ReportParameter objPage1_Param1 = new ReportParameter("Page1_Param1", objRepPara.Page1_Param1.ToString());
                ReportParameter objPage1_Param2 = new ReportParameter("Page1_Param2", objRepPara.Page1_Param2.ToString());
                #endregion

                #region Assigning Values to Topography associateed ReportParameters
                // Topography values come from a separate subreport object and are formatted with
                // two decimals. GetK3 reads the same K3_H value again for the table rows.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objtpg = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                ReportParameter objLh = new ReportParameter("lh", objtpg.Lh.ToString("N2") + " ft");
                ReportParameter objH = new ReportParameter("h", objtpg.H.ToString("N2") + " ft");
                ReportParameter objH_Lh = new ReportParameter("h_lh", objtpg.H_Lh.ToString("N2"));
                ReportParameter objK1 = new ReportParameter("k1", objtpg.K1.ToString("N2"));

                ReportParameter objX = new ReportParameter("x", objtpg.X.ToString("N2") + " ft");
                ReportParameter objX_Lh = new ReportParameter("x_lh", objtpg.X_Lh.ToString("N2"));
                ReportParameter objK2Value = new ReportParameter("k2Value", objtpg.K2Value.ToString("N2"));
                // K2Label is passed through as text, unlike the numeric topography values around
                // it.
                ReportParameter objK2Label = new ReportParameter("k2Label", objtpg.K2Label.ToString());
                ReportParameter objZ_Lh = new ReportParameter("z_lh", objtpg.Z_Lh1.ToString("N2"));
                ReportParameter objK3_H = new ReportParameter("k3_h", objtpg.K3_H.ToString("N2"));
                #endregion

                #region Assigning Report parameters
                // Fixed labels for this report: the heading K3, hideK2Label set to Yes and the
                // Z/Lh caption.
                ReportParameter objHeading = new ReportParameter("heading", "K3");
                ReportParameter objhideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter objzlhLabel = new ReportParameter("zlhLabel", "Z/Lh");
                #endregion

                // The rows are built now and stored in fields, so they are in place before the
                // engine processes the page-1 subreport and asks the handler for data.
                objClearFlow = GetFig618D_A_ClearFlow();
                objObstructedFlow = GetFig618D_A_ObstructedFlow();

                objtpg = null;
                objRepPara = null;
                objJoInfo = null;

                // Each name in this array must match a parameter declared in the embedded report
                // definition. The order of the array does not matter, because matching is by name.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { objExpCategory, 
                                                                               objAlpha, objZg, objBasicWindSpeed, objCategory, objImpFactor, 
                                                                               objMeanRoofHeight, objAirDensity, objConstant, objKz, objKd, 
                                                                               objMeanSeaLevel, objKzth, objTopography, objUnitLabel, 
                                                                               objLh, objH, objH_Lh, objK1, objX, objX_Lh, objK2Value, objK2Label, objZ_Lh, objK3_H,
                                                                               objCompanyName, objProject, objSubject, objLocation, objFile, objDate, objEng, 
                                                                               objEqualTo, objRoofAngle, objFig618Heading, objCategoryConstant,
                                                                               objPage1_Param1, objPage1_Param2,
                                                                               objHeading, objhideK2Label, objzlhLabel,
                                                                               objEquation
                                                                                });

                // The handler reads the two fields only when the engine later processes a
                // subreport, so it sees whatever lists the fields hold at that time.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The report engine calls this for each subreport it processes. Only the page-1 path
        /// receives data, and the data source names ClearFlow and ObstructedFlow must match the
        /// datasets declared in that subreport.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig618D_A.Fig618D_A_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                    // Any other subreport gets no data sources from this handler.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
                
        /// <summary>
        /// Builds the six clear-flow rows by indexing parallel lists, so the lists must keep the
        /// same length. Row i combines height range i, edge letter i and Cn i. Any exception makes
        /// the method return null, and that null is what the subreport receives.
        /// </summary>
        private List<Fig618D_A_ClearFlow> GetFig618D_A_ClearFlow()
        {
            try
            {
                // Each height range appears twice: once for edge A and once for edge B.
                List<string> arrkzth = new List<string>() { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };
                List<string> arrWindEdge = new List<string>() { "A", "B", "A", "B", "A", "B" };
                List<float> arrCn = new List<float>() { -0.8f, 0.8f, -0.6f, 0.5f, -0.3f, 0.3f };

                List<Fig618D_A_ClearFlow> listReport = new List<Fig618D_A_ClearFlow>();

                Fig618D_A_Report_Parameter objRepP = new Fig618D_A_Report_Parameter();

                string k3 = GetK3();
                string p = string.Empty;
                // Gamma is sized from the height-range list while the loop runs over the edge
                // list, which works because both hold six entries.
                List<string> gamma = GetGamma(arrkzth.Count);

                for (int i = 0; i < arrWindEdge.Count; i++)
                {
                    // The pressure uses the unrounded float Qh, while the qh column shows the same
                    // value rounded to two decimals.
                    p = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, arrCn[i]);

                    // The height-range text goes into the constructor's first slot (WindEdge) and
                    // the A/B letter into the second (LoadCase). The report reads them under those
                    // property names.
                    listReport.Add(new Fig618D_A_ClearFlow(arrkzth[i], arrWindEdge[i], gamma[i], objRepP.Kh, k3, objRepP.Kzth, objRepP.Kd, objRepP.qh, arrCn[i].ToString("N2"), p));
                }
                return listReport;
            }
            catch { return null; }
        }

        /// <summary>
        /// Built the same way as the clear-flow rows, and with the same null-on-exception result.
        /// Only the Cn values differ.
        /// </summary>
        private List<Fig618D_A_ObstructedFlow> GetFig618D_A_ObstructedFlow()
        {
            try
            {
                List<string> arrkzth = new List<string>() { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };
                List<string> arrWindEdge = new List<string>() { "A", "B", "A", "B", "A", "B" };
                List<string> gamma = GetGamma(arrkzth.Count);
                // Obstructed-flow Cn values, in the same A/B order per height range; for example,
                // row 0 gets -1.2, formatted as "-1.20".
                List<float> arrCn = new List<float>() { -1.2f, 0.5f, -0.9f, 0.5f, -0.6f, 0.3f };

                List<Fig618D_A_ObstructedFlow> listReport = new List<Fig618D_A_ObstructedFlow>();

                Fig618D_A_Report_Parameter objRepP = new Fig618D_A_Report_Parameter();

                string k3 = GetK3();
                string p = string.Empty;

                for (int i = 0; i < arrWindEdge.Count; i++)
                {
                    p = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, arrCn[i]);
                    listReport.Add(new Fig618D_A_ObstructedFlow(arrkzth[i], arrWindEdge[i], gamma[i], objRepP.Kh, k3, objRepP.Kzth, objRepP.Kd, objRepP.qh, arrCn[i].ToString("N2"), p));
                }
                return listReport;
            }
            catch { return null; }
        }

        /// <summary>
        /// Reads K3_H from a new topography object and formats it with two decimals, so 1 becomes
        /// "1.00". If reading throws, it returns null, and that null fills the K3 column of every
        /// row.
        /// </summary>
        private string GetK3()
        {
            try
            {
                Topogarphy_SubReport.AP_Topogarphy_SubReport objtpg = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double k_3 = objtpg.K3_H;
                objtpg = null;
                return k_3.ToString("N2");
            }
            catch { return null; }
        }

        /// <summary>
        /// Computes the pressure text for one row as qh × 0.85 × Cn. When the global
        /// UseMinWindPressure flag is 1, a result inside ±MinPressure is replaced by the minimum
        /// pressure of the same sign. Example: qh 20 and Cn -0.8 give -13.6; with MinPressure 16
        /// and the flag set this becomes "-16.00", and otherwise it stays "-13.60". If anything
        /// throws, the method returns the empty string.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string p = string.Empty;
            try
            {
                // These are the bounds of the band treated as too small, from -MinPressure to
                // MinPressure. If MinPressure is negative, the band is empty and nothing is
                // replaced.
                double MinWindPressure_Low = -WAnalysis.GlobalData._GlobalReport.MinPressure;
                double MinWindPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

                float temp = (qh * 0.85f * Cn);

                // The sign picks which bound replaces a small value. Exactly zero counts as
                // positive and becomes MinPressure.
                double temp1 = (temp < 0) ? MinWindPressure_Low : MinWindPressure;
                // Values outside the band keep their computed magnitude.
                double temp2 = (temp >= MinWindPressure_Low && temp <= MinWindPressure) ? temp1 : temp;

                p = ((WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1) ? temp2 : (double)temp).ToString("N2");
                return p;
            }
            catch { return p; }
        }

        /// <summary>
        /// Get Gamma
        /// </summary>
        /// <param name="arrLength">int</param>
        /// <returns>List<string></returns>
        private List<string> GetGamma(int arrLength)
        {
            // Returns arrLength copies of the same angle text. A length of zero gives an empty
            // list.
            List<string> Gamma = new List<string>();
            try
            {
                for (int i = 0; i < arrLength; i++)
                {
                    // Only an IsChecked of exactly true gives "0"; any other state gives "90". The
                    // same checkbox also drives the figure heading and the page-1 h/L parameters.
                    Gamma.Add(WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true ? "0" : "90");
                }
                return Gamma;
            }
            catch { return null; }
        }
    }
}
