/*
 * Fills a ReportViewer with a free-roof net-pressure report. It picks one of three embedded RDLC
 * templates from the gust-effect-factor option and sets job, site, topography and gust parameters
 * on it. It then builds clear-flow and obstructed-flow tables of eight rows each. Each row's Cn is
 * interpolated by roof angle from coefficient tables held in the class, and each p is computed as
 * qh * G * Cn. GetReportData writes the chosen G into G_Factor, and GetP reads it back, so the
 * template switch must run before the row lists are built. The row lists and the Figure 27.4-7
 * lists are kept in fields and handed to the subreports by the SubreportProcessing handler, which
 * is attached last.
 */
#region NameSpaces Used
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Fig27_4_7;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.WAnalysis;
#endregion

namespace WindAnalysis.Report.Fig27_4_4
{
    /// <summary>
    /// Exposes only GetReportData through IReport. The other members are private helpers and state
    /// that GetReportData fills and the subreport handler reads later.
    /// </summary>
    class Fig27_4_4 : IReport
    {        


        #region Variables

        /// <summary>
        /// Filled in GetReportData and handed over by the subreport handler each time it runs.
        /// </summary>
        List<Fig27_4_4_ClearFlow> objClearFlow = null;

        /// <summary>
        /// Obstructed-flow counterpart of objClearFlow, set by GetFig27_4_4_ObstructedFlow. It is
        /// null whenever building those rows threw, and it is handed unchanged to the
        /// "ObstructedFlow" data source.
        /// </summary>
        List<Fig27_4_4_ObstructedFlow> objObstructedFlow = null;

        //Figure 27.4-7
        List<Fig27_4_7.Fig27_4_7_ClearFlow> objClearFlow_27_4_7 = null;

        /// <summary>
        /// Rows for the Figure 27.4-7 subreport. GetReportData takes them from a Fig27_4_7
        /// instance, and they are served under the "_27_4_7" data source names.
        /// </summary>
        List<Fig27_4_7.Fig27_4_7_ObstructedFlow> objObstructedFlow_27_4_7 = null;
        /// <summary>
        /// Gust effect factor that GetP uses in p = qh * G * Cn. Only the switch in GetReportData
        /// writes it. If the selected index is not 0, 1 or 2, it keeps its prior value, which is 0
        /// on a fresh instance. Every p then comes out "0.00", or +MinPressure when the
        /// minimum-pressure option is on, because 0 is not below zero.
        /// </summary>
        float G_Factor = 0f;

        #endregion


        #region Methods

        #region GetReportData

        /// <summary>
        /// Runs in one pass. It builds the parameters shared by all templates, chooses the template
        /// and its extra parameters from the gust option, builds the row lists and attaches the
        /// subreport handler. Any exception goes back to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            // Nothing done before a failure is undone. The viewer can keep a template and
            // parameters that were set before the exception was rethrown.
            try
            {

                #region Get Data

                #region Figure 27.4.4 Report Parameters
                // Supplies the site, exposure, velocity-pressure and roof values used below. Each
                // row builder creates its own separate instance again.
                Fig27_4_4_Report_Parameter objFig27_4_4_Report_Parameter = new Fig27_4_4_Report_Parameter();
                #endregion

                #region Get Job Information
                // Job header values. Each one goes through ToString, so a null reference-typed
                // property throws here, and the catch below rethrows it.
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                #endregion

                //Job information parameters
                ReportParameter paramCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter paramProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter paramSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter paramLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter paramFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter paramDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter paramEngg = new ReportParameter("eng", objJobInformation.Engg.ToString());

                //Common Parameters for Rigid and Flexible
                ReportParameter paramConstant = new ReportParameter("constant", objFig27_4_4_Report_Parameter.Constant.ToString());
                // A unit is appended with three spaces to several values. The report therefore
                // receives display text rather than numbers.
                ReportParameter paramMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig27_4_4_Report_Parameter.MeanSeaLevel.ToString() + "   ft");
                ReportParameter paramAirDensity = new ReportParameter("airDensity", objFig27_4_4_Report_Parameter.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter paramCategory = new ReportParameter("category", objFig27_4_4_Report_Parameter.Category.ToString());
                ReportParameter paramExpCategory = new ReportParameter("expCategory", objFig27_4_4_Report_Parameter.ExposureCategory.ToString());
                ReportParameter paramAlpha = new ReportParameter("alpha", objFig27_4_4_Report_Parameter.Alpha.ToString());
                ReportParameter paramZg = new ReportParameter("zg", objFig27_4_4_Report_Parameter.Zg.ToString() + "   ft");
                ReportParameter paramBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig27_4_4_Report_Parameter.BasicWindSpeed.ToString() + "   mph");
                ReportParameter paramMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig27_4_4_Report_Parameter.MeanRoofHeight.ToString() + "   ft");
                // The report parameter named "kz" is given the Kh property.
                ReportParameter paramKz = new ReportParameter("kz", objFig27_4_4_Report_Parameter.Kh.ToString());
                ReportParameter paramKzth = new ReportParameter("kzth", objFig27_4_4_Report_Parameter.Kzth.ToString());
                ReportParameter paramKd = new ReportParameter("kd", objFig27_4_4_Report_Parameter.Kd.ToString());

                ReportParameter paramTopography = new ReportParameter("topography", objFig27_4_4_Report_Parameter.Topography.ToString());
                // Topography values come from a new topography subreport object. Most are
                // formatted "N2", which gives two decimals with group separators, so 1234.567
                // shows as "1,234.57" in an en-US culture.
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport subreport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                ReportParameter paramLh = new ReportParameter("lh", subreport.Lh.ToString("N2") + " ft");
                ReportParameter paramH = new ReportParameter("h", subreport.H.ToString("N2") + " ft");
                ReportParameter paramh_lh = new ReportParameter("h_lh", subreport.H_Lh.ToString("N2"));
                ReportParameter paramK1 = new ReportParameter("k1", subreport.K1.ToString("N2"));
                ReportParameter paramx = new ReportParameter("x", subreport.X.ToString("N2") + " ft");
                ReportParameter paramx_Lh = new ReportParameter("x_lh", subreport.X_Lh.ToString("N2"));
                ReportParameter paramk2Value = new ReportParameter("k2Value", subreport.K2Value.ToString("N2"));
                ReportParameter paramk2Label = new ReportParameter("k2Label", subreport.K2Label.ToString());
                ReportParameter paramz_Lh = new ReportParameter("z_lh", subreport.Z_Lh1.ToString("N2"));
                ReportParameter paramK3h = new ReportParameter("k3_h", subreport.K3_H.ToString("N2"));
                // Fixed labels for the topography section: the heading "K3", the K2-label flag
                // "Yes" and the caption "Z/Lh". They are constants, not computed values.
                ReportParameter paramheadingLabel = new ReportParameter("heading", "K3");
                ReportParameter paramhideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter paramZlh = new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter paramUnitLabel = new ReportParameter("unitLabel", objFig27_4_4_Report_Parameter.UnitLabel.ToString());

                // Constant text for the pressure equation shown by every template. The numbers
                // behind qh G Cn are computed per row in GetP.
                ReportParameter paramEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter paramEquation = new ReportParameter("equation", "= qh G Cn");

                #region Free Roof
                // Roof angle and h/L as shown on the report. GetCn reads the angle from a
                // parameter object but reads h/L from the Free_Roofs_txtH_L text box instead.
                ReportParameter paramRoofAngle = new ReportParameter("roofAngle", objFig27_4_4_Report_Parameter.RoofAngle.ToString());
                ReportParameter paramH_L = new ReportParameter("h_L", objFig27_4_4_Report_Parameter.h_L.ToString());
                #endregion

                #region Note5
                ReportParameter paramNote5Label = new ReportParameter("Note5Label", objFig27_4_4_Report_Parameter.Note5Label.ToString());
                #endregion

                ReportParameter paramCatConstant = new ReportParameter("catConstant", objFig27_4_4_Report_Parameter.CategoryConstant.ToString());

                #region Get Data Based On Gust Effect Factor

                // Zero-based index of the selected gust-effect-factor radio button. Values 0, 1
                // and 2 each choose a template and a G. Any other value leaves both unset.
                int gustEffectFactorCategoryChecked = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);

                switch (gustEffectFactorCategoryChecked)
                {
                    // Simple rigid case: G is the fixed value 0.85, shown to three decimals as
                    // "0.850".
                    case 0://G Factor
                        #region Simple-Rigid G
                        G_Factor = 0.85f;

                        ReportParameter paramG = new ReportParameter("g", G_Factor.ToString("N3"));

                        // The template is chosen before SetParameters because the viewer checks
                        // each parameter name against the loaded report definition. The array
                        // passed must therefore match the parameters this template declares.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_4.Fig27_4_4_SimpleG.rdlc";

                        // The shared parameters plus "g". The Rational and Flexible cases pass the
                        // same shared set and add their own parameters to it.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] {paramExpCategory,paramAlpha,paramZg,
                                                                                        paramBasicWindSpeed,paramCategory,paramMeanRoofHeight,
                                                                                        paramAirDensity,paramConstant,paramKz,paramKd,
                                                                                        paramMeanSeaLevel,paramKzth,paramTopography,paramUnitLabel,
                                                                                        paramLh,paramH,paramh_lh,paramK1,paramx,paramx_Lh,
                                                                                        paramk2Value,paramk2Label,paramz_Lh,paramK3h,
                                                                                        paramCompanyName,paramProject,paramSubject,
                                                                                        paramLocation,paramFile,paramDate,paramEngg,
                                                                                        paramEqualTo,
                                                                                        paramRoofAngle,paramH_L,paramNote5Label,
                                                                                        paramCatConstant,paramheadingLabel,
                                                                                        paramhideK2Label,paramZlh,paramEquation,paramG});
                        
                        #endregion
                        break;
                    case 1://Rational-Rigid G
                        #region Rational-Rigid G
                        // Rational rigid case: every gust value, G included, is read from a new
                        // GustFactor object.
                        GustFactor.GustFactor objGustFactor_Rational = new GustFactor.GustFactor();
                        ReportParameter paramZmin = new ReportParameter("zmin",objGustFactor_Rational.Zmin.ToString()+" ft");
                        ReportParameter parame = new ReportParameter("e", objGustFactor_Rational.E.ToString());
                        // The "t" parameter carries the l property. The flexible case passes that
                        // same property under the name "l".
                        ReportParameter paramt = new ReportParameter("t", objGustFactor_Rational.l.ToString()+" ft");
                        ReportParameter paramc = new ReportParameter("c", objGustFactor_Rational.C.ToString());
                        ReportParameter paramz = new ReportParameter("z", objGustFactor_Rational.Z.ToString() + " ft");
                        ReportParameter paramlz1 = new ReportParameter("lz1", objGustFactor_Rational.Lz1.ToString());
                        ReportParameter paramlz2 = new ReportParameter("lz2", objGustFactor_Rational.Lz2.ToString()+" ft");
                        ReportParameter paramq = new ReportParameter("q", objGustFactor_Rational.Q.ToString("N3"));
                        // G is converted to float and stored for GetP. The "g" parameter then
                        // shows that float to three decimals.
                        G_Factor = System.Convert.ToSingle(objGustFactor_Rational.G);
                        ReportParameter param = new ReportParameter("g", G_Factor.ToString("N3"));
                        ReportParameter paramwidth = new ReportParameter("width", objGustFactor_Rational.Width.ToString("N2")+"   ft");
                        ReportParameter paramdepth = new ReportParameter("depth", objGustFactor_Rational.Depth.ToString("N2")+"   ft");
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_4.Fig27_4_4_RationalG.rdlc";

                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{paramExpCategory,
                                                                                        paramAlpha,paramZg,
                                                                                        paramBasicWindSpeed,paramCategory,paramMeanRoofHeight,
                                                                                        paramAirDensity,paramConstant,paramKz,paramKd,
                                                                                        paramMeanSeaLevel,
                                                                                        paramKzth,
                                                                                        paramTopography,
                                                                                        paramUnitLabel,paramLh,paramH,paramh_lh,paramK1,
                                                                                        paramx,paramx_Lh,
                                                                                        paramk2Value,paramk2Label,paramz_Lh,paramK3h,
                                                                                        paramCompanyName,paramProject,paramSubject,paramLocation,paramFile,paramDate,paramEngg,
                                                                                        paramEqualTo,
                                                                                        paramRoofAngle,paramH_L,paramNote5Label,
                                                                                        paramCatConstant,paramheadingLabel,
                                                                                        paramhideK2Label,paramZlh,paramEquation,paramZmin,
                                                                                        parame,paramt,paramc,paramz,paramlz1,paramlz2,paramq,param,paramwidth,paramdepth});
                        #endregion
                        break;
                    case 2://Flexible G
                        #region Flexible G
                        // Flexible case: reads the gust values, the resonance terms and the page-3
                        // frequency and damping text from a new FlexibleGustFactor. Its G is
                        // stored in G_Factor the same way as in the rational case.
                        GustFactor.FlexibleGustFactor objGustFactor_Flexible = new GustFactor.FlexibleGustFactor();
                        ReportParameter paramZmin0 = new ReportParameter("zmin", objGustFactor_Flexible.Zmin.ToString("N2") + " ft");
                        ReportParameter parame0 = new ReportParameter("e", objGustFactor_Flexible.E.ToString("N3"));
                        ReportParameter paraml = new ReportParameter("l", objGustFactor_Flexible.l.ToString("N2") + " ft");
                        ReportParameter paramc0 = new ReportParameter("c", objGustFactor_Flexible.C.ToString("N3"));
                        ReportParameter paramz0 = new ReportParameter("z", objGustFactor_Flexible.Z.ToString("N2") + " ft");
                        ReportParameter paramlz10 = new ReportParameter("lz1", objGustFactor_Flexible.Lz1.ToString("N3"));
                        ReportParameter paramlz20 = new ReportParameter("lz2", objGustFactor_Flexible.Lz2.ToString("N1")+" ft");
                        ReportParameter paramq0 = new ReportParameter("q", objGustFactor_Flexible.Q.ToString("N3"));
                        G_Factor = System.Convert.ToSingle( objGustFactor_Flexible.G);
                        ReportParameter paramg = new ReportParameter("g", G_Factor.ToString("N3"));
                        // GustFactorEq is passed as it stands, with no formatting. The same holds
                        // for the page-3 natural frequency and damping ratio below.
                        ReportParameter paramGustFactorEq = new ReportParameter("GustFactorEq", objGustFactor_Flexible.GustFactorEq);
                        ReportParameter parambNeg = new ReportParameter("bNeg", objGustFactor_Flexible.BNegative.ToString("N3"));
                        ReportParameter paramAlphaNeg = new ReportParameter("alphaNeg", objGustFactor_Flexible.AlphaNegative.ToString("N3"));
                        ReportParameter parambCarrot = new ReportParameter("bCarrot", objGustFactor_Flexible.BCarrot.ToString("N3"));
                        ReportParameter paramAlphaCarrot = new ReportParameter("alphaCarrot", objGustFactor_Flexible.AlphaCarrot.ToString("N3"));
                        ReportParameter paramVz = new ReportParameter("vz", objGustFactor_Flexible.Vz.ToString("N2")+" ft/s");
                        ReportParameter paramN1 = new ReportParameter("n1", objGustFactor_Flexible.N1.ToString("N3"));
                        ReportParameter paramRn = new ReportParameter("rn", objGustFactor_Flexible.Rn.ToString("N3"));
                        ReportParameter paramNh = new ReportParameter("nh", objGustFactor_Flexible.Nh.ToString("N3"));
                        ReportParameter paramNb = new ReportParameter("nb", objGustFactor_Flexible.Nb.ToString("N3"));
                        ReportParameter paramNl = new ReportParameter("nl", objGustFactor_Flexible.Nl.ToString("N3"));
                        ReportParameter paramrh = new ReportParameter("rh", objGustFactor_Flexible.Rh.ToString("N3"));
                        ReportParameter paramrb = new ReportParameter("rb", objGustFactor_Flexible.Rb.ToString("N3"));
                        ReportParameter paramrL = new ReportParameter("rL", objGustFactor_Flexible.RL.ToString("N3"));
                        ReportParameter paramr = new ReportParameter("r", objGustFactor_Flexible.R.ToString("N3"));
                        // Gq and Gv use the default ToString, while the terms around them use
                        // "N3". The report may therefore show them with more digits.
                        ReportParameter paramGq = new ReportParameter("gq", objGustFactor_Flexible.Gq.ToString());
                        ReportParameter paramGv = new ReportParameter("gv", objGustFactor_Flexible.Gv.ToString());
                        ReportParameter paramGr = new ReportParameter("gr", objGustFactor_Flexible.Gr.ToString("N3"));

                        ReportParameter paramNaturalFrequency = new ReportParameter("naturalFrequency_Page3", objGustFactor_Flexible.NaturalFrequency_Page3);
                        ReportParameter paramDampingRatio = new ReportParameter("dampingRatio_Page3", objGustFactor_Flexible.DampingRatio_Page3);
                        ReportParameter paramWidth = new ReportParameter("width", objGustFactor_Flexible.Width.ToString("N2") + " ft");
                        ReportParameter paramDepth = new ReportParameter("depth", objGustFactor_Flexible.Depth.ToString("N2") + " ft");

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_4.Fig27_4_4_FlexibleG.rdlc";

                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{paramExpCategory,paramAlpha,paramZg,paramBasicWindSpeed,paramCategory,
                                                            paramMeanRoofHeight,paramAirDensity,paramConstant,paramKz,paramKd,paramMeanSeaLevel,
                                                            paramKzth,
                                                            paramTopography,
                                                            paramUnitLabel,paramLh,paramH,paramh_lh,
                                                            paramK1,paramx,paramx_Lh,paramk2Value,paramk2Label,paramz_Lh,paramK3h,
                                                            paramCompanyName,paramProject,paramSubject,paramLocation,paramFile,paramDate,paramEngg,
                                                            paramEqualTo,paramRoofAngle,paramH_L,paramNote5Label,paramCatConstant,
                                                            paramheadingLabel,paramhideK2Label,paramZlh,paramEquation,paramZmin0,parame0,paraml,paramc0,paramz0,paramlz10,paramlz20,paramq0,paramg,
                                                            paramWidth,paramDepth,paramGustFactorEq,parambNeg,paramAlphaNeg,parambCarrot,paramAlphaCarrot,paramVz,paramN1,paramRn,paramNh,paramNb,paramNl,
                                                            paramrh,paramrb,paramrL,paramr,paramGq,paramGv,paramGr,paramNaturalFrequency,paramDampingRatio});
                        #endregion
                        break;
                    // No template is chosen and no parameters are set here. G_Factor keeps its
                    // prior value, yet the row lists and the handler below are still prepared.
                    default:
                        break;
                }
                #endregion
                #region Get Report Data
                // These calls come after the switch so that GetP sees the G just chosen. Each
                // returns null instead of throwing when building its rows fails.
                objClearFlow = GetFig27_4_4_ClearFlow();
                objObstructedFlow = GetFig27_4_4_ObstructedFlow();
                #endregion

                subreport = null;
                objFig27_4_4_Report_Parameter = null;
                objJobInformation = null;

                //Figure 27.4-7
                Fig27_4_7.Fig27_4_7 obj_27_4_7 = new Fig27_4_7.Fig27_4_7();
                objClearFlow_27_4_7 = obj_27_4_7.GetFig27_4_7_ClearFlow();
                objObstructedFlow_27_4_7 = obj_27_4_7.GetFig27_4_7_ObstructedFlow();

                #endregion

                #region Subreport Event
                // The handler reads the fields only when the viewer renders a subreport. That is
                // why every field is assigned above before the handler is attached.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                #endregion
            }
            catch (System.Exception ex)
            {

                // Passes the exception to the caller of GetReportData.
                throw ex;

            }
        }

        #endregion

        #region DataSource
        /// <summary>
        /// Supplies data to each subreport according to its ReportPath. The data source names must
        /// equal the dataset names in the matching RDLC. Any other path gets no data sources from
        /// this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    // Figure 27.4-4 page: both lists built in GetReportData. A list that came back
                    // null is passed on as null.
                    case "WindAnalysis.V9Reports.Fig27_4_4.Fig27_4_4_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                    // Figure 27.4-7 page: the two lists taken from Fig27_4_7 during GetReportData.
                    case "WindAnalysis.V9Reports.Fig27_4_7.Fig27_4_7_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow_27_4_7", objClearFlow_27_4_7));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow_27_4_7", objObstructedFlow_27_4_7));
                        break;
                    default:
                        
                        break;

                }
            }
            catch (System.Exception ex)
            {
                // An exception raised while adding data sources is passed back to the report
                // viewer.
                throw ex;
            }
        }        
        #endregion

        #region GetFig27_4_4_ClearFlow
        /// <summary>
        /// Get Clear Flow data
        /// </summary>
        private List<Fig27_4_4_ClearFlow> GetFig27_4_4_ClearFlow()
        {
            #region Variables

            // The three label lists are parallel, so row i combines lstSurface[i],
            // lstWindDirection[i] and lstZone[i]. For surface A and then B, the eight rows run
            // direction 0 then 180, each with windward then leeward.
            List<string> lstSurface = null;
            List<string> lstWindDirection = null;
            List<string> lstZone = null;
            List<Fig27_4_4_ClearFlow> lstFig27_4_4_ClearFlow = null;
            Fig27_4_4_Report_Parameter objFig27_4_4_Report_Parameter = null;

            string K3 = string.Empty;
            string P = string.Empty;

            List<float> Cn = null;

            #endregion

            try
            {
                #region Parameters

                #region Surface Array
                lstSurface = new List<string>();
                lstSurface.Add("A");
                lstSurface.Add("A");
                lstSurface.Add("A");
                lstSurface.Add("A");

                lstSurface.Add("B");
                lstSurface.Add("B");
                lstSurface.Add("B");
                lstSurface.Add("B");
                #endregion

                #region Wind Direction Array
                lstWindDirection = new List<string>();
                lstWindDirection.Add("0");//A
                lstWindDirection.Add("0");
                lstWindDirection.Add("180");
                lstWindDirection.Add("180");

                lstWindDirection.Add("0");//B
                lstWindDirection.Add("0");
                lstWindDirection.Add("180");
                lstWindDirection.Add("180");
                #endregion

                #region Zone Array
                lstZone = new List<string>();
                lstZone.Add("Windward");//A
                lstZone.Add("Leeward");
                lstZone.Add("Windward");
                lstZone.Add("Leeward");

                lstZone.Add("Windward");//B
                lstZone.Add("Leeward");
                lstZone.Add("Windward");
                lstZone.Add("Leeward");
                #endregion

                #region Data To Be Displayed
                lstFig27_4_4_ClearFlow = new List<Fig27_4_4_ClearFlow>();
                objFig27_4_4_Report_Parameter = new Fig27_4_4_Report_Parameter();

                // K3 is the same in every row. Cn holds eight values, two per table in
                // _arrClearFlow, and they are matched to rows by index.
                K3 = GetK3();
                P = string.Empty;
                // If GetCn returns null, or the roof angle fails to convert, the loop throws. The
                // catch then returns null for the whole table.
                Cn = this.GetCn(System.Convert.ToSingle(objFig27_4_4_Report_Parameter.RoofAngle), _arrClearFlow);

                // Row i takes Cn[i]. That is column 1 of table i / 2 when i is even and column 2
                // when i is odd. For example, row 3 (A, 180, Leeward) gets column 2 of table 1.
                for (int i = 0; i < lstSurface.Count; i++)
                {
                    // p uses the global Qh_Chapt27 as qh, while the row also stores the parameter
                    // object's qh for display. Cn is shown to two decimals, but p is computed from
                    // the unrounded float.
                    P = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt27,Cn[i]);


                    lstFig27_4_4_ClearFlow.Add(new Fig27_4_4_ClearFlow(lstSurface[i], lstWindDirection[i], lstZone[i],
                                        objFig27_4_4_Report_Parameter.Kh, K3,objFig27_4_4_Report_Parameter.Kzth,
                                        objFig27_4_4_Report_Parameter.Kd, objFig27_4_4_Report_Parameter.qh, Cn[i].ToString("N2"), P));
                }
                #endregion

                return lstFig27_4_4_ClearFlow;
                #endregion
            }
            catch 
            {
                // Any failure, including GetCn returning null, yields null. The report then
                // receives null as the "ClearFlow" data source.
                return null;
            }
        }
        #endregion

        #region GetFig27_4_4_ObstructedFlow
        /// <summary>
        /// Get Obstructed Flow data
        /// </summary>
        private List<Fig27_4_4_ObstructedFlow> GetFig27_4_4_ObstructedFlow()
        {
            #region Variables

            // Same layout and row order as the clear-flow builder. Only the coefficient tables
            // differ.
            List<string> lstSurface = null;
            List<string> lstWindDirection = null;
            List<string> lstZone = null;

            List<Fig27_4_4_ObstructedFlow> lstFig27_4_4_ObstructedFlow = null;
            Fig27_4_4_Report_Parameter objFig27_4_4_Report_Parameter = null;

            string K3 = string.Empty;
            string P = string.Empty;

            List<float> Cn = null;

            #endregion

            try
            {
                #region Parameters

                #region Surface Array
                lstSurface = new List<string>();
                lstSurface.Add("A");
                lstSurface.Add("A");
                lstSurface.Add("A");
                lstSurface.Add("A");

                lstSurface.Add("B");
                lstSurface.Add("B");
                lstSurface.Add("B");
                lstSurface.Add("B");
                #endregion

                #region Wind Direction Array
                lstWindDirection = new List<string>();
                lstWindDirection.Add("0");//A
                lstWindDirection.Add("0");
                lstWindDirection.Add("180");
                lstWindDirection.Add("180");

                lstWindDirection.Add("0");//B
                lstWindDirection.Add("0");
                lstWindDirection.Add("180");
                lstWindDirection.Add("180");
                #endregion

                #region Zone Array
                lstZone = new List<string>();
                lstZone.Add("Windward");//A
                lstZone.Add("Leeward");
                lstZone.Add("Windward");
                lstZone.Add("Leeward");

                lstZone.Add("Windward");//B
                lstZone.Add("Leeward");
                lstZone.Add("Windward");
                lstZone.Add("Leeward");
                #endregion

                #region Data To Be Displayed
                lstFig27_4_4_ObstructedFlow = new List<Fig27_4_4_ObstructedFlow>();
                objFig27_4_4_Report_Parameter = new Fig27_4_4_Report_Parameter();

                K3 = GetK3();
                P = string.Empty;
                // Obstructed-flow coefficients. Row i again takes Cn[i], so row 0 (A, 0, Windward)
                // gets column 1 of the first obstructed table.
                Cn = this.GetCn(System.Convert.ToSingle(objFig27_4_4_Report_Parameter.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < lstSurface.Count; i++)
                {
                    // Same pressure rule as the clear-flow rows: the global Qh_Chapt27, the stored
                    // G_Factor and this row's Cn.
                    P = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt27,Cn[i]);

                    lstFig27_4_4_ObstructedFlow.Add(new Fig27_4_4_ObstructedFlow(lstSurface[i], lstWindDirection[i], lstZone[i],
                                        objFig27_4_4_Report_Parameter.Kh, K3,objFig27_4_4_Report_Parameter.Kzth, 
                                        objFig27_4_4_Report_Parameter.Kd, objFig27_4_4_Report_Parameter.qh, Cn[i].ToString("N2"), P));
                }
                #endregion

                return lstFig27_4_4_ObstructedFlow;
                #endregion
            }
            catch
            {
                // Returns null on any failure, and that null becomes the "ObstructedFlow" data
                // source.
                return null;
            }
        }
        #endregion

        #region Get K3
        /// <summary>
        /// Reads K3_H from a new topography subreport object and returns it formatted "N2". If
        /// reading it throws, it returns null, and that null then appears in every row.
        /// </summary>
        private string GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport subreport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double K3 = subreport.K3_H;
                subreport = null;
                return K3.ToString("N2");
            }
            catch 
            {
                return null;
            }
        }
        #endregion

        #region GetP
        /// <summary>
        /// Computes p = qh * G_Factor * Cn. When UseMinWindPressure equals 1, any p inside the band
        /// [-MinPressure, +MinPressure] is moved to the band edge with the same sign. The result is
        /// "N2" text. On an exception the method returns the empty string.
        /// </summary>
        private string GetP(float qh,float Cn)
        {
            string p = string.Empty;
            try
            {
                //Minimum Design Wind Pressure Code
                double MinusMinPressure = -WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                double PlusMinPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                // Example: qh 20, G 0.85 and Cn -0.6 give pFinal = -10.2.
                float pFinal = qh * G_Factor * Cn;
                // Zero counts as non-negative, so a p of exactly 0 is raised to +MinPressure.
                double pUseMinWind = pFinal < 0 ? MinusMinPressure : PlusMinPressure;
                // With MinPressure 16, -10.2 lies inside [-16, 16] and becomes -16. A value of
                // -30.6 lies outside the band and stays as it is.
                double pUseMinWind2 = (pFinal >= MinusMinPressure && pFinal <= PlusMinPressure) ? pUseMinWind : pFinal;
                // The clamped value is used only when UseMinWindPressure is exactly 1. Any other
                // setting keeps pFinal.
                p = (WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? pUseMinWind2 : pFinal).ToString("N2");
                return p;
            }
            catch
            {
                return p;
            }
        }
        #endregion

        #region GetCn

        #region GetCn for Clear Flow
        /// <summary>
        /// Four tables of seven rows each, one table per wind case. Column 0 is the roof angle,
        /// from 0 to 45 in steps of 7.5, and columns 1 and 2 hold the two Cn values. GetCn walks
        /// the tables in this order, and that order decides which report row receives which value.
        /// </summary>
        float[][,] _arrClearFlow =
        {
            new float [,]{{0f,1.2f,0.3f},{7.5f,-0.6f,-1f},{15.0f,-0.9f,-1.3f},{22.5f,-1.5f,-1.6f},{30f,-1.8f,-1.8f},{37.5f,-1.8f,-1.8f},{45f,-1.6f,-1.8f}},//Wind Direction :0 Surface :A
            new float [,]{{0f,1.2f,0.3f},{7.5f,0.9f,1.5f},{15.0f,1.3f,1.6f},{22.5f,1.7f,1.8f},{30f,2.1f,2.1f},{37.5f,2.1f,2.2f},{45f,2.2f,2.5f}},//Wind Direction :0 Surface :Leeward
            new float [,]{{0f,-1.1f,-0.1f},{7.5f,-1.4f,0f},{15.0f,-1.9f,0f},{22.5f,-2.4f,-0.3f},{30f,-2.5f,-0.5f},{37.5f,-2.4f,-0.6f},{45f,-2.3f,-0.7f}},//Wind Direction :180 Surface :Windward
            new float [,]{{0f,-1.1f,-0.1f},{7.5f,1.6f,0.3f},{15.0f,1.8f,0.6f},{22.5f,2.2f,0.7f},{30f,2.6f,1f},{37.5f,2.7f,1.1f},{45f,2.6f,1.4f}}//Wind Direction :180 Surface :Leeward
        };

        #endregion

        #region GetCn for Obstructed Flow
        /// <summary>
        /// Obstructed-flow tables, with the same four-table, seven-row, three-column layout and the
        /// same order as _arrClearFlow.
        /// </summary>
        float[][,] _arrObstructedFlow =
        {
            new float [,]{{0f,-0.5f,-1.2f},{7.5f,-1f,-1.5f},{15.0f,-1.1f,-1.5f},{22.5f,-1.5f,-1.7f},{30f,-1.5f,-1.8f},{37.5f,-1.5f,-1.8f},{45f,-1.3f,-1.8f}},//Wind Direction :0 Surface :A
            new float [,]{{0f,-0.5f,-1.2f},{7.5f,-0.2f,-1.2f},{15.0f,0.4f,-1.1f},{22.5f,0.5f,-1f},{30f,0.6f,-1f},{37.5f,0.7f,-0.9f},{45f,0.8f,-0.9f}},//Wind Direction :0 Surface :Leeward
            new float [,]{{0f,-1.1f,-0.6f},{7.5f,-1.7f,-0.8f},{15.0f,-2.1f,-0.6f},{22.5f,-2.3f,-0.9f},{30f,-2.3f,-1.1f},{37.5f,-2.2f,-1.1f},{45f,-1.9f,-1.2f}},//Wind Direction :180 Surface :Windward
            new float [,]{{0f,-1.1f,-0.6f},{7.5f,0.8f,-0.3f},{15.0f,1.2f,-0.3f},{22.5f,1.3f,0f},{30f,1.6f,0.1f},{37.5f,1.9f,0.3f},{45f,2.1f,0.4f}}//Wind Direction :180 Surface :Leeward
        };

        #endregion

        #region GetCn -->Get Cn based on roof slope by formulae (for example roof angle (7.5 to 15)Cn=(x2-x1)/(y2-y1) * (Rangle - y1) + x1
        /// <summary>
        /// Get two Cn values per wind case based on the roof angle by linear interpolation
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // For each table, interpolates both Cn columns at RoofAngle between row i1 and a
            // second row. It then keeps or zeroes the pair according to h/L and appends two
            // floats, giving eight values from four tables.
            float x1 = 0.0f;
            float x2 = 0.0f;
            int i1 = 0;
            int i2 = 0;
            int i3 = 0;
            float Cn = 0.0f;
            float RCn = 0.0f;
            float maxAbsCn = 0.0f;
            float maxCn = 0.0f;
            float tempCn = 0.0f;
            float temp_y1_Cn = 0.0f;
            float temp_x2_Cn = 0.0f;
            float temp_y2_Cn = 0.0f;

            // h/L is parsed from the text box outside the try, so non-numeric text throws out of
            // GetCn. The row builders catch that and return null.
            float H_L = System.Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Free_Roofs_txtH_L.Text);
            
            List<float> lstFloat = new List<float>();

            try
            {
                for (int i = 0; i < arrCn.Length; i++)
                {
                    Cn = 0.0f;
                    RCn = 0.0f;
                    tempCn = 0.0f;
                    maxAbsCn = 0.0f;
                    temp_y1_Cn = 0.0f;
                    temp_x2_Cn = 0.0f;
                    temp_y2_Cn = 0.0f;

                    i1 = 0;
                    i2 = 0;
                    // i3 is the exact-match row, and -1 (checked below) sends the upper end to row
                    // i2. i1 is the row used as the lower end of the interpolation.
                    i3 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[i], 1, 1);
                    i1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[i], 1, 1);
                    // The upper end is the row after i1, except when i1 is 7.
                    i2 = i1 != 7 ? (i1 + 1) : 7;
                    // Column argument 1 supplies the angles x1 and x2. Column arguments 2 and 3
                    // supply maxCn and temp_y1_Cn, the two Cn values of row i1.
                    x1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i1, 1, 1);
                    x2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i2, 1, 1);

                    maxCn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i1, 2, 1);
                    //If Angle Index Not found then use Linear Interpolation
                    if (i3 == -1)
                    {
                        // With no exact match, the upper Cn values come from row i2.
                        temp_x2_Cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i2, 2, 1);
                        temp_y2_Cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i2, 3, 1);
                    }
                    else
                    {
                        // With an exact match, the upper Cn values come from row i3.
                        temp_x2_Cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i3, 2, 1);
                        temp_y2_Cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i3, 3, 1);
                    }

                    temp_y1_Cn = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[i], i1, 3, 1);


                    // At 45 degrees both values are read directly from row 6, the last row, and
                    // the formula is skipped.
                    if (RoofAngle == 45f)
                    {
                        Cn = arrCn[i][6, 1];
                        tempCn = arrCn[i][6, 2];
                    }
                    else
                    {
                        //Equation y = y1 + (y2 - y1) * (x - x1) / (x2 - x1)
                        Cn = (System.Math.Abs(RoofAngle - x1) / System.Math.Abs(x2 - x1)) * (temp_x2_Cn - maxCn) + maxCn;
                        // Both lines use f = |RoofAngle - x1| / |x2 - x1|. On the first clear-flow
                        // table with ends at 7.5 and 15 and RoofAngle 10, f = 1/3. That gives Cn =
                        // -0.6 + (-0.9 + 0.6) / 3 = -0.7 and tempCn = -1 + (-1.3 + 1) / 3 = -1.1.
                        tempCn = (System.Math.Abs(RoofAngle - x1) / System.Math.Abs(x2 - x1)) * (temp_y2_Cn - temp_y1_Cn) + temp_y1_Cn;
                    }

                    // The pair is kept only when 0.25 <= H_L <= 1. Outside that range both values
                    // are 0, so every p from this table starts at 0 before the minimum-pressure
                    // rule.
                    if (H_L >= 0.25 && H_L <= 1)
                    {
                        // Below 7.5 degrees the 0-degree row is used as it stands, with no
                        // interpolation. At 5 degrees, for example, the first clear-flow table
                        // gives 1.2 and 0.3.
                        if (RoofAngle < 7.5)
                        {
                            RCn = arrCn[i][0, 1];
                            maxAbsCn = arrCn[i][0, 2];
                        }
                        else
                        {
                            RCn = Cn;
                            maxAbsCn = tempCn;
                        }

                    }
                    else
                    {
                        RCn = 0.0f;
                        maxAbsCn = 0.0f;
                    }

                    // Column-1 value first, then column-2 value. This pairing is what makes even
                    // rows take column 1 and odd rows column 2.
                    lstFloat.Add(RCn);
                    lstFloat.Add(maxAbsCn);
                }
                return lstFloat;
            }
            catch 
            {
                // An exception inside the loop returns null. The callers' indexing into Cn then
                // throws, and their own catch turns that into a null table.
                return null;
            }
        }

        #endregion

        #endregion

        #endregion

    }
}
