/*
 * Holds twelve string values: Height, Kz, Kzt, Kd, Q, the QiPlus/QiMinus pair, Cp, the
 * GCpiPlus/GCpiMinus pair and the PPlus/PMinus pair. The constructor copies each argument into a
 * private field, and getter-only properties expose them, so an instance is fixed once built.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields
    {
        /// <summary>
        /// All twelve parameters are strings in one long positional list. A swapped pair such as
        /// pPlus and pMinus still compiles, so callers must keep this order. Values are stored as
        /// passed, nulls included.
        /// </summary>
        public Fig27_4_3_SimpleG_Page4_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus)
        {
            _height = height;
            _kz = kz;
            _kzt = kzt;
            _kd = kd;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _cp = cp;
            _gCpiPlus = gCpiPlus;
            _gCpiMinus = gCpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        private string _height;
        public string Height
        {
            get { return _height; }
        }
        private string _kz;
        public string Kz
        {
            get { return _kz; }
        }
        private string _kzt;
        public string Kzt
        {
            get { return _kzt; }
        }
        private string _kd;
        public string Kd
        {
            get { return _kd; }
        }
        private string _q;
        public string Q
        {
            get { return _q; }
        }
        /// <summary>
        /// QiPlus and QiMinus are kept apart from Q, so each sign can carry its own value.
        /// </summary>
        private string _qiPlus;
        public string QiPlus
        {
            get { return _qiPlus; }
        }
        private string _qiMinus;
        public string QiMinus
        {
            get { return _qiMinus; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _gCpiPlus;
        public string GCpiPlus
        {
            get { return _gCpiPlus; }
        }
        private string _gCpiMinus;
        public string GCpiMinus
        {
            get { return _gCpiMinus; }
        }
        private string _pPlus;
        public string PPlus
        {
            get { return _pPlus; }
        }
        private string _pMinus;
        public string PMinus
        {
            get { return _pMinus; }
        }
    }
}
