/*
 * Builds the data for a multi-page RDLC wind-load report on a domed roof. GetReportData fills the
 * scalar report parameters and precomputes one list per subreport table;
 * LocalReport_SubreportProcessing then hands those lists to whichever subreport the viewer asks
 * for. Inputs come from shared GlobalData state (form text boxes, radio groups and report
 * settings) and are read when each method runs. The dome zone coefficients are interpolated from
 * the class's tables first, because the page 3 pressure rows read them from fields. Then areas and
 * height intervals drive per-interval forces, whose running sums give shear and moment. Calls must
 * keep the order in GetReportData, since many methods read fields that earlier steps fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Helper;
using System.Windows.Forms.DataVisualization.Charting;
using WindAnalysis.Report.Topogarphy_SubReport;
using Microsoft.Reporting.WinForms;


namespace WindAnalysis.Report.Fig67A_G
{
    /// <summary>
    /// Implements IReport. An instance has to stay alive while the report renders, because the
    /// subreport callback reads the lists that GetReportData stored on it.
    /// </summary>
    public  class Fig67A_G:IReport
    {   
        #region Fields
        /// <summary>
        /// Interpolated pressure coefficients for dome zones A, B and C. GetReportData sets them
        /// before the page 3 lists are built, and GetLoadCaseACp and GetLoadCaseBCp read them.
        /// Until then they stay 0, which would make every page 3 Cp zero.
        /// </summary>
        float domeZoneA = 0;
        float domeZoneB = 0;
        float domeZoneC = 0;
        /// <summary>
        /// Shared inputs for GetLoadCasePPlus and GetLoadCasePMinus, which read these fields
        /// instead of taking arguments. Each page 3 builder writes all four at its start, just
        /// before its loop, and both builders compute them the same way.
        /// </summary>
        float loadCaseQ = 0;
        float g = 0;
        float loadCaseQiPlus = 0;
        float loadCaseQiMinus = 0;
        /// <summary>
        /// Selects which Cp rule the page 3 pressure methods apply: CaseA uses GetLoadCaseACp and
        /// CaseB uses GetLoadCaseBCp.
        /// </summary>
        enum LoadCase
        { 
            CaseA,
            CaseB
        }
        /// <summary>
        /// Selects the wall whose Cp GetPPlus and GetPMinus use: the leeward wall takes
        /// GetLeewardCp and the side wall takes the fixed SideWallsCp.
        /// </summary>
        enum RowHeader
        {
            Leeward_wall,
            Side_wall
        }

        /// <summary>
        /// Area per height interval from AreaCalculation, indexed by the same row index as the
        /// height interval array. The page 5 and page 6 force methods read it by that index, so it
        /// must be filled before either page is built.
        /// </summary>
        float[] Area = null;
        /// <summary>
        /// Cumulative shear, cumulative force times mid-height, and moment per interval for page 5,
        /// which uses the positive internal pressure case. The running sums go from the last index
        /// down to 0, so index 0 of the shear and FYbar arrays holds the totals over every
        /// interval.
        /// </summary>
        float[] Page5_ShearArray = null;
        float[] Page5_FYbarArray = null;
        float[] Page5_MomentArray = null;
        /// <summary>
        /// The same three arrays for page 6, where each interval's force comes from the negative
        /// internal pressure case (GetDesignWinwardPMinus).
        /// </summary>
        float[] Page6_ShearArray = null;
        float[] Page6_FYbarArray = null;
        float[] Page6_MomentArray = null;

        /// <summary>
        /// Running accumulators for the shear and FYbar loops. The first step of each loop, at the
        /// last index, assigns rather than adds, so a value left over from an earlier pass does not
        /// carry into the next array.
        /// </summary>
        float shearValue = 0;
        float fYbar = 0;

        /// <summary>
        /// Replaced each time a height interval array is needed, and used only on the line after it
        /// is created.
        /// </summary>
        WindAnalysis.Report.Helper.WindCalculation objWindCalculation = null;
        /// <summary>
        /// Subreport data held between GetReportData and the viewer's SubreportProcessing
        /// callbacks. Each field is null until GetReportData assigns it.
        /// </summary>
        List<Fig67A_G_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient = null;
        List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseA = null;
        List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseB = null;
        List<Fig67A_G_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient = null;
        List<Fig67A_G_Page4_WallPressure_Fields> objPage4_WallPressure = null;
        List<Fig67A_G_Page4_DesignWinwardWall_Fields> objDesignWinwardWall = null;
        List<Fig67A_G_Page5_DesignWindForces_Fields> objPage5_DesignWindForces = null;
        List<Fig67A_G_Page6_DesignWindForces_Fields> objPage6_DesignWindForces = null;
        #endregion

        #region Report Data
        #region Arrays
        /// <summary>
        /// Zone A lookup table. The first row holds the f/D breakpoints, matching the f/D clamp of
        /// 0.05 to 0.5 used below; its leading -1 only fills the corner. The other rows each start
        /// with an hD/D breakpoint, spanning the 0 to 1 clamp, followed by coefficients for those
        /// f/D columns.
        /// </summary>
        float[,] _arrDomedRoofsZoneA = { { -1, 0.050f, 0.10f, 0.20f, 0.30f, 0.325f, 0.40f, 0.50f },
                                         { 0,  0.150f, 0.22f, 0.36f, 0.51f, 0.547f, 0.65f, 0.80f },
                                         { 0.25f, -1.4f, -1.156f, -0.667f, -0.178f, 0.056f,  0.311f, 0.80f },
                                         { 1,  -1.4f, -1.700f, -1.567f, -1.433f, -1.400f, -0.457f, 0.80f} };

        /// <summary>
        /// Zone B table with the same layout: f/D breakpoints across the first row and two hD/D
        /// breakpoints, 0 and 0.5, matching the [0, 0.5] clamp in GetDomedRoofsZoneB.
        /// </summary>
        float[,] _arrDomedRoofsZoneB = { {-1  ,   0.05f,     0.10f,   0.25f  ,   0.5f  }, 
                                         {0   ,  -0.25f,    -0.356f, -0.672f ,  -1.2f  }, 
                                         {0.5f,   -0.5f,     -0.8f,  -1.2f   ,   -1.5f }  };

        /// <summary>
        /// Zone C table with only two f/D columns, at the two ends of the f/D clamp, and the same
        /// two hD/D rows as zone B.
        /// </summary>
        float[,] _arrDomedRoofsZoneC = { {-1  ,   0.05f,  0.5f  }, 
                                         {0   ,   0    ,  0    }, 
                                         {0.5f,   -0.5f,  -0.5f }  };

        /// <summary>
        /// One row per topography type, keyed by the value in its first column. GetDomeKzt reads
        /// this table through GetVLookupValue with column arguments 2, 3 and 4, for the K1
        /// multiplier, the K2 divisor and the K3 exponent factor.
        /// </summary>
        float[,] _kztFactors = { {0, 1.447f, 1.5f, 3.0f}, 
                                 {1, 0.852f, 4.0f, 2.5f}, 
                                 {2, 0.852f, 1.5f, 2.5f}, 
                                 {3, 1.0529f, 1.5f, 4.0f},
                                 {4, 0f, 0.25f, 0f} };

        /// <summary>
        /// Wind angles for the page 3 tables. Case A runs from 0 to 180 in steps of 10, giving 19
        /// rows; case B adds 25, giving 20 rows.
        /// </summary>
        int[] _arrLoadCaseAAngle = { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };
        int[] _arrLoadCaseBAngle = { 0, 10, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };
        #endregion

        /// <summary>
        /// Configures the viewer for this report and computes everything it shows. The steps run in
        /// a fixed order: dome zone coefficients before the page 3 lists, which read them from
        /// fields; Area before the page 5 and 6 lists, which index it; and each page's list before
        /// its base shear and moment parameters, which read index 0 of the arrays that list's
        /// builder fills. All parameters go in one SetParameters call, and table data reaches the
        /// subreports only through the SubreportProcessing handler attached near the end.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                // Embedded RDLC resource name. It must match the namespace path under which the
                // .rdlc is embedded in the assembly, or the viewer cannot load the layout.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig67A_G.Fig67A_G.rdlc";
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                ReportParameter coName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
                ReportParameter equal = new ReportParameter("equalTo", "=");
                // The header text and the qi hidden label and value depend on the same velocity
                // pressure radio group that GetQiqhPlus switches on, so the header always matches
                // the qi term used in the tables.
                ReportParameter qiplus = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);
                // Source of most scalar inputs. They are formatted here with fixed decimal counts
                // (N2, N4, N5), and unit suffixes are appended as text, so the report receives
                // strings, not numbers.
                Fig67A_G_Report_Parameters objReportParameter = new Fig67A_G_Report_Parameters();
                ReportParameter qi = new ReportParameter("qi", objReportParameter.Qi);
                
                ReportParameter constant = new ReportParameter("constant", objReportParameter.Constant.ToString("N5"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objReportParameter.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter airDensity = new ReportParameter("airDensity", objReportParameter.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter category = new ReportParameter("category", objReportParameter.Category);
                ReportParameter importanceFactor = new ReportParameter("importanceFactor", objReportParameter.ImportanceFactor.ToString("N2"));
                ReportParameter exposureCategory = new ReportParameter("exposureCategory", objReportParameter.ExposureCategory);
                ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParameter.ExposureCategoryConstant);
                ReportParameter alpha = new ReportParameter("alpha", objReportParameter.Alpha.ToString("N2"));
                ReportParameter zg = new ReportParameter("zg", objReportParameter.Zg.ToString("N2") + " ft");
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objReportParameter.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter structureHeight = new ReportParameter("structureHeight", objReportParameter.StructureHeight.ToString("N2") + " ft");
                ReportParameter kh = new ReportParameter("kh", objReportParameter.Kh.ToString("N2"));
                ReportParameter kzz = new ReportParameter("kzz", objReportParameter.Kzz.ToString());
                ReportParameter kzz1 = new ReportParameter("kzz1", objReportParameter.Kzz1.ToString());
                ReportParameter kzt = new ReportParameter("kzt", objReportParameter.Kzt.ToString("N2"));
                ReportParameter topography = new ReportParameter("topography", objReportParameter.Topography.ToString());
                ReportParameter kd = new ReportParameter("kd", objReportParameter.Kd.ToString("N2"));
                ReportParameter g = new ReportParameter("g", objReportParameter.G.ToString("N2"));

                ReportParameter hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objReportParameter.HiddenReductionFactorLabel);
                ReportParameter hiddenAogLabel = new ReportParameter("hiddenAogLabel", objReportParameter.HiddenAogLabel);
                ReportParameter hiddenAogValue = new ReportParameter("hiddenAogValue", objReportParameter.HiddenAogValue);
                ReportParameter hiddenViLabel = new ReportParameter("hiddenViLabel", objReportParameter.HiddenViLabel);
                ReportParameter hiddenViValue = new ReportParameter("hiddenViValue", objReportParameter.HiddenViValue);
                ReportParameter hiddenEqualTo = new ReportParameter("hiddenEqualTo", objReportParameter.HiddenEqualTo);

                // Supplies the hill and topographic factor values shown in the topography section.
                // hideZLh and heading are fixed strings passed with them.
                AP_Topogarphy_SubReport objTopogarphySubReport = new AP_Topogarphy_SubReport();

                ReportParameter lh = new ReportParameter("lh", objTopogarphySubReport.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", objTopogarphySubReport.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", objTopogarphySubReport.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", objTopogarphySubReport.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", objTopogarphySubReport.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", objTopogarphySubReport.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", objTopogarphySubReport.K2Value.ToString("N2"));
                ReportParameter z_lh = new ReportParameter("z_lh", objTopogarphySubReport.Z_Lh.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", objTopogarphySubReport.K3_H.ToString("N2"));
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");
                ReportParameter heading = new ReportParameter("heading", "K3 @ h");

                // Must run before the page 3 lists: GetLoadCaseACp and GetLoadCaseBCp read these
                // three fields and would otherwise see 0.
                domeZoneA = GetDomedRoofsZoneA();
                domeZoneB = GetDomedRoofsZoneB();
                domeZoneC = GetDomedRoofsZoneC();

                // Dome dimensions are shown rounded to whole numbers (N0), while the ratios keep
                // two or one decimals. Each value re-reads its text box on access.
                ReportParameter f = new ReportParameter("f", DomeF.ToString("N0"));
                ReportParameter hD = new ReportParameter("hD", DomehD.ToString("N0"));
                ReportParameter d = new ReportParameter("d", DomeD.ToString("N0"));
                ReportParameter f_D = new ReportParameter("f_D", GetDomeFD().ToString("N2"));
                ReportParameter hD_D = new ReportParameter("hD_D", GetDomeHdD().ToString("N1"));
                
                ReportParameter zoneA = new ReportParameter("zoneA", domeZoneA.ToString("N2"));
                ReportParameter zoneB = new ReportParameter("zoneB", domeZoneB.ToString("N2"));
                ReportParameter zoneC = new ReportParameter("zoneC", domeZoneC.ToString("N2"));

                #region Page 2
                ReportParameter hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                #endregion
               
                #region Page3 Main reports
                // These lists are built once and held for every request of the matching subreport.
                objInternalPressureCoefficient = GetFig67A_G_Page2_InternalPressureCoefficient();
                // Each builder recomputes and stores loadCaseQ, g and the two qi terms before its
                // loop, so both tables use values taken from the current settings.
                objExternalPressureLoadCaseA = Fig67A_G_Page3_ExternalPressureLoadCaseA();
                objExternalPressureLoadCaseB = Fig67A_G_Page3_ExternalPressureLoadCaseB();
                #endregion
               
                #region Page4
                // The windward-wall list rebuilds the height intervals from the current interval
                // settings. The page 5 and 6 builders do the same, and their rows only line up
                // with Area while those settings are unchanged.
                objWallPressureCoefficient = GetFig67A_G_Page4_WallPressureCoefficient();
                objPage4_WallPressure = GetFig67A_G_Page4_WallPressure();
                objDesignWinwardWall = GetFig67A_G_Page4_DesignWinwardWall();
                #endregion
               
                #region Page5
                // Area gets one entry per height interval. It is set here, ahead of page 5 and
                // page 6, because GetDesignWindForcesForce and Page6_GetDesignWindForcesForce
                // index it.
                AreaCalculation objArea = new AreaCalculation();
                Area = objArea.CalculateAreas();
                objPage5_DesignWindForces = GetFig67A_G_Page5_DesignWindForces();
                // The total area is the plain sum of every interval's area, rounded to a whole
                // number by N0.
                ReportParameter page5_TotalArea = new ReportParameter("page5_TotalArea", Area.Sum().ToString("N0"));
                // Index 0 carries the totals because the running sums accumulate from the last
                // index down to 0. These reads depend on the page 5 builder on the line above
                // having assigned both arrays.
                ReportParameter page5_BaseShear = new ReportParameter("page5_BaseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter page5_BaseMoment = new ReportParameter("page5_BaseMoment", Page5_MomentArray[0].ToString("N0"));
                #endregion
                
                #region Page6
                objPage6_DesignWindForces = GetFig67A_G_Page6_DesignWindForces();
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));
                #endregion
                // Only drops the local reference; the parameters built from it already hold
                // formatted strings.
                objReportParameter = null;

                // Each name in this array must match a parameter declared in the RDLC layout.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                    #region ALL Parameter List
                    coName,project,subject,location,file,date,eng,
                    qi,constant,meanSeaLevel,airDensity,    
                    category,importanceFactor,exposureCategory,exposureCategoryConstant,alpha,zg,
                    basicWindSpeed,structureHeight,kh,kzz,kzz1,kzt,topography,kd,g,
                    hiddenReductionFactorLabel,hiddenAogLabel,hiddenAogValue,hiddenViLabel,hiddenViValue,hiddenEqualTo,

                    lh,h,h_lh,k1,x,x_lh,k2Value,z_lh,k3_h,hideZLh,heading,
                    f,hD,d,f_D,hD_D,zoneA,zoneB,zoneC,
                    page5_TotalArea,page5_BaseShear,page5_BaseMoment,page6_TotalArea,page6_BaseShear,page6_BaseMoment,
                    hiddenQiLabel,hiddenQiValue,
                    equal,qiplus,unitPressure, unitForce,unitMoment });
                #endregion

                // The main report gets no datasets directly. Each subreport asks for its data
                // through the handler attached on the next line.
                reportViewer.LocalReport.DataSources.Clear();
                // Subreports pull their tables from the fields filled above when the viewer
                // processes them, so those fields must be set before the refresh calls below.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called by the viewer for each subreport it processes. ReportPath chooses which stored
        /// lists are attached, under dataset names that must match those declared in that
        /// subreport's RDLC. The lists are passed as stored, so a subreport shows whatever
        /// GetReportData last built.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    #region Page 2
                    case "Fig67A_G_Page2":
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        break;
                    #endregion
                    #region Page 3
                    case "Fig67A_G_Page3":
                        e.DataSources.Add(new ReportDataSource("ExternalPressureLoadCaseA", objExternalPressureLoadCaseA));
                        e.DataSources.Add(new ReportDataSource("ExternalPressureLoadCaseB", objExternalPressureLoadCaseB));
                        break;
                    #endregion
                    #region Page4    
                    case "Fig67A_G_Page4":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page4_WallPressure", objPage4_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;
                    #endregion
                    #region Page5
                    case "Fig67A_G_Page5":
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindForces", objPage5_DesignWindForces));
                        break;
                    #endregion
                    #region Page6
                    case "Fig67A_G_Page6":
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        break;
                    #endregion
                    // Any other subreport path gets no data sources.
                    default:
                        break;
                }
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }
        
        #region Page2 Data Source
        /// <summary>
        /// The page 2 table has a single row: the enclosure classification and the internal
        /// pressure coefficients from the shared settings, each formatted to two decimals.
        /// </summary>
        private List<Fig67A_G_Page2_InternalPressureCoefficient_Fields> GetFig67A_G_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig67A_G_Page2_InternalPressureCoefficient_Fields> objList = new List<Fig67A_G_Page2_InternalPressureCoefficient_Fields>();
                {
                    objList.Add(new Fig67A_G_Page2_InternalPressureCoefficient_Fields(
                        GlobalData._GlobalReportAP.EnclosureClassification,
                        GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"), GlobalData._GlobalReportAP.Ri.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        ));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Page3 Data Source
        /// <summary>
        /// Builds one row per angle in _arrLoadCaseAAngle. Each row holds the interpolated Cp, the
        /// shared q, qi and G values, and the positive and negative design pressures at that angle.
        /// </summary>
        private List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields> Fig67A_G_Page3_ExternalPressureLoadCaseA()
        {
            try
            {
                List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields> objList = new List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields>();
                // These fields feed GetLoadCasePPlus and GetLoadCasePMinus, so they must be
                // assigned before the loop below calls those methods.
                loadCaseQ = GetLoadCaseQ();
                g = GetG();
                loadCaseQiPlus = GetQiqhPlus();
                loadCaseQiMinus = GetQiqhMinus();
                for (int i = 0; i < _arrLoadCaseAAngle.Length; i++)
                {
                    objList.Add(new Fig67A_G_Page3_ExternalPressureCoefficient_Fields(
                        _arrLoadCaseAAngle[i].ToString(),
                        GetLoadCaseACp(_arrLoadCaseAAngle[i]).ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        loadCaseQ.ToString("N2"),
                        loadCaseQiPlus.ToString("N2"),
                        loadCaseQiMinus.ToString("N2"),
                        g.ToString("N2"),
                        GetLoadCasePPlus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2"),
                        GetLoadCasePMinus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2")
                        ));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same as load case A, but it runs over _arrLoadCaseBAngle, which adds a 25 degree row,
        /// and takes Cp from GetLoadCaseBCp.
        /// </summary>
        private List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields> Fig67A_G_Page3_ExternalPressureLoadCaseB()
        {
            try
            {
                List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields> objList = new List<Fig67A_G_Page3_ExternalPressureCoefficient_Fields>();
                loadCaseQ = GetLoadCaseQ();
                g = GetG();
                loadCaseQiPlus = GetQiqhPlus();
                loadCaseQiMinus = GetQiqhMinus();
                for (int i = 0; i < _arrLoadCaseBAngle.Length; i++)
                {
                    objList.Add(new Fig67A_G_Page3_ExternalPressureCoefficient_Fields(
                        _arrLoadCaseBAngle[i].ToString(),
                        GetLoadCaseBCp(_arrLoadCaseBAngle[i]).ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        loadCaseQ.ToString("N2"),
                        loadCaseQiPlus.ToString("N2"),
                        loadCaseQiMinus.ToString("N2"),
                        g.ToString("N2"),
                        GetLoadCasePPlus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2"),
                        GetLoadCasePMinus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2")
                        ));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Page4 Data Source 
        /// <summary>
        /// Three fixed rows. Windward applies at every L/B and uses qz; leeward shows the entered
        /// L/B and uses qh; side walls apply at every L/B and use qh.
        /// </summary>
        private List<Fig67A_G_Page4_WallPressureCoefficient_Fields> GetFig67A_G_Page4_WallPressureCoefficient()
        {
            try
            {
                List<Fig67A_G_Page4_WallPressureCoefficient_Fields> objList = new List<Fig67A_G_Page4_WallPressureCoefficient_Fields>();
                {
                    objList.Add(new Fig67A_G_Page4_WallPressureCoefficient_Fields("Windward", "All Values", WindwardCp.ToString("N1"), "qz"));
                    objList.Add(new Fig67A_G_Page4_WallPressureCoefficient_Fields("Leeward", LeewardLb.ToString("N2"), GetLeewardCp().ToString(), "qh"));
                    objList.Add(new Fig67A_G_Page4_WallPressureCoefficient_Fields("Side walls", "All Values", SideWallsCp.ToString("N1"), "qh"));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Two rows, leeward and side wall, sharing qh, both qi values and G. Only Cp and the
        /// resulting pressures differ between them.
        /// </summary>
        private List<Fig67A_G_Page4_WallPressure_Fields> GetFig67A_G_Page4_WallPressure()
        {
            try
            {
                List<Fig67A_G_Page4_WallPressure_Fields> objList = new List<Fig67A_G_Page4_WallPressure_Fields>();

                float qqh = GetQqh();
                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();
                float g = GetG();
                {
                    objList.Add(new Fig67A_G_Page4_WallPressure_Fields("Leeward wall",
                        qqh.ToString("N2"), qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), g.ToString("N2"),
                        GetLeewardCp().ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetPPlus(RowHeader.Leeward_wall).ToString("N2"), GetPMinus(RowHeader.Leeward_wall).ToString("N2")
                        ));
                    objList.Add(new Fig67A_G_Page4_WallPressure_Fields("Side wall",
                        qqh.ToString("N2"), qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), g.ToString("N2"),
                        SideWallsCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetPPlus(RowHeader.Side_wall).ToString("N2"), GetPMinus(RowHeader.Side_wall).ToString("N2") ));
                }

                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Windward-wall rows, one per height interval, because windward pressure uses qz at each
        /// interval's height rather than a single qh.
        /// </summary>
        private List<Fig67A_G_Page4_DesignWinwardWall_Fields> GetFig67A_G_Page4_DesignWinwardWall()
        {
            try
            {
                float MRH = GlobalData._GlobalReportAP.MeanRoofHeight;
                // Index picks the interval scheme and Order picks the row order. Order 0 lists
                // rows from the highest array index down, order 1 from index 0 up, and any other
                // value leaves the list empty.
                int Index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int Order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserDefChar = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MRH, Index, UserDefChar);

                float qiqhPlus = GetQiqhPlus();
                float qiqhMinus = GetQiqhMinus();
                int i = 0;
                List<Fig67A_G_Page4_DesignWinwardWall_Fields> objList = new List<Fig67A_G_Page4_DesignWinwardWall_Fields>();
                switch (Order)
                { 
                  case 0:
                         i = HeightArray.GetUpperBound(0);
                         for (; i >= 0; i--)
                         {
                             objList.Add(new Fig67A_G_Page4_DesignWinwardWall_Fields(
                                 (HeightArray[i, 0]).ToString("N2") + "  -  " + (HeightArray[i, 1]).ToString("N2"),
                                 GetDesignWinwardKz(i).ToString("N2"),
                                 GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                 GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                 GetDesignWinwardQqz(i).ToString("N2"),
                                 qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), WindwardCp.ToString("N2"),
                                 GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                 GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));
                         }
                      break;
                  case 1:
                         i = 0;
                         for (; i <= HeightArray.GetUpperBound(0); i++)
                         {
                             objList.Add(new Fig67A_G_Page4_DesignWinwardWall_Fields(
                                 (HeightArray[i, 0]).ToString("N2") + "  -  " + (HeightArray[i, 1]).ToString("N2"),
                                 GetDesignWinwardKz(i).ToString("N2"),
                                 GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                 GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                 GetDesignWinwardQqz(i).ToString("N2"),
                                 qiqhPlus.ToString("N2"), qiqhMinus.ToString("N2"), WindwardCp.ToString("N2"),
                                 GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                 GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));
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
        #region Page5 Data Source
        /// <summary>
        /// Page 5 rows: area, windward pressure with positive internal pressure, force, cumulative
        /// shear and moment for each interval. The three arrays must be built in this order,
        /// because Page5_GetMoment reads the shear and FYbar fields assigned on the two lines
        /// before it.
        /// </summary>
        private List<Fig67A_G_Page5_DesignWindForces_Fields> GetFig67A_G_Page5_DesignWindForces()
        {
            try
            {
                float MRH = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int Order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserDefChar = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MRH, Index, UserDefChar);

                this.Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);
                this.Page5_FYbarArray = Page5_GetFYbar(HeightArray);
                this.Page5_MomentArray = Page5_GetMoment(HeightArray);
                int i = 0;
                List<Fig67A_G_Page5_DesignWindForces_Fields> objList = new List<Fig67A_G_Page5_DesignWindForces_Fields>();
                switch (Order)
                { 
                    // Row order follows the same Order choice as the windward-wall table. The
                    // arrays are indexed by interval, so the order changes only how the rows are
                    // listed, not their values.
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        for (; i >= 0; i--)
                        {
                            objList.Add(new Fig67A_G_Page5_DesignWindForces_Fields(
                                (HeightArray[i, 0]).ToString("N2") + "  -  " + (HeightArray[i, 1]).ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWindForcesForce(i).ToString("N0"),
                                Page5_ShearArray[i].ToString("N0"),
                                Page5_MomentArray[i].ToString("N0")));
                        }
                        break;
                    case 1:
                        i = 0;
                        for (; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objList.Add(new Fig67A_G_Page5_DesignWindForces_Fields(
                                (HeightArray[i, 0]).ToString("N2") + "  -  " + (HeightArray[i, 1]).ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWindForcesForce(i).ToString("N0"),
                                Page5_ShearArray[i].ToString("N0"),
                                Page5_MomentArray[i].ToString("N0")));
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
        #region Page6 Data Source
        /// <summary>
        /// Mirrors page 5 for the negative internal pressure case: forces come from
        /// Page6_GetDesignWindForcesForce, which uses GetDesignWinwardPMinus. Area is the same
        /// array page 5 used.
        /// </summary>
        private List<Fig67A_G_Page6_DesignWindForces_Fields> GetFig67A_G_Page6_DesignWindForces()
        {
            try 
            {
                float MRH = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int Order = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string UserDefChar = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MRH, Index, UserDefChar);

                // Same order rule as page 5: Page6_GetMoment reads Page6_FYbarArray and
                // Page6_ShearArray, so both must be assigned first.
                this.Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightArray);
                this.Page6_FYbarArray = Page6_GetFYbar(HeightArray);
                this.Page6_MomentArray = Page6_GetMoment(HeightArray);

                int i = 0;
                List<Fig67A_G_Page6_DesignWindForces_Fields> objList = new List<Fig67A_G_Page6_DesignWindForces_Fields>();

                switch (Order)
                { 
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        for (; i >= 0; i--)
                        {
                            objList.Add(new Fig67A_G_Page6_DesignWindForces_Fields(
                                (HeightArray[i, 0]).ToString("N2") + "  -  " + (HeightArray[i, 1]).ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPMinus(i).ToString("N2"),
                                Page6_GetDesignWindForcesForce(i).ToString("N0"),
                                this.Page6_ShearArray[i].ToString("N0"),
                                this.Page6_MomentArray[i].ToString("N0")));
                        }
                        break;
                    case 1:
                        i = 0;
                        for (; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objList.Add(new Fig67A_G_Page6_DesignWindForces_Fields(
                                (HeightArray[i, 0]).ToString("N2") + "  -  " + (HeightArray[i, 1]).ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPMinus(i).ToString("N2"),
                                Page6_GetDesignWindForcesForce(i).ToString("N0"),
                                this.Page6_ShearArray[i].ToString("N0"),
                                this.Page6_MomentArray[i].ToString("N0")));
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
        #region PAGE 3 UserDefinedMethod
        /// <summary>
        /// Fixed windward wall Cp, used for every height interval in the page 4, 5 and 6 windward
        /// pressures.
        /// </summary>
        private float WindwardCp
        {
            get
            {
                return 0.8f;
            }
        }
        /// <summary>
        /// Fixed side wall Cp, used both in the coefficient table and in the side wall pressures.
        /// </summary>
        private float SideWallsCp
        {
            get
            {
                return -0.7f;
            }
        }
        /// <summary>
        /// L/B parsed from the leeward wall text box on each read. Convert.ToSingle throws
        /// FormatException for non-numeric text and returns 0 for a null string.
        /// </summary>
        private float LeewardLb
        {
            get
            {
                return Convert.ToSingle(GlobalData.F68_txtLeewardWall.Text);
            }
        }
        /// <summary>
        /// Unit labels for pressure, force and moment come from the shared report settings and pass
        /// straight into report parameters.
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
        /// <summary>
        /// Dome rise f, eave height hD and base diameter D are each parsed from their text box on
        /// every access, so an edit to a box changes later results.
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
        /// Kz at the user-entered height z, used for the internal pressure term. It is 2.01 times
        /// (z / zg) to the power 2 / alpha, with z raised to 15 when smaller; for example z = 10 is
        /// treated as 15. GetQiqhPlus uses it when the velocity pressure choice is index 2.
        /// </summary>
        public float GetKzz1Value()
        {
            try
            {
                float value = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                return Convert.ToSingle(2.01 * Math.Pow((value < 15 ? 15 : value) / GlobalData._GlobalReportAP.Zg, 2 / GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads G from a newly built parameter object on each call rather than from a cached
        /// value.
        /// </summary>
        private float GetG()
        {
            try
            {
                Fig67A_G_Report_Parameters objReportParameter = new Fig67A_G_Report_Parameters();
                return objReportParameter.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This is float division, so D = 0 gives infinity or NaN instead of throwing.
        /// </summary>
        private float GetDomeFD()
        {
            try
            {
                return DomeF / DomeD;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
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
        /// Zone A coefficient by two-way linear interpolation over _arrDomedRoofsZoneA. hD/D is
        /// clamped to [0, 1] and f/D to [0.05, 0.5]. The code interpolates along f/D in the two
        /// bracketing hD/D rows, giving fX and fY1, and then interpolates those two results along
        /// hD/D.
        /// </summary>
        private float GetDomedRoofsZoneA()
        {
            try
            {
                float hd_dFactor = (DomehD / DomeD <= 0 ? 0 : DomehD / DomeD >= 1 ? 1 : (DomehD / DomeD));
                float f_dFactor = (DomeF / DomeD <= 0.05f ? 0.05f : DomeF / DomeD >= 0.5f ? 0.5f : DomeF / DomeD);
                // curMatchIndex is the lower bracketing hD/D row and curMatchIndex1 the next row.
                // curMatchIndex1 stays at 3 when the match is already the last row, so the lookup
                // stays inside the table.
                int curMatchIndex = GlobalData._GlobalReport.GetMatchIndex(hd_dFactor, _arrDomedRoofsZoneA, 1, 2);
                int curMatchIndex1 = curMatchIndex == 3 ? 3 : curMatchIndex + 1;
                // Columns bracketing f/D. When f/D reaches its 0.5 cap, the upper column is fixed
                // at 7, the last f/D column of this table.
                int curMatchIndexR = (GlobalData._GlobalReport.GetMatchIndexForRow(f_dFactor, _arrDomedRoofsZoneA, 1, 2));
                int curMatchIndex1R = f_dFactor >= 0.5 ? 7 : curMatchIndexR + 1;
                // Corner values: FactorValue and FactorValue1 are the lower row at the two
                // columns, and FactorValue21 and FactorValue11 the upper row. curFactorValueR and
                // curFactorValue1R are the f/D breakpoints of those columns; curFactorValue and
                // curFactorValue1 are the hD/D breakpoints of the two rows.
                float FactorValue = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, curMatchIndex, curMatchIndexR, 2, 2);
                float FactorValue1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, curMatchIndex, curMatchIndex1R, 2, 2);
                float curFactorValueR = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, curMatchIndexR, 1, 2);
                float curFactorValue1R = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, curMatchIndex1R, 1, 2);
                float FactorValue21 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, curMatchIndex1, curMatchIndexR, 2, 2);
                float FactorValue11 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, curMatchIndex1, curMatchIndex1R, 2, 2);
                float curFactorValue = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, curMatchIndex, 1, 2, 1);
                float curFactorValue1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, curMatchIndex1, 1, 2, 1);
                // Line through the two upper-row points. At the 0.5 f/D cap the slope is forced to
                // 0, so the result is just the corner value at the matched column.
                float fSlope1 = (f_dFactor >= 0.5 ? 0f : (FactorValue21 - FactorValue11) / (curFactorValueR - curFactorValue1R));
                float fIntercept1 = (FactorValue21 - (fSlope1 * curFactorValueR));
                float fSlope = (f_dFactor >= 0.5 ? 0f : (FactorValue - FactorValue1) / (curFactorValueR - curFactorValue1R));
                float fIntercept = (FactorValue - (fSlope * curFactorValueR));
                // Worked example of one such line: corners 0.2 at f/D 0.10 and 0.4 at f/D 0.20
                // give slope (0.2 - 0.4) / (0.10 - 0.20) = 2 and intercept 0.2 - 2 * 0.10 = 0. At
                // f/D 0.15 this yields 0.3, the midpoint.
                float fX = (fSlope * f_dFactor) + fIntercept;
                float fY1 = (fSlope1 * f_dFactor) + fIntercept1;
                // Final step interpolates between fX (lower row) and fY1 (upper row) along hD/D.
                // At the hD/D cap of 1 the slope is 0 and the result is fX.
                float fSlope2 = (hd_dFactor >= 1 ? 0f : (fX - fY1) / (curFactorValue - curFactorValue1));
                float fIntercept2 = (fX - (fSlope2 * curFactorValue));
                float selectedFactorValue = (fSlope2 * hd_dFactor) + fIntercept2;
                return selectedFactorValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Zone B uses the same two-way interpolation on the three-row _arrDomedRoofsZoneB, but
        /// clamps hD/D to [0, 0.5]. The upper row index stops at 2 and the upper f/D column at 4,
        /// the last ones in this table.
        /// </summary>
        private float GetDomedRoofsZoneB()
        {
            try
            {
                float hd_dFactor = (DomehD / DomeD <= 0 ? 0 : DomehD / DomeD >= 0.5 ? 0.5f : (DomehD / DomeD));
                float f_dFactor = (DomeF / DomeD <= 0.05 ? 0.05f : DomeF / DomeD >= 0.5 ? 0.5f : DomeF / DomeD);
                int curMatchIndex = GlobalData._GlobalReport.GetMatchIndex(hd_dFactor, _arrDomedRoofsZoneB, 1, 2);
                int curMatchIndex1 = curMatchIndex == 2 ? 2 : curMatchIndex + 1;
                int curMatchIndexR = (GlobalData._GlobalReport.GetMatchIndexForRow(f_dFactor, _arrDomedRoofsZoneB, 1, 2));
                int curMatchIndex1R = f_dFactor >= 0.5 ? 4 : curMatchIndexR + 1;
                float FactorValue = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, curMatchIndex, curMatchIndexR, 2, 2);
                float FactorValue1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, curMatchIndex, curMatchIndex1R, 2, 2);
                float curFactorValue = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, curMatchIndex, 1, 2, 1);
                float FactorValue21 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, curMatchIndex1, curMatchIndexR, 2, 2);
                float FactorValue11 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, curMatchIndex1, curMatchIndex1R, 2, 2);
                float curFactorValue1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, curMatchIndex1, 1, 2, 1);
                float curFactorValueR = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, curMatchIndexR, 1, 2);
                float curFactorValue1R = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, curMatchIndex1R, 1, 2);
                float fSlope = (f_dFactor >= 0.5 ? 0f : (FactorValue - FactorValue1) / (curFactorValueR - curFactorValue1R));
                float fIntercept = (FactorValue - (fSlope * curFactorValueR));
                float fSlope1 = (f_dFactor >= 0.5 ? 0f : (FactorValue21 - FactorValue11) / (curFactorValueR - curFactorValue1R));
                float fIntercept1 = (FactorValue21 - (fSlope1 * curFactorValueR));
                float fX = (fSlope * f_dFactor) + fIntercept;
                float fY1 = (fSlope1 * f_dFactor) + fIntercept1;
                float fSlope2 = (hd_dFactor >= 0.5 ? 0f : (fX - fY1) / (curFactorValue - curFactorValue1));
                float fIntercept2 = (fX - (fSlope2 * curFactorValue));
                float selectedFactorValue = (fSlope2 * hd_dFactor) + fIntercept2;
                return selectedFactorValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Zone C repeats the zone B procedure on the two-column _arrDomedRoofsZoneC. It reads the
        /// upper-row corner values inline instead of storing them in named locals.
        /// </summary>
        private float GetDomedRoofsZoneC()
        {
            try
            {
                float hd_dFactor = (DomehD / DomeD <= 0 ? 0 : DomehD / DomeD >= 0.5 ? 0.5f : (DomehD / DomeD));
                float f_dFactor = (DomeF / DomeD <= 0.05 ? 0.05f : DomeF / DomeD >= 0.5 ? 0.5f : DomeF / DomeD);
                int curMatchIndex = GlobalData._GlobalReport.GetMatchIndex(hd_dFactor, _arrDomedRoofsZoneC, 1, 2);
                int curMatchIndex1 = curMatchIndex == 2 ? 2 : curMatchIndex + 1;
                int curMatchIndexR = (GlobalData._GlobalReport.GetMatchIndexForRow(f_dFactor, _arrDomedRoofsZoneC, 1, 2));
                // Column 2 is the last f/D column of the three-column Zone C table, used when f/D
                // is at its 0.5 cap.
                int curMatchIndex1R = f_dFactor >= 0.5 ? 2 : curMatchIndexR + 1;
                float FactorValue = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex, curMatchIndexR, 2, 2);
                float FactorValue1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex, curMatchIndex1R, 2, 2);
                float curFactorValueR = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, curMatchIndexR, 1, 2);
                float curFactorValue1R = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, curMatchIndex1R, 1, 2);
                float curFactorValue = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex, 1, 2, 1);
                float curFactorValue1 = GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex1, 1, 2, 1);
                float fSlope = (f_dFactor >= 0.5 ? 0f : (FactorValue - FactorValue1) / (curFactorValueR - curFactorValue1R));
                float fSlope1 = (f_dFactor >= 0.5 ? 0f : (GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex1, curMatchIndexR, 2, 2) - GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex1, curMatchIndex1R, 2, 2)) / (curFactorValueR - curFactorValue1R));
                float fIntercept = (FactorValue - (fSlope * curFactorValueR));
                float fIntercept1 = (GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, curMatchIndex1, curMatchIndexR, 2, 2) - (fSlope1 * curFactorValueR));
                float fX = (fSlope * f_dFactor) + fIntercept;
                float fY1 = (fSlope1 * f_dFactor) + fIntercept1;
                float fSlope2 = (hd_dFactor >= 0.5 ? 0f : (fX - fY1) / (curFactorValue - curFactorValue1));
                float fIntercept2 = (fX - (fSlope2 * curFactorValue));
                float selectedFactorValue = (fSlope2 * hd_dFactor) + fIntercept2;

                return selectedFactorValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Load case A Cp varies linearly with wind angle: from zone A at 0 degrees to zone B at
        /// 90, then from zone B to zone C at 180. Angles outside these branches, such as 85 or 190,
        /// fall through and return 0. Every angle in _arrLoadCaseAAngle hits a branch.
        /// </summary>
        private float GetLoadCaseACp(int angle)
        {
            try
            {
                float loadCaseACp = 0;
                if (angle == 0)
                {
                    loadCaseACp = domeZoneA;
                }
                else if (angle >= 10 && angle <= 80)
                {
                    // Example: zone A = -0.9 and zone B = -0.5 at 30 degrees give (-0.5 + 0.9) /
                    // 90 * 30 - 0.9 = -0.767.
                    loadCaseACp = ((domeZoneB - domeZoneA) / (90)) * angle + domeZoneA;
                }
                else if (angle == 90)
                {
                    loadCaseACp = domeZoneB;
                }
                else if (angle >= 100 && angle <= 170)
                {
                    // The second half is measured from 90 degrees, so 120 degrees covers 30 of the
                    // 90 degree span from zone B to zone C.
                    int angleR = angle - 90;
                    loadCaseACp = ((domeZoneC - domeZoneB) / (90)) * angleR + domeZoneB;
                }
                else if (angle == 180)
                {
                    loadCaseACp = domeZoneC;
                }
                return loadCaseACp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Load case B follows case A, except that every angle from 0 to 20 takes the value case
        /// A's line gives at 25 degrees. The case B angle list includes 25, so that value also
        /// appears on its own row.
        /// </summary>
        private float GetLoadCaseBCp(int angle)
        {
            try
            {
                float loadCaseBCp = 0;
                if (angle >= 0 && angle <= 20)
                {

                    loadCaseBCp = ((domeZoneB - domeZoneA) / (90)) * 25 + domeZoneA;
                }
                else if (angle >= 25 && angle <= 80)
                {
                    loadCaseBCp = ((domeZoneB - domeZoneA) / (90)) * angle + domeZoneA;
                }
                else if (angle == 90)
                {
                    loadCaseBCp = domeZoneB;
                }
                else if (angle >= 100 && angle <= 170)
                {
                    int angleR = angle - 90;
                    loadCaseBCp = ((domeZoneC - domeZoneB) / (90)) * angleR + domeZoneB;
                }
                else if (angle == 180)
                {
                    loadCaseBCp = domeZoneC;
                }
                return loadCaseBCp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Velocity pressure at the dome top for the page 3 tables: constant * Kz * Kzt * Kd * V^2
        /// * I * UnitPressureValue. Kz uses the height hD + f with a floor of 15, and Kzt comes
        /// from GetDomeKzt rather than the shared Kzth.
        /// </summary>
        private float GetLoadCaseQ()
        {
            try
            {
                float constant = GlobalData._GlobalReportAP.Constant;
                float zg = GlobalData._GlobalReportAP.Zg;
                float alpha = GlobalData._GlobalReportAP.Alpha;
                float kzt = GetDomeKzt();
                float kd = GlobalData._GlobalReportAP.Kd;
                float basicWindSpeedValue = GlobalData._GlobalReportAP.BasicWindSpeed;
                float importanceFactor = GlobalData._GlobalReportAP.ImportanceFactor;
                float unitPressureValue = GlobalData._GlobalReport.UnitPressureValue;
                // Example of the height floor: hD = 8 and f = 4 give 12, so Kz is computed at 15.
                float qValue = Convert.ToSingle(constant * (2.01 * Math.Pow((((DomehD + DomeF) < 15 ? 15 : (DomehD + DomeF)) / zg), 2 / alpha)) * kzt * kd * Math.Pow(basicWindSpeedValue, 2) * importanceFactor * unitPressureValue);
                return qValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Design pressure with positive internal pressure: q*G*Cp - qi*GCpi+, using the fields set
        /// by the page 3 builders. A magnitude under MinPressure is pushed out to MinPressure with
        /// the same sign: with MinPressure 10, -4 becomes -10 and 12 stays 12. An exact 0 stays 0,
        /// because Math.Sign(0) is 0.
        /// </summary>
        private float GetLoadCasePPlus(int angle, LoadCase loadCase)
        {
            float q = loadCaseQ;
            float g = this.g;
            float cp = 0;
            float qiqh = loadCaseQiPlus;
            float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
            float minPressure = GlobalData._GlobalReport.MinPressure;
            switch (loadCase)
            {
                case LoadCase.CaseA:
                    cp = GetLoadCaseACp(angle); break;
                case LoadCase.CaseB:
                    cp = GetLoadCaseBCp(angle); break;
            }
            float PValue = Convert.ToSingle(Math.Abs(q * g * cp - qiqh * gcpi) < minPressure ? Math.Sign(q * g * cp - qiqh * gcpi) * minPressure : q * g * cp - qiqh * gcpi);
            return PValue;
        }
        /// <summary>
        /// Same as GetLoadCasePPlus but with loadCaseQiMinus and GcpiMinus1, including the
        /// MinPressure clamp.
        /// </summary>
        private float GetLoadCasePMinus(int angle, LoadCase loadCase)
        {
            float q = loadCaseQ;
            float g = this.g;
            float cp = 0;
            float qiqh = loadCaseQiMinus;
            float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
            float minPressure = GlobalData._GlobalReport.MinPressure;
            switch (loadCase)
            {
                case LoadCase.CaseA:
                    cp = GetLoadCaseACp(angle); break;
                case LoadCase.CaseB:
                    cp = GetLoadCaseBCp(angle); break;
            }
            float PValue = Convert.ToSingle(Math.Abs(q * g * cp - qiqh * gcpi) < minPressure ? Math.Sign(q * g * cp - qiqh * gcpi) * minPressure : q * g * cp - qiqh * gcpi);
            return PValue;
        }
        #endregion
        #region Page 4 UserDefinedMethod
        /// <summary>
        /// Leeward Cp from L/B in four pieces: -0.5 up to 1, then linear to -0.3 at 2, then linear
        /// to -0.2 at 4, and -0.2 beyond. The pieces meet at the breakpoints; for example, L/B = 3
        /// gives 0.05 * 3 - 0.4 = -0.25.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float LeewardLbValue = LeewardLb;
                return LeewardLbValue <= 1 ? -0.5f : LeewardLbValue <= 2 ? (LeewardLbValue * 0.2f) - 0.7f : LeewardLbValue <= 4 ? (LeewardLbValue * 0.05f) - 0.4f : -0.2f;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Header text follows the velocity pressure radio group: one entry for the qh case and one
        /// for the qz case, picked by Choose from the group's index.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                string[] arrGetQiPlusHeaderValue = new string[] { "qi+ = qh", "qi+ = qz *" };
                return GlobalData._GlobalReport.Choose(Index, arrGetQiPlusHeaderValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Label for the qz height line. The label array's second entry names the height, and
        /// GetQiHiddenValue supplies the number.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            string[] GetQiHiddenLabel = { "", "* qz, where z = " };
            int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
            return GlobalReport.Instance.Choose(Index, GetQiHiddenLabel);
        }
        private string GetQiHiddenValue()
        {
            string topographyTypeValue = string.Empty;
            int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
            // Index 1 passes the box text through unchanged. Index 2 parses it, formats it to two
            // decimals and appends the feet unit. Any other index leaves the value empty.
            if (Index == 1)
            {
                topographyTypeValue = GlobalData.F67_txtQiqz.Text;
            }
            else if (Index == 2)
            {
                float qiqh = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                topographyTypeValue = qiqh.ToString("N2") + " ft.";
            }
            string[] GetQiHiddenValue = { "", topographyTypeValue };
            return GlobalReport.Instance.Choose(Index, GetQiHiddenValue);
        }
        /// <summary>
        /// qh: constant * Kh * Kzt * Kd * V^2 * I, scaled by UnitPressureValue so the result is in
        /// the display pressure unit.
        /// </summary>
        private float GetQqh()
        {
            try
            {
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Internal pressure term for the positive case. Index 1 gives qh, the same product as
        /// GetQqh; index 2 swaps Kh for Kz at the user height from GetKzz1Value; any other index
        /// returns 0.
        /// </summary>
        private float GetQiqhPlus()
        {
            try
            {
                float qiqhPlus = 0;
             
                int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                switch (Index)
                { 
                    case 1:
                        qiqhPlus = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                    case 2:
                        qiqhPlus = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GetKzz1Value() * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                }
                return qiqhPlus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The negative case always uses qh, whatever the velocity pressure choice.
        /// </summary>
        private float GetQiqhMinus()
        {
            try
            {
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Wall design pressure with positive internal pressure, recomputed from the current
        /// settings on each call: qh*Cp*G - qi*GCpi+. It is kept away from zero by MinPressure, as
        /// in GetLoadCasePPlus.
        /// </summary>
        private float GetPPlus(RowHeader rowHeader)
        {
            try
            {
                float q = GetQqh();
                float cp = 0;
                float g = GetG();
                float qiqh = GetQiqhPlus();
                float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float minPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp(); break;
                    case RowHeader.Side_wall:
                        cp = SideWallsCp; break;
                }
                float PValue = Math.Abs(q * cp * g - qiqh * gcpi) < minPressure ? Math.Sign(q * cp * g - qiqh * gcpi) * minPressure : q * cp * g - qiqh * gcpi;
                return PValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Negative internal pressure counterpart of GetPPlus, using qh for qi and GcpiMinus1.
        /// </summary>
        private float GetPMinus(RowHeader rowHeader)
        {
            try
            {
                float q = GetQqh();
                float cp = 0;
                float g = GetG();
                float qiqh = GetQiqhMinus();
                float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float minPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp(); break;
                    case RowHeader.Side_wall:
                        cp = SideWallsCp; break;
                }
                float PValue = Math.Abs(q * g * cp - qiqh * gcpi) < minPressure ? Math.Sign(q * g * cp - qiqh * gcpi) * minPressure : q * g * cp - qiqh * gcpi;
                return PValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Kz for one height interval, taken at the interval's upper bound HeightArray[index, 1].
        /// The interval array is rebuilt from the current settings on each call, so index must be
        /// valid for that array.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                float MRH = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                string UserDefChar = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MRH, Index, UserDefChar);

                // Option index 1 applies category-specific minimum heights: 100 for category A, 30
                // for B and 15 otherwise. Any other value applies only the 15 floor.
                int mainWindAndComponentIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);
                float curHeight = HeightArray[index, 1];
                float alpha = GlobalData._GlobalReportAP.Alpha;
                float zg = GlobalData._GlobalReportAP.Zg;
                string category = GlobalData._GlobalReportAP.Category;
                // Examples for the first branch: category B with an interval top of 20 uses 30,
                // category A at 120 keeps 120, and category C at 10 uses 15.
                float kz = Convert.ToSingle(mainWindAndComponentIndex == 1 ? (2.01f * Math.Pow(((curHeight < 100 && (category == "A" ? true : false)) ? 100 : (curHeight < 30 && (category == "B" ? true : false)) ? 30 : curHeight < 15 ? 15 : curHeight) / zg, (2 / alpha))) : (2.01f * Math.Pow((curHeight < 15 ? 15 : curHeight) / zg, (2 / alpha))));
                return kz;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// qz for the interval: the qh product with Kz from GetDesignWinwardKz in place of Kh,
        /// still using the shared Kzth.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float kz = GetDesignWinwardKz(index);
                float kzth = GlobalData._GlobalReportAP.Kzth;
                float kd = GlobalData._GlobalReportAP.Kd;
                float qqz = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * kz * kzth * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * kd * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                return qqz;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Windward pressure per interval with positive internal pressure: qz*G*Cp - qi*GCpi+, with
        /// Cp from WindwardCp and the same MinPressure clamp. Page 5 forces are built from this
        /// value.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float q = GetDesignWinwardQqz(index);
                float cp = WindwardCp;
                float qiqh = GetQiqhPlus();
                float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float g = Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;
                float pValue = Convert.ToSingle(Math.Abs(q * g * cp - qiqh * gcpi) < minPressure ? Math.Sign(q * g * cp - qiqh * gcpi) * minPressure : q * g * cp - qiqh * gcpi);
                return pValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Negative internal pressure counterpart; page 6 forces are built from this value.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float q = GetDesignWinwardQqz(index);
                float cp = WindwardCp;
                float qiqh = GetQiqhMinus();
                float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float g = Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;
                float pValue = Convert.ToSingle(Math.Abs(q * g * cp - qiqh * gcpi) < minPressure ? Math.Sign(q * g * cp - qiqh * gcpi) * minPressure : q * g * cp - qiqh * gcpi);
                return pValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Topographic factor for the dome's page 3 pressures. It returns 1 when any flag holds:
        /// H/Lh under 0.2, H under 15 for exposure index 2 or 3, or H under 60 for index 0 or 1.
        /// Otherwise it returns (1 + K1*K2*K3)^2, built from the hill inputs and the dome top
        /// height hD + f.
        /// </summary>
        private float GetDomeKzt()
        {
            float HillH=Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float HillLh=Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
        float height=Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
            int index=   GlobalData._GlobalReportAP.GetTopographyIndex( GlobalData.AP_TG_optHillEscarpmentType);
            int index2=   GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
            float valueH=HillH;
            float valuelh=HillLh;
            // Named kzt but holds the ratio H/Lh. Lh = 0 gives infinity or NaN rather than an
            // exception.
            float kzt=valueH/valuelh;
            bool case1=kzt<0.2? true:false;
            bool case2=false;
            bool case3=index2==3 && (HillH<15)? true:false;
            bool case4=index2==2 && (HillH<15)? true:false;
            bool case5=(index2==1 || index2==0)&& (HillH<60)? true:false;
            bool case6=case1 || case2 || case3 || case4 || case5? true:false;

            // H/Lh capped at 0.5 before it is multiplied into K1.
            float lh=(kzt>0.5? 0.5f:kzt);
            float[] _arrLh={1.3f,0.75f,0.75f,0.95f,0};
            // Per-type multipliers are chosen by topography index + 1. The exposure index then
            // chooses which one multiplies the capped ratio into K1; the first entry of that
            // choice is 0.
            float _k1=GlobalData._GlobalReport.Choose(index+1,_arrLh);
            float[] _arrk1={1.55f,0.95f,0.95f,1.15f,0};
            float _k1b=GlobalData._GlobalReport.Choose(index+1,_arrk1);
            float _k1_1=GlobalData._GlobalReport.GetVLookupValue(index,_kztFactors,2,1);

            
            float _k1_2=GlobalData._GlobalReport.Choose(index2+1,new float[]{0,_k1*lh,_k1_1*lh,_k1b*lh});
            
            // Effective Lh: twice H when H/Lh exceeds 0.5, otherwise Lh itself. It divides x for
            // K2 and z for K3.
            float _k1_3=(kzt>0.5?valueH*2:valuelh);
            float HillX=Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float _HillXbLh=HillX/_k1_3;
                     
            float _k1_4=GlobalData._GlobalReport.GetVLookupValue(index,_kztFactors,3,1);
            // K2 = 1 - (x/Lh) / mu, with mu from the table; for example x/Lh = 0.75 and mu = 1.5
            // give 0.5. A negative K2 is raised to 0 on the next line.
            float _k2=1f-(_HillXbLh/_k1_4);
            
            float _k2_1=_k2<0? 0f:_k2;
            
            
            float _k3=GlobalData._GlobalReport.GetVLookupValue(index,_kztFactors,4,1);
            float _k3_1=_k1_3;
            
            // K3 = exp(-gamma * (hD + f) / Lh), with gamma from the table, so it falls as the dome
            // top rises relative to Lh.
            float _k3_2=Convert.ToSingle(Math.Exp(-1*_k3*(DomehD+DomeF)/_k3_1));
                      
            float Kzt=case6? 1:Convert.ToSingle(Math.Pow((1+_k1_2*_k2_1*_k3_2),2));
            return Kzt;	
        }
        #endregion
        #region Page 5 UserDefinedMethod
        /// <summary>
        /// Cumulative shear per interval: each entry is that interval's force plus the forces of
        /// every interval at a higher index. With forces 5, 3 and 2 at indices 0, 1 and 2, the
        /// result is 10, 5 and 2, so index 0 is the total.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int whileEnd = HeightArray.GetUpperBound(0);
                float[] arrShear = new float[whileEnd + 1];
             
                for (int i = whileEnd; i >= 0; i--)
                {
                    if (i == whileEnd)
                    {
                        this.shearValue = arrShear[i] = GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        this.shearValue = arrShear[i] = (GetDesignWindForcesForce(i) + shearValue);
                    }
                }
                // Clears the running total so the next accumulation starts from zero.
                this.shearValue = 0;
                return arrShear;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Running sum of force times interval mid-height, taken from the last index down. For
        /// example, an interval from 10 to 20 with force 100 adds 1500.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int whileEnd = HeightArray.GetUpperBound(0);
                float[] arrFYbarValue = new float[whileEnd + 1];
                for (int i = whileEnd; i >= 0; i--)
                {
                    if (i == whileEnd)
                    {
                        this.fYbar = GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2);
                        arrFYbarValue[i] = this.fYbar;
                    }
                    else
                    {
                        this.fYbar = GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + this.fYbar;
                        arrFYbarValue[i] = this.fYbar;
                    }
                }
                this.fYbar = 0;
                return arrFYbarValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Moment of the forces at and above interval i about that interval's lower bound: FYbar[i]
        /// - shear[i] * HeightArray[i, 0], converted from force units to moment units. One interval
        /// from 0 to 10 with force 100 gives 500 before conversion. It reads Page5_FYbarArray and
        /// Page5_ShearArray, so both must already hold this pass's arrays.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int whileEnd = HeightArray.GetUpperBound(0);
                this.Page5_MomentArray = new float[whileEnd + 1];
                for (int i = whileEnd; i >= 0; i--)
                {
                    this.Page5_MomentArray[i] = ((this.Page5_FYbarArray[i] - (this.Page5_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Force on one interval with positive internal pressure: area times pressure. It divides
        /// out UnitPressureValue, which is already inside the pressure, and then applies
        /// UnitForceValue.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = this.Area[index];
                float p = GetDesignWinwardPPlus(index);
                return area * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Page6
        /// <summary>
        /// Page 6 force uses the negative internal pressure windward value, with the same unit
        /// handling as GetDesignWindForcesForce.
        /// </summary>
        private float Page6_GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = this.Area[index];
                float p = GetDesignWinwardPMinus(index);
                return area * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Same cumulative shear as page 5, built from page 6 forces; index 0 ends up holding the
        /// page 6 base shear.
        /// </summary>
        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int whileEnd = HeightArray.GetUpperBound(0);
                float[] arrShear = new float[whileEnd + 1];
                for (int i = whileEnd; i >= 0; i--)
                {
                    if (i == whileEnd)
                    {
                        this.shearValue = arrShear[i] = Page6_GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        this.shearValue = arrShear[i] = Page6_GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                this.shearValue = 0;
                return arrShear;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same running FYbar sum as page 5, built from page 6 forces.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int whileEnd = HeightArray.GetUpperBound(0);
                float[] arrFYbarValue = new float[whileEnd + 1];
                for (int i = whileEnd; i >= 0; i--)
                {
                    if (i == whileEnd)
                    {
                        this.fYbar = Page6_GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2);
                        arrFYbarValue[i] = this.fYbar;
                    }
                    else
                    {
                        this.fYbar = Page6_GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + this.fYbar;
                        arrFYbarValue[i] = this.fYbar;
                    }
                }
                return arrFYbarValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Page 6 moments from Page6_FYbarArray and Page6_ShearArray, with the same formula and
        /// unit conversion as page 5. Both arrays must be assigned before this runs.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int whileEnd = HeightArray.GetUpperBound(0);
                this.Page6_MomentArray = new float[whileEnd + 1];
                for (int i = whileEnd; i >= 0; i--)
                {
                    this.Page6_MomentArray[i] = ((this.Page6_FYbarArray[i] - (this.Page6_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
