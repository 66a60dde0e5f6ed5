/*
 * Row for the second parapet table, with the same columns as the first: zone, coefficient, Kp,
 * Kpt, Qp, the internal coefficient pair and the positive and negative pressures, as strings.
 */
namespace WindAnalysis.Report.Fig30_4_6
{
    public class Fig30_4_6_SubReport_ParapetTable2_Fields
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
