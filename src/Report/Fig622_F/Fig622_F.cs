/*
 * Computes the per-height wind pressures and forces for a wind-pressure report and hands them to a
 * ReportViewer local report and its Page1 subreport. GetReportData first loads the tributary areas
 * into Area. It then builds the pressure rows and the force rows. The force step also fills the
 * shear, FYbar and moment arrays, whose row-0 entries become the baseShear and baseMoment
 * parameters, so it has to run before those parameters are built. Each row's pressure is qz (from
 * Kz, Kzt, Kd, wind speed squared and importance factor) times the gust factor G times a force
 * coefficient cf, raised to a minimum pressure when lower. All inputs are read from GlobalData and
 * form controls at call time, and the two row lists stay in fields until the viewer asks for the
 * subreport data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;


namespace WindAnalysis.Report.Fig622_F
{
    /// <summary>
    /// Keeps the computed rows and running totals in fields between GetReportData and the subreport
    /// callback, so the callback can hand out lists that were built earlier.
    /// </summary>
    class Fig622_F :IReport
    {
        /// <summary>
        /// Replaced with a new instance each time an interval array is built.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();

        /// <summary>
        /// Rows for the DesignWindPressure data source of the Page1 subreport, set by
        /// GetReportData.
        /// </summary>
        List<Fig622_F_DesignWindPressure> objDesignWindPressure;
        /// <summary>
        /// Rows for the DesignWindForces data source; null when GetDesignWindForces caught an
        /// exception.
        /// </summary>
        List<Fig622_F_DesignWindForces> objDesignWindForces;

        /// <summary>
        /// Tributary area per height-interval row, indexed like the rows of the interval array; it
        /// must hold an entry for every row before any force is computed.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Cumulative force from the last row down to each row; entry 0 is the total reported as
        /// base shear.
        /// </summary>
        float[] Page5_ShearArray;
        /// <summary>
        /// Cumulative force times the mid-height of each interval, summed like the shear; read only
        /// when the moments are derived.
        /// </summary>
        float[] Page5_FYbarArray;
        /// <summary>
        /// Moment of the forces at and after each row about that row's lower height, in moment
        /// units; entry 0 is the base moment.
        /// </summary>
        float[] Page5_MomentArray;
        /// <summary>
        /// Running accumulators for the shear and FYbar loops; each loop resets its accumulator to
        /// 0 when done, so a later call starts from zero.
        /// </summary>
        float shearValue;
        float fYbar;

        /// <summary>
        /// Computes all data first, then sets the report definition, passes every parameter in one
        /// SetParameters call and attaches the subreport handler; any exception is rethrown to the
        /// caller.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                #region getting report data
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Area has to be loaded before GetDesignWindForces, which indexes it by row.
                Area = objAreaCalculation.CalculateAreas();

                objDesignWindPressure = GetDesignWindPressure();
                // Besides returning the list, this call fills Page5_ShearArray and
                // Page5_MomentArray, which the baseShear and baseMoment parameters read below.
                objDesignWindForces = GetDesignWindForces();
                #endregion

                #region LocalReport - get and set reports
                // The resource name must match the embedded report, and the parameter names set
                // below must match the ones that report declares.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig622_F.Fig622_F.rdlc";

                WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
                Microsoft.Reporting.WinForms.ReportParameter rpCompanyName = new Microsoft.Reporting.WinForms.ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpProject = new Microsoft.Reporting.WinForms.ReportParameter("project", objJobInformation.Project.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpSubject = new Microsoft.Reporting.WinForms.ReportParameter("subject", objJobInformation.Subject.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpLocation = new Microsoft.Reporting.WinForms.ReportParameter("location", objJobInformation.Location.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpFile = new Microsoft.Reporting.WinForms.ReportParameter("file", objJobInformation.File.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpDate = new Microsoft.Reporting.WinForms.ReportParameter("date", objJobInformation.Date.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpEng = new Microsoft.Reporting.WinForms.ReportParameter("eng", objJobInformation.Engg.ToString());

                Fig622_F_Parameters objFig622_F_Parameters = new Fig622_F_Parameters();

                Microsoft.Reporting.WinForms.ReportParameter rpExposureCategory = new Microsoft.Reporting.WinForms.ReportParameter("expCategory", objFig622_F_Parameters.ExposureCategory.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpAlpha = new Microsoft.Reporting.WinForms.ReportParameter("alpha", objFig622_F_Parameters.Alpha.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpZg = new Microsoft.Reporting.WinForms.ReportParameter("zg", objFig622_F_Parameters.Zg.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpBasicWindSpeed = new Microsoft.Reporting.WinForms.ReportParameter("basicWindSpeed", objFig622_F_Parameters.BasicWindSpeed.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpCategory = new Microsoft.Reporting.WinForms.ReportParameter("category", objFig622_F_Parameters.Category.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpImportanceFactor = new Microsoft.Reporting.WinForms.ReportParameter("impFactor", objFig622_F_Parameters.ImportanceFactor.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpMeanRoofHeight = new Microsoft.Reporting.WinForms.ReportParameter("meanRoofHeight", objFig622_F_Parameters.MeanRoofHeight.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpAirDensity = new Microsoft.Reporting.WinForms.ReportParameter("airDensity", objFig622_F_Parameters.AirDensity.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpkd = new Microsoft.Reporting.WinForms.ReportParameter("constant", objFig622_F_Parameters.Constant.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpKh = new Microsoft.Reporting.WinForms.ReportParameter("kh", objFig622_F_Parameters.Kh.ToString());
                // Only Kd is formatted to two decimals here, so 1 shows as "1.00".
                Microsoft.Reporting.WinForms.ReportParameter rpKd = new Microsoft.Reporting.WinForms.ReportParameter("kd", objFig622_F_Parameters.Kd.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpQh = new Microsoft.Reporting.WinForms.ReportParameter("qh", objFig622_F_Parameters.qh.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpMeanSeaLevel = new Microsoft.Reporting.WinForms.ReportParameter("meanSeaLevel", objFig622_F_Parameters.MeanSeaLevel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpKzth = new Microsoft.Reporting.WinForms.ReportParameter("kzth", objFig622_F_Parameters.Kzth.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpTopography = new Microsoft.Reporting.WinForms.ReportParameter("topography", objFig622_F_Parameters.Topography.ToString());

                Microsoft.Reporting.WinForms.ReportParameter rpUnitLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitLabel", objFig622_F_Parameters.UnitLabel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpCategoryConstant = new Microsoft.Reporting.WinForms.ReportParameter("catConstant", objFig622_F_Parameters.CategoryConstant.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpEqualTo = new Microsoft.Reporting.WinForms.ReportParameter("equalTo", "=");
                Microsoft.Reporting.WinForms.ReportParameter rpForceLabel = new Microsoft.Reporting.WinForms.ReportParameter("forceLabel", objFig622_F_Parameters.ForceLabel.ToString());

                // Sum of all row areas, rounded by N0: areas 120.4 and 80.3 total 200.7 and show
                // as "201".
                Microsoft.Reporting.WinForms.ReportParameter rpTotalArea = new Microsoft.Reporting.WinForms.ReportParameter("totalArea", Area.Sum().ToString("N0"));
                // Index 0 holds the shear accumulated over every row, so it equals the total force
                // on all intervals.
                Microsoft.Reporting.WinForms.ReportParameter rpBaseShear = new Microsoft.Reporting.WinForms.ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter rpBaseMoment = new Microsoft.Reporting.WinForms.ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter rpMomentLabel = new Microsoft.Reporting.WinForms.ReportParameter("momentLabel", objFig622_F_Parameters.MomentLabel.ToString());

                #region topography
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                // Lengths get a fixed " ft" suffix, while other values carry the unit labels from
                // the parameters object.
                Microsoft.Reporting.WinForms.ReportParameter rpLh = new Microsoft.Reporting.WinForms.ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2")+" ft");
                Microsoft.Reporting.WinForms.ReportParameter rpH = new Microsoft.Reporting.WinForms.ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2")+" ft");
                Microsoft.Reporting.WinForms.ReportParameter rpH_Lh = new Microsoft.Reporting.WinForms.ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpK1 = new Microsoft.Reporting.WinForms.ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpX = new Microsoft.Reporting.WinForms.ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2")+" ft");
                Microsoft.Reporting.WinForms.ReportParameter rpX_Lh = new Microsoft.Reporting.WinForms.ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpK2Value = new Microsoft.Reporting.WinForms.ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpK2Label = new Microsoft.Reporting.WinForms.ReportParameter("k2Label", objAP_Topogarphy_SubReport.K2Label.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpZ_Lh = new Microsoft.Reporting.WinForms.ReportParameter("z_lh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
                // K3 changes from row to row, so the report gets fixed text here; the per-row K3
                // appears in the pressure table.
                Microsoft.Reporting.WinForms.ReportParameter rpK3_h = new Microsoft.Reporting.WinForms.ReportParameter("k3_h", "Varies with height z");
                #endregion
  
                Microsoft.Reporting.WinForms.ReportParameter rpHeading = new Microsoft.Reporting.WinForms.ReportParameter("heading", "K3");
                // These flags do not depend on any input; every run sends "Yes".
                Microsoft.Reporting.WinForms.ReportParameter rpHideK2Label = new Microsoft.Reporting.WinForms.ReportParameter("hideK2Label", "Yes");
                Microsoft.Reporting.WinForms.ReportParameter rpHideZLh = new Microsoft.Reporting.WinForms.ReportParameter("hideZLh", "Yes");

                #region GustFactor
                WindAnalysis.Report.GustFactor.GustFactor objGustFactor = new WindAnalysis.Report.GustFactor.GustFactor();
                Microsoft.Reporting.WinForms.ReportParameter rpZmin = new Microsoft.Reporting.WinForms.ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpE = new Microsoft.Reporting.WinForms.ReportParameter("e", objGustFactor.E.ToString("N3"));
                // The "t" parameter is filled from the GustFactor member l.
                Microsoft.Reporting.WinForms.ReportParameter rpT = new Microsoft.Reporting.WinForms.ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpC = new Microsoft.Reporting.WinForms.ReportParameter("c", objGustFactor.C.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpZ = new Microsoft.Reporting.WinForms.ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpLz1 = new Microsoft.Reporting.WinForms.ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpLz2 = new Microsoft.Reporting.WinForms.ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpQ = new Microsoft.Reporting.WinForms.ReportParameter("q", objGustFactor.Q.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpG = new Microsoft.Reporting.WinForms.ReportParameter("g", objGustFactor.G.ToString("N3"));
                // Width and depth use default, unrounded formatting with three spaces before the
                // unit.
                Microsoft.Reporting.WinForms.ReportParameter rpWidth = new Microsoft.Reporting.WinForms.ReportParameter("width", objGustFactor.Width.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter rpDepth = new Microsoft.Reporting.WinForms.ReportParameter("depth", objGustFactor.Depth.ToString() + "   ft");
                #endregion

                // Fixed formula text; it matches the product qz × G × cf that GetP computes for
                // every row.
                Microsoft.Reporting.WinForms.ReportParameter rpEquation = new Microsoft.Reporting.WinForms.ReportParameter("equation", "= qz.Gf.Cf");
                Microsoft.Reporting.WinForms.ReportParameter rpMemberShapeLabel = new Microsoft.Reporting.WinForms.ReportParameter("memberShapeLabel", objFig622_F_Parameters.MemberShapeLabel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpMemberShapeValue = new Microsoft.Reporting.WinForms.ReportParameter("memberShapeValue", objFig622_F_Parameters.MemberShapeValue.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpRatio = new Microsoft.Reporting.WinForms.ReportParameter("ratio", objFig622_F_Parameters.Ratio.ToString());

                // Every value needed from these objects has already been turned into a string, so
                // dropping the references leaves the parameters unchanged.
                objFig622_F_Parameters = null;
                objAP_Topogarphy_SubReport =null;
                objGustFactor = null;
                objJobInformation = null;


                #region rp's
                reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                rpExposureCategory,rpAlpha,rpZg,rpBasicWindSpeed,rpCategory,rpImportanceFactor,rpMeanRoofHeight,rpAirDensity,
                rpkd,rpKh,rpKd,rpQh,rpMeanSeaLevel,rpKzth,rpTopography,rpUnitLabel,
                
                rpLh,rpH,rpH_Lh,rpK1,rpX,rpX_Lh,rpK2Value,rpK2Label,rpZ_Lh,rpK3_h,
 
                rpCompanyName,rpProject,rpSubject,rpLocation,rpFile,rpDate,rpEng,rpEqualTo,
                rpCategoryConstant,rpForceLabel,rpHeading,rpHideK2Label,rpHideZLh,rpMomentLabel,rpTotalArea,
                rpBaseShear,rpBaseMoment,rpMemberShapeLabel,rpMemberShapeValue,rpRatio,
                
                rpZmin,rpE,rpT,rpC,rpZ,rpLz1,rpLz2,rpQ,rpG,rpWidth,rpDepth,

                rpEquation});
                #endregion

                // No subreport data is supplied at this point; the viewer raises this event while
                // processing a subreport, and the handler supplies the two lists then.
                reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Matches the subreport by its exact ReportPath; only Fig622_F_Page1 gets data sources,
        /// and any other path gets none from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig622_F_Page1":
                        // These two lists are handed to the Page1 subreport on every processing pass.
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWindPressure", this.objDesignWindPressure));
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWindForces", this.objDesignWindForces));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds one pressure-table row per height interval and evaluates every factor at the
        /// interval's upper height Hinterval[i, 1], so an interval printed as 15 - 20 uses z = 20;
        /// all values are stored as N2 strings.
        /// </summary>
        private List<Fig622_F_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                Fig622_F_Parameters objFig622_F_Parameters = new Fig622_F_Parameters();

                #region locals
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sHinterval = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Each row prints column 0 before column 1 in its label, and column 1 is the
                // height at which every factor is evaluated.
                float[,] Hinterval = objWindCalculation.HeightIntervalArray(meanRoofHeight, optHeights, sHinterval);

                List<Fig622_F_DesignWindPressure> objDesignWindPressure = new List<Fig622_F_DesignWindPressure>();

                float c22 = 0;
                float c23 = 0;
                float c24 = 0;
                float c25 = 0;
                float c26 = 0;
                float c27 = 0;
                float c29 = 0;
                float c30 = 0;

                int i = 0;
                #endregion

                // Index 0 lists rows from the last interval down to row 0, index 1 lists them from
                // row 0 up, and any other index leaves the list empty.
                switch (optOrders)
                {
                    //from-to
                    case 0:
                        #region
                        for (i = Hinterval.GetUpperBound(0); i >= 0; i--)//Entire Loop processing for each row of area calculations
                        {
                            // c22 and c24 are display values only; Getqz recomputes Kz and Kzt
                            // itself from the same height.
                            c22 = GetKz(Hinterval[i, 1]);
                            // This K3 is shown in the table but is not passed to qz; GetKzt
                            // computes its own height factor.
                            c23 = objAP_Topogarphy_SubReport.GetK3(Hinterval[i, 1]);
                            c24 = GetKzt(Hinterval[i, 1]);
                            c25 = objFig622_F_Parameters.Kd;
                            c26 = Getqz(Hinterval[i, 1]);
                            // The same ratio is repeated on every row.
                            c27 = Convert.ToSingle(objFig622_F_Parameters.Ratio);
                            // cf depends on qz, so it can change between rows when the member type
                            // index is not 0.
                            c29 = Getcf(c26);
                            c30 = GetP(c26, c29);

                            objDesignWindPressure.Add(new Fig622_F_DesignWindPressure(Hinterval[i, 0].ToString("N2") + "  -  " + Hinterval[i, 1].ToString("N2"),
                                c22.ToString("N2"), c23.ToString("N2"), c24.ToString("N2"), c25.ToString("N2"), c26.ToString("N2"), c27.ToString("N2"), c29.ToString("N2"), c30.ToString("N2")));
                        }
                        #endregion
                        break;
                    //to-from
                    case 1:
                        #region
                        for (i = 0; i <= Hinterval.GetUpperBound(0); i++)//Entire Loop processing for each row of area calculations
                        {
                            c22 = GetKz(Hinterval[i, 1]);
                            c23 = objAP_Topogarphy_SubReport.GetK3(Hinterval[i, 1]);
                            c24 = GetKzt(Hinterval[i, 1]);
                            c25 = objFig622_F_Parameters.Kd;
                            c26 = Getqz(Hinterval[i, 1]);
                            c27 = Convert.ToSingle(objFig622_F_Parameters.Ratio);
                            c29 = Getcf(c26);
                            c30 = GetP(c26, c29);

                            objDesignWindPressure.Add(new Fig622_F_DesignWindPressure(Hinterval[i, 0].ToString("N2") + "  -  " + Hinterval[i, 1].ToString("N2"),
                                c22.ToString("N2"), c23.ToString("N2"), c24.ToString("N2"), c25.ToString("N2"), c26.ToString("N2"), c27.ToString("N2"), c29.ToString("N2"), c30.ToString("N2")));
                        }
                        #endregion
                        break;
                }

                return objDesignWindPressure;
            }
            catch (Exception ex)
            {
                // On any failure the error is passed on instead of a partial list.
                throw ex;
            }
        }//from from GetDesignWindPressure
        /// <summary>
        /// Builds the force table and, as a side effect, the shear, FYbar and moment arrays; any
        /// exception makes the method return null instead of a list.
        /// </summary>
        private List<Fig622_F_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                #region locals
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sHinterval = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] Hinterval = objWindCalculation.HeightIntervalArray(meanRoofHeight, optHeights, sHinterval);

                Page5_ShearArray = Page5_GetDesignWindForcesShear(Hinterval);

                Page5_FYbarArray = Page5_GetFYbar(Hinterval);

                // This must follow the two lines above, because Page5_GetMoment reads both
                // Page5_FYbarArray and Page5_ShearArray.
                Page5_MomentArray = Page5_GetMoment(Hinterval);

                List<Fig622_F_DesignWindForces> objDesignWindForces = new List<Fig622_F_DesignWindForces>();

                int i = 0;
                float c22 = 0;
                float c29 = 0;
                float c30 = 0;
                #endregion

                switch (optOrders)
                {
                    //from-to
                    case 0:
                        #region
                        for (i = Hinterval.GetUpperBound(0); i >= 0; i--)//Entire Loop processing for each row of area calculations
                        {
                            c22 = Getqz(Hinterval[i, 1]);
                            c29 = Getcf(c22);
                            c30 = GetP(c22, c29);

                            // Area, force, shear and moment all use the same index i, so each row
                            // shows its own interval's values in either order.
                            objDesignWindForces.Add(new Fig622_F_DesignWindForces(Hinterval[i, 0].ToString("N2") + "  -  " + Hinterval[i, 1].ToString("N2"), Area[i].ToString("N2"), c30.ToString("N2"), GetDesignWindForcesForce(i, Hinterval[i, 1]).ToString("N0"),Page5_ShearArray[i].ToString("N0"),Page5_MomentArray[i].ToString("N0")));
                        }
                        #endregion
                        break;
                    //to-from
                    case 1:
                        #region
                        for (i = 0; i <= Hinterval.GetUpperBound(0); i++)//Entire Loop processing for each row of area calculations
                        {
                            c22 = Getqz(Hinterval[i, 1]);
                            c29 = Getcf(c22);
                            c30 = GetP(c22, c29);

                            objDesignWindForces.Add(new Fig622_F_DesignWindForces(Hinterval[i, 0].ToString("N2") + "  -  " + Hinterval[i, 1].ToString("N2"), Area[i].ToString("N2"), c30.ToString("N2"), GetDesignWindForcesForce(i, Hinterval[i, 1]).ToString("N0"), Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        #endregion
                        break;
                }

                return objDesignWindForces;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns 2.01 × (z / zg)^(2 / alpha), with z raised to 15 when lower. Example with zg 900
        /// and alpha 9.5: z = 10 is treated as 15, 15/900 = 0.01667 raised to 0.2105 gives 0.4223,
        /// and times 2.01 that is about 0.849. Every height from 0 to 15 therefore gives the same
        /// value. On an exception the method returns d1, which is still 0 if the failure came
        /// before it was set.
        /// </summary>
        private float GetKz(float C15)
        {
            double d1 = 0;
            try
            {
                float zg = GlobalData._GlobalReportAP.Zg;
                float alpha = GlobalData._GlobalReportAP.Alpha;
                d1 = 2.01 * Math.Pow(((C15 < 15 ? 15 : C15) / zg), (2 / alpha));
                return Convert.ToSingle(d1);
            }
            catch
            {
                return Convert.ToSingle(d1);
            }
        }
        /// <summary>
        /// Returns (1 + B·L·P)². B depends on hill type, exposure and H/Lh, L on the crest distance
        /// X, and P on Height. H, Lh and X are parsed from text boxes on each call, so non-numeric
        /// text throws FormatException to the caller. When the site is outside the applicable range
        /// the result is 1.
        /// </summary>
        private float GetKzt(float Height)
        {
            // Rows are keyed by the topography index; GetVLookupValue reads columns 2, 3 and 4 for
            // the B match value, the L divisor and the P decay factor.
            float[,] LookupArray = {{0,1.447f,1.5f,3},//G3
                                      {1,0.852f,4,2.5f},//G4
                                      {2,0.852f,1.5f,2.5f},//G5
                                      {3,1.0529f,1.5f,4},//G6                                   
                                      {4,0,0.25f,0}//G7                            
                                     };

            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text); //0010-030
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text); //0019-030  
            int i = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);//(0010-010)
            int exposureCategory = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            // For example, H = 60 and Lh = 200 give 0.3.
            float Ratio = H / Lh;
            bool b1 = Ratio < 0.2;
            bool  b4 = false;
            bool b5 = exposureCategory == 3 && H < 15;
            bool b6 = exposureCategory == 2 && H < 15;
            bool b7 = (exposureCategory == 0 || exposureCategory == 1) && H < 60;
            // Any true flag forces Kzt to 1: H/Lh below 0.2, exposure index 2 or 3 with H under
            // 15, or exposure index 0 or 1 with H under 60.
            bool isOutOfApplicableRange = b1 || b4 || b5 || b6 || b7;

            // Caps the ratio at 0.5, so 0.3 stays 0.3 and 0.8 becomes 0.5.
            float AA = Ratio > 0.5f ? 0.5f : Ratio;



            //D25
            #region D25
            float Lookup_D25_S1 = GlobalData._GlobalReport.Choose(i + 1, new float[] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float Lookup_D25_S2to4 = GlobalData._GlobalReport.Choose(i + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });
            float Lookup_D25_Excels_match = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(i), LookupArray, 2, 1);

            // One of four candidates is picked, keyed on exposureCategory + 1. The first is 0,
            // which yields Kzt exactly 1, and the others scale a hill-type value by AA.
            float B = GlobalData._GlobalReport.Choose(exposureCategory + 1, new float[] { 0, Lookup_D25_S1 * AA, Lookup_D25_Excels_match * AA, Lookup_D25_S2to4 * AA });
            #endregion

            //F25
            #region F25
            float K = Ratio > 0.5f ? H * 2 : Lh;
            #endregion

            //I25
            #region I25
            float X = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            // K is 2H when H/Lh exceeds 0.5 and Lh otherwise; X = 50 with K = 200 gives J = 0.25.
            float J = X / K;
            #endregion

            //L25
            #region L25
            float M = 1 - J / GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(i), LookupArray, 3, 1); //i:0-05
            // L is floored at 0 so distant points get no speed-up: with divisor 1.5 and J = 0.25,
            // L = 0.833, while J = 2 makes M negative and L becomes 0.
            float L = M < 0 ? 0 : M;
            #endregion

            //N25
            #region N25
            float O = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(i), LookupArray, 4, 1);
            #endregion

            //P25
            #region P25
            float Q = K;
            // P falls with height: O = 3, Height = 30 and K = 200 give e^(−0.45) ≈ 0.638.
            float P = Convert.ToSingle(Math.Exp(-O * Height / Q));
            #endregion

            // Continuing the example with B = 0.285: 1 + 0.285 × 0.833 × 0.638 ≈ 1.151, and
            // squared that is ≈ 1.326.
            float KztResult = isOutOfApplicableRange ? 1 : Convert.ToSingle(Math.Pow((1 + B * L * P), 2));
            return KztResult;

        }//from GetKzt           
        /// <summary>
        /// qz is Constant × Kz × Kzt × Kd × V² × I × UnitPressureValue at the given height; for
        /// example 0.00256 × 0.85 × 1 × 0.95 × 110² × 1 × 1 ≈ 25.01.
        /// </summary>
        private float Getqz(float Height)
        {
            float c43 = 0;
            try
            {
                // A new parameters object is created on each call only to read Kd.
                Fig622_F_Parameters objFig622_F_Parameters = new Fig622_F_Parameters();

                float C42 = GlobalData._GlobalReportAP.Constant;
                float C22 = GetKz(Height);
                float C24 = GetKzt(Height);
                float C25 = objFig622_F_Parameters.Kd;
                // The basic wind speed is squared, so 110 becomes 12100.
                float C36 = Convert.ToSingle(Math.Pow((GlobalData._GlobalReportAP.BasicWindSpeed), 2));
                float C37 = GlobalData._GlobalReportAP.ImportanceFactor;
                float C40 = GlobalData._GlobalReport.UnitPressureValue;

                c43 = C42 * C22 * C24 * C25 * C36 * C37 * C40;
                return c43;
            }
            catch (Exception ex)
            {
                // If any factor throws, the error is passed on to the caller.
                throw ex;
            }
        }// from Getqz (C43)
        /// <summary>
        /// Returns qz × G × cf, raised to MinPressure when smaller: qz 25.01, G 0.85 and cf 1.2
        /// give 25.51, and if MinPressure were 30 the result would be 30. G comes from a new
        /// GustFactor object on each call. On an exception the method returns p, which is 0 if the
        /// failure came before p was set.
        /// </summary>
        private float GetP(float qz, float cf)
        {
            float p = 0;
            try
            {
                WindAnalysis.Report.GustFactor.GustFactor objGustFactor = new WindAnalysis.Report.GustFactor.GustFactor();
                float G = objGustFactor.G;
                p = (qz * G * cf) < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : qz * G * cf;
                return p;
            }
            catch
            {
                return p;
            }
        }
        /// <summary>
        /// Picks the force coefficient from a four-row table, with the row set by the ratio band
        /// and the column set by member type and D·√qz; diameter and ratio are parsed from text on
        /// each call.
        /// </summary>
        private float Getcf(float qz)
        {
            float result = 0;
            try
            {
                #region cfLookuparray
                float[,] cfLookuparray = { {0.1f,2,1.2f,0.8f},
                                       {0.3f,1.8f,1.3f,0.9f},
                                       {0.7f,1.6f,1.5f,1.1f},
                                       {1,1.6f,1.5f,1.1f}
                                   };
                #endregion

                float D = Convert.ToSingle(GlobalData.F621_txtDiameter.Text);
                float txtRatio = Convert.ToSingle(GlobalData.F621_txttxtRatio.Text);
                // Ratio bands: below 0.1 uses row index 1, up to 0.3 uses 2, and up to 0.7 uses 3.
                // Above 0.7 row index 4 is used.
                int index = 0;
                if (txtRatio < 0.1f)
                {
                    index = 1;
                }
                else if (txtRatio <= 0.3f)
                {
                    index = 2;
                }
                else if (txtRatio <= 0.7f)
                {
                    index = 3;
                }
                else
                {
                    index = 4;
                }

                float currentCflessThan10 = GlobalData._GlobalReport.GetIndexValue(cfLookuparray, index, 2, 1);
                float currentCfgretherThan10 = GlobalData._GlobalReport.GetIndexValue(cfLookuparray, index, 3, 1);
                float currentCfGable = GlobalData._GlobalReport.GetIndexValue(cfLookuparray, index, 4, 1);

                // Member type index 0 always takes the first coefficient. Otherwise D·√qz decides:
                // D = 0.5 with qz = 25 gives 2.5, still ≤ 2.5, and takes the second coefficient,
                // while qz = 36 gives 3.0 and takes the third.
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) == 0)
                {
                    result = currentCflessThan10;
                }
                else if ((D * (Math.Pow(qz, .5))) <= 2.5)
                {
                    result = currentCfgretherThan10;
                }
                else
                {
                    result = currentCfGable;
                }
                return result;
            }
            catch
            {
                // If the inputs fail to parse as numbers, the error is passed on to the caller.
                throw;
            }
        }
        /// <summary>
        /// Sums forces from the last row toward row 0, so each entry is its own force plus every
        /// row after it. With forces 100, 200 and 300 on rows 0, 1 and 2 the entries are 600, 500
        /// and 300. The shearValue field carries the sum between iterations.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] resultArray;
                int uppedBound = HeightArray.GetUpperBound(0);
                resultArray = new float[uppedBound + 1];

                for (int i = uppedBound; i >= 0; i--)
                {
                    if (i == uppedBound)
                        resultArray[i] = shearValue = GetDesignWindForcesForce(i,HeightArray[i, 1]);
                    else
                        resultArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                }
                // Reset so that the next call does not start from this total.
                shearValue = 0;
                return resultArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same running sum as the shear, but each force is weighted by its interval's mid-height
        /// (lower + upper) / 2. For 100 on 0-15 and 200 on 15-30, row 1 is 200 × 22.5 = 4500 and
        /// row 0 adds 100 × 7.5 to give 5250.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] resultArray;

                int uppedBound = HeightArray.GetUpperBound(0);
                resultArray = new float[uppedBound + 1];

                for (int i = uppedBound; i >= 0; i--)
                {
                    if (i == uppedBound)
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        resultArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        resultArray[i] = fYbar;
                    }
                }
                // Reset so that the next call does not start from this total.
                fYbar = 0;
                return resultArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Moment of the forces at and after row i about that row's lower height, computed as
        /// FYbar[i] − Shear[i] × lower[i]. In the example above, row 1 gives 4500 − 200 × 15 =
        /// 1500, which equals 200 × 7.5, and row 0 gives 5250 − 300 × 0 = 5250. Both Page5 arrays
        /// must already be filled, and the result is also stored straight into Page5_MomentArray.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int uppedBound = HeightArray.GetUpperBound(0);
                Page5_MomentArray = new float[uppedBound + 1];

                for (int i = uppedBound; i >= 0; i--)
                {
                    // Dividing by UnitForceValue and multiplying by UnitMomentValue converts the
                    // force-times-height value to the moment unit.
                    Page5_MomentArray[i] = ((Page5_FYbarArray[i] - Page5_ShearArray[i] * HeightArray[i,0])/GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Force on one row is Area[index] × (p / UnitPressureValue) × UnitForceValue. An area of
        /// 20 with p = 25.51 and both unit values 1 gives 510.2. When p is not raised to the
        /// minimum, the division removes the UnitPressureValue factor that Getqz multiplied into
        /// qz.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                float designWindForcesArea = Area[index];
                // qz is computed twice for the same height, once for cf and once for p, and both
                // calls give the same value.
                float designWindForcesPressure = GetP(Getqz(Height), Getcf(Getqz(Height)));
                return designWindForcesArea * (designWindForcesPressure / GlobalData._GlobalReport.UnitPressureValue)*GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }//from class
}//from namespac
