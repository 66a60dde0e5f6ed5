/*
 * Builds the data for a wind-load report whose layout is an RDLC file embedded in the assembly.
 * GetReportData fills the main page's parameters from job information, the figure's parameter
 * object and topography values. It then computes two four-row tables, clear flow and obstructed
 * flow, into fields before hooking the subreport event. When the viewer renders the page-two
 * subreport, the handler passes those stored lists as data sources, so GetReportData must run
 * before rendering. Each row pairs a net coefficient, interpolated by roof angle from a built-in
 * lookup, with a pressure made from qh, the gust factor and that coefficient.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Windows;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig618B_F
{
    /// <summary>
    /// Implements IReport and holds the computed subreport rows between GetReportData and the
    /// viewer's subreport callback.
    /// </summary>
    class Fig618B_F : IReport
    {
        #region Methods

        #region GetReportData

        /// <summary>
        /// Configures the viewer in one pass: layout resource, all parameters, then the subreport
        /// hook. Several values get a unit suffix here, and topography values are formatted to two
        /// decimals, so the layout receives ready-to-print strings rather than numbers.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //Report file path
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618B_F.Fig618B_F.rdlc";

                //Get the Report Common parameters
                Fig618B_F_Report_Parameter objParameter = new Fig618B_F_Report_Parameter();
                // The job header fields are converted with ToString, so a null field throws here
                // and the exception is rethrown to the caller.
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                ReportParameter p1 = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter p2 = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter p3 = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter p4 = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter p5 = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter p6 = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter p7 = new ReportParameter("eng", objJobInformation.Engg.ToString());

                ReportParameter p8 = new ReportParameter("constant", objParameter.Constant.ToString());
                ReportParameter p9 = new ReportParameter("meanSeaLevel", objParameter.MeanSeaLevel.ToString() + "   ft");
                ReportParameter p10 = new ReportParameter("airDensity", objParameter.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter p11 = new ReportParameter("category", objParameter.Category.ToString());
                ReportParameter p12 = new ReportParameter("impFactor", objParameter.ImportanceFactor.ToString());
                ReportParameter p13 = new ReportParameter("expCategory", objParameter.ExposureCategory.ToString());
                ReportParameter p15 = new ReportParameter("alpha", objParameter.Alpha.ToString());
                ReportParameter p16 = new ReportParameter("zg", objParameter.Zg.ToString() + "   ft");
                ReportParameter p17 = new ReportParameter("basicWindSpeed", objParameter.BasicWindSpeed.ToString() + "   mph");
                ReportParameter p18 = new ReportParameter("height", objParameter.Height.ToString() + "   ft");
                // The layout parameter named kz is filled from Kh, and t below is filled from l;
                // the names on the two sides differ, so change them as a pair with the layout.
                ReportParameter p19 = new ReportParameter("kz", objParameter.Kh.ToString());
                ReportParameter p21 = new ReportParameter("kzth", objParameter.Kzth.ToString());
                ReportParameter p22 = new ReportParameter("topography", objParameter.Topography.ToString());

                ReportParameter p36 = new ReportParameter("kd", objParameter.Kd.ToString());
                ReportParameter p37 = new ReportParameter("unitLabel", objParameter.UnitLabel.ToString());
                // equalTo and equation are fixed text for the layout, not computed values.
                ReportParameter p38 = new ReportParameter("equalTo", "=");
                ReportParameter p39 = new ReportParameter("equation", "= qz.G.Cn");
                ReportParameter p40 = new ReportParameter("roofAngle", objParameter.RoofAngle.ToString() + " " + "deg.");
                ReportParameter p41 = new ReportParameter("catConstant", objParameter.CategoryConstant.ToString());
                ReportParameter p42 = new ReportParameter("gfLabel", objParameter.GfLabel.ToString());
                
                ReportParameter p43 = new ReportParameter("zmin", objParameter.Zmin.ToString() + " ft");
                ReportParameter p44 = new ReportParameter("e", objParameter.E.ToString());
                ReportParameter p45 = new ReportParameter("t", objParameter.l.ToString() + " ft");
                ReportParameter p46 = new ReportParameter("c", objParameter.C.ToString());
                ReportParameter p47 = new ReportParameter("z", objParameter.Z.ToString() + " ft");
                ReportParameter p48 = new ReportParameter("lz1", objParameter.Lz1.ToString());
                ReportParameter p49 = new ReportParameter("lz2", objParameter.Lz2.ToString() + " ft");
                ReportParameter p50 = new ReportParameter("q", objParameter.Q.ToString());
                ReportParameter p51 = new ReportParameter("g", objParameter.G.ToString());
                ReportParameter p52 = new ReportParameter("width", objParameter.Width.ToString() + "   ft");
                ReportParameter p53 = new ReportParameter("depth", objParameter.Depth.ToString() + "   ft");


                //Get the Report parameters
                AP_Topogarphy_SubReport objTopo = new AP_Topogarphy_SubReport();

                // One string and one float are reused for each topography value; each pair is read
                // at once into its own ReportParameter, so the reuse does not mix values.
                string source = "lh";
                float destination = objTopo.Lh;
                ReportParameter p23 = new ReportParameter(source, destination.ToString("N2") + " ft");

                source = "h";
                destination = objTopo.H;
                ReportParameter p24 = new ReportParameter(source, destination.ToString("N2") + " ft");

                source = "h_lh";
                destination = objTopo.H_Lh;
                ReportParameter p25 = new ReportParameter(source, destination.ToString("N2"));

                source = "k1";
                destination = objTopo.K1;
                ReportParameter p26 = new ReportParameter(source, destination.ToString("N2"));

                source = "x";
                destination = objTopo.X;
                ReportParameter p27 = new ReportParameter(source, destination.ToString("N2") + " ft");

                source = "x_lh";
                destination = objTopo.X_Lh;
                ReportParameter p28 = new ReportParameter(source, destination.ToString("N2"));

                source = "k2Value";
                destination = objTopo.K2Value;
                ReportParameter p29 = new ReportParameter(source, destination.ToString("N2"));
                // The label is passed as text, while the value beside it is formatted to two
                // decimals.
                ReportParameter p30 = new ReportParameter("k2Label", objTopo.K2Label.ToString());

                source = "z_lh";
                destination = objTopo.Z_Lh1;
                ReportParameter p31 = new ReportParameter(source, destination.ToString("N2"));

                source = "k3_h";
                destination = objTopo.K3_H;
                ReportParameter p32 = new ReportParameter(source, destination.ToString("N2"));
                // heading, hideK2Label and zlhLabel are fixed strings that set captions in the
                // layout.
                ReportParameter p33 = new ReportParameter("heading", "K3");
                ReportParameter p34 = new ReportParameter("hideK2Label", "Yes");
                ReportParameter p35 = new ReportParameter("zlhLabel", "Z/Lh");

                // Both lists are built now and kept in fields because the subreport callback reads
                // them from there; either may be null if its builder failed.
                objClearFlow = GetFig618B_F_ClearFlow();
                objObstructedFlow = GetFig618B_F_ObstructedFlow();

                // Nulling these locals only drops references; the parameters already hold their
                // strings.
                objTopo = null;
                objParameter = null;
                objJobInformation = null;

                // All parameters built above are passed in a single SetParameters call.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { p13, p15, p16, p17, p11, p12, p18, p10, p8, p19, p36, p9, p21, p22, p37, p23, p24, p25, p26, p27, p28, p29, p30, p31, p32, p1, p2, p3, p4, p5, p6, p7, p38, p40, p42, p41, p43, p44, p45, p46, p47, p48, p49, p50, p51, p52, p53, p33, p34, p35, p39 });
                // The handler is attached on each call and reads the fields at render time, so it
                // sees the lists stored by the latest call.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SubReport Adding
        /// <summary>
        /// Rows for the clear-flow and obstructed-flow tables, written by GetReportData and read by
        /// the subreport handler.
        /// </summary>
        List<Fig618B_F_ClearFlow> objClearFlow;
        List<Fig618B_F_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Runs when the viewer processes a subreport. Only the page-two report path gets data
        /// sources, under the names ClearFlow and ObstructedFlow; any other path falls through with
        /// nothing added.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                string reportName = e.ReportPath;
                switch (reportName)
                {
                    case "WindAnalysis.Report.Fig618B_F.Fig618B_F_Page2":

                        //Add datasource to Report DataSource                        
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));

                        //Keep the datasources, so every pass, such as a refresh, gets the same data

                        break;
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds four rows: A windward, A leeward, B windward, B leeward. GetCn returns two values
        /// per lookup table in table order, windward then leeward, so with two tables cn[0] to
        /// cn[3] line up with these rows: table 0 feeds A and table 1 feeds B. If GetCn returns
        /// null, indexing throws and this method returns null.
        /// </summary>
        private List<Fig618B_F_ClearFlow> GetFig618B_F_ClearFlow()
        {
            try
            {
                List<string> ss = new List<string> { "A", "A", "B", "B" };
                List<string> theta = new List<string> { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> posOfCf = new List<string> { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618B_F_ClearFlow> objListClearFlowData = new List<Fig618B_F_ClearFlow>();

                Fig618B_F_Report_Parameter objReportPara = new Fig618B_F_Report_Parameter();
                string k3 = GetK3();
                string P = string.Empty;
                List<float> cn = GetCn(Convert.ToSingle(objReportPara.RoofAngle), _arrClearFlow);
                for (int i = 0; i < ss.Count; i++)
                {
                    // The pressure for each row uses the shared qh, this row's coefficient and the
                    // gust factor; GetP applies the minimum-pressure clamp.
                    P = GetP(GlobalData._GlobalReportAP.Qh, cn[i], objReportPara.GetG());
                    // Kh, K3, Kzt, Kd and qh are the same on every row; only the labels, Cn and
                    // pressure vary.
                    objListClearFlowData.Add(new Fig618B_F_ClearFlow(ss[i], theta[i], posOfCf[i], objReportPara.Kh, k3, objReportPara.Kzth, objReportPara.Kd, objReportPara.qh, cn[i].ToString("N2"), P));
                }

                return objListClearFlowData;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Built the same way as the clear-flow rows but driven by the obstructed-flow tables; the
        /// label lists must keep the same order as GetCn's output so each coefficient lands under
        /// the right label.
        /// </summary>
        private List<Fig618B_F_ObstructedFlow> GetFig618B_F_ObstructedFlow()
        {
            try
            {
                List<string> ss = new List<string> { "A", "A", "B", "B" };
                List<string> theta = new List<string> { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> posOfCf = new List<string> { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618B_F_ObstructedFlow> objListObstructedData = new List<Fig618B_F_ObstructedFlow>();

                Fig618B_F_Report_Parameter objReportPara = new Fig618B_F_Report_Parameter();
                string k3 = GetK3();
                string PVal = string.Empty;
                List<float> cn = GetCn(Convert.ToSingle(objReportPara.RoofAngle), _arrObstructedFlow);
                for (int i = 0; i < ss.Count; i++)
                {
                    PVal = GetP(GlobalData._GlobalReportAP.Qh, cn[i], objReportPara.GetG());
                    objListObstructedData.Add(new Fig618B_F_ObstructedFlow(ss[i], theta[i], posOfCf[i], objReportPara.Kh, k3, objReportPara.Kzth, objReportPara.Kd, objReportPara.qh, cn[i].ToString("N2"), PVal));
                }
                
                return objListObstructedData;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H from a new topography object and formats it to two decimals; on any exception
        /// it returns null, which then appears as a null K3 in every row.
        /// </summary>
        private string GetK3()
        {
            try
            {
                AP_Topogarphy_SubReport objTopo = new AP_Topogarphy_SubReport();
                double k3 = objTopo.K3_H;
                objTopo = null;
                return k3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes P = qh · G · Cn. When UseMinWindPressure equals 1, any value inside or on the
        /// band from -MinPressure to +MinPressure is pushed to the edge matching its sign, and zero
        /// goes to +MinPressure. Example with MinPressure 16, qh 20 and G 0.85: Cn 0.3 gives 5.1,
        /// which becomes 16.00; Cn -0.3 gives -5.1, which becomes -16.00; Cn 1.2 gives 20.4, which
        /// is outside the band and stays 20.40. With the option off, the raw product is returned.
        /// </summary>
        private string GetP(float qh, float Cn, float Gust)
        {
            string result = string.Empty;
            try
            {
                double Max = -(GlobalData._GlobalReport.MinPressure);
                double Min = +(GlobalData._GlobalReport.MinPressure);
                float P = qh * Gust * Cn;
                double P1 = P < 0 ? Max : Min;
                double P2 = P >= Max && P <= Min ? P1 : P;
                result = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? P2 : P).ToString("N2");
                return result;
            }
            catch
            {
                // On failure the empty string is returned, so the row shows a blank pressure.
                return result;
            }
        }

        

        /// <summary>
        /// For each table in arrCn, finds the rows around RoofAngle and linearly interpolates the
        /// windward and leeward coefficients, appending them as a pair. The result therefore holds
        /// twice as many values as there are tables. The GlobalData helper calls pass column 2 for
        /// windward and 3 for leeward, while the direct array reads below use columns 1 and 2 for
        /// the same values.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float Cn1 = 0;
            float Cn2 = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            float Cn1A = 0;
            float Cn1B = 0;
            float Cn1C = 0;
            float Cn2A = 0;
            float Cn2B = 0;
            float Cn2C = 0;
            float Cn1ANew = 0;
            float Cn2ANew = 0;
            float theta1 = 0;
            float theta2 = 0;

            List<float> lstCn = new List<float>();
            try
            {
                for (int active = 0; active < arrCn.Length; active++)
                {
                    // All working values are reset for each table so nothing carries over from the
                    // previous one.
                    Cn1A = 0;
                    Cn1B = 0;
                    Cn1C = 0;
                    Cn2A = 0;
                    Cn2B = 0;
                    Cn2C = 0;
                    Cn1ANew = 0;
                    Cn2ANew = 0;
                    theta1 = 0;
                    theta2 = 0;
                    
                    // i is the lower bracketing row and j the next row up; k is the exact-match
                    // row, or -1 when RoofAngle is not one of the table's angles.
                    i = 0;
                    j = 0;

                    //Find the lower side match value
                    i = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[active], 1, 1);

                    //Find the upper side match value
                    j = i == 7 ? 7 : i + 1;

                    //Find whether there is an exact match
                    k = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[active], 1, 1);
     
                    // theta1 and theta2 are the angles of the bracketing rows; the B values come
                    // from the lower row.
                    theta1 = GlobalData._GlobalReport.GetIndexValue(arrCn[active], i, 1, 1);
                    theta2 = GlobalData._GlobalReport.GetIndexValue(arrCn[active], j, 1, 1);

                    Cn1B = GlobalData._GlobalReport.GetIndexValue(arrCn[active], i, 2, 1); //column 2 = CnWindward
                    Cn2B = GlobalData._GlobalReport.GetIndexValue(arrCn[active], i, 3, 1); //column 3 = CnLeeward

                    // The A values come from the upper row when there is no exact match, and from
                    // the matching row otherwise.
                    if (k == -1)
                    {
                        //If no exact match is there then find the window range value

                        Cn1A = GlobalData._GlobalReport.GetIndexValue(arrCn[active], j, 2, 1); //column 2 = CnWindward
                        Cn2A = GlobalData._GlobalReport.GetIndexValue(arrCn[active], j, 3, 1); //column 3 = CnLeeward

                    }
                    else
                    {
                        //Fixed value
                        Cn1A = GlobalData._GlobalReport.GetIndexValue(arrCn[active], k, 2, 1); //column 2 = CnWindward
                        Cn2A = GlobalData._GlobalReport.GetIndexValue(arrCn[active], k, 3, 1); //column 3 = CnLeeward
                    }

                    // At exactly 45 degrees the last row is read directly instead of interpolated.
                    if (RoofAngle == 45)
                    {
                        Cn1ANew = arrCn[active][6, 1];
                        Cn2ANew = arrCn[active][6, 2];
                    }
                    else
                    {
                        //Find the Cn with window calc
                        Cn1ANew = ((Math.Abs(RoofAngle - theta1) / Math.Abs(theta2 - theta1)) * (Cn1A - Cn1B)) + Cn1B;
                        // Cn = B + (|angle - theta1| / |theta2 - theta1|) · (A - B). Example on
                        // the first clear-flow table at 10 degrees, if i is the 7.5 row and j the
                        // 15 row: the fraction is 2.5 / 7.5 = 1/3, windward stays 1.1, and leeward
                        // is -0.3 + (1/3)(-0.1) ≈ -0.333.
                        Cn2ANew = ((Math.Abs(RoofAngle - theta1) / Math.Abs(theta2 - theta1)) * (Cn2A - Cn2B)) + Cn2B;
                    }
                

                    // Height and width are parsed from text boxes on every table pass; text that
                    // does not parse throws, and the whole method returns null.
                    float r = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    float l = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // Coefficients are used only when height over width is between 0.25 and 1
                    // inclusive; otherwise both are 0. For example, height 10 and width 20 give
                    // 0.5, which is in range. A zero width makes the float division infinite or
                    // NaN, which fails the test and also yields 0 rather than throwing.
                    if (r/l >= 0.25 && r/l <= 1)
                    {
                        // Below 7.5 degrees the first row's values are used as they are, without
                        // interpolation.
                        if (RoofAngle < 7.5)
                        {
                            Cn1 = arrCn[active][0, 1];
                            Cn2 = arrCn[active][0, 2];
                        }
                        else
                        {
                            Cn1 = Cn1ANew;
                            Cn2 = Cn2ANew;
                        }
                    }
                    else
                    {
                        Cn1 = 0;
                        Cn2 = 0;
                    }
                    
                    // Windward is added before leeward, and the row builders depend on this order.
                    lstCn.Add(Cn1);
                    lstCn.Add(Cn2);
                }

                return lstCn;
            }
            catch
            {
                // A null here makes both row builders return null.
                return null;
            }
        }

        /// <summary>
        /// One lookup table for row group A and one for B. Each row holds the roof angle in
        /// degrees, then the windward and leeward coefficients, with angles rising in 7.5-degree
        /// steps from 0 to 45.
        /// </summary>
        private float[][,] _arrClearFlow = new float[][,]{ new float[,]{ {0, 1.2f, 0.3f},
                                                                        {7.5f, 1.1f , -0.3f},
                                                                        {15, 1.1f, -0.4f},
                                                                        {22.5f, 1.1f, 0.1f},
                                                                        {30, 1.3f, 0.3f},
                                                                        {37.5f, 1.3f, 0.6f},
                                                                        {45, 1.1f, 0.9f}
                                                                    }, 
                                                           new float[,]{ {0, -1.1f, -0.1f},
                                                                        {7.5f, 0.2f , -1.2f},
                                                                        {15, 0.1f, -1.1f},
                                                                        {22.5f, -0.1f, -0.8f},
                                                                        {30, -0.1f, -0.9f},
                                                                        {37.5f, -0.2f, -0.6f},
                                                                        {45, -0.3f, -0.5f}
                                                                    }
                                                          };
        
        /// <summary>
        /// Same layout as the clear-flow tables, read for the obstructed-flow rows.
        /// </summary>
        private float[][,] _arrObstructedFlow = new float[][,]{ new float[,]{ {0, -0.5f, -1.2f},
                                                                        {7.5f, -1.6f , -1},
                                                                        {15, -1.2f, -1},
                                                                        {22.5f, -1.2f, -1.2f},
                                                                        {30, -0.7f, -0.7f},
                                                                        {37.5f, -0.6f, -0.6f},
                                                                        {45, -0.5f, -0.5f}
                                                                    }, 
                                                           new float[,]{ {0, -1.1f, -0.6f},
                                                                        {7.5f, -0.9f , -1.7f},
                                                                        {15, -0.6f, -1.6f},
                                                                        {22.5f, -0.8f, -1.7f},
                                                                        {30, -0.2f, -1.1f},
                                                                        {37.5f, -0.3f, -0.9f},
                                                                        {45, -0.3f, -0.7f}
                                                                    }
                                                          };

        #endregion SubReport Adding
        #endregion
        #endregion
    }
}
