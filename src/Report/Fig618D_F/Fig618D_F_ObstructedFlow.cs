/*
 * Holds one row of the obstructed-flow table with the same ten string columns as the clear-flow
 * row, so both tables share one layout in the report. Values are fixed at construction and only
 * read afterwards.
 */
namespace WindAnalysis.Report.Fig618D_F
{
    class Fig618D_F_ObstructedFlow
    {
        /// <summary>
        /// Each field starts empty, but the constructor assigns all ten, so a null argument stays
        /// null here.
        /// </summary>
        private string _windEdge = string.Empty;
        private string _loadcase = string.Empty;
        private string _gamma = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cn = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// Fig618D_F passes the Kh string as Kz and the formatted Qh as qh. Cn and p arrive already
        /// formatted with two decimals.
        /// </summary>
        public Fig618D_F_ObstructedFlow(string WindEdge, string LoadCase, string Gamma, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _windEdge = WindEdge;
            _loadcase = LoadCase;
            _gamma = Gamma;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }

        /// <summary>
        /// These getter names are the field names the report reads from this data source.
        /// </summary>
        public string WindEdge
        {
            get
            {
                return _windEdge;
            }
        }
        public string LoadCase
        {
            get
            {
                return _loadcase;
            }
        }
        public string Gamma
        {
            get
            {
                return _gamma;
            }
        }
        public string Kz
        {
            get
            {
                return _kz;
            }
        }
        public string K3
        {
            get
            {
                return _k3;
            }
        }
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }
        public string Kd
        {
            get
            {
                return _kd;
            }
        }
        public string qh
        {
            get
            {
                return _qh;
            }
        }
        public string Cn
        {
            get
            {
                return _cn;
            }
        }
        public string p
        {
            get
            {
                return _p;
            }
        }
    }
}
