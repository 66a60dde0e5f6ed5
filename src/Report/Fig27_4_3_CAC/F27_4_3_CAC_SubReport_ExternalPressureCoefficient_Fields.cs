/*
 * Holds string values for an external pressure coefficient entry, namely a zone, area and angle
 * along with positive, negative and single GCp values.
 */
namespace WindAnalysis.Report.Fig27_4_3_CAC
{
    public class F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields 
    {
        public F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields()
        {
            
        }

        public string Zone { get; set; }
        public string Area { get; set; }
        public string Angle { get; set; }

        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCp { get; set; }
    }
}
