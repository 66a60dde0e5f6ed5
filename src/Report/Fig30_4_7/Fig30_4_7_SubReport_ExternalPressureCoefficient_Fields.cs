/*
 * Row for the dome external coefficient table: an angle band and its positive and negative
 * coefficient.
 */
namespace WindAnalysis.Report.Fig30_4_7
{
    public class Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields
    {
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
    }
}
