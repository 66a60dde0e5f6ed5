using System;
namespace WindAnalysis.Report.Fig618B_F
{
	/// <summary>
	/// Parameter for ASCE 7 Figure 6-18 B-F report
	/// </summary>
	class Fig618B_F_Report_Parameter
	{
		/// <summary>
		/// Returns mean sea level from global variable
		/// </summary>
		public string MeanSeaLevel
		{
			get
			{
				// Each property reads the global report data on every access, so values reflect
				// whatever the global state holds when the report binds.
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
			}
		}

		/// <summary>
		/// Returns Air Density from global variable
		/// </summary>
		public string AirDensity
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4");
			}
		}

		/// <summary>
		/// Returns categoryconstant from global variable
		/// </summary>
		public string Constant
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
			}
		}

		/// <summary>
		/// Returns Category
		/// </summary>
		public string Category
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
			}
		}

		/// <summary>
		/// Returns Importance factor
		/// </summary>
		public string ImportanceFactor
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
			}
		}

		/// <summary>
		/// Returns exposure category
		/// </summary>
		public string ExposureCategory
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
			}
		}

		/// <summary>
		/// Returns Surface roughness
		/// </summary>
		public string Alpha
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
			}
		}

		/// <summary>
		/// Returns Gradient Height
		/// </summary>
		public string Zg
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2");
			}
		}

		/// <summary>
		/// Returns basic wind speed
		/// </summary>
		public string BasicWindSpeed
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
			}
		}

		/// <summary>
		/// Returns building height
		/// </summary>
		public string Height
		{
			get
			{
				// Height, Width, Depth and RoofAngle come straight from the input text boxes,
				// unformatted, and GetZ and GetQ parse them again on every read.
				return WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text;
			}
		}

		/// <summary>
		/// Returns Kh
		/// </summary>
		public string Kh
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
			}
		}

		/// <summary>
		/// Returns Topographic Factor Category
		/// </summary>
		public string Topography
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
			}
		}

		/// <summary>
		/// Returns Kzt
		/// </summary>
		public string Kzth
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
			}
		}

		/// <summary>
		/// Returns wind directionality factor
		/// </summary>
		public string Kd
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
			}
		}

		/// <summary>
		/// Returns Velocity pressure
		/// </summary>
		public string qh
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
			}
		}

		/// <summary>
		/// Returns pa or psf for pressure indicator
		/// </summary>
		public string UnitLabel
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
			}
		}

		/// <summary>
		/// Roof angle
		/// </summary>
		public string RoofAngle 
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData.F618_txtRoofAngle.Text;
			}
		}

		/// <summary>
		/// Building width
		/// </summary>
		public string Width 
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text;
			}
		}

		/// <summary>
		/// Building depth
		/// </summary>
		public string Depth 
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData.AP_BS_txtDepth.Text;
			}
		}

		/// <summary>
		/// Gf label
		/// </summary>
		public string GfLabel
		{
			get
			{
				return "Given in 6.5.8";
			}
		}
		
		/// <summary>
		/// Category constant
		/// </summary>
		public string CategoryConstant
		{
			get
			{
				// The category text passed here must be in the form GetExposureCategoryConstant
				// expects, the same ToString used for ExposureCategory.
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
			}
		}

		/// <summary>
		/// Zmin
		/// </summary>
		public string Zmin
		{
			get
			{
				return GetZmin().ToString("N2");
			}
		}

		/// <summary>
		/// E
		/// </summary>
		public string E
		{
			get
			{
				return GetE().ToString("N3");
			}
		}

		/// <summary>
		/// l
		/// </summary>
		public string l
		{
			get
			{
				return Getl().ToString("N2");
			}
		}

		/// <summary>
		/// C
		/// </summary>
		public string C
		{
			get
			{
				return GetC().ToString("N3");
			}
		}

		/// <summary>
		/// Z
		/// </summary>
		public string Z
		{
			get
			{
				return GetZ().ToString("N2");
			}
		}

		/// <summary>
		/// Lz(Z1)
		/// </summary>
		public string Lz1
		{
			get
			{
				return GetLz1().ToString("N3");
			}
		}

		/// <summary>
		/// Lz(Z2)
		/// </summary>
		public string Lz2
		{
			get
			{
				return GetLz2().ToString("N1");
			}
		}

		/// <summary>
		/// Q
		/// </summary>
		public string Q
		{
			get
			{
				return GetQ().ToString("N3");
			}
		}

		/// <summary>
		/// G
		/// </summary>
		public string G
		{
			get
			{
				return GetG().ToString("N3");
			}
		}

		/// <summary>
		/// Gets Zmin
		/// </summary>
		/// <returns>Zmin</returns>
		private float GetZmin()
		{
            float _z = 0.0f;

            try
            {
                // The four values are indexed by the selected exposure category button; Choose
                // receives the selected index plus one, so the order of this array must match the
                // order of the radio buttons.
                float[] _potos = new float[] { 60.0f, 30.0f, 15.0f, 7.0f };
                // Any failure in reading the selection or choosing falls through to the catch and
                // yields 0, which later makes Z depend on Height alone.
                _z = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory) + 1, _potos);
                return _z;
            }
            catch
            {
                return _z;
            }
		}

		/// <summary>
		/// Gets E
		/// </summary>
		/// <returns>E</returns>
		private float GetE()
		{
            float _z = 0.0f;

            try
            {
                // Same category order as Zmin; for example the second button gives 0.3333, the
                // exponent used for Lz(Z2).
                float[] _potos = new float[] { 0.500f, 0.3333f, 0.200f, 0.125f };
                _z = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory) + 1, _potos);
                return _z;
            }
            catch
            {
                return _z;
            }
		}

		/// <summary>
		/// Gets l
		/// </summary>
		/// <returns>l</returns>
		private float Getl()
		{
            float _z = 0.0f;

            try
            {
                // Same category order as Zmin; l scales the integral length Lz(Z2).
                float[] _potos = new float[] { 180.0f, 320.0f, 500.0f, 650.0f };
                _z = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory) + 1, _potos);
                return _z;
            }
            catch
            {
                return _z;
            }
		}

		/// <summary>
		/// Gets C
		/// </summary>
		/// <returns>C</returns>
		private float GetC()
		{
            float _z = 0.0f;

            try
            {
                // Same category order as Zmin; C is the turbulence intensity factor used for
                // Lz(Z1).
                float[] _potos = new float[] { 0.45f, 0.3f, 0.2f, 0.15f };
                _z = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_WD_optExposureCategory) + 1, _potos);
                return _z;
            }
            catch
            {
                return _z;
            }
		}

		/// <summary>
		/// Gets Z
		/// </summary>
		/// <returns>Z</returns>
		private float GetZ()
		{
            float _z = 0.0f;

            try
            {
                // Z is the larger of 0.6 times the building height and Zmin; Height is parsed from
                // the text box and Zmin from its "N2" string, so a blank or non-numeric height
                // returns 0.
                _z = (0.6f * System.Convert.ToSingle(Height)) > System.Convert.ToSingle(Zmin) ? (0.6f * System.Convert.ToSingle(Height)) : System.Convert.ToSingle(Zmin);
                return _z;
            }
            catch
            {
                return _z;
            }
		}

		/// <summary>
		/// Gets Lz1
		/// </summary>
		/// <returns>Lz(Z1)</returns>
		private float GetLz1()
		{
            double _z = 0.0;

            try
            {
                // For example C = 0.2 and Z = 33 give 0.2 * 1 = 0.200; a Z of 0 makes the float
                // division infinite rather than throwing, so the result becomes 0 rather than 0.
                _z = GetC() * System.Math.Pow(33 / GetZ(), 1.0 / 6.0);
                return System.Convert.ToSingle(_z);
            }
            catch
            {
                return System.Convert.ToSingle(_z);
            }
		}

		/// <summary>
		/// Gets Lz2
		/// </summary>
		/// <returns>Lz(Z2)</returns>
		private float GetLz2()
		{
            double _z = 0.0;

            try
            {
                // For example l = 500, Z = 33 and E = 0.2 give 500 * 1 = 500.0.
                _z = Getl() * System.Math.Pow(GetZ() / 33, GetE());
                return System.Convert.ToSingle(_z);
            }
            catch
            {
                return System.Convert.ToSingle(_z);
            }
		}

		/// <summary>
		/// Gets Q
		/// </summary>
		/// <returns>Q</returns>
		private float GetQ()
		{
            double _z = 0.0;

            try
            {
                // Background response: Q = sqrt(1 / (1 + 0.63 * ((H + B) / Lz2)^0.63)); for
                // example H + B = 100 and Lz2 = 500 give about 0.91. Height and Width are parsed
                // from text boxes, so bad input lands in the catch and returns 0.
                _z = System.Math.Sqrt(1 / (1 + 0.63 * System.Math.Pow((System.Convert.ToDouble(Height) + System.Convert.ToDouble(Width)) / GetLz2(), 0.63)));
                return System.Convert.ToSingle(_z);
            }
            catch
            {
                return System.Convert.ToSingle(_z);
            }
		}

		/// <summary>
		/// Gets G
		/// </summary>
		/// <returns>G</returns>
		public float GetG()
		{
            // Unlike the other getters this is public, so callers may take G as a float without
            // the "N3" rounding of the G property.
            double _z = 0.0;

            try
            {
                // Gust-effect factor using 1.7 * 3.4 as the product of the constants; for example
                // Lz1 = 0.2 and Q = 0.91 give about 0.925 * 1.053 / 1.156, roughly 0.84.
                _z = 0.925 * ((1 + 1.7 * 3.4 * GetLz1() * GetQ()) / (1 + 1.7 * 3.4 * GetLz1()));
                return System.Convert.ToSingle(_z);
            }
            catch
            {
                return System.Convert.ToSingle(_z);
            }
		}
	}
}
