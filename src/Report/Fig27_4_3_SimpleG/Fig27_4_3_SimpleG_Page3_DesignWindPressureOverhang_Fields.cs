/*
 * Holds six strings (HorizDistance, Cp, UndersideCp, Qqh, G and P) that are fixed at construction
 * and exposed only through getters, so the object is read-only once built.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields
    {
        /// <summary>
        /// Nothing is converted or validated here. Every value stays a string, so any numeric
        /// formatting has to happen before the constructor is called.
        /// </summary>
        public Fig27_4_3_SimpleG_Page3_DesignWindPressureOverhang_Fields(string horizDistance, string cp, string undersideCp, string qqh, string g, string p)
        {
            _horizDistance = horizDistance;
            _cp = cp;
            _undersideCp = undersideCp;
            _qqh = qqh;
            _g = g;
            _p = p;
        }

        private string _horizDistance;
        public string HorizDistance
        {
            get { return _horizDistance; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _undersideCp;
        public string UndersideCp
        {
            get { return _undersideCp; }
        }
        private string _qqh;
        public string Qqh
        {
            get { return _qqh; }
        }
        private string _g;
        public string G
        {
            get { return _g; }
        }
        private string _p;
        public string P
        {
            get { return _p; }
        }
    }
}
