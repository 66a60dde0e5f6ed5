/*
 * Holds one row of design wind force output as six preformatted strings for height, area, p,
 * force, shear and moment. The values are fixed at construction and read back through read-only
 * properties with no further processing.
 */
using System;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_DesignWindForces_Fields
    {
        private String _height;
        private String _area;
        private String _p;
        private String _force;
        private String _shear;
        private String _moment;

        /// <summary>
        /// Every parameter is a String, so arguments passed out of order still compile and put
        /// values in the wrong columns; null is stored as given.
        /// </summary>
        public Fig68B_B_DesignWindForces_Fields(String height,
                                                String area,
                                                String p,
                                                String force,
                                                String shear,
                                                String moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public String Height { get { return _height; } }
        public String Area { get { return _area; } }
        public String P { get { return _p; } }
        public String Force { get { return _force; } }
        public String Shear { get { return _shear; } }
        public String Moment { get { return _moment; } }
    }
}
