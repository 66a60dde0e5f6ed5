/*
 * Builds the data for a wind-pressure report shown in a ReportViewer. It reads the roof height
 * from an input text box and derives Kh, qh and Kzt through global helpers. Job, topography and
 * gust-factor values become named report parameters, and the selected gust-effect option picks one
 * of three embedded report definitions. It then builds two six-row lists, clear flow and
 * obstructed flow, each pairing a zone with an interpolated Cn and a pressure from qh·G·Cn, and
 * hands them to the Page1 subreport when the viewer requests it. GetReportData must run first,
 * because the list builders read the Qh, Kh, Kzth and GustFactor fields that it sets.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.GustFactor;

namespace WindAnalysis.Report.Fig30_8_2
{
    /// <summary>
    /// Each instance keeps its computed values and row lists in fields between GetReportData and
    /// the later subreport callback, so one instance serves one report render.
    /// </summary>
    class Fig30_8_2 : IReport
    {
        /// <summary>
        /// Both lists are assigned near the end of GetReportData and read only by the subreport
        /// handler. A list is null if its builder caught an exception.
        /// </summary>
        List<Fig30_8_2_ClearFlow> objClearFlow;
        List<Fig30_8_2_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Set by the gust-option switch and multiplied into every pressure in GetP. If the
        /// selected index is not 0, 1 or 2, no case runs and the field keeps its earlier value,
        /// which is 0 on a first call.
        /// </summary>
        float GustFactor;

        /// <summary>
        /// All four are set at the start of GetReportData. Qh, Kh and Kzth are read again later
        /// when the table rows are built.
        /// </summary>
        float RoofHeight, Kh, Qh, Kzth;

        /// <summary>
        /// Nine tables of five rows by three columns. Column 0 holds the roof angle in degrees (0,
        /// 7.5, 15, 30, 45), column 1 feeds the zone's (+) row and column 2 feeds its (-) row.
        /// GetCn picks indices 0–2 for zone 1, 3–5 for zone 2 and 6–8 for zone 3, with the first of
        /// each three used for the smallest area band.
        /// </summary>
        float[][,] _arrClearFlow =
        {
            new float[,] {  { 00f,1.2f,-1.1f }, {7.5f,1.1f,-1.2f}, {15f,1.1f,-1.1f}, { 30f,1.3f,-0.9f }, {45f,1.1f,-0.8f}},
            new float[,] {  { 00f,1.2f,-1.1f }, {7.5f,1.1f,-1.2f}, {15f,1.1f,-1.1f}, { 30f,1.3f,-0.9f }, {45f,1.1f,-0.8f}},
            new float[,] {  { 00f,1.2f,-1.1f }, {7.5f,1.1f,-1.2f}, {15f,1.1f,-1.1f}, { 30f,1.3f,-0.9f }, {45f,1.1f,-0.8f}},
            new float[,] {  { 00f,1.8f,-1.7f }, {7.5f,1.7f,-1.8f}, {15f,1.7f,-1.7f}, { 30f,2f,-1.4f }, {45f,1.7f,-1.2f}},
            new float[,] {  { 00f,1.8f,-1.7f }, {7.5f,1.7f,-1.8f}, {15f,1.7f,-1.7f}, { 30f,2f,-1.4f }, {45f,1.7f,-1.2f}},
            new float[,] {  { 00f,1.2f,-1.1f }, {7.5f,1.1f,-1.2f}, {15f,1.1f,-1.1f}, { 30f,1.3f,-0.9f }, {45f,1.1f,-0.8f}},
            new float[,] {  { 00f,2.4f,-3.3f }, {7.5f,2.2f,-3.6f}, {15f,2.2f,-2.2f}, { 30f,2.6f,-1.8f }, {45f,2.2f,-1.6f}},
            new float[,] {  { 00f,1.8f,-1.7f }, {7.5f,1.7f,-1.8f}, {15f,1.7f,-1.7f}, { 30f,2f,-1.4f }, {45f,1.7f,-1.2f}},
            new float[,] {  { 00f,1.2f,-1.1f }, {7.5f,1.1f,-1.2f}, {15f,1.1f,-1.1f}, { 30f,1.3f,-0.9f }, {45f,1.1f,-0.8f}} 
        };

        /// <summary>
        /// Same layout and index scheme as the clear-flow tables, used for the obstructed-flow
        /// rows.
        /// </summary>
        float[][,] _arrObstructedFlow =
        {
            new float[,] { { 00f,0.5f,-1.2f }, {7.5f,0.5f,-1.7f}, {15f,0.5f,-1.6f}, { 30f,0.5f,-1.2f }, {45f,0.5f,-1.2f}},
            new float[,]  { { 00f,0.5f,-1.2f }, {7.5f,0.5f,-1.7f}, {15f,0.5f,-1.6f}, { 30f,0.5f,-1.2f }, {45f,0.5f,-1.2f}} ,
            new float[,]  { { 00f,0.5f,-1.2f }, {7.5f,0.5f,-1.7f}, {15f,0.5f,-1.6f}, { 30f,0.5f,-1.2f }, {45f,0.5f,-1.2f}} ,
            new float[,]  { { 00f,0.8f,-1.8f }, {7.5f,0.8f,-2.6f}, {15f,0.8f,-2.4f}, { 30f,0.8f,-1.8f }, {45f,0.8f,-1.8f}}, 
            new float[,]  { { 00f,0.8f,-1.8f }, {7.5f,0.8f,-2.6f}, {15f,0.8f,-2.4f}, { 30f,0.8f,-1.8f }, {45f,0.8f,-1.8f}}, 
            new float[,]  { { 00f,0.5f,-1.2f }, {7.5f,0.5f,-1.7f}, {15f,0.5f,-1.6f}, { 30f,0.5f,-1.2f }, {45f,0.5f,-1.2f}} ,
            new float[,]  { { 00f,1f,-3.6f }, {7.5f,1f,-5.1f}, {15f,1f,-3.2f}, { 30f,1f,-2.4f }, {45f,1f,-2.4f}} ,
            new float[,]  { { 00f,.8f,-1.8f }, {7.5f,0.8f,-2.6f}, {15f,0.8f,-2.4f}, { 30f,0.8f,-1.8f }, {45f,0.8f,-1.8f}}, 
            new float[,]  { { 00f,.5f,-1.2f }, {7.5f,0.5f,-1.7f}, {15f,0.5f,-1.6f}, { 30f,0.5f,-1.2f }, {45f,0.5f,-1.2f}} 
        };

        /// <summary>
        /// Fills the report parameters, selects the report definition, builds both row lists and
        /// subscribes the subreport handler. Any exception from reading inputs or setting
        /// parameters is passed on to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //Fill parameters
                #region Fill parameters
                RoofHeight = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                // Convert.ToSingle above throws a FormatException on non-numeric height text. That
                // ends the method before any parameter is set.
                Kh = WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt30(RoofHeight);
                Qh = WindAnalysis.WAnalysis.GlobalData.QzatZ_Chapt30(RoofHeight);
                // Kzth is later formatted with N2 both here and in every table row, so the report
                // and the rows show the same rounding.
                Kzth = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(RoofHeight);

                // A new parameter object and a new job-information object are created here. Their
                // property values are read once and turned into strings.
                Fig30_8_2_Report_Parameter objReportParameter = new Fig30_8_2_Report_Parameter();
                WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();

                // ToString is called on each job property, so a null property raises a
                // NullReferenceException that propagates to the caller.
                ReportParameter objCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter objProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter objSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter objLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter objFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter objDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter objEngg = new ReportParameter("eng", objJobInformation.Engg.ToString());

                ReportParameter objConstant = new ReportParameter("constant", objReportParameter.Constant.ToString());
                // Units are appended with three spaces, so the report receives text rather than
                // numbers for these fields.
                ReportParameter objMeanSeaLevel = new ReportParameter("meanSeaLevel", objReportParameter.MeanSeaLevel + "   ft");
                ReportParameter objAirDensity = new ReportParameter("airDensity", objReportParameter.AirDensity + "   lb/cu ft");
                ReportParameter objCategory = new ReportParameter("category", objReportParameter.Category.ToString());
                ReportParameter objExpCategory = new ReportParameter("expCategory", objReportParameter.ExposureCategory.ToString());
                ReportParameter objAlpha = new ReportParameter("alpha", objReportParameter.Alpha.ToString());
                ReportParameter objZg = new ReportParameter("zg", objReportParameter.Zg + "   ft");

                ReportParameter objBasicWindSpeed = new ReportParameter("basicWindSpeed", objReportParameter.BasicWindSpeed + "   mph");
                ReportParameter objMeanRoofHeight = new ReportParameter("meanRoofHeight", objReportParameter.MeanRoofHeight + "   ft");
                // The width comes straight from the input text box without conversion. GetCn
                // parses the same text later for the height-to-width check.
                ReportParameter objWidth = new ReportParameter("Width", WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text.ToString() + "   ft");

                // N2 rounds to two decimals with culture-specific separators, for example 0.8549
                // becomes "0.85".
                ReportParameter objKh = new ReportParameter("kh", Kh.ToString("N2"));
                ReportParameter objKzth = new ReportParameter("kzth", Kzth.ToString("N2"));

                //Topography
                ReportParameter objTopo = new ReportParameter("topography", objReportParameter.Topography.ToString());
                // A fresh topography object supplies every topography value shown below. GetK3
                // creates another one later for the table rows.
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphySubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                ReportParameter objLh = new ReportParameter("lh", objTopogarphySubReport.Lh.ToString("N2") + " ft");
                ReportParameter objH = new ReportParameter("h", objTopogarphySubReport.H.ToString("N2") + " ft");
                ReportParameter objH_Lh = new ReportParameter("h_lh", objTopogarphySubReport.H_Lh.ToString("N2"));
                ReportParameter objK1 = new ReportParameter("k1", objTopogarphySubReport.K1.ToString("N2"));
                ReportParameter objX = new ReportParameter("x", objTopogarphySubReport.X.ToString("N2") + " ft");
                ReportParameter objX_Lh = new ReportParameter("x_lh", objTopogarphySubReport.X_Lh.ToString("N2"));
                ReportParameter objK2Value = new ReportParameter("k2Value", objTopogarphySubReport.K2Value.ToString("N2"));
                ReportParameter objK2Label = new ReportParameter("k2Label", objTopogarphySubReport.K2Label.ToString());
                ReportParameter objZ_Lh = new ReportParameter("z_lh", objTopogarphySubReport.Z_Lh1.ToString("N2"));
                ReportParameter objK3 = new ReportParameter("k3_h", objTopogarphySubReport.K3_H.ToString("N2"));

                // These three parameters are fixed labels rather than computed values.
                ReportParameter objHeading = new ReportParameter("heading", "K3");
                ReportParameter objHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter objZ_LhLabel = new ReportParameter("zlhLabel", "Z/Lh");
                ReportParameter objKd = new ReportParameter("kd", objReportParameter.Kd.ToString());
                ReportParameter objUnitLabel = new ReportParameter("unitLabel", objReportParameter.UnitLabel.ToString());

                ReportParameter objEquals = new ReportParameter("equalTo", "=");
                ReportParameter objEquation = new ReportParameter("equation", ": qh G Cn");
                ReportParameter objRoofAngle = new ReportParameter("roofAngle", objReportParameter.RoofAngle.ToString() + " deg.");
                ReportParameter objCatCostant = new ReportParameter("catConstant", objReportParameter.CategoryConstant.ToString());

                // Dimension a and the three zone areas shown here are the same values GetCn
                // compares to choose the coefficient tables.
                ReportParameter objDimension_a = new ReportParameter("dimension", objReportParameter.Dimension_a.ToString() + " ft.");
                ReportParameter objZone1 = new ReportParameter("zone1", objReportParameter.Zone1_Area.ToString() + " Sq.ft.");
                ReportParameter objZone2 = new ReportParameter("zone2", objReportParameter.Zone2_Area.ToString() + " Sq.ft.");
                ReportParameter objZone3 = new ReportParameter("zone3", objReportParameter.Zone3_Area.ToString() + " Sq.ft.");
                #endregion

                //Get Gust Factor
                #region Get Gust Factor
                switch (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GF_optGustEffectFactorCategory))
                {
                    //Simplified
                    #region Simplified
                    case 0:
                        {
                            // The simplified option uses a constant G of 0.85. Its default
                            // ToString gives "0.85".
                            GustFactor = 0.85f;
                            ReportParameter G = new ReportParameter("G", GustFactor.ToString());

                            // The definition is assigned before SetParameters, because the names
                            // passed must match the parameters declared in the chosen .rdlc.
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_2.Fig30_8_2_SimpleG.rdlc";
                            reportViewer.LocalReport.SetParameters(new[] { objExpCategory, objAlpha, objZg, objBasicWindSpeed, objCategory, objMeanRoofHeight, objAirDensity, 
                            objConstant, objKh, objKd, objMeanSeaLevel, objKzth, objTopo, objUnitLabel, objLh, objH, objH_Lh, objK1, objX, objX_Lh, objK2Value, 
                            objK2Label, objZ_Lh, objK3, objCompanyName, objProject, objSubject, objLocation, objFile, objDate, objEngg, objEquals, objRoofAngle, objCatCostant,
                            objDimension_a, objZone1, objZone2, objZone3, objHeading, objHideK2Label, objZ_LhLabel, objEquation, G, objWidth});
                            break;
                        }
                    #endregion

                    //Rational
                    #region Rational
                    case 1:
                        {
                            // The rational option takes G from a gust-factor object and converts
                            // it to float. Shown with N3, for example 0.8712 displays as "0.871".
                            WindAnalysis.Report.GustFactor.GustFactor objRational = new WindAnalysis.Report.GustFactor.GustFactor();
                            GustFactor = Convert.ToSingle(objRational.G);
                            ReportParameter G = new ReportParameter("G", GustFactor.ToString("N3"));

                            ReportParameter objZmin = new ReportParameter("zmin", objRational.Zmin + " ft");
                            ReportParameter objE = new ReportParameter("e", objRational.E.ToString());

                            // The "t" parameter is filled from the object's l member. The flexible
                            // case passes the same kind of value under the name "l".
                            ReportParameter objT = new ReportParameter("t", objRational.l + " ft");
                            ReportParameter objC = new ReportParameter("c", objRational.C.ToString());

                            ReportParameter objZ = new ReportParameter("z", objRational.Z + " ft");
                            ReportParameter objLz1 = new ReportParameter("lz1", objRational.Lz1.ToString());

                            ReportParameter objLz2 = new ReportParameter("lz2", objRational.Lz2 + " ft");
                            ReportParameter objQ = new ReportParameter("q", objRational.Q.ToString("N3"));

                            ReportParameter objDepth = new ReportParameter("depth", objRational.Depth.ToString("N2") + "   ft");

                            // The rational definition receives the common set plus nine extra
                            // parameters for the rational calculation steps.
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_2.Fig30_8_2_RationalG.rdlc";
                            reportViewer.LocalReport.SetParameters(new[] { objExpCategory, objAlpha, objZg, objBasicWindSpeed, objCategory, objMeanRoofHeight, objAirDensity, 
                            objConstant, objKh, objKd, objMeanSeaLevel, objKzth, objTopo, objUnitLabel, objLh, objH, objH_Lh, objK1, objX, objX_Lh, objK2Value, 
                            objK2Label, objZ_Lh, objK3, objCompanyName, objProject, objSubject, objLocation, objFile, objDate, objEngg, objEquals, objRoofAngle, objCatCostant,
                            objDimension_a, objZone1, objZone2, objZone3, objHeading, objHideK2Label, objZ_LhLabel, objEquation, G, objWidth, objZmin, objE, objT, objC, objZ, 
                            objLz1, objLz2, objQ, objDepth});
                            break;
                        }
                    #endregion

                    //Flexible
                    #region Flexible
                    case 2:
                        {
                            // The flexible option takes G and its intermediate terms from a
                            // FlexibleGustFactor object. Most values are formatted with N3.
                            FlexibleGustFactor objFlexible = new FlexibleGustFactor();
                            GustFactor = Convert.ToSingle(objFlexible.G);
                            ReportParameter G = new ReportParameter("G", GustFactor.ToString("N3"));

                            ReportParameter objZmin = new ReportParameter("zmin", objFlexible.Zmin.ToString("N2") + " ft");
                            ReportParameter objE = new ReportParameter("e", objFlexible.E.ToString("N3"));

                            ReportParameter objL = new ReportParameter("l", objFlexible.l.ToString("N2") + " ft");
                            ReportParameter objC = new ReportParameter("c", objFlexible.C.ToString("N3"));

                            ReportParameter objZ = new ReportParameter("z", objFlexible.Z.ToString("N2") + " ft");
                            ReportParameter objLz1 = new ReportParameter("lz1", objFlexible.Lz1.ToString("N3"));

                            ReportParameter objLz2 = new ReportParameter("lz2", objFlexible.Lz2.ToString("N1") + " ft");
                            ReportParameter objQ = new ReportParameter("q", objFlexible.Q.ToString("N3"));

                            // GustFactorEq, NaturalFrequency_Page3 and DampingRatio_Page3 are
                            // passed as given, without number formatting.
                            ReportParameter objGustFactorEq = new ReportParameter("GustFactorEq", objFlexible.GustFactorEq);
                            ReportParameter objBNegative = new ReportParameter("bNeg", objFlexible.BNegative.ToString("N3"));
                            ReportParameter objAlphaNegative = new ReportParameter("alphaNeg", objFlexible.AlphaNegative.ToString("N3"));

                            ReportParameter objBCarrot = new ReportParameter("bCarrot", objFlexible.BCarrot.ToString("N3"));
                            ReportParameter objAlphaCarrot = new ReportParameter("alphaCarrot", objFlexible.AlphaCarrot.ToString("N3"));

                            ReportParameter objVz = new ReportParameter("vz", objFlexible.Vz.ToString("N2") + " ft/s");
                            ReportParameter objN1 = new ReportParameter("n1", objFlexible.N1.ToString("N3"));

                            ReportParameter objRn = new ReportParameter("rn", objFlexible.Rn.ToString("N3"));
                            ReportParameter objNh = new ReportParameter("nh", objFlexible.Nh.ToString("N3"));

                            ReportParameter objNb = new ReportParameter("nb", objFlexible.Nb.ToString("N3"));
                            ReportParameter objNl = new ReportParameter("nl", objFlexible.Nl.ToString("N3"));

                            ReportParameter objRh = new ReportParameter("rh", objFlexible.Rh.ToString("N3"));
                            ReportParameter objRb = new ReportParameter("rb", objFlexible.Rb.ToString("N3"));
                            ReportParameter objRL = new ReportParameter("rL", objFlexible.RL.ToString("N3"));
                            ReportParameter objR = new ReportParameter("r", objFlexible.R.ToString("N3"));

                            // Gq and Gv use the default ToString, while Gr is rounded to three
                            // decimals.
                            ReportParameter objGq = new ReportParameter("gq", objFlexible.Gq.ToString());
                            ReportParameter objGv = new ReportParameter("gv", objFlexible.Gv.ToString());
                            ReportParameter objGr = new ReportParameter("gr", objFlexible.Gr.ToString("N3"));

                            ReportParameter objNaturalFrequency_Page3 = new ReportParameter("naturalFrequency", objFlexible.NaturalFrequency_Page3);
                            ReportParameter objDampingRatio_Page3 = new ReportParameter("dampingRatio", objFlexible.DampingRatio_Page3);
                            ReportParameter objDepth = new ReportParameter("depth", objFlexible.Depth.ToString("N2") + " ft");

                            // The flexible definition receives the largest set: the common
                            // parameters plus all of the flexible terms above.
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_2.Fig30_8_2_FlexibleG.rdlc";
                            reportViewer.LocalReport.SetParameters(new[] { objExpCategory, objAlpha, objZg, objBasicWindSpeed, objCategory, objMeanRoofHeight, objAirDensity, 
                            objConstant, objKh, objKd, objMeanSeaLevel, objKzth, objTopo, objUnitLabel, objLh, objH, objH_Lh, objK1, objX, objX_Lh, objK2Value, 
                            objK2Label, objZ_Lh, objK3, objCompanyName, objProject, objSubject, objLocation, objFile, objDate, objEngg, objEquals, objRoofAngle, objCatCostant,
                            objDimension_a, objZone1, objZone2, objZone3, objHeading, objHideK2Label, objZ_LhLabel, objEquation, G, objWidth, objZmin, objE, objL, objC, objZ, 
                            objLz1, objLz2, objQ, objGustFactorEq,objBNegative, objAlphaNegative, objBCarrot, objAlphaCarrot,objVz,  
                            objN1, objRn, objNh, objNb, objNl, objRh, objRb, objRL, objR, objGq, objGv, objGr, objNaturalFrequency_Page3, objDampingRatio_Page3, objDepth});
                            break;
                        }
                    #endregion
                }
                #endregion

                // The lists are built only after the switch, because GetP multiplies by
                // GustFactor. Building them earlier would use the previous G.
                objClearFlow = GetFig30_8_2_ClearFlow();
                objObstructedFlow = GetFig30_8_2_ObstructedFlow();

                // Setting these locals to null only drops the references held by this method.
                objTopogarphySubReport = null;
                objReportParameter = null;
                objJobInformation = null;

                // Each call adds one more subscription. With repeated calls on the same viewer,
                // the handler runs once per subscription for each subreport request.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Supplies data sets to subreports by path. Only the Page1 path gets data here; any other
        /// path returns with nothing added.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The switch compares the path as an exact, case-sensitive string.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.V9Reports.Fig30_8_2.Fig30_8_2_Page1":
                        {
                            // The lists are kept after being handed to the subreport, so a later
                            // request for this path receives the same data.
                            e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                            // These data source names must match the dataset names in the Page1
                            // subreport. A null list from a failed builder is passed through as it
                            // is.
                            e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                            break;
                        }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Builds six rows in the order 1(+), 1(-), 2(+), 2(-), 3(+), 3(-). This matches the order
        /// of GetCn's output, which gives the column-1 and column-2 values for zones 1, 2 and 3 in
        /// turn. Any exception, including a null list from GetCn, makes this return null.
        /// </summary>
        List<Fig30_8_2_ClearFlow> GetFig30_8_2_ClearFlow()
        {
            try
            {
                List<string> Zones = new List<string>();
                Zones.Add("1(+)");
                Zones.Add("1(-)");
                Zones.Add("2(+)");
                Zones.Add("2(-)");
                Zones.Add("3(+)");
                Zones.Add("3(-)");

                List<Fig30_8_2_ClearFlow> lst_Fig30_8_2_ClearFlow = new List<Fig30_8_2_ClearFlow>();

                // A new parameter object supplies the roof angle and Kd. These should agree with
                // the values put into the report parameters, since both come from the same
                // properties.
                Fig30_8_2_Report_Parameter objReportParameter = new Fig30_8_2_Report_Parameter();
                // K3 is computed once and repeated as the same string on every row.
                string K3 = GetK3();
                string P = string.Empty;
                // If GetCn caught an exception and returned null, the first Cn[i] below throws,
                // and the catch returns null for the whole list.
                List<float> Cn = GetCn(Convert.ToSingle(objReportParameter.RoofAngle), _arrClearFlow);

                for (int i = 0; i < Zones.Count; i++)
                {
                    // Each row's pressure uses the Qh field set in GetReportData and the
                    // GustFactor chosen by the switch.
                    P = GetP(Qh, Cn[i]);
                    // Every numeric field is stored as a two-decimal string. Kd is passed in
                    // whatever form the parameter object holds it.
                    lst_Fig30_8_2_ClearFlow.Add(new Fig30_8_2_ClearFlow(Zones[i], Kh.ToString("N2"), K3, Kzth.ToString("N2"), objReportParameter.Kd, Qh.ToString("N2"), Cn[i].ToString("N2"), P));
                }

                return lst_Fig30_8_2_ClearFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same six-row construction as the clear-flow builder, but with the obstructed-flow
        /// tables. It also returns null on any exception.
        /// </summary>
        List<Fig30_8_2_ObstructedFlow> GetFig30_8_2_ObstructedFlow()
        {
            try
            {
                List<string> Zones = new List<string>();
                Zones.Add("1(+)");
                Zones.Add("1(-)");
                Zones.Add("2(+)");
                Zones.Add("2(-)");
                Zones.Add("3(+)");
                Zones.Add("3(-)");

                List<Fig30_8_2_ObstructedFlow> lst_Fig30_8_2_ObstructedFlow = new List<Fig30_8_2_ObstructedFlow>();

                Fig30_8_2_Report_Parameter objReportParameter = new Fig30_8_2_Report_Parameter();
                string K3 = GetK3();
                string P = string.Empty;
                // Only the table set differs from the clear-flow builder. The area bands, roof
                // angle and height-to-width check are identical.
                List<float> Cn = GetCn(Convert.ToSingle(objReportParameter.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < Zones.Count; i++)
                {
                    P = GetP(Qh, Cn[i]);
                    lst_Fig30_8_2_ObstructedFlow.Add(new Fig30_8_2_ObstructedFlow(Zones[i], Kh.ToString("N2"), K3, Kzth.ToString("N2"), objReportParameter.Kd, Qh.ToString("N2"), Cn[i].ToString("N2"), P));
                }

                return lst_Fig30_8_2_ObstructedFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the topography K3 value as a two-decimal string, or null if building the
        /// topography object throws.
        /// </summary>
        string GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double K3 = objTopogarphy.K3_H;
                objTopogarphy = null;
                return K3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns qh·G·Cn as a two-decimal string. When UseMinWindPressure is 1, a result inside
        /// the band from −MinPressure to +MinPressure is pushed out to the band edge of the same
        /// sign. Example with a minimum of 16: qh 20, G 0.85 and Cn −0.9 give −15.3, which is
        /// reported as "-16.00". Cn 1.3 gives 22.1, which lies outside the band and stays "22.10".
        /// </summary>
        string GetP(float qh, float Cn)
        {
            // Starts empty so the catch can return an empty string if reading the global settings
            // fails.
            string P = string.Empty;
            try
            {
                double MinPressureNgt = -WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                double MinPressurePos = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                float Pressure = qh * GustFactor * Cn;
                // A pressure of exactly zero is not negative, so when clamping applies it becomes
                // +MinPressure.
                double Compare1 = Pressure < 0 ? MinPressureNgt : MinPressurePos;
                // Values at or beyond the band edges keep their computed pressure. Only values
                // strictly inside are replaced by the sign-matched edge.
                double Compare2 = Pressure >= MinPressureNgt && Pressure <= MinPressurePos ? Compare1 : Pressure;
                P = (WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? Compare2 : Pressure).ToString("N2");

                return P;
            }
            catch
            {
                return P;
            }
        }

        /// <summary>
        /// Returns six coefficients, two per zone for zones 1, 2 and 3, taken from the given table
        /// set. For each zone it chooses a table by area, then interpolates by roof angle between
        /// table rows. Returns null on any exception, such as non-numeric height or width text.
        /// </summary>
        List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float CnCarrot1 = 0f, CnCarrot2 = 0f;

            int CarrotIndex1 = 0,
                CarrotIndex2 = 0,
                ExactIndex, Z = 0, i;

            int u = 0, v = 0, w = 0;

            float Cn1 = 0f,
                        Cn2 = 0f,
                        Cn3U = 0f,
                        Cn3D = 0f,
                        Cn4U = 0f,
                        Cn4D = 0f,
                        Cn5U = 0f,
                        Cn5D = 0f,
                        Cna1 = 0f,
                        Cna2 = 0f;

            Fig30_8_2_Report_Parameter objReportParameter = new Fig30_8_2_Report_Parameter();
            List<float> Cnlist = new List<float>();

            try
            {
                // Each zone area is banded against a²: at most a², at most 4a², or larger. Example
                // with a = 5 (a² = 25): a zone-1 area of 60 is above 25 and at most 100, so u = 1.
                if (objReportParameter.Zone1_Area <= Math.Pow(objReportParameter.Dimension_a, 2)) { u = 0; }
                else if (objReportParameter.Zone1_Area > Math.Pow(objReportParameter.Dimension_a, 2) && objReportParameter.Zone1_Area <= 4 * Math.Pow(objReportParameter.Dimension_a, 2)) { u = 1; }
                else { u = 2; }

                if (objReportParameter.Zone2_Area <= Math.Pow(objReportParameter.Dimension_a, 2)) { v = 3; }
                else if (objReportParameter.Zone2_Area > Math.Pow(objReportParameter.Dimension_a, 2) && objReportParameter.Zone2_Area <= 4 * Math.Pow(objReportParameter.Dimension_a, 2)) { v = 4; }
                else { v = 5; }

                if (objReportParameter.Zone3_Area <= Math.Pow(objReportParameter.Dimension_a, 2)) { w = 6; }
                else if (objReportParameter.Zone3_Area > Math.Pow(objReportParameter.Dimension_a, 2) && objReportParameter.Zone3_Area <= 4 * Math.Pow(objReportParameter.Dimension_a, 2)) { w = 7; }
                else { w = 8; }

                
                // The three indices are always one from each group, 0–2, 3–5 and 6–8, so each zone
                // reads its own tables.
                int[] intInitParams1 = { u, v, w };

                // One pass per zone. The resets below keep values from the previous zone out of
                // the next calculation.
                foreach (int i1 in intInitParams1)
                {
                    // Tabulated parameters initialization
                    Cn1 = 0;
                    Cn2 = 0;
                    Cn3U = 0;
                    Cn3D = 0;
                    Cn4U = 0;
                    Cn4D = 0;
                    Cn5U = 0;
                    Cn5D = 0;
                    CarrotIndex1 = 0;
                    CarrotIndex2 = 0;
                    i = i1;

                    ExactIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[i], 1, 1);
                    // Z is the row after the matched one, except that a matched index of 5 is kept
                    // as 5.
                    Z = ExactIndex == 5 ? 5 : ExactIndex + 1;
                    // When this exact-match lookup returns −1, the interpolation end values below
                    // come from row Z instead of this index.
                    CarrotIndex1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[i], 1, 1);

                    // CnCarrot1 and CnCarrot2 are the two reference values that give the
                    // interpolation fraction, read from rows ExactIndex and Z.
                    CnCarrot1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], ExactIndex, 1, 1);
                    CnCarrot2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], Z, 1, 1);

                    // Cna1 and Cna2 are the starting values of the interpolation, taken from row
                    // ExactIndex in the two coefficient columns.
                    Cna1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], ExactIndex, 2, 1);
                    Cna2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], ExactIndex, 3, 1);

                    if (CarrotIndex1 == -1)
                    {
                        Cn3U = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], Z, 2, 1);
                        Cn3D = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], Z, 3, 1);
                    }
                    else
                    {
                        Cn3U = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], CarrotIndex1, 2, 1);
                        Cn3D = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], CarrotIndex1, 3, 1);
                    }

                    // At exactly 45 degrees, both values are read straight from row 4 of the
                    // table, without interpolation.
                    if (RoofAngle == 45) { Cn1 = arrCn[i][4, 1]; Cn2 = arrCn[i][4, 2]; }
                    else
                    {
                        // Linear interpolation: fraction × (end − start) + start. For example,
                        // with reference values 15 and 30, an angle of 20, a start of 1.1 and an
                        // end of 1.3, the fraction is 5/15 and Cn1 = 1.1 + 0.333 × 0.2 ≈ 1.167.
                        Cn1 = (Math.Abs(RoofAngle - CnCarrot1) / Math.Abs(CnCarrot2 - CnCarrot1)) * (Cn3U - Cna1) + Cna1;
                        Cn2 = (Math.Abs(RoofAngle - CnCarrot1) / Math.Abs(CnCarrot2 - CnCarrot1)) * (Cn3D - Cna2) + Cna2;
                    }

                    // Height and width are parsed again from the text boxes on every pass.
                    // Non-numeric text throws and sends the method to the catch.
                    float HeightCompare = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    float WidthCompare = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text);
                    // Coefficients are kept only when height/width is between 0.25 and 1
                    // inclusive. For example, 20/40 = 0.5 keeps them, while 10/50 = 0.2 sets both
                    // to zero. With a zero width, the float division gives infinity or NaN, both
                    // tests fail, and both values are zero.
                    if (HeightCompare / WidthCompare >= 0.25 && HeightCompare / WidthCompare <= 1)
                    {
                        Cn4U = Cn1;
                        Cn5D = Cn2;
                    }
                    else
                    {
                        // Zeroed coefficients make GetP report zero, or the positive minimum
                        // pressure when clamping is on.
                        Cn4U = 0;
                        Cn5D = 0;
                    }

                    // The column-1 value is added before the column-2 value, which gives the (+)
                    // then (-) order used by the row builders.
                    Cnlist.Add(Cn4U);
                    Cnlist.Add(Cn5D);
                }
                return Cnlist;

            }
            catch
            {
                // A null return makes both row builders fail at their first Cn[i] and return null
                // themselves.
                return null;
            }
        }
    }
}
