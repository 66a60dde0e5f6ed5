/*
 * Builds the data for a wind-pressure report: it fills report parameters from job, parameter,
 * topography and gust-factor objects and produces two row lists for a subreport. GetReportData
 * first takes the interval areas, then builds the pressure rows from the coefficient grid and the
 * force rows from the height intervals. Building the force rows also fills the shear, FYbar and
 * moment arrays, and the base-shear and base-moment parameters read those arrays at index 0.
 * Pressure comes from GetP, which multiplies qz (from GetKz and GetKzt) by the gust factor G and
 * by Getcf, with a floor at the global minimum pressure. Force per interval is area times that
 * pressure, and shear and moment accumulate from the top interval down; the two lists stay in
 * fields until the viewer raises its subreport event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Data;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Fig621_F
{
    /// <summary>
    /// This class represents the Fig6-21F Report
    /// </summary>
    class Fig621_F : IReport
    {
        #region Variables

        /// <summary>
        /// Filled by GetDesignWindPressure and GetDesignWindForces in GetReportData, then handed to
        /// the Fig621_F_Page1 subreport each time it is processed.
        /// </summary>
        List<Fig621_F_DesignWindPressure> objDesignWindPressure;
        /// <summary>
        /// Force rows from GetDesignWindForces, one per height interval in the order the order
        /// option picks; null if that method failed.
        /// </summary>
        List<Fig621_F_DesignWindForces> objDesignWindForces;
        /// <summary>
        /// Area of each height interval from AreaCalculation, indexed like the rows of the height
        /// array. GetDesignWindForcesForce reads Area[index], so it needs at least as many entries
        /// as there are intervals; the total-area parameter sums all of them.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Per-interval results indexed like the height array: cumulative shear, cumulative force
        /// times mid-height, and moment. Shear and FYbar accumulate from the top interval down, so
        /// index 0 holds the totals used for base shear and base moment.
        /// </summary>
        float[] Page5_ShearArray, Page5_FYbarArray, Page5_MomentArray;
        /// <summary>
        /// Running total used only while Page5_GetDesignWindForcesShear loops; it is set back to 0
        /// when that loop ends.
        /// </summary>
        float shearValue = 0;
        /// <summary>
        /// Running sum used only inside Page5_GetFYbar and set back to 0 when that loop ends.
        /// </summary>
        float fYbar = 0;
        /// <summary>
        /// Both list builders replace this with a new instance before each HeightIntervalArray
        /// call.
        /// </summary>
        private Helper.WindCalculation objWindCalculation = new Helper.WindCalculation();

        #endregion

        #region Report Methods

        /// <summary>
        /// Prepares the data for the report
        /// </summary>
        /// <param name="reportViewer">Microsoft Report Viewer</param>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Areas must exist before the force rows are built, because
                // GetDesignWindForcesForce multiplies each interval's pressure by Area[index].
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                // The force list also fills Page5_ShearArray and Page5_MomentArray, which the
                // baseShear and baseMoment parameters read further down, so these calls have to
                // come before those parameters.
                objDesignWindPressure = GetDesignWindPressure();
                objDesignWindForces = GetDesignWindForces();

                // The embedded report definition is set before SetParameters so that the
                // parameters apply to this report.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig621_F.Fig621_F.rdlc";
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

                ReportParameter rpCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter rpProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter rpSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter rpLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter rpFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter rpDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter rpEng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                // Some values here use N2 formatting and some plain ToString, so the report shows
                // them exactly as they are formatted in this method.
                Fig621_F_Parameters objFig621_F_Parameters = new Fig621_F_Parameters();

                ReportParameter rpExpCategory = new ReportParameter("expCategory", objFig621_F_Parameters.ExposureCategory.ToString());
                ReportParameter rpAlpha = new ReportParameter("alpha", objFig621_F_Parameters.Alpha.ToString());
                ReportParameter rpZg = new ReportParameter("zg", objFig621_F_Parameters.Zg.ToString());
                ReportParameter rpBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig621_F_Parameters.BasicWindSpeed.ToString());
                ReportParameter rpCategory = new ReportParameter("category", objFig621_F_Parameters.Category.ToString());
                ReportParameter rpImpFactor = new ReportParameter("impFactor", objFig621_F_Parameters.ImportanceFactor.ToString());
                ReportParameter rpMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig621_F_Parameters.MeanRoofHeight.ToString());
                ReportParameter rpAirDensity = new ReportParameter("airDensity", objFig621_F_Parameters.AirDensity.ToString());
                ReportParameter rpConstant = new ReportParameter("constant", objFig621_F_Parameters.Constant.ToString());
                ReportParameter rpKp = new ReportParameter("kh", objFig621_F_Parameters.Kh.ToString());
                ReportParameter rpKd = new ReportParameter("kd", objFig621_F_Parameters.Kd.ToString("N2"));
                ReportParameter rpQh = new ReportParameter("qh", objFig621_F_Parameters.qh.ToString());
                ReportParameter rpMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig621_F_Parameters.MeanSeaLevel.ToString());
                ReportParameter rpKzth = new ReportParameter("kzth", objFig621_F_Parameters.Kzth.ToString());
                ReportParameter rpTopography = new ReportParameter("topography", objFig621_F_Parameters.Topography.ToString());
                ReportParameter rpUnitLabel = new ReportParameter("unitLabel", objFig621_F_Parameters.UnitLabel.ToString());
                ReportParameter rpCatConstant = new ReportParameter("catConstant", objFig621_F_Parameters.CategoryConstant.ToString());

                // Fixed text parameters, not computed values.
                ReportParameter rpEqualTo = new ReportParameter("equalTo", "=");

                ReportParameter rpqz = new ReportParameter("equation", "= qz.Gf.Cf");

                // Length parameters are formatted to two decimals and given a " ft" suffix; the
                // ratio parameters get two decimals only.
                ReportParameter rpHorizontalDimension = new ReportParameter("horizontalDimension", objFig621_F_Parameters.HorizontalDimension.ToString("N2")+" ft");

                ReportParameter rpHeightToTop = new ReportParameter("heightToTop", objFig621_F_Parameters.HeightToTop.ToString("N2") + " ft");

                ReportParameter rpVerticalDimension = new ReportParameter("verticalDimension", objFig621_F_Parameters.VerticalDimension.ToString("N2") + " ft");

                ReportParameter rpRatioOfSolidArea = new ReportParameter("ratioOfSolidArea", objFig621_F_Parameters.RatioOfSolidArea.ToString("N2"));

                ReportParameter rpHorizontalDimensionReturnCorner = new ReportParameter("horizontalDimensionReturnCorner", objFig621_F_Parameters.HorizontalDimensionReturnCorner.ToString("N2") + " ft");

                ReportParameter rpAspectRatio = new ReportParameter("aspectRatio", objFig621_F_Parameters.AspectRatio.ToString("N2"));

                ReportParameter rpClearanceRatio = new ReportParameter("clearanceRatio", objFig621_F_Parameters.ClearanceRatio.ToString("N2"));

                ReportParameter rpDepthRatio = new ReportParameter("depthRatio", objFig621_F_Parameters.DepthRatio.ToString("N2"));

                ReportParameter rpForceLabel = new ReportParameter("forceLabel", objFig621_F_Parameters.ForceLabel.ToString());

                ReportParameter rpCrossSection = new ReportParameter("crossSection", objFig621_F_Parameters.CrossSection.ToString());

                ReportParameter rpMomentLabel = new ReportParameter("momentLabel", objFig621_F_Parameters.MomentLabel.ToString());

                // Total of all interval areas, rounded to a whole number by N0.
                ReportParameter rpTotalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0"));

                // Index 0 of the shear array is the sum of the forces of every interval, because
                // Page5_GetDesignWindForcesShear accumulates from the top down. If the array was
                // never filled, indexing it throws a NullReferenceException.
                ReportParameter rpBaseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));

                // The moment at index 0 is taken about the lowest interval's lower height, so it
                // serves as the base moment.
                ReportParameter rpBaseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                ReportParameter rpMultFactorLabel = new ReportParameter("multFactorLabel", objFig621_F_Parameters.MultFactorLabel.ToString());

                // Topography values feed the lh, h, k1, x and k2 parameters.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                ReportParameter rpLh = new ReportParameter("lh", objTopogarphy.Lh.ToString("N2") + " ft");
                ReportParameter rpH = new ReportParameter("h", objTopogarphy.H.ToString("N2") + " ft");
                ReportParameter rpH_Lh = new ReportParameter("h_lh", objTopogarphy.H_Lh.ToString("N2"));
                ReportParameter rpK1 = new ReportParameter("k1", objTopogarphy.K1.ToString("N2"));
                ReportParameter rpX = new ReportParameter("x", objTopogarphy.X.ToString("N2") + " ft");
                ReportParameter rpX_Lh = new ReportParameter("x_lh", objTopogarphy.X_Lh.ToString("N2"));
                ReportParameter rpK2Value = new ReportParameter("k2Value", objTopogarphy.K2Value.ToString("N2"));
                ReportParameter rpK2Label = new ReportParameter("k2Label", objTopogarphy.K2Label.ToString());
                ReportParameter rpZ_Lh = new ReportParameter("z_lh", objTopogarphy.Z_Lh.ToString("N2"));

                // K3 is shown as fixed text, and the K2 label and z/Lh rows are flagged "Yes" to
                // hide; none of these come from the topography object.
                ReportParameter rpK3_h = new ReportParameter("k3_h", "Varies with height z");

                ReportParameter rpK3 = new ReportParameter("heading", "K3");

                ReportParameter rpK2Hide = new ReportParameter("hideK2Label", "Yes");

                ReportParameter rpHideZ_Lh = new ReportParameter("hideZLh", "Yes");


                // Gust-factor values; the G of this same class also feeds every pressure through
                // GetP.
                GustFactor.GustFactor objGustFactor = new WindAnalysis.Report.GustFactor.GustFactor();

                ReportParameter rpZmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter rpE = new ReportParameter("e", objGustFactor.E.ToString("N3"));
                ReportParameter rpt = new ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                ReportParameter rpc = new ReportParameter("c", objGustFactor.C.ToString("N3"));
                ReportParameter rpz = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                ReportParameter rplz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                ReportParameter rplz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter rpq = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                ReportParameter rpg = new ReportParameter("g", objGustFactor.G.ToString("N3"));
                ReportParameter rpWidth = new ReportParameter("width", objGustFactor.Width.ToString() + "   ft");
                ReportParameter rpDepth = new ReportParameter("depth", objGustFactor.Depth.ToString() + "   ft");

                objTopogarphy = null;
                objFig621_F_Parameters = null;
                objJobInformation = null;
                objGustFactor = null;

                // All parameters are applied in one call; only each parameter's name matters, not
                // its place in the array.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]{rpExpCategory,rpAlpha,rpZg,rpBasicWindSpeed,rpCategory,rpImpFactor,rpMeanRoofHeight,rpAirDensity,
                rpConstant,rpKp,rpKd,rpQh,rpMeanSeaLevel,rpKzth,rpTopography,rpUnitLabel,rpLh,rpH,rpH_Lh,rpK1,rpX,rpX_Lh,rpK2Value,rpK2Label,rpZ_Lh,rpK3_h,rpCompanyName,rpProject,rpSubject,rpLocation,
                rpFile,rpDate,rpEng,rpEqualTo,rpCatConstant,rpHorizontalDimension,rpHeightToTop,rpVerticalDimension,rpRatioOfSolidArea,
                rpHorizontalDimensionReturnCorner,rpAspectRatio,rpClearanceRatio,rpDepthRatio,rpForceLabel,rpK3,rpK2Hide,rpHideZ_Lh,rpCrossSection,rpMomentLabel,rpTotalArea,rpBaseShear,rpBaseMoment,
                rpZmin,rpE,rpt,rpc,rpz,rplz1,rplz2,rpq,rpg,rpWidth,rpDepth,rpMultFactorLabel,rpqz});

                // The handler reads objDesignWindPressure and objDesignWindForces when the viewer
                // processes a subreport, not now, so it sees whatever those fields hold at that
                // time. Each call of this method adds another subscription.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch(Exception ex)
            {
                throw ex;

            }

        }


        /// <summary>
        /// Prepares the data for the subreports
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Only the Fig621_F_Page1 subreport gets data sources; any other ReportPath is
                // left with none added.
                switch (e.ReportPath)
                {
                    case "Fig621_F_Page1":
                        // These data source names bind by name to the subreport's datasets. A null
                        // list from a failed builder is passed through unchanged.
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Subreport methods

        /// <summary>
        /// Gets the Design Wind Pressure values of fig 6-21F
        /// </summary>
        /// <returns></returns>
        private List<Fig621_F_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                // The topography object supplies K3 and the parameter object supplies Kd; both are
                // created once and reused for every row.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                Fig621_F_Parameters objFig621_F_Parameters = new Fig621_F_Parameters();

                float fMeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int nHeightIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int nOrderIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);  
                string sText = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new Helper.WindCalculation();
                objWindCalculation.HeightIntervalArray(fMeanRoofHeight, nHeightIndex, sText);
                List<Fig621_F_DesignWindPressure> lstPressure = new List<Fig621_F_DesignWindPressure>();

                // These per-row values are declared outside the loop but overwritten for each row
                // before they are formatted.
                float lKz = 0;
                float tk3 = 0;
                float lKzt = 0;
                float lKd = 0;
                float lqz = 0;
                float lcf = 0;
                float ltest = 0;
                float lp = 0;

                // Rows are read from the DataView's underlying Table, so they come in table order
                // whatever the view's sort or filter.
                DataView grdView = (DataView)WindAnalysis.WAnalysis.GlobalData.F621_grdFrcCoeChim.ItemsSource;

                for (int i = 0; i < grdView.Table.Rows.Count; i++)
                {
                    // Columns 0 and 1 hold the lower and upper heights of the row.
                    // Convert.ToSingle throws on an empty or non-numeric cell, which sends the
                    // whole method to the catch.
                    float lh1 = Convert.ToSingle(grdView.Table.Rows[i][0]);
                    float lh2 = Convert.ToSingle(grdView.Table.Rows[i][1]);

                    // A coefficient cell whose text is empty counts as 1. The value also becomes
                    // the divisor inside Getcf, so a cell of 5 with a mean roof height of 70 gives
                    // a ratio of 14.
                    float lcfValue = Convert.ToSingle(Convert.ToString(grdView.Table.Rows[i][2]) == string.Empty ? 1 : grdView.Table.Rows[i][2]);

                     // Every factor is evaluated at the row's upper height lh2, so a row from 0 to
                     // 15 is rated at 15.
                     lKz = GetKz(lh2);
                    tk3 = objTopogarphy.GetK3(lh2);
                    lKzt = GetKzt(lh2);
                    lKd = objFig621_F_Parameters.Kd;
                    lqz = Getqz(lh2);
                    lcf = lcfValue;
                    // ltest is the coefficient that Getcf derives from the grid value, while lcf
                    // keeps the grid value itself for the cf column.
                    ltest = Getcf(lcfValue);
                    // GetP recomputes qz and the coefficient internally; it does not use the
                    // values above.
                    lp = GetP(lh2, lcfValue);

                    // The height label joins both ends, for example "0.00  -  15.00", and every
                    // number is preformatted with N2, so the report receives strings.
                    lstPressure.Add(new Fig621_F_DesignWindPressure((lh1.ToString("N2") + "  -  " + lh2.ToString("N2")),
                        lKz.ToString("N2"), tk3.ToString("N2"), lKzt.ToString("N2"), lKd.ToString("N2"), lqz.ToString("N2"), lcf.ToString("N2"), ltest.ToString("N2"), lp.ToString("N2")
                        ));

                }
                return lstPressure;
            }
            catch
            {
                // Any failure yields null rather than a partial list, so the subreport gets a null
                // data source.
                return null;
            }

        }

        /// <summary>
        /// Gets the Design Wind Forces Values of fig 6-21F
        /// </summary>
        /// <returns></returns>
        private List<Fig621_F_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float fMeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int nHeightIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int OrderIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);  
                string sText = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new Helper.WindCalculation();
                // Each row of fHeightArray is an interval, with column 0 the lower height and
                // column 1 the upper height. Its row count sets the length of the shear, FYbar and
                // moment arrays, and indexes into Area and the coefficient grid, so those must
                // have at least as many rows.
                float[,] fHeightArray = objWindCalculation.HeightIntervalArray(fMeanRoofHeight, nHeightIndex, sText);

                // Order matters: Page5_GetMoment reads Page5_FYbarArray and Page5_ShearArray from
                // the fields, so shear and FYbar must be filled first.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(fHeightArray);
                Page5_FYbarArray = Page5_GetFYbar(fHeightArray);
                Page5_MomentArray = Page5_GetMoment(fHeightArray);

                List<Fig621_F_DesignWindForces> lstDesignWindForcesPressure = new List<Fig621_F_DesignWindForces>();

                int index = 0;
                int index1 = 0;
                float lcf = 0;
                DataView grdView = (DataView)WindAnalysis.WAnalysis.GlobalData.F621_grdFrcCoeChim.ItemsSource;

                // OrderIndex chooses top-down or bottom-up listing. With any other value the
                // switch adds nothing and an empty list is returned, though the Page5 arrays are
                // still filled.
                switch (OrderIndex)
                {
                    // The list is written from the last interval row down to the first. Grid row
                    // index1 mirrors index from the last grid row, so the coefficient row lines up
                    // with GetDesignWindForcesForce for OrderIndex 0. For example, with 4 grid rows,
                    // index 3 reads grid row 0.
                    case 0:

                        for (index = fHeightArray.GetUpperBound(0); index >= 0; index--)
                        {
                            index1 = grdView.Table.Rows.Count - 1 - index;

                            // The coefficient must come from the same grid row that
                            // GetDesignWindForcesForce picks, so that the pressure column and the
                            // force column use one coefficient.
                            lcf = Convert.ToSingle(Convert.ToString(grdView.Table.Rows[index1][2]) == string.Empty ? 1 : grdView.Table.Rows[index1][2]);

                            // Pressure and force are evaluated at the interval's upper height, and
                            // shear and moment come from the arrays filled above. Force, shear and
                            // moment are rounded with N0.
                            lstDesignWindForcesPressure.Add(new Fig621_F_DesignWindForces((fHeightArray[index, 0].ToString("N2") + "  -  " + fHeightArray[index, 1].ToString("N2")),
                                Area[index].ToString("N2"), GetP(fHeightArray[index, 1],lcf).ToString("N2"), GetDesignWindForcesForce(index, fHeightArray[index, 1]).ToString("N0"),
                                Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")
                                ));
                        }
                        break;

                    case 1:

                        // Ascending listing: the interval index and the grid row index are the
                        // same, matching the non-zero branch of GetDesignWindForcesForce.
                        for (index = 0; index <= fHeightArray.GetUpperBound(0); index++)
                        {
                            lcf = Convert.ToSingle(Convert.ToString(grdView.Table.Rows[index][2]) == string.Empty ? 1 : grdView.Table.Rows[index][2]);

                            lstDesignWindForcesPressure.Add(new Fig621_F_DesignWindForces((fHeightArray[index, 0].ToString("N2") + "  -  " + fHeightArray[index, 1].ToString("N2")),
                                Area[index].ToString("N2"), GetP(fHeightArray[index, 1],lcf).ToString("N2"), GetDesignWindForcesForce(index, fHeightArray[index, 1]).ToString("N0"),
                                Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")
                                ));
                        }
                        break;
                    default:
                        break;

                }

                return lstDesignWindForcesPressure;
            }
            catch
            {
                // Any failure, including one rethrown by the shear, FYbar or moment helpers,
                // returns null. Some Page5 arrays may already have been replaced by then.
                return null;
            }

        }


        /// <summary>
        /// Gets the Kz
        /// </summary>
        /// <returns></returns>
        private float GetKz(float C15)
        {
            double lvKz = 0;

            try
            {
                float Zg = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
                float Alpha = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;

                // Heights below 15 are raised to 15 before the ratio, and 2 / Alpha is floating
                // division because Alpha is a float. With Zg 960 and Alpha 4 the exponent is 0.5:
                // z of 10 uses 15, giving 2.01 × sqrt(15/960) = 2.01 × 0.125 = 0.251, and z of 60
                // gives 2.01 × 0.25 = 0.5025.
                lvKz = 2.01 * Math.Pow((((C15 < 15 ? 15 : C15) / Zg)), (2 / Alpha));

                return Convert.ToSingle(lvKz);
            }
            catch
            {
                // Returns whatever lvKz held, which is 0 if the exception came before the
                // assignment.
                return Convert.ToSingle(lvKz);
            }
        }

        /// <summary>
        /// Gets the Kzt
        /// </summary>
        /// <returns></returns>
        private float GetKzt(float Height)
        {
            // Rows are keyed by the topography index in the first column. GetVLookupValue reads
            // lookup columns 2, 3 and 4 below for the kzt multiplier, the divisor of X_Lh and
            // gamma.
            float[,] nmArr = new float[,]{ { 0,1.447f,1.5f,3}
                                                   ,{1,0.852f,4,2.5f}
                                                   ,{2,0.852f,1.5f,2.5f}
                                                   ,{3,1.0529f,1.5f,4f}
                                                   ,{4,0,0.25f,0}
                                                 };

            // Hill height and upwind distance come from text boxes. There is no try here, so
            // non-numeric text throws to the caller.
            float fH = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float fLh = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);

            int TopographyIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);

            int ExIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);

            float x = fH;
            float lh = fLh;

            // Ratio of hill height to upwind distance; for example, H 60 and Lh 100 give 0.6.
            float fDivResult = (float)(x / lh);

            // If any of these flags is set, the method returns 1 regardless of the rest. The flags
            // cover a ratio under 0.2, a hill height under 15 for exposure index 2 or 3, and a
            // hill height under 60 for index 0 or 1.
            bool blwx1 = fDivResult < 0.2 ? true : false;
            bool blwx2 = false;
            bool blwx3 = ExIndex == 3 && fH < 15 ? true : false;
            bool blwx4 = ExIndex == 2 && fH < 15 ? true : false;
            bool blwx5 = (ExIndex == 1 || ExIndex == 0) && fH < 60 ? true : false;

            bool blShadwx1 = (blwx1 || blwx2 || blwx3 || blwx4 || blwx5) ? true : false;

            // The ratio is capped at 0.5 for the multiplier, so 0.6 becomes 0.5.
            float kmlm = fDivResult > 0.5f ? 0.5f : fDivResult;

            // kH and kKm are picked from fixed lists at position TopographyIndex + 1.
            float kH = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(TopographyIndex + 1, new float[] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float kKm = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(TopographyIndex + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });

            float klmValue = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TopographyIndex), nmArr, 2, 1);

            // kzt is the entry at position ExIndex + 1; every entry except the fixed 0 is scaled
            // by the capped ratio kmlm.
            float kzt = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(ExIndex + 1, new float[] { 0, kH * kmlm, klmValue * kmlm, kKm * kmlm });

            // When the ratio exceeds 0.5, the effective length becomes twice the hill height: H 60
            // with Lh 100 gives 120 instead of 100.
            float fLhUsed = fDivResult > 0.5f ? x * 2 : lh;

            // Lh here holds the crest distance read from the X text box, divided by the effective
            // length. k2 = 1 − X_Lh / lookup, floored at 0, so a point far enough from the crest
            // gives Result 0 and then a return of 1.
            float Lh = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float X_Lh = Lh / fLhUsed;
            float k2 = (float)(1 - (X_Lh / WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TopographyIndex), nmArr, 3, 1)));
            float Result = k2 < 0 ? 0 : k2;

            float gamma = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TopographyIndex), nmArr, 4, 1);
            float L = fLhUsed;

            // Only this factor depends on the height argument: exp(−gamma × Height / L) falls as
            // height rises, so the returned value shrinks toward 1 up the structure.
            float z_lh = (float)(Math.Exp(-gamma * Height / L));

            // Returns (1 + kzt × Result × z_lh) squared, or 1 when shadowed; for instance, 0.5 ×
            // 0.5 × 1 gives 1.25 squared = 1.5625.
            float kz = blShadwx1 ? 1 : (float)Math.Pow(1 + (kzt * Result * z_lh), 2);

            return kz;
        }

        /// <summary>
        /// Gets the qz
        /// </summary>
        /// <returns></returns>
        private float Getqz(float Height)
        {
            float lqz = 0;
            try
            {

                // A new parameter object is built on every call, only to supply Kd.
                Fig621_F_Parameters objFig621_F_Parameters = new Fig621_F_Parameters();


                float fct = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant;
                float fkh = GetKz(Height);
                float fkzt = GetKzt(Height);
                float fkd = objFig621_F_Parameters.Kd;
                float fv2 = (float)(Math.Pow((WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed), 2));
                float fdi = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor;

                float fConst = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                // The product of the constant, Kz, Kzt, Kd, basic wind speed squared, the
                // importance factor and UnitPressureValue; GetKz and GetKzt are both recomputed at
                // this height.
                lqz = fct * fkh * fkzt * fkd * fv2 * fdi * fConst;

                return lqz;
            }
            catch
            {
                // Returns 0 if anything fails before the product is assigned, which then falls
                // below a positive MinPressure in GetP.
                return lqz;
            }
        }

        /// <summary>
        /// Gets the Pressure
        /// </summary>
        /// <returns></returns>
        private float GetP(float Height, float Dia)
        {

            float lP = 0;
            try
            {
                // A new GustFactor is created on every call, only to supply G.
                GustFactor.GustFactor objGustFactor = new WindAnalysis.Report.GustFactor.GustFactor();

                float lG = objGustFactor.G;
                float lTest1 = Getcf(Dia);

                // Pressure is qz × G × cf, raised to MinPressure when lower. For example, qz 20, G
                // 0.85 and cf 1.3 give 22.1, which is kept if MinPressure is 16, while a product
                // of 12 becomes 16. Getqz runs twice when the floor does not apply.
                lP = Getqz(Height) * lG * lTest1 < WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure ? WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure : Getqz(Height) * lG * lTest1;

                return lP;
            }
            catch
            {
                // On failure this returns 0, not MinPressure.
                return lP;
            }
        }

        /// <summary>
        /// Gets the cf
        /// </summary>
        /// <returns></returns>
        private float Getcf(float I15)
        {
            float lcf = 0;
            try
            {
                // nCrosss comes from the cross-section radio group and picks the same position in
                // both arrays.
                int nCrosss = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F621_optCrossSection);

                float MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

                // Each entry is linear in the ratio MeanRoofHeight / I15; the first array serves
                // ratios up to 7 and the second serves larger ones.
                float[] ChoiceArray1 = new float[] {
                   (float)(0.0167 * MeanRoofHeight /I15) + 1.2823f
                  ,(float)(0.0167 * MeanRoofHeight/I15)+0.9833f
                  ,(float)(0.0333 * MeanRoofHeight/I15)+0.9667f
                  ,(float)(0.0167 * MeanRoofHeight /I15)+0.4833f
                  ,(float)(0.0167 * MeanRoofHeight /I15)+0.6833f
                  ,(float)(0.0333 * MeanRoofHeight /I15)+0.7667f
                  ,(float)(0.0167 * MeanRoofHeight /I15)+0.6833f
                };

                float[] ChoiceArray2 = new float[] {
                   (float)(0.0333 * MeanRoofHeight/I15) + 1.1667f
                  ,(float)(0.0222 * MeanRoofHeight/I15) + 0.9444f
                  ,(float)(0.0111 * MeanRoofHeight/I15) + 1.1222f
                  ,(float)(0.0056 * MeanRoofHeight/I15) + 0.5611f
                  ,(float)(0.0056 * MeanRoofHeight /I15)+0.7611f
                  ,(float)(0.0111 * MeanRoofHeight /I15)+0.9222f
                  ,(float)(0.0222 * MeanRoofHeight/I15) + 0.6444f
                };

                float lvalue1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(nCrosss, ChoiceArray1);
                float lvalue2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(nCrosss, ChoiceArray2);
                // For example, with MeanRoofHeight 70: I15 of 10 gives ratio 7, so the first
                // array's first entry is 0.0167 × 7 + 1.2823 = 1.399. I15 of 5 gives 14, so the
                // second array's first entry is 0.0333 × 14 + 1.1667 = 1.633.
                lcf = (MeanRoofHeight / I15) <= 7 ? lvalue1 : lvalue2;

                return lcf;
            }
            catch
            {
                // Returns 0 on failure.
                return lcf;
            }


        }

        /// <summary>
        /// Gets the Shear
        /// </summary>
        /// <returns></returns>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int index = 0;

                float[] DesignWindForcesShearArray;


                index = HeightArray.GetUpperBound(0);
                // One slot per interval; GetUpperBound(0) is the last index, so the length is that
                // plus 1.
                DesignWindForcesShearArray = new float[index + 1];

                // Walks from the top interval down, so each slot adds its own force to the total
                // of all intervals above it: forces 100, 200 and 300 at indices 2, 1 and 0 give
                // shear 100, 300 and 600.
                for (index = HeightArray.GetUpperBound(0); index >= 0; index--)
                {


                    if (index == HeightArray.GetUpperBound(0))
                    {
                        DesignWindForcesShearArray[index] = GetDesignWindForcesForce(index, HeightArray[index, 1]);
                        shearValue = DesignWindForcesShearArray[index];
                    }
                    else
                    {
                        DesignWindForcesShearArray[index] = GetDesignWindForcesForce(index, HeightArray[index, 1]) + shearValue;
                        shearValue = DesignWindForcesShearArray[index];
                    }

                }

                shearValue = 0;

                return DesignWindForcesShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the fybar
        /// </summary>
        /// <returns></returns>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {

            try
            {
                int index = 0;
                float[] nfybar;

                index = HeightArray.GetUpperBound(0);
                nfybar = new float[index + 1];

                // Accumulates force times the interval's mid-height from the top down: a 0 to 15
                // interval with force 300 adds 300 × 7.5 = 2250. Each slot holds the sum for its
                // interval and every interval above it.
                for (index = HeightArray.GetUpperBound(0); index >= 0; index--)
                {
                   
                    if (index == HeightArray.GetUpperBound(0))
                    {
                        fYbar = GetDesignWindForcesForce(index, HeightArray[index, 1]) * (HeightArray[index, 1] + HeightArray[index, 0]) / 2;
                        nfybar[index] = fYbar;
                    }
                    else
                    {
                        fYbar = (GetDesignWindForcesForce(index, HeightArray[index, 1])) * (HeightArray[index, 1] + HeightArray[index, 0]) / 2 + fYbar;
                        nfybar[index] = fYbar;
                    }
                }
                fYbar = 0;

                return nfybar;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Gets the moment
        /// </summary>
        /// <returns></returns>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int index = 0;

                index = HeightArray.GetUpperBound(0);
                // Writes straight into the Page5_MomentArray field and reads Page5_FYbarArray and
                // Page5_ShearArray, so both must already hold arrays with at least this many
                // entries.
                Page5_MomentArray = new float[index + 1];

                for (index = HeightArray.GetUpperBound(0); index >= 0; index--)
                {
                    // Subtracting shear times the interval's lower height turns the summed force ×
                    // mid-height into the moment about that lower height. For forces 200 on 15–30
                    // and 100 on 30–45, index 1 gives 4500 + 3750 − 300 × 15 = 3750, then divides
                    // by UnitForceValue and multiplies by UnitMomentValue.
                    Page5_MomentArray[index] = ((Page5_FYbarArray[index] - (Page5_ShearArray[index] * HeightArray[index, 0])) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue)
                     * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page5_MomentArray;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Force
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="Height">Height</param>
        /// <returns>Force</returns>
        private float GetDesignWindForcesForce(int index, float Height)
        {

            try
            {

                // The grid and the order option are re-read on every call.
                DataView grdView = (DataView)WindAnalysis.WAnalysis.GlobalData.F621_grdFrcCoeChim.ItemsSource;
                int OrderIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);

                int rowIndex = 0;

                // When OrderIndex is 0, grid rows run opposite to the interval index: with 4 rows,
                // index 0 uses row 3.
                if (OrderIndex == 0)
                {
                    rowIndex = grdView.Table.Rows.Count - 1 - index;
                }
                else
                    rowIndex = index;


                // Empty coefficient text counts as 1, as in the list builders.
                float lcf = Convert.ToSingle(Convert.ToString(grdView.Table.Rows[rowIndex][2]) == string.Empty ? 1 : grdView.Table.Rows[rowIndex][2]);
                float HA = Area[index];
                float lp = GetP(Height, lcf);

                // Dividing p by UnitPressureValue removes the pressure unit factor before scaling
                // by UnitForceValue and MultFactor. Nothing is cached, so the shear, FYbar and
                // list builders each recompute GetP through this call for every interval.
                return (HA * (lp / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MultFactor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


    }
}
