/*
 * Builds the Fig619C_A wind-pressure report for a WinForms ReportViewer. GetReportData loads the
 * embedded report definition and copies job details, site values and topography results into named
 * report parameters. It also builds two lists of zone rows, one from the clear-flow tables and one
 * from the obstructed-flow tables. GetCn produces the values for each list: it picks a table per
 * zone by area and interpolates two values by roof angle, and GetP turns each value into a
 * pressure. The lists are kept in two fields, so the subreport handler subscribed at the end of
 * GetReportData can hand them over whenever the engine processes the page subreport, which is why
 * GetReportData has to run before rendering.
 */
using System;
using System.Collections.Generic;

// report
using Microsoft.Reporting.WinForms;

using System.Windows.Forms;

namespace WindAnalysis.Report.Fig619C_A
{
    /// <summary>
    /// The two row lists are held between GetReportData and the subreport callbacks, so the same
    /// instance must serve both.
    /// </summary>
    class Fig619C_A : IReport
    {
        #region Method

        /// <summary>
        /// Sets the report source and every parameter, builds both row lists, then subscribes the
        /// subreport handler. Inputs are read when this runs, so a later change reaches the report
        /// only after another call. Any exception reaches the caller through the catch block.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // This string must equal the manifest resource name of the embedded .rdlc, or the
                // viewer has no definition to load.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619C_A.Fig619C_A.rdlc";

                //**********************

                // get report parameters

                // Create an instance of the class which has report fileds defined
                Fig619C_A_Report_Parameter objReportFields = new Fig619C_A_Report_Parameter();

                // Job information
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                // Each job value is turned into text with ToString(), so a null property throws
                // here and the exception goes back to the caller.
                ReportParameter objParameter_companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter objParameter_project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter objParameter_subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter objParameter_location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter objParameter_file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter objParameter_date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter objParameter_engg = new ReportParameter("eng", objJobInformation.Engg.ToString());

                // Constant
                ReportParameter objParameter_constant = new ReportParameter("constant", objReportFields.Constant.ToString());

                // Mean Sea Level
                ReportParameter objParameter_meanSeaLevel = new ReportParameter("meanSeaLevel", objReportFields.MeanSeaLevel.ToString() + "   ft");

                // Air Density
                ReportParameter objParameter_airDensity = new ReportParameter("airDensity", objReportFields.AirDensity.ToString() + "   lb/cu ft");

                // Risk Category
                ReportParameter objParameter_category = new ReportParameter("category", objReportFields.Category.ToString());

                // Importance Factor
                ReportParameter objParameter_impFactor = new ReportParameter("impFactor", objReportFields.ImportanceFactor.ToString());

                // Exposure Category
                ReportParameter objParameter_expCategory = new ReportParameter("expCategory", objReportFields.ExposureCategory.ToString());

                // Alpha
                ReportParameter objParameter_alpha = new ReportParameter("alpha", objReportFields.Alpha.ToString());

                // Zg
                ReportParameter objParameter_zg = new ReportParameter("zg", objReportFields.Zg.ToString() + "   ft");

                // Basic Wind Speed
                ReportParameter objParameter_basicWindSpeed = new ReportParameter("basicWindSpeed", objReportFields.BasicWindSpeed.ToString() + "   mph");

                // Mean Roof Height
                ReportParameter objParameter_meanRoofHeight = new ReportParameter("meanRoofHeight", objReportFields.MeanRoofHeight.ToString() + "   ft");

                // Kz
                ReportParameter objParameter_kz = new ReportParameter("kz", objReportFields.Kh.ToString());

                // Kzth
                ReportParameter objParameter_kzth = new ReportParameter("kzth", objReportFields.Kzth.ToString());

                // Topography
                ReportParameter objParameter_topography = new ReportParameter("topography", objReportFields.Topography.ToString());


                // Create an instance of the Subreport (which contains K3)
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objSubreport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                // Lh 
                ReportParameter objParameter_lh = new ReportParameter("lh", objSubreport.Lh.ToString("N2") + " ft");

                // H
                ReportParameter objParameter_h = new ReportParameter("h", objSubreport.H.ToString("N2") + " ft");

                // H_Lh
                ReportParameter objParameter_h_lh = new ReportParameter("h_lh", objSubreport.H_Lh.ToString("N2"));

                // K1
                ReportParameter objParameter_k1 = new ReportParameter("k1", objSubreport.K1.ToString("N2"));

                // X
                ReportParameter objParameter_x = new ReportParameter("x", objSubreport.X.ToString("N2") + " ft");

                // X_Lh
                ReportParameter objParameter_x_lh = new ReportParameter("x_lh", objSubreport.X_Lh.ToString("N2"));

                // k2Value
                ReportParameter objParameter_k2Value = new ReportParameter("k2Value", objSubreport.K2Value.ToString("N2"));

                // k2Label
                ReportParameter objParameter_k2Label = new ReportParameter("k2Label", objSubreport.K2Label.ToString());

                // z_lh
                ReportParameter objParameter_z_lh = new ReportParameter("z_lh", objSubreport.Z_Lh1.ToString("N2"));

                // K3
                ReportParameter objParameter_k3_h = new ReportParameter("k3_h", objSubreport.K3_H.ToString("N2"));



                // kd
                ReportParameter objParameter_kd = new ReportParameter("kd", objReportFields.Kd.ToString());

                // UnitLabel
                ReportParameter objParameter_unitLabel = new ReportParameter("unitLabel", objReportFields.UnitLabel.ToString());

                // Heading K3
                ReportParameter objParameter_heading = new ReportParameter("heading", "K3");

                // Hide K2Label
                ReportParameter objParameter_hideK2Label = new ReportParameter("hideK2Label", "Yes");

                // zlhLabel
                ReportParameter objParameter_zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                // equalTo
                ReportParameter objParameter_equalTo = new ReportParameter("equalTo", "=");

                // equation
                ReportParameter objParameter_equation = new ReportParameter("equation", "= qz.G.Cn");

                // roofAngle
                ReportParameter objParameter_roofAngle = new ReportParameter("roofAngle", objReportFields.RoofAngle.ToString() + " deg.");

                // Constant for current category only
                ReportParameter objParameter_catConstant = new ReportParameter("catConstant", objReportFields.CategoryConstant.ToString());

                // Others
                ReportParameter objParameter_dimension = new ReportParameter("dimension", objReportFields.fig619Dimension.ToString() + " ft.");
                // These are the same fig619Zone areas that GetCn compares with fig619Dimension to
                // choose a table band.
                ReportParameter objParameter_zone1 = new ReportParameter("zone1", objReportFields.fig619Zone1.ToString() + " Sq.ft.");
                ReportParameter objParameter_zone2 = new ReportParameter("zone2", objReportFields.fig619Zone2.ToString() + " Sq.ft.");
                ReportParameter objParameter_zone3 = new ReportParameter("zone3", objReportFields.fig619Zone3.ToString() + " Sq.ft.");

                // Set the parameters
                objClearFlow = GetFig619C_A_ClearFlow();
                // Both lists are built before the parameters are set. Either helper returns null
                // instead of throwing, so a failure shows up as a null list, not as an exception
                // here.
                objObstructedFlow = GetFig619C_A_ObstructedFlow();

                // Only the local references are cleared; the built lists stay in the fields for
                // every pass of the subreport handler.
                objSubreport = null;
                objReportFields = null; 
                objJobInformation = null;

                // Every name in this array must be declared as a parameter in the report
                // definition, or LocalReport rejects the call.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { 
                
                objParameter_expCategory, 
                objParameter_alpha, 
                objParameter_zg, 
                objParameter_basicWindSpeed, 
                objParameter_category, 
                objParameter_impFactor, 
                objParameter_meanRoofHeight, 
                objParameter_airDensity, 
                objParameter_constant, 
                objParameter_kz,
                objParameter_kd, 
                objParameter_meanSeaLevel, 
                objParameter_kzth, 
                objParameter_topography, 
                
                // Fig 619 K3 parameter

                objParameter_unitLabel,

                objParameter_lh,
                objParameter_h,
                objParameter_h_lh,
                objParameter_k1,
                objParameter_x,
                objParameter_x_lh,
                objParameter_k2Value,
                objParameter_k2Label,
                objParameter_z_lh,
                objParameter_k3_h,

                // Job information

                objParameter_companyName,
                objParameter_project,
                objParameter_subject,
                objParameter_location,
                objParameter_file,
                objParameter_date, 
                objParameter_engg, 
                objParameter_equalTo, 
                objParameter_roofAngle, 
                objParameter_catConstant, 
                objParameter_dimension, 
                objParameter_zone1, 
                objParameter_zone2, 
                objParameter_zone3,
                objParameter_heading,
                objParameter_hideK2Label,
                objParameter_zlhLabel,
                objParameter_equation

                }
                );


                // The handler reads objClearFlow and objObstructedFlow when the engine processes
                // the subreport, so both must already be assigned, as they are above.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);


                //**********************
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Called by the report engine for each subreport it processes. It supplies data only for
        /// the page subreport and adds nothing for any other path.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                #region Set datasouce for subreport


                // The path is compared as an exact string, so a subreport under any other name
                // gets no data sources.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig619C_A.Fig619C_A_Page1":

                        // "ClearFlow" and "ObstructedFlow" must match dataset names declared in
                        // the subreport definition.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));

                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));


                        // The fields are kept after use, so if the subreport is processed
                        // again (for example on refresh) it receives the same data.


                        break;
                }


                #endregion

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Helper functions

        /// <summary>
        /// Builds six clear-flow rows, one per zone label. Each label is paired with the GetCn
        /// value at the same position and with the pressure GetP derives from that value. Returns
        /// null if any step throws; a null list from GetCn makes arrCn[i] throw, so that case also
        /// ends in null.
        /// </summary>
        private List<Fig619C_A_ClearFlow> GetFig619C_A_ClearFlow()
        {
            try
            {
                // The label order matches GetCn's output: for zones 1 to 3 in turn, the
                // second-column value and then the third-column value.
                List<string> zones = new List<string>
                { 
                    "1(+)", "1(-)",
                    "2(+)", "2(-)",
                    "3(+)", "3(-)"
                };

                // Fig619C_A_ClearFlow collection
                List<Fig619C_A_ClearFlow> objClearFlowList = new List<Fig619C_A_ClearFlow>();


                //** show in report, get feildss
                Fig619C_A_Report_Parameter objReportFields = new Fig619C_A_Report_Parameter();

                // K3 = Kot
                string K3 = GetK3();

                string P = string.Empty;

                // The returned list holds six values, two per zone, in the same order as the
                // labels above.
                List<float> arrCn = GetCn(Convert.ToSingle(objReportFields.RoofAngle), _arrClearFlow);
                for (int i = 0; i < zones.Count; i++)
                {
                    // GetP takes the global Qh as a float, while the row's qh column shows the
                    // string from the parameter object.
                    P = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh, arrCn[i]);
                    // P is computed from the unrounded Cn. Recomputing P from the two-decimal Cn
                    // shown in the row can therefore differ in the last digit.
                    objClearFlowList.Add(new Fig619C_A_ClearFlow(zones[i], objReportFields.Kh, K3, objReportFields.Kzth, objReportFields.Kd, objReportFields.qh, arrCn[i].ToString("N2"), P));
                }

                return objClearFlowList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same steps as GetFig619C_A_ClearFlow, but GetCn reads _arrObstructedFlow, so
        /// only the Cn and P columns differ from the clear-flow rows.
        /// </summary>
        private List<Fig619C_A_ObstructedFlow> GetFig619C_A_ObstructedFlow()
        {
            try
            {
                List<string> zones = new List<string>
                { 
                    "1(+)", "1(-)",
                    "2(+)", "2(-)",
                    "3(+)", "3(-)"
                };

                // Fig619C_A_ObstructedFlow collection
                List<Fig619C_A_ObstructedFlow> objObstructedFlowList = new List<Fig619C_A_ObstructedFlow>();

                //** show in report, get feildss
                Fig619C_A_Report_Parameter objReportFields = new Fig619C_A_Report_Parameter();


                // K3 = Kot
                string K3 = GetK3();

                string P = string.Empty;

                List<float> arrCn = GetCn(Convert.ToSingle(objReportFields.RoofAngle), _arrObstructedFlow);
                for (int i = 0; i < zones.Count; i++)
                {
                    P = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh, arrCn[i]);
                    objObstructedFlowList.Add(new Fig619C_A_ObstructedFlow(zones[i], objReportFields.Kh, K3, objReportFields.Kzth, objReportFields.Kd, objReportFields.qh, arrCn[i].ToString("N2"), P));
                }

                return objObstructedFlowList;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads K3_H from a new AP_Topogarphy_SubReport and formats it with two decimals, so 1.0
        /// becomes "1.00". If that throws it returns null, and every row of both lists then carries
        /// null for K3.
        /// </summary>
        private string GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport frmTopoReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                // Despite its name, k1 holds the K3_H value.
                double k1 = frmTopoReport.K3_H;

                frmTopoReport = null;

                return k1.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes p = qh × 0.85 × Cn. When UseMinWindPressure is 1, any p inside the band from
        /// −MinPressure to +MinPressure is replaced by the band edge of the same sign. Returns the
        /// result with two decimals, or an empty string if anything throws.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string P = string.Empty;

            try
            {
                //qh.GC
                double minPressure = -WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                double minPlus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                // Example: qh = 20 and Cn = 1.2 give p = 20.4. With MinPressure = 16 that lies
                // outside the band, so it is kept and the result is "20.40".
                float p = qh * 0.85f * Cn;
                double minValue = p < 0 ? minPressure : minPlus;
                // Example: qh = 20 and Cn = −0.5 give p = −8.5, which is inside the ±16 band, so
                // minFinalP becomes −16. Both band ends count as inside, and p = 0 is treated as
                // non-negative, so it becomes +16.
                double minFinalP = (p >= minPressure) && (p <= minPlus) ? minValue : p;
                // Any value of UseMinWindPressure other than 1 returns the raw p.
                P = (WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? minFinalP : p).ToString("N2");

                return P;
            }
            catch
            {
                // P is assigned only as the last step, so a failure returns the initial empty
                // string.
                return P;
            }
        }

        /// <summary>
        /// Returns six values, two per zone, for the given roof angle from one set of nine tables.
        /// For each zone it picks a table by area and finds the rows around the angle. It then
        /// interpolates linearly in the second and third columns, and zeroes both values if the
        /// AP_BS_txtHeight to AP_BS_txtWidth ratio lies outside 0.25 to 1. Returns null if any step
        /// throws.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float temp_plus = 0;
            float temp_minus = 0;

            int minMatchedIndex = 0;
            int maxMatchedIndex = 0;
            int isMatched = 0;

            int zone1TableIndex = 0;
            int zone2TableIndex = 0;
            int zone3TableIndex = 0;

            float zone1_plus = 0;
            float zone1_minus = 0;

            float zone2_plus = 0;
            float zone2_minus = 0;

            float flangedCn_plus = 0;
            float ungflangedCn_plus = 0;

            float ca = 0;
            float cb = 0;

            Fig619C_A_Report_Parameter objReportFields = new Fig619C_A_Report_Parameter();

            var arrPlusMinus = new List<float>();

            // Each area is compared with a² and 4a², where a is fig619Dimension. Up to a² selects
            // the first table of the zone's group, up to 4a² the second, and anything above that
            // the third. Zone 1 uses tables 0–2, zone 2 uses 3–5 and zone 3 uses 6–8. For example,
            // a = 4 gives limits 16 and 64, so areas 10, 40 and 100 select offsets 0, 1 and 2.
            try
            {
                // get appropiate index based on zone areas
                if ((objReportFields.fig619Zone1 <= Math.Pow(objReportFields.fig619Dimension, 2)))
                    zone1TableIndex = 0;
                else if (objReportFields.fig619Zone1 > Math.Pow(objReportFields.fig619Dimension, 2)
                    && objReportFields.fig619Zone1 <= 4 * Math.Pow(objReportFields.fig619Dimension, 2))
                    zone1TableIndex = 1;
                else
                    zone1TableIndex = 2;


                // get appropiate index based on zone areas
                if (objReportFields.fig619Zone2 <= Math.Pow(objReportFields.fig619Dimension, 2))
                    zone2TableIndex = 3;
                else if (objReportFields.fig619Zone2 > Math.Pow(objReportFields.fig619Dimension, 2)
                    && objReportFields.fig619Zone2 <= 4 * Math.Pow(objReportFields.fig619Dimension, 2))
                    zone2TableIndex = 4;
                else
                    zone2TableIndex = 5;


                //  get appropiate index based on zone areas
                if (objReportFields.fig619Zone3 <= Math.Pow(objReportFields.fig619Dimension, 2))
                    zone3TableIndex = 6;
                else if (objReportFields.fig619Zone3 > Math.Pow(objReportFields.fig619Dimension, 2)
                    && objReportFields.fig619Zone3 <= 4 * Math.Pow(objReportFields.fig619Dimension, 2))
                    zone3TableIndex = 7;
                else
                    zone3TableIndex = 8;

                // zone array
                int[] arrZones = new int[] { zone1TableIndex, zone2TableIndex, zone3TableIndex };


                // arrPlusMinus collection = [1(+), 1(-), 2(+), 2(-), 3(+), 3(-)]
                for (int i = 0; i < arrZones.Length; i++)
                {
                    #region Reset variables for a new loop

                    // Every per-zone value is reset so nothing from the previous zone carries into
                    // the next.
                    zone1_plus = 0;
                    zone1_minus = 0;

                    zone2_plus = 0;
                    zone2_minus = 0;

                    flangedCn_plus = 0;
                    ungflangedCn_plus = 0;

                    ca = 0;
                    cb = 0;

                    minMatchedIndex = 0;
                    maxMatchedIndex = 0;

                    #endregion

                    // The result of GetMatchIndex serves as the lower bracket row for the roof
                    // angle, and the row after it as the upper one.
                    minMatchedIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[arrZones[i]], 1, 1);

                    // Caps the upper row at 5, the last of the five rows counted from 1.
                    maxMatchedIndex = (minMatchedIndex == 5 ? 5 : minMatchedIndex + 1);

                    // A result of −1 is handled as having no row with exactly this angle. Any
                    // other result is used as the row for the upper values.
                    isMatched = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[arrZones[i]], 1, 1);

                    // allowables angles
                    temp_plus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], minMatchedIndex, 1, 1);
                    // temp_plus and temp_minus come from the first column of the lower and upper
                    // rows and act below as the two bracket angles.
                    temp_minus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], maxMatchedIndex, 1, 1);

                    // zone1_plus and zone2_plus are the second- and third-column values of the
                    // lower row.
                    zone1_plus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], minMatchedIndex, 2, 1);
                    zone2_plus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], minMatchedIndex, 3, 1);

                    // zone1_minus and zone2_minus take the same two columns from the upper row, or
                    // from the exactly matched row when GetExactMatchIndex found one.
                    if (isMatched == -1)
                    {
                        zone1_minus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], maxMatchedIndex, 2, 1);
                        zone2_minus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], maxMatchedIndex, 3, 1);
                    }
                    else
                    {
                        zone1_minus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], isMatched, 2, 1);
                        zone2_minus = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[arrZones[i]], isMatched, 3, 1);
                    }

                    // Only an angle equal to exactly 45 takes this branch, which reads the table
                    // directly instead of interpolating.
                    if (RoofAngle == 45.0f)
                    {
                        // Here row 4 and columns 1 and 2 are zero-based: the last row and its two
                        // value columns.
                        flangedCn_plus = arrCn[arrZones[i]][4, 1];
                        ungflangedCn_plus = arrCn[arrZones[i]][4, 2];
                    }
                    else
                    {
                        // The fraction of the way from the lower to the upper angle is multiplied
                        // by the change in the column, then the lower value is added. Example at
                        // 20° between the 15° row (1.1, −1.1) and the 30° row (0.9, −1.3) of the
                        // first clear-flow table: the fraction is 5/15, giving about 1.033 and
                        // −1.167. Equal bracket angles make float division yield NaN or infinity,
                        // not an exception.
                        flangedCn_plus = ((Math.Abs(RoofAngle - temp_plus) / Math.Abs(temp_minus - temp_plus)) * (zone1_minus - zone1_plus)) + zone1_plus;
                        ungflangedCn_plus = ((Math.Abs(RoofAngle - temp_plus) / Math.Abs(temp_minus - temp_plus)) * (zone2_minus - zone2_plus)) + zone2_plus;
                    }


                    // Both sizes are parsed from text on every pass. Empty or non-numeric text
                    // makes Convert.ToSingle throw, and the catch then returns null for the whole
                    // list.
                    ca = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    cb = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text);

                    // get cn value according to the 620.2 symbol method
                    if (ca / cb >= 0.25 && ca / cb <= 1)
                    {
                        flangedCn_plus = flangedCn_plus;
                        ungflangedCn_plus = ungflangedCn_plus;
                    }
                    else
                    {
                        // A ratio outside 0.25–1 zeroes both values. For example, 10/20 = 0.5
                        // keeps them and 30/20 = 1.5 zeroes them. A width of 0 gives infinity or
                        // NaN, which fails the test and also zeroes them.
                        flangedCn_plus = 0.0f;
                        ungflangedCn_plus = 0.0f;
                    }

                    // The second-column value is added before the third-column value, which gives
                    // the + then − order for each zone.
                    arrPlusMinus.Add(flangedCn_plus);
                    arrPlusMinus.Add(ungflangedCn_plus);
                }

                return arrPlusMinus;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Class level variable

        /// <summary>
        /// Filled in GetReportData and kept; the subreport handler hands them over on every pass.
        /// </summary>
        private List<Fig619C_A_ClearFlow> objClearFlow;
        /// <summary>
        /// Holds the obstructed-flow rows, built and kept the same way as objClearFlow. It is null
        /// if GetFig619C_A_ObstructedFlow failed.
        /// </summary>
        private List<Fig619C_A_ObstructedFlow> objObstructedFlow;

        #region CLEAR FLOW TABLE

        // 3 columns - 5 rows for every array
        float[][,] _arrClearFlow = new float[][,]{

            // Table1
            new float[,]{
                {0, 1.2f, -1.1f},
                {7.5f, 1.2f, -1.1f},
                {15, 1.1f, -1.1f}, 
                {30, 0.9f, -1.3f}, 
                {45, 0.8f, -1.1f}
            },

            // Table2
            new float[,]{
                {0, 1.2f, -1.1f},
                {7.5f, 1.2f, -1.1f},
                {15, 1.1f, -1.1f}, 
                {30, 0.9f, -1.3f}, 
                {45, 0.8f, -1.1f}
            },

            // Table3
            new float[,]{
                {0, 1.2f, -1.1f},
                {7.5f, 1.2f, -1.1f},
                {15, 1.1f, -1.1f}, 
                {30, 0.9f, -1.3f}, 
                {45, 0.8f, -1.1f}
            },

            // Table4
            new float[,]{
                {0, 1.8f, -1.7f},
                {7.5f, 1.8f, -1.7f},
                {15, 1.7f, -1.7f}, 
                {30, 1.4f, -2.0f}, 
                {45, 1.2f, -1.7f}
            },

            // Table5
            new float[,]{
                {0, 1.8f, -1.7f},
                {7.5f, 1.8f, -1.7f},
                {15, 1.7f, -1.7f}, 
                {30, 1.4f, -2.0f}, 
                {45, 1.2f, -1.7f}
            },

            // Table6
            new float[,]{
                {0, 1.2f, -1.1f},
                {7.5f, 1.2f, -1.1f},
                {15, 1.1f, -1.1f}, 
                {30, 0.9f, -1.3f}, 
                {45, 0.8f, -1.1f}
            },

            // Table7
            new float[,]{
                {0, 2.4f, -3.3f},
                {7.5f, 2.4f, -3.3f},
                {15, 2.2f, -2.2f}, 
                {30, 1.8f, -2.6f}, 
                {45, 1.6f, -2.2f}
            },

            // Table8
            new float[,]{
                {0, 1.8f, -1.7f},
                {7.5f, 1.8f, -1.7f},
                {15, 1.7f, -1.7f}, 
                {30, 1.4f, -2.0f}, 
                {45, 1.2f, -1.7f}
            },

            // Table9
            new float[,]{
                {0, 1.2f, -1.1f},
                {7.5f, 1.2f, -1.1f},
                {15, 1.1f, -1.1f}, 
                {30, 0.9f, -1.3f}, 
                {45, 0.8f, -1.1f}
            }
        };

        #endregion

        #region OBSTRUCTED FLOW TABLE

        /// <summary>
        /// Uses the same layout as _arrClearFlow: nine tables, with 0–2 for zone 1, 3–5 for zone 2
        /// and 6–8 for zone 3, each group ordered by area band. Rows run from 0 to 45 by angle,
        /// column 0 holds the angle, and columns 1 and 2 hold the two values GetCn interpolates.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,]{

            // Table1
            new float[,]{
                {0, .5f, -1.2f},
                {7.5f, .5f, -1.6f},
                {15, .5f, -1.2f}, 
                {30, .5f, -1.4f}, 
                {45, .5f, -1.2f}
            },

            // Table2
            new float[,]{
                {0, .5f, -1.2f},
                {7.5f, .5f, -1.6f},
                {15, .5f, -1.2f}, 
                {30, .5f, -1.4f}, 
                {45, .5f, -1.2f}
            },

            // Table3
            new float[,]{
                {0, .5f, -1.2f},
                {7.5f, .5f, -1.6f},
                {15, .5f, -1.2f}, 
                {30, .5f, -1.4f}, 
                {45, .5f, -1.2f}
            },

            // Table4
            new float[,]{
                {0, .8f, -1.8f},
                {7.5f, .8f, -2.4f},
                {15, .8f, -1.8f}, 
                {30, .8f, -2.1f}, 
                {45, .8f, -1.8f}
            },

            // Table5
            new float[,]{
                {0, .8f, -1.8f},
                {7.5f, .8f, -2.4f},
                {15, .8f, -1.8f}, 
                {30, .8f, -2.1f}, 
                {45, .8f, -1.8f}
            },

            // Table6
            new float[,]{
                {0, .5f, -1.2f},
                {7.5f, .5f, -1.6f},
                {15, .5f, -1.2f}, 
                {30, .5f, -1.4f}, 
                {45, .5f, -1.2f}
            },

            // Table7
            new float[,]{
                {0, 1.0f, -3.6f},
                {7.5f, 1.0f, -4.8f},
                {15, 1.0f, -2.4f}, 
                {30, 1.0f, -2.8f}, 
                {45, 1.0f, -2.4f}
            },

            // Table8
            new float[,]{
                {0, .8f, -1.8f},
                {7.5f, .8f, -2.4f},
                {15, .8f, -1.8f}, 
                {30, .8f, -2.1f}, 
                {45, .8f, -1.8f}
            },

            // Table9
            new float[,]{
                {0, .5f, -1.2f},
                {7.5f, .5f, -1.6f},
                {15, .5f, -1.2f}, 
                {30, .5f, -1.4f}, 
                {45, .5f, -1.2f}
            }
        };
        #endregion

        #endregion
    }
}
