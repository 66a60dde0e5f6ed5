/*
 * Holds six strings (Height, Area, P, Force, Shear and Moment), fixed in the constructor and
 * exposed through getter-only properties, so a built instance does not change.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields
    {
        /// <summary>
        /// Values are copied as given with no arithmetic. This class does not derive Force, Shear
        /// or Moment from Area and P, so the caller must supply figures that agree.
        /// </summary>
        public Fig27_4_3_SimpleG_Page5_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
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
