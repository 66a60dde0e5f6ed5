/*
 * Defines two read-only row holders for a wall page. Fig68C_F_Page5_WallPressureCoefficient_Fields
 * keeps four strings: a surface, its Lb, Cp and UseWith text.
 * Fig68C_F_Page5_DesignWinwardWall_Fields keeps twelve strings for a height row: Kz, Kzt, Kd, q,
 * Cp and plus/minus pairs for qi, GCpi and p. Values are set once in the constructor and only read
 * afterwards. Nothing is parsed or validated, so empty or null strings come back as given.
 */
namespace WindAnalysis.Report.Fig68C_F
{
    class Fig68C_F_Page5_WallPressureCoefficient_Fields
    {
        private string _surface;
        private string _lb;
        private string _cp;
        private string _useWith;

        public Fig68C_F_Page5_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        public string Surface { get { return _surface; } }
        public string Lb { get { return _lb; } }
        public string Cp { get { return _cp; } }
        public string UseWith { get { return _useWith; } }
    }

    class Fig68C_F_Page5_DesignWinwardWall_Fields
    {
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

        /// <summary>
        /// The twelve string parameters follow the order of the fields. A caller passing them by
        /// position must keep that order, because the compiler cannot catch a swap between
        /// arguments of the same type.
        /// </summary>
        public Fig68C_F_Page5_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus,
            string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus)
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

        public string Height { get { return _height; } }
        public string Kz { get { return _kz; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string Cp { get { return _cp; } }
        /// <summary>
        /// These are spelled GCpiPlus and GCpiMinus here, unlike GcpiPlus and GcpiMinus in
        /// Fig68C_F_Pressure_Fields. Code that moves values between the two classes must use each
        /// class's own names.
        /// </summary>
        public string GCpiPlus { get { return _gCpiPlus; } }
        public string GCpiMinus { get { return _gCpiMinus; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }

    }
}
