/*
 * Describes one row of a parapet table as nine strings, each with a public setter, so callers fill
 * the row after construction.
 */
namespace WindAnalysis.Report.Fig30_4_2 {
	public class Fig30_4_2_SubReport_ParapetTable1_Fields {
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
