#pragma warning disable 1591


namespace WindAnalysis.Report.Fig66B_D
{
    /// <summary>
    ///name=Fig66BtoD_Page6_DesignWindForces
    ///</summary>
    internal class Fig66B_D_DesignWindForces_Fields
    {
        /// <summary>
        ///Fig66BtoD_DesignWindForces contructor
        ///</summary>
        public Fig66B_D_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }
        
        //data fieldses
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        /// <summary>
        /// Shear and moment are kept as strings beside force so the report binds them directly
        /// without any conversion of its own.
        /// </summary>
        private string _shear;
        private string _moment;
        
        /// <summary>
        ///Fig66BtoD_DesignWindForces::Height Get Access
        ///</summary>
        public string Height {
            get {
                return _height;
            }
        }

        /// <summary>
        ///Fig66BtoD_DesignWindForces::Area Get Access
        ///</summary>
        public string Area {
            get {
                return _area;
            }
        }

        /// <summary>
        ///Fig66BtoD_DesignWindForces::P Get Access
        ///</summary>
        public string P {
            get {
                return _p;
            }
        }

        /// <summary>
        ///Fig66BtoD_DesignWindForces::Force Get Access
        ///</summary>
        public string Force {
            get {
                return _force;
            }
        }

        /// <summary>
        ///Fig66BtoD_DesignWindForces::Shear Get Access
        ///</summary>
        public string Shear {
            get {
                return _shear;
            }
        }

        /// <summary>
        ///Fig66BtoD_DesignWindForces::Moment Get Access
        ///</summary>
        public string Moment {
            get {
                return _moment;
            }
        }
    }
}

#pragma warning restore 1591
