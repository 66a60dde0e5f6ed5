/*
 * Holds one row of the clear-flow table: the zone tag with its formatted factors, coefficient and
 * pressure. All are set once in the constructor and read through get-only properties by the
 * ClearFlow data source.
 */
namespace WindAnalysis.Report.Fig619C_F
{
    class Fig619C_F_ClearFlow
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
        /// Every value arrives already formatted as text. Nothing here parses or checks it, so a
        /// null passed in is kept as null.
        /// </summary>
        public Fig619C_F_ClearFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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
}
