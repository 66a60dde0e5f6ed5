/*
 * Holds one row of preformatted strings for the internal pressure coefficient sub-report. The
 * constructor sets every value once, and read-only properties expose them, so a report binding
 * shows the text exactly as the caller formatted it.
 */
namespace WindAnalysis.Report.Fig6_5
{
    public class Fig6_5_SubReport_InternalPressureCoefficient_Fields
    {
        /// <summary>
        /// None of these fields is reassigned after construction.
        /// </summary>
        private string _enclosureClassification;
        private string _gCpiMinus;
        private string _gCpiMinus1;
        private string _gCpiPlus;
        private string _gCpiPlus1;
        private string _ri;

        /// <summary>
        /// The parameter order differs from the field order: classification, plus, minus, Ri,
        /// plus1, minus1. Because every parameter is a string, a swapped argument compiles and
        /// silently mislabels a value in the report.
        /// </summary>
        public Fig6_5_SubReport_InternalPressureCoefficient_Fields(string sEnclosureClassification, string sGCpiPlus, string sGCpiMinus, string sRi, string sGCpiPlus1, string sGCpiMinus1)
        {
            this._enclosureClassification = sEnclosureClassification;
            this._gCpiPlus = sGCpiPlus;
            this._gCpiMinus = sGCpiMinus;
            this._ri = sRi;
            this._gCpiPlus1 = sGCpiPlus1;
            this._gCpiMinus1 = sGCpiMinus1;
        }

        public string EnclosureClassification
        {
            get
            {
                return this._enclosureClassification;
            }
        }

        public string GCpiMinus
        {
            get
            {
                return this._gCpiMinus;
            }
        }

        public string GCpiMinus1
        {
            get
            {
                return this._gCpiMinus1;
            }
        }

        public string GCpiPlus
        {
            get
            {
                return this._gCpiPlus;
            }
        }

        public string GCpiPlus1
        {
            get
            {
                return this._gCpiPlus1;
            }
        }

        public string Ri
        {
            get
            {
                return this._ri;
            }
        }
    }
}
