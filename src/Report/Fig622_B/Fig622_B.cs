/*
 * Builds a wind-load report for a member by filling an embedded local report with parameters and
 * two subreport tables. GetReportData first computes the interval areas, then builds a pressure
 * table and a force table from the height intervals in a shared grid. Building the force table
 * also stores base shear and base moment in fields, which are read later as header parameters. The
 * per-row values come from a chain of helpers: Kz and Kzt feed qz, qz picks cf, qz and cf give the
 * pressure p, and p times an area gives a force. Most inputs are read from static GlobalData state
 * and from text boxes, and a subreport handler hands the two tables to the report page that needs
 * them.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig622_B
{
    public class Fig622_B : IReport
    {
        /// <summary>
        /// Header values for base shear and base moment. They start as "0", are overwritten by the
        /// force-table builder (or set to "N/A" when it fails), and must be filled before the
        /// parameters that read them are created.
        /// </summary>
        private String baseShear = "0", baseMoment = "0";

        /// <summary>
        /// Rows handed to the subreport. GetReportData replaces both lists, and each one becomes
        /// null if its builder catches an exception.
        /// </summary>
        List<Fig622_B_DesignWindPressure_SubreportFields> objFig622_B_DesignWindPressure_SubreportFields = new List<Fig622_B_DesignWindPressure_SubreportFields>();
        List<Fig622_B_DesignWindForces_SubreportFields> objFig622_B_DesignWindForces_SubreportFields = new List<Fig622_B_DesignWindForces_SubreportFields>();
        /// <summary>
        /// Replaced by a fresh instance inside each table builder before use.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();

        /// <summary>
        /// Interval areas set at the start of GetReportData. The force builder indexes this array
        /// once per grid row, so it needs at least as many entries as the grid has rows; a shorter
        /// or null array ends in that builder's catch with "N/A" totals.
        /// </summary>
        float[] Area;


        /// <summary>
        /// The order matters here: Area must exist before the force table is built, and the force
        /// table must be built before the baseShear and baseMoment parameters are created, because
        /// it is what sets those fields.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            AreaCalculation areaCal = new AreaCalculation();
            Area = areaCal.CalculateAreas();

            // Both builders read the same grid rows, so the pressure and force tables have the
            // same number of rows in the same order.
            objFig622_B_DesignWindPressure_SubreportFields = GetFig622_B_DesignWindPressure_SubreportFields();
            // If this call fails it shows the error, returns null and sets baseShear and baseMoment
            // to "N/A".
            objFig622_B_DesignWindForces_SubreportFields = GetFig622_B_DesignWindForces_SubreportFields();

            // The name must match the manifest resource name of the .rdlc compiled into this
            // assembly, or the report cannot load.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig622_B.Fig622_B.rdlc";

            Fig622_B_Report_Parameters objParameters = new Fig622_B_Report_Parameters();

            ReportParameter exposureCategory = new ReportParameter("expCategory", objParameters.ExposureCategory);
            ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objParameters.ExposureCategoryConstant);
            ReportParameter alpha = new ReportParameter("alpha", objParameters.Alpha);
            ReportParameter zg = new ReportParameter("zg", objParameters.Zg);
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed);
            ReportParameter category = new ReportParameter("category", objParameters.Category);
            ReportParameter impFactor = new ReportParameter("impFactor", objParameters.ImportanceFactor);
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objParameters.MeanRoofHeight);
            ReportParameter airDensity = new ReportParameter("airDensity", objParameters.AirDensity);
            ReportParameter constant = new ReportParameter("constant", objParameters.Constant);
            ReportParameter kh = new ReportParameter("kh", objParameters.Kh);
            // Kd is numeric on the parameter object, so it is formatted here. The neighbouring
            // values are passed as the strings the object already holds.
            ReportParameter kd = new ReportParameter("kd", objParameters.Kd.ToString("N2"));
            ReportParameter qh = new ReportParameter("qh", objParameters.qh);
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel);
            ReportParameter kzth = new ReportParameter("kzth", objParameters.Kzth);
            ReportParameter topography = new ReportParameter("topography", objParameters.Topography);
            ReportParameter unitLabel = new ReportParameter("unitLabel", objParameters.UnitLabel);


            #region For Gust Factor

            DetailGustFactor objDetailGustFactor = new DetailGustFactor();

            ReportParameter GustFactor = new ReportParameter("Gf", objDetailGustFactor.Gf);
            // The "N" formats use the current culture, so group and decimal separators follow the
            // machine settings; for example, 1234.5 shows as "1,234.50" in an English culture.
            ReportParameter Width = new ReportParameter("Width", objDetailGustFactor.Width.ToString("N2") + " ft");
            ReportParameter Depth = new ReportParameter("Depth", objDetailGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter NaturalFrequency = new ReportParameter("NaturalFrequency", objDetailGustFactor.NaturalFrequency);
            ReportParameter DampingRatio = new ReportParameter("DampingRatio", objDetailGustFactor.DampingRatio);
            ReportParameter NaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objDetailGustFactor.NaturalFrequency_Page3);
            ReportParameter DampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objDetailGustFactor.DampingRatio_Page3);
            ReportParameter Zmin = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter E = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
            ReportParameter l = new ReportParameter("l", objDetailGustFactor.l.ToString("N2") + " ft");
            ReportParameter C = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));
            ReportParameter BNegative = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
            ReportParameter AlphaNegative = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter BCarrot = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
            ReportParameter AlphaCarrot = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter Z = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
            ReportParameter Lz1 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
            ReportParameter Lz2 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter Q = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
            ReportParameter Vz = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter N1 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));
            ReportParameter Rn = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
            ReportParameter Nh = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));
            ReportParameter Nb = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));
            ReportParameter Nl = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));
            ReportParameter Rh = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
            ReportParameter Rb = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
            ReportParameter RL = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
            ReportParameter R = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));
            ReportParameter GPeakFactor = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));
            // Gq and Gv use the default ToString with no fixed decimal count, unlike the N3 values
            // around them.
            ReportParameter Gq = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
            ReportParameter Gv = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
            ReportParameter Gr = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
            ReportParameter G = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));
            ReportParameter GustFactorEq = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);

            #endregion For Gust Factor
            #region For Topography

            AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();

            ReportParameter InputLh = new ReportParameter("Lh", objTopography.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", objTopography.H.ToString("N2") + " ft");
            ReportParameter H_Lh = new ReportParameter("Hlh", objTopography.H_Lh.ToString("N2"));
            ReportParameter K1 = new ReportParameter("K1", objTopography.K1.ToString("N2"));
            ReportParameter X = new ReportParameter("X", objTopography.X.ToString("N2") + " ft");
            ReportParameter X_Lh = new ReportParameter("Xlh", objTopography.X_Lh.ToString("N2"));
            ReportParameter K2Value = new ReportParameter("K2", objTopography.K2Value.ToString("N2"));
            ReportParameter Z_Lh1 = new ReportParameter("Zlh", objTopography.Z_Lh1.ToString("N2"));
            // K3 changes with height, so it is shown as fixed text; the per-height values appear
            // in the pressure table instead.
            ReportParameter K3hValue = new ReportParameter("K3h", "Varies with height z");
            ReportParameter K2Label = new ReportParameter("K2Label", objTopography.K2Label);
            ReportParameter heading = new ReportParameter("heading", "K3");
            // Fixed "Yes" flags passed to the report, which keep the K2 label and z/Lh rows hidden
            // for this figure.
            ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");

            #endregion For Topography

            #region For JobInformation

            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

            ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
            // Literal symbols and formula text shown in the report, not computed values.
            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            ReportParameter equation = new ReportParameter("equation", "= qz.Gf.Cf");

            #endregion For JobInformation

            #region For 62.2-B
            ReportParameter forceLabel = new ReportParameter("ForceUnitLabel", objParameters.ForceLabel);
            ReportParameter momentLabel = new ReportParameter("MomentUnitLabel", objParameters.MomentLabel);
            ReportParameter memberShape = new ReportParameter("memberShape", objParameters.MemberShape);
            ReportParameter diaLabel = new ReportParameter("diaLabel", objParameters.DiaLabel);
            ReportParameter diaEqualTo = new ReportParameter("diaEqualTo", objParameters.DiaEqualTo);
            ReportParameter diaValue = new ReportParameter("diaValue", objParameters.DiaValue);
            ReportParameter ratio = new ReportParameter("ratio", objParameters.Ratio);
            // Sums every computed area, not only those used by grid rows, and rounds the total to
            // a whole number.
            ReportParameter totalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0") + " (sq. ft.)");
            // baseShear is already an N0 string, or "N/A" after a failure; the unit label is
            // simply appended to it.
            ReportParameter shear = new ReportParameter("baseShear", baseShear + " " + objParameters.ForceLabel);
            ReportParameter moment = new ReportParameter("baseMoment", baseMoment + " " + objParameters.MomentLabel);
            #endregion For 62.2-B

            objParameters = null;

            // All parameters are set in a single call, so each name here has to be declared in the
            // report definition.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{
            #region ReportParameter
                    exposureCategory,exposureCategoryConstant,alpha,zg,basicWindSpeed,category,
                    impFactor,meanRoofHeight,airDensity,constant,kh,kd,qh,meanSeaLevel,kzth ,
                    topography,unitLabel,
                #region For GustFactor

                    GustFactor,Width,Depth,NaturalFrequency,DampingRatio,NaturalFrequency_Page3,
                    DampingRatio_Page3,Zmin,E,l,C,BNegative ,AlphaNegative,BCarrot,AlphaCarrot,Z,Lz1,
                    Lz2,Q,Vz,N1,Rn,Nh,Nb,Nl,Rh,Rb,RL,R,GPeakFactor,Gq,Gv,Gr,G,GustFactorEq,

                #endregion For GustFactor

                #region For Topography

                    InputLh,H,H_Lh,K1,X,X_Lh,K2Value,Z_Lh1,K3hValue,K2Label,heading,hideK2Label,
                    hideZLh,

                #endregion For Topography

                #region For JobInformation

                    companyName,project,subject,location,file,date,eng,equalTo,

                #endregion For JobInformation
                #region For 6-2.B
                    forceLabel,momentLabel,totalArea,shear,moment,memberShape,diaLabel,diaEqualTo,diaValue,ratio,
                #endregion For 6-2.B

            #endregion ReportParameter
                    //For Writing Fromula
                    equation});


            // Each call adds another subscription. If GetReportData runs twice on the same viewer,
            // the handler runs twice for each subreport and adds the data sources twice.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

        }

        /// <summary>
        /// Supplies data only to subreports whose path contains the page-4 name; any other
        /// subreport gets nothing from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            if (e.ReportPath.Contains("Fig622_B_Page4"))
            {
                // The data source names "Pressure" and "Force" must match the dataset names in the
                // subreport definition.
                e.DataSources.Add(new ReportDataSource("Pressure", objFig622_B_DesignWindPressure_SubreportFields));
                e.DataSources.Add(new ReportDataSource("Force", objFig622_B_DesignWindForces_SubreportFields));
            }
        }

        /// <summary>
        /// To Get Design Wind Pressure report subreport fields...
        /// </summary>
        /// <returns>Design Wind Pressure fields</returns>
        private List<Fig622_B_DesignWindPressure_SubreportFields> GetFig622_B_DesignWindPressure_SubreportFields()
        {
            // Any failure shows the message and returns null, so the pressure subreport receives a
            // null source instead of an empty list.
            try
            {


                // Used only for K3 at each height; the other coefficients come from this class's
                // helpers.
                AP_Topogarphy_SubReport objTG = new AP_Topogarphy_SubReport();
                Fig622_B_Report_Parameters objParameters = new Fig622_B_Report_Parameters();

                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Option_Heights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int Option_Orders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string Option_UserDefindedInterval = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                #region set Height interval

                // Rebuilds the height intervals from the mean roof height, the height option and
                // the user-defined interval text.
                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(MeanRoofHeight, Option_Heights, Option_UserDefindedInterval);
                #endregion

                List<Fig622_B_DesignWindPressure_SubreportFields> lstFig622_B_DesignWindPressure_SubreportFields = new List<Fig622_B_DesignWindPressure_SubreportFields>();

                float Kz = 0, K3 = 0, Kzt, Kd, qz, cf, p, Ratio;

                // Reads the grid's underlying DataTable through the view. Rows are taken in table
                // order, so any sort or filter on the view is ignored.
                DataView dvFrameCoefficient = (DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;

                for (int rowIndex = 0; rowIndex < dvFrameCoefficient.Table.Rows.Count; rowIndex++)
                {
                    float height1, height2;

                    // Column 0 is the lower height and column 1 the upper height of the interval.
                    // A DBNull or non-numeric cell throws and ends the whole table in the catch.
                    height1 = Convert.ToSingle(dvFrameCoefficient.Table.Rows[rowIndex][0]);
                    height2 = Convert.ToSingle(dvFrameCoefficient.Table.Rows[rowIndex][1]);

                    // Every coefficient is evaluated at the upper height of the interval, so a row
                    // for 0–15 uses z = 15.
                    Kz = GetKz(height2);
                    K3 = objTG.GetK3(height2);
                    Kzt = GetKzt(height2);
                    Kd = objParameters.Kd;
                    // Getqz recomputes Kz and Kzt from the same height and inputs, so the qz shown
                    // agrees with the Kz and Kzt columns of this row.
                    qz = Getqz(height2);
                    Ratio = Convert.ToSingle(objParameters.Ratio);
                    // cf depends on qz only through the diameter test in Getcf, so rows with
                    // different heights can switch shape columns.
                    cf = Getcf(qz);
                    p = GetP(qz, cf);

                    // Every value is stored preformatted with two decimals; the height column
                    // reads "lower  -  upper".
                    lstFig622_B_DesignWindPressure_SubreportFields.Add(
                        new Fig622_B_DesignWindPressure_SubreportFields(
                            height1.ToString("N2") + "  -  " + height2.ToString("N2"),
                            Kz.ToString("N2"),
                            K3.ToString("N2"),
                            Kzt.ToString("N2"),
                            Kd.ToString("N2"),
                            qz.ToString("N2"),
                            Ratio.ToString("N2"),
                            cf.ToString("N2"),
                            p.ToString("N2")
                            ));


                }

                return lstFig622_B_DesignWindPressure_SubreportFields;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// To Get Design Wind Forces report subreport fields...
        /// </summary>
        /// <returns>Design Wind Forces fields</returns>
        private List<Fig622_B_DesignWindForces_SubreportFields> GetFig622_B_DesignWindForces_SubreportFields()
        {
            try
            {
                // The mean roof height is read here but not used in this method.
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int Option_Orders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                objWindCalculation = new WindCalculation();

                // This is the same grid as the pressure table, so rows line up one to one.
                DataView dvFrameCoefficient = (DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;

                List<Fig622_B_DesignWindForces_SubreportFields> lstFig622_B_DesignWindForces_SubreportFields = new List<Fig622_B_DesignWindForces_SubreportFields>();

                float h1 = 0, h2 = 0, qz = 0, cf = 0, p = 0, force = 0;
                int index = 0;
                // With order option 0, areas are consumed from the end of Area backwards while
                // grid rows go forwards, so grid row 0 pairs with the last area. Otherwise row i
                // pairs with Area[i].
                if (Option_Orders == 0)
                {
                    index = dvFrameCoefficient.Table.Rows.Count - 1;
                }
                else
                {
                    index = 0;
                }

                for (int rowIndex = 0; rowIndex < dvFrameCoefficient.Table.Rows.Count; rowIndex++)
                {

                    h1 = Convert.ToSingle(dvFrameCoefficient.Table.Rows[rowIndex][0]);
                    h2 = Convert.ToSingle(dvFrameCoefficient.Table.Rows[rowIndex][1]);

                    // This repeats the pressure chain for the row: qz at the upper height, then
                    // cf, then p.
                    qz = Getqz(h2);
                    cf = Getcf(qz);
                    p = GetP(qz, cf);
                    force = GetDesignWindForcesForceValue(Area[index], p);

                    // The numeric heights and force are kept alongside the strings because the
                    // shear and moment pass below needs them.
                    lstFig622_B_DesignWindForces_SubreportFields.Add(
                    new Fig622_B_DesignWindForces_SubreportFields(
                            h1, h2,
                            h1.ToString("N2") + "  -  " + h2.ToString("N2"),
                            Area[index].ToString("N2"),
                            p.ToString("N2"),
                            force.ToString("N0"), force));

                    if (Option_Orders == 0)
                    {
                        index--;
                    }
                    else
                    {
                        index++;
                    }
                }

                #region shear and moment calculation


                // Shear and moment are accumulated from the top interval down. With order option 0
                // the top is row 0, so the list is walked forwards; otherwise it is walked
                // backwards. The last interval visited is the base.
                float shearSum = 0, forcePrevious = 0, moment = 0;

                if (Option_Orders == 0)
                {
                    for (int i = 0; i < dvFrameCoefficient.Table.Rows.Count; i++)
                    {
                        shearSum = shearSum + lstFig622_B_DesignWindForces_SubreportFields[i].ForceValue;
                        lstFig622_B_DesignWindForces_SubreportFields[i].Shear = shearSum.ToString("N0");

                        // The running sum of force times interval mid-height. Subtracting shear
                        // times this row's lower height gives the moment about the bottom of the
                        // row. Example, with unit factors of 1: a 20–30 row with force 100 gives
                        // 2500 − 100·20 = 500. A following 0–20 row with force 200 gives 2500 +
                        // 2000 − 300·0 = 4500, which becomes the base moment.
                        moment = (lstFig622_B_DesignWindForces_SubreportFields[i].ForceValue * (lstFig622_B_DesignWindForces_SubreportFields[i].H1 + lstFig622_B_DesignWindForces_SubreportFields[i].H2) / 2) + moment;
                        // The moment is divided by the force unit factor and multiplied by the
                        // moment unit factor, then rounded with N0.
                        lstFig622_B_DesignWindForces_SubreportFields[i].Moment = ((moment - shearSum * lstFig622_B_DesignWindForces_SubreportFields[i].H1) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                        // The final iteration is the lowest interval, so its cumulative shear and
                        // moment become the base values.
                        if (i == dvFrameCoefficient.Table.Rows.Count - 1)
                        {
                            baseShear = lstFig622_B_DesignWindForces_SubreportFields[i].Shear;
                            baseMoment = lstFig622_B_DesignWindForces_SubreportFields[i].Moment;
                        }
                    }
                }
                else
                {
                    for (int i = dvFrameCoefficient.Table.Rows.Count - 1; i >= 0; i--)
                    {
                        shearSum = shearSum + lstFig622_B_DesignWindForces_SubreportFields[i].ForceValue;
                        lstFig622_B_DesignWindForces_SubreportFields[i].Shear = shearSum.ToString("N0");

                        moment = (lstFig622_B_DesignWindForces_SubreportFields[i].ForceValue * (lstFig622_B_DesignWindForces_SubreportFields[i].H1 + lstFig622_B_DesignWindForces_SubreportFields[i].H2) / 2) + moment;
                        lstFig622_B_DesignWindForces_SubreportFields[i].Moment = ((moment - shearSum * lstFig622_B_DesignWindForces_SubreportFields[i].H1) / GlobalData._GlobalReport.UnitForceValue * GlobalData._GlobalReport.UnitMomentValue).ToString("N0");
                        // In the reverse walk the base row is index 0.
                        if (i == 0)
                        {
                            baseShear = lstFig622_B_DesignWindForces_SubreportFields[i].Shear;
                            baseMoment = lstFig622_B_DesignWindForces_SubreportFields[i].Moment;
                        }
                    }
                }

                #endregion

                return lstFig622_B_DesignWindForces_SubreportFields;
            }
            catch (Exception ex)
            {
                // The "N/A" text replaces the header totals, while the force subreport receives
                // null.
                MessageBox.Show(ex.Message);
                baseShear = "N/A";
                baseMoment = "N/A";
                return null;
            }
        }



        #region Script_page_29

        /// <summary>
        /// Kz at height C15, with heights below 15 raised to 15. Example: with Zg 900 and alpha
        /// 9.5, z = 10 uses 15, which gives 2.01·(15/900)^(2/9.5).
        /// </summary>
        private float GetKz(float C15)
        {
            double value = 0;
            try
            {
                //         =2.01*(MAX(15,C15)/$R$3)^(2/$Q$3)
                float Zg, alpha;

                Zg = GlobalData._GlobalReportAP.Zg;
                alpha = GlobalData._GlobalReportAP.Alpha;

                value = 2.01 * Math.Pow((C15 < 15 ? 15 : C15) / Zg, 2 / alpha);


                return Convert.ToSingle(value);
            }
            catch
            {
                // Returns whatever value holds, which is 0 if the failure came before the
                // assignment.
                return Convert.ToSingle(value);
            }
        }

        /// <summary>
        /// Topographic factor at a height. It is 1 when any exemption condition holds; otherwise it
        /// is (1 + K1·max(0, 1 − (x/L)/mu)·exp(−gamma·z/L))², with K1, mu and gamma chosen by hill
        /// type and exposure. There is no try block here: bad text in the inputs throws to the
        /// caller, and Getqz turns that into 0.
        /// </summary>
        private float GetKzt(float Height)
        {
            // Rows are keyed by hill type in column 1. The lookups below read column 2 for one K1
            // multiplier, column 3 for mu and column 4 for gamma.
            float[,] hillEscarpmentType = new float[,]
            {
                {0,1.447f,1.5f,3},
                {1,0.852f,4,2.5f},
                {2,0.852f,1.5f,2.5f},
                {3,1.0529f,1.5f,4},
                {4,0,0.25f,0}
            };
            // Converting text throws on non-numeric input. A zero Lh does not throw, because float
            // division gives infinity or NaN instead.
            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);

            //SG!$AJ$9
            int HillEscarpmentType = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);

            //SG!$AI$53
            int Exp_C_Value = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            // The hill height H, not the design height z, drives the exposure thresholds below.
            float h = H;
            float lh = Lh;

            // Example: H = 60 and Lh = 100 give 0.6. This is not below 0.2, so the first exemption
            // fails, and the ratio is later capped to 0.5, which also sets L = 2·60 = 120.
            float h_div_lh = h / lh;

            bool op1 = h_div_lh < 0.2f ? true : false;

            bool op2 = false;

            // The exposure selection is compared with 3, 2, 1 and 0. Selections 3 and 2 are exempt
            // below H = 15, and selections 1 and 0 below H = 60.
            bool op3 = Exp_C_Value == 3 && H < 15 ? true : false;
            bool op4 = Exp_C_Value == 2 && H < 15 ? true : false;
            bool op5 = (Exp_C_Value == 1 || Exp_C_Value == 0) && H < 60 ? true : false;

            bool apply = op1 || op2 || op3 || op4 || op5 ? true : false;

            #region Apply
            /*
            IF(OR(h/lh<0.2,
             (SG!$AI$53=3 AND H<15),
             (SG!$AI$53=2 AND H<15),
             (SG!$AI$53=1 AND H<60),
             (SG!$AI$53=0 AND H<60) ),
             1,            
             (1 + MIN( h/lh, 0.5)*K1*(1-|x|/(mu*L))*EXP( -gamma*z/L ))^2)
            */
            #endregion

            float min_h_div_lh = h_div_lh > 0.5f ? 0.5f : h_div_lh;

            // indexIncrement shifts the zero-based selections by one before they are passed to
            // Choose.
            int indexIncrement = 1;

            // K1 multipliers for each hill type, one set for each of two exposure choices. The
            // third exposure choice uses column 2 of the table instead.
            float ValueOf_1 = GlobalData._GlobalReport.Choose(HillEscarpmentType + indexIncrement, new float[] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float ValueOf_1_5 = GlobalData._GlobalReport.Choose(HillEscarpmentType + indexIncrement, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });
            float Vlookup_Du = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(
                HillEscarpmentType), hillEscarpmentType, 2, 1);

            // K1 is the exposure-selected multiplier times the capped ratio. The first entry of
            // the list is 0.
            float AK10 = GlobalData._GlobalReport.Choose(Exp_C_Value + indexIncrement, new float[] { 0, ValueOf_1 * min_h_div_lh, Vlookup_Du * min_h_div_lh, ValueOf_1_5 * min_h_div_lh });

            // When the ratio exceeds 0.5, L becomes twice the hill height instead of Lh.
            float L = h_div_lh > 0.5f ? h * 2 : lh;

            float op2_part2 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(
                HillEscarpmentType), hillEscarpmentType, 3, 1);

            float op2_part3 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(
                HillEscarpmentType), hillEscarpmentType, 4, 1);



            // x is divided by L and then by mu; any negative result of 1 − (x/L)/mu is clamped to
            // 0, which reduces the bracket to 1.
            float xa = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            //=IF(SG!$AJ$25=1,SG!$AJ$11/SG!$AJ$8,IF(SG!$AJ$25=2,SG!$AJ$11/SG!$AJ$8,SG!$AJ$11/SG!$AJ$8))
            float op2_part4 = xa / L;


            //(1-( IF(SG!$AJ$25=1,SG!$AJ$11/SG!$AJ$8,IF(SG!$AJ$25=2,SG!$AJ$11/SG!$AJ$8,SG!$AJ$11/SG!$AJ$8)) ) /SG!$AC$14)

            float op2_third_part = 1 - (op2_part4 / op2_part2);

            float op2_third_part_App = op2_third_part < 0 ? 0 : op2_third_part;

            // Height decay term exp(−gamma·z/L), evaluated at the height passed in.
            float op2_forth_part = Convert.ToSingle(Math.Exp(-op2_part3 * Height / L));

            // The formula terms above are always computed, but the result is replaced by 1 when
            // any exemption holds.
            if (apply)
            {
                op2 = true;
            }

            float op2_final_App = op2 ? 1 : Convert.ToSingle(Math.Pow((1 + AK10 * op2_third_part_App * op2_forth_part), 2));

            return op2_final_App;

        }

        ///<summary>
        /// To Get Velocity Prerssure
        ///</summary>
        ///<param name="Height">Height z</param>
        ///<returns>Velocity pressure qz</returns>
        private float Getqz(float Height)
        {
            // Stays 0 if anything in the chain throws, including bad topography text inside
            // GetKzt.
            float value = 0;
            try
            {
                Fig622_B_Report_Parameters objParameters = new Fig622_B_Report_Parameters();
                float Constant = GlobalData._GlobalReportAP.Constant;
                float Kz = GetKz(Height);
                float Kzt = GetKzt(Height);
                float Kd = objParameters.Kd;
                // The basic wind speed is squared.
                float Velocity = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float ImportantFactor = GlobalData._GlobalReportAP.ImportanceFactor;
                // Unit factor applied last, so qz comes out in the report's pressure unit.
                float otherUnits = GlobalData._GlobalReport.UnitPressureValue;
                // Example with all unit factors 1: Constant 0.00256, Kz = Kzt = I = 1, Kd 0.95 and
                // V 115 give 0.00256·0.95·13225 ≈ 32.16.
                value = Constant * Kz * Kzt * Kd * Velocity * ImportantFactor * otherUnits;
                return value;
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Design pressure p = qz·G·Cf, never below the global minimum pressure. Example: qz 32.16,
        /// G 0.85 and Cf 1.3 give about 35.54; if MinPressure were 40, the result would be 40.
        /// </summary>
        private float GetP(float qz, float cf)
        {
            float value = 0;
            try
            {
                // G is read from a new DetailGustFactor object on every call.
                DetailGustFactor objType = new DetailGustFactor();
                float G = objType.G;

                value = (qz * G * cf) < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : (qz * G * cf);
                return value;
            }
            catch
            {
                return value;
            }
        }


        ///<summary>
        /// To Get Force Coefficient
        ///</summary>
        ///<param name="qz">Velocity pressure</param>
        ///<returns>Force coefficient Cf</returns>
        private float Getcf(float qz)
        {
            float value = 0;
            try
            {
                // Rows are diameter-to-height ratio bands. Columns 2 to 4 hold the coefficients
                // for the three section types.
                float[,] Member = new float[,]
                {
                    {0.1f,2f,1.2f,0.8f},
                    {0.3f,1.8f,1.3f,0.9f},
                    {0.7f,1.6f,1.5f,1.1f},
                    {1,1.6f,1.5f,1.1f}
                };

                // D and the ratio come from text boxes, separately from the Ratio value shown in
                // the pressure table.
                float D = Convert.ToSingle(GlobalData.F621_txtDiameter.Text);// Diameter
                float D_div_h = Convert.ToSingle(GlobalData.F621_txttxtRatio.Text);//diameter/height ratio

                int d_div_h = 0;
                // The ratio picks a table row: below 0.1 is row 1, up to 0.3 is row 2, and up to
                // 0.7 is row 3. Anything larger is row 4.
                if (D_div_h < 0.1f) { d_div_h = 1; }
                else if (D_div_h <= 0.3f) { d_div_h = 2; }
                else if (D_div_h <= 0.7f) { d_div_h = 3; }
                else { d_div_h = 4; }

                float Cfs = GlobalData._GlobalReport.GetIndexValue(Member, d_div_h, 2, 1); //To Assign Cf - Square Section
                float Cfh = GlobalData._GlobalReport.GetIndexValue(Member, d_div_h, 3, 1); // To Assign Cf - Hexagonal Section
                float Cfr = GlobalData._GlobalReport.GetIndexValue(Member, d_div_h, 4, 1); // To Assign Cf - Round Section

                // Member type index 0 always takes column 2. For the other types the column
                // depends on D·√qz. Example: D 0.5 and qz 16 give 2, which is at most 2.5, so
                // column 3 is used.
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType) == 0)
                {
                    value = Cfs;
                }
                else if (D * Math.Pow(qz, 0.5) <= 2.5)
                {
                    value = Cfh;
                }
                else
                {
                    value = Cfr;
                }

                return value;
            }
            catch
            {
                // Rethrows to the table builder, which shows the message and returns null.
                throw;
            }
        }

        /// <summary>
        /// Force for one interval: area times p, with the pressure unit factor divided out and the
        /// force unit factor applied. Example with factors of 1: area 100 and p 20 give 2000.
        /// </summary>
        private float GetDesignWindForcesForceValue(float Area, float p)
        {
            try
            {
                return (Area * (p / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue);

            }
            catch (Exception ex)
            {

                // Any failure propagates to the force-table builder's catch, which sets the totals
                // to "N/A".
                throw ex;
            }
        }


        #endregion Script_page_29
    }
}
