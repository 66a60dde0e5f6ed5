/*
 * Holds the row values shown in two report tables as preformatted strings: one type carries a
 * height together with the coefficients and the pressure computed there, the other a height with
 * its area, pressure, force, shear and moment. Each row is filled once through its constructor and
 * then only read through getter-only properties.
 */
namespace WindAnalysis.Report.Fig622_F
{
    /// <summary>
    /// One pressure row; it stores only text, so any number formatting has to be done before
    /// construction.
    /// </summary>
    class Fig622_F_DesignWindPressure
    {
        /// <summary>
        /// These initializers are always overwritten by the constructor, so a null argument gives a
        /// property that returns null, not an empty string.
        /// </summary>
        private string _height = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qz = string.Empty;
        private string _e = string.Empty;
        private string _cf = string.Empty;
        private string _p = string.Empty;

        /// <summary>
        /// All nine parameters are strings matched by position, so swapping two arguments still
        /// compiles but puts values in the wrong columns.
        /// </summary>
        public Fig622_F_DesignWindPressure(string Height, string Kz, string K3, string Kzt, string Kd, string qz, string e, string Cf, string p)
        {
            this._height = Height;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qz = qz;
            this._e = e;
            this._cf = Cf;
            this._p = p;
        }

        /// <summary>
        /// There are no setters, so a row cannot change after it is built.
        /// </summary>
        public string Height
        { get { return _height; }}
        public string Kz
        { get { return _kz; } }
        public string K3
        { get { return _k3; } }
        public string Kzt
        { get { return _kzt; } }
        public string Kd
        { get { return _kd; } }
        public string qz
        { get { return _qz; } }
        public string e
        { get { return _e; } }
        public string Cf
        { get { return _cf; } }
        public string p
        { get { return _p; } }
    }

    /// <summary>
    /// One force row, built the same way as the pressure row.
    /// </summary>
    class Fig622_F_DesignWindForces
    {
        private string _height = string.Empty;
        private string _area = string.Empty;
        private string _p = string.Empty;
        private string _force = string.Empty;
        private string _shear = string.Empty;
        private string _moment = string.Empty;

        /// <summary>
        /// The six arguments are also positional strings, and their order is not checked.
        /// </summary>
        public Fig622_F_DesignWindForces(string Height, string Area, string p, string Force, string Shear, string Moment)
        {
            this._height = Height;
            this._area = Area;
            this._p = p;
            this._force = Force;
            this._shear = Shear;
            this._moment = Moment;
        }

        public string Height
        { get { return _height; } }
        public string Area
        { get { return _area; } }
        public string p
        { get { return _p; } }
        public string Force
        { get { return _force; } }
        public string Shear
        { get { return _shear; } }
        public string Moment
        { get { return _moment; } }
    }
}
