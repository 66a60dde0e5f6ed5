/*
 * Row for the dome design pressure table. It holds the angle band, qhDf, the two internal velocity
 * pressures, the external and internal coefficient pairs and the four P1 and P2 results, all as
 * strings filled in by the report class.
 */
namespace WindAnalysis.Report.Fig30_4_7
{
    public class Fig30_4_7_SubReport_DesignWindPressure_Fields
    {
        public string Angle { get; set; }
        public string Qhdf { get; set; }
        public string Qi_minus { get; set; }
        public string Qi_plus { get; set; }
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
