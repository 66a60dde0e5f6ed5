/*
 * Holds one row of report values as preformatted strings. The constructor stores each of its ten
 * arguments unchanged, and getter-only properties return them, so a row cannot be altered once
 * built.
 */
namespace WindAnalysis.Report.Fig618A_F
{
    class Fig618A_F_ObstructedFlow
    {
        #region private Properties
        /// <summary>
        /// Every field starts as an empty string, but the constructor always overwrites it, so a
        /// null argument stays null instead of falling back to empty.
        /// </summary>
        private string _loadcase = string.Empty;
        private string _gamma = string.Empty;
        private string _side = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// All ten parameters are strings passed by position, so swapping two at a call site still
        /// compiles; callers must keep the declared order.
        /// </summary>
        public Fig618A_F_ObstructedFlow(
            string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh,
            string Cn, string p)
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
        #endregion

        #region Public Properties
        public string LoadCase { get { return _loadcase; } }
        public string Gamma { get { return _gamma; } }
        public string Side { get { return _side; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }
        #endregion
    }
}
