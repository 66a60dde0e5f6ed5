/*
 * Holds one row of a design wind-pressure table as eight strings: height, Kz, K3, Kzt, Kd, qz, Cf
 * and p. Each constructor argument is kept as given and returned by its matching getter, so the
 * number formatting is fixed wherever a row is built.
 */
namespace WindAnalysis.Report.TableSpecial_D
{
    class TableSpecial_D_DesignWindPressure
    {
        /// <summary>
        /// These empty defaults never survive, because the only constructor assigns all eight
        /// fields.
        /// </summary>
        string _height = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qz = string.Empty;
        string _cf = string.Empty;
        string _p = string.Empty;
        /// <summary>
        /// All eight parameters are strings taken by position, so swapping two arguments compiles
        /// and silently stores a value under the wrong property.
        /// </summary>
        public TableSpecial_D_DesignWindPressure(string Height, string Kz, string K3, string Kzt, string Kd, string qz, string Cf, string p)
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
