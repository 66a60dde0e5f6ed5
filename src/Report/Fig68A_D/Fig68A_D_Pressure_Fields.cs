/*
 * Holds one pressure table entry as ten strings: a header, the velocity pressures, G, Cp, the
 * paired internal coefficients and the paired resulting pressures. Unlike the other row types
 * here, its fields carry no access modifier, which in C# makes them private. The get-only
 * properties therefore remain the only way to read them. Values are stored exactly as passed, so
 * the plus/minus pairs agree only if the caller keeps them aligned.
 */
namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Pressure_Fields
    {
        #region Fields
        string _header;
        string _q;
        string _qiPlus;
        string _qiMinus;
        string _g;
        string _cp;
        string _gcpiPlus;
        string _gcpiMinus;
        string _pPlus;
        string _pMinus;
        #endregion

        #region Constructor
        /// <summary>
        /// The header is the first of ten parameters of the same type. Shifting the arguments by
        /// one position moves every later value into its neighbour's property without a compile
        /// error.
        /// </summary>
        public Fig68A_D_Pressure_Fields(string header,
                                        string q,
                                        string qiPlus,
                                        string qiMinus,
                                        string g,
                                        string cp,
                                        string gcpiPlus,
                                        string gcpiMinus,
                                        string pPlus,
                                        string pMinus)
        {

            _header = header;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _cp = cp;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;

        }
        #endregion

        #region Properties



        public string Header
        {
            get { return _header; }
        }

        public string Q
        {
            get { return _q; }
        }

        public string QiPlus
        {
            get { return _qiPlus; }
        }

        public string QiMinus
        {
            get { return _qiMinus; }
        }

        public string G
        {
            get { return _g; }
        }

        public string Cp
        {
            get { return _cp; }
        }

        public string GcpiPlus
        {
            get { return _gcpiPlus; }
        }

        public string GcpiMinus
        {
            get { return _gcpiMinus; }
        }

        public string PPlus
        {
            get { return _pPlus; }
        }

        public string PMinus
        {
            get { return _pMinus; }
        }
        #endregion
    }
}
