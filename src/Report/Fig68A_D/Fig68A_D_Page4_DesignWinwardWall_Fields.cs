/*
 * Keeps the twelve columns of one windward-wall pressure row as display strings, from the height
 * through the factors, the velocity pressures and the coefficients to the two final pressures. The
 * constructor is the only writer and every property is get-only, so an instance is fixed once
 * built; a changed value needs a new row object. The values are never checked against each other.
 * The plus and minus pairs (QiPlus/QiMinus, GCpiPlus/GCpiMinus, PPlus/PMinus) stay consistent only
 * if the caller passes them in matching order.
 */
namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Page4_DesignWinwardWall_Fields
    {
        #region Fields
        private string _height;
        private string _kz;
        private string _kzt;
        private string _kd;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _cp;
        private string _gCpiPlus;
        private string _gCpiMinus;
        private string _pPlus;
        private string _pMinus;
        #endregion

        #region Constructor
        /// <summary>
        /// With twelve parameters of the same type, the compiler cannot catch a misordered
        /// argument, and the value is stored under the wrong property.
        /// </summary>
        public Fig68A_D_Page4_DesignWinwardWall_Fields(string height,
            string kz,
            string kzt,
            string kd,
            string q,
            string qiPlus,
            string qiMinus,
            string cp,
            string gCpiPlus,
            string gCpiMinus,
            string pPlus,
            string pMinus)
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
        #endregion

        #region Properties

        public string Height
        {
            get { return _height; }
        }

        public string Kz
        {
            get { return _kz; }
        }

        public string Kzt
        {
            get { return _kzt; }
        }

        public string Kd
        {
            get { return _kd; }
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

        public string PPlus
        {
            get { return _pPlus; }
        }

        public string PMinus
        {
            get { return _pMinus; }
        }


        #endregion
    }
}
