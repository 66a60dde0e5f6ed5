/*
 * Holds one display row as settable strings: a Case label plus the Kz through F values, with no
 * parsing or checks.
 */
using System.Windows.Controls;

namespace WindAnalysis.Report.Fig620_A
{
	class Fig620_A_Case
	{
		public string Case { get; set; }
		public string Kz { get; set; }
		public string K3 { get; set; }
		public string Kzt { get; set; }
		public string Kd { get; set; }
		public string qh { get; set; }
		public string Cf { get; set; }
		public string p { get; set; }
		public string F { get; set; }
	}
}
