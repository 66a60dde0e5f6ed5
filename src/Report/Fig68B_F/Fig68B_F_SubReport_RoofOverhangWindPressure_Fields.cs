/*
 * Holds one roof overhang pressure row as display strings, with only a negative coefficient.
 */
namespace WindAnalysis.Report.Fig68B_F {
    public class Fig68B_F_SubReport_RoofOverhangWindPressure_Fields {
        public string Zone { get; set; }
        public string Q_qh { get; set; }
        public string GCpMinus { get; set; }
        public string P { get; set; }
    }
}
