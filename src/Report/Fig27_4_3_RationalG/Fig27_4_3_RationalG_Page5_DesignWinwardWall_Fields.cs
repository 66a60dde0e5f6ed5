/*
 * Holds one windward-wall row for page 5 as twelve strings. These are a height with its Kz, Kzt
 * and Kd factors, q, the positive and negative qi and GCpi pairs, Cp, and the positive and
 * negative pressures. Only the constructor sets them and getters return them unchanged, so the row
 * does no arithmetic.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields
    {
        String _height;
        String _kz;
        String _kzt;
        String _kd;
        String _q;
        String _qiPlus;
        String _qiMinus;
        String _cp; 
        String _gCpiPlus;
        String _gCpiMinus;
        String _pPlus;
        String _pMinus;

        /// <summary>
        /// Because all twelve parameters are strings, swapping two arguments still compiles without
        /// error, so every caller must keep exactly this order.
        /// </summary>
        public Fig27_4_3_RationalG_Page5_DesignWinwardWall_Fields(String height, String kz, String kzt, String kd, String q, String qiPlus, String qiMinus, String cp,
                                String gCpiPlus, String gCpiMinus, String pPlus, String pMinus)
        {
            this._height = height;
            this._kz = kz;
            this._kzt = kzt;
            this._kd = kd;
            this._q = q;
            this._qiPlus = qiPlus;
            this._qiMinus = qiMinus;
            this._cp = cp;
            this._gCpiPlus = gCpiPlus;
            this._gCpiMinus = gCpiMinus;
            this._pPlus = pPlus;
            this._pMinus = pMinus;
        }

        public String Height { get { return _height; } }
        public String Kz { get { return _kz; } }
        public String Kzt { get { return _kzt; } }
        public String Kd { get { return _kd; } }
        public String Q { get { return _q; } }
        public String QiPlus { get { return _qiPlus; } }
        public String QiMinus { get { return _qiMinus; } }
        public String Cp { get { return _cp; } }
        public String GCpiPlus { get { return _gCpiPlus; } }
        public String GCpiMinus { get { return _gCpiMinus; } }
        public String PPlus { get { return _pPlus; } }
        public String PMinus { get { return _pMinus; } }
    }
}
