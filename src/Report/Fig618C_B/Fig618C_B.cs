/*
 * Prepares an embedded RDLC report about coefficients and pressures by roof angle. It reads the
 * roof angle from a text box and copies wind, gust-factor, topography and job values into named
 * report parameters. It also builds two four-row tables for a subreport. GetReportData drives the
 * work and must set RoofAngle through CalculateFieldsValue first, because GetCn interpolates on
 * it. Each table builder calls GetCn on one of two coefficient tables, turns each coefficient into
 * a pressure string with GetP, and stores the rows in a field. The SubreportProcessing handler
 * later gives those stored lists to the page-four subreport.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using System.IO;

namespace WindAnalysis.Report.Fig618C_B
{
    /// <summary>
    /// Holds the roof angle, the two coefficient tables and the two row lists as instance state.
    /// One instance prepares one report, and its lists stay reachable for the subreport callback
    /// after GetReportData has filled them.
    /// </summary>
    public class Fig618C_B : IReport
    {
        /// <summary>
        /// Stays zero until CalculateFieldsValue parses the text box. GetCn reads it, and the
        /// roofAngle parameter shows it with " deg." appended.
        /// </summary>
        private float RoofAngle;
        /// <summary>
        /// Holds two tables, seven rows by three columns each. Column 0 is the roof angle, rising
        /// from 0 to 45 in steps of 7.5, and columns 1 and 2 are coefficients. Table 0 feeds the
        /// rows labelled A and table 1 the rows labelled B. Per table, GetCn returns the value it
        /// keeps in Cn_Leeward (column 1) before Cn_Windward (column 2), so the first lands in the
        /// row whose Side is "Windward".
        /// </summary>
        private float[][,] _arrClearFlow =
            new float[][,]{new float[,]{{0.00f,1.20f,0.30f},{7.50f,-1.10f,0.30f},{15.00f,-1.10f,0.40f},
                                        {22.50f,-1.10f,-0.10f},{30.00f,-1.30f,-0.30f},{37.50f,-1.30f,-0.60f},
                                        {45.00f,-1.10f,-0.90f}},
                          
                          new float[,]{ {0.00f,-1.10f,-0.10f},{7.50f,-0.20f,1.20f},{15.00f,0.10f,1.10f},
                                        {22.50f,-0.10f,0.80f},{30.00f,-0.10f,0.90f},{37.50f,0.20f,0.60f},
                                        {45.00f,0.30f,0.50f}}};

        /// <summary>
        /// Has the same layout and row order as _arrClearFlow and is read only by the
        /// obstructed-flow row builder.
        /// </summary>
        private float[][,] _arrObstructedFlow =
            new float[][,] {new float[,]{{0.00f,-0.50f,-1.20f},{7.50f,-1.60f,-0.50f},{15.00f,-1.20f,-0.50f},
                                        {22.50f,-1.20f,-0.60f},{30.00f,-1.40f,-0.40f},{37.50f,-1.40f,-0.30f},
                                        {45.00f,-1.20f,-0.30f}},
                          
                          new float[,]{ {0.00f,-1.10f,-0.60f},{7.50f,-0.90f,-0.80f},{15.00f,-0.60f,-0.80f},
                                        {22.50f,-0.80f,-0.80f},{30.00f,-0.20f,-0.50f},{37.50f,-0.30f,-0.40f},
                                        {45.00f,-0.30f,-0.40f}}};

        /// <summary>
        /// Rows given to the subreport as the "ClearFlow" data source. It starts empty,
        /// GetReportData replaces it, and it becomes null if building the rows throws.
        /// </summary>
        private List<Fig618C_B_SubReport_ClearFlow_Fields> objFig618C_B_SubReport_ClearFlow_Fields
            = new List<Fig618C_B_SubReport_ClearFlow_Fields>();
        /// <summary>
        /// Plays the same role for the "ObstructedFlow" data source.
        /// </summary>
        private List<Fig618C_B_SubReport_ObstructedFlow_Fields> objFig618C_B_SubReport_ObstructedFlow_Fields
            = new List<Fig618C_B_SubReport_ObstructedFlow_Fields>();

        /// <summary>
        /// Order matters here: the RDLC resource is chosen, RoofAngle is parsed, all parameters are
        /// set in one call, and then the subreport handler is attached and the row lists are built.
        /// If the roof angle text does not parse as a number, Convert.ToSingle throws, and nothing
        /// in this method catches it.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            // An embedded resource is named by namespace path and file name, so moving or renaming
            // the .rdlc file means changing this string.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618C_B.Fig618C_B.rdlc";
            // This runs before anything reads RoofAngle, both the roofAngle parameter and GetCn
            // inside the row builders.
            CalculateFieldsValue();

            // Each property of this object formats the global AP report data when it is read, so
            // the parameters below hold the values as they are at this point.
            Fig618C_B_Report_Parameters objReport = new Fig618C_B_Report_Parameters();

            ReportParameter objReportParameter_ExposureCategory = new ReportParameter("expCategory", objReport.ExposureCategory);
            ReportParameter objReportParameter_ExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReport.ExposureCategoryConstant);
            ReportParameter objReportParameter_Alpha = new ReportParameter("alpha", objReport.Alpha);
            ReportParameter objReportParameter_b = new ReportParameter("zg", objReport.Zg);
            ReportParameter objReportParameter_BasicWindSpeed = new ReportParameter("basicWindSpeed", objReport.BasicWindSpeed);
            ReportParameter objReportParameter_Category = new ReportParameter("category", objReport.Category);
            ReportParameter objReportParameter_ImportanceFactor = new ReportParameter("impFactor", objReport.ImportanceFactor);
            ReportParameter objReportParameter_MeanRoofHeight = new ReportParameter("meanRoofHeight", objReport.MeanRoofHeight);

            ReportParameter objReportParameter_AirDensity = new ReportParameter("airDensity", objReport.AirDensity);
            ReportParameter objReportParameter_Constant = new ReportParameter("constant", objReport.Constant);
            ReportParameter objReportParameter_kh = new ReportParameter("kh", objReport.Kh);
            ReportParameter objReportParameter_kd = new ReportParameter("kd", objReport.Kd);
            ReportParameter objReportParameter_qh = new ReportParameter("qh", objReport.qh);
            ReportParameter objReportParameter_MeanSeaLevel = new ReportParameter("meanSeaLevel", objReport.MeanSeaLevel);
            ReportParameter objReportParameter_kzth = new ReportParameter("kzth", objReport.Kzth);
            ReportParameter objReportParameter_Topography = new ReportParameter("topography", objReport.Topography);
            ReportParameter objReportParameter_UnitPressureLabel = new ReportParameter("unitLabel", objReport.UnitLabel);

            // Gust-factor values are formatted here. Most get three decimals; lengths get two
            // decimals plus " ft". For example, a width of 1234.5 becomes "1,234.50 ft" under a
            // culture with a period decimal and comma thousands.
            DetailGustFactor objDetailGustFactor = new DetailGustFactor();

            ReportParameter objReportParameter_Gf = new ReportParameter("Gf", objDetailGustFactor.Gf);
            ReportParameter objReportParameter_Width = new ReportParameter("Width", objDetailGustFactor.Width.ToString("N2") + " ft");
            ReportParameter objReportParameter_Depth = new ReportParameter("Depth", objDetailGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter objReportParameter_NaturalFrequency = new ReportParameter("NaturalFrequency", objDetailGustFactor.NaturalFrequency);
            ReportParameter objReportParameter_DampingRatio = new ReportParameter("DampingRatio", objDetailGustFactor.DampingRatio);

            ReportParameter objReportParameter_NaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objDetailGustFactor.NaturalFrequency_Page3);
            ReportParameter objReportParameter_DampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objDetailGustFactor.DampingRatio_Page3);

            ReportParameter objReportParameter_Zmin = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter objReportParameter_e = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
            ReportParameter objReportParameter_l = new ReportParameter("l", objDetailGustFactor.l.ToString("N2") + " ft");
            ReportParameter objReportParameter_c = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));
            ReportParameter objReportParameter_bNeg = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
            ReportParameter objReportParameter_alphaNeg = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter objReportParameter_bCarrot = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
            ReportParameter objReportParameter_alphaCarrot = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter objReportParameter_z = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
            ReportParameter objReportParameter_lz1 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
            // Lz2 is the only length here shown with one decimal.
            ReportParameter objReportParameter_Iz2 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter objReportParameter_q = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
            ReportParameter objReportParameter_vz = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter objReportParameter_n1 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));
            ReportParameter objReportParameter_rn = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
            ReportParameter objReportParameter_nh = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));
            ReportParameter objReportParameter_nb = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));
            ReportParameter objReportParameter_nl = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));
            ReportParameter objReportParameter_rh = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
            ReportParameter objReportParameter_rb = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
            ReportParameter objReportParameter_rL = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
            ReportParameter objReportParameter_r = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));
            ReportParameter objReportParameter_GPeakFactor = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));
            // gq and gv use ToString() without a format, so they are not cut to three decimals
            // like their neighbours.
            ReportParameter objReportParameter_gq = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
            ReportParameter objReportParameter_gv = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
            ReportParameter objReportParameter_gr = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
            ReportParameter objReportParameter_G = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));
            ReportParameter objReportParameter_GustFactorEq = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);

            // Topography lengths get " ft" appended. The ratios and K factors are plain
            // two-decimal numbers.
            AP_Topogarphy_SubReport objTopogarphy_SubReport = new AP_Topogarphy_SubReport();
            ReportParameter objReportParameter_Lh = new ReportParameter("Lh", objTopogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter objReportParameter_H = new ReportParameter("H", objTopogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter objReportParameter_Hlh = new ReportParameter("Hlh", objTopogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter objReportParameter_k1 = new ReportParameter("K1", objTopogarphy_SubReport.K1.ToString("N2"));
            ReportParameter objReportParameter_x = new ReportParameter("X", objTopogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter objReportParameter_xlh = new ReportParameter("Xlh", objTopogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter objReportParameter_k2 = new ReportParameter("K2", objTopogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter objReportParameter_zlh = new ReportParameter("Zlh", objTopogarphy_SubReport.Z_Lh1.ToString("N2"));
            ReportParameter objReportParameter_K3h = new ReportParameter("K3h", objTopogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter objReportParameter_K2Label = new ReportParameter("K2Label", objTopogarphy_SubReport.K2Label);
            // The heading is the fixed text "K3", not a computed value.
            ReportParameter objReportParameter_heading = new ReportParameter("heading", "K3");

            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

            ReportParameter objReportParameter_CompanyName = new ReportParameter("companyName", objJobInformation.CompanyName);
            ReportParameter objReportParameter_Project = new ReportParameter("project", objJobInformation.Project);
            ReportParameter objReportParameter_Subject = new ReportParameter("subject", objJobInformation.Subject);
            ReportParameter objReportParameter_Location = new ReportParameter("location", objJobInformation.Location);
            ReportParameter objReportParameter_File = new ReportParameter("file", objJobInformation.File);
            ReportParameter objReportParameter_Date = new ReportParameter("date", objJobInformation.Date);
            ReportParameter objReportParameter_Engg = new ReportParameter("eng", objJobInformation.Engg);
            // equalTo, hideK2Label, zlhLabel and the equation below are fixed strings that the
            // report shows or tests exactly as given.
            ReportParameter objReportParameter_equalTo = new ReportParameter("equalTo", "=");
            // For example, a roof angle of 22.5 is shown as "22.50 deg.".
            ReportParameter objReportParameter_roofAngle = new ReportParameter("roofAngle", RoofAngle.ToString("N2") + " deg.");
            ReportParameter objReportParameter_hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter objReportParameter_zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

            ReportParameter objReportParameter_equation = new ReportParameter("equation", "= qz.G.Cn");

            objReport = null;
            // All of these parameters go to the report in one call. Each name must match a
            // parameter declared in the report definition.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] { 
                                                    objReportParameter_ExposureCategory,
                                                    objReportParameter_ExposureCategoryConstant ,
                                                    objReportParameter_Alpha ,
                                                    objReportParameter_b ,
                                                    objReportParameter_BasicWindSpeed ,
                                                    objReportParameter_Category ,
                                                    objReportParameter_ImportanceFactor ,
                                                    objReportParameter_MeanRoofHeight,
                                                    objReportParameter_AirDensity,
                                                    objReportParameter_Constant ,
                                                    objReportParameter_kh ,
                                                    objReportParameter_kd ,
                                                    objReportParameter_qh,
                                                    objReportParameter_MeanSeaLevel,
                                                    objReportParameter_kzth ,
                                                    objReportParameter_Topography,
                                                    objReportParameter_UnitPressureLabel,
                                                    objReportParameter_Gf ,
                                                    objReportParameter_Width ,
                                                    objReportParameter_Depth ,
                                                    objReportParameter_NaturalFrequency ,
                                                    objReportParameter_DampingRatio,
                                                    objReportParameter_NaturalFrequency_Page3,
                                                    objReportParameter_DampingRatio_Page3,
                                                    objReportParameter_Zmin ,
                                                    objReportParameter_e ,
                                                    objReportParameter_l ,
                                                    objReportParameter_c ,
                                                    objReportParameter_bNeg,
                                                    objReportParameter_alphaNeg ,
                                                    objReportParameter_bCarrot,
                                                    objReportParameter_alphaCarrot ,
                                                    objReportParameter_z,
                                                    objReportParameter_lz1 ,
                                                    objReportParameter_Iz2,
                                                    objReportParameter_q ,
                                                    objReportParameter_vz,
                                                    objReportParameter_n1 ,
                                                    objReportParameter_rn ,
                                                    objReportParameter_nh ,
                                                    objReportParameter_nb,
                                                    objReportParameter_nl,
                                                    objReportParameter_rh,
                                                    objReportParameter_rb ,
                                                    objReportParameter_rL ,
                                                    objReportParameter_r ,
                                                    objReportParameter_GPeakFactor ,
                                                    objReportParameter_gq ,
                                                    objReportParameter_gv ,
                                                    objReportParameter_gr ,
                                                    objReportParameter_G,
                                                    objReportParameter_GustFactorEq ,
                                                    objReportParameter_Lh ,
                                                    objReportParameter_H ,
                                                    objReportParameter_Hlh ,
                                                    objReportParameter_k1,
                                                    objReportParameter_x ,
                                                    objReportParameter_xlh,
                                                    objReportParameter_k2 ,
                                                    objReportParameter_zlh,
                                                    objReportParameter_K3h ,
                                                    objReportParameter_K2Label,
                                                    objReportParameter_equalTo,
                                                    objReportParameter_CompanyName,
                                                    objReportParameter_Project ,
                                                    objReportParameter_Subject,
                                                    objReportParameter_Location ,
                                                    objReportParameter_File ,
                                                    objReportParameter_Date,
                                                    objReportParameter_Engg,
                                                    objReportParameter_roofAngle,
                                                    objReportParameter_heading,
                                                    objReportParameter_hideK2Label,
                                                    objReportParameter_zlhLabel,
                                                    objReportParameter_equation
                                                    });

            // The handler reads the list fields when a subreport is processed, not when it
            // subscribes. Assigning the lists on the next lines therefore still gives the
            // subreport these rows.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // Each call rebuilds the rows from the current globals and RoofAngle. If building
            // fails, the field is set to null.
            objFig618C_B_SubReport_ClearFlow_Fields = GetFig618C_B_SubReport_ClearFlow_Fields();
            objFig618C_B_SubReport_ObstructedFlow_Fields = GetFig618C_B_SubReport_ObstructedFlow_Fields();
        }
        /// <summary>
        /// Only subreports whose path contains "Fig618C_B_Page4" get data here; this handler adds
        /// nothing for any other subreport. The names "ClearFlow" and "ObstructedFlow" must match
        /// the dataset names that subreport uses.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("Fig618C_B_Page4"))
            {
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig618C_B_SubReport_ClearFlow_Fields));
                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig618C_B_SubReport_ObstructedFlow_Fields));
            }
        }
        /// <summary>
        /// Builds four rows from _arrClearFlow, where row i takes list_Cn[i]. GetCn yields table
        /// 0's pair and then table 1's pair, which lines up with A, A, B, B in LoadCase. Any
        /// exception ends in a null return, including a null list from GetCn, which fails on the
        /// first index.
        /// </summary>
        private List<Fig618C_B_SubReport_ClearFlow_Fields> GetFig618C_B_SubReport_ClearFlow_Fields()
        {
            try
            {
                // These three parallel lists fix the row count at four. list_Cn must have at least
                // four entries, or indexing throws.
                List<string> LoadCase = new List<string>() { "A", "A", "B", "B" };
                List<string> Gamma = new List<string>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> Side = new List<string>() { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618C_B_SubReport_ClearFlow_Fields> list_Fig618C_B_SubReport_ClearFlow_Fields =
                    new List<Fig618C_B_SubReport_ClearFlow_Fields>();

                // These objects are created fresh here and read the shared globals again, so the
                // parameter and row values come from the same global state.
                Fig618C_B_Report_Parameters objFig618C_B_Report_Parameters = new Fig618C_B_Report_Parameters();
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                WindAnalysis.Report.GustFactor.DetailGustFactor objDetailGustFactor = new WindAnalysis.Report.GustFactor.DetailGustFactor();

                string temp_Pressure = string.Empty;
                // The pressure uses the unrounded float qh from the global AP data. The Qh column
                // shows the two-decimal string instead.
                float _Qh_Z = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh;
                // L holds the gust factor G and is passed to GetP as its G argument.
                float L = objDetailGustFactor.G;
                string Qh = objFig618C_B_Report_Parameters.qh;
                string Kd = objFig618C_B_Report_Parameters.Kd;
                string Kz = objFig618C_B_Report_Parameters.Kzth;
                // K3 holds the formatted Kh value, and Kz holds Kzth.
                string K3 = objFig618C_B_Report_Parameters.Kh;
                string Cn_K3_H = objAP_Topogarphy_SubReport.K3_H.ToString("N2");

                // Holds four values for the two tables, or null if GetCn failed.
                List<float> list_Cn = GetCn(this.RoofAngle, _arrClearFlow);

                for (int i = 0; i < LoadCase.Count; i++)
                {
                    //Special NOTE : NOtice the sequence of the Cn value
                    temp_Pressure = GetP(_Qh_Z, L, list_Cn[i]);
                    // Arguments are positional: the Kh string fills the row's Kz, the topography
                    // K3_H fills K3, and Kzth fills Kzt. The Cn column shows the coefficient
                    // rounded to two decimals, while GetP above used the unrounded value.
                    list_Fig618C_B_SubReport_ClearFlow_Fields.Add(new Fig618C_B_SubReport_ClearFlow_Fields(LoadCase[i], Gamma[i], Side[i], K3, Cn_K3_H, Kz, Kd, Qh, list_Cn[i].ToString("N2"), temp_Pressure));
                }
                return list_Fig618C_B_SubReport_ClearFlow_Fields;
            }
            catch
            {
                // A null here reaches the subreport as the value of the "ClearFlow" data source.
                return null;
            }
        }

        /// <summary>
        /// Follows the same steps as the clear-flow builder but reads _arrObstructedFlow. Both
        /// tables therefore share load case, gamma, side and factor columns and differ only in Cn
        /// and pressure.
        /// </summary>
        private List<Fig618C_B_SubReport_ObstructedFlow_Fields> GetFig618C_B_SubReport_ObstructedFlow_Fields()
        {
            try
            {
                List<string> LoadCase = new List<string>() { "A", "A", "B", "B" };
                List<string> Gamma = new List<string>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> Side = new List<string>() { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618C_B_SubReport_ObstructedFlow_Fields> list_Fig618C_B_SubReport_ObstructedFlow_Fields =
                    new List<Fig618C_B_SubReport_ObstructedFlow_Fields>();

                Fig618C_B_Report_Parameters objFig618C_B_Report_Parameters = new Fig618C_B_Report_Parameters();
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                WindAnalysis.Report.GustFactor.DetailGustFactor objDetailGustFactor = new WindAnalysis.Report.GustFactor.DetailGustFactor();

                string temp_Pressure = string.Empty;
                float _Qh_Z = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh;
                float L = objDetailGustFactor.G;
                string Qh = objFig618C_B_Report_Parameters.qh;
                string Kd = objFig618C_B_Report_Parameters.Kd;
                string Kz = objFig618C_B_Report_Parameters.Kzth;
                string K3 = objFig618C_B_Report_Parameters.Kh;
                string Cn_K3_H = objAP_Topogarphy_SubReport.K3_H.ToString("N2");

                // This table argument is the only input that differs from the clear-flow builder.
                List<float> list_Cn = GetCn(this.RoofAngle, _arrObstructedFlow);

                for (int i = 0; i < LoadCase.Count; i++)
                {
                    //Special NOTE : NOtice the sequence of the Cn value
                    temp_Pressure = GetP(_Qh_Z, L, list_Cn[i]);
                    // Uses the same positional mapping of Kh, K3_H and Kzth as the clear-flow
                    // rows.
                    list_Fig618C_B_SubReport_ObstructedFlow_Fields.Add(new Fig618C_B_SubReport_ObstructedFlow_Fields(LoadCase[i], Gamma[i], Side[i], K3, Cn_K3_H, Kz, Kd, Qh, list_Cn[i].ToString("N2"), temp_Pressure));
                }
                return list_Fig618C_B_SubReport_ObstructedFlow_Fields;
            }
            catch
            {
                // A null here reaches the subreport as the value of the "ObstructedFlow" data
                // source.
                return null;
            }
        }

        /// <summary>
        /// Must run before the row builders and before the roofAngle parameter is built. Parsing
        /// follows the current culture.
        /// </summary>
        private void CalculateFieldsValue()
        {
            RoofAngle = System.Convert.ToSingle(GlobalData.F618_txtRoofAngle.Text);
        }

        /// <summary>
        /// Returns qh·G·Cn as a two-decimal string and, when the global switch is on, lifts small
        /// magnitudes to MinPressure with the product's sign. Example with MinPressure 10: qh 20, G
        /// 0.85 and Cn -0.5 give -8.5, which lies inside [-10, 10], so the result is "-10.00" with
        /// the switch at 1 and "-8.50" otherwise. If any step throws, the empty string is returned.
        /// </summary>
        private String GetP(float qh, float G, float Cn)
        {
            String Pressure = String.Empty;
            try
            {
                // MinPressure comes from _GlobalReport, not _GlobalReportAP, and is read again on
                // every call.
                float MinPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                // temp1 is the minimum carrying the product's sign. A product of exactly 0 is not
                // negative, so it gets +MinPressure.
                float temp1 = qh * G * Cn < 0 ? (-MinPressure) : MinPressure;
                // Only products whose magnitude is within MinPressure are replaced; larger ones
                // pass through unchanged.
                float temp2 = (qh * G * Cn) >= (-MinPressure) && (qh * G * Cn) <= MinPressure ? temp1 : (qh * G * Cn);
                // The minimum applies only when UseMinWindPressure is exactly 1; any other value
                // keeps the raw product.
                float temp3 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? temp2 : (qh * G * Cn);
                // "N02" means two decimals with group separators, so 1234.567 becomes "1,234.57"
                // under a culture with a period decimal and comma thousands.
                return Pressure = temp3.ToString("N02");
            }
            catch { return Pressure; }
        }

        /// <summary>
        /// For each table in arrCn, interpolates a coefficient pair for RoofAngle between the
        /// matched row and the next one. It then overrides that pair by roof angle and by the
        /// height-to-width ratio. It returns two values per table in table order: Cn_Leeward first,
        /// then Cn_Windward. Any exception returns null, such as a height or width text that does
        /// not parse.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float x1 = 0;
            float x2 = 0;
            Int32 i1 = 0;
            Int32 i2 = 0;
            Int32 _ExactMatch = 0;
            float y1_Windward = 0;
            float y2_Windward = 0;
            float y1_Leeward = 0;
            float y2_Leeward = 0;
            float y1_GammaWindard = 0;
            float y2_GammaWindard = 0;
            float y1_GammaLeeward = 0;
            float y2_GammaLeeward = 0;
            float Cn_Windward = 0;
            float Cn_Leeward = 0;
            float hd_Ratio=0;
            float Width = 0;

            List<float> temp = new List<float>();

            try
            {
                // The loop covers every table in arrCn. With the two-table arrays used here, the
                // result has four entries.
                for (int k = 0; k < arrCn.Length; k++)
                {
                    // Clearing these per table keeps values from the previous table out of this
                    // one.
                    Cn_Windward = 0;
                    Cn_Leeward = 0;
                    y1_Windward = 0;
                    y1_Leeward = 0;
                    y2_Leeward = 0;
                    y2_Windward = 0;
                    y1_GammaWindard = 0;
                    y2_GammaWindard = 0;
                    y1_GammaLeeward = 0;
                    y2_GammaLeeward = 0;
                    hd_Ratio = 0;
                    Width = 0;
                    i1 = 0;
                    i2 = 0;
                    // Columns follow the same counting as the rows: 1 is the angle column, and 2
                    // and 3 are the coefficient columns.
                    i1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[k], 1, 1);
                    // The tables have seven rows, counted from 1. The upper neighbour is one row
                    // above the matched row unless i1 equals 7, the last row.
                    i2 = (i1 == 7) ? 7 : i1 + 1;
                    // The branch below reads -1 as no exact match; any other value is the row
                    // whose values become y2.
                    _ExactMatch = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[k], 1, 1);
                    // x1 and x2 are the angles of the two bracketing rows, and the y1 values
                    // always come from row i1.
                    x1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (i1), 1, 1);
                    x2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (i2), 1, 1);
                    y1_Leeward = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (i1), 2, 1);
                    y1_GammaWindard = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (i1), 3, 1);
                    if (_ExactMatch == -1)
                    {
                        y2_Leeward = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (i2), 2, 1);
                        y2_GammaWindard = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (i2), 3, 1);
                    }
                    else//exact +ve or -ve case is matched
                    {
                        // On an exact match, y2 comes from the matched row. If that row is i1, y2
                        // equals y1, the interpolation below multiplies zero, and Cn is simply y1.
                        y2_Leeward = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (_ExactMatch), 2, 1);
                        y2_GammaWindard = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[k], (_ExactMatch), 3, 1);
                    }
                    // At 45 the upper neighbour is clamped to row 7, so x2 equals x1 and the
                    // formula below would divide zero by zero. This branch reads the last row,
                    // array index 6, directly instead.
                    if (RoofAngle == 45)
                    {
                        Cn_Leeward = arrCn[k][6, 1];
                        Cn_Windward = arrCn[k][6, 2];
                    }
                    else
                    {
                        // Cn = y1 + |angle − x1| / |x2 − x1| · (y2 − y1). Example: RoofAngle 20
                        // with i1 at the 15.00 row of the first clear-flow table gives -1.10 +
                        // (5/7.5)·0 = -1.10 for Cn_Leeward. Cn_Windward is 0.40 + (5/7.5)·(-0.10 −
                        // 0.40) ≈ 0.067.
                        Cn_Leeward =
                            ((Math.Abs(RoofAngle - x1)) / (Math.Abs((x2 - x1))) * (y2_Leeward - y1_Leeward)) + y1_Leeward;
                        Cn_Windward =
                            ((Math.Abs(RoofAngle - x1)) / (Math.Abs((x2 - x1))) * (y2_GammaWindard - y1_GammaWindard)) + y1_GammaWindard;
                    }

                    // The ratio is the height text box over the width text box, parsed again for
                    // each table. A width of 0 gives infinity or NaN, which fails the range test
                    // below and zeroes both values.
                    hd_Ratio = System.Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text) / (System.Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text));
                    // Within 0.25 to 1.00 inclusive, the pair is kept or replaced by row 0.
                    // Outside that range both become 0. GetP then reports 0, or +MinPressure when
                    // the minimum is applied.
                    if (hd_Ratio >= 0.25 && hd_Ratio <= 1.00)
                    {
                        // Below 7.5, row 0 is used as it stands. For example, RoofAngle 5 with the
                        // first clear-flow table gives 1.20 and 0.30 instead of an interpolated
                        // pair.
                        if (RoofAngle < 7.50)
                        {
                            Cn_Leeward = arrCn[k][0, 1];
                            Cn_Windward = arrCn[k][0, 2];
                        }
                        else
                        {
                            Cn_Leeward = Cn_Leeward;
                            Cn_Windward = Cn_Windward;
                        }
                    }
                    else
                    {
                        Cn_Leeward = 0;
                        Cn_Windward = 0;
                    }
                    // The adding order sets the caller's indices: 0 and 1 for the first table, 2
                    // and 3 for the second.
                    temp.Add(Cn_Leeward);
                    temp.Add(Cn_Windward);
                }
                return temp;
            }
            catch
            {
                // Callers index the result directly, so a null here makes their loop throw and
                // they return null too.
                return null;
            }
        }

    }
}
