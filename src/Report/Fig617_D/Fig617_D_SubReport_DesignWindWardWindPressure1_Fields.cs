/*
 * Holds one height row of the first windward design pressure table, all as display strings, with
 * the velocity pressure inputs and the paired plus and minus results.
 */
namespace WindAnalysis.Report.Fig617_D
{
    /// <summary>
    /// Differs from the second windward row type only in naming its coefficient GCpPlus4 instead of
    /// GCpPlus5.
    /// </summary>
    public class Fig617_D_SubReport_DesignWindwardWindPressure1_Fields
    {
        public string Heights { get; set; }
        public string Kz { get; set; }
        public string Kzt { get; set; }
        public string Kd { get; set; }
        public string Q_qz { get; set; }
        public string QiPlus_qh { get; set; }
        public string QiMinus_qh { get; set; }
        public string GCpPlus4 { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }
}
