/*
 * Holds one row of a design wind pressure table as preformatted strings. The constructor sets
 * every value once, and the properties only read them back, so a row cannot change after it is
 * built.
 */
namespace WindAnalysis.Report.Fig30_4_2 {
	public class Fig30_4_2_SubReport_DesignWindPressure_Fields {
		private string _zone;
		public string Zone {
			get { return _zone; }
		}

		private string _qh;
		public string Qh {
			get { return _qh; }
		}

		private string _gCpPlus;
		public string GCpPlus {
			get { return _gCpPlus; }
		}

		private string _gCpMinus;
		public string GCpMinus {
			get { return _gCpMinus; }
		}

		private string _gCpiPlus;
		public string GCpiPlus {
			get { return _gCpiPlus; }
		}

		private string _gCpiMinus;
		public string GCpiMinus {
			get { return _gCpiMinus; }
		}

		private string _p1Plus;
		public string P1Plus {
			get { return _p1Plus; }
		}

		private string _p2Plus;
		public string P2Plus {
			get { return _p2Plus; }
		}

		private string _p1Minus;
		public string P1Minus {
			get { return _p1Minus; }
		}

		private string _p2Minus;
		public string P2Minus {
			get { return _p2Minus; }
		}

		/// <summary>
		/// All ten parameters are strings, stored in the order given. The compiler cannot catch a
		/// caller that swaps two of them, such as the P1 and P2 values.
		/// </summary>
		public Fig30_4_2_SubReport_DesignWindPressure_Fields(string sZone, string sQh, string sGCpPlus, string sGCpMinus, string sGCpiPlus, string sGCpiMinus, string sP1Plus, string sP2Plus, string sP1Minus, string sP2Minus) {
			_zone = sZone;
			_qh = sQh;
			_gCpPlus = sGCpPlus;
			_gCpMinus = sGCpMinus;
			_gCpiPlus = sGCpiPlus;
			_gCpiMinus = sGCpiMinus;
			_p1Plus = sP1Plus;
			_p2Plus = sP2Plus;
			_p1Minus = sP1Minus;
			_p2Minus = sP2Minus;
		}
	}
}
