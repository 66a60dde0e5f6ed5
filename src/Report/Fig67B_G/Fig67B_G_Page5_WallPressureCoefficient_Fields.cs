/*
 * Holds one wall pressure coefficient row: surface, L/B text, Cp and a use-with note. The strings
 * are stored at construction and returned unchanged by read-only getters, with no parsing or
 * checks.
 */
namespace WindAnalysis.Report.Fig67B_G
{
    class Fig67B_G_Page5_WallPressureCoefficient_Fields
    {
        private string _surface, _lb, _cp, _useWith;

        public Fig67B_G_Page5_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith)
        {
            this._surface = surface;
            this._lb = lb;
            this._cp = cp;
            this._useWith = useWith;
        }

        public string Surface
        {
            get { return _surface; }
        }

        public string Lb
        {
            get { return _lb; }
        }

        public string Cp
        {
            get { return _cp; }
        }

        public string UseWith
        {
            get { return _useWith; }
        }
    }
}
