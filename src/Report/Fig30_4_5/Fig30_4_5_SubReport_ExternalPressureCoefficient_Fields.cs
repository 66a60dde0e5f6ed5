using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig30_4_5
{
    // Subreport for External Pressure 

    public class Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields
    {
        // The string for the fields in the report
        public string Zone { get; set; }
        /// <summary>
        /// Every value is a preformatted string, so the report prints it as given and does no
        /// numeric formatting of its own.
        /// </summary>
        public string Area { get; set; }
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
    }
}
