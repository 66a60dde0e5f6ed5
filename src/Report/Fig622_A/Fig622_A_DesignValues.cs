/*
 * Holds two kinds of report rows as read-only text records. Each class copies its constructor
 * arguments into private fields and exposes them only through get-only properties, so a row cannot
 * change once built. Nothing here parses or checks the values, so any formatting must happen
 * before construction. The empty-string field defaults are always overwritten, so a null argument
 * is stored and returned as null.
 */
namespace WindAnalysis.Report.Fig622_A
{
    /// <summary>
    /// Row of nine text values, with each property returning the argument of the same name; qz, e
    /// and p keep their lower-case spelling.
    /// </summary>
    class Fig622_A_DesignWindPressure
    {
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
        /// Every parameter is a string, so swapped arguments still compile but put values under the
        /// wrong properties; positional order must match the names.
        /// </summary>
        public Fig622_A_DesignWindPressure(string Height, string Kz, string K3, string Kzt, string Kd, 
                                            string qz, string e, string Cf, string p)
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

        public string Height
        {
            get { return this._height; }
        }
        public string Kz
        {
            get { return this._kz; }
        }
        public string K3
        {
            get { return this._k3; }
        }
        public string Kzt
        {
            get { return this._kzt; }
        }
        public string Kd
        {
            get { return this._kd; }
        }
        public string qz
        {
            get { return this._qz; }
        }
        public string e
        {
            get { return this._e; }
        }
        public string Cf
        {
            get { return this._cf; }
        }
        public string p
        {
            get { return this._p; }
        }
    }

    /// <summary>
    /// Row of six text values that shares the Height and p names with the class above, though
    /// nothing links the two or checks that they agree.
    /// </summary>
    class Fig622_A_DesignWindForces
    {
        private string _height = string.Empty;
        private string _area = string.Empty;
        private string _p = string.Empty;
        private string _force = string.Empty;
        private string _shear = string.Empty;
        private string _moment = string.Empty;

        /// <summary>
        /// Values are stored unchanged; nothing checks Force, Shear or Moment against Area or p.
        /// </summary>
        public Fig622_A_DesignWindForces(string Height, string Area, string p, string Force, string Shear,
                                            string Moment)
        {
            this._height = Height;
            this._area = Area;
            this._p = p;
            this._force = Force;
            this._shear = Shear;
            this._moment = Moment;
        }

        public string Height
        {
            get { return this._height; }
        }
        public string Area
        {
            get { return this._area; }
        }
        public string p
        {
            get { return this._p; }
        }
        public string Force
        {
            get { return this._force; }
        }
        public string Shear
        {
            get { return this._shear; }
        }
        public string Moment
        {
            get { return this._moment; }
        }

    }
}
