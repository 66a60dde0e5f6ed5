/*
 * Holds string values for a roof perimeter pressure entry, with positive and negative external and
 * internal coefficients.
 */
namespace WindAnalysis.Report.Fig27_4_3_CAC
{
    public class F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields 
    {
        public F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields()
        {
            
        }

        public string Zone { get; set; }
        public string Q_qh { get; set; }
        public string QiPlus_qh { get; set; }
        public string QiMinus_qh { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }


        /// <summary>
        /// Each sign keeps two pressures, P1 and P2, unlike the single PPlus and PMinus of the
        /// design pressure entry.
        /// </summary>
        public string P1Plus { get; set; }
        public string P2Plus { get; set; }

        public string P1Minus { get; set; }
        public string P2Minus { get; set; }


    }
}
