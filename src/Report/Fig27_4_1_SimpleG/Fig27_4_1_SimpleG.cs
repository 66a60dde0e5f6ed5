/*
 * Builds a multi-page wind pressure report in a WinForms ReportViewer from values held in
 * GlobalData and its UI controls. GetReportData drives the whole run: ComputeValues caches the
 * mean roof height, the upper height of each height interval and qh, then AssignArrayValues
 * patches area-dependent cells of the coefficient tables. CalculateNormalWindAngle stores four
 * interpolated coefficients, and the page builders compute Cp, pressure, force, shear and moment
 * rows into list fields. Those lists reach the subreports through the SubreportProcessing handler,
 * which matches each subreport path and then clears the field. The helpers read shared fields
 * (Z_Array, Area, the normalWindAngle values and the Page6/Page7 arrays), so the call order in
 * GetReportData must be kept.
 */
using Microsoft.Reporting.WinForms;

using System;
using System.Collections.Generic;
using System.Linq;

using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig27_4_1_SimpleG
{
    /// <summary>
    /// Purpose         :   To Create Fig27_4_1_SimpleG Report
    /// </summary>
    public class Fig27_4_1_SimpleG : IReport
    {
        /// <summary>
        /// Rebuilt by ComputeValues and by the Page5, Page6 and Page7 builders, each of which uses
        /// it only to call HeightIntervalArray with the same GlobalData inputs.
        /// </summary>
        WindCalculation objWindCalculation;
        /// <summary>
        /// Four coefficients stored by CalculateNormalWindAngle after interpolating over Hl in
        /// _arrNormalWindAngle. Despite the names they serve as the Cp values of the PTR_NTR_1 to
        /// PTR_NTR_4 rows. They stay 0 until that method runs, so it must run before any page 3 or
        /// page 4 list is built.
        /// </summary>
        float normalWindAngleOne, normalWindAngleTwo, normalWindAngleThree, normalWindAngleFour;
        /// <summary>
        /// Lookup table read by CalculateWinwardCp. Row 0 holds the angle keys, and its first cell
        /// of -1 is only a placeholder. Column 0 holds the Hl keys, and the other cells are the
        /// values interpolated across both. The rows keyed 1 and 1000 carry the same values, so
        /// every Hl from 1 up to 1000 reads alike. AssignArrayValues overwrites the first value
        /// cell of those two rows with an area-dependent number before any read.
        /// </summary>
        float[,] _arrWindwardNormalToWind = new float[,] {

                                  {-1,   10,   15,    20,   25,   30,  35,  45,   60,  80, 90},
                                  {0,  -.7f, -.5f, -.3f, -.2f, -.2f, 0, 0, 0, 0, 0},
                                  {0.25f,  -.7f, -.5f, -.3f, -.2f, -.2f, 0, 0, 0, 0, 0},
                                  {0.5f,  -.9f, -.7f, -.4f, -.3f, -.2f, -.2f, 0, 0, 0, 0},
                                  {1,  0, -1, -.7f, -.5f, -.3f, -.2f, 0, 0, 0, 0},
                                  {1000,  0, -1, -.7f, -.5f, -.3f, -.2f, 0, 0, 0, 0}
                                    };

        /// <summary>
        /// Companion table for CalculateWinwardCp1, with the same key row and key column as
        /// _arrWindwardNormalToWind. That method reads its keys from the first table and its values
        /// from this one, so the two key sets must stay identical. AssignArrayValues does not touch
        /// this table.
        /// </summary>
        float[,] _arrWindwardNormalToWind_Second = new float[,] {

                                  {-1,   10,   15,    20,   25,   30,  35,  45,   60,  80, 90},
                                  {0,  -.18f, 0, 0.2f, 0.3f, 0.3f, 0.4f, 0.4f,  0.6f,  0.8f, 0.8f},
                                  {0.25f,  -.18f, 0, 0.2f, 0.3f, 0.3f, 0.4f, 0.4f,  0.6f,  0.8f, 0.8f},
                                  {0.5f,  -.18f, -.18f, 0, 0.2f, 0.2f, 0.3f, 0.4f,  0.6f,  0.8f, 0.8f},
                                  {1,  -.18f, -.18f, -.18f, 0, 0.2f, 0.2f, 0.3f,  0.6f,  0.8f, 0.8f},
                                  {1000,  -.18f, -.18f, -.18f, 0, 0.2f, 0.2f, 0.3f,0.6f,  0.8f, 0.8f}
                                    };

        /// <summary>
        /// Table for CalculateLeewardCp, laid out like the windward tables but with only four angle
        /// keys. Its last column index is therefore 4, and the code caps the upper angle bracket
        /// there. In every row the cells under keys 20 and 90 are both -0.6, so angles between 20
        /// and 90 read flat.
        /// </summary>
        float[,] _arrLeewardNormalToWind = new float[,] {

                                  {-1,   10,   15,    20,  90},
                                  {0,  -.3f, -.5f, -.6f,-.6f},
                                  {0.25f,  -.3f, -.5f, -.6f,-.6f},
                                  {0.5f,  -.5f, -.5f, -.6f, -.6f},
                                  {1,  -.7f, -.6f, -.6f, -.6f},
                                  {1000, -.7f, -.6f, -.6f, -.6f},
                            };

        /// <summary>
        /// Table for CalculateNormalWindAngle. Column 0 holds the Hl keys and columns 1 to 4 hold
        /// four coefficients that are interpolated in parallel; row 0 is all -1 and is not a key
        /// row. AssignArrayValues replaces the first coefficient of the rows keyed 1 and 1000
        /// according to the entered area.
        /// </summary>
        float[,] _arrNormalWindAngle = new float[,] {

                                  {-1,   -1,   -1,    -1,  -1},
                                  {0,  -.9f, -.9f, -.5f,-.3f},
                                  {0.5f,  -.9f, -.9f, -.5f,-.3f},
                                  {1,  0, -.7f, -.7f, -.7f},
                                  {1000, 0, -.7f, -.7f, -.7f},
                            };
                            
        
        /// <summary>
        /// Per-interval areas from AreaCalculation.CalculateAreas, indexed like the rows of the
        /// height interval array. GetReportData fills it before the Page6 and Page7 builders, which
        /// index it through the force helpers.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Page 6 running results per height interval, each built from the top interval down. Shear
        /// is the sum of interval forces at and above the row, FYbar is the sum of force times
        /// interval mid-height, and the moment is derived from both. Index 0 therefore holds the
        /// totals shown as base values in the header.
        /// </summary>
        float[] Page6_ShearArray;
        float[] Page6_FYbarArray;
        float[] Page6_MomentArray;

        /// <summary>
        /// Page 7 counterparts of the Page6 arrays, built the same way from forces that use
        /// GetDesignWinwardPMinus instead of the plus pressure.
        /// </summary>
        float[] Page7_ShearArray;
        float[] Page7_FYbarArray;
        float[] Page7_MomentArray;


        /// <summary>
        /// stores the upper heights of the height intervals
        /// </summary>
        public float[] Z_Array;
        /// <summary>
        /// Set once in ComputeValues from QzatZ_Chapt27 at the mean roof height. Every roof, wall
        /// and underside pressure formula reads it, and it is also the default qi value.
        /// </summary>
        float qh;
          float MeanRoofHeight;
          /// <summary>
          /// Running accumulators shared by the shear builders (shearValue) and the FYbar builders
          /// (fYbar) of both pages. Each builder assigns rather than adds on its first, topmost
          /// iteration, so a value left over from an earlier pass does not enter the next sum.
          /// </summary>
          float shearValue;
          float fYbar;
        #region List Declaration
        /// <summary>
        /// Row sets for the subreports. GetReportData fills them, and
        /// LocalReport_SubreportProcessing hands each one over and then sets it to null.
        /// </summary>
        List<Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields> objEnclosureClassification;
        List<Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields> objWallPressureCoefficient;
        List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> objDesignWindPressure;
        List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> objDesignWindPressureTwo;
        List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> objDesignWindPressureThree;
        List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields> objPage4_DesignWindPressure;
        List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields> objPage4_DesignWindPressureTwo;

        List<Fig27_4_1_SimpleG_Page4_Parapet_Fields> objParapet;
        List<Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields> objDesignWinwardWall;
        List<Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields> objDesignWindForces;
        List<Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields> objPage7_DesignWindForces;
        #endregion

        /// <summary>
        /// Selects which Cp source the pressure helpers use for a table row. GetDesignWindPPlus and
        /// GetDesignWindPMinus handle every member. GetDesignWindP handles only the roof members,
        /// so Leeward_wall or Side_wall would leave its Cp at the initial 0.
        /// </summary>
        enum RowHeader
        {
            Leeward_wall,
            Side_wall,
            Windward_NTR_1,
            Windward_NTR_2,
            Leeward_NTR,
            PTR_NTR_1,
            PTR_NTR_2,
            PTR_NTR_3,
            PTR_NTR_4,
            Cp
        }

        #region Report Values
        /// <summary>
        /// This gets the Report Values from UI and stores it in the Local Variables
        /// </summary>
        public void ComputeValues()
        {
            // Caches the mean roof height for the Kzt header parameter; the later builders read
            // GlobalData again instead of this field.
            MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
            int HeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
            string sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

            //Create an Object for WindCalculation Class
            objWindCalculation = new WindCalculation();
             // Each row of HeightArray is one height interval: column 0 is the lower height and
             // column 1 the upper. The page builders call HeightIntervalArray again with the same
             // three inputs and rely on the same row count, so their indexes into Z_Array and Area
             // line up.
             float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightIndex, sUserDefindeGridCol3);

            int i = 0;
            // GetUpperBound(0) is the last row index, so the array gets one slot per interval. The
            // loop copies each interval's upper height, which GetDesignWinwardPPlus and
            // GetDesignWinwardPMinus use as z for qz.
            Z_Array = new float[HeightArray.GetUpperBound(0) + 1];
            i = HeightArray.GetUpperBound(0);
            while(i>=0)
            {
                Z_Array[i] = HeightArray[i, 1];
                i--;
            }

            // qh must be set before any Cp or pressure helper runs, because all of them read this
            // field directly.
            qh = GlobalData.QzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight);
        }
        #endregion

        #region Interface IReport Method Implementation
        /// <summary>
        /// This Method Binds the Report RDLC with the Report Values.
        /// It consists of two methods 
        ///     1) ComputeValues  :   This is to populate Local Variables
        ///     2) GetReportData   :   This Method Binds the Report RDLC with the Report Values .
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // Fills MeanRoofHeight, Z_Array and qh, on which every later step in this method
                // depends.
                ComputeValues();

                // Selects the embedded RDLC. The parameter names passed to SetParameters and the
                // data source names added in the subreport handler must match what that report
                // defines.
                reportViewer.LocalReport.ReportEmbeddedResource
                    = "WindAnalysis.V9Reports.Fig27_4_1_SimpleG.Fig27_4_1_SimpleG.rdlc";

                #region Local Variables Declaration
                // Supplies most header values through its properties. GetG creates a separate
                // instance every time it needs G.
                Fig27_4_1_SimpleG_Report_Parameters objReportValues = new Fig27_4_1_SimpleG_Report_Parameters();
                #endregion

                //Job InFormation
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
 
                //Parameters
                ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                // Job values are converted with ToString, so each JobInformation property must be
                // non-null when the report is built, or a NullReferenceException reaches the catch
                // below.
                ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
                // A literal equals sign passed to the report as a parameter; it is the last entry
                // in SetParameters.
                ReportParameter equalTo = new ReportParameter("equalTo", "=");


                //Velocity Pressure
                ReportParameter qi =new ReportParameter("qi",objReportValues.Qi.ToString());

                //Enclosure Classification
                ReportParameter constant = new ReportParameter("constant", objReportValues.Constant.ToString("N5"));
                // Numeric header values are formatted here, with unit text appended, so the report
                // receives ready strings. The N formats follow the current culture for separators.
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objReportValues.MeanSeaLevel.ToString("N2") + " ft");
                ReportParameter airDensity = new ReportParameter("airDensity", objReportValues.AirDensity.ToString("N4") + " lb/cu ft");
                ReportParameter category = new ReportParameter("category", objReportValues.Category);
                ReportParameter exposureCategory = new ReportParameter("exposureCategory", objReportValues.ExposureCategory);
                ReportParameter exposureCategoryConstant =new ReportParameter("exposureCategoryConstant", objReportValues.ExposureCategoryConstant);
                ReportParameter alpha = new ReportParameter("alpha", objReportValues.Alpha.ToString("N2"));
                ReportParameter zg =new ReportParameter("zg", objReportValues.Zg.ToString("N2") + " ft");
                ReportParameter basicWindSpeed =new ReportParameter("basicWindSpeed", objReportValues.BasicWindSpeed.ToString("N2") + " mph");
                ReportParameter structureHeight =new ReportParameter("structureHeight", objReportValues.StructureHeight.ToString("N2") + " ft");
                ReportParameter kh =new ReportParameter("kh", objReportValues.Kh.ToString("N2"));
                ReportParameter kz =new ReportParameter("kz", objReportValues.Kz.ToString());
                ReportParameter kz1 =new ReportParameter("kz1", objReportValues.Kz1.ToString());
                // Kzt at the mean roof height comes from GlobalData directly rather than from
                // objReportValues.
                ReportParameter kzth =new ReportParameter("kzth", GlobalData._GlobalReportAP.GetKzt(MeanRoofHeight).ToString("N2"));
                ReportParameter topography =new ReportParameter("topography", objReportValues.Topography.ToString());
                ReportParameter kd =new ReportParameter("kd", objReportValues.Kd.ToString("N2"));
                ReportParameter g =new ReportParameter("g", objReportValues.G.ToString("N2"));
                ReportParameter hiddenReductionFactorLabel = new ReportParameter("hiddenReductionFactorLabel", objReportValues.HiddenReductionFactorLabel);

                //Hidden Values
                ReportParameter hiddenAogLabel = new ReportParameter("hiddenAogLabel", objReportValues.HiddenAogLabel);
                // The hidden label and value pairs are passed through unchanged as strings taken
                // from objReportValues.
                ReportParameter hiddenAogValue = new ReportParameter("hiddenAogValue", objReportValues.HiddenAogValue);
                ReportParameter hiddenViLabel = new ReportParameter("hiddenViLabel", objReportValues.HiddenViLabel);
                ReportParameter hiddenViValue = new ReportParameter("hiddenViValue", objReportValues.HiddenViValue);
                ReportParameter hiddenEqualTo = new ReportParameter("hiddenEqualTo", objReportValues.HiddenEqualTo);




                //Topography_Sub_Report
                AP_Topogarphy_SubReport objTopogarphy_Sub_ReportULSTR =new AP_Topogarphy_SubReport();
                // Terrain values come from a new AP_Topogarphy_SubReport instance. Each is
                // formatted to two decimals, and the length values get a ft suffix.
                ReportParameter lh =new ReportParameter("lh", objTopogarphy_Sub_ReportULSTR.Lh.ToString("N2") + " ft");
                ReportParameter high =new ReportParameter("h", objTopogarphy_Sub_ReportULSTR.H.ToString("N2") + " ft");
                ReportParameter hLh =new ReportParameter("h_lh", objTopogarphy_Sub_ReportULSTR.H_Lh.ToString("N2"));
                ReportParameter k1 =new ReportParameter("k1", objTopogarphy_Sub_ReportULSTR.K1.ToString("N2"));
                ReportParameter x =new ReportParameter("x", objTopogarphy_Sub_ReportULSTR.X.ToString("N2") + " ft");
                ReportParameter xLh =new ReportParameter("x_lh", objTopogarphy_Sub_ReportULSTR.X_Lh.ToString("N2"));
                ReportParameter k2 =new ReportParameter("k2Value", objTopogarphy_Sub_ReportULSTR.K2Value.ToString("N2"));
                ReportParameter k3H =new ReportParameter("k3_h", objTopogarphy_Sub_ReportULSTR.K3_H.ToString("N2"));
                // hideZLh and heading are fixed in this report: Yes, and the K3 @ h caption.
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");
                ReportParameter k3Heading = new ReportParameter("heading", "K3 @ h");

                // Order matters here. AssignArrayValues writes area-dependent cells into the
                // windward and normal-angle tables, and CalculateNormalWindAngle then reads the
                // patched _arrNormalWindAngle. Both must run before any Cp parameter or page list
                // below is computed.
                AssignArrayValues();
                CalculateNormalWindAngle();

                //Winward Surface Report Parameters
                ReportParameter winwardHl = new ReportParameter("winwardHl", objReportValues.WinwardHl.ToString("N2"));
                ReportParameter winwardAngle = new ReportParameter("winwardAngle", objReportValues.WinwardAngle.ToString("N2"));
                // These Cp values are recomputed from the UI text and the tables on every call.
                // The page builders and pressure helpers call the same functions again and get the
                // same results while the inputs stay unchanged.
                ReportParameter winwardCp = new ReportParameter("winwardCp", CalculateWinwardCp().ToString("N2"));
                ReportParameter winwardCp1 = new ReportParameter("winwardCp1", CalculateWinwardCp1().ToString("N2"));
                ReportParameter leewardAngle = new ReportParameter("leewardAngle", objReportValues.LeewardAngle.ToString("N2"));
                ReportParameter leewardCp = new ReportParameter("leewardCp", CalculateLeewardCp().ToString("N2"));
                // The four normal-angle coefficients stored by CalculateNormalWindAngle appear in
                // the header and are also used as Cp for the PTR_NTR rows.
                ReportParameter one = new ReportParameter("one", normalWindAngleOne.ToString("N2"));
                ReportParameter two = new ReportParameter("two", normalWindAngleTwo.ToString("N2"));
                ReportParameter three = new ReportParameter("three", normalWindAngleThree.ToString("N2"));
                ReportParameter four =new ReportParameter("four", normalWindAngleFour.ToString("N2"));

                // The qi header label and the hidden qi text and value all follow the same
                // velocity pressure radio selection that GetDesignWindQiqhPlus uses.
                ReportParameter qiPlusHeaderText = new ReportParameter("qiPlusHeaderValue", GetQiPlusHeaderValue());
                ReportParameter hiddenQiLabel = new ReportParameter("hiddenQiLabel", GetQiHiddenText());
                ReportParameter hiddenQiValue = new ReportParameter("hiddenQiValue", GetQiHiddenValue());
                // Non-empty only when the windward angle exceeds 80, the same condition under
                // which CalculateWinwardCp1 returns 0.8.
                ReportParameter cpHiddenLabel = new ReportParameter("cpHiddenLabel", CPHiddenLabel);

                // The page lists are built now and kept in fields because the subreport handler
                // runs later, during rendering, and can read only fields.
                objEnclosureClassification = GetFig27_4_1_SimpleG_Page2_EnclosureClassification();
                objWallPressureCoefficient = GetFig27_4_1_SimpleG_Page3_WallPressureCoefficient();
                objDesignWindPressure = GetFig27_4_1_SimpleG_Page3_DesignWindPressure();
                objDesignWindPressureTwo = GetFig27_4_1_SimpleG_Page3_DesignWindPressureTwo();
                objDesignWindPressureThree = GetFig27_4_1_SimpleG_Page3_DesignWindPressureThree();
                objPage4_DesignWindPressure = GetFig27_4_1_SimpleG_Page4_DesignWindPressure();
                objPage4_DesignWindPressureTwo = GetFig27_4_1_SimpleG_Page4_DesignWindPressureTwo();

                objParapet = GetFig27_4_1_SimpleG_Page4_Parapet();

                // Areas must exist before the Page6 and Page7 builders run; the Page5 builder does
                // not use them.
                AreaCalculation objAreaCalculation = new AreaCalculation();
                Area = objAreaCalculation.CalculateAreas();

                objDesignWinwardWall = GetFig27_4_1_SimpleG_Page5_DesignWinwardWall();
                // These two calls also fill the Page6 and Page7 shear, FYbar and moment arrays
                // that the header parameters below read, so they must come first.
                objDesignWindForces = GetFig27_4_1_SimpleG_Page6_DesignWindForces();
                objPage7_DesignWindForces = GetFig27_4_1_SimpleG_Page7_DesignWindForces();

                #region Values for Main report and Sub Reports
                #region Header Values
                //Parapet
                ReportParameter ParapetElevation = new ReportParameter("ParapetElevation", GlobalData.F27_4_1_txtParapetElevation.Text);
                ReportParameter Parapet = new ReportParameter("Parapet", objReportValues.GetIncludeParapetValue());
               
                //Design Wind Forces Page 7 and Page 8
                ReportParameter page6_TotalArea = new ReportParameter("page6_TotalArea", Area.Sum().ToString("N0"));
               // Index 0 holds the cumulative totals over every interval, so it serves as the base
               // shear and base moment. With no height intervals the arrays are empty and this
               // index throws IndexOutOfRangeException.
               ReportParameter page6_BaseShear = new ReportParameter("page6_BaseShear", Page6_ShearArray[0].ToString("N0"));
                ReportParameter page6_BaseMoment =new ReportParameter("page6_BaseMoment", Page6_MomentArray[0].ToString("N0"));
                ReportParameter page7_TotalArea = new ReportParameter("page7_TotalArea", Area.Sum().ToString("N0"));
                ReportParameter page7_BaseShear = new ReportParameter("page7_BaseShear", Page7_ShearArray[0].ToString("N0"));
                ReportParameter page7_BaseMoment = new ReportParameter("page7_BaseMoment", Page7_MomentArray[0].ToString("N0"));

                //Unit Labels
                ReportParameter unitPressure = new ReportParameter("unitPressure", GetUnitPressureLabel);
                ReportParameter unitForce = new ReportParameter("unitForce", GetUnitForceLabel);
                ReportParameter unitMoment = new ReportParameter("unitMoment", GetUnitMomentLabel);

                #endregion

                #endregion
                objReportValues = null;

                #region Report Parameter and Data Source
                //Report Parameters and Data Source
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { 
                        companyName,project,subject,location,file,date,eng,
                        qi,

                        constant,meanSeaLevel,airDensity,category,exposureCategory,exposureCategoryConstant,alpha,
                        zg,basicWindSpeed,structureHeight,kh,kz,kz1,kzth,topography,kd,
                        
                        g,hiddenReductionFactorLabel,
                        hiddenAogLabel,hiddenAogValue,hiddenViLabel,hiddenViValue,hiddenEqualTo,
                        
                        winwardHl,winwardAngle,winwardCp,winwardCp1,leewardAngle,leewardCp,one,two,three,four,
                        qiPlusHeaderText,hiddenQiLabel,hiddenQiValue,cpHiddenLabel,

                        //Topography_Sub_Report
                        lh,high,hLh,k1,x,xLh,k2,k3H,hideZLh,k3Heading,

                        //Main Values
                        page6_TotalArea,page6_BaseShear,page6_BaseMoment,page7_TotalArea,page7_BaseShear,page7_BaseMoment,
                        unitPressure,unitForce,unitMoment,Parapet,ParapetElevation,equalTo
                        } );

                //Clear the reportViewer
                reportViewer.LocalReport.DataSources.Clear();


                //Adding event handler SubreportProcessing
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
                // The main report gets no data sources of its own here. Subreport data arrives
                // through LocalReport_SubreportProcessing, which is subscribed just above, while
                // the refresh below renders the report.
                reportViewer.Visible = true;
                // Refresh reprocesses the local report with the new parameters, and RefreshReport
                // redraws the viewer. Rendering then raises SubreportProcessing for each
                // subreport.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
                #endregion
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }
        #endregion

        #region Implemeting ReportViewer SubreportProcessing EventHandler
        /// <summary>
        /// Adding Data to Report when SubReport is going to be rendered
        /// </summary>
        /// <param name="sender">ReportViewer</param>
        /// <param name="e">Event Args</param>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // e.ReportPath names the subreport being processed; a path not listed here gets no
                // data sources added.
                switch (e.ReportPath)
                {
                    case "Fig27_4_1_SimpleG_Page2":
                        e.DataSources.Add(new ReportDataSource("EnclosureClassification", objEnclosureClassification));
                        // Each list is handed over once and the field is cleared. A later run of
                        // GetReportData builds fresh lists.
                        objEnclosureClassification = null;        
                        break;

                    case "Fig27_4_1_SimpleG_Page3":
                        e.DataSources.Add(new ReportDataSource("WallPressureCoefficient", objWallPressureCoefficient));
                        // Page 3 takes four named data sets at once, and each name must match a
                        // dataset defined in that subreport.
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", objDesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureTwo", objDesignWindPressureTwo));
                        e.DataSources.Add(new ReportDataSource("DesignWindPressureThree", objDesignWindPressureThree));
                        objWallPressureCoefficient = null;
                        objDesignWindPressure = null;
                        objDesignWindPressureTwo = null;
                        objDesignWindPressureThree = null;
                        break;

                    case "Fig27_4_1_SimpleG_Page4":
                        e.DataSources.Add(new ReportDataSource("Page4_DesignWindPressure", objPage4_DesignWindPressure));
                        e.DataSources.Add(new ReportDataSource("Page4_DesignWindPressureTwo", objPage4_DesignWindPressureTwo));
                        objPage4_DesignWindPressure = null;
                        objPage4_DesignWindPressureTwo = null;
                        break;

                    case "Fig27_4_1_SimpleG_Parapet":
                        // The parapet list is empty when the parapet checkbox is off. The
                        // subreport still receives a data source, just with no rows.
                        e.DataSources.Add(new ReportDataSource("Parapet", objParapet));
                        objParapet = null;
                        break;

                    case "Fig27_4_1_SimpleG_Page5":
                        e.DataSources.Add(new ReportDataSource("DesignWinwardWall", objDesignWinwardWall));
                        objDesignWinwardWall = null;  
                        break;

                    case "Fig27_4_1_SimpleG_Page6":
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", objDesignWindForces));
                        objDesignWindForces = null;       
                        break;

                    case "Fig27_4_1_SimpleG_Page7":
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
        /// This Method return the Object of Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields> GetFig27_4_1_SimpleG_Page2_EnclosureClassification()
        {
            try
            {

                List<Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields> list =
                                                    new List<Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields>();

                Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields obj =
                                    new Fig27_4_1_SimpleG_Page2_EnclosureClassification_Fields();
                // A single row built from the enclosure values held by GlobalData._GlobalReportAP,
                // with each number formatted to two decimals.
                obj.Heading = GlobalData._GlobalReportAP.EnclosureClassification;
                obj.GcpiPlus = GlobalData._GlobalReportAP.GcpiPlus.ToString("N2");
                obj.GcpiMinus = GlobalData._GlobalReportAP.GcpiMinus.ToString("N2");
                obj.Ri = GlobalData._GlobalReportAP.Ri.ToString("N2");
                obj.GcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                obj.GcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                
                list.Add(obj);

                return list;

            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            
        }

        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields> GetFig27_4_1_SimpleG_Page3_WallPressureCoefficient()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields> lstParameter
                                            = new List<Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields>();

                // Windward and side walls use fixed Cp values for every entry, shown as All
                // Values; only the leeward row uses the number entered through GetLeewardWall. The
                // last column names the pressure each row is multiplied by: qz for windward and qh
                // for the others.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields("Windward", "All Values", 
                    GetWallPressureWinwardCp.ToString("N1"),"qz"));

                // The leeward Cp is formatted with the default ToString, not with a fixed-decimal
                // format like the other two rows.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields("Leeward", GetLeewardWall.ToString("N2"), 
                    GetWallPressureLeewardCp().ToString(), "qh"));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_WallPressureCoefficient_Fields("Side walls", "All Values", 
                    GetWallPressureSideWallCp.ToString("N1"), "qh"));
                
                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> GetFig27_4_1_SimpleG_Page3_DesignWindPressure()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> lstParameter
                                =new List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields>();

                // qi+, qi- and G are fetched once and reused for both rows. The pressure helpers
                // fetch the same values again internally.
                float Qihplus = GetDesignWindQiqhPlus();
                float Qihminus = GetDesignWindQiqhMinus();
                float g = GetG();

                // Each row shows Cp, both internal coefficients, qh, qi+, qi- and G, followed by
                // the two pressures from GetDesignWindPPlus and GetDesignWindPMinus for the
                // matching RowHeader.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("Leeward wall", GetWallPressureLeewardCp().ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.Leeward_wall)).ToString("N2"), 
                    (GetDesignWindPMinus(RowHeader.Leeward_wall)).ToString("N2")));


                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("Side wall", GetWallPressureSideWallCp.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.Side_wall)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.Side_wall)).ToString("N2")));

                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> GetFig27_4_1_SimpleG_Page3_DesignWindPressureTwo()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> lstParameter
                                =new List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields>();

                float Qihplus = GetDesignWindQiqhPlus();
                float Qihminus = GetDesignWindQiqhMinus();
                float g = GetG();

                // There are two Windward NTR rows: the first takes Cp from
                // _arrWindwardNormalToWind through CalculateWinwardCp, the second from the _Second
                // table through CalculateWinwardCp1. The RowHeader passed must match, so that the
                // pressures use the same Cp as the one displayed.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("Windward NTR", 
                    CalculateWinwardCp().ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.Windward_NTR_1)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.Windward_NTR_1)).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("Windward NTR",
                    CalculateWinwardCp1().ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.Windward_NTR_2)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.Windward_NTR_2)).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("Leeward NTR",
                    CalculateLeewardCp().ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.Leeward_NTR)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.Leeward_NTR)).ToString("N2")));

                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> GetFig27_4_1_SimpleG_Page3_DesignWindPressureThree()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields> lstParameter
                                =new List<Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields>();

                float Qihplus = GetDesignWindQiqhPlus();
                float Qihminus = GetDesignWindQiqhMinus();
                float g = GetG();

                // The four PTR or NTR rows use the coefficients stored by
                // CalculateNormalWindAngle, so that method must have run already.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("(1) PTR or NTR", normalWindAngleOne.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.PTR_NTR_1)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.PTR_NTR_1)).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("(2) PTR or NTR", normalWindAngleTwo.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.PTR_NTR_2)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.PTR_NTR_2)).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("(3) PTR or NTR", normalWindAngleThree.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.PTR_NTR_3)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.PTR_NTR_3)).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("(4) PTR or NTR", normalWindAngleFour.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.PTR_NTR_4)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.PTR_NTR_4)).ToString("N2")));

                // The fixed -0.18 row uses DesignWindSurfaceCp both as the displayed Cp and,
                // through RowHeader.Cp, inside the pressure helpers.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page3_DesignWindPressure_Fields("Cp = -0.18", DesignWindSurfaceCp.ToString("N2"),
                    GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    qh.ToString("N2"), Qihplus.ToString("N2"), Qihminus.ToString("N2"), g.ToString("N2"),
                    (GetDesignWindPPlus(RowHeader.Cp)).ToString("N2"),
                    (GetDesignWindPMinus(RowHeader.Cp)).ToString("N2")));

                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields> GetFig27_4_1_SimpleG_Page4_DesignWindPressure()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields> lstParameter
                            = new List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields>();
                float g = GetG();
                

                // Page 4 rows show the roof Cp, the fixed underside Cp of 0.8, qh and G. Each row
                // has a single net pressure from GetDesignWindP instead of a plus and minus pair.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("Windward NTR", 
                    CalculateWinwardCp().ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"), 
                    qh.ToString("N2"), 
                    g.ToString("N2"),
                    GetDesignWindP(RowHeader.Windward_NTR_1).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("Windward NTR",
                    CalculateWinwardCp1().ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"), 
                    qh.ToString("N2"), 
                    g.ToString("N2"),
                    GetDesignWindP(RowHeader.Windward_NTR_2).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("Leeward NTR",
                    CalculateLeewardCp().ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"),
                    qh.ToString("N2"), 
                    g.ToString("N2"),
                    GetDesignWindP(RowHeader.Leeward_NTR).ToString("N2")));

                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields> GetFig27_4_1_SimpleG_Page4_DesignWindPressureTwo()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields> lstParameter
                            =new List<Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields>();

                float g = GetG();

                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("(1) PTR or NTR", normalWindAngleOne.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"),
                    qh.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_1).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("(2) PTR or NTR", normalWindAngleTwo.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"),
                    qh.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_2).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("(3) PTR or NTR", normalWindAngleThree.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"),
                    qh.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_3).ToString("N2")));

                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("(4) PTR or NTR", normalWindAngleFour.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"),
                    qh.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.PTR_NTR_4).ToString("N2")));


                // The -0.18 row uses Page4DesignWindCp, which GetDesignWindP also selects for
                // RowHeader.Cp.
                lstParameter.Add(new Fig27_4_1_SimpleG_Page4_DesignWindPressure_Fields("Cp = -0.18", Page4DesignWindCp.ToString("N2"),
                    Page4DesignWindUndersideCp.ToString("N2"),
                    qh.ToString("N2"), g.ToString("N2"),
                    GetDesignWindP(RowHeader.Cp).ToString("N2")));

                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page4_Parapet_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page4_Parapet_Fields> GetFig27_4_1_SimpleG_Page4_Parapet()
        {
            try
            {
                List<Fig27_4_1_SimpleG_Page4_Parapet_Fields> lstParameter
                                            = new List<Fig27_4_1_SimpleG_Page4_Parapet_Fields>();

                // With the parapet checkbox off the method returns an empty list, and
                // ParapetElevation is parsed only inside this branch. IsChecked is a nullable bool
                // whose Value is read directly.
                if (GlobalData.F27_4_1_chkIncludeParapet.IsChecked.Value)
                {
                    // zg here holds GetKzt at the parapet elevation; Kz and qz are taken at the
                    // same elevation.
                    float zg = GlobalData._GlobalReportAP.GetKzt(ParapetElevation);
                    float Kz = GlobalData.KzatZ_Chapt27(ParapetElevation);
                    float qz = GlobalData.QzatZ_Chapt27(ParapetElevation);

                   
                    // Each parapet pressure is its fixed GCpn times qz. With qz = 25 the windward
                    // row gives 1.5 * 25 = 37.50 and the leeward row gives -1 * 25 = -25.00.
                    lstParameter.Add(new Fig27_4_1_SimpleG_Page4_Parapet_Fields("Windward",
                        WindwardGCpn.ToString("N2"),Kz.ToString("N2"), zg.ToString("N2"), qz.ToString("N2"),
                        (WindwardGCpn * qz).ToString("N2")));

                    lstParameter.Add(new Fig27_4_1_SimpleG_Page4_Parapet_Fields("Leeward",
                        LeewardGCpn.ToString("N2"), Kz.ToString("N2"), zg.ToString("N2"), qz.ToString("N2"),
                        (LeewardGCpn * qz).ToString("N2")));
                    
                }
                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields> GetFig27_4_1_SimpleG_Page5_DesignWinwardWall()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                // HeightOrderIndex picks the row order: 0 lists the intervals from the highest
                // index down, and 1 lists them from index 0 up. Any other value leaves the list
                // empty. Both orders produce the same rows.
                int HeightOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                //Create an Object for WindCalculation Class
                objWindCalculation = new WindCalculation();

                // Rebuilt from the same GlobalData inputs as in ComputeValues, so its row indexes
                // match Z_Array, which GetDesignWinwardPPlus and GetDesignWinwardPMinus index with
                // i.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightIndex, sUserDefindeGridCol3);

                // qi+ and qi- do not depend on height, so they are computed once for all rows.
                float _PPlus = GetDesignWindQiqhPlus();
                float _PMinus = GetDesignWindQiqhMinus();
                int i = 0;
                float z = 0;
                List<Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields> lstParameter
                            = new List<Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields>();

                switch (HeightOrderIndex)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        while(i>=0)
                        {
                            // z is the interval's upper height, so Kz, Kzt and qz are all
                            // evaluated at the top of each interval. The range label shows the
                            // lower and upper heights to two decimals.
                            z = HeightArray[i, 1];
                            lstParameter.Add(new Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields((HeightArray[i, 0].ToString("N2") +
                                "  -  " + HeightArray[i, 1].ToString("N2")),
                            GlobalData.KzatZ_Chapt27(z).ToString("N2"),GlobalData._GlobalReportAP.GetKzt(z).ToString("N2"),
                            GlobalData._GlobalReportAP.Kd.ToString("N2"),GlobalData.QzatZ_Chapt27(z).ToString("N2"),
                            _PPlus.ToString("N2"),_PMinus.ToString("N2"),GetWallPressureWinwardCp.ToString("N2"),
                            GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                            GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                            GetDesignWinwardPPlus(i).ToString("N2"),GetDesignWinwardPMinus(i).ToString("N2")));
                            i--;
                        }
                        break;
                    case 1:
                        i =0;
                        while(i<=HeightArray.GetUpperBound(0))
                        {
                            z = HeightArray[i, 1];
                            lstParameter.Add(new Fig27_4_1_SimpleG_Page5_DesignWinwardWall_Fields((HeightArray[i, 0].ToString("N2") +
                                "  -  " + HeightArray[i, 1].ToString("N2")),
                            GlobalData.KzatZ_Chapt27(z).ToString("N2"), GlobalData._GlobalReportAP.GetKzt(z).ToString("N2"),
                            GlobalData._GlobalReportAP.Kd.ToString("N2"), GlobalData.QzatZ_Chapt27(z).ToString("N2"),
                            _PPlus.ToString("N2"), _PMinus.ToString("N2"), GetWallPressureWinwardCp.ToString("N2"),
                            GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                            GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                            GetDesignWinwardPPlus(i).ToString("N2"), GetDesignWinwardPMinus(i).ToString("N2")));
                            i++;
                        }
                        break;
                }
                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields> GetFig27_4_1_SimpleG_Page6_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int HeightOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                //Create an Object for WindCalculation Class
                objWindCalculation = new WindCalculation();

                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightIndex, sUserDefindeGridCol3);
                // Order matters here. Page6_GetMoment reads Page6_FYbarArray and Page6_ShearArray
                // from the fields, so those two assignments must come before it.
                Page6_ShearArray = Page6_GetDesignWindForcesShear(HeightArray);
                Page6_FYbarArray = Page6_GetFYbar(HeightArray);
                Page6_MomentArray = Page6_GetMoment(HeightArray);
                int i = 0;

                List<Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields> lstParameter =
                                new List<Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields>();
                switch (HeightOrderIndex)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        while(i>=0)
                        {
                            // Each row shows the interval range, its area, the windward plus
                            // pressure, the interval force, and the cumulative shear and moment at
                            // that row.
                            lstParameter.Add(new Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2")
                            + "  -  " + HeightArray[i, 1].ToString("N2"),
                            Area[i].ToString("N0"), GetDesignWinwardPPlus(i).ToString("N2"),
                            GetDesignWindForcesForce(i).ToString("N0"),
                            Page6_ShearArray[i].ToString("N0"),
                            Page6_MomentArray[i].ToString("N0")

                            ));
                            i--;
                        }
                        break;
                    case 1:
                        i = 0;
                        while(i<=HeightArray.GetUpperBound(0))
                        {
                                                        lstParameter.Add(new Fig27_4_1_SimpleG_Page6_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2")
                            + "  -  " + HeightArray[i, 1].ToString("N2"),
                            Area[i].ToString("N0"), GetDesignWinwardPPlus(i).ToString("N2"),
                            GetDesignWindForcesForce(i).ToString("N0"),
                            Page6_ShearArray[i].ToString("N0"),
                            Page6_MomentArray[i].ToString("N0")

                            ));
                            i++;
                        }
                        break;
                }
                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// This Method returns the List of Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields
        /// </summary>
        List<Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields> GetFig27_4_1_SimpleG_Page7_DesignWindForces()
        {
            try
            {
                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int HeightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int HeightOrderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefindeGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                //Create an Object for WindCalculation Class
                objWindCalculation = new WindCalculation();

                float[,] HeightArray = objWindCalculation.HeightIntervalArray(MeanRoofHeight, HeightIndex, sUserDefindeGridCol3);

                // Same sequence as page 6, but every force comes from the minus pressure.
                // Page7_GetMoment likewise needs Page7_FYbarArray and Page7_ShearArray assigned
                // first.
                Page7_ShearArray = Page7_GetDesignWindForcesShear(HeightArray);
                Page7_FYbarArray = Page7_GetFYbar(HeightArray);
                Page7_MomentArray = Page7_GetMoment(HeightArray);

                int i = 0;

                List<Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields> lstParameter =
                                new List<Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields>();
                switch (HeightOrderIndex)
                {
                    case 0:
                        i = HeightArray.GetUpperBound(0);
                        while(i>=0)
                        {
                            // Page 7 rows show the windward minus pressure together with the
                            // force, shear and moment built from it.
                            lstParameter.Add(new Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2")
                            + "  -  " + HeightArray[i, 1].ToString("N2"),
                            Area[i].ToString("N0"), GetDesignWinwardPMinus(i).ToString("N2"),
                            Page7_GetDesignWindForcesForce(i).ToString("N0"),
                            Page7_ShearArray[i].ToString("N0"),
                            Page7_MomentArray[i].ToString("N0")

                            ));
                            i--;
                        }
                        break;

                    case 1:
                        i = 0;
                        while(i<=HeightArray.GetUpperBound(0))
                        {
                            lstParameter.Add(new Fig27_4_1_SimpleG_Page7_DesignWindForces_Fields(HeightArray[i, 0].ToString("N2")
                            + "  -  " + HeightArray[i, 1].ToString("N2"),
                            Area[i].ToString("N0"), GetDesignWinwardPMinus(i).ToString("N2"),
                            Page7_GetDesignWindForcesForce(i).ToString("N0"),
                            Page7_ShearArray[i].ToString("N0"),
                            Page7_MomentArray[i].ToString("N0")

                            ));
                            i++;
                        }
                        break;
                }
                return lstParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        #region Helper Functions

        /// <summary>
        /// This method Gets Hidden Qi Text
        /// </summary>
        string GetQiHiddenText()
        {
            try
            {
                // Choose picks one of these two labels by the velocity pressure selection.
                // GetDesignWindQiqhPlus treats selection 1 as qh and selection 2 as qz at an
                // entered height.
                string[] arrValues = { "", "* qz, where z = " };
                int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                GlobalData.F27_4_1_optVelocityPressure);
                return GlobalReport.Instance.Choose(Index,arrValues);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// This method gets the HiddenQi Values
        /// </summary>
        string GetQiHiddenValue()
        {
            try
            {
                string sValue = string.Empty;
                int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                GlobalData.F27_4_1_optVelocityPressure);
                // For selection 1, sValue holds the text box content as typed. For selection 2 the
                // text is parsed as a height and formatted with a ft suffix, so 35 becomes 35.00
                // ft; non-numeric text throws FormatException. Choose then picks between the empty
                // string and sValue.
                if (Index == 1)
                {
                    sValue = GlobalData.F27_4_1_txtQiqz.Text;
                }
                else if (Index == 2)
                {
                    float Value = Convert.ToSingle(GlobalData.F27_4_1_txtQiqz.Text);
                    sValue = Value.ToString("N2") + " ft";
                }

                string[] arrValues = { "", sValue};
                return GlobalReport.Instance.Choose(Index, arrValues);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }
        
        /// <summary>
        /// This method Calculate the Wall Pressure Leeward Cp
        /// </summary>
        float GetWallPressureLeewardCp()
        {
            try
            {
                // Piecewise linear Cp over the entered leeward wall value, continuous at each
                // break. Up to 1 it is -0.5; up to 2 it is 0.2Lw - 0.7, reaching -0.3 at 2; up to
                // 4 it is 0.05Lw - 0.4, reaching -0.2 at 4; beyond 4 it stays -0.2. For Lw = 3 the
                // result is 0.15 - 0.4 = -0.25.
                float Lw = GetLeewardWall;
                return Convert.ToSingle(Lw <= 1 ? -0.5 : Lw <= 2 ? Lw * 0.2 - 0.7 : Lw <= 4 ? Lw * 0.05 - 0.4 : -0.2);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// This method Returns the WallPressure Winward Cp
        /// </summary>
        float GetWallPressureWinwardCp
        { get { return 0.8f; } }

        /// <summary>
        /// This method returns the Wall Pressure Side Wall CP
        /// </summary>
        float GetWallPressureSideWallCp
        { get { return -0.7f; } }
        
        /// <summary>
        /// This method Calculates the Winward Cp
        /// </summary>
        float CalculateWinwardCp()
        {
            try
            {
                // Bilinear interpolation in _arrWindwardNormalToWind. The code first interpolates
                // along the angle between the two bracketing columns, once at each bracketing Hl
                // row, and then along Hl between those two results.
                float Hl = GetHl;
                // An angle of exactly 90 is moved just below the last key, so the angle lookup
                // works on a value inside the table's range.
                float Angle = (GetWinwardAngle == 90) ? 89.99f : GetWinwardAngle;
                float Y2 = (Angle == 90) ? 89.99f : Angle;
                float value = Hl; int Index, Index1;

                Index = GlobalData._GlobalReport.GetMatchIndex(Hl, _arrWindwardNormalToWind, 1, 2);
                // At the last row the upper bracket is that same row; the last angle column, index
                // 10, is capped the same way.
                Index1 = (Index == 5) ? 5 : Index + 1;
                int iYIndex = GlobalData._GlobalReport.GetMatchIndexForRow(Angle, _arrWindwardNormalToWind, 1, 2);
                int iYIndex1 = (iYIndex == 10) ? 10 : iYIndex + 1;

                //Interpolation Starts for Cp+(Hl,Y)
                float YfromY21 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index1, iYIndex1, 2, 2);
                float YfromY2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index1, iYIndex, 2, 2);
                float Hlfrom21 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iYIndex1, 1, 2);
                float Hlfrom = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iYIndex, 1, 2);

                float x11 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index, iYIndex1, 2, 2);
                float x1 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index, iYIndex, 2, 2);
                float CpplusHl1y2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index, 1, 2, 1);
                float CpplusHlp4y3 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index1, 1, 2, 1);


                // Interpolates along the angle at the lower Hl row, between the values x1 and x11
                // at the angle keys Hlfrom and Hlfrom21. For example, -0.5 and -0.3 at keys 15 and
                // 20 with Angle 17.5 give -0.4. The next line does the same at the upper Hl row.
                float y21x1Hlfrom = (Angle != 90) ? (x11 - x1) / (Hlfrom21 - Hlfrom) * (Y2 - Hlfrom) + x1 : x11 - x1 + x1;
                float y2Hl1x1Hlfrom = (Angle != 90) ? (YfromY21 - YfromY2) / (Hlfrom21 - Hlfrom) * (Y2 - Hlfrom) + YfromY2 :
                                                            YfromY21 - YfromY2 + YfromY2;
                // Blends the two angle results along Hl. When Hl exceeds 999 the slope is forced
                // to 0 and the lower-row result is returned unchanged, so the last-row cap, where
                // both brackets can share one key, does not divide by zero.
                float CpplusHl1x2y2 = ((Hl <= 999) ? (y2Hl1x1Hlfrom - y21x1Hlfrom) / (CpplusHlp4y3 - CpplusHl1y2) : 0) * (value - CpplusHl1y2) + y21x1Hlfrom;

                return CpplusHl1x2y2;

            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// This method Calculates the Winward Cp1
        /// </summary>
        float CalculateWinwardCp1()
        {
            try
            {
                // Same two-step interpolation as CalculateWinwardCp. The values come from
                // _arrWindwardNormalToWind_Second, while the angle and Hl keys are still read from
                // _arrWindwardNormalToWind.
                float Hl = GetHl, ResultValue;
                float Angle = GetWinwardAngle;
                float Y2 = ((GetWinwardAngle == 90) ? 89.99f : GetWinwardAngle);
                float Y21 = (Y2 == 90) ? 89.99f : Y2;
                float value = Hl; int Index, Index1;

                Index = GlobalData._GlobalReport.GetMatchIndex(Hl, _arrWindwardNormalToWind, 1, 2);
                Index1 = (Index == 5) ? 5 : Index + 1;
                int iYIndex = GlobalData._GlobalReport.GetMatchIndexForRow(Y2, _arrWindwardNormalToWind, 1, 2);
                int iYIndex1 = (iYIndex == 10) ? 10 : iYIndex + 1;

                //Interpolation Starts for Cp+(Hl,Y)
                float YfromY21 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, Index1, iYIndex1, 2, 2);
                float YfromY2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, Index1, iYIndex, 2, 2);
                float YfromY22 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iYIndex1, 1, 2);
                float YfromY25 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, 1, iYIndex, 1, 2);


                float CpYfromHl21 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, Index, iYIndex1, 2, 2);
                float CpYfromHl2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind_Second, Index, iYIndex, 2, 2);


                float CpplusHl1y2 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index, 1, 2, 1);
                float CpplusHlp4y3 = GlobalData._GlobalReport.GetIndexValue(_arrWindwardNormalToWind, Index1, 1, 2, 1);

                // Interpolates along the angle at the upper Hl row. The next line does the same at
                // the lower row, and the line after that blends the two along Hl.
                float CpplusHlPoint4Y1 = (Y2 != 90) ? (YfromY21 - YfromY2) / (YfromY22 - YfromY25) * (Y21 - YfromY25) + YfromY2 : YfromY21 - YfromY2 + YfromY2;
                float CpplusHl1Y1 = (Y2 != 90) ? (CpYfromHl21 - CpYfromHl2) / (YfromY22 - YfromY25) * (Y21 - YfromY25) + CpYfromHl2 :
                                                                    CpYfromHl21 - CpYfromHl2 + CpYfromHl2;
                float CpplusHl1x2y2 = (Y2 != 90) ? (CpplusHlPoint4Y1 - CpplusHl1Y1) / (CpplusHlp4y3 - CpplusHl1y2) * (value - CpplusHl1y2) + CpplusHl1Y1 : CpplusHlPoint4Y1 - CpplusHl1Y1 + CpplusHl1Y1;
                // Any windward angle above 80 replaces the interpolated value with 0.8, matching
                // the note that CPHiddenLabel adds to the report. The test uses the raw angle, not
                // the 89.99 substitute.
                ResultValue = (Angle > 80) ? 0.8f : CpplusHl1x2y2;
                return ResultValue;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            
        }

        /// <summary>
        /// This method CalculateLeewardCp
        /// </summary>
        float CalculateLeewardCp()
        {
            try
            {
                // Interpolates _arrLeewardNormalToWind the same way: along the angle at both
                // bracketing Hl rows, then along Hl. An angle of 90 becomes 89.99, and the angle
                // bracket is capped at column 4.
                float Hl = GetHl, ResultValue;
                float Angle = (GetLeewardAngle == 90) ? 89.99f : GetLeewardAngle;
                float Y2 = Angle;
                float value = Hl; int Index, Index1;

                int iYIndex = GlobalData._GlobalReport.GetMatchIndexForRow(Angle, _arrLeewardNormalToWind, 1, 2);
                int iYIndex1 = (iYIndex == 4) ? 4 : iYIndex + 1;
                Index = GlobalData._GlobalReport.GetMatchIndex(Hl, _arrLeewardNormalToWind, 1, 2);
                Index1 = (Index == 5) ? 5 : Index + 1;

                //Interpolation Starts for Cp-(Hl,Y)
                float YfromY21 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, Index1, iYIndex1, 2, 2);
                float YfromY2 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, Index1, iYIndex, 2, 2);
                float YfromY22 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, iYIndex1, 1, 2);
                float YfromY25 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, 1, iYIndex, 1, 2);

                float CpfromHl21 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, Index, iYIndex1, 2, 2);
                float CpfromHl2 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, Index, iYIndex, 2, 2);

                float CpLessYfromHl1 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, Index, 1, 2, 1);
                float CpLessYfromHlp4 = GlobalData._GlobalReport.GetIndexValue(_arrLeewardNormalToWind, Index1, 1, 2, 1);

                float CpLessHlPoint4Y1 = (Angle != 90) ? (YfromY21 - YfromY2) / (YfromY22 - YfromY25) * (Y2 - YfromY25) + YfromY2 : YfromY21 - YfromY2 + YfromY2;
                float CpLessHl1Y1 = (Angle != 90) ? (CpfromHl21 - CpfromHl2) / (YfromY22 - YfromY25) * (Y2 - YfromY25) + CpfromHl2 :
                                                                    CpfromHl21 - CpfromHl2 + CpfromHl2;
                // Final step along Hl. For example, a result of -0.5 at key 0.5 and -0.6 at key 1
                // with Hl = 0.75 gives -0.55.
                float CpLessHl1x2y2 = (CpLessHlPoint4Y1 - CpLessHl1Y1) / (CpLessYfromHlp4 - CpLessYfromHl1) * (value - CpLessYfromHl1) + CpLessHl1Y1;
                ResultValue = CpLessHl1x2y2;
                return ResultValue;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This method Calculates the Normal Wind Angles
        /// </summary>
        void CalculateNormalWindAngle()
        {
            try
            {
                // Interpolates the four value columns of _arrNormalWindAngle along Hl between rows
                // Index and Index + 1 and stores the results in the normalWindAngle fields. There
                // is no angle step because this table has no angle keys.
                float Hl = GetHl;
                float Y2 = Hl;
                int Index1;


                int Index = GlobalData._GlobalReport.GetMatchIndex(Hl, _arrNormalWindAngle, 1, 2);
            
                Index1 = Index + 1;

                float Hl21 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index, 1, 2, 1);
                float Hl1 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index1, 1, 2, 1);
                float Hl2 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index, 1, 2, 2);
                float Hl6 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index1, 1, 2, 2);
                float Hl3 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index, 1, 2, 3);
                float Hl7 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index1, 1, 2, 3);
                float Hl4 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index, 1, 2, 4);
                float Hl8 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index1, 1, 2, 4);
                float Hl5 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index, 1, 2, 5);
                float Hl9 = GlobalData._GlobalReport.GetIndexValue(_arrNormalWindAngle, Index1, 1, 2, 5);


                // Each result is a straight-line blend between the two rows. With keys 0.5 and 1,
                // values -0.9 and -0.7 and Hl = 0.75, the result is (-0.7 + 0.9) / 0.5 * 0.25 -
                // 0.9 = -0.8.
                float Angle1 = ((Hl6 - Hl2) / (Hl1 - Hl21)) * (Y2 - Hl21) + Hl2;
                float Angle2 = ((Hl7 - Hl3) / (Hl1 - Hl21)) * (Y2 - Hl21) + Hl3;
                float Angle3 = ((Hl8 - Hl4) / (Hl1 - Hl21)) * (Y2 - Hl21) + Hl4;
                float Angle4 = ((Hl9 - Hl5) / (Hl1 - Hl21)) * (Y2 - Hl21) + Hl5;

                normalWindAngleOne = Angle1;
                normalWindAngleTwo = Angle2;
                normalWindAngleThree = Angle3;
                normalWindAngleFour = Angle4;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This method Returns Design WindQiqhPlus
        /// </summary>
        float GetDesignWindQiqhPlus()
        {
            try
            {
                float Value = 0; int Index;

                // Selection 1 uses qh. Selection 2 parses F27_4_1_txtQiqz as a height and takes
                // QzatZ_Chapt27 there. Any other selection returns 0.
                Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_1_optVelocityPressure);

                switch (Index)
                {
                    case 1:
                        Value = qh;
                        break;
                    case 2:
                        float Input = Convert.ToSingle(GlobalData.F27_4_1_txtQiqz.Text);
                        Value = GlobalData.QzatZ_Chapt27(Input);
                        break;
                }
                return Value;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This method Returns the Design Wind QiqhMinus
        /// </summary>
        float GetDesignWindQiqhMinus()
        {
            try
            {
                // The minus case always uses qh, whatever the velocity pressure selection is.
                return qh;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// This Method Gets the Design WindPPlus
        /// </summary>
        /// <param name="rowHeader">Row of the design wind pressure table</param>
        float GetDesignWindPPlus(RowHeader rowHeader)
        {
            try
            {
                // The pressure is qh * G * Cp - qi+ * GcpiPlus1. If its magnitude is below
                // GlobalData._GlobalReport.MinPressure, it is raised to MinPressure with its sign
                // kept. A result of exactly 0 stays 0, because Math.Sign(0) is 0.
                float g = Convert.ToSingle(GetG()), Cp = 0, QIqh = GetDesignWindQiqhPlus(),GcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure, result;

                // Cp is picked per RowHeader, and every named member of the enum has a case here.
                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        Cp = GetWallPressureLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        Cp = GetWallPressureSideWallCp;
                        break;
                    case RowHeader.Windward_NTR_1:
                        Cp = CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        Cp = CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        Cp = CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        Cp = normalWindAngleOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        Cp = normalWindAngleTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        Cp = normalWindAngleThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        Cp = normalWindAngleFour;
                        break;
                    case RowHeader.Cp:
                        Cp = DesignWindSurfaceCp;
                        break;
                }
                // Example: qh = qi = 20, G = 0.85, Cp = -0.7 and GCpi+ = 0.18 give -11.9 - 3.6 =
                // -15.5. With a MinPressure of 16 the result becomes -16; with a MinPressure of 10
                // it stays -15.5.
                result = Math.Abs((qh * g * Cp) - (QIqh * GcpiPlus)) < MinPressure ?
                                            (Math.Sign(qh * g * Cp - QIqh * GcpiPlus)) * MinPressure : qh * g * Cp - QIqh * GcpiPlus;
                return result;

            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// This method Gets the Design WindPMinus
        /// </summary>
        /// <param name="rowHeader">Row of the design wind pressure table</param>
        float GetDesignWindPMinus(RowHeader rowHeader)
        {
            try
            {
                // Same formula as GetDesignWindPPlus, except that qi is always qh and the internal
                // coefficient is GcpiMinus1.
                float g = Convert.ToSingle(GetG()), Cp = 0, QIqh = GetDesignWindQiqhMinus();
                float GcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
                float MinPressure = GlobalData._GlobalReport.MinPressure, result;

                switch (rowHeader)
                {
                    case RowHeader.Leeward_wall:
                        Cp = GetWallPressureLeewardCp();
                        break;
                    case RowHeader.Side_wall:
                        Cp = GetWallPressureSideWallCp;
                        break;
                    case RowHeader.Windward_NTR_1:
                        Cp = CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        Cp = CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        Cp = CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        Cp = normalWindAngleOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        Cp = normalWindAngleTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        Cp = normalWindAngleThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        Cp = normalWindAngleFour;
                        break;
                    case RowHeader.Cp:
                        Cp = DesignWindSurfaceCp;
                        break;
                }
                // Example: qh = 20, G = 0.85, Cp = -0.7 and GcpiMinus1 = -0.18 give -11.9 + 3.6 =
                // -8.3, which a MinPressure of 10 turns into -10.
                result = Math.Abs((qh * g * Cp) - (QIqh * GcpiMinus))
                    < MinPressure ? (Math.Sign(qh * g * Cp - QIqh * GcpiMinus))
                    * MinPressure : qh * g * Cp - QIqh * GcpiMinus;
                return result;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        string CPHiddenLabel
        {
            get 
            {
                // Shows the note only above 80, the threshold at which CalculateWinwardCp1
                // switches to 0.8. An angle of exactly 80 gives an empty string.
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

        float GetDesignWindP(RowHeader rowHeader)
        {
            try
            {
                // Page 4 net pressure is G * qh * (Cp - Cpi), with Cpi fixed at 0.8 by
                // Page4DesignWindUndersideCp. It is floored to MinPressure in magnitude with the
                // sign kept. Example: G = 0.85, qh = 20 and Cp = -0.18 give 17 * -0.98 = -16.66.
                float g = Convert.ToSingle(GetG()), Cp = 0, Cpi = Page4DesignWindUndersideCp;
                float MinPressure = GlobalData._GlobalReport.MinPressure, result;

                switch (rowHeader)
                {
                    case RowHeader.Windward_NTR_1:
                        Cp = CalculateWinwardCp();
                        break;
                    case RowHeader.Windward_NTR_2:
                        Cp = CalculateWinwardCp1();
                        break;
                    case RowHeader.Leeward_NTR:
                        Cp = CalculateLeewardCp();
                        break;
                    case RowHeader.PTR_NTR_1:
                        Cp = normalWindAngleOne;
                        break;
                    case RowHeader.PTR_NTR_2:
                        Cp = normalWindAngleTwo;
                        break;
                    case RowHeader.PTR_NTR_3:
                        Cp = normalWindAngleThree;
                        break;
                    case RowHeader.PTR_NTR_4:
                        Cp = normalWindAngleFour;
                        break;
                    case RowHeader.Cp:
                        Cp = Page4DesignWindCp;
                        break;
                }
                result = Math.Abs(g * qh * (Cp - Cpi)) < MinPressure ? (Math.Sign(g * qh * (Cp - Cpi))) * MinPressure : g * qh * (Cp - Cpi);
                return result;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This method Gets the Winward Design WindPPlus
        /// </summary>
        float GetDesignWinwardPPlus(int index)
        {
            try
            {
                // index must be a valid row of Z_Array, the interval upper heights from
                // ComputeValues. qz is taken at that height, Cp is the fixed windward 0.8, and qi+
                // follows the velocity pressure selection. Example: qz = 18, G = 0.85, qi+ = 20
                // and GCpi+ = 0.18 give 12.24 - 3.6 = 8.64 before the MinPressure floor.
                float z = Z_Array[index];
                float QIz = GlobalData.QzatZ_Chapt27(z);
                float Cp = GetWallPressureWinwardCp;
                float QIqh = GetDesignWindQiqhPlus();
                float GcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                float g = Convert.ToSingle(GetG());
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                float result = Convert.ToSingle(Math.Abs((QIz * g * Cp) - (QIqh * GcpiPlus)) 
                    < MinPressure ? (Math.Sign((QIz * g * Cp) - (QIqh * GcpiPlus)))
                    * MinPressure : ((QIz * g * Cp) - (QIqh * GcpiPlus)));

                return result;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }
        
        /// <summary>
        /// This method Gets the Winward Design WindPMinus
        /// </summary>
        float GetDesignWinwardPMinus(int index)
        {
            try
            {
                // Same as the plus version but with qi = qh and GcpiMinus1. With qz = 18, G =
                // 0.85, qh = 20 and GcpiMinus1 = -0.18 it gives 12.24 + 3.6 = 15.84 before the
                // floor.
                float z = Z_Array[index];
                float QIz = GlobalData.QzatZ_Chapt27(z);
                float Cp = GetWallPressureWinwardCp;
                float QIqh = GetDesignWindQiqhMinus();
                float GcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
                float g = Convert.ToSingle(GetG());
                float MinPressure = GlobalData._GlobalReport.MinPressure;

                float result = Convert.ToSingle(Math.Abs((QIz * g * Cp) - (QIqh * GcpiMinus))
                    < MinPressure ? (Math.Sign((QIz * g * Cp) - (QIqh * GcpiMinus)))
                    * MinPressure : ((QIz * g * Cp) - (QIqh * GcpiMinus)));

                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// This method Gets the Design Wind Forces Force
        /// </summary>
        float GetDesignWindForcesForce(int index)
        {
            try
            {
                // Force over one interval is area times pressure, with the pressure scaled by
                // UnitForceValue / UnitPressureValue. With A = 100, P = 8.64 and both factors
                // equal to 1, the force is 864.
                float A = Area[index];
                float P = GetDesignWinwardPPlus(index);
                return A * (P / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// This method Gets the Page6 Design Wind Forces Shear
        /// </summary>
        float[] Page6_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] Input;
                int iUpperBound = HeightArray.GetUpperBound(0);
                Input = new float[iUpperBound + 1];
                
                // Walks from the highest row down, so each entry is its own force plus every force
                // above it. Forces 100, 120 and 150 at rows 0, 1 and 2 give 150, 270 and 370 at
                // rows 2, 1 and 0, and row 0 is the base shear.
                for (int i = iUpperBound; i >= 0; i--)
                {
                    if (i == iUpperBound)
                    {
                        shearValue = Input[i] = (GetDesignWindForcesForce(i));
                    }
                    else
                    {
                        shearValue = Input[i] = GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                // Resets the shared accumulator once the pass is done.
                shearValue = 0;
                return Input;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }
        
        /// <summary>
        /// This method Gets the F Y bar
        /// </summary>
        float[] Page6_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] ReturnArray;
                int iUpperBound = HeightArray.GetUpperBound(0);
                ReturnArray = new float[iUpperBound + 1];
                // Accumulates force times interval mid-height from the top down, so each entry is
                // the moment of all forces at and above the row about height 0. Intervals 0-10 and
                // 10-20 with forces 100 and 200 give 200 * 15 = 3000 at row 1 and 3000 + 100 * 5 =
                // 3500 at row 0.
                for (int i = iUpperBound; i >= 0; i--)
                {
                    if (i == iUpperBound)
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        ReturnArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        ReturnArray[i] = fYbar;
                    }
                }
                fYbar = 0;
                return ReturnArray;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// This method Returns the Page6_Moment
        /// </summary>
        float[] Page6_GetMoment(float[,] HeightArray)
        {
            try
            {
                int iUpperBound = HeightArray.GetUpperBound(0);

                // Writes straight into the Page6_MomentArray field and returns that same array,
                // which the caller assigns to the field again.
                Page6_MomentArray = new float[iUpperBound + 1];

                // Moment about each interval's lower height: FYbar minus shear times that height,
                // then scaled by UnitMomentValue / UnitForceValue. In the two-interval example,
                // row 1 gives 3000 - 200 * 10 = 1000 and row 0 gives 3500 - 300 * 0 = 3500 before
                // scaling.
                for (int i = iUpperBound; i >= 0; i--)
                {
                    Page6_MomentArray[i] = ((Page6_FYbarArray[i] - Page6_ShearArray[i]
                        * HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue
                        * GlobalData._GlobalReport.UnitMomentValue);
                }
                return Page6_MomentArray;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// This method Gets the Page7 Design Wind Forces Force
        /// </summary>
        float Page7_GetDesignWindForcesForce(int index)
        {
            try
            {
                // Page 7 interval force, the same as GetDesignWindForcesForce except that the
                // pressure comes from GetDesignWinwardPMinus.
                float A = Area[index];
                float P = GetDesignWinwardPMinus(index);
                return A * (P / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// This Method returns the Page7 Design Wind Forces Shear
        /// </summary>
        float[] Page7_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] Input;

                int iUpperBound = HeightArray.GetUpperBound(0);

                Input = new float[iUpperBound + 1];
                // Same top-down running sum as Page6_GetDesignWindForcesShear, built from Page 7
                // forces. The shared shearValue is assigned on the first iteration and reset to 0
                // afterwards.
                for (int i = iUpperBound; i >= 0; i--)
                {
                    if (i == iUpperBound)
                    {
                        shearValue = Input[i] = Page7_GetDesignWindForcesForce(i);
                    }
                    else
                    {
                        shearValue = Input[i] = Page7_GetDesignWindForcesForce(i) + shearValue;
                    }
                }
                shearValue = 0;
                return Input;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// This Methos Returns the Page7 FYbar
        /// </summary>
        float[] Page7_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] ReturnArray;

                int iUpperBound = HeightArray.GetUpperBound(0);

                ReturnArray = new float[iUpperBound + 1];

                // Top-down sum of Page 7 force times interval mid-height. The first iteration
                // assigns fYbar rather than adding to it, so any value already in the field is
                // discarded.
                for (int i = iUpperBound; i >= 0; i--)
                {
                    if (i == iUpperBound)
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2;
                        ReturnArray[i] = fYbar;
                    }
                    else
                    {
                        fYbar = Page7_GetDesignWindForcesForce(i) * (HeightArray[i, 1] + HeightArray[i, 0]) / 2 + fYbar;
                        ReturnArray[i] = fYbar;
                    }
                }
                return ReturnArray;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// This Method returns the Page7 Moment
        /// </summary>
        float[] Page7_GetMoment(float[,] HeightArray)
        {
            try
            {
                int iUpperBound = HeightArray.GetUpperBound(0);

                Page7_MomentArray = new float[iUpperBound + 1];

                // Same moment formula as Page6_GetMoment, using the Page 7 FYbar and shear arrays,
                // which must be assigned before this call.
                for (int i = iUpperBound; i >= 0; i--)
                {
                    Page7_MomentArray[i] = ((Page7_FYbarArray[i] - Page7_ShearArray[i]
                        * HeightArray[i, 0]) / GlobalData._GlobalReport.UnitForceValue
                        * GlobalData._GlobalReport.UnitMomentValue);
                }
                return Page7_MomentArray;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// This Method assigns the Array Values
        /// </summary>
        void AssignArrayValues()
        {
            float z = 0;
            try
            {
                // Reads the entered area once, so non-numeric input throws before any table cell
                // changes.
                float f66Area = GetFig66_Area;
                //Assign the _arrWindwardNormalToWind values
                z = Convert.ToSingle((f66Area <= 100 ? 1 : f66Area <= 1000 ? 1.5454 * Math.Pow(f66Area, -0.0959) : 0.8) * -1.3);
                // The windward factor is 1 up to an area of 100, 1.5454 * A^-0.0959 up to 1000,
                // and 0.8 beyond, all times -1.3. For A = 500 that is about 1.5454 * 0.551 =
                // 0.851, so z is about -1.107. It replaces the 0 that the first value cell of the
                // rows keyed 1 and 1000 start with.
                _arrWindwardNormalToWind[4, 1] = z;
                _arrWindwardNormalToWind[5, 1] = z;

                //Assign the _arrNormalWindAngle values
                z = 0;
                // The normal-angle factor is piecewise linear in the area: 1 up to 100, falling to
                // 0.9 at 200, then to 0.8 at 1000, and 0.8 beyond. It is then multiplied by -1.3.
                // For A = 500, -0.000125 * 500 + 0.925 = 0.8625, so z = -1.12125.
                if (f66Area <= 100)
                {
                    z = 1;
                }
                else if (f66Area <= 200)
                {
                    z = -0.001f * f66Area + 1.1f;
                }
                else if (f66Area > 1000)
                {
                    z = 0.8f;
                }
                else if (f66Area <= 1000)
                {
                    z = -0.000125f * f66Area + 0.925f;
                }
                z = -1.3f * z;
                
                // Written into the first value column of the rows keyed 1 and 1000, which
                // CalculateNormalWindAngle then reads.
                _arrNormalWindAngle[3, 1] = z;
                _arrNormalWindAngle[4, 1] = z;
               
            }
            catch (Exception ex)
            {
                
                throw ex;
            }           
        }

        #endregion

        
        #endregion

        #region Report Properties
        /// <summary>
        /// Fixed -0.18 Cp used for the page 3 Cp = -0.18 row and for RowHeader.Cp in the plus and
        /// minus helpers.
        /// </summary>
        public float DesignWindSurfaceCp
        {
            get { return -0.18f; }
        }
        /// <summary>
        /// This getter and the angle, leeward wall and area getters below parse their text boxes on
        /// every access, using the current culture. Empty or non-numeric text throws
        /// FormatException, which propagates out of GetReportData.
        /// </summary>
        float GetHl
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtHl.Text);
            }
        }
        float GetWinwardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtWindward.Text);
            }
        }

        float GetLeewardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtLeeward.Text);
            }
        }

        float GetLeewardWall
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtLeewardWall.Text);
            }
        }

        float GetFig66_Area
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtArea.Text);
            }
        }
        float Page4DesignWindCp
        {
            get
            {
                return -0.18f;
            }
        }

        /// <summary>
        /// Used both as the displayed underside Cp on page 4 and as the Cpi that GetDesignWindP
        /// subtracts.
        /// </summary>
        float Page4DesignWindUndersideCp
        {
            get
            {
                return 0.8f;
            }
        }

        /// <summary>
        /// Fixed parapet coefficients that the parapet builder multiplies by qz at the parapet
        /// elevation.
        /// </summary>
        float WindwardGCpn
        {
            get
            {
                return 1.5f;
            }
        }

        float LeewardGCpn
        {
            get
            {
                return -1f;
            }
        }

        /// <summary>
        /// Parsed only when the parapet checkbox is on; the raw text is passed to the report either
        /// way.
        /// </summary>
        float ParapetElevation
        {
            get
            {
                return Convert.ToSingle(GlobalData.F27_4_1_txtParapetElevation.Text);
            }
        }
        /// <summary>
        /// Creates a new report parameters object on every call just to read G, and the pressure
        /// helpers call it once per row.
        /// </summary>
        float GetG()
        {
            try
            {
                Fig27_4_1_SimpleG_Report_Parameters objFig27_4_1_SimpleG_Report_Parameters = 
                    new Fig27_4_1_SimpleG_Report_Parameters();
                return objFig27_4_1_SimpleG_Report_Parameters.G;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// Chooses the qi+ header label by the same selection value that GetDesignWindQiqhPlus
        /// switches on, where 1 means qh and 2 means qz.
        /// </summary>
        string GetQiPlusHeaderValue()
        {
            try
            {
                int Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(
                GlobalData.F27_4_1_optVelocityPressure);

                string[] arrValues = { "qi+ = qh", "qi+ = qz *" };
                
                return GlobalData._GlobalReport.Choose(Index, arrValues);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// The unit labels are converted with ToString because report parameters take string
        /// values.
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
        #endregion

    }
}
