/*
 * Holds one row of the second design wind pressure subreport table as preformatted strings; the
 * report binds to these property names.
 */
namespace WindAnalysis.Report.Fig617_D
{
    /// <summary>
    /// Mirrors the first table's row but carries GCpPlus in place of GCpMinus.
    /// </summary>
    public class Fig617_D_SubReport_DesignWindPressure2_Fields
    {
        public string Zone { get; set; }
        public string Q_qh { get; set; }
        public string QiPlus_qh { get; set; }
        public string QiMinus_qh { get; set; }
        public string GCpPlus { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }
}
