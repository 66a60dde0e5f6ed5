/*
 * Row shape for the ExternalPressureCoefficient data source: an angle range with its formatted GCp
 * pair.
 */
using System.Windows;
using System.Windows.Controls;

namespace WindAnalysis.Report.Fig616A_G
{
    public class Fig616A_G_SubReport_ExternalPressureCoefficient_Fields
    {
        public string Angle
        { get; set; }
        public string GCpPlus
        { get; set; }
        public string GCpMinus
        { get; set; }
    }
}
