/*
 * Builds the data for a wind pressure report shown in a ReportViewer. It points the local report
 * at an embedded RDLC definition and fills its parameters from several calculation objects and the
 * job details. It also supplies two six-row lists to a page-4 subreport. Both lists are built the
 * same way: for each zone, GetCn picks one of nine angle tables by the zone's area and
 * interpolates a positive and a negative coefficient at the roof angle, and GetP turns each
 * coefficient into a pressure string. GetReportData must run first, because it both attaches the
 * subreport handler and fills the lists that handler hands over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig619B_B
{
    /// <summary>
    /// IReport is implemented explicitly, so GetReportData can only be called through an IReport
    /// reference. The two list fields are the only state carried from GetReportData to the
    /// subreport event.
    /// </summary>
    public class Fig619B_B : IReport
    {
        /// <summary>
        /// Nine 5x3 tables, each row holding {roof angle in degrees, positive coefficient, negative
        /// coefficient} at 0, 7.5, 15, 30 and 45. GetCn selects a table by index: 0-2 for zone 1,
        /// 3-5 for zone 2 and 6-8 for zone 3, taking the small, middle and large area bucket in
        /// that order. Rows must stay in ascending angle order with 45 at row 4, because GetCn
        /// reads row 4 directly when the roof angle is exactly 45.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,]
			{
				new float[,] { { 0, 1.2f, -1.1f }, { 7.50f, 1.1f, -1.2f }, { 15.00f, 1.1f, -1.1f }, { 30.00f, 1.3f, -0.9f }, { 45.00f, 1.1f, -0.8f } },
                new float[,] { { 0, 1.2f, -1.1f }, { 7.50f, 1.1f, -1.2f }, { 15.00f, 1.1f, -1.1f }, { 30.00f, 1.3f, -0.9f }, { 45.00f, 1.1f, -0.8f } },
                new float[,] { { 0, 1.2f, -1.1f }, { 7.50f, 1.1f, -1.2f }, { 15.00f, 1.1f, -1.1f }, { 30.00f, 1.3f, -0.9f }, { 45.00f, 1.1f, -0.8f } },

                new float[,] { { 0, 1.8f, -1.7f }, { 7.50f, 1.7f, -1.8f }, { 15.00f, 1.7f, -1.7f }, { 30.00f, 2.0f, -1.4f }, { 45.00f, 1.7f, -1.2f } },
                new float[,] { { 0, 1.8f, -1.7f }, { 7.50f, 1.7f, -1.8f }, { 15.00f, 1.7f, -1.7f }, { 30.00f, 2.0f, -1.4f }, { 45.00f, 1.7f, -1.2f } },
                new float[,] { { 0, 1.2f, -1.1f }, { 7.50f, 1.1f, -1.2f }, { 15.00f, 1.1f, -1.1f }, { 30.00f, 1.3f, -0.9f }, { 45.00f, 1.1f, -0.8f } },
                
                new float[,] { { 0, 2.4f, -3.3f }, { 7.50f, 2.2f, -3.6f }, { 15.00f, 2.2f, -2.2f }, { 30.00f, 2.6f, -1.8f }, { 45.00f, 2.2f, -1.6f } },
                new float[,] { { 0, 1.8f, -1.7f }, { 7.50f, 1.7f, -1.8f }, { 15.00f, 1.7f, -1.7f }, { 30.00f, 2.0f, -1.4f }, { 45.00f, 1.7f, -1.2f } },
                new float[,] { { 0, 1.2f, -1.1f }, { 7.50f, 1.1f, -1.2f }, { 15.00f, 1.1f, -1.1f }, { 30.00f, 1.3f, -0.9f }, { 45.00f, 1.1f, -0.8f } },
			};

        /// <summary>
        /// Same layout and table indexing as the clear-flow set; only the values differ. In every
        /// table here the positive column is the same at all angles (0.50 in table 0, 0.80 in table
        /// 3, 1.00 in table 6), so interpolation leaves it unchanged.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,]
			{
				new float[,] { { 0, 0.50f, -1.2f }, { 7.50f, 0.50f, -1.7f }, { 15.00f, 0.50f, -1.6f }, { 30.00f, 0.50f, -1.2f }, { 45.00f, 0.50f, -1.2f } },
                new float[,] { { 0, 0.50f, -1.2f }, { 7.50f, 0.50f, -1.7f }, { 15.00f, 0.50f, -1.6f }, { 30.00f, 0.50f, -1.2f }, { 45.00f, 0.50f, -1.2f } },
                new float[,] { { 0, 0.50f, -1.2f }, { 7.50f, 0.50f, -1.7f }, { 15.00f, 0.50f, -1.6f }, { 30.00f, 0.50f, -1.2f }, { 45.00f, 0.50f, -1.2f } },
                
                new float[,] { { 0, 0.80f, -1.8f }, { 7.50f, 0.80f, -2.6f }, { 15.00f, 0.80f, -2.4f }, { 30.00f, 0.80f, -1.8f }, { 45.00f, 0.80f, -1.8f } },
                new float[,] { { 0, 0.80f, -1.8f }, { 7.50f, 0.80f, -2.6f }, { 15.00f, 0.80f, -2.4f }, { 30.00f, 0.80f, -1.8f }, { 45.00f, 0.80f, -1.8f } },
                new float[,] { { 0, 0.50f, -1.2f }, { 7.50f, 0.50f, -1.7f }, { 15.00f, 0.50f, -1.6f }, { 30.00f, 0.50f, -1.2f }, { 45.00f, 0.50f, -1.2f } },
                
                new float[,] { { 0, 1.00f, -3.6f }, { 7.50f, 1.00f, -5.1f }, { 15.00f, 1.00f, -3.2f }, { 30.00f, 1.00f, -2.4f }, { 45.00f, 1.00f, -2.4f } },
                new float[,] { { 0, 0.80f, -1.8f }, { 7.50f, 0.80f, -2.6f }, { 15.00f, 0.80f, -2.4f }, { 30.00f, 0.80f, -1.8f }, { 45.00f, 0.80f, -1.8f } },
                new float[,] { { 0, 0.50f, -1.2f }, { 7.50f, 0.50f, -1.7f }, { 15.00f, 0.50f, -1.6f }, { 30.00f, 0.50f, -1.2f }, { 45.00f, 0.50f, -1.2f } }
                
			};

        /// <summary>
        /// Rows for the "ClearFlow" data source. The field starts as an empty list, is replaced at
        /// the end of GetReportData, and becomes null if building the rows fails.
        /// </summary>
        List<Fig619B_B_SubReport_ClearFlow_Fields> objFig619B_B_SubReport_ClearFlow_Fields = new List<Fig619B_B_SubReport_ClearFlow_Fields>();
        /// <summary>
        /// Rows for the "ObstructedFlow" data source, with the same lifetime as the clear-flow
        /// list.
        /// </summary>
        List<Fig619B_B_SubReport_ObstructedFlow_Fields> objFig619B_B_SubReport_ObstructedFlow_Fields = new List<Fig619B_B_SubReport_ObstructedFlow_Fields>();

		#region Implementation of IReport

		/// <summary>
		/// Fills every report parameter in one SetParameters call, then attaches the subreport
		/// handler, then builds the two row lists. Each name given to a ReportParameter has to
		/// match a parameter that the RDLC declares.
		/// </summary>
		void IReport.GetReportData(ReportViewer reportViewer)
		{
            // The manifest name of an embedded resource is built from the namespace and the folder
            // path, so this string has to change if the .rdlc file is moved or renamed.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619B_B.Fig619B_B.rdlc";

            // This instance supplies the general wind values here and the roof and zone values
            // further down. GetCn and the two list builders each create their own instance.
            Fig619B_B_Report_Parameters objReportParams = new Fig619B_B_Report_Parameters();
            ReportParameter expCategory = new ReportParameter("expCategory", objReportParams.ExposureCategory.ToString());
            ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParams.ExposureCategoryConstant.ToString());
            ReportParameter alpha = new ReportParameter("alpha", objReportParams.Alpha.ToString());
            ReportParameter zg = new ReportParameter("zg", objReportParams.Zg.ToString());
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objReportParams.BasicWindSpeed.ToString());
            ReportParameter category = new ReportParameter("category", objReportParams.Category.ToString());
            ReportParameter impFactor = new ReportParameter("impFactor", objReportParams.ImportanceFactor.ToString());
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objReportParams.MeanRoofHeight.ToString());
            ReportParameter airDensity = new ReportParameter("airDensity", objReportParams.AirDensity.ToString());
            ReportParameter constant = new ReportParameter("constant", objReportParams.Constant.ToString());
            ReportParameter kh = new ReportParameter("kh", objReportParams.Kh.ToString());
            ReportParameter kd = new ReportParameter("kd", objReportParams.Kd.ToString());
            ReportParameter qh = new ReportParameter("qh", objReportParams.qh.ToString());
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objReportParams.MeanSeaLevel.ToString());
            ReportParameter kzth = new ReportParameter("kzth", objReportParams.Kzth.ToString());
            ReportParameter topography = new ReportParameter("topography", objReportParams.Topography.ToString());
            ReportParameter unitLabel = new ReportParameter("unitLabel", objReportParams.UnitLabel.ToString());

            // Gf, NaturalFrequency, DampingRatio and GustFactorEq are passed as given. The numeric
            // values are formatted with N2 or N3, which follows the current culture: for example,
            // 1234.5 with N2 gives "1,234.50" under an English culture.
            Report.GustFactor.DetailGustFactor objDetailGustFactor = new Report.GustFactor.DetailGustFactor();
            ReportParameter Gf = new ReportParameter("Gf", objDetailGustFactor.Gf);


            ReportParameter width = new ReportParameter("Width", objDetailGustFactor.Width.ToString("N2") + " ft");
            ReportParameter depth = new ReportParameter("Depth", objDetailGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter naturalFrequency = new ReportParameter("NaturalFrequency", objDetailGustFactor.NaturalFrequency);
            ReportParameter dampingRatio = new ReportParameter("DampingRatio", objDetailGustFactor.DampingRatio);
            ReportParameter naturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objDetailGustFactor.NaturalFrequency_Page3);
            ReportParameter dampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objDetailGustFactor.DampingRatio_Page3);
            ReportParameter zmin = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter e = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
            ReportParameter l = new ReportParameter("l", objDetailGustFactor.l.ToString("N2") + " ft");
            ReportParameter c = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));
            ReportParameter bNegative = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
            ReportParameter alphaNegative = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter bCarrot = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
            ReportParameter alphaCarrot = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter z = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
            ReportParameter lz1 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
            ReportParameter lz2 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter q = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
            ReportParameter vz = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter n1 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));
            ReportParameter rn = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
            ReportParameter nh = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));
            ReportParameter nb = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));
            ReportParameter nl = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));
            ReportParameter rh = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
            ReportParameter rb = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
            ReportParameter rL = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
            ReportParameter r = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));
            ReportParameter gPeakFactor = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));
            ReportParameter gq = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
            ReportParameter gv = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
            ReportParameter gr = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
            ReportParameter g = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));
            ReportParameter gustFactorEq = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);

            // Topography values. Lengths get an " ft" suffix, while the ratios and K factors are
            // plain two-decimal numbers.
            WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
            ReportParameter Lh = new ReportParameter("Lh", objTopogarphy.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", objTopogarphy.H.ToString("N2") + " ft");
            ReportParameter Hlh = new ReportParameter("Hlh", objTopogarphy.H_Lh.ToString("N2"));
            ReportParameter k1 = new ReportParameter("K1", objTopogarphy.K1.ToString("N2"));
            ReportParameter x = new ReportParameter("X", objTopogarphy.X.ToString("N2") + " ft");
            ReportParameter xlh = new ReportParameter("Xlh", objTopogarphy.X_Lh.ToString("N2"));
            ReportParameter k2 = new ReportParameter("K2", objTopogarphy.K2Value.ToString("N2"));
            ReportParameter zlh = new ReportParameter("Zlh", objTopogarphy.Z_Lh1.ToString("N2"));
            ReportParameter k3h = new ReportParameter("K3h", objTopogarphy.K3_H.ToString("N2"));
            ReportParameter k2Label = new ReportParameter("K2Label", objTopogarphy.K2Label);

            // These three are fixed texts, not computed values, and they go out alongside the
            // topography parameters above.
            ReportParameter heading = new ReportParameter("heading", "K3");
            ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

            // Job header values. Each one is turned into text with ToString before it is passed
            // on.
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            // The displayed formula is the same product, qh times G times the coefficient, that
            // GetP computes for each pressure row.
            ReportParameter equation = new ReportParameter("equation", "= qz.G.Cn");

            // Roof angle, dimension a and zone areas carry their units in the text. GetCn compares
            // the same zone areas against a squared to choose its tables.
            ReportParameter roofAngle = new ReportParameter("roofAngle", objReportParams.RoofAngle.ToString("N2") + " deg.");
            ReportParameter Dimension_a = new ReportParameter("Dimension_a", objReportParams.Dimension_a.ToString("N2") + " ft");
            ReportParameter Zone1Area = new ReportParameter("Zone1Area", objReportParams.Zone1Area.ToString("N2") + " sq. ft.");
            ReportParameter Zone2Area = new ReportParameter("Zone2Area", objReportParams.Zone2Area.ToString("N2") + " sq. ft.");
            ReportParameter Zone3Area = new ReportParameter("Zone3Area", objReportParams.Zone3Area.ToString("N2") + " sq. ft.");

            objReportParams = null;

            // SetParameters matches parameters by name, so their order in this array does not
            // matter, but every name must be one that the report defines.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                expCategory
                , exposureCategoryConstant
                , alpha
                , zg
                , basicWindSpeed
                , category
                , impFactor
                , meanRoofHeight
                , airDensity
                , constant
                , kh
                , kd
                , qh
                , meanSeaLevel
                , kzth
                , topography
                , unitLabel

                , Gf 
                , width
                , depth
                , naturalFrequency
                , dampingRatio
                , naturalFrequency_Page3
                , dampingRatio_Page3
                , zmin
                , e
                , l
                , c
                , bNegative
                , alphaNegative
                , bCarrot
                , alphaCarrot
                , z
                , lz1
                , lz2
                , q
                , vz
                , n1
                , rn
                , nh
                , nb
                , nl
                , rh
                , rb
                , rL
                , r
                , gPeakFactor
                , gq
                , gv
                , gr
                , g
                , gustFactorEq

                ,Lh
                ,H
                ,Hlh
                ,k1
                ,x
                ,xlh
                ,k2
                ,zlh
                ,k3h
                ,k2Label

                ,equalTo
                ,companyName
                , project
                , subject
                , location
                , file
                , date
                , eng
                ,roofAngle
                ,Dimension_a
                ,Zone1Area
                ,Zone2Area
                ,Zone3Area
                ,heading
                ,hideK2Label
                ,zlhLabel
                , equation
            });

            // The handler reads the list fields when the event fires, not when it is attached. The
            // lists assigned on the next lines are therefore what it serves, provided the report
            // is processed after this method returns.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // Each builder runs GetCn on its own, so the shared inputs (roof angle, areas, height
            // and width text) are read twice. Either list can come back null on failure.
            objFig619B_B_SubReport_ClearFlow_Fields = GetFig619B_B_SubReport_ClearFlow_Fields();
            objFig619B_B_SubReport_ObstructedFlow_Fields = GetFig619B_B_SubReport_ObstructedFlow_Fields();
        }

        /// <summary>
        /// Supplies data to subreports while the report is being processed. It adds sources only
        /// for the page-4 subreport; any other subreport gets nothing from this handler.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // This is a substring test, so any subreport path that contains this text receives
            // both sources.
            if (e.ReportPath.Contains("Fig619B_B_Page4"))
            {
                // The source names must equal the dataset names in the subreport definition. A
                // list that is null at this point is passed on as null.
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig619B_B_SubReport_ClearFlow_Fields));
                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig619B_B_SubReport_ObstructedFlow_Fields));
                
            }
        }

        /// <summary>
        /// Builds six clear-flow rows, one per zone label. Every row repeats the same Kh, K3, Kzt,
        /// Kd and qz texts; only the coefficient and the pressure vary.
        /// </summary>
        List<Fig619B_B_SubReport_ClearFlow_Fields> GetFig619B_B_SubReport_ClearFlow_Fields()
        {
            try
            {
                // The label order must match GetCn's output, which holds the positive value and
                // then the negative value for zone 1, then zone 2, then zone 3.
                List<string> arrZones = new List<string>();
                arrZones.Add("1(+)");
                arrZones.Add("1(-)");
                arrZones.Add("2(+)");
                arrZones.Add("2(-)");
                arrZones.Add("3(+)");
                arrZones.Add("3(-)");

                List<Fig619B_B_SubReport_ClearFlow_Fields> objFig619B_B_SubReport_Fields = new List<Fig619B_B_SubReport_ClearFlow_Fields>();
                Fig619B_B_Report_Parameters objReportParams = new Fig619B_B_Report_Parameters();
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                Report.GustFactor.DetailGustFactor objDetailGustFactor = new Report.GustFactor.DetailGustFactor();

                string P = string.Empty;
                // The pressure uses the Qh from the global report data, while the q_z column text
                // comes from a separate read of objReportParams.qh.
                float qh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh;
                float G = objDetailGustFactor.G;
                string q_z = objReportParams.qh.ToString();
                string Kd = objReportParams.Kd.ToString();
                string Kz_th = objReportParams.Kzth.ToString();
                string Kh = objReportParams.Kh.ToString();
                // K3_H is fixed at two decimals, while the other K texts use default formatting.
                string K3_H =  objTopogarphy_SubReport.K3_H.ToString("N2");

                // Returns six coefficients, or null. With null, arrGCCn[i] throws and the catch
                // below returns null for the whole list.
                List<float> arrGCCn = GetCn(objReportParams.RoofAngle, _arrClearFlow);

                for (int i = 0; i < arrZones.Count; i++)
                {
                    // Example: qh 20, G 0.85 and a coefficient of 1.10 give the text "18.70" when
                    // the minimum-pressure option is off.
                    P = GetP(qh, G, arrGCCn[i]);
                    objFig619B_B_SubReport_Fields.Add(new Fig619B_B_SubReport_ClearFlow_Fields(arrZones[i], Kh, K3_H, Kz_th, Kd, q_z, arrGCCn[i].ToString("N2"), P));
                }
                return objFig619B_B_SubReport_Fields;
            }
            catch
            {
                // Any failure discards the partly built list, so the data source receives null
                // instead of a partial list.
                return null;
            }
        }

        /// <summary>
        /// Mirrors the clear-flow builder; only the table set passed to GetCn differs.
        /// </summary>
        List<Fig619B_B_SubReport_ObstructedFlow_Fields> GetFig619B_B_SubReport_ObstructedFlow_Fields()
        {
            try
            {
                List<string> arrZones = new List<string>();
                arrZones.Add("1(+)");
                arrZones.Add("1(-)");
                arrZones.Add("2(+)");
                arrZones.Add("2(-)");
                arrZones.Add("3(+)");
                arrZones.Add("3(-)");

                List<Fig619B_B_SubReport_ObstructedFlow_Fields> objFig619B_B_SubReport_Fields = new List<Fig619B_B_SubReport_ObstructedFlow_Fields>();
                Fig619B_B_Report_Parameters objReportParams = new Fig619B_B_Report_Parameters();
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                Report.GustFactor.DetailGustFactor objDetailGustFactor = new Report.GustFactor.DetailGustFactor();
                
                string P = string.Empty;
                float qh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh;
                float G = objDetailGustFactor.G;
                string q_z = objReportParams.qh.ToString();
                string Kd = objReportParams.Kd.ToString();
                string Kz_th = objReportParams.Kzth.ToString();
                string Kh = objReportParams.Kh.ToString();
                string K3_H = objTopogarphy_SubReport.K3_H.ToString("N2");

                // With the obstructed tables, the positive coefficients come out as 0.50, 0.80 or
                // 1.00 for any roof angle.
                List<float> arrGCCn = GetCn(objReportParams.RoofAngle, _arrObstructedFlow);

                for (int i = 0; i < arrZones.Count; i++)
                {
                    P = GetP(qh, G, arrGCCn[i]);
                    objFig619B_B_SubReport_Fields.Add(new Fig619B_B_SubReport_ObstructedFlow_Fields(arrZones[i], Kh, K3_H, Kz_th, Kd, q_z, arrGCCn[i].ToString("N2"), P));
                }
                return objFig619B_B_SubReport_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns qh times G times Cn as N2 text. When the global minimum-pressure flag is 1, a
        /// magnitude below MinPressure is raised to that minimum and keeps its sign. On any failure
        /// it returns an empty string.
        /// </summary>
        string GetP(float qh, float G, float Cn)
        {
            string strP = string.Empty;
            try
            {
                float minP = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                // The sign of the minimum follows the product. A product of exactly 0 is not below
                // zero, so it takes the positive minimum.
                float MinP = qh * G * Cn < 0 ? (-minP) : minP;
                // Example with a minimum of 16: a product of 8.5 becomes 16, -8.5 becomes -16, and
                // 18.7 stays 18.7. A coefficient of 0, as GetCn gives for an out-of-range
                // height/width ratio, becomes 16.
                float MinPressure = qh * G * Cn >= -minP && qh * G * Cn <= minP ? MinP : qh * G * Cn;
                // Any flag value other than 1 uses the raw product, with no minimum applied.
                float P = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? MinPressure : qh * G * Cn;
                return strP = P.ToString("N2");
            }
            catch
            {

                // strP is still empty here, so a failure shows up as a blank pressure cell, not an
                // error.
                return strP;
            }
        }

        /// <summary>
        /// Returns six values: for zones 1, 2 and 3 in turn, a positive and then a negative
        /// coefficient, each interpolated linearly at RoofAngle. All are zero for a zone when
        /// height/width falls outside 0.25 to 1. Any exception, such as unparsable height or width
        /// text, makes it return null.
        /// </summary>
        List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            try
            {
                float cn = 0, _cn = 0;
                int indexn = 0, _indexn = 0, z1 = 0, z2 = 0, z3 = 0;
                float cp = 0, _cp = 0, cpArea = 0, cpLe_25 = 0, _cpLe_25 = 0, cpEqLe_25 = 0, P1 = 0, P2 = 0;
                float height = 0, width = 0;
                Fig619B_B_Report_Parameters objReportParams = new Fig619B_B_Report_Parameters();

                List<float> arrCPGC = new List<float>();

                // Area buckets against a squared. Example: with a = 5, a² = 25 and 4a² = 100, so
                // an area of 20 selects table 0, 60 selects table 1 and 150 selects table 2. Zones
                // 2 and 3 use the same limits, offset to tables 3-5 and 6-8.
                if (objReportParams.Zone1Area <= Math.Pow(objReportParams.Dimension_a, 2))
                {
                    z1 = 0;
                }
                else if (objReportParams.Zone1Area > Math.Pow(objReportParams.Dimension_a, 2) && objReportParams.Zone1Area <= 4 * Math.Pow(objReportParams.Dimension_a, 2))
                {
                    z1 = 1;
                }
                else
                {
                    z1 = 2;
                }

                if (objReportParams.Zone2Area <= Math.Pow(objReportParams.Dimension_a, 2))
                {
                    z2 = 3;
                }
                else if (objReportParams.Zone2Area > Math.Pow(objReportParams.Dimension_a, 2) && objReportParams.Zone2Area <= 4 * Math.Pow(objReportParams.Dimension_a, 2))
                {
                    z2 = 4;
                }
                else
                {
                    z2 = 5;
                }

                if (objReportParams.Zone3Area <= Math.Pow(objReportParams.Dimension_a, 2))
                {
                    z3 = 6;
                }
                else if (objReportParams.Zone3Area > Math.Pow(objReportParams.Dimension_a, 2) && objReportParams.Zone3Area <= 4 * Math.Pow(objReportParams.Dimension_a, 2))
                {
                    z3 = 7;
                }
                else
                {
                    z3 = 8;
                }

                // Table index per zone, in zone order. This sets the order of the output pairs.
                int[] arr = { z1, z2, z3 };

                for (int i = 0; i < arr.Length; i++)
                {
                    // Every value is reset for each zone, so nothing from the previous zone's
                    // table can carry over.
                    indexn = 0; _indexn = 0;

                    cp = 0; _cp = 0; cpArea = 0; cpLe_25 = 0; _cpLe_25 = 0; cpEqLe_25 = 0; P1 = 0; P2 = 0;
                    height = 0; width = 0;

                    int z = arr[i];
                    // _indexn is the row index after indexn, except when indexn is 5, where both
                    // stay 5. Values are read with column argument 1 for cn and _cn, 2 for cp and
                    // _cp, and 3 for the negative pair. The formula below uses cn and _cn as the
                    // angles around RoofAngle.
                    indexn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[z], 1, 1);
                    _indexn = indexn == 5 ? 5 : indexn + 1;
                    int _exactMatchIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[z], 1, 1);
                    cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], indexn, 1, 1);
                    _cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], _indexn, 1, 1);

                    cp = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], indexn, 2, 1);
                    cpLe_25 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], indexn, 3, 1);
                    // When an exact match exists, the upper values come from that row. If that row
                    // is indexn's own row, _cp equals cp, so the interpolation returns cp whatever
                    // the ratio.
                    if (_exactMatchIndex == -1)
                    {
                        _cp = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], _indexn, 2, 1);
                        _cpLe_25 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], _indexn, 3, 1);
                    }
                    else
                    {
                        _cp = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], _exactMatchIndex, 2, 1);
                        _cpLe_25 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[z], _exactMatchIndex, 3, 1);
                    }

                    // At exactly 45 degrees, both values come straight from row 4, columns 1 and
                    // 2, and the interpolation is not used.
                    if (RoofAngle == 45f)
                    {
                        cpArea = arrCn[z][4, 1];

                        cpEqLe_25 = arrCn[z][4, 2];
                    }
                    else
                    {
                        // Linear interpolation. Example with table 0 at 20 degrees, taking cn 15
                        // and _cn 30: the positive value is 5/15 × (1.3 − 1.1) + 1.1 ≈ 1.167, and
                        // the negative value is 5/15 × (−0.9 + 1.1) − 1.1 ≈ −1.033.
                        cpArea = Math.Abs(RoofAngle - cn) / Math.Abs(_cn - cn) * (_cp - cp) + cp;

                        cpEqLe_25 = Math.Abs(RoofAngle - cn) / Math.Abs(_cn - cn) * (_cpLe_25 - cpLe_25) + cpLe_25;
                    }

                    // The height and width are parsed from the UI text boxes on every pass of the
                    // loop. Text that cannot be converted throws, and GetCn then returns null.
                    height = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    width = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text);

                    // Example: height 20 and width 40 give 0.5, so the values are kept; height 5
                    // and width 40 give 0.125, so both become 0. A width of 0 gives an infinite or
                    // NaN ratio, both comparisons fail, and zeros follow.
                    if ((height / width >= 0.25f) && (height / width <= 1))
                    {
                        P1 = cpArea;
                        P2 = cpEqLe_25;
                    }
                    else
                    {
                        P1 = 0;
                        P2 = 0;
                    }
                    // Two entries per zone, positive first, so the three passes give the six
                    // values indexed by the zone labels.
                    arrCPGC.Add(P1);
                    arrCPGC.Add(P2);
                }

                return arrCPGC;
            }
            catch
            {
                // Returning null makes each caller throw on its first index and return null
                // itself.
                return null;
            }
        }
		#endregion
	}
}
