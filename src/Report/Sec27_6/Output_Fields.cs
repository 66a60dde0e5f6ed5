/*
 * An immutable holder for three text values, a location and two pressures, that are fixed at
 * construction and exposed through get-only properties.
 */
using System;

namespace WindAnalysis.Report.Sec27_6
{
    class Output_Fields
    {
        String _Location = String.Empty;
        String _TablePressure = String.Empty;
        String _AdjustedPressure = String.Empty;

        /// <summary>
        /// The constructor stores the arguments as given, so a null passed in replaces the
        /// String.Empty defaults.
        /// </summary>
        public Output_Fields(String Location, String TablePressure, String AdjustedPressure)
        {
            _Location = Location;
            _TablePressure = TablePressure;
            _AdjustedPressure = AdjustedPressure;
        }

        public String Location
        {
            get { return _Location; }
        }

        public String TablePressure
        {
            get { return _TablePressure; }
        }

        public String AdjustedPressure
        {
            get { return _AdjustedPressure; }
        }

    }
}
