/*
 * Holds one row of a design wind forces table, with each column kept as a display-ready string.
 * Values are fixed by the constructor and read back through getter-only properties, which a report
 * data source can read by name.
 */
namespace WindAnalysis.Report.TableSpecialD_F
{
    /// <summary>
    /// Design Wind Forces for TableSpecialD_F
    /// </summary>
    class TableSpecialD_F_DesignWindForces
    {

        private string _height = string.Empty;
        private string _area = string.Empty;
        private string _p = string.Empty;
        private string _force = string.Empty;
        private string _shear = string.Empty;
        private string _moment = string.Empty;

        /// <summary>
        /// Arguments are stored unchanged, with no parsing or checks, so the caller must do any
        /// number formatting and unit handling.
        /// </summary>
        public TableSpecialD_F_DesignWindForces(string Height, string Area, string p, string Force, string Shear,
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
            get { return _height; }
        }

        public string Area
        {
            get { return _area; }
        }

        public string p
        {
            get { return _p; }
        }

        public string Force
        {
            get { return _force; }
        }

        public string Shear
        {
            get { return _shear; }
        }

        public string Moment
        {
            get { return _moment; }
        }

    }

}
