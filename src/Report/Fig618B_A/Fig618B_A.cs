/*
 * Builds the data for the Fig618B_A report shown in a ReportViewer. GetReportData loads the
 * embedded report definition and turns job information, global wind inputs and topography results
 * into named string parameters. It also builds two four-row tables, one for clear flow and one for
 * obstructed flow, and keeps them in fields. Each row pairs a load case and side with a net
 * pressure coefficient that GetCn finds from a table of roof angles, and a pressure that GetP
 * derives from it. The tables do not go to the report directly: LocalReport_SubreportProcessing
 * adds them as data sources when the page subreport is processed, so they must be built before the
 * report renders.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.FigImage;

using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig618B_A
{
    /// <summary>
    /// ResultSummary creates this class through reflection with its parameterless constructor and
    /// calls it only through IReport.GetReportData.
    /// </summary>
    class Fig618B_A : IReport

    {
        /// <summary>
        /// These lists are held so the subreport event can hand them over each time it runs.
        /// </summary>
        List<Fig618B_A_ClearFlow> objClearFlow
                              = null;

        /// <summary>
        /// Stays null until GetReportData runs. It is also null if building the rows throws,
        /// because GetFig618B_A_ObstructedFlow returns null from its catch.
        /// </summary>
        List<Fig618B_A_ObstructedFlow> objObstructedFlow
                              = null;

        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The parameter names set below are matched against the parameters declared in
                // this embedded .rdlc, so the resource is chosen before SetParameters runs.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618B_A.Fig618B_A.rdlc";
                Fig618B_A_Report_Parameter _objParam = new Fig618B_A_Report_Parameter();

                //get report parameter

                JobInformation.JobInformation _JobInformation = new JobInformation.JobInformation();
                // Each ToString call throws if its property is null, and any exception in this
                // method reaches the catch and is rethrown to the caller.
                ReportParameter paramCompanyName = new ReportParameter("companyName", _JobInformation.CompanyName.ToString());
                ReportParameter paramProject = new ReportParameter("project", _JobInformation.Project.ToString());
                ReportParameter paramSubject = new ReportParameter("subject", _JobInformation.Subject.ToString());
                ReportParameter paramLocation = new ReportParameter("location", _JobInformation.Location.ToString());
                ReportParameter paramFile = new ReportParameter("file", _JobInformation.File.ToString());
                ReportParameter paramDate = new ReportParameter("date", _JobInformation.Date.ToString());
                ReportParameter paramEng = new ReportParameter("eng", _JobInformation.Engg.ToString());

                ReportParameter paramConstant = new ReportParameter("constant", _objParam.Constant.ToString());
                // Units are appended as text to values that Fig618B_A_Report_Parameter has already
                // formatted, so a mean sea level of 12.5 shows as "12.50   ft".
                ReportParameter paramMeanSeaLevel = new ReportParameter("meanSeaLevel", _objParam.MeanSeaLevel.ToString() + "   ft");
                ReportParameter paramAirDensity = new ReportParameter("airDensity", _objParam.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter paramCategory = new ReportParameter("category", _objParam.Category.ToString());
                ReportParameter paramImpFactor = new ReportParameter("impFactor", _objParam.ImportanceFactor.ToString());
                ReportParameter paramExpCategory = new ReportParameter("expCategory", _objParam.ExposureCategory.ToString());
                ReportParameter paramAlpha = new ReportParameter("alpha", _objParam.Alpha.ToString());
                ReportParameter paramZg = new ReportParameter("zg", _objParam.Zg.ToString() + "   ft");
                ReportParameter paramBasicWindSpeed = new ReportParameter("basicWindSpeed", _objParam.BasicWindSpeed.ToString() + "   mph");
                ReportParameter paramMeanRoofHeight = new ReportParameter("meanRoofHeight", _objParam.MeanRoofHeight.ToString() + "   ft");
                // The report parameter named kz carries the Kh value.
                ReportParameter paramKh = new ReportParameter("kz", _objParam.Kh.ToString());
                ReportParameter paramkzth = new ReportParameter("kzth", _objParam.Kzth.ToString());
                ReportParameter paramTopography = new ReportParameter("topography", _objParam.Topography.ToString());

                // Topography values are read from a new AP_Topogarphy_SubReport and formatted with
                // N2, which rounds to two places and adds culture group separators, e.g. 1234.567
                // becomes 1,234.57 under an en-US culture.
                AP_Topogarphy_SubReport _TopographySubReportCalculation = new AP_Topogarphy_SubReport();
                ReportParameter paramlh = new ReportParameter("lh", _TopographySubReportCalculation.Lh.ToString("N2")+" ft");
                ReportParameter paramh = new ReportParameter("h", _TopographySubReportCalculation.H.ToString("N2")+" ft");
                ReportParameter paramh_lh = new ReportParameter("h_lh", _TopographySubReportCalculation.H_Lh.ToString("N2"));
                ReportParameter paramk1 = new ReportParameter("k1", _TopographySubReportCalculation.K1.ToString("N2"));
                ReportParameter paramx = new ReportParameter("x", _TopographySubReportCalculation.X.ToString("N2") + " ft");
                ReportParameter paramx_lh = new ReportParameter("x_lh", _TopographySubReportCalculation.X_Lh.ToString("N2"));
                ReportParameter paramk2Value = new ReportParameter("k2Value", _TopographySubReportCalculation.K2Value.ToString("N2"));
                ReportParameter paramk2Label = new ReportParameter("k2Label", _TopographySubReportCalculation.K2Label.ToString());
                ReportParameter paramz_lh = new ReportParameter("z_lh", _TopographySubReportCalculation.Z_Lh1.ToString("N2"));
                ReportParameter paramk3_h = new ReportParameter("k3_h", _TopographySubReportCalculation.K3_H.ToString("N2"));

                ReportParameter parakd = new ReportParameter("kd", _objParam.Kd.ToString());
                ReportParameter paramUnitPressureLabel = new ReportParameter("unitLabel", _objParam.UnitLabel.ToString());
                ReportParameter paramequalTo = new ReportParameter("equalTo", "=");
                ReportParameter paramRoofAngle = new ReportParameter("roofAngle", _objParam.RoofAngle.ToString() + " deg.");
                ReportParameter paramCatConstant = new ReportParameter("catConstant", _objParam.CategoryConstant.ToString());

                // Fixed texts go to the shared layout as parameters: the heading K3, Yes for
                // hideK2Label, the label Z/Lh and the equation text.
                ReportParameter k3Label = new ReportParameter("heading", "K3");
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter paramEquation = new ReportParameter("equation", "= qz.G.Cn");

                //get dataSource
                objClearFlow = GetFig618B_A_ClearFlow();
              
                // Both lists are stored in fields because the subreport event runs later, during
                // rendering, and reaches them only through these fields.
                objObstructedFlow = GetFig618B_A_ObstructedFlow();

                //Free resources
                _TopographySubReportCalculation = null;
                // Setting these locals to null only drops the references; the parameters already
                // hold their formatted strings.
                _objParam = null;
                _JobInformation = null;


                // Each parameter is matched by its name, so the order of this array does not
                // matter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {  paramExpCategory,   paramAlpha,
                                                                                paramZg,            paramBasicWindSpeed,    
                                                                                paramCategory,      paramImpFactor,
                                                                                paramMeanRoofHeight, paramAirDensity,
                                                                                paramConstant,      paramKh,
                                                                                parakd,             paramMeanSeaLevel,
                                                                                paramkzth,          paramTopography,
                                                                                paramUnitPressureLabel,paramlh,     
                                                                                paramh,             paramh_lh,
                                                                                paramk1,            paramx,
                                                                                paramx_lh,          paramk2Value,
                                                                                paramk2Label,       paramz_lh,
                                                                                paramk3_h,
                                                                                paramCompanyName,   paramProject,
                                                                                paramSubject,       paramLocation,
                                                                                paramFile,          paramDate,
                                                                                paramEng,           paramequalTo,
                                                                                paramRoofAngle,     paramCatConstant,
                                                                                k3Label,            hideK2Label,
                                                                                zlhLabel,           paramEquation
        });

                //Add runtime subreport event
               reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs for each subreport the renderer processes. Only the page subreport path gets data;
        /// any other path falls through with no sources added.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {

                    // The data sources are handed over each time the subreport runs.
                    case ("WindAnalysis.Report.Fig618B_A.Fig618B_A_Page1"):
                            // The dataset names ClearFlow and ObstructedFlow must match those in
                            // the subreport definition. A list that is null here is passed on as
                            // null.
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


        /// <summary>
        /// Get clear flow sub report data
        /// </summary>
        private List<Fig618B_A_ClearFlow> GetFig618B_A_ClearFlow()
        {
            try
            {
                // The three lists run in parallel, so row i gets load case, angle label and side:
                // A Windward, A Leeward, B Windward, B Leeward. This order matches GetCn's output
                // of windward then leeward for table 0, then table 1.
                List<string> _loadCase = new List<string>(){"A", "A", "B", "B"};
                List<string> _roofAngle = new List<string>() { "0 or 180", "0 or 180", "0 or 180","0 or 180" };
                List<string> _side = new List<string>() { "Windward", "Leeward", "Windward", "Leeward" };


                List<Fig618B_A_ClearFlow> _ObjWind_Design_Pressure_Fig6_6Q_SubReportColl = new List<Fig618B_A_ClearFlow>();
                Fig618B_A_Report_Parameter _objParam = new Fig618B_A_Report_Parameter();

                // K3, Kh, Kzth, Kd and qh are the same on every row; only Cn and p vary.
                string k3 = this.GetK3();
                string p = string.Empty;

                // RoofAngle is the raw textbox text, and Convert.ToSingle throws on text that is
                // not a number. If GetCn fails it returns null, so lstCn[i] then throws and the
                // catch returns null for the whole table.
                List<float> lstCn = this.GetCn(Convert.ToSingle(_objParam.RoofAngle), _arrClearFlow);

                // Indexing lstCn by i needs at least four values, which two tables of two values
                // each provide.
                for (int i = 0; i < _loadCase.Count; i++)
                {
                    // The pressure uses the unformatted Qh, while the qh column shows the N2
                    // string from _objParam.
                    p = GetP(GlobalData._GlobalReportAP.Qh, lstCn[i]);


                    _ObjWind_Design_Pressure_Fig6_6Q_SubReportColl.Add
                        (new Fig618B_A_ClearFlow
                                               (
                                                     _loadCase[i]
                                                    , _roofAngle[i]
                                                    , _side[i]
                                                    , _objParam.Kh
                                                    , k3
                                                    , _objParam.Kzth
                                                    , _objParam.Kd
                                                    , _objParam.qh
                                                    , lstCn[i].ToString("N2")
                                                    , p
                                               )); 
                }

                return _ObjWind_Design_Pressure_Fig6_6Q_SubReportColl;
            }
            catch
            {
                // Any failure yields null instead of a partial list.
                return null;
            }
        }

        /// <summary>
        /// Uses the same rows and steps as GetFig618B_A_ClearFlow, except that Cn comes from the
        /// obstructed flow table.
        /// </summary>
        private List<Fig618B_A_ObstructedFlow> GetFig618B_A_ObstructedFlow()
        {
            try
            {
                List<string> _loadCase = new List<string>() { "A", "A", "B", "B" };
                List<string> _roofAngle = new List<string>() { "0 or 180", "0 or 180", "0 or 180", "0 or 180" };
                List<string> _side = new List<string>() { "Windward", "Leeward", "Windward", "Leeward" };


                List<Fig618B_A_ObstructedFlow> _ObjWind_Design_Pressure_Fig6_6Q_SubReportColl = new List<Fig618B_A_ObstructedFlow>();
                Fig618B_A_Report_Parameter _objParam = new Fig618B_A_Report_Parameter();

                string k3 = this.GetK3();
                string p = string.Empty;

                List<float> lstCn = this.GetCn(Convert.ToSingle(_objParam.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < _loadCase.Count; i++)
                {
                    p = GetP(GlobalData._GlobalReportAP.Qh, lstCn[i]);


                    _ObjWind_Design_Pressure_Fig6_6Q_SubReportColl.Add
                        (new Fig618B_A_ObstructedFlow
                                               (
                                                     _loadCase[i]
                                                    , _roofAngle[i]
                                                    , _side[i]
                                                    , _objParam.Kh
                                                    , k3
                                                    , _objParam.Kzth
                                                    , _objParam.Kd
                                                    , _objParam.qh
                                                    , lstCn[i].ToString("N2")
                                                    , p
                                               ));
                }

                return _ObjWind_Design_Pressure_Fig6_6Q_SubReportColl;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H from a new AP_Topogarphy_SubReport and formats it with N2. Returns null if
        /// that throws, and the rows then carry null in their K3 column.
        /// </summary>
        private string GetK3()
        {
            try
            {
                AP_Topogarphy_SubReport objTopogarphySubReport = new AP_Topogarphy_SubReport();
                double k3 = objTopogarphySubReport.K3_H;
                objTopogarphySubReport = null;
                return k3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns p = qh × 0.85 × Cn as an N2 string. When UseMinWindPressure is 1, a result
        /// inside [-MinPressure, MinPressure] is pushed out to the bound of the same sign. Example:
        /// qh 20 and Cn -0.3 give -5.1; with MinPressure 10 the result is "-10.00", or "-5.10" when
        /// the minimum is not in use.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string strP = string.Empty;

            try
            {
                double minusPmin = -GlobalData._GlobalReport.MinPressure;
                double plusPmin = GlobalData._GlobalReport.MinPressure;

                float pressure = qh * 0.85f * Cn;

                // The sign of the raw pressure picks which bound applies, and 0 counts as
                // positive, so it becomes +MinPressure.
                double pMin = pressure < 0 ? minusPmin : plusPmin;

                // Values outside the band keep their computed value.
                double p = (pressure >= minusPmin && pressure <= plusPmin) ? pMin : pressure;

                strP = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? p : pressure).ToString("N2");
                return strP;

            }
            catch
            {
                // If reading the globals throws, the empty string set at the start is returned.
                return strP;
            }

        }

        /// <summary>
        /// For each table, finds the two coefficients at the roof angle by linear interpolation
        /// between the bracketing rows. Column 0 is the angle, and columns 1 and 2 are windward and
        /// leeward. The result is flat, with windward then leeward for each table in turn.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float minAngle = 0, maxAngle = 0,
                  a11 = 0, a12 = 0, a21 = 0, a22 = 0,
                  a1 = 0, a2 = 0, a3 = 0, a4 = 0, a5 = 0, a6 = 0,
                  A = 0, B = 0;
            int indexMin, indexMax, exactIndex ;
            List<float> cn = new List<float>();
            try
            {
                for (int i = 0; i < arrCn.Length; i++)
                {
                    
                    indexMin = indexMax = 0;
                    indexMin = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[i], 1, 1);

                    // GetMatchIndex counts rows from 1, so 7, the last of the 7 rows, is the upper clamp.
                    indexMax = (indexMin == 7 ? 7 : indexMin + 1);

                    // When exactIndex is -1, the upper values come from the indexMax row;
                    // otherwise they come from the row that exactIndex names.
                    exactIndex = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[i], 1, 1);

                    minAngle = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexMin, 1, 1);
                    maxAngle = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexMax, 1, 1);

                    // a11 and a12 are the lower and upper values of the first coefficient, and a21
                    // and a22 those of the second.
                    a11 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexMin, 2, 1);
                    a21 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexMin, 3, 1);

                    if (exactIndex == -1)
                    {
                        a12 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexMax, 2, 1);
                        a22 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], indexMax, 3, 1);

                    }
                    else
                    {

                        a12 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], exactIndex, 2, 1);
                        a22 = GlobalData._GlobalReport.GetIndexValue(arrCn[i], exactIndex, 3, 1);

                    }


                    // At exactly 45 degrees the last row, index 6, is read directly. Interpolating
                    // there would divide by maxAngle − minAngle, which is zero whenever both
                    // indices land on the last row, and a float 0/0 is NaN.
                    if (RoofAngle == 45)
                    {
                        a1 = arrCn[i][6,1];
                        a2 = arrCn[i][6,2];

                    }
                    else
                    {
                        // Linear interpolation between the two rows. For example, with clear flow
                        // table 1, an angle of 10 and bracketing rows at 7.5 and 15, the first
                        // value is 2.5/7.5 × (0.1 − 0.2) + 0.2 ≈ 0.167 and the second is 2.5/7.5 ×
                        // (−1.1 − (−1.2)) − 1.2 ≈ −1.167.
                        a1 = (Math.Abs(RoofAngle - minAngle) / (Math.Abs(maxAngle - minAngle)) * (a12 - a11)) + a11;
                        a2 = (Math.Abs(RoofAngle - minAngle) / (Math.Abs(maxAngle - minAngle)) * (a22 - a21)) + a21;
                    }

                    //get h/L logic

                    float height = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text), width = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // Coefficients apply only when height/width is between 0.25 and 1 inclusive. A
                    // height of 20 over a width of 40 gives 0.5 and uses them, while 50 over 40
                    // gives 1.25 and yields zeros. A zero width makes the ratio infinite or NaN,
                    // which also yields zeros, and text that is not a number throws and makes
                    // GetCn return null.
                    if ((height / width) >= 0.25 && (height / width) <= 1)
                    {
                        // Below 7.5 degrees the values of the 0-degree row are used as they are,
                        // not the interpolated ones.
                        if (RoofAngle < 7.5)
                        {
                            A = arrCn[i][0,1];
                            B = arrCn[i][0,2];

                        }
                        else
                        {
                            A = a1;
                            B = a2;
                        }
                    }
                    else
                    {
                        A = 0;
                        B = 0;

                    }


                    cn.Add(A);
                    cn.Add(B);

                }
                return cn;
            }
            catch
            {
                // A failure in any table discards the values already found for earlier tables.
                return null;
            }
        }

        /// <summary>
        /// Row format is angle, windward, leeward. Table 0 gives the load case A rows and table 1
        /// the load case B rows, which matches the row order used above.
        /// </summary>
        private float[][,] _arrClearFlow = {
                                     new float[,]{{0.0f,1.2f,0.3f},{7.5f ,1.1f ,-0.3f},  {15.0f ,1.1f ,-0.4f},{22.5f ,1.1f ,0.1f},{30.0f ,1.3f ,0.3f},
                                                {37.5f,1.3f,0.6f},{45f,1.1f,0.9f}},
                                     new float[,]{{0.0f,-1.1f,-0.1f},{7.5f ,0.2f ,-1.2f},  {15.0f ,0.1f ,-1.1f},{22.5f ,-0.1f ,-0.8f},{30.0f ,-0.1f ,-0.9f},
                                                {37.5f,-0.2f,-0.6f},{45f,-0.3f,-0.5f}}
                                             };

        /// <summary>
        /// Same layout as _arrClearFlow. Every row holds one of seven angles from 0 to 45 in steps
        /// of 7.5, and GetCn relies on this for its upper clamp of 7 and its direct reads of row 6.
        /// </summary>
        private float[][,] _arrObstructedFlow = {
                                     new float[,]{{0.0f,-0.5f,-1.2f},{7.5f ,-1.6f ,-1.0f},  {15.0f ,-1.2f ,-1.0f},{22.5f ,-1.2f ,-1.2f},{30.0f ,-0.7f ,-0.7f},
                                                {37.5f,-0.6f,-0.6f},{45f,-0.5f,-0.5f}},
                                     new float[,]{{0.0f,-1.1f,-0.6f},{7.5f ,-0.9f ,-1.7f},  {15.0f ,-0.6f ,-1.6f},{22.5f ,-0.8f ,-1.7f},{30.0f ,-0.2f ,-1.1f},
                                                {37.5f,-0.3f,-0.9f},{45f,-0.3f,-0.7f}}
                                                 };
    }
}
