/*
 * Holds one parapet table row as display strings: a zone, its coefficients, Kp, Kpt and Qp, and
 * paired plus and minus values.
 */
namespace WindAnalysis.Report.Fig617_D
{
    /// <summary>
    /// Same properties as the second parapet table's row, so both tables can share one column
    /// layout.
    /// </summary>
    public class Fig617_D_SubReport_ParapetTable1_Fields
    {
        public string Zone { get; set; }
        public string GCp { get; set; }
        public string Kp { get; set; }
        public string Kpt { get; set; }
        public string Qp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }
}
