/*
 * A plain mutable holder of nine text values for one case row, with public setters and no checks.
 */
namespace WindAnalysis.Report.Fig620_F
{
    class Fig620_F_Case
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
