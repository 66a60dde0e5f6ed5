/*
 * Holds one clear-flow table row for the Figure 6-18D report as ten preformatted strings. The
 * constructor sets every field, and the read-only properties expose them under the names the
 * report's ClearFlow dataset binds to, so renaming a property changes what the report can read.
 * Values are neither parsed nor checked. A null argument stays null despite the string.Empty
 * initializers, which only take effect before the constructor body runs.
 */
namespace WindAnalysis.Report.Fig618D_A
{
    class Fig618D_A_ClearFlow
    {
        /// <summary>
        /// Arguments are stored in order. GetFig618D_A_ClearFlow passes the height range as
        /// WindEdge and the edge letter as LoadCase.
        /// </summary>
        public Fig618D_A_ClearFlow(string WindEdge, string LoadCase, string Gamma, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        private string _windEdge = string.Empty;
        public string WindEdge
        {
            get
            {
                return _windEdge;
            }
        }

        private string _loadcase = string.Empty;
        public string LoadCase
        {
            get
            {
                return _loadcase;
            }
        }

        private string _gamma = string.Empty;
        public string Gamma
        {
            get
            {
                return _gamma;
            }
        }

        private string _kz = string.Empty;
        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        private string _k3 = string.Empty;
        public string K3
        {
            get
            {
                return _k3;
            }
        }

        private string _kzt = string.Empty;
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        private string _kd = string.Empty;
        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        private string _qh = string.Empty;
        public string qh
        {
            get
            {
                return _qh;
            }
        }

        private string _cn = string.Empty;
        public string Cn
        {
            get
            {
                return _cn;
            }
        }

        /// <summary>
        /// Pressure text from GetP, already rounded to two decimals, or empty if that calculation
        /// threw.
        /// </summary>
        private string _p = string.Empty;
        public string p
        {
            get
            {
                return _p;
            }
        }
    }
}
