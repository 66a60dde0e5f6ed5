/*
 * Has the same six string slots as the Page5 design wind forces class (Height, Area, P, Force,
 * Shear, Moment), but it is a separate type, so one cannot be passed where the other is expected.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields
    {
        /// <summary>
        /// Each argument lands in its matching private field unchanged; no value is computed or
        /// checked.
        /// </summary>
        public Fig27_4_3_SimpleG_Page6_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        private string _height;
        public string Height
        {
            get { return _height; }
        }
        private string _area;
        public string Area
        {
            get { return _area; }
        }
        private string _p;
        public string P
        {
            get { return _p; }
        }
        private string _force;
        public string Force
        {
            get { return _force; }
        }
        private string _shear;
        public string Shear
        {
            get { return _shear; }
        }
        private string _moment;
        public string Moment
        {
            get { return _moment; }
        }
    }
}
