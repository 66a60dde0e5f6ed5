/*
 * Fills the Fig618C_F report for a ReportViewer. GetReportData points the local report at its
 * embedded definition and turns job details, wind values and topography values into text
 * parameters. It also builds two four-row lists of roof pressure rows and keeps them in fields;
 * the viewer reads them later, when it raises SubreportProcessing for the Page2 subreport. Both
 * lists are built the same way: GetCn looks up and interpolates two coefficients per scenario from
 * a hard-coded table at the entered roof angle, GetP turns each coefficient into a pressure using
 * qh and the gust factor, and GetK3 supplies the shared K3 text. The inputs come from GlobalData
 * at the time of the call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Windows;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.WAnalysis;


namespace WindAnalysis.Report.Fig618C_F
{
    class Fig618C_F : IReport
    {
        /// <summary>
        /// Must run before the viewer renders, because the parameters and the subreport handler are
        /// attached only here. The two row lists are built before the handler is subscribed, so the
        /// handler finds the fields already set for this call, although either list can be null if
        /// its builder failed.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The resource name must match the embedded .rdlc path, and the parameter names
                // set below must be ones the report definition declares.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618C_F.Fig618C_F.rdlc";


                #region

                // objRP reads GlobalData inside each property getter, so these parameters reflect
                // the inputs at the moment the report is requested.
                Fig618C_F_Report_Parameter objRP = new Fig618C_F_Report_Parameter();
                JobInformation.JobInformation objJob = new JobInformation.JobInformation();
                ReportParameter paraCompanyName = new ReportParameter("companyName", objJob.CompanyName.ToString());
                ReportParameter paraProject = new ReportParameter("project", objJob.Project.ToString());
                ReportParameter paraSubject = new ReportParameter("subject", objJob.Subject.ToString());
                ReportParameter paraLocation = new ReportParameter("location", objJob.Location.ToString());
                ReportParameter paraFile = new ReportParameter("file", objJob.File.ToString());
                ReportParameter paraDate = new ReportParameter("date", objJob.Date.ToString());
                ReportParameter paraEng = new ReportParameter("eng", objJob.Engg.ToString());


                ReportParameter paraConstant = new ReportParameter("constant", objRP.Constant.ToString());
                // Units are appended as plain text here, so the report prints the number and unit
                // exactly as built.
                ReportParameter paraMeanSeaLevel = new ReportParameter("meanSeaLevel", objRP.MeanSeaLevel.ToString() + "   ft");
                ReportParameter paraAirDensity = new ReportParameter("airDensity", objRP.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter paraCategory = new ReportParameter("category", objRP.Category.ToString());
                ReportParameter paraImpFactor = new ReportParameter("impFactor", objRP.ImportanceFactor.ToString());
                ReportParameter paraExpCategory = new ReportParameter("expCategory", objRP.ExposureCategory.ToString());
                ReportParameter paraAlpha = new ReportParameter("alpha", objRP.Alpha.ToString());
                ReportParameter paraZg = new ReportParameter("zg", objRP.Zg.ToString() + "   ft");
                ReportParameter paraBasicWindSpeed = new ReportParameter("basicWindSpeed", objRP.BasicWindSpeed.ToString() + "   mph");
                ReportParameter paraHeight = new ReportParameter("height", objRP.Height.ToString() + "   ft");
                // The parameter named kz carries the Kh value.
                ReportParameter paraKz = new ReportParameter("kz", objRP.Kh.ToString());
                ReportParameter paraKzth = new ReportParameter("kzth", objRP.Kzth.ToString());
                ReportParameter paraTopography = new ReportParameter("topography", objRP.Topography.ToString());

                AP_Topogarphy_SubReport objAPTopo = new AP_Topogarphy_SubReport();
                // Topography values are formatted to two decimals here, whereas the objRP values
                // arrive already formatted by their own getters.
                ReportParameter paraLh = new ReportParameter("lh", objAPTopo.Lh.ToString("N2") + " ft");
                ReportParameter paraH = new ReportParameter("h", objAPTopo.H.ToString("N2") + " ft");
                ReportParameter parah_Lh = new ReportParameter("h_lh", objAPTopo.H_Lh.ToString("N2"));
                ReportParameter paraK1 = new ReportParameter("k1", objAPTopo.K1.ToString("N2"));
                ReportParameter paraX = new ReportParameter("x", objAPTopo.X.ToString("N2") + " ft");
                ReportParameter paraX_Lh = new ReportParameter("x_lh", objAPTopo.X_Lh.ToString("N2"));
                ReportParameter paraK2Value = new ReportParameter("k2Value", objAPTopo.K2Value.ToString("N2"));
                ReportParameter paraK2Label = new ReportParameter("k2Label", objAPTopo.K2Label.ToString());
                ReportParameter paraZ_Lh = new ReportParameter("z_lh", objAPTopo.Z_Lh1.ToString("N2"));
                ReportParameter paraK3_H = new ReportParameter("k3_h", objAPTopo.K3_H.ToString("N2"));
                // These four parameters are fixed text rather than computed values: the heading
                // label, the hideK2Label flag set to Yes, the Z/Lh label and the equation text.
                ReportParameter paraHading = new ReportParameter("heading", "K3");
                ReportParameter paraHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter paraZLhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter paraKd = new ReportParameter("kd", objRP.Kd.ToString());
                ReportParameter paraUnitLabel = new ReportParameter("unitLabel", objRP.UnitLabel.ToString());
                ReportParameter paraEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter paraEquation = new ReportParameter("equation", "= qz.G.Cn");
                ReportParameter paraRoofAngle = new ReportParameter("roofAngle", objRP.RoofAngle.ToString() + " deg.");

                ReportParameter paraCategoryConstant = new ReportParameter("catConstant", objRP.CategoryConstant.ToString());

                ReportParameter paraGfLabel = new ReportParameter("gfLabel", objRP.GfLabel.ToString());


                ReportParameter paraZmin = new ReportParameter("zmin", objRP.Zmin.ToString() + " ft");
                ReportParameter paraE = new ReportParameter("e", objRP.E.ToString());
                // The l value is passed under the report parameter name t.
                ReportParameter paraL = new ReportParameter("t", objRP.l.ToString() + " ft");
                ReportParameter paraC = new ReportParameter("c", objRP.C.ToString());
                ReportParameter paraZ = new ReportParameter("z", objRP.Z.ToString() + " ft");
                ReportParameter paraLz1 = new ReportParameter("lz1", objRP.Lz1.ToString());
                ReportParameter paraLz2 = new ReportParameter("lz2", objRP.Lz2.ToString() + " ft");
                ReportParameter paraQ = new ReportParameter("q", objRP.Q.ToString());
                ReportParameter paraG = new ReportParameter("g", objRP.G.ToString());
                ReportParameter paraWidth = new ReportParameter("width", objRP.Width.ToString() + "   ft");
                ReportParameter paraDepth = new ReportParameter("depth", objRP.Depth.ToString() + "   ft");
                #endregion

                // The rows are built now and kept in fields because the report asks for them only
                // later, through LocalReport_SubreportProcessing. Either list may be null if
                // building it failed.
                objClearFlow = GetFig618C_F_ClearFlow();
                objObstructedFlow = GetFig618C_F_ObstructedFlow();


                // Only the local references are dropped here; the parameters already hold the
                // string values taken from these objects.
                objAPTopo = null;
                objRP = null;
                objJob = null;
                #region
                // The order in this array does not matter, because each ReportParameter carries
                // its own name.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                        paraCategory,
                        paraExpCategory,
                        paraAlpha,
                        paraZg,
                        paraImpFactor,
                        paraBasicWindSpeed,
                        paraHeight,
                        paraAirDensity,
                        paraConstant,
                        paraKz,
                        paraKd,
                        paraMeanSeaLevel,
                        paraKzth,
                        paraTopography,
                        paraUnitLabel,
                        paraLh,
                        paraH,
                        parah_Lh,
                        paraK1,
                        paraX,
                        paraX_Lh,
                        paraK2Value,
                        paraK2Label,
                        paraZ_Lh,
                        paraK3_H,
                        paraCompanyName,
                        paraProject,
                        paraSubject,
                        paraLocation,
                        paraFile,
                        paraDate,
                        paraEng,
                        paraEqualTo,
                        paraRoofAngle,
                        paraGfLabel,
                        paraCategoryConstant,
                        paraZmin,
                        paraE,
                        paraL,
                        paraC,
                        paraZ,
                        paraLz1,
                        paraLz2,
                        paraQ,
                        paraG,
                        paraWidth,
                        paraDepth,
                        paraHading,
                        paraHideK2Label,
                        paraZLhLabel,
                        paraEquation
                    });
                #endregion

                // The handler reads objClearFlow and objObstructedFlow when the subreport is
                // processed, so it sees whatever those fields hold at that time.
                reportViewer.LocalReport.SubreportProcessing +=
                                new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        #region Array Value
        /// <summary>
        /// Two tables, one per scenario: GetFig618C_F_ClearFlow pairs index 0 with scenario A and
        /// index 1 with scenario B. Each of the seven rows holds a roof angle from 0 to 45 in steps
        /// of 7.5, followed by two coefficients. Through GetCn's output order, the first
        /// coefficient lands on the Windward row and the second on the Leeward row.
        /// </summary>
        float[][,] _arrClearFlow = {

                                          new float[,] { { 0.0f, 1.2f, 0.3f }, 
                                                         { 7.5f, -1.1f, 0.3f },
                                                         { 15.0f, -1.1f, 0.4f },
                                                         { 22.50f, -1.1f, -0.1f },
                                                         { 30.0f, -1.3f, -0.3f },
                                                         { 37.5f, -1.3f, -0.6f },
                                                         { 45.0f, -1.1f, -0.9f }
                                          },

                                          new float[,] { { 0.0f, -1.1f, -0.1f }, 
                                                         { 7.5f, -0.2f, 1.2f },
                                                         { 15.0f, 0.1f, 1.1f },
                                                         { 22.50f, -0.1f, 0.8f },
                                                         { 30.0f, -0.1f, 0.9f },
                                                         { 37.5f, 0.20f, 0.6f },
                                                         { 45.0f, 0.30f, 0.5f }
                                          }
                                          
                                      };

        /// <summary>
        /// Same layout as _arrClearFlow, used for the obstructed flow rows.
        /// </summary>
        float[][,] _arrObstructedFlow = {

                                          new float[,] { { 0.0f, -0.5f, -1.2f }, 
                                                         { 7.5f, -1.6f, -0.5f },
                                                         { 15.0f, -1.2f, -0.5f },
                                                         { 22.50f, -1.2f, -0.6f },
                                                         { 30.0f, -1.4f, -0.4f },
                                                         { 37.5f, -1.4f, -0.3f },
                                                         { 45.0f, -1.2f, -0.3f }},

                                          new float[,] { { 0.0f, -1.1f, -0.6f }, 
                                                         { 7.5f, -0.9f, -0.8f },
                                                         { 15.0f, -0.6f, -0.8f },
                                                         { 22.50f, -0.8f, -0.8f },
                                                         { 30.0f, -0.2f, -0.5f },
                                                         { 37.5f, -0.30f, -0.4f },
                                                         { 45.0f, -0.30f, -0.4f }}
                                          
                                      };
        #endregion

        /// <summary>
        /// Set by GetReportData and read by the subreport handler; these fields carry the row lists
        /// between the two calls.
        /// </summary>
        private List<Fig618C_F_ClearFlow> objClearFlow;
        private List<Fig618C_F_ObstructedFlow> objObstructedFlow;


        /// <summary>
        /// Only the subreport at the Page2 path receives data; any other subreport path passes
        /// through with no data source added. The names ClearFlow and ObstructedFlow must match the
        /// dataset names in that subreport.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                #region
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig618C_F.Fig618C_F_Page2":
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Get Value


        /// <summary>
        /// Builds four rows in this order: scenario A windward, A leeward, B windward, B leeward.
        /// That order matches GetCn's output, which gives both coefficients of table 0 and then
        /// both of table 1. Kh, Kzth, Kd and qh are copied into every row as formatted text, while
        /// the pressure is computed from the unformatted Qh. Any exception, including a roof angle
        /// that is not a number or a null list from GetCn, makes this method return null.
        /// </summary>
        private List<Fig618C_F_ClearFlow> GetFig618C_F_ClearFlow()
        {
            try
            {
                List<String> lstScenario = new List<string>() { "A", "A", "B", "B" };
                List<String> lstDirection = new List<string>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<String> lstSide = new List<string>() { "Windward", "Leeward", "Windward", "Leeward" };
                List<Fig618C_F_ClearFlow> lstRPC = new List<Fig618C_F_ClearFlow>();
                Fig618C_F_Report_Parameter objRP = new Fig618C_F_Report_Parameter();

                String TempK3 = GetK3();
                String TempP = String.Empty;
                // The roof angle comes from text box text, so it is parsed on every call; a
                // non-numeric entry throws here and ends in the catch below.
                List<float> TempCn = GetCn(System.Convert.ToSingle(objRP.RoofAngle), _arrClearFlow);

                for (int i = 0; i < lstScenario.Count; i++)
                {
                    // GetG recomputes the gust factor from the global inputs on each call, so all
                    // four rows get the same value while those inputs are unchanged.
                    TempP = GetP(GlobalData._GlobalReportAP.Qh, TempCn[i], objRP.GetG());

                    lstRPC.Add(new Fig618C_F_ClearFlow(lstScenario[i],
                                                        lstDirection[i],
                                                        lstSide[i],
                                                        objRP.Kh,
                                                        TempK3,
                                                        objRP.Kzth,
                                                        objRP.Kd,
                                                        objRP.qh,
                                                        TempCn[i].ToString("N2"),
                                                        TempP
                                                    ));
                }


                return lstRPC;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Works the same way as GetFig618C_F_ClearFlow, but reads its coefficients from
        /// _arrObstructedFlow and builds the obstructed flow row type.
        /// </summary>
        private List<Fig618C_F_ObstructedFlow> GetFig618C_F_ObstructedFlow()
        {
            try
            {
                List<String> lstScenario = new List<string>() { "A", "A", "B", "B" };
                List<String> lstDirection = new List<string>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<String> lstSide = new List<string>() { "Windward", "Leeward", "Windward", "Leeward" };
                List<Fig618C_F_ObstructedFlow> lstRPC = new List<Fig618C_F_ObstructedFlow>();
                Fig618C_F_Report_Parameter objRP = new Fig618C_F_Report_Parameter();

                String TempK3 = GetK3();
                String TempP = String.Empty;
                List<float> TempCn = GetCn(System.Convert.ToSingle(objRP.RoofAngle), _arrObstructedFlow);
                for (int i = 0; i < lstScenario.Count; i++)
                {
                    TempP = GetP(GlobalData._GlobalReportAP.Qh, TempCn[i], objRP.GetG());

                    lstRPC.Add(new Fig618C_F_ObstructedFlow(lstScenario[i],
                                                        lstDirection[i],
                                                        lstSide[i],
                                                        objRP.Kh,
                                                        TempK3,
                                                        objRP.Kzth,
                                                        objRP.Kd,
                                                        objRP.qh,
                                                        TempCn[i].ToString("N2"),
                                                        TempP
                                                        ));
                }


                return lstRPC;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Reads K3_H from a new topography object and returns it with two decimals. On any
        /// exception it returns null, and that null then becomes the K3 text of every row.
        /// </summary>
        private String GetK3()
        {
            try
            {
                AP_Topogarphy_SubReport objAPTopo = new AP_Topogarphy_SubReport();
                Double K3 = objAPTopo.K3_H;
                objAPTopo = null;
                return K3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes qh·G·Cn. When UseMinWindPressure is 1, any result inside the band from
        /// -MinPressure to +MinPressure is replaced by the band edge of the same sign, with zero
        /// counting as positive. Example with MinPressure 10 and qh·G = 17: Cn -0.5 gives -8.5,
        /// which is inside the band, so the result is -10.00; Cn 1.2 gives 20.4, which is outside,
        /// so 20.40 stays. On an exception the method returns the empty string.
        /// </summary>
        private String GetP(float qh, float Cn, float Gust)
        {
            String TempP = String.Empty;
            try
            {
                #region
                double dblMinPressure = -(GlobalData._GlobalReport.MinPressure);
                double dblMaxPressure = GlobalData._GlobalReport.MinPressure;
                float fltP = qh * Gust * Cn;
                // The edge is picked by sign alone; the next step uses it only when the raw value
                // falls inside the band.
                double dblTempP = fltP < 0 ? dblMinPressure : dblMaxPressure;
                double dblP = (fltP >= dblMinPressure && fltP <= dblMaxPressure) ? dblTempP : fltP;
                // With the setting off, the raw product is shown even when its size is below the
                // minimum.
                TempP = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? dblP : fltP).ToString("N2");
                #endregion
                return TempP;
            }
            catch
            {
                return TempP;
            }


        }

        /// <summary>
        /// For each table, returns two coefficients at the given roof angle, so the result holds 2
        /// × arrCn.Length values in table order, first coefficient then second. Between table rows
        /// the values are interpolated linearly, and the result is then gated by the building's
        /// height-to-width ratio. Any exception, such as non-numeric height or width text, returns
        /// null instead of a partial list.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {

            float A2 = 0;
            float A3 = 0;
            int RoofAngleArrayIndex1 = 0;
            int RoofAngleArrayIndex2 = 0;
            int ExactRoofAngleArrayIndex = 0;
            float A4 = 0;
            float B3 = 0;
            float B4 = 0;
            float B2 = 0;
            float C2 = 0;
            float C3 = 0;

            float C5 = 0;
            float C6 = 0;
            float A5 = 0;
            float B6 = 0;
            List<float> ExactValue = new List<float>();

            try
            {
                // The working values are reset on each pass so nothing carries over between
                // tables. C6 relies on this reset to stay 0 when the ratio check fails.
                for (int i = 0; i < arrCn.Length; i++)
                {
                    A4 = 0;
                    B3 = 0;
                    B4 = 0;
                    B2 = 0;
                    C2 = 0;
                    C3 = 0;
                    C5 = 0;
                    C6 = 0;
                    RoofAngleArrayIndex1 = 0;
                    RoofAngleArrayIndex2 = 0;

                    // The match index and the row after it bound the interpolation; A2 and A3,
                    // read at those two rows, act as the lower and upper angles. The exact-match
                    // index is -1 when the angle is not in the table.
                    RoofAngleArrayIndex1 = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[i], 1, 1);
                    RoofAngleArrayIndex2 = ((RoofAngleArrayIndex1 == 7) ? 7 : (RoofAngleArrayIndex1 + 1));
                    ExactRoofAngleArrayIndex = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[i], 1, 1);

                    A2 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], RoofAngleArrayIndex1, 1, 1);
                    A3 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], RoofAngleArrayIndex2, 1, 1);
                    A4 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], RoofAngleArrayIndex1, 2, 1);
                    B3 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], RoofAngleArrayIndex1, 3, 1);

                    if (ExactRoofAngleArrayIndex == -1)//If not same roof angle founded in table
                    {
                        B4 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], RoofAngleArrayIndex2, 2, 1);
                        C5 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], RoofAngleArrayIndex2, 3, 1);
                    }
                    else
                    {
                        B4 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], ExactRoofAngleArrayIndex, 2, 1);
                        C5 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], ExactRoofAngleArrayIndex, 3, 1);
                    }

                    // At exactly 45 the last row (index 6) is read directly instead of
                    // interpolating.
                    if (RoofAngle == 45)
                    {
                        C2 = arrCn[i][6, 1];
                        B6 = arrCn[i][6, 2];
                    }
                    else
                    {
                        // Interpolates linearly by the angle's fraction of the way from A2 to A3.
                        // Example: A2 = 7.5, A3 = 15 and an angle of 10 give 2.5/7.5 = 1/3, so end
                        // values 0.3 and 0.4 yield 0.3 + (1/3)(0.1) ≈ 0.333.
                        C2 = (Math.Abs(RoofAngle - A2) / Math.Abs(A3 - A2)) * (B4 - A4) + A4;
                        B6 = (Math.Abs(RoofAngle - A2) / Math.Abs(A3 - A2)) * (C5 - B3) + B3;
                    }


                    // Height and width are parsed from the input boxes' text on every table pass;
                    // a non-numeric entry throws, and the whole method returns null.
                    A5 = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    B2 = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // The coefficients apply only when height/width lies from 0.25 to 1 inclusive:
                    // 20/40 = 0.5 passes, while 60/40 = 1.5 gives 0 for both values. A width of 0
                    // makes the float ratio infinite or NaN, which fails the test and also gives
                    // zeros rather than an exception.
                    if ((A5 / B2) >= 0.25 && (A5 / B2) <= 1)
                    {
                        // Below 7.5 the first row's values are used as they are, in place of the
                        // interpolated ones.
                        if (RoofAngle < 7.5)
                        {
                            C3 = arrCn[i][0, 1];
                            C6 = arrCn[i][0, 2];
                        }
                        else
                        {
                            C3 = C2;
                            C6 = B6;
                        }
                    }
                    else
                    {
                        C3 = 0;
                    }

                    // Adds two entries per table, first coefficient then second; callers index
                    // them 0–3 against the Windward/Leeward order.
                    ExactValue.Add(C3);
                    ExactValue.Add(C6);
                }
                return ExactValue;
            }
            catch
            {
                return null;
            }
        }


        #endregion

    }
}
