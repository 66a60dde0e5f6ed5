/*
 * Holds one row of a force table as six preformatted strings: height, area, p, force, shear and
 * moment. They are set in the constructor and read through get-only properties.
 * Fig68C_F_Page6_DesignWindForces_Fields has the same shape but is a separate type, so a row of
 * one cannot be passed where the other is expected.
 */
namespace WindAnalysis.Report.Fig68C_F
{
    class Fig68C_F_Page7_DesignWindForces_Fields
    {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        public Fig68C_F_Page7_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height { get { return _height; } }
        public string Area { get { return _area; } }
        public string P { get { return _p; } }
        public string Force { get { return _force; } }
        public string Shear { get { return _shear; } }
        public string Moment { get { return _moment; } }
    }
}
