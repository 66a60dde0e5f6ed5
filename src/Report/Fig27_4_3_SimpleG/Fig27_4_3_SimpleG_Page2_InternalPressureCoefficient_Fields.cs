/*
 * Holds a heading and five more text values (GcpiPlus, GcpiMinus, Ri, GcpiPlus1, GcpiMinus1). Each
 * value is set once in the constructor and read back through a getter-only property, so an
 * instance cannot change after it is built.
 */
namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields
    {
        /// <summary>
        /// Arguments are stored exactly as given, with no parsing or checks; a null or empty string
        /// is kept and returned unchanged.
        /// </summary>
        public Fig27_4_3_SimpleG_Page2_InternalPressureCoefficient_Fields(string heading, string gcpiPlus, string gcpiMinus, string ri, string gcpiPlus1, string gcpiMinus1)
        {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }

        private string _heading;
        public string Heading
        {
            get { return _heading; }
        }
        private string _gcpiPlus;
        public string GcpiPlus
        {
            get { return _gcpiPlus; }
        }
        private string _gcpiMinus;
        public string GcpiMinus
        {
            get { return _gcpiMinus; }
        }
        private string _ri;
        public string Ri
        {
            get { return _ri; }
        }
        private string _gcpiPlus1;
        public string GcpiPlus1
        {
            get { return _gcpiPlus1; }
        }
        private string _gcpiMinus1;
        public string GcpiMinus1
        {
            get { return _gcpiMinus1; }
        }
    }
}
