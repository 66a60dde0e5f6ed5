/*
 * Holds one row of the design wind force table as already formatted text (height, area, p, force,
 * shear and moment), set by the constructor and read back through getters with no parsing, checks
 * or arithmetic.
 */
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig621_F
{
    internal class Fig621_F_DesignWindForces
    {
        public Fig621_F_DesignWindForces(string Height, string Area, string p, string Force, string Shear, string Moment)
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

        /// <summary>
        /// The empty defaults never survive construction, since the constructor assigns every
        /// field; a getter returns whatever was passed in, null included.
        /// </summary>
        private string _height = string.Empty;
        private string _area = string.Empty;
        private string _p = string.Empty;
        private string _force = string.Empty;
        private string _shear = string.Empty;
        private string _moment = string.Empty;
    }
}
