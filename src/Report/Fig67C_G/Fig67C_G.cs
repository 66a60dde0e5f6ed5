/*
 * Builds the data for a domed-roof wind report and binds it to a ReportViewer. GetReportData turns
 * job, site, topography and gust inputs into report parameters, computes the three dome zone
 * coefficients, and fills one row list per subreport table; LocalReport_SubreportProcessing later
 * hands those lists to the subreports by path. Nearly every figure is derived from the shared
 * GlobalData inputs and text boxes rather than from arguments. Private fields carry results
 * between methods, so call order matters: zone coefficients before the load-case rows, Area before
 * the force pages, and the shear and f·ȳ arrays before the moments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Helper;
using System.Windows.Forms;

namespace WindAnalysis.Report.Fig67C_G
{
    /// <summary>
    /// Report source used through IReport. The subreport handler only reads the list fields that
    /// GetReportData fills, so GetReportData must run before the viewer processes any subreport.
    /// </summary>
    public class Fig67C_G : IReport
    {
        #region Private Variables
        /// <summary>
        /// Dome zone coefficients, computed in GetReportData and read by GetLoadCaseACp and
        /// GetLoadCaseBCp. They are 0 until that step runs, which would make every load-case Cp 0.
        /// </summary>
        private float domeZoneA;
        private float domeZoneB;
        private float domeZoneC;
        /// <summary>
        /// Velocity pressure at the dome height. Each load-case list builder resets it before its
        /// row loop, and GetLoadCasePPlus and GetLoadCasePMinus read it instead of recomputing it.
        /// </summary>
        private float loadCaseQ;
        /// <summary>
        /// Gust factor shared with the load-case pressure methods. GetReportData and the page 5
        /// wall-pressure builder declare locals named g that hide this field inside those methods.
        /// </summary>
        private float g;
        /// <summary>
        /// Internal pressures for the positive and negative internal-coefficient cases. They are
        /// refreshed together with loadCaseQ and read by the load-case pressure methods.
        /// </summary>
        private float loadCaseQiPlus;
        private float loadCaseQiMinus;
        /// <summary>
        /// Tributary area per height interval, indexed like the rows of the interval array. It is
        /// filled from AreaCalculation in GetReportData before the page 6 and 7 builders, which
        /// read Area[i] for every interval row.
        /// </summary>
        private float[] Area;
        /// <summary>
        /// Shear per interval, summed from the highest index down so that index 0 holds the total
        /// over all intervals. GetReportData prints index 0 as the page 6 base shear.
        /// </summary>
        private float[] Page6_ShearArray;
        /// <summary>
        /// Cumulative sum of force times interval mid-height, built in the same direction as the
        /// shear. Only Page6_GetMoment reads it.
        /// </summary>
        private float[] Page6_FYbarArray;
        /// <summary>
        /// Moment per interval, written in place by Page6_GetMoment. Index 0 is printed as the base
        /// moment.
        /// </summary>
        private float[] Page6_MomentArray;
        /// <summary>
        /// Page 7 counterparts of the page 6 arrays. They are built from the negative
        /// internal-pressure design pressures instead of the positive ones.
        /// </summary>
        private float[] Page7_ShearArray;
        private float[] Page7_FYbarArray;
        private float[] Page7_MomentArray;
        /// <summary>
        /// Running total inside the shear loops. It is reset to 0 after each loop, and the top
        /// interval overwrites it anyway, so one call cannot leak into the next.
        /// </summary>
        private float shearValue;
        /// <summary>
        /// Running f·ȳ total inside the FYbar loops. The top interval assigns it fresh, so an
        /// earlier value does not carry into a new sum.
        /// </summary>
        private float fYbar;
        /// <summary>
        /// A new instance is created by each method that needs the height interval array.
        /// </summary>
        private WindCalculation objWindCalculation;
        /// <summary>
        /// Row lists for the subreport tables. They are held from GetReportData until
        /// LocalReport_SubreportProcessing binds them by data set name.
        /// </summary>
        private List<Fig67C_G_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;
        private List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseA;
        private List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseB;
        private List<Fig67C_G_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        private List<Fig67C_G_Page5_WallPressure_Fields> objPage5_WallPressure;
        private List<Fig67C_G_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;
        private List<Fig67C_G_Page6_DesignWindForces_Fields> objPage6_DesignWindForces;
        private List<Fig67C_G_Page7_DesignWindForces_Fields> objPage7_DesignWindForces;
        #endregion

        #region Public Methods.
        /// <summary>
        /// Loading data to the report.
        /// </summary>
        /// <param name="reportViewer">The reference of report.</param>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The parameter names built below must match the ones declared in this embedded
                // report definition, because LocalReport.SetParameters rejects a name the report
                // does not define.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig67C_G.Fig67C_G.rdlc";

                #region Report Parameters.

                // Job header fields are passed to the report as plain text.
                WindAnalysis.Report.JobInformation.JobInformation objJobInfo = new Report.JobInformation.JobInformation();

                ReportParameter companyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInfo.Engg.ToString());
                // The equals sign is passed as a literal parameter. hiddenEqualTo below takes its
                // text from the parameter object instead.
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                // The internal-pressure column header depends on the selected velocity-pressure
                // option; see GetQiPlusHeaderValue.
                ReportParameter qiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                // Unit labels come from the global report settings. The numbers in the tables are
                // scaled by the matching unit factors inside the calculation methods.
                ReportParameter unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);

                Fig67C_G_Report_Parameters objReport_Parameters = new Fig67C_G_Report_Parameters();
                // Fixed-decimal N formats insert group separators from the current culture. Unit
                // suffixes such as ft and mph are appended as text only and do not convert
                // anything.
                ReportParameter constant = new ReportParameter("constant", objReport_Parameters.Constant.ToString("N5"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objReport_Parameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter airDensity = new ReportParameter("airDensity", objReport_Parameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter category = new ReportParameter("category", objReport_Parameters.Category);
                ReportParameter importanceFactor = new ReportParameter("importanceFactor", objReport_Parameters.ImportanceFactor.ToString("N2"));
                ReportParameter exposureCategory = new ReportParameter("exposureCategory", objReport_Parameters.ExposureCategory);
                ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReport_Parameters.ExposureCategoryConstant);
                ReportParameter alpha = new ReportParameter("alpha", objReport_Parameters.Alpha.ToString("N2"));
                ReportParameter zg = new ReportParameter("zg", objReport_Parameters.Zg.ToString("N2") + " ft");
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objReport_Parameters.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter structureHeight = new ReportParameter("structureHeight", objReport_Parameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter width = new ReportParameter("width", objReport_Parameters.Width.ToString("N2") + " ft");
                ReportParameter depth = new ReportParameter("depth", objReport_Parameters.Depth.ToString("N2") + " ft");
                ReportParameter kh = new ReportParameter("kh", objReport_Parameters.Kh.ToString("N2"));
                // Kzz and Kzz1 use the default ToString with no fixed decimals, unlike the
                // parameters around them.
                ReportParameter kzz = new ReportParameter("kzz", objReport_Parameters.Kzz.ToString());
                ReportParameter kzz1 = new ReportParameter("kzz1", objReport_Parameters.Kzz1.ToString());
                ReportParameter kzt = new ReportParameter("kzt", objReport_Parameters.Kzt.ToString("N2"));
                ReportParameter topography = new ReportParameter("topography", objReport_Parameters.Topography.ToString());
                ReportParameter kd = new ReportParameter("kd", objReport_Parameters.Kd.ToString("N2"));
                // The hidden label and value parameters arrive from the parameter object as
                // ready-made strings.
                ReportParameter hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objReport_Parameters.HiddenReductionFactorLabel);
                ReportParameter hiddenAogLabel = new ReportParameter("hiddenAogLabel", objReport_Parameters.HiddenAogLabel);
                ReportParameter hiddenAogValue = new ReportParameter("hiddenAogValue", objReport_Parameters.HiddenAogValue);
                ReportParameter hiddenViLabel = new ReportParameter("hiddenViLabel", objReport_Parameters.HiddenViLabel);
                ReportParameter hiddenViValue = new ReportParameter("hiddenViValue", objReport_Parameters.HiddenViValue);
                ReportParameter hiddenEqualTo = new ReportParameter("hiddenEqualTo", objReport_Parameters.HiddenEqualTo);

                ReportParameter lh;
                ReportParameter h;
                ReportParameter h_lh;
                ReportParameter k1;
                ReportParameter x;
                ReportParameter x_lh;
                ReportParameter k2;
                ReportParameter z_lh;
                ReportParameter k3_h;
                ReportParameter hideZLh;
                ReportParameter heading;

                // Topography values are shown with two decimals, and ft is appended to the
                // lengths.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                lh = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                h = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");
                h_lh = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                k1 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                x = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");
                x_lh = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));
                // The report parameter for K2 is named k2Value, not k2.
                k2 = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                z_lh = new ReportParameter("z_lh", objTopography.Z_Lh.ToString("N2"));
                k3_h = new ReportParameter("k3_h", objTopography.K3_H.ToString("N2"));
                // For this report hideZLh is set to Yes and the K3 heading is the fixed text "K3 @
                // h".
                hideZLh = new ReportParameter("hideZLh", "Yes");
                heading = new ReportParameter("heading", "K3 @ h");


                // Gust factor values for the report. The parameter named t takes the property l.
                GustFactor.GustFactor objAP_Global_Calculations = new GustFactor.GustFactor();
                ReportParameter zmin = new ReportParameter("zmin", objAP_Global_Calculations.Zmin.ToString("N2") + " ft");
                ReportParameter e = new ReportParameter("e", objAP_Global_Calculations.E.ToString("N3"));
                ReportParameter t = new ReportParameter("t", objAP_Global_Calculations.l.ToString("N1") + " ft");
                ReportParameter c = new ReportParameter("c", objAP_Global_Calculations.C.ToString("N3"));
                ReportParameter z = new ReportParameter("z", objAP_Global_Calculations.Z.ToString("N2") + " ft");
                ReportParameter lz1 = new ReportParameter("lz1", objAP_Global_Calculations.Lz1.ToString("N3"));
                ReportParameter lz2 = new ReportParameter("lz2", objAP_Global_Calculations.Lz2.ToString("N1") + " ft");
                ReportParameter q = new ReportParameter("q", objAP_Global_Calculations.Q.ToString("N3"));
                // This local named g hides the gust factor field for the rest of the method. The
                // field is set separately inside the load-case builders.
                ReportParameter g = new ReportParameter("g", objAP_Global_Calculations.G.ToString("N3"));

                // These must be computed before the load-case lists, because the Cp methods read
                // the zone fields rather than calling the zone methods.
                domeZoneA = GetDomedRoofsZoneA();
                domeZoneB = GetDomedRoofsZoneB();
                domeZoneC = GetDomedRoofsZoneC();

                // The dome dimensions are shown without decimals, f/D with two decimals and hD/D
                // with one.
                ReportParameter f = new ReportParameter("f", DomeF.ToString("N0"));
                ReportParameter hD = new ReportParameter("hD", DomehD.ToString("N0"));
                ReportParameter d = new ReportParameter("d", DomeD.ToString("N0"));
                ReportParameter f_D = new ReportParameter("f_D", GetDomeFD().ToString("N2"));
                ReportParameter hD_D = new ReportParameter("hD_D", GetDomeHdD().ToString("N1"));
                ReportParameter zoneA = new ReportParameter("zoneA", domeZoneA.ToString("N2"));
                ReportParameter zoneB = new ReportParameter("zoneB", domeZoneB.ToString("N2"));
                ReportParameter zoneC = new ReportParameter("zoneC", domeZoneC.ToString("N2"));

                // The hidden qi label and value are both chosen by the velocity-pressure option,
                // so the extra text shows only for the option that uses a height.
                ReportParameter hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());

                // From here on the order matters. The load-case builders set loadCaseQ, g and the
                // qi fields; Area must exist before the page 6 and 7 builders; and those builders
                // fill the shear and moment arrays read just below.
                objInternalPressureCoefficient = GetFig67C_G_Page2_InternalPressureCoefficient();
                objExternalPressureLoadCaseA = Fig67C_G_Page4_ExternalPressureLoadCaseA();
                objExternalPressureLoadCaseB = Fig67C_G_Page4_ExternalPressureLoadCaseB();
                objWallPressureCoefficient = GetFig67C_G_Page5_WallPressureCoefficient();
                objPage5_WallPressure = GetFig67C_G_Page5_WallPressure();
                objDesignWinwardWall = GetFig67C_G_Page5_DesignWinwardWall();
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // One area per height interval. The array must have at least as many entries as
                // the interval array has rows, or the force pages index past its end.
                Area = objAreaCalculation.CalculateAreas();
                objPage6_DesignWindForces = GetFig67C_G_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig67C_G_Page7_DesignWindForces();

                // Both pages show the same total area. Index 0 of each shear and moment array is
                // the sum over all intervals, because the arrays accumulate from the highest index
                // down to 0.
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));
                ReportParameter page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));
                // This only drops the local reference. The parameters already hold their formatted
                // text.
                objReport_Parameters = null;
                #endregion

                // Every parameter built above is passed in one call. The names, not the order in
                // this array, tie each value to the report.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]{companyName, project, subject, location,file,date,eng, 
                                                                            constant, meanSeaLevel,airDensity,category,  
                                                                            importanceFactor,exposureCategory,exposureCategoryConstant, alpha, zg, 
                                                                            basicWindSpeed,structureHeight,width,depth,kh,kzz,kzz1,kzt,topography,kd,
                                                                            hiddenReductionFactorLabel,hiddenAogLabel,hiddenAogValue,hiddenViLabel,hiddenViValue,hiddenEqualTo,
                                                                            lh,h,h_lh,k1,x,x_lh,k2,z_lh,k3_h,hideZLh,heading,
                                                                            zmin,e,t,c,z,lz1,lz2,q,g,
                                                                            f,hD,d,f_D,hD_D,zoneA,zoneB,zoneC,page6_TotalArea,page6_BaseShear,page6_BaseMoment,page7_TotalArea,page7_BaseShear,page7_BaseMoment,hiddenQiLabel,hiddenQiValue,qiPlusHeaderValue,equalTo,unitPressure,unitForce,unitMoment});
                // The main report gets no direct data sources. All table rows reach the subreports
                // through the handler added next.
                reportViewer.LocalReport.DataSources.Clear();
                // The handler runs for each subreport while the report is processed, after this
                // method has already filled the list fields.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;
                reportViewer.LocalReport.Refresh();
                // Refreshing the viewer triggers report processing, and with it the subreport
                // handler calls.
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // Any failure is passed back to the caller. The viewer has already been made
                // visible only when no exception occurred before that point.
                throw ex;
            }
        }
        #endregion


        #region Event Handlers

        // Loading subreport one by one to the report.
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Each case matches a subreport path from the report definition and adds the data
                // sets that subreport names. Any other path gets no data added here.
                switch (e.ReportPath)
                {
                    case "Fig67C_G_Page2":
                        // The list fields are kept after they are handed to the data source, so a
                        // later processing pass for the same subreport gets the same data.
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        break;
                    // Page 4 binds both load cases as separate data sets.
                    case "Fig67C_G_Page4":
                        e.DataSources.Add(new ReportDataSource("ExternalPressureLoadCaseA", objExternalPressureLoadCaseA));
                        e.DataSources.Add(new ReportDataSource("ExternalPressureLoadCaseB", objExternalPressureLoadCaseB));
                        break;
                    // Page 5 binds three data sets: the wall coefficient table, the leeward and
                    // side wall pressures, and the windward pressures per height.
                    case "Fig67C_G_Page5":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page5_WallPressure", objPage5_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;
                    case "Fig67C_G_Page6":
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        break;
                    case "Fig67C_G_Page7":
                        e.DataSources.Add(new ReportDataSource("Page7_DesignWindForces", objPage7_DesignWindForces));
                        break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region Report Sub Fucntions
        #region Get Data for Reports       

        // Figure 6-7C-G page 2
        private List<Fig67C_G_Page2_InternalPressureCoefficient_Fields> GetFig67C_G_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig67C_G_Page2_InternalPressureCoefficient_Fields> objData = new List<Fig67C_G_Page2_InternalPressureCoefficient_Fields>();
                // The list holds a single row. The enclosure class, ri and both pairs of internal
                // coefficients come from the global report object, each formatted to two decimals.
                objData.Add(new Fig67C_G_Page2_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification, GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"), GlobalData._GlobalReportAP.Ri.ToString("N2"),GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Figure 6-7C-G page 4
        private List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields> Fig67C_G_Page4_ExternalPressureLoadCaseA()
        {
            try
            {
                List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields> objData = new List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields>();
                // These four fields are refreshed before the loop because GetLoadCasePPlus and
                // GetLoadCasePMinus read them instead of computing them.
                loadCaseQ = GetLoadCaseQ();
                g = GetG();
                loadCaseQiPlus = GetQiqhPlus();
                loadCaseQiMinus = GetQiqhMinus();
                // There is one row per case A angle, 0 to 180 in steps of 10, which gives 19 rows.
                // Each row repeats the shared pressures and adds that angle's Cp and both design
                // pressures.
                for (int i = 0; i < _arrLoadCaseAAngle.Length; i++)
                {
                    objData.Add(new Fig67C_G_Page4_ExternalPressureCoefficient_Fields(_arrLoadCaseAAngle[i].ToString(), GetLoadCaseACp(_arrLoadCaseAAngle[i]).ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), loadCaseQ.ToString("N2"), loadCaseQiPlus.ToString("N2"), loadCaseQiMinus.ToString("N2"), g.ToString("N2"), GetLoadCasePPlus(_arrLoadCaseAAngle[i],LoadCase.CaseA).ToString("N2"), GetLoadCasePMinus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2")));
                }
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields> Fig67C_G_Page4_ExternalPressureLoadCaseB()
        {
            try
            {
                List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields> objData = new List<Fig67C_G_Page4_ExternalPressureCoefficient_Fields>();
                // Case B refreshes the same fields itself, so its rows do not depend on case A
                // having run first.
                loadCaseQ = GetLoadCaseQ();
                g = GetG();
                loadCaseQiPlus = GetQiqhPlus();
                loadCaseQiMinus = GetQiqhMinus();
                // Case B has 20 angles, because it adds 25 to the steps of 10.
                for (int i = 0; i < _arrLoadCaseBAngle.Length; i++)
                {
                    objData.Add(new Fig67C_G_Page4_ExternalPressureCoefficient_Fields(_arrLoadCaseBAngle[i].ToString(), GetLoadCaseBCp(_arrLoadCaseBAngle[i]).ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), loadCaseQ.ToString("N2"), loadCaseQiPlus.ToString("N2"), loadCaseQiMinus.ToString("N2"), g.ToString("N2"), GetLoadCasePPlus(_arrLoadCaseBAngle[i],LoadCase.CaseB).ToString("N2"), GetLoadCasePMinus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2")));
                }
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Figure 6-7C-G page 5
        private List<Fig67C_G_Page5_WallPressureCoefficient_Fields> GetFig67C_G_Page5_WallPressureCoefficient()
        {
            try
            {
                List<Fig67C_G_Page5_WallPressureCoefficient_Fields> objData = new List<Fig67C_G_Page5_WallPressureCoefficient_Fields>();
                // The windward row uses qz and applies to all LeewardLb values, the leeward row
                // depends on the entered LeewardLb, and the side wall row is fixed.
                objData.Add(new Fig67C_G_Page5_WallPressureCoefficient_Fields("Windward", "All Values", WindwardCp.ToString("N1"), "qz"));
                // The leeward Cp is printed with the default float format, not the one decimal
                // used on the other two rows.
                objData.Add(new Fig67C_G_Page5_WallPressureCoefficient_Fields("Leeward", LeewardLb.ToString("N2"), GetLeewardCp().ToString(), "qh"));
                objData.Add(new Fig67C_G_Page5_WallPressureCoefficient_Fields("Side walls", "All Values", SideWallsCp.ToString("N1"), "qh"));
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private List<Fig67C_G_Page5_WallPressure_Fields> GetFig67C_G_Page5_WallPressure()
        {
            try
            {
                List<Fig67C_G_Page5_WallPressure_Fields> objData = new List<Fig67C_G_Page5_WallPressure_Fields>();

                // The inputs are computed once and shared by both rows. GetPPlus and GetPMinus
                // recompute the same values internally to get the design pressures. The local g
                // hides the field of that name.
                float qqh = GetQqh();
                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();
                float g = GetG();

                // Each row lists the pressure inputs followed by the design pressure for the
                // positive and the negative internal coefficient. The leeward and side wall rows
                // differ only in Cp.
                objData.Add(new Fig67C_G_Page5_WallPressure_Fields("Leeward wall", qqh.ToString("N2"), qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), g.ToString("N2"), GetLeewardCp().ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetPPlus(RowHeader.Leeward_wall).ToString("N2"), GetPMinus(RowHeader.Leeward_wall).ToString("N2")));
                objData.Add(new Fig67C_G_Page5_WallPressure_Fields("Side wall", qqh.ToString("N2"), qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), g.ToString("N2"), SideWallsCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetPPlus(RowHeader.Side_wall).ToString("N2"), GetPMinus(RowHeader.Side_wall).ToString("N2")));

                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<Fig67C_G_Page5_DesignWinwardWall_Fields> GetFig67C_G_Page5_DesignWinwardWall()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                // The interval set and the display order come from radio groups. Order 0 lists
                // rows from the highest index down, order 1 from index 0 up, and any other value
                // leaves the list empty.
                int AP_GM_Intervals_index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int AP_GM_Intervals_order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string AP_GM_Intervals_sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Each row i of the interval array holds two bounds of one interval. Column 0 is
                // shown first, and column 1 is shown second and also used as z for Kz.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, AP_GM_Intervals_index, AP_GM_Intervals_sUserDefindeGridCol3);

                // The internal pressures do not vary with height, so they are computed once for
                // all rows.
                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();

                int i = 0;

                List<Fig67C_G_Page5_DesignWinwardWall_Fields> objData = new List<Fig67C_G_Page5_DesignWinwardWall_Fields>();
                switch (AP_GM_Intervals_order)
                {
                    case 0:
                        // GetUpperBound(0) is the last row index, so a 4-row array gives i = 3, 2,
                        // 1, 0.
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // The helpers rebuild the interval array from the same global inputs,
                            // so index i refers to the same interval in each of them.
                            objData.Add(new Fig67C_G_Page5_DesignWinwardWall_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"), GetDesignWinwardKz(i).ToString("N2"), GlobalData._GlobalReportAP.Kzth.ToString("N2"), GlobalData._GlobalReportAP.Kd.ToString("N2"), GetDesignWinwardQqz(i).ToString("N2"), (qiqhPlus).ToString("N2"), (qiqhMinus).ToString("N2"), WindwardCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));

                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objData.Add(new Fig67C_G_Page5_DesignWinwardWall_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"), GetDesignWinwardKz(i).ToString("N2"), GlobalData._GlobalReportAP.Kzth.ToString("N2"), GlobalData._GlobalReportAP.Kd.ToString("N2"), GetDesignWinwardQqz(i).ToString("N2"), (qiqhPlus).ToString("N2"), (qiqhMinus).ToString("N2"), WindwardCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));
                        }
                        break;
                }
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        // Figure 6-7C-G page 6
        private List<Fig67C_G_Page6_DesignWindForces_Fields> GetFig67C_G_Page6_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int AP_GM_Intervals_index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int AP_GM_Intervals_order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string AP_GM_Intervals_sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, AP_GM_Intervals_index, AP_GM_Intervals_sUserDefindeGridCol3);
                // Shear and f·ȳ must be built before the moment, because Page6_GetMoment reads
                // both from the fields rather than from arguments.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightArray);
                Page6_FYbarArray = Page6_GetFYbar(HeightArray);
                Page6_MomentArray = Page6_GetMoment(HeightArray);
                int i = 0;

                List<Fig67C_G_Page6_DesignWindForces_Fields> objData = new List<Fig67C_G_Page6_DesignWindForces_Fields>();
                switch (AP_GM_Intervals_order)
                {
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // Page 6 uses the positive internal-pressure case for every interval:
                            // the windward pressure from GetDesignWinwardPPlus and the force from
                            // GetDesignWindForcesForce.
                            objData.Add(new Fig67C_G_Page6_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"), Area[i].ToString("N0"), GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWindForcesForce(i).ToString("N0"), Page6_ShearArray[i].ToString("N0"), Page6_MomentArray[i].ToString("N0")));

                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objData.Add(new Fig67C_G_Page6_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"), Area[i].ToString("N0"), GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWindForcesForce(i).ToString("N0"), Page6_ShearArray[i].ToString("N0"), Page6_MomentArray[i].ToString("N0")));
                        }
                        break;
                }
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Figure 6-7C-G page 7
        private List<Fig67C_G_Page7_DesignWindForces_Fields> GetFig67C_G_Page7_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int AP_GM_Intervals_index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int AP_GM_Intervals_order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string AP_GM_Intervals_sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, AP_GM_Intervals_index, AP_GM_Intervals_sUserDefindeGridCol3);
                // The same build order as page 6, but every value derives from the negative
                // internal-pressure pressures.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);
                int i = 0;

                List<Fig67C_G_Page7_DesignWindForces_Fields> objData = new List<Fig67C_G_Page7_DesignWindForces_Fields>();
                switch (AP_GM_Intervals_order)
                {
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // Page 7 rows show GetDesignWinwardPMinus and the force from
                            // Page7_GetDesignWindForcesForce.
                            objData.Add(new Fig67C_G_Page7_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"), Area[i].ToString("N0"), GetDesignWinwardPMinus(i).ToString("N2"), Page7_GetDesignWindForcesForce(i).ToString("N0"), Page7_ShearArray[i].ToString("N0"), Page7_MomentArray[i].ToString("N0")));

                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objData.Add(new Fig67C_G_Page7_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"), Area[i].ToString("N0"), GetDesignWinwardPMinus(i).ToString("N2"), Page7_GetDesignWindForcesForce(i).ToString("N0"), Page7_ShearArray[i].ToString("N0"), Page7_MomentArray[i].ToString("N0")));
                        }
                        break;
                }
                return objData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Calculations
        #region Fig. 6-7 G. Domed Roofs

        /// <summary>
        /// To get the F/D value.
        /// </summary>
        /// <returns>Returns the F/D value</returns>
        private float GetDomeFD()
        {
            try
            {
                // This is float division, so a D of zero gives infinity or NaN instead of
                // throwing.
                return DomeF / DomeD;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get the hd/D value.
        /// </summary>
        /// <returns>Returns the hd/D value</returns>
        private float GetDomeHdD()
        {
            try
            {
                return DomehD / DomeD;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// To get the Zone A value for Domed Roofs.
        /// </summary>
        /// <returns>Returns the zone  A value for Domed Roofs</returns>
        private float GetDomedRoofsZoneA()
        {
            try
            {
                // The ratios are first clamped to the table's range, hD/D to 0..1 and f/D to
                // 0.05..0.5. Inputs outside that range use the nearest edge of the table.
                float hD_Dinput = (DomehD / DomeD) <= 0 ? 0 : (((DomehD / DomeD) >= 1) ? 1 : (DomehD / DomeD));
                float fD_Dinput = (DomeF / DomeD) <= 0.05f ? 0.05f : (((DomeF / DomeD) >= 0.5f) ? 0.5f : (DomeF / DomeD));
                // The index lookups find the bracketing entries along the hD/D axis (named columns
                // here) and the f/D axis (named rows). The lower index is one past the upper,
                // except at the last entry (3 for hD/D, 7 for f/D), where it stays put.
                int ColIndexUpper = GlobalData._GlobalReport.GetMatchIndex(hD_Dinput, _arrDomedRoofsZoneA, 1, 2);
                int ColIndexLower = ColIndexUpper == 3 ? 3 : ColIndexUpper + 1;
                int RowIndexUpper = GlobalData._GlobalReport.GetMatchIndexForRow(fD_Dinput, _arrDomedRoofsZoneA, 1, 2);
                int RowIndexLower = fD_Dinput >= 0.5 ? 7 : RowIndexUpper + 1;

                // These reads collect the four coefficients around the input, plus the axis values
                // at the matched indices that serve as the interpolation end points.
                float ColUpperRowUpper = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, ColIndexUpper, RowIndexUpper, 2, 2);
                float ColUpperRowLower = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, ColIndexUpper, RowIndexLower, 2, 2);
                float HdD1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, RowIndexUpper, 1, 2);
                float HdD2 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, RowIndexLower, 1, 2);
                float ColLowerRowUpper = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, ColIndexLower, RowIndexUpper, 2, 2);
                float ColLowerRowLower = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, ColIndexLower, RowIndexLower, 2, 2);
                float hDD1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, ColIndexUpper, 1, 2, 1);
                float hDD2 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, ColIndexLower, 1, 2, 1);

                // First step: at each of the two hD/D entries, draw a line through the two
                // bracketing f/D values. When f/D is at 0.5 the slope is forced to 0, because the
                // bracketing entries can coincide and their difference would be zero.
                float slopeHd_D1 = fD_Dinput >= 0.5 ? 0 : (ColLowerRowUpper - ColLowerRowLower) / (HdD1 - HdD2);
                float interceptHd_D1 = ColLowerRowUpper - slopeHd_D1 * HdD1;
                float slopeHd_D2 = fD_Dinput >= 0.5 ? 0 : (ColUpperRowUpper - ColUpperRowLower) / (HdD1 - HdD2);
                float interceptHd_D2 = ColUpperRowUpper - slopeHd_D2 * HdD1;

                // The names cross: the result for the upper hD/D entry comes from slopeHd_D2, and
                // the result for the lower one from slopeHd_D1.
                float HdDIpolatedHd_D1 = slopeHd_D2 * fD_Dinput + interceptHd_D2;
                float HdDIpolatedHd_D2 = slopeHd_D1 * fD_Dinput + interceptHd_D1;

                // Second step: interpolate those two results along hD/D, with zero slope at hD/D
                // 1. For example, values -1.0 and -1.4 at hD/D 0.25 and 1 give a slope of -0.533,
                // so hD/D 0.625 yields -1.2.
                float slopefD_D = hD_Dinput >= 1 ? 0 : (HdDIpolatedHd_D1 - HdDIpolatedHd_D2) / (hDD1 - hDD2);
                float interceptfD_D = HdDIpolatedHd_D1 - slopefD_D * hDD1;
                float computedValue = slopefD_D * hD_Dinput + interceptfD_D;
                return computedValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get the Zone B value for Domed Roofs.
        /// </summary>
        /// <returns>Returns the zone  B value for Domed Roofs</returns>
        private float GetDomedRoofsZoneB()
        {
            try
            {
                // Zone B caps hD/D at 0.5, the last hD/D entry in its table, and uses 2 and 4 as
                // its last hD/D and f/D indices.
                float hD_Dinput = (DomehD / DomeD) <= 0 ? 0 : (((DomehD / DomeD) >= 0.5) ? 0.5f : (DomehD / DomeD));
                float fD_Dinput = (DomeF / DomeD) <= 0.05 ? 0.05f : (((DomeF / DomeD) >= 0.5f) ? 0.5f : (DomeF / DomeD));

                // This uses the same two-step bilinear interpolation as zone A: along f/D at both
                // hD/D entries, then along hD/D.
                int ColIndexUpper = GlobalData._GlobalReport.GetMatchIndex(hD_Dinput, _arrDomedRoofsZoneB, 1, 2);
                int ColIndexLower = ColIndexUpper == 2 ? 2 : ColIndexUpper + 1;
                int RowIndexUpper = GlobalData._GlobalReport.GetMatchIndexForRow(fD_Dinput, _arrDomedRoofsZoneB, 1, 2);
                int RowIndexLower = fD_Dinput >= 0.5 ? 4 : RowIndexUpper + 1;
                float ColUpperRowUpper = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, ColIndexUpper, RowIndexUpper, 2, 2);
                float ColUpperRowLower = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, ColIndexUpper, RowIndexLower, 2, 2);
                float HdD1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, ColIndexUpper, 1, 2, 1);
                float ColLowerRowUpper = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, ColIndexLower, RowIndexUpper, 2, 2);
                float ColLowerRowLower = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, ColIndexLower, RowIndexLower, 2, 2);
                float HdD2 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, ColIndexLower, 1, 2, 1);
                float fD1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, RowIndexUpper, 1, 2);
                float fD2 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, RowIndexLower, 1, 2);

                // The f/D slopes are 0 once f/D reaches 0.5. For example, at hD/D 0 the table
                // gives -0.25 at f/D 0.05 and -0.356 at 0.1, a slope of -2.12, so f/D 0.075 gives
                // -0.303.
                float slopeFd_D1 = fD_Dinput >= 0.5 ? 0 : (ColUpperRowUpper - ColUpperRowLower) / (fD1 - fD2);
                float interceptFd_D1 = ColUpperRowUpper - slopeFd_D1 * fD1;
                float slopeFd_D2 = fD_Dinput >= 0.5 ? 0 : (ColLowerRowUpper - ColLowerRowLower) / (fD1 - fD2);
                float interceptFd_D2 = ColLowerRowUpper - slopeFd_D2 * fD1;


                float FdDIpolatedFd_D1 = slopeFd_D1 * fD_Dinput + interceptFd_D1;
                float FdDIpolatedFd_D2 = slopeFd_D2 * fD_Dinput + interceptFd_D2;


                // The second step runs along hD/D, with zero slope at the 0.5 cap so the
                // upper-entry result is returned.
                float slopehD_D = hD_Dinput >= 0.5 ? 0 : (FdDIpolatedFd_D1 - FdDIpolatedFd_D2) / (HdD1 - HdD2);
                float interceptHd_D = FdDIpolatedFd_D1 - slopehD_D * HdD1;
                float computedValue = slopehD_D * hD_Dinput + interceptHd_D;
                return computedValue;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// To get the Zone C value for Domed Roofs.
        /// </summary>
        /// <returns>Returns the zone  C value for Domed Roofs</returns>
        private float GetDomedRoofsZoneC()
        {
            try
            {
                // Zone C uses the same clamps as zone B, and its table has only two f/D entries
                // and two hD/D entries.
                float hD_Dinput = (DomehD / DomeD) <= 0 ? 0 : (((DomehD / DomeD) >= 0.5) ? 0.5f : (DomehD / DomeD));
                float fD_Dinput = (DomeF / DomeD) <= 0.05 ? 0.05f : (((DomeF / DomeD) >= 0.5f) ? 0.5f : (DomeF / DomeD));

                int ColIndexUpper = GlobalData._GlobalReport.GetMatchIndex(hD_Dinput, _arrDomedRoofsZoneC, 1, 2);
                int ColIndexLower = ColIndexUpper == 2 ? 2 : ColIndexUpper + 1;
                int RowIndexUpper = GlobalData._GlobalReport.GetMatchIndexForRow(fD_Dinput, _arrDomedRoofsZoneC, 1, 2);
                // Two is the last f/D column in the zone C table, which has three entries
                // including the -1 marker.
                int RowIndexLower = fD_Dinput >= 0.5 ? 2 : RowIndexUpper + 1;

                float ColUpperRowUpper = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, ColIndexUpper, RowIndexUpper, 2, 2);
                float ColUpperRowLower = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, ColIndexUpper, RowIndexLower, 2, 2);
                float HdD1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, ColIndexUpper, 1, 2, 1);
                float ColLowerRowUpper = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, ColIndexLower, RowIndexUpper, 2, 2);
                float ColLowerRowLower = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, ColIndexLower, RowIndexLower, 2, 2);
                float HdD2 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, ColIndexLower, 1, 2, 1);
                float fD1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, RowIndexUpper, 1, 2);
                float fD2 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, RowIndexLower, 1, 2);

                // Each hD/D row of the zone C table has equal values at both f/D entries, so the
                // f/D step returns that value for any f/D.
                float slopeFd_D1 = fD_Dinput >= 0.5 ? 0 : (ColUpperRowUpper - ColUpperRowLower) / (fD1 - fD2);
                float slopeFd_D2 = fD_Dinput >= 0.5 ? 0 : (ColLowerRowUpper - ColLowerRowLower) / (fD1 - fD2);
                float interceptFd_D1 = ColUpperRowUpper - slopeFd_D1 * fD1;
                float interceptFd_D2 = ColLowerRowUpper - slopeFd_D2 * fD1;
                float FdDIpolatedFd_D1 = slopeFd_D1 * fD_Dinput + interceptFd_D1;
                float FdDIpolatedFd_D2 = slopeFd_D2 * fD_Dinput + interceptFd_D2;


                // The hD/D step then runs between 0 at hD/D 0 and -0.5 at hD/D 0.5. For example,
                // hD/D 0.25 gives -0.25, and anything at or above the 0.5 cap gives -0.5.
                float slopeHd_D1 = hD_Dinput >= 0.5 ? 0 : (FdDIpolatedFd_D1 - FdDIpolatedFd_D2) / (HdD1 - HdD2);
                float interceptHd_D1 = FdDIpolatedFd_D1 - slopeHd_D1 * HdD1;
                float computedValue = slopeHd_D1 * hD_Dinput + interceptHd_D1;
                return computedValue;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Cp for a load case A angle, blended linearly from zone A at 0 degrees to zone B at 90
        /// and to zone C at 180. An angle outside the listed cases returns 0.
        /// </summary>
        private float GetLoadCaseACp(int angle)
        {
            try
            {
                float Cp = 0;
                if (angle == 0)
                {
                    Cp = domeZoneA;
                    return Cp;
                }
                // Between 10 and 80 degrees, Cp moves from A toward B by angle/90 of their
                // difference. For example, A = -1.0 and B = -0.5 at 30 degrees give -1.0 + 0.5 ×
                // 30/90 = -0.833.
                if (angle >= 10 && angle <= 80)
                {
                    Cp = ((domeZoneB - domeZoneA) / 90) * angle + domeZoneA;
                    return Cp;
                }
                if (angle == 90)
                {
                    Cp = domeZoneB;
                    return Cp;
                }
                if (angle >= 100 && angle <= 170)
                {
                    // The second segment measures the angle from 90, so 120 degrees is one third
                    // of the way from B to C.
                    int n = angle - (90);
                    Cp = ((domeZoneC - domeZoneB) / 90) * n + domeZoneB;
                    return Cp;
                }
                if (angle == 180)
                {
                    Cp = domeZoneC;
                    return Cp;
                }
                return Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load case B follows the case A rules above 20 degrees. From 0 to 20 degrees it holds the
        /// value it has at 25 degrees instead of starting at zone A.
        /// </summary>
        private float GetLoadCaseBCp(int angle)
        {
            try
            {
                float Cp = 0;
                if (angle >= 0 && angle <= 20)
                {
                    // The 25 is fixed, so for A = -1.0 and B = -0.5 the angles 0, 10 and 20 all
                    // give -1.0 + 0.5 × 25/90 = -0.861.
                    Cp = ((domeZoneB - domeZoneA) / 90) * 25 + domeZoneA;
                    return Cp;
                }
                if (angle >= 25 && angle <= 80)
                {
                    Cp = ((domeZoneB - domeZoneA) / 90) * angle + domeZoneA;
                    return Cp;
                }
                if (angle == 90)
                {
                    Cp = domeZoneB;
                    return Cp;
                }
                if (angle >= 100 && angle <= 170)
                {
                    int n = angle - (90);
                    Cp = ((domeZoneC - domeZoneB) / 90) * n + domeZoneB;
                    return Cp;
                }
                if (angle == 180)
                {
                    Cp = domeZoneC;
                    return Cp;
                }
                return Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Velocity pressure at the dome height, using hD + f as z. Kzt comes from GetDomeKzt
        /// rather than from the stored site value, and the result is scaled to the selected
        /// pressure unit.
        /// </summary>
        private float GetLoadCaseQ()
        {
            try
            {
                float Zg = GlobalData._GlobalReportAP.Zg;
                float Alpha = GlobalData._GlobalReportAP.Alpha;
                float Kzt = GetDomeKzt();
                float Kd = GlobalData._GlobalReportAP.Kd;

                // The height is raised to at least 15 before the power law, so hD 5 and f 5 are
                // evaluated at 15, while hD 20 and f 10 are evaluated at 30.
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * (2.01 * System.Math.Pow(((DomehD + DomeF) < 15 ? 15 : (DomehD + DomeF)) / Zg, 2 / Alpha)) * Kzt * Kd * System.Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Design pressure for the positive internal case at one angle. It reads the cached
        /// loadCaseQ, g and loadCaseQiPlus, so a load-case builder must set them first.
        /// </summary>
        private float GetLoadCasePPlus(int angle, LoadCase loadCase)
        {
            try
            {
                float Q = loadCaseQ;
                float G = g;
                float Cp = 0;
                float qiqh = loadCaseQiPlus;
                float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                
                switch (loadCase)
                {
                    case LoadCase.CaseA:
                        Cp = GetLoadCaseACp(angle);
                        break;
                    case LoadCase.CaseB:
                        Cp = GetLoadCaseBCp(angle);
                        break;
                }

                // A result smaller in size than MinPressure is pushed out to MinPressure with its
                // sign kept. With MinPressure 10, 4.2 becomes 10 and -3 becomes -10, but exactly 0
                // stays 0 because Math.Sign(0) is 0.
                float value = Convert.ToSingle(Math.Abs(Q * G * Cp - qiqh * gcpi) < MinPressure ? Math.Sign(Q * G * Cp - qiqh * gcpi) * MinPressure : Q * G * Cp - qiqh * gcpi);

                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The same rule as GetLoadCasePPlus, but with loadCaseQiMinus and the negative internal
        /// coefficient.
        /// </summary>
        private float GetLoadCasePMinus(int angle, LoadCase loadCase)
        {
            try
            {
                float Q = loadCaseQ;
                float G = g;
                float Cp = 0;
                float qiqh = loadCaseQiMinus;
                float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (loadCase)
                {
                    case LoadCase.CaseA:
                        Cp = GetLoadCaseACp(angle);
                        break;
                    case LoadCase.CaseB:
                        Cp = GetLoadCaseBCp(angle);
                        break;
                }

                float value = Convert.ToSingle(Math.Abs(Q * G * Cp - qiqh * gcpi) < MinPressure ? Math.Sign(Q * G * Cp - qiqh * gcpi) * MinPressure : Q * G * Cp - qiqh * gcpi);

                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get the Cp for Leeward.        
        /// </summary>
        /// <returns>Returns the CP for Leeward.</returns>
        private float GetLeewardCp()
        {
            // Leeward Cp as a piecewise line in LeewardLb that is continuous at each break. Up to
            // 1 it is -0.5; 1.5 gives -0.4; 2 gives -0.3; 3 gives -0.25; and 4 or more gives -0.2.
            try
            {
                float leewardLb = LeewardLb;
                return leewardLb <= 1 ? -0.5f : (leewardLb <= 2 ? (leewardLb * 0.20f) - 0.70f : (leewardLb <= 4 ? (leewardLb * 0.05f) - 0.40f : -0.20f));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The selected velocity-pressure option picks one of the two header texts through Choose.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int OptVelocityPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                string[] strValue = { "qi+ = qh", "qi+ = qz *" };
                string QiPlusHeaderValue = GlobalData._GlobalReport.Choose(OptVelocityPressure, strValue);
                return QiPlusHeaderValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The option with no height gets an empty label, and the height-based option gets the qz
        /// prefix text.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            string[] str = { "", "* qz, where z = " };
            int OptVelocityPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
            return GlobalReport.Instance.Choose(OptVelocityPressure, str);
        }
        /// <summary>
        /// For option 1 the text box is shown as entered. For option 2 it is parsed as a float and
        /// shown with two decimals and ft., so non-numeric text throws a FormatException from
        /// Convert.ToSingle.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string QiHiddenValue = string.Empty;
            int OptVelocityPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
            if (OptVelocityPressure == 1)
            {
                QiHiddenValue = WindAnalysis.WAnalysis.GlobalData.F67_txtQiqz.Text;
            }
            else if (OptVelocityPressure == 2)
            {
                float qz = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F67_txtQiqz.Text);
                QiHiddenValue = qz.ToString("N2") + " ft.";
            }
            string[] str = { "", QiHiddenValue };
            return GlobalReport.Instance.Choose(OptVelocityPressure, str);
        }

        /// <summary>
        /// To get the qh value.        
        /// </summary>
        /// <returns>Returns the qh</returns>
        private float GetQqh()
        {
            try
            {
                // qh uses the stored Kh and Kzth and is scaled to the selected pressure unit.
                // GetQiqhMinus and option 1 of GetQiqhPlus use the same product.
                float qqh = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                return qqh;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Positive-case internal pressure. Option 1 uses Kh at the roof height, option 2 uses the
        /// Kz for the entered height from GetKzz1Value, and any other option returns 0.
        /// </summary>
        private float GetQiqhPlus()
        {
            try
            {
                float qiqh = 0;
                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure))
                {
                    case 1:
                        qiqh = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                    case 2:
                        qiqh = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GetKzz1Value() * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                }
                return qiqh;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The negative-case internal pressure always uses the qh product, whatever
        /// velocity-pressure option is selected.
        /// </summary>
        private float GetQiqhMinus()
        {
            try
            {
                float qiqh = 0;
                qiqh = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                return qiqh;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Leeward or side wall design pressure for the positive internal case. All inputs are
        /// recomputed on each call, and the RowHeader value picks the Cp.
        /// </summary>
        private float GetPPlus(RowHeader rowHeader)
        {
            try
            {
                float Q = GetQqh();
                float Cp = 0;
                float G = GetG();
                float qiqh = GetQiqhPlus();
                float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        Cp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        Cp = SideWallsCp;
                        break;
                }

                // The MinPressure floor works as in GetLoadCasePPlus: the size is raised to
                // MinPressure with its sign kept, and zero stays zero.
                float value = Math.Abs(Q * Cp * G - qiqh * gcpi) < MinPressure ? Math.Sign(Q * Cp * G - qiqh * gcpi) * MinPressure : Q * Cp * G - qiqh * gcpi;

                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This mirrors GetPPlus with the negative-case internal pressure and coefficient.
        /// </summary>
        private float GetPMinus(RowHeader rowHeader)
        {
            try
            {
                float op = GetQqh();
                float cp = 0;
                float G = GetG();
                float qiqh = GetQiqhMinus();
                float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                }

                float value = Math.Abs(op * G * cp - qiqh * gcpi) < MinPressure ? Math.Sign(op * G * cp - qiqh * gcpi) * MinPressure : op * G * cp - qiqh * gcpi;

                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Kz at the second bound of interval index. The interval array is rebuilt on every call,
        /// so index must be valid for the current interval inputs.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int AP_GM_Intervals_index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                string AP_GM_Intervals_sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, AP_GM_Intervals_index, AP_GM_Intervals_sUserDefindeGridCol3);

                int OptionAPOrSP = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);
                float zValue = HeightArray[index, 1];
                float alpha = GlobalData._GlobalReportAP.Alpha;
                float zg = GlobalData._GlobalReportAP.Zg;
                string category = GlobalData._GlobalReportAP.Category;
                // When OptionAPOrSP is 1, the minimum z depends on category: 100 for A, 30 for B
                // and 15 otherwise. Otherwise it is 15 for all. For example, category B at z = 20
                // is evaluated at 30.
                float Kz = Convert.ToSingle(OptionAPOrSP == 1 ? (2.01f * System.Math.Pow(((zValue < 100 && category=="A" ? 100 : (zValue<30 && category=="B" ? 30 :  (zValue < 15 ? 15 : zValue))) / zg), 2 / alpha)) : (2.01f * System.Math.Pow(((zValue < 15 ? 15 : zValue) / zg), 2 / alpha)));
                return Kz;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// qz for interval index, built from that interval's Kz and the stored Kzth, Kd, wind speed
        /// and importance factor, and scaled to the pressure unit.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float Kz = GetDesignWinwardKz(index);
                float Kzt = GlobalData._GlobalReportAP.Kzth;
                float Kd = GlobalData._GlobalReportAP.Kd;

                float value = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * Kz * Kzt * System.Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * Kd * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward design pressure at interval index for the positive internal case, with Cp fixed
        /// at WindwardCp and the same MinPressure floor as the other pressure methods.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float Q = GetDesignWinwardQqz(index);
                float Cp = WindwardCp;
                float qiqh = GetQiqhPlus();
                float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float G = Convert.ToSingle(GetG());
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(Math.Abs(Q * G * Cp - qiqh * gcpi) < MinPressure ? Math.Sign(Q * G * Cp - qiqh * gcpi) * MinPressure : Q * G * Cp - qiqh * gcpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This mirrors GetDesignWinwardPPlus with the negative internal pressure and coefficient.
        /// Page 7 bases its forces on this value.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float Q = GetDesignWinwardQqz(index);
                float Cp = WindwardCp;
                float qiqh = GetQiqhMinus();
                float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float G = Convert.ToSingle(GetG());
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(Math.Abs(Q * G * Cp - qiqh * gcpi) < MinPressure ? Math.Sign(Q * G * Cp - qiqh * gcpi) * MinPressure : Q * G * Cp - qiqh * gcpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Shear per interval: each entry is that interval's force plus the forces of every
        /// interval with a higher index. Because of this, index 0 is the total.
        /// </summary>
        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int UpperHeightIndex = HeightArray.GetUpperBound(0);
                float[] ShearArray = new float[UpperHeightIndex + 1];

                // For example, forces 100 at index 0 and 200 at index 1 give shear 200 at index 1
                // and 300 at index 0.
                for (int heightIndex = UpperHeightIndex; heightIndex >= 0; heightIndex--)
                {
                    if (heightIndex == UpperHeightIndex)
                    {
                        shearValue = ShearArray[heightIndex] = GetDesignWindForcesForce(heightIndex);
                    }
                    else
                    {
                        shearValue = ShearArray[heightIndex] = GetDesignWindForcesForce(heightIndex) + shearValue;
                    }

                }
                shearValue = 0;
                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cumulative force times mid-height, summed from the highest index down in the same way as
        /// the shear.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int UpperHeightIndex = HeightArray.GetUpperBound(0);
                float[] fYbarArray = new float[UpperHeightIndex + 1];

                for (int heightIndex = UpperHeightIndex; heightIndex >= 0; heightIndex--)
                {
                    if (heightIndex == UpperHeightIndex)
                    {
                        // The mid-height is the mean of the interval's two bounds. For intervals
                        // 0–15 with force 100 and 15–30 with force 200, index 1 gets 200 × 22.5 =
                        // 4500 and index 0 gets 4500 + 750 = 5250.
                        fYbar = GetDesignWindForcesForce(heightIndex) * (HeightArray[heightIndex, 1] + HeightArray[heightIndex, 0]) / 2;
                        fYbarArray[heightIndex] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(heightIndex) * (HeightArray[heightIndex, 1] + HeightArray[heightIndex, 0]) / 2 + fYbar;
                        fYbarArray[heightIndex] = fYbar;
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
        /// The moment of all force at or above interval i about that interval's column 0 bound. It
        /// needs Page6_FYbarArray and Page6_ShearArray to be filled first.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int UpperHeightIndex = HeightArray.GetUpperBound(0);
                Page6_MomentArray = new float[UpperHeightIndex + 1];

                for (int heightIndex = UpperHeightIndex; heightIndex >= 0; heightIndex--)
                {
                    // This takes f·ȳ minus shear times the bound, then converts from force units
                    // to moment units. With the numbers above, index 0 gives 5250 - 300 × 0 = 5250
                    // and index 1 gives 4500 - 200 × 15 = 1500, before the unit factors.
                    Page6_MomentArray[heightIndex] = ((Page6_FYbarArray[heightIndex] - (Page6_ShearArray[heightIndex] * HeightArray[heightIndex, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Force on interval index from its area and the positive-case windward pressure.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pPlus = GetDesignWinwardPPlus(index);
                // The pressure unit factor is divided out before the force unit factor is applied.
                // With a pressure factor of 1 and a force factor of 1, area 150 and pressure 20
                // give a force of 3000.
                float value = area * (pPlus / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The same force calculation as GetDesignWindForcesForce, using the negative-case windward
        /// pressure. The local is named pPlus but holds that negative-case value.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pPlus = GetDesignWinwardPMinus(index);
                float value = area * (pPlus / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The page 7 shear uses the same top-down accumulation as Page6_GetDesignWindForcesShear,
        /// with the page 7 forces.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int UpperHeightIndex = HeightArray.GetUpperBound(0);
                float[] ShearArray = new float[UpperHeightIndex + 1];

                for (int heightIndex = UpperHeightIndex; heightIndex >= 0; heightIndex--)
                {
                    if (heightIndex == UpperHeightIndex)
                    {
                        shearValue = ShearArray[heightIndex] = Page7_GetDesignWindForcesForce(heightIndex);
                    }
                    else
                    {
                        shearValue = ShearArray[heightIndex] = Page7_GetDesignWindForcesForce(heightIndex) + shearValue;
                    }

                }
                shearValue = 0;
                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The page 7 f·ȳ uses the same accumulation as Page6_GetFYbar. The top interval reassigns
        /// fYbar, so the total starts fresh on each call.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int UpperHeightIndex = HeightArray.GetUpperBound(0);
                float[] fYbarArray = new float[UpperHeightIndex + 1];

                for (int heightIndex = UpperHeightIndex; heightIndex >= 0; heightIndex--)
                {
                    if (heightIndex == UpperHeightIndex)
                    {
                        fYbar = Page7_GetDesignWindForcesForce(heightIndex) * (HeightArray[heightIndex, 1] + HeightArray[heightIndex, 0]) / 2;
                        fYbarArray[heightIndex] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(heightIndex) * (HeightArray[heightIndex, 1] + HeightArray[heightIndex, 0]) / 2 + fYbar;
                        fYbarArray[heightIndex] = fYbar;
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
        /// The page 7 moments read Page7_FYbarArray and Page7_ShearArray, so both must be built
        /// first.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int UpperHeightIndex = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[UpperHeightIndex + 1];

                for (int heightIndex = UpperHeightIndex; heightIndex >= 0; heightIndex--)
                {
                    Page7_MomentArray[heightIndex] = ((Page7_FYbarArray[heightIndex] - (Page7_ShearArray[heightIndex] * HeightArray[heightIndex, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Getting Data From User Inputs

        #region Page Globals

        /// <summary>
        /// Wall Cp as per the user.
        /// </summary>
        /// <returns>Returns wall Cp.</returns>
        private float WindwardCp
        {
            // The windward Cp is a constant 0.8, used by every windward pressure and by the page 5
            // coefficient row.
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// Side Wall Cp as per the user.
        /// </summary>
        /// <returns>Returns side wall Cp returns.</returns>
        private float SideWallsCp
        {
            // The side wall Cp is a constant -0.7.
            get
            {
                return -0.7f;
            }
        }

        /// <summary>
        /// Leeward lb as per the user.
        /// </summary>
        /// <returns>Returns leeward lb.</returns>
        private float LeewardLb
        {
            // This is parsed from the text box on every read, so non-numeric text throws a
            // FormatException wherever the leeward Cp is needed.
            get
            {
                return Convert.ToSingle(GlobalData.F68_txtLeewardWall.Text);
            }
        }
        /// <summary>
        /// Provides Unit Pressure label for report page.
        /// </summary>
        /// <returns>Returns Unit Pressure.</returns>
        private string GetUnitPressureLabel
        {
            // The unit labels are read from the global report on each access.
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        /// <summary>
        /// Provides Unit Force label for report page.
        /// </summary>
        /// <returns>Returns Unit Force.</returns>
        private string GetUnitForceLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }

        /// <summary>
        /// Provides Unit Moment label for report page.
        /// </summary>
        /// <returns>Returns Unit Moment.</returns>
        private string GetUnitMomentLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitMomentLabel.ToString();
            }
        }
        #endregion
        #region Fig. 6-7 G. Domed Roofs

        /// <summary>
        /// Contains F.
        /// </summary>
        private float DomeF
        {
            // The dome dimensions are parsed from their text boxes on every access. Zone, ratio
            // and load-case calculations all read these, so a bad entry fails each of them.
            get
            {
                return Convert.ToSingle(GlobalData.F67_txtF.Text);
            }
        }

        /// <summary>
        /// Contains hd.
        /// </summary>
        private float DomehD
        {
            get
            {
                return Convert.ToSingle(GlobalData.F67_txtHd.Text);
            }
        }

        /// <summary>
        /// Contains D.
        /// </summary>
        private float DomeD
        {
            get
            {
                return Convert.ToSingle(GlobalData.F67_txtD.Text);
            }
        }
        /// <summary>
        /// Kz at the height entered for the internal pressure, with a minimum of 15. For example,
        /// an entered 10 is evaluated at 15, and 40 at 40.
        /// </summary>
        public float GetKzz1Value()
        {
            try
            {
                float qz = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                float KzValue = Convert.ToSingle(2.01 * System.Math.Pow(((qz < 15 ? 15 : qz) / GlobalData._GlobalReportAP.Zg), 2 / GlobalData._GlobalReportAP.Alpha));
                return KzValue;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// A new GustFactor object is created on every call and its G is returned. The gust values
        /// shown in GetReportData come from a separate instance.
        /// </summary>
        private float GetG()
        {
            try
            {
                GustFactor.GustFactor objAP_Global_Calculations = new GustFactor.GustFactor();
                return objAP_Global_Calculations.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Topographic factor evaluated at the dome height hD + f. It returns 1 when any of the
        /// case flags applies, and otherwise returns (1 + k1·k2·exp term)².
        /// </summary>
        private float GetDomeKzt()
        {
            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            float Z = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
            int topographyIndex = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int exposureIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
            float HLh = H;
            float LHinput = Lh;

            // This ratio is hill height over the entered upwind distance. Below 0.2, case_2a alone
            // forces Kzt to 1.
            float HLh_Lh = HLh / LHinput;
            bool case_2a = HLh_Lh < 0.2;
            bool case_4b = false;
            // These flags test the raw height H, not the ratio, against a limit chosen by exposure
            // index. case_4b is always false.
            bool case_4d = (exposureIndex == 3 && (H < 15));
            bool case_4e = (exposureIndex == 2 && (H < 15));
            bool case_4g = ((exposureIndex == 1 || exposureIndex == 0) && (H < 60));
            bool case_4h = case_2a || case_4b || case_4d || case_4e || case_4g;

            // The ratio is capped at 0.5 for k1. Above 0.5, the distance used for X and for the
            // exponential is replaced by twice H.
            float K1K4Inputd = HLh_Lh > 0.5 ? 0.5f : HLh_Lh;
            // Both lists are picked by topography index. Their fifth entry and the fifth
            // _kztFactors row give 0, so in that case k1 is 0 and Kzt comes out as 1.
            float k1_a = GlobalData._GlobalReport.Choose(topographyIndex + 1, new float[] { 1.30f, 0.75f, 0.75f, 0.95f, 0.00f });
            float k1_f = GlobalData._GlobalReport.Choose(topographyIndex + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0.00f });
            float k1_d = Convert.ToSingle(GlobalData._GlobalReport.GetVLookupValue(topographyIndex, _kztFactors, 2, 1));
            // The exposure index picks which k1 factor multiplies the capped ratio. The first list
            // entry is 0.
            float k1 = GlobalData._GlobalReport.Choose(exposureIndex + 1, new float[] { 0, k1_a * K1K4Inputd, k1_d * K1K4Inputd, k1_f * K1K4Inputd });

            float LHInput = HLh_Lh > 0.5 ? (HLh * 2) : ((float)LHinput);
            float XInput = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float XLh = XInput / LHInput;
            // This subtracts X over the distance divided by a _kztFactors value, and a negative
            // result is raised to 0 for k2.
            float k3 = (1 - XLh / GlobalData._GlobalReport.GetVLookupValue(topographyIndex, _kztFactors, 3, 1));
            float k2 = k3 < 0 ? 0 : k3;
            float alpha = GlobalData._GlobalReport.GetVLookupValue(topographyIndex, _kztFactors, 4, 1);
            float Constant1 = LHInput;
            float aLh = Convert.ToSingle(System.Math.Exp(-alpha * (DomehD + DomeF) / Constant1));
            // For example, k1 = 0.5, k2 = 0.6 and an exponential term of 0.5 give (1 + 0.15)² =
            // 1.3225.
            float Kzt = case_4h ? 1 : Convert.ToSingle(System.Math.Pow(1 + k1 * k2 * aLh, 2));

            return Kzt;

        }
        /// <summary>
        /// In each dome table, row 0 holds the f/D axis after a -1 marker, the first entry of every
        /// later row is its hD/D value, and the remaining entries are coefficients.
        /// </summary>
        private float[,] _arrDomedRoofsZoneA = new float[,] { { -1, 0.05f, 0.1f, 0.2f, 0.3f, 0.325f, 0.4f, 0.5f }, { 0, 0.15f, 0.22f, 0.36f, 0.51f, 0.547f, 0.65f, 0.8f }, { 0.25f, -1.4f, -1.156f, -0.667f, -0.178f, 0.056f, 0.311f, 0.8f }, { 1, -1.4f, -1.7f, -1.567f, -1.433f, -1.4f, -0.457f, 0.8f } };
        /// <summary>
        /// Zone B covers f/D 0.05 to 0.5 at hD/D 0 and 0.5.
        /// </summary>
        private float[,] _arrDomedRoofsZoneB = new float[,] { { -1, 0.05f, 0.1f, 0.25f, 0.5f }, { 0, -0.25f, -0.356f, -0.672f, -1.2f }, { 0.5f, -0.5f, -0.8f, -1.2f, -1.5f } };
        /// <summary>
        /// Zone C has only the two edge f/D entries, and each hD/D row repeats its value.
        /// </summary>
        private float[,] _arrDomedRoofsZoneC = new float[,] { { -1, 0.05f, 0.5f }, { 0, 0, 0 }, { 0.5f, -0.5f, -0.5f } };

        //{Load Case A Angle from 0 to 180 }
        private int[] _arrLoadCaseAAngle = new int[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };

        //{Load Case B Angle from 0 to 180 }
        private int[] _arrLoadCaseBAngle = new int[] { 0, 10, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };
        /// <summary>
        /// The rows begin with 0 to 4, matching the topography index passed to GetVLookupValue. The
        /// other columns feed k1, k2 and the exponential term in GetDomeKzt.
        /// </summary>
        private float[,] _kztFactors = new float[,] { { 0, 1.447f, 1.50f, 3.00f }, { 1, 0.852f, 4.00f, 2.50f }, { 2, 0.852f, 1.50f, 2.50f }, { 3, 1.0529f, 1.50f, 4.00f }, { 4, 0, 0.25f, 0 } };
        #endregion

        #endregion
        #endregion  //Report Sub Fucntions;

        #region Enumerations
        /// <summary>
        /// Load Cases used to calculate P
        /// </summary>
        private enum LoadCase
        {
            /// <summary>
            /// This selects GetLoadCaseACp or GetLoadCaseBCp inside the load-case pressure methods.
            /// </summary>
            CaseA = 0,
            CaseB = 1
        }

        /// <summary>
        /// Row header for Wall Pressure calculations
        /// </summary>
        private enum RowHeader
        {
            /// <summary>
            /// This selects the leeward or the side wall Cp in GetPPlus and GetPMinus.
            /// </summary>
            Leeward_wall = 0,
            Side_wall = 1
        }
        #endregion
    }
}
