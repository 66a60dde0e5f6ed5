/*
 * Holds one obstructed-flow row for a Figure 6-18D report in the Fig618D_B namespace. It has the
 * same ten string fields and constructor order as the Fig618D_A row types, but is declared public.
 * The constructor overwrites every field, so the string.Empty initializers matter only before it
 * runs, and a null argument stays null. The read-only properties carry the names a report dataset
 * binds to, so renaming one changes what the report can read.
 */
namespace WindAnalysis.Report.Fig618D_B
{
    public class Fig618D_B_SubReport_ObstructedFlow_Fields
    {
        /// <summary>
        /// Arguments are stored without checks or conversion, so callers must format numbers as
        /// text beforehand.
        /// </summary>
        public Fig618D_B_SubReport_ObstructedFlow_Fields(string WindEdge, string LoadCase, string Gamma, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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
        /// Holds the pressure already formatted as text.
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
