/*
 * Builds the special-case wind design report. It computes pressures and forces for each height
 * interval from the special-case grid rows, then sums shear, force-times-mid-height and moment
 * from the top interval down, and hands all of it to a local RDLC report. GetReportData drives the
 * run, and it must build the force table before it reads Page5_ShearArray[0] and
 * Page5_MomentArray[0] for the base totals. Most inputs come from shared GlobalData state (UI
 * controls, the grid's DataView and report settings) rather than from arguments. Each pressure and
 * force passes through GetP, which combines Getqz (built from GetKz and GetKzt) with the gust
 * factor and a coefficient from the row. The two tables reach the report only through the
 * subreport-processing handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Data;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Helper;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;

namespace WindAnalysis.Report.TableSpecialD_F
{
    /// <summary>
    /// Implements IReport. One call to GetReportData prepares the parameters and table data for a
    /// single viewer.
    /// </summary>
    internal class TableSpecialD_F : IReport
    {
        #region Initial Variables

        /// <summary>
        /// Each of the two table builders replaces this with a fresh instance before computing the
        /// height intervals.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();


        #region Page 1 Variables

        /// <summary>
        /// Both lists are built once in GetReportData. They are later handed to the Page1 subreport
        /// as the DesignWindPressure and DesignWindForces data sources.
        /// </summary>
        List<TableSpecialD_F_DesignWindPressure> objDesignWindPressure = null;
        List<TableSpecialD_F_DesignWindForces> objDesignWindForces = null;
        #endregion

        #region Page 5 Variables
        float[] Area;
        /// <summary>
        /// These arrays are indexed like the height-interval array, with the bottom interval at 0.
        /// Shear and FYbar are filled first, and the moment array is computed from both, so its
        /// values are only valid after those two exist.
        /// </summary>
        float[] Page5_ShearArray;
        float[] Page5_FYbarArray;
        float[] Page5_MomentArray;

        /// <summary>
        /// These are running totals carried between loop iterations of the shear and FYbar
        /// builders. Each builder resets its total to 0 when it finishes, so the next pass starts
        /// from nothing.
        /// </summary>
        float shearValue;
        float fYbar;
        #endregion
        #endregion

        /// <summary>
        /// Order matters here. GetDesignWindForces is what fills Page5_ShearArray and
        /// Page5_MomentArray, so the base shear and base moment parameters can only be read after
        /// it has run. Reading index 0 any earlier would hit a null array. Exceptions from any step
        /// are thrown on to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                #region Initial Code
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                // Both lists are computed here, before the report is configured, so any
                // calculation error comes out of GetReportData rather than out of rendering.
                objDesignWindPressure = GetDesignWindPressure();
                objDesignWindForces = GetDesignWindForces();

                // The report definition is loaded from this assembly's embedded resources by its
                // full resource name, so the name must match the .rdlc's namespace path.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.TableSpecialD_F.TableSpecialD_F.rdlc";
                #endregion



                #region Get Report Parameters

                //*********************************************************************/
                //Report Header Information
                //*********************************************************************/
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                // Header values are read from a newly created JobInformation object and passed to
                // the report as text.
                ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());


                //*********************************************************************/
                //Report Parameters
                //*********************************************************************/

                TableSpecialD_F_Parameters objTableSpecialD_F = new TableSpecialD_F_Parameters();

                ReportParameter expCategory = new ReportParameter("expCategory", objTableSpecialD_F.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", objTableSpecialD_F.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", objTableSpecialD_F.Zg.ToString());
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objTableSpecialD_F.BasicWindSpeed.ToString());
                ReportParameter category = new ReportParameter("category", objTableSpecialD_F.Category.ToString());
                ReportParameter impFactor = new ReportParameter("impFactor", objTableSpecialD_F.ImportanceFactor.ToString());
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objTableSpecialD_F.MeanRoofHeight.ToString());
                ReportParameter airDensity = new ReportParameter("airDensity", objTableSpecialD_F.AirDensity.ToString());
                ReportParameter constant = new ReportParameter("constant", objTableSpecialD_F.Constant.ToString());
                ReportParameter kh = new ReportParameter("kh", objTableSpecialD_F.Kh.ToString());
                // Only some values get an explicit format. The rest use the default ToString, so
                // how many decimals they show depends on the stored value and the current culture.
                ReportParameter kd = new ReportParameter("kd", objTableSpecialD_F.Kd.ToString("N2"));
                ReportParameter qh = new ReportParameter("qh", objTableSpecialD_F.qh.ToString());
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objTableSpecialD_F.MeanSeaLevel.ToString());
                ReportParameter kzth = new ReportParameter("kzth", objTableSpecialD_F.Kzth.ToString());
                ReportParameter topography = new ReportParameter("topography", objTableSpecialD_F.Topography.ToString());
                ReportParameter unitLabel = new ReportParameter("unitLabel", objTableSpecialD_F.UnitLabel.ToString());
                ReportParameter catConstant = new ReportParameter("catConstant", objTableSpecialD_F.CategoryConstant.ToString());
                // This is a literal "=" sign passed as a parameter, not a computed value.
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter horizontalDimension = new ReportParameter("horizontalDimension", objTableSpecialD_F.HorizontalDimension.ToString("N2") + " ft");
                ReportParameter heightToTop = new ReportParameter("heightToTop", objTableSpecialD_F.HeightToTop.ToString("N2") + " ft");
                ReportParameter verticalDimension = new ReportParameter("verticalDimension", objTableSpecialD_F.VerticalDimension.ToString("N2") + " ft");
                ReportParameter ratioOfSolidArea = new ReportParameter("ratioOfSolidArea", objTableSpecialD_F.RatioOfSolidArea.ToString("N2"));
                ReportParameter horizontalDimensionReturnCorner = new ReportParameter("horizontalDimensionReturnCorner", objTableSpecialD_F.HorizontalDimensionReturnCorner.ToString("N2") + " ft");
                ReportParameter aspectRatio = new ReportParameter("aspectRatio", objTableSpecialD_F.AspectRatio.ToString("N2"));
                ReportParameter clearanceRatio = new ReportParameter("clearanceRatio", objTableSpecialD_F.ClearanceRatio.ToString("N2"));
                ReportParameter depthRatio = new ReportParameter("depthRatio", objTableSpecialD_F.DepthRatio.ToString("N2"));
                ReportParameter forceLabel = new ReportParameter("forceLabel", objTableSpecialD_F.ForceLabel.ToString());
                // heading, hideK2Label and hideZLh are fixed strings for this report and are not
                // computed from input.
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter hide1 = new ReportParameter("hideK2Label", "Yes");
                ReportParameter hide2 = new ReportParameter("hideZLh", "Yes");
                ReportParameter momentLabel = new ReportParameter("momentLabel", objTableSpecialD_F.MomentLabel.ToString());
                // Blank area cells count as 1 in this total; see GetAreaSumoff.
                ReportParameter totalArea = new ReportParameter("totalArea", GetAreaSumoff().ToString("N0"));
                // Index 0 is the bottom interval. There the shear is the sum of every interval's
                // force, and the moment is taken about the base height.
                ReportParameter baseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                ReportParameter baseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));
                ReportParameter equation = new ReportParameter("equation", "= qz.Gf.Cf");
                #endregion

                #region Sub Report Parameters

                #region Sub Report Topography Parameters
                //*********************************************************************/
                //Sub Report - Topography
                //*********************************************************************/

                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();


                ReportParameter lh = new ReportParameter("lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", objAP_Topogarphy_SubReport.K2Label.ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
                // K3 is evaluated separately at each height in the pressure table, so here it is
                // passed only as descriptive text.
                ReportParameter k3_h = new ReportParameter("k3_h", "Varies with height z");

                #endregion

                #region Sub Report Gust Factor Parameters
                //*********************************************************************/
                //Sub Report - Gust Factor (Rigid)
                //*********************************************************************/

                GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();


                ReportParameter zmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                ReportParameter e = new ReportParameter("e", objGustFactor.E.ToString("N3"));
                // Parameter t is filled from the gust-factor member named l.
                ReportParameter t = new ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                ReportParameter c = new ReportParameter("c", objGustFactor.C.ToString("N3"));
                ReportParameter z = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                ReportParameter lz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                ReportParameter lz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                ReportParameter q = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
                ReportParameter g = new ReportParameter("g", objGustFactor.G.ToString("N3"));

                // Width and depth use the default ToString, with padding spaces before the unit.
                ReportParameter width = new ReportParameter("width", objGustFactor.Width.ToString() + "   ft");
                ReportParameter depth = new ReportParameter("depth", objGustFactor.Depth.ToString() + "   ft");
                #endregion

                #endregion

                #region Set Report Parameters
                //*********************************************************************/
                //Setting the Report Parameters
                //*********************************************************************/

                objAP_Topogarphy_SubReport = null;
                // Every ReportParameter already holds its value as a string, so dropping these
                // source objects does not change what is set below.
                objTableSpecialD_F = null;
                objJobInformation = null;
                objGustFactor = null;

                // All parameters, including the ones for the topography and gust-factor
                // subreports, are set on the main local report in one call.
                reportViewer.LocalReport.SetParameters(new ReportParameter[]{
          expCategory,alpha,zg,basicWindSpeed,category,impFactor,meanRoofHeight,airDensity,constant,
          kh,kd,qh,meanSeaLevel,kzth,topography,unitLabel,lh,h,h_lh,k1,x,x_lh,k2Value,k2Label,z_lh,k3_h,companyName,project,subject,location,file,date,eng,
          equalTo,catConstant,horizontalDimension,heightToTop,verticalDimension,ratioOfSolidArea,horizontalDimensionReturnCorner,aspectRatio,clearanceRatio,depthRatio,forceLabel,heading,hide1,hide2,momentLabel,totalArea,baseShear,baseMoment,zmin,
          e,t,c,z,lz1,lz2,q,g,width,depth,equation  });
                #endregion



                #region Attaching Events
                //*********************************************************************/
                //Attaching Events
                //*********************************************************************/

                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                #endregion
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #region Local Report Events

        /// <summary>
        /// The handler matches on the subreport path. Only TableSpecialD_F_Page1 gets data, and any
        /// other subreport path is left without data sources.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Adding datasource for reports
            switch (e.ReportPath)
            {
                case "TableSpecialD_F_Page1":
                    e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                    e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));

                    // The fields are kept after the hand-off. If the subreport is processed
                    // again, it receives the same lists.
                    break;
            }
        }
        #endregion
        #region Property Functions for Calculating Reatal


        #region Get Design Wind Pressure
        /// <summary>
        /// Builds one pressure row per grid row, in grid order, with every factor evaluated at the
        /// row's upper height (column 1). Column 0 gives only the lower bound for the label, and
        /// column 3 gives the coefficient. K3 comes from the topography subreport and Kd from the
        /// parameters object, so both follow the same inputs as the header values.
        /// </summary>
        private List<TableSpecialD_F_DesignWindPressure> GetDesignWindPressure()
        {

            try
            {
                // Calculating Height Array 
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                TableSpecialD_F_Parameters objTableSpecialD_F_Parameters = new TableSpecialD_F_Parameters();

                // Getting the Roof Mean Height from Report.
                float _MRH = GlobalData._GlobalReportAP.MeanRoofHeight;

                // Getting the Selected Index of Intervals
                int _SelectedHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);

                // Getting the Selected Index of Order
                int _SelectedOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                // Getting the User Defined Gird Value
                string _UserDefinedGirdValue = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                // Creating Object of Wind Calc pants Classes
                objWindCalculation = new WindCalculation();
                // Calculating the height Array
                objWindCalculation.HeightIntervalArray(_MRH, _SelectedHeightIndex, _UserDefinedGirdValue);

                List<TableSpecialD_F_DesignWindPressure> l_DesignWindPressure = new List<TableSpecialD_F_DesignWindPressure>();

                float Kz = 0, K3 = 0, Kzt = 0, Kd = 0, qz = 0, _A = 0, _P = 0;

                // The grid's ItemsSource is cast to a DataView, but rows are read from its
                // underlying Table. Any sort or filter on the view therefore does not change the
                // order used here.
                DataView objDataView = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;

                for (int i = 0; i < objDataView.Table.Rows.Count; i++)
                {
                    float _From = Convert.ToSingle(objDataView.Table.Rows[i][0]);
                    float _To = Convert.ToSingle(objDataView.Table.Rows[i][1]);
                    // A blank column-3 cell counts as 1. The row's pressure then becomes qz times
                    // G, still floored by MinPressure in GetP.
                    float _p = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[i][3]) == string.Empty ? 1 : objDataView.Table.Rows[i][3]);

                    // For example, a row from 0 to 15 evaluates every factor at 15, not at the
                    // interval's midpoint.
                    Kz = GetKz(_To);
                    K3 = objAP_Topogarphy_SubReport.GetK3(_To);
                    Kzt = GetKzt(_To);
                    Kd = objTableSpecialD_F_Parameters.Kd;
                    qz = Getqz(_To);
                    _A = _p;
                    // The same column-3 value is shown in the A column and used as the coefficient
                    // in GetP.
                    _P = GetP(_To, _p);


                    // Each row is stored as preformatted two-decimal strings, so the report itself
                    // does no numeric formatting for this table.
                    l_DesignWindPressure.Add(new TableSpecialD_F_DesignWindPressure(_From.ToString("N2") + "  -  " + _To.ToString("N2"),
                                       Kz.ToString("N2"),
                                       K3.ToString("N2"),
                                       Kzt.ToString("N2"),
                                       Kd.ToString("N2"),
                                       qz.ToString("N2"),
                                       _A.ToString("N2"),
                                       _P.ToString("N2")));

                }

                return l_DesignWindPressure;
            }
            catch
            {
                // Any failure is passed on to the caller.
                throw;
            }
        }
        #endregion

        #region Get Design Wind Forces
        /// <summary>
        /// Computes the interval heights, then the cumulative shear, FYbar and moment arrays, and
        /// lists one force row per interval. The arrays run bottom to top, but the listing follows
        /// the selected order option: 0 lists the top interval first and 1 lists the bottom first.
        /// Any other index yields an empty list. Grid lookups assume the grid has exactly one row
        /// per height interval.
        /// </summary>
        private List<TableSpecialD_F_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                // Calculating Height Array 

                // Getting the Roof Mean Height from Report.
                float _MRH = GlobalData._GlobalReportAP.MeanRoofHeight;

                // Getting the Selected Index of Intervals
                int _SelectedHeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);

                // Getting the Selected Index of Order
                int _SelectedOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                // Getting the User Defined Gird Value
                string _UserDefinedGirdValue = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                // Creating Object of Wind Calc pants Classes
                objWindCalculation = new WindCalculation();
                // Calculating the height Array
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(_MRH, _SelectedHeightIndex, _UserDefinedGirdValue);

                // To Get Shear  float[] ShearArray
                Page5_ShearArray = Page5_GetDesignWindForcesShear(HeightArray);
                // Shear and FYbar must both be built before Page5_GetMoment, which reads both
                // fields.
                Page5_FYbarArray = Page5_GetFYbar(HeightArray);
                Page5_MomentArray = Page5_GetMoment(HeightArray);

                List<TableSpecialD_F_DesignWindForces> l_DesignWindForces = new List<TableSpecialD_F_DesignWindForces>();

                int _OrderIterateStart;
                int _count;
                float _p = 0;
                float _a = 0;
                DataView objDataView;

                _OrderIterateStart = 0;
                // To Get the Number of Iterations
                _count = 0;
                _p = 0;
                _a = 0;
                objDataView = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;
                switch (_SelectedOrderIndex)
                {
                    //Decreasing Interval
                    case 0:

                        // Height array index runs bottom to top, and grid rows are listed in
                        // display order. Grid row _count is the row count minus 1 minus the height
                        // index, as in GetDesignWindForcesForce. For example, with 4 rows, grid row
                        // 0 goes with height index 3.
                        for (_OrderIterateStart = HeightArray.GetUpperBound(0); _OrderIterateStart >= 0; _OrderIterateStart--)
                        {
                            _count = objDataView.Table.Rows.Count - 1 - _OrderIterateStart;

                            // Column 2 is displayed as it is, and column 3 is the coefficient
                            // passed to GetP. A blank cell becomes 1 in both.
                            _p = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[_count][2]) == string.Empty ? 1 : objDataView.Table.Rows[_count][2]);
                            _a = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[_count][3]) == string.Empty ? 1 : objDataView.Table.Rows[_count][3]);
                            // Pressure and force are evaluated at the interval's top height,
                            // HeightArray[i, 1], while the label shows bottom to top.
                            l_DesignWindForces.Add(new TableSpecialD_F_DesignWindForces((HeightArray[_OrderIterateStart, 0].ToString("N2") + "  -  " + HeightArray[_OrderIterateStart, 1].ToString("N2")),
                                                            _p.ToString("N2"),
                                                            GetP(HeightArray[_OrderIterateStart, 1], _a).ToString("N2"),
                                                            GetDesignWindForcesForce(_OrderIterateStart, HeightArray[_OrderIterateStart, 1]).ToString("N0"),
                                                            Page5_ShearArray[_OrderIterateStart].ToString("N0"),
                                                            Page5_MomentArray[_OrderIterateStart].ToString("N0")));

                        }

                        break;

                    //Increasing Interval
                    case 1:

                        // Here the grid row and the height index are the same, so the list runs
                        // bottom to top.
                        for (_OrderIterateStart = 0; _OrderIterateStart <= HeightArray.GetUpperBound(0); _OrderIterateStart++)
                        {

                            _p = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[_OrderIterateStart][2]) == string.Empty ? 1 : objDataView.Table.Rows[_OrderIterateStart][2]);
                            _a = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[_OrderIterateStart][3]) == string.Empty ? 1 : objDataView.Table.Rows[_OrderIterateStart][3]);
                            l_DesignWindForces.Add(new TableSpecialD_F_DesignWindForces((HeightArray[_OrderIterateStart, 0].ToString("N2") + "  -  " + HeightArray[_OrderIterateStart, 1].ToString("N2")), _p.ToString("N2"),
                                                            GetP(HeightArray[_OrderIterateStart, 1], _a).ToString("N2"),
                                                            GetDesignWindForcesForce(_OrderIterateStart, HeightArray[_OrderIterateStart, 1]).ToString("N0"),
                                                            Page5_ShearArray[_OrderIterateStart].ToString("N0"),
                                                             Page5_MomentArray[_OrderIterateStart].ToString("N0")));
                        }

                        break;

                }

                return l_DesignWindForces;
            }
            catch
            {
                // Any failure is passed on to the caller.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Computes Kz = 2.01 · (z / Zg)^(2 / Alpha), with z raised to 15 when it is below 15, so
        /// every height under 15 gives the same value as 15. If reading the global values fails, 0
        /// is returned instead of an exception.
        /// </summary>
        private float GetKz(float C15)
        {
            double _result = 0;
            try
            {

                float _Zg = GlobalData._GlobalReportAP.Zg;
                float _Alpha = GlobalData._GlobalReportAP.Alpha;


                // Example with Zg = 900 and Alpha = 9.5: for z = 30, 30/900 ≈ 0.0333, and raised
                // to 2/9.5 ≈ 0.2105 that is ≈ 0.489. Multiplied by 2.01 this gives ≈ 0.98.
                _result = 2.01 * Math.Pow((((C15 < 15) ? 15 : C15) / _Zg), (2 / _Alpha));
                return Convert.ToSingle(_result);

            }
            catch
            {
                return Convert.ToSingle(_result);
            }
        }
        /// <summary>
        /// Returns exactly 1 whenever any of the conditions holds. Otherwise it returns (1 + part6
        /// · part11 · part14)^2, where part6 scales the capped H/Lh ratio by a factor chosen
        /// through the topography and exposure indices, part11 falls off linearly with X and is
        /// floored at 0, and part14 decays exponentially with Height. H, Lh and X are parsed from
        /// text boxes, so a non-numeric entry throws here, since this method has no catch.
        /// </summary>
        private float GetKzt(float Height)
        {
            // The first column holds the index values 0 to 4. The GetVLookupValue calls below look
            // rows up by TH_Index.
            float[,] kztValues = new float[,]{
          {0,1.447f,1.5f,3.0f},
          {1,0.852f,4.0f,2.5f},
          {2,0.852f,1.5f,2.5f},
          {3,1.0529f,1.5f,4},
          {4,0f,0.25f,0}
      };

            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int TH_Index = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int ExposureCategoryIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);



            float l_k12 = H;
            float l_k13 = Lh;
            // This is float division, so Lh = 0 yields infinity or NaN instead of throwing.
            float part1 = l_k12 / l_k13;

            bool cond1 = (part1 < 0.2);
            bool cond2 = false;
            bool cond3 = ((ExposureCategoryIndex == 3 && H < 15) ? true : false);
            bool cond4 = ((ExposureCategoryIndex == 2 && H < 15) ? true : false);
            bool cond5 = (((ExposureCategoryIndex == 1 || ExposureCategoryIndex == 0) && H < 60) ? true : false);

            // A single true condition is enough to make the result 1. For example, H/Lh = 0.1
            // satisfies cond1 whatever the exposure.
            bool not_Value = (cond1 || cond2 || cond3 || cond4 || cond5) ? true : false;

            float part2 = ((part1 > 0.5f)) ? 0.5f : part1; // if part1 > 0.5 then 0.5 else part1
            float part3 = GlobalData._GlobalReport.Choose((TH_Index + 1), new float[] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float part4 = GlobalData._GlobalReport.Choose((TH_Index + 1), new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });
            float part5 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TH_Index), kztValues, 2, 1);

            float part6 = GlobalData._GlobalReport.Choose((ExposureCategoryIndex + 1),
                new float[] { 0, part3 * part2, part5 * part2, part4 * part2 });

            // For H = 100 and Lh = 125, part1 = 0.8 > 0.5. The ratio is therefore capped at 0.5,
            // and the distance terms use 2·H = 200 instead of Lh.
            float part7 = (part1 > 0.5f) ? (H * 2.0f) : Lh;
            float part8 = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float part9 = part8 / part7;
            float part10 = 1 - (part9 / (GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TH_Index), kztValues, 3, 1)));
            // Once part9 reaches the looked-up divisor, this term is floored at 0 and the whole
            // result falls to (1 + 0)^2 = 1.
            float part11 = (part10 < 0) ? 0 : part10;

            float part12 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TH_Index), kztValues, 4, 1);
            float part13 = part7;
            // Only this factor depends on the Height argument; the others are fixed by the site
            // inputs.
            float part14 = Convert.ToSingle(Math.Exp(-part12 * Height / part13));

            float result = (not_Value) ? (1.0f) : (Convert.ToSingle(Math.Pow((1 + (part6 * part11 * part14)), 2)));

            return result;
        }
        /// <summary>
        /// Velocity pressure qz is the product of the constant, Kz, Kzt, Kd, V squared, importance
        /// factor and the unit conversion factor. Any failure is passed on to the caller.
        /// </summary>
        private float Getqz(float Height)
        {
            float _result = 0;
            try
            {
                TableSpecialD_F_Parameters objTableSpecialD_F_Parameters = new TableSpecialD_F_Parameters();
                float l_k0 = GlobalData._GlobalReportAP.Constant;
                // Every call recomputes Kz and Kzt, so GetKzt parses the topography text boxes
                // again each time.
                float l_k9 = GetKz(Height);
                float l_k10 = GetKzt(Height);
                float l_k11 = objTableSpecialD_F_Parameters.Kd;
                float l_k14 = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float l_k15 = GlobalData._GlobalReportAP.ImportanceFactor;
                float l_k27 = GlobalData._GlobalReport.UnitPressureValue;

                _result = l_k0 * l_k9 * l_k10 * l_k11 * l_k14 * l_k15 * l_k27;
                return _result;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Returns qz · G · cf, floored at MinPressure. Example: qz = 20, G = 0.85 and cf = 1.5
        /// give 25.5; if MinPressure were 30, 30 would be returned. G comes from a fresh GustFactor
        /// object on every call.
        /// </summary>
        private float GetP(float Height, float _cf)
        {
            float _result = 0;
            try
            {
                GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();
                float l_k25 = objGustFactor.G;
                float l_k28 = GlobalData._GlobalReport.MinPressure;


                // When the product is kept, Getqz runs twice: once for the test and once for the
                // value.
                _result = (Getqz(Height) * l_k25 * _cf) < l_k28 ? l_k28 : (Getqz(Height) * l_k25 * _cf);

                return _result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Walks from the top interval down, adding each interval's force to the running total.
        /// Entry i is therefore the force on interval i plus everything above it. Example with
        /// forces 10, 20 and 30 from bottom to top: the entries become 60, 50 and 30.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            float[] DesignWindForcesShearArray;
            try
            {

                int ArrayIndex = HeightArray.GetUpperBound(0), i;
                DesignWindForcesShearArray = new float[ArrayIndex + 1];

                for (i = ArrayIndex; i >= 0; i--)
                {
                    if (i == ArrayIndex)
                    {
                        shearValue = DesignWindForcesShearArray[i] = GetDesignWindForcesForce(i, (HeightArray[i, 1]));
                    }
                    else
                    {
                        shearValue = DesignWindForcesShearArray[i] = GetDesignWindForcesForce(i, (HeightArray[i, 1])) + shearValue;
                    }
                }

                // Resetting means a later call does not start from this run's total; the
                // top-interval branch would also overwrite it.
                shearValue = 0;
                return DesignWindForcesShearArray;


            }
            catch (Exception ex)
            {

                throw ex;

            }
        }
        /// <summary>
        /// Uses the same top-down accumulation, but multiplies each force by its interval's
        /// mid-height, (bottom + top) / 2. Entry i is then the sum of force × mid-height for
        /// interval i and all intervals above it.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {


                float[] DesignWindForcesFYbarArray;


                int ArrayIndex = HeightArray.GetUpperBound(0);
                DesignWindForcesFYbarArray = new float[ArrayIndex + 1];

                for (int i = ArrayIndex; i >= 0; i--)
                {
                    if (i == ArrayIndex)
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        DesignWindForcesFYbarArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i, HeightArray[i, 1]) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        DesignWindForcesFYbarArray[i] = fYbar;
                    }
                }

                fYbar = 0;
                return DesignWindForcesFYbarArray;
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }
        /// <summary>
        /// Computes the moment about the bottom of interval i from all forces at and above it, as
        /// FYbar[i] − Shear[i] · bottom(i), then scales it from force units to moment units.
        /// Example: intervals 0–10 (force 100) and 10–20 (force 50) give 750 − 50·10 = 250 at index
        /// 1 and 1250 − 150·0 = 1250 at index 0, before unit scaling. The method writes the field
        /// directly as well as returning it, and the shear and FYbar fields must come from the same
        /// HeightArray.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int ArrayIndex;

                ArrayIndex = HeightArray.GetUpperBound(0);
                Page5_MomentArray = new float[ArrayIndex + 1];

                for (int i = ArrayIndex; i >= 0; i--)
                {
                    Page5_MomentArray[i] = ((Page5_FYbarArray[i] - (Page5_ShearArray[i] * HeightArray[i, 0])) / (GlobalData._GlobalReport.UnitForceValue) * (GlobalData._GlobalReport.UnitMomentValue));
                }

                return Page5_MomentArray;
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }
        /// <summary>
        /// Maps a bottom-up height index to its grid row the same way GetDesignWindForces does. It
        /// then returns the column-2 value × the GetP pressure for the column-3 coefficient, with
        /// blank cells counting as 1. The shear builder, the FYbar builder and the listing each
        /// call it once per interval, so each interval's pressure is recomputed several times.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                DataView objDataView = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;
                int _SelectedOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                int IndexForData = 0;

                // Order option 0 reverses the mapping: with 4 rows, height index 0 reads grid row
                // 3.
                if (_SelectedOrderIndex == 0)
                {
                    IndexForData = objDataView.Table.Rows.Count - 1 - index;
                }
                else
                {
                    IndexForData = index;
                }


                float _p = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[IndexForData][2]) == string.Empty ? 1 : objDataView.Table.Rows[IndexForData][2]);
                float _a = Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[IndexForData][3]) == string.Empty ? 1 : objDataView.Table.Rows[IndexForData][3]);
                float _CF = _p;

                float l_k29 = GetP(Height, _a);
                // The pressure is divided out of its display unit, and the product is scaled into
                // the force unit.
                return (_CF * (l_k29 / (GlobalData._GlobalReport.UnitPressureValue))
                                        * (GlobalData._GlobalReport.UnitForceValue));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sums column 2 over all grid rows, counting a blank cell as 1; for example, 10, blank and
        /// 5 give 16. If a cell cannot be converted, the sum so far is returned rather than an
        /// exception.
        /// </summary>
        private float GetAreaSumoff()
        {
            float _area = 0;
            try
            {
                DataView objDataView = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;
                for (int i = 0; i < objDataView.Table.Rows.Count; i++)
                {
                    _area = _area + Convert.ToSingle(Convert.ToString(objDataView.Table.Rows[i][2]) == string.Empty ? 1 : objDataView.Table.Rows[i][2]);
                }
                return _area;
            }
            catch
            {
                return _area;
            }
        }
        #endregion






    }
}
