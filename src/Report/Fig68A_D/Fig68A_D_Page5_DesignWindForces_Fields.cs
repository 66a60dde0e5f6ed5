/*
 * Holds one row of a design wind force table as six preformatted strings: height, area, P, force,
 * shear and moment. The constructor sets them once and the properties only return them. Nothing
 * here derives shear or moment from the other columns; each arrives ready to print.
 */
namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Page5_DesignWindForces_Fields
    {
        #region Fields
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;
        #endregion

        #region Constructor
        /// <summary>
        /// No argument is validated, so a null is stored and later returned as null.
        /// </summary>
        public Fig68A_D_Page5_DesignWindForces_Fields(string height,
            string area,
            string p,
            string force,
            string shear,
            string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        #endregion

        #region Properties

        public string Height
        {
            get { return _height; }
        }

        public string Area
        {
            get { return _area; }
        }

        public string P
        {
            get { return _p; }
        }

        public string Force
        {
            get { return _force; }
        }

        public string Shear
        {
            get { return _shear; }
        }

        public string Moment
        {
            get { return _moment; }
        }


        #endregion
    }
}
