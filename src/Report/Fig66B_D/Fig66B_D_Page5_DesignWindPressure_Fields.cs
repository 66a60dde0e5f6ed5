/*
 * Stores one surface row of design wind pressure text for a report page in six strings, assigned
 * by the constructor and returned by getter-only properties.
 */
#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page5_DesignWindPressure
    ///</summary>
    internal class Fig66B_D_Page5_DesignWindPressure_Fields
    {
        //data fieldses
        private string _surface;
        private string _cp;
        /// <summary>
        /// UndersideCp is kept apart from Cp so a row can carry both values; neither is read or
        /// combined by this class.
        /// </summary>
        private string _undersideCp;
        private string _q;
        private string _g;
        private string _p;

        /// <summary>
        /// All six parameters are strings, so the compiler cannot catch arguments in the wrong
        /// order; follow the signature.
        /// </summary>
        public Fig66B_D_Page5_DesignWindPressure_Fields(string surface, string cp, string undersideCp, string q, string g, string p)
        {
            _surface = surface;
            _cp = cp;
            _undersideCp = undersideCp;
            _q = q;
            _g = g;
            _p = p;
        }

        public string Surface
        {
            get
            {
                return _surface;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string UndersideCp
        {
            get
            {
                return _undersideCp;
            }
        }

        public string Q
        {
            get
            {
                return _q;
            }
        }

        public string G
        {
            get
            {
                return _g;
            }
        }

        public string P
        {
            get
            {
                return _p;
            }
        }
    }
}

#pragma warning restore 1591
