/*
 * Holds a Header plus Cp, UndersideCp, Qqh, G and P as strings, fixed at construction and read
 * through getters. It has the same shape as the HorizDistance-based overhang class except for its
 * first value.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields
    {
        /// <summary>
        /// All six parameters are strings, so swapping two arguments still compiles and puts the
        /// wrong value under the wrong property; callers must keep this order.
        /// </summary>
        public Fig27_4_3_SimpleG_Page3_PerpendicularOverhang_Fields(string header, string cp, string undersideCp, string qqh, string g, string p)
        {
            _header = header;
            _cp = cp;
            _undersideCp = undersideCp;
            _qqh = qqh;
            _g = g;
            _p = p;
        }

        private string _header;
        public string Header
        {
            get { return _header; }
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
