/*
 * Builds a ReportViewer report of wind pressures and forces on a building, with GetReportData as
 * the entry point. That method fills report parameters from job, site, topography and GustFactor
 * objects, prepares row lists for each subreport, and binds those lists when the viewer raises
 * SubreportProcessing. Instance fields carry state between the steps: ComputeValues sets qh, the
 * parapet elevation and the top height of each interval; AssignArrayValues rewrites cells of the
 * Cp lookup tables from the entered area; CalculateNormalWindAngle stores four interpolated
 * coefficients. Roof coefficients come from interpolation over the embedded tables by the Hl value
 * and the roof angle, and pressures combine qh or qz, G, Cp and an internal term, floored at a
 * minimum magnitude. Interval forces are then summed from the top down into shear and moment
 * arrays for two internal-pressure cases, so the call order inside GetReportData matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.Topogarphy_SubReport;
using System.Windows;
using System.Windows.Forms;

namespace WindAnalysis.Report.Fig27_4_1_RationalG
{
    /// <summary>
    /// Implements IReport for one report run. Almost every computed value lives in instance fields
    /// that GetReportData fills in a fixed order, so the private builders and calculators give
    /// meaningful results only after the steps that feed them have run on the same instance.
    /// </summary>
    public class Fig27_4_1_RationalG : IReport
    {
        /// <summary>
        /// Holds the four coefficients CalculateNormalWindAngle interpolates from
        /// _arrNormalWindAngle. They stay 0 until that method runs, and the PTR/NTR rows on pages 4
        /// and 5 and the PTR_NTR cases of the pressure methods read them directly.
        /// </summary>
        private float normalWindAngleOne = new float();
        private float normalWindAngleTwo = new float();
        private float normalWindAngleThree = new float();
        private float normalWindAngleFour = new float();
        /// <summary>
        /// Holds the per-interval areas from AreaCalculation, indexed like the rows of the height
        /// interval array. GetReportData sets it just before the page 7 and page 8 builders, which
        /// index it with the same row index they use for heights.
        /// </summary>
        private float[] Area;
        /// <summary>
        /// Page 7 arrays use the windward pressure with the positive internal term. Shear and FYbar
        /// are running sums from the top interval down, and the moment array is derived from both,
        /// so all three share one index per interval.
        /// </summary>
        private float[] Page7_ShearArray;
        private float[] Page7_FYbarArray;
        private float[] Page7_MomentArray;

        /// <summary>
        /// Page 8 mirrors page 7 but every force comes from GetDesignWinwardPMinus, the case with
        /// qh and the negative internal coefficient.
        /// </summary>
        private float[] Page8_ShearArray;
        private float[] Page8_FYbarArray;
        private float[] Page8_MomentArray;

        /// <summary>
        /// Holds the top elevation of each height interval (column 1 of the interval array), filled
        /// by ComputeValues. GetDesignWinwardPPlus and GetDesignWinwardPMinus look up qz from it by
        /// the row index the builders pass, so its length must match the interval array they
        /// rebuild.
        /// </summary>
        private float[] Z_Array;

        /// <summary>
        /// Holds the velocity pressure at mean roof height, set by ComputeValues. It is the
        /// external-pressure multiplier for every roof, leeward wall and side wall row, and
        /// GetDesignWindQiqhMinus always returns it.
        /// </summary>
        private float qh = new float();
        private float ParapetElevation = new float();
        private float MeanRoofHeight = new float();
        /// <summary>
        /// These running totals are shared by the shear and FYbar loops of both pages. Each loop
        /// assigns them outright at the top interval before adding to them, so a value left from an
        /// earlier loop never enters the first term.
        /// </summary>
        float shearValue = new float();
        float fYbar = new float();

        /// <summary>
        /// Recreated in ComputeValues and in each interval-based builder, which calls
        /// HeightIntervalArray with the same global inputs.
        /// </summary>
        private WindCalculation objWindCalculation = null;

        /// <summary>
        /// Row lists prepared in GetReportData and handed unchanged to the matching subreport in
        /// LocalReport_SubreportProcessing.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page2_EnclosureClassification_Fields> objEnclosureClassification = null;
        private List<Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields> objWallPressureCoefficient = null;
        private List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> objDesignWindPressure = null;
        private List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> objDesignWindPressureTwo = null;
        private List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> objDesignWindPressureThree = null;

        private List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressure = null;
        private List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields> objPage5_DesignWindPressureTwo = null;
        private List<Fig27_4_1_RationalG_Page5_ParapetPressure_Fields> objParapetPressure = null;
        private List<Fig27_4_1_RationalG_Page6_DesignWinwardWall_Fields> objDesignWinwardWall = null;
        private List<Fig27_4_1_RationalG_Page7_DesignWindForces_Fields> objDesignWindForces = null;

        private List<Fig27_4_1_RationalG_Page8_DesignWindForces_Fields> objPage8_DesignWindForces = null;
        #region Private Properties

        /// <summary>
        /// Parses the Hl text box on every read; non-numeric text makes Convert.ToSingle throw
        /// FormatException, which reaches the caller through every Cp calculation.
        /// </summary>
        private float GetHl
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtHl.Text);
            }
        }

        /// <summary>
        /// Parses the windward angle box on every read. CalculateWinwardCp and CalculateWinwardCp1
        /// use it for the column lookup, and CPHiddenLabel uses it for the 80 degree test.
        /// </summary>
        private float GetWinwardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtWindward.Text);
            }
        }

        /// <summary>
        /// Parses the leeward angle box; only CalculateLeewardCp uses it.
        /// </summary>
        private float GetLeewardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtLeeward.Text);
            }
        }

        /// <summary>
        /// Fixed windward wall Cp of 0.8, used for every height row on page 6 and in both windward
        /// wall pressure methods.
        /// </summary>
        private float GetWallPressureWinwardCp
        {
            get
            {
                float result = 0.8f;
                return result;
            }
        }

        /// <summary>
        /// Parses the leeward wall box. GetWallPressureLeewardCp turns this ratio into a Cp, and
        /// the page 4 coefficient table prints it.
        /// </summary>
        private float GetLeewardWall
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtLeewardWall.Text);
            }
        }

        /// <summary>
        /// Fixed side wall Cp of -0.7, used by the page 4 tables and the Side_wall pressure case.
        /// </summary>
        private float GetWallPressureSideWallCp
        {
            get
            {
                return -0.7f;
            }
        }

        /// <summary>
        /// Unit labels are passed to the report as plain string parameters, so the report shows
        /// whatever GlobalReport currently holds.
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
        /// Fixed Cp of -0.18, used for the rows labelled with that value on pages 4 and 5 and for
        /// the rowHeader.Cp case.
        /// </summary>
        public float DesignWindSurfaceCp
        {
            get
            {
                return -0.18f;
            }
        }

        /// <summary>
        /// Fixed value 0.8. Page 5 prints it as the underside coefficient, and GetDesignWindP
        /// subtracts it from Cp in place of an internal pressure term.
        /// </summary>
        private float DesignWindUndersideCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// Parapet GCpn of 1.5 for the windward face; the parapet table multiplies it by qz at the
        /// parapet elevation.
        /// </summary>
        private float WindwardGCpn
        {
            get
            {
                return System.Convert.ToSingle(1.5);
            }
        }

        /// <summary>
        /// Parapet GCpn of -1 for the leeward face, applied to the same qz as the windward value.
        /// </summary>
        private float LeewardGCpn
        {
            get
            {
                return System.Convert.ToSingle(-1);
            }
        }

        /// <summary>
        /// Parses the area box. AssignArrayValues uses this value to compute the reduced Cp cells
        /// it writes into the lookup tables.
        /// </summary>
        private float GetFig66_Area
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtArea.Text);
            }
        }

        /// <summary>
        /// Reads the velocity-pressure option through the helper whose name ends in With1 and lets
        /// GlobalReport.Choose pick between the qh label and the qz label for the header.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int selectedValue = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_1_optVelocityPressure);
                string[] Cases ={ "qi+ = qh", "qi+ = qz *" };
                return GlobalData._GlobalReport.Choose(selectedValue, Cases);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a new GustFactor on every call and returns its G. The row builders and pressure
        /// methods each call this, so every row repeats the construction.
        /// </summary>
        private float GetG()
        {
            try
            {
                GustFactor objGustFactor = new GustFactor();
                return objGustFactor.G;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// IsChecked is a nullable bool: only true gives "True", while false and null both give
        /// "False". The result is sent as the ParapetPressure string parameter.
        /// </summary>
        public string GetIncludeParapetPressureValue()
        {
            try
            {
                if (GlobalData.F27_4_1_chkIncludeParapet.IsChecked == true && GlobalData.F27_4_1_chkIncludeParapet.IsChecked != null)
                    return "True";
                else
                    return "False";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Report Data

        /// <summary>
        /// Sets the shared state the pressure methods need: mean roof height, the top height of
        /// each interval, qh and the parapet elevation. It must run before any builder, since
        /// GetDesignWinwardPPlus/Minus index Z_Array and every roof row uses qh.
        /// </summary>
        public void ComputeValues()
        {
            MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
            int heightIntervalSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
            string strUserDefindeGridHeight = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
            objWindCalculation = new WindCalculation();
            // Each row of HeightArray is one height interval. Column 0 and column 1 are its two
            // bounds, printed as "a  -  b", and column 1 is the height used for qz.
            float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, heightIntervalSelectedIndex, strUserDefindeGridHeight);
            int i = 0;
            // GetUpperBound(0) is the last row index, so adding 1 gives one slot per interval. The
            // reverse loop still fills every slot once.
            Z_Array = new float[HeightArray.GetUpperBound(0) + 1];
            for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
            {
                Z_Array[i] = HeightArray[i, 1];

            }
            // qh is taken at the mean roof height read again from _GlobalReportAP, the same value
            // stored in MeanRoofHeight above.
            qh = GlobalData.QzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight);
            // The parapet elevation is parsed here even when the parapet box is unchecked, so this
            // box must hold a number for any report to build.
            ParapetElevation = Convert.ToSingle(GlobalData.F27_4_1_txtParapetElevation.Text);
        }

        /// <summary>
        /// Runs the report pipeline in a fixed order: ComputeValues, header parameters,
        /// AssignArrayValues, the Cp parameters, CalculateNormalWindAngle, the subreport lists,
        /// areas, the page 7 and 8 forces, and then SetParameters and the subreport handler. Later
        /// steps read fields set by earlier ones, so reordering changes the results or throws.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                #region Axilary class instantiation

                // Must come first: qh, Z_Array and ParapetElevation feed almost every value
                // computed below.
                ComputeValues();

                // Embedded resource name of the report definition. Every parameter name set below
                // and every dataset name bound in the handler must exist in that definition.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_1_RationalG.Fig27_4_1_RationalG.rdlc";

                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                ReportParameter _companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter _project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter _subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter _location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter _file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter _date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter _eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
                ReportParameter _equalTo = new ReportParameter("equalTo", "=");
                // The parapet flag goes to the report as the string "True" or "False".
                ReportParameter _ParapetPressure = new ReportParameter("ParapetPressure", GetIncludeParapetPressureValue());

                ReportParameter _unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter _unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter _unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);

                Fig27_4_1_RationalG_Report_Parameters objReportParameters = new Fig27_4_1_RationalG_Report_Parameters();

                // Numeric values are formatted here with the current culture's N formats (for
                // example N2 gives 1234.5 as "1,234.50" under en-US), and some are suffixed with
                // units, so the report receives display text rather than numbers.
                ReportParameter _constant = new ReportParameter("constant", objReportParameters.Constant.ToString("N5"));
                ReportParameter _meanSeaLevel = new ReportParameter("meanSeaLevel", objReportParameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter _airDensity = new ReportParameter("airDensity", objReportParameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter _category = new ReportParameter("category", objReportParameters.Category);
                ReportParameter _exposureCategory = new ReportParameter("exposureCategory", objReportParameters.ExposureCategory);
                ReportParameter _exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParameters.ExposureCategoryConstant);
                ReportParameter _alpha = new ReportParameter("alpha", objReportParameters.Alpha.ToString("N2"));
                ReportParameter _zg = new ReportParameter("zg", objReportParameters.Zg.ToString("N2") + " ft");
                ReportParameter _basicWindSpeed = new ReportParameter("basicWindSpeed", objReportParameters.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter _structureHeight = new ReportParameter("structureHeight", objReportParameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter _width = new ReportParameter("width", objReportParameters.Width.ToString("N2") + " ft");
                ReportParameter _depth = new ReportParameter("depth", objReportParameters.Depth.ToString("N2") + " ft");
                ReportParameter _kh = new ReportParameter("kh", objReportParameters.Kh.ToString("N2"));
                ReportParameter _kzz = new ReportParameter("kzz", objReportParameters.Kzz.ToString());
                ReportParameter _kzz1 = new ReportParameter("kzz1", objReportParameters.Kzz1.ToString());
                // Kzt is evaluated at the mean roof height captured by ComputeValues, unlike the
                // other site values, which come from objReportParameters.
                ReportParameter _kzth = new ReportParameter("kzth", GlobalData._GlobalReportAP.GetKzt(MeanRoofHeight).ToString("N2"));
                ReportParameter _topography = new ReportParameter("topography", objReportParameters.Topography.ToString());
                ReportParameter _kd = new ReportParameter("kd", objReportParameters.Kd.ToString("N2"));
                ReportParameter _hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objReportParameters.HiddenReductionFactorLabel);
                ReportParameter _hiddenAogLabel = new ReportParameter("hiddenAogLabel", objReportParameters.HiddenAogLabel);
                ReportParameter _hiddenAogValue = new ReportParameter("hiddenAogValue", objReportParameters.HiddenAogValue);
                ReportParameter _hiddenViLabel = new ReportParameter("hiddenViLabel", objReportParameters.HiddenViLabel);
                ReportParameter _hiddenViValue = new ReportParameter("hiddenViValue", objReportParameters.HiddenViValue);
                ReportParameter _hiddenEqualTo = new ReportParameter("hiddenEqualTo", objReportParameters.HiddenEqualTo);

                AP_Topogarphy_SubReport objTopogarphy = new AP_Topogarphy_SubReport();
                ReportParameter _lh = new ReportParameter("lh", objTopogarphy.Lh.ToString("N2") + " ft");
                ReportParameter _h = new ReportParameter("h", objTopogarphy.H.ToString("N2") + " ft");
                ReportParameter _h_lh = new ReportParameter("h_lh", objTopogarphy.H_Lh.ToString("N2"));
                ReportParameter _k1 = new ReportParameter("k1", objTopogarphy.K1.ToString("N2"));
                ReportParameter _x = new ReportParameter("x", objTopogarphy.X.ToString("N2") + " ft");
                ReportParameter _x_lh = new ReportParameter("x_lh", objTopogarphy.X_Lh.ToString("N2"));
                ReportParameter _k2Value = new ReportParameter("k2Value", objTopogarphy.K2Value.ToString("N2"));
                ReportParameter _k3h = new ReportParameter("k3_h", objTopogarphy.K3_H.ToString("N2"));
                // Fixed values for the topography subreport: the z/Lh part is hidden and the K3
                // heading names the mean roof height.
                ReportParameter _hideZLh = new ReportParameter("hideZLh", "Yes");
                ReportParameter _heading = new ReportParameter("heading", "K3 @ h");

                // A separate GustFactor instance supplies the displayed gust-factor steps. The
                // pressure methods build their own instances through GetG.
                GustFactor objGF = new GustFactor();
                ReportParameter _zmin = new ReportParameter("zmin", objGF.Zmin.ToString("N2") + " ft");
                ReportParameter _e = new ReportParameter("e", objGF.E.ToString("N3"));
                ReportParameter _t = new ReportParameter("t", objGF.l.ToString("N1") + " ft");
                ReportParameter _c = new ReportParameter("c", objGF.C.ToString("N3"));
                ReportParameter _z = new ReportParameter("z", objGF.Z.ToString("N2") + " ft");
                ReportParameter _lz1 = new ReportParameter("lz1", objGF.Lz1.ToString("N3"));
                ReportParameter _lz2 = new ReportParameter("lz2", objGF.Lz2.ToString("N1") + " ft");
                ReportParameter _q = new ReportParameter("q", objGF.Q.ToString("N3"));
                ReportParameter _gq = new ReportParameter("gq", objGF.Gq.ToString("N1"));
                ReportParameter _gv = new ReportParameter("gv", objGF.Gv.ToString("N1"));
                ReportParameter _g = new ReportParameter("g", objGF.G.ToString("N3"));

                // Must run before the Cp calculations below, because it overwrites lookup table
                // cells that CalculateWinwardCp and CalculateNormalWindAngle read.
                AssignArrayValues();

                ReportParameter _winwardHl = new ReportParameter("winwardHl", GetHl.ToString("N2"));
                ReportParameter _winwardAngle = new ReportParameter("winwardAngle", GetWinwardAngle.ToString("N2"));
                // CalculateWinwardCp and CalculateWinwardCp1 are run again later for the page 4
                // and 5 rows and the pressure methods, each time giving the same result from the
                // same inputs.
                ReportParameter _winwardCp = new ReportParameter("winwardCp", CalculateWinwardCp().ToString("N2"));
                ReportParameter _winwardCp1 = new ReportParameter("winwardCp1", CalculateWinwardCp1().ToString("N2"));
                ReportParameter _leewardAngle = new ReportParameter("leewardAngle", GetLeewardAngle.ToString("N2"));
                ReportParameter _leewardCp = new ReportParameter("leewardCp", CalculateLeewardCp().ToString("N2"));

                // Fills normalWindAngleOne to Four before they are formatted here and before the
                // page 4 and page 5 builders and pressure methods read them.
                CalculateNormalWindAngle();
                ReportParameter _one = new ReportParameter("one", normalWindAngleOne.ToString("N2"));
                ReportParameter _two = new ReportParameter("two", normalWindAngleTwo.ToString("N2"));
                ReportParameter _three = new ReportParameter("three", normalWindAngleThree.ToString("N2"));
                ReportParameter _four = new ReportParameter("four", normalWindAngleFour.ToString("N2"));
                ReportParameter _qiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());

                // Both hidden qi texts depend on the velocity-pressure option; see GetQiHiddenText
                // and GetQiHiddenValue.
                ReportParameter _hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenText());
                ReportParameter _hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                ReportParameter _cpHiddenLabel = new ReportParameter("cpHiddenLabel", CPHiddenLabel);
                // The parapet elevation goes to the report as the raw text of the box, not as the
                // parsed value.
                ReportParameter _ParapetElevation = new ReportParameter("ParapetElevation", GlobalData.F27_4_1_txtParapetElevation.Text);

                //Sub-Report
                objEnclosureClassification = this.GetFig27_4_1_RationalG_Page2_EnclosureClassification();
                // Each builder computes its rows now, so the subreport handler later binds lists
                // whose values were fixed at this point.
                objWallPressureCoefficient = this.GetFig27_4_1_RationalG_Page4_WallPressureCoefficient();
                objDesignWindPressure = this.GetFig27_4_1_RationalG_Page4_DesignWindPressure();
                objDesignWindPressureTwo = this.GetFig27_4_1_RationalG_Page4_DesignWindPressureTwo();
                objDesignWindPressureThree = this.GetFig27_4_1_RationalG_Page4_DesignWindPressureThree();

                objPage5_DesignWindPressure = this.GetFig27_4_1_RationalG_Page5_DesignWindPressure();
                objPage5_DesignWindPressureTwo = this.GetFig27_4_1_RationalG_Page5_DesignWindPressureTwo();
                // Returns an empty list when the parapet box is unchecked, so the parapet table
                // then has no rows.
                objParapetPressure = this.GetFig27_4_1_RationalG_Page5_ParapetPressure();
                objDesignWinwardWall = this.GetFig27_4_1_RationalG_Page6_DesignWinwardWall();

                // Area has to be set before the page 7 and page 8 builders run, because their
                // force methods index this.Area for each interval.
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                objDesignWinwardWall = this.GetFig27_4_1_RationalG_Page6_DesignWinwardWall();
                // Besides returning rows, this builder fills Page7_ShearArray and
                // Page7_MomentArray, which the base shear and moment parameters below read at
                // index 0.
                objDesignWindForces = this.GetFig27_4_1_RationalG_Page7_DesignWindForces();

                // Fills Page8_ShearArray and Page8_MomentArray in the same way for the negative
                // internal pressure case.
                objPage8_DesignWindForces = this.GetFig27_4_1_RationalG_Page8_DesignWindForces();

                // Index 0 is the bottom interval (the "From bottom" order starts there), and since
                // shear and moment accumulate from the top down, index 0 holds the totals for the
                // whole height.
                ReportParameter _page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter _page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter _page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                ReportParameter _page8_TotalArea = new ReportParameter("page8_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter _page8_BaseShear = new ReportParameter("page8_BaseShear", Page8_ShearArray[0].ToString("N0"));
                ReportParameter _page8_BaseMoment = new ReportParameter("page8_BaseMoment", Page8_MomentArray[0].ToString("N0"));

                objReportParameters = null;
                #endregion

                // All parameters are set in one call. A name missing from the report definition
                // makes LocalReport reject the call, and the catch below rethrows.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] 
                {  
                    _companyName, _project, _subject, _location,_file, _date,_eng,
                    _constant,_meanSeaLevel, _airDensity,_category,_exposureCategory,_exposureCategoryConstant,_alpha,_zg,_basicWindSpeed,
                    _structureHeight,_width,_depth,_kh,_kzz,_kzz1,_kzth,_topography,_kd,_hiddenReductionFactorLabel,_hiddenAogLabel,
                    _hiddenAogValue,_hiddenViLabel,_hiddenViValue,_hiddenEqualTo,
                    _lh,_h,_h_lh,_k1,_x,_x_lh,_k2Value,_k3h,_hideZLh,_heading,
                    _zmin,_e,_t,_c,_z,_lz1,_lz2,_q,_gq,_gv,_g,
                    _winwardHl,_winwardAngle,_winwardCp,_winwardCp1,_leewardAngle,_leewardCp,
                    _one,_two,_three,_four,_qiPlusHeaderValue,
                    _hiddenQiLabel,_hiddenQiValue,_cpHiddenLabel,
                    _page7_TotalArea,_page7_BaseShear,_page7_BaseMoment,
                    _page8_TotalArea,_page8_BaseShear,_page8_BaseMoment,
                    _equalTo,_unitPressure,_unitForce,_unitMoment
                    ,_ParapetPressure,_ParapetElevation
                });

                // The main report gets its values only through parameters here; subreport data is
                // supplied later by the SubreportProcessing handler.
                reportViewer.LocalReport.DataSources.Clear();

                // The viewer raises this event for each subreport instance while processing,
                // passing the subreport name in ReportPath.
                reportViewer.LocalReport.SubreportProcessing +=
                new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                // Shows the viewer and re-renders so the new definition, parameters and handler
                // take effect.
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
        /// Binds each subreport's prepared list by its report path. Each list field is kept
        /// after it is bound, so a subreport processed again gets the same list.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                #region Bind Enclosure Classification
                // ReportPath is compared with the subreport names used in the definition. The
                // first argument of each ReportDataSource must match a dataset name in that
                // subreport, or the subreport cannot find its data.
                if (e.ReportPath == "Fig27_4_1_RationalG_Page2")
                {
                    e.DataSources.Add(new ReportDataSource("EnclosureClassification",
                       objEnclosureClassification));
                }
                #endregion

                #region Bind Wall Pressure Coefficient
                // The page 4 subreport needs four datasets: the wall coefficients and three
                // pressure tables built from the same qh, qi and G values.
                if (e.ReportPath == "Fig27_4_1_RationalG_Page4")
                {
                    e.DataSources.Add(new ReportDataSource("WallPressureCoefficient",
                       objWallPressureCoefficient));

                    e.DataSources.Add(new ReportDataSource("DesignWindPressure",
                       objDesignWindPressure));

                    e.DataSources.Add(new ReportDataSource("DesignWindPressureTwo",
                       objDesignWindPressureTwo));

                    e.DataSources.Add(new ReportDataSource("DesignWindPressureThree",
                       objDesignWindPressureThree));
                }
                #endregion

                #region Fig27_4_1_RationalG_Page5
                // Page 5 binds two roof tables computed with GetDesignWindP and the parapet list,
                // which may be empty.
                if (e.ReportPath == "Fig27_4_1_RationalG_Page5")
                {
                    e.DataSources.Add(new ReportDataSource("Page5_DesignWindPressure",
                      objPage5_DesignWindPressure));

                    e.DataSources.Add(new ReportDataSource("Page5_DesignWindPressureTwo",
                      objPage5_DesignWindPressureTwo));

                    e.DataSources.Add(new ReportDataSource("ParapetPressure",
                      objParapetPressure));
                }
                #endregion

                #region Fig27_4_1_RationalG_Page6
                // Page 6 receives one row per height interval in the user's chosen order.
                if (e.ReportPath == "Fig27_4_1_RationalG_Page6")
                {
                    e.DataSources.Add(new ReportDataSource("DesignWinwardWall",
                       objDesignWinwardWall));
                }
                #endregion

                #region Fig27_4_1_RationalG_Page7
                // Page 7 rows carry force, shear and moment for the positive internal pressure
                // case.
                if (e.ReportPath == "Fig27_4_1_RationalG_Page7")
                {
                    e.DataSources.Add(new ReportDataSource("DesignWindForces",
                      objDesignWindForces));
                }
                #endregion


                #region Fig27_4_1_RationalG_Page8
                // Page 8 rows carry the same columns for the negative internal pressure case.
                if (e.ReportPath == "Fig27_4_1_RationalG_Page8")
                {
                    e.DataSources.Add(new ReportDataSource("Page8_DesignWindForces",
                      objPage8_DesignWindForces));
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Subreport

        #region EnclosureClassification

        /// <summary>
        /// Produces one row holding the enclosure classification, both internal coefficient pairs
        /// and Ri, each formatted to two decimals.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page2_EnclosureClassification_Fields> GetFig27_4_1_RationalG_Page2_EnclosureClassification()
        {
            try
            {
                List<Fig27_4_1_RationalG_Page2_EnclosureClassification_Fields> objReportLines =
                       new List<Fig27_4_1_RationalG_Page2_EnclosureClassification_Fields>();

                objReportLines.Add(new Fig27_4_1_RationalG_Page2_EnclosureClassification_Fields(
           GlobalData._GlobalReportAP.EnclosureClassification,
           GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
           GlobalData._GlobalReportAP.Ri.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Fig27_4_1_RationalG_Page4 Wall Pressure Coefficient
        /// <summary>
        /// Produces three wall rows: windward with the fixed 0.8 over "All Values" and qz, leeward
        /// with the ratio-based Cp and qh, and side walls with -0.7 and qh. The leeward Cp uses
        /// default float formatting, while the other two use one decimal.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields> GetFig27_4_1_RationalG_Page4_WallPressureCoefficient()
        {
            try
            {
                List<Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields>();
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields("Windward", "All Values", GetWallPressureWinwardCp.ToString("N1"), "qz"));

                objReportLines.Add(new Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields("Leeward", GetLeewardWall.ToString("N2"), GetWallPressureLeewardCp().ToString(), "qh"));
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_WallPressureCoefficient_Fields("Side walls", "All Values", GetWallPressureSideWallCp.ToString("N1"), "qh"));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Fig27_4_1_RationalG_Page4 Design Wind Pressure
        /// <summary>
        /// Produces the leeward wall and side wall rows. Both rows repeat the same qh, qi values
        /// and G, and only Cp and the resulting pressures differ, chosen through the rowHeader
        /// passed to the pressure methods.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> GetFig27_4_1_RationalG_Page4_DesignWindPressure()
        {
            try
            {
                List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields>();

                // The qi values are computed once here for display; the pressure methods recompute
                // them independently from the same inputs.
                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                float G = GetG();

                //Leeward Wall
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "Leeward wall",
                     GetWallPressureLeewardCp().ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.Leeward_wall).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.Leeward_wall).ToString("N2")));

                //Side wall
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "Side wall",
                     GetWallPressureSideWallCp.ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.Side_wall).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.Side_wall).ToString("N2")));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Fig27_4_1_RationalG_Page4 Design Wind Pressure Two
        /// <summary>
        /// Produces two windward rows that share a label but take Cp from the two different tables
        /// (CalculateWinwardCp and CalculateWinwardCp1), plus one leeward roof row.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> GetFig27_4_1_RationalG_Page4_DesignWindPressureTwo()
        {
            try
            {
                List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields>();

                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                float G = GetG();

                //Windward NTR
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "Windward NTR",
                     CalculateWinwardCp().ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.Windward_NTR_1).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.Windward_NTR_1).ToString("N2")));

                // This second windward row gives 0.8 whenever the windward angle exceeds 80,
                // through CalculateWinwardCp1.
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "Windward NTR",
                     CalculateWinwardCp1().ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.Windward_NTR_2).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.Windward_NTR_2).ToString("N2")));

                //Leeward NTR
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "Leeward NTR",
                     CalculateLeewardCp().ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.Leeward_NTR).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.Leeward_NTR).ToString("N2")));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Fig27_4_1_RationalG_Page4 Design Wind Pressure Three
        /// <summary>
        /// Produces four rows whose Cp is the interpolated normalWindAngle values and a fifth using
        /// the fixed -0.18. The interpolated values are 0 unless CalculateNormalWindAngle has
        /// already run.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> GetFig27_4_1_RationalG_Page4_DesignWindPressureThree()
        {
            try
            {
                List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields>();

                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                float G = GetG();

                //(1) PTR or NTR
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "(1) PTR or NTR",
                     normalWindAngleOne.ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.PTR_NTR_1).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.PTR_NTR_1).ToString("N2")));


                //(2) PTR or NTR
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "(2) PTR or NTR",
                     normalWindAngleTwo.ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.PTR_NTR_2).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.PTR_NTR_2).ToString("N2")));

                //(3) PTR or NTR
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "(3) PTR or NTR",
                     normalWindAngleThree.ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.PTR_NTR_3).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.PTR_NTR_3).ToString("N2")));

                //(4) PTR or NTR
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "(4) PTR or NTR",
                     normalWindAngleFour.ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.PTR_NTR_4).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.PTR_NTR_4).ToString("N2")));

                //Cp
                objReportLines.Add(new Fig27_4_1_RationalG_Page4_DesignWindPressure_Fields(
                     "Cp = -.18",
                     DesignWindSurfaceCp.ToString("N2"),
                     GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
           qh.ToString("N2"),
           qiqhPlus.ToString("N2"),
           qiqhMinus.ToString("N2"),
           G.ToString("N2"),
                     GetDesignWindPPlus(rowHeader.Cp).ToString("N2"),
                     GetDesignWindPMinus(rowHeader.Cp).ToString("N2")));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion


        #region Subreport Fig27_4_1_RationalG_Page5
        #region Fig27_4_1_RationalG_Page5 Design Wind Pressure
        /// <summary>
        /// The page 5 roof rows print the underside value 0.8 and compute pressure with
        /// GetDesignWindP, which uses qh*G*(Cp - 0.8) instead of an internal pressure term.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields> GetFig27_4_1_RationalG_Page5_DesignWindPressure()
        {

            try
            {
                List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields>();

                // G is fetched only for display; GetDesignWindP gets its own G.
                float G = GetG();
                //Windward NTR ==>calculateWinwardCp
                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "Windward NTR",
                    CalculateWinwardCp().ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.Windward_NTR_1).ToString("N2")));

                //Windward NTR ==>calculateWinwardCp1
                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "Windward NTR",
                    CalculateWinwardCp1().ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.Windward_NTR_2).ToString("N2")));

                //Leeward NTR ==>CalculateLeewardCp
                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "Leeward NTR",
                    CalculateLeewardCp().ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.Leeward_NTR).ToString("N2")));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Fig27_4_1_RationalG_Page5 Design Wind Pressure Two
        /// <summary>
        /// The same five Cp sources as the third page 4 table, but with pressures from
        /// GetDesignWindP.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields> GetFig27_4_1_RationalG_Page5_DesignWindPressureTwo()
        {

            try
            {
                List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields>();

                float G = GetG();
                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "(1) PTR or NTR",
                    normalWindAngleOne.ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.PTR_NTR_1).ToString("N2")));

                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "(2) PTR or NTR",
                    normalWindAngleTwo.ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.PTR_NTR_2).ToString("N2")));

                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "(3) PTR or NTR",
                    normalWindAngleThree.ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.PTR_NTR_3).ToString("N2")));

                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "(4) PTR or NTR",
                    normalWindAngleFour.ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.PTR_NTR_4).ToString("N2")));

                objReportLines.Add(new Fig27_4_1_RationalG_Page5_DesignWindPressure_Fields(
                    "Cp = -0.18",
                    DesignWindSurfaceCp.ToString("N2"),
                    DesignWindUndersideCp.ToString("N2"),
           qh.ToString("N2"),
                     G.ToString("N2"),
                    GetDesignWindP(rowHeader.Cp).ToString("N2")));

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Fig27_4_1_RationalG_Page5 Parapet Pressure

        /// <summary>
        /// When the parapet box is checked, produces a windward and a leeward parapet row at
        /// ParapetElevation; otherwise the list stays empty. K and Kzt are shown only, and the
        /// pressure is GCpn times qz.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page5_ParapetPressure_Fields> GetFig27_4_1_RationalG_Page5_ParapetPressure()
        {
            try
            {
                List<Fig27_4_1_RationalG_Page5_ParapetPressure_Fields> objReport = new List<Fig27_4_1_RationalG_Page5_ParapetPressure_Fields>();

                // IsChecked is a nullable bool, and .Value reads it directly.
                if (GlobalData.F27_4_1_chkIncludeParapet.IsChecked.Value)
                {
                    // All three values are taken at the parapet elevation parsed by ComputeValues,
                    // not at the mean roof height.
                    float Kzt = GlobalData._GlobalReportAP.GetKzt(ParapetElevation);
                    float K = GlobalData.KzatZ_Chapt27(ParapetElevation);
                    float QZ = GlobalData.QzatZ_Chapt27(ParapetElevation);

                    // With QZ = 25, the windward pressure is 1.5 * 25 = 37.5 and the leeward
                    // pressure is -1 * 25 = -25.
                    objReport.Add(new Fig27_4_1_RationalG_Page5_ParapetPressure_Fields(
                       "Windward",
                       WindwardGCpn.ToString("N2"),
                       K.ToString("N2"),
                       Kzt.ToString("N2"),
                       QZ.ToString("N2"),
                       (WindwardGCpn * QZ).ToString("N2")));

                    objReport.Add(new Fig27_4_1_RationalG_Page5_ParapetPressure_Fields(
                       "Leeward",
                       LeewardGCpn.ToString("N2"),
                       K.ToString("N2"),
                       Kzt.ToString("N2"),
                       QZ.ToString("N2"),
                       (LeewardGCpn * QZ).ToString("N2")));
                }

                return objReport;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #endregion

        #region Subreport Fig27_4_1_RationalG_Page6
        #region Fig27_4_1_RationalG_Page6 Design Winward Wall
        /// <summary>
        /// Rebuilds the interval array from the same global inputs as ComputeValues, so its row i
        /// lines up with Z_Array[i] used by the pressure methods. Each row shows Kz, Kzt, Kd and qz
        /// at the interval top plus both windward pressures.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page6_DesignWinwardWall_Fields> GetFig27_4_1_RationalG_Page6_DesignWinwardWall()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightIntervalSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserDefindeGridHeight = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, heightIntervalSelectedIndex, strUserDefindeGridHeight);

                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();

                //Load data to the class
                int i = 0;
                float Z = 0;

                List<Fig27_4_1_RationalG_Page6_DesignWinwardWall_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page6_DesignWinwardWall_Fields>();

                // Index 0 lists rows from the top interval down and index 1 from the bottom up;
                // any other index leaves the list empty.
                switch (orderSelectedIndex)
                {
                    //From top
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            // Each row uses the upper bound of its interval as z, the same height
                            // stored in Z_Array for that index.
                            Z = HeightArray[i, 1];
                            objReportLines.Add(new Fig27_4_1_RationalG_Page6_DesignWinwardWall_Fields(

                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                GlobalData.KzatZ_Chapt27(Z).ToString("N2"),
                GlobalData._GlobalReportAP.GetKzt(Z).ToString("N2"),
                                GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GlobalData.QzatZ_Chapt27(Z).ToString("N2"),
                      qiqhPlus.ToString("N2"),
                      qiqhMinus.ToString("N2"),
                                GetWallPressureWinwardCp.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWinwardPMinus(i).ToString("N2")));

                        }
                        break;

                    //From bottom
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            Z = HeightArray[i, 1];
                            objReportLines.Add(new Fig27_4_1_RationalG_Page6_DesignWinwardWall_Fields(

                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                GlobalData.KzatZ_Chapt27(Z).ToString("N2"),
                GlobalData._GlobalReportAP.GetKzt(Z).ToString("N2"),
                                GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                GlobalData.QzatZ_Chapt27(Z).ToString("N2"),
                            qiqhPlus.ToString("N2"),
                            qiqhMinus.ToString("N2"),
                                GetWallPressureWinwardCp.ToString("N2"),
                                GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWinwardPMinus(i).ToString("N2")));
                        }
                        break;
                }

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion

        #region Subreport Fig27_4_1_RationalG_Page7
        #region Fig27_4_1_RationalG_Page7 Design Wind Forces
        /// <summary>
        /// Computes the shear, FYbar and moment arrays for the whole height first and then emits
        /// rows in the chosen order. Each row shows area, windward pressure with positive internal
        /// term, force, and the cumulative shear and moment at that interval.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page7_DesignWindForces_Fields> GetFig27_4_1_RationalG_Page7_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightIntervalSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserDefindeGridHeight = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, heightIntervalSelectedIndex, strUserDefindeGridHeight);

                // The order is required: Page7_GetMoment reads Page7_FYbarArray and
                // Page7_ShearArray, so both must be set before it runs.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);

                //Load data to the class
                int i = 0;

                List<Fig27_4_1_RationalG_Page7_DesignWindForces_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page7_DesignWindForces_Fields>();

                // Same ordering rule as page 6: 0 lists from the top, 1 from the bottom, and any
                // other value gives no rows. The arrays themselves do not depend on the order.
                switch (orderSelectedIndex)
                {
                    //From top
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            objReportLines.Add(new Fig27_4_1_RationalG_Page7_DesignWindForces_Fields(

                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWindForcesForce(i).ToString("N0"),
                                Page7_ShearArray[i].ToString("N0"),
                                Page7_MomentArray[i].ToString("N0")));

                        }
                        break;

                    //From bottom
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objReportLines.Add(new Fig27_4_1_RationalG_Page7_DesignWindForces_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPPlus(i).ToString("N2"),
                                GetDesignWindForcesForce(i).ToString("N0"),
                                Page7_ShearArray[i].ToString("N0"),
                                Page7_MomentArray[i].ToString("N0")));
                        }
                        break;
                }

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion

        #region Subreport Fig27_4_1_RationalG_Page8
        #region Fig27_4_1_RationalG_Page8 Design Wind Forces
        /// <summary>
        /// Same layout as page 7 but every pressure and force uses GetDesignWinwardPMinus, so its
        /// shear and moment arrays describe the negative internal pressure case.
        /// </summary>
        private List<Fig27_4_1_RationalG_Page8_DesignWindForces_Fields> GetFig27_4_1_RationalG_Page8_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightIntervalSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserDefindeGridHeight = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, heightIntervalSelectedIndex, strUserDefindeGridHeight);

                // Shear and FYbar must be filled before Page8_GetMoment, which reads both fields.
                Page8_ShearArray = Page8_GetDesignWindForcesShear(HeightArray);
                Page8_FYbarArray = Page8_GetFYbar(HeightArray);
                Page8_MomentArray = Page8_GetMoment(HeightArray);

                //Load data to the class
                int i = 0;

                List<Fig27_4_1_RationalG_Page8_DesignWindForces_Fields> objReportLines = new List<Fig27_4_1_RationalG_Page8_DesignWindForces_Fields>();

                switch (orderSelectedIndex)
                {
                    //From top
                    case 0:
                        for (i = HeightArray.GetUpperBound(0); i >= 0; i--)
                        {
                            objReportLines.Add(new Fig27_4_1_RationalG_Page8_DesignWindForces_Fields(

                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPMinus(i).ToString("N2"),
                                Page8_GetDesignWindForcesForce(i).ToString("N0"),
                                Page8_ShearArray[i].ToString("N0"),
                                Page8_MomentArray[i].ToString("N0")));

                        }
                        break;

                    //From bottom
                    case 1:
                        for (i = 0; i <= HeightArray.GetUpperBound(0); i++)
                        {
                            objReportLines.Add(new Fig27_4_1_RationalG_Page8_DesignWindForces_Fields(
                                HeightArray[i, 0].ToString("N2") + "  -  " + HeightArray[i, 1].ToString("N2"),
                                Area[i].ToString("N0"),
                                GetDesignWinwardPMinus(i).ToString("N2"),
                                Page8_GetDesignWindForcesForce(i).ToString("N0"),
                                Page8_ShearArray[i].ToString("N0"),
                                Page8_MomentArray[i].ToString("N0")));
                        }
                        break;
                }

                return objReportLines;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Logic
        #region Cp
        /// <summary>
        /// Piecewise Cp from the leeward wall ratio: up to 1 gives -0.5, up to 2 gives 0.2*r - 0.7,
        /// up to 4 gives 0.05*r - 0.4, and above 4 gives -0.2. For example r = 1.5 gives -0.4 and r
        /// = 3 gives -0.25, and the pieces meet at r = 2 (-0.3) and r = 4 (-0.2).
        /// </summary>
        private float GetWallPressureLeewardCp()
        {
            float L_B = 0;

            try
            {
                L_B = GetLeewardWall;

                return Convert.ToSingle(L_B <= 1 ? -0.5 :
                        L_B <= 2 ? L_B * 0.2 - 0.7 : L_B <= 4 ? L_B * 0.05 - 0.4 : -0.2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolates Cp over _arrWindwardNormalToWind: linearly along angle within the matched
        /// row and the next row, then linearly along Hl between those two results.
        /// AssignArrayValues must already have written its cells into this table.
        /// </summary>
        private float CalculateWinwardCp()
        {
            try
            {
                float HL = GetHl;
                // An angle of exactly 90 is replaced by 89.99 before lookup, so the search runs
                // just below the last header angle.
                float Angle = GetWinwardAngle == 90 ? 89.99F : GetWinwardAngle;
                float AngleValue = Angle == 90 ? 89.99F : Angle;
                float HLValue = HL;

                // GetMatchIndex finds the Hl row and GetMatchIndexForRow the angle column. The
                // next indices are capped at 5 and 10, the last row and column indices of the 6 by
                // 11 table, so they never step past its end.
                int rowIndex = GlobalData._GlobalReport.GetMatchIndex(HL, _arrWindwardNormalToWind, 1, 2);
                int nextRowIndex = rowIndex == 5 ? 5 : rowIndex + 1;
                int colIndex = GlobalData._GlobalReport.GetMatchIndexForRow(Angle, _arrWindwardNormalToWind, 1, 2);
                int nextColIndex = colIndex == 10 ? 10 : colIndex + 1;

                float nextRowNextColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nextRowIndex, nextColIndex, 2, 2);
                float nextRowColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nextRowIndex, colIndex, 2, 2);
                float nextAngle = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, nextColIndex, 1, 2);
                float angle = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, colIndex, 1, 2);
                float rowNextColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, rowIndex, nextColIndex, 2, 2);
                float rowColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, rowIndex, colIndex, 2, 2);
                float nextHl = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nextRowIndex, 1, 2, 1);
                float hl = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, rowIndex, 1, 2, 1);

                // Angle interpolation within one row. For example, with Cps of -0.7 at 10 and -0.5
                // at 15 and an angle of 12, lowerCp = -0.7 + (0.2 / 5) * 2 = -0.62.
                float lowerCp = Angle == 90 ? rowNextColCp - rowColCp + rowColCp : (rowNextColCp - rowColCp) / (nextAngle - angle) * (AngleValue - angle) + rowColCp;
                float upperCp = Angle == 90 ? nextRowNextColCp - nextRowColCp + nextRowColCp : (nextRowNextColCp - nextRowColCp) / (nextAngle - angle) * (AngleValue - angle) + nextRowColCp;
                // Above 999 the Hl slope is forced to 0, so Cp equals lowerCp. Otherwise, with
                // lowerCp -0.62 at Hl 0.25, upperCp -0.82 at 0.5 and Hl 0.3, Cp = -0.62 + (-0.2 /
                // 0.25) * 0.05 = -0.66.
                float Cp = (HL > 999 ? 0 : (upperCp - lowerCp) / (nextHl - hl)) * (HLValue - hl) + lowerCp;
                return Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same row, column, angle and Hl breakpoints as CalculateWinwardCp, read from the
        /// first table, but takes the four Cp corner values from _arrWindwardNormalToWind_Second,
        /// so the interpolation gives that table's coefficient.
        /// </summary>
        private float CalculateWinwardCp1()
        {
            try
            {
                float HL = GetHl;
                float RoofAngle = GetWinwardAngle;
                float Angle = GetWinwardAngle == 90 ? 89.99F : GetWinwardAngle;
                float AngleValue = Angle == 90 ? 89.99F : Angle;
                float HLValue = HL;

                int rowIndex = GlobalData._GlobalReport.GetMatchIndex(HL, _arrWindwardNormalToWind, 1, 2);
                int nextRowIndex = rowIndex == 5 ? 5 : rowIndex + 1;
                int colIndex = GlobalData._GlobalReport.GetMatchIndexForRow(Angle, _arrWindwardNormalToWind, 1, 2);
                int nextColIndex = colIndex == 10 ? 10 : colIndex + 1;

                float nextRowNextColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, nextRowIndex, nextColIndex, 2, 2);
                float nextRowColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, nextRowIndex, colIndex, 2, 2);
                float nextAngle = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, nextColIndex, 1, 2);
                float angle = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, colIndex, 1, 2);
                float rowNextColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, rowIndex, nextColIndex, 2, 2);
                float rowColCp = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, rowIndex, colIndex, 2, 2);
                float nextHl = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, nextRowIndex, 1, 2, 1);
                float hl = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, rowIndex, 1, 2, 1);

                float lowerCp = Angle == 90 ? rowNextColCp - rowColCp + rowColCp : (rowNextColCp - rowColCp) / (nextAngle - angle) * (AngleValue - angle) + rowColCp;
                float upperCp = Angle == 90 ? nextRowNextColCp - nextRowColCp + nextRowColCp : (nextRowNextColCp - nextRowColCp) / (nextAngle - angle) * (AngleValue - angle) + nextRowColCp;
                float Cp = Angle == 90 ? upperCp - lowerCp + lowerCp : (upperCp - lowerCp) / (nextHl - hl) * (HLValue - hl) + lowerCp;

                // A windward angle above 80 overrides the interpolated value with 0.8;
                // CPHiddenLabel prints the matching note on the report.
                return RoofAngle > 80 ? 0.8F : Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same two-step interpolation over the 6 by 5 _arrLeewardNormalToWind using the leeward
        /// angle. The column cap is 4, that table's last column index.
        /// </summary>
        private float CalculateLeewardCp()
        {
            try
            {
                float HL = GetHl;
                float Angle = GetLeewardAngle == 90 ? 89.99F : GetLeewardAngle;
                float AngleValue = Angle;
                float HLValue = HL;

                int colIndex = GlobalData._GlobalReport.GetMatchIndexForRow(Angle, _arrLeewardNormalToWind, 1, 2);
                int nextColIndex = colIndex == 4 ? 4 : colIndex + 1;
                int rowIndex = GlobalData._GlobalReport.GetMatchIndex(HL, _arrLeewardNormalToWind, 1, 2);
                int nextRowIndex = rowIndex == 5 ? 5 : rowIndex + 1;

                float nextRowNextColCp = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nextRowIndex, nextColIndex, 2, 2);
                float nextRowColCp = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nextRowIndex, colIndex, 2, 2);
                float nextAngle = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, nextColIndex, 1, 2);
                float angle = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, colIndex, 1, 2);
                float rowNextColCp = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, rowIndex, nextColIndex, 2, 2);
                float rowColCp = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, rowIndex, colIndex, 2, 2);
                float nextHl = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, nextRowIndex, 1, 2, 1);
                float hl = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, rowIndex, 1, 2, 1);

                float lowerCp = Angle == 90 ? rowNextColCp - rowColCp + rowColCp : (rowNextColCp - rowColCp) / (nextAngle - angle) * (AngleValue - angle) + rowColCp;
                float upperCp = Angle == 90 ? nextRowNextColCp - nextRowColCp + nextRowColCp : (nextRowNextColCp - nextRowColCp) / (nextAngle - angle) * (AngleValue - angle) + nextRowColCp;
                // Unlike CalculateWinwardCp, no Hl limit is applied here; the Hl step always uses
                // the slope between the two bracketing rows.
                float Cp = (upperCp - lowerCp) / (nextHl - hl) * (HLValue - hl) + lowerCp;
                return Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolates four coefficients linearly in Hl between the matched row of
        /// _arrNormalWindAngle and the next row, and stores them in the normalWindAngle fields for
        /// later rows and pressures. AssignArrayValues must run first, since it writes two cells of
        /// this table.
        /// </summary>
        private void CalculateNormalWindAngle()
        {
            try
            {
                float HL = GetHl;
                float HLValue = HL;

                int rowIndex = GlobalData._GlobalReport.GetMatchIndex(HL, _arrNormalWindAngle, 1, 2);
                // Unlike the other lookups, the next row here is not capped.
                int nextRowIndex = rowIndex + 1;

                float hl = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, rowIndex, 1, 2, 1);
                float nextHl = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRowIndex, 1, 2, 1);
                float oneCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, rowIndex, 1, 2, 2);
                float nextOneCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRowIndex, 1, 2, 2);
                float twoCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, rowIndex, 1, 2, 3);
                float nextTwoCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRowIndex, 1, 2, 3);
                float threeCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, rowIndex, 1, 2, 4);
                float nextThreeCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRowIndex, 1, 2, 4);
                float fourCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, rowIndex, 1, 2, 5);
                float nextFourCp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, nextRowIndex, 1, 2, 5);

                // Each value uses the same Hl fraction. For example, -0.9 at Hl 0.5 and -0.7 at Hl
                // 1 with Hl = 0.75 gives -0.9 + (0.2 / 0.5) * 0.25 = -0.8.
                float one = (nextOneCp - oneCp) / (nextHl - hl) * (HLValue - hl) + oneCp;
                float two = (nextTwoCp - twoCp) / (nextHl - hl) * (HLValue - hl) + twoCp;
                float three = (nextThreeCp - threeCp) / (nextHl - hl) * (HLValue - hl) + threeCp;
                float four = (nextFourCp - fourCp) / (nextHl - hl) * (HLValue - hl) + fourCp;

                normalWindAngleOne = one;
                normalWindAngleTwo = two;
                normalWindAngleThree = three;
                normalWindAngleFour = four;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Design Wind Pressure

        /// <summary>
        /// Chooses the qi used with the positive internal coefficient: option 1 gives qh, option 2
        /// gives qz at the height typed in the qi box, and any other value returns 0.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float GetDesignWindQiqhplus = 0;
                switch (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_1_optVelocityPressure))
                {
                    case 1:
                        {
                            GetDesignWindQiqhplus = qh;
                        }
                        break;

                    case 2:
                        // The qi box is parsed only for option 2, so its text matters only when
                        // that option is selected.
                        GetDesignWindQiqhplus = GetDesignWindQiqhplus = GlobalData.QzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_1_txtQiqz.Text));
                        break;

                }

                return GetDesignWindQiqhplus;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The negative internal pressure case always uses qh as qi, whatever the velocity-pressure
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
        /// Computes p = qh*G*Cp - qi*GCpi using the positive qi and GcpiPlus1, with Cp chosen by
        /// rowHeader. A magnitude below MinPressure is raised to MinPressure with the same sign.
        /// For example, qh 20, G 0.85, Cp -0.5, qi 20 and GCpi 0.18 give -8.5 - 3.6 = -12.1, which
        /// becomes -16 if MinPressure is 16. An exact 0 stays 0 because Math.Sign(0) is 0.
        /// </summary>
        private float GetDesignWindPPlus(rowHeader rowHeader)
        {
            float G = 0;
            float Cp = 0;
            float qiqh = 0;
            float GCpi = 0;
            float MinPressure = 0;
            float result = 0;
            try
            {
                G = GetG();
                Cp = 0;
                qiqh = GetDesignWindQiqhPlus();

                // GcpiPlus1 is the internal coefficient for the positive case; GetDesignWindPMinus
                // uses GcpiMinus1 instead.
                GCpi = GlobalData._GlobalReportAP.GcpiPlus1;

                MinPressure = GlobalData._GlobalReport.MinPressure;

                // Every rowHeader value has a case here. The four PTR_NTR cases read fields that
                // are 0 until CalculateNormalWindAngle runs.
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

                }


                //Actual Formula
                result = Math.Abs((qh * G * Cp) - (qiqh * GCpi)) < MinPressure ? Math.Sign((qh * G * Cp) - (qiqh * GCpi)) * MinPressure : (qh * G * Cp) - (qiqh * GCpi);

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Same formula and minimum-magnitude rule as GetDesignWindPPlus, but with qi = qh and
        /// GcpiMinus1. With qh 20, G 0.85, Cp -0.5 and GCpi -0.18, p = -8.5 + 3.6 = -4.9, which
        /// becomes -16 if MinPressure is 16.
        /// </summary>
        private float GetDesignWindPMinus(rowHeader rowHeader)
        {
            float G = 0;
            float Cp = 0;
            float qiqh = 0;
            float GCpi = 0;
            float MinPressure = 0;
            float result = 0;
            try
            {
                G = GetG();
                Cp = 0;
                qiqh = GetDesignWindQiqhMinus();

                GCpi = GlobalData._GlobalReportAP.GcpiMinus1;
                MinPressure = GlobalData._GlobalReport.MinPressure;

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
                }

                //Actual Formula
                result = Math.Abs((qh * G * Cp) - (qiqh * GCpi)) < MinPressure ? Math.Sign((qh * G * Cp) - (qiqh * GCpi)) * MinPressure : (qh * G * Cp) - (qiqh * GCpi);

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Picks between an empty string and the "* qz, where z = " prefix according to the
        /// velocity-pressure option, through GlobalReport.Choose.
        /// </summary>
        private string GetQiHiddenText()
        {
            int selectedValue = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_1_optVelocityPressure);
            string[] Cases ={ "", "* qz, where z = " };
            return GlobalReport.Instance.Choose(selectedValue, Cases);
        }

        /// <summary>
        /// Builds the hidden qi value text for the option in use. For option 2 the box is parsed
        /// and shown to two decimals with " ft" (30 becomes "30.00 ft"); for option 1 the raw text
        /// is kept. GlobalReport.Choose then picks between an empty string and that text.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string strValue = string.Empty;
            int selectedValue = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_1_optVelocityPressure);

            if (selectedValue == 1)
            {
                strValue = GlobalData.F27_4_1_txtQiqz.Text;
            }
            else if (selectedValue == 2)
            {
                float Value = Convert.ToSingle(GlobalData.F27_4_1_txtQiqz.Text);
                strValue = Value.ToString("N2") + " ft";
            }

            string[] Cases ={ "", strValue };
            return GlobalReport.Instance.Choose(selectedValue, Cases);
        }

        /// <summary>
        /// Returns the 0.8 note only when the windward angle exceeds 80, the same test
        /// CalculateWinwardCp1 uses to return 0.8.
        /// </summary>
        private string CPHiddenLabel
        {
            get
            {
                if (GetWinwardAngle > 80)
                    return "*For roof slopes greater than 80 degrees, use Cp = 0.8";
                else
                    return "";
            }
        }

        /// <summary>
        /// Page 5 pressure: p = qh*G*(Cp - 0.8), with the same minimum-magnitude rule. Leeward_wall
        /// and Side_wall have no case, so Cp stays 0 for them. For example, Cp -0.18, qh 20 and G
        /// 0.85 give 17 * -0.98 = -16.66.
        /// </summary>
        private float GetDesignWindP(rowHeader rowHeader)
        {
            float G = 0;
            float Cp = 0;
            float GCpi = 0;
            float MinPressure = 0;
            float result = 0;
            try
            {
                G = GetG();
                Cp = 0;
                GCpi = DesignWindUndersideCp;

                MinPressure = GlobalData._GlobalReport.MinPressure;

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
                }


                //Actual Formula
                result = Math.Abs(qh * G * (Cp - GCpi)) < MinPressure ? Math.Sign(qh * G * (Cp - GCpi)) * MinPressure : qh * G * (Cp - GCpi);

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        #endregion

        #region Design Winward Wall
        /// <summary>
        /// Windward wall pressure for interval index: qz at Z_Array[index]*G*0.8 - qi*GcpiPlus1,
        /// floored in magnitude at MinPressure. For example, qz 18 and G 0.85 give 12.24, and minus
        /// 20*0.18 = 3.6 gives 8.64, which becomes 16 if MinPressure is 16. An index outside
        /// Z_Array throws IndexOutOfRangeException.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            float Z = 0;
            float qz = 0;
            float Cp = 0;
            float qiqh = 0;
            float GCpi = 0;
            float G = 0;
            float MinPressure = 0;
            try
            {
                Z = Z_Array[index];

                qz = GlobalData.QzatZ_Chapt27(Z);
                Cp = GetWallPressureWinwardCp;
                qiqh = GetDesignWindQiqhPlus();
                GCpi = GlobalData._GlobalReportAP.GcpiPlus1;
                G = Convert.ToSingle(GetG());

                MinPressure = GlobalData._GlobalReport.MinPressure;


                return Convert.ToSingle(Math.Abs(qz * G * Cp - qiqh * GCpi) < MinPressure ? Math.Sign(qz * G * Cp - qiqh * GCpi) * MinPressure : qz * G * Cp - qiqh * GCpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as GetDesignWinwardPPlus but with qi = qh and GcpiMinus1. With GCpi -0.18 and qh 20
        /// the internal term adds 3.6, so 12.24 becomes 15.84 before the minimum check.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            float Z = 0;
            float qz = 0;
            float Cp = 0;
            float qiqh = 0;
            float GCpi = 0;
            float G = 0;
            float MinPressure = 0;
            try
            {
                Z = Z_Array[index];

                qz = GlobalData.QzatZ_Chapt27(Z);
                Cp = GetWallPressureWinwardCp;
                qiqh = GetDesignWindQiqhMinus();
                GCpi = GlobalData._GlobalReportAP.GcpiMinus1;
                G = Convert.ToSingle(GetG());

                MinPressure = GlobalData._GlobalReport.MinPressure;


                return Convert.ToSingle(Math.Abs(qz * G * Cp - qiqh * GCpi) < MinPressure ? Math.Sign(qz * G * Cp - qiqh * GCpi) * MinPressure : qz * G * Cp - qiqh * GCpi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Page7 Design Wind Forces

        /// <summary>
        /// Builds cumulative shear from the top interval down: each slot is its own force plus
        /// everything above it. With forces 3, 5 and 4 at indices 2, 1 and 0, the array is [12, 8,
        /// 3], so index 0 holds the base shear.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int HeightArrayUpperBound = HeightArray.GetUpperBound(0);

                float[] _OldArray = new float[HeightArrayUpperBound + 1];

                for (int i = HeightArrayUpperBound; i >= 0; i--)
                {
                    if (i == HeightArrayUpperBound)
                        shearValue = _OldArray[i] = GetDesignWindForcesForce(i);
                    else
                        shearValue = _OldArray[i] = (GetDesignWindForcesForce(i) + shearValue);
                }
                // Resets the shared running total after use; the page 8 loop also assigns it
                // afresh at its first step.
                shearValue = 0;
                return _OldArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Accumulates force times interval mid-height from the top down. Each slot holds the sum
        /// of F*(bottom+top)/2 for its interval and all intervals above it, which Page7_GetMoment
        /// turns into a moment.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int HeightArrayUpperBound = HeightArray.GetUpperBound(0);

                float[] _OldArray = new float[HeightArrayUpperBound + 1];

                for (int i = HeightArrayUpperBound; i >= 0; i--)
                {
                    if (i == HeightArrayUpperBound)
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        _OldArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        _OldArray[i] = fYbar;
                    }
                }
                fYbar = 0;
                return _OldArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment about the lower bound of interval i: FYbar[i] - shear[i]*bottom, converted from
        /// force units to moment units. With intervals 0-10 and 10-20 and forces 4 and 3, FYbar is
        /// [65, 45] and shear is [7, 3], so the moments are 45 - 30 = 15 at the upper interval and
        /// 65 - 0 = 65 at the base. It also writes Page7_MomentArray directly before returning it.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int HeightArrayUpperBound = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[HeightArrayUpperBound + 1];
                for (int i = HeightArrayUpperBound; i >= 0; i--)
                {
                    Page7_MomentArray[i] = (((Page7_FYbarArray[i] - Page7_ShearArray[i] * HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue);
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force on interval index: area times pressure, with the pressure divided by
        /// UnitPressureValue and the product multiplied by UnitForceValue. With both unit values 1,
        /// an area of 100 and a pressure of 20 give 2000.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            float Area = 0;
            float Pressure = 0;
            try
            {
                Area = this.Area[index];
                Pressure = GetDesignWinwardPPlus(index);

                return ((Area * (Pressure / GlobalData._GlobalReport.UnitPressureValue)) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Page8 Design Wind Forces

        /// <summary>
        /// Page 8 interval force, the same as GetDesignWindForcesForce but with the negative
        /// internal pressure case.
        /// </summary>
        private float Page8_GetDesignWindForcesForce(int index)
        {
            float Area = 0;
            float Pressure = 0;
            try
            {
                Area = this.Area[index];
                Pressure = GetDesignWinwardPMinus(index);

                return ((Area * (Pressure / GlobalData._GlobalReport.UnitPressureValue)) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Top-down cumulative shear for page 8, built like the page 7 version from
        /// Page8_GetDesignWindForcesForce.
        /// </summary>
        private float[] Page8_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int HeightArrayUpperBound = HeightArray.GetUpperBound(0);

                float[] _OldArray = new float[HeightArrayUpperBound + 1];

                for (int i = HeightArrayUpperBound; i >= 0; i--)
                {
                    if (i == HeightArrayUpperBound)
                        shearValue = _OldArray[i] = Page8_GetDesignWindForcesForce(i);
                    else
                        shearValue = _OldArray[i] = (Page8_GetDesignWindForcesForce(i) + shearValue);
                }
                shearValue = 0;
                return _OldArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Top-down sum of force times mid-height for page 8. The first step assigns fYbar rather
        /// than adding to it, so the value left in the field afterwards does not affect a later
        /// run.
        /// </summary>
        private float[] Page8_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int HeightArrayUpperBound = HeightArray.GetUpperBound(0);

                float[] _OldArray = new float[HeightArrayUpperBound + 1];

                for (int i = HeightArrayUpperBound; i >= 0; i--)
                {
                    if (i == HeightArrayUpperBound)
                    {
                        fYbar = Page8_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        _OldArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page8_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        _OldArray[i] = fYbar;
                    }
                }
                return _OldArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 8 moments about the lower bound of each interval, computed like Page7_GetMoment
        /// from the page 8 FYbar and shear arrays, which must already be set.
        /// </summary>
        private float[] Page8_GetMoment(float[,] HeightArray)
        {
            try
            {
                int HeightArrayUpperBound = HeightArray.GetUpperBound(0);
                Page8_MomentArray = new float[HeightArrayUpperBound + 1];
                for (int i = HeightArrayUpperBound; i >= 0; i--)
                {
                    Page8_MomentArray[i] = (((Page8_FYbarArray[i] - Page8_ShearArray[i] * HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue);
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

        #region Figure 27.6-6

        /// <summary>
        /// Writes area-dependent Cp values into the lookup tables before any interpolation runs.
        /// These writes change instance tables, so every later Cp on this instance uses them.
        /// </summary>
        private void AssignArrayValues()
        {
            float Cp = 0;
            try
            {
                float H = GetFig66_Area;

                // Factor 1 up to an area of 100, 1.5454*H^-0.0959 up to 1000, and 0.8 beyond,
                // times -1.3. For example 100 gives -1.3 and 500 gives about 0.851 * -1.3 =
                // -1.107; the middle piece meets the others near 1 and 0.8 at its ends.
                Cp = Convert.ToSingle((H <= 100 ? 1 : H <= 1000 ?
                   1.5454 * Math.Pow(H, -0.0959) : 0.8) * -1.3);

                // These are the first Cp column of the rows whose Hl breakpoints are 1 and 1000,
                // replacing the 0 written in the initializer.
                _arrWindwardNormalToWind[4, 1] = Cp;
                _arrWindwardNormalToWind[5, 1] = Cp;

                float X = 0;
                // Piecewise factor: 1 up to 100, -0.001*H + 1.1 up to 200, -0.000125*H + 0.925 up
                // to 1000, and 0.8 above. For example 150 gives 0.95 (Cp -1.235) and 500 gives
                // 0.8625 (Cp -1.121); the pieces meet at 200 (0.9) and 1000 (0.8).
                if (H <= 100)
                {
                    X = 1;
                }
                else if (H <= 200)
                {
                    X = -0.001F * H + 1.1F;
                }
                else if (H > 1000)
                {
                    X = 0.8F;
                }
                else if (H <= 1000)
                {
                    X = -0.000125F * H + 0.925F;

                }

                Cp = -1.3F * X;
                // Overwrites the first value column of the Hl 1 and Hl 1000 rows of the
                // normal-wind-angle table, which feeds normalWindAngleOne.
                _arrNormalWindAngle[3, 1] = Cp;
                _arrNormalWindAngle[4, 1] = Cp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The first row holds the angle breakpoints that GetMatchIndexForRow searches, with -1 in
        /// the corner. The first column holds the Hl breakpoints that GetMatchIndex searches, and
        /// the other cells are Cp values. The 1000 row repeats the row for 1, so large Hl values
        /// take the same coefficients.
        /// </summary>
        private float[,] _arrWindwardNormalToWind = new float[6, 11]{
            {-1,10,15,20,25,30,35,45,60,80,90},
            {0,-0.7F,-0.5F,-0.3F,-0.2F,-0.2F,0,0,0,0,0},
            {0.25F,-0.7F,-0.5F,-0.3F,-0.2F,-0.2F,0,0,0,0,0},
            {0.5F,-0.9F,-0.7F,-0.4F,-0.3F,-0.2F,-0.2F,0,0,0,0},
            {1,0,-1,-0.7F,-0.5F,-0.3F,-0.2F,0,0,0,0},
            {1000,0,-1,-0.7F,-0.5F,-0.3F,-0.2F,0,0,0,0}
                                                                                                               };

        /// <summary>
        /// Same headers as the first table but different Cp cells; CalculateWinwardCp1 reads only
        /// the Cp cells from here and takes the breakpoints from _arrWindwardNormalToWind.
        /// </summary>
        private float[,] _arrWindwardNormalToWind_Second = new float[6, 11]{
            {-1,10,15,20,25,30,35,45,60,80,90},
            {0,-0.18F,0,0.2F,0.3F,0.3F,0.4F,0.4F,0.6F,0.8F,0.8F},
            {0.25F,-0.18F,0,0.2F,0.3F,0.3F,0.4F,0.4F,0.6F,0.8F,0.8F},
            {0.5F,-0.18F,-0.18F,0,0.2F,0.2F,0.3F,0.4F,0.6F,0.8F,0.8F},
            {1,-0.18F,-0.18F,-0.18F,0,0.2F,0.2F,0.3F,0.6F,0.8F,0.8F},
            {1000,-0.18F,-0.18F,-0.18F,0,0.2F,0.2F,0.3F,0.6F,0.8F,0.8F}
                                                                                                                              };

        /// <summary>
        /// Leeward table with angle breakpoints 10, 15, 20 and 90 and the same Hl breakpoints;
        /// CalculateLeewardCp caps its column at index 4.
        /// </summary>
        private float[,] _arrLeewardNormalToWind = new float[6, 5]{
            {-1,10,15,20,90},
            {0,-0.3F,-0.5F,-0.6F,-0.6F},
            {0.25F,-0.3F,-0.5F,-0.6F,-0.6F},
            {0.5F,-0.5F,-0.5F,-0.6F,-0.6F},
            {1,-0.7F,-0.6F,-0.6F,-0.6F},
            {1000,-0.7F,-0.6F,-0.6F,-0.6F}
                                                                  };

        /// <summary>
        /// The first row is all -1; the first column holds Hl breakpoints 0, 0.5, 1 and 1000, and
        /// the four value columns feed normalWindAngleOne to Four. Two cells of the first value
        /// column are overwritten by AssignArrayValues.
        /// </summary>
        private float[,] _arrNormalWindAngle = new float[5, 5]{
            {-1,-1,-1,-1,-1},
            {0,-0.9F,-0.9F,-0.5F,-0.3F},
            {0.5F,-0.9F,-0.9F,-0.5F,-0.3F},
            {1,0,-0.7F,-0.7F,-0.7F},
            {1000,0,-0.7F,-0.7F,-0.7F}
                                                              };
        #endregion
        /// <summary>
        /// Selects which Cp source the pressure methods use for a row. GetDesignWindP has no case
        /// for the two wall values, which leaves Cp at 0 there.
        /// </summary>
        private enum rowHeader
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
    }
}
