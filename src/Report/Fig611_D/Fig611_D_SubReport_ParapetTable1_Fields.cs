/*
 * A row of strings for the first parapet subreport table. It uses auto-properties with public
 * setters, so callers fill each field after construction.
 */
namespace WindAnalysis.Report.Fig611_D
    {
    public class Fig611_D_SubReport_ParapetTable1_Fields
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
