/*
 * An immutable row for the roof overhang wind pressure subreport. It holds zone, qh, the negative
 * external coefficient and the resulting pressure as strings, all set only through the
 * constructor.
 */
namespace WindAnalysis.Report.Fig611_D
    {
    public class Fig611_D_SubReport_RoofOverhangWindPressures_Fields
        {
        private string _zone;
        public string Zone
            {
            get
                {
                return _zone;
                }
            }

        private string _qh;
        public string Qh
            {
            get
                {
                return _qh;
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

        private string _p;
        public string P
            {
            get
                {
                return _p;
                }
            }

        #region //Constructor

        /// <summary>
        /// All four parameters are strings taken by position, so argument order decides which
        /// report column each value lands in.
        /// </summary>
        public Fig611_D_SubReport_RoofOverhangWindPressures_Fields(string sZone, string sQh, string sGCpMinus, string sP)
            {
            this._zone = sZone;
            this._qh = sQh;
            this._gCpMinus = sGCpMinus;
            this._p = sP;
            }
        #endregion
        }
    }
