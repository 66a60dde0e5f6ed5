/*
 * Fills a WinForms ReportViewer with a wind pressure report. GetReportData reads the roof height
 * from a shared input control and computes Kh, Qh and Kzth. It gathers job, topography and gust
 * factor values into report parameters and picks one of three embedded report definitions from the
 * selected gust factor category. It then builds two six-row tables, for clear and obstructed flow,
 * by interpolating coefficients from the built-in tables over the roof angle (GetCn) and turning
 * each coefficient into a pressure (GetP). Kh, Qh, Kzth and GustFactor are written first and read
 * later by the table builders, and the tables are kept in fields until the viewer raises
 * SubreportProcessing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig30_8_3
{
    /// <summary>
    /// Implements IReport; state lives in instance fields, so one GetReportData call prepares the
    /// data that its SubreportProcessing handler later serves.
    /// </summary>
    class Fig30_8_3 : IReport
    {
        #region Fig30_8_3 Clear Flow

        /// <summary>
        /// Clear flow coefficients: nine 5x3 tables, three per roof zone in the order zones 1, 2,
        /// 3. Within a zone, GetCn uses the first table when the zone area is at most a², the
        /// second when it is at most 4a², and the third above that. Each row is {roof angle in
        /// degrees, value reported as the (+) case, value reported as the (-) case}, with angles 0,
        /// 7.5, 15, 30 and 45. Zone 1's three tables are identical, and zones 2 and 3 reuse the
        /// lower zones' tables for larger areas.
        /// </summary>
        private float[][,] _arrClearFlow = new float[][,]{
                                                    // Zone 1
                                                   new float[,]{ {0, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15, 1.1f, -1.1f}, {30, 0.9f, -1.3f}, {45, 0.8f, -1.1f}},
                                                   new float[,]{ {0, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15, 1.1f, -1.1f}, {30, 0.9f, -1.3f}, {45, 0.8f, -1.1f}},
                                                   new float[,]{ {0, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15, 1.1f, -1.1f}, {30, 0.9f, -1.3f}, {45, 0.8f, -1.1f}},

                                                   // Zone 2
                                                   new float[,]{ {0, 1.8f, -1.7f}, {7.5f, 1.8f, -1.7f}, {15, 1.7f, -1.7f}, {30, 1.4f, -2}, {45, 1.2f, -1.7f}},
                                                   new float[,]{ {0, 1.8f, -1.7f}, {7.5f, 1.8f, -1.7f}, {15, 1.7f, -1.7f}, {30, 1.4f, -2}, {45, 1.2f, -1.7f}},
                                                   new float[,]{ {0, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15, 1.1f, -1.1f}, {30, 0.9f, -1.3f}, {45, 0.8f, -1.1f}},

                                                   // Zone 3
                                                   new float[,]{ {0, 2.4f, -3.3f}, {7.5f, 2.4f, -3.3f}, {15, 2.2f, -2.2f}, {30, 1.8f, -2.6f}, {45, 1.6f, -2.2f}},
                                                   new float[,]{ {0, 1.8f, -1.7f}, {7.5f, 1.8f, -1.7f}, {15, 1.7f, -1.7f}, {30, 1.4f, -2}, {45, 1.2f, -1.7f}},
                                                   new float[,]{ {0, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15, 1.1f, -1.1f}, {30, 0.9f, -1.3f}, {45, 0.8f, -1.1f}},
                                                   };

        #endregion Fig30_8_3 Clear Flow

        #region Fig30_8_3 Obstructed Flow

        /// <summary>
        /// Obstructed flow coefficients in the same layout and area order as _arrClearFlow. Here
        /// the (+) column is constant within each table, while the (-) column varies with roof
        /// angle and has its largest magnitude at 7.5 degrees.
        /// </summary>
        private float[][,] _arrObstructedFlow = new float[][,]{
                                                    // Zone 1
                                                   new float[,]{ {0, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15, 0.5f, -1.2f}, {30, 0.5f, -1.4f}, {45, 0.5f, -1.2f}},
                                                   new float[,]{ {0, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15, 0.5f, -1.2f}, {30, 0.5f, -1.4f}, {45, 0.5f, -1.2f}},
                                                   new float[,]{ {0, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15, 0.5f, -1.2f}, {30, 0.5f, -1.4f}, {45, 0.5f, -1.2f}},

                                                   // Zone 2
                                                   new float[,]{ {0, 0.8f, -1.8f}, {7.5f, 0.8f, -2.4f}, {15, 0.8f, -1.8f}, {30, 0.8f, -2.1f}, {45, 0.8f, -1.8f}},
                                                   new float[,]{ {0, 0.8f, -1.8f}, {7.5f, 0.8f, -2.4f}, {15, 0.8f, -1.8f}, {30, 0.8f, -2.1f}, {45, 0.8f, -1.8f}},
                                                   new float[,]{ {0, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15, 0.5f, -1.2f}, {30, 0.5f, -1.4f}, {45, 0.5f, -1.2f}},

                                                   // Zone 3
                                                   new float[,]{ {0, 1, -3.6f}, {7.5f, 1, -4.8f}, {15, 1, -2.4f}, {30, 1, -2.8f}, {45, 1, -2.4f}},
                                                   new float[,]{ {0, 0.8f, -1.8f}, {7.5f, 0.8f, -2.4f}, {15, 0.8f, -1.8f}, {30, 0.8f, -2.1f}, {45, 0.8f, -1.8f}},
                                                   new float[,]{ {0, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15, 0.5f, -1.2f}, {30, 0.5f, -1.4f}, {45, 0.5f, -1.2f}},
                                                   };

        #endregion Fig30_8_3 Obstructed Flow

        #region Local Variables

        /// <summary>
        /// Rows for the two subreport data sets. They are assigned at the end of GetReportData and
        /// read by LocalReport_SubreportProcessing, and either may be null if building its list
        /// failed.
        /// </summary>
        private List<Fig30_8_3_ClearFlow> objClearFlow;
        private List<Fig30_8_3_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// RoofHeight, Kh, Qh and Kzth are set at the top of GetReportData, and GustFactor is set
        /// by its gust factor switch and read by GetP. If the selected index is outside 0 to 2,
        /// GustFactor keeps its previous value, which is 0 on a fresh instance and makes every
        /// product in GetP 0.
        /// </summary>
        private float GustFactor, RoofHeight, Kh, Qh, Kzth;

        #endregion Local Variables

        #region Get Report Data

        /// <summary>
        /// Prepares the viewer in one pass: compute shared wind values, build the report
        /// parameters, choose the report definition by gust factor category and set its parameters,
        /// attach the subreport handler, then build the two data lists. Convert.ToSingle throws on
        /// a height text that is not a number, and that exception leaves through the catch below.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                #region Report Parameters

                // Initializing to be used.. for All Gust Factor Category Parameters..
                RoofHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                // Kh, Qh and Kzth are all evaluated at the roof height, so every row of both
                // tables shares them; Qh is the value GetP multiplies by G and Cn.
                Kh = GlobalData.KzatZ_Chapt30(RoofHeight);
                Qh = GlobalData.QzatZ_Chapt30(RoofHeight);
                Kzth = GlobalData._GlobalReportAP.GetKzt(RoofHeight);

                // rp21, jobInfo and lb are read only for their property values; each value is
                // turned into a string here, with units appended as plain text, so the report
                // shows exactly these strings.
                Fig30_8_3_Report_Parameter rp21 = new Fig30_8_3_Report_Parameter();
                JobInformation.JobInformation jobInfo = new JobInformation.JobInformation();
                
                Microsoft.Reporting.WinForms.ReportParameter param0 = new ReportParameter("companyName", jobInfo.CompanyName.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param1 = new ReportParameter("project", jobInfo.Project.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param2 = new ReportParameter("subject", jobInfo.Subject.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param3 = new ReportParameter("location", jobInfo.Location.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param4 = new ReportParameter("file", jobInfo.File.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param5 = new ReportParameter("date", jobInfo.Date.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param6 = new ReportParameter("eng", jobInfo.Engg.ToString());
                
                Microsoft.Reporting.WinForms.ReportParameter param22 = new ReportParameter("constant", rp21.Constant.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param23 = new ReportParameter("meanSeaLevel", rp21.MeanSeaLevel.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter param24 = new ReportParameter("airDensity", rp21.AirDensity.ToString() + "   lb/cu ft");
                Microsoft.Reporting.WinForms.ReportParameter param25 = new ReportParameter("category", rp21.Category.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param26 = new ReportParameter("expCategory", rp21.ExposureCategory.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param27 = new ReportParameter("alpha", rp21.Alpha.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param28 = new ReportParameter("zg", rp21.Zg.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter param29 = new ReportParameter("basicWindSpeed", rp21.BasicWindSpeed.ToString() + "   mph");
                Microsoft.Reporting.WinForms.ReportParameter param30 = new ReportParameter("meanRoofHeight", rp21.MeanRoofHeight.ToString() + "   ft");
                // Width is passed as the raw text of the input box, while Kh and Kzth are rounded
                // to two decimals with N2.
                Microsoft.Reporting.WinForms.ReportParameter param30Width = new ReportParameter("Width", GlobalData.AP_BS_txtWidth.Text.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter param31 = new ReportParameter("kh", Kh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter param32 = new ReportParameter("kzth", Kzth.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter param33 = new ReportParameter("topography", rp21.Topography.ToString());

                #region Topography Parameter

                // The topography values come from their own object; the parameter names held in
                // these local strings (lh, h, h_lh and so on) must match names declared in each
                // report definition.
                Topogarphy_SubReport.AP_Topogarphy_SubReport lb = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                string hh = "lh";
                Microsoft.Reporting.WinForms.ReportParameter param34 = new ReportParameter(hh, lb.Lh.ToString("N2") + " ft");
                string h1 = "h";
                Microsoft.Reporting.WinForms.ReportParameter param35 = new ReportParameter(h1, lb.H.ToString("N2") + " ft");
                string h2 = "h_lh";
                Microsoft.Reporting.WinForms.ReportParameter param36 = new ReportParameter(h2, lb.H_Lh.ToString("N2"));
                string h3 = "k1";
                Microsoft.Reporting.WinForms.ReportParameter param37 = new ReportParameter(h3, lb.K1.ToString("N2"));
                string h4 = "x";
                Microsoft.Reporting.WinForms.ReportParameter param38 = new ReportParameter(h4, lb.X.ToString("N2") + " ft");
                string h5 = "x_lh";
                Microsoft.Reporting.WinForms.ReportParameter param39 = new ReportParameter(h5, lb.X_Lh.ToString("N2"));
                string h6 = "k2Value";
                Microsoft.Reporting.WinForms.ReportParameter param40 = new ReportParameter(h6, lb.K2Value.ToString("N2"));
                string h7 = "k2Label";
                Microsoft.Reporting.WinForms.ReportParameter param41 = new ReportParameter(h7, lb.K2Label.ToString());
                string h8 = "z_lh";
                Microsoft.Reporting.WinForms.ReportParameter param42 = new ReportParameter(h8, lb.Z_Lh1.ToString("N2"));
                string h9 = "k3_h";
                Microsoft.Reporting.WinForms.ReportParameter param43 = new ReportParameter(h9, lb.K3_H.ToString("N2"));

                // Fixed display values: heading shows K3, hideK2Label is sent as the text Yes, and
                // zlhLabel supplies the Z/Lh caption.
                Microsoft.Reporting.WinForms.ReportParameter param44 = new ReportParameter("heading", "K3");
                Microsoft.Reporting.WinForms.ReportParameter param45 = new ReportParameter("hideK2Label", "Yes");
                Microsoft.Reporting.WinForms.ReportParameter param46 = new ReportParameter("zlhLabel", "Z/Lh");

                #endregion Topography Parameter

                Microsoft.Reporting.WinForms.ReportParameter param47 = new ReportParameter("kd", rp21.Kd.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param48 = new ReportParameter("unitLabel", rp21.UnitLabel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param50 = new ReportParameter("equalTo", "=");
                Microsoft.Reporting.WinForms.ReportParameter param51 = new ReportParameter("equation", ": qh G Cn");
                Microsoft.Reporting.WinForms.ReportParameter param52 = new ReportParameter("roofAngle", rp21.RoofAngle.ToString() + " deg.");
                Microsoft.Reporting.WinForms.ReportParameter param53 = new ReportParameter("catConstant", rp21.CategoryConstant.ToString());
                Microsoft.Reporting.WinForms.ReportParameter param54 = new ReportParameter("dimension", rp21.Dimension_a.ToString() + " ft.");
                Microsoft.Reporting.WinForms.ReportParameter param55 = new ReportParameter("zone1", rp21.Zone1Area.ToString() + " Sq.ft.");
                Microsoft.Reporting.WinForms.ReportParameter param56 = new ReportParameter("zone2", rp21.Zone2Area.ToString() + " Sq.ft.");
                Microsoft.Reporting.WinForms.ReportParameter param57 = new ReportParameter("zone3", rp21.Zone3Area.ToString() + " Sq.ft.");
                
                #region Gust Factor Parameters

                // The selected radio button index picks the gust factor method: 0 uses a fixed G
                // of 0.85, 1 reads G from GustFactor, and 2 reads it from FlexibleGustFactor. Any
                // other index sets no report definition and no parameters and leaves GustFactor
                // unchanged.
                int GustFactorIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);
                switch (GustFactorIndex)
                {
                    case (0):
                        #region Simple Geo
                        {
                            // In this branch G is a constant sent without number formatting, so
                            // the report shows 0.85.
                            GustFactor = 0.85f;
                            ReportParameter param58 = new ReportParameter("G", GustFactor.ToString());

                            // Set Report 1 - Simple Geo
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_3.Fig30_8_3_SimpleG.rdlc";
                            // The definition is chosen before SetParameters so the parameters are
                            // matched against it, and every name in the array must be declared by
                            // that definition. The same 44 parameter names, G and Width included,
                            // open all three arrays.
                            reportViewer.LocalReport.SetParameters(new ReportParameter[]{   param26, param27, param28, param29, param25, param30, param24, param22,
                                                                                            param31, param47, param23, param32, param33, param48, param34,
                                                                                            param35, param36, param37, param38, param39, param40, param41, param42, 
                                                                                            param43, param0, param1, param2, param3, param4, param5, param6, param50, 
                                                                                            param52, param53, param54, param55, param56, param57, param44, param45, param46, param51, param58, param30Width });
                        }
                        #endregion Simple Geo
                        break;
                    case (1):
                        #region Rational Geo
                        {
                            var rgfObj = new WindAnalysis.Report.GustFactor.GustFactor();
                            // G is computed by the GustFactor object and narrowed to float; it is
                            // shown with three decimals, and the same float value feeds GetP.
                            GustFactor = Convert.ToSingle(rgfObj.G);
                            ReportParameter param58 = new ReportParameter("G", GustFactor.ToString("N3"));
                            ReportParameter param59 = new ReportParameter("zmin", rgfObj.Zmin.ToString() + " ft");
                            ReportParameter param60 = new ReportParameter("e", rgfObj.E.ToString());
                            ReportParameter param61 = new ReportParameter("t", rgfObj.l.ToString() + " ft");
                            ReportParameter param62 = new ReportParameter("c", rgfObj.C.ToString());
                            ReportParameter param63 = new ReportParameter("z", rgfObj.Z.ToString() + " ft");
                            ReportParameter param64 = new ReportParameter("lz1", rgfObj.Lz1.ToString());
                            ReportParameter param65 = new ReportParameter("lz2", rgfObj.Lz2.ToString() + " ft");
                            ReportParameter param66 = new ReportParameter("q", rgfObj.Q.ToString("N3"));
                            ReportParameter param67 = new ReportParameter("depth", rgfObj.Depth.ToString("N2") + "   ft");

                            // Set Report 1 - Rational Geo
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_3.Fig30_8_3_RationalG.rdlc";
                            // Sends the 44 shared parameters plus nine rational gust factor
                            // values, zmin through depth; the parameter named t carries the
                            // object's l value.
                            reportViewer.LocalReport.SetParameters(new ReportParameter[]{   param26, param27, param28, param29, param25, param30, param24, param22,
                                                                                            param31, param47, param23, param32, param33, param48, param34,
                                                                                            param35, param36, param37, param38, param39, param40, param41, param42, 
                                                                                            param43, param0, param1, param2, param3, param4, param5, param6, param50, 
                                                                                            param52, param53, param54, param55, param56, param57, param44, param45, param46, param51, param58, param30Width,
                                                                                            param59, param60, param61, param62, param63, param64, param65, param66, param67});
                        }
                        #endregion Rational Geo
                        break;
                    case (2):
                        #region Flexible Geo
                        {
                            // FlexibleGustFactor supplies G and the intermediate values shown on
                            // the flexible report; GustFactorEq, NaturalFrequency_Page3 and
                            // DampingRatio_Page3 are passed through as strings without number
                            // formatting.
                            var flxObj = new FlexibleGustFactor();
                            GustFactor = Convert.ToSingle(flxObj.G);
                            ReportParameter param58 = new ReportParameter("G", GustFactor.ToString("N3"));
                            ReportParameter param59 = new ReportParameter("zmin", flxObj.Zmin.ToString("N2") + " ft");
                            ReportParameter param60 = new ReportParameter("e", flxObj.E.ToString("N3"));
                            ReportParameter param61 = new ReportParameter("l", flxObj.l.ToString("N2") + " ft");
                            ReportParameter param62 = new ReportParameter("c", flxObj.C.ToString("N3"));
                            ReportParameter param63 = new ReportParameter("z", flxObj.Z.ToString("N2") + " ft");
                            ReportParameter param64 = new ReportParameter("lz1", flxObj.Lz1.ToString("N3"));
                            ReportParameter param65 = new ReportParameter("lz2", flxObj.Lz2.ToString("N1") + " ft");
                            ReportParameter param66 = new ReportParameter("q", flxObj.Q.ToString("N3"));
                            ReportParameter param67 = new ReportParameter("GustFactorEq", flxObj.GustFactorEq);
                            ReportParameter param68 = new ReportParameter("bNeg", flxObj.BNegative.ToString("N3"));
                            ReportParameter param69 = new ReportParameter("alphaNeg", flxObj.AlphaNegative.ToString("N3"));
                            ReportParameter param70 = new ReportParameter("bCarrot", flxObj.BCarrot.ToString("N3"));
                            ReportParameter param71 = new ReportParameter("alphaCarrot", flxObj.AlphaCarrot.ToString("N3"));
                            ReportParameter param72 = new ReportParameter("vz", flxObj.Vz.ToString("N2") + " ft/s");
                            ReportParameter param73 = new ReportParameter("n1", flxObj.N1.ToString("N3"));
                            ReportParameter param74 = new ReportParameter("rn", flxObj.Rn.ToString("N3"));
                            ReportParameter param75 = new ReportParameter("nh", flxObj.Nh.ToString("N3"));
                            ReportParameter param76 = new ReportParameter("nb", flxObj.Nb.ToString("N3"));
                            ReportParameter param77 = new ReportParameter("nl", flxObj.Nl.ToString("N3"));
                            ReportParameter param78 = new ReportParameter("rh", flxObj.Rh.ToString("N3"));
                            ReportParameter param79 = new ReportParameter("rb", flxObj.Rb.ToString("N3"));
                            ReportParameter param80 = new ReportParameter("rL", flxObj.RL.ToString("N3"));
                            ReportParameter param81 = new ReportParameter("r", flxObj.R.ToString("N3"));
                            ReportParameter param82 = new ReportParameter("gq", flxObj.Gq.ToString());
                            ReportParameter param83 = new ReportParameter("gv", flxObj.Gv.ToString());
                            ReportParameter param84 = new ReportParameter("gr", flxObj.Gr.ToString("N3"));
                            ReportParameter param85 = new ReportParameter("naturalFrequency", flxObj.NaturalFrequency_Page3);
                            ReportParameter param86 = new ReportParameter("dampingRatio", flxObj.DampingRatio_Page3);
                            ReportParameter param87 = new ReportParameter("depth", flxObj.Depth.ToString("N2") + " ft");

                            // Set Report 1 - Flexible Geo
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_3.Fig30_8_3_FlexibleG.rdlc";
                            // Sends the 44 shared parameters plus 29 flexible gust factor values.
                            reportViewer.LocalReport.SetParameters(new ReportParameter[]{   param26, param27, param28, param29, param25, param30, param24, param22,
                                                                                            param31, param47, param23, param32, param33, param48, param34,
                                                                                            param35, param36, param37, param38, param39, param40, param41, param42, 
                                                                                            param43, param0, param1, param2, param3, param4, param5, param6, param50, 
                                                                                            param52, param53, param54, param55, param56, param57, param44, param45, param46, param51, param58, param30Width,
                                                                                            param59, param60, param61, param62, param63, param64, param65, param66, param67, param68, param69, param70, param71,
                                                                                            param72, param73, param74, param75, param76, param77, param78, param79, param80, param81, param82, param83, param84, param85, param86, param87});
                        }
                        #endregion Flexible Geo
                        break;
                }

                #endregion Gust Factor Parameters

                #endregion Report Parameters

                // Attaching the handler does not run it; the viewer raises SubreportProcessing
                // while it processes the report, and by then the two lists below have been
                // assigned.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                // These calls must come after the switch: GetP, reached through both builders,
                // uses GustFactor, and both builders read Kh, Qh and Kzth set above. A failure
                // inside either builder yields a null list instead of an exception.
                objClearFlow = GetFig30_8_3_ClearFlow();
                objObstructedFlow = GetFig30_8_3_ObstructedFlow();

                // Only the local references are dropped; the report parameters already hold the
                // string values taken from these objects.
                lb = null;
                rp21 = null;
                jobInfo = null;
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception to the caller; with throw ex, the stack trace
                // recorded on it starts from this method.
                throw ex;
            }
        }

        /// <summary>
        /// Supplies subreport data: only the path listed below gets data sources, and any other
        /// subreport path is left without them.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The match is on the exact ReportPath string, so a renamed subreport would no
                // longer receive the lists.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.V9Reports.Fig30_8_3.Fig30_8_3_Page1":
                        // The lists are handed over and kept, so any later processing of the
                        // same subreport path receives the same data until GetReportData runs
                        // again.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds six rows, one per zone and sign, for the clear flow table. Each row pairs a label
        /// with its coefficient from GetCn and its pressure from GetP. Kh, K3, Kzth, Kd and Qh are
        /// the same in every row.
        /// </summary>
        private List<Fig30_8_3_ClearFlow> GetFig30_8_3_ClearFlow()
        {
            try
            {
                // Zone labels
                List<string> comboTitlesObjects = new List<string>();
                // The label order must match GetCn's output order: for each zone, the (+) value
                // first, then the (-) value.
                comboTitlesObjects.Add("1(+)");
                comboTitlesObjects.Add("1(-)");
                comboTitlesObjects.Add("2(+)");
                comboTitlesObjects.Add("2(-)");
                comboTitlesObjects.Add("3(+)");
                comboTitlesObjects.Add("3(-)");

                List<Fig30_8_3_ClearFlow> clearFlowObjCollection = new List<Fig30_8_3_ClearFlow>();
                // A fresh parameter object supplies the roof angle and Kd; GetCn creates its own
                // to read the zone areas and dimension a.
                Fig30_8_3_Report_Parameter rpitem = new Fig30_8_3_Report_Parameter();

                // K3 is looked up once and reused in all six rows; it is null if the topography
                // lookup failed.
                string K3_Value = GetK3();
                string PValue = string.Empty;
                // If GetCn fails it returns null; values[i] then throws, and the catch turns that
                // into a null list for the subreport.
                List<float> values = GetCn(Convert.ToSingle(rpitem.RoofAngle), _arrClearFlow);

                for (int i = 0; i < comboTitlesObjects.Count; i++)
                {
                    // Example: with Qh 20 and G 0.85, a coefficient of 1.2 gives 20 × 0.85 × 1.2 =
                    // 20.40 before the minimum pressure rule.
                    PValue = GetP(Qh, values[i]);
                    clearFlowObjCollection.Add(new Fig30_8_3_ClearFlow(comboTitlesObjects[i], Kh.ToString("N2"), K3_Value, Kzth.ToString("N2"),
                            rpitem.Kd, Qh.ToString("N2"), values[i].ToString("N2"), PValue));
                }

                return clearFlowObjCollection;
            }
            catch
            {
                // Any failure, including a null coefficient list, yields null rather than a
                // partial list.
                return null;
            }
        }

        /// <summary>
        /// Works like GetFig30_8_3_ClearFlow, but the coefficients come from _arrObstructedFlow and
        /// the rows are Fig30_8_3_ObstructedFlow objects.
        /// </summary>
        private List<Fig30_8_3_ObstructedFlow> GetFig30_8_3_ObstructedFlow()
        {
            try
            {
                // Zone labels
                List<string> comboTitlesObjects = new List<string>();
                comboTitlesObjects.Add("1(+)");
                comboTitlesObjects.Add("1(-)");
                comboTitlesObjects.Add("2(+)");
                comboTitlesObjects.Add("2(-)");
                comboTitlesObjects.Add("3(+)");
                comboTitlesObjects.Add("3(-)");

                List<Fig30_8_3_ObstructedFlow> obstructedFlowObjCollection = new List<Fig30_8_3_ObstructedFlow>();
                Fig30_8_3_Report_Parameter rpitem = new Fig30_8_3_Report_Parameter();

                string K3_Value = GetK3();
                string PValue = string.Empty;
                // Only the coefficient table differs from the clear flow builder; K3, Kh, Kzth,
                // Kd, Qh and G are the same.
                List<float> values = GetCn(Convert.ToSingle(rpitem.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < comboTitlesObjects.Count; i++)
                {
                    PValue = GetP(Qh, values[i]);
                    obstructedFlowObjCollection.Add(new Fig30_8_3_ObstructedFlow(comboTitlesObjects[i], Kh.ToString("N2"), K3_Value, Kzth.ToString("N2"),
                            rpitem.Kd, Qh.ToString("N2"), values[i].ToString("N2"), PValue));
                }

                return obstructedFlowObjCollection;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H from a new topography object and formats it with two decimals. It returns
        /// null on any failure, and that null then reaches every row as the K3 string.
        /// </summary>
        private string GetK3()
        {
            try
            {
                Topogarphy_SubReport.AP_Topogarphy_SubReport lb = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double klh_Item = lb.K3_H;
                lb = null;
                return klh_Item.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes p = qh × G × Cn and returns it formatted with two decimals. When
        /// UseMinWindPressure is 1, a value inside the band from -MinPressure to +MinPressure is
        /// pushed out to the band edge with the same sign; values outside the band pass unchanged.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string PValue = string.Empty;
            try
            {
                // The band is built from MinPressure itself; if MinPressure were negative,
                // negPress would exceed posPress, no value could fall inside, and p would pass
                // unchanged.
                double negPress = -GlobalData._GlobalReport.MinPressure; double posPress = GlobalData._GlobalReport.MinPressure;
                // Uses the GustFactor field, so GetReportData must already have set G; the Cn
                // argument is whichever (+) or (-) coefficient the caller passes.
                float pValue = qh * GustFactor * Cn;
                double modifiedPres = (pValue < 0 ? negPress : posPress);
                // Example with MinPressure 10: p = 8.5 lies in [-10, 10] and becomes 10, p = -4
                // becomes -10, p = 0 is not below zero and becomes +10, and p = -18.7 stays -18.7.
                // Both band ends are inclusive.
                double newP = (pValue >= negPress && pValue <= posPress ? modifiedPres : pValue);
                // The band result is used only when the flag equals exactly 1; any other value
                // returns the raw product.
                PValue = ((GlobalData._GlobalReport.UseMinWindPressure == 1 ? newP : pValue)).ToString("N2");
                return PValue;
            }
            catch
            {
                // On failure the result is the empty string set above, so the row shows a blank
                // pressure.
                return PValue;
            }
        }

        /// <summary>
        /// Returns six coefficients in the order zone 1 (+), zone 1 (-), zone 2 (+), zone 2 (-),
        /// zone 3 (+), zone 3 (-). For each zone it picks one of the zone's three tables by area,
        /// brackets RoofAngle between table rows and interpolates linearly. At 45 degrees it reads
        /// the last row directly.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float interpFirstDiff = 0f; float interpSecondDiff = 0f; int firstIndex = 0; int secondIndex = 0; int exactMatchIndex = 0;
            int zoneAreaRForWcSp1 = 0; int zoneAreaRForWcSp2 = 0; int zoneAreaRForWcSp3 = 0;
            float interpFirstValueBound = 0f; float interpFirstValuePositive = 0f;
            float interpFirstValueBoundNeg = 0f; float interpFirstValuePositiveNeg = 0f;
            float CnValue = 0f; float CnValueNeg = 0f;

            // Supplies the zone areas and dimension a used to choose each zone's table.
            Fig30_8_3_Report_Parameter reportParam = new Fig30_8_3_Report_Parameter();
            List<float> arrValues = new List<float>();
           
            // Each zone area is compared with a² and 4a² to select the zone's small, middle or
            // large area table. Example with a = 4 ft: a² = 16 and 4a² = 64, so a zone 1 area of
            // 10 picks table 0, an area of 40 picks table 1, and an area of 100 picks table 2.
            try
            {
                // Determine Zone Area R
                if (reportParam.Zone1Area <= Math.Pow(reportParam.Dimension_a, 2.0))
                {
                    zoneAreaRForWcSp1 = 0;
                }
                else if (reportParam.Zone1Area > Math.Pow(reportParam.Dimension_a, 2.0) && reportParam.Zone1Area <= 4.0 * Math.Pow(reportParam.Dimension_a, 2.0))
                {
                    zoneAreaRForWcSp1 = 1;
                }
                else
                {
                    zoneAreaRForWcSp1 = 2;
                }

                // Zone 2 uses tables 3 to 5 with the same area limits.
                if (reportParam.Zone2Area <= Math.Pow(reportParam.Dimension_a, 2.0))
                {
                    zoneAreaRForWcSp2 = 3;
                }
                else if (reportParam.Zone2Area > Math.Pow(reportParam.Dimension_a, 2.0) && reportParam.Zone2Area <= 4.0 * Math.Pow(reportParam.Dimension_a, 2.0))
                {
                    zoneAreaRForWcSp2 = 4;
                }
                else
                {
                    zoneAreaRForWcSp2 = 5;
                }

                // Zone 3 uses tables 6 to 8 with the same area limits.
                if (reportParam.Zone3Area <= Math.Pow(reportParam.Dimension_a, 2.0))
                {
                    zoneAreaRForWcSp3 = 6;
                }
                else if (reportParam.Zone3Area > Math.Pow(reportParam.Dimension_a, 2.0) && reportParam.Zone3Area <= 4.0 * Math.Pow(reportParam.Dimension_a, 2.0))
                {
                    zoneAreaRForWcSp3 = 7;
                }
                else
                {
                    zoneAreaRForWcSp3 = 8;
                }

                // This zone order fixes the order of the returned list, which the callers' labels
                // rely on.
                int[] zoneR = { zoneAreaRForWcSp1, zoneAreaRForWcSp2, zoneAreaRForWcSp3 };

                foreach (int z in zoneR)
                {
                    // Bounds and indexes are reset for each zone so values from the previous zone
                    // never carry into this one.
                    interpFirstValueBound = 0f; interpFirstValuePositive = 0f;
                    interpFirstValueBoundNeg = 0f; interpFirstValuePositiveNeg = 0f;
                    firstIndex = 0; secondIndex = 0;

                    int arrZoneR = z;
                    // firstIndex is the lower bracket row for RoofAngle as found by GetMatchIndex;
                    // the upper row is the next one, except that an index of 5 is kept as it is.
                    firstIndex = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[arrZoneR], 1, 1);
                    secondIndex = (firstIndex == 5 ? 5 : firstIndex + 1);

                    // A result of -1 means no row matches RoofAngle exactly; otherwise that row's
                    // values replace the upper bracket values below.
                    exactMatchIndex = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[arrZoneR], 1, 1);

                    // The two values read with selector 1 are used as the x-axis of the
                    // interpolation below, and the values read with selectors 2 and 3 as its
                    // y-values.
                    interpFirstDiff = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], firstIndex, 1, 1);
                    interpSecondDiff = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], secondIndex, 1, 1);

                    interpFirstValueBoundNeg = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], firstIndex, 2, 1);
                    interpFirstValueBound = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], firstIndex, 3, 1);

                    // When RoofAngle has no exact row, the upper y-values come from secondIndex;
                    // when it has one, they come from that row instead.
                    if (exactMatchIndex == -1)
                    {
                        interpFirstValuePositiveNeg = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], secondIndex, 2, 1);
                        interpFirstValuePositive = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], secondIndex, 3, 1);
                    }
                    else
                    {
                        interpFirstValuePositiveNeg = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], exactMatchIndex, 2, 1);
                        interpFirstValuePositive = GlobalData._GlobalReport.GetIndexValue(arrCn[arrZoneR], exactMatchIndex, 3, 1);
                    }


                    // At exactly 45 degrees the last row is read directly, column 1 for CnValue
                    // and column 2 for CnValueNeg, with no interpolation.
                    if (RoofAngle == 45f)
                    {
                        CnValue = arrCn[arrZoneR][4, 1];
                        CnValueNeg = arrCn[arrZoneR][4, 2];
                    }
                    else
                    {
                        // Linear interpolation: y = |θ - x1| / |x2 - x1| × (y2 - y1) + y1.
                        // Example, assuming brackets 15 and 30 with values 1.1 and 0.9: at θ = 20
                        // the fraction is 5 / 15 = 0.333, so the result is 0.333 × (0.9 - 1.1) +
                        // 1.1 = 1.033. CnValue uses the selector 2 values and CnValueNeg the
                        // selector 3 values.
                        CnValue = ((Math.Abs(RoofAngle - interpFirstDiff) / Math.Abs(interpSecondDiff - interpFirstDiff)) * (interpFirstValuePositiveNeg - interpFirstValueBoundNeg) + interpFirstValueBoundNeg);
                        CnValueNeg = ((Math.Abs(RoofAngle - interpFirstDiff) / Math.Abs(interpSecondDiff - interpFirstDiff)) * (interpFirstValuePositive - interpFirstValueBound) + interpFirstValueBound);
                    }



                    // Height and width are parsed again for every zone; text that is not a number
                    // throws, and the catch returns null.
                    float rheight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    float rwidth = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // Outside a height to width ratio of 0.25 to 1, both coefficients become 0.
                    // Example: height 20 and width 40 give 0.5 and keep the values, while height
                    // 10 and width 50 give 0.2 and zero them. A width of 0 gives an infinite or
                    // NaN float ratio, which also fails the test and zeroes them.
                    if (!(((rheight / rwidth) >= 0.25) && ((rheight / rwidth) <= 1)))
                    {
                        CnValueNeg = 0f;
                        CnValue = 0f;
                    }

                    // The (+) value goes first, then the (-) value: two entries per zone, six in
                    // total.
                    arrValues.Add(CnValue);
                    arrValues.Add(CnValueNeg);
                }
                return arrValues;
            }
            catch
            {
                // Any failure discards the partial list and returns null, which makes the callers
                // return null lists as well.
                return null;
            }
        }

        #endregion Get Report Data

    }
}
