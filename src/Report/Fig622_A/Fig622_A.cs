/*
 * Fills a WinForms ReportViewer with an embedded local report of wind pressures and forces for
 * each height band. GetReportData first loads the area array, then builds the pressure rows and
 * the force rows. Building the force rows also fills the cumulative shear, force-times-height and
 * moment arrays held in fields, and the total area, base shear and base moment parameters read
 * those arrays next. Every band's numbers come from one chain: Getqz combines GetKz and GetKzt
 * with the global wind settings, Getcf picks a force coefficient, GetP applies 0.85 and the
 * minimum pressure, and GetDesignWindForcesForce multiplies by the band's area. The two row lists
 * stay in fields until the subreport-processing handler passes them to the subreport.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.Report.Helper;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig622_A
{
    /// <summary>
    /// Each call to GetReportData recalculates everything from GlobalData and the form controls,
    /// overwriting the row lists and Page5 arrays held in fields.
    /// </summary>
    class Fig622_A : IReport
    {
        #region Variables
        /// <summary>
        /// Each row-building method replaces this with a new instance before calling
        /// HeightIntervalArray.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();
        List<Fig622_A_DesignWindPressure> objDesignWindPressure;
        List<Fig622_A_DesignWindForces> objDesignWindForces;
        /// <summary>
        /// Area of each height band. Index i matches row i of the height interval array, so it
        /// needs at least as many entries as there are bands, or Area[index] throws.
        /// </summary>
        float[] Area; // Area Array
        /// <summary>
        /// Cumulative shear. Entry i is band i's force plus the forces of every band with a higher
        /// index, so entry 0 is the total that is reported as base shear.
        /// </summary>
        float[] Page5_ShearArray;
        /// <summary>
        /// Running sum, from the last band down to band i, of each band's force times the mean of
        /// its two interval bounds.
        /// </summary>
        float[] Page5_FYbarArray;
        /// <summary>
        /// Moment for each band, derived from the two arrays above. Entry 0 is reported as base
        /// moment.
        /// </summary>
        float[] Page5_MomentArray;
        /// <summary>
        /// Running total carried between loop passes in Page5_GetDesignWindForcesShear. It is reset
        /// to zero at the end so the next call does not start from the old total.
        /// </summary>
        float shearValue;
        /// <summary>
        /// Running total for Page5_GetFYbar, reset to zero after each pass for the same reason.
        /// </summary>
        float fYbar;
        #endregion

        /// <summary>
        /// Order matters. Area must be set before GetDesignWindForces because every force reads
        /// Area[index]. GetDesignWindForces must also run before the baseShear and baseMoment
        /// parameters, because those read index 0 of arrays it fills.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //Calculaitng Area
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();
                
                //For Height Intervals
                objDesignWindPressure = GetDesignWindPressure(); // Page:1
                objDesignWindForces = GetDesignWindForces(); // Page:2

                // The report layout is loaded by its full resource name from the assembly, not
                // from a file on disk.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig622_A.Fig622_A.rdlc";

                WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
                ReportParameter param_CompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter param_Project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter param_Subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter param_Location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter param_File = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter param_Date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter param_Eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                Fig622_A_Parameters report = new Fig622_A_Parameters();
                ReportParameter param_ExposureCategory = new ReportParameter("expCategory", report.ExposureCategory.ToString());
                ReportParameter param_Alpha = new ReportParameter("alpha", report.Alpha.ToString());
                ReportParameter param_Zg = new ReportParameter("zg", report.Zg.ToString());
                ReportParameter param_BasicWindSpeed = new ReportParameter("basicWindSpeed", report.BasicWindSpeed.ToString());
                ReportParameter param_Category = new ReportParameter("category", report.Category.ToString());
                ReportParameter param_ImportanceFactor = new ReportParameter("impFactor", report.ImportanceFactor.ToString());
                ReportParameter param_MeanRoofHeight = new ReportParameter("meanRoofHeight", report.MeanRoofHeight.ToString());
                ReportParameter param_AirDensity = new ReportParameter("airDensity", report.AirDensity.ToString());
                ReportParameter param_Constant = new ReportParameter("constant", report.Constant.ToString());
                ReportParameter param_Kh = new ReportParameter("kh", report.Kh.ToString());
                // Kd is a float rather than a preformatted string, so it is formatted to two
                // decimals here.
                ReportParameter param_Kd = new ReportParameter("kd", report.Kd.ToString("N2"));
                ReportParameter param_qh = new ReportParameter("qh", report.qh.ToString());
                ReportParameter param_MeanSeaLevel = new ReportParameter("meanSeaLevel", report.MeanSeaLevel.ToString());
                ReportParameter param_Kzth = new ReportParameter("kzth", report.Kzth.ToString());
                ReportParameter param_Topography = new ReportParameter("topography", report.Topography.ToString());

                //NOTE: Common Parameters for Page2 & Page3
                ReportParameter param_UnitLabel = new ReportParameter("unitLabel", report.UnitLabel.ToString());
                ReportParameter param_CategoryConstant = new ReportParameter("catConstant", report.CategoryConstant.ToString());
                ReportParameter param_EqualTo = new ReportParameter("equalTo", "=");
                
                //NOTE: Extra Parameters for Page2
                ReportParameter param_ForceLabel = new ReportParameter("forceLabel", report.ForceLabel.ToString());
                // These are fixed strings that do not depend on any input.
                ReportParameter param_Page2_Heading = new ReportParameter("heading", "K3");
                ReportParameter param_Page2_HideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter param_Page2_HideZLh = new ReportParameter("hideZLh", "Yes");

                //NOTE: Extra Parameters for Page3
                ReportParameter param_MomentLabel = new ReportParameter("momentLabel", report.MomentLabel.ToString());
                // Sum of all band areas, rounded for display. For example, bands of 12.4 and 20.3
                // give 32.7, shown as 33.
                ReportParameter param_TotalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0"));
                // Index 0 holds the sum of all band forces, because the shear array accumulates
                // from the last index down to 0.
                ReportParameter param_BaseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter param_BaseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                ReportParameter param_MemberShapeLabel = new ReportParameter("memberShapeLabel", report.MemberShapeLabel.ToString());
                ReportParameter param_MemberShapeValue = new ReportParameter("memberShapeValue", report.MemberShapeValue.ToString());
                ReportParameter param_Ratio = new ReportParameter("ratio", report.Ratio.ToString());
                ReportParameter param_Equation = new ReportParameter("equation", "= qz.G.Cf");

                //NOTE: Extra parameters for Page3 & Page4
                Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_SubReport = new Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                // Lengths from the topography object get a " ft" suffix. The ratios and factors
                // below are plain two-decimal numbers.
                ReportParameter param_Lh = new ReportParameter("lh", objTopogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter param_H = new ReportParameter("h", objTopogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter param_H_Lh = new ReportParameter("h_lh", objTopogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter param_K1 = new ReportParameter("k1", objTopogarphy_SubReport.K1.ToString("N2"));
                ReportParameter param_X = new ReportParameter("x", objTopogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter param_X_Lh = new ReportParameter("x_lh", objTopogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter param_K2Value = new ReportParameter("k2Value", objTopogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter param_K2Label = new ReportParameter("k2Label", objTopogarphy_SubReport.K2Label.ToString());
                ReportParameter param_Z_Lh = new ReportParameter("z_lh",objTopogarphy_SubReport.Z_Lh.ToString("N2"));

                ReportParameter param_K3_H = new ReportParameter("k3_h", "Varies with height z");

                objTopogarphy_SubReport = null;
                report = null;
                objJobInformation = null;

                // All parameters are set in a single call. Each name string is the key the report
                // definition reads.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { param_ExposureCategory, param_Alpha, param_Zg, param_BasicWindSpeed, param_Category, param_ImportanceFactor, 
                                                                                param_MeanRoofHeight, param_AirDensity, param_Constant, param_Kh, param_Kd, param_qh, param_MeanSeaLevel, param_Kzth, 
                                                                                param_Topography, param_UnitLabel, param_Lh, param_H, param_H_Lh, param_K1, param_X, param_X_Lh, param_K2Value, 
                                                                                param_K2Label, param_Z_Lh, param_K3_H, param_CompanyName, param_Project, param_Subject, param_Location, param_File,  param_Date,
                                                                                param_Eng, param_EqualTo, param_CategoryConstant, param_ForceLabel, param_Page2_Heading, param_Page2_HideK2Label, param_Page2_HideZLh,
                                                                                param_MomentLabel, param_TotalArea, param_BaseShear, param_BaseMoment, param_MemberShapeLabel, param_MemberShapeValue, param_Ratio,
                                                                                param_Equation
                                                                              });

                // The handler is attached after the row lists are built, so at render time it
                // reads lists that this call has already set.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            }
            catch(Exception ex) 
            {
                throw ex;
            }
        }

        /// <summary>
        /// The viewer calls this for each subreport it processes. Only the path "Fig622_A_Page1"
        /// gets data sources; any other path gets none from here.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    // Both tables go to the same subreport, and the lists are kept after the
                    // first hand-off, so a later processing pass for this path gets the same
                    // sources.
                    case "Fig622_A_Page1":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", (System.Collections.IEnumerable)objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", (System.Collections.IEnumerable)objDesignWindForces));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Private Methods

        /// <summary>
        /// Builds one row per height band for the pressure table, listed in the order the user
        /// picked; if any step fails, the error is passed on to the caller.
        /// </summary>
        private List<Fig622_A_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                // K3 for each band comes from the topography object. The parameters object
                // supplies Kd and the ratio text.
                Topogarphy_SubReport.AP_Topogarphy_SubReport obj = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                Fig622_A_Parameters report = new Fig622_A_Parameters();

                //NOTE: Calling Other helper functions from "WindCalculation" class.
                //General
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;

                //Only for Height Intervals
                int rbHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                // Index 0 lists bands from the highest index down, and index 1 lists them from
                // index 0 up. Any other index matches no case, so the list comes back empty.
                int rbOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                String sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Each row holds the two bounds of a band. Column 1 is the height used for every
                // coefficient.
                float[,] HeightIntervalArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, rbHeightIndex, sUserDefindeGridCol3);

                List<Fig622_A_DesignWindPressure> collection = new List<Fig622_A_DesignWindPressure>();
                
                float Kz = 0f, K3 = 0f, Kzt = 0f, Kd = 0f, qz = 0f, Ratio = 0f, Cf = 0f, P = 0f;
                int index = 0;

                switch (rbOrderIndex)
                {
                    //NOTE: Top to Bottom
                    case 0:
                        for (index = HeightIntervalArray.GetUpperBound(0); index >= 0; index--)
                        {
                            // Kz is computed here only for display; Getqz calls GetKz again with
                            // the same height.
                            Kz = System.Convert.ToSingle(GetKz(HeightIntervalArray[index, 1]));
                            K3 = obj.GetK3(HeightIntervalArray[index, 1]);
                            Kzt = GetKzt(HeightIntervalArray[index, 1]);
                            Kd = report.Kd;
                            qz = System.Convert.ToSingle(Getqz(HeightIntervalArray[index, 1]));
                            // The ratio text is parsed again for every row. Non-numeric text
                            // throws, and the catch below rethrows it.
                            Ratio = System.Convert.ToSingle(report.Ratio);
                            // Cf depends on qz only in the round-member branch of Getcf.
                            Cf = System.Convert.ToSingle(Getcf(qz));
                            P = System.Convert.ToSingle(GetP(qz, Cf));
                            // The band label shows column 0, then column 1, each to two decimals.
                            // For example, 0 and 15 give "0.00  -  15.00".
                            collection.Add(new Fig622_A_DesignWindPressure(HeightIntervalArray[index, 0].ToString("N2") + "  -  " + HeightIntervalArray[index, 1].ToString("N2"), Kz.ToString("N2"), K3.ToString("N2"), Kzt.ToString("N2"), Kd.ToString("N2"), qz.ToString("N2"), Ratio.ToString("N2"), Cf.ToString("N2"), P.ToString("N2")));
                        }
                        break;
                    //NOTE: Bottom to Top
                    case 1:
                        for (index = 0; index <= HeightIntervalArray.GetUpperBound(0); index++)
                        {
                            // Gives the same values as case 0. The extra Convert.ToSingle on an
                            // already-float value changes nothing.
                            Kz = System.Convert.ToSingle(GetKz(Convert.ToSingle(HeightIntervalArray[index, 1])));
                            K3 = obj.GetK3(HeightIntervalArray[index, 1]);
                            Kzt = GetKzt(HeightIntervalArray[index, 1]);
                            Kd = report.Kd;
                            qz = System.Convert.ToSingle(Getqz(HeightIntervalArray[index, 1]));
                            Ratio = System.Convert.ToSingle(report.Ratio);
                            Cf = System.Convert.ToSingle(Getcf(qz));
                            P = System.Convert.ToSingle(GetP(qz, Cf));
                            collection.Add(new Fig622_A_DesignWindPressure(HeightIntervalArray[index, 0].ToString("N2") + "  -  " + HeightIntervalArray[index, 1].ToString("N2"), Kz.ToString("N2"), K3.ToString("N2"), Kzt.ToString("N2"), Kd.ToString("N2"), qz.ToString("N2"), Ratio.ToString("N2"), Cf.ToString("N2"), P.ToString("N2")));
                        }
                        break;
                }

                return collection;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one force-table row per band in the chosen order. As a side effect it fills the
        /// three Page5 arrays that GetReportData reads afterwards. Any exception yields null
        /// instead of being rethrown.
        /// </summary>
        private List<Fig622_A_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                //NOTE: Calling Other helper functions from "WindCalculation" class.
                //General
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;

                //Only for Height Intervals
                int rbHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int rbOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                String sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightIntervalArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, rbHeightIndex, sUserDefindeGridCol3);
                // The order is required. Page5_GetMoment reads both the shear array and the
                // force-times-height array, so those two must be filled first.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightIntervalArray);
                Page5_FYbarArray = Page5_GetFYbar(HeightIntervalArray);
                Page5_MomentArray = Page5_GetMoment(HeightIntervalArray);

                List<Fig622_A_DesignWindForces> collection = new List<Fig622_A_DesignWindForces>();
                
                int index = 0;
                float qz;
                float Cf;
                float P;
                switch (rbOrderIndex)
                {
                    //NOTE: Top to Bottom
                    case 0:
                        for (index = HeightIntervalArray.GetUpperBound(0); index >= 0; index--)
                        {
                            qz = System.Convert.ToSingle(Getqz(HeightIntervalArray[index, 1]));
                            Cf = System.Convert.ToSingle(Getcf(qz));
                            P = System.Convert.ToSingle(GetP(qz, Cf));
                            // Area, shear and moment are looked up by the band's array index, not
                            // by row position, so each value stays with its band in either display
                            // order.
                            collection.Add(new Fig622_A_DesignWindForces(HeightIntervalArray[index, 0].ToString("N2") + "  -  " + HeightIntervalArray[index, 1].ToString("N2"), Area[index].ToString("N2"), P.ToString("N2"), GetDesignWindForcesForce(index, HeightIntervalArray[index, 1]).ToString("N0"), Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")));
                        }
                        break;
                    //NOTE: Bottom to Top
                    case 1:
                        for (index = 0; index <= HeightIntervalArray.GetUpperBound(0); index++)
                        {
                            qz = System.Convert.ToSingle(Getqz(HeightIntervalArray[index, 1]));
                            Cf = System.Convert.ToSingle(Getcf(qz));
                            P = System.Convert.ToSingle(GetP(qz, Cf));
                            collection.Add(new Fig622_A_DesignWindForces(HeightIntervalArray[index, 0].ToString("N2") + "  -  " + HeightIntervalArray[index, 1].ToString("N2"), Area[index].ToString("N2"), P.ToString("N2"), GetDesignWindForcesForce(index, HeightIntervalArray[index, 1]).ToString("N0"), Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")));
                        }
                        break;
                }

                return collection;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Exposure coefficient for height C15: 2.01 × (C15 / Zg)^(2 / Alpha), with heights under
        /// 15 raised to 15. For example, C15 = 10, Zg = 900 and Alpha = 9.5 give 2.01 ×
        /// (15/900)^0.2105 ≈ 0.85. If anything throws before sec is set, 0 is returned.
        /// </summary>
        private float GetKz(float C15)
        {
            double sec = 0;

            try
            {
                //NOTE: Only for Intervals we calculate from Embedded Point
                float z = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
                float Alpha = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;
                sec = 2.01 * Math.Pow((((C15 < 15) ? 15 : C15) / z), 2 / Alpha);

                return System.Convert.ToSingle(sec);
            }
            catch
            {
                return System.Convert.ToSingle(sec);
            }
        }

        /// <summary>
        /// Topographic factor for one height. It is 1 when any exemption test holds; otherwise it
        /// is (1 + K1 × K2Label × E)^2, where E falls off exponentially with Height. There is no
        /// try block, so a text box that fails to parse throws to the caller.
        /// </summary>
        private float GetKzt(float Height)
        {
            //NOTE: Only for Intervals we calculate from Embedded Point
            //Hill Shape, K1/H, Exposure, K2, K3/X
            float[,] Data = { { 0, 1.447f, 1.5f, 3 }, 
                              { 1, 0.852f, 4, 2.5f }, 
                              { 2, 0.852f, 1.5f, 2.5f }, 
                              { 3, 1.0529f, 1.5f, 4 }, 
                              { 4, 0, 0.25f, 0 } };

            // These values are read straight from the text boxes on every call. A non-numeric
            // entry throws here, and Getqz turns that into qz = 0.
            float H = System.Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text); // Height of 2dHill/escarpment
            float Lh = System.Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text); // Distance upwind of crest
            int rbtopIndex = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
            int rbcatIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);

            float HLh = H;
            float Llh = Lh;
            // This is float division, so an Lh of zero gives an infinite or NaN ratio rather than
            // an exception.
            float H_Lh = HLh / Llh;

            bool cond_1 = (H_Lh < 0.2f) ? true : false;
            bool cond_2 = false;
            bool cond_3 = ((rbcatIndex == 3) && (H < 15)) ? true : false;
            bool cond_4 = ((rbcatIndex == 2) && (H < 15)) ? true : false;
            bool cond_5 = ((rbcatIndex == 1 || rbcatIndex == 0) && (H < 60)) ? true : false;

            // Kzt is forced to 1 when the ratio is under 0.2, or when H is under the limit for the
            // selected exposure index: 15 for indices 2 and 3, and 60 for indices 0 and 1.
            bool cond_Kzt = (cond_1 || cond_2 || cond_3 || cond_4 || cond_5) ? true : false;

            // The ratio is capped at 0.5. For example, H = 60 and Lh = 100 give 0.6, which is used
            // as 0.5.
            float K1_H = (H_Lh > 0.5f) ? 0.5f : H_Lh;
            float Hill_Shape = GlobalData._GlobalReport.Choose((rbtopIndex + 1), new float[] { (1.3f), (0.75f), (0.75f), (0.95f), (0) });
            float K1_H_Max2dRidge = GlobalData._GlobalReport.Choose((rbtopIndex + 1), new float[] {(1.55f), (0.95f), (0.95f), (1.15f), (0)});
            float Catg_Value = GlobalData._GlobalReport.GetVLookupValue(System.Convert.ToSingle(rbtopIndex), Data, 2);

            // The multiplier for K1_H is chosen by the exposure index, not the topography index,
            // from four candidates.
            float K1 = GlobalData._GlobalReport.Choose((rbcatIndex + 1), new float[] { (0), (Hill_Shape * K1_H), (Catg_Value * K1_H), (K1_H_Max2dRidge * K1_H) });

            // For ratios above 0.5 the horizontal length becomes 2 × H. For example, H = 60 and Lh
            // = 100 give 120, and X = 60 then gives K2 = 0.5.
            float K2_X_Dis = (H_Lh > 0.5f) ? HLh * 2 : Llh;
            float X = System.Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float K2 = X / K2_X_Dis;
            float app = 1f - K2 / GlobalData._GlobalReport.GetVLookupValue(System.Convert.ToSingle(rbtopIndex), Data, 3);
            // Negative values are clipped to 0. Past the table distance this term is then zero,
            // and Kzt comes out as exactly 1.
            float K2Label = (app < 0f) ? 0f : app;

            float Exposure = GlobalData._GlobalReport.GetVLookupValue(System.Convert.ToSingle(rbtopIndex), Data, 4);
            float L = K2_X_Dis;
            // Decays with Height relative to L. For example, a column-4 value of 2, Height 30 and
            // L 120 give exp(−0.5) ≈ 0.61.
            float E = System.Convert.ToSingle(Math.Exp((-Exposure) * Height / L));

            float Kzt = (cond_Kzt) ? 1 : System.Convert.ToSingle(Math.Pow((1 + K1 * K2Label * E), 2));

            return Kzt;
        }

        /// <summary>
        /// Velocity pressure at a height: Constant × Kz × Kzt × Kd × V² × I, scaled by
        /// UnitPressureValue. Any exception, including a failed text read in GetKzt, returns 0
        /// instead.
        /// </summary>
        private float Getqz(float Height)
        {
            float qz = 0;

            try
            {
                Fig622_A_Parameters report = new Fig622_A_Parameters();

                float Constant = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant;
                float Kz = GetKz(Height);
                float Kzt = GetKzt(Height);
                float Kd = report.Kd;
                float BasicWindSpeed = System.Convert.ToSingle(Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float ImportanceFactor = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor;
                float UnitPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                qz = (Constant * Kz * Kzt * Kd * BasicWindSpeed * ImportanceFactor) * UnitPressure;

                return qz;
            }
            catch
            {
                return qz;
            }
        }

        /// <summary>
        /// Design pressure qz × 0.85 × cf, raised to MinPressure when it falls below it. For
        /// example, qz = 30 and cf = 1.2 give 30.6; a MinPressure of 40 would return 40 instead.
        /// Returns 0 if anything throws.
        /// </summary>
        private float GetP(float qz, float cf)
        {
            float P = 0;
            
            try
            {
                float G = 0.85f;
                P = ((qz * G * cf) < WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure) ? WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure : (qz * G * cf);

                return P;
            }
            catch
            {
                return P;
            }
        }

        /// <summary>
        /// Force coefficient from a four-row table. The ratio text selects the row (under 0.1 gives
        /// 1, up to 0.3 gives 2, up to 0.7 gives 3). The member type and D × √qz select the column.
        /// </summary>
        private float Getcf(float qz)
        {
            float Cf = 0;

            try
            {
                float[,] Data = { { 0.1f, 2, 1.2f, 0.8f }, 
                              { 0.3f, 1.8f, 1.3f, 0.9f }, 
                              { 0.7f, 1.6f, 1.5f, 1.1f }, 
                              { 1, 1.6f, 1.5f, 1.1f } };

                // Both texts are parsed before the member type is checked, so the diameter must be
                // numeric even for flat-sided members. A parse failure is rethrown.
                float D = System.Convert.ToSingle(GlobalData.F621_txtDiameter.Text);
                float z_h = System.Convert.ToSingle(GlobalData.F621_txttxtRatio.Text);
                int catIndex = -1;

                // A ratio above 0.7 uses the last table row.
                if (z_h < 0.1f)
                {
                    catIndex = 1;
                }
                else if (z_h <= 0.3f)
                {
                    catIndex = 2;
                }
                else if (z_h <= 0.7f)
                {
                    catIndex = 3;
                }
                else
                {
                    catIndex = 4;
                }

                // The three values taken from the chosen row are used below: the first for
                // flat-sided members, the second and third for round members below or above the
                // 2.5 limit.
                float TypeFirst = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(Data, catIndex, 2);
                float TypeSecond = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(Data, catIndex, 3);
                float TypeThird = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(Data, catIndex, 4);

                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) == 0) // Flat-Sided
                {
                    Cf = TypeFirst;
                }
                else // Round
                {
                    // For example, D = 1 and qz = 9 give 3, which is above 2.5, so TypeThird is
                    // used. D = 0.5 gives 1.5, so TypeSecond is used.
                    if ((D * Math.Pow(qz, 0.5)) <= 2.5)
                    {
                        Cf = TypeSecond;
                    }
                    else
                    {
                        Cf = TypeThird;
                    }
                }

                return Cf;
            }
            catch
            {
                throw;
            }
        }

        //Page5
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            float[] shearArray = null;

            try
            {
                int UBound = HeightArray.GetUpperBound(0);
                shearArray = new float[UBound + 1];

                // Walks from the last band down to band 0, adding each band's force to shearValue.
                // For example, forces of 10, 20 and 30 at indexes 0 to 2 give shears of 60, 50 and
                // 30.
                for (int i = UBound; i >= 0; i--)
                {
                    if (i == UBound)
                    {
                        shearValue = shearArray[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    }
                    else
                    {
                        shearValue = shearArray[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                    }
                }
                // Reset so the next call does not start from this call's total.
                shearValue = 0;

                return shearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Running sum, from the last band down, of force × the midpoint of the band's two bounds.
        /// For example, a single band from 0 to 10 with force 100 gives 100 × 5 = 500.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbarArray;
                int UpperBound = HeightArray.GetUpperBound(0);
                FYbarArray = new float[UpperBound + 1];

                for (int i = UpperBound; i >= 0; i--)
                {
                    if (i == UpperBound)
                    {
                        fYbar = ((GetDesignWindForcesForce(i, HeightArray[i, 1]) * ((HeightArray[i, 1] + HeightArray[i, 0])) / 2));
                        FYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = ((GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2)) + fYbar;
                        FYbarArray[i] = fYbar;
                    }
                }
                // Reset so the next call starts from zero.
                fYbar = 0;

                return FYbarArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment of bands i and higher about band i's column-0 bound: FYbar[i] − Shear[i] × bound,
        /// converted from force units to moment units. For example, band 0 to 10 with force 100 and
        /// unit values of 1 gives 500 − 100 × 0 = 500. This needs both source arrays filled for the
        /// same bands, and it writes the Page5_MomentArray field directly.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int UpperBound = HeightArray.GetUpperBound(0);
                Page5_MomentArray = new float[UpperBound + 1];

                for (int i = UpperBound; i >= 0; i--)
                {
                    Page5_MomentArray[i] = ((Page5_FYbarArray[i] - Page5_ShearArray[i] * (HeightArray[i, 0])) / (WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue)) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force on one band: its area × (p / UnitPressureValue) × UnitForceValue, which divides
        /// out the pressure scaling applied in Getqz. For example, area 10, p 25 and unit values of
        /// 1 give 250. qz, cf and p are recomputed on every call, so the shear, force-times-height
        /// and row loops each evaluate them afresh.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                float CalArea = Area[index];
                float qp = Getqz(Height);
                float cf = Getcf(qp);
                float p = GetP(qp, cf);
                float Force = CalArea * (p / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                return Force;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
