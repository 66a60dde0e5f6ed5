/*
 * An immutable row for a report table. The constructor copies nine pre-formatted strings into
 * private fields, and get-only properties expose them. Unlike Fig620_F_Case, whose properties all
 * have setters, a row cannot change after it is built.
 */
namespace WindAnalysis.Report.Fig620_F
{
    class Fig620_F_Region
    {
        private string _region = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qh = string.Empty;
        private string _cf = string.Empty;
        private string _p = string.Empty;
        private string _f = string.Empty;

        /// <summary>
        /// Arguments map one to one, by position, onto the properties. Nothing is parsed or
        /// checked, so a null argument is returned as null.
        /// </summary>
        public Fig620_F_Region(string Region,
                               string Kz, string K3, string Kzt,
                               string Kd, string qh, string Cf,
                               string p, string F)
        {
            _region = Region;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cf = Cf;
            _p = p;
            _f = F;
        }

        public string Region
        {
            get{ return _region; }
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

        public string Cf
        {
            get { return _cf; }
        }

        public string p
        {
            get { return _p; }
        }

        public string F
        {
            get { return _f; }
        }
    }
}
