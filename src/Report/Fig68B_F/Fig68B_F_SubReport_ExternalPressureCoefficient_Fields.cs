/*
 * Carries one row of the external pressure coefficient table as plain strings, keeping positive,
 * negative and single GCp values side by side.
 */
namespace WindAnalysis.Report.Fig68B_F {
    public class Fig68B_F_SubReport_ExternalPressureCoefficient_Fields {
        public string Zone { get; set; }
        public string Area { get; set; }
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCp { get; set; }
    }
}
