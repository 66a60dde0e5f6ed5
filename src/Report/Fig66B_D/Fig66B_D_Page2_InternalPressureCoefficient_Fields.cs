/*
 * Holds one row of internal pressure coefficient text for a report page as six strings, set once
 * through the constructor and read back through matching getters.
 */
#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page2_InternalPressureCoefficient
    ///</summary>
    internal class Fig66B_D_Page2_InternalPressureCoefficient_Fields
    {
        //data fieldses
        private string _heading;
        /// <summary>
        /// Values are stored as text exactly as the caller formatted them, so no number parsing or
        /// rounding happens here and a null argument is kept as null.
        /// </summary>
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _ri;
        private string _gcpiPlus1;
        private string _gcpiMinus1;

        /// <summary>
        /// Every parameter is a string, so swapping two arguments still compiles; callers must pass
        /// them in this declared order.
        /// </summary>
        public Fig66B_D_Page2_InternalPressureCoefficient_Fields(string heading, string gcpiPlus, string gcpiMinus, string ri, string gcpiPlus1, string gcpiMinus1)
	    {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
	    }

        public string Heading
        {
            get
            {
                return _heading;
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

        public string Ri
        {
            get
            {
                return _ri;
            }
        }

        public string GcpiPlus1
        {
            get
            {
                return _gcpiPlus1;
            }
        }

        public string GcpiMinus1
        {
            get
            {
                return _gcpiMinus1;
            }
        }
    }
}

#pragma warning restore 1591
