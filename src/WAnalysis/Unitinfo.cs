/*
 * Keeps one shared set of unit factors and labels for pressure, force and moment, plus a minimum
 * pressure. SetUnits fills these from the unit radio groups and the minimum-pressure checkbox in
 * GlobalData. Other code then reads the values through the singleton. SetUnits must run before the
 * values are read, or every factor is still 0.
 */
namespace WindAnalysis.WAnalysis
{
    public class Unitinfo
    {
		private static Unitinfo _instance;

		/// <summary>
		/// The object is created on first read and shared by every caller, so whatever SetUnits
		/// sets is seen by all readers.
		/// </summary>
		public static Unitinfo Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Unitinfo();
				}
				return _instance;
			}
		}

		private static Unitinfo SetInstance
		{
			set
			{
				_instance = value;
			}
		}

		/// <summary>
		/// Until SetUnits runs, every factor is 0 and every label is empty, so any scaling by these
		/// factors gives 0.
		/// </summary>
		private Unitinfo()
        {
			_pressureValue = 0;
			_pressureLabel = string.Empty;
			_forceValue = 0;
			_forceLabel = string.Empty;
			_momentValue = 0;
			_momentLabel = string.Empty;
			_minPressure = 0;
		}

        private float _pressureValue;
        public float PressureValue
        {
            set
            {
                _pressureValue = value;
            }
            get
            {
                return _pressureValue;
            }
        }
        private string _pressureLabel;
        public string PressureLabel
        {
            set
            {
                _pressureLabel = value;
            }
            get
            {
                return _pressureLabel;
            }
        }
        private float _forceValue;
        public string ForceLabel
        {
            set
            {
                _forceLabel = value;
            }
            get
            {
                return _forceLabel;
            }
        }
        public float ForceValue
        {
            set
            {
                _forceValue = value;
            }
            get
            {
                return _forceValue;
            }
        }
        private string _forceLabel;
        private float _momentValue;
        public float MomentValue
        {
            set
            {
                _momentValue = value;
            }
            get
            {
                return _momentValue;
            }
        }
        private string _momentLabel;
        public string MomentLabel
        {
            set
            {
                _momentLabel = value;
            }
            get
            {
                return _momentLabel;
            }
        }
        /// <summary>
        /// This value is stored in the selected pressure unit, not in psf.
        /// </summary>
        private float _minPressure;

        public float MinPressure
        {
            get
            {
                return _minPressure;
            }
            set
            {
                _minPressure = value;
            }
        }

        public void SetUnits()
        {
            int selectedUnit_Pressure = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.Unit_Pressure);
            int selectedUnit_Force = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.Unit_Force);
            int selectedUnit_Moment = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.Unit_Moment);
            GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.WA_optProcType);

            // The defaults are the base units with factor 1. Only a selected index of exactly 2
            // switches a quantity to its kilo unit with factor 0.001; any other index keeps the
            // default.
            _pressureLabel = "(psf)";
            _pressureValue = (float)1.0;
            _forceLabel = "(lbs)";
            _forceValue = (float)1.0;
            _momentLabel = "(lb-ft)";
            _momentValue = (float)1.0;

            if (selectedUnit_Pressure == 2)
            {
                _pressureLabel = "(ksf)";
                _pressureValue = (float)0.001;
            }
            if (selectedUnit_Force == 2)
            {
                _forceLabel = "(kips)";
                _forceValue = (float)0.001;
            }
            if (selectedUnit_Moment == 2)
            {
                _momentLabel = "(kip-ft)";
                _momentValue = (float)0.001;
            }
            // A floor of 10 psf is scaled into the chosen unit: with ksf it becomes 10 * 0.001 =
            // 0.01, and with psf it stays 10. A null IsChecked fails the == true test, so the
            // minimum becomes 0.
            if (GlobalData.WA_chkUseMinPressure.IsChecked == true)
            {
                _minPressure = 10 * _pressureValue;
            }
            else
            {
                _minPressure = 0;
            }
        }
    }
}
