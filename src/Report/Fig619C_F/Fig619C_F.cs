/*
 * Fills a local RDLC report viewer with the Fig619C_F wind-pressure report. Header and calculation
 * values go in as report parameters, and two six-row tables of coefficients and pressures go in as
 * data sources for a page subreport. GetReportData reads the shared global state through
 * Fig619C_F_Report_Parameter and the job, topography and gust-factor objects. It then builds both
 * tables, sets the parameters and finally subscribes the subreport handler, which hands over the
 * kept lists when the page subreport is processed. Each table row takes its coefficient from
 * GetCn, which picks one of three tables per zone by area and interpolates over roof angle, and
 * takes its pressure text from GetP. The helpers turn failures into null or empty values, while
 * GetReportData and the handler rethrow.
 */
using System;
using System.Collections.Generic;
namespace WindAnalysis.Report.Fig619C_F
{
    /// <summary>
    /// The two list fields are set only by GetReportData, so the subreport handler has data to give
    /// only after that method has run on the viewer.
    /// </summary>
    class Fig619C_F : IReport
    {
        /// <summary>
        /// Built once per GetReportData call and kept, so every pass of the page subreport binds
        /// the same lists.
        /// </summary>
        private List<Fig619C_F_ClearFlow> objClearFlow;
        /// <summary>
        /// Rows for the ObstructedFlow data source, built from _arrObstructedFlow in the same call
        /// as objClearFlow; null if building them failed.
        /// </summary>
        private List<Fig619C_F_ObstructedFlow> objObstructedFlow;
        /// <summary>
        /// Sets the embedded report first, then builds every parameter as text, so the viewer only
        /// receives strings. Values from Fig619C_F_Report_Parameter arrive already formatted, while
        /// topography and gust-factor values are formatted here and get unit suffixes.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                // The resource name must match the embedded .rdlc, and each parameter name set
                // below has to exist in that report definition.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619C_F.Fig619C_F.rdlc";
                Fig619C_F_Report_Parameter objFig619_Report_Parameter = new Fig619C_F_Report_Parameter();
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                Microsoft.Reporting.WinForms.ReportParameter paraCompanyName = new Microsoft.Reporting.WinForms.ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraProject = new Microsoft.Reporting.WinForms.ReportParameter("project", objJobInformation.Project.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraSubject = new Microsoft.Reporting.WinForms.ReportParameter("subject", objJobInformation.Subject.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraLocation = new Microsoft.Reporting.WinForms.ReportParameter("location", objJobInformation.Location.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraFile = new Microsoft.Reporting.WinForms.ReportParameter("file", objJobInformation.File.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraDate = new Microsoft.Reporting.WinForms.ReportParameter("date", objJobInformation.Date.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraEngg = new Microsoft.Reporting.WinForms.ReportParameter("eng", objJobInformation.Engg.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraConstant = new Microsoft.Reporting.WinForms.ReportParameter("constant", objFig619_Report_Parameter.Constant.ToString());
                // The unit is appended to the text itself, so a MeanSeaLevel of '120.00' is shown
                // as '120.00   ft'.
                Microsoft.Reporting.WinForms.ReportParameter paraMeanSeaLevel = new Microsoft.Reporting.WinForms.ReportParameter("meanSeaLevel", objFig619_Report_Parameter.MeanSeaLevel.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter paraAirDensity = new Microsoft.Reporting.WinForms.ReportParameter("airDensity", objFig619_Report_Parameter.AirDensity.ToString() + "   lb/cu ft");
                Microsoft.Reporting.WinForms.ReportParameter paraCategory = new Microsoft.Reporting.WinForms.ReportParameter("category", objFig619_Report_Parameter.Category.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraImportanceFactor = new Microsoft.Reporting.WinForms.ReportParameter("impFactor", objFig619_Report_Parameter.ImportanceFactor.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraExposureCategory = new Microsoft.Reporting.WinForms.ReportParameter("expCategory", objFig619_Report_Parameter.ExposureCategory.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraAlpha = new Microsoft.Reporting.WinForms.ReportParameter("alpha", objFig619_Report_Parameter.Alpha.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraZg = new Microsoft.Reporting.WinForms.ReportParameter("zg", objFig619_Report_Parameter.Zg.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter paraBasicWindSpeed = new Microsoft.Reporting.WinForms.ReportParameter("basicWindSpeed", objFig619_Report_Parameter.BasicWindSpeed.ToString() + "   mph");
                Microsoft.Reporting.WinForms.ReportParameter paraMeanRoofHeight = new Microsoft.Reporting.WinForms.ReportParameter("meanRoofHeight", objFig619_Report_Parameter.MeanRoofHeight.ToString() + "   ft");
                // The Kh value is sent under the report name 'kz' and Kzth under 'kzth'. Only the
                // names given here are known to the report.
                Microsoft.Reporting.WinForms.ReportParameter paraKh = new Microsoft.Reporting.WinForms.ReportParameter("kz", objFig619_Report_Parameter.Kh.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraKzt = new Microsoft.Reporting.WinForms.ReportParameter("kzth", objFig619_Report_Parameter.Kzth.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraTopography = new Microsoft.Reporting.WinForms.ReportParameter("topography", objFig619_Report_Parameter.Topography.ToString());
                // A fresh topography object supplies Lh, H, K1, X, K2, Z/Lh and K3, each formatted
                // to two decimals; K2Label goes in unformatted.
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopo = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                Microsoft.Reporting.WinForms.ReportParameter paraLh = new Microsoft.Reporting.WinForms.ReportParameter("lh", objTopo.Lh.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraH = new Microsoft.Reporting.WinForms.ReportParameter("h", objTopo.H.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraH_Lh = new Microsoft.Reporting.WinForms.ReportParameter("h_lh", objTopo.H_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter paraK1 = new Microsoft.Reporting.WinForms.ReportParameter("k1", objTopo.K1.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter paraX = new Microsoft.Reporting.WinForms.ReportParameter("x", objTopo.X.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraX_Lh = new Microsoft.Reporting.WinForms.ReportParameter("x_lh", objTopo.X_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter paraK2 = new Microsoft.Reporting.WinForms.ReportParameter("k2Value", objTopo.K2Value.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter paraK2Label = new Microsoft.Reporting.WinForms.ReportParameter("k2Label", objTopo.K2Label.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraZ_Lh = new Microsoft.Reporting.WinForms.ReportParameter("z_lh", objTopo.Z_Lh1.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter paraK3 = new Microsoft.Reporting.WinForms.ReportParameter("k3_h", objTopo.K3_H.ToString("N2"));
                // Fixed text that the report shows as it is: the K3 heading, 'Yes' for
                // hideK2Label, the Z/Lh label and the '= qz.G.Cn' equation.
                Microsoft.Reporting.WinForms.ReportParameter paraHeading = new Microsoft.Reporting.WinForms.ReportParameter("heading", "K3");
                Microsoft.Reporting.WinForms.ReportParameter paraHideK2Label = new Microsoft.Reporting.WinForms.ReportParameter("hideK2Label", "Yes");
                Microsoft.Reporting.WinForms.ReportParameter paraZLHLabel = new Microsoft.Reporting.WinForms.ReportParameter("zlhLabel", "Z/Lh");
                Microsoft.Reporting.WinForms.ReportParameter paraKd = new Microsoft.Reporting.WinForms.ReportParameter("kd", objFig619_Report_Parameter.Kd.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraUnitLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitLabel", objFig619_Report_Parameter.UnitLabel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter paraEqualTo = new Microsoft.Reporting.WinForms.ReportParameter("equalTo", "=");
                Microsoft.Reporting.WinForms.ReportParameter paraEquation = new Microsoft.Reporting.WinForms.ReportParameter("equation", "= qz.G.Cn");
                Microsoft.Reporting.WinForms.ReportParameter paraRoofAngle = new Microsoft.Reporting.WinForms.ReportParameter("roofAngle", objFig619_Report_Parameter.RoofAngle.ToString() + " deg.");
                Microsoft.Reporting.WinForms.ReportParameter paraCategoryConstant = new Microsoft.Reporting.WinForms.ReportParameter("catConstant", objFig619_Report_Parameter.CategoryConstant.ToString());
                // The dimension and the three zone areas are the same inputs GetCn uses to choose
                // coefficient tables, shown here with their units.
                Microsoft.Reporting.WinForms.ReportParameter paraFigdimension = new Microsoft.Reporting.WinForms.ReportParameter("dimension", objFig619_Report_Parameter.fig619Dimension.ToString() + " ft.");
                Microsoft.Reporting.WinForms.ReportParameter paraFigzone1 = new Microsoft.Reporting.WinForms.ReportParameter("zone1", objFig619_Report_Parameter.fig619Zone1.ToString() + " Sq.ft.");
                Microsoft.Reporting.WinForms.ReportParameter paraFigzone2 = new Microsoft.Reporting.WinForms.ReportParameter("zone2", objFig619_Report_Parameter.fig619Zone2.ToString() + " Sq.ft.");
                Microsoft.Reporting.WinForms.ReportParameter paraFigzone3 = new Microsoft.Reporting.WinForms.ReportParameter("zone3", objFig619_Report_Parameter.fig619Zone3.ToString() + " Sq.ft.");
                // Gust-factor values use differing precision: N3 for e, c, Lz1, Q and G, N2 for
                // the lengths and N1 for Lz2.
                WindAnalysis.Report.GustFactor.GustFactor objGustFactor = new Report.GustFactor.GustFactor();
                Microsoft.Reporting.WinForms.ReportParameter paraZmin = new Microsoft.Reporting.WinForms.ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraE = new Microsoft.Reporting.WinForms.ReportParameter("e", objGustFactor.E.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter paraT = new Microsoft.Reporting.WinForms.ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraC = new Microsoft.Reporting.WinForms.ReportParameter("c", objGustFactor.C.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter paraZ = new Microsoft.Reporting.WinForms.ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraLz1 = new Microsoft.Reporting.WinForms.ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter paraLz2 = new Microsoft.Reporting.WinForms.ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraQ = new Microsoft.Reporting.WinForms.ReportParameter("q", objGustFactor.Q.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter paraG = new Microsoft.Reporting.WinForms.ReportParameter("g", objGustFactor.G.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter paraWidth = new Microsoft.Reporting.WinForms.ReportParameter("width", objGustFactor.Width.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter paraDepth = new Microsoft.Reporting.WinForms.ReportParameter("depth", objGustFactor.Depth.ToString() + "   ft");
                // Both tables are built and stored in the fields before the handler is attached,
                // so they are ready when the page subreport asks for data. Either one can be null
                // if its builder failed.
                objClearFlow = GetFig619C_F_ClearFlow();
                objObstructedFlow = GetFig619C_F_ObstructedFlow();
                objTopo = null;
                objFig619_Report_Parameter = null;
                objJobInformation = null;
                objGustFactor = null;

                // All parameters go to the viewer in one call; they are matched by name, so their
                // order in the array does not matter.
                reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]{paraExposureCategory, paraAlpha ,paraZg, paraBasicWindSpeed, paraCategory, paraImportanceFactor,
                                                                                                           paraMeanRoofHeight, paraAirDensity, paraConstant, paraKh,paraKd,paraMeanSeaLevel,paraKzt,paraTopography,paraUnitLabel,
                                                                                                           paraLh, paraH, paraH_Lh,paraK1,paraX,paraX_Lh,paraK2,paraK2Label,paraZ_Lh,paraK3,
                                                                                                           paraCompanyName, paraProject, paraSubject, paraLocation, paraFile, paraDate, paraEngg,
                                                                                                           paraEqualTo,paraRoofAngle,paraCategoryConstant,paraFigdimension,paraFigzone1,paraFigzone2,paraFigzone3,
                                                                                                           paraZmin,paraE,paraT,paraC,paraZ,paraLz1,paraLz2,paraQ,paraG,paraWidth,paraDepth,paraHeading,paraHideK2Label,paraZLHLabel,paraEquation
                                                                                                                             
                                                                                                        });
                // Attached last. The handler runs when the viewer processes a subreport and reads
                // objClearFlow and objObstructedFlow as they are at that time.
                reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                // A failure before the subscription step leaves the handler unattached, so the
                // subreport gets no data sources from this class.
                throw ex;
            }
        }
        /// <summary>
        /// Runs for each subreport the viewer processes. Only the page subreport path gets data;
        /// any other path passes through with nothing added.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig619C_F.Fig619C_F_Page1":
                        // These data source names must match the data set names in the subreport
                        // definition.
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ObstructedFlow", objObstructedFlow));
                        // The lists are kept, so a report refresh that reprocesses this subreport
                        // binds the same data.
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds six rows, two per zone, tagged 1(+) to 3(-). GetCn returns its values in the same
        /// order: the positive then the negative value for zone 1's table, then for zone 2, then
        /// zone 3. So tag i and lstCn[i] belong together. Any failure returns null, including a
        /// null from GetCn, because lstCn[i] then throws.
        /// </summary>
        private List<Fig619C_F_ClearFlow> GetFig619C_F_ClearFlow()
        {
            try
            {

                List<string> ePressure = new List<string>();
                ePressure.Add("1(+)");
                ePressure.Add("1(-)");
                ePressure.Add("2(+)");
                ePressure.Add("2(-)");
                ePressure.Add("3(+)");
                ePressure.Add("3(-)");
                List<string> ZoneTag = ePressure;
                List<Fig619C_F_ClearFlow> lstFig619 = new List<Fig619C_F_ClearFlow>();
                Fig619C_F_Report_Parameter objSF = new Fig619C_F_Report_Parameter();
                var K3 = GetK3();
                string _P = string.Empty;

                // The roof angle text is parsed here; non-numeric text throws, and the whole
                // method returns null.
                var lstCn = GetCn(Convert.ToSingle(objSF.RoofAngle), _arrClearFlow);
                for (int i = 0; i < ZoneTag.Count; i++)
                {
                    // The pressure uses the raw float Qh, while the row shows qh as objSF formats
                    // it to two decimals.
                    _P = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, lstCn[i]);
                    // Kh goes into the Kz column, and K3 is the same two-decimal string for every
                    // row.
                    lstFig619.Add(new Fig619C_F_ClearFlow(ZoneTag[i], objSF.Kh, K3, objSF.Kzth, objSF.Kd, objSF.qh, lstCn[i].ToString("N2"), _P));
                }
                return lstFig619;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same steps as GetFig619C_F_ClearFlow, except that GetCn reads _arrObstructedFlow, so
        /// only the coefficients and pressures differ between the two tables.
        /// </summary>
        private List<Fig619C_F_ObstructedFlow> GetFig619C_F_ObstructedFlow()
        {
            try
            {

                List<string> ePressure = new List<string>();
                ePressure.Add("1(+)");
                ePressure.Add("1(-)");
                ePressure.Add("2(+)");
                ePressure.Add("2(-)");
                ePressure.Add("3(+)");
                ePressure.Add("3(-)");
                List<string> ZoneTag = ePressure;
                List<Fig619C_F_ObstructedFlow> lstFig619 = new List<Fig619C_F_ObstructedFlow>();
                Fig619C_F_Report_Parameter objSF = new Fig619C_F_Report_Parameter();
                var K3 = GetK3();
                string _P = string.Empty;

                var lstCn = GetCn(Convert.ToSingle(objSF.RoofAngle), _arrObstructedFlow);
                for (int i = 0; i < ZoneTag.Count; i++)
                {
                    _P = GetP(WAnalysis.GlobalData._GlobalReportAP.Qh, lstCn[i]);
                    lstFig619.Add(new Fig619C_F_ObstructedFlow(ZoneTag[i], objSF.Kh, K3, objSF.Kzth, objSF.Kd, objSF.qh, lstCn[i].ToString("N2"), _P));
                }
                return lstFig619;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H from a new topography object and formats it to two decimals, so 1.0 becomes
        /// '1.00'. Returns null if creating or reading the object fails.
        /// </summary>
        private string GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double K3 = objAP_Topogarphy_SubReport.K3_H;
                objAP_Topogarphy_SubReport = null;
                return K3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Computes qh * G * Cn. When UseMinWindPressure is 1, any value inside the band from
        /// -MinPressure to +MinPressure is pushed out to the band edge of its sign. Example with
        /// MinPressure 16, qh 20 and G 0.85: Cn 0.5 gives 8.5, which is inside the band and not
        /// negative, so the result is '16.00'. Cn -1.1 gives -18.7, which is outside, so it stays
        /// '-18.70'. With the flag off, 8.5 stays '8.50'. A zero Cn gives 0, which counts as
        /// non-negative and becomes '16.00' with the flag on.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            // Stays empty unless the calculation completes, so a failure returns an empty string
            // rather than null.
            string p = string.Empty;
            try
            {
                double minPressure = -WAnalysis.GlobalData._GlobalReport.MinPressure;
                double maxPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
                WindAnalysis.Report.GustFactor.GustFactor objGF = new Report.GustFactor.GustFactor();
                float G = objGF.G;
                float position = qh * G * Cn;
                double Min = position < 0 ? minPressure : maxPressure;
                double Noraml = (position >= minPressure && position <= maxPressure) ? Min : position;
                p = ((WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1) ? Noraml : position).ToString("N2");
                objGF = null;
                return p;
            }
            catch
            {
                return p;
            }
        }
        /// <summary>
        /// Returns six coefficients. For each of the three zone areas it picks one of the nine
        /// tables in arrCn, interpolates both coefficient columns at RoofAngle, and appends the
        /// positive value and then the negative one. Zone 1 uses tables 0-2, zone 2 uses 3-5 and
        /// zone 3 uses 6-8, chosen by comparing the area with the square of the dimension. Returns
        /// null if anything throws, such as non-numeric text in the zone, dimension, height or
        /// width boxes.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float X1 = 0f;
            float X2 = 0f;
            int I1 = 0;
            int I2 = 0;
            int IExactMatch = 0;


            int zoneTypePos = 0;
            int zoneTypeNeg = 0;
            int zoneTypeEdge = 0;

            float CnPosClearFlow = 0.0f;

            float CnNegClearFlow = 0.0f;

            float CnEdgeClearFlow = 0.0f;
            float CnEdgeObstructed = 0.0f;

            float KVPos = 0f;
            float KVNeg = 0f;

            Fig619C_F_Report_Parameter objParas = new Fig619C_F_Report_Parameter();
            List<float> retCn = new List<float>();
            try
            {
                // The area bands, with a = fig619Dimension, are: up to a², above a² up to 4a², and
                // above 4a². With a = 5 (a² = 25, 4a² = 100), a zone 1 area of 50 picks table 1.
                if (objParas.fig619Zone1 <= Math.Pow(objParas.fig619Dimension, 2))
                {
                    zoneTypePos = 0;
                }
                else if (objParas.fig619Zone1 > Math.Pow(objParas.fig619Dimension, 2) && objParas.fig619Zone1 <= (4 * Math.Pow(objParas.fig619Dimension, 2)))
                {
                    zoneTypePos = 1;
                }
                else
                {
                    zoneTypePos = 2;
                }

                // Same bands for zone 2, offset to tables 3 to 5; with a = 5, an area of 20 picks
                // table 3.
                if (objParas.fig619Zone2 <= Math.Pow(objParas.fig619Dimension, 2))
                {
                    zoneTypeNeg = 3;
                }
                else if (objParas.fig619Zone2 > Math.Pow(objParas.fig619Dimension, 2) && objParas.fig619Zone2 <= (4 * Math.Pow(objParas.fig619Dimension, 2)))
                {
                    zoneTypeNeg = 4;
                }
                else
                {
                    zoneTypeNeg = 5;
                }

                // Zone 3 uses tables 6 to 8; with a = 5, an area of 150 is above 100 and picks
                // table 8.
                if (objParas.fig619Zone3 <= Math.Pow(objParas.fig619Dimension, 2))
                {
                    zoneTypeEdge = 6;
                }
                else if (objParas.fig619Zone3 > Math.Pow(objParas.fig619Dimension, 2) && objParas.fig619Zone3 <= (4 * Math.Pow(objParas.fig619Dimension, 2)))
                {
                    zoneTypeEdge = 7;
                }
                else
                {
                    zoneTypeEdge = 8;
                }

                // The order here fixes the order of the six returned values, which the callers
                // pair with the tags 1(+) to 3(-).
                int[] zonearray = { zoneTypePos, zoneTypeNeg, zoneTypeEdge };
                foreach (var zone in zonearray)
                {
                    CnPosClearFlow = 0f;
                    CnNegClearFlow = 0f;
                    CnEdgeClearFlow = 0f;
                    CnEdgeObstructed = 0f;
                    KVPos = 0f;
                    KVNeg = 0f;

                    int ZoneIndex = zone;
                    I1 = 0;
                    I2 = 0;




                    // I1 is the row found for RoofAngle by searching column 1, the angle column.
                    // X1 and X2 below are the angles of rows I1 and I2.
                    I1 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[ZoneIndex], 1, 1);
                    // Rows are counted from 1 (five angle rows), so the next row is I1 + 1, up to 5.
                    I2 = (I1 == 5) ? 5 : I1 + 1;



                    // A result of -1 means no exact angle row was found. Otherwise that row
                    // replaces I2 as the upper row for the end-point values below.
                    IExactMatch = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[ZoneIndex], 1, 1);
                    X1 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], I1, 1, 1);
                    X2 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], I2, 1, 1);


                    // Column 2 holds the positive coefficient and column 3 the negative one; these
                    // are the lower end points, taken at row I1.
                    CnPosClearFlow = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], I1, 2, 1);

                    CnNegClearFlow = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], I1, 3, 1);


                    // Despite their names, CnEdgeClearFlow and CnEdgeObstructed are just the upper
                    // row's column 2 and column 3 values. They serve as the upper end points for
                    // KVPos and KVNeg.
                    if (IExactMatch == -1)
                    {
                        CnEdgeClearFlow = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], I2, 2, 1);
                        CnEdgeObstructed = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], I2, 3, 1);
                    }
                    else
                    {
                        CnEdgeClearFlow = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], IExactMatch, 2, 1);
                        CnEdgeObstructed = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[ZoneIndex], IExactMatch, 3, 1);
                    }


                    // At 45° the last row is read directly with zero-based indexes: row 4 is the
                    // 45° row, and columns 1 and 2 hold the two coefficients. Interpolating there
                    // would divide by zero, since I2 cannot go past row 5 and X2 - X1 would be 0.
                    if (RoofAngle == 45)
                    {
                        KVPos = arrCn[ZoneIndex][4, 1];
                        KVNeg = arrCn[ZoneIndex][4, 2];
                    }
                    else
                    {
                        // Linear interpolation between rows I1 and I2. Example with table 0 of
                        // _arrClearFlow and RoofAngle 20, with I1 on the 15° row and I2 on the 30°
                        // row: KVPos = 5 / 15 * (0.9 - 1.1) + 1.1 = 1.033, and KVNeg = 5 / 15 *
                        // (-1.3 - (-1.1)) - 1.1 = -1.167. These show as '1.03' and '-1.17'.
                        KVPos = (float)(Math.Abs(RoofAngle - X1) / Math.Abs(X2 - X1) * (CnEdgeClearFlow - CnPosClearFlow) + CnPosClearFlow);
                        KVNeg = (float)(Math.Abs(RoofAngle - X1) / Math.Abs(X2 - X1) * (CnEdgeObstructed - CnNegClearFlow) + CnNegClearFlow);
                    }

                    // Height and width are parsed from the text boxes on every pass; non-numeric
                    // text throws and makes the method return null.
                    float height = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    float width = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtWidth.Text);

                    // Coefficients are kept only for a height-to-width ratio from 0.25 to 1.0
                    // inclusive. Height 20 and width 40 give 0.5 and keep them; height 50 and
                    // width 40 give 1.25 and add two zeros instead. A zero width gives an infinite
                    // or NaN ratio, which fails both tests and also adds zeros.
                    if (height / width >= 0.25 && height / width <= 1.0)
                    {
                        retCn.Add(KVPos);
                        retCn.Add(KVNeg);
                    }
                    else
                    {
                        retCn.Add(0.0f);
                        retCn.Add(0.0f);
                    }

                }


                return retCn;
            }
            catch
            {
                return null;
            }
        }

        #region Arrays
        /// <summary>
        /// Nine coefficient tables, one per zone type chosen in GetCn. Each has five rows of [roof
        /// angle, positive Cn, negative Cn] at 0, 7.5, 15, 30 and 45 degrees. GetCn relies on this
        /// shape, including the 45° row at zero-based index 4.
        /// </summary>
        private float[][,] _arrClearFlow = 
        {
            new float[,] {{0.0f, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15.0f, 1.1f, -1.1f}, {30.0f, 0.9f, -1.3f}, {45.0f, 0.8f, -1.1f}}, //Cn for zone 1
            new float[,] {{0.0f, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15.0f, 1.1f, -1.1f}, {30.0f, 0.9f, -1.3f}, {45.0f, 0.8f, -1.1f}}, //Cn for zone 2
            new float[,] {{0.0f, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15.0f, 1.1f, -1.1f}, {30.0f, 0.9f, -1.3f}, {45.0f, 0.8f, -1.1f}}, //Cn for zone 3
            new float[,] {{0.0f, 1.8f, -1.7f}, {7.5f, 1.8f, -1.7f}, {15.0f, 1.7f, -1.7f}, {30.0f, 1.4f, -2.0f}, {45.0f, 1.2f, -1.7f}}, //Cn for zone 4
            new float[,] {{0.0f, 1.8f, -1.7f}, {7.5f, 1.8f, -1.7f}, {15.0f, 1.7f, -1.7f}, {30.0f, 1.4f, -2.0f}, {45.0f, 1.2f, -1.7f}}, //Cn for zone 5
            new float[,] {{0.0f, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15.0f, 1.1f, -1.1f}, {30.0f, 0.9f, -1.3f}, {45.0f, 0.8f, -1.1f}}, //Cn for zone 6
            new float[,] {{0.0f, 2.4f, -3.3f}, {7.5f, 2.4f, -3.3f}, {15.0f, 2.2f, -2.2f}, {30.0f, 1.8f, -2.6f}, {45.0f, 1.6f, -2.2f}}, //Cn for zone 7
            new float[,] {{0.0f, 1.8f, -1.7f}, {7.5f, 1.8f, -1.7f}, {15.0f, 1.7f, -1.7f}, {30.0f, 1.4f, -2.0f}, {45.0f, 1.2f, -1.7f}}, //Cn for zone 8
            new float[,] {{0.0f, 1.2f, -1.1f}, {7.5f, 1.2f, -1.1f}, {15.0f, 1.1f, -1.1f}, {30.0f, 0.9f, -1.3f}, {45.0f, 0.8f, -1.1f}} //Cn for zone 9
        };
        /// <summary>
        /// Same shape as _arrClearFlow; here the positive column is constant within each table, and
        /// only the negative column varies with angle.
        /// </summary>
        private float[][,] _arrObstructedFlow =
        {
            new float[,] {{0.0f, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15.0f, 0.5f, -1.2f}, {30.0f, 0.5f, -1.4f}, {45.0f, 0.5f, -1.2f}}, //Cn for zone 1
            new float[,] {{0.0f, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15.0f, 0.5f, -1.2f}, {30.0f, 0.5f, -1.4f}, {45.0f, 0.5f, -1.2f}}, //Cn for zone 2
            new float[,] {{0.0f, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15.0f, 0.5f, -1.2f}, {30.0f, 0.5f, -1.4f}, {45.0f, 0.5f, -1.2f}}, //Cn for zone 3
            new float[,] {{0.0f, 0.8f, -1.8f}, {7.5f, 0.8f, -2.4f}, {15.0f, 0.8f, -1.8f}, {30.0f, 0.8f, -2.1f}, {45.0f, 0.8f, -1.8f}}, //Cn for zone 4
            new float[,] {{0.0f, 0.8f, -1.8f}, {7.5f, 0.8f, -2.4f}, {15.0f, 0.8f, -1.8f}, {30.0f, 0.8f, -2.1f}, {45.0f, 0.8f, -1.8f}}, //Cn for zone 5
            new float[,] {{0.0f, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15.0f, 0.5f, -1.2f}, {30.0f, 0.5f, -1.4f}, {45.0f, 0.5f, -1.2f}}, //Cn for zone 6
            new float[,] {{0.0f, 1.0f, -3.6f}, {7.5f, 1.0f, -4.8f}, {15.0f, 1.0f, -2.4f}, {30.0f, 1.0f, -2.8f}, {45.0f, 1.0f, -2.4f}}, //Cn for zone 7
            new float[,] {{0.0f, 0.8f, -1.8f}, {7.5f, 0.8f, -2.4f}, {15.0f, 0.8f, -1.8f}, {30.0f, 0.8f, -2.1f}, {45.0f, 0.8f, -1.8f}}, //Cn for zone 8
            new float[,] {{0.0f, 0.5f, -1.2f}, {7.5f, 0.5f, -1.6f}, {15.0f, 0.5f, -1.2f}, {30.0f, 0.5f, -1.4f}, {45.0f, 0.5f, -1.2f}} //Cn for zone 9
        };
        #endregion
    }
}
