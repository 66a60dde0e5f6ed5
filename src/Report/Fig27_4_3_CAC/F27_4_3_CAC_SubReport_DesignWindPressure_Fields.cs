/*
 * Holds string values for a design wind pressure entry, pairing a roof location with q/qh, GCp,
 * internal coefficients and their pressures.
 */
namespace WindAnalysis.Report.Fig27_4_3_CAC
{
    public class F27_4_3_CAC_SubReport_DesignWindPressure_Fields 
    {
        public F27_4_3_CAC_SubReport_DesignWindPressure_Fields()
        {
            
        }

        public string RoofLocation { get; set; }
        public string Q_qh { get; set; }
        public string QiPlus_qh { get; set; }
        public string QiMinus_qh { get; set; }
        public string GCp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }

        /// <summary>
        /// The pressures are kept as strings, so no arithmetic happens in this class.
        /// </summary>
        public string PPlus { get; set; }
        public string PMinus { get; set; }

    }
}
