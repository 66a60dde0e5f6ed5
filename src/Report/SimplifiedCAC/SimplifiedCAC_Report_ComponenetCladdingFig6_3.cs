using System;
using System.Collections.Generic;
using static WindAnalysis.WAnalysis.GlobalData;

namespace WindAnalysis.Report.SimplifiedCAC
{
    /// <summary>
    /// An instance holds its computed lists for the life of the object; a new instance starts with
    /// empty lists apart from the fixed Location and Zone labels.
    /// </summary>
    class SimplifiedCAC_Report_ComponenetCladdingFig6_3
    {
        string overhangLabel = string.Empty;

        #region public property

        /// <summary>
        /// Location
        /// </summary>
        public List<string> Location
        {
            get
            {
                return this._lstLocation;
            }
        }

        /// <summary>
        /// Zone
        /// </summary>
        public List<string> Zone
        {
            // Returns the zone labels, which line up with Location by index; positions 5 and 6
            // repeat zones 2 and 3 for the two overhang rows.
            get
            {
                return this._lstZone;
            }
        }

        /// <summary>
        /// WindArea
        /// </summary>
        public List<string> WindArea
        {
            // Appends the seven zone areas in report-row order and reuses the zone 2 and zone 3
            // areas for the overhang rows at positions 5 and 6. Every read appends seven more, and
            // the table helpers read only indexes 0 to 6, so they see the first set. This getter
            // must run before PNet30Plus or PNet30Minus, because their helpers index this list and
            // fail on an empty one.
            get
            {
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone1);                
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone2);
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone3);
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone4);
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone5);
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone2);
                _lstWindArea.Add(_GlobalReportSP.WindAreaZone3);
                return _lstWindArea;
            }
        }

        /// <summary>
        /// Positive Value
        /// </summary>
        public List<float> PNet30Plus
        {
            get
            {

                // The roof angle picks one of three table sets. An angle below 0 or above 45
                // matches no branch and adds no roof entries, which moves the wall values to
                // indexes 0 and 1 instead of 3 and 4.
                if (_GlobalReportSP.RoofAngle >= 0 && _GlobalReportSP.RoofAngle <= 7)
                {
                    // Each helper interpolates its own table at the basic wind speed and at its
                    // zone's wind area; the three calls append roof zones 1, 2 and 3 in that
                    // order.
                    _lstPNet30Plus.Add(GetRoofAngles_0_7_Zone1_P());
                    _lstPNet30Plus.Add(GetRoofAngles_0_7_Zone2_P());
                    _lstPNet30Plus.Add(GetRoofAngles_0_7_Zone3_P());
                }
                else if (_GlobalReportSP.RoofAngle > 7 && _GlobalReportSP.RoofAngle <= 27)
                {
                    _lstPNet30Plus.Add(GetRoofAngles_7_27_Zone1_P());
                    _lstPNet30Plus.Add(GetRoofAngles_7_27_Zone2_P());
                    _lstPNet30Plus.Add(GetRoofAngles_7_27_Zone3_P());
                }
                else if (_GlobalReportSP.RoofAngle > 27 && _GlobalReportSP.RoofAngle <= 45)
                {
                    _lstPNet30Plus.Add(GetRoofAngles_27_45_Zone1_P());
                    _lstPNet30Plus.Add(GetRoofAngles_27_45_Zone2_P());
                    _lstPNet30Plus.Add(GetRoofAngles_27_45_Zone3_P());
                }

                // The wall zones use six-row tables that run up to an area of 500 and are
                // interpolated by GetP30_WA500, whatever the roof angle.
                _lstPNet30Plus.Add(GetWallZone4_P());
                _lstPNet30Plus.Add(GetWallZone5_P());
                // The overhang rows carry no positive pressure, so two zeros keep the list at
                // seven entries, lined up by index with Location.
                _lstPNet30Plus.Add(0);
                _lstPNet30Plus.Add(0);

                return _lstPNet30Plus;
            }
        }

        /// <summary>
        /// Negative Value
        /// </summary>
        public List<float> PNet30Minus
        {
            get
            {

                // Same roof-angle banding as PNet30Plus, but with the negative tables for each
                // zone.
                if (_GlobalReportSP.RoofAngle >= 0 && _GlobalReportSP.RoofAngle <= 7)
                {
                    _lstPNet30Minus.Add(GetRoofAngles_0_7_Zone1_N());
                    _lstPNet30Minus.Add(GetRoofAngles_0_7_Zone2_N());
                    _lstPNet30Minus.Add(GetRoofAngles_0_7_Zone3_N());
                }
                else if (_GlobalReportSP.RoofAngle > 7 && _GlobalReportSP.RoofAngle <= 27)
                {
                    _lstPNet30Minus.Add(GetRoofAngles_7_27_Zone1_N());
                    _lstPNet30Minus.Add(GetRoofAngles_7_27_Zone2_N());
                    _lstPNet30Minus.Add(GetRoofAngles_7_27_Zone3_N());
                }
                else if (_GlobalReportSP.RoofAngle > 27 && _GlobalReportSP.RoofAngle <= 45)
                {
                    _lstPNet30Minus.Add(GetRoofAngles_27_45_Zone1_N());
                    _lstPNet30Minus.Add(GetRoofAngles_27_45_Zone2_N());
                    _lstPNet30Minus.Add(GetRoofAngles_27_45_Zone3_N());
                }


                // The wall negatives use the same wind areas (indexes 3 and 4) as the positive
                // wall values.
                _lstPNet30Minus.Add(GetWallZone4_N());
                _lstPNet30Minus.Add(GetWallZone5_N());

                // The overhang banding differs from the roof branches. Any angle up to 7, negative
                // ones included, uses the first set, and any angle above 27, including angles over
                // 45, uses the last. So the two overhang entries are always appended, even when
                // the roof entries are not.
                if (_GlobalReportSP.RoofAngle <= 7)
                {
                    _lstPNet30Minus.Add(GetOverhangZone2_0_7());
                    _lstPNet30Minus.Add(GetOverhangZone3_0_7());                   
                }
                else if (_GlobalReportSP.RoofAngle <= 27)
                {
                    _lstPNet30Minus.Add(GetOverhangZone2_7_27());
                    _lstPNet30Minus.Add(GetOverhangZone3_7_27());
                }
                else
                {
                    _lstPNet30Minus.Add(GetOverhangZone2_27_45());
                    _lstPNet30Minus.Add(GetOverhangZone3_27_45());
                }
                return _lstPNet30Minus;

            }
        }


        /// <summary>
        /// Adustment Factor
        /// </summary>
        public List<float> AdustmentFactor
        {
            get
            {
                // The factor depends only on height and exposure, so it is computed once and
                // repeated once per Location row: seven equal entries per read.
                float _adustmentFactor = GetAdustmentFactor();

                for (int i = 0; i < _lstLocation.Count ; i++)
                {
                    _lstAdustmentFactor.Add(_adustmentFactor);
                }

                return _lstAdustmentFactor;
            }
        }

        public List<float> I
        {
            get
            {

                // Copies the single importance factor into one entry per Location row, so the
                // ending getters can index it next to the pressure at the same position.
                for (int i = 0; i < _lstLocation.Count ; i++)
                {
                    _lstI.Add(_GlobalReportSP.ImportanceFactor);
                }

                return _lstI;
            }
        }

        /// <summary>
        /// Final Max Uplift PPlus
        /// </summary>
        public List<float> EndingPPlus
        {
            get
            {

                // Count - 2 is 5, so only the three roof rows and two wall rows are scaled; the
                // last two positive entries are zero placeholders.
                for (int i = 0; i < _lstLocation.Count - 2; i++)
                {
                    // Reads by index from the lists filled by PNet30Plus, AdustmentFactor and I,
                    // so each of those must have been read first; when each has been read once,
                    // index i means row i in all of them.
                    float _finalValuePPlus = Convert.ToSingle(_lstPNet30Plus[i]);
                    float _adustmentFactor = Convert.ToSingle(_lstAdustmentFactor[i]);
                    float _importFactor = Convert.ToSingle(_lstI[i]);                    

                    float _kzt = _GlobalReportSP.Kzt;

                    // A magnitude under MinPressure is raised to MinPressure with its sign kept.
                    // With MinPressure 10, a product of 8 gives 10 and -3 gives -10, but an exact
                    // 0 stays 0 because Math.Sign(0) is 0. Larger products pass through unchanged
                    // and unrounded.
                    float val = System.Math.Abs((_finalValuePPlus * _importFactor * _adustmentFactor * _kzt)) < _GlobalReport.MinPressure ? 
                        (System.Math.Sign(_finalValuePPlus * _importFactor * _adustmentFactor * _kzt) * _GlobalReport.MinPressure) 
                        : (_finalValuePPlus * _importFactor * _adustmentFactor * _kzt);

                    _lstEndingPPlus.Add((val));            

                }

                // Two zeros restore the seven-row shape for the overhang positions.
                _lstEndingPPlus.Add(0);
                _lstEndingPPlus.Add(0);

                return _lstEndingPPlus;
            }
        }

        public List<float> EndingPMinus
        {
            get
            {
                // The first five rows (three roof, two wall) get the same clamp as EndingPPlus;
                // the two overhang rows, at indexes 5 and 6, are handled below with rounding.
                for (int i = 0; i < 5; i++)
                {
                    float _finalValuePMinus = Convert.ToSingle(_lstPNet30Minus[i]);
                    float _adustmentFactor = Convert.ToSingle(_lstAdustmentFactor[i]);
                    float _importFactor = Convert.ToSingle(_lstI[i]);

                    float _kzt = _GlobalReportSP.Kzt;

                    float val = System.Math.Abs((_finalValuePMinus * _importFactor * _adustmentFactor * _kzt)) < _GlobalReport.MinPressure ?
                        (System.Math.Sign(_finalValuePMinus * _importFactor * _adustmentFactor * _kzt) * _GlobalReport.MinPressure)
                        : (_finalValuePMinus * _importFactor * _adustmentFactor * _kzt);

                    _lstEndingMinus.Add(val);
                }

                // overhang
                if (System.Math.Abs(Convert.ToDouble(_lstPNet30Minus[5])
                    * _GlobalReportSP.Kzt * Convert.ToSingle(_lstAdustmentFactor[5])
                    * Convert.ToSingle(_lstI[5])) < _GlobalReport.MinPressure)
                {

                    // In the clamped case the sign is taken from a product that also includes
                    // UnitPressureValue, unlike the test above. The result is the sign times
                    // MinPressure, not rounded, while the other branch rounds to two places.
                    float val = System.Convert.ToSingle(System.Math.Sign(_lstPNet30Minus[5] * _GlobalReport.UnitPressureValue * _GlobalReportSP.Kzt
                    * _lstAdustmentFactor[5] * _lstI[5]) * _GlobalReport.MinPressure);
                                        
                    _lstEndingMinus.Add(val);
                }
                else
                {
                    // Unclamped overhang values are rounded to two places with Math.Round, which
                    // by default rounds midpoints to the even digit; for example, -27.456 becomes
                    // -27.46.
                    float val = Convert.ToSingle(Math.Round(Convert.ToSingle(_lstPNet30Minus[5])
                    * _GlobalReportSP.Kzt * Convert.ToSingle(_lstAdustmentFactor[5])
                    * Convert.ToSingle(_lstI[5]),2));
                                       
                    _lstEndingMinus.Add(val);
                }

                // Overhang zone 3 repeats the zone 2 test at index 6, but here the clamped value
                // is also passed through Math.Round to two places.
                if (System.Math.Abs(Convert.ToDouble(_lstPNet30Minus[6])
                    * _GlobalReportSP.Kzt * Convert.ToDouble(_lstAdustmentFactor[6])
                    * Convert.ToDouble(_lstI[6])) < _GlobalReport.MinPressure)
                {
                    float val = Convert.ToSingle(Math.Round(System.Math.Sign(Convert.ToSingle(_lstPNet30Minus[6])
                        * _GlobalReport.UnitPressureValue*_GlobalReportSP.Kzt * Convert.ToSingle(_lstAdustmentFactor[6])
                        * Convert.ToSingle(_lstI[6])) * _GlobalReport.MinPressure,2));
                                        
                    _lstEndingMinus.Add(val);
                }
                else
                {
                    float val = Convert.ToSingle(Math.Round(Convert.ToSingle(_lstPNet30Minus[6])
                    * _GlobalReportSP.Kzt * Convert.ToSingle(_lstAdustmentFactor[6])
                    * Convert.ToSingle(_lstI[6]),2));
                                        
                    _lstEndingMinus.Add(val);
                }

                // The list grows by seven on each read, like the other computed lists.
                return _lstEndingMinus;


            }
        }

        #endregion

        #region Fields

        List<string> _lstLocation = new List<string>() {"Roof", string.Empty, string.Empty, "Wall", string.Empty, "Overhang", string.Empty };
        /// <summary>
        /// Zone numbers parallel to _lstLocation; the overhang rows reuse 2 and 3.
        /// </summary>
        List<string> _lstZone = new List<string>() {"1", "2", "3", "4", "5", "2",  "3" };
        /// <summary>
        /// Filled only by the WindArea getter; the table helpers read fixed indexes 0 to 6 from it
        /// and convert each string to float.
        /// </summary>
        List<string> _lstWindArea = new List<string>();
        /// <summary>
        /// None of these lists is ever cleared, so each getter read appends to whatever earlier
        /// reads left.
        /// </summary>
        List<float> _lstPNet30Plus = new List<float>();
        List<float> _lstPNet30Minus = new List<float>();
        List<float> _lstAdustmentFactor = new List<float>();
        List<float> _lstI = new List<float>();
        List<float> _lstEndingPPlus = new List<float>();
        List<float> _lstEndingMinus = new List<float>();

        #endregion

        #region Method
        /// <summary>
        /// Get AdustmentFactor
        /// </summary>
        private float GetAdustmentFactor()
        {
            // Each row holds a height in column 0, followed by the factors for the exposure
            // columns 1, 2 and 3 that GetColIndexAdjustmentFactor selects.
            float[,] _arrAdustmentFactor = new float[,] 
            { 
                {15,1f,1.21f,1.47f},{20,1f,1.29f,1.55f},
                {25,1f,1.35f,1.61f},{30,1f,1.40f,1.66f},  
                {35,1.05f,1.45f,1.7f},{40,1.09f,1.49f,1.74f},
                {45,1.12f,1.53f,1.78f},{50,1.16f,1.56f,1.81f}, 
                {55,1.19f,1.59f,1.84f},{60,1.22f,1.62f,1.87f}
            };

            int _indexRow = 0;
            int _indexCol = 0;

            string _ExpCategory = _GlobalReportSP.ExpCategory;
            float _meanRoofHeight = _GlobalReportSP.BuildingHeight;
            float preValue = 0;
            float _interMeanRoofHeight = 0;
            float _rtnValue = 0;
            float colValue1 = 0;
            float colValue2 = 0;

            // The returned index is one past the row whose height is the lower bracket, so row
            // _indexRow - 1 holds the lower height; for heights below 15 the index is 0.
            _indexRow = GetRowIndexAdjustmentFactor(_meanRoofHeight);

            #region Get Mean Roof Height
            // preValue is the lower bracket height. It is left at 0 below 15, so the later branch
            // skips the lower lookup.
            if (_indexRow == 0)
            {
                preValue = 0;
            }
            else
            {
                preValue = _arrAdustmentFactor[_indexRow - 1, 0];
            }

            // _interMeanRoofHeight is the upper bracket height, clamped to the table's ends of 15
            // and 60.
            if (_meanRoofHeight >= 60)
            {
                _interMeanRoofHeight = 60;
            }
            else if (_meanRoofHeight < 15)
            {
                _interMeanRoofHeight = 15;
            }
            else
            {
                _interMeanRoofHeight = _arrAdustmentFactor[_indexRow, 0];
            }
            #endregion

            // An unrecognised exposure category leaves the column at 0, and column 0 holds the
            // heights rather than factors.
            _indexCol = GetColIndexAdjustmentFactor(_ExpCategory);

            #region Get AdustmentFactor
            if (preValue == 0)
            {
                colValue1 = 0;
            }
            else
            {
                // preValue is exactly a table height, so looking it up again returns the same row
                // index as the first lookup, and row index - 1 is again the lower row.
                _indexRow = GetRowIndexAdjustmentFactor(preValue);
                colValue1 = _arrAdustmentFactor[_indexRow - 1, _indexCol];
            }


            // For 60 and above this index is 10, so the last row, row 9, is read; at exactly 15 it
            // is 1, so row 0 is read.
            _indexRow = GetRowIndexAdjustmentFactor(_interMeanRoofHeight);

            colValue2 = _arrAdustmentFactor[_indexRow - 1, _indexCol];


            // Heights outside 15 to 60 take the end row's factor directly, and heights in between
            // are interpolated in a straight line.
            if (_meanRoofHeight >= 60)
            {
                _rtnValue = _arrAdustmentFactor[9, _indexCol];
            }
            else if (_meanRoofHeight < 15)
            {
                _rtnValue = _arrAdustmentFactor[0, _indexCol];
            }
            else
            {
                // For example, height 32 with exposure C gives preValue 30, upper height 35,
                // colValue1 1.40 and colValue2 1.45, so the result is (1.45 - 1.40) / 5 × 2 + 1.40
                // = 1.42. At height 15 the formula returns row 0's factor exactly.
                _rtnValue = (colValue2 - colValue1) / (_interMeanRoofHeight - preValue)
                            * (_meanRoofHeight - preValue) + colValue1;
            }
            #endregion

            return _rtnValue;
        }


        /// <summary>
        /// Maps [15,20) to 1 and so on up to [55,60) to 9, and 60 or more to 10; anything below 15,
        /// negatives included, returns 0. The result is one past the lower-bracket row of the
        /// factor table.
        /// </summary>
        private int GetRowIndexAdjustmentFactor(float _meanRoofHeight)
        {
            int _rowIndex = 0;

            if (_meanRoofHeight >= 15 && _meanRoofHeight < 20)
            {
                _rowIndex = 1;
            }
            else if (_meanRoofHeight >= 20 && _meanRoofHeight < 25)
            {
                _rowIndex = 2;
            }
            else if (_meanRoofHeight >= 25 && _meanRoofHeight < 30)
            {
                _rowIndex = 3;
            }
            else if (_meanRoofHeight >= 30 && _meanRoofHeight < 35)
            {
                _rowIndex = 4;
            }
            else if (_meanRoofHeight >= 35 && _meanRoofHeight < 40)
            {
                _rowIndex = 5;
            }
            else if (_meanRoofHeight >= 40 && _meanRoofHeight < 45)
            {
                _rowIndex = 6;
            }
            else if (_meanRoofHeight >= 45 && _meanRoofHeight < 50)
            {
                _rowIndex = 7;
            }
            else if (_meanRoofHeight >= 50 && _meanRoofHeight < 55)
            {
                _rowIndex = 8;
            }
            else if (_meanRoofHeight >= 55 && _meanRoofHeight < 60)
            {
                _rowIndex = 9;
            }
            else if (_meanRoofHeight >= 60)
            {
                _rowIndex = 10;
            }

            return _rowIndex;
        }


        /// <summary>
        /// The match ignores case and surrounding spaces, so " c " gives 2; any other text returns
        /// 0.
        /// </summary>
        private int GetColIndexAdjustmentFactor(string _exposureCategory)
        {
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

                default:
                    break;
            }
            return _colIndex;
        }

        /// <summary>
        /// Roof Angles:0-7   Zone1 P
        /// </summary>
        private float GetRoofAngles_0_7_Zone1_P()
        {
            #region Values

            // Row 0 holds the wind-speed headings and column 0 the wind-area headings, so cell [r,
            // c] belongs to area row r and speed column c. Five rows and thirteen columns send the
            // helper to SetRowIndexZone1_3 and SetColIndex_Col13.
            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,5.3f,5.9f,7.3f,8.1f, 8.9f,10.5f,   11.4f, 12.4f, 14.3f, 15.4f, 16.5f, 21.1f}, 
                    {20,5f,5.6f,6.9f,7.6f,8.3f,9.9f,10.7f,11.6f,13.4f,14.4f,15.4f,19.8f}, 
                    {50,4.5f,5.1f,6.3f,6.9f,7.6f,9,9.8f,10.6f,12.3f,13.1f,14.1f,18.1f}, 
                    {100,4.2f,4.7f,5.8f,6.4f,7,8.3f,9.1f,9.8f,11.4f,12.2f,13,16.7f} 
                    }; 

            #endregion

            // Index 0 is the zone 1 area. Convert.ToSingle parses it with the current culture, and
            // a non-numeric string throws here, before the helper's try block is entered.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[0]));

        }

        /// <summary>
        /// Roof Angles:7-27 Zone1 P
        /// </summary>
        private float GetRoofAngles_7_27_Zone1_P()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,7.5f,8.4f,10.4f,11.4f,12.5f,14.9f,16.2f,17.5f,20.3f,21.8f,23.3f,30f}, 
                    {20,6.8f,7.7f,9.4f,10.4f,11.4f,13.6f,14.8f,16f,18.5f,19.9f,21.3f,27.3f}, 
                    {50,6f,6.7f,8.2f,9.1f,10f,11.9f,12.9f,13.9f,16.1f,17.3f,18.5f,23.8f}, 
                    {100,5.3f,5.9f,7.3f,8.1f, 8.9f,10.5f,   11.4f, 12.4f, 14.3f, 15.4f, 16.5f, 21.1f} 
                    }; 

            #endregion

            // Zone 1 tables all read the area at index 0; only the values differ between the angle
            // bands.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[0]));
        }

        /// <summary>
        /// Roof Angle: 27-45 Zone1 P
        /// </summary>
        private float GetRoofAngles_27_45_Zone1_P()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,11.9f,13.3f,16.5f,18.2f,19.9f,23.7f,25.7f,27.8f,32.3f,34.6f,  37,47.6f}, 
                    {20,11.6f,13,16,17.6f,19.4f,23,25,27,31.4f,33.7f,36,46.3f}, 
                    {50,11.1f,12.5f,15.4f,17,18.6f,22.2f,24.1f,26,30.2f,32.4f,34.6f,44.5f}, 
                    {100,10.8f,12.1f,14.9f,16.5f,18.1f,21.5f,23.3f,25.2f,29.3f,31.4f,  33.6f,43.2f} 
                    };

            #endregion

            // The 27 to 45 band has its own zone 1 positive table with higher values than the
            // flatter bands.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[0]));
        }

        /// <summary>
        /// Roof Angles:0-7   Zone1 N
        /// </summary>
        private float GetRoofAngles_0_7_Zone1_N()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-13,-14.6f,-18,-19.8f,-21.8f,-25.9f,-28.1f,-30.4f,-35.3f,-37.8f,-40.5f,-52}, 
                    {20,-12.7f,-14.2f,-17.5f,-19.3f,-21.2f,-25.2f,-27.4f,-29.6f,-34.4f,-36.9f,-39.4f,-50.7f}, 
                    {50,-12.2f,-13.7f,-16.9f,-18.7f,-20.5f,-24.4f,-26.4f,-28.6f,-33.2f,-35.6f,-38.1f,-48.9f}, 
                    {100,-11.9f,-13.3f,-16.5f,-18.2f,-19.9f,-23.7f,-25.7f,-27.8f,-32.3f,-34.6f,  -37,-47.6f} 
                    }; 
            #endregion

            // Negative zone 1 values for the flattest band, interpolated exactly like the positive
            // tables.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[0]));

        }

        /// <summary>
        /// Roof Angles:7-27 Zone1 N
        /// </summary>
        private float GetRoofAngles_7_27_Zone1_N()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-11.9f,-13.3f,-16.5f,-18.2f,-19.9f,-23.7f,-25.7f,-27.8f,-32.3f,-34.6f,-37,-47.6f}, 
                    {20,-11.6f,-13,-16,-17.6f,-19.4f,-23,-25,-27,-31.4f,-33.7f,-36,-46.3f}, 
                    {50,-11.1f,-12.5f,-15.4f,-17,-18.6f,-22.2f,-24.1f,-26,-30.2f,-32.4f,-34.6f,-44.5f}, 
                    {100,-10.8f,-12.1f,-14.9f,-16.5f,-18.1f,-21.5f,-23.2f,-25.2f,-29.3f,-31.4f,  -33.6f,-43.2f} 
                    }; 

            #endregion

            // The zone 1 negative table for the 7 to 27 band; its largest-area row matches the 27
            // to 45 band's row at that area.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[0]));
        }

        /// <summary>
        /// Roof Angle: 27-45 Zone1 N
        /// </summary>
        private float GetRoofAngles_27_45_Zone1_N()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-13,-14.6f,-18,-19.8f,-21.8f,-25.9f,-28.1f,-30.4f,-35.3f,-37.8f,  -40.5f,-52}, 
                    {20,-12.3f,-13.8f,-17.1f,-18.8f,-20.7f,-24.6f,-26.7f,-28.9f,-33.5f,-35.9f,-38.4f,-49.3f}, 
                    {50,-11.5f,-12.8f,-15.9f,-17.5f,-19.2f,-22.8f,-24.8f,-26.8f,-31.1f,-33.3f,-35.7f,-45.8f}, 
                    {100,-10.8f,-12.1f,-14.9f,-16.5f,-18.1f,-21.5f,-23.3f,-25.2f,-29.3f,-31.4f,  -33.6f,-43.2f} 
                    }; 

            #endregion

            // Same five-by-thirteen layout, so the same bracketing helpers are chosen.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[0]));
        }

        /// <summary>
        /// Roof Angles:0-7   Zone2 P
        /// </summary>
        private float GetRoofAngles_0_7_Zone2_P()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,5.3f,5.9f,7.3f,8.1f,8.9f,10.5f,11.4f,12.4f,14.3f,15.4f,16.5f,21.1f}, 
                    {20,5f,5.6f,6.9f,7.6f,8.3f,9.9f,10.7f,11.6f,13.4f,14.4f,15.4f,19.8f}, 
                    {50,4.5f,5.1f,6.3f,6.9f,7.6f,9f,9.8f,10.6f,12.3f,13.1f,14.1f,18.1f}, 
                    {100,4.2f,4.7f,5.8f,6.4f,7,8.3f,9.1f,9.8f,11.4f,12.2f,13,16.7f}
                    }; 
            #endregion

            // Zone 2 tables read the area at index 1; for the flattest band the positive values
            // equal the zone 1 table.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[1]));

        }

        /// <summary>
        /// Roof Angles:7-27 Zone2 P
        /// </summary>
        private float GetRoofAngles_7_27_Zone2_P()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]               
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,7.5f,8.4f,10.4f,11.4f, 12.5f,14.9f,   16.2f, 17.5f, 20.3f, 21.8f, 23.3f, 30f}, 
                    {20,6.8f,7.7f,9.4f,10.4f, 11.4f,13.6f,   14.8f, 16f, 18.5f, 19.9f, 21.3f, 27.3f}, 
                    {50,6f,6.7f,8.2f,9.1f,10f,11.9f,12.9f,13.9f,16.1f,17.3f,18.5f,23.8f}, 
                    {100,5.3f,5.9f,7.3f,8.1f, 8.9f,10.5f,   11.4f, 12.4f, 14.3f, 15.4f, 16.5f, 21.1f}
                    }; 
            #endregion

            // The zone 2 positive table for 7 to 27 uses the same zone 2 area as the other bands.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[1]));
        }

        /// <summary>
        /// Roof Angle: 27-45 Zone2 P
        /// </summary>
        private float GetRoofAngles_27_45_Zone2_P()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,11.9f,13.3f,16.5f,18.2f,19.9f,23.7f,25.7f,27.8f,32.3f,34.6f,  37f,47.6f}, 
                    {20,11.6f,13f,16f,17.6f,19.4f,23f,25f,27f,31.4f,33.7f,36f,46.3f}, 
                    {50,11.1f,12.5f,15.4f,17f,18.6f,22.2f,24.1f,26f,30.2f,32.4f,34.6f,44.5f}, 
                    {100,10.8f,12.1f,14.9f,16.5f,18.1f,21.5f,23.2f,25.2f,29.3f,31.4f,  33.6f,43.2f} 
                    };

            #endregion

            // Zone 2 positive values for the steepest band, again read at area index 1.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[1]));
        }

        /// <summary>
        /// Roof Angles:0-7   Zone2 N
        /// </summary>
        private float GetRoofAngles_0_7_Zone2_N()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-21.8f,-24.4f,-30.2f,-33.3f,-36.5f,-43.5f,-47.2f,-51,-59.2f,-63.5f,  -67.9f,-87.2f}, 
                    {20,-19.5f,-21.8f,-27,-29.7f,-32.6f,-38.8f,-42.1f,-45.6f,-52.9f,-56.7f,    -60.7f,-78f}, 
                    {50,-16.4f,-18.4f,-22.7f,-25.1f,-27.5f,-32.7f,-35.5f,-38.4f,-44.5f,-47.8f,  -51.1f,-65.7f}, 
                    {100,-14.1f,-15.8f,-19.5f,-21.5f,-23.6f,-28.1f,-30.5f,-33f,-38.2f,-41f,  -43.9f,-56.4f} 
                    }; 
            #endregion

            // Negative zone 2 values for the flattest band; magnitudes fall as the area rises, so
            // larger areas give smaller suction.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[1]));

        }

        /// <summary>
        /// Roof Angles:7-27 Zone2 N
        /// </summary>
        private float GetRoofAngles_7_27_Zone2_N()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-20.7f,-23.2f,-28.7f,-31.6f,-34.7f,-41.3f,-44.8f,-48.4f,-56.2f,-60.3f,  -64.5f,-82.8f}, 
                    {20,-19f,-21.4f,-26.4f,-29.1f,-31.9f,-38f,-41.2f,-44.6f,-51.7f,-55.4f,    -59.3f,-76.2f}, 
                    {50,-16.9f,-18.9f,-23.3f,-25.7f,-28.2f,-33.6f,-36.5f,-39.4f,-45.7f,-49.1f,  -52.5f,-67.4f}, 
                    {100,-15.2f,-17f,-21,-23.2f,-25.5f,-30.3f,-32.9f,-35.6f,-41.2f,-44.2f,  -47.3f,-60.8f} 
                    }; 
            #endregion

            // Zone 2 negatives for 7 to 27, bracketed by the same row and column helpers.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[1]));

        }

        /// <summary>
        /// Roof Angle: 27-45 Zone2 N
        /// </summary>
        private float GetRoofAngles_27_45_Zone2_N()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-15.2f,-17f,-21,-23.2f,-25.5f,-30.3f,-32.9f,-35.6f,-41.2f,-44.2f,-47.3f,-60.8f}, 
                    {20,-14.5f,-16.3f,-20.1f,-22.2f,-24.3f,-29f,-31.4f,-34f,-39.4f,-42.3f,-45.3f,-58.1f}, 
                    {50,-13.7f,-15.3f,-18.9f,-20.8f,-22.9f,-27.2f,-29.5f,-32f,-37.1f,-39.8f,-42.5f,-54.6f}, 
                    {100,-13,-14.6f,-18,-19.8f,-21.8f,-25.9f,-28.1f,-30.4f,-35.3f,-37.8f,  -40.5f,-52} 
                    }; 

            #endregion

            // Zone 2 negatives for 27 to 45; the same values appear in the zone 3 table for this
            // band.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[1]));
        }

        /// <summary>
        /// Roof Angles:0-7   Zone3 P
        /// </summary>
        private float GetRoofAngles_0_7_Zone3_P()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]               
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,5.3f,5.9f,7.3f,8.1f,8.9f,10.5f,11.4f,12.4f,14.3f,15.4f,16.5f,21.1f}, 
                    {20,5f,5.6f,6.9f,7.6f,8.3f,9.9f,10.7f,11.6f,13.4f,14.4f,15.4f,19.8f}, 
                    {50,4.5f,5.1f,6.3f,6.9f,7.6f,9f,9.8f,10.6f,12.3f,13.1f,14.1f,18.1f}, 
                    {100,4.2f,4.7f,5.8f,6.4f,7,8.3f,9.1f,9.8f,11.4f,12.2f,13,16.7f}
                    }; 

            #endregion

            // Zone 3 tables read the area at index 2.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[2]));

        }

        /// <summary>
        /// Roof Angles:7-27 Zone3 P
        /// </summary>
        private float GetRoofAngles_7_27_Zone3_P()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,7.5f,8.4f,10.4f,11.4f, 12.5f,14.9f,   16.2f, 17.5f, 20.3f, 21.8f, 23.3f, 30f}, 
                    {20,6.8f,7.7f,9.4f,10.4f, 11.4f,13.6f,   14.8f, 16f, 18.5f, 19.9f, 21.3f, 27.3f}, 
                    {50,6f,6.7f,8.2f,9.1f,10f,11.9f,12.9f,13.9f,16.1f,17.3f,18.5f,23.8f}, 
                    {100,5.3f,5.9f,7.3f,8.1f, 8.9f,10.5f,   11.4f, 12.4f, 14.3f, 15.4f, 16.5f, 21.1f} 
                    }; 

            #endregion

            // Zone 3 positive table for 7 to 27, identical in values to the zone 2 table for this
            // band.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[2]));
        }

        /// <summary>
        /// Roof Angle: 27-45 Zone3 P
        /// </summary>
        private float GetRoofAngles_27_45_Zone3_P()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,11.9f,13.3f,16.5f,18.2f,19.9f,23.7f,25.7f,27.8f,32.3f,34.6f,  37f,47.6f}, 
                    {20,11.6f,13f,16f,17.6f,19.4f,23f,25f,27f,31.4f,33.7f,36f,46.3f}, 
                    {50,11.1f,12.5f,15.4f,17f,18.6f,22.2f,24.1f,26f,30.2f,32.4f,34.6f,44.5f}, 
                    {100,10.8f,12.1f,14.9f,16.5f,18.1f,21.5f,23.3f,25.2f,29.3f,31.4f,  33.6f,43.2f} 
                    };

            #endregion

            // Zone 3 positive table for 27 to 45, read at area index 2.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[2]));
        }

        /// <summary>
        /// Roof Angles:0-7   Zone3 N
        /// </summary>
        private float GetRoofAngles_0_7_Zone3_N()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-32.8f,-36.8f,-45.4f,-50.1f,-55,-65.4f,-71,-76.8f,-89,-95.5f,-102.2f,-131.3f}, 
                    {20,-27.2f,-30.5f,-37.6f,-41.5f,-45.5f,-54.2f,-58.8f,-63.6f,-73.8f,-79.1f,-84.7f,-108.7f}, 
                    {50,-19.7f,-22.1f,-27.3f,-30.1f,-33.1f,-39.3f,-42.7f,-46.2f,-53.5f,-57.4f,-61.5f,-78.9f}, 
                    {100,-14.1f,-15.8f,-19.5f,-21.5f,-23.6f,-28.1f,-30.5f,-33f,-38.2f,-41f,  -43.9f,-56.4f} 
                    }; 
            #endregion

            // Zone 3 negatives for the flattest band, the steepest fall with area among the roof
            // tables.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[2]));

        }

        /// <summary>
        /// Roof Angles:7-27 Zone3 N
        /// </summary>
        private float GetRoofAngles_7_27_Zone3_N()
        {
            #region Values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-30.6f,-34.3f,-42.4f,-46.7f,-51.3f,-61,-66.2f,-71.6f,-83.1f,-89.1f,  -95.4f,-122.5f}, 
                    {20,-28.6f,-32.1f,-39.6f,-43.7f,-47.9f,-57.1f,-61.9f,-67,-77.7f,-83.3f,  -89.2f,-114.5f}, 
                    {50,-26,-29.1f,-36,-39.7f,-43.5f,-51.8f,-56.2f,-60.8f,-70.5f,-75.7f,  -81,-104} , 
                    {100,-24,-26.9f,-33.2f,-36.6f,-40.2f,-47.9f,-51.9f,-56.2f,-65.1f,-69.9f,-74.8f,-96} 
                    }; 

            #endregion

            // Zone 3 negatives for 7 to 27, read at area index 2.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[2]));
        }

        /// <summary>
        /// Roof Angle: 27-45 Zone3 N
        /// </summary>
        private float GetRoofAngles_27_45_Zone3_N()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-15.2f,-17f,-21,-23.2f,-25.5f,-30.3f,-32.9f,-35.6f,-41.2f,-44.2f,  -47.3f,-60.8f}, 
                    {20,-14.5f,-16.3f,-20.1f,-22.2f,-24.3f,-29f,-31.4f,-34f,-39.4f,-42.3f,-45.3f,-58.1f}, 
                    {50,-13.7f,-15.3f,-18.9f,-20.8f,-22.9f,-27.2f,-29.5f,-32f,-37.1f,-39.8f,-42.5f,-54.6f}, 
                    {100,-13,-14.6f,-18,-19.8f,-21.8f,-25.9f,-28.1f,-30.4f,-35.3f,-37.8f,   -40.5f,-52} 
                    }; 

            #endregion

            // Zone 3 negatives for 27 to 45, with the same values as the zone 2 table for this
            // band, so both zones match when their areas match.
            return GetP30_WA100(_arrRoofAngle, Convert.ToSingle(_lstWindArea[2]));
        }

        /// <summary>
        /// Wall Zone4 P
        /// </summary>
        private float GetWallZone4_P()
        {
            #region values

            // The extra 500 row makes the first dimension's upper bound 5. This sends row
            // bracketing to SetRowIndexZone4_5, so areas between 100 and 500 are interpolated
            // instead of capped at 100.
            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,13,14.6f,18,19.8f,21.8f,25.9f,28.1f,30.4f,35.3f,37.8f,40.5f,52} , 
                    {20,12.4f,13.9f,17.2f,18.9f,20.8f,24.7f,26.8f,29,33.7f,36.1f,38.7f,49.6f} , 
                    {50,11.6f,13,16.1f,17.8f,19.5f,23.2f,25.2f,27.2f,31.6f,33.9f,36.2f,46.6f} ,
                    {100,11.1f,12.4f,15.3f,16.9f,18.5f,22f,23.9f,25.9f,30f,32.2f,34.4f,44.2f	} ,
                    {500,9.7f,10.9f,13.4f,14.8f,16.2f,19.3f,21,22.7f,26.3f,28.2f,30.2f,38.8f}
                    }; 

            #endregion

            // Index 3 is the zone 4 area.
            return GetP30_WA500(_arrRoofAngle, Convert.ToSingle(_lstWindArea[3]));
        }

        /// <summary>
        /// Wall Zone4 N
        /// </summary>
        private float GetWallZone4_N()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-14.1f,-15.8f,-19.5f,-21.5f,-23.6f,-28.1f,-30.5f,-33.0f,-38.2f,-41.0f,-43.9f,-56.4f}, 
                    {20,-13.5f,-15.1f,-18.7f,-20.6f,-22.6f,-26.9f,-29.2f,-31.6f,-36.7f,-39.3f,-42.1f,-54.1f}, 
                    {50,-12.7f,-14.3f,-17.6f,-19.4f,-21.3f,-25.4f,-27.5f,-29.8f,-34.6f,-37.1f,-39.7f,-51.0f}, 
                    {100,-12.2f,-13.6f,-16.8f,-18.5f,-20.4f,-24.2f,-26.3f,-28.4f,-33.0f,-35.4f,  -37.8f,-48.6f}, 
                    {500,-10.8f,-12.1f,-14.9f,-16.5f,-18.1f,-21.5f,-23.3f,-25.2f,-29.3f,-31.4f,  -33.6f,-43.2f} 
                    }; 
            #endregion

            // The zone 4 negatives share the six-row layout and are read with the same area as the
            // positive value.
            return GetP30_WA500(_arrRoofAngle, Convert.ToSingle(_lstWindArea[3]));
        }

        /// <summary>
        /// Wall Zone5 P
        /// </summary>
        private float GetWallZone5_P()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,13,14.6f,18,19.8f,21.8f,25.9f,28.1f,30.4f,35.3f,37.8f,40.5f,52} , 
                    {20,12.4f,13.9f,17.2f,18.9f,20.8f,24.7f,26.8f,29,33.7f,36.1f,38.7f,49.6f} , 
                    {50,11.6f,13,16.1f,17.8f,19.5f,23.2f,25.2f,27.2f,31.6f,33.9f,36.2f,46.6f} ,
                    {100,11.1f,12.4f,15.3f,16.9f,18.5f,22f,23.9f,25.9f,30f,32.2f,34.4f,44.2f	} ,
                    {500,9.7f,10.9f,13.4f,14.8f,16.2f,19.3f,21,22.7f,26.3f,28.2f,30.2f,38.8f}
                    }; 

            #endregion

            // Index 4 is the zone 5 area; zones 4 and 5 use identical positive tables, so they
            // differ only through their areas.
            return GetP30_WA500(_arrRoofAngle, Convert.ToSingle(_lstWindArea[4]));
        }


        /// <summary>
        /// Wall Zone5 N
        /// </summary>
        private float GetWallZone5_N()
        {
            #region values

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 85,90,100,105,110,120,125,130,140,145,150,170}, 
                    {10,-17.4f,-19.5f,-24.1f,-26.6f,-29.1f,-34.7f,-37.6f,-40.7f,-47.2f,-50.6f,-54.2f,-69.6f}, 
                    {20,-16.2f,-18.2f,-22.5f,-24.8f,-27.2f,-32.4f,-35.1f,-38f,-44.0f,-47.2f,  -50.5f,-64.9f}, 
                    {50,-14.7f,-16.5f,-20.3f,-22.4f,-24.6f,-29.3f,-31.8f,-34.3f,-39.8f,-42.7f,-45.7f,-58.7f}, 
                    {100,-13.5f,-15.1f,-18.7f,-20.6f,-22.6f,-26.9f,-29.2f,-31.6f,-36.7f,-39.3f,  -42.1f,-54.1f}, 
                    {500,-10.8f,-12.1f,-14.9f,-16.5f,-18.1f,-21.5f,-23.2f,-25.2f,-29.3f,-31.1f,  -33.6f,-43.2f} 
                    }; 

            #endregion

            // Zone 5 negatives, read at area index 4 with the same 500-row bracketing.
            return GetP30_WA500(_arrRoofAngle, Convert.ToSingle(_lstWindArea[4]));
        }

        /// <summary>
        /// Overhang Zone2 |0-7
        /// </summary>
        private float GetOverhangZone2_0_7()
        {
            #region number

            // Nine columns starting at 90 give a second-dimension upper bound of 8, which sends
            // column bracketing to SetColIndex_Col8.
            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0,90,100,110,120,130,140,150,170}, 
                    {10,-21, -25.9f, -31.4f, -37.3f, -43.8f, -50.8f, -58.3f,-74.9f}, 
                    {20,-20.6f, -25.5f, -30.8f, -36.7f, -43, -49.9f, -57.3f,-73.6f},     
                    {50,-20.1f, -24.9f, -30.1f, -35.8f, -42, -48.7f, -55.9f,-71.8f},   
                    {100,-19.8f, -24.4f, -29.5f, -35.1f, -41.2f, -47.8f, -54.9f,-70.5f}
                    }; 


            #endregion

            // Overhang zone 2 reads index 5, which WindArea fills with the zone 2 area.
            return GetP30OverHang(_arrRoofAngle, Convert.ToSingle(_lstWindArea[5]));
        }

        /// <summary>
        /// Overhang Zone2 |7-27
        /// </summary>
        private float GetOverhangZone2_7_27()
        {
            #region number

            // All four area rows hold the same values, so in this band the result depends only on
            // wind speed.
            float[,] _arrRoofAngle = new float[,]                      
                {
                    {0,90,100,110,120,130,140,150,170}, 
                    {10,-27.2f,-33.5f,-40.6f,-48.3f,-56.7f,-65.7f,-75.5f,-96.9f}, 
                    {20,-27.2f,-33.5f,-40.6f,-48.3f,-56.7f,-65.7f,-75.5f,-96.9f}, 
                    {50,-27.2f,-33.5f,-40.6f,-48.3f,-56.7f,-65.7f,-75.5f,-96.9f}, 
                    {100,-27.2f,-33.5f,-40.6f,-48.3f,-56.7f,-65.7f,-75.5f,-96.9f} 
                    }; 


            #endregion

            // Same overhang zone 2 area as the other bands.
            return GetP30OverHang(_arrRoofAngle, Convert.ToSingle(_lstWindArea[5]));
        }


        /// <summary>
        /// Overhang Zone2 |27-45
        /// </summary>
        private float GetOverhangZone2_27_45()
        {
            #region number

            float[,] _arrRoofAngle = new float[,]                      
                {
                    {0,90,100,110,120,130,140,150,170}, 
                    {10,-24.7f,-30.5f,-36.9f,-43.9f,-51.5f,-59.8f,-68.6f,-88.1f}, 
                    {20,-24f,-29.6f,-35.8f,-42.6f,-50,-58,-66.5f,-85.5f}, 
                    {50,-23,-28.4f,-34.3f,-40.8f,-47.9f,-55.6f,-63.8f,-82}, 
                    {100,-22.2f,-27.4f,-33.2f,-39.5f,-46.4f,-53.8f,-61.7f,-79.3f}
                    }; 


            #endregion

            // Overhang zone 2 for the steepest band, read at index 5.
            return GetP30OverHang(_arrRoofAngle, Convert.ToSingle(_lstWindArea[5]));
        }

        /// <summary>
        /// Overhang Zone3 |0-7
        /// </summary>
        private float GetOverhangZone3_0_7()
        {
            #region number

            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0, 90,100,110,120,130,140,150,170}, 
                    {10,-34.6f,-42.7f,-51.6f,-61.5f,-72.1f,-83.7f,-96,-123.4f}, 
                    {20,-27.1f,-33.5f,-40.5f,-48.3f,-56.6f,-65.7f,-75.4f,-96.8f}, 
                    {50,-17.3f,-21.4f,-25.9f,-30.8f,-36.1f,-41.9f,-48.1f,-61.8f}, 
                    {100,-10f,-12.2f,-14.8f,-17.6f,-20.6f,-23.9f,-27.4f,-35.2f} 
                    }; 


            #endregion

            // Overhang zone 3 reads index 6, which WindArea fills with the zone 3 area.
            return GetP30OverHang(_arrRoofAngle, Convert.ToSingle(_lstWindArea[6]));
        }

        /// <summary>
        /// Overhang Zone3 |7-27
        /// </summary>
        private float GetOverhangZone3_7_27()
        {
            #region number
            float[,] _arrRoofAngle = new float[,]                      
                { 
                    {0,90,100,110,120,130,140,150,170}, 
                    {10,-45.7f,-56.4f,-68.3f,-81.2f,-95.3f,-110.6f,-126.9f,-163}, 
                    {20,-41.2f,-50.9f,-61.6f,-73.3f,-86,-99.8f,-114.5f,-147.1f}, 
                    {50,-35.3f,-43.6f,-52.8f,-62.8f,-73.7f,-85.5f,-98.1f,-126.1f}, 
                    {100,-30.9f,-38.1f,-46.1f,-54.9f,-64.4f,-74.7f,-85.8f,-110.1f}
                    }; 

            #endregion

            // Overhang zone 3 for 7 to 27, read at index 6.
            return GetP30OverHang(_arrRoofAngle, Convert.ToSingle(_lstWindArea[6]));
        }


        /// <summary>
        /// Overhang Zone3 |27-45
        /// </summary>
        private float GetOverhangZone3_27_45()
        {
            #region number

            float[,] _arrRoofAngle = new float[,]                      
                {
                    {0,90,100,110,120,130,140,150,170}, 
                    {10,-24.7f,-30.5f,-36.9f,-43.9f,-51.5f,-59.8f,-68.6f,-88.1f}, 
                    {20,-24f,-29.6f,-35.8f,-42.6f,-50,-58,-66.5f,-85.5f}, 
                    {50,-23,-28.4f,-34.3f,-40.8f,-47.9f,-55.6f,-63.8f,-82}, 
                    {100,-22.2f,-27.4f,-33.2f,-39.5f,-46.4f,-53.8f,-61.7f,-79.3f}
                    }; 


            #endregion

            // This table holds the same values as the overhang zone 2 table for this band, so the
            // two overhang rows come out equal when their areas are equal.
            return GetP30OverHang(_arrRoofAngle, Convert.ToSingle(_lstWindArea[6]));
        }

        /// <summary>
        /// Get P30 Value(WindArea<=100}
        /// </summary>
        private float GetP30_WA100(float[,] arrRoofAngle, float windArea)
        {
            // rtnValue stays 0 if anything inside the try throws, so an index error gives a
            // pressure of 0 instead of an exception.
            float rtnValue = 0.0f;
            try
            {
                // The bracket helpers overwrite userWindArea and userWindSpeed with the lower
                // table headings and put the upper headings in coeRoofAngle and col_offset.
                // coeWindArea and coeWindSpeed keep the actual inputs, which are the points
                // interpolated at.
                float userWindArea = windArea;
                float coeWindArea = windArea;
                float coeRoofAngle = 0.0f;
                float userWindSpeed = _GlobalReportSP.BasicWindSpeed;
                float coeWindSpeed = _GlobalReportSP.BasicWindSpeed;
                float col_offset = 0.0f;
                int rowIndex1 = 0;
                int rowIndex2 = 0;
                int colIndex1 = 0;
                int colIndex2 = 0;

                #region Get RowIndex

                //row count is 5, it's zone1,2,3
                if (arrRoofAngle.GetUpperBound(0) == 4)
                {
                    // The table's row count picks the area bracketing: five rows stop at 100, six
                    // rows stop at 500.
                    SetRowIndexZone1_3(ref userWindArea, ref coeRoofAngle
                            , ref rowIndex1, ref rowIndex2);
                }
                //row count is 6,it's Zone4,5
                else if (arrRoofAngle.GetUpperBound(0) == 5)
                {
                    SetRowIndexZone4_5(ref userWindArea, ref coeRoofAngle
                            , ref rowIndex1, ref rowIndex2);
                }

                #endregion

                #region Get ColIndex


                // The column count picks the speed bracketing: thirteen columns start at 85, nine
                // start at 90.
                if (arrRoofAngle.GetUpperBound(1) == 12)
                {
                    SetColIndex_Col13(ref userWindSpeed, ref col_offset
                        , ref colIndex1, ref colIndex2);
                }
                else if (arrRoofAngle.GetUpperBound(1) == 8)
                {
                    SetColIndex_Col8(ref userWindSpeed, ref col_offset
                    , ref colIndex1, ref colIndex2);
                }

                #endregion

                // These are the four corner cells around the actual speed and area. At a top edge
                // both indexes of a pair are equal, so two corners coincide.
                float _r1c1 = arrRoofAngle[rowIndex1, colIndex1];
                float _r1c2 = arrRoofAngle[rowIndex1, colIndex2];
                float _r2c1 = arrRoofAngle[rowIndex2, colIndex1];
                float _r2c2 = arrRoofAngle[rowIndex2, colIndex2];

                float _column_k1 = 0;
                float _column_k2 = 0;
                float _row_m1 = 0;
                float _row_n1 = 0;
                float _column_coeff1 = 0;
                float _column_coeff2 = 0;
                float _row_coeff1 = 0;

                #region Set Const

                // At 170 and above both speed headings are 170, so the slope would divide by zero;
                // a zero slope makes each row's value the 170 entry.
                if (userWindSpeed >= 170)
                {
                    _column_k1 = 0;
                    _column_k2 = 0;
                }
                else
                {
                    // The straight-line slope between the two speed columns for each bracketing
                    // row; col_offset holds the upper speed heading here.
                    _column_k1 = (_r1c1 - _r1c2) / (userWindSpeed - col_offset);
                    _column_k2 = (_r2c1 - _r2c2) / (userWindSpeed - col_offset);
                }

                // The intercepts, then each area row's value at the actual speed: the line through
                // the lower heading evaluated at coeWindSpeed.
                _row_m1 = _r1c1 - _column_k1 * userWindSpeed;
                _row_n1 = _r2c1 - _column_k2 * userWindSpeed;
                _column_coeff1 = _column_k1 * coeWindSpeed + _row_m1;
                _column_coeff2 = _column_k2 * coeWindSpeed + _row_n1;

                #endregion

                #region Get Final

                // At an area of 100 or more both area headings are 100, so a zero slope returns
                // the last row's value and avoids dividing by zero.
                if (coeWindArea >= 100)
                {
                    _row_coeff1 = 0;
                }
                else
                {
                    // For example, zone 1 positive for angles 0 to 7 at speed 95 and area 15 uses
                    // columns 90/100 and rows 10/20, with corners 5.9, 7.3, 5.6 and 6.9. The speed
                    // values are 6.6 and 6.25, the area slope is (6.6 - 6.25) / (10 - 20) =
                    // -0.035, and the result is 6.6 - 0.035 × 5 = 6.425 before scaling.
                    _row_coeff1 = (_column_coeff1 - _column_coeff2)
                                                / (userWindArea - coeRoofAngle);
                }

                _row_m1 = _column_coeff1 - _row_coeff1 * userWindArea;
                // The interpolated table value is multiplied by the shared UnitPressureValue
                // before it is returned.
                rtnValue = (_row_coeff1 * coeWindArea + _row_m1) * _GlobalReport.UnitPressureValue;

                #endregion

                return rtnValue;
            }
            catch
            {
                return rtnValue;
            }
        }


        /// <summary>
        /// Get P30 Value(WindArea<=500}
        /// </summary>
        private float GetP30_WA500(float[,] arrRoofAngle, float windArea)
        {
            // Same bracketing and interpolation as GetP30_WA100; only the area cap differs, set at
            // 500 to match the six-row wall tables.
            float rtnValue = 0.0f;
            try
            {
                float userWindArea = windArea;
                float coeWindArea = windArea;
                float coeRoofAngle = 0.0f;
                float userWindSpeed = _GlobalReportSP.BasicWindSpeed;
                float coeWindSpeed = _GlobalReportSP.BasicWindSpeed;
                float col_offset = 0.0f;
                int rowIndex1 = 0;
                int rowIndex2 = 0;
                int colIndex1 = 0;
                int colIndex2 = 0;

                #region Get RowIndex

                //row count is 5, it's zone1,2,3
                if (arrRoofAngle.GetUpperBound(0) == 4)
                {
                    SetRowIndexZone1_3(ref userWindArea, ref coeRoofAngle
                            , ref rowIndex1, ref rowIndex2);
                }
                //row count is 6,it's Zone4,5
                else if (arrRoofAngle.GetUpperBound(0) == 5)
                {
                    SetRowIndexZone4_5(ref userWindArea, ref coeRoofAngle
                            , ref rowIndex1, ref rowIndex2);
                }

                #endregion

                #region Get ColIndex


                if (arrRoofAngle.GetUpperBound(1) == 12)
                {
                    SetColIndex_Col13(ref userWindSpeed, ref col_offset
                        , ref colIndex1, ref colIndex2);
                }
                else if (arrRoofAngle.GetUpperBound(1) == 8)
                {
                    SetColIndex_Col8(ref userWindSpeed, ref col_offset
                    , ref colIndex1, ref colIndex2);
                }

                #endregion

                float _r1c1 = arrRoofAngle[rowIndex1, colIndex1];
                float _r1c2 = arrRoofAngle[rowIndex1, colIndex2];
                float _r2c1 = arrRoofAngle[rowIndex2, colIndex1];
                float _r2c2 = arrRoofAngle[rowIndex2, colIndex2];

                float _column_k1 = 0;
                float _column_k2 = 0;
                float _row_m1 = 0;
                float _row_n1 = 0;
                float _column_coeff1 = 0;
                float _column_coeff2 = 0;
                float _row_coeff1 = 0;

                #region Set Const

                if (userWindSpeed >= 170)
                {
                    _column_k1 = 0;
                    _column_k2 = 0;
                }
                else
                {
                    _column_k1 = (_r1c1 - _r1c2) / (userWindSpeed - col_offset);
                    _column_k2 = (_r2c1 - _r2c2) / (userWindSpeed - col_offset);
                }

                _row_m1 = _r1c1 - _column_k1 * userWindSpeed;
                _row_n1 = _r2c1 - _column_k2 * userWindSpeed;
                _column_coeff1 = _column_k1 * coeWindSpeed + _row_m1;
                _column_coeff2 = _column_k2 * coeWindSpeed + _row_n1;

                #endregion

                #region Get Final

                // An area of 500 or more sets both row headings to 500, so the slope is zeroed and
                // the last row is returned. An area between 100 and 500 interpolates between rows
                // 4 and 5.
                if (coeWindArea >= 500)
                {
                    _row_coeff1 = 0;
                }
                else
                {
                    _row_coeff1 = (_column_coeff1 - _column_coeff2)
                                                / (userWindArea - coeRoofAngle);
                }

                _row_m1 = _column_coeff1 - _row_coeff1 * userWindArea;
                // Scaled by UnitPressureValue like the other helpers.
                rtnValue = (_row_coeff1 * coeWindArea + _row_m1) * _GlobalReport.UnitPressureValue;

                #endregion

                return rtnValue;
            }
            catch
            {
                return rtnValue;
            }
        }

        /// <summary>
        /// Get Pnet30 Value (WindSpeed>=90)
        /// </summary>
        private float GetP30OverHang(float[,] arrRoofAngle, float windArea)
        {

            #region values

            // Matches GetP30_WA100 except that the evaluation speed is raised to at least 90, the
            // first column of the nine-column overhang tables.
            float rtnValue = 0.0f;
            try
            {
                float userWindArea = windArea;
                float coeWindArea = windArea;
                float coeRoofAngle = 0.0f;
                float userWindSpeed = _GlobalReportSP.BasicWindSpeed;
                // Speeds below 90 are evaluated at 90, and SetColIndex_Col8 raises the lower
                // heading the same way, so an input of 85 returns the 90-column value exactly.
                float coeWindSpeed = _GlobalReportSP.BasicWindSpeed<90?90:_GlobalReportSP.BasicWindSpeed;
                float col_offset = 0.0f;
                int rowIndex1 = 0;
                int rowIndex2 = 0;
                int colIndex1 = 0;
                int colIndex2 = 0;

                #region Get RowIndex

                //row count is 5, it's zone1,2,3
                if (arrRoofAngle.GetUpperBound(0) == 4)
                {
                    SetRowIndexZone1_3(ref userWindArea, ref coeRoofAngle
                            , ref rowIndex1, ref rowIndex2);
                }
                //row count is 6,it's Zone4,5
                else if (arrRoofAngle.GetUpperBound(0) == 5)
                {
                    SetRowIndexZone4_5(ref userWindArea, ref coeRoofAngle
                            , ref rowIndex1, ref rowIndex2);
                }

                #endregion

                #region Get ColIndex


                if (arrRoofAngle.GetUpperBound(1) == 12)
                {
                    SetColIndex_Col13(ref userWindSpeed, ref col_offset
                        , ref colIndex1, ref colIndex2);
                }
                else if (arrRoofAngle.GetUpperBound(1) == 8)
                {
                    SetColIndex_Col8(ref userWindSpeed, ref col_offset
                    , ref colIndex1, ref colIndex2);
                }

                #endregion

                float _r1c1 = arrRoofAngle[rowIndex1, colIndex1];
                float _r1c2 = arrRoofAngle[rowIndex1, colIndex2];
                float _r2c1 = arrRoofAngle[rowIndex2, colIndex1];
                float _r2c2 = arrRoofAngle[rowIndex2, colIndex2];

                float _column_k1 = 0;
                float _column_k2 = 0;
                float _row_m1 = 0;
                float _row_n1 = 0;
                float _column_coeff1 = 0;
                float _column_coeff2 = 0;
                float _row_coeff1 = 0;

                #region Set Const

                if (userWindSpeed >= 170)
                {
                    _column_k1 = 0;
                    _column_k2 = 0;
                }
                else
                {
                    _column_k1 = (_r1c1 - _r1c2) / (userWindSpeed - col_offset);
                    _column_k2 = (_r2c1 - _r2c2) / (userWindSpeed - col_offset);
                }

                _row_m1 = _r1c1 - _column_k1 * userWindSpeed;
                _row_n1 = _r2c1 - _column_k2 * userWindSpeed;
                _column_coeff1 = _column_k1 * coeWindSpeed + _row_m1;
                _column_coeff2 = _column_k2 * coeWindSpeed + _row_n1;

                #endregion

                #region Get Final

                // Overhang tables have five rows, so areas are capped at 100 as in GetP30_WA100.
                if (coeWindArea >= 100)
                {
                    _row_coeff1 = 0;
                }
                else
                {
                    _row_coeff1 = (_column_coeff1 - _column_coeff2)
                                                / (userWindArea - coeRoofAngle);
                }

                _row_m1 = _column_coeff1 - _row_coeff1 * userWindArea;
                rtnValue = (_row_coeff1 * coeWindArea + _row_m1) * _GlobalReport.UnitPressureValue;

                #endregion

                return rtnValue;
            }
            catch
            {
                return rtnValue;
            }

            #endregion

        }


        /// <summary>
        /// Zone1,Zone2,Zone3
        /// </summary>
        private static void SetRowIndexZone1_3(ref float roofAngle1, ref float roofAngle2
            , ref int rowIndex1, ref int rowIndex2)
        {
            // Callers pass the wind area in roofAngle1 and get back the lower area heading there
            // and the upper heading in roofAngle2; for example, area 35 gives rows 2 and 3 with
            // headings 20 and 50. An area below 10 matches no branch, so rowIndex1 and roofAngle2
            // keep their incoming values.
            if (roofAngle1 >= 10 && roofAngle1 < 20)
            {
                rowIndex1 = 1;
                roofAngle1 = 10;
                roofAngle2 = 20;
            }
            else if (roofAngle1 >= 20 && roofAngle1 < 50)
            {
                rowIndex1 = 2;
                roofAngle1 = 20;
                roofAngle2 = 50;
            }
            else if (roofAngle1 >= 50 && roofAngle1 < 100)
            {
                rowIndex1 = 3;
                roofAngle1 = 50;
                roofAngle2 = 100;
            }
            else if (roofAngle1 >= 100)
            {
                rowIndex1 = 4;
                roofAngle1 = 100;
                roofAngle2 = 100;
            }


            // The last row pairs with itself, so rowIndex2 never goes past row 4.
            if (rowIndex1 == 4)
            {
                rowIndex2 = 4;
            }
            else
            {
                rowIndex2 = rowIndex1 + 1;
            }
        }

        /// <summary>
        /// Zone4,Zone5
        /// </summary>
        private static void SetRowIndexZone4_5(ref float roofAngle1, ref float roofAngle2
            , ref int rowIndex1, ref int rowIndex2)
        {
            // Like SetRowIndexZone1_3 but with one more band, 100 to 500, for the six-row wall
            // tables; for example, area 250 gives rows 4 and 5 with headings 100 and 500.
            if (roofAngle1 >= 10 && roofAngle1 < 20)
            {
                rowIndex1 = 1;
                roofAngle1 = 10;
                roofAngle2 = 20;
            }
            else if (roofAngle1 >= 20 && roofAngle1 < 50)
            {
                rowIndex1 = 2;
                roofAngle1 = 20;
                roofAngle2 = 50;
            }
            else if (roofAngle1 >= 50 && roofAngle1 < 100)
            {
                rowIndex1 = 3;
                roofAngle1 = 50;
                roofAngle2 = 100;
            }
            else if (roofAngle1 >= 100 && roofAngle1 < 500)
            {
                rowIndex1 = 4;
                roofAngle1 = 100;
                roofAngle2 = 500;
            }
            else if (roofAngle1 >= 500)
            {
                rowIndex1 = 5;
                roofAngle1 = 500;
                roofAngle2 = 500;
            }


            // At 500 and above row 5 pairs with itself, keeping rowIndex2 inside the six-row
            // table.
            if (rowIndex1 == 5)
            {
                rowIndex2 = 5;
            }
            else
            {
                rowIndex2 = rowIndex1 + 1;
            }
        }

        /// <summary>
        /// Column Count is 13
        /// </summary>
        private static void SetColIndex_Col13(ref float windSpeed1, ref float windSpeed2
            , ref int colIndex1, ref int colIndex2)
        {
            //top edge
            if (windSpeed1 >= 85 && windSpeed1 < 90)
            {
                // Each band sets the lower column and both speed headings; for example, speed 112
                // gives columns 5 and 6 with headings 110 and 120. A speed below 85 matches no
                // branch, so colIndex1 and windSpeed2 keep their incoming values.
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
            //bottom edge
            else if (windSpeed1 >= 170)
            {
                colIndex1 = 12;
                windSpeed1 = 170;
                windSpeed2 = 170;
            }


            // The last column pairs with itself, so colIndex2 stays within the thirteen columns.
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
        /// Column count is 8
        /// </summary>
        private static void SetColIndex_Col8(ref float windSpeed1, ref float windSpeed2
            , ref int colIndex1, ref int colIndex2)
        {
            // Speeds below 90 are raised to 90 before bracketing, so the first band always matches
            // and column 0, the area headings, is never read.
            windSpeed1 = windSpeed1 < 90 ? 90 : windSpeed1;

            //top edge
            if (windSpeed1 >= 90 && windSpeed1 < 100)
            {
                colIndex1 = 1;
                windSpeed1 = 90;
                windSpeed2 = 100;
            }
            else if (windSpeed1 >= 100 && windSpeed1 < 110)
            {
                colIndex1 = 2;
                windSpeed1 = 100;
                windSpeed2 = 110;
            }
            else if (windSpeed1 >= 110 && windSpeed1 < 120)
            {
                colIndex1 = 3;
                windSpeed1 = 110;
                windSpeed2 = 120;
            }
            else if (windSpeed1 >= 120 && windSpeed1 < 130)
            {
                colIndex1 = 4;
                windSpeed1 = 120;
                windSpeed2 = 130;
            }
            else if (windSpeed1 >= 130 && windSpeed1 < 140)
            {
                colIndex1 = 5;
                windSpeed1 = 130;
                windSpeed2 = 140;
            }
            else if (windSpeed1 >= 140 && windSpeed1 < 150)
            {
                colIndex1 = 6;
                windSpeed1 = 140;
                windSpeed2 = 150;
            }
            else if (windSpeed1 >= 150 && windSpeed1 < 170)
            {
                colIndex1 = 7;
                windSpeed1 = 150;
                windSpeed2 = 170;
            }
            //bottom edge
            else if (windSpeed1 >= 170)
            {
                // Column 8 is the last of the nine columns, and the check below pairs it with
                // itself.
                colIndex1 = 8;
                windSpeed1 = 170;
                windSpeed2 = 170;
            }


            if (colIndex1 == 8)
            {
                colIndex2 = 8;
            }
            else
            {
                colIndex2 = colIndex1 + 1;
            }

        }

        /// <summary>
        /// Maps a report row index to the zone area string in the same order as the WindArea
        /// getter, reusing zones 2 and 3 for rows 5 and 6; any other index returns an empty string.
        /// </summary>
        private string GetWindArea(int index)
        {
            string returnValue = string.Empty;
            if (index == 0)
            {
                returnValue = _GlobalReportSP.WindAreaZone1;
            }
            else if (index == 1)
            {
                returnValue = _GlobalReportSP.WindAreaZone2;
            }
            else if (index == 2)
            {
                returnValue = _GlobalReportSP.WindAreaZone3;
            }
            else if (index == 3)
            {
                returnValue = _GlobalReportSP.WindAreaZone4;
            }
            else if (index == 4)
            {
                returnValue = _GlobalReportSP.WindAreaZone5;
            }
            else if (index == 5)
            {
                returnValue = _GlobalReportSP.WindAreaZone2;
            }
            else if (index == 6)
            {
                returnValue = _GlobalReportSP.WindAreaZone3;
            }

            return returnValue;
        }

        #endregion
    }
}
