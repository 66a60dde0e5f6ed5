/*
 * Holds one perpendicular-overhang row as six strings, shaped like the design-pressure overhang
 * row except that its first value is named header and its velocity pressure is Qqh. Only the
 * constructor sets the fields and getters read them, so a row never changes after it is built.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields
    {
        String _header;
        String _cp;
        String _undersideCp;
        String _qqh;
        String _g;
        String _p;

        public Fig27_4_3_RationalG_Page4_PerpendicularOverhang_Fields(String header, String cp, String undersideCp, String qqh, String g, String p)
        {
            this._header = header;
            this._cp = cp;
            this._undersideCp = undersideCp;
            this._qqh = qqh;
            this._g = g;
            this._p = p;
        }
        public String Header { get { return _header; } }

        public String Cp { get { return _cp; } }
        public String UndersideCp { get { return _undersideCp; } }
        public String Qqh { get { return _qqh; } }
        public String G { get { return _g; } }
        public String P { get { return _p; } }
    }
}
