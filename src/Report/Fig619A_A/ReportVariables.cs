/*
 * Each object holds one per-zone report row as pre-formatted strings, for clear-flow and
 * obstructed-flow tables. Its eight values are set once through the constructor and exposed
 * through getter-only properties, so a row cannot change after it is created. Both classes have
 * the same fields and shape.
 */
namespace WindAnalysis.Report.Fig619A_A
{
    //# Start of Fig619A_A
    class Fig619A_A_ClearFlow
    {
        /// <summary>
        /// Fields start empty, but the constructor overwrites every one, so a null argument leaves
        /// that property null rather than empty.
        /// </summary>
        private string _zone = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;
        /// <summary>
        /// Arguments are stored in the order given, with no parsing or checks, so each property
        /// returns its string exactly as passed.
        /// </summary>
        public Fig619A_A_ClearFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _zone = Zone;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        public string Zone { get { return _zone; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }

    }
    class Fig619A_A_ObstructedFlow
    {
        private string _zone = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;
        /// <summary>
        /// Takes its arguments in the same order as the clear-flow constructor; swapping two
        /// strings swaps the values the properties return, with no error.
        /// </summary>
        public Fig619A_A_ObstructedFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _zone = Zone;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }
        public string Zone { get { return _zone; } }
        public string Kz { get { return _kz; } }
        public string K3 { get { return _k3; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string qh { get { return _qh; } }
        public string Cn { get { return _cn; } }
        public string p { get { return _p; } }

    }
  //# End of Fig619A_A
}
