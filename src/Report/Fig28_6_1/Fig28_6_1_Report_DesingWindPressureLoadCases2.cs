/*
 * Computes ten zone pressures for a report. Each zone's base pressure comes from its own table,
 * interpolated linearly first by wind speed and then by roof angle. That value is scaled by a
 * height-and-exposure adjustment factor and by GlobalData's Kzth, then held to a minimum
 * magnitude. All inputs come from shared GlobalData state: the roof-angle text box,
 * BasicWindSpeed, MeanRoofHeight, ExpCategory, UnitPressureValue and MinPressure.
 * Ps30ZoneList_CaseA and AdustmentFactor rebuild their backing lists on every read, while the
 * EndingP properties reuse those lists once they are non-empty. Case B feeds all-zero base
 * pressures through the same final step.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig28_6_1
{
    /// <summary>
    /// Apart from the fixed location names, the only instance state is the backing lists, which
    /// every getter clears and refills in place.
    /// </summary>
    class Fig28_6_1_Report_DesingWindPressureLoadCases2
    {
        /*
              ' 15  <= hxh <   20  1
              ' 20  <= hxh <   25  2
              ' 25  <= hxh <   30  3
              ' 30  <= hxh <   35  4
              ' 35  <= hxh <   40  5
              ' 40  <= hxh <   45  6
              ' 45  <= hxh <   50  7
              ' 50  <= hxh <   55  8
              ' 55  <= hxh <   60  9
              ' 60  <= hxh         10
        */
        private List<string> _lstLocation = new List<string>() { "Zone A", "Zone B", "Zone C", "Zone D", "Zone E", "Zone F", "Zone G", "Zone H", "Eoh", "Goh" };
        /// <summary>
        /// The ten names fix both the length and the order of every list here: index i of each
        /// pressure or factor list belongs to Location[i].
        /// </summary>
        public List<string> Location
        {
            get { return _lstLocation; }
        }
        private List<float> _lstPs30Zone_CaseA = new List<float>();
        /// <summary>
        /// Each read rebuilds the same list with ten values, one per entry in Location, in the
        /// same order.
        /// </summary>
        public List<float> Ps30ZoneList_CaseA
        {
            get
            {
                // The angle is parsed from the text box's current text on every read;
                // Convert.ToSingle(string) uses the current culture's number format.
                float roofAngle = System.Convert.ToSingle(GlobalData.Fig28_6_1_txtRoofAngle.Text);
                _lstPs30Zone_CaseA.Clear();
                _lstPs30Zone_CaseA.Add(GetPs30ZoneALoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneBLoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneCLoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneDLoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneELoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneFLoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneGLoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetPs30ZoneHLoadCase2(roofAngle));
                _lstPs30Zone_CaseA.Add(GetOverhangEoh(roofAngle));
                _lstPs30Zone_CaseA.Add(GetOverhangGoh(roofAngle));
                return _lstPs30Zone_CaseA;
            }
        }
        private List<float> _lstAdustmentFactor = new List<float>();
        /// <summary>
        /// The same height and exposure factor applies to every zone, so it is computed once and
        /// repeated once per location. As with the zone list, each read rebuilds the set.
        /// </summary>
        public List<float> AdustmentFactor
        {
            get
            {
                float _tmpFxS = GetAdustmentFactor();
                _lstAdustmentFactor.Clear();
                for (int index = 0; index < _lstLocation.Count; index++)
                {
                    _lstAdustmentFactor.Add(_tmpFxS);
                }
                return _lstAdustmentFactor;
            }
        }
        private List<float> _lstEndingP_CaseA = new List<float>();
        /// <summary>
        /// Each entry is base pressure × adjustment factor × Kzth. Because the backing lists are
        /// reused whenever they are non-empty, the results reflect the last read of
        /// Ps30ZoneList_CaseA and AdustmentFactor, not necessarily the current inputs.
        /// </summary>
        public List<float> EndingP_CaseA
        {
            get
            {
                // The backing lists are initialised empty, so these branches fill them when
                // Ps30ZoneList_CaseA and AdustmentFactor have not been read yet, so that every
                // one of the ten indices exists.
                if ((_lstPs30Zone_CaseA.Count == 0))
                {
                    _lstPs30Zone_CaseA = Ps30ZoneList_CaseA;
                }
                if ((_lstAdustmentFactor.Count == 0))
                {
                    _lstAdustmentFactor = AdustmentFactor;
                }
                _lstEndingP_CaseA.Clear();
                for (int index = 0; index < _lstLocation.Count; index++)
                {
                    float _tmp_Ps30Zone = _lstPs30Zone_CaseA[index];
                    float _tmp_AdustmentFactor = _lstAdustmentFactor[index];
                    // Small magnitudes are raised to MinPressure but keep their sign. With
                    // MinPressure 16, a product of 3.2 becomes 16, -3.2 becomes -16 and 20 stays
                    // 20. A product of exactly 0 stays 0, since Math.Sign(0) is 0.
                    float _tmpFinalP = (Math.Abs((float)(_tmp_Ps30Zone * _tmp_AdustmentFactor * GlobalData._GlobalReportAP.Kzth)) < GlobalData._GlobalReport.MinPressure ? Math.Sign((float)(_tmp_Ps30Zone * _tmp_AdustmentFactor * GlobalData._GlobalReportAP.Kzth)) * GlobalData._GlobalReport.MinPressure : (_tmp_Ps30Zone * _tmp_AdustmentFactor * GlobalData._GlobalReportAP.Kzth));
                    _lstEndingP_CaseA.Add(_tmpFinalP);
                }
                return _lstEndingP_CaseA;
            }
        }

        private List<float> _lstPs30Zone_CaseB = new List<float>();
        /// <summary>
        /// The case B base pressure is zero for all ten locations. With finite factors, every
        /// EndingP_CaseB entry is therefore 0 whatever MinPressure is.
        /// </summary>
        public List<float> Ps30ZoneList_CaseB
        {
            get
            {
                _lstPs30Zone_CaseB.Clear();
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                _lstPs30Zone_CaseB.Add(0);
                return _lstPs30Zone_CaseB;
            }
        }
        private List<float> _lstEndingP_CaseB = new List<float>();
        public List<float> EndingP_CaseB
        {
            get
            {
                if ((_lstPs30Zone_CaseB.Count == 0))
                {
                    _lstPs30Zone_CaseB = Ps30ZoneList_CaseB;
                }
                if ((_lstAdustmentFactor.Count == 0))
                {
                    _lstAdustmentFactor = AdustmentFactor;
                }
                _lstEndingP_CaseB.Clear();
                for (int index = 0; index < _lstLocation.Count; index++)
                {
                    float _tmp_Ps30Zone = _lstPs30Zone_CaseB[index];
                    float _tmp_AdustmentFactor = _lstAdustmentFactor[index];
                    float _tmpFinalP = (Math.Abs((float)(_tmp_Ps30Zone * _tmp_AdustmentFactor * GlobalData._GlobalReportAP.Kzth)) < GlobalData._GlobalReport.MinPressure ? Math.Sign((float)(_tmp_Ps30Zone * _tmp_AdustmentFactor * GlobalData._GlobalReportAP.Kzth)) * GlobalData._GlobalReport.MinPressure : (_tmp_Ps30Zone * _tmp_AdustmentFactor * GlobalData._GlobalReportAP.Kzth));
                    _lstEndingP_CaseB.Add(_tmpFinalP);
                }
                return _lstEndingP_CaseB;
            }
        }
        #region Function
        /// <summary>
        /// Picks the two table rows and the two bounding angles used for interpolation by roof
        /// angle. From 25 up to 30 it selects rows 1 (25°) and 2 (30°). At 30 it selects row 2
        /// twice with both angles at 30. Below 25 no branch matches, so rowIndex1 and roofAngle2
        /// keep the caller's values and roofAngle1 keeps the clamped angle.
        /// </summary>
        private static void SetRowIndex(ref float roofAngle1, ref float roofAngle2, ref int rowIndex1, ref int rowIndex2)
        {
            // Clamps the angle to the range 5 to 30 before the bracketing tests; for example, 42
            // becomes 30 and 3 becomes 5.
            float _tmpRoofAngle = (roofAngle1 > 30 ? 30 : roofAngle1);
            roofAngle1 = (roofAngle1 <= 5 ? 5 : _tmpRoofAngle);

            if ((roofAngle1 >= 25f) && (roofAngle1 < 30f))
            {
                rowIndex1 = 1;
                roofAngle1 = 25;
                roofAngle2 = 30;
            }
            else if ((roofAngle1 >= 30f))
            {
                rowIndex1 = 2;
                roofAngle1 = 30;
                roofAngle2 = 30;
            }
            if ((rowIndex1 == 2))
            {
                rowIndex2 = 2;
            }
            else
            {
                rowIndex2 = (rowIndex1 + 1);
            }
        }
        /// <summary>
        /// Brackets a wind speed between adjacent header columns, where column k holds the k-th
        /// speed from 110 to 200. For example, 125 gives columns 3 and 4 with bounds 120 and 130.
        /// Speeds under 115 use the 110–115 segment, so values under 110 extrapolate along it. At
        /// 200 or more, both columns are 9 and both bounds are 200.
        /// </summary>
        private static void SetColIndex(ref float windSpeed1, ref float windSpeed2, ref int colIndex1, ref int colIndex2)
        {
            if ((windSpeed1 < 115f))
            {
                colIndex1 = 1;
                windSpeed1 = 110;
                windSpeed2 = 115;
            }
            else if ((windSpeed1 >= 115f) && (windSpeed1 < 120f))
            {
                colIndex1 = 2;
                windSpeed1 = 115;
                windSpeed2 = 120;
            }
            else if ((windSpeed1 >= 120f) && (windSpeed1 < 130f))
            {

                colIndex1 = 3;
                windSpeed1 = 120;
                windSpeed2 = 130;
            }
            else if ((windSpeed1 >= 130f) && (windSpeed1 < 140f))
            {
                colIndex1 = 4;
                windSpeed1 = 130;
                windSpeed2 = 140;
            }
            else if ((windSpeed1 >= 140f) && (windSpeed1 < 150f))
            {
                colIndex1 = 5;
                windSpeed1 = 140;
                windSpeed2 = 150;
            }
            else if ((windSpeed1 >= 150f) && (windSpeed1 < 160f))
            {
                colIndex1 = 6;
                windSpeed1 = 150;
                windSpeed2 = 160;
            }
            else if ((windSpeed1 >= 160f) && (windSpeed1 < 180f))
            {
                colIndex1 = 7;
                windSpeed1 = 160;
                windSpeed2 = 180;
            }
            else if ((windSpeed1 >= 180f) && (windSpeed1 < 200f))
            {
                colIndex1 = 8;
                windSpeed1 = 180;
                windSpeed2 = 200;
            }
            else if ((windSpeed1 >= 200f))
            {
                colIndex1 = 9;
                windSpeed1 = 200;
                windSpeed2 = 200;
            }
            if ((colIndex1 == 9))
            {
                colIndex2 = 9;
            }
            else
            {
                colIndex2 = (colIndex1 + 1);
            }
        }
        /// <summary>
        /// Each table has row 0 holding the header speeds in columns 1–9, and rows 1 and 2 holding
        /// the 25° and 30° pressures, with their angle in column 0. The method interpolates within
        /// each angle row by wind speed, then between the two rows by angle, and multiplies by
        /// UnitPressureValue. Any exception makes it return 0.
        /// </summary>
        private float GetPs30Zone(float[,] arrHZPressureZoneLoadCase, float RoofAngle)
        {
            float _tmpResult = 0;
            try
            {
                float roofAngle1 = RoofAngle;
                float roofAngle2 = 0;
                float roofAngle3 = (RoofAngle > 30 ? 30 : RoofAngle);
                roofAngle1 = (RoofAngle <= 5 ? 5 : roofAngle3);
                // roofAngle keeps the clamped input angle for the final evaluation, because
                // SetRowIndex overwrites roofAngle1 with the row's bounding angle.
                float roofAngle = roofAngle1;
                float windSpeed1 = 0;
                float windSpeed2 = GlobalData._GlobalReportAP.BasicWindSpeed;
                float windSpeed = GlobalData._GlobalReportAP.BasicWindSpeed;
                int rowIndex1 = 0;
                int rowIndex2 = 0;
                int colIndex1 = 0;
                int colIndex2 = 0;
                SetRowIndex(ref roofAngle1, ref roofAngle2, ref rowIndex1, ref rowIndex2);
                // The wind-speed arguments are passed in swapped positions. Afterwards windSpeed2
                // holds the lower bracket speed and windSpeed1 the upper one; BasicWindSpeed 125
                // gives windSpeed2 = 120 and windSpeed1 = 130.
                SetColIndex(ref windSpeed2, ref windSpeed1, ref colIndex1, ref colIndex2);
                float tmpP11Similar30 = arrHZPressureZoneLoadCase[rowIndex1, colIndex1];
                float tmpP12Similar30 = arrHZPressureZoneLoadCase[rowIndex1, colIndex2];
                float tmpP21Greater30 = arrHZPressureZoneLoadCase[rowIndex2, colIndex1];
                float tmpP22Greater30 = arrHZPressureZoneLoadCase[rowIndex2, colIndex2];
                float _tmpPw1Similar30 = 0;
                float _tmpPw2Similar30 = 0;
                float _tmpPw1Greater30 = 0;
                float _tmpPw1 = 0;
                float _tmpPw2Greater30 = 0;
                float _tmpPw2 = 0;
                float _tmpLeftP = 0;
                float _tmpRightP = 0;
                // At 200 both bounds are equal, so the slope is set to 0 rather than divided by
                // zero. The intercept then equals the 200 column's value, so any higher speed
                // yields that value.
                if ((windSpeed2 >= 200f))
                {
                    _tmpPw1Similar30 = 0;
                    _tmpPw2Similar30 = 0;
                }
                else
                {
                    _tmpPw1Similar30 = (tmpP11Similar30 - tmpP12Similar30) / (windSpeed2 - windSpeed1);
                    _tmpPw2Similar30 = (tmpP21Greater30 - tmpP22Greater30) / (windSpeed2 - windSpeed1);
                }
                // The slope and a point on the line are turned into an intercept. For zone A at
                // 30° and speed 125, the slope is (25.7 − 30.1)/(120 − 130) = 0.44 and the
                // intercept is 25.7 − 52.8 = −27.1. That gives a left pressure of 55 − 27.1 =
                // 27.9.
                _tmpPw1 = tmpP11Similar30 - _tmpPw1Similar30 * windSpeed2;
                _tmpPw2 = tmpP21Greater30 - _tmpPw2Similar30 * windSpeed2;
                _tmpLeftP = _tmpPw1Similar30 * windSpeed + _tmpPw1;
                _tmpRightP = _tmpPw2Similar30 * windSpeed + _tmpPw2;
                // At 30° both rows are the same, so the slope by angle is 0 and the result is
                // simply the left pressure.
                if ((roofAngle1 >= 30))
                {
                    _tmpPw1Greater30 = 0;
                }
                else
                {
                    // For example, zone E at speed 120 and angle 27.5 has −4.8 at 25° and 9.9 at
                    // 30°. The slope is (−4.8 − 9.9)/(25 − 30) = 2.94 and the intercept is −4.8 −
                    // 73.5 = −78.3. The result is 2.94 × 27.5 − 78.3 = 2.55, midway between the
                    // two.
                    _tmpPw1Greater30 = (_tmpLeftP - _tmpRightP) / (roofAngle1 - roofAngle2);
                }
                _tmpPw2Greater30 = _tmpLeftP - _tmpPw1Greater30 * roofAngle1;
                _tmpResult = (_tmpPw1Greater30 * roofAngle + _tmpPw2Greater30) * GlobalData._GlobalReport.UnitPressureValue;
                return _tmpResult;
            }
            catch
            {
                // The result is still 0 here unless the exception came after its assignment, so a
                // failed lookup contributes 0 to the zone list.
                return _tmpResult;
            }
        }
        /// <summary>
        /// Each zone method builds its own table in the shared layout and passes it to GetPs30Zone.
        /// Only the pressure cells in rows 1 and 2 differ between zones.
        /// </summary>
        private float GetPs30ZoneALoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, { 30, 21.6F, 23.6F, 25.7F, 30.1F, 35, 40.1F, 45.7F, 57.8F, 71.3F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneBLoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, { 30, 14.8F, 16.1F, 17.6F, 20.6F, 23.9F, 27.4F, 31.2F, 39.5F, 48.8F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneCLoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, { 30, 17.2F, 18.8F, 20.4F, 24, 27.8F, 31.9F, 36.3F, 45.9F, 56.7F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneDLoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, { 30, 11.8F, 12.9F, 14, 16.5F, 19.1F, 22, 25, 31.6F, 39 } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneELoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, -4.1F, -4.4F, -4.8F, -5.7F, -6.6F, -7.5F, -8.6F, -10.9F, -13.4F }, { 30, 8.3F, 9.1F, 9.9F, 11.6F, 13.4F, 15.4F, 17.6F, 22.2F, 27.4F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneFLoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, -7.9F, -8.7F, -9.4F, -11.1F, -12.8F, -14.7F, -16.8F, -21.2F, -26.2F }, { 30, -6.5F, -7.1F, -7.7F, -9, -10.5F, -12, -13.7F, -17.3F, -21.3F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneGLoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, -1.1F, -1.2F, -1.3F, -1.5F, -1.8F, -2.1F, -2.3F, -3, -3.7F }, { 30, 7.2F, 7.9F, 8.6F, 10, 11.7F, 13.4F, 15.2F, 19.3F, 23.8F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetPs30ZoneHLoadCase2(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, -5.1F, -5.5F, -6, -7.1F, -8.2F, -9.4F, -10.7F, -13.6F, -16.8F }, { 30, -4.6F, -5, -5.5F, -6.4F, -7.5F, -8.6F, -9.8F, -12.3F, -15.2F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        /// <summary>
        /// The overhang tables use the same layout. Like zones A–D, their 25° row is all zeros, so
        /// between 25° and 30° the result rises linearly from 0 to the 30° value.
        /// </summary>
        private float GetOverhangEoh(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, { 30, -7.6F, -8.3F, -9, -10.6F, -12.3F, -14.1F, -16, -20.3F, -25 } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        private float GetOverhangGoh(float RoofAngle)
        {
            float[,] arrHZPressureZoneLoadCase = { { 0, 110, 115, 120, 130, 140, 150, 160, 180, 200 }, { 25, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, { 30, -8.7F, -9.5F, -10.3F, -12.1F, -14, -16.1F, -18.3F, -23.2F, -28.7F } };
            return GetPs30Zone(arrHZPressureZoneLoadCase, RoofAngle);
        }
        /// <summary>
        /// Table rows cover heights 15 to 60 in steps of 5, and columns 1–3 are selected by
        /// exposure B, C or D. The factor is interpolated linearly between the bounding heights and
        /// fixed to the end rows below 15 and at 60 or more. For example, height 32 with exposure C
        /// gives (1.45 − 1.4)/(35 − 30) × (32 − 30) + 1.4 = 1.42.
        /// </summary>
        private float GetAdustmentFactor()
        {
            float[,] arrAdjustmentFactor = {{ 15, 1F, 1.21F, 1.47F },{ 20, 1F, 1.29F, 1.55F },{ 25, 1F, 1.35F, 1.61F } ,{ 30, 1F, 1.4F, 1.66F },{ 35, 1.05F, 1.45F, 1.7F } ,{ 40, 1.09F, 1.49F, 1.74F },{ 45, 1.12F, 1.53F,1.78F } ,{ 50, 1.16F, 1.56F, 1.81F } ,{ 55, 1.19F, 1.59F, 1.84F } ,{ 60, 1.22F, 1.62F, 1.87F }};
            int _row = 0;
            int _col = 0;
            string _exposureCategory = GlobalData._GlobalReportAP.ExpCategory;
            float _meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
            float _meanRoofHeight1 = 0f;
            float _meanRoofHeight2 = 0f;
            float _tmpResult = 0f;
            float _tmpAF1 = 0f;
            float _tmpAF2 = 0f;


            // The row number is one more than the table row of the lower bounding height. So _row
            // − 1 gives that lower height and _row gives the next one up; for 32, _row is 4,
            // giving heights 30 and 35.
            _row = GetRowIndexAdjustmentFactor(_meanRoofHeight);
            if (_row == 0)
            {
                _meanRoofHeight1 = 0;
            }
            else
            {
                _meanRoofHeight1 = (float)arrAdjustmentFactor[_row - 1, 0];
            }
            // Below 15 and from 60 up, the upper bound is pinned to a table end so that the
            // lookups below still land on real rows.
            if (_meanRoofHeight >= 60)
            {
                _meanRoofHeight2 = 60;
            }
            else if (_meanRoofHeight < 15)
            {
                _meanRoofHeight2 = 15;
            }
            else
            {
                _meanRoofHeight2 = arrAdjustmentFactor[_row, 0];
            }

            _col = GetColIndexAdjustmentFactor(_exposureCategory);
            // A lower bound of 0 occurs only for heights under 15. The factor set here is not used
            // then, because the result branch below reads row 0 directly.
            if (_meanRoofHeight1 == 0)
            {
                _tmpAF1 = 0;
            }
            else
            {
                // Both bounds are table heights, so looking their row numbers up again and
                // subtracting one lands exactly on the row of that height.
                _row = GetRowIndexAdjustmentFactor(_meanRoofHeight1);
                _tmpAF1 = (float)arrAdjustmentFactor[_row - 1, _col];
            }
            _row = GetRowIndexAdjustmentFactor(_meanRoofHeight2);
            _tmpAF2 = (float)arrAdjustmentFactor[_row - 1, _col];

            if (_meanRoofHeight >= 60)
            {
                _tmpResult = (float)arrAdjustmentFactor[9, _col];
            }
            else if (_meanRoofHeight < 15)
            {
                _tmpResult = (float)arrAdjustmentFactor[0, _col];
            }
            else
            {
                // This runs only for heights from 15 up to 60, where the two bounds differ by 5,
                // so the division never has a zero divisor.
                _tmpResult = (_tmpAF2 - _tmpAF1) / (_meanRoofHeight2 - _meanRoofHeight1) * (_meanRoofHeight - _meanRoofHeight1) + _tmpAF1;
            }

            return _tmpResult;
        }
        /// <summary>
        /// Returns 0 below 15, and also for NaN since every comparison fails. Otherwise it returns
        /// 1 to 10, matching the band table in the comment at the top of the class.
        /// </summary>
        private int GetRowIndexAdjustmentFactor(float _meanRoofHeight)
        {
            int _tmpResult = 0;

            if ((_meanRoofHeight >= 15 && _meanRoofHeight < 20))
            {
                _tmpResult = 1;
            }
            else if ((_meanRoofHeight >= 20 && _meanRoofHeight < 25))
            {
                _tmpResult = 2;
            }
            else if ((_meanRoofHeight >= 25 && _meanRoofHeight < 30))
            {
                _tmpResult = 3;
            }
            else if ((_meanRoofHeight >= 30 && _meanRoofHeight < 35))
            {
                _tmpResult = 4;
            }
            else if ((_meanRoofHeight >= 35 && _meanRoofHeight < 40))
            {
                _tmpResult = 5;
            }
            else if ((_meanRoofHeight >= 40 && _meanRoofHeight < 45))
            {
                _tmpResult = 6;
            }
            else if ((_meanRoofHeight >= 45 && _meanRoofHeight < 50))
            {
                _tmpResult = 7;
            }
            else if ((_meanRoofHeight >= 50 && _meanRoofHeight < 55))
            {
                _tmpResult = 8;
            }
            else if ((_meanRoofHeight >= 55 && _meanRoofHeight < 60))
            {
                _tmpResult = 9;
            }
            else if ((_meanRoofHeight >= 60))
            {
                _tmpResult = 10;
            }
            return _tmpResult;
        }
        /// <summary>
        /// The category is trimmed and upper-cased, so " c" matches C. Any text other than B, C or
        /// D returns 0.
        /// </summary>
        private int GetColIndexAdjustmentFactor(string _exposureCategory)
        {
            int _tmpResult = 0;
            switch (_exposureCategory.ToUpper().Trim())
            {
                case "B":
                    _tmpResult = 1;
                    break;
                case "C":
                    _tmpResult = 2;
                    break;
                case "D":
                    _tmpResult = 3;
                    break;
            }
            return _tmpResult;
        }
        #endregion
    }
}
