/*
 * Builds the parameters and subreport data for a wind-load report that a WinForms ReportViewer
 * renders from an embedded RDLC, reading every input from GlobalData and the F27_4_3 form
 * controls. GetReportData drives a run: ComputeValues fills Z_Array and qh, the scalar parameters
 * are formatted, and then the subreport lists are built in a fixed order, because later steps read
 * fields that earlier steps set. AssignArrayValues patches the coefficient table that
 * CalculateCpValues interpolates into cpOne to cpFour, and Area must exist before the force tables
 * are built. Each pressure is an external term (q times G times Cp) minus an internal term (qi
 * times GCpi), and any result smaller than the global minimum pressure is pushed out to that
 * minimum with its sign kept. Shear, FYbar and moment arrays accumulate from the last height
 * interval down to index 0, and LocalReport_SubreportProcessing later hands the stored lists to
 * each subreport by path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    /// <summary>
    /// Implements IReport. One instance holds all intermediate state between GetReportData and the
    /// subreport callbacks, so the lists and arrays built in GetReportData are the ones handed out
    /// whenever the viewer processes a subreport.
    /// </summary>
    public class Fig27_4_3_RationalG : IReport
    {
        #region Private Variables

        /// <summary>
        /// Interpolated roof coefficients for the rows labelled 0 to H/2, H/2 to H, H to 2H and
        /// &gt; 2H. They stay 0 until CalculateCpValues runs, so the roof coefficient list and the
        /// overhang pressure list must be built after it.
        /// </summary>
        float cpOne, cpTwo, cpThree, cpFour;
        /// <summary>
        /// Tributary area per height interval from AreaCalculation, indexed like HeightArray and
        /// Z_Array. Both force methods read Area[index] directly, so it needs one entry for every
        /// interval index the tables walk.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Cumulative shear from the positive-internal-pressure forces. Entry i is the force of
        /// interval i plus every higher index, so index 0 is the total, reported as
        /// page6_BaseShear.
        /// </summary>
        float[] Page6_ShearArray;
        /// <summary>
        /// Running sums of force times interval midpoint, in the same cumulative order as the
        /// shear. Page6_GetMoment reads them to get moments about the bottom of each interval.
        /// </summary>
        float[] Page6_FYbarArray;
        /// <summary>
        /// Moment per interval. Page6_GetMoment assigns this field itself as well as returning it,
        /// and index 0 becomes page6_BaseMoment.
        /// </summary>
        float[] Page6_MomentArray;
        /// <summary>
        /// Page 7 counterparts of the three page 6 arrays, built from the forces with negative
        /// internal pressure.
        /// </summary>
        float[] Page7_ShearArray;
        float[] Page7_FYbarArray;
        float[] Page7_MomentArray;
        /// <summary>
        /// Running total shared by both shear builders and carried between loop iterations. Each
        /// builder resets it to 0 at the end, so the two rely on never running interleaved.
        /// </summary>
        float shearValue;
        /// <summary>
        /// Running total shared by both FYbar builders. The first iteration of each loop assigns it
        /// without adding, so a value left over from an earlier run is not carried in.
        /// </summary>
        float fYbar;

        #endregion

        #region Report Variables

        /// <summary>
        /// Top height of each interval, taken from column 1 of the height interval array by
        /// ComputeValues. GetDesignWinwardPPlus and PMinus read it by interval index, so
        /// ComputeValues must run before any windward wall or force row is built.
        /// </summary>
        public float[] Z_Array;

        /// <summary>
        /// qh is the velocity pressure at mean roof height. It is the q of every roof, leeward and
        /// side wall row, and the qi of the negative internal case.
        /// </summary>
        float qh, MeanRoofHeight;

        /// <summary>
        /// Recreated by each method that needs a height interval array, so no state carries over
        /// between those calls.
        /// </summary>
        WindCalculation objWindCalculation;
        /// <summary>
        /// Built in GetReportData and read later by LocalReport_SubreportProcessing. Each
        /// GetReportData call replaces all of them.
        /// </summary>
        IList<Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;
        IList<Fig27_4_3_RationalG_Pressure_Fields> objDesignWindPressure;
        IList<Fig27_4_3_RationalG_Pressure_Fields> objRoofPressureCoefficients;
        IList<Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields> objDesignWindPressureOverhang;
        IList<Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        IList<Fig27_4_3_RationalG_Pressure_Fields> objPage5_WallPressure;
        IList<Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;
        IList<Fig27_4_3_RationalG_Page6_DesignWindForces_Fields> objPage6_DesignWindForces;
        IList<Fig27_4_3_RationalG_Page7_DesignWindForces_Fields> objPage7_DesignWindForces;
        IList<Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields> objPerpendicularOverhang;

        #endregion
        #region Compute Values

        /// <summary>
        /// Must run before anything that reads Z_Array or qh. The interval array comes from the
        /// mean roof height, the height option and the user grid column, the same inputs the page
        /// 5, 6 and 7 builders pass, so index i means the same interval everywhere.
        /// </summary>
        public void ComputeValues()
        {
            MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
            int _option = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
            string _UserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
            objWindCalculation = new WindCalculation();
            float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, _option, _UserDefindeGridCol3);
            int i = 0;
            // GetUpperBound(0) is the last row index, so an array with rows 0 to 2 gives a length
            // of 3.
            Z_Array = new float[HeightArray.GetUpperBound(0) + 1];
            // Each slot is set independently, so walking from the last row down gives the same
            // result as walking up.
            for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
            {
                Z_Array[i] = HeightArray[i, 1];
            }
            // Uses the stored mean roof height directly; it is the same value copied into
            // MeanRoofHeight above.
            qh = GlobalData.QzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight);
        }

        #endregion
        #region Get Report Data

        /// <summary>
        /// Produces every parameter and list, then triggers rendering. Step order: ComputeValues
        /// first; parameters next; AssignArrayValues before CalculateCpValues, which comes before
        /// the roof and overhang lists; Area before the page 6 and 7 lists, whose shear and moment
        /// arrays feed the base parameters.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                ComputeValues();
                // The RDLC is loaded from the assembly's embedded resources by its full manifest
                // name, so this string has to follow any rename of the namespace, folder or file.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_3_RationalG.Fig27_4_3_RationalG.rdlc";

                #region Fill header Parameters

                // Header values for the title block. Each property is turned into a string with
                // ToString before it is passed to the report.
                JobInformation.JobInformation objJobInfo = new JobInformation.JobInformation();
                ReportParameter jobParameter1 = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
                ReportParameter jobParameter2 = new ReportParameter("project", objJobInfo.Project.ToString());
                ReportParameter jobParameter3 = new ReportParameter("subject", objJobInfo.Subject.ToString());
                ReportParameter jobParameter4 = new ReportParameter("location", objJobInfo.Location.ToString());
                ReportParameter jobParameter5 = new ReportParameter("file", objJobInfo.File.ToString());
                ReportParameter jobParameter6 = new ReportParameter("date", objJobInfo.Date.ToString());
                ReportParameter jobParameter7 = new ReportParameter("eng", objJobInfo.Engg.ToString());
                // equalTo is a fixed equals sign for the layout. The unit labels come from the
                // global unit settings, the same ones the force and moment methods use as
                // conversion factors.
                ReportParameter p26_equalTo = new ReportParameter("equalTo", "=");
                ReportParameter p26_qiPlusHeader = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter p26_unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter p26_unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter p26_unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);
                #endregion
                #region Fill Parameters
                // Scalar inputs are read from a new parameters object and formatted here. Units
                // such as ft, mph and lb/cu ft are appended as literal text, so these parameters
                // carry display strings, not numbers.
                Fig27_4_3_RationalG_Report_Parameters reportParameters = new Fig27_4_3_RationalG_Report_Parameters();
                ReportParameter p___p = new ReportParameter("p", reportParameters.P);
                ReportParameter p___constant = new ReportParameter("constant", reportParameters.Constant.ToString("N5"));
                ReportParameter p___meanSeaLevel = new ReportParameter("meanSeaLevel", reportParameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter p___airDensity = new ReportParameter("airDensity", reportParameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter p___category = new ReportParameter("category", reportParameters.Category);
                ReportParameter p___exposureCategory = new ReportParameter("exposureCategory", reportParameters.ExposureCategory);
                ReportParameter p___exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", reportParameters.ExposureCategoryConstant);
                ReportParameter p___alpha = new ReportParameter("alpha", reportParameters.Alpha.ToString("N2"));
                ReportParameter p___zg = new ReportParameter("zg", reportParameters.Zg.ToString("N2") + " ft");
                ReportParameter p___basicWindSpeed = new ReportParameter("basicWindSpeed", reportParameters.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter p___structureHeight = new ReportParameter("structureHeight", reportParameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter p___width = new ReportParameter("width", reportParameters.Width.ToString("N2") + " ft");
                ReportParameter p___depth = new ReportParameter("depth", reportParameters.Depth.ToString("N2") + " ft");
                ReportParameter p___kh = new ReportParameter("kh", reportParameters.Kh.ToString("N2"));
                ReportParameter p___kzz = new ReportParameter("kzz", reportParameters.Kzz.ToString());
                ReportParameter p___kzz1 = new ReportParameter("kzz1", reportParameters.Kzz1.ToString());
                ReportParameter p___kzt = new ReportParameter("kzt", reportParameters.Kzt.ToString("N2"));
                ReportParameter p___topography = new ReportParameter("topography", reportParameters.Topography.ToString());
                ReportParameter p___kd = new ReportParameter("kd", reportParameters.Kd.ToString("N2"));
                ReportParameter p___hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", reportParameters.HiddenReductionFactorLabel);
                ReportParameter p___hiddenAogLabel = new ReportParameter("hiddenAogLabel", reportParameters.HiddenAogLabel);
                ReportParameter p___hiddenAogValue = new ReportParameter("hiddenAogValue", reportParameters.HiddenAogValue);
                ReportParameter p___hiddenViLabel = new ReportParameter("hiddenViLabel", reportParameters.HiddenViLabel);
                ReportParameter p___hiddenViValue = new ReportParameter("hiddenViValue", reportParameters.HiddenViValue);
                ReportParameter p___hiddenEqualTo = new ReportParameter("hiddenEqualTo", reportParameters.HiddenEqualTo);
                // Topography values for the K3 subreport section. Lengths get an ft suffix and the
                // ratios are shown to two decimals.
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                ReportParameter p___lh = new ReportParameter("lh", topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter p___h = new ReportParameter("h", topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter p___h_lh = new ReportParameter("h_lh", topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter p___k1 = new ReportParameter("k1", topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter p___x = new ReportParameter("x", topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter p___x_lh = new ReportParameter("x_lh", topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter p___k2Value = new ReportParameter("k2Value", topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter p___z_lh = new ReportParameter("z_lh", topogarphy_SubReport.Z_Lh.ToString("N2"));
                ReportParameter p___k3_h = new ReportParameter("k3_h", topogarphy_SubReport.K3_H.ToString("N2"));
                // The topography subreport heading is fixed to K3 for this report.
                ReportParameter p___topogarphy_SubReport_heading = new ReportParameter("heading", "K3");
                // Gust factor values. This is a separate GustFactor instance from the ones GetG
                // creates for the pressure formulas.
                WindAnalysis.Report.GustFactor.GustFactor gustFactor = new GustFactor.GustFactor();
                ReportParameter p___zmin = new ReportParameter("zmin", gustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter p___e = new ReportParameter("e", gustFactor.E.ToString("N2"));
                ReportParameter p___t = new ReportParameter("t", gustFactor.l.ToString("N2") + " ft");
                ReportParameter p___c = new ReportParameter("c", gustFactor.C.ToString("N2"));
                ReportParameter p___z = new ReportParameter("z", gustFactor.Z.ToString("N2") + " ft");
                ReportParameter p___lz1 = new ReportParameter("lz1", gustFactor.Lz1.ToString("N3"));
                ReportParameter p___lz2 = new ReportParameter("lz2", gustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter p___q = new ReportParameter("q", gustFactor.Q.ToString("N3"));
                ReportParameter p___g = new ReportParameter("g", gustFactor.G.ToString("N3"));
                ReportParameter p___condition = new ReportParameter("condition", reportParameters.Condition);
                // Ratio parses the rise-to-span text box on every access. A non-numeric entry
                // makes Convert.ToSingle throw, and the exception is rethrown to the caller.
                ReportParameter p___ratio = new ReportParameter("ratio", Ratio.ToString("N3"));
                ReportParameter p___cpWindward = new ReportParameter("cpWindward", GetCpWindward().ToString("N3"));
                ReportParameter p___cpCenter = new ReportParameter("cpCenter", CpCenter.ToString("N3"));
                ReportParameter p___cpLeeward = new ReportParameter("cpLeeward", CpLeeward.ToString("N3"));
                // The alternate windward entries are shown only when the first condition option
                // (0-based index 0) is selected and 0.2 ≤ ratio < 0.3. For example, 0.25 qualifies
                // and 0.3 does not. The same test gates these four parameters, the extra design
                // pressure row and the extra overhang row, so all of them must change together.
                int option = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float ratio = Ratio;
                ReportParameter p___alternateLabel = new ReportParameter("alternateLabel", (option == 0) && (ratio >= .2f) && (ratio < .3f) ? "Alternate Cp" : "");
                ReportParameter p___cpWinwardLabel = new ReportParameter("cpWinwardLabel", (option == 0) && (ratio >= .2f) && (ratio < .3f) ? "Cp (Windward)" : "");
                // GetCpWinwardValue applies the same test and returns 6r − 2.1, for example 6 ×
                // 0.25 − 2.1 = −0.6.
                ReportParameter p___cpWinwardValue = new ReportParameter("cpWinwardValue", (option == 0) && (ratio >= .2f) && (ratio < .3f) ? GetCpWinwardValue().ToString("N3") : "");
                ReportParameter p___hiddenEqualToPage3 = new ReportParameter("hiddenEqualToPage3", (option == 0) && (ratio >= .2f) && (ratio < .3f) ? "=" : "");
                // The label and value describe how qi was chosen. Both depend on the velocity
                // pressure option that also drives GetDesignWindQiqhPlus.
                ReportParameter p___hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter p___hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                ReportParameter p___hl = new ReportParameter("hl", Hl.ToString("N2"));
                // The area note appears only when Hl is above 0.5; at exactly 0.5 both the label
                // and the value are empty strings. The printed area is the same text box value
                // that AssignArrayValues turns into a reduced coefficient.
                ReportParameter p___hiddenAreaLabel = new ReportParameter("hiddenAreaLabel", ((Hl > .5f) ? "Reduction factor uses Area (sq ft) =" : ""));
                ReportParameter p___hiddenAreaValue = new ReportParameter("hiddenAreaValue", ((Hl > .5f) ? (WindDirectedArea.ToString("N2")) : ""));
                #endregion
                // Get Lib data
                AssignArrayValues();
                // AssignArrayValues, called just above, has already written the area reduction
                // into the coefficient table.
                objInternalPressureCoefficient = GetFig27_4_3_RationalG_Page2_InternalPressureCoefficient();
                objDesignWindPressure = GetFig27_4_3_RationalG_Page4_DesignWindPressure();
                // Must follow AssignArrayValues and come before the roof and overhang lists, which
                // read cpOne to cpFour. The design pressure list above uses only GetCpWindward,
                // CpCenter, CpLeeward and GetCpWinwardValue, so it can be built earlier.
                CalculateCpValues();
                objRoofPressureCoefficients = GetFig27_4_3_RationalG_Page4_RoofPressureCoefficients();
                objDesignWindPressureOverhang = GetFig27_4_3_RationalG_Page4_DesignWindPressureOverhang();
                objWallPressureCoefficient = GetFig27_4_3_RationalG_Page5_WallPressureCoefficient();
                objPage5_WallPressure = GetFig27_4_3_RationalG_Page5_WallPressure();
                objDesignWinwardWall = GetFig27_4_3_RationalG_Page5_DesignWinwardWall();
                objPerpendicularOverhang = GetFig27_4_3_RationalG_Page4_PerpendicularOverhang();

                // Area must be filled before the page 6 and 7 builders, because their force
                // methods index it.
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();
                // Each of these builders also sets its page's shear, FYbar and moment fields,
                // which the base parameters below read.
                objPage6_DesignWindForces = GetFig27_4_3_RationalG_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig27_4_3_RationalG_Page7_DesignWindForces();

                // Data bind sub report
                ReportParameter p___page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                // The shear and moment arrays accumulate downward, so index 0 holds the total over
                // all intervals. Page 6 uses positive internal pressure and page 7 negative, while
                // both pages print the same total area.
                ReportParameter p___page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter p___page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));

                ReportParameter p___page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter p___page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter p___page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                // Only drops the local reference; the parameters already hold their formatted
                // strings.
                reportParameters = null;

                // Set Parameters
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                    jobParameter1,
                    jobParameter2,
                    jobParameter3,
                    jobParameter4,
                    jobParameter5,
                    jobParameter6,
                    jobParameter7,
                    p___p,
                    p___constant,
                    p___meanSeaLevel,
                    p___airDensity,
                    p___category,
                    p___exposureCategory,
                    p___exposureCategoryConstant,
                    p___alpha,
                    p___zg,
                    p___basicWindSpeed,
                    p___structureHeight,
                    p___width,
                    p___depth,
                    p___kh,
                    p___kzz,
                    p___kzz1,
                    p___kzt,
                    p___topography,
                    p___kd,
                    p___hiddenReductionFactorLabel,
                    p___hiddenAogLabel,
                    p___hiddenAogValue,
                    p___hiddenViLabel,
                    p___hiddenViValue,
                    p___hiddenEqualTo,
                    p___lh,
                    p___h,
                    p___h_lh,
                    p___k1,
                    p___x,
                    p___x_lh,
                    p___k2Value,
                    p___z_lh,
                    p___k3_h,
                    p___topogarphy_SubReport_heading,
                    p___zmin,
                    p___e,
                    p___t,
                    p___c,
                    p___z,
                    p___lz1,
                    p___lz2,
                    p___q,
                    p___g,
                    p___condition,
                    p___ratio,
                    p___cpWindward,
                    p___cpCenter,
                    p___cpLeeward,
                    p___alternateLabel,
                    p___cpWinwardLabel,
                    p___cpWinwardValue,
                    p___hiddenEqualToPage3,
                    p___hiddenQiLabel,
                    p___hiddenQiValue,
                    p___hl,
                    p___hiddenAreaLabel,
                    p___hiddenAreaValue,
                    p26_qiPlusHeader,
                    p___page6_TotalArea,
                    p___page6_BaseShear,
                    p___page6_BaseMoment,
                    p___page7_TotalArea,
                    p___page7_BaseShear,
                    p___page7_BaseMoment,
                    p26_equalTo,
                    p26_unitPressure,
                    p26_unitForce,
                    p26_unitMoment
            });

                // The main report gets no data source; all tabular data reaches the report through
                // the subreport handler attached below.
                reportViewer.LocalReport.DataSources.Clear();

                // The handler is added on every call. Repeated calls on the same viewer stack
                // handlers.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                // Making the viewer visible and refreshing both the local report and the viewer
                // triggers processing, and with it the subreport callbacks that read the lists
                // built above.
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
        /// Supplies each subreport's data sources by report path. Every list is kept after
        /// binding, so a subreport processed again gets the same data.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Matched on the subreport path as the RDLC names it. Each data source name must
                // match the dataset name in that subreport definition. A path that is not listed
                // gets no data source.
                switch (e.ReportPath)
                {
                    case "Fig27_4_3_RationalG_Page2":
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        break;
                    // Page 4 takes four lists: roof zone pressures, roof coefficient rows,
                    // overhang pressures by coefficient row, and overhang pressures by roof zone.
                    case "Fig27_4_3_RationalG_Page4":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("RoofPressureCoefficients", objRoofPressureCoefficients));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureOverhang", objDesignWindPressureOverhang));
                        e.DataSources.Add(new ReportDataSource("PerpendicularOverhang", objPerpendicularOverhang));
                        break;
                    case "Fig27_4_3_RationalG_Page5":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page5_WallPressure", objPage5_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;
                    case "Fig27_4_3_RationalG_Page6":
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        break;
                    case "Fig27_4_3_RationalG_Page7":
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
        #region Fig27_4_3_RationalG_Page2_InternalPressureCoefficient
        /// <summary>
        /// Builds a single row from the global enclosure classification and the internal pressure
        /// coefficients. Both the plain pair and the "1" pair are shown, but only GcpiPlus1 and
        /// GcpiMinus1 enter the pressure formulas in this class.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields> GetFig27_4_3_RationalG_Page2_InternalPressureCoefficient()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields> items = new List<Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields>();
                items.Add(new Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields(
                    GlobalData._GlobalReportAP.EnclosureClassification,
                    GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                    GlobalData._GlobalReportAP.Ri.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"))
                );
                return items;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page4_DesignWindPressure
        /// <summary>
        /// Builds rows for the windward quarter, center half and leeward quarter, plus an alternate
        /// windward row under the shared condition. p and n are the qi values for the positive and
        /// negative internal cases. The pressure columns come from GetDesignWindPPlus and PMinus,
        /// which fetch G, qi and GCpi again instead of using the values shown in the row.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Pressure_Fields> GetFig27_4_3_RationalG_Page4_DesignWindPressure()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Pressure_Fields> items = new List<Fig27_4_3_RationalG_Pressure_Fields>();
                float p = GetDesignWindQiqhPlus();
                float n = GetDesignWindQiqhMinus();
                float g = GetG();
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "Windward Quarter",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    GetCpWindward().ToString("N3"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Windward_Quarter).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Windward_Quarter).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "Center Half",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    CpCenter.ToString("N3"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Center_Half).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Center_Half).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "Leeward Quarter",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    CpLeeward.ToString("N3"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Leward_Quarter).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Leward_Quarter).ToString("N2"))
                );
                int option = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float ratio = Ratio;
                // Same gate as the alternate parameters in GetReportData: first condition option
                // and 0.2 ≤ ratio < 0.3.
                if ((option == 0) && (ratio >= .2f) && (ratio < .3f))
                {
                    items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                       "Alternate Windward",
                       qh.ToString("N2"),
                       p.ToString("N2"),
                       n.ToString("N2"),
                       g.ToString("N2"),
                       GetCpWinwardValue().ToString("N3"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.Alternate_Windward).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.Alternate_Windward).ToString("N2"))
                   );
                }
                return items;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page4_RoofPressureCoefficients
        /// <summary>
        /// Builds five roof rows from the interpolated cpOne to cpFour plus the fixed Cp property.
        /// The four interpolated coefficients read as 0 if CalculateCpValues has not run yet.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Pressure_Fields> GetFig27_4_3_RationalG_Page4_RoofPressureCoefficients()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Pressure_Fields> items = new List<Fig27_4_3_RationalG_Pressure_Fields>();
                float p = GetDesignWindQiqhPlus();
                float n = GetDesignWindQiqhMinus();
                float g = GetG();
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "0 to H/2",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    cpOne.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.H2).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.H2).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "H/2 to H",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    cpTwo.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.H2_H).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.H2_H).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "H to 2H",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    cpThree.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.H_2H).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.H_2H).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "> 2H",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    cpFour.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.GreaterThan2H).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.GreaterThan2H).ToString("N2"))
                );
                // The row label spells out the value of the Cp property, so a change to one needs
                // the other.
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "Cp = -0.18",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                     Cp.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Cp).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Cp).ToString("N2"))
                );

                return items;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page5_WallPressureCoefficient
        /// <summary>
        /// Lists the wall coefficients: windward 0.8 at all heights with qz, leeward from the L/B
        /// entry with qh, and side walls −0.7 with qh. The leeward coefficient is turned into a
        /// string with no format argument, so it shows as many digits as the float carries.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields> GetFig27_4_3_RationalG_Page5_WallPressureCoefficient()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields> items = new List<Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields>();
                items.Add(new Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields(
                    "Windward",
                    "All Values",
                    WindwardCp.ToString("N1"),
                    "qz"));
                items.Add(new Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields(
                    "Leeward",
                    LeewardLb.ToString("N2"),
                    GetLeewardCp().ToString(),
                    "qh"));
                items.Add(new Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields(
                    "Side walls",
                    "All Values",
                    SideWallsCp.ToString("N1"),
                    "qh"));
                return items;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page5_WallPressure
        /// <summary>
        /// Leeward and side walls use qh for every height, so each gets one row. The
        /// height-dependent windward wall is built separately per interval.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Pressure_Fields> GetFig27_4_3_RationalG_Page5_WallPressure()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Pressure_Fields> items = new List<Fig27_4_3_RationalG_Pressure_Fields>();
                float p = GetDesignWindQiqhPlus();
                float n = GetDesignWindQiqhMinus();
                float g = GetG();
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "Leeward wall",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    GetLeewardCp().ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Leeward_wall).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Leeward_wall).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Pressure_Fields(
                    "Side wall",
                    qh.ToString("N2"),
                    p.ToString("N2"),
                    n.ToString("N2"),
                    g.ToString("N2"),
                    SideWallsCp.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(rowHeader.Side_wall).ToString("N2"),
                    GetDesignWindPMinus(rowHeader.Side_wall).ToString("N2"))
                );
                return items;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page5_DesignWinwardWall
        /// <summary>
        /// Builds one windward wall row per height interval, where q varies with height. The order
        /// option only changes the row order: 0 walks from the last index down to 0, 1 from 0 up,
        /// and any other value yields an empty list. Kz, Kzt and qz are evaluated at the interval's
        /// top height, the same height Z_Array supplies to the pressure methods.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields> GetFig27_4_3_RationalG_Page5_DesignWinwardWall()
        {
            try
            {
                float _MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int _HeightOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int _OrderOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string _UserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Rebuilt from the same inputs as ComputeValues, so index i here refers to the
                // same interval as Z_Array[i] in GetDesignWinwardPPlus and PMinus.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(_MeanRoofHeight, _HeightOption, _UserDefindeGridCol3);
                int i = 0;
                float z = 0;
                float _DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float _DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                IList<Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields> items = new List<Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields>();

                switch (_OrderOption)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        for (; i >= 0; i--)
                        {
                            z = HeightArray[i, 1];
                            items.Add(new Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                GlobalData.KzatZ_Chapt27(z).ToString("N2"),
                                GlobalData._GlobalReportAP.GetKzt(z).ToString("N2"),
                                GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GlobalData.QzatZ_Chapt27(z).ToString("N2"),
                                _DesignWindQiqhPlus.ToString("N2"),
                                _DesignWindQiqhMinus.ToString("N2"),
                                WindwardCp.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWinwardPMinus(i).ToString("N2"))
                            );
                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            z = HeightArray[i, 1];
                            items.Add(new Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                GlobalData.KzatZ_Chapt27(z).ToString("N2"),
                                GlobalData._GlobalReportAP.GetKzt(z).ToString("N2"),
                                GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GlobalData.QzatZ_Chapt27(z).ToString("N2"),
                                _DesignWindQiqhPlus.ToString("N2"),
                                _DesignWindQiqhMinus.ToString("N2"),
                                WindwardCp.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWinwardPMinus(i).ToString("N2"))
                            );
                        }
                        break;
                }

                return items;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page6_DesignWindForces
        /// <summary>
        /// Builds force rows with positive internal pressure. The three arrays are computed before
        /// any row exists, so every row shows totals that do not depend on the display order.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page6_DesignWindForces_Fields> GetFig27_4_3_RationalG_Page6_DesignWindForces()
        {
            try
            {
                float _MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int _HeightOption = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int _OrderOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string _UserDefindeGridCol3 = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(_MeanRoofHeight, _HeightOption, _UserDefindeGridCol3);
                // Order matters: Page6_GetMoment reads Page6_ShearArray and Page6_FYbarArray,
                // which must be assigned on the two lines before it.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightArray);
                Page6_FYbarArray = Page6_GetFYbar(HeightArray);
                Page6_MomentArray = Page6_GetMoment(HeightArray);
                int i = 0;
                IList<Fig27_4_3_RationalG_Page6_DesignWindForces_Fields> items = new List<Fig27_4_3_RationalG_Page6_DesignWindForces_Fields>();

                // The order option only reverses the rows; an unrecognised option leaves the list
                // empty while the arrays and base parameters are still filled.
                switch (_OrderOption)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        for (; i >= 0; i--)
                        {
                            items.Add(new Fig27_4_3_RationalG_Page6_DesignWindForces_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWindForcesForce(i).ToString("N0"),
                                Page6_ShearArray[i].ToString("N0"),
                                Page6_MomentArray[i].ToString("N0"))
                            );
                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            items.Add(new Fig27_4_3_RationalG_Page6_DesignWindForces_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWindForcesForce(i).ToString("N0"),
                                Page6_ShearArray[i].ToString("N0"),
                                Page6_MomentArray[i].ToString("N0"))
                            );
                        }
                        break;
                }

                return items;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page7_DesignWindForces
        /// <summary>
        /// Mirrors the page 6 builder but uses GetDesignWinwardPMinus, so every force, shear and
        /// moment reflects negative internal pressure.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page7_DesignWindForces_Fields> GetFig27_4_3_RationalG_Page7_DesignWindForces()
        {
            try
            {
                float _MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int _HeightOption = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int _OrderOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string _UserDefindeGridCol3 = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(_MeanRoofHeight, _HeightOption, _UserDefindeGridCol3);
                // Same ordering rule as page 6: Page7_GetMoment reads the shear and FYbar arrays
                // set just before it.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);
                int i = 0;
                IList<Fig27_4_3_RationalG_Page7_DesignWindForces_Fields> items = new List<Fig27_4_3_RationalG_Page7_DesignWindForces_Fields>();

                switch (_OrderOption)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        for (; i >= 0; i--)
                        {
                            items.Add(new Fig27_4_3_RationalG_Page7_DesignWindForces_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPMinus(i).ToString("N2"),
                                Page7_GetDesignWindForcesForce(i).ToString("N0"),
                                Page7_ShearArray[i].ToString("N0"),
                                Page7_MomentArray[i].ToString("N0"))
                            );
                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            items.Add(new Fig27_4_3_RationalG_Page7_DesignWindForces_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPMinus(i).ToString("N2"),
                                Page7_GetDesignWindForcesForce(i).ToString("N0"),
                                Page7_ShearArray[i].ToString("N0"),
                                Page7_MomentArray[i].ToString("N0"))
                            );
                        }
                        break;
                }

                return items;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page4_PerpendicularOverhang
        /// <summary>
        /// Builds overhang rows for the three roof zones, plus the alternate row under the shared
        /// condition. Each pressure is qh × G × (zone Cp − 0.8 underside). GetCpWinwardValue is
        /// read unconditionally, but it returns 0 outside the condition and is only used inside it.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields> GetFig27_4_3_RationalG_Page4_PerpendicularOverhang()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields> items = new List<Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields>();
                float _G = GetG();
                float _CpWindward = GetCpWindward();
                float _CpCenter = CpCenter;
                float _CpLeeward = CpLeeward;
                float _CpWindwardValue = GetCpWinwardValue();
                items.Add(new Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields(
                      "Windward Quarter",
                      _CpWindward.ToString("N2"),
                      UndersideCp.ToString("N2"),
                      qh.ToString("N2"),
                      _G.ToString("N2"),
                      GetPerpendicularOverhangP(qh, _G, _CpWindward, UndersideCp).ToString("N2"))
                  );
                items.Add(new Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields(
                    "Center Half",
                    _CpCenter.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetPerpendicularOverhangP(qh, _G, _CpCenter, UndersideCp).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields(
                    "Leeward Quarter",
                    _CpLeeward.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetPerpendicularOverhangP(qh, _G, _CpLeeward, UndersideCp).ToString("N2"))
                );
                int option = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float ratio = Ratio;
                // Same gate as the other alternate rows, so the overhang table and the design
                // pressure table gain or lose the extra row together.
                if ((option == 0) && (ratio >= .2f) && (ratio < .3f))
                {
                    items.Add(new Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields(
                       "Alternate Cp",
                       _CpWindwardValue.ToString("N2"),
                       UndersideCp.ToString("N2"),
                       qh.ToString("N2"),
                       _G.ToString("N2"),
                       GetPerpendicularOverhangP(qh, _G, _CpWindwardValue, UndersideCp).ToString("N2"))
                   );
                }

                return items;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang
        /// <summary>
        /// Builds overhang net pressures for the five roof coefficient rows. The formula matches
        /// GetPerpendicularOverhangP, but it is reached through GetDesignWindP, which looks up the
        /// coefficient again by rowHeader.
        /// </summary>
        private IList<Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields> GetFig27_4_3_RationalG_Page4_DesignWindPressureOverhang()
        {
            try
            {
                IList<Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields> items = new List<Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields>();
                float _G = GetG();
                items.Add(new Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields(
                    "0 to H/2",
                    cpOne.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetDesignWindP(rowHeader.H2).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields(
                    "H/2 to H",
                    cpTwo.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetDesignWindP(rowHeader.H2_H).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields(
                    "H to 2H",
                    cpThree.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetDesignWindP(rowHeader.H_2H).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields(
                    "> 2H",
                    cpFour.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetDesignWindP(rowHeader.GreaterThan2H).ToString("N2"))
                );
                items.Add(new Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields(
                    "Cp",
                    Cp.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    qh.ToString("N2"),
                    _G.ToString("N2"),
                    GetDesignWindP(rowHeader.Cp).ToString("N2"))
                );

                return items;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        // Internal methods

        #region CpCalculation

        float GetCpWindward()
        {
            try
            {
                // Gives the windward roof Cp from the rise-to-span ratio r. The first candidate is
                // −0.9 below 0.2, 1.5r − 0.3 below 0.3, 2.75r − 0.7 up to 0.6, and 0 above that.
                // The second candidate is 1.4r up to 0.6 and otherwise stays 0 from array
                // initialisation. For r = 0.25 the candidates are 0.075 and 0.35. Choose receives
                // the index from GetRadioButtonGroupSelectedIndexWith1 and both candidates.
                int indexOption = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optCondition);
                float ratio = Ratio;
                float[] array = new float[2];
                array[0] = ratio < 0.2f ? -0.9f : ratio < 0.3f ? 1.5f * ratio - .3f : ratio <= 0.6f ? 2.75f * ratio - 0.7f : 0f;
                if (ratio <= 0.6f) array[1] = 1.4f * ratio;
                return GlobalReport.Instance.Choose(indexOption, array);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Alternate windward Cp, 6r − 2.1, returned only under the shared condition; everywhere
        /// else it is 0. At r = 0.2 it gives −0.9, and just below 0.3 it approaches −0.3.
        /// </summary>
        float GetCpWinwardValue()
        {
            try
            {
                int option = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float ratio = Ratio;
                float ret = (6f * ratio) - 2.1f;
                return ((option == 0) && (ratio >= .2f) && (ratio < .3f)) ? ret : 0f;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Picks the qi header text from the velocity pressure option, the same option that decides
        /// which value GetDesignWindQiqhPlus returns.
        /// </summary>
        string GetQiPlusHeaderValue()
        {
            try
            {
                int indexOption = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                string[] array = new string[2];
                array[0] = "qi+ = qh";
                array[1] = "qi+ = qz *";
                return GlobalData._GlobalReport.Choose(indexOption, array);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qi for the positive internal case. Option 1 uses qh; option 2 uses the velocity pressure
        /// at the height typed in F27_4_3_txtQiqz. Any other value returns 0, which drops the
        /// internal term from every positive pressure.
        /// </summary>
        float GetDesignWindQiqhPlus()
        {
            try
            {
                float returnValue = 0;
                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure))
                {
                    case 1:
                        returnValue = qh;
                        break;
                    case 2:
                        returnValue = GlobalData.QzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text));
                        break;
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The negative internal case uses qh as qi regardless of the velocity pressure option.
        /// </summary>
        float GetDesignWindQiqhMinus()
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
        /// Net pressure with positive internal pressure for one roof or wall row: qh × Cp × G minus
        /// qi × GCpi+. For example, with qh = 20, Cp = −0.9, G = 0.85, qi = 20 and GCpi+ = 0.18,
        /// the result is −15.3 − 3.6 = −18.9.
        /// </summary>
        float GetDesignWindPPlus(rowHeader rowHeader)
        {
            try
            {
                // D = q * G*CP
                // U = qi * (+GCpi)
                float retValue = 0;
                float _G = GetG();
                float _DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float _GcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1;
                float _mP = GlobalData._GlobalReport.MinPressure;
                float cpValue = 0;
                // Every rowHeader value has a case here, so each row gets its own coefficient. The
                // windward coefficient is recomputed from the condition option on each call.
                switch (rowHeader)
                {
                    case rowHeader.Windward_Quarter:
                        cpValue = GetCpWindward();
                        break;
                    case rowHeader.Center_Half:
                        cpValue = CpCenter;
                        break;
                    case rowHeader.Leward_Quarter:
                        cpValue = CpLeeward;
                        break;
                    case rowHeader.Alternate_Windward:
                        cpValue = GetCpWinwardValue();
                        break;
                    case rowHeader.H2:
                        cpValue = cpOne;
                        break;
                    case rowHeader.H2_H:
                        cpValue = cpTwo;
                        break;
                    case rowHeader.H_2H:
                        cpValue = cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        cpValue = cpFour;
                        break;
                    case rowHeader.Cp:
                        cpValue = Cp;
                        break;
                    case rowHeader.Leeward_wall:
                        cpValue = GetLeewardCp();
                        break;
                    case rowHeader.Side_wall:
                        cpValue = SideWallsCp;
                        break;
                }
                // A result whose magnitude is below MinPressure is replaced by MinPressure with
                // the same sign; an exact 0 stays 0, because Math.Sign returns 0 for it. For
                // example, if MinPressure were 16, a value of −10 would become −16, while −18.9
                // stays as it is.
                retValue = ((Math.Abs(qh * cpValue * _G - _DesignWindQiqhPlus * _GcpiPlus1) < _mP) ? Math.Sign((qh * cpValue * _G) - (_DesignWindQiqhPlus * _GcpiPlus1)) * _mP : (qh * cpValue * _G - _DesignWindQiqhPlus * _GcpiPlus1));
                return retValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Negative internal counterpart: qi is always qh and the internal coefficient is
        /// GcpiMinus1. With GCpi− = −0.18 and the numbers from the positive example, the result is
        /// −15.3 + 3.6 = −11.7 before the minimum check.
        /// </summary>
        float GetDesignWindPMinus(rowHeader rowHeader)
        {
            try
            {
                // D = q * G*CP
                // U = qi * (+GCpi)
                float retValue = 0;
                float _G = GetG();
                float _DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float _GcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1;
                float _mP = GlobalData._GlobalReport.MinPressure;
                float cpValue = 0;
                switch (rowHeader)
                {
                    case rowHeader.Windward_Quarter:
                        cpValue = GetCpWindward();
                        break;
                    case rowHeader.Center_Half:
                        cpValue = CpCenter;
                        break;
                    case rowHeader.Leward_Quarter:
                        cpValue = CpLeeward;
                        break;
                    case rowHeader.Alternate_Windward:
                        cpValue = GetCpWinwardValue();
                        break;
                    case rowHeader.H2:
                        cpValue = cpOne;
                        break;
                    case rowHeader.H2_H:
                        cpValue = cpTwo;
                        break;
                    case rowHeader.H_2H:
                        cpValue = cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        cpValue = cpFour;
                        break;
                    case rowHeader.Cp:
                        cpValue = Cp;
                        break;
                    case rowHeader.Leeward_wall:
                        cpValue = GetLeewardCp();
                        break;
                    case rowHeader.Side_wall:
                        cpValue = SideWallsCp;
                        break;
                }
                // Applies the same minimum-magnitude rule as the positive case, so both columns of
                // a row are clamped the same way.
                retValue = ((Math.Abs(qh * cpValue * _G - _DesignWindQiqhMinus * _GcpiMinus1) < _mP) ? Math.Sign((qh * cpValue * _G) - (_DesignWindQiqhMinus * _GcpiMinus1)) * _mP : (qh * cpValue * _G - _DesignWindQiqhMinus * _GcpiMinus1));
                return retValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Linearly interpolates four roof coefficients at Hl from _arrNormalWindAngle.
        /// GetMatchIndex finds a row, and that row and the next are read: column argument 1
        /// supplies the x values compared with Hl, and arguments 2 to 5 the four coefficients. All
        /// four results use the same pair of rows.
        /// </summary>
        void CalculateCpValues()
        {
            try
            {
                float RatioH_lh = Hl;
                int matchIndex = GlobalData._GlobalReport.GetMatchIndex(RatioH_lh, _arrNormalWindAngle, 1, 2);
                // The next row is taken without a bounds check here, so the match has to leave a
                // row below it in the table.
                int nextMatchIndex = matchIndex + 1;
                float matchIndexValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchIndex, 1, 2, 1);
                float nextMatchIndexValue1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextMatchIndex, 1, 2, 1);
                float matchIndexValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchIndex, 1, 2, 2);
                float nextMatchIndexValue2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextMatchIndex, 1, 2, 2);
                float matchIndexValue3 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchIndex, 1, 2, 3);
                float nextMatchIndexValue3 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextMatchIndex, 1, 2, 3);
                float matchIndexValue4 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchIndex, 1, 2, 4);
                float nextMatchIndexValue4 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextMatchIndex, 1, 2, 4);
                float matchIndexValue5 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchIndex, 1, 2, 5);
                float nextMatchIndexValue5 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextMatchIndex, 1, 2, 5);
                // Computes y = (y2 − y1) / (x2 − x1) × (Hl − x1) + y1. For example, for rows with
                // x 0.5 and 1 holding −0.9 and −0.7, Hl = 0.75 gives 0.4 × 0.25 − 0.9 = −0.8.
                float returnValue = (((nextMatchIndexValue2 - matchIndexValue2) / (nextMatchIndexValue1 - matchIndexValue1)) * (RatioH_lh - matchIndexValue1)) + matchIndexValue2;
                float newPressureValue2 = (((nextMatchIndexValue3 - matchIndexValue3) / (nextMatchIndexValue1 - matchIndexValue1)) * (RatioH_lh - matchIndexValue1)) + matchIndexValue3;
                float newPressureValue3 = (((nextMatchIndexValue4 - matchIndexValue4) / (nextMatchIndexValue1 - matchIndexValue1)) * (RatioH_lh - matchIndexValue1)) + matchIndexValue4;
                float newPressureValue4 = (((nextMatchIndexValue5 - matchIndexValue5) / (nextMatchIndexValue1 - matchIndexValue1)) * (RatioH_lh - matchIndexValue1)) + matchIndexValue5;
                cpOne = returnValue;
                cpTwo = newPressureValue2;
                cpThree = newPressureValue3;
                cpFour = newPressureValue4;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The qh and Cp parameters shadow the field and the property of the same names, so callers
        /// decide which coefficient is used. For example, 20 × 0.85 × (−0.9 − 0.8) = −28.9, and the
        /// result gets the same minimum-magnitude rule as the other pressures.
        /// </summary>
        float GetPerpendicularOverhangP(float qh, float G, float Cp, float UndersideCp)
        {
            try
            {
                float _mP = GlobalData._GlobalReport.MinPressure;
                float retValue = qh * G * (Cp - UndersideCp);
                if (Math.Abs(retValue) < _mP) retValue = Math.Sign(retValue) * (_mP);
                return retValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handles only the five roof coefficient rows. Any other rowHeader leaves Cp at 0 and
        /// yields qh × G × (0 − 0.8). The result is clamped to the minimum magnitude in the same
        /// way as the other pressure methods.
        /// </summary>
        float GetDesignWindP(rowHeader rowHeader)
        {
            try
            {
                float _G = GetG();
                float cpValue = 0;
                float _UndersideCp = UndersideCp;
                float _mP = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case rowHeader.H2:
                        cpValue = cpOne;
                        break;
                    case rowHeader.H2_H:
                        cpValue = cpTwo;
                        break;
                    case rowHeader.H_2H:
                        cpValue = cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        cpValue = cpFour;
                        break;
                    case rowHeader.Cp:
                        cpValue = Cp;
                        break;
                }
                float retValue = (Math.Abs(_G * qh * (cpValue - _UndersideCp)) < _mP) ? Math.Sign(_G * qh * (cpValue - _UndersideCp)) * (_mP) : (_G * qh * (cpValue - _UndersideCp));
                return retValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Leeward wall Cp from the L/B entry, continuous at each break: −0.5 up to 1; 0.2·Lb − 0.7
        /// up to 2 (1.5 gives −0.4, 2 gives −0.3); 0.05·Lb − 0.4 up to 4 (3 gives −0.25, 4 gives
        /// −0.2); and −0.2 beyond that.
        /// </summary>
        float GetLeewardCp()
        {
            try
            {
                float Lb = LeewardLb;
                return Lb <= 1 ? -.5f : Lb <= 2 ? Lb * .2f - .7f : Lb <= 4 ? Lb * .05f - .4f : -0.2f;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall pressure for interval index with positive internal pressure: qz at the
        /// interval's top height × G × 0.8 minus qi × GCpi+. For example, qz = 18 and G = 0.85 give
        /// 12.24, and subtracting 20 × 0.18 leaves 8.64. Z_Array must already hold the index, so
        /// ComputeValues has to have run.
        /// </summary>
        float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float z = Z_Array[index];
                float qz = GlobalData.QzatZ_Chapt27(z);
                float _WindwardCp = WindwardCp;
                float _DesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float _GcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1;
                float _G = Convert.ToSingle(GetG());
                float _mP = GlobalData._GlobalReport.MinPressure;
                return (Convert.ToSingle(Math.Abs(qz * _G * _WindwardCp - _DesignWindQiqhPlus * _GcpiPlus1) < _mP ? Math.Sign(qz * _G * _WindwardCp - _DesignWindQiqhPlus * _GcpiPlus1) * _mP : (qz * _G * _WindwardCp - _DesignWindQiqhPlus * _GcpiPlus1)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the positive version, but qi is qh and the internal coefficient is GcpiMinus1.
        /// The external term is unchanged, so only the internal term separates page 5's two columns
        /// and pages 6 and 7.
        /// </summary>
        float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float z = Z_Array[index];
                float qz = GlobalData.QzatZ_Chapt27(z);
                float _WindwardCp = WindwardCp;
                float _DesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float _GcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1;
                float _G = Convert.ToSingle(GetG());
                float _mP = GlobalData._GlobalReport.MinPressure;
                return (Convert.ToSingle(Math.Abs(qz * _G * _WindwardCp - _DesignWindQiqhMinus * _GcpiMinus1) < _mP ? Math.Sign(qz * _G * _WindwardCp - _DesignWindQiqhMinus * _GcpiMinus1) * _mP : (qz * _G * _WindwardCp - _DesignWindQiqhMinus * _GcpiMinus1)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Accumulates forces from the last index down, so each entry includes its own interval and
        /// all higher indices. For example, forces 10, 20 and 30 at indices 0, 1 and 2 give shears
        /// 60, 50 and 30. The last index starts the sum so no earlier total leaks in.
        /// </summary>
        float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] array;
                int i = 0;
                i = HeightArray.GetUpperBound(0);
                array = new float[i + 1];
                for (; i >= 0; i--)
                {
                    if (i == HeightArray.GetUpperBound(0))
                        shearValue = array[i] = GetDesignWindForcesForce(i);
                    else
                        shearValue = array[i] = GetDesignWindForcesForce(i) + shearValue;
                }
                shearValue = 0;
                return array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Accumulates force × interval midpoint in the same downward order. For example, intervals
        /// 0–15 and 15–25 with forces 100 and 200 give 200 × 20 = 4000 at index 1 and 100 × 7.5 +
        /// 4000 = 4750 at index 0.
        /// </summary>
        float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] array;
                int i = 0;
                i = HeightArray.GetUpperBound(0);
                array = new float[i + 1];
                for (; i >= 0; i--)
                {
                    if (i == HeightArray.GetUpperBound(0))
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        array[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        array[i] = fYbar;
                    }
                }
                fYbar = 0;
                return array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment about the bottom of interval i: FYbar[i] − shear[i] × bottom height of i, which
        /// equals the sum of each force times its midpoint's distance above that bottom. In the
        /// FYbar example, index 0 gives 4750 − 300 × 0 = 4750 and index 1 gives 4000 − 200 × 15 =
        /// 1000, before the result is divided by the force unit factor and multiplied by the moment
        /// unit factor.
        /// </summary>
        float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {

                int i = 0;
                i = HeightArray.GetUpperBound(0);
                Page6_MomentArray = new float[i + 1];
                for (; i >= 0; i--)
                {
                    Page6_MomentArray[i] = ((Page6_FYbarArray[i]) - (Page6_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force on interval index: area × windward pressure with positive internal pressure,
        /// divided by the pressure unit factor and multiplied by the force unit factor. With both
        /// factors at 1, an area of 100 and a pressure of 20 give 2000.
        /// </summary>
        float GetDesignWindForcesForce(int index)
        {
            try
            {
                float Af = Area[index];
                float wp = GetDesignWinwardPPlus(index);
                return (((Af) * (wp / GlobalData._GlobalReport.UnitPressureValue)) * (GlobalData._GlobalReport.UnitForceValue));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 force: the same conversion, applied to the windward pressure with negative
        /// internal pressure.
        /// </summary>
        float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float Af = Area[index];
                float wp = GetDesignWinwardPMinus(index);
                return (((Af) * (wp / GlobalData._GlobalReport.UnitPressureValue)) * (GlobalData._GlobalReport.UnitForceValue));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 cumulative shear, built exactly like the page 6 version from
        /// Page7_GetDesignWindForcesForce, and it resets the shared total afterwards.
        /// </summary>
        float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] array;
                int i = 0;
                i = HeightArray.GetUpperBound(0);
                array = new float[i + 1];
                for (; i >= 0; i--)
                {
                    if (i == HeightArray.GetUpperBound(0))
                        shearValue = array[i] = Page7_GetDesignWindForcesForce(i);
                    else
                        shearValue = array[i] = Page7_GetDesignWindForcesForce(i) + shearValue;
                }
                shearValue = 0;
                return array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 counterpart of the FYbar sum. The first iteration assigns fYbar outright, so the
        /// total starts fresh even though the field is not reset here.
        /// </summary>
        float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] array;
                int i = 0;
                i = HeightArray.GetUpperBound(0);
                array = new float[i + 1];
                for (; i >= 0; i--)
                {
                    if (i == HeightArray.GetUpperBound(0))
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        array[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        array[i] = fYbar;
                    }
                }
                return array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 moment, computed with the same formula as page 6 from the page 7 arrays.
        /// Page7_FYbarArray and Page7_ShearArray must be assigned first.
        /// </summary>
        float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int i = 0;
                i = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[i + 1];
                for (; i >= 0; i--)
                {
                    Page7_MomentArray[i] = ((Page7_FYbarArray[i]) - (Page7_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unit labels are read live from the global settings, so they match the factors used in
        /// the conversions as long as the settings do not change mid-report.
        /// </summary>
        string GetUnitPressureLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
        string GetUnitForceLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitForceLabel.ToString();
            }
        }
        string GetUnitMomentLabel
        {
            get
            {
                return GlobalData._GlobalReport.UnitMomentLabel.ToString();
            }
        }

        /// <summary>
        /// Parsed from the rise-to-span text box on every access. The condition checks,
        /// GetCpWindward, CpCenter and GetCpWinwardValue all see the current text.
        /// </summary>
        float Ratio
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtRiseSpanRatio.Text);
            }
        }
        /// <summary>
        /// The center half roof Cp falls as the ratio rises; r = 0.25 gives −0.95.
        /// </summary>
        float CpCenter
        {
            get
            {
                return -.7f - Ratio;
            }
        }
        /// <summary>
        /// The leeward quarter roof Cp is a constant.
        /// </summary>
        float CpLeeward
        {
            get
            {
                return -.5f;
            }
        }
        /// <summary>
        /// Parsed from the Hl text box on every access. It is the value CalculateCpValues
        /// interpolates at, and the value the area note tests against 0.5.
        /// </summary>
        float Hl
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtHl.Text);
            }
        }
        /// <summary>
        /// Parsed from the area text box. AssignArrayValues converts it into the reduced
        /// coefficient, and GetReportData prints it when Hl exceeds 0.5.
        /// </summary>
        float WindDirectedArea
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtArea.Text);
            }
        }
        /// <summary>
        /// L/B entry for the leeward wall coefficient, parsed on every access.
        /// </summary>
        float LeewardLb
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_3_txtLeewardWall.Text);
            }
        }
        /// <summary>
        /// Fixed roof Cp used by the row labelled Cp = −0.18 and by the overhang row labelled Cp.
        /// </summary>
        public float Cp
        {
            get
            {
                return -.18f;
            }
        }
        /// <summary>
        /// Underside coefficient subtracted from the zone Cp in every overhang pressure.
        /// </summary>
        float UndersideCp
        {
            get
            {
                return .8f;
            }
        }
        /// <summary>
        /// Windward wall coefficient, applied at every height interval.
        /// </summary>
        float WindwardCp
        {
            get
            {
                return .8f;
            }
        }
        /// <summary>
        /// Side wall coefficient, used with qh.
        /// </summary>
        float SideWallsCp
        {
            get
            {
                return -.7f;
            }
        }

        /// <summary>
        /// Creates a new GustFactor on every call and returns its G. Every pressure method calls
        /// this, so all rows see G computed from the global state at that moment.
        /// </summary>
        float GetG()
        {
            try
            {
                WindAnalysis.Report.GustFactor.GustFactor gustFactor = new GustFactor.GustFactor();
                return gustFactor.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Label text for qi: the first slot is empty and the second names qz at a height. The
        /// choice uses the same 1-based velocity pressure option as GetQiHiddenValue.
        /// </summary>
        string GetQiHiddenLabel()
        {
            try
            {
                string[] array = new string[2];
                array[0] = "";
                array[1] = "* qz, where z = ";
                int indexOption = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                return GlobalReport.Instance.Choose(indexOption, array);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Option 1 puts the raw text box string into the second slot; option 2 parses it and shows
        /// two decimals with ft.; any other option leaves it empty. The first slot is always empty,
        /// and Choose picks between the two slots by the option index.
        /// </summary>
        string GetQiHiddenValue()
        {
            try
            {
                string returnValue = string.Empty;
                int indexOption = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                if (indexOption == 1)
                {
                    returnValue = GlobalData.F27_4_3_txtQiqz.Text;
                }
                else if (indexOption == 2)
                {
                    float z = Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text);
                    returnValue = z.ToString("N2") + " ft.";
                }
                string[] array = new string[2];
                array[0] = "";
                array[1] = returnValue;
                return GlobalReport.Instance.Choose(indexOption, array);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns the wind-directed area into a reduction factor. Up to 100 the factor is 1. Up to
        /// 200 it is −0.001·af + 1.1 (150 gives 0.95, 200 gives 0.9). From 200 to 1000 it is
        /// −0.000125·af + 0.925 (600 gives 0.85, 1000 gives 0.8). Above 1000 it is 0.8. The factor
        /// is then multiplied by −1.3, so 150 gives −1.235.
        /// </summary>
        void AssignArrayValues()
        {
            float A = 0f;
            try
            {
                float af = WindDirectedArea;
                A = 0;
                if (af <= 100) A = 1;
                else if (af <= 200) A = -0.001f * af + 1.1f;
                else if (af > 1000) A = 0.8f;
                else if (af <= 1000) A = -0.000125f * af + 0.925f;
                A = -1.3f * A;
                // Writes the result into the second entry of table rows 3 and 4. The table is an
                // instance field, so each run overwrites the previous value before
                // CalculateCpValues reads it.
                _arrNormalWindAngle[3, 1] = A;
                _arrNormalWindAngle[4, 1] = A;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The first column rises down rows 1 to 4 (0, 0.5, 1, 1000), and each row holds four
        /// coefficients after it. The second entries of rows 3 and 4 start at 0 and are replaced by
        /// AssignArrayValues before any interpolation.
        /// </summary>
        float[,] _arrNormalWindAngle = {
            {-1f,-1f,-1f,-1f,-1f},
            {0,    -0.9f,-0.9f,-0.5f,-0.3f},
            {0.5f, -0.9f,-0.9f,-0.5f,-0.3f},
            {1,    0,    -0.7f,-0.7f,-0.7f},
            {1000, 0,    -0.7f,-0.7f,-0.7f}
			};
        #endregion
        /// <summary>
        /// Selects which coefficient a pressure method uses for a row. GetDesignWindPPlus and
        /// PMinus handle every value; GetDesignWindP handles only H2, H2_H, H_2H, GreaterThan2H and
        /// Cp.
        /// </summary>
        enum rowHeader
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
    }
}
