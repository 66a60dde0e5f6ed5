/*
 * Holds one page 5 wall pressure block as ten display strings: a header, q and the qi pair, G, Cp,
 * the GCpi pair and the plus/minus pressures. The values are stored once and read back unchanged.
 */
namespace WindAnalysis.Report.Fig67B_G
{
    class Fig67B_G_Page5_WallPressure_Fields
    {
        private string _header, _q, _qiPlus, _qiMinus, _g, _cp, _gcpiPlus, _gcpiMinus, _pPlus, _pMinus;

        /// <summary>
        /// The one-line block assigns each field from the parameter of the same name. Arguments,
        /// including null, are kept exactly as passed.
        /// </summary>
        public Fig67B_G_Page5_WallPressure_Fields(string header, string q, string qiPlus, string qiMinus, string g, string cp, string gcpiPlus, string gcpiMinus, string pPlus, string pMinus)
        {
            this._header = header;
            this._q = q; this._qiPlus = qiPlus; this._qiMinus = qiMinus; this._g = g; this._cp = cp; this._gcpiMinus = gcpiMinus; this._gcpiPlus = gcpiPlus; this._pPlus = pPlus; this._pMinus = pMinus;
        }
        public string Header { get { return this._header; } }
        public string Q { get { return this._q; } }
        public string QiPlus { get { return this._qiPlus; } }
        public string QiMinus { get { return this._qiMinus; } }
        public string G { get { return this._g; } }
        public string Cp { get { return this._cp; } }
        public string GcpiPlus { get { return this._gcpiPlus; } }
        public string GcpiMinus { get { return this._gcpiMinus; } }
        public string PPlus { get { return this._pPlus; } }
        public string PMinus { get { return this._pMinus; } }
    }
}
