/*
 * Holds one row of the external pressure coefficient table as display strings, with the positive
 * and negative GCp for a zone, area and angle.
 */
namespace WindAnalysis.Report.Fig617_D
{
    public class Fig617_D_SubReport_ExternalPressureCoefficient_Fields
    {
        public string Zone { get; set; }
        public string Area { get; set; }
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
    }
}
