/*
 * Holds one clear-flow subreport row as eight strings, set once by the constructor and only read
 * afterwards.
 */
namespace WindAnalysis.Report.Fig619C_B
{
    public class Fig619C_B_SubReport_ClearFlow_Fields
    {
        /// <summary>
        /// The constructor always replaces these empty-string defaults, so a null argument leaves a
        /// null field.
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
        /// Each argument is stored unchanged in the matching field, so callers must pass values
        /// already formatted as text.
        /// </summary>
        public Fig619C_B_SubReport_ClearFlow_Fields(string Zone, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p) 
        {
            this._zone = Zone;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qh = qh;
            this._cn = Cn;
            this._p = p;
        }

        /// <summary>
        /// The properties have no setters, so a row cannot change after construction.
        /// </summary>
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
}
