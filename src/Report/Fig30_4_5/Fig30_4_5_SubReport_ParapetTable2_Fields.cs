using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig30_4_5
{
    // Subreport for Parapet 

    public class Fig30_4_5_SubReport_ParapetTable2_Fields
    {
        // The string for the fields in the report
        public string Zone { get; set; }
        public string GCp { get; set; }
        /// <summary>
        /// Same columns as the first parapet table, so one row can be filled by the same code for
        /// either table.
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
