/*
 * Row for the design wind pressure table: one zone's velocity pressure, its plus and minus
 * external and internal coefficients, and two positive and two negative pressures, all as
 * preformatted strings.
 */
namespace WindAnalysis.Report.Fig30_4_6
{
    public class Fig30_4_6_SubReport_DesignWindPressure_Fields
    {
        public string Zone { get; set; }
        public string Qh { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string P1Plus { get; set; }
        public string P2Plus { get; set; }
        public string P1Minus { get; set; }
        public string P2Minus { get; set; }
        
    }
}
