/*
 * Builds the Fig 66A to D wind report in a WinForms ReportViewer. GetReportData loads the embedded
 * RDLC, turns the input values into report parameters and computes each table's rows into list
 * fields. The subreport handler then gives those lists to the subreports by path. Before any Cp is
 * interpolated, AssignArrayValues rewrites area-dependent cells of two lookup tables and
 * CalculateNormalWindAngle fills four shared fields, so those calls come first. Cp values come
 * from linear interpolation in the lookup tables by hl and angle, pressures are products of
 * _GlobalReportAP values with a magnitude floor from MinPressure, and pages 6 and 7 sum
 * per-interval forces from the top interval down into shear, first-moment and moment arrays. Most
 * inputs are parsed from GlobalData text boxes with Convert.ToSingle, and most methods catch and
 * rethrow what they raise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Helper;


// Fig 66A to D As per 2002
namespace WindAnalysis.Report.Fig66A_D
{
    /// <summary>
    /// Each instance carries state across its methods. AssignArrayValues edits the lookup tables in
    /// place, and results such as the normal wind angles, Area and the page 6 and 7 arrays live in
    /// fields that later steps read. The methods give consistent output only in the order
    /// GetReportData calls them.
    /// </summary>
    public class Fig66A_D : IReport
    {
        #region USER DEFINED CLASS

        /// <summary>
        /// Replaced with a new WindCalculation wherever a height interval array is needed, so no
        /// later call depends on what it held before; each HeightIntervalArray call is given the
        /// mean roof height, height option and unit read just before it.
        /// </summary>
        WindAnalysis.Report.Helper.WindCalculation objWindCalculation;

        #endregion

        #region COMMON DATA
        /// <summary>
        /// Written only by CalculateNormalWindAngle and 0 until then. They serve as the Cp of the
        /// four PTR or NTR rows on pages 3 and 4, as the report parameters one to four, and as the
        /// cp picked by the PTR_NTR_1 to PTR_NTR_4 cases of the pressure methods.
        /// </summary>
        float normalWindAngleOne, normalWindAngleTwo, normalWindAngleThree, normalWindAngleFour;
        /// <summary>
        /// Set in GetReportData from AreaCalculation.CalculateAreas before pages 6 and 7 are built.
        /// The force methods pair Area[i] with height interval i, and Area.Sum() is printed as the
        /// total area on both pages.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Filled by GetFig66A_D_Page6_DesignWindForces from the P+ forces. Each element i
        /// accumulates intervals i through the top, so element 0 covers every interval and feeds
        /// the base shear and base moment parameters. Page6_GetMoment reads the shear and FYbar
        /// fields directly, which fixes the order in which they are filled.
        /// </summary>
        float[] Page6_ShearArray, Page6_FYbarArray, Page6_MomentArray;
        /// <summary>
        /// Same layout as the page 6 arrays, but built from forces that use GetDesignWinwardPMinus,
        /// for the page 7 table and its base shear and base moment.
        /// </summary>
        float[] Page7_ShearArray, Page7_FYbarArray, Page7_MomentArray;

        /// <summary>
        /// Running totals shared by the shear and FYbar loops. Each loop assigns rather than adds
        /// on its top interval, so a value left from an earlier loop never enters a new total.
        /// </summary>
        float shearValue, fYbar;
        #endregion

        #region GET REPORT DATA

        /// <summary>
        /// Filled once per GetReportData call and held in fields, so
        /// LocalReport_SubreportProcessing can hand each list to its named data source when a
        /// subreport is processed.
        /// </summary>
        List<Fig66A_D_Page2_EnclosureClassification_Fields> objEnclosureClassification;
        List<Fig66A_D_Page3_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        List<Fig66A_D_Page3_DesignWindPressure_Fields> objDesignWindPressure;
        /// <summary>
        /// The three page 3 pressure lists share one row type. The first holds the two wall rows,
        /// the second the two windward rows and the leeward NTR row, and the third the four PTR or
        /// NTR rows and the constant Cp row.
        /// </summary>
        List<Fig66A_D_Page3_DesignWindPressure_Fields> objDesignWindPressureTwo;
        List<Fig66A_D_Page3_DesignWindPressure_Fields> objDesignWindPressureThree;
        List<Fig66A_D_Page4_DesignWindPressure_Fields> objPage4_DesignWindPressure;
        List<Fig66A_D_Page4_DesignWindPressure_Fields> objPage4_DesignWindPressureTwo;
        List<Fig66A_D_Page4_CombinedNetPressure_Fields> objCombinedNetPressure;
        List<Fig66A_D_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;
        List<Fig66A_D_Page6_DesignWindForces_Fields> objDesignWindForces;
        List<Fig66A_D_Page7_DesignWindForces_Fields> objPage7_DesignWindForces;
        #endregion

        #region GET REPORT DATA

        /// <summary>
        /// Works in a set order: it formats job and input values as parameters, then runs
        /// AssignArrayValues and CalculateNormalWindAngle, then builds every list, computing Area
        /// before the page 6 and 7 lists. It then reads the base totals from their arrays, sets all
        /// parameters, attaches the subreport handler and refreshes. Any exception raised on the
        /// way is caught and rethrown.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The manifest resource name of the RDLC embedded in the assembly; it has to match
                // the file's namespace-qualified name or the local report has no definition to
                // load.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig66A_D.Fig66A_D.rdlc";

                // This parameters object supplies most formatted inputs here and is released once
                // the last of them is read; GetG builds its own instance for every pressure
                // calculation.
                Fig66A_D_Report_Parameters objReportParameters = new Fig66A_D_Report_Parameters();
                WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();

                // Job header fields pass through ToString with no number formatting.
                ReportParameter rpCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter rpProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter rpSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter rpLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter rpFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter rpDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter rpEngineer = new ReportParameter("eng", objJobInformation.Engg.ToString());
                ReportParameter rpEqualTo = new ReportParameter("equalTo", "=");

                ReportParameter rpQi = new ReportParameter("qi", objReportParameters.Qi.ToString());
                string strConstant = "constant";
                // The N formats round to the given number of decimals and add the current
                // culture's group separator. A Constant of 0.00256 prints as 0.00256 with N5, and
                // 1234.5 would print as 1,234.50 with N2 under an English culture.
                ReportParameter rpConstant = new ReportParameter(strConstant, objReportParameters.Constant .ToString("N5"));

                string strMeanSeaLevel = "meanSeaLevel";
                // Units are appended as text after formatting, so a MeanSeaLevel of 12.5 becomes
                // "12.50 ft"; the layout receives only strings.
                ReportParameter rpMeanSeaLevel = new ReportParameter(strMeanSeaLevel, objReportParameters.MeanSeaLevel.ToString("N2") + " ft");

                string strAirDensity = "airDensity";
                ReportParameter rpAirDensity = new ReportParameter(strAirDensity, objReportParameters.AirDensity.ToString("N4") + " lb/cu ft");

                // Category is already a string and passes through unformatted. GetDesignWinwardKz
                // compares _GlobalReportAP.Category against A and B to choose its height floor.
                ReportParameter rpCategory = new ReportParameter("category", objReportParameters.Category);

                string strImportanceFactor = "importanceFactor";
                ReportParameter rpImportanceFactor = new ReportParameter(strImportanceFactor, objReportParameters.ImportanceFactor.ToString("N2"));

                ReportParameter rpExposureCategory = new ReportParameter("exposureCategory", objReportParameters.ExposureCategory);
                ReportParameter rpExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParameters.ExposureCategoryConstant);

                string strAlpha = "alpha";
                ReportParameter rpAlpha = new ReportParameter(strAlpha, objReportParameters.Alpha.ToString("N2"));

                string strZg = "zg";
                ReportParameter rpZg = new ReportParameter(strZg, objReportParameters.Zg.ToString("N2") + " ft");

                string strBasicWindSpeed = "basicWindSpeed";
                ReportParameter rpbasicWindSpeed = new ReportParameter(strBasicWindSpeed, objReportParameters.BasicWindSpeed.ToString("N2") + " mph");

                string strStructureHeight = "structureHeight";
                ReportParameter rpStructureHeight = new ReportParameter(strStructureHeight, objReportParameters.StructureHeight.ToString("N2") + " ft");

                string strKh = "kh";
                ReportParameter rpKh = new ReportParameter(strKh, objReportParameters.Kh.ToString("N2"));

                // Kz and Kz1 use the default ToString with no rounding, unlike the N2 values
                // around them.
                ReportParameter rpKz = new ReportParameter("kz", objReportParameters.Kz.ToString());
                ReportParameter rpKz1 = new ReportParameter("kz1", objReportParameters.Kz1.ToString());

                string strKzth = "kzth";
                ReportParameter rpKzth = new ReportParameter(strKzth, objReportParameters.Kzth.ToString("N2"));

                ReportParameter rpTopography = new ReportParameter("topography", objReportParameters.Topography.ToString());

                string strKd = "kd";
                ReportParameter rpKd = new ReportParameter(strKd, objReportParameters.Kd.ToString("N2"));

                string strG = "g";
                ReportParameter rpG = new ReportParameter(strG, objReportParameters.G.ToString("N2"));

                //To display/hide label of Reduction Factor - No Reductions
                ReportParameter rpHiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objReportParameters.HiddenReductionFactorLabel);

                //To display/hide label of aog field
                ReportParameter rpHiddenAogLabel = new ReportParameter("hiddenAogLabel", objReportParameters.HiddenAogLabel);
                ReportParameter rpHiddenAogValue = new ReportParameter("hiddenAogValue", objReportParameters.HiddenAogValue);

                //To display/hide label of vi-sq-ft field
                ReportParameter rpHiddenViLabel = new ReportParameter("hiddenViLabel", objReportParameters.HiddenViLabel);
                ReportParameter rpHiddenViValue = new ReportParameter("hiddenViValue", objReportParameters.HiddenViValue);

                ReportParameter rpHiddenEqualTo = new ReportParameter("hiddenEqualTo", objReportParameters.HiddenEqualTo);

                #region TOPOGRAPHY SUBREPORT

                // Topography values come from a separate subreport object. Lh, H and X carry a ft
                // suffix, while the ratios and K values are plain N2 numbers.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                string strLh = "lh";
                ReportParameter rpLh = new ReportParameter(strLh, objTopography.Lh.ToString("N2") + " ft");

                string strH = "h";
                ReportParameter rpH = new ReportParameter(strH, objTopography.H.ToString("N2") + " ft");

                string strH_Lh = "h_lh";
                ReportParameter rpH_Lh = new ReportParameter(strH_Lh, objTopography.H_Lh.ToString("N2"));

                string strK1 = "k1";
                ReportParameter rpK1 = new ReportParameter(strK1, objTopography.K1.ToString("N2"));


                string strX = "x";
                ReportParameter rpX = new ReportParameter(strX, objTopography.X.ToString("N2") + " ft");

                string strX_Lh = "x_lh";
                ReportParameter rpX_Lh = new ReportParameter(strX_Lh, objTopography.X_Lh.ToString("N2"));

                string strK2Value = "k2Value";
                ReportParameter rpK2Value = new ReportParameter(strK2Value, objTopography.K2Value.ToString("N2"));

                string strK3_H = "k3_h";
                ReportParameter rpK3_H = new ReportParameter(strK3_H, objTopography.K3_H.ToString("N2"));


                //The below parameters display certain fields based on certain conditions.
                ReportParameter rpHideZLh = new ReportParameter("hideZLh", "Yes");

                // The heading text and the hideZLh flag are constant for this figure and do not
                // depend on input.
                ReportParameter rpHeading = new ReportParameter("heading", "K3 @ h");

                #endregion
                // AssignArrayValues has to run first. It writes area-dependent cells into
                // _arrWindwardNormalToWind and _arrNormalWindAngle, which CalculateNormalWindAngle
                // reads next and CalculateWinwardCp reads below. If either ran earlier, it would
                // see the initial zeros or cells left from an earlier report.
                AssignArrayValues();
                // Sets the four normalWindAngle fields read by the parameters one to four and by
                // the page 3 and page 4 PTR or NTR rows.
                CalculateNormalWindAngle();

                #region PAGE 3
                string strWinwardHl = "winwardHl";
                // The hl and winward angle printed here come from objReportParameters, while the
                // Cp methods read the F66 text boxes directly through GetHl and GetWinwardAngle.
                ReportParameter rpWinwardHl = new ReportParameter(strWinwardHl, objReportParameters.WinwardHl.ToString("N2"));

                string strWinwardAngle = "winwardAngle";
                ReportParameter rpWinwardAngle = new ReportParameter(strWinwardAngle, objReportParameters.WinwardAngle.ToString("N2"));

                string strWinwardCp = "winwardCp";
                // CalculateWinwardCp interpolates the first windward table. CalculateWinwardCp1
                // interpolates the second one and returns 0.8 outright for angles above 80.
                ReportParameter rpWindwardCp = new ReportParameter(strWinwardCp, CalculateWinwardCp().ToString("N2"));

                string strWinwardCp1 = "winwardCp1";
                ReportParameter rpWindwardCp1 = new ReportParameter(strWinwardCp1, CalculateWinwardCp1().ToString("N2"));

                string strLeewardAngle = "leewardAngle";
                ReportParameter rpLeewardAngle = new ReportParameter(strLeewardAngle, objReportParameters.LeewardAngle.ToString("N2"));

                string strLeewardCp = "leewardCp";
                ReportParameter rpLewwardCp = new ReportParameter(strLeewardCp, CalculateLeewardCp().ToString("N2"));

                // The four normal wind angle values are printed to two decimals under the
                // parameter names one to four.
                ReportParameter rpNormalWindAngleOne = new ReportParameter("one", normalWindAngleOne.ToString("N2"));
                ReportParameter rpNormalWindAngleTwo = new ReportParameter("two", normalWindAngleTwo.ToString("N2"));
                ReportParameter rpNormalWindAngleThree = new ReportParameter("three", normalWindAngleThree.ToString("N2"));
                ReportParameter rpNormalWindAngleFour = new ReportParameter("four", normalWindAngleFour.ToString("N2"));

                // All three texts depend on the same velocity-pressure option, so header, label
                // and value switch together.
                ReportParameter rpQiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter rpQiHiddenLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenText());
                ReportParameter rpQiHiddenValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                // Non-empty only when the entered windward angle is above 80, the same cut-off at
                // which CalculateWinwardCp1 returns 0.8.
                ReportParameter rpCPHiddenLabel = new ReportParameter("cpHiddenLabel", CPHiddenLabel);

                // Order matters only at the end of this block. The page 2 to 5 builders read
                // nothing built here, but the page 6 and 7 builders read Area, so Area is computed
                // first, and they fill the shear and moment arrays that the base parameters read
                // just after.
                objEnclosureClassification = GetFig66A_D_Page2_EnclosureClassification();
                objWallPressureCoefficient = GetFig66A_D_Page3_WallPressureCoefficient();
                objDesignWindPressure = GetFig66A_D_Page3_DesignWindPressure();
                objDesignWindPressureTwo = GetFig66A_D_Page3_DesignWindPressureTwo();
                objDesignWindPressureThree = GetFig66A_D_Page3_DesignWindPressureThree();
                objPage4_DesignWindPressure = GetFig66A_D_Page4_DesignWindPressure();
                objPage4_DesignWindPressureTwo = GetFig66A_D_Page4_DesignWindPressureTwo();
                objCombinedNetPressure = GetFig66A_D_Page4_CombinedNetPressure();
                WindAnalysis.Report.Helper.AreaCalculation objareacalculation = new WindAnalysis.Report.Helper.AreaCalculation();
                // Must be assigned before GetFig66A_D_Page6_DesignWindForces, whose force, shear
                // and FYbar values all multiply by Area[i].
                Area = objareacalculation.CalculateAreas();
                objDesignWinwardWall = GetFig66A_D_Page5_DesignWinwardWall();
                objDesignWindForces = GetFig66A_D_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig66A_D_Page7_DesignWindForces();

                // Whether the combined net pressure part shows comes from the parameters object.
                // The list behind it is built from the check box in
                // GetFig66A_D_Page4_CombinedNetPressure.
                ReportParameter rpCombinedNetPressure = new ReportParameter("combinedNetPressure", objReportParameters.GetIncludeCombinedNetPressureValue());

                // N0 rounds to a whole number with group separators, so a total of 1234.6 prints
                // as 1,235.
                ReportParameter rpPage6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                // Element 0 of each cumulative array sums every interval from the top down to the
                // lowest, which is why it serves as the base value. At least one height interval
                // is needed, because index 0 is read directly.
                ReportParameter rpPage6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter rpPage6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));


                ReportParameter rpPage7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter rpPage7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter rpPage7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                // Unit label texts go to the layout under unitPressure, unitForce and unitMoment.
                ReportParameter rpPressureUnit = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter rpForceUnit = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter rpMomentUnit = new ReportParameter("unitMoment", GetUnitMomentLabel);

                // Nothing after this point reads objReportParameters.
                objReportParameters = null;

                #endregion
                // Every parameter built above goes to the local report in one SetParameters call,
                // under the name it was given when created.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                rpCompanyName, rpProject, rpSubject, rpLocation, rpFile, rpDate, rpEngineer, rpQi, rpConstant, rpMeanSeaLevel,
                rpAirDensity,rpCategory,rpImportanceFactor, rpExposureCategory,rpExposureCategoryConstant, rpAlpha,rpZg, rpbasicWindSpeed,
                rpStructureHeight,rpKh, rpKz, rpKz1,rpKzth, rpTopography, rpKd, rpG, rpHiddenReductionFactorLabel,rpHiddenAogLabel, rpHiddenAogValue,
                rpHiddenViLabel, rpHiddenViValue, rpHiddenEqualTo, rpWinwardHl, rpWinwardAngle,
                rpWindwardCp, rpWindwardCp1, rpLeewardAngle, rpLewwardCp, rpNormalWindAngleOne, rpNormalWindAngleTwo, rpNormalWindAngleThree,
                rpNormalWindAngleFour,rpQiPlusHeaderValue, rpQiHiddenLabel, rpQiHiddenValue,rpCPHiddenLabel,

                rpLh,rpH, rpH_Lh, rpK1, rpX, rpX_Lh, rpK2Value, rpK3_H, rpHideZLh, rpHeading,    
                rpPage6_TotalArea, rpPage6_BaseShear, rpPage6_BaseMoment, rpPage7_TotalArea,rpPage7_BaseShear, 
                rpPage7_BaseMoment,rpPressureUnit, rpForceUnit, rpMomentUnit,rpCombinedNetPressure, rpEqualTo});

                // The main report receives no data sources; all table data reaches the layout
                // through the subreport handler attached next.
                reportViewer.LocalReport.DataSources.Clear();
                // The handler reads the list fields assigned above each time a subreport is
                // processed, so those fields have to be set before the refresh below.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;

                // LocalReport.Refresh reprocesses the report with the new parameters and handler,
                // and RefreshReport makes the viewer render it.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GET SUBREPORT DATA

        /// <summary>
        /// Runs for each subreport the viewer processes. e.ReportPath is matched against constant
        /// subreport names, and the lists are added under data source names that must equal the
        /// dataset names in that subreport. A path not listed adds nothing, and page 3 receives
        /// four sources at once.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Each case hands its list over and keeps the field, so a later request for the
                // same path gets the same data.
                switch (e.ReportPath)
                {
                    case "Fig66A_D_Page2":
                        e.DataSources.Add(new ReportDataSource("EnclosureClassification", objEnclosureClassification));
                        break;

                    case "Fig66A_D_Page3":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureTwo", objDesignWindPressureTwo));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureThree", objDesignWindPressureThree));
                        break;

                    case "Fig66A_D_Page4":
                        e.DataSources.Add(new ReportDataSource("Page4_DesignWindPressure", objPage4_DesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("Page4_DesignWindPressureTwo", objPage4_DesignWindPressureTwo));
                        break;

                    // This list is empty when the combined net pressure check box is unchecked, so
                    // the subreport gets a source with no rows.
                    case "Fig66A_D_CombinedNetPressure":
                        e.DataSources.Add(new ReportDataSource("CombinedNetPressure", objCombinedNetPressure));
                        break;
                    case "Fig66A_D_Page5":
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;

                    case "Fig66A_D_Page6":
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));
                        break;

                    case "Fig66A_D_Page7":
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


        #region PAGE 2
        /// <summary>
        /// Builds a one-row list, since page 2 shows a single enclosure classification.
        /// </summary>
        private List<Fig66A_D_Page2_EnclosureClassification_Fields> GetFig66A_D_Page2_EnclosureClassification()
        {
            try
            {
                List<Fig66A_D_Page2_EnclosureClassification_Fields> FieldsList = new List<Fig66A_D_Page2_EnclosureClassification_Fields>();

                Fig66A_D_Page2_EnclosureClassification_Fields obdFig66A_D_Page2 = new Fig66A_D_Page2_EnclosureClassification_Fields();

                // All values come from _GlobalReportAP. GcpiPlus1 and GcpiMinus1 are the same
                // values the pressure formulas use as their internal factors.
                obdFig66A_D_Page2.Heading = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification;
                obdFig66A_D_Page2.GcpiPlus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus.ToString("N2");
                obdFig66A_D_Page2.GcpiMinus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus.ToString("N2");
                obdFig66A_D_Page2.Ri = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2");
                obdFig66A_D_Page2.GcpiPlus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                obdFig66A_D_Page2.GcpiMinus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                FieldsList.Add(obdFig66A_D_Page2);

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region PAGE 3

        private List<Fig66A_D_Page3_WallPressureCoefficient_Fields> GetFig66A_D_Page3_WallPressureCoefficient()
        {
            try
            {
                List<Fig66A_D_Page3_WallPressureCoefficient_Fields> FieldsList = new List<Fig66A_D_Page3_WallPressureCoefficient_Fields>();
                // Windward and side wall Cp are the constants 0.8 and -0.7, printed with one
                // decimal. The last argument names the pressure column the row uses.
                FieldsList.Add(new Fig66A_D_Page3_WallPressureCoefficient_Fields("Windward", "All Values", GetWallPressureWinwardCp.ToString("N1"), "qz"));

                // Shows the entered leeward wall value and the Cp that GetWallPressureLeewardCp
                // derives from it; an entry of 3 gives 3 * 0.05 - 0.4 = -0.25.
                FieldsList.Add(new Fig66A_D_Page3_WallPressureCoefficient_Fields("Leeward", GetLeewardWall.ToString("N2"), GetWallPressureLeewardCp().ToString(), "qh"));

                FieldsList.Add(new Fig66A_D_Page3_WallPressureCoefficient_Fields("Side walls", "All Values", GetWallPressureSideWallCp.ToString("N1"), "qh"));

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rows for the leeward and side walls. The printed qh, qi and G columns are computed once,
        /// and GetDesignWindPPlus and GetDesignWindPMinus recompute the same quantities from the
        /// same sources, so the P columns agree with the columns beside them.
        /// </summary>
        private List<Fig66A_D_Page3_DesignWindPressure_Fields> GetFig66A_D_Page3_DesignWindPressure()
        {
            try
            {
                List<Fig66A_D_Page3_DesignWindPressure_Fields> FieldsList = new List<Fig66A_D_Page3_DesignWindPressure_Fields>();

                // These four values feed only the printed columns; the P methods compute their own
                // copies.
                float wq, wqiPlus, wqiMinus, g;
                wq = GetDesignWindQqh();
                wqiPlus = GetDesignWindQiqhPlus();
                wqiMinus = GetDesignWindQiqhMinus();
                g = GetG();

                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("Leeward wall",
                    GetWallPressureLeewardCp().ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    wq.ToString("N2"),
                    wqiPlus.ToString("N2"),
                    wqiMinus.ToString("N2"),
                    g.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Leeward_wall).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Leeward_wall).ToString("N2")));


                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("Side wall",
                    GetWallPressureSideWallCp.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    wq.ToString("N2"),
                    wqiPlus.ToString("N2"),
                    wqiMinus.ToString("N2"),
                    g.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Side_wall).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Side_wall).ToString("N2")));

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both windward rows carry the same label and differ in Cp source: CalculateWinwardCp for
        /// the first and CalculateWinwardCp1 for the second, chosen through distinct RowHeader
        /// values.
        /// </summary>
        private List<Fig66A_D_Page3_DesignWindPressure_Fields> GetFig66A_D_Page3_DesignWindPressureTwo()
        {
            try
            {
                List<Fig66A_D_Page3_DesignWindPressure_Fields> FieldsList = new List<Fig66A_D_Page3_DesignWindPressure_Fields>();

                float wq, wqiPlus, wqiMinus, g;
                wq = GetDesignWindQqh();
                wqiPlus = GetDesignWindQiqhPlus();
                wqiMinus = GetDesignWindQiqhMinus();
                g = GetG();

                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("Windward NTR",
                    CalculateWinwardCp().ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    wq.ToString("N2"),
                    wqiPlus.ToString("N2"),
                    wqiMinus.ToString("N2"),
                    g.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Windward_NTR_1).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Windward_NTR_1).ToString("N2")));


                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("Windward NTR",
                    CalculateWinwardCp1().ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    wq.ToString("N2"),
                    wqiPlus.ToString("N2"),
                    wqiMinus.ToString("N2"),
                    g.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Windward_NTR_2).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Windward_NTR_2).ToString("N2")));

                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("Leeward NTR",
                    CalculateLeewardCp().ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    wq.ToString("N2"),
                    wqiPlus.ToString("N2"),
                    wqiMinus.ToString("N2"),
                    g.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Leeward_NTR).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Leeward_NTR).ToString("N2")));

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The four PTR or NTR rows use the normalWindAngle fields as Cp, so
        /// CalculateNormalWindAngle must already have run. The last row uses DesignWindSurfaceCp, a
        /// constant -0.18.
        /// </summary>
        private List<Fig66A_D_Page3_DesignWindPressure_Fields> GetFig66A_D_Page3_DesignWindPressureThree()
        {
            try
            {
                List<Fig66A_D_Page3_DesignWindPressure_Fields> FieldsList = new List<Fig66A_D_Page3_DesignWindPressure_Fields>();

                float wq, wqiPlus, wqiMinus, g;
                wq = GetDesignWindQqh();
                wqiPlus = GetDesignWindQiqhPlus();
                wqiMinus = GetDesignWindQiqhMinus();
                g = GetG();

                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("(1) PTR or NTR",
                     normalWindAngleOne.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    wq.ToString("N2"),
                    wqiPlus.ToString("N2"),
                    wqiMinus.ToString("N2"),
                    g.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.PTR_NTR_1).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.PTR_NTR_1).ToString("N2")));
                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("(2) PTR or NTR",
                    normalWindAngleTwo.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   wq.ToString("N2"),
                   wqiPlus.ToString("N2"),
                   wqiMinus.ToString("N2"),
                   g.ToString("N2"),
                   GetDesignWindPPlus(RowHeader.PTR_NTR_2).ToString("N2"),
                   GetDesignWindPMinus(RowHeader.PTR_NTR_2).ToString("N2")));
                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("(3) PTR or NTR",
                    normalWindAngleThree.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   wq.ToString("N2"),
                   wqiPlus.ToString("N2"),
                   wqiMinus.ToString("N2"),
                   g.ToString("N2"),
                   GetDesignWindPPlus(RowHeader.PTR_NTR_3).ToString("N2"),
                   GetDesignWindPMinus(RowHeader.PTR_NTR_3).ToString("N2")));
                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("(4) PTR or NTR",
                    normalWindAngleFour.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   wq.ToString("N2"),
                   wqiPlus.ToString("N2"),
                   wqiMinus.ToString("N2"),
                   g.ToString("N2"),
                   GetDesignWindPPlus(RowHeader.PTR_NTR_4).ToString("N2"),
                   GetDesignWindPMinus(RowHeader.PTR_NTR_4).ToString("N2")));

                FieldsList.Add(new Fig66A_D_Page3_DesignWindPressure_Fields("Cp = -0.18",
                    DesignWindSurfaceCp.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                   WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   wq.ToString("N2"),
                   wqiPlus.ToString("N2"),
                   wqiMinus.ToString("N2"),
                   g.ToString("N2"),
                   GetDesignWindPPlus(RowHeader.Cp).ToString("N2"),
                   GetDesignWindPMinus(RowHeader.Cp).ToString("N2")));

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region PAGE 4
        /// <summary>
        /// Page 4 rows have no internal pressure columns. Their P is G times qh times (Cp minus the
        /// 0.8 underside Cp), floored in magnitude by GetDesignWindP.
        /// </summary>
        private List<Fig66A_D_Page4_DesignWindPressure_Fields> GetFig66A_D_Page4_DesignWindPressure()
        {
            try
            {
                List<Fig66A_D_Page4_DesignWindPressure_Fields> FieldsList = new List<Fig66A_D_Page4_DesignWindPressure_Fields>();

                float wq, g;

                wq = GetDesignWindQqh();
                g = GetG();

                // First windward row on page 4; its P comes from the Windward_NTR_1 case of
                // GetDesignWindP.
                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("Windward NTR",
                     CalculateWinwardCp().ToString("N2"),
                     Page4DesignWindUndersideCp.ToString("N2"),
                     wq.ToString("N2"),
                     g.ToString("N2"),
                     GetDesignWindP(RowHeader.Windward_NTR_1).ToString("N2")));

                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("Windward NTR",
                     CalculateWinwardCp1().ToString("N2"),
                      Page4DesignWindUndersideCp.ToString("N2"),
                     wq.ToString("N2"),
                     g.ToString("N2"),
                     GetDesignWindP(RowHeader.Windward_NTR_2).ToString("N2")));

                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("Leeward NTR",
                     CalculateLeewardCp().ToString("N2"),
                     Page4DesignWindUndersideCp.ToString("N2"),
                     wq.ToString("N2"),
                     g.ToString("N2"),
                     GetDesignWindP(RowHeader.Leeward_NTR).ToString("N2")));

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same columns as the first page 4 list, for the four normal wind angle rows and the -0.18
        /// row. That row reads Page4DesignWindCp, which like DesignWindSurfaceCp returns -0.18.
        /// </summary>
        private List<Fig66A_D_Page4_DesignWindPressure_Fields> GetFig66A_D_Page4_DesignWindPressureTwo()
        {
            try
            {
                List<Fig66A_D_Page4_DesignWindPressure_Fields> FieldsList = new List<Fig66A_D_Page4_DesignWindPressure_Fields>();

                float wq, g;

                wq = GetDesignWindQqh();
                g = GetG();
                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("(1) PTR or NTR", normalWindAngleOne.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"), wq.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_1).ToString("N2")));
                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("(2) PTR or NTR", normalWindAngleTwo.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"), wq.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_2).ToString("N2")));
                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("(3) PTR or NTR", normalWindAngleThree.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"), wq.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_3).ToString("N2")));
                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("(4) PTR or NTR", normalWindAngleFour.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"), wq.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_4).ToString("N2")));

                FieldsList.Add(new Fig66A_D_Page4_DesignWindPressure_Fields("Cp = -0.18",
                     Page4DesignWindCp.ToString("N2"),
                     Page4DesignWindUndersideCp.ToString("N2"),
                     wq.ToString("N2"),
                     g.ToString("N2"),
                     GetDesignWindP(RowHeader.Cp).ToString("N2")));
                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns an empty list unless the combined net pressure option is checked.
        /// </summary>
        private List<Fig66A_D_Page4_CombinedNetPressure_Fields> GetFig66A_D_Page4_CombinedNetPressure()
        {
            try
            {
                List<Fig66A_D_Page4_CombinedNetPressure_Fields> FieldsList = new List<Fig66A_D_Page4_CombinedNetPressure_Fields>();

                // IsChecked is a nullable bool, so reading Value throws InvalidOperationException
                // when the check box holds no state.
                if (WindAnalysis.WAnalysis.GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.Value)
                {
                    float kzParapet, kp, qp;
                    // The parapet Kzth from _GlobalReportAP fills the printed column and is also a
                    // factor inside GetQp.
                    kzParapet = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzthParapet();
                    kp = GetKp();
                    // Kp is computed here for display and again inside GetQp, both from the same
                    // parapet elevation.
                    qp = GetQp();

                    // Each row's pressure is its GCpn times qp; with qp of 20 the windward row
                    // prints 30.00 and the leeward row -20.00.
                    FieldsList.Add(new Fig66A_D_Page4_CombinedNetPressure_Fields("Windward",
                        WindwardGCpn.ToString("N2"),
                        kp.ToString("N2"),
                        kzParapet.ToString("N2"),
                        qp.ToString("N2"),
                        (WindwardGCpn * qp).ToString("N2")));

                    FieldsList.Add(new Fig66A_D_Page4_CombinedNetPressure_Fields("Leeward",
                         LeewardGCpn.ToString("N2"),
                         kp.ToString("N2"),
                         kzParapet.ToString("N2"),
                         qp.ToString("N2"),
                         (LeewardGCpn * qp).ToString("N2")));
                }

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region PAGE 5
        private List<Fig66A_D_Page5_DesignWinwardWall_Fields> GetFig66A_D_Page5_DesignWinwardWall()
        {
            // Height, Heighttype, MeanRoofHeight, HeightIntervalCase
            try
            {
                // The inputs to HeightIntervalArray are read again here and not shared with pages
                // 6 and 7. Every builder and GetDesignWinwardKz rebuilds the array from the same
                // GlobalData values, so row indices line up only while those values stay
                // unchanged.
                float MRH = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int indexHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int indexHeightOrders = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string sUnit = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] arrHeightIntervals = objWindCalculation.HeightIntervalArray(MRH, indexHeight, sUnit);

                // Internal pressures do not vary with height, so they are computed once for all
                // rows.
                float GDQqiPlus = GetDesignWindQiqhPlus();
                float GDQqiMinus = GetDesignWindQiqhMinus();

                int iIndex = 0; // Loop Index Variable
                List<Fig66A_D_Page5_DesignWinwardWall_Fields> FieldsList = new List<Fig66A_D_Page5_DesignWinwardWall_Fields>();
                // Option 0 lists intervals from the highest index down and option 1 from index 0
                // up; any other index yields an empty list. Each row passes its own index to the
                // calculations, so only the printed order changes.
                switch (indexHeightOrders)
                {
                    case 0: // Maximum to minumim            
                        // GetUpperBound(0) is the last interval index, so the loop covers every
                        // interval; with no intervals it is -1 and the loop adds nothing.
                        iIndex = arrHeightIntervals.GetUpperBound(0);
                        for (; iIndex >= 0; iIndex--)
                        {
                            // Column 0 and column 1 of each interval row are printed as the two
                            // ends of the range, for example 0.00  -  15.00. Kz and qz use the
                            // interval's column 1 value.
                            FieldsList.Add(new Fig66A_D_Page5_DesignWinwardWall_Fields( arrHeightIntervals[iIndex, 0].ToString("N2") + "  -  " + 
                                arrHeightIntervals[iIndex, 1].ToString("N2"),
                                GetDesignWinwardKz(iIndex).ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GetDesignWinwardQqz(iIndex).ToString("N2"),
                                GDQqiPlus.ToString("N2"),
                                GDQqiMinus.ToString("N2"),
                                GetWallPressureWinwardCp.ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(iIndex).ToString("N2"),
                                GetDesignWinwardPMinus(iIndex).ToString("N2")));
                        }
                        break;
                    case 1:// Minimum to maximum
                        iIndex = 0;
                        for (; iIndex <= arrHeightIntervals.GetUpperBound(0); iIndex++)
                        {
                            FieldsList.Add(new Fig66A_D_Page5_DesignWinwardWall_Fields(arrHeightIntervals[iIndex, 0].ToString("N2") + "  -  " +
                            arrHeightIntervals[iIndex, 1].ToString("N2"),
                            GetDesignWinwardKz(iIndex).ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GetDesignWinwardQqz(iIndex).ToString("N2"),
                                GDQqiPlus.ToString("N2"),
                                GDQqiMinus.ToString("N2"),
                                GetWallPressureWinwardCp.ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(iIndex).ToString("N2"),
                                GetDesignWinwardPMinus(iIndex).ToString("N2")));
                        }
                        break;
                }

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region PAGE 6
        private List<Fig66A_D_Page6_DesignWindForces_Fields> GetFig66A_D_Page6_DesignWindForces()
        {
            // Height, Heighttype, MeanRoofHeight, HeightIntervalCase
            try
            {
                float MRH = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int indexHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int indexHeightOrders = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string sUnit = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] arrHeightIntervals = objWindCalculation.HeightIntervalArray(MRH, indexHeight, sUnit);

                // These three calls must stay in this order. Page6_GetMoment reads the
                // Page6_ShearArray and Page6_FYbarArray fields rather than its argument, so both
                // must already hold this run's values.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(arrHeightIntervals);
                Page6_FYbarArray = Page6_GetFYbar(arrHeightIntervals);
                Page6_MomentArray = Page6_GetMoment(arrHeightIntervals);

                int iIndex = 0; // Loop Index Variable
                List<Fig66A_D_Page6_DesignWindForces_Fields> FieldsList = new List<Fig66A_D_Page6_DesignWindForces_Fields>();
                switch (indexHeightOrders)
                {
                    case 0: // Maximum to minumim            
                        iIndex = arrHeightIntervals.GetUpperBound(0);
                        for (; iIndex >= 0; iIndex--)
                        {
                            // Area, the pressure and the cumulative arrays are all indexed by the
                            // same iIndex, so a row shows the shear and moment accumulated from
                            // its interval up to the top.
                            FieldsList.Add(new Fig66A_D_Page6_DesignWindForces_Fields(arrHeightIntervals[iIndex, 0].ToString("N2") + "  -  "
                                + arrHeightIntervals[iIndex, 1].ToString("N2"),
                                   Area[iIndex].ToString("N0"),
                                    GetDesignWinwardPPlus(iIndex).ToString("N2"),
                                    GetDesignWindForcesForce(iIndex).ToString("N0"),
                                    Page6_ShearArray[iIndex].ToString("N0"),
                                    Page6_MomentArray[iIndex].ToString("N0")));
                        }
                        break;
                    case 1:// Minimum to maximum
                        iIndex = 0;
                        for (; iIndex <= arrHeightIntervals.GetUpperBound(0); iIndex++)
                        {
                            FieldsList.Add(new Fig66A_D_Page6_DesignWindForces_Fields(arrHeightIntervals[iIndex, 0].ToString("N2")
                                + "  -  " + arrHeightIntervals[iIndex, 1].ToString("N2"),
                                  Area[iIndex].ToString("N0"),
                                    GetDesignWinwardPPlus(iIndex).ToString("N2"),
                                    GetDesignWindForcesForce(iIndex).ToString("N0"),
                                    Page6_ShearArray[iIndex].ToString("N0"),
                                    Page6_MomentArray[iIndex].ToString("N0")));
                        }
                        break;
                }

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region PAGE 7
        private List<Fig66A_D_Page7_DesignWindForces_Fields> GetFig66A_D_Page7_DesignWindForces()
        {
            // Height, Heighttype, MeanRoofHeight, HeightIntervalCase
            try
            {
                float MRH = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int indexHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int indexHeightOrders = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string sUnit = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] arrHeightIntervals = objWindCalculation.HeightIntervalArray(MRH, indexHeight, sUnit);

                // Same ordering rule as page 6: Page7_GetMoment reads the Page7 shear and FYbar
                // fields.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(arrHeightIntervals);
                Page7_FYbarArray = Page7_GetFYbar(arrHeightIntervals);
                Page7_MomentArray = Page7_GetMoment(arrHeightIntervals);

                int iIndex = 0; // Loop Index Variable
                List<Fig66A_D_Page7_DesignWindForces_Fields> FieldsList = new List<Fig66A_D_Page7_DesignWindForces_Fields>();
                switch (indexHeightOrders)
                {
                    case 0: // Maximum to minumim            
                        iIndex = arrHeightIntervals.GetUpperBound(0);
                        for (; iIndex >= 0; iIndex--)
                        {
                            // Page 7 rows differ from page 6 only in using GetDesignWinwardPMinus
                            // for both the printed pressure and the force.
                            FieldsList.Add(new Fig66A_D_Page7_DesignWindForces_Fields(arrHeightIntervals[iIndex, 0].ToString("N2") + "  -  "
                                + arrHeightIntervals[iIndex, 1].ToString("N2"),
                                  Area[iIndex].ToString("N0"),
                                    GetDesignWinwardPMinus(iIndex).ToString("N2"),
                                    Page7_GetDesignWindForcesForce(iIndex).ToString("N0"),
                                    Page7_ShearArray[iIndex].ToString("N0"),
                                    Page7_MomentArray[iIndex].ToString("N0")));
                        }
                        break;
                    case 1:// Minimum to maximum
                        iIndex = 0;
                        for (; iIndex <= arrHeightIntervals.GetUpperBound(0); iIndex++)
                        {
                            FieldsList.Add(new Fig66A_D_Page7_DesignWindForces_Fields(arrHeightIntervals[iIndex, 0].ToString("N2")
                                + "  -  " + arrHeightIntervals[iIndex, 1].ToString("N2"),
                                  Area[iIndex].ToString("N0"),
                                    GetDesignWinwardPMinus(iIndex).ToString("N2"),
                                    Page7_GetDesignWindForcesForce(iIndex).ToString("N0"),
                                    Page7_ShearArray[iIndex].ToString("N0"),
                                    Page7_MomentArray[iIndex].ToString("N0")));
                        }
                        break;
                }

                return FieldsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region COMON FUNCTIONS

        /// <summary>
        /// Passes the velocity-pressure option and two label texts to Choose. The non-empty text
        /// goes with the height value that GetQiHiddenValue formats for the same option.
        /// </summary>
        private string GetQiHiddenText()
        {
            string[] iArray = { "", "* qz, where z = " };
            int q = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure);

            return GlobalReport.Instance.Choose(q, iArray);
        }

        private string GetQiHiddenValue()
        {
            string sValue = string.Empty;

            #region FUNCTION

            int q =
            WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure);

            // Option 1 passes the text box content through unchanged, and option 2 parses it and
            // adds ft, so 25 becomes 25.00 ft. Any other option leaves the value empty.
            // Non-numeric text under option 2 throws FormatException, which this method does not
            // catch.
            if (q == 1)
            {
                sValue =
                 WindAnalysis.WAnalysis.GlobalData.F66_txtQiqz.Text;
            }
            else if (q == 2)
            {
                float fvalue = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtQiqz.Text);
                sValue = fvalue.ToString("N2") + " ft";
            }
            #endregion
            // The first entry is empty and the second holds the formatted value, in the same order
            // as the labels in GetQiHiddenText.
            string[] iArray = { "", sValue };
            return GlobalReport.Instance.Choose(q, iArray);
        }

        private float GetWallPressureLeewardCp()
        {
            try
            {
                float leewardWall = GetLeewardWall;
                // Piecewise in the leeward wall value x: -0.5 up to 1, then 0.2x - 0.7 up to 2,
                // then 0.05x - 0.4 up to 4, then -0.2. The pieces meet at their ends (2 gives -0.3
                // from both sides, 4 gives -0.2), and 1.5 gives -0.4.
                return Convert.ToSingle(leewardWall <= 1 ? -0.5 : leewardWall <= 2 ? leewardWall * 0.2 - 0.7 : leewardWall <= 4 ? leewardWall * 0.05 - 0.4 : -0.2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lookup table for CalculateWinwardCp. Row 0 holds the angle keys 10 to 90, with a -1
        /// placeholder in its first cell, and column 0 holds the hl keys 0 to 1 with 1000 as the
        /// last key. AssignArrayValues overwrites column 1 of the rows keyed 1 and 1000 on each
        /// report, so this field keeps those cells from one run to the next.
        /// </summary>
        float[,] _arrWindwardNormalToWind = 
        { 
            {-1,10,15,20,25,30,35,45,60,80,90  } ,
            {0,-0.7f,-0.5f,-0.3f,-0.2f,-0.2f,0,0,0,0,0 } ,
            {0.25f,-0.7f,-0.5f,-0.3f,-0.2f,-0.2f,0,0,0,0,0},
            {0.5f,-0.9f,-0.7f,-0.4f,-0.3f,-0.2f,-0.2f,0,0,0,0},
            {1,0,-1,-0.7f,-0.5f,-0.3f,-0.2f,0,0,0,0},
            {1000,0,-1,-0.7f,-0.5f,-0.3f,-0.2f,0,0,0,0}
        };

        /// <summary>
        /// Constant windward wall Cp, used on page 3, in every page 5 row and in the per-interval
        /// P+ and P- of pages 5 to 7.
        /// </summary>
        private float GetWallPressureWinwardCp
        {
            get { return 0.8f; }
        }

        /// <summary>
        /// Shares the key row and key column of _arrWindwardNormalToWind cell for cell, so
        /// CalculateWinwardCp1 can take its bounds from that table and its values from this one.
        /// AssignArrayValues leaves this table untouched.
        /// </summary>
        float[,] _arrWindwardNormalToWind_Second = 
        { 
            {-1,10,15,20,25,30,35,45,60,80,90  } ,
            {0,-0.18f,0,0.2f,0.3f,0.3f,0.4f,0.4f,0.6f,0.8f,0.8f } ,
            {0.25f,-0.18f,0,0.2f,0.3f,0.3f,0.4f,0.4f,0.6f,0.8f,0.8f},
            {0.5f,-0.18f,-0.18f,0,0.2f,0.2f,0.3f,0.4f,0.6f,0.8f,0.8f},
            {1,-0.18f,-0.18f,-0.18f,0,0.2f,0.2f,0.3f,0.6f,0.8f,0.8f},
            {1000,-0.18f,-0.18f,-0.18f,0,0.2f,0.2f,0.3f,0.6f,0.8f,0.8f}
        };

        /// <summary>
        /// Constant side wall Cp, used on page 3 only.
        /// </summary>
        private float GetWallPressureSideWallCp
        {
            get { return -0.7f; }
        }

        /// <summary>
        /// Leeward lookup with angle keys 10, 15, 20 and 90 and the same hl keys as the windward
        /// table. Every row holds -0.6 at both 20 and 90, so any leeward angle from 20 up gives
        /// -0.6 whatever hl is.
        /// </summary>
        float[,] _arrLeewardNormalToWind = 
        { 
            {-1,10,15,20,90 } ,
            {0,-0.3f,-0.5f,-0.6f,-0.6f} ,
            {0.25f,-0.3f,-0.5f,-0.6f,-0.6f},
            {0.5f,-0.5f,-0.5f,-0.6f,-0.6f},
            {1,-0.7f,-0.6f,-0.6f,-0.6f},
            {1000,-0.7f,-0.6f,-0.6f,-0.6f}
        };

        /// <summary>
        /// Row 0 is all -1 and holds no keys. Column 0 holds the hl keys 0, 0.5, 1 and 1000, and
        /// each of the four value columns is interpolated by hl into one normalWindAngle field.
        /// AssignArrayValues rewrites column 1 of the rows keyed 1 and 1000.
        /// </summary>
        float[,] _arrNormalWindAngle = 
        { 
            {-1,-1,-1,-1,-1  } ,
            {0,-0.9f,-0.9f,-0.5f,-0.3f} ,
            {0.5f,-0.9f,-0.9f,-0.5f,-0.3f},
            {1,0,-0.7f,-0.7f,-0.7f},
            {1000,0,-0.7f,-0.7f,-0.7f}
        };

        /// <summary>
        /// Interpolates the first windward table along the angle twice, once on each bracketing hl
        /// row, then once along hl between the two results.
        /// </summary>
        private float CalculateWinwardCp()
        {
            try
            {
                float fHl, fWinwardAngle;
                fHl = GetHl;
                // An angle of exactly 90 is read as 89.99, which keeps it just below the table's
                // last angle key of 90.
                fWinwardAngle = GetWinwardAngle == 90 ? 89.99f : GetWinwardAngle;

                float fWinwardAngleTo, fHlTo;
                fWinwardAngleTo = fWinwardAngle == 90 ? 89.99f : fWinwardAngle;
                fHlTo = fHl;

                // Each To index is one past its From index, held at the last row (5) and the last
                // column (10) so it stays inside the table. At those limits both bounds come from
                // the same row or column.
                int iHlFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(fHl, _arrWindwardNormalToWind, 1, 2);
                int iHlTo = iHlFrom == 5 ? 5 : iHlFrom + 1;
                int iWinwardAngleFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndexForRow(fWinwardAngle, _arrWindwardNormalToWind, 1, 2);
                int iWinwardAngleTo = iWinwardAngleFrom == 10 ? 10 : iWinwardAngleFrom + 1;

                float fIW = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlTo, iWinwardAngleTo, 2, 2);
                float fIX = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlTo, iWinwardAngleFrom, 2, 2);

                // fIZ and fIY are the angle bounds and fIC and fID the hl bounds. fIB and fIA are
                // the values at the angle bounds on the From hl row, and fIX and fIW are those on
                // the To row.
                float fIY = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iWinwardAngleTo, 1, 2);
                float fIZ = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iWinwardAngleFrom, 1, 2);

                float fIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlFrom, iWinwardAngleTo, 2, 2);
                float fIB = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlFrom, iWinwardAngleFrom, 2, 2);

                float fIC = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlFrom, 1, 2, 1);
                float fID = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlTo, 1, 2, 1);

                // Straight-line interpolation along the angle. With bounds 20 and 25 holding -0.3
                // and -0.2, an angle of 22 gives (-0.2 + 0.3) / 5 * 2 - 0.3 = -0.26.
                // INTERPOLATION3 does the same on the To hl row.
                float INTERPOLATION1 = fWinwardAngle == 90 ? fIA - fIB + fIB : (fIA - fIB) / (fIY - fIZ) * (fWinwardAngleTo - fIZ) + fIB;

                float INTERPOLATION3 = fWinwardAngle == 90 ? fIW - fIX + fIX : (fIW - fIX) / (fIY - fIZ) * (fWinwardAngleTo - fIZ) + fIX;

                // Interpolates along hl between the two row results: with hl bounds 0.25 and 0.5,
                // results -0.26 and -0.36 and an hl of 0.3, Cp is (-0.36 + 0.26) / 0.25 * 0.05 -
                // 0.26 = -0.28. Above 999 the hl slope is replaced by 0 and Cp is INTERPOLATION1,
                // so that branch performs no division by the hl span.
                float fCValue = (fHl > 999 ? 0 : (INTERPOLATION3 - INTERPOLATION1) / (fID - fIC)) * (fHlTo - fIC) + INTERPOLATION1;

                return fCValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Constant -0.18 Cp for the last page 3 row, the same value Page4DesignWindCp gives page
        /// 4.
        /// </summary>
        public float DesignWindSurfaceCp
        {
            get { return -.18f; }
        }

        //Gets user entered value in the Hl field.
        private float GetHl
        {
            // Convert.ToSingle parses with the current culture. Empty or non-numeric text throws
            // FormatException, which propagates to the caller of GetReportData.
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtHl.Text); }
        }

        //Gets user entered value in the Winward Angle field.
        private float GetWinwardAngle
        {
            // The text box is read on every access, so the Cp methods and CPHiddenLabel see its
            // current text.
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtWindward.Text); }
        }

        //Gets user entered value in the Leeward Angle field.
        private float GetLeewardAngle
        {
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtLeeward.Text); }
        }

        //Gets user entered value in the Leeward Wall field
        private float GetLeewardWall
        {
            // Feeds both the printed leeward row and GetWallPressureLeewardCp.
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtLeewardWall.Text); }
        }

        //Gets the entered Area by the user in Square Feet [SQFT]
        private float GetFig66_Area
        {
            // Read once per report by AssignArrayValues to set the area-dependent table cells.
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtArea.Text); }
        }

        //Figure 66A to D - Page 4 - DesignWindPressure Surface Cp Value
        private float Page4DesignWindCp
        {
            get { return -0.18f; }
        }

        //Figure 66A to D - Page 4 - DesignWindPressure UndersideCp Value
        private float Page4DesignWindUndersideCp
        {
            // Subtracted from every page 4 Cp in GetDesignWindP and printed in each page 4 row.
            get { return 0.8f; }
        }

        //Figure 66A to D - Page 4 - DesignWindPressure Windward GCpn Value
        private float WindwardGCpn
        {
            // Multiplied by qp for the windward combined net pressure row; LeewardGCpn does the
            // same for the leeward row.
            get { return 1.5f; }
        }

        //Figure 66A to D - Page 4 - DesignWindPressure Leeward GCpn Value
        private float LeewardGCpn
        {
            get { return -1.0f; }
        }

        //Gets user entered value in the Parapet elevation label
        private float ParapetElevation
        {
            // Read only through GetKp, which runs only when combined net pressure is included.
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtParapetElevation.Text); }
        }

        private float GetKp()
        {
            try
            {
                // Kp = 2.01 * (elevation / Zg)^(2 / Alpha). An elevation half of Zg with Alpha 10
                // gives 2.01 * 0.5^0.2 ≈ 1.75. Unlike GetKz1Vzlue and GetDesignWinwardKz, this
                // height has no lower floor.
                return Convert.ToSingle(2.01f * Math.Pow(ParapetElevation / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg, 2 / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float GetG()
        {
            try
            {
                // A new parameters object is built on each call, and every pressure method calls
                // this, so G is read again for each row rather than held.
                Fig66A_D_Report_Parameters objFig66A_DParams = new Fig66A_D_Report_Parameters();
                return objFig66A_DParams.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /*Function to handle page 4 name change for the heading of qi+ at 436. */

        private string GetQiPlusHeaderValue()
        {
            try
            {
                // The option that selects qi+ in GetDesignWindQiqhPlus also picks one of the two
                // header texts.
                int intValue = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure);
                string[] objValues = { "qi+ = qh", "qi+ = qz *" };
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(intValue, objValues);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string GetUnitPressureLabel
        {
            get
            {
                // Each unit label is read from _GlobalReport on every access.
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
        private string GetUnitForceLabel
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }
        private string GetUnitMomentLabel
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString();

            }
        }

        public float GetKz1Vzlue()
        {
            try
            {
                // Reads the height from the text box that GetQiHiddenValue shows under option 2
                // and raises it to 15 when it is lower, so an entry of 10 is computed as 15.
                float fvalue = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtQiqz.Text);
                return Convert.ToSingle(2.01 * Math.Pow((fvalue < 15 ? 15 : fvalue) / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg, 2 / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        private string CPHiddenLabel
        {
            get
            {
                // Strictly greater: an angle of 80 gets no note, matching CalculateWinwardCp1,
                // which switches to 0.8 only above 80.
                if (GetWinwardAngle > 80)
                {
                    return "*For roof slopes greater than 80 degrees, use Cp = 0.8";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Names the row whose Cp the pressure methods pick in their switch. GetDesignWindP has no
        /// case for Leeward_wall or Side_wall, so those leave its cp at 0.
        /// </summary>
        enum RowHeader
        {
            Leeward_wall,
            Side_wall,
            Windward_NTR_1,
            Windward_NTR_2,
            Leeward_NTR,
            PTR_NTR_1,
            PTR_NTR_2,
            PTR_NTR_3,
            PTR_NTR_4,
            Cp
        };











        //Figure 66A to D - Page 3 - Design WindPressure calculation based on GcpiPlus.
        private float GetDesignWindPPlus(RowHeader rowHeader)
        {
            // Net pressure with the positive internal term: wq * g * cp - qi+ * GcpiPlus1, then
            // floored in magnitude by MinPressure.
            float wq, g, cp, qipls, minVac, p;

            try
            {
                wq = GetDesignWindQqh();
                g = Convert.ToSingle(GetG());
                cp = 0;
                qipls = GetDesignWindQiqhPlus();
                minVac = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                // MinPressure acts as a magnitude floor: a smaller nonzero result is pushed out to
                // it and keeps its sign.
                var NotMin = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetWallPressureLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = GetWallPressureSideWallCp;
                        break;
                    case RowHeader.Windward_NTR_1:
                        cp = CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        cp = CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        cp = CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        cp = normalWindAngleOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        cp = normalWindAngleTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        cp = normalWindAngleThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        cp = normalWindAngleFour;
                        break;
                    case RowHeader.Cp:
                        cp = DesignWindSurfaceCp;
                        break;

                }

                // Worked case: wq 20, g 0.85 and cp -0.5 give -8.5, and qi+ 20 times 0.18 gives
                // 3.6, so p is -12.1; with a MinPressure of 16 it becomes -16. A result of exactly
                // 0 stays 0, because Math.Sign(0) is 0.
                p = (Math.Abs(wq * g * cp - qipls * minVac) < NotMin ?
                    Math.Sign((wq * g * cp) - (qipls * minVac)) * NotMin : (wq * g * cp) - (qipls * minVac));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return p;
        }

        //Figure 66A to D - Page 3 - Design WindPressure calculation based on GcpiMinus.
        private float GetDesignWindPMinus(RowHeader rowHeader)
        {
            // Mirrors GetDesignWindPPlus with qi- and GcpiMinus1, so the two P columns differ only
            // through the internal pressure term.
            float wq, g, cp, qipls, minVac, p;

            try
            {
                wq = GetDesignWindQqh();
                g = Convert.ToSingle(GetG());
                cp = 0;
                qipls = GetDesignWindQiqhMinus();
                minVac = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                var NotMin = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        cp = GetWallPressureLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = GetWallPressureSideWallCp;
                        break;
                    case RowHeader.Windward_NTR_1:
                        cp = CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        cp = CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        cp = CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        cp = normalWindAngleOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        cp = normalWindAngleTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        cp = normalWindAngleThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        cp = normalWindAngleFour;
                        break;
                    case RowHeader.Cp:
                        cp = DesignWindSurfaceCp;
                        break;
                }

                // With the P+ example's external term of -8.5 and GcpiMinus1 of -0.18 on a qi- of
                // 20, p is -8.5 + 3.6 = -4.9, then floored to -16 when MinPressure is 16.
                p = (Math.Abs(wq * g * cp - qipls * minVac) < NotMin ?
                    Math.Sign((wq * g * cp) - (qipls * minVac)) * NotMin : (wq * g * cp) - (qipls * minVac));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return p;
        }

        //PAGE 4 - DESIGN WIND PRESSURE P VALUE CALCULATION
        private float GetDesignWindP(RowHeader rowHeader)
        {

            // Page 4 pressure: g * wq * (cp - 0.8), with no internal pressure term and the same
            // MinPressure magnitude floor.
            float g, wq, cp, undersideCp, minVac, p;

            try
            {

                g = Convert.ToSingle(GetG());
                wq = GetDesignWindQqh();
                cp = 0;
                undersideCp = Page4DesignWindUndersideCp;
                minVac = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Windward_NTR_1:
                        cp = CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        cp = CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        cp = CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        cp = normalWindAngleOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        cp = normalWindAngleTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        cp = normalWindAngleThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        cp = normalWindAngleFour;
                        break;
                    case RowHeader.Cp:
                        cp = Page4DesignWindCp;
                        break;
                }

                // With g 0.85, wq 20 and cp -0.18, the product is 17 * -0.98 = -16.66, kept as is
                // because its magnitude exceeds a floor of 16. A cp equal to 0.8 gives exactly 0.
                p = (Math.Abs(g * wq * (cp - undersideCp)) < minVac ?
                    Math.Sign(g * wq * (cp - undersideCp)) * minVac : g * wq * (cp - undersideCp));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return p;
        }

        //Calculate QP value.
        private float GetQp()
        {
            // Same product form as GetDesignWindQqh, with Kp and the parapet Kzth in place of Kh
            // and Kzth.
            try
            {
                float kp = GetKp();
                float kzthparapet = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzthParapet();
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * kp * kzthparapet * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region PAGE 5

        private float GetDesignWinwardKz(int index)
        {
            try
            {

                // Rebuilds the interval array from GlobalData on every call, so index has to refer
                // to the array the caller built from the same values.
                float MRH = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int indexHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                string sUnit = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] arrHeightIntervals = objWindCalculation.HeightIntervalArray(MRH, indexHeight, sUnit);

                // Option 1 of the main-wind option applies category floors; other options apply
                // only the floor of 15.
                int maintype = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.SP_DE_optMainWindAndComponent);

                // Column 1 of the interval row is the height at which Kz is evaluated.
                float Zval = arrHeightIntervals[index, 1];
                float Alpha = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;
                float Zg = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
                string Category = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category;

                // Under option 1 the height is raised to 100 for category A, to 30 for B and to 15
                // otherwise, each only when below it; a category B interval ending at 10 uses 30.
                // The result is 2.01 * (z / Zg)^(2 / Alpha).
                return Convert.ToSingle(maintype == 1 ?
                    (2.01f * Math.Pow((Zval < 100 && Category == "A" ? 100 : (Zval < 30 && Category == "B" ? 30 : (Zval < 15 ? 15 : Zval))) / Zg, (2 / Alpha))) :
                    (2.01f * Math.Pow((Zval < 15 ? 15 : Zval) / Zg, (2 / Alpha))));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                // qz differs from qh only in using this interval's Kz in place of Kh, so every
                // page 5 row shares all other factors.
                float kz = GetDesignWinwardKz(index);
                float kzth = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth;
                float kd = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd;
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * kz * kzth * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) * kd * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                // Same formula and floor as GetDesignWindPPlus, with the interval's qz as wq and
                // the constant windward Cp of 0.8. The result is printed on pages 5 and 6 and
                // drives the page 6 force.
                float wq = GetDesignWinwardQqz(index);
                float cp = GetWallPressureWinwardCp;
                float qipls = GetDesignWindQiqhPlus();
                float minVac = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float g = Convert.ToSingle(GetG());
                var NotMin = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(Math.Abs(wq * g * cp - qipls * minVac) < NotMin ?
                    Math.Sign((wq * g * cp) - (qipls * minVac)) * NotMin : (wq * g * cp) - (qipls * minVac));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                // The GcpiMinus1 counterpart of GetDesignWinwardPPlus, used on page 5 and for
                // every page 7 force.
                float wq = GetDesignWinwardQqz(index);
                float cp = GetWallPressureWinwardCp;
                float qipls = GetDesignWindQiqhMinus();
                float minVac = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float g = Convert.ToSingle(GetG());
                var NotMin = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(Math.Abs(wq * g * cp - qipls * minVac) < NotMin ?
                    Math.Sign((wq * g * cp) - (qipls * minVac)) * NotMin : (wq * g * cp) - (qipls * minVac));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region PAGE 6

        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                // Force = Area[index] * P / UnitPressureValue * UnitForceValue, so the pressure
                // factor is divided back out before the force factor is applied. With both factors
                // at 1, 150 square feet at 20 gives 3000.
                float sqrFt = Area[index];
                float Pnet = GetDesignWinwardPPlus(index);
                return (sqrFt * (Pnet / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue)) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] shear;
                // Accumulates from the top interval down: forces of 100, 200 and 300 at indices 0,
                // 1 and 2 give shear 600, 500 and 300, so each entry holds its own interval plus
                // all those above it.
                int iUpper = HeightArray.GetUpperBound(0);
                shear = new float[iUpper + 1];
                for (int i = iUpper; i >= 0; i--)
                {
                    // The top interval starts the total, and every lower one adds its force to the
                    // running shearValue.
                    if (i == iUpper)
                    {
                        shearValue = shear[i] = GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = shear[i] = GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                // shearValue is reset here, and the top interval assigns instead of adding, so two
                // runs never share a total.
                shearValue = 0;
                return shear;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] ybar;
                int iUpper = HeightArray.GetUpperBound(0);
                ybar = new float[iUpper + 1];
                for (int i = iUpper; i >= 0; i--)
                {
                    if (i == iUpper)
                    {
                        // Adds force times the interval midpoint, the average of columns 0 and 1.
                        // Intervals 0-15, 15-20 and 20-25 with forces 100, 200 and 300 give 6750
                        // at the top, then 10250, then 11000 at index 0.
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        ybar[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + fYbar;
                        ybar[i] = fYbar;
                    }
                }
                fYbar = 0;
                return ybar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int iUpper = HeightArray.GetUpperBound(0);
                // Writes straight into the Page6_MomentArray field and returns that same array,
                // which the caller assigns to the field again.
                Page6_MomentArray = new float[iUpper + 1];
                for (int i = iUpper; i >= 0; i--)
                {
                    // Moment about the interval's lower end: first moment minus shear times that
                    // end, then converted from force to moment units. With the figures above and
                    // unit factors of 1, index 0 gives 11000 and index 1 gives 10250 - 500 * 15 =
                    // 2750.
                    Page6_MomentArray[i] = (Page6_FYbarArray[i] -
                        (Page6_ShearArray[i] * HeightArray[i, 0])) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region PAGE 7
        /// <summary>
        /// Page 7 force: the same conversion as GetDesignWindForcesForce, using P- from
        /// GetDesignWinwardPMinus.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float sqrFt = Area[index];
                float Pnet = GetDesignWinwardPMinus(index);
                return (sqrFt * (Pnet / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue)) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] shear;
                int iUpper = HeightArray.GetUpperBound(0);
                shear = new float[iUpper + 1];
                for (int i = iUpper; i >= 0; i--)
                {
                    if (i == iUpper)
                    {
                        // Same top-down accumulation as the page 6 shear, built from the page 7
                        // forces.
                        shearValue = shear[i] = Page7_GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = shear[i] = Page7_GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                shearValue = 0;
                return shear;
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
                float[] ybar;
                int iUpper = HeightArray.GetUpperBound(0);
                ybar = new float[iUpper + 1];
                for (int i = iUpper; i >= 0; i--)
                {
                    if (i == iUpper)
                    {
                        // Top-down first-moment sum as on page 6; the top interval assigns fYbar,
                        // so a value left from an earlier run has no effect.
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        ybar[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * ((HeightArray[i, 1] + HeightArray[i, 0]) / 2) + fYbar;
                        ybar[i] = fYbar;
                    }
                }
                return ybar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int iUpper = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[iUpper + 1];
                for (int i = iUpper; i >= 0; i--)
                {
                    // Moment about each interval's lower end from the page 7 shear and
                    // first-moment fields, in the same form as page 6.
                    Page7_MomentArray[i] = (Page7_FYbarArray[i] -
                        (Page7_ShearArray[i] * HeightArray[i, 0])) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region COMMON DATA

        private float CalculateWinwardCp1()
        {
            try
            {
                // Interpolates cells of _arrWindwardNormalToWind_Second but takes the angle and hl
                // bounds from _arrWindwardNormalToWind; the two tables share keys, so the bounds
                // are the same. The raw angle is kept for the above-80 check.
                float fHl, fWinwardAngle, fSlopeAngle;
                fHl = GetHl;
                fWinwardAngle = GetWinwardAngle;
                fSlopeAngle = GetWinwardAngle == 90 ? 89.99f : GetWinwardAngle;

                float fWinwardAngleTo, fHlTo;
                fWinwardAngleTo = fSlopeAngle == 90 ? 89.99f : fSlopeAngle;
                fHlTo = fHl;

                // Same bracket indices as CalculateWinwardCp, with the To indices held at row 5
                // and column 10.
                int iHlFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(fHl, _arrWindwardNormalToWind, 1, 2);
                int iHlTo = iHlFrom == 5 ? 5 : iHlFrom + 1;
                int iWinwardAngleFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndexForRow(fSlopeAngle, _arrWindwardNormalToWind, 1, 2);
                int iWinwardAngleTo = iWinwardAngleFrom == 10 ? 10 : iWinwardAngleFrom + 1;

                float fIC = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, iHlTo, iWinwardAngleTo, 2, 2);
                float fIB = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, iHlTo, iWinwardAngleFrom, 2, 2);

                // fIA and fI are the angle bounds and fIIA and fIIIA the hl bounds; fIC, fIB, fID
                // and fIE are cell values from the second table.
                float fIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iWinwardAngleTo, 1, 2);
                float fI = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iWinwardAngleFrom, 1, 2);

                float fID = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, iHlFrom, iWinwardAngleTo, 2, 2);
                float fIE = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, iHlFrom, iWinwardAngleFrom, 2, 2);

                float fIIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlTo, 1, 2, 1);

                float fIIIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, iHlFrom, 1, 2, 1);

                // Interpolates along the angle on the From hl row (INTERPOLATION1) and the To hl
                // row (INTERPOLATION2). With angle bounds 25 and 30 holding 0.3 and 0.3 on row
                // 0.25 and 0.2 and 0.2 on row 0.5, any angle between them gives 0.3 and 0.2.
                float INTERPOLATION1 = fSlopeAngle == 90 ? fID - fIE + fIE : (fID - fIE) / (fIA - fI) * (fWinwardAngleTo - fI) + fIE;
                float INTERPOLATION2 = fSlopeAngle == 90 ? fIC - fIB + fIB : (fIC - fIB) / (fIA - fI) * (fWinwardAngleTo - fI) + fIB;
                // Then along hl between those results: with hl 0.375 between 0.25 and 0.5, (0.2 -
                // 0.3) / 0.25 * 0.125 + 0.3 = 0.25.
                float INTERPOLATION3 = fSlopeAngle == 90 ? INTERPOLATION2 - INTERPOLATION1 + INTERPOLATION1 : (INTERPOLATION2 - INTERPOLATION1) / (fIIA - fIIIA) * (fHlTo - fIIIA) + INTERPOLATION1;

                // Above 80 degrees the interpolated value is replaced by 0.8, matching the note
                // CPHiddenLabel shows.
                float fCValue = fWinwardAngle > 80 ? 0.8f : INTERPOLATION3;

                return fCValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float CalculateLeewardCp()
        {
            try
            {
                float fHl, fLeewardAngle;
                fHl = GetHl;
                // An angle of 90 is read as 89.99, just below the last angle key.
                fLeewardAngle = GetLeewardAngle == 90 ? 89.99f : GetLeewardAngle;

                float fLeewardAngleTo, fHlTo;
                fLeewardAngleTo = fLeewardAngle;
                fHlTo = fHl;

                // The To indices stay inside the table: the angle index stops at column 4 and the
                // hl index at row 5.
                int iLeewardAngleFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndexForRow(fLeewardAngle, _arrLeewardNormalToWind, 1, 2);
                int iLeewardAngleTo = iLeewardAngleFrom == 4 ? 4 : iLeewardAngleFrom + 1;
                int iHlFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(fHl, _arrLeewardNormalToWind, 1, 2);
                int iHlTo = iHlFrom == 5 ? 5 : iHlFrom + 1;

                float fIC = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, iHlTo, iLeewardAngleTo, 2, 2);
                float fIB = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, iHlTo, iLeewardAngleFrom, 2, 2);

                float fIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, iLeewardAngleTo, 1, 2);
                float fI = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, iLeewardAngleFrom, 1, 2);

                float fID = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, iHlFrom, iLeewardAngleTo, 2, 2);
                float fIE = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, iHlFrom, iLeewardAngleFrom, 2, 2);

                float fIIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, iHlTo, 1, 2, 1);

                float fIIIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, iHlFrom, 1, 2, 1);

                // Angle interpolation on each bracketing hl row. With bounds 10 and 15 holding
                // -0.3 and -0.5 on row 0.25, an angle of 12 gives (-0.5 + 0.3) / 5 * 2 - 0.3 =
                // -0.38.
                float INTERPOLATION1 = fLeewardAngle == 90 ? fID - fIE + fIE : (fID - fIE) / (fIA - fI) * (fLeewardAngleTo - fI) + fIE;
                float INTERPOLATION2 = fLeewardAngle == 90 ? fIC - fIB + fIB : (fIC - fIB) / (fIA - fI) * (fLeewardAngleTo - fI) + fIB;
                // Then along hl between the two row results, in the same form as the windward
                // methods.
                float INTERPOLATION3 = (INTERPOLATION2 - INTERPOLATION1) / (fIIA - fIIIA) * (fHlTo - fIIIA) + INTERPOLATION1;

                float fCValue = INTERPOLATION3;

                return fCValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //NormalWindAngle calculation
        private void CalculateNormalWindAngle()
        {
            try
            {
                // Only hl varies here: each of the four value columns is interpolated by hl alone,
                // and the results go into the shared fields instead of a return value.
                float hl = GetHl;
                float normalAngleTo;
                normalAngleTo = hl;

                int hlFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(hl, _arrNormalWindAngle, 1, 2);
                int hlT = hlFrom + 1; //Since normalAngleTo is supplied as hl , we don't need to find match index becuase hlTo is in between.

                // fIA/fIB, fIC/fID, fIE/fIF and fII/fIJ are the From and To values of the four
                // value columns, and fIG/fIH are the hl keys that bound the input.
                float fIA = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlFrom, 1, 2, 2);
                float fIB = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlT, 1, 2, 2);

                float fIC = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlFrom, 1, 2, 3);
                float fID = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlT, 1, 2, 3);

                float fIE = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlFrom, 1, 2, 4);
                float fIF = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlT, 1, 2, 4);

                float fII = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlFrom, 1, 2, 5);
                float fIJ = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlT, 1, 2, 5);

                float fIG = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlFrom, 1, 2, 1);
                float fIH = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, hlT, 1, 2, 1);

                // Each result is a straight line through its two values: with hl keys 0.5 and 1,
                // values -0.9 and -0.7 and an hl of 0.75, the result is (-0.7 + 0.9) / 0.5 * 0.25
                // - 0.9 = -0.8.
                float NormalWindAngle1 = (fIB - fIA) / (fIH - fIG) * (normalAngleTo - fIG) + fIA;
                float NormalWindAngle2 = (fID - fIC) / (fIH - fIG) * (normalAngleTo - fIG) + fIC;
                float NormalWindAngle3 = (fIF - fIE) / (fIH - fIG) * (normalAngleTo - fIG) + fIE;
                float NormalWindAngle4 = (fIJ - fII) / (fIH - fIG) * (normalAngleTo - fIG) + fII;

                // These fields are read later by the report parameters and by the page 3 and page
                // 4 PTR or NTR rows and their P values.
                normalWindAngleOne = NormalWindAngle1;
                normalWindAngleTwo = NormalWindAngle2;
                normalWindAngleThree = NormalWindAngle3;
                normalWindAngleFour = NormalWindAngle4;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float GetDesignWindQqh()
        {
            try
            {
                // qh = Constant * Kh * Kzth * Kd * V^2 * ImportanceFactor * UnitPressureValue. The
                // force methods divide that trailing UnitPressureValue back out before converting
                // to force.
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd *
                    Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue
                    );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float q = 0;
                // Option 1 gives the same value as GetDesignWindQqh, and option 2 swaps Kh for the
                // value GetKz1Vzlue computes from the entered height. Any other option returns 0,
                // which removes the internal term from P+.
                switch (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure))
                {
                    case 1:
                        q = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd *
                    Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue
                    );
                        break;
                    case 2:
                        // GetKz1Vzlue parses F66_txtQiqz, so under option 2 a non-numeric entry
                        // throws FormatException here.
                        q = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant *
                         GetKz1Vzlue() *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd *
                    Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue
                    );
                        break;
                }
                return q;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private float GetDesignWindQiqhMinus()
        {
            try
            {
                // Does not depend on the velocity-pressure option: qi- always equals qh.
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd *
                    Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor *
                    WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue
                    );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Assigns array values that are mentioned in the grid to be calculated with area
        private void AssignArrayValues()
        {
            //Value used to hold the calculations.
            float fValue = 0;
            try
            {
                // Areas of at most 100 and above 1000 give the same result from both formulas
                // below, -1.3 and -1.04.
                float fArea = GetFig66_Area;
                // First formula, for the windward table: 1 up to 100, 1.5454 * area^-0.0959 up to
                // 1000, 0.8 above, all times -1.3. An area of 500 gives about 1.5454 * 0.551 *
                // -1.3 ≈ -1.11.
                fValue = Convert.ToSingle((fArea <= 100 ? 1 :
                    (fArea <= 1000 ? 1.5454 * Math.Pow(fArea, -0.0959) : 0.8)) * -1.3);

                // Writes the angle-10 column of the rows keyed 1 and 1000, the cells
                // CalculateWinwardCp interpolates for large hl at low angles.
                _arrWindwardNormalToWind[4, 1] = fValue;
                _arrWindwardNormalToWind[5, 1] = fValue;

                float value = 0;
                // Second formula, for the normal wind angle table, is linear in pieces: 1 up to
                // 100, 1.1 - 0.001x up to 200, 0.925 - 0.000125x up to 1000, and 0.8 above. The
                // pieces meet: 200 gives 0.9 either way and 1000 gives 0.8.
                if (fArea <= 100)
                {
                    value = 1;
                }
                else if (fArea <= 200)
                {
                    // An area of 150 gives -0.15 + 1.1 = 0.95, which becomes -1.235 after the -1.3
                    // factor.
                    value = (-0.001f) * fArea + 1.1f;
                }
                else if (fArea > 1000)
                {
                    value = 0.8f;
                }
                else if (fArea <= 1000)
                {
                    // Reached for areas above 200 and up to 1000. An area that fails every
                    // comparison, such as NaN, leaves value at 0.
                    value = (-0.000125f) * fArea + 0.925f;
                }
                fValue = -1.3f * value;

                // Writes column 1 of the rows keyed 1 and 1000 in _arrNormalWindAngle, which
                // CalculateNormalWindAngle interpolates next.
                _arrNormalWindAngle[3, 1] = fValue;
                _arrNormalWindAngle[4, 1] = fValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
