/*
 * Carries one row of report values for this figure as nine text properties. Each property is
 * freely set and read, with no parsing, checking or formatting.
 */
namespace WindAnalysis.Report.Fig29_4_1
{
    class Fig29_4_1_Case
    {
        #region "Properties"
            public string Case { set; get; }
            public string Kz { set; get; }
            public string K3 { set; get; }
            public string Kzt { set; get; }
            public string Kd { set; get; }
            public string qh { set; get; }
            public string Cf { set; get; }
            public string p { set; get; }
            public string F { set; get; }
        #endregion
    }
}
