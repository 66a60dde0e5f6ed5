/*
 * Computes design pressures for seven rows: roof zones 1 to 3, wall zones 4 and 5, and overhang
 * zones 2 and 3. Inputs are roof angle, basic wind speed, mean roof height, exposure and per-zone
 * areas, all read from shared global data. Each row's tabulated value is interpolated across wind
 * speed, then across area, and multiplied by UnitPressureValue. The result is then scaled by one
 * height-and-exposure factor and a Kzt value, and held to a minimum magnitude. Getters append to
 * private lists that later getters index by position, so the read order is WindArea, then
 * PNet30Plus and PNet30Minus, then AdustmentFactor, then EndingPPlus and EndingPMinus.
 */
using System;
using System.Collections.Generic;

namespace WindAnalysis.Report.Fig30_5_1
{
    /// <summary>
    /// All state lives in the list fields at the end of the class. Every getter except Location and
    /// Zone appends to its list on each call, so reading a property twice leaves fourteen entries.
    /// Code that indexes these lists reads positions 0 to 6, which always come from the first read.
    /// </summary>
    class Fig30_5_1_Report_ComponenetCladding
    {
        #region Public Properties
        /// <summary>
        /// Returns the field itself, not a copy. Its seven entries set the loop count in
        /// AdustmentFactor, and that count minus the two overhang rows sets the loop count in
        /// EndingPPlus.
        /// </summary>
        public List<string> Location
        {
            get { return _lstLocation; }
        }

        /// <summary>
        /// Returns the field itself. Position i names the zone of the row at position i in every
        /// other list.
        /// </summary>
        public List<string> Zone
        {
            get { return _lstZone; }
        }

        /// <summary>
        /// Must be read before PNet30Plus and PNet30Minus. Their table methods read positions 0 to
        /// 4 and 0 to 6 of this list, and an empty list makes that indexing throw
        /// ArgumentOutOfRangeException before any interpolation starts.
        /// </summary>
        public List<string> WindArea
        {
            get
            {
                // Zone areas are captured as text from the global report at the moment this getter
                // runs.
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone1); //Zone1//Roof
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone2); //Zone2//Roof
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone3); //Zone3//Roof
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone4); //Zone4//Roof
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone5); //Zone5//Roof
                // The overhang rows take the zone 2 and zone 3 roof areas rather than inputs of
                // their own, so each overhang lookup uses the same area as the matching roof
                // lookup.
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone2); //Zone2//OverHang
                _lstWindArea.Add(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone3); //Zone3//OverHang

                // Entries stay as text. Each table method converts its entry with Convert.ToSingle
                // before entering the interpolation try block, so text that is not a number throws
                // FormatException from the calling getter instead of giving 0.
                return _lstWindArea;
            }
        }

        /// <summary>
        /// The table methods read _lstWindArea positions 0 to 4, so WindArea must have been read
        /// first. Positions 0 to 2 come from the roof table set picked by angle band, 3 and 4 from
        /// the wall tables.
        /// </summary>
        public List<float> PNet30Plus
        {
            get
            {
                float _roofAngle = 0;
                // Convert.ToSingle throws FormatException if the roof angle text is not numeric.
                // An angle outside 0 to 45 is refused with a range error, so the three roof
                // entries are always added and the list stays at seven entries aligned with
                // _lstLocation.
                _roofAngle = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_5_1_txtRoofAngle.Text);

                // Band edges include their upper value: 7 goes to the 0 to 7 tables, 7.01 to the 7
                // to 27 tables, and 27 stays in the 7 to 27 band.
                if (_roofAngle >= 0 && _roofAngle <= 7)
                {
                    _lstPNet30Plus.Add(GetRoofAngles_0_7_Zone1_P());
                    _lstPNet30Plus.Add(GetRoofAngles_0_7_Zone2_P());
                    _lstPNet30Plus.Add(GetRoofAngles_0_7_Zone3_P());
                }
                else if (_roofAngle > 7 && _roofAngle <= 27)
                {
                    _lstPNet30Plus.Add(GetRoofAngles_7_27_Zone1_P());
                    _lstPNet30Plus.Add(GetRoofAngles_7_27_Zone2_P());
                    _lstPNet30Plus.Add(GetRoofAngles_7_27_Zone3_P());
                }
                else if (_roofAngle > 27 && _roofAngle <= 45)
                {
                    _lstPNet30Plus.Add(GetRoofAngles_27_45_Zone1_P());
                    _lstPNet30Plus.Add(GetRoofAngles_27_45_Zone2_P());
                    _lstPNet30Plus.Add(GetRoofAngles_27_45_Zone3_P());
                }
                else
                    throw new WindAnalysis.ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");

                // Wall values do not depend on roof angle, so these two entries are added
                // whichever band was chosen. They use the wall areas at positions 3 and 4.
                _lstPNet30Plus.Add(GetWallZone4_P());
                _lstPNet30Plus.Add(GetWallZone5_P());
                // EndingPPlus never reads positions 5 and 6 and writes its own zeros there, so
                // these values do not reach the final positive pressures.
                _lstPNet30Plus.Add(0); //Overhang_Zone2
                _lstPNet30Plus.Add(0); //Overhang_Zone3
                
                return _lstPNet30Plus;
            }
        }

        /// <summary>
        /// Unlike PNet30Plus, all seven positions hold table values, including the overhang rows.
        /// The table methods read _lstWindArea positions 0 to 6, so WindArea must be read first.
        /// </summary>
        public List<float> PNet30Minus
        {
            get
            {
                float _roofAngle = 0;
                // Parsed the same way as in PNet30Plus, with the same failure modes. The two
                // getters read the text box separately, so text that changes between the two reads
                // can put them in different bands.
                _roofAngle = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_5_1_txtRoofAngle.Text);

                if (_roofAngle >= 0 && _roofAngle <= 7)
                {
                    _lstPNet30Minus.Add(GetRoofAngles_0_7_Zone1_N());
                    _lstPNet30Minus.Add(GetRoofAngles_0_7_Zone2_N());
                    _lstPNet30Minus.Add(GetRoofAngles_0_7_Zone3_N());
                }
                else if (_roofAngle > 7 && _roofAngle <= 27)
                {
                    _lstPNet30Minus.Add(GetRoofAngles_7_27_Zone1_N());
                    _lstPNet30Minus.Add(GetRoofAngles_7_27_Zone2_N());
                    _lstPNet30Minus.Add(GetRoofAngles_7_27_Zone3_N());
                }
                else if (_roofAngle > 27 && _roofAngle <= 45)
                {
                    _lstPNet30Minus.Add(GetRoofAngles_27_45_Zone1_N());
                    _lstPNet30Minus.Add(GetRoofAngles_27_45_Zone2_N());
                    _lstPNet30Minus.Add(GetRoofAngles_27_45_Zone3_N());
                }
                else
                    throw new WindAnalysis.ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");

                // Wall zones 4 and 5 have separate negative tables with different values up to an
                // area of 100, unlike the positive wall tables.
                _lstPNet30Minus.Add(GetWallZone4_N());
                _lstPNet30Minus.Add(GetWallZone5_N());

                // The overhang band is chosen on the same boundaries as the roof bands above. Any
                // angle above 27 falls to the 27 to 45 overhang tables.
                if (_roofAngle <= 7)
                {
                    // Overhang values go through GetP30OverHang, which evaluates wind speeds below
                    // 90 at 90.
                    _lstPNet30Minus.Add(GetOverhangZone2_0_7());
                    _lstPNet30Minus.Add(GetOverhangZone3_0_7());
                }
                else if (_roofAngle <= 27)
                {
                    _lstPNet30Minus.Add(GetOverhangZone2_7_27());
                    _lstPNet30Minus.Add(GetOverhangZone3_7_27());
                }
                else
                {
                    // In this band the zone 2 and zone 3 overhang tables hold the same numbers, so
                    // positions 5 and 6 differ only when the zone 2 and zone 3 areas differ.
                    _lstPNet30Minus.Add(GetOverhangZone2_27_45());
                    _lstPNet30Minus.Add(GetOverhangZone3_27_45());
                }

                return _lstPNet30Minus;
            }
        }
        
        /// <summary>
        /// Needs no earlier read. GetAdustmentFactor derives one factor from mean roof height and
        /// exposure, and that same value is appended once per row of _lstLocation, seven times per
        /// read.
        /// </summary>
        public List<float> AdustmentFactor
        {
            get
            {
                //Get Adjustment Factor
                float _adjustmentFactor = GetAdustmentFactor();

                //Add Adjustment Factor for Each Component
                for (int i = 0; i < _lstLocation.Count; i++)
                {
                    _lstAdustmentFactor.Add(_adjustmentFactor);
                }
                         
                return _lstAdustmentFactor;
            }
        }

        /// <summary>
        /// PNet30Plus and AdustmentFactor must have been read first, because this getter indexes
        /// positions 0 to 4 of both lists. An empty list throws ArgumentOutOfRangeException. Only
        /// the five roof and wall rows are computed.
        /// </summary>
        public List<float> EndingPPlus
        {
            get
            {
                float _kzt = 0;

                //Get Component 1 to Component 5 Pending PPlus
                for (int i = 0; i < _lstLocation.Count - 2; i++)
                {
                    float _pNet30Plus = Convert.ToSingle(_lstPNet30Plus[i]);
                    float _adjFactor = Convert.ToSingle(_lstAdustmentFactor[i]);
                    // Kzt is evaluated at 0.33 times the mean roof height; for example, a height
                    // of 30 gives 9.9. The call repeats on every pass with the same input, so all
                    // five rows share one Kzt.
                    float _129MeanRoofHeight = Convert.ToSingle(0.33 * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight);
                    _kzt = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(_129MeanRoofHeight));
                    
                    // If the absolute value of pNet30 × factor × Kzt is below MinPressure, the
                    // entry becomes MinPressure with the product's sign; otherwise the product
                    // stands. For example, 8.9 × 1.21 × 1.0 = 10.77, so with a MinPressure of 16
                    // the entry is 16. A product of exactly 0 has sign 0 and stays 0.
                    float _pendingP = Math.Abs(_pNet30Plus * _adjFactor * _kzt) < WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure ? Math.Sign(_pNet30Plus * _adjFactor * _kzt) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure : _pNet30Plus * _adjFactor * _kzt;
                    _lstEndingPPlus.Add(_pendingP);
                }

                //Add Overhang PPlus
                _lstEndingPPlus.Add(0); //Zone2
                _lstEndingPPlus.Add(0); //Zone3

                return _lstEndingPPlus;
            }
        }

        /// <summary>
        /// PNet30Minus and AdustmentFactor must have been read first, because this getter indexes
        /// positions 0 to 6 of both lists. Unlike EndingPPlus, the overhang rows get computed
        /// values with their own minimum test. Kzt is taken once, before the loop.
        /// </summary>
        public List<float> EndingPMinus
        {
            get
            {
                float _kzt = 0;
                // Same Kzt input as EndingPPlus, 0.33 times the mean roof height. It is computed
                // once here and shared by all seven rows.
                float _129MeanRoofHeight = Convert.ToSingle(0.33 * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight);
                _kzt = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(_129MeanRoofHeight));
                
                //Get Component 1 to Component 5 Pending PMinus
                for (int i = 0; i < 5; i++)
                {
                    // The fixed bound of 5 covers roof zones 1 to 3 and wall zones 4 and 5. The
                    // two overhang positions follow separately below.
                    float _pNet30Minus = Convert.ToSingle(_lstPNet30Minus[i]);
                    float _adjFactor = Convert.ToSingle(_lstAdustmentFactor[i]);

                    // Same minimum rule as EndingPPlus. A negative product smaller in size than
                    // MinPressure becomes the negative minimum; for example, -9 with a MinPressure
                    // of 16 becomes -16.
                    float _pendingP = Math.Abs(_pNet30Minus * _adjFactor * _kzt) < WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure ? Math.Sign(_pNet30Minus * _adjFactor * _kzt) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure : _pNet30Minus * _adjFactor * _kzt;
                    _lstEndingMinus.Add(_pendingP);
                }
                 
                //Add Overhang Zone2 PMinus
                if (Math.Abs(Convert.ToDouble(_lstPNet30Minus[5]) * _kzt * (Convert.ToSingle(_lstAdustmentFactor[5]))) < WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure)
                {
                    // The minimum test for overhang zone 2 runs in double on the float inputs.
                    // This branch stores the signed MinPressure without rounding.
                    float _tempPendingP = Math.Sign(_lstPNet30Minus[5] * _kzt * _lstAdustmentFactor[5]) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                    _lstEndingMinus.Add(_tempPendingP);
                }
                else
                {
                    // Above the minimum, the product is rounded to two decimals by Math.Round,
                    // which sends exact midpoints to the even digit. For example, -31.456 becomes
                    // -31.46.
                    float tempR = Convert.ToSingle(Math.Round(Convert.ToSingle(_lstPNet30Minus[5]) * _kzt * (Convert.ToSingle(_lstAdustmentFactor[5])), 2));
                    _lstEndingMinus.Add(tempR);
                }

                 //Add Overhang Zone3 PMinus
                if (Math.Abs(Convert.ToDouble(_lstPNet30Minus[6]) * _kzt * (Convert.ToDouble(_lstAdustmentFactor[6]))) < WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure)
                {
                    // For overhang zone 3, the signed minimum itself is rounded to two decimals.
                    // For example, a MinPressure of 15.678 stores -15.68 when the product is
                    // negative.
                    float _tempPendingP = Convert.ToSingle(Math.Round(Convert.ToSingle(Math.Sign(Convert.ToSingle(_lstPNet30Minus[6]) * _kzt * (Convert.ToSingle(_lstAdustmentFactor[6]))) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure), 2));

                    _lstEndingMinus.Add(_tempPendingP);
                }
                else
                {
                    // Same two-decimal rounding as the zone 2 branch above, applied to the
                    // position 6 inputs.
                    float tempR = Convert.ToSingle(Math.Round(Convert.ToSingle(_lstPNet30Minus[6]) * _kzt * (Convert.ToSingle(_lstAdustmentFactor[6])), 2));
                    _lstEndingMinus.Add(tempR);
                }
                
                return _lstEndingMinus;
            }
        }
       	#endregion

        #region Private Methods
        /// <summary>
        /// Return Adjustment value for PNet30.
        /// </summary>
        /// <returns>Adjustment value for PNet30</returns>
        private float GetAdustmentFactor()
        {
            //Initialization
            float[,] _tableAdjustmentFactor = new float[,]{ {15 ,1	,1.21f	,1.47f},
                                                            {20 ,1	,1.29f	,1.55f},
                                                            {25 ,1	,1.35f	,1.61f},
                                                            {30 ,1	,1.40f	,1.66f},
                                                            {35 ,1.05f ,	1.45f	,1.7f},
                                                            {40 ,1.09f	,1.49f	,1.74f},
                                                            {45 ,1.12f	,1.53f	,1.78f},
                                                            {50 ,1.16f	,1.56f	,1.81f},
                                                            {55 ,1.19f	,1.59f	,1.84f},
                                                            {60 ,1.22f	,1.62f	,1.87f}};

            // In the table above, column 0 holds mean roof heights from 15 to 60 in steps of 5,
            // and columns 1 to 3 hold factors for exposures B, C and D. The factor is interpolated
            // linearly between the two bracketing heights. Heights below 15 take the 15 row and
            // heights of 60 or more take the 60 row, so nothing is extrapolated.
            int _rowIdx = 0;
            int _colIdx = 0;
            string _exposureCategory = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory;
            float _meanRoofHeight = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
            float _adjustmentFactor = 0;

            //Slop Equqtion: (Y-Y1)/(Y2-Y1)=(X-X1)/(X2-X1)
            //Y=(X-X1)/(X2-X1)*(Y2-Y1)+Y1

            float X;
            float X1;
            float X2;
            float Y1;
            float Y2;
            float Y;

            // The bracket index is one-based. A height of 32 gives 4, so the lower height is read
            // from table row 3 (30) and the upper from row 4 (35).
            _rowIdx = GetRowIndexAdjustmentFactor(_meanRoofHeight);
            if (_rowIdx == 0)
            {
                X1 = 0;
            }
            else
            {
                X1 = _tableAdjustmentFactor[_rowIdx - 1, 0];
            }

            // A height of 60 or more pins X1 and X2 at 60. A height under 15 leaves X1 at 0 and
            // sets X2 to 15. Both cases skip interpolation below, so these bounds only keep the
            // later row lookups inside the table.
            if (_meanRoofHeight >= 60)
                X2 = 60;
            else if (_meanRoofHeight < 15)
                X2 = 15;
            else
                X2 = _tableAdjustmentFactor[_rowIdx, 0];

            // The exposure column is chosen once and used for both Y1 and Y2.
            _colIdx = GetColIndexAdjustmentFactor(_exposureCategory);
            // X1 is 0 only when the height is below 15. Y1 is then unused, because that case takes
            // the 15 row directly.
            if (X1 == 0)
                Y1 = 0;
            else
            {
                // X1 is always a table height here, so mapping it back through the bracket
                // function lands on its own row; for example, 30 gives index 4 and table row 3.
                _rowIdx = GetRowIndexAdjustmentFactor(X1);
                Y1 = _tableAdjustmentFactor[_rowIdx - 1, _colIdx];
            }

            // X2 is 15, 60 or a table height, so it maps to its own row as well: 35 gives index 5
            // and row 4, and 60 gives index 10 and row 9.
            _rowIdx = GetRowIndexAdjustmentFactor(X2);
            Y2 = _tableAdjustmentFactor[_rowIdx - 1, _colIdx];

            X = _meanRoofHeight;
            // Worked case for height 32 and exposure C: Y1 = 1.40 and Y2 = 1.45, so Y = (1.45 -
            // 1.40) / (35 - 30) × (32 - 30) + 1.40 = 1.42.
            if (_meanRoofHeight >= 60)
                Y = _tableAdjustmentFactor[9, _colIdx];
            else if (_meanRoofHeight < 15)
                Y = _tableAdjustmentFactor[0, _colIdx];
            else
                Y = (Y2 - Y1) / (X2 - X1) * (X - X1) + Y1;

            _adjustmentFactor = Y;
            return _adjustmentFactor;
        }

        /// <summary>
        /// Get Row Index For Adjustment Factor Table
        /// </summary>
        /// <param name="_meanRoofHeight">User ddefined Mean Roof Height</param>
        /// <returns>Row Index For Adjustment Factor Table</returns>
        private int GetRowIndexAdjustmentFactor(float _meanRoofHeight)
        {
            // Returns 0 for heights below 15 and for NaN, since every comparison fails. Returns k
            // for heights from 10 + 5k up to but not including 15 + 5k, for k from 1 to 9, and 10
            // for 60 or more. Callers read table row k - 1.
            int _rowIndex = 0;

            if (_meanRoofHeight >= 15 && _meanRoofHeight < 20)
                _rowIndex = 1;
            else if (_meanRoofHeight >= 20 && _meanRoofHeight < 25)
                _rowIndex = 2;
            else if (_meanRoofHeight >= 25 && _meanRoofHeight < 30)
                _rowIndex = 3;
            else if (_meanRoofHeight >= 30 && _meanRoofHeight < 35)
                _rowIndex = 4;
            else if (_meanRoofHeight >= 35 && _meanRoofHeight < 40)
                _rowIndex = 5;
            else if (_meanRoofHeight >= 40 && _meanRoofHeight < 45)
                _rowIndex = 6;
            else if (_meanRoofHeight >= 45 && _meanRoofHeight < 50)
                _rowIndex = 7;
            else if (_meanRoofHeight >= 50 && _meanRoofHeight < 55)
                _rowIndex = 8;
            else if (_meanRoofHeight >= 55 && _meanRoofHeight < 60)
                _rowIndex = 9;
            else if (_meanRoofHeight >= 60)
                _rowIndex = 10;

            return _rowIndex;
        }

        /// <summary>
        /// Get Column Index For Adjustment Factor Table
        /// </summary>
        /// <param name="_exposureCategory">User defined Exposure Category</param>
        /// <returns>Column Index For Adjustment Factor Table</returns>
        private int GetColIndexAdjustmentFactor(string _exposureCategory)
        {
            // Maps exposure text to a table column, ignoring case and surrounding whitespace; for
            // example, " c " gives 2. Unmatched text returns 0. A null string throws
            // NullReferenceException at ToUpper.
            int _colIndex = 0;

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

        /// <summary>
        /// Each table method builds its grid on every call. Row 0 holds wind speeds from 110 to
        /// 200, column 0 holds areas 10, 20, 50 and 100, and each cell holds the value for that
        /// area row and speed column. This five-row, ten-column shape makes GetP30_WA100 choose
        /// SetRowIndexZone1_3 and SetColIndex_Col13.
        /// </summary>
        private float GetRoofAngles_0_7_Zone1_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115,   120 ,  130   , 140  ,  150 , 160 , 180 , 200},
                                                    {10 ,8.9f , 9.7f,  10.5f , 12.4f   , 14.3f , 16.5f , 18.7f , 23.7f , 29.3f},
                                                    {20 ,8.3f  , 9.1f,   9.9f  , 11.6f  , 13.4f  , 15.4f , 17.6f , 22.2f , 27.4f},
                                                    {50 ,7.6f  ,8.3f,   9   , 10.6f  , 12.3f  , 14.1f , 16 , 20.3f , 25},
                                                    {100 ,7  ,7.7f,   8.3f  , 9.8f   , 11.4f  , 13 , 14.8f , 18.8f , 23.2f}};

            // Zone 1 reads area position 0. The roof methods for zones 2 and 3 read positions 1
            // and 2.
            return GetP30_WA100(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[0]));     
        }

        /// <summary>
        /// Used for roof angles above 7 up to 27. The layout is the same as the 0 to 7 table, with
        /// larger values.
        /// </summary>
        private float GetRoofAngles_7_27_Zone1_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110, 115,  120 ,130 ,140, 150, 160, 180, 200},
                                                    {10 ,12.5f, 13.7f,  14.9f ,17.5f, 20.3f, 23.3f, 26.5f ,33.6f ,41.5f},
                                                    {20 ,11.4f, 12.5f,  13.6f ,16 ,18.5f, 21.3f, 24.2f, 30.6f ,37.8f},
                                                    {50 ,10 ,  10.9f,  11.9f ,13.9f, 16.1f, 18.5f, 21.1f, 26.7f ,32.9f},
                                                    {100 ,8.9f, 9.7f,   10.5f ,12.4f, 14.3f, 16.5f, 18.7f, 23.7f ,29.3f}};

            return GetP30_WA100(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[0]));
        }

        private float GetRoofAngles_27_45_Zone1_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110, 115, 120 ,130 ,140 , 150, 160, 180, 200},
                                                    {10 ,19.9f, 21.8f, 23.7f ,27.8f ,32.3f, 37, 42.1f ,53.3f ,65.9f},
                                                    {20 ,19.4f, 21.2f, 23 ,27 ,31.4f, 36, 41 ,51.9f ,64},
                                                    {50 ,18.6f, 20.4f, 22.2f ,26 ,30.2f, 34.6f, 39.4f, 49.9f ,61.6f},
                                                    {100 ,18.1f, 19.8f, 21.5f ,25.2f ,29.3f, 33.6f, 38.2f, 48.4f ,59.8f}};

            return GetP30_WA100(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[0]));            
        }

        /// <summary>
        /// Negative values for zone 1 in the 0 to 7 band. PNet30Minus stores this result at
        /// position 0.
        /// </summary>
        private float GetRoofAngles_0_7_Zone1_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115, 120 ,130 ,140, 150, 160 ,180, 200},
                                                    {10 ,-21.8f ,-23.8f, -25.9f ,-30.4f, -35.3f, -40.5f, -46.1f, -58.3f, -72},
                                                    {20 ,-21.2f ,-23.2f, -25.2f ,-29.6f, -34.4f, -39.4f, -44.9f, -56.8f, -70.1f},
                                                    {50 ,-20.5f, -22.4f, -24.4f ,-28.6f, -33.2f, -38.1f, -43.3f, -54.8f, -67.7f},
                                                    {100 ,-19.9f, -21.8f, -23.7f ,-27.8f, -32.3f, -37, -42.1f, -53.3f, -65.9f}};

            return GetP30_WA100(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[0]));
        }

        private float GetRoofAngles_7_27_Zone1_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110 ,115 ,120 ,130 ,140 , 150 ,160 , 180, 200},
                                                    {10 ,-19.9f ,-21.8f ,-23.7f ,-27.8f ,-32.3f, -37 , -42.1f , -53.3f, -65.9f},
                                                    {20 ,-19.4f , -21.2f , -23 , -27 , -31.4f, -36, -41, -51.9f, -64},
                                                    {50 ,-18.6f , -20.4f ,-22.2f , -26 , -30.2f, -34.6f, -39.4f, -49.9f, -61.6f},
                                                    {100 , -18.1f, -19.8f ,-21.5f , -25.2f , -29.3f, -33.6f, -38.2f, -48.4f, -59.8f}};

            return GetP30_WA100(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[0]));
        }

        private float GetRoofAngles_27_45_Zone1_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110 ,115 ,120 ,130 ,140, 150, 160, 180, 200},
                                                    {10 ,-21.8f, -23.8f, -25.9f, -30.4f, -35.3f, -40.5f, -46.1f, -58.3f, -72},
                                                    {20 ,-20.7f ,-22.6f ,-24.6f ,-28.9f , -33.5f, -38.4f, -43.7f, -55.3f, -68.3f},
                                                    {50 ,-19.2f ,-21 ,-22.8f ,-26.8f , -31.1f, -35.7f, -40.6f, -51.4f, -63.4f},
                                                    {100 ,-18.1f ,-19.8f ,-21.5f ,-25.2f, -29.3f, -33.6f, -38.2f, -48.4f, -59.8f}};

            return GetP30_WA100(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[0]));
        }

        /// <summary>
        /// The positive tables for zones 1, 2 and 3 hold the same numbers within each angle band,
        /// so positive roof values differ between zones only through their areas.
        /// </summary>
        private float GetRoofAngles_0_7_Zone2_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115,   120 ,  130   , 140  ,  150 , 160 , 180 , 200},
                                                    {10 ,8.9f , 9.7f,  10.5f , 12.4f   , 14.3f , 16.5f , 18.7f , 23.7f , 29.3f},
                                                    {20 ,8.3f  , 9.1f,   9.9f  , 11.6f  , 13.4f  , 15.4f , 17.6f , 22.2f , 27.4f},
                                                    {50 ,7.6f  ,8.3f,   9   , 10.6f  , 12.3f  , 14.1f , 16 , 20.3f , 25},
                                                    {100 ,7  ,7.7f,   8.3f  , 9.8f   , 11.4f  , 13 , 14.8f , 18.8f , 23.2f}};

            return GetP30_WA100(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[1]));            
        }

        private float GetRoofAngles_7_27_Zone2_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110, 115,  120 ,130 ,140, 150, 160, 180, 200},
                                                    {10 ,12.5f, 13.7f,  14.9f ,17.5f, 20.3f, 23.3f, 26.5f ,33.6f ,41.5f},
                                                    {20 ,11.4f, 12.5f,  13.6f ,16 ,18.5f, 21.3f, 24.2f, 30.6f ,37.8f},
                                                    {50 ,10 ,  10.9f,  11.9f ,13.9f, 16.1f, 18.5f, 21.1f, 26.7f ,32.9f},
                                                    {100 ,8.9f, 9.7f,   10.5f ,12.4f, 14.3f, 16.5f, 18.7f, 23.7f ,29.3f}};

            return GetP30_WA100(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[1]));
        }

        private float GetRoofAngles_27_45_Zone2_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110, 115, 120 ,130 ,140 , 150, 160, 180, 200},
                                                    {10 ,19.9f, 21.8f, 23.7f ,27.8f ,32.3f, 37, 42.1f ,53.3f ,65.9f},
                                                    {20 ,19.4f, 21.2f, 23 ,27 ,31.4f, 36, 41 ,51.9f ,64},
                                                    {50 ,18.6f, 20.4f, 22.2f ,26 ,30.2f, 34.6f, 39.4f, 49.9f ,61.6f},
                                                    {100 ,18.1f, 19.8f, 21.5f ,25.2f ,29.3f, 33.6f, 38.2f, 48.4f ,59.8f}};

            return GetP30_WA100(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[1]));
        }

        /// <summary>
        /// For zone 2 the negative values change more with area than for zone 1. At a speed of 130,
        /// for example, the 10 row holds -51 and the 100 row holds -33.
        /// </summary>
        private float GetRoofAngles_0_7_Zone2_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115, 120 ,130 ,140, 150, 160 ,180, 200},
                                                    {10 ,-36.5f ,-39.9f, -43.5f ,-51, -59.2f, -67.9f, -77.3f,  -97.8f, -120.7f},
                                                    {20 ,-32.6f ,-35.7f, -38.8f ,-45.6f, -52.9f, -60.7f, -69, -87.4f, -107.9f},
                                                    {50 ,-27.5f, -30.1f, -32.7f ,-38.4f, -44.5f, -51.1f, -58.2f, -73.6f, -90.9f},
                                                    {100 ,-23.6f, -25.8f, -28.1f ,-33, -38.2f, -43.9f, -50, -63.2f, -78.1f}};

            return GetP30_WA100(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[1]));
        }

        private float GetRoofAngles_7_27_Zone2_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110 ,115 ,120 ,130 ,140 , 150 ,160 , 180, 200},
                                                    {10 ,-34.7f ,-37.9f ,-41.3f ,-48.4f ,-56.2f, -64.5f ,  -73.4f , -92.9f, -114.6f},
                                                    {20 ,-31.9f, -34.9f , -38 , -44.6f, -51.7f, -59.3f,-67.5f, -85.4f, -105.5f},
                                                    {50 ,-28.2f , -30.9f ,-33.6f , -39.4f, -45.7f, -52.5f, -59.7f, -75.6f, -93.3f},
                                                    {100 , -25.5f, -27.8f ,-30.3f , -35.6f, -41.2f, -47.3f, -53.9f, -68.2f, -84.2f}};

            return GetP30_WA100(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[1]));
        }

        /// <summary>
        /// The 27 to 45 negative tables for zones 2 and 3 hold the same numbers.
        /// </summary>
        private float GetRoofAngles_27_45_Zone2_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110 ,115 ,120 ,130 ,140, 150, 160, 180, 200},
                                                    {10 ,-25.5f, -27.8f, -30.3f, -35.6f, -41.2f, -47.3f, -53.9f, -68.2f, -84.2f},
                                                    {20 ,-24.3f ,-26.6f ,-29 ,-34 , -39.4f, -45.3f, -51.5f, -65.2f, -80.5f},
                                                    {50 ,-22.9f ,-25 ,-27.2f ,-32 , -37.1f, -42.5f, -48.4f, -61.3f, -75.6f},
                                                    {100 ,-21.8f ,-23.8f ,-25.9f ,-30.4f, -35.3f, -40.5f, -46.1f, -58.3f, -72}};

            return GetP30_WA100(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[1]));
        }

        private float GetRoofAngles_0_7_Zone3_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115,   120 ,  130   , 140  ,  150 , 160 , 180 , 200},
                                                    {10 ,8.9f , 9.7f,  10.5f , 12.4f   , 14.3f , 16.5f , 18.7f , 23.7f , 29.3f},
                                                    {20 ,8.3f  , 9.1f,   9.9f  , 11.6f  , 13.4f  , 15.4f , 17.6f , 22.2f , 27.4f},
                                                    {50 ,7.6f  ,8.3f,   9   , 10.6f  , 12.3f  , 14.1f , 16 , 20.3f , 25},
                                                    {100 ,7  ,7.7f,   8.3f  , 9.8f   , 11.4f  , 13 , 14.8f , 18.8f , 23.2f}};

            return GetP30_WA100(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[2]));
        }

        private float GetRoofAngles_7_27_Zone3_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110, 115,  120 ,130 ,140, 150, 160, 180, 200},
                                                    {10 ,12.5f, 13.7f,  14.9f ,17.5f, 20.3f, 23.3f, 26.5f ,33.6f ,41.5f},
                                                    {20 ,11.4f, 12.5f,  13.6f ,16 ,18.5f, 21.3f, 24.2f, 30.6f ,37.8f},
                                                    {50 ,10 ,  10.9f,  11.9f ,13.9f, 16.1f, 18.5f, 21.1f, 26.7f ,32.9f},
                                                    {100 ,8.9f, 9.7f,   10.5f ,12.4f, 14.3f, 16.5f, 18.7f, 23.7f ,29.3f}};

            return GetP30_WA100(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[2]));
        }

        private float GetRoofAngles_27_45_Zone3_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110, 115, 120 ,130 ,140 , 150, 160, 180, 200},
                                                    {10 ,19.9f, 21.8f, 23.7f ,27.8f ,32.3f, 37, 42.1f ,53.3f ,65.9f},
                                                    {20 ,19.4f, 21.2f, 23 ,27 ,31.4f, 36, 41 ,51.9f ,64},
                                                    {50 ,18.6f, 20.4f, 22.2f ,26 ,30.2f, 34.6f, 39.4f, 49.9f ,61.6f},
                                                    {100 ,18.1f, 19.8f, 21.5f ,25.2f ,29.3f, 33.6f, 38.2f, 48.4f ,59.8f}};

            return GetP30_WA100(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[2])); 
        }

        private float GetRoofAngles_0_7_Zone3_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115, 120 ,130 ,140, 150, 160 ,180, 200},
                                                    {10 ,-55 ,-60.1f, -65.4f ,-76.8f, -89, -102.2f, -116.3f,  -147.2f, -181.7f},
                                                      {20 ,-45.5f ,-49.8f, -54.2f ,-63.6f, -73.8f, -84.7f, -96.3f, -121.9f, -150.5f},
                                                      {50 ,-33.1f, -36.1f, -39.3f ,-46.2f, -53.5f, -61.5f, -69.9f, -88.5f, -109.3f},
                                                      {100 ,-23.6f, -25.8f, -28.1f ,-33, -38.2f, -43.9f, -50, -63.2f, -78.1f}};

            return GetP30_WA100(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[2]));
        }

        private float GetRoofAngles_7_27_Zone3_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110 ,115 ,120 ,130 ,140 , 150 ,160 , 180, 200},
                                                    {10 ,-51.3f ,-56 ,-61 ,-71.6f ,-83.1f, -95.4f ,  -108.5f , -137.3f, -169.5f},
                                                    {20 ,-47.9f, -52.4f , -57.1f , -67 , -77.7f, -89.2f,-101.4f, -128.4f, -158.5f},
                                                    {50 ,-43.5f , -47.6f ,-51.8f , -60.8f, -70.5f, -81, -92.1f, -116.6f, -143.9f},
                                                    {100 , -40.2f, -44 ,-47.9f , -56.2f, -65.1f, -74.8f, -85.1f, -107.7f, -132.9f}};

            return GetP30_WA100(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[2]));
        }

        /// <summary>
        /// Same numbers as GetRoofAngles_27_45_Zone2_N; only the area position, 2, differs.
        /// </summary>
        private float GetRoofAngles_27_45_Zone3_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110 ,115 ,120 ,130 ,140, 150, 160, 180, 200},
                                                    {10 ,-25.5f, -27.8f, -30.3f, -35.6f, -41.2f, -47.3f, -53.9f, -68.2f, -84.2f},
                                                    {20 ,-24.3f ,-26.6f ,-29 ,-34 , -39.4f, -45.3f, -51.5f, -65.2f, -80.5f},
                                                    {50 ,-22.9f ,-25 ,-27.2f ,-32 , -37.1f, -42.5f, -48.4f, -61.3f, -75.6f},
                                                    {100 ,-21.8f ,-23.8f ,-25.9f ,-30.4f, -35.3f, -40.5f, -46.1f, -58.3f, -72}};

            return GetP30_WA100(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[2]));
        }

        /// <summary>
        /// Wall tables add a sixth row for an area of 500. This makes GetP30_WA500 choose
        /// SetRowIndexZone4_5 and interpolate between 100 and 500, where the roof tables stop at
        /// 100.
        /// </summary>
        private float GetWallZone4_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_Wall = new float[,] { {0 , 110, 115,   120 ,  130   , 140 ,  150, 160, 180, 200},
                                                        {10 ,21.8f, 23.8f,  25.9f , 30.4f   , 35.3f , 40.5f, 46.1f, 58.3f, 72},
                                                        {20 ,20.8f , 22.7f,   24.7f  , 29  , 33.7f, 38.7f, 44, 55.7f, 68.7f},
                                                        {50 ,19.5f ,21.3f,   23.2f   , 27.2f  , 31.6f, 36.2f, 41.2f, 52.2f, 64.4f},
                                                        {100 ,18.5f ,20.2f,   22   , 25.9f   , 30, 34.4f, 39.2f, 49.6f, 61.2f},
                                                        {500 ,16.2f ,17.7f,   19.3f , 22.7f   , 26.3f, 30.2f, 34.3f, 43.5f, 53.7f}};

            // Wall zone 4 reads area position 3.
            return GetP30_WA500(_roofAngle_Wall, Convert.ToSingle(_lstWindArea[3]));                                         
        }

        private float GetWallZone4_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_Wall = new float[,] { {0 , 110, 115, 120 ,130 ,140, 150, 160 , 180 , 200},
                                                        {10 ,-23.6f ,-25.8f, -28.1f ,-33, -38.2f, -43.9f, -50 , -63.2f , -78.1f},
                                                        {20 ,-22.6f ,-24.7f, -26.9f ,-31.6f, -36.7f, -42.1f, -47.9f , -60.6f , -74.8f},
                                                        {50 ,-21.3f, -23.3f, -25.4f ,-29.8f, -34.6f, -39.7f, -45.1f , -57.1f , -70.5f},
                                                        {100 ,-20.4f, -22.2f, -24.2f ,-28.4f, -33, -37.8f, -43.1f ,-54.5f , -67.3f},
                                                        {500 ,-18.1f ,-19.8f, -21.5f ,-25.2f, -29.3f, -33.6f ,-38.2f ,-48.4f ,-59.8f}};

            return GetP30_WA500(_roofAngle_Wall, Convert.ToSingle(_lstWindArea[3])); 
        }

        /// <summary>
        /// Same numbers as the zone 4 positive table; only the area position, 4, differs.
        /// </summary>
        private float GetWallZone5_P()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_Wall = new float[,] { {0 , 110, 115,   120 ,  130   , 140 ,  150, 160, 180, 200},
                                                        {10 ,21.8f, 23.8f,  25.9f , 30.4f   , 35.3f , 40.5f, 46.1f, 58.3f, 72},
                                                        {20 ,20.8f, 22.7f,   24.7f  , 29   , 33.7f , 38.7f, 44, 55.7f, 68.7f},
                                                        {50 ,19.5f ,21.3f,   23.2f   , 27.2f  , 31.6f, 36.2f, 41.2f, 52.2f, 64.4f},
                                                        {100 ,18.5f, 20.2f,   22   , 25.9f   , 30, 34.4f, 39.2f, 49.6f, 61.2f},
                                                        {500 ,16.2f, 17.7f,   19.3f , 22.7f   , 26.3f, 30.2f, 34.3f, 43.5f, 53.7f}};

            return GetP30_WA500(_roofAngle_Wall, Convert.ToSingle(_lstWindArea[4]));
        }

        /// <summary>
        /// The zone 5 negative values differ from zone 4 for areas up to 100, but the 500 rows of
        /// the two tables match.
        /// </summary>
        private float GetWallZone5_N()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_Wall = new float[,] { {0 ,110, 115, 120 ,130 ,140, 150, 160, 180 ,200},
                                                        {10 ,-29.1f, -31.9f, -34.7f ,-40.7f, -47.2f, -54.2f, -61.7f , -78 , -96.3f},
                                                        {20 ,-27.2f, -29.7f, -32.4f ,-38, -44, -50.5f, -57.5f , -72.8f , -89.9f},
                                                        {50 ,-24.6f, -26.9f, -29.3f ,-34.3f, -39.8f, -45.7f, -52 , -65.8f , -81.3f},
                                                        {100 ,-22.6f, -24.7f, -26.9f ,-31.6f, -36.7f, -42.1f, -47.9f ,-60.6f , -74.8f},
                                                        {500 ,-18.1f, -19.8f, -21.5f ,-25.2f, -29.3f, -33.6f, -38.2f, -48.4f , -59.8f}};

            return GetP30_WA500(_roofAngle_Wall, Convert.ToSingle(_lstWindArea[4]));
        }

        /// <summary>
        /// Overhang tables have nine columns and no 120 column, so GetP30OverHang chooses
        /// SetColIndex_Col8, whose brackets follow this header. Speeds from 115 up to 130
        /// interpolate between the 115 and 130 columns.
        /// </summary>
        private float GetOverhangZone2_0_7()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1 
            float[,] _roofAngle_0_7 = new float[,] { {0 , 110, 115, 130 ,140, 150 ,160, 180, 200},
                                                        {10 ,-31.4f, -34.3f, -43.8f ,-50.8f, -58.3f, -66.3f, -84, -103.7f},
                                                        {20 ,-30.8f, -33.7f, -43 ,-49.9f, -57.3f, -65.2f, -82.5f, -101.8f},
                                                        {50 ,-30.1f, -32.9f, -42 ,-48.7f, -55.9f, -63.6f, -80.5f, -99.4f},
                                                        {100 ,-29.5f, -32.3f, -41.2f ,-47.8f, -54.9f, -62.4f, -79 , -97.6f}};

            // Position 5 holds the zone 2 roof area, so this lookup uses the same area as roof
            // zone 2.
            return GetP30OverHang(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[5]));
        }

        /// <summary>
        /// All four area rows here are equal, so both row values match, the area slope is zero, and
        /// the result depends on wind speed alone. At a speed of 145 it is about -70.6 before
        /// UnitPressureValue is applied.
        /// </summary>
        private float GetOverhangZone2_7_27()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110, 115, 130 ,140 ,150, 160 ,180, 200},
                                                        {10 ,-40.6f, -44.4f, -56.7f, -65.7f, -75.5f, -85.9f, -108.7f, -134.2f},
                                                        {20 ,-40.6f, -44.4f, -56.7f, -65.7f, -75.5f, -85.9f, -108.7f, -134.2f},
                                                        {50 ,-40.6f, -44.4f, -56.7f, -65.7f, -75.5f, -85.9f, -108.7f, -134.2f},
                                                        {100 ,-40.6f, -44.4f, -56.7f, -65.7f, -75.5f, -85.9f, -108.7f, -134.2f}};

            return GetP30OverHang(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[5]));
        }

        /// <summary>
        /// Same numbers as GetOverhangZone3_27_45; only the area position differs.
        /// </summary>
        private float GetOverhangZone2_27_45()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 , 110, 115, 130 ,140, 150, 160, 180, 200},
                                                        {10 ,-36.9f, -40.3f, -51.5f ,-59.8f, -68.6f,-78.1f, -98.8f, -122},
                                                        {20 ,-35.8f, -39.1f, -50 ,-58, -66.5f ,-75.7f, -95.8f, -118.3f},
                                                        {50 ,-34.3f, -37.5f, -47.9f, -55.6f, -63.8f ,-72.6f, -91.9f, -113.4f},
                                                        {100 ,-33.2f, -36.3f, -46.4f ,-53.8f ,-61.7f, -70.2f, -88.9f, -109.8f}};

            return GetP30OverHang(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[5]));
        }

        /// <summary>
        /// Worked case at area 75 and speed 110. The speed step returns the 110 column exactly:
        /// -25.9 in the 50 row and -14.8 in the 100 row. The area slope is -11.1 / -50 = 0.222, and
        /// the value at 75 is -20.35, halfway between the two rows.
        /// </summary>
        private float GetOverhangZone3_0_7()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_0_7 = new float[,] { {0 ,110, 115, 130 ,140 ,150, 160, 180, 200},
                                                        {10 ,-51.6f, -56.5f, -72.1f ,-83.7f, -96, -109.3f, -138.3f, -170.7f},
                                                        {20 ,-40.5f, -44.3f, -56.6f ,-65.7f, -75.4f, -85.8f, -108.6f, -134},
                                                        {50 ,-25.9f, -28.3f, -36.1f ,-41.9f, -48.1f, -54.7f, -69.3f, -85.5f},
                                                        {100 ,-14.8f, -16.1f, -20.6f ,-23.9f, -27.4f, -31.2f, -39.5f, -48.8f}};

            return GetP30OverHang(_roofAngle_0_7, Convert.ToSingle(_lstWindArea[6]));
        }

        /// <summary>
        /// Used for roof angles above 7 up to 27. Position 6 holds the zone 3 roof area.
        /// </summary>
        private float GetOverhangZone3_7_27()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_7_27 = new float[,] { {0 ,110, 115, 130 ,140 , 150, 160 , 180, 200},
                                                        {10 ,-68.3f, -74.6f, -95.3f, -110.6f, -126.9f, -144.4f, -182.8f, -225.6f},
                                                        {20 ,-61.6f, -67.3f, -86 ,-99.8f, -114.5f, -130.3f, -164.9f, -203.6f},
                                                        {50 ,-52.8f, -57.7f, -73.7f ,-85.5f, -98.1f, -111.7f, -141.3f,  -174.5f},
                                                        {100 ,-46.1f, -50.4f, -64.4f ,-74.7f, -85.8f, -97.6f, -123.5f, -152.4f}};

            return GetP30OverHang(_roofAngle_7_27, Convert.ToSingle(_lstWindArea[6]));
        }

        /// <summary>
        /// Used for every angle above 27, since PNet30Minus sends all such angles to this band.
        /// </summary>
        private float GetOverhangZone3_27_45()
        {
            //ArrRoofAngle dfined for Set of roof angles and its respective wind speed that are referenced in section 6.5.1
            float[,] _roofAngle_27_45 = new float[,] { {0 ,110, 115, 130 ,140 ,150,160, 180 , 200},
                                                        {10 ,-36.9f, -40.3f, -51.5f ,-59.8f, -68.6f,-78.1f , -98.8f , -122},
                                                        {20 ,-35.8f, -39.1f, -50 ,-58, -66.5f ,-75.7f ,-95.8f , -118.3f},
                                                        {50 ,-34.3f, -37.5f, -47.9f, -55.6f, -63.8f ,-72.6f, -91.9f , -113.4f},
                                                        {100 ,-33.2f, -36.3f, -46.4f ,-53.8f ,-61.7f, -70.2f, -88.9f, -109.8f}};

            return GetP30OverHang(_roofAngle_27_45, Convert.ToSingle(_lstWindArea[6]));
        }

        /// <summary>
        /// Finding roof angle for positive pressure for wind area less than 100
        /// </summary>
        /// <param name="arrRoofAngle">Roof Angle Column and Data</param>
        /// <param name="windArea">Wind Area</param>
        /// <returns>Roof angles (for wind area < 100)</returns>
        private float GetP30_WA100(float[,] arrRoofAngle, float windArea)
        {
            // Interpolates in two linear steps: first along wind speed within each of the two
            // bracketing area rows, then along area between those two results. The result is
            // multiplied by UnitPressureValue. Brackets come from the row and column helpers
            // chosen by the table's shape. Areas of 100 or more use the 100 row, and speeds of 200
            // or more use the 200 column. Any exception inside the try returns 0.
            float _pPos = 0;

            try
            {
                //Interpolation

                float _interWindArea1 = windArea;
                // _interWindArea2 and _interWindSpeed3 keep the raw area and speed for the edge
                // tests and for evaluation. _interWindArea1 and _interWindSpeed2 are overwritten
                // with the lower brackets. _interWindSpeed1 and _interWindSpeed4 receive the upper
                // area and upper speed brackets.
                float _interWindArea2 = windArea;
                float _interWindSpeed1 = 0;
                float _interWindSpeed2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                float _interWindSpeed3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                float _interWindSpeed4 = 0;

                int _windAreaIndex1 = 0;
                int _windAreaIndex2 = 0;
                int _windSpeedIndex1 = 0;
                int _windSpeedIndex2 = 0;

                //1. Get Index for WindArea
                if (arrRoofAngle.GetUpperBound(0) == 4)
                    SetRowIndexZone1_3(ref _interWindArea1, ref _interWindSpeed1, ref _windAreaIndex1, ref _windAreaIndex2);
                else if (arrRoofAngle.GetUpperBound(0) == 5)
                    SetRowIndexZone4_5(ref _interWindArea1, ref _interWindSpeed1, ref _windAreaIndex1, ref _windAreaIndex2);

                //2. Get Index for WindSpeed
                if (arrRoofAngle.GetUpperBound(1) == 9)
                {
                    //for Wind Speed table 110 to 200
                    SetColIndex_Col13(ref _interWindSpeed2, ref _interWindSpeed4, ref _windSpeedIndex1, ref _windSpeedIndex2);
                }
                else if (arrRoofAngle.GetUpperBound(1) == 8)
                {
                    //for Wind Speed table 110 to 180
                    SetColIndex_Col8(ref _interWindSpeed2, ref _interWindSpeed4, ref _windSpeedIndex1, ref _windSpeedIndex2);
                }

                // P15  P20 P187 P200
                float _p15 = arrRoofAngle[_windAreaIndex1, _windSpeedIndex1];
                // The four corners: _p15 and _p20 are the lower area row at the lower and upper
                // speed columns, and _p50 and _p100 are the upper area row at the same two
                // columns. At an edge the paired indexes are equal, so the paired corners are too.
                float _p20 = arrRoofAngle[_windAreaIndex1, _windSpeedIndex2];

                // P50  P100 P187 P200
                float _p50 = arrRoofAngle[_windAreaIndex2, _windSpeedIndex1];
                float _p100 = arrRoofAngle[_windAreaIndex2, _windSpeedIndex2];

                float _tempSlopWindSpeed1 = 0;
                float _tempSlopWindSpeed2 = 0;
                float _tempIntercept1 = 0;
                float _tempIntercept2 = 0;

                float _tempWindArea1 = 0;
                float _tempWindArea2 = 0;
                float _tempSlopWindArea = 0;
                float _tempInterceptWindArea = 0;

                //3. Determine 187, 200 for Wind Area
                if (_interWindSpeed2 >= 200)
                {
                    // At 200 or more both speed brackets are 200, which would make the speed
                    // difference zero. Zero slopes make each row's value its 200 column, so speeds
                    // above 200 are not extended.
                    _tempSlopWindSpeed1 = 0;
                    _tempSlopWindSpeed2 = 0;
                }
                else
                {
                    // Slope of value per unit speed within each area row. A speed under 110 still
                    // uses the 110 to 115 pair, so the line is extended below 110.
                    _tempSlopWindSpeed1 = (_p15 - _p20) / (_interWindSpeed2 - _interWindSpeed4);
                    _tempSlopWindSpeed2 = (_p50 - _p100) / (_interWindSpeed2 - _interWindSpeed4);
                }

                // The intercept passes each line through its lower-speed corner, and evaluating at
                // the raw speed gives that row's value. Example with the zone 1 0 to 7 table, area
                // 15 and speed 125: the 10 row gives slope 0.19 and value 11.45, and the 20 row
                // gives slope 0.17 and value 10.75.
                _tempIntercept1 = _p15 - _tempSlopWindSpeed1 * _interWindSpeed2;
                _tempIntercept2 = _p50 - _tempSlopWindSpeed2 * _interWindSpeed2;

                _tempWindArea1 = _tempSlopWindSpeed1 * _interWindSpeed3 + _tempIntercept1;
                _tempWindArea2 = _tempSlopWindSpeed2 * _interWindSpeed3 + _tempIntercept2;

                //Determine 15, 50 area
                if (_interWindArea2 >= 100)
                {
                    // Areas of 100 or more sit on the 100 row, whose two corners come from the
                    // same row. A zero slope then returns that row's speed value and avoids
                    // dividing by a zero-width bracket.
                    _tempSlopWindArea = 0;
                }
                else
                {
                    // Slope per unit area between the two row values. For the example above,
                    // (11.45 - 10.75) / (10 - 20) = -0.07.
                    _tempSlopWindArea = (_tempWindArea1 - _tempWindArea2) / (_interWindArea1 - _interWindSpeed1);
                }

                // For the example, the intercept is 11.45 + 0.07 × 10 = 12.15, and the value at
                // area 15 is 12.15 - 0.07 × 15 = 11.10.
                _tempInterceptWindArea = _tempWindArea1 - _tempSlopWindArea * _interWindArea1;

                // UnitPressureValue multiplies every result, so the tables' numbers are scaled by
                // it before any later factor is applied.
                _pPos = (_tempSlopWindArea * windArea + _tempInterceptWindArea) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                return _pPos;
            }
            catch
            {
                // Reached on any exception inside the try. It returns the initial 0 rather than
                // rethrowing, so callers receive 0.
                return _pPos;
            }
        }

        /// <summary>
        /// Finding roof angle for positive pressure for wind area more than 500.
        /// </summary>
        /// <param name="arrRoofAngle">Roof Angle Column and Data</param>
        /// <param name="windArea">Wind Area</param>
        /// <returns>Roof angles (for wind area >500)</returns>
        private float GetP30_WA500(float[,] arrRoofAngle, float windArea)
        {
            // Same two-step interpolation as GetP30_WA100; only the area edge differs. The edge is
            // at 500, matching the six-row wall tables whose last bracket runs from 100 to 500.
            float _pPos = 0;

            try
            {
                //Interpolation

                float _interWindArea1 = windArea;
                float _interWindArea2 = windArea;
                float _interWindSpeed1 = 0;
                float _interWindSpeed2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                float _interWindSpeed3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                float _interWindSpeed4 = 0;

                int _windAreaIndex1 = 0;
                int _windAreaIndex2 = 0;
                int _windSpeedIndex1 = 0;
                int _windSpeedIndex2 = 0;

                //1. Get Index for WindArea
                if (arrRoofAngle.GetUpperBound(0) == 4)
                    SetRowIndexZone1_3(ref _interWindArea1, ref _interWindSpeed1, ref _windAreaIndex1, ref _windAreaIndex2);
                else if (arrRoofAngle.GetUpperBound(0) == 5)
                    SetRowIndexZone4_5(ref _interWindArea1, ref _interWindSpeed1, ref _windAreaIndex1, ref _windAreaIndex2);

                //2. Get Index for WindSpeed
                if (arrRoofAngle.GetUpperBound(1) == 9)
                {
                    //for Wind Speed table 110 to 200
                    SetColIndex_Col13(ref _interWindSpeed2, ref _interWindSpeed4, ref _windSpeedIndex1, ref _windSpeedIndex2);
                }
                else if (arrRoofAngle.GetUpperBound(1) == 8)
                {
                    //for Wind Speed table 110 to 180
                    SetColIndex_Col8(ref _interWindSpeed2, ref _interWindSpeed4, ref _windSpeedIndex1, ref _windSpeedIndex2);
                }

                // P15  P20 P187 P200
                float _p15 = arrRoofAngle[_windAreaIndex1, _windSpeedIndex1];
                float _p20 = arrRoofAngle[_windAreaIndex1, _windSpeedIndex2];

                // P50  P100 P187 P200
                float _p50 = arrRoofAngle[_windAreaIndex2, _windSpeedIndex1];
                float _p100 = arrRoofAngle[_windAreaIndex2, _windSpeedIndex2];

                float _tempSlopWindSpeed1 = 0;
                float _tempSlopWindSpeed2 = 0;
                float _tempIntercept1 = 0;
                float _tempIntercept2 = 0;

                float _tempWindArea1 = 0;
                float _tempWindArea2 = 0;
                float _tempSlopWindArea = 0;
                float _tempInterceptWindArea = 0;

                //3. Determine 187, 200 for Wind Area
                if (_interWindSpeed2 >= 200)
                {
                    _tempSlopWindSpeed1 = 0;
                    _tempSlopWindSpeed2 = 0;
                }
                else
                {
                    _tempSlopWindSpeed1 = (_p15 - _p20) / (_interWindSpeed2 - _interWindSpeed4);
                    _tempSlopWindSpeed2 = (_p50 - _p100) / (_interWindSpeed2 - _interWindSpeed4);
                }

                _tempIntercept1 = _p15 - _tempSlopWindSpeed1 * _interWindSpeed2;
                _tempIntercept2 = _p50 - _tempSlopWindSpeed2 * _interWindSpeed2;

                _tempWindArea1 = _tempSlopWindSpeed1 * _interWindSpeed3 + _tempIntercept1;
                _tempWindArea2 = _tempSlopWindSpeed2 * _interWindSpeed3 + _tempIntercept2;

                //Determine 15, 50 area
                if (_interWindArea2 >= 500)
                {
                    // Only areas of 500 or more take the edge row here. Example with the zone 4
                    // positive table at speed 110 and area 300: the 100 row gives 18.5 and the 500
                    // row 16.2, so the value is 17.35, halfway between them.
                    _tempSlopWindArea = 0;
                }
                else
                {
                    // For that example the slope is (18.5 - 16.2) / (100 - 500) = -0.00575, and
                    // the intercept is 18.5 + 0.575 = 19.075.
                    _tempSlopWindArea = (_tempWindArea1 - _tempWindArea2) / (_interWindArea1 - _interWindSpeed1);
                }

                _tempInterceptWindArea = _tempWindArea1 - _tempSlopWindArea * _interWindArea1;

                _pPos = (_tempSlopWindArea * windArea + _tempInterceptWindArea) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                return _pPos;
            }
            catch
            {
                // Same 0 fallback on any exception as GetP30_WA100.
                return _pPos;
            }
        }

        /// <summary>
        /// Finding roof angle for positive pressure for Overhang for wind area less than 100
        /// </summary>
        /// <param name="arrRoofAngle">Roof Angle Column and Data</param>
        /// <param name="windArea">Wind Area</param>
        /// <returns>Roof angles for Overhang(for wind area < 100)</returns>
        private float GetP30OverHang(float[,] arrRoofAngle, float windArea)
        {
            // Same steps as GetP30_WA100, with the area edge at 100. The exception is that the
            // speed used for evaluation is raised to at least 90, while the brackets still come
            // from the raw speed.
            float _pPos = 0;

            try
            {
                //Interpolation

                float _interWindArea1 = windArea;
                float _interWindArea2 = windArea;
                float _interWindSpeed1 = 0;

                float _interWindSpeed2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                // Every speed below 115 falls into the 110 to 115 pair, so a speed under 90 is
                // evaluated at 90 on that extended line. Example with the zone 2 0 to 7 table,
                // area 10 and speed 85: slope (-31.4 + 34.3) / (110 - 115) = -0.58, intercept
                // 32.4, value -0.58 × 90 + 32.4 = -19.8.
                float _interWindSpeed3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed < 90 ? 90 : WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
                float _interWindSpeed4 = 0;

                int _windAreaIndex1 = 0;
                int _windAreaIndex2 = 0;
                int _windSpeedIndex1 = 0;
                int _windSpeedIndex2 = 0;

                //1. Get Index for WindArea
                if (arrRoofAngle.GetUpperBound(0) == 4)
                    SetRowIndexZone1_3(ref _interWindArea1, ref _interWindSpeed1, ref _windAreaIndex1, ref _windAreaIndex2);
                else if (arrRoofAngle.GetUpperBound(0) == 5)
                    SetRowIndexZone4_5(ref _interWindArea1, ref _interWindSpeed1, ref _windAreaIndex1, ref _windAreaIndex2);

                //2. Get Index for WindSpeed
                if (arrRoofAngle.GetUpperBound(1) == 9)
                {
                    //for Wind Speed table 110 to 200
                    SetColIndex_Col13(ref _interWindSpeed2, ref _interWindSpeed4, ref _windSpeedIndex1, ref _windSpeedIndex2);
                }
                else if (arrRoofAngle.GetUpperBound(1) == 8)
                {
                    //for Wind Speed table 110 to 180
                    SetColIndex_Col8(ref _interWindSpeed2, ref _interWindSpeed4, ref _windSpeedIndex1, ref _windSpeedIndex2);
                }

                // P15  P20 P187 P200
                float _p15 = arrRoofAngle[_windAreaIndex1, _windSpeedIndex1];
                float _p20 = arrRoofAngle[_windAreaIndex1, _windSpeedIndex2];

                // P50  P100 P187 P200
                float _p50 = arrRoofAngle[_windAreaIndex2, _windSpeedIndex1];
                float _p100 = arrRoofAngle[_windAreaIndex2, _windSpeedIndex2];

                float _tempSlopWindSpeed1 = 0;
                float _tempSlopWindSpeed2 = 0;
                float _tempIntercept1 = 0;
                float _tempIntercept2 = 0;

                float _tempWindArea1 = 0;
                float _tempWindArea2 = 0;
                float _tempSlopWindArea = 0;
                float _tempInterceptWindArea = 0;

                //3. Determine 187, 200 for Wind Area
                if (_interWindSpeed2 >= 200)
                {
                    _tempSlopWindSpeed1 = 0;
                    _tempSlopWindSpeed2 = 0;
                }
                else
                {
                    _tempSlopWindSpeed1 = (_p15 - _p20) / (_interWindSpeed2 - _interWindSpeed4);
                    _tempSlopWindSpeed2 = (_p50 - _p100) / (_interWindSpeed2 - _interWindSpeed4);
                }

                _tempIntercept1 = _p15 - _tempSlopWindSpeed1 * _interWindSpeed2;
                _tempIntercept2 = _p50 - _tempSlopWindSpeed2 * _interWindSpeed2;

                _tempWindArea1 = _tempSlopWindSpeed1 * _interWindSpeed3 + _tempIntercept1;
                _tempWindArea2 = _tempSlopWindSpeed2 * _interWindSpeed3 + _tempIntercept2;

                //Determine 15, 50 area
                if (_interWindArea2 >= 100)
                {
                    // As in GetP30_WA100, areas of 100 or more use the 100 row with zero area
                    // slope.
                    _tempSlopWindArea = 0;
                }
                else
                {
                    _tempSlopWindArea = (_tempWindArea1 - _tempWindArea2) / (_interWindArea1 - _interWindSpeed1);
                }

                _tempInterceptWindArea = _tempWindArea1 - _tempSlopWindArea * _interWindArea1;

                _pPos = (_tempSlopWindArea * windArea + _tempInterceptWindArea) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                return _pPos;
            }
            catch
            {
                // Same 0 fallback on any exception.
                return _pPos;
            }
        }

        /// <summary>
        /// Setting Row Index for ArrRoofAngle[x,y], for table of roof angle grid with row grid height 5
        /// </summary>
        /// <param name="_roofAngle1">Input Reference value for Roof Angle</param>
        /// <param name="_roofAngle2">Output Reference value for Roof Angle</param>
        /// <param name="_rowIndex1">Output Reference value for Row Index</param>
        /// <param name="_rowIndex2">Output Reference value for Row Index</param>
        private static void SetRowIndexZone1_3(ref float _roofAngle1, ref float _roofAngle2, ref int _rowIndex1, ref int _rowIndex2)
        {
            // Maps an area to its bracket in a five-row table: 10 up to 20 is row 1 with bounds 10
            // and 20, 20 up to 50 is row 2, and 50 up to 100 is row 3. 100 or more is row 4, with
            // both bounds 100. The first ref enters as the area and leaves as the lower bound; the
            // second receives the upper bound.
            if (_roofAngle1 >= 10 && _roofAngle1 < 20)
            {
                _rowIndex1 = 1;
                _roofAngle1 = 10;
                _roofAngle2 = 20;
            }
            else if (_roofAngle1 >= 20 && _roofAngle1 < 50)
            {
                _rowIndex1 = 2;
                _roofAngle1 = 20;
                _roofAngle2 = 50;
            }
            else if (_roofAngle1 >= 50 && _roofAngle1 < 100)
            {
                _rowIndex1 = 3;
                _roofAngle1 = 50;
                _roofAngle2 = 100;
            }
            else if (_roofAngle1 >= 100)
            {
                _rowIndex1 = 4;
                _roofAngle1 = 100;
                _roofAngle2 = 100;
            }

            // The second row is the next row up, except at row 4, where both indexes point to the
            // same row. The callers' test at 100 then skips the zero-width division.
            if (_rowIndex1 == 4)
                _rowIndex2 = 4;
            else
                _rowIndex2 = _rowIndex1 + 1;
        }

        /// <summary>
        /// Setting Row Index for ArrRoofAngle[x,y], for table of roof angle grid with row grid height 6
        /// </summary>
        /// <param name="_roofAngle1">Input Reference value for Roof Angle</param>
        /// <param name="_roofAngle2">Output Reference value for Roof Angle</param>
        /// <param name="_rowIndex1">Output Reference value for Row Index</param>
        /// <param name="_rowIndex2">Output Reference value for Row Index</param>
        private static void SetRowIndexZone4_5(ref float _roofAngle1, ref float _roofAngle2, ref int _rowIndex1, ref int _rowIndex2)
        {
            // Six-row version for the wall tables. The brackets are the same up to 100; then 100
            // up to 500 is row 4 with bounds 100 and 500, and 500 or more is row 5 with both
            // bounds 500.
            if (_roofAngle1 >= 10 && _roofAngle1 < 20)
            {
                _rowIndex1 = 1;
                _roofAngle1 = 10;
                _roofAngle2 = 20;
            }
            else if (_roofAngle1 >= 20 && _roofAngle1 < 50)
            {
                _rowIndex1 = 2;
                _roofAngle1 = 20;
                _roofAngle2 = 50;
            }
            else if (_roofAngle1 >= 50 && _roofAngle1 < 100)
            {
                _rowIndex1 = 3;
                _roofAngle1 = 50;
                _roofAngle2 = 100;
            }
            else if (_roofAngle1 >= 100 && _roofAngle1 < 500)
            {
                _rowIndex1 = 4;
                _roofAngle1 = 100;
                _roofAngle2 = 500;
            }
            else if (_roofAngle1 >= 500)
            {
                _rowIndex1 = 5;
                _roofAngle1 = 500;
                _roofAngle2 = 500;
            }

            // Works with the 500 edge test in GetP30_WA500, which avoids dividing by the
            // zero-width last bracket.
            if (_rowIndex1 == 5)
                _rowIndex2 = 5;
            else
                _rowIndex2 = _rowIndex1 + 1;
        }

        /// <summary>
        /// Setting Column Index for ArrRoofAngle[x,y], for table of roof angle grid with column grid height 13
        /// </summary>
        /// <param name="_windSpeed1">Input Reference value for Wind Speed</param>
        /// <param name="_windSpeed2">Output Reference value for Wind Speed</param>
        /// <param name="_colIndex1">Output Reference value for Column Index</param>
        /// <param name="_colIndex2">Output Reference value for Column Index</param>
        private static void SetColIndex_Col13(ref float _windSpeed1, ref float _windSpeed2, ref int _colIndex1, ref int _colIndex2)
        {
            // Maps a wind speed to its column bracket in the ten-column tables. On return the
            // first ref holds the lower speed and the second the upper; for example, 125 gives
            // column 3 with 120 and 130. Speeds below 110 also land in column 1, keeping 110 as
            // the lower bound.
            if (_windSpeed1 < 115)
            {
                _colIndex1 = 1;
                _windSpeed1 = 110;
                _windSpeed2 = 115;
            }
            else if (_windSpeed1 >= 115 && _windSpeed1 < 120)
            {
                _colIndex1 = 2;
                _windSpeed1 = 115;
                _windSpeed2 = 120;
            }
            else if (_windSpeed1 >= 120 && _windSpeed1 < 130)
            {
                _colIndex1 = 3;
                _windSpeed1 = 120;
                _windSpeed2 = 130;
            }
            else if (_windSpeed1 >= 130 && _windSpeed1 < 140)
            {
                _colIndex1 = 4;
                _windSpeed1 = 130;
                _windSpeed2 = 140;
            }
            else if (_windSpeed1 >= 140 && _windSpeed1 < 150)
            {
                _colIndex1 = 5;
                _windSpeed1 = 140;
                _windSpeed2 = 150;
            }
            else if (_windSpeed1 >= 150 && _windSpeed1 < 160)
            {
                _colIndex1 = 6;
                _windSpeed1 = 150;
                _windSpeed2 = 160;
            }
            else if (_windSpeed1 >= 160 && _windSpeed1 < 180)
            {
                _colIndex1 = 7;
                _windSpeed1 = 160;
                _windSpeed2 = 180;
            }
            else if (_windSpeed1 >= 180 && _windSpeed1 < 200)
            {
                _colIndex1 = 8;
                _windSpeed1 = 180;
                _windSpeed2 = 200;
            }
            else if (_windSpeed1 >= 200)
            {
                // 200 or more pins both speeds at 200 and both columns at 9. The callers' 200 test
                // pairs this with zero slope.
                _colIndex1 = 9;
                _windSpeed1 = 200;
                _windSpeed2 = 200;
            }

            if (_colIndex1 == 9)
                _colIndex2 = 9;
            else
                _colIndex2 = _colIndex1 + 1;
        }

        /// <summary>
        /// Setting Column Index for ArrRoofAngle[x,y], for table of roof angle grid with column grid height 8
        /// </summary>
        /// <param name="_windSpeed1">Input Reference value for Wind Speed</param>
        /// <param name="_windSpeed2">Output Reference value for Wind Speed</param>
        /// <param name="_colIndex1">Output Reference value for Column Index</param>
        /// <param name="_colIndex2">Output Reference value for Column Index</param>
        private static void SetColIndex_Col8(ref float _windSpeed1, ref float _windSpeed2, ref int _colIndex1, ref int _colIndex2)
        {
            // Nine-column version for the overhang tables, whose header has no 120. Speeds from
            // 115 up to 130 map to column 2 with bounds 115 and 130. Each later bracket sits one
            // column left of its place in SetColIndex_Col13; for example, 145 gives column 4 with
            // 140 and 150.
            if (_windSpeed1 < 115)
            {
                _colIndex1 = 1;
                _windSpeed1 = 110;
                _windSpeed2 = 115;
            }
            else if (_windSpeed1 >= 115 && _windSpeed1 < 130)
            {
                _colIndex1 = 2;
                _windSpeed1 = 115;
                _windSpeed2 = 130;
            }
            else if (_windSpeed1 >= 130 && _windSpeed1 < 140)
            {
                _colIndex1 = 3;
                _windSpeed1 = 130;
                _windSpeed2 = 140;
            }
            else if (_windSpeed1 >= 140 && _windSpeed1 < 150)
            {
                _colIndex1 = 4;
                _windSpeed1 = 140;
                _windSpeed2 = 150;
            }
            else if (_windSpeed1 >= 150 && _windSpeed1 < 160)
            {
                _colIndex1 = 5;
                _windSpeed1 = 150;
                _windSpeed2 = 160;
            }
            else if (_windSpeed1 >= 160 && _windSpeed1 < 180)
            {
                _colIndex1 = 6;
                _windSpeed1 = 160;
                _windSpeed2 = 180;
            }
            else if (_windSpeed1 >= 180 && _windSpeed1 < 200)
            {
                _colIndex1 = 7;
                _windSpeed1 = 180;
                _windSpeed2 = 200;
            }
            else if (_windSpeed1 >= 200)
            {
                _colIndex1 = 8;
                _windSpeed1 = 200;
                _windSpeed2 = 200;
            }

            // The last column, 8, pairs with itself at 200 or more.
            if (_colIndex1 == 8)
                _colIndex2 = 8;
            else
                _colIndex2 = _colIndex1 + 1;
        }

        /// <summary>
        /// Get 'WindArea' for GetP30_WA100(..) and GetP30_WA500(..)
        /// </summary>
        /// <param name="index">Index correspond to "Zone 1 to Zone 5, and 2, 3-Overhang"</param>
        /// <returns>WindArea based on user defined textbox</returns>
        private string GetWindArea(int index)
        {
            // Returns the area text for a row position, using the same mapping as the WindArea
            // getter: positions 5 and 6 reuse zones 2 and 3. Any other index returns an empty
            // string.
            string _windArea = string.Empty;

            if (index == 0)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone1;
            else if (index == 1)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone2;
            else if (index == 2)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone3;
            else if (index == 3)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone4;
            else if (index == 4)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone5;
            else if (index == 5)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone2; //Roof Zone2
            else if (index == 6)
                _windArea = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.F30_5_1_WindAreaZone3; //Roof Zone3

            return _windArea;
        }
        #endregion

        #region Private Properties and Fields
        private string overhangLabel = string.Empty;

        /// <summary>
        /// Row labels. Position i lines up with position i in _lstZone, in the area list and in
        /// every pressure list. Its count of seven sets the loop bounds in AdustmentFactor and
        /// EndingPPlus.
        /// </summary>
        private List<string> _lstLocation = new List<string>()
            {"Roof", string.Empty, string.Empty, "Wall", string.Empty, "Overhang", string.Empty};

        private List<string> _lstZone = new List<string>()
            { "1", "2", "3", "4", "5", "2", "3" }; //For Overhang Zone2 ,Zone3(same as roof) and for wall Zone4, Zone5 is constant value

        /// <summary>
        /// Filled only by the WindArea getter. The table methods index positions 0 to 6 of it.
        /// </summary>
        private List<string> _lstWindArea = new List<string>();
        /// <summary>
        /// Filled by PNet30Plus and read by EndingPPlus at positions 0 to 4.
        /// </summary>
        private List<float> _lstPNet30Plus = new List<float>();
        /// <summary>
        /// Filled by PNet30Minus and read by EndingPMinus at positions 0 to 6.
        /// </summary>
        private List<float> _lstPNet30Minus = new List<float>();
        /// <summary>
        /// Filled by AdustmentFactor with one repeated value. Both ending getters read it by
        /// position.
        /// </summary>
        private List<float> _lstAdustmentFactor = new List<float>();
        /// <summary>
        /// Output of EndingPPlus: five computed entries followed by two zeros per read.
        /// </summary>
        private List<float> _lstEndingPPlus = new List<float>();
        /// <summary>
        /// Output of EndingPMinus: seven computed entries per read.
        /// </summary>
        private List<float> _lstEndingMinus = new List<float>();
        #endregion
    }
}
