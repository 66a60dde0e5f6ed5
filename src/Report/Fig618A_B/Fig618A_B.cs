/*
 * Builds a report from an embedded RDLC definition, fills it with 75 parameters drawn from the
 * shared job, exposure, gust factor and topography objects, and supplies two eight-row tables to a
 * subreport. GetReportData first reads the roof angle from a form text box, then sets the
 * parameters, hooks LocalReport_SubreportProcessing and builds the clear flow and obstructed flow
 * lists. Each list row pairs a coefficient from GetCn, which interpolates one of two fixed tables
 * on the roof angle, with a pressure string from GetP, which multiplies qh, G and Cn and can apply
 * a minimum pressure. The subreport handler reads the two list fields when the viewer raises its
 * event, so they must be filled before the report is processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.IO;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;


namespace WindAnalysis.Report.Fig618A_B
{
    /// <summary>
    /// State set by GetReportData (the roof angle and the two lists) is kept on the instance so the
    /// SubreportProcessing callback, raised later by the viewer, can read it.
    /// </summary>
    public class Fig618A_B : IReport
    {
        #region  "Fields"

        /// <summary>
        /// Four tables of seven rows by three columns: each row starts with a roof angle from 0 to
        /// 45 in steps of 7.5, followed by two coefficients. GetCn yields two values per table, so
        /// table k becomes list entries 2k and 2k+1. The list builders label these, in table order,
        /// as surface A zone 0, A 180, B 0 and B 180, with the first value as Windward and the
        /// second as Leeward. Reordering tables or columns changes those labels.
        /// </summary>
        float[][,] _arrClearFlow = new[]
        {
                new[,]{{0f, 1.2f,  0.3f},{7.5f,-0.6f, -1.0f},{15f,-0.9f, -1.3f},{22.5f,-1.5f, -1.6f},{30f,-1.8f, -1.8f},{37.5f,-1.8f, -1.8f},{45f,-1.6f,-1.8f}},
                new[,]{{0f, 1.2f,  0.3f},{7.5f, 0.9f,  1.5f},{15f, 1.3f,  1.6f},{22.5f, 1.7f,  1.8f},{30f, 2.1f,  2.1f},{37.5f, 2.1f,  2.2f},{45f, 2.2f, 2.5f}},
                new[,]{{0f,-1.1f, -0.1f},{7.5f,-1.4f,  0.0f},{15f,-1.9f,  0.0f},{22.5f,-2.4f, -0.3f},{30f,-2.5f, -0.5f},{37.5f,-2.4f, -0.6f},{45f,-2.3f,-0.7f}},
                new[,]{{0f,-1.1f, -0.1f},{7.5f, 1.6f,  0.3f},{15f, 1.8f,  0.6f},{22.5f, 2.2f,  0.7f},{30f, 2.6f,  1.0f},{37.5f, 2.7f,  1.1f},{45f, 2.6f, 1.4f}}
        };
        /// <summary>
        /// Same layout and row order as _arrClearFlow, used only by the obstructed flow builder. It
        /// must also hold four tables so that GetCn returns the eight values the builder indexes.
        /// </summary>
        float[][,] _arrObstructedFlow = new[]
        {
                new[,]{{0f,-0.5f, -1.2f},{7.5f,-1.0f, -1.5f},{15f,-1.1f, -1.5f},{22.5f,-1.5f, -1.7f},{30f,-1.5f, -1.8f},{37.5f,-1.5f, -1.8f},{45f,-1.3f,-1.8f}},
                new[,]{{0f,-0.5f, -1.2f},{7.5f,-0.2f, -1.2f},{15f, 0.4f, -1.1f},{22.5f, 0.5f, -1.0f},{30f, 0.6f, -1.0f},{37.5f, 0.7f, -0.9f},{45f, 0.8f, -0.9f}},
                new[,]{{0f,-1.1f, -0.6f},{7.5f,-1.7f, -0.8f},{15f,-2.1f, -0.6f},{22.5f,-2.3f, -0.9f},{30f,-2.3f, -1.1f},{37.5f,-2.2f, -1.1f},{45f,-1.9f,-1.2f}},
                new[,]{{0f,-1.1f, -0.6f},{7.5f, 0.8f, -0.3f},{15f, 1.2f, -0.3f},{22.5f, 1.3f,  0.0f},{30f, 1.6f,  0.1f},{37.5f, 1.9f,  0.3f},{45f, 2.1f, 0.4f}}
        };


        /// <summary>
        /// Shown on the report with a " deg." suffix; it stays 0 until CalculateFieldsValue parses
        /// it, and GetCn matches it against the first column of each table.
        /// </summary>
        float RoofAngle;

        /// <summary>
        /// Both lists start empty and are replaced at the end of GetReportData with the builder
        /// results, which are null if a builder failed. LocalReport_SubreportProcessing reads them
        /// as the ClearFlow and ObstructedFlow data sources.
        /// </summary>
        List<Fig618A_B_SubReport_ClearFlow_Fields> objFig618A_B_SubReport_ClearFlow_Fields = new List<Fig618A_B_SubReport_ClearFlow_Fields>();
        List<Fig618A_B_SubReport_ObstructedFlow_Fields> objFig618A_B_SubReport_ObstructedFlow_Fields= new List<Fig618A_B_SubReport_ObstructedFlow_Fields>();

        #endregion

        /// <summary>
        /// Entry point from IReport: it loads the definition, computes the roof angle, sets all
        /// parameters, then wires up the subreport data. The steps are ordered because later ones
        /// read state that earlier ones set.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {

            // The definition is chosen before SetParameters is called, because that call works
            // against the loaded report definition.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618A_B.Fig618A_B.rdlc";


            // This must run first, because RoofAngle feeds the roofAngle parameter below and GetCn
            // in both list builders. A non-numeric text box value throws here, outside any catch,
            // so GetReportData itself fails.
            CalculateFieldsValue();
            Fig618A_B_Report_Parameters objFig618A_B_Report_Parameters = new Fig618A_B_Report_Parameters();
            // Values from Fig618A_B_Report_Parameters are passed through as their ToString text
            // with no extra formatting. Each parameter name must match a parameter declared in the
            // RDLC definition.
            ReportParameter objReportParameter1 = new ReportParameter("expCategory", objFig618A_B_Report_Parameters.ExposureCategory.ToString());

            ReportParameter objReportParameter2 =
                new ReportParameter("exposureCategoryConstant",
                                    objFig618A_B_Report_Parameters.ExposureCategoryConstant.ToString());


            ReportParameter objReportParameter3 = new ReportParameter("alpha", objFig618A_B_Report_Parameters.Alpha.ToString());
            ReportParameter objReportParameter4 = new ReportParameter("zg", objFig618A_B_Report_Parameters.Zg.ToString());
            ReportParameter objReportParameter5 = new ReportParameter("basicWindSpeed", objFig618A_B_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter objReportParameter6 = new ReportParameter("category", objFig618A_B_Report_Parameters.Category.ToString());
            ReportParameter objReportParameter7 = new ReportParameter("impFactor", objFig618A_B_Report_Parameters.ImportanceFactor.ToString());
            ReportParameter objReportParameter8 = new ReportParameter("meanRoofHeight", objFig618A_B_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter objReportParameter9 = new ReportParameter("airDensity", objFig618A_B_Report_Parameters.AirDensity.ToString());
            ReportParameter objReportParameter10 = new ReportParameter("constant", objFig618A_B_Report_Parameters.Constant.ToString());
            ReportParameter objReportParameter11 = new ReportParameter("kh", objFig618A_B_Report_Parameters.Kh.ToString());
            ReportParameter objReportParameter12 = new ReportParameter("kd", objFig618A_B_Report_Parameters.Kd.ToString());
            ReportParameter objReportParameter13 = new ReportParameter("qh", objFig618A_B_Report_Parameters.qh.ToString());
            ReportParameter objReportParameter14 = new ReportParameter("meanSeaLevel", objFig618A_B_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter objReportParameter15 = new ReportParameter("kzth", objFig618A_B_Report_Parameters.Kzth.ToString());
            ReportParameter objReportParameter16 = new ReportParameter("topography", objFig618A_B_Report_Parameters.Topography.ToString());
            ReportParameter objReportParameter17 = new ReportParameter("unitLabel", objFig618A_B_Report_Parameters.UnitLabel.ToString());

            // Some gust factor values are passed as ready-made strings. The rest are formatted
            // with N1, N2 or N3 in the current culture, and lengths and speeds get a " ft" or "
            // ft/s" suffix, so the report receives display text rather than numbers.
            DetailGustFactor objDetailGustFactor = new DetailGustFactor();
            ReportParameter objReportParameter18 = new ReportParameter("Gf", objDetailGustFactor.Gf);
            ReportParameter objReportParameter19 = new ReportParameter("Width", objDetailGustFactor.Width.ToString("N2") + " ft");
            ReportParameter objReportParameter20 = new ReportParameter("Depth", objDetailGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter objReportParameter21 = new ReportParameter("NaturalFrequency", objDetailGustFactor.NaturalFrequency);
            ReportParameter objReportParameter22 = new ReportParameter("DampingRatio", objDetailGustFactor.DampingRatio);
            ReportParameter objReportParameter23 = new ReportParameter("NaturalFrequency_Page3", objDetailGustFactor.NaturalFrequency_Page3);
            ReportParameter objReportParameter24 = new ReportParameter("DampingRatio_Page3", objDetailGustFactor.DampingRatio_Page3);
            ReportParameter objReportParameter25 = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter objReportParameter26 = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
            ReportParameter objReportParameter27 = new ReportParameter("l", objDetailGustFactor.l.ToString("N2") + " ft");
            ReportParameter objReportParameter28 = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));
            ReportParameter objReportParameter29 = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
            ReportParameter objReportParameter30 = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter objReportParameter31 = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
            ReportParameter objReportParameter32 = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter objReportParameter33 = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
            ReportParameter objReportParameter34 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
            ReportParameter objReportParameter35 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter objReportParameter36 = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
            ReportParameter objReportParameter37 = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter objReportParameter38 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));
            ReportParameter objReportParameter39 = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
            ReportParameter objReportParameter40 = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));
            ReportParameter objReportParameter41 = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));
            ReportParameter objReportParameter42 = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));
            ReportParameter objReportParameter43 = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
            ReportParameter objReportParameter44 = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
            ReportParameter objReportParameter45 = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
            ReportParameter objReportParameter46 = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));
            ReportParameter objReportParameter47 = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));
            ReportParameter objReportParameter48 = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
            ReportParameter objReportParameter49 = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
            ReportParameter objReportParameter50 = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
            ReportParameter objReportParameter51 = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));
            ReportParameter objReportParameter52 = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);


            // Topography values use the same N2 text formatting; only the lengths get a unit
            // suffix, while ratios and K factors do not.
            AP_Topogarphy_SubReport objTopogarphy_SubReport= new AP_Topogarphy_SubReport();
            ReportParameter objReportParameter53 = new ReportParameter("Lh", objTopogarphy_SubReport.Lh.ToString("N2")+ " ft");
            ReportParameter objReportParameter54 = new ReportParameter("H", objTopogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter objReportParameter55 = new ReportParameter("Hlh", objTopogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter objReportParameter56 = new ReportParameter("K1", objTopogarphy_SubReport.K1.ToString("N2"));
            ReportParameter objReportParameter57 = new ReportParameter("X", objTopogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter objReportParameter58 = new ReportParameter("Xlh", objTopogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter objReportParameter59 = new ReportParameter("K2", objTopogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter objReportParameter60 = new ReportParameter("Zlh", objTopogarphy_SubReport.Z_Lh1.ToString("N2"));
            ReportParameter objReportParameter61 = new ReportParameter("K3h", objTopogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter objReportParameter62 = new ReportParameter("K2Label", objTopogarphy_SubReport.K2Label);
            // objReportParameter63 to 66 and objReportParameter74 are fixed literals, not computed
            // values, for the RDLC layout to display.
            ReportParameter objReportParameter63 = new ReportParameter("equalTo", "=");

            ReportParameter objReportParameter64 = new ReportParameter("heading", "K3");
            ReportParameter objReportParameter65 = new ReportParameter("hideK2Label", "Yes");
            ReportParameter objReportParameter66 = new ReportParameter("zlhLabel", "Z/Lh");

            // Job header fields are copied as their ToString text. A null property here would
            // throw a NullReferenceException and stop the whole report.
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter objReportParameter67 = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter objReportParameter68 = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter objReportParameter69 = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter objReportParameter70 = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter objReportParameter71 = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter objReportParameter72 = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter objReportParameter73 = new ReportParameter("eng", objJobInformation.Engg.ToString());

            ReportParameter objReportParameter74 = new ReportParameter("equation", "= qz.G.Cn");

            // Uses the RoofAngle parsed at the start, formatted to two decimals with a degree
            // suffix.
            ReportParameter objReportParameter75 = new ReportParameter("roofAngle", RoofAngle.ToString("N2")+ " deg.");

            objFig618A_B_Report_Parameters = null;

            // Passes every parameter in one call. The array order does not follow the numbering,
            // so a new parameter has to be created above and also listed here to reach the report.
            reportViewer.LocalReport.SetParameters(new[] { 
                                                             objReportParameter1,
                                                         objReportParameter2,
                                                         objReportParameter3,
                                                         objReportParameter4,
                                                         objReportParameter5,
                                                         objReportParameter6,
                                                         objReportParameter7,
                                                             objReportParameter8,
                                                         objReportParameter9,
                                                         objReportParameter10,
                                                         objReportParameter11,
                                                         objReportParameter12,
                                                         objReportParameter13,
                                                         objReportParameter14,
                                                         objReportParameter15,
                                                         objReportParameter16,
                                                         objReportParameter17,

                                                         objReportParameter18,
                                                         objReportParameter19,
                                                         objReportParameter20,
                                                         objReportParameter21,
                                                         objReportParameter22,
                                                         objReportParameter23,
                                                         objReportParameter24,
                                                         objReportParameter25,
                                                         objReportParameter26,
                                                         objReportParameter27,
                                                         objReportParameter28,
                                                         objReportParameter29,
                                                         objReportParameter30,
                                                         objReportParameter31,
                                                         objReportParameter32,
                                                         objReportParameter33,
                                                         objReportParameter34,
                                                         objReportParameter35,
                                                         objReportParameter36,
                                                         objReportParameter37,
                                                         objReportParameter38,
                                                         objReportParameter39,
                                                         objReportParameter40,
                                                         objReportParameter41,
                                                         objReportParameter42,
                                                         objReportParameter43,
                                                         objReportParameter44,
                                                         objReportParameter45,
                                                         objReportParameter46,
                                                         objReportParameter47,
                                                         objReportParameter48,
                                                         objReportParameter49,
                                                         objReportParameter50,
                                                         objReportParameter51,
                                                         objReportParameter52,
                                                         objReportParameter53,
                                                         objReportParameter54,
                                                         objReportParameter55,
                                                         objReportParameter56,
                                                         objReportParameter57,
                                                         objReportParameter58,
                                                         objReportParameter59,
                                                         objReportParameter60,
                                                         objReportParameter61,
                                                         objReportParameter62,
                                                         objReportParameter63,
                                                         objReportParameter67,
                                                         objReportParameter68,
                                                         objReportParameter69,
                                                         objReportParameter70,
                                                         objReportParameter71,
                                                         objReportParameter72,
                                                         objReportParameter73,
                                                         objReportParameter75,
                                                         objReportParameter64,
                                                         objReportParameter65,
                                                         objReportParameter66,
                                                         objReportParameter74,

                                                           });







            // The handler is subscribed before the lists are built. This works because it reads
            // the list fields only when the viewer raises the event during processing, and by then
            // the two assignments below have run.
            reportViewer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;


            // Both builders return null instead of throwing, so a failure here leaves a null data
            // source rather than an exception.
            objFig618A_B_SubReport_ClearFlow_Fields = GetFig618A_B_SubReport_ClearFlow_Fields();
            objFig618A_B_SubReport_ObstructedFlow_Fields = GetFig618A_B_SubReport_ObstructedFlow_Fields();



        }

        /// <summary>
        /// Supplies data only to subreports whose path contains Fig618A_B_Page4. The data source
        /// names must equal the dataset names in that subreport, and any other subreport gets
        /// nothing from this handler.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            if (e.ReportPath.Contains("Fig618A_B_Page4"))
            {
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig618A_B_SubReport_ClearFlow_Fields));
                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig618A_B_SubReport_ObstructedFlow_Fields));

            }
            

        }

        /// <summary>
        /// Builds the eight clear flow rows. The three parallel label lists give the surface, zone
        /// and position for index i, GetCn gives coefficient arrCn[i] from _arrClearFlow, and GetP
        /// turns that coefficient into a pressure string. The label lists must stay aligned with
        /// GetCn's output order and be no longer than its eight values.
        /// </summary>
        private List<Fig618A_B_SubReport_ClearFlow_Fields> GetFig618A_B_SubReport_ClearFlow_Fields()
        {


            try
            {
                List<string> Surface = new List<string>
                    {
                        "A",
                        "A",
                        "A",
                        "A",
                        "B",
                        "B",
                        "B",
                        "B"
                    };

                List<string> Zone = new List<string>()
                    {
                        "0",
                        "0",
                        "180",
                        "180",
                        "0",
                        "0",
                        "180",
                        "180"
                    };

                List<string> Position = new List<string>()
                    {
                        "Windward",
                        "Leeward",
                        "Windward",
                        "Leeward",
                        "Windward",
                        "Leeward",
                        "Windward",
                        "Leeward",
                    };

                List<Fig618A_B_SubReport_ClearFlow_Fields> objList = new List<Fig618A_B_SubReport_ClearFlow_Fields>();
                Fig618A_B_Report_Parameters objFig618A_B_Report_Parameters =
                    new Fig618A_B_Report_Parameters();

                AP_Topogarphy_SubReport objTopogarphy_SubReport2 = new AP_Topogarphy_SubReport();
                DetailGustFactor objDetailGustFactor = new DetailGustFactor();

                string p = string.Empty;

                // The numeric qh used in the pressure comes from GlobalData._GlobalReportAP, while
                // the qh text shown in each row comes from the parameters object; the two are read
                // separately.
                float qh = GlobalData._GlobalReportAP.Qh;
                float G = objDetailGustFactor.G;


                string cfFieldName = objFig618A_B_Report_Parameters.qh;
                string Kd = objFig618A_B_Report_Parameters.Kd;
                string Kzth = objFig618A_B_Report_Parameters.Kzth;
                string Kh = objFig618A_B_Report_Parameters.Kh;
                // Kh, Kzth, Kd, the qh text and K3_H are the same in every row; only the
                // coefficient and the pressure change per row.
                string K3_H = objTopogarphy_SubReport2.K3_H.ToString("N2");
                // GetCn returns null on any failure. arrCn[i] then throws inside the try, so this
                // method also returns null.
                List<float> arrCn = GetCn(RoofAngle, _arrClearFlow);

                // The loop is bounded by the label count (8) and indexes arrCn by the same i. For
                // example, i = 3 gives surface A, zone 180, Leeward and the second value from the
                // second table.
                for (int i = 0; i < Surface.Count; i++)
                {

                    p = GetP(qh, G, arrCn[i]);
                    objList.Add(new Fig618A_B_SubReport_ClearFlow_Fields(Surface[i], Zone[i], Position[i], 
                        Kh,K3_H,Kzth, Kd,cfFieldName, arrCn[i].ToString("N2"), p));


                }
                return objList;
            }
            catch (Exception ex)
            {
                // Any exception yields null, which LocalReport_SubreportProcessing then passes to
                // the ClearFlow data source unchanged.
                return null;
            }

        }
        /// <summary>
        /// Identical to the clear flow builder except that it reads _arrObstructedFlow and produces
        /// the obstructed flow row type. Any change to the labels or to the field order must be
        /// made in both builders.
        /// </summary>
        private List<Fig618A_B_SubReport_ObstructedFlow_Fields> GetFig618A_B_SubReport_ObstructedFlow_Fields()
        {


            try
            {
                List<string> Surface = new List<string>
                    {
                        "A",
                        "A",
                        "A",
                        "A",
                        "B",
                        "B",
                        "B",
                        "B"
                    };

                List<string> Zone = new List<string>()
                    {
                        "0",
                        "0",
                        "180",
                        "180",
                        "0",
                        "0",
                        "180",
                        "180"
                    };

                List<string> Position = new List<string>()
                    {
                        "Windward",
                        "Leeward",
                        "Windward",
                        "Leeward",
                        "Windward",
                        "Leeward",
                        "Windward",
                        "Leeward",
                    };

                List<Fig618A_B_SubReport_ObstructedFlow_Fields> objList = new List<Fig618A_B_SubReport_ObstructedFlow_Fields>();
                Fig618A_B_Report_Parameters objFig618A_B_Report_Parameters =
                    new Fig618A_B_Report_Parameters();

                AP_Topogarphy_SubReport objTopogarphy_SubReport2 = new AP_Topogarphy_SubReport();
                DetailGustFactor objDetailGustFactor = new DetailGustFactor();


                string p = string.Empty;

                float qh = GlobalData._GlobalReportAP.Qh;
                float G = objDetailGustFactor.G;


                string cfFieldName = objFig618A_B_Report_Parameters.qh;
                string Kd = objFig618A_B_Report_Parameters.Kd;
                string Kzth = objFig618A_B_Report_Parameters.Kzth;
                string Kh = objFig618A_B_Report_Parameters.Kh;
                string K3_H = objTopogarphy_SubReport2.K3_H.ToString("N2");
                // This table argument is the only input that differs from the clear flow builder.
                List<float> arrCn = GetCn(RoofAngle, _arrObstructedFlow);

                for (int i = 0; i < Surface.Count; i++)
                {

                    p = GetP(qh, G, arrCn[i]);
                    objList.Add(new Fig618A_B_SubReport_ObstructedFlow_Fields(Surface[i], Zone[i], Position[i], Kh,K3_H,Kzth, Kd, cfFieldName, arrCn[i].ToString("N2"), p));


                }
                return objList;
            }
            catch (Exception ex)
            {
                // Same null-on-failure result as the clear flow builder.
                return null;
            }

        }

        /// <summary>
        /// Convert.ToSingle parses with the current culture's decimal separator and throws
        /// FormatException on text that is not a number.
        /// </summary>
        private void CalculateFieldsValue()
        {
            RoofAngle = Convert.ToSingle(GlobalData.F618_txtRoofAngle.Text);


        }

        /// <summary>
        /// Computes qh × G × Cn. When GlobalData._GlobalReport.UseMinWindPressure is 1, any result
        /// whose size is at most MinPressure is raised to MinPressure with its sign kept. The
        /// result is returned as N2 text.
        /// </summary>
        private string GetP(float qh, float G, float Cn)
        {

            string s = string.Empty;
            try
            {
                float pMin = GlobalData._GlobalReport.MinPressure;

                // Gives the sign used when the pressure is too small: negative products get -pMin,
                // while zero and positive ones get +pMin. So a Cn of 0, which GetCn gives when the
                // height-to-width check fails, is reported as +pMin when the minimum is on.
                float pValneg = qh * G * Cn < 0 ? -pMin : pMin;



                // Example: qh 20, G 0.85 and Cn -0.5 give -8.5; with pMin 10 that lies in [-10,
                // 10], so pVal is -10. With Cn 1.2 the product is 20.4, which is outside the band
                // and stays 20.4.
                float pVal = qh * G * Cn >= -pMin && qh * G * Cn <= pMin ? pValneg : qh * G * Cn;

                // Any other flag value ignores the minimum and reports the raw product.
                float PFinal = GlobalData._GlobalReport.UseMinWindPressure == 1 ? pVal : qh * G * Cn;


                return s = PFinal.ToString("N2");


            }
            catch (Exception ex)
            {
                // On any exception the empty string is returned, so the row shows a blank
                // pressure.
                return s;

            }

        }

        /// <summary>
        /// Turns each table in arrCn into two coefficients for RoofAngle and returns them in table
        /// order, or returns null if anything throws. Row lookup is delegated to
        /// GlobalData._GlobalReport helpers. This method then interpolates linearly between the row
        /// at indexDown and either the next row or the exact-match row.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float angleUp = 0;
            float angleDown;
            int indexDown = 0;
            int indexUP = 0;
            int exactMatchIndex;
            float cn1 = 0;
            float cn2 = 0;

            float Cn = 0;
            float Cn1 = 0;
            float cnValuesUp_1= 0 ;
            float cnValuesUp_2= 0 ;
            float cnValuesDown_1= 0 ;
            float cnValuesDown_2= 0 ;

            List<float> arrList = new List<float>();


            try
            {


                for (int i = 0; i < arrCn.Length; i++)
                {

                    // Every per-table value is reset so that nothing carries over from the
                    // previous table.
                    Cn = 0;
                    Cn1 = 0;
                    cn1 = 0;
                    cn2 = 0;
                    cnValuesUp_1 = 0;
                    cnValuesUp_2 = 0;
                    cnValuesDown_1 = 0;
                    cnValuesDown_2 = 0;
                    indexDown = 0;
                    indexUP = 0;


                    indexDown = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[i], 1, 1);
                    // indexUP is the row after indexDown, held at 7 when indexDown is already 7.
                    indexUP = indexDown == 7 ? 7 : indexDown + 1;

                    // When this is not -1, the exact row replaces indexUP as the source of the
                    // second pair of values below.
                    exactMatchIndex = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[i], 1, 1);



                    // Despite the names, angleUp is the angle read at indexDown and angleDown the
                    // angle read at indexUP; the formula below measures from angleUp.
                    angleUp = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexDown, 1, 1);
                    angleDown = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexUP, 1, 1);

                    cnValuesUp_1 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexDown, 2, 1);
                    cnValuesDown_1 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexDown, 3, 1);

                    if (exactMatchIndex == -1)
                    {
                        cnValuesUp_2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexUP, 2, 1);
                        cnValuesDown_2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexUP, 3, 1);
                    }
                    else
                    {
                        cnValuesUp_2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], exactMatchIndex, 2, 1);
                        cnValuesDown_2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], exactMatchIndex, 3, 1);

                    }

                    // An angle of exactly 45 takes the last row (index 6) directly instead of
                    // interpolating.
                    if (RoofAngle == 45)
                    {
                        cn1 = arrCn[i][6, 1];
                        cn2 = arrCn[i][6, 2];

                    }
                    else
                    {
                        // Linear interpolation uses the fraction |RoofAngle - angleUp| /
                        // |angleDown - angleUp|. Example with the first clear flow table,
                        // RoofAngle 20, angleUp 15 and angleDown 22.5: the fraction is 5/7.5 =
                        // 0.667, so cn1 = 0.667 × (-1.5 - -0.9) + -0.9 = -1.3 and cn2 = 0.667 ×
                        // (-1.6 - -1.3) + -1.3 = -1.5.
                        cn1 = System.Math.Abs(RoofAngle - angleUp) / System.Math.Abs(angleDown - angleUp) *
                              (cnValuesUp_2 - cnValuesUp_1) + cnValuesUp_1;
                        cn2 = System.Math.Abs(RoofAngle - angleUp) / System.Math.Abs(angleDown - angleUp) *
                        (cnValuesDown_2 - cnValuesDown_1) + cnValuesDown_1;
                    }


                    // Height and width are read from the form on every pass; a non-numeric entry
                    // throws, and the method returns null.
                    float meanRoofHieght = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    float width = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // Coefficients are kept only when height / width is between 0.25 and 1
                    // inclusive. For example, height 30 and width 60 give 0.5 and pass. Width 0
                    // gives an infinite or NaN ratio, which fails at least one comparison and
                    // yields zeros.
                    if ((meanRoofHieght / width) >= 0.25 && (meanRoofHieght / width) <= 1)
                    {
                        // Below 7.5 degrees, including negative angles, the first row's values are
                        // used unchanged, with no interpolation.
                        if (RoofAngle < 7.5)
                        {
                            Cn = arrCn[i][0, 1];
                            Cn1 = arrCn[i][0, 2];

                        }
                        else
                        {
                            Cn = cn1;
                            Cn1 = cn2;
                        }
                    }
                    else
                    {
                        Cn = 0;
                        Cn1 = 0;
                    }

                    // Adds two entries per table in column order, which is the Windward/Leeward
                    // pairing the list builders assume.
                    arrList.Add(Cn);
                    arrList.Add(Cn1);



                }


                return arrList;

            }
            catch (Exception ex)
            {
                return null;

            }

        }


     
    }

}
