/*
 * Holds one row of report values for this figure as nine strings fixed at construction. Each
 * read-only property returns its field unchanged, so a row cannot be altered after it is built.
 */
using System;

namespace WindAnalysis.Report.Fig29_4_1
{
    class Fig29_4_1_Region
    {
        #region "Class Variables"
            /// <summary>
            /// The String.Empty defaults never show through, because the constructor assigns every
            /// field. A null argument therefore surfaces as a null property.
            /// </summary>
            string _region = String.Empty;
            string _kz = String.Empty;
            string _k3 = String.Empty;
            string _kzt = String.Empty;
            string _kd = String.Empty;
            string _qh = String.Empty;
            string _cf = String.Empty;
            string _p = String.Empty;
            string _f = String.Empty;
        #endregion
        #region "Constructor"
            /// <summary>
            /// Arguments are taken in column order, Region first and F last, so callers must pass
            /// them in that sequence. Values are stored as given, with no parsing or checks.
            /// </summary>
            public Fig29_4_1_Region(string Region, string Kz, string K3, string Kzt, string Kd, string qh,
                string Cf, string p, string F)
            {
                _region = Region;
                _kz = Kz;
                _k3 = K3;
                _kzt = Kzt;
                _kd = Kd;
                _qh = qh;
                _cf = Cf;
                _p = p;
                _f = F;
            }
        #endregion
        #region "Properties"
            public string Region
            {
                get { return _region; }
            }
            public string Kz
            {
                get { return _kz; }
            }
            public string K3
            {
                get { return _k3; }
            }
            public string Kzt
            {
                get { return _kzt; }
            }
            public string Kd
            {
                get { return _kd; }
            }
            public string qh
            {
                get { return _qh;}
            }
            public string Cf
            {
            	get{ return _cf;}
            }
            public string p
            {
                get { return _p; }
            }
            public string F
            {
                get { return _f; }
            }
        #endregion
    }
}
