/*
 * Holds one wall-pressure-coefficient row for page 5 as four strings: the surface, its Lb value,
 * its Cp and the text saying what it is used with. The constructor sets them once, and getters
 * only read them afterwards.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields
    {
        String _surface;
        String _lb;
        String _cp;
        String _useWith;

        public Fig27_4_3_RationalG_Page5_WallPressureCoefficient_Fields(String surface, String lb, String cp, String useWith)
        {
            this._surface = surface;
            this._lb = lb;
            this._cp = cp;
            this._useWith = useWith;
        }

        public String Surface { get { return _surface; } }
        public String Lb { get { return _lb; } }
        public String Cp { get { return _cp; } }
        public String UseWith { get { return _useWith; } }
    }
}
