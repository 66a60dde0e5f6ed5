/*
 * Holds four strings (Surface, Lb, Cp and UseWith), set once by the constructor and readable only
 * through getters.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields
    {
        /// <summary>
        /// No parsing happens here. Lb and Cp arrive and leave as text, so any number formatting
        /// belongs to the caller.
        /// </summary>
        public Fig27_4_3_SimpleG_Page4_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        private string _surface;
        public string Surface
        {
            get { return _surface; }
        }
        private string _lb;
        public string Lb
        {
            get { return _lb; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _useWith;
        public string UseWith
        {
            get { return _useWith; }
        }
    }
}
