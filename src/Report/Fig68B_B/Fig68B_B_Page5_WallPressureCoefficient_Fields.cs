/*
 * Holds one row of a wall pressure coefficient table as four strings (surface, Lb, Cp and a
 * UseWith entry), set once and read back unchanged.
 */
using System;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_Page5_WallPressureCoefficient_Fields
    {
        private String _surface;
        private String _lb;
        private String _cp;
        private String _useWith;

        /// <summary>
        /// Values are stored without checks, so a null or empty argument shows up as such in the
        /// row.
        /// </summary>
        public Fig68B_B_Page5_WallPressureCoefficient_Fields(String surface,
                                                                String lb,
                                                                String cp,
                                                                String useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        public String Surface { get { return _surface; } }
        public String Lb { get { return _lb; } }
        public String Cp { get { return _cp; } }
        public String UseWith { get { return _useWith; } }
    }
}
