/*
 * Fills a local RDLC report with wind-load figures. Single values come from report-parameter,
 * gust-factor, topography and job-information objects, and two row tables of design pressure and
 * design force are built from the height grid held in GlobalData. GetReportData computes the areas
 * first, then builds the pressure table, then the force table, and only after that reads baseShear
 * and baseMoment, which the force builder writes as a side effect. Each table row goes through the
 * shared helpers GetKz, GetKzt, Getqz, Getcf and GetP, which read their inputs from GlobalData on
 * every call. The tables stay in fields and are handed to the Page4 subreport when the viewer
 * raises SubreportProcessing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Fig621_B
{
    /// <summary>
    /// Keeps the computed tables and totals in fields between GetReportData and the later
    /// SubreportProcessing callback, which reads them by field rather than through arguments.
    /// </summary>
    public class Fig621_B : IReport
    {
        #region Declarations
        /// <summary>
        /// Set in GetReportData before either table is built. The force table reads it by row
        /// position and the totalArea parameter sums it.
        /// </summary>
        private float[] Area;
        /// <summary>
        /// Formatted text, not a number. It holds "0" until the force builder copies in the Shear
        /// string of the last row it visits.
        /// </summary>
        private string baseShear = "0";
        /// <summary>
        /// Formatted text like baseShear. The force builder copies in the Moment string of the same
        /// final row.
        /// </summary>
        private string baseMoment = "0";

        /// <summary>
        /// Rows for the "Pressure" dataset of the Page4 subreport. GetReportData replaces the whole
        /// list, and it becomes null when its builder fails.
        /// </summary>
        private List<Fig621_B_DesignWindPressure_SubreportFields> objFig621_B_DesignWindPressure_SubreportFields = new List<Fig621_B_DesignWindPressure_SubreportFields>();
        /// <summary>
        /// Rows for the "Force" dataset. Their Shear and Moment strings are filled in a second
        /// pass, after every row exists.
        /// </summary>
        private List<Fig621_B_DesignWindForces_SubreportFields> objFig621_B_DesignWindForces_SubreportFields = new List<Fig621_B_DesignWindForces_SubreportFields>();
        /// <summary>
        /// Each table builder replaces this with a fresh instance at its start, so no calculation
        /// state carries from one builder to the next.
        /// </summary>
        private WindCalculation objWindCalculation = new WindCalculation();
        #endregion

        #region Main Report

        /// <summary>
        /// Order matters here. Area must be filled before the force table indexes it, and both
        /// tables must be built before the baseShear and baseMoment parameters are created, because
        /// the force builder sets those fields. Every parameter value is a string, so numbers are
        /// formatted here and their units are appended.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            AreaCalculation obj_AreaCalculation = new AreaCalculation();
            Area = obj_AreaCalculation.CalculateAreas();

            // Neither builder lets an exception out. Each returns null instead, and that null is
            // what the subreport handler later passes on as its data source.
            objFig621_B_DesignWindPressure_SubreportFields = GetFig621_B_DesignWindPressure_SubreportFields();
            objFig621_B_DesignWindForces_SubreportFields = GetFig621_B_DesignWindForces_SubreportFields();


            // Names the RDLC definition embedded in the assembly. The parameter and dataset names
            // used below must match the ones declared in it.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig621_B.Fig621_B.rdlc";
            // Supplies the pre-formatted values for the first report section. Kd is the only one
            // of them formatted here, with N2.
            Fig621_B_Report_Parameters objReportParameter = new Fig621_B_Report_Parameters();

            // MWFRS Wind Loads - Enclosed and Partially Enclosed Rigid Buildings and Other Structures - Part 1 & 2
            Microsoft.Reporting.WinForms.ReportParameter reportPara_expCategory = new Microsoft.Reporting.WinForms.ReportParameter("expCategory", objReportParameter.ExposureCategory);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_exposureCategoryConstant = new Microsoft.Reporting.WinForms.ReportParameter("exposureCategoryConstant", objReportParameter.ExposureCategoryConstant);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_alpha = new Microsoft.Reporting.WinForms.ReportParameter("alpha", objReportParameter.Alpha);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_zg = new Microsoft.Reporting.WinForms.ReportParameter("zg", objReportParameter.Zg);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_basicWindSpeed = new Microsoft.Reporting.WinForms.ReportParameter("basicWindSpeed", objReportParameter.BasicWindSpeed);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_category = new Microsoft.Reporting.WinForms.ReportParameter("category", objReportParameter.Category);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_impFactor = new Microsoft.Reporting.WinForms.ReportParameter("impFactor", objReportParameter.ImportanceFactor);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_meanRoofHeight = new Microsoft.Reporting.WinForms.ReportParameter("meanRoofHeight", objReportParameter.MeanRoofHeight);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_airDensity = new Microsoft.Reporting.WinForms.ReportParameter("airDensity", objReportParameter.AirDensity);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_constant = new Microsoft.Reporting.WinForms.ReportParameter("constant", objReportParameter.Constant);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_kh = new Microsoft.Reporting.WinForms.ReportParameter("kh", objReportParameter.Kh);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_kd = new Microsoft.Reporting.WinForms.ReportParameter("kd", objReportParameter.Kd.ToString("N2"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_qh = new Microsoft.Reporting.WinForms.ReportParameter("qh", objReportParameter.qh);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_meanSeaLevel = new Microsoft.Reporting.WinForms.ReportParameter("meanSeaLevel", objReportParameter.MeanSeaLevel);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_kzth = new Microsoft.Reporting.WinForms.ReportParameter("kzth", objReportParameter.Kzth);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_topography = new Microsoft.Reporting.WinForms.ReportParameter("topography", objReportParameter.Topography);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_unitLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitLabel", objReportParameter.UnitLabel);

            //gust factor effect
            DetailGustFactor obj_DetailGustFactor = new DetailGustFactor();
            obj_DetailGustFactor.ZValueToUse = 1;

            // Gf is passed as supplied. The other gust-factor values are numbers formatted here:
            // N3 for factors, and N2 or N1 with a unit suffix for lengths and speeds.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Gf = new Microsoft.Reporting.WinForms.ReportParameter("Gf", obj_DetailGustFactor.Gf);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Width = new Microsoft.Reporting.WinForms.ReportParameter("Width", obj_DetailGustFactor.Width.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Depth = new Microsoft.Reporting.WinForms.ReportParameter("Depth", obj_DetailGustFactor.Depth.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_NaturalFrequency = new Microsoft.Reporting.WinForms.ReportParameter("NaturalFrequency", obj_DetailGustFactor.NaturalFrequency);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_DampingRatio = new Microsoft.Reporting.WinForms.ReportParameter("DampingRatio", obj_DetailGustFactor.DampingRatio);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_NaturalFrequency_Page3 = new Microsoft.Reporting.WinForms.ReportParameter("NaturalFrequency_Page3", obj_DetailGustFactor.NaturalFrequency_Page3);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_DampingRatio_Page3 = new Microsoft.Reporting.WinForms.ReportParameter("DampingRatio_Page3", obj_DetailGustFactor.DampingRatio_Page3);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_zmin = new Microsoft.Reporting.WinForms.ReportParameter("zmin", obj_DetailGustFactor.Zmin.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_e = new Microsoft.Reporting.WinForms.ReportParameter("e", obj_DetailGustFactor.E.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_l = new Microsoft.Reporting.WinForms.ReportParameter("l", obj_DetailGustFactor.l.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_c = new Microsoft.Reporting.WinForms.ReportParameter("c", obj_DetailGustFactor.C.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_bNeg = new Microsoft.Reporting.WinForms.ReportParameter("bNeg", obj_DetailGustFactor.BNegative.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_alphaNeg = new Microsoft.Reporting.WinForms.ReportParameter("alphaNeg", obj_DetailGustFactor.AlphaNegative.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_bCarrot = new Microsoft.Reporting.WinForms.ReportParameter("bCarrot", obj_DetailGustFactor.BCarrot.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_alphaCarrot = new Microsoft.Reporting.WinForms.ReportParameter("alphaCarrot", obj_DetailGustFactor.AlphaCarrot.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_z = new Microsoft.Reporting.WinForms.ReportParameter("z", obj_DetailGustFactor.Z.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Lz1 = new Microsoft.Reporting.WinForms.ReportParameter("lz1", obj_DetailGustFactor.Lz1.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Lz2 = new Microsoft.Reporting.WinForms.ReportParameter("lz2", obj_DetailGustFactor.Lz2.ToString("N1") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Q = new Microsoft.Reporting.WinForms.ReportParameter("q", obj_DetailGustFactor.Q.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Vz = new Microsoft.Reporting.WinForms.ReportParameter("vz", obj_DetailGustFactor.Vz.ToString("N2") + " ft/s");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_N1 = new Microsoft.Reporting.WinForms.ReportParameter("n1", obj_DetailGustFactor.N1.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Rn = new Microsoft.Reporting.WinForms.ReportParameter("rn", obj_DetailGustFactor.Rn.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Nh = new Microsoft.Reporting.WinForms.ReportParameter("nh", obj_DetailGustFactor.Nh.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Nb = new Microsoft.Reporting.WinForms.ReportParameter("nb", obj_DetailGustFactor.Nb.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Nl = new Microsoft.Reporting.WinForms.ReportParameter("nl", obj_DetailGustFactor.Nl.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Rh = new Microsoft.Reporting.WinForms.ReportParameter("rh", obj_DetailGustFactor.Rh.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Rb = new Microsoft.Reporting.WinForms.ReportParameter("rb", obj_DetailGustFactor.Rb.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_RL = new Microsoft.Reporting.WinForms.ReportParameter("rL", obj_DetailGustFactor.RL.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_R = new Microsoft.Reporting.WinForms.ReportParameter("r", obj_DetailGustFactor.R.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_GPeakFactor = new Microsoft.Reporting.WinForms.ReportParameter("GPeakFactor", obj_DetailGustFactor.GPeakFactor.ToString("N3"));
            // gq and gv use the default ToString, so they show the float's own precision rather
            // than three decimals.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Gq = new Microsoft.Reporting.WinForms.ReportParameter("gq", obj_DetailGustFactor.Gq.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Gv = new Microsoft.Reporting.WinForms.ReportParameter("gv", obj_DetailGustFactor.Gv.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Gr = new Microsoft.Reporting.WinForms.ReportParameter("gr", obj_DetailGustFactor.Gr.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_G = new Microsoft.Reporting.WinForms.ReportParameter("g", obj_DetailGustFactor.G.ToString("N3"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_GustFactorEq = new Microsoft.Reporting.WinForms.ReportParameter("GustFactorEq", obj_DetailGustFactor.GustFactorEq);

            //Topography effect
            AP_Topogarphy_SubReport obj_Topogarphy = new AP_Topogarphy_SubReport();

            // Topography lengths get a " ft" suffix. Ratios and the K1 and K2 factors are shown to
            // two decimals.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Lh = new Microsoft.Reporting.WinForms.ReportParameter("Lh", obj_Topogarphy.Lh.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_H = new Microsoft.Reporting.WinForms.ReportParameter("H", obj_Topogarphy.H.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Hlh = new Microsoft.Reporting.WinForms.ReportParameter("Hlh", obj_Topogarphy.H_Lh.ToString("N2"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_K1 = new Microsoft.Reporting.WinForms.ReportParameter("K1", obj_Topogarphy.K1.ToString("N2"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_X = new Microsoft.Reporting.WinForms.ReportParameter("X", obj_Topogarphy.X.ToString("N2") + " ft");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Xlh = new Microsoft.Reporting.WinForms.ReportParameter("Xlh", obj_Topogarphy.X_Lh.ToString("N2"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_K2 = new Microsoft.Reporting.WinForms.ReportParameter("K2", obj_Topogarphy.K2Value.ToString("N2"));
            Microsoft.Reporting.WinForms.ReportParameter reportPara_Zlh = new Microsoft.Reporting.WinForms.ReportParameter("Zlh", obj_Topogarphy.Z_Lh1.ToString("N2"));
            // K3h is fixed text. The per-height K3 values appear in the pressure table, where
            // GetK3 is called once for each row.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_K3h = new Microsoft.Reporting.WinForms.ReportParameter("K3h", "Varies with height z");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_K2Label = new Microsoft.Reporting.WinForms.ReportParameter("K2Label", obj_Topogarphy.K2Label);
            // The heading and the two hide flags are constant strings that the report layout
            // reads.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_heading = new Microsoft.Reporting.WinForms.ReportParameter("heading", "K3");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_hideK2Label = new Microsoft.Reporting.WinForms.ReportParameter("hideK2Label", "Yes");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_hideZLh = new Microsoft.Reporting.WinForms.ReportParameter("hideZLh", "Yes");

            // Job Information

            WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
            // If any of these job properties is null, its ToString call throws
            // NullReferenceException, and GetReportData does not catch it.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_companyName = new Microsoft.Reporting.WinForms.ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_project = new Microsoft.Reporting.WinForms.ReportParameter("project", objJobInformation.Project.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_subject = new Microsoft.Reporting.WinForms.ReportParameter("subject", objJobInformation.Subject.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_location = new Microsoft.Reporting.WinForms.ReportParameter("location", objJobInformation.Location.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_file = new Microsoft.Reporting.WinForms.ReportParameter("file", objJobInformation.File.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_date = new Microsoft.Reporting.WinForms.ReportParameter("date", objJobInformation.Date.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_eng = new Microsoft.Reporting.WinForms.ReportParameter("eng", objJobInformation.Engg.ToString());
            Microsoft.Reporting.WinForms.ReportParameter reportPara_equalTo = new Microsoft.Reporting.WinForms.ReportParameter("equalTo", "=");
            // Literal text for the layout. The value it shows for each row comes from GetP.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_equation = new Microsoft.Reporting.WinForms.ReportParameter("equation", "= qz.Gf.Cf");
            Microsoft.Reporting.WinForms.ReportParameter reportPara_CrossSection = new Microsoft.Reporting.WinForms.ReportParameter("CrossSection", objReportParameter.CrossSection);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_UnitForceLabel = new Microsoft.Reporting.WinForms.ReportParameter("ForceUnitLabel", objReportParameter.ForceLabel);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_UnitMomentLabel = new Microsoft.Reporting.WinForms.ReportParameter("MomentUnitLabel", objReportParameter.MomentLabel);

            //Force 

            Microsoft.Reporting.WinForms.ReportParameter reportPara_TotalArea = new Microsoft.Reporting.WinForms.ReportParameter("totalArea", Area.Sum().ToString("N0") + " (sq. ft.)");
            // baseShear and baseMoment show "N/A" if the force table could not be built.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_BaseShear = new Microsoft.Reporting.WinForms.ReportParameter("baseShear", baseShear + " " + objReportParameter.ForceLabel);
            // Read only now, after the force builder has run, so both values carry its final row.
            // The unit label follows a space.
            Microsoft.Reporting.WinForms.ReportParameter reportPara_BaseMoment = new Microsoft.Reporting.WinForms.ReportParameter("baseMoment", baseMoment + " " + objReportParameter.MomentLabel);
            Microsoft.Reporting.WinForms.ReportParameter reportPara_multFactorLabel = new Microsoft.Reporting.WinForms.ReportParameter("multFactorLabel", objReportParameter.MultFactorLabel);




            // All parameters are applied in one call. Each name must match a parameter declared in
            // the embedded report definition.
            reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]{
                //MWFRS Wind Loads - Enclosed and Partially Enclosed Rigid Buildings and Other Structures - Part 1 & 2
                reportPara_expCategory, 
                reportPara_exposureCategoryConstant,
                reportPara_alpha,
                reportPara_zg,
                reportPara_basicWindSpeed,
                reportPara_category,
                reportPara_impFactor,
                reportPara_meanRoofHeight,
                reportPara_airDensity,
                reportPara_constant,
                reportPara_kh,
                reportPara_kd,
                reportPara_qh,
                reportPara_meanSeaLevel,
                reportPara_kzth,
                reportPara_topography,
                reportPara_unitLabel,

                reportPara_Gf,
                reportPara_Width,
                reportPara_Depth,
                reportPara_NaturalFrequency,
                reportPara_DampingRatio,
                reportPara_NaturalFrequency_Page3,
                reportPara_DampingRatio_Page3,
                reportPara_zmin,
                reportPara_e,
                reportPara_l,
                reportPara_c,
                reportPara_bNeg,
                reportPara_alphaNeg,
                reportPara_bCarrot,
                reportPara_alphaCarrot,
                reportPara_z,
                reportPara_Lz1,
                reportPara_Lz2,
                reportPara_Q,
                reportPara_Vz,
                reportPara_N1,
                reportPara_Rn,
                reportPara_Nh,
                reportPara_Nb,
                reportPara_Nl,
                reportPara_Rh,
                reportPara_Rb,
                reportPara_RL,
                reportPara_R,
                reportPara_GPeakFactor,
                reportPara_Gq,
                reportPara_Gv,
                reportPara_Gr,
                reportPara_G,
                reportPara_GustFactorEq,


                reportPara_Lh,
                reportPara_H,
                reportPara_Hlh,
                reportPara_K1,
                reportPara_X,
                reportPara_Xlh,
                reportPara_K2,
                reportPara_Zlh,
                reportPara_K3h,

                reportPara_K2Label,
                reportPara_heading,
                reportPara_hideK2Label,
                reportPara_hideZLh,

                //Job information
                reportPara_equalTo,
                reportPara_companyName,
                reportPara_project,
                reportPara_subject,
                reportPara_location,
                reportPara_file,
                reportPara_date,
                reportPara_eng,
                reportPara_CrossSection,
                reportPara_UnitForceLabel,
                reportPara_UnitMomentLabel,
                reportPara_TotalArea,
                reportPara_BaseShear,
                reportPara_BaseMoment,
                reportPara_multFactorLabel,
                reportPara_equation
            });

            // Add subreport processing arguments event
            reportViewer.LocalReport.SubreportProcessing +=
                           new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// Runs when the viewer renders a subreport. Only a path containing Fig621_B_Page4 gets
        /// data, and it receives whatever list objects the fields hold at that moment, including
        /// null if a builder failed.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // add the datasource based on the name of the Subreport
            if (e.ReportPath.Contains("Fig621_B_Page4"))
            {
                // The dataset names "Pressure" and "Force" must equal the dataset names declared
                // in the Page4 subreport definition.
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Pressure", objFig621_B_DesignWindPressure_SubreportFields));
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Force", objFig621_B_DesignWindForces_SubreportFields));
            }
        }

        #endregion

        //Design wind pressure sub-report table
        private List<Fig621_B_DesignWindPressure_SubreportFields> GetFig621_B_DesignWindPressure_SubreportFields()
        {
            // Any exception inside, such as a non-numeric grid cell or an ItemsSource that is not
            // a DataView, makes the whole table null rather than a partial list.
            try
            {
                // Its GetK3 supplies the K3 column for each row.
                AP_Topogarphy_SubReport objTopogarphy = new AP_Topogarphy_SubReport();
                // Source of the Kd value repeated on every row.
                Fig621_B_Report_Parameters objReportParameter = new Fig621_B_Report_Parameters();

                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;

                int iOptHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int iOptOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserHeight = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                //get the heights in sorted order
                objWindCalculation = new WindCalculation();
                // Fills the fresh WindCalculation from the mean roof height, the chosen height
                // option and the user-entered height text. The rows below are read from the grid,
                // not from this object.
                objWindCalculation.HeightIntervalArray(MeanRoofHeight, iOptHeight, strUserHeight);    
             
                List<Fig621_B_DesignWindPressure_SubreportFields> obj_Fig621_B_DesignWindPressure_SubreportFields = new List<Fig621_B_DesignWindPressure_SubreportFields>();
                // Loop outputs reused for every row. Each one is overwritten before it is
                // formatted.
                float Kz = 0f;
                float K3 = 0f;
                float Kzt = 0f;
                float Kd = 0f;
                float qz = 0f;
                float GCpi = 0f;
                float Cf = 0f;
                float p = 0f;

                //Pressure
                DataView dvPressure = (DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;
                
                //Rows
                for (int i = 0; i < dvPressure.Table.Rows.Count; i++)
                {
                    // Rows come from the DataView's underlying Table, so any sort or filter on the
                    // view does not change their order. Column 0 gives from, column 1 gives to,
                    // and column 2 gives the diameter.
                    float from = Convert.ToSingle(dvPressure.Table.Rows[i][0]);
                    float to = Convert.ToSingle(dvPressure.Table.Rows[i][1]);
                    // An empty diameter cell becomes 1, so Getcf divides by 1. A DBNull cell also
                    // converts to an empty string and so also becomes 1.
                    float Dia = Convert.ToSingle(Convert.ToString(dvPressure.Table.Rows[i][2]) == string.Empty ? 1 : dvPressure.Table.Rows[i][2]);

                    // Every coefficient is evaluated at the row's to value, so a 10 to 20 row uses
                    // height 20 throughout.
                    Kz = GetKz(to);
                    K3 = objTopogarphy.GetK3(to);
                    Kzt = GetKzt(to);
                    Kd = objReportParameter.Kd;
                    // Getqz computes Kz and Kzt again internally for the same height. The Kz and
                    // Kzt shown come from separate calls with identical inputs.
                    qz = Getqz(to);
                    // The GCpi column carries the row's diameter value unchanged.
                    GCpi = Dia;
                    Cf = Getcf(Dia);

                    // GetP derives its own qz and Cf again, then applies the gust factor and the
                    // minimum-pressure floor, so p can differ from qz times Cf shown in the same
                    // row.
                    p = GetP(to, Dia);     
                    
                    // The first column joins both bounds, so 10 and 20 become "10.00  -  20.00".
                    // All other columns are two-decimal strings.
                    obj_Fig621_B_DesignWindPressure_SubreportFields.Add(new Fig621_B_DesignWindPressure_SubreportFields(
                        from.ToString("N2") + "  -  " + to.ToString("N2") ,
                        Kz.ToString("N2"),
                        K3.ToString("N2"),
                        Kzt.ToString("N2"),
                        Kd.ToString("N2"),
                        qz.ToString("N2"),
                        GCpi.ToString("N2"),
                        Cf.ToString("N2"),
                        p.ToString("N2")
                    ));
                }
                return obj_Fig621_B_DesignWindPressure_SubreportFields;
            }
            catch
            {
                // Discards any rows already added. GetReportData and the subreport receive null.
                return null;
            }
        }

        //Design wind force table
        private List<Fig621_B_DesignWindForces_SubreportFields> GetFig621_B_DesignWindForces_SubreportFields()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int iOptHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                // iOptOrder decides both how areas pair with rows and the direction in which shear
                // and moment accumulate.
                int iOptOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserHeight = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();

                //Pressure
                DataView dvPressure = (DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;

                List<Fig621_B_DesignWindForces_SubreportFields> obj_Fig621_B_DesignWindForces_SubreportFields = new List<Fig621_B_DesignWindForces_SubreportFields>();

                int i;
                float Dia = 0f, from = 0f, to = 0f, p = 0f, ForceValue = 0f;
                float Area1 = 0f;
                int iArea = 0;

                // Starting index into Area. With 3 grid rows and iOptOrder 0, rows 0, 1 and 2 take
                // Area[2], Area[1] and Area[0].
                if (iOptOrder == 0)
                {
                    iArea = dvPressure.Table.Rows.Count - 1;
                }
                else
                {
                    iArea = 0;
                }

                //Rows
                for (i = 0; i < dvPressure.Table.Rows.Count; i++)
                {
                    // Uses the same column positions and the same empty-diameter default of 1 as
                    // the pressure table, so both tables get the same p for a row.
                    Dia = Convert.ToSingle(Convert.ToString(dvPressure.Table.Rows[i][2]) == string.Empty ? 1 : dvPressure.Table.Rows[i][2]);
                    from = Convert.ToSingle(dvPressure.Table.Rows[i][0]);
                    to = Convert.ToSingle(dvPressure.Table.Rows[i][1]);
                    
                    
                    // p already includes the pressure unit factor from Getqz.
                    // GetDesignWindForcesForceValue divides that factor back out.
                    p = GetP(to, Dia);
                    // Areas are paired with rows in reverse order when iOptOrder is 0, and in the
                    // same order otherwise. Area must hold at least as many entries as the grid
                    // has rows. Otherwise the index throws, the catch below turns the whole force
                    // table into null, and baseShear and baseMoment show "N/A".
                    ForceValue = GetDesignWindForcesForceValue(Area[iArea], p);

                    // Each row stores from, to and ForceValue as raw numbers next to their text,
                    // because the second pass needs them for the shear and moment arithmetic.
                    obj_Fig621_B_DesignWindForces_SubreportFields.Add(new Fig621_B_DesignWindForces_SubreportFields(
                        from, to,
                        from.ToString("N2") + "  -  " + to.ToString("N2"),
                        Area[iArea].ToString("N2"),
                        p.ToString("N2"),
                        ForceValue.ToString("N0"),
                        ForceValue));
                    // Moves iArea one step in the direction chosen above, so each row takes the
                    // next area.
                    if (iOptOrder == 0)
                    {
                        iArea--;
                    }
                    else
                    {
                        iArea++;
                    }
                }
                // Second pass. Shear is the running sum of ForceValue, and Moment is the running
                // sum of each force times its row midpoint (H1 + H2) / 2.
                float Shear = 0f;
                float Moment = 0f;
                // The walk direction mirrors the area pairing. iOptOrder 0 goes from row 0 to the
                // last row, otherwise from the last row down to row 0. The row visited last gives
                // the base totals.
                if (iOptOrder == 0)
                {
                    for (i = 0; i < dvPressure.Table.Rows.Count; i++)
                    {
                        Shear = Shear + obj_Fig621_B_DesignWindForces_SubreportFields[i].ForceValue;
                        obj_Fig621_B_DesignWindForces_SubreportFields[i].Shear = Shear.ToString("N0");

                        // ForceValue already includes UnitForceValue. The next line divides that
                        // out and applies UnitMomentValue only to the displayed string, while the
                        // running sums stay in force units.
                        Moment = obj_Fig621_B_DesignWindForces_SubreportFields[i].ForceValue * (obj_Fig621_B_DesignWindForces_SubreportFields[i].H1 + obj_Fig621_B_DesignWindForces_SubreportFields[i].H2) / 2 + Moment;
                        // The shown moment is the running midpoint sum minus Shear times this
                        // row's H1, which is the moment of all rows so far about H1. With unit
                        // factors of 1: a row with H1 20, H2 30 and force 100 gives 2500 − 100×20
                        // = 500. A next row with H1 10, H2 20 and force 50 gives Shear 150, Moment
                        // 3250, shown 3250 − 1500 = 1750.
                        obj_Fig621_B_DesignWindForces_SubreportFields[i].Moment = ((Moment - Shear * obj_Fig621_B_DesignWindForces_SubreportFields[i].H1) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                        // In this branch the last row visited is the highest index, so it supplies
                        // the base totals.
                        if (i == dvPressure.Table.Rows.Count - 1)
                        {
                            baseShear = obj_Fig621_B_DesignWindForces_SubreportFields[i].Shear;
                            baseMoment = obj_Fig621_B_DesignWindForces_SubreportFields[i].Moment;
                        }

                    }

                }
                else
                {
                    // Reverse walk using the same arithmetic, starting from the last row, so row 0
                    // holds the base totals here.
                    for (i = dvPressure.Table.Rows.Count - 1; i >= 0; i--)
                    {
                        Shear = Shear + obj_Fig621_B_DesignWindForces_SubreportFields[i].ForceValue;
                        obj_Fig621_B_DesignWindForces_SubreportFields[i].Shear = Shear.ToString("N0");

                        Moment = obj_Fig621_B_DesignWindForces_SubreportFields[i].ForceValue * (obj_Fig621_B_DesignWindForces_SubreportFields[i].H1 + obj_Fig621_B_DesignWindForces_SubreportFields[i].H2) / 2 + Moment;
                        // Same moment-about-H1 formula as the forward branch.
                        obj_Fig621_B_DesignWindForces_SubreportFields[i].Moment = ((Moment - Shear * obj_Fig621_B_DesignWindForces_SubreportFields[i].H1) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                        if (i == 0)
                        {
                            baseShear = obj_Fig621_B_DesignWindForces_SubreportFields[i].Shear;
                            baseMoment = obj_Fig621_B_DesignWindForces_SubreportFields[i].Moment;
                        }

                    }

                }
                return obj_Fig621_B_DesignWindForces_SubreportFields;
            }
            catch
            {
                baseShear = "N/A";
                baseMoment = "N/A";
                return null;
            }
        }

        #region Common

        /// <summary>
        /// Returns 2.01 × (z / Zg)^(2 / alpha), with z raised to at least 15 before the division.
        /// Example: for C15 10, Zg 900 and alpha 9.5, z becomes 15 and the result is about 0.85.
        /// </summary>
        private float GetKz(float C15)
        {
            // If reading the globals throws, the catch returns this initial 0.
            double Ccompute = 0;
            try
            {
                float Zg = GlobalData._GlobalReportAP.Zg;
                float alpha = GlobalData._GlobalReportAP.Alpha;

                // 2 / alpha is float division because alpha is a float.
                Ccompute = 2.01 * Math.Pow((double)((C15 < 15 ? 15 : C15) / Zg), (2 / alpha));
                return Convert.ToSingle(Ccompute);
            }
            catch
            {
                return Convert.ToSingle(Ccompute);
            }

        }

        /// <summary>
        /// Returns 1 when any exception flag holds, otherwise (1 + Ki × K2 × er)², with Ki, K2 and
        /// er built step by step from the hill type, the exposure index, the topography text boxes
        /// and Height. Nothing is caught here, so a non-numeric text box throws to the caller: the
        /// pressure table then becomes null, and Getqz returns NaN.
        /// </summary>
        private float GetKzt(float Height)
        {
            // Table keyed by hill type in its first column. The three GetVLookupValue calls below
            // pass column arguments 2, 3 and 4 for Ki, the K2 divisor and the decay factor.
            float[,] K1vaues = {
                                  {0.0f,1.447f,1.50f,3.0f},
                                  {1.0f,0.852f,4.0f,2.5f},
                                  {2.0f,0.852f,1.50f,2.5f},
                                  {3.0f,1.0529f,1.50f,4.0f},
                                  {4.0f,0.0f,0.25f,0.0f}
                              };

            // Read straight from the text boxes on every call, so the result follows the current
            // UI values rather than values cached for the report.
            float H_value = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh_value = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int iHillEscarpmentType = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int iExposureGategoryno = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            // Float division, so an Lh of 0 gives infinity or NaN instead of throwing.
            float H_Lh = H_value / Lh_value;

            bool partIII_partC_Method1_Exception1a = (H_Lh < 0.2) ? true : false;  // Hill/Ridge/Escarpment graphs (h/L<0.2)
            bool partIII_partC_Method1_Exception1b = false; ;  // 2-D Ridge (H/Lh > 0.5)
            bool partIII_partC_Method1_Exception2a = (iExposureGategoryno == 3 && H_value < 15) ? true : false; // Exposure D, H<15
            bool partIII_partC_Method1_Exception2b = (iExposureGategoryno == 2 && H_value < 15) ? true : false;    // Exposure C, H<15
            bool partIII_partC_Method1_Exception2c = ((iExposureGategoryno == 1 || iExposureGategoryno == 0) && H_value < 60) ? true : false; // Exposure A or B, H<60ft

            // Any single flag sets the result to exactly 1.
            bool partIII_partC_Method1_Exception1 = (partIII_partC_Method1_Exception1a || partIII_partC_Method1_Exception1b || partIII_partC_Method1_Exception2a || partIII_partC_Method1_Exception2b || partIII_partC_Method1_Exception2c) ? true : false;

            // The ratio is capped at 0.5. H 60 and Lh 100 give 0.6, so StepA is 0.5.
            float partIII_partC_Method1_Step5_StepA = (H_Lh > .50) ? 0.50f : H_Lh;
            // The mu and mu1 lists are chosen by hill type plus one, as in the other Choose call
            // on the hill type.
            float partIII_partC_Method1_Step5_StepB_mu = GlobalData._GlobalReport.Choose(iHillEscarpmentType + 1, new float[] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float partIII_partC_Method1_Step5_StepB_mu1 = GlobalData._GlobalReport.Choose(iHillEscarpmentType + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });

            float partIII_partC_Method1_Step5_StepB_gammaLookup = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(iHillEscarpmentType), K1vaues, 2, 1);
            // The list's entries, in order, are 0, mu × StepA, lookup × StepA and mu1 × StepA,
            // chosen by the exposure index plus one.
            float partIII_partC_Method1_Step5_StepB_Ki = GlobalData._GlobalReport.Choose(iExposureGategoryno + 1, new float[] { 0, partIII_partC_Method1_Step5_StepB_mu * partIII_partC_Method1_Step5_StepA, partIII_partC_Method1_Step5_StepB_gammaLookup * partIII_partC_Method1_Step5_StepA, partIII_partC_Method1_Step5_StepB_mu1 * partIII_partC_Method1_Step5_StepA });

            // L becomes twice H when the ratio exceeds 0.5. With H 60 and Lh 100 it is 120.
            float partIII_partC_Method1_Step5_StepC_L = H_Lh > .50f ? H_value * 2 : Lh_value;
            float partIII_partC_Method1_Step5_StepC_X = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float partIII_partC_Method1_Step5_StepC_xbyL = partIII_partC_Method1_Step5_StepC_X / partIII_partC_Method1_Step5_StepC_L;

            // K2 falls linearly as X / L grows and is floored at 0 on the next line, so a large X
            // adds no increase.
            float partIII_partC_Method1_Step5_StepC_K2 = 1 - partIII_partC_Method1_Step5_StepC_xbyL / GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(iHillEscarpmentType), K1vaues, 3, 1);
            float partIII_partC_Method1_Step5_StepC_K2Final = partIII_partC_Method1_Step5_StepC_K2 < 0 ? 0 : partIII_partC_Method1_Step5_StepC_K2;

            float partIII_partC_Method1_Step5_StepD_gammaLookuP = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(iHillEscarpmentType), K1vaues, 4, 1);
            float partIII_partC_Method1_Step5_StepD_Lh = partIII_partC_Method1_Step5_StepC_L;

            float partIII_partC_Method1_Step5_StepD_z_lh = Height;
            // Decay term exp(−gamma × z / L). It uses Height directly as z and the same L as K2,
            // and shrinks toward 0 as Height grows.
            float partIII_partC_Method1_Step5_StepE_er = Convert.ToSingle(Math.Exp(-partIII_partC_Method1_Step5_StepD_gammaLookuP * partIII_partC_Method1_Step5_StepD_z_lh / partIII_partC_Method1_Step5_StepD_Lh));

            float partIII_partC_Method1_Step5_K3Var_K3 = partIII_partC_Method1_Exception1 ? 1 : Convert.ToSingle(Math.Pow((1 + partIII_partC_Method1_Step5_StepB_Ki * partIII_partC_Method1_Step5_StepC_K2Final * partIII_partC_Method1_Step5_StepE_er), 2));
            return partIII_partC_Method1_Step5_K3Var_K3;
        }

        /// <summary>
        /// Velocity pressure at a height: constant * Kz * Kzt * Kd * V^2 * I * pressure unit
        /// factor. It returns NaN if any input throws.
        /// </summary>
        private float Getqz(float Height)
        {
            // On failure the catch returns NaN, not this initial 0.
            float qz = 0;
            try
            {
                // A new report-parameter object supplies Kd on each call.
                Fig621_B_Report_Parameters objReportParameter = new Fig621_B_Report_Parameters();
                float Constant = GlobalData._GlobalReportAP.Constant;
                float Kz = GetKz(Height);
                float Kzt = GetKzt(Height);
                float Kd = objReportParameter.Kd;
                // The speed is squared as a double and narrowed to float.
                float VSquaredV = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float I = GlobalData._GlobalReportAP.ImportanceFactor;
                // UnitPressureValue scales qz into the display pressure unit.
                // GetDesignWindForcesForceValue depends on this factor being present and divides
                // it out.
                float Units = GlobalData._GlobalReport.UnitPressureValue;
                qz = Constant * Kz * Kzt * Kd * VSquaredV * I * Units;

                return qz;
            }
            catch
            {
                return float.NaN;
            }
        }

        /// <summary>
        /// Returns qz × G × Cf, raised to MinPressure when smaller. Example: a product of 8 with
        /// MinPressure 10 gives 10. A NaN qz fails the &lt; test, so p becomes NaN rather than the
        /// floor value.
        /// </summary>
        private float GetP(float Height, float Dia)
        {
            float p = 0;
            try
            {
                // The gust value is the G property of a new DetailGustFactor made on each call.
                DetailGustFactor objGustFactor = new DetailGustFactor();
                float Gf = objGustFactor.G;
                float Cf = Getcf(Dia);

                // When the product is not below the floor, Getqz is called a second time with the
                // same height and the same globals, so both calls agree.
                p = (Getqz(Height) * Gf * Cf) < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : Getqz(Height) * Gf * Cf;
                return p;

            }
            catch
            {
                // Returns 0 if anything here throws before p is assigned.
                return p;
            }
        }

        /// <summary>
        /// Cf comes from one of two lists of seven linear forms a × D / I15 + b, picked by the
        /// cross-section option. D is the mean roof height and I15 is the row's diameter. A D / I15
        /// of 7 or less selects the first list: D 70 with I15 10 gives 7, so the first list is
        /// used.
        /// </summary>
        private float Getcf(float I15)
        {
            float Cf = 0;
            try
            {
                int iCrossSectionIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F621_optCrossSection);
                float D = GlobalData._GlobalReportAP.MeanRoofHeight;
                // Float division, so an I15 of 0 gives infinite or NaN entries instead of
                // throwing.
                float[] StackAndChimneyEqs = new float[] { ((0.0167f * D) / (I15) + 1.2823f), ((0.0167f * D) / (I15) + 0.9833f), ((0.0333f * D) / (I15) + 0.9667f), ((0.0167f * D) / (I15) + 0.4833f), ((0.0167f * D) / (I15) + 0.6833f), ((0.0333f * D) / (I15) + 0.7667f), ((0.0167f * D) / (I15) + 0.6833f) };
                float[] StackAndChimneyEqs1 = new float[] { ((0.0333f * D) / (I15) + 1.1667f), ((0.0222f * D) / (I15) + 0.9444f), ((0.0111f * D) / (I15) + 1.1222f), ((0.0056f * D) / (I15) + 0.5611f), ((0.0056f * D) / (I15) + 0.7611f), ((0.0111f * D) / (I15) + 0.9222f), ((0.0222f * D) / (I15) + 0.6444f) };

                float CfStackAndChimneyEqs = GlobalData._GlobalReport.Choose(iCrossSectionIndex, StackAndChimneyEqs);
                float CfStackAndChimneyEqs1 = GlobalData._GlobalReport.Choose(iCrossSectionIndex, StackAndChimneyEqs1);

                Cf = (D / I15) <= 7 ? CfStackAndChimneyEqs : CfStackAndChimneyEqs1;

                return Cf;
            }
            catch
            {
                // Returns 0 if the option lookup or Choose throws.
                return Cf;
            }
        }

        /// <summary>
        /// Force = Area × (p / UnitPressureValue) × UnitForceValue × Factor, which takes p back to
        /// base pressure units and then expresses the result in force units. Example: with Area
        /// 100, p 20, unit values of 1 and Factor 1.5, the force is 3000.
        /// </summary>
        private float GetDesignWindForcesForceValue(float Area, float p)
        {
            // Any exception is passed to the force builder, whose catch then turns the whole table
            // into null. This includes a non-numeric AfBh, or IsChecked being null, where .Value
            // throws.
            try
            {
                // Factor is 1 when the checkbox is clear. When it is set, an AfBh of 0.1 or less
                // gives 1.9, and above that the result is 1.9 − (AfBh − 0.1), so 0.5 gives 1.5.
                float Factor = GlobalData.F621_chkUse65.IsChecked.Value == false ? 1 : (Convert.ToSingle(GlobalData.F621_txtAfBh.Text) <= 0.1f ? 1.9f : 1.90f - (Convert.ToSingle(GlobalData.F621_txtAfBh.Text) - 0.1f));
                float ForceValue = Area * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue * Factor;
                return ForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
