/*
 * Holds ten strings: a Header, Q with its QiPlus/QiMinus pair, G, Cp, the GcpiPlus/GcpiMinus pair
 * and the PPlus/PMinus pair. The constructor stores each value once, and the getter-only
 * properties return them, so the set stays as built.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Pressure_Fields
    {
        /// <summary>
        /// This positional order puts G between qiMinus and cp, which differs from the Page4
        /// windward-wall class. Code that copies arguments between the two must map them by name
        /// rather than by position. Nothing is validated, and a null stays null.
        /// </summary>
        public Fig27_4_3_SimpleG_Pressure_Fields(string header, string q, string qiPlus, string qiMinus, string g, string cp, string gcpiPlus, string gcpiMinus, string pPlus, string pMinus)
        {
            _header = header;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _cp = cp;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        private string _header;
        public string Header
        {
            get { return _header; }
        }
        private string _q;
        public string Q
        {
            get { return _q; }
        }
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
        private string _g;
        public string G
        {
            get { return _g; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _gcpiPlus;
        public string GcpiPlus
        {
            get { return _gcpiPlus; }
        }
        private string _gcpiMinus;
        public string GcpiMinus
        {
            get { return _gcpiMinus; }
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
