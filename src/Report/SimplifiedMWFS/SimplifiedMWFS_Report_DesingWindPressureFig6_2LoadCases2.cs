/*
 * Builds the per-location rows of a design wind pressure report for one roof load case: eight
 * zones plus two overhang entries each get a tabulated base pressure, an importance factor, a
 * height adjustment factor and a final pressure. Each location's base pressure comes from its own
 * three-row table, which GetPs30Zone interpolates first across basic wind speed and then across
 * roof angle, using the brackets found by SetColIndex and SetRowIndex. The height factor is
 * interpolated the same way, from a mean-roof-height table and an exposure-category column. Every
 * input is read from the shared GlobalData report objects. The four public lists are index-aligned
 * with Location, so entry i in each list belongs to the same location.
 */
using System;
using System.Collections.Generic;

namespace WindAnalysis.Report.SimplifiedMWFS
{
    internal class SimplifiedMWFS_Report_DesingWindPressureFig6_2LoadCases2
    {
        /// <summary>
        /// The order here fixes the index used by every other list: Ps30ZoneList adds its values in
        /// this same sequence, and EndingP walks this list's Count to pair them up.
        /// </summary>
        List<string> _lstLocation = new List<string> { "Zone A", "Zone B", "Zone C", "Zone D", "Zone E", "Zone F", "Zone G", "Zone H", "Eoh", "Goh" };
        /// <summary>
        /// These caches are filled by the property getters below, and EndingP reuses any that are
        /// non-empty instead of recomputing them.
        /// </summary>
        List<float> _lstPs30Zone = new List<float>();
        List<float> _lstI = new List<float>();
        List<float> _lstAdustmentFactor = new List<float>();
        List<float> _lstEndingP = new List<float>();
        public List<string> Location
        {
            get { return _lstLocation; }
        }
        //PS30z
        public List<float> Ps30ZoneList
        {
            get
            {
                // The list is cleared and rebuilt on every read, so it reflects the current global
                // roof angle and wind speed. The same instance is returned each time, so a caller
                // holding an earlier reference sees its contents change.
                _lstPs30Zone.Clear();
                _lstPs30Zone.Add(GetPs30ZoneALoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneBLoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneCLoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneDLoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneELoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneFLoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneGLoadCase2());
                _lstPs30Zone.Add(GetPs30ZoneHLoadCase2());
                // The two overhang entries come last, matching Eoh and Goh at indexes 8 and 9 of
                // Location.
                _lstPs30Zone.Add(GetOverhangEoh());
                _lstPs30Zone.Add(GetOverhangGoh());

                return _lstPs30Zone;
            }
        }
        //Importance Factor
        public List<float> I
        {
            get
            {
                _lstI.Clear();
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    // Every location gets the same value: the global importance factor rounded to
                    // two decimals, e.g. 1.157 becomes 1.16.
                    _lstI.Add(Convert.ToSingle(Math.Round(WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.ImportanceFactor,2)));
                }
                return _lstI;
            }
        }
        //Adjustment factor for building height
        public List<float> AdustmentFactor
        {
            get
            {
                // The factor is computed once before the loop and then copied into one slot per
                // location.
                float factor = GetAdustmentFactor();
                _lstAdustmentFactor.Clear();

                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    _lstAdustmentFactor.Add(factor);
                }

                return _lstAdustmentFactor;
            }
        }

        //Ending Pressure
        public List<float> EndingP
        {
            get
            {
                float ps30Zone;
                float adustmentFactor;
                float importanceFactor;
                float endingP;

                if (_lstPs30Zone.Count == 0) { _lstPs30Zone = Ps30ZoneList; }
                if (_lstAdustmentFactor.Count == 0) { _lstAdustmentFactor = AdustmentFactor; }
                if (_lstI.Count == 0) { _lstI = I; }
                _lstEndingP.Clear();

                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    ps30Zone = _lstPs30Zone[i];
                    adustmentFactor = _lstAdustmentFactor[i];
                    importanceFactor = _lstI[i];

                    // The product p = ps30 × I × adjustment × Kzt is raised in magnitude to
                    // MinPressure while keeping its sign. With MinPressure 10, p = -4 gives -10
                    // and p = 12 stays 12. A zero product gives Math.Sign 0 and so stays 0.
                    endingP =  Math.Abs(ps30Zone * importanceFactor * adustmentFactor * WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.Kzt) <  WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure?Math.Sign(ps30Zone * importanceFactor * adustmentFactor * WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.Kzt) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure:(ps30Zone * importanceFactor * adustmentFactor * WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.Kzt);
                    _lstEndingP.Add(endingP);
                }

                return _lstEndingP;
            }
        }

        /// <summary>
        /// Clamps roofAngle1 to 5..30 and picks the table rows that bracket it. An angle from 25 up
        /// to 30 uses rows 1 and 2 with angles 25 and 30; exactly 30 uses row 2 for both with both
        /// angles 30. For angles under 25 neither branch runs, so rowIndex1 and roofAngle2 keep the
        /// values passed in and rowIndex2 becomes rowIndex1 + 1.
        /// </summary>
        private static void SetRowIndex(ref float roofAngle1, ref float roofAngle2, ref int rowIndex1, ref int rowIndex2)
        {
            float roofAngle = roofAngle1 > 30.0f ? 30.0f : roofAngle1;
            roofAngle1 = roofAngle1 <= 5.0f ? 5.0f : roofAngle;

            if (roofAngle1 >= 25 && roofAngle1 < 30)
            {
                rowIndex1 = 1;
                roofAngle1 = 25;
                roofAngle2 = 30;
            }
            else if (roofAngle1 >= 30)
            {
                rowIndex1 = 2;
                roofAngle1 = 30;
                roofAngle2 = 30;
            }

            if (rowIndex1 == 2)
            {
                // Row 2 is the last table row, so the upper bracket repeats it instead of stepping
                // past the array.
                rowIndex2 = 2;
            }
            else
            {
                rowIndex2 = rowIndex1 + 1;
            }
        }

        /// <summary>
        /// Snaps windSpeed1 down to the table speed at or below it and sets windSpeed2 to the next
        /// table speed. colIndex1 is the matching column (85 → 1 up to 170 → 12) and colIndex2 the
        /// next one; for 115 the result is columns 5 and 6 with speeds 110 and 120. Speeds of 170
        /// or more use column 12 twice; below 85 no branch runs and the ref arguments keep their
        /// incoming values.
        /// </summary>
        private static void SetColIndex(ref float windSpeed1, ref float windSpeed2, ref int colIndex1, ref int colIndex2)
        {
            if (windSpeed1 >= 85.0f && windSpeed1 < 90.0f)
            {
                colIndex1 = 1;
                windSpeed1 = 85.0f;
                windSpeed2 = 90.0f;
            }
            else if (windSpeed1 >= 90.0f && windSpeed1 < 100.0f)
            {
                colIndex1 = 2;
                windSpeed1 = 90.0f;
                windSpeed2 = 100.0f;
            }
            else if (windSpeed1 >= 100.0f && windSpeed1 < 105.0f)
            {
                colIndex1 = 3;
                windSpeed1 = 100.0f;
                windSpeed2 = 105.0f;
            }
            else if (windSpeed1 >= 105.0f && windSpeed1 < 110.0f)
            {
                colIndex1 = 4;
                windSpeed1 = 105.0f;
                windSpeed2 = 110.0f;
            }
            else if (windSpeed1 >= 110.0f && windSpeed1 < 120.0f)
            {
                colIndex1 = 5;
                windSpeed1 = 110.0f;
                windSpeed2 = 120.0f;
            }
            else if (windSpeed1 >= 120.0f && windSpeed1 < 125.0f)
            {
                colIndex1 = 6;
                windSpeed1 = 120.0f;
                windSpeed2 = 125.0f;
            }
            else if (windSpeed1 >= 125.0f && windSpeed1 < 130.0f)
            {
                colIndex1 = 7;
                windSpeed1 = 125.0f;
                windSpeed2 = 130.0f;
            }
            else if (windSpeed1 >= 130.0f && windSpeed1 < 140.0f)
            {
                colIndex1 = 8;
                windSpeed1 = 130.0f;
                windSpeed2 = 140.0f;
            }
            else if (windSpeed1 >= 140.0f && windSpeed1 < 145.0f)
            {
                colIndex1 = 9;
                windSpeed1 = 140.0f;
                windSpeed2 = 145.0f;
            }
            else if (windSpeed1 >= 145.0f && windSpeed1 < 150.0f)
            {
                colIndex1 = 10;
                windSpeed1 = 145.0f;
                windSpeed2 = 150.0f;
            }
            else if (windSpeed1 >= 150.0f && windSpeed1 < 170.0f)
            {
                colIndex1 = 11;
                windSpeed1 = 150.0f;
                windSpeed2 = 170.0f;
            }
            else if (windSpeed1 >= 170.0f)
            {
                colIndex1 = 12;
                windSpeed1 = 170.0f;
                windSpeed2 = 170.0f;
            }

            // Column 12 is the last, so it pairs with itself.
            if (colIndex1 == 12)
            {
                colIndex2 = 12;
            }
            else
            {
                colIndex2 = colIndex1 + 1;
            }
        }

        /// <summary>
        /// Does two-step linear interpolation on a table whose row 0 holds the speeds 85..170 in
        /// columns 1..12 and whose column 0 holds the roof angles of rows 1 and 2. The result is
        /// scaled by the global UnitPressureValue. Any exception, such as an out-of-range index or
        /// a missing global object, returns 0.
        /// </summary>
        private float GetPs30Zone(float[,] arrHZPressureZoneLoadCase)
        {
            float zone = 0.0f;
            try
            {
                float roofAngleCal1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.RoofAngle;
                float roofAngle = roofAngleCal1 > 30.0f ? 30.0f : roofAngleCal1;
                // The angle is clamped to 5..30 here. roofAngleCal keeps this clamped value for
                // the final step, because SetRowIndex overwrites roofAngleCal1 with the lower
                // bracket angle.
                roofAngleCal1 = roofAngleCal1 <= 5.0f ? 5.0f : roofAngle;

                float roofAngleCal = roofAngleCal1;
                float roofAngleCal2 = 0.0f;

                float windSpeedCal1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BasicWindSpeed;
                // windSpeedCal keeps the actual speed, since SetColIndex replaces windSpeedCal1
                // with the lower bracket speed.
                float windSpeedCal = WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BasicWindSpeed;
                float windSpeedCal2 = 0.0f;

                int rowIndex1 = 0;
                int rowIndex2 = 0;
                int colIndex1 = 0;
                int colIndex2 = 0;

                SetRowIndex(ref roofAngleCal1, ref roofAngleCal2, ref rowIndex1, ref rowIndex2);
                SetColIndex(ref windSpeedCal1, ref windSpeedCal2, ref colIndex1, ref colIndex2);

                // a1 and a2 are the lower and upper speed values on the lower angle row; a3 and a4
                // are the same pair on the upper angle row.
                float a1 = arrHZPressureZoneLoadCase[rowIndex1, colIndex1];
                float a2 = arrHZPressureZoneLoadCase[rowIndex1, colIndex2];
                float a3 = arrHZPressureZoneLoadCase[rowIndex2, colIndex1];
                float a4 = arrHZPressureZoneLoadCase[rowIndex2, colIndex2];

                float slopeCal1 = 0.0f;
                float slopeCal3 = 0.0f;
                float slopeCal5 = 0.0f;
                float slopeCal2 = 0.0f;
                float slopeCal4 = 0.0f;
                float slopeCal6 = 0.0f;
                float slopeCal7 = 0.0f;
                float slopeCal8 = 0.0f;

                // At 170 and above both speed brackets are the same column, so the slope is set to
                // 0 instead of dividing by zero, and any higher speed gets the 170 entry.
                if (windSpeedCal1 >= 170.0f)
                {
                    slopeCal1 = 0.0f;
                    slopeCal2 = 0.0f;
                }
                else
                {
                    // This fits a line through (speed1, a1) and (speed2, a2); slopeCal3 and
                    // slopeCal4 are the intercepts and slopeCal5 and slopeCal6 the values at the
                    // actual speed. For zone A at 30° and speed 115: (21.6 - 25.7)/(110 - 120) =
                    // 0.41, intercept 21.6 - 45.1 = -23.5, value 0.41 × 115 - 23.5 = 23.65.
                    slopeCal1 = (a1 - a2) / (windSpeedCal1 - windSpeedCal2);
                    slopeCal2 = (a3 - a4) / (windSpeedCal1- windSpeedCal2);
                }

                slopeCal3 = a1 - slopeCal1 * windSpeedCal1;
                slopeCal4 = a3 - slopeCal2 * windSpeedCal1;

                slopeCal5 = slopeCal1 * windSpeedCal + slopeCal3;
                slopeCal6 = slopeCal2 * windSpeedCal + slopeCal4;

                // At 30° both angle brackets are 30, so the angle slope is 0 and the result is
                // slopeCal5 directly, as in the 23.65 example.
                if (roofAngleCal1 >= 30.0f)
                {
                    slopeCal7 = 0.0f;
                }
                else
                {
                    // The result is linear in angle between the two speed-interpolated values. For
                    // zone E at 27.5° and speed 90, the row values -2.7 at 25° and 5.6 at 30° give
                    // slope (-2.7 - 5.6)/(25 - 30) = 1.66 and intercept -44.2. The result is 1.66
                    // × 27.5 - 44.2 = 1.45, the midpoint.
                    slopeCal7 = (slopeCal5 - slopeCal6) / (roofAngleCal1 - roofAngleCal2);
                }

                slopeCal8 = slopeCal5 - slopeCal7 * roofAngleCal1;
                zone = (slopeCal7 * roofAngleCal + slopeCal8) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                return zone;
            }
            catch
            {
                // zone is still 0 here, because it is assigned only just before the normal return.
                return zone;
            }
        }

        private float GetPs30ZoneALoadCase2()
        {
            // Row 1 of this table is all zeros, so between 25° and 30° the value rises linearly
            // from 0 to the 30° row.
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},     //A
                                                                {25, 0.0f  , 0.0f , 0.0f  ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f } , 
                                                                {30, 12.9f , 14.4f, 17.8f ,  19.6f,  21.6f,  25.7f,  27.9f,  30.1f,  35.0f,  37.5f,  40.1f,  51.5f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneBLoadCase2()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, 0.0f  , 0.0f , 0.0f  ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f } , 
                                                                {30, 8.8f  , 9.9f , 12.2f ,  13.5f,  14.8f,  17.6f,  19.1f,  20.6f,  23.9f,  25.6f,  27.4f,  35.2f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneCLoadCase2()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, 0.0f  , 0.0f , 0.0f  ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f } , 
                                                                {30, 10.2f , 11.5f, 14.2f ,  15.7f,  17.2f,  20.4f,  22.1f,  24.0f,  27.8f,  29.8f,  31.9f,  41.0f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneDLoadCase2()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, 0.0f  , 0.0f , 0.0f  ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f ,  0.0f } , 
                                                                {30, 7.0f  , 7.9f , 9.8f ,  10.8f,  11.8f,  14.0f,  15.2f,  16.5f,  19.1f,  20.5f,  22.0f,  28.2f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneELoadCase2()
        {
            // The two rows have opposite signs, so between 25° and 30° the interpolated pressure
            // crosses zero, as in the 1.45 example.
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, -2.4f , -2.7f, -3.4f ,  -3.7f,  -4.1f,  -4.8f, -5.2f ,  -5.7f,  -6.6f, -7.1f , -7.5f,  -9.7f } , 
                                                                {30, 5.0f  , 5.6f , 6.9f  ,  7.6f ,  8.3f ,  9.9f , 10.7f ,  11.6f,  13.4f, 14.4f , 15.4f,  19.8f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneFLoadCase2()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, -4.7f , -5.3f, -6.6f ,  -7.3f,  -7.9f,  -9.4f, -10.2f,  -11.1f, -12.8f, -13.7f, -14.7f , -18.9f } , 
                                                                {30, -3.9f , -4.3f, -5.3f ,  -5.8f,  -6.5f,  -7.7f,  -8.4f,  -9.0f , -10.5f, -11.3f, -12.0f , -15.4f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneGLoadCase2()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, -0.7f , -0.7f, -0.9f ,  -1.0f ,  -1.1f,  -1.3f, -1.4f ,  -1.5f, -1.8f , -1.9f, -2.1f , -2.6f } , 
                                                                {30, 4.3f  , 4.8f , 5.9f ,   6.5f,   7.2f,   8.6f,  9.3f ,   10f , 11.7f , 12.6f, 13.4f , 17.2f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetPs30ZoneHLoadCase2()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, -3f   , -3.4f , -4.2f,  -4.6f,  -5.1f,  -6.0f, -6.5f,  -7.1f, -8.2f , -8.8f, -9.4f , -12.1f } , 
                                                                {30, -2.8f  , -3.1f , -3.8f,  -4.2f,  -4.6f,  -5.5f, -6.0f,  -6.4f, -7.5f , -8.0f, -8.6f , -11 } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetOverhangEoh()
        {
            // The layout is the same as the zone tables; only the 30° row is non-zero.
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, 0.0f   , 0.0f  , 0.0f ,  0.0f,  0.0f,  0.0f,  0.0f,  0.0f, 0.0f , 0.0f, 0.0f , 0.0f } , 
                                                                {30, -4.5f   , -5.1f  , -6.3f,  -6.9f,  -7.6f,  -9.0f, -9.8f, -10.6f, -12.3f , -13.2f, -14.1f , -18.1f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        private float GetOverhangGoh()
        {
            float[,] arrHZPressureZoneLoadCase = new float[,] { {0, 85, 90, 100, 105, 110, 120, 125, 130, 140, 145, 150, 170},
                                                                {25, 0.0f   , 0.0f  , 0.0f ,  0.0f,  0.0f,  0.0f,  0.0f,  0.0f, 0.0f , 0.0f, 0.0f , 0.0f } , 
                                                                {30, -5.2f   , -5.8f  , -7.2f, -7.9f,  -8.7f, -10.3f, -11.2f, -12.1f, -14 , -15, -16.1f , -20.7f } };
            float zone = GetPs30Zone(arrHZPressureZoneLoadCase);
            return zone;
        }

        //adjustment factor for building height
        private float GetAdustmentFactor()
        {
            // Column 0 is mean roof height from 15 to 60 in steps of 5, and columns 1..3 are the
            // factors for exposure B, C and D. The factor is linear between the two bracketing
            // heights and held at the first or last row outside 15..60.
            float[,] arrAdustmentFactor = new float[,] { { 15f, 1.00f, 1.21f, 1.47f }, { 20f, 1.00f, 1.29f, 1.55f }, { 25f, 1.00f, 1.35f, 1.61f }, { 30f, 1.00f, 1.40f, 1.66f }, { 35f, 1.05f, 1.45f, 1.70f }, { 40f, 1.09f, 1.49f, 1.74f }, { 45f, 1.12f, 1.53f, 1.78f }, { 50f, 1.16f, 1.56f, 1.81f }, { 55f, 1.19f, 1.59f, 1.84f }, { 60f, 1.22f, 1.62f, 1.87f } };
            //The index start value is A1
            int iRowIndex = 0;  //smaller one
            int iColIndex = 0;

            string strExposureCategory = WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.ExpCategory;
            // Height is rounded to two decimals before banding, so 14.999 becomes 15.0 and falls
            // in the first band.
            float meanRoofHeight = Convert.ToSingle(Math.Round(WindAnalysis.WAnalysis.GlobalData._GlobalReportSP.BuildingHeight, 2));
            float roofHeight1 = 0.0f;
            float roofHeight2 = 0.0f;
            float adjustment = 0.0f;
            float adjustment2 = 0.0f;
            float adjustmentFactor = 0.0f;


            // The returned band is one more than the table row holding the band's lower height, so
            // row iRowIndex - 1 is the lower bracket and row iRowIndex the upper one.
            iRowIndex = GetRowIndexAdjustmentFactor(meanRoofHeight);
            if (iRowIndex == 0)
            {
                roofHeight1 = 0.0f;
            }
            else
            {
                roofHeight1 = arrAdustmentFactor[iRowIndex - 1, 0];
            }

            // Outside the table the upper height is pinned to an end row. Below 15, roofHeight1 is
            // 0 and the method ends up returning the first row's factor.
            if (meanRoofHeight >= 60)
            {
                roofHeight2 = 60;
            }
            else if (meanRoofHeight < 15)
            {
                roofHeight2 = 15;
            }
            else
            {
                roofHeight2 = arrAdustmentFactor[iRowIndex, 0];
            }

            iColIndex = GetColIndexAdjustmentFactor(strExposureCategory);
            if (roofHeight1 == 0.0f)
            {
                adjustment = 0;
            }
            else
            {
                // roofHeight1 is itself a table height, so this lookup lands back on its own row.
                iRowIndex = GetRowIndexAdjustmentFactor(roofHeight1);
                adjustment = arrAdustmentFactor[iRowIndex - 1, iColIndex];
            }

            iRowIndex = GetRowIndexAdjustmentFactor(roofHeight2);
            // For heights of 60 or more, roofHeight2 is 60, so the band is 10 and this reads row
            // 9; below 15 it reads row 0.
            adjustment2 = arrAdustmentFactor[iRowIndex - 1, iColIndex];

            //need to calculate the adjustment factor
            if (meanRoofHeight >= 60.0f)
            {
                adjustmentFactor = arrAdustmentFactor[9, iColIndex];
            }
            else if (meanRoofHeight < 15.0f)
            {
                adjustmentFactor = arrAdustmentFactor[0, iColIndex];
            }
            else
            {
                // For example, height 32 with exposure C brackets heights 30 and 35 with factors
                // 1.40 and 1.45, giving 1.40 + (0.05 / 5) × 2 = 1.42.
                adjustmentFactor = (adjustment2 - adjustment) / (roofHeight2 - roofHeight1) * (meanRoofHeight - roofHeight1) + adjustment;
            }

            return adjustmentFactor;
        }

        /// <summary>
        /// Band k (1..9) covers heights from 15 + 5(k - 1) up to but not including 15 + 5k. Below
        /// 15 gives 0, and 60 or more gives 10, one past the last table row, so callers subtract 1.
        /// </summary>
        private int GetRowIndexAdjustmentFactor(float _meanRoofHeight)
        {
            int rowIndex = 0;
            if (_meanRoofHeight >= 15 && _meanRoofHeight < 20)
            {
                rowIndex = 1;
            }
            else if (_meanRoofHeight >= 20 && _meanRoofHeight < 25)
            {
                rowIndex = 2;
            }
            else if (_meanRoofHeight >= 25 && _meanRoofHeight < 30)
            {
                rowIndex = 3;
            }
            else if (_meanRoofHeight >= 30 && _meanRoofHeight < 35)
            {
                rowIndex = 4;
            }
            else if (_meanRoofHeight >= 35 && _meanRoofHeight < 40)
            {
                rowIndex = 5;
            }
            else if (_meanRoofHeight >= 40 && _meanRoofHeight < 45)
            {
                rowIndex = 6;
            }
            else if (_meanRoofHeight >= 45 && _meanRoofHeight < 50)
            {
                rowIndex = 7;
            }
            else if (_meanRoofHeight >= 50 && _meanRoofHeight < 55)
            {
                rowIndex = 8;
            }
            else if (_meanRoofHeight >= 55 && _meanRoofHeight < 60)
            {
                rowIndex = 9;
            }
            else if (_meanRoofHeight >= 60)
            {
                rowIndex = 10;
            }
            return rowIndex;
        }

        private int GetColIndexAdjustmentFactor(string _exposureCategory)
        {
            int colIndex = 0; // A......
            // Case and surrounding spaces are ignored, and any other category, including A, leaves
            // the index at 0. A null string throws from ToUpper.
            switch (_exposureCategory.ToUpper().Trim())
            {
                case "B":
                    colIndex = 1;
                    break;
                case "C":
                    colIndex = 2;
                    break;
                case "D":
                    colIndex = 3;
                    break;
                default:
                    break;
            }
            return colIndex;
        }
    }
}
