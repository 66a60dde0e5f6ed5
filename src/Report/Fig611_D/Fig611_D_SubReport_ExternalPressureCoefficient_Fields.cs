/*
 * An immutable row for the external pressure coefficient subreport. It holds zone, area, angle and
 * three coefficient strings, all set once in the constructor. There are no setters, so the values
 * can't change after the row is built.
 */
namespace WindAnalysis.Report.Fig611_D
    {
    public class Fig611_D_SubReport_ExternalPressureCoefficient_Fields
        {
        private string _zone;
        public string Zone
            {
            get
                {
                return _zone;
                }
            }

        private string _area;
        public string Area
            {
            get
                {
                return _area;
                }
            }

        private string _angle;
        public string Angle
            {
            get
                {
                return _angle;
                }
            }

        private string _gCpPlus;
        public string GCpPlus
            {
            get
                {
                return _gCpPlus;
                }
            }

        private string _gCpMinus;
        public string GCpMinus
            {
            get
                {
                return _gCpMinus;
                }
            }

        private string _gCp;
        public string GCp
            {
            get
                {
                return _gCp;
                }
            }

        #region //Constructor

        /// <summary>
        /// Arguments map one-to-one by position; all six are strings, so the compiler cannot catch
        /// reordered values.
        /// </summary>
        public Fig611_D_SubReport_ExternalPressureCoefficient_Fields(string sZone, string sArea, string sAngle, string sGCpPlus, string sGCpMinus, string sGCp)
            {
            this._zone = sZone;
            this._area = sArea;
            this._angle = sAngle;
            this._gCpPlus = sGCpPlus;
            this._gCpMinus = sGCpMinus;
            this._gCp = sGCp;
            }
        #endregion
        }
    }
