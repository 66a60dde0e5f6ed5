/*
 * Stores one row of twelve string values for a wall pressure table at a given height: the input
 * factors, q, two Qi values, Cp, and paired plus and minus entries for the internal coefficient
 * and the resulting pressure. The values are fixed at construction and each getter returns its
 * field unchanged. No arithmetic happens here, so the caller must keep each plus/minus pair
 * consistent with the inputs.
 */
using System;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_Page5_DesignWinwardWall_Fields
    {
        private String _height;
        private String _kz;
        private String _kzt;
        private String _kd;
        private String _q;
        private String _qiPlus;
        private String _qiMinus;
        private String _cp;
        private String _gCpiPlus;
        private String _gCpiMinus;
        private String _pPlus;
        private String _pMinus;

        /// <summary>
        /// With twelve String parameters, call sites must follow this exact order: height, kz, kzt,
        /// kd, q, qiPlus, qiMinus, cp, gCpiPlus, gCpiMinus, pPlus, pMinus. A swapped pair compiles
        /// without error.
        /// </summary>
        public Fig68B_B_Page5_DesignWinwardWall_Fields(String height,
                                                                String kz,
                                                                String kzt,
                                                                String kd,
                                                                String q,
                                                                String qiPlus,
                                                                String qiMinus,
                                                                String cp,
                                                                String gCpiPlus,
                                                                String gCpiMinus,
                                                                String pPlus,
                                                                String pMinus)
        {
            _height = height;
            _kz = kz;
            _kzt = kzt;
            _kd = kd;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _cp = cp;
            _gCpiPlus = gCpiPlus;
            _gCpiMinus = gCpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;

  
        }

        /// <summary>
        /// The getters follow the constructor's parameter order, which makes it easy to check that
        /// each argument maps to its column.
        /// </summary>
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
