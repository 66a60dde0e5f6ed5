/*
 * One row of the clear-flow table in Fig618C_A. It holds ten preformatted strings, set once in the
 * constructor and exposed through read-only properties that the report binds to by property name.
 * GetFig618C_A_ClearFlow creates four of these per report run.
 */
using System;

namespace WindAnalysis.Report.Fig618C_A
{
    class Fig618C_A_ClearFlow
    {
        #region "Property Variables"
        private String _loadcase = String.Empty;
        private String _gamma = String.Empty;
        private String _side = String.Empty;
        private String _kz = String.Empty;
        private String _k3 = String.Empty;
        private String _kzt = String.Empty;
        private String _kd = String.Empty;
        private String _qh = String.Empty;
        private String _cn = String.Empty;
        private String _p = String.Empty;
        #endregion

        /// <summary>
        /// Every parameter is a string, so passing arguments in the wrong order still compiles and
        /// simply puts values in the wrong columns. A null argument, such as K3 when GetK3 fails,
        /// replaces the String.Empty default.
        /// </summary>
        public Fig618C_A_ClearFlow(
            String LoadCase, String Gamma, String Side,
            String Kz, String K3, String Kzt, String Kd,
            String qh, String Cn, String p
            )
        {
            _loadcase = LoadCase;
            _gamma = Gamma;
            _side = Side;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        public string LoadCase
        {
            get { return _loadcase; }
        }

        public string Gamma
        {
            get { return _gamma; }
        }

        public string Side
        {
            get { return _side; }
        }
        
        /// <summary>
        /// The caller passes the report's Kh value here.
        /// </summary>
        public string Kz
        {
            get { return _kz; }
        }

        public string K3
        {
            get { return _k3; }
        }

        public string Kzt
        {
            get { return _kzt; }
        }

        public string Kd
        {
            get { return _kd; }
        }
        
        /// <summary>
        /// The lower-case name is the field name the report binds to, so renaming the property
        /// breaks that binding.
        /// </summary>
        public string qh
        {
            get { return _qh; }
        }       

        public string Cn
        {
            get { return _cn; }
        }

        public string p
        {
            get { return _p; }
        }
    }
}
