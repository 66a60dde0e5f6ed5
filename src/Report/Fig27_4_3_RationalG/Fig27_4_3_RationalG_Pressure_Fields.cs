/*
 * Holds one pressure row as ten strings: a header, q, positive and negative qi, G, Cp, positive
 * and negative GCpi, and the two pressures. These match the terms of the p formula text in the
 * report-parameters class. No arithmetic happens here, though, so nothing ties PPlus or PMinus to
 * the other values.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Pressure_Fields
    {
        private String _header;
        private String _q;
        private String _qiPlus;
        private String _qiMinus;
        private String _g;
        private String _cp;
        private String _gcpiPlus;
        private String _gcpiMinus;
        private String _pPlus;
        private String _pMinus;

        /// <summary>
        /// Ten string parameters in a row let swapped arguments compile silently, so callers must
        /// pass them in exactly this order.
        /// </summary>
        public Fig27_4_3_RationalG_Pressure_Fields(String header, String q, String qiPlus, String qiMinus, String g, String cp, String gcpiPlus, String gcpiMinus, String pPlus, String pMinus)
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

        public String Header { get { return _header; } }
        public String Q { get { return _q; } }
        public String QiPlus { get { return _qiPlus; } }
        public String QiMinus { get { return _qiMinus; } }

        public String G { get { return _g; } }
        public String Cp { get { return _cp; } }
        public String GcpiPlus { get { return _gcpiPlus; } }
        public String GcpiMinus { get { return _gcpiMinus; } }

        public String PPlus { get { return _pPlus; } }
        public String PMinus { get { return _pMinus; } }
    }
}
