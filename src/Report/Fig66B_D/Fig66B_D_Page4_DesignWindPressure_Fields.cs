/*
 * Carries one surface row of design wind pressure figures for a report page as ten strings fixed
 * at construction and exposed through getter-only properties, with no calculation of its own; the
 * plus and minus values come in pairs that the caller fills.
 */
#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page4_DesignWindPressure
    ///</summary>
    internal class Fig66B_D_Page4_DesignWindPressure_Fields
    {

        //data fieldses
        private string _surface;
        /// <summary>
        /// Fields are assigned only in the constructor, so an instance does not change after it is
        /// built.
        /// </summary>
        private string _cp;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _g;
        private string _pPlus;
        private string _pMinus;

        /// <summary>
        /// All ten parameters are strings, so arguments given in the wrong order compile without
        /// complaint; keep each plus value before its minus partner, as this signature lists them.
        /// </summary>
        public Fig66B_D_Page4_DesignWindPressure_Fields(string surface, string cp, string gcpiPlus, string gcpiMinus, string q, string qiPlus, string qiMinus, string g, string pPlus, string pMinus)
        {
            _surface = surface;
            _cp = cp;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _pPlus = pPlus;
            _pMinus = pMinus;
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

        public string GcpiPlus
        {
            get
            {
                return _gcpiPlus;
            }
        }

        public string GcpiMinus
        {
            get
            {
                return _gcpiMinus;
            }
        }

        public string Q
        {
            get
            {
                return _q;
            }
        }

        public string QiPlus
        {
            get
            {
                return _qiPlus;
            }
        }

        public string QiMinus
        {
            get
            {
                return _qiMinus;
            }
        }

        public string G
        {
            get
            {
                return _g;
            }
        }

        /// <summary>
        /// PPlus and PMinus return the text passed in, unchecked against the other fields of the
        /// row.
        /// </summary>
        public string PPlus
        {
            get
            {
                return _pPlus;
            }
        }

        public string PMinus
        {
            get
            {
                return _pMinus;
            }
        }
    }
}

#pragma warning restore 1591
