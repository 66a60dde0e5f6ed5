/*
 * Builds a wind-load report in a ReportViewer. Job details, figure parameters and topography
 * values become report parameters. The selected gust effect factor option picks one of three
 * embedded layouts. Two row lists, design pressures per grid row and design forces per height
 * interval, are handed to the subreport when the viewer processes it. The fields act as shared
 * state, so order matters: Kd and Area are filled first, G_Factor is set in the switch before any
 * pressure is computed because GetP reads it, and GetDesignWindForces fills the shear and moment
 * arrays before their index 0 values become base shear and base moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Terrain_WakeParameters_SubReport;
using WindAnalysis.Report.Page1;
using WindAnalysis.Report.Page2_6;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Fig29_5_3
{
    /// <summary>
    /// Report builder for this figure. GetReportData is the entry point and must run before the
    /// viewer processes subreports, because the subreport handler only hands over lists that
    /// GetReportData stored in the fields.
    /// </summary>
    class Fig29_5_3 : IReport
    {
        /// <summary>
        /// Gust effect factor that GetP applies to every pressure. GetReportData sets it per case:
        /// 0.85 for case 0, otherwise the gust factor object's G. Until then it is 0, so every
        /// pressure would come out as the minimum pressure whenever that minimum is positive.
        /// </summary>
        float G_Factor;
        /// <summary>
        /// Tributary area per height interval, indexed like the rows of the height array. Its sum
        /// is shown as the total area, and each entry multiplies the pressure in
        /// GetDesignWindForcesForce.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Cumulative shear: entry i is the sum of interval forces from index i up to the last
        /// index, so entry 0 is the base shear.
        /// </summary>
        float[] Page5_ShearArray;
        /// <summary>
        /// Running sum of force times interval mid-height, from index i upward; it is only used to
        /// derive the moments.
        /// </summary>
        float[] Page5_FYbarArray;
        /// <summary>
        /// Moment of all forces at or above interval i about that interval's column-0 height,
        /// converted from force to moment units; entry 0 becomes the base moment.
        /// </summary>
        float[] Page5_MomentArray;
        /// <summary>
        /// Running totals carried across loop iterations of the shear and first-moment passes. Each
        /// pass sets its total back to 0 when it finishes, so the next pass starts from zero.
        /// </summary>
        float shearValue;
        float fYbar;
        /// <summary>
        /// Directionality factor copied from the global report data; it goes into every qz
        /// calculation and is also shown as a parameter.
        /// </summary>
        float Kd;

        /// <summary>
        /// Must run before any pressure is computed, because GetP and GetDesignWindPressure pass Kd
        /// into the qz calculation.
        /// </summary>
        void ComputeValues()
        {
            //calculate Kd
            Kd = GlobalData._GlobalReportAP.Kd;
        }

        /// <summary>
        /// Row lists built in GetReportData and read later by LocalReport_SubreportProcessing; they
        /// stay null until one of the three gust factor cases runs.
        /// </summary>
        List<Fig29_5_3_DesignWindPressure> objDesignWindPressure;
        List<Fig29_5_3_DesignWindForces> objDesignWindForces;

        /// <summary>
        /// Chooses the layout, sets every parameter and prepares the subreport data in one call. It
        /// must be called before the viewer renders, and the selected gust effect factor option
        /// decides which layout and which extra parameters are sent.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Kd first, then Area: both are read by the pressure and force methods called
                // inside the switch below.
                ComputeValues();
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                // Job header values. Each first string is the parameter name the layouts receive,
                // and the same names are reused by all three cases.
                ReportParameter rptParamCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter rptParamProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter rptParamSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter rptParamLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter rptParamFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter rptParamDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter rptParamEng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                Fig29_5_3_Parameters objParameters = new Fig29_5_3_Parameters();
                ReportParameter rptParamExpCategory = new ReportParameter("expCategory", objParameters.ExposureCategory.ToString());
                ReportParameter rptParamAlpha = new ReportParameter("alpha", objParameters.Alpha.ToString());
                ReportParameter rptParamZg = new ReportParameter("zg", objParameters.Zg.ToString());
                ReportParameter rptParamBasicWindSpeed = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed.ToString());
                ReportParameter rptParamCategory = new ReportParameter("category", objParameters.Category.ToString());
                ReportParameter rptParamMeanRoofHeight = new ReportParameter("meanRoofHeight", objParameters.MeanRoofHeight.ToString());
                ReportParameter rptParamAirDensity = new ReportParameter("airDensity", objParameters.AirDensity.ToString());
                ReportParameter rptParamConstant = new ReportParameter("constant", objParameters.Constant.ToString());
                // Kd uses two decimals in the current culture, e.g. 0.85 gives "0.85" and 0.9
                // gives "0.90".
                ReportParameter rptParamKd = new ReportParameter("kd", Kd.ToString("N2"));

                ReportParameter rptParamMeanSeaLevel = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel.ToString());
                ReportParameter rptParamTopography = new ReportParameter("topography", objParameters.Topography.ToString());
                ReportParameter rptParamUnitLabel = new ReportParameter("unitLabel", objParameters.UnitLabel.ToString());
                ReportParameter rptParamCatConstant = new ReportParameter("catConstant", objParameters.CategoryConstant.ToString());
                ReportParameter rptParamEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter rptParamForceLabel = new ReportParameter("forceLabel", objParameters.ForceLabel.ToString());
                ReportParameter rptParamCrossSection = new ReportParameter("crossSection", objParameters.CrossSection.ToString());
                ReportParameter rptParamFactor1 = new ReportParameter("factor1", objParameters.Factor1.ToString());
                ReportParameter rptParamWindDirection = new ReportParameter("windDirection", objParameters.WindDirection.ToString());
                ReportParameter rptParamFactor2 = new ReportParameter("factor2", objParameters.Factor2.ToString());
                ReportParameter rptParamMemberType = new ReportParameter("memberType", objParameters.MemberType.ToString());
                ReportParameter rptParamFactor3 = new ReportParameter("factor3", objParameters.Factor3.ToString());
                ReportParameter rptParamMomentLabel = new ReportParameter("momentLabel", objParameters.MomentLabel.ToString());
                // Total area is the sum of all interval areas, rounded to whole units with group
                // separators, e.g. 1234.6 gives "1,235" in an English culture.
                ReportParameter rptParamTotalArea = new ReportParameter("totalArea", (Area.Sum().ToString("N0")));
                ReportParameter rptParamEquation = new ReportParameter("equation", "= qz G Cf");

                Topogarphy_SubReport.AP_Topogarphy_SubReport obj_AP_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                // Topography lengths get a " ft" suffix; ratios and factors do not.
                ReportParameter rptParamLh = new ReportParameter("lh", obj_AP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter rptParamH = new ReportParameter("h", obj_AP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter rptParamH_Lh = new ReportParameter("h_lh", (obj_AP_Topogarphy_SubReport.H_Lh.ToString("N2")));
                ReportParameter rptParamK1 = new ReportParameter("k1", obj_AP_Topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter rptParamX = new ReportParameter("x", obj_AP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter rptParamX_Lh = new ReportParameter("x_lh", obj_AP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter rptParamK2Value = new ReportParameter("k2Value", obj_AP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter rptParamK2Label = new ReportParameter("k2Label", obj_AP_Topogarphy_SubReport.K2Label.ToString());
                ReportParameter rptParamZ_Lh = new ReportParameter("z_lh", obj_AP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
                // K3 is not a single value here, so fixed text is shown in its place; the two hide
                // flags that follow are always "Yes" in this report.
                ReportParameter rptParamK3_z = new ReportParameter("k3_h", "Varies with height z");
                ReportParameter rptParamK3Heading = new ReportParameter("heading", "K3");
                ReportParameter rptParamHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter rptParamHideZLh = new ReportParameter("hideZLh", "Yes");

                // The selected option index picks the gust factor method: 0 uses a fixed G, 1
                // reads it from GustFactor, and 2 reads it from FlexibleGustFactor. Any other
                // index sets no layout and no parameters, and leaves both row lists as they were.
                int QSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);
                switch (QSelectedIndex)
                {
                    case 0: // For Rigid Structure
                        // G must be in the field before the lists are built, because GetP
                        // multiplies every pressure by this field.
                        G_Factor = 0.85f;
                        ReportParameter rptParamG = new ReportParameter("G", G_Factor.ToString());

                        // Get the Data
                        objDesignWindPressure = GetDesignWindPressure();
                        // Builds the force rows and, along the way, fills the shear and moment
                        // arrays read on the next two lines, so it must come before them.
                        objDesignWindForces = GetDesignWindForces();

                        // Index 0 of the cumulative shear array is the sum of all interval forces
                        // and serves as the base shear; e.g. forces 10, 20 and 30 at indices 0 to
                        // 2 give shears 60, 50 and 30, so the base shear is 60.
                        ReportParameter rptPage5_Shear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter rptPage5_Moment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        // Pass the Data
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_3.Fig29_5_3_SimpleG.rdlc";
                        // The layout is assigned before SetParameters so the parameters apply to
                        // this layout. This case sends the shared parameters plus G only, and G is
                        // shown with default formatting as 0.85.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] 
                                                                { rptParamExpCategory, rptParamAlpha, rptParamZg, rptParamBasicWindSpeed, 
                                                                    rptParamCategory, rptParamMeanRoofHeight, rptParamAirDensity, rptParamConstant, 
                                                                    rptParamKd, rptParamMeanSeaLevel, rptParamTopography, rptParamUnitLabel, 
                                                                    rptParamLh, rptParamH, rptParamH_Lh, rptParamK1, rptParamX, rptParamX_Lh,
                                                                    rptParamK2Value, rptParamK2Label, rptParamZ_Lh, rptParamK3_z, 
                                                                    rptParamCompanyName, rptParamProject, rptParamSubject, rptParamLocation, 
                                                                    rptParamFile, rptParamDate, rptParamEng, 
                                                                    rptParamEqualTo, rptParamCatConstant,rptParamForceLabel,
                                                                    rptParamK3Heading, rptParamHideK2Label, 
                                                                    rptParamHideZLh, 
                                                                    rptParamCrossSection, rptParamMomentLabel,rptParamTotalArea,
                                                                    rptPage5_Shear, rptPage5_Moment,
                                                                    rptParamFactor1, rptParamWindDirection, rptParamFactor2, 
                                                                    rptParamMemberType, rptParamFactor3, rptParamEquation, 
                                                                    rptParamG
                                                                });
                        break;
                    case 1:

                        // The rational gust factor object supplies both G and the intermediate
                        // terms shown in its layout; G is formatted with three decimals here.
                        GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();
                        G_Factor = objGustFactor.G;
                        ReportParameter rptParamG_2 = new ReportParameter("G", G_Factor.ToString("N3"));

                        ReportParameter rptParamZmin = new ReportParameter("zmin", (objGustFactor.Zmin.ToString()) + " ft");
                        ReportParameter rptParamE = new ReportParameter("e", (objGustFactor.E.ToString()));
                        // The l value goes out under the key "t" in this layout, while the
                        // flexible case sends it as "l".
                        ReportParameter rptParamT = new ReportParameter("t", (objGustFactor.l.ToString()) + " ft");
                        ReportParameter rptParamC = new ReportParameter("c", (objGustFactor.C.ToString()));
                        ReportParameter rptParamZ = new ReportParameter("z", (objGustFactor.Z.ToString()) + " ft");
                        ReportParameter rptParamLz1 = new ReportParameter("lz1", (objGustFactor.Lz1.ToString()));
                        ReportParameter rptParamLz2 = new ReportParameter("lz2", (objGustFactor.Lz2.ToString()) + " ft");
                        ReportParameter rptParamQ = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                        ReportParameter rptParamWidth = new ReportParameter("width", (objGustFactor.Width.ToString("N2")) + "   ft");
                        ReportParameter rptParamDepth = new ReportParameter("depth", (objGustFactor.Depth.ToString("N2")) + "   ft");

                        objDesignWindPressure = GetDesignWindPressure();
                        objDesignWindForces = GetDesignWindForces();

                        ReportParameter rptPage5_Shear_2 = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter rptPage5_Moment_2 = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_3.Fig29_5_3_RationalG.rdlc";
                        // Rational layout: it receives the shared parameters, G, and the gust
                        // factor terms from zmin to depth.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] 
                                                                { rptParamExpCategory, rptParamAlpha, rptParamZg, rptParamBasicWindSpeed, 
                                                                    rptParamCategory, rptParamMeanRoofHeight, rptParamAirDensity, rptParamConstant, 
                                                                    rptParamKd, rptParamMeanSeaLevel, rptParamTopography, rptParamUnitLabel, 
                                                                    rptParamLh, rptParamH, rptParamH_Lh, rptParamK1, rptParamX, rptParamX_Lh,
                                                                    rptParamK2Value, rptParamK2Label, rptParamZ_Lh, rptParamK3_z, 
                                                                    rptParamCompanyName, rptParamProject, rptParamSubject, rptParamLocation, 
                                                                    rptParamFile, rptParamDate, rptParamEng, 
                                                                    rptParamEqualTo, rptParamCatConstant,rptParamForceLabel,
                                                                    rptParamK3Heading, rptParamHideK2Label, 
                                                                    rptParamHideZLh, 
                                                                    rptParamCrossSection, rptParamMomentLabel,rptParamTotalArea,
                                                                    rptPage5_Shear_2, rptPage5_Moment_2,
                                                                    rptParamFactor1, rptParamWindDirection, rptParamFactor2, 
                                                                    rptParamMemberType, rptParamFactor3, rptParamEquation, 
                                                                    rptParamG_2,
                                                                    rptParamZmin, rptParamE, rptParamT, rptParamC, rptParamZ,
                                                                    rptParamLz1, rptParamLz2, rptParamQ, rptParamWidth, rptParamDepth
                                                                });
                        break;
                    case 2:

                        // The flexible gust factor object supplies G, the same terms as the
                        // rational case, and the extra terms from GustFactorEq to
                        // DampingRatio_Page3, all passed to the flexible layout.
                        GustFactor.FlexibleGustFactor objFlexibleGustFactor = new GustFactor.FlexibleGustFactor();
                        G_Factor = objFlexibleGustFactor.G;
                        ReportParameter rptParamG_3 = new ReportParameter("G", G_Factor.ToString("N3"));

                        ReportParameter rptParamZmin_3 = new ReportParameter("zmin", (objFlexibleGustFactor.Zmin.ToString("N2")) + " ft");
                        ReportParameter rptParamE_3 = new ReportParameter("e", (objFlexibleGustFactor.E.ToString("N3")));
                        ReportParameter rptParamT_3 = new ReportParameter("l", (objFlexibleGustFactor.l.ToString("N2")) + " ft");
                        ReportParameter rptParamC_3 = new ReportParameter("c", (objFlexibleGustFactor.C.ToString("N3")));
                        ReportParameter rptParamZ_3 = new ReportParameter("z", (objFlexibleGustFactor.Z.ToString("N2")) + " ft");
                        ReportParameter rptParamLz1_3 = new ReportParameter("lz1", (objFlexibleGustFactor.Lz1.ToString("N3")));
                        ReportParameter rptParamLz2_3 = new ReportParameter("lz2", (objFlexibleGustFactor.Lz2.ToString("N1")) + " ft");
                        ReportParameter rptParamQ_3 = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));
                        
                        // GustFactorEq, NaturalFrequency_Page3 and DampingRatio_Page3 are already
                        // strings and are passed as they are, without number formatting.
                        ReportParameter rptParamGustFactorEq = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);
                        ReportParameter rptParamBNeg = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                        ReportParameter rptParamAlphaNeg = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                        ReportParameter rptParamBCarrot = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                        ReportParameter rptParamAlphaCarrot = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));
                        ReportParameter rptParamVz = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                        ReportParameter rptParamN1 = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3"));
                        ReportParameter rptParamRn = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                        ReportParameter rptParamNh = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                        ReportParameter rptParamNb = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));
                        ReportParameter rptParamNl = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                        ReportParameter rptParamRh = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                        ReportParameter rptParamRb = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                        ReportParameter rptParamRL = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                        ReportParameter rptParamR = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));
                        // Gq and Gv use default ToString formatting, unlike the N3 used for most
                        // other terms in this case.
                        ReportParameter rptParamGq = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                        ReportParameter rptParamGv = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                        ReportParameter rptParamGr = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));
                        ReportParameter rptParamNaturalFrequency = new ReportParameter("naturalFrequency", objFlexibleGustFactor.NaturalFrequency_Page3);
                        ReportParameter rptParamDampingRatio = new ReportParameter("dampingRatio", objFlexibleGustFactor.DampingRatio_Page3);
                        ReportParameter rptParamWidth_3 = new ReportParameter("width", (objFlexibleGustFactor.Width.ToString("N2")) + " ft");
                        ReportParameter rptParamDepth_3 = new ReportParameter("depth", (objFlexibleGustFactor.Depth.ToString("N2")) + " ft");

                        // Same order as case 0: the forces are built before the base shear and
                        // base moment are read.
                        objDesignWindPressure = GetDesignWindPressure();
                        objDesignWindForces = GetDesignWindForces();
                        ReportParameter rptPage5_Shear_3 = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter rptPage5_Moment_3 = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_5_3.Fig29_5_3_FlexibleG.rdlc";
                        // Flexible layout: it receives the largest set, made of the rational terms
                        // plus every extra flexible term.
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] 
                                                                { rptParamExpCategory, rptParamAlpha, rptParamZg, rptParamBasicWindSpeed, 
                                                                    rptParamCategory, rptParamMeanRoofHeight, rptParamAirDensity, rptParamConstant, 
                                                                    rptParamKd, rptParamMeanSeaLevel, rptParamTopography, rptParamUnitLabel, 
                                                                    rptParamLh, rptParamH, rptParamH_Lh, rptParamK1, rptParamX, rptParamX_Lh,
                                                                    rptParamK2Value, rptParamK2Label, rptParamZ_Lh, rptParamK3_z, 
                                                                    rptParamCompanyName, rptParamProject, rptParamSubject, rptParamLocation, 
                                                                    rptParamFile, rptParamDate, rptParamEng, 
                                                                    rptParamEqualTo, rptParamCatConstant,rptParamForceLabel,
                                                                    rptParamK3Heading, rptParamHideK2Label, 
                                                                    rptParamHideZLh, 
                                                                    rptParamCrossSection, rptParamMomentLabel,rptParamTotalArea,
                                                                    rptPage5_Shear_3, rptPage5_Moment_3,
                                                                    rptParamFactor1, rptParamWindDirection, rptParamFactor2, 
                                                                    rptParamMemberType, rptParamFactor3, rptParamEquation, 
                                                                    rptParamG_3,
                                                                    rptParamZmin_3, rptParamE_3, rptParamT_3, rptParamC_3, rptParamZ_3,
                                                                    rptParamLz1_3, rptParamLz2_3, rptParamQ_3, rptParamWidth_3, rptParamDepth_3,
                                                                    rptParamGustFactorEq, rptParamBNeg, rptParamAlphaNeg,
                                                                    rptParamBCarrot, rptParamAlphaCarrot, rptParamVz, rptParamN1, 
                                                                    rptParamRn, rptParamNh, rptParamNb, rptParamNl, rptParamRh, 
                                                                    rptParamRb, rptParamRL, rptParamR, 
                                                                    rptParamGq, rptParamGv, rptParamGr, rptParamNaturalFrequency,
                                                                    rptParamDampingRatio
                                                                });
                        break;
                }

                // Drops the helper objects; every value needed from them has already been copied
                // into parameter strings.
                obj_AP_Topogarphy_SubReport = null;
                objParameters = null;
                objJobInformation = null;

                // The lists for this page are added only once. Both fields keep their lists, so a
                // later processing pass for the same page gets the same data sources.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                // Any exception from building the parameters or the lists is passed on to the
                // caller.
                throw ex;
            }
        }

        /// <summary>
        /// Called by the viewer for each subreport it processes. It only supplies data and reads
        /// the two list fields, so GetReportData must have filled them first.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // ReportPath names the subreport being processed. Only "Fig29_5_3_Page1" gets
                // data; any other subreport gets nothing from this handler.
                string name = (string)e.ReportPath;
                switch (name)
                {
                    case "Fig29_5_3_Page1":
                        // The data source names must match the dataset names in the subreport.
                        // Both lists are passed as built, so a null from GetDesignWindPressure's
                        // catch path reaches the subreport as null.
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
        /// Shared calculator; both list methods replace it with a new instance before calling
        /// HeightIntervalArray.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();
        /// <summary>
        /// Builds one pressure row per row of the force coefficient grid, using the grid's first
        /// two columns as the interval bounds. Any exception makes it return null rather than a
        /// partial list.
        /// </summary>
        private List<Fig29_5_3_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                AP_Topogarphy_SubReport objTop = new AP_Topogarphy_SubReport();
                Fig29_5_3_Parameters objFig = new Fig29_5_3_Parameters();

                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int prgtwIntervalIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);

                int prgtwIntervalSort = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                string prgtwIntervalUserValues = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, prgtwIntervalIndex, prgtwIntervalUserValues);

                List<Fig29_5_3_DesignWindPressure> listWindPressure = new List<Fig29_5_3_DesignWindPressure>();

                float KzAtZ = 0;
                float Kz = 0;
                float Kzt = 0;
                float Qz = 0;

                float intGFactor = 0;
                float height3 = 0;
                float cf = 0;
                float p = 0;

                // Rows are read from the view's underlying table, so they come in table order, not
                // in any sort order applied to the view.
                DataView dv = (DataView)GlobalData.F29_5_3_grdFrcCoePrsTrusTow.ItemsSource;

                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    // Columns 0 and 1 are the lower and upper heights of the row; column 2 is the
                    // value fed into the force coefficient.
                    float height1 = Convert.ToSingle(dv.Table.Rows[i][0]);
                    float height2 = Convert.ToSingle(dv.Table.Rows[i][1]);
                    // A cell that converts to an empty string, including DBNull, becomes 1; a cell
                    // holding 0.2 stays 0.2 and feeds Getcf below.
                    float G_Factor = Convert.ToSingle(Convert.ToString(dv.Table.Rows[i][2]) == string.Empty ? 1 : dv.Table.Rows[i][2]);

                    // Every factor in the row is evaluated at the upper height height2, so the
                    // whole interval is reported with its top values.
                    KzAtZ = GlobalData.KzatZ_Chapt29(height2);
                    // The value shown in the Kz column comes from GetK3 on the topography
                    // subreport at that height.
                    Kz = Convert.ToSingle(objTop.GetK3(height2));
                    Kzt = GlobalData._GlobalReportAP.GetKzt(height2);
                    Qz = GlobalData.QzatZ_Chapt29(height2, Kd);

                    // The column-2 value is what the row displays in its G column and what drives
                    // cf. The gust factor applied inside GetP is the field G_Factor set in
                    // GetReportData.
                    intGFactor = G_Factor;
                    height3 = Getcf(intGFactor);
                    cf = Convert.ToSingle(height3);
                    // GetP calls Getcf again with the same value and also applies the minimum
                    // pressure floor.
                    p = GetP(height2, intGFactor);

                    // Row text shows the interval as "low  -  high" and every number with two
                    // decimals, e.g. heights 0 and 10 give "0.00  -  10.00".
                    listWindPressure.Add(new Fig29_5_3_DesignWindPressure(height1.ToString("N2") + "  -  " + height2.ToString("N2"),
                        KzAtZ.ToString("N2"), Kz.ToString("N2"), Kzt.ToString("N2"), Kd.ToString("N2"),
                        Qz.ToString("N2"), intGFactor.ToString("N2"), height3.ToString("N2"), p.ToString("N2")));
                }

                return listWindPressure;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one force row per height interval and fills the three Page5 arrays. The interval
        /// order selection decides whether rows are listed from the last interval index down or
        /// from index 0 up; any other selection still fills the arrays but returns an empty list.
        /// </summary>
        private List<Fig29_5_3_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int prgtwIntervalIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int prgtwIntervalSort = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                string prgtwIntervalUserValues = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // Each row of HeightArray is one interval. Columns 0 and 1 are printed as "first
                // -  second", column 1 is the height used for pressure, and column 0 is the height
                // the moments are taken about.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, prgtwIntervalIndex, prgtwIntervalUserValues);

                // Order matters: the shear and first-moment arrays must be stored in their fields
                // before Page5_GetMoment reads them.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);
                Page5_FYbarArray = Page5_GetFYbar(HeightArray);
                Page5_MomentArray = Page5_GetMoment(HeightArray);

                List<Fig29_5_3_DesignWindForces> listWindForces = new List<Fig29_5_3_DesignWindForces>();

                int i = 0;
                int j = 0;
                float g = 0;

                DataView dv = (DataView)GlobalData.F29_5_3_grdFrcCoePrsTrusTow.ItemsSource;

                // Sort 0 lists rows from the last interval index down to 0 and mirrors the grid
                // row; sort 1 lists them from 0 up, with the grid row equal to the interval index.
                switch (prgtwIntervalSort)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        for (; i >= 0; i--)
                        {
                            // j mirrors i from the last grid row, the same row that
                            // GetDesignWindForcesForce reads, while i walks the height array downward.
                            j = dv.Table.Rows.Count - 1 - i;

                            // An empty third column is read as 1 in the pressure column of
                            // this table.
                            g = Convert.ToSingle(Convert.ToString(dv.Table.Rows[j][2]) == string.Empty ? 1 : dv.Table.Rows[j][2]);

                            // Pressure and force are taken at the column-1 height. Area, shear and
                            // moment are looked up by i, so Area and the grid need at least as
                            // many entries as there are intervals; otherwise j or i runs out of
                            // range.
                            listWindForces.Add(new Fig29_5_3_DesignWindForces(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N2"), GetP(HeightArray[i, 1], g).ToString("N2"),
                                GetDesignWindForcesForce(i, HeightArray[i, 1]).ToString("N0"),
                                Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        break;
                    case 1:
                        i = 0;
                        for (; i <= HeightArray.GetUpperBound(0); i++)
                        {

                            // Here the grid row equals the interval index, matching the direct
                            // lookup GetDesignWindForcesForce uses for this sort option.
                            g = Convert.ToSingle(Convert.ToString(dv.Table.Rows[i][2]) == string.Empty ? 1 : dv.Table.Rows[i][2]);

                            listWindForces.Add(new Fig29_5_3_DesignWindForces(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                            Area[i].ToString("N2"), GetP(HeightArray[i, 1], g).ToString("N2"),
                            GetDesignWindForcesForce(i, HeightArray[i, 1]).ToString("N0"),
                            Page5_ShearArray[i].ToString("N0"), Page5_MomentArray[i].ToString("N0")));
                        }
                        break;
                }
                return listWindForces;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Pressure at one height is qz at that height (using Kd), times the field G_Factor, times
        /// the force coefficient from IGFactor, raised to the global minimum pressure when smaller.
        /// For example, qz 30, G 0.85 and cf 2.0 give 51, while a product of 10 with a minimum of
        /// 16 gives 16. Any exception returns 0.
        /// </summary>
        private float GetP(float Height, float IGFactor)
        {
            float p = 0;

            try
            {
                float G_Factor = this.G_Factor;
                float cf = Getcf(IGFactor);
                float MinPressure = (GlobalData._GlobalReport.MinPressure);
                float QzatZ = GlobalData.QzatZ_Chapt29(Height, Kd);

                p = (QzatZ * G_Factor * cf) < MinPressure ? MinPressure : QzatZ * G_Factor * cf;

                return p;
            }
            catch
            {
                return p;
            }
        }

        /// <summary>
        /// Force coefficient from the value I15 and three radio selections. Factor1 is a quadratic
        /// in I15 whose coefficients depend on whether the cross-section selection is 1. Factor2 is
        /// 1 for member shape 1, otherwise 0.51·I15²+0.57 capped at 1. Factor3 is 1 except when the
        /// cross-section is 1 and the wind direction is not 1; then it is 1+0.75·I15 capped at
        /// 1.20.
        /// </summary>
        private float Getcf(float I15)
        {
            float cf = 0;

            try
            {

                int SelecetedCrossectionShape = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F29_5_3_optTowerCross);
                int MemberShape = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F29_5_3_optMemberShape);
                int iWindDirection = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F29_5_3_optWindDirection);

                // Example with I15 = 0.2, cross-section 1, and member shape and wind direction not
                // 1: Factor1 = 0.16 − 1.18 + 4 = 2.98, Factor2 = 0.5904 and Factor3 = 1.15, so cf
                // is about 2.023.
                double Factor1 = SelecetedCrossectionShape == 1 ? (4 * Math.Pow(I15, 2)) - (5.9 * I15) + 4 : (3.4 * Math.Pow(I15, 2)) - (4.7 * I15) + 3.4;
                // Factor2 reaches its cap of 1 once I15² is at least 0.49/0.51, i.e. I15 of about
                // 0.98 or more.
                double Factor2 = MemberShape == 1 ? 1 : Math.Min(1.0, (0.51 * Math.Pow(I15, 2)) + 0.57);
                // Factor3 stays 1.0 for any cross-section other than 1, whatever the wind
                // direction; for cross-section 1 it reaches the 1.20 cap from I15 of about 0.267.
                double Factor3 = SelecetedCrossectionShape == 1 ? iWindDirection == 1 ? 1 : Math.Min(1.20, 1.00 + (I15 * 0.75)) : 1.0;

                return cf = Convert.ToSingle(Factor1 * Factor2 * Factor3);
            }
            catch
            {
                // Any exception from the selections or the arithmetic yields a coefficient of 0.
                return cf;
            }


        }

        /// <summary>
        /// Cumulative shear: walks from the last interval index down to 0, adding each interval's
        /// force to the running shearValue, so entry i holds the sum of forces from i to the end.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] Page5_ShearArray;

                int UpperBound = HeightArray.GetUpperBound(0);
                Page5_ShearArray = new float[UpperBound + 1];

                for (int i = UpperBound; i >= 0; i--)
                {
                    if (i == UpperBound)
                    {
                        shearValue = Page5_ShearArray[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]);
                    }
                    else
                    {
                        shearValue = Page5_ShearArray[i] = GetDesignWindForcesForce(i, HeightArray[i, 1]) + shearValue;
                    }
                }

                // Reset so the next call starts its running sum from zero.
                shearValue = 0;

                return Page5_ShearArray;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// First moment of the forces: the same top-down running sum as the shear, but each force
        /// is multiplied by its interval mid-height, the average of the two bounds. For intervals
        /// 0–10 and 10–20 with forces 100 and 200, index 1 gets 200·15 = 3000 and index 0 gets
        /// 100·5 + 3000 = 3500.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {

                float[] Page5_FYbarArray;

                int UpperBound = HeightArray.GetUpperBound(0);
                Page5_FYbarArray = new float[UpperBound + 1];

                for (int i = UpperBound; i >= 0; i--)
                {
                    if (i == UpperBound)
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2);

                        Page5_FYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + fYbar;

                        Page5_FYbarArray[i] = fYbar;
                    }
                }

                // Reset so the next call starts its running sum from zero.
                fYbar = 0;

                return Page5_FYbarArray;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment at each interval's column-0 height: first moment minus shear times that height,
        /// then divided by the force unit and multiplied by the moment unit. In the 0–10, 10–20
        /// example with unit values 1, index 1 gives 3000 − 200·10 = 1000 and index 0 gives 3500 −
        /// 300·0 = 3500.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int UpperBound = HeightArray.GetUpperBound(0);
                // Writes the field directly as well as returning it; the caller assigns the same
                // array back to the field.
                Page5_MomentArray = new float[UpperBound + 1];

                for (int i = UpperBound; i >= 0; i--)
                {
                    Page5_MomentArray[i] = (Page5_FYbarArray[i] - (Page5_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }


                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force for one interval: Area[index] times the pressure at Height, divided by the global
        /// unit pressure value and multiplied by the unit force value. For example, area 100 and
        /// pressure 50 with both unit values 1 give 5000.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                DataView dv = (DataView)GlobalData.F29_5_3_grdFrcCoePrsTrusTow.ItemsSource;

                int prgtwIntervalSort = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                int RowIndex = 0;

                if (prgtwIntervalSort == 0)
                {
                    // Sort 0 mirrors the index, e.g. with 5 grid rows index 0 reads row 4; this
                    // matches j in GetDesignWindForces.
                    RowIndex = dv.Table.Rows.Count - 1 - index;
                }
                else
                {
                    RowIndex = index;
                }

                // The same rule as the list methods: a cell that converts to an empty string is
                // taken as 1.
                float GFactor = Convert.ToSingle(Convert.ToString(dv.Table.Rows[RowIndex][2]) == string.Empty ? 1 : dv.Table.Rows[RowIndex][2]);

                float Arat = Area[index];
                float UnitPressureValue = GetP(Height, GFactor);
                return ((Arat) * (((UnitPressureValue) / GlobalData._GlobalReport.UnitPressureValue)) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
