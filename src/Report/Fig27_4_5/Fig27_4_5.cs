/*
 * Builds the parameters and subreport data for a wind pressure report shown in a WinForms
 * ReportViewer. GetReportData turns job, site, topography and gust-factor values into
 * ReportParameters, picks one of three embedded RDLC definitions from the selected gust category,
 * and stores the gust factor in G_Factor. It then fills four row lists, two from this class's Cn
 * tables through GetCn and GetP and two from Fig27_4_7, and subscribes
 * LocalReport_SubreportProcessing so the subreports get those lists while the viewer renders. GetP
 * reads G_Factor, so the row lists are only correct when built after the switch has set it.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindAnalysis.Report.CatExp_SubReport;
using WindAnalysis.Report.Fig27_4_7;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_5
{
    /// <summary>
    /// Keeps the subreport row lists in fields because they are built in GetReportData but handed
    /// to the viewer later, inside the SubreportProcessing event.
    /// </summary>
    class Fig27_4_5 : IReport
    {
        //Fig27_4_5 Page1
        List<Fig27_4_5_ClearFlow> objClearFlow;
        /// <summary>
        /// Rows for the obstructed-flow table of the Page1 subreport; filled in GetReportData and
        /// read only by LocalReport_SubreportProcessing.
        /// </summary>
        List<Fig27_4_5_ObstructedFlow> objObstructedFlow;

        //Fig27_4_7 Page1
        List<WindAnalysis.Report.Fig27_4_7.Fig27_4_7_ClearFlow> objClearFlow_27_4_7;
        /// <summary>
        /// Rows for the Fig27_4_7 subreport, taken as built by a Fig27_4_7 instance; this class
        /// only holds and passes them on.
        /// </summary>
        List<Fig27_4_7_ObstructedFlow> objObstructedFlow_27_4_7;

        /// <summary>
        /// Two blocks of seven rows each: column 0 is the roof angle, from 0 to 45 in steps of 7.5,
        /// and columns 1 and 2 are the pair of Cn values that GetCn returns for each block. Block 0
        /// feeds the two surface A rows and block 1 the two surface B rows. GetCn reads row 0
        /// directly for angles below 7.5 and row 6 for exactly 45, so each block must keep this
        /// seven-row shape.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,]{new float[,]
                                                 {{ 0.0f,  1.2f,  0.3f},
                                                { 7.5f,  1.1f, -0.3f},
                                                {15.0f,  1.1f, -0.4f},
                                                {22.5f,  1.1f,  0.1f},
                                                {30.0f,  1.3f,  0.3f},
                                                {37.5f,  1.3f,  0.6f},
                                                {45.0f,  1.1f,  0.9f}},

                                                 new float[,]
                                                 {{ 0.0f,   -1.1f,  -0.1f},                        
                                                {7.5f,    0.2f,  -1.2f},
                                                {15.0f,   0.1f,  -1.1f},
                                                {22.5f,  -0.1f,  -0.8f},
                                                {30.0f,  -0.1f,  -0.9f},
                                                {37.5f,  -0.2f,  -0.6f},
                                                {45.0f,  -0.3f,  -0.5f}}};
        /// <summary>
        /// Same shape and row order as _arrClearFlow, used by GetFig27_4_5_ObstructedFlow; only the
        /// Cn values differ.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,]{new float[,]
                                                      {{ 0.0f,  -0.5f,   -1.2f},
                                                    { 7.5f,  -1.6f,   -1.0f},
                                                    {15.0f,  -1.2f,   -1.0f},
                                                    {22.5f,  -1.2f,   -1.2f},
                                                    {30.0f,  -0.7f,   -0.7f},
                                                    {37.5f,  -0.6f,   -0.6f},
                                                    {45.0f,  -0.5f,   -0.5f}},

                                                     new float[,]
                                                     {{ 0.0f,  -1.1f,    -0.6f},
                                                    {7.5f,   -0.9f,    -1.7f},
                                                    {15.0f,  -0.6f,    -1.6f},
                                                    {22.5f,  -0.8f,    -1.7f},
                                                    {30.0f,  -0.2f,    -1.1f},
                                                    {37.5f,  -0.3f,    -0.9f},
                                                    {45.0f,  -0.3f,    -0.7f}}};

        /// <summary>
        /// Gust factor used by GetP for every pressure; set in the switch of GetReportData (0.85
        /// for category 0, computed for 1 and 2). On a new instance with any other category it
        /// stays 0, so every qh·G·Cn product is 0.
        /// </summary>
        float G_Factor;

        /// <summary>
        /// Load  report data
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            // Any exception from building the parameters or setting them on the viewer is passed
            // on to the caller.
            try
            {
                //********************************Fig27_4_5 Parameter************************************************//

                Fig27_4_5_Report_Parameter obj = new Fig27_4_5_Report_Parameter();
                // Job details for the report header; each value is sent as text through ToString.
                WindAnalysis.Report.JobInformation.JobInformation objJobInfo = new JobInformation.JobInformation();

                //JobInformation
                ReportParameter companyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInfo.Engg.ToString());

                //Fig27_4_5 Headers
                ReportParameter constant = new ReportParameter("constant", obj.Constant.ToString());
                // Units are appended as plain text after a default ToString, so the number shows
                // in the current culture's format and with no fixed number of decimals.
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", obj.MeanSeaLevel.ToString() + "   ft");
                ReportParameter airDensity = new ReportParameter("airDensity", obj.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter category = new ReportParameter("category", obj.Category.ToString());
                ReportParameter expCategory = new ReportParameter("expCategory", obj.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", obj.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", obj.Zg.ToString() + "   ft");
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", obj.BasicWindSpeed.ToString() + "   mph");
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", obj.MeanRoofHeight.ToString() + "   ft");
                // The C# variable names do not match what they carry: kz sends Kh under "kz", kd
                // sends Kzth under "kzth", and Kd below sends Kd under "kd". Only the string name
                // matters to the report.
                ReportParameter kz = new ReportParameter("kz", obj.Kh.ToString());
                ReportParameter kd = new ReportParameter("kzth", obj.Kzth.ToString());
                ReportParameter kp = new ReportParameter("topography", obj.Topography.ToString());
                // Topography values are formatted with two decimals ("N2"); the K2 label is sent
                // as it is, without number formatting.
                AP_Topogarphy_SubReport objTopoSub = new AP_Topogarphy_SubReport();
                ReportParameter lh = new ReportParameter("lh", (objTopoSub.Lh).ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", (objTopoSub.H).ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", (objTopoSub.H_Lh).ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", (objTopoSub.K1).ToString("N2"));
                ReportParameter x = new ReportParameter("x", (objTopoSub.X).ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", (objTopoSub.X_Lh).ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", (objTopoSub.K2Value).ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", (objTopoSub.K2Label).ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", (objTopoSub.Z_Lh1).ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", (objTopoSub.K3_H).ToString("N2"));
                // Fixed labels and switches the report layout uses as they are: the heading text,
                // a "Yes" flag for hiding the K2 label, and the Z/Lh label.
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");
                ReportParameter Kd = new ReportParameter("kd", obj.Kd.ToString());
                ReportParameter UnitLabel = new ReportParameter("unitLabel", obj.UnitLabel.ToString());
                ReportParameter equalTo = new ReportParameter("equalTo", "=");

                // Literal equation text shown in the report; it is display text only and is not
                // used in any calculation here.
                ReportParameter equation = new ReportParameter("equation", "= qh" + " " + "G" + " " + "Cn");
                ReportParameter roofAngle = new ReportParameter("roofAngle", obj.RoofAngle.ToString() + " deg.");
                ReportParameter catConstant = new ReportParameter("catConstant", obj.CategoryConstant.ToString());
                ReportParameter h_L = new ReportParameter("h_L", obj.h_L.ToString());
                ReportParameter Note5Label = new ReportParameter("Note5Label", obj.Note5Label.ToString());

                //***************************************************************************************************//

                int gustCategory = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);

                // Category 0 uses a fixed gust factor, 1 a GustFactor object and 2 a
                // FlexibleGustFactor object, each with its own RDLC. Any other index sets no
                // report definition and no parameters, and G_Factor keeps its earlier value.
                switch (gustCategory)
                {
                    case 0:
                        // Formatted with "N3", so 0.85 is shown as 0.850.
                        G_Factor = 0.85f;
                        ReportParameter g = new ReportParameter("g", G_Factor.ToString("N3"));

                        // The report definition is chosen before SetParameters so the parameter
                        // list is checked against this definition.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_5.Fig27_4_5_SimpleG.rdlc";

                        // The shared parameters plus g, h_L and Note5Label; the simple-G
                        // definition gets none of the gust-factor detail parameters.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, 
                                                                                    alpha,
                                                                                    zg,
                                                                                    basicWindSpeed,
                                                                                    category,
                                                                                    meanRoofHeight,
                                                                                    airDensity,
                                                                                    constant,
	                                                                                kz,
                                                                                Kd,
	                                                                                meanSeaLevel,
                                                                                kd,
	                                                                                kp,
                                                                                UnitLabel,
                                                                                lh,
                                                                                h,
                                                                                h_lh,
                                                                                k1,
	                                                                                x,
	                                                                                x_lh,
	                                                                                k2Value,
                                                                                k2Label,
	                                                                                z_lh,
	                                                                                k3_h, 
                                                                                companyName, 
                                                                                project, 
                                                                                subject, 
                                                                                location, 
                                                                                file, 
                                                                                date,
                                                                                eng,
                                                                                equalTo,
                                                                                roofAngle,
                                                                                catConstant,
	                                                                                heading,
	                                                                                hideK2Label,
	                                                                                zlhLabel,
	                                                                                equation,
                                                                                g,
                                                                                h_L,
                                                                                Note5Label});

                        break;
                    case 1:
                        // Supplies the values behind the rational gust-factor calculation shown by
                        // the RationalG definition.
                        GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();

                        ReportParameter zmin = new ReportParameter("zmin", (objGustFactor.Zmin).ToString() + " ft");
                        ReportParameter e = new ReportParameter("e", (objGustFactor.E).ToString());
                        // The report parameter "t" carries the object's l value; the FlexibleG
                        // branch sends the same kind of value under the name "l", so each name
                        // must match its own RDLC.
                        ReportParameter t = new ReportParameter("t", (objGustFactor.l).ToString() + " ft");
                        ReportParameter c = new ReportParameter("c", (objGustFactor.C).ToString());
                        ReportParameter z = new ReportParameter("z", (objGustFactor.Z).ToString() + " ft");
                        ReportParameter lz1 = new ReportParameter("lz1", (objGustFactor.Lz1).ToString());
                        ReportParameter lz2 = new ReportParameter("lz2", (objGustFactor.Lz2).ToString() + " ft");
                        ReportParameter q = new ReportParameter("q", (objGustFactor.Q).ToString("N3"));

                        // G is narrowed to float because GetP multiplies it with float qh and Cn
                        // values.
                        G_Factor = Convert.ToSingle(objGustFactor.G);

                        // g was declared in the case 0 section, but all switch sections share one
                        // scope, so this section assigns it without declaring it again.
                        g = new ReportParameter("g", G_Factor.ToString("N3"));

                        ReportParameter width = new ReportParameter("width", (objGustFactor.Width).ToString("N2") + "   ft");
                        ReportParameter depth = new ReportParameter("depth", (objGustFactor.Depth).ToString("N2") + "   ft");

                        // Rational-G definition; it needs the shared list plus the ten gust-factor
                        // and building-size parameters added below.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_5.Fig27_4_5_RationalG.rdlc";

                        // Same shared list as case 0, followed by the rational gust-factor terms,
                        // width and depth.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, 
                                                                                    alpha,
                                                                                    zg,
                                                                                    basicWindSpeed,
                                                                                    category,
                                                                                    meanRoofHeight,
                                                                                    airDensity,
                                                                                    constant,
	                                                                                kz,
                                                                                Kd,
	                                                                                meanSeaLevel,
                                                                                kd,
	                                                                                kp,
                                                                                UnitLabel,
                                                                                lh,
                                                                                h,
                                                                                h_lh,
                                                                                k1,
	                                                                                x,
	                                                                                x_lh,
	                                                                                k2Value,
                                                                                k2Label,
	                                                                                z_lh,
	                                                                                k3_h, 
                                                                                companyName, 
                                                                                project, 
                                                                                subject, 
                                                                                location, 
                                                                                file, 
                                                                                date,
                                                                                eng,
                                                                                equalTo,
                                                                                roofAngle,
                                                                                catConstant,
	                                                                                heading,
	                                                                                hideK2Label,
	                                                                                zlhLabel,
	                                                                                equation,


                                                                                g,
                                                                                h_L,
                                                                                Note5Label,
                                                                                zmin,
                                                                                e,
                                                                                t,
                                                                                c,
                                                                                z,
                                                                                lz1,
                                                                                lz2,
                                                                                q,
                                                                                width,
                                                                                depth
                                                                                });
                        break;
                    case 2:
                        //Gust Factor Subreport
                        FlexibleGustFactor objGustFactor_Flex = new FlexibleGustFactor();

                        // The flexible branch uses its own variable names (suffix _Gf) and fixed
                        // decimal formats for each value, unlike case 1, which formats most values
                        // with a plain ToString.
                        ReportParameter zmin_Gf = new ReportParameter("zmin", (objGustFactor_Flex.Zmin).ToString("N2") + " ft");
                        ReportParameter e_Gf = new ReportParameter("e", (objGustFactor_Flex.E).ToString("N3"));
                        // Sent under "l" rather than the "t" used in case 1, to match the
                        // FlexibleG report definition.
                        ReportParameter l_Gf = new ReportParameter("l", (objGustFactor_Flex.l).ToString("N2") + " ft");
                        ReportParameter c_Gf = new ReportParameter("c", (objGustFactor_Flex.C).ToString("N3"));
                        ReportParameter z_Gf = new ReportParameter("z", (objGustFactor_Flex.Z).ToString("N2") + " ft");
                        ReportParameter lz1_Gf = new ReportParameter("lz1", (objGustFactor_Flex.Lz1).ToString("N3"));
                        ReportParameter lz2_Gf = new ReportParameter("lz2", (objGustFactor_Flex.Lz2).ToString("N1") + " ft");
                        ReportParameter q_Gf = new ReportParameter("q", (objGustFactor_Flex.Q).ToString("N3"));

                        // G_Factor is set here before the row lists are built, so GetP uses the
                        // flexible gust factor.
                        G_Factor = Convert.ToSingle(objGustFactor_Flex.G);


                        ReportParameter g_Gf = new ReportParameter("g", G_Factor.ToString("N3"));

                        // The gust-factor equation and the page-3 frequency and damping values are
                        // strings already and are passed through without formatting.
                        ReportParameter gustFactorEq = new ReportParameter("GustFactorEq", objGustFactor_Flex.GustFactorEq);
                        ReportParameter bNeg = new ReportParameter("bNeg", (objGustFactor_Flex.BNegative).ToString("N3"));
                        ReportParameter alphaNeg = new ReportParameter("alphaNeg", (objGustFactor_Flex.AlphaNegative).ToString("N3"));
                        ReportParameter bCarrot = new ReportParameter("bCarrot", (objGustFactor_Flex.BCarrot).ToString("N3"));
                        ReportParameter alphaCarrot = new ReportParameter("alphaCarrot", (objGustFactor_Flex.AlphaCarrot).ToString("N3"));
                        ReportParameter vz = new ReportParameter("vz", (objGustFactor_Flex.Vz).ToString("N2") + " ft/s");
                        ReportParameter n1 = new ReportParameter("n1", (objGustFactor_Flex.N1).ToString("N3"));
                        ReportParameter rn = new ReportParameter("rn", (objGustFactor_Flex.Rn).ToString("N3"));
                        ReportParameter nh = new ReportParameter("nh", (objGustFactor_Flex.Nh).ToString("N3"));
                        ReportParameter nb = new ReportParameter("nb", (objGustFactor_Flex.Nb).ToString("N3"));
                        ReportParameter nl = new ReportParameter("nl", (objGustFactor_Flex.Nl).ToString("N3"));
                        ReportParameter rh = new ReportParameter("rh", (objGustFactor_Flex.Rh).ToString("N3"));
                        ReportParameter rb = new ReportParameter("rb", (objGustFactor_Flex.Rb).ToString("N3"));
                        ReportParameter rL = new ReportParameter("rL", (objGustFactor_Flex.RL).ToString("N3"));
                        ReportParameter r = new ReportParameter("r", (objGustFactor_Flex.R).ToString("N3"));
                        ReportParameter gq = new ReportParameter("gq", (objGustFactor_Flex.Gq).ToString());
                        ReportParameter gv = new ReportParameter("gv", (objGustFactor_Flex.Gv).ToString());
                        ReportParameter gr = new ReportParameter("gr", (objGustFactor_Flex.Gr).ToString("N3"));
                        // These two values come from properties named for page 3 of the flexible
                        // gust-factor input and are shown as given.
                        ReportParameter naturalFrequency = new ReportParameter("naturalFrequency", objGustFactor_Flex.NaturalFrequency_Page3);
                        ReportParameter dampingRatio = new ReportParameter("dampingRatio", objGustFactor_Flex.DampingRatio_Page3);
                        ReportParameter width_Gf = new ReportParameter("width", (objGustFactor_Flex.Width).ToString("N2") + " ft");
                        ReportParameter depth_Gf = new ReportParameter("depth", (objGustFactor_Flex.Depth).ToString("N2") + " ft");

                        // Flexible-G definition; it takes the largest parameter set of the three
                        // branches.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_5.Fig27_4_5_FlexibleG.rdlc";

                        // Shared list, then the flexible gust-factor terms, resonance terms, peak
                        // factors, natural frequency, damping ratio, width and depth.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, 
                                                                                    alpha,
                                                                                    zg,
                                                                                    basicWindSpeed,
                                                                                    category,
                                                                                    meanRoofHeight,
                                                                                    airDensity,
                                                                                    constant,
	                                                                                kz,
                                                                                Kd,
	                                                                                meanSeaLevel,
                                                                                kd,
	                                                                                kp,
                                                                                UnitLabel,
                                                                                lh,
                                                                                h,
                                                                                h_lh,
                                                                                k1,
	                                                                                x,
	                                                                                x_lh,
	                                                                                k2Value,
                                                                                k2Label,
	                                                                                z_lh,
	                                                                                k3_h, 
                                                                                companyName, 
                                                                                project, 
                                                                                subject, 
                                                                                location, 
                                                                                file, 
                                                                                date,
                                                                                eng,
                                                                                equalTo,
                                                                                roofAngle,
                                                                                catConstant,
	                                                                                heading,
	                                                                                hideK2Label,
	                                                                                zlhLabel,
	                                                                                equation,
                                                                                g_Gf,
                                                                                h_L,
                                                                                Note5Label,
                                                                                zmin_Gf,
                                                                                e_Gf,
                                                                                l_Gf,
                                                                                c_Gf,
                                                                                z_Gf,
                                                                                lz1_Gf,
                                                                                lz2_Gf,
                                                                                q_Gf,
                                                                                gustFactorEq,
                                                                                bNeg,
                                                                                alphaNeg,
                                                                                bCarrot,
                                                                                alphaCarrot,
                                                                                vz,
                                                                                n1,
                                                                                rn,
                                                                                nh,
                                                                                nb,
                                                                                nl,
                                                                                rh,
                                                                                rb,
                                                                                rL,
                                                                                r,
                                                                                gq,
                                                                                gv,
                                                                                gr,
                                                                                naturalFrequency,
                                                                                dampingRatio,
                                                                                width_Gf, 
                                                                                depth_Gf    //Depth
                                                                                });
                        break;
                } // End Switch CAse

                //Bind Subreport with data source
                objClearFlow = GetFig27_4_5_ClearFlow();
                objObstructedFlow = GetFig27_4_5_ObstructedFlow();

                //Figure 27_4_7
                Fig27_4_7.Fig27_4_7 objFig27_4_7 = new Fig27_4_7.Fig27_4_7();
                objClearFlow_27_4_7 = objFig27_4_7.GetFig27_4_7_ClearFlow();
                objObstructedFlow_27_4_7 = objFig27_4_7.GetFig27_4_7_ObstructedFlow();

                // The parameters have already been sent and the subreport data sits in fields, so
                // the locals are no longer needed. The handler subscribed next is raised by the
                // viewer for each subreport during processing and reads only those fields.
                objTopoSub = null;
                obj = null;
                objJobInfo = null;

                //Subreport
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                // Passes the exception on to the caller of GetReportData.
                throw ex;
            }
        }

        /// <summary>
        /// Loads sub_report;
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Matches the subreport's path to the data it needs; any other path gets no data
                // source. The data source names must match the dataset names declared in each
                // subreport definition.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.V9Reports.Fig27_4_5.Fig27_4_5_Page1":
                        // A list may be null here if building it failed, because the Get methods
                        // return null on any exception.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                    // Data for the Fig27_4_7 page subreport comes from the lists that Fig27_4_7
                    // produced during GetReportData.
                    case "WindAnalysis.V9Reports.Fig27_4_7.Fig27_4_7_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow_27_4_7", objClearFlow_27_4_7));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow_27_4_7", objObstructedFlow_27_4_7));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Passes the exception on to the viewer that raised the event.
                throw ex;
            }
        }

        /// <summary>
        /// Fig27_4_5_ClearFlow
        /// </summary>
        private List<Fig27_4_5_ClearFlow> GetFig27_4_5_ClearFlow()
        {
            try
            {
                // Four parallel lists whose index i lines up with arrSurfaceCn[i]; GetCn returns
                // values in the order block 0 column 1, block 0 column 2, block 1 column 1, block
                // 1 column 2, giving A windward, A leeward, B windward and B leeward.
                List<string> arrSurface = new List<string> { "A", "A", "B", "B" };
                List<string> arrDirection = new List<string> { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> arrLocation = new List<string> { "Windward", "Leeward", "Windward", "Leeward" };
                List<Fig27_4_5_ClearFlow> arrCollection = new List<Fig27_4_5_ClearFlow>();
                // A new parameter object supplies the roof angle and the Kh, Kzth, Kd and qh
                // values shown in each row.
                Fig27_4_5_Report_Parameter objParam = new Fig27_4_5_Report_Parameter();

                // K3 is read once and the same formatted value appears in all four rows.
                string k3 = GetK3();
                string p = string.Empty;
                // Roof angle as a float; for a 10 degree roof GetCn interpolates between the 7.5
                // and 15 rows of each block.
                List<float> arrSurfaceCn = GetCn(Convert.ToSingle(objParam.RoofAngle), _arrClearFlow);
                for (int i = 0; i < arrSurface.Count; i++)
                {
                    // The pressure uses GlobalData's Qh_Chapt27 rather than the objParam.qh value
                    // shown in the same row.
                    p = GetP(GlobalData._GlobalReportAP.Qh_Chapt27, arrSurfaceCn[i]);
                    // Cn is rounded to two decimals only for display; P was computed from the
                    // unrounded value.
                    arrCollection.Add(new Fig27_4_5_ClearFlow(arrSurface[i], arrDirection[i], arrLocation[i], objParam.Kh, k3, objParam.Kzth, objParam.Kd, objParam.qh, arrSurfaceCn[i].ToString("N2"), p));
                }
                return arrCollection;
            }
            catch
            {
                // Any failure, including a null list from GetCn that makes arrSurfaceCn[i] throw,
                // yields null instead of a partial list.
                return null;
            }
        }

        /// <summary>
        /// Fig27_4_5_ObstructedFlow
        /// </summary>
        private List<Fig27_4_5_ObstructedFlow> GetFig27_4_5_ObstructedFlow()
        {
            try
            {
                // Same row layout and labels as the clear-flow rows; only the Cn table differs.
                List<string> arrSurface = new List<string> { "A", "A", "B", "B" };
                List<string> arrDirection = new List<string> { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> arrLocation = new List<string> { "Windward", "Leeward", "Windward", "Leeward" };
                List<Fig27_4_5_ObstructedFlow> arrCollection = new List<Fig27_4_5_ObstructedFlow>();

                Fig27_4_5_Report_Parameter objParam = new Fig27_4_5_Report_Parameter();

                string k3 = GetK3();
                string p = string.Empty;
                // Uses the obstructed-flow table, so the same roof angle gives different Cn values
                // than in the clear-flow rows.
                List<float> arrSurfaceCn = GetCn(Convert.ToSingle(objParam.RoofAngle), _arrObstructedFlow);
                for (int i = 0; i < arrSurface.Count; i++)
                {
                    p = GetP(GlobalData._GlobalReportAP.Qh_Chapt27, arrSurfaceCn[i]);
                    arrCollection.Add(new Fig27_4_5_ObstructedFlow(arrSurface[i], arrDirection[i], arrLocation[i], objParam.Kh, k3, objParam.Kzth, objParam.Kd, objParam.qh, arrSurfaceCn[i].ToString("N2"), p));
                }
                return arrCollection;
            }
            catch
            {
                // Returns null on any failure, so the subreport receives a null data source.
                return null;
            }
        }

        /// <summary>
        ///Gets k3
        /// </summary>
        private string GetK3()
        {
            try
            {
                // A fresh topography object is created for each call; only its K3_H value is used.
                AP_Topogarphy_SubReport objTopoSub = new AP_Topogarphy_SubReport();
                double k3 = objTopoSub.K3_H;
                objTopoSub = null;
                // Formatted with two decimals to match the other topography values in the report.
                return k3.ToString("N2");
            }
            catch
            {
                // A null K3 leaves that column empty in every row.
                return null;
            }
        }

        /// <summary>
        /// Calculate P
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            // Starts empty, so a failure inside the try returns an empty string instead of
            // throwing.
            string p = string.Empty;
            try
            {
                // Builds a band from -MinPressure to +MinPressure around zero. TempP inside the
                // band is replaced by the band edge with the same sign, and 0 counts as positive.
                // Example: MinPressure 16, qh 20, G 0.85 and Cn -0.5 give TempP -8.5, which lies
                // in the band, so FinalP is -16.
                double NegativeP = -(GlobalData._GlobalReport.MinPressure);
                double PositiveP = GlobalData._GlobalReport.MinPressure;
                // qh·G·Cn in float; G_Factor must already be set by GetReportData.
                float TempP = qh * G_Factor * Cn;
                double MinP = (double)TempP < 0 ? NegativeP : PositiveP;
                double FinalP = (double)TempP >= NegativeP && (double)TempP <= PositiveP ? MinP : (double)TempP;

                // The minimum pressure is applied only when UseMinWindPressure is 1; otherwise the
                // raw product is shown, both with two decimals.
                p = ((GlobalData._GlobalReport.UseMinWindPressure == 1) ? FinalP : TempP).ToString("N2");
                return p;
            }
            catch
            { return p; }
        }

        /// <summary>
        /// Get Cn
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // Returns two Cn values per table block (four for the two-block tables here), picked
            // by roof angle and by the h/L value from the input form.
            float Cni1 = 0, Cni2 = 0; int index1 = 0, index2 = 0, exact_index = 0;
            float UpCn = 0, DownCn = 0, CnValUp = 0, CnValDown = 0, Cnval_Up1 = 0, Cnval_Down1 = 0, Cnval_Up2 = 0, Cnval_Down2 = 0;
            List<float> objCn = new List<float>();
            // Read outside the try, so text that cannot be converted makes this method throw to
            // its caller rather than return null.
            float hL = Convert.ToSingle(GlobalData.Free_Roofs_txtH_L.Text);
            try
            {
                // Each pass handles one block and adds exactly two values, so the output order
                // follows the block order.
                for (int i = 0; i < arrCn.Length; i++)
                {
                    // Resets the working values so nothing from the previous block carries over.
                    CnValUp = 0; Cnval_Down1 = 0; Cnval_Up2 = 0; CnValDown = 0; Cnval_Up1 = 0; Cnval_Down1 = 0; Cnval_Up2 = 0; Cnval_Down2 = 0;
                    index1 = 0; index2 = 0;
                    // index2 is the row after index1, so the pair gives the lower and upper bounds
                    // for interpolation.
                    index1 = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[i], 1, 1);
                    index2 = (index1 == 7) ? 7 : index1 + 1;
                    // A result of -1 means no exact match; the code then takes the upper
                    // interpolation values from index2 rather than exact_index.
                    exact_index = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[i], 1, 1);

                    // UpCn and DownCn are the angle values of the two bounding rows, used as the
                    // denominator of the interpolation fraction.
                    UpCn = GlobalData._GlobalReport.GetIndexValue(arrCn[i], index1, 1, 1);
                    DownCn = GlobalData._GlobalReport.GetIndexValue(arrCn[i], index2, 1, 1);

                    Cnval_Up1 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], index1, 2, 1);
                    Cnval_Down1 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], index1, 3, 1);
                    // With an exact match the second value pair comes from that row, so the
                    // interpolation ends on the exact row's values.
                    if (exact_index == -1)
                    {
                        Cnval_Up2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], index2, 2, 1);
                        Cnval_Down2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], index2, 3, 1);
                    }
                    else
                    {
                        Cnval_Up2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], exact_index, 2, 1);
                        Cnval_Down2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], exact_index, 3, 1);
                    }

                    // An angle of exactly 45 reads the last row directly instead of interpolating.
                    if (RoofAngle == 45.0f)
                    {
                        CnValUp = arrCn[i][6, 1];
                        CnValDown = arrCn[i][6, 2];
                    }
                    else
                    {
                        // Linear interpolation: the fraction is |angle − lower bound| / |upper −
                        // lower bound|. Example: angle 10 between rows 7.5 and 15 gives 2.5/7.5 =
                        // 1/3, so a column going from -0.3 to -0.4 gives about -0.333.
                        CnValUp = (Math.Abs(RoofAngle - UpCn)) / (Math.Abs(DownCn - UpCn)) * (Cnval_Up2 - Cnval_Up1) + Cnval_Up1;
                        CnValDown = (Math.Abs(RoofAngle - UpCn)) / (Math.Abs(DownCn - UpCn)) * (Cnval_Down2 - Cnval_Down1) + Cnval_Down1;
                    }
                    // The range check is inclusive at both ends; an h/L outside 0.25 to 1, such as
                    // 0.2, makes both values 0, so GetP gets a zero product.
                    if (hL >= 0.25 && hL <= 1)
                    {
                        // Angles below 7.5 use the first row as it is, without interpolation.
                        if (RoofAngle < 7.5)
                        {
                            Cni1 = arrCn[i][0, 1];
                            Cni2 = arrCn[i][0, 2];
                        }
                        else
                        {
                            Cni1 = CnValUp;
                            Cni2 = CnValDown;
                        }
                    }
                    else
                    {
                        Cni1 = 0;
                        Cni2 = 0;
                    }

                    // Added as a pair in column order; the callers depend on this order to match
                    // the surface and location labels.
                    objCn.Add(Cni1);
                    objCn.Add(Cni2);
                }
                return objCn;
            }
            catch
            {
                // Returns null on failure; the callers then fail when indexing and return null
                // themselves.
                return null;
            }
        }
    }
}
