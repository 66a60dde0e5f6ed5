namespace WindAnalysis.Report.Fig618B_F
{
	/// <summary>
	/// One row of clear-flow pressure results; all values are held as preformatted strings for
	/// direct binding in the report, and are fixed once constructed.
	/// </summary>
	internal class Fig618B_F_ClearFlow
	{
		private string _loadcase= string.Empty;
		private string _gamma= string.Empty;
		private string _side= string.Empty;
		private string _kz = string.Empty;
		private string _k3 = string.Empty;
		private string _kzt = string.Empty;
		private string _kd = string.Empty;
		private string _qh = string.Empty;
		private string _cn = string.Empty;
		private string _p = string.Empty;

		/// <summary>
		/// Arguments are stored as given; no parsing or checking is done, so null or empty strings
		/// pass through to the report.
		/// </summary>
		public Fig618B_F_ClearFlow(string LoadCase, string Gamma, string Side, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
		{
			_loadcase = LoadCase;
			_gamma = Gamma;
			_side = Side;
			_kz = Kz;
			_k3 = K3;
			_kzt = Kzt;
			_kd = Kd;
			_qh = qh;
			_cn = Cn;
			_p = p;
		}

		/// <summary>
		/// Gets LoadCase
		/// </summary>
		public string LoadCase
		{
			get
			{
				return _loadcase;
			}
		}

		/// <summary>
		/// Gets Gamma
		/// </summary>
		public string Gamma
		{
			get
			{
				return _gamma;
			}
		}

		/// <summary>
		/// Gets Side
		/// </summary>
		public string Side
		{
			get
			{
				return _side;
			}
		}

		/// <summary>
		/// Gets Kz
		/// </summary>
		public string Kz
		{
			get
			{
				return _kz;
			}
		}

		/// <summary>
		/// Gets K3
		/// </summary>
		public string K3
		{
			get
			{
				return _k3;
			}
		}

		/// <summary>
		/// Gets Kzt
		/// </summary>
		public string Kzt
		{
			get
			{
				return _kzt;
			}
		}

		/// <summary>
		/// Gets Kd
		/// </summary>
		public string Kd
		{
			get
			{
				return _kd;
			}
		}

		/// <summary>
		/// Gets qh
		/// </summary>
		public string qh
		{
			get
			{
				return _qh;
			}
		}

		/// <summary>
		/// Gets Cn
		/// </summary>
		public string Cn
		{
			get
			{
				return _cn;
			}
		}

		/// <summary>
		/// Gets p
		/// </summary>
		public string p
		{
			get
			{
				return _p;
			}
		}
	}
}
