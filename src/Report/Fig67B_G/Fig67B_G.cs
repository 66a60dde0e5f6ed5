/*
 * Builds a multi-page wind-load report for a domed roof and shows it in a ReportViewer.
 * GetReportData fills dozens of scalar report parameters from job, site, topography and
 * gust-factor objects. It then computes the dome's zone A, B and C pressure coefficients by
 * interpolating in fixed tables, and prebuilds the row lists for sub-report pages 2 and 4 through
 * 7. Those lists are kept in fields and handed out by LocalReport_SubreportProcessing when the
 * viewer processes each sub-report. Nearly every value is read live from GlobalData controls and
 * settings. Order matters: the zone coefficients must exist before the page 4 lists, and the area
 * array before the page 6 and 7 lists, whose shear and moment arrays then feed the base-shear
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report;
using Microsoft.Reporting.WinForms;
using S = WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Fig67B_G
{
    /// <summary>
    /// The helper methods read fields that only GetReportData fills, so calling them before it
    /// leaves those fields at zero or null.
    /// </summary>
    public class Fig67B_G : IReport
    {
        /// <summary>
        /// Cp for dome zones A, B and C. The GetDomedRoofsZone methods set these inside
        /// GetReportData, and GetLoadCaseACp and GetLoadCaseBCp read them. Until they are set they
        /// are 0, which would make every load-case Cp 0.
        /// </summary>
        private float domeZoneA;
        private float domeZoneB;
        private float domeZoneC;
        /// <summary>
        /// Area for each height interval from AreaCalculation, indexed like the rows of the height
        /// interval array. The force methods read Area[i] for every row, so it needs at least as
        /// many entries as there are rows. Its sum is printed as the total area on both pages 6 and
        /// 7.
        /// </summary>
        private float[] Area;
        /// <summary>
        /// Page 6 arrays come from the positive design pressure, with one value per height
        /// interval. Index 0 is the lowest interval, so shear and moment at index 0 are the base
        /// values printed in GetReportData.
        /// </summary>
        private float[] Page6_ShearArray;
        private float[] Page6_FYbarArray;
        private float[] Page6_MomentArray;
        /// <summary>
        /// Same layout as the page 6 arrays, built from the negative design pressure.
        /// </summary>
        private float[] Page7_ShearArray;
        private float[] Page7_FYbarArray;
        private float[] Page7_MomentArray;
        /// <summary>
        /// Running sum carried across loop iterations by the two shear builders; each builder sets
        /// it back to 0 when it finishes.
        /// </summary>
        private float shearValue;
        /// <summary>
        /// Running sum of force times mid-height carried across iterations of the FYbar builders.
        /// The top interval assigns rather than adds, so a value left over from an earlier run
        /// never enters a new sum.
        /// </summary>
        private float fYbar;
        /// <summary>
        /// Replaced with a new WindCalculation by each method that needs the height interval array,
        /// so it only ever holds the most recent one.
        /// </summary>
        private WindCalculation objWindCalculation;

        /// <summary>
        /// These lists are built once per GetReportData call and handed to the sub-reports under
        /// fixed dataset names by LocalReport_SubreportProcessing.
        /// </summary>
        private List<Fig67B_G_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;

        private List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseA;
        private List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseB;

        private List<Fig67B_G_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        private List<Fig67B_G_Page5_WallPressure_Fields> objPage5_WallPressure;
        private List<Fig67B_G_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;

        private List<Fig67B_G_DesignWindForces_Fields> objPage6_DesignWindForces;
        private List<Fig67B_G_DesignWindForces_Fields> objPage7_DesignWindForces;

        /// <summary>
        /// Sets the embedded report and builds every report parameter. It computes the dome zone
        /// coefficients and all sub-report row lists, attaches the sub-report handler and refreshes
        /// the viewer. Any exception from the globals, from text parsing or from the viewer
        /// propagates to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                #region Set localreport path
                // Resource name of the embedded .rdlc definition; it has to equal the
                // namespace-qualified name under which the file is embedded in the assembly.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig67B_G.Fig67B_G.rdlc";
                #endregion

                #region

                // Job header fields. Each value is turned into text with ToString(), so a null
                // property would raise NullReferenceException here, before any report work is
                // done.
                WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new Report.JobInformation.JobInformation();
                ReportParameter paraCompName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter paraProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter paraSub = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter paraLoc = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter paraFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter paraDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter paraEng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                ReportParameter equalTo = new ReportParameter("equalTo", (@"=").ToString());
                // These three describe how qi+ was taken, following the velocity-pressure option
                // on the dome form; GetQiqhPlus uses the same option index for the numbers.
                ReportParameter qiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", this.GetQiPlusHeaderValue());
                ReportParameter hiddenQiLabel = new ReportParameter("hiddenQiLabel", this.GetQiHiddenLabel());
                ReportParameter hiddenQiValue = new ReportParameter("hiddenQiValue", this.GetQiHiddenValue());
                // The unit labels are properties, not methods, which is why they are read without
                // parentheses.
                ReportParameter unitPressure = new ReportParameter("unitPressure", this.GetUnitPressureLabel);
                ReportParameter unitForce = new ReportParameter("unitForce", this.GetUnitForceLabel);
                ReportParameter unitMoment = new ReportParameter("unitMoment", this.GetUnitMomentLabel);

                // Supplies site and structure values. The N format strings add group separators
                // and round to the stated decimals using the current culture; for example 1234.567
                // with N2 gives 1,234.57 in an English culture.
                Fig67B_G_Report_Parameters paraObject = new Fig67B_G_Report_Parameters();
                ReportParameter constant = new ReportParameter("qi", paraObject.Qi);
                ReportParameter constant1 = new ReportParameter("constant", paraObject.Constant.ToString("N5"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", paraObject.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter airDensity = new ReportParameter("airDensity", paraObject.AirDensity.ToString("N4") + " lb/cu ft");

                ReportParameter category = new ReportParameter("category", paraObject.Category);
                ReportParameter importanceFactor = new ReportParameter("importanceFactor", paraObject.ImportanceFactor.ToString("N2"));

                ReportParameter exposureCategory = new ReportParameter("exposureCategory", paraObject.ExposureCategory);
                ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", paraObject.ExposureCategoryConstant);
                ReportParameter alpha = new ReportParameter("alpha", paraObject.Alpha.ToString("N2"));

                ReportParameter zg = new ReportParameter("zg", paraObject.Zg.ToString("N2") + " ft");
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", paraObject.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter structureHeight = new ReportParameter("structureHeight", paraObject.StructureHeight.ToString("N2") + " ft");

                ReportParameter width = new ReportParameter("width", paraObject.Width.ToString("N2") + " ft");
                ReportParameter depth = new ReportParameter("depth", paraObject.Depth.ToString("N2") + " ft");
                ReportParameter frequency = new ReportParameter("naturalFrequency", paraObject.NaturalFrequency.ToString("N4") + " Hz");
                ReportParameter dampingRatio = new ReportParameter("dampingRatio", paraObject.DampingRatio.ToString("N4") + " %");

                ReportParameter kh = new ReportParameter("kh", paraObject.Kh.ToString("N2"));
                // Kzz and Kzz1 are passed with no format string, so their text is whatever their
                // own ToString produces rather than being rounded like the neighbouring values.
                ReportParameter kzz = new ReportParameter("kzz", paraObject.Kzz.ToString());
                ReportParameter kzz1 = new ReportParameter("kzz1", paraObject.Kzz1.ToString());
                ReportParameter kzt = new ReportParameter("kzt", paraObject.Kzt.ToString("N2"));
                ReportParameter Topogarphy = new ReportParameter("topography", paraObject.Topography.ToString());
                ReportParameter kd = new ReportParameter("kd", paraObject.Kd.ToString("N2"));

                ReportParameter hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", paraObject.HiddenReductionFactorLabel);
                ReportParameter hiddenAogLabel = new ReportParameter("hiddenAogLabel", paraObject.HiddenAogLabel);
                ReportParameter hiddenAogValue = new ReportParameter("hiddenAogValue", paraObject.HiddenAogValue);

                ReportParameter hiddenViLabel = new ReportParameter("hiddenViLabel", paraObject.HiddenViLabel);
                ReportParameter hiddenViValue = new ReportParameter("hiddenViValue", paraObject.HiddenViValue);
                ReportParameter hiddenEqualTo = new ReportParameter("hiddenEqualTo", paraObject.HiddenEqualTo);


                // Values for the topography section; hideZLh and heading below are fixed strings
                // sent along with them.
                AP_Topogarphy_SubReport varAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                ReportParameter lh = new ReportParameter("lh", varAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", varAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter h_Lh = new ReportParameter("h_lh", varAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", varAP_Topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", varAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter x_Lh = new ReportParameter("x_lh", varAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", varAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", varAP_Topogarphy_SubReport.K3_H.ToString("N2"));
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");
                ReportParameter Heading = new ReportParameter("heading", "K3 @ h");


                // Supplies the gust factor figures shown on pages 2 and 3 of the report.
                S.DetailGustFactor objGustFactor = new S.DetailGustFactor();

                ReportParameter zmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter e_Page2 = new ReportParameter("e", objGustFactor.E.ToString("N3"));
                ReportParameter l_Page2 = new ReportParameter("l", objGustFactor.l.ToString("N1") + " ft");
                ReportParameter c_Page2 = new ReportParameter("c", objGustFactor.C.ToString("N3"));

                ReportParameter bNeg_Page2 = new ReportParameter("bNeg", objGustFactor.BNegative.ToString("N3"));
                ReportParameter alphaNeg_Page2 = new ReportParameter("alphaNeg", objGustFactor.AlphaNegative.ToString("N3"));
                ReportParameter bCarrot_Page2 = new ReportParameter("bCarrot", objGustFactor.BCarrot.ToString("N3"));
                ReportParameter alphaCarrot_Page2 = new ReportParameter("alphaCarrot", objGustFactor.AlphaCarrot.ToString("N3"));

                ReportParameter dampingRatio_Page3 = new ReportParameter("dampingRatio_Page3", paraObject.DampingRatio.ToString("N2") + " %");
                ReportParameter naturalFrequency_Page3 = new ReportParameter("naturalFrequency_Page3", paraObject.NaturalFrequency.ToString("N3") + " Hz");
                // Set before the remaining properties are read, so those reads use this setting.
                // GetG applies the same setting to its own fresh instance, so the g printed here
                // matches the G used in every pressure.
                objGustFactor.ZValueToUse = 2;
                ReportParameter z = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                ReportParameter lz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                ReportParameter lz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter q = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                ReportParameter vz = new ReportParameter("vz", objGustFactor.Vz.ToString("N2") + " ft/s");

                ReportParameter n1 = new ReportParameter("n1", objGustFactor.N1.ToString("N3"));
                ReportParameter rn = new ReportParameter("rn", objGustFactor.Rn.ToString("N3"));
                ReportParameter nh = new ReportParameter("nh", objGustFactor.Nh.ToString("N3"));
                ReportParameter nb = new ReportParameter("nb", objGustFactor.Nb.ToString("N3"));
                ReportParameter nl = new ReportParameter("nl", objGustFactor.Nl.ToString("N3"));
                ReportParameter rh = new ReportParameter("rh", objGustFactor.Rh.ToString("N3"));
                ReportParameter rb = new ReportParameter("rb", objGustFactor.Rb.ToString("N3"));
                ReportParameter rL = new ReportParameter("rL", objGustFactor.RL.ToString("N3"));
                ReportParameter r = new ReportParameter("r", objGustFactor.R.ToString("N3"));

                ReportParameter GPeakFactor = new ReportParameter("GPeakFactor", objGustFactor.GPeakFactor.ToString("N3"));
                ReportParameter gq = new ReportParameter("gq", objGustFactor.Gq.ToString());
                ReportParameter gv = new ReportParameter("gv", objGustFactor.Gv.ToString());
                ReportParameter gr = new ReportParameter("gr", objGustFactor.Gr.ToString("N3"));
                ReportParameter g = new ReportParameter("g", objGustFactor.G.ToString("N3"));
                ReportParameter GustFactorEq = new ReportParameter("GustFactorEq", objGustFactor.GustFactorEq);



                #region Principal Applicanbility

                // Must run before the page 4 lists are built, because GetLoadCaseACp and
                // GetLoadCaseBCp read these fields rather than recomputing them.
                domeZoneA = GetDomedRoofsZoneA();
                domeZoneB = GetDomedRoofsZoneB();
                domeZoneC = GetDomedRoofsZoneC();

                // f, hD and D print rounded to whole numbers with N0, while the ratios below keep
                // more decimals.
                ReportParameter f = new ReportParameter("f", this.DomeF.ToString("N0"));
                ReportParameter hD = new ReportParameter("hD", this.DomehD.ToString("N0"));
                ReportParameter d = new ReportParameter("d", this.DomeD.ToString("N0"));

                // These ratios are not clamped. The zone methods clamp their own copies before
                // interpolating, so a ratio printed here can lie outside the range actually used
                // for Cp.
                ReportParameter f_D = new ReportParameter("f_D", this.GetDomeFD().ToString("N2"));
                ReportParameter hD_D = new ReportParameter("hD_D", this.GetDomeHdD().ToString("N1"));
                ReportParameter zoneA = new ReportParameter("zoneA", this.domeZoneA.ToString("N2"));
                ReportParameter zoneB = new ReportParameter("zoneB", this.domeZoneB.ToString("N2"));
                ReportParameter zoneC = new ReportParameter("zoneC", this.domeZoneC.ToString("N2"));
                #endregion


                // The lists are built in dependency order. Pages 2 and 4 need only the globals and
                // the dome fields, page 5 needs only the globals, and pages 6 and 7 need Area
                // first.
                objInternalPressureCoefficient = this.GetFig67B_G_Page2_InternalPressureCoefficient();

                objExternalPressureLoadCaseA = this.Fig67B_G_Page4_ExternalPressureLoadCaseA();
                objExternalPressureLoadCaseB = this.Fig67B_G_Page4_ExternalPressureLoadCaseB();

                objWallPressureCoefficient = this.GetFig67B_G_Page5_WallPressureCoefficient();
                objPage5_WallPressure = this.GetFig67B_G_Page5_WallPressure();
                objDesignWinwardWall = this.GetFig67B_G_Page5_DesignWinwardWall();

                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Needed before the page 6 and 7 builders, which index Area for every interval
                // row.
                Area = objAreaCalculation.CalculateAreas();

                // Besides returning rows, these calls fill the page 6 and page 7 shear, FYbar and
                // moment arrays that the parameters just below read.
                objPage6_DesignWindForces = this.GetFig67B_G_Page6_DesignWindForces();
                objPage7_DesignWindForces = this.GetFig67B_G_Page7_DesignWindForces();

                // Both pages print the same total area because one Area array serves both. Base
                // shear and moment come from index 0, the lowest interval, whose cumulative sums
                // include every interval above it.
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));                
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));

                ReportParameter page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                #endregion

                #region calling other report
                // Only drops the local reference; the parameters above already hold their text.
                paraObject = null;

                // Every parameter built above is passed in one call, and each name used here has
                // to exist in the report definition.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { 
                    paraCompName,paraProject,paraSub,paraLoc,paraFile,paraDate,paraEng,
                    constant,constant1,meanSeaLevel,airDensity,category,importanceFactor,exposureCategory,
                    exposureCategoryConstant,alpha,zg,
                    basicWindSpeed,structureHeight,width,depth,frequency,dampingRatio,kh,kzz,kzz1,kzt,Topogarphy,kd,
                    lh,h,h_Lh,k1,x,x_Lh,k2Value,k3_h,hideZLh,Heading,hiddenReductionFactorLabel,hiddenAogLabel,hiddenAogValue,hiddenViLabel,hiddenViValue,hiddenEqualTo,
                    zmin,e_Page2,l_Page2,c_Page2,bNeg_Page2,alphaNeg_Page2,bCarrot_Page2,alphaCarrot_Page2,
                    dampingRatio_Page3,naturalFrequency_Page3,z,lz1,lz2,q,vz,n1,rn,nh,nb,nl,rh,rb,rL,r,
                    GPeakFactor,gq,gv,gr,g,GustFactorEq,f,hD,d,f_D,hD_D,zoneA,zoneB,zoneC,
                    page6_TotalArea,page6_BaseShear,page6_BaseMoment,page7_TotalArea,page7_BaseShear,page7_BaseMoment,
                    qiPlusHeaderValue,hiddenQiLabel,hiddenQiValue,unitPressure,unitForce,unitMoment,equalTo


                    
                });
                #endregion

                // The main report takes no data sources of its own; table data reaches the
                // sub-reports only through the handler attached next.
                reportViewer.LocalReport.DataSources.Clear();
                // A new handler is attached on every call to GetReportData. Each page's lists are
                // kept so that a sub-report can be processed again.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;
                // LocalReport.Refresh reprocesses the report with the new parameters, and
                // RefreshReport makes the viewer redraw it.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         
        /// <summary>
        /// The viewer raises this event for each sub-report it processes, and the handler hands
        /// over the lists prepared in GetReportData, so those fields must be filled before the
        /// refresh. Each name given to ReportDataSource has to match the dataset name inside that
        /// sub-report definition. A report path not listed here receives no data.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig67B_G_Page2":
                        #region Fig67B_G_Page2
                        // Page 2 gets the one-row internal pressure table.
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        #endregion
                        break;

                    case "Fig67B_G_Page4":
                        #region Fig67B_G_Page4
                        // Page 4 shows both load cases, each bound as its own dataset.
                        e.DataSources.Add(new ReportDataSource("ExternalPressureLoadCaseA", objExternalPressureLoadCaseA));
                        e.DataSources.Add(new ReportDataSource("ExternalPressureLoadCaseB", objExternalPressureLoadCaseB));
                        #endregion
                        break;

                    case "Fig67B_G_Page5":
                        #region Fig67B_G_Page5
                        // Page 5 binds three datasets: the wall coefficients, the leeward and side
                        // wall pressures, and the windward pressures by height.
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page5_WallPressure", objPage5_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        #endregion
                        break;

                    // Pages 6 and 7 share one row type, so they differ only in dataset name and
                    // list.
                    case "Fig67B_G_Page6":
                        #region Fig67B_G_Page6
                        //Design wind pressure P
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        #endregion
                        break;

                    case "Fig67B_G_Page7":
                        #region Fig67B_G_Page7
                        //Design wind pressure P
                        e.DataSources.Add(new ReportDataSource("Page7_DesignWindForces", objPage7_DesignWindForces));
                        #endregion
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Page-2

        /// <summary>
        /// Chooses whether Cp comes from GetLoadCaseACp or GetLoadCaseBCp in the load-case pressure
        /// methods.
        /// </summary>
        private enum LoadCase
        {
            CaseA, CaseB
        }
        /// <summary>
        /// Row selector for page 5 wall pressures: the leeward row takes GetLeewardCp and the side
        /// wall row takes the fixed SideWallsCp.
        /// </summary>
        private enum RowHeader
        {
            Leeward_wall = 0, Side_wall = 1
        }

        /// <summary>
        /// Builds a single-row table holding the enclosure classification, the first pair of GCpi
        /// values, Ri and the second pair of GCpi values, all formatted to two decimals. Pages 4
        /// and 5 compute pressures with the second pair, GcpiPlus1 and GcpiMinus1.
        /// </summary>
        private List<Fig67B_G_Page2_InternalPressureCoefficient_Fields> GetFig67B_G_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig67B_G_Page2_InternalPressureCoefficient_Fields> listing = new List<Fig67B_G_Page2_InternalPressureCoefficient_Fields>();
                listing.Add(new Fig67B_G_Page2_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification,
                    GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                    GlobalData._GlobalReportAP.Ri.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));


                return listing;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page-4
        /// <summary>
        /// Case A lists every 10° from 0 to 180, which is 19 rows. Case B adds 25°, giving 20 rows;
        /// 25° is the angle whose Cp case B also uses for 0° to 20°. Every angle in both lists
        /// falls into a branch of the matching Cp method.
        /// </summary>
        private int[] _arrLoadCaseAAngle = new int[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };
        private int[] _arrLoadCaseBAngle = new int[] { 0, 10, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };

        /// <summary>
        /// One row per case A angle. q, G, qi+ and qi- are the same on every row and are computed
        /// once here for display. The p+ and p- calls recompute them internally, so the two agree
        /// only while the globals stay unchanged during the loop.
        /// </summary>
        private List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields> Fig67B_G_Page4_ExternalPressureLoadCaseA()
        {
            try
            {
                List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields> objList = new List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields>();
                float q = GetLoadCaseQ();
                float g = GetG();
                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();

                for (int i = 0; i < _arrLoadCaseAAngle.Length; i++)
                {
                    objList.Add(new Fig67B_G_Page4_ExternalPressureCoefficient_Fields(_arrLoadCaseAAngle[i].ToString(), GetLoadCaseACp(_arrLoadCaseAAngle[i]).ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), q.ToString("N2"),
                        qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"),
                        g.ToString("N2"), GetLoadCasePPlus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2"), GetLoadCasePMinus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2")));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as case A, but with the case B angle list and GetLoadCaseBCp. The pressure calls
        /// pass LoadCase.CaseB so that they pick the same Cp.
        /// </summary>
        private List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields> Fig67B_G_Page4_ExternalPressureLoadCaseB()
        {
            try
            {
                List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields> objList = new List<Fig67B_G_Page4_ExternalPressureCoefficient_Fields>();
                float q = GetLoadCaseQ();
                float g = GetG();
                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();

                for (int i = 0; i < _arrLoadCaseBAngle.Length; i++)
                {
                    objList.Add(new Fig67B_G_Page4_ExternalPressureCoefficient_Fields(_arrLoadCaseBAngle[i].ToString(), GetLoadCaseBCp(_arrLoadCaseBAngle[i]).ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), q.ToString("N2"),
                        qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"),
                        g.ToString("N2"), GetLoadCasePPlus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2"), GetLoadCasePMinus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2")));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page-5

        /// <summary>
        /// Three fixed rows. The windward wall has Cp 0.8 against qz for any L/B. The leeward wall
        /// has Cp from GetLeewardCp for the L/B entered on the form, against qh. The side walls
        /// have Cp -0.7 against qh.
        /// </summary>
        private List<Fig67B_G_Page5_WallPressureCoefficient_Fields> GetFig67B_G_Page5_WallPressureCoefficient()
        {
            try
            {
                List<Fig67B_G_Page5_WallPressureCoefficient_Fields> objList = new List<Fig67B_G_Page5_WallPressureCoefficient_Fields>();

                objList.Add(new Fig67B_G_Page5_WallPressureCoefficient_Fields("Windward", "All Values",
                    this.WindwardCp.ToString("N1"), "qz"));
                objList.Add(new Fig67B_G_Page5_WallPressureCoefficient_Fields("Leeward", this.LeewardLb.ToString("N2"),
                    this.GetLeewardCp().ToString(),"qh"));
                objList.Add(new Fig67B_G_Page5_WallPressureCoefficient_Fields("Side walls", "All Values",
                    this.SideWallsCp.ToString("N1"), "qh"));

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Leeward and side wall rows, both using qh. p+ pairs qi+ with the positive internal
        /// coefficient and p- pairs qi- with the negative one, each held to the minimum pressure by
        /// GetPPlus and GetPMinus.
        /// </summary>
        private List<Fig67B_G_Page5_WallPressure_Fields> GetFig67B_G_Page5_WallPressure()
        {
            try
            {
                List<Fig67B_G_Page5_WallPressure_Fields> objList = new List<Fig67B_G_Page5_WallPressure_Fields>();

                float qh = this.GetQqh();
                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();
                float g = GetG();


                objList.Add(new Fig67B_G_Page5_WallPressure_Fields("Leeward wall", qh.ToString("N2"), qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), g.ToString("N2"),
                    this.GetLeewardCp().ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   this.GetPPlus(RowHeader.Leeward_wall).ToString("N2"), this.GetPMinus(RowHeader.Leeward_wall).ToString("N2")));
                objList.Add(new Fig67B_G_Page5_WallPressure_Fields("Side wall", qh.ToString("N2"), qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), g.ToString("N2"),
                    this.SideWallsCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   this.GetPPlus(RowHeader.Side_wall).ToString("N2"), this.GetPMinus(RowHeader.Side_wall).ToString("N2")));

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall pressures for each height interval. Unlike the leeward and side walls, q
        /// here changes with the interval's upper height through GetDesignWinwardKz.
        /// </summary>
        private List<Fig67B_G_Page5_DesignWinwardWall_Fields> GetFig67B_G_Page5_DesignWinwardWall()
        {
            try
            {
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                // The height option and the user text decide how the interval array is built. The
                // same three inputs are read in every method that rebuilds it, which keeps all of
                // them on the same row count.
                int heightValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string Value = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float kzth = GlobalData._GlobalReportAP.Kzth;
                // Column 0 of each row is treated as the interval's lower height and column 1 as
                // its upper height.
                float[,] HeightIntervalArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, heightValue, Value);

                #region Dynamic Value
                float qiqhPlus = this.GetQiqhPlus();
                float qiqhMinus = this.GetQiqhMinus();
                #endregion

                int arrayUpperBound = 0;

                List<Fig67B_G_Page5_DesignWinwardWall_Fields> objList = new List<Fig67B_G_Page5_DesignWinwardWall_Fields>();

                // The order setting only changes display order: in both cases row i of the array
                // goes with Kz, qz and p for index i. An order index other than 0 or 1 yields an
                // empty table.
                switch (orderValue)
                {
                    case 0:     //Top to bottom  
                        arrayUpperBound = HeightIntervalArray.GetUpperBound(0);
                        for (int i = arrayUpperBound; i >= 0; i--)
                        {
                            // The range label joins the lower and upper heights; a row of {0, 15}
                            // gives "0.00  -  15.00".
                            objList.Add(new Fig67B_G_Page5_DesignWinwardWall_Fields((HeightIntervalArray[i, 0].ToString("N2") + "  -  " + HeightIntervalArray[i, 1].ToString("N2")),
                                this.GetDesignWinwardKz(i).ToString("N2"), kzth.ToString("N2"), GlobalData._GlobalReportAP.Kd.ToString("N2"), this.GetDesignWinwardQqz(i).ToString("N2"),
                                qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), this.WindwardCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), this.GetDesignWinwardPPlus(i).ToString("N2"), this.GetDesignWinwardPMinus(i).ToString("N2")));
                        }

                        break;
                    case 1: //Bottom to top
                        arrayUpperBound = HeightIntervalArray.GetUpperBound(0);
                        for (int i = 0; i <= HeightIntervalArray.GetUpperBound(0); i++)
                        {
                            objList.Add(new Fig67B_G_Page5_DesignWinwardWall_Fields((HeightIntervalArray[i, 0].ToString("N2") + "  -  " + HeightIntervalArray[i, 1].ToString("N2")),
                                this.GetDesignWinwardKz(i).ToString("N2"), kzth.ToString("N2"), GlobalData._GlobalReportAP.Kd.ToString("N2"), this.GetDesignWinwardQqz(i).ToString("N2"),
                                qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), this.WindwardCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), this.GetDesignWinwardPPlus(i).ToString("N2"), this.GetDesignWinwardPMinus(i).ToString("N2")));
                        }

                        break;
                    default:
                        break;
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page-6

        /// <summary>
        /// Page 6 uses the positive design pressure p+. Shear, then FYbar, then moment are each
        /// stored in their field before the next is computed, because Page6_GetMoment reads
        /// Page6_ShearArray and Page6_FYbarArray from the fields rather than from arguments.
        /// </summary>
        private List<Fig67B_G_DesignWindForces_Fields> GetFig67B_G_Page6_DesignWindForces()
        {
            try
            {
                #region Get Data
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string Value = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                #endregion

                #region Creating Objects
                // This builds its own interval array. It matches the one rebuilt inside the Kz
                // calls only because both read the same globals.
                objWindCalculation = new WindCalculation();
                float[,] HeightIntervalArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, heightValue, Value);

                // Order is required here: Page6_GetMoment below reads both fields assigned on
                // these two lines.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightIntervalArray);
                Page6_FYbarArray = Page6_GetFYbar(HeightIntervalArray);
                Page6_MomentArray = Page6_GetMoment(HeightIntervalArray);

                int arrayUpperBound = 0;

                List<Fig67B_G_DesignWindForces_Fields> objList = new List<Fig67B_G_DesignWindForces_Fields>();
                #endregion


                switch (orderValue)
                {
                    case 0:     //Top to bottom  
                        arrayUpperBound = HeightIntervalArray.GetUpperBound(0);
                        for (int i = arrayUpperBound; i >= 0; i--)
                        {                            
                            // Each row shows area, p+, force, and the cumulative shear and moment
                            // at that interval. Area, force, shear and moment are rounded to whole
                            // numbers.
                            objList.Add(new Fig67B_G_DesignWindForces_Fields((HeightIntervalArray[i, 0].ToString("N2") + "  -  " + HeightIntervalArray[i, 1].ToString("N2")),
                                Area[i].ToString("N0"), this.GetDesignWinwardPPlus(i).ToString("N2"), this.GetDesignWindForcesForce(i).ToString("N0"),
                                Page6_ShearArray[i].ToString("N0"),
                                Page6_MomentArray[i].ToString("N0")));                            
                        }
                        break;
                    case 1: //Bottom to top
                        arrayUpperBound = HeightIntervalArray.GetUpperBound(0);
                        for (int i = 0; i <= HeightIntervalArray.GetUpperBound(0); i++)
                        {
                            objList.Add(new Fig67B_G_DesignWindForces_Fields((HeightIntervalArray[i, 0].ToString("N2") + "  -  " + HeightIntervalArray[i, 1].ToString("N2")),
                                Area[i].ToString("N0"), this.GetDesignWinwardPPlus(i).ToString("N2"), this.GetDesignWindForcesForce(i).ToString("N0"),
                                Page6_ShearArray[i].ToString("N0"),
                                Page6_MomentArray[i].ToString("N0")));
                        }                            
                        break;
                }
                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page-7
        /// <summary>
        /// Mirrors page 6, but pressure, force, shear and moment all come from the negative design
        /// pressure p-.
        /// </summary>
        private List<Fig67B_G_DesignWindForces_Fields> GetFig67B_G_Page7_DesignWindForces()
        {
            try
            {
                #region Get Data
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string Value = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                #endregion

                #region Creating Objects
                objWindCalculation = new WindCalculation();
                float[,] HeightIntervalArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, heightValue, Value);

                // Same order requirement as page 6: Page7_GetMoment reads the two fields assigned
                // on this line and the next.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightIntervalArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightIntervalArray);
                Page7_MomentArray = Page7_GetMoment(HeightIntervalArray);

                int arrayUpperBound = 0;

                List<Fig67B_G_DesignWindForces_Fields> objList = new List<Fig67B_G_DesignWindForces_Fields>();
                #endregion


                switch (orderValue)
                {
                    case 0:     //Top to bottom  
                        arrayUpperBound = HeightIntervalArray.GetUpperBound(0);
                        for (int i = arrayUpperBound; i >= 0; i--)
                        {
                            // Pressure shown here is p-, and the force column comes from
                            // Page7_GetDesignWindForcesForce, so every column of this page follows
                            // the negative pressure.
                            objList.Add(new Fig67B_G_DesignWindForces_Fields((HeightIntervalArray[i, 0].ToString("N2") + "  -  " + HeightIntervalArray[i, 1].ToString("N2")),
                                Area[i].ToString("N0"), this.GetDesignWinwardPMinus(i).ToString("N2"), this.Page7_GetDesignWindForcesForce(i).ToString("N0"),
                                Page7_ShearArray[i].ToString("N0"),
                                Page7_MomentArray[i].ToString("N0")));
                        }
                        break;
                    case 1: //Bottom to top
                        arrayUpperBound = HeightIntervalArray.GetUpperBound(0);
                        for (int i = 0; i <= HeightIntervalArray.GetUpperBound(0); i++)
                        {
                            objList.Add(new Fig67B_G_DesignWindForces_Fields((HeightIntervalArray[i, 0].ToString("N2") + "  -  " + HeightIntervalArray[i, 1].ToString("N2")),
                                Area[i].ToString("N0"), this.GetDesignWinwardPMinus(i).ToString("N2"), this.Page7_GetDesignWindForcesForce(i).ToString("N0"),
                                Page7_ShearArray[i].ToString("N0"),
                                Page7_MomentArray[i].ToString("N0")));
                        }
                        break;
                }
                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Principal Applicanbility (Enclosed Pressure - Coefficients)

        #region Public Variables
        /// <summary>
        /// Fixed windward wall Cp, used on page 5 and for every design windward pressure on pages 6
        /// and 7.
        /// </summary>
        private float WindwardCp
        {
            get
            {
                return 0.80f;
            }
        }

        /// <summary>
        /// L/B is parsed from the form on every read; non-numeric text throws FormatException.
        /// </summary>
        private float LeewardLb
        {
            get
            {
                return Convert.ToSingle(GlobalData.F68_txtLeewardWall.Text);
            }
        }

        /// <summary>
        /// Fixed side wall Cp, used for both the p+ and p- side wall rows.
        /// </summary>
        private float SideWallsCp
        {
            get
            {
                return -0.70f;
            }
        }

        /// <summary>
        /// Dome dimensions are parsed from form text each time they are read, so every dome
        /// calculation sees the current text.
        /// </summary>
        private float DomeF
        {
            get
            {
                return Convert.ToSingle(GlobalData.F67_txtF.Text);
            }
        }

        private float DomehD
        {
            get
            {
                return Convert.ToSingle(GlobalData.F67_txtHd.Text);
            }
        }

        private float DomeD
        {
            get
            {
                return Convert.ToSingle(GlobalData.F67_txtD.Text);
            }
        }

        /// <summary>
        /// Unit labels for pressure, force and moment, taken from the global report settings.
        /// </summary>
        private string GetUnitPressureLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        private string GetUnitForceLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }

        private string GetUnitMomentLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitMomentLabel.ToString();
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Gives f/D for the report. This is float division, so a D of 0 yields infinity or NaN
        /// instead of an exception.
        /// </summary>
        private float GetDomeFD()
        {
            try
            {
                return (DomeF / DomeD);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gives hD/D for the report, under the same float-division rule as GetDomeFD.
        /// </summary>
        private float GetDomeHdD()
        {
            try
            {
                return (DomehD / DomeD);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// In the zone A table, row 0 lists f/D from 0.05 to 0.5 in columns 1 to 7. Column 0 of the
        /// later rows lists hD/D keys 0, 0.25 and 1. These match the ranges the ratios are clamped
        /// to, and the remaining cells hold the values the lookup helpers read.
        /// </summary>
        private float[,] _arrDomedRoofsZoneA = new float[,] { {-1,0.05F,0.1F,0.2F,0.3F,0.325F,0.4F,0.5F }, {
            0,0.15F,0.22F,0.36F,0.51F,0.547F,0.65F,0.8F}, {
            0.25F,-1.4F,-1.156F,-0.667F,-0.178F,0.056F,0.311F,0.8F}, {
            1,-1.4F,-1.7F,-1.567F,-1.433F,-1.4F,-0.457F,0.8F}};

        /// <summary>
        /// Row 0 lists f/D 0.05, 0.1, 0.25 and 0.5, and column 0 lists the hD/D keys 0 and 0.5.
        /// That is why zones B and C clamp hD/D at 0.5.
        /// </summary>
        private float[,] _arrDomedRoofsZoneB = new float[,] { {-1,0.05F,0.1F,0.25F,0.5F}, {
0,-0.25F,-0.356F,-0.672F,-1.2F}, {
0.5F,-0.5F,-0.8F,-1.2F,-1.5F}};

        /// <summary>
        /// Zone C has only two f/D columns and two hD/D rows. Each row repeats one value, so only
        /// hD/D can change the interpolated result.
        /// </summary>
        private float[,] _arrDomedRoofsZoneC = new float[,] { {-1,0.05F,0.5F}, {
0,0,0}, {
0.5F,-0.5F,-0.5F}};

        /// <summary>
        /// Rows are keyed by topography index 0 to 4 in column 0; GetDomeKzt looks up columns 2, 3
        /// and 4 of the matching row.
        /// </summary>
        private float[,] _kztFactors = new float[,] { { 0, 1.447F, 1.5F, 3 }, { 1, 0.852F, 4, 2.5F }, { 2, 0.852F, 1.5F, 2.5F }, { 3, 1.0529F, 1.5F, 4 }, { 4, 0, 0.25F, 0 } };

        /// <summary>
        /// Bilinear interpolation of zone A Cp. hD/D is clamped to [0, 1] and f/D to [0.05, 0.5],
        /// and the helpers return the bracketing row and column. The code reads four corner values,
        /// interpolates along f/D on the lower and upper rows, then along hD/D between those two
        /// results. For example, if one row holds -1.156 at f/D 0.1 and -0.667 at 0.2, f/D 0.15
        /// gives slope 4.89 and Cp -0.9115.
        /// </summary>
        private float GetDomedRoofsZoneA()
        {
            try
            {
                // Clamping keeps the lookup inside the table: an hD/D of 1.3 becomes 1, and an f/D
                // of 0.02 becomes 0.05.
                float domeXIndex = (DomehD / DomeD) <= 0 ? 0 : (DomehD / DomeD) >= 1 ? 1 : (DomehD / DomeD);
                float domeYIndex = (DomeF / DomeD) <= 0.05 ? 0.05F : (DomeF / DomeD) >= 0.5 ? 0.5F : (DomeF / DomeD);

                int rowMatchIndex = GlobalData._GlobalReport.GetMatchIndex(domeXIndex, _arrDomedRoofsZoneA, 1, 2);
                // Row 3 is the last row, so the upper row stays at 3 there instead of stepping
                // past the table.
                int rowMatchUpIndex = rowMatchIndex == 3 ? 3 : rowMatchIndex + 1;
                int colMatchIndex = GlobalData._GlobalReport.GetMatchIndexForRow(domeYIndex, _arrDomedRoofsZoneA, 1, 2);
                // At the f/D cap the upper column is pinned to column 7, the last f/D column.
                int colMatchUpIndex = domeYIndex >= 0.50 ? 7 : colMatchIndex + 1;

                // Names such as F6, I6, B9 and I9 label the corner values. Each pair is the same
                // row read at the lower and upper column, first for the lower row and then for the
                // upper row.
                float cpValueF6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, rowMatchIndex, colMatchIndex, 2, 2);
                float cpValueI6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, rowMatchIndex, colMatchUpIndex, 2, 2);

                float yValueB5 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, colMatchIndex, 1, 2);
                float yValueH5 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, colMatchUpIndex, 1, 2);

                float cpValueB9 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, rowMatchUpIndex, colMatchIndex, 2, 2);
                float cpValueI9 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, rowMatchUpIndex, colMatchUpIndex, 2, 2);

                float xValueD4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, rowMatchIndex, 1, 2, 1);
                float xValueC9 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, rowMatchUpIndex, 1, 2, 1);

                // slope of Y
                float slopeY;

                // At f/D 0.5 the upper column is pinned, so the slope is set to 0 instead of being
                // divided over a zero span. The row value then equals its corner.
                if (domeYIndex < 0.50)
                {
                    slopeY = (cpValueB9 - cpValueI9) / (yValueB5 - yValueH5);
                }
                else
                {
                    slopeY = 0;
                }

                //Intersection with Y Axis         
                float cValueY = cpValueB9 - slopeY * yValueB5;

                //slope of Y
                float slopeYCol;

                if (domeYIndex < 0.50)
                {
                    slopeYCol = (cpValueF6 - cpValueI6) / (yValueB5 - yValueH5);
                }
                else
                {
                    slopeYCol = 0;
                }

                //Intersection with y axis
                float cValueYCol = cpValueF6 - slopeYCol * yValueB5;

                //finding the intersecting cp for y in row
                float cpRowY = slopeYCol * domeYIndex + cValueYCol;

                //finding the intersecting cp for y in column
                float cpColY = slopeY * domeYIndex + cValueY;

                //slope of x
                float slopeX;

                // When hD/D reaches 1 the slope is 0 and the intercept equals cpRowY, so the
                // lower-row result is returned unchanged.
                if (domeXIndex < 1)
                {
                    slopeX = (cpColY - cpRowY) / (xValueC9 - xValueD4);
                }
                else
                {
                    slopeX = 0;
                }

                //Intersection with Y Axis
                float cValueX = cpRowY - (slopeX * xValueD4);

                // Equals cpRowY + slopeX·(hD/D − xD4), the straight line between the two row
                // results evaluated at hD/D.
                return (domeXIndex * slopeX + cValueX);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same bilinear scheme as zone A on the zone B table, with hD/D capped at 0.5
        /// where the table's hD/D keys stop. Here the f/D pass produces cpRowX on the lower row and
        /// cpColX on the upper row.
        /// </summary>
        private float GetDomedRoofsZoneB()
        {
            try
            {
                float domeXIndex = (DomehD / DomeD) <= 0 ? 0 : (DomehD / DomeD) >= 0.5 ? 0.5F : (DomehD / DomeD);
                float domeYIndex = (DomeF / DomeD) <= 0.05 ? 0.05F : (DomeF / DomeD) >= 0.5 ? 0.5F : (DomeF / DomeD);

                int rowMatchIndex = GlobalData._GlobalReport.GetMatchIndex(domeXIndex, _arrDomedRoofsZoneB, 1, 2);
                // Row 2 is the last row of the zone B table, so the upper row cannot step past it.
                int rowMatchUpIndex = rowMatchIndex == 2 ? 2 : rowMatchIndex + 1;
                int colMatchIndex = GlobalData._GlobalReport.GetMatchIndexForRow(domeYIndex, _arrDomedRoofsZoneB, 1, 2);
                // Column 4 is the last f/D column of the zone B table.
                int colMatchUpIndex = domeYIndex >= 0.50 ? 4 : colMatchIndex + 1;

                float cpF6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, rowMatchIndex, colMatchIndex, 2, 2);
                float cpH6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, rowMatchIndex, colMatchUpIndex, 2, 2);
                float kzB5 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, rowMatchIndex, 1, 2, 1);
                float cpCopyF6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, rowMatchUpIndex, colMatchIndex, 2, 2);
                float cpCopyH6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, rowMatchUpIndex, colMatchUpIndex, 2, 2);
                float kzCopyB5 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, rowMatchUpIndex, 1, 2, 1);
                float yValueC4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, colMatchIndex, 1, 2);
                float yValueE4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, colMatchUpIndex, 1, 2);

                #region calculating slope for y
                //slop x F6-H6
                float slopeX = domeYIndex >= 0.50F ? 0 : (cpF6 - cpH6) / (yValueC4 - yValueE4);

                //slop x F8-H8
                float slopeXCopy = domeYIndex >= 0.50F ? 0 : (cpCopyF6 - cpCopyH6) / (yValueC4 - yValueE4);

                //intersection with Y axis i.e Cp-F6 0r Cp-H6
                float cValueX = cpF6 - slopeX * yValueC4;

                //intersection with Y axis i.e Cp-F8 0r Cp-H8
                float cValueXCopy = cpCopyF6 - slopeXCopy * yValueC4;

                //finding the intersecting cp for domeX
                float cpRowX = slopeX * domeYIndex + cValueX;

                //finding the intersecting cp for domeX
                float cpColX = slopeXCopy * domeYIndex + cValueXCopy;

                #endregion

                #region calculate slope for x

                //slope is calculated only when domexindex less than 0.5
                //slope x
                float slopeY = domeXIndex >= 0.50F ? 0 : (cpRowX - cpColX) / (kzB5 - kzCopyB5);

                #endregion

                // intersection with X axis
                float cValueY = cpRowX - slopeY * kzB5;


                // With hD/D at 0.5 the slope is 0 and the lower-row result cpRowX is returned.
                return (slopeY * domeXIndex + cValueY);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same scheme on the zone C table, whose last row and last column are both index
        /// 2. Because each row repeats one value, the f/D pass leaves the row value unchanged and
        /// only hD/D moves the result.
        /// </summary>
        private float GetDomedRoofsZoneC()
        {
            try
            {
                float domeXIndex = (DomehD / DomeD) <= 0 ? 0 : (DomehD / DomeD) >= 0.5 ? 0.5F : (DomehD / DomeD);
                float domeYIndex = (DomeF / DomeD) <= 0.05 ? 0.05F : (DomeF / DomeD) >= 0.5 ? 0.5F : (DomeF / DomeD);

                int rowMatchIndex = GlobalData._GlobalReport.GetMatchIndex(domeXIndex, _arrDomedRoofsZoneC, 1, 2);
                int rowMatchUpIndex = rowMatchIndex == 2 ? 2 : rowMatchIndex + 1;
                int colMatchIndex = GlobalData._GlobalReport.GetMatchIndexForRow(domeYIndex, _arrDomedRoofsZoneC, 1, 2);
                int colMatchUpIndex = domeYIndex >= 0.50 ? 2 : colMatchIndex + 1;

                float cpF6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, rowMatchIndex, colMatchIndex, 2, 2);
                float cpH6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, rowMatchIndex, colMatchUpIndex, 2, 2);
                float kzF4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, rowMatchIndex, 1, 2, 1);
                float cpCopyF6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, rowMatchUpIndex, colMatchIndex, 2, 2);
                float cpCopyH6 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, rowMatchUpIndex, colMatchUpIndex, 2, 2);
                float kzCopyF4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, rowMatchUpIndex, 1, 2, 1);
                float yValueC4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, colMatchIndex, 1, 2);
                float yValueE4 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, colMatchUpIndex, 1, 2);

                #region calculating slope for y
                //slop x F6-H6
                float slopeX = domeYIndex >= 0.50F ? 0 : (cpF6 - cpH6) / (yValueC4 - yValueE4);

                //slop x F8-H8
                float slopeXCopy = domeYIndex >= 0.50F ? 0 : (cpCopyF6 - cpCopyH6) / (yValueC4 - yValueE4);

                //intersection with Y axis i.e Cp-F6 0r Cp-H6
                float cValueX = cpF6 - slopeX * yValueC4;

                //intersection with Y axis i.e Cp-F8 0r Cp-H8
                float cValueXCopy = cpCopyF6 - slopeXCopy * yValueC4;

                #endregion

                // Here cpColY holds the lower-row value and cpRowY the upper-row value, the
                // reverse of how zone A names them.
                float cpColY = slopeX * domeYIndex + cValueX;

                float cpRowY = slopeXCopy * domeYIndex + cValueXCopy;

                #region calculate slope for x

                //slope is calculated only when domexindex less than 0.5
                //slope x
                float slopeY = domeXIndex >= 0.50F ? 0 : (cpColY - cpRowY) / (kzF4 - kzCopyF4);

                #endregion

                // intersection with X axis
                float cValueY = cpColY - slopeY * kzF4;


                // With hD/D at 0.5 the slope is 0 and the lower-row value cpColY is returned.
                return (slopeY * domeXIndex + cValueY);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Case A Cp by wind angle: zone A at 0°, zone B at 90°, zone C at 180°, with straight
        /// lines in between. An angle outside every branch, such as 5° or 85°, returns 0. Every
        /// angle in the case A list is a multiple of 10 and is covered.
        /// </summary>
        private float GetLoadCaseACp(int angle)
        {
            try
            {
                // The zone fields must already be set by GetReportData. As an example of the
                // 10°–80° branch, zone A -0.5 and zone B -1.0 at 30° give -0.5 + (-0.5/90)·30 =
                // -0.667.
                float cpValue = 0;

                if (angle == 0)
                {
                    //where angle is 0°, use Case A Cp from Zone A in Fig. 6-7B
                    cpValue = domeZoneA;
                    return cpValue;
                }
                else if (angle >= 10 && angle <= 80)
                {
                    //where angle ranges from 10° to 80°, use linear interpolation between Cp for Zone A and Zone B, respectively, in Fig. 6-7B 
                    cpValue = ((domeZoneB - domeZoneA) / 90) * angle + domeZoneA;
                    return cpValue;
                }
                else if (angle == 90)
                {
                    //where angle is 90°, use Case A Cp from Zone B in Fig. 6-7B
                    cpValue = domeZoneB;
                    return cpValue;
                }
                else if (angle >= 100 && angle <= 170)
                {
                    //where angle ranges from 100° to 170°, use linear interpolation between Cp for Zone B and Zone C, respectively, in Fig. 6-7B
                    int angleValue = angle - 90;
                    // The angle is measured from 90°: 120° with zone B -1.0 and zone C -0.5 gives
                    // -1.0 + (0.5/90)·30 = -0.833.
                    cpValue = ((domeZoneC - domeZoneB) / 90) * angleValue + domeZoneB;
                    return cpValue;
                }
                else if (angle == 180)
                {
                    //where angle is 180°, use Case A Cp from Zone C in Fig. 6-7B
                    cpValue = domeZoneC;
                    return cpValue;
                }
                return cpValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like case A, except that every angle from 0° to 20° takes the interpolation evaluated at
        /// 25°. Those rows therefore equal the 25° row, which the 25°–80° branch produces with the
        /// same formula.
        /// </summary>
        private float GetLoadCaseBCp(int angle)
        {
            try
            {
                // Example: zone A -0.5 and zone B -1.0 give -0.5 + (-0.5/90)·25 = -0.639 for 0°,
                // 10°, 20° and 25°.
                float cpValue = 0;
                if (angle >= 0 && angle <= 20)
                {
                    //where angle ranges from 0° to 20°, use the Cp interpolated between Zone A and Zone B at 25° in Fig. 6-7B
                    cpValue = ((domeZoneB - domeZoneA) / 90) * 25 + domeZoneA;
                    return cpValue;
                }
                else if (angle >= 25 && angle <= 80)
                {
                    //where angle ranges from 25° to 80°, use linear interpolation between Cp for Zone A and Zone B, respectively, in Fig. 6-7B 
                    cpValue = ((domeZoneB - domeZoneA) / 90) * angle + domeZoneA;
                    return cpValue;
                }
                else if (angle == 90)
                {
                    //where angle is 90°, use Case B Cp in Zone B in Fig. 6-7B
                    cpValue = domeZoneB;
                    return cpValue;
                }
                else if (angle >= 100 && angle <= 170)
                {
                    //where angle ranges from 100° to 170°, use linear interpolation between Cp for Zone B and Zone C, respectively, in Fig. 6-7B
                    int angleValue = angle - 90;
                    cpValue = ((domeZoneC - domeZoneB) / 90) * angleValue + domeZoneB;
                    return cpValue;
                }
                else if (angle == 180)
                {
                    //where angle is 180°, use Case B cp from Zone C in Fig. 6-7B                    
                    cpValue = domeZoneC;
                    return cpValue;
                }
                return cpValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Velocity pressure at the dome top. Kz is evaluated at hD + f, raised to at least 15,
        /// using 2.01·(z/zg)^(2/alpha). It is then multiplied by Kzt, Kd, V², the importance
        /// factor, the constant and the pressure unit factor. For example, hD 10 and f 3 sum to 13,
        /// so z is raised to 15.
        /// </summary>
        private float GetLoadCaseQ()
        {
            try
            {
                float zg = GlobalData._GlobalReportAP.Zg;
                float alpha = GlobalData._GlobalReportAP.Alpha;
                // Kzt here is the dome-specific value from GetDomeKzt, not the global Kzth that qh
                // and qz use.
                float kzt = GetDomeKzt();
                float kd = GlobalData._GlobalReportAP.Kd;

                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * (2.01 * Math.Pow(((DomehD + DomeF) < 15 ? 15 : (DomehD + DomeF)) / zg, 2 / alpha))
                    * kzt * kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// p+ = q·G·Cp − qi+·GCpi+, with q from GetLoadCaseQ. If the magnitude falls below
        /// MinPressure it is replaced by MinPressure with the same sign; exactly 0 stays 0 because
        /// Math.Sign returns 0. For example, q 20, G 0.85, Cp -0.6, qi+ 20 and GCpi+ 0.18 give
        /// -10.2 − 3.6 = -13.8, which becomes -16 with MinPressure 16.
        /// </summary>
        private float GetLoadCasePPlus(int angle, LoadCase loadCase)
        {
            try
            {
                float q = GetLoadCaseQ();
                float g = GetG();
                float cp = 0;
                float qiqhPlus = GetQiqhPlus();
                float gcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                float _MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (loadCase)
                {
                    case LoadCase.CaseA:
                        cp = GetLoadCaseACp(angle);
                        break;
                    case LoadCase.CaseB:
                        cp = GetLoadCaseBCp(angle);
                        break;
                }
                return Convert.ToSingle(Math.Abs(((q) * g * cp) - (qiqhPlus) * (gcpiPlus)) < _MinPressure ? Math.Sign(((q) * g * cp) - (qiqhPlus) * (gcpiPlus)) * _MinPressure :
                    (((q * g * cp) - (qiqhPlus * gcpiPlus))));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as p+ but with qi- and GCpi-. With GCpi- of -0.18 and qi- of 20, the internal term
        /// adds 3.6 instead of subtracting it.
        /// </summary>
        private float GetLoadCasePMinus(int angle, LoadCase loadCase)
        {
            try
            {
                float q = GetLoadCaseQ();
                float g = GetG();
                float cp = 0;
                float qiqhMinus = GetQiqhMinus();
                float gcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
                float _MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (loadCase)
                {
                    case LoadCase.CaseA:
                        cp = GetLoadCaseACp(angle);
                        break;
                    case LoadCase.CaseB:
                        cp = GetLoadCaseBCp(angle);
                        break;
                }
                return Convert.ToSingle(Math.Abs(((q) * g * cp) - (qiqhMinus) * (gcpiMinus)) < _MinPressure ? Math.Sign(((q) * g * cp) - (qiqhMinus) * (gcpiMinus)) * _MinPressure :
                    (((q * g * cp) - (qiqhMinus * gcpiMinus))));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cp is piecewise linear in L/B: -0.5 up to 1, rising to -0.3 at 2 and -0.2 at 4, then
        /// constant at -0.2. The pieces meet at 1, 2 and 4; for example, L/B 3 gives 3·0.05 − 0.4 =
        /// -0.25.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float lb = this.LeewardLb;
                return lb <= 1 ? -0.50F : lb <= 2 ? (lb * 0.2F) - 0.7F : lb <= 4 ? (lb * 0.05F) - 0.4F : -0.2F;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qh is constant · Kh · Kzth · Kd · V² · I · pressure unit factor, all from the global
        /// settings. The same product appears in GetQiqhMinus and in the first case of GetQiqhPlus.
        /// </summary>
        private float GetQqh()
        {
            try
            {
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd *
                                    Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Option 1 uses qh. Option 2 replaces Kh with Kz at the user-entered height from
        /// GetKzz1Value. Any other option index leaves 0, which removes the internal term from
        /// every p+.
        /// </summary>
        private float GetQiqhPlus()
        {
            try
            {
                float qiqhPlusValue = 0;

                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure))
                {
                    case 1:
                        qiqhPlusValue = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth *
                            GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);

                        break;
                    case 2:
                        qiqhPlusValue = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GetKzz1Value() * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd *
                               Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);

                        break;
                }
                return qiqhPlusValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Always qh, whatever the velocity pressure option.
        /// </summary>
        private float GetQiqhMinus()
        {
            try
            {
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd *
                    Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Wall p+ for the leeward or side wall row, with q = qh and the same MinPressure rule as
        /// the load-case pressures. The expression stays float throughout, so no conversion is
        /// applied.
        /// </summary>
        private float GetPPlus(RowHeader rowHeader)
        {
            try
            {
                float q = GetQqh();
                float cp = 0;
                float g = GetG();
                float qiqhPlus = GetQiqhPlus();
                float gcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                float _MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = this.SideWallsCp;
                        break;
                }

                return Math.Abs(((q) * g * cp) - (qiqhPlus) * (gcpiPlus)) < _MinPressure ? Math.Sign(((q) * g * cp) - (qiqhPlus) * (gcpiPlus)) * _MinPressure :
                    (((q * g * cp) - (qiqhPlus * gcpiPlus)));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Wall p- for the same rows, using qi- and GCpi- with the same MinPressure rule.
        /// </summary>
        private float GetPMinus(RowHeader rowHeader)
        {
            try
            {
                float q = GetQqh();
                float cp = 0;
                float g = GetG();
                float qiqhMinus = GetQiqhMinus();
                float gcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
                float _MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = this.SideWallsCp;
                        break;
                }

                return Math.Abs(((q) * g * cp) - (qiqhMinus) * (gcpiMinus)) < _MinPressure ? Math.Sign(((q) * g * cp) - (qiqhMinus) * (gcpiMinus)) * _MinPressure :
                    (((q * g * cp) - (qiqhMinus * gcpiMinus)));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Kz at the upper height of interval index, from 2.01·(z/zg)^(2/alpha). When the main wind
        /// option index is 1, the minimum height depends on category: 100 for "A", 30 for "B",
        /// otherwise 15; for other options it is always 15. For example, category "B" with z 20
        /// uses 30. The interval array is rebuilt from the globals on every call, so index must be
        /// valid for it.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                string Value = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightIntervalArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, heightValue, Value);
                int userWindValue = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);
                float z = HeightIntervalArray[index, 1];
                float alpha = GlobalData._GlobalReportAP.Alpha;
                float zg = GlobalData._GlobalReportAP.Zg;
                string category = GlobalData._GlobalReportAP.Category;


                return Convert.ToSingle(userWindValue == 1 ? 2.01F * Math.Pow((((z < 100 && category == "A") ? 100 : (z < 30 && category == "B") ? 30 : (z < 15 ? 15 : z)) / zg), 2 / alpha) :
                    2.01F * Math.Pow(((z < 15 ? 15 : z) / zg), 2 / alpha));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qz for one interval: the same product as qh, but with Kz from GetDesignWinwardKz in
        /// place of Kh and Kzth as Kzt.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float kz = GetDesignWinwardKz(index);
                float kzt = GlobalData._GlobalReportAP.Kzth;
                float kd = GlobalData._GlobalReportAP.Kd;

                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * kz * kzt * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * kd *
                    GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward p+ per interval is qz·G·0.8 − qi+·GCpi+, held to at least MinPressure in
        /// magnitude with its sign kept. It feeds page 5 and, through GetDesignWindForcesForce, the
        /// page 6 forces.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float q = GetDesignWinwardQqz(index);
                float cp = this.WindwardCp;
                float qiqhPlus = GetQiqhPlus();
                float gcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                float g = Convert.ToSingle(GetG());
                float _MinPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle(Math.Abs(((q) * g * cp) - (qiqhPlus) * (gcpiPlus)) < _MinPressure ? Math.Sign(((q) * g * cp) - (qiqhPlus) * (gcpiPlus)) * _MinPressure :
                    (((q) * g * cp) - (qiqhPlus) * (gcpiPlus)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward p- per interval, built the same way with qi- and GCpi-; it feeds page 5 and the
        /// page 7 forces.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float q = GetDesignWinwardQqz(index);
                float cp = this.WindwardCp;
                float qiqhMinus = GetQiqhMinus();
                float gcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
                float g = Convert.ToSingle(GetG());
                float _MinPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle(Math.Abs(((q) * g * cp) - (qiqhMinus) * (gcpiMinus)) < _MinPressure ? Math.Sign(((q) * g * cp) - (qiqhMinus) * (gcpiMinus)) * _MinPressure :
                    (((q) * g * cp) - (qiqhMinus) * (gcpiMinus)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks from the top interval, the highest index, down, so each entry is its own force
        /// plus every force above it. Forces 10, 20 and 30 for rows 0, 1 and 2 give shear 60, 50
        /// and 30. The shared shearValue carries the sum between iterations and is reset to 0 at
        /// the end.
        /// </summary>
        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                // GetUpperBound(0) is the last row index, one less than the row count; with no
                // rows it is -1, giving an empty array.
                int arrayLen = HeightArray.GetUpperBound(0);
                float[] shearArray = new float[arrayLen + 1];

                for (int i = arrayLen; i >= 0; i--)
                {
                    if (i == arrayLen)
                    {
                        shearValue = shearArray[i] = GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = shearArray[i] = GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                shearValue = 0;
                return shearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cumulative sum, from the top down, of force times interval mid-height. For intervals
        /// 0–15 and 15–30 with forces 10 and 20, row 1 gives 20·22.5 = 450 and row 0 gives 450 +
        /// 10·7.5 = 525.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int arrayLen = HeightArray.GetUpperBound(0);
                float[] fYbarArray = new float[arrayLen + 1];

                for (int i = arrayLen; i >= 0; i--)
                {
                    if (i == arrayLen)
                    {
                        fYbar = GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2);
                        fYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + fYbar;
                        fYbarArray[i] = fYbar;
                    }
                }
                fYbar = 0;
                return fYbarArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment about the bottom of each interval is FYbar minus shear times the interval's lower
        /// height, converted from force units to moment units. Continuing the example, row 1 gives
        /// 450 − 20·15 = 150 and row 0 gives 525 − 30·0 = 525, before the unit factors. It reads
        /// Page6_FYbarArray and Page6_ShearArray from the fields and assigns the field itself as
        /// well as returning it.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int arrayLen = HeightArray.GetUpperBound(0);

                Page6_MomentArray = new float[arrayLen + 1];
                for (int i = arrayLen; i >= 0; i--)
                {
                    Page6_MomentArray[i] = ((Page6_FYbarArray[i] - Page6_ShearArray[i] *
                        HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue);
                }

                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force on one interval: area times p+, with the pressure unit factor divided back out and
        /// the force unit factor applied. Area 100 and p+ 16, with both factors 1, gives 1600.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float Area = this.Area[index];
                float pressure = GetDesignWinwardPPlus(index);

                return Area * (pressure / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetDesignWindForcesForce but with the windward p-, used by every page 7 array.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float Area = this.Area[index];
                float pressure = GetDesignWinwardPMinus(index);

                return Area * (pressure / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Mirrors Page6_GetDesignWindForcesShear with the p- forces, resetting shearValue to 0
        /// when done.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int arrayLen = HeightArray.GetUpperBound(0);
                float[] shearArray = new float[arrayLen + 1];

                for (int i = arrayLen; i >= 0; i--)
                {
                    if (i == arrayLen)
                    {
                        shearValue = shearArray[i] = Page7_GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = shearArray[i] = Page7_GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                shearValue = 0;
                return shearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same cumulative sum as Page6_GetFYbar with the p- forces. The top row assigns rather
        /// than adds, so the fYbar value left from this run does not affect the next.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int arrayLen = HeightArray.GetUpperBound(0);
                float[] fYbarArray = new float[arrayLen + 1];

                for (int i = arrayLen; i >= 0; i--)
                {
                    if (i == arrayLen)
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2);
                        fYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + fYbar;
                        fYbarArray[i] = fYbar;
                    }
                }
                return fYbarArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Mirrors Page6_GetMoment. It reads Page7_FYbarArray and Page7_ShearArray from the fields,
        /// so both must be assigned before it runs.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int arrayLen = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[arrayLen + 1];
                for (int i = arrayLen; i >= 0; i--)
                {
                    Page7_MomentArray[i] = ((Page7_FYbarArray[i] - Page7_ShearArray[i] *
                        HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue);
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the gust factor G
        /// </summary>
        /// <returns></returns>
        private float GetG()
        {
            try
            {
                // Creates a fresh gust factor object on each call, with the same ZValueToUse as
                // GetReportData, so every pressure uses the G printed on the report. G is
                // recomputed every time this runs.
                S.DetailGustFactor objGustFactor = new S.DetailGustFactor();
                objGustFactor.ZValueToUse = 2;
                return objGustFactor.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Kz at the height typed for qi, with heights below 15 raised to 15. For example, z 10, zg
        /// 900 and alpha 9.5 give 2.01·(15/900)^(2/9.5) ≈ 0.849. Non-numeric text throws
        /// FormatException.
        /// </summary>
        public Single GetKzz1Value()
        {
            try
            {
                float qiqzValue = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                return Convert.ToSingle(2.01 * Math.Pow(((qiqzValue < 15 ? 15 : qiqzValue) / GlobalData._GlobalReportAP.Zg), 2 / GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Header text chosen by the velocity pressure option. The same index drives GetQiqhPlus,
        /// and one string names qh while the other names qz.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                string[] values = { "qi+ = qh", "qi+ = qz *" };

                return GlobalData._GlobalReport.Choose(Index, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Label shown beside the qi value. The option index picks between an empty string and the
        /// text introducing the qz height.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            try
            {
                string[] values = { "", "* qz, where z = " };
                int val = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                return GlobalReport.Instance.Choose(val, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Option 2 reformats the entered height to two decimals and adds " ft."; option 1 passes
        /// the raw text. Choose then picks between an empty string and that text by the same index.
        /// Non-numeric text under option 2 throws FormatException.
        /// </summary>
        private string GetQiHiddenValue()
        {
            try
            {
                string val = string.Empty;
                int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                switch (index)
                {
                    case 1:
                        val = GlobalData.F67_txtQiqz.Text;
                        break;
                    case 2:
                        float qi = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                        val = qi.ToString("N2") + " ft.";
                        break;
                }
                string[] values = { "", val };
                return GlobalReport.Instance.Choose(index, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Topographic factor at the dome-top height hD + f. When domeResult holds, Kzt is 1.
        /// Otherwise it is (1 + k1Factor·m_Z1·e)², where k1Factor depends on H/Lh, topography and
        /// exposure, m_Z1 falls off with horizontal distance from the crest, and e decays with
        /// height.
        /// </summary>
        private float GetDomeKzt()
        {
            try
            {

                float heightOfHillOrEscarpment = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
                float distOffCrestLH = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
                float height = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                int topographyIndex = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
                int exposureCategoryIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

                float Lh = heightOfHillOrEscarpment;
                float Lhdist = distOffCrestLH;
                // H/Lh. For example, H 60 and Lh 100 give 0.6, which is not below 0.2, so the full
                // formula runs unless a height limit applies; k1Value is then capped at 0.5.
                float hVal = Lh / Lhdist;
                bool result1 = hVal < 0.2 ? true : false;
                bool result2 = false;
                bool result3 = (exposureCategoryIndex == 3 && heightOfHillOrEscarpment < 15) ? true : false;
                bool result4 = (exposureCategoryIndex == 2 && heightOfHillOrEscarpment < 15) ? true : false;
                bool result5 = ((exposureCategoryIndex == 1 || exposureCategoryIndex == 0) && heightOfHillOrEscarpment < 60) ? true : false;

                // Kzt is 1 when H/Lh is below 0.2, or when H is below 15 for exposure indices 2
                // and 3, or below 60 for indices 0 and 1.
                bool domeResult = (result1 || result2 || result3 || result4 || result5) ? true : false;

                float k1Value = hVal > 0.5F ? 0.5F : hVal;

                // k1 and k2 are picked from fixed lists by topography index plus one. k1Factor
                // then picks, by exposure index plus one, among 0 and the three products with
                // k1Value.
                float k1 = GlobalData._GlobalReport.Choose(topographyIndex + 1, new float[] { 1.30F, 0.75F, 0.75F, 0.95F, 0 });
                float k2 = GlobalData._GlobalReport.Choose(topographyIndex + 1, new float[] { 1.55F, 0.95F, 0.95F, 1.15F, 0 });
                float k2Temp = GlobalData._GlobalReport.GetVLookupValue(topographyIndex, _kztFactors, 2, 1);
                float k1Factor = GlobalData._GlobalReport.Choose(exposureCategoryIndex + 1, new float[] { 0, k1 * k1Value, k2Temp * k1Value, k2 * k1Value });
                // Effective crest distance: 2H when H/Lh exceeds 0.5, otherwise Lh. Both the x
                // ratio and the height decay divide by it; H 60 and Lh 100 give 120.
                float k3 = hVal > 0.5F ? Lh * 2 : Lhdist;                
                float x_Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);                
                float X_Lh = x_Lh / k3;
                // A negative m_Z is replaced by 0 on the next line, which makes the product zero
                // and Kzt exactly 1.
                float m_Z = 1 - ((X_Lh) / GlobalData._GlobalReport.GetVLookupValue(topographyIndex, _kztFactors, 3, 1));
                float m_Z1 = m_Z < 0 ? 0 : m_Z;
                float f = GlobalData._GlobalReport.GetVLookupValue(topographyIndex, _kztFactors, 4, 1);
                float z = k3;
                // The height decay uses hD + f, the same dome-top height as GetLoadCaseQ, but here
                // without the minimum of 15.
                float e = Convert.ToSingle(Math.Exp(-f * ((DomehD + DomeF) / z)));
                // For example, k1Factor 0.5, m_Z1 0.8 and e 0.6 give (1 + 0.24)² = 1.5376.
                float _KZT = domeResult ? 1 : Convert.ToSingle(Math.Pow(1 + k1Factor * m_Z1 * e, 2));



                return _KZT;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #endregion
    }
}
