/*
 * Holds one roof perimeter wind pressure row as strings, with positive and negative coefficients
 * and two pressures for each sign. Values arrive already formatted, since no property converts or
 * validates them.
 */
namespace WindAnalysis.Report.Fig68B_F {
    public class Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields {
        public string Zone { get; set; }
        public string Q_qh { get; set; }
        public string QiPlus_qh { get; set; }
        public string QiMinus_qh { get; set; }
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
