/*
 * Builds per-zone wind pressure figures for a report. For ten roof locations it looks up a
 * pressure in a two-way table by roof angle and basic wind speed, interpolates first across speed
 * and then across angle, and scales the result by a unit factor. A separate table gives one
 * adjustment factor from mean roof height and exposure category. Case A uses the roof angle typed
 * on the form and case B the 5 degree row. The EndingP properties multiply pressure, adjustment
 * factor and Kzth for each location, and raise any result whose size is below the report minimum
 * to that minimum with the same sign. All inputs come from GlobalData, and the value lists are
 * fields kept between reads, so EndingP reuses whatever the pressure and factor properties last
 * stored.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.Class;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig28_6_1
{
    class Fig28_6_1_Report_DesingWindPressureLoadCases1
    {

        #region def

        /// <summary>
        /// Labels in report order. Index i here matches index i of every value list, and this
        /// list's Count drives the loops in AdustmentFactor and the EndingP properties. The last
        /// two labels pair with GetOverhangEoh and GetOverhangGoh.
        /// </summary>
        private List<string> _lstLocation = new List<string>()
{ "Zone A", "Zone B", "Zone C", "Zone D", "Zone E", "Zone F", "Zone G", "Zone H", "Eoh", "Goh" };

        /// <summary>
        /// Pressure caches filled by the Ps30ZoneList getters and read back by index in EndingP.
        /// They must hold at least as many entries as _lstLocation, or the index loops throw.
        /// </summary>
        private List<float> _lstPs30Zone_CaseA = new List<float>(); 
        private List<float> _lstPs30Zone_CaseB = new List<float>();
        /// <summary>
        /// Holds the same factor once per location, shared by both EndingP properties.
        /// </summary>
        private List<float> _lstAdustmentFactor = new List<float>(); 
        private List<float> _lstEndingP_CaseA = new List<float>();
        private List<float> _lstEndingP_CaseB = new List<float>();  
        #endregion 

        #region Properties 

        /// <summary>
        /// Returns the field itself, so a caller that edits it also changes the loop count used by
        /// the other properties.
        /// </summary>
        public List<string> Location
        {
            get
            {
                return _lstLocation;
            }
        }
        /// <summary>
        /// Case A uses the roof angle typed on the form. Convert.ToSingle throws on text that is
        /// not a number. Each read rebuilds the same list with ten values.
        /// </summary>
        public List<float> Ps30ZoneList_CaseA
        {
            get
            {
                float roofAngle = Convert.ToSingle(GlobalData.Fig28_6_1_txtRoofAngle.Text);

                // Clearing first keeps the list at ten entries however often it is read. The add
                // order must match _lstLocation.
                _lstPs30Zone_CaseA.Clear();
                _lstPs30Zone_CaseA.Add(GetPs30ZoneALoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneBLoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneCLoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneDLoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneELoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneFLoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneGLoadCase1(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneHLoadCase1(roofAngle));

                // The overhang values take the last two slots, matching Eoh and Goh in
                // _lstLocation.
                _lstPs30Zone_CaseA.Add(GetOverhangEoh(roofAngle));
                _lstPs30Zone_CaseA.Add(GetOverhangGoh(roofAngle));
                return _lstPs30Zone_CaseA;
            }
        }
        /// <summary>
        /// Case B looks up every zone at roof angle 0, which GetPs30Zone raises to the 5 degree
        /// floor. Like case A, each read rebuilds the ten values.
        /// </summary>
        public List<float> Ps30ZoneList_CaseB
        {
            get
            {
                _lstPs30Zone_CaseB.Clear();
                // An angle of 0 lands in the 5 degree row, so every case B value is that first
                // table row interpolated only across wind speed.
                _lstPs30Zone_CaseB.Add(GetPs30ZoneALoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneBLoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneCLoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneDLoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneELoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneFLoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneGLoadCase1(0));
                _lstPs30Zone_CaseB.Add(GetPs30ZoneHLoadCase1(0));

                _lstPs30Zone_CaseB.Add(GetOverhangEoh(0));
                _lstPs30Zone_CaseB.Add(GetOverhangGoh(0));
                return _lstPs30Zone_CaseB;
            }
        }
        /// <summary>
        /// The height and exposure factor does not depend on the zone, so the one value is repeated
        /// once per location to keep index parity with the pressure lists. Each read rebuilds
        /// the set.
        /// </summary>
        public List<float> AdustmentFactor
        {
            get
            {
                float factor = GetAdustmentFactor();
                _lstAdustmentFactor.Clear();
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    _lstAdustmentFactor.Add(factor);

                }
                return _lstAdustmentFactor;
            }
        }
        /// <summary>
        /// Reads the stored case A list by index. Ps30ZoneList_CaseA and AdustmentFactor are
        /// filled first if they have not been read yet.
        /// </summary>
        public List<float> EndingP_CaseA
        {
            get
            {
                // Only an empty list triggers a refill. Values left from an earlier read are
                // reused as they are, so a new roof angle or wind speed shows here only after
                // Ps30ZoneList_CaseA is read again.
                if (_lstPs30Zone_CaseA.Count == 0)
                {
                    _lstPs30Zone_CaseA = Ps30ZoneList_CaseA;
                }
                // The factor list is shared with case B, so whichever EndingP property runs first
                // fills it for both.
                if (_lstAdustmentFactor.Count == 0)
                {
                    _lstAdustmentFactor = AdustmentFactor;
                }
                _lstEndingP_CaseA.Clear();
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    float ps30ZoneValue = _lstPs30Zone_CaseA[i];
                    float factorValue = _lstAdustmentFactor[i];
                    // The product of zone pressure, adjustment factor and Kzth. If its size is
                    // below MinPressure, the value becomes MinPressure with the product's sign, so
                    // suction stays negative: with MinPressure 16, a product of -10 becomes -16
                    // and 20 stays 20. Math.Sign gives 0 for a zero product, so an exact zero
                    // stays 0.
                    float endingPValue = Convert.ToSingle(Math.Abs(ps30ZoneValue * factorValue * GlobalData._GlobalReportAP.Kzth))
                                < GlobalData._GlobalReport.MinPressure ? Math.Sign(ps30ZoneValue * factorValue * GlobalData._GlobalReportAP.Kzth) * GlobalData._GlobalReport.MinPressure :
                                ps30ZoneValue * factorValue * GlobalData._GlobalReportAP.Kzth;

                    _lstEndingP_CaseA.Add(endingPValue);
                }

                return _lstEndingP_CaseA;
            }
        }
        /// <summary>
        /// Reads the stored case B list by index. Ps30ZoneList_CaseB and AdustmentFactor are
        /// filled first if they have not been read yet.
        /// </summary>
        public List<float> EndingP_CaseB
        {
            get
            {
                // Same lazy fill as case A: the stored case B list is reused unless it is empty.
                if (_lstPs30Zone_CaseB.Count == 0)
                {
                    _lstPs30Zone_CaseB = Ps30ZoneList_CaseB;
                }
                if (_lstAdustmentFactor.Count == 0)
                {
                    _lstAdustmentFactor = AdustmentFactor;
                }
                _lstEndingP_CaseB.Clear();
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    float ps30ZoneValue = _lstPs30Zone_CaseB[i];
                    float factorValue = _lstAdustmentFactor[i];
                    // Same minimum rule as case A, applied to the 5 degree row values.
                    float endingPValue = Convert.ToSingle(Math.Abs(ps30ZoneValue * factorValue * GlobalData._GlobalReportAP.Kzth))
                                < GlobalData._GlobalReport.MinPressure ? Math.Sign(ps30ZoneValue * factorValue * GlobalData._GlobalReportAP.Kzth) * GlobalData._GlobalReport.MinPressure :
                                ps30ZoneValue * factorValue * GlobalData._GlobalReportAP.Kzth;

                    _lstEndingP_CaseB.Add(endingPValue);
                }

                return _lstEndingP_CaseB;
            }
        }
        /// <summary>
        /// Maps a roof angle to its pair of table rows. On return, roofAngle1 and roofAngle2 are
        /// the lower and upper row angles, and rowIndex1 and rowIndex2 are their rows, from 1 for 5
        /// degrees to 6 for 30. The input is clamped to 5..30 first, so every angle finds a band;
        /// for example, 12 gives rows 2 and 3 with angles 10 and 15.
        /// </summary>
        private static void SetRowIndex(ref float roofAngle1, ref float roofAngle2, ref int rowIndex1, ref int rowIndex2)
        {
            float ra = roofAngle1 > 30 ? 30 : roofAngle1;
            roofAngle1 = roofAngle1 <= 5 ? 5 : ra;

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
                // At 30 or above, both rows and both angles are the same, which GetPs30Zone checks
                // so it can skip the angle slope instead of dividing by zero.
                rowIndex1 = 6;
                roofAngle1 = 30;
                roofAngle2 = 30;
            }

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
        /// Maps a wind speed to its two bracketing columns, from 1 for 110 to 9 for 200, and
        /// replaces windSpeed1 and windSpeed2 with the bracket speeds; for example, 125 gives
        /// columns 3 and 4 with speeds 120 and 130. Every speed under 115 uses the 110 to 115
        /// bracket, because there is no lower clamp.
        /// </summary>
        private static void SetColIndex(ref float windSpeed1, ref float windSpeed2, ref int colIndex1, ref int colIndex2)
        {
            if (windSpeed1 < 115)
            {
                colIndex1 = 1;
                windSpeed1 = 110;
                windSpeed2 = 115;

            }
            else if (windSpeed1 >= 115 && windSpeed1 < 120)
            {
                colIndex1 = 2;
                windSpeed1 = 115;
                windSpeed2 = 120;
            }
            else if (windSpeed1 >= 120 && windSpeed1 < 130)
            {
                colIndex1 = 3;
                windSpeed1 = 120;
                windSpeed2 = 130;
            }
            else if (windSpeed1 >= 130 && windSpeed1 < 140)
            {
                colIndex1 = 4;
                windSpeed1 = 130;
                windSpeed2 = 140;
            }
            else if (windSpeed1 >= 140 && windSpeed1 < 150)
            {
                colIndex1 = 5;
                windSpeed1 = 140;
                windSpeed2 = 150;

            }
            else if (windSpeed1 >= 150 && windSpeed1 < 160)
            {
                colIndex1 = 6;
                windSpeed1 = 150;
                windSpeed2 = 160;
            }
            else if (windSpeed1 >= 160 && windSpeed1 < 180)
            {
                colIndex1 = 7;
                windSpeed1 = 160;
                windSpeed2 = 180;
            }
            else if (windSpeed1 >= 180 && windSpeed1 < 200)
            {
                colIndex1 = 8;
                windSpeed1 = 180;
                windSpeed2 = 200;
            }
            else if (windSpeed1 >= 200)
            {
                // From 200 up, both columns are 9 and both speeds are 200, which GetPs30Zone
                // detects so it can set its speed slopes to 0.
                colIndex1 = 9;
                windSpeed1 = 200;
                windSpeed2 = 200;
            }

            if (colIndex1 == 9)
            {
                colIndex2 = 9;
            }
            else
            {
                colIndex2 = colIndex1 + 1;

            }



        }

        /// <summary>
        /// Two-way linear lookup in one pressure table. Row 0 holds speeds and column 0 holds
        /// angles, so indices from 1 reach the pressures. Example, zone A at 12 degrees and 125:
        /// rows 2 and 3 with columns 3 and 4 give 25.8, 30.2, 28.7 and 33.7. At 125, the 10 degree
        /// row reads 28.0 and the 15 degree row 31.2. At 12 degrees that gives 28.0 + 0.64 × 2 =
        /// 29.28, which is then scaled by UnitPressureValue. Any exception returns 0.
        /// </summary>
        private float GetPs30Zone(float[,] arrHZPressureZoneLoadCase, float RoofAngle)
        {
            float returnVal = 0;
            try
            {
                float roofAngle1 = RoofAngle;
                float roofAngle2 = 0;
                float ra = roofAngle1 > 30 ? 30 : roofAngle1;
                roofAngle1 = roofAngle1 <= 5 ? 5 : ra;
                // Keeps the clamped actual angle, because SetRowIndex overwrites roofAngle1 with
                // the lower row angle.
                float roofRate = roofAngle1;

                // windSpeed2 keeps the actual basic wind speed. After SetColIndex, windSpeed1
                // becomes the lower bracket speed and windSpeed the upper one.
                float windSpeed1 = GlobalData._GlobalReportAP.BasicWindSpeed;
                float windSpeed2 = GlobalData._GlobalReportAP.BasicWindSpeed;

                float windSpeed = 0;
                int rowIndex1 = 0, rowIndex2 = 0, colIndex1 = 0, colIndex2 = 0;

                SetRowIndex(ref roofAngle1, ref roofAngle2, ref rowIndex1, ref rowIndex2);
                // windSpeed is passed in the upper-speed slot, so windSpeed2 is left holding the
                // speed to evaluate at.
                SetColIndex(ref windSpeed1, ref windSpeed, ref colIndex1, ref colIndex2);

                // p1 and p2 are the lower angle row at the two bracket speeds; p3 and p4 are the
                // upper angle row.
                float p1 = arrHZPressureZoneLoadCase[rowIndex1, colIndex1];
                float p2 = arrHZPressureZoneLoadCase[rowIndex1, colIndex2];

                float p3 = arrHZPressureZoneLoadCase[rowIndex2, colIndex1];
                float p4 = arrHZPressureZoneLoadCase[rowIndex2, colIndex2];

                float ws1a, ws2a, p1a, p2a;
                // At 200 and above both brackets are 200, so the slopes are set to 0 and the 200
                // column value is used unchanged.
                if (windSpeed1 >= 200)
                {
                    ws1a = 0;
                    ws2a = 0;
                }
                else
                {
                    // Pressure change per unit of speed along each row; for example, (25.8 - 30.2)
                    // / (120 - 130) = 0.44.
                    ws1a = ((p1 - p2) / (windSpeed1 - windSpeed)); ws2a = ((p3 - p4) / (windSpeed1 - windSpeed));
                }

                // Intercepts of each row's speed line, so ws1b and ws2b are the two rows'
                // pressures at the actual speed. Below 110, the line through the 110 and 115
                // columns is extended past the table.
                p1a = (p1 - ws1a * windSpeed1);
                p2a = (p3 - ws2a * windSpeed1);

                float ws1b = ws1a * windSpeed2 + p1a;
                float ws2b = ws2a * windSpeed2 + p2a;

                float ra1a;
                // At 30 degrees both row angles are 30 and the two row values match, so the slope
                // is 0 and the result is ws1b.
                if (roofAngle1 >= 30)
                {
                    ra1a = 0;
                }
                else
                {
                    ra1a = (ws1b - ws2b) / (roofAngle1 - roofAngle2);
                }


                float ra1b = ws1b - ra1a * roofAngle1;

                // Evaluates the angle line at the clamped actual angle, not the lower row angle,
                // then scales by UnitPressureValue.
                returnVal = ((ra1a * roofRate + ra1b) * GlobalData._GlobalReport.UnitPressureValue); //convert pascal or convert kips 
                return returnVal;
            }

            catch
            {
                // returnVal is still 0 here for any exception raised before the final assignment.
                return returnVal;
            }

        }

        /// <summary>
        /// Row 0 lists the basic wind speeds and column 0 the roof angles; neither is ever read as
        /// a pressure.
        /// </summary>
        private float GetPs30ZoneALoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                {5,     19.2f,  21.0f,  22.8f,  26.8f,  31.1f,  35.7f,  40.6f,  51.4f,  63.4f },
                {10,    21.6f,  23.7f,  25.8f,  30.2f,  35.1f,  40.2f,  45.8f,  58.0f,    71.5f    },
                {15,    24.1f,  26.3f,  28.7f,  33.7f,  39.0f,  44.8f,  51.0f,  64.5f,  79.7f },
                {20,    26.6f,  29.0f,  31.6f,  37.1f,  43.0f,  49.4f,  56.2f,  71.1f,  87.8f },
                {25,    24.1f,  26.3f,  28.6f,  33.6f,  39.0f,  44.8f,  50.9f,  64.5f,  79.6f },
                {30,    21.6f,  23.6f,  25.7f,  30.1f,  35.0f,  40.1f,  45.7f,  57.8f,  71.3f }
                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        /// <summary>
        /// Zone B changes sign between the 20 and 25 degree rows, so angles in that band
        /// interpolate through zero. At 110 and 22 degrees, -7.0 + 0.4 × 10.9 = -2.64 before
        /// scaling, a small value that EndingP may raise to the minimum.
        /// </summary>
        private float GetPs30ZoneBLoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                {5,     -10.0f,  -10.9f,    -11.9f,  -13.9f,  -16.1f,  -18.5f,  -21.1f,  -26.7f,  -32.9f },
                {10,    -9.0f,  -9.8f,  -10.7f,  -12.5f,  -14.5f,  -16.7f,    -19.0f,    -24.0f,    -29.7f    },
                {15,    -8.0f,  -8.7f,  -9.5f,  -11.2f,  -12.9f,  -14.9f,    -16.9f,    -21.4f,    -26.4f    },
                {20,    -7.0f,  -7.7f,  -8.3f,  -9.8f,    -11.4f,  -13.0f,    -14.8f,    -18.8f,    -23.2f    },
                {25,    3.9f,  4.2f,    4.6f,  5.4f,    6.3f,  7.2f,    8.2f,  10.4f,  12.8f },
                {30,    14.8f,  16.1f,    17.6f,  20.6f,    23.9f,  27.4f,    31.2f,  39.5f,  48.8f }
                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        private float GetPs30ZoneCLoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                {5,     12.7f,    13.9f,    15.1f,    17.8f,     20.6f,    23.7f,    26.9f,  34.1f,  42.1f },
                {10,    14.4f,    15.7f,    17.1f,   20.1f,     23.3f,   26.8f,    30.4f,    38.5f,    47.6f    },
                {15,    16.0f,    17.5f,    19.1f,   22.4f,     26.0f,   29.8f,    34.0f,    43.0f,    53.1f    },
                {20,    17.7f,    19.4f,    21.1f,   24.7f,     28.7f,   32.9f,    37.5f,    47.4f,    58.5f    },
                {25,    17.4f,    19.1f,    20.7f,   24.3f,     28.2f,   32.4f,    36.9f,    46.7f,    57.6f    },
                {30,    17.2f,    18.8f,    20.4f,   24.0f,     27.8f,   31.9f,    36.3f,    45.9f,    56.7f    }
                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        /// <summary>
        /// Like zone B, zone D crosses from negative to positive between the 20 and 25 degree rows.
        /// </summary>
        private float GetPs30ZoneDLoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {

                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -5.9f,    -6.5f,   -7.0f,     -8.2f,   -9.6f,    -11.0f,    -12.5f,    -15.8f,    -19.5f    },
                {10,    -5.2f,    -5.7f,    -6.2f,   -7.3f,     -8.5f,   -9.7f,    -11.1f,    -14.0f,    -17.3f    },
                {15,    -4.6f,    -5.0f,    -5.4f,   -6.4f,     -7.4f,   -8.5f,    -9.6f,    -12.2f,    -15.0f    },
                {20,    -3.9f,    -4.2f,    -4.6f,   -5.4f,     -6.3f,   -7.2f,    -8.2f,    -10.4f,    -12.8f    },
                {25,    4.0f,    4.3f,    4.7f,   5.5f,     6.4f,   7.4f,    8.4f,    10.6f,    13.1f    },
                {30,    11.8f,    12.9f,    14.0f,   16.5f,     19.1f,   22.0f,    25.0f,    31.6f,    39.0f    }
                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        /// <summary>
        /// Rows 5 through 20 are equal, so zone E gives the same value for every angle up to 20
        /// degrees, and interpolation only matters above that.
        /// </summary>
        private float GetPs30ZoneELoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -23.1f,    -25.2f,   -27.4f,  -32.2f,    -37.3f,    -42.9f,    -48.8f,    -61.7f,    -76.2f    },
                {10,    -23.1f,    -25.2f,    -27.4f,   -32.2f,    -37.3f,   -42.9f,    -48.8f,    -61.7f,    -76.2f    },
                {15,    -23.1f,    -25.2f,    -27.4f,   -32.2f,    -37.3f,   -42.9f,    -48.8f,    -61.7f,    -76.2f    },
                {20,    -23.1f,    -25.2f,    -27.4f,   -32.2f,    -37.3f,   -42.9f,    -48.8f,    -61.7f,    -76.2f    },
                {25,    -10.7f,    -11.7f,    -12.7f,   -14.9f,    -17.3f,   -19.9f,    -22.6f,    -28.6f,    -35.4f    },
                {30,    1.7f,    1.8f,    2.0f,   2.3f,    2.7f,   3.1f,    3.5f,    4.4f,    5.5f    }
                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        private float GetPs30ZoneFLoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -13.1f,    -14.3f,   -15.6f,  -18.3f,    -21.2f,    -24.4f,    -27.7f,    -35.1f,    -43.3f    },
                {10,    -14.1f,    -15.4f,    -16.8f,   -19.7f,    -22.8f,    -26.2f,    -29.8f,    -37.7f,    -46.5f    },
                {15,    -15.1f,    -16.5f,    -17.9f,   -21.0f,    -24.4f,    -28.0f,   -31.9f,    -40.3f,    -49.8f    },
                {20,    -16.0f,    -17.5f,    -19.1f,   -22.4f,    -26.0f,    -29.8f,    -34.0f,    -43.0f,    -53.1f    },
                {25,    -14.6f,    -15.9f,    -17.3f,   -20.4f,    -23.6f,    -27.1f,    -30.8f,    -39.0f,    -48.2f    },
                {30,    -13.1f,    -14.3f,    -15.6f,   -18.3f,    -21.2f,    -24.4f,    -27.7f,    -35.1f,    -43.3f    }
                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        /// <summary>
        /// As in zone E, the rows up to 20 degrees are equal, so the angle has no effect until 20.
        /// </summary>
        private float GetPs30ZoneGLoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -16.0f,    -17.5f,   -19.1f,  -22.4f,    -26.0f,    -29.8f,    -34.0f,    -43.0f,    -53.1f    },
                {10,    -16.0f,    -17.5f,    -19.1f,   -22.4f,    -26.0f,    -29.8f,    -34.0f,    -43.0f,    -53.1f    },
                {15,    -16.0f,    -17.5f,    -19.1f,   -22.4f,    -26.0f,    -29.8f,    -34.0f,    -43.0f,    -53.1f    },
                {20,    -16.0f,    -17.5f,    -19.1f,   -22.4f,    -26.0f,    -29.8f,    -34.0f,    -43.0f,    -53.1f    },
                {25,    -7.7f,    -8.5f,    -9.2f,   -10.8f,    -12.5f,   -14.4f,    -16.4f,    -20.7f,    -25.6f    },
                {30,    0.6f,    0.6f,    0.7f,   0.8f,    0.9f,   1.0f,    1.2f,    1.5f,    1.8f    }

                };

            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        private float GetPs30ZoneHLoadCase1(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -10.1f,    -11.1f,   -12.1f,  -14.2f,    -16.4f,    -18.9f,  -21.5f,    -27.2f,    -33.5f    },
                {10,    -10.8f,    -11.8f,    -12.9f,   -15.1f,    -17.5f,   -20.1f,    -22.9f,    -29.0f,    -35.8f    },
                {15,    -11.5f,    -12.6f,    -13.7f,   -16.1f,    -18.6f,   -21.4f,    -24.3f,    -30.8f,    -38.0f    },
                {20,    -12.2f,    -13.3f,    -14.5f,   -17.0f,    -19.7f,   -22.6f,    -25.8f,    -32.6f,    -40.2f    },
                {25,    -11.7f,    -12.8f,    -13.9f,   -16.4f,    -19.0f,   -21.8f,    -24.8f,    -31.4f,    -38.7f    },
                {30,    -11.3f,    -12.3f,    -13.4f,   -15.7f,    -18.2f,   -20.9f,    -23.8f,    -30.1f,    -37.2f    }
                };
            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        /// <summary>
        /// Overhang table whose rows are also equal up to 20 degrees, so only angles above 20
        /// change the result.
        /// </summary>
        private float GetOverhangEoh(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -32.3f,    -35.3f,    -38.4f,  -45.1f,    -52.3f,   -60.0f,  -68.3f,    -86.4f,    -106.7f    },
                {10,    -32.3f,    -35.3f,    -38.4f,  -45.1f,    -52.3f,   -60.0f,  -68.3f,    -86.4f,    -106.7f    },
                {15,    -32.3f,    -35.3f,    -38.4f,  -45.1f,    -52.3f,   -60.0f,  -68.3f,    -86.4f,    -106.7f    },
                {20,    -32.3f,    -35.3f,    -38.4f,  -45.1f,    -52.3f,   -60.0f,  -68.3f,    -86.4f,    -106.7f    },
                {25,    -19.9f,    -21.8f,    -23.7f,  -27.8f,    -32.3f,   -37.0f,  -42.1f,    -53.3f,    -65.9f   },
                {30,    -7.6f,    -8.3f,    -9.0f,  -10.6f,    -12.3f,   -14.1f,  -16.0f,    -20.3f,    -25.0f    }
                };
            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        private float GetOverhangGoh(float RoofAngle)
        {
            float[,] arrHZPressureZone = new float[,]
                {
                {0,     110,    115,    120,    130,    140,    150,    160,    180,    200},
                { 5,    -25.3f,    -27.6f,    -30.1f,  -35.3f,    -40.9f,   -47.0f,  -53.5f,    -67.7f,    -83.5f    },
                {10,    -25.3f,    -27.6f,    -30.1f,  -35.3f,    -40.9f,   -47.0f,  -53.5f,    -67.7f,    -83.5f    },
                {15,    -25.3f,    -27.6f,    -30.1f,  -35.3f,    -40.9f,   -47.0f,  -53.5f,    -67.7f,    -83.5f    },
                {20,    -25.3f,    -27.6f,    -30.1f,  -35.3f,    -40.9f,   -47.0f,  -53.5f,    -67.7f,    -83.5f    },
                {25,    -17.0f,    -18.5f,    -20.2f,  -23.7f,    -27.5f,   -31.6f,  -35.9f,    -45.4f,    -56.1f   },
                {30,    -8.7f,    -9.5f,    -10.3f,  -12.1f,    -14.0f,   -16.1f,  -18.3f,    -23.2f,    -28.7f    }
                };
            return GetPs30Zone(arrHZPressureZone, RoofAngle);
        }

        /// <summary>
        /// Interpolates the factor by mean roof height in a table from 15 to 60 with one column per
        /// exposure category. Heights under 15 take the 15 row and heights of 60 or more take the
        /// 60 row. Example, height 22 with exposure C: the 20 and 25 rows give 1.29 and 1.35, so
        /// the result is 1.29 + 0.06 / 5 × 2 = 1.314.
        /// </summary>
        private float GetAdustmentFactor()
        {
            // Column 0 holds heights and columns 1 to 3 hold factors. Unlike the pressure tables
            // there is no header row, so height 15 is row 0.
            float[,] arrHZAdjustmentFactor_Case1 = new float[,]
                {
                { 15,   1.00f,    1.21f,    1.47f   },
                { 20,   1.00f,    1.29f,    1.55f   },
                { 25,   1.00f,    1.35f,    1.61f   },
                { 30,   1.00f,    1.40f,    1.66f   },
                { 35,   1.05f,    1.45f,    1.70f   },
                { 40,   1.09f,    1.49f,    1.74f   },
                { 45,   1.12f,    1.53f,    1.78f   },
                { 50,   1.16f,    1.56f,    1.81f   },
                { 55,   1.19f,    1.59f,    1.84f   },
                { 60,   1.22f,    1.62f,    1.87f   }
                };

            int rowIndex = 0;
            int colIndex = 0;
            string _exposureCategory = GlobalData._GlobalReportAP.ExpCategory;

            float _meanRoofHeight = Convert.ToSingle(GlobalData._GlobalReportAP.MeanRoofHeight);

            float _lm = 0, _u = 0, _factorValue = 0, _factor1 = 0, _factor2 = 0;

            // Row bands count from 1, so rowIndex - 1 is the table row of the lower height and
            // rowIndex the row of the upper height. A value of 0 means the height is below 15.
            rowIndex = GetRowIndexAdjustmentFactor(_meanRoofHeight);
            if (rowIndex == 0)
            {
                _lm = 0;
            }
            else
            {
                _lm = arrHZAdjustmentFactor_Case1[rowIndex - 1, 0];
            }

            // _u is the upper bracket height. Outside 15..60 it is pinned to an end height so the
            // later lookup stays inside the table.
            if (_meanRoofHeight >= 60)
            {
                _u = 60;
            }
            else if (_meanRoofHeight < 15)
            {
                _u = 15;
            }
            else
            {
                _u = arrHZAdjustmentFactor_Case1[rowIndex, 0];
            }

            // B, C and D give columns 1 to 3. Any other text gives 0, which reads the height
            // column.
            colIndex = GetColIndexAdjustmentFactor(_exposureCategory);

            if (_lm == 0)
            {
                _factor1 = 0;
            }
            else
            {
                // Looking _lm up again lands on the same row as before, because _lm is that row's
                // own height.
                rowIndex = GetRowIndexAdjustmentFactor(_lm);
                _factor1 = arrHZAdjustmentFactor_Case1[rowIndex - 1, colIndex];
            }

            rowIndex = GetRowIndexAdjustmentFactor(_u);
            // GetRowIndexAdjustmentFactor(_u) - 1 is the row holding _u: for example, 25 gives
            // band 3 and row 2.
            _factor2 = arrHZAdjustmentFactor_Case1[rowIndex - 1, colIndex];

            // Out-of-range heights return the end rows directly and skip the division. For 60 or
            // more that division would be by zero, since _u and _lm are both 60.
            if (_meanRoofHeight >= 60)
            {
                _factorValue = arrHZAdjustmentFactor_Case1[9, colIndex];
            }
            else if (_meanRoofHeight < 15)
            {
                _factorValue = arrHZAdjustmentFactor_Case1[0, colIndex];
            }
            else
            {
                _factorValue = ((_factor2 - _factor1) / (_u - _lm) * (_meanRoofHeight - _lm)) + _factor1;

            }
            return _factorValue;
        }

        /// <summary>
        /// Half-open 5-unit bands: 15 up to 20 gives 1, and so on up to 55 up to 60, which gives 9.
        /// Heights of 60 or more give 10, and heights under 15 give 0.
        /// </summary>
        private int GetRowIndexAdjustmentFactor(float _meanRoofHeight)
        {
            int _return = 0;
            if (_meanRoofHeight >= 15 && _meanRoofHeight < 20)
            {

                _return = 1;
            }
            else if (_meanRoofHeight >= 20 && _meanRoofHeight < 25)
            {

                _return = 2;
            }
            else if (_meanRoofHeight >= 25 && _meanRoofHeight < 30)
            {

                _return = 3;
            }
            else if (_meanRoofHeight >= 30 && _meanRoofHeight < 35)
            {

                _return = 4;
            }
            else if (_meanRoofHeight >= 35 && _meanRoofHeight < 40)
            {
                _return = 5;
            }
            else if (_meanRoofHeight >= 40 && _meanRoofHeight < 45)
            {
                _return = 6;
            }
            else if (_meanRoofHeight >= 45 && _meanRoofHeight < 50)
            {
                _return = 7;
            }
            else if (_meanRoofHeight >= 50 && _meanRoofHeight < 55)
            {
                _return = 8;
            }
            else if (_meanRoofHeight >= 55 && _meanRoofHeight < 60)
            {
                _return = 9;
            }
            else if (_meanRoofHeight >= 60)
            {
                _return = 10;
            }

            return _return;
        }

        private int GetColIndexAdjustmentFactor(string _exposureCategory)
        {
            int _return = 0;
            // Letter case and surrounding spaces are ignored, so " c " maps like "C"; a null
            // category throws at this call.
            switch (_exposureCategory.ToUpper().Trim())
            {

                case "B":
                    _return = 1;
                    break;
                case "C":
                    _return = 2;
                    break;
                case "D":
                    _return = 3;
                    break;
            }
            return _return;
        }
        #endregion
    }
}
