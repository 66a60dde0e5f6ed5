/*
 * Holds one wall row of pressure coefficient text for a report page: four strings stored by the
 * constructor and returned unchanged by getter-only properties.
 */
#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page4_WallPressureCoefficient
    ///</summary>
    internal class Fig66B_D_Page4_WallPressureCoefficient_Fields
    {
        //data fieldses
        private string _surface;
        private string _lb;
        private string _cp;
        private string _useWith;

        /// <summary>
        /// The four parameters share the string type, so their order in each call is the only thing
        /// tying a value to its property.
        /// </summary>
        public Fig66B_D_Page4_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        public string Surface
        {
            get
            {
                return _surface;
            }
        }

        public string Lb
        {
            get
            {
                return _lb;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string UseWith
        {
            get
            {
                return _useWith;
            }
        }
    }
}

#pragma warning restore 1591
