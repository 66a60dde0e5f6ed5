/*
 * Builds a multi-page wind-pressure report for the Fig27_4_3_FlexibleG layout and shows it in a
 * WinForms ReportViewer. GetReportData first runs ComputeValues to fill Z_Array and qh. It then
 * turns job, parameter, topography and FlexibleGustFactor values into formatted report parameters,
 * and builds one row list per subreport page from the pressure formulas in this class. The lists
 * wait in fields until the SubreportProcessing handler hands each one to the subreport whose path
 * matches, then drops the field's reference. Most inputs are parsed again from GlobalData text
 * boxes and radio groups on every access. Call order matters: AssignArrayValues comes before
 * CalculateCpValues, Area before the page 6 and 7 forces, and shear and FYbar before each moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_3_FlexibleG
{
    /// <summary>
    /// Holds the state shared between GetReportData and the later subreport callbacks: computed
    /// arrays, the interpolated roof coefficients and the pending row lists. Nothing is reset
    /// between runs except what each method overwrites.
    /// </summary>
    public class Fig27_4_3_FlexibleG : IReport
    {
        /// <summary>
        /// Roof coefficients for the "0 to H/2", "H/2 to H", "H to 2H" and "&gt; 2H" rows,
        /// interpolated from _arrNormalWindAngle by CalculateCpValues. They stay zero until that
        /// method runs, so the page 4 roof lists must be built after it.
        /// </summary>
        private float cpOne, cpTwo, cpThree, cpFour;
        /// <summary>
        /// Area per height interval from AreaCalculation.CalculateAreas, indexed like the rows of
        /// HeightArray and Z_Array. The force methods read Area[index], so it has to hold at least
        /// as many entries as HeightArray has rows.
        /// </summary>
        private float[] Area;
        /// <summary>
        /// Page 6 results per interval, using the positive internal-pressure wall pressure. Running
        /// sums go from the top row down, so index 0 (the bottom interval) holds the totals that
        /// GetReportData prints as base shear and base moment.
        /// </summary>
        private float[] Page6_ShearArray, Page6_FYbarArray, Page6_MomentArray;
        /// <summary>
        /// Same arrays as page 6, but built from the negative internal-pressure wall pressure.
        /// </summary>
        private float[] Page7_ShearArray, Page7_FYbarArray, Page7_MomentArray;
        /// <summary>
        /// Running accumulators for the shear and FYbar loops. Each loop's first pass, on the top
        /// row, assigns the value instead of adding to it, so a value left over from an earlier run
        /// never leaks into a new sum.
        /// </summary>
        private float shearValue, fYbar;
        /// <summary>
        /// Upper height (column 1 of HeightArray) of each interval, in HeightArray's index order.
        /// The windward wall pressure getters use it as z when evaluating qz for a given row index.
        /// </summary>
        public float[] Z_Array;
        /// <summary>
        /// qh is the velocity pressure at the mean roof height, set by ComputeValues. Every
        /// pressure formula here reads this field, so it must be set before any list is built.
        /// </summary>
        private float qh, MeanRoofHeight;
        /// <summary>
        /// Replaced with a new WindCalculation each time a method needs a height interval array.
        /// </summary>
        private WindCalculation objWindCalculation;
        /// <summary>
        /// Row lists waiting for LocalReport_SubreportProcessing. Each is assigned in GetReportData
        /// and set to null once it has been handed to its subreport.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;
        /// <summary>
        /// Both the page 4 design pressure rows and the roof coefficient rows share one row type;
        /// they differ only in which Cp each row uses.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Pressure_Fields> objDesignWindPressure, objRoofPressureCoefficients;
        private List<Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields> objDesignWindPressureOverhang;
        private List<Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        private List<Fig27_4_3_FlexibleG_Page5_WallPressure_Fields> objPage5_WallPressure;
        private List<Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;
        /// <summary>
        /// Pages 6 and 7 share one row type; page 6 carries the positive internal-pressure forces
        /// and page 7 the negative ones.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_DesignWindForces_Fields> objPage6_DesignWindForces, objPage7_DesignWindForces;
        private List<Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields> objPerpendicularOverhang;

        /// <summary>
        /// Fills Z_Array and qh. It must run before any pressure getter, because
        /// GetDesignWinwardPPlus and GetDesignWinwardPMinus index Z_Array and all pressure formulas
        /// use qh.
        /// </summary>
        public void ComputeValues()
        {
            MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
            // The interval option and the user-defined grid text together decide how
            // HeightIntervalArray splits the height. The other methods that rebuild the array pass
            // the same three inputs, so their rows line up with Z_Array.
            int heightIntervalOption = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
            string heightIntervals = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
            objWindCalculation = new WindCalculation();
            // Each row is one interval. Column 0 is used as its lower height and column 1 as its
            // upper height, which matches the "low - high" labels and the midpoint used in the
            // FYbar sums.
            float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, heightIntervalOption, heightIntervals);
            int arrCounter = 0;
            // GetUpperBound(0) + 1 is the row count. For example, three intervals give an upper
            // bound of 2 and an array of length 3.
            Z_Array = new float[HeightArray.GetUpperBound(0) + 1];
            arrCounter = HeightArray.GetUpperBound(0);
            // The loop runs from the last row to row 0; each entry is copied on its own, so the
            // direction does not change the result.
            for (; arrCounter >= 0; arrCounter--)
            {
                Z_Array[arrCounter] = HeightArray[arrCounter, 1];
            }
            // Evaluated at the global mean roof height; the same value is also kept in
            // MeanRoofHeight.
            qh = GlobalData.QzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight);
        }

        /// <summary>
        /// Builds every report parameter, then the row lists, then hands the parameters to the
        /// viewer and refreshes it. Rendering later raises SubreportProcessing, which reads the
        /// lists from this instance. Exceptions are rethrown to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Must come first: qh and Z_Array feed the page lists built further down.
                ComputeValues();
                // The embedded resource name must match the compiled RDLC exactly, or the viewer
                // cannot load the layout.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_3_FlexibleG.Fig27_4_3_FlexibleG.rdlc";
                // Each job field is converted with ToString before it is passed on, so each of
                // them needs to be set.
                JobInformation.JobInformation objProjectInfo = new JobInformation.JobInformation();
                ReportParameter param = new ReportParameter("companyName", objProjectInfo.CompanyName.ToString());
                ReportParameter param1 = new ReportParameter("project", objProjectInfo.Project.ToString());
                ReportParameter param2 = new ReportParameter("subject", objProjectInfo.Subject.ToString());
                ReportParameter param3 = new ReportParameter("location", objProjectInfo.Location.ToString());
                ReportParameter param4 = new ReportParameter("file", objProjectInfo.File.ToString());
                ReportParameter param5 = new ReportParameter("date", objProjectInfo.Date.ToString());
                ReportParameter param6 = new ReportParameter("eng", objProjectInfo.Engg.ToString());
                // The equals sign is passed as a parameter, which lets the layout show or hide it
                // through other parameters such as hiddenEqualTo and hiddenEqualToPage4.
                ReportParameter rpEqualToSign = new ReportParameter("equalTo", "=");
                // The three qi values below all depend on the velocity-pressure radio group: the
                // header text, a label and a value.
                ReportParameter rpQIPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter rpHiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter rpHiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                ReportParameter rpUnitPressureLabel = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter rpUnitForceLabel = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter rpUnitMomentLabel = new ReportParameter("unitMoment", GetUnitMomentLabel);
                // Supplies the structure, site and exposure inputs. Numbers are formatted to a
                // fixed precision here, and a unit suffix is added where the layout prints one.
                Fig27_4_3_FlexibleG_Report_Parameters objParameters = new Fig27_4_3_FlexibleG_Report_Parameters();
                ReportParameter param18 = new ReportParameter("structureTypeLabel", objParameters.StructureType);
                ReportParameter param19 = new ReportParameter("qi", objParameters.Qi);
                ReportParameter param20 = new ReportParameter("constant", objParameters.Constant.ToString("N5"));
                ReportParameter paramk = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter paramam = new ReportParameter("airDensity", objParameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter param22 = new ReportParameter("category", objParameters.Category);
                ReportParameter param23 = new ReportParameter("exposureCategory", objParameters.ExposureCategory);
                ReportParameter param26 = new ReportParameter("exposureCategoryConstant", objParameters.ExposureCategoryConstant);
                ReportParameter param27 = new ReportParameter("alpha", objParameters.Alpha.ToString("N2"));
                ReportParameter param31 = new ReportParameter("zg", objParameters.Zg.ToString("N2") + " ft");
                ReportParameter param32 = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter param33 = new ReportParameter("structureHeight", objParameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter param34 = new ReportParameter("width", objParameters.Width.ToString("N2") + " ft");
                ReportParameter param35 = new ReportParameter("depth", objParameters.Depth.ToString("N2") + " ft");
                ReportParameter param36 = new ReportParameter("naturalFrequency", objParameters.NaturalFrequency.ToString("N4") + " Hz");
                ReportParameter param37 = new ReportParameter("dampingRatio", objParameters.DampingRatio.ToString("N4") + " %");
                ReportParameter param38 = new ReportParameter("kh", objParameters.Kh.ToString("N2"));
                ReportParameter param39 = new ReportParameter("kzz", objParameters.Kzz.ToString());
                ReportParameter param40 = new ReportParameter("kzz1", objParameters.Kzz1.ToString());
                ReportParameter param41 = new ReportParameter("kzt", objParameters.Kzt.ToString("N2"));
                ReportParameter param42 = new ReportParameter("topography", objParameters.Topography.ToString());
                ReportParameter param43 = new ReportParameter("kd", objParameters.Kd.ToString("N2"));
                ReportParameter param44 = new ReportParameter("hiddenReductionFactorLabel", objParameters.HiddenReductionFactorLabel);
                ReportParameter param45 = new ReportParameter("hiddenAogLabel", objParameters.HiddenAogLabel);
                ReportParameter param46 = new ReportParameter("hiddenAogValue", objParameters.HiddenAogValue);
                ReportParameter param47 = new ReportParameter("hiddenViLabel", objParameters.HiddenViLabel);
                ReportParameter param48 = new ReportParameter("hiddenViValue", objParameters.HiddenViValue);
                ReportParameter param49 = new ReportParameter("hiddenEqualTo", objParameters.HiddenEqualTo);
                // Topography values for the sub-report section, each formatted to two decimals and
                // given " ft" where it is a length.
                AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();
                ReportParameter param50 = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                ReportParameter param51 = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");
                ReportParameter param52 = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                ReportParameter param53 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                ReportParameter param54 = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");
                ReportParameter param55 = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));
                ReportParameter param56 = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                ReportParameter param57 = new ReportParameter("z_lh", objTopography.Z_Lh1.ToString("N2"));
                ReportParameter param58 = new ReportParameter("k3_h", objTopography.K3_H.ToString("N2"));
                // The heading text is a fixed literal and does not depend on any input.
                ReportParameter param59 = new ReportParameter("heading", "K3");
                FlexibleGustFactor objFlexibleGustFactor = new FlexibleGustFactor();
                // ZValueToUse is set before any property is read. GetG uses the same setting, so
                // the G printed here matches the G used in every pressure row.
                objFlexibleGustFactor.ZValueToUse = 2;
                ReportParameter param60 = new ReportParameter("zmin", objFlexibleGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter param61 = new ReportParameter("e", objFlexibleGustFactor.E.ToString("N3"));
                ReportParameter param62 = new ReportParameter("l", objFlexibleGustFactor.l.ToString("N1") + " ft");
                ReportParameter param63 = new ReportParameter("c", objFlexibleGustFactor.C.ToString("N3"));
                ReportParameter param64 = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                ReportParameter param65 = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                ReportParameter param66 = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                ReportParameter param67 = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));
                ReportParameter param68 = new ReportParameter("dampingRatio_Page3", objParameters.DampingRatio.ToString("N2") + " %");
                ReportParameter param69 = new ReportParameter("naturalFrequency_Page3", objParameters.NaturalFrequency.ToString("N3") + " Hz");
                ReportParameter param70 = new ReportParameter("z", objFlexibleGustFactor.Z.ToString("N2") + " ft");
                ReportParameter param71 = new ReportParameter("lz1", objFlexibleGustFactor.Lz1.ToString("N3"));
                ReportParameter param72 = new ReportParameter("lz2", objFlexibleGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter param73 = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));
                ReportParameter param74 = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                ReportParameter param75 = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3"));
                ReportParameter param76 = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                ReportParameter param77 = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                ReportParameter param78 = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));
                ReportParameter param79 = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                ReportParameter param80 = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                ReportParameter param81 = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                ReportParameter param82 = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                ReportParameter param83 = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));
                ReportParameter param84 = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                ReportParameter param85 = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                ReportParameter param86 = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));
                ReportParameter param87 = new ReportParameter("g", objFlexibleGustFactor.G.ToString("N3"));
                ReportParameter param88 = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);
                ReportParameter param89 = new ReportParameter("condition", objParameters.Condition);
                // Ratio parses F27_4_3_txtRiseSpanRatio each time it is read, so text that does
                // not parse throws here and aborts the whole report.
                ReportParameter param90 = new ReportParameter("ratio", Ratio.ToString("N3"));
                ReportParameter param91 = new ReportParameter("cpWindward", GetCpWindward().ToString("N3"));
                ReportParameter param92 = new ReportParameter("cpCenter", CpCenter.ToString("N3"));
                ReportParameter param93 = new ReportParameter("cpLeeward", CpLeeward.ToString("N3"));
                // Zero-based condition index. GetCpWindward reads the same group through the With1
                // variant instead.
                int index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float f27_4_3_ratio = Ratio;
                // The alternate Cp block appears only when condition index is 0 and 0.2 <= ratio <
                // 0.3. For example, ratio 0.25 shows it, while 0.3 leaves all four parameters
                // blank. Page 4 uses the same test to add its alternate rows.
                ReportParameter param94 = new ReportParameter("alternateLabel", (index == 0) && (f27_4_3_ratio >= 0.2f) && (f27_4_3_ratio < 0.3f) ? "Alternate Cp" : "");
                ReportParameter param95 = new ReportParameter("cpWinwardLabel", (index == 0) && (f27_4_3_ratio >= 0.2f) && (f27_4_3_ratio < 0.3f) ? "Cp (Windward)" : "");
                // With ratio 0.25 this prints 6 * 0.25 - 2.1 = -0.600.
                ReportParameter param96 = new ReportParameter("cpWinwardValue", (index == 0) && (f27_4_3_ratio >= 0.2f) && (f27_4_3_ratio < 0.3f) ? GetCpWinwardValue().ToString("N3") : "");
                ReportParameter param97 = new ReportParameter("hiddenEqualToPage4", (index == 0) && (f27_4_3_ratio >= 0.2f) && (f27_4_3_ratio < 0.3f) ? "=" : "");
                ReportParameter param98 = new ReportParameter("hl", Hl.ToString("N2"));
                // The area label and value appear only when Hl is strictly above 0.5; at exactly
                // 0.5 both stay blank.
                ReportParameter param99 = new ReportParameter("hiddenAreaLabel", Hl > 0.5f ? "Reduction factor uses Area (sq ft) =" : "");
                ReportParameter param100 = new ReportParameter("hiddenAreaValue", Hl > 0.5f ? WindDirectedArea.ToString("N2") : "");
                AssignArrayValues();
                objInternalPressureCoefficient = GetFig27_4_3_FlexibleG_Page2_InternalPressureCoefficient();
                // Built before CalculateCpValues because these rows use only the windward, center
                // and leeward Cp values, not cpOne..cpFour.
                objDesignWindPressure = GetFig27_4_3_FlexibleG_Page4_DesignWindPressure();
                CalculateCpValues();
                // From here on cpOne..cpFour are set, so the roof-coefficient and overhang rows
                // read the interpolated values.
                objRoofPressureCoefficients = GetFig27_4_3_FlexibleG_Page4_RoofPressureCoefficients();
                objDesignWindPressureOverhang = GetFig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang();
                objWallPressureCoefficient = GetFig27_4_3_FlexibleG_Page5_WallPressureCoefficient();
                objPage5_WallPressure = GetFig27_4_3_FlexibleG_Page5_WallPressure();
                objDesignWinwardWall = GetFig27_4_3_FlexibleG_Page5_DesignWinwardWall();
                objPerpendicularOverhang = GetFig27_4_3_FlexibleG_Page4_PerpendicularOverhang();
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();
                // Besides building the rows, this fills Page6_ShearArray and Page6_MomentArray,
                // which the base-shear and base-moment parameters below read.
                objPage6_DesignWindForces = GetFig27_4_3_FlexibleG_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig27_4_3_FlexibleG_Page7_DesignWindForces();
                // Both pages print the same total area, the sum over all intervals rounded to a
                // whole number.
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                // Index 0 is the bottom interval. Shear accumulates from the top down to it, so
                // index 0 holds the sum of every interval's force.
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));
                ReportParameter page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));
                objParameters = null;
                // Every name in this array must be declared as a parameter in the RDLC, or
                // SetParameters rejects the call.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]
                {
                    param,
                    param1,
                    param2,
                    param3,
                    param4,
                    param5,
                    param6,
                    param18,
                    param19,
                    param20,
                    paramk,
                    paramam,
                    param22,
                    param23,
                    param26,
                    param27,
                    param31,
                    param32,
                    param33,
                    param34,
                    param35,
                    param36,
                    param37,
                    param38,
                    param39,
                    param40,
                    param41,
                    param42,
                    param43,
                    param44,
                    param45,
                    param46,
                    param47,
                    param48,
                    param49,
                    param50,
                    param51,
                    param52,
                    param53,
                    param54,
                    param55,
                    param56,
                    param57,
                    param58,
                    param59,
                    param60,
                    param61,
                    param62,
                    param63,
                    param64,
                    param65,
                    param66,
                    param67,
                    param68,
                    param69,
                    param70,
                    param71,
                    param72,
                    param73,
                    param74,
                    param75,
                    param76,
                    param77,
                    param78,
                    param79,
                    param80,
                    param81,
                    param82,
                    param83,
                    param84,
                    param85,
                    param86,
                    param87,
                    param88,
                    param89,
                    param90,
                    param91,
                    param92,
                    param93,
                    param94,
                    param95,
                    param96,
                    param97,
                    rpHiddenQiLabel,
                    rpHiddenQiValue,
                    param98,
                    param99,
                    param100,
                    rpQIPlusHeaderValue,
                    page6_TotalArea,
                    page6_BaseShear,
                    page6_BaseMoment,
                    page7_TotalArea,
                    page7_BaseShear,
                    page7_BaseMoment,
                    rpUnitPressureLabel,
                    rpUnitForceLabel,
                    rpUnitMomentLabel,
                    rpEqualToSign
                });
                // The main report gets no data source here; the page data reaches the subreports
                // only through the handler attached next.
                reportViewer.LocalReport.DataSources.Clear();
                // Attached before the refresh so the handler is in place when rendering asks for
                // subreport data.
                reportViewer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
                reportViewer.Visible = true;
                // Refreshing processes the report, which raises SubreportProcessing for each
                // subreport page it renders.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supplies data to each subreport by its path name. After a list is wrapped in a
        /// ReportDataSource, its field is set to null, so the data source holds the only remaining
        /// reference. A path not listed gets no data source.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The case strings must match the subreport names used in the RDLC exactly.
                switch (e.ReportPath)
                {
                    case "Fig27_4_3_FlexibleG_Page2":
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        objInternalPressureCoefficient = null;
                        break;
                    // Page 4 takes four lists in one callback: design pressures, roof
                    // coefficients, roof overhang and perpendicular overhang.
                    case "Fig27_4_3_FlexibleG_Page4":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("RoofPressureCoefficients", objRoofPressureCoefficients));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureOverhang", objDesignWindPressureOverhang));
                        e.DataSources.Add(new ReportDataSource("PerpendicularOverhang", objPerpendicularOverhang));
                        objDesignWindPressure = null;
                        objRoofPressureCoefficients = null;
                        objDesignWindPressureOverhang = null;
                        objPerpendicularOverhang = null;
                        break;
                    case "Fig27_4_3_FlexibleG_Page5":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page5_WallPressure", objPage5_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        objWallPressureCoefficient = null;
                        objPage5_WallPressure = null;
                        objDesignWinwardWall = null;
                        break;
                    case "Fig27_4_3_FlexibleG_Page6":
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        objPage6_DesignWindForces = null;
                        break;
                    case "Fig27_4_3_FlexibleG_Page7":
                        e.DataSources.Add(new ReportDataSource("Page7_DesignWindForces", objPage7_DesignWindForces));
                        objPage7_DesignWindForces = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a single row with the enclosure classification and four GCpi values plus Ri,
        /// each formatted to two decimals.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page2_InternalPressureCoefficient_Fields> GetFig27_4_3_FlexibleG_Page2_InternalPressureCoefficient()
        {
            try
            {
                var obj = new List<Fig27_4_3_FlexibleG_Page2_InternalPressureCoefficient_Fields>();
                obj.Add(new Fig27_4_3_FlexibleG_Page2_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification, GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"), GlobalData._GlobalReportAP.Ri.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rows for the windward quarter, center half and leeward quarter. Each row carries qh,
        /// qi+, qi-, G, its Cp, both GCpi values and the resulting p+ and p-. A fourth "Alternate
        /// Windward" row is added only under the same condition-and-ratio test GetReportData uses.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Pressure_Fields> GetFig27_4_3_FlexibleG_Page4_DesignWindPressure()
        {
            try
            {
                var obj = new List<Fig27_4_3_FlexibleG_Pressure_Fields>();
                // These values are computed once here for display. GetDesignWindPPlus and
                // GetDesignWindPMinus compute them again internally, so the shown and used values
                // come from the same getters.
                float fDesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float fDesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float f27_4_3_G = GetG();
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("Windward Quarter", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), GetCpWindward().ToString("N3"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Windward_Quarter).ToString("N2"), GetDesignWindPMinus(RowHeader.Windward_Quarter).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("Center Half", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), CpCenter.ToString("N3"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Center_Half).ToString("N2"), GetDesignWindPMinus(RowHeader.Center_Half).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("Leeward Quarter", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), CpLeeward.ToString("N3"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Leeward_Quarter).ToString("N2"), GetDesignWindPMinus(RowHeader.Leeward_Quarter).ToString("N2")));
                int conditionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float f27_4_3_ratio = Ratio;
                // For example, condition 0 with ratio 0.2 adds the row, and condition 0 with ratio
                // 0.3 does not.
                if (conditionIndex == 0 && f27_4_3_ratio >= 0.2f && f27_4_3_ratio < 0.3f)
                {
                    obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("Alternate Windward", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), GetCpWinwardValue().ToString("N3"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Alternate_Windward).ToString("N2"), GetDesignWindPMinus(RowHeader.Alternate_Windward).ToString("N2")));
                }
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Roof coefficient rows for the four distance zones from cpOne..cpFour, plus a fixed-Cp
        /// row. CalculateCpValues must already have run, or all four zone rows show Cp 0.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Pressure_Fields> GetFig27_4_3_FlexibleG_Page4_RoofPressureCoefficients()
        {
            try
            {
                var obj = new List<Fig27_4_3_FlexibleG_Pressure_Fields>();
                float fDesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float fDesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float f27_4_3_G = GetG();
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("0 to H/2", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), cpOne.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.H2).ToString("N2"), GetDesignWindPMinus(RowHeader.H2).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("H/2 to H", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), cpTwo.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.H2_H).ToString("N2"), GetDesignWindPMinus(RowHeader.H2_H).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("H to 2H", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), cpThree.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.H_2H).ToString("N2"), GetDesignWindPMinus(RowHeader.H_2H).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("> 2H", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), cpFour.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.GreaterThan2H).ToString("N2"), GetDesignWindPMinus(RowHeader.GreaterThan2H).ToString("N2")));
                // The row label is literal text, while the value comes from the Cp property, so
                // the label and value only agree while Cp returns -0.18.
                obj.Add(new Fig27_4_3_FlexibleG_Pressure_Fields("Cp = -0.18", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), Cp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Cp).ToString("N2"), GetDesignWindPMinus(RowHeader.Cp).ToString("N2")));
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overhang rows for the windward, center and leeward quarters. Each pressure is qh * G *
        /// (Cp - UndersideCp), built by GetPerpendicularOverhangP. The alternate row is added under
        /// the same condition-and-ratio test as the design pressure rows.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields> GetFig27_4_3_FlexibleG_Page4_PerpendicularOverhang()
        {
            try
            {
                List<Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields> obj = new List<Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields>();
                float f27_4_3_G = GetG();
                float fCpWindward = GetCpWindward();
                float fCpCenter = CpCenter;
                float fCpLeeward = CpLeeward;
                // Always computed, but it is 0 outside the alternate window and is only used when
                // that row is added.
                float fCpWinwardValue = GetCpWinwardValue();
                // Example: Cp -0.5, G 0.85 and qh 30 give 30 * 0.85 * (-0.5 - 0.8) = -33.15 before
                // the minimum-pressure check.
                obj.Add(new Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields("Windward Quarter", fCpWindward.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetPerpendicularOverhangP(qh, f27_4_3_G, fCpWindward, UndersideCp).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields("Center Half", fCpCenter.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetPerpendicularOverhangP(qh, f27_4_3_G, fCpCenter, UndersideCp).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields("Leeward Quarter", fCpLeeward.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetPerpendicularOverhangP(qh, f27_4_3_G, fCpLeeward, UndersideCp).ToString("N2")));
                int conditionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                if (conditionIndex == 0 && Ratio >= 0.2f && Ratio < 0.3f)
                {
                    obj.Add(new Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields("Alternate Cp", fCpWinwardValue.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetPerpendicularOverhangP(qh, f27_4_3_G, fCpWinwardValue, UndersideCp).ToString("N2")));
                }
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overhang rows for the four roof zones and the fixed-Cp row. GetDesignWindP picks the Cp
        /// that matches each row header and subtracts UndersideCp.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields> GetFig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang()
        {
            try
            {
                var obj = new List<Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields>();
                float f27_4_3_G = GetG();
                obj.Add(new Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields("0 to H/2", cpOne.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetDesignWindP(RowHeader.H2).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields("H/2 to H", cpTwo.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetDesignWindP(RowHeader.H2_H).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields("H to 2H", cpThree.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetDesignWindP(RowHeader.H_2H).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields("> 2H", cpFour.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetDesignWindP(RowHeader.GreaterThan2H).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields("Cp = -0.18", Cp.ToString("N2"), UndersideCp.ToString("N2"), qh.ToString("N2"), f27_4_3_G.ToString("N2"), GetDesignWindP(RowHeader.Cp).ToString("N2")));
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Three wall rows. Windward uses WindwardCp for all L/B values with qz, leeward uses a Cp
        /// derived from LeewardLb with qh, and side walls use SideWallsCp with qh.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields> GetFig27_4_3_FlexibleG_Page5_WallPressureCoefficient()
        {
            try
            {
                List<Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields> obj = new List<Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields>();
                float fLeewardCp = GetLeewardCp();
                obj.Add(new Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields("Windward", "All Values", WindwardCp.ToString("N1"), "qz"));
                // The leeward Cp is printed with ToString() and no format string, unlike the
                // one-decimal values on the other rows.
                obj.Add(new Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields("Leeward", LeewardLb.ToString("N2"), fLeewardCp.ToString(), "qh"));
                obj.Add(new Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields("Side walls", "All Values", SideWallsCp.ToString("N1"), "qh"));
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// p+ and p- rows for the leeward wall, whose Cp comes from GetLeewardCp, and the side
        /// wall, which uses SideWallsCp.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page5_WallPressure_Fields> GetFig27_4_3_FlexibleG_Page5_WallPressure()
        {
            try
            {
                var obj = new List<Fig27_4_3_FlexibleG_Page5_WallPressure_Fields>();
                float fDesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float fDesignWindQiqhMinus = GetDesignWindQiqhMinus();
                float f27_4_3_G = GetG();
                obj.Add(new Fig27_4_3_FlexibleG_Page5_WallPressure_Fields("Leeward wall", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Leeward_wall).ToString("N2"), GetDesignWindPMinus(RowHeader.Leeward_wall).ToString("N2")));
                obj.Add(new Fig27_4_3_FlexibleG_Page5_WallPressure_Fields("Side wall", qh.ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), f27_4_3_G.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWindPPlus(RowHeader.Side_wall).ToString("N2"), GetDesignWindPMinus(RowHeader.Side_wall).ToString("N2")));
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One windward wall row per height interval, showing Kz, Kzt and qz at the interval's
        /// upper height, Kd, both qi values, Cp and p+/p-. The order option decides the row order:
        /// 0 lists the top interval first and 1 lists the bottom first. Any other value returns an
        /// empty list.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields> GetFig27_4_3_FlexibleG_Page5_DesignWinwardWall()
        {
            try
            {
                float f27_4_3_MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int f27_4_3_optHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int f27_4_3_optOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string f27_4_3_UserDefineHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Rebuilt from the same three inputs as ComputeValues, so arrCounter indexes the
                // same interval in HeightArray and in Z_Array, which the pressure getters read.
                var HeightArray = objWindCalculation.HeightIntervalArray(f27_4_3_MeanRoofHeight, f27_4_3_optHeight, f27_4_3_UserDefineHeights);
                float fDesignWindQiqhPlus = GetDesignWindQiqhPlus();
                float fDesignWindQiqhMinus = GetDesignWindQiqhMinus();
                int arrCounter = 0;
                float fHeightArray1UpperBound = 0;
                var obj = new List<Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields>();
                switch (f27_4_3_optOrder)
                {
                    case 0:
                        arrCounter = HeightArray.GetUpperBound(0);
                        for (; arrCounter >= 0; arrCounter--)
                        {
                            // The upper height of the interval is used as z for Kz, Kzt and qz,
                            // matching the z that Z_Array gives the pressure getters.
                            fHeightArray1UpperBound = HeightArray[arrCounter, 1];
                            obj.Add(new Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields(HeightArray[arrCounter, 0].ToString("N2") + "  -  " + HeightArray[arrCounter, 1].ToString("N2"), GlobalData.KzatZ_Chapt27(fHeightArray1UpperBound).ToString("N2"), GlobalData._GlobalReportAP.GetKzt(fHeightArray1UpperBound).ToString("N2"), GlobalData._GlobalReportAP.Kd.ToString("N2"), GlobalData.QzatZ_Chapt27(fHeightArray1UpperBound).ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), WindwardCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWinwardPPlus(arrCounter).ToString("N2"), GetDesignWinwardPMinus(arrCounter).ToString("N2")));
                        }
                        break;
                    case 1:
                        arrCounter = 0;
                        for (; arrCounter <= HeightArray.GetUpperBound(0); arrCounter++)
                        {
                            fHeightArray1UpperBound = HeightArray[arrCounter, 1];
                            obj.Add(new Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields(HeightArray[arrCounter, 0].ToString("N2") + "  -  " + HeightArray[arrCounter, 1].ToString("N2"), GlobalData.KzatZ_Chapt27(fHeightArray1UpperBound).ToString("N2"), GlobalData._GlobalReportAP.GetKzt(fHeightArray1UpperBound).ToString("N2"), GlobalData._GlobalReportAP.Kd.ToString("N2"), GlobalData.QzatZ_Chapt27(fHeightArray1UpperBound).ToString("N2"), fDesignWindQiqhPlus.ToString("N2"), fDesignWindQiqhMinus.ToString("N2"), WindwardCp.ToString("N2"), GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"), GetDesignWinwardPPlus(arrCounter).ToString("N2"), GetDesignWinwardPMinus(arrCounter).ToString("N2")));
                        }
                        break;
                }
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 6 force table using the positive internal-pressure windward wall pressure. Shear
        /// and FYbar are computed before the moment, because Page6_GetMoment reads both fields.
        /// Rows follow the same order option as the windward wall table.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_DesignWindForces_Fields> GetFig27_4_3_FlexibleG_Page6_DesignWindForces()
        {
            try
            {
                float f27_4_3_MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int f27_4_3_optHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int f27_4_3_optOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string f27_4_3_UserDefineHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                var HeightArray = objWindCalculation.HeightIntervalArray(f27_4_3_MeanRoofHeight, f27_4_3_optHeight, f27_4_3_UserDefineHeights);
                // Each per-interval force is computed again inside the shear, FYbar and row loops;
                // all of them come from the same getters with the same inputs.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightArray);
                Page6_FYbarArray = Page6_GetFYbar(HeightArray);
                Page6_MomentArray = Page6_GetMoment(HeightArray);
                var arrCounter = 0;
                var obj = new List<Fig27_4_3_FlexibleG_DesignWindForces_Fields>();
                switch (f27_4_3_optOrder)
                {
                    case 0:
                        arrCounter = HeightArray.GetUpperBound(0);
                        for (; arrCounter >= 0; arrCounter--)
                        {
                            // Row columns: the interval label, the area, p+, the force in this
                            // interval, the shear summed down to this interval and the moment
                            // about its lower height.
                            obj.Add(new Fig27_4_3_FlexibleG_DesignWindForces_Fields(HeightArray[arrCounter, 0].ToString("N2") + "  -  " + HeightArray[arrCounter, 1].ToString("N2"), Area[arrCounter].ToString("N0"), GetDesignWinwardPPlus(arrCounter).ToString("N2"), GetDesignWindForcesForce(arrCounter).ToString("N0"), Page6_ShearArray[arrCounter].ToString("N0"), Page6_MomentArray[arrCounter].ToString("N0")));
                        }
                        break;
                    case 1:
                        arrCounter = 0;
                        for (; arrCounter <= HeightArray.GetUpperBound(0); arrCounter++)
                        {
                            obj.Add(new Fig27_4_3_FlexibleG_DesignWindForces_Fields(HeightArray[arrCounter, 0].ToString("N2") + "  -  " + HeightArray[arrCounter, 1].ToString("N2"), Area[arrCounter].ToString("N0"), GetDesignWinwardPPlus(arrCounter).ToString("N2"), GetDesignWindForcesForce(arrCounter).ToString("N0"), Page6_ShearArray[arrCounter].ToString("N0"), Page6_MomentArray[arrCounter].ToString("N0")));
                        }
                        break;
                }
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 counterpart of the page 6 table. Every pressure and force comes from the negative
        /// internal-pressure wall pressure.
        /// </summary>
        private List<Fig27_4_3_FlexibleG_DesignWindForces_Fields> GetFig27_4_3_FlexibleG_Page7_DesignWindForces()
        {
            try
            {
                float f27_4_3_MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int f27_4_3_optHeight = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int f27_4_3_optOrder = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string f27_4_3_UserDefineHeights = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                var HeightArray = objWindCalculation.HeightIntervalArray(f27_4_3_MeanRoofHeight, f27_4_3_optHeight, f27_4_3_UserDefineHeights);
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);
                int arrCounter = 0;
                var obj = new List<Fig27_4_3_FlexibleG_DesignWindForces_Fields>();
                switch (f27_4_3_optOrder)
                {
                    case 0:
                        arrCounter = HeightArray.GetUpperBound(0);
                        for (; arrCounter >= 0; arrCounter--)
                        {
                            obj.Add(new Fig27_4_3_FlexibleG_DesignWindForces_Fields(HeightArray[arrCounter, 0].ToString("N2") + "  -  " + HeightArray[arrCounter, 1].ToString("N2"), Area[arrCounter].ToString("N0"), GetDesignWinwardPMinus(arrCounter).ToString("N2"), Page7_GetDesignWindForcesForce(arrCounter).ToString("N0"), Page7_ShearArray[arrCounter].ToString("N0"), Page7_MomentArray[arrCounter].ToString("N0")));
                        }
                        break;
                    case 1:
                        arrCounter = 0;
                        for (; arrCounter <= HeightArray.GetUpperBound(0); arrCounter++)
                        {
                            obj.Add(new Fig27_4_3_FlexibleG_DesignWindForces_Fields(HeightArray[arrCounter, 0].ToString("N2") + "  -  " + HeightArray[arrCounter, 1].ToString("N2"), Area[arrCounter].ToString("N0"), GetDesignWinwardPMinus(arrCounter).ToString("N2"), Page7_GetDesignWindForcesForce(arrCounter).ToString("N0"), Page7_ShearArray[arrCounter].ToString("N0"), Page7_MomentArray[arrCounter].ToString("N0")));
                        }
                        break;
                }
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward-quarter roof Cp as a piecewise function of the rise ratio r, with two
        /// candidates chosen by the 1-based condition index. Entry 0 is -0.9 below r 0.2, 1.5r -
        /// 0.3 below 0.3, 2.75r - 0.7 up to 0.6, and 0 above. Entry 1 is 1.4r up to 0.6 and
        /// otherwise stays at the array default of 0.
        /// </summary>
        private float GetCpWindward()
        {
            try
            {
                int conditionIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optCondition);
                float f27_4_3_ratio = Ratio;
                float[] CpWindward = new float[2];
                // Examples: r 0.25 gives 1.5 * 0.25 - 0.3 = 0.075, and r 0.4 gives 2.75 * 0.4 -
                // 0.7 = 0.4.
                CpWindward[0] = f27_4_3_ratio < 0.2f ? -0.9f : f27_4_3_ratio < 0.3f ? (1.5f * f27_4_3_ratio - 0.3f) : (f27_4_3_ratio <= 0.6f) ? (2.75f * f27_4_3_ratio - 0.7f) : 0;
                if (f27_4_3_ratio <= 0.6f)
                {
                    // With r 0.4 this is 0.56. For r above 0.6 the entry keeps its default of 0.
                    CpWindward[1] = 1.4f * f27_4_3_ratio;
                }
                return GlobalReport.Instance.Choose(conditionIndex, CpWindward);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Alternate windward Cp, 6r - 2.1, returned only when the zero-based condition index is 0
        /// and 0.2 &lt;= r &lt; 0.3; otherwise it returns 0. For example, r 0.2 gives -0.9 and r
        /// 0.25 gives -0.6.
        /// </summary>
        private float GetCpWinwardValue()
        {
            try
            {
                int conditionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_optCondition);
                float f27_4_3_ratio = Ratio;
                float CpWinwardValue = 6 * f27_4_3_ratio - 2.1f;
                return (conditionIndex == 0 && f27_4_3_ratio >= 0.2f && f27_4_3_ratio < 0.3f) ? CpWinwardValue : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qi for the positive internal-pressure case, chosen by the 1-based velocity-pressure
        /// option. Option 1 uses qh. Option 2 uses qz at the height typed into F27_4_3_txtQiqz, so
        /// that text has to parse as a number. Any other index leaves it at 0.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float DesignWindQiqhPlus = 0;
                int velocityPressureIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                switch (velocityPressureIndex)
                {
                    case 1:
                        DesignWindQiqhPlus = qh;
                        break;
                    case 2:
                        DesignWindQiqhPlus = GlobalData.QzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text));
                        break;
                }
                return DesignWindQiqhPlus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The negative internal-pressure case always uses qh, whatever the velocity-pressure
        /// option is.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                float DesignWindQiqhMinus = qh;
                return DesignWindQiqhMinus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets p+ for a row. It takes the Cp that belongs to rowHeader, then computes qh * Cp * G
        /// - qi+ * GCpi+. A result whose magnitude is below MinPressure is pushed out to
        /// MinPressure, keeping its sign.
        /// </summary>
        private float GetDesignWindPPlus(RowHeader rowHeader)
        {
            try
            {
                float fCp = 0;
                var fGval = GetG();
                var fDesignWindQiqhPlus = GetDesignWindQiqhPlus();
                var fGcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1;
                var fMinPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.Windward_Quarter:
                        fCp = GetCpWindward();
                        break;
                    case RowHeader.Center_Half:
                        fCp = CpCenter;
                        break;
                    case RowHeader.Leeward_Quarter:
                        fCp = CpLeeward;
                        break;
                    case RowHeader.Alternate_Windward:
                        fCp = GetCpWinwardValue();
                        break;
                    case RowHeader.H2:
                        fCp = cpOne;
                        break;
                    case RowHeader.H2_H:
                        fCp = cpTwo;
                        break;
                    case RowHeader.H_2H:
                        fCp = cpThree;
                        break;
                    case RowHeader.GreaterThan2H:
                        fCp = cpFour;
                        break;
                    case RowHeader.Cp:
                        fCp = Cp;
                        break;
                    case RowHeader.Leeward_wall:
                        fCp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        fCp = SideWallsCp;
                        break;
                }
                // Example: qh 30, Cp -0.5, G 0.9, qi+ 30 and GCpi+ 0.18 give -13.5 - 5.4 = -18.9.
                // With a MinPressure of 16 that value is kept; -8.1 would become -16. An exact 0
                // stays 0, because Math.Sign(0) is 0.
                float fValue = (Math.Abs((qh * fCp * fGval) - (fDesignWindQiqhPlus * fGcpiPlus1)) < fMinPressure) ? (Math.Sign((qh * fCp * fGval) - (fDesignWindQiqhPlus * fGcpiPlus1)) * fMinPressure) : ((qh * fCp * fGval) - (fDesignWindQiqhPlus * fGcpiPlus1));
                return fValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetDesignWindPPlus, but qi- (always qh) and GCpi- replace qi+ and GCpi+. The
        /// same minimum-magnitude rule applies.
        /// </summary>
        private float GetDesignWindPMinus(RowHeader rowHeader)
        {
            try
            {
                float fCp = 0;
                var fGval = GetG();
                var fDesignWindQiqhMinus = GetDesignWindQiqhMinus();
                var fGcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1;
                var fMinPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.Windward_Quarter:
                        fCp = GetCpWindward();
                        break;
                    case RowHeader.Center_Half:
                        fCp = CpCenter;
                        break;
                    case RowHeader.Leeward_Quarter:
                        fCp = CpLeeward;
                        break;
                    case RowHeader.Alternate_Windward:
                        fCp = GetCpWinwardValue();
                        break;
                    case RowHeader.H2:
                        fCp = cpOne;
                        break;
                    case RowHeader.H2_H:
                        fCp = cpTwo;
                        break;
                    case RowHeader.H_2H:
                        fCp = cpThree;
                        break;
                    case RowHeader.GreaterThan2H:
                        fCp = cpFour;
                        break;
                    case RowHeader.Cp:
                        fCp = Cp;
                        break;
                    case RowHeader.Leeward_wall:
                        fCp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        fCp = SideWallsCp;
                        break;
                }
                // Example: qh 30, Cp -0.5, G 0.9 and GCpi- of -0.18 give -13.5 + 5.4 = -8.1. With
                // a MinPressure of 16 that is raised in magnitude to -16.
                float fValue = ((Math.Abs(qh * fCp * fGval - fDesignWindQiqhMinus * fGcpiMinus1) < fMinPressure) ? (Math.Sign((qh * fCp * fGval) - (fDesignWindQiqhMinus * fGcpiMinus1)) * fMinPressure) : ((qh * fCp * fGval) - (fDesignWindQiqhMinus * fGcpiMinus1)));
                return fValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Keys for the rows whose Cp the pressure getters look up. GetDesignWindP handles only H2
        /// through Cp; any other key leaves its Cp at 0.
        /// </summary>
        private enum RowHeader
        {
            Windward_Quarter,
            Center_Half,
            Leeward_Quarter,
            Alternate_Windward,
            H2,
            H2_H,
            H_2H,
            GreaterThan2H,
            Cp,
            Leeward_wall,
            Side_wall
        };

        /// <summary>
        /// Linearly interpolates the four roof coefficients at Hl from _arrNormalWindAngle. Column
        /// argument 1 is the key searched against Hl, and columns 2 to 5 give cpOne through cpFour.
        /// AssignArrayValues must have run first, because it rewrites part of the table.
        /// </summary>
        private void CalculateCpValues()
        {
            try
            {
                var TempHl = Hl;
                float fValue = TempHl;
                int MidRowArrayNo;
                // GetMatchIndex gives the row that starts the bracketing interval, and KKK is the
                // row after it, so the two rows form the segment to interpolate along.
                MidRowArrayNo = GlobalData._GlobalReport.GetMatchIndex(TempHl, _arrNormalWindAngle, 1, 2);
                int KKK;
                KKK = MidRowArrayNo + 1;
                float fColNo_1_H1_Min = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, MidRowArrayNo, 1, 2, 1);
                float fColNo_1_H1_Max = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, KKK, 1, 2, 1);
                float fColNo_2_H1_Min = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, MidRowArrayNo, 1, 2, 2);
                float fColNo_2_H1_Max = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, KKK, 1, 2, 2);
                float fColNo_3_H1_Min = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, MidRowArrayNo, 1, 2, 3);
                float fColNo_3_H1_Max = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, KKK, 1, 2, 3);
                float fColNo_4_H1_Min = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, MidRowArrayNo, 1, 2, 4);
                float fColNo_4_H1_Max = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, KKK, 1, 2, 4);
                float fColNo_5_H1_Min = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, MidRowArrayNo, 1, 2, 5);
                float fColNo_5_H1_Max = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, KKK, 1, 2, 5);
                // y = (yMax - yMin) / (xMax - xMin) * (Hl - xMin) + yMin. Example: Hl 0.75 between
                // keys 0.5 and 1, for a column going from -0.5 to -0.7, gives -0.4 * 0.25 - 0.5 =
                // -0.6.
                float fTemp1 = ((((fColNo_2_H1_Max - fColNo_2_H1_Min) / (fColNo_1_H1_Max - fColNo_1_H1_Min)) * (fValue - fColNo_1_H1_Min)) + fColNo_2_H1_Min);
                float fTemp2 = ((((fColNo_3_H1_Max - fColNo_3_H1_Min) / (fColNo_1_H1_Max - fColNo_1_H1_Min)) * (fValue - fColNo_1_H1_Min)) + fColNo_3_H1_Min);
                float fTemp3 = ((((fColNo_4_H1_Max - fColNo_4_H1_Min) / (fColNo_1_H1_Max - fColNo_1_H1_Min)) * (fValue - fColNo_1_H1_Min)) + fColNo_4_H1_Min);
                float fTemp4 = ((((fColNo_5_H1_Max - fColNo_5_H1_Min) / (fColNo_1_H1_Max - fColNo_1_H1_Min)) * (fValue - fColNo_1_H1_Min)) + fColNo_5_H1_Min);
                cpOne = fTemp1;
                cpTwo = fTemp2;
                cpThree = fTemp3;
                cpFour = fTemp4;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pressure on an overhang, qh * G * (Cp - UndersideCp), with the same MinPressure rule as
        /// the other pressures. Its parameters shadow the qh field and the Cp and UndersideCp
        /// properties, so only the passed-in values are used.
        /// </summary>
        private float GetPerpendicularOverhangP(float qh, float G, float Cp, float UndersideCp)
        {
            try
            {
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                float PerpendicularOverhangP = qh * G * (Cp - UndersideCp);
                // A magnitude below MinPressure is raised to MinPressure with the original sign;
                // an exact zero stays zero.
                if (Math.Abs(PerpendicularOverhangP) < MinPressure)
                {
                    PerpendicularOverhangP = Math.Sign(PerpendicularOverhangP) * MinPressure;
                }
                return PerpendicularOverhangP;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Roof overhang pressure for one of the five roof rows: G * qh * (Cp - UndersideCp), using
        /// the Cp that belongs to the row, then the minimum-pressure rule. Example: cpOne -0.9, G
        /// 0.9 and qh 30 give 27 * (-1.7) = -45.9.
        /// </summary>
        private float GetDesignWindP(RowHeader rowHeader)
        {
            try
            {
                var fG = GetG();
                float Cp = 0;
                var fUndersideCp = UndersideCp;
                var fMinPressure = GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.H2:
                        Cp = cpOne;
                        break;
                    case RowHeader.H2_H:
                        Cp = cpTwo;
                        break;
                    case RowHeader.H_2H:
                        Cp = cpThree;
                        break;
                    case RowHeader.GreaterThan2H:
                        Cp = cpFour;
                        break;
                    case RowHeader.Cp:
                        // this.Cp is needed because the local variable Cp hides the Cp property
                        // inside this method.
                        Cp = this.Cp;
                        break;
                }
                var fDesignWindP = ((Math.Abs(fG * qh * (Cp - fUndersideCp))) < fMinPressure) ? (Math.Sign(fG * qh * (Cp - fUndersideCp)) * fMinPressure) : fG * qh * (Cp - fUndersideCp);
                return fDesignWindP;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Leeward wall Cp as a function of LeewardLb x: -0.5 up to 1, 0.2x - 0.7 up to 2, 0.05x -
        /// 0.4 up to 4, and -0.2 above. The pieces meet at each breakpoint, for example -0.3 at x 2
        /// and -0.2 at x 4. Sample values are x 1.5 giving -0.4 and x 3 giving -0.25.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float FLb = LeewardLb;
                float Leeward_Cp = FLb <= 1 ? -0.5f : FLb <= 2 ? (0.2f * FLb - 0.7f) : FLb <= 4 ? (0.05f * FLb - 0.4f) : -0.2f;
                return Leeward_Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall p+ for interval index: qz at Z_Array[index] times G times WindwardCp,
        /// minus qi+ * GCpi+, with the MinPressure rule. The index must be valid for Z_Array, so
        /// callers pass HeightArray row indexes built from the same inputs.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                var fZ = Z_Array[index];
                var fQz = GlobalData.QzatZ_Chapt27(fZ);
                var fCp = WindwardCp;
                var fDesignWindQiqhPlus = GetDesignWindQiqhPlus();
                var fGcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1;
                var fG = GetG();
                var fMinPressure = GlobalData._GlobalReport.MinPressure;
                float fValue = Convert.ToSingle((Math.Abs(fQz * fG * fCp - fDesignWindQiqhPlus * fGcpiPlus1) < fMinPressure) ? (Math.Sign(fQz * fG * fCp - fDesignWindQiqhPlus * fGcpiPlus1) * fMinPressure) : fQz * fG * fCp - fDesignWindQiqhPlus * fGcpiPlus1);
                return fValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall p- for interval index, using qi- (qh) and GCpi- instead of the
        /// positive-case values.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                var fZ = Z_Array[index];
                var fQz = GlobalData.QzatZ_Chapt27(fZ);
                var fCp = WindwardCp;
                var fDesignWindQiqhMinus = GetDesignWindQiqhMinus();
                var fGcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1;
                var fG = GetG();
                var fMinPressure = GlobalData._GlobalReport.MinPressure;
                float fValue = Convert.ToSingle((Math.Abs(fQz * fG * fCp - fDesignWindQiqhMinus * fGcpiMinus1) < fMinPressure) ? (Math.Sign(fQz * fG * fCp - fDesignWindQiqhMinus * fGcpiMinus1) * fMinPressure) : fQz * fG * fCp - fDesignWindQiqhMinus * fGcpiMinus1);
                return fValue;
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
                var IArray = HeightArray.GetUpperBound(0);
                var ShearArray = new float[IArray + 1];
                for (var I = IArray; I >= 0; I--)
                {
                    if (I == IArray)
                    {
                        shearValue = ShearArray[I] = GetDesignWindForcesForce(I);
                    }
                    else
                    {
                        shearValue = ShearArray[I] = GetDesignWindForcesForce(I) + shearValue;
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
        /// Running sum from the top of each interval's force times its midpoint height, (lower +
        /// upper) / 2. Example: a top interval 10-20 with force 100 gives 1500; a bottom interval
        /// 0-10 with force 200 adds 1000, for 2500. The result feeds Page6_GetMoment.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                var ArrayMaxIndex = HeightArray.GetUpperBound(0);
                var ShearArray = new float[ArrayMaxIndex + 1];
                for (var I = ArrayMaxIndex; I >= 0; I--)
                {
                    if (I == ArrayMaxIndex)
                    {
                        fYbar = GetDesignWindForcesForce(I) * (HeightArray[I, 1] + HeightArray[I, 0]) / 2;
                        ShearArray[I] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(I) * (HeightArray[I, 1] + HeightArray[I, 0]) / 2 + fYbar;
                        ShearArray[I] = fYbar;
                    }
                }
                fYbar = 0;
                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment about the lower height of interval I: (FYbar[I] - Shear[I] * lower[I]), converted
        /// to the moment unit by dividing by UnitForceValue and multiplying by UnitMomentValue. It
        /// reads the Page6_FYbarArray and Page6_ShearArray fields, so both must be set before this
        /// runs.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                var IArray = HeightArray.GetUpperBound(0);
                Page6_MomentArray = new float[IArray + 1];
                for (var I = IArray; I >= 0; I--)
                {
                    // Continuing the FYbar example: I = 1 gives 1500 - 100 * 10 = 500, which is
                    // 100 * (15 - 10); I = 0 gives 2500 - 300 * 0 = 2500, before unit scaling.
                    Page6_MomentArray[I] = (Page6_FYbarArray[I] - Page6_ShearArray[I] * HeightArray[I, 0]) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force on one interval: Area[index] * p+ / UnitPressureValue * UnitForceValue. Dividing
        /// and multiplying by the unit factors converts pressure times area into the force unit.
        /// This is float arithmetic, so a zero UnitPressureValue gives infinity or NaN rather than
        /// an exception.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float f27ADesignWindAreaArray = Area[index];
                float f27ADesignWindWinwardArrayPPlus = GetDesignWinwardPPlus(index);
                return (f27ADesignWindAreaArray * ((f27ADesignWindWinwardArrayPPlus) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 force on one interval; it uses the windward wall p- in the same
        /// area-times-pressure formula.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float f27ADesignWindAreaArray = Area[index];
                float f27ADesignWindWinwardArrayPMinus = GetDesignWinwardPMinus(index);
                return (f27ADesignWindAreaArray * ((f27ADesignWindWinwardArrayPMinus) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 shear, summed from the top row down in the same way as the page 6 version, but
        /// using the negative internal-pressure forces.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                var IArray = HeightArray.GetUpperBound(0);
                var ShearArray = new float[IArray + 1];
                for (var I = IArray; I >= 0; I--)
                {
                    if (I == IArray)
                    {
                        shearValue = ShearArray[I] = Page7_GetDesignWindForcesForce(I);
                    }
                    else
                    {
                        shearValue = ShearArray[I] = Page7_GetDesignWindForcesForce(I) + shearValue;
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
        /// Page 7 running sum of force times midpoint height. fYbar keeps the final sum after the
        /// loop, but the next pass assigns it fresh on its top row.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                var ArrayMaxIndex = HeightArray.GetUpperBound(0);
                var ShearArray = new float[ArrayMaxIndex + 1];
                for (var I = ArrayMaxIndex; I >= 0; I--)
                {
                    if (I == ArrayMaxIndex)
                    {
                        fYbar = Page7_GetDesignWindForcesForce(I) * (HeightArray[I, 1] + HeightArray[I, 0]) / 2;
                        ShearArray[I] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(I) * (HeightArray[I, 1] + HeightArray[I, 0]) / 2 + fYbar;
                        ShearArray[I] = fYbar;
                    }
                }
                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 moment about each interval's lower height. It reads the Page7_FYbarArray and
        /// Page7_ShearArray fields, so both must be assigned first.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                var IArray = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[IArray + 1];
                for (var I = IArray; I >= 0; I--)
                {
                    Page7_MomentArray[I] = (Page7_FYbarArray[I] - Page7_ShearArray[I] * HeightArray[I, 0]) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unit labels are read from the global report settings so the headers match the factors
        /// used in the force and moment conversions.
        /// </summary>
        private string GetUnitPressureLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        private string GetUnitForceLabel
        {
            get { return GlobalData._GlobalReport.UnitForceLabel.ToString(); }
        }

        private string GetUnitMomentLabel
        {
            get { return GlobalData._GlobalReport.UnitMomentLabel.ToString(); }
        }

        /// <summary>
        /// Parsed from F27_4_3_txtRiseSpanRatio on every read, so several values in one run all
        /// track the current text.
        /// </summary>
        private float Ratio
        {
            get { return Convert.ToSingle(GlobalData.F27_4_3_txtRiseSpanRatio.Text); }
        }

        /// <summary>
        /// Center-half roof Cp, -0.7 - r; r 0.25 gives -0.95.
        /// </summary>
        private float CpCenter
        {
            get { return -0.7f - Ratio; }
        }

        private float CpLeeward
        {
            get { return -0.5f; }
        }

        /// <summary>
        /// Parsed on every read. It is the key CalculateCpValues interpolates on, and it also gates
        /// the area label.
        /// </summary>
        private float Hl
        {
            get { return Convert.ToSingle(GlobalData.F27_4_3_txtHl.Text); }
        }

        /// <summary>
        /// Parsed on every read; AssignArrayValues uses it to pick the reduction factor.
        /// </summary>
        private float WindDirectedArea
        {
            get { return Convert.ToSingle(GlobalData.F27_4_3_txtArea.Text); }
        }

        /// <summary>
        /// Parsed on every read; both GetLeewardCp and the leeward row label use it.
        /// </summary>
        private float LeewardLb
        {
            get { return Convert.ToSingle(GlobalData.F27_4_3_txtLeewardWall.Text); }
        }

        /// <summary>
        /// Fixed coefficient for the last roof row. The "Cp = -0.18" row labels are literal text
        /// and do not follow this value.
        /// </summary>
        public float Cp
        {
            get { return -0.18f; }
        }

        /// <summary>
        /// Subtracted from each roof Cp in the overhang pressures, so 0.8 is always the underside
        /// term.
        /// </summary>
        private float UndersideCp
        {
            get { return 0.8f; }
        }

        /// <summary>
        /// Used for every windward wall interval, and shown as "All Values" in the wall coefficient
        /// table.
        /// </summary>
        private float WindwardCp
        {
            get { return 0.8f; }
        }

        /// <summary>
        /// Used for the side wall pressure row and shown as the side wall coefficient.
        /// </summary>
        private float SideWallsCp
        {
            get { return -0.7f; }
        }

        /// <summary>
        /// These three properties only forward to the public getter methods below.
        /// </summary>
        public string HiddenViLabel
        {
            get
            {
                return GetHiddenViLabel();
            }
        }
        public string HiddenViValue
        {
            get
            {
                return GetHiddenViValue();
            }
        }
        public string HiddenEqualTo
        {
            get
            {
                return GetHiddenEqualTo();
            }
        }
        /// <summary>
        /// Builds a new FlexibleGustFactor on every call, with ZValueToUse set to 2 as in
        /// GetReportData, and returns its G. Every pressure row therefore uses the same G the
        /// report prints.
        /// </summary>
        private float GetG()
        {
            try
            {
                GustFactor.FlexibleGustFactor objG = new GustFactor.FlexibleGustFactor();
                objG.ZValueToUse = 2;
                return objG.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Picks the qi+ header text by the 1-based velocity-pressure option, from two candidate
        /// strings.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                var radIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                string[] qiPlusHeaderValue = new string[] { "qi+ = qh", "qi+ = qz *" };
                return GlobalData._GlobalReport.Choose(radIndex, qiPlusHeaderValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The label after the qi+ header, chosen by the same option as the header text.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            var option = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
            string[] label = new string[] { "", "* qz, where z = " };
            return GlobalReport.Instance.Choose(option, label);
        }

        /// <summary>
        /// Builds the height text for the qi label. Option 1 keeps the raw text and option 2 parses
        /// it and adds two decimals and " ft.". Choose then picks between an empty string and that
        /// text by the option index.
        /// </summary>
        private string GetQiHiddenValue()
        {
            var result = string.Empty;
            var option = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
            if (option == 1)
            {
                result = GlobalData.F27_4_3_txtQiqz.Text;
            }
            else if (option == 2)
            {
                var input = Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text);
                result = input.ToString("N2") + " ft.";
            }

            string[] values = new string[] { "", result };
            return GlobalReport.Instance.Choose(option, values);
        }

        /// <summary>
        /// The Vi label appears only when the reduction-factor option index is 1. Choose then picks
        /// by enclosure classification from three entries, and only the middle one is non-empty.
        /// </summary>
        public string GetHiddenViLabel()
        {
            try
            {
                int AP_IPC_Reduction_Hidden_rbYes1Checked = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                string Result;
                if (AP_IPC_Reduction_Hidden_rbYes1Checked == 1)
                {
                    int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] Hi_Reduction_Label = new[] { "", "Vi (cu. ft.)", "" };
                    Result = GlobalReport.Instance.Choose(index, Hi_Reduction_Label);
                }
                else
                {
                    Result = string.Empty;
                }
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// F27 AP_IPC_txtVi is parsed only inside the reduction branch, so its text matters only
        /// when that option is selected.
        /// </summary>
        public string GetHiddenViValue()
        {
            try
            {
                int AP_IPC_Reduction_Hidden_rbYes1Checked = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                string Result;
                if (AP_IPC_Reduction_Hidden_rbYes1Checked == 1)
                {
                    int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    float Vi = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);
                    string[] Hi_Reduction_Value = new[] { "", Vi.ToString("N2"), "" };
                    Result = GlobalReport.Instance.Choose(index, Hi_Reduction_Value);
                }
                else
                {
                    Result = string.Empty;
                }
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The equals sign follows the same two choices as the Vi label and value, so all three
        /// appear together or not at all.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            try
            {
                int AP_IPC_Reduction_Hidden_rbYes1Checked = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                string Result;
                if (AP_IPC_Reduction_Hidden_rbYes1Checked == 1)
                {
                    int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] Hi_Reduction_EqualTo = new[] { "", "=", "" };
                    Result = GlobalReport.Instance.Choose(index, Hi_Reduction_EqualTo);
                }
                else
                {
                    Result = string.Empty;
                }
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolation table searched by Hl in its first column, with keys -1, 0, 0.5, 1 and
        /// 1000. The row keyed 1000 repeats the one keyed 1, so Hl above 1 gives flat values. This
        /// is an instance field that AssignArrayValues changes in place.
        /// </summary>
        float[,] _arrNormalWindAngle = new float[,] { { -1, -1, -1, -1, -1 }, { 0, -0.9f, -0.9f, -0.5f, -0.3f }, { 0.5f, -0.9f, -0.9f, -0.5f, -0.3f }, { 1, 0, -0.7f, -0.7f, -0.7f }, { 1000f, 0, -0.7f, -0.7f, -0.7f } };

        /// <summary>
        /// Scales -1.3 by a reduction factor f that depends on WindDirectedArea A, and writes the
        /// result into the rows keyed 1 and 1000. f is 1 up to 100, 1.1 - 0.001A up to 200, 0.925 -
        /// 0.000125A up to 1000, and 0.8 above. The pieces meet at each bound, for example 0.9 at A
        /// 200 and 0.8 at A 1000.
        /// </summary>
        private void AssignArrayValues()
        {
            try
            {
                float cpCenter = 0;
                var f27_4_3_WindDirectedArea = WindDirectedArea;

                float f =0;
                if (f27_4_3_WindDirectedArea <= 100f)
                {
                    f = 1f;
                }
                else if (f27_4_3_WindDirectedArea <= 200f)
                {
                    // Example: A 150 gives f = 1.1 - 0.15 = 0.95.
                    f = (-0.001f * f27_4_3_WindDirectedArea) + 1.1f;
                }
                else if (f27_4_3_WindDirectedArea > 1000f)
                {
                    f = 0.8f;
                }
                else if (f27_4_3_WindDirectedArea <= 1000f)
                {
                    // Example: A 600 gives f = 0.925 - 0.075 = 0.85, so cpCenter = -1.3 * 0.85 =
                    // -1.105.
                    f = (-0.000125f * f27_4_3_WindDirectedArea) + 0.925f;
                }
                cpCenter = -1.3f * f;
                // Replaces column 1 of the two top-key rows, so the interpolation for Hl at or
                // above 1 uses the area-reduced value.
                _arrNormalWindAngle[3, 1] = cpCenter;
                _arrNormalWindAngle[4, 1] = cpCenter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
