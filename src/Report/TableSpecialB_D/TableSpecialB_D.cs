/*
 * Builds the data and parameters for a wind report whose embedded RDLC layout has a page-4
 * subreport listing design wind pressures and forces by height band. GetReportData first turns
 * each row of the special-case grid into a pressure row and a force row, computing Kz, Kzt, qz and
 * pressure p at the top of each band. It then accumulates shear and overturning moment band by
 * band, walking the rows in the direction set by the order option. Those passes also fill the
 * class fields for total area, base shear and base moment, which become report parameters along
 * with gust-factor, topography and job-information values. The two row lists reach the subreport
 * through the SubreportProcessing handler, so they must exist before the report renders.
 */
namespace WindAnalysis.Report.TableSpecialB_D
{
    using System;
    using Microsoft.Reporting.WinForms;
    using System.Collections.Generic;
    using WindAnalysis.Report.JobInformation;
    using WindAnalysis.Report.GustFactor;
    using WindAnalysis.Report.Topogarphy_SubReport;
    using System.Data;
    using WindAnalysis.Report.Helper;
    
    /// <summary>
    /// Implements IReport and keeps state between steps: the area, shear and moment fields are
    /// written while the force rows are built and read afterwards when the parameters are created.
    /// </summary>
    public class TableSpecialB_D : IReport 
    {
        /// <summary>
        /// Formatted base shear (N0 text) taken from the last band the shear loop visits; it stays
        /// "0" if the force rows never reach that assignment.
        /// </summary>
        private string baseShear = "0";
        private string baseMoment = "0";
        /// <summary>
        /// Sum of the apparent areas (grid column 2) added while force rows are built on this
        /// instance; shown as totalArea with N0 format.
        /// </summary>
        float AreaSum = 0;
        /// <summary>
        /// Rows bound to the subreport's Pressure and Force datasets; replaced on each
        /// GetReportData call and null when building them threw.
        /// </summary>
        List<TableSpecialB_D_DesignWindPressure_SubreportFields> objTableSpecialB_D_DesignWindPressure_SubreportFields = new List<TableSpecialB_D_DesignWindPressure_SubreportFields>();
        List<TableSpecialB_D_DesignWindForces_SubreportFields> objTableSpecialB_D_DesignWindForces_SubreportFields = new List<TableSpecialB_D_DesignWindForces_SubreportFields>();
        WindCalculation objWindCalculation = new WindCalculation();
        
        #region Reports
        /***************************************************************
            * Table D
            **************************************************************/
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            //Get Data from Local variable
            objTableSpecialB_D_DesignWindPressure_SubreportFields = GetTableSpecialB_D_DesignWindPressure_SubreportFields();
            // Must run before the totalArea, baseShear and baseMoment parameters below are
            // created, because this call is what sets AreaSum, baseShear and baseMoment.
            objTableSpecialB_D_DesignWindForces_SubreportFields = GetTableSpecialB_D_DesignWindForces_SubreportFields();


            // Selects the RDLC layout compiled into the assembly; every parameter name set below
            // must match one that layout declares.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.TableSpecialB_D.TableSpecialB_D.rdlc";
            
            TableSpecialB_D_Report_Parameters objTableSpecialB_D_Report_Parameters = new TableSpecialB_D_Report_Parameters();
            //General Information
           
            ReportParameter objExpCategory = new ReportParameter("expCategory", objTableSpecialB_D_Report_Parameters.ExposureCategory);
            ReportParameter objExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objTableSpecialB_D_Report_Parameters.ExposureCategoryConstant);
            ReportParameter objAlpha = new ReportParameter("alpha", objTableSpecialB_D_Report_Parameters.Alpha);
            ReportParameter objZg = new ReportParameter("zg", objTableSpecialB_D_Report_Parameters.Zg);
            ReportParameter objBasicWindSpeed = new ReportParameter("basicWindSpeed", objTableSpecialB_D_Report_Parameters.BasicWindSpeed);
            ReportParameter objCategory = new ReportParameter("category", objTableSpecialB_D_Report_Parameters.Category);
            ReportParameter objImportanceFactor = new ReportParameter("impFactor", objTableSpecialB_D_Report_Parameters.ImportanceFactor);
            ReportParameter objMeanRoofHeight = new ReportParameter("meanRoofHeight", objTableSpecialB_D_Report_Parameters.MeanRoofHeight);
            ReportParameter objAirDensity = new ReportParameter("airDensity", objTableSpecialB_D_Report_Parameters.AirDensity);
            ReportParameter objConstant = new ReportParameter("constant", objTableSpecialB_D_Report_Parameters.Constant);
            ReportParameter objKh = new ReportParameter("kh", objTableSpecialB_D_Report_Parameters.Kh);
            // Kd is numeric, unlike the string values around it, so it is formatted here to two
            // decimals.
            ReportParameter objKd = new ReportParameter("kd", objTableSpecialB_D_Report_Parameters.Kd.ToString("N2"));
            ReportParameter objqh = new ReportParameter("qh", objTableSpecialB_D_Report_Parameters.qh);
            ReportParameter objMeanSeaLevel = new ReportParameter("meanSeaLevel", objTableSpecialB_D_Report_Parameters.MeanSeaLevel);
            ReportParameter objKzth = new ReportParameter("kzth", objTableSpecialB_D_Report_Parameters.Kzth);
            ReportParameter objTopography = new ReportParameter("topography", objTableSpecialB_D_Report_Parameters.Topography);
            ReportParameter objUnitLabel = new ReportParameter("unitLabel", objTableSpecialB_D_Report_Parameters.UnitLabel);
            //GustFactor
            DetailGustFactor objGustFactor = new DetailGustFactor();
            // Assigned before any gust-factor value is read below.
            objGustFactor.ZValueToUse = 2;
            ReportParameter objGf = new ReportParameter("Gf", objGustFactor.Gf);
            ReportParameter objLength = new ReportParameter("Width", objGustFactor.Width.ToString("N2") + " ft");
            ReportParameter objDepth = new ReportParameter("Depth", objGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter objNaturalFrequency = new ReportParameter("NaturalFrequency", objGustFactor.NaturalFrequency);
            ReportParameter objDampingRatio = new ReportParameter("DampingRatio", objGustFactor.DampingRatio);
            ReportParameter objNaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objGustFactor.NaturalFrequency_Page3);
            ReportParameter objDampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objGustFactor.DampingRatio_Page3);
            ReportParameter objzmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter objE = new ReportParameter("e", objGustFactor.E.ToString("N3"));
            ReportParameter objl = new ReportParameter("l", objGustFactor.l.ToString("N2") + " ft");
            ReportParameter objc = new ReportParameter("c", objGustFactor.C.ToString("N3"));
            ReportParameter objbNeg = new ReportParameter("bNeg", objGustFactor.BNegative.ToString("N3"));
            ReportParameter objalphaNeg = new ReportParameter("alphaNeg", objGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter objbCarrot = new ReportParameter("bCarrot", objGustFactor.BCarrot.ToString("N3"));
            ReportParameter objalphaCarrot = new ReportParameter("alphaCarrot", objGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter objz = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
            ReportParameter objlz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
            ReportParameter objlz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter objq = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
            ReportParameter objvz = new ReportParameter("vz", objGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter objn1 = new ReportParameter("n1", objGustFactor.N1.ToString("N3"));
            ReportParameter objrn = new ReportParameter("rn", objGustFactor.Rn.ToString("N3"));
            ReportParameter objnh = new ReportParameter("nh", objGustFactor.Nh.ToString("N3"));
            ReportParameter objnb = new ReportParameter("nb", objGustFactor.Nb.ToString("N3"));
            ReportParameter objnl = new ReportParameter("nl", objGustFactor.Nl.ToString("N3"));
            ReportParameter objrh = new ReportParameter("rh", objGustFactor.Rh.ToString("N3"));
            ReportParameter objrb = new ReportParameter("rb", objGustFactor.Rb.ToString("N3"));
            ReportParameter objrL = new ReportParameter("rL", objGustFactor.RL.ToString("N3"));
            ReportParameter objr = new ReportParameter("r", objGustFactor.R.ToString("N3"));
            ReportParameter objGPeakFactor = new ReportParameter("GPeakFactor", objGustFactor.GPeakFactor.ToString("N3"));
            // Gq and Gv use plain ToString with no fixed decimals, unlike the N3 values around
            // them.
            ReportParameter objgq = new ReportParameter("gq", objGustFactor.Gq.ToString());
            ReportParameter objgv = new ReportParameter("gv", objGustFactor.Gv.ToString());
            ReportParameter objgr = new ReportParameter("gr", objGustFactor.Gr.ToString("N3"));
            ReportParameter objg = new ReportParameter("g", objGustFactor.G.ToString("N3"));
            ReportParameter objGustFactorEq = new ReportParameter("GustFactorEq", objGustFactor.GustFactorEq);
            //Topogarphy Factor
            AP_Topogarphy_SubReport Topography = new AP_Topogarphy_SubReport();
            ReportParameter objLh = new ReportParameter("Lh", Topography.Lh.ToString("N2") + " ft");
            ReportParameter objH = new ReportParameter("H", Topography.H.ToString("N2") + " ft");
            ReportParameter objHlhH = new ReportParameter("Hlh", Topography.H_Lh.ToString("N2"));
            ReportParameter objK1 = new ReportParameter("K1", Topography.K1.ToString("N2"));
            ReportParameter objX = new ReportParameter("X", Topography.X.ToString("N2") + " ft");
            ReportParameter objXLh = new ReportParameter("Xlh", Topography.X_Lh.ToString("N2"));
            ReportParameter objK2 = new ReportParameter("K2", Topography.K2Value.ToString("N2"));
            ReportParameter objZLh = new ReportParameter("Zlh", Topography.Z_Lh1.ToString("N2"));
            // K3 is shown as fixed text because the pressure table lists K3 separately for each
            // height band.
            ReportParameter objK3 = new ReportParameter("K3h", "Varies with height z");
            ReportParameter objK2Label = new ReportParameter("K2Label", Topography.K2Label);            
            ReportParameter objHeading = new ReportParameter("heading", "K3");
            ReportParameter objHideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter objHideZLh = new ReportParameter("hideZLh", "Yes");

            //Job Information
            JobInformation objJobInfo = new JobInformation();
            // Each job field is passed through ToString, so a null property would throw here,
            // before SetParameters is reached.
            ReportParameter objCompanyName = new ReportParameter("companyName", objJobInfo.CompanyName.ToString());
            ReportParameter objProject = new ReportParameter("project", objJobInfo.Project.ToString());
            ReportParameter objSubject = new ReportParameter("subject", objJobInfo.Subject.ToString());
            ReportParameter objLocation = new ReportParameter("location", objJobInfo.Location.ToString());
            ReportParameter objFile = new ReportParameter("file", objJobInfo.File.ToString());
            ReportParameter objDate = new ReportParameter("date", objJobInfo.Date.ToString());
            ReportParameter objEng = new ReportParameter("eng", objJobInfo.Engg.ToString());
            ReportParameter objEqualTo = new ReportParameter("equalTo", "=");
            ReportParameter objEquation = new ReportParameter("equation", "= qz.Gf.Cf");

            ReportParameter objForceUnitLabel = new ReportParameter("ForceUnitLabel", objTableSpecialB_D_Report_Parameters.ForceLabel);
            ReportParameter objMomentUnitLabel = new ReportParameter("MomentUnitLabel", objTableSpecialB_D_Report_Parameters.MomentLabel);
            // AreaSum, baseShear and baseMoment already hold the values set by the force-row
            // builder called at the top of this method.
            ReportParameter objTotalArea = new ReportParameter("totalArea", AreaSum.ToString("N0") + " (sq. ft.)");
            // Base shear and base moment are the N0 strings from the force rows followed by the
            // force or moment unit label.
            ReportParameter objbaseShear = new ReportParameter("baseShear", this.baseShear + " " + objTableSpecialB_D_Report_Parameters.ForceLabel);
            ReportParameter objbaseMoment = new ReportParameter("baseMoment", this.baseMoment + " " + objTableSpecialB_D_Report_Parameters.MomentLabel);


            objTableSpecialB_D_Report_Parameters = null;

            // Every parameter goes to the report in one SetParameters call.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] { objExpCategory, objExposureCategoryConstant, objAlpha, objZg, 
                objBasicWindSpeed, objCategory, objImportanceFactor, objMeanRoofHeight, objAirDensity, objConstant, objKh,objKd,objqh,
                objMeanSeaLevel,objKzth,
                objTopography,objUnitLabel,objGf,objLength,objDepth,objNaturalFrequency,objDampingRatio,objNaturalFrequency_Page3,
                objDampingRatio_Page3,
                objzmin,objE,objl,objc,objbNeg,objalphaNeg,objbCarrot,objalphaCarrot,objz,objlz1,objlz2,objq,objvz,objn1,objrn,
                objnh,objnb,objnl,objrh,objrb,objrL,objr,objGPeakFactor,objgq,objgv,objgr,objg,objGustFactorEq,
                //Topography
                objLh,objH,objHlhH,objK1,objX,objXLh,objK2,objZLh,objK3,objK2Label,objHeading,objHideK2Label,objHideZLh,
                //Others
                objEqualTo,
                //Job Information
                objCompanyName,objProject,objSubject,objLocation,objFile,objDate,objEng,
                objForceUnitLabel,objMomentUnitLabel,
                objTotalArea,objbaseShear,objbaseMoment,
                objEquation
            });

            // The handler is added only after both data lists exist; the viewer raises it while
            // processing each subreport.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// Runs for each subreport instance; only a path containing TableSpecialB_D_Page4 receives
        /// data from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            //*************Page4
            if (e.ReportPath.Contains("TableSpecialB_D_Page4"))
            {
                // The dataset names Pressure and Force must match the names the Page4 subreport
                // declares; the lists are the ones built at the start of GetReportData.
                e.DataSources.Add(new ReportDataSource("Pressure", objTableSpecialB_D_DesignWindPressure_SubreportFields));
                e.DataSources.Add(new ReportDataSource("Force", objTableSpecialB_D_DesignWindForces_SubreportFields));
            }
            //****************Page4
        }
        #endregion Reports

        #region "Queries/Datasets"
        ///******************09/14/2015 For Page 4
        private List<TableSpecialB_D_DesignWindPressure_SubreportFields> GetTableSpecialB_D_DesignWindPressure_SubreportFields()
        {            
            // Builds one pressure row per grid row, evaluating every factor at the band's top
            // height; any exception abandons the whole table and yields null.
            try
            {
                // Supplies K3 for each band height.
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                TableSpecialB_D_Report_Parameters objTableSpecialB_D_Report_Parameters = new TableSpecialB_D_Report_Parameters();

                float fltMeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int iHeightOptions = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int iOrderOptions = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefindedHeightMaxValue = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();
                // HeightIntervalArray runs on a fresh WindCalculation with the mean roof height,
                // height option and user maximum before the grid rows are read.
                objWindCalculation.HeightIntervalArray(fltMeanRoofHeight, iHeightOptions, sUserDefindedHeightMaxValue);

                List<TableSpecialB_D_DesignWindPressure_SubreportFields> objTableData = new List<TableSpecialB_D_DesignWindPressure_SubreportFields>();

                Single fltHeightMin = 0;                
                Single fltKz = 0;
                Single fltK3 = 0;
                Single fltKzt = 0;
                Single fltKd = 0;
                Single fltqz = 0;
                Single fltcf = 0;
                Single fltP = 0;
                
                // The grid's ItemsSource must be a DataView; otherwise the cast throws and the
                // catch returns null.
                DataView dv = (DataView)WindAnalysis.WAnalysis.GlobalData.SC_grdSpecialCase.ItemsSource;

                // Iterates the underlying DataTable's rows, so row order follows the table and not
                // any sort or filter applied to the view.
                for (int iLoop = 0; iLoop < dv.Table.Rows.Count; iLoop++)
                {
                    // Column 0 is the band's bottom height, column 1 its top and column 3 the
                    // force coefficient.
                    fltHeightMin = Convert.ToSingle(dv.Table.Rows[iLoop][0]);
                    float fltHeightMax = Convert.ToSingle(dv.Table.Rows[iLoop][1]);
                    // A blank force coefficient is treated as 1, so p becomes qz × G for that
                    // band, subject to the minimum-pressure floor.
                    fltcf = Convert.ToSingle(Convert.ToString(dv.Table.Rows[iLoop][3]) == string.Empty ? 1 : dv.Table.Rows[iLoop][3]);
                    // All factors use the band's top height, so a 0–15 band is rated at 15.
                    fltKz = this.GetKz(fltHeightMax);
                    fltK3 = objAP_Topogarphy_SubReport.GetK3(fltHeightMax);
                    fltKzt = this.GetKzt(fltHeightMax);
                    fltKd = objTableSpecialB_D_Report_Parameters.Kd;
                    fltqz = this.Getqz(fltHeightMax);
                    // GetP computes qz again internally instead of reusing fltqz.
                    fltP = this.GetP(fltHeightMax,fltcf);
                    // The label joins both heights with two decimals, e.g. 0 and 15 become "0.00
                    // -  15.00".
                    objTableData.Add(new TableSpecialB_D_DesignWindPressure_SubreportFields((fltHeightMin).ToString("N2") + "  -  " + fltHeightMax.ToString("N2"), fltKz.ToString("N2"),
                        fltK3.ToString("N2"),
                    fltKzt.ToString("N2"), fltKd.ToString("N2"),fltqz.ToString("N2"),fltcf.ToString("N2"),fltP.ToString("N2")));
                }
                return objTableData;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one force row per grid row and then fills running shear and moment; it returns
        /// null if anything throws, and it also sets AreaSum, baseShear and baseMoment as side
        /// effects.
        /// </summary>
        private List<TableSpecialB_D_DesignWindForces_SubreportFields> GetTableSpecialB_D_DesignWindForces_SubreportFields()
        {
            try
            {
                float fltMeanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
                int iHeightOptions = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int iOrderOptions = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefindedHeightMaxValue = WindAnalysis.WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();

                DataView dv = (DataView)WindAnalysis.WAnalysis.GlobalData.SC_grdSpecialCase.ItemsSource;

                List<TableSpecialB_D_DesignWindForces_SubreportFields> objTableData = new List<TableSpecialB_D_DesignWindForces_SubreportFields>();

                float H1 = 0;
                float H2 = 0;
                float flt_z2 = 0;
                float fltApparentArea = 0;
                float fltFormula03_Value1 = 0;
                float fltform03_Value2 = 0;
                float fltqh = 0;

                int maxXGridLength;

                if (iOrderOptions == 0)
                //Descending order
                {
                    maxXGridLength = dv.Table.Rows.Count - 1;
                }
                else
                //Ascending Order
                {
                    maxXGridLength = 0;
                }

                for (int iLoop = 0; iLoop < dv.Table.Rows.Count; iLoop++)
                {
                    H1 = Convert.ToSingle(dv.Table.Rows[iLoop][0]);
                    H2 = Convert.ToSingle(dv.Table.Rows[iLoop][1]);
                    flt_z2 = H2;
                    // A blank area counts as 1 sq. ft., so the row's force equals its pressure
                    // after the unit factors are applied.
                    fltApparentArea = Convert.ToSingle(Convert.ToString(dv.Table.Rows[iLoop][2]) == string.Empty ? 1 : dv.Table.Rows[iLoop][2]);
                    this.AreaSum += fltApparentArea;
                    // A blank force coefficient becomes 1, as in the pressure table, so both
                    // tables show the same p for a band.
                    fltFormula03_Value1 = Convert.ToSingle(Convert.ToString(dv.Table.Rows[iLoop][3]) == string.Empty ? 1 : dv.Table.Rows[iLoop][3]);
                    fltqh = Getqz(flt_z2);
                    // Pressure is evaluated at the band top H2, matching the pressure table.
                    fltform03_Value2 = this.GetP(H2, fltFormula03_Value1);
                    
                    
                    // Force is area × pressure with unit factors; e.g. 40 sq. ft. at 24.95 with
                    // both unit factors equal to 1 gives 998.
                    Single fltDesignWindForcesForceValue = this.GetDesignWindForcesForceValue(fltApparentArea, fltform03_Value2);
                    // The raw float ForceValue is stored alongside its N0 text because the shear
                    // and moment loops below sum the numbers.
                    objTableData.Add(new TableSpecialB_D_DesignWindForces_SubreportFields
                     (H1,
                        H2,
                        H1.ToString("N2") + "  -  " + H2.ToString("N2"),
                        fltApparentArea.ToString("N2"),
                        
                        fltform03_Value2.ToString("N2"),
                        fltDesignWindForcesForceValue.ToString("N0"),
                        fltDesignWindForcesForceValue
                        ));

                    if (iOrderOptions == 0)
                    //Descending order
                    {
                        maxXGridLength--;
                    }
                    else
                    //Ascending Order
                    {
                        maxXGridLength++;
                    }
                }

                // In visiting order, each band's shear is its own force plus the forces of all
                // bands visited before it.
                float fltShear = 0;
                float fltMoment = 0;
                // Option 0 (descending) walks from index 0 upward; any other value (ascending)
                // walks from the last index down, so each case starts at the end that holds the
                // highest band when the rows follow the chosen order.
                if (iOrderOptions == 0)
                {
                    //Descending order
                    for (int i = 0; i < dv.Table.Rows.Count; i++)
                    {
                        fltShear = fltShear + objTableData[i].ForceValue;
                        objTableData[i].Shear = fltShear.ToString("N0");

                        // fltMoment is the running sum of force × band mid-height over the visited
                        // bands, i.e. the moment about zero height.
                        fltMoment = (objTableData[i].ForceValue) * (objTableData[i].H1 + objTableData[i].H2) / 2 + fltMoment;
                        // Subtracting shear × H1 moves that moment to the band's bottom; the force
                        // unit is then divided out and the moment unit applied. With unit factors
                        // of 1, a top band 20–30 with force 100 gives shear 100, fltMoment 2500
                        // and moment 500; the next band 0–20 with force 200 gives shear 300,
                        // fltMoment 4500 and moment 4500.
                        objTableData[i].Moment = ((fltMoment - (fltShear) * objTableData[i].H1) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue *
                                WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                        // The last band visited is the base, so its shear and moment become the
                        // report's base values; with no rows they keep their earlier values.
                        if (i == dv.Table.Rows.Count - 1)
                        {
                            baseShear = objTableData[i].Shear;
                            baseMoment = objTableData[i].Moment;
                        }
                    }
                }
                else
                {
                    //Ascending Order
                    for (int i = dv.Table.Rows.Count - 1; i >= 0; i--)
                    {
                        // Same accumulation as the descending branch, walking from the last index
                        // back to 0.
                        fltShear = fltShear + objTableData[i].ForceValue;
                        objTableData[i].Shear = fltShear.ToString("N0");

                        fltMoment = (objTableData[i].ForceValue) * (objTableData[i].H1 + objTableData[i].H2) / 2 + fltMoment;
                        objTableData[i].Moment = ((fltMoment - (fltShear) * objTableData[i].H1) / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue * 
                                WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                        // Index 0 is visited last here, so it supplies the base values.
                        if (i == 0)
                        {
                            baseShear = objTableData[i].Shear;
                            baseMoment = objTableData[i].Moment;                            
                        }
                    }

                }
                return objTableData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Kz follows the power law in the comment below, with heights under 15 raised to 15; e.g.
        /// z = 10 with zg = 900 and alpha = 9.5 gives 2.01 × (15/900)^(2/9.5) ≈ 0.85. Returns 0 if
        /// reading the globals throws.
        /// </summary>
        private Single GetKz(Single C15)
        {
            double dblKz = 0;
            try
            {
                float flt_zg = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
                float flt_alpha = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;                
                
                //C16: =2.01*(MAX(Exposure!B16,15)/C20)^(2/C19)
                dblKz = 2.01 * Math.Pow((((C15 < 15 ? (float)15 : C15)) / flt_zg), (2 / flt_alpha));

                return Convert.ToSingle(dblKz);
            }
            catch
            {
                return Convert.ToSingle(dblKz);
            }
        }

        /// <summary>
        /// Returns (1 + K1·horizontal term·height term)², built from hill height H, crest distance
        /// Lh, crest offset X, topography type and exposure category; returns exactly 1 when those
        /// inputs call for no topographic effect. There is no try/catch here, so non-numeric text
        /// throws to the caller: Getqz then gives 0, and the pressure builder, which calls this
        /// directly, returns a null table.
        /// </summary>
        private Single GetKzt(Single Height)
        {
            //Kzt can be at 4 hills. These are hilltop , escarpment , 2-dim ridge & 3-dim ridge
            float[,] Array_K1 = new float[,] { { 0, 1.447f, 1.5f, 3f }, 
                                     { 1, 0.852f ,4f, 2.5f },
                                     { 2, 0.852f ,1.5f, 2.5f },
                                     { 3, 1.0529f  ,1.5f, 4f },
                                     { 4, 0f  ,0.25f, 0f}
                                   };

            //AP20 - H
            float fltHillEscarpment_H = Convert.ToSingle (WindAnalysis.WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            
            //AP22 - Lh
            float fltDistanceUpwind_Lh = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            
            // AP18 - TOPOGRAPHY TYPE
            int iHillEscarpmentType = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WindAnalysis.WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);

            //B14-->Exposure Category in Wind Site Page
            int iExposureCategory = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory);
                                                   
            float fltH = fltHillEscarpment_H;
            float flt_Lh = fltDistanceUpwind_Lh;

            // H/Lh ratio; below 0.2 the no-factor flag is set.
            float flt_H_Lh = fltH / flt_Lh;
            // The exposure checks that follow also set the no-factor flag: index 3 or 2 with H
            // under 15, or index 0 or 1 with H under 60.
            bool bHasNiminalHill = (flt_H_Lh < 0.2 ? true: false) ; //1
            bool bHasSmallHill = false;   // 2
            //J13 Exposure B
            bool bHas_z_15 = (iExposureCategory == 3 && (fltHillEscarpment_H < 15) ? true : false);            
            //K13 ExposureC
            bool bHas_z_30 = (iExposureCategory == 2 && (fltHillEscarpment_H < 15) ? true : false);            
            //L13
            bool bHas_z_60 = ((iExposureCategory == 1 || iExposureCategory == 0 )&& (fltHillEscarpment_H < 60) ? true : false);            
            
            //AP13
            bool bHasNoTopographyFactor = ((bHasNiminalHill || bHasSmallHill
                                            || bHas_z_15 || bHas_z_30 || bHas_z_60) ? true : false);

            // Ratio capped at 0.5 for the K1 term; e.g. H = 80 and Lh = 100 give 0.8, which is
            // used here as 0.5.
            float flt_H_LhLessThenPoint5 = (flt_H_Lh > 0.5 ? 0.5f : flt_H_Lh);

            //Topography values like Array_K1 array, variable: iHillEscarpmentType
            float flt_Topography3_4 = (float)WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iHillEscarpmentType+1, new float[] { 1.3f, 0.75f, 0.75f, .95f, 0 });
            float flt_Topography4_4 = (float)WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iHillEscarpmentType + 1, new float[] { 1.55f, .95f, .95f, 1.15f, 0 });

            // This coefficient comes from Array_K1 for the current type rather than from a literal
            // list.
            float flt_Topography_2_K1 = (float)WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(iHillEscarpmentType), Array_K1, 2, 1);
            
            // K1 is selected by exposure category index, not by topography type: one choice is 0,
            // and the others scale a per-type coefficient by the capped H/Lh.
            float fltK1 = (float)WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(iExposureCategory + 1, new float[] { 0, (flt_Topography3_4 * flt_H_LhLessThenPoint5), flt_Topography_2_K1 * flt_H_LhLessThenPoint5, flt_Topography4_4 * flt_H_LhLessThenPoint5 });

            // When H/Lh exceeds 0.5 the horizontal scale length becomes 2H, e.g. H = 80 gives 160
            // instead of Lh = 100; this length is used both for X/L and for the height decay.
            float flt_Lh_2H = (flt_H_Lh > .5 ? fltH * 2 : flt_Lh);
            float fltX = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float flt_X_Lh = fltX / flt_Lh_2H;
            
            // Horizontal term is 1 − (X/L)/μ, with μ looked up in Array_K1 for the type; the next
            // line floors it at 0, so points far from the crest add nothing.
            float flt_flt_Part_B = 1 - (flt_X_Lh) / (WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(iHillEscarpmentType), Array_K1, 3, 1));
            float flt_Part_B = (flt_flt_Part_B < 0 ? 0 : flt_flt_Part_B);

            float flt_gamma = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(iHillEscarpmentType), Array_K1, 4, 1);

            float fltl_Lh2H = flt_Lh_2H;

            // Height term is exp(−γz/L), with γ looked up in Array_K1, so the effect fades as the
            // height passed in grows.
            float fltPart_A = Convert.ToSingle(Math.Exp((-flt_gamma * Height) / fltl_Lh2H));
            
            // Example: K1 = 0.43, horizontal term 0.8 and height term 0.5 give (1 + 0.172)² ≈
            // 1.37; when the no-factor flag is set the result is 1 whatever the other terms.
            float flt_K2 = (bHasNoTopographyFactor ? 1 : Convert.ToSingle(Math.Pow((1 + fltK1 * flt_Part_B * fltPart_A), 2)));

            //Get Kzt value
            return flt_K2;                             
        }
        /*********get qz****************************/
        private Single Getqz(Single Height)
        {
            // qz = constant × Kz × Kzt × Kd × V² × I × pressure unit factor, with Kz and Kzt taken
            // at the given height; e.g. 0.00256 × 0.85 × 1 × 0.85 × 115² × 1 × 1 ≈ 24.46. Any
            // exception, including one from GetKzt, yields 0.
            Single fltqz = 0;
            try
            {
                // A new parameters object is created on each call only to read Kd.
                TableSpecialB_D_Report_Parameters obTableSpecialB_D = new TableSpecialB_D_Report_Parameters();
                Single fltConstant = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant;
                Single fltKz = this.GetKz(Height);
                Single fltKzt = this.GetKzt(Height);
                
                Single fltKd = obTableSpecialB_D.Kd;
                Single fltWindSpeedSquare = Convert.ToSingle (Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                Single fltImportanceFactor = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor;
                Single fltUnitPressureValue = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;
                //Formula: =0.00256*Exposure!H9*Exposure!B20*Exposure!B21*Exposure!E28*(Exposure!B23^2)*Exposure!B14
                fltqz = fltConstant * fltKz * fltKzt * fltKd * fltWindSpeedSquare * fltImportanceFactor*fltUnitPressureValue;
                return fltqz;
            }
            catch
            {
                return fltqz;
            }
        }

        private Single GetP(Single Height, Single cf)
        {
            // p = qz × G × cf, raised to the global minimum pressure when lower; e.g. qz 24.46, G
            // 0.85 and cf 1.2 give 24.95, while cf 0.5 gives 10.40, which a minimum of 16 would
            // replace. Returns 0 if an exception is thrown.
            Single fltp = 0;
            try
            {
                DetailGustFactor obDetailGustFactor = new DetailGustFactor();
                // Uses the gust factor's numeric G, not the Gf text passed to the report
                // parameters.
                Single fltGf = obDetailGustFactor.G;
                Single fltMinPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                
                // qz is computed twice, once for the comparison and once for the returned value.
                fltp = (this.Getqz(Height) * fltGf * cf < fltMinPressure ? fltMinPressure : this.Getqz(Height) * fltGf * cf);
                return fltp;
            }
            catch
            {
                return fltp;
            }
        }
        /*********get cf****************************/
        /****************************************************************
                 * '=(I15-1)/(I24-1)/(I26-1)  (Member Type E) or 
                 * '=(I15-1)  (Member Type I) or '
                 * '=IF(I15 between element B:C,"",(I15-1))   (Member Type P)
                 * '
                 * '   I15=c,    I25=Tower Cross Section Type
                 * '   I3=Member Shape, I27=Wind Direction
                 * '
                 ***************************************************************/
        private Single Getcf(Single I15)
        {            
            float result = 0;
            try
            {
                int iTowerCrossSectionType = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optTowerCross);
                int iMemberShape = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optMemberShape);
                int iWindDirection = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F622_optWindDirection);
                double Aterm = (iTowerCrossSectionType == 1 ? 4 * Math.Pow(I15, 2) - 5.9 * I15 + 4 : 3.4 * Math.Pow(I15, 2) - 4.7 * I15 + 3.4);
                double Bterm = (iMemberShape == 1 ? 1 : Math.Min(1, .51 * Math.Pow(I15, 2) + .57));
                double Cterm = (iTowerCrossSectionType == 1 ?
                    (iWindDirection == 1 ? 1 : Math.Min(1.2, 1 + I15 * .75)) : 1);
                return result = Convert.ToSingle(Aterm * Bterm * Cterm);
            }
            catch
            {
                return result;
            }
        }


        /****************get design wind force*********/
        private Single GetDesignWindForcesForceValue(Single Area, Single p)
        {
            try
            {
                
                // Dividing by the pressure unit factor removes the one Getqz multiplied in, and
                // the force unit factor is then applied.
                return Area * (p / WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception e)
            {
                throw e;
            }
            
        }
        /****************************************/

        #endregion
    }
}
