/*
 * Holds one row of the design wind pressure table as text: height, Kz, K3, Kzt, Kd, qz, diameter,
 * Cf and p. Values are set once by the constructor and only read back, so callers must format
 * numbers before building a row, and no value here is recomputed from the others.
 */
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig621_F
{
    internal class Fig621_F_DesignWindPressure
    {
        /// <summary>
        /// All nine parameters are strings in a fixed order, so swapping two arguments still
        /// compiles and just shows values under the wrong headings.
        /// </summary>
        public Fig621_F_DesignWindPressure(string Height, string Kz, string K3, string Kzt, string Kd, string qz, string Dia, string Cf, string p)
        {
            this._height = Height;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qz = qz;
            this._dia = Dia;
            this._cf = Cf;
            this._p = p;
        }

        public string Height
        {
            get { return _height; }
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

        public string qz
        {
            get { return _qz; }
        }

        public string Dia
        {
            get { return _dia; }
        }

        public string Cf
        {
            get { return _cf; }
        }

        public string p
        {
            get { return _p; }
        }

        private string _height = string.Empty;
        private string _kz = string.Empty;
        private string _k3 = string.Empty;
        private string _kzt = string.Empty;
        private string _kd = string.Empty;
        private string _qz = string.Empty;
        private string _dia = string.Empty;
        private string _cf = string.Empty;
        private string _p = string.Empty;
    }
}
