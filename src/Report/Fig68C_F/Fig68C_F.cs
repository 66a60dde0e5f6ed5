/*
 * Builds the data for a multi-page RDLC wind-pressure report shown in a ReportViewer.
 * GetReportData turns job, site, topography and gust-factor inputs into report parameters, then
 * computes each table the subreports need and keeps the results in fields. Inputs come from shared
 * GlobalData settings and form text boxes, so every calculation reads live UI state instead of
 * taking arguments. The call order matters: the area reduction factor is written into the
 * coefficient table before cpOne to cpFour are interpolated, areas are loaded before the force
 * tables are built, and the shear and FYbar arrays are filled before the moments read them. During
 * rendering, the subreport handler gives each subreport the matching prebuilt list, chosen by
 * report path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Fig68C_F
{
    /// <summary>
    /// Implements IReport. One instance holds the intermediate tables in fields between
    /// GetReportData and the later subreport callback, so the same instance must serve both calls.
    /// </summary>
    public class Fig68C_F : IReport
    {
        #region Variable Declaration

        /// <summary>
        /// Coefficient table read by CalculateCpValues through GetMatchIndex and GetIndexValue.
        /// Down the rows, the first entries rise as -1, 0, 0.5, 1, 1000. The other four entries of
        /// each row are the values that get interpolated. AssignArrayValues overwrites the second
        /// entry of rows 3 and 4 with -1.3 times the area reduction factor on every report run, so
        /// the zeros written here are replaced before they are read.
        /// </summary>
        float[,] _arrNormalWindAngle = new float[,] { { -1, -1, -1, -1, -1 },
                                                      {0, -0.9f, -0.9f, -0.5f, -0.3f },
                                                      {0.5f, -0.9f, -0.9f, -0.5f, -0.3f },
                                                      {1, 0, -0.7f, -0.7f, -0.7f },
                                                      {1000, 0, -0.7f, -0.7f, -0.7f }};

        /// <summary>
        /// Roof coefficients for the rows labelled 0 to H/2, H/2 to H, H to 2H and &gt; 2H. They
        /// stay at 0 until CalculateCpValues runs, so the roof and overhang tables must be built
        /// after it.
        /// </summary>
        float cpOne, cpTwo, cpThree, cpFour;

        /// <summary>
        /// Per-interval areas from AreaCalculation, indexed by the same row number r as the height
        /// interval array. The force methods read Area[r] for every row of that array, so both
        /// arrays must have the same row count.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Results for the positive internal pressure force table. Page6_GetMoment reads the shear
        /// and FYbar fields, not arguments, so both must be assigned before it runs.
        /// </summary>
        float[] Page6_ShearArray;
        float[] Page6_FYbarArray;
        float[] Page6_MomentArray;

        /// <summary>
        /// Same three arrays for the negative internal pressure force table. Page7_GetMoment reads
        /// the shear and FYbar fields, so they must be filled first.
        /// </summary>
        float[] Page7_ShearArray;
        float[] Page7_FYbarArray;
        float[] Page7_MomentArray;

        /// <summary>
        /// Running totals shared by the shear and FYbar builders. Each loop seeds the total from
        /// the highest row index, adds to it while walking down to row 0, and then sets it back to
        /// 0, except Page7_GetFYbar, which leaves fYbar as is.
        /// </summary>
        float shearValue;
        float fYbar;
        #endregion

        /// <summary>
        /// Chooses which Cp a pressure row uses in GetDesignWindPPlus, GetDesignWindPMinus and
        /// GetDesignWindP. The first four values are the roof zone rows of page 4, the next five
        /// are the distance rows and the fixed Cp row, and the last two are the page 5 wall rows.
        /// </summary>
        private enum rowHeader { Windward_Quarter, Center_Half, Leward_Quarter, Alternate_Windward, H2, H2_H, H_2H, GreaterThan2H, Cp, Leeward_wall, Side_wall };

        /// <summary>
        /// Reassigned with a new WindCalculation by every method that needs the height interval
        /// array. Nothing it holds is reused between those methods.
        /// </summary>
        WindCalculation objWindCalculation;

        /// <summary>
        /// The lists below are filled in GetReportData before the viewer refreshes, and then handed
        /// to subreports by LocalReport_SubreportProcessing. They are null until GetReportData has
        /// run.
        /// </summary>
        List<Fig68C_F_Page2_InternalPressureCoefficient_Fields> objInternalPressureCoefficient;

        List<Fig68C_F_Pressure_Fields> objDesignWindPressure;

        List<Fig68C_F_Pressure_Fields> objRoofPressureCoefficients;

        List<Fig68C_F_Page4_DesignWindPressureOverhang_Fields> objDesignWindPressureOverhang;

        List<Fig68C_F_Page5_WallPressureCoefficient_Fields> objWallPressureCoefficient;

        List<Fig68C_F_Pressure_Fields> objPage5_WallPressure;

        List<Fig68C_F_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;

        List<Fig68C_F_Page6_DesignWindForces_Fields> objPage6_DesignWindForces;

        List<Fig68C_F_Page7_DesignWindForces_Fields> objPage7_DesignWindForces;

        /// <summary>
        /// Loads the embedded RDLC, builds every report parameter as formatted text, runs the
        /// calculations in their required order, and passes the parameters to the local report. It
        /// then clears the data sources, attaches the subreport handler and refreshes the viewer.
        /// Any exception from the inputs, for example unparsable text box values, is rethrown to
        /// the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                #region Local Variable Declaration

                // The resource name must match the embedded RDLC path exactly, or the report
                // definition cannot be loaded.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig68C_F.Fig68C_F.rdlc";

                // Each job property is passed through ToString, so a null property throws
                // NullReferenceException here before any parameter is set.
                JobInformation.JobInformation objJobInfromation = new JobInformation.JobInformation();

                ReportParameter page2_CompanyName = new ReportParameter("companyName", objJobInfromation.CompanyName.ToString());
                ReportParameter page2_Project = new ReportParameter("project", objJobInfromation.Project.ToString());
                ReportParameter page2_Subject = new ReportParameter("subject", objJobInfromation.Subject.ToString());
                ReportParameter page2_Location = new ReportParameter("location", objJobInfromation.Location.ToString());
                ReportParameter page2_File = new ReportParameter("file", objJobInfromation.File.ToString());
                ReportParameter page2_Date = new ReportParameter("date", objJobInfromation.Date.ToString());
                ReportParameter page2_Engi = new ReportParameter("eng", objJobInfromation.Engg.ToString());

                // NOTE 1
                ReportParameter pageCommon_EqualSign = new ReportParameter("equalTo", "=");

                // NOTE 1 QiPlus header (after = sign)
                ReportParameter page4_QiPlusHeader = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());

                // NOTE 2 Pressure units (after = sign)
                ReportParameter pageCommon_PressureUnit = new ReportParameter("unitPressure", this.GetUnitPressureLabel);

                // NOTE 2 Force units (after = sign)
                ReportParameter page6_7_ForceUnit = new ReportParameter("unitForce", this.GetUnitForceLabel);

                // NOTE 2 Moment units (after = sign)
                ReportParameter page6_7_MomentUnit = new ReportParameter("unitMoment", this.GetUnitMomentLabel);

                // Page 3 : 
                Fig68C_F_Report_Parameters objFig68C_F_Report_Parameters = new Fig68C_F_Report_Parameters();

                // NOTE 3
                ReportParameter page3_P = new ReportParameter("p", objFig68C_F_Report_Parameters.P);
                // Numbers are formatted with the current culture's N formats, and a unit suffix is
                // added where one applies. The RDLC therefore receives finished text, for example
                // 1,234.50 ft for 1234.5 under en-US with N2.
                ReportParameter page3_Constant = new ReportParameter("constant", objFig68C_F_Report_Parameters.Constant.ToString("N5"));
                ReportParameter page3_MeanSeaLevel = new ReportParameter("meanSeaLevel", objFig68C_F_Report_Parameters.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter page3_AirDensity = new ReportParameter("airDensity", objFig68C_F_Report_Parameters.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter page3_Category = new ReportParameter("category", objFig68C_F_Report_Parameters.Category);
                ReportParameter page3_ImportanceFactor = new ReportParameter("importanceFactor", objFig68C_F_Report_Parameters.ImportanceFactor.ToString("N2"));
                ReportParameter page3_ExposureCatagory = new ReportParameter("exposureCategory", objFig68C_F_Report_Parameters.ExposureCategory);
                ReportParameter page3_ExposureCatagoryConstant = new ReportParameter("exposureCategoryConstant", objFig68C_F_Report_Parameters.ExposureCategoryConstant);
                ReportParameter page3_Alpha = new ReportParameter("alpha", objFig68C_F_Report_Parameters.Alpha.ToString("N2"));
                ReportParameter page3_Zg = new ReportParameter("zg", objFig68C_F_Report_Parameters.Zg.ToString("N2") + " ft");
                ReportParameter page3_BasicWindSpeed = new ReportParameter("basicWindSpeed", objFig68C_F_Report_Parameters.BasicWindSpeed.ToString("N2") + " mph");

                // Building dimensions and K factors are read from the same parameters object and
                // formatted to two decimals, except Kzz and Kzz1 below.
                ReportParameter page3_StructureHeight = new ReportParameter("structureHeight", objFig68C_F_Report_Parameters.StructureHeight.ToString("N2") + " ft");
                ReportParameter page3_Width = new ReportParameter("width", objFig68C_F_Report_Parameters.Width.ToString("N2") + " ft");
                ReportParameter page3_Depth = new ReportParameter("depth", objFig68C_F_Report_Parameters.Depth.ToString("N2") + " ft");
                ReportParameter page3_Kh = new ReportParameter("kh", objFig68C_F_Report_Parameters.Kh.ToString("N2"));
                // Kzz and Kzz1 use the plain ToString, so they show full float precision instead
                // of a fixed number of decimals.
                ReportParameter page3_Kzz = new ReportParameter("kzz", objFig68C_F_Report_Parameters.Kzz.ToString());
                ReportParameter page3_Kzz1 = new ReportParameter("kzz1", objFig68C_F_Report_Parameters.Kzz1.ToString());
                ReportParameter page3_Kzt = new ReportParameter("kzt", objFig68C_F_Report_Parameters.Kzt.ToString("N2"));
                ReportParameter page3_Topography = new ReportParameter("topography", objFig68C_F_Report_Parameters.Topography.ToString());
                ReportParameter page3_Kd = new ReportParameter("kd", objFig68C_F_Report_Parameters.Kd.ToString("N2"));
                ReportParameter page3_HiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objFig68C_F_Report_Parameters.HiddenReductionFactorLabel);
                ReportParameter page3_HiddenAogLabel = new ReportParameter("hiddenAogLabel", objFig68C_F_Report_Parameters.HiddenAogLabel);
                ReportParameter page3_HiddenAogValue = new ReportParameter("hiddenAogValue", objFig68C_F_Report_Parameters.HiddenAogValue);
                ReportParameter page3_HiddenViLabel = new ReportParameter("hiddenViLabel", objFig68C_F_Report_Parameters.HiddenViLabel);
                ReportParameter page3_HiddenViValue = new ReportParameter("hiddenViValue", objFig68C_F_Report_Parameters.HiddenViValue);
                ReportParameter page3_HiddenEqualTo = new ReportParameter("hiddenEqualTo", objFig68C_F_Report_Parameters.HiddenEqualTo);

                // Topography values come from a separate subreport object. Lengths get an ft
                // suffix, while ratios and K values are plain N2 text.
                AP_Topogarphy_SubReport objAPTopographySubReport = new AP_Topogarphy_SubReport();

                ReportParameter page3_Lh = new ReportParameter("lh", objAPTopographySubReport.Lh.ToString("N2") + " ft");
                ReportParameter page3_H = new ReportParameter("h", objAPTopographySubReport.H.ToString("N2") + " ft");
                ReportParameter page3_H_Lh = new ReportParameter("h_lh", objAPTopographySubReport.H_Lh.ToString("N2"));
                ReportParameter page3_K1 = new ReportParameter("k1", objAPTopographySubReport.K1.ToString("N2"));
                ReportParameter page3_X = new ReportParameter("x", objAPTopographySubReport.X.ToString("N2") + " ft");
                ReportParameter page3_X_Lh = new ReportParameter("x_lh", objAPTopographySubReport.X_Lh.ToString("N2"));
                ReportParameter page3_K2Value = new ReportParameter("k2Value", objAPTopographySubReport.K2Value.ToString("N2"));
                ReportParameter page3_Z_Lh = new ReportParameter("z_lh", objAPTopographySubReport.Z_Lh.ToString("N2"));
                ReportParameter page3_K3_H = new ReportParameter("k3_h", objAPTopographySubReport.K3_H.ToString("N2"));
                ReportParameter page3_Heading = new ReportParameter("heading", "K3");

                // Gust values are read from one GustFactor instance here. GetG builds a further
                // instance on each call, so the displayed G and the G used in the tables come from
                // separate instances.
                GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();

                ReportParameter page3_Zmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter page3_E = new ReportParameter("e", objGustFactor.E.ToString("N2"));
                ReportParameter page3_L = new ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                ReportParameter page3_C = new ReportParameter("c", objGustFactor.C.ToString("N2"));
                ReportParameter page3_Z = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                ReportParameter page3_Lz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                ReportParameter page3_Lz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter page3_Q = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                ReportParameter page3_G = new ReportParameter("g", objGustFactor.G.ToString("N3"));
                ReportParameter page3_Condition = new ReportParameter("condition", objFig68C_F_Report_Parameters.Condition);
                // Ratio parses the text box again on each access, so the value shown here and
                // those used later agree only while the text is unchanged.
                ReportParameter page3_Ratio = new ReportParameter("ratio", Ratio.ToString("N3"));

                // The three roof zone coefficients shown on page 3 are computed by the same
                // members the page 4 rows use.
                ReportParameter page3_CpWindward = new ReportParameter("cpWindward", GetCpWindward().ToString("N3"));
                ReportParameter page3_CpCenter = new ReportParameter("cpCenter", CpCenter.ToString("N3"));
                ReportParameter page3_CpLeeward = new ReportParameter("cpLeeward", CpLeeward.ToString("N3"));

                // Page 3 redvelop
                int SelectedConditionIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optCondition);
                // The alternate windward block appears only when the zero-based condition index is
                // 0 and Ratio is in [0.2, 0.3). For Ratio 0.25 the value is 6 × 0.25 − 2.1 =
                // −0.600. In every other case all four parameters are empty strings, so the RDLC
                // shows nothing there.
                float ratio = Ratio;
                ReportParameter page3_AlternateLabelValueRedevelop = new ReportParameter("alternateLabel", SelectedConditionIndex == 0 && ratio >= 0.2f && ratio < 0.3f ? "Alternate" : "");
                ReportParameter page3_CpWinwardLabelRedevelop = new ReportParameter("cpWinwardLabel", SelectedConditionIndex == 0 && ratio >= 0.2f && ratio < 0.3f ? "Cp (Windward)" : "");
                ReportParameter page3_CpWinwardValueRedevelop = new ReportParameter("cpWinwardValue", (SelectedConditionIndex == 0 && ratio >= 0.2f && ratio < 0.3f) ? GetCpWinwardValue().ToString("N3") : "");
                ReportParameter page3_HiddenEqualToPage3 = new ReportParameter("hiddenEqualToPage3", SelectedConditionIndex == 0 && ratio >= 0.2f && ratio < 0.3f ? "=" : "");

                // The Qi label and value depend on the velocity pressure option and are passed as
                // ready-made text.
                ReportParameter page3_HiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenLabel());
                ReportParameter page3_HiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());

                // Hl is shown to two decimals. The area label and WindDirectedArea appear only
                // when Hl is strictly above 0.5. At 0.75 they show; at exactly 0.5 both are empty.
                ReportParameter page3_Hl = new ReportParameter("hl", Hl.ToString("N2"));
                ReportParameter page3_HiddenAreaLabel = new ReportParameter("hiddenAreaLabel", Hl > 0.5f ? "Reduction factor uses Area (sq ft) =" : "");
                ReportParameter page3_HiddenAreaValue = new ReportParameter("hiddenAreaValue", Hl > 0.5f ? WindDirectedArea.ToString("N2") : "");

                //Calculation Assignments
                AssignArrayValues();
                // AssignArrayValues, just above, must run before CalculateCpValues, because it
                // writes the reduction-factor Cp into the table that the interpolation reads. The
                // page 4 design pressure list is built before the interpolation but uses only the
                // roof zone values, not cpOne to cpFour.
                objInternalPressureCoefficient = GetFig68C_F_Page2_InternalPressureCoefficient();
                objDesignWindPressure = GetFig68C_F_Page4_DesignWindPressure();
                CalculateCpValues();
                // The roof coefficient and overhang lists read cpOne to cpFour, so they must come
                // after CalculateCpValues.
                objRoofPressureCoefficients = GetFig68C_F_Page4_RoofPressureCoefficients();
                objDesignWindPressureOverhang = GetFig68C_F_Page4_DesignWindPressureOverhang();
                objWallPressureCoefficient = GetFig68C_F_Page5_WallPressureCoefficient();
                objPage5_WallPressure = GetFig68C_F_Page5_WallPressure();
                objDesignWinwardWall = GetFig68C_F_Page5_DesignWinwardWall();

                //AreaArray Calculation
                AreaCalculation objAreaCalculation = new AreaCalculation();
                // Area is filled here, after the wall tables and before the page 6 and 7 tables,
                // because both force methods index it by row.
                Area = objAreaCalculation.CalculateAreas();

                // Building these two lists also assigns the shear, FYbar and moment arrays that
                // the base shear and base moment parameters below read.
                objPage6_DesignWindForces = GetFig68C_F_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig68C_F_Page7_DesignWindForces();

                // Base values come from index 0, which holds the sums over all rows once the loops
                // finish. If the height interval array had no rows, these arrays would be empty
                // and the indexing would throw IndexOutOfRangeException. Total area sums every
                // interval and is shown with no decimals.
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment = new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));

                ReportParameter page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                objFig68C_F_Report_Parameters = null;
                #endregion

                #region Set Parameter

                // Every name passed here must be declared as a parameter in the RDLC definition.
                // The values are all strings, already formatted.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]
                    {
                       page2_CompanyName,page2_Project,page2_Subject,page2_Location,page2_File,page2_Date,page2_Engi,
                       page3_P,
                       page3_Constant,
                       page3_MeanSeaLevel,
                       page3_AirDensity,
                       page3_Category,
                       page3_ImportanceFactor,
                       page3_ExposureCatagory,
                       page3_ExposureCatagoryConstant,
                       page3_Alpha,
                       page3_Zg,
                       page3_BasicWindSpeed,

                       page3_StructureHeight,
                       page3_Width,
                       page3_Depth,
                       page3_Kh,
                       page3_Kzz,
                       page3_Kzz1,
                       page3_Kzt,
                       page3_Topography,
                       page3_Kd,
                       page3_HiddenReductionFactorLabel,
                       page3_HiddenAogLabel,
                       page3_HiddenAogValue,
                       page3_HiddenViLabel,
                       page3_HiddenViValue,
                       page3_HiddenEqualTo,

                       page3_Lh,
                       page3_H,
                       page3_H_Lh,
                       page3_K1,
                       page3_X,
                       page3_X_Lh,
                       page3_K2Value,
                       page3_Z_Lh,
                       page3_K3_H,
                       page3_Heading,

                       page3_Zmin,
                       page3_E,
                       page3_L,
                       page3_C,
                       page3_Z,
                       page3_Lz1,
                       page3_Lz2,
                       page3_Q,
                       page3_G,

                       page3_Condition,
                       page3_Ratio,

                       page3_CpWindward,
                       page3_CpCenter,
                       page3_CpLeeward,
                       page3_AlternateLabelValueRedevelop,
                       page3_CpWinwardLabelRedevelop,
                       page3_CpWinwardValueRedevelop,
                       page3_HiddenEqualToPage3,
                       page3_HiddenQiLabel,
                       page3_HiddenQiValue,
                       page3_Hl,
                       page3_HiddenAreaLabel,
                       page3_HiddenAreaValue,

                       page4_QiPlusHeader,

                       page6_TotalArea,
                       page6_BaseShear,
                       page6_BaseMoment,

                       page7_TotalArea,
                       page7_BaseShear,
                       page7_BaseMoment,

                       //Note
                       pageCommon_EqualSign,
                       pageCommon_PressureUnit,
                       page6_7_ForceUnit,
                       page6_7_MomentUnit
                    });
                #endregion

                // Clearing removes data sources left from an earlier run. The main report gets no
                // dataset here, and subreport data is supplied on demand by the handler attached
                // next.
                reportViewer.LocalReport.DataSources.Clear();

                // By the time the handler fires during rendering, every list field it reads has
                // been built above.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                reportViewer.Visible = true;
                reportViewer.LocalReport.Refresh();
                // Refresh on the local report and then RefreshReport on the viewer cause the
                // report to be processed again with the new parameters and handler.
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Called by the report engine for each subreport it processes. It compares e.ReportPath
        /// with plain subreport names and adds the matching lists as data sources. Any other path,
        /// including page 3, receives no data source here.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                #region Page2

                if (e.ReportPath == "Fig68C_F_Page2")
                {
                    // Each data source name must equal the dataset name declared in that
                    // subreport, or the subreport finds no rows to bind.
                    e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objInternalPressureCoefficient));
                }

                #endregion

                #region Page4

                else if (e.ReportPath == "Fig68C_F_Page4")
                {
                    //DesignWindPressure
                    e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));

                    //RoofPressureCoefficients
                    e.DataSources.Add(new ReportDataSource("RoofPressureCoefficients", objRoofPressureCoefficients));

                    //DesignWindPressureOverhang
                    e.DataSources.Add(new ReportDataSource("DesignWindPressureOverhang", objDesignWindPressureOverhang));
                }
                #endregion

                #region Page5

                else if (e.ReportPath == "Fig68C_F_Page5")
                {
                    //WallPressureCoefficient
                    e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));

                    //Page5_WallPressure
                    e.DataSources.Add(new ReportDataSource("Page5_WallPressure", objPage5_WallPressure));

                    //DesignWindWall
                    e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                }
                #endregion

                #region Page6

                else if (e.ReportPath == "Fig68C_F_Page6")
                {
                    //Page6_DesignWindForces
                    e.DataSources.Add(new ReportDataSource("Page6_DesignWindForces", objPage6_DesignWindForces));
                }
                #endregion

                #region Page7

                else if (e.ReportPath == "Fig68C_F_Page7")
                {

                    //Page7_DesignWindForces
                    e.DataSources.Add(new ReportDataSource("Page7_DesignWindForces", objPage7_DesignWindForces));
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Page2

        /// <summary>
        /// Returns a one-row list so the page 2 table can bind to an enumerable. The row holds the
        /// enclosure classification and the four internal pressure coefficients as N2 text.
        /// </summary>
        private List<Fig68C_F_Page2_InternalPressureCoefficient_Fields> GetFig68C_F_Page2_InternalPressureCoefficient()
        {
            try
            {
                List<Fig68C_F_Page2_InternalPressureCoefficient_Fields> lstFig68C_F_Page2_InternalPressureCoefficient = new List<Fig68C_F_Page2_InternalPressureCoefficient_Fields>();
                lstFig68C_F_Page2_InternalPressureCoefficient.Add(
                    new Fig68C_F_Page2_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification,
                                                                          GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"),
                                                                          GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"),
                                                                          GlobalData._GlobalReportAP.Ri.ToString("N2"),
                                                                          GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                                                          GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return lstFig68C_F_Page2_InternalPressureCoefficient;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page4

        /// <summary>
        /// Builds the roof zone pressure rows: windward quarter, center half, leeward quarter, and
        /// an alternate windward row only in the narrow Ratio case. Every row carries the same qh,
        /// qi+, qi−, G and GCpi values, plus its own Cp and its computed p+ and p−.
        /// </summary>
        private List<Fig68C_F_Pressure_Fields> GetFig68C_F_Page4_DesignWindPressure()
        {
            try
            {
                List<Fig68C_F_Pressure_Fields> lstFig68C_F_Page4_DesignWindPressure = new List<Fig68C_F_Pressure_Fields>();

                // These values are computed once for display. GetDesignWindPPlus and
                // GetDesignWindPMinus recompute their own copies from the same GlobalData inputs
                // for each row.
                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float GValue = GetG();

                //Windward Quarter
                lstFig68C_F_Page4_DesignWindPressure.Add
                   (new Fig68C_F_Pressure_Fields(
                       "Windward Quarter",
                       designWindQqh.ToString("N2"),
                       designWindQiqhPlus.ToString("N2"),
                       designWindQiqhMinus.ToString("N2"),
                       GValue.ToString("N2"),
                       GetCpWindward().ToString("N3"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.Windward_Quarter).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.Windward_Quarter).ToString("N2")));

                //Center Half
                lstFig68C_F_Page4_DesignWindPressure.Add
                   (new Fig68C_F_Pressure_Fields(
                       "Center Half",
                       designWindQqh.ToString("N2"),
                       designWindQiqhPlus.ToString("N2"),
                       designWindQiqhMinus.ToString("N2"),
                       GValue.ToString("N2"),
                       CpCenter.ToString("N3"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.Center_Half).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.Center_Half).ToString("N2")));

                //Leeward Quarter
                lstFig68C_F_Page4_DesignWindPressure.Add
                    (new Fig68C_F_Pressure_Fields(
                        "Leeward Quarter",
                        designWindQqh.ToString("N2"),
                        designWindQiqhPlus.ToString("N2"),
                        designWindQiqhMinus.ToString("N2"),
                        GValue.ToString("N2"),
                        CpLeeward.ToString("N3"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetDesignWindPPlus(rowHeader.Leward_Quarter).ToString("N2"),
                        GetDesignWindPMinus(rowHeader.Leward_Quarter).ToString("N2")));

                //Condition.Text == Alternate
                int Condition = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optCondition);
                float ratio = Ratio;
                // This is the same test used for the page 3 alternate parameters, so the extra row
                // appears exactly when the page 3 alternate label does. For example, with Ratio
                // 0.25 the row uses Cp −0.6.
                if (Condition == 0 && ratio >= 0.2f && ratio < 0.3f)
                {
                    lstFig68C_F_Page4_DesignWindPressure.Add
                       (new Fig68C_F_Pressure_Fields(
                           "Alternate Windward",
                           designWindQqh.ToString("N2"),
                           designWindQiqhPlus.ToString("N2"),
                           designWindQiqhMinus.ToString("N2"),
                           GValue.ToString("N2"),
                           GetCpWinwardValue().ToString("N3"),
                           GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                           GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                           GetDesignWindPPlus(rowHeader.Alternate_Windward).ToString("N2"),
                           GetDesignWindPMinus(rowHeader.Alternate_Windward).ToString("N2")));
                }

                return lstFig68C_F_Page4_DesignWindPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds five rows: the four interpolated coefficients cpOne to cpFour and the fixed Cp of
        /// −0.18. Each has p+ and p− computed with the matching rowHeader. Cp is shown to two
        /// decimals here, not three as in the zone table.
        /// </summary>
        private List<Fig68C_F_Pressure_Fields> GetFig68C_F_Page4_RoofPressureCoefficients()
        {
            try
            {
                List<Fig68C_F_Pressure_Fields> lstFig68C_F_Page4_RoofPressureCoefficients = new List<Fig68C_F_Pressure_Fields>();

                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float GValue = GetG();

                //0 to H/2
                lstFig68C_F_Page4_RoofPressureCoefficients.Add
                   (new Fig68C_F_Pressure_Fields(
                       "0 to H/2",
                       designWindQqh.ToString("N2"),
                       designWindQiqhPlus.ToString("N2"),
                       designWindQiqhMinus.ToString("N2"),
                       GValue.ToString("N2"),
                       cpOne.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.H2).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.H2).ToString("N2")));

                //H/2 to H
                lstFig68C_F_Page4_RoofPressureCoefficients.Add
                   (new Fig68C_F_Pressure_Fields(
                       "H/2 to H",
                       designWindQqh.ToString("N2"),
                       designWindQiqhPlus.ToString("N2"),
                       designWindQiqhMinus.ToString("N2"),
                       GValue.ToString("N2"),
                       cpTwo.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.H2_H).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.H2_H).ToString("N2")));

                //H to 2H
                lstFig68C_F_Page4_RoofPressureCoefficients.Add
                   (new Fig68C_F_Pressure_Fields(
                       "H to 2H",
                       designWindQqh.ToString("N2"),
                       designWindQiqhPlus.ToString("N2"),
                       designWindQiqhMinus.ToString("N2"),
                       GValue.ToString("N2"),
                       cpThree.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.H_2H).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.H_2H).ToString("N2")));

                //> 2H
                lstFig68C_F_Page4_RoofPressureCoefficients.Add
                   (new Fig68C_F_Pressure_Fields(
                       "> 2H",
                       designWindQqh.ToString("N2"),
                       designWindQiqhPlus.ToString("N2"),
                       designWindQiqhMinus.ToString("N2"),
                       GValue.ToString("N2"),
                       cpFour.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                       GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                       GetDesignWindPPlus(rowHeader.GreaterThan2H).ToString("N2"),
                       GetDesignWindPMinus(rowHeader.GreaterThan2H).ToString("N2")));

                //Cp = -0.18
                lstFig68C_F_Page4_RoofPressureCoefficients.Add
                    (new Fig68C_F_Pressure_Fields(
                        "Cp = -0.18",
                        designWindQqh.ToString("N2"),
                        designWindQiqhPlus.ToString("N2"),
                        designWindQiqhMinus.ToString("N2"),
                        GValue.ToString("N2"),
                        Cp.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetDesignWindPPlus(rowHeader.Cp).ToString("N2"),
                        GetDesignWindPMinus(rowHeader.Cp).ToString("N2")));

                return lstFig68C_F_Page4_RoofPressureCoefficients;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds overhang rows without any internal pressure term. Each p is G × qh × (Cp −
        /// UndersideCp), with UndersideCp fixed at 0.8. For G 0.85, qh 20 and cpOne −0.9 this gives
        /// 0.85 × 20 × (−1.7) = −28.9.
        /// </summary>
        private List<Fig68C_F_Page4_DesignWindPressureOverhang_Fields> GetFig68C_F_Page4_DesignWindPressureOverhang()
        {
            try
            {
                List<Fig68C_F_Page4_DesignWindPressureOverhang_Fields> lstFig68C_F_Page4_DesignWindPressureOverhang = new List<Fig68C_F_Page4_DesignWindPressureOverhang_Fields>();

                float designWindQqh = GetDesignWindQqh();
                float GValue = GetG();

                //0 to H/2

                lstFig68C_F_Page4_DesignWindPressureOverhang.Add
                    (new Fig68C_F_Page4_DesignWindPressureOverhang_Fields(
                            "0 to H/2",
                            cpOne.ToString("N2"),
                            UndersideCp.ToString("N2"),
                            designWindQqh.ToString("N2"),
                            GValue.ToString("N2"),
                            GetDesignWindP(rowHeader.H2).ToString("N2")));

                //H/2 to H
                lstFig68C_F_Page4_DesignWindPressureOverhang.Add
                    (new Fig68C_F_Page4_DesignWindPressureOverhang_Fields(
                            "H/2 to H",
                            cpTwo.ToString("N2"),
                            UndersideCp.ToString("N2"),
                            designWindQqh.ToString("N2"),
                            GValue.ToString("N2"),
                            GetDesignWindP(rowHeader.H2_H).ToString("N2")));

                //H to 2H
                lstFig68C_F_Page4_DesignWindPressureOverhang.Add
                    (new Fig68C_F_Page4_DesignWindPressureOverhang_Fields(
                            "H to 2H",
                            cpThree.ToString("N2"),
                            UndersideCp.ToString("N2"),
                            designWindQqh.ToString("N2"),
                            GValue.ToString("N2"),
                            GetDesignWindP(rowHeader.H_2H).ToString("N2")));

                //> 2H
                lstFig68C_F_Page4_DesignWindPressureOverhang.Add
                    (new Fig68C_F_Page4_DesignWindPressureOverhang_Fields(
                            "> 2H",
                            cpFour.ToString("N2"),
                            UndersideCp.ToString("N2"),
                            designWindQqh.ToString("N2"),
                            GValue.ToString("N2"),
                            GetDesignWindP(rowHeader.GreaterThan2H).ToString("N2")));

                //Cp
                lstFig68C_F_Page4_DesignWindPressureOverhang.Add
                    (new Fig68C_F_Page4_DesignWindPressureOverhang_Fields(
                            "Cp",
                            Cp.ToString("N2"),
                            UndersideCp.ToString("N2"),
                            designWindQqh.ToString("N2"),
                            GValue.ToString("N2"),
                            GetDesignWindP(rowHeader.Cp).ToString("N2")));

                return lstFig68C_F_Page4_DesignWindPressureOverhang;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page5

        /// <summary>
        /// Three coefficient rows. Windward uses the fixed 0.8 for all values and refers to qz.
        /// Leeward shows the LeewardLb text value and the Cp GetLeewardCp derives from it, and
        /// refers to qh. Side walls use −0.7 and qh. The leeward Cp uses the plain ToString, so it
        /// is not rounded.
        /// </summary>
        private List<Fig68C_F_Page5_WallPressureCoefficient_Fields> GetFig68C_F_Page5_WallPressureCoefficient()
        {
            try
            {
                List<Fig68C_F_Page5_WallPressureCoefficient_Fields> lstFig68C_F_Page5_WallPressureCoefficient = new List<Fig68C_F_Page5_WallPressureCoefficient_Fields>();

                lstFig68C_F_Page5_WallPressureCoefficient.Add(new Fig68C_F_Page5_WallPressureCoefficient_Fields("Windward", "All Values", WindwardCp.ToString("N1"), "qz"));
                lstFig68C_F_Page5_WallPressureCoefficient.Add(new Fig68C_F_Page5_WallPressureCoefficient_Fields("Leeward", LeewardLb.ToString("N2"), GetLeewardCp().ToString(), "qh"));
                lstFig68C_F_Page5_WallPressureCoefficient.Add(new Fig68C_F_Page5_WallPressureCoefficient_Fields("Side walls", "All Values", SideWallsCp.ToString("N1"), "qh"));

                return lstFig68C_F_Page5_WallPressureCoefficient;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two wall rows, leeward and side, both built on qh. The leeward Cp comes from
        /// GetLeewardCp and the side wall Cp is the fixed −0.7, each combined with both internal
        /// pressure signs.
        /// </summary>
        private List<Fig68C_F_Pressure_Fields> GetFig68C_F_Page5_WallPressure()
        {
            try
            {
                List<Fig68C_F_Pressure_Fields> lstFig68C_F_Page5_WallPressure = new List<Fig68C_F_Pressure_Fields>();

                float designWindQqh = GetDesignWindQqh();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float GValue = GetG();

                //Leeward wall
                lstFig68C_F_Page5_WallPressure.Add(
                    new Fig68C_F_Pressure_Fields(
                        "Leeward wall",
                        designWindQqh.ToString("N2"),
                        designWindQiqhPlus.ToString("N2"),
                        designWindQiqhMinus.ToString("N2"),
                        GValue.ToString("N2"),
                        GetLeewardCp().ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetDesignWindPPlus(rowHeader.Leeward_wall).ToString("N2"),
                        GetDesignWindPMinus(rowHeader.Leeward_wall).ToString("N2")));

                //Side wall
                lstFig68C_F_Page5_WallPressure.Add(
                    new Fig68C_F_Pressure_Fields(
                        "Side wall",
                        designWindQqh.ToString("N2"),
                        designWindQiqhPlus.ToString("N2"),
                        designWindQiqhMinus.ToString("N2"),
                        GValue.ToString("N2"),
                        SideWallsCp.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                        GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                        GetDesignWindPPlus(rowHeader.Side_wall).ToString("N2"),
                        GetDesignWindPMinus(rowHeader.Side_wall).ToString("N2")));

                return lstFig68C_F_Page5_WallPressure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one windward wall row per height interval, with the interval bounds, Kz, qz and
        /// the p+ and p− results. Rows are listed from the highest index down when the order option
        /// index is 0, and from index 0 up when it is 1. Any other index returns an empty list.
        /// </summary>
        private List<Fig68C_F_Page5_DesignWinwardWall_Fields> GetFig68C_F_Page5_DesignWinwardWall()
        {
            try
            {
                #region Variable Declaration

                float meanRoof = GlobalData._GlobalReportAP.MeanRoofHeight;
                int SelectedHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int SelectedOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strComboBoxGridValues = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // The interval array depends on mean roof height, the height option and the user
                // grid text. Each row r gives two bounds, and r is passed on so the per-row
                // helpers rebuild and read the same array.
                float[,] array = objWindCalculation.HeightIntervalArray(meanRoof, SelectedHeightIndex, strComboBoxGridValues);

                int r = 0;

                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();

                #endregion

                List<Fig68C_F_Page5_DesignWinwardWall_Fields> lstFig68C_F_Page5_DesignWinwardWall = new List<Fig68C_F_Page5_DesignWinwardWall_Fields>();
                switch (SelectedOrderIndex)
                {
                    case 0:
                        // GetUpperBound(0) is the last row index, so the loop covers every row.
                        // With an empty array it is −1 and no rows are added.
                        for (r = array.GetUpperBound(0); r >= 0; r--)
                        {
                            lstFig68C_F_Page5_DesignWinwardWall.Add(
                                new Fig68C_F_Page5_DesignWinwardWall_Fields(
                                    array[r, 0].ToString("N2") + "  -  " + array[r, 1].ToString("N2"),
                                    GetDesignWinwardKz(r).ToString("N2"),
                                    GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                    GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                    GetDesignWinwardQqz(r).ToString("N2"),
                                    designWindQiqhPlus.ToString("N2"),
                                    designWindQiqhMinus.ToString("N2"),
                                    WindwardCp.ToString("N2"),
                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                    GetDesignWinwardPPlus(r).ToString("N2"),
                                    GetDesignWinwardPMinus(r).ToString("N2")));
                        }
                        break;
                    case 1:
                        for (r = 0; r <= array.GetUpperBound(0); r++)
                        {
                            lstFig68C_F_Page5_DesignWinwardWall.Add(
                                new Fig68C_F_Page5_DesignWinwardWall_Fields(
                                    array[r, 0].ToString("N2") + "  -  " + array[r, 1].ToString("N2"),
                                    GetDesignWinwardKz(r).ToString("N2"),
                                    GlobalData._GlobalReportAP.Kzth.ToString("N2"),
                                    GlobalData._GlobalReportAP.Kd.ToString("N2"),
                                    GetDesignWinwardQqz(r).ToString("N2"),
                                    designWindQiqhPlus.ToString("N2"),
                                    designWindQiqhMinus.ToString("N2"),
                                    WindwardCp.ToString("N2"),
                                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                                    GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                                    GetDesignWinwardPPlus(r).ToString("N2"),
                                    GetDesignWinwardPMinus(r).ToString("N2")));
                        }
                        break;
                }
                return lstFig68C_F_Page5_DesignWinwardWall;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page6

        /// <summary>
        /// Builds the design force table for the positive internal pressure case. Each interval row
        /// shows area, windward p+, force, cumulative shear and moment. Rows come out in the same
        /// display order as the page 5 windward table.
        /// </summary>
        private List<Fig68C_F_Page6_DesignWindForces_Fields> GetFig68C_F_Page6_DesignWindForces()
        {
            try
            {
                #region Variable Declaration

                float meanRoof = GlobalData._GlobalReportAP.MeanRoofHeight;
                int SelectedHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int SelectedOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strComboBoxGridValues = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] array = objWindCalculation.HeightIntervalArray(meanRoof, SelectedHeightIndex, strComboBoxGridValues);

                int r = 0;

                #endregion

                //USES AREA
                Page6_ShearArray = Page6_GetDesignWindForcesShear(array);
                Page6_FYbarArray = Page6_GetFYbar(array);
                Page6_MomentArray = Page6_GetMoment(array);

                List<Fig68C_F_Page6_DesignWindForces_Fields> lstFig68C_F_Page6_DesignWindForces = new List<Fig68C_F_Page6_DesignWindForces_Fields>();
                switch (SelectedOrderIndex)
                {
                    case 0:
                        for (r = array.GetUpperBound(0); r >= 0; r--)
                        {
                            lstFig68C_F_Page6_DesignWindForces.Add(new Fig68C_F_Page6_DesignWindForces_Fields(
                                        array[r, 0].ToString("N2") + "  -  " + array[r, 1].ToString("N2"),
                                        Area[r].ToString("N0"),
                                        GetDesignWinwardPPlus(r).ToString("N2"),
                                        GetDesignWindForcesForce(r).ToString("N0"),
                                        Page6_ShearArray[r].ToString("N0"),
                                        Page6_MomentArray[r].ToString("N0")));
                        }
                        break;
                    case 1:
                        for (r = 0; r <= array.GetUpperBound(0); r++)
                        {
                            lstFig68C_F_Page6_DesignWindForces.Add(new Fig68C_F_Page6_DesignWindForces_Fields(
                                        array[r, 0].ToString("N2") + "  -  " + array[r, 1].ToString("N2"),
                                        Area[r].ToString("N0"),
                                        GetDesignWinwardPPlus(r).ToString("N2"),
                                        GetDesignWindForcesForce(r).ToString("N0"),
                                        Page6_ShearArray[r].ToString("N0"),
                                        Page6_MomentArray[r].ToString("N0")));
                        }
                        break;
                }
                return lstFig68C_F_Page6_DesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Page 7

        /// <summary>
        /// Same table as page 6, but each force comes from the windward p−, which uses the negative
        /// internal pressure coefficient and qi−.
        /// </summary>
        private List<Fig68C_F_Page7_DesignWindForces_Fields> GetFig68C_F_Page7_DesignWindForces()
        {
            try
            {
                #region Variable Declaration

                float meanRoof = GlobalData._GlobalReportAP.MeanRoofHeight;
                int SelectedHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int SelectedOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strComboBoxGridValues = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] array = objWindCalculation.HeightIntervalArray(meanRoof, SelectedHeightIndex, strComboBoxGridValues);

                int r = 0;

                #endregion

                // The page 7 arrays follow the same order rule: shear and FYbar first, then the
                // moment that reads them from the fields.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(array);
                Page7_FYbarArray = Page7_GetFYbar(array);
                Page7_MomentArray = Page7_GetMoment(array);

                List<Fig68C_F_Page7_DesignWindForces_Fields> lstFig68C_F_Page7_DesignWindForces = new List<Fig68C_F_Page7_DesignWindForces_Fields>();
                switch (SelectedOrderIndex)
                {
                    case 0:
                        for (r = array.GetUpperBound(0); r >= 0; r--)
                        {
                            lstFig68C_F_Page7_DesignWindForces.Add(new Fig68C_F_Page7_DesignWindForces_Fields(
                                        array[r, 0].ToString("N2") + "  -  " + array[r, 1].ToString("N2"),
                                        Area[r].ToString("N0"),
                                        GetDesignWinwardPMinus(r).ToString("N2"),
                                        Page7_GetDesignWindForcesForce(r).ToString("N0"),
                                        Page7_ShearArray[r].ToString("N0"),
                                        Page7_MomentArray[r].ToString("N0")));
                        }
                        break;
                    case 1:
                        for (r = 0; r <= array.GetUpperBound(0); r++)
                        {
                            lstFig68C_F_Page7_DesignWindForces.Add(new Fig68C_F_Page7_DesignWindForces_Fields(
                                        array[r, 0].ToString("N2") + "  -  " + array[r, 1].ToString("N2"),
                                        Area[r].ToString("N0"),
                                        GetDesignWinwardPMinus(r).ToString("N2"),
                                        Page7_GetDesignWindForcesForce(r).ToString("N0"),
                                        Page7_ShearArray[r].ToString("N0"),
                                        Page7_MomentArray[r].ToString("N0")));
                        }
                        break;
                }

                return lstFig68C_F_Page7_DesignWindForces;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        #endregion
        #region GetOperation


        /// <summary>
        /// Computes two candidate windward Cp values from Ratio and passes them with the one-based
        /// condition index to Choose. It is recomputed on each call, so it follows the current text
        /// and option selection.
        /// </summary>
        private float GetCpWindward()
        {
            try
            {
                int Condition = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optCondition);
                float ratio = Ratio;
                float[] CpWindwardArray = new float[2];
                // Piecewise on Ratio. Below 0.2 the value is −0.9. Below 0.3 it is 1.5r − 0.3, for
                // example 0.075 at r = 0.25. Up to 0.6 it is 2.75r − 0.7, for example 0.4 at r =
                // 0.4. Above 0.6 it is 0.
                CpWindwardArray[0] = (ratio < 0.2f) ? -0.9f : ((ratio < 0.3f) ? (1.5f * ratio - 0.3f) : ((ratio <= 0.6f) ? (2.75f * ratio - 0.7f) : 0f));
                // The second value is 1.4r for Ratio up to 0.6, for example 0.56 at r = 0.4. Above
                // 0.6 it keeps the array default of 0.
                if (ratio <= 0.6f)
                    CpWindwardArray[1] = 1.4f * ratio;

                return GlobalReport.Instance.Choose(Condition, CpWindwardArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns 6r − 2.1 only for the zero-based condition index 0 and Ratio in [0.2, 0.3), for
        /// example −0.6 at 0.25. Otherwise it returns 0, which GetDesignWindPPlus would then use as
        /// the Cp.
        /// </summary>
        private float GetCpWinwardValue()
        {
            try
            {
                int Condition = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optCondition);
                float ratio = Ratio;
                float tempValue = 6f * ratio - 2.1f;
                return ((Condition == 0) && ratio >= 0.2f && ratio < 0.3f) ? tempValue : 0f;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the one-based velocity pressure index and two header strings to Choose, and
        /// returns Choose's result unchanged as the page 4 header text.
        /// </summary>
        private string GetQiPlusHeaderValue()
        {
            try
            {
                int SelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optVelocityPressure);
                string[] QiPlusHeaderArray = new string[2]
                {
                    "qi+ = qh",
                    "qi+ = qz *"
                };
                string QiPlusHeaderValue = GlobalData._GlobalReport.Choose(SelectedIndex, QiPlusHeaderArray);

                return QiPlusHeaderValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qh = Constant × Kh × Kzt × Kd × V² × I × UnitPressureValue. With inputs 0.00256, 0.85,
        /// 1, 0.85, 115, 1 and a unit factor of 1, this gives about 24.46.
        /// </summary>
        private float GetDesignWindQqh()
        {
            try
            {
                return Convert.ToSingle((GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd) *
                                    (Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)) * (GlobalData._GlobalReportAP.ImportanceFactor) * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// With the one-based velocity pressure index 1, this is the same product as qh. With index
        /// 2, Kh is replaced by GetKzz1Value at the height typed in the qz box. Any other index
        /// leaves the result at 0.
        /// </summary>
        private float GetDesignWindQiqhPlus()
        {
            try
            {
                float QiqhPlus = 0;
                int SelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optVelocityPressure);
                switch (SelectedIndex)
                {
                    case 1:
                        QiqhPlus = Convert.ToSingle((GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd)
                                                   * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;

                    case 2:
                        QiqhPlus = Convert.ToSingle((GlobalData._GlobalReportAP.Constant * GetKzz1Value() * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd)
                                                  * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
                        break;
                }
                return QiqhPlus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same product as GetDesignWindQqh, whatever velocity pressure option is
        /// selected.
        /// </summary>
        private float GetDesignWindQiqhMinus()
        {
            try
            {
                return Convert.ToSingle((GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd) *
                                    (Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2)) * (GlobalData._GlobalReportAP.ImportanceFactor) * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Picks the Cp for the given row, then computes p = qh × Cp × G − qi+ × GCpi+, raising its
        /// magnitude to at least MinPressure. With qh 20, Cp −0.9, G 0.85, qi+ 20 and GCpi+ 0.18, p
        /// is −15.3 − 3.6 = −18.9.
        /// </summary>
        private float GetDesignWindPPlus(rowHeader rowHeader)
        {
            try
            {
                float designWindQqh = GetDesignWindQqh();
                float designWindCp = 0;
                float GValue = GetG();
                float designWindQiqhPlus = GetDesignWindQiqhPlus();
                float GcpiPlus1Value = GlobalData._GlobalReportAP.GcpiPlus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                float designWindPPlus;

                switch (rowHeader)
                {
                    case rowHeader.Windward_Quarter:
                        designWindCp = GetCpWindward();
                        break;
                    case rowHeader.Center_Half:
                        designWindCp = CpCenter;
                        break;
                    case rowHeader.Leward_Quarter:
                        designWindCp = CpLeeward;
                        break;
                    case rowHeader.Alternate_Windward:
                        designWindCp = GetCpWinwardValue();
                        break;
                    case rowHeader.H2:
                        designWindCp = cpOne;
                        break;
                    case rowHeader.H2_H:
                        designWindCp = cpTwo;
                        break;
                    case rowHeader.H_2H:
                        designWindCp = cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        designWindCp = cpFour;
                        break;
                    case rowHeader.Cp:
                        designWindCp = Cp;
                        break;
                    case rowHeader.Leeward_wall:
                        designWindCp = GetLeewardCp();
                        break;
                    case rowHeader.Side_wall:
                        designWindCp = SideWallsCp;
                        break;
                }

                // If the magnitude is below MinPressure, the result keeps its sign at exactly
                // MinPressure: 3 with MinPressure 10 becomes 10, and −3 becomes −10. An exact 0
                // stays 0, because Math.Sign returns 0.
                designWindPPlus = (Math.Abs((designWindQqh * designWindCp * GValue) - (designWindQiqhPlus * GcpiPlus1Value)) < MinPressure) ? Math.Sign((designWindQqh * designWindCp * GValue) -
                                                               (designWindQiqhPlus * GcpiPlus1Value)) * MinPressure : (designWindQqh * designWindCp * GValue) - (designWindQiqhPlus * GcpiPlus1Value);

                return designWindPPlus;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Mirror of GetDesignWindPPlus using qi− and GCpi−, with the same Cp selection and the
        /// same MinPressure floor on the magnitude.
        /// </summary>
        private float GetDesignWindPMinus(rowHeader rowHeader)
        {
            try
            {
                float designWindQqh = GetDesignWindQqh();
                float designWindCp = 0;
                float GValue = GetG();
                float designWindQiqhMinus = GetDesignWindQiqhMinus();
                float GcpiMinus1Value = GlobalData._GlobalReportAP.GcpiMinus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                float designWindPMinus;

                switch (rowHeader)
                {
                    case rowHeader.Windward_Quarter:
                        designWindCp = GetCpWindward();
                        break;
                    case rowHeader.Center_Half:
                        designWindCp = CpCenter;
                        break;
                    case rowHeader.Leward_Quarter:
                        designWindCp = CpLeeward;
                        break;
                    case rowHeader.Alternate_Windward:
                        designWindCp = GetCpWinwardValue();
                        break;
                    case rowHeader.H2:
                        designWindCp = cpOne;
                        break;
                    case rowHeader.H2_H:
                        designWindCp = cpTwo;
                        break;
                    case rowHeader.H_2H:
                        designWindCp = cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        designWindCp = cpFour;
                        break;
                    case rowHeader.Cp:
                        designWindCp = Cp;
                        break;
                    case rowHeader.Leeward_wall:
                        designWindCp = GetLeewardCp();
                        break;
                    case rowHeader.Side_wall:
                        designWindCp = SideWallsCp;
                        break;
                }
                designWindPMinus = (Math.Abs((designWindQqh * designWindCp * GValue) - (designWindQiqhMinus * GcpiMinus1Value)) < MinPressure) ? Math.Sign((designWindQqh * designWindCp * GValue) -
                                                               (designWindQiqhMinus * GcpiMinus1Value)) * MinPressure : (designWindQqh * designWindCp * GValue) -
                                                                (designWindQiqhMinus * GcpiMinus1Value);
                return designWindPMinus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Interpolates the four roof coefficients linearly on Hl between the table row
        /// GetMatchIndex returns and the row after it, and stores them in cpOne to cpFour. The
        /// table must already hold the reduction-factor Cp written by AssignArrayValues.
        /// </summary>
        private void CalculateCpValues()
        {
            try
            {
                float Hl = this.Hl;
                float hlTemp = Hl;

                // The next row is used as the upper end of the interpolation, so the matched row
                // must not be the last row of the table.
                int match = GlobalData._GlobalReport.GetMatchIndex(Hl, _arrNormalWindAngle, 1, 2);
                int matchnext = match + 1;

                // The l pair is the interpolation abscissa. The q, r, s and t pairs are the values
                // at the lower and upper rows.
                float l = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, match, 1, 2, 1);
                float lTemp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchnext, 1, 2, 1);

                float q = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, match, 1, 2, 2);
                float qTemp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchnext, 1, 2, 2);

                float r = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, match, 1, 2, 3);
                float rTemp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchnext, 1, 2, 3);

                float s = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, match, 1, 2, 4);
                float sTemp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchnext, 1, 2, 4);

                float t = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, match, 1, 2, 5);
                float tTemp = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, matchnext, 1, 2, 5);

                // value = (upper − lower) / (lTemp − l) × (Hl − l) + lower. For l 0.5, lTemp 1, Hl
                // 0.75, q −0.9 and qTemp −1.3: −0.4 / 0.5 × 0.25 − 0.9 = −1.1.
                float c499 = (qTemp - q) / (lTemp - l) * (hlTemp - l) + q;
                float d499 = (rTemp - r) / (lTemp - l) * (hlTemp - l) + r;
                float e499 = (sTemp - s) / (lTemp - l) * (hlTemp - l) + s;
                float f499 = (tTemp - t) / (lTemp - l) * (hlTemp - l) + t;

                cpOne = c499;
                cpTwo = d499;
                cpThree = e499;
                cpFour = f499;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region AreaCalculation

        /// <summary>
        /// Overhang pressure for the four distance rows and the fixed Cp row. Other row values
        /// leave Cp at 0, which gives G × qh × (−0.8). The result gets the same MinPressure floor
        /// on its magnitude, keeping its sign.
        /// </summary>
        private float GetDesignWindP(rowHeader rowHeader)
        {
            try
            {
                float GValue = GetG();
                float designWindQqh = GetDesignWindQqh();
                float designWindCp = 0;
                float MinPressure = GlobalData._GlobalReport.MinPressure;
                float designWindPPlus;

                switch (rowHeader)
                {
                    case rowHeader.H2:
                        designWindCp = cpOne;
                        break;
                    case rowHeader.H2_H:
                        designWindCp = cpTwo;
                        break;
                    case rowHeader.H_2H:
                        designWindCp = cpThree;
                        break;
                    case rowHeader.GreaterThan2H:
                        designWindCp = cpFour;
                        break;
                    case rowHeader.Cp:
                        designWindCp = Cp;
                        break;
                }
                designWindPPlus = GValue * designWindQqh * (designWindCp - UndersideCp);

                designWindPPlus = (Math.Abs(designWindPPlus) < MinPressure) ? (Math.Sign(designWindPPlus) * MinPressure) : designWindPPlus;

                return designWindPPlus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Piecewise on LeewardLb. Up to 1 the Cp is −0.5. Up to 2 it is 0.2x − 0.7, for example
        /// −0.4 at 1.5. Up to 4 it is 0.05x − 0.4, for example −0.3 at 2. Above 4 it is −0.2. The
        /// pieces meet at 1, 2 and 4.
        /// </summary>
        private float GetLeewardCp()
        {
            try
            {
                float LeewardWallLbValue = this.LeewardLb;
                return (LeewardWallLbValue <= 1) ? -0.5f : ((LeewardWallLbValue <= 2) ? LeewardWallLbValue * 0.2f - 0.7f : ((LeewardWallLbValue <= 4) ? LeewardWallLbValue * 0.05f - 0.4f : -0.2f));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Page 5 
        private float GetDesignWinwardKz(int index)
        {
            // Rebuilds the height interval array on each call, reads the second bound of the
            // requested row, and returns Kz = 2.01 × (z / zg)^(2 / Alpha), with z raised to a
            // floor.
            try
            {
                float meanRoof = GlobalData._GlobalReportAP.MeanRoofHeight;
                int SelectedHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                string strComboBoxGridValues = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                float[,] heightArray = objWindCalculation.HeightIntervalArray(meanRoof, SelectedHeightIndex, strComboBoxGridValues);

                int SelectedSPDEIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);

                // index must be a valid row of the rebuilt array. Callers pass row numbers taken
                // from an array built with the same inputs.
                float HeightArrayBelowIndex = heightArray[index, 1];
                float alphaValue = GlobalData._GlobalReportAP.Alpha;
                float zg = GlobalData._GlobalReportAP.Zg;
                string CategoryValue = GlobalData._GlobalReportAP.Category;

                // With the SP_DE option index 1, the floor is 100 for category A, 30 for category
                // B, and 15 otherwise. With any other index it is 15. For z 10, zg 900 and Alpha
                // 9.5: (15/900)^0.2105 ≈ 0.422, so Kz ≈ 0.85.
                return Convert.ToSingle((SelectedSPDEIndex == 1) ? (2.01f * Math.Pow(((HeightArrayBelowIndex < 100 && CategoryValue == "A") ? 100 : ((HeightArrayBelowIndex < 30 && CategoryValue == "B")
                                        ? 30 : ((HeightArrayBelowIndex < 15) ? 15 : HeightArrayBelowIndex))) / zg, 2 / alphaValue))
                                        : (2.01f * Math.Pow(((HeightArrayBelowIndex < 15) ? 15 : HeightArrayBelowIndex) / zg, 2 / alphaValue)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// qz for one interval: the same product as qh, with Kz for that row in place of Kh. For
        /// example, Kz 0.85 gives about 24.46 with the sample inputs used for qh.
        /// </summary>
        private float GetDesignWinwardQqz(int index)
        {
            try
            {
                float GetDesignWindKzValue = GetDesignWinwardKz(index);
                float kzt = GlobalData._GlobalReportAP.Kzth;
                float KdValue = GlobalData._GlobalReportAP.Kd;

                return Convert.ToSingle(GlobalData._GlobalReportAP.Constant * GetDesignWindKzValue * kzt * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * KdValue *
                                    GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall p+ for a row: qz × G × 0.8 − qi+ × GCpi+. A magnitude below MinPressure is
        /// replaced by MinPressure with the same sign. Page 5 and the page 6 force table both use
        /// this.
        /// </summary>
        private float GetDesignWinwardPPlus(int index)
        {
            try
            {
                float DesignWindWardQqzValue = GetDesignWinwardQqz(index);
                float designWindwardCp = WindwardCp;
                float designWindwardQiqh = GetDesignWindQiqhPlus();
                float designWindwardGcpiValue = GlobalData._GlobalReportAP.GcpiPlus1;
                float DesignWindGValue = System.Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle((Math.Abs((DesignWindWardQqzValue * DesignWindGValue * designWindwardCp) - (designWindwardQiqh * designWindwardGcpiValue)) < minPressure) ?
                                    Math.Sign((DesignWindWardQqzValue * DesignWindGValue * designWindwardCp) - (designWindwardQiqh * designWindwardGcpiValue)) * minPressure :
                                    (DesignWindWardQqzValue * DesignWindGValue * designWindwardCp) - (designWindwardQiqh * designWindwardGcpiValue));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Windward wall p− for a row: qz × G × 0.8 − qi− × GCpi−, with the same MinPressure floor.
        /// Page 5 and the page 7 force table both use this.
        /// </summary>
        private float GetDesignWinwardPMinus(int index)
        {
            try
            {
                float DesignWindWardQqzValue = GetDesignWinwardQqz(index);
                float designWindwardCp = WindwardCp;
                float designWindwardQiqh = GetDesignWindQiqhMinus();
                float designWindwardGcpiValue = GlobalData._GlobalReportAP.GcpiMinus1;

                float DesignWindGValue = System.Convert.ToSingle(GetG());
                float minPressure = GlobalData._GlobalReport.MinPressure;

                return Convert.ToSingle((Math.Abs((DesignWindWardQqzValue * DesignWindGValue * designWindwardCp) - (designWindwardQiqh * designWindwardGcpiValue)) < minPressure) ?
                                    Math.Sign((DesignWindWardQqzValue * DesignWindGValue * designWindwardCp) - (designWindwardQiqh * designWindwardGcpiValue)) * minPressure :
                                    (DesignWindWardQqzValue * DesignWindGValue * designWindwardCp) - (designWindwardQiqh * designWindwardGcpiValue));



            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Page 6

        private float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                // Walks rows from the highest index down, so each entry holds its own force plus
                // all forces at higher indexes. Forces 10, 20 and 30 at rows 0, 1 and 2 give shear
                // 60, 50 and 30.
                int gubHeight = HeightArray.GetUpperBound(0);
                float[] arrShear = new float[gubHeight + 1];

                //Calculating last row Height Array
                for (int r = gubHeight; r >= 0; r--)
                {
                    if (r == gubHeight)
                    {
                        arrShear[r] = shearValue = GetDesignWindForcesForce(r);
                    }
                    else
                    {
                        arrShear[r] = shearValue = GetDesignWindForcesForce(r) + shearValue;
                    }
                }
                // The shared accumulator is zeroed so a later builder does not start from this
                // total. Every loop also reseeds it at the top row.
                shearValue = 0;
                return arrShear;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Accumulates force × interval midpoint from the highest row down. With force 10 and
        /// bounds 0 and 20 at the only row, the entry is 10 × 10 = 100.
        /// </summary>
        private float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] arrFYbar;
                int gubHeight = HeightArray.GetUpperBound(0);
                arrFYbar = new float[gubHeight + 1];
                for (int r = gubHeight; r >= 0; r--)
                {
                    if (r == gubHeight)
                    {
                        fYbar = (GetDesignWindForcesForce(r) * (HeightArray[r, 1] + HeightArray[r, 0]) / 2);
                        arrFYbar[r] = fYbar;
                    }
                    else
                    {
                        fYbar = ((GetDesignWindForcesForce(r) * (HeightArray[r, 1] + HeightArray[r, 0]) / 2) + fYbar);
                        arrFYbar[r] = fYbar;
                    }
                }
                // Zeroed after the page 6 pass. Page7_GetFYbar reseeds fYbar at its first row, so
                // it does not depend on this.
                fYbar = 0;
                return arrFYbar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moment about the first bound of each row: (FYbar − shear × bound) / UnitForceValue ×
        /// UnitMomentValue. For FYbar 100, shear 10 and bound 0 this is 100 before unit scaling.
        /// </summary>
        private float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int gubHeight = HeightArray.GetUpperBound(0);
                // Assigns the field directly and also returns it. The caller stores the same array
                // again.
                Page6_MomentArray = new float[gubHeight + 1];
                for (int r = gubHeight; r >= 0; r--)
                {
                    Page6_MomentArray[r] = ((Page6_FYbarArray[r] - (Page6_ShearArray[r] * HeightArray[r, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page6_MomentArray;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Force = area × (p+ / UnitPressureValue) × UnitForceValue. Dividing removes the pressure
        /// unit factor that qh and qz already contain. Area 200 and pressure 24 with both factors
        /// at 1 give 4800.
        /// </summary>
        private float GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pressure = GetDesignWinwardPPlus(index);
                return Convert.ToSingle(area * (pressure / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same force formula as page 6, but with the windward p− for the row, so the forces carry
        /// the negative internal pressure case.
        /// </summary>
        private float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                float area = Area[index];
                float pressure = GetDesignWinwardPMinus(index);
                return Convert.ToSingle(area * (pressure / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //page 7
        private float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                // Same running sum as page 6, built from Page7_GetDesignWindForcesForce. Index 0
                // ends up holding the total of all rows, used as base shear.
                int gubHeight = HeightArray.GetUpperBound(0);
                float[] arrShear = new float[gubHeight + 1];


                //Calculating last row Height Array
                for (int r = gubHeight; r >= 0; r--)
                {
                    if (r == gubHeight)
                    {
                        arrShear[r] = shearValue = Page7_GetDesignWindForcesForce(r);
                    }
                    else
                    {
                        arrShear[r] = shearValue = Page7_GetDesignWindForcesForce(r) + shearValue;
                    }
                }
                // The shared shear accumulator is zeroed after the pass. The next builder reseeds
                // it at its top row anyway.
                shearValue = 0f;
                return arrShear;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page 7 midpoint moments accumulate from the highest row down, the same way as in
        /// Page6_GetFYbar.
        /// </summary>
        private float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] arrFYbar;
                int gubHeight = HeightArray.GetUpperBound(0);
                arrFYbar = new float[gubHeight + 1];
                for (int r = gubHeight; r >= 0; r--)
                {
                    if (r == gubHeight)
                    {
                        fYbar = Page7_GetDesignWindForcesForce(r) * (HeightArray[r, 1] + HeightArray[r, 0]) / 2f;
                        arrFYbar[r] = fYbar;
                    }
                    else
                    {
                        fYbar = (Page7_GetDesignWindForcesForce(r) * (HeightArray[r, 1] + HeightArray[r, 0]) / 2f) + fYbar;
                        arrFYbar[r] = fYbar;
                    }
                }

                return arrFYbar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same moment formula as page 6, reading the page 7 shear and FYbar fields, which must
        /// already be assigned.
        /// </summary>
        private float[] Page7_GetMoment(float[,] HeightArray)
        {

            try
            {
                int gubHeight = HeightArray.GetUpperBound(0);
                Page7_MomentArray = new float[gubHeight + 1];

                for (int r = gubHeight; r >= 0; r--)
                {
                    Page7_MomentArray[r] = ((Page7_FYbarArray[r] - (Page7_ShearArray[r] * HeightArray[r, 0])) / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }

                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region Get Properties

        /// <summary>
        /// Unit labels shown after the equals sign in the report notes, read fresh from the global
        /// report settings on each access.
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

        #region Page 3 Hidden Fields

        /// <summary>
        /// Parsed from the text box with the current culture on every access. Non-numeric text
        /// throws FormatException, which reaches GetReportData's caller.
        /// </summary>
        private float Ratio
        {
            get
            {
                return (Convert.ToSingle(GlobalData.F68_txtRiseSpanRatio.Text));
            }
        }

        /// <summary>
        /// Center half Cp falls as Ratio rises: −0.7 − 0.25 = −0.95 at Ratio 0.25.
        /// </summary>
        private float CpCenter
        {
            get
            {
                return (-0.7f - Ratio);
            }
        }

        /// <summary>
        /// Fixed leeward quarter Cp, independent of Ratio.
        /// </summary>
        private float CpLeeward
        {
            get
            {
                return -0.5f;
            }
        }

        /// <summary>
        /// Parsed on every access and used both for the interpolation in CalculateCpValues and for
        /// the page 3 area label test.
        /// </summary>
        private float Hl
        {
            get
            {
                return (Convert.ToSingle(GlobalData.F68_txtHl.Text));
            }
        }

        /// <summary>
        /// Area typed in the form. It drives the reduction factor in AssignArrayValues and appears
        /// on page 3 when Hl is above 0.5.
        /// </summary>
        private float WindDirectedArea
        {
            get
            {
                return (Convert.ToSingle(GlobalData.F68_txtArea.Text));
            }
        }

        /// <summary>
        /// Value used by GetLeewardCp and shown in the page 5 leeward row.
        /// </summary>
        private float LeewardLb
        {
            get
            {
                return (Convert.ToSingle(GlobalData.F68_txtLeewardWall.Text));
            }
        }

        /// <summary>
        /// Fixed roof Cp of −0.18, matching the row label "Cp = -0.18".
        /// </summary>
        public float Cp
        {
            get
            {
                return -0.18f;
            }
        }

        /// <summary>
        /// Fixed underside coefficient subtracted in every overhang pressure.
        /// </summary>
        private float UndersideCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// Fixed windward wall Cp used for every height interval.
        /// </summary>
        private float WindwardCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// Fixed side wall Cp, used in the coefficient table and in the side wall pressure row.
        /// </summary>
        private float SideWallsCp
        {
            get
            {
                return -0.7f;
            }
        }


        /// <summary>
        /// Kz at the height typed in the qz box, floored at 15, used for qi+ under the second
        /// velocity pressure option. A height of 10 is raised to 15 before the power is taken.
        /// </summary>
        public float GetKzz1Value()
        {
            try
            {
                float FluctuatingWind = Convert.ToSingle(GlobalData.F68_txtQiqz.Text);
                float ss = ((FluctuatingWind < 15) ? 15 : FluctuatingWind);
                return Convert.ToSingle(2.01 * Math.Pow(ss / GlobalData._GlobalReportAP.Zg, 2 / GlobalData._GlobalReportAP.Alpha));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a new GustFactor on each call and returns its G. Each table row therefore reads G
        /// again.
        /// </summary>
        private float GetG()
        {
            try
            {
                GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();
                return (objGustFactor.G);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the one-based velocity pressure index and two label strings to Choose, and
        /// returns its result as the page 3 qi label.
        /// </summary>
        private string GetQiHiddenLabel()
        {
            string[] QiHiddenLabelArray = new string[2]
            {
                "",
                "* qz, where z = "
            };
            int SelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optVelocityPressure);
            return GlobalReport.Instance.Choose(SelectedIndex, QiHiddenLabelArray);
        }

        /// <summary>
        /// For index 1 the raw text box value is used. For index 2 it is parsed and shown as N2
        /// with an ft suffix, for example "12.00 ft.". Any other index leaves it empty. Choose then
        /// selects from the two strings.
        /// </summary>
        private string GetQiHiddenValue()
        {
            string tempStr = string.Empty;
            int SelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optVelocityPressure);
            switch (SelectedIndex)
            {
                case 1:
                    tempStr = GlobalData.F68_txtQiqz.Text;
                    break;
                case 2:
                    tempStr = (Convert.ToSingle(GlobalData.F68_txtQiqz.Text)).ToString("N2") + " ft.";
                    break;
            }
            string[] QiHiddenValueArray = new string[2]
            {
                "",
                tempStr
            };
            return GlobalReport.Instance.Choose(SelectedIndex, QiHiddenValueArray);
        }

        /// <summary>
        /// Derives an area reduction factor from WindDirectedArea and writes −1.3 times it into the
        /// second entry of table rows 3 and 4. It must run before CalculateCpValues.
        /// </summary>
        private void AssignArrayValues()
        {
            float CpValueCondition;
            try
            {
                // This local Area shadows the Area field inside the method, so the field keeps
                // whatever it held before.
                float Area = WindDirectedArea;
                float ReductionFactor = 0;
                // Up to 100 the factor is 1.0. Up to 200 it is 1.1 − 0.001A, giving 0.95 at 150.
                // Above 1000 it is 0.8. The remaining range (200, 1000] uses 0.925 − 0.000125A,
                // giving 0.8625 at 500. The pieces meet at 0.9 at 200 and at 0.8 at 1000.
                if (Area <= 100)
                {
                    ReductionFactor = 1.0f;
                }
                else if (Area <= 200)
                {
                    ReductionFactor = -0.001f * Area + 1.1f;
                }
                else if (Area > 1000)
                {
                    ReductionFactor = 0.8f;
                }
                else if (Area <= 1000)
                {
                    ReductionFactor = -0.000125f * Area + 0.925f;
                }
                // With area 150 this writes −1.3 × 0.95 = −1.235. With area 50 it writes −1.3.
                // Both rows get the same value.
                CpValueCondition = -1.3f * ReductionFactor;
                _arrNormalWindAngle[3, 1] = CpValueCondition;
                _arrNormalWindAngle[4, 1] = CpValueCondition;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }

}
