/*
 * Holds one read-only row of ten text values for a report table. The constructor stores them in
 * parameter order, and each property returns its field unchanged.
 */
namespace WindAnalysis.Report.Fig618A_A
{
    class Fig618A_A_ObstructedFlow
    {
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _side = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        /// <summary>
        /// Values arrive as already formatted strings and are neither parsed nor checked, so null
        /// or empty arguments pass straight through to the getters. With no setters, a row cannot
        /// change after it is built.
        /// </summary>
        public Fig618A_A_ObstructedFlow(string LoadCase, string Gamma, string Side, string Kz, 
            string K3, string Kzt, string Kd, string qh, 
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
