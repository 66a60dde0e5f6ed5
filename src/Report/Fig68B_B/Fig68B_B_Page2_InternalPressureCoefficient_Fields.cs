/*
 * Carries a heading, two pairs of plus and minus values and an Ri value as strings for one report
 * section. The constructor stores them once and the getters return them unchanged, so an instance
 * never changes after it is created.
 */
using System;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_Page2_InternalPressureCoefficient_Fields
    {
        private String _heading;
        private String _gcpiPlus;
        private String _gcpiMinus;
        private String _ri;
        private String _gcpiPlus1;
        private String _gcpiMinus1;

        /// <summary>
        /// The second plus/minus pair is a separate slot and is not derived from GcpiPlus and
        /// GcpiMinus, so the caller must supply all six values in this parameter order.
        /// </summary>
        public Fig68B_B_Page2_InternalPressureCoefficient_Fields(String heading,
                                                                 String gcpiPlus,
                                                                 String gcpiMinus,
                                                                 String ri,
                                                                 String gcpiPlus1,
                                                                 String gcpiMinus1)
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
