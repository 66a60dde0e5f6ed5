using System;
using System.Windows.Controls;

namespace WindAnalysis.Report.Fig30_5_1
{
    /// <summary>
    /// Class containing fields used to design Fig30_5_1 WindAnalysis report.
    /// </summary>
    public class Fig30_5_1_Report_ComponenetCladding_Fields
    {
        #region Fields
        String _location = String.Empty;
        String _zone = String.Empty;
        String _windArea = String.Empty;
        String _pNetPlus = String.Empty;
        String _pNetMinus = String.Empty;
        String _adjFct = String.Empty;
        /// <summary>
        /// This field is never assigned by the constructor and has no property, so it always stays
        /// empty.
        /// </summary>
        String _i = String.Empty;
        String _endingPPlus = String.Empty;
        String _endingPMinus = String.Empty;
        #endregion

        /// <summary>
        /// Assign values for report.
        /// </summary>
        /// <param name="Location">Location of the WindArea on the building. type:string</param>
       /// <param name="Zone">Zone of the WindArea on the building. type:string</param>
        /// <param name="WindArea">Area of the building. type:string</param>
        /// <param name="PNetPlus">P30 + value for specified location and zone. type:string</param>
        /// <param name="PNetMinus">P30 - value for specified location and zone. type:string</param>
        /// <param name="AdjFct">Adjusted value for specified location and zone. type:string</param>
        /// <param name="EndingPPlus">Ending P+ value for specified location and zone. type:string</param>
        /// <param name="EndingPMinus">Ending P- value for specified location and zone. type:string</param>
        public Fig30_5_1_Report_ComponenetCladding_Fields(String Location, String Zone, String WindArea, String PNetPlus,
                                                         String PNetMinus, String AdjFct, String EndingPPlus, String EndingPMinus)
        {
            // Every value arrives as preformatted text, so the report prints these strings exactly
            // as given and does no number formatting of its own.
            this._location = Location;
            this._zone = Zone;
            this._windArea = WindArea;
            this._pNetPlus = PNetPlus;
            this._pNetMinus = PNetMinus;
            this._adjFct = AdjFct;
            this._endingPPlus = EndingPPlus;
            this._endingPMinus = EndingPMinus;
        }

        #region Properties
        /// <summary>
        /// Location of the WindArea on the building [Roof or OverHang].
        /// </summary>
        public String Location
        {
            // These properties are read only, so a row cannot change after it is built; the report
            // binds to them by name, and renaming one breaks the rdlc field binding.
            get
            {
                return _location;
            }
        }

        /// <summary>
        /// Zone of the WindArea on the building.
        /// </summary>
        public String Zone
        {
            get
            {
                return _zone;
            }
        }

        /// <summary>
        /// Area of the building.
        /// </summary>
        public String WindArea
        {
            get
            {
                return _windArea;
            }
        }

        /// <summary>
        /// P30 + value for specified location and zone.
        /// </summary>
        public String PNetPlus
        {
            get
            {
                return _pNetPlus;
            }
        }

        /// <summary>
        /// P30 - value for specified location and zone.
        /// </summary>
        public String PNetMinus
        {
            get
            {
                return _pNetMinus;
            }
        }

        /// <summary>
        /// Adjusted value for specified location and zone.
        /// </summary>
        public String AdjFct
        {
            get
            {
                return _adjFct;
            }
        }
        /// <summary>
        /// Ending P+ value for specified location and zone.
        /// </summary>
        public String EndingPPlus
        {
            get
            {
                return _endingPPlus;
            }
        }

        /// <summary>
        /// Ending P- value for specified location and zone.
        /// </summary>
        public String EndingPMinus
        {
            get
            {
                return _endingPMinus;
            }
        }
        #endregion
    }
}
