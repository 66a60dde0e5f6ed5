/*
 * A row of strings for the second parapet subreport table. It has the same nine settable
 * properties as ParapetTable1_Fields.
 */
namespace WindAnalysis.Report.Fig611_D
    {
    public class Fig611_D_SubReport_ParapetTable2_Fields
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
