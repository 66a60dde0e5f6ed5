/*
 * Builds a wind report from a grid of height bands. It reads each band's area and force
 * coefficient from the grid behind GlobalData.SC_grdSpecialCase, then works out velocity pressure,
 * design pressure, force, cumulative shear and moment per band, and hands the results to a
 * ReportViewer as report parameters and two subreport data sources. GetReportData is the entry
 * point and must build the pressure and force lists before it makes the parameters, because the
 * base shear and base moment read arrays that GetDesignWindForces fills. Pressure flows from GetKz
 * and GetKzt into Getqz, then GetP, then GetDesignWindForcesForce, whose forces the Page5 methods
 * add up from the highest band index down to 0. Settings such as interval, order, topography
 * inputs and unit factors are read from GlobalData on each call, not stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.TableSpecial_D
{
    /// <summary>
    /// Implements IReport. Its fields carry results from the list builders to the parameter step
    /// and the subreport handler, so one instance serves one report run.
    /// </summary>
    class TableSpecial_D : IReport
    {
        /// <summary>
        /// Rows for the pressure table, built by GetDesignWindPressure and handed to page 1 as the
        /// DesignWindPressure data source.
        /// </summary>
        List<TableSpecial_D_DesignWindPressure> objDesignWindPressure;
        /// <summary>
        /// Rows for the force table, built by GetDesignWindForces and handed to page 1 as the
        /// DesignWindForces data source.
        /// </summary>
        List<TableSpecial_D_DesignWindForces> objDesignWindForces;
        float[] Area;
        /// <summary>
        /// Cumulative band forces indexed by height band. Element i holds the sum of forces from
        /// band i up to the last band, so index 0 is the total.
        /// </summary>
        float[] Page5_ShearArray;
        /// <summary>
        /// Cumulative force times band midpoint, with the same indexing as the shear array.
        /// Page5_GetMoment reads it, so it must be filled before that method runs.
        /// </summary>
        float[] Page5_FYbarArray;
        /// <summary>
        /// Moment per band index, derived from the FYbar and shear arrays after both are filled.
        /// </summary>
        float[] Page5_MomentArray;
        /// <summary>
        /// Running total used only inside Page5_GetDesignWindForcesShear, reset to 0 at its end so
        /// that a later call starts clean.
        /// </summary>
        float shearValue;
        /// <summary>
        /// Running total used only inside Page5_GetFYbar, reset to 0 at its end for the same
        /// reason.
        /// </summary>
        float fYbar;
        /// <summary>
        /// Replaced by a fresh instance in each list builder before the height intervals are
        /// computed.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();

        /// <summary>
        /// Loads the embedded report, fills every parameter it declares, and hooks up subreport
        /// data. Exceptions from any step reach the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Area is filled here, but no later step in this class reads it.
                AreaCalculation _areaCalculation = new AreaCalculation();
                Area = _areaCalculation.CalculateAreas();

                // The pressure list comes first. GetDesignWindForces then fills the shear, FYbar
                // and moment arrays that the baseShear and baseMoment parameters need.
                objDesignWindPressure = GetDesignWindPressure();
                objDesignWindForces = GetDesignWindForces();

                // The report definition is set before SetParameters, because ReportViewer checks
                // parameter names against the loaded definition.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.TableSpecial_D.TableSpecial_D.rdlc";

                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                TableSpecial_D_Parameters objTableSpecial_D_Parameters = new TableSpecial_D_Parameters();
                ReportParameter expCategory = new ReportParameter("expCategory", objTableSpecial_D_Parameters.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", objTableSpecial_D_Parameters.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", objTableSpecial_D_Parameters.Zg.ToString());
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objTableSpecial_D_Parameters.BasicWindSpeed.ToString());
                ReportParameter category = new ReportParameter("category", objTableSpecial_D_Parameters.Category.ToString());
                ReportParameter impFactor = new ReportParameter("impFactor", objTableSpecial_D_Parameters.ImportanceFactor.ToString());
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objTableSpecial_D_Parameters.MeanRoofHeight.ToString());
                ReportParameter airDensity = new ReportParameter("airDensity", objTableSpecial_D_Parameters.AirDensity.ToString());
                ReportParameter constant = new ReportParameter("constant", objTableSpecial_D_Parameters.Constant.ToString());
                ReportParameter kh = new ReportParameter("kh", objTableSpecial_D_Parameters.Kh.ToString());
                // Kd and the dimension values are formatted with N2 (two decimals with group
                // separators), while most factors use the default ToString.
                ReportParameter kd = new ReportParameter("kd", objTableSpecial_D_Parameters.Kd.ToString("N2"));
                ReportParameter qh = new ReportParameter("qh", objTableSpecial_D_Parameters.qh.ToString());
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objTableSpecial_D_Parameters.MeanSeaLevel.ToString());
                ReportParameter kzth = new ReportParameter("kzth", objTableSpecial_D_Parameters.Kzth.ToString());
                ReportParameter topography = new ReportParameter("topography", objTableSpecial_D_Parameters.Topography.ToString());
                ReportParameter unitLabel = new ReportParameter("unitLabel", objTableSpecial_D_Parameters.UnitLabel.ToString());
                ReportParameter catConstant = new ReportParameter("catConstant", objTableSpecial_D_Parameters.CategoryConstant.ToString());
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                // Lengths get a literal " ft" suffix whatever unit label is in use. Ratios are
                // printed without a unit.
                ReportParameter horizontalDimension = new ReportParameter("horizontalDimension", objTableSpecial_D_Parameters.HorizontalDimension.ToString("N2") + " ft");
                ReportParameter heightToTop = new ReportParameter("heightToTop", objTableSpecial_D_Parameters.HeightToTop.ToString("N2") + " ft");
                ReportParameter verticalDimension = new ReportParameter("verticalDimension", objTableSpecial_D_Parameters.VerticalDimension.ToString("N2") + " ft");
                ReportParameter ratioOfSolidArea = new ReportParameter("ratioOfSolidArea", objTableSpecial_D_Parameters.RatioOfSolidArea.ToString("N2"));
                ReportParameter horizontalDimensionReturnCorner = new ReportParameter("horizontalDimensionReturnCorner", objTableSpecial_D_Parameters.HorizontalDimensionReturnCorner.ToString("N2") + " ft");
                ReportParameter aspectRatio = new ReportParameter("aspectRatio", objTableSpecial_D_Parameters.AspectRatio.ToString("N2"));
                ReportParameter clearanceRatio = new ReportParameter("clearanceRatio", objTableSpecial_D_Parameters.ClearanceRatio.ToString("N2"));
                ReportParameter depthRatio = new ReportParameter("depthRatio", objTableSpecial_D_Parameters.DepthRatio.ToString("N2"));
                ReportParameter forceLabel = new ReportParameter("forceLabel", objTableSpecial_D_Parameters.ForceLabel.ToString());
                ReportParameter momentLabel = new ReportParameter("momentLabel", objTableSpecial_D_Parameters.MomentLabel.ToString());
                // Sum of the grid's area column, printed with N0 and so rounded to a whole number.
                // Empty cells count as 1.
                ReportParameter totalArea = new ReportParameter("totalArea", GetAreaSumoff().ToString("N0"));
                // Index 0 of both arrays is the cumulative value over every band, so it serves as
                // the base value. These arrays are only set when GetDesignWindForces succeeds,
                // and a failure there is passed on before this line is reached.
                ReportParameter baseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter baseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                ReportParameter equation = new ReportParameter("equation", "= qz.G.Cf");

                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                ReportParameter lh = new ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", objAP_Topogarphy_SubReport.K2Label.ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
                // The K3 row has no single value here, since K3 changes with height per band, so
                // fixed text is shown instead.
                ReportParameter k3_h = new ReportParameter("k3_h", "Varies with height z");
                ReportParameter heading = new ReportParameter("heading", "K3");
                // Fixed "Yes" flags passed to the report, which uses them to hide the K2 label and
                // z/Lh rows for this table.
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");
                objAP_Topogarphy_SubReport = null;

                objTableSpecial_D_Parameters = null;
                objJobInformation = null;

                // The array must contain exactly the parameters the report expects. A name the
                // definition lacks makes SetParameters throw.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, alpha, zg, basicWindSpeed, category, impFactor, meanRoofHeight, airDensity, constant, kh, kd, qh, meanSeaLevel, kzth, topography, unitLabel,
                                                                               lh,h,h_lh,k1,x,x_lh,k2Value,k2Label,z_lh,k3_h,
                                                                               companyName,project,subject,location,file,date,eng,
                                                                               equalTo,catConstant,horizontalDimension,heightToTop,verticalDimension,ratioOfSolidArea,horizontalDimensionReturnCorner,aspectRatio,clearanceRatio,depthRatio,forceLabel,heading,hideK2Label,hideZLh,momentLabel,totalArea,baseShear,baseMoment,equation
                                                                             });
                // The handler attaches on every call to this method. The data lists are kept
                // after first use, so a repeated handler run supplies the same sources.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Runs each time the viewer processes a subreport and supplies data only for the page-1
        /// subreport.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Matching is on the exact ReportPath string. Any other subreport gets no data
                // sources from this handler.
                switch (e.ReportPath)
                {
                    case "TableSpecial_D_Page1":
                        // The data source names must equal the dataset names in the subreport
                        // definition, or the tables render empty or fail.
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));

                        // The lists are kept after being handed to the subreport, so every
                        // processing of page 1 gets them.

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        #region Page4

        /// <summary>
        /// Makes one pressure row per grid row. Every factor is evaluated at the band's column-1
        /// height, and the band label shows columns 0 and 1 as read from the grid.
        /// </summary>
        private List<TableSpecial_D_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                AP_Topogarphy_SubReport objAPTopogarphySubReport = new AP_Topogarphy_SubReport();
                TableSpecial_D_Parameters objTableSpecial_D_Parameters = new TableSpecial_D_Parameters();

                // Interval and Order are read here, but the rows below follow grid order whatever
                // Order is set to.
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Interval = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int Order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                String UserDefinedHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(MeanRoofHeight, Interval, UserDefinedHeights);

                List<TableSpecial_D_DesignWindPressure> list = new List<TableSpecial_D_DesignWindPressure>();
                float kz = 0;
                float k3 = 0;
                float kzt = 0;
                float kd = 0;
                float qz = 0;
                float gcp = 0;
                float windPressure = 0;

                // The grid's ItemsSource must be a DataView. Any other source fails this cast, and
                // the error is passed on.
                DataView dv = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;
                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    // Grid columns hold column-0 height, column-1 height, area and force
                    // coefficient, in that order.
                    float zTopHeight = Convert.ToSingle(dv.Table.Rows[i][0]);
                    float zBottomHeight = Convert.ToSingle(dv.Table.Rows[i][1]);
                    // An empty or DBNull cell converts to an empty string and is treated as a
                    // coefficient of 1. Non-numeric text throws.
                    float _cf = Convert.ToSingle(Convert.ToString(dv.Table.Rows[i][3]) == string.Empty ? 1 : dv.Table.Rows[i][3]);

                    kz = GetKz(zBottomHeight);
                    k3 = objAPTopogarphySubReport.GetK3(zBottomHeight);
                    kzt = GetKzt(zBottomHeight);
                    kd = objTableSpecial_D_Parameters.Kd;
                    qz = Getqz(zBottomHeight);
                    // The gcp column shows the force coefficient, not a separate gust pressure
                    // value.
                    gcp = _cf;
                    // GetP recomputes qz internally, so the qz shown and the pressure rest on the
                    // same Kz, Kzt and Kd values.
                    windPressure = GetP(zBottomHeight, _cf);

                    // Every value is turned into text with N2 before it reaches the report, so the
                    // report cannot do arithmetic on these columns.
                    list.Add(new TableSpecial_D_DesignWindPressure(zTopHeight.ToString("N2") + "  -  " + zBottomHeight.ToString("N2"), kz.ToString("N2"), k3.ToString("N2"), kzt.ToString("N2"), kd.ToString("N2"), qz.ToString("N2"), gcp.ToString("N2"), windPressure.ToString("N2")));
                }
                return list;
            }
            catch
            {
                // On any failure the error is passed on rather than a partial table.
                throw;
            }

        }

        /// <summary>
        /// Makes the force table and, as a side effect, fills the shear, FYbar and moment fields.
        /// Those three are built in order, because the moment needs both of the others.
        /// </summary>
        private List<TableSpecial_D_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Interval = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int Order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                String UserDefinedHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // Row i of heightArray is one band: column 0 and column 1 are its two bounding
                // heights. Forces are evaluated at the column-1 height.
                float[,] heightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, Interval, UserDefinedHeights);
                Page5_ShearArray = Page5_GetDesignWindForcesShear(heightArray);
                Page5_FYbarArray = Page5_GetFYbar(heightArray);
                Page5_MomentArray = Page5_GetMoment(heightArray);

                List<TableSpecial_D_DesignWindForces> list = new List<TableSpecial_D_DesignWindForces>();
                int Index = 0;
                int j = 0;
                float _Af = 0;
                float _Cf = 0;

                DataView dv = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;

                // An Order value other than 0 or 1 matches no case and leaves the list empty.
                switch (Order)
                {
                    case 0:
                        // Order 0 walks the height array from its last band to index 0 while
                        // reading the grid rows upward (j = row count - 1 - Index). The
                        // printed order therefore follows the grid, while the shear and moment
                        // values are still taken by height index.
                        for (Index = heightArray.GetUpperBound(0); Index >= 0; Index--)
                        {
                            j = dv.Table.Rows.Count - 1 - Index;
                            _Af = Convert.ToSingle(Convert.ToString(dv.Table.Rows[j][2]) == string.Empty ? 1 : dv.Table.Rows[j][2]);
                            _Cf = Convert.ToSingle(Convert.ToString(dv.Table.Rows[j][3]) == string.Empty ? 1 : dv.Table.Rows[j][3]);
                            // Force, shear and moment are looked up by band index.
                            // GetDesignWindForcesForce maps that index back to the same reversed
                            // grid row.
                            list.Add(new TableSpecial_D_DesignWindForces(heightArray[Index, 0].ToString("N2") + "  -  " + heightArray[Index, 1].ToString("N2"), _Af.ToString("N2"), GetP(heightArray[Index, 1], _Cf).ToString("N2"), GetDesignWindForcesForce(Index, heightArray[Index, 1]).ToString("N0"), Page5_ShearArray[Index].ToString("N0"), Page5_MomentArray[Index].ToString("N0")));
                        }
                        break;
                    case 1:
                        // Order 1 reads band i from grid row i directly, so the grid must have at
                        // least as many rows as heightArray, or the row access throws.
                        for (Index = 0; Index <= heightArray.GetUpperBound(0); Index++)
                        {
                            _Af = Convert.ToSingle(Convert.ToString(dv.Table.Rows[Index][2]) == string.Empty ? 1 : dv.Table.Rows[Index][2]);
                            _Cf = Convert.ToSingle(Convert.ToString(dv.Table.Rows[Index][3]) == string.Empty ? 1 : dv.Table.Rows[Index][3]);
                            list.Add(new TableSpecial_D_DesignWindForces(heightArray[Index, 0].ToString("N2") + "  -  " + heightArray[Index, 1].ToString("N2"), _Af.ToString("N2"), GetP(heightArray[Index, 1], _Cf).ToString("N2"), GetDesignWindForcesForce(Index, heightArray[Index, 1]).ToString("N0"), Page5_ShearArray[Index].ToString("N0"), Page5_MomentArray[Index].ToString("N0")));
                        }
                        break;
                }
                return list;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns 2.01 × (z / Zg)^(2 / Alpha), with z raised to 15 when it is below 15. For
        /// example, with Zg 900, Alpha 9.5 and z 30: 30/900 = 0.0333, raised to 0.2105 gives about
        /// 0.489, times 2.01 gives about 0.98.
        /// </summary>
        private float GetKz(float C15)
        {
            double Result = 0.0;
            try
            {
                float Zg = GlobalData._GlobalReportAP.Zg;
                float Alpha = GlobalData._GlobalReportAP.Alpha;
                // The division by Zg is done in float before the conversion to double. A Zg of 0
                // gives infinity rather than an exception.
                Result = 2.01 * Math.Pow(Convert.ToDouble((C15 < 15 ? 15 : C15) / Zg), 2 / Alpha);
                return Convert.ToSingle(Result);
            }
            catch
            {
                // Any exception makes this method return 0, because Result has not yet been
                // assigned.
                return Convert.ToSingle(Result);
            }
        }

        /// <summary>
        /// Returns the topographic factor (1 + K1·K2·K3)², or exactly 1 when the site counts as
        /// flat. With K1Value 0.5, K2 0.5 and K3 1 this gives 1.25² = 1.5625.
        /// </summary>
        private float GetKzt(float Height)
        {
            // The first column lists hill types 0 to 4, and GetVLookupValue finds a row by
            // HillType against that column. The later lookups read columns 2, 3 and 4 of the
            // matching row.
            float[,] _MatTopobraphicFactor = new float[5, 4] { { 0, 1.447f, 1.5f, 3 }, { 1, 0.852f, 4, 2.5f }, { 2, 0.852f, 1.5f, 2.5f }, { 3, 1.0529f, 1.5f, 4 }, { 4, 0, 0.25f, 0 } };
            // The text boxes are parsed directly. Non-numeric text throws, and this method has no
            // catch, so the error reaches Getqz and then the report call.
            float CrestHeightH = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float UpwindDistance = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int HillType = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int Category = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            // The crest-height to upwind-distance ratio decides both the flat test and the K1
            // value.
            float HeightToLengthRatio = CrestHeightH / UpwindDistance;
            bool isLowRatio = HeightToLengthRatio < 0.2;
            bool isExcluded = false;
            bool isCategory3Low = (Category == 3 && CrestHeightH < 15);
            bool isCategory2Low = (Category == 2 && CrestHeightH < 15);
            bool isCategory01Low = ((Category == 0 || Category == 1) && CrestHeightH < 60);
            // The site counts as flat if the ratio is below 0.2, or if the crest height is below
            // the limit for the exposure category: 15 for categories 2 and 3, 60 for categories 0
            // and 1.
            bool isFlat = isLowRatio || isExcluded || isCategory3Low || isCategory2Low || isCategory01Low;
            // K1 uses the ratio capped at 0.5. A ratio of 0.8 gives 0.5, and 0.3 stays 0.3.
            float K1 = HeightToLengthRatio > 0.5 ? 0.5f : HeightToLengthRatio;
            float k1FactorB = GlobalData._GlobalReport.Choose(HillType + 1, new float[5] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float k1FactorD = GlobalData._GlobalReport.Choose(HillType + 1, new float[5] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });
            float k1FactorC = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(HillType), _MatTopobraphicFactor, 2, 1);
            // The array's first entry is 0, followed by the ratio scaled by the B, C and D
            // hill-type factors. One is picked by Category + 1.
            float K1Value = GlobalData._GlobalReport.Choose(Category + 1, new float[4] { 0, k1FactorB * K1, k1FactorC * K1, k1FactorD * K1 });
            // A steep ratio above 0.5 replaces the upwind distance with twice the crest height as
            // the length scale. That scale is used for both the X ratio and the height decay.
            float LengthScale = HeightToLengthRatio > 0.5 ? CrestHeightH * 2 : UpwindDistance;
            float X = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float XRatio = X / LengthScale;
            float K2Raw = 1 - XRatio / GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(HillType), _MatTopobraphicFactor, 3, 1);
            // K2 is floored at 0, so a distance past the reach of the lookup value gives no
            // speed-up instead of a negative one.
            float K2 = K2Raw < 0 ? 0 : K2Raw;
            float Gamma = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(HillType), _MatTopobraphicFactor, 4, 1);
            float HeightScale = LengthScale;
            // K3 decays exponentially with height. At height 0 it equals 1, and larger Gamma or
            // height makes it smaller.
            float K3 = Convert.ToSingle(Math.Exp(-Gamma * Height / HeightScale));
            float Result = isFlat ? 1 : Convert.ToSingle(Math.Pow((1 + K1Value * K2 * K3), 2));
            return Result;
        }

        /// <summary>
        /// Velocity pressure at the given height: constant × Kz × Kzt × Kd × V² × importance factor
        /// × unit pressure factor. Its unit follows the unit factor.
        /// </summary>
        private float Getqz(float Height)
        {
            float Result = 0.0F;
            try
            {
                TableSpecial_D_Parameters objTableSpecial_D_Parameters = new TableSpecial_D_Parameters();
                float Constant = GlobalData._GlobalReportAP.Constant;
                float Kz = GetKz(Height);
                float Kzt = GetKzt(Height);
                float Kd = objTableSpecial_D_Parameters.Kd;
                // The basic wind speed is squared in double and then narrowed to float before it
                // joins the product.
                float v2 = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float UnitConv = GlobalData._GlobalReport.UnitPressureValue;
                float ImportanceFactor = GlobalData._GlobalReportAP.ImportanceFactor;
                Result = (Constant * Kz * Kzt * Kd * v2 * ImportanceFactor * UnitConv);
                return Result;
            }
            catch { throw; }
        }

        /// <summary>
        /// Design pressure is qz × 0.85 × the force coefficient, raised to MinPressure when lower.
        /// For example, qz 20 and Cf 1.2 give 20.4, and a floor of 16 leaves that unchanged.
        /// </summary>
        private float GetP(float Height, float _cf)
        {
            float Result = 0.0F;
            try
            {
                float GustFactor = 0.85F;
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                // Getqz is evaluated twice with the same inputs, so both calls yield the same
                // value.
                Result = (Getqz(Height) * GustFactor * _cf < MinPressure ? MinPressure : Getqz(Height) * GustFactor * _cf);
                return Result;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Page5

        /// <summary>
        /// Fills the shear array from the last band index down to 0, adding each band's force to
        /// the running total. Forces 100, 200 and 300 at indexes 0, 1 and 2 give [600, 500, 300].
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(Single[,] HeightArray)
        {
            try
            {
                float[] Page5_ShearArray;
                int Index = HeightArray.GetUpperBound(0);
                // GetUpperBound returns the last index, so the array size is that index plus one.
                Page5_ShearArray = new float[Index + 1];
                for (int i = Index; i >= 0; i--)
                {
                    if (i == Index)
                    {
                        Page5_ShearArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    }
                    else
                    {
                        Page5_ShearArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                    }
                }
                // The field is cleared so that the next call's top band does not inherit this
                // total.
                shearValue = 0;

                return Page5_ShearArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds up force times band midpoint, where the midpoint is the mean of columns 0 and 1,
        /// from the last band index down. Index 0 therefore holds the first moment of all band
        /// forces about height zero.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] Page5_FYbarArray;
                int Index = HeightArray.GetUpperBound(0);
                Page5_FYbarArray = new float[Index + 1];

                for (int i = Index; i >= 0; i--)
                {
                    if (i == Index)
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        Page5_FYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        Page5_FYbarArray[i] = fYbar;
                    }
                }
                fYbar = 0;
                return Page5_FYbarArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Gives the moment about band i's column-0 height: the summed force-times-midpoint minus
        /// the cumulative shear times that height. With bands 0–10 (force 100) and 10–20 (force
        /// 200), index 1 gives 200·15 − 200·10 = 1000, and index 0 gives 3500 − 300·0 = 3500,
        /// before unit scaling.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int Index = HeightArray.GetUpperBound(0);
                // Writes the Page5_MomentArray field directly. It reads Page5_FYbarArray and
                // Page5_ShearArray, so both must already be filled for the current heights.
                Page5_MomentArray = new float[Index + 1];
                for (int i = Index; i >= 0; i--)
                {
                    // Dividing by the unit force factor and multiplying by the unit moment factor
                    // turns the force-based sum into the selected moment unit.
                    Page5_MomentArray[i] = (Page5_FYbarArray[i] - Page5_ShearArray[i] * HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Force for one band: area × (pressure stripped of its unit pressure factor) × unit force
        /// factor. For example, area 50 and a pressure of 25 with both factors 1 give 1250.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                DataView dv = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;
                int Order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                int j = 0;

                // Order 0 maps band index to the grid row counted from the bottom, matching the
                // reversed read in GetDesignWindForces. Order 1 uses the index as the row.
                if (Order == 0)
                {
                    j = dv.Table.Rows.Count - 1 - index;
                }
                else
                {
                    j = index;
                }

                // Area and coefficient follow the same empty-cell rule as elsewhere: a blank cell
                // counts as 1.
                float _Af = Convert.ToSingle(Convert.ToString(dv.Table.Rows[j][2]) == string.Empty ? 1 : dv.Table.Rows[j][2]);
                float _Cf = Convert.ToSingle(Convert.ToString(dv.Table.Rows[j][3]) == string.Empty ? 1 : dv.Table.Rows[j][3]);

                float areaValue = _Af;
                float pressure = GetP(Height, _Cf);                
                pressure = (pressure / GlobalData._GlobalReport.UnitPressureValue);
                return (areaValue * pressure) * (GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds up the area column over every grid row, counting blank cells as 1. Areas "10",
        /// blank and "5" give 16.
        /// </summary>
        private float GetAreaSumoff()
        {
            float Result = 0;
            try
            {
                DataView dv = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;

                for (int index = 0; index < dv.Table.Rows.Count; index++)
                {
                    Result = Result + Convert.ToSingle(Convert.ToString(dv.Table.Rows[index][2]) == string.Empty ? 1 : dv.Table.Rows[index][2]);
                }
                return Result;
            }
            catch { return Result; }
        }        

        #endregion

    }
}
