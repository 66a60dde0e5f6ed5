/*
 * Holds one row of a design wind-force table as six strings: height, area, p, force, shear and
 * moment. The only constructor sets every field, and the getter-only properties hand them back
 * unchanged, so a row never changes once built.
 */
namespace WindAnalysis.Report.TableSpecial_D
{
    class TableSpecial_D_DesignWindForces
    {
        string _height = string.Empty;
        string _area = string.Empty;
        string _p = string.Empty;
        string _force = string.Empty;
        string _shear = string.Empty;
        string _moment = string.Empty;

        /// <summary>
        /// Arguments are stored as given, with no parsing or checks, so callers must pass text that
        /// is already formatted; a null argument stays null and replaces the empty default.
        /// </summary>
        public TableSpecial_D_DesignWindForces(string Height, string Area, string p, string Force, string Shear, string Moment)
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
