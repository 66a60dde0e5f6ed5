/*
 * Holds one row of the design wind forces table as six strings. The constructor stores them and
 * read-only properties return them unchanged, so callers must format any numbers before
 * construction.
 */
namespace WindAnalysis.Report.Fig67B_G
{
    class Fig67B_G_DesignWindForces_Fields
    {
        private string _height,  _area, _p, _force, _shear, _moment;

        /// <summary>
        /// Arguments are stored exactly as given, and null is kept without substitution.
        /// </summary>
        public Fig67B_G_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
        {
            this._height = height;
            this._area = area;
            this._p = p;
            this._force = force;
            this._shear = shear;
            this._moment = moment;
        }

        public string Height { get { return _height; } }
        public string Area { get { return _area; } }
        public string P { get { return _p; } }
        public string Force { get { return _force; } }
        public string Shear { get { return _shear; } }
        public string Moment { get { return _moment; } }
    }
}
