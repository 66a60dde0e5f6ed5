/*
 * Defines two row types for the clear-flow and obstructed-flow tables of the figure 619 report.
 * Both carry the same eight string values, all set by the constructor and exposed only through
 * getters, so a row cannot change after it is built. Values are stored as strings, so any numeric
 * formatting happens before construction.
 */
namespace WindAnalysis.Report.Fig619B_A
{
    /// <summary>
    /// One clear-flow table row.
    /// </summary>
    class Fig619B_A_ClearFlow
    {
        /// <summary>
        /// The empty defaults are always overwritten by the constructor, and a null argument is
        /// stored as null.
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
        /// Arguments are assigned by position, and all of them are strings. Passing values in the
        /// wrong order compiles and silently puts them under the wrong columns.
        /// </summary>
        public Fig619B_A_ClearFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        public string Zone
        {
            get { return _zone; }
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

    /// <summary>
    /// Same shape as Fig619B_A_ClearFlow. As a separate type, obstructed rows cannot be mixed into
    /// a collection typed for clear-flow rows.
    /// </summary>
    class Fig619B_A_ObstructedFlow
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
        /// Takes the same parameter order as the clear-flow constructor, with the same positional
        /// risk.
        /// </summary>
        public Fig619B_A_ObstructedFlow(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        public string Zone
        {
            get { return _zone; }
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

        public string qh
        {
            get { return _qh; }
        }

        public string Cn
        {
            get { return _cn; }
        }

        /// <summary>
        /// Final column of the row, stored exactly as passed in.
        /// </summary>
        public string p
        {
            get { return _p; }
        }
    }
}
