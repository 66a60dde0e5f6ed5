/*
 * One row of an obstructed-flow table for the Fig618C_B report. It holds ten strings fixed at
 * construction and exposed by get-only properties. Unlike the Fig618C_A row types, this class is
 * public and names its last properties Qh and P in upper case, so report fields bound to it must
 * use those names.
 */
using System;

namespace WindAnalysis.Report.Fig618C_B
{
    public class Fig618C_B_SubReport_ObstructedFlow_Fields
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
        /// Arguments are positional strings, so their order decides which column each value lands
        /// in. A null argument replaces the String.Empty default.
        /// </summary>
        public Fig618C_B_SubReport_ObstructedFlow_Fields(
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
        /// Upper-case Qh, unlike qh in the Fig618C_A row types. The dataset field name must use
        /// this spelling.
        /// </summary>
        public string Qh
        {
            get { return _qh; }
        }

        public string Cn
        {
            get { return _cn; }
        }

        /// <summary>
        /// Upper-case P, which the binding requires. The value is stored as text, so any formatting
        /// is the caller's job.
        /// </summary>
        public string P
        {
            get { return _p; }
        }
    }
}
