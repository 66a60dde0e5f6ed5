/*
 * Builds the data for a roof wind pressure report. GetReportData points the viewer at an embedded
 * RDLC definition and turns job details, GlobalData values and topography figures into named
 * string parameters. It also fills two six-row tables of net pressure coefficients, one for clear
 * wind flow and one for obstructed wind flow. The tables are kept in fields and reach the viewer
 * only when it renders the page subreport, through the SubreportProcessing handler. Each row pairs
 * a wind edge band and load case A or B with a coefficient Cn and the pressure GetP derives from
 * qh, the gust factor and Cn.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

using System.Windows.Forms;

namespace WindAnalysis.Report.Fig27_4_7
{
    /// <summary>
    /// GetReportData must run before the viewer renders, because the subreport handler only reads
    /// the list fields that GetReportData fills.
    /// </summary>
    class Fig27_4_7 : IReport
    {
        /// <summary>
        /// Rows for the clear flow table, written by GetReportData and read by
        /// LocalReport_SubreportProcessing. The field is null before GetReportData runs, and also
        /// when building the rows threw.
        /// </summary>
        List<Fig27_4_7_ClearFlow> objClearFlow;
        List<Fig27_4_7_ObstructedFlow> objObstructedFlow;
        /// <summary>
        /// Gust effect factor last set by GetP. It lives on between calls, so a selection with no
        /// matching case reuses the previous value, or 0 if none was ever set.
        /// </summary>
        float G_Factor;

        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The string must match the embedded resource name exactly, or the viewer cannot
                // load the report definition.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig27_4_7.Fig27_4_7.rdlc";

                #region Private variables

                Fig27_4_7_Report_Parameter objFig27_4_7 = new Fig27_4_7_Report_Parameter();

                WindAnalysis.Report.JobInformation.JobInformation objJobInfo = new Report.JobInformation.JobInformation();

                // Job header values. If any of them is null, ToString throws, and the catch at the
                // end of this method rethrows the exception.
                ReportParameter rptCompanyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter rptProject = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter rptSubject = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter rptLocation = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter rptFile = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter rptDate = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter rptEngg = new ReportParameter("eng", objJobInfo.Engg.ToString());

                ReportParameter rptConstant = new ReportParameter("constant", objFig27_4_7.Constant.ToString());
                // Units are appended as plain text, so the report shows a value such as "12.50
                // ft", spaces included.
                ReportParameter rptMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig27_4_7.MeanSeaLevel.ToString() + "   ft");
                ReportParameter rptAirDensity = new ReportParameter("airDensity", objFig27_4_7.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter rptCategory = new ReportParameter("category", objFig27_4_7.Category.ToString());
                ReportParameter rptExposureCategory = new ReportParameter("expCategory", objFig27_4_7.ExposureCategory.ToString());
                ReportParameter rptAlpha = new ReportParameter("alpha", objFig27_4_7.Alpha.ToString());
                ReportParameter rptZg = new ReportParameter("zg", objFig27_4_7.Zg.ToString() + "   ft");
                ReportParameter rptBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig27_4_7.BasicWindSpeed.ToString() + "   mph");
                ReportParameter rptMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig27_4_7.MeanRoofHeight.ToString() + "   ft");
                // The report binds by the string name, not the variable name. So "kz" receives Kh,
                // "kzth" receives Kzth and "kd" receives Kd.
                ReportParameter rptKz = new ReportParameter("kz", objFig27_4_7.Kh.ToString());
                ReportParameter rptKd = new ReportParameter("kzth", objFig27_4_7.Kzth.ToString());
                ReportParameter rptTopography = new ReportParameter("topography", objFig27_4_7.Topography.ToString());
                ReportParameter rptKzt = new ReportParameter("kd", objFig27_4_7.Kd.ToString());

                ReportParameter rptUnitLabel = new ReportParameter("unitLabel", objFig27_4_7.UnitLabel.ToString());

                // These are fixed labels for the layout. The equation text is shown exactly as
                // written.
                ReportParameter rptEqual = new ReportParameter("equalTo", "=");
                ReportParameter rptEquation = new ReportParameter("equation", "= qz.G.Cn");

                ReportParameter rptRoofAngle = new ReportParameter("roofAngle", objFig27_4_7.RoofAngle.ToString() + " deg.");
                ReportParameter rptCatConstant = new ReportParameter("catConstant", objFig27_4_7.CategoryConstant.ToString());

                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                // N2 rounds to two decimals and adds group separators under the current culture,
                // so 1234.5 becomes "1,234.50" under an English culture.
                ReportParameter rptlh = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                ReportParameter rpth = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");
                ReportParameter rpth_lh = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                ReportParameter rptk1 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                ReportParameter rptx = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");
                ReportParameter rptx_lh = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));
                ReportParameter rptk2value = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                ReportParameter rptk2label = new ReportParameter("k2Label", objTopography.K2Label.ToString());
                ReportParameter rptz_lh = new ReportParameter("z_lh", objTopography.Z_Lh1.ToString("N2"));
                ReportParameter rptk3_h = new ReportParameter("k3_h", objTopography.K3_H.ToString("N2"));


                // These are fixed strings the RDLC reads for the topography block's heading and
                // labels. They do not depend on any computed value.
                ReportParameter rptheading = new ReportParameter("heading", "K3");
                ReportParameter rptHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter rptzlhlabel = new ReportParameter("zlhLabel", "Z/Lh");    

                #endregion

                #region Set report parameter
                // Rows are built before the handler is attached, so the fields already hold data
                // when the viewer asks for the subreport.
                objClearFlow = GetFig27_4_7_ClearFlow();
                objObstructedFlow = GetFig27_4_7_ObstructedFlow();

                objTopography = null;
                objFig27_4_7 = null;

                objJobInfo = null; 

                // Every name in this array must be declared in the RDLC, or SetParameters throws.
                // Values are matched by name, so array order does not matter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { rptExposureCategory, rptAlpha, rptZg, rptBasicWindSpeed, rptCategory, rptMeanRoofHeight, rptAirDensity, rptConstant,
                    rptKz, rptKzt, rptMeanSeaLevel, rptKd, rptTopography, rptUnitLabel, rptlh, rpth, rpth_lh, rptk1, rptx, rptx_lh, rptk2value, rptk2label, rptz_lh, rptk3_h,
                    rptCompanyName, rptProject, rptSubject, rptLocation, rptFile, rptDate, rptEngg, rptEqual, rptRoofAngle, rptCatConstant,
                    rptheading, rptHideK2Label, rptzlhlabel, rptEquation});

                // The handler runs later, when the viewer renders a subreport, not during this
                // call.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                #endregion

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
                // Only this one subreport path receives data. Any other path falls through the
                // switch with no data source added. "ClearFlow" and "ObstructedFlow" must match
                // the dataset names in the subreport definition.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.V9Reports.Fig27_4_7.Fig27_4_7_Page1":
                        {
                            e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                            e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));

                            // The lists are kept after they are handed over, so a later render
                            // of this subreport gets the same data.
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds six rows from three parallel lists. Row i takes the wind edge band, the load case
        /// and Cn at index i, shared Kh, Kzth, Kd and qh strings, and a pressure from GetP.
        /// </summary>
        public List<Fig27_4_7_ClearFlow> GetFig27_4_7_ClearFlow()
        {
            List<string> colWindEdge;
            // The loop runs to colLoadCase.Count, so all three lists must keep the same length.
            // Here each list has six entries, giving two load cases for each of three bands.
            colWindEdge = new List<string> { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };

            List<string> colLoadCase;
            colLoadCase = new List<string> { "A", "B", "A", "B", "A", "B" };

            List<float> collColumn;
            // Clear flow coefficients in row order. For example, row 0 is band "<= h", case A, Cn
            // -0.8, shown as "-0.80".
            collColumn = new List<float> { -0.8F, 0.8F, -0.6F, 0.5F, -0.3F, 0.3F };

            //Variable to Store Model List
            List<Fig27_4_7_ClearFlow> objListWidth;
          
            try
            {
                //Loop to Store Model Properties in List
                objListWidth = new List<Fig27_4_7_ClearFlow>();

                //Report Parameter Variables
                Fig27_4_7_Report_Parameter objFig27_4_7 = new Fig27_4_7_Report_Parameter();

                string strK3 = GetK3();

                string strPValue = string.Empty;

                for (int i = 0; i < colLoadCase.Count; i++)
                {
                    // With Qh_Chapt27 = 20, a gust factor of 0.85 and Cn = -0.8, GetP computes
                    // -13.6 and shows it as "-13.60", unless the minimum pressure rule replaces
                    // it.
                    strPValue = GetP(GlobalData._GlobalReportAP.Qh_Chapt27, collColumn[i]);

                    objListWidth.Add(new Fig27_4_7_ClearFlow(colWindEdge[i], colLoadCase[i], objFig27_4_7.Kh, strK3, objFig27_4_7.Kzth,
                       objFig27_4_7.Kd, objFig27_4_7.qh,
                    collColumn[i].ToString("N2"), strPValue));
                }

                return objListWidth;
            }
            catch
            {
                // Any exception while building the rows returns null rather than a partial list.
                return null;
            }
        }

        /// <summary>
        /// Same row layout as the clear flow table, built with the obstructed flow coefficients.
        /// </summary>
        public List<Fig27_4_7_ObstructedFlow> GetFig27_4_7_ObstructedFlow()
        {
            List<string> colWindEdge;
            colWindEdge = new List<string> { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };

            List<string> colLoadCase;
            colLoadCase = new List<string> { "A", "B", "A", "B", "A", "B" };

            List<float> collColumn;
            // Obstructed flow coefficients in row order. Case A values are larger in magnitude
            // than in the clear flow table.
            collColumn = new List<float> { -1.2F, 0.5F, -0.9F, 0.5F, -0.6F, 0.3F };

            //Variable to Store Model List
            List<Fig27_4_7_ObstructedFlow> objListWidth;

            try
            {

                //Loop to Store Model Properties in List
                objListWidth = new List<Fig27_4_7_ObstructedFlow>();

                //Report Parameter Variables
                Fig27_4_7_Report_Parameter objFig27_4_7 = new Fig27_4_7_Report_Parameter();

                string strK3 = GetK3();

                string strPValue = string.Empty;

                for (int i = 0; i < colLoadCase.Count; i++)
                {
                    // With qh = 20 and G = 0.85, row 0 (Cn -1.2) gives -20.4, shown as "-20.40".
                    strPValue = GetP(GlobalData._GlobalReportAP.Qh_Chapt27, collColumn[i]);

                    objListWidth.Add(new Fig27_4_7_ObstructedFlow(colWindEdge[i], colLoadCase[i], objFig27_4_7.Kh, strK3, objFig27_4_7.Kzth,
                       objFig27_4_7.Kd, objFig27_4_7.qh,
                    collColumn[i].ToString("N2"), strPValue));
                }

                return objListWidth;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H from a new topography subreport object and formats it to two decimals. If
        /// reading it throws, the method returns null and every row carries a null K3.
        /// </summary>
        private string GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double K3_H = objTopography.K3_H;

                objTopography = null;

                return K3_H.ToString("N2");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns qh times the gust factor times Cn as an N2 string. When the minimum pressure
        /// option is on, results inside the range -MinPressure to +MinPressure are pushed out to
        /// that magnitude.
        /// </summary>
        private string GetP(float qh, float Cn)
        {
            string strValue = string.Empty;

            try
            {
                // The selected index picks the gust factor: 0 gives a fixed 0.85, 1 takes G from
                // GustFactor and 2 takes G from FlexibleGustFactor.
                int intGustEffectFactor = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);

                switch (intGustEffectFactor)
                {
                    case 0:
                        {
                            G_Factor = 0.85F;
                            break;
                        }
                    case 1:
                        {
                            Report.GustFactor.GustFactor objGust = new Report.GustFactor.GustFactor();
                            G_Factor = Convert.ToSingle(objGust.G);
                            break;
                        }
                    case 2:
                        {
                            Report.GustFactor.FlexibleGustFactor objFlexible = new Report.GustFactor.FlexibleGustFactor();
                            G_Factor = Convert.ToSingle(objFlexible.G);
                            break;
                        }
                    // Case 3, like any other index, leaves G_Factor unchanged from the previous
                    // call.
                    case 3:
                        {
                            break;
                        }
                }

                // For example, with MinPressure 16 the range is -16 to 16. A pressure of -5.1 lies
                // inside it and is negative, so it becomes -16. A pressure of -20.4 lies outside
                // it and stays as is.
                double minVal = -(GlobalData._GlobalReport.MinPressure);
                double maxVal = GlobalData._GlobalReport.MinPressure;

                float FinalPressure = qh * G_Factor * Cn;

                // A result of exactly 0 is not negative, so inside the range it becomes
                // +MinPressure.
                double pressureWithinRange = FinalPressure < 0 ? minVal : maxVal;

                double midValue = FinalPressure >= minVal && FinalPressure <= maxVal ? pressureWithinRange : FinalPressure;

                // The replacement applies only when UseMinWindPressure equals 1. Any other value
                // keeps the raw product.
                double finalPressureValue = GlobalData._GlobalReport.UseMinWindPressure == 1 ? midValue : FinalPressure;

                strValue = finalPressureValue.ToString("N2");

                return strValue;
            }
            catch
            {
                // strValue is assigned only after every step succeeds, so any exception here
                // returns an empty string.
                return strValue;
            }
        }
    }

    /// <summary>
    /// Read-only view over GlobalData. Every getter formats the current global value at the moment
    /// it is accessed, so two accesses can differ if the globals change in between.
    /// </summary>
    class Fig27_4_7_Report_Parameter
    {
        #region Class Properties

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
                // Air density is shown to four decimals.
                return GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }

        public string Constant
        {
            get
            {
                // The constant is shown to five decimals.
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
                // Evaluates GetKzt at the mean roof height and formats the result to two decimals.
                return GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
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
                return GlobalData._GlobalReportAP.Qh_Chapt27.ToString("N2");
            }
        }

        public string UnitLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string RoofAngle
        {
            get
            {
                // Returns the text box contents as typed, with no formatting or number check.
                return GlobalData.Free_Roofs_txtRoofAngle.Text;
            }
        }

        public string CategoryConstant
        {
            get
            {
                // Looks up the constant for the current exposure category, passed as its string
                // form.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public string Width
        {
            get
            {
                // Returns raw text box contents, like Depth below.
                return GlobalData.AP_BS_txtWidth.Text;
            }
        }

        public string Depth
        {
            get
            {
                return GlobalData.AP_BS_txtDepth.Text;
            }
        }

        #endregion
    }

    /// <summary>
    /// One read-only row of the clear flow table. All values are preformatted strings, and the
    /// report binds fields to these property names, so renaming a property breaks the matching RDLC
    /// field.
    /// </summary>
    class Fig27_4_7_ClearFlow
    {
        #region "Variable Declaration"

        private string _windEdge = string.Empty;
        private string _loadcase = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        #endregion

        // Constructor - Set Total Number of Values
        public Fig27_4_7_ClearFlow(string WindEdge, string LoadCase, string Kz, string K3, string Kzt, string Kd
            , string qh, string Cn, string p)
        {
            // Arguments are stored in parameter order. The builder passes Kh as Kz and Kzth as
            // Kzt, so the argument order there must stay in step with this signature.
            _windEdge = WindEdge;
            _loadcase = LoadCase;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        #region Properties

        /// <summary>
        /// Properties have getters only, so a row cannot change after the table is built.
        /// </summary>
        public string WindEdge
        {
            get { return _windEdge; }
        }
        public string LoadCase
        {
            get { return _loadcase; }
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

        #endregion
    }

    /// <summary>
    /// Row of the obstructed flow table, with the same fields and property names as the clear flow
    /// row so both datasets share one layout.
    /// </summary>
    class Fig27_4_7_ObstructedFlow
    {
        #region "Variable Declaration"

        private string _windEdge = string.Empty;
        private string _loadcase = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;
        #endregion

        // Constructor - Set Total Number of Values
        public Fig27_4_7_ObstructedFlow(string WindEdge, string LoadCase, string Kz, string K3, string Kzt, string Kd
            , string qh, string Cn, string p)
        {
            // Stores arguments in parameter order, matching the call in
            // GetFig27_4_7_ObstructedFlow.
            _windEdge = WindEdge;
            _loadcase = LoadCase;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        #region Properties

        public string WindEdge
        {
            get { return _windEdge; }
        }
        public string LoadCase
        {
            get { return _loadcase; }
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

        #endregion
    }
}
