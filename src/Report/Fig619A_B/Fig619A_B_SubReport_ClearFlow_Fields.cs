/*
 * Holds one immutable row of the clear-flow table. The constructor stores eight preformatted
 * strings and read-only properties return them; a report binds its fields to these by property
 * name. Nothing is parsed or validated, so a null argument comes back as null.
 */
namespace WindAnalysis.Report.Fig619A_B
{
    public class Fig619A_B_SubReport_ClearFlow_Fields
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
        /// Arguments map one to one to the fields in order; each string.Empty default is replaced
        /// by whatever is passed.
        /// </summary>
        public Fig619A_B_SubReport_ClearFlow_Fields(
           string Zone,
           string Kz,
           string K3,
           string Kzt,
           string Kd,
           string qh,
           string Cn,
           string p)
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

        /// <summary>
        /// Getter-only, so a row cannot change after construction.
        /// </summary>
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
