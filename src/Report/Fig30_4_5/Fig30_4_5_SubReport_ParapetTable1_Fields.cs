using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig30_4_5
{
    // Subreport for Parapet 

    public class Fig30_4_5_SubReport_ParapetTable1_Fields
    {
        // The string for the fields in the report
        public string Zone { get; set; }
        public string GCp { get; set; }
        /// <summary>
        /// Rows carry display strings only; any rounding or units must be applied before the row is
        /// filled.
        /// </summary>
        public string Kp { get; set; }
        public string Kpt { get; set; }
        public string Qp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }
}
