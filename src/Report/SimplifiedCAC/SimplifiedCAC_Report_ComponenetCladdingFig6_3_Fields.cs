/*
 * Holds one row of the Simplified CAC detail table, with every column stored as a string that is
 * already formatted for display. Values are fixed by the constructor and exposed through
 * getter-only properties, so a row cannot change after it is built. The report data source reads
 * these public properties, so their names are what the report's fields refer to.
 */
namespace WindAnalysis.Report.SimplifiedCAC
{
    /// <summary>
    /// Simplified CAC Fields
    /// </summary>
    public class SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields
    {
        /// <summary>
        /// The empty-string defaults never remain, because the constructor overwrites every field,
        /// and a null argument is stored as null.
        /// </summary>
        private string _location = string.Empty;
        private string _zone = string.Empty;
        private string _windArea = string.Empty;
        private string _pNetPlus = string.Empty;
        private string _pNetMinus = string.Empty;
        private string _adjFct = string.Empty;
        private string _i = string.Empty;
        private string _endingPPlus = string.Empty;
        private string _endingPMinus = string.Empty;

        /// <summary>
        /// Arguments are stored as given, with no parsing or checks; SimplifiedCAC passes numbers
        /// already formatted to two decimals, or "-" for a zero positive pressure.
        /// </summary>
        public SimplifiedCAC_Report_ComponenetCladdingFig6_3_Fields(
                                                    string Location,
                                                    string Zone,
                                                    string WindArea,
                                                    string PNetPlus,
                                                    string PNetMinus,
                                                    string AdjFct,
                                                    string I,
                                                    string EndingPPlus,
                                                    string EndingPMinus
                                                )
        {
            this._location = Location;
            this._zone = Zone;
            this._windArea = WindArea;
            this._pNetPlus = PNetPlus;
            this._pNetMinus = PNetMinus;
            this._adjFct = AdjFct;
            this._i = I;
            this._endingPPlus = EndingPPlus;
            this._endingPMinus = EndingPMinus;
        }


        /// <summary>
        /// Get Location property
        /// </summary>
        public string Location
        {
            // Holds either the location text from the source list or the overhang label that
            // SimplifiedCAC chooses for the row at index 5.
            get { return _location; }

        }

        /// <summary>
        /// Get Zone property
        /// </summary>
        public string Zone
        {
            get { return _zone; }
        }

        /// <summary>
        /// Get WindArea property
        /// </summary>
        public string WindArea
        {
            get { return _windArea; }

        }

        /// <summary>
        /// Get PNetPlus property
        /// </summary>
        public string PNetPlus
        {
            // Holds "-" instead of a number when the positive net pressure was zero.
            get { return _pNetPlus; }

        }

        /// <summary>
        /// Get PNetMinus property
        /// </summary>
        public string PNetMinus
        {
            get { return _pNetMinus; }

        }

        /// <summary>
        /// Get AdjFct property
        /// </summary>
        public string AdjFct
        {
            get { return _adjFct; }
        }

        /// <summary>
        /// Get I property
        /// </summary>
        public string I
        {
            get { return _i; }
        }

        /// <summary>
        /// Get EndingPPlus property
        /// </summary>
        public string EndingPPlus
        {
            // Like PNetPlus, this is "-" when the positive ending pressure was zero.
            get { return _endingPPlus; }
        }

        /// <summary>
        /// Get EndingPMinus property
        /// </summary>
        public string EndingPMinus
        {
            get { return _endingPMinus; }

        }

    }

}
