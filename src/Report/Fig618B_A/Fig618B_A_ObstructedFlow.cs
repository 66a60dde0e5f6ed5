/*
 * Holds one row of the obstructed flow table as ten strings, set once in the constructor and
 * exposed through read-only properties. GetFig618B_A_ObstructedFlow creates four of these per
 * report, laid out like the clear flow rows. Gamma carries the roof angle label "0 or 180", and Cn
 * and p hold values already formatted with N2.
 */
namespace WindAnalysis.Report.Fig618B_A
{
    class Fig618B_A_ObstructedFlow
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
        /// Each argument is stored as given with no checks, so a null K3 from GetK3 stays null in
        /// the row.
        /// </summary>
        public Fig618B_A_ObstructedFlow(
            string LoadCase, string Gamma, string Side, string Kz, string K3,
                string Kzt, string Kd, string qh, string Cn, string p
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
        /// Named qh and p in lower case, unlike the Qh and P of the Fig618B_B row type; report
        /// fields refer to these exact names.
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
