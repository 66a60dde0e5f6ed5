/*
 * Carries one report row of four text values for a location, fixed at construction and read back
 * through get-only properties with no formatting or arithmetic applied.
 */
namespace WindAnalysis.Report.Sec30_7
{
    class Pressure_Output_Fields
    {
        private string _Location = string.Empty;
        private string _TablePressure = string.Empty;
        private string _AdjustedPressure = string.Empty;
        private string _OverhangPressure = string.Empty;

        /// <summary>
        /// Each argument overwrites its field's empty-string default exactly as passed, so a null
        /// here shows up as a null property.
        /// </summary>
        public Pressure_Output_Fields(string Location, string TablePressure, string AdjustedPressure, string OverhangPressure)
        {
            _Location = Location;
            _TablePressure = TablePressure;
            _AdjustedPressure = AdjustedPressure;
            _OverhangPressure = OverhangPressure;
        }

        public string Location { get { return _Location; } }
        public string TablePressure { get { return _TablePressure; } }
        public string AdjustedPressure { get { return _AdjustedPressure; } }
        public string OverhangPressure { get { return _OverhangPressure; } }

    }
}
