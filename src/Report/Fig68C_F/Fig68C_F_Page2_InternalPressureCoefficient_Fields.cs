/*
 * Stores six strings for one report section: a heading, the Ri text and two plus/minus pairs. All
 * are set once in the constructor and then only read through get-only properties.
 */
namespace WindAnalysis.Report.Fig68C_F
{
    class Fig68C_F_Page2_InternalPressureCoefficient_Fields
    {
        private string _heading;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _ri;
        private string _gcpiPlus1;
        private string _gcpiMinus1;

        /// <summary>
        /// Nothing is parsed, checked or trimmed, so null or empty strings come back unchanged from
        /// the getters. The caller must format numbers before it builds the object.
        /// </summary>
        public Fig68C_F_Page2_InternalPressureCoefficient_Fields(string heading, string gcpiPlus, string gcpiMinus, string ri, string gcpiPlus1, string gcpiMinus1)
        {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }

        public string Heading { get { return _heading; } }
        public string GcpiPlus { get { return _gcpiPlus; } }
        public string GcpiMinus { get { return _gcpiMinus; } }
        public string Ri { get { return _ri; } }
        public string GcpiPlus1 { get { return _gcpiPlus1; } }
        public string GcpiMinus1 { get { return _gcpiMinus1; } }
    }
}
