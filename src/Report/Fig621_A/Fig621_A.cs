/*
 * Builds a local RDLC wind report whose tables come from the rows of a grid's data view, each row
 * giving a height range and an optional diameter. GetReportData picks the embedded report,
 * computes the interval areas and fills the pressure and force lists. Filling the force list also
 * fills the shear, first-moment and moment arrays that the baseShear and baseMoment parameters
 * read. It then sets every report parameter and hooks a handler that gives both lists to the
 * "Fig621_A_Page1" subreport. Per-height values come from a chain: GetKz and GetKzt feed Getqz,
 * Getcf supplies the coefficient, GetP combines them, and GetDesignWindForcesForce turns pressure
 * into force.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.Report.Helper;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig621_A
{
    /// <summary>
    /// Report provider for this figure; GetReportData must run before rendering so that the
    /// instance lists exist when the subreport handler reads them.
    /// </summary>
    class Fig621_A : IReport
    {
        /// <summary>
        /// Kept on the instance because the subreport handler reads this list later, when the
        /// viewer processes the subreport.
        /// </summary>
        private List<Fig621_A_DesignWindPressure> objDesignWindPressure = new List<Fig621_A_DesignWindPressure>();
        /// <summary>
        /// Filled by GetDesignWindForces and handed to the same subreport as the pressure list.
        /// </summary>
        private List<Fig621_A_DesignWindForces> objDesignWindForces = new List<Fig621_A_DesignWindForces>();
        /// <summary>
        /// Replaced with a new instance each time a height interval array is built.
        /// </summary>
        private WindCalculation objWindCalculation = new WindCalculation();

        /// <summary>
        /// Area is indexed by interval index and is read by GetDesignWindForcesForce. The Page5
        /// arrays hold one entry per interval, and entry 0 carries the totals accumulated over
        /// every interval above it.
        /// </summary>
        private float[] Area, Page5_ShearArray, Page5_FYbarArray, Page5_MomentArray;
        /// <summary>
        /// Running totals carried between loop iterations in the shear and first-moment methods;
        /// each method resets its total to 0 when done so the next call starts from zero.
        /// </summary>
        private float shearValue = 0, fYbar = 0;

        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The string must match the manifest name of the embedded .rdlc, or the viewer
                // cannot load the report.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig621_A.Fig621_A.rdlc";

                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Must come before GetDesignWindForces, because the force calculation reads
                // Area[index] for each interval.
                Area = objAreaCalculation.CalculateAreas();

                objDesignWindPressure = GetDesignWindPressure();
                // Also fills Page5_ShearArray, Page5_FYbarArray and Page5_MomentArray, so it must
                // run before the baseShear and baseMoment parameters read index 0.
                objDesignWindForces = GetDesignWindForces();
                Report.JobInformation.JobInformation objGetJobInformation = new Report.JobInformation.JobInformation();

                ReportParameter companyName = new ReportParameter("companyName", objGetJobInformation.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objGetJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objGetJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objGetJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objGetJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objGetJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objGetJobInformation.Engg.ToString());

                Fig621_A_Parameters objProperty = new Fig621_A_Parameters();
                ReportParameter expCategory = new ReportParameter("expCategory", objProperty.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", objProperty.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", objProperty.Zg.ToString());
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objProperty.BasicWindSpeed.ToString());
                ReportParameter category = new ReportParameter("category", objProperty.Category.ToString());
                ReportParameter impFactor = new ReportParameter("impFactor", objProperty.ImportanceFactor.ToString());
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objProperty.MeanRoofHeight.ToString());
                ReportParameter airDensity = new ReportParameter("airDensity", objProperty.AirDensity.ToString());
                ReportParameter constant = new ReportParameter("constant", objProperty.Constant.ToString());
                ReportParameter kh = new ReportParameter("kh", objProperty.Kh.ToString());
                // The variable is named kz but it carries the "kd" parameter, formatted with two
                // decimals.
                ReportParameter kz = new ReportParameter("kd", objProperty.Kd.ToString("N2"));

                ReportParameter qh = new ReportParameter("qh", objProperty.qh.ToString());
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objProperty.MeanSeaLevel.ToString());
                ReportParameter kzth = new ReportParameter("kzth", objProperty.Kzth.ToString());
                ReportParameter topography = new ReportParameter("topography", objProperty.Topography.ToString());
                ReportParameter unitLabel = new ReportParameter("unitLabel", objProperty.UnitLabel.ToString());

                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopo = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                // The " ft" suffix is appended as literal text whatever unit label is in use.
                ReportParameter lh = new ReportParameter("lh", objTopo.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", objTopo.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", objTopo.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", objTopo.K1.ToString("N2"));

                ReportParameter x = new ReportParameter("x", objTopo.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", objTopo.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", objTopo.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", objTopo.K2Label.ToString());

                ReportParameter z_lh = new ReportParameter("z_lh", objTopo.Z_Lh.ToString("N2"));
                // Fixed text, since K3 is computed per height and shown row by row in the pressure
                // table instead.
                ReportParameter k3_h = new ReportParameter("k3_h", "Varies with height z");
                objTopo = null;

                ReportParameter catConstant = new ReportParameter("catConstant", objProperty.CategoryConstant.ToString());
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter equation = new ReportParameter("equation", "= qz.G.Cf");
                ReportParameter horizontalDimension = new ReportParameter("horizontalDimension", objProperty.HorizontalDimension.ToString("N2") + " ft");
                ReportParameter heightToTop = new ReportParameter("heightToTop", objProperty.HeightToTop.ToString("N2") + " ft");
                ReportParameter verticalDimension = new ReportParameter("verticalDimension", objProperty.VerticalDimension.ToString("N2") + " ft");
                ReportParameter ratioOfSolidArea = new ReportParameter("ratioOfSolidArea", objProperty.RatioOfSolidArea.ToString("N2"));
                ReportParameter horizontalDimensionReturnCorner = new ReportParameter("horizontalDimensionReturnCorner", objProperty.HorizontalDimensionReturnCorner.ToString("N2") + " ft");
                ReportParameter aspectRatio = new ReportParameter("aspectRatio", objProperty.AspectRatio.ToString("N2"));
                ReportParameter clearanceRatio = new ReportParameter("clearanceRatio", objProperty.ClearanceRatio.ToString("N2"));
                ReportParameter depthRatio = new ReportParameter("depthRatio", objProperty.DepthRatio.ToString("N2"));
                ReportParameter forceLabel = new ReportParameter("forceLabel", objProperty.ForceLabel.ToString());
                ReportParameter crossSection = new ReportParameter("crossSection", objProperty.CrossSection.ToString());
                ReportParameter momentLabel = new ReportParameter("momentLabel", objProperty.MomentLabel.ToString());

                // These three are passed as literal strings that the report template reads.
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");

                // N0 formats the summed area with group separators and no decimals.
                ReportParameter totalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0"));
                // Index 0 is the lowest interval, and its shear already includes the forces of
                // every interval above it, so it is the base value.
                ReportParameter baseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter baseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                ReportParameter multFactorLabel = new ReportParameter("multFactorLabel", objProperty.MultFactorLabel.ToString());
                objProperty = null;
                objGetJobInformation = null;

                // Every name passed here must be declared as a parameter in the .rdlc, or
                // SetParameters throws.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { 
                    expCategory, alpha, zg, basicWindSpeed, category, impFactor, meanRoofHeight, airDensity, constant, kh, kz, qh, meanSeaLevel, kzth, topography, unitLabel, lh, 
                    h, h_lh, k1, x, x_lh, k2Value, k2Label, z_lh, k3_h, companyName, project, subject, location, file, date, eng,
                    equalTo, catConstant, horizontalDimension, heightToTop, verticalDimension, ratioOfSolidArea, horizontalDimensionReturnCorner,aspectRatio, 
                    clearanceRatio, depthRatio, forceLabel, heading, hideK2Label, hideZLh,
                    crossSection, momentLabel, totalArea, baseShear, baseMoment, multFactorLabel, equation});

                // The handler is attached on each call and supplies data only when the viewer asks
                // for a subreport.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supplies data only for the subreport path matched below; any other subreport gets no
        /// data sources from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    // The data source names must match the dataset names declared in the subreport
                    // definition.
                    case "Fig621_A_Page1":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", this.objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", this.objDesignWindForces));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one pressure row per grid row, evaluating every height-dependent factor at the
        /// top of the row's range. Any exception makes it return null, so the subreport would then
        /// receive a null data source.
        /// </summary>
        private List<Fig621_A_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopo = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                Fig621_A_Parameters objProperty = new Fig621_A_Parameters();
                float C11 = GlobalData._GlobalReportAP.MeanRoofHeight;
                int pages = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int passing = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string secondColumn = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(C11, pages, secondColumn);

                List<Fig621_A_DesignWindPressure> DesignWindPressureList = new List<Fig621_A_DesignWindPressure>();

                float I13 = 0, J13 = 0, K13 = 0, L13 = 0, M13 = 0, N13 = 0, O13 = 0, P13 = 0;

                // The grid's ItemsSource is assumed to be a DataView; column 0 is the lower
                // height, column 1 the upper height and column 2 the diameter.
                System.Data.DataView dataView = (System.Data.DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;
                for (int i = 0; i < dataView.Table.Rows.Count; i++)
                {
                    float Height1 = Convert.ToSingle(dataView.Table.Rows[i][0]);
                    float Height2 = Convert.ToSingle(dataView.Table.Rows[i][1]);
                    // A blank or DBNull diameter cell converts to an empty string and so falls
                    // back to 1, which also keeps Getcf from dividing by zero for blank cells.
                    float Dia = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[i][2]) == string.Empty ? 1 : dataView.Table.Rows[i][2]);

                    // All factors use Height2, the top of the range. GetP recomputes qz and Cf
                    // internally instead of reusing M13 and O13.
                    I13 = this.GetKz(Height2);
                    J13 = objTopo.GetK3(Height2);
                    K13 = this.GetKzt(Height2);
                    L13 = objProperty.Kd;
                    M13 = this.Getqz(Height2);
                    N13 = Dia;
                    O13 = this.Getcf(Dia);
                    P13 = this.GetP(Height2, Dia);

                    // The range label is written as "lower  -  upper"; every value is formatted
                    // with two decimals.
                    DesignWindPressureList.Add(new Fig621_A_DesignWindPressure((Height1.ToString("N2") + "  -  " + Height2.ToString("N2")),
                        I13.ToString("N2"), J13.ToString("N2"), K13.ToString("N2"), L13.ToString("N2"), M13.ToString("N2"), N13.ToString("N2"), O13.ToString("N2"), P13.ToString("N2")));
                }
                return DesignWindPressureList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the force table from the investigation levels, whose column 0 is the lower height
        /// and column 1 the upper height of each interval. The shear and first-moment arrays must
        /// be built before the moment array, because Page5_GetMoment reads both fields.
        /// </summary>
        private List<Fig621_A_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float C11 = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Pages = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int passing = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                String secondColumn = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] investigationLevels = objWindCalculation.HeightIntervalArray(C11, Pages, secondColumn);
                Page5_ShearArray = Page5_GetDesignWindForcesShear(investigationLevels);
                Page5_FYbarArray = Page5_GetFYbar(investigationLevels);
                Page5_MomentArray = Page5_GetMoment(investigationLevels);

                List<Fig621_A_DesignWindForces> DesignWindForcesList = new List<Fig621_A_DesignWindForces>();
                int Row = 0;
                int i = 0;
                float Diameter;
                System.Data.DataView dataView = (System.Data.DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;

                // The order option decides both the list order and which grid row supplies each
                // interval's diameter; an index other than 0 or 1 leaves the list empty.
                switch (passing)
                {
                    case 0:
                        // Walks from the top interval down, so the list is built in descending
                        // index order.
                        for (i = investigationLevels.GetUpperBound(0); i >= 0; i--)
                        {
                            // Grid rows are taken in reverse: with 4 rows, interval 3 reads row 0
                            // and interval 0 reads row 3, the same mapping
                            // GetDesignWindForcesForce uses.
                            Row = dataView.Table.Rows.Count - 1 - i;
                            Diameter = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[Row][2]) == string.Empty ? 1 : dataView.Table.Rows[Row][2]);
                            DesignWindForcesList.Add(new Fig621_A_DesignWindForces((investigationLevels[i, 0].ToString("N2") + "  -  " + investigationLevels[i, 1].ToString("N2")), Area[i].ToString("N2"), GetP(investigationLevels[i, 1], Diameter).ToString("N2"),
                                GetDesignWindForcesForce(i, investigationLevels[i, 1]).ToString("N0"), Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        break;

                    case 1:
                        // Interval i reads grid row i directly, and the list is built in ascending
                        // index order.
                        for (i = 0; i <= investigationLevels.GetUpperBound(0); i++)
                        {
                            Diameter = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[i][2]) == string.Empty ? 1 : dataView.Table.Rows[i][2]);
                            DesignWindForcesList.Add(new Fig621_A_DesignWindForces((investigationLevels[i, 0].ToString("N2") + "  -  " + investigationLevels[i, 1].ToString("N2")), Area[i].ToString("N2"), GetP(investigationLevels[i, 1], Diameter).ToString("N2"),
                                GetDesignWindForcesForce(i, investigationLevels[i, 1]).ToString("N0"), Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        break;
                }
                return DesignWindForcesList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Kz = 2.01 * (max(15, z) / Zg)^(2 / Alpha), so heights below 15 use 15; for example, z =
        /// 15 with Zg = 15 gives a ratio of 1 and Kz = 2.01. On an exception it returns the initial
        /// 0.
        /// </summary>
        private float GetKz(float C15)
        {
            double kz = 0;
            try
            {
                float C12 = GlobalData._GlobalReportAP.Zg;
                float C13 = GlobalData._GlobalReportAP.Alpha;
                // The 2.0f / C13 exponent is computed in float before Math.Pow widens it to
                // double.
                kz = 2.01 * Math.Pow(Math.Max(15.0f, C15) / C12, 2.0f / C13);
                return Convert.ToSingle(kz);
            }
            catch
            {
                return Convert.ToSingle(kz);
            }
        }

        /// <summary>
        /// Returns the topographic factor (1 + k2*k4*k5)^2, or exactly 1 when any exemption flag
        /// holds. It has no try block, so text that does not parse in the three text boxes throws
        /// to the caller.
        /// </summary>
        private float GetKzt(float Height)
        {
            // Rows are keyed by topography index in column 0; the lookups below read columns 2, 3
            // and 4 of the row for the selected index.
            float[,] OutputArray = new float[5, 4] { { 0, 1.447f, 1.5f, 3 }, { 1, 0.852f, 4, 2.5f }, { 2, 0.852f, 1.5f, 2.5f }, { 3, 1.0529f, 1.5f, 4 }, { 4, 0, 0.25f, 0 } };
            float H1 = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float H2 = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int Topogaphy = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int expCat = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
            float H15 = H1;
            float L13 = H2;
            // H18 is the height to upwind-distance ratio; for example, H = 30 and Lh = 200 give
            // 0.15, which sets C16 and makes the result 1.
            float H18 = H15 / L13;
            // G16 is fixed at false, so only the ratio test and the three exposure tests below can
            // set H16.
            Boolean C16 = (H18 < 0.2) ? true : false, G16 = false;
            Boolean D16 = (expCat == 3 && H1 < 15) ? true : false;
            Boolean E16 = (expCat == 2 && H1 < 15) ? true : false;
            Boolean F16 = ((expCat == 1 || expCat == 0) && H1 < 60) ? true : false;
            Boolean H16 = (C16 == true || G16 == true || D16 == true || E16 == true || F16 == true) ? true : false;

            float H17 = 0.0f;
            float k1 = 0.0f, I18 = 0.0f, k2 = 0.0f, I21 = 0.0f, I22 = 0.0f, I23 = 0.0f, k4 = 0.0f;

            // The ratio is capped at 0.5 before it scales the multipliers.
            H17 = (H18 > 0.5) ? 0.5f : H18;
            // The topography index is shifted by one before Choose selects the multiplier.
            k1 = GlobalData._GlobalReport.Choose(Topogaphy + 1, new float[] { 1.30f, 0.75f, 0.75f, 0.95f, 0.00f }) * H17;

            I18 = GlobalData._GlobalReport.Choose(Topogaphy + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0.00f }) * H17;
            // The exposure index picks among four candidates: zero, k1, a table value times H17,
            // or I18.
            k2 = GlobalData._GlobalReport.Choose(expCat + 1, new float[] { 0.00f, k1, GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(Topogaphy), OutputArray, 2, 1) * H17, I18 });

            // Above a 0.5 ratio the reference length becomes twice the hill height instead of Lh.
            I21 = (H18 > 0.5) ? H15 * 2 : L13;
            I22 = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            I23 = I22 / I21;

            k4 = 1 - I23 / GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(Topogaphy), OutputArray, 3, 1);
            // k4 is clamped at 0, so points far enough from the crest lose the topographic
            // increase.
            k4 = (k4 < 0) ? 0.0f : k4;

            // k5 decays exponentially with height over the reference length I21.
            float k5 = Convert.ToSingle(Math.Exp(-1 * GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(Topogaphy), OutputArray, 4, 1) * Height / I21));
            float k = (H16 == true) ? 1.0F : Convert.ToSingle(Math.Pow((1 + k2 * k4 * k5), 2.0f));
            return k;
        }

        /// <summary>
        /// qz is the product of Constant, Kz, Kzt, Kd, the squared basic wind speed, the importance
        /// factor and the unit pressure factor. The local named Kzt holds that product, and it
        /// stays 0 if an exception occurs.
        /// </summary>
        private float Getqz(float Height)
        {
            float Kzt = 0;
            try
            {
                Fig621_A_Parameters objProperty = new Fig621_A_Parameters();
                float C12 = GlobalData._GlobalReportAP.Constant;
                float C15 = GetKz(Height);
                float C16 = GetKzt(Height);
                float C17 = objProperty.Kd;
                float C13 = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float C14 = GlobalData._GlobalReportAP.ImportanceFactor;
                float C19 = GlobalData._GlobalReport.UnitPressureValue;
                Kzt = C12 * C15 * C16 * C17 * C13 * C14 * C19;
                return Kzt;
            }
            catch
            {
                return Kzt;
            }
        }

        /// <summary>
        /// P = qz * 0.85 * Cf, raised to MinPressure when lower; for example, qz = 20 and Cf = 1
        /// give 17, which is returned whenever MinPressure is at or below 17.
        /// </summary>
        private float GetP(float Height, float Dia)
        {
            float P = 0;
            try
            {
                float Gz = 0.85f;
                float Cf = Getcf(Dia);
                // Getqz is evaluated again when the product is not below the minimum, so the whole
                // Kz and Kzt chain runs twice.
                P = Getqz(Height) * Gz * Cf < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : Getqz(Height) * Gz * Cf;
                return P;
            }
            catch
            {
                return P;
            }
        }

        /// <summary>
        /// Cf is linear in the ratio of mean roof height to diameter, and the selected
        /// cross-section index picks one coefficient pair from each array. For example, H11 = 70
        /// and I15 = 10 give a ratio of 7, which uses the first array; a larger ratio uses the
        /// second.
        /// </summary>
        private float Getcf(float I15)
        {
            float Cf = 0;
            try
            {
                int crossSection = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F621_optCrossSection);
                float H11 = GlobalData._GlobalReportAP.MeanRoofHeight;
                // A zero diameter yields an infinite ratio under float division instead of an
                // exception, which sends the comparison below to the second array.
                float[] cfValueFrisbee = { 0.0167F * H11 / I15 + 1.2823F, 0.0167F * H11 / I15 + 0.9833F, 0.0333F * H11 / I15 + 0.9667F, 0.0167F * H11 / I15 + 0.4833F, 0.0167F * H11 / I15 + 0.6833F, 0.0333F * H11 / I15 + 0.7667F, 0.0167F * H11 / I15 + 0.6833F };
                float[] cfValueRectangle = { 0.0333F * H11 / I15 + 1.1667F, 0.0222F * H11 / I15 + 0.9444F, 0.0111F * H11 / I15 + 1.1222F, 0.0056F * H11 / I15 + 0.5611F, 0.0056F * H11 / I15 + 0.7611F, 0.0111F * H11 / I15 + 0.9222F, 0.0222F * H11 / I15 + 0.6444F };
                float minValue = GlobalData._GlobalReport.Choose(crossSection, cfValueFrisbee);
                float maxValue = GlobalData._GlobalReport.Choose(crossSection, cfValueRectangle);
                Cf = (H11 / I15 <= 7) ? minValue : maxValue;
                return Cf;
            }
            catch
            {
                return Cf;
            }
        }

        /// <summary>
        /// Accumulates forces from the top interval down, so each entry is the total force at and
        /// above that interval. For example, forces 9, 7 and 5 at indexes 0, 1 and 2 give shears
        /// 21, 12 and 5.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] ShearArray;
                int UpperBoundGetHeight_f = HeightArray.GetUpperBound(0);
                ShearArray = new float[UpperBoundGetHeight_f + 1];
                for (int i = UpperBoundGetHeight_f; i >= 0; i--)
                {
                    // The top interval starts the running total; every lower interval adds its own
                    // force to the shared field.
                    if (i == UpperBoundGetHeight_f)
                        ShearArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    else
                        ShearArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                }
                // Resetting the field keeps a later call from adding to a stale total.
                shearValue = 0;
                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Accumulates force times mid-height, (lower + upper) / 2, from the top down, giving the
        /// first moment of all forces at and above each interval.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbarArray;
                int UpperBoundGetHeight_f = HeightArray.GetUpperBound(0);
                FYbarArray = new float[UpperBoundGetHeight_f + 1];
                for (int i = UpperBoundGetHeight_f; i >= 0; i--)
                {
                    if (i == UpperBoundGetHeight_f)
                    {
                        // Example: a force of 10 over 0 to 20 contributes 10 * 10 = 100.
                        fYbar = (GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2);
                        FYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = (GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2) + fYbar;
                        FYbarArray[i] = fYbar;
                    }
                }
                fYbar = 0;
                return FYbarArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the moment array straight into its field and returns the same array. It reads
        /// Page5_FYbarArray and Page5_ShearArray, so both must already be filled for the current
        /// intervals.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int UpperBoundGetHeight_f = HeightArray.GetUpperBound(0);
                Page5_MomentArray = new float[UpperBoundGetHeight_f + 1];
                for (int i = UpperBoundGetHeight_f; i >= 0; i--)
                {
                    // Subtracting shear times the lower height turns the first moment into a
                    // moment about the interval's lower edge. For example, one interval from 0 to
                    // 20 carrying 10 gives (100 - 10*0) = 100 before unit scaling.
                    Page5_MomentArray[i] = (Page5_FYbarArray[i] - Page5_ShearArray[i] * HeightArray[i, 0]) 
                        / GlobalData._GlobalReport.UnitForceValue* GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force = area * (P / unit pressure) * unit force * MultFactor. Dividing by the unit
        /// pressure factor removes the scaling Getqz applied, before the force unit is applied.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                System.Data.DataView dataView = (System.Data.DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;
                int passing = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                int Row = 0;
                if (passing == 0)
                {
                    // Uses the same reversed row mapping as GetDesignWindForces for order option
                    // 0, so each interval reads the same diameter in both places.
                    Row = dataView.Table.Rows.Count - 1 - index;
                }
                else
                {
                    Row = index;
                }
                float Diameter = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[Row][2]) == string.Empty ? 1 : dataView.Table.Rows[Row][2]);
                // Area must already be computed; a count that is smaller than the number of
                // intervals throws an out-of-range exception here.
                float FbArea = Area[index];
                float Getp = GetP(Height, Diameter);
                return FbArea * (Getp / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReportAP.MultFactor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
