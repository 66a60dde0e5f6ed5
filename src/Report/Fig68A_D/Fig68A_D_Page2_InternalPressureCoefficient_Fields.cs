/*
 * Holds one row of text for an internal pressure coefficient table: a heading plus five
 * already-formatted values. All six are set once through the constructor and exposed only through
 * read-only properties. Nothing is parsed, validated or recomputed, so whatever strings the caller
 * passes, null included, come back unchanged.
 */
namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Page2_InternalPressureCoefficient_Fields
    {
        #region Fields
        private string _heading;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _ri;
        private string _gcpiPlus1;
        private string _gcpiMinus1;
        #endregion

        #region Constructor
        /// <summary>
        /// Arguments map to fields by position only, so two values swapped at the call site, such
        /// as the plain and the "1" pairs, would show silently under each other's property.
        /// </summary>
        public Fig68A_D_Page2_InternalPressureCoefficient_Fields(string heading,
            string gcpiPlus,
            string gcpiMinus,
            string ri,
            string gcpiPlus1,
            string gcpiMinus1)
        {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }
        #endregion

        #region Properties

        public string Heading
        {
            get { return _heading; }
        }

        public string GcpiPlus
        {
            get { return _gcpiPlus; }
        }

        public string GcpiMinus
        {
            get { return _gcpiMinus; }
        }

        public string Ri
        {
            get { return _ri; }
        }

        public string GcpiPlus1
        {
            get { return _gcpiPlus1; }
        }

        public string GcpiMinus1
        {
            get { return _gcpiMinus1; }
        }

        #endregion
    }
}
