/*
 * Holds one row of the design wind pressure subreport as preformatted text. The constructor copies
 * nine strings (height, Kz, K3, Kzt, Kd, qz, Dia, Cf and p), and each is exposed through a
 * get-only property. Nothing is parsed, rounded or validated here, so the caller's text is exactly
 * what the row returns. A row cannot be changed once built.
 */
namespace WindAnalysis.Report.Fig621_B
{
    class Fig621_B_DesignWindPressure_SubreportFields
    {
        private string _height = string.Empty;          
        private string _kz = string.Empty;             
        private string _k3 = string.Empty;             
        private string _kzt = string.Empty;            
        private string _kd = string.Empty;             
        private string _qz = string.Empty;             
        private string _dia = string.Empty;           
        private string _cf = string.Empty;             
        private string _p = string.Empty;              
        

        /// <summary>
        /// Parameters are assigned positionally to fields in the same order. Swapping two string
        /// arguments at a call site compiles silently and puts values under the wrong headings.
        /// Null is stored as given, not turned into the empty default.
        /// </summary>
        public Fig621_B_DesignWindPressure_SubreportFields(string Height, string Kz, string K3, string Kzt, string Kd,  string qz, string Dia, string Cf, string p)
        {
            this._height = Height;
            this._kz = Kz;
            this._k3 = K3;
            this._kzt = Kzt;
            this._kd = Kd;
            this._qz = qz;
            this._dia = Dia;
            this._cf = Cf;
            this._p = p;
        }






        public string Height 
        { 
            get 
            { 
                return _height; 
            } 
        }

        public string Kz       
        { 
            get 
            { 
                return _kz;           
            } 
        }

        public string K3 
        { 
            get 
            { 
                return _k3;           
            } 
        }

        public string Kzt      
        { 
            get 
            { 
                return _kzt;          
            } 
        }

        public string Kd
        { 
            get 
            { 
                return _kd;           
            } 
        }

        public string qz 
        { 
            get 
            { 
                return _qz;           
            } 
        }

        public string Dia      
        { 
            get 
            { 
                return _dia;          
            } 
        }

        public string Cf      
        { 
            get 
            { 
                return _cf;           
            } 
        }

        public string p        
        { 
            get 
            { 
                return _p;            
            } 
        }

    }
}
