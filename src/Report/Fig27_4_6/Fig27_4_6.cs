/*
 * Fills a ReportViewer's local report with job details, wind and topography parameters, and
 * gust-factor values, and picks one of three embedded RDLC layouts from the selected gust-effect
 * option. GetReportData sets G_Factor first and then builds the clear-flow and obstructed-flow
 * rows. Each row gets a coefficient that GetCn interpolates by roof angle from a table, and a
 * pressure that GetP computes from qh, G_Factor and that coefficient. The finished lists are kept
 * in fields and handed out later by the SubreportProcessing handler, so GetReportData must run
 * before the report renders its subreports.
 */
using System;
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Fig27_4_7;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_6
{

    /// <summary>
    /// Holds the state shared between report setup and subreport processing: the row lists built
    /// during GetReportData and the gust factor that GetP reads while those rows are built.
    /// </summary>
    class Fig27_4_6 : IReport
    {
        #region Variable to Store Source

        /// <summary>
        /// Rows for the Fig27_4_6_Page1 subreport's "ClearFlow" data source, filled near the end of
        /// GetReportData; null if building them failed.
        /// </summary>
        private List<Fig27_4_6_ClearFlow> objClearFlow;

        private List<Fig27_4_6_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Rows for the Fig27_4_7_Page1 subreport, built by a separate Fig27_4_7 instance and
        /// stored here so the same event handler can supply both subreports.
        /// </summary>
        private List<Fig27_4_7_ClearFlow> objClearFlow_27_4_7;
        private List<Fig27_4_7_ObstructedFlow> objObstructedFlow_27_4_7;

        #endregion
        /// <summary>
        /// Gust factor used in every pressure GetP computes. The switch in GetReportData assigns
        /// it, so it has to be set before GetFig27_4_6_ClearFlow and GetFig27_4_6_ObstructedFlow
        /// run. In the default case it keeps its previous value, which is 0 on a new instance.
        /// </summary>
        private float G_Factor;


        /// <summary>
        /// Sets the report layout and parameters, builds the pressure tables, and registers the
        /// subreport handler. Any exception is rethrown to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {

                // The parameter, job and topography objects are created here and only read through
                // their properties. Each value is turned into a string, and units are appended
                // where the layout shows them.
                Fig27_4_6_Report_Parameter objFig27_4_6_Report_Parameter = new Fig27_4_6_Report_Parameter();


                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

                // The first argument of each ReportParameter must match a parameter name defined
                // in the chosen RDLC file.
                var _CompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                var _Project = new ReportParameter("project", objJobInformation.Project.ToString());
                var _Subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                var _Location = new ReportParameter("location", objJobInformation.Location.ToString());
                var _File = new ReportParameter("file", objJobInformation.File.ToString());
                var _Date = new ReportParameter("date", objJobInformation.Date.ToString());
                var _Eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                // These parameters, together with the job and topography ones, are shared by all
                // three layouts. Each SetParameters call below repeats them and then adds the
                // parameters specific to its case.
                var _Constant = new ReportParameter("constant", objFig27_4_6_Report_Parameter.Constant.ToString());
                var _MeanSeaLevel = new ReportParameter("meanSeaLevel", objFig27_4_6_Report_Parameter.MeanSeaLevel.ToString() + "   ft");
                var _AirDensity = new ReportParameter("airDensity", objFig27_4_6_Report_Parameter.AirDensity.ToString() + "   lb/cu ft");
                var _Category = new ReportParameter("category", objFig27_4_6_Report_Parameter.Category.ToString());
                var _ExposureCategory = new ReportParameter("expCategory", objFig27_4_6_Report_Parameter.ExposureCategory.ToString());
                var _Alpha = new ReportParameter("alpha", objFig27_4_6_Report_Parameter.Alpha.ToString());
                var _Zg = new ReportParameter("zg", objFig27_4_6_Report_Parameter.Zg.ToString() + "   ft");
                var _BasicWindSpeed = new ReportParameter("basicWindSpeed", objFig27_4_6_Report_Parameter.BasicWindSpeed.ToString() + "   mph");
                var _MeanRoofHeight = new ReportParameter("meanRoofHeight", objFig27_4_6_Report_Parameter.MeanRoofHeight.ToString() + "   ft");
                var _Kz = new ReportParameter("kz", objFig27_4_6_Report_Parameter.Kh.ToString());
                var _Kd = new ReportParameter("kd", objFig27_4_6_Report_Parameter.Kd.ToString());
                var _Kzt = new ReportParameter("kzth", objFig27_4_6_Report_Parameter.Kzth.ToString());
                var _Topography = new ReportParameter("topography", objFig27_4_6_Report_Parameter.Topography.ToString());

                var _UnitLabel = new ReportParameter("unitLabel", objFig27_4_6_Report_Parameter.UnitLabel.ToString());

                //Sub Report
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                // Topography subreport values are formatted to two decimals with "N2", for example
                // 12.345 becomes "12.35" (with group separators for the current culture).
                var _Lh = new ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                var _H = new ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                var _H_Lh = new ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                var _K1 = new ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
                var _X = new ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                var _X_Lh = new ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                var _K2Value = new ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                var _K2Label = new ReportParameter("k2Label", objAP_Topogarphy_SubReport.K2Label.ToString());
                var _Z_Lh = new ReportParameter("z_lh", objAP_Topogarphy_SubReport.Z_Lh1.ToString("N2"));
                var _K3_H = new ReportParameter("k3_h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));

                // Fixed labels and the pressure equation text that the layouts display as they
                // are.
                var _Heading = new ReportParameter("heading", "K3");
                var _HideK2Label = new ReportParameter("hideK2Label", "Yes");
                var _ZlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                var _EqualTo = new ReportParameter("equalTo", "=");
                var _Equation = new ReportParameter("equation", "= qh G Cn");
                var _RoofAngle = new ReportParameter("roofAngle", objFig27_4_6_Report_Parameter.RoofAngle.ToString() + " deg.");
                var _CatConstant = new ReportParameter("catConstant", objFig27_4_6_Report_Parameter.CategoryConstant.ToString());

                var _Hl = new ReportParameter("h_L", objFig27_4_6_Report_Parameter.h_L.ToString());

                var _Note5Label = new ReportParameter("Note5Label", objFig27_4_6_Report_Parameter.Note5Label.ToString());

                // The selected index of the gust-effect radio group picks the layout. 0 uses a
                // fixed G, 1 uses the values from GustFactor, and 2 uses FlexibleGustFactor. Any
                // other index sets no layout and no parameters.
                int ExposureIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);

                switch (ExposureIndex)
                {
                    case 0:
                        
                        // Fixed gust factor for the simple layout. With "N3" it is shown as
                        // "0.850".
                        G_Factor = 0.85f;
                        
                        var _G_Simple = new ReportParameter("G", G_Factor.ToString("N3"));

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_6.Fig27_4_6_SimpleG.rdlc";

                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{_ExposureCategory, _Alpha, _Zg, _BasicWindSpeed, _Category, _MeanRoofHeight, _AirDensity, _Constant, 
                                                                                 _Kz, _Kd, _MeanSeaLevel, _Kzt, _Topography, _UnitLabel, _Lh, _H, _H_Lh, _K1,
                                                                                 _X, _X_Lh, _K2Value, _K2Label, _Z_Lh, _K3_H, _CompanyName, _Project, _Subject, _Location, _File, _Date, _Eng, 
                                                                                 _EqualTo, _RoofAngle, _CatConstant, _Heading, _HideK2Label, _ZlhLabel, _Equation, _Hl, _Note5Label, _G_Simple});
                        break;

                    case 1:

                        // G and the intermediate gust-factor values all come from this GustFactor
                        // instance, and the same G is then used for every pressure row.
                        var objGustFactor = new GustFactor.GustFactor();

                        G_Factor = objGustFactor.G;
                        
                        var _G = new ReportParameter("G", G_Factor.ToString("N3"));
                        var _Zmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString() + " ft");
                        var _E = new ReportParameter("e", objGustFactor.E.ToString());
                        var _Length = new ReportParameter("t", objGustFactor.l.ToString() + " ft");
                        var _Constant1 = new ReportParameter("c", objGustFactor.C.ToString());
                        var _Z = new ReportParameter("z", objGustFactor.Z.ToString() + " ft");
                        var _Lz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                        var _Lz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N3") + " ft");
                        var _Q = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                        var _Width = new ReportParameter("width", objGustFactor.Width.ToString("N2") + "   ft");
                        var _Depth = new ReportParameter("depth", objGustFactor.Depth.ToString("N2") + "   ft");
                        
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_6.Fig27_4_6_RationalG.rdlc";

                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{_ExposureCategory, _Alpha, _Zg, _BasicWindSpeed, _Category, _MeanRoofHeight, _AirDensity, _Constant, 
                                                                                 _Kz, _Kd, _MeanSeaLevel, _Kzt, _Topography, _UnitLabel, _Lh, _H, _H_Lh, _K1,
                                                                                 _X, _X_Lh, _K2Value, _K2Label, _Z_Lh, _K3_H, _CompanyName, _Project, _Subject, _Location, _File, _Date, _Eng, 
                                                                                 _EqualTo, _RoofAngle, _CatConstant, _Heading, _HideK2Label, _ZlhLabel, _Equation, _G, _Hl, _Note5Label,
                                                                                 _Zmin, _E, _Length, _Constant1, _Z, _Lz1, _Lz2, _Q, _Depth, _Width});
                        break;

                    case 2:

                        // Besides G, the flexible layout needs the resonance and frequency terms,
                        // so this case sends the largest parameter set.
                        var objFlexibleGustFactor = new GustFactor.FlexibleGustFactor();

                        var _Zmin1 = new ReportParameter("zmin", objFlexibleGustFactor.Zmin.ToString("N2") + " ft");
                        var _E1 = new ReportParameter("e", objFlexibleGustFactor.E.ToString("N3"));
                        var _Length1 = new ReportParameter("l", objFlexibleGustFactor.l.ToString("N2") + " ft");
                        var _Constant2 = new ReportParameter("c", objFlexibleGustFactor.C.ToString("N3"));
                        var _Z1 = new ReportParameter("z", objFlexibleGustFactor.Z.ToString("N2") + " ft");
                        var _Lz11 = new ReportParameter("lz1", objFlexibleGustFactor.Lz1.ToString("N3"));
                        var _Lz21 = new ReportParameter("lz2", objFlexibleGustFactor.Lz2.ToString("N1") + " ft");
                        var _Q1 = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));
                        // The flexible G is converted to float because G_Factor is a float and
                        // GetP multiplies it with float inputs.
                        G_Factor = Convert.ToSingle(objFlexibleGustFactor.G);
                        var _G1 = new ReportParameter("G", G_Factor.ToString("N3"));
                        var _GustFactorEquation = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);

                        var _BNeg = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                        var _AlphaNeg = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                        var _BCarrot = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                        var _AlphaCarrot = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));

                        var _Vz = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                        var _NO = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3")); //N1
                        var _Rn = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                        var _Nh = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                        var _Nb = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));

                        var _Nl = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                        var _Rh = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                        var _Rb = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                        var _RL = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                        var _R = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));

                        var _Gq = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                        var _Gv = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                        var _Gr = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));

                        var _NaturalFrequency = new ReportParameter("naturalFrequency", objFlexibleGustFactor.NaturalFrequency_Page3);

                        var _DampingRatio = new ReportParameter("dampingRatio", objFlexibleGustFactor.DampingRatio_Page3);

                        var _Width1 = new ReportParameter("width", objFlexibleGustFactor.Width.ToString("N2") + " ft");
                        var _Depth1 = new ReportParameter("depth", objFlexibleGustFactor.Depth.ToString("N2") + " ft");

                        // Selecting the embedded resource before SetParameters lets the parameter
                        // names be checked against this layout's definitions.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_6.Fig27_4_6_FlexibleG.rdlc";

                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{_ExposureCategory, _Alpha, _Zg, _BasicWindSpeed, _Category, _MeanRoofHeight, _AirDensity, _Constant, 
                                                                                 _Kz, _Kd, _MeanSeaLevel, _Kzt, _Topography, _UnitLabel, _Lh, _H, _H_Lh, _K1,
                                                                                 _X, _X_Lh, _K2Value, _K2Label, _Z_Lh, _K3_H, _CompanyName, _Project, _Subject, _Location, _File, _Date, _Eng, 
                                                                                 _EqualTo, _RoofAngle, _CatConstant, _Heading, _HideK2Label, _ZlhLabel, _Equation, _G1, _Hl, _Note5Label, _Zmin1,
                                                                                 _E1, _Length1, _Constant2, _Z1, _Lz11, _Lz21, _Q1, _GustFactorEquation, _BNeg, _AlphaNeg, _BCarrot,
                                                                                 _AlphaCarrot, _Vz, _NO, _Rn, _Nh, _Nb, _Nl, _Rh, _Rb, _RL, _R, _Gq, _Gv, _Gr, _NaturalFrequency,
                                                                                 _DampingRatio, _Width1, _Depth1});
                        break;

                    // No layout is set here. The code below still builds the rows using whatever
                    // G_Factor already holds.
                    default:
                        break;
                }
                
                // Built only after the switch, because GetP inside these calls reads G_Factor.
                objClearFlow = GetFig27_4_6_ClearFlow();
                objObstructedFlow = GetFig27_4_6_ObstructedFlow();

                // The Fig27_4_7 rows come from a new Fig27_4_7 object, so they are computed
                // independently of this instance's G_Factor.
                Fig27_4_7.Fig27_4_7 objFig27_4_7 = new Fig27_4_7.Fig27_4_7();
                objClearFlow_27_4_7 = objFig27_4_7.GetFig27_4_7_ClearFlow();
                objObstructedFlow_27_4_7 = objFig27_4_7.GetFig27_4_7_ObstructedFlow();

                objAP_Topogarphy_SubReport = null;
                objFig27_4_6_Report_Parameter = null;
                objJobInformation = null;

                // The handler runs when the report renders its subreports, after this method
                // returns, and reads the four list fields filled above. Calling GetReportData
                // again on the same viewer adds the handler once more.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SubReport Processing

        /// <summary>
        /// Attaches data sources to a subreport by matching its path. Paths not listed get no data
        /// sources added here.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The data source names ("ClearFlow", "ObstructedFlow_27_4_7" and so on) must
                // match the dataset names defined in each subreport.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.V9Reports.Fig27_4_6.Fig27_4_6_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                    case "WindAnalysis.V9Reports.Fig27_4_7.Fig27_4_7_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow_27_4_7", objClearFlow_27_4_7));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow_27_4_7", objObstructedFlow_27_4_7));
                        break;
                }
            }catch(Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Calculations

        #region Variable

        /// <summary>
        /// Net pressure coefficient tables for clear flow, one 7×3 table per section (index 0 gives
        /// section A rows and index 1 gives section B rows). Column 0 is the roof angle from 0 to
        /// 45 in steps of 7.5, and columns 1 and 2 are the windward and leeward coefficients.
        /// </summary>
        private float[][,] _arrClearFlow = new float[][,]{ new float[,] {   {0,1.2f,0.3f,},
                                                        {7.5f,-1.1f,0.3f,},
                                                        {15,-1.1f,0.4f,},
                                                        {22.5f,-1.1f,-0.1f,},
                                                        {30,-1.3f,-0.3f,},
                                                        {37.5f,-1.3f,-0.6f,},
                                                        {45,-1.1f,-0.9f,}
                                                  },

                                                  new float[,] {    {0,-1.1f,-0.1f,},
                                                                    {7.5f,-0.2f,1.2f,},
                                                                    {15,0.1f,1.1f,},
                                                                    {22.5f,-0.1f,0.8f,},
                                                                    {30,-0.1f,0.9f,},
                                                                    {37.5f,0.2f,0.6f,},
                                                                    {45,0.3f,0.5f,}
                                                                }
            };


        /// <summary>
        /// Same layout as _arrClearFlow (roof angle, windward, leeward; tables for A and B), used
        /// for obstructed flow.
        /// </summary>
        private float[][,] _arrObstructedFlow = new float[][,]{ new float[,] {      {0,-0.5f,-1.2f},
                                                                    {7.5f,-1.6f,-0.5f,},
                                                                    {15,-1.2f,-0.5f,},
                                                                    {22.5f,-1.2f,-0.6f,},
                                                                    {30,-1.4f,-0.4f,},
                                                                    {37.5f,-1.4f,-0.3f,},
                                                                    {45,-1.2f,-0.3f,}
                                                          },

                                                          new float[,] {     {0,-1.1f,-0.6f,},
                                                                             {7.5f,-0.9f,-0.8f,},
                                                                             {15,-0.6f,-0.8f,},
                                                                             {22.5f,-0.8f,-0.8f,},
                                                                             {30,-0.2f,-0.5f,},
                                                                             {37.5f,-0.3f,-0.4f,},
                                                                             {45,-0.3f,-0.4f,}
                                                                }
                                                      };

        #endregion

        #region Clear Flow

        /// <summary>
        /// Builds four rows in the order A Windward, A Leeward, B Windward, B Leeward. These line
        /// up index by index with GetCn's output, which gives two values per table with the
        /// windward value first. Returns null if any step throws.
        /// </summary>
        private List<Fig27_4_6_ClearFlow> GetFig27_4_6_ClearFlow()
        {
            try
            {
                var Section = new List<String>();
                Section.Add("A");
                Section.Add("A");
                Section.Add("B");
                Section.Add("B");

                var Theta = new List<String>();
                Theta.Add("0 or 180");
                Theta.Add("0 or 180");
                Theta.Add("0 or 180");
                Theta.Add("0 or 180");

                var Direction = new List<String>();
                Direction.Add("Windward");
                Direction.Add("Leeward");
                Direction.Add("Windward");
                Direction.Add("Leeward");

                List<Fig27_4_6_ClearFlow> lstFig27_4_6_ClearFlow = new List<Fig27_4_6_ClearFlow>();

                Fig27_4_6_Report_Parameter objFig27_4_6_Report_Parameter = new Fig27_4_6_Report_Parameter();

                // K3 is the same for every row, so it is read once.
                String K3 = GetK3();
                String P = String.Empty;


                // Cn holds four values: clear-flow table 0 (columns 1 and 2) followed by table 1
                // (columns 1 and 2).
                var Cn = GetCn(Convert.ToSingle(objFig27_4_6_Report_Parameter.RoofAngle), _arrClearFlow);

                // Section, Theta and Direction each have four entries, matching the four values
                // from GetCn. If GetCn returned null, indexing Cn throws and the catch below
                // returns null.
                for (int x = 0; x < Section.Count; x++)
                {
                    P = this.GetP(GlobalData._GlobalReportAP.Qh_Chapt27, Cn[x]);
                    lstFig27_4_6_ClearFlow.Add(new Fig27_4_6_ClearFlow(Section[x], Theta[x], Direction[x], objFig27_4_6_Report_Parameter.Kh, K3, objFig27_4_6_Report_Parameter.Kzth, objFig27_4_6_Report_Parameter.Kd, objFig27_4_6_Report_Parameter.qh, Cn[x].ToString("N2"), P));
                }

                return lstFig27_4_6_ClearFlow;
            }
            catch
            {
                // A null result reaches the report's data source as is. The caller does not check
                // it.
                return null;
            }
        }
        /// <summary>
        /// Fig27_4_6_ObstructedFlow
        /// </summary>
        /// <returns></returns>
        private List<Fig27_4_6_ObstructedFlow> GetFig27_4_6_ObstructedFlow()
        {
            try
            {
                var Section = new List<String>();
                Section.Add("A");
                Section.Add("A");
                Section.Add("B");
                Section.Add("B");

                var Theta = new List<String>();
                Theta.Add("0 or 180");
                Theta.Add("0 or 180");
                Theta.Add("0 or 180");
                Theta.Add("0 or 180");

                var Direction = new List<String>();
                Direction.Add("Windward");
                Direction.Add("Leeward");
                Direction.Add("Windward");
                Direction.Add("Leeward");

                List<Fig27_4_6_ObstructedFlow> lstFig27_4_6_ObstructedFlow = new List<Fig27_4_6_ObstructedFlow>();

                Fig27_4_6_Report_Parameter objFig27_4_6_Report_Parameter = new Fig27_4_6_Report_Parameter();

                String K3 = GetK3();
                String P = String.Empty;

                // Identical to the clear-flow path except that it reads _arrObstructedFlow. The
                // row order and index pairing are the same.
                var Cn = GetCn(Convert.ToSingle(objFig27_4_6_Report_Parameter.RoofAngle), _arrObstructedFlow);

                for (int x = 0; x < Section.Count; x++)
                {
                    P = this.GetP(GlobalData._GlobalReportAP.Qh_Chapt27, Cn[x]);
                    lstFig27_4_6_ObstructedFlow.Add(new Fig27_4_6_ObstructedFlow(Section[x], Theta[x], Direction[x], objFig27_4_6_Report_Parameter.Kh, K3, objFig27_4_6_Report_Parameter.Kzth, objFig27_4_6_Report_Parameter.Kd, objFig27_4_6_Report_Parameter.qh, Cn[x].ToString("N2"), P));
                }

                return lstFig27_4_6_ObstructedFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Method For Getting The K3
        /// </summary>
        private String GetK3()
        {
            try
            {
                // Reads K3_H from a new topography subreport object and formats it to two
                // decimals. Returns null on failure, so rows then carry a null K3.
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                double K3 = objAP_Topogarphy_SubReport.K3_H;
                objAP_Topogarphy_SubReport = null;
                return K3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get P value
        /// </summary>
        private String GetP(Single qh, Single Cn)
        {
            String P = string.Empty;
            try
            {
                // PosMin is the negated minimum pressure and NegMin the positive one. Together
                // they bound the band [PosMin, NegMin] around zero.
                Double PosMin = -GlobalData._GlobalReport.MinPressure;
                Double NegMin = GlobalData._GlobalReport.MinPressure;

                // Pressure is qh × G × Cn. For example, qh 20, G 0.85 and Cn −1.1 give −18.7.
                Single PressureCheck = qh * G_Factor * Cn;

                // Picks the band limit with the same sign as the pressure. With MinPressure 16, a
                // negative pressure maps to −16 and zero or positive maps to 16.
                Double posNeg = (PressureCheck < 0 ? PosMin : NegMin);
                // Only pressures inside the band are replaced. With MinPressure 16, −18.7 stays
                // −18.7, 5.1 (Cn 0.3) becomes 16, and −1.7 (Cn −0.1) becomes −16.
                Double UseMinWindPressure = (PressureCheck >= PosMin && PressureCheck <= NegMin ? posNeg : PressureCheck);

                // The minimum is applied only when the UseMinWindPressure setting equals 1.
                // Otherwise the raw qh·G·Cn is formatted with two decimals.
                P = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? UseMinWindPressure : PressureCheck).ToString("N2");

                return P;
            }
            catch
            {
                // On an exception the method returns the initial empty string, so that row shows a
                // blank pressure.
                return P;
            }
        }

        /// <summary>
        /// Get Cn
        /// </summary>
        /// <param name="RoofAngle"></param>
        /// <param name="arrCn">arrCn</param>
        /// <returns></returns>
        private List<Single> GetCn(Single RoofAngle, float[][,] arrCn)
        {
            // LowIndex and HighIndex hold roof angles read from column 0, while LowIndex1 and
            // HighIndex1 are the row numbers they come from.
            Single LowIndex = 0, HighIndex = 0;
            Int32 LowIndex1 = 0, HighIndex1 = 0, Exact = 0;
            Single CalValueA1 = 0, CalValueB1 = 0, CalValueA2 = 0, CalValueB2 = 0, CalValueA3 = 0, CalValueB3 = 0, CalValueA5 = 0, CalValueB5 = 0;
            List<Single> lstCn = new List<Single>();
            // h_L is parsed from the free-roof text box outside the try block. Text that cannot be
            // converted throws to the caller, whose catch then returns null.
            var h_L = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Free_Roofs_txtH_L.Text);

            try
            {
                // One pass per table (section). Each pass adds two values, so a two-table array
                // yields four entries.
                for (int x = 0; x < arrCn.Length; x++)
                {
                    // The working values are reset on each pass so nothing carries over from the
                    // previous table.
                    CalValueA5 = 0; CalValueB5 = 0; CalValueA1 = 0; CalValueB1 = 0; CalValueA2 = 0; CalValueB2 = 0; CalValueA3 = 0; CalValueB3 = 0;
                    LowIndex1 = 0;
                    HighIndex1 = 0;

                    // The row index for the roof angle in the angle column, as returned by
                    // GetMatchIndex. The next row is used as the upper end of the interpolation.
                    LowIndex1 = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[x], 1, 1);// LowSpot
                    HighIndex1 = (LowIndex1 == 7 ? 7 : LowIndex1 + 1); //HighSpot
                    // GetExactMatchIndex returns −1 when no exact row is found. Otherwise its row
                    // supplies the second pair of values.
                    Exact = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[x], 1, 1); //ExactMatch

                    LowIndex = GlobalData._GlobalReport.GetIndexValue(arrCn[x], LowIndex1, 1, 1);
                    HighIndex = GlobalData._GlobalReport.GetIndexValue(arrCn[x], HighIndex1, 1, 1);

                    // Coefficients from the lower row: column 2 of the lookup is read into A and
                    // column 3 into B.
                    CalValueA1 = GlobalData._GlobalReport.GetIndexValue(arrCn[x], LowIndex1, 2, 1);
                    CalValueB1 = GlobalData._GlobalReport.GetIndexValue(arrCn[x], LowIndex1, 3, 1);

                    // With no exact match, the upper pair comes from the row after LowIndex1. With
                    // an exact match it comes from the Exact row.
                    if (Exact == -1)
                    {
                        CalValueA2 = GlobalData._GlobalReport.GetIndexValue(arrCn[x], HighIndex1, 2, 1);
                        CalValueB2 = GlobalData._GlobalReport.GetIndexValue(arrCn[x], HighIndex1, 3, 1);
                    }
                    else
                    {
                        CalValueA2 = GlobalData._GlobalReport.GetIndexValue(arrCn[x], Exact, 2, 1);
                        CalValueB2 = GlobalData._GlobalReport.GetIndexValue(arrCn[x], Exact, 3, 1);
                    }

                    // At 45 degrees the last row (index 6) is read directly instead of
                    // interpolating.
                    if (RoofAngle == 45)
                    {
                        CalValueA3 = arrCn[x][6, 1];
                        CalValueB3 = arrCn[x][6, 2];
                    }
                    else
                    {
                        // Linear interpolation by roof angle. For example, at angle 20 with
                        // LowIndex 15 and HighIndex 22.5 in clear-flow table 0, the fraction is
                        // 5/7.5 ≈ 0.667. A gives −1.1 + 0.667 × 0 = −1.1, and B gives 0.4 + 0.667
                        // × (−0.1 − 0.4) ≈ 0.067.
                        CalValueA3 = Math.Abs(RoofAngle - LowIndex) / Math.Abs(HighIndex - LowIndex) * (CalValueA2 - CalValueA1) + CalValueA1;
                        CalValueB3 = Math.Abs(RoofAngle - LowIndex) / Math.Abs(HighIndex - LowIndex) * (CalValueB2 - CalValueB1) + CalValueB1;
                    }

                    // Coefficients are only produced when h_L is from 0.25 to 1 inclusive. Outside
                    // that range both values become 0, which later gives pressures of 0, or the
                    // minimum pressure when that setting is on.
                    if (h_L >= 0.25 && h_L <= 1)
                    {
                        // Below 7.5 degrees the 0-degree row is used as is, with no interpolation
                        // toward the 7.5 row.
                        if (RoofAngle < 7.5)
                        {                
                            CalValueA5 = arrCn[x][0, 1];
                            CalValueB5 = arrCn[x][0, 2];
                        }
                        else
                        {
                            CalValueA5 = CalValueA3;
                            CalValueB5 = CalValueB3;
                        }
                    }
                    else
                    {
                        CalValueA5 = 0; 
                        CalValueB5 = 0;
                    }
                    // A (windward) is added before B (leeward). The row builders rely on this
                    // order.
                    lstCn.Add(CalValueA5);
                    lstCn.Add(CalValueB5);
                }
                return lstCn;
            }
            catch
            {
                // Any failure during lookup returns null, not a partial list.
                return null;
            }
        }
 
        #endregion
    }
        #endregion
}
