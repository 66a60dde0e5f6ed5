/*
 * Fills an embedded RDLC report for the free-roof figure. GetReportData points the viewer at the
 * report definition and turns job details, shared wind values from Fig618D_F_Report_Parameter and
 * topography values from AP_Topogarphy_SubReport into named string parameters. It also builds two
 * six-row tables and keeps them in the class fields. The tables reach the report only later, when
 * the viewer raises SubreportProcessing for the second-page subreport, so GetReportData must run
 * before rendering. Each row's pressure comes from GetP, which multiplies the shared qh by the
 * gust factor from Fig618D_F_Report_Parameter.GetG and the row's coefficient, and can apply a
 * minimum pressure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.WAnalysis;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig618D_F
{
    /// <summary>
    /// One instance holds the tables between GetReportData and the subreport callback, so the same
    /// instance must serve both calls.
    /// </summary>
    internal class Fig618D_F : IReport
    {
        /// <summary>
        /// Filled by GetReportData and handed over in LocalReport_SubreportProcessing each time it
        /// runs.
        /// </summary>
        List<Fig618D_F_ClearFlow> objClearFlow;
        /// <summary>
        /// Obstructed-flow counterpart of objClearFlow, filled and handed over the same way. Both
        /// stay null until GetReportData builds them, and they are null again if the building
        /// helper fails.
        /// </summary>
        List<Fig618D_F_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Any exception is rethrown to the caller. A failure anywhere before the last two
        /// statements therefore leaves the viewer with no parameters set and no subreport handler
        /// attached.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Set first so the parameters set below are matched against this embedded
                // definition. The string must equal the resource's full namespace path exactly.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618D_F.Fig618D_F.rdlc";
                Fig618D_F_Report_Parameter objParams = new Fig618D_F_Report_Parameter();
                JobInformation.JobInformation objJobInfo = new JobInformation.JobInformation();
                ReportParameter ReportParameter_companyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter ReportParameter_project = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter ReportParameter_subject = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter ReportParameter_location = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter ReportParameter_file = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter ReportParameter_date = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter ReportParameter_eng = new ReportParameter("eng", objJobInfo.Engg.ToString());
                // Values from Fig618D_F_Report_Parameter are already formatted strings, and only a
                // unit suffix is added here. For example, a mean sea level of 500 becomes "500.00
                // ft" under a culture that uses a dot.
                ReportParameter ReportParameter_constant = new ReportParameter("constant", objParams.Constant);
                ReportParameter ReportParameter_meanSeaLevel = new ReportParameter("meanSeaLevel", objParams.MeanSeaLevel + "   ft");
                ReportParameter ReportParameter_airDensity = new ReportParameter("airDensity", objParams.AirDensity + "   lb/cu ft");
                ReportParameter ReportParameter_category = new ReportParameter("category", objParams.Category);
                ReportParameter ReportParameter_impFactor = new ReportParameter("impFactor", objParams.ImportanceFactor);
                ReportParameter ReportParameter_expCategory = new ReportParameter("expCategory", objParams.ExposureCategory);
                ReportParameter ReportParameter_alpha = new ReportParameter("alpha", objParams.Alpha);
                ReportParameter ReportParameter_zg = new ReportParameter("zg", objParams.Zg + "   ft");
                ReportParameter ReportParameter_basicWindSpeed = new ReportParameter("basicWindSpeed", objParams.BasicWindSpeed + "   mph");
                ReportParameter ReportParameter_height = new ReportParameter("height", objParams.Height + "   ft");
                // The report parameter named kz carries the Kh value. Report expressions see it
                // only under the name "kz".
                ReportParameter ReportParameter_kz = new ReportParameter("kz", objParams.Kh);
                ReportParameter ReportParameter_kzth = new ReportParameter("kzth", objParams.Kzth);
                ReportParameter ReportParameter_topography = new ReportParameter("topography", objParams.Topography);

                AP_Topogarphy_SubReport objAPTopogarphy = new AP_Topogarphy_SubReport();
                // N2 adds group separators and two decimals, so a length of 1234.5 becomes
                // "1,234.50 ft" under an en-US culture.
                ReportParameter ReportParameter_lh = new ReportParameter("lh", (objAPTopogarphy.Lh).ToString("N2") + " ft");
                ReportParameter ReportParameter_h = new ReportParameter("h", (objAPTopogarphy.H).ToString("N2") + " ft");
                ReportParameter ReportParameter_h_lh = new ReportParameter("h_lh", (objAPTopogarphy.H_Lh).ToString("N2"));
                ReportParameter ReportParameter_k1 = new ReportParameter("k1", (objAPTopogarphy.K1).ToString("N2"));
                ReportParameter ReportParameter_x = new ReportParameter("x", (objAPTopogarphy.X).ToString("N2") + " ft");
                ReportParameter ReportParameter_x_lh = new ReportParameter("x_lh", (objAPTopogarphy.X_Lh).ToString("N2"));
                ReportParameter ReportParameter_k2Value = new ReportParameter("k2Value", (objAPTopogarphy.K2Value).ToString("N2"));
                ReportParameter ReportParameter_k2Label = new ReportParameter("k2Label", objAPTopogarphy.K2Label.ToString());
                ReportParameter ReportParameter_z_lh1 = new ReportParameter("z_lh", (objAPTopogarphy.Z_Lh1).ToString("N2"));
                ReportParameter ReportParameter_k3_H = new ReportParameter("k3_h", (objAPTopogarphy.K3_H).ToString("N2"));
                // These fixed literals set labels and visibility in the report rather than data.
                // For this figure hideK2Label is always "Yes".
                ReportParameter ReportParameter_heading = new ReportParameter("heading", "K3");
                ReportParameter ReportParameter_hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter ReportParameter_zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter ReportParameter_kd = new ReportParameter("kd", objParams.Kd);
                ReportParameter ReportParameter_unitLabel = new ReportParameter("unitLabel", objParams.UnitLabel);

                ReportParameter ReportParameter_equalTo = new ReportParameter("equalTo", "=");
                ReportParameter ReportParameter_equation = new ReportParameter("equation", "= qz.G.Cn");


                ReportParameter ReportParameter_roofAngle = new ReportParameter("roofAngle", objParams.RoofAngle + " deg.");
                ReportParameter ReportParameter_catConstant = new ReportParameter("catConstant", objParams.CategoryConstant);

                ReportParameter ReportParameter_gfLabel = new ReportParameter("gfLabel", objParams.GfLabel);

                ReportParameter ReportParameter_Page1_Param1 = new ReportParameter("Page1_Param1", objParams.Page1_Param1);
                ReportParameter ReportParameter_Page1_Param2 = new ReportParameter("Page1_Param2", objParams.Page1_Param2);
                ReportParameter ReportParameter_zmin = new ReportParameter("zmin", objParams.Zmin + " ft");
                ReportParameter ReportParameter_e = new ReportParameter("e", objParams.E);
                // Parameter t carries property l, the exposure-category length from Getl, with a
                // foot suffix.
                ReportParameter ReportParameter_t = new ReportParameter("t", objParams.l + " ft");
                ReportParameter ReportParameter_c = new ReportParameter("c", objParams.C);
                ReportParameter ReportParameter_z = new ReportParameter("z", objParams.Z + " ft");
                ReportParameter ReportParameter_lz1 = new ReportParameter("lz1", objParams.Lz1);
                ReportParameter ReportParameter_lz2 = new ReportParameter("lz2", objParams.Lz2 + " ft");
                ReportParameter ReportParameter_q = new ReportParameter("q", objParams.Q);
                ReportParameter ReportParameter_g = new ReportParameter("g", objParams.G);
                ReportParameter ReportParameter_width = new ReportParameter("width", objParams.Width + "   ft");
                ReportParameter ReportParameter_depth = new ReportParameter("depth", objParams.Depth + "   ft");
                ReportParameter ReportParameter_fig618Heading = new ReportParameter("fig618Heading", objParams.Fig618Heading);

                // Both tables are built now and stored in fields because the subreport asks for
                // its data later, during rendering.
                objClearFlow = GetFig618D_F_ClearFlow();
                objObstructedFlow = GetFig618D_F_ObstructedFlow();

                objAPTopogarphy = null;
                objParams = null;
                objJobInfo = null;

                // All parameters go in one SetParameters call, and their order in the array does
                // not matter. Each name must exist as a parameter in the definition set above.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { ReportParameter_expCategory,ReportParameter_alpha,
                                                                               ReportParameter_zg,ReportParameter_basicWindSpeed,
                                                                               ReportParameter_category,ReportParameter_impFactor,
                                                                               ReportParameter_height,ReportParameter_airDensity,
                                                                               ReportParameter_constant,ReportParameter_kz,
                                                                               ReportParameter_kd,ReportParameter_meanSeaLevel,
                                                                               ReportParameter_kzth,ReportParameter_topography,
                                                                               ReportParameter_unitLabel,ReportParameter_lh,
                                                                               ReportParameter_h,ReportParameter_h_lh,
                                                                               ReportParameter_k1,ReportParameter_x,
                                                                               ReportParameter_x_lh,ReportParameter_k2Value,
                                                                               ReportParameter_k2Label,ReportParameter_z_lh1,
                                                                               ReportParameter_k3_H,ReportParameter_companyName,
                                                                               ReportParameter_project,ReportParameter_subject,
                                                                               ReportParameter_location,ReportParameter_file,
                                                                               ReportParameter_date,ReportParameter_eng,
                                                                               ReportParameter_equalTo,ReportParameter_roofAngle,
                                                                               ReportParameter_gfLabel,ReportParameter_catConstant,
                                                                               ReportParameter_zmin,ReportParameter_e,
                                                                               ReportParameter_t,ReportParameter_c,
                                                                               ReportParameter_z,ReportParameter_lz1,
                                                                               ReportParameter_lz2,ReportParameter_q,
                                                                               ReportParameter_g,ReportParameter_width,
                                                                               ReportParameter_depth,ReportParameter_fig618Heading,
                                                                               ReportParameter_Page1_Param1,ReportParameter_Page1_Param2,
                                                                               ReportParameter_heading,ReportParameter_hideK2Label,
                                                                               ReportParameter_zlhLabel,ReportParameter_equation });
                // Attached only after both tables exist, so the handler hands over the lists built
                // in this call.
                reportViewer.LocalReport.SubreportProcessing +=
                    new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs once for each subreport the viewer processes and matches it by its exact path. The
        /// two tables are added under the dataset names ClearFlow and ObstructedFlow, which must
        /// equal the dataset names in that subreport. Any other path falls through the switch and
        /// gets no data sources.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig618D_F.Fig618D_F_Page2":
                        e.DataSources.Add(new
                        ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new
                        ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds six clear-flow rows from three parallel lists read together: row i pairs
        /// WindEdge[i], LoadCase[i] and Cn[i], so the lists must keep equal length and matching
        /// order. Kz, Kzt, Kd and qh are the same formatted strings in every row; only edge, load
        /// case, coefficient and pressure vary. Any exception returns null instead of a partial
        /// list.
        /// </summary>
        private List<Fig618D_F_ClearFlow> GetFig618D_F_ClearFlow()
        {
            try
            {
                List<string> WindEdge = new List<string> { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };
                List<string> LoadCase = new List<string> { "A", "B", "A", "B", "A", "B" };
                List<float> Cn = new List<float> { -0.8f, 0.8f, -0.6f, 0.5f, -0.3f, 0.3f };
                List<Fig618D_F_ClearFlow> FlowList = new List<Fig618D_F_ClearFlow>();
                Fig618D_F_Report_Parameter objParams = new Fig618D_F_Report_Parameter();
                // K3 is read once and reused for all rows. It is null if the topography lookup
                // failed.
                string K3 = GetK3();
                string p = string.Empty;
                // Sized from WindEdge so that Gamma[i] exists for every i the loop visits. If
                // GetGamma returns null, indexing it throws and the method returns null.
                List<string> Gamma = GetGamma(WindEdge.Count);

                for (int i = 0; i < LoadCase.Count; i++)
                {
                    // The pressure uses the raw float Qh, not the formatted qh string stored in
                    // the row. For example, Cn -0.8 with Qh 20 and a gust factor of 0.85 gives
                    // -13.60 before any minimum is applied.
                    p = GetP(GlobalData._GlobalReportAP.Qh, Cn[i]);
                    FlowList.Add(new Fig618D_F_ClearFlow(WindEdge[i], LoadCase[i], Gamma[i],
                                                         objParams.Kh, K3, objParams.Kzth,
                                                         objParams.Kd, objParams.qh, Cn[i].ToString("N2"), p));
                }

                return FlowList;
            }
            catch { return null; }
        }

        /// <summary>
        /// Built the same way as the clear-flow table but with its own coefficient list. Edges,
        /// load cases, K3, gamma and pressure logic are shared, so changes to GetP or GetGamma
        /// affect both tables.
        /// </summary>
        private List<Fig618D_F_ObstructedFlow> GetFig618D_F_ObstructedFlow()
        {
            try
            {
                List<string> WindEdge = new List<string> { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };
                List<string> LoadCase = new List<string> { "A", "B", "A", "B", "A", "B" };
                List<string> Gamma = GetGamma(WindEdge.Count);
                List<float> Cn = new List<float> { -1.2f, 0.5f, -0.9f, 0.5f, -0.6f, 0.3f };
                List<Fig618D_F_ObstructedFlow> FlowList = new List<Fig618D_F_ObstructedFlow>();
                Fig618D_F_Report_Parameter objParams = new Fig618D_F_Report_Parameter();
                string K3 = GetK3();
                string p = string.Empty;

                for (int i = 0; i < LoadCase.Count; i++)
                {
                    p = GetP(GlobalData._GlobalReportAP.Qh, Cn[i]);
                    FlowList.Add(new Fig618D_F_ObstructedFlow(WindEdge[i], LoadCase[i], Gamma[i],
                                                              objParams.Kh, K3, objParams.Kzth,
                                                              objParams.Kd, objParams.qh, Cn[i].ToString("N2"), p));
                }

                return FlowList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H through a new AP_Topogarphy_SubReport and formats it with N2, so 1.0 becomes
        /// "1.00". Any exception returns null, which then appears as the K3 of every row.
        /// </summary>
        private string GetK3()
        {
            try
            {
                AP_Topogarphy_SubReport objAPTopogarphy = new AP_Topogarphy_SubReport();
                double objK3 = objAPTopogarphy.K3_H;
                objAPTopogarphy = null;
                return objK3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes qh times gust factor times Cn. When UseMinWindPressure is 1, a result within
        /// plus or minus MinPressure is pushed out to the bound with its own sign. With MinPressure
        /// 10, -5.1 becomes -10.00 and 4 becomes 10.00, while -13.6 stays -13.60. An exception
        /// returns the empty string.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string p = string.Empty;
            try
            {
                double objMinNegativePressure = -GlobalData._GlobalReport.MinPressure;
                double objMinPositivePressure = GlobalData._GlobalReport.MinPressure;
                Fig618D_F_Report_Parameter objParams = new Fig618D_F_Report_Parameter();
                // GetG is recomputed on every call, so height, width and exposure category are
                // reread from GlobalData each time.
                float objCalculatedpressure = qh * objParams.GetG() * Cn;

                // A result of exactly zero is not negative, so when it falls in range it is
                // replaced by +MinPressure.
                double value = objCalculatedpressure < 0 ? objMinNegativePressure : objMinPositivePressure;

                double finalValue = objCalculatedpressure >= objMinNegativePressure && objCalculatedpressure <= objMinPositivePressure ? value : objCalculatedpressure;
                // Any other value of UseMinWindPressure uses the unclamped product.
                p = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? finalValue : objCalculatedpressure).ToString("N2");
                return p;
            }
            catch
            {
                return p;
            }
        }

        /// <summary>
        /// Returns arrLength copies of one angle string. Only an IsChecked of exactly true gives
        /// "0"; false or null gives "90".
        /// </summary>
        private List<string> GetGamma(int arrLength)
        {
            List<string> lstGamma = new List<string>();
            try
            {
                for (int i = 0; i < arrLength; i++)
                {
                    lstGamma.Add(GlobalData.F618_chkNoteApplies.IsChecked == true ? "0" : "90");
                }
                return lstGamma;
            }
            catch
            {
                return null;
            }
        }
    }
}
