/*
 * Computes ten roof zone values (LC1 and LC2 for each of five zones) by interpolating tables from
 * GetRoofTable in three passes: first across wind speed, then across height, then across roof
 * slope. The bracketing helpers turn a wind speed or a height into the breakpoints just below and
 * just above it. Their index variants return matching integer positions, stepping by 3 for wind
 * and by 2 downward for height. InterpolateRoofs fetches four tables, one per wind/height corner,
 * and collapses them into one 14 by 5 array. It then picks or blends rows by slope and writes the
 * results, scaled by the report's unit pressure factor, to the class's zone fields.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WindAnalysis.WAnalysis;
using System.Windows.Forms.DataVisualization.Charting;


namespace WindAnalysis.Report.Sec27_6
{
    public partial class Sec27_6 : IReport
    {
        //Start of Figure 27.6.1 - 27.6.4 Roof Methodology


        //Perform interpolation for wind speed and roof slope
        private void InterpolateRoofs(double RoofSlope, double WindSpeed, double Height)
        {
            // Wind breakpoints are 110, 115, 120, 130, 140, 160, 180 and 200. A speed of 125 gives
            // 120 and 130. A speed on a breakpoint, such as 115, gives 115 for both bounds. Speeds
            // below 110 or above 200 clamp, so both bounds become 110 or both become 200.
            double LowerWindSpeed = GetLowerWind(WindSpeed);
            double UpperWindSpeed = GetUpperWind(WindSpeed);
            // Height breakpoints are 15, 20, then every 10 up to 160. A height of 25 gives 20 and
            // 30, and 17 gives 15 and 20. Heights outside 15 to 160 clamp to a single bound on
            // both sides.
            double LowerHeight = GetLowerHeight(Height);
            double UpperHeight = GetUpperHeight(Height);

            //Members to hold table results
            double[,] LowRS_LowWS = new double[14, 5];
            // Tables are read as [row, zone]. The slope branches below read rows in pairs per
            // slope breakpoint, with even rows for LC1 and odd rows for LC2, and the five columns
            // are zones 1 to 5. These initial allocations are replaced by the GetRoofTable
            // results, so those results must be at least 14 by 5 or the loops throw
            // IndexOutOfRangeException.
            double[,] LowRS_UpWS = new double[14, 5];
            double[,] LowRS_Left = new double[14, 5];
            double[,] LowRS_Right = new double[14, 5];
            double[,] UpRS_LowWS;
            double[,] UpRS_UpWS;
            double[,] Output = new double[14, 5];

            //For Lower RoofSlope, LowerWindSpeed and UpperWindSpeed
            LowRS_LowWS = GetRoofTable(RoofSlope, LowerWindSpeed, LowerHeight);
            // The first pair of tables is taken at the lower height and the second pair at the
            // upper height. All four calls pass the same RoofSlope, and slope is resolved
            // afterwards from the rows of the combined table.
            LowRS_UpWS = GetRoofTable(RoofSlope, UpperWindSpeed, LowerHeight);

            //Interpolate
            int i = 0;
            // i and j are reused by all three passes, and each pass covers exactly 14 rows by 5
            // columns.
            int j = 0;
            for (i = 0; i < 14; i++)
                {
                    for (j = 0; j < 5; j++)
                    {
                        // Each cell is blended between the lower-wind and upper-wind tables at the
                        // actual WindSpeed, giving one table for the lower height. When the two
                        // wind bounds coincide, both tables come from identical arguments.
                        LowRS_Left[i, j] = GlobalData.ClintsInterpolate(LowerWindSpeed, UpperWindSpeed, LowRS_LowWS[i, j], LowRS_UpWS[i, j], WindSpeed);
                    }
                }

            // These two tables differ from the first pair only in height: they use UpperHeight
            // with the same two wind speeds.
            UpRS_LowWS = GetRoofTable(RoofSlope, LowerWindSpeed, UpperHeight);
            UpRS_UpWS = GetRoofTable(RoofSlope, UpperWindSpeed, UpperHeight);

            for (i = 0; i < 14; i++)
            {
                for (j = 0; j < 5; j++)
                {
                    // LowRS_Right holds the wind-interpolated table for the upper height. Both it
                    // and LowRS_Left must be filled before the height pass reads them.
                    LowRS_Right[i, j] = GlobalData.ClintsInterpolate(LowerWindSpeed, UpperWindSpeed, UpRS_LowWS[i, j], UpRS_UpWS[i, j], WindSpeed);
                }
            }

            //Interpolate Height

            for (i = 0; i < 14; i++)
            {
                for (j = 0; j < 5; j++)
                {
                    // The height pass combines the two wind-interpolated tables, so Output
                    // reflects both WindSpeed and Height. With Height 25, for example, it blends
                    // the 20 and 30 tables at 25.
                    Output[i, j] = GlobalData.ClintsInterpolate(LowerHeight, UpperHeight, LowRS_Left[i, j], LowRS_Right[i, j], Height);
                }
            }


            //Interpolate Roof Slopes
            if (RoofSlope <= 9.46)
            {
                //Zone 1
                Zone1_LC1 = Output[0, 0];
                // At or below the first slope breakpoint, 9.46, the rows for that breakpoint are
                // used unchanged (row 0 for LC1, row 1 for LC2). Flatter slopes, including zero or
                // negative input, are therefore not extrapolated.
                Zone1_LC2 = Output[1, 0];
                //Zone 2
                Zone2_LC1 = Output[0, 1];
                Zone2_LC2 = Output[1, 1];
                //Zone 3
                Zone3_LC1 = Output[0, 2];
                Zone3_LC2 = Output[1, 2];
                //Zone 4
                Zone4_LC1 = Output[0, 3];
                Zone4_LC2 = Output[1, 3];
                //Zone 5
                Zone5_LC1 = Output[0, 4];
                Zone5_LC2 = Output[1, 4];

            }
            else if (RoofSlope <= 14.00)
            {
                //Zone 1
                Zone1_LC1 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[0, 0], Output[2, 0], RoofSlope);
                // Each middle branch blends breakpoint k's rows (2k, 2k+1) with breakpoint k+1's
                // rows (2k+2, 2k+3). LC1 pairs even rows, LC2 pairs odd rows, and the zone stays
                // the column. Here k is 0 and the bounds are 9.46 and 14.00.
                Zone1_LC2 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[1, 0], Output[3, 0], RoofSlope);
                //Zone 2
                Zone2_LC1 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[0, 1], Output[2, 1], RoofSlope);
                Zone2_LC2 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[1, 1], Output[3, 1], RoofSlope);
                //Zone 3
                Zone3_LC1 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[0, 2], Output[2, 2], RoofSlope);
                Zone3_LC2 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[1, 2], Output[3, 2], RoofSlope);
                //Zone 4
                Zone4_LC1 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[0, 3], Output[2, 3], RoofSlope);
                Zone4_LC2 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[1, 3], Output[3, 3], RoofSlope);
                //Zone 5
                Zone5_LC1 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[0, 4], Output[2, 4], RoofSlope);
                Zone5_LC2 = GlobalData.ClintsInterpolate(9.46, 14.00, Output[1, 4], Output[3, 4], RoofSlope);

            }
            else if (RoofSlope <= 18.4)
            {
                //Zone 1
                Zone1_LC1 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[2, 0], Output[4, 0], RoofSlope);
                // A slope of 16.2 lands in this branch. Each LC1 value is taken between rows 2 and
                // 4, and each LC2 value between rows 3 and 5, at 16.2, which lies midway between
                // 14.00 and 18.40.
                Zone1_LC2 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[3, 0], Output[5, 0], RoofSlope);
                //Zone 2
                Zone2_LC1 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[2, 1], Output[4, 1], RoofSlope);
                Zone2_LC2 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[3, 1], Output[5, 1], RoofSlope);
                //Zone 3
                Zone3_LC1 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[2, 2], Output[4, 2], RoofSlope);
                Zone3_LC2 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[3, 2], Output[5, 2], RoofSlope);
                //Zone 4
                Zone4_LC1 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[2, 3], Output[4, 3], RoofSlope);
                Zone4_LC2 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[3, 3], Output[5, 3], RoofSlope);
                //Zone 5
                Zone5_LC1 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[2, 4], Output[4, 4], RoofSlope);
                Zone5_LC2 = GlobalData.ClintsInterpolate(14.00, 18.40, Output[3, 4], Output[5, 4], RoofSlope);
            }

            else if (RoofSlope <= 22.6)
            {
                //Zone 1
                Zone1_LC1 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[4, 0], Output[6, 0], RoofSlope);
                // Breakpoints 18.40 and 22.6 map to row pairs 4/5 and 6/7. The branches are tested
                // in ascending order, so a slope exactly on a breakpoint such as 18.4 falls into
                // the lower branch, at that branch's upper bound.
                Zone1_LC2 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[5, 0], Output[7, 0], RoofSlope);
                //Zone 2
                Zone2_LC1 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[4, 1], Output[6, 1], RoofSlope);
                Zone2_LC2 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[5, 1], Output[7, 1], RoofSlope);
                //Zone 3
                Zone3_LC1 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[4, 2], Output[6, 2], RoofSlope);
                Zone3_LC2 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[5, 2], Output[7, 2], RoofSlope);
                //Zone 4
                Zone4_LC1 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[4, 3], Output[6, 3], RoofSlope);
                Zone4_LC2 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[5, 3], Output[7, 3], RoofSlope);
                //Zone 5
                Zone5_LC1 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[4, 4], Output[6, 4], RoofSlope);
                Zone5_LC2 = GlobalData.ClintsInterpolate(18.40, 22.6, Output[5, 4], Output[7, 4], RoofSlope);
            }
            else if (RoofSlope <= 26.6)
            {
                //Zone 1
                Zone1_LC1 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[6, 0], Output[8, 0], RoofSlope);
                // Rows 6/7 and 8/9 correspond to breakpoints 22.6 and 26.6.
                Zone1_LC2 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[7, 0], Output[9, 0], RoofSlope);
                //Zone 2
                Zone2_LC1 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[6, 1], Output[8, 1], RoofSlope);
                Zone2_LC2 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[7, 1], Output[9, 1], RoofSlope);
                //Zone 3
                Zone3_LC1 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[6, 2], Output[8, 2], RoofSlope);
                Zone3_LC2 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[7, 2], Output[9, 2], RoofSlope);
                //Zone 4
                Zone4_LC1 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[6, 3], Output[8, 3], RoofSlope);
                Zone4_LC2 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[7, 3], Output[9, 3], RoofSlope);
                //Zone 5
                Zone5_LC1 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[6, 4], Output[8, 4], RoofSlope);
                Zone5_LC2 = GlobalData.ClintsInterpolate(22.6, 26.6, Output[7, 4], Output[9, 4], RoofSlope);
            }
            else if (RoofSlope <= 36.9)
            {
                //Zone 1
                Zone1_LC1 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[8, 0], Output[10, 0], RoofSlope);
                // Rows 8/9 and 10/11 correspond to breakpoints 26.6 and 36.9, the widest slope
                // interval in the chain.
                Zone1_LC2 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[9, 0], Output[11, 0], RoofSlope);
                //Zone 2
                Zone2_LC1 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[8, 1], Output[10, 1], RoofSlope);
                Zone2_LC2 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[9, 1], Output[11, 1], RoofSlope);
                //Zone 3
                Zone3_LC1 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[8, 2], Output[10, 2], RoofSlope);
                Zone3_LC2 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[9, 2], Output[11, 2], RoofSlope);
                //Zone 4
                Zone4_LC1 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[8, 3], Output[10, 3], RoofSlope);
                Zone4_LC2 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[9, 3], Output[11, 3], RoofSlope);
                //Zone 5
                Zone5_LC1 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[8, 4], Output[10, 4], RoofSlope);
                Zone5_LC2 = GlobalData.ClintsInterpolate(26.6, 36.9, Output[9, 4], Output[11, 4], RoofSlope);
            }
            else if (RoofSlope < 45.0)
            {
                //Zone 1
                Zone1_LC1 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[10, 0], Output[12, 0], RoofSlope);
                // The last interval uses rows 10/11 and 12/13, the final pair in a 14-row table.
                // Its test is strict, so a slope of exactly 45.0 goes to the clamping branch
                // below.
                Zone1_LC2 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[11, 0], Output[13, 0], RoofSlope);
                //Zone 2
                Zone2_LC1 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[10, 1], Output[12, 1], RoofSlope);
                Zone2_LC2 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[11, 1], Output[13, 1], RoofSlope);
                //Zone 3
                Zone3_LC1 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[10, 2], Output[12, 2], RoofSlope);
                Zone3_LC2 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[11, 2], Output[13, 2], RoofSlope);
                //Zone 4
                Zone4_LC1 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[10, 3], Output[12, 3], RoofSlope);
                Zone4_LC2 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[11, 3], Output[13, 3], RoofSlope);
                //Zone 5
                Zone5_LC1 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[10, 4], Output[12, 4], RoofSlope);
                Zone5_LC2 = GlobalData.ClintsInterpolate(36.9, 45.0, Output[11, 4], Output[13, 4], RoofSlope);
            }
            else
            {
                //Zone 1
                Zone1_LC1 = Output[12, 0];
                // Slopes of 45.0 and above reuse the last breakpoint's rows 12 and 13 unchanged,
                // mirroring the clamp at the low end.
                Zone1_LC2 = Output[13, 0];
                //Zone 2
                Zone2_LC1 = Output[12, 1];
                Zone2_LC2 = Output[13, 1];
                //Zone 3
                Zone3_LC1 = Output[12, 2];
                Zone3_LC2 = Output[13, 2];
                //Zone 4
                Zone4_LC1 = Output[12, 3];
                Zone4_LC2 = Output[13, 3];
                //Zone 5
                Zone5_LC1 = Output[12, 4];
                Zone5_LC2 = Output[13, 4];
            }

            // Scaling happens once, after whichever branch ran has freshly assigned all ten zone
            // fields, so a repeated call to InterpolateRoofs does not compound the factor. If
            // these lines moved before the branches, the branch assignments would overwrite the
            // scaled values.
            Zone1_LC1 = Zone1_LC1 * GlobalData._GlobalReport.UnitPressureValue;
            Zone1_LC2 = Zone1_LC2 * GlobalData._GlobalReport.UnitPressureValue;
            Zone2_LC1 = Zone2_LC1 * GlobalData._GlobalReport.UnitPressureValue;
            Zone2_LC2 = Zone2_LC2 * GlobalData._GlobalReport.UnitPressureValue;
            Zone3_LC1 = Zone3_LC1 * GlobalData._GlobalReport.UnitPressureValue;
            Zone3_LC2 = Zone3_LC2 * GlobalData._GlobalReport.UnitPressureValue;
            Zone4_LC1 = Zone4_LC1 * GlobalData._GlobalReport.UnitPressureValue;
            Zone4_LC2 = Zone4_LC2 * GlobalData._GlobalReport.UnitPressureValue;
            Zone5_LC1 = Zone5_LC1 * GlobalData._GlobalReport.UnitPressureValue;
            Zone5_LC2 = Zone5_LC2 * GlobalData._GlobalReport.UnitPressureValue;

        }
        
        //Get Index for Upper or Lower Wind speed from Table 26.11
        private int GetLowerWindIndex(double WindSpeed)
        {

            // The thresholds match GetLowerWind, so the value 110 pairs with 1, 115 with 4, and so
            // on in steps of 3 up to 200 at 22. For the same speed both methods agree: 125 gives 7
            // here and 120 there.
            if (WindSpeed < 115)
            {
                return 1;
            }
            else if (WindSpeed < 120)
            {
                return 4;
            }
            else if (WindSpeed < 130)
            {
                return 7;
            }
            else if (WindSpeed < 140)
            {
                return 10;
            }
            else if (WindSpeed < 160)
            {
                return 13;
            }
            else if (WindSpeed < 180)
            {
                return 16;
            }
            else if (WindSpeed < 200)
            {
                return 19;
            }
            else
                return 22;

        }

        //Get Lower Wind Speed Value from Table 26.11
        private double GetLowerWind(double WindSpeed)
        {

            // Returns the largest breakpoint not above WindSpeed by testing strict upper limits in
            // ascending order. A speed of exactly 130 fails the < 130 test and returns 130, and
            // anything below 110 still returns 110.
            if (WindSpeed < 115)
            {
                return 110;
            }
            else if (WindSpeed < 120)
            {
                return 115;
            }
            else if (WindSpeed < 130)
            {
                return 120;
            }
            else if (WindSpeed < 140)
            {
                return 130;
            }
            else if (WindSpeed < 160)
            {
                return 140;
            }
            else if (WindSpeed < 180)
            {
                return 160;
            }
            else if (WindSpeed < 200)
            {
                return 180;
            }
            else
                return 200;

        }

        //Get Upper Wind speed index from Table 26.11
        private int GetUpperWindIndex(double WindSpeed)
        {

            // Mirrors GetLowerWindIndex but tests from the top down with strict greater-than. A
            // speed on a breakpoint therefore gets the same index on both sides: 130 gives 10 in
            // both, while 131 gives 13 here.
            if (WindSpeed > 180)
            {
                return 22;
            }
            else if (WindSpeed > 160)
            {
                return 19;
            }
            else if (WindSpeed > 140)
            {
                return 16;
            }
            else if (WindSpeed > 130)
            {
                return 13;
            }
            else if (WindSpeed > 120)
            {
                return 10;
            }
            else if (WindSpeed > 115)
            {
                return 7;
            }
            else if (WindSpeed > 110)
            {
                return 4;
            }
            else
                return 1;

        }

        //Get Upper Wind speed value from Table 26.11
        private double GetUpperWind(double WindSpeed)
        {

            // Returns the smallest breakpoint not below WindSpeed. Every speed above 180 returns
            // 200, so speeds beyond 200 are not extrapolated, and speeds at or below 110 return
            // 110.
            if (WindSpeed > 180)
            {
                return 200;
            }
            else if (WindSpeed > 160)
            {
                return 180;
            }
            else if (WindSpeed > 140)
            {
                return 160;
            }
            else if (WindSpeed > 130)
            {
                return 140;
            }
            else if (WindSpeed > 120)
            {
                return 130;
            }
            else if (WindSpeed > 115)
            {
                return 120;
            }
            else if (WindSpeed > 110)
            {
                return 115;
            }
            else
                return 110;
        }

        //Get Lower Height index from Table 27.6-1
        private int GetLowerHeightIndex(double Height)
        {
            // Height indices run backwards: 15 maps to 30, 20 to 28, and each further 10 lowers
            // the index by 2 until 160 maps to 0. The thresholds match GetLowerHeight, so 25 gives
            // 28 here and 20 there.
            if (Height < 20.0)
            {
                return 30;
            }
            else if (Height < 30.0)
            {
                return 28;
            }
            else if (Height < 40.0)
            {
                return 26;
            }
            else if (Height < 50.0)
            {
                return 24;
            }
            else if (Height < 60.0)
            {
                return 22;
            }
            else if (Height < 70.0)
            {
                return 20;
            }
            else if (Height < 80.0)
            {
                return 18;
            }
            else if (Height < 90.0)
            {
                return 16;
            }
            else if (Height < 100.0)
            {
                return 14;
            }
            else if (Height < 110.0)
            {
                return 12;
            }
            else if (Height < 120.0)
            {
                return 10;
            }
            else if (Height < 130.0)
            {
                return 8;
            }
            else if (Height < 140.0)
            {
                return 6;
            }
            else if (Height < 150.0)
            {
                return 4;
            }
            else if (Height < 160.0)
            {
                return 2;
            }
            else
                return 0;

        }

        //Get Lower Height Value from Table 27.6-1
        private double GetLowerHeight(double Height)
        {
            // The first interval runs from 15 to 20 rather than spanning 10. Any height under 20,
            // including zero or negative, returns 15, and heights of 160 or more return 160.
            if (Height < 20.0)
            {
                return 15;
            }
            else if (Height < 30.0)
            {
                return 20;
            }
            else if (Height < 40.0)
            {
                return 30;
            }
            else if (Height < 50.0)
            {
                return 40;
            }
            else if (Height < 60.0)
            {
                return 50;
            }
            else if (Height < 70.0)
            {
                return 60;
            }
            else if (Height < 80.0)
            {
                return 70;
            }
            else if (Height < 90.0)
            {
                return 80;
            }
            else if (Height < 100.0)
            {
                return 90;
            }
            else if (Height < 110.0)
            {
                return 100;
            }
            else if (Height < 120.0)
            {
                return 110;
            }
            else if (Height < 130.0)
            {
                return 120;
            }
            else if (Height < 140.0)
            {
                return 130;
            }
            else if (Height < 150.0)
            {
                return 140;
            }
            else if (Height < 160.0)
            {
                return 150;
            }
            else
                return 160;
        }

        //Get Upper Height Index from Table 27.6-1
        private int GetUpperHeightIndex(double Height)
        {

            // Tests from the top down with strict greater-than, so a height on a breakpoint gets
            // the same index as GetLowerHeightIndex. A height of 30 gives 26 in both, while 25
            // gives 26 here and 28 there.
            if (Height > 150.0)
            {
                return 0;
            }
            else if (Height > 140.0)
            {
                return 2;
            }
            else if (Height > 130.0)
            {
                return 4;
            }
            else if (Height > 120.0)
            {
                return 6;
            }
            else if (Height > 110.0)
            {
                return 8;
            }
            else if (Height > 100.0)
            {
                return 10;
            }
            else if (Height > 90.0)
            {
                return 12;
            }
            else if (Height > 80.0)
            {
                return 14;
            }
            else if (Height > 70.0)
            {
                return 16;
            }
            else if (Height > 60.0)
            {
                return 18;
            }
            else if (Height > 50.0)
            {
                return 20;
            }
            else if (Height > 40.0)
            {
                return 22;
            }
            else if (Height > 30.0)
            {
                return 24;
            }
            else if (Height > 20.0)
            {
                return 26;
            }
            else if (Height > 15.0)
            {
                return 28;
            }
            else
                return 30;
        }

        //Get Upper Height from Table 27.6-1
        private double GetUpperHeight(double Height)
        {
            // Returns the smallest breakpoint not below Height: 25 returns 30 and 30 returns 30.
            // Every height above 150, such as 150.5 or 500, returns 160, so larger heights clamp.
            if (Height > 150.0)
            {
                return 160;
            }
            else if (Height > 140.0)
            {
                return 150;
            }
            else if (Height > 130.0)
            {
                return 140;
            }
            else if (Height > 120.0)
            {
                return 130;
            }
            else if (Height > 110.0)
            {
                return 120;
            }
            else if (Height > 100.0)
            {
                return 110;
            }
            else if (Height > 90.0)
            {
                return 100;
            }
            else if (Height > 80.0)
            {
                return 90;
            }
            else if (Height > 70.0)
            {
                return 80;
            }
            else if (Height > 60.0)
            {
                return 70;
            }
            else if (Height > 50.0)
            {
                return 60;
            }
            else if (Height > 40.0)
            {
                return 50;
            }
            else if (Height > 30.0)
            {
                return 40;
            }
            else if (Height > 20.0)
            {
                return 30;
            }
            else if (Height > 15.0)
            {
                // Heights above 15 up to 20 round up to 20 here, while GetLowerHeight returns 15
                // for those under 20. A height of exactly 20 returns 20 from both methods.
                return 20;

            }
            else
                return 15;

        }
    }
}
