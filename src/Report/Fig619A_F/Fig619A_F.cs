/*
 * Builds the parameters and the two row sets for the Fig 6-19A to F report and hands them to a
 * ReportViewer. GetReportData turns job details, wind values, topography and gust-factor results
 * into named report parameters. It then fills two fields with clear-flow and obstructed-flow rows
 * and hooks SubreportProcessing, so those rows reach the Page1 subreport when it renders. Each row
 * set comes from GetCn, which picks a coefficient table per roof zone by area, interpolates at the
 * entered roof angle and zeroes results outside a height-to-width range; GetP then turns each
 * coefficient into a pressure. Nearly every value is read from shared GlobalData state and form
 * text boxes at the moment a property is read, so that state must be filled before the report is
 * built.
 */
using System;
using System.Collections.Generic;

using WindAnalysis.WAnalysis;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig619A_F
{
    #region "Fig 6-19A to F"
    /// <summary>
    /// Report provider for the Fig 6-19A to F sheets. GetReportData must run before the viewer
    /// renders, because the subreport handler only hands out the lists that call stored.
    /// </summary>
    class Fig619A_F : IReport
    {
        /// <summary>
        /// Six rows, one per zone and sign, built by GetReportData and handed to the subreport as
        /// "ClearFlow"; null if building them failed.
        /// </summary>
        List<Fig619A_F_ClearFlow> objClearFlow;
        /// <summary>
        /// Same shape as objClearFlow but computed from the obstructed-flow coefficient table;
        /// handed to the subreport as "ObstructedFlow".
        /// </summary>
        List<Fig619A_F_ObstructedFlow> objObstructedFlow;


        #region "GetReportData() : To set the data source and parameters for Report"
        /// <summary>
        /// Points the viewer at the embedded rdlc, sets every report parameter, fills both row
        /// fields and subscribes the subreport handler. The rdlc resource name must match the
        /// assembly's manifest name exactly, and every parameter name below must be declared in
        /// that rdlc, or LocalReport rejects it when the parameters are set.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {

                //set report embeded source
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619A_F.Fig619A_F.rdlc";

                #region "set report parameter"
                // Every property of this object reads GlobalData when called, so the strings
                // reflect the state at this moment; unit suffixes are added here for display only.
                Fig619A_F_Report_Parameter oRpt = new Fig619A_F_Report_Parameter();
                // Job header values shown on every page; each is turned into text with ToString.
                WindAnalysis.Report.JobInformation.JobInformation JobInfo = new JobInformation.JobInformation();

                ReportParameter p_CompanyName = new ReportParameter("companyName", JobInfo.CompanyName.ToString());
                ReportParameter p_Project = new ReportParameter("project", JobInfo.Project.ToString());
                ReportParameter p_Subject = new ReportParameter("subject", JobInfo.Subject.ToString());
                ReportParameter p_Location = new ReportParameter("location", JobInfo.Location.ToString());
                ReportParameter p_File = new ReportParameter("file", JobInfo.File.ToString());
                ReportParameter p_Date = new ReportParameter("date", JobInfo.Date.ToString());
                ReportParameter p_Eng = new ReportParameter("eng", JobInfo.Engg.ToString());
                ReportParameter p_Constant = new ReportParameter("constant", oRpt.Constant.ToString());
                // The "N" formats used by the parameter class insert culture group separators, so
                // a value of 1234.5 shows as "1,234.50   ft" under an English culture.
                ReportParameter p_MeanSeaLevel = new ReportParameter("meanSeaLevel", oRpt.MeanSeaLevel.ToString() + "   ft");
                ReportParameter p_AirDensity = new ReportParameter("airDensity", oRpt.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter p_Category = new ReportParameter("category", oRpt.Category.ToString());
                ReportParameter p_ImportanceFactor = new ReportParameter("impFactor", oRpt.ImportanceFactor.ToString());
                ReportParameter p_ExpCategory = new ReportParameter("expCategory", oRpt.ExposureCategory.ToString());
                ReportParameter p_Alpha = new ReportParameter("alpha", oRpt.Alpha.ToString());
                ReportParameter p_Zg = new ReportParameter("zg", oRpt.Zg.ToString() + "   ft");
                ReportParameter p_BasicWindSpeed = new ReportParameter("basicWindSpeed", oRpt.BasicWindSpeed.ToString() + "   mph");
                ReportParameter p_MeanRoofHeight = new ReportParameter("meanRoofHeight", oRpt.MeanRoofHeight.ToString() + "   ft");

                // The rdlc parameter is named "kz" but receives the Kh value; the report layout
                // expects that name.
                ReportParameter p_Kh = new ReportParameter("kz", oRpt.Kh.ToString());
                ReportParameter p_Kzth = new ReportParameter("kzth", oRpt.Kzth.ToString());
                ReportParameter p_Topography = new ReportParameter("topography", oRpt.Topography.ToString());

                #region "set trapeziodal parameters"

                // Topography sub-report values drive the trapezoid section; each number is rounded
                // to two decimals as text before being shown.
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objSubRpt = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                ReportParameter p_Lh = new ReportParameter("lh", objSubRpt.Lh.ToString("N2") + " ft");
                ReportParameter p_H = new ReportParameter("h", objSubRpt.H.ToString("N2") + " ft");
                ReportParameter p_H_lh = new ReportParameter("h_lh", objSubRpt.H_Lh.ToString("N2"));
                ReportParameter p_K1 = new ReportParameter("k1", objSubRpt.K1.ToString("N2"));
                ReportParameter p_X = new ReportParameter("x", objSubRpt.X.ToString("N2") + " ft");
                ReportParameter p_X_lh = new ReportParameter("x_lh", objSubRpt.X_Lh.ToString("N2"));
                ReportParameter p_K2Value = new ReportParameter("k2Value", objSubRpt.K2Value.ToString("N2"));
                ReportParameter p_K2Label = new ReportParameter("k2Label", objSubRpt.K2Label.ToString());
                ReportParameter p_Z_lh = new ReportParameter("z_lh", objSubRpt.Z_Lh1.ToString("N2"));
                ReportParameter p_K3_H = new ReportParameter("k3_h", objSubRpt.K3_H.ToString("N2"));
                // These three fixed values tell the shared topography layout to head the column
                // "K3", hide the K2 label and label the height ratio "Z/Lh".
                ReportParameter p_Heading = new ReportParameter("heading", "K3");
                ReportParameter p_HideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter p_ZlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

                #endregion

                ReportParameter p_Kd = new ReportParameter("kd", oRpt.Kd.ToString());
                ReportParameter p_UnitLabel = new ReportParameter("unitLabel", oRpt.UnitLabel.ToString());
                ReportParameter p_EqualTo = new ReportParameter("equalTo", "=");
                // Fixed text for the pressure equation line; the values it names are computed per
                // zone in GetP.
                ReportParameter p_Equation = new ReportParameter("equation", "= qz.G.Cn");
                ReportParameter p_RoofAngle = new ReportParameter("roofAngle", oRpt.RoofAngle.ToString() + " deg.");
                ReportParameter p_CatConstant = new ReportParameter("catConstant", oRpt.CategoryConstant.ToString());
                // The dimension and the three zone areas printed here are the same text-box values
                // GetCn compares to pick coefficient tables.
                ReportParameter p_Dimension = new ReportParameter("dimension", oRpt.fig619Dimension.ToString() + " ft.");
                ReportParameter p_zone619_1 = new ReportParameter("zone1", oRpt.fig619Zone1.ToString() + " Sq.ft.");
                ReportParameter p_zone619_2 = new ReportParameter("zone2", oRpt.fig619Zone2.ToString() + " Sq.ft.");
                ReportParameter p_zone619_3 = new ReportParameter("zone3", oRpt.fig619Zone3.ToString() + " Sq.ft.");

                #region "Leeward gust factor"
                // Gust-factor values for the leeward side; G shown here is the same factor GetP
                // multiplies into every zone pressure.
                WindAnalysis.Report.GustFactor.GustFactor objLeewardGF = new GustFactor.GustFactor();
                ReportParameter p_Zmin = new ReportParameter("zmin", objLeewardGF.Zmin.ToString("N2") + " ft");
                ReportParameter p_E = new ReportParameter("e", objLeewardGF.E.ToString("N3"));
                // The rdlc parameter for the l value is named "t".
                ReportParameter p_L = new ReportParameter("t", objLeewardGF.l.ToString("N2") + " ft");
                ReportParameter p_C = new ReportParameter("c", objLeewardGF.C.ToString("N3"));
                ReportParameter p_Z = new ReportParameter("z", objLeewardGF.Z.ToString("N2") + " ft");
                ReportParameter p_Lz1 = new ReportParameter("lz1", objLeewardGF.Lz1.ToString("N3"));
                ReportParameter p_Lz2 = new ReportParameter("lz2", objLeewardGF.Lz2.ToString("N1") + " ft");
                ReportParameter p_Q = new ReportParameter("q", objLeewardGF.Q.ToString("N3"));
                ReportParameter p_LeeGF = new ReportParameter("g", objLeewardGF.G.ToString("N3"));
                ReportParameter p_Width = new ReportParameter("width", objLeewardGF.Width.ToString() + "   ft");
                ReportParameter p_Depth = new ReportParameter("depth", objLeewardGF.Depth.ToString() + "   ft");
                #endregion

                #endregion


                // The rows are built now and kept in fields, because the subreport handler runs
                // later during rendering and can only reach them through this instance.
                objClearFlow = GetFig619A_F_ClearFlow();
                objObstructedFlow = GetFig619A_F_ObstructedFlow();

                // The parameter objects already hold their string values, so dropping these
                // references does not change what is sent to the report.
                objSubRpt = null;
                oRpt = null;
                JobInfo = null;
                objLeewardGF = null;

                // All parameters go in one call; the order inside the array does not matter, only
                // the names.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                                                                        p_MeanSeaLevel, p_AirDensity, p_Constant, p_Category, p_ImportanceFactor, p_ExpCategory,
                                                                        p_Alpha, p_Zg, p_BasicWindSpeed, p_MeanRoofHeight, 
                                                                        p_Kh, p_Topography, p_Kzth, p_Kd, p_Lh,p_H,p_H_lh,p_K1,p_X,p_X_lh,p_K2Value,p_K2Label,p_Z_lh, p_K3_H,
                                                                        p_UnitLabel,
                                                                        p_CompanyName, 
                                                                        p_Project, 
                                                                        p_Subject, 
                                                                        p_Location, 
                                                                        p_File, 
                                                                        p_Date, 
                                                                        p_Eng,
                                                                        p_EqualTo,
                                                                        p_RoofAngle,
                                                                        p_CatConstant,
                                                                        p_Dimension, 
                                                                        p_zone619_1,p_zone619_2,p_zone619_3,
                                                                        p_Zmin,p_E, p_L, p_C, p_Z, p_Lz1, p_Lz2, p_Q, p_LeeGF, p_Width, p_Depth,
                                                                        p_Heading,p_HideK2Label,p_ZlhLabel,
                                                                        p_Equation
                                                                        });

                #region "set sub report processing event"
                // The handler supplies the row data when the Page1 subreport is processed; without
                // it that subreport would render with no data sources.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                #endregion
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        #endregion

        #region "set dataset for sub reports"
        /// <summary>
        /// Called by LocalReport for each subreport instance it processes; it attaches the two row
        /// lists stored by GetReportData.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                #region "Clear Flow/Obstructed"

                // The path is compared as an exact string, so only the Page1 subreport gets data
                // here; any other subreport path falls through with nothing added.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig619A_F.Fig619A_F_Page1":
                        // The data source names must match the dataset names inside the subreport
                        // definition, and the fields are read as they are now, so they must
                        // already be filled.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                }
                #endregion
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        #endregion




        /// <summary>
        /// Builds six clear-flow rows, zone 1 to 3 with a positive and a negative entry each. Kz,
        /// K3, Kzt, Kd and qh repeat on every row; only Cn and p differ.
        /// </summary>
        List<Fig619A_F_ClearFlow> GetFig619A_F_ClearFlow()
        {
            List<string> lZones;
            List<Fig619A_F_ClearFlow> objReport;
            Fig619A_F_Report_Parameter objRpt;
            string sK3, sP;
            List<float> lCn;

            try
            {
                // The label order must match GetCn's output, which adds a positive then a negative
                // value for zone 1, then zone 2, then zone 3.
                lZones = new List<string>();
                lZones.Add("1(+)");
                lZones.Add("1(-)");
                lZones.Add("2(+)");
                lZones.Add("2(-)");
                lZones.Add("3(+)");
                lZones.Add("3(-)");

                objReport = new List<Fig619A_F_ClearFlow>();
                objRpt = new Fig619A_F_Report_Parameter();
                // K3 is computed once and reused for all six rows; it is null if the topography
                // lookup threw.
                sK3 = GetK3();
                sP = string.Empty;

                // The roof angle text is parsed with the current culture; a non-numeric entry
                // throws here and the catch below returns null for the whole list.
                lCn = GetCn(Convert.ToSingle(objRpt.RoofAngle), _arrClearFlow);

                // lCn has six entries when GetCn succeeds; if GetCn returned null, lCn[i] throws
                // and the catch turns the result into null.
                for (int i = 0; i < lZones.Count; i++)
                {
                    // Uses the unrounded global qh for the pressure, while the row's qh column
                    // shows the two-decimal text from the parameter class.
                    sP = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh, lCn[i]);

                    objReport.Add(new Fig619A_F_ClearFlow(lZones[i],
                        objRpt.Kh,
                        sK3,
                        objRpt.Kzth,
                        objRpt.Kd,
                        objRpt.qh,
                        lCn[i].ToString("N2"),
                        sP));
                }
            }
            catch
            {
                // Any failure in building rows yields null rather than a partial list, so the
                // subreport gets either all six rows or none.
                objReport = null;
            }
            return objReport;
        }


        /// <summary>
        /// Same steps as GetFig619A_F_ClearFlow, using the obstructed-flow coefficient table
        /// instead.
        /// </summary>
        List<Fig619A_F_ObstructedFlow> GetFig619A_F_ObstructedFlow()
        {
            List<string> lZones;
            List<Fig619A_F_ObstructedFlow> objReport;
            Fig619A_F_Report_Parameter objRpt;
            string sK3, sP;
            List<float> lCn;
            try
            {
                lZones = new List<string>();
                lZones.Add("1(+)");
                lZones.Add("1(-)");
                lZones.Add("2(+)");
                lZones.Add("2(-)");
                lZones.Add("3(+)");
                lZones.Add("3(-)");

                objReport = new List<Fig619A_F_ObstructedFlow>();
                objRpt = new Fig619A_F_Report_Parameter();
                sK3 = GetK3();
                sP = string.Empty;
                // Only this table argument differs from the clear-flow method; the zone labels
                // line up with GetCn's output in the same way.
                lCn = GetCn(Convert.ToSingle(objRpt.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < lZones.Count; i++)
                {
                    sP = GetP(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh, lCn[i]);

                    objReport.Add(new Fig619A_F_ObstructedFlow(lZones[i],
                        objRpt.Kh,
                        sK3,
                        objRpt.Kzth,
                        objRpt.Kd,
                        objRpt.qh,
                        lCn[i].ToString("N2"),
                        sP));
                }
            }
            catch
            {
                // As in the clear-flow method, any exception gives a null list instead of a
                // partial one.
                objReport = null;
            }
            return objReport;
        }

        /// <summary>
        /// Returns the topography K3_H value as two-decimal text, for example 1.0 becomes "1.00".
        /// </summary>
        string GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport oTopo = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double value = oTopo.K3_H;
                oTopo = null;
                return value.ToString("N2");
            }
            catch
            {
                // Null here becomes the K3 cell of every row built from it.
                return null;
            }
        }

        /// <summary>
        /// Computes the design pressure for one coefficient as qh times gust factor times Cn,
        /// formatted to two decimals.
        /// </summary>
        string GetP(float qh, float Cn)
        {
            string sRtrn = string.Empty;
            try
            {
                // The minimum is kept as a symmetric band from -MinPressure to +MinPressure.
                double dblMinPressureN = -GlobalData._GlobalReport.MinPressure;
                double dblMinPressureP = GlobalData._GlobalReport.MinPressure; ;
                WindAnalysis.Report.GustFactor.GustFactor objGF = new GustFactor.GustFactor();
                float gust = objGF.G;

                // Example: qh 20, G 0.85 and Cn 0.5 give 8.5; with Cn 1.2 they give 20.4.
                float pressuere = qh * gust * Cn;

                // A pressure of exactly zero counts as non-negative, so it would be lifted to
                // +MinPressure rather than -MinPressure.
                double minMax = pressuere < 0 ? dblMinPressureN : dblMinPressureP;
                // Pressures inside the band are pushed out to its edge with their own sign. With
                // MinPressure 10, 8.5 becomes 10 and -8.5 becomes -10, while 20.4 is left as it
                // is.
                double p1 = (pressuere >= dblMinPressureN && pressuere <= dblMinPressureP) ? minMax : pressuere;

                // The band is applied only when UseMinWindPressure is 1; any other value keeps the
                // raw product.
                double pressuere1 = GlobalData._GlobalReport.UseMinWindPressure == 1 ? p1 : pressuere;


                sRtrn = pressuere1.ToString("N2");
                objGF = null;

                return sRtrn;
            }
            catch
            {
                // Returns an empty string when the gust factor or global values throw, so that
                // row's pressure cell shows blank.
                return sRtrn;
            }
        }

        /// <summary>
        /// Returns six coefficients, positive then negative for each of zones 1 to 3, or null on
        /// any failure. Each zone picks one of nine tables in arrCn by area, interpolates at the
        /// roof angle, then keeps or zeroes the pair by the building's height-to-width ratio.
        /// </summary>
        List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            // These working values are reset at the top of each zone pass so nothing carries from
            // one zone to the next.
            float angle1 = 0f, angle2 = 0f, cp1 = 0f, cp2 = 0f, pp1 = 0f, pp2 = 0, pressuere1 = 0f, pressuere2 = 0f;
            int index2 = 0, index = 0, zone1 = 0, zone2 = 0, zone3 = 0;

            float cp_w = 0f, h_w = 0f;

            Fig619A_F_Report_Parameter oRpt = new Fig619A_F_Report_Parameter();
            List<float> lCn = new List<float>();

            try
            {

                #region "Zone1 index"
                // Zone 1 uses tables 0 to 2 by area a against the dimension d: a up to d squared
                // picks 0, up to four times d squared picks 1, larger picks 2. For example, with d
                // 4, area 10 picks 0, area 40 picks 1 and area 100 picks 2.
                if (oRpt.fig619Zone1 <= Math.Pow(oRpt.fig619Dimension, 2))
                {
                    zone1 = 0;
                }
                else if (oRpt.fig619Zone1 > Math.Pow(oRpt.fig619Dimension, 2) && oRpt.fig619Zone1 <= 4 * Math.Pow(oRpt.fig619Dimension, 2))
                {
                    zone1 = 1;
                }
                else
                {
                    zone1 = 2;
                }
                #endregion

                #region "Zone2 index"
                // Zone 2 applies the same area bands to tables 3 to 5.
                if (oRpt.fig619Zone2 <= Math.Pow(oRpt.fig619Dimension, 2))
                {
                    zone2 = 3;
                }
                else if (oRpt.fig619Zone2 > Math.Pow(oRpt.fig619Dimension, 2) && oRpt.fig619Zone2 <= 4 * Math.Pow(oRpt.fig619Dimension, 2))
                {
                    zone2 = 4;
                }
                else
                {
                    zone2 = 5;
                }
                #endregion

                #region "Zone3 index"
                // Zone 3 applies the same area bands to tables 6 to 8.
                if (oRpt.fig619Zone3 <= Math.Pow(oRpt.fig619Dimension, 2))
                {
                    zone3 = 6;
                }
                else if (oRpt.fig619Zone3 > Math.Pow(oRpt.fig619Dimension, 2) && oRpt.fig619Zone3 <= 4 * Math.Pow(oRpt.fig619Dimension, 2))
                {
                    zone3 = 7;
                }
                else
                {
                    zone3 = 8;
                }
                #endregion

                // The chosen table numbers for zone 1, 2 and 3 in that order, which fixes the
                // order of the pairs added to lCn.
                int[] zones = new int[3] { zone1, zone2, zone3 };

                // Each pass adds exactly two values, so three passes give the six entries the row
                // builders index.
                for (int k = 0; k < zones.Length; k++)
                {
                    cp1 = 0f;
                    cp2 = 0f;

                    pp1 = 0f;
                    pp2 = 0f;

                    cp_w = 0f;
                    h_w = 0f;

                    pressuere1 = 0f;
                    pressuere2 = 0f;

                    index = 0;
                    index2 = 0;

                    int zone = zones[k];

                    #region "index"
                    // index is the row GetMatchIndex gives for this angle; index2 is the row after
                    // it, and a result of 5 is kept as 5 instead of being advanced.
                    index = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[zone], 1, 1);
                    index2 = (index == 5) ? 5 : index + 1;
                    #endregion

                    #region "angle"
                    // findex is GetExactMatchIndex's result; -1 is handled below by reading from
                    // index2 instead.
                    int findex = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[zone], 1, 1);
                    angle1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], index, 1, 1); //angle for index
                    angle2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], index2, 1, 1); //angle for next index
                    #endregion

                    #region "cp_w,h_w"
                    // cp_w and h_w are the start of the interpolation, taken from row index.
                    cp_w = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], index, 2, 1); //cp, Positive value
                    h_w = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], index, 3, 1);  //cp, Negative value
                    #endregion

                    #region "pp1, pp2"
                    // The far end of the interpolation is row index2 when findex is -1, otherwise
                    // row findex.
                    if (findex == -1)
                    {
                        cp1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], index2, 2, 1); //cp value Positive value of index
                        pp1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], index2, 3, 1); //cp value Negative value of index
                    }
                    else
                    {
                        cp1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], findex, 2, 1); //cp value Positive value of index
                        pp1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[zone], findex, 3, 1); //cp value Negative value of index
                    }
                    #endregion

                    #region "cp2, pp2"
                    // Row 4 is the last row of every table, so there is no next row to move
                    // toward; at exactly 45 its values are read straight from the array.
                    if (RoofAngle == 45f)
                    {
                        cp2 = arrCn[zone][4, 1];
                        pp2 = arrCn[zone][4, 2];
                    }
                    else
                    {
                        // Linear interpolation between the two rows. For example, if they hold
                        // angles 7.5 and 15 in table 0 and the roof angle is 10, the fraction is
                        // 2.5 / 7.5 = 1/3, giving 1.6 + (1.8 - 1.6)/3 = 1.667 and -1.4 + (-1.9 +
                        // 1.4)/3 = -1.567.
                        cp2 = ((Math.Abs(RoofAngle - angle1)) / (Math.Abs(angle2 - angle1)) * (cp1 - cp_w)) + cp_w;
                        pp2 = ((Math.Abs(RoofAngle - angle1)) / (Math.Abs(angle2 - angle1)) * (pp1 - h_w)) + h_w;
                    }
                    #endregion

                    #region "range calculation"
                    // Height and width are parsed from form text each pass; non-numeric text
                    // throws and the whole result becomes null.
                    float h = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    float w = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);
                    // The coefficients are kept only for ratios from 0.25 to 1 inclusive: h 20 and
                    // w 40 give 0.5 and keep them, h 5 and w 40 give 0.125 and zero them. A width
                    // of 0 gives an infinite or NaN ratio, which fails both tests and also zeroes
                    // them.
                    if (h / w >= 0.25 && h / w <= 1)
                    {
                        pressuere1 = cp2;
                        pressuere2 = pp2;
                    }
                    else
                    {
                        // Out-of-range zones still add two zeros, so the list keeps six entries
                        // aligned with the zone labels.
                        pressuere1 = 0f;
                        pressuere2 = 0f;
                    }

                    #endregion

                    #region "add pressure value"
                    // The positive value goes first, then the negative one, matching the "(+)"
                    // then "(-)" labels.
                    lCn.Add(pressuere1);
                    lCn.Add(pressuere2);
                    #endregion

                }

            }
            catch
            {
                // Null tells the row builders that coefficients are unavailable; their own catch
                // then discards all rows.
                lCn = null;
            }

            return lCn;
        }

        #region "clear flow cN"
        /// <summary>
        /// Nine tables for clear flow, three per zone in the order zone 1, 2, 3, each group ordered
        /// by increasing area band. Each table has five rows of roof angle in degrees, then a
        /// positive and a negative coefficient, with angles rising from 0 to 45.
        /// </summary>
        float[][,] _arrClearFlow =
        { new float[,]{  {  0, 1.2f,  -1.1f },     {   7.5f,  1.6f,  -1.4f },     {   15, 1.8f,  -1.9f },      {   30, 2.6f, -2.5f },       {   45, 2.6f, -2.3f }     },
          new float[,]{  {  0, 1.2f,  -1.1f },     {   7.5f,  1.6f,  -1.4f },     {   15, 1.8f,  -1.9f },      {   30, 2.6f, -2.5f },       {   45, 2.6f, -2.3f }     },
          new float[,]{  {  0, 1.2f,  -1.1f },     {   7.5f,  1.6f,  -1.4f },     {   15, 1.8f,  -1.9f },      {   30, 2.6f, -2.5f },       {   45, 2.6f, -2.3f }     },

          new float[,]{  {  0, 1.8f,  -1.7f },     {   7.5f,  2.4f,  -2.1f },     {   15, 2.7f,  -2.9f },      {   30, 3.9f, -3.8f },       {   45, 3.9f, -3.5f }     },
          new float[,]{  {  0, 1.8f,  -1.7f },     {   7.5f,  2.4f,  -2.1f },     {   15, 2.7f,  -2.9f },      {   30, 3.9f, -3.8f },       {   45, 3.9f, -3.5f }     },

          new float[,]{  {  0, 1.2f,  -1.1f },     {   7.5f,  1.6f,  -1.4f },     {   15, 1.8f,  -1.9f },      {   30, 2.6f, -2.5f },       {   45, 2.6f, -2.3f }     },
          new float[,]{  {  0, 2.4f,  -3.3f },     {   7.5f,  3.2f,  -4.2f },     {   15, 3.6f,  -3.8f },      {   30, 5.2f,   -5f },       {   45, 5.2f, -4.6f }     },
          new float[,]{  {  0, 1.8f,  -1.7f },     {   7.5f,  2.4f,  -2.1f },     {   15, 2.7f,  -2.9f },      {   30, 3.9f, -3.8f },       {   45, 3.9f, -3.5f }     },
          new float[,]{  {  0, 1.2f,  -1.1f },     {   7.5f,  1.6f,  -1.4f },     {   15, 1.8f,  -1.9f },      {   30, 2.6f, -2.5f },       {   45, 2.6f, -2.3f }     }
        };
        #endregion

        #region "Obstructed flow cn"
        /// <summary>
        /// Obstructed-flow tables with the same nine-table layout, row order and columns as the
        /// clear-flow set, so GetCn can read either one with the same indexes.
        /// </summary>
        float[][,] _arrObstructedFlow = 
        {
          new float[,] {  {  0,    0.5f,   -1.2f },    { 7.5f,    0.8f,  -1.7f },    {    15,  1.2f,  -2.1f },   {   30,  1.6f,  -2.3f },   {   45,  2.1f,  -1.9f }   },
          new float[,] {  {  0,    0.5f,   -1.2f },    { 7.5f,    0.8f,  -1.7f },    {    15,  1.2f,  -2.1f },   {   30,  1.6f,  -2.3f },   {   45,  2.1f,  -1.9f }  },
          new float[,] {  {  0,    0.5f,   -1.2f },    { 7.5f,    0.8f,  -1.7f },    {    15,  1.2f,  -2.1f },   {   30,  1.6f,  -2.3f },   {   45,  2.1f,  -1.9f }  },

          new float[,] {  {  0,    0.8f,   -1.8f },    { 7.5f,    1.2f, -2.6f },     {    15,  1.8f,  -3.2f },   {   30,  2.4f,  -3.5f },   {   45,  3.2f,  -2.9f }  },
          new float[,] {  {  0,    0.8f,   -1.8f },    { 7.5f,    1.2f, -2.6f },     {    15,  1.8f,  -3.2f },   {   30,  2.4f,  -3.5f },   {   45,  3.2f,  -2.9f }  },

          new float[,] {  {  0,    0.5f,   -1.2f },    { 7.5f,    0.8f,  -1.7f },    {    15,  1.2f,  -2.1f },   {   30,  1.6f,  -2.3f },   {   45,  2.1f,  -1.9f }  },
          new float[,] {  {  0,    1f   ,   -3.6f },    { 7.5f,  1.6f,  -5.1f },      {    15,  2.4f,  -4.2f },   {   30,  3.2f,  -4.6f },   {   45,  4.2f,  -3.8f }  },
          new float[,] {  {  0,    0.8f,   -1.8f },    { 7.5f,    1.2f,  -2.6f },    {    15,  1.8f,  -3.2f },   {   30,  2.4f,  -3.5f },   {   45,  3.2f,  -2.9f } },
          new float[,] {  {  0,    0.5f,   -1.2f },    { 7.5f,    0.8f,  -1.7f },    {    15,  1.2f,  -2.1f },   {   30,  1.6f,  -2.3f },   {   45,  2.1f,  -1.9f } }
        };


        #endregion
    }



    #region "Local parameter class"
    /// <summary>
    /// Read-only view over GlobalData that formats each value for display. Nothing is cached; every
    /// property reads the global state or a form text box each time it is called.
    /// </summary>
    class Fig619A_F_Report_Parameter
    {
        /// <summary>
        /// Formatted to two decimals; the caller adds the unit text.
        /// </summary>
        public string MeanSeaLevel
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
            }
        }

        public string AirDensity
        {
            get
            {
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }

        public string Constant
        {
            get
            {
                return GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ImportanceFactor
        {
            get
            {
                return GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }

        public string ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string Alpha
        {
            get
            {
                return GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg
        {
            get
            {
                return GlobalData._GlobalReportAP.Zg.ToString("N2");
            }
        }
        public string BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }
        }

        public string Kh
        {
            get
            {
                return GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }

        public string Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        public string Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string qh
        {
            get
            {
                return GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }

        public string UnitLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        /// <summary>
        /// Returns the raw text-box text, unparsed; callers convert it with Convert.ToSingle.
        /// </summary>
        public string RoofAngle
        {
            get
            {
                return GlobalData.F619A_txtRoofAngle.Text;
                
            }
        }

        /// <summary>
        /// Looks up the constant for the current exposure category, passing the category as text.
        /// </summary>
        public string CategoryConstant
        {
            get
            {
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        /// <summary>
        /// Zone areas and the dimension are parsed with Convert.ToSingle on each read, so empty or
        /// non-numeric text throws FormatException to the caller.
        /// </summary>
        public float fig619Zone1
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txt1.Text);
            }
        }

        public float fig619Zone2
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txt2.Text);
            }
        }

        public float fig619Zone3
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txt3.Text);
            }
        }

        /// <summary>
        /// GetCn squares this value to set the area bands that pick each zone's table.
        /// </summary>
        public float fig619Dimension
        {
            get
            {
                return Convert.ToSingle(GlobalData.F619A_txtDimension.Text);
            }
        }
    }
    #endregion


    #region "local dataset value"
    /// <summary>
    /// One row of the clear-flow subreport table. The report binds to these property names, so
    /// renaming a property breaks the matching field in the layout.
    /// </summary>
    class Fig619A_F_ClearFlow
    {
        private string _zone = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;
        /// <summary>
        /// Stores already-formatted text; no parsing or rounding happens here, so each caller
        /// decides the display format.
        /// </summary>
        public Fig619A_F_ClearFlow(
            string Zone, 
            string Kz,
            string K3,
            string Kzt,
            string Kd,
            string qh,
            string Cn,
            string p
            )
        {
            _zone = Zone;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh =qh ;
            _cn = Cn;
            _p = p;
        }

        /// <summary>
        /// Zone label such as "1(+)" or "3(-)", pairing a zone number with the sign of its
        /// coefficient.
        /// </summary>
        public string Zone
        {
            get { return _zone; }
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

        /// <summary>
        /// Pressure text from GetP, or an empty string if that calculation failed.
        /// </summary>
        public string p
        {
            get { return _p; }
        }
    }


    /// <summary>
    /// One row of the obstructed-flow subreport table, with the same properties as the clear-flow
    /// row so both tables can use the same field names.
    /// </summary>
    class Fig619A_F_ObstructedFlow
    {
        private string _zone = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;
        public Fig619A_F_ObstructedFlow(
            string Zone,
            string Kz,
            string K3,
            string Kzt,
            string Kd,
            string qh,
            string Cn,
            string p
            )
        {
            _zone = Zone;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        public string Zone
        {
            get { return _zone; }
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
    #endregion
    #endregion

}
