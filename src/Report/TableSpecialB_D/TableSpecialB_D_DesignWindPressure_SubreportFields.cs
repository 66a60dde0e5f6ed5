/*
 * Holds one row of the design wind pressure subreport as eight strings: Height, Kz, K3, Kzt, Kd,
 * qz, Cf and p. Every value is set by the constructor and exposed through a get-only property, so
 * a row cannot change after it is built, and any number formatting has to be done before the
 * values are passed in.
 */
namespace WindAnalysis.Report.TableSpecialB_D
{
    class TableSpecialB_D_DesignWindPressure_SubreportFields
    {
        /// <summary>
        /// The constructor always overwrites these string.Empty defaults, so a null argument is
        /// stored as null rather than falling back to empty.
        /// </summary>
        private string _height=string.Empty;        
        private string _kz=string.Empty;
        private string _k3=string.Empty;
        private string _kzt = string.Empty;
        private string _kd=string.Empty;
        private string _qz=string.Empty;
        private string _cf=string.Empty;
        private string _p=string.Empty;

        /// <summary>
        /// All eight parameters share one type, so passing two of them in swapped order still
        /// compiles and silently puts values in the wrong columns.
        /// </summary>
        public TableSpecialB_D_DesignWindPressure_SubreportFields
            (string Height,string Kz,string K3,string Kzt,string Kd,string qz,string Cf,string p)
        {
            _height = Height;           
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qz = qz;
            _cf = Cf;
            _p = p;
        }

        public string Height
        {
            get 
            {
                return _height;
            }
        }
       
        public string Kz
        {
            get 
            {
                return _kz;
            }
        }
        public string K3
        {
            get
            {
                return _k3;
            }
        }
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }
        public string Kd
        {
            get
            {
                return _kd;
            }
        }
        public string qz
        {
            get
            {
                return _qz;
            }
        }
        public string Cf
        {
            get
            {
                return _cf;
            }
        }
        public string p
        {
            get
            {
                return _p;
            }
        }
    }
}
