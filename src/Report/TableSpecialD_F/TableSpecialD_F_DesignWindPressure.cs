/*
 * Holds one row of a design wind pressure table, with each column kept as a display-ready string:
 * height, the Kz, K3, Kzt and Kd factors, qz, Cf and the pressure. Values are fixed by the
 * constructor and read back through getter-only properties.
 */
namespace WindAnalysis.Report.TableSpecialD_F
{
    /// <summary>
    /// Design Wind Pressures for TableSpecialD_F
    /// </summary>
    class TableSpecialD_F_DesignWindPressure
    {
        private string _height = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qz = string.Empty;
        private string _cf = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// Arguments are stored exactly as passed; nothing is parsed or checked, so a null argument
        /// yields a null property.
        /// </summary>
        public TableSpecialD_F_DesignWindPressure(string Height, string Kz, string K3, string Kzt, string Kd, string qz,
                                                string Cf, string p)
        {
            this._height = Height;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qz = qz;
            this._cf = Cf;
            this._p = p;
        }

        public string Height
        {
            get { return _height; }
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

        public string qz
        {
            get { return _qz; }
        }

        public string Cf
        {
            get { return _cf; }
        }

        public string p
        {
            get { return _p; }
        }

    }

}
