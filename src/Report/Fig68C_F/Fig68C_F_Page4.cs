/*
 * Defines two read-only row holders for a pressure page of the report. Fig68C_F_Pressure_Fields
 * carries ten strings: a header, q, G and Cp, plus paired plus/minus values for qi, GCpi and p,
 * the same symbols as the formula text returned by Fig68C_F_Report_Parameters.P.
 * Fig68C_F_Page4_DesignWindPressureOverhang_Fields carries six strings for an overhang row. Both
 * take every value in the constructor and expose it through get-only properties with no parsing,
 * so callers format numbers before they build a row.
 */
namespace WindAnalysis.Report.Fig68C_F
{
    class Fig68C_F_Pressure_Fields
    {
        private string _header;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _g;
        private string _cp;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _pPlus;
        private string _pMinus;

        /// <summary>
        /// Arguments are stored in the order they are declared. Because all ten are strings,
        /// swapping two of them still compiles and shows up only as misplaced text in the report.
        /// </summary>
        public Fig68C_F_Pressure_Fields(string header, string q, string qiPlus, string qiMinus, string g, string cp, string gcpiPlus, string gcpiMinus, string pPlus, string pMinus)
        {
            _header = header;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _cp = cp;
            _gcpiPlus= gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        public string Header { get { return _header; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string G { get { return _g; } }
        public string Cp { get { return _cp; } }
        public string GcpiPlus { get { return _gcpiPlus; } }
        public string GcpiMinus { get { return _gcpiMinus; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }
    }

    /// <summary>
    /// Unlike the pressure row, this row has a single p and no internal-pressure pair. It keeps
    /// both a Cp and an UndersideCp value.
    /// </summary>
    class Fig68C_F_Page4_DesignWindPressureOverhang_Fields
    {
        private string _heading;
        private string _cp;
        private string _undersideCp;
        private string _q;
        private string _g;
        private string _p;

        /// <summary>
        /// Values are kept exactly as passed, and none of them is derived from the others here. P
        /// is therefore not recomputed from Cp, UndersideCp, q or G.
        /// </summary>
        public Fig68C_F_Page4_DesignWindPressureOverhang_Fields(string heading, string cp, string undersideCp, string q, string g, string p)
        {
            _heading = heading;
            _cp = cp;
            _undersideCp = undersideCp;
            _q = q;
            _g = g;
            _p = p;
        }

        public string Heading { get { return _heading; } }
        public string Cp { get { return _cp; } }
        public string UndersideCp { get { return _undersideCp; } }
        public string Q { get { return _q; } }
        public string G { get { return _g; } }
        public string P { get { return _p; } }
    }
}
