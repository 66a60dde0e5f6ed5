/*
 * Builds a wind pressure report: it reads the roof height and other inputs from shared global
 * data, turns them and many precomputed values into text report parameters, and loads one of three
 * embedded layouts according to the selected gust factor method. It then builds two row lists,
 * clear flow and obstructed flow, each holding net pressure coefficients for three roof zones and
 * the pressures qh·G·Cn made from them. The coefficients are interpolated by roof angle from fixed
 * tables. The row lists are kept in fields and attached to the Page1 subreport when the viewer
 * raises its subreport event. GetReportData must set the gust factor and the height values before
 * the rows are built, because the pressure step reads them from fields.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Reporting.WinForms;

using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;

#endregion

namespace WindAnalysis.Report.Fig30_8_1
{
    /// <summary>
    /// One instance carries state from GetReportData to the later subreport event, so the same
    /// instance has to serve both.
    /// </summary>
    class Fig30_8_1 : IReport
    {
        #region VARIABLE DECLARATION

        /// <summary>
        /// G as chosen in GetReportData. GetP multiplies every pressure by it, so it must be set
        /// before the row lists are built. It stays 0 on a new instance until a known gust option
        /// is handled.
        /// </summary>
        private float GustFactor = 0.0f;
        /// <summary>
        /// Rows for the ClearFlow data source. They are built in GetReportData and read later by
        /// the subreport handler, and are null if building them failed.
        /// </summary>
        private List<Fig30_8_1_ClearFlow> objClearFlow;
        /// <summary>
        /// Rows for the ObstructedFlow data source, with the same life cycle as the clear flow
        /// rows.
        /// </summary>
        private List<Fig30_8_1_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Roof height parsed from the height text box. Kh, Qh and Kzth below are all evaluated at
        /// this height.
        /// </summary>
        private float RoofHeight = 0.0f;
        private float Kh = 0.0f;
        /// <summary>
        /// Velocity pressure at roof height. GetP scales it by G and Cn for every row.
        /// </summary>
        private float Qh = 0.0f;
        private float Kzth = 0.0f;

        /// <summary>
        /// Nine clear flow coefficient tables. Each has five rows of {roof angle in degrees,
        /// positive Cn, negative Cn} for the angles 0, 7.5, 15, 30 and 45. GetCn uses tables 0 to 2
        /// for zone 1, 3 to 5 for zone 2 and 6 to 8 for zone 3. The offset within each group comes
        /// from the zone area. Several tables repeat the same rows, so different area bands can
        /// give equal coefficients.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,] {
                                                      new float[,] {{0.0f,1.2f,-1.1f}, {7.5f,1.6f,-1.4f}, {15.0f,1.8f,-1.9f} ,{30.0f,2.6f,-2.5f}, {45.0f,2.6f,-2.3f} },
                                                      new float[,] {{0.0f,1.2f,-1.1f}, {7.5f,1.6f,-1.4f}, {15.0f,1.8f,-1.9f} ,{30.0f,2.6f,-2.5f}, {45.0f,2.6f,-2.3f} },
                                                      new float[,] {{0.0f,1.2f,-1.1f}, {7.5f,1.6f,-1.4f}, {15.0f,1.8f,-1.9f} ,{30.0f,2.6f,-2.5f}, {45.0f,2.6f,-2.3f} },
                                                      new float[,] {{0.0f,1.8f,-1.7f}, {7.5f,2.4f,-2.1f}, {15.0f,2.7f,-2.9f} ,{30.0f,3.9f,-3.8f}, {45.0f,3.9f,-3.5f} },
                                                      new float[,] {{0.0f,1.8f,-1.7f}, {7.5f,2.4f,-2.1f}, {15.0f,2.7f,-2.9f} ,{30.0f,3.9f,-3.8f}, {45.0f,3.9f,-3.5f} },
                                                      new float[,] {{0.0f,1.2f,-1.1f}, {7.5f,1.6f,-1.4f}, {15.0f,1.8f,-1.9f} ,{30.0f,2.6f,-2.5f}, {45.0f,2.6f,-2.3f} },
                                                      new float[,] {{0.0f,2.4f,-3.3f}, {7.5f,3.2f,-4.2f}, {15.0f,3.6f,-3.8f} ,{30.0f,5.2f,-5.0f}, {45.0f,5.2f,-4.6f} },
                                                      new float[,] {{0.0f,1.8f,-1.7f}, {7.5f,2.4f,-2.1f}, {15.0f,2.7f,-2.9f} ,{30.0f,3.9f,-3.8f}, {45.0f,3.9f,-3.5f} },
                                                      new float[,] {{0.0f,1.2f,-1.1f}, {7.5f,1.6f,-1.4f}, {15.0f,1.8f,-1.9f} ,{30.0f,2.6f,-2.5f}, {45.0f,2.6f,-2.3f} },
                                                  };

        /// <summary>
        /// Same layout and indexing as the clear flow tables, holding the obstructed flow
        /// coefficients. GetCn is handed one set or the other.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,] {
                                                      new float[,] {{0.0f,0.5f,-1.2f},{7.5f,0.8f,-1.7f},{15.0f,1.2f,-2.1f} ,{30.0f,1.6f,-2.3f}, {45.0f,2.1f,-1.9f}},
                                                      new float[,] {{0.0f,0.5f,-1.2f},{7.5f,0.8f,-1.7f},{15.0f,1.2f,-2.1f} ,{30.0f,1.6f,-2.3f}, {45.0f,2.1f,-1.9f}},
                                                      new float[,] {{0.0f,0.5f,-1.2f},{7.5f,0.8f,-1.7f},{15.0f,1.2f,-2.1f} ,{30.0f,1.6f,-2.3f}, {45.0f,2.1f,-1.9f}},
                                                      new float[,] {{0.0f,0.8f,-1.8f},{7.5f,1.2f,-2.6f},{15.0f,1.8f,-3.2f} ,{30.0f,2.4f,-3.5f}, {45.0f,3.2f,-2.9f}},
                                                      new float[,] {{0.0f,0.8f,-1.8f},{7.5f,1.2f,-2.6f},{15.0f,1.8f,-3.2f} ,{30.0f,2.4f,-3.5f}, {45.0f,3.2f,-2.9f}},
                                                      new float[,] {{0.0f,0.5f,-1.2f},{7.5f,0.8f,-1.7f},{15.0f,1.2f,-2.1f} ,{30.0f,1.6f,-2.3f}, {45.0f,2.1f,-1.9f}},
                                                      new float[,] {{0.0f,1.0f,-3.6f},{7.5f,1.6f,-5.1f},{15.0f,2.4f,-4.2f} ,{30.0f,3.2f,-4.6f}, {45.0f,4.2f,-3.8f}},
                                                      new float[,] {{0.0f,0.8f,-1.8f},{7.5f,1.2f,-2.6f},{15.0f,1.8f,-3.2f} ,{30.0f,2.4f,-3.5f}, {45.0f,3.2f,-2.9f}},
                                                      new float[,] {{0.0f,0.5f,-1.2f},{7.5f,0.8f,-1.7f},{15.0f,1.2f,-2.1f} ,{30.0f,1.6f,-2.3f}, {45.0f,2.1f,-1.9f}}
                                                  };


        #endregion

        /// <summary>
        /// Fill the report parameters and select the report for the chosen gust factor.
        /// </summary>
        /// <param name="reportViewer"></param>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Convert.ToSingle throws on text that is not a number. The method then ends
                // through the rethrow below, before any layout is chosen.
                RoofHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                Kh = GlobalData.KzatZ_Chapt30(RoofHeight);
                Qh = GlobalData.QzatZ_Chapt30(RoofHeight);
                // The row builders read these three fields for every row, so they are assigned
                // before anything else.
                Kzth = GlobalData._GlobalReportAP.GetKzt(RoofHeight);

                #region INITIALIZATION

                // Fresh parameter and job objects supply the header and input values. Each value
                // is passed through ToString, because report parameters carry text.
                Fig30_8_1_Report_Parameter objFig30_8_1_Report_Parameter = new Fig30_8_1_Report_Parameter();
                JobInformation.JobInformation objJobInfo = new JobInformation.JobInformation();

                // Job details go into the page header as plain text.
                ReportParameter objReportParameterCompanyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter objReportParameterProject = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter objReportParameterSubject = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter objReportParameterLocation = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter objReportParameterFile = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter objReportParameterDate = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter objReportParameterEng = new ReportParameter("eng", objJobInfo.Engg.ToString());

                // Several values get a unit suffix appended for display. The suffix is part of the
                // text, not of the number.
                ReportParameter objReportParameterConstant = new ReportParameter("constant", objFig30_8_1_Report_Parameter.Constant.ToString());
                ReportParameter objReportParameterMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig30_8_1_Report_Parameter.MeanSeaLevel.ToString() + "   ft");
                ReportParameter objReportParameterAirDensity = new ReportParameter("airDensity", objFig30_8_1_Report_Parameter.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter objReportParameterCategory = new ReportParameter("category", objFig30_8_1_Report_Parameter.Category.ToString());
                ReportParameter objReportParameterExpCategory = new ReportParameter("expCategory", objFig30_8_1_Report_Parameter.ExposureCategory.ToString());
                ReportParameter objReportParameterAlpha = new ReportParameter("alpha", objFig30_8_1_Report_Parameter.Alpha.ToString());
                ReportParameter objReportParameterZg = new ReportParameter("zg", objFig30_8_1_Report_Parameter.Zg.ToString() + "   ft");
                ReportParameter objReportParameterBasicWindSpeed = new ReportParameter("basicWindSpeed", (objFig30_8_1_Report_Parameter.BasicWindSpeed.ToString() + "   mph"));
                ReportParameter objReportMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig30_8_1_Report_Parameter.MeanRoofHeight.ToString() + "   ft");
                // Width is taken straight from the text box without parsing, so the report shows
                // exactly what was typed.
                ReportParameter objReportParameterWidth = new ReportParameter("Width", GlobalData.AP_BS_txtWidth.Text.ToString() + "   ft");
                // N2 gives two decimals with the current culture's separators; for example, 0.849
                // becomes "0.85".
                ReportParameter objReportParameterKh = new ReportParameter("kh", Kh.ToString("N2"));
                ReportParameter objReportParameterKzth = new ReportParameter("kzth", Kzth.ToString("N2"));
                ReportParameter objReportParameterTopography = new ReportParameter("topography", objFig30_8_1_Report_Parameter.Topography.ToString());

                // A separate topography object supplies the terrain values. GetK3 creates its own
                // instance again when the rows are built.
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                ReportParameter objReportParameterLh = new ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter objReportParameterH = new ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter objReportParameterH_Lh = new ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter objReportParameterK1 = new ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));

                ReportParameter objReportParameterX = new ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter objReportParameterX_Lh = new ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter objReportParameterK2Value = new ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter objReportParameterK2Label = new ReportParameter("k2Label", objAP_Topogarphy_SubReport.K2Label.ToString());

                // K3_H is shown here and is also the value GetK3 formats into every row.
                ReportParameter objReportParameterZ_Lh1 = new ReportParameter("z_lh", objAP_Topogarphy_SubReport.Z_Lh1.ToString("N2"));
                ReportParameter objReportParameterK3_H = new ReportParameter("k3_h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));

                // Fixed labels and switches used by the layouts. They are the same for every
                // input.
                ReportParameter objReportParameterK3Heading = new ReportParameter("heading", "K3");
                ReportParameter objReportParameterHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter objReportParameterLzhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                // Kd gets an empty suffix, so this is only its ToString text.
                ReportParameter objReportParameterKd = new ReportParameter("kd", objFig30_8_1_Report_Parameter.Kd.ToString() + "");
                ReportParameter objReportParameterUnitLabel = new ReportParameter("unitLabel", objFig30_8_1_Report_Parameter.UnitLabel.ToString());
                ReportParameter objReportParameterEqualTo = new ReportParameter("equalTo", "=");
                // Literal text that is the same for every run.
                ReportParameter objReportParameterQhGCn = new ReportParameter("equation", ": qh G Cn");
                ReportParameter objReportParameterRoofAngle = new ReportParameter("roofAngle", objFig30_8_1_Report_Parameter.RoofAngle.ToString() + " deg.");
                ReportParameter objReportParameterCatConstant = new ReportParameter("catConstant", objFig30_8_1_Report_Parameter.CategoryConstant.ToString());
                ReportParameter objReportParameterDimension = new ReportParameter("dimension", objFig30_8_1_Report_Parameter.Dimension_a.ToString() + " ft.");

                // GetCn reads these same area properties from its own parameter instance to choose
                // each zone's table.
                ReportParameter objReportParameterZone1 = new ReportParameter("zone1", objFig30_8_1_Report_Parameter.Zone1_Area.ToString() + " Sq.ft.");
                ReportParameter objReportParameterZone2 = new ReportParameter("zone2", objFig30_8_1_Report_Parameter.Zone2_Area.ToString() + " Sq.ft.");
                ReportParameter objReportParameterZone3 = new ReportParameter("zone3", objFig30_8_1_Report_Parameter.Zone3_Area.ToString() + " Sq.ft.");

                #region GUST FACTOR EFFECT DEFINE
                // The selected radio button decides both the G value and which layout is loaded.
                // An index other than 0, 1 or 2 matches no case, so no layout or parameters are
                // set and GustFactor keeps its earlier value.
                int IndexGustFactor = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);

                switch (IndexGustFactor)
                {
                    case 0:
                        // Fixed G of 0.85. Default ToString shows it as "0.85", unlike the
                        // three-decimal format of the other cases.
                        this.GustFactor = 0.85f;
                        ReportParameter objReportParameterG = new ReportParameter("G", this.GustFactor.ToString());
                        // The layout is chosen before SetParameters, so the parameters are applied
                        // to that definition.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_1.Fig30_8_1_SimpleG.rdlc";
                        // The shared parameters plus G. The simple layout takes no gust detail
                        // values.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { objReportParameterExpCategory, objReportParameterAlpha, objReportParameterZg, objReportParameterBasicWindSpeed,
                                                                               objReportParameterCategory, objReportMeanRoofHeight, objReportParameterWidth, objReportParameterAirDensity,
                                                                               objReportParameterConstant, objReportParameterKh, objReportParameterKd, objReportParameterMeanSeaLevel, 
                                                                               objReportParameterKzth, objReportParameterTopography, objReportParameterUnitLabel, objReportParameterLh, 
                                                                               objReportParameterH, objReportParameterH_Lh, objReportParameterK1, objReportParameterX, objReportParameterX_Lh, 
                                                                               objReportParameterK2Value, objReportParameterK2Label, objReportParameterZ_Lh1, objReportParameterK3_H,
                                                                               objReportParameterCompanyName, objReportParameterProject, objReportParameterSubject, objReportParameterLocation,
                                                                               objReportParameterFile, objReportParameterDate, objReportParameterEng, objReportParameterEqualTo,
                                                                               objReportParameterRoofAngle, objReportParameterCatConstant, objReportParameterDimension, objReportParameterZone1,
                                                                               objReportParameterZone2, objReportParameterZone3, objReportParameterK3Heading, objReportParameterHideK2Label,
                                                                               objReportParameterLzhLabel, objReportParameterQhGCn, objReportParameterG});
                        break;

                    case 1:
                        // G is read from a new gust factor object and stored in the field, so
                        // every pressure below uses this computed value.
                        WindAnalysis.Report.GustFactor.GustFactor objGustFactor = new WindAnalysis.Report.GustFactor.GustFactor();
                        this.GustFactor = Convert.ToSingle(objGustFactor.G);
                        // N3 gives three decimals; for example, 0.8467 becomes "0.847".
                        ReportParameter objReportParameterRationalG = new ReportParameter("G", this.GustFactor.ToString("N3"));

                        ReportParameter objReportParameterZmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString() + " ft");
                        ReportParameter objReportParameterE = new ReportParameter("e", objGustFactor.E.ToString());
                        // The length l goes out under the name "t" here but "l" in the flexible
                        // case. Each name has to match the one its own layout declares.
                        ReportParameter objReportParameterL = new ReportParameter("t", objGustFactor.l.ToString() + " ft");
                        ReportParameter objReportParameterC = new ReportParameter("c", objGustFactor.C.ToString());
                        ReportParameter objReportParameterZ = new ReportParameter("z", (objGustFactor.Z.ToString() + " ft"));
                        ReportParameter objReportParameterLz1 = new ReportParameter("lz1", (objGustFactor.Lz1.ToString()));
                        ReportParameter objReportParameterLz2 = new ReportParameter("lz2", (objGustFactor.Lz2.ToString() + " ft"));
                        ReportParameter objReportParameterQ = new ReportParameter("q", (objGustFactor.Q.ToString("N3")));
                        ReportParameter objReportMeanDepth = new ReportParameter("depth", objGustFactor.Depth.ToString("N2") + "   ft");

                        // The rational layout is loaded before its parameters are set, as in the
                        // simple case.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_1.Fig30_8_1_RationalG.rdlc";
                        // The shared parameters, followed by G and the gust detail values.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { objReportParameterExpCategory, objReportParameterAlpha, objReportParameterZg, objReportParameterBasicWindSpeed,
                                                                               objReportParameterCategory, objReportMeanRoofHeight, objReportParameterWidth, objReportParameterAirDensity,
                                                                               objReportParameterConstant, objReportParameterKh, objReportParameterKd, objReportParameterMeanSeaLevel, 
                                                                               objReportParameterKzth, objReportParameterTopography, objReportParameterUnitLabel, objReportParameterLh, 
                                                                               objReportParameterH, objReportParameterH_Lh, objReportParameterK1, objReportParameterX, objReportParameterX_Lh, 
                                                                               objReportParameterK2Value, objReportParameterK2Label, objReportParameterZ_Lh1, objReportParameterK3_H,
                                                                               objReportParameterCompanyName, objReportParameterProject, objReportParameterSubject, objReportParameterLocation,
                                                                               objReportParameterFile, objReportParameterDate, objReportParameterEng, objReportParameterEqualTo,
                                                                               objReportParameterRoofAngle, objReportParameterCatConstant, objReportParameterDimension, objReportParameterZone1,
                                                                               objReportParameterZone2, objReportParameterZone3, objReportParameterK3Heading, objReportParameterHideK2Label,
                                                                               objReportParameterLzhLabel, objReportParameterQhGCn, objReportParameterRationalG,
                                                                               objReportParameterZmin, objReportParameterE, objReportParameterL, objReportParameterC, objReportParameterZ,
                                                                               objReportParameterLz1, objReportParameterLz2, objReportParameterQ, objReportMeanDepth});
                        break;

                    case 2:
                        FlexibleGustFactor objFlexibleGustFactor = new FlexibleGustFactor();
                        // Flexible case: G and all detail values come from a new flexible gust
                        // factor object, and G is stored in the field for GetP.
                        this.GustFactor = Convert.ToSingle(objFlexibleGustFactor.G);
                        ReportParameter objReportParameterGustFactor_F = new ReportParameter("G", this.GustFactor.ToString("N3"));

                        ReportParameter objReportParameterZmin_F = new ReportParameter("zmin", objFlexibleGustFactor.Zmin.ToString("N2") + " ft");
                        ReportParameter objReportParameterE_F = new ReportParameter("e", objFlexibleGustFactor.E.ToString("N3"));
                        ReportParameter objReportParameter_l_F = new ReportParameter("l", objFlexibleGustFactor.l.ToString("N2") + " ft");
                        ReportParameter objReportParameterC_F = new ReportParameter("c", objFlexibleGustFactor.C.ToString("N3"));
                        ReportParameter objReportParameterZ_F = new ReportParameter("z", objFlexibleGustFactor.Z.ToString("N2") + " ft");
                        ReportParameter objReportParameterLz1_F = new ReportParameter("lz1", objFlexibleGustFactor.Lz1.ToString("N3"));
                        ReportParameter objReportParameterLz2_F = new ReportParameter("lz2", objFlexibleGustFactor.Lz2.ToString("N1") + " ft");
                        ReportParameter objReportParameterQ_F = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));

                        // GustFactorEq, the natural frequency and the damping ratio are passed as
                        // they are, with no number format.
                        ReportParameter objReportParameterGustFactorEq = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);
                        ReportParameter objReportParameterBNeg = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                        ReportParameter objReportParameterAlphaNeg = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                        ReportParameter objReportParameterBCarrot = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                        ReportParameter objReportParameterAlphaCarrot = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));
                        ReportParameter objReportParameterVz = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                        ReportParameter objReportParameterN1 = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3"));
                        ReportParameter objReportParameterRn = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                        ReportParameter objReportParameterNh = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                        ReportParameter objReportParameterNb = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));
                        ReportParameter objReportParameterNl = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                        ReportParameter objReportParameterRh = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                        ReportParameter objReportParameterRb = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                        ReportParameter objReportParameterRL = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                        ReportParameter objReportParameterR = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));
                        ReportParameter objReportParameterGq = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                        ReportParameter objReportParameterGv = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                        ReportParameter objReportParameterGr = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));
                        ReportParameter objReportParameterNaturalFrequency = new ReportParameter("naturalFrequency", objFlexibleGustFactor.NaturalFrequency_Page3);
                        ReportParameter objReportParameterDampingRatio = new ReportParameter("dampingRatio", objFlexibleGustFactor.DampingRatio_Page3);
                        ReportParameter objReportMeanDepthF = new ReportParameter("depth", objFlexibleGustFactor.Depth.ToString("N2") + " ft");
                        // The flexible layout gets the largest set: the shared values, the gust
                        // detail and the resonance terms.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_8_1.Fig30_8_1_FlexibleG.rdlc";
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { objReportParameterExpCategory, objReportParameterAlpha, objReportParameterZg, objReportParameterBasicWindSpeed,
                                                                               objReportParameterCategory, objReportMeanRoofHeight, objReportParameterWidth, objReportParameterAirDensity,
                                                                               objReportParameterConstant, objReportParameterKh, objReportParameterKd, objReportParameterMeanSeaLevel, 
                                                                               objReportParameterKzth, objReportParameterTopography, objReportParameterUnitLabel, objReportParameterLh, 
                                                                               objReportParameterH, objReportParameterH_Lh, objReportParameterK1, objReportParameterX, objReportParameterX_Lh, 
                                                                               objReportParameterK2Value, objReportParameterK2Label, objReportParameterZ_Lh1, objReportParameterK3_H,
                                                                               objReportParameterCompanyName, objReportParameterProject, objReportParameterSubject, objReportParameterLocation,
                                                                               objReportParameterFile, objReportParameterDate, objReportParameterEng, objReportParameterEqualTo,
                                                                               objReportParameterRoofAngle, objReportParameterCatConstant, objReportParameterDimension, objReportParameterZone1,
                                                                               objReportParameterZone2, objReportParameterZone3, objReportParameterK3Heading, objReportParameterHideK2Label,
                                                                               objReportParameterLzhLabel, objReportParameterQhGCn, objReportParameterGustFactor_F,
                                                                               objReportParameterZmin_F, objReportParameterE_F, objReportParameter_l_F, objReportParameterC_F, objReportParameterZ_F,
                                                                               objReportParameterLz1_F, objReportParameterLz2_F, objReportParameterQ_F, objReportParameterGustFactorEq,
                                                                               objReportParameterBNeg, objReportParameterAlphaNeg, objReportParameterBCarrot, objReportParameterAlphaCarrot,
                                                                               objReportParameterVz, objReportParameterN1, objReportParameterRn, objReportParameterNh, objReportParameterNb,
                                                                               objReportParameterNl, objReportParameterRh, objReportParameterRb, objReportParameterRL, objReportParameterR, 
                                                                               objReportParameterGq, objReportParameterGv, objReportParameterGr, objReportParameterNaturalFrequency, 
                                                                               objReportParameterDampingRatio,objReportMeanDepthF});
                        break;
                }

                #endregion

                // The rows are built only after the switch because GetP reads this.GustFactor.
                // Built earlier, every pressure would use the previous G.
                objClearFlow = GetFig30_8_1_ClearFlow();
                // Either builder returns null on failure, and that null is what the subreport
                // handler later attaches.
                objObstructedFlow = GetFig30_8_1_ObstructedFlow();

                #endregion

                // Only local references are cleared. The parameters already hold formatted
                // strings, so the report no longer needs these objects.
                objAP_Topogarphy_SubReport = null;
                objFig30_8_1_Report_Parameter = null;
                objJobInfo = null;

                // This subscribes again on every call. Calling GetReportData twice on the same
                // viewer adds a second handler.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                // Errors are passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Bind data source to the report.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The viewer raises this event for each subreport it processes. Only the Page1
                // path gets data, so other subreports receive nothing from this handler.
                switch (e.ReportPath)
                {
                    // The row fields are kept after they are attached, so every processing of Page1
                    // gets the same data.
                    case "WindAnalysis.V9Reports.Fig30_8_1.Fig30_8_1_Page1":
                        // The names ClearFlow and ObstructedFlow must match the dataset names in
                        // the Page1 layout. The lists come from GetReportData, which has to run
                        // first.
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
        /// Get data for sub report 
        /// </summary>
        private List<Fig30_8_1_ClearFlow> GetFig30_8_1_ClearFlow()
        {
            // Declared outside the try so the finally block can reach them.
            List<string> arrLabel;
            List<Fig30_8_1_ClearFlow> objFig30_8_1_Data;
            List<float> arrCn = null;
            Fig30_8_1_Report_Parameter objFig30_8_1_Report_Parameter;
            string strCp = String.Empty;
            string strK3 = null;

            try
            {
                // Six labels, each a zone number with (+) or (-). They follow the same order as
                // the six values GetCn returns: positive then negative for zones 1, 2 and 3.
                arrLabel = new List<string>();
                arrLabel.Add("1(+)");
                arrLabel.Add("1(-)");
                arrLabel.Add("2(+)");
                arrLabel.Add("2(-)");
                arrLabel.Add("3(+)");
                arrLabel.Add("3(-)");

                objFig30_8_1_Data = new List<Fig30_8_1_ClearFlow>();
                // A new parameter object supplies the roof angle and Kd.
                objFig30_8_1_Report_Parameter = new Fig30_8_1_Report_Parameter();

                // K3 is the same for every row, so it is formatted once. It is null if reading the
                // topography failed.
                strK3 = GetK3();

                strCp = string.Empty;

                // GetCn returns null on failure. Indexing that null below throws, and the catch
                // turns that into a null result.
                arrCn = GetCn(Convert.ToSingle(objFig30_8_1_Report_Parameter.RoofAngle), _arrClearFlow);

                // The loop runs exactly six times and relies on arrCn holding at least six values,
                // two for each of the three zones.
                for (int i = 0; i < arrLabel.Count; i++)
                {
                    // Example: Qh 20, G 0.85 and Cn 1.8 give p = 30.6, shown as "30.60" unless the
                    // minimum pressure rule raises it.
                    strCp = GetP(Qh, arrCn[i]);

                    // Kh, Kzth and Qh repeat on every row as two-decimal text. Kd is passed as the
                    // parameter object holds it.
                    objFig30_8_1_Data.Add(new Fig30_8_1_ClearFlow(arrLabel[i],
                                                                        Kh.ToString("N2"),
                                                                        strK3,
                                                                        Kzth.ToString("N2"),
                                                                        objFig30_8_1_Report_Parameter.Kd,
                                                                        Qh.ToString("N2"),
                                                                        arrCn[i].ToString("N2"),
                                                                        strCp));
                }

                return objFig30_8_1_Data;
            }
            catch
            {
                // Any exception gives the caller null instead of an exception.
                return null;
            }
            finally
            {
                // Clearing these locals does not affect the returned list, because the return
                // value is fixed before finally runs.
                arrLabel = null;
                objFig30_8_1_Report_Parameter = null;
                arrCn = null;
                strK3 = null;
            }
        }

        /// <summary>
        /// Get data for sub report 
        /// </summary>
        private List<Fig30_8_1_ObstructedFlow> GetFig30_8_1_ObstructedFlow()
        {
            // This builder follows GetFig30_8_1_ClearFlow step by step. Only the table set and the
            // row type differ.
            List<string> arrLabel = null;
            List<Fig30_8_1_ObstructedFlow> objFig30_8_1_Data = null;
            List<float> arrCn = null;
            Fig30_8_1_Report_Parameter objFig30_8_1_Report_Parameter = null;
            string strCp = String.Empty;
            string strK3 = null;

            try
            {
                // Same labels and order as the clear flow rows, matching the positive and negative
                // pairs from GetCn.
                arrLabel = new List<string>();
                arrLabel.Add("1(+)");
                arrLabel.Add("1(-)");
                arrLabel.Add("2(+)");
                arrLabel.Add("2(-)");
                arrLabel.Add("3(+)");
                arrLabel.Add("3(-)");

                objFig30_8_1_Data = new List<Fig30_8_1_ObstructedFlow>();
                objFig30_8_1_Report_Parameter = new Fig30_8_1_Report_Parameter();

                strK3 = GetK3();

                strCp = string.Empty;

                // The obstructed flow tables replace the clear flow ones. Everything else matches
                // the clear flow builder.
                arrCn = GetCn(Convert.ToSingle(objFig30_8_1_Report_Parameter.RoofAngle), _arrObstructedFlow);

                // As in the clear flow builder, six rows are read from the six coefficients.
                for (int i = 0; i < arrLabel.Count; i++)
                {
                    strCp = GetP(Qh, arrCn[i]);

                    objFig30_8_1_Data.Add(new Fig30_8_1_ObstructedFlow(arrLabel[i],
                                                                        Kh.ToString("N2"),
                                                                        strK3,
                                                                        Kzth.ToString("N2"),
                                                                        objFig30_8_1_Report_Parameter.Kd,
                                                                        Qh.ToString("N2"),
                                                                        arrCn[i].ToString("N2"),
                                                                        strCp));
                }

                return objFig30_8_1_Data;
            }
            catch
            {
                // Any exception gives the caller null.
                return null;
            }
            finally
            {
                arrLabel = null;
                objFig30_8_1_Report_Parameter = null;
                arrCn = null;
                // Setting the result local to null does not change what is returned, because the
                // return statement has already read the reference.
                objFig30_8_1_Data = null;
                strK3 = null;
            }
        }

        /// <summary>
        /// Get the topographic factor K3 as text.
        /// </summary>
        /// <returns></returns>
        private string GetK3()
        {
            // Reads K3_H from a fresh topography object and formats it with two decimals.
            try
            {
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                double K3 = objAP_Topogarphy_SubReport.K3_H;

                objAP_Topogarphy_SubReport = null;

                return K3.ToString("N2");
            }
            catch
            {
                // Returns null on failure, so the rows then carry a null K3 text.
                return null;
            }
        }

        /// <summary>
        /// Get the design pressure qh * G * Cn as text.
        /// </summary>
        /// <param name="qh"></param>
        /// <param name="Cn"></param>
        /// <returns></returns>
        private string GetP(float qh, float Cn)
        {
            // Stays empty if anything below throws, so a failed calculation gives an empty cell
            // rather than an exception.
            string strP = String.Empty;
            try
            {
                // MinPressure defines a band from -MinPressure to +MinPressure.
                double neg_p = -GlobalData._GlobalReport.MinPressure;
                double pos_p = GlobalData._GlobalReport.MinPressure;

                // Pressure p = qh · G · Cn in float arithmetic, where G is the field set in
                // GetReportData.
                float p = (qh * this.GustFactor) * Cn;
                // The replacement keeps the sign of p. A p of exactly 0 counts as positive and
                // gets +MinPressure; this covers rows whose Cn was zeroed by the height-to-width
                // rule.
                double min_WP = (p < 0.0f) ? neg_p : pos_p;
                // Values inside the band, ends included, move to the band edge, and values outside
                // it stay. Example with MinPressure 16: p = -8.5 becomes -16, p = 0 becomes 16,
                // and p = 44.2 stays 44.2.
                double new_p = ((p >= neg_p) && (p <= pos_p)) ? (min_WP) : p;
                // The adjusted value is used only when UseMinWindPressure is 1; any other setting
                // keeps the raw p. Either way the result has two decimals.
                strP = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? new_p : p).ToString("N2");

                return strP;
            }
            catch
            {
                return strP;
            }
        }

        /// <summary>
        /// Get the positive and negative net pressure coefficients for each zone.
        /// </summary>
        /// <param name="RoofAngle"></param>
        /// <param name="arrCn"></param>
        /// <returns></returns>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // x and y hold the roof angles of the lower and upper table rows. y1 and y2 feed the
            // positive result y3, y4 and y5 feed the negative result y6.
            float x = 0.0f, y = 0.0f;
            int indexBelow = 0,
                indexAbove = 0,
                exactMatch3 = 0,
                Index_1 = 0,
                Index_2 = 0,
                Index_3 = 0;
            float y1 = 0.0f, y2 = 0.0f, y3 = 0.0f, y4 = 0.0f, y5 = 0.0f, y6 = 0.0f, y_tmp1 = 0.0f, y_tmp2 = 0.0f, Zh = 0.0f, Height = 0.0f;
            // A new parameter object supplies the zone areas and the dimension a.
            Fig30_8_1_Report_Parameter objFig30_8_1_Report_Parameter = new Fig30_8_1_Report_Parameter();
            // Receives two values per zone, positive then negative, six in all when no step fails.
            List<float> arrCp = new List<float>();
            int[] Index_10 = null;

            try
            {
                // Condition for Equation 30.8-5

                if (objFig30_8_1_Report_Parameter.Zone1_Area <= Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2))
                    Index_1 = 0;
                else if ((objFig30_8_1_Report_Parameter.Zone1_Area > Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2)) && (objFig30_8_1_Report_Parameter.Zone1_Area <= 4 * Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2)))
                    Index_1 = 1;
                else
                    Index_1 = 2;

                // Condition for Equation 30.8-6

                if (objFig30_8_1_Report_Parameter.Zone2_Area <= Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2))
                    Index_2 = 3;
                else if ((objFig30_8_1_Report_Parameter.Zone2_Area > Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2)) && (objFig30_8_1_Report_Parameter.Zone2_Area <= 4 * Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2)))
                    Index_2 = 4;
                else
                    Index_2 = 5;

                // Condition for Equation 30.8-7

                if (objFig30_8_1_Report_Parameter.Zone3_Area <= Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2))
                    Index_3 = 6;
                else if ((objFig30_8_1_Report_Parameter.Zone3_Area > Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2)) && (objFig30_8_1_Report_Parameter.Zone3_Area <= 4 * Math.Pow(objFig30_8_1_Report_Parameter.Dimension_a, 2)))
                    Index_3 = 7;
                else
                    Index_3 = 8;

                // Each zone picks a table by its area A against a squared: A ≤ a² takes the first
                // of its three tables, a² < A ≤ 4a² the second, and anything larger the third.
                // Zone 1 uses tables 0 to 2, zone 2 uses 3 to 5 and zone 3 uses 6 to 8. Example
                // with a = 3: a² = 9, so areas 9, 20 and 40 give offsets 0, 1 and 2.
                Index_10 = new int[] { Index_1, Index_2, Index_3 };

                // Zones are visited in the order 1, 2, 3, which fixes the output order the row
                // builders pair with their labels.
                foreach (int kk in Index_10)
                {
                    // All working values are reset for each zone, so nothing from the previous
                    // zone carries into this one.
                    y_tmp1 = 0.0f;
                    y_tmp2 = 0.0f;
                    y1 = 0.0f;
                    y2 = 0.0f;
                    y3 = 0.0f;
                    y4 = 0.0f;
                    y5 = 0.0f;
                    y6 = 0.0f;
                    Zh = 0.0f;
                    Height = 0.0f;
                    indexBelow = 0;
                    indexAbove = 0;

                    // indexBelow is the row GetMatchIndex returns for the roof angle. indexAbove
                    // is the next row, the upper end of the interpolation.
                    indexBelow = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[kk], 1, 1);
                    indexAbove = (indexBelow == 5) ? 5 : indexBelow + 1;
                    // GetExactMatchIndex gives -1 when there is no exact match. Otherwise its row,
                    // not indexAbove, supplies y2 and y5.
                    exactMatch3 = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[kk], 1, 1);
                    // x and y are the roof angles of the lower and upper rows, which form the
                    // interpolation span.
                    x = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], indexBelow, 1, 1);
                    y = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], indexAbove, 1, 1);

                    // For +ve Max
                    y1 = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], indexBelow, 2, 1);
                    // y4 plays the same part for the negative coefficient that y1 plays for the
                    // positive one.
                    y4 = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], indexBelow, 3, 1);

                    if (exactMatch3 == -1)
                    {
                        y2 = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], indexAbove, 2, 1);
                        y5 = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], indexAbove, 3, 1);
                    }
                    else
                    {
                        // With an exact match, the upper values are taken from the matched row.
                        y2 = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], exactMatch3, 2, 1);
                        y5 = GlobalData._GlobalReport.GetIndexValue(arrCn[kk], exactMatch3, 3, 1);
                    }

                    // At 45 degrees, the last row, the coefficients are read directly from row 4,
                    // so no upper row or span is needed.
                    if (RoofAngle == 45)
                    {
                        y3 = arrCn[kk][4, 1];
                        y6 = arrCn[kk][4, 2];
                    }
                    else
                    {
                        // Linear interpolation: fraction = |θ - x| / |y - x|, result = y1 +
                        // fraction · (y2 - y1). Example with table 0 and θ = 20 between the 15°
                        // and 30° rows: fraction = 5/15, positive = 1.8 + (1/3)(2.6 - 1.8) ≈
                        // 2.067, and negative = -1.9 + (1/3)(-2.5 + 1.9) = -2.1. When θ equals x,
                        // the fraction is 0 and the lower row's values are used.
                        y3 = (Math.Abs(RoofAngle - x) / Math.Abs(y - x)) * (y2 - y1) + y1;
                        y6 = (Math.Abs(RoofAngle - x) / Math.Abs(y - x)) * (y5 - y4) + y4;
                    }


                    // Zh holds the parsed height text and Height the parsed width text. Both are
                    // read again for each zone, and a non-numeric entry throws, which makes the
                    // whole result null.
                    Zh = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    Height = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // The coefficients are kept only when height over width lies between 0.25 and
                    // 1.0 inclusive. Example: height 20 and width 40 give 0.5, which is kept;
                    // height 5 and width 40 give 0.125, which is zeroed. A width of 0 makes the
                    // ratio infinite or NaN, which fails the test and also gives zeros.
                    if ((Zh / Height) >= 0.25 && (Zh / Height) <= 1.0)
                    {
                        y_tmp1 = y3;
                        y_tmp2 = y6;
                    }
                    else
                    {
                        y_tmp1 = 0.0f;
                        y_tmp2 = 0.0f;
                    }

                    // Positive is added before negative, matching the (+)/(-) label order.
                    arrCp.Add(y_tmp1);
                    arrCp.Add(y_tmp2);
                }

                return arrCp;
            }
            catch
            {
                // On any exception the caller gets null, and its own catch then returns a null row
                // list.
                return null;
            }
            finally
            {
                objFig30_8_1_Report_Parameter = null;
                Index_10 = null;
            }
        }
    }
}
