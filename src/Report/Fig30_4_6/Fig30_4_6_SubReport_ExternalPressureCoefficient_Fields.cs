/*
 * Row for the external pressure coefficient table: zone, area, angle and the positive and negative
 * coefficient, as display strings.
 */
namespace WindAnalysis.Report.Fig30_4_6
{
    public class Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields
    {
        public string Zone { get; set; }
        public string Area { get; set; }
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
    }
}
