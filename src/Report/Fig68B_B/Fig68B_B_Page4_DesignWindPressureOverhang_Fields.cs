/*
 * Bundles a heading and five string values for one overhang pressure line, with a separate
 * underside Cp next to Cp. Values are set only through the constructor and read back unchanged
 * through getters.
 */
using System;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_Page4_DesignWindPressureOverhang_Fields
    {
        private String _heading;
        private String _cp;
        private String _undersideCp;
        private String _q;
        private String _g;
        private String _p;

        /// <summary>
        /// Nothing here computes P from Q, G or the Cp values; the caller formats and passes every
        /// number, so P must already agree with the others when the object is built.
        /// </summary>
        public Fig68B_B_Page4_DesignWindPressureOverhang_Fields(String heading,
                                                                String cp,
                                                                String undersideCp,
                                                                String q,
                                                                String g,
                                                                String p)
        {
            _heading = heading;
            _cp = cp;
            _undersideCp = undersideCp;
            _q = q;
            _g = g;
            _p = p;
        }

        public String Heading { get { return _heading; } }
        public String Cp { get { return _cp; } }
        public String UndersideCp { get { return _undersideCp; } }
        public String Q { get { return _q; } }
        public String G { get { return _g; } }
        public String P { get { return _p; } }
    }
}
