/*
 * Builds a wind-pressure report for walls, parapet and roof zones from the global job inputs and
 * shows it in a ReportViewer. GetReportData reads wind speed, roof height, exposure and the
 * on-screen ratio, slope and parapet height, then fills the class fields. InterpolateWalls
 * supplies the wall values by looking them up in an exposure table and interpolating over wind
 * speed, height and ratio. Get_Wall_ReportsFields and Get_Roof_ReportsFields turn those fields
 * into report rows. They only hold meaningful values after GetReportData has assigned the fields,
 * so that method must run first.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.SerivceReference;
using WindAnalysis.WAnalysis;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Sec27_6
{
    public partial class Sec27_6: IReport
    {
        /// <summary>
        /// Net wall pressures in the selected display unit: index 0 and index 1 of the
        /// InterpolateWalls result at mean roof height, each multiplied by UnitPressureValue.
        /// </summary>
        double TopWallPressure;
        double BottomWallPressure;
        double SideWallPressure;
        double LeewardWallPressure;
        /// <summary>
        /// Windward values are the net top and bottom pressures plus the leeward pressure, set once
        /// the side and leeward values are known.
        /// </summary>
        double TopWindwardWallPressure;
        double BottomWindWardWallPressure;
        /// <summary>
        /// 2.25 times the top value interpolated at roof height plus parapet height, in display
        /// units.
        /// </summary>
        double ParapetPressure;
        /// <summary>
        /// Roof-zone values for two load cases, read by Get_Roof_ReportsFields; GetReportData calls
        /// InterpolateRoofs before it builds that data source.
        /// </summary>
        double Zone1_LC1;
        double Zone1_LC2;
        double Zone2_LC1;
        double Zone2_LC2;
        double Zone3_LC1;
        double Zone3_LC2;
        double Zone4_LC1;
        double Zone4_LC2;
        double Zone5_LC1;
        double Zone5_LC2;
        /// <summary>
        /// Factors and inputs shared between GetReportData and the row builders; the builders
        /// multiply by Kzt and ExposureAdjustment, so these must be assigned first.
        /// </summary>
        double Kd;
        double Kzt;
        double ExposureAdjustment;
        double RoofSlope;
        double Ratio;

        #region GetReportData
        /// <summary>
        /// Computes every pressure field, binds parameters and two data sources to the embedded
        /// report, and refreshes the viewer; failures inside the try block are rethrown wrapped in
        /// a new Exception with the same message.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            double fltWindSpeed = WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;

            double fltRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
            double fltParapetRoofHeight = fltRoofHeight + Convert.ToDouble(GlobalData.Sec27_6_txtParapetHeight.Text);

            string strExposure = WAnalysis.GlobalData._GlobalReportAP.ExpCategory;
            string strCat = WAnalysis.GlobalData._GlobalReportAP.Category;

            double[] Wall_Pressure_Normal = new double[2];
            double[] Wall_ParapetPresuure = new double[2];
            // Ratio and RoofSlope are kept in fields because the later ratio checks and the roof
            // row builder read them.
            Ratio = Convert.ToDouble(GlobalData.Sec27_6_txtRatio.Text);
            RoofSlope = Convert.ToDouble(GlobalData.Sec27_6_txtRoofAngle.Text);
            Kd = WAnalysis.GlobalData._GlobalReportAP.Kd;
            // Kzt is evaluated at a third of the roof height, narrowed to float, e.g. 0.33 * 30 =
            // 9.9.
            Kzt = WAnalysis.GlobalData._GlobalReportAP.GetKzt((float)(0.33 * fltRoofHeight));
            ExposureAdjustment = GlobalData.GetExposureAdjustment(fltRoofHeight, strExposure);

            try
            {
                //Interpolate for Wall and Parapet
                Wall_Pressure_Normal = InterpolateWalls(fltWindSpeed, Ratio, fltRoofHeight, strExposure);
                // Table values are scaled into the display unit here, so the stored fields and the
                // report rows are already in that unit.
                TopWallPressure = Wall_Pressure_Normal[0] * GlobalData._GlobalReport.UnitPressureValue;
                BottomWallPressure = Wall_Pressure_Normal[1] * GlobalData._GlobalReport.UnitPressureValue;

                // A second wall lookup at the parapet height; only its index 0 value is used, and
                // it is scaled by 2.25.
                Wall_ParapetPresuure = InterpolateWalls(fltWindSpeed, Ratio, fltParapetRoofHeight, strExposure);
                ParapetPressure = 2.25 * Wall_ParapetPresuure[0] * GlobalData._GlobalReport.UnitPressureValue;

                // Runs before the data sources are built because Get_Roof_ReportsFields reads the
                // zone fields.
                InterpolateRoofs(RoofSlope, fltWindSpeed, fltRoofHeight);

                // Side and leeward walls are fixed negative fractions of the top pressure:
                // 0.54/0.38 for ratios 0.2 to 1 and 0.64/0.27 for 2 to 5. For example, top 20 and
                // ratio 0.8 give side -10.8 and leeward -7.6. Ratios below 0.2 or above 5 reach
                // the throw after the wall and parapet fields are already set.
                if ((Ratio >= 0.2) && (Ratio <= 1))
                {
                    SideWallPressure = 0.54 * TopWallPressure*-1;
                    LeewardWallPressure = 0.38 * TopWallPressure*-1;
                }
                else if ((Ratio >= 2) && (Ratio <= 5))
                {
                    SideWallPressure = 0.64 * TopWallPressure*-1;
                    LeewardWallPressure = 0.27 * TopWallPressure*-1;
                }
                else if ((Ratio > 1) && (Ratio < 2))
                {
                    // For ratios strictly between 1 and 2, the coefficients are interpolated
                    // between their values at 1 and at 2: side from 0.54 to 0.64, leeward from
                    // 0.38 to 0.27.
                    SideWallPressure = GlobalData.ClintsInterpolate(1, 2, 0.54, 0.64, Ratio) * TopWallPressure * -1;
                    LeewardWallPressure = GlobalData.ClintsInterpolate(1, 2, 0.38, 0.27, Ratio) * TopWallPressure * -1;
                }
                else throw new Exception("L/B Ratio out of range.");

                // Adds the negative leeward value to the net pressure, e.g. 20 + (-7.6) = 12.4 for
                // the top windward wall.
                TopWindwardWallPressure = TopWallPressure + LeewardWallPressure;
                BottomWindWardWallPressure = BottomWallPressure + LeewardWallPressure;

                JobInformation.JobInformation JInfo = new JobInformation.JobInformation();
                // The resource name must match the .rdlc embedded in the assembly, or the report
                // cannot load.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Sec27_6.Sec27_6.rdlc";

                // Parameter names must match those declared in the report definition; numbers are
                // formatted with N2, i.e. two decimals with group separators in the current
                // culture.
                ReportParameter param0 = new ReportParameter("buildingHeight", fltRoofHeight.ToString("N2"));
                ReportParameter param1 = new ReportParameter("roofAngle", RoofSlope.ToString("N2"));
                ReportParameter param2 = new ReportParameter("basicWindSpeed", fltWindSpeed.ToString("N2"));
                ReportParameter param3 = new ReportParameter("category", strCat.ToString());
                ReportParameter param4 = new ReportParameter("expCategory", strExposure.ToString());
                ReportParameter param5 = new ReportParameter("kzt", Kzt.ToString("N2"));
                // The category constant text comes from the exposure category string.
                ReportParameter param7 = new ReportParameter("catConstant", GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()));
                ReportParameter param6 = new ReportParameter("unitLabel", GlobalData._GlobalReport.UnitPressureLabel.ToString());
                // Job details come from a fresh JobInformation instance; ToString on a null
                // property would throw and be wrapped by the catch.
                ReportParameter param8 = new ReportParameter("companyName", JInfo.CompanyName.ToString());
                ReportParameter param9 = new ReportParameter("project", JInfo.Project.ToString());
                ReportParameter param10 = new ReportParameter("subject", JInfo.Subject.ToString());
                ReportParameter param11 = new ReportParameter("location", JInfo.Location.ToString());
                ReportParameter param12 = new ReportParameter("file", JInfo.File.ToString());
                ReportParameter param13 = new ReportParameter("date", JInfo.Date.ToString());
                ReportParameter param14 = new ReportParameter("eng", JInfo.Engg.ToString());
                ReportParameter param15 = new ReportParameter("equalTo", "=");
                ReportParameter param16 = new ReportParameter("topography", GlobalData._GlobalReportAP.Topography.ToString());
                ReportParameter param17 = new ReportParameter("ExpAdj", ExposureAdjustment.ToString("N2"));
                
                JInfo = null;

                // Param7 precedes param6 here, which does not matter because SetParameters matches
                // parameters by name.
                Microsoft.Reporting.WinForms.ReportParameter[] Params = new Microsoft.Reporting.WinForms.ReportParameter[]
                    {param0,param1,param2,param3,param4,param5,param7,param6,param8,param9,param10,
                       param11,param12,param13,param14,param15,param16,param17};

                reportViewer.LocalReport.SetParameters(Params);

                // Clearing first keeps data sources from an earlier run of this or another report
                // from staying attached next to the new ones.
                reportViewer.LocalReport.DataSources.Clear();

                // Data set names must match those in the .rdlc. Each builder reads the fields
                // computed above.
                ReportDataSource ds_Walls = new ReportDataSource("Sec27_6_Walls", Get_Wall_ReportsFields());
                ReportDataSource ds_Roof = new ReportDataSource("Sec27_6_Roof", Get_Roof_ReportsFields());

                reportViewer.LocalReport.DataSources.Add(ds_Walls);
                reportViewer.LocalReport.DataSources.Add(ds_Roof);

                reportViewer.Visible = true;
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // Rewraps the exception with the same message and keeps the original as
                // InnerException.
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion

        #region Get_ReportsFields
        /// <summary>
        /// Produces seven wall rows of name, value and effective value, all formatted with N2.
        /// </summary>
        List<Output_Fields> Get_Wall_ReportsFields()
        {
            try
            {
                List<string> ThingName = new List<string>();
                // Names, values and effective values are three parallel lists. An entry added to
                // one must be added at the same position in the others, or rows pair wrongly or
                // the loop indexes past the end.
                ThingName.Add("Net Top");
                ThingName.Add("Net Bottom");
                ThingName.Add("Side Wall");
                ThingName.Add("Leeward");
                ThingName.Add("Windward Top");
                ThingName.Add("Windward Bottom");
                ThingName.Add("Parapet");

                List<double> ThingValue = new List<double>();
                ThingValue.Add(TopWallPressure);
                ThingValue.Add(BottomWallPressure);
                ThingValue.Add(SideWallPressure);
                ThingValue.Add(LeewardWallPressure);
                ThingValue.Add(TopWindwardWallPressure);
                ThingValue.Add(BottomWindWardWallPressure);
                ThingValue.Add(ParapetPressure);

                List<double> ThingEffectiveValue = new List<double>();
                // Effective value = value * Kzt * ExposureAdjustment, e.g. 12.4 * 1.0 * 1.2 =
                // 14.88.
                ThingEffectiveValue.Add(TopWallPressure * Kzt * ExposureAdjustment);
                ThingEffectiveValue.Add(BottomWallPressure * Kzt * ExposureAdjustment);
                ThingEffectiveValue.Add(SideWallPressure * Kzt * ExposureAdjustment);
                ThingEffectiveValue.Add(LeewardWallPressure * Kzt * ExposureAdjustment);
                ThingEffectiveValue.Add(TopWindwardWallPressure * Kzt * ExposureAdjustment);
                ThingEffectiveValue.Add(BottomWindWardWallPressure * Kzt * ExposureAdjustment);
                ThingEffectiveValue.Add(ParapetPressure * Kzt * ExposureAdjustment);

                List<Output_Fields> DataItems = new List<Output_Fields>();
                // Loops over the name list's count, so each value list must be at least that long.
                for (int i = 0; i < ThingName.Count; i++)
                {
                    DataItems.Add(new Output_Fields(ThingName[i], ThingValue[i].ToString("N2"), ThingEffectiveValue[i].ToString("N2")));
                }
                return DataItems;
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex resets the stack trace to this method.
                throw ex;
            }
        }

        /// <summary>
        /// Produces ten roof rows, one per zone and load case, with values preformatted as strings
        /// so that "NA" can appear in place of a number.
        /// </summary>
        List<Output_Fields> Get_Roof_ReportsFields()
        {
            try
            {
                List<string> ThingName = new List<string>();
                ThingName.Add("Zone 1, Case 1");
                ThingName.Add("Zone 1, Case 2");
                ThingName.Add("Zone 2, Case 1");
                ThingName.Add("Zone 2, Case 2");
                ThingName.Add("Zone 3, Case 1");
                ThingName.Add("Zone 3, Case 2");
                ThingName.Add("Zone 4, Case 1");
                ThingName.Add("Zone 4, Case 2");
                ThingName.Add("Zone 5, Case 1");
                ThingName.Add("Zone 5, Case 2");

                List<string> ThingValue = new List<string>();

                // Below a slope of 14, the Zone 1 and Zone 2 rows show "NA" in both columns. Zones
                // 3 to 5 are always printed, so each list still reaches ten entries.
                if (RoofSlope < 14)
                {
                    ThingValue.Add("NA");
                    ThingValue.Add("NA");
                    ThingValue.Add("NA");
                    ThingValue.Add("NA");
                }
                else
                {
                    ThingValue.Add(Zone1_LC1.ToString("N2"));
                    ThingValue.Add(Zone1_LC2.ToString("N2"));
                    ThingValue.Add(Zone2_LC1.ToString("N2"));
                    ThingValue.Add(Zone2_LC2.ToString("N2"));
                }
                ThingValue.Add(Zone3_LC1.ToString("N2"));
                ThingValue.Add(Zone3_LC2.ToString("N2"));
                ThingValue.Add(Zone4_LC1.ToString("N2"));
                ThingValue.Add(Zone4_LC2.ToString("N2"));
                ThingValue.Add(Zone5_LC1.ToString("N2"));
                ThingValue.Add(Zone5_LC2.ToString("N2"));

                List<string> ThingEffectiveValue = new List<string>();
                // The same slope test must stay in step with the value list above so that each
                // row's two columns agree.
                if (RoofSlope < 14)
                {
                    ThingEffectiveValue.Add("NA");
                    ThingEffectiveValue.Add("NA");
                    ThingEffectiveValue.Add("NA");
                    ThingEffectiveValue.Add("NA");
                }
                else
                {
                    ThingEffectiveValue.Add((Zone1_LC1 * Kzt * ExposureAdjustment).ToString("N2"));
                    ThingEffectiveValue.Add((Zone1_LC2 * Kzt * ExposureAdjustment).ToString("N2"));
                    ThingEffectiveValue.Add((Zone2_LC1 * Kzt * ExposureAdjustment).ToString("N2"));
                    ThingEffectiveValue.Add((Zone2_LC2 * Kzt * ExposureAdjustment).ToString("N2"));
                }
                ThingEffectiveValue.Add((Zone3_LC1 * Kzt * ExposureAdjustment).ToString("N2"));
                ThingEffectiveValue.Add((Zone3_LC2 * Kzt * ExposureAdjustment).ToString("N2"));
                ThingEffectiveValue.Add((Zone4_LC1 * Kzt * ExposureAdjustment).ToString("N2"));
                ThingEffectiveValue.Add((Zone4_LC2 * Kzt * ExposureAdjustment).ToString("N2"));
                ThingEffectiveValue.Add((Zone5_LC1 * Kzt * ExposureAdjustment).ToString("N2"));
                ThingEffectiveValue.Add((Zone5_LC2 * Kzt * ExposureAdjustment).ToString("N2"));

                List<Output_Fields> DataItems = new List<Output_Fields>();
                // Pairs the three ten-entry lists by position into report rows.
                for (int i = 0; i < ThingName.Count; i++)
                {
                    DataItems.Add(new Output_Fields(ThingName[i], ThingValue[i], ThingEffectiveValue[i]));
                }
                return DataItems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region InterpolateWalls
        /// <summary>
        /// Returns two wall values for the given inputs from the exposure table: index 0 is built
        /// from the lower-height rows and index 1 from the row after each of them. The caller uses
        /// them as top and bottom pressure.
        /// </summary>
        private double[] InterpolateWalls(double WindSpeed, double Ratio, double Height, string Exposure)
        {
            double[] returnVal = new double[2];

            int lowWindIndex = 0; double lowWind = 0;
            int lowHeightIndex = 0; double lowHeight = 0;

            int upperWindIndex = 0; double upperWind = 0;
            int upperHeightIndex = 0; double upperHeight = 0;

            // The new array is discarded; the chosen static table replaces it by reference. "B"
            // and "C" are matched exactly, and any other string, including null, selects the D
            // table.
            double[,] arrWallTable = new double[32, 25];

            if (Exposure == "B")
            {
                arrWallTable = _arrWall_ExpB;
            }
            else if (Exposure == "C")
            {
                arrWallTable = _arrWall_ExpC;
            }
            else
            {
                arrWallTable = _arrWall_ExpD;
            }

            // Helper lookups give the bracketing wind columns and height rows. Each wind column is
            // followed by two more columns that the code reads at offsets +1 and +2, and each
            // height row by one more row at +1.
            lowWindIndex = GetLowerWindIndex(WindSpeed);
            lowWind = GetLowerWind(WindSpeed);
            lowHeightIndex = GetLowerHeightIndex(Height);
            lowHeight = GetLowerHeight(Height);

            upperWindIndex = GetUpperWindIndex(WindSpeed);
            upperWind = GetUpperWind(WindSpeed);
            upperHeightIndex = GetUpperHeightIndex(Height);
            upperHeight = GetUpperHeight(Height);

            double Wind_Down_LowHeight, Wind_Up_LowHeight;
            double Wind_Down_DecentHeight, Wind_Up_DecentHeight;
            double Wind_Down_HighHeight, Wind_Up_HighHeight;

            // First pass: for the lower-height row and the row after it, interpolate between the
            // two wind columns at each of the three column offsets.
            double V1 = arrWallTable[lowHeightIndex, lowWindIndex];
            double V2 = arrWallTable[lowHeightIndex, upperWindIndex];
            Wind_Down_LowHeight = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[lowHeightIndex, lowWindIndex + 1];
            V2 = arrWallTable[lowHeightIndex, upperWindIndex + 1];
            Wind_Down_DecentHeight = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[lowHeightIndex, lowWindIndex + 2];
            V2 = arrWallTable[lowHeightIndex, upperWindIndex + 2];
            Wind_Down_HighHeight = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[lowHeightIndex + 1, lowWindIndex];
            V2 = arrWallTable[lowHeightIndex + 1, upperWindIndex];
            Wind_Up_LowHeight = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[lowHeightIndex + 1, lowWindIndex + 1];
            V2 = arrWallTable[lowHeightIndex + 1, upperWindIndex + 1];
            Wind_Up_DecentHeight = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[lowHeightIndex + 1, lowWindIndex + 2];
            V2 = arrWallTable[lowHeightIndex + 1, upperWindIndex + 2];
            Wind_Up_HighHeight = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);


            double Wind_Down_LowHeight_NextWind, Wind_Up_LowHeight_NextWind;
            double Wind_Down_DecentHeight_NextWind, Wind_Up_DecentHeight_NextWind;
            double Wind_Down_HighHeight_NextWind, Wind_Up_HighHeight_NextWind;

            // The same six wind interpolations are repeated for the upper-height row and the row
            // after it.
            V1 = arrWallTable[upperHeightIndex, lowWindIndex];
            V2 = arrWallTable[upperHeightIndex, upperWindIndex];
            Wind_Down_LowHeight_NextWind = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[upperHeightIndex, lowWindIndex + 1];
            V2 = arrWallTable[upperHeightIndex, upperWindIndex + 1];
            Wind_Down_DecentHeight_NextWind = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[upperHeightIndex, lowWindIndex + 2];
            V2 = arrWallTable[upperHeightIndex, upperWindIndex + 2];
            Wind_Down_HighHeight_NextWind = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[upperHeightIndex + 1, lowWindIndex];
            V2 = arrWallTable[upperHeightIndex + 1, upperWindIndex];
            Wind_Up_LowHeight_NextWind = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[upperHeightIndex + 1, lowWindIndex + 1];
            V2 = arrWallTable[upperHeightIndex + 1, upperWindIndex + 1];
            Wind_Up_DecentHeight_NextWind = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);

            V1 = arrWallTable[upperHeightIndex + 1, lowWindIndex + 2];
            V2 = arrWallTable[upperHeightIndex + 1, upperWindIndex + 2];
            Wind_Up_HighHeight_NextWind = WAnalysis.GlobalData.ClintsInterpolate(lowWind, upperWind, V1, V2, WindSpeed);


            // Second pass: for each of the six row-and-offset pairs, interpolate the wind results
            // between the lower and upper height values.
            double Final_Height_Down_LowHeight = WAnalysis.GlobalData.ClintsInterpolate(lowHeight, upperHeight,
                Wind_Down_LowHeight, Wind_Down_LowHeight_NextWind, Height);

            double Final_Height_Down_DecentHeight = WAnalysis.GlobalData.ClintsInterpolate(lowHeight, upperHeight,
                Wind_Down_DecentHeight, Wind_Down_DecentHeight_NextWind, Height);

            double Final_Height_Down_HightHeight = WAnalysis.GlobalData.ClintsInterpolate(lowHeight, upperHeight,
                Wind_Down_HighHeight, Wind_Down_HighHeight_NextWind, Height);

            double Final_Height_Up_LowHeight = WAnalysis.GlobalData.ClintsInterpolate(lowHeight, upperHeight,
                Wind_Up_LowHeight, Wind_Up_LowHeight_NextWind, Height);

            double Final_Height_Up_DecentHeight = WAnalysis.GlobalData.ClintsInterpolate(lowHeight, upperHeight,
                Wind_Up_DecentHeight, Wind_Up_DecentHeight_NextWind, Height);

            double Final_Height_Up_HighHeight = WAnalysis.GlobalData.ClintsInterpolate(lowHeight, upperHeight,
                Wind_Up_HighHeight, Wind_Up_HighHeight_NextWind, Height);

            // Column offsets 0, 1 and 2 act as ratio points 0.5, 1.0 and 2.0. Ratios below 0.5 use
            // offset 0 and above 2 use offset 2 without extrapolating. A ratio of exactly 1.0
            // falls in the 0.5 to 1.0 branch.
            if (Ratio < 0.5)
            {
                returnVal[0] = Final_Height_Down_LowHeight;
                returnVal[1] = Final_Height_Up_LowHeight;
            }
            else if (Ratio <= 1.0)
            {
                returnVal[0] = WAnalysis.GlobalData.ClintsInterpolate(0.5, 1.0, Final_Height_Down_LowHeight, Final_Height_Down_DecentHeight, Ratio);
                returnVal[1] = WAnalysis.GlobalData.ClintsInterpolate(0.5, 1.0, Final_Height_Up_LowHeight, Final_Height_Up_DecentHeight, Ratio);
            }
            else if (Ratio <= 2)
            {
                returnVal[0] = WAnalysis.GlobalData.ClintsInterpolate(1.0, 2.0, Final_Height_Down_DecentHeight, Final_Height_Down_HightHeight, Ratio);
                returnVal[1] = WAnalysis.GlobalData.ClintsInterpolate(1.0, 2.0, Final_Height_Up_DecentHeight, Final_Height_Up_HighHeight, Ratio);
            }
            else
            {
                returnVal[0] = Final_Height_Down_HightHeight;
                returnVal[1] = Final_Height_Up_HighHeight;
            }

            // Index 0 is the lower-row result and index 1 the following-row result for the chosen
            // ratio.
            return returnVal;
        }
        #endregion     
    }
}
