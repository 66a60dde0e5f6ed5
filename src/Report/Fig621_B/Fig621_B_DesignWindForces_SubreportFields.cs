/*
 * Holds one row of the design wind forces subreport. The constructor fixes the two float values
 * and the height, area, p and force text. ForceValue, Shear and Moment stay writable through
 * setters, so a row can be completed after it is created. The constructor takes no shear or
 * moment, so those two read as empty strings until something assigns them.
 */
namespace WindAnalysis.Report.Fig621_B
{
    class Fig621_B_DesignWindForces_SubreportFields
    {
        /// <summary>
        /// Numeric force kept beside the formatted Force text; only this one can be reassigned, so
        /// after a set it may no longer match the Force string.
        /// </summary>
        private float _forceValue = 0;
        private float _h1 = 0;
        private float _h2 = 0;       
        private string _height = string.Empty;                
        private string _area = string.Empty;                 
        private string _p = string.Empty;                  
        private string _force = string.Empty;                
        /// <summary>
        /// Shear and moment start empty and change only through the Shear and Moment setters below.
        /// </summary>
        private string _shear = string.Empty;                
        private string _moment = string.Empty;              
        
        

        /// <summary>
        /// Arguments are stored unchecked; a null string argument replaces the empty-string
        /// default, so that property then returns null.
        /// </summary>
        public Fig621_B_DesignWindForces_SubreportFields(float h1, float h2, string Height, string Area, string p, string Force, float ForceValue)
        {
            this._h1 = h1;
            this._h2 = h2;
            this._height = Height;
            this._area = Area;
            this._p = p;
            this._force = Force;
            this._forceValue = ForceValue;
        }


        public float   H1
        { 
            get 
            { 
                return _h1;         
            } 
            
        }

        public float   H2 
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
