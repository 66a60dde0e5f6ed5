/*
 * Builds the data for a multi-page wind-load report shown in a ReportViewer. GetReportData reads
 * job, site and coefficient inputs from shared global state, formats them as report parameters,
 * and builds one list of row objects for each subreport table. Most pressures follow one pattern:
 * a velocity pressure times G times an external coefficient, minus an internal term, with any
 * result smaller in magnitude than the minimum pressure raised to that minimum with the same sign.
 * Instance fields carry state between steps: the interpolated cpOne to cpFour, the Area array and
 * the cumulative shear, first-moment and moment arrays, so the calls in GetReportData must keep
 * their current order. When the viewer processes a subreport, the handler attaches the list built
 * for it and clears the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig68A_D
{
    /// <summary>
    /// Implements IReport: GetReportData is the only public entry point, and everything else is
    /// called from it, either directly or while the viewer processes a subreport. The instance
    /// holds intermediate results between those calls, so one instance carries the state of one
    /// report build.
    /// </summary>
    public class Fig68A_D : IReport
    {
        #region Local Variables

        /// <summary>
        /// Roof coefficients produced by CalculateCpValues through linear interpolation in
        /// _arrNormalWindAngle. They stay 0 until that method runs. The roof-coefficient and
        /// overhang rows read them, so those rows must be built after it.
        /// </summary>
        private float cpOne;
        private float cpTwo;
        private float cpThree;
        private float cpFour;
        /// <summary>
        /// One area per height interval, from AreaCalculation.CalculateAreas. It is indexed by the
        /// same row index as the height-interval array, and every force calculation reads
        /// Area[index]. It must therefore be set before the Page5 and Page6 builders run.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Results for the positive-internal-pressure force table. Each array has one entry per
        /// height-interval row, and entry i sums contributions from row i to the last row, so entry
        /// 0 holds the base value.
        /// </summary>
        float[] Page5_ShearArray;
        float[] Page5_FYbarArray;
        float[] Page5_MomentArray;
        /// <summary>
        /// The same three cumulative arrays as the Page5 set, but built from the
        /// negative-internal-pressure design pressures.
        /// </summary>
        float[] Page6_ShearArray;
        float[] Page6_FYbarArray;
        float[] Page6_MomentArray;
        /// <summary>
        /// Running accumulators shared by the shear and first-moment builders. Each loop assigns
        /// them fresh on its first pass, at the last row, before adding to them. The Page5 methods
        /// and the Page6 shear method set them back to 0 afterwards.
        /// </summary>
        float shearValue;
        float fYbar;

        /// <summary>
        /// Lookup table for CalculateCpValues: five rows of five values, with the first column
        /// rising from -1 to 1000 down the rows. It is an instance field that AssignArrayValues
        /// edits in place, writing the area-based reduction factor into [3,1] and [4,1] before any
        /// interpolation. Each build therefore sees values that depend on the current area input.
        /// </summary>
        float[,] _arrNormalWindAngle = new float[,] { { -1, -1, -1, -1, -1 }, { 0, -0.9f, -0.9f, -0.5f, -0.3f}, { 0.5f, -0.9f, -0.9f, -0.5f, -0.3f }, { 1, 0.0f, -0.7f, -0.7f, -0.7f }, { 1000, 0.0f, -0.7f, -0.7f, -0.7f } };
        /// <summary>
        /// Reassigned by every method that needs the height-interval array. None of them keeps the
        /// instance for later use.
        /// </summary>
        private WindCalculation objWindCalculation;
        /// <summary>
        /// Row lists for the subreport data sources, filled in GetReportData before the report is
        /// refreshed. LocalReport_SubreportProcessing hands each list to its subreport and then
        /// sets the field to null.
        /// </summary>
        private List<Fig68A_D_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;
        private List<Fig68A_D_Pressure_Fields> objDesignWindPressure;
        private List<Fig68A_D_Pressure_Fields> objRoofPressureCoefficients;
        private List<Fig68A_D_Page3_DesignWindPressureOverhang_Fields> objDesignWindPressureOverhang;
        private List<Fig68A_D_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        private List<Fig68A_D_Pressure_Fields> objPage4_WallPressure;
        private List<Fig68A_D_Page4_DesignWinwardWall_Fields> objDesignWinwardWall;
        private List<Fig68A_D_Page5_DesignWindForces_Fields> objPage5_DesignWindForces;
        private List<Fig68A_D_Page6_DesignWindForces_Fields> objPage6_DesignWindForces;

        #endregion

        #region IReport Members

        /// <summary>
        /// Sets up the viewer: it picks the embedded RDLC, computes all parameters and table rows,
        /// registers the subreport handler and refreshes. Parameter values are plain strings that
        /// are already formatted, so the report shows them as given. The table lists are built
        /// here, before Refresh, because the handler only reads the fields and never computes
        /// anything.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Resource name inside this assembly. It has to match the namespace path and file
                // name of the embedded .rdlc.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig68A_D.Fig68A_D.rdlc";

                #region Report Parameters

                // Job header values come from a fresh JobInformation object. Each property is
                // passed through ToString, so a null property would throw here.
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                // Literal "=" passed as a parameter, so the layout can print it as report text.
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter qiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);

                // Provides the formatted site and exposure values. After the parameters are read
                // it is set to null, and GetG builds its own instance whenever it needs G.
                Fig68A_D_Report_Parameters objReportParameters = new Fig68A_D_Report_Parameters();

                ReportParameter qi = new ReportParameter("qi", objReportParameters.Qi);

                ReportParameter constant = new ReportParameter("constant", objReportParameters.Constant.ToString("N5"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objReportParameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter airDensity = new ReportParameter("airDensity", objReportParameters.AirDensity.ToString("N4")+" lb/cu ft");
                ReportParameter category = new ReportParameter("category", objReportParameters.Category);
                ReportParameter importanceFactor = new ReportParameter("importanceFactor", objReportParameters.ImportanceFactor.ToString("N2"));
                ReportParameter exposureCategory = new ReportParameter("exposureCategory", objReportParameters.ExposureCategory);
                ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParameters.ExposureCategoryConstant);
                ReportParameter alpha = new ReportParameter("alpha", objReportParameters.Alpha.ToString("N2"));
                ReportParameter zg = new ReportParameter("zg", objReportParameters.Zg.ToString("N2") + " ft");
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objReportParameters.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter structureHeight = new ReportParameter("structureHeight", objReportParameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter kh = new ReportParameter("kh", objReportParameters.Kh.ToString("N2"));

                // Kzz and Kzz1 use ToString() without a format, unlike the "N2" used for their
                // neighbours, so they appear with full precision.
                ReportParameter kzz = new ReportParameter("kzz", objReportParameters.Kzz.ToString());
                ReportParameter kzz1 = new ReportParameter("kzz1", objReportParameters.Kzz1.ToString());

                ReportParameter kzt = new ReportParameter("kzt", objReportParameters.Kzt.ToString("N2"));
                ReportParameter topography = new ReportParameter("topography", objReportParameters.Topography.ToString());
                ReportParameter kd = new ReportParameter("kd", objReportParameters.Kd.ToString("N2"));
                ReportParameter g = new ReportParameter("g", objReportParameters.G.ToString("N2"));
                ReportParameter hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objReportParameters.HiddenReductionFactorLabel);
                ReportParameter hiddenAogLabel = new ReportParameter("hiddenAogLabel", objReportParameters.HiddenAogLabel);
                ReportParameter hiddenAogValue = new ReportParameter("hiddenAogValue", objReportParameters.HiddenAogValue);
                ReportParameter hiddenViLabel = new ReportParameter("hiddenViLabel", objReportParameters.HiddenViLabel);
                ReportParameter hiddenViValue = new ReportParameter("hiddenViValue", objReportParameters.HiddenViValue);
                ReportParameter hiddenEqualTo = new ReportParameter("hiddenEqualTo", objReportParameters.HiddenEqualTo);

                // Topography values appear in the report with two decimals, and the lengths carry
                // an " ft" suffix.
                AP_Topogarphy_SubReport objToposubreport = new AP_Topogarphy_SubReport();
                ReportParameter lh = new ReportParameter("lh", objToposubreport.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", objToposubreport.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", objToposubreport.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", objToposubreport.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", objToposubreport.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", objToposubreport.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", objToposubreport.K2Value.ToString("N2"));
                ReportParameter z_lh = new ReportParameter("z_lh", objToposubreport.Z_Lh.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", objToposubreport.K3_H.ToString("N2"));
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter condition = new ReportParameter("condition", objReportParameters.Condition);

                // Ratio is parsed from the rise-span text box on each read, so every use in this
                // method parses it again. Non-numeric text throws a FormatException, which
                // propagates out of GetReportData.
                ReportParameter ratio = new ReportParameter("ratio", Ratio.ToString("N3"));
                ReportParameter cpWindward = new ReportParameter("cpWindward", GetCpWindward().ToString("N3"));
                ReportParameter cpCenter = new ReportParameter("cpCenter", CpCenter.ToString("N3"));
                ReportParameter cpLeeward = new ReportParameter("cpLeeward", CpLeeward.ToString("N3"));

                // Zero-based index of the condition radio group, compared with
                // ConditionGroup.NormalWinwardSurfaceCondition. The alternate-windward values
                // exist only when that condition is chosen and 0.2 <= Ratio < 0.3. For example,
                // Ratio 0.25 shows them, while 0.3 hides them.
                int headerConditon = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.F68_optCondition);
                var ratioValue = Ratio;
                // These four parameters share the same test. When it fails, each one receives an
                // empty string, which hides the alternate line on the page.
                // GetFig68A_D_Page3_DesignWindPressure repeats the same test to decide whether to
                // add the Alternate Windward row.
                ReportParameter alternateLabel = new ReportParameter("alternateLabel", (headerConditon == (int)GlobalData.ConditionGroup.NormalWinwardSurfaceCondition) && ratioValue >= 0.2 && ratioValue < 0.3 ? "Alternate" : "");
                ReportParameter cpWinwardLabel = new ReportParameter("cpWinwardLabel", (headerConditon == (int)GlobalData.ConditionGroup.NormalWinwardSurfaceCondition) && ratioValue >= 0.2 && ratioValue < 0.3 ? "Cp (Windward)" : "");
                ReportParameter cpWinwardValue = new ReportParameter("cpWinwardValue", (headerConditon == (int)GlobalData.ConditionGroup.NormalWinwardSurfaceCondition) && ratioValue >= 0.2 && ratioValue < 0.3 ? GetCpWinwardValue().ToString("N3") : "");
                ReportParameter hiddenEqualToPage3 = new ReportParameter("hiddenEqualToPage3", (headerConditon == (int)GlobalData.ConditionGroup.NormalWinwardSurfaceCondition) && ratioValue >= 0.2 && ratioValue < 0.3 ? "=" : "");

                // Both the label and the value depend on the velocity-pressure choice. See
                // GetQiHiddenLabel and GetQiHiddenValue.
                ReportParameter hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                ReportParameter hl = new ReportParameter("hl", Hl.ToString("N2"));
                // The area note appears only when Hl exceeds 0.5. At exactly 0.5, both parameters
                // are empty strings.
                ReportParameter hiddenAreaLabel = new ReportParameter("hiddenAreaLabel", Hl > 0.5f ? "Reduction factor uses Area (sq ft) =" : "");
                ReportParameter hiddenAreaValue = new ReportParameter("hiddenAreaValue", Hl > 0.5f ? WindDirectedArea.ToString("N2") : "");

                // Minimum pressure scaled by the unit-pressure factor, for display.
                ReportParameter minUnitPressure = new ReportParameter("minUnitPressure", GetMinUnitPressure().ToString("N2"));

                // Must run before CalculateCpValues, because it writes the area reduction factor
                // into the table that CalculateCpValues interpolates.
                AssignArrayValues();

                objInternalPressureCoefficient = GetFig68A_D_Page2_InternalPressureCoefficient();
                // The quarter/half rows use GetCpWindward, CpCenter, CpLeeward and
                // GetCpWinwardValue rather than cpOne to cpFour, so they can be built before
                // CalculateCpValues.
                objDesignWindPressure = GetFig68A_D_Page3_DesignWindPressure();
                // Fills cpOne to cpFour. Both the roof-coefficient rows and the overhang rows read
                // those fields, so this call has to come before either of them.
                CalculateCpValues();
                objRoofPressureCoefficients = GetFig68A_D_Page3_RoofPressureCoefficients();
                objDesignWindPressureOverhang = GetFig68A_D_Page3_DesignWindPressureOverhang();

                // The page-4 wall lists depend only on global inputs and the fixed coefficients,
                // not on Area or the cp fields.
                objWallPressureCoefficient = GetFig68A_D_Page4_WallPressureCoefficient();
                objPage4_WallPressure = GetFig68A_D_Page4_WallPressure();
                objDesignWinwardWall = GetFig68A_D_Page4_DesignWinwardWall();

                // Area must be assigned before the Page5 and Page6 builders, since
                // GetDesignWindForcesForce and Page6_GetDesignWindForcesForce index into it.
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                // Each builder fills its own shear, first-moment and moment arrays as a side
                // effect. The base-shear and base-moment parameters below read entry 0 of those
                // arrays, so they must come after these calls.
                objPage5_DesignWindForces = GetFig68A_D_Page5_DesignWindForces();
                objPage6_DesignWindForces = GetFig68A_D_Page6_DesignWindForces();

                // Both pages show the same total, the sum of every interval area, rounded to whole
                // units.
                ReportParameter page5_TotalArea = new ReportParameter("page5_TotalArea", Area.Sum().ToString("N0"));
                // Index 0 holds the sum over all rows, because the cumulative arrays are summed
                // from the last row down to row 0. For example, forces 10, 20 and 30 give a shear
                // array of 60, 50 and 30, and 60 is reported.
                ReportParameter page5_BaseShear = new ReportParameter("page5_BaseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter page5_BaseMoment = new ReportParameter("page5_BaseMoment", Page5_MomentArray[0].ToString("N0"));

                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));

                // Only drops this local reference. The parameter values were already copied into
                // strings.
                objReportParameters = null;

                #endregion

                // Every ReportParameter built above is passed in one call. Each name must match a
                // parameter declared in the report definition.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { 
                    companyName,project,subject,location,file,date,eng,qi,constant,
                    meanSeaLevel,airDensity,category,importanceFactor,exposureCategory,
                    exposureCategoryConstant,alpha,zg,basicWindSpeed,structureHeight,kh,
                    kzz,kzz1,kzt,topography,kd,g,hiddenReductionFactorLabel,hiddenAogLabel,
                    hiddenAogValue,hiddenViLabel,hiddenViValue,hiddenEqualTo,
                    lh,h,h_lh,k1,x,x_lh,k2Value,z_lh,k3_h,heading,condition,
                    ratio,cpWindward,cpCenter,cpLeeward,alternateLabel,cpWinwardLabel,cpWinwardValue,hiddenEqualToPage3,
                    hiddenQiLabel,hiddenQiValue,hl,hiddenAreaLabel,hiddenAreaValue,minUnitPressure,
                    page5_TotalArea,page5_BaseShear,page5_BaseMoment,page6_TotalArea,page6_BaseShear,page6_BaseMoment,equalTo,qiPlusHeaderValue,unitPressure,unitForce
                    ,unitMoment});

                // The main report gets no data sources of its own. Table data reaches the
                // subreports only through the SubreportProcessing handler.
                reportViewer.LocalReport.DataSources.Clear();

                // The handler is attached before Refresh so that it is in place when the
                // subreports are processed. It reads the list fields prepared above.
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

        #endregion

        #region SubReport

        /// <summary>
        /// Runs once for each subreport instance the viewer processes. It matches e.ReportPath to a
        /// subreport name and attaches the lists built earlier, under the dataset names the
        /// subreport expects. A path with no matching case receives no data source.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig68A_D_Page2":

                        // Add the DataSource
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        // After a list is handed over, its field is cleared. A later GetReportData
                        // call rebuilds every list.
                        objInternalPressureCoefficient = null;
                        break;

                    case "Fig68A_D_Page3":

                        // Add the DataSource
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("RoofPressureCoefficients", objRoofPressureCoefficients));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureOverhang", objDesignWindPressureOverhang));
                        objDesignWindPressure = null;
                        objRoofPressureCoefficients = null;
                        objDesignWindPressureOverhang = null;
                        break;

                    case "Fig68A_D_Page4":

                        // Add the DataSource


                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page4_WallPressure", objPage4_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        objWallPressureCoefficient = null;
                        objPage4_WallPressure = null;
                        objDesignWinwardWall = null;
                        break;

                    case "Fig68A_D_Page5":

                        // Add the DataSource
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindForces", objPage5_DesignWindForces));
                        objPage5_DesignWindForces = null;
                        break;

                    case "Fig68A_D_Page6":

                        // Add the DataSource
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        objPage6_DesignWindForces = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page2

        /// <summary>
        /// Builds a single row of internal-pressure coefficients. It copies the enclosure
        /// classification and the formatted internal coefficients from _GlobalReportAP without
        /// further calculation.
        /// </summary>
        private List<Fig68A_D_Page2_InternalPressureCoefficient_Fields> GetFig68A_D_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig68A_D_Page2_InternalPressureCoefficient_Fields> arrFields = new List<Fig68A_D_Page2_InternalPressureCoefficient_Fields>();
                arrFields.Add(new Fig68A_D_Page2_InternalPressureCoefficient_Fields(
                                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification,
                                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2"),
                                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));

                return arrFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page3

        /// <summary>
        /// Builds the design pressure rows for the windward quarter, center half and leeward
        /// quarter. Each row carries qh, both internal pressures, G, its coefficient, and the
        /// clamped positive and negative design pressures. An Alternate Windward row is added only
        /// under the same condition and Ratio range that GetReportData uses for its labels.
        /// </summary>
        private List<Fig68A_D_Pressure_Fields> GetFig68A_D_Page3_DesignWindPressure()
        {
            try
            {
                List<Fig68A_D_Pressure_Fields> arrDesignWindPressure = new List<Fig68A_D_Pressure_Fields>();

                // These are computed once for display. GetDesignWindPPlus and GetDesignWindPMinus
                // recompute them internally for every row.
                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float g = GetG();

                arrDesignWindPressure.Add(new Fig68A_D_Pressure_Fields(
                                        "Windward Quarter",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        GetCpWindward().ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.Windward_Quarter).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.Windward_Quarter).ToString("N2")));
                arrDesignWindPressure.Add(new Fig68A_D_Pressure_Fields(
                                        "Center Half",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        CpCenter.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.Center_Half).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.Center_Half).ToString("N2")));
                arrDesignWindPressure.Add(new Fig68A_D_Pressure_Fields(
                                        "Leeward Quarter",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        CpLeeward.ToString("N2"),
                                         WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.Leward_Quarter).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.Leward_Quarter).ToString("N2")));

                // The same test as in GetReportData. For example, with the normal-windward
                // condition and Ratio 0.25, a fourth row is added with coefficient 6*0.25-2.1 =
                // -0.6.
                int headerConditon = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.F68_optCondition);
                var ratioValue = Ratio;

                if (headerConditon == (int)GlobalData.ConditionGroup.NormalWinwardSurfaceCondition
                    && ratioValue >= 0.2
                    && ratioValue < 0.3)
                {
                    arrDesignWindPressure.Add(new Fig68A_D_Pressure_Fields(
                                            "Alternate Windward",
                                            designWindQqh.ToString("N2"),
                                            designWindQiqhPlus.ToString("N2"),
                                            designWindQiqhMinus.ToString("N2"),
                                            g.ToString("N2"),
                                            GetCpWinwardValue().ToString("N2"),
                                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                            GetDesignWindPPlus(rowHeader.Alternate_Windward).ToString("N2"),
                                            GetDesignWindPMinus(rowHeader.Alternate_Windward).ToString("N2")));
                }

                return arrDesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds five roof rows. Four take their coefficients from cpOne to cpFour, which
        /// CalculateCpValues must already have set, and the last uses the fixed Cp of -0.18.
        /// </summary>
        private List<Fig68A_D_Pressure_Fields> GetFig68A_D_Page3_RoofPressureCoefficients()
        {
            try
            {
                List<Fig68A_D_Pressure_Fields> arrRoofPressureCoefficients = new List<Fig68A_D_Pressure_Fields>();

                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float g = GetG();

                arrRoofPressureCoefficients.Add(new Fig68A_D_Pressure_Fields(
                                        "0 to H/2",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        cpOne.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.H2).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.H2).ToString("N2")));
                arrRoofPressureCoefficients.Add(new Fig68A_D_Pressure_Fields(
                                        "H/2 to H",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        cpTwo.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.H2_H).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.H2_H).ToString("N2")));
                arrRoofPressureCoefficients.Add(new Fig68A_D_Pressure_Fields(
                                        "H to 2H",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        cpThree.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.H_2H).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.H_2H).ToString("N2")));
                arrRoofPressureCoefficients.Add(new Fig68A_D_Pressure_Fields(
                                        "> 2H",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        cpFour.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.GreaterThan2H).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.GreaterThan2H).ToString("N2")));
                // The label text duplicates the Cp property's value. If one changes, the other
                // must change with it.
                arrRoofPressureCoefficients.Add(new Fig68A_D_Pressure_Fields(
                                        "Cp = -0.18",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        Cp.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.Cp).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.Cp).ToString("N2")));

                return arrRoofPressureCoefficients;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds overhang rows that pair each roof coefficient with UndersideCp. GetDesignWindP
        /// combines them as G*qh*(cp - 0.8), with no internal-pressure term.
        /// </summary>
        private List<Fig68A_D_Page3_DesignWindPressureOverhang_Fields> GetFig68A_D_Page3_DesignWindPressureOverhang()
        {
            try
            {
                List<Fig68A_D_Page3_DesignWindPressureOverhang_Fields> arrDesignWindPressureOverhang = new List<Fig68A_D_Page3_DesignWindPressureOverhang_Fields>();

                float designWindQqh = GetDesignWindQqh();

                float g = GetG();

                arrDesignWindPressureOverhang.Add(new Fig68A_D_Page3_DesignWindPressureOverhang_Fields(
                                                        "0 to H/2",
                                                        cpOne.ToString("N2"),
                                                        UndersideCp.ToString("N2"),
                                                        designWindQqh.ToString("N2"),
                                                        g.ToString("N2"),
                                                        GetDesignWindP(rowHeader.H2).ToString("N2")));
                arrDesignWindPressureOverhang.Add(new Fig68A_D_Page3_DesignWindPressureOverhang_Fields(
                                                        "H/2 to H",
                                                        cpTwo.ToString("N2"),
                                                        UndersideCp.ToString("N2"),
                                                        designWindQqh.ToString("N2"),
                                                        g.ToString("N2"),
                                                        GetDesignWindP(rowHeader.H2_H).ToString("N2")));
                arrDesignWindPressureOverhang.Add(new Fig68A_D_Page3_DesignWindPressureOverhang_Fields(
                                                        "H to 2H",
                                                        cpThree.ToString("N2"),
                                                        UndersideCp.ToString("N2"),
                                                        designWindQqh.ToString("N2"),
                                                        g.ToString("N2"),
                                                        GetDesignWindP(rowHeader.H_2H).ToString("N2")));
                arrDesignWindPressureOverhang.Add(new Fig68A_D_Page3_DesignWindPressureOverhang_Fields(
                                                        "> 2H",
                                                        cpFour.ToString("N2"),
                                                        UndersideCp.ToString("N2"),
                                                        designWindQqh.ToString("N2"),
                                                        g.ToString("N2"),
                                                        GetDesignWindP(rowHeader.GreaterThan2H).ToString("N2")));
                arrDesignWindPressureOverhang.Add(new Fig68A_D_Page3_DesignWindPressureOverhang_Fields(
                                                        "Cp",
                                                        Cp.ToString("N2"),
                                                        UndersideCp.ToString("N2"),
                                                        designWindQqh.ToString("N2"),
                                                        g.ToString("N2"),
                                                        GetDesignWindP(rowHeader.Cp).ToString("N2")));

                return arrDesignWindPressureOverhang;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page4

        /// <summary>
        /// Builds three rows of wall coefficients. Only the leeward row varies, taking GetLeewardCp
        /// from the leeward-wall ratio. The windward row shows 0.8 and the side-wall row shows
        /// -0.7, both with one decimal.
        /// </summary>
        private List<Fig68A_D_Page4_WallPressureCoefficient_Fields> GetFig68A_D_Page4_WallPressureCoefficient()
        {
            try
            {
                List<Fig68A_D_Page4_WallPressureCoefficient_Fields> arrWallPressureCoefficient = new List<Fig68A_D_Page4_WallPressureCoefficient_Fields>();

                arrWallPressureCoefficient.Add(new Fig68A_D_Page4_WallPressureCoefficient_Fields(
                                                    "Windward",
                                                    "All Values",
                                                    WindwardCp.ToString("N1"),
                                                    "qz"));
                // GetLeewardCp() is formatted without "N1" or "N2", so values such as -0.25 show
                // in full.
                arrWallPressureCoefficient.Add(new Fig68A_D_Page4_WallPressureCoefficient_Fields(
                                                    "Leeward",
                                                    LeewardLb.ToString("N2"),
                                                    GetLeewardCp().ToString(),
                                                    "qh"));
                arrWallPressureCoefficient.Add(new Fig68A_D_Page4_WallPressureCoefficient_Fields(
                                                    "Side walls",
                                                    "All Values",
                                                    SideWallsCp.ToString("N1"),
                                                    "qh"));

                return arrWallPressureCoefficient;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the leeward-wall and side-wall pressure rows with the same clamped qh-based
        /// formula as the roof rows.
        /// </summary>
        private List<Fig68A_D_Pressure_Fields> GetFig68A_D_Page4_WallPressure()
        {
            try
            {
                List<Fig68A_D_Pressure_Fields> arrPage4_WallPressure = new List<Fig68A_D_Pressure_Fields>();

                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float g = GetG();

                arrPage4_WallPressure.Add(new Fig68A_D_Pressure_Fields(
                                        "Leeward wall",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        GetLeewardCp().ToString("N2"),
                                       WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                       WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.Leeward_wall).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.Leeward_wall).ToString("N2")));
                arrPage4_WallPressure.Add(new Fig68A_D_Pressure_Fields(
                                        "Side wall",
                                        designWindQqh.ToString("N2"),
                                        designWindQiqhPlus.ToString("N2"),
                                        designWindQiqhMinus.ToString("N2"),
                                        g.ToString("N2"),
                                        SideWallsCp.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                        GetDesignWindPPlus(rowHeader.Side_wall).ToString("N2"),
                                        GetDesignWindPMinus(rowHeader.Side_wall).ToString("N2")));

                return arrPage4_WallPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one windward-wall row per height interval, using a velocity pressure qz that
        /// varies with height instead of qh. Each row's Kz, qz and design pressures are recomputed
        /// from the row index, which must be a valid row of the height array.
        /// </summary>
        private List<Fig68A_D_Page4_DesignWinwardWall_Fields> GetFig68A_D_Page4_DesignWinwardWall()
        {
            try
            {
                var roofMeanHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                var heightIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                var orderIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                var colThree = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // The height array comes from the mean roof height, the selected height-interval
                // option and the user grid column. Each row's two columns are printed as "a - b".
                float[,] heightArray = objWindCalculation.HeightIntervalArray(roofMeanHeight, heightIndex, colThree);
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();

                int count = 0;
                List<Fig68A_D_Page4_DesignWinwardWall_Fields> arrDesignWinwardWall = new List<Fig68A_D_Page4_DesignWinwardWall_Fields>();

                // Only the display order depends on the order option. Values are still computed by
                // array row index. An order index matching neither case leaves the list empty.
                switch (orderIndex)
                {
                    case (int)GlobalData.OrderGroup.highToLow:
                        // highToLow walks from the last array row to row 0.
                        count = heightArray.GetUpperBound(0);
                        while (count >= 0)
                        {
                            arrDesignWinwardWall.Add(new Fig68A_D_Page4_DesignWinwardWall_Fields(
                                                    heightArray[count, 0].ToString("N2") + "  -  " + heightArray[count, 1].ToString("N2"),
                                                    GetDesignWinwardKz(count).ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                                    GetDesignWinwardQqz(count).ToString("N2"),
                                                    designWindQiqhPlus.ToString("N2"),
                                                    designWindQiqhMinus.ToString("N2"),
                                                    WindwardCp.ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                    GetDesignWinwardPPlus(count).ToString("N2"),
                                                    GetDesignWinwardPMinus(count).ToString("N2")));

                            count--;
                        }
                        break;

                    case (int)GlobalData.OrderGroup.lowToHigh:
                        count = 0;
                        // lowToHigh walks from row 0 up to GetUpperBound(0).
                        while (count <= heightArray.GetUpperBound(0))
                        {
                            arrDesignWinwardWall.Add(new Fig68A_D_Page4_DesignWinwardWall_Fields(
                                                    heightArray[count, 0].ToString("N2") + "  -  " + heightArray[count, 1].ToString("N2"),
                                                    GetDesignWinwardKz(count).ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                                    GetDesignWinwardQqz(count).ToString("N2"),
                                                    designWindQiqhPlus.ToString("N2"),
                                                    designWindQiqhMinus.ToString("N2"),
                                                    WindwardCp.ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                    GetDesignWinwardPPlus(count).ToString("N2"),
                                                    GetDesignWinwardPMinus(count).ToString("N2")));

                            count++;
                        }
                        break;
                }

                return arrDesignWinwardWall;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page5

        /// <summary>
        /// Builds the force table for the positive-internal-pressure case. Each row shows the
        /// interval area, the windward P+ pressure, the interval force and the cumulative shear and
        /// moment.
        /// </summary>
        private List<Fig68A_D_Page5_DesignWindForces_Fields> GetFig68A_D_Page5_DesignWindForces()
        {
            try
            {
                var roofMeanHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                var heightIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                var orderIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                var colThree = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] heightArray = objWindCalculation.HeightIntervalArray(roofMeanHeight, heightIndex, colThree);

                // Order matters here. Page5_GetMoment reads the Page5_FYbarArray and
                // Page5_ShearArray fields instead of taking them as arguments, so both must be
                // assigned before it runs.
                Page5_ShearArray = Page5_GetDesignWindForcesShear(heightArray);
                Page5_FYbarArray = Page5_GetFYbar(heightArray);
                Page5_MomentArray = Page5_GetMoment(heightArray);

                int count = 0;
                List<Fig68A_D_Page5_DesignWindForces_Fields> arrPage5_DesignWindForces = new List<Fig68A_D_Page5_DesignWindForces_Fields>();

                switch (orderIndex)
                {
                    case (int)GlobalData.OrderGroup.highToLow:
                        count = heightArray.GetUpperBound(0);
                        while (count >= 0)
                        {
                            // Area and the height array are indexed by the same row. A height
                            // array with more rows than Area throws an IndexOutOfRangeException.
                            arrPage5_DesignWindForces.Add(new Fig68A_D_Page5_DesignWindForces_Fields(
                                                    heightArray[count, 0].ToString("N2") + "  -  " + heightArray[count, 1].ToString("N2"),
                                                    Area[count].ToString("N0"),
                                                    GetDesignWinwardPPlus(count).ToString("N2"),
                                                    GetDesignWindForcesForce(count).ToString("N0"),
                                                    Page5_ShearArray[count].ToString("N0"),
                                                    Page5_MomentArray[count].ToString("N0")));

                            count--;
                        }
                        break;

                    case (int)GlobalData.OrderGroup.lowToHigh:
                        count = 0;
                        while (count <= heightArray.GetUpperBound(0))
                        {
                            arrPage5_DesignWindForces.Add(new Fig68A_D_Page5_DesignWindForces_Fields(
                                                    heightArray[count, 0].ToString("N2") + "  -  " + heightArray[count, 1].ToString("N2"),
                                                    Area[count].ToString("N0"),
                                                    GetDesignWinwardPPlus(count).ToString("N2"),
                                                    GetDesignWindForcesForce(count).ToString("N0"),
                                                    Page5_ShearArray[count].ToString("N0"),
                                                    Page5_MomentArray[count].ToString("N0")));

                            count++;
                        }
                        break;
                }

                return arrPage5_DesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page6

        /// <summary>
        /// Mirrors the Page5 builder, but uses GetDesignWinwardPMinus and
        /// Page6_GetDesignWindForcesForce, so the forces come from the negative-internal-pressure
        /// case.
        /// </summary>
        private List<Fig68A_D_Page6_DesignWindForces_Fields> GetFig68A_D_Page6_DesignWindForces()
        {
            try
            {
                var roofMeanHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                var heightIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                var orderIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                var colThree = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] heightArray = objWindCalculation.HeightIntervalArray(roofMeanHeight, heightIndex, colThree);

                // As on page 5, the moment step reads the two Page6 fields that are assigned just
                // before it.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(heightArray);
                Page6_FYbarArray = Page6_GetFYbar(heightArray);
                Page6_MomentArray = Page6_GetMoment(heightArray);

                int count = 0;
                List<Fig68A_D_Page6_DesignWindForces_Fields> arrPage6_DesignWindForces = new List<Fig68A_D_Page6_DesignWindForces_Fields>();

                switch (orderIndex)
                {
                    case (int)GlobalData.OrderGroup.highToLow:
                        count = heightArray.GetUpperBound(0);
                        while (count >= 0)
                        {
                            arrPage6_DesignWindForces.Add(new Fig68A_D_Page6_DesignWindForces_Fields(
                                                    heightArray[count, 0].ToString("N2") + "  -  " + heightArray[count, 1].ToString("N2"),
                                                    Area[count].ToString("N0"),
                                                    GetDesignWinwardPMinus(count).ToString("N2"),
                                                    Page6_GetDesignWindForcesForce(count).ToString("N0"),
                                                    Page6_ShearArray[count].ToString("N0"),
                                                    Page6_MomentArray[count].ToString("N0")));

                            count--;
                        }
                        break;

                    case (int)GlobalData.OrderGroup.lowToHigh:
                        count = 0;
                        while (count <= heightArray.GetUpperBound(0))
                        {
                            arrPage6_DesignWindForces.Add(new Fig68A_D_Page6_DesignWindForces_Fields(
                                                    heightArray[count, 0].ToString("N2") + "  -  " + heightArray[count, 1].ToString("N2"),
                                                    Area[count].ToString("N0"),
                                                    GetDesignWinwardPMinus(count).ToString("N2"),
                                                    Page6_GetDesignWindForcesForce(count).ToString("N0"),
                                                    Page6_ShearArray[count].ToString("N0"),
                                                    Page6_MomentArray[count].ToString("N0")));

                            count++;
                        }
                        break;
                }

                return arrPage6_DesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Props

        /// <summary>
        /// The unit labels come straight from _GlobalReport. They appear as report parameters next
        /// to the pressure, force and moment columns.
        /// </summary>
        private string GetUnitPressureLabel
        {
            get
            {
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

        /// <summary>
        /// Parsed from F68_txtRiseSpanRatio on every read, with no caching, so it reflects the text
        /// box at the moment of the call. Text that is not a number throws a FormatException.
        /// </summary>
        private float Ratio
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtRiseSpanRatio.Text);
            }
        }

        /// <summary>
        /// Falls linearly with Ratio. For example, Ratio 0.25 gives -0.7 - 0.25 = -0.95.
        /// </summary>
        private float CpCenter
        {
            get
            {
                return (-0.7f - Ratio);
            }
        }

        private float CpLeeward
        {
            get
            {
                return -0.5f;
            }
        }

        /// <summary>
        /// Parsed from F68_txtHl on every read. CalculateCpValues uses it as the interpolation key,
        /// and GetReportData uses it for the 0.5 threshold on the area note.
        /// </summary>
        private float Hl
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtHl.Text);
            }
        }

        /// <summary>
        /// Parsed from F68_txtArea. It drives the reduction factor in AssignArrayValues and the
        /// optional area note.
        /// </summary>
        private float WindDirectedArea
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtArea.Text);
            }
        }

        /// <summary>
        /// Parsed from F68_txtLeewardWall. It is the input to GetLeewardCp's piecewise coefficient.
        /// </summary>
        private float LeewardLb
        {
            get
            {
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtLeewardWall.Text);
            }
        }

        /// <summary>
        /// A fixed roof coefficient of -0.18, used by the last roof row and the last overhang row.
        /// It is the only public coefficient property.
        /// </summary>
        public float Cp
        {
            get
            {
                return -0.18f;
            }
        }

        /// <summary>
        /// A fixed 0.8, subtracted from each roof coefficient in GetDesignWindP.
        /// </summary>
        private float UndersideCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// A fixed 0.8 for the windward wall, shared by the windward-wall rows and every force
        /// calculation.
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

        #region Methods

        /// <summary>
        /// Uses the 1-based index of the velocity-pressure option to pick one of two header strings
        /// through Choose.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int Choice = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F68_optVelocityPressure);
                string[] strChoice = { "qi+ = qh", "qi+ = qz *" };

                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(Choice, strChoice);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Computes two candidate windward roof coefficients from Ratio and lets Choose pick one by
        /// the 1-based condition index.
        /// </summary>
        private float GetCpWindward()
        {
            try
            {
                int Choice = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F68_optCondition);
                var ratio = Ratio;

                float[] FValue = new float[2];

                // The first candidate is piecewise in Ratio. Below 0.2 it is -0.9. From 0.2 up to
                // but not including 0.3 it is 1.5r - 0.3, so 0.25 gives 0.075. From 0.3 through
                // 0.6 it is 2.75r - 0.7, so 0.5 gives 0.675. Above 0.6 it is 0.
                FValue[0] = (ratio < 0.2f ? -0.9f : (ratio < 0.3f ? 1.5f * ratio - 0.3f : (ratio <= 0.6f ? 2.75f * ratio - 0.7f : 0.0f)));
                // The second candidate is 1.4r when Ratio is at most 0.6, so 0.25 gives 0.35.
                // Above 0.6 it keeps the array's default of 0.
                if (ratio <= 0.6f)
                {
                    FValue[1] = 1.4f * ratio;
                }

                return GlobalReport.Instance.Choose(Choice, FValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gives the alternate windward coefficient 6r - 2.1, but only for the normal-windward
        /// condition with 0.2 &lt;= r &lt; 0.3. In every other case it returns 0, so rows that use
        /// it get a zero coefficient.
        /// </summary>
        private float GetCpWinwardValue()
        {
            try
            {
                int headerConditon = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.F68_optCondition);
                var ratio = Ratio;

                float f = 6 * ratio - 2.1f;

                // The condition index here comes from GetRadioButtonGroupSelectedIndex, not the
                // With1 variant used in GetCpWindward, so it is compared against the
                // ConditionGroup enum value.
                return (headerConditon == (int)GlobalData.ConditionGroup.NormalWinwardSurfaceCondition) && ratio >= 0.2 && ratio < 0.3 ? f : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Minimum pressure multiplied by the unit-pressure factor. It is used only for the
        /// minUnitPressure display parameter.
        /// </summary>
        private float GetMinUnitPressure()
        {
            try
            {
                return (WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qh is the product Constant * Kh * Kzt * Kd * V^2 * I * unit factor. For example, with
        /// Constant 0.002, all factors 1 and V = 100, the result is 0.002 * 10000 = 20.
        /// </summary>
        private float GetDesignWindQqh()
        {
            try
            {
                return Convert.ToSingle((WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                                                        * System.Math.Pow(Convert.ToDouble(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed), 2)
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The positive internal velocity pressure depends on the 1-based velocity-pressure option.
        /// Any other option value returns 0, which removes the internal term from every P+ result.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float designWindQiqhPlus = 0;

                int velocityPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F68_optVelocityPressure);

                switch (velocityPressure)
                {
                    // Option 1 uses Kh, giving the same value as GetDesignWindQqh.
                    case 1:
                        designWindQiqhPlus = Convert.ToSingle((WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                                                        * System.Math.Pow(Convert.ToDouble(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed), 2)
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue));
                        break;

                    // Option 2 swaps Kh for GetKzz1Value, which is Kz evaluated at the height
                    // typed in F68_txtQiqz.
                    case 2:
                        designWindQiqhPlus = Convert.ToSingle((WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                                                        * GetKzz1Value()
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                                                        * System.Math.Pow(Convert.ToDouble(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed), 2)
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue));
                        break;
                }

                return designWindQiqhPlus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The negative internal velocity pressure is always the same product as GetDesignWindQqh,
        /// whatever option is selected.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                return Convert.ToSingle((WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                                                        * System.Math.Pow((Convert.ToDouble(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed)), 2)
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                                                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Design pressure with positive internal pressure for one of the qh-based rows. The row
        /// header selects the external coefficient, and the result is qh*cp*G - qi+*GCpi+. Headers
        /// without a case leave cp at 0.
        /// </summary>
        private float GetDesignWindPPlus(rowHeader rowHeader)
        {
            try
            {
                float designWindQqh = GetDesignWindQqh();
                float cp = 0;
                float g = GetG();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float gcpi = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                // The cp fields for the H2 through GreaterThan2H cases are read as they stand, so
                // CalculateCpValues must have run or they are 0.
                switch (rowHeader)
                {
                    case Fig68A_D.rowHeader.Windward_Quarter:
                        cp = GetCpWindward();
                        break;
                    case Fig68A_D.rowHeader.Center_Half:
                        cp = CpCenter;
                        break;
                    case Fig68A_D.rowHeader.Leward_Quarter:
                        cp = CpLeeward;
                        break;
                    case Fig68A_D.rowHeader.Alternate_Windward:
                        cp = GetCpWinwardValue();
                        break;
                    case Fig68A_D.rowHeader.H2:
                        cp = cpOne;
                        break;
                    case Fig68A_D.rowHeader.H2_H:
                        cp = cpTwo;
                        break;
                    case Fig68A_D.rowHeader.H_2H:
                        cp = cpThree;
                        break;
                    case Fig68A_D.rowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;
                    case Fig68A_D.rowHeader.Cp:
                        cp = Cp;
                        break;
                    case Fig68A_D.rowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case Fig68A_D.rowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                }

                // A result smaller in magnitude than MinPressure is raised to MinPressure with the
                // same sign. For example, with a minimum of 10, -4 becomes -10 and -18.9 stays
                // -18.9. A result of exactly 0 stays 0, because Math.Sign returns 0.
                return Math.Abs(designWindQqh * cp * g - designWindQiqhPlus * gcpi) < minPressure ?
                        Math.Sign(designWindQqh * cp * g - designWindQiqhPlus * gcpi) * minPressure
                        : designWindQqh * cp * g - designWindQiqhPlus * gcpi;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetDesignWindPPlus, but with qi- and GcpiMinus1. Because qi- equals qh, the
        /// result is qh*(cp*G - GCpi-) before clamping.
        /// </summary>
        private float GetDesignWindPMinus(rowHeader rowHeader)
        {
            try
            {
                float designWindQqh = GetDesignWindQqh();
                float cp = 0;
                float g = GetG();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float gcpi = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case Fig68A_D.rowHeader.Windward_Quarter:
                        cp = GetCpWindward();
                        break;
                    case Fig68A_D.rowHeader.Center_Half:
                        cp = CpCenter;
                        break;
                    case Fig68A_D.rowHeader.Leward_Quarter:
                        cp = CpLeeward;
                        break;
                    case Fig68A_D.rowHeader.Alternate_Windward:
                        cp = GetCpWinwardValue();
                        break;
                    case Fig68A_D.rowHeader.H2:
                        cp = cpOne;
                        break;
                    case Fig68A_D.rowHeader.H2_H:
                        cp = cpTwo;
                        break;
                    case Fig68A_D.rowHeader.H_2H:
                        cp = cpThree;
                        break;
                    case Fig68A_D.rowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;
                    case Fig68A_D.rowHeader.Cp:
                        cp = Cp;
                        break;
                    case Fig68A_D.rowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case Fig68A_D.rowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                }

                return Math.Abs(designWindQqh * cp * g - designWindQiqhMinus * gcpi) < minPressure ?
                        Math.Sign(designWindQqh * cp * g - designWindQiqhMinus * gcpi) * minPressure
                        : designWindQqh * cp * g - designWindQiqhMinus * gcpi;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets cpOne to cpFour by linear interpolation in _arrNormalWindAngle, keyed on Hl.
        /// GetMatchIndex gives the lower row, and the row after it is used as the upper bound.
        /// AssignArrayValues must run first so that the reduction-factor cells are current.
        /// </summary>
        private void CalculateCpValues()
        {
            try
            {
                // The local named ratio holds Hl, not the rise-span Ratio property. The
                // interpolation is done along Hl.
                float hl = Hl; var ratio = hl;
                // nextRow is row + 1, so the match must leave room for one more row in the
                // five-row table. Otherwise GetIndexValue is asked for a row past the end.
                int row = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(hl, _arrNormalWindAngle, 1, 2);
                int nextRow = row + 1;

                // h1 and h2 are the key values of the two bracketing rows. If they were equal, the
                // divisions below would give an infinity or NaN rather than throwing, because the
                // arithmetic is float.
                float h1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 1);
                float h2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRow, 1, 2, 1);

                float cpOne1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 2);
                float cpOne2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRow, 1, 2, 2);

                float cpTwo1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 3);
                float cpTwo2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRow, 1, 2, 3);

                float cpTrhee1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 4);
                float cpTrhee2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRow, 1, 2, 4);

                float cpFour1 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 5);
                float cpFour2 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRow, 1, 2, 5);

                // Standard linear interpolation. For example, with h1 = 0.5, h2 = 1, end values
                // -0.5 and -0.7 and a key of 0.75, the slope is -0.2/0.5 = -0.4, times 0.25 gives
                // -0.1, and adding -0.5 gives -0.6.
                float cp1 = (cpOne2 - cpOne1) / (h2 - h1) * (ratio - h1) + cpOne1;
                float cp2 = (cpTwo2 - cpTwo1) / (h2 - h1) * (ratio - h1) + cpTwo1;
                float cp3 = (cpTrhee2 - cpTrhee1) / (h2 - h1) * (ratio - h1) + cpTrhee1;
                float cp4 = (cpFour2 - cpFour1) / (h2 - h1) * (ratio - h1) + cpFour1;

                // The results are stored in fields because the roof and overhang row builders,
                // along with GetDesignWindP, GetDesignWindPPlus and GetDesignWindPMinus, read them
                // later.
                cpOne = cp1;
                cpTwo = cp2;
                cpThree = cp3;
                cpFour = cp4;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overhang net pressure G*qh*(cp - UndersideCp) for the four roof zones and the fixed Cp,
        /// clamped to the minimum magnitude. Only these five headers set cp. Any other header
        /// leaves cp at 0, giving -0.8*G*qh.
        /// </summary>
        private float GetDesignWindP(rowHeader rowHeader)
        {
            try
            {
                float g = GetG();
                float designWindQqh = GetDesignWindQqh();
                float cp = 0;
                float ucp = UndersideCp;
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case Fig68A_D.rowHeader.H2:
                        cp = cpOne;
                        break;
                    case Fig68A_D.rowHeader.H2_H:
                        cp = cpTwo;
                        break;
                    case Fig68A_D.rowHeader.H_2H:
                        cp = cpThree;
                        break;
                    case Fig68A_D.rowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;
                    case Fig68A_D.rowHeader.Cp:
                        cp = Cp;
                        break;
                }

                // For example, with G = 0.85, qh = 20 and cp = -0.9, the result is 17*(-1.7) =
                // -28.9, which is well beyond a minimum of 10 and so is kept.
                return Math.Abs(g * designWindQqh * (cp - ucp)) < minPressure ?
                        Math.Sign(g * designWindQqh * (cp - ucp)) * minPressure
                        : g * designWindQqh * (cp - ucp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The leeward wall coefficient is piecewise in LeewardLb and continuous at each break. It
        /// is -0.5 up to 1. From 1 to 2 it is 0.2lb - 0.7, so 1.5 gives -0.4. From 2 to 4 it is
        /// 0.05lb - 0.4, so 3 gives -0.25. Above 4 it is -0.2.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                var lb = LeewardLb;

                return (lb <= 1f ? -0.5f : (lb <= 2f ? lb * 0.2f - 0.7f : (lb <= 4f ? lb * 0.05f - 0.4f : -0.2f)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gives Kz for one height-interval row, evaluated at that row's second height column. The
        /// exponent is 2/alpha and the reference height is Zg. The minimum height used depends on
        /// the envelope option and the category.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                var roofMeanHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                var heightIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                var colThree = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                // The height array is rebuilt from the same global inputs on each call, so calling
                // this once per row repeats that work each time.
                objWindCalculation = new WindCalculation();
                float[,] heightArray = objWindCalculation.HeightIntervalArray(roofMeanHeight, heightIndex, colThree);
                // With envelope option 1, the height is floored at 100 for category "A" and at 30
                // for category "B". Otherwise it is floored at 15. Other options always floor at
                // 15.
                int envelopeTypeIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.SP_DE_optMainWindAndComponent);

                float height = heightArray[index, 1];
                float alpha = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;
                // The local named g holds Zg, not the gust factor returned by GetG.
                float g = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
                string category = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category;

                // For example, with height 15, Zg 900 and alpha 9.5, the exponent is 0.2105,
                // (15/900)^0.2105 is about 0.4224, and Kz is about 2.01 * 0.4224, or 0.849.
                return Convert.ToSingle(envelopeTypeIndex == 1 ? 2.01f * Math.Pow((((height < 100.0f && category == "A") ? 100.0f : (height < 30.0f && category == "B") ? 30.0f : (height < 15.0f ? 15.0f : height)) / g), (2 / alpha)) : 2.01f * Math.Pow(((height < 15.0f ? 15.0f : height) / g), (2 / alpha)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qz for one row: the same product as qh, but with that row's Kz in place of Kh.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float designWinwardKz = GetDesignWinwardKz(index);
                float kzth = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth;
                float kd = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd;

                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                                    * designWinwardKz
                                    * kzth
                                    * System.Math.Pow(Convert.ToDouble(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed), 2)
                                    * kd
                                    * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                                    * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall pressure for one row: qz*G*0.8 - qi+*GCpi+, clamped to the minimum
        /// magnitude. Every page-5 force and shear value comes from this result.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float designWinwardQqz = GetDesignWinwardQqz(index);
                float Cp = WindwardCp;
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float gcpi = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float g = Convert.ToSingle(GetG());
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle(Math.Abs(designWinwardQqz * g * Cp - designWindQiqhPlus * gcpi) < minPressure ?
                                        Math.Sign(designWinwardQqz * g * Cp - designWindQiqhPlus * gcpi) * minPressure
                                        : designWinwardQqz * g * Cp - designWindQiqhPlus * gcpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Negative-internal-pressure counterpart, using qi- and GcpiMinus1. It feeds the page-6
        /// forces.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float designWinwardQqz = GetDesignWinwardQqz(index);
                float Cp = WindwardCp;
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float gcpi = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float g = Convert.ToSingle(GetG());
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle(Math.Abs(designWinwardQqz * g * Cp - designWindQiqhMinus * gcpi) < minPressure ?
                                        Math.Sign(designWinwardQqz * g * Cp - designWindQiqhMinus * gcpi) * minPressure
                                        : designWinwardQqz * g * Cp - designWindQiqhMinus * gcpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shear accumulated from the last row down to row 0, so ShearForce[i] sums the forces of
        /// rows i through the last. For example, forces 10, 20 and 30 give 60, 50 and 30. The first
        /// pass assigns shearValue fresh, so leftover content in the field does not matter.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] ShearForce;
                int ShearCount = HeightArray.GetUpperBound(0), count = 0;

                ShearForce = new float[ShearCount + 1];

                count = ShearCount;
                while (count >= 0)
                {
                    if (count == ShearCount)
                    {
                        ShearForce[count] = shearValue = GetDesignWindForcesForce(count);
                    }
                    else
                    {
                        ShearForce[count] = shearValue = GetDesignWindForcesForce(count) + shearValue;
                    }
                    count--;
                }
                // Clears the shared accumulator after the loop.
                shearValue = 0;

                return ShearForce;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// First moment of force about height zero, accumulated the same way. Each row adds its
        /// force times its mid-height, (col0 + col1)/2, so FYbar[i] covers rows i through the last.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbar;

                int count = HeightArray.GetUpperBound(0);
                FYbar = new float[count + 1];

                while (count >= 0)
                {
                    if (count == HeightArray.GetUpperBound(0))
                    {
                        // For example, a force of 200 over the interval 10 to 20 adds 200 * 15 =
                        // 3000.
                        fYbar = GetDesignWindForcesForce(count) * (HeightArray[count, 1] + HeightArray[count, 0]) / 2;
                        FYbar[count] = fYbar;
                    }
                    else
                    {
                        fYbar = (GetDesignWindForcesForce(count) * (HeightArray[count, 1] + HeightArray[count, 0]) / 2) + fYbar;
                        FYbar[count] = fYbar;
                    }
                    count--;
                }

                fYbar = 0;
                return FYbar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The moment about the lower height of each row, col0, is FYbar[i] - Shear[i]*col0,
        /// converted from force units to moment units. It reads the two Page5 fields rather than
        /// parameters, and writes its result straight into Page5_MomentArray.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int count = HeightArray.GetUpperBound(0);
                Page5_MomentArray = new float[count + 1];

                while (count >= 0)
                {
                    // For example, with intervals 0–10 and 10–20 and forces of 100 and 200, row 1
                    // gives 3000 - 200*10 = 1000 and row 0 gives 3500 - 300*0 = 3500, before the
                    // unit factors are applied.
                    Page5_MomentArray[count] = (Page5_FYbarArray[count] - Page5_ShearArray[count] * HeightArray[count, 0]) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                    count--;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interval force from P+: the pressure is divided by UnitPressureValue and multiplied by
        /// UnitForceValue. A UnitPressureValue of 0 gives an infinity or NaN rather than an
        /// exception.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pWind = GetDesignWinwardPPlus(index);

                return area * (pWind / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same conversion as GetDesignWindForcesForce, but based on P-. It drives every page-6
        /// shear, first-moment and moment value.
        /// </summary>
        private float Page6_GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pWind = GetDesignWinwardPMinus(index);

                return area * (pWind / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page-6 cumulative shear, built like the page-5 version from the last row down, using the
        /// P- forces.
        /// </summary>
        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] ShearForce;
                int ShearCount = HeightArray.GetUpperBound(0), count = 0;

                ShearForce = new float[ShearCount + 1];

                count = ShearCount;
                while (count >= 0)
                {
                    if (count == ShearCount)
                    {
                        ShearForce[count] = shearValue = Page6_GetDesignWindForcesForce(count);
                    }
                    else
                    {
                        ShearForce[count] = shearValue = Page6_GetDesignWindForcesForce(count) + shearValue;
                    }
                    count--;
                }
                shearValue = 0;

                return ShearForce;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page-6 first moment about height zero, accumulated from the last row down. The first
        /// pass assigns fYbar fresh, so leftover content in the field does not matter.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbar;

                int count = HeightArray.GetUpperBound(0);
                FYbar = new float[count + 1];

                while (count >= 0)
                {
                    if (count == HeightArray.GetUpperBound(0))
                    {
                        fYbar = Page6_GetDesignWindForcesForce(count) * (HeightArray[count, 1] + HeightArray[count, 0]) / 2;
                        FYbar[count] = fYbar;
                    }
                    else
                    {
                        fYbar = (Page6_GetDesignWindForcesForce(count) * (HeightArray[count, 1] + HeightArray[count, 0]) / 2) + fYbar;
                        FYbar[count] = fYbar;
                    }
                    count--;
                }

                return FYbar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page-6 moment about each row's lower height. It reads Page6_FYbarArray and
        /// Page6_ShearArray, so both must be assigned first.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int count = HeightArray.GetUpperBound(0);
                Page6_MomentArray = new float[count + 1];

                while (count >= 0)
                {
                    Page6_MomentArray[count] = (Page6_FYbarArray[count] - Page6_ShearArray[count] * HeightArray[count, 0]) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;

                    count--;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the 1-based velocity-pressure option to pick between an empty label and the qz
        /// label through Choose.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            try
            {
                string[] arrlabel = new string[] { "", "* qz, where z = " };
                int velocityPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F68_optVelocityPressure);

                return GlobalReport.Instance.Choose(velocityPressure, arrlabel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the value text for the qz note. Option 1 uses the raw text box contents. Option 2
        /// parses the text, formats it with two decimals and adds " ft.". Choose then picks between
        /// an empty string and that text.
        /// </summary>
        private string GetQiHiddenValue()
        {
            try
            {
                string qiValuelabel = string.Empty; ;
                int velocityPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F68_optVelocityPressure);
                if (velocityPressure == 1)
                {
                    qiValuelabel = WindAnalysis.WAnalysis.GlobalData.F68_txtQiqz.Text;
                }
                else if (velocityPressure == 2)
                {
                    // Non-numeric text in F68_txtQiqz throws a FormatException here, but only when
                    // option 2 is selected.
                    qiValuelabel = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtQiqz.Text).ToString("N2") + " ft.";
                }

                string[] arrvalue = new string[] { "", qiValuelabel };

                return GlobalReport.Instance.Choose(velocityPressure, arrvalue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Computes an area-based factor R and writes -1.3R into table cells [3,1] and [4,1], ahead
        /// of CalculateCpValues. R is continuous across its ranges: 1 up to 100, then falling
        /// linearly to 0.9 at 200 and to 0.8 at 1000, and staying at 0.8 beyond that.
        /// </summary>
        private void AssignArrayValues()
        {
            float reductionFactor = 0;

            try
            {
                float area = WindDirectedArea;
                float R = 0;

                // For example, an area of 150 gives R = 0.95, and an area of 500 gives R = 0.8625,
                // so the cells receive -1.12125. R stays 0 only when no branch matches, which
                // happens only for NaN.
                if (area <= 100f)
                {
                    R = 1f;
                }
                else if (area > 100f && area <= 200f)
                {
                    R = (-0.001f) * area + 1.1f;
                }
                else if (area > 1000f)
                {
                    R = 0.8f;
                }
                else if (area > 200f && area <= 1000f)
                {
                    R = (-0.000125f) * area + 0.925f;
                }

                reductionFactor = (-1.3f * R);
                _arrNormalWindAngle[3, 1] = reductionFactor;
                _arrNormalWindAngle[4, 1] = reductionFactor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Kz evaluated at the height typed in F68_txtQiqz, floored at 15. GetDesignWindQiqhPlus
        /// uses it when velocity-pressure option 2 is selected.
        /// </summary>
        public float GetKzz1Value()
        {
            try
            {
                float Qiqz = System.Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtQiqz.Text);

                return System.Convert.ToSingle(2.01 * Math.Pow(((Qiqz < 15 ? 15 : Qiqz) / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg), (2 / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a new Fig68A_D_Report_Parameters on every call just to read G. Every pressure
        /// method calls it at least once.
        /// </summary>
        private float GetG()
        {
            try
            {
                Fig68A_D_Report_Parameters objReportParameters = new Fig68A_D_Report_Parameters();

                return objReportParameters.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Enum

        /// <summary>
        /// Row keys for the pressure methods. GetDesignWindPPlus and GetDesignWindPMinus map each
        /// key to its coefficient. GetDesignWindP handles only H2, H2_H, H_2H, GreaterThan2H and
        /// Cp.
        /// </summary>
        private enum rowHeader
        {
            Windward_Quarter,
            Center_Half,
            Leward_Quarter,
            Alternate_Windward,
            H2,
            H2_H,
            H_2H,
            GreaterThan2H,
            Cp,
            Leeward_wall,
            Side_wall,
        }

        #endregion
    }
}
