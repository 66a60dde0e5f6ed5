/*
 * Builds a local ReportViewer report of wind pressure and wind force per height band, with the
 * job, wind and topography values it prints as parameters. GetReportData fills the band areas
 * first, then the pressure list and the force list. The force step also fills the shared shear,
 * FYbar and moment arrays, which the base shear and base moment parameters read. Per band,
 * pressure comes from Getcf and from GetKz and GetKzt feeding Getqz, all combined in GetP, and
 * GetDesignWindForcesForce turns pressure times band area into force. Inputs are read from static
 * GlobalData fields and UI controls, and both lists stay in fields until the subreport event
 * passes them to the report's first page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Data;
using System.Collections;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Helper;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig623_A
{
    class Fig623_A : IReport
    {
        /// <summary>
        /// Both list builders replace this with a new WindCalculation before calling
        /// HeightIntervalArray, so they never use this initial instance.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();
        /// <summary>
        /// Set by GetReportData and read later by LocalReport_SubreportProcessing when the report
        /// renders, so both lists must stay set between those calls.
        /// </summary>
        List<Fig623_A_DesignWindPressure> objDesignWindPressure;
        List<Fig623_A_DesignWindForces> objDesignWindForces;

        /// <summary>
        /// Band areas from AreaCalculation, indexed like the rows of the height interval array; the
        /// force list, band forces and running sums all read Area[index], so there must be at least
        /// one entry per band.
        /// </summary>
        float[] Area;        

        //Declaretion for Page6
        float[] Page5_ShearArray;
        /// <summary>
        /// Running sum, from the top band down, of each band force times its mid height;
        /// Page5_GetMoment reads it together with the shear array.
        /// </summary>
        float[] Page5_FYbarArray;
        float[] Page5_MomentArray;
        /// <summary>
        /// Running totals used only inside the Page5 shear and FYbar loops; each loop sets its
        /// total back to 0 when it ends.
        /// </summary>
        float shearValue, fYbar;


        public void GetReportData(ReportViewer reportViewer)
        {

            try
            {
                //Calculate Total Surface Area
                AreaCalculation obj = new AreaCalculation();
                // Filled first because GetDesignWindForces and its shear, FYbar and moment steps
                // all read Area.
                Area = obj.CalculateAreas();

                //Creating Main report datasource
                objDesignWindPressure = GetDesignWindPressure();
                // This call also fills the shear and moment arrays that the base shear and base
                // moment parameters read below. It must run before them, and if it fails the
                // error is passed on before those arrays are read.
                objDesignWindForces = GetDesignWindForces();


                // A manifest resource path inside this assembly; it has to match the embedded
                // .rdlc name for the report definition to load.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig623_A.Fig623_A.rdlc";

                JobInformation.JobInformation j = new JobInformation.JobInformation();
                ReportParameter rpCompanyName = new ReportParameter("companyName", j.CompanyName.ToString());
                ReportParameter rpProject = new ReportParameter("project", j.Project.ToString());
                ReportParameter rpSubject = new ReportParameter("subject", j.Subject.ToString());
                ReportParameter rpLocation = new ReportParameter("location", j.Location.ToString());
                ReportParameter rpFile = new ReportParameter("file", j.File.ToString());
                ReportParameter rpDate = new ReportParameter("date", j.Date.ToString());
                ReportParameter rpEngg = new ReportParameter("eng", j.Engg.ToString());

                Fig623_A_Parameters p = new Fig623_A_Parameters();
                ReportParameter rpExpCategory = new ReportParameter("expCategory", p.ExposureCategory.ToString());
                ReportParameter rpAlpha = new ReportParameter("alpha", p.Alpha.ToString());
                ReportParameter rpZg = new ReportParameter("zg", p.Zg.ToString());
                ReportParameter rpBasicWindSpeed = new ReportParameter("basicWindSpeed", p.BasicWindSpeed.ToString());
                ReportParameter rpCategory = new ReportParameter("category", p.Category.ToString());
                ReportParameter rpImpFactor = new ReportParameter("impFactor", p.ImportanceFactor.ToString());
                ReportParameter rpMeanRoofHeight = new ReportParameter("meanRoofHeight", p.MeanRoofHeight.ToString());
                ReportParameter rpAirDensity = new ReportParameter("airDensity", p.AirDensity.ToString());
                ReportParameter rpConstant = new ReportParameter("constant", p.Constant.ToString());
                ReportParameter rpKh = new ReportParameter("kh", p.Kh.ToString());
                ReportParameter rpKd = new ReportParameter("kd", p.Kd.ToString("N2"));
                ReportParameter rpqh = new ReportParameter("qh", p.qh.ToString());
                ReportParameter rpMeanSeaLevel = new ReportParameter("meanSeaLevel", p.MeanSeaLevel.ToString());
                ReportParameter rpKzth = new ReportParameter("kzth", p.Kzth.ToString());
                ReportParameter rpTopography = new ReportParameter("topography", p.Topography.ToString());
                ReportParameter rpUnitLabel = new ReportParameter("unitLabel", p.UnitLabel.ToString());
                ReportParameter rpCatConstant = new ReportParameter("catConstant", p.CategoryConstant.ToString());
                ReportParameter rpEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter rpForceLabel = new ReportParameter("forceLabel", p.ForceLabel.ToString());
                //Fig623A
                ReportParameter rpCrossSec = new ReportParameter("crossSection", p.CrossSection.ToString());
                ReportParameter rpWindDir = new ReportParameter("windDirection", p.WindDirection.ToString());
                ReportParameter rpMemType = new ReportParameter("memberType", p.MemberType.ToString());
                ReportParameter rpF1 = new ReportParameter("factor1", p.Factor1.ToString());
                ReportParameter rpF2 = new ReportParameter("factor2", p.Factor2.ToString());
                ReportParameter rpF3 = new ReportParameter("factor3", p.Factor3.ToString());
                ReportParameter thirdPageMomentLabel = new ReportParameter("momentLabel", p.MomentLabel.ToString());
                // Sum of every band area, shown rounded to whole units.
                ReportParameter thirdPageTotalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0"));
                // Index 0 is the lowest band, and the shear loop adds downward from the top, so
                // this entry is the sum of all band forces: forces 10, 20 and 30 at indices 0 to 2
                // give 60.
                ReportParameter thirdPageBaseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                // The moment at index 0 is taken about that band's lower height, which is the base
                // only when the lowest band starts at 0.
                ReportParameter thirdPageBaseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                ReportParameter eqTowerParameter = new ReportParameter("equation", "= qz.G.Cf");

                AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();
                ReportParameter rplh = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                ReportParameter rph = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");
                ReportParameter rph_lh = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                ReportParameter rpk1 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                ReportParameter rpx = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");
                ReportParameter rpx_lh = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));
                ReportParameter rpk2Value = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                ReportParameter rpk2Label = new ReportParameter("k2Label", objTopography.K2Label.ToString());
                ReportParameter rpz_lh = new ReportParameter("z_lh", objTopography.Z_Lh.ToString("N2"));
                // These values are fixed text, not read from any input: the K3 note, the heading
                // and the two hide flags set to Yes.
                ReportParameter rpk3_h = new ReportParameter("k3_h", "Varies with height z");
                ReportParameter rpHeading = new ReportParameter("heading", "K3");
                ReportParameter rpHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter rpHideZLh = new ReportParameter("hideZLh", "Yes");
                objTopography = null;
                p = null;

                j = null;

                // All parameters go in one SetParameters call; each name has to be declared as a
                // parameter in the embedded report definition.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] 
                { rpExpCategory, rpAlpha, rpZg, rpBasicWindSpeed, rpCategory, 
                rpImpFactor, rpMeanRoofHeight, rpAirDensity, rpConstant, 
                rpKh, rpKd, rpqh, rpMeanSeaLevel, rpKzth, rpTopography, rpUnitLabel, 
                rplh, rph, rph_lh, rpk1, rpx, rpx_lh, rpk2Value, rpk2Label, rpz_lh, rpk3_h, 
                
                rpCompanyName, rpProject, rpSubject, rpLocation, rpFile, rpDate, rpEngg,
                rpEqualTo, rpCatConstant, rpForceLabel, rpHeading, rpHideK2Label, rpHideZLh,
                rpCrossSec,

                thirdPageMomentLabel, thirdPageTotalArea, thirdPageBaseShear, thirdPageBaseMoment,
                rpF1, rpWindDir, rpF2, rpMemType, rpF3,eqTowerParameter
                });

                // The handler hands over the page data only when the report asks for the subreport
                // during processing, so both lists must already be built above.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            }           
            catch (Exception ex) { throw ex; }

        }       

        /// <summary>
        ///  Handles the subreport in displayreport to show reports for pages after first
        ///  It also calls the function which creates the report datasource for the report for each of the
        ///  pages.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {

                // Only the Fig623_A_Page1 subreport receives data; any other path passes through
                // with no data sources added.
                switch (e.ReportPath)
                {
                    // The lists are kept after hand-over, so if the subreport is processed
                    // again it gets the same data.
                    case "Fig623_A_Page1":
                        // The data source names have to match the dataset names that the subreport
                        // declares.
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", (IEnumerable)objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", (IEnumerable)objDesignWindForces));

                        break;
                }
            }
            catch (Exception ex) { throw ex; }
        }
 
        /// <summary>
        /// This function calculates the Design Wind Pressures and returns the list of objects.
        /// </summary>
        /// <returns>List<Fig623_A_DesignWindPressure></returns>
        List<Fig623_A_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();
                Fig623_A_Parameters p = new Fig623_A_Parameters();
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int iGridcontrolHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int iGridcontrolOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sHeightColumn = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;      

                objWindCalculation = null;
                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(meanRoofHeight, iGridcontrolHeights, sHeightColumn);

                List<Fig623_A_DesignWindPressure> lstDesignWindPressure = new List<Fig623_A_DesignWindPressure>();
                float C15 = 0.0F;
                float K3 = 0.0F;
                float Kzt = 0.0F;
                float Kd = 0.0F;
                float qz = 0.0F;
                float I15 = 0.0F;
                float Cf = 0.0F;
                float p_CalculatedValue = 0.0F;

                // Rows are read from the grid's underlying DataTable, not through the view, so
                // sorting or filtering in the grid does not change the order here.
                DataView dataView = (System.Data.DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                // One pressure row per grid row in table order; an empty grid gives an empty list.
                for (int row = 0; row < dataView.Table.Rows.Count; row++)
                {
                    // Columns 0 and 1 hold the band's lower and upper heights, and every factor
                    // below is computed at the upper height.
                    float heightFrom = Convert.ToSingle(dataView.Table.Rows[row][0]);
                    float heightTo = Convert.ToSingle(dataView.Table.Rows[row][1]);                    
                    // An empty column 2 is read as 1, as in GetDesignWindForces, so the same row
                    // gives the same pressure in the two tables.
                    float gustFactor = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[row][2]) == string.Empty ? "1" : dataView.Table.Rows[row][2]);

                    // Getqz computes Kz and Kzt again on its own from the same height, so the qz
                    // shown agrees with the separate factors shown.
                    C15 = GetKz(heightTo);
                    K3 = objTopography.GetK3(heightTo);
                    Kzt = GetKzt(heightTo);
                    Kd = p.Kd;
                    qz = Getqz(heightTo);
                    I15 = gustFactor;
                    // The column 2 value is the only input to Getcf, and the same value is shown
                    // as I15.
                    Cf = Getcf(I15);
                    // GetP recomputes qz and Cf from the same height and value, so p equals qz
                    // times 0.85 times Cf unless the minimum pressure is larger.
                    p_CalculatedValue = GetP(heightTo, I15);

                    lstDesignWindPressure.Add(new Fig623_A_DesignWindPressure(heightFrom.ToString("N2") + "  -  " + heightTo.ToString("N2"),
                                           C15.ToString("N2"), K3.ToString("N2"), Kzt.ToString("N2"),
                                           Kd.ToString("N2"), qz.ToString("N2"), I15.ToString("N2"), Cf.ToString("N2"), p_CalculatedValue.ToString("N2")));
                }

                return lstDesignWindPressure;
            }
            catch (Exception ex) { throw ex; }

        }//GetDesignWindPressure Ends

        /// <summary>
        /// This function calculates the Design Wind Forces and returns the list of objects.
        /// </summary>
        /// <returns>List<Fig623_A_DesignWindForces></returns>
        List<Fig623_A_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int iGridcontrolHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int iGridcontrolOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sHeightColumn = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = null;
                objWindCalculation = new WindCalculation();
                // Each row i of HeightArray is one band: [i,0] is its lower height, [i,1] its
                // upper height, and Area[i] is its area.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, iGridcontrolHeights, sHeightColumn);

                // Shear and FYbar must be assigned before the moment call, because Page5_GetMoment
                // reads both fields rather than taking them as arguments.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);
                Page5_FYbarArray = Page5_GetFYbar(HeightArray);
                Page5_MomentArray = Page5_GetMoment(HeightArray);

                List<Fig623_A_DesignWindForces> lstDesignWindForces = new List<Fig623_A_DesignWindForces>();
                int index = 0;
                int iGustIndex = 0;
                float G15 = 0.0F;

                DataView dataView = (System.Data.DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;


                // Order 0 lists bands from the top down while grid rows count from the top, so the
                // grid row is the row count minus 1 minus the band index.
                if (iGridcontrolOrders == 0)
                {
                    // Walks bands from the highest index down; with 4 grid rows, band 3 reads grid
                    // row 0 and band 0 reads grid row 3.
                    for (index = HeightArray.GetUpperBound(0); index >= 0; index--)
                    {
                        iGustIndex = dataView.Table.Rows.Count - 1 - index;
                        // This is the row GetDesignWindForcesForce reads, so the pressure and the
                        // force of a band come from the same grid row.
                        G15 = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[iGustIndex][2]) == string.Empty ? (object)1F : dataView.Table.Rows[iGustIndex][2]);
                        // Each row shows the band range, its area, the pressure at its upper
                        // height, the band force, and the running shear and moment at that band.
                        lstDesignWindForces.Add(new Fig623_A_DesignWindForces(HeightArray[index, 0].ToString("N2") + "  -  " + HeightArray[index, 1].ToString("N2"),
                                                                            Area[index].ToString("N2"), GetP(HeightArray[index, 1], G15).ToString("N2"),
                                                                            GetDesignWindForcesForce(index, HeightArray[index, 1]).ToString("N0"),
                                                                            Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")));

                    }
                }
                else if (iGridcontrolOrders == 1)
                {
                    // Walks bands upward and reads the grid row equal to the band index; an order
                    // value other than 0 or 1 leaves the list empty, though the shear and moment
                    // arrays are still filled.
                    for (index = 0; index <= HeightArray.GetUpperBound(0); index++)
                    {
                        G15 = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[index][2]) == string.Empty ? (object)1F : dataView.Table.Rows[index][2]);
                        lstDesignWindForces.Add(new Fig623_A_DesignWindForces(HeightArray[index, 0].ToString("N2") + "  -  " + HeightArray[index, 1].ToString("N2"),
                                                                            Area[index].ToString("N2"), GetP(HeightArray[index, 1], G15).ToString("N2"),
                                                                            GetDesignWindForcesForce(index, HeightArray[index, 1]).ToString("N0"),
                                                                            Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")));
                    }

                }//else Ends Here

                return lstDesignWindForces;

            }
            catch (Exception ex) { throw ex; }
        }

        
        /// <summary>
        /// Returns 2.01 times (z / Zg) raised to 2 / Alpha, with z never below 15, so a height of
        /// 10 is treated as 15. If a step throws, the catch returns KZ as it stands, which is 0
        /// when it was not yet set.
        /// </summary>
        float GetKz(float C15)
        {
            double KZ = 0.0D;
            try
            {
                float Zg = GlobalData._GlobalReportAP.Zg;
                float Alpha = GlobalData._GlobalReportAP.Alpha;
               
                KZ = 2.01D * System.Math.Pow((C15 < 15.0F ? 15.0F : C15) / Zg, 2.0F / Alpha);

                return Convert.ToSingle(KZ);
            }
            catch { return Convert.ToSingle(KZ); }
        }

        /// <summary>
        /// This function calculates and returns the Kzt
        /// </summary>
        float GetKzt(float Height)
        {
            // Rows are keyed by topography index in column 0; the lookups below pass column
            // numbers 2, 3 and 4 with that index as the key.
            float[,] CoefTable = {{0, 1.447f, 1.5f, 3},
                                  {1, 0.852f, 4, 2.5f},
                                  {2, 0.852f, 1.5f, 2.5f},
                                  {3, 1.0529f, 1.5f, 4},
                                  {4, 0, 0.25f, 0}};
            // The text is converted directly, so text that is not a number makes Convert.ToSingle
            // throw. This method has no catch, so the exception reaches the caller.
            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);//'3010
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);//'3020

            int Topography = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);// '3030
            int ExpCategory = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);//'2175
            //'RidgeConditions

            float K_h_z = H;
            float K_h_z1 = Lh;
            // K_h_z2 is H / Lh; with Lh 0, float division gives infinity or NaN instead of
            // throwing.
            float K_h_z2 = K_h_z / K_h_z1;
            bool TC1 = K_h_z2 < 0.2f;
            bool TC2 = false;
            bool TC3 = (ExpCategory == 3) && (H < 15.0F);
            bool TC4 = (ExpCategory == 2) && (H < 15.0F);
            bool TC5 = ((ExpCategory == 0) || (ExpCategory == 1)) && (H < 60.0F);

            // Any true condition makes the result 1 and skips the terrain terms: a ratio under
            // 0.2, a height under 15 for exposure index 2 or 3, or under 60 for index 0 or 1. TC2
            // is always false.
            bool rdRidge = TC1 || TC2 || TC3 || TC4 || TC5;
            // Caps the ratio at 0.5: H 30 over Lh 100 gives 0.3, and H 60 over Lh 100 gives 0.5.
            float K_xz = K_h_z2 > 0.5F ? 0.5F : K_h_z2;
            float C41D_B = GlobalData._GlobalReport.Choose(Topography + 1, new float[] { 1.3F, 0.75F, 0.75F, 0.95F, 0 });
            float C41D_C = GlobalData._GlobalReport.Choose(Topography + 1, new float[] { 1.55F, 0.95F, 0.95F, 1.15F, 0 });
            float CL15_B = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(Topography), CoefTable, 2, 1);
            // Each entry is a coefficient times K_xz; when Choose yields the first entry, which is
            // 0, the terrain term vanishes and the result is 1.
            float CR16_E = GlobalData._GlobalReport.Choose(ExpCategory + 1, new float[] { 0, C41D_B * K_xz, CL15_B * K_xz, C41D_C * K_xz });
            // Above a ratio of 0.5 the length used is 2H instead of Lh, so H 60 and Lh 100 give
            // 120.
            float L41D_J = K_h_z2 > 0.5F ? K_h_z * 2.0F : K_h_z1;
            float J15 = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            // The crest distance is divided by that length; the next line subtracts that over the
            // column 3 coefficient from 1, and CT16_D clamps the result to at least 0, so points
            // far from the crest add nothing.
            float L41D_K = J15 / L41D_J;
            float L41D_L = 1.0F - L41D_K / GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(Topography), CoefTable, 3, 1);
            float CT16_D = L41D_L < 0.0F ? 0.0F : L41D_L;
            float CS15_B = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(Topography), CoefTable, 4, 1);
            float H15 = L41D_J;
            // The effect decays with height as exp of minus the column 4 coefficient times z over
            // the length; at z 0 this is 1.
            float L16 = Convert.ToSingle(Math.Exp(-CS15_B * (double)Height / H15));
            // The result is (1 + CR16_E * CT16_D * L16) squared; the values 0.3, 0.5 and 1 give
            // 1.15 squared, about 1.32.
            float M16 = rdRidge ? 1.0F : Convert.ToSingle(Math.Pow(1.0f + CR16_E * CT16_D * L16, 2));

            return M16;
        }//GetKzt

        /// <summary>
        /// This function calculates and returns the Qz
        /// </summary>
        float Getqz(float Height)
        {
            // qz is set only at the end, so any exception inside, such as one from GetKzt's text
            // conversion, makes this method return 0.
            float qz = 0.0F;
            try
            {                
                Fig623_A_Parameters p = new Fig623_A_Parameters();

                float Constant = GlobalData._GlobalReportAP.Constant;
                float Kz = GetKz(Height);
                float Kzt = GetKzt(Height);
                float Kd = p.Kd;
                // V15 holds the basic wind speed squared.
                float V15 = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float I15 = GlobalData._GlobalReportAP.ImportanceFactor;
                float L15 = GlobalData._GlobalReport.UnitPressureValue;

                // Example: Constant 0.002, Kz 1, Kzt 1, Kd 0.85, speed 100, importance 1 and unit
                // factor 1 give 0.002 times 0.85 times 10000 = 17.
                qz = Constant * Kz * Kzt * Kd * V15 * I15 * L15;
                return qz;
            }
            catch { return qz; }

        }
       

        /// <summary>
        /// This function calculates and returns the P
        /// </summary>
        float GetP(float Height, float G15)
        {
            float p = 0.0F;
            try
            {                
                float B15 = 0.85F;
                float J15 = Getcf(G15);
                float QzMinPressure = GlobalData._GlobalReport.MinPressure;

                // Pressure is qz times 0.85 times Cf, raised to the minimum pressure when it falls
                // below it: qz 17 and Cf 2 give 28.9, and a minimum of 30 makes the result 30.
                p = Getqz(Height) * B15 * J15 < QzMinPressure ? QzMinPressure : Getqz(Height) * B15 * J15;
                return p;
            }
            catch { return p; }
        }

        /// <summary>
        /// This function calculates and returns the Cf
        /// </summary>
        float Getcf(float I15)
        {
            float cf = 0.0F;
            try
            {
                // Each option index is compared with 1 below, so only the option that yields 1
                // takes the first branch of each formula.
                int iGridcontrolTowerCross = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optTowerCross);
                int iGridcontrolShapeOfMember = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optMemberShape);                
                int iGridcontrolWindDirection = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optWindDirection);                    

                // K15 is a quadratic in the input x; for cross option 1 it is 4x^2 - 5.9x + 4, so
                // 0.2 gives 0.16 - 1.18 + 4 = 2.98.
                double K15 = (iGridcontrolTowerCross == 1 ? 4 * Math.Pow(I15, 2) - 5.9 * I15 + 4 : 3.4 * Math.Pow(I15, 2) - 4.7 * I15 + 3.4);
                // L15 is 1 for shape option 1; otherwise it is 0.51x^2 + 0.57 capped at 1, so 0.2
                // gives 0.5904.
                double L15 = (iGridcontrolShapeOfMember == 1 ? 1 : Math.Min(1, 0.51 * Math.Pow(I15, 2) + 0.57));
                // M15 differs from 1 only for cross option 1 with a direction option other than 1:
                // 1 + 0.75x capped at 1.2, so 0.2 gives 1.15 and 0.4 gives 1.2.
                double M15 = (iGridcontrolTowerCross == 1 ? (iGridcontrolWindDirection == 1 ? 1 : Math.Min(1.2, 1 + (I15 * 0.75))) : 1);
                
                // With x 0.2, cross 1, shape 1 and direction not 1, the product is 2.98 times 1
                // times 1.15, about 3.43.
                return cf = Convert.ToSingle(K15 * L15 * M15);
            }
            catch { return cf; }
        }

        /// <summary>
        /// Builds cumulative shear from the top band down, so entry i is the sum of band forces at
        /// i and above; forces 10, 20 and 30 at indices 0, 1 and 2 give 60, 50, 30.
        /// </summary>
        float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] ShearArray;
                int nUp;                
                // GetUpperBound(0) is -1 for an array with no rows, which gives a zero-length
                // result and skips the loop.
                nUp = HeightArray.GetUpperBound(0);               
                ShearArray = new float[nUp + 1];
                int i;
                for (i = nUp; i >= 0; i--)
                {
                    // The top band assigns rather than adds, so a value left in shearValue from an
                    // earlier call cannot carry over.
                    if (i == nUp)
                        ShearArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    else
                        ShearArray[i] = shearValue = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                }
                shearValue = 0.0F;

                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cumulative sum, from the top down, of band force times band mid height; a band from 10
        /// to 20 with force 5 adds 5 times 15 = 75.
        /// </summary>
        float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbar;
                int upperU;
                upperU = HeightArray.GetUpperBound(0);                
                FYbar = new float[upperU + 1];
                int i;
                for (i = upperU; i >= 0; i--)
                {
                    if (i == upperU)
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2.0F;
                        FYbar[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2.0F + fYbar;
                        FYbar[i] = fYbar;
                    }

                }
                fYbar = 0.0F;

                return FYbar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The moment at band i is FYbar[i] minus Shear[i] times that band's lower height, which
        /// sums each force above times its arm from that height. The result is divided by the force
        /// unit factor and multiplied by the moment unit factor.
        /// </summary>
        float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int nupper;               
                nupper = HeightArray.GetUpperBound(0);                
                // Writes the field directly as well as returning it; both arrays it reads must
                // come from the same HeightArray so their lengths match.
                Page5_MomentArray = new float[nupper + 1];
                int i;
                for (i = nupper; i >= 0; i--)
                {
                    // Example with unit factors 1: a band from 10 to 20 with force 5 has FYbar 75
                    // and shear 5, giving 75 - 50 = 25, the force times the 5-unit arm from 10 up
                    // to 15.
                    Page5_MomentArray[i] = (
                        Page5_FYbarArray[i] - (
                        Page5_ShearArray[i] * HeightArray[i, 0]
                        )) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
             

        /// <summary>
        /// Band force is area times pressure, with pressure divided by the pressure unit factor and
        /// multiplied by the force unit factor; area 50 and pressure 20 with both factors 1 give
        /// 1000.
        /// </summary>
        float GetDesignWindForcesForce(int index, float Height)
        {

            try
            {

                DataView dataView = (System.Data.DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                int iGridcontrolOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders); // Reads form Options

                int row = 0;
                // Maps the band index to a grid row as the force list loops do: reversed for order
                // 0 and direct otherwise. The option is read again on each call.
                if (iGridcontrolOrders == 0)
                    row = dataView.Table.Rows.Count - 1 - index;
                else
                    row = index;

                // An empty gust cell here defaults to 1, the same as in the force list.
                float G15 = Convert.ToSingle(Convert.ToString(dataView.Table.Rows[row][2]) == string.Empty ? "1" : dataView.Table.Rows[row][2]);
                // Area is indexed by band, while the column 2 value comes from the mapped grid
                // row.
                float area = Area[index];
                float pressure = GetP(Height, G15);

                // Getqz multiplies by the pressure unit factor, so for pressures above the minimum
                // this division takes that factor back out before the force factor is applied.
                return (area * (pressure / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue);

            }  // try Ends Here
            catch (Exception ex) { throw ex; }

        }

    }
}
