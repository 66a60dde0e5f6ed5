using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig30_4_5
{
    // Subreport for Design Wind Pressure 

    public class Fig30_4_5_SubReport_DesignWindPressure_Fields
    {
        // The string for the fields in the report
        public string Zone { get; set; }
        public string Qh { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        /// <summary>
        /// The P1 and P2 pairs each hold one printed pressure; the Plus and Minus suffixes follow
        /// the GCp sign columns above.
        /// </summary>
        public string P1Plus { get; set; }
        public string P2Plus { get; set; }
        public string P1Minus { get; set; }
        public string P2Minus { get; set; }
    }
}
