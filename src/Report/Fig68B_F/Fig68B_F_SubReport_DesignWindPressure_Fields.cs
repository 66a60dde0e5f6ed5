/*
 * Holds one row of the design wind pressure sub-report as ready-made strings. No property
 * computes, converts or checks anything, so callers fill each value in display form.
 */
namespace WindAnalysis.Report.Fig68B_F {
    public class Fig68B_F_SubReport_DesignWindPressure_Fields {
        public string RoofLocation { get; set; }
        public string Q_qh { get; set; }
        public string QiPlus_qh { get; set; }
        public string QiMinus_qh { get; set; }
        public string GCp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }
}
