/*
 * Computes a design wind pressure for each of ten roof and overhang locations. Each pressure is a
 * bilinear interpolation in a fixed table indexed by roof angle and basic wind speed, and is then
 * scaled by an importance factor, a height-and-exposure adjustment factor and Kzt. The inputs are
 * read from the shared GlobalData report objects. Each zone getter passes its own 7×13 table to
 * GetPs30Zone. GetPs30Zone calls SetRowIndex and SetColIndex to find the bracketing rows and
 * columns, then interpolates across speed and afterwards across angle. The public list properties
 * line up position by position with Location, and EndingP multiplies them together, first filling
 * any list that is still empty.
 */
using System;
using WindAnalysis.WAnalysis;
using System.Collections.Generic;


namespace WindAnalysis.Report.SimplifiedMWFS
{
    /// <summary>
    /// Contains methods to calculate wind designed wind pressure value for figure 6-2 load case 1.
    /// </summary>
    class SimplifiedMWFS_Report_DesingWindPressureFig6_2LoadCases1
    {

        #region Private Methods

        /// <summary>
        /// Maps a roof angle to the two table rows that bracket it. The angle is clamped to 5..30.
        /// rowIndex1 becomes the row of the lower 5-degree step (row 1 is 5°, row 6 is 30°), and
        /// roofAngle1 and roofAngle2 are overwritten with that step's lower and upper angles. For
        /// 12°: rowIndex1 = 2, rowIndex2 = 3, roofAngle1 = 10, roofAngle2 = 15. Because the
        /// arguments are ref, the caller's angle variable comes back as the lower bracket bound,
        /// not the actual angle.
        /// </summary>
        private static void SetRowIndex(ref float roofAngle1, ref float roofAngle2, ref int rowIndex1, ref int rowIndex2)
        {
            // Clamping before the bracket tests means an angle of 3 is treated as 5 and an angle
            // of 40 as 30, so the branches below only see values from 5 to 30.
            float roofAngle1Temp = roofAngle1 > 30 ? 30 : roofAngle1;//5<theta<=30
            roofAngle1 = roofAngle1 <= 5 ? 5 : roofAngle1Temp;

            if (roofAngle1 >= 5 && roofAngle1 < 10)
            {
                rowIndex1 = 1;
                roofAngle1 = 5;
                roofAngle2 = 10;
            }

            else if (roofAngle1 >= 10 && roofAngle1 < 15)
            {
                rowIndex1 = 2;
                roofAngle1 = 10;
                roofAngle2 = 15;
            }

            else if (roofAngle1 >= 15 && roofAngle1 < 20)
            {
                rowIndex1 = 3;
                roofAngle1 = 15;
                roofAngle2 = 20;
            }

            else if (roofAngle1 >= 20 && roofAngle1 < 25)
            {
                rowIndex1 = 4;
                roofAngle1 = 20;
                roofAngle2 = 25;
            }
            else if (roofAngle1 >= 25 && roofAngle1 < 30)
            {
                rowIndex1 = 5;
                roofAngle1 = 25;
                roofAngle2 = 30;
            }
            else if (roofAngle1 >= 30)
            {
                // There is no row above 30°, so both bounds are 30. GetPs30Zone detects this and
                // uses a zero slope instead of dividing by the zero angle difference.
                rowIndex1 = 6;
                roofAngle1 = 30;
                roofAngle2 = 30;
            }

            // The second row is normally the next step up. On the top row both indices stay at 6,
            // so the lookup never goes past the seven-row table.
            if (rowIndex1 == 6)
            {
                rowIndex2 = 6;
            }
            else
            {
                rowIndex2 = rowIndex1 + 1;
            }
        }

        /// <summary>
        /// Finds the two table columns that bracket the basic wind speed, in the same way
        /// SetRowIndex does for rows. Column 1 is 85 and column 12 is 170. The steps are uneven: 5
        /// or 10 apart, and 20 between 150 and 170. windSpeed1 and windSpeed2 are overwritten with
        /// the bracket's lower and upper speeds. For 95: colIndex1 = 2, colIndex2 = 3, windSpeed1 =
        /// 90, windSpeed2 = 100.
        /// </summary>
        private static void SetColIndex(ref float windSpeed1, ref float windSpeed2, ref int colIndex1, ref int colIndex2)
        {

            if (windSpeed1 >= 85 && windSpeed1 < 90)
            {
                colIndex1 = 1;
                windSpeed1 = 85;
                windSpeed2 = 90;
            }
            else if (windSpeed1 >= 90 && windSpeed1 < 100)
            {
                colIndex1 = 2;
                windSpeed1 = 90;
                windSpeed2 = 100;
            }
            else if (windSpeed1 >= 100 && windSpeed1 < 105)
            {
                colIndex1 = 3;
                windSpeed1 = 100;
                windSpeed2 = 105;
            }
            else if (windSpeed1 >= 105 && windSpeed1 < 110)
            {
                colIndex1 = 4;
                windSpeed1 = 105;
                windSpeed2 = 110;
            }

            else if (windSpeed1 >= 110 && windSpeed1 < 120)
            {
                colIndex1 = 5;
                windSpeed1 = 110;
                windSpeed2 = 120;
            }

            else if (windSpeed1 >= 120 && windSpeed1 < 125)
            {
                colIndex1 = 6;
                windSpeed1 = 120;
                windSpeed2 = 125;
            }
            else if (windSpeed1 >= 125 && windSpeed1 < 130)
            {
                colIndex1 = 7;
                windSpeed1 = 125;
                windSpeed2 = 130;
            }
            else if (windSpeed1 >= 130 && windSpeed1 < 140)
            {
                colIndex1 = 8;
                windSpeed1 = 130;
                windSpeed2 = 140;
            }
            else if (windSpeed1 >= 140 && windSpeed1 < 145)
            {
                colIndex1 = 9;
                windSpeed1 = 140;
                windSpeed2 = 145;
            }
            else if (windSpeed1 >= 145 && windSpeed1 < 150)
            {
                colIndex1 = 10;
                windSpeed1 = 145;
                windSpeed2 = 150;
            }
            else if (windSpeed1 >= 150 && windSpeed1 < 170)
            {
                colIndex1 = 11;
                windSpeed1 = 150;
                windSpeed2 = 170;
            }
            else if (windSpeed1 >= 170)
            {
                // Speeds of 170 and above have no higher column, so both bracket speeds become
                // 170. GetPs30Zone then sets the speed slope to zero, which holds the result at
                // the 170 column value however high the speed is.
                colIndex1 = 12;
                windSpeed1 = 170;
                windSpeed2 = 170;
            }
            // On the last column colIndex2 stays at 12, so the lookup never runs past the
            // 13-column table.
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
        /// Returns the interpolated value from one zone table for the current roof angle and basic
        /// wind speed, multiplied by the report's unit pressure factor. Row 0 of the table holds
        /// the speeds and column 0 the angles, so the data starts at index 1. This matches the
        /// indices produced by SetRowIndex and SetColIndex. Any exception inside the try is
        /// swallowed, and the method returns whatever _result held, which is 0 unless the failure
        /// came after it was set.
        /// </summary>
        private float GetPs30Zone(float[,] arrHZPressureZoneLoadCase)
        {
            float _result = 0;

            try
            {
                float roofAngle1 = GlobalData._GlobalReportSP.RoofAngle;
                float roofAngle2 = 0;


                float roofAngle1Temp = roofAngle1 > 30 ? 30 : roofAngle1;
                roofAngle1 = roofAngle1 <= 5 ? 5 : roofAngle1Temp;

                // Keeps the clamped actual angle, because roofAngle1 is replaced by the lower
                // bracket angle once SetRowIndex runs. Due to the clamp, angles below 5 give the
                // 5° value and angles above 30 give the 30° value.
                float roofAngle = roofAngle1;

                //wind speed -> 85,90,100,105,110,120,125,130,140,145,150,170
                float windSpeed1 = GlobalData._GlobalReportSP.BasicWindSpeed;
                float windSpeed2 = 0;
                // A second copy of the speed, for the same reason: windSpeed1 becomes the lower
                // bracket speed after SetColIndex, while windSpeed keeps the actual speed used in
                // the interpolation. The speed itself is not clamped; above 170 the zero slope set
                // below keeps the result at the 170 column.
                float windSpeed = GlobalData._GlobalReportSP.BasicWindSpeed;


                int rowIndex1 = 0;
                int rowIndex2 = 0;

                int colIndex1 = 0;
                int colIndex2 = 0;


                SetRowIndex(ref roofAngle1, ref roofAngle2, ref rowIndex1, ref rowIndex2);
                SetColIndex(ref windSpeed1, ref windSpeed2, ref colIndex1, ref colIndex2);

                // A and B are the two bracketing speeds on the lower-angle row, and C and D the
                // same two speeds on the upper-angle row. On the top row or the last column some
                // of these read the same cell.
                float p30ZoneA = arrHZPressureZoneLoadCase[rowIndex1, colIndex1]; // Actual value for specific roof angle location (say 15 (scenario location))
                float p30ZoneB = arrHZPressureZoneLoadCase[rowIndex1, colIndex2]; // Actual value for specific roof angle location (say 15 (scenario location))

                float p30ZoneC = arrHZPressureZoneLoadCase[rowIndex2, colIndex1]; // Actual value for specific roof angle location (say 20 (scenario location))
                float p30ZoneD = arrHZPressureZoneLoadCase[rowIndex2, colIndex2]; // Actual value for specific roof angle location (say 20 (scenario location))


                float m1 = 0;
                float m2 = 0;

                float c1 = 0;
                float c2 = 0;

                float c11 = 0;
                float c22 = 0;


                float roofAngle20Actual = 0;
                float roofAngle25Actual = 0;

                // Step one interpolates along wind speed on each of the two rows. m1 and m2 are
                // the slopes between the bracketing speeds, and c1 and c2 are the intercepts of
                // those lines. When the speed sits at the 170 column both bracket speeds are
                // equal, so the slopes are set to zero instead of dividing by zero.
                if (windSpeed1 >= 170)
                {
                    m1 = 0;
                    m2 = 0;
                }
                else
                {
                    m1 = (p30ZoneA - p30ZoneB) / (windSpeed1 - windSpeed2);

                    m2 = (p30ZoneC - p30ZoneD) / (windSpeed1 - windSpeed2);
                }
                c1 = p30ZoneA - (m1 * windSpeed1);//C1 = PhZone1-(M1*a1)
                c2 = p30ZoneC - (m2 * windSpeed1);

                // c11 and c22 are the pressures at the actual speed on the lower-angle and
                // upper-angle rows. Example, Zone A at 12° and 95: rows 10° and 15°, columns 90
                // and 100. m1 = (14.5 − 17.9) / (90 − 100) = 0.34, c1 = 14.5 − 30.6 = −16.1, so
                // c11 = 0.34 × 95 − 16.1 = 16.2. In the same way, c22 = 18.0.
                c11 = ((m1 * windSpeed) + c1);
                c22 = ((m2 * windSpeed) + c2);

                //roofAngle1 = roof angle from roof parameter form
                if (roofAngle1 >= 30)
                {
                    // At the 30° row both bracket angles equal 30, so the slope is zero and the
                    // result reduces to c11.
                    roofAngle20Actual = 0;

                }
                else
                {
                    // Step two finds the slope of pressure against roof angle between the two
                    // rows. In the example, (16.2 − 18.0) / (10 − 15) = 0.36.
                    roofAngle20Actual = (c11 - c22) / (roofAngle1 - roofAngle2);
                }
                // Intercept of that line, taken at the lower bracket angle. In the example, 16.2 −
                // 0.36 × 10 = 12.6.
                roofAngle25Actual = (c11 - (roofAngle20Actual * roofAngle1)); //C111 = C11-(M11*a2)

                // Evaluates the line at the actual clamped angle. In the example, 0.36 × 12 + 12.6
                // = 16.92, which is 40% of the way from 16.2 to 18.0, just as 12° is 40% of the
                // way from 10° to 15°.
                _result = ((roofAngle20Actual * roofAngle) + roofAngle25Actual);//PhActual = (M11*arr2)+C111


                // Scales the tabulated value by the report-wide UnitPressureValue before returning
                // it.
                _result = _result * GlobalData._GlobalReport.UnitPressureValue;

                return _result;
            }
            catch
            {
                return _result;
            }

        }

        /// <summary>
        /// Every zone getter builds a 7×13 table in the same layout, with a header row of speeds
        /// 85..170 and a header column of angles 5..30, and hands it to GetPs30Zone. Only the
        /// values differ between getters. The table is rebuilt on each call.
        /// </summary>
        private float GetPs30ZoneALoadCase1()
        {
            float[,] arrHZ7P25 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f   ,90f   ,100f   ,105f  ,110f  , 120f ,125f  ,130f  ,140f  ,145f  ,150f  ,170f   }, 
                                     /*5   Deg*/{ 5   ,11.5f ,12.8f ,15.9f  ,17.5f ,19.2f , 22.8f,24.7f ,26.8f ,31.1f ,33.4f ,35.7f ,45.8f  }, 
                                     /*10  Deg*/{ 10  ,12.9f ,14.5f ,17.9f  ,19.7f ,21.6f , 25.8f,28f   ,30.2f ,35.1f ,37.7f ,40.2f ,51.7f  }, 
                                     /*15  Deg*/{ 15  ,14.4f ,16.1f ,19.9f  ,21.9f ,24.1f , 28.7f,31.1f ,33.7f ,39f   ,41.8f ,44.8f ,57.6f  }, 
                                     /*20  Deg*/{ 20  ,15.9f ,17.8f ,22f    ,24.3f ,26.6f , 31.6f,34.3f ,37.1f ,43f   ,46.1f ,49.4f ,63.4f  }, 
                                     /*25  Deg*/{ 25  ,14.4f ,16.1f ,19.9f  ,21.9f ,24.1f , 28.6f,31f   ,33.6f ,39f   ,41.8f ,44.8f ,57.5f  }, 
                                     /*30  Deg*/{ 30  ,12.9f ,14.4f ,17.8f  ,19.6f ,21.6f , 25.7f,27.9f ,30.1f ,35f   ,37.5f ,40.1f ,51.5f  }, 
                                       
                                        };



            float _PhZoneA = 0;
            _PhZoneA = GetPs30Zone(arrHZ7P25);
            return _PhZoneA;
        }

        /// <summary>
        /// Zone B uses the same lookup. Its values change sign between the 20° and 25° rows, so for
        /// angles in that range the interpolated pressure passes through zero.
        /// </summary>
        private float GetPs30ZoneBLoadCase1()
        {
            float[,] arrHZ7P26 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f   ,90f   ,100f   ,105f   ,110f   , 120f  ,125f   ,130f   ,140f  ,145f   ,150f   ,170f    }, 
                                     /*5   Deg*/{ 5   ,-5.9f ,-6.7f ,-8.2f  ,-9f    ,-10f   , -11.9f,-12.9f ,-13.9f ,-16.1f ,-17.3f ,-18.5f ,-23.8f  }, 
                                     /*10  Deg*/{ 10  ,-5.4f ,-6f   ,-7.4f  ,-8.2f  ,-9f    , -10.7f,-11.6f ,-12.5f ,-14.5f ,-15.6f ,-16.7f ,-21.4f  }, 
                                     /*15  Deg*/{ 15  ,-4.8f ,-5.4f ,-6.6f  ,-7.3f  ,-8f    , -9.5f ,-10.3f ,-11.2f ,-12.9f ,-13.8f ,-14.9f ,-19.1f  }, 
                                     /*20  Deg*/{ 20  ,-4.2f ,-4.7f ,-5.8f  ,-6.4f  ,-7f    , -8.3f ,-9f    ,-9.8f  ,-11.4f ,-12.2f ,-13f   ,-16.7f  }, 
                                     /*25  Deg*/{ 25  ,2.3f  ,2.6f  ,3.2f   ,3.5f   ,3.9f   , 4.6f  ,5f     ,5.4f   , 6.3f  ,6.8f   ,7.2f   , 9.3f   }, 
                                     /*30  Deg*/{ 30  ,8.8f  ,9.9f  ,12.2f  ,13.5f  ,14.8f  , 17.6f ,19.1f  ,20.6f  ,23.9f ,25.6f  ,27.4f  , 35.2f  }, 
                                       
                                        };


            float _PhZoneB = 0;
            _PhZoneB = GetPs30Zone(arrHZ7P26);
            return _PhZoneB;


        }

        /// <summary>
        /// Zone C table, with the same layout and lookup as zone A.
        /// </summary>
        private float GetPs30ZoneCLoadCase1()
        {
            float[,] arrHZ7P27 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f   ,90f   ,100f   ,105f   ,110f   , 120f  ,125f   ,130f   ,140f  ,145f   ,150f     , 170f   }, 
                                     /*5   Deg*/{ 5   ,7.6f  ,8.5f  ,10.5f  ,11.6f  ,12.7f  , 15.1f ,16.4f  ,17.8f  ,20.6f ,22.1f  ,23.7f   , 30.4f  }, 
                                     /*10  Deg*/{ 10  ,8.6f  ,9.6f  ,11.9f  ,13.1f  ,14.4f  , 17.1f ,18.6f  ,20.1f  ,23.3f ,25f    ,26.8f   , 34.4f  }, 
                                     /*15  Deg*/{ 15  ,9.6f  ,10.7f ,13.3f  ,14.7f  ,16f    , 19.1f ,20.7f  ,22.4f  ,26f   ,27.9f  ,29.8f   , 38.3f  }, 
                                     /*20  Deg*/{ 20  ,10.6f ,11.9f ,14.6f  ,16.1f  ,17.7f  , 21.1f ,22.9f  ,24.7f  ,28.7f ,30.8f  ,32.9f   , 42.3f  }, 
                                     /*25  Deg*/{ 25  ,10.4f ,11.7f ,14.4f  ,15.9f  ,17.4f  , 20.7f ,22.5f  ,24.3f  ,28.2f ,30.3f  ,32.4f   , 41.6f  }, 
                                     /*30  Deg*/{ 30  ,10.2f ,11.5f ,14.2f  ,15.7f  ,17.2f  , 20.4f ,22.1f  ,24f    ,27.8f ,29.8f  ,31.9f   , 41f    }, 
                                       
                                        };


            float _PhZoneC = 0;
            _PhZoneC = GetPs30Zone(arrHZ7P27);
            return _PhZoneC;

        }

        /// <summary>
        /// Zone D table. Like zone B, its values turn from negative to positive between the 20° and
        /// 25° rows.
        /// </summary>
        private float GetPs30ZoneDLoadCase1()
        {
            float[,] arrHZ7P28 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f   ,90f    ,100f    ,105f   ,110f   , 120f   ,125f   ,130f   ,140f   ,145f   ,150f   ,170f    }, 
                                     /*5   Deg*/{ 5   ,-3.5f ,-4f    ,-4.9f   ,-5.4f  ,-5.9f  , -7f    ,-7.6f  ,-8.2f  ,-9.6f  ,-10.3f ,-11f   ,-14.1f  }, 
                                     /*10  Deg*/{ 10  ,-3.1f ,-3.5f  ,-4.3f   ,-4.7f  ,-5.2f  , -6.2f  ,-6.7f  ,-7.3f  ,-8.5f  ,-9.1f  ,-9.7f  ,-12.5f  }, 
                                     /*15  Deg*/{ 15  ,-2.7f ,-3f    ,-3.8f   ,-4.2f  ,-4.6f  , -5.4f  ,-5.9f  ,-6.4f  ,-7.4f  ,-7.9f  ,-8.5f  ,-10.9f  }, 
                                     /*20  Deg*/{ 20  ,-2.3f ,-2.6f  ,-3.2f   ,-3.5f  ,-3.9f  , -4.6f  ,-5f    ,-5.4f  ,-6.3f  ,-6.8f  ,-7.2f  ,-9.3f   }, 
                                     /*25  Deg*/{ 25  ,2.4f  ,2.7f   ,3.3f    ,3.5f   ,4f     , 4.7f   ,5.1f   ,5.5f   ,6.4f   ,6.9f   ,7.4f   ,9.5f    }, 
                                     /*30  Deg*/{ 30  ,7f    ,7.9f   ,9.8f    ,10.8f  ,11.8f  , 14f    ,15.2f  ,16.5f  ,19.1f  ,20.5f  ,22f    ,28.2f   }, 
                                       
                                        };


            float _PhZoneD = 0;
            _PhZoneD = GetPs30Zone(arrHZ7P28);
            return _PhZoneD;

        }

        /// <summary>
        /// Zone E table. The 5° to 20° rows are identical, so any angle up to 20 gives the same
        /// value for a given speed.
        /// </summary>
        private float GetPs30ZoneELoadCase1()
        {
            float[,] arrHZ7P29 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f    ,90f    ,100f   ,105f   ,110f   ,120f   ,125f   ,130f   ,140f   ,145f   ,150f    ,170f    }, 
                                     /*5   Deg*/{ 5   ,-13.8f ,-15.4f ,-19.1f ,-21.1f ,-23.1f ,-27.4f ,-29.7f ,-32.2f ,-37.3f ,-40f   ,-42.9f  ,-55.1f  }, 
                                     /*10  Deg*/{ 10  ,-13.8f ,-15.4f ,-19.1f ,-21.1f ,-23.1f ,-27.4f ,-29.7f ,-32.2f ,-37.3f ,-40f   ,-42.9f  ,-55.1f  }, 
                                     /*15  Deg*/{ 15  ,-13.8f ,-15.4f ,-19.1f ,-21.1f ,-23.1f ,-27.4f ,-29.7f ,-32.2f ,-37.3f ,-40f   ,-42.9f  ,-55.1f  }, 
                                     /*20  Deg*/{ 20  ,-13.8f ,-15.4f ,-19.1f ,-21.1f ,-23.1f ,-27.4f ,-29.7f ,-32.2f ,-37.3f ,-40f   ,-42.9f  ,-55.1f  }, 
                                     /*25  Deg*/{ 25  ,-6.4f  ,-7.2f  ,-8.8f  ,-9.7f  ,-10.7f ,-12.7f ,-13.8f ,-14.9f ,-17.3f ,-18.6f ,-19.9f  ,-25.6f  }, 
                                     /*30  Deg*/{ 30  ,1f     ,1.1f   ,1.4f   ,1.5f   ,1.7f   , 2f    ,2.2f   ,2.3f   ,2.7f   ,2.9f   ,3.1f    ,4f      }, 
                                       
                                        };

            float _PhZoneE = 0;
            _PhZoneE = GetPs30Zone(arrHZ7P29);
            return _PhZoneE;

        }

        /// <summary>
        /// Zone F table, with the same layout and lookup.
        /// </summary>
        private float GetPs30ZoneFLoadCase1()
        {
            float[,] arrHZ7P30 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f    ,90f    ,100f   ,105f   ,110f    , 120f  ,125f   ,130f   ,140f  ,145f   ,150f    ,170f    }, 
                                     /*5   Deg*/{ 5   ,-7.8f  ,-8.8f  ,-10.8f ,-11.9f ,-13.1f  , -15.6f,-16.9f ,-18.3f ,-21.2f,-22.7f ,-24.4f  ,-31.3f  }, 
                                     /*10  Deg*/{ 10  ,-8.4f  ,-9.4f  ,-11.6f ,-12.8f ,-14.1f  , -16.8f,-18.2f ,-19.7f ,-22.8f,-24.5f ,-26.2f  ,-33.6f  }, 
                                     /*15  Deg*/{ 15  ,-9f    ,-10.1f ,-12.4f ,-13.7f ,-15.1f  , -17.9f,-19.4f ,-21f   ,-24.4f,-26.2f ,-28f    ,-36f    }, 
                                     /*20  Deg*/{ 20  ,-9.6f  ,-10.7f ,-13.3f ,-14.7f ,-16f    , -19.1f,-20.7f ,-22.4f ,-26f  ,-27.9f ,-29.8f  ,-38.3f  }, 
                                     /*25  Deg*/{ 25  ,-8.7f  ,-9.8f  ,-12f   ,-13.2f ,-14.6f  , -17.3f,-18.8f ,-20.4f ,-23.6f,-25.3f ,-27.1f  ,-34.8f  }, 
                                     /*30  Deg*/{ 30  ,-7.8f  ,-8.8f  ,-10.8f ,-11.9f ,-13.1f  , -15.6f,-16.9f ,-18.3f ,-21.2f,-22.7f ,-24.4f  ,-31.3f  }, 
                                       
                                        };


            float _PhZoneF = 0;
            _PhZoneF = GetPs30Zone(arrHZ7P30);
            return _PhZoneF;

        }

        /// <summary>
        /// Zone G table. The rows for 5° to 20° are identical, and only the 30° row is positive.
        /// </summary>
        private float GetPs30ZoneGLoadCase1()
        {
            float[,] arrHZ7P31 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f    ,90f    ,100f   ,105f   ,110f   ,120f   ,125f   ,130f   ,140f  ,145f   ,150f    ,170f    }, 
                                     /*5   Deg*/{ 5   ,-9.6f  ,-10.7f ,-13.3f ,-14.7f ,-16f   ,-19.1f ,-20.7f ,-22.4f ,-26f  ,-27.9f ,-29.8f  ,-38.3f  }, 
                                     /*10  Deg*/{ 10  ,-9.6f  ,-10.7f ,-13.3f ,-14.7f ,-16f   ,-19.1f ,-20.7f ,-22.4f ,-26f  ,-27.9f ,-29.8f  ,-38.3f  }, 
                                     /*15  Deg*/{ 15  ,-9.6f  ,-10.7f ,-13.3f ,-14.7f ,-16f   ,-19.1f ,-20.7f ,-22.4f ,-26f  ,-27.9f ,-29.8f  ,-38.3f  }, 
                                     /*20  Deg*/{ 20  ,-9.6f  ,-10.7f ,-13.3f ,-14.7f ,-16f   ,-19.1f ,-20.7f ,-22.4f ,-26f  ,-27.9f ,-29.8f  ,-38.3f  }, 
                                     /*25  Deg*/{ 25  ,-4.6f  ,-5.2f  ,-6.4f  ,-7.1f  ,-7.7f  ,-9.2f  ,-10f   ,-10.8f ,-12.5f,-13.4f ,-14.4f  ,-18.5f  }, 
                                     /*30  Deg*/{ 30  ,0.3f   ,0.4f   ,0.5f   ,0.6f   ,0.6f   , 0.7f  , 0.8f  , 0.8f  , 0.9f , 1f    , 1f     , 1.3f   }, 
                                       
                                        };

            float _PhZoneG = 0;
            _PhZoneG = GetPs30Zone(arrHZ7P31);
            return _PhZoneG;

        }

        /// <summary>
        /// Zone H table, with the same layout and lookup.
        /// </summary>
        private float GetPs30ZoneHLoadCase1()
        {
            float[,] arrHZ7P32 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f    ,90f    ,100f   ,105f   ,110f    ,120f   ,125f   ,130f   ,140f  ,145f   ,150f    ,170f    }, 
                                     /*5   Deg*/{ 5   ,-6.1f  ,-6.8f  ,-8.4f  ,-9.3f  ,-10.1f  ,-12.1f ,-13.1f ,-14.2f ,-16.4f,-17.6f ,-18.9f  ,-24.2f  }, 
                                     /*10  Deg*/{ 10  ,-6.5f  ,-7.2f  ,-8.9f  ,-9.8f  ,-10.8f  ,-12.9f ,-14f   ,-15.1f ,-17.5f,-18.8f ,-20.1f  ,-25.8f  }, 
                                     /*15  Deg*/{ 15  ,-6.9f  ,-7.7f  ,-9.5f  ,-10.5f ,-11.5f  ,-13.7f ,-14.9f ,-16.1f ,-18.6f,-20f   ,-21.4f  ,-27.5f  }, 
                                     /*20  Deg*/{ 20  ,-7.3f  ,-8.1f  ,-10.1f ,-11.1f ,-12.2f  ,-14.5f ,-15.7f ,-17f   ,-19.7f,-21.1f ,-22.6f  ,-29.1f  }, 
                                     /*25  Deg*/{ 25  ,-7f    ,-7.8f  ,-9.7f  ,-10.7f ,-11.7f  ,-13.9f ,-15.1f ,-16.4f ,-19f  ,-20.4f ,-21.8f  ,-28f    }, 
                                     /*30  Deg*/{ 30  ,-6.7f  ,-7.5f  ,-9.3f  ,-10.3f ,-11.3f  ,-13.4f ,-14.5f ,-15.7f ,-18.2f,-19.5f ,-20.9f  ,-26.9f  }, 
                                       
                                        };
                                     
            float _PhZoneH = 0;

            _PhZoneH = GetPs30Zone(arrHZ7P32);
            return _PhZoneH;

        }

        /// <summary>
        /// Overhang location Eoh, looked up the same way. Its 5° to 20° rows are identical.
        /// </summary>
        private float GetOverhangEoh()
        {
            float[,] arrHZ7P33 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f    ,90f   ,100f    ,105f    ,110f    ,120f   ,125f   ,130f   ,140f  ,145f   ,150f     ,170f    }, 
                                     /*5   Deg*/{ 5   ,-19.3f ,-21.6f,-26.7f   ,-29.4f  ,-32.3f  ,-38.4f ,-41.7f ,-45.1f ,-52.3f,-56.1f ,-60f      ,-77.1f  }, 
                                     /*10  Deg*/{ 10  ,-19.3f ,-21.6f,-26.7f   ,-29.4f  ,-32.3f  ,-38.4f ,-41.7f ,-45.1f ,-52.3f,-56.1f ,-60f      ,-77.1f  }, 
                                     /*15  Deg*/{ 15  ,-19.3f ,-21.6f,-26.7f   ,-29.4f  ,-32.3f  ,-38.4f ,-41.7f ,-45.1f ,-52.3f,-56.1f ,-60f      ,-77.1f  }, 
                                     /*20  Deg*/{ 20  ,-19.3f ,-21.6f,-26.7f   ,-29.4f  ,-32.3f  ,-38.4f ,-41.7f ,-45.1f ,-52.3f,-56.1f ,-60f      ,-77.1f  }, 
                                     /*25  Deg*/{ 25  ,-11.9f ,-13.3f,-16.5f   ,-18.2f  ,-19.9f  ,-23.7f ,-25.7f ,-27.8f ,-32.3f,-34.6f ,-37f      ,-47.6f  }, 
                                     /*30  Deg*/{ 30  ,-4.5f  ,-5.1f ,-6.3f    ,-6.9f   ,-7.6f   ,-9f    ,-9.8f  ,-10.6f ,-12.3f,-13.2f ,-14.1f    ,-18.1f  }, 
                                       
                                        };

            float _PhEoh = 0;

            _PhEoh = GetPs30Zone(arrHZ7P33);
            return _PhEoh;

        }

        /// <summary>
        /// Overhang location Goh, looked up the same way. Its 5° to 20° rows are also identical.
        /// </summary>
        private float GetOverhangGoh()
        {
            float[,] arrHZ7P34 = new float[7, 13]{ 
                                                 // 0/m/s , 85 m/s , 90 m/s , 100 m/s , 105 m/s , 110 m/s , 120 m/s,125 m/s,130 m/s ,140 m/s ,145 m/s ,150 m/s,170 m/s
                                     /*Speed   */{ 0   ,85f    ,90f   ,100f    ,105f    ,110f    ,120f     ,125f   ,130f   ,140f  ,145f   ,150f     ,170f    }, 
                                     /*5   Deg*/{ 5   ,-15.1f ,-16.9f,-20.9f   ,-23f    ,-25.3f  ,-30.1f   ,-32.7f ,-35.3f ,-40.9f,-43.9f ,-47f      ,-60.4f  }, 
                                     /*10  Deg*/{ 10  ,-15.1f ,-16.9f,-20.9f   ,-23f    ,-25.3f  ,-30.1f   ,-32.7f ,-35.3f ,-40.9f,-43.9f ,-47f      ,-60.4f  }, 
                                     /*15  Deg*/{ 15  ,-15.1f ,-16.9f,-20.9f   ,-23f    ,-25.3f  ,-30.1f   ,-32.7f ,-35.3f ,-40.9f,-43.9f ,-47f      ,-60.4f  }, 
                                     /*20  Deg*/{ 20  ,-15.1f ,-16.9f,-20.9f   ,-23f    ,-25.3f  ,-30.1f   ,-32.7f ,-35.3f ,-40.9f,-43.9f ,-47f      ,-60.4f  }, 
                                     /*25  Deg*/{ 25  ,-10.1f ,-11.4f,-14f     ,-15.4f  ,-17f    ,-20.2f   ,-21.9f ,-23.7f ,-27.5f,-29.5f ,-31.6f    ,-40.5f  }, 
                                     /*30  Deg*/{ 30  ,-5.2f  ,-5.8f ,-7.2f    ,-7.9f   ,-8.7f   ,-10.3f   ,-11.2f ,-12.1f ,-14f  ,-15f   ,-16.1f    ,-20.7f  }, 
                                       
                                        };

            float _Goh = 0;

            _Goh = GetPs30Zone(arrHZ7P34);
            return _Goh;

        }

        #endregion

        #region Set Class Parameters

        /// <summary>
        /// Sets the order of all per-location lists: index i of Ps30ZoneList, I, AdustmentFactor
        /// and EndingP refers to the i-th name here. Its Count also sets how many entries I,
        /// AdustmentFactor and EndingP produce.
        /// </summary>
        private List<string> _lstLocation = new List<string>
        {
            "Zone A","Zone B","Zone C","Zone D","Zone E","Zone F","Zone G","Zone H","Eoh","Goh"
        };
        /// <summary>
        /// Backing lists for the properties below. Each getter clears and refills its own list and
        /// returns that same instance, so a list obtained earlier changes when the property is read
        /// again.
        /// </summary>
        private List<float> _lstPs30Zone = new List<float>();
        private List<float> _lstI = new List<float>();
        private List<float> _lstAdustmentFactor = new List<float>();
        private List<float> _lstEndingP = new List<float>();


#endregion

#region Properties

        public List<string> Location
        {
            get { return _lstLocation; }
        }

        /// <summary>
        /// Recomputes all ten interpolated pressures from the current GlobalData each time it is
        /// read. The Add calls must stay in the same order as _lstLocation, because EndingP pairs
        /// the lists by index.
        /// </summary>
        public List<float> Ps30ZoneList
        {
            get
            {
                _lstPs30Zone.Clear();
                _lstPs30Zone.Add(GetPs30ZoneALoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneBLoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneCLoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneDLoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneELoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneFLoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneGLoadCase1());
                _lstPs30Zone.Add(GetPs30ZoneHLoadCase1());
                _lstPs30Zone.Add(GetOverhangEoh());
                _lstPs30Zone.Add(GetOverhangGoh());

                return _lstPs30Zone;

            }
        }


        /// <summary>
        /// Builds one importance factor per location, rounded to two decimals. Every entry holds
        /// the same value; it is repeated so the list lines up index by index with Location.
        /// </summary>
        public List<float> I
        {
            get
            {
                _lstI.Clear();
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    _lstI.Add(Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.ImportanceFactor, 2)));
                }

                return _lstI;

            }
        }


        /// <summary>
        /// Computes the height adjustment factor once and repeats it for every location, keeping
        /// the same index alignment as Location.
        /// </summary>
        public List<float> AdustmentFactor
        {
            get
            {
                float _adjFactor = GetAdustmentFactor();
                _lstAdustmentFactor.Clear();
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    _lstAdustmentFactor.Add(_adjFactor);
                }

                return _lstAdustmentFactor;
            }
        }



        /// <summary>
        /// Combines the lists per location as pressure × importance factor × adjustment factor ×
        /// Kzt. A list that is still empty is filled through its property first. A list already
        /// filled by an earlier read keeps the values from that read, while Kzt and MinPressure are
        /// read from GlobalData on each call.
        /// </summary>
        public List<float> EndingP
        {
            get
            {
                _lstEndingP.Clear();
                if (_lstPs30Zone.Count == 0)
                {
                    // The getter returns the same list object, so this assignment leaves the field
                    // pointing at the list it has just filled.
                    _lstPs30Zone = Ps30ZoneList;
                }
                if (_lstAdustmentFactor.Count == 0)
                {
                    _lstAdustmentFactor = AdustmentFactor;
                }
                if (_lstI.Count == 0)
                {
                    _lstI = I;
                }


                for (int i = 0; i < _lstLocation.Count; i++)
                {
              float  _PhZone1 = _lstPs30Zone[i];
                float  _AdjFactor = _lstAdustmentFactor[i];
                  float  _ImpFactor = _lstI[i];

                    // With a positive MinPressure, any product whose magnitude is below
                    // MinPressure is raised to MinPressure while keeping its sign. For example, a
                    // product of −3 with MinPressure 10 becomes −10, and 12 stays 12. A product of
                    // exactly zero has Math.Sign 0, so the result stays 0.
                    float _EndingP = (Convert.ToSingle(Math.Abs(_PhZone1 * _ImpFactor * _AdjFactor * GlobalData._GlobalReportSP.Kzt)) < GlobalData._GlobalReport.MinPressure)?(Math.Sign(_PhZone1 * _ImpFactor * _AdjFactor * GlobalData._GlobalReportSP.Kzt)*GlobalData._GlobalReport.MinPressure): (_PhZone1 * _ImpFactor * _AdjFactor * GlobalData._GlobalReportSP.Kzt);


                    _lstEndingP.Add(_EndingP);
                }

                return _lstEndingP;

            }
        }

        #endregion

        #region Adjustment Factor for Mean Roof Height

        /// <summary>
        /// Interpolates the height adjustment factor from the building's mean roof height, rounded
        /// to two decimals, and its exposure category. The table's first column holds heights
        /// 15..60 in steps of 5, and columns 1 to 3 hold the factors for categories B, C and D.
        /// Heights below 15 take the 15 row and heights of 60 or more take the 60 row. In between,
        /// the factor is linear between the two bracketing rows.
        /// </summary>
        private float GetAdustmentFactor()
        {
            float[,] arrAdjFac = new float[10, 4]{  //adjustment factor
                                                //Be	Cl	Db
                                     /*15*/    {15.00f , 1.00f   ,1.21f    ,1.47f}, 
                                     /*20*/    {20.00f,  1.00f   ,1.29f    ,1.55f}, 
                                     /*25*/    {25.00f,  1.00f   ,1.35f    ,1.61f}, 
                                     /*30*/    {30.00f,  1.00f   ,1.40f    ,1.66f},
                                     /*35*/    {35.00f,  1.05f   ,1.45f    ,1.70f},
                                     /*40*/    {40.00f,  1.09f   ,1.49f    ,1.74f},
                                     /*45*/    {45.00f,  1.12f   ,1.53f    ,1.78f},
                                     /*50*/    {50.00f,  1.16f   ,1.56f    ,1.81f},
                                     /*55*/    {55.00f,  1.19f   ,1.59f    ,1.84f},
                                     /*60*/    {60.00f,  1.22f   ,1.62f    ,1.87f},
                                        };
            int recNo = 0; // record no
            int col = 0; // col no
            string _expCategory = GlobalData._GlobalReportSP.ExpCategory; // Exposure category 
            float _meanRoofHeight = Convert.ToSingle(Math.Round(GlobalData._GlobalReportSP.BuildingHeight, 2));  // Mean roof height
            float h1 = 0;
            float h2 = 0;
            float p1 = 0;
            float p2 = 0;
            float _adjFac = 0;
            // REC 
            recNo = GetRowIndexAdjustmentFactor(_meanRoofHeight);
            // recNo is the 1-based bracket number, so row recNo − 1 holds the lower bracket height
            // and row recNo the upper one. Below 15, recNo is 0 and h1 is set to 0.
            if (recNo == 0)
            {
                h1 = 0;
            }
            else
            {

                h1 = arrAdjFac[(recNo - 1), 0];
            }


            // h2 is the upper bracket height. At 60 and above recNo is 10, and arrAdjFac[10, 0]
            // would fall outside the 10-row table, so 60 is used. Below 15, the first row's height
            // of 15 is used.
            if (_meanRoofHeight >= 60)
            {
                h2 = 60;
            }
            else if (_meanRoofHeight < 15) //15
            {
                h2 = 15;
            }
            else
            {
                h2 = arrAdjFac[recNo, 0];
            }




            // Exposure column index: 1 for B, 2 for C, 3 for D.
            col = GetColIndexAdjustmentFactor(_expCategory);


            // When h1 is 0 the height is below 15 and there is no lower row. p1 is then not used,
            // because the final branch reads row 0 directly.
            if (h1 == 0)
            {
                p1 = 0;
            }
            else
            {


                // Looking h1 up again returns its own bracket, so recNo − 1 is the row whose
                // height is exactly h1. For h1 = 35 the lookup returns 5, and row 4 holds 35.
                recNo = GetRowIndexAdjustmentFactor(h1);
                p1 = arrAdjFac[recNo - 1, col];
            }

            // The same applies to h2: for h2 = 40 the lookup returns 6 and row 5 is the 40 row,
            // and for h2 = 60 it returns 10 and row 9 is used.
            recNo = GetRowIndexAdjustmentFactor(h2);
            p2 = arrAdjFac[recNo - 1, col];





            // The two ends read the table values directly. At 60 and above, h1 and h2 are both 60,
            // so the interpolation would divide by zero.
            if (_meanRoofHeight >= 60)
            {
                _adjFac = arrAdjFac[9, col];
            }
            else if (_meanRoofHeight < 15)// 15
            {
                _adjFac = arrAdjFac[0, col];
            }

            else
            {
                // Example, height 37 with exposure C: h1 = 35, h2 = 40, p1 = 1.45, p2 = 1.49. The
                // factor is (0.04 / 5) × 2 + 1.45 = 1.466.
                _adjFac = (((p2 - p1) / (h2 - h1)) * (_meanRoofHeight - h1)) + p1;
            }


            return _adjFac;
        }

        /// <summary>
        /// Returns the 1-based number of the 5-unit height bracket that holds the value: 1 for 15
        /// up to just under 20, rising to 10 for 60 and above, and 0 below 15. Callers subtract one
        /// to get the table row of the bracket's lower height.
        /// </summary>
        private int GetRowIndexAdjustmentFactor(float _meanRoofHeight)
        {
            int _rowIndex = 0;


            if (_meanRoofHeight >= 15 && _meanRoofHeight < 20)
            {
                _rowIndex = 1; //15m-20m 
            }

            else if (_meanRoofHeight >= 20 && _meanRoofHeight < 25)
            {
                _rowIndex = 2; //20m-25m
            }
            else if (_meanRoofHeight >= 25 && _meanRoofHeight < 30)
            {
                _rowIndex = 3; //25m-30m
            }
            else if (_meanRoofHeight >= 30 && _meanRoofHeight < 35)
            {
                _rowIndex = 4; //30m-35m
            }
            else if (_meanRoofHeight >= 35 && _meanRoofHeight < 40)
            {
                _rowIndex = 5; //35m-40m
            }
            else if (_meanRoofHeight >= 40 && _meanRoofHeight < 45)
            {
                _rowIndex = 6; //40m-45m
            }
            else if (_meanRoofHeight >= 45 && _meanRoofHeight < 50)
            {
                _rowIndex = 7; //45m-50m
            }
            else if (_meanRoofHeight >= 50 && _meanRoofHeight < 55)
            {
                _rowIndex = 8; //50m-55m
            }
            else if (_meanRoofHeight >= 55 && _meanRoofHeight < 60)
            {
                _rowIndex = 9; //55m-60m
            }
            else if (_meanRoofHeight >= 60)
            {
                _rowIndex = 10; //60m
            }

            return _rowIndex;
        }

        /// <summary>
        /// Maps the exposure category to its column in the adjustment table. Case and surrounding
        /// whitespace are ignored, so " c " selects column 2.
        /// </summary>
        private int GetColIndexAdjustmentFactor(string _exposureCategory)
        {
            int _colIndex = 0;

            //a=B,b=C,c=D

            switch (_exposureCategory.ToUpper().Trim())
            {
                case "B":
                    _colIndex = 1;
                    break;
                case "C":
                    _colIndex = 2;
                    break;
                case "D":
                    _colIndex = 3;
                    break;
            }

            return _colIndex;
        }
#endregion

    }
}
