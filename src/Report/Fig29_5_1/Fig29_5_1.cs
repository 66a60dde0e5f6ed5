/*
 * Fills a ReportViewer with a wind report. It first sets a directionality factor Kd and per-band
 * areas, then sets a gust factor G according to the selected gust category, loads one of three
 * embedded report files and passes a matching set of parameters. It also hooks a handler that
 * gives two tables to the page-1 subreport. Pressures come from GetP, which multiplies the
 * velocity pressure at a height by G_Factor and by a coefficient from Getcf, and never returns
 * less than a minimum. GetP reads Kd and G_Factor from fields, so ComputeValues and the gust
 * branch must run before GetDesignWindPressure and GetDesignWindForces. GetDesignWindForces also
 * fills the shear, height-weighted force and moment arrays, which are summed from the last band
 * back to the first, so index 0 holds the base values.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.Linq;

//USER DEFINED
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.JobInformation;

#endregion

namespace WindAnalysis.Report.Fig29_5_1
{
    class Fig29_5_1 : IReport
    {
        /// <summary>
        /// Replaced by a fresh instance each time GetDesignWindPressure or GetDesignWindForces
        /// builds a height array, so no interval state carries over between calls.
        /// </summary>
        private WindCalculation objWindCalculation = new WindCalculation();

        #region DECLARATIONS

        /// <summary>
        /// Table rows for the page-1 subreport, kept in fields because
        /// LocalReport_SubreportProcessing runs later, when the report renders, and reads them from
        /// here.
        /// </summary>
        private List<Fig29_5_1_DesignWindPressure> objDesignWindPressure;
        private List<Fig29_5_1_DesignWindForces> objDesignWindForces;

        /// <summary>
        /// Set by the chosen gust branch in GetReportData and read by GetP, so it must be set
        /// before any pressure or force is computed; until then it is 0, and every pressure would
        /// fall to the minimum.
        /// </summary>
        private float G_Factor;
        /// <summary>
        /// Per-band areas from AreaCalculation, indexed by band, not by grid row;
        /// GetDesignWindForcesForce and the force table read Area[index] with the band index.
        /// </summary>
        private float[] Area;

        /// <summary>
        /// Running sums over bands: index i covers band i and every band with a higher index, so
        /// index 0 is the total over all bands.
        /// </summary>
        private float[] Page5_ShearArray;
        private float[] Page5_FYbarArray;
        private float[] Page5_MomentArray;

        /// <summary>
        /// Accumulators carried between loop passes in the page-5 methods; each method resets its
        /// accumulator to 0 when it finishes, so the next call starts from zero.
        /// </summary>
        private float shearValue;
        private float fYbar;

        /// <summary>
        /// Directionality factor set by ComputeValues; it feeds QzatZ_Chapt29 in GetP and in the
        /// pressure table, and also appears as a report parameter.
        /// </summary>
        private float Kd;

        #endregion

        #region COMPUTE VALUES

        /// <summary>
        /// Sets Kd from the directionality checkbox: unchecked gives case 0 and Kd = 1, checked
        /// gives case 1 and one of seven values chosen by the cross-section selection.
        /// </summary>
        private void ComputeValues()
        {
            switch (Convert.ToInt32(GlobalData.AP_WD_chkIncWndDicFactor.IsChecked))
            {
                    #region DIRECTIONALITY FACOTR

                case 0:
                    //DOES NOT REQUIRE KD FACTOR
                    this.Kd = 1;
                    break;

                case 1:
                    // One entry per cross-section option, in the order that the cross-section
                    // radio group indexes them.
                    float[] myarray = { 0.90f, 0.90f, 0.95f, 0.95f, 0.95f, 0.95f, 0.95f };
                    this.Kd = GlobalData._GlobalReport.Choose(
                            GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F29_5_1_optCrossSection), myarray);
                    break;

                    #endregion
            }
        }

        #endregion

        /// <summary>
        /// Runs the whole report setup: Kd, then areas, then parameters, then the gust branch,
        /// which also builds the data tables and base values, then the subreport hook; exceptions
        /// are passed on to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //COMPUTE
                ComputeValues();

                //PAGE 5
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Areas must exist before the gust branch, because the force methods read Area for
                // every band.
                this.Area = objAreaCalculation.CalculateAreas();

                //JOB INFORMATION
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                ReportParameter param0 = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter param1 = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter param2 = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter param3 = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter param4 = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter param5 = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter param6 = new ReportParameter("eng", objJobInformation.Engg.ToString());

                //Fig29_5_1_PARAMETERS
                Fig29_5_1_Parameters objParameters = new Fig29_5_1_Parameters();
                ReportParameter param7 = new ReportParameter("expCategory", objParameters.ExposureCategory.ToString());
                ReportParameter param8 = new ReportParameter("alpha", objParameters.Alpha.ToString());
                ReportParameter param9 = new ReportParameter("zg", objParameters.Zg.ToString());
                ReportParameter param10 = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed.ToString());
                ReportParameter param11 = new ReportParameter("category", objParameters.Category.ToString());
                ReportParameter param12 = new ReportParameter("meanRoofHeight", objParameters.MeanRoofHeight.ToString());
                ReportParameter param13 = new ReportParameter("airDensity", objParameters.AirDensity.ToString());
                ReportParameter param14 = new ReportParameter("constant", objParameters.Constant.ToString());
                // Kd is formatted with two decimals, so 0.95 shows as "0.95" and 1 shows as
                // "1.00".
                ReportParameter param15 = new ReportParameter("kd", Kd.ToString("N2"));
                ReportParameter param16 = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel.ToString());
                ReportParameter param17 = new ReportParameter("topography", objParameters.Topography.ToString());
                ReportParameter param18 = new ReportParameter("unitLabel", objParameters.UnitLabel.ToString());
                ReportParameter param19 = new ReportParameter("catConstant", objParameters.CategoryConstant.ToString());
                ReportParameter param20 = new ReportParameter("equalTo", "=");
                ReportParameter param21 = new ReportParameter("equation", ": qz G Cf");
                ReportParameter param22 = new ReportParameter("forceLabel", objParameters.ForceLabel.ToString());
                ReportParameter param23 = new ReportParameter("crossSection", objParameters.CrossSection.ToString());
                ReportParameter param24 = new ReportParameter("momentLabel", objParameters.MomentLabel.ToString());
                // Total of all band areas rounded to a whole number; for example areas 120.4 and
                // 80.3 sum to 200.7 and show as "201".
                ReportParameter param25 = new ReportParameter("totalArea", Area.Sum().ToString("N0"));

                DataRow dr;

                //TOPOGRAPHY
                #region TOPOGRAPHY SUB REPORT

                AP_Topogarphy_SubReport objTopogarphy_SubReport = new AP_Topogarphy_SubReport();
                // Lengths get an " ft" suffix, while ratios and factors are sent as plain
                // two-decimal numbers.
                ReportParameter param26 = new ReportParameter("lh", objTopogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter param27 = new ReportParameter("h", objTopogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter param28 = new ReportParameter("h_lh", objTopogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter param29 = new ReportParameter("k1", objTopogarphy_SubReport.K1.ToString("N2"));
                ReportParameter param30 = new ReportParameter("x", objTopogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter param31 = new ReportParameter("x_lh", objTopogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter param32 = new ReportParameter("k2Value", objTopogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter param33 = new ReportParameter("k2Label", objTopogarphy_SubReport.K2Label.ToString());
                ReportParameter param34 = new ReportParameter("z_lh", objTopogarphy_SubReport.Z_Lh.ToString("N2"));
                // K3 is shown as fixed text here because the pressure table computes K3 again for
                // each grid row with GetK3.
                ReportParameter param35 = new ReportParameter("k3_h", "Varies with z, see output table");
                ReportParameter param36 = new ReportParameter("heading", "K3");
                ReportParameter param37 = new ReportParameter("hideK2Label", "Yes");
                ReportParameter param38 = new ReportParameter("hideZLh", "Yes");
                #endregion

                #region GUST FACTOR
                // Selects the G method and report layout: 0 uses a fixed G of 0.85, 1 uses
                // GustFactor, 2 uses FlexibleGustFactor; any other index sets neither a report
                // file nor parameters.
                int GustCategory = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);
                switch (GustCategory)
                {
                    case 0:
                        #region USE SIMPLE G
                        // G_Factor is assigned before the table methods run, because GetP
                        // multiplies by it.
                        G_Factor = 0.85F;
                        ReportParameter param39 = new ReportParameter("G", G_Factor.ToString());

                        //Report File Path Setter
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_1.Fig29_5_1_SimpleG.rdlc";

                        //GET DATA
                        this.objDesignWindPressure = GetDesignWindPressure();
                        // Besides the force table, this call fills Page5_ShearArray and
                        // Page5_MomentArray, which the next two parameters read at index 0.
                        this.objDesignWindForces = GetDesignWindForces();

                        //PAGE 5 Shear Array
                        ReportParameter param40 = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));

                        //PAGE5 MomentArray
                        ReportParameter param41 = new ReportParameter("baseMoment", this.Page5_MomentArray[0].ToString("N0"));

                        // The simple-G layout takes only the shared parameters plus G, base shear
                        // and base moment; each branch passes its own set to go with its report
                        // file.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                    param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param26, param27, param28, param29, param30, param31, param32, 
                    param33, param34, param35, param0, param1, param2, param3, param4, param5, param6, param20, param19, param22, param36, param37, param38, param23, param24, param25, param40, param41, param21, param39});

                        #endregion
                        break;
                    case 1:
                        #region FIGURE 26.9-1 G

                        //G CALCULATIONS
                        GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();
                        // G is read from GustFactor and printed with three decimals, while the
                        // simple branch prints 0.85 with default formatting.
                        this.G_Factor = objGustFactor.G;
                        ReportParameter param42 = new ReportParameter("G", this.G_Factor.ToString("N3"));
                        ReportParameter param43 = new ReportParameter("zmin", objGustFactor.Zmin.ToString() + " ft");
                        ReportParameter param44 = new ReportParameter("e", objGustFactor.E.ToString());
                        ReportParameter param45 = new ReportParameter("t", objGustFactor.l.ToString() + " ft");
                        ReportParameter param46 = new ReportParameter("c", objGustFactor.C.ToString());
                        ReportParameter param47 = new ReportParameter("z", objGustFactor.Z.ToString() + " ft");
                        ReportParameter param48 = new ReportParameter("lz1", objGustFactor.Lz1.ToString());
                        ReportParameter param49 = new ReportParameter("lz2", objGustFactor.Lz2.ToString() + " ft");
                        ReportParameter param50 = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                        ReportParameter param51 = new ReportParameter("width", objGustFactor.Width.ToString("N2") + "   ft");
                        ReportParameter param52 = new ReportParameter("depth", objGustFactor.Depth.ToString("N2") + "   ft");


                        //Report File Path Setter
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_1.Fig29_5_1_RationalG.rdlc";

                        //GET DATA
                        this.objDesignWindPressure = GetDesignWindPressure();
                        // Runs after G_Factor is set on the line above, so every pressure in both
                        // tables uses this G.
                        this.objDesignWindForces = GetDesignWindForces();

                        //PAGE 5 Shear Array
                        ReportParameter param53 = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));

                        //PAGE5 MomentArray
                        ReportParameter param54 = new ReportParameter("baseMoment", this.Page5_MomentArray[0].ToString("N0"));

                        // Adds the GustFactor terms to the shared parameters, to go with the
                        // rational-G report file.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                    param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param26, param27, param28, param29, param30, param31, param32, 
                    param33, param34, param35, param0, param1, param2, param3, param4, param5, param6, param20, param19, param22, param36, param37, param38, param23, param24, param25, param53, param54, 
                    param21, param42, param43, param44, param45, param46, param47, param48, param49, param50, param51, param52});

                        #endregion
                        break;

                    case 2:
                        #region FIGURE 26.9-2 G

                        //G CALCULATIONS
                        FlexibleGustFactor objFlexibleGustFactor = new FlexibleGustFactor();
                        // The flexible method supplies G along with many intermediate terms, which
                        // the flexible-G layout prints on its own pages.
                        this.G_Factor = objFlexibleGustFactor.G;
                        ReportParameter param55 = new ReportParameter("G", this.G_Factor.ToString("N3"));
                        ReportParameter param56 = new ReportParameter("zmin", objFlexibleGustFactor.Zmin.ToString("N2") + " ft");
                        ReportParameter param57 = new ReportParameter("e", objFlexibleGustFactor.E.ToString("N3"));
                        ReportParameter param58 = new ReportParameter("l", objFlexibleGustFactor.l.ToString("N2") + " ft");
                        ReportParameter param59 = new ReportParameter("c", objFlexibleGustFactor.C.ToString("N3"));
                        ReportParameter param60 = new ReportParameter("z", objFlexibleGustFactor.Z.ToString("N2") + " ft");
                        ReportParameter param61 = new ReportParameter("lz1", objFlexibleGustFactor.Lz1.ToString("N3"));
                        ReportParameter param62 = new ReportParameter("lz2", objFlexibleGustFactor.Lz2.ToString("N1") + " ft");
                        ReportParameter param63 = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));
                        ReportParameter param64 = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);
                        ReportParameter param65 = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                        ReportParameter param66 = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                        ReportParameter param67 = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                        ReportParameter param68 = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));
                        ReportParameter param69 = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                        ReportParameter param70 = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3"));
                        ReportParameter param71 = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                        ReportParameter param72 = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                        ReportParameter param73 = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));
                        ReportParameter param74 = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                        ReportParameter param75 = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                        ReportParameter param76 = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                        ReportParameter param77 = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                        ReportParameter param78 = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));
                        ReportParameter param79 = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                        ReportParameter param80 = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                        ReportParameter param81 = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));
                        ReportParameter param82 = new ReportParameter("naturalFrequency", objFlexibleGustFactor.NaturalFrequency_Page3);
                        ReportParameter param83 = new ReportParameter("dampingRatio", objFlexibleGustFactor.DampingRatio_Page3);
                        ReportParameter param84 = new ReportParameter("width", objFlexibleGustFactor.Width.ToString("N2") + " ft");
                        ReportParameter param85 = new ReportParameter("depth", objFlexibleGustFactor.Depth.ToString("N2") + " ft");


                        //Report File Path Setter
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_1.Fig29_5_1_FlexibleG.rdlc";

                        //GET DATA
                        this.objDesignWindPressure = GetDesignWindPressure();
                        // Same order as the other branches: set G first, then build the tables and
                        // page-5 arrays.
                        this.objDesignWindForces = GetDesignWindForces();

                        //PAGE 5 Shear Array
                        ReportParameter param86 = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));

                        //PAGE5 MomentArray
                        ReportParameter param87 = new ReportParameter("baseMoment", this.Page5_MomentArray[0].ToString("N0"));

                        // The largest set: the shared parameters, base values, and every
                        // FlexibleGustFactor term from param55 to param85.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                    param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param26, param27, param28, param29, param30, param31, param32, 
                    param33, param34, param35, param0, param1, param2, param3, param4, param5, param6, param20, param19, param22, param36, param37, param38, param23, param24, param25, param86, param87, 
                    param21, param55, param56, param57, param58, param59, param60, param61, param62, param63, param64, param65, param66, param67, param68, param69, param70, param71, param72, 
                    param73, param74, param75, param76, param77, param78, param79, param80, param81, param82, param83, param84, param85});

                        #endregion


                        break;
                }
                #endregion

                // Clears the local references once their values have been copied into parameters.
                objTopogarphy_SubReport = null;
                objParameters = null;
                objJobInformation = null;

                //subreport processing event
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gives data only to the subreport whose path is "Fig29_5_1_Page1"; any other subreport
        /// path gets no data sources here.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig29_5_1_Page1":
                        //page 1 
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
 
        /// <summary>
        /// Builds one pressure row per row of the force-coefficient grid, reading columns 0 and 1
        /// as the row's heights and column 2 as its coefficient input; if anything fails it returns
        /// null instead of throwing.
        /// </summary>
        private List<Fig29_5_1_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                

                // Gives GetK3 for each row's height.
                AP_Topogarphy_SubReport objTopogarphy_SubReport = new AP_Topogarphy_SubReport();
                Fig29_5_1_Parameters objParameter = new Fig29_5_1_Parameters();

                float h = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightArrayOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int HeightArrayOptionValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserArrayOption = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(h, HeightArrayOption, UserArrayOption);



                List<Fig29_5_1_DesignWindPressure> objList = new List<Fig29_5_1_DesignWindPressure>();
                float Kz = 0;
                float K3 = 0;
                float Kzt = 0;
                float Qz = 0;
                float G = 0;
                float cf = 0;
                float p = 0;


                // The grid's DataView drives the loop, so the number of rows in the table equals
                // the number of rows in the grid's table.
                DataView dw1 = (DataView)GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource;
                for (int j = 0; j < dw1.Table.Rows.Count; j++)
                {
                    float height = Convert.ToSingle(dw1.Table.Rows[j][0]);
                    float dia = Convert.ToSingle(dw1.Table.Rows[j][1]);
                    // A blank column 2 counts as 1; for example a grid row "0, 20, (blank)" gives
                    // cfValue = 1, and cfValue is then the divisor inside Getcf.
                    float cfValue = Convert.ToSingle(Convert.ToString(dw1.Table.Rows[j][2]) == string.Empty ? 1 : dw1.Table.Rows[j][2]);

                    // The column 1 value is passed as the height for Kz, K3, Kzt and Qz, so every
                    // factor in the row is taken at that height.
                    Kz = GlobalData.KzatZ_Chapt29(dia);
                    K3 = objTopogarphy_SubReport.GetK3(dia);
                    Kzt = GlobalData._GlobalReportAP.GetKzt(dia);
                    Qz = GlobalData.QzatZ_Chapt29(dia, this.Kd);
                    G = cfValue;
                    cf = Getcf(cfValue);
                    // The same call the force table uses, so a row's pressure here equals the
                    // pressure for the matching band when the heights agree.
                    p = GetP(dia, cfValue);

                    // The first column joins the two grid values with "  -  " as a range label,
                    // for example "0.00  -  20.00".
                    objList.Add(new Fig29_5_1_DesignWindPressure(height.ToString("N2") + "  -  " + dia.ToString("N2"),
                        Kz.ToString("N2"), K3.ToString("N2"), Kzt.ToString("N2"), this.Kd.ToString("N2"), Qz.ToString("N2"),
                        G.ToString("N2"), cf.ToString("N2"), p.ToString("N2")));
                }

                return objList;
            }
            catch 
            {
                // Any failure, such as a value that cannot be converted, gives null, which is
                // later passed to the subreport as is.
                return null;
            }
            
        }

        /// <summary>
        /// Builds the force table and, as a side effect, the page-5 shear, height-weighted force
        /// and moment arrays used for the base values; a failure is passed on to the caller.
        /// </summary>
        private List<Fig29_5_1_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                //GET HEIGHT ARRAY
                float h = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightArrayOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int HeightArrayOptionValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserArrayOption = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // Each row of HeightArray is a band: column 0 is the height the moment is taken
                // about and used as the lower label, column 1 is the height pressure is evaluated
                // at.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(h, HeightArrayOption, UserArrayOption);




                //PAGE 5 
                //SHEAR ARRAY
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);

                //PAGE 5 FYbARARRAY
                Page5_FYbarArray = Page5_GetFYbar(HeightArray);

                //PAGE 5 MOMENT ARRAY
                Page5_MomentArray = Page5_GetMoment(HeightArray);




                List<Fig29_5_1_DesignWindForces> objList = new List<Fig29_5_1_DesignWindForces>();
                int i = 0;
                int j = 0;
                float CfValue = 0;

                DataView dw1 = (DataView)GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource;


                // The height order option picks which way the table runs and how bands map to grid
                // rows; a value other than 0 or 1 leaves the list empty.
                switch (HeightArrayOptionValue)
                {
                    case 0:
                        for (j = HeightArray.GetUpperBound(0); j >= 0; j--)
                        {
                            // Maps band index j to the grid row counted from the other end, as
                            // GetDesignWindForcesForce does, for example with four grid rows j = 3
                            // reads grid row 0.
                            i = dw1.Table.Rows.Count - 1 - j;
                            // Needs at least as many grid rows as bands; otherwise i goes negative
                            // and the row lookup throws, which reaches the caller.
                            CfValue = Convert.ToSingle(Convert.ToString(dw1.Table.Rows[i][2]) == string.Empty ? 1 : dw1.Table.Rows[i][2]);

                            // The pressure column and the force column both use the band's column
                            // 1 height and the same coefficient, so the force equals area times
                            // this pressure, scaled by the unit values.
                            objList.Add(new Fig29_5_1_DesignWindForces(HeightArray[j, 0].ToString("N2") + "  -  " + HeightArray[j, 1].ToString("N2"),
                            Area[j].ToString("N2"), GetP(HeightArray[j, 1], CfValue).ToString("N2"),
                            GetDesignWindForcesForce(j, HeightArray[j, 1]).ToString("N0"), Page5_ShearArray[j].ToString("N0"), Page5_MomentArray[j].ToString("N0")));
                        }
                        break;
                    case 1:
                        // Ascending order reads grid row j directly, matching the else branch in
                        // GetDesignWindForcesForce.
                        for (j = 0; j <= HeightArray.GetUpperBound(0); j++)
                        {
                            CfValue = Convert.ToSingle(Convert.ToString(dw1.Table.Rows[j][2]) == string.Empty ? 1 : dw1.Table.Rows[j][2]);

                            objList.Add(new Fig29_5_1_DesignWindForces(HeightArray[j, 0].ToString("N2") + "  -  " + HeightArray[j, 1].ToString("N2"),
                            Area[j].ToString("N2"), GetP(HeightArray[j, 1], CfValue).ToString("N2"),
                            GetDesignWindForcesForce(j, HeightArray[j, 1]).ToString("N0"), Page5_ShearArray[j].ToString("N0"), Page5_MomentArray[j].ToString("N0")));
                        }
                        break;
                }

                return objList;
            }
            catch
            {
                // Passes the exception on unchanged, unlike GetDesignWindPressure, which returns
                // null.
                throw;
            }

        }

        /// <summary>
        /// The second argument receives the coefficient input from the grid (cfValue), which is
        /// passed on to Getcf as its divisor.
        /// </summary>
        private float GetP(float Height, float Dia)
        {
            float CalculatedValue = 0;
            try
            {


                // Velocity pressure at Height with the current Kd; the product then takes G_Factor
                // and the Getcf coefficient.
                float Q = GlobalData.QzatZ_Chapt29(Height, this.Kd);
                CalculatedValue = Q * this.G_Factor * Getcf(Dia);
                // Result is never below MinPressure; for example Q = 30, G = 0.85 and coefficient
                // 1.2 give 30.6, which a minimum of 40 would raise to 40.
                CalculatedValue = CalculatedValue < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : CalculatedValue;
                return CalculatedValue;
            }
            catch
            {
                // On failure it returns whatever had been computed so far, which is 0 if the first
                // multiplication never completed.
                return CalculatedValue;
            }
        }

        /// <summary>
        /// Returns a force coefficient from mean roof height h divided by I15; each cross-section
        /// option has two straight-line formulas, one for h/I15 up to 7 and one above.
        /// </summary>
        private float Getcf(float I15)
        {
            float CalculatedValue = 0;
            try
            {
                int selectedIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F29_5_1_optCrossSection);
                float h = GlobalData._GlobalReportAP.MeanRoofHeight;
                // First set, used when h/I15 ≤ 7; for example h = 70 and I15 = 10 give ratio 7,
                // and the first entry is 0.0167·70/10 + 1.2823 = 1.3992.
                float[] MyArray1 = { (0.0167f * h) / I15 + 1.2823f, (0.0167f * h) / I15 + 0.9833f, (0.0333f * h) / I15 + 0.9667f, (0.0167f * h) / I15 + 0.4833f, (0.0167f * h) / I15 + 0.6833f, (0.0333f * h) / I15 + 0.7667f, (0.0167f * h) / I15 + 0.6833f };
                // Second set, used when h/I15 > 7; each entry has the same form, with different
                // slope and offset.
                float[] MyArray2 = { (0.0333f * h) / I15 + 1.1667f, (0.0222f * h) / I15 + 0.9444f, (0.0111f * h) / I15 + 1.1222f, (0.0056f * h) / I15 + 0.5611f, (0.0056f * h) / I15 + 0.7611f, (0.0111f * h) / I15 + 0.9222f, (0.0222f * h) / I15 + 0.6444f };

                float value1 = GlobalData._GlobalReport.Choose(selectedIndex, MyArray1);
                float value2 = GlobalData._GlobalReport.Choose(selectedIndex, MyArray2);

                // Float division by zero does not throw: I15 = 0 with h > 0 gives an infinite
                // ratio and picks the second set, and h = 0 as well gives NaN, which also fails
                // the ≤ 7 test.
                CalculatedValue = h / I15 <= 7 ? value1 : value2;
                return CalculatedValue;
            }
            catch
            {
                // Returns 0 if choosing or reading the options throws.
                return CalculatedValue;
            }
        }

        /// <summary>
        /// Builds cumulative shear by walking from the highest band index down to 0 and adding each
        /// band's force to the total so far.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] CalculatedArray;

                int HeightUpperBound = HeightArray.GetUpperBound(0);

                // Sized to the number of bands; with no bands the array is empty, and the base
                // shear lookup at index 0 in GetReportData would then throw.
                CalculatedArray = new float[HeightUpperBound + 1];

                for (int i = HeightUpperBound; i >= 0; i--)
                {
                    if (i == HeightUpperBound)
                    {
                        // The highest index starts the sum with only its own force.
                        shearValue = CalculatedArray[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    }
                    else
                    {
                        // For example forces 100 at index 1 and 50 at index 0 give [150, 100].
                        shearValue = CalculatedArray[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                    }
                }

                // Reset so a later call does not start from the previous total.
                shearValue = 0;
                return CalculatedArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same top-down sum as the shear, but each force is weighted by the middle of its band,
        /// (column 1 + column 0) / 2.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] CalculatedArray;

                int HeightUpperBound = HeightArray.GetUpperBound(0);

                CalculatedArray = new float[HeightUpperBound + 1];

                for (int i = HeightUpperBound; i >= 0; i--)
                {
                    if (i == HeightUpperBound)
                    {
                        // For example a band from 10 to 20 with force 100 gives 100 × 15 = 1500.
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        CalculatedArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        CalculatedArray[i] = fYbar;
                    }
                }

                // Reset for the next call, as with shearValue.
                fYbar = 0;
                return CalculatedArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment at each band's column 0 height from the forces at that index and above: the
        /// weighted sum minus the shear times that height, converted from force units to moment
        /// units.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int HeightUpperBound = HeightArray.GetUpperBound(0);

                // Writes the field directly as well as returning it; GetDesignWindForces then
                // stores the returned array in the same field.
                Page5_MomentArray = new float[HeightUpperBound + 1];

                for (int i = HeightUpperBound; i >= 0; i--)
                {
                    // Example with unit factors of 1: bands 0–10 (force 50) and 10–20 (force 100)
                    // give FYbar [1750, 1500] and shear [150, 100], so the moments are 1750 −
                    // 150·0 = 1750 and 1500 − 100·10 = 500.
                    this.Page5_MomentArray[i] =
                        (this.Page5_FYbarArray[i] - (this.Page5_ShearArray[i] * HeightArray[i, 0])) /
                        GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force on one band: its area times the pressure at Height, using the coefficient from the
        /// grid row that matches the band under the current height order.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                DataView dw = (DataView)GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource;

                //get height directoin option check
                int optDireciton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                int dw_Index = 0;

                if (optDireciton == 0)
                {
                    // In order 0 bands and grid rows run opposite ways; for example with five grid
                    // rows band 0 reads grid row 4.
                    dw_Index = (dw.Table.Rows.Count - 1) - index;
                }
                else
                {
                    dw_Index = index;
                }

                //Get Cf VALUE
                float CfValue = Convert.ToSingle(Convert.ToString(dw.Table.Rows[dw_Index][2]) == string.Empty ? 1 : dw.Table.Rows[dw_Index][2]);


                //GET AREA
                float area = Area[index];

                float p = GetP(Height, CfValue);

                // Pressure is divided by the pressure unit value and multiplied by the force unit
                // value; for example area 10 and pressure 25 with both unit values 1 give 250.
                return area * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
