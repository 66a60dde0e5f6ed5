/*
 * Builds a wind-pressure report page. GetReportData points the ReportViewer at an embedded RDLC
 * layout and fills its parameters from job details, figure inputs and topography values. It also
 * prepares two row lists that LocalReport_SubreportProcessing later hands to the page-one
 * subreport. Both lists are built the same way: GetCn picks one of nine Cn tables per zone from
 * that zone's area and interpolates a positive and a negative Cn at the roof angle, then GetP
 * turns each Cn into a pressure string. The lists differ only in their table set, _arrClearFlow or
 * _arrObstructedFlow, and are kept in fields because the subreport event is raised separately from
 * GetReportData.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;


namespace WindAnalysis.Report.Fig619B_A
{
    class Fig619B_A : IReport
    {
        /// <summary>
        /// Row lists built in GetReportData and read by LocalReport_SubreportProcessing. Each holds
        /// six rows, one per zone and sign, or is null if building it failed.
        /// </summary>
        List<Fig619B_A_ClearFlow> objClearFlow;
        List<Fig619B_A_ObstructedFlow> objObstructedFlow;

        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The name must match the embedded RDLC's full manifest resource name, namespace
                // folders included.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619B_A.Fig619B_A.rdlc";//rdlc file name only
                
                Fig619B_A_Report_Parameter objFig619Param = new Fig619B_A_Report_Parameter();

                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

                // Every job value goes through ToString, so a null property here throws and the
                // catch passes the exception on.
                ReportParameter objCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter objProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter objSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter objLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter objFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter objDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter objEng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                ReportParameter objConstant = new ReportParameter("constant", objFig619Param.Constant.ToString());
                // Units are appended as display text with three spaces, so the report receives
                // strings, not numbers.
                ReportParameter objMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig619Param.MeanSeaLevel.ToString() + "   ft");
                ReportParameter objAirDensity = new ReportParameter("airDensity", objFig619Param.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter objCategory = new ReportParameter("category", objFig619Param.Category.ToString());
                ReportParameter objImpFactor = new ReportParameter("impFactor", objFig619Param.ImportanceFactor.ToString());
                ReportParameter objExpCategory = new ReportParameter("expCategory", objFig619Param.ExposureCategory.ToString());
                ReportParameter objAlpha = new ReportParameter("alpha", objFig619Param.Alpha.ToString());
                ReportParameter objZg = new ReportParameter("zg", objFig619Param.Zg.ToString() + "   ft");
                ReportParameter objBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig619Param.BasicWindSpeed.ToString() + "   mph");

                ReportParameter objMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig619Param.MeanRoofHeight.ToString() + "   ft");
                // The report parameter named kz is given the Kh value.
                ReportParameter objKp = new ReportParameter("kz", objFig619Param.Kh.ToString());
                ReportParameter objKzth = new ReportParameter("kzth", objFig619Param.Kzth.ToString());
                ReportParameter objTopography = new ReportParameter("topography", objFig619Param.Topography.ToString());

                AP_Topogarphy_SubReport objFig619TopogarphyData = new AP_Topogarphy_SubReport();            
                // N2 rounds to two decimals and adds group separators, so 1234.567 shows as
                // 1,234.57 ft under an English culture.
                ReportParameter objLh = new ReportParameter("lh", objFig619TopogarphyData.Lh.ToString("N2") + " ft");
                ReportParameter objH = new ReportParameter("h", objFig619TopogarphyData.H.ToString("N2") + " ft");
                ReportParameter objH_Lh = new ReportParameter("h_lh", objFig619TopogarphyData.H_Lh.ToString("N2"));
                ReportParameter objK1 = new ReportParameter("k1", objFig619TopogarphyData.K1.ToString("N2"));
                ReportParameter objX = new ReportParameter("x", objFig619TopogarphyData.X.ToString("N2") + " ft");
                ReportParameter objX_Lh = new ReportParameter("x_lh", objFig619TopogarphyData.X_Lh.ToString("N2"));
                ReportParameter objK2Value = new ReportParameter("k2Value", objFig619TopogarphyData.K2Value.ToString("N2"));

                // K2Label is passed as plain ToString text, unlike the N2-formatted numbers around
                // it.
                ReportParameter objK2Label = new ReportParameter("k2Label", objFig619TopogarphyData.K2Label.ToString());
                ReportParameter objZ_lh = new ReportParameter("z_lh", objFig619TopogarphyData.Z_Lh1.ToString("N2"));
                ReportParameter objK3_h = new ReportParameter("k3_h", objFig619TopogarphyData.K3_H.ToString("N2"));

                #region HeadingK3
                // Fixed settings for this layout: the heading reads K3, the K2 label flag is set
                // to Yes, and the Z/Lh label text is supplied.
                ReportParameter objhHeadingK3 = new ReportParameter("heading", "K3");
                ReportParameter objHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter objZlhLabel = new ReportParameter("zlhLabel", "Z/Lh");
                #endregion

                ReportParameter objKd = new ReportParameter("kd", objFig619Param.Kd.ToString());

                ReportParameter objUnitLabel = new ReportParameter("unitLabel", objFig619Param.UnitLabel.ToString());

                ReportParameter objEqualTo = new ReportParameter("equalTo", "=");
                // Display text only. GetP computes the figures as qh × 0.85 × Cn.
                ReportParameter objEquation = new ReportParameter("equation", "= qz.G.Cn");
                ReportParameter objRoofAngle = new ReportParameter("roofAngle", objFig619Param.RoofAngle.ToString() + " deg.");

                ReportParameter objCatConstant = new ReportParameter("catConstant", objFig619Param.CategoryConstant.ToString());

                ReportParameter objDimension = new ReportParameter("dimension", objFig619Param.fig619Dimension.ToString() + " ft.");

                #region Footer
                // Zone areas are shown with a Sq.ft. suffix. GetCn compares the same areas against
                // the squared dimension to choose Cn tables.
                ReportParameter objZone1 = new ReportParameter("zone1", objFig619Param.fig619Zone1.ToString() + " Sq.ft.");
                ReportParameter objZone2 = new ReportParameter("zone2", objFig619Param.fig619Zone2.ToString() + " Sq.ft.");
                ReportParameter objZone3 = new ReportParameter("zone3", objFig619Param.fig619Zone3.ToString() + " Sq.ft.");
                #endregion

                #region Collection Class For ClearFlow And ObstructedFlow
                // Both lists are ready before the handler is attached, so the handler only reads
                // finished data. Either may be null if its builder caught an exception.
                objClearFlow = GetFig619B_A_ClearFlow();
                objObstructedFlow = GetFig619B_A_ObstructedFlow();
                #endregion

                objFig619TopogarphyData = null;
                objFig619Param = null;
                objJobInformation = null;

                // All parameters are sent in one call. Each name must be defined in the RDLC, or
                // LocalReport raises an error for the undefined parameter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { objExpCategory, objAlpha, objZg, objBasicWindSpeed, objCategory, objImpFactor,
                                                                objMeanRoofHeight, objAirDensity, objConstant, objKp, objKd, objMeanSeaLevel, objKzth, objTopography,
                                                                objUnitLabel,objLh, objH, objH_Lh, objK1, objX, objX_Lh, objK2Value, objK2Label,
                                                                objZ_lh, objK3_h, objCompanyName, objProject, objSubject, objLocation, objFile, objDate, objEng,                                                                 
                                                                objEqualTo,objRoofAngle,objCatConstant, objDimension, objZone1, objZone2, objZone3,
                                                                objhHeadingK3,objHideK2Label,objZlhLabel,objEquation
                });
                
                // Each call to GetReportData adds another subscription to the same event.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);//subscribeEvent to add Collection class into subReport

            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)//for sub reports when main report is calling multiple sub reports
        {
            try
            {
                // Only the page-one subreport path gets data. Any other path passes through with
                // no data sources added.
                switch (e.ReportPath)
                {
                    // The lists are handed over each time this subreport is processed.
                    case "WindAnalysis.Report.Fig619B_A.Fig619B_A_Page1":
                        // The names ClearFlow and ObstructedFlow must match the dataset names
                        // defined in the subreport.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;                   
                }
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        #region GetFig619B_A_ClearFlow
        /// <summary>
        /// returns collection object for Fig619B_A_SubReport_ClearFlow (first subReport in the main report) 
        /// </summary>
        private List<Fig619B_A_ClearFlow> GetFig619B_A_ClearFlow()
        {
            try
            {
                // The labels pair with GetCn's output order, where each zone gives its positive Cn
                // and then its negative one. Index i of arrZones and cnValue therefore refers to
                // the same zone and sign.
                List<string> arrZones = new List<string>();
                arrZones.Add("1(+)");
                arrZones.Add("1(-)");
                arrZones.Add("2(+)");
                arrZones.Add("2(-)");
                arrZones.Add("3(+)");
                arrZones.Add("3(-)");

                List<Fig619B_A_ClearFlow> objCollection = new List<Fig619B_A_ClearFlow>();
                Fig619B_A_Report_Parameter objRepParam = new Fig619B_A_Report_Parameter();
                // K3 is the same for every row, so it is computed once per list.
                string K3 = GetK3();
                string P = string.Empty;

                // If GetCn returns null, indexing cnValue throws and the catch returns null for
                // the whole list.
                List<float> cnValue = GetCn(Convert.ToSingle(objRepParam.RoofAngle), _arrClearFlow);
                
                for (int i = 0; i < arrZones.Count; i++)
                {
                    // P uses the raw Qh from global data, while the row's qh column shows
                    // objRepParam.qh.
                    P = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, cnValue[i]);
                    objCollection.Add(new Fig619B_A_ClearFlow(arrZones[i], objRepParam.Kh, K3, objRepParam.Kzth, objRepParam.Kd, objRepParam.qh, cnValue[i].ToString("N2"), P));
                }

                return objCollection;
            }
            catch
            {
                // Any failure yields null, which the subreport then receives as its data source.
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Same steps as GetFig619B_A_ClearFlow, but it reads _arrObstructedFlow and produces
        /// Fig619B_A_ObstructedFlow rows.
        /// </summary>
        private List<Fig619B_A_ObstructedFlow> GetFig619B_A_ObstructedFlow()
        {
            try
            {
                List<string> arrZones = new List<string>();
                arrZones.Add("1(+)");
                arrZones.Add("1(-)");
                arrZones.Add("2(+)");
                arrZones.Add("2(-)");
                arrZones.Add("3(+)");
                arrZones.Add("3(-)");

                List<Fig619B_A_ObstructedFlow> objCollection = new List<Fig619B_A_ObstructedFlow>();
                Fig619B_A_Report_Parameter objRepParam = new Fig619B_A_Report_Parameter();
                string K3 = GetK3();
                string P = string.Empty;

                // Same zone selection and interpolation as the clear-flow list, applied to the
                // obstructed-flow tables.
                List<float> cnValue = GetCn(Convert.ToSingle(objRepParam.RoofAngle), _arrObstructedFlow);
                
                for (int i = 0; i < arrZones.Count; i++)
                {
                    P = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, cnValue[i]);
                    objCollection.Add(new Fig619B_A_ObstructedFlow(arrZones[i], objRepParam.Kh, K3, objRepParam.Kzth, objRepParam.Kd, objRepParam.qh, cnValue[i].ToString("N2"), P));
                }

                return objCollection;
            }
            catch
            {
                return null;
            }
        }

        #region GetK3
        /// <summary>
        /// Reads K3_H from a new AP_Topogarphy_SubReport and formats it to two decimals, so 1
        /// becomes 1.00. It returns null if reading fails, and that null then goes into every row's
        /// K3.
        /// </summary>
        private string GetK3()
        {
            try
            {
                AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();
                double dblK3 = objTopography.K3_H;
                objTopography = null;
                return dblK3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region GetP
        /// <summary>
        /// Computes P = qh × 0.85 × Cn. When UseMinWindPressure is 1, any result whose magnitude is
        /// at most MinPressure becomes ±MinPressure with its sign kept. With MinPressure 10, qh 20
        /// and Cn -0.5 give -8.5, which lies in [-10, 10] and is negative, so -10.00 is returned.
        /// Cn 1.2 gives 20.4, which is outside the band and stays 20.40.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string P = string.Empty;
            try
            {
                double minusMinPressure = -WAnalysis.GlobalData._GlobalReport.MinPressure;
                double plusMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

                float OutputBeforeMinCheck = qh * 0.85f * Cn;

                // A zero result is not negative, so it takes +MinPressure.
                double MinCondition = OutputBeforeMinCheck < 0 ? minusMinPressure : plusMinPressure;

                // Both bounds are inclusive, so a result exactly at ±MinPressure is replaced by
                // the same value.
                double OutputAfterMinCheck = (OutputBeforeMinCheck >= minusMinPressure && OutputBeforeMinCheck <= plusMinPressure) ? MinCondition : OutputBeforeMinCheck;

                // With the flag at any value other than 1, the unadjusted product is formatted.
                P = ((WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1) ? OutputAfterMinCheck : OutputBeforeMinCheck).ToString("N2");

                return P;
            }
            catch
            {
                // On failure P is still string.Empty, so the row shows a blank pressure.
                return P;
            }
        }
        #endregion

        #region GetCn
        /// <summary>
        /// Returns six floats: for zones 1, 2 and 3 in turn, the positive and then the negative Cn
        /// interpolated at RoofAngle from the table chosen for that zone. A zone gets 0 and 0 when
        /// the height/width ratio is outside 0.25 to 1. The method returns null if anything throws,
        /// including parsing the height or width text.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float NearestLo = 0;
            float NearestHi = 0;

            int IndexLo = 0;
            int IndexHi = 0;

            int ExactMatchIndex = 0;

            int zone1ArrIndex = 0;
            int zone2ArrIndex = 0;
            int zone3ArrIndex = 0;

            float CnLoOutput = 0;
            float CnHiOuput = 0;

            float CnPositiveLo = 0;
            float CnPositiveHi = 0;

            float CnPositiveLoTop = 0;
            float CnPositiveHiTop = 0;

            float CnNegativeLo = 0;
            float CnNegativeHi = 0;

            float CnNegativeLoTop = 0;
            float CnNegativeHiTop = 0;

            float CnPositiveOutput = 0;
            float CnNegativeOutput = 0;


            // Zone areas and the dimension used for table selection come from this parameter
            // object.
            Fig619B_A_Report_Parameter objParam = new Fig619B_A_Report_Parameter();
            List<float> returnCnCollection = new List<float>();


            // Each zone's area picks one of three consecutive tables by comparison with the
            // squared dimension a: at most a² gives the first, above a² up to 4a² the second, and
            // anything larger the third. With a = 5, a² = 25, so an area of 60 falls in (25, 100]
            // and selects the second table.
            try
            {
                #region Calculating zone (to access right index of Cn from Cn array)

                //zone1
                if (objParam.fig619Zone1 <= Math.Pow(objParam.fig619Dimension, 2))
                {
                    zone1ArrIndex = 0;
                }
                else if (objParam.fig619Zone1 > Math.Pow(objParam.fig619Dimension, 2) && objParam.fig619Zone1 <= (4 * Math.Pow(objParam.fig619Dimension, 2)))
                {
                    zone1ArrIndex = 1;
                }
                else
                {
                    zone1ArrIndex = 2;
                }

                // zone2
                if (objParam.fig619Zone2 <= Math.Pow(objParam.fig619Dimension, 2))
                {
                    // Zone 2 uses tables 3 to 5 and zone 3 uses tables 6 to 8, so each index is
                    // the zone offset plus the area band.
                    zone2ArrIndex = 3;
                }
                else if (objParam.fig619Zone2 > Math.Pow(objParam.fig619Dimension, 2) && objParam.fig619Zone2 <= (4 * Math.Pow(objParam.fig619Dimension, 2)))
                {
                    zone2ArrIndex = 4;
                }
                else
                {
                    zone2ArrIndex = 5;
                }

                // zone3
                if (objParam.fig619Zone3 <= Math.Pow(objParam.fig619Dimension, 2))
                {
                    zone3ArrIndex = 6;
                }
                else if (objParam.fig619Zone3 > Math.Pow(objParam.fig619Dimension, 2) && objParam.fig619Zone3 <= (4 * Math.Pow(objParam.fig619Dimension, 2)))
                {
                    zone3ArrIndex = 7;
                }
                else
                {
                    zone3ArrIndex = 8;
                }
                #endregion
                
                    // Zones are processed in order 1, 2, 3, which fixes the output order that the
                    // callers' zone labels depend on.
                    int[] zoneCollection = new int[]{zone1ArrIndex,zone2ArrIndex,zone3ArrIndex};
                    
                    for (int i = 0; i < zoneCollection.Length; i++)
	                {
                                // All working values are reset on each pass so nothing carries
                                // over from the previous zone.
                                CnLoOutput = 0;
                                CnHiOuput = 0;

                                CnPositiveLo = 0;
                                CnPositiveHi = 0;

                                CnPositiveLoTop = 0;
                                CnPositiveHiTop = 0;

                                CnNegativeLo = 0;
                                CnNegativeHi = 0;

                                CnNegativeLoTop = 0;
                                CnNegativeHiTop = 0;

                                CnPositiveOutput = 0;
                                CnNegativeOutput = 0;

                                IndexLo = 0;
                                IndexHi = 0;

                                int Zone = zoneCollection[i];

                                #region Calculating Index
                                // IndexLo comes from searching the chosen table for RoofAngle.
                                // IndexHi is the next row up, held at 5 when IndexLo is 5.
                                IndexLo = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[Zone], 1, 1);

                                IndexHi = IndexLo == 5 ? 5 : IndexLo + 1;                               

                                // A value of -1 means no exact row was found, which the branch
                                // below checks.
                                ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[Zone], 1, 1);
                                #endregion

                                #region Get Values

                                // Values read with column argument 1 serve as the bracketing
                                // angles in the interpolation below. Arguments 2 and 3 give the Cn
                                // pair at each of those rows.
                                CnLoOutput = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone],IndexLo,1,1);

                                CnHiOuput = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], IndexHi, 1, 1);
                                

                                CnPositiveLo = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], IndexLo, 2, 1);
                                CnPositiveLoTop = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], IndexLo, 3, 1);

                                // With an exact match, the upper Cn pair is read from the matched
                                // row instead of IndexHi.
                                if (ExactMatchIndex == -1)
                                {
                                    CnPositiveHi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], IndexHi, 2, 1);
                                    CnPositiveHiTop = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], IndexHi, 3, 1);
                                }
                                else
                                {
                                    CnPositiveHi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], ExactMatchIndex, 2, 1);
                                    CnPositiveHiTop = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[Zone], ExactMatchIndex, 3, 1);
                                }

                                #endregion  
                                
                                #region Interpolation Calculation  
                                // At exactly 45 the Cn pair is taken directly from row 4, columns
                                // 1 and 2, without interpolating.
                                if (RoofAngle == 45)
                                {
                                    CnPositiveOutput = arrCn[Zone][4,1];
                                    CnNegativeOutput = arrCn[Zone][4,2];
                                }
                                else
                                {
                                    // Linear interpolation between the bracketing rows. If they
                                    // are 15 and 30 for RoofAngle 20 in the first clear-flow
                                    // table, the fraction is 5/15 = 1/3. The positive Cn is then
                                    // 1.1 + (1.3 − 1.1)/3 ≈ 1.167 and the negative Cn is −1.1 +
                                    // (−0.9 + 1.1)/3 ≈ −1.033.
                                    CnPositiveOutput = ((Math.Abs(RoofAngle - CnLoOutput) / Math.Abs(CnHiOuput - CnLoOutput)) * (CnPositiveHi - CnPositiveLo)) + CnPositiveLo;
                                    CnNegativeOutput = ((Math.Abs(RoofAngle - CnLoOutput) / Math.Abs(CnHiOuput - CnLoOutput)) * (CnPositiveHiTop - CnPositiveLoTop)) + CnPositiveLoTop;
                                }
                                #endregion

                                #region Check if H/W is between 0.25  to 1
                                // Height and width are parsed from the text boxes on every pass.
                                // Convert.ToSingle throws on non-numeric text, which sends GetCn
                                // to its catch and returns null.
                                float fltH = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                                float fltW = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtWidth.Text);

                                // Both bounds are inclusive. H 10 and W 20 give 0.5, so the
                                // interpolated pair is kept; H 30 and W 20 give 1.5, so both
                                // entries become 0.
                                if (((fltH / fltW) >= 0.25) && ((fltH / fltW) <= 1))
                                {
                                    returnCnCollection.Add(CnPositiveOutput);
                                    returnCnCollection.Add(CnNegativeOutput);
                                }
                                else
                                {
                                    returnCnCollection.Add(0);
                                    returnCnCollection.Add(0);
                                }
                                
                                #endregion
                    }

                // Holds six values when all three zones succeed, in the order the callers' zone
                // labels expect.
                return returnCnCollection;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Array of Cn for Fig619B_A

        #region FirstArray of Cn
        /// <summary>
        /// Nine Cn tables indexed by zone offset plus area band: 0–2 for zone 1, 3–5 for zone 2 and
        /// 6–8 for zone 3. Each row holds a roof angle in column 0 and the positive and negative Cn
        /// in columns 1 and 2, for angles 0, 7.5, 15, 30 and 45.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,]
            { 
                new float[,]
                { 
                    {0,1.2f,-1.1f},
                    {7.5f,1.1f,-1.2f},
                    {15,1.1f,-1.1f},
                    {30,1.3f,-0.9f},
                    {45,1.1f,-0.8f}
                },
                new float[,]
                { 
                    {0,1.2f,-1.1f},
                    {7.5f,1.1f,-1.2f},
                    {15,1.1f,-1.1f},
                    {30,1.3f,-0.9f},
                    {45,1.1f,-0.8f}
                },
                new float[,]
                { 
                    {0,1.2f,-1.1f},
                    {7.5f,1.1f,-1.2f},
                    {15,1.1f,-1.1f},
                    {30,1.3f,-0.9f},
                    {45,1.1f,-0.8f}
                },
                new float[,]
                { 
                    {0,1.8f,-1.7f},
                    {7.5f,1.7f,-1.8f},
                    {15,1.7f,-1.7f},
                    {30,2.0f,-1.4f},
                    {45,1.7f,-1.2f}
                },
                new float[,]
                { 
                    {0,1.8f,-1.7f},
                    {7.5f,1.7f,-1.8f},
                    {15,1.7f,-1.7f},
                    {30,2.0f,-1.4f},
                    {45,1.7f,-1.2f}
                },
                new float[,]
                { 
                    {0,1.2f,-1.1f},
                    {7.5f,1.1f,-1.2f},
                    {15,1.1f,-1.1f},
                    {30,1.3f,-0.9f},
                    {45,1.1f,-0.8f}
                },
                new float[,]
                { 
                    {0,2.4f,-3.3f},
                    {7.5f,2.2f,-3.6f},
                    {15,2.2f,-2.2f},
                    {30,2.6f,-1.8f},
                    {45,2.2f,-1.6f}
                },
                new float[,]
                { 
                    {0,1.8f,-1.7f},
                    {7.5f,1.7f,-1.8f},
                    {15,1.7f,-1.7f},
                    {30,2.0f,-1.4f},
                    {45,1.7f,-1.2f}
                },
                new float[,]
                { 
                    {0,1.2f,-1.1f},
                    {7.5f,1.1f,-1.2f},
                    {15,1.1f,-1.1f},
                    {30,1.3f,-0.9f},
                    {45,1.1f,-0.8f}
                }
            };
        #endregion

        #region SecondArray of Cn
        /// <summary>
        /// Same layout and indexing as _arrClearFlow, used for the obstructed-flow rows.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,]
            { 
                new float[,]
                { 
                    {0,0.5f,-1.2f},
                    {7.5f,0.5f,-1.7f},
                    {15,0.5f,-1.6f},
                    {30,0.5f,-1.2f},
                    {45,0.5f,-1.2f}
                },
                new float[,]
                { 
                    {0,0.5f,-1.2f},
                    {7.5f,0.5f,-1.7f},
                    {15,0.5f,-1.6f},
                    {30,0.5f,-1.2f},
                    {45,0.5f,-1.2f}
                },
                new float[,]
                { 
                    {0,0.5f,-1.2f},
                    {7.5f,0.5f,-1.7f},
                    {15,0.5f,-1.6f},
                    {30,0.5f,-1.2f},
                    {45,0.5f,-1.2f}
                },
                new float[,]
                { 
                    {0,0.8f,-1.8f},
                    {7.5f,0.8f,-2.6f},
                    {15,0.8f,-2.4f},
                    {30,0.8f,-1.8f},
                    {45,0.8f,-1.8f}
                },
                new float[,]
                { 
                    {0,0.8f,-1.8f},
                    {7.5f,0.8f,-2.6f},
                    {15,0.8f,-2.4f},
                    {30,0.8f,-1.8f},
                    {45,0.8f,-1.8f}
                },
                new float[,]
                { 
                    {0,0.5f,-1.2f},
                    {7.5f,0.5f,-1.7f},
                    {15,0.5f,-1.6f},
                    {30,0.5f,-1.2f},
                    {45,0.5f,-1.2f}
                },
                new float[,]
                { 
                    {0,1f,-3.6f},
                    {7.5f,1f,-5.1f},
                    {15,1f,-3.2f},
                    {30,1f,-2.4f},
                    {45,1f,-2.4f}
                },
                new float[,]
                { 
                    {0,0.8f,-1.8f},
                    {7.5f,0.8f,-2.6f},
                    {15,0.8f,-2.4f},
                    {30,0.8f,-1.8f},
                    {45,0.8f,-1.8f}
                },
                new float[,]
                { 
                    {0,0.5f,-1.2f},
                    {7.5f,0.5f,-1.7f},
                    {15,0.5f,-1.6f},
                    {30,0.5f,-1.2f},
                    {45,0.5f,-1.2f}
                }
            };
        #endregion

        #endregion
    }
}
