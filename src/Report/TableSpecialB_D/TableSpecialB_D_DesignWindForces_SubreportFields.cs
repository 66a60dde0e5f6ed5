/*
 * Holds one row of the design wind forces subreport: two float heights, the display strings
 * Height, Area, p and Force, and a float ForceValue. The constructor fills everything except Shear
 * and Moment. Those two start as empty strings and can only be filled through their setters after
 * construction. ForceValue can also be replaced later, while the remaining members are read-only
 * once the row is built.
 */
namespace WindAnalysis.Report.TableSpecialB_D
{
    class TableSpecialB_D_DesignWindForces_SubreportFields
    {
        /// <summary>
        /// These NaN defaults are overwritten by the class's only constructor, so H1 and H2 return
        /// NaN only if NaN is passed in.
        /// </summary>
        private float _h1=float.NaN;
        private float _h2=float.NaN;
        private string _height=string.Empty;
        private string _area=string.Empty;
        private string _p=string.Empty;
        private string _force=string.Empty;
        private float _forceValue=float.NaN;
        private string _shear=string.Empty;
        private string _moment=string.Empty;

        /// <summary>
        /// Arguments are stored as given, with no checks; a null string replaces the empty default.
        /// </summary>
        public TableSpecialB_D_DesignWindForces_SubreportFields(float h1, float h2, string Height, string Area, string p, string Force, float ForceValue)
        {
            _h1 = h1;
            _h2 = h2;

            _height = Height;
            _area = Area;
            _p = p;
            _force = Force;
            _forceValue = ForceValue;
        }

        public float H1
        {
            get
            {
                return _h1;
            }
        }
        public float H2
        {
            get
            {
                return _h2;
            }
        }
        public string Height
        {
            get
            {
                return _height;
            }
        }
        public string Area
        {
            get
            {
                return _area;
            }
        }
        public string p
        {
            get
            {
                return _p;
            }
        }

        public string Force
        {
            get
            {
                return _force;
            }
        }
        public float ForceValue
        {
            get
            {
                return _forceValue;
            }
            set
            {
                _forceValue = value;
            }
        }
        public string Shear
        {
            get
            {
                return _shear;
            }
            set
            {
                _shear = value;
            }
        }
        public string Moment
        {
            get
            {
                return _moment;
            }
            set
            {
                _moment = value;
            }
        }

    }
}
