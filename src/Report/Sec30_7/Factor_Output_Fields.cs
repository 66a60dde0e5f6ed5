/*
 * Holds one report row of four text values, set once by the constructor and read back through
 * getters, with nothing parsed or computed here.
 */
namespace WindAnalysis.Report.Sec30_7
{
    class Factor_Output_Fields
    {
        private string _Location = string.Empty;
        private string _Area = string.Empty;
        private string _Factor = string.Empty;
        private string _OverhangFactor = string.Empty;

        /// <summary>
        /// Arguments are stored as given, so a null argument replaces the empty-string default and
        /// the matching property returns null.
        /// </summary>
        public Factor_Output_Fields(string Location, string Area, string Factor, string OverhangFactor)
        {
            _Location = Location;
            _Area = Area;
            _Factor = Factor;
            _OverhangFactor = OverhangFactor;
        }

        public string Location { get { return _Location; } }
        public string Area { get { return _Area; } }
        public string Factor { get { return _Factor; } }
        public string OverhangFactor { get { return _OverhangFactor; } }
    }
}
