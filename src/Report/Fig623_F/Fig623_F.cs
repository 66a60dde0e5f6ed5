/*
 * Builds the data for an embedded RDLC report of design wind pressures and forces over height
 * intervals, reading its inputs from shared GlobalData settings and the F622_grdFrcCoePrsTrusTow
 * grid. GetReportData fills Area first, then the pressure rows (one per grid row) and the force
 * rows (one per height interval). Only after that does it read base shear and moment, because
 * GetDesignWindForces fills the Page5 arrays those parameters index. Pressure comes from GetP:
 * velocity pressure from Getqz (built on GetKz and GetKzt) times the gust factor G times the
 * coefficient from Getcf, never below MinPressure. The two tables reach the report only through
 * the subreport event handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.GustFactor;
using System.Data;

namespace WindAnalysis.Report.Fig623_F
{
    /// <summary>
    /// Holds the computed lists and arrays in fields, so the handler registered on the viewer reads
    /// whatever the last GetReportData call produced on this instance.
    /// </summary>
    class Fig623_F : IReport
    {
        /// <summary>
        /// Replaced by a new WindCalculation in both Get methods before HeightIntervalArray is
        /// called, so no calculation state carries over between them.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();

        /// <summary>
        /// Filled by GetReportData and handed to the subreport as the "DesignWindPressure" data
        /// source.
        /// </summary>
        List<Fig623_F_DesignWindPressure> objDesignWindPressure;
        /// <summary>
        /// Filled by GetReportData and handed to the subreport as the "DesignWindForces" data
        /// source.
        /// </summary>
        List<Fig623_F_DesignWindForces> objDesignWindForces;
        /// <summary>
        /// One area per height interval, indexed like the rows of HeightArray;
        /// GetDesignWindForcesForce reads Area[index], so this must be set before any force is
        /// computed.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Cumulative shear per interval, summed from the top interval down, so index 0 holds the
        /// total that GetReportData reports as base shear.
        /// </summary>
        float[] Page5_ShearArray;
        /// <summary>
        /// Running sum of force times interval mid-height, accumulated the same way as the shear;
        /// Page5_GetMoment needs it.
        /// </summary>
        float[] Page5_FYbarArray;
        /// <summary>
        /// Moment per interval about the interval's lower height; index 0 becomes the base-moment
        /// parameter.
        /// </summary>
        float[] Page5_MomentArray;
        /// <summary>
        /// Running accumulator used only inside Page5_GetDesignWindForcesShear and reset to 0 when
        /// it finishes.
        /// </summary>
        float shearValue;
        /// <summary>
        /// Running accumulator used only inside Page5_GetFYbar and reset to 0 when it finishes.
        /// </summary>
        float fYbar;

        /// <summary>
        /// Computes both tables, loads the rdlc, sets every report parameter in one call, then
        /// registers the subreport handler; exceptions are rethrown to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Must run before GetDesignWindForces, whose force, shear and moment values all
                // multiply by Area[i].
                Area = objAreaCalculation.CalculateAreas();

                objDesignWindPressure = GetDesignWindPressure();
                // Also fills the Page5 shear, FYbar and moment arrays read further down for
                // baseShear and baseMoment.
                objDesignWindForces = GetDesignWindForces();

                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig623_F.Fig623_F.rdlc";

                JobInformation.JobInformation objJobInfo = new JobInformation.JobInformation();

                // Each parameter name must match one declared in the rdlc, since
                // LocalReport.SetParameters rejects undeclared names.
                ReportParameter paramterJobInfoCompanyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter paramterJobInfoProject = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter paramterJobInfoSubject = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter paramterJobInfoLocation = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter paramterJobInfoFile = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter paramterJobInfoDate = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter paramterJobInfoEng = new ReportParameter("eng", objJobInfo.Engg.ToString());

                Fig623_F_Parameters objAPParameter = new Fig623_F_Parameters();
                ReportParameter paramterExpCat = new ReportParameter("expCategory", objAPParameter.ExposureCategory.ToString());
                ReportParameter paramterAlpha = new ReportParameter("alpha", objAPParameter.Alpha.ToString());
                ReportParameter paramterZg = new ReportParameter("zg", objAPParameter.Zg.ToString());
                ReportParameter paramterBasicWindSpeed = new ReportParameter("basicWindSpeed", objAPParameter.BasicWindSpeed.ToString());
                ReportParameter paramterWindCategory = new ReportParameter("category", objAPParameter.Category.ToString());
                ReportParameter paramterImportanceFactor = new ReportParameter("impFactor", objAPParameter.ImportanceFactor.ToString());
                ReportParameter paramterMeanRoofHeight = new ReportParameter("meanRoofHeight", objAPParameter.MeanRoofHeight.ToString());
                ReportParameter paramterAirDensity = new ReportParameter("airDensity", objAPParameter.AirDensity.ToString());
                ReportParameter paramterKd = new ReportParameter("constant", objAPParameter.Constant.ToString());
                ReportParameter paramterKh = new ReportParameter("kh", objAPParameter.Kh.ToString());
                // The "kd" parameter takes Kd formatted to two decimals; "constant" carries the
                // Constant value separately.
                ReportParameter paramterKz = new ReportParameter("kd", objAPParameter.Kd.ToString("N2"));
                ReportParameter paramterqh = new ReportParameter("qh", objAPParameter.qh.ToString());
                ReportParameter paramterMSL = new ReportParameter("meanSeaLevel", objAPParameter.MeanSeaLevel.ToString());
                ReportParameter paramterKzth = new ReportParameter("kzth", objAPParameter.Kzth.ToString());
                ReportParameter paramterTopography = new ReportParameter("topography", objAPParameter.Topography.ToString());
                ReportParameter paramterUnitLabel = new ReportParameter("unitLabel", objAPParameter.UnitLabel.ToString());
                ReportParameter paramterCCons = new ReportParameter("catConstant", objAPParameter.CategoryConstant.ToString());
                ReportParameter paramterEquatTo = new ReportParameter("equalTo", "=");
                ReportParameter paramterForceLabel = new ReportParameter("forceLabel", objAPParameter.ForceLabel.ToString());
                ReportParameter paramterCrossSection = new ReportParameter("crossSection", objAPParameter.CrossSection.ToString());
                ReportParameter paramterFactor1 = new ReportParameter("factor1", objAPParameter.Factor1.ToString());
                ReportParameter paramterWindDir = new ReportParameter("windDirection", objAPParameter.WindDirection.ToString());
                ReportParameter paramterFactor2 = new ReportParameter("factor2", objAPParameter.Factor2.ToString());
                ReportParameter paramterMemberType = new ReportParameter("memberType", objAPParameter.MemberType.ToString());
                ReportParameter paramterFactor3 = new ReportParameter("factor3", objAPParameter.Factor3.ToString());
                ReportParameter paramterMomentLabel = new ReportParameter("momentLabel", objAPParameter.MomentLabel.ToString());
                // Total of all interval areas, formatted with no decimals.
                ReportParameter paramterTotalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0"));
                // Index 0 is the end where shear has accumulated every interval's force; at least
                // one height interval is needed or this index fails.
                ReportParameter paramterBaseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter paramterBaseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                ReportParameter paramterEquation = new ReportParameter("equation", "= qz.Gf.Cf");

                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                // Topography values are sent as text with a unit suffix appended, so the report
                // receives formatted strings, not numbers.
                ReportParameter paramter_lh = new ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter paramter_h = new ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter paramter_h_lh = new ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter paramter_k1 = new ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter paramter_x = new ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter paramter_x_lh = new ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter paramter_k2 = new ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter paramter_k2Label = new ReportParameter("k2Label", objAP_Topogarphy_SubReport.K2Label.ToString());
                ReportParameter paramter_z_lh = new ReportParameter("z_lh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
                // Fixed text and Yes flags rather than computed values; the K3 cell shows a note
                // because K3 is evaluated per row in the pressure table.
                ReportParameter paramter_k3 = new ReportParameter("k3_h", "Varies with height z");
                ReportParameter ParamterheadingK3 = new ReportParameter("heading", "K3");
                ReportParameter paramterHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter paramterHideZLh = new ReportParameter("hideZLh", "Yes");

                GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();

                // Gust-factor inputs with fixed precisions (N1, N2 or N3) and " ft" appended where
                // the value is a length.
                ReportParameter paramterZmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter paramterE = new ReportParameter("e", objGustFactor.E.ToString("N3"));
                ReportParameter paramterT = new ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                ReportParameter paramterC = new ReportParameter("c", objGustFactor.C.ToString("N3"));
                ReportParameter paramterZ = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                ReportParameter paramterLz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                ReportParameter paramterLz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter paramterQ = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                ReportParameter paramterG = new ReportParameter("g", objGustFactor.G.ToString("N3"));
                ReportParameter paramterWidth = new ReportParameter("width", objGustFactor.Width.ToString() + "   ft");
                ReportParameter paramterDepth = new ReportParameter("depth", objGustFactor.Depth.ToString() + "   ft");
                // The parameter values are already strings, so dropping these references loses
                // nothing the parameters need.
                objAP_Topogarphy_SubReport = null;
                objAPParameter = null;
                objJobInfo = null;
                objGustFactor = null;

                // Sets every parameter in a single call, so one unknown name makes the whole call
                // fail.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                    paramterExpCat, paramterAlpha, paramterZg, paramterBasicWindSpeed, paramterWindCategory,
                    paramterImportanceFactor, paramterMeanRoofHeight, paramterAirDensity, paramterKd, paramterKh, paramterKz, paramterqh, paramterMSL, paramterKzth,
                    paramterTopography, paramterUnitLabel, paramter_lh, paramter_h, paramter_h_lh, paramter_k1, paramter_x, paramter_x_lh, paramter_k2, paramter_k2Label, paramter_z_lh, paramter_k3,
                    paramterJobInfoCompanyName, paramterJobInfoProject, paramterJobInfoSubject, paramterJobInfoLocation, paramterJobInfoFile, paramterJobInfoDate, paramterJobInfoEng,
                    paramterEquatTo, paramterCCons, paramterForceLabel, ParamterheadingK3, paramterHideK2Label, paramterHideZLh, paramterCrossSection, paramterMomentLabel, paramterTotalArea, paramterBaseShear, paramterBaseMoment,
                    paramterFactor1, paramterWindDir, paramterFactor2, paramterMemberType, paramterFactor3, paramterZmin, paramterE, paramterT, paramterC, paramterZ, paramterLz1, paramterLz2, paramterQ, paramterG, paramterWidth, paramterDepth,
                    paramterEquation });

                // The handler is what supplies the two lists; without it the subreport would get
                // no data sources.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Called by the report engine for each subreport instance; it matches on ReportPath and
        /// adds data sources from the fields.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Any path other than "Fig623_F_Page1" gets no data sources added here.
                switch (e.ReportPath)
                {
                    case "Fig623_F_Page1":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));
                        // The fields keep their lists until GetReportData rebuilds them, so the
                        // subreport can be processed again.
                        break;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Builds one pressure row per grid row, in grid order, whatever the order option is;
        /// exceptions are rethrown unchanged.
        /// </summary>
        private List<Fig623_F_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {

                // The topography object supplies K3 for each row; the parameters object supplies
                // Kd.
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                Fig623_F_Parameters objAPParameters = new Fig623_F_Parameters();

                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserDefinedGrid = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(meanRoofHeight, optHeights, UserDefinedGrid);

                List<Fig623_F_DesignWindPressure> lst_Fig623FDesignWindPressure = new List<Fig623_F_DesignWindPressure>();

                float k3 = 0.0f;
                float kz = 0.0f;
                float kzt = 0.0f;
                float kd = 0.0f;
                float qz = 0.0f;
                float cf = 0.0f;
                float p = 0.0f;
                float Gf = 0.0f;

                // Each grid row gives a from height (column 0), a to height (column 1) and the
                // coefficient input in column 2.
                DataView dv_Fig623_Parameters = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                for (int tempIndex = 0; tempIndex < dv_Fig623_Parameters.Table.Rows.Count; tempIndex++)
                {
                    // Convert.ToSingle throws on a cell that is not numeric, and the catch below
                    // rethrows it.
                    float componentFrom = Convert.ToSingle(dv_Fig623_Parameters.Table.Rows[tempIndex][0]);
                    float componentTo = Convert.ToSingle(dv_Fig623_Parameters.Table.Rows[tempIndex][1]);
                    // An empty cell in column 2 falls back to 0.23 in this table.
                    // GetDesignWindForcesForce uses the same value for an empty cell.
                    float I15 = Convert.ToSingle(Convert.ToString(dv_Fig623_Parameters.Table.Rows[tempIndex][2]) == string.Empty ? 0.23f : dv_Fig623_Parameters.Table.Rows[tempIndex][2]);

                    // Every factor is evaluated at the upper height of the row's range.
                    kz = GetKz(componentTo);
                    k3 = objAP_Topogarphy_SubReport.GetK3(componentTo);
                    kzt = GetKzt(componentTo);
                    kd = objAPParameters.Kd;
                    qz = Getqz(componentTo);
                    // The Gf column shows the grid's column-2 value, which is also the input to
                    // Getcf; GetP multiplies by the gust factor G it reads itself.
                    Gf = I15;
                    cf = Getcf(Gf);
                    p = GetP(componentTo, Gf);

                    // The range shows as "from  -  to" and every value is formatted to two
                    // decimals.
                    lst_Fig623FDesignWindPressure.Add(new Fig623_F_DesignWindPressure(
                                componentFrom.ToString("N2") + "  -  " + componentTo.ToString("N2"),
                                kz.ToString("N2"),
                                k3.ToString("N2"),
                                kzt.ToString("N2"),
                                kd.ToString("N2"),
                                qz.ToString("N2"),
                                Gf.ToString("N2"),
                                cf.ToString("N2"),
                                p.ToString("N2")
                                ));
                }
                return lst_Fig623FDesignWindPressure;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one force row per height interval, ordered by the Intervals order option, and
        /// fills the three Page5 arrays as a side effect.
        /// </summary>
        private List<Fig623_F_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserDefinedGrid = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, optHeights, UserDefinedGrid);

                // Order matters: Page5_GetMoment reads the shear and FYbar fields set on these
                // first two lines.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);
                Page5_FYbarArray = Page5_GetFYbar(HeightArray);
                Page5_MomentArray = Page5_GetMoment(HeightArray);

                List<Fig623_F_DesignWindForces> lst_Fig623_F_DesignWindForces = new List<Fig623_F_DesignWindForces>();

                int arr_Length = 0;
                int tempIndex = 0;
                float I15 = 0.0f;
                DataView dv_Fig623_Parameters = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                // Index 0 lists the top interval first and index 1 lists the bottom first; any
                // other value returns an empty list.
                switch (optOrders)
                {
                    case 0:  //From top to bottom
                        // GetUpperBound(0) is the last interval's index, so a three-interval array
                        // gives 2 and rows are emitted for i = 2, 1, 0.
                        arr_Length = HeightArray.GetUpperBound(0);
                        for (int i = arr_Length; i >= 0; i--)
                        {
                            // The grid row is mirrored against the height index. With 3 rows, i =
                            // 2 reads row 0 and i = 0 reads row 2, the same mapping
                            // GetDesignWindForcesForce uses.
                            tempIndex = dv_Fig623_Parameters.Table.Rows.Count - 1 - i;
                            // With this mapping the grid needs at least as many rows as there are
                            // intervals; otherwise tempIndex goes negative and the row access
                            // throws.
                            I15 = Convert.ToSingle(Convert.ToString(dv_Fig623_Parameters.Table.Rows[tempIndex][2]) == string.Empty ? 0.23f : dv_Fig623_Parameters.Table.Rows[tempIndex][2]);

                            lst_Fig623_F_DesignWindForces.Add(new Fig623_F_DesignWindForces(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                    Area[i].ToString("N2"),
                                    GetP(HeightArray[i, 1], I15).ToString("N2"),
                                    GetDesignWindForcesForce(i, HeightArray[i, 1]).ToString("N0"),
                                    Page5_ShearArray[i].ToString("N0"),
                                    Page5_MomentArray[i].ToString("N0")
                                    ));
                        }
                        break;
                    case 1: //From bottom to top
                        // Bottom-to-top order reads grid row i directly, matching
                        // GetDesignWindForcesForce when the order option is not 0.
                        for (int i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            I15 = Convert.ToSingle(Convert.ToString(dv_Fig623_Parameters.Table.Rows[i][2]) == string.Empty ? 0.23f : dv_Fig623_Parameters.Table.Rows[i][2]);

                            lst_Fig623_F_DesignWindForces.Add(new Fig623_F_DesignWindForces(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N2"),
                                GetP(HeightArray[i, 1], I15).ToString("N2"),
                                GetDesignWindForcesForce(i, HeightArray[i, 1]).ToString("N0"),
                                Page5_ShearArray[i].ToString("N0"),
                                Page5_MomentArray[i].ToString("N0")
                                ));
                        }
                        break;
                }

                return lst_Fig623_F_DesignWindForces;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns 2.01 times (height / Zg) raised to 2 / Alpha, with heights below 15 raised to
        /// 15; any exception yields 0.
        /// </summary>
        private float GetKz(float C15)
        {
            double kz = 0;
            try
            {
                float zg = GlobalData._GlobalReportAP.Zg;
                float alpha = GlobalData._GlobalReportAP.Alpha;
                // Example: height 10 is treated as 15; with Zg 900 and Alpha 9.5, (15/900)^0.2105
                // ≈ 0.422, giving kz ≈ 0.85.
                kz = 2.01 * Math.Pow(((C15 < 15 ? 15 : C15) / zg), (2 / alpha));

                return Convert.ToSingle(kz);
            }
            catch
            {
                return Convert.ToSingle(kz);
            }
        }

        /// <summary>
        /// Returns the topographic factor (1 + K1·K2·decay)², or 1 when topography does not apply;
        /// it has no try/catch, so text that is not numeric throws to the caller.
        /// </summary>
        private float GetKzt(float Height)
        {
            // One row per hill or escarpment type index; GetVLookupValue reads columns 2, 3 and 4
            // of the row matching the type index.
            float[,] arrKZT = new float[,] { 
                                { 0f, 1.447f, 1.5f, 3f  },         
                                { 1f, 0.852f, 4f,   2.5f},
                                { 2f, 0.852f, 1.5f, 2.5f},
                                { 3f, 1.0529f, 1.5f, 4f },
                                { 4f, 0f, 0.25f , 0f    }};

            // Read straight from the text boxes on each call, so every row of both tables
            // re-parses them.
            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int optHillEscarpmentType = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int optExposureCategory = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            // With Lh of zero, float division gives infinity or NaN instead of throwing.
            float HbyLh = H / Lh;

            // Any one of these makes Kzt exactly 1: ratio below 0.2, or H under 15 for exposure
            // index 2 or 3, or under 60 for index 0 or 1.
            bool BoolHbyLh02 = (HbyLh < 0.2);
            bool BoolHbyLh = false;
            bool BoolExposureCatCampHeigLessThan15 = (optExposureCategory == 3 && H < 15);
            bool BoolExposureCatNLessThan15 = (optExposureCategory == 2 && H < 15);
            bool BoolExposureCatCandDLessThan60 = ((optExposureCategory == 1 || optExposureCategory == 0) && H < 60);

            bool BoolNoApplyTopology = false;
            if (BoolHbyLh02 || BoolHbyLh || BoolExposureCatCampHeigLessThan15 || BoolExposureCatNLessThan15 || BoolExposureCatCandDLessThan60)
            {
                BoolNoApplyTopology = true;
            }

            // The ratio used for K1 is capped at 0.5, so a ratio of 0.8 contributes 0.5.
            float HbyLhDash05 = (HbyLh > 0.5) ? 0.5f : HbyLh;

            float _K1 = GlobalData._GlobalReport.Choose((optHillEscarpmentType + 1), 1.3f, 0.75f, 0.75f, 0.95f, 0.0f);
            float _K11 = GlobalData._GlobalReport.Choose((optHillEscarpmentType + 1), 1.55f, 0.95f, 0.95f, 1.15f, 0.0f);
            float _K2 = GlobalData._GlobalReport.GetVLookupValue(optHillEscarpmentType, arrKZT, 2, 1);

            // The selector is the exposure-category index plus one; its first choice gives K1 = 0.
            float K1 = GlobalData._GlobalReport.Choose(optExposureCategory + 1, 0.0f, _K1 * HbyLhDash05, _K2 * HbyLhDash05, _K11 * HbyLhDash05);

            // For steep terrain (ratio above 0.5) the length scale becomes 2H instead of Lh, and
            // it drives both X/L and the decay.
            float L = HbyLh > 0.5 ? H * 2 : Lh;

            float X = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);

            float fe = X / L;

            float _K3 = 1 - (fe / GlobalData._GlobalReport.GetVLookupValue(optHillEscarpmentType, arrKZT, 3, 1));
            // Negative values clamp to 0, so at or beyond the looked-up distance limit K2 is 0 and
            // Kzt falls back to 1.
            float K2 = _K3 < 0 ? 0 : _K3;

            float y = GlobalData._GlobalReport.GetVLookupValue(optHillEscarpmentType, arrKZT, 4, 1);
            float u = L;

            // Decays with height: exp(-y·Height/L), equal to 1 at height 0.
            float og = Convert.ToSingle(Math.Exp(-y * Height / u));

            // Example: K1 0.5, K2 0.6 and decay 0.8 give (1 + 0.24)² ≈ 1.538.
            float Kzt = BoolNoApplyTopology ? 1 : Convert.ToSingle(Math.Pow(1 + K1 * K2 * og, 2));

            return Kzt;
        }

        /// <summary>
        /// Velocity pressure at a height as the product of constant, Kz, Kzt, Kd, squared wind
        /// speed, importance factor and unit pressure value; any exception yields 0.
        /// </summary>
        private float Getqz(float Height)
        {
            float qz = 0;
            try
            {
                Fig623_F_Parameters objAPPARAMETERS = new Fig623_F_Parameters();

                float constant = GlobalData._GlobalReportAP.Constant;
                float Kz = GetKz(Height);
                float Kzt = GetKzt(Height);
                float Kd = objAPPARAMETERS.Kd;
                // V already holds the squared speed, so a basic wind speed of 100 gives 10000.
                float V = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float I = GlobalData._GlobalReportAP.ImportanceFactor;
                float UnitPressureValue = GlobalData._GlobalReport.UnitPressureValue;

                // Example: constant 0.001, Kz 1, Kzt 1, Kd 0.85, V 10000, I 1 and unit value 1
                // give 8.5.
                qz = constant * Kz * Kzt * Kd * V * I * UnitPressureValue;

                return qz;
            }
            catch
            {
                return qz;
            }
        }

        /// <summary>
        /// Design pressure qz·G·cf, never below MinPressure; I15 feeds only Getcf, and any
        /// exception yields 0.
        /// </summary>
        private float GetP(float Height, float I15)
        {
            float P = 0;
            try
            {
                GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();

                float Gf = objGustFactor.G;
                float cf = Getcf(I15);
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                // Getqz runs twice here, so its whole chain, including the text-box parsing in
                // GetKzt, repeats for each call.
                P = Getqz(Height) * Gf * cf < MinPressure ? MinPressure : Getqz(Height) * Gf * cf;

                return P;
            }
            catch
            {
                return P;
            }
        }

        /// <summary>
        /// Force coefficient as a product of three terms chosen by the tower cross-section, member
        /// shape and wind direction options, all read as 1-based indices; any exception yields 0.
        /// </summary>
        private float Getcf(float I15)
        {
            float value = 0;
            try
            {
                int optTowerCross = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optTowerCross);
                int optMemberShape = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optMemberShape);
                int optWindDirection = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optWindDirection);

                // Example: I15 0.23 with cross-section index 1 gives 4·0.0529 − 1.357 + 4 ≈ 2.855.
                double squareMembers = optTowerCross == 1 ? 4 * Math.Pow(I15, 2) - 5.9 * I15 + 4 : 3.4 * Math.Pow(I15, 2) - 4.7 * I15 + 3.4;
                // Member shape 1 keeps the factor at 1; otherwise 0.51·I15² + 0.57, capped at 1
                // (about 0.597 for 0.23).
                double RA = optMemberShape == 1 ? 1 : Math.Min(1, 0.51 * Math.Pow(I15, 2) + 0.57);
                // Only cross-section index 1 with a wind direction other than 1 raises this above
                // 1, up to 1.2 (1.1725 for 0.23, making the example product ≈ 2.00).
                double triAngleMembers = optTowerCross == 1 ? (optWindDirection == 1 ? 1 : Math.Min(1.2, 1 + I15 * 0.75)) : 1;

                return value = Convert.ToSingle(squareMembers * RA * triAngleMembers);
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Cumulative shear: each entry is the sum of interval forces from that index up to the top
        /// one.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] arr_DesignWindForcesShear;
                int arr_Length = HeightArray.GetUpperBound(0);
                arr_DesignWindForcesShear = new float[arr_Length + 1];

                // Example: forces 10, 20 and 30 at indices 0, 1 and 2 give 30, 50 and 60 at
                // indices 2, 1 and 0.
                for (int i = arr_Length; i >= 0; i--)
                {
                    if (i == arr_Length)
                        shearValue = arr_DesignWindForcesShear[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    else
                        shearValue = arr_DesignWindForcesShear[i] = (GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue);
                }
                // Reset so a later pass starts its running sum from zero.
                shearValue = 0;
                return arr_DesignWindForcesShear;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Cumulative sum of force times interval mid-height, from the top interval down;
        /// Page5_GetMoment subtracts shear times height from it.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] arr_Page5_FYbarArray;

                int arr_Length = HeightArray.GetUpperBound(0);
                arr_Page5_FYbarArray = new float[arr_Length + 1];

                for (int i = arr_Length; i >= 0; i--)
                {
                    if (i == arr_Length)
                    {
                        // Example: a force of 20 on interval 10 to 20 contributes 20·15 = 300.
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        arr_Page5_FYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = (GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar);
                        arr_Page5_FYbarArray[i] = fYbar;
                    }
                }
                fYbar = 0;
                return arr_Page5_FYbarArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Moment about each interval's lower height, converted from force units to moment units;
        /// it writes the field directly and returns it.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int arr_Length = HeightArray.GetUpperBound(0);

                Page5_MomentArray = new float[arr_Length + 1];

                for (int i = arr_Length; i >= 0; i--)
                {
                    // FYbar minus shear times lower height sums each force times its lever arm.
                    // Example: forces 10 on 0–10 and 20 on 10–20 give 300 − 200 = 100 at index 1
                    // and 350 − 0 = 350 at index 0, before unit scaling.
                    Page5_MomentArray[i] = ((Page5_FYbarArray[i] - (Page5_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page5_MomentArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Force on one interval as area times pressure, converted from pressure units to force
        /// units; the grid row is picked with the same mirroring as the table loops.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                DataView dv_Fig623_Parameters = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                int optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                int j = 0;
                // Order option 0 mirrors the grid row, so with 3 rows, index 0 reads row 2.
                if (optOrders == 0)
                {
                    j = (dv_Fig623_Parameters.Table.Rows.Count - 1) - index;
                }
                else
                {
                    j = index;
                }

                // An empty column-2 cell falls back to 0.23 here, the same value used in the
                // pressure table.
                float Gf = Convert.ToSingle(Convert.ToString(dv_Fig623_Parameters.Table.Rows[j][2]) == string.Empty ? 0.23f : dv_Fig623_Parameters.Table.Rows[j][2]);
                float SArea = Area[index];
                float Presure = GetP(Height, Gf);
                // Example: area 50, pressure 30 and both unit values 1 give a force of 1500.
                return SArea * (Presure / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
