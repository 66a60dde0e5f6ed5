/*
 * Keeps a header and eight string values for one wall pressure summary line: q with its two Qi
 * variants, G, the plus and minus GCpi values, and the two resulting pressures. Unlike
 * Fig68B_B_Pressure_Fields it has no Cp slot, so a caller that needs Cp in the row must use that
 * class instead. Every value is set once in the constructor and returned unchanged.
 */
using System;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_Page5_WallPressure_Fields
    {
        private String _header;
        private String _q;
        private String _qiPlus;
        private String _qiMinus;
        private String _g;
        private String _gcpiPlus;
        private String _gcpiMinus;
        private String _pPlus;
        private String _pMinus;

        /// <summary>
        /// Arguments map by position onto nine String parameters; because they all share one type,
        /// an order mistake is not caught at compile time.
        /// </summary>
        public Fig68B_B_Page5_WallPressure_Fields(String header,
                                        String q,
                                        String qiPlus,
                                        String qiMinus,
                                        String g,
                                        String gcpiPlus,
                                        String gcpiMinus,
                                        String pPlus,
                                        String pMinus)
        {
            _header = header;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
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
        public String GcpiPlus { get { return _gcpiPlus; } }
        public String GcpiMinus { get { return _gcpiMinus; } }
        public String PPlus { get { return _pPlus; } }
        public String PMinus { get { return _pMinus; } }

    }
}
