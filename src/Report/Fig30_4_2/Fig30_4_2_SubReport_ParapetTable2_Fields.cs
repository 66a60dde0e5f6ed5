/*
 * Has the same nine settable string columns as the first parapet row type but is a separate class,
 * so the two types are not interchangeable.
 */
namespace WindAnalysis.Report.Fig30_4_2 {
	public class Fig30_4_2_SubReport_ParapetTable2_Fields {
		public string  Zone { get; set; }
		public string  GCp { get; set; }
		public string  Kp { get; set; }
		public string  Kpt { get; set; }
		public string  Qp { get; set; }
		public string  GCpiPlus{ get; set; }
		public string  GCpiMinus { get; set; }
		public string  PPlus { get; set; }
		public string  PMinus { get; set; }

	}
}
