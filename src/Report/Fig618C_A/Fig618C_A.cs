/*
 * Builds the data for the Fig618C_A wind report in a ReportViewer's local report. GetReportData
 * loads the embedded report definition and sets its header parameters from job, wind and
 * topography values. It then builds two four-row tables, clear flow and obstructed flow, and hooks
 * subreport processing so those tables reach the page subreport. Each row's Cn comes from GetCn,
 * which interpolates one of the two coefficient tables at the roof angle. Each row's pressure
 * comes from GetP. The two row lists are the only state shared between GetReportData and the event
 * handler, and they are filled before the handler is attached.
 */
using System;
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig618C_A
{
    class Fig618C_A : IReport
    {
        #region "Get Report Data"
        /// <summary>
        /// Read by LocalReport_SubreportProcessing when the report engine calls it. Each list holds
        /// null if its builder caught an exception.
        /// </summary>
        private List<Fig618C_A_ClearFlow> objClearFlow;
        private List<Fig618C_A_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Steps run in a fixed order: set the report definition, set the parameters, build both
        /// row lists, then attach the handler. Every parameter value is already a string, mostly
        /// formatted by Fig618C_A_Report_Parameter.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Set first, because SetParameters checks parameter names against the loaded
                // definition and throws on a name the .rdlc does not declare.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618C_A.Fig618C_A.rdlc";

                Fig618C_A_Report_Parameter rptParameters = new Fig618C_A_Report_Parameter();
                JobInformation.JobInformation jobInformation = new JobInformation.JobInformation();

                ReportParameter paramcompanyName = new ReportParameter("companyName", jobInformation.CompanyName.ToString());
                ReportParameter paramproject = new ReportParameter("project", jobInformation.Project.ToString());
                ReportParameter paramsubject = new ReportParameter("subject", jobInformation.Subject.ToString());
                ReportParameter paramlocation = new ReportParameter("location", jobInformation.Location.ToString());
                ReportParameter paramfile = new ReportParameter("file", jobInformation.File.ToString());
                ReportParameter paramdate = new ReportParameter("date", jobInformation.Date.ToString());
                ReportParameter parameng = new ReportParameter("eng", jobInformation.Engg.ToString());

                ReportParameter paramconstant = new ReportParameter("constant", rptParameters.Constant.ToString());
                // A unit suffix is appended after three spaces to an already N2-formatted string,
                // so 500 becomes "500.00   ft".
                ReportParameter paramMeanSeaLevel = new ReportParameter("meanSeaLevel", rptParameters.MeanSeaLevel.ToString() + "   ft");
                ReportParameter paramAirDensity = new ReportParameter("airDensity", rptParameters.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter paramcategory = new ReportParameter("category", rptParameters.Category.ToString());
                ReportParameter paramimpFactor = new ReportParameter("impFactor", rptParameters.ImportanceFactor.ToString());
                ReportParameter paramExpCategory = new ReportParameter("expCategory", rptParameters.ExposureCategory.ToString());
                ReportParameter paramalpha = new ReportParameter("alpha", rptParameters.Alpha.ToString());
                ReportParameter paramzg = new ReportParameter("zg", rptParameters.Zg.ToString() + "   ft");
                ReportParameter paramBasicWindSpeed = new ReportParameter("basicWindSpeed", rptParameters.BasicWindSpeed.ToString() + "   mph");
                ReportParameter paramMeanRoofHeight = new ReportParameter("meanRoofHeight", rptParameters.MeanRoofHeight.ToString() + "   ft");
                // The "kz" parameter carries Kh, the same value each table row receives as its Kz.
                ReportParameter paramK = new ReportParameter("kz", rptParameters.Kh.ToString());
                ReportParameter paramKzth = new ReportParameter("kzth", rptParameters.Kzth.ToString());
                ReportParameter paramtopography = new ReportParameter("topography", rptParameters.Topography.ToString());

                // The topography properties are formatted here with N2, so 1.5 shows as "1.50".
                // Lengths get " ft" with a single space, unlike the three spaces used above.
                AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();
                ReportParameter paramLh = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                ReportParameter paramH = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");
                ReportParameter paramH_Lh = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                ReportParameter parameK1 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                ReportParameter paramX = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");
                ReportParameter paramX_Lh = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));
                ReportParameter paramK2Value = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                ReportParameter paramK2Label = new ReportParameter("k2Label", objTopography.K2Label.ToString());
                ReportParameter paramZ_Lh = new ReportParameter("z_lh", objTopography.Z_Lh1.ToString("N2"));
                ReportParameter paramK3_H = new ReportParameter("k3_h", objTopography.K3_H.ToString("N2"));

                // These are fixed strings, not derived from the job or wind data.
                ReportParameter paramHeading = new ReportParameter("heading", "K3");
                ReportParameter paramhideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter paramzlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter paramKd = new ReportParameter("kd", rptParameters.Kd.ToString());

                ReportParameter paramUnitLabel = new ReportParameter("unitLabel", rptParameters.UnitLabel.ToString());

                ReportParameter parameqlbl = new ReportParameter("equalTo", "=");
                // This is display text only; GetP does the pressure arithmetic.
                ReportParameter parameqp = new ReportParameter("equation", "= qz.G.Cn");
                ReportParameter parameRoofAngle = new ReportParameter("roofAngle", rptParameters.RoofAngle.ToString() + " deg.");

                ReportParameter paramCatConstant = new ReportParameter("catConstant", rptParameters.CategoryConstant.ToString());

                // Built before the handler is attached, so both lists are ready whenever the page
                // subreport is processed.
                objClearFlow = GetFig618C_A_ClearFlow();
                objObstructedFlow = GetFig618C_A_ObstructedFlow();

                // Clearing these locals only drops the references; each ReportParameter already
                // holds its string value.
                objTopography = null;
                rptParameters = null;
                jobInformation = null;

                reportViewer.LocalReport.SetParameters(new ReportParameter[]
                {
                    paramExpCategory, paramalpha, paramzg, paramBasicWindSpeed,
                    paramcategory, paramimpFactor, paramMeanRoofHeight, paramAirDensity, paramconstant, paramK,paramKd,
                    paramMeanSeaLevel, paramKzth, paramtopography, paramUnitLabel,
                    paramLh, paramH, paramH_Lh, 
                    parameK1,paramX,paramX_Lh,paramK2Value,paramK2Label,paramZ_Lh,paramK3_H,
                    paramcompanyName, paramproject, paramsubject, paramlocation, paramfile,paramdate,
                    parameng, 
                    
                    parameqlbl, parameRoofAngle, paramCatConstant,paramHeading,paramhideK2Label,paramzlhLabel,parameqp                    
                });

                // The handler reads the two fields at event time rather than capturing the lists
                // now.
                reportViewer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Only the page subreport path receives data sources; any other subreport path
                // passes through with nothing added.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig618C_A.Fig618C_A_Page1":
                        // The data source names must match the dataset names declared in the page
                        // subreport definition.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        // The lists are kept after the page subreport is served, so a second
                        // processing of that subreport gets the same data.
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns four rows whose indices line up across arrLoadCase, arrGamma, arrSide and arrCp.
        /// The first table of _arrClearFlow supplies indices 0 and 1 (A windward, A leeward), and
        /// the second supplies 2 and 3 (B). Any exception makes the method return null, including a
        /// null arrCp from GetCn.
        /// </summary>
        private List<Fig618C_A_ClearFlow> GetFig618C_A_ClearFlow()
        {
            try
            {
                List<String> arrLoadCase = new List<String>() { "A", "A", "B", "B" };
                List<String> arrGamma = new List<String>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<String> arrSide = new List<String>() { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618C_A_ClearFlow> colFig618C_A_ClearFlow = new List<Fig618C_A_ClearFlow>();
                Fig618C_A_Report_Parameter rptParameters = new Fig618C_A_Report_Parameter();

                String K3 = GetK3();
                String p = String.Empty;
                // The roof angle arrives as raw text box text. Text that is not numeric makes
                // Convert.ToSingle throw, and the catch returns null.
                List<float> arrCp = GetCn(Convert.ToSingle(rptParameters.RoofAngle), _arrClearFlow);

                for (int arrLoadCaseIndex = 0; arrLoadCaseIndex < arrLoadCase.Count; arrLoadCaseIndex++)
                {
                    // The pressure uses the unrounded global Qh and the unrounded Cn. The row
                    // instead shows qh and Cn rounded to two decimals, so a recomputation from the
                    // displayed values can differ slightly.
                    p = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh, arrCp[arrLoadCaseIndex]);

                    colFig618C_A_ClearFlow.Add(new Fig618C_A_ClearFlow(
                            arrLoadCase[arrLoadCaseIndex], arrGamma[arrLoadCaseIndex], arrSide[arrLoadCaseIndex],
                            rptParameters.Kh, K3, rptParameters.Kzth, rptParameters.Kd, rptParameters.qh, arrCp[arrLoadCaseIndex].ToString("N2"), p
                            )
                        );
                }

                return colFig618C_A_ClearFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same shape and row order as GetFig618C_A_ClearFlow, but the coefficients come from
        /// _arrObstructedFlow.
        /// </summary>
        private List<Fig618C_A_ObstructedFlow> GetFig618C_A_ObstructedFlow()
        {
            try
            {
                List<String> arrLoadCase = new List<String>() { "A", "A", "B", "B" };
                List<String> arrGamma = new List<String>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<String> arrSide = new List<String>() { "Windward", "Leeward", "Windward", "Leeward" };

                List<Fig618C_A_ObstructedFlow> colFig618C_A_ObstructedFlow = new List<Fig618C_A_ObstructedFlow>();
                Fig618C_A_Report_Parameter rptParameters = new Fig618C_A_Report_Parameter();

                String K3 = GetK3();
                String p = String.Empty;
                List<float> arrCp = GetCn(Convert.ToSingle(rptParameters.RoofAngle), _arrObstructedFlow);

                for (int arrLoadCaseIndex = 0; arrLoadCaseIndex < arrLoadCase.Count; arrLoadCaseIndex++)
                {
                    p = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh, arrCp[arrLoadCaseIndex]);

                    colFig618C_A_ObstructedFlow.Add(new Fig618C_A_ObstructedFlow(
                            arrLoadCase[arrLoadCaseIndex], arrGamma[arrLoadCaseIndex], arrSide[arrLoadCaseIndex],
                            rptParameters.Kh, K3, rptParameters.Kzth, rptParameters.Kd, rptParameters.qh, arrCp[arrLoadCaseIndex].ToString("N2"), p
                            )
                        );
                }

                return colFig618C_A_ObstructedFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns K3_H formatted with N2, so 0.8 becomes "0.80". Any exception returns null, and
        /// that null becomes every row's K3.
        /// </summary>
        private String GetK3()
        {
            try
            {
                AP_Topogarphy_SubReport objFig618C_K3 = new AP_Topogarphy_SubReport();
                double K3_H = objFig618C_K3.K3_H;
                objFig618C_K3 = null;
                return K3_H.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes p = qh × 0.85 × Cn. When UseMinWindPressure is 1, a result inside ±MinPressure
        /// is pushed out to the limit that has its sign. For example, with MinPressure 16, qh 20
        /// and Cn −0.5, p_actual is −8.5 and becomes −16.00. With Cn 1.2, p_actual is 20.4 and
        /// stays 20.40.
        /// </summary>
        private String GetP(float qh, float Cn)
        {
            String p = String.Empty;

            try
            {
                double minWindPressureMin = -WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                double minWindPressureMax = (WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure);

                // The 0.85 factor multiplies every pressure in both tables.
                float p_actual = qh * 0.85f * Cn; //static wind pressure

                // A result of exactly zero counts as non-negative, so it is raised to
                // +MinPressure.
                double p_useMin = p_actual < 0 ? minWindPressureMin : minWindPressureMax;
                // The bounds are inclusive, so a result exactly at ±MinPressure is still replaced,
                // by the limit of its own sign.
                double p_normal = (p_actual >= minWindPressureMin && p_actual <= minWindPressureMax) ? p_useMin : p_actual;

                p = (WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? p_normal : p_actual).ToString("N2");

                return p;
            }
            catch
            {
                // Returns an empty string on any exception, because p has not been assigned yet.
                return p;
            }
        }

        //getting CN value from the array
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // GetCn returns two values per table in arrCn, so the two-table arrays here give four
            // values. The order is table 0's pair, then table 1's pair. Any exception returns
            // null, including text in the height or width boxes that is not numeric.
            float roofangle_min = 0;
            float roofangle_max = 0;
            int roofangle_min_index = 0;
            int roofangle_max_index = 0;
            int roofangle_exact_match_index = 0;

            float cn2 = 0;
            float cn2_max = 0;
            float cn3 = 0;
            float cn3_max = 0;

            float cn2_gable = 0;
            float cn3_gable = 0;
            float cn_degree_37_5 = 0;
            float cn2_degree_37_5 = 0;

            float h = 0;
            float w = 0;

            List<float> arrCp = new List<float>();

            try
            {
                for (int arrindex = 0; arrindex < arrCn.Length; arrindex++)
                {
                    // Everything is reset on each pass so that no value from the previous table
                    // carries into the next.
                    cn2 = 0;
                    cn2_max = 0;
                    cn3 = 0;
                    cn3_max = 0;
                    cn2_gable = 0;
                    cn3_gable = 0;
                    cn_degree_37_5 = 0;
                    cn2_degree_37_5 = 0;
                    roofangle_min_index = 0;
                    roofangle_max_index = 0;

                    roofangle_min_index = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[arrindex], 1, 1);
                    // GetMatchIndex counts rows from 1, so 7 is the last row of the seven-row
                    // tables and the upper index stays there.
                    roofangle_max_index = (roofangle_min_index == 7 ? 7 : roofangle_min_index + 1);
                    // Returns −1 when no row's angle equals RoofAngle exactly; otherwise it gives
                    // the matching row.
                    roofangle_exact_match_index = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[arrindex], 1, 1);

                    // In GetIndexValue, column 1 serves as the angle, and columns 2 and 3 as the
                    // two Cn values. These match direct array columns 0, 1 and 2 below.
                    roofangle_min = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_min_index, 1, 1);
                    roofangle_max = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_max_index, 1, 1);

                    cn2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_min_index, 2, 1);
                    cn3 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_min_index, 3, 1);

                    if (roofangle_exact_match_index == -1)
                    {
                        // With no exact match, the upper value comes from the next row up, which
                        // brackets the angle for interpolation.
                        cn2_max = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_max_index, 2, 1);
                        cn3_max = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_max_index, 3, 1);
                    }
                    else
                    {
                        // With an exact match, the upper value comes from the matched row itself.
                        cn2_max = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_exact_match_index, 2, 1);
                        cn3_max = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrindex], roofangle_exact_match_index, 3, 1);
                    }
                    // At 45 the values are read straight from the last row (zero-based index 6),
                    // because both bounds there are row 7 and the interpolation would divide by
                    // zero.
                    if (RoofAngle == 45f)
                    {
                        cn2_gable = arrCn[arrindex][6, 1];
                        cn3_gable = arrCn[arrindex][6, 2];
                    }
                    else
                    {
                        // Linear interpolation between the bounding rows. With bounds 7.5 and 15
                        // on clear-flow table 0 and RoofAngle 10, the fraction is 2.5 / 7.5 = 1/3.
                        // That gives a windward value of (1/3)(−1.1 − (−1.1)) − 1.1 = −1.1 and a
                        // leeward value of (1/3)(0.4 − 0.3) + 0.3 ≈ 0.333.
                        cn2_gable = ((Math.Abs(RoofAngle - roofangle_min))
                                            / (Math.Abs(roofangle_max - roofangle_min)) * (cn2_max - cn2) + cn2);

                        cn3_gable = ((Math.Abs(RoofAngle - roofangle_min))
                                            / (Math.Abs(roofangle_max - roofangle_min)) * (cn3_max - cn3) + cn3);
                    }

                    // Building height and width are reread from their text boxes on every pass of
                    // the loop.
                    h = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    w = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text);

                    // The ratio range is inclusive. For example, h 20 and w 40 give 0.5, which is
                    // inside it. Outside the range, both values for this table are zero, so p then
                    // comes only from GetP's minimum rule or is 0.
                    if ((h / w) >= 0.25 && (h / w) <= 1)
                    {
                        // Below 7.5 degrees, the 0-degree row is used as is, without
                        // interpolation. An angle of 5 on clear-flow table 0 gives 1.2 and 0.3.
                        if (RoofAngle < 7.5)
                        {
                            cn_degree_37_5 = arrCn[arrindex][0, 1];
                            cn2_degree_37_5 = arrCn[arrindex][0, 2];
                        }
                        else
                        {
                            cn_degree_37_5 = cn2_gable;
                            cn2_degree_37_5 = cn3_gable;
                        }
                    }
                    else
                    {
                        cn_degree_37_5 = 0;
                        cn2_degree_37_5 = 0;
                    }

                    // Each pair is added in windward-then-leeward order, matching arrSide in the
                    // row builders.
                    arrCp.Add(cn_degree_37_5);
                    arrCp.Add(cn2_degree_37_5);
                }
                return arrCp;
            }
            catch
            {
                return null;
            }
        }

        #region "Array Declaration"
        /// <summary>
        /// Each table has seven rows of {angle, Cn, Cn} running from 0 to 45 in steps of 7.5. GetCn
        /// depends on exactly seven rows through its cap of 7 and its direct index 6. The first
        /// table feeds load case A, the second load case B.
        /// </summary>
        private float[][,] _arrClearFlow = { new float[,] { { 0, 1.2F, 0.3F }, { 7.5F, -1.1F, 0.3F }, { 15, -1.1F, 0.4F }, { 22.5F, -1.1F, -0.1F }, { 30, -1.3F, -0.3F }, { 37.5F, -1.3F, -0.6F }, { 45, -1.1F, -0.9F } }, 
                                            new float[,] { { 0, -1.1F, -0.1F }, { 7.5F, -0.2F, 1.2F }, { 15, 0.1F, 1.1F }, { 22.5F, -0.1F, 0.8F }, { 30, -0.1F, 0.9F }, { 37.5F, 0.2F, 0.6F }, { 45, 0.3F, 0.5F } } };

        /// <summary>
        /// Same layout and row count as _arrClearFlow, so the same GetCn indices apply.
        /// </summary>
        private float[][,] _arrObstructedFlow = { new float[,] { { 0, -0.5F, -1.2F }, { 7.5F, -1.6F, -0.5F }, { 15, -1.2F, -0.5F }, { 22.5F, -1.2F, -0.6F }, { 30, -1.4F, -0.4F }, { 37.5F, -1.4F, -0.3F }, { 45, -1.2F, -0.3F } }, 
                                            new float[,] { { 0, -1.1F, -0.6F }, { 7.5F, -0.9F, -0.8F }, { 15, -0.6F, -0.8F }, { 22.5F, -0.8F, -0.8F }, { 30, -0.2F, -0.5F }, { 37.5F, -0.3F, -0.4F }, { 45, -0.3F, -0.4F } } };
        #endregion
        #endregion
    }
}
