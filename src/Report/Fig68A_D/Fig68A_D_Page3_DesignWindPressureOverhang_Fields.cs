/*
 * Carries one row of an overhang design wind pressure table as six strings, stored once by the
 * constructor and read back through get-only properties. No arithmetic happens here. Any relation
 * between P and the other columns must already hold in the strings the caller builds.
 */
namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Page3_DesignWindPressureOverhang_Fields
    {
        #region Fields
        private string _horizDistance;
        private string _cp;
        private string _undersideCp;
        private string _qqh;
        private string _g;
        private string _p;
        #endregion

        #region Constructor

        /// <summary>
        /// Parameters are assigned in order, with no null or format checks.
        /// </summary>
        public Fig68A_D_Page3_DesignWindPressureOverhang_Fields(string horizDistance, 
            string cp, 
            string undersideCp, 
            string qqh,
            string g, 
            string p)
        {
            _horizDistance = horizDistance;
            _cp = cp;
            _undersideCp = undersideCp;
            _qqh = qqh;
            _g = g;
            _p = p;
        }
        #endregion

        #region Properties

        public string HorizDistance
        {
            get { return _horizDistance; }
        }

        public string Cp
        {
            get { return _cp; }
        }

        public string UndersideCp
        {
            get { return _undersideCp; }
        }

        public string Qqh
        {
            get { return _qqh; }
        }

        public string G
        {
            get { return _g; }
        }

        public string P
        {
            get { return _p; }
        }
        #endregion    
    }
}
