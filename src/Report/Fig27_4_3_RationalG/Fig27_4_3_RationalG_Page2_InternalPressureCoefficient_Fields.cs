/*
 * Carries one internal-pressure-coefficient row for page 2 as six strings: a heading, two positive
 * and negative coefficient pairs, and Ri. The constructor copies the arguments into fields that
 * only getters expose. A row therefore cannot change once built, and any number formatting must
 * happen before construction.
 */
using System;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields
    {
        private String _heading;

        private String _gcpiPlus;
        private String _gcpiMinus;
        private String _ri;
        private String _gcpiPlus1;
        private String _gcpiMinus1;

        public Fig27_4_3_RationalG_Page2_InternalPressureCoefficient_Fields(String heading, String gcpiPlus, String gcpiMinus, String ri, String gcpiPlus1, String gcpiMinus1)
        {
            _heading = heading;

            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }

        public String Heading { get { return _heading; } }

        public String GcpiPlus { get { return _gcpiPlus; } }
        public String GcpiMinus { get { return _gcpiMinus; } }
        public String Ri { get { return _ri; } }
        public String GcpiPlus1 { get { return _gcpiPlus1; } }
        public String GcpiMinus1 { get { return _gcpiMinus1; } }
    }
}
