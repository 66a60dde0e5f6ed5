/*
 * Holds one row of twelve figures, starting with a height, for a report page as strings fixed by
 * the constructor and read through getter-only properties.
 */
#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page6_DesignWinwardWall
    ///</summary>
    internal class Fig66B_D_Page6_DesignWinwardWall_Fields
    {
        //data fieldses
        private string _height;
        /// <summary>
        /// Nothing here derives any field from another; Q, QiPlus, QiMinus, PPlus and PMinus are
        /// stored exactly as passed, so keeping them consistent is up to the caller.
        /// </summary>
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

        /// <summary>
        /// With twelve string parameters in one positional list, a shifted argument moves every
        /// later value into the wrong property without any compiler error, so match this order
        /// exactly.
        /// </summary>
        public Fig66B_D_Page6_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus)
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

        /// <summary>
        /// Height is returned as the text given, so any unit or number format is the caller's.
        /// </summary>
        public string Height
        {
            get
            {
                return _height;
            }
        }

        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        public string Q
        {
            get
            {
                return _q;
            }
        }

        public string QiPlus
        {
            get
            {
                return _qiPlus;
            }
        }

        public string QiMinus
        {
            get
            {
                return _qiMinus;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string GCpiPlus
        {
            get
            {
                return _gCpiPlus;
            }
        }

        public string GCpiMinus
        {
            get
            {
                return _gCpiMinus;
            }
        }

        public string PPlus
        {
            get
            {
                return _pPlus;
            }
        }

        /// <summary>
        /// Getters only: no setter exists and fields are written only in the constructor, so a row
        /// cannot be edited after creation.
        /// </summary>
        public string PMinus
        {
            get
            {
                return _pMinus;
            }
        }
    }
}

#pragma warning restore 1591
