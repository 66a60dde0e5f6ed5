/*
 * Row shape bound to the DesignWindPressure data source: one instance per angle range, with every
 * value preformatted as a string, P1 columns using the positive internal coefficient and P2
 * columns the negative one.
 */
using System.Windows;
using System.Windows.Controls;

namespace WindAnalysis.Report.Fig616A_G
{
    public class Fig616A_G_SubReport_DesignWindPressure_Fields
    {
        public string Angle
        { get; set; }
        public string Qhdf
        { get; set; }
        public string Qh
        { get; set; }
        public string GCpPlus
        { get; set; }
        public string GCpMinus
        { get; set; }
        public string GCpiPlus
        { get; set; }
        public string GCpiMinus
        { get; set; }
        public string P1Plus
        { get; set; }
        public string P2Plus
        { get; set; }
        public string P1Minus
        { get; set; }
        public string P2Minus
        { get; set; }
    }
}
