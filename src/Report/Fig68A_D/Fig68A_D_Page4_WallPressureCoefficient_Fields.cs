/*
 * Stores one row of a wall pressure coefficient table as four strings: the surface, Lb, Cp and the
 * use-with text. They are fixed at construction and exposed read-only. Values are kept exactly as
 * given, with no parsing, trimming or null handling.
 */
namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Page4_WallPressureCoefficient_Fields
    {
        #region Fields
        private string _surface;
        private string _lb;
        private string _cp;
        private string _useWith;
        #endregion

        #region Constructor
        public Fig68A_D_Page4_WallPressureCoefficient_Fields(string surface,
            string lb,
            string cp,
            string useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }
        #endregion

        #region Properties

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


        #endregion
    }
}
