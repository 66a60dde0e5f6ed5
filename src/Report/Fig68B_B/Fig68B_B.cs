/*
 * Builds the data for an embedded RDLC wind-load report shown in a Windows Forms ReportViewer. Job
 * and input values become report parameters, and the pressure and force tables become lists handed
 * to five subreports. Inputs come from shared GlobalData state (stored results, radio groups and
 * text boxes), and the private getters recompute most values on each call instead of caching them.
 * GetReportData fixes the order: AssignArrayValues adjusts the coefficient table,
 * CalculateCpValues interpolates it into cpOne to cpFour for the roof and overhang lists, and Area
 * is loaded before the force tables that index it per height interval.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.GustFactor;

namespace WindAnalysis.Report.Fig68B_B
{
    /// <summary>
    /// GetReportData is the entry point. The fields below carry results between its steps and into
    /// the subreport callback, so one instance holds the state of one report run.
    /// </summary>
    public class Fig68B_B : IReport
    {
        /// <summary>
        /// Roof Cp values for the four distance zones printed as "0 to H/2", "H/2 to H", "H to 2H"
        /// and "&gt; 2H". Only CalculateCpValues writes them, and they stay 0 until it runs, so
        /// every list or pressure that reads them has to come after that call.
        /// </summary>
        float cpOne, cpTwo, cpThree, cpFour;
        /// <summary>
        /// Area per height interval, filled from AreaCalculation in GetReportData. The force,
        /// shear, FYbar and moment code index it with the same row number as the height interval
        /// array, so it needs at least as many entries as there are intervals.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Running shear from the top interval down to each row, built from GetDesignWinwardPPlus
        /// forces. Index 0 is the lowest row and holds the total, which is printed as the page 6
        /// base shear.
        /// </summary>
        float[] Page6_ShearArray;
        /// <summary>
        /// Running sum of force times interval mid-height, from the top down. Page6_GetMoment
        /// subtracts shear times the interval base from it to get each moment.
        /// </summary>
        float[] Page6_FYbarArray;
        /// <summary>
        /// Moment of all forces at and above each interval, taken about that interval's base. Index
        /// 0 becomes the page 6 base moment parameter.
        /// </summary>
        float[] Page6_MomentArray;
        /// <summary>
        /// Page 7 counterparts of the three arrays above. They are built the same way, but the
        /// forces come from GetDesignWinwardPMinus.
        /// </summary>
        float[] Page7_ShearArray;
        float[] Page7_FYbarArray;
        float[] Page7_MomentArray;
        /// <summary>
        /// Running total shared by both shear builders. Each build assigns it outright at the top
        /// row and sets it back to 0 when it finishes.
        /// </summary>
        float shearValue;
        /// <summary>
        /// Running total for the FYbar builders. The top row assigns it instead of adding to it, so
        /// a value left from an earlier build never leaks into a new array.
        /// </summary>
        float fYbar;
        /// <summary>
        /// Replaced with a new instance in each method that needs a height array, and used only to
        /// build that array right away.
        /// </summary>
        WindCalculation objWindCalculation;
        /// <summary>
        /// Roof Cp interpolation table. The first column holds ascending Hl keys (-1, 0, 0.5, 1,
        /// 1000) and the other four columns hold the zone coefficients. Rows 1 and 2 share their
        /// coefficients, as do rows 3 and 4, so results are flat between 0 and 0.5 and for every Hl
        /// above 1, with the 1000 row acting as the upper bracket. AssignArrayValues overwrites
        /// column 1 of rows 3 and 4 on each run. The array belongs to the instance, so each new
        /// report object starts again from these literals.
        /// </summary>
        float[,] _arrNormalWindAngle = new float[5, 5] { 
            { -1.0f,-1.0f, -1.0f,-1.0f, -1.0f },
            { 0.0f,-0.9f,-0.9f,-0.5f,-0.3f},
            {0.5f, -0.9f, -0.9f, -0.5f, -0.3f},
            { 1.0f,0.0f,-0.7f,-0.7f,-0.7f},
            {1000.0f,0.0f,-0.7f,-0.7f,-0.7f }
        };

        /// <summary>
        /// Subreport row lists, built in GetReportData and handed over as they are by
        /// LocalReport_SubreportProcessing. They stay null until GetReportData has built them.
        /// </summary>
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields> objDesignWindPressure;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields> objRoofPressureCoefficients;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields> objDesignWindPressureOverhang;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressure_Fields> objPage5_WallPressure;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;
        /// <summary>
        /// Pages 6 and 7 share a row type. Page 6 rows use the PPlus windward pressures and page 7
        /// rows use the PMinus ones.
        /// </summary>
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields> objPage6_DesignWindForces;
        List<WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields> objPage7_DesignWindForces;

        #region GetReportData
        /// <summary>
        /// Points the viewer at the embedded report and builds every parameter from the input
        /// sources. It fills the subreport lists into fields, passes all parameters in one
        /// SetParameters call, then attaches the subreport callback and refreshes. The area, base
        /// shear and base moment parameters read arrays filled by the force builders, so they are
        /// created only after those lists.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Set first, because SetParameters and rendering work on the report definition
                // this embedded resource name loads.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig68B_B.Fig68B_B.rdlc";
                //Page No6 & 7 Section Job Information  start 
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                // Every parameter name must match one declared in the RDLC. Values are passed as
                // finished strings, so decimal places and unit suffixes are fixed here and not in
                // the report layout.
                ReportParameter reportParaCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter reportParaProject = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter reportParaSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter reportParaLocation = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter reportParaFile = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter reportParaDate = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter reportParaEng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                // A literal "=" passed as printable text; the layout shows it as a separate field
                // next to other values.
                ReportParameter equalto = new ReportParameter("equalTo", "=");
                // These three depend on the velocity pressure radio group, the same group that
                // decides in GetDesignWindQiqhPlus how qi+ is computed, so the header and the
                // computed values describe the same case.
                ReportParameter qiPlusHeaderValue = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                // Unit captions come from the same global unit settings whose UnitPressureValue,
                // UnitForceValue and UnitMomentValue factors scale the computed numbers.
                ReportParameter unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);
                // The job-wide inputs below are read from this object and formatted with fixed
                // decimal counts. Units such as " ft", " mph" or " Hz" are appended as plain text.
                Fig68B_B_Report_Parameters objParameter = new Fig68B_B_Report_Parameters();
                ReportParameter paraStructureType = new ReportParameter("structureTypeLabel", objParameter.StructureType);
                ReportParameter paraQi = new ReportParameter("qi", objParameter.Qi);
                ReportParameter kd = new ReportParameter("constant", objParameter.Constant.ToString("N5"));
                ReportParameter kp = new ReportParameter("meanSeaLevel", objParameter.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter kz = new ReportParameter("airDensity", objParameter.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter lb = new ReportParameter("category", objParameter.Category);
                ReportParameter on = new ReportParameter("importanceFactor", objParameter.ImportanceFactor.ToString("N2"));
                ReportParameter or = new ReportParameter("exposureCategory", objParameter.ExposureCategory);
                ReportParameter pi = new ReportParameter("exposureCategoryConstant", objParameter.ExposureCategoryConstant);
                ReportParameter pp = new ReportParameter("alpha", objParameter.Alpha.ToString("N2"));
                ReportParameter qh = new ReportParameter("zg", objParameter.Zg.ToString("N2") + " ft");
                ReportParameter qp = new ReportParameter("basicWindSpeed", objParameter.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter qz = new ReportParameter("structureHeight", objParameter.StructureHeight.ToString("N2") + " ft");
                ReportParameter ri = new ReportParameter("width", objParameter.Width.ToString("N2") + " ft");
                ReportParameter vn = new ReportParameter("depth", objParameter.Depth.ToString("N2") + " ft");
                ReportParameter vo = new ReportParameter("naturalFrequency", objParameter.NaturalFrequency.ToString("N4") + " Hz");
                ReportParameter vp = new ReportParameter("dampingRatio", objParameter.DampingRatio.ToString("N4") + " %");
                ReportParameter vq = new ReportParameter("kh", objParameter.Kh.ToString("N2"));
                ReportParameter vr = new ReportParameter("kzt", objParameter.Kzt.ToString("N2"));
                ReportParameter vs = new ReportParameter("topography", objParameter.Topography.ToString());
                ReportParameter vt = new ReportParameter("kd", objParameter.Kd.ToString("N2"));

                //Topographic SubReport Data Start..
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTSubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                // Topographic values go out formatted to two decimals, with " ft" on the lengths.
                // The heading parameter is the fixed text K3.
                ReportParameter vv = new ReportParameter("lh", objTSubReport.Lh.ToString("N2") + " ft");
                ReportParameter vw = new ReportParameter("h", objTSubReport.H.ToString("N2") + " ft");
                ReportParameter vx = new ReportParameter("h_lh", objTSubReport.H_Lh.ToString("N2"));
                ReportParameter vy = new ReportParameter("k1", objTSubReport.K1.ToString("N2"));
                ReportParameter vz = new ReportParameter("x", objTSubReport.X.ToString("N2") + " ft");
                ReportParameter wa = new ReportParameter("x_lh", objTSubReport.X_Lh.ToString("N2"));
                ReportParameter wb = new ReportParameter("k2Value", objTSubReport.K2Value.ToString("N2"));
                ReportParameter wc = new ReportParameter("z_lh", objTSubReport.Z_Lh1.ToString("N2"));
                ReportParameter wd = new ReportParameter("k3_h", objTSubReport.K3_H.ToString("N2"));
                ReportParameter we = new ReportParameter("heading", "K3");
                //Topographic SubReport Data End..
                DetailGustFactor objDGF = new DetailGustFactor();
                // ZValueToUse is set before any gust property is read. GetG sets the same value,
                // so the G printed on this page comes from the same setting as the G used in every
                // pressure.
                objDGF.ZValueToUse = 2;
                ReportParameter wg = new ReportParameter("zmin", objDGF.Zmin.ToString("N2") + " ft");
                ReportParameter wh = new ReportParameter("e", objDGF.E.ToString("N3"));
                ReportParameter wi = new ReportParameter("l", objDGF.l.ToString("N1") + " ft");
                ReportParameter wj = new ReportParameter("c", objDGF.C.ToString("N3"));
                ReportParameter wk = new ReportParameter("bNeg", objDGF.BNegative.ToString("N3"));
                ReportParameter wl = new ReportParameter("alphaNeg", objDGF.AlphaNegative.ToString("N3"));
                ReportParameter wm = new ReportParameter("bCarrot", objDGF.BCarrot.ToString("N3"));
                ReportParameter wn = new ReportParameter("alphaCarrot", objDGF.AlphaCarrot.ToString("N3"));
                // The same damping ratio and natural frequency as the earlier parameters, printed
                // again for another page with fewer decimals (N2 and N3 in place of N4).
                ReportParameter wo = new ReportParameter("dampingRatio_Page3", objParameter.DampingRatio.ToString("N2") + " %");
                ReportParameter wp = new ReportParameter("naturalFrequency_Page3", objParameter.NaturalFrequency.ToString("N3") + " Hz");
                ReportParameter wq = new ReportParameter("z", objDGF.Z.ToString("N2") + " ft");
                ReportParameter wr = new ReportParameter("lz1", objDGF.Lz1.ToString("N3"));
                ReportParameter ws = new ReportParameter("lz2", objDGF.Lz2.ToString("N1") + " ft");
                ReportParameter wt = new ReportParameter("q", objDGF.Q.ToString("N3"));
                ReportParameter wu = new ReportParameter("vz", objDGF.Vz.ToString("N2") + " ft/s");
                ReportParameter wv = new ReportParameter("n1", objDGF.N1.ToString("N3"));
                ReportParameter ww = new ReportParameter("rn", objDGF.Rn.ToString("N3"));
                ReportParameter wx = new ReportParameter("nh", objDGF.Nh.ToString("N3"));
                ReportParameter wy = new ReportParameter("nb", objDGF.Nb.ToString("N3"));
                ReportParameter wz = new ReportParameter("nl", objDGF.Nl.ToString("N3"));
                ReportParameter xa = new ReportParameter("rh", objDGF.Rh.ToString("N3"));
                ReportParameter xb = new ReportParameter("rb", objDGF.Rb.ToString("N3"));
                ReportParameter xc = new ReportParameter("rL", objDGF.RL.ToString("N3"));
                ReportParameter xd = new ReportParameter("r", objDGF.R.ToString("N3"));
                ReportParameter xe = new ReportParameter("GPeakFactor", objDGF.GPeakFactor.ToString("N3"));
                ReportParameter xf = new ReportParameter("gq", objDGF.Gq.ToString());
                ReportParameter xg = new ReportParameter("gv", objDGF.Gv.ToString());
                ReportParameter xh = new ReportParameter("gr", objDGF.Gr.ToString("N3"));
                ReportParameter xi = new ReportParameter("g", objDGF.G.ToString("N3"));
                ReportParameter xj = new ReportParameter("GustFactorEq", objDGF.GustFactorEq);
                ReportParameter xk = new ReportParameter("condition", objParameter.Condition);
                // Ratio is re-read from its text box on each access. The Cp parameters use the
                // same getters as the page 4 rows, so printed and tabulated coefficients match.
                ReportParameter xl = new ReportParameter("ratio", Ratio.ToString("N3"));
                ReportParameter xm = new ReportParameter("cpWindward", GetCpWindward().ToString("N3"));
                ReportParameter xn = new ReportParameter("cpCenter", CpCenter.ToString("N3"));
                ReportParameter xo = new ReportParameter("cpLeeward", CpLeeward.ToString("N3"));
                // Read with GetRadioButtonGroupSelectedIndex, not the With1 variant used in
                // GetCpWindward. The alternate windward parameters test this value against 0.
                int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F68_optCondition);
                float ratio = Ratio;
                // The four alternate parameters share one condition with the extra row in
                // GetFig68B_B_Page4_DesignWindPressure, so label, value and equals sign show or
                // hide together. For example, index 0 with ratio 0.25 prints 6 × 0.25 − 2.1 =
                // -0.600, while ratio 0.3 blanks all four because the upper bound is exclusive.
                ReportParameter xr = new ReportParameter("alternateLabel", roofSelection == 0 && (ratio >= .2f && ratio < .3f) ? "Alternate" : string.Empty);
                ReportParameter xs = new ReportParameter("cpWinwardLabel", roofSelection == 0 && (ratio >= .2f && ratio < .3f) ? "Cp (Windward)" : string.Empty);
                ReportParameter xt = new ReportParameter("cpWinwardValue", roofSelection == 0 && (ratio >= .2f && ratio < .3f) ? GetCpWinwardValue().ToString("N3") : string.Empty);
                ReportParameter xu = new ReportParameter("hiddenEqualToPage4", roofSelection == 0 && (ratio >= .2f && ratio < .3f) ? "=" : string.Empty);
                // Both area parameters show only when Hl is above 0.5. At exactly 0.5 both are
                // empty strings.
                ReportParameter xv = new ReportParameter("hl", Hl.ToString("N2"));
                ReportParameter xw = new ReportParameter("hiddenAreaLabel", Hl > 0.5f ? "Reduction factor uses Area (sq ft) =" : string.Empty);
                ReportParameter xx = new ReportParameter("hiddenAreaValue", Hl > 0.5f ? WindDirectedArea.ToString("N2") : string.Empty);
                // The Vi parameters go through properties that return empty strings unless the
                // reduction factor option is selected.
                ReportParameter xy = new ReportParameter("hiddenViLabel", HiddenViLabel);
                ReportParameter xz = new ReportParameter("hiddenViValue", HiddenViValue);
                ReportParameter ya = new ReportParameter("hiddenEqualTo", HiddenEqualTo);

                // Must run before CalculateCpValues, because it writes the area-reduced
                // coefficient into the table that the interpolation reads.
                AssignArrayValues();
                objInternalPressureCoefficient = GetFig68B_B_Page2_InternalPressureCoefficient();
                // The page 4 design pressure rows use only the windward, center, leeward and
                // alternate Cp, none of cpOne to cpFour, so building them before CalculateCpValues
                // does not change their values.
                objDesignWindPressure = GetFig68B_B_Page4_DesignWindPressure();
                CalculateCpValues();
                // The roof coefficient and overhang lists read cpOne to cpFour, so they must
                // follow CalculateCpValues.
                objRoofPressureCoefficients = GetFig68B_B_Page4_RoofPressureCoefficients();
                objDesignWindPressureOverhang = GetFig68B_B_Page4_DesignWindPressureOverhang();
                objWallPressureCoefficient = GetFig68B_B_Page5_WallPressureCoefficient();
                objPage5_WallPressure = GetFig68B_B_Page5_WallPressure();
                objDesignWinwardWall = GetFig68B_B_Page5_DesignWinwardWall();
                // Area is loaded after the wall lists, which don't use it, and before the force
                // tables, which index it per interval.
                AreaCalculation oAreaCalculation = new AreaCalculation();
                Area = oAreaCalculation.CalculateAreas();
                // Each force builder also fills its shear, FYbar and moment fields, which the base
                // parameters below read.
                objPage6_DesignWindForces = GetFig68B_B_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig68B_B_Page7_DesignWindForces();
                // The sum of all interval areas, rounded to a whole number. The same total is
                // printed on both force pages.
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                // Index 0 of the running shear and moment arrays is the lowest interval and
                // carries the whole-height totals. An empty height array would make these lookups
                // throw IndexOutOfRangeException.
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));
                ReportParameter page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));
                // Every value needed from this object has already been copied into parameter
                // strings.
                objParameter = null;
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {reportParaCompanyName,
                    reportParaProject, reportParaSubject, reportParaLocation, reportParaFile, reportParaDate, reportParaEng,
                    paraStructureType, paraQi, kd, kp, kz, lb, on, or, pi, pp, qh, qp, qz, ri, vn, vo, vp, vq, vr, vs, vt,
                    vv, vw,vx, vy, vz, wa, wb, wc, wd, we, wg,wh,wi,wj,wk,wl,
                    wm,wn, wo, wp, wq,wr,ws,wt,wu,wv,ww,wx,wy,wz,xa,xb,xc,xd,xe,xf,xg,xh,xi,xj,xk,xl,xm,
                    xn,xo,xr,xs,xt,xu,hiddenQiLabel,hiddenQiValue,xv,xw,xx,qiPlusHeaderValue,xy,xz,ya,
                    page6_TotalArea,page6_BaseShear,page6_BaseMoment,page7_TotalArea,page7_BaseShear,page7_BaseMoment,
                    unitPressure,unitForce,unitMoment,equalto});
                // The main report gets no data source of its own. Clearing removes any left on the
                // viewer, and all table data reaches the subreports through the handler.
                reportViewer.LocalReport.DataSources.Clear();
                // Subreports request their data only while the report is processed, so the lists
                // must already be built when the handler is attached.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;

                // Both refresh calls are needed: the first reprocesses the local report with the
                // new parameters and the second redraws the viewer.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (System.Exception ex) { throw ex; }
        }

        /// <summary>
        /// Hands each subreport its prepared list. The fields are kept, so a later processing of
        /// the same subreport gets the same data.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // ReportPath is compared with exact subreport names, and any other path gets no
                // data source. The dataset names added here must match the ones declared in each
                // subreport definition.
                switch (e.ReportPath)
                {
                    case "Fig68B_B_Page2":
                        e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                        break;
                    case "Fig68B_B_Page4":
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("RoofPressureCoefficients", objRoofPressureCoefficients));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureOverhang", objDesignWindPressureOverhang));
                        break;
                    case "Fig68B_B_Page5":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        e.DataSources.Add(new ReportDataSource("Page5_WallPressure", objPage5_WallPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        break;
                    case "Fig68B_B_Page6":
                        e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                        break;
                    case "Fig68B_B_Page7":
                        e.DataSources.Add(new ReportDataSource("Page7_DesignWindForces", objPage7_DesignWindForces));
                        break;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// A single row of internal pressure values copied from _GlobalReportAP and formatted to
        /// two decimals. No calculation is done here.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page2_InternalPressureCoefficient_Fields> GetFig68B_B_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page2_InternalPressureCoefficient_Fields> _list_InternalPressureCoefficient = new List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page2_InternalPressureCoefficient_Fields>();
                _list_InternalPressureCoefficient.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page2_InternalPressureCoefficient_Fields(
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification,
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return _list_InternalPressureCoefficient;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Builds the windward quarter, center half and leeward quarter rows, plus an alternate
        /// windward row only for selection index 0 with ratio in [0.2, 0.3). The qh, qi and G
        /// values are computed once and repeated in every row for display. The p+ and p− columns
        /// are computed again inside GetDesignWindPPlus and GetDesignWindPMinus from the same
        /// sources.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields> GetFig68B_B_Page4_DesignWindPressure()
        {
            try
            {
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields> _list_DesignWindPressure = new List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields>();
                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float G = GetG();
                _list_DesignWindPressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "Windward Quarter",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    GetCpWindward().ToString("N3"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Windward_Quarter).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Windward_Quarter).ToString("N2")));
                _list_DesignWindPressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "Center Half",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    CpCenter.ToString("N3"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Center_Half).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Center_Half).ToString("N2")));
                _list_DesignWindPressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "Leeward Quarter",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    CpLeeward.ToString("N3"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Leeward_Quarter).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Leeward_Quarter).ToString("N2")));
                // Same condition as the alternate parameters in GetReportData, so the fourth row
                // appears exactly when those captions do.
                int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F68_optCondition);
                float ratio = Ratio;
                if (roofSelection == 0 && (ratio >= .2f && ratio < .3f))
                {
                    _list_DesignWindPressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                        "Alternate Windward",
                        designWindQqh.ToString("N2"),
                        designWindQiqhPlus.ToString("N2"),
                        designWindQiqhMinus.ToString("N2"),
                        G.ToString("N2"),
                        GetCpWinwardValue().ToString("N3"),
                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetDesignWindPPlus(RowHeader.Alternate_Windward).ToString("N2"),
                        GetDesignWindPMinus(RowHeader.Alternate_Windward).ToString("N2")));
                }
                return _list_DesignWindPressure;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Five rows: the four distance zones with the interpolated cpOne to cpFour, and a row with
        /// the fixed Cp of -0.18. Called before CalculateCpValues, every zone would print 0, and
        /// its pressure would reduce to the internal pressure term alone.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields> GetFig68B_B_Page4_RoofPressureCoefficients()
        {
            try
            {
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields> _list_Pressure = new List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields>();
                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float G = GetG();

                // Zone Cp values are printed to two decimals here, while the page 4 pressure rows
                // above print Cp to three.
                _list_Pressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "0 to H/2",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    cpOne.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.H2).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.H2).ToString("N2")));
                _list_Pressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "H/2 to H",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    cpTwo.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.H2_H).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.H2_H).ToString("N2")));
                _list_Pressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "H to 2H",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    cpThree.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                     GetDesignWindPPlus(RowHeader.H_2H).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.H_2H).ToString("N2")));
                _list_Pressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "> 2H",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    cpFour.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.GreaterThan2H).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.GreaterThan2H).ToString("N2")));
                // The row label text repeats the value of the Cp property. Changing one without
                // the other would print a label that no longer matches the number.
                _list_Pressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Pressure_Fields(
                    "Cp = -0.18",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    Cp.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Cp).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Cp).ToString("N2")));
                return _list_Pressure;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same zones as the roof coefficient table. The net overhang pressure uses the zone Cp
        /// minus the fixed underside Cp of 0.8, with no internal pressure term, through
        /// GetDesignWindP.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields> GetFig68B_B_Page4_DesignWindPressureOverhang()
        {
            try
            {
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields> _list_DesignWindPressureOverhang = new List<Fig68B_B_Page4_DesignWindPressureOverhang_Fields>();
                float designWindQqh = GetDesignWindQqh();
                float G = GetG();
                _list_DesignWindPressureOverhang.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields(
                    "0 to H/2",
                    cpOne.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    designWindQqh.ToString("N2"),
                    G.ToString("N2"),
                    GetDesignWindP(RowHeader.H2).ToString("N2")));
                _list_DesignWindPressureOverhang.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields(
                    "H/2 to H",
                    cpTwo.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    designWindQqh.ToString("N2"),
                    G.ToString("N2"),
                    GetDesignWindP(RowHeader.H2_H).ToString("N2")));
                _list_DesignWindPressureOverhang.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields(
                    "H to 2H",
                    cpThree.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    designWindQqh.ToString("N2"),
                    G.ToString("N2"),
                    GetDesignWindP(RowHeader.H_2H).ToString("N2")));
                _list_DesignWindPressureOverhang.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields(
                    "> 2H",
                    cpFour.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    designWindQqh.ToString("N2"),
                    G.ToString("N2"),
                    GetDesignWindP(RowHeader.GreaterThan2H).ToString("N2")));
                _list_DesignWindPressureOverhang.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page4_DesignWindPressureOverhang_Fields(
                    "Cp = -0.18",
                    Cp.ToString("N2"),
                    UndersideCp.ToString("N2"),
                    designWindQqh.ToString("N2"),
                    G.ToString("N2"),
                    GetDesignWindP(RowHeader.Cp).ToString("N2")));
                return _list_DesignWindPressureOverhang;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Three wall coefficient rows. The windward wall uses the fixed 0.8 on qz, the leeward
        /// wall uses the L/B text and the stepped GetLeewardCp on qh, and the side walls use the
        /// fixed -0.7 on qh.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressureCoefficient_Fields> GetFig68B_B_Page5_WallPressureCoefficient()
        {
            try
            {
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressureCoefficient_Fields> _list_WallPressureCoefficient = new List<Fig68B_B_Page5_WallPressureCoefficient_Fields>();
                float leewardCp = GetLeewardCp();
                _list_WallPressureCoefficient.Add(new Fig68B_B_Page5_WallPressureCoefficient_Fields(
                    "Windward",
                    "All Values",
                    WindwardCp.ToString("N1"),
                    "qz"));
                // The leeward Cp is converted with no format string, unlike the N1 of the other
                // rows, so it shows as many digits as default float formatting produces.
                _list_WallPressureCoefficient.Add(new Fig68B_B_Page5_WallPressureCoefficient_Fields(
                    "Leeward",
                    LeewardLb.ToString("N2"),
                    leewardCp.ToString(),
                    "qh"));

                _list_WallPressureCoefficient.Add(new Fig68B_B_Page5_WallPressureCoefficient_Fields(
                    "Side walls",
                    "All Values",
                    SideWallsCp.ToString("N1"),
                    "qh"));
                return _list_WallPressureCoefficient;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Leeward and side wall pressure rows. Each uses qh with its own Cp through
        /// GetDesignWindPPlus and GetDesignWindPMinus.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressure_Fields> GetFig68B_B_Page5_WallPressure()
        {
            try
            {
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressure_Fields> _list_WallPressure = new List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressure_Fields>();
                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float G = GetG();
                _list_WallPressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressure_Fields(
                    "Leeward wall",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Leeward_wall).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Leeward_wall).ToString("N2")));
                _list_WallPressure.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_WallPressure_Fields(
                     "Side wall",
                    designWindQqh.ToString("N2"),
                    designWindQiqhPlus.ToString("N2"),
                    designWindQiqhMinus.ToString("N2"),
                    G.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    GetDesignWindPPlus(RowHeader.Side_wall).ToString("N2"),
                    GetDesignWindPMinus(RowHeader.Side_wall).ToString("N2")));
                return _list_WallPressure;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// One row per height interval, holding Kz, qz and both windward pressures at that
        /// interval. optOrders 0 lists rows from the highest index down and 1 from index 0 up; any
        /// other index leaves the list empty. Each per-row getter rebuilds the height array from
        /// the same global inputs, so row indexes here line up with theirs.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_DesignWinwardWall_Fields> GetFig68B_B_Page5_DesignWinwardWall()
        {
            try
            {
                float MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int F5461011_optHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int AP_GM_Intervals_optOrders = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string AP_GM_Intervals_sUserDefindeGridCol3 = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // Each row is an interval printed as column 0 to column 1. GetDesignWinwardKz
                // evaluates at column 1, and the moment code treats column 0 as the interval base.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, F5461011_optHeight, AP_GM_Intervals_sUserDefindeGridCol3);
                float qiqhPlus = GetDesignWindQiqhPlus();
                float qiqhMinus = GetDesignWindQiqhMinus();
                int _index = 0;
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_DesignWinwardWall_Fields> _list_DesignWinwardWall = new List<Fig68B_B_Page5_DesignWinwardWall_Fields>();
                switch (AP_GM_Intervals_optOrders)
                {
                    case 0:
                        // GetUpperBound(0) is the last row index, so this walks every row from the
                        // top. With zero rows it is -1, and the loop adds nothing.
                        for (_index = HeightArray.GetUpperBound(0); _index >= 0; _index--)
                        {
                            _list_DesignWinwardWall.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_DesignWinwardWall_Fields(
                            HeightArray[_index, 0].ToString("N2") + "  -  " + HeightArray[_index, 1].ToString("N2"),
                            GetDesignWinwardKz(_index).ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                            GetDesignWinwardQqz(_index).ToString("N2"),
                            qiqhPlus.ToString("N2"),
                            qiqhMinus.ToString("N2"),
                            WindwardCp.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                            GetDesignWinwardPPlus(_index).ToString("N2"),
                            GetDesignWinwardPMinus(_index).ToString("N2")));
                        }
                        break;
                    case 1:
                        _index = 0;
                        for (_index = 0; _index <= HeightArray.GetUpperBound(0); _index++)
                        {
                            _list_DesignWinwardWall.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_Page5_DesignWinwardWall_Fields(
                            HeightArray[_index, 0].ToString("N2") + "  -  " + HeightArray[_index, 1].ToString("N2"),
                            GetDesignWinwardKz(_index).ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2"),
                            GetDesignWinwardQqz(_index).ToString("N2"),
                            qiqhPlus.ToString("N2"),
                            qiqhMinus.ToString("N2"),
                            WindwardCp.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                            WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                            GetDesignWinwardPPlus(_index).ToString("N2"),
                            GetDesignWinwardPMinus(_index).ToString("N2")));
                        }
                        break;
                }
                return _list_DesignWinwardWall;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page 6 force table from the PPlus windward pressures. Shear and FYbar must be stored in
        /// their fields before Page6_GetMoment runs, because the moment reads both fields. On a
        /// first run in the reverse order it would hit null arrays and throw
        /// NullReferenceException.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields> GetFig68B_B_Page6_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int F5461011_optHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int AP_GM_Intervals_optOrders = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string AP_GM_Intervals_sUserDefindeGridCol3 = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, F5461011_optHeight, AP_GM_Intervals_sUserDefindeGridCol3);
                Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightArray);
                Page6_FYbarArray = Page6_GetFYbar(HeightArray);
                Page6_MomentArray = Page6_GetMoment(HeightArray);
                int _index = 0;
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields> _list_DesignWindForces = new List<Fig68B_B_DesignWindForces_Fields>();
                switch (AP_GM_Intervals_optOrders)
                {
                    case 0:
                        for (_index = HeightArray.GetUpperBound(0); _index >= 0; _index--)
                        {
                            // Each row holds the interval range, its area, the windward p+, the
                            // force (area × pressure with unit conversion) and the running shear
                            // and moment at that interval.
                            _list_DesignWindForces.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields(
                            HeightArray[_index, 0].ToString("N2") + "  -  " + HeightArray[_index, 1].ToString("N2"),
                            Area[_index].ToString("N0"),
                            GetDesignWinwardPPlus(_index).ToString("N2"),
                            GetDesignWindForcesForce(_index).ToString("N0"),
                            Page6_ShearArray[_index].ToString("N0"),
                            Page6_MomentArray[_index].ToString("N0")));
                        }
                        break;
                    case 1:
                        _index = 0;
                        for (_index = 0; _index <= HeightArray.GetUpperBound(0); _index++)
                        {
                            _list_DesignWindForces.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields(
                            HeightArray[_index, 0].ToString("N2") + "  -  " + HeightArray[_index, 1].ToString("N2"),
                            Area[_index].ToString("N0"),
                            GetDesignWinwardPPlus(_index).ToString("N2"),
                            GetDesignWindForcesForce(_index).ToString("N0"),
                            Page6_ShearArray[_index].ToString("N0"),
                            Page6_MomentArray[_index].ToString("N0")));
                        }
                        break;
                }
                return _list_DesignWindForces;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page 7 mirror of the page 6 table, using PMinus pressures and the Page7 arrays. Its
        /// calls follow the same shear, FYbar, moment order for the same reason.
        /// </summary>
        private List<WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields> GetFig68B_B_Page7_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int F5461011_optHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int AP_GM_Intervals_optOrders = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string AP_GM_Intervals_sUserDefindeGridCol3 = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, F5461011_optHeight, AP_GM_Intervals_sUserDefindeGridCol3);
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);
                int _index = 0;
                List<WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields> _list_DesignWindForces = new List<Fig68B_B_DesignWindForces_Fields>();
                switch (AP_GM_Intervals_optOrders)
                {
                    case 0:
                        for (_index = HeightArray.GetUpperBound(0); _index >= 0; _index--)
                        {
                            _list_DesignWindForces.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields(
                            HeightArray[_index, 0].ToString("N2") + "  -  " + HeightArray[_index, 1].ToString("N2"),
                            Area[_index].ToString("N0"),
                            GetDesignWinwardPMinus(_index).ToString("N2"),
                            Page7_GetDesignWindForcesForce(_index).ToString("N0"),
                            Page7_ShearArray[_index].ToString("N0"),
                            Page7_MomentArray[_index].ToString("N0")));
                        }
                        break;
                    case 1:
                        _index = 0;
                        for (_index = 0; _index <= HeightArray.GetUpperBound(0); _index++)
                        {
                            _list_DesignWindForces.Add(new WindAnalysis.Report.Fig68B_B.Fig68B_B_DesignWindForces_Fields(
                            HeightArray[_index, 0].ToString("N2") + "  -  " + HeightArray[_index, 1].ToString("N2"),
                            Area[_index].ToString("N0"),
                            GetDesignWinwardPMinus(_index).ToString("N2"),
                            Page7_GetDesignWindForcesForce(_index).ToString("N0"),
                            Page7_ShearArray[_index].ToString("N0"),
                            Page7_MomentArray[_index].ToString("N0")));
                        }
                        break;
                }
                return _list_DesignWindForces;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region GetCpWindward
        /// <summary>
        /// Windward quarter Cp as a piecewise function of the rise-to-span ratio, with a second,
        /// alternate value. Both go to Choose together with the condition selection, read with
        /// GetRadioButtonGroupSelectedIndexWith1.
        /// </summary>
        private float GetCpWindward()
        {
            try
            {
                int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optCondition);
                float ratio = Ratio;
                float[] arg = new float[2];
                // Below 0.2 the value is -0.9, below 0.3 it is 1.5r − 0.3, up to 0.6 it is 2.75r −
                // 0.7, and above 0.6 it is 0. For example, r = 0.25 gives 0.075, and r = 0.4 gives
                // 0.4.
                arg[0] = ratio < .2f ? -.9f : ratio < .3f ? (1.5f * ratio) - .3f : ratio <= .6f ? (2.75f * ratio) - .7f : 0;
                // For a ratio above 0.6 the alternate value keeps its default of 0. For r = 0.25
                // it is 1.4 × 0.25 = 0.35.
                if (ratio <= .6f)
                {
                    arg[1] = 1.4f * ratio;//Radio Button => Cp (Alternate)
                }
                return GlobalReport.Instance.Choose(roofSelection, arg);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region GetCpWinwardValue
        /// <summary>
        /// Alternate windward Cp, 6r − 2.1, returned only for selection index 0 with ratio in [0.2,
        /// 0.3), and 0 otherwise. For example, r = 0.2 gives -0.9 and r = 0.25 gives -0.6.
        /// </summary>
        private float GetCpWinwardValue()
        {

            try
            {
                int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F68_optCondition);
                float ratio = Ratio;
                float cpWinwardValue = 6 * ratio - 2.1f;
                return (roofSelection == 0 && (ratio >= .2f && ratio < .3f)) ? cpWinwardValue : 0;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        /// <summary>
        /// Velocity pressure at mean roof height: Constant × Kh × Kzt × Kd × V² × I × unit factor.
        /// For example, 0.00256 × 0.85 × 1 × 0.85 × 115² × 1 × 1 ≈ 24.46. It is computed in double
        /// and then narrowed to float.
        /// </summary>
        private float GetDesignWindQqh()
        {
            try
            {
                return Convert.ToSingle(
                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                        * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// qi+ depends on the velocity pressure option. Value 1 gives the same product as qh, and
        /// value 2 swaps Kh for the Kz at the height typed in the qiqz box. Any other value falls
        /// through the switch and returns 0, which removes the internal pressure term from every
        /// p+.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float _qiqhPlus = 0.0f;
                switch (WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F68_optVelocityPressure))
                {
                    case 1:
                        _qiqhPlus = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                        * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
                        break;
                    case 2:

                        _qiqhPlus = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * GetKzz1Value()
                            * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                            * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                            * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
                        break;
                }
                return _qiqhPlus;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// qi− is the same product as qh, so it never depends on the velocity pressure option.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                return Convert.ToSingle(
                        WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd
                        * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2)
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Net pressure p = qh × Cp × G − qi+ × GCpi+, with Cp chosen by rowHeader. For example, qh
        /// 24.46, Cp -0.95, G 0.85, qi+ 24.46 and GCpi 0.18 give -19.75 − 4.40 = -24.15.
        /// </summary>
        private float GetDesignWindPPlus(RowHeader rowHeader)
        {
            float value;
            try
            {
                float designWindQqh = GetDesignWindQqh();
                float cp = 0.0f;
                float G = GetG();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float gcpiPlus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                // Each of the eleven RowHeader values maps to its Cp source. The roof zones read
                // the cpOne to cpFour fields and the rest call getters.
                switch (rowHeader)
                {
                    case RowHeader.Windward_Quarter:
                        cp = GetCpWindward();
                        break;
                    case RowHeader.Center_Half:
                        cp = CpCenter;
                        break;
                    case RowHeader.Leeward_Quarter:
                        cp = CpLeeward;
                        break;
                    case RowHeader.Alternate_Windward:
                        cp = GetCpWinwardValue();
                        break;
                    case RowHeader.H2:
                        cp = cpOne;
                        break;
                    case RowHeader.H2_H:
                        cp = cpTwo;
                        break;
                    case RowHeader.H_2H:
                        cp = cpThree;
                        break;
                    case RowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;
                    case RowHeader.Cp:
                        cp = Cp;
                        break;
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                }
                // A magnitude below MinPressure is raised to MinPressure with the same sign: with
                // MinPressure 10, -6 becomes -10. An exact 0 stays 0 because Math.Sign returns 0,
                // and a NaN makes Math.Sign throw ArithmeticException.
                value = (Math.Abs(designWindQqh * cp * G - designWindQiqhPlus * gcpiPlus1) < minPressure) ?
                    (Math.Sign(designWindQqh * cp * G - designWindQiqhPlus * gcpiPlus1) * minPressure) :
                    (designWindQqh * cp * G - designWindQiqhPlus * gcpiPlus1);
            }
            catch (Exception ex) { throw ex; }
            return value;
        }

        /// <summary>
        /// Same as GetDesignWindPPlus, but qi− and GcpiMinus1 are used. With a negative GCpi the
        /// subtraction raises p: -19.75 − 24.46 × (-0.18) = -15.35.
        /// </summary>
        private float GetDesignWindPMinus(RowHeader rowHeader)
        {
            float value;
            try
            {
                float designWindQqh = GetDesignWindQqh();
                float cp = 0.0f;
                float G = GetG();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                // The local gcpiPlus1 holds GcpiMinus1 in this method.
                float gcpiPlus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.Windward_Quarter:
                        cp = GetCpWindward();
                        break;
                    case RowHeader.Center_Half:
                        cp = CpCenter;
                        break;
                    case RowHeader.Leeward_Quarter:
                        cp = CpLeeward;
                        break;
                    case RowHeader.Alternate_Windward:
                        cp = GetCpWinwardValue();
                        break;
                    case RowHeader.H2:
                        cp = cpOne;
                        break;
                    case RowHeader.H2_H:
                        cp = cpTwo;
                        break;
                    case RowHeader.H_2H:
                        cp = cpThree;
                        break;
                    case RowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;
                    case RowHeader.Cp:
                        cp = Cp;
                        break;
                    case RowHeader.Leeward_wall:
                        cp = GetLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        cp = SideWallsCp;
                        break;
                }
                value = (Math.Abs(designWindQqh * cp * G - designWindQiqhMinus * gcpiPlus1) < minPressure) ?
                    (Math.Sign(designWindQqh * cp * G - designWindQiqhMinus * gcpiPlus1) * minPressure) :
                    (designWindQqh * cp * G - designWindQiqhMinus * gcpiPlus1);
            }
            catch (Exception ex) { throw ex; }
            return value;
        }

        /// <summary>
        /// Interpolates the four roof zone Cp values from _arrNormalWindAngle at the current Hl and
        /// stores them in fields. GetMatchIndex picks the lower bracket row, and the next row is
        /// the upper bracket.
        /// </summary>
        private void CalculateCpValues()
        {
            try
            {
                float Hl = this.Hl;
                // The interpolation variable is Hl, not the rise-to-span Ratio property. The local
                // Hl also hides the property of the same name.
                float ratio = Hl;
                float[,] o = _arrNormalWindAngle;
                int index = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(Hl, o, 1, 2);
                // The key-1000 row gives any Hl above 1 an upper bracket. Because rows 3 and 4
                // hold equal coefficients, results stay constant past Hl 1.
                int _tempIndex = index + 1;
                float Q1A = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, index, 1, 2, 1);
                float Q1B = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, _tempIndex, 1, 2, 1);
                float Q2A = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, index, 1, 2, 2);
                float Q2B = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, _tempIndex, 1, 2, 2);
                float Q7A = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, index, 1, 2, 3);
                float Q7B = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, _tempIndex, 1, 2, 3);
                float Q8A = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, index, 1, 2, 4);
                float Q8B = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, _tempIndex, 1, 2, 4);
                float Q9A = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, index, 1, 2, 5);
                float Q9B = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(o, _tempIndex, 1, 2, 5);

                // Linear interpolation between the bracket rows, with the Q1 values as the
                // abscissa. For example, Q1A 0, Q1B 0.5, Q2A -0.9, Q2B -0.5 and Hl 0.25 give 0.4 /
                // 0.5 × 0.25 − 0.9 = -0.7.
                float cpOne = (Q2B - Q2A) / (Q1B - Q1A) * (ratio - Q1A) + Q2A;
                float cpTow = (Q7B - Q7A) / (Q1B - Q1A) * (ratio - Q1A) + Q7A;
                float cpThree = (Q8B - Q8A) / (Q1B - Q1A) * (ratio - Q1A) + Q8A;
                float cpFour = (Q9B - Q9A) / (Q1B - Q1A) * (ratio - Q1A) + Q9A;
                this.cpOne = cpOne;
                this.cpTwo = cpTow;
                this.cpThree = cpThree;
                this.cpFour = cpFour;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Net overhang pressure G × qh × (Cp − 0.8), clamped to MinPressure like the other
        /// pressures. For example, G 0.85, qh 24.46 and Cp -0.9 give 20.79 × (-1.7) ≈ -35.35.
        /// Headers other than the five roof rows leave Cp at 0.
        /// </summary>
        private float GetDesignWindP(RowHeader rowHeader)
        {
            try
            {
                float G = GetG();
                float designWindQqh = GetDesignWindQqh();
                float cp = 0.0f;
                float underSideCp = UndersideCp;
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                switch (rowHeader)
                {
                    case RowHeader.H2:
                        cp = cpOne;
                        break;
                    case RowHeader.H2_H:
                        cp = cpTwo;
                        break;
                    case RowHeader.H_2H:
                        cp = cpThree;
                        break;
                    case RowHeader.GreaterThan2H:
                        cp = cpFour;
                        break;
                    case RowHeader.Cp:
                        cp = Cp;
                        break;
                }
                return (Math.Abs(G * designWindQqh * (cp - underSideCp)) < minPressure) ?
                   (Math.Sign(G * designWindQqh * (cp - underSideCp)) * minPressure) : (G * designWindQqh * (cp - underSideCp));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Leeward wall Cp stepped on L/B: -0.5 up to 1, then 0.2·L/B − 0.7 up to 2, then 0.05·L/B
        /// − 0.4 up to 4, and -0.2 above 4. The pieces meet at their joints, and L/B = 3 gives
        /// -0.25.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float lb = LeewardLb;
                return lb <= 1.0f ? -0.5f : lb <= 2.0f ? lb * 0.2f - 0.7f : lb <= 4.0f ? lb * 0.05f - 0.4f : -0.2f;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Kz at the upper height of interval index, 2.01 × (z / zg)^(2 / alpha). The height array
        /// is rebuilt on every call so that index refers to the same rows the callers use. For
        /// example, z 40, zg 1200 and alpha 7 give about 0.76.
        /// </summary>
        private float GetDesignWinwardKz(int index)
        {
            try
            {
                float MeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int F5461011_optHeight = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                string AP_GM_Intervals_sUserDefindeGridCol3 = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, F5461011_optHeight, AP_GM_Intervals_sUserDefindeGridCol3);
                // Radio index 1 applies category floors: heights below 100 become 100 for category
                // "A", below 30 become 30 for "B", and anything else below 15 becomes 15. Every
                // other index applies only the 15 floor, so z 10 is evaluated as 15, giving about
                // 0.57 with the same zg and alpha.
                int rdoExtended = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.SP_DE_optMainWindAndComponent);
                float heightLocation = HeightArray[index, 1];
                float alpha = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;
                float zg = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
                string category = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category;
                return Convert.ToSingle(rdoExtended == 1 ?
                        (2.01f * Math.Pow(((heightLocation < 100f && category == "A") ? 100 : heightLocation < 30f && category == "B" ? 30 : heightLocation < 15f ? 15 : heightLocation) / (zg), (2f / alpha)))
                       : (2.01f * Math.Pow((heightLocation < 15f ? 15 : heightLocation) / (zg), 2f / alpha)));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// qz for one interval, the same product as qh but with that interval's Kz. For example, Kz
        /// 0.76, Constant 0.00256, Kzt 1, Kd 0.85, V 115 and I 1 give about 21.87.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float designWinwardKz = GetDesignWinwardKz(index);
                float kzth = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth;
                float kd = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd;
                return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * designWinwardKz
                        * kzth * Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) * kd
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor
                        * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Windward wall p+ = qz × G × 0.8 − qi+ × GCpi+, clamped to MinPressure. For example,
        /// 21.87 × 0.85 × 0.8 − 24.46 × 0.18 ≈ 14.87 − 4.40 = 10.47.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float designWinwardQqz = GetDesignWinwardQqz(index);
                float cp = WindwardCp;
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float gcpiPlu1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float G = GetG();
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(
                    (Math.Abs(designWinwardQqz * G * cp - designWindQiqhPlus * gcpiPlu1) < minPressure)
                    ? (Math.Sign(designWinwardQqz * G * cp - designWindQiqhPlus * gcpiPlu1) * minPressure)
                    : (designWinwardQqz * G * cp - designWindQiqhPlus * gcpiPlu1));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Windward wall p− with qi− and GcpiMinus1. With GCpi -0.18 the same example gives 14.87 +
        /// 4.40 = 19.27.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float designWinwardQqz = GetDesignWinwardQqz(index);
                float cp = WindwardCp;
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float gcpiMinus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float G = GetG();
                float minPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                return Convert.ToSingle(
                    (Math.Abs(designWinwardQqz * G * cp - designWindQiqhMinus * gcpiMinus1) < minPressure)
                    ? (Math.Sign(designWinwardQqz * G * cp - designWindQiqhMinus * gcpiMinus1) * minPressure)
                    : (designWinwardQqz * G * cp - designWindQiqhMinus * gcpiMinus1));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The unit captions are read fresh from the global report settings on each access.
        /// </summary>
        private string GetUnitPressureLabel
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        private string GetUnitForceLabel
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString(); }
        }

        private string GetUnitMomentLabel
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString(); }
        }

        /// <summary>
        /// Running shear from the top row down. With forces 100, 200 and 300 at rows 0, 1 and 2,
        /// the array is 600, 500, 300. The top row assigns the field and lower rows add to it.
        /// </summary>
        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int upperBound = HeightArray.GetUpperBound(0);
                float[] _array = new float[(upperBound + 1)];
                for (int index = upperBound; index >= 0; index--)
                {
                    if (index == upperBound)
                    {
                        shearValue = _array[index] = GetDesignWindForcesForce(index);
                    }
                    else
                    {
                        shearValue = _array[index] = GetDesignWindForcesForce(index) + shearValue;
                    }
                }
                // Reset so the shared total starts clean for the next builder, even though each
                // builder also assigns it at its top row.
                shearValue = 0;
                return (float[])(_array);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Running sum of force × interval mid-height from the top down. With the forces above and
        /// intervals 0–15, 15–25 and 25–40, the mid-heights are 7.5, 20 and 32.5, giving 14500,
        /// 13750 and 9750.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int upperBound = HeightArray.GetUpperBound(0);
                float[] _array = new float[(upperBound + 1)];
                for (int index = upperBound; index >= 0; index--)
                {
                    if (index == upperBound)
                    {
                        fYbar = GetDesignWindForcesForce(index) * (HeightArray[index, 1] + HeightArray[index, 0]) / 2;
                        _array[index] = fYbar;
                    }
                    else
                    {
                        fYbar = (GetDesignWindForcesForce(index) * (HeightArray[index, 1] + HeightArray[index, 0]) / 2) + fYbar;
                        _array[index] = fYbar;
                    }
                }
                fYbar = 0;

                return (float[])(_array);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Moment about each interval base: (FYbar − shear × base height), converted from force
        /// units to moment units. With the example, row 1 gives 13750 − 500 × 15 = 6250, and row 0,
        /// with base 0, gives 14500. The method writes the field directly as well as returning it.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int upperBound = HeightArray.GetUpperBound(0);
                Page6_MomentArray = new float[(upperBound + 1)];
                for (int index = upperBound; index >= 0; index--)
                {
                    Page6_MomentArray[index] = ((Page6_FYbarArray[index] - (Page6_ShearArray[index] * HeightArray[index, 0])) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page6_MomentArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Force on one interval: area × (p+ ÷ UnitPressureValue) × UnitForceValue. Dividing first
        /// removes the pressure unit scaling. With unit factors 1, area 150 and p 10.47 give about
        /// 1570.5.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float GetDesignWinwardPPlus = this.GetDesignWinwardPPlus(index);
                return (area * (GetDesignWinwardPPlus / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue)
                       * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page 7 force, the same conversion but with GetDesignWinwardPMinus as the pressure.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float GetDesignWinwardPMinus = this.GetDesignWinwardPMinus(index);
                return (area * (GetDesignWinwardPMinus / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue)
                       * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same top-down running shear as page 6, built from Page7_GetDesignWindForcesForce.
        /// </summary>
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                int upperBound = HeightArray.GetUpperBound(0);
                float[] _array = new float[(upperBound + 1)];
                for (int index = upperBound; index >= 0; index--)
                {
                    if (index == upperBound)
                    {
                        shearValue = _array[index] = Page7_GetDesignWindForcesForce(index);
                    }
                    else
                    {
                        shearValue = _array[index] = Page7_GetDesignWindForcesForce(index) + shearValue;
                    }
                }
                shearValue = 0;
                return (float[])(_array);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page 7 FYbar, summed the same way as page 6 from the PMinus forces. Its top row assigns
        /// fYbar outright, so the missing reset at the end does not affect later builds.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                int upperBound = HeightArray.GetUpperBound(0);
                float[] _array = new float[(upperBound + 1)];
                for (int index = upperBound; index >= 0; index--)
                {
                    if (index == upperBound)
                    {
                        fYbar = Page7_GetDesignWindForcesForce(index) * (HeightArray[index, 1] + HeightArray[index, 0]) / 2;
                        _array[index] = fYbar;
                    }
                    else
                    {
                        fYbar = (Page7_GetDesignWindForcesForce(index) * (HeightArray[index, 1] + HeightArray[index, 0]) / 2) + fYbar;
                        _array[index] = fYbar;
                    }
                }
                return (float[])(_array);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page 7 moments from the Page7 FYbar and shear fields. It runs after both have been
        /// stored by GetFig68B_B_Page7_DesignWindForces.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int upperBound = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[(upperBound + 1)];
                for (int index = upperBound; index >= 0; index--)
                {

                    Page7_MomentArray[index] = (((Page7_FYbarArray[index] - (Page7_ShearArray[index] * HeightArray[index, 0]))) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page7_MomentArray;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Rise-to-span ratio parsed from its text box on every access with the current culture.
        /// Convert.ToSingle throws FormatException for non-numeric text.
        /// </summary>
        private float Ratio
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.F68_txtRiseSpanRatio.Text); }
        }

        /// <summary>
        /// Center half Cp, -0.7 minus the ratio. For example, r = 0.25 gives -0.95.
        /// </summary>
        private float CpCenter
        {
            get { return -0.7f - this.Ratio; }
        }

        private float CpLeeward
        {
            get { return -0.5f; }
        }

        /// <summary>
        /// Parsed from its text box on each access, with the same parsing rules as Ratio.
        /// </summary>
        private float Hl
        {
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtHl.Text); }
        }

        /// <summary>
        /// The area used by AssignArrayValues, and printed when Hl is above 0.5.
        /// </summary>
        private float WindDirectedArea
        {
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtArea.Text); }
        }

        /// <summary>
        /// Reduces the first coefficient column of rows 3 and 4 by an area factor K1. K1 is 1 up to
        /// area 100, then −0.001a + 1.1 up to 200, then −0.000125a + 0.925 up to 1000, and 0.8
        /// above 1000. The pieces meet at 100 (1.0), 200 (0.9) and 1000 (0.8).
        /// </summary>
        private void AssignArrayValues()
        {
            float cp = 0.0f;
            try
            {
                float area = WindDirectedArea;
                float K1 = 0.0f;
                // Comparisons with a NaN area are all false, so K1 stays 0 and the written
                // coefficient is 0.
                if (area <= 100f)
                {
                    K1 = 1.0f;
                }
                else if (area <= 200f)
                {
                    K1 = -0.001f * area + 1.1f;
                }
                else if (area > 1000f)
                {
                    K1 = 0.8f;
                }
                else if (area <= 1000)
                {
                    K1 = (-0.000125f * area) + 0.925f;
                }
                // The coefficient is -1.3 × K1. For example, area 600 gives K1 = 0.85 and Cp ≈
                // -1.105, written into both rows so the flat region above Hl 1 keeps it.
                cp = -1.3f * K1;
                _arrNormalWindAngle[3, 1] = cp;
                _arrNormalWindAngle[4, 1] = cp;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// L/B ratio parsed from its text box. It is both printed on the wall coefficient row and
        /// fed to GetLeewardCp.
        /// </summary>
        private float LeewardLb
        {
            get { return Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtLeewardWall.Text); }
        }

        /// <summary>
        /// Fixed Cp of -0.18 for the extra roof and overhang rows. Their row labels repeat this
        /// number as text.
        /// </summary>
        public float Cp
        {
            get { return -0.18f; }
        }

        /// <summary>
        /// Fixed underside Cp subtracted from each zone Cp in GetDesignWindP.
        /// </summary>
        private float UndersideCp
        {
            get { return 0.8f; }
        }

        /// <summary>
        /// Fixed windward wall Cp. It is used for every height interval and printed on the windward
        /// coefficient row.
        /// </summary>
        private float WindwardCp
        {
            get { return 0.8f; }
        }

        /// <summary>
        /// Fixed side wall Cp, used on the side wall coefficient and pressure rows.
        /// </summary>
        private float SideWallsCp
        {
            get { return -0.7f; }
        }

        /// <summary>
        /// Picks the qi+ header text from the velocity pressure option through Choose, with the
        /// same option read as in GetDesignWindQiqhPlus.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);
                string[] arg = new string[2]{
                "qi+ = qh",
                "qi+ = qz *"
                };
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(roofSelection, arg);

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Label text for the qi height, chosen through Choose from the same velocity pressure
        /// option.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            string[] arg = new string[2]{
            "",
            "* qz, where z = "
            };
            int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);
            return GlobalReport.Instance.Choose(roofSelection, arg);
        }
        /// <summary>
        /// For option 1 the qi height text is passed as typed. For option 2 it is parsed and
        /// formatted to two decimals with " ft.", which throws FormatException on non-numeric text.
        /// Any other option leaves it empty, and the result is then chosen through Choose.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string _val = string.Empty;
            int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);
            if (roofSelection == 1)
            {
                _val = WAnalysis.GlobalData.F68_txtQiqz.Text;
            }
            else if (roofSelection == 2)
            {
                float temp = Convert.ToSingle(WAnalysis.GlobalData.F68_txtQiqz.Text);
                _val = temp.ToString("N2") + " ft.";
            }
            string[] arg = new string[2]{
                "",
                _val
            };
            return GlobalReport.Instance.Choose(roofSelection, arg);
        }

        /// <summary>
        /// Kz at the height typed for qi: 2.01 × (max(z, 15) / zg)^(2 / alpha). It applies only the
        /// 15 floor, without the category floors of GetDesignWinwardKz. For example, z 10 is
        /// evaluated as 15.
        /// </summary>
        private float GetKzz1Value()
        {
            try
            {
                float wh1Value = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F68_txtQiqz.Text);
                return Convert.ToSingle(2.01 * Math.Pow(((wh1Value < 15f ? 15 : wh1Value) / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg), (2.0f / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha)));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the Vi caption only when the reduction factor option index is 1. The enclosure
        /// choice then selects from three entries, and only the middle one is not empty.
        /// </summary>
        public string GetHiddenViLabel()
        {
            try
            {
                int optReductionFactor = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactor == 1)
                {

                    int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] arg = new string[3]{
                "",
                "Vi (cu. ft.)",
                ""
                };
                    return GlobalReport.Instance.Choose(roofSelection, arg);

                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same gating as GetHiddenViLabel, with the Vi text parsed and formatted to two decimals.
        /// The parse runs only under that option, so an unused non-numeric Vi box causes no error.
        /// </summary>
        public string GetHiddenViValue()
        {
            try
            {
                int optReductionFactor = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactor == 1)
                {
                    int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    float vi = Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtVi.Text);
                    string[] arg = new string[3]{
                "",
                 vi.ToString("N2"),
                ""
                };
                    return GlobalReport.Instance.Choose(roofSelection, arg);

                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The equals sign follows the same gating, so the Vi label, sign and value show or hide
        /// together.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            try
            {
                int optReductionFactor = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactor == 1)
                {
                    int roofSelection = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] arg = new string[3]{
                "",
                "=",
                ""
                };
                    return GlobalReport.Instance.Choose(roofSelection, arg);

                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// These properties forward to the getters, so each access reads the radio groups and text
        /// boxes again.
        /// </summary>
        public string HiddenViLabel
        {
            get { return GetHiddenViLabel(); }
        }

        public string HiddenViValue
        {
            get { return GetHiddenViValue(); }
        }

        public string HiddenEqualTo
        {
            get { return GetHiddenEqualTo(); }
        }

        /// <summary>
        /// Creates a new gust factor object on each call with ZValueToUse 2, the same setting used
        /// for the gust parameters in GetReportData. Every pressure getter calls this again.
        /// </summary>
        private float GetG()
        {
            try
            {
                DetailGustFactor objDGF = new DetailGustFactor();
                objDGF.ZValueToUse = 2;
                return objDGF.G;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Selects which Cp a pressure getter uses for a table row. GetDesignWindPPlus and
        /// GetDesignWindPMinus handle every value, while GetDesignWindP handles only H2 through Cp.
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
        }
    }
}
