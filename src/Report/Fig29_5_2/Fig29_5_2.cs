/*
 * Builds the parameters and table data for a report viewer that shows wind pressure and force for
 * each height interval, reading its inputs from global form state. GetReportData reads Kd and the
 * areas first. It then picks one of three embedded layouts by the selected gust effect factor
 * category and fixes the gust factor G before building the two table lists, because every pressure
 * is computed with G. Each row's pressure is qz times G times cf, raised to a minimum, and each
 * row's force scales that pressure by the row's area. Shear, force-times-height and moment arrays
 * are built as running sums from the last row back to row 0. The lists stay in fields and are
 * handed to the Page1 subreport through a handler attached last.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Helper;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig29_5_2
{
    /// <summary>
    /// Keeps the inputs and results of one report build in fields, so the helper methods read Kd,
    /// G_Factor and Area from this shared state rather than taking them as arguments. GetReportData
    /// must therefore run before the subreport handler fires.
    /// </summary>
    class Fig29_5_2 : IReport 
    {
        /// <summary>
        /// The lists are built per report and kept for every Page1 subreport pass.
        /// </summary>
        List<Fig29_5_2_DesignWindPressure> objDesignWindPressure = null;
        List<Fig29_5_2_DesignWindForces> objDesignWindForces = null;
        
        /// <summary>
        /// Replaced by a new instance each time GetDesignWindPressure or GetDesignWindForces
        /// computes the height intervals, so this first instance only lasts until then.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation(); 
        /// <summary>
        /// Gust factor that GetP reads for every pressure. It is set in the gust-category switch
        /// before either table list is built; built earlier, the lists would use 0.
        /// </summary>
        float G_Factor;
        /// <summary>
        /// Passed to every qz computation in this class and filled by ComputeValues at the start of
        /// GetReportData.
        /// </summary>
        float Kd;
        /// <summary>
        /// Holds one area per height-interval row, indexed by the same row index as the height
        /// array. Its sum is shown as the total-area parameter.
        /// </summary>
        float[] Area;

        /// <summary>
        /// Running shear: index i holds the force of row i plus the forces of every row after it.
        /// Index 0 therefore holds the sum over all rows, which is shown as base shear.
        /// </summary>
        float[] Page5_ShearArray;
        /// <summary>
        /// Running sum of each row's force times the mean of that row's two heights, accumulated
        /// the same way as the shear array. It is only used to derive the moment array.
        /// </summary>
        float[] Page5_FYbarArray;
        /// <summary>
        /// Per-row moment derived from the two arrays above. Index 0 is shown as base moment.
        /// </summary>
        float[] Page5_MomentArray;

        /// <summary>
        /// Accumulator for Page5_GetDesignWindForcesShear. It is reset to 0 after each pass.
        /// </summary>
        float shearValue = 0;
        /// <summary>
        /// Accumulator for Page5_GetFYbar, reset to 0 after each pass in the same way.
        /// </summary>
        float fYbar = 0;

        /// <summary>
        /// Must run before any qz is computed, since every QzatZ_Chapt29 call in this class takes
        /// Kd from the field.
        /// </summary>
        private void ComputeValues()
        {
            Kd = GlobalData._GlobalReportAP.Kd;
        }
        #region

        /// <summary>
        /// Sets the viewer's embedded report path and parameters for the selected gust effect
        /// factor category, then attaches the subreport handler. Parameters shared by all three
        /// layouts are built first. Each branch then adds its own G and gust values, builds both
        /// table lists and adds base shear and base moment.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                ComputeValues();
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Must be filled before GetDesignWindForces runs, because each row force reads
                // Area at that row's index.
                Area = objAreaCalculation.CalculateAreas();

                JobInformation.JobInformation job = new JobInformation.JobInformation();

                ReportParameter companyName = new ReportParameter("companyName", job.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", job.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", job.Subject.ToString());
                ReportParameter location = new ReportParameter("location", job.Location.ToString());
                ReportParameter file = new ReportParameter("file", job.File.ToString());
                ReportParameter date = new ReportParameter("date", job.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", job.Engg.ToString());

                Fig29_5_2_Parameters parameter = new Fig29_5_2_Parameters();

                ReportParameter expCategory = new ReportParameter("expCategory", parameter.ExposureCategory.ToString());

                ReportParameter alpha = new ReportParameter("alpha", parameter.Alpha.ToString());

                ReportParameter zg = new ReportParameter("zg", parameter.Zg.ToString());


                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", parameter.BasicWindSpeed.ToString());
                ReportParameter category = new ReportParameter("category", parameter.Category.ToString());
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", parameter.MeanRoofHeight.ToString());
                ReportParameter airDensity = new ReportParameter("airDensity", parameter.AirDensity.ToString());

                ReportParameter constant = new ReportParameter("constant", parameter.Constant.ToString());
                // Kd is formatted to two decimals here and in every pressure row, so both places
                // show the same rounding.
                ReportParameter kd = new ReportParameter("kd", Kd.ToString("N2"));

                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", parameter.MeanSeaLevel.ToString());
                ReportParameter topography = new ReportParameter("topography", parameter.Topography.ToString());

                ReportParameter unitLabel = new ReportParameter("unitLabel", parameter.UnitLabel.ToString());
                ReportParameter catConstant = new ReportParameter("catConstant", parameter.CategoryConstant.ToString());

                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter forceLabel = new ReportParameter("forceLabel", parameter.ForceLabel.ToString());
                ReportParameter momentLabel = new ReportParameter("momentLabel", parameter.MomentLabel.ToString());
                // N0 rounds the summed area to a whole number with group separators, formatted by
                // the current culture; for example, 1234.6 becomes 1,235 under a comma-grouping
                // culture.
                ReportParameter totalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0"));
               
                ReportParameter memberShapeLabel = new ReportParameter("memberShapeLabel", parameter.MemberShapeLabel.ToString());
                ReportParameter memberShapeValue = new ReportParameter("memberShapeValue", parameter.MemberShapeValue.ToString());
                ReportParameter ratio = new ReportParameter("ratio", parameter.Ratio.ToString());
                ReportParameter equation = new ReportParameter("equation", "= qz G Cf");

                #region Topography Value Calculation

                AP_Topogarphy_SubReport topoCalculations = new AP_Topogarphy_SubReport();

                ReportParameter lh = new ReportParameter("lh", topoCalculations.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", topoCalculations.H.ToString("N2") + " ft");

                ReportParameter h_lh = new ReportParameter("h_lh", topoCalculations.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", topoCalculations.K1.ToString("N2"));


                ReportParameter x = new ReportParameter("x", topoCalculations.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", topoCalculations.X_Lh.ToString("N2"));

                ReportParameter k2Value = new ReportParameter("k2Value", topoCalculations.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", topoCalculations.K2Label.ToString());


                ReportParameter z_lh = new ReportParameter("z_lh", topoCalculations.Z_Lh.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", "Varies with height z");

                #endregion

                // The heading, the k3 note above and both hide flags are fixed text, the same for
                // every report built here whatever the input.
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");

                // The selected radio index is cast straight to the category enum, so the index
                // order must match the enum order. An index that matches none of the three cases
                // leaves the report path and parameters unset.
                GustEffectFactorCategory gefc = (GustEffectFactorCategory)GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);

                switch (gefc)
                {
                    case GustEffectFactorCategory.Simple:

                        // The Simple category uses a fixed G, formatted with default ToString
                        // rather than the N3 used in the other two branches.
                        G_Factor = 0.85f;
                        ReportParameter G = new ReportParameter("G", G_Factor.ToString());
                        // G_Factor is set above because GetP reads it for every row in these two
                        // lists. GetDesignWindForces also fills the Page5 arrays read just below.
                        objDesignWindPressure = GetDesignWindPressure();
                        objDesignWindForces = GetDesignWindForces();

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_2.Fig29_5_2_SimpleG.rdlc";

                        // Index 0 of each running-sum array holds the total over all rows, so
                        // these two values are whole-table sums.
                        ReportParameter baseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter baseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                       expCategory, alpha,zg,basicWindSpeed,category,meanRoofHeight,airDensity,constant,kd,meanSeaLevel,
                       topography, unitLabel,lh,h,h_lh,k1,x,x_lh,k2Value,k2Label,z_lh,k3_h,
                        companyName,project,subject,location,file,date,eng,equalTo,catConstant,forceLabel,heading,hideK2Label,hideZLh,momentLabel,totalArea,baseShear,baseMoment,memberShapeLabel,memberShapeValue,ratio,equation,G  });

                        break;

                    case GustEffectFactorCategory.Rational:

                        GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();

                            // In the Rational branch, G comes from the gust factor object instead
                            // of a constant. It is still assigned before the lists are built,
                            // keeping the same order as the Simple branch.
                            G_Factor = objGustFactor.G;

                            ReportParameter page3G = new ReportParameter("G", G_Factor.ToString("N3"));
                            ReportParameter page3Zmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString() + " ft");
                            ReportParameter page3E = new ReportParameter("e", objGustFactor.E.ToString());
                            ReportParameter page3L = new ReportParameter("t", objGustFactor.l.ToString() + " ft");
                            ReportParameter page3C = new ReportParameter("c", objGustFactor.C.ToString());
                            ReportParameter page3Z = new ReportParameter("z", objGustFactor.Z.ToString() + " ft");
                            ReportParameter page3Lz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString());
                            ReportParameter page3Lz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString() + " ft");
                            ReportParameter page3Q = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                            ReportParameter width = new ReportParameter("width", objGustFactor.Width.ToString("N2") + "   ft");
                            ReportParameter depth = new ReportParameter("depth", objGustFactor.Depth.ToString("N2") + "   ft");

                            objDesignWindPressure = GetDesignWindPressure();
                            objDesignWindForces = GetDesignWindForces();

                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_2.Fig29_5_2_RationalG.rdlc";

                            ReportParameter baseShearG = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                            ReportParameter baseMomentG = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                            reportViewer.LocalReport.SetParameters(new ReportParameter[]{               
                       expCategory, alpha,zg,basicWindSpeed,category,meanRoofHeight,airDensity,constant,kd,meanSeaLevel,
                       topography, unitLabel,lh,h,h_lh,k1,x,x_lh,k2Value,k2Label,z_lh,k3_h,
                     
                        companyName,project,subject,location,file,date,eng,equalTo,catConstant,forceLabel,heading,hideK2Label,hideZLh,momentLabel,totalArea,baseShearG,baseMomentG,memberShapeLabel,memberShapeValue,ratio,equation,
                        page3G,page3Zmin,page3E,page3L,page3C,page3Z,page3Lz1,page3Lz2,page3Q,width,depth
                       });

                        break;

                    case GustEffectFactorCategory.Flexible:

                        FlexibleGustFactor objFlexibleGustFactor = new FlexibleGustFactor();

                            // In the Flexible branch, the lists depend on this object only through
                            // G. The other values from it below are only shown in the report.
                            G_Factor = objFlexibleGustFactor.G;

                            ReportParameter FgusttG = new ReportParameter("G", G_Factor.ToString("N3"));
                            ReportParameter FgusttZmin = new ReportParameter("zmin", objFlexibleGustFactor.Zmin.ToString("N2") + " ft");
                            ReportParameter FgusttE = new ReportParameter("e", objFlexibleGustFactor.E.ToString("N3"));
                            ReportParameter FgusttL = new ReportParameter("l", objFlexibleGustFactor.l.ToString("N2") + " ft");
                            ReportParameter FgusttC = new ReportParameter("c", objFlexibleGustFactor.C.ToString("N3"));
                            ReportParameter FgusttZ = new ReportParameter("z", objFlexibleGustFactor.Z.ToString("N2") + " ft");
                            ReportParameter FgusttLz1 = new ReportParameter("lz1", objFlexibleGustFactor.Lz1.ToString("N3"));
                            ReportParameter FgusttLz2 = new ReportParameter("lz2", objFlexibleGustFactor.Lz2.ToString("N1") + " ft");
                            ReportParameter FgusttQ = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));
                            // This value, and the natural frequency and damping ratio further
                            // down, are passed as strings without formatting, unlike the numeric
                            // values around them.
                            ReportParameter FgustGustFactorEq = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);

                            ReportParameter FgusttbNeg = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                            ReportParameter FgusttalphaNeg = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                            ReportParameter FgusttbCarrot = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                            ReportParameter FgusttalphaCarrot = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));
                            ReportParameter FgusttVz = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                            ReportParameter FgustGn1 = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3"));

                            ReportParameter FgustRn = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                            ReportParameter FgustNh = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                            ReportParameter FgustNb = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));
                            ReportParameter FgustNl = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                            ReportParameter FgustRh = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                            ReportParameter FgustRb = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                            ReportParameter FgustRL = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                            ReportParameter FgustR = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));

                            ReportParameter FgustGq = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                            ReportParameter FgustGv = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                            ReportParameter FgustGr = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));

                            ReportParameter FgustNaturalFrequency_Page3 = new ReportParameter("naturalFrequency", objFlexibleGustFactor.NaturalFrequency_Page3);
                            ReportParameter FgustDampingRatio_Page3 = new ReportParameter("dampingRatio", objFlexibleGustFactor.DampingRatio_Page3);

                            ReportParameter FgustWidth = new ReportParameter("width", objFlexibleGustFactor.Width.ToString("N2") + " ft");
                            ReportParameter FgustDepth = new ReportParameter("depth", objFlexibleGustFactor.Depth.ToString("N2") + " ft");


                            objDesignWindPressure = GetDesignWindPressure();
                            objDesignWindForces = GetDesignWindForces();

                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_2.Fig29_5_2_FlexibleG.rdlc";

                            ReportParameter baseShearFg = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                            ReportParameter baseMomentFg = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                            reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                              expCategory, alpha,zg,basicWindSpeed,category,meanRoofHeight,airDensity,constant,kd,meanSeaLevel,
                              topography, unitLabel,lh,h,h_lh,k1,x,x_lh,k2Value,k2Label,z_lh,k3_h,
                              companyName,project,subject,location,file,date,eng,equalTo,catConstant, forceLabel,heading,hideK2Label,hideZLh,momentLabel,totalArea,baseShearFg,baseMomentFg,memberShapeLabel,memberShapeValue,ratio,equation,
                        FgusttG,FgusttZmin,FgusttE,FgusttL,FgusttC,
                        FgusttZ,FgusttLz1,FgusttLz2,FgusttQ,FgustGustFactorEq,FgusttbNeg,FgusttalphaNeg,FgusttbCarrot,FgusttalphaCarrot,FgusttVz,FgustGn1,
                        FgustRn,FgustNh,FgustNb,FgustNl,FgustRh,FgustRb,FgustRL,FgustR,FgustGq,FgustGv,FgustGr,FgustNaturalFrequency_Page3,FgustDampingRatio_Page3,FgustWidth,FgustDepth
                       });
                        break;

                }

               topoCalculations = null;
               parameter = null;
               job = null;
                
               // Attached only after both lists are built, so the Page1 subreport reads the lists
               // from this build.
               reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Supplies data when the viewer processes a subreport. Report paths other than
        /// Fig29_5_2_Page1 get no data sources from this handler.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig29_5_2_Page1":
                        // Both lists are handed to the Page1 subreport and kept, so filling this
                        // subreport again gets the same data.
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
        /// <summary>
        /// Returns one display row per height-interval row, holding kz, k3, kzt, Kd, qz, the ratio,
        /// cf and p, each formatted to two decimals. Any exception while building turns into a null
        /// return instead of a list.
        /// </summary>
        List<Fig29_5_2_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                Fig29_5_2_Parameters Params = new Fig29_5_2_Parameters();
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                // optHeight chooses how HeightIntervalArray builds the intervals. optOrder sets
                // the listing order: 0 runs from the last index to the first, 1 from the first to
                // the last, and any other value yields an empty list.
                int optHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string dataGridViewValue = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Each row i holds two heights, in columns 0 and 1. Every value in the row is
                // evaluated at the column-1 height, and the label shows both heights joined by a
                // dash.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, optHeight, dataGridViewValue);
                List<Fig29_5_2_DesignWindPressure> lstDesignWindPressure = new List<Fig29_5_2_DesignWindPressure>();
                float kzatz = 0, k3 = 0, kzt = 0, qz = 0, db = 0, cf = 0, p = 0;
                switch (optOrder)
                {
                    case 0:
                        for (int i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // Page 1
                            kzatz = GlobalData.KzatZ_Chapt29(HeightArray[i, 1]);
                            k3 = objAP_Topogarphy_SubReport.GetK3(HeightArray[i, 1]);
                            kzt = GlobalData._GlobalReportAP.GetKzt(HeightArray[i, 1]);
                            qz = GlobalData.QzatZ_Chapt29(HeightArray[i, 1], Kd);
                            // The same ratio goes into every row; it is reparsed from the
                            // parameters object on each pass.
                            db = Convert.ToSingle(Params.Ratio);
                            // When the member type is Smooth, cf does not depend on qz. Otherwise
                            // rows can get different cf values through the diameter-times-root-qz
                            // check in Getcf.
                            cf = Getcf(qz);
                            p = GetP(qz, cf);
                            lstDesignWindPressure.Add(new Fig29_5_2_DesignWindPressure((HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")), kzatz.ToString("N2"), k3.ToString("N2"), kzt.ToString("N2"), Kd.ToString("N2"), qz.ToString("N2"), (db).ToString("N2"), cf.ToString("N2"), p.ToString("N2")));
                        }
                        break;

                    case 1:
                        for (int i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            kzatz = GlobalData.KzatZ_Chapt29(HeightArray[i, 1]);
                            k3 = objAP_Topogarphy_SubReport.GetK3(HeightArray[i, 1]);
                            kzt = GlobalData._GlobalReportAP.GetKzt(HeightArray[i, 1]);
                            qz = GlobalData.QzatZ_Chapt29(HeightArray[i, 1], Kd);
                            db = Convert.ToSingle(Params.Ratio);
                            cf = Getcf(qz);
                            p = GetP(qz, cf);
                            lstDesignWindPressure.Add(new Fig29_5_2_DesignWindPressure((HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")), kzatz.ToString("N2"), k3.ToString("N2"), kzt.ToString("N2"), Kd.ToString("N2"), qz.ToString("N2"), (db).ToString("N2"), cf.ToString("N2"), p.ToString("N2")));
                        }
                        break;
                }
                return lstDesignWindPressure;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Builds the force rows and first fills the three Page5 arrays in the order shear, FYbar,
        /// moment, since the moment needs both of the others. GetReportData reads index 0 of those
        /// fields after this returns. On an exception the list comes back null, while arrays
        /// already assigned keep their new values.
        /// </summary>
        List<Fig29_5_2_DesignWindForces> GetDesignWindForces()
        {

            try
            {
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string dataGridViewValue = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // The height array is rebuilt from the same global inputs as in
                // GetDesignWindPressure. Both tables therefore list the same intervals as long as
                // those inputs don't change between the two calls.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, optHeight, dataGridViewValue);
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);
                Page5_FYbarArray = Page5_GetFYbar(HeightArray);
                Page5_MomentArray = Page5_GetMoment(HeightArray);
                List<Fig29_5_2_DesignWindForces> lstDesignWindForces = new List<Fig29_5_2_DesignWindForces>();
                float qz = 0, cf = 0, p = 0;
                switch (optOrder)
                {
                    case 0:
                        for (int i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            qz = GlobalData.QzatZ_Chapt29(HeightArray[i, 1], Kd);
                            cf = Getcf(qz);
                            p = GetP(qz, cf);
                            // Force, shear and moment are taken at the same index i. Each row
                            // therefore shows its own values in either listing order, because the
                            // arrays were filled by index and not by listing position.
                            lstDesignWindForces.Add(new Fig29_5_2_DesignWindForces((HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")), Area[i].ToString("N2"), p.ToString("N2"), GetDesignWindForcesForce(i, HeightArray[i, 1]).ToString("N0"), Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        break;

                    case 1:
                        for (int i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            qz = GlobalData.QzatZ_Chapt29(HeightArray[i, 1], Kd);
                            cf = Getcf(qz);
                            p = GetP(qz, cf);
                            lstDesignWindForces.Add(new Fig29_5_2_DesignWindForces((HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")), Area[i].ToString("N2"), p.ToString("N2"), GetDesignWindForcesForce(i, HeightArray[i, 1]).ToString("N0"), Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        break;
                }
                return lstDesignWindForces;
            }
            catch
            {
                return null;
            }
        }

        #endregion
        /// <summary>
        /// Returns qz times G_Factor times cf, raised to MinPressure when the product is lower. For
        /// example, qz 20, G 0.85 and cf 1.2 give 20.4; with a MinPressure of 25 it returns 25. On
        /// any exception it returns 0.
        /// </summary>
        float GetP(float qz, float cf)
        {
            float P = 0;
            try
            {
                float g = G_Factor;
                P = qz * g * cf < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : qz * g * cf;
                return P;
            }
            catch
            {
                return P;
            }
        }
        /// <summary>
        /// Parses the diameter and ratio text boxes on every call, so each row and each force
        /// computation reads the current text. Text that isn't a number makes Convert.ToSingle
        /// throw a FormatException, which is rethrown.
        /// </summary>
        float Getcf(float qz)
        {
            float Result;

            try
            {

                // Four rows, chosen by ratio below. Columns 2 to 4 of the chosen row give the
                // three cf options picked further down.
                float[,] CfValue =  
        {
                                  { 0.1f,2.0f,1.2f,0.8f },
                { 0.3f, 1.8f,1.3f,0.9f},
                {0.7f,1.6f,1.5f,1.1f},
                {1,1.6f,1.5f,1.1f}
                };

                float diameter = Convert.ToSingle(GlobalData.F29_5_2_txtDiameter.Text);
                float ratio = Convert.ToSingle(GlobalData.F29_5_2_txttxtRatio.Text);
                int i1 = -1;

                // The ratio picks a table row, passed 1-based: ratio < 0.1 gives row 1, up to 0.3
                // gives row 2, and up to 0.7 gives row 3. Ratios above 0.7 use row 4.
                if (ratio < 0.1f)
                {
                    i1 = 1;
                }
                else if (ratio <= 0.3f)
                {
                    i1 = 2;
                }
                else if (ratio <= 0.7f)
                {
                    i1 = 3;
                }
                else
                {
                    i1 = 4;
                }

                // Columns are passed in the same 1-based way as the row, so 2, 3 and 4 select the
                // last three values of the chosen row.
                float CfSmooth_Perfectly = GlobalData._GlobalReport.GetIndexValue(CfValue, i1, 2, 1);
                float CfSmooth_Little = GlobalData._GlobalReport.GetIndexValue(CfValue, i1, 3, 1);
                float CfRough = GlobalData._GlobalReport.GetIndexValue(CfValue, i1, 4, 1);

                // A Smooth member takes the column-2 value whatever qz is. Otherwise a diameter
                // times the square root of qz of 2.5 or less picks column 3, and anything above
                // picks column 4. For example, diameter 1.5 and qz 4 give 1.5 times 2, which is 3,
                // so column 4.
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F29_5_2_optMemberType) == (int)D_optMemberType.Smooth)
                {
                    Result = CfSmooth_Perfectly;
                }
                else if ((diameter * Math.Pow(qz, 0.5f)) <= 2.5f)
                {
                    Result = CfSmooth_Little;
                }
                else
                {
                    Result = CfRough;
                }
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }   
        /// <summary>
        /// Sums row forces from the last row down to row 0. For example, forces 10, 20 and 30 for
        /// rows 0, 1 and 2 give shear values 60, 50 and 30.
        /// </summary>
        float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {

                int totalCoulmn = HeightArray.GetUpperBound(0);
                float[] pageShear = new float[totalCoulmn + 1];

                for (int i = totalCoulmn; i >= 0; i--)
                {
                    if (i == totalCoulmn)
                    {
                        // The last row assigns instead of adding, so each pass starts its sum
                        // fresh whatever shearValue held before.
                        shearValue = pageShear[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    }
                    else
                    {
                        shearValue = pageShear[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                    }

                }
                shearValue = 0;
                return pageShear;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Multiplies each row's force by the mean of the row's two heights and sums these from the
        /// last row down. For example, a row with heights 20 and 30 and force 30 adds 750 to the
        /// total for itself and every row before it.
        /// </summary>
        float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbArray;

                int totalCoulmn = HeightArray.GetUpperBound(0);
                FYbArray = new float[totalCoulmn + 1];
                for (int i = totalCoulmn; i >= 0; i--)
                {
                    if (i == totalCoulmn)
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        FYbArray[i] = fYbar;
                    }

                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        FYbArray[i] = fYbar;
                    }

                }
                fYbar = 0;
                return FYbArray;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// For each row, subtracts the row's shear times its column-0 height from its FYbar, then
        /// divides by UnitForceValue and multiplies by UnitMomentValue. Both input arrays must come
        /// from the same pass. For example, take rows 0 to 10 with force 5 and 10 to 20 with force
        /// 8, and unit values of 1. Row 1 gets 120 minus 8 times 10, which is 40. Row 0 gets 145
        /// minus 13 times 0, which is 145.
        /// </summary>
        float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int totalCoulmn = HeightArray.GetUpperBound(0);
                // Writes the field directly as well as returning the array, and
                // GetDesignWindForces assigns the result back to the same field.
                Page5_MomentArray = new float[totalCoulmn + 1];

                for (int i = totalCoulmn; i >= 0; i--)
                {
                    Page5_MomentArray[i] = (Page5_FYbarArray[i] - Page5_ShearArray[i] * HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the row's area times p divided by UnitPressureValue, times UnitForceValue, with
        /// p computed at the given height. For example, area 100 and p 20 with both unit values at
        /// 1 give 2000. The index must be within the length of Area.
        /// </summary>
        float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                float Area1 = Area[index];
                float qz = GlobalData.QzatZ_Chapt29(Height, Kd);
                float cf = Getcf(qz);
                float p = GetP(qz, cf);

                return Area1 * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
