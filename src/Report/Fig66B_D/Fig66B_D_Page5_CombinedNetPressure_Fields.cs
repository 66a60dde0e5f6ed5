/*
 * Holds one side's combined net pressure row for a report page as six strings, set by the
 * constructor and read back unchanged through getter-only properties.
 */
#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page5_CombinedNetPressure
    ///</summary>
    internal class Fig66B_D_Page5_CombinedNetPressure_Fields
    {
        //data fieldses
        private string _side;
        /// <summary>
        /// Nothing here parses or checks the values, so the text shows however the caller formatted
        /// it, and null stays null.
        /// </summary>
        private string _gCpn;
        private string _kp;
        private string _kpt;
        private string _qp;
        private string _pp;

        /// <summary>
        /// Since every argument is a string, a swapped pair still compiles; pass them in this
        /// declared order.
        /// </summary>
        public Fig66B_D_Page5_CombinedNetPressure_Fields(string side, string gCpn, string kp, string kpt, string qp, string pp)
        {
            _side = side;
            _gCpn = gCpn;
            _kp = kp;
            _kpt = kpt;
            _qp = qp;
            _pp = pp;
        }

        public string Side
        {
            get
            {
                return _side;
            }
        }

        public string GCpn
        {
            get
            {
                return _gCpn;
            }
        }

        public string Kp
        {
            get
            {
                return _kp;
            }
        }

        public string Kpt
        {
            get
            {
                return _kpt;
            }
        }

        public string Qp
        {
            get
            {
                return _qp;
            }
        }

        public string Pp
        {
            get
            {
                return _pp;
            }
        }
    }
}

#pragma warning restore 1591
