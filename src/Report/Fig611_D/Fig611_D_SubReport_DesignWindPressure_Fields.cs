/*
 * An immutable row for the design wind pressure subreport. It holds the zone, qh, the plus and
 * minus values of the external and internal coefficients, and four pressure values. All values are
 * already-formatted strings, set only through the constructor and exposed through read-only
 * properties, so each object keeps the values it was built with.
 */
namespace WindAnalysis.Report.Fig611_D
    {
    public class Fig611_D_SubReport_DesignWindPressure_Fields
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

        private string _gCpiPlus;
        public string GCpiPlus
            {
            get
                {
                return _gCpiPlus;
                }
            }

        private string _gCpiMinus;
        public string GCpiMinus
            {
            get
                {
                return _gCpiMinus;
                }
            }

        private string _p1Plus;
        public string P1Plus
            {
            get
                {
                return _p1Plus;
                }
            }

        private string _p2Plus;
        public string P2Plus
            {
            get
                {
                return _p2Plus;
                }
            }

        private string _p1Minus;
        public string P1Minus
            {
            get
                {
                return _p1Minus;
                }
            }

        private string _p2Minus;
        public string P2Minus
            {
            get
                {
                return _p2Minus;
                }
            }


        #region //Constructor

        /// <summary>
        /// The parameters are assigned strictly by position. Several have the same string type, so
        /// swapping two arguments would compile and quietly move a value into the wrong report
        /// column.
        /// </summary>
        public Fig611_D_SubReport_DesignWindPressure_Fields(string sZone, string sQh, string sGCpPlus, string sGCpMinus, 
                                                            string sGCpiPlus, string sGCpiMinus, string sP1Plus,
                                                            string sP2Plus, string sP1Minus, string sP2Minus)
            {
            this._zone = sZone;
            this._qh = sQh;
            this._gCpPlus = sGCpPlus;
            this._gCpMinus = sGCpMinus;
            this._gCpiPlus = sGCpiPlus;
            this._gCpiMinus = sGCpiMinus;
            this._p1Plus = sP1Plus;
            this._p2Plus = sP2Plus;
            this._p1Minus = sP1Minus;
            this._p2Minus = sP2Minus;
            }
        #endregion
        }
    }
