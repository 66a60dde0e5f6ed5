/*
 * Builds the data for a report of roof Cn values and pressures under clear flow and obstructed
 * flow. GetReportData reads the roof angle from a text box and then fills the viewer's parameters
 * from global analysis values, gust-factor, topography and job objects. It then attaches a
 * subreport handler and builds two four-row lists. Each row pairs a load case and side with a Cn
 * found in the tables by GetCn and a pressure from GetP. The handler gives both lists to the page
 * 4 subreport when the report is processed. RoofAngle is the shared state: it must be set before
 * the lists are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig618B_B
{
    /// <summary>
    /// Implements IReport, so the viewer is filled through the explicit GetReportData call rather
    /// than through a public method on this class.
    /// </summary>
    public class Fig618B_B : IReport
    {
        #region PRIVATE VARIABLE
        /// <summary>
        /// Stays 0 until CalculateFieldsValue runs; both list builders read it through GetCn, and
        /// the roofAngle parameter reads it directly.
        /// </summary>
        private float RoofAngle;
        /// <summary>
        /// Two 7x3 tables, one per load case: the first feeds the A rows and the second feeds the B
        /// rows. Column 0 is the roof angle from 0 to 45 in steps of 7.5; columns 1 and 2 hold the
        /// windward and leeward Cn, in the same order as SideList.
        /// </summary>
        private readonly float[][,] _arrClearFlow = new float[2][,] { 
                                            new float[7,3] {
                                              { 0,     1.2f,  0.3f},
                                              {7.5f,   1.1f, -0.3f},
                                              { 15,    1.1f, -0.4f},
                                              {22.5f,  1.1f,  0.1f},
                                              { 30,    1.3f,  0.3f},
                                              {37.5f,  1.3f,  0.6f},
                                              { 45,    1.1f,  0.9f}},
                                            new float[7,3] {
                                              { 0,    -1.1f, -0.1f},
                                              {7.5f,   0.2f, -1.2f},
                                              { 15,    0.1f, -1.1f},
                                              {22.5f, -0.1f, -0.8f},
                                              { 30,   -0.1f, -0.9f},
                                              {37.5f, -0.2f, -0.6f},
                                              { 45,   -0.3f, -0.5f}}
                                            };
        /// <summary>
        /// Same layout as the clear-flow tables (load case A then B, angle then windward and
        /// leeward Cn), with values for obstructed flow.
        /// </summary>
        private readonly float[][,] _arrObstructedFlow = new float[2][,] { 
                                                new float[7,3] {
                                                  { 0,    -0.5f, -1.2f},
                                                  {7.5f,  -1.6f, -1f},
                                                  { 15,   -1.2f, -1f},
                                                  {22.5f, -1.2f, -1.2f},
                                                  { 30,   -0.7f, -0.7f},
                                                  {37.5f, -0.6f, -0.6f},
                                                  { 45,   -0.5f, -0.5f}},
                                                new float[7,3] {
                                                  { 0,    -1.1f, -0.6f},
                                                  {7.5f,  -0.9f, -1.7f},
                                                  { 15,   -0.6f, -1.6f},
                                                  {22.5f, -0.8f, -1.7f},
                                                  { 30,   -0.2f, -1.1f},
                                                  {37.5f, -0.3f, -0.9f},
                                                  { 45,   -0.3f, -0.7f}}
                                              };

        /// <summary>
        /// Replaced by GetReportData and read by the subreport handler; the handler adds the list
        /// as it is when the subreport is processed.
        /// </summary>
        private List<Fig618B_B_SubReport_ClearFlow_Fields> objFig618B_B_SubReport_ClearFlow_Fields = new List<Fig618B_B_SubReport_ClearFlow_Fields>();
        private List<Fig618B_B_SubReport_ObstructedFlow_Fields> objFig618B_B_SubReport_ObstructedFlow_Fields = new List<Fig618B_B_SubReport_ObstructedFlow_Fields>();


        #endregion

        #region IReport Members
        /// <summary>
        /// Order matters: the roof angle is read first so that the roofAngle parameter and GetCn
        /// see the entered value, and the lists are built in the same call so they exist before
        /// rendering.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618B_B.Fig618B_B.rdlc";
            // Convert.ToSingle throws on non-numeric text, and nothing here catches it, so a bad
            // roof angle ends GetReportData before any parameter is set.
            CalculateFieldsValue();
            Fig618B_B_Report_Parameters obj = new Fig618B_B_Report_Parameters();
            ReportParameter empty = new ReportParameter("expCategory", obj.ExposureCategory.ToString());
            ReportParameter empty3 = new ReportParameter("exposureCategoryConstant", obj.ExposureCategoryConstant.ToString());
            ReportParameter empty4 = new ReportParameter("alpha", obj.Alpha.ToString());
            ReportParameter empty5 = new ReportParameter("zg", obj.Zg.ToString());
            ReportParameter empty6 = new ReportParameter("basicWindSpeed", obj.BasicWindSpeed.ToString());
            ReportParameter empty7 = new ReportParameter("category", obj.Category.ToString());
            ReportParameter empty8 = new ReportParameter("impFactor", obj.ImportanceFactor.ToString());
            ReportParameter empty9 = new ReportParameter("meanRoofHeight", obj.MeanRoofHeight.ToString());
            ReportParameter empty11 = new ReportParameter("airDensity", obj.AirDensity.ToString());
            ReportParameter empty12 = new ReportParameter("constant", obj.Constant.ToString());
            ReportParameter empty13 = new ReportParameter("kh", obj.Kh.ToString());
            ReportParameter empty14 = new ReportParameter("kd", obj.Kd.ToString());
            ReportParameter empty15 = new ReportParameter("qh", obj.qh.ToString());
            ReportParameter empty16 = new ReportParameter("meanSeaLevel", obj.MeanSeaLevel.ToString());
            ReportParameter empty17 = new ReportParameter("kzth", obj.Kzth.ToString());
            ReportParameter empty18 = new ReportParameter("topography", obj.Topography.ToString());
            ReportParameter empty20 = new ReportParameter("unitLabel", obj.UnitLabel.ToString());
            // Gust-factor values are formatted to two or three decimals, with "ft" or "ft/s"
            // appended to lengths and speeds; Gf, NaturalFrequency, DampingRatio and GustFactorEq
            // are passed as their own strings.
            DetailGustFactor objDetailGustFactor = new DetailGustFactor();
            ReportParameter empty19 = new ReportParameter("Gf", objDetailGustFactor.Gf);
            ReportParameter empty21 = new ReportParameter("Width", objDetailGustFactor.Width.ToString("N2") + " ft");
            ReportParameter empty22 = new ReportParameter("Depth", objDetailGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter empty23 = new ReportParameter("NaturalFrequency", objDetailGustFactor.NaturalFrequency);
            ReportParameter empty24 = new ReportParameter("DampingRatio", objDetailGustFactor.DampingRatio);
            ReportParameter empty25 = new ReportParameter("NaturalFrequency_Page3", objDetailGustFactor.NaturalFrequency_Page3);
            ReportParameter empty26 = new ReportParameter("DampingRatio_Page3", objDetailGustFactor.DampingRatio_Page3);
            ReportParameter empty27 = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter empty28 = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
            ReportParameter empty29 = new ReportParameter("l", objDetailGustFactor.l.ToString("N2") + " ft");
            ReportParameter empty30 = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));
            ReportParameter empty31 = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
            ReportParameter empty32 = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter empty33 = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
            ReportParameter empty34 = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter empty35 = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
            ReportParameter empty36 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
            ReportParameter empty37 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter empty38 = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
            ReportParameter empty39 = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter empty40 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));
            ReportParameter empty41 = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
            ReportParameter empty42 = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));
            ReportParameter empty43 = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));
            ReportParameter empty44 = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));
            ReportParameter empty45 = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
            ReportParameter empty46 = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
            ReportParameter empty47 = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
            ReportParameter empty48 = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));
            ReportParameter empty49 = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));
            ReportParameter empty50 = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
            ReportParameter empty51 = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
            ReportParameter empty52 = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
            ReportParameter empty53 = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));
            ReportParameter empty54 = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);
            // Topography values use two decimals, with "ft" added to the lengths Lh, H and X and
            // no unit on the ratios.
            AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
            ReportParameter empty56 = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter empty59 = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter empty60 = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter empty61 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter empty63 = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter empty64 = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter empty65 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter empty66 = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh1.ToString("N2"));
            ReportParameter empty68 = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter empty70 = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);
            // These labels are fixed text rather than computed values: the heading is always K3
            // and hideK2Label is always "Yes".
            ReportParameter empty71 = new ReportParameter("heading", "K3");
            ReportParameter empty72 = new ReportParameter("hideK2Label", "Yes");
            ReportParameter hLabel = new ReportParameter("zlhLabel", "Z/Lh");
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter empty73 = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter empty74 = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter empty75 = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter empty76 = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter empty77 = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter empty78 = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter empty79 = new ReportParameter("eng", objJobInformation.Engg.ToString());
            ReportParameter empty80 = new ReportParameter("equalTo", "=");
            ReportParameter empty82 = new ReportParameter("equation", "= qz.G.Cn");
            ReportParameter empty83 = new ReportParameter("roofAngle", RoofAngle.ToString("N2") + " deg.");
            // This clears only the local reference; the parameters built above already hold their
            // strings.
            obj = null;
            // The array is declared with an explicit length, so adding or removing a parameter
            // means changing both the length and the initializer list, or the code will not
            // compile.
            reportViewer.LocalReport.SetParameters(new ReportParameter[75] { empty, empty3, empty4, empty5, empty6, empty7, empty8, empty9, empty11,
                empty12, empty13, empty14, empty15, empty16, empty17, empty18, empty19,empty20,empty21,empty22,empty23,
                empty24,empty25,empty26,empty27,empty28,empty29,empty30,empty31,empty32,empty33,empty34,empty35,empty36,empty37,empty38,empty39,
                empty40,empty41,empty42,empty43,empty44,empty45,empty46,empty47,empty48,empty49,empty50,
				empty51,empty52,empty53,empty54,empty56,empty59,empty60,empty61,empty63,empty64,empty65,empty66,empty68,
                empty70,empty71,empty72,empty73,empty74,empty75,empty76,empty77,empty78,empty79,empty80,empty82,empty83,hLabel});
          
            //Attach Event for Subreport Processing

            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            //Create SubReport1 Fields.

            objFig618B_B_SubReport_ClearFlow_Fields = GetFig618B_B_SubReport_ClearFlow_Fields();

            // Both lists are built after the handler is attached, which still works because the
            // handler reads the fields only when the report processes its subreports.
            objFig618B_B_SubReport_ObstructedFlow_Fields = GetFig618B_B_SubReport_ObstructedFlow_Fields();

         }


        /// <summary>
        /// Supplies data only to subreports whose path contains "Fig618B_B_Page4"; any other
        /// subreport gets no data source from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("Fig618B_B_Page4"))
            {
                // The names "ClearFlow" and "ObstructedFlow" must match the dataset names in the
                // subreport definition, or the data will not bind.
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig618B_B_SubReport_ClearFlow_Fields));

                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig618B_B_SubReport_ObstructedFlow_Fields));
            }

        }

        /// <summary>
        /// Builds the four clear-flow rows. Each row takes its text from the parallel lists below,
        /// shared formatted factors, and a Cn and pressure computed for the current roof angle.
        /// </summary>
        private List<Fig618B_B_SubReport_ClearFlow_Fields> GetFig618B_B_SubReport_ClearFlow_Fields()
        {
            try
            {

                // The three lists run in parallel with the Cn list from GetCn, so index i gives A
                // windward, A leeward, B windward, B leeward; changing the length or order of one
                // list means changing all of them.
                List<string> LoadCaseList = new List<string> { "A", "A", "B", "B" };

                List<string> GammaList = new List<string> { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };

                List<string> SideList = new List<string> { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618B_B_SubReport_ClearFlow_Fields> lstFig512C_dSubReport1_Fields = new List<Fig618B_B_SubReport_ClearFlow_Fields>();

                Fig618B_B_Report_Parameters objFig618B_B_Report_Parameters = new Fig618B_B_Report_Parameters();

                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();

                DetailGustFactor objDetailGustFactor = new DetailGustFactor();

                string P = string.Empty;

                //Global Values;

                float QH = GlobalData._GlobalReportAP.Qh;

                // G is read as a number because it feeds the pressure calculation, while the
                // factors below are only shown as preformatted text.
                float G = objDetailGustFactor.G;

                string qh = objFig618B_B_Report_Parameters.qh;

                string Kd = objFig618B_B_Report_Parameters.Kd;

                string Kzth = objFig618B_B_Report_Parameters.Kzth;

                string Kh = objFig618B_B_Report_Parameters.Kh;

                // K3 is formatted to two decimals here; the other factor strings come already
                // formatted from the parameters class.
                string K3Value = objAP_Topogarphy_SubReport.K3_H.ToString("N2");

                // Returns two values per table in the order windward then leeward, which gives
                // four values for the two load-case tables.
                List<float> Cn = GetCn(RoofAngle, _arrClearFlow);

                for (int i = 0; i < LoadCaseList.Count; i++)
                {
                    P = GetP(QH, G, Cn[i]);
                    // The Kh string fills the Kz column, and Cn is rounded to two decimals for
                    // display after P has been computed from the unrounded value.
                    lstFig512C_dSubReport1_Fields.Add(new Fig618B_B_SubReport_ClearFlow_Fields(LoadCaseList[i], GammaList[i], SideList[i], Kh, K3Value, Kzth, Kd, qh, Cn[i].ToString("N2"), P));
                }

                return lstFig512C_dSubReport1_Fields;

            }

            catch
            {
                // Any exception, including indexing a null Cn list from GetCn, makes this return
                // null instead of a list.
                return null;

            }
        }

        /// <summary>
        /// Same steps as the clear-flow builder, except that the Cn values come from the
        /// obstructed-flow tables.
        /// </summary>
        private List<Fig618B_B_SubReport_ObstructedFlow_Fields> GetFig618B_B_SubReport_ObstructedFlow_Fields()
        {
            try
            {

                List<string> LoadCaseList = new List<string> { "A", "A", "B", "B" };

                List<string> GammaList = new List<string> { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };

                List<string> SideList = new List<string> { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618B_B_SubReport_ObstructedFlow_Fields> lstFig512C_dSubReport1_Fields = new List<Fig618B_B_SubReport_ObstructedFlow_Fields>();

                Fig618B_B_Report_Parameters objFig618B_B_Report_Parameters = new Fig618B_B_Report_Parameters();

                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();

                DetailGustFactor objDetailGustFactor = new DetailGustFactor();

                string P = string.Empty;

                //Global Values;

                float QH = GlobalData._GlobalReportAP.Qh;

                float G = objDetailGustFactor.G;

                string qh = objFig618B_B_Report_Parameters.qh;

                string Kd = objFig618B_B_Report_Parameters.Kd;

                string Kzth = objFig618B_B_Report_Parameters.Kzth;

                string Kh = objFig618B_B_Report_Parameters.Kh;

                string K3Value = objAP_Topogarphy_SubReport.K3_H.ToString("N2");

                // This is the only line that differs from the clear-flow builder.
                List<float> Cn = GetCn(RoofAngle, _arrObstructedFlow);

                for (int i = 0; i < LoadCaseList.Count; i++)
                {
                    P = GetP(QH, G, Cn[i]);
                    lstFig512C_dSubReport1_Fields.Add(new Fig618B_B_SubReport_ObstructedFlow_Fields(LoadCaseList[i], GammaList[i], SideList[i], Kh, K3Value, Kzth, Kd, qh, Cn[i].ToString("N2"), P));
                }

                return lstFig512C_dSubReport1_Fields;

            }

            catch
            {
                // Any exception makes this return null instead of a list.
                return null;

            }
        }


        /// <summary>
        /// Stores the entered roof angle so that later steps share one value instead of each
        /// parsing the text box.
        /// </summary>
        private void CalculateFieldsValue()
        {
            RoofAngle = Convert.ToSingle(GlobalData.F618_txtRoofAngle.Text);
        }

        /// <summary>
        /// Using the standard method calculate the P
        /// </summary>
        /// <param name="qh">Qh Value</param>
        /// <param name="G"> G Value</param>
        /// <param name="Cn">Cn Value</param>
        /// <returns>Return P</returns>
        private string GetP(float qh, float G, float Cn)
        {
            // Stays empty if anything below throws, so a failed calculation shows as a blank
            // pressure.
            string result = string.Empty;
            try
            {

                // The minimum pressure from the global report settings sets the band of values
                // that can be raised to it.
                float minPressure = GlobalData._GlobalReport.MinPressure;

                // A negative product takes the negative minimum, and a zero or positive product
                // takes the positive one.
                float temp = (qh * G * Cn) < 0 ? -minPressure : minPressure;

                // Only products inside the band from -minPressure to +minPressure are replaced.
                // For example, with minPressure 16, qh 20, G 0.85 and Cn 0.3, the product 5.1
                // becomes 16; with Cn -1.1, the product -18.7 lies outside the band and is kept.
                float temp1 = ((qh * G * Cn >= -minPressure) && (qh * G * Cn <= minPressure)) ? temp : qh * G * Cn;

                // The minimum is applied only when UseMinWindPressure equals 1; any other value
                // gives the raw product qh*G*Cn, formatted to two decimals.
                float p = GlobalData._GlobalReport.UseMinWindPressure == 1 ? temp1 : qh * G * Cn;
                return result = p.ToString("N2");
            }

            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Calculate the Cn values using RoofAngle and the given Cn table
        /// </summary>
        /// <param name="RoofAngle">Roof angle in degrees</param>
        /// <param name="arrCn">Cn table for the flow condition</param>
        /// <returns>Windward and leeward Cn for each load case</returns>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // For each table, GetCn finds the rows around RoofAngle and interpolates the windward
            // and leeward Cn linearly between them. It then keeps those values, or the 0° row, or
            // zeros, depending on the height-to-width ratio.
            float xValue1 = 0, xValue2 = 0;
            int xIndex1 = 0, xIndex2 = 0, cleanIndex = 0;
            float yValue1 = 0, yValue2 = 0, yValue3 = 0, yValue4 = 0, yValue5 = 0, yValue6 = 0, yValue7 = 0, yValue8 = 0, yValue9 = 0, yValue10 = 0;

            try
            {
                List<float> result = new List<float>();

                // Each pass handles one load-case table and appends exactly two values.
                for (int yCordinate = 0; yCordinate < arrCn.Length; yCordinate++)
                {
                    // Everything is reset each pass, so no value from the first table can leak
                    // into the second.
                    yValue1 = 0; yValue2 = 0; yValue3 = 0; yValue4 = 0; yValue5 = 0; yValue6 = 0; yValue7 = 0;
                    yValue8 = 0; yValue9 = 0; yValue10 = 0;
                    xIndex1 = 0; xIndex2 = 0;

                    //Get Match Index
                    xIndex1 = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[yCordinate], 1, 1);

                    //Index2
                    xIndex2 = xIndex1 == 7 ? 7 : xIndex1 + 1;

                    //Get Exact Match Index
                    cleanIndex = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[yCordinate], 1, 1);

                    //Get X Value;
                    xValue1 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], xIndex1, 1, 1);
                    // Position 1 of GetIndexValue is used as the angle column. xIndex2 is the next
                    // index after xIndex1, except that it stays at 7 when xIndex1 is 7.
                    xValue2 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], xIndex2, 1, 1);

                    //Get Y Values
                    //Y1 & Y2
                    yValue1 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], xIndex1, 2, 1);
                    // yValue1 and yValue3 are the windward and leeward Cn at the lower row.
                    yValue3 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], xIndex1, 3, 1);
                    // When GetExactMatchIndex returns -1, the upper Cn values come from xIndex2;
                    // otherwise they come from the exactly matching row.
                    if (cleanIndex == -1)
                    {
                        yValue2 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], xIndex2, 2, 1);
                        yValue4 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], xIndex2, 3, 1);
                    }
                    else
                    {
                        yValue2 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], cleanIndex, 2, 1);
                        yValue4 = GlobalData._GlobalReport.GetIndexValue(arrCn[yCordinate], cleanIndex, 3, 1);
                    }

                    //LEE & WINDWARD Value
                    if (RoofAngle == 45)
                    {

                        // At 45 the last row is used directly, so interpolation is skipped at the
                        // top of the table.
                        yValue9 = arrCn[yCordinate][6, 1];
                        yValue10 = arrCn[yCordinate][6, 2];

                    }
                    else
                    {

                        // The fraction of the way from xValue1 to xValue2 scales each Cn
                        // difference. For example, with xValue1 15, xValue2 22.5 and RoofAngle 20
                        // in the first clear-flow table, the fraction is 5/7.5 ≈ 0.667. Windward
                        // stays 1.1, and leeward becomes -0.4 + 0.667 × 0.5 ≈ -0.07.
                        yValue9 = (Math.Abs(RoofAngle - xValue1) / Math.Abs(xValue2 - xValue1)) * (yValue2 - yValue1) + yValue1;
                        yValue10 = (Math.Abs(RoofAngle - xValue1) / Math.Abs(xValue2 - xValue1)) * (yValue4 - yValue3) + yValue3;
                    }
                    //h/L >= 0.25

                    float heightValue = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    // Height and width are read from text boxes on every pass; text that cannot be
                    // converted throws, and the catch below turns that into a null result.
                    float widthValue = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);
                    // Both limits are inclusive: height 30 and width 60 give 0.5, inside the
                    // range, while height 10 and width 60 give about 0.167, outside it. A zero
                    // width yields infinity or NaN, so the test fails.
                    if ((heightValue / widthValue) >= 0.25 && (heightValue / widthValue) <= 1)
                    {
                        // Below 7.5 degrees the 0° row is used as it stands instead of the
                        // interpolated values.
                        if (RoofAngle < 7.5)
                        {
                            yValue5 = arrCn[yCordinate][0, 1];
                            yValue6 = arrCn[yCordinate][0, 2];
                        }
                        else
                        {
                            yValue5 = yValue9;
                            yValue6 = yValue10;
                        }
                    }
                    else
                    {
                        // Outside the ratio range both Cn are 0. GetP then gives "0.00", or the
                        // positive minimum pressure when UseMinWindPressure is 1.
                        yValue5 = 0;
                        yValue6 = 0;
                    }

                    // The windward value is added first and the leeward value second, matching the
                    // Windward, Leeward order in SideList.
                    result.Add(yValue5);
                    result.Add(yValue6);
                }




                // Holds four values, A windward, A leeward, B windward and B leeward, when both
                // passes succeed.
                return result;
            }
            catch
            {
                // Any exception returns null, which the list builders then hit when they index Cn.
                return null;
            }


        }
        #endregion
    }
}
