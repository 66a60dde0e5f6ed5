/*
 * Supplies the scalar inputs and the row type for the simplified MWFS report. The parameter class
 * holds no state: every property reads the shared global report objects when it is called, mostly
 * _GlobalReportSP. Its values therefore reflect whatever those globals hold when the report is
 * built. The fields class is a row that can't change after construction; it is filled with
 * preformatted strings and read by property name when bound as a report data source.
 */
using System;

namespace WindAnalysis.Report.SimplifiedMWFS
{
    class SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Parameters
    {
        
        /// <summary>
        /// Building Height
        /// </summary>
        public float BuildingHeight
        {
            get
            {
                // Rounds to two decimals before narrowing to float; for example, 30.456 becomes
                // 30.46. Math.Round by default sends an exact midpoint to the even neighbour.
                return Convert.ToSingle(Math.Round(WAnalysis.GlobalData._GlobalReportSP.BuildingHeight, 2));
            }
        }

        /// <summary>
        /// Roof Angle
        /// </summary> 
        public float RoofAngle
        {
            get
            {
                return Convert.ToSingle(Math.Round(WAnalysis.GlobalData._GlobalReportSP.RoofAngle, 2));
            }
        }

        /// <summary>
        /// Basic Wind Speed
        /// </summary>
        public float BasicWindSpeed
        {
            get
            {
                // Wind speed keeps five decimals rather than two; for example, 115.123456 becomes
                // 115.12346.
                return Convert.ToSingle(Math.Round(WAnalysis.GlobalData._GlobalReportSP.BasicWindSpeed, 5));
            }
        }

        /// <summary>
        /// Building Category
        /// </summary>
        public string Category
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportSP.Category.ToString();
            }
        }

        /// <summary>
        /// Category String Value
        /// </summary>
        public string CategoryConstant
        {
            get
            {
                // Uses the _GlobalReportAP object's lookup, but with the exposure category from
                // _GlobalReportSP, so the result follows the SP category even when the two globals
                // differ.
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportSP.ExpCategory.ToString());
            }
        }

        /// <summary>
        /// Importance factor
        /// </summary>
        public float ImportanceFactor
        {
            get
            {
                return Convert.ToSingle(Math.Round(WAnalysis.GlobalData._GlobalReportSP.ImportanceFactor, 2));
            }
        }

        /// <summary>
        /// Exposure Category
        /// </summary>
        public string ExposureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportSP.ExpCategory.ToString();
            }
        }

        /// <summary>
        /// Enclosure category
        /// </summary>
        public string EnclosureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportSP.EnclosoureCateogry.ToString();
            }
        }

        /// <summary>
        /// Kzt Value
        /// </summary>
        public float Kzt
        {
            get
            {
                // Returned without rounding, so callers format it themselves; SimplifiedMWFS
                // applies N2.
                return WAnalysis.GlobalData._GlobalReportSP.Kzt;
            }
        }

        /// <summary>
        /// Get unit label
        /// </summary>
        public string unitLabel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
    }

    class SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields
    {
        private string _location = string.Empty;
        private string _ps30 = string.Empty;
        private string _i = string.Empty;
        private string _adustmentFactor = string.Empty;
        private string _endingP = string.Empty;

        /// <summary>
        /// The constructor is the only place values are set, because the properties have getters
        /// only. The empty-string defaults are overwritten here, so a null argument is stored as
        /// null.
        /// </summary>
        public SimplifiedMWFS_Report_DesingWindPressurePs30Fig6_2_Fields(string location, string ps30, string i, string adustmentFactor, string endingP)
        {
            _location = location;
            _ps30 = ps30;
            _i = i;
            _adustmentFactor = adustmentFactor;
            _endingP = endingP;
        }

        public string Location
        {
            get { return _location; }
        }

        public string Ps30ZoneList
        {
            get { return _ps30; }
        }

        public string I
        {
            get { return _i; }
        }

        public string AdustmentFactor
        {
            get { return _adustmentFactor; }
        }

        public string EndingP
        {
            get { return _endingP; }
        }
    }
}
