/*
 * Feeds a local RDLC report viewer with the inputs and results of a pressure sheet built from two
 * tables of coefficients that are interpolated by roof angle. GetReportData loads the embedded
 * report and turns values into named string parameters. Those values come from
 * Fig618A_F_Report_Parameter, the job information and the topography sub-report. It also builds
 * two eight-row lists, one for clear flow and one for obstructed flow, and keeps them in fields.
 * For each list, GetCn picks one pair of values per table, and GetP multiplies each value by qh
 * and the gust value from GetG, optionally clamping the result to a minimum pressure. The lists
 * reach the report only later, when the viewer raises SubreportProcessing for page two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig618A_F
{
    /// <summary>
    /// The two list fields are the only state carried between GetReportData and the subreport
    /// callback it registers on the viewer.
    /// </summary>
    class Fig618A_F : IReport
    {
        /// <summary>
        /// Set by GetReportData and read by LocalReport_SubreportProcessing. When its builder
        /// fails, the field holds null and that null is what the subreport receives.
        /// </summary>
        private List<Fig618A_F_ClearFlow> objClearFlow;
        private List<Fig618A_F_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Works in a fixed order: choose the report definition, build every parameter string,
        /// compute both row lists, push the parameters, then register the subreport handler. The
        /// lists must be in the fields before rendering, because the handler only reads them and
        /// never builds them.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                // The viewer loads the report definition from this assembly resource rather than
                // from a file path, so the name must match the embedded .rdlc exactly.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618A_F.Fig618A_F.rdlc";

                // Each property of objPara formats GlobalData values on every read, so these
                // strings reflect the form as it stands at this moment.
                Fig618A_F_Report_Parameter objPara = new Fig618A_F_Report_Parameter();
                JobInformation.JobInformation objJobInfo = new JobInformation.JobInformation();

                ReportParameter _CompanyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter _ProjectName = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter _SubjectName = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter _LocationName = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter _FileName = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter _DateValue = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter _EngineerName = new ReportParameter("eng", objJobInfo.Engg.ToString());

                ReportParameter _Constant = new ReportParameter("constant", objPara.Constant.ToString());

                // Units are appended to the formatted numbers, so these parameters are display
                // text and not values the report can compute with.
                ReportParameter _MeanSeaLevel = new ReportParameter("meanSeaLevel", objPara.MeanSeaLevel.ToString() + "   ft");
                ReportParameter _AirDensity = new ReportParameter("airDensity", objPara.AirDensity.ToString() + "   lb/cu ft");

                ReportParameter _Category = new ReportParameter("category", objPara.Category.ToString());
                ReportParameter _ImportanceFactor = new ReportParameter("impFactor", objPara.ImportanceFactor.ToString());
                ReportParameter _ExposureCategory = new ReportParameter("expCategory", objPara.ExposureCategory.ToString());
                
                ReportParameter _Alpha = new ReportParameter("alpha", objPara.Alpha.ToString());
                ReportParameter _Zg = new ReportParameter("zg", objPara.Zg.ToString() + "   ft");
                ReportParameter _BaseWindSpeed = new ReportParameter("basicWindSpeed", objPara.BasicWindSpeed.ToString() + "   mph");
                ReportParameter _Height = new ReportParameter("height", objPara.Height.ToString() + "   ft");
                // The report parameter named kz is filled from the Kh property, and kzth from
                // Kzth.
                ReportParameter _Kz = new ReportParameter("kz", objPara.Kh.ToString());
                ReportParameter _Kzt = new ReportParameter("kzth", objPara.Kzth.ToString());
                ReportParameter _Topography = new ReportParameter("topography", objPara.Topography.ToString());

                // A fresh topography object supplies the N2-formatted topography values. GetK3
                // later creates its own instance to get the K3 column of the rows.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                ReportParameter _LH = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                ReportParameter _H = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");

                ReportParameter _H_LH = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                ReportParameter _K1 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                ReportParameter _X = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");

                ReportParameter _X_LH = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));

                ReportParameter _K2Value = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                ReportParameter _K2Label = new ReportParameter("k2Label", objTopography.K2Label.ToString());

                ReportParameter _Z_LH = new ReportParameter("z_lh", objTopography.Z_Lh1.ToString("N2"));
                ReportParameter _K3_H = new ReportParameter("k3_h", objTopography.K3_H.ToString("N2"));

                // These are fixed strings, not computed values: the heading is always K3,
                // hideK2Label is always Yes and the label is always Z/Lh.
                ReportParameter _Heading = new ReportParameter("heading", "K3");
                ReportParameter _HideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter _ZLHLabel = new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter _Kd = new ReportParameter("kd", objPara.Kd.ToString());
                ReportParameter _UnitLabel = new ReportParameter("unitLabel", objPara.UnitLabel.ToString());

                ReportParameter _EqualTo = new ReportParameter("equalTo", "=");
                ReportParameter _Equation = new ReportParameter("equation", "= qz.G.Cn");
                // RoofAngle, Width and Depth are the raw text of their boxes, so whatever was
                // typed appears unformatted before its unit.
                ReportParameter _RoofAngle = new ReportParameter("roofAngle", objPara.RoofAngle + " deg.");
                ReportParameter _CatConstant = new ReportParameter("catConstant", objPara.CategoryConstant.ToString());
                ReportParameter _GfLabel = new ReportParameter("gfLabel", objPara.GfLabel.ToString());
                ReportParameter _Zmin = new ReportParameter("zmin", objPara.Zmin.ToString() + " ft");
                ReportParameter _E = new ReportParameter("e", objPara.E.ToString());
                // The parameter named t carries the l value from the exposure-category lookup, in
                // feet.
                ReportParameter _l = new ReportParameter("t", objPara.l.ToString() + " ft");
                ReportParameter _C = new ReportParameter("c", objPara.C.ToString());
                ReportParameter _Z = new ReportParameter("z", objPara.Z.ToString() + " ft");
                ReportParameter _Lz1 = new ReportParameter("lz1", objPara.Lz1.ToString());
                ReportParameter _Lz2 = new ReportParameter("lz2", objPara.Lz2.ToString() + " ft");
                ReportParameter _Q = new ReportParameter("q", objPara.Q.ToString());
                ReportParameter _G = new ReportParameter("g", objPara.G.ToString());
                ReportParameter _Width = new ReportParameter("width", objPara.Width.ToString() + "   ft");
                ReportParameter _Depth = new ReportParameter("depth", objPara.Depth.ToString() + "   ft");

                // Neither builder throws; on any failure it returns null. GetReportData therefore
                // carries on, and the null is what the subreport later gets.
                objClearFlow = GetFig618A_F_ClearFlow();
                objObstructedFlow = GetFig618A_F_ObstructedFlow();

                // Clearing these locals does not touch the fields; the rows already hold their own
                // formatted strings.
                objTopography = null;
                objPara = null;
                objJobInfo = null;

                // Each name here must match a parameter declared in the embedded report
                // definition. Parameters are matched by name, so the array order does not matter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]{_CompanyName, _EngineerName, _ProjectName, _SubjectName, _LocationName, 
            _FileName, _DateValue, _MeanSeaLevel, _AirDensity, _Category, _ImportanceFactor, _ExposureCategory, 
            _Alpha, _Zg, _BaseWindSpeed, _Height, _Kz, _Kzt, _Topography, _LH, _X_LH, _K1, _K2Value, _K2Label, 
            _Z_LH, _K3_H, _Kd, _H, _X, _H_LH, _Heading, _HideK2Label, _ZLHLabel, _Equation, _Constant, _UnitLabel, 
            _EqualTo, _RoofAngle, _GfLabel, _CatConstant, _Zmin, _E, _l, _C, _Z, _Lz1, _Lz2, _Q, _G, _Width, _Depth});

                // Registered only after both lists exist. The viewer calls this handler while it
                // renders each subreport, and that is when the lists are attached.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Called by the viewer once per subreport it processes. Only the page-two path gets data
        /// sources; any other ReportPath falls through the switch with none added.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig618A_F.Fig618A_F_Page2":
                        // The names ClearFlow and ObstructedFlow must match the dataset names in
                        // the subreport. Each row's public properties are the fields the report
                        // binds to.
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

        /* ------------ USE TO FETCH ARRAY VALUES FROM "_arrClearFlow" ARRAY OF CLEAR WIND FLOW -------------------*/

        private List<Fig618A_F_ClearFlow> GetFig618A_F_ClearFlow()
        {
            try
            {
                // The three lists run in parallel, eight entries each, and row i pairs with
                // FetchCn[i]. GetCn returns two values per table for four tables, so entries 0 and
                // 1 come from table 0, entries 2 and 3 from table 1, and so on. Windward rows take
                // each table's first value column and Leeward rows its second. The first list
                // becomes LoadCase, the second Gamma and the third Side in the row constructor.
                List<string> TempList1 = new List<string>()
            { "A", "A", "A", "A", "B", "B", "B", "B" };
                List<string> TempList2 = new List<string>()
            { "0", "0", "180", "180", "0", "0", "180", "180" };
                List<string> TempList3 = new List<string>()
            { "Windward", "Leeward", "Windward", "Leeward", "Windward", "Leeward", "Windward", "Leeward" };

                List<string> GammaList = TempList1;
                List<string> SideList = TempList2;
                List<string> CnList = TempList3;
                List<Fig618A_F_ClearFlow> objClearFlow = new List<Fig618A_F_ClearFlow>();
                Fig618A_F_Report_Parameter objReportPara = new Fig618A_F_Report_Parameter();
                // The same K3 string goes on every row; it is null if the topography lookup
                // failed.
                string K3 = GetK3();
                string p = string.Empty;

                // RoofAngle is parsed from text, so a non-numeric entry throws here and the whole
                // method returns null.
                List<float> FetchCn = GetCn(Convert.ToSingle(objReportPara.RoofAngle), _arrClearFlow);

                // The loop count comes from the label list, so GetCn must return at least eight
                // values. If it returns null or fewer values, FetchCn[i] throws and the method
                // returns null.
                for (int i = 0; i < GammaList.Count; i++)
                {
                    // Pressure uses the unformatted Qh float, while the row's qh column shows the
                    // N2 string from objReportPara. GetG recomputes its whole chain from the
                    // current form values on each of the eight passes.
                    p = GetP(GlobalData._GlobalReportAP.Qh, FetchCn[i], objReportPara.GetG());

                    objClearFlow.Add(new Fig618A_F_ClearFlow(GammaList[i], SideList[i], CnList[i], objReportPara.Kh, K3, objReportPara.Kzth, objReportPara.Kd, objReportPara.qh, FetchCn[i].ToString("N2"), p));
                }

                return objClearFlow;
            }
            catch
            {
                // Any exception, including the one caused by a null result from GetCn, produces a
                // null list instead of a partial one.
                return null;
            }
        }

        /* ------------ USE TO FETCH ARRAY VALUES FROM "_arrObstructedFlow" ARRAY OF OBSTRUCTED WIND FLOW -------------------*/

        private List<Fig618A_F_ObstructedFlow> GetFig618A_F_ObstructedFlow()
        {
            // Follows the same steps as the clear-flow builder, but uses the obstructed-flow table
            // and builds Fig618A_F_ObstructedFlow rows. Row i again takes FetchCn[i] and the same
            // three label lists.
            try
            {
                List<string> TempList1 = new List<string>()
            { "A", "A", "A", "A", "B", "B", "B", "B" };
                List<string> TempList2 = new List<string>()
            { "0", "0", "180", "180", "0", "0", "180", "180" };
                List<string> TempList3 = new List<string>()
            { "Windward", "Leeward", "Windward", "Leeward", "Windward", "Leeward", "Windward", "Leeward" };

                List<string> GammaList = TempList1;
                List<string> SideList = TempList2;
                List<string> CnList = TempList3;
                List<Fig618A_F_ObstructedFlow> objObstructedFlow = new List<Fig618A_F_ObstructedFlow>();
                Fig618A_F_Report_Parameter objReportPara = new Fig618A_F_Report_Parameter();
                string K3 = GetK3();
                string p = string.Empty;

                // Only the table differs from the clear-flow call, so the same roof angle and the
                // same height-to-width rule choose the values for both lists.
                List<float> FetchCn = GetCn(Convert.ToSingle(objReportPara.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < GammaList.Count; i++)
                {
                    p = GetP(GlobalData._GlobalReportAP.Qh, FetchCn[i], objReportPara.GetG());

                    objObstructedFlow.Add(new Fig618A_F_ObstructedFlow(GammaList[i], SideList[i], CnList[i], objReportPara.Kh, K3, objReportPara.Kzth, objReportPara.Kd, objReportPara.qh, FetchCn[i].ToString("N2"), p));
                }

                return objObstructedFlow;
            }
            catch
            {
                return null;
            }
        }

        /* ------------ USE TO K3 VALUES FROM TOPOGRAPHY SubReport -------------------*/
        private string GetK3()
        {
            // Reads K3_H from a new topography object and formats it with two decimals. Any
            // exception returns null, which then fills the K3 column of every row.
            try
            {
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                double K3 = objTopography.K3_H;

                objTopography = null;

                return K3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /* ------------ USE TO EVALUATE PRESSURE (p) -------------------*/

        private string GetP(float qh, float Cn, float Gust)
        {
            // The empty string is returned when anything throws, so a failed computation shows as
            // a blank p cell.
            string p = string.Empty;

            try
            {
                // MinPressure m defines a band from -m to m; these two temps are its lower and
                // upper ends.
                double GlobalMinPressure_Temp = -GlobalData._GlobalReport.MinPressure;
                double GlobalMinPressure_Temp2 = GlobalData._GlobalReport.MinPressure;

                // Pressure is qh × gust × Cn; for example, qh 20, gust 0.85 and Cn -0.6 give
                // -10.2.
                double PressureValue = qh * Gust * Cn;

                // The replacement keeps the sign of the raw pressure: negative values take -m,
                // while zero and positive values take m.
                var _NonMinPressureVal = (PressureValue < 0.0 ? GlobalMinPressure_Temp : GlobalMinPressure_Temp2);

                // Only values inside the band are replaced. With m = 10, -4 becomes -10, 6 becomes
                // 10 and 0 becomes 10, while -10.2 or 15 stay as they are.
                var _CompareMinPressureVal = (PressureValue >= GlobalMinPressure_Temp && PressureValue <= GlobalMinPressure_Temp2 ? _NonMinPressureVal : PressureValue);

                // The band applies only when UseMinWindPressure is 1; any other value keeps the
                // raw pressure. The result is text with two decimals.
                p = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? _CompareMinPressureVal : PressureValue).ToString("N2");

                return p;
            }
            catch
            {
                return p;
            }
        }

        /* ------------ COMMON FUNCTION TO FETCH CN VALUES FROM ARRAYS -------------------*/
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // Returns two values per table, in table order: first the column-1 value, then the
            // column-2 value. If any step throws, the result is null rather than a partial list.
            float angle_1 = 0;
            float angle_2 = 0;

            int i = 0; int j = 0; int k = 0;

            float temp_a = 0;
            float temp_b = 0;
            float temp_c = 0;
            float temp_d = 0;

            float temp_e = 0;
            float temp_g = 0;

            float temp_i = 0;
            float temp_j = 0;

            List<float> _Cn_CompareRange = new List<float>();

            try
            {
                for (int check = 0; check < arrCn.Length; check++)
                {
                    // Every temp and index is reset for each table, so no value from the previous
                    // table carries over when a branch leaves one unset.
                    temp_a = 0;
                    temp_b = 0;
                    temp_c = 0;
                    temp_d = 0;

                    temp_e = 0;
                    temp_g = 0;

                    temp_i = 0;
                    temp_j = 0;

                    i = 0; j = 0; k = 0;

                    //------------------------------GET ARRAY INDEX--------------------------------
                    i = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[check], 1, 1);
                    // j is the next row above i, held at 7, the last of the seven rows counted
                    // from 1; 45 deg is handled separately further down.
                    j = i == 7 ? 7 : i + 1;
                    // k only decides where the upper values come from: when k is not -1 they are
                    // read from row k instead of row j. If i and k point at the same row, the
                    // interpolation fraction is 0 and the lower values come through unchanged.
                    k = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[check], 1, 1);

                    //---------------Compare with index and fetch(array index, row = 1, column = 1)--------------
                    angle_1 = GlobalData._GlobalReport.GetIndexValue(arrCn[check], i, 1, 1);
                    // angle_1 and angle_2 are read with the same column argument and serve as the
                    // two ends of the interpolation span.
                    angle_2 = GlobalData._GlobalReport.GetIndexValue(arrCn[check], j, 1, 1);

                    //____________ FETCH LOWER RANGE VALUES FROM ARRAY

                    temp_b = GlobalData._GlobalReport.GetIndexValue(arrCn[check], i, 2, 1);
                    // temp_b and temp_d are the lower-row values for the first and second value
                    // columns. temp_c and temp_i below are their upper-row partners.
                    temp_d = GlobalData._GlobalReport.GetIndexValue(arrCn[check], i, 3, 1);


                    if (k == -1)
                    {
                        //____________ FETCH HIGH(OR NEXT toHIGH) RANGE VALUES IF THERE IS NO MATCH FROM ARRAY

                        temp_c = GlobalData._GlobalReport.GetIndexValue(arrCn[check], j, 2, 1);
                        temp_i = GlobalData._GlobalReport.GetIndexValue(arrCn[check], j, 3, 1);
                    }
                    else
                    {
                        temp_c = GlobalData._GlobalReport.GetIndexValue(arrCn[check], k, 2, 1);
                        temp_i = GlobalData._GlobalReport.GetIndexValue(arrCn[check], k, 3, 1);
                    }


                    //***************** Cn Value Calculation ↓ **************
                    // ↑ ↓ Because There is No Common Difference b/w angle_1, angle_2

                    if (RoofAngle == 45)
                    {
                        // At exactly 45 the values are read straight from row 6, the last row of
                        // each table in the zero-based 2-D array, with no interpolation.
                        temp_a = arrCn[check][6, 1];
                        temp_g = arrCn[check][6, 2];
                    }
                    else
                    {
                        // Linear interpolation: the fraction is |R - angle_1| / |angle_2 -
                        // angle_1|, and the result is lower + fraction × (upper - lower). For
                        // clear-flow table 0 with R = 10 between the 7.5 and 15 rows, the fraction
                        // is 2.5 / 7.5 ≈ 0.333. That gives temp_a = -0.6 + 0.333 × (-0.3) = -0.7
                        // and temp_g = -1.0 + 0.333 × (-0.3) = -1.1.
                        temp_a = ((Math.Abs(RoofAngle - angle_1)) / (Math.Abs(angle_2 - angle_1))) * (temp_c - temp_b) + temp_b;
                        temp_g = ((Math.Abs(RoofAngle - angle_1)) / (Math.Abs(angle_2 - angle_1))) * (temp_i - temp_d) + temp_d;
                    }

                    // Height and width are parsed from text once per table; non-numeric text
                    // throws and makes the whole result null.
                    float _get_HValue = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    float _get_WValue = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // A value is used only when h/w falls in 0.25 to 1 inclusive. For example,
                    // 20/40 = 0.5 passes, but 10/50 = 0.2 fails and both values become 0. A zero
                    // width gives an infinite or NaN ratio, which also fails the test. GetP then
                    // turns a zero Cn into 0, or into m when the minimum band is on.
                    if ((_get_HValue / _get_WValue) >= 0.25 && (_get_HValue / _get_WValue) <= 1)
                    {
                        // Below 7.5 degrees the row-0 values are used as they stand instead of the
                        // interpolated pair.
                        if (RoofAngle < 7.5)
                        {
                            temp_e = arrCn[check][0, 1];
                            temp_j = arrCn[check][0, 2];
                        }
                        else
                        {
                            temp_e = temp_a;
                            temp_j = temp_g;
                        }
                    }
                    else
                    {
                        temp_e = 0;
                        temp_j = 0;
                    }

                    // The add order is what the callers rely on: for each table the column-1 value
                    // comes before the column-2 value.
                    _Cn_CompareRange.Add(temp_e);
                    _Cn_CompareRange.Add(temp_j);
                }

                return _Cn_CompareRange;

            }
            catch
            {
                return null;
            }
        }

        //------------------------ DECLARE ARRAY ---------------------------//
        float[][,] _arrClearFlow = new float[][,] { 
            new float[,] {
                {0, 1.2f, 0.3f},{7.5f, -0.6f, -1.0f},{15, -0.9f, -1.3f},{22.5f, -1.5f, -1.6f},{30, -1.8f, -1.8f},{37.5f, -1.8f, -1.8f},{45 , -1.6f, -1.8f}
            },

            new float[,] {
                {0, 1.2f, 0.3f},{7.5f, 0.9f, 1.5f},{15, 1.3f, 1.6f},{22.5f, 1.7f, 1.8f},{30, 2.1f, 2.1f},{37.5f, 2.1f, 2.2f},{45 , 2.2f, 2.5f}
            },

            new float[,] {
                {0, -1.1f, -0.1f},{7.5f, -1.4f, 0.0f},{15, -1.9f, 0.0f},{22.5f, -2.4f, -0.3f},{30, -2.5f, -0.5f},{37.5f, -2.4f, -0.6f},{45 , -2.3f, -0.7f}
            },

            new float[,] {
                {0, -1.1f, -0.1f},{7.5f, 1.6f, 0.3f},{15, 1.8f, 0.6f},{22.5f, 2.2f, 0.7f},{30, 2.6f, 1.0f},{37.5f, 2.7f, 1.1f},{45 , 2.6f, 1.4f}
            }
        };

        /// <summary>
        /// Uses the same 4 × 7 × 3 layout as _arrClearFlow. Column 0 holds the roof angles 0 to 45
        /// in steps of 7.5, and columns 1 and 2 hold the two values for each angle. The tables are
        /// in the order A-0, A-180, B-0, B-180 that the builders' label lists assume.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,] { 
            new float[,] {
                {0, -0.5f, -1.2f},{7.5f, -1.0f, -1.5f},{15, -1.1f, -1.5f},{22.5f, -1.5f, -1.7f},{30, -1.5f, -1.8f},{37.5f, -1.5f, -1.8f},{45 , -1.3f, -1.8f}
            },
            
            new float[,] {
                {0, -0.5f, -1.2f},{7.5f, -0.2f, -1.2f},{15, 0.4f, -1.1f},{22.5f, 0.5f, -1.0f},{30, 0.6f, -1f},{37.5f, 0.7f, -0.9f},{45 , 0.8f, -0.9f}
            },

            new float[,] {
                {0, -1.1f, -0.6f},{7.5f, -1.7f, -0.8f},{15, -2.1f, -0.6f},{22.5f, -2.3f, -0.9f},{30, -2.3f, -1.1f},{37.5f, -2.2f, -1.1f},{45 , -1.9f, -1.2f}
            },

            new float[,] {
                {0, -1.1f, -0.6f},{7.5f, 0.8f, -0.3f},{15, 1.2f, -0.3f},{22.5f, 1.3f, 0.0f},{30, 1.6f, 0.1f},{37.5f, 1.9f, 0.3f},{45 , 2.1f, 0.4f}
            }
        };
    }

    /* ------------ USED TO SET REPORT PARAMETERS AS PROPERTIES -------------------*/
    class Fig618A_F_Report_Parameter
    {
        /// <summary>
        /// Every property reads GlobalData when accessed and nothing is cached, so two reads can
        /// differ if the form changes in between.
        /// </summary>
        public string MeanSeaLevel
        {
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2"); }
        }

        public string AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4"); }
        }

        public string Constant
        {
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public string Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public string ImportanceFactor
        {
            get { return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public string Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public string Zg
        {
            get { return GlobalData._GlobalReportAP.Zg.ToString("N2"); }
        }

        public string BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2"); }
        }

        public string Height
        {
            get { return GlobalData.AP_BS_txtHeight.Text; }
        }

        public string Kh
        {
            get { return GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public string Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public string Kzth
        {
            get { return GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }

        public string Kd
        {
            get { return GlobalData._GlobalReportAP.Kd.ToString("N2"); }
        }

        public string qh
        {
            get { return GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }

        public string UnitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public string RoofAngle
        {
            get { return GlobalData.F618_txtRoofAngle.Text; }
        }

        public string Width
        {
            get { return GlobalData.AP_BS_txtWidth.Text; }
        }

        public string Depth
        {
            get { return GlobalData.AP_BS_txtDepth.Text; }
        }

        public string GfLabel
        {
            get { return "Given in 6.5.8"; }
        }

        public string CategoryConstant
        {
            // The exposure-category text is passed to GetExposureCategoryConstant, and its result
            // is shown as is.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        /// <summary>
        /// The formatted getters round only for display. GetZ, however, parses Zmin back from this
        /// N2 string, so it works with the rounded value.
        /// </summary>
        public string Zmin
        {
            get { return GetZmin().ToString("N2"); }
        }

        public string E
        {
            get { return GetE().ToString("N3"); }
        }

        public string l
        {
            get { return Getl().ToString("N2"); }
        }

        public string C
        {
            get { return GetC().ToString("N3"); }
        }

        public string Z
        {
            get { return GetZ().ToString("N2"); }
        }

        public string Lz1
        {
            get { return GetLz1().ToString("N3"); }
        }

        public string Lz2
        {
            get { return GetLz2().ToString("N1"); }
        }

        public string Q
        {
            get { return GetQ().ToString("N3"); }
        }

        public string G
        {
            get { return GetG().ToString("N3"); }
        }

        private float GetZmin()
        {
            float _Zmin = 0;

            try
            {
                // Zmin, E, l and C each index a four-entry array by the same exposure-category
                // radio selection plus one, so they change together. If the lookup throws, the
                // value stays 0.
                float[] _ZminArr = new float[4] { 60, 30, 15, 7 };

                _Zmin = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _ZminArr);

                return _Zmin;
            }
            catch
            {
                return _Zmin;
            }
        }

        private float GetE()
        {
            float _E = 0;

            try
            {
                float[] _EArr = new float[4] { 0.5f, 0.3333f, 0.2f, 0.125f };

                _E = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _EArr);

                return _E;
            }
            catch
            {
                return _E;
            }
        }

        private float Getl()
        {
            float _l = 0;

            try
            {
                float[] _lArr = new float[4] { 180, 320, 500, 650 };

                _l = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _lArr);

                return _l;
            }
            catch
            {
                return _l;
            }
        }

        private float GetC()
        {
            float _C = 0;

            try
            {
                float[] _CArr = new float[4] { 0.45f, 0.30f, 0.20f, 0.15f };

                _C = GlobalData._GlobalReport.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory) + 1, _CArr);

                return _C;
            }
            catch
            {
                return _C;
            }
        }

        private float GetZ()
        {
            float _Z = 0;

            try
            {
                // z is the larger of 0.6 × height and Zmin. A height of 40 gives 24, so a Zmin of
                // 30 wins; a height of 60 gives 36, which wins. If the height cannot be parsed, z
                // stays 0.
                _Z = ((0.6f * Convert.ToSingle(Height) > Convert.ToSingle(Zmin)) ? 0.6f * Convert.ToSingle(Height) : Convert.ToSingle(Zmin));

                return _Z;
            }
            catch
            {
                return _Z;
            }
        }

        private float GetLz1()
        {
            double _Lz1Temp = 0.0;

            try
            {
                // Lz1 = C × (33 / z)^(1/6); at z = 33 it equals C, for example 0.2. GetG uses it
                // twice.
                _Lz1Temp = GetC() * Math.Pow((33 / GetZ()), 1.0 / 6.0);

                return Convert.ToSingle(_Lz1Temp);
            }
            catch
            {
                return Convert.ToSingle(_Lz1Temp);
            }
        }

        private float GetLz2()
        {
            double _Lz2Temp = 0.0;

            try
            {
                // Lz2 = l × (z / 33)^E; at z = 33 it equals l, for example 500. Only GetQ uses it.
                _Lz2Temp = Getl() * Math.Pow((GetZ() / 33), GetE());

                return Convert.ToSingle(_Lz2Temp);
            }
            catch
            {
                return Convert.ToSingle(_Lz2Temp);
            }
        }

        private float GetQ()
        {
            double _QTemp = 0.0;

            try
            {
                // Q = sqrt(1 / (1 + 0.63 × ((Height + Width) / Lz2)^0.63)). With Height 20, Width
                // 40 and Lz2 500: 60/500 = 0.12, 0.12^0.63 ≈ 0.263, and 1 + 0.63 × 0.263 ≈ 1.166,
                // so Q ≈ 0.926. Q stays 0 if parsing throws.
                _QTemp = Math.Sqrt((1 / (1 + 0.63 * (Math.Pow((Convert.ToDouble(Height) + Convert.ToDouble(Width)) / GetLz2(), 0.63)))));
                
                return Convert.ToSingle(_QTemp);
            }
            catch
            {
                return Convert.ToSingle(_QTemp);
            }
        }

        public float GetG()
        {
            double _gTemp = 0.0;

            try
            {
                // G = 0.925 × (1 + 5.78·Lz1·Q) / (1 + 5.78·Lz1). With Lz1 0.2 and Q 0.926, (1 +
                // 1.070) / 2.156 ≈ 0.960, so G ≈ 0.888. Each call recomputes the whole chain,
                // including every text-box parse and radio lookup.
                _gTemp = 0.925 * ((1.0 + (5.779999999999999 * GetLz1()) * GetQ()) / (1 + (5.779999999999999 * GetLz1())));

                return Convert.ToSingle(_gTemp);
            }
            catch
            {
                return Convert.ToSingle(_gTemp);
            }
        }
    }

    /// <summary>
    /// A read-only row for the clear-flow dataset. Every column is already formatted text, and the
    /// report binds to the public properties by name.
    /// </summary>
    class Fig618A_F_ClearFlow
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

        /// <summary>
        /// Arguments are stored in order with no checks. The builder passes LoadCase, Gamma and
        /// Side from its three label lists, and Cn and p as two-decimal strings.
        /// </summary>
        public Fig618A_F_ClearFlow(string LoadCase, string Gamma, string Side, string Kz,
            string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        public string LoadCase
        {
            get { return _loadcase; }
        }

        public string Gamma
        {
            get { return _gamma; }
        }

        public string Side
        {
            get { return _side; }
        }

        public string Kz
        {
            get { return _kz; }
        }

        public string K3
        {
            get { return _k3; }
        }

        public string Kzt
        {
            get { return _kzt; }
        }

        public string Kd
        {
            get { return _kd; }
        }

        public string qh
        {
            get { return _qh; }
        }

        public string Cn
        {
            get { return _cn; }
        }

        public string p
        {
            get { return _p; }
        }
    }
}
