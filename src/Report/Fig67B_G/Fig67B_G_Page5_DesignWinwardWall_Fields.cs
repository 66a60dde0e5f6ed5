/*
 * Carries one row of the page 5 windward wall table as twelve display strings: height, Kz, Kzt,
 * Kd, q, the qi pair, Cp, the GCpi pair and the plus/minus pressures. The values are fixed at
 * construction and exposed unchanged through getters.
 */
namespace WindAnalysis.Report.Fig67B_G
{
    class Fig67B_G_Page5_DesignWinwardWall_Fields
    {
        private string _height, _kz, _kzt, _kd, _q, _qiPlus, _qiMinus, _cp, _gCpiPlus, _gCpiMinus, _pPlus, _pMinus;

        /// <summary>
        /// The order of assignments in the body has no effect. A call must still pass its strings
        /// in the parameter order, because swapped strings compile without error.
        /// </summary>
        public Fig67B_G_Page5_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus)
        {
            this._height = height;
            this._kz = kz;
            this._kzt = kzt;
            this._kd = kd;
            this._q = q;
            this._qiMinus = qiMinus;
            this._qiPlus = qiPlus;
            this._cp = cp;
            this._gCpiPlus = gCpiPlus;
            this._gCpiMinus = gCpiMinus;
            this._pPlus = pPlus;
            this._pMinus = pMinus;
        }

        public string Height { get { return _height; } }
        public string Kz { get { return _kz; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string Cp { get { return _cp; } }
        public string GCpiPlus { get { return _gCpiPlus; } }
        public string GCpiMinus { get { return _gCpiMinus; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }
    }
}
