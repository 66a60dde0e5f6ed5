/*
 * Stores one table row of nine strings fixed at construction: the constructor copies each argument
 * to a private field that a getter returns. The empty-string defaults are always overwritten, so a
 * null argument comes back as null.
 */
using System.Windows.Controls;

namespace WindAnalysis.Report.Fig620_A
{
	class Fig620_A_Region
	{
		private string _region = string.Empty;
		private string _kz = string.Empty;
		private string _k3 = string.Empty;
		private string _kzt = string.Empty;
		private string _kd = string.Empty;
		private string _qh = string.Empty;
		private string _cf = string.Empty;
		private string _p = string.Empty;
		private string _f = string.Empty;

		/// <summary>
		/// Arguments must follow the order Region, Kz, K3, Kzt, Kd, qh, Cf, p, F, because all are
		/// strings and a swapped pair still compiles.
		/// </summary>
		public Fig620_A_Region(string Region, string Kz, string K3, string Kzt, string Kd, string qh  , string Cf, string p, string F)
		{
			this._region = Region;
			this._kz = Kz;
			this._k3 = K3;
			this._kzt = Kzt;
			this._kd = Kd;
			this._qh = qh;
			this._cf = Cf;
			this._p = p;
			this._f = F;
		}

		public string Region
		{
			get { return _region ; }
		}

		public string Kz
		{
			get { return _kz; }
		}

		public string K3
		{
			get { return _k3 ; }
		}

		public string Kzt
		{
			get { return _kzt; }
		}

		public string Kd
		{
			get { return _kd ; }
		}

		public string qh
		{
			get { return _qh; }
		}

		public string Cf
		{
			get { return _cf ; }
		}

		public string p
		{
			get { return _p ; }
		}

		public string F
		{
			get { return _f ; }
		}
	}
}
