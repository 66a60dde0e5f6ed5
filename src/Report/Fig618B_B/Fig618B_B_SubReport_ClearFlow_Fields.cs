/*
 * Holds one row of the clear-flow subreport: ten strings fixed by the constructor and exposed
 * through read-only properties that the report binds to by name.
 */
namespace WindAnalysis.Report.Fig618B_B
{
    public class Fig618B_B_SubReport_ClearFlow_Fields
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
        /// Arguments are matched by position, so callers must keep this order. The clear-flow
        /// builder passes the Kh string as Kz and a Cn already rounded to two decimals.
        /// </summary>
        public Fig618B_B_SubReport_ClearFlow_Fields(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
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

        public string Qh
        {
            get { return _qh; }
        }

        public string Cn
        {
            get { return _cn; }
        }

        /// <summary>
        /// Holds the pressure text from GetP, which is empty if that calculation threw.
        /// </summary>
        public string P
        {
            get { return _p; }
        }

   }
}
