/*
 * Builds the values of a multi-page wind-load report for a flexible structure with a domed roof
 * and binds them to a ReportViewer. GetReportData drives one run: ComputeValues sets qh and the
 * interval heights, and the three dome zone coefficients are interpolated from the tables at the
 * end of the class. Page lists and base shear and moment are then built and report parameters set,
 * and LocalReport_SubreportProcessing later hands each list to its subreport. Inputs are read from
 * WAnalysis.GlobalData and form text boxes at each call. Later steps read fields that earlier
 * steps fill, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace WindAnalysis.Report.Fig27_4_2_FlexibleG
{
    /// <summary>
    /// Implements IReport; a caller needs only GetReportData, which calls ComputeValues itself. All
    /// other state lives in private fields filled during that call, so the fields hold the values
    /// of the most recent run.
    /// </summary>
    public class Fig27_4_2_FlexibleG : IReport
    {
        /// <summary>
        /// Compute All Values
        /// </summary>
        public void ComputeValues()
        {
            // Cached in a field for ComputeValues only; the page builders further down read the
            // mean roof height from GlobalData again, so both reads must agree for Z_Array rows to
            // line up with the intervals those builders rebuild.
            MeanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

            //height
            int int_GetHeightSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
            // Text of the user-defined interval grid column; passed unchanged to
            // HeightIntervalArray together with the selected height option, and the same three
            // inputs are read again in each page builder below.
            string strIntervalHeight = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

            objWindCalculation = new Helper.WindCalculation();
            // Each row i holds one height interval: column 0 its lower bound and column 1 its
            // upper bound, as the row labels built later show. The row count is GetUpperBound(0) +
            // 1.
            float[,] arrIntervalHeigt = objWindCalculation.HeightIntervalArray(MeanRoofHeight, int_GetHeightSelection, strIntervalHeight);

            //To get reverse height array list.
            int int_heightRows = 0;
            // One entry per interval row, so Z_Array[i] belongs to the same interval as
            // arrIntervalHeigt row i; GetDesignWinwardPPlus and GetDesignWinwardPMinus index it
            // with that row number.
            Z_Array = new float[arrIntervalHeigt.GetUpperBound(0) + 1];
            int_heightRows = arrIntervalHeigt.GetUpperBound(0);
            // Walking down from the last row fills the same slots as walking up would, since each
            // slot only receives the upper bound of its own row; Z_Array keeps the row order of
            // arrIntervalHeigt. Example: rows (0, 15) and (15, 30) give Z_Array = {15, 30}.
            for (int i = int_heightRows; i >= 0; i--)
            {
                // The upper bound is stored, so every interval's windward pressure is evaluated at
                // the top of that interval.
                Z_Array[i] = arrIntervalHeigt[i, 1];
            }

            // QH            
            qh = WAnalysis.GlobalData.QzatZ_Chapt27(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight);             
        }

        /// <summary>
        /// To Set Report1 To ReportViewer.
        /// </summary>
        /// <param name="reportViewer">Report Viewer UI.</param>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                // Must run first: it sets Z_Array and qh, which every pressure helper below reads,
                // and it takes the mean roof height from global state at this moment.
                ComputeValues();
                
                // Add ReportEmbedded Resource.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_2_FlexibleG.Fig27_4_2_FlexibleG.rdlc";

                // Get Job Info
                JobInformation.JobInformation _jobInformation = new JobInformation.JobInformation();
                // Job header values; ToString is called on each, so a null property here raises an
                // exception that the catch block rethrows.
                Microsoft.Reporting.WinForms.ReportParameter rpCompanyName = new Microsoft.Reporting.WinForms.ReportParameter("companyName", _jobInformation.CompanyName.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpProject = new Microsoft.Reporting.WinForms.ReportParameter("project", _jobInformation.Project.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpSubject = new Microsoft.Reporting.WinForms.ReportParameter("subject", _jobInformation.Subject.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpLocation = new Microsoft.Reporting.WinForms.ReportParameter("location", _jobInformation.Location.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpFile = new Microsoft.Reporting.WinForms.ReportParameter("file", _jobInformation.File.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpDate = new Microsoft.Reporting.WinForms.ReportParameter("date", _jobInformation.Date.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpEng = new Microsoft.Reporting.WinForms.ReportParameter("eng", _jobInformation.Engg.ToString());              
                
                #region  ======================  Report Page Main Parameters. ======================    

                // Equal
                Microsoft.Reporting.WinForms.ReportParameter rpEqualTo = new Microsoft.Reporting.WinForms.ReportParameter("equalTo", "=");

                // Qi +
                Microsoft.Reporting.WinForms.ReportParameter rpQiPlusHeaderValue = new Microsoft.Reporting.WinForms.ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                // The three qi parameters depend on the velocity-pressure option; the header text,
                // the hidden label and the hidden value are built by separate helpers from the
                // same selection index, so they switch together.
                Microsoft.Reporting.WinForms.ReportParameter rpQiHiddenLabel = new Microsoft.Reporting.WinForms.ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                Microsoft.Reporting.WinForms.ReportParameter rpQiHiddenValue = new Microsoft.Reporting.WinForms.ReportParameter("hiddenQiValue", GetQiHiddenValue());

                // Unit
                Microsoft.Reporting.WinForms.ReportParameter rpUnitPressure = new Microsoft.Reporting.WinForms.ReportParameter("unitPressure", GetUnitPressureLabel);
                // The labels come from the same global report settings whose UnitPressureValue,
                // UnitForceValue and UnitMomentValue scale the forces and moments on pages 6 and
                // 7, so printed numbers and their labels stay in step.
                Microsoft.Reporting.WinForms.ReportParameter rpUnitForce = new Microsoft.Reporting.WinForms.ReportParameter("unitForce", GetUnitForceLabel);
                Microsoft.Reporting.WinForms.ReportParameter rpUnitMoment = new Microsoft.Reporting.WinForms.ReportParameter("unitMoment", GetUnitMomentLabel);
                      
                // Supplies the site, exposure, building and factor values for the main page; its
                // properties are formatted below with fixed decimals and unit suffixes, and the
                // local reference is dropped near the end of this method.
                Fig27_4_2_FlexibleG_Report_Parameters _fig27_4_2_FlexibleG_Report_Parameters = new Fig27_4_2_FlexibleG_Report_Parameters();
                // Page3 Velocity Presure Constant Page Information.
                Microsoft.Reporting.WinForms.ReportParameter rpQi = new Microsoft.Reporting.WinForms.ReportParameter("qi", _fig27_4_2_FlexibleG_Report_Parameters.Qi);

               
                #region ======================  Fig27_4_2_FlexibleG_Report Parameters  ======================  
                // Calculate Method Of Velocity Pressure.

                Microsoft.Reporting.WinForms.ReportParameter rpConstant = new Microsoft.Reporting.WinForms.ReportParameter("constant", _fig27_4_2_FlexibleG_Report_Parameters.Constant.ToString("N5"));
                // The "N" formats follow the current culture, so group separators and decimal
                // marks in the report change with the machine settings.
                Microsoft.Reporting.WinForms.ReportParameter rpMeanSeaLevel = new Microsoft.Reporting.WinForms.ReportParameter("meanSeaLevel", _fig27_4_2_FlexibleG_Report_Parameters.MeanSeaLevel.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpAirDensity = new Microsoft.Reporting.WinForms.ReportParameter("airDensity", _fig27_4_2_FlexibleG_Report_Parameters.AirDensity.ToString("N4") + " lb/cu ft");
                Microsoft.Reporting.WinForms.ReportParameter rpCategory = new Microsoft.Reporting.WinForms.ReportParameter("category", _fig27_4_2_FlexibleG_Report_Parameters.Category);
                Microsoft.Reporting.WinForms.ReportParameter rpExposureCategory = new Microsoft.Reporting.WinForms.ReportParameter("exposureCategory", _fig27_4_2_FlexibleG_Report_Parameters.ExposureCategory);
                Microsoft.Reporting.WinForms.ReportParameter rpExposureCategoryConstant = new Microsoft.Reporting.WinForms.ReportParameter("exposureCategoryConstant", _fig27_4_2_FlexibleG_Report_Parameters.ExposureCategoryConstant);
                Microsoft.Reporting.WinForms.ReportParameter rpAlpha = new Microsoft.Reporting.WinForms.ReportParameter("alpha", _fig27_4_2_FlexibleG_Report_Parameters.Alpha.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpZg = new Microsoft.Reporting.WinForms.ReportParameter("zg", _fig27_4_2_FlexibleG_Report_Parameters.Zg.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpBasicWindSpeed = new Microsoft.Reporting.WinForms.ReportParameter("basicWindSpeed", _fig27_4_2_FlexibleG_Report_Parameters.BasicWindSpeed.ToString("N2") + " mph");
                Microsoft.Reporting.WinForms.ReportParameter rpStructureHeight = new Microsoft.Reporting.WinForms.ReportParameter("structureHeight", _fig27_4_2_FlexibleG_Report_Parameters.StructureHeight.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpWidth = new Microsoft.Reporting.WinForms.ReportParameter("width", _fig27_4_2_FlexibleG_Report_Parameters.Width.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpDepth = new Microsoft.Reporting.WinForms.ReportParameter("depth", _fig27_4_2_FlexibleG_Report_Parameters.Depth.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpNaturalFrequency = new Microsoft.Reporting.WinForms.ReportParameter("naturalFrequency", _fig27_4_2_FlexibleG_Report_Parameters.NaturalFrequency.ToString("N4") + " Hz");
                Microsoft.Reporting.WinForms.ReportParameter rpDampingRatio = new Microsoft.Reporting.WinForms.ReportParameter("dampingRatio", _fig27_4_2_FlexibleG_Report_Parameters.DampingRatio.ToString("N4") + " %");
                Microsoft.Reporting.WinForms.ReportParameter rpKh = new Microsoft.Reporting.WinForms.ReportParameter("kh", _fig27_4_2_FlexibleG_Report_Parameters.Kh.ToString("N2"));
                // Kzz, Kzz1, Topography and, further down, Gq and Gv are passed with plain
                // ToString, so their text is whatever their types produce rather than a fixed
                // number of decimals.
                Microsoft.Reporting.WinForms.ReportParameter rpKzz = new Microsoft.Reporting.WinForms.ReportParameter("kzz", _fig27_4_2_FlexibleG_Report_Parameters.Kzz.ToString ());
                Microsoft.Reporting.WinForms.ReportParameter rpKzz1 = new Microsoft.Reporting.WinForms.ReportParameter("kzz1", _fig27_4_2_FlexibleG_Report_Parameters.Kzz1.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpKzt = new Microsoft.Reporting.WinForms.ReportParameter("kzt", _fig27_4_2_FlexibleG_Report_Parameters.Kzt.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpTopographyFactorMethod = new Microsoft.Reporting.WinForms.ReportParameter("topography", _fig27_4_2_FlexibleG_Report_Parameters.Topography.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpKd = new Microsoft.Reporting.WinForms.ReportParameter("kd", _fig27_4_2_FlexibleG_Report_Parameters.Kd.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpHideReductionFactorLabel = new Microsoft.Reporting.WinForms.ReportParameter("hiddenReductionFactorLabel", _fig27_4_2_FlexibleG_Report_Parameters.HiddenReductionFactorLabel);
                Microsoft.Reporting.WinForms.ReportParameter rpHideLabel = new Microsoft.Reporting.WinForms.ReportParameter("hiddenAogLabel", _fig27_4_2_FlexibleG_Report_Parameters.HiddenAogLabel);
                Microsoft.Reporting.WinForms.ReportParameter rpHideAOgValue = new Microsoft.Reporting.WinForms.ReportParameter("hiddenAogValue", _fig27_4_2_FlexibleG_Report_Parameters.HiddenAogValue);
                Microsoft.Reporting.WinForms.ReportParameter rpHiddenViLabel = new Microsoft.Reporting.WinForms.ReportParameter("hiddenViLabel", _fig27_4_2_FlexibleG_Report_Parameters.HiddenViLabel);
                Microsoft.Reporting.WinForms.ReportParameter rpHiddenViValue = new Microsoft.Reporting.WinForms.ReportParameter("hiddenViValue", _fig27_4_2_FlexibleG_Report_Parameters.HiddenViValue);
                Microsoft.Reporting.WinForms.ReportParameter rpHiddenEqualTo = new Microsoft.Reporting.WinForms.ReportParameter("hiddenEqualTo", _fig27_4_2_FlexibleG_Report_Parameters.HiddenEqualTo);

                #endregion  ======================  Fig27_4_2_FlexibleG_Report Parameters  ======================  


                #region  ======================  Fig27_4_2_FlexibleG_Page3_TopographyFactor  ======================  
                // Topogarphy_SubReport.

                Topogarphy_SubReport.AP_Topogarphy_SubReport _ap_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                Microsoft.Reporting.WinForms.ReportParameter rpLh = new Microsoft.Reporting.WinForms.ReportParameter("lh", _ap_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpH = new Microsoft.Reporting.WinForms.ReportParameter("h", _ap_Topogarphy_SubReport.H.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpH_Lh = new Microsoft.Reporting.WinForms.ReportParameter("h_lh", _ap_Topogarphy_SubReport.H_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpK1 = new Microsoft.Reporting.WinForms.ReportParameter("k1", _ap_Topogarphy_SubReport.K1.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpX = new Microsoft.Reporting.WinForms.ReportParameter("x", _ap_Topogarphy_SubReport.X.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpX_Lh = new Microsoft.Reporting.WinForms.ReportParameter("x_lh", _ap_Topogarphy_SubReport.X_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpK2Value = new Microsoft.Reporting.WinForms.ReportParameter("k2Value", _ap_Topogarphy_SubReport.K2Value.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpK3_H = new Microsoft.Reporting.WinForms.ReportParameter("k3_h", _ap_Topogarphy_SubReport.K3_H.ToString("N2"));
                // Fixed values for the topography part of this report: "Yes" for hideZLh and the
                // heading text "K3 @ h".
                Microsoft.Reporting.WinForms.ReportParameter rpHideZLh = new Microsoft.Reporting.WinForms.ReportParameter("hideZLh", "Yes");
                Microsoft.Reporting.WinForms.ReportParameter rpHeading = new Microsoft.Reporting.WinForms.ReportParameter("heading", "K3 @ h");


                #endregion  ======================  Fig27_4_2_FlexibleG_Page3_TopographyFactor  ======================  


                #region  ======================  Fig27_4_2_FlexibleG_Gust_Factor  ======================  

                // A separate FlexibleGustFactor instance from the ones GetG creates; values read
                // from it fill the gust-factor page, while GetG supplies G to the pressure
                // formulas.
                GustFactor.FlexibleGustFactor _flexibleGustFactor = new GustFactor.FlexibleGustFactor();

                Microsoft.Reporting.WinForms.ReportParameter rpZmin = new Microsoft.Reporting.WinForms.ReportParameter("zmin", _flexibleGustFactor.Zmin.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpE = new Microsoft.Reporting.WinForms.ReportParameter("e", _flexibleGustFactor.E.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpL = new Microsoft.Reporting.WinForms.ReportParameter("l", _flexibleGustFactor.l.ToString("N1") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpC = new Microsoft.Reporting.WinForms.ReportParameter("c", _flexibleGustFactor.C.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpBnegative = new Microsoft.Reporting.WinForms.ReportParameter("bNeg", _flexibleGustFactor.BNegative.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpAlphaNegative = new Microsoft.Reporting.WinForms.ReportParameter("alphaNeg", _flexibleGustFactor.AlphaNegative.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpBCarrot = new Microsoft.Reporting.WinForms.ReportParameter("bCarrot", _flexibleGustFactor.BCarrot.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpAlphaCarrot = new Microsoft.Reporting.WinForms.ReportParameter("alphaCarrot", _flexibleGustFactor.AlphaCarrot.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpDampingRatio_Page3 = new Microsoft.Reporting.WinForms.ReportParameter("dampingRatio_Page3", _fig27_4_2_FlexibleG_Report_Parameters.DampingRatio.ToString("N2") + " %");
                Microsoft.Reporting.WinForms.ReportParameter rpNaturalFrequency_Page3 = new Microsoft.Reporting.WinForms.ReportParameter("naturalFrequency_Page3", _fig27_4_2_FlexibleG_Report_Parameters.NaturalFrequency.ToString("N3") + " Hz");
                // Order matters: Zmin through AlphaCarrot above are read before this setting,
                // while Z, Lz1, Lz2, Q, Vz and the rest below are read after it with ZValueToUse
                // 2, the same setting GetG uses.
                _flexibleGustFactor.ZValueToUse = 2;
                Microsoft.Reporting.WinForms.ReportParameter rpZ = new Microsoft.Reporting.WinForms.ReportParameter("z", _flexibleGustFactor.Z.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpLz1 = new Microsoft.Reporting.WinForms.ReportParameter("lz1", _flexibleGustFactor.Lz1.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpLz2 = new Microsoft.Reporting.WinForms.ReportParameter("lz2", _flexibleGustFactor.Lz2.ToString("N1") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter rpQ = new Microsoft.Reporting.WinForms.ReportParameter("q", _flexibleGustFactor.Q.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpVz = new Microsoft.Reporting.WinForms.ReportParameter("vz", _flexibleGustFactor.Vz.ToString("N2") + " ft/s");
                Microsoft.Reporting.WinForms.ReportParameter rpN1 = new Microsoft.Reporting.WinForms.ReportParameter("n1", _flexibleGustFactor.N1.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpRn = new Microsoft.Reporting.WinForms.ReportParameter("rn", _flexibleGustFactor.Rn.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpNh = new Microsoft.Reporting.WinForms.ReportParameter("nh", _flexibleGustFactor.Nh.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpNb = new Microsoft.Reporting.WinForms.ReportParameter("nb", _flexibleGustFactor.Nb.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpNl = new Microsoft.Reporting.WinForms.ReportParameter("nl", _flexibleGustFactor.Nl.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpRh = new Microsoft.Reporting.WinForms.ReportParameter("rh", _flexibleGustFactor.Rh.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpRb = new Microsoft.Reporting.WinForms.ReportParameter("rb", _flexibleGustFactor.Rb.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpRL = new Microsoft.Reporting.WinForms.ReportParameter("rL", _flexibleGustFactor.RL.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpR = new Microsoft.Reporting.WinForms.ReportParameter("r", _flexibleGustFactor.R.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpGq = new Microsoft.Reporting.WinForms.ReportParameter("gq", _flexibleGustFactor.Gq.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpGv = new Microsoft.Reporting.WinForms.ReportParameter("gv", _flexibleGustFactor.Gv.ToString());
                Microsoft.Reporting.WinForms.ReportParameter rpGr = new Microsoft.Reporting.WinForms.ReportParameter("gr", _flexibleGustFactor.Gr.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpG = new Microsoft.Reporting.WinForms.ReportParameter("g", _flexibleGustFactor.G.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter rpGustFactorEq = new Microsoft.Reporting.WinForms.ReportParameter("GustFactorEq", _flexibleGustFactor.GustFactorEq);

                #endregion  ======================  Fig27_4_2_FlexibleG_Gust_Factor  ====================== 


                #region ======================  External Dome  ======================   

                // Dome Roofs With h/D >= 0.2
                domeZoneA = GetDomedRoofsZoneA();
                // The three zone fields set here must be in place before the page-4 lists are
                // built, because GetLoadCaseACp and GetLoadCaseBCp read domeZoneA, domeZoneB and
                // domeZoneC as stored rather than recomputing them.
                domeZoneB = GetDomedRoofsZoneB();
                domeZoneC = GetDomedRoofsZoneC();

                // f, hD and D print rounded to whole numbers while their ratios print with
                // decimals, so the shown ratio may differ from the quotient of the shown inputs.
                // Example: f 12.4 and D 50 print as 12 and 50 with f/D 0.25.
                Microsoft.Reporting.WinForms.ReportParameter rpF = new Microsoft.Reporting.WinForms.ReportParameter("f", DomeF.ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter rpHd = new Microsoft.Reporting.WinForms.ReportParameter("hD", DomehD.ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter rpD = new Microsoft.Reporting.WinForms.ReportParameter("d", DomeD.ToString("N0"));
                // Ratios use the raw text-box values; a D of 0 gives infinity or NaN from float
                // division instead of an exception.
                Microsoft.Reporting.WinForms.ReportParameter rpF_D = new Microsoft.Reporting.WinForms.ReportParameter("f_D", GetDomeFD().ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpHd_D = new Microsoft.Reporting.WinForms.ReportParameter("hD_D", GetDomeHdD().ToString("N1"));
                Microsoft.Reporting.WinForms.ReportParameter rpDomeZoneA = new Microsoft.Reporting.WinForms.ReportParameter("zoneA", domeZoneA.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpDomeZoneB = new Microsoft.Reporting.WinForms.ReportParameter("zoneB", domeZoneB.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter rpDomeZoneC = new Microsoft.Reporting.WinForms.ReportParameter("zoneC", domeZoneC.ToString("N2"));
                #endregion ======================  External Dome  ======================

                // DataSource OF Page2 To Page
                objInternalPressureCoefficient = GetFig27_4_2_FlexibleG_Page2_InternalPressureCoefficient();

                // DataSource OF Page To Page 
                objExternalPressureLoadCaseA = Fig27_4_2_FlexibleG_Page4_ExternalPressureLoadCaseA();
                // Each page list is built now and kept in a field until the subreport for that
                // page asks for it during rendering.
                objExternalPressureLoadCaseB = Fig27_4_2_FlexibleG_Page4_ExternalPressureLoadCaseB();

                // DataSource OF Page5 To Page
                objWallPressureCoefficient = GetFig27_4_2_FlexibleG_Page5_WallPressureCoefficient();
                // Wall rows use GetLeewardCp and SideWallsCp with qh, and windward rows use qz at
                // each interval's upper height from Z_Array.
                objPage5_WallPressure = GetFig27_4_2_FlexibleG_Page5_WallPressure();
                objDesignWinwardWall  =GetFig27_4_2_FlexibleG_Page5_DesignWinwardWall ();

                // Page 6 & Page 7
                Helper.AreaCalculation objAreaCalculation = new Helper.AreaCalculation();
                // Area must be filled before the page 6 and page 7 builders, since
                // GetDesignWindForcesForce and Page7_GetDesignWindForcesForce read this.Area[i]
                // with the interval row index; it needs at least one entry per interval row or
                // those reads go past its end.
                this.Area = objAreaCalculation.CalculateAreas();

                // Building these lists also fills Page6_ShearArray, Page6_MomentArray,
                // Page7_ShearArray and Page7_MomentArray, which the parameters below read, so
                // these calls must stay ahead of them.
                objPage6_DesignWindForces = GetFig27_4_2_FlexibleG_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig27_4_2_FlexibleG_Page7_DesignWindForces();

                // Total area is the sum of all interval areas; pages 6 and 7 print the same total.
                Microsoft.Reporting.WinForms.ReportParameter page6_TotalArea = new Microsoft.Reporting.WinForms.ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                // Index 0 of the shear array holds the sum of all interval forces and index 0 of
                // the moment array the moment about row 0's lower bound, so both print as base
                // values. Example: forces 100 on row 0 and 50 on row 1 give base shear 150.
                Microsoft.Reporting.WinForms.ReportParameter page6_BaseShear = new Microsoft.Reporting.WinForms.ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter page6_BaseMoment = new Microsoft.Reporting.WinForms.ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter page7_TotalArea = new Microsoft.Reporting.WinForms.ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter page7_BaseShear = new Microsoft.Reporting.WinForms.ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                Microsoft.Reporting.WinForms.ReportParameter page7_BaseMoment = new Microsoft.Reporting.WinForms.ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));   
                // Only drops this method's reference; every value needed from it has already been
                // copied into report parameters as strings.
                _fig27_4_2_FlexibleG_Report_Parameters = null;              

                #endregion ======================  Report Page Main Parameters. ======================    

                // Every name passed here must match a parameter the report definition declares;
                // this array is the full set sent, so a ReportParameter built above has no effect
                // unless it is listed here.
                reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]{rpCompanyName,rpProject, rpSubject, 
                    rpLocation, rpFile, rpDate, rpEng, rpQi, rpConstant, rpMeanSeaLevel, rpAirDensity, rpCategory, rpExposureCategory, 
                    rpExposureCategoryConstant, rpAlpha, rpZg, rpBasicWindSpeed, rpStructureHeight, rpWidth, rpDepth, rpNaturalFrequency, 
                    rpDampingRatio, rpKh, rpKzz, rpKzz1, rpKzt, rpTopographyFactorMethod, rpKd, rpLh, rpH, rpH_Lh, rpK1, rpX, rpX_Lh, 
                    rpK2Value, rpK3_H, rpHideZLh, rpHeading, rpHideReductionFactorLabel, rpHideLabel, rpHideAOgValue, rpHiddenViLabel, rpHiddenViValue, rpHiddenEqualTo, rpZmin,
                    rpE,rpL, rpC, rpBnegative, rpAlphaNegative, rpBCarrot, rpAlphaCarrot, rpDampingRatio_Page3, rpNaturalFrequency_Page3,
                    rpZ, rpLz1, rpLz2, rpQ, rpVz, rpN1, rpRn, rpNh, rpNb, rpNl, rpRh, rpRb, rpRL, rpR, rpGq, rpGv, rpGr, rpG, rpGustFactorEq, rpF, rpHd,
                    rpD , 
                    rpF_D, rpHd_D, rpDomeZoneA, rpDomeZoneB, rpDomeZoneC, page6_TotalArea, page6_BaseShear, page6_BaseMoment,page7_TotalArea, 
                    page7_BaseShear, page7_BaseMoment , 
                    rpQiPlusHeaderValue, rpQiHiddenLabel, rpQiHiddenValue, rpUnitPressure, rpUnitForce, rpUnitMoment ,
                    rpEqualTo});

                // The main report gets no data source here; the page lists reach their subreports
                // only through the SubreportProcessing handler attached next.
                reportViewer.LocalReport.DataSources.Clear();
                // Attached before the refresh below, which is what raises the subreport events
                // this handler answers.
                reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;

                // Refreshing starts report processing, during which the SubreportProcessing event
                // fires for each subreport and takes the lists stored in the fields above.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();

            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }

        /// <summary>
        /// Matches the subreport path and adds that page's lists under the data source names its
        /// datasets use; paths not listed reach the default branch and receive nothing.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig27_4_2_FlexibleG_Page2":
                        {
                            // After the list is handed over the field is set to null, so each list
                            // is passed once; a later event for the same path would receive null
                            // until GetReportData builds the lists again.
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                            objInternalPressureCoefficient = null;                            
                        } break;

                    case "Fig27_4_2_FlexibleG_Page4":
                        {
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ExternalPressureLoadCaseA", objExternalPressureLoadCaseA));
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ExternalPressureLoadCaseB", objExternalPressureLoadCaseB));

                            // Both load-case lists for page 4 are released together after being
                            // added.
                            objExternalPressureLoadCaseA = null;
                            objExternalPressureLoadCaseB = null;
                        } break;

                    case "Fig27_4_2_FlexibleG_Page5":
                        {
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Page5_WallPressure", objPage5_WallPressure));
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWinwardWall", objDesignWinwardWall));

                            objWallPressureCoefficient = null;
                            objPage5_WallPressure = null;
                            objDesignWinwardWall = null;
                        } break;

                    case "Fig27_4_2_FlexibleG_Page6":
                        {
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));                            
                            objPage6_DesignWindForces = null;                            
                        } break;

                    case "Fig27_4_2_FlexibleG_Page7":
                        {
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Page7_DesignWindForces", objPage7_DesignWindForces));                            
                            objPage7_DesignWindForces = null;                            
                        } break;

                    // Any other path is left without data sources from this handler.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {                
                throw ex;
            }
        }


        #region ======================  Fig27_4_2_FlexibleG_Page2  ======================  
               

        /// <summary>
        /// Page2_Get Interanal pressure coefficients for Enclosed, Partial Enclosed and Open Structure. (Table 26.11-1)
        /// </summary>
        /// <returns>List of Table 26.11-1 fields.</returns>
        private List<Fig27_4_2_FlexibleG_Page2_InternalPressureCoefficient_Fields> GetFig27_4_2_FlexibleG_Page2_InternalPressureCoefficient()
        {
            try
            {
                // Page 2 has exactly one row, taken from the enclosure data in _GlobalReportAP.
                List<Fig27_4_2_FlexibleG_Page2_InternalPressureCoefficient_Fields> objInteractPressureCoefficientCoCpi = null;

                objInteractPressureCoefficientCoCpi = new List<Fig27_4_2_FlexibleG_Page2_InternalPressureCoefficient_Fields>();
                // Field order: classification, GCpi plus and minus, Ri, then GcpiPlus1 and
                // GcpiMinus1; those last two are also the internal coefficients that every
                // pressure formula below uses.
                objInteractPressureCoefficientCoCpi.Add(new Fig27_4_2_FlexibleG_Page2_InternalPressureCoefficient_Fields(
                    WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification, // Enclosure Classification
                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),  // GCpi +
                    WAnalysis.GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),  // GCpi -
                    WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2"), // Ri
                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), // (GCpi)u +
                    WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"))); // (GCpi)u -

                return objInteractPressureCoefficientCoCpi;
     
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } // End: Page2_GetInteractPressureCoefficentsforEnlosed


        #endregion ======================  Fig27_4_2_FlexibleG_Page2  ======================  


        #region ======================  Fig27_4_2_FlexibleG_Page4  ======================  

        /// <summary>
        /// To Get Page4 External Pressure On Dome Roofs, arch Roofs. (Figure 27.4-7)
        /// </summary>
        /// <returns></returns>
        private List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields> Fig27_4_2_FlexibleG_Page4_ExternalPressureLoadCaseA()
        {
            try
            {
                // One row per angle in _arrLoadCaseAAngle, 19 rows from 0 to 180 degrees in steps
                // of 10.
                List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseA = new List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields>();
                // q at the dome top, G and the two qi values are the same for every angle, so they
                // are computed once before the loop; the row pressures still recompute them inside
                // GetLoadCasePPlus and GetLoadCasePMinus.
                float fLoadCaseQ = GetLoadCaseQ();
                float fG = GetG();

                float fQgh = GetQiqhPlus();
                float fQgh1 = GetQiqhMinus();

                for (int i = 0; i < _arrLoadCaseAAngle.Length; i++)
                {
                    // Columns: angle, case A Cp at that angle, GCpi plus and minus, q, qi plus and
                    // minus, G, then the two net pressures. Cp, q, G and both pressures come from
                    // the same helper chain, so each printed row agrees with its pressures.
                    objExternalPressureLoadCaseA.Add(new Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields(
                        _arrLoadCaseAAngle[i].ToString(), GetLoadCaseACp(_arrLoadCaseAAngle[i]).ToString("N2"),
                        WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        fLoadCaseQ.ToString("N2"), fQgh.ToString("N2"), fQgh1.ToString("N2"), fG.ToString("N2"),
                        GetLoadCasePPlus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2"),
                        GetLoadCasePMinus(_arrLoadCaseAAngle[i], LoadCase.CaseA).ToString("N2")
                        ));
                }

                return objExternalPressureLoadCaseA;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// To Get Page4 External Pressure On Dome Roofs, arch Roofs. (Figure 27.4-8)
        /// </summary>
        /// <returns></returns>
        private List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields> Fig27_4_2_FlexibleG_Page4_ExternalPressureLoadCaseB()
        {
            try
			{
                // Same layout as load case A, but over _arrLoadCaseBAngle, which adds 25 degrees
                // between 20 and 30 for 20 rows.
                List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseB = new List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields>();
                float fLoadCaseQ = GetLoadCaseQ();
                float fG = GetG();

                float fQgh = GetQiqhPlus();
                float fQgh1 = GetQiqhMinus();

                // Every angle in this array falls inside one of GetLoadCaseBCp's ranges; an angle
                // outside them would give Cp 0.
                for (int i = 0; i < _arrLoadCaseBAngle.Length; i++)
                {
                    objExternalPressureLoadCaseB.Add(new Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields(
                        _arrLoadCaseBAngle[i].ToString(), GetLoadCaseBCp(_arrLoadCaseBAngle[i]).ToString("N2"),
                        WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        fLoadCaseQ.ToString("N2"), fQgh.ToString("N2"), fQgh1.ToString("N2"), fG.ToString("N2"),                        
                        GetLoadCasePPlus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2"),
                        GetLoadCasePMinus(_arrLoadCaseBAngle[i], LoadCase.CaseB).ToString("N2")
                        ));
                }

                return objExternalPressureLoadCaseB;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion ======================  Fig27_4_2_FlexibleG_Page4  ======================  

        #region ======================  Fig27_4_2_FlexibleG_Page5  ======================   

        /// <summary>
        /// Page5_GetWallPressureCoefficient(Cp) (Figure 27.4 - 8)
        /// </summary>
        /// <returns></returns>
        private List<Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields> GetFig27_4_2_FlexibleG_Page5_WallPressureCoefficient()
        {
            try
            {
                // Three fixed rows: windward with Cp 0.8 against qz for all L/B, leeward with the
                // actual L/B and its Cp against qh, and side walls with Cp -0.7 against qh.
                List<Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient = new List<Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields>();
               
                objWallPressureCoefficient.Add(new Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields("Windward", "All Values", WindwardCp.ToString("N1"), "qz"));
                // Leeward Cp is passed with plain ToString, so it prints with default float
                // formatting rather than the two decimals used for L/B.
                objWallPressureCoefficient.Add(new Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields("Leeward", LeewardLb.ToString("N2"), GetLeewardCp().ToString(), "qh"));
                objWallPressureCoefficient.Add(new Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields("Side walls", "All Values", SideWallsCp.ToString("N1"), "qh"));

                return objWallPressureCoefficient;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Get Page5 External Pressure On Vertical Walls. (Figure 27.4-1)
        /// </summary>
        /// <returns></returns>
        private List<Fig27_4_2_FlexibleG_Page5_WallPressure_Fields> GetFig27_4_2_FlexibleG_Page5_WallPressure()
        {
            try
            {
                // Two rows, leeward and side wall; both use qh as the external velocity pressure,
                // and only Cp changes between them.
                List<Fig27_4_2_FlexibleG_Page5_WallPressure_Fields> objWallPressure = new List<Fig27_4_2_FlexibleG_Page5_WallPressure_Fields>();

                float fQgh = GetQiqhPlus();
                float fQgh1 = GetQiqhMinus();
                float fG  = GetG();

                // Columns: row name, qh, qi plus, qi minus, G, Cp, GCpi plus and minus, then net
                // pressures from GetPPlus and GetPMinus, which rebuild G, qi and GCpi themselves
                // from the same sources.
                objWallPressure.Add(new Fig27_4_2_FlexibleG_Page5_WallPressure_Fields("Leeward wall", qh.ToString("N2"),
                    fQgh.ToString("N2"),fQgh1.ToString("N2"), fG.ToString("N2"),
                    (GetLeewardCp()).ToString("N2"), 
                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetPPlus(RowHeader.Leeward_wall).ToString("N2"), GetPMinus(RowHeader.Leeward_wall).ToString("N2")));

                objWallPressure.Add(new Fig27_4_2_FlexibleG_Page5_WallPressure_Fields("Side wall",  qh.ToString("N2"),
                    fQgh.ToString("N2"), fQgh1.ToString("N2"), fG.ToString("N2"),
                    SideWallsCp.ToString("N2"),
                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetPPlus(RowHeader.Side_wall).ToString("N2"), GetPMinus(RowHeader.Side_wall).ToString("N2")));

                 return objWallPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page5_GetDesignWinwardWall(Figure 27.4-1)
        /// </summary>
        /// <returns></returns>
        private List<Fig27_4_2_FlexibleG_Page5_DesignWinwardWall_Fields> GetFig27_4_2_FlexibleG_Page5_DesignWinwardWall()
        {
            try
            {
                // The interval inputs are read again rather than reused from ComputeValues; if
                // they changed in between, row i here and Z_Array[i] would describe different
                // intervals.
                float fMeanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

                int int_GetHeightSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                // Order option: 0 lists rows from the last interval row down to row 0, 1 lists
                // them from row 0 up; any other value matches no case and yields an empty list.
                int int_GetOrderSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string strIntervalHeight = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new Helper.WindCalculation();
                // A fresh WindCalculation replaces the field each time; only its
                // HeightIntervalArray result is used here.
                float[,] arrIntervalHeigt = objWindCalculation.HeightIntervalArray(fMeanRoofHeight, int_GetHeightSelection, strIntervalHeight);

                float fQgh = GetQiqhPlus();
                float fQgh1 = GetQiqhMinus();

                int int_height = 0;
                float fCurrentIntervalHeight = 0;
                List<Fig27_4_2_FlexibleG_Page5_DesignWinwardWall_Fields> objDesignWinwardWall = new List<Fig27_4_2_FlexibleG_Page5_DesignWinwardWall_Fields>();

                switch (int_GetOrderSelection)
                {
                    case 0: // Descending Order
                        {
                            int_height = arrIntervalHeigt.GetUpperBound(0);
                            for (int i = int_height; i >= 0; i--)
                            {
                                // Kz, Kzt and qz in this row are all evaluated at the upper bound,
                                // the same height Z_Array[i] holds for the pressure columns.
                                // Example: row (15, 30) shows "15.00  -  30.00" and uses z = 30.
                                fCurrentIntervalHeight = arrIntervalHeigt[i, 1]; // get upper height                                                                
                                objDesignWinwardWall.Add(new Fig27_4_2_FlexibleG_Page5_DesignWinwardWall_Fields(
                                    arrIntervalHeigt[i, 0].ToString("N2") + "  -  " + arrIntervalHeigt[i, 1].ToString("N2"),
                                    WAnalysis.GlobalData.KzatZ_Chapt27(fCurrentIntervalHeight).ToString("N2"),
                                    WAnalysis.GlobalData._GlobalReportAP.GetKzt(fCurrentIntervalHeight).ToString("N2"),
                                    WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                    WAnalysis.GlobalData.QzatZ_Chapt27(fCurrentIntervalHeight).ToString("N2"),
                                    fQgh.ToString("N2"), fQgh1.ToString("N2"), WindwardCp.ToString("N2"),
                                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                    GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));
                            } // End for loop height
                        } // End lower to Upper
                        break;

                    // Same row content as the descending case; only the loop direction differs, so
                    // choosing an order never changes a row's values.
                    case 1: // Ascending Order.
                        {
                            int_height = 0; // Set int_height to '0'.
                            for (int i = 0; i <= arrIntervalHeigt.GetUpperBound(0); i++)
                            {
                                fCurrentIntervalHeight = arrIntervalHeigt[i, 1]; // get upper height
                                objDesignWinwardWall.Add(new Fig27_4_2_FlexibleG_Page5_DesignWinwardWall_Fields(
                                    arrIntervalHeigt[i, 0].ToString("N2") + "  -  " + arrIntervalHeigt[i, 1].ToString("N2"),
                                    WAnalysis.GlobalData.KzatZ_Chapt27(fCurrentIntervalHeight).ToString("N2"),
                                    WAnalysis.GlobalData._GlobalReportAP.GetKzt(fCurrentIntervalHeight).ToString("N2"),
                                    WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                    WAnalysis.GlobalData.QzatZ_Chapt27(fCurrentIntervalHeight).ToString("N2"),
                                    fQgh.ToString("N2"), fQgh1.ToString("N2"), WindwardCp.ToString("N2"),
                                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                    GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));
                            } // End for loop height
                        } // End Upper to Lower.                        
                        break;
                } // End switch case

                return objDesignWinwardWall;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion ======================  Fig27_4_2_FlexibleG_Page5  ======================  

        #region ======================  Fig27_4_2_FlexibleG_Page6  ======================  

        /// <summary>
        /// Page 6 covers the positive internal pressure case: per-interval force from
        /// GetDesignWinwardPPlus times area, then cumulative shear and moment running from the last
        /// row down.
        /// </summary>
        private List<Fig27_4_2_FlexibleG_DesignWindForces_Fields> GetFig27_4_2_FlexibleG_Page6_DesignWindForces()
        {
            try
            {
                float fMeanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

                int int_GetHeightSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int int_GetOrderSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string strIntervalHeight = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                // Get the Height Array.
                objWindCalculation = new Helper.WindCalculation();
                float[,] arrIntervalHeigt = objWindCalculation.HeightIntervalArray(fMeanRoofHeight, int_GetHeightSelection, strIntervalHeight);

                // Order is required: Page6_GetMoment reads Page6_FYbarArray and Page6_ShearArray,
                // so both must be filled first.
                this.Page6_ShearArray = this.Page6_GetDesignWindForcesShear(arrIntervalHeigt); // Calculate Shear
                this.Page6_FYbarArray = this.Page6_GetFYbar(arrIntervalHeigt);
                this.Page6_MomentArray = this.Page6_GetMoment(arrIntervalHeigt); // Calculate Moment

                int int_height = 0;
                List<Fig27_4_2_FlexibleG_DesignWindForces_Fields> objPage6_DesignWindForces = new List<Fig27_4_2_FlexibleG_DesignWindForces_Fields>();
                // Same order switch as page 5; index i is the interval row in every column, so
                // areas, forces, shears and moments stay aligned whichever direction is chosen.
                switch (int_GetOrderSelection)
                {
                    case 0: // Descending Order
                        {
                            int_height = arrIntervalHeigt.GetUpperBound(0);
                          
                            for (int i = int_height; i >= 0; i--)
                            {                               
                                // The pressure column shows GetDesignWinwardPPlus(i), and the
                                // force column recomputes the same pressure times Area[i].
                                objPage6_DesignWindForces.Add(new Fig27_4_2_FlexibleG_DesignWindForces_Fields(
                                    arrIntervalHeigt[i, 0].ToString("N2") + "  -  " + arrIntervalHeigt[i, 1].ToString("N2"),
                                    Area[i].ToString("N0"),GetDesignWinwardPPlus(i).ToString("N2"),
                                    GetDesignWindForcesForce(i).ToString("N0"),this.Page6_ShearArray[i].ToString("N0"),
                                    this.Page6_MomentArray[i].ToString("N0")));
                             } // End for loop height
                        } // End Lower to Upper
                        break;


                    case 1: // Ascending Order.
                        {
                            int_height = 0;                            
                            for (int i = 0; i <= arrIntervalHeigt.GetUpperBound(0); i++)
                            {
                                objPage6_DesignWindForces.Add(new Fig27_4_2_FlexibleG_DesignWindForces_Fields(
                                     arrIntervalHeigt[i, 0].ToString("N2") + "  -  " + arrIntervalHeigt[i, 1].ToString("N2"),
                                    Area[i].ToString("N0"), GetDesignWinwardPPlus(i).ToString("N2"),
                                    GetDesignWindForcesForce(i).ToString("N0"), this.Page6_ShearArray[i].ToString("N0"),
                                    this.Page6_MomentArray[i].ToString("N0")));
                            } // End for loop height
                        } // End: Upper to Lower.
                        break;
                }

                return objPage6_DesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
        #endregion ======================  Fig27_4_2_FlexibleG_Page6  ======================  





        #region ======================  Fig27_4_2_FlexibleG_Page7  ======================  

        /// <summary>
        /// Mirror of page 6 for the negative internal pressure case: every force, shear and moment
        /// on this page comes from GetDesignWinwardPMinus.
        /// </summary>
        private List<Fig27_4_2_FlexibleG_DesignWindForces_Fields> GetFig27_4_2_FlexibleG_Page7_DesignWindForces()
        {
            try
            {
                float fMeanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

                int int_GetHeightSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int int_GetOrderSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string strIntervalHeight = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                // Get the Height Array.
                objWindCalculation = new Helper.WindCalculation();
                float[,] arrIntervalHeigt = objWindCalculation.HeightIntervalArray(fMeanRoofHeight, int_GetHeightSelection, strIntervalHeight);

                // Same required order as page 6; Page7_GetMoment reads the FYbar and shear arrays
                // filled just before it.
                this.Page7_ShearArray = this.Page7_GetDesignWindForcesShear(arrIntervalHeigt); // Calculate Shear
                this.Page7_FYbarArray = this.Page7_GetFYbar(arrIntervalHeigt);
                this.Page7_MomentArray = this.Page7_GetMoment(arrIntervalHeigt); // Calculate Moment

                int int_height = 0;
                List<Fig27_4_2_FlexibleG_DesignWindForces_Fields> objPage7_DesignWindForces = new List<Fig27_4_2_FlexibleG_DesignWindForces_Fields>();
                switch (int_GetOrderSelection)
                {
                    case 0: // Descending Order
                        {
                            int_height = arrIntervalHeigt.GetUpperBound(0);

                            for (int i = int_height; i >= 0; i--)
                            {
                                // The pressure column shows GetDesignWinwardPMinus(i), the same
                                // pressure behind Page7_GetDesignWindForcesForce(i).
                                objPage7_DesignWindForces.Add(new Fig27_4_2_FlexibleG_DesignWindForces_Fields(
                                    arrIntervalHeigt[i, 0].ToString("N2") + "  -  " + arrIntervalHeigt[i, 1].ToString("N2"),
                                    Area[i].ToString("N0"), GetDesignWinwardPMinus(i).ToString("N2"),
                                    this.Page7_GetDesignWindForcesForce(i).ToString("N0"), this.Page7_ShearArray[i].ToString("N0"),
                                    this.Page7_MomentArray[i].ToString("N0")));
                            } // End for loop height
                        } // End lower to Upper
                        break;


                    case 1: // Ascending Order.
                        {
                            int_height = 0;
                            for (int i = 0; i <= arrIntervalHeigt.GetUpperBound(0); i++)
                            {
                                objPage7_DesignWindForces.Add(new Fig27_4_2_FlexibleG_DesignWindForces_Fields(
                                     arrIntervalHeigt[i, 0].ToString("N2") + "  -  " + arrIntervalHeigt[i, 1].ToString("N2"),
                                    Area[i].ToString("N0"), GetDesignWinwardPMinus(i).ToString("N2"),
                                    this.Page7_GetDesignWindForcesForce(i).ToString("N0"), this.Page7_ShearArray[i].ToString("N0"),
                                    this.Page7_MomentArray[i].ToString("N0")));
                            } // End for loop height
                        } // End: Upper to Lower.
                        break;
                }

                return objPage7_DesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion ======================  Fig27_4_2_FlexibleG_Page7  ======================  


        /// <summary>
        /// Ratio f/D from the current text-box values, printed on the dome page; the zone methods
        /// clamp this ratio on their own.
        /// </summary>
        private float GetDomeFD()
        {
            try
            {                
                // Float division: a D of 0 gives infinity or NaN instead of an exception, so the
                // catch block never sees that case.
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
        /// Interpolates the zone A coefficient from _arrDomedRoofsZoneA in two steps. First, for
        /// each of the two table rows bracketing hD/D, a straight line through the two columns
        /// bracketing f/D gives that row's value at f/D. Second, a line through those two row
        /// values, keyed by the rows' hD/D entries, gives the value at hD/D.
        /// </summary>
        private float GetDomedRoofsZoneA()
        {
            try
            {                
                // hD/D is clamped to [0, 1] and f/D to [0.05, 0.5], the ranges spanned by the
                // table keys. Example: hD 30, f 60 and D 100 give fHdd1 0.3 and fHdd2 0.5.
                float fHdd1 = (DomehD / DomeD) <= 0 ? 0 : (DomehD / DomeD) >= 1 ? 1 : (DomehD / DomeD);
                float fHdd2 = (DomeF / DomeD) <= 0.05f ? 0.05f : (DomeF / DomeD) >= 0.5f ? 0.5f : (DomeF / DomeD);

                // GetMatchIndex finds the row for fHdd1 and GetMatchIndexForRow the column for
                // fHdd2; the second row and column used are the ones after these matches.
                int int_HdRow = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(fHdd1, _arrDomedRoofsZoneA, 1, 2);
                // Held at 3 when the match is already 3, so the second row index never exceeds 3.
                int int_HdRowplusOne = int_HdRow == 3 ? 3 : int_HdRow + 1;
                
                int int_HdColumn = WAnalysis.GlobalData._GlobalReport.GetMatchIndexForRow(fHdd2, _arrDomedRoofsZoneA, 1, 2);
                // At f/D 0.5 the second column is fixed at 7 rather than one past the match.
                int int_HdColumnplusOne = fHdd2 >= 0.5 ? 7 : int_HdColumn + 1;

                // Table values at the matched row for the two bracketing columns; the trailing 2,
                // 2 arguments are used for every data cell read in this method.
                float fHdRowHd1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, int_HdRow, int_HdColumn, 2, 2);
                float fHdRowHd2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, int_HdRow, int_HdColumnplusOne, 2, 2);

                // Read with row argument 1, these act as the x positions of the two bracketing
                // columns: the lines below pass through them and are evaluated at fHdd2.
                float fHdRowHd1_Extreme = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, int_HdColumn, 1, 2);
                float fHdRowHd2_Extreme = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, 1, int_HdColumnplusOne, 1, 2);

                float fHdPlusOneRowHd1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, int_HdRowplusOne, int_HdColumn, 2, 2);
                float fHdPlusOneRowHd2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, int_HdRowplusOne, int_HdColumnplusOne, 2, 2);

                // Read from column 1 of the two bracketing rows, these are the keys between which
                // fHdd1 is interpolated in the second step.
                float fHdRowHd1_Index = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, int_HdRow, 1, 2, 1);
                float fHdRowHdPlusOne_Index = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneA, int_HdRowplusOne, 1, 2, 1);                

                // Equation 1, of hd1
                float fEqt_1_M_Part1 = fHdd2 >= 0.5 ? 0 : ((fHdPlusOneRowHd1_Value - fHdPlusOneRowHd2_Value) / (fHdRowHd1_Extreme - fHdRowHd2_Extreme));
                // Each line is value = m * x + k, with k the value at the first column minus m
                // times its x. At f/D 0.5 m is 0 and k is the first column's value, so no division
                // over a zero-width column pair happens.
                float fEqt_1_K_Part1 = fHdPlusOneRowHd1_Value - fEqt_1_M_Part1 * fHdRowHd1_Extreme;

                // Equation 2, of hd1
                float fEqt_2_M_Part1 = fHdd2 >= 0.5 ? 0 : ((fHdRowHd1_Value - fHdRowHd2_Value) / (fHdRowHd1_Extreme - fHdRowHd2_Extreme));
                float fEqt_2_K_Part1 = fHdRowHd1_Value - fEqt_2_M_Part1 * fHdRowHd1_Extreme;

                // Equation 3, of Part 2
                float fEqt_3_M_Part2 = (fEqt_2_M_Part1 * fHdd2 + fEqt_2_K_Part1);
                // Despite the M and K in their names, fEqt_3_M_Part2 is the matched row's value at
                // fHdd2 and fEqt_4_K_Part2 the next row's value; together they are the two points
                // of the second step.
                float fEqt_4_K_Part2 = (fEqt_1_M_Part1 * fHdd2 + fEqt_1_K_Part1);

                // Slope across the two rows; at hD/D 1 it is 0, so the result is the matched row's
                // value at f/D.
                float fEqt_M_Part2 = fHdd1 >= 1 ? 0 : ((fEqt_3_M_Part2 - fEqt_4_K_Part2) / (fHdRowHd1_Index - fHdRowHdPlusOne_Index));
                float fEqt_K_Part2 = fEqt_3_M_Part2 - fEqt_M_Part2 * fHdRowHd1_Index;

                // Worked case: row values -1.0 at key 0.25 and -1.4 at key 1 give m = 0.4 / -0.75
                // = -0.533 and k = -1.0 + 0.533 * 0.25 = -0.867, so hD/D 0.5 yields -1.133.
                float fResult = fEqt_M_Part2 * fHdd1 + fEqt_K_Part2;

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same two-step interpolation as zone A over _arrDomedRoofsZoneB, which has two hD/D rows
        /// and four f/D keys.
        /// </summary>
        private float GetDomedRoofsZoneB()
        {
            try
            {              
                // hD/D is clamped to [0, 0.5], the range of the zone B row keys, and f/D to [0.05,
                // 0.5]. Example: hD/D 0.8 becomes 0.5.
                float fHdd1 = (DomehD / DomeD) <= 0 ? 0 : (DomehD / DomeD) >= 0.5 ? 0.5f : (DomehD / DomeD);
                float fHdd2 = (DomeF / DomeD) <= 0.05 ? 0.05f : (DomeF / DomeD) >= 0.5 ? 0.5f : (DomeF / DomeD);

                int int_HdRow = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(fHdd1, _arrDomedRoofsZoneB, 1, 2);
                // Capped at 2 rather than 3 because this table has one fewer data row than zone A.
                int int_HdRowplusOne = int_HdRow == 2 ? 2 : int_HdRow + 1;

                int int_HdColumn = WAnalysis.GlobalData._GlobalReport.GetMatchIndexForRow(fHdd2, _arrDomedRoofsZoneB, 1, 2);
                // At f/D 0.5 the second column is fixed at 4 instead of one past the match.
                int int_HdColumnplusOne = fHdd2 >= 0.5 ? 4 : int_HdColumn + 1;

                float fHdRowHd1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, int_HdRow, int_HdColumn, 2, 2);
                float fHdRowHd2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, int_HdRow, int_HdColumnplusOne, 2, 2);
                
                // Read at int_HdRow despite PlusOne in its name, so it is the matched row's hD/D
                // key; fHdPlusOneRowHd1_Index below is the next row's key, and the two bound the
                // second step.
                float fHdRowHdPlusOne_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, int_HdRow, 1, 2, 1);

                float fHdPlusOneRowHd1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, int_HdRowplusOne, int_HdColumn, 2, 2);
                float fHdPlusOneRowHd2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, int_HdRowplusOne, int_HdColumnplusOne, 2, 2);
                
                float fHdPlusOneRowHd1_Index = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, int_HdRowplusOne, 1, 2, 1);


                float fHdRowHd1_Extreme = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, int_HdColumn, 1, 2);
                float fHdRowHd2_Extreme = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneB, 1, int_HdColumnplusOne, 1, 2);

                
                // Equation 1 of hd1.
                float fEqt_1_M_Part1 = fHdd2 >= 0.5 ? 0 : ((fHdRowHd1_Value - fHdRowHd2_Value) / (fHdRowHd1_Extreme - fHdRowHd2_Extreme));
                // Here Equation 1 belongs to the matched row and Equation 2 to the next row, the
                // reverse of zone A's pairing; the second step below keeps them in this order.
                float fEqt_1_K_Part1 = fHdRowHd1_Value - fEqt_1_M_Part1 * fHdRowHd1_Extreme;

                // Equation 2 of hd1
                float fEqt_2_M_Part1 = fHdd2 >= 0.5 ? 0 : ((fHdPlusOneRowHd1_Value - fHdPlusOneRowHd2_Value) / (fHdRowHd1_Extreme - fHdRowHd2_Extreme));
                float fEqt_2_K_Part1 = fHdPlusOneRowHd1_Value - fEqt_2_M_Part1 * fHdRowHd1_Extreme;


                // Equation 1 of extreme.
                float fEqt_1_M_Part2 = (fEqt_1_M_Part1 * fHdd2 + fEqt_1_K_Part1);
                float fEqt_2_K_Part2 = (fEqt_2_M_Part1 * fHdd2 + fEqt_2_K_Part1);

                // Slope across the two rows; at hD/D 0.5 it is set to 0, so the result equals the
                // matched row's value at f/D.
                float fEqt_M_Part2 = fHdd1 >= 0.5f ? 0 : (fEqt_1_M_Part2 - fEqt_2_K_Part2) / (fHdRowHdPlusOne_Value - fHdPlusOneRowHd1_Index);
                float fEqt_K_Part2 = fEqt_1_M_Part2 - fEqt_M_Part2 * fHdRowHdPlusOne_Value;

                float fResult = fEqt_M_Part2 * fHdd1 + fEqt_K_Part2;

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same two-step interpolation over _arrDomedRoofsZoneC, whose header holds only two f/D
        /// keys, 0.05 and 0.5.
        /// </summary>
        private float GetDomedRoofsZoneC()
        {
            try
            {                
                // Same clamps as zone B: hD/D to [0, 0.5] and f/D to [0.05, 0.5].
                float fHdd1 = (DomehD / DomeD) <= 0 ? 0 : (DomehD / DomeD) >= 0.5 ? 0.5f : (DomehD / DomeD);
                float fHdd2 = (DomeF / DomeD) <= 0.05 ? 0.05f : (DomeF / DomeD) >= 0.5 ? 0.5f : (DomeF / DomeD);

                int int_HdRow = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(fHdd1, _arrDomedRoofsZoneC, 1, 2);
                int int_HdRowplusOne = int_HdRow == 2 ? 2 : int_HdRow + 1;

                int int_HdColumn = WAnalysis.GlobalData._GlobalReport.GetMatchIndexForRow(fHdd2, _arrDomedRoofsZoneC, 1, 2);
                // Column 2, the last zone C column, is used at f/D = 0.5.
                int int_HdColumnplusOne = fHdd2 >= 0.5 ? 2 : int_HdColumn + 1;

                // Each data row of _arrDomedRoofsZoneC repeats one value across both f/D keys, so
                // the first step returns that value whatever f/D is and the result varies with
                // hD/D alone.
                float fHdRowHd1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, int_HdRow, int_HdColumn, 2, 2);
                float fHdRowHd2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, int_HdRow, int_HdColumnplusOne, 2, 2);


                // Same role as the Extreme values in zones A and B: the x positions of the two
                // columns for the first step.
                float fHdRowExt1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, int_HdColumn, 1, 2);
                float fHdRowExt2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, 1, int_HdColumnplusOne, 1, 2);


                float fHdPlusOneRowHd1_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, int_HdRowplusOne, int_HdColumn, 2, 2);
                float fHdPlusOneRowHd2_Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, int_HdRowplusOne, int_HdColumnplusOne, 2, 2);
 
                
                float fHdRowHd1_Index = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, int_HdRow, 1, 2, 1);
                float fHdPlusOneRowHd1_Index = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrDomedRoofsZoneC, int_HdRowplusOne, 1, 2, 1);



                // Equation 1 of Part1
                float fEqt_1_M_Part1 = fHdd2 >= 0.5 ? 0 : ((fHdRowHd1_Value - fHdRowHd2_Value) / (fHdRowExt1_Value - fHdRowExt2_Value));
                // k is the matched row's value at the first column minus slope times that column's
                // x; with m 0 at f/D 0.5 it is just that value.
                float fEqt_1_K_Part1 = fHdRowHd1_Value - fEqt_1_M_Part1 * fHdRowExt1_Value;


                // Equation 2 of Part1.
                float fEqt_2_M_Part1 = fHdd2 >= 0.5 ? 0 : ((fHdPlusOneRowHd1_Value - fHdPlusOneRowHd2_Value) / (fHdRowExt1_Value - fHdRowExt2_Value));
                float fEqt_2_K_Part1 = fHdPlusOneRowHd1_Value - fEqt_2_M_Part1 * fHdRowExt1_Value;


                // Equation 1 of Part2
                float fEqt_1_M_Part2 = fEqt_1_M_Part1 * fHdd2 + fEqt_1_K_Part1;
                float fEqt_1_K_Part2 = fEqt_2_M_Part1 * fHdd2 + fEqt_2_K_Part1;

                // When the two rows are the table's hD/D 0 and 0.5 rows holding 0 and -0.5, the
                // slope is (0 - -0.5) / (0 - 0.5) = -1 and k = 0, so hD/D 0.2 gives -0.2.
                float fEqt_M_Part3 = fHdd1 >= 0.5 ? 0 : (fEqt_1_M_Part2 - fEqt_1_K_Part2) / (fHdRowHd1_Index - fHdPlusOneRowHd1_Index);
                float fEqt_K_Part3 = fEqt_1_M_Part2 - fEqt_M_Part3 * fHdRowHd1_Index;

                float fResult = fEqt_M_Part3 * fHdd1 + fEqt_K_Part3;

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }         
        }

        /// <summary>
        /// Cp across the dome for load case A: zone A at 0 degrees, zone B at 90, zone C at 180,
        /// with straight-line interpolation in between. Angles outside the listed sets, such as 5
        /// or 85, fall through and return 0.
        /// </summary>
        private float GetLoadCaseACp(int angle)
        {
            try
            {
                float fResultCp = 0f;

                if (angle == 0)
                {
                    fResultCp = domeZoneA;
                    return fResultCp;
                }
                else if (angle >= 10 && angle <= 80)
                {                    
                    // Example: zone A 0.5 and zone B -1.0 at 30 degrees give (-1.5 / 90 * 30) +
                    // 0.5 = 0.0.
                    fResultCp = ((domeZoneB - domeZoneA) / 90 * angle) + domeZoneA;
                    return fResultCp;
                }
                else if (angle == 90)
                {
                    fResultCp = domeZoneB;
                    return fResultCp;
                }
                else if (angle >= 100 && angle <= 170)
                {
                    // Angles past 90 are measured from 90, so 135 uses 45 and lands halfway
                    // between zone B and zone C.
                    int int_value = angle - 90;
                    fResultCp = ((domeZoneC - domeZoneB) / 90 * int_value) + domeZoneB;
                    return fResultCp;
                }

                else if (angle == 180)
                {
                    fResultCp = domeZoneC;
                    return fResultCp;
                }

                // Reached only for angles outside every branch, returning the initial 0.
                return fResultCp;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Cp for load case B; same shape as case A from 25 degrees upward, but every angle from 0
        /// to 20 takes the value at 25 degrees.
        /// </summary>
        private float GetLoadCaseBCp(int angle)
        {
            try
            {
                float fResultCp = 0f;

                if (angle >= 0 && angle <= 20)
                {
                    // Uses the constant 25, not the angle, so 0, 10 and 20 all print one value.
                    // Example: zone A 0.5 and zone B -1.0 give (-1.5 / 90 * 25) + 0.5 = 0.083.
                    fResultCp = ((domeZoneB - domeZoneA) / 90 * 25) + domeZoneA;
                    return fResultCp;
                }
                else if (angle >= 25 && angle <= 80)
                {
                    // From 25 to 80 degrees the interpolation follows the angle itself, joining
                    // the constant part at 25 without a step.
                    fResultCp = ((domeZoneB - domeZoneA) / 90 * angle) + domeZoneA;
                    return fResultCp;
                }
                else if (angle == 90)
                {
                    fResultCp = domeZoneB;
                    return fResultCp;
                }
                else if (angle >= 100 && angle <= 170)
                {
                    int int_value = angle - 90;
                    fResultCp = ((domeZoneC - domeZoneB) / 90 * int_value) + domeZoneB;
                    return fResultCp;
                }

                else if (angle == 180)
                {
                    fResultCp = domeZoneC;
                    return fResultCp;
                }

                return fResultCp;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Selects which Cp method GetLoadCasePPlus and GetLoadCasePMinus call; any other value
        /// leaves Cp 0.
        /// </summary>
        private enum LoadCase : int
        {
            CaseA, CaseB
        }

        /// <summary>
        /// Velocity pressure for the dome rows, taken at the height DomehD + DomeF read from the
        /// text boxes at call time. Example: hD 30 and f 12 evaluate qz at 42.
        /// </summary>
        private float GetLoadCaseQ()
        {
            try
            {
                float fQ = WAnalysis.GlobalData.QzatZ_Chapt27(DomehD + DomeF);
                return fQ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Net dome pressure for the positive internal case: p = q G Cp - qi+ GCpi+, with q from
        /// GetLoadCaseQ and qi+ from GetQiqhPlus.
        /// </summary>
        private float GetLoadCasePPlus(int angle, LoadCase loadCase)
        {
            try
            {
                float fQ = GetLoadCaseQ();
                float fG = GetG();
                float fCp = 0f;

                float fQgh = GetQiqhPlus();
                float fGCpi = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;

                // Magnitudes below this minimum are pushed out to it with the original sign.
                // Example: minimum 16 turns -10 into -16 and leaves 20 as 20; exactly 0 stays 0
                // since Math.Sign(0) is 0. A minimum of 0 or less never changes the value.
                float fMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (loadCase)
                {
                    case LoadCase.CaseA:
                        fCp = GetLoadCaseACp(angle);
                        break;

                    case LoadCase.CaseB:
                        fCp = GetLoadCaseBCp(angle);
                        break;
                }

                float fResult = Convert.ToSingle( Math.Abs(fQ * fG * fCp - fQgh * fGCpi) < fMinPressure ? Math.Sign(fQ * fG * fCp - fQgh * fGCpi) * fMinPressure : fQ * fG * fCp - fQgh * fGCpi);

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetLoadCasePPlus but with qi from GetQiqhMinus and GcpiMinus1, giving the
        /// negative internal pressure case.
        /// </summary>
        private float GetLoadCasePMinus(int angle, LoadCase loadCase)
        {
            try
            {                
                float fQ = GetLoadCaseQ();
                float fG = GetG();
                float fCp = 0f;

                float fQgh = GetQiqhMinus();
                float fGCpi = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;

                float fMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (loadCase)
                {
                    case LoadCase.CaseA:
                        fCp = GetLoadCaseACp(angle);
                        break;

                    case LoadCase.CaseB:
                        fCp = GetLoadCaseBCp(angle);
                        break;
                }

                // Same minimum-magnitude rule as the plus case.
                float fResult = Convert.ToSingle(Math.Abs(fQ * fG * fCp - fQgh * fGCpi) < fMinPressure ? Math.Sign(fQ * fG * fCp - fQgh * fGCpi) * fMinPressure : fQ * fG * fCp - fQgh * fGCpi) ;

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region  ======================  Page5  ======================  

        /// <summary>
        /// Leeward wall Cp from L/B (LeewardLb): -0.5 up to 1, then two straight pieces meeting at
        /// -0.3 for L/B 2, reaching -0.2 at 4 and held at -0.2 beyond.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float fLeerwardLb = this.LeewardLb;
                // Pieces join without jumps: at L/B 1 the second piece gives 0.2 - 0.7 = -0.5, at
                // 2 both give -0.3, at 4 the third gives -0.2. Example: L/B 3 gives 0.15 - 0.4 =
                // -0.25. An infinite or NaN L/B fails every test and yields -0.2.
                return fLeerwardLb <= 1 ? -0.5f : fLeerwardLb <= 2 ? fLeerwardLb * 0.2f - 0.7f : fLeerwardLb <= 4 ? fLeerwardLb * 0.05f - 0.4f : -0.2f;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qi for the positive internal case, chosen by the velocity-pressure option: 1 takes qh
        /// from ComputeValues, 2 takes qz at the height typed in F27_4_2_txtQiqz, and any other
        /// selection returns 0.
        /// </summary>
        private float GetQiqhPlus()
        {
            try
            {                
                float fResult = 0;


                switch (WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F27_4_2_optVelocityPressure))
                {
                    // Per Section 27.3.2
                    case 1:
                        fResult = this.qh;
                        break;

                    // Per Section 27.3.2
                    case 2:
                        // The text box is parsed on every call; text that is not a number makes
                        // Convert.ToSingle throw, and the catch block rethrows it.
                        fResult = WAnalysis.GlobalData.QzatZ_Chapt27(Convert.ToSingle(WAnalysis.GlobalData.F27_4_2_txtQiqz.Text)); // This is depended on z.
                        break;
                       
                    // With no option matched, qi+ is 0 and the internal term drops out of every
                    // plus pressure.
                    default:
                        break;
                }

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qi for the negative internal case is always qh, whatever the velocity-pressure option.
        /// </summary>
        private float GetQiqhMinus()
        {
            try
            {                
                return this.qh;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Row selector for GetPPlus and GetPMinus; each value maps to the Cp of that wall.
        /// </summary>
        private enum RowHeader : int
        {
            Leeward_wall, Side_wall
        }
        /// <summary>
        /// Net wall pressure for the positive internal case: qh G Cp - qi+ GCpi+, with the same
        /// minimum-magnitude rule as the dome pressures.
        /// </summary>
        private float GetPPlus(RowHeader rowHeader)
        {
            try
            {
                float fCp = 0f;

                float fG = GetG();

                float fQgh = GetQiqhPlus();
                float fGCpi = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float fMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;



                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        fCp = GetLeewardCp();
                        break;

                    case RowHeader.Side_wall:
                        fCp = SideWallsCp;
                        break;                        

                    // A RowHeader outside the two cases keeps Cp 0, leaving only the internal
                    // pressure term.
                    default:
                        break;
                }


                // Example: qh 30, G 0.9, Cp -0.7, qi+ 30 and GCpi+ 0.18 give -18.9 - 5.4 = -24.3,
                // larger in magnitude than a minimum of 16, so it is returned as is.
                float fResult = Math.Abs(qh * fCp * fG - fQgh * fGCpi) < fMinPressure ? Math.Sign(qh * fCp * fG - fQgh * fGCpi) * fMinPressure : qh * fCp * fG - fQgh * fGCpi;

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Negative internal case for the walls: same formula with GetQiqhMinus and GcpiMinus1.
        /// Example: GcpiMinus1 -0.18 with qh 30 turns the internal term into +5.4.
        /// </summary>
        private float GetPMinus(RowHeader rowHeader)
        {
            try
            {
                float fCp = 0f;

                float fG = GetG();

                float fQgh = GetQiqhMinus();
                float fGCpi = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float fMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        fCp = GetLeewardCp();
                        break;

                    case RowHeader.Side_wall:
                        fCp = SideWallsCp;
                        break;

                    default:
                        break;
                }

                float fResult = Math.Abs(qh * fG * fCp - fQgh * fGCpi) < fMinPressure ? Math.Sign(qh * fG * fCp - fQgh * fGCpi) * fMinPressure : qh * fG * fCp - fQgh * fGCpi;

                return fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
      

        /// <summary>
        /// Windward pressure for interval row index at height Z_Array[index]: qz G 0.8 - qi+ GCpi+,
        /// with the minimum-magnitude rule. Z_Array must already be filled by ComputeValues and
        /// have a slot for index.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                // Z_Array holds each interval's upper bound, so qz here is the velocity pressure
                // at the top of the interval.
                float fZ = Z_Array[index];
                float fQz = WAnalysis.GlobalData.QzatZ_Chapt27(fZ);
                float fCp = WindwardCp;

                float fQgh = this.GetQiqhPlus();
                float fGCpi = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;                
                float fG = Convert.ToSingle(this.GetG());
                float fMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(Math.Abs(fQz * fG * fCp - fQgh * fGCpi) < fMinPressure ? Math.Sign(fQz * fG * fCp - fQgh * fGCpi) * fMinPressure : fQz * fG * fCp - fQgh * fGCpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetDesignWinwardPPlus with qi from GetQiqhMinus and GcpiMinus1; page 7 forces
        /// come from this value.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float fZ = Z_Array[index];
                float fQz = WAnalysis.GlobalData.QzatZ_Chapt27(fZ);
                float fCp = WindwardCp;

                float fQgh = this.GetQiqhMinus();
                float fGCpi = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float fG = Convert.ToSingle(this.GetG());
                float fMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(Math.Abs(fQz * fG * fCp - fQgh * fGCpi) < fMinPressure ? Math.Sign(fQz * fG * fCp - fQgh * fGCpi) * fMinPressure : fQz * fG * fCp - fQgh * fGCpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        #endregion  ======================  Page5  ======================  

        #region  ======================  Page6  ======================  
        /// <summary>
        /// To Get Page6 Design Wind Forces->Shear
        /// </summary>
        /// <param name="HeightArray"></param>
        /// <returns></returns>
        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] arrResult;

                // The highest row index; the loop starts there so each entry adds its own force to
                // the running total of all rows with a higher index.
                int int_ColumnsCount = HeightArray.GetUpperBound(0);
                arrResult = new float[int_ColumnsCount + 1];

                for (int i = int_ColumnsCount; i >= 0; i--)
                {
                    if (i == int_ColumnsCount)
                    {
                        // The shared field shearValue carries the running sum between iterations;
                        // the last row starts the sum with its own force.
                        shearValue = arrResult[i] = GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        // Example: forces 30, 20 and 10 on rows 2, 1 and 0 give shear 30, 50 and
                        // 60, so row 0 holds the total of all forces.
                        shearValue = arrResult[i] = GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                // Reset so the next cumulative pass, such as the page 7 one that uses the same
                // field, starts from 0; the first iteration of each pass also overwrites it.
                shearValue = 0f;

                return arrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Running sum, from the last row down, of each interval's force times its midheight (lower
        /// plus upper over 2); Page6_GetMoment turns this into moments.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] arrResult;

                int colCount = HeightArray.GetUpperBound(0);

                arrResult = new float[colCount + 1];

                for (int i = colCount; i >= 0; i--)
                {
                    if (i == colCount)
                    {
                        // Example: force 50 on interval (10, 20) contributes 50 * 15 = 750.
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / (2.0f);
                        arrResult[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / (2.0f) + fYbar;
                        arrResult[i] = fYbar;
                    }
                }
                // Same reset role as for shearValue; fYbar is shared with the page 7 pass.
                fYbar = 0f;

                return arrResult;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Moment about the lower bound of each row: FYbar[i] - Shear[i] * lower[i] equals the sum,
        /// over row i and above, of each force times its midheight's distance from that bound. The
        /// result is divided by UnitForceValue and multiplied by UnitMomentValue.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int int_ColumnsCount = HeightArray.GetUpperBound(0);
                // Assigns the field directly as well as returning it;
                // GetFig27_4_2_FlexibleG_Page6_DesignWindForces then stores the same array again.
                Page6_MomentArray = new float[int_ColumnsCount + 1];

                for (int i = int_ColumnsCount; i >= 0; i--)
                {
                    // Example before unit scaling: force 100 on (0, 10) and 50 on (10, 20) give
                    // FYbar 1250 and 750 and shear 150 and 50, so row 1 is 750 - 50 * 10 = 250 and
                    // row 0 is 1250 - 150 * 0 = 1250.
                    Page6_MomentArray[i] = ((Page6_FYbarArray[i] - Page6_ShearArray[i] * HeightArray[i, 0]) / WAnalysis.GlobalData._GlobalReport.UnitForceValue) * WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Positive-case interval force: Area[index] times pressure, divided by UnitPressureValue
        /// and multiplied by UnitForceValue. Example with both unit values 1: area 200 and pressure
        /// 20 give 4000. Area must have an entry at index.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float fArea = this.Area[index];
                float fDesignWinwardPPlus = this.GetDesignWinwardPPlus(index);
                return fArea * (fDesignWinwardPPlus / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        #endregion  ======================  Page6  ======================  

        #region  ======================  Page7  ======================  

        /// <summary>
        /// Negative-case interval force, built like GetDesignWindForcesForce; the local
        /// fDesignWinwardPPlus holds the GetDesignWinwardPMinus result.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float fArea = this.Area[index];
                float fDesignWinwardPPlus = this.GetDesignWinwardPMinus(index);
                return fArea * (fDesignWinwardPPlus / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Get Page7 Design Wind Forces->Shear Minus
        /// </summary>
        /// <param name="HeightArray"></param>
        /// <returns></returns>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] arrResult;

                // Same cumulative pass as Page6_GetDesignWindForcesShear, sharing shearValue, but
                // over page 7 forces; the last row seeds the sum.
                int int_ColumnsCount = HeightArray.GetUpperBound(0);
                arrResult = new float[int_ColumnsCount + 1];

                for (int i = int_ColumnsCount; i >= 0; i--)
                {
                    if (i == int_ColumnsCount)
                    {
                        shearValue = arrResult[i] = Page7_GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = arrResult[i] = Page7_GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                // Reset to 0 so later passes that use shearValue start from zero.
                shearValue = 0f;

                return arrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] arrResult;

                int colCount = HeightArray.GetUpperBound(0);

                arrResult = new float[colCount + 1];

                for (int i = colCount; i >= 0; i--)
                {
                    if (i == colCount)
                    {
                        // Running sum of page 7 force times midheight. fYbar is not reset after
                        // this loop, but each pass starts by overwriting it at the last row, so a
                        // leftover value is never added.
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / (2.0f);
                        arrResult[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / (2.0f) + fYbar;
                        arrResult[i] = fYbar;
                    }
                }

                return arrResult;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Page 7 moments from Page7_FYbarArray and Page7_ShearArray with the same formula and unit
        /// scaling as page 6; both arrays must be filled first.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int int_ColumnsCount = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[int_ColumnsCount + 1];

                for (int i = int_ColumnsCount; i >= 0; i--)
                {
                    Page7_MomentArray[i] = ((Page7_FYbarArray[i] - Page7_ShearArray[i] * HeightArray[i, 0]) / WAnalysis.GlobalData._GlobalReport.UnitForceValue) * WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        

        #endregion

        #region  ======================  Page5  Property   ======================       
        /// <summary>
        /// Windward wall Cp, fixed at 0.8 for every L/B and used with qz at each interval height.
        /// </summary>
        private float WindwardCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// L/B read fresh on each access from _GlobalReportAP; a Depth of 0 gives infinity or NaN
        /// rather than an exception.
        /// </summary>
        private float LeewardLb
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Width / WAnalysis.GlobalData._GlobalReportAP.Depth;
            }
        }
               

        /// <summary>
        /// Side wall Cp, fixed at -0.7 and used with qh.
        /// </summary>
        private float SideWallsCp
        {
            get
            {
                return -0.7f;
            }
        }

        #endregion  ======================  Page5  Property   ======================  

        #region 'Property'

        /// <summary>
        /// Dome f parsed from its text box on every access; Convert.ToSingle follows the current
        /// culture and throws on text that is not a number, so any method reading DomeF can fail at
        /// call time. The same holds for DomehD and DomeD below.
        /// </summary>
        private float DomeF
        {
            get
            {
                return Convert.ToSingle(WAnalysis.GlobalData.F27_4_2_txtF.Text);
            }
        }

        private float DomehD
        {
            get
            {
                return Convert.ToSingle(WAnalysis.GlobalData.F27_4_2_txtHd.Text);
            }
        }

        private float DomeD
        {
            get
            {
                return Convert.ToSingle(WAnalysis.GlobalData.F27_4_2_txtD.Text);
            }
        }

        /// <summary>
        /// Unit label properties return text from the global report settings, shown next to
        /// pressures, forces and moments.
        /// </summary>
        private string GetUnitPressureLabel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        private string GetUnitForceLabel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }

        private string GetUnitMomentLabel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString();
            }
        }

        #endregion 'Page Property'

        /// <summary>
        /// Each call builds a new FlexibleGustFactor and reads G with ZValueToUse 2, so every
        /// pressure uses G from the current global inputs.
        /// </summary>
        private float GetG()
        {
            try
            {
                GustFactor.FlexibleGustFactor objFlexibleGustFactor = new GustFactor.FlexibleGustFactor();
                // Set before reading G so the value matches the G printed on the gust-factor page,
                // which GetReportData reads with the same setting.
                objFlexibleGustFactor.ZValueToUse = 2;
                return objFlexibleGustFactor.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Header text for qi+, picked by Choose from two strings using the velocity-pressure
        /// option index.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int int_Selection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F27_4_2_optVelocityPressure);
                string[] arrHeader = new string[] { "qi+ = qh", "qi+ = qz *" };
                return WAnalysis.GlobalData._GlobalReport.Choose(int_Selection, arrHeader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Label shown before the qi height, chosen by the same velocity-pressure selection index
        /// as the header; the first entry is empty.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            string[] arrLabel = new string[] { "", "* qz, where z = " };
            int int_Selection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F27_4_2_optVelocityPressure);
            return GlobalReport.Instance.Choose(int_Selection, arrLabel);
        }

        /// <summary>
        /// Value shown next to the hidden label. For selection 1 it is the raw text of
        /// F27_4_2_txtQiqz, for 2 the text parsed and printed with two decimals and " ft.", and for
        /// any other selection it stays empty. The result is then chosen from { "", strValue } by
        /// the same selection.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string strValue = string.Empty;
            int int_Selection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F27_4_2_optVelocityPressure);

            if (int_Selection == 1)
            {
                strValue = WAnalysis.GlobalData.F27_4_2_txtQiqz.Text;
            }
            else if (int_Selection == 2)
            {
                // Parsing throws on text that is not a number. Example: "42.5" prints as "42.50
                // ft.".
                float fZ = Convert.ToSingle(WAnalysis.GlobalData.F27_4_2_txtQiqz.Text);
                strValue = fZ.ToString("N2") + " ft.";
            }

            string[] arrValue = new string[] { "", strValue };
            return GlobalReport.Instance.Choose(int_Selection, arrValue);
        }


        /// <summary>
        /// Zone A table: the first row lists the f/D keys after a -1 placeholder, and each later
        /// row starts with its hD/D key (0, 0.25, 1) followed by one value per f/D key. The
        /// interpolation reads keys and values only through the GlobalReport index helpers.
        /// </summary>
        private float[,] _arrDomedRoofsZoneA = new float[,]
        {
            {-1.0f,0.05f, 0.10f,0.20f, 0.30f, 0.325f, 0.40f, 0.50f},
            {0f, 0.15f, 0.22f, 0.36f, 0.51f, 0.547f, 0.65f, 0.80f},
            {0.25f, -1.4f, -1.156f, -0.667f, -0.178f, 0.056f , 0.311f, 0.8f},
            {1f, -1.4f, -1.7f, -1.567f, -1.433f, -1.4f , -0.457f, 0.800f}

        };

        /// <summary>
        /// Zone B table: same layout with four f/D keys and hD/D rows 0 and 0.5.
        /// </summary>
        private float[,] _arrDomedRoofsZoneB = new float[,]
        {
            {-1.0f,0.05f, 0.10f, 0.25f, 0.50f},
            {0f, -0.25f, -0.356f, -0.672f, -1.200f},
            {0.50f, -0.5f, -0.800f, -1.200f, -1.500f},
        };

        /// <summary>
        /// Zone C table: two f/D keys and hD/D rows 0 and 0.5, each row repeating one value.
        /// </summary>
        private float[,] _arrDomedRoofsZoneC = new float[,]
        {
            {-1.0f,0.05f, 0.50f},
            {0f, 0f, 0f},
            {0.50f, -0.5f, -0.5f}
        };

        /// <summary>
        /// Angles for load case A rows, 0 to 180 in steps of 10; each one hits a branch of
        /// GetLoadCaseACp.
        /// </summary>
        private int[] _arrLoadCaseAAngle = new int[]{0,10,20,30,40,50,60,70,80,90,100,110,120,130,140,150,160,170,180};
        /// <summary>
        /// Load case B adds 25, the start of its angle-dependent range in GetLoadCaseBCp.
        /// </summary>
        private int[] _arrLoadCaseBAngle = new int[]{0,10,20, 25,30,40,50,60,70,80,90,100,110,120,130,140,150,160,170,180};

        #region " Variable "

        // Dome
        private float domeZoneA;
        /// <summary>
        /// Zone coefficients from GetDomedRoofsZoneA, B and C, set in GetReportData; they stay 0
        /// until then, and the Cp methods read them as stored.
        /// </summary>
        private float domeZoneB;
        private float domeZoneC;

        // Common
        private float[] Area;

        // Page6
        private float[] Page6_ShearArray;
        /// <summary>
        /// Per-row arrays for page 6, indexed by interval row; index 0 carries the totals printed
        /// as base shear and base moment.
        /// </summary>
        private float[] Page6_FYbarArray;
        private float[] Page6_MomentArray;

        // Page7
        private float[] Page7_ShearArray;
        private float[] Page7_FYbarArray;
        private float[] Page7_MomentArray;

        /// <summary>
        /// Scratch running total shared by both shear passes; its value only has meaning during a
        /// pass.
        /// </summary>
        private float shearValue;

        /// <summary>
        /// Scratch running total for the force-times-midheight passes of both pages.
        /// </summary>
        private float fYbar;

        #endregion

        #region 'Variable'

        /// <summary>
        /// Upper height of each interval row, filled by ComputeValues and read by the windward
        /// pressure methods.
        /// </summary>
        public float[] Z_Array;
        /// <summary>
        /// Velocity pressure at the mean roof height, set in ComputeValues; used by the wall
        /// pressures and as qi in GetQiqhPlus option 1 and in GetQiqhMinus.
        /// </summary>
        float qh;
        /// <summary>
        /// Set in ComputeValues; the page builders read the mean roof height from global data
        /// instead of this field.
        /// </summary>
        float MeanRoofHeight;

        // Winding Helper
        Helper.WindCalculation objWindCalculation;

        /// <summary>
        /// Page lists built in GetReportData and set to null by LocalReport_SubreportProcessing
        /// once handed to their subreport.
        /// </summary>
        private List<Fig27_4_2_FlexibleG_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;

        private List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseA;
        private List<Fig27_4_2_FlexibleG_Page4_ExternalPressureCoefficient_Fields> objExternalPressureLoadCaseB;

        private List<Fig27_4_2_FlexibleG_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        private List<Fig27_4_2_FlexibleG_Page5_WallPressure_Fields> objPage5_WallPressure;
        private List<Fig27_4_2_FlexibleG_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;

        /// <summary>
        /// Pages 6 and 7 share one row type; they differ only in which pressure drives the forces.
        /// </summary>
        private List<Fig27_4_2_FlexibleG_DesignWindForces_Fields> objPage6_DesignWindForces;
        private List<Fig27_4_2_FlexibleG_DesignWindForces_Fields> objPage7_DesignWindForces;
        

        #endregion 'Variable'
    }
}
