/*
 * Holds one overhang design-wind-pressure row as six strings: heading, Cp, underside Cp, q, G and
 * p. The constructor copies them into fields that are read only through getters. Nothing is
 * checked, parsed or computed here, and the values are fixed after construction.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields
    {
        String _heading;
        String _cp;
        String _undersideCp;
        String _q;
        String _g;
        String _p;

        public Fig27_4_3_RationalG_Page4_DesignWindPressureOverhang_Fields(String heading, String cp, String undersideCp, String q, String g, String p)
        {
            this._heading = heading;
            this._cp = cp;
            this._undersideCp = undersideCp;
            this._q = q;
            this._g = g;
            this._p = p;
        }
        public String Heading { get { return _heading; } }

        public String Cp { get { return _cp; } }
        public String UndersideCp { get { return _undersideCp; } }
        public String Q { get { return _q; } }
        public String G { get { return _g; } }
        public String P { get { return _p; } }
    }
}
