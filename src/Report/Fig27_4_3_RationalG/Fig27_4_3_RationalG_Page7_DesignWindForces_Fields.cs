/*
 * Holds one row of the page 7 design-wind-forces table, with the same six strings as the page 6
 * row: height, area, p, force, shear and moment. Nothing is computed or validated here. The
 * constructor stores the arguments, and the getters return them unchanged.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Page7_DesignWindForces_Fields
    {
        private String _height;
        private String _area;
        private String _p;
        private String _force;
        private String _shear;
        private String _moment;

        public Fig27_4_3_RationalG_Page7_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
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
