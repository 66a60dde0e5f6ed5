/*
 * Builds a local wind-pressure report. GetReportData points a ReportViewer at an embedded report
 * definition and turns job details, analysis globals and topography values into report parameters.
 * It also fills two eight-row lists of load-case data, which the subreport handler later attaches
 * to page 1. Each row's Cn comes from GetCn, which picks or linearly interpolates windward and
 * leeward coefficients by roof angle from one of the two four-table arrays at the bottom. Each
 * row's pressure comes from GetP, which multiplies qh by 0.85 and Cn and may apply a minimum
 * pressure. GetReportData must run before the report is processed, because the handler only hands
 * over the lists already stored in the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.IO;
using WindAnalysis.Report.JobInformation;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig618A_A
{
    /// <summary>
    /// Report builder for one figure. GetReportData is the entry point and the other methods are
    /// helpers it calls, except the subreport handler, which the report viewer invokes while
    /// rendering.
    /// </summary>
    class Fig618A_A : IReport
    {
        /// <summary>
        /// These lists are filled in GetReportData and kept; the subreport handler hands the same
        /// lists over on every pass.
        /// </summary>
        List<Fig618A_A_ClearFlow> objClearFlow;
        List<Fig618A_A_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Sets up the viewer in a fixed order: report resource, parameter values, the two row
        /// lists, SetParameters, then the subreport event. The lists must be stored before the
        /// report asks for page 1. Any exception is passed on to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //Link to Report
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618A_A.Fig618A_A.rdlc";

                ///GETTING THE ADDITIONAL DATA TO BE DISPLAYED IN REPORT
                Fig618A_A_Report_Parameter reportParameter = new Fig618A_A_Report_Parameter();
                // Each job header value is turned into text with ToString, so a null property here
                // throws NullReferenceException, and the catch below throws it on.
                JobInformation.JobInformation jobInformation = new JobInformation.JobInformation();

                //Gettings the data from dataset and setting it to the reportparameter objects
                ReportParameter repParmCompanyName = new ReportParameter("companyName", jobInformation.CompanyName.ToString());
                ReportParameter repParmProject = new ReportParameter("project", jobInformation.Project.ToString());
                ReportParameter repParmSubject = new ReportParameter("subject", jobInformation.Subject.ToString());
                ReportParameter repParmLocation = new ReportParameter("location", jobInformation.Location.ToString());
                ReportParameter repParmFile = new ReportParameter("file", jobInformation.File.ToString());
                ReportParameter repParmDate = new ReportParameter("date", jobInformation.Date.ToString());
                ReportParameter repParmEng = new ReportParameter("eng", jobInformation.Engg.ToString());

                //PARAMETER VALUES FOR FIG 6.18A(1) AND 6.18A(2)
                ReportParameter repParmConstant = new ReportParameter("constant", reportParameter.Constant.ToString());
                // Unit suffixes are appended here because Fig618A_A_Report_Parameter returns bare
                // formatted numbers; three spaces separate value and unit.
                ReportParameter repParmMeanSeaLevel = new ReportParameter("meanSeaLevel", reportParameter.MeanSeaLevel.ToString() + "   ft");
                ReportParameter repParmAirDensity = new ReportParameter("airDensity", reportParameter.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter repParmCategory = new ReportParameter("category", reportParameter.Category.ToString());
                ReportParameter repParmImportanceFactor = new ReportParameter("impFactor", reportParameter.ImportanceFactor.ToString());
                ReportParameter repParmExposureCategory = new ReportParameter("expCategory", reportParameter.ExposureCategory.ToString());
                ReportParameter repParmAlpha = new ReportParameter("alpha", reportParameter.Alpha.ToString());
                ReportParameter repParmZg = new ReportParameter("zg", reportParameter.Zg.ToString() + "   ft");
                ReportParameter repParmBasicWindSpeed = new ReportParameter("basicWindSpeed", reportParameter.BasicWindSpeed.ToString() + "   mph");
                ReportParameter repParmMeanRoofHeight = new ReportParameter("meanRoofHeight", reportParameter.MeanRoofHeight.ToString() + "   ft");
                // The Kh string is handed to the report under the parameter name kz.
                ReportParameter repParmKh = new ReportParameter("kz", reportParameter.Kh.ToString());
                ReportParameter repParmKzth = new ReportParameter("kzth", reportParameter.Kzth.ToString());
                ReportParameter repParmTopography = new ReportParameter("topography", reportParameter.Topography.ToString());
                ReportParameter repParmKd = new ReportParameter("kd", reportParameter.Kd.ToString());
                ReportParameter repParmUnitLabel = new ReportParameter("unitLabel", reportParameter.UnitLabel.ToString());

                // A new topography object supplies the values for the topography section. Each is
                // formatted to two decimals, and ft is added to the lengths Lh, H and X.
                Topogarphy_SubReport.AP_Topogarphy_SubReport ap_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                ReportParameter repParmLh = new ReportParameter("lh", ap_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter repParmH = new ReportParameter("h", ap_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter repParmHLh = new ReportParameter("h_lh", ap_Topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter repParmK1 = new ReportParameter("k1", ap_Topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter repParmX = new ReportParameter("x", ap_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter repParmXLh = new ReportParameter("x_lh", ap_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter repParmK2Value = new ReportParameter("k2Value", ap_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter repParmK2Label = new ReportParameter("k2Label", ap_Topogarphy_SubReport.K2Label.ToString());
                ReportParameter repParmZLh = new ReportParameter("z_lh", ap_Topogarphy_SubReport.Z_Lh1.ToString("N2"));
                ReportParameter repParmK3_H = new ReportParameter("k3_h", ap_Topogarphy_SubReport.K3_H.ToString("N2"));
                // The next three parameters are fixed labels rather than computed values: the
                // heading text K3, Yes for hideK2Label, and the Z/Lh caption.
                ReportParameter repParmHeadingK3 = new ReportParameter("heading", "K3");
                ReportParameter repParmHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter repParmZLhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                // Only the local reference is cleared; the strings already copied into the
                // parameters are kept.
                ap_Topogarphy_SubReport = null;

                //Adding the data to the objects
                objClearFlow = GetFig618A_A_ClearFlow();
                // The obstructed-flow rows, like the clear-flow rows just stored, are kept in a
                // field for LocalReport_SubreportProcessing. A builder that fails returns null,
                // and that null is what the data source later receives.
                objObstructedFlow = GetFig618A_A_ObstructedFlow();

                ReportParameter repParmEqualTo = new ReportParameter("equalTo", "=");
                // Display text for the pressure formula; the numbers themselves are computed by
                // GetP.
                ReportParameter repParmEquation = new ReportParameter("equation", "= qz.G.Cn");
                // RoofAngle is the raw roof-angle text with deg. appended; the row builders parse
                // the same text as a number.
                ReportParameter repParmRoofAngle = new ReportParameter("roofAngle", reportParameter.RoofAngle.ToString() + " deg.");
                ReportParameter repParmCatConstant = new ReportParameter("catConstant", reportParameter.CategoryConstant.ToString());



                //Adding the data to ReportParemeters of Report After all the calculations are done
                reportParameter = null;
                jobInformation = null;

                // All parameters go to the report in one SetParameters call, each matched by its
                // name rather than by its position in the array.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { repParmExposureCategory, 
                                                                                repParmAlpha, 
                                                                                repParmZg,
                                                                                repParmBasicWindSpeed, 
                                                                                repParmCategory, 
                                                                                repParmImportanceFactor,
                                                                                repParmMeanRoofHeight, 
                                                                                repParmAirDensity, 
                                                                                repParmConstant, 
                                                                                repParmKh,
                                                                                repParmKd, 
                                                                                repParmMeanSeaLevel, 
                                                                                repParmKzth, 
                                                                                repParmTopography,
                                                                                repParmUnitLabel, 
                                                                                repParmLh, 
                                                                                repParmH, 
                                                                                repParmHLh,
                                                                                repParmK1, 
                                                                                repParmX, 
                                                                                repParmXLh, 
                                                                                repParmK2Value,
                                                                                repParmK2Label, 
                                                                                repParmZLh, 
                                                                                repParmK3_H, 
                                                                                repParmCompanyName, 
                                                                                repParmProject,
                                                                                repParmSubject, 
                                                                                repParmLocation, 
                                                                                repParmFile, 
                                                                                repParmDate, 
                                                                                repParmEng, 
                                                                                repParmEqualTo,
                                                                                repParmRoofAngle, 
                                                                                repParmCatConstant, repParmHeadingK3, repParmHideK2Label, repParmZLhLabel, repParmEquation});


                //Setting the datasources
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }
        /// <summary>
        /// The viewer calls this each time a subreport is processed. Only the exact page 1 path
        /// gets data sources, and the names ClearFlow and ObstructedFlow must match the dataset
        /// names in that subreport.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    //PAGE 1 IS MERGED WITH PAGE 2. NEVER END UP IN THE CASE OF Fig618A_A_Page2
                    case "WindAnalysis.Report.Fig618A_A.Fig618A_A_Page1":
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));

                        // The lists stay in the fields, so every processing of page 1, such as
                        // a refresh, gets the same data.

                        break;
                    // Any other subreport path gets no data sources from this handler.
                    default:
                        break;

                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Builds eight clear-flow rows, one for each load case, gamma and side combination. The
        /// row at index i takes its Cn from lstCn[i], so the label lists must follow GetCn's output
        /// order. That order is windward then leeward for table 0 (A, 0), table 1 (A, 180), table 2
        /// (B, 0) and table 3 (B, 180). Returns null on any exception.
        /// </summary>
        List<Fig618A_A_ClearFlow> GetFig618A_A_ClearFlow()
        {
            try
            {
                List<string> lstLoadCase;
                List<string> lstGamma;
                List<string> lstSide;
                int intIndex;
                Fig618A_A_Report_Parameter reportParameter;
                string strK3;
                string strP;
                List<float> lstCn;
                List<Fig618A_A_ClearFlow> returnValue;

                // Load case, gamma and side are parallel lists of eight labels, and index i of
                // each describes the same row.
                lstLoadCase = new List<string>();
                lstLoadCase.Add("A");
                lstLoadCase.Add("A");
                lstLoadCase.Add("A");
                lstLoadCase.Add("A");
                lstLoadCase.Add("B");
                lstLoadCase.Add("B");
                lstLoadCase.Add("B");
                lstLoadCase.Add("B");

                lstGamma = new List<string>();
                lstGamma.Add("0");
                lstGamma.Add("0");
                lstGamma.Add("180");
                lstGamma.Add("180");
                lstGamma.Add("0");
                lstGamma.Add("0");
                lstGamma.Add("180");
                lstGamma.Add("180");

                lstSide = new List<string>();
                lstSide.Add("Windward");
                lstSide.Add("Leeward");
                lstSide.Add("Windward");
                lstSide.Add("Leeward");
                lstSide.Add("Windward");
                lstSide.Add("Leeward");
                lstSide.Add("Windward");
                lstSide.Add("Leeward");

                returnValue = new List<Fig618A_A_ClearFlow>();

                // Kh, Kzth, Kd and qh arrive as already formatted strings and are the same on
                // every row; only Cn and p vary.
                reportParameter = new Fig618A_A_Report_Parameter();
                strK3 = GetK3();
                strP = string.Empty;
                // Convert.ToSingle parses the roof-angle text; text that is not a number throws,
                // and the method returns null.
                lstCn = GetCn(Convert.ToSingle(reportParameter.RoofAngle), _arrClearFlow);

                // The loop runs eight times. If GetCn returned null or fewer than eight values,
                // indexing lstCn throws and the method returns null.
                for (intIndex = 0; intIndex < lstLoadCase.Count; intIndex++)
                {
                    // GetP takes the unformatted Qh float from the globals, while the row displays
                    // the qh string rounded to two decimals.
                    strP = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, lstCn[intIndex]);
                    returnValue.Add(new Fig618A_A_ClearFlow(lstLoadCase[intIndex],
                                                lstGamma[intIndex],
                                                lstSide[intIndex],
                                                reportParameter.Kh,
                                                strK3,
                                                reportParameter.Kzth,
                                                reportParameter.Kd,
                                                reportParameter.qh,
                                                lstCn[intIndex].ToString("N2"),
                                                strP));
                }

                return returnValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same construction as GetFig618A_A_ClearFlow, but it builds Fig618A_A_ObstructedFlow rows
        /// and takes its Cn values from the obstructed-flow tables.
        /// </summary>
        List<Fig618A_A_ObstructedFlow> GetFig618A_A_ObstructedFlow()
        {
            try
            {
                List<string> lstLoadCase;
                List<string> lstGamma;
                List<string> lstSide;
                int intIndex;
                Fig618A_A_Report_Parameter reportParameter;
                string strK3;
                string strP;
                List<float> lstCn;
                List<Fig618A_A_ObstructedFlow> returnValue;

                lstLoadCase = new List<string>();
                lstLoadCase.Add("A");
                lstLoadCase.Add("A");
                lstLoadCase.Add("A");
                lstLoadCase.Add("A");
                lstLoadCase.Add("B");
                lstLoadCase.Add("B");
                lstLoadCase.Add("B");
                lstLoadCase.Add("B");

                lstGamma = new List<string>();
                lstGamma.Add("0");
                lstGamma.Add("0");
                lstGamma.Add("180");
                lstGamma.Add("180");
                lstGamma.Add("0");
                lstGamma.Add("0");
                lstGamma.Add("180");
                lstGamma.Add("180");

                lstSide = new List<string>();
                lstSide.Add("Windward");
                lstSide.Add("Leeward");
                lstSide.Add("Windward");
                lstSide.Add("Leeward");
                lstSide.Add("Windward");
                lstSide.Add("Leeward");
                lstSide.Add("Windward");
                lstSide.Add("Leeward");

                returnValue = new List<Fig618A_A_ObstructedFlow>();
                reportParameter = new Fig618A_A_Report_Parameter();
                strK3 = GetK3();
                strP = string.Empty;
                // _arrObstructedFlow has the same four-table layout as _arrClearFlow, so lstCn
                // again holds eight values in the label-list order.
                lstCn = GetCn(Convert.ToSingle(reportParameter.RoofAngle), _arrObstructedFlow);

                for (intIndex = 0; intIndex < lstLoadCase.Count; intIndex++)
                {
                    strP = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, lstCn[intIndex]);
                    returnValue.Add(new Fig618A_A_ObstructedFlow(lstLoadCase[intIndex],
                                                lstGamma[intIndex],
                                                lstSide[intIndex],
                                                reportParameter.Kh,
                                                strK3,
                                                reportParameter.Kzth,
                                                reportParameter.Kd,
                                                reportParameter.qh,
                                                lstCn[intIndex].ToString("N2"),
                                                strP));
                }

                return returnValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads K3_H from a new topography object and formats it to two decimals. If that throws,
        /// it returns null and every row carries a null K3.
        /// </summary>
        string GetK3()
        {
            try
            {
                Topogarphy_SubReport.AP_Topogarphy_SubReport ap_Topogarphy_SubReport;
                double dblK3;

                ap_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                dblK3 = ap_Topogarphy_SubReport.K3_H;
                ap_Topogarphy_SubReport = null;

                return dblK3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Pressure text for one row is qh times 0.85 times Cn. When the minimum-pressure option is
        /// on, values whose magnitude is within MinPressure are pushed out to plus or minus
        /// MinPressure.
        /// </summary>
        string GetP(float qh, float Cn)
        {
            string returnValue = string.Empty;

            try
            {
                double dbl_MinPressure_NEG = -WAnalysis.GlobalData._GlobalReport.MinPressure;
                double dbl_MinPressure_POS = WAnalysis.GlobalData._GlobalReport.MinPressure;

                float fltValue = qh * 0.85F * Cn; //0.85 is the Gh constant

                // The sign picks the bound: negative values move to -MinPressure, while zero and
                // positive values move to +MinPressure.
                double dblResultValue = fltValue < 0 ? dbl_MinPressure_NEG : dbl_MinPressure_POS;
                // Example with MinPressure 10: a product of 4.2 becomes 10, -3 becomes -10, and 15
                // or -12 are outside the band and stay as they are.
                double dblValue = fltValue >= dbl_MinPressure_NEG && fltValue <= dbl_MinPressure_POS ? dblResultValue : fltValue;

                // The minimum only applies when UseMinWindPressure is 1; any other value prints
                // the raw product. Both paths format the result to two decimals.
                returnValue = (WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? dblValue : fltValue).ToString("N2");

                return returnValue;
            }
            catch
            {
                // On an exception the empty string is returned, so the row shows a blank pressure.
                return returnValue;
            }
        }
        /// <summary>
        /// Returns two Cn values for each table in arrCn, windward then leeward, so four tables
        /// give eight values. For each table it finds a pair of angle rows through the global match
        /// helpers and interpolates between them. It then uses the building's height-to-width ratio
        /// and the roof angle to choose that result, row 0, or zero. Returns null on any exception.
        /// </summary>
        List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float fltCn1Angle_s, fltCn2Angle_e, fltCn1Windward, fltCn2Windward, fltCn1Leeward, fltCn2Leeward, fltResult_Windward,
                  fltResult_Leeward, fltMatchingCn_Windward_Leeward, fltMatchingCnValue_Windward, fltMatchingCnValue_Leeward = 0;

            int intAngleIndex_1 = 0;
            int intAngleIndex_2 = 0;
            int intExactMatchingCnInRange = 0;

            float fltHeight, fltWidth;

            float fltCn_Windward, fltCn_Leeward;

            List<float> returnValue = new List<float>();

            try
            {

                for (int intOuterLoopIndex = 0; intOuterLoopIndex < arrCn.Length; intOuterLoopIndex++)
                {
                    fltCn1Windward = 0;
                    fltCn1Leeward = 0;
                    fltCn2Windward = 0;
                    fltCn2Leeward = 0;
                    fltResult_Windward = 0;
                    fltResult_Leeward = 0;
                    fltMatchingCn_Windward_Leeward = 0;
                    fltMatchingCnValue_Windward = 0;
                    fltMatchingCnValue_Leeward = 0;
                    intAngleIndex_1 = 0;
                    intAngleIndex_2 = 0;

                    // The global match helper picks the first row index for RoofAngle. The second
                    // index is the next row, except that an index of 7 stays at 7.
                    intAngleIndex_1 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[intOuterLoopIndex], 1, 1);

                    intAngleIndex_2 = intAngleIndex_1 == 7 ? 7 : intAngleIndex_1 + 1;

                    // When the exact-match helper returns anything but -1, the second pair of Cn
                    // values is read from that row instead. The end angle used for the
                    // interpolation ratio still comes from intAngleIndex_2.
                    intExactMatchingCnInRange = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[intOuterLoopIndex], 1, 1);

                    fltCn1Angle_s = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intAngleIndex_1, 1, 1);
                    fltCn2Angle_e = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intAngleIndex_2, 1, 1);

                    fltCn1Windward = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intAngleIndex_1, 2, 1);
                    fltCn1Leeward = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intAngleIndex_1, 3, 1);

                    if (intExactMatchingCnInRange == -1)
                    {
                        fltCn2Windward = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intAngleIndex_2, 2, 1);
                        fltCn2Leeward = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intAngleIndex_2, 3, 1);
                    }
                    else
                    {
                        fltCn2Windward = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intExactMatchingCnInRange, 2, 1);
                        fltCn2Leeward = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[intOuterLoopIndex], intExactMatchingCnInRange, 3, 1);
                    }

                    // At exactly 45 degrees the last row, index 6, is read directly. Column 0 of
                    // each row holds the angle, column 1 the windward value and column 2 the
                    // leeward value.
                    if (RoofAngle == 45)
                    {
                        fltResult_Windward = arrCn[intOuterLoopIndex][6, 1];
                        fltResult_Leeward = arrCn[intOuterLoopIndex][6, 2];
                    }
                    else
                    {
                        // Linear interpolation, for example at 10 degrees with rows 7.5 and 15 of
                        // the first clear-flow table. The ratio is 2.5 / 7.5 = 1/3. Windward is
                        // 1/3 × (-0.9 − -0.6) + -0.6 = -0.7, and leeward is 1/3 × (-1.3 − -1.0) +
                        // -1.0 = -1.1.
                        fltResult_Windward = (Math.Abs(RoofAngle - fltCn1Angle_s) / Math.Abs(fltCn2Angle_e - fltCn1Angle_s)) * (fltCn2Windward - fltCn1Windward) + fltCn1Windward;
                        fltResult_Leeward = (Math.Abs(RoofAngle - fltCn1Angle_s) / Math.Abs(fltCn2Angle_e - fltCn1Angle_s)) * (fltCn2Leeward - fltCn1Leeward) + fltCn1Leeward;
                    }

                    //Getting the building height and width set from the GUI
                    fltHeight = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    // Height and width are parsed from the GUI text on every table pass, and
                    // non-numeric text throws, giving null. A zero width does not throw in float
                    // division: the ratio becomes infinity or NaN and fails the range check below,
                    // so both values are 0.
                    fltWidth = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtWidth.Text);

                    // Only ratios from 0.25 to 1 inclusive give non-zero Cn. For example, height
                    // 20 and width 40 gives 0.5 and passes, while height 20 and width 10 gives 2
                    // and both values become 0.
                    if (((fltHeight / fltWidth) >= 0.25) && ((fltHeight / fltWidth) <= 1))
                    {
                        // Below 7.5 degrees the row 0 values are used unchanged instead of the
                        // interpolated ones.
                        if (RoofAngle < 7.5)
                        {
                            fltCn_Windward = arrCn[intOuterLoopIndex][0, 1];
                            fltCn_Leeward = arrCn[intOuterLoopIndex][0, 2];
                        }
                        else
                        {
                            fltCn_Windward = fltResult_Windward;
                            fltCn_Leeward = fltResult_Leeward;
                        }
                    }
                    else
                    {
                        fltCn_Windward = 0;
                        fltCn_Leeward = 0;
                    }

                    // Windward is added before leeward and the tables are visited in order; this
                    // fixes the eight-value order that the row builders index into.
                    returnValue.Add(fltCn_Windward);
                    returnValue.Add(fltCn_Leeward);
                }

                return returnValue;
            }
            catch
            {
                return null;
            }

        }

        #region ClearFlowValue

        /// <summary>
        /// Four tables, one for each load case and gamma pair, in the order A/0, A/180, B/0, B/180.
        /// Each table has seven rows from 0 to 45 degrees in 7.5-degree steps, with columns for
        /// angle, windward Cn and leeward Cn.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,]{new float[,]   {{0,1.2f,0.3f},
                                                                    {7.5f,-0.6f,-1.0f},
                                                                    {15f,-0.9f,-1.3f},
                                                                    {22.5f,-1.5f,-1.6f},
                                                                    {30,-1.8f,-1.8f},
                                                                    {37.5f,-1.8f,-1.8f},
                                                                    {45,-1.6f,-1.8f}},

                                                    new float[,]   {{0,1.2f,0.3f},
                                                                    {7.5f,0.9f,1.5f},
                                                                    {15,1.3f,1.6f},
                                                                    {22.5f,1.7f,1.8f},
                                                                    {30,2.1f,2.1f},
                                                                    {37.5f,2.1f,2.2f},
                                                                    {45,2.2f,2.5f}},

                                                    new float[,]   {{0,-1.1f,-0.1f},
                                                                    {7.5f,-1.4f,0f},
                                                                    {15,-1.9f,0f},
                                                                    {22.5f,-2.4f,-0.3f},
                                                                    {30,-2.5f,-0.5f},
                                                                    {37.5f,-2.4f,-0.6f},
                                                                    {45,-2.3f,-0.7f}},

                                                    new float[,]   {{0,-1.1f,-0.1f},
                                                                    {7.5f,1.6f,0.3f},
                                                                    {15,1.8f,0.6f},
                                                                    {22.5f,2.2f,0.7f},
                                                                    {30,2.6f,1f},
                                                                    {37.5f,2.7f,1.1f},
                                                                    {45,2.6f,1.4f}}};

        #endregion

        #region ObstructedFlowValue

        /// <summary>
        /// Same layout and table order as _arrClearFlow, holding the obstructed-flow coefficients.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,]{new float[,]   {{0,-0.5f,-1.2f},
                                                                        {7.5f,-1f,-1.5f},
                                                                        {15f,-1.1f,-1.5f},
                                                                        {22.5f,-1.5f,-1.7f},
                                                                        {30,-1.5f,-1.8f},
                                                                        {37.5f,-1.5f,-1.8f},
                                                                        {45,-1.3f,-1.8f}},

                                                       new float[,]   {{0,-0.5f,-1.2f},
                                                                        {7.5f,-0.2f,-1.2f},
                                                                        {15,0.4f,-1.1f},
                                                                        {22.5f,0.5f,-1f},
                                                                        {30,0.6f,-1f},
                                                                        {37.5f,0.7f,-0.9f},
                                                                        {45,0.8f,-0.9f}},

                                                       new float[,]   {{0,-1.1f,-0.6f},
                                                                        {7.5f,-1.7f,-0.8f},
                                                                        {15,-2.1f,-0.6f},
                                                                        {22.5f,-2.3f,-0.9f},
                                                                        {30,-2.3f,-1.1f},
                                                                        {37.5f,-2.2f,-1.1f},
                                                                        {45,-1.9f,-1.2f}},

                                                       new float[,]   {{0,-1.1f,-0.6f},
                                                                        {7.5f,0.8f,-0.3f},
                                                                        {15,1.2f,-0.3f},
                                                                        {22.5f,1.3f,0f},
                                                                        {30,1.6f,0.1f},
                                                                        {37.5f,1.9f,0.3f},
                                                                        {45,2.1f,0.4f}}};

        #endregion
    }
    /// <summary>
    /// Formats global analysis values as text for report parameters. Each getter reads the globals
    /// when it is called, so the values reflect the state at the moment GetReportData or the row
    /// builders run. Most numbers use N2, while AirDensity uses N4 and Constant uses N5. Units are
    /// added by the caller.
    /// </summary>
    class Fig618A_A_Report_Parameter
    {
        public string MeanSeaLevel
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); }
        }

        public string AirDensity
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4"); }
        }

        public string Constant
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public string Category
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public string ImportanceFactor
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public string Alpha
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public string Zg
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2"); }
        }

        public string BasicWindSpeed
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); }
        }

        public string MeanRoofHeight
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); }
        }

        public string Kh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public string Topography
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public string Kzth
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        public string Kd
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        public string qh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public string UnitLabel
        {
            get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        /// <summary>
        /// Returns the text box content unparsed; callers either display it or convert it
        /// themselves.
        /// </summary>
        public string RoofAngle
        {
            get { return WAnalysis.GlobalData.F618_txtRoofAngle.Text; }
        }

        public string CategoryConstant
        {
            // The exposure category text is passed to the global lookup, and its result is
            // returned as it is.
            get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
    }
    /// <summary>
    /// Immutable row for the clear-flow dataset. Every value is preformatted text set once in the
    /// constructor and read by the report through the public properties.
    /// </summary>
    class Fig618A_A_ClearFlow
    {
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _side = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        public Fig618A_A_ClearFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _loadcase = LoadCase;
            _gamma = Gamma;
            _side = Side;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        /// <summary>
        /// The report's dataset fields bind to these property names, so renaming a property changes
        /// what the report can read.
        /// </summary>
        public string LoadCase { get { return _loadcase; } }
        public string Gamma { get { return _gamma; } }
        public string Side { get { return _side; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }
    }
}
