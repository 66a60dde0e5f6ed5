/*
 * Carries one row of the page 4 external pressure table as ten display strings: angle, Cp, the
 * GCpi pair, q, the qi pair, G and the plus/minus pressures. The constructor stores each value
 * once, and getters return it unchanged. No arithmetic or parsing is done here, so the values must
 * be computed and formatted before the row is built.
 */
namespace WindAnalysis.Report.Fig67B_G
{
    class Fig67B_G_Page4_ExternalPressureCoefficient_Fields
    {
        private string _angle, _cp, _gCpiPlus, _gCpiMinus, _q, _qiPlus, _qiMinus, _g, _pPlus, _pMinus;

        /// <summary>
        /// The ten arguments map one-to-one onto the fields. Because all of them are strings,
        /// swapping two arguments in a call still compiles, so callers must keep the parameter
        /// order.
        /// </summary>
        public Fig67B_G_Page4_ExternalPressureCoefficient_Fields(string angle, string cp, string gCpiPlus, string gCpiMinus, string q, string qiPlus, string qiMinus, string g, string pPlus, string pMinus)
        {
            this._angle = angle;
            this._cp = cp;
            this._gCpiPlus = gCpiPlus;
            this._gCpiMinus = gCpiMinus;
            this._q = q;
            this._qiPlus = qiPlus;
            this._qiMinus = qiMinus;
            this._g = g;
            this._pPlus = pPlus;
            this._pMinus = pMinus;
        }

        public string Angle
        {
            get { return _angle; }
        }

        public string Cp
        {
            get { return _cp; }
        }

        public string GCpiPlus
        {
            get { return _gCpiPlus; }
        }

        public string GCpiMinus
        {
            get { return _gCpiMinus; }
        }

        public string Q
        {
            get { return _q; }
        }

        public string QiPlus
        {
            get { return _qiPlus; }
        }

        public string QiMinus
        {
            get { return _qiMinus; }
        }

        public string G
        {
            get { return _g; }
        }

        public string PPlus
        {
            get { return _pPlus; }
        }

        public string PMinus
        {
            get { return _pMinus; }
        }
    }
}
