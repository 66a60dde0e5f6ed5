/*
 * Builds the multi-page wind report. GetReportData first fills the scalar report parameters, then
 * builds one list per subreport table and stores it in a field. The
 * LocalReport_SubreportProcessing handler hands those lists to the subreports while the report
 * renders. Inputs come from GlobalData text boxes, radio groups and the shared report objects.
 * Roof pressure coefficients are read from the four embedded tables by linear interpolation in the
 * Hl value and the roof slope. The call order matters: AssignArrayValues rewrites table cells
 * before any lookup, CalculateNormalWindAngle fills four fields that the page 4 and 5 lists read,
 * and Area must be set before the page 7 and 8 tables are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.IO;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig66C_F
{
    /// <summary>
    /// An instance holds per-run state: the editable tables, the running-sum fields, the page
    /// arrays and the subreport lists. AssignArrayValues writes into the tables in place. An
    /// instance reused for a second report therefore starts with the cells from the previous area
    /// until AssignArrayValues overwrites them again.
    /// </summary>
    public class Fig66C_F : IReport
    {
        #region variables
        /// <summary>
        /// Indexed in step with the rows of HeightArray. The force helpers read Area[i] directly
        /// for each interval, so Area must be assigned before GetFig66C_F_Page7_DesignWindForces or
        /// GetFig66C_F_Page8_DesignWindForces runs.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Only CalculateNormalWindAngle writes these. Until it has run they hold 0, and every "(1)
        /// to (4) PTR or NTR" row on pages 4 and 5 would then be computed with Cp = 0.
        /// </summary>
        private float normalWindAngleOne, normalWindAngleTwo, normalWindAngleThree, normalWindAngleFour;

        /// <summary>
        /// Per-interval results for page 7, all built from GetDesignWinwardPPlus. Page7_GetMoment
        /// reads the shear and FYbar arrays from these fields, so those two must be filled before
        /// the moment array.
        /// </summary>
        float[] Page7_ShearArray, Page7_FYbarArray, Page7_MomentArray;
        /// <summary>
        /// Same layout as the page 7 arrays, but built from GetDesignWinwardPMinus through
        /// Page8_GetDesignWindForcesForce.
        /// </summary>
        float[] Page8_ShearArray, Page8_FYbarArray, Page8_MomentArray;

        /// <summary>
        /// Running totals carried from one loop iteration to the next in the shear and FYbar
        /// builders. Each builder assigns rather than adds on its first iteration, so a value left
        /// over from an earlier call does not enter the new sums.
        /// </summary>
        private float shearValue, fYbar;

        /// <summary>
        /// Replaced with a new instance before every HeightIntervalArray call. Each method
        /// therefore gets its interval array from a fresh object fed with the same GlobalData
        /// inputs.
        /// </summary>
        private WindCalculation objWindCalculation;
        #endregion

        #region raw data
        /// <summary>
        /// Row 0 holds the slope breakpoints 10 to 90 after a -1 placeholder, and column 0 holds
        /// the Hl breakpoints 0, .25, .5, 1 and 1000. CalculateWinwardCp interpolates the remaining
        /// cells. AssignArrayValues replaces cells [4,1] and [5,1] (the slope-10 cells of the Hl 1
        /// and 1000 rows) before every use, so the 0 written here is not what the lookups read.
        /// </summary>
        float[,] _arrWindwardNormalToWind = new float[6, 11]{
            { -1 ,10 ,15 ,20 ,25 ,30 ,35 ,45 ,60 ,80 ,90 },
            { 0 ,-.7f,-.5f ,-.3f ,-.2f ,-.2f ,0 ,0 ,0 ,0 ,0 },
            { .25f ,-.7f ,-.5f ,-.3f ,-.2f ,-.2f ,0 ,0 ,0 ,0 ,0 },
            { .5f,-.9f ,-.7f ,-.4f ,-.3f ,-.2f,-.2f ,0 ,0 ,0 ,0 },
            { 1f ,0 ,-1f ,-.7f ,-.5f ,-.3f ,-.2f ,0 ,0 ,0 ,0 },
            { 1000f ,0 ,-1f ,-.7f ,-.5f ,-.3f ,-.2f ,0 ,0 ,0 ,0 }
    };

        /// <summary>
        /// This table has the same header row and header column as _arrWindwardNormalToWind. That
        /// is why CalculateWinwardCp1 can take its breakpoints from the first table and only its
        /// values from this one. A change to either header must be made in both tables.
        /// </summary>
        float[,] _arrWindwardNormalToWind_Second = new float[,]{
            { -1f ,10f ,15f ,20f ,25f ,30f ,35f ,45f ,60f ,80f ,90f },
            { 0 ,-.18f ,0 ,.2f ,.3f ,.3f,.4f ,.4f ,.6f ,.8f ,.8f  },
            { .25f ,-.18f ,0 ,.2f ,.3f ,.3f ,.4f ,.4f ,.6f ,.8f ,.8f },
            { .5f ,-.18f ,-.18f ,0 ,.2f ,.2f ,.3f ,.4f ,.6f ,.8f ,.8f },
            { 1f ,-.18f ,-.18f ,-.18f ,0 ,.2f ,.2f ,.3f ,.6f ,.8f ,.8f },
            { 1000f ,-.18f ,-.18f ,-.18f ,0 ,.2f ,.2f ,.3f ,.6f ,.8f,.8f }};

        /// <summary>
        /// Only five slope columns (10, 15, 20, 90), so CalculateLeewardCp caps the slope index at
        /// 4. Every row has equal values at 20 and 90, so any slope between them yields the same
        /// value for that Hl row.
        /// </summary>
        float[,] _arrLeewardNormalToWind = new float[,]{
             { -1 ,10 ,15 ,20 ,90 },
            { 0 ,-.3f ,-.5f ,-.6f ,-.6f },
            { .25f ,-.3f ,-.5f ,-.6f ,-.6f },
            { .5f,-.5f ,-.5f ,-.6f ,-.6f },
            { 1f ,-.7f ,-.6f ,-.6f ,-.6f },
            { 1000f ,-.7f ,-.6f ,-.6f ,-.6f }};

        /// <summary>
        /// Column 0 holds the Hl breakpoints 0, .5, 1 and 1000, and row 0 carries -1 placeholders.
        /// Columns 1 to 4 are the four series that CalculateNormalWindAngle interpolates into
        /// normalWindAngleOne through normalWindAngleFour. AssignArrayValues replaces cells [3,1]
        /// and [4,1] from the area.
        /// </summary>
        float[,] _arrNormalWindAngle = new float[,]{
            { -1f ,-1f ,-1f ,-1f ,-1f },
            { 0f ,-.9f ,-.9f ,-.5f ,-.3f },
            { .5f ,-.9f ,-.9f ,-.5f ,-.3f },
            { 1f ,0f ,-.7f ,-.7f ,-.7f },
            { 1000f ,0f ,-.7f ,-.7f ,-.7f }};
        #endregion

        #region lists
        /// <summary>
        /// One list per subreport dataset. GetReportData fills them, and the subreport handler
        /// passes them out later during rendering. The handler reads whatever these fields hold at
        /// that moment, so all of them must be assigned before the report is refreshed.
        /// </summary>
        List<Fig66C_F_Page2_EnclosureClassification_Fields> objEnclosureClassification;
        List<Fig66C_F_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        List<Fig66C_F_Page4_DesignWindPressure_Fields> objDesignWindPressure;
        List<Fig66C_F_Page4_DesignWindPressure_Fields> objDesignWindPressureTwo;
        List<Fig66C_F_Page4_DesignWindPressure_Fields> objDesignWindPressureThree;
        List<Fig66C_F_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressure;
        List<Fig66C_F_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressureTwo;
        List<Fig66C_F_Page5_CombinedNetPressure_Fields> objCombinedNetPressure;
        List<Fig66C_F_Page6_DesignWinwardWall_Fields> objDesignWinwardWall;
        List<Fig66C_F_Page7_DesignWindForces_Fields> objDesignWindForces;
        List<Fig66C_F_Page8_DesignWindForces_Fields> objPage8_DesignWindForces;
        #endregion

        #region properties
        /// <summary>
        /// The text-box getters parse on every read with Convert.ToSingle, which uses the current
        /// culture. Non-numeric text throws FormatException at the first calculation that reads the
        /// value, and that exception then propagates out of GetReportData.
        /// </summary>
        private float GetHl
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtHl.Text);
            }
        }

        private float GetWinwardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtWindward.Text);
            }
        }

        private float GetLeewardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtLeeward.Text);
            }
        }

        /// <summary>
        /// Fixed coefficient for windward walls. It is used as the Cp column on pages 4 and 6, and
        /// as the multiplier of qz in GetDesignWinwardPPlus and GetDesignWinwardPMinus.
        /// </summary>
        private float GetWallPressureWinwardCp
        {
            get
            {
                return .8f;
            }
        }

        /// <summary>
        /// Read both as the printed Leeward row value on page 4 and as the input to the piecewise
        /// formula in GetWallPressureLeewardCp.
        /// </summary>
        private float GetLeewardWall
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtLeewardWall.Text);
            }
        }

        /// <summary>
        /// Fixed Side wall coefficient, shared by the page 4 wall table and the Side_wall case in
        /// both p+ and p- calculations.
        /// </summary>
        private float GetWallPressureSideWallCp
        {
            get
            {
                return -.7f;
            }
        }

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
        /// Feeds the rows labelled "Cp = -.18" on pages 4 and 5 and the rowHeader.Cp case. Those
        /// row labels are literal text, so a changed value here would not be reflected in them.
        /// </summary>
        public float DesignWindSurfaceCp
        {
            get
            {
                return -.18f;
            }
        }

        /// <summary>
        /// Subtracted from every roof Cp in GetDesignWindP and printed as its own column on page 5.
        /// For example, a Cp of -.18 gives a factor of -.98.
        /// </summary>
        private float DesignWindUndersideCp
        {
            get
            {
                return .8f;
            }
        }

        /// <summary>
        /// Multiplied directly by qp in the combined net pressure table. With qp = 20 the Windward
        /// row shows 30.
        /// </summary>
        private float WindwardGCpn
        {
            get
            {
                return 1.5f;
            }
        }

        /// <summary>
        /// Leeward counterpart of WindwardGCpn. With the same qp = 20 the Leeward row shows -20.
        /// </summary>
        private float LeewardGCpn
        {
            get
            {
                return -1.0f;
            }
        }

        /// <summary>
        /// Elevation passed to GetKp. Nothing else in this class reads it.
        /// </summary>
        private float ParapetElevation
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtParapetElevation.Text);
            }
        }

        /// <summary>
        /// A single area entered by the user that drives AssignArrayValues. It is separate from the
        /// per-interval Area array used for forces.
        /// </summary>
        private float GetFig66_Area
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtArea.Text);
            }
        }
        #endregion

        #region enum
        /// <summary>
        /// Chooses the Cp source in GetDesignWindPPlus, GetDesignWindPMinus and GetDesignWindP,
        /// with one member per table row on pages 4 and 5. GetDesignWindP has no case for
        /// Leeward_wall or Side_wall, so for those members its Cp stays 0.
        /// </summary>
        private enum rowHeader { Leeward_wall, Side_wall, Windward_NTR_1, Windward_NTR_2, Leeward_NTR, PTR_NTR_1, PTR_NTR_2, PTR_NTR_3, PTR_NTR_4, Cp };
        #endregion

        /// <summary>
        /// Sequence: report parameters first, then AssignArrayValues and the coefficient
        /// parameters, then the computed lists and arrays, then SetParameters and refresh. The
        /// handler registered near the end reads the list fields during rendering, so every list
        /// must already be built when Refresh is called.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Must equal the manifest name of the embedded .rdlc: the default namespace plus
                // folder path plus file name.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig66C_F.Fig66C_F.rdlc";

                #region report parameter
                // Each job field is converted with ToString, so a null property would throw
                // NullReferenceException before any parameter is set.
                JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();

                ReportParameter reportParaCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter reportParaProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter reportParaSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter reportParaLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter reportParaFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter reportParaDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter reportParaEngg = new ReportParameter("eng", objJobInformation.Engg.ToString());

                #region header
                ReportParameter reportParaEqualTo = new ReportParameter("equalTo", "=");
                // Sent as the text "True" or "False". The page 5 combined list is empty when the
                // box is unchecked, so the flag and the data agree.
                ReportParameter reportParaIncludeCombinedNetPressure = new ReportParameter("combinedNetPressure", GetIncludeCombinedNetPressureValue());

                ReportParameter reportParaUnitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter reportParaUnitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter reportParaUnitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);

                Fig66C_F_Report_Parameters objFig66C_F_Report_Parameters = new WindAnalysis.Report.Fig66C_F.Fig66C_F_Report_Parameters();

                // The format strings only control printed precision. The calculations read the
                // unrounded GlobalData values, so a printed input can differ in its last digit
                // from the value a formula used.
                ReportParameter reportParaConstant = new ReportParameter("constant", objFig66C_F_Report_Parameters.Constant.ToString("N5"));

                ReportParameter reportParaMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig66C_F_Report_Parameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter reportParaAirDensity = new ReportParameter("airDensity", objFig66C_F_Report_Parameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter reportParaCategory = new ReportParameter("category", objFig66C_F_Report_Parameters.Category);
                ReportParameter reportParaImportanceFactor = new ReportParameter("importanceFactor", objFig66C_F_Report_Parameters.ImportanceFactor.ToString("N2"));
                ReportParameter reportParaExposureCategory = new ReportParameter("exposureCategory", objFig66C_F_Report_Parameters.ExposureCategory);
                ReportParameter reportParaExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig66C_F_Report_Parameters.ExposureCategoryConstant);
                ReportParameter reportParaAlpha = new ReportParameter("alpha", objFig66C_F_Report_Parameters.Alpha.ToString("N2"));
                ReportParameter reportParaZg = new ReportParameter("zg", objFig66C_F_Report_Parameters.Zg.ToString("N2") + " ft");
                ReportParameter reportParaBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig66C_F_Report_Parameters.BasicWindSpeed.ToString("N2") + " mph");

                ReportParameter reportParaStructureHeight = new ReportParameter("structureHeight", objFig66C_F_Report_Parameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter reportParaWidth = new ReportParameter("width", objFig66C_F_Report_Parameters.Width.ToString("N2") + " ft");
                ReportParameter reportParaDepth = new ReportParameter("depth", objFig66C_F_Report_Parameters.Depth.ToString("N2") + " ft");

                ReportParameter reportParaKh = new ReportParameter("kh", objFig66C_F_Report_Parameters.Kh.ToString("N2"));
                // Kzz and Kzz1 use ToString with no format, so they print full float precision,
                // unlike the N2 values around them.
                ReportParameter reportParaKzz = new ReportParameter("kzz", objFig66C_F_Report_Parameters.Kzz.ToString());
                ReportParameter reportParaKzz1 = new ReportParameter("kzz1", objFig66C_F_Report_Parameters.Kzz1.ToString());
                ReportParameter reportParaKzth = new ReportParameter("kzth", objFig66C_F_Report_Parameters.Kzth.ToString("N2"));

                ReportParameter reportParaTopography = new ReportParameter("topography", objFig66C_F_Report_Parameters.Topography.ToString());
                ReportParameter reportParaKd = new ReportParameter("kd", objFig66C_F_Report_Parameters.Kd.ToString("N2"));

                ReportParameter reportParaHiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objFig66C_F_Report_Parameters.HiddenReductionFactorLabel);

                ReportParameter reportParaHiddenAogLabel = new ReportParameter("hiddenAogLabel", objFig66C_F_Report_Parameters.HiddenAogLabel);
                ReportParameter reportParaHiddenAogValue = new ReportParameter("hiddenAogValue", objFig66C_F_Report_Parameters.HiddenAogValue);
                ReportParameter reportParaHiddenViLabel = new ReportParameter("hiddenViLabel", objFig66C_F_Report_Parameters.HiddenViLabel);
                ReportParameter reportParaHiddenViValue = new ReportParameter("hiddenViValue", objFig66C_F_Report_Parameters.HiddenViValue);
                ReportParameter reportParaHiddenEqualTo = new ReportParameter("hiddenEqualTo", objFig66C_F_Report_Parameters.HiddenEqualTo);

                #region Topography
                // Topography values are read from a separate AP_Topogarphy_SubReport instance and
                // shown to two decimals, with " ft" appended to lengths.
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();

                ReportParameter reportParaLh = new ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter reportParaH = new ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter reportParaH_Lh = new ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));

                ReportParameter reportParaK1 = new ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));

                ReportParameter reportParaX = new ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter reportParaX_Lh = new ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter reportParaK2Value = new ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter reportParaK3_H = new ReportParameter("k3_h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
                // Both are fixed texts: the Z/Lh line is always flagged "Yes", and the heading is
                // always "K3 @ h".
                ReportParameter reportParaHideZLh = new ReportParameter("hideZLh", "Yes");
                ReportParameter reportParaHeading = new ReportParameter("heading", "K3 @ h");
                #endregion

                #region Gust Factor
                // This instance only supplies the printed gust values. GetG creates its own
                // GustFactor for every calculation, so the G used in pressures is read from
                // GustFactor.G again each time.
                Helper.GustFactor objGustFactor = new Helper.GustFactor();

                ReportParameter reportParaZmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter reportParaE = new ReportParameter("e", objGustFactor.E.ToString("N3"));
                ReportParameter reportParaT = new ReportParameter("t", objGustFactor.l.ToString("N1") + " ft");
                ReportParameter reportParaC = new ReportParameter("c", objGustFactor.C.ToString("N3"));
                ReportParameter reportParaZ = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                ReportParameter reportParaLz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                ReportParameter reportParaLz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter reportParaQ = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                ReportParameter reportParaGq = new ReportParameter("gq", objGustFactor.Gq.ToString("N1"));
                ReportParameter reportParaGv = new ReportParameter("gv", objGustFactor.Gv.ToString("N1"));
                ReportParameter reportParaG = new ReportParameter("g", objGustFactor.G.ToString("N3"));
                #endregion
                #endregion

                #region page 7
                // Must precede every Cp calculation, because it rewrites the area-dependent cells
                // that CalculateWinwardCp and CalculateNormalWindAngle interpolate.
                AssignArrayValues();
                ReportParameter reportParaWinwardHl = new ReportParameter("winwardHl", GetHl.ToString("N2"));
                ReportParameter reportParaWinwardAngle = new ReportParameter("winwardAngle", GetWinwardAngle.ToString("N2"));

                // Each Cp parameter triggers a full interpolation. The page 4 and 5 lists repeat
                // the same calls, so printed and tabulated Cp values agree only because no input
                // changes in between.
                ReportParameter reportParaWinwardCp = new ReportParameter("winwardCp", CalculateWinwardCp().ToString("N2"));
                ReportParameter reportParaWinwardCp1 = new ReportParameter("winwardCp1", CalculateWinwardCp1().ToString("N2"));
                ReportParameter reportParaLeewardAngle = new ReportParameter("leewardAngle", GetLeewardAngle.ToString("N2"));
                ReportParameter reportParaLeewardCp = new ReportParameter("leewardCp", CalculateLeewardCp().ToString("N2"));

                // Fills the four normalWindAngle fields. It has to run before
                // GetFig66C_F_Page4_DesignWindPressureThree and
                // GetFig66C_F_Page5_DesignWindPressureTwo, which read those fields.
                CalculateNormalWindAngle();
                ReportParameter reportPara_One = new ReportParameter("one", normalWindAngleOne.ToString("N2"));
                ReportParameter reportPara_Two = new ReportParameter("two", normalWindAngleTwo.ToString("N2"));
                ReportParameter reportPara_Three = new ReportParameter("three", normalWindAngleThree.ToString("N2"));
                ReportParameter reportPara_Four = new ReportParameter("four", normalWindAngleFour.ToString("N2"));

                ReportParameter reportParaQiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter reportParaHiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenText());
                ReportParameter reportParaHiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());

                ReportParameter reportParaCPHiddenLabel = new ReportParameter("cpHiddenLabel", CPHiddenLabel);


                // The page 2 to 5 lists depend only on inputs, the edited tables and the
                // normalWindAngle fields. They do not need Area.
                objEnclosureClassification = GetFig66C_F_Page2_EnclosureClassification();
                objWallPressureCoefficient = GetFig66C_F_Page4_WallPressureCoefficient();
                objDesignWindPressure = GetFig66C_F_Page4_DesignWindPressure();
                objDesignWindPressureTwo = GetFig66C_F_Page4_DesignWindPressureTwo();
                objDesignWindPressureThree = GetFig66C_F_Page4_DesignWindPressureThree();
                objPage5_DesignWindPressure = GetFig66C_F_Page5_DesignWindPressure();
                objPage5_DesignWindPressureTwo = GetFig66C_F_Page5_DesignWindPressureTwo();
                objCombinedNetPressure = GetFig66C_F_Page5_CombinedNetPressure();

                objDesignWinwardWall = GetFig66C_F_Page6_DesignWinwardWall();

                // The only place Area is assigned. The page 7 and 8 builders below, and their
                // force, shear and FYbar helpers, all index it by interval.
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                objDesignWinwardWall = GetFig66C_F_Page6_DesignWinwardWall();

                // Besides returning rows, these two builders store the Page7_ and Page8_ shear,
                // FYbar and moment arrays. The base shear and base moment parameters below read
                // those arrays, so the parameters must come after these calls.
                objDesignWindForces = GetFig66C_F_Page7_DesignWindForces();
                objPage8_DesignWindForces = GetFig66C_F_Page8_DesignWindForces();

                #region page 7.
                // Total area is the sum over all intervals. Index 0 of a shear array is the
                // cumulative sum of every interval's force; for forces 10, 20 and 30 it is 60.
                // Index 0 of a moment array is the moment about HeightArray[0,0].
                ReportParameter reportPara_page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter reportPara_page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter reportPara_page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));


                ReportParameter reportPara_page8_TotalArea = new ReportParameter("page8_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter reportPara_page8_BaseShear = new ReportParameter("page8_BaseShear", Page8_ShearArray[0].ToString("N0"));
                ReportParameter reportPara_page8_BaseMoment = new ReportParameter("page8_BaseMoment", Page8_MomentArray[0].ToString("N0"));




                #endregion
                #endregion

                #endregion

                objFig66C_F_Report_Parameters = null;

                // Each parameter name listed here has to be declared in the report definition, and
                // each parameter is listed once.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                #region report
                reportParaCompanyName,
                reportParaProject,
                reportParaSubject,
                reportParaLocation,
                reportParaFile,reportParaDate,reportParaEngg,
                #region header
                reportParaConstant, 
                reportParaMeanSeaLevel,
                reportParaAirDensity,
                reportParaCategory,
                reportParaImportanceFactor,
                reportParaExposureCategory,
                reportParaExposureCategoryConstant,
                reportParaAlpha,
                reportParaZg,
                reportParaBasicWindSpeed,
                reportParaStructureHeight,
                reportParaWidth,
                reportParaDepth,
                reportParaKh,
                reportParaKzz,
                reportParaKzz1,
                reportParaKzth,
                reportParaTopography,
                reportParaKd,
                reportParaHiddenReductionFactorLabel,
                reportParaHiddenAogLabel,
                reportParaHiddenAogValue,
                reportParaHiddenViLabel,
                reportParaHiddenViValue,
                reportParaHiddenEqualTo,
                #region Topography
                reportParaLh,
                reportParaH,
                reportParaH_Lh,
                reportParaK1,
                reportParaX,
                reportParaX_Lh,
                reportParaK2Value,
                reportParaK3_H,
                reportParaHideZLh,
                reportParaHeading,
                #region Gust Factor
                reportParaZmin,
                reportParaE,                
                reportParaT,
                reportParaC,
                reportParaZ,
                reportParaLz1,
                reportParaLz2,
                reportParaQ,
                reportParaGq,
                reportParaGv,
                reportParaG,
                #endregion
                #endregion
                #endregion
                #endregion

                #region page 7
                reportParaWinwardHl,
                reportParaWinwardAngle,
                reportParaWinwardCp,
                reportParaWinwardCp1,
                reportParaLeewardAngle,
                reportParaLeewardCp,

                reportPara_One,
                reportPara_Two,
                reportPara_Three,
                reportPara_Four,

                reportParaQiPlusHeaderValue,
                reportParaHiddenQiLabel,
                reportParaHiddenQiValue,

                reportParaCPHiddenLabel,

                reportPara_page7_TotalArea,
                reportPara_page7_BaseShear,
                reportPara_page7_BaseMoment,
                reportPara_page8_TotalArea,
                reportPara_page8_BaseShear,
                reportPara_page8_BaseMoment,

                #endregion

                reportParaEqualTo,
                reportParaUnitPressure,
                reportParaUnitForce,
                reportParaUnitMoment,
                reportParaIncludeCombinedNetPressure
                    
                });

                #region sub report
                // The main report gets no data sources of its own. Only the subreports receive
                // data, through the handler attached next.
                reportViewer.LocalReport.DataSources.Clear();
                // The sub-pages ask for their data through this handler after Refresh. Each list
                // is kept after it is handed over, so a second request for the same page gets the
                // same data.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;
                // LocalReport.Refresh reprocesses with the new parameters, and RefreshReport
                // renders the viewer. The subreport data requests arrive during that processing.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
                #endregion
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Matches e.ReportPath against the subreport names and adds the datasets each one expects.
        /// The first argument of each ReportDataSource must equal a dataset name inside that
        /// subreport definition. An unmatched path adds nothing, and page 5 can receive an empty
        /// CombinedNetPressure list.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    case "Fig66C_F_Page2":

                        e.DataSources.Add(new ReportDataSource("EnclosureClassification", objEnclosureClassification));
                        break;
                    case "Fig66C_F_Page4":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureTwo", objDesignWindPressureTwo));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureThree", objDesignWindPressureThree));
                        break;
                    case "Fig66C_F_Page5":
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindPressure", objPage5_DesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("Page5_DesignWindPressureTwo", objPage5_DesignWindPressureTwo));
                        e.DataSources.Add(new ReportDataSource("CombinedNetPressure", objCombinedNetPressure));
                        break;
                    case "Fig66C_F_Page6":
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;
                    case "Fig66C_F_Page7":
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));
                        break;
                    case "Fig66C_F_Page8":
                        e.DataSources.Add(new ReportDataSource("Page8_DesignWindForces", objPage8_DesignWindForces));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        
        #region page 2 and page 4
        /// <summary>
        /// A single-row list. Every value is formatted to two decimals from _GlobalReportAP at the
        /// moment this is called.
        /// </summary>
        private List<Fig66C_F_Page2_EnclosureClassification_Fields> GetFig66C_F_Page2_EnclosureClassification()
        {
            try
            {
                List<Fig66C_F_Page2_EnclosureClassification_Fields> objEnclosureClassification =
                    new List<Fig66C_F_Page2_EnclosureClassification_Fields>();
                objEnclosureClassification.Add(new Fig66C_F_Page2_EnclosureClassification_Fields(
                    GlobalData._GlobalReportAP.EnclosureClassification,
                    GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                    GlobalData._GlobalReportAP.Ri.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return objEnclosureClassification;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Three rows: Windward, Leeward and Side walls. The last column is only the text "qz" or
        /// "qh" naming the velocity pressure for that row. The Leeward row shows the GetLeewardWall
        /// input and the Cp derived from it.
        /// </summary>
        private List<Fig66C_F_Page4_WallPressureCoefficient_Fields> GetFig66C_F_Page4_WallPressureCoefficient()
        {
            try
            {
                List<Fig66C_F_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient =
                    new List<Fig66C_F_Page4_WallPressureCoefficient_Fields>();
                objWallPressureCoefficient.Add(
                    new Fig66C_F_Page4_WallPressureCoefficient_Fields("Windward", "All Values", GetWallPressureWinwardCp.ToString("N1"), "qz"));
                objWallPressureCoefficient.Add(
                    new Fig66C_F_Page4_WallPressureCoefficient_Fields("Leeward", GetLeewardWall.ToString("N2"), GetWallPressureLeewardCp().ToString(), "qh"));
                objWallPressureCoefficient.Add(
                    new Fig66C_F_Page4_WallPressureCoefficient_Fields("Side walls", "All Values", GetWallPressureSideWallCp.ToString("N1"), "qh"));
                return objWallPressureCoefficient;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Two wall rows. Columns: label, Cp, GCpi+, GCpi-, qh, qi+, qi-, G, p+, p-. The q and G
        /// values are computed once and reused for display, but GetDesignWindPPlus and
        /// GetDesignWindPMinus recompute them internally.
        /// </summary>
        private List<Fig66C_F_Page4_DesignWindPressure_Fields> GetFig66C_F_Page4_DesignWindPressure()
        {
            try
            {
                List<Fig66C_F_Page4_DesignWindPressure_Fields> objDesignWindPressure =
                    new List<Fig66C_F_Page4_DesignWindPressure_Fields>();
                float qqh = GetDesignWindQqh();
                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                float g = GetG();

                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "Leeward wall"
                        , GetWallPressureLeewardCp().ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.Leeward_wall).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.Leeward_wall).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "Side wall"
                        , GetWallPressureSideWallCp.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.Side_wall).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.Side_wall).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Roof rows. The two Windward NTR rows take Cp from CalculateWinwardCp and
        /// CalculateWinwardCp1, that is, from the first and second windward tables. The Leeward NTR
        /// row takes Cp from CalculateLeewardCp.
        /// </summary>
        private List<Fig66C_F_Page4_DesignWindPressure_Fields> GetFig66C_F_Page4_DesignWindPressureTwo()
        {
            try
            {
                List<Fig66C_F_Page4_DesignWindPressure_Fields> objDesignWindPressure =
                    new List<Fig66C_F_Page4_DesignWindPressure_Fields>();
                float qqh = GetDesignWindQqh();
                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                float g = GetG();

                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "Windward NTR"
                        , CalculateWinwardCp().ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.Windward_NTR_1).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.Windward_NTR_1).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "Windward NTR"
                        , CalculateWinwardCp1().ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.Windward_NTR_2).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.Windward_NTR_2).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "Leeward NTR"
                        , CalculateLeewardCp().ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.Leeward_NTR).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.Leeward_NTR).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Four rows take their Cp from the normalWindAngle fields, so CalculateNormalWindAngle
        /// must have run. The fifth row uses DesignWindSurfaceCp.
        /// </summary>
        private List<Fig66C_F_Page4_DesignWindPressure_Fields> GetFig66C_F_Page4_DesignWindPressureThree()
        {
            try
            {
                List<Fig66C_F_Page4_DesignWindPressure_Fields> objDesignWindPressure =
                    new List<Fig66C_F_Page4_DesignWindPressure_Fields>();
                float qqh = GetDesignWindQqh();
                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                float g = GetG();

                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "(1) PTR or NTR"
                        , normalWindAngleOne.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.PTR_NTR_1).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.PTR_NTR_1).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "(2) PTR or NTR"
                        , normalWindAngleTwo.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.PTR_NTR_2).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.PTR_NTR_2).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "(3) PTR or NTR"
                        , normalWindAngleThree.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.PTR_NTR_3).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.PTR_NTR_3).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "(4) PTR or NTR"
                        , normalWindAngleFour.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.PTR_NTR_4).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.PTR_NTR_4).ToString("N2")));
                objDesignWindPressure.Add(
                    new Fig66C_F_Page4_DesignWindPressure_Fields(
                        "Cp = -.18"
                        , DesignWindSurfaceCp.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                        , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                        , qqh.ToString("N2")
                        , qiqhPlus.ToString("N2")
                        , qiqhMinus.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindPPlus(rowHeader.Cp).ToString("N2")
                        , GetDesignWindPMinus(rowHeader.Cp).ToString("N2")));
                return objDesignWindPressure;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region page 5
        /// <summary>
        /// Page 5 roof rows use GetDesignWindP, which computes qh * G * (Cp - .8) instead of
        /// subtracting an internal-pressure term.
        /// </summary>
        private List<Fig66C_F_Page5_DesignWindPressure_Fields> GetFig66C_F_Page5_DesignWindPressure()
        {
            try
            {
                List<Fig66C_F_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressure =
                    new List<Fig66C_F_Page5_DesignWindPressure_Fields>();
                float qqh = GetDesignWindQqh();
                float g = GetG();

                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "Windward NTR"
                        , CalculateWinwardCp().ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.Windward_NTR_1).ToString("N2")));
                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "Windward NTR"
                        , CalculateWinwardCp1().ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.Windward_NTR_2).ToString("N2")));
                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "Leeward NTR"
                        , CalculateLeewardCp().ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.Leeward_NTR).ToString("N2")));
                return objPage5_DesignWindPressure;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same five-row set as page 4's third table, recalculated through GetDesignWindP. It also
        /// relies on the normalWindAngle fields being set.
        /// </summary>
        private List<Fig66C_F_Page5_DesignWindPressure_Fields> GetFig66C_F_Page5_DesignWindPressureTwo()
        {
            try
            {
                List<Fig66C_F_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressure =
                    new List<Fig66C_F_Page5_DesignWindPressure_Fields>();
                float qqh = GetDesignWindQqh();
                float g = GetG();

                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "(1) PTR or NTR"
                        , normalWindAngleOne.ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.PTR_NTR_1).ToString("N2")));
                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "(2) PTR or NTR"
                        , normalWindAngleTwo.ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.PTR_NTR_2).ToString("N2")));
                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "(3) PTR or NTR"
                        , normalWindAngleThree.ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.PTR_NTR_3).ToString("N2")));
                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "(4) PTR or NTR"
                        , normalWindAngleFour.ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.PTR_NTR_4).ToString("N2")));
                objPage5_DesignWindPressure.Add(
                    new Fig66C_F_Page5_DesignWindPressure_Fields(
                        "Cp = -0.18"
                        , DesignWindSurfaceCp.ToString("N2")
                        , DesignWindUndersideCp.ToString("N2")
                        , qqh.ToString("N2")
                        , g.ToString("N2")
                        , GetDesignWindP(rowHeader.Cp).ToString("N2")));
                return objPage5_DesignWindPressure;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Returns an empty list when the checkbox is off, which leaves the page 5 table empty.
        /// When it is on, each row multiplies qp by a fixed GCpn; with qp = 20 the rows show 30 and
        /// -20.
        /// </summary>
        private List<Fig66C_F_Page5_CombinedNetPressure_Fields> GetFig66C_F_Page5_CombinedNetPressure()
        {
            try
            {
                List<Fig66C_F_Page5_CombinedNetPressure_Fields> objCombinedNetPressure =
                    new List<Fig66C_F_Page5_CombinedNetPressure_Fields>();
                // IsChecked.Value needs a definite checked state.
                // GetIncludeCombinedNetPressureValue uses == true instead, which also treats an
                // undetermined state as false.
                if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.Value)
                {
                    float kzth = GlobalData._GlobalReportAP.GetKzthParapet();
                    float kp = GetKp();
                    float qp = GetQp();
                    objCombinedNetPressure.Add(
                        new Fig66C_F_Page5_CombinedNetPressure_Fields(
                            "Windward"
                            , WindwardGCpn.ToString("N2")
                            , kp.ToString("N2")
                            , kzth.ToString("N2")
                            , qp.ToString("N2")
                            , (WindwardGCpn * qp).ToString("N2")));
                    objCombinedNetPressure.Add(
                        new Fig66C_F_Page5_CombinedNetPressure_Fields(
                            "Leeward"
                            , LeewardGCpn.ToString("N2")
                            , kp.ToString("N2")
                            , kzth.ToString("N2")
                            , qp.ToString("N2")
                            , (LeewardGCpn * qp).ToString("N2")));
                }
                return objCombinedNetPressure;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region page 6
        /// <summary>
        /// One row per height interval, with qz and p computed at each interval's upper height
        /// through GetDesignWinwardKz. Internal pressure, G and GCpi are the same in every row.
        /// </summary>
        private List<Fig66C_F_Page6_DesignWinwardWall_Fields> GetFig66C_F_Page6_DesignWinwardWall()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string userDefindeColumnText = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                // GetDesignWinwardKz rebuilds this array with identical inputs, so row i here and
                // row i there describe the same interval. Any change to the inputs must keep both
                // calls in step.
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, optHeightIndex, userDefindeColumnText);

                float fQqiPlus = GetDesignWindQiqhPlus();
                float fQqiMinus = GetDesignWindQiqhMinus();

                int i = 0;
                List<Fig66C_F_Page6_DesignWinwardWall_Fields> objDesignWinwardWall = new List<Fig66C_F_Page6_DesignWinwardWall_Fields>();
                // Order option 0 lists rows from the last index down to 0, and option 1 from 0 up.
                // Any other index yields an empty list without error.
                switch (optOrderIndex)
                {
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            objDesignWinwardWall.Add(
                                new Fig66C_F_Page6_DesignWinwardWall_Fields(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")
                                    , GetDesignWinwardKz(i).ToString("N2")
                                    , GlobalData._GlobalReportAP.Kzth.ToString("N2")
                                    , GlobalData._GlobalReportAP.Kd.ToString("N2")
                                    , GetDesignWinwardQqz(i).ToString("N2")
                                    , fQqiPlus.ToString("N2")
                                    , fQqiMinus.ToString("N2")
                                    , GetWallPressureWinwardCp.ToString("N2")
                                    , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                                    , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                                    , GetDesignWinwardPPlus(i).ToString("N2")
                                    , GetDesignWinwardPMinus(i).ToString("N2")));
                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objDesignWinwardWall.Add(
                                new Fig66C_F_Page6_DesignWinwardWall_Fields(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")
                                    , GetDesignWinwardKz(i).ToString("N2")
                                    , GlobalData._GlobalReportAP.Kzth.ToString("N2")
                                    , GlobalData._GlobalReportAP.Kd.ToString("N2")
                                    , GetDesignWinwardQqz(i).ToString("N2")
                                    , fQqiPlus.ToString("N2")
                                    , fQqiMinus.ToString("N2")
                                    , GetWallPressureWinwardCp.ToString("N2")
                                    , GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2")
                                    , GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")
                                    , GetDesignWinwardPPlus(i).ToString("N2")
                                    , GetDesignWinwardPMinus(i).ToString("N2")));
                        }
                        break;
                    default:
                        break;
                }

                return objDesignWinwardWall;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region page 7

        /// <summary>
        /// Fills Page7_ShearArray, Page7_FYbarArray and Page7_MomentArray as a side effect, then
        /// emits rows in the chosen order. Force, shear and moment are printed without decimals.
        /// </summary>
        private List<Fig66C_F_Page7_DesignWindForces_Fields> GetFig66C_F_Page7_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string userDefindeColumnText = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, optHeightIndex, userDefindeColumnText);

                // Must stay in this order, because Page7_GetMoment reads the shear and FYbar
                // arrays through the fields just assigned.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);

                int i = 0;
                List<Fig66C_F_Page7_DesignWindForces_Fields> objDesignWindForces = new List<Fig66C_F_Page7_DesignWindForces_Fields>();

                switch (optOrderIndex)
                {
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            objDesignWindForces.Add(
                                new Fig66C_F_Page7_DesignWindForces_Fields(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")
                                    , Area[i].ToString("N0")
                                    , GetDesignWinwardPPlus(i).ToString("N2")
                                    , GetDesignWindForcesForce(i).ToString("N0")
                                    , Page7_ShearArray[i].ToString("N0")
                                    , Page7_MomentArray[i].ToString("N0")));
                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objDesignWindForces.Add(
                                new Fig66C_F_Page7_DesignWindForces_Fields(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")
                                    , Area[i].ToString("N0")
                                    , GetDesignWinwardPPlus(i).ToString("N2")
                                    , GetDesignWindForcesForce(i).ToString("N0")
                                    , Page7_ShearArray[i].ToString("N0")
                                    , Page7_MomentArray[i].ToString("N0")));
                        }
                        break;
                    default:
                        break;
                }
                return objDesignWindForces;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region page 8
        /// <summary>
        /// Mirror of page 7, but based on GetDesignWinwardPMinus. The force column comes from
        /// Page8_GetDesignWindForcesForce.
        /// </summary>
        private List<Fig66C_F_Page8_DesignWindForces_Fields> GetFig66C_F_Page8_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int optOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string userDefindeColumnText = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, optHeightIndex, userDefindeColumnText);

                // Same ordering rule as on page 7: shear and FYbar must be filled before
                // Page8_GetMoment reads them.
                Page8_ShearArray = Page8_GetDesignWindForcesShear(HeightArray);
                Page8_FYbarArray = Page8_GetFYbar(HeightArray);
                Page8_MomentArray = Page8_GetMoment(HeightArray);

                int i = 0;
                List<Fig66C_F_Page8_DesignWindForces_Fields> objDesignWindForces = new List<Fig66C_F_Page8_DesignWindForces_Fields>();

                switch (optOrderIndex)
                {
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            objDesignWindForces.Add(
                                new Fig66C_F_Page8_DesignWindForces_Fields(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")
                                    , Area[i].ToString("N0")
                                    , GetDesignWinwardPMinus(i).ToString("N2")
                                    , Page8_GetDesignWindForcesForce(i).ToString("N0")
                                    , Page8_ShearArray[i].ToString("N0")
                                    , Page8_MomentArray[i].ToString("N0")));
                        }
                        break;
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objDesignWindForces.Add(
                                new Fig66C_F_Page8_DesignWindForces_Fields(
                                    HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2")
                                    , Area[i].ToString("N0")
                                    , GetDesignWinwardPMinus(i).ToString("N2")
                                    , Page8_GetDesignWindForcesForce(i).ToString("N0")
                                    , Page8_ShearArray[i].ToString("N0")
                                    , Page8_MomentArray[i].ToString("N0")));
                        }
                        break;
                    default:
                        break;
                }
                return objDesignWindForces;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region helper
        /// <summary>
        /// A continuous piecewise-linear function of the leeward wall input: -.5 up to 1, then
        /// rising to -.3 at 2 and -.2 at 4, and flat after that. For example, 1.5 gives -.4 and 3
        /// gives -.25.
        /// </summary>
        private float GetWallPressureLeewardCp()
        {
            try
            {
                float L_W = GetLeewardWall;
                return Convert.ToSingle(L_W <= 1 ? -.5 : L_W <= 2 ? L_W * .2 - .7 : L_W <= 4 ? L_W * .05 - .4 : -.2);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Two-way linear interpolation in _arrWindwardNormalToWind. First it interpolates by slope
        /// within the Hl row at the found index and within the next row. Then it interpolates
        /// between those two results by the Hl value.
        /// </summary>
        private float CalculateWinwardCp()
        {
            try
            {
                float fInHl = GetHl;

                float Theta = GetWinwardAngle; //Slope of Roof
                // Exactly 90 is moved to 89.99 before the lookups. The next line applies the same
                // rule again, so last_Theta equals Last_WindwardAngle.
                float Last_WindwardAngle = Theta == 90 ? 89.99f : Theta; //last theta (because the value cannot be 90)
                float last_Theta = Last_WindwardAngle == 90 ? 89.99f : Last_WindwardAngle; //last theta

                //sample value
                float hlRatio = fInHl;

                int IndexFor_hlRatio = GlobalData._GlobalReport.GetMatchIndex(fInHl, _arrWindwardNormalToWind, 1, 2);
                // Both caps keep the next index inside the table: 5 is the last row and 10 the
                // last column. At the edge, the index and the next index are the same cell.
                int IndexFor_hlRatio_plusOne = IndexFor_hlRatio == 5 ? 5 : IndexFor_hlRatio + 1;
                int IndexFor_Slope = GlobalData._GlobalReport.GetMatchIndexForRow(last_Theta, _arrWindwardNormalToWind, 1, 2);
                int IndexFor_Slope_PlusOne = IndexFor_Slope == 10 ? 10 : IndexFor_Slope + 1;

                float Two_by_Two_HL_PlusOne_SLP_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio_plusOne, IndexFor_Slope_PlusOne, 2, 2);
                float Two_by_Two_HL_PlusOne_SLP_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio_plusOne, IndexFor_Slope, 2, 2);
                float Two_by_Two_SLP_PlusOne_HL_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, IndexFor_Slope_PlusOne, 1, 2);
                float Two_by_Two_SLP_PlusOne_HL_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, IndexFor_Slope, 1, 2);
                float Two_by_Two_HL_Index_SLP_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio, IndexFor_Slope_PlusOne, 2, 2);
                float Two_by_Two_HL_Index_SLP_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio, IndexFor_Slope, 2, 2);
                float Two_by_Two_SLP_Index_HL_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio_plusOne, 1, 2, 1);
                float Two_by_Two_SLP_Index_HL_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio, 1, 2, 1);

                // Standard (v2 - v1) / (x2 - x1) * (x - x1) + v1 form along the slope breakpoints.
                // For example, if the lookups pick the 20 and 25 columns of the .5 row (-.4 and
                // -.3) and the slope is 22, the result is .02 * 2 - .4 = -.36.
                float Y1 = Last_WindwardAngle == 90 ? Two_by_Two_HL_Index_SLP_PlusOne - Two_by_Two_HL_Index_SLP_Index + Two_by_Two_HL_Index_SLP_Index : (Two_by_Two_HL_Index_SLP_PlusOne - Two_by_Two_HL_Index_SLP_Index) / (Two_by_Two_SLP_PlusOne_HL_PlusOne - Two_by_Two_SLP_PlusOne_HL_Index) * (last_Theta - Two_by_Two_SLP_PlusOne_HL_Index) + Two_by_Two_HL_Index_SLP_Index;
                float Y2 = Last_WindwardAngle == 90 ? Two_by_Two_HL_PlusOne_SLP_PlusOne - Two_by_Two_HL_PlusOne_SLP_Index + Two_by_Two_HL_PlusOne_SLP_Index : (Two_by_Two_HL_PlusOne_SLP_PlusOne - Two_by_Two_HL_PlusOne_SLP_Index) / (Two_by_Two_SLP_PlusOne_HL_PlusOne - Two_by_Two_SLP_PlusOne_HL_Index) * (last_Theta - Two_by_Two_SLP_PlusOne_HL_Index) + Two_by_Two_HL_PlusOne_SLP_Index;
                // Interpolates between Y1 and Y2 by the Hl value. With Y1 = -.5, Y2 = -.3 at
                // breakpoints .25 and .5 and Hl .3, this gives .8 * .05 - .5 = -.46. Above 999 the
                // slope term becomes 0, so cp equals Y1.
                float cp = (fInHl > 999 ? 0 : (Y2 - Y1) / (Two_by_Two_SLP_Index_HL_PlusOne - Two_by_Two_SLP_Index_HL_Index)) * (hlRatio - Two_by_Two_SLP_Index_HL_Index) + Y1;

                return cp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same interpolation as CalculateWinwardCp, but the values come from
        /// _arrWindwardNormalToWind_Second while the breakpoints still come from the first table.
        /// The result is replaced by .8 for slopes above 80.
        /// </summary>
        private float CalculateWinwardCp1()
        {
            try
            {
                float Zl = GetHl;

                float Theta = GetWinwardAngle; //Slope of Roof
                float Last_WindwardAngle = GetWinwardAngle == 90 ? 89.99f : GetWinwardAngle; //last theta (because the value cannot be 90)
                float last_Theta = Last_WindwardAngle == 90 ? 89.99f : Last_WindwardAngle; //last theta

                //sample value
                float hlRatio = Zl;

                int IndexFor_hlRatio = GlobalData._GlobalReport.GetMatchIndex(Zl, _arrWindwardNormalToWind, 1, 2);
                int IndexFor_hlRatio_plusOne = IndexFor_hlRatio == 5 ? 5 : IndexFor_hlRatio + 1;
                int IndexFor_Slope = GlobalData._GlobalReport.GetMatchIndexForRow(last_Theta, _arrWindwardNormalToWind, 1, 2);
                int IndexFor_Slope_PlusOne = IndexFor_Slope == 10 ? 10 : IndexFor_Slope + 1;

                float Two_by_Two_HL_PlusOne_SLP_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, IndexFor_hlRatio_plusOne, IndexFor_Slope_PlusOne, 2, 2);
                float Two_by_Two_HL_PlusOne_SLP_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, IndexFor_hlRatio_plusOne, IndexFor_Slope, 2, 2);
                float Two_by_Two_SLP_PlusOne_HL_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, IndexFor_Slope_PlusOne, 1, 2);
                float Two_by_Two_SLP_PlusOne_HL_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, IndexFor_Slope, 1, 2);
                float Two_by_Two_HL_Index_SLP_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, IndexFor_hlRatio, IndexFor_Slope_PlusOne, 2, 2);
                float Two_by_Two_HL_Index_SLP_Index = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, IndexFor_hlRatio, IndexFor_Slope, 2, 2);
                float Two_by_Two_HL_PlusOne_SLP_Index1 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio_plusOne, 1, 2, 1);
                float Two_by_Two_HL_Index_SLP_Index1 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, IndexFor_hlRatio, 1, 2, 1);

                // Here Y2 is the slope-interpolated value on the found Hl row and Y1 the value on
                // the next row, the reverse of the naming in CalculateWinwardCp. Y3 blends them
                // with Y2 as the base.
                float Y2 = Last_WindwardAngle == 90 ? Two_by_Two_HL_Index_SLP_PlusOne - Two_by_Two_HL_Index_SLP_Index + Two_by_Two_HL_Index_SLP_Index : (Two_by_Two_HL_Index_SLP_PlusOne - Two_by_Two_HL_Index_SLP_Index) / (Two_by_Two_SLP_PlusOne_HL_PlusOne - Two_by_Two_SLP_PlusOne_HL_Index) * (last_Theta - Two_by_Two_SLP_PlusOne_HL_Index) + Two_by_Two_HL_Index_SLP_Index;
                float Y1 = Last_WindwardAngle == 90 ? Two_by_Two_HL_PlusOne_SLP_PlusOne - Two_by_Two_HL_PlusOne_SLP_Index + Two_by_Two_HL_PlusOne_SLP_Index : (Two_by_Two_HL_PlusOne_SLP_PlusOne - Two_by_Two_HL_PlusOne_SLP_Index) / (Two_by_Two_SLP_PlusOne_HL_PlusOne - Two_by_Two_SLP_PlusOne_HL_Index) * (last_Theta - Two_by_Two_SLP_PlusOne_HL_Index) + Two_by_Two_HL_PlusOne_SLP_Index;
                float Y3 = Last_WindwardAngle == 90 ? Y1 - Y2 + Y2 : (Y1 - Y2) / (Two_by_Two_HL_PlusOne_SLP_Index1 - Two_by_Two_HL_Index_SLP_Index1) * (hlRatio - Two_by_Two_HL_Index_SLP_Index1) + Y2;
                // Tests the raw input slope. This is the same threshold that CPHiddenLabel uses to
                // print its footnote.
                float Y5 = Theta > 80 ? .8f : Y3;
                return Y5;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Interpolates the leeward table by the leeward slope input and the Hl value. Unlike
        /// CalculateWinwardCp, there is no special case above 999, so the Hl term is always
        /// applied.
        /// </summary>
        private float CalculateLeewardCp()
        {
            try
            {
                float fInHl = GetHl;

                float Theta = GetLeewardAngle; //Slope of Roof
                float Last_WindwardAngle = Theta == 90 ? 89.99f : Theta; //last theta (because the value cannot be 90)
                float last_Theta = Last_WindwardAngle == 90 ? 89.99f : Last_WindwardAngle; //last theta

                //sample value
                float hlRatio = fInHl;

                int IndexFor_Slope = GlobalData._GlobalReport.GetMatchIndexForRow(last_Theta, _arrLeewardNormalToWind, 1, 2);
                // Capped at 4 because the leeward table has only five columns.
                int IndexFor_Slope_PlusOne = IndexFor_Slope == 4 ? 4 : IndexFor_Slope + 1;
                int IndexFor_hlRatio = GlobalData._GlobalReport.GetMatchIndex(fInHl, _arrLeewardNormalToWind, 1, 2);
                int IndexFor_hlRatio_plusOne = IndexFor_hlRatio == 5 ? 5 : IndexFor_hlRatio + 1;

                float Two_by_Two_HL_PlusOne_SLP_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, IndexFor_hlRatio_plusOne, IndexFor_Slope_PlusOne, 2, 2);
                float Two_by_Two_HL_PlusOne_SLP_Index = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, IndexFor_hlRatio_plusOne, IndexFor_Slope, 2, 2);

                float Two_by_Two_SLP_PlusOne_HL_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, IndexFor_Slope_PlusOne, 1, 2);
                float Two_by_Two_SLP_PlusOne_HL_Index = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, IndexFor_Slope, 1, 2);

                float Two_by_Two_HL_Index_SLP_PlusOne = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, IndexFor_hlRatio, IndexFor_Slope_PlusOne, 2, 2);
                float Two_by_Two_HL_Index_SLP_Index = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, IndexFor_hlRatio, IndexFor_Slope, 2, 2);

                float Two_by_Two_SLP_PlusOne_HL_PlusOne_1 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, IndexFor_hlRatio_plusOne, 1, 2, 1);
                float Two_by_Two_SLP_PlusOne_HL_Index_1 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, IndexFor_hlRatio, 1, 2, 1);

                float Y1 = Last_WindwardAngle == 90 ? Two_by_Two_HL_Index_SLP_PlusOne - Two_by_Two_HL_Index_SLP_Index + Two_by_Two_HL_Index_SLP_Index : (Two_by_Two_HL_Index_SLP_PlusOne - Two_by_Two_HL_Index_SLP_Index) / (Two_by_Two_SLP_PlusOne_HL_PlusOne - Two_by_Two_SLP_PlusOne_HL_Index) * (last_Theta - Two_by_Two_SLP_PlusOne_HL_Index) + Two_by_Two_HL_Index_SLP_Index;
                float Y2 = Last_WindwardAngle == 90 ? Two_by_Two_HL_PlusOne_SLP_PlusOne - Two_by_Two_HL_PlusOne_SLP_Index + Two_by_Two_HL_PlusOne_SLP_Index : (Two_by_Two_HL_PlusOne_SLP_PlusOne - Two_by_Two_HL_PlusOne_SLP_Index) / (Two_by_Two_SLP_PlusOne_HL_PlusOne - Two_by_Two_SLP_PlusOne_HL_Index) * (last_Theta - Two_by_Two_SLP_PlusOne_HL_Index) + Two_by_Two_HL_PlusOne_SLP_Index;
                float cp = (Y2 - Y1) / (Two_by_Two_SLP_PlusOne_HL_PlusOne_1 - Two_by_Two_SLP_PlusOne_HL_Index_1) * (hlRatio - Two_by_Two_SLP_PlusOne_HL_Index_1) + Y1;

                return cp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Interpolates each of the four value columns of _arrNormalWindAngle by the Hl value
        /// alone, with no slope, between the row found for Hl and the next row. The results are
        /// stored in the four normalWindAngle fields instead of being returned.
        /// </summary>
        private void CalculateNormalWindAngle()
        {
            try
            {
                float Two_by_Two_Zl_Row1 = GetHl;

                float sampleValue = Two_by_Two_Zl_Row1;

                int Index_zl = GlobalData._GlobalReport.GetMatchIndex(Two_by_Two_Zl_Row1, _arrNormalWindAngle, 1, 2);
                int IndexPlus1_zl = Index_zl + 1;

                float Two_by_Two_ZL_Index_Col1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index_zl, 1, 2, 1);
                float Two_by_Two_Zl_PlusOneCol1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, IndexPlus1_zl, 1, 2, 1);

                float Two_by_Two_ZL_Index_Col2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index_zl, 1, 2, 2);
                float Two_by_Two_ZL_PlusOneCol2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, IndexPlus1_zl, 1, 2, 2);

                float Two_by_Two_ZL_Index_Col3 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index_zl, 1, 2, 3);
                float Two_by_Two_ZL_PlusOneCol3 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, IndexPlus1_zl, 1, 2, 3);

                float Two_by_Two_ZL_Index_Col4 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index_zl, 1, 2, 4);
                float Two_by_Two_ZL_PlusOneCol4 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, IndexPlus1_zl, 1, 2, 4);

                float Two_by_Two_ZL_Index_Col5 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index_zl, 1, 2, 5);
                float Two_by_Two_ZL_PlusOneCol5 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, IndexPlus1_zl, 1, 2, 5);

                // Each series uses the same Hl breakpoints. For a column holding -.9 at .5 and -.7
                // at 1, an Hl of .75 gives .4 * .25 - .9 = -.8.
                float Y1 = ((Two_by_Two_ZL_PlusOneCol2 - Two_by_Two_ZL_Index_Col2) / (Two_by_Two_Zl_PlusOneCol1 - Two_by_Two_ZL_Index_Col1)) * (sampleValue - Two_by_Two_ZL_Index_Col1) + Two_by_Two_ZL_Index_Col2;
                float Y2 = ((Two_by_Two_ZL_PlusOneCol3 - Two_by_Two_ZL_Index_Col3) / (Two_by_Two_Zl_PlusOneCol1 - Two_by_Two_ZL_Index_Col1)) * (sampleValue - Two_by_Two_ZL_Index_Col1) + Two_by_Two_ZL_Index_Col3;
                float Y3 = ((Two_by_Two_ZL_PlusOneCol4 - Two_by_Two_ZL_Index_Col4) / (Two_by_Two_Zl_PlusOneCol1 - Two_by_Two_ZL_Index_Col1)) * (sampleValue - Two_by_Two_ZL_Index_Col1) + Two_by_Two_ZL_Index_Col4;
                float Y4 = ((Two_by_Two_ZL_PlusOneCol5 - Two_by_Two_ZL_Index_Col5) / (Two_by_Two_Zl_PlusOneCol1 - Two_by_Two_ZL_Index_Col1)) * (sampleValue - Two_by_Two_ZL_Index_Col1) + Two_by_Two_ZL_Index_Col5;

                normalWindAngleOne = Y1;
                normalWindAngleTwo = Y2;
                normalWindAngleThree = Y3;
                normalWindAngleFour = Y4;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Product of the shared factors with Kh. For example, .00256 * .85 * 1 * .85 * 100² * 1 *
        /// 1 = 18.50. UnitPressureValue converts the result into the report's pressure unit.
        /// </summary>
        private float GetDesignWindQqh()
        {
            try
            {
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant
                        * GlobalData._GlobalReportAP.Kh
                        * GlobalData._GlobalReportAP.Kzth
                        * GlobalData._GlobalReportAP.Kd
                        * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                        * GlobalData._GlobalReportAP.ImportanceFactor
                        * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float fReturn = 0;
                // Option 1 uses Kh, so the result equals qh. Option 2 replaces Kh with the Kz from
                // GetKzz1Value at the user's height. Any other index leaves the result at 0, which
                // removes the internal-pressure term from every p+ value.
                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure))
                {
                    case 1:
                        fReturn = Convert.ToSingle(GlobalData._GlobalReportAP.Constant
                                * GlobalData._GlobalReportAP.Kh
                                * GlobalData._GlobalReportAP.Kzth
                                * GlobalData._GlobalReportAP.Kd
                                * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                                * GlobalData._GlobalReportAP.ImportanceFactor
                                * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                    case 2:
                        fReturn = Convert.ToSingle(GlobalData._GlobalReportAP.Constant
                                * GetKzz1Value()
                                * GlobalData._GlobalReportAP.Kzth
                                * GlobalData._GlobalReportAP.Kd
                                * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                                * GlobalData._GlobalReportAP.ImportanceFactor
                                * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                    default:
                        break;
                }

                return fReturn;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The same product as GetDesignWindQqh. It does not depend on the velocity-pressure
        /// option.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant
                        * GlobalData._GlobalReportAP.Kh
                        * GlobalData._GlobalReportAP.Kzth
                        * GlobalData._GlobalReportAP.Kd
                        * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                        * GlobalData._GlobalReportAP.ImportanceFactor
                        * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// p+ = qh * G * Cp - qi+ * GCpi+, with Cp chosen by rowHeader. For example, qh 18.5, G
        /// .85, Cp -.5, qi 18.5 and GCpi .18 give -7.86 - 3.33 = -11.19.
        /// </summary>
        private float GetDesignWindPPlus(rowHeader rowHeader)
        {
            try
            {
                float qqh = GetDesignWindQqh();
                float g = GetG();
                float Cp = 0;
                float qiqh = GetDesignWindQiqhPlus();
                float gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float minPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case rowHeader.Leeward_wall:
                        Cp = GetWallPressureLeewardCp();
                        break;
                    case rowHeader.Side_wall:
                        Cp = GetWallPressureSideWallCp;
                        break;
                    case rowHeader.Windward_NTR_1:
                        Cp = CalculateWinwardCp();
                        break;
                    case rowHeader.Windward_NTR_2:
                        Cp = CalculateWinwardCp1();
                        break;
                    case rowHeader.Leeward_NTR:
                        Cp = CalculateLeewardCp();
                        break;
                    case rowHeader.PTR_NTR_1:
                        Cp = normalWindAngleOne;
                        break;
                    case rowHeader.PTR_NTR_2:
                        Cp = normalWindAngleTwo;
                        break;
                    case rowHeader.PTR_NTR_3:
                        Cp = normalWindAngleThree;
                        break;
                    case rowHeader.PTR_NTR_4:
                        Cp = normalWindAngleFour;
                        break;
                    case rowHeader.Cp:
                        Cp = DesignWindSurfaceCp;
                        break;
                    default:
                        break;
                }

                // A magnitude below MinPressure is raised to MinPressure and keeps its sign. With
                // MinPressure 16, -11.19 becomes -16. An exact 0 stays 0, because Math.Sign(0) is
                // 0.
                float result = Math.Abs((qqh * g * Cp) - (qiqh * gcpi)) < minPressure ? Math.Sign((qqh * g * Cp) - (qiqh * gcpi)) * minPressure : (qqh * g * Cp) - (qiqh * gcpi);

                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same as GetDesignWindPPlus, but with qi- and GcpiMinus1 in the internal-pressure term.
        /// The same minimum-pressure rule applies.
        /// </summary>
        private float GetDesignWindPMinus(rowHeader rowHeader)
        {
            try
            {
                float qqh = GetDesignWindQqh();
                float g = GetG();
                float Cp = 0;
                float qiqh = GetDesignWindQiqhMinus();
                float gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float minPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case rowHeader.Leeward_wall:
                        Cp = GetWallPressureLeewardCp();
                        break;
                    case rowHeader.Side_wall:
                        Cp = GetWallPressureSideWallCp;
                        break;
                    case rowHeader.Windward_NTR_1:
                        Cp = CalculateWinwardCp();
                        break;
                    case rowHeader.Windward_NTR_2:
                        Cp = CalculateWinwardCp1();
                        break;
                    case rowHeader.Leeward_NTR:
                        Cp = CalculateLeewardCp();
                        break;
                    case rowHeader.PTR_NTR_1:
                        Cp = normalWindAngleOne;
                        break;
                    case rowHeader.PTR_NTR_2:
                        Cp = normalWindAngleTwo;
                        break;
                    case rowHeader.PTR_NTR_3:
                        Cp = normalWindAngleThree;
                        break;
                    case rowHeader.PTR_NTR_4:
                        Cp = normalWindAngleFour;
                        break;
                    case rowHeader.Cp:
                        Cp = DesignWindSurfaceCp;
                        break;
                    default:
                        break;
                }

                float result = Math.Abs((qqh * g * Cp) - (qiqh * gcpi)) < minPressure ? Math.Sign((qqh * g * Cp) - (qiqh * gcpi)) * minPressure : (qqh * g * Cp) - (qiqh * gcpi);

                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Selects between an empty prefix and the qz wording according to the velocity-pressure
        /// option.
        /// </summary>
        private string GetQiHiddenText()
        {
            string[] s1 = new string[] { "", "* qz, where z = " };

            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);

            return GlobalReport.Instance.Choose(index, s1);
        }

        /// <summary>
        /// Option 1 shows the height text exactly as typed. Option 2 parses it, so non-numeric text
        /// throws here, and prints it to two decimals with " ft". Other options produce an empty
        /// value.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string sQiValue = String.Empty;
            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
            if (index == 1)
            {
                sQiValue = GlobalData.F66_txtQiqz.Text;
            }
            else if (index == 2)
            {
                float qiQz = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                sQiValue = qiQz.ToString("N2") + " ft";
            }

            string[] s1 = new string[] { "", sQiValue };

            return GlobalReport.Instance.Choose(index, s1);
        }

        /// <summary>
        /// Footnote text keyed to the same test (slope above 80) that forces .8 in
        /// CalculateWinwardCp1.
        /// </summary>
        private string CPHiddenLabel
        {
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

        /// <summary>
        /// p = qh * G * (Cp - .8). For Cp -.18 with qh 18.5 and G .85 this gives -15.41, before the
        /// MinPressure rule is applied.
        /// </summary>
        private float GetDesignWindP(rowHeader rowHeader)
        {
            try
            {
                float qqh = GetDesignWindQqh();
                float g = GetG();
                float Cp = 0;
                float gcpi = DesignWindUndersideCp;
                float minPressure = GlobalData._GlobalReport.MinPressure;

                switch (rowHeader)
                {
                    case rowHeader.Windward_NTR_1:
                        Cp = CalculateWinwardCp();
                        break;
                    case rowHeader.Windward_NTR_2:
                        Cp = CalculateWinwardCp1();
                        break;
                    case rowHeader.Leeward_NTR:
                        Cp = CalculateLeewardCp();
                        break;
                    case rowHeader.PTR_NTR_1:
                        Cp = normalWindAngleOne;
                        break;
                    case rowHeader.PTR_NTR_2:
                        Cp = normalWindAngleTwo;
                        break;
                    case rowHeader.PTR_NTR_3:
                        Cp = normalWindAngleThree;
                        break;
                    case rowHeader.PTR_NTR_4:
                        Cp = normalWindAngleFour;
                        break;
                    case rowHeader.Cp:
                        Cp = DesignWindSurfaceCp;
                        break;
                    default:
                        break;
                }

                // Same minimum-magnitude rule as in GetDesignWindPPlus, applied to the single
                // product.
                float result = Math.Abs(qqh * g * (Cp - gcpi)) < minPressure ? Math.Sign(qqh * g * (Cp - gcpi)) * minPressure : qqh * g * (Cp - gcpi);

                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 2.01 * (elevation / zg)^(2 / alpha). For elevation 40, zg 900 and alpha 9.5 this is 2.01
        /// * .5192 = 1.04. No lower height bound is applied here.
        /// </summary>
        private float GetKp()
        {
            try
            {
                return Convert.ToSingle(2.01f * Math.Pow(ParapetElevation / GlobalData._GlobalReportAP.Zg, 2 / GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same product as qh, but with Kp and the parapet Kzt in place of Kh and Kzth.
        /// </summary>
        private float GetQp()
        {
            try
            {
                float kp = GetKp();
                float kzth = GlobalData._GlobalReportAP.GetKzthParapet();

                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant
                        * kp
                        * kzth
                        * GlobalData._GlobalReportAP.Kd
                        * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                        * GlobalData._GlobalReportAP.ImportanceFactor
                        * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Kz at the upper height of interval index. With main-wind option 1, the height is raised
        /// to 100 for category "A", to 30 for "B", and to 15 otherwise. Other options raise it to
        /// 15 only.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int optHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                string userDefindeColumnText = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, optHeightIndex, userDefindeColumnText);

                int optMainWindSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);

                float hi = HeightArray[index, 1];
                float fAlpha = GlobalData._GlobalReportAP.Alpha;
                float fzg = GlobalData._GlobalReportAP.Zg;
                string sCategory = GlobalData._GlobalReportAP.Category;

                // The category tests are exact, case-sensitive string comparisons. Category B with
                // an upper height of 20 uses 30; then zg 1200 and alpha 7 give 2.01 *
                // (30/1200)^.2857 = .70.
                return Convert.ToSingle(optMainWindSelectedIndex == 1 ? (2.01f * Math.Pow(((hi < 100) && (sCategory == "A") ? 100 : (hi < 30) && (sCategory == "B") ? 30 : (hi < 15) ? 15 : hi) / fzg, (2 / fAlpha)))
                                    : (2.01f * Math.Pow(((hi < 15) ? 15 : hi) / fzg, (2 / fAlpha))));
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// qz for one interval, using Kz from GetDesignWinwardKz with the same shared factors as
        /// qh.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float kz = GetDesignWinwardKz(index);
                float kzth = GlobalData._GlobalReportAP.Kzth;
                float kd = GlobalData._GlobalReportAP.Kd;

                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant
                        * kz
                        * kzth
                        * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                        * kd
                        * GlobalData._GlobalReportAP.ImportanceFactor
                        * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// p+ = qz * G * .8 - qi+ * GCpi+ for one interval, with the MinPressure rule. For example,
        /// qz 15, G .85, qi 18.5 and GCpi .18 give 10.2 - 3.33 = 6.87.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float qqz = GetDesignWinwardQqz(index);
                float gcpn = GetWallPressureWinwardCp;
                float qiqh = GetDesignWindQiqhPlus();
                float GCpi = GlobalData._GlobalReportAP.GcpiPlus1;
                float g = Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle(Math.Abs((qqz * g * gcpn) - (qiqh * GCpi)) < minPressure ? Math.Sign((qqz * g * gcpn) - (qiqh * GCpi)) * minPressure : (qqz * g * gcpn) - (qiqh * GCpi));
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Uses qi- and GcpiMinus1. This is the pressure used for page 8 forces.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float qqz = GetDesignWinwardQqz(index);
                float gcpn = GetWallPressureWinwardCp;
                float qiqh = GetDesignWindQiqhMinus();
                float GCpi = GlobalData._GlobalReportAP.GcpiMinus1;
                float g = Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle(Math.Abs((qqz * g * gcpn) - (qiqh * GCpi)) < minPressure ? Math.Sign((qqz * g * gcpn) - (qiqh * GCpi)) * minPressure : (qqz * g * gcpn) - (qiqh * GCpi));
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Running sum from the last interval down to 0, so shear[i] is the sum of the forces at
        /// indices i and above. Forces 10, 20 and 30 give the array 60, 50, 30.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int col3 = HeightArray.GetUpperBound(0);
                float[] arrShear = new float[col3 + 1];
                for (int i = col3; i >= 0; i--)
                {
                    if (i == col3)
                    {
                        shearValue = arrShear[i] = GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = arrShear[i] = GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                // Reset so later readers of the field do not see this run's total.
                shearValue = 0;
                return arrShear;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Running sum of force * (lower + upper) / 2 from the last interval down. Each entry is
        /// the first moment of forces i and above about the zero height.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int col = HeightArray.GetUpperBound(0);
                float[] arrFYbar = new float[col + 1];

                for (int i = col; i >= 0; i--)
                {
                    if (i == col)
                    {
                        fYbar = (GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0])) / 2;
                        arrFYbar[i] = fYbar;
                    }
                    else
                    {
                        fYbar = ((GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0])) / 2) + fYbar;
                        arrFYbar[i] = fYbar;
                    }
                }

                fYbar = 0;

                return arrFYbar;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Moment about the lower height of interval i: FYbar minus shear times HeightArray[i,0],
        /// divided by the force unit and multiplied by the moment unit. With 100 on [0,10] and 50
        /// on [10,20], the upper entry is 750 - 500 = 250 and the lower is 1250.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int col3 = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[col3 + 1];
                for (int i = col3; i >= 0; i--)
                {
                    // M=(FYbar-(V*Height.row(i,1.stY)))/$E$13*$E$12"
                    Page7_MomentArray[i] = (Page7_FYbarArray[i] - (Page7_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page7_MomentArray;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Area times p+. Dividing by UnitPressureValue undoes the unit factor built into qz before
        /// the force unit is applied. With area 100, p 20 and unit values 1, the force is 2000.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                //=H4 * (K4 / $D$48) * $E$12
                float p = GetDesignWinwardPPlus(index);
                return Area[index] * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Same as GetDesignWindForcesForce, but with the p- pressure.
        /// </summary>
        private float Page8_GetDesignWindForcesForce(int index)
        {
            try
            {
                //=H4 * (K4 / $D$48) * $E$12
                float p = GetDesignWinwardPMinus(index);
                return Area[index] * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same running sum as Page7_GetDesignWindForcesShear, based on page 8 forces.
        /// </summary>
        private float[] Page8_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int col3 = HeightArray.GetUpperBound(0);
                float[] arrShear = new float[col3 + 1];
                for (int i = col3; i >= 0; i--)
                {
                    if (i == col3)
                    {
                        shearValue = arrShear[i] = Page8_GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = arrShear[i] = Page8_GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                shearValue = 0;
                return arrShear;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The field is not reset after the loop. The first iteration assigns rather than adds, so
        /// any value left in fYbar does not affect this array.
        /// </summary>
        private float[] Page8_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int col = HeightArray.GetUpperBound(0);
                float[] arrFYbar = new float[col + 1];

                for (int i = col; i >= 0; i--)
                {
                    if (i == col)
                    {
                        fYbar = (Page8_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0])) / 2;
                        arrFYbar[i] = fYbar;
                    }
                    else
                    {
                        fYbar = ((Page8_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0])) / 2) + fYbar;
                        arrFYbar[i] = fYbar;
                    }
                }

                return arrFYbar;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same formula as Page7_GetMoment, reading the page 8 shear and FYbar fields.
        /// </summary>
        private float[] Page8_GetMoment(float[,] HeightArray)
        {
            try
            {
                int col3 = HeightArray.GetUpperBound(0);
                Page8_MomentArray = new float[col3 + 1];
                for (int i = col3; i >= 0; i--)
                {
                    // M=(FYbar-(V*Height.row(i,1.stY)))/$E$13*$E$12"
                    Page8_MomentArray[i] = (Page8_FYbarArray[i] - (Page8_ShearArray[i] * HeightArray[i, 0])) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page8_MomentArray;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Header text chosen by the velocity-pressure option, matching the qi+ source used in
        /// GetDesignWindQiqhPlus.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);

                string[] collection = new string[2] { "qi+ = qh", "qi+ = qz *" };
                return GlobalData._GlobalReport.Choose(index, collection);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// A new GustFactor is created on every call, so G reflects the current inputs each time it
        /// is used.
        /// </summary>
        private float GetG()
        {
            try
            {
                Helper.GustFactor objGustFactor = new Helper.GustFactor();
                return objGustFactor.G;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Kz at the user's qi height, raised to at least 15: 2.01 * (z / zg)^(2 / alpha). A height
        /// of 10 becomes 15; with zg 900 and alpha 9.5 the result is 2.01 * .4224 = .85.
        /// </summary>
        private float GetKzz1Value()
        {
            try
            {
                float qiqz = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                return Convert.ToSingle(2.01 * Math.Pow((qiqz < 15 ? 15 : qiqz) / GlobalData._GlobalReportAP.Zg, 2 / GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Method to get Value of combined net pressure include the reporting file or not.
        /// </summary>
        public string GetIncludeCombinedNetPressureValue()
        {
            try
            {
                // Comparing with true maps both unchecked and undetermined (null) states to
                // "False".
                if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked == true)
                {
                    return "True";
                }

                return "False";
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Recomputes the area-dependent cells in two tables from the area input, each as -1.3
        /// times a factor. The first factor is 1 up to an area of 100, a power curve up to 1000,
        /// and .8 above that. The second factor is 1, then linear to .9 at 200 and .8 at 1000, and
        /// .8 above.
        /// </summary>
        private void AssignArrayValues()
        {
            double NumRound = 0;
            float DefineyFormArrZone =0;
            try
            {
                #region LFRS design
                float ftxtFig66_Area = GetFig66_Area;
                // Area 500 gives 1.5454 * 500^-.0959 = .8515. Multiplying by -1.3 then gives
                // -1.107 for the slope-10 cells of the Hl 1 and 1000 rows.
                NumRound =ftxtFig66_Area <= 100 ? 1 : ftxtFig66_Area <= 1000 ? 1.5454 * Math.Pow(ftxtFig66_Area, -0.0959) : 0.8;
                DefineyFormArrZone  =Convert.ToSingle( NumRound * -1.3);
                _arrWindwardNormalToWind[4, 1] =  DefineyFormArrZone;
                _arrWindwardNormalToWind[5, 1] =  DefineyFormArrZone;

                float TempVar = 0;
                // The branches meet at their boundaries: .9 at 200 from both linear pieces, and .8
                // at 1000. Area 150 gives .95 and a cell value of -1.235, and area 500 gives .8625
                // and -1.121.
                if (ftxtFig66_Area <= 100)
                {
                    TempVar = 1;
                }
                else if (ftxtFig66_Area <= 200)
                {
                    TempVar = -.001f * ftxtFig66_Area + 1.1f;
                }
                else if (ftxtFig66_Area > 1000)
                {
                    TempVar = .8f;
                }
                else if (ftxtFig66_Area <= 1000)
                {
                    TempVar = -.000125f * ftxtFig66_Area + .925f;
                }

                DefineyFormArrZone = -1.3f * TempVar;
                // Only the first value column of the Hl 1 and 1000 rows changes. The other three
                // series keep their fixed values.
                _arrNormalWindAngle[3, 1] =  DefineyFormArrZone;
                _arrNormalWindAngle[4, 1] =  DefineyFormArrZone;
                #endregion
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
    }
}
