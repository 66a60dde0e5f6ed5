/*
 * Holds one row each for the design-wind-pressure and design-wind-force subreports. Pressure rows
 * are pure text: every column is set once by the constructor, and none can change afterwards.
 * Force rows also keep numeric values, H1, H2 and ForceValue, alongside their text columns. Shear
 * and Moment are not constructor arguments; they have setters, so they stay empty until something
 * assigns them after the row is built.
 */
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig622_B
{
    /// <summary>
    /// All fields default to string.Empty, but the constructor overwrites every one of them, so a
    /// null argument stays null rather than falling back to empty.
    /// </summary>
    class Fig622_B_DesignWindPressure_SubreportFields
    {
        private string _height = string.Empty;
        public string Height
        {
            get { return _height; }
        }

        private string _kz = string.Empty;
        public string Kz
        {
            get { return _kz; }
        }

        private string _k3 = string.Empty;
        public string K3
        {
            get { return _k3; }
        }

        private string _kzt = string.Empty;
        public string Kzt
        {
            get { return _kzt; }
        }

        private string _kd = string.Empty;
        public string Kd
        {
            get { return _kd; }
        }

        private string _qz = string.Empty;
        public string qz
        {
            get { return _qz; }
        }

        private string _e = string.Empty;
        public string e
        {
            get { return _e; }
        }

        private string _cf = string.Empty;
        public string Cf
        {
            get { return _cf; }
        }

        private string _p = string.Empty;
        public string p
        {
            get { return _p; }
        }


        /// <summary>
        /// All nine parameters are strings taken by position, so swapping two arguments still
        /// compiles and silently puts a value in the wrong column.
        /// </summary>
        public Fig622_B_DesignWindPressure_SubreportFields(string Height, string Kz, string K3, string Kzt, string Kd, string qz, string e, string Cf, string p)
        {
            _height = Height;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qz = qz;
            _e = e;
            _cf = Cf;
            _p = p;
        }
    }

    /// <summary>
    /// Besides its text columns, this row keeps floats that text alone could not provide for
    /// arithmetic.
    /// </summary>
    class Fig622_B_DesignWindForces_SubreportFields
    {
        /// <summary>
        /// _forceValue is a numeric companion to the Force text, but its setter lets it change
        /// independently, so the two can stop matching.
        /// </summary>
        float _forceValue;
        float _h1;
        float _h2;

        public float H1
        {
            get { return _h1; }
        }

        public float H2
        {
            get { return _h2; }
        }

        private string _height = string.Empty;
        public string Height
        {
            get { return _height; }
        }

        private string _area = string.Empty;
        public string Area
        {
            get { return _area; }
        }

        private string _p = string.Empty;
        public string p
        {
            get { return _p; }
        }

        private string _force = string.Empty;
        public string Force
        {
            get { return _force; }
        }

        public float ForceValue
        {
            get { return _forceValue; }
            set { _forceValue = value; }
        }

        private string _shear = string.Empty;
        public string Shear
        {
            get { return _shear; }
            // Shear and Moment are writable because the constructor never sets them.
            set { _shear = value; }
        }

        private string _moment = string.Empty;
        public string Moment
        {
            get { return _moment; }
            set { _moment = value; }
        }

        /// <summary>
        /// H1, H2 and ForceValue are stored as given, and no check ties them to the Height or Force
        /// text.
        /// </summary>
        public Fig622_B_DesignWindForces_SubreportFields(float h1, float h2, string Height, string Area, string p, string Force, float ForceValue)
        {
            _h1 = h1;
            _h2 = h2;
            _height = Height;
            _area = Area;
            _p = p;
            _force = Force;
            _forceValue = ForceValue;
        }
    }
}
