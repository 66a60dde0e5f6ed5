/*
 * Holds ten values as strings, set once through the constructor and read back through getter-only
 * properties, with no parsing, checking or formatting in between.
 */
namespace WindAnalysis.Report.Fig618C_F
{
    class Fig618C_F_ClearFlow
    {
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

        /// <summary>
        /// Arguments are stored exactly as given: a null argument replaces the string.Empty
        /// initializer, so the matching property returns null. All ten parameters are strings, so a
        /// swapped pair of arguments is not caught.
        /// </summary>
        public Fig618C_F_ClearFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        /// <summary>
        /// Each getter returns its field directly, and there are no setters, so an instance never
        /// changes after construction.
        /// </summary>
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
    }
}
