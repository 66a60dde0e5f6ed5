/*
 * Holds string values for a roof overhang pressure entry, which carries only a negative GCp and a
 * single pressure.
 */
namespace WindAnalysis.Report.Fig27_4_3_CAC
{
    public class F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields 
    {
        public F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields()
        {
            
        }

        public string Zone { get; set; }
        public string Q_qh {get;set;}
        public string GCpMinus {get;set;}
        public string P { get; set; }

    }
}
