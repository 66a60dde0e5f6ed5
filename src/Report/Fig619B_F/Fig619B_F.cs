/*
 * Builds the data for a local report of roof wind pressures. GetReportData fills the report's
 * header parameters from job, site, topography and gust-factor objects, then builds two six-row
 * lists, one from the clear-flow tables and one from the obstructed-flow tables, and hooks the
 * subreport event that binds them. Each list comes from GetCn, which picks a table for each of
 * three zones by area band, interpolates positive and negative Cn at the roof angle, and zeroes
 * both outside a height-to-width range. GetP then turns each Cn into a pressure string.
 * Fig619B_F_Report_Parameter re-reads shared global state and form text boxes on every property
 * access, so every value reflects the inputs at the moment it is read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;
using WindAnalysis;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig619B_F
{
    /// <summary>
    /// Report provider for the IReport contract. GetReportData must run before the viewer processes
    /// the page-1 subreport, because the handler only hands over the lists stored here.
    /// </summary>
    class Fig619B_F:IReport
    {
        #region float[][,] _arrClearFlow
        /// <summary>
        /// Nine Cn tables, one per zone and area band: indexes 0 to 2 are zone 1, 3 to 5 zone 2 and
        /// 6 to 8 zone 3, from smallest to largest area within each zone. Each table has five rows
        /// of {roof angle, positive Cn, negative Cn}, with angles 0, 7.5, 15, 30 and 45, and GetCn
        /// interpolates between those rows.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,] { new float[,] { { 0, 1.2f, -1.1f }, { 7.5f, 1.1f, -1.2f }, { 15, 1.1f, -1.1f }, { 30, 1.3f, -0.9f }, { 45, 1.1f, -0.8f } },
                                                    new float[,] { { 0, 1.2f, -1.1f }, { 7.5f, 1.1f, -1.2f }, { 15, 1.1f, -1.1f }, { 30, 1.3f, -0.9f }, { 45, 1.1f, -0.8f } },
                                                    new float[,] { { 0, 1.2f, -1.1f }, { 7.5f, 1.1f, -1.2f }, { 15, 1.1f, -1.1f }, { 30, 1.3f, -0.9f }, { 45, 1.1f, -0.8f } },
                                                    new float[,] { { 0, 1.8f, -1.7f }, { 7.5f, 1.7f, -1.8f }, { 15, 1.7f, -1.7f }, { 30, 2.0f, -1.4f}, { 45, 1.7f, -1.2f} },
                                                    new float[,] { { 0, 1.8f, -1.7f }, { 7.5f, 1.7f, -1.8f }, { 15, 1.7f, -1.7f }, { 30, 2.0f, -1.4f}, { 45, 1.7f, -1.2f} },
                                                    new float[,] { { 0, 1.2f, -1.1f }, { 7.5f, 1.1f, -1.2f }, { 15, 1.1f, -1.1f }, { 30, 1.3f, -0.9f }, { 45, 1.1f, -0.8f } },
                                                    new float[,] { { 0, 2.4f, -3.3f }, { 7.5f, 2.2f, -3.6f }, { 15, 2.2f, -2.2f }, { 30, 2.6f, -1.8f}, { 45, 2.2f, -1.6f} },
                                                    new float[,] { { 0, 1.8f, -1.7f }, { 7.5f, 1.7f, -1.8f }, { 15, 1.7f, -1.7f }, { 30, 2.0f, -1.4f}, { 45, 1.7f, -1.2f} },
                                                    new float[,] { { 0, 1.2f, -1.1f }, { 7.5f, 1.1f, -1.2f }, { 15, 1.1f, -1.1f }, { 30, 1.3f, -0.9f }, { 45, 1.1f, -0.8f } }};
        #endregion
        #region float[][,] _arrObstructedFlow
        /// <summary>
        /// Same layout and indexing as _arrClearFlow: nine tables of {roof angle, positive Cn,
        /// negative Cn} over the same five angles. GetFig619B_F_ObstructedFlow passes this set to
        /// GetCn instead.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,] { new float[,] { { 0, 0.5f, -1.2f }, { 7.5f, 0.5f, -1.7f }, { 15, 0.5f, -1.6f }, { 30, 0.5f, -1.2f }, { 45, 0.5f, -1.2f } },
                                                    new float[,] { { 0, 0.5f, -1.2f }, { 7.5f, 0.5f, -1.7f }, { 15, 0.5f, -1.6f }, { 30, 0.5f, -1.2f }, { 45, 0.5f, -1.2f } },
                                                    new float[,] { { 0, 0.5f, -1.2f }, { 7.5f, 0.5f, -1.7f }, { 15, 0.5f, -1.6f }, { 30, 0.5f, -1.2f }, { 45, 0.5f, -1.2f } },
                                                    new float[,] { { 0, 0.8f, -1.8f }, { 7.5f, 0.8f, -2.6f }, { 15, 0.8f, -2.4f }, { 30, 0.8f, -1.8f}, { 45, 0.8f, -1.8f} },
                                                    new float[,] { { 0, 0.8f, -1.8f }, { 7.5f, 0.8f, -2.6f }, { 15, 0.8f, -2.4f }, { 30, 0.8f, -1.8f}, { 45, 0.8f, -1.8f} },
                                                    new float[,] { { 0, 0.5f, -1.2f }, { 7.5f, 0.5f, -1.7f }, { 15, 0.5f, -1.6f }, { 30, 0.5f, -1.2f }, { 45, 0.5f, -1.2f } },
                                                    new float[,] { { 0, 1.0f, -3.6f }, { 7.5f, 1.0f, -5.1f }, { 15, 1.0f, -3.2f }, { 30, 1.0f, -2.4f}, { 45, 1.0f, -2.4f} },
                                                    new float[,] { { 0, 0.8f, -1.8f }, { 7.5f, 0.8f, -2.6f }, { 15, 0.8f, -2.4f }, { 30, 0.8f, -1.8f}, { 45, 0.8f, -1.8f} },
                                                    new float[,] { { 0, 0.5f, -1.2f }, { 7.5f, 0.5f, -1.7f }, { 15, 0.5f, -1.6f }, { 30, 0.5f, -1.2f }, { 45, 0.5f, -1.2f } }};
        #endregion
        /// <summary>
        /// Both lists are filled in GetReportData and kept. The subreport handler hands the same
        /// lists over every time the subreport is processed.
        /// </summary>
        List<Fig619B_F_ClearFlow> objClearFlow;
        List<Fig619B_F_ObstructedFlow> objObstructedFlow; 

        /// <summary>
        /// Sets the report resource, pushes all header parameters in one SetParameters call and
        /// stores the two data lists for the subreport handler. Any exception is rethrown to the
        /// caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The name must match the embedded .rdlc resource exactly, or the viewer cannot
                // load the report.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619B_F.Fig619B_F.rdlc";
                Fig619B_F_Report_Parameter objParameter = new Fig619B_F_Report_Parameter();

                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                // Every ReportParameter name here must match a parameter declared in the .rdlc.
                // SetParameters fails on a name the report does not declare.
                ReportParameter param1 = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter param2 = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter param3 = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter param4 = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter param5 = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter param6 = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter param7 = new ReportParameter("eng", objJobInformation.Engg.ToString());

                // These values arrive already formatted as strings from
                // Fig619B_F_Report_Parameter. Units are appended as text, so the report shows, for
                // example, "120.00   mph".
                ReportParameter param8 = new ReportParameter("constant", objParameter.Constant.ToString());
                ReportParameter param9 = new ReportParameter("meanSeaLevel", objParameter.MeanSeaLevel.ToString() + "   ft");
                ReportParameter param10 = new ReportParameter("airDensity", objParameter.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter param11 = new ReportParameter("category", objParameter.Category.ToString());
                ReportParameter param12 = new ReportParameter("impFactor", objParameter.ImportanceFactor.ToString());
                ReportParameter param13 = new ReportParameter("expCategory", objParameter.ExposureCategory.ToString());
                ReportParameter param14 = new ReportParameter("alpha", objParameter.Alpha.ToString());
                ReportParameter param15 = new ReportParameter("zg", objParameter.Zg.ToString() + "   ft");
                ReportParameter param16 = new ReportParameter("basicWindSpeed", objParameter.BasicWindSpeed.ToString() + "   mph");
                ReportParameter param17 = new ReportParameter("meanRoofHeight", objParameter.MeanRoofHeight.ToString() + "   ft");
                // The report parameter "kz" takes the Kh value.
                ReportParameter param18 = new ReportParameter("kz", objParameter.Kh.ToString());
                ReportParameter param19 = new ReportParameter("topography", objParameter.Topography.ToString());
                ReportParameter param33 = new ReportParameter("kzth", objParameter.Kzth.ToString());
                ReportParameter param20 = new ReportParameter("kd", objParameter.Kd.ToString());
                ReportParameter param28 = new ReportParameter("unitLabel", objParameter.UnitLabel.ToString());
                ReportParameter param30 = new ReportParameter("equalTo", "=");
                ReportParameter param31 = new ReportParameter("roofAngle", objParameter.RoofAngle.ToString() + " deg.");
                ReportParameter param32 = new ReportParameter("catConstant", objParameter.CategoryConstant.ToString());

                // The dimension and the three zone areas are parsed from form text boxes. A
                // non-numeric entry throws here, and the exception goes to the catch below.
                ReportParameter param21 = new ReportParameter("dimension", objParameter.fig619Dimension.ToString() + " ft.");
                ReportParameter param22 = new ReportParameter("zone1", objParameter.fig619Zone1.ToString() + " Sq.ft.");
                ReportParameter param23 = new ReportParameter("zone2", objParameter.fig619Zone2.ToString() + " Sq.ft.");
                ReportParameter param24 = new ReportParameter("zone3", objParameter.fig619Zone3.ToString() + " Sq.ft.");

                // Topography values use "N2" and current-culture formatting, so 1234.5 renders as
                // "1,234.50" under a culture that uses comma grouping.
                AP_Topogarphy_SubReport objAPSubreport = new AP_Topogarphy_SubReport();
                ReportParameter param25 = new ReportParameter("lh", objAPSubreport.Lh.ToString("N2") + " ft");
                ReportParameter param26 = new ReportParameter("h", objAPSubreport.H.ToString("N2") + " ft");
                ReportParameter param27 = new ReportParameter("h_lh", objAPSubreport.H_Lh.ToString("N2"));
                ReportParameter param34 = new ReportParameter("k1", objAPSubreport.K1.ToString("N2"));
                ReportParameter param39 = new ReportParameter("x", objAPSubreport.X.ToString("N2") + " ft");
                ReportParameter param40 = new ReportParameter("x_lh", objAPSubreport.X_Lh.ToString("N2"));
                ReportParameter param35 = new ReportParameter("k2Value", objAPSubreport.K2Value.ToString("N2"));
                ReportParameter param36 = new ReportParameter("k2Label", objAPSubreport.K2Label.ToString());
                ReportParameter param41 = new ReportParameter("z_lh", objAPSubreport.Z_Lh1.ToString("N2"));
                ReportParameter param42 = new ReportParameter("k3_h", objAPSubreport.K3_H.ToString("N2"));
                // These three are fixed labels rather than computed values.
                ReportParameter param43 = new ReportParameter("heading", "K3");
                ReportParameter param44 = new ReportParameter("hideK2Label", "Yes");
                ReportParameter param45 = new ReportParameter("zlhLabel", "Z/Lh");

                // G from this object is also read again, inside GetP, for every pressure value in
                // both tables.
                GustFactor.GustFactor objGustfactor = new GustFactor.GustFactor();
                ReportParameter param46 = new ReportParameter("zmin", objGustfactor.Zmin.ToString("N2") + " ft");
                ReportParameter param47 = new ReportParameter("e", objGustfactor.E.ToString("N3"));
                ReportParameter param48 = new ReportParameter("t", objGustfactor.l.ToString("N2") + " ft");
                ReportParameter param49 = new ReportParameter("c", objGustfactor.C.ToString("N3"));
                ReportParameter param50 = new ReportParameter("z", objGustfactor.Z.ToString("N2") + " ft");
                ReportParameter param51 = new ReportParameter("lz1", objGustfactor.Lz1.ToString("N3"));
                ReportParameter param52 = new ReportParameter("lz2", objGustfactor.Lz2.ToString("N1") + " ft");
                ReportParameter param53 = new ReportParameter("q", objGustfactor.Q.ToString("N3"));
                ReportParameter param54 = new ReportParameter("g", objGustfactor.G.ToString("N3"));
                ReportParameter param55 = new ReportParameter("width", objGustfactor.Width.ToString() + "   ft");
                ReportParameter param56 = new ReportParameter("depth", objGustfactor.Depth.ToString() + "   ft");

                // Both builders return null instead of throwing. A null list is still stored, and
                // the subreport handler binds it as it stands.
                objClearFlow = GetFig619B_F_ClearFlow();
                objObstructedFlow = GetFig619B_F_ObstructedFlow();

                ReportParameter param29 = new ReportParameter("equation", "= qz.G.Cn");

                objAPSubreport = null;
                objParameter = null;
                objJobInformation = null;
                objGustfactor = null;
                // The array must not contain the same parameter twice. Its order does not matter
                // to the report.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { param1, param2, param3, param4, param5, param6, param7,
                                                                               param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, 
                                                                               param18, param19, param20, param21, param22, param23, param24, param25, param26, param27,
                                                                               param28, param29, param30, param31, param32, param33, param34, param35, param36, param39,
                                                                               param40, param41, param42, param43, param44, param45, param46, param47, param48, param49,
                                                                               param50, param51, param52, param53, param54, param55, param56});
                // The handler is attached after the lists are stored, so the first subreport
                // processing already sees them.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supplies the ClearFlow and ObstructedFlow data sets to the page-1 subreport. Other
        /// subreport paths get no data from here. The lists are kept after binding, so a second
        /// processing of the subreport, such as a refresh, binds the same data again.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    // The report path is compared as an exact string. The data source names
                    // "ClearFlow" and "ObstructedFlow" must match the data sets declared in the
                    // subreport.
                    case "WindAnalysis.Report.Fig619B_F.Fig619B_F_Page1": e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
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
        /// Builds the six clear-flow rows, in the order 1(+), 1(-), 2(+), 2(-), 3(+), 3(-). It
        /// returns null on any failure, including a null Cn list from GetCn.
        /// </summary>
        private List<Fig619B_F_ClearFlow> GetFig619B_F_ClearFlow()
        {
            try
            {
                // These labels line up by index with GetCn's output, which lists the positive
                // value and then the negative value for zones 1, 2 and 3 in turn. Reordering
                // either side mismatches the labels and the values.
                List<string> Category = new List<string>(); 
                Category.Add("1(+)");
                Category.Add("1(-)");
                Category.Add("2(+)");
                Category.Add("2(-)");
                Category.Add("3(+)");
                Category.Add("3(-)");

                List<Fig619B_F_ClearFlow> objList = new List<Fig619B_F_ClearFlow>();
                Fig619B_F_Report_Parameter objReport = new Fig619B_F_Report_Parameter();
                string K3 = GetK3();
                string p=string.Empty;
                // The roof angle is parsed from a text box. A non-numeric entry throws and the
                // method returns null.
                List<float> arrCn = GetCn(Convert.ToSingle(objReport.RoofAngle), _arrClearFlow);

                // Indexes arrCn by the label count of six. If GetCn returned null, arrCn[i] throws
                // and the catch returns null.
                for (int i = 0; i < Category.Count; i++)
                {
                    // GetP receives the raw numeric Qh, while the row shows objReport.qh, which is
                    // the same value already formatted with "N2".
                    p = GetP(GlobalData._GlobalReportAP.Qh, arrCn[i]);
                    objList.Add(new Fig619B_F_ClearFlow(Category[i], objReport.Kh, K3, objReport.Kzth, objReport.Kd, objReport.qh, arrCn[i].ToString("N2"), p));
                }

                return objList;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Same steps as GetFig619B_F_ClearFlow, but over the obstructed-flow tables, and it
        /// returns null on any failure.
        /// </summary>
        private List<Fig619B_F_ObstructedFlow> GetFig619B_F_ObstructedFlow()
        {
            try
            {
                // The label order must match GetCn's output order, as in the clear-flow builder.
                List<string> Category = new List<string>();
                Category.Add("1(+)");
                Category.Add("1(-)");
                Category.Add("2(+)");
                Category.Add("2(-)");
                Category.Add("3(+)");
                Category.Add("3(-)");

                List<Fig619B_F_ObstructedFlow> objList = new List<Fig619B_F_ObstructedFlow>();
                Fig619B_F_Report_Parameter objReport = new Fig619B_F_Report_Parameter();
                string K3 = GetK3();
                string p=string.Empty;
                List<float> arrCn = GetCn(Convert.ToSingle(objReport.RoofAngle), _arrObstructedFlow);

                for (int i = 0; i < Category.Count; i++)
                {
                    p = GetP(GlobalData._GlobalReportAP.Qh, arrCn[i]);
                    objList.Add(new Fig619B_F_ObstructedFlow(Category[i], objReport.Kh, K3, objReport.Kzth, objReport.Kd, objReport.qh, arrCn[i].ToString("N2"), p));
                }

                return objList;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Formats K3_H from a fresh topography object with "N2". On failure it returns null, and
        /// that null then becomes the K3 column of every row.
        /// </summary>
        private string GetK3()
        {
            try
            {
                Topogarphy_SubReport.AP_Topogarphy_SubReport obj = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double K3 = obj.K3_H;
                obj = null;

                return K3.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns p = qh·G·Cn formatted with "N2". When UseMinWindPressure is 1, any result within
        /// ±MinPressure is pushed out to the bound on its side. On failure it returns an empty
        /// string.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string value = string.Empty;

            try
            {               
                // The band is [-MinPressure, +MinPressure]. With MinPressure 10, the band is [-10,
                // 10].
                double minNegativeWindPressure = -GlobalData._GlobalReport.MinPressure;
                double minPositiveWindPressure = GlobalData._GlobalReport.MinPressure;
                GustFactor.GustFactor objGF = new GustFactor.GustFactor();
                float G = objGF.G;
                float windPressure = qh * G * Cn;
                // Only strictly negative pressures take the negative bound, so a pressure of
                // exactly 0 becomes +MinPressure when the floor applies.
                double resultNegative = windPressure < 0 ? minNegativeWindPressure : minPositiveWindPressure;
                // Example with qh 20, G 0.85 and MinPressure 10: Cn -0.5 gives -8.5, which lies
                // inside the band and becomes -10; Cn 1.2 gives 20.4, which lies outside and is
                // kept.
                double finalValue = (windPressure >= minNegativeWindPressure) && (windPressure <= minPositiveWindPressure) ? (resultNegative) : windPressure;
                // When the flag is not 1, the raw product is formatted, so -8.5 shows as "-8.50".
                value = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? (finalValue) : (windPressure)).ToString("N2");
                objGF = null;
                return value;
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Returns six values, positive then negative Cn for zones 1, 2 and 3, taken from the table
        /// chosen by each zone's area. It returns null if any step throws, for example on
        /// non-numeric text-box input.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            #region internal variable
            float cnP1 = 0.0f, cnP2 = 0.0f;
            int IndexP2 = 0, exactIndexP = 0, exactIndexCategory = 0, zoneIndex = 0;
            int IndexCategory1 = 0, IndexCategory2 = 0, IndexCategory3 = 0;
            float cn1 = 0.0f, cn2 = 0.0f, cn3 = 0.0f, cn4 = 0.0f, cn5 = 0.0f, cn7 = 0.0f, cn8 = 0.0f, cn10 = 0.0f, cn11 = 0.0f, cn12 = 0.0f;
            #endregion
            Fig619B_F_Report_Parameter objReport = new Fig619B_F_Report_Parameter();
            List<float> arrValue = new List<float>();

            try
            {
                #region Identify Fig619(A) zone index
                // With dimension a, an area up to a² picks band 0, up to 4a² picks band 1, and
                // anything larger picks band 2. For a = 5 and zone-1 area 60, 60 > 25 and 60 ≤
                // 100, so the table index is 1.
                if (objReport.fig619Zone1 <= Math.Pow(objReport.fig619Dimension, 2))
                    IndexCategory1 = 0;
                else if (objReport.fig619Zone1 > Math.Pow(objReport.fig619Dimension, 2) && objReport.fig619Zone1 <= (4.0f * Math.Pow(objReport.fig619Dimension, 2)))
                    IndexCategory1 = 1;
                else
                    IndexCategory1 = 2;

                // Zone 2 uses the same band limits, offset by 3, so it picks tables 3, 4 or 5.
                if (objReport.fig619Zone2 <= Math.Pow(objReport.fig619Dimension, 2))
                    IndexCategory2 = 3;
                else if (objReport.fig619Zone2 > Math.Pow(objReport.fig619Dimension, 2) && objReport.fig619Zone2 <= (4.0f * Math.Pow(objReport.fig619Dimension, 2)))
                    IndexCategory2 = 4;
                else
                    IndexCategory2 = 5;

                // Zone 3 uses the same band limits, offset by 6, so it picks tables 6, 7 or 8.
                if (objReport.fig619Zone3 <= Math.Pow(objReport.fig619Dimension, 2))
                    IndexCategory3 = 6;
                else if (objReport.fig619Zone3 > Math.Pow(objReport.fig619Dimension, 2) && objReport.fig619Zone3 <= (4.0f * Math.Pow(objReport.fig619Dimension, 2)))
                    IndexCategory3 = 7;
                else
                    IndexCategory3 = 8;
                #endregion

                // The loop order over this array fixes the output order: zone 1, then zone 2, then
                // zone 3.
                int[] obj = new int[] { IndexCategory1, IndexCategory2, IndexCategory3 };

                foreach (int Index in obj)
                {
                    // Every intermediate value is reset at the start of each pass, so no value
                    // from the previous zone carries into this one.
                    cnP1 = 0.0f;cnP2 = 0.0f;cn1 = 0.0f;cn2 = 0.0f;cn3 = 0.0f;cn4 = 0.0f;cn5 = 0.0f;cn7 = 0.0f;cn8 = 0.0f;
                    cn10 = 0.0f;cn11 = 0.0f;cn12 = 0.0f;
                    IndexP2 = 0;

                    zoneIndex = Index;

                    // The helpers take row and column positions plus two further arguments.
                    // Columns 1, 2 and 3 are passed for the angle, positive Cn and negative Cn
                    // columns.
                    exactIndexP = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[zoneIndex], 1, 1);
                    // The upper bracket row is one past the matched row, capped at 5 so that it
                    // cannot step past that position.
                    IndexP2 = exactIndexP == 5 ? 5 : exactIndexP + 1;
                    // This index is -1 when there is no exact match. Otherwise it replaces the
                    // upper bracket row for the upper Cn values below.
                    exactIndexCategory = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[zoneIndex], 1, 1);

                    // cn1 and cn2 are the bracketing angles. cn4 and cn7 are the positive and
                    // negative Cn at the lower row.
                    cn1 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], exactIndexP, 1, 1);
                    cn2 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], IndexP2, 1, 1);
                    cn4 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], exactIndexP, 2, 1);
                    cn7 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], exactIndexP, 3, 1);

                    // cn5 and cn8 are the positive and negative Cn at the upper row, or at the
                    // exactly matched row when there is one.
                    if (exactIndexCategory == -1)
                    {
                        cn5 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], IndexP2, 2, 1);
                        cn8 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], IndexP2, 3, 1);
                    }
                    else
                    {
                        cn5 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], exactIndexCategory, 2, 1);
                        cn8 = GlobalData._GlobalReport.GetIndexValue(arrCn[zoneIndex], exactIndexCategory, 3, 1);
                    }

                    // An angle of exactly 45 reads the last table row directly and skips
                    // interpolation.
                    if (RoofAngle == 45)
                    {
                        cnP1 = arrCn[zoneIndex][4, 1];
                        cnP2 = arrCn[zoneIndex][4, 2];
                    }
                    else
                    {
                        // Linear interpolation. If the brackets are the rows for 15 and 30 in
                        // table 0 and the angle is 20, the fraction is 5/15, so the positive Cn is
                        // 1.1 + (1.3 − 1.1)/3 ≈ 1.167 and the negative Cn is -1.1 + (-0.9 + 1.1)/3
                        // ≈ -1.033.
                        cnP1 = ((Math.Abs(RoofAngle - cn1)) / (Math.Abs(cn2 - cn1))) * ((cn5 - cn4)) + cn4;
                        cnP2 = ((Math.Abs(RoofAngle - cn1)) / (Math.Abs(cn2 - cn1))) * ((cn8 - cn7)) + cn7;
                    }

                    // Height and width are parsed from building text boxes on every pass. A
                    // non-numeric entry throws, which ends the method with null.
                    cn10 = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    cn11 = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);

                    // The Cn values are kept only when the height/width ratio lies within [0.25,
                    // 1.0]. Height 20 and width 40 give 0.5, so they are kept; height 10 and width
                    // 50 give 0.2, so both values become 0.
                    if (((cn10 / cn11) >= 0.25f) && ((cn10 / cn11) <= 1.0f))
                    {
                        cn12 = cnP1;
                        cn3 = cnP2;
                    }
                    else
                    {
                        cn12 = 0.0f;cn3 = 0.0f;
                    }

                    // Two values are added per zone, positive first, giving six values after three
                    // passes.
                    arrValue.Add(cn12);
                    arrValue.Add(cn3);
                }

                return arrValue;
            }
            catch 
            {
                // Callers index the result directly, so this null makes their own catch return
                // null.
                return null;
            }
        }
    }

    /// <summary>
    /// Read-only view of shared global inputs. Each getter reads and formats its value at the
    /// moment of access, so two reads can differ if the form changes between them.
    /// </summary>
    class Fig619B_F_Report_Parameter
    {
        #region Public class member
        public string MeanSeaLevel
        {
            // The "N" formats use the current culture, so group and decimal separators depend on
            // the machine's settings.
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

        public string MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2"); }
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
            // Returned as raw text. Callers parse it themselves, so whatever the user typed passes
            // through unchanged.
            get { return GlobalData.F619A_txtRoofAngle.Text; }
        }

        public string CategoryConstant
        {
            // Looks up the constant for the exposure category, passing the category as a string.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        public float fig619Zone1
        {
            // Each getter parses the text box with Convert.ToSingle on every access. A non-numeric
            // entry throws a FormatException to whichever caller reads the property.
            get { return Convert.ToSingle(GlobalData.F619A_txt1.Text); }
        }

        public float fig619Zone2
        {
            get { return Convert.ToSingle(GlobalData.F619A_txt2.Text); }
        }

        public float fig619Zone3
        {
            get { return Convert.ToSingle(GlobalData.F619A_txt3.Text); }
        }

        public float fig619Dimension
        {
            // GetCn squares this value with Math.Pow, so a negative dimension selects the same
            // bands as its absolute value.
            get { return Convert.ToSingle(GlobalData.F619A_txtDimension.Text); }
        }
        #endregion
    }

    /// <summary>
    /// One row of the clear-flow data set. Every column is a preformatted string, so the report
    /// shows the values exactly as they were formatted when the row was built.
    /// </summary>
    class Fig619B_F_ClearFlow
    {
        #region fields
        private string _zone=string.Empty;
        private string _kz=string.Empty;
        private string _k3=string.Empty;
        private string _kzt=string.Empty;
        private string _kd=string.Empty;
        private string _qh=string.Empty;
        private string _cn=string.Empty;
        private string _p=string.Empty;
        #endregion

        /// <summary>
        /// Stores the values as given, with no checks. A null K3 or p passes through to the report
        /// as it stands.
        /// </summary>
        public Fig619B_F_ClearFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        #region Public fields
        /// <summary>
        /// The report reads each column through these get-only properties, so a renamed property no
        /// longer matches its field in the .rdlc.
        /// </summary>
        public string Zone
        {
            get
            {
                return _zone;
            }
        }

        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        public string K3
        {
            get
            {
                return _k3;
            }
        }

        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        public string qh
        {
            get
            {
                return _qh;
            }
        }

        public string Cn
        {
            get
            {
                return _cn;
            }
        }

        public string p
        {
            get
            {
                return _p;
            }
        }
        #endregion
    }

    /// <summary>
    /// Explain about Fig619B_F_ObstructedFlow class
    /// Reason for creating these class is It is used to specify data source in Fig619B_F report
    /// </summary>
    class Fig619B_F_ObstructedFlow
    {
        #region fields
        /// <summary>
        /// Same column layout as Fig619B_F_ClearFlow, so both data sets can share one table layout
        /// in the report.
        /// </summary>
        private string _zone=string.Empty;
        private string _kz=string.Empty;
        private string _k3=string.Empty;
        private string _kzt=string.Empty;
        private string _kd=string.Empty;
        private string _qh=string.Empty;
        private string _cn=string.Empty;
        private string _p = string.Empty;
        #endregion

        /// <summary>
        /// Stores the values as given, with no checks, as the clear-flow row does.
        /// </summary>
        public Fig619B_F_ObstructedFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        #region Public fields
        /// <summary>
        /// Property names must match the fields of the ObstructedFlow data set in the subreport.
        /// </summary>
        public string Zone
        {
            get
            {
                return _zone;
            }
        }

        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        public string K3
        {
            get
            {
                return _k3;
            }
        }

        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        public string qh
        {
            get
            {
                return _qh;
            }
        }

        public string Cn
        {
            get
            {
                return _cn;
            }
        }

        public string p
        {
            get
            {
                return _p;
            }
        }
        #endregion
    }
}
