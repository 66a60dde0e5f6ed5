/*
 * Builds a multi-page local report of wall and roof wind pressures and forces. GetReportData sets
 * the embedded report definition and gathers scalar parameters from job, site, topography and
 * gust-factor objects. It also computes every subreport's row list up front and stores each list
 * in a field, which LocalReport_SubreportProcessing later hands out by report path. The row
 * builders read user input from GlobalData text boxes and radio groups, interpolate pressure
 * coefficients from the lookup tables at the bottom, and apply p = qGCp − qiGCpi with a minimum
 * magnitude. Calls must run in order: table cells are rewritten first, then the cp fields, Area,
 * shear, FYbar and moment are filled.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Helper;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    /// GetReportData is the entry point that IReport callers use; apart from
    /// GetIncludeCombinedNetPressureValue and DesignWindSurfaceCp, every other member is private
    /// and works on the fields below, which are filled during that one call.
    /// </summary>
    public class Fig66B_D :IReport
    {
        #region variables
        /// <summary>
        /// The four cp fields are written only by CalculateNormalWindAngle and hold 0 until it
        /// runs, so every row builder and pressure method that reads them must be called after it;
        /// GetReportData makes that call before any page 4 or page 5 list is built.
        /// </summary>
        float cpOne;
        float cpTwo;
        float cpThree;
        float cpFour;
        /// <summary>
        /// Filled in GetReportData from AreaCalculation.CalculateAreas and indexed with the same
        /// row index i as the height-interval array, so Area[i] is the area of interval i; the page
        /// 7 and page 8 force methods read it, and the total-area parameters sum it.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Per-interval results for page 7, which uses the positive internal pressure case:
        /// cumulative shear, cumulative force times mid-height, and moment. They are set by
        /// GetFig66B_D_Page7_DesignWindForces, and the base shear and base moment parameters read
        /// index 0 of the shear and moment arrays.
        /// </summary>
        float[] Page7_ShearArray;
        /// <summary>
        /// Read by Page7_GetMoment as a field rather than passed in, so it must be assigned before
        /// that call.
        /// </summary>
        float[] Page7_FYbarArray;
        float[] Page7_MomentArray;
        /// <summary>
        /// The page 8 arrays mirror the page 7 ones but are built from the negative internal
        /// pressure case through GetDesignWinwardPMinus.
        /// </summary>
        float[] Page8_ShearArray;
        float[] Page8_FYbarArray;
        float[] Page8_MomentArray;

        /// <summary>
        /// Running shear total carried from one loop iteration to the next in both shear builders;
        /// the iteration at the top index assigns rather than adds, so a value left over from an
        /// earlier pass does not enter a new sum.
        /// </summary>
        float shearValue;
        /// <summary>
        /// Running sum of force times interval mid-height shared by both FYbar builders; like
        /// shearValue, it is overwritten at the top index before anything is added to it.
        /// </summary>
        float fYbar;

        /// <summary>
        /// Replaced by a fresh WindCalculation in each method that needs HeightIntervalArray, so no
        /// call depends on what an earlier call left in it.
        /// </summary>
        WindCalculation objWindCalculation;


        /// <summary>
        /// Each list below is handed to one subreport and kept, so every processing pass gets the
        /// same list.
        /// </summary>
        List<Fig66B_D_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient; //Page 2

        /// <summary>
        /// Three separate lists are needed because the page 4 subreport binds each one to its own
        /// data set name. Part 1 holds the two wall rows, Part 2 the three roof rows normal to the
        /// ridge, and Part 3 the four rows from the cp fields plus the row that uses the fixed
        /// surface coefficient.
        /// </summary>
        List<Fig66B_D_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient; //Page 4
        List<Fig66B_D_Page4_DesignWindPressure_Fields> objDesignWindPressure; //Part 1.
        List<Fig66B_D_Page4_DesignWindPressure_Fields> objDesignWindPressureTwo; //Part 2.
        List<Fig66B_D_Page4_DesignWindPressure_Fields> objDesignWindPressureThree; //Part 3.

        /// <summary>
        /// Both page 5 lists use the same row type; the first holds the three normal-to-ridge roof
        /// rows and the second the four cp-field rows plus the fixed-surface row.
        /// </summary>
        List<Fig66B_D_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressure; //Part 1.
        List<Fig66B_D_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressureTwo;
        /// <summary>
        /// Stays empty when the combined net pressure checkbox is unchecked, so the subreport then
        /// receives a data source with no rows.
        /// </summary>
        List<Fig66B_D_Page5_CombinedNetPressure_Fields> objCombinedNetPressure; //Part 3.

        /// <summary>
        /// One row per height interval, in the order chosen by the intervals order option.
        /// </summary>
        List<Fig66B_D_Page6_DesignWinwardWall_Fields> objDesignWinwardWall; //Page 6

        //<Detail Gust Factor>
        List<Fig66B_D_DesignWindForces_Fields> objDesignWindForces; //Part 1.
        /// <summary>
        /// Same row type as page 7; the rows differ only in using the negative internal pressure
        /// case.
        /// </summary>
        List<Fig66B_D_DesignWindForces_Fields> objPage8_DesignWindForces;
        //</Detail Gust Factor>

        #endregion

        #region Data Entities


        public void GetReportData(ReportViewer reportViewer)
        {
            // Every method in this class wraps its body in the same catch-and-rethrow, so a
            // failure anywhere while the data is gathered reaches the caller of GetReportData, and
            // the viewer refresh at the end of this block does not run.
            try
            {
                // Points the local report at the definition compiled into the assembly as a
                // resource; every parameter name passed to SetParameters below has to be declared
                // in that definition.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig66B_D.Fig66B_D.rdlc";

                // Jobinformation parameter
                WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
                // Job header values are read from a new JobInformation object and converted with
                // ToString, so each header parameter is plain text.
                ReportParameter rpCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter rpProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter rpSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter rpLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter rpFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter rpDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter rpEng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                //<Equal to>
                ReportParameter rpEqualTo = new ReportParameter("equalTo", "=");
                // The internal-pressure column heading depends on the velocity-pressure option,
                // and the three unit labels come from the global report settings that also supply
                // the unit conversion factors used in the calculations.
                ReportParameter rpQiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", this.GetQiPlusHeaderValue());
                ReportParameter rpUnitPressureLabel = new ReportParameter("unitPressure", this.GetUnitPressureLabel);
                ReportParameter rpUnitForceLabel = new ReportParameter("unitForce", this.GetUnitForceLabel);
                ReportParameter rpUnitMomentLabel = new ReportParameter("unitMoment", this.GetUnitMomentLabel);

                //Report parameter
                Fig66B_D_Report_Parameters objFig66B_D_Report_Parameters = new Fig66B_D_Report_Parameters();

                // Numeric parameters are sent as formatted strings with their units appended, for
                // example a width of 120.5 becomes "120.50 ft". The report therefore displays
                // text, and the N formats use the current culture's separators.
                ReportParameter rpQi = new ReportParameter("qi", objFig66B_D_Report_Parameters.Qi);
                ReportParameter rpConstant = new ReportParameter("constant", objFig66B_D_Report_Parameters.Constant.ToString("N5"));
                ReportParameter rpMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig66B_D_Report_Parameters.MeanSeaLevel.ToString("N2") + " ft");

                ReportParameter rpAirDensity = new ReportParameter("airDensity", objFig66B_D_Report_Parameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter rpCategory = new ReportParameter("category", objFig66B_D_Report_Parameters.Category);
                ReportParameter rpImportanceFactor = new ReportParameter("importanceFactor", objFig66B_D_Report_Parameters.ImportanceFactor.ToString("N2"));

                ReportParameter rpExposureCategory = new ReportParameter("exposureCategory", objFig66B_D_Report_Parameters.ExposureCategory);
                ReportParameter rpExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig66B_D_Report_Parameters.ExposureCategoryConstant);
                ReportParameter rpAlpha = new ReportParameter("alpha", objFig66B_D_Report_Parameters.Alpha.ToString("N2"));

                ReportParameter rpZg = new ReportParameter("zg", objFig66B_D_Report_Parameters.Zg.ToString("N2") + " ft");
                ReportParameter rpBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig66B_D_Report_Parameters.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter rpStructureHeight = new ReportParameter("structureHeight", objFig66B_D_Report_Parameters.StructureHeight.ToString("N2") + " ft");

                ReportParameter rpWidth = new ReportParameter("width", objFig66B_D_Report_Parameters.Width.ToString("N2") + " ft");
                ReportParameter rpDepth = new ReportParameter("depth", objFig66B_D_Report_Parameters.Depth.ToString("N2") + " ft");
                ReportParameter rpNaturalFrequency = new ReportParameter("naturalFrequency", objFig66B_D_Report_Parameters.NaturalFrequency.ToString("N4") + " Hz");

                // The damping ratio appears twice: here with four decimals and on page 3 with two
                // (dampingRatio_Page3). Both read the same property, as do the two natural
                // frequency parameters.
                ReportParameter rpDampingRatio = new ReportParameter("dampingRatio", objFig66B_D_Report_Parameters.DampingRatio.ToString("N4") + " %");

                ReportParameter rpKh = new ReportParameter("kh", objFig66B_D_Report_Parameters.Kh.ToString("N2"));
                // Kzz and Kzz1 use the default ToString with no format, so they can show more
                // digits than the other coefficients.
                ReportParameter rpKzz = new ReportParameter("kzz", objFig66B_D_Report_Parameters.Kzz.ToString());
                ReportParameter rpKzz1 = new ReportParameter("kzz1", objFig66B_D_Report_Parameters.Kzz1.ToString());
                ReportParameter rpKzt = new ReportParameter("kzt", objFig66B_D_Report_Parameters.Kzth.ToString("N2"));
                ReportParameter rpTopography = new ReportParameter("topography", objFig66B_D_Report_Parameters.Topography.ToString());
                ReportParameter rpKd = new ReportParameter("kd", objFig66B_D_Report_Parameters.Kd.ToString("N2"));

                // The hidden label and value parameters are passed through exactly as the
                // parameters object supplies them, with no formatting applied here.
                ReportParameter rpHiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", (objFig66B_D_Report_Parameters.HiddenReductionFactorLabel));
                ReportParameter rpHiddenAogLabel = new ReportParameter("hiddenAogLabel", objFig66B_D_Report_Parameters.HiddenAogLabel);
                ReportParameter rpHiddenAogValue = new ReportParameter("hiddenAogValue", objFig66B_D_Report_Parameters.HiddenAogValue);
                ReportParameter rpHiddenViLabel = new ReportParameter("hiddenViLabel", objFig66B_D_Report_Parameters.HiddenViLabel);
                ReportParameter rpHiddenViValue = new ReportParameter("hiddenViValue", objFig66B_D_Report_Parameters.HiddenViValue);
                ReportParameter rpHiddenEqualTo = new ReportParameter("hiddenEqualTo", (objFig66B_D_Report_Parameters.HiddenEqualTo));

                //Topography_SubReport
                ReportParameter rpLh;
                ReportParameter rpH;
                ReportParameter rpH_Lh;
                ReportParameter rpK1;
                ReportParameter rpX;
                ReportParameter rpX_Lh;
                ReportParameter rpK2Value;
                ReportParameter rpK3_H;
                ReportParameter rpHideZLh;
                ReportParameter rpHeading;
                // Topography values come from a new AP_Topogarphy_SubReport object; lengths get a
                // " ft" suffix and ratios and factors are formatted with two decimals.
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport APTopogarphy_SubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                rpLh = new ReportParameter("lh", APTopogarphy_SubReport.Lh.ToString("N2") + " ft");
                rpH = new ReportParameter("h", APTopogarphy_SubReport.H.ToString("N2") + " ft");
                rpH_Lh = new ReportParameter("h_lh", APTopogarphy_SubReport.H_Lh.ToString("N2"));
                rpK1 = new ReportParameter("k1", APTopogarphy_SubReport.K1.ToString("N2"));
                rpX = new ReportParameter("x", APTopogarphy_SubReport.X.ToString("N2") + " ft");
                rpX_Lh = new ReportParameter("x_lh", APTopogarphy_SubReport.X_Lh.ToString("N2"));
                rpK2Value = new ReportParameter("k2Value", APTopogarphy_SubReport.K2Value.ToString("N2"));
                rpK3_H = new ReportParameter("k3_h", APTopogarphy_SubReport.K3_H.ToString("N2"));
                // hideZLh and heading are fixed values rather than computed ones: this report
                // always sends "Yes" and "K3 @ h" to the topography subreport.
                rpHideZLh = new ReportParameter("hideZLh", "Yes");
                rpHeading = new ReportParameter("heading", "K3 @ h");

                // GustFactor
                ReportParameter rpZmin;
                ReportParameter rpE;
                ReportParameter rpl;
                ReportParameter rpC;
                ReportParameter rpBNeg;
                ReportParameter rpAlphaNeg;
                ReportParameter rpBCarrot;
                ReportParameter rpAlphaCarrot;
                ReportParameter rpDampingRatio_Page3;
                ReportParameter rpNaturalFrequency_Page3;
                ReportParameter rpZ;
                ReportParameter rpLz1;
                ReportParameter rpLz2;
                ReportParameter rpQ;
                ReportParameter rpVz;
                ReportParameter rpN1;
                ReportParameter rpRn;
                ReportParameter rpNh;
                ReportParameter rpNb;
                ReportParameter rpNl;
                ReportParameter rpRh;
                ReportParameter rpRb;
                ReportParameter rpRL;
                ReportParameter rpR;
                ReportParameter rpGPeakFactor;
                ReportParameter rpGq;
                ReportParameter rpGv;
                ReportParameter rpGr;
                ReportParameter rpG;
                ReportParameter rpGustFactorEquation;

                // GetG builds its own DetailGustFactor with the same ZValueToUse of 2, so the G
                // shown with these page 3 parameters and the G used in every pressure row come
                // from identically configured objects.
                DetailGustFactor objDetailGustFactor = new DetailGustFactor();
                rpZmin = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
                rpE = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
                rpl = new ReportParameter("l", objDetailGustFactor.l.ToString("N1") + " ft");
                rpC = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));

                rpBNeg = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
                rpAlphaNeg = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));

                rpBCarrot = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
                rpAlphaCarrot = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));

                rpDampingRatio_Page3 = new ReportParameter("dampingRatio_Page3", objFig66B_D_Report_Parameters.DampingRatio.ToString("N2") + " %");
                rpNaturalFrequency_Page3 = new ReportParameter("naturalFrequency_Page3", objFig66B_D_Report_Parameters.NaturalFrequency.ToString("N3") + " Hz");

                // Set before Z and the values after it are read. Zmin, E, l, C and the two b and
                // alpha pairs above are read before it is set.
                objDetailGustFactor.ZValueToUse = 2;

                rpZ = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
                rpLz1 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
                rpLz2 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");

                rpQ = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
                rpVz = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");

                rpN1 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));

                rpRn = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
                rpNh = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));

                rpNb = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));

                rpNl = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));

                rpRh = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
                rpRb = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
                rpRL = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
                rpR = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));

                rpGPeakFactor = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));

                // gq and gv use the default ToString, while the other gust values use three
                // decimals.
                rpGq = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
                rpGv = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
                rpGr = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
                rpG = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));

                // The gust factor equation is passed as the string the gust factor object builds.
                rpGustFactorEquation = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);

                // This call must come before any roof coefficient is calculated. It overwrites
                // column-1 cells of _arrWindwardNormalToWind and _arrNormalWindAngle with values
                // that depend on the area input, and CalculateWinwardCp, CalculateWinwardCp1 and
                // CalculateNormalWindAngle read those cells.
                AssignArrayValues();

                // The windward and leeward roof parameters are calculated here for display; the
                // page 4 and page 5 row builders recompute the same coefficients from the same
                // inputs, so the values agree as long as the inputs do not change between the
                // calls.
                ReportParameter rpWinwardHl = new ReportParameter("winwardHl", GetHl.ToString("N2"));
                ReportParameter rpWinwardAngle = new ReportParameter("winwardAngle", GetWinwardAngle.ToString("N2"));
                ReportParameter rpWinwardCp = new ReportParameter("winwardCp", CalculateWinwardCp().ToString("N2"));
                ReportParameter rpWinwardCp1 = new ReportParameter("winwardCp1", CalculateWinwardCp1().ToString("N2"));

                ReportParameter rpLeewardAngle = new ReportParameter("leewardAngle", GetLeewardAngle.ToString("N2"));
                ReportParameter rpLeewardCp = new ReportParameter("leewardCp", CalculateLeewardCp().ToString("N2"));
                // The label is non-empty only when the windward angle is above 80, the same
                // condition under which CalculateWinwardCp1 returns 0.8.
                ReportParameter rpCPHiddenLabel = new ReportParameter("cpHiddenLabel", CPHiddenLabel);

                // Fills cpOne to cpFour; both the four parameters below and the page 4 Part 3 and
                // page 5 Part 2 lists read those fields, so this call must precede them.
                CalculateNormalWindAngle();
                ReportParameter rpCpOne = new ReportParameter("cpOne", cpOne.ToString("N2"));
                ReportParameter rpCpTwo = new ReportParameter("cpTwo", cpTwo.ToString("N2"));
                ReportParameter rpCpThree = new ReportParameter("cpThree", cpThree.ToString("N2"));
                ReportParameter rpCpFour = new ReportParameter("cpFour", cpFour.ToString("N2"));

                // The hidden qi label and value both follow the velocity-pressure option, so the
                // footnote shows only when the option that uses qz at a height is selected.
                ReportParameter rpHiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter rpHiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());

                // The checkbox state is passed as the text "True" or "False"; the combined net
                // pressure list built below is empty in the "False" case.
                ReportParameter rpCombinedNetPressure = new ReportParameter("combinedNetPressure", this.GetIncludeCombinedNetPressureValue());

                //Page 2
                objInternalPressureCoefficient = GetFig66B_D_Page2_InternalPressureCoefficient();

                //Page 4
                objWallPressureCoefficient = GetFig66B_D_Page4_WallPressureCoefficient();
                // Each builder recomputes q, qi and G itself instead of sharing results, so the
                // builders can run in any order relative to each other once AssignArrayValues and
                // CalculateNormalWindAngle have run.
                objDesignWindPressure = GetFig66B_D_Page4_DesignWindPressure();
                objDesignWindPressureTwo = GetFig66B_D_Page4_DesignWindPressureTwo();
                objDesignWindPressureThree = GetFig66B_D_Page4_DesignWindPressureThree();

                //Page 5
                objPage5_DesignWindPressure = GetFig66B_D_Page5_DesignWindPressure();
                // Page 5 rows pair a top-surface Cp with the fixed underside Cp, so they use
                // neither internal pressure term.
                objPage5_DesignWindPressureTwo = GetFig66B_D_Page5_DesignWindPressureTwo();
                objCombinedNetPressure = GetFig66B_D_Page5_CombinedNetPressure();

                //Page 6
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Area has to be set here, before the page 7 and page 8 builders, because their
                // force calculations index Area with the interval number.
                Area = objAreaCalculation.CalculateAreas();
                objDesignWinwardWall = GetFig66B_D_Page6_DesignWinwardWall();

                // Besides its rows, this builder fills the Page7 shear, FYbar and moment arrays,
                // which the last-row parameters read below, so it must run before them; the same
                // holds for the page 8 builder on the next call.
                objDesignWindForces = GetFig66B_D_Page7_DesignWindForces();

                //Page 8
                objPage8_DesignWindForces = GetFig66B_D_Page8_DesignWindForces();

                //<LastRow>
                ReportParameter rpPage7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));

                // Index 0 is the lowest interval, where the top-down accumulation ends, so it
                // holds the sum of all interval forces and the moment taken about the bottom of
                // that interval. Example: forces 10, 20 and 30 from the bottom up give a base
                // shear of 60.
                ReportParameter rpPage7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));

                ReportParameter rpPage7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                // Both pages show the same total area, because both take the sum of the one Area
                // array.
                ReportParameter rpPage8_TotalArea = new ReportParameter("page8_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter rpPage8_BaseShear = new ReportParameter("page8_BaseShear", Page8_ShearArray[0].ToString("N0"));
                ReportParameter rpPage8_BaseMoment = new ReportParameter("page8_BaseMoment", Page8_MomentArray[0].ToString("N0"));
                //</LastRow>

                objFig66B_D_Report_Parameters = null;

                //Pass the parameter to list
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {  rpCompanyName,rpProject,rpSubject,rpLocation,rpFile,rpDate,rpEng,
                                                                                rpQi,rpConstant,rpMeanSeaLevel,rpAirDensity,rpCategory,rpImportanceFactor,
                                                                                rpExposureCategory,rpExposureCategoryConstant,rpAlpha,rpZg,rpBasicWindSpeed,rpStructureHeight,
                                                                                rpWidth,rpDepth,rpNaturalFrequency,rpDampingRatio,
                                                                                rpKh,rpKzz,rpKzz1,rpKzt,rpTopography, rpKd,rpHiddenReductionFactorLabel,
                                                                                rpHiddenAogLabel,rpHiddenAogValue,rpHiddenViLabel,rpHiddenViValue,rpHiddenEqualTo,
                                                                                //Topography_SubReport
                                                                                rpLh,rpH,rpH_Lh,rpK1,rpX,rpX_Lh,rpK2Value,rpK3_H,rpHideZLh,rpHeading,
                                                                                //GustFactor
                                                                                rpZmin,rpE,rpl,rpC,rpBNeg,rpAlphaNeg,rpBCarrot,rpAlphaCarrot,rpDampingRatio_Page3,rpNaturalFrequency_Page3,
                                                                                rpZ,rpLz1,rpLz2,rpQ,rpVz,rpN1,rpRn,rpNh,rpNb,rpNl,rpRh,rpRb,rpRL,rpR,rpGPeakFactor,rpGq,rpGv,rpGr,rpG,rpGustFactorEquation,

                                                                                rpWinwardHl,rpWinwardAngle,rpWinwardCp,rpWinwardCp1,
                                                                                rpLeewardAngle,rpLeewardCp,rpCPHiddenLabel,
                                                                                rpCpOne,rpCpTwo,rpCpThree,rpCpFour,
                                                                                rpQiPlusHeaderValue,rpHiddenQiLabel,rpHiddenQiValue,rpCombinedNetPressure,

                                                                                rpPage7_TotalArea,rpPage7_BaseShear,rpPage7_BaseMoment,rpPage8_TotalArea,rpPage8_BaseShear,rpPage8_BaseMoment,

                                                                                rpEqualTo,rpUnitPressureLabel,rpUnitForceLabel,rpUnitMomentLabel
                                                                                 });

                // The main report gets no data sources of its own; all of its tabular data reaches
                // subreports through the handler attached on the next line.
                reportViewer.LocalReport.DataSources.Clear();

                // The handler runs during report processing, after the lists have been stored in
                // fields above, and supplies each subreport's data from those fields.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                // LocalReport.Refresh followed by RefreshReport makes the viewer process the
                // report again with the new parameters, which is what triggers the subreport
                // handler.
                reportViewer.Visible = true;
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The case labels must match the subreport paths in the report definition; a path
                // with no case adds no data source.
                switch (e.ReportPath)
                {
                    case "Fig66B_D_Page2":
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        // The list is kept after it is handed over. If the viewer processes
                        // this subreport again, it receives the same list.
                        break;

                    case "Fig66B_D_Page4":
                        // Each data source name must match a data set name declared in the page 4
                        // subreport; the three design pressure lists share one row type but go to
                        // different names.
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureTwo", objDesignWindPressureTwo));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureThree", objDesignWindPressureThree));

                        break;

                    case "Fig66B_D_Page5":
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindPressure", objPage5_DesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindPressureTwo", objPage5_DesignWindPressureTwo));
                        e.DataSources.Add(new ReportDataSource("CombinedNetPressure", objCombinedNetPressure));

                        break;

                    case "Fig66B_D_Page6":
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));

                        break;

                    case "Fig66B_D_Page7":
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));

                        break;

                    case "Fig66B_D_Page8":
                        e.DataSources.Add(new ReportDataSource("Page8_DesignWindForces", objPage8_DesignWindForces));

                        break;

                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Builds a single row from the global analysis values: the enclosure classification and
        /// the internal pressure coefficients, each formatted with two decimals.
        /// </summary>
        private List<Fig66B_D_Page2_InternalPressureCoefficient_Fields> GetFig66B_D_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig66B_D_Page2_InternalPressureCoefficient_Fields> objList = new List<Fig66B_D_Page2_InternalPressureCoefficient_Fields>();

                objList.Add(new Fig66B_D_Page2_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification,
                                                              GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                                                              GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),                                                       
                                                              GlobalData._GlobalReportAP.Ri.ToString("N2"),
                                                              GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                              GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                                                              ));
                return objList;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region FIG 6.6B-D : EXTERNAL PRESSURE COEFFIENT (GCp)
        /// <summary>
        /// Three rows, one per wall. The windward wall uses the fixed 0.8 for all values, applied
        /// with qz. The leeward wall uses the coefficient derived from the leeward wall input,
        /// applied with qh. The side walls use the fixed −0.7, applied with qh. The leeward
        /// coefficient uses the default ToString, so it can show more digits than the other rows.
        /// </summary>
        private List<Fig66B_D_Page4_WallPressureCoefficient_Fields> GetFig66B_D_Page4_WallPressureCoefficient()
        {
            try
            {
                List<Fig66B_D_Page4_WallPressureCoefficient_Fields> objList = new List<Fig66B_D_Page4_WallPressureCoefficient_Fields>();

                objList.Add(new Fig66B_D_Page4_WallPressureCoefficient_Fields("Windward", "All Values", GetWallPressureWinwardCp.ToString("N1"), "qz"));
                objList.Add(new Fig66B_D_Page4_WallPressureCoefficient_Fields("Leeward", GetLeewardWall.ToString("N2"), this.GetWallPressureLeewardCp().ToString(), "qh"));
                objList.Add(new Fig66B_D_Page4_WallPressureCoefficient_Fields("Side walls", "All Values", GetWallPressureSideWallCp.ToString("N1"), "qh"));


                return objList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 4: FIG 6.6B-D: Design Wind Pressures, , Part 1 of 3: Walls, ps30(Psf)= λ[qGCp(Pa)]; qi(Pa) = GCpi(Pa) 
        /// </summary>
        private List<Fig66B_D_Page4_DesignWindPressure_Fields> GetFig66B_D_Page4_DesignWindPressure()
        {
            try
            {
                List<Fig66B_D_Page4_DesignWindPressure_Fields> objDesignWindPressure = new List<Fig66B_D_Page4_DesignWindPressure_Fields>();
                // q, qi+, qi− and G are computed once per list and repeated in every row;
                // GetDesignWindPPlus and GetDesignWindPMinus recompute them internally rather than
                // taking these locals.
                float QqhValue = GetDesignWindQqh();
                float QiqhPlus = GetDesignWindQiqhPlus();
                float QiqhMinus = GetDesignWindQiqhMinus();
                float GValue = GetG();
                // Within each row, the P+ column combines the shown q and G with qi+ and
                // GcpiPlus1, and the P− column combines them with qi− and GcpiMinus1; the shown Cp
                // is the one the pressure methods select through the RowHeader value.
                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("Leeward wall",
                                                                   GetWallPressureLeewardCp().ToString("N2"),
                                                                   GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                   GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                   QqhValue.ToString("N2"),
                                                                   QiqhPlus.ToString("N2"),
                                                                   QiqhMinus.ToString("N2"),
                                                                   GValue.ToString("N2"),
                                                                   GetDesignWindPPlus(RowHeader.Leeward_wall).ToString("N2"),
                                                                   GetDesignWindPMinus(RowHeader.Leeward_wall).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("Side wall",
                                                                    GetWallPressureSideWallCp.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.Side_wall).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.Side_wall).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Part 2 holds three roof rows normal to the ridge. The two windward rows share a label
        /// but take their coefficients from CalculateWinwardCp and CalculateWinwardCp1, and the
        /// leeward row from CalculateLeewardCp.
        /// </summary>
        private List<Fig66B_D_Page4_DesignWindPressure_Fields> GetFig66B_D_Page4_DesignWindPressureTwo()
        {
            try
            {
                List<Fig66B_D_Page4_DesignWindPressure_Fields> objDesignWindPressure = new List<Fig66B_D_Page4_DesignWindPressure_Fields>();
                float QqhValue = GetDesignWindQqh();
                float QiqhPlus = GetDesignWindQiqhPlus();
                float QiqhMinus = GetDesignWindQiqhMinus();
                float GValue = GetG();

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("Windward NTR",
                                                                    CalculateWinwardCp().ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.Windward_NTR_1).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.Windward_NTR_1).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("Windward NTR",
                                                                    CalculateWinwardCp1().ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.Windward_NTR_2).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.Windward_NTR_2).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("Leeward NTR",
                                                                    CalculateLeewardCp().ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.Leeward_NTR).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.Leeward_NTR).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Part 3 holds four rows from the cp fields and one row with the fixed −0.18 surface
        /// coefficient. The cp fields must already hold CalculateNormalWindAngle's results, or
        /// these rows print and use 0.
        /// </summary>
        private List<Fig66B_D_Page4_DesignWindPressure_Fields> GetFig66B_D_Page4_DesignWindPressureThree()
        {
            try
            {
                List<Fig66B_D_Page4_DesignWindPressure_Fields> objDesignWindPressure = new List<Fig66B_D_Page4_DesignWindPressure_Fields>();
                float QqhValue = GetDesignWindQqh();
                float QiqhPlus = GetDesignWindQiqhPlus();
                float QiqhMinus = GetDesignWindQiqhMinus();
                float GValue = GetG();

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("(1) PTR or NTR",
                                                                    cpOne.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.PTR_NTR_1).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.PTR_NTR_1).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("(2) PTR or NTR",
                                                                    cpTwo.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.PTR_NTR_2).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.PTR_NTR_2).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("(3) PTR or NTR",
                                                                   cpThree.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.PTR_NTR_3).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.PTR_NTR_3).ToString("N2")));
                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("(4) PTR or NTR",
                                                                     cpFour.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.PTR_NTR_4).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.PTR_NTR_4).ToString("N2")));
                // The row label is fixed text, while the coefficient shown and used comes from
                // DesignWindSurfaceCp.
                objDesignWindPressure.Add(new Fig66B_D_Page4_DesignWindPressure_Fields("Cp = -.18",
                                                                    DesignWindSurfaceCp.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindPPlus(RowHeader.Cp).ToString("N2"),
                                                                    GetDesignWindPMinus(RowHeader.Cp).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region FIG 6.6B-D: DESIGN WIND PRESSURES, PS30(PSF)= λ[QZGCP(PA)]; QI(PA) = QZGCPI(PA)
        /// <summary>
        /// Page 5: FIG 6.6B-D: Design Wind Pressures, Part 1 of 3: Walls, ps30(Psf)= λ[qGCp(Pa)]; qi(Pa) = GCpi(Pa) 
        /// </summary>
        private List<Fig66B_D_Page5_DesignWindPressure_Fields> GetFig66B_D_Page5_DesignWindPressure()
        {
            try
            {
                // Page 5 rows have no internal pressure columns. Each row shows a top-surface Cp
                // next to the 0.80 underside Cp, and GetDesignWindP computes the pressure from
                // their difference.
                List<Fig66B_D_Page5_DesignWindPressure_Fields> objDesignWindPressure = new List<Fig66B_D_Page5_DesignWindPressure_Fields>();
                float QqhValue = GetDesignWindQqh();
                float GValue = GetG();

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("Windward NTR",
                                                                    CalculateWinwardCp().ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindP(RowHeader.Windward_NTR_1).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("Windward NTR",
                                                                    CalculateWinwardCp1().ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindP(RowHeader.Windward_NTR_2).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("Leeward NTR",
                                                                    CalculateLeewardCp().ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                    GetDesignWindP(RowHeader.Leeward_NTR).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<Fig66B_D_Page5_DesignWindPressure_Fields> GetFig66B_D_Page5_DesignWindPressureTwo()
        {
            try
            {
                // Same five-row structure as page 4 Part 3, but the pressure column comes from
                // GetDesignWindP, so the underside coefficient takes the place of the internal
                // pressure term.
                List<Fig66B_D_Page5_DesignWindPressure_Fields> objDesignWindPressure = new List<Fig66B_D_Page5_DesignWindPressure_Fields>();
                float QqhValue = GetDesignWindQqh();
                float GValue = GetG();

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("(1) PTR or NTR",
                                                                    cpOne.ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                     GetDesignWindP(RowHeader.PTR_NTR_1).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("(2) PTR or NTR",
                                                                    cpTwo.ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                     GetDesignWindP(RowHeader.PTR_NTR_2).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("(3) PTR or NTR",
                                                                    cpThree.ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                     GetDesignWindP(RowHeader.PTR_NTR_3).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("(4) PTR or NTR",
                                                                    cpFour.ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                     GetDesignWindP(RowHeader.PTR_NTR_4).ToString("N2")));

                objDesignWindPressure.Add(new Fig66B_D_Page5_DesignWindPressure_Fields("Cp = -0.18",
                                                                    DesignWindSurfaceCp.ToString("N2"),
                                                                     DesignWindUndersideCp.ToString("N2"),
                                                                    QqhValue.ToString("N2"),
                                                                    GValue.ToString("N2"),
                                                                     GetDesignWindP(RowHeader.Cp).ToString("N2")));

                return objDesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Fig6.7A-C: Combined Net Pressures
        /// Page 5: Fig. 6.7A-C: Combined Net Pressures: (300(psf) = λqp(GCpn)
        /// </summary>
        private List<Fig66B_D_Page5_CombinedNetPressure_Fields> GetFig66B_D_Page5_CombinedNetPressure()
        {
            try
            {
                List<Fig66B_D_Page5_CombinedNetPressure_Fields> objCombinedNetPressure = new List<Fig66B_D_Page5_CombinedNetPressure_Fields>();
                // Only when the box is checked are the two parapet rows added; the
                // combinedNetPressure report parameter carries the same state for the report's own
                // use.
                if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.Value)
                {
                    // Kp and Kzt at the parapet are shown as columns, but the pressure column is
                    // just GCpn times qp, because GetQp already multiplies them in. Example: qp of
                    // 30 gives 45 for the windward row (1.5) and −30 for the leeward row (−1).
                    float KzthParapet = GlobalData._GlobalReportAP.GetKzthParapet();
                    float KpValue = GetKp();
                    float QpValue = GetQp();

                    objCombinedNetPressure.Add(new Fig66B_D_Page5_CombinedNetPressure_Fields("Windward",
                                                                                             WindwardGCpn.ToString("N2"),
                                                                                             KpValue.ToString("N2"),
                                                                                             KzthParapet.ToString("N2"),
                                                                                             QpValue.ToString("N2"),
                                                                                             (WindwardGCpn * QpValue).ToString("N2")
                                                                                             ));

                    objCombinedNetPressure.Add(new Fig66B_D_Page5_CombinedNetPressure_Fields("Leeward",
                                                                                             LeewardGCpn.ToString("N2"),
                                                                                             KpValue.ToString("N2"),
                                                                                             KzthParapet.ToString("N2"),
                                                                                             QpValue.ToString("N2"),
                                                                                             (LeewardGCpn * QpValue).ToString("N2")
                                                                                             ));

                }
                return objCombinedNetPressure;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Page 6: FIG 6.6B-D: DESIGN WINDWARD WALL = qs2jKzt (200.8Az(In^2)))
        /// </summary>
        private List<Fig66B_D_Page6_DesignWinwardWall_Fields> GetFig66B_D_Page6_DesignWinwardWall()
        {
            try
            {
                //Height
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                // The height option and user-defined grid text decide how the building height is
                // split into intervals; the order option only decides the order in which those
                // intervals become rows.
                int HeightOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int OrderOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string HeightDesegnated = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // Each row i of HeightArray is one height interval, with its two ends in columns 0
                // and 1; the same i is passed to the Kz, qz and pressure methods so that each
                // row's values belong to its interval.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightOptionIndex, HeightDesegnated);


                // Kzt, qi+ and qi− do not depend on the interval, so they are read once and
                // repeated in every row.
                float KztValue = GlobalData._GlobalReportAP.Kzth;
                float QiqhPlus = GetDesignWindQiqhPlus();
                float QiqhMinus = GetDesignWindQiqhMinus();
                int i = 0;

                List<Fig66B_D_Page6_DesignWinwardWall_Fields> objDesignWinwardWall = new List<Fig66B_D_Page6_DesignWinwardWall_Fields>();

                // Option 0 walks from the last interval down to index 0, and option 1 walks
                // upward. Any other index adds no rows and returns an empty list. Both loops
                // produce identical rows; only the order differs.
                switch (OrderOptionIndex)
                {
                    case 0: //Highest First
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // The height column is text built from the two interval ends, for
                            // example "0.00  -  15.00", and Cp is the fixed windward wall value
                            // 0.8.
                            objDesignWinwardWall.Add(new Fig66B_D_Page6_DesignWinwardWall_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                                                    GetDesignWinwardKz(i).ToString("N2"),
                                                                    KztValue.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                                                    GetDesignWinwardQqz(i).ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GetWallPressureWinwardCp.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),

                                                                    GetDesignWinwardPPlus(i).ToString("N2"),
                                                                    GetDesignWinwardPMinus(i).ToString("N2")));
                        }
                        break;

                    case 1: //Lowest First
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objDesignWinwardWall.Add(new Fig66B_D_Page6_DesignWinwardWall_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                                                    GetDesignWinwardKz(i).ToString("N2"),
                                                                    KztValue.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                                                    GetDesignWinwardQqz(i).ToString("N2"),
                                                                    QiqhPlus.ToString("N2"),
                                                                    QiqhMinus.ToString("N2"),
                                                                    GetWallPressureWinwardCp.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),

                                                                    GetDesignWinwardPPlus(i).ToString("N2"),
                                                                    GetDesignWinwardPMinus(i).ToString("N2")));
                        }
                        break;

                    default: break;

                }

                return objDesignWinwardWall;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7: Design Wind Forces
        /// </summary>
        /// <returns></returns>
        private List<Fig66B_D_DesignWindForces_Fields> GetFig66B_D_Page7_DesignWindForces()
        {
            try
            {
                //Height
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int OrderOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string HeightDesegnated = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightOptionIndex, HeightDesegnated);

                // These three calls must stay in this order. Page7_GetMoment reads
                // Page7_ShearArray and Page7_FYbarArray from the fields set by the first two calls
                // rather than taking them as arguments.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);

                int i = 0;
                List<Fig66B_D_DesignWindForces_Fields> objDesignWindForces = new List<Fig66B_D_DesignWindForces_Fields>();
                switch (OrderOptionIndex)
                {
                    case 0: //Highest First
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // Rows read the precomputed arrays by the same index i, so switching
                            // the row order does not change any value, only where it appears.
                            objDesignWindForces.Add(new Fig66B_D_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                                                    Area[i].ToString("N0"),
                                                                    GetDesignWinwardPPlus(i).ToString("N2"),
                                                                    GetDesignWindForcesForce(i).ToString("N0"),
                                                                    Page7_ShearArray[i].ToString("N0"),
                                                                    Page7_MomentArray[i].ToString("N0")));
                        }

                        break;

                    case 1: //Lowest First
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objDesignWindForces.Add(new Fig66B_D_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                                                    Area[i].ToString("N0"),
                                                                    GetDesignWinwardPPlus(i).ToString("N2"),
                                                                    GetDesignWindForcesForce(i).ToString("N0"),
                                                                    Page7_ShearArray[i].ToString("N0"),
                                                                    Page7_MomentArray[i].ToString("N0")));

                        }
                        break;

                    default: break;

                }

                return objDesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<Fig66B_D_DesignWindForces_Fields> GetFig66B_D_Page8_DesignWindForces()
        {
            try
            {
                //Height
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int OrderOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string HeightDesegnated = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightOptionIndex, HeightDesegnated);

                // Same order rule as page 7: shear and FYbar must be assigned before
                // Page8_GetMoment reads them from the fields.
                Page8_ShearArray = Page8_GetDesignWindForcesShear(HeightArray);
                Page8_FYbarArray = Page8_GetFYbar(HeightArray);
                Page8_MomentArray = Page8_GetMoment(HeightArray);

                int i = 0;
                List<Fig66B_D_DesignWindForces_Fields> objDesignWindForces = new List<Fig66B_D_DesignWindForces_Fields>();
                switch (OrderOptionIndex)
                {
                    case 0: //Highest First
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // The pressure and force columns use the negative internal pressure
                            // case, which is the only difference from the page 7 rows.
                            objDesignWindForces.Add(new Fig66B_D_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                                                    Area[i].ToString("N0"),
                                                                    GetDesignWinwardPMinus(i).ToString("N2"),
                                                                    Page8_GetDesignWindForcesForce(i).ToString("N0"),
                                                                    Page8_ShearArray[i].ToString("N0"),
                                                                    Page8_MomentArray[i].ToString("N0")));
                        }

                        break;

                    case 1: //Lowest First
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objDesignWindForces.Add(new Fig66B_D_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                                                    Area[i].ToString("N0"),
                                                                    GetDesignWinwardPMinus(i).ToString("N2"),
                                                                    Page8_GetDesignWindForcesForce(i).ToString("N0"),
                                                                    Page8_ShearArray[i].ToString("N0"),
                                                                    Page8_MomentArray[i].ToString("N0")));

                        }
                        break;

                    default: break;

                }

                return objDesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Page4 And Page5
        /// <summary>
        /// Converts the leeward wall input L into a coefficient with a continuous piecewise-linear
        /// rule: −0.5 up to 1, then 0.2L − 0.7 up to 2, then 0.05L − 0.4 up to 4, then −0.2.
        /// Example: L = 1.5 gives −0.4 and L = 3 gives −0.25; at L = 2 both formulas give −0.3.
        /// </summary>
        private float GetWallPressureLeewardCp()
        {
            try
            {
                float LeewardWallValue = GetLeewardWall;
                return Convert.ToSingle(LeewardWallValue <= 1 ? -0.5 : LeewardWallValue <= 2 ? LeewardWallValue * 0.2 - 0.7
                                        : LeewardWallValue <= 4 ? LeewardWallValue * 0.05 - 0.4 : -0.2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolates the windward roof coefficient from _arrWindwardNormalToWind in two steps.
        /// It first interpolates along the angle within the bracketing rows nh and nh1, then along
        /// Hl between those two rows' height values.
        /// </summary>
        private float CalculateWinwardCp()
        {
            try
            {
                float HlValue = GetHl;
                // An angle of exactly 90 is read as 89.99 before it is used in the lookup and
                // interpolation.
                float WindwardAngleValue = GetWinwardAngle == 90 ? 89.99f : GetWinwardAngle;
                float angle = WindwardAngleValue == 90 ? 89.99f : WindwardAngleValue;
                float height = HlValue;
                // nh comes from matching Hl and na from matching the angle; nh1 and na1 are the
                // next row and column, capped at 5 and 10, the last row and column index of the 6
                // by 11 table, so the second lookup stays inside it.
                int nh = GlobalData._GlobalReport.GetMatchIndex(HlValue, _arrWindwardNormalToWind, 1, 2);
                int nh1 = nh == 5 ? 5 : nh + 1;

                int na = GlobalData._GlobalReport.GetMatchIndexForRow(WindwardAngleValue, _arrWindwardNormalToWind, 1, 2);
                int na1 = na == 10 ? 10 : na + 1;

                float Cp11, Cp21, Cp12, Cp22, Cp1, Cp2, angleInterpolation, HeightInterpolation, Cp;
                // Cp11 and Cp21 are read from row nh1 and Cp1 and Cp2 from row nh, each at columns
                // na1 and na. Cp12 and Cp22 are read with first index 1, and because the angle is
                // measured from Cp22, they act as the angle bounds of the interpolation.
                Cp11 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh1, na1, 2, 2);
                Cp21 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh1, na, 2, 2);
                Cp12 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, na1, 1, 2);
                Cp22 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, na, 1, 2);
                Cp1 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh, na1, 2, 2);
                Cp2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh, na, 2, 2);

                float height3 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh1, 1, 2, 1);
                float height2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh, 1, 2, 1);

                // Example of the angle step: with bounds 20 and 25, values −0.3 at na and −0.2 at
                // na1, and an angle of 22, the result is (0.1 / 5) × 2 − 0.3 = −0.26.
                angleInterpolation = WindwardAngleValue == 90 ? Cp1 - Cp2 + Cp2 : ((Cp1 - Cp2) / (Cp12 - Cp22)) * (angle - Cp22) + Cp2;
                HeightInterpolation = WindwardAngleValue == 90 ? Cp11 - Cp21 + Cp21 : ((Cp11 - Cp21) / (Cp12 - Cp22)) * (angle - Cp22) + Cp21;

                // Example of the height step: with row heights 0.25 and 0.5, an angle result of
                // −0.26, a height-row result of −0.34 and Hl of 0.3, the slope is −0.32 and Cp =
                // −0.276. When Hl is above 999 the slope is forced to 0 and Cp equals the angle
                // result.
                Cp = (HlValue > 999 ? 0 : (HeightInterpolation - angleInterpolation) / (height3 - height2)) * (height - height2) + angleInterpolation;


                return Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same row, column and bound lookups as CalculateWinwardCp, but reads the
        /// coefficient values from _arrWindwardNormalToWind_Second; its heights and angle bounds
        /// still come from the first table.
        /// </summary>
        private float CalculateWinwardCp1()
        {
            try
            {
                float HlValue = GetHl;
                float WindwardAngleValue = GetWinwardAngle;
                // wa replaces 90 with 89.99 for the lookup and interpolation, while
                // WindwardAngleValue keeps the raw input for the check above 80.
                float wa = GetWinwardAngle == 90 ? 89.99f : GetWinwardAngle;
                float angle = wa == 90 ? 89.99f : wa;
                float height = HlValue;
                int nh = GlobalData._GlobalReport.GetMatchIndex(HlValue, _arrWindwardNormalToWind, 1, 2);
                int nh1 = nh == 5 ? 5 : nh + 1;

                int na = GlobalData._GlobalReport.GetMatchIndexForRow(wa, _arrWindwardNormalToWind, 1, 2);
                int na1 = na == 10 ? 10 : na + 1;

                float Cp11, Cp21, Cp12, Cp22, Cp1, Cp2;
                Cp11 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, nh1, na1, 2, 2);
                Cp21 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, nh1, na, 2, 2);
                Cp12 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, na1, 1, 2);
                Cp22 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, na, 1, 2);
                Cp1 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, nh, na1, 2, 2);
                Cp2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, nh, na, 2, 2);

                float height3 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh1, 1, 2, 1);
                float height2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nh, 1, 2, 1);

                float cp12temp = wa == 90 ? Cp11 - Cp21 + Cp21 : (Cp11 - Cp21) / (Cp12 - Cp22) * (angle - Cp22) + Cp21;
                float cp22temp = wa == 90 ? Cp1 - Cp2 + Cp2 : (Cp1 - Cp2) / (Cp12 - Cp22) * (angle - Cp22) + Cp2;
                float cpTemp = wa == 90 ? cp12temp - cp22temp + cp22temp : (cp12temp - cp22temp) / (height3 - height2) * (height - height2) + cp22temp;
                // Any raw angle above 80 gives 0.8 regardless of the interpolation, which matches
                // the footnote CPHiddenLabel shows in that case.
                float value = (WindwardAngleValue > 80 ? 0.8f : cpTemp);

                return value;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Interpolates the leeward roof coefficient from _arrLeewardNormalToWind, first along the
        /// angle and then along Hl, in the same way as CalculateWinwardCp but with no override for
        /// large Hl.
        /// </summary>
        private float CalculateLeewardCp()
        {
            try
            {
                float HlValue = GetHl;
                float LeewardAngleValue = GetLeewardAngle == 90 ? 89.99f : GetLeewardAngle;
                float angle = LeewardAngleValue;
                float height = HlValue;

                int na = GlobalData._GlobalReport.GetMatchIndexForRow(LeewardAngleValue, _arrLeewardNormalToWind, 1, 2);
                // The leeward table has five columns, so na1 is capped at index 4, while nh1 is
                // capped at 5 as for the windward table, which has six rows.
                int na1 = na == 4 ? 4 : na + 1;

                int nh = GlobalData._GlobalReport.GetMatchIndex(HlValue, _arrLeewardNormalToWind, 1, 2);
                int nh1 = nh == 5 ? 5 : nh + 1;

                float Cp11, Cp21, Cp12, Cp22, Cp1, Cp2, angleInterpolation, HeightInterpolation, Cp;
                Cp11 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nh1, na1, 2, 2);
                Cp21 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nh1, na, 2, 2);
                Cp12 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, na1, 1, 2);
                Cp22 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, na, 1, 2);
                Cp1 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nh, na1, 2, 2);
                Cp2 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nh, na, 2, 2);

                float height3 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nh1, 1, 2, 1);
                float height2 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nh, 1, 2, 1);

                angleInterpolation = LeewardAngleValue == 90 ? Cp1 - Cp2 + Cp2 : (Cp1 - Cp2) / (Cp12 - Cp22) * (angle - Cp22) + Cp2;
                HeightInterpolation = LeewardAngleValue == 90 ? Cp11 - Cp21 + Cp21 : (Cp11 - Cp21) / (Cp12 - Cp22) * (angle - Cp22) + Cp21;

                // Example: with row heights 0.5 and 1, angle-step results −0.5 and −0.6, and Hl of
                // 0.75, Cp = (−0.1 / 0.5) × 0.25 − 0.5 = −0.55.
                Cp = (HeightInterpolation - angleInterpolation) / (height3 - height2) * (height - height2) + angleInterpolation;
                return Cp;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolates all four normal-to-wind coefficients at once along Hl between row j and the
        /// row after it, and stores them in the cp fields that the page 4 and page 5 rows and the
        /// pressure methods read.
        /// </summary>
        private void CalculateNormalWindAngle()
        {
            try
            {
                float HlValue = GetHl;
                float height = HlValue;
                int j = GlobalData._GlobalReport.GetMatchIndex(HlValue, _arrNormalWindAngle, 1, 2);
                int row = j + 1;

                // The fifth argument steps from 1 to 5 across the table's five columns: z and z1
                // come from the first column and the four cp pairs from columns two to five,
                // always from rows j and j+1.
                float z = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, j, 1, 2, 1);
                float z1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 1);

                float cpOne0 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, j, 1, 2, 2);
                float cpOne1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 2);

                float cpTwo0 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, j, 1, 2, 3);
                float cpTwo1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 3);

                float cpThree0 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, j, 1, 2, 4);
                float cpThree1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 4);

                float cpFour0 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, j, 1, 2, 5);
                float cpFour1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, row, 1, 2, 5);

                // Plain linear interpolation. Example: with z = 0.5, z1 = 1, end values −0.9 and
                // −0.7 and Hl = 0.75, the result is −0.8.
                float cpInterpolationOne = ((cpOne1 - cpOne0) / (z1 - z)) * (height - z) + cpOne0;
                float cpInterpolationTwo = ((cpTwo1 - cpTwo0) / (z1 - z)) * (height - z) + cpTwo0;
                float cpInterpolationThree = ((cpThree1 - cpThree0) / (z1 - z)) * (height - z) + cpThree0;
                float cpInterpolationFour = ((cpFour1 - cpFour0) / (z1 - z)) * (height - z) + cpFour0;

                this.cpOne = cpInterpolationOne;
                this.cpTwo = cpInterpolationTwo;
                this.cpThree = cpInterpolationThree;
                this.cpFour = cpInterpolationFour;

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
                float KzthValue = GlobalData._GlobalReportAP.Kzth;
                float KdValue = GlobalData._GlobalReportAP.Kd;
                float QqhValue = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * KzthValue * KdValue * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                                                    * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                return QqhValue;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// The velocity-pressure option decides the internal pressure term. Option 1 uses the same
        /// product as GetDesignWindQqh, option 2 replaces Kh with the Kz at the user-entered height
        /// from GetKzz1Value, and any other option leaves it at 0.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float QiqhPlus = 0.0f;
                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure))
                {
                    case 1:
                        //Fig 6.6B-D :  
                        QiqhPlus = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth
                                   * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;

                    case 2:
                        //Fig. 6.6B-D: Design Wind Pressures
                        QiqhPlus = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * this.GetKzz1Value() * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                                        * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;

                    default: break;
                }
                return QiqhPlus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Computes the same product as GetDesignWindQqh from the same inputs, so qi− always equals
        /// qh; only qi+ depends on the velocity-pressure option.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                float KzthValue = GlobalData._GlobalReportAP.Kzth;
                float KdValue = GlobalData._GlobalReportAP.Kd;
                float DgindQiqhMinus = Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * KzthValue * KdValue * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                                                    * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);

                return DgindQiqhMinus;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// The row header selects the external Cp: the leeward wall rule, the fixed side wall
        /// value, one of the three roof interpolations, a cp field, or the −0.18 surface value. It
        /// then returns q × G × Cp − qi+ × GCpi+, with the minimum-pressure rule applied.
        /// </summary>
        private float GetDesignWindPPlus(RowHeader rowHeader)
        {
            try
            {
                float QqhValue = GetDesignWindQqh();
                float GValue = GetG();
                float CalculatedCp = 0f;
                float QiqhPlus = GetDesignWindQiqhPlus();
                float Gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                // If the result's magnitude is below MinPressure it is replaced by MinPressure
                // with the result's sign. Example: q 20, G 0.85, Cp −0.5, qi 20 and GCpi 0.18 give
                // −12.1, and a minimum of 16 turns that into −16; an exact 0 stays 0 because
                // Math.Sign(0) is 0.
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                // A header value with no case leaves Cp at 0, so the result is just the internal
                // pressure term limited by the minimum.
                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        CalculatedCp = this.GetWallPressureLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        CalculatedCp = this.GetWallPressureSideWallCp;
                        break;
                    case RowHeader.Windward_NTR_1:
                        CalculatedCp = this.CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        CalculatedCp = this.CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        CalculatedCp = this.CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        CalculatedCp = this.cpOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        CalculatedCp = this.cpTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        CalculatedCp = this.cpThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        CalculatedCp = this.cpFour;
                        break;
                    case RowHeader.Cp:
                        CalculatedCp = this.DesignWindSurfaceCp;
                        break;
                    default: break;
                }

                //Final
                float PwallPositive = Math.Abs((QqhValue * GValue * (CalculatedCp)) - (QiqhPlus * Gcpi)) < MinPressure ? Math.Sign((QqhValue * GValue * CalculatedCp) - (QiqhPlus * Gcpi)) * MinPressure : (QqhValue * GValue * CalculatedCp) - (QiqhPlus * Gcpi);

                return PwallPositive;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Identical to GetDesignWindPPlus except for the internal term: it uses qi− and
        /// GcpiMinus1. Because qi− always equals qh, the internal term here does not depend on the
        /// velocity-pressure option.
        /// </summary>
        private float GetDesignWindPMinus(RowHeader rowHeader)
        {
            try
            {
                float QqhValue = GetDesignWindQqh();
                float GValue = GetG();
                float CalculatedCp = 0f;
                float QiqhMinus = GetDesignWindQiqhMinus();
                float Gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        CalculatedCp = this.GetWallPressureLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        CalculatedCp = this.GetWallPressureSideWallCp;
                        break;
                    case RowHeader.Windward_NTR_1:
                        CalculatedCp = this.CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        CalculatedCp = this.CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        CalculatedCp = this.CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        CalculatedCp = this.cpOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        CalculatedCp = this.cpTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        CalculatedCp = this.cpThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        CalculatedCp = this.cpFour;
                        break;
                    case RowHeader.Cp:
                        CalculatedCp = this.DesignWindSurfaceCp;
                        break;
                    default: break;
                }

                //Final
                float PwallNegetive = Math.Abs((QqhValue * GValue * (CalculatedCp)) - (QiqhMinus * Gcpi)) < MinPressure ? Math.Sign((QqhValue * GValue * CalculatedCp) - (QiqhMinus * Gcpi)) * MinPressure : (QqhValue * GValue * CalculatedCp) - (QiqhMinus * Gcpi);

                return PwallNegetive;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        //Some array assignment
        private void AssignArrayValues()
        {
            // Rewrites table cells from the area input before any interpolation reads them: the
            // column-1 cells of the last two rows of _arrWindwardNormalToWind, and of rows 3 and 4
            // of _arrNormalWindAngle, both of which are 0 in the initial table.
            float angle = 0.0f;

            try
            {
                int NrindArray1 = 0;

                float area = GetFig66_Area;
                // Area classes: up to 100, up to 1000, and above 1000.
                if (area <= 100)
                {
                    NrindArray1 = 0;
                }
                else if (area <= 1000)
                {
                    NrindArray1 = 1;
                }
                else
                {
                    NrindArray1 = 2;
                }

                // Each class gives −1.3 times a factor. The factor is 1 up to 100, 1.5454 ×
                // area^−0.0959 up to 1000, and 0.8 above 1000. Example: area 500 gives a factor of
                // about 0.852 and about −1.107.
                angle = Convert.ToSingle((NrindArray1 == 0 ? 1.0 : NrindArray1 == 1 ? 1.5454 * Math.Pow(GetFig66_Area, -0.0959) : 0.8) * (-1.3));
                // Both rows get the same value, so interpolating between them along Hl leaves this
                // column constant above the 1 row.
                _arrWindwardNormalToWind[4, 1] = angle;
                _arrWindwardNormalToWind[5, 1] = angle;


                float temp3 = 0.0f;
                // The second rule uses a different curve: the factor is 1 up to 100 and −0.001 ×
                // area + 1.1 up to 200. Because the test above 1000 comes before the last one, any
                // area over 200 up to 1000 falls through to −0.000125 × area + 0.925. Example:
                // area 150 gives 0.95 and area 500 gives 0.8625.
                if (area <= 100)
                {
                    temp3 = 1;
                }
                else if (area <= 200)
                {
                    temp3 = (-(0.001f)) * area + 1.1f;
                }
                else if (area > 1000)
                {
                    temp3 = 0.8f;
                }
                else if (area <= 1000)
                {
                    temp3 = (-(0.0001250f)) * area + 0.9250f;
                }

                // Example: area 500 gives −1.3 × 0.8625 = −1.121 and area 2000 gives −1.04, both
                // written to the same column of the last two rows of the normal wind angle table.
                angle = -1.3f * temp3;
                _arrNormalWindAngle[3, 1] = angle;
                _arrNormalWindAngle[4, 1] = angle;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// The == true comparison makes an unset checkbox count as "False".
        /// </summary>
        public string GetIncludeCombinedNetPressureValue()
        {
            try
            {
                string Value;
                if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked == true)
                {
                    Value = "True";
                }
                else
                {
                    Value = "False";
                }
                return Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page4 And 5
        /// <summary>
        /// Returns G × q × (Cp − 0.80), with the same minimum-magnitude rule as the wall pressures.
        /// There is no internal pressure term, and the wall headers have no case here, so they
        /// would leave Cp at 0.
        /// </summary>
        private float GetDesignWindP(RowHeader rowHeader)
        {
            try
            {
                float GValue = GetG();
                float QqhValue = GetDesignWindQqh();
                float CalculatedCp = 0f;
                // This local is named DesignWindSurfaceCp but holds the underside value 0.80 and
                // hides the property of the same name inside this method. The Cp case reads the
                // property through this, which gives −0.18, so for that row the result is G × q ×
                // (−0.98); with G 0.85 and q 20 that is −16.66 before the minimum rule.
                float DesignWindSurfaceCp = this.DesignWindUndersideCp;
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case RowHeader.Windward_NTR_1:
                        CalculatedCp = this.CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        CalculatedCp = this.CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        CalculatedCp = this.CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        CalculatedCp = this.cpOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        CalculatedCp = this.cpTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        CalculatedCp = this.cpThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        CalculatedCp = this.cpFour;
                        break;
                    case RowHeader.Cp:
                        CalculatedCp = this.DesignWindSurfaceCp;
                        break;
                    default: break;
                }

                //Final
                float Pwall = Math.Abs((GValue * QqhValue * (CalculatedCp - DesignWindSurfaceCp))) < MinPressure ? Math.Sign(GValue * QqhValue * (CalculatedCp - DesignWindSurfaceCp)) * MinPressure : (GValue * QqhValue * (CalculatedCp - DesignWindSurfaceCp));

                return Pwall;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        #endregion
        #region Page 5
        /// <summary>
        /// Kp = 2.01 × (parapet elevation / zg)^(2 / alpha). Unlike the Kz methods, it has no lower
        /// floor on the elevation.
        /// </summary>
        private float GetKp()
        {
            try
            {
                return Convert.ToSingle(2.01f * Math.Pow((ParapetElevation / GlobalData._GlobalReportAP.Zg), (2 / GlobalData._GlobalReportAP.Alpha)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qp has the same form as qh, but uses Kp and the parapet Kzt in place of Kh and Kzt.
        /// </summary>
        private float GetQp()
        {
            try
            {
                float KpValue = GetKp();
                float KzthParapet = GlobalData._GlobalReportAP.GetKzthParapet();

                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * KpValue * KzthParapet
                                    * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                                    * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page 6

        /// <summary>
        /// Computes Kz for interval index using the interval's upper end, HeightArray[index, 1]. It
        /// rebuilds the whole height array on every call, so each row's Kz and qz lead to a fresh
        /// HeightIntervalArray call.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                //Height
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightOptionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                string HeightDesegnated = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightOptionIndex, HeightDesegnated);

                //Report Parameter
                int buildingCategory = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);
                float BuildingHeight = HeightArray[index, 1];
                float Alpha = GlobalData._GlobalReportAP.Alpha;
                float Zg = GlobalData._GlobalReportAP.Zg;
                string Category = GlobalData._GlobalReportAP.Category;

                // With main wind option index 1, the height is floored at 100 for category A, at
                // 30 for category B, and at 15 otherwise; any other option floors only at 15.
                // Example: category B with an interval top of 20 uses 30, while category C with 10
                // uses 15.
                return Convert.ToSingle(buildingCategory == 1 ? 2.01f * Math.Pow((((BuildingHeight < 100 && Category == "A") ? 100 : (BuildingHeight < 30 && Category == "B") ? 30 : (BuildingHeight < 15 ? 15 : BuildingHeight))
                                                                    / Zg), (2 / Alpha)) : 2.01f * Math.Pow(((BuildingHeight < 15 ? 15 : BuildingHeight) / Zg), (2 / Alpha)));
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// qz for an interval uses the same product as qh but with this interval's Kz in place of
        /// Kh.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float KzValue = GetDesignWinwardKz(index);
                float KztValue = GlobalData._GlobalReportAP.Kzth;
                float KdValue = GlobalData._GlobalReportAP.Kd;
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * KzValue * KztValue * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * KdValue
                                    * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Windward wall pressure for one interval: qz × G × 0.8 − qi+ × GCpi+, with the
        /// minimum-magnitude rule. Example: qz 20 and G 0.85 give 13.6; with qi+ 20 and GCpi+ 0.18,
        /// the result is 10.0, raised to 16 if the minimum is 16.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float QdValue = GetDesignWinwardQqz(index);
                float WallPressureWinwardCp = GetWallPressureWinwardCp;
                float QiqhPlus = GetDesignWindQiqhPlus();
                float Gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float GValue = Convert.ToSingle(GetG());
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                // Final

                return Convert.ToSingle(Math.Abs((QdValue * GValue * WallPressureWinwardCp) - (QiqhPlus * Gcpi)) < MinPressure ? Math.Sign((QdValue * GValue * WallPressureWinwardCp) - (QiqhPlus * Gcpi)) * MinPressure : (QdValue * GValue * WallPressureWinwardCp) - (QiqhPlus * Gcpi));

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Same as the positive case but with qi− and GcpiMinus1; page 6 shows both, and page 8
        /// forces are built from this one.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float QdValue = GetDesignWinwardQqz(index);
                float WallPressureWinwardCp = GetWallPressureWinwardCp;
                float QiqhMinus = GetDesignWindQiqhMinus();
                float Gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float GValue = Convert.ToSingle(GetG());
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                //Final

                return Convert.ToSingle(Math.Abs((QdValue * GValue * WallPressureWinwardCp) - (QiqhMinus * Gcpi)) < MinPressure ? Math.Sign((QdValue * GValue * WallPressureWinwardCp) - (QiqhMinus * Gcpi)) * MinPressure : (QdValue * GValue * WallPressureWinwardCp) - (QiqhMinus * Gcpi));

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        #endregion
        #region Page 7
        /// <summary>
        /// Accumulates forces from the top interval down, so each entry is the shear at its
        /// interval from everything at or above it. Example: forces 10, 20 and 30 at indices 0, 1
        /// and 2 give shears 60, 50 and 30.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int length = HeightArray.GetUpperBound(0);
                float[] _shearArray = new float[length + 1];
                int i = 0;

                for (i = length; i >= 0; i--)
                {
                    if (i == length) { shearValue = _shearArray[i] = GetDesignWindForcesForce(i); }
                    else { shearValue = _shearArray[i] = GetDesignWindForcesForce(i) + shearValue; }
                }
                // Reset after the loop, although the next shear pass would overwrite the field at
                // its top index anyway.
                shearValue = 0.0f;

                return _shearArray;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Accumulates force × interval mid-height from the top down. Example: a force of 20 on
        /// interval 10 to 20 gives 300 at the top; adding a force of 10 on interval 0 to 10 gives
        /// 350 at index 0.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int length = HeightArray.GetUpperBound(0);
                float[] _fyBarArray = new float[length + 1];
                int i = 0;

                for (i = length; i >= 0; i--)
                {
                    if (i == length)
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        _fyBarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        _fyBarArray[i] = fYbar;
                    }
                }
                fYbar = 0.0f;

                return _fyBarArray;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Moment at the lower end of interval i from every force at or above it: accumulated force
        /// × mid-height minus shear × lower end. Continuing the FYbar example, index 1 gives 300 −
        /// 20 × 10 = 100 and index 0 gives 350 − 30 × 0 = 350, then the force unit is divided out
        /// and the moment unit applied.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int length = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[length + 1];

                for (int i = length; i >= 0; i--)
                {

                    Page7_MomentArray[i] = ((Page7_FYbarArray[i] - (Page7_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page7_MomentArray;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Force = area × pressure in base units × UnitForceValue; the pressure is divided by
        /// UnitPressureValue because the pressure methods already multiplied it in. Example: area
        /// 100, pressure 20 and unit factors of 1 give 2000.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float Af = Area[index];
                float Qd = GetDesignWinwardPPlus(index);

                return ((Af * (Qd / GlobalData._GlobalReport.UnitPressureValue)) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion
        #region Page 8
        /// <summary>
        /// Page 8 force: the same conversion as GetDesignWindForcesForce, but applied to the
        /// negative internal pressure case.
        /// </summary>
        private float Page8_GetDesignWindForcesForce(int index)
        {
            try
            {
                float Af = Area[index];
                float Qd = GetDesignWinwardPMinus(index);

                return ((Af * (Qd / GlobalData._GlobalReport.UnitPressureValue)) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Same top-down accumulation as Page7_GetDesignWindForcesShear, built from the page 8
        /// forces, and it shares the shearValue field with it.
        /// </summary>
        private float[] Page8_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int length = HeightArray.GetUpperBound(0);
                float[] _shearArray = new float[length + 1];
                int i = 0;

                for (i = length; i >= 0; i--)
                {
                    if (i == length) { shearValue = _shearArray[i] = Page8_GetDesignWindForcesForce(i); }
                    else { shearValue = _shearArray[i] = Page8_GetDesignWindForcesForce(i) + shearValue; }
                }
                shearValue = 0.0f;

                return _shearArray;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Same as Page7_GetFYbar with page 8 forces; fYbar is left holding the final sum, but the
        /// next pass assigns it at its top index before adding anything.
        /// </summary>
        private float[] Page8_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int length = HeightArray.GetUpperBound(0);
                float[] _fyBarArray = new float[length + 1];
                int i = 0;

                for (i = length; i >= 0; i--)
                {
                    if (i == length)
                    {
                        fYbar = Page8_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        _fyBarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page8_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        _fyBarArray[i] = fYbar;
                    }
                }

                return _fyBarArray;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Reads Page8_FYbarArray and Page8_ShearArray from the fields, so both must be assigned
        /// before this call, as GetFig66B_D_Page8_DesignWindForces does.
        /// </summary>
        private float[] Page8_GetMoment(float[,] HeightArray)
        {
            try
            {
                int length = HeightArray.GetUpperBound(0);
                Page8_MomentArray = new float[length + 1];

                for (int i = length; i >= 0; i--)
                {
                    Page8_MomentArray[i] = ((Page8_FYbarArray[i] - (Page8_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page8_MomentArray;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Leeward wall or scarp height hl,(ft)
        /// </summary>
        private float GetLeewardWall
        {
            // Parsed from the text box on every read with the current culture. Convert.ToSingle
            // throws FormatException for non-numeric text and returns 0 for a null string; the
            // other text-box properties below behave the same way.
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtLeewardWall.Text);
            }
        }

        private float GetHl
        {
            // Hl is matched against the first column of the roof tables, and every coefficient
            // interpolation reads it again through this property.
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtHl.Text);
            }
        }

        private float GetWinwardAngle
        {
            // This raw value drives both the 80 test and, with 90 replaced by 89.99, the windward
            // angle lookups.
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtWindward.Text);
            }
        }

        private float GetLeewardAngle
        {
            // Used only by CalculateLeewardCp, which replaces 90 with 89.99 before using it.
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtLeeward.Text);
            }
        }

        /// <summary>
        /// Fixed windward wall coefficient, used for every height interval on pages 4 and 6 and in
        /// the page 7 and page 8 force pressures.
        /// </summary>
        private float GetWallPressureWinwardCp
        {
            get
            {

                return 0.8f;
            }
        }

        /// <summary>
        /// Fixed side wall coefficient, shown on page 4 and selected by the Side_wall row header.
        /// </summary>
        private float GetWallPressureSideWallCp
        {
            get
            {
                return -0.70f;
            }
        }

        /// <summary>
        /// Fixed top-surface coefficient used in the last row of page 4 Part 3 and page 5 Part 2.
        /// </summary>
        public float DesignWindSurfaceCp
        {
            get
            {
                return -0.18f;
            }
        }

        /// <summary>
        /// Fixed underside coefficient subtracted from every page 5 top-surface coefficient in
        /// GetDesignWindP.
        /// </summary>
        private float DesignWindUndersideCp
        {
            get
            {
                return 0.80F;
            }
        }

        /// <summary>
        /// The windward and leeward parapet coefficients multiply qp directly to give the two
        /// combined net pressure rows.
        /// </summary>
        private float WindwardGCpn
        {
            get
            {
                return 1.5f;
            }
        }

        private float LeewardGCpn
        {
            get
            {
                return -1f;
            }
        }

        private float GetFig66_Area
        {
            // Read twice in AssignArrayValues; once to choose the area class and again inside the
            // power term.
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtArea.Text);
            }
        }

        private string CPHiddenLabel
        {
            // Returns the footnote only above 80, matching the angle at which CalculateWinwardCp1
            // switches to 0.8.
            get
            {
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

        private string GetUnitPressureLabel
        {
            // The unit labels come from the same global report object whose UnitPressureValue,
            // UnitForceValue and UnitMomentValue scale the computed numbers, so label and value
            // stay in the same unit system.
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

        float ParapetElevation
        {
            // Parsed from its text box on each read; GetKp reads it every time qp or Kp is
            // computed.
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtParapetElevation.Text);
            }
        }

        /// <summary>
        /// Builds a new gust factor object on each call and sets ZValueToUse to 2 before reading G,
        /// the same setup GetReportData uses for the printed G; pressure methods call this
        /// repeatedly, once per row or interval.
        /// </summary>
        private float GetG()
        {
            try
            {
                DetailGustFactor objDetailGustFactor = new DetailGustFactor();
                objDetailGustFactor.ZValueToUse = 2;

                return objDetailGustFactor.G;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region Parameters
        /// <summary>
        /// The velocity-pressure option chooses, through Choose, between an empty label and the qz
        /// label, so the label appears only for the option that uses a user-entered height.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            string[] Labels = { "", "* qz, where z = " };
            int value = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
            return GlobalReport.Instance.Choose(value, Labels);
        }

        /// <summary>
        /// Option 1 passes the text-box content unchanged, while option 2 parses it and formats it
        /// as a height, for example 25 becomes "25.00 ft". The chosen string then goes through
        /// Choose with an empty first entry, as the label does.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string Value = string.Empty;
            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
            if (index == 1)
            {
                Value = GlobalData.F66_txtQiqz.Text;
            }
            else if (index == 2)
            {
                float ZValue = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                Value = ZValue.ToString("N2") + " ft";
            }

            string[] Strings = { "", Value };
            return GlobalReport.Instance.Choose(index, Strings);
        }

        /// <summary>
        /// The header reads qh or qz depending on the velocity-pressure option, in line with the
        /// choice GetDesignWindQiqhPlus makes for qi+.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int option = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
                string[] returnValue = { "qi+ = qh", "qi+ = qz *" };
                string value = GlobalData._GlobalReport.Choose(option, returnValue);

                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Kz at the user-entered height, floored at 15, using the same 2.01 × (z / zg)^(2 / alpha)
        /// form as the wall Kz. Example: an entry of 10 is raised to 15, and with zg 900 and alpha
        /// 9.5 this gives about 0.849.
        /// </summary>
        private float GetKzz1Value()
        {
            try
            {
                float _z = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                return Convert.ToSingle((2.01 * Math.Pow((_z < 15 ? 15 : _z) / GlobalData._GlobalReportAP.Zg, (2 / GlobalData._GlobalReportAP.Alpha))));

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region Arrays
        /// <summary>
        /// The first row holds the angle bounds 10 to 90 and the first column the height bounds 0
        /// to 1000, with −1 in the corner. The column-1 cells of the last two rows start at 0 and
        /// are overwritten by AssignArrayValues before use.
        /// </summary>
        private float[,] _arrWindwardNormalToWind = new float[,] {
            {-1f,	10f,	15f,	20f,	25f,	30f,	35f,	45f,	60f,	80f,	90f},
            {0f,	-0.7f,	-0.5f,	-0.3f,	-0.2f,	-0.2f,	0f,	0f,	0f,	0f,	0f},
            {0.25f,	-0.7f,	-0.5f,	-0.3f,	-0.2f,	-0.2f,	0f,	0f,	0f,	0f,	0f},
            {0.5f,	-0.9f,	-0.7f,	-0.4f,	-0.3f,	-0.2f,	-0.2f,	0f,	0f,	0f,	0f},
            {1f,	0f,	-1f	,-0.7f,	-0.5f,	-0.3f,	-0.2f,	0f,	0f,	0f,	0f},
            {1000f,	0f,	-1f	,-0.7f,	-0.5f,	-0.3f,	-0.2f,	0f,	0f,	0f,	0f}
        };

        /// <summary>
        /// Shares its layout and bounds with the table above, but only its coefficient cells are
        /// read, by CalculateWinwardCp1; the row and column bounds are still taken from the first
        /// table.
        /// </summary>
        private float[,] _arrWindwardNormalToWind_Second = new float[,]{ 
            {-1f,10f,15f,20f,25f,30f,35f,45f,60f,80f,90f},
            {0f,-0.18f,0f,0.2f,0.3f,0.3f,0.4f,0.4f,0.6f,0.8f,0.8f},
            {0.25f,-0.18f,0f,0.2f,0.3f,0.3f,0.4f,0.4f,0.6f,0.8f,0.8f},
            {0.5f,-0.18f,-0.18f,0f,0.2f,0.2f,0.3f,0.4f,0.6f,0.8f,0.8f},
            {1f,-0.18f,-0.18f,-0.18f,0f,0.2f,0.2f,0.3f,0.6f,0.8f,0.8f},
            {1000f,-0.18f,-0.18f,-0.18f,0f,0.2f,0.2f,0.3f,0.6f,0.8f,0.8f}
        };

        /// <summary>
        /// Has five columns, with angle bounds 10, 15, 20 and 90, which is why CalculateLeewardCp
        /// caps its next column at index 4.
        /// </summary>
        private float[,] _arrLeewardNormalToWind = new float[,] { 
            {-1f,10f,15f,20f,90f},
            {0f,-0.3f,-0.5f,-0.6f,-0.6f},
            {0.25f,-0.3f,-0.5f,-0.6f,-0.6f},
            {0.5f,-0.5f,-0.5f,-0.6f,-0.6f},
            {1f,-0.7f,-0.6f,-0.6f,-0.6f},
            {1000f,-0.7f,-0.6f,-0.6f,-0.6f}
        };

        /// <summary>
        /// Only the first column, height bounds 0 to 1000, and the four coefficient columns are
        /// read; rows 3 and 4 of column 1 start at 0 and are replaced by the area-dependent value
        /// in AssignArrayValues.
        /// </summary>
        private float[,] _arrNormalWindAngle = new float[,]{  
            {-1f,-1f,-1f,-1f,-1f},
            {0f,-0.9f,-0.9f,-0.5f,-0.3f},
            {0.5f,-0.9f,-0.9f,-0.5f,-0.3f},                                                                   
            {1f,0f,-0.7f,-0.7f,-0.7f},                                                          
            {1000f,0f,-0.7f,-0.7f,-0.7f}                                                                                       
        };
        #endregion

        #region Enums
        /// <summary>
        /// Selects which coefficient the pressure methods use for a row; each row builder passes
        /// the value matching the Cp it prints, so the shown Cp and the Cp in the pressure agree.
        /// </summary>
        private enum RowHeader
        {
            Leeward_wall = 0,
            Side_wall = 1,
            Windward_NTR_1 = 2,
            Windward_NTR_2 = 3,
            Leeward_NTR = 4,
            PTR_NTR_1 = 5,
            PTR_NTR_2 = 6,
            PTR_NTR_3 = 7,
            PTR_NTR_4 = 8,
            Cp = 9
        }
        #endregion
    }
}
