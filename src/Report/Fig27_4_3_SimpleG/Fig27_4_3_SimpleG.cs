/*
 * Fills a Reporting Services local report with wind-pressure results computed from values held in
 * GlobalData: job details, velocity-pressure parameters, roof zone and wall pressure coefficients,
 * overhang pressures, and per-height design forces with running shear and moment. GetReportData
 * drives the whole run. It calls ComputeValues to set qh and the per-row height array Z_Array,
 * writes the area-based entries into the coefficient table, and interpolates the four zone
 * coefficients. It then builds one list per subreport table and the page 5 and 6 force arrays. The
 * lists stay in fields until the SubreportProcessing handler hands them out by subreport path, and
 * most helpers re-read text boxes and option groups in GlobalData on every call.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Reporting.WinForms;

using WindAnalysis.Data;
using WindAnalysis.Report;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.Topogarphy_SubReport;
#endregion

namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    /// <summary>
    /// Home of Fig27_4_3_SimpleG class which is implementation of IReport interface.
    /// </summary>
    public class Fig27_4_3_SimpleG : WindAnalysis.Report.IReport
    {
        #region INITIAL COEFFICIENTS
        /// <summary>
        /// Interpolated roof coefficients for the four distance zones (0 to H/2, H/2 to H, H to 2H,
        /// beyond 2H). They stay 0 until CalculateCpValues runs, so every list or pressure helper
        /// that reads them must be used after that call.
        /// </summary>
        private float cpOne;
        private float cpTwo;
        private float cpThree;
        private float cpFour;

        /// <summary>
        /// Per-row areas from AreaCalculation, indexed like the height-interval rows. GetReportData
        /// assigns it just before the page 5 and 6 lists are built, and those builders and both
        /// force helpers index it directly with the row index.
        /// </summary>
        private float[] Area;
        /// <summary>
        /// Page 5 results per height row for the positive internal pressure case: cumulative shear,
        /// cumulative force times mid-height, and moment about the row's lower height. Entry 0 of
        /// the shear and moment arrays feeds the base shear and base moment report parameters.
        /// </summary>
        private float[] Page5_ShearArray = null;
        private float[] Page5_FYbarArray = null;
        private float[] Page5_MomentArray = null;

        /// <summary>
        /// Same three per-row arrays for the negative internal pressure case, filled by the page 6
        /// builders from Page6_GetDesignWindForcesForce.
        /// </summary>
        private float[] Page6_ShearArray = null;
        private float[] Page6_FYbarArray = null;
        private float[] Page6_MomentArray = null;

        /// <summary>
        /// Running sums shared by the shear and force-times-height builders of both pages. Each
        /// builder assigns rather than adds on its first (last-index) row, so a value left over
        /// from an earlier run never leaks into a new array.
        /// </summary>
        private float shearValue;
        private float fYbar;
        #endregion

        #region GLOBAL DECLARATIONS

        /// <summary>
        /// The height intervals array in float format.
        /// </summary>
        public float[] Z_Array = null;

        /// <summary>
        /// Velocity pressure at the mean roof height, set by ComputeValues and used as the qh
        /// factor in every roof, wall and overhang pressure, and as the internal-pressure velocity
        /// for the negative case.
        /// </summary>
        private float qh;
        private float MeanRoofHeight;
        /// <summary>
        /// Coefficient lookup table: the first column holds increasing keys that CalculateCpValues
        /// looks Hl up against, and the other columns hold one coefficient per roof zone.
        /// AssignArrayValues overwrites column 1 of the rows keyed 1 and 1000 with the area-reduced
        /// value before each interpolation; because the array is an instance field, that overwrite
        /// stays in place for any later call on the same object.
        /// </summary>
        private float[,] _arrNormalWindAngle = {{-1f, -1f, -1f, -1f, -1f}, 
                                               {0f,   -0.9f, -0.9f, -0.5f, -0.3f},
                                               {0.5f, -0.9f, -0.9f, -0.5f, -0.3f},
                                               {1f,   0f,    -0.7f, -0.7f, -0.7f},
                                               {1000f,0f,    -0.7f, -0.7f, -0.7f}};

        /// <summary>
        /// Replaced by a new instance in every method that needs the height intervals; it is only
        /// used to call HeightIntervalArray.
        /// </summary>
        WindCalculation objWindCalculation;

        /// <summary>
        /// One list per subreport table. GetReportData fills them all before the viewer refreshes,
        /// and LocalReport_SubreportProcessing passes them out; they are null until GetReportData
        /// has run.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;
        private List<Fig27_4_3_SimpleG_Pressure_Fields> objDesignWindPressure;
        private List<Fig27_4_3_SimpleG_Pressure_Fields> objRoofPressureCoefficients;
        private List<Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields> objDesignWindPressureOverhang;
        private List<Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        private List<Fig27_4_3_SimpleG_Pressure_Fields> objPage4_WallPressure;
        private List<Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields> objDesignWinwardWall;
        private List<Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields> objPage5_DesignWindForces;
        private List<Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields> objPage6_DesignWindForces;
        private List<Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields> objPerpendicularOverhang;

        /// <summary>
        /// Row selector for the pressure helpers. The first four values pick the
        /// perpendicular-direction coefficients, H2 through GreaterThan2H pick the interpolated
        /// distance-zone coefficients, Cp picks the fixed -0.18 value, and the last two pick the
        /// leeward and side wall coefficients. A value a helper's switch does not list leaves cp at
        /// 0.
        /// </summary>
        private enum rowHeader
        {
            Windward_Quarter = 0,
            Center_Half,
            Leward_Quarter,
            Alternate_Windward,
            // Roof Coefficient 
            H2,
            H2_H,
            H_2H,
            GreaterThan2H,
            Cp,
            // wall coefficient
            Leeward_wall,
            Side_wall
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Computes the basic values and the height intervals array in float format.
        /// </summary>
        public void ComputeValues()
        {
            // Must run before any pressure helper, because it sets qh and Z_Array, and
            // GetDesignWinwardPPlus and GetDesignWinwardPMinus index Z_Array by height row.
            MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
            // OptHeights and IndicateHeights control how HeightIntervalArray splits the height.
            // The page 4, 5 and 6 builders pass the same three inputs again, so Z_Array lines up
            // with their rows only while these globals stay unchanged between calls.
            int OptHeights = GlobalData.GetRadioButtonGroupSelectedIndex
                (GlobalData.AP_GM_Intervals_optHeights);
            string IndicateHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;


            objWindCalculation = new WindCalculation();
            float[,] arrHeight = objWindCalculation.HeightIntervalArray
                (MeanRoofHeight, OptHeights, IndicateHeights);

            //Height interval in float array
            int indexFlt = 0;
            // GetUpperBound(0) + 1 is the row count of the interval array, so Z_Array gets one
            // entry per height row.
            Z_Array = new float[arrHeight.GetUpperBound(0) + 1];

            // The loop runs from the last row down, but each row is copied to the same index, so
            // the direction has no effect on the result.
            for (indexFlt = arrHeight.GetUpperBound(0); indexFlt >= 0; indexFlt--)
            {
                // Only column 1 of each row is kept. It is the second height printed in every row
                // label, and the height at which page 4 evaluates Kz and qz.
                Z_Array[indexFlt] = arrHeight[indexFlt, 1];
            }
            // Evaluated at the same mean roof height used for the intervals, so the qh column on
            // every page matches the mean-roof-height velocity pressure.
            qh = GlobalData.QzatZ_Chapt27
                    (GlobalData._GlobalReportAP.MeanRoofHeight);

        }


        /// <summary>
        /// Gets the report data.
        /// </summary>
        /// <param name="reportViewer">The report viewer.</param>
        public void GetReportData(ReportViewer reportViewer)
        {
            // The steps below depend on their order. ComputeValues runs first, AssignArrayValues
            // runs before CalculateCpValues, and CalculateCpValues runs before the roof and
            // overhang lists. Area is set before the page 5 and 6 lists, and those lists run
            // before the base shear and moment parameters, which read entry 0 of arrays the lists
            // fill.
            try
            {
                ComputeValues();

                // Manifest resource name of the report definition; the parameter names and
                // subreport data source names used below must match what that definition declares.
                reportViewer.LocalReport.ReportEmbeddedResource =
         "WindAnalysis.V9Reports.Fig27_4_3_SimpleG.Fig27_4_3_SimpleG.rdlc";

                #region JOB INFORMATIO REPORT PARAMETERS

                // Job header values come from a JobInformation instance and are passed as plain
                // text with ToString.
                JobInformation.JobInformation objJobInformation 
                    = new JobInformation.JobInformation();

                ReportParameter rpCompanyName = new ReportParameter("companyName",
                    objJobInformation.CompanyName.ToString());

                ReportParameter rpProject = new ReportParameter("project",
                    objJobInformation.Project.ToString());

                ReportParameter rpSubject = new ReportParameter("subject",
                    objJobInformation.Subject.ToString());

                ReportParameter rpLocation = new ReportParameter("location",
                    objJobInformation.Location.ToString());

                ReportParameter rpFile = new ReportParameter("file",
                    objJobInformation.File.ToString());

                ReportParameter rpDate = new ReportParameter("date",
                    objJobInformation.Date.ToString());

                ReportParameter rpEngg = new ReportParameter("eng",
                    objJobInformation.Engg.ToString());

                #endregion

                #region STATUTORY INFORMATION REPORT PARAMETERS

                // Passed as a parameter so the report can show or hide the equals sign through
                // data rather than a fixed text box.
                ReportParameter rpEqualTo = new ReportParameter("equalTo", "=");
                
                // Header text for the positive internal velocity pressure, chosen from the
                // velocity-pressure option by GetQiPlusHeaderValue.
                ReportParameter rpQiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue",
                    GetQiPlusHeaderValue());

                // Unit labels are read from the global report settings, so the headings follow the
                // unit selection that also scales forces, moments and the minimum pressure.
                ReportParameter rpUnitPressure = new ReportParameter("unitPressure",
                        GetUnitPressureLabel);

                ReportParameter rpUnitForce = new ReportParameter("unitForce",
                        GetUnitForceLabel);

                ReportParameter rpUnitMoment= new ReportParameter("unitMoment",
                        GetUnitMomentLabel);

                // Supplies the statutory values; each property is formatted here with a fixed
                // number of decimals and, for dimensional values, a unit suffix such as ft or mph.
                Fig27_4_3_SimpleG_Report_Parameters objReport_Parameters = new
                     Fig27_4_3_SimpleG_Report_Parameters();

                ReportParameter rpQi = new ReportParameter("qi", 
                    objReport_Parameters.Qi);

                ReportParameter rpConstant = new ReportParameter("constant",
                    objReport_Parameters.Constant.ToString("N5"));

                ReportParameter rpMeanSeaLevel = new ReportParameter("meanSeaLevel",
                    objReport_Parameters.MeanSeaLevel.ToString("N2") + " ft");

                ReportParameter rpAirDensity = new ReportParameter("airDensity",
                    objReport_Parameters.AirDensity.ToString("N4") + " lb/cu ft");

                ReportParameter rpCategory = new ReportParameter("category",
                    objReport_Parameters.Category);

                ReportParameter rpExposureCategory = new ReportParameter("exposureCategory",
                    objReport_Parameters.ExposureCategory);

                ReportParameter rpExposureCategoryConstant = new
                    ReportParameter("exposureCategoryConstant",
                    objReport_Parameters.ExposureCategoryConstant);

                ReportParameter rpAlpha = new ReportParameter("alpha",
                    objReport_Parameters.Alpha.ToString("N2"));

                ReportParameter rpZg = new ReportParameter("zg",
                    objReport_Parameters.Zg.ToString("N2") + " ft");

                ReportParameter rpBasicWindSpeed = new ReportParameter("basicWindSpeed",
                    objReport_Parameters.BasicWindSpeed.ToString("N2") + " mph");

                ReportParameter rpStructureHeight = new ReportParameter("structureHeight",
                    objReport_Parameters.StructureHeight.ToString("N2") + " ft");

                ReportParameter rpKh = new ReportParameter("kh",
                    objReport_Parameters.Kh.ToString("N2"));

                // Kzz and Kzz1 are passed without a format string, so they appear with default
                // float formatting instead of the two decimals used for the neighbouring factors.
                ReportParameter rpKzz = new ReportParameter("kzz",
                   objReport_Parameters.Kzz.ToString());

                ReportParameter rpKzz1 = new ReportParameter("kzz1",
                    objReport_Parameters.Kzz1.ToString());

                ReportParameter rpKzt = new ReportParameter("kzt",
                    objReport_Parameters.Kzt.ToString("N2"));

                ReportParameter rpTopography = new ReportParameter("topography",
                    objReport_Parameters.Topography.ToString());

                ReportParameter rpKd = new ReportParameter("kd",
                    objReport_Parameters.Kd.ToString("N2"));

                ReportParameter rpG = new ReportParameter("g",
                    objReport_Parameters.G.ToString("N2"));

                // The hidden label and value pairs carry text that the report displays only when
                // the parameter object fills them, letting optional lines collapse to empty.
                ReportParameter rpHiddenReductionFactorLabel = new ReportParameter
                    ("hiddenReductionFactorLabel", 
                    objReport_Parameters.HiddenReductionFactorLabel);

                // Aog
                ReportParameter rpHiddenAogLabel = new ReportParameter("hiddenAogLabel",
                        objReport_Parameters.HiddenAogLabel);

                ReportParameter rpHiddenAogValue = new ReportParameter("hiddenAogValue",
                        objReport_Parameters.HiddenAogValue);

                // Vi
                ReportParameter rpHiddenViLabel = new ReportParameter("hiddenViLabel",
                        objReport_Parameters.HiddenViLabel);

                ReportParameter rpHiddenViValue = new ReportParameter("hiddenViValue",
                        objReport_Parameters.HiddenViValue);

                ReportParameter rpHiddenEqualTo = new ReportParameter("hiddenEqualTo",
                        objReport_Parameters.HiddenEqualTo);

                #endregion

                #region TOPOGRAPHY SUBREPORT PARAMETERS

                // Topography subreport values come from their own object; lengths get a ft suffix,
                // and ratios and multipliers are shown with two decimals.
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new
                    AP_Topogarphy_SubReport();

                ReportParameter rpLh = new ReportParameter("lh",
                        objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");

                ReportParameter rpH = new ReportParameter("h",
                        objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");

                ReportParameter rpH_Lh = new ReportParameter("h_lh",
                        objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));

                ReportParameter rpK1 = new ReportParameter("k1",
                    objAP_Topogarphy_SubReport.K1.ToString("N2"));

                ReportParameter rpX = new ReportParameter("x",
                    objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");

                ReportParameter rpX_Lh = new ReportParameter("x_lh",
                    objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));

                ReportParameter rpK2 = new ReportParameter("k2Value",
                    objAP_Topogarphy_SubReport.K2Value.ToString("N2"));

                ReportParameter rpZ_Lh = new ReportParameter("z_lh",
                    objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));

                ReportParameter rpK3_H = new ReportParameter("k3_h",
                    objAP_Topogarphy_SubReport.K3_H.ToString("N2"));

                // Fixed heading text for the third topographic factor column.
                ReportParameter rpHeading = new ReportParameter("heading",
                    "K3");

                ReportParameter rpCondition = new ReportParameter("condition", 
                    objReport_Parameters.Condition);

                #endregion

                #region PAGE 3
                // Page 3 header values. Ratio and each coefficient re-read and parse the
                // rise-to-span text box through the Ratio property every time they are evaluated.
                ReportParameter rpRatio = new ReportParameter("ratio", 
                    this.Ratio.ToString("N3"));

                // Formatted to three decimals here, while the page 3 table rows show the same
                // coefficient with two.
                ReportParameter rpCpWindward = new ReportParameter("cpWindward",
                    this.GetCpWindward().ToString("N3"));

                ReportParameter rpCpCenter = new ReportParameter("cpCenter", 
                    this.CpCenter.ToString("N3"));

                ReportParameter rpCpLeeward = new ReportParameter("cpLeeward", 
                    this.CpLeeward.ToString("N3"));

                // Zero-based index of the condition option. Index 0 with a ratio in [0.2, 0.3)
                // turns on the alternate windward coefficient. The same test appears in the four
                // parameters below, in the page 3 pressure list, in the perpendicular overhang
                // list and in GetCpWinwardValue, so all of them must change together.
                int OptCondition = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.F27_4_3_optCondition);
                float ratio1 = this.Ratio;
                // When the test fails, these four parameters are empty strings, so the alternate
                // line on page 3 shows nothing.
                ReportParameter rpAlternateLabel = new ReportParameter("alternateLabel",
                    OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f
                    ? "Alternate Cp" : "");

                ReportParameter rpCpWinwardLabel = new ReportParameter("cpWinwardLabel",
                    OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f
                    ? "Cp (Windward)" : "");

                // For example, with condition 0 and ratio 0.25 the value is 6 * 0.25 - 2.1 =
                // -0.600.
                ReportParameter rpCpWinwardValue = new ReportParameter("cpWinwardValue",
                    OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f
                    ? this.GetCpWinwardValue().ToString("N3") : "");

                ReportParameter rpHiddenEqualToPage3 = new ReportParameter("hiddenEqualToPage3",
                    OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f
                    ? "=" : "");

                // Label and value for the qi height line, both picked by the velocity-pressure
                // option.
                ReportParameter rpHiddenQiLabel = new ReportParameter("hiddenQiLabel",
                    this.GetQiHiddenLabel());

                ReportParameter rpHiddenQiValue = new ReportParameter("hiddenQiValue",
                   this.GetQiHiddenValue());

                // Hl is parsed from its text box on each access; a blank or non-numeric entry
                // makes Convert.ToSingle throw FormatException, which propagates out of
                // GetReportData.
                ReportParameter rpHL = new ReportParameter("hl",
                    this.Hl.ToString("N2"));

                // The area line appears only for Hl above 0.5. Only the table rows keyed 1 and
                // 1000 carry the area-reduced coefficient, and those rows bound Hl values above
                // 0.5.
                ReportParameter rpHiddenAreaLabel = new ReportParameter("hiddenAreaLabel",
                        this.Hl > 0.5f ? "Reduction factor uses Area (sq ft) =" : "");

                ReportParameter rpHiddenAreaValue = new ReportParameter("hiddenAreaValue",
                        this.Hl > 0.5f ? this.WindDirectedArea.ToString("N2") : "");

                // Minimum pressure converted to the selected pressure unit for display, while the
                // pressure helpers clamp against the unconverted MinPressure.
                ReportParameter rpMinUnitPressure = new ReportParameter("minUnitPressure",
                    this.GetMinUnitPressure().ToString("N2"));
                #endregion

                #region VARIOUS FUNCTION CALL

                // Writes the area-reduced coefficient into the lookup table; it must precede
                // CalculateCpValues, or the interpolation would read the table's initial zeros in
                // those cells.
                AssignArrayValues();

                objInternalPressureCoefficient =
                        GetFig27_4_3_SimpleG_Page2_InternalPressureCoefficient();

                // The perpendicular-direction list does not read cpOne through cpFour, so it can
                // be built before CalculateCpValues.
                objDesignWindPressure = GetFig27_4_3_SimpleG_Page3_DesignWindPressure();

                // Sets cpOne through cpFour, which the roof coefficient and overhang lists below
                // read.
                CalculateCpValues();

                objRoofPressureCoefficients =
                        GetFig27_4_3_SimpleG_Page3_RoofPressureCoefficients();

                objDesignWindPressureOverhang =
                        GetFig27_4_3_SimpleG_Page3_DesignWindPressureOverhang();

                objWallPressureCoefficient =
                        GetFig27_4_3_SimpleG_Page4_WallPressureCoefficient();

                objPage4_WallPressure = GetFig27_4_3_SimpleG_Page4_WallPressure();

                objDesignWinwardWall = GetFig27_4_3_SimpleG_Page4_DesignWinwardWall();

                // Also independent of the interpolated coefficients; it reads the
                // perpendicular-direction coefficients and the fixed underside value only.
                objPerpendicularOverhang = GetFig27_4_3_SimpleG_Page3_PerpendicularOverhang();

                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Must be assigned before the page 5 and 6 builders, which index Area by row and
                // would fail on a null array.
                Area = objAreaCalculation.CalculateAreas();

                // Each builder also fills its page's shear, force-times-height and moment arrays,
                // which the base parameters below read.
                objPage5_DesignWindForces = GetFig27_4_3_SimpleG_Page5_DesignWindForces();
                objPage6_DesignWindForces = GetFig27_4_3_SimpleG_Page6_DesignWindForces();
                #endregion

                // Both pages report the same total, since both use the single Area array.
                ReportParameter rpPage5_TotalArea = new ReportParameter("page5_TotalArea",
                    Area.Sum().ToString("N0"));

                // Entry 0 accumulates every row's force, so it is the base value; if
                // HeightIntervalArray yields no rows, this indexing throws.
                ReportParameter rpPage5_BaseShear = new ReportParameter("page5_BaseShear",
                    Page5_ShearArray[0].ToString("N0"));

                ReportParameter rpPage5_BaseMoment = new ReportParameter("page5_BaseMoment",
                    Page5_MomentArray[0].ToString("N0"));

                ReportParameter rpPage6_TotalArea = new ReportParameter("page6_TotalArea",
                    Area.Sum().ToString("N0"));

                ReportParameter rpPage6_BaseShear = new ReportParameter("page6_BaseShear",
                    Page6_ShearArray[0].ToString("N0"));

                ReportParameter rpPage6_BaseMoment = new ReportParameter("page6_BaseMoment",
                    Page6_MomentArray[0].ToString("N0"));

                // Only drops the local reference; the parameter values were already copied into
                // the ReportParameter objects as strings.
                objReport_Parameters = null;

                // Every parameter goes to the viewer in one call, so each name here must match a
                // parameter the report definition declares.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                 rpCompanyName,rpProject, rpSubject,rpLocation,rpFile,
                    rpDate,rpEngg, rpQi, rpConstant, rpMeanSeaLevel, 
                    rpAirDensity, rpCategory, rpExposureCategory, 
                    rpExposureCategoryConstant, rpAlpha, rpZg, rpBasicWindSpeed,
                    rpStructureHeight,rpKh, rpKzz, rpKzz1, rpKzt, rpTopography, rpKd, rpG,
                    rpHiddenReductionFactorLabel,rpHiddenAogLabel,rpHiddenAogValue,
                    rpHiddenViLabel, rpHiddenViValue, rpHiddenEqualTo,rpLh, rpH, rpH_Lh,
                    rpK1, rpX, rpX_Lh, rpK2, rpZ_Lh, rpK3_H, rpHeading,rpCondition,rpRatio,
                    rpCpWindward, rpCpCenter, rpCpLeeward, rpAlternateLabel,rpCpWinwardLabel,
                    rpCpWinwardValue,rpHiddenEqualToPage3, rpHiddenQiLabel, rpHiddenQiValue,
                    rpHL, rpHiddenAreaLabel, rpHiddenAreaValue, rpMinUnitPressure,
                    rpPage5_TotalArea, rpPage5_BaseShear, rpPage5_BaseMoment,rpPage6_TotalArea,
                    rpPage6_BaseShear, rpPage6_BaseMoment, rpEqualTo, rpQiPlusHeaderValue,
                    rpUnitPressure, rpUnitForce, rpUnitMoment});

                // The main report receives no data sources; all table data reaches the subreports
                // through the SubreportProcessing handler.
                reportViewer.LocalReport.DataSources.Clear();

                // adding subreport event
                reportViewer.LocalReport.SubreportProcessing +=
                    new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                // Refreshing both the local report and the viewer makes the viewer reprocess with
                // the new parameters and raise subreport events, which read the list fields filled
                // above.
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
        /// Handles the SubreportProcessing event of the LocalReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SubreportProcessingEventArgs"/> instance 
        /// containing the event data.</param>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Each list is handed to its subreport and kept, so a second processing pass for the
                // same subreport gets the same data.
                switch (e.ReportPath)
                {
                    // ReportPath values and data source names must match the subreport and dataset
                    // names in the report definition; an unmatched path reaches the default case
                    // and gets no data.
                    case "Fig27_4_3_SimpleG_Page2":
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient",
                            objInternalPressureCoefficient));
                        break;
                    // Page 3 holds four tables, so four data sources are added for that one
                    // subreport.
                    case "Fig27_4_3_SimpleG_Page3":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("RoofPressureCoefficients", objRoofPressureCoefficients));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureOverhang", objDesignWindPressureOverhang));
                        e.DataSources.Add(new ReportDataSource("PerpendicularOverhang", objPerpendicularOverhang));
                        break;
                    // Page 4 combines the wall coefficient table, the leeward and side wall
                    // pressures and the per-height windward wall pressures.
                    case "Fig27_4_3_SimpleG_Page4":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page4_WallPressure", objPage4_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;
                    case "Fig27_4_3_SimpleG_Page5":
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindForces", objPage5_DesignWindForces));
                        break;
                    case "Fig27_4_3_SimpleG_Page6":
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region PAGE FUNCTIONS CALL

        #region PAGE 2

        /// <summary>
        /// Builds the single-row internal pressure table; all six values come straight from the AP
        /// global report object, formatted to two decimals.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields>
            GetFig27_4_3_SimpleG_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields> objReportFields
                                  = new List<Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields>();

                objReportFields.Add(new Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields
                    (GlobalData._GlobalReportAP.EnclosureClassification,
                    GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                    GlobalData._GlobalReportAP.Ri.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region PAGE 3

        /// <summary>
        /// Builds the perpendicular-direction roof pressure rows: windward quarter, center half,
        /// leeward quarter, plus an alternate windward row when the alternate condition holds. Each
        /// row shows qh, both qi values, G, Cp, both internal coefficients and the two net
        /// pressures.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Pressure_Fields>
            GetFig27_4_3_SimpleG_Page3_DesignWindPressure()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Pressure_Fields> objReportFields = new
                    List<Fig27_4_3_SimpleG_Pressure_Fields>();

                // These three values do not depend on the row, so they are computed once and
                // reused for every row.
                float DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float G = this.GetG();

                // Row labels are plain text; the enum value passed to GetDesignWindPPlus and
                // GetDesignWindPMinus is what actually selects the coefficient.
                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("Windward Quarter", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                  G.ToString("N2"), this.GetCpWindward().ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.Windward_Quarter).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.Windward_Quarter).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("Center Half", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                   G.ToString("N2"), CpCenter.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.Center_Half).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.Center_Half).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("Leeward Quarter", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                  G.ToString("N2"), CpLeeward.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.Leward_Quarter).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.Leward_Quarter).ToString("N2")));

                // Same alternate-condition test as the report parameters, so the extra row appears
                // only when the page 3 alternate line is shown.
                int OptCondition = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.F27_4_3_optCondition);
                float ratio1 = this.Ratio;
                if (OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f)
                {
                    objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                      ("Alternate Windward", qh.ToString("N2"),
                      DesignWindQiqhPlus.ToString("N2"),
                      DesignWindQiqhMinus.ToString("N2"),
                       G.ToString("N2"),
                      this.GetCpWinwardValue().ToString("N2"),
                 GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                 GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                 GetDesignWindPPlus(rowHeader.Alternate_Windward).ToString("N2"),
                 GetDesignWindPMinus(rowHeader.Alternate_Windward).ToString("N2")));
                }

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the distance-zone roof pressure rows from cpOne through cpFour, so
        /// CalculateCpValues must already have run; the fifth row uses the fixed Cp property.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Pressure_Fields>
                    GetFig27_4_3_SimpleG_Page3_RoofPressureCoefficients()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Pressure_Fields> objReportFields = new
                    List<Fig27_4_3_SimpleG_Pressure_Fields>();

                float DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float G = this.GetG();

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("0 to H/2", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                  G.ToString("N2"), this.cpOne.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.H2).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.H2).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("H/2 to H", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                  G.ToString("N2"), this.cpTwo.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.H2_H).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.H2_H).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("H to 2H", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                  G.ToString("N2"), this.cpThree.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.H_2H).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.H_2H).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                  ("> 2H", qh.ToString("N2"),
                  DesignWindQiqhPlus.ToString("N2"),
                  DesignWindQiqhMinus.ToString("N2"),
                  G.ToString("N2"), this.cpFour.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                  GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                  GetDesignWindPPlus(rowHeader.GreaterThan2H).ToString("N2"),
                  GetDesignWindPMinus(rowHeader.GreaterThan2H).ToString("N2")));

                // The label hard-codes -0.18, which matches the value the Cp property returns;
                // changing one means changing the other.
                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                   ("Cp = -0.18", qh.ToString("N2"),
                   DesignWindQiqhPlus.ToString("N2"),
                   DesignWindQiqhMinus.ToString("N2"),
                   G.ToString("N2"), this.Cp.ToString("N2"),
                   GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                   GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   GetDesignWindPPlus(rowHeader.Cp).ToString("N2"),
                   GetDesignWindPMinus(rowHeader.Cp).ToString("N2")));

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overhang pressures combine each zone's top-surface coefficient with the fixed underside
        /// coefficient through GetDesignWindP. Unlike the other pressure tables, there is no
        /// internal pressure term.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields>
           GetFig27_4_3_SimpleG_Page3_DesignWindPressureOverhang()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields>
                    objReportFields = new List<Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields>();

                // G is read once here, but GetDesignWindP reads it again for every row, building a
                // new parameters object each time.
                float G = this.GetG();

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields
                  ("0 to H/2", this.cpOne.ToString("N2"),
                  UndersideCp.ToString("N2"), qh.ToString("N2"),
                  G.ToString("N2"), GetDesignWindP(rowHeader.H2).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields
                  ("H/2 to H", this.cpTwo.ToString("N2"),
                  UndersideCp.ToString("N2"), qh.ToString("N2"),
                  G.ToString("N2"), GetDesignWindP(rowHeader.H2_H).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields
                  ("H to 2H", this.cpThree.ToString("N2"),
                  UndersideCp.ToString("N2"), qh.ToString("N2"),
                  G.ToString("N2"), GetDesignWindP(rowHeader.H_2H).ToString("N2")));


                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields
                  ("> 2H", this.cpFour.ToString("N2"),
                  UndersideCp.ToString("N2"), qh.ToString("N2"),
                  G.ToString("N2"), GetDesignWindP(rowHeader.GreaterThan2H).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields
                   ("Cp = -0.18", this.Cp.ToString("N2"),
                   UndersideCp.ToString("N2"), qh.ToString("N2"),
                   G.ToString("N2"), GetDesignWindP(rowHeader.Cp).ToString("N2")));

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Perpendicular-direction overhang pressures, one per roof zone plus the alternate row,
        /// computed with the same underside coefficient as the distance-zone overhang table.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields>
                    GetFig27_4_3_SimpleG_Page3_PerpendicularOverhang()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields> objReportFields
                                    = new List<Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields>();

                float G = this.GetG();
                float CpWindward = this.GetCpWindward();
                float CpCenter = this.CpCenter;
                float CpLeeward = this.CpLeeward;
                // Holds 0 unless the alternate condition holds, and it is only used in the
                // conditional row below.
                float CpWinward = this.GetCpWinwardValue();

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields
                 ("Windward Quarter", CpWindward.ToString("N2"),
                 UndersideCp.ToString("N2"), qh.ToString("N2"),
                 G.ToString("N2"), GetPerpendicularOverhangP(qh,
                 G, CpWindward, UndersideCp).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields
                 ("Center Half", CpCenter.ToString("N2"),
                 UndersideCp.ToString("N2"), qh.ToString("N2"),
                 G.ToString("N2"), GetPerpendicularOverhangP(qh,
                 G, CpCenter, UndersideCp).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields
                 ("Leeward Quarter", CpLeeward.ToString("N2"),
                 UndersideCp.ToString("N2"), qh.ToString("N2"),
                 G.ToString("N2"), GetPerpendicularOverhangP(qh,
                 G, CpLeeward, UndersideCp).ToString("N2")));

                int OptCondition = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.F27_4_3_optCondition);
                float ratio1 = this.Ratio;
                if (OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f)
                {
                    objReportFields.Add(new Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields
                        ("Alternate Cp", CpWinward.ToString("N2"),
                        UndersideCp.ToString("N2"), qh.ToString("N2"),
                        G.ToString("N2"), GetPerpendicularOverhangP(qh,
                        G, CpWinward, UndersideCp).ToString("N2")));
                }

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region PAGE 4

        /// <summary>
        /// Wall coefficient summary: windward is fixed at 0.8 with qz, the leeward value comes from
        /// the L/B ratio with qh, and side walls are fixed at -0.7 with qh.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields>
                  GetFig27_4_3_SimpleG_Page4_WallPressureCoefficient()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields>
                    objReportFields = new List<Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields>();

                objReportFields.Add(new Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields
                    ("Windward", "All Values", this.WindwardCp.ToString("N1"),
                    "qz"));

                // The leeward coefficient is converted without a format string, so it can show
                // more decimals than the one-decimal windward and side wall values.
                objReportFields.Add(new Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields
                    ("Leeward", this.LeewardLb.ToString("N2"),
                    this.GetLeewardCp().ToString(),
                    "qh"));

                objReportFields.Add(new Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields
                    ("Side walls", "All Values", this.SideWallsCp.ToString("N1"), "qh"));

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Leeward and side wall net pressures; both use qh at mean roof height rather than
        /// per-height qz.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Pressure_Fields>
                  GetFig27_4_3_SimpleG_Page4_WallPressure()
        {
            try
            {
                List<Fig27_4_3_SimpleG_Pressure_Fields> objReportFields = new
                    List<Fig27_4_3_SimpleG_Pressure_Fields>();

                float DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float G = this.GetG();

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                   ("Leeward wall", qh.ToString("N2"),
                   DesignWindQiqhPlus.ToString("N2"),
                   DesignWindQiqhMinus.ToString("N2"),
                   G.ToString("N2"), this.GetLeewardCp().ToString("N2"),
                   GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                   GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                   GetDesignWindPPlus(rowHeader.Leeward_wall).ToString("N2"),
                   GetDesignWindPMinus(rowHeader.Leeward_wall).ToString("N2")));

                objReportFields.Add(new Fig27_4_3_SimpleG_Pressure_Fields
                    ("Side wall", qh.ToString("N2"),
                    DesignWindQiqhPlus.ToString("N2"),
                    DesignWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"), this.SideWallsCp.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Side_wall).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Side_wall).ToString("N2")));

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one windward wall row per height interval, with Kz, Kzt and qz evaluated at the
        /// row's column 1 height and the net pressures from the Z_Array-based helpers.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields>
        GetFig27_4_3_SimpleG_Page4_DesignWinwardWall()
        {
            try
            {
                float ReferenceHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int OptHeights = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.AP_GM_Intervals_optHeights);
                int OptOrders = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.AP_GM_Intervals_optOrders);
                string IndicateHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                
                objWindCalculation = new WindCalculation();
                // Recomputed with the same inputs as ComputeValues; GetDesignWinwardPPlus indexes
                // Z_Array by indexFlt, so both arrays must have the same row order and length.
                float[,] arrHeights = objWindCalculation.HeightIntervalArray
                    (ReferenceHeight, OptHeights, IndicateHeights);

                float DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                int indexFlt = 0;
                float height = 0;

                List<Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields> objReportFields
                                  = new List<Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields>();

                // Option 0 lists rows from the last index down to 0, option 1 lists them from 0
                // up, and any other value returns an empty table.
                switch (OptOrders)
                {
                    case 0:
                        for (indexFlt = arrHeights.GetUpperBound(0); indexFlt >= 0; indexFlt--)
                        {
                            // Column 1 of the row is the height passed to Kz, Kzt and qz, matching
                            // the Z_Array entry that the pressure helpers use for the same index.
                            height = arrHeights[indexFlt, 1];
                            objReportFields.Add(new Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields
                                (arrHeights[indexFlt, 0].ToString("N2") + "  -  " + arrHeights[indexFlt, 1].ToString("N2"),
                                GlobalData.KzatZ_Chapt27(height).ToString("N2"),
                                GlobalData._GlobalReportAP.GetKzt(height).ToString("N2"),
                                GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GlobalData.QzatZ_Chapt27(height).ToString("N2"),
                                DesignWindQiqhPlus.ToString("N2"),
                                DesignWindQiqhMinus.ToString("N2"),
                                WindwardCp.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(indexFlt).ToString("N2"),
                                GetDesignWinwardPMinus(indexFlt).ToString("N2")));
                        }
                        break;
                    case 1:
                        for (indexFlt = 0; indexFlt <= arrHeights.GetUpperBound(0); indexFlt++)
                        {
                            height = arrHeights[indexFlt, 1];
                            objReportFields.Add(new Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields
                                (arrHeights[indexFlt, 0].ToString("N2") + "  -  " + arrHeights[indexFlt, 1].ToString("N2"),
                                GlobalData.KzatZ_Chapt27(height).ToString("N2"),
                                GlobalData._GlobalReportAP.GetKzt(height).ToString("N2"),
                                GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GlobalData.QzatZ_Chapt27(height).ToString("N2"),
                                DesignWindQiqhPlus.ToString("N2"),
                                DesignWindQiqhMinus.ToString("N2"),
                                WindwardCp.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(indexFlt).ToString("N2"),
                                GetDesignWinwardPMinus(indexFlt).ToString("N2")));
                        }
                        break;
                    default:
                        break;
                }

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region PAGE 5

        /// <summary>
        /// Page 5 force table for the positive internal pressure case. It fills the shear,
        /// force-times-height and moment fields before listing the rows.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields>
            GetFig27_4_3_SimpleG_Page5_DesignWindForces()
        {
            try
            {
                float ReferenceHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int OptHeights = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.AP_GM_Intervals_optHeights);
                int OptOrders = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.AP_GM_Intervals_optOrders);
                string IndicateHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                
                objWindCalculation = new WindCalculation();
                float[,] arrHeights = objWindCalculation.HeightIntervalArray
                    (ReferenceHeight, OptHeights, IndicateHeights);

                // The order is required: Page5_GetMoment reads Page5_FYbarArray and
                // Page5_ShearArray, so both must already be assigned for this run.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(arrHeights);
                Page5_FYbarArray = Page5_GetFYbar(arrHeights);
                Page5_MomentArray = Page5_GetMoment(arrHeights);

                int indexFlt = 0;

                List<Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields> objReportFields = new
                        List<Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields>();

                // Row order follows the same option as page 4, but the arrays are always indexed
                // by row, so each displayed row keeps its own cumulative shear and moment.
                switch (OptOrders)
                {
                    case 0:
                        for (indexFlt = arrHeights.GetUpperBound(0); indexFlt >= 0; indexFlt--)
                        {
                            objReportFields.Add(new Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields
                                (arrHeights[indexFlt, 0].ToString("N2") + "  -  " +
                                arrHeights[indexFlt, 1].ToString("N2"),
                                Area[indexFlt].ToString("N0"),
                                GetDesignWinwardPPlus(indexFlt).ToString("N2"),
                                GetDesignWindForcesForce(indexFlt).ToString("N0"),
                                Page5_ShearArray[indexFlt].ToString("N0"),
                                Page5_MomentArray[indexFlt].ToString("N0")));
                        }
                        break;
                    case 1:
                        for (indexFlt = 0; indexFlt <= arrHeights.GetUpperBound(0); indexFlt++)
                        {
                            objReportFields.Add(new Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields
                               (arrHeights[indexFlt, 0].ToString("N2") + "  -  " +
                               arrHeights[indexFlt, 1].ToString("N2"),
                               Area[indexFlt].ToString("N0"),
                               GetDesignWinwardPPlus(indexFlt).ToString("N2"),
                               GetDesignWindForcesForce(indexFlt).ToString("N0"),
                               Page5_ShearArray[indexFlt].ToString("N0"),
                                Page5_MomentArray[indexFlt].ToString("N0")));
                        }
                        break;
                    default:
                        break;
                }

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region PAGE 6

        /// <summary>
        /// Page 6 mirrors page 5 but uses GetDesignWinwardPMinus, so its forces, shear and moment
        /// come from the negative internal pressure case.
        /// </summary>
        private List<Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields>
        GetFig27_4_3_SimpleG_Page6_DesignWindForces()
        {
            try
            {
                float ReferenceHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int OptHeights = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.AP_GM_Intervals_optHeights);
                int OptOrders = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.AP_GM_Intervals_optOrders);
                string IndicateHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                
                objWindCalculation = new WindCalculation();
                float[,] arrHeights = objWindCalculation.HeightIntervalArray
                    (ReferenceHeight, OptHeights, IndicateHeights);

                // The same required order as page 5: Page6_GetMoment reads the shear and
                // force-times-height fields assigned here.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(arrHeights);
                Page6_FYbarArray = Page6_GetFYbar(arrHeights);
                Page6_MomentArray = Page6_GetMoment(arrHeights);

                int indexFlt = 0;

                List<Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields> objReportFields = new
                        List<Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields>();

                switch (OptOrders)
                {
                    case 0:
                        for (indexFlt = arrHeights.GetUpperBound(0); indexFlt >= 0; indexFlt--)
                        {
                            objReportFields.Add(new Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields
                                (arrHeights[indexFlt, 0].ToString("N2") + "  -  " +
                                   arrHeights[indexFlt, 1].ToString("N2"),
                                   Area[indexFlt].ToString("N0"),
                                   GetDesignWinwardPMinus(indexFlt).ToString("N2"),
                                   Page6_GetDesignWindForcesForce(indexFlt).ToString("N0"),
                                   Page6_ShearArray[indexFlt].ToString("N0"),
                                   Page6_MomentArray[indexFlt].ToString("N0")));
                        }
                        break;
                    case 1:
                        for (indexFlt = 0; indexFlt <= arrHeights.GetUpperBound(0); indexFlt++)
                        {
                            objReportFields.Add(new Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields
                               (arrHeights[indexFlt, 0].ToString("N2") + "  -  " +
                               arrHeights[indexFlt, 1].ToString("N2"),
                               Area[indexFlt].ToString("N0"),
                               GetDesignWinwardPMinus(indexFlt).ToString("N2"),
                               Page6_GetDesignWindForcesForce(indexFlt).ToString("N0"),
                               Page6_ShearArray[indexFlt].ToString("N0"),
                               Page6_MomentArray[indexFlt].ToString("N0")));
                        }
                        break;
                    default:
                        break;
                }

                return objReportFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region FIELD VALUES CALCULATION

        #region PAGE 3

        /// <summary>
        /// Windward quarter coefficient from the rise-to-span ratio. The first candidate is -0.9
        /// below 0.2, then 1.5r - 0.3 below 0.3, 2.75r - 0.7 up to 0.6, and 0 beyond. The second is
        /// 1.4r up to 0.6 and 0 beyond. For r = 0.25 the candidates are 0.075 and 0.35; for r = 0.5
        /// they are 0.675 and 0.7.
        /// </summary>
        private float GetCpWindward()
        {
            try
            {
                int indexFlt = GlobalData.GetRadioButtonGroupSelectedIndexWith1
                    (GlobalData.F27_4_3_optCondition);
                float ratio = this.Ratio;
                float[] values ={
                                (ratio<0.2f) ? -0.9f:
                                (ratio<0.3f)? 1.5f*ratio - 0.3f:
                                (ratio <= 0.6f)? 2.75f*ratio - 0.7f: 0f,
                                (ratio <= 0.6f)? 1.4f*ratio : 0f};

                // Choose receives the condition option index and the two candidates.
                return GlobalReport.Instance.Choose(indexFlt, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Alternate windward coefficient 6r - 2.1, returned only for condition 0 with r in [0.2,
        /// 0.3), and 0 otherwise. For r = 0.25 it is -0.6; for r = 0.35 it is 0.
        /// </summary>
        private float GetCpWinwardValue()
        {
            try
            {
                int OptCondition = GlobalData.GetRadioButtonGroupSelectedIndex
                    (GlobalData.F27_4_3_optCondition);
                float ratio1 = this.Ratio;
                float value = 6 * ratio1 - 2.1f;
                return (OptCondition == 0 && ratio1 >= 0.2f && ratio1 < 0.3f)
                         ? value : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converts the base minimum pressure to the selected display unit; for example, a
        /// MinPressure of 16 with a unit factor of 1 shows as 16.00.
        /// </summary>
        private float GetMinUnitPressure()
        {
            try
            {
                return GlobalData._GlobalReport.MinPressure *
                    GlobalData._GlobalReport.UnitPressureValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Header text for the positive qi column, picked by the velocity-pressure option.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int OptVelocityPressure = GlobalData.GetRadioButtonGroupSelectedIndexWith1
                    (GlobalData.F27_4_3_optVelocityPressure);

                string[] value = { "qi+ = qh", "qi+ = qz *" };
                return GlobalData._GlobalReport.Choose(OptVelocityPressure, value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Velocity pressure for the positive internal pressure term. Option 1 uses qh, and option
        /// 2 evaluates qz at the height typed in the qi text box. Any other index returns 0, which
        /// drops the internal pressure term from the positive pressures.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float DesignWindQiqh = 0;
                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1
                  (GlobalData.F27_4_3_optVelocityPressure))
                {
                    case 1:
                        DesignWindQiqh = qh;
                        break;
                    case 2:
                        // The text box holds a height that is parsed and turned into a velocity
                        // pressure; non-numeric text throws FormatException.
                        DesignWindQiqh = GlobalData.QzatZ_Chapt27
                            (Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text));
                        break;
                    default:
                        break;
                }
                return DesignWindQiqh;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The negative internal pressure case always uses qh, whatever the velocity-pressure
        /// option.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                return qh;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Net pressure with positive internal pressure: p = qh * cp * G - qi * GCpi+. For example,
        /// qh = 20, cp = -0.9, G = 0.85, qi = 20 and GCpi+ = 0.18 give -15.3 - 3.6 = -18.9. Any
        /// magnitude below MinPressure is raised to MinPressure with the same sign.
        /// </summary>
        private float GetDesignWindPPlus(rowHeader rowHeader)
        {
            try
            {
                float cp = 0;
                float G = this.GetG();
                float Qiqz = this.GetDesignWindQiqhPlus();
                // Uses the GcpiPlus1 coefficient, the same one shown in the table rows beside this
                // pressure.
                float GCpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float minPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case rowHeader.Windward_Quarter:
                        cp = GetCpWindward();
                        break;

                    case rowHeader.Center_Half:
                        cp = CpCenter;
                        break;

                    case rowHeader.Leward_Quarter:
                        cp = CpLeeward;
                        break;

                    case rowHeader.Alternate_Windward:
                        cp = GetCpWinwardValue();
                        break;

                    case rowHeader.H2:
                        cp = cpOne;
                        break;

                    case rowHeader.H2_H:
                        cp = cpTwo;
                        break;

                    case rowHeader.H_2H:
                        cp = cpThree;
                        break;

                    case rowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;

                    case rowHeader.Cp:
                        cp = Cp;
                        break;

                    case rowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;

                    case rowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                    default:
                        break;
                }

                // Math.Sign returns 0 for an exact zero, so a zero pressure stays 0 instead of
                // being raised. For example, with MinPressure 16 a value of -7.0 becomes -16,
                // while -18.9 stays -18.9.
                return (Math.Abs(qh * cp * G - Qiqz * GCpi) < minPressure)
                        ? Math.Sign(qh * cp * G - Qiqz * GCpi) * minPressure:
                        qh * cp * G - Qiqz * GCpi;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Net pressure with negative internal pressure, using qh for qi and GcpiMinus1. For
        /// example, qh = 20, cp = -0.9, G = 0.85 and GCpi- = -0.18 give -15.3 + 3.6 = -11.7, which
        /// becomes -16 when MinPressure is 16.
        /// </summary>
        private float GetDesignWindPMinus(rowHeader rowHeader)
        {
            try
            {
                float cp = 0;
                float G = this.GetG();
                float Qiqz = this.GetDesignWindQiqhMinus();
                float GCpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float minPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case rowHeader.Windward_Quarter:
                        cp = GetCpWindward();
                        break;

                    case rowHeader.Center_Half:
                        cp = CpCenter;
                        break;

                    case rowHeader.Leward_Quarter:
                        cp = CpLeeward;
                        break;

                    case rowHeader.Alternate_Windward:
                        cp = GetCpWinwardValue();
                        break;

                    case rowHeader.H2:
                        cp = cpOne;
                        break;

                    case rowHeader.H2_H:
                        cp = cpTwo;
                        break;

                    case rowHeader.H_2H:
                        cp = cpThree;
                        break;

                    case rowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;

                    case rowHeader.Cp:
                        cp = Cp;
                        break;

                    case rowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;

                    case rowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                    default:
                        break;
                }
                // Same minimum-magnitude rule as GetDesignWindPPlus, applied to the
                // negative-internal-pressure result.
                return (Math.Abs(qh * cp * G - Qiqz * GCpi) < minPressure)
                        ? Math.Sign(qh * cp * G - Qiqz * GCpi) * minPressure :
                        qh * cp * G - Qiqz * GCpi;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolates the four zone coefficients linearly in Hl between the table row found by
        /// GetMatchIndex and the row after it. It reads the area-reduced cells, so
        /// AssignArrayValues must run first.
        /// </summary>
        private void CalculateCpValues()
        {
            try
            {
                //Calculate CpOne
                float pValue1 = Hl;
                // Both names hold Hl, so all four interpolations use the same position.
                float pValue2 = pValue1;

                int indexFlt1 = GlobalData._GlobalReport.GetMatchIndex(pValue1,
                    _arrNormalWindAngle, 1, 2);
                // The bracket's upper row is always the next table row after the matched one.
                int indexFlt2 = indexFlt1 + 1;

                // Column argument 1 supplies the key values of the two rows; arguments 2 to 5
                // supply the four zone coefficients.
                float xValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt1, 1, 2, 1);
                float xValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt2, 1, 2, 1);


                float fValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt1, 1, 2, 2);
                float fValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt2, 1, 2, 2);

                // Calculate CpTwo
                float gValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt1, 1, 2, 3);
                float gValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt2, 1, 2, 3);

                //calculate CpThree
                float hValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt1, 1, 2, 4);
                float hValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt2, 1, 2, 4);

                //Calculate CpFour
                float iValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt1, 1, 2, 5);
                float iValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle,
                    indexFlt2, 1, 2, 5);

                // Linear interpolation. With x1 = 0.5, x2 = 1, f1 = -0.9, f2 = -1.3 and Hl = 0.75:
                // (-1.3 + 0.9) / 0.5 * 0.25 - 0.9 = -1.1. Adjacent table keys are distinct, so x2
                // - x1 is never zero.
                float svalue = (fValue2 - fValue1) / (xValue2 - xValue1) * (pValue2 - xValue1) + fValue1;
                float tvalue = (gValue2 - gValue1) / (xValue2 - xValue1) * (pValue1 - xValue1) + gValue1;
                float uvalue = (hValue2 - hValue1) / (xValue2 - xValue1) * (pValue1 - xValue1) + hValue1;
                float vvalue = (iValue2 - iValue1) / (xValue2 - xValue1) * (pValue2 - xValue1) + iValue1;

                //set values

                this.cpOne = svalue;
                // The results are stored in fields because several lists and pressure helpers read
                // them after this call returns.
                this.cpTwo = tvalue;
                this.cpThree = uvalue;
                this.cpFour = vvalue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overhang pressure p = G * qh * (cp - 0.8), with the fixed underside coefficient and no
        /// internal pressure. For example, G = 0.85, qh = 20 and cp = -0.9 give 17 * -1.7 = -28.9.
        /// A magnitude below MinPressure is raised with its sign kept.
        /// </summary>
        private float GetDesignWindP(rowHeader rowHeader)
        {
            try
            {
                float G = this.GetG();
                float cp = 0;
                float Cpi = this.UndersideCp;
                float minPressure = GlobalData._GlobalReport.MinPressure;
                // Only the distance-zone and Cp rows are handled; any other row leaves cp at 0,
                // giving G * qh * -0.8.
                switch (rowHeader)
                {
                    case rowHeader.H2:
                        cp = this.cpOne;
                        break;
                    case rowHeader.H2_H:
                        cp = this.cpTwo;
                        break;
                    case rowHeader.H_2H:
                        cp = this.cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        cp = this.cpFour;
                        break;
                    case rowHeader.Cp:
                        cp = this.Cp;
                        break;
                    default:
                        break;
                }
                return (Math.Abs(G * qh * (cp - Cpi)) < minPressure)
                        ? Math.Sign(G * qh * (cp - Cpi)) * minPressure :
                        G * qh * (cp - Cpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// The parameters qh, Cp and UndersideCp have the same names as class members and hide
        /// them, so the formula uses only the values passed in.
        /// </summary>
        private float GetPerpendicularOverhangP(float qh,
            float G, float Cp, float UndersideCp)
        {
            try
            {
                float fValue = GlobalData._GlobalReport.MinPressure;
                // For example, qh = 20, G = 0.85, Cp = 0.075 and UndersideCp = 0.8 give 17 *
                // -0.725 = -12.325, which becomes -16 when MinPressure is 16.
                float result = qh * G * (Cp - UndersideCp);

                if (Math.Abs(result) < fValue)
                {
                    result = (Math.Sign(result) * fValue);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Leeward wall coefficient from the L/B entry: -0.5 up to 1, 0.2L - 0.7 up to 2, 0.05L -
        /// 0.4 up to 4, and -0.2 beyond. The pieces join at the breakpoints (-0.3 at 2, -0.2 at 4).
        /// For example, L/B = 1.5 gives -0.4 and L/B = 3 gives -0.25.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float pValue = LeewardLb;
                return (pValue <= 1) ? -0.5f :
                    (pValue <= 2) ? pValue * 0.2f - 0.7f :
                    (pValue <= 4) ? pValue * 0.05f - 0.4f : -0.2f;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall pressure for one height row: qz at Z_Array[index] times G times 0.8, minus
        /// qi times GcpiPlus1, with the minimum-magnitude rule. For example, qz = 18, G = 0.85 and
        /// qi * GCpi+ = 3.6 give 12.24 - 3.6 = 8.64, which becomes 16 when MinPressure is 16.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                // The index must be a valid row of Z_Array, so ComputeValues must have run with
                // the same height inputs as the caller's interval array.
                float ZValue = Z_Array[index];
                float qzValue = GlobalData.QzatZ_Chapt27(ZValue);
                float CpValue = this.WindwardCp;
                float qiqhValue = this.GetDesignWindQiqhPlus();
                float gcpiValue = GlobalData._GlobalReportAP.GcpiPlus1;
                float gValue = Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle((Math.Abs(qzValue * gValue * CpValue -
                    qiqhValue * gcpiValue) < minPressure) ?
                    Math.Sign(qzValue * gValue * CpValue - qiqhValue * gcpiValue) * minPressure :
                    qzValue * gValue * CpValue - qiqhValue * gcpiValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetDesignWinwardPPlus but with qh as qi and GcpiMinus1. For example, 12.24 - 20
        /// * (-0.18) = 15.84, which stays 15.84 when MinPressure is 10.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float ZValue = Z_Array[index];
                float qzValue = GlobalData.QzatZ_Chapt27(ZValue);
                float CpValue = this.WindwardCp;
                float qiqhValue = this.GetDesignWindQiqhMinus();
                float gcpiValue = GlobalData._GlobalReportAP.GcpiMinus1;
                float gValue = Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle((Math.Abs(qzValue * gValue * CpValue -
                    qiqhValue * gcpiValue) < minPressure) ?
                    Math.Sign(qzValue * gValue * CpValue - qiqhValue * gcpiValue) * minPressure
                    : qzValue * gValue * CpValue - qiqhValue * gcpiValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region PAGE 5

        /// <summary>
        /// Cumulative shear from the last row down to row 0: each entry is its own force plus every
        /// entry with a larger index. For example, forces [100, 80, 60] give shear [240, 140, 60],
        /// so entry 0 is the base shear.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[, ] HeightArray)
        {
            try
            {
                int indexFlt;
                indexFlt = HeightArray.GetUpperBound(0);
                float[] page5_ShearArray;
                page5_ShearArray = new float[indexFlt + 1];

                for (int index = indexFlt; index >= 0; index--)
                {
                    if (index == indexFlt)
                    {
                        shearValue = page5_ShearArray[index] =
                            GetDesignWindForcesForce(index);
                    }
                    else
                    {
                        shearValue = page5_ShearArray[index] =
                            GetDesignWindForcesForce(index) + shearValue;
                    }
                }
                // Cleared after use, although the next run overwrites it on its first row anyway.
                shearValue = 0;
                return page5_ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cumulative sum of force times the row's mid-height, built in the same direction as the
        /// shear. For rows 0-10, 10-20 and 20-30 with forces 100, 80 and 60: 60 * 25 = 1500, then
        /// 80 * 15 + 1500 = 2700, then 100 * 5 + 2700 = 3200.
        /// </summary>
        private float[] Page5_GetFYbar(float[, ] HeightArray)
        {
            try
            {
                float[] page5_Array;
                int indexFlt = HeightArray.GetUpperBound(0);
                page5_Array = new float[indexFlt + 1];
                for (int index = indexFlt; index >= 0; index--)
                {
                    if (index == indexFlt)
                    {
                        fYbar = GetDesignWindForcesForce(index) *
                            (HeightArray[index, 1] + HeightArray[index, 0]) / 2;
                        page5_Array[index] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(index) *
                            (HeightArray[index, 1] + HeightArray[index, 0]) / 2 + fYbar;

                        page5_Array[index] = fYbar;
                    }
                }
                fYbar = 0;
                return page5_Array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment about each row's lower height: (cumulative force times mid-height minus shear
        /// times lower height), divided by the force unit factor and multiplied by the moment unit
        /// factor. With the example above and unit factors of 1: row 0 gives 3200 - 240 * 0 = 3200,
        /// row 1 gives 2700 - 140 * 10 = 1300, and row 2 gives 1500 - 60 * 20 = 300.
        /// </summary>
        private float[] Page5_GetMoment(float[, ] HeightArray)
        {
            try
            {
                int indexFlt = HeightArray.GetUpperBound(0);
                // Writes straight into the field and returns the same array, so the caller's
                // assignment just stores it again.
                this.Page5_MomentArray = new float[indexFlt + 1];

                for (int index = indexFlt; index >= 0; index--)
                {
                    this.Page5_MomentArray[index] =
                        (Page5_FYbarArray[index] - Page5_ShearArray[index] *
                        HeightArray[index, 0]) / GlobalData._GlobalReport.UnitForceValue *
                        GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force for one row: area times the pressure divided by the pressure unit factor and
        /// multiplied by the force unit factor. For example, area 200 and pressure 16 with both
        /// factors 1 give 3200.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pValue = GetDesignWinwardPPlus(index);

                return area * (pValue / GlobalData._GlobalReport.UnitPressureValue)
                    * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 6 counterpart using the negative internal pressure result for the same row.
        /// </summary>
        private float Page6_GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pValue = GetDesignWinwardPMinus(index);

                return area * (pValue / GlobalData._GlobalReport.UnitPressureValue)
                    * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region PAGE 6


        /// <summary>
        /// Same accumulation as the page 5 shear but from Page6_GetDesignWindForcesForce; it shares
        /// the shearValue field with page 5.
        /// </summary>
        private float[] Page6_GetDesignWindForcesShear(float[, ] HeightArray)
        {
            try
            {
                int indexFlt;
                indexFlt = HeightArray.GetUpperBound(0);
                float[] page6_ShearArray;
                page6_ShearArray = new float[indexFlt + 1];

                for (int index = indexFlt; index >= 0; index--)
                {
                    if (index == indexFlt)
                    {
                        shearValue = page6_ShearArray[index] =
                            Page6_GetDesignWindForcesForce(index);
                    }
                    else
                    {
                        shearValue = page6_ShearArray[index] =
                            Page6_GetDesignWindForcesForce(index) + shearValue;
                    }
                }
                shearValue = 0;
                return page6_ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same accumulation as Page5_GetFYbar with page 6 forces; the first row assigns fYbar, so
        /// whatever page 5 left behind is not added.
        /// </summary>
        private float[] Page6_GetFYbar(float[, ] HeightArray)
        {
            try
            {
                float[] page5_Array;
                int indexFlt = HeightArray.GetUpperBound(0);
                page5_Array = new float[indexFlt + 1];
                for (int index = indexFlt; index >= 0; index--)
                {
                    if (index == indexFlt)
                    {
                        fYbar = Page6_GetDesignWindForcesForce(index) *
                            (HeightArray[index, 1] + HeightArray[index, 0]) / 2;
                        page5_Array[index] = fYbar;
                    }
                    else
                    {
                        fYbar = Page6_GetDesignWindForcesForce(index) *
                            (HeightArray[index, 1] + HeightArray[index, 0]) / 2 + fYbar;

                        page5_Array[index] = fYbar;
                    }
                }
                return page5_Array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same moment formula as page 5, reading the page 6 force-times-height and shear fields,
        /// which must be set first.
        /// </summary>
        private float[] Page6_GetMoment(float[, ] HeightArray)
        {
            try
            {
                int indexFlt = HeightArray.GetUpperBound(0);
                this.Page6_MomentArray = new float[indexFlt + 1];

                for (int index = indexFlt; index >= 0; index--)
                {
                    this.Page6_MomentArray[index] =
                        (Page6_FYbarArray[index] - Page6_ShearArray[index] *
                        HeightArray[index, 0]) / GlobalData._GlobalReport.UnitForceValue *
                        GlobalData._GlobalReport.UnitMomentValue;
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

        #region PAGE 1 FIELDS

        /// <summary>
        /// Unit labels read from the global report settings each time they are accessed.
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

        #region PAGE 3 FIELDS

        /// <summary>
        /// Parsed from the rise-to-span text box on every access; CpCenter, GetCpWindward,
        /// GetCpWinwardValue and the alternate-condition tests all go through it.
        /// </summary>
        private float Ratio
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtRiseSpanRatio.Text);
            }
        }

        /// <summary>
        /// Center half coefficient -0.7 - r; for r = 0.25 it is -0.95.
        /// </summary>
        private float CpCenter
        {
            get
            {
                return -0.7f - this.Ratio;
            }
        }

        private float CpLeeward
        {
            get
            {
                return -0.5f;
            }
        }

        private float Hl
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtHl.Text);
            }
        }

        /// <summary>
        /// Tributary area used by AssignArrayValues for the reduction factor and shown on page 3
        /// when Hl exceeds 0.5.
        /// </summary>
        private float WindDirectedArea
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtArea.Text);
            }
        }

        /// <summary>
        /// L/B entry that drives GetLeewardCp and the leeward row of the wall coefficient table.
        /// </summary>
        private float LeewardLb
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtLeewardWall.Text);
            }
        }

        /// <summary>
        /// Fixed coefficient for the fifth roof row; the row labels on page 3 repeat its value as
        /// text.
        /// </summary>
        public float Cp
        {
            get
            {
                return -0.18f;
            }
        }

        /// <summary>
        /// Fixed underside coefficient subtracted in both overhang pressure formulas.
        /// </summary>
        private float UndersideCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// Fixed windward wall coefficient used for every height row on pages 4, 5 and 6.
        /// </summary>
        private float WindwardCp
        {
            get
            {
                return 0.8f;
            }
        }

        private float SideWallsCp
        {
            get
            {
                return -0.7f;
            }
        }
        #endregion

        #region PAGE 4 METHODS
        
        /// <summary>
        /// Builds a new parameters object on every call to read G, and the pressure helpers call
        /// this once per row, so G always reflects the current global inputs.
        /// </summary>
        private float GetG()
        {
            try
            {
                Fig27_4_3_SimpleG_Report_Parameters objPage1 = new
                              Fig27_4_3_SimpleG_Report_Parameters();
                return objPage1.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GENERAL METHODS

        /// <summary>
        /// Label text for the qi height line: empty or the qz height prompt, as picked by the
        /// velocity-pressure option.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            try
            {
                string[] values={"", "* qz, where z = "};
                int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1
                    (GlobalData.F27_4_3_optVelocityPressure);

                return GlobalReport.Instance.Choose(index, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the qi height text. Index 1 takes the raw text, and index 2 parses the text and
        /// formats it with two decimals and a ft suffix; the result is placed second in the
        /// candidate array given to Choose.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string value=string.Empty;
            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1
                    (GlobalData.F27_4_3_optVelocityPressure);
            if (index == 1)
            {
                value = GlobalData.F27_4_3_txtQiqz.Text;
            }
            else if (index == 2)
            {
               // Parsing here throws FormatException on a non-numeric entry, which is not caught
               // in this method.
               float temp= Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text);
                value = temp.ToString("N2") + " ft.";
            }
            string[] values = { "", value };

            return GlobalReport.Instance.Choose(index, values);
        }

        /// <summary>
        /// This method assigns the array values according to the vurious conditions.
        /// </summary>
        private void AssignArrayValues()
        {
            // Turns the tributary area into a reduction factor and writes -1.3 times that factor
            // into the lookup table.
            float fResult = 0;

            try
            {
                float directedArea = WindDirectedArea;
                float fTempValue = 0;
                // The factor is 1 up to 100, falls linearly to 0.9 at 200 and to 0.8 at 1000, and
                // stays 0.8 above 1000; the pieces meet at each breakpoint.
                if (directedArea <= 100f)
                {
                    fTempValue = 1f;
                }
                else if (directedArea <= 200f)
                {
                    // For example, an area of 150 gives -0.001 * 150 + 1.1 = 0.95.
                    fTempValue = -0.001f * directedArea + 1.1f;
                }
                else if (directedArea > 1000f)
                {
                    fTempValue = 0.8f;
                }
                else if (directedArea <= 1000f)
                {
                    // Reached only for areas above 200 and up to 1000; for example, 600 gives
                    // -0.000125 * 600 + 0.925 = 0.85.
                    fTempValue = -0.000125f * directedArea + 0.925f;
                }

                // For example, a factor of 0.95 gives -1.235, and an area of 100 or less gives
                // -1.3.
                fResult = -1.3f * fTempValue;

                // Both rows keyed 1 and 1000 get the same value, so the 0 to H/2 coefficient stays
                // constant for every Hl between those keys.
                _arrNormalWindAngle[3, 1] = fResult;
                _arrNormalWindAngle[4, 1] = fResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
