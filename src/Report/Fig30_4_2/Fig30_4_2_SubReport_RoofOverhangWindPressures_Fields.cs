/*
 * Holds one roof overhang pressure row as strings set once in the constructor. Unlike the design
 * pressure row, it carries only the negative GCp and the two minus pressures.
 */
namespace WindAnalysis.Report.Fig30_4_2 {
	public class Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields {
		private string _zone;
		public string Zone {
			get { return _zone; }
		}

		private string _qh;
		public string Qh {
			get { return _qh; }
		}

		private string _gCpMinus;
		public string GCpMinus {
			get { return _gCpMinus; }
		}

		private string _GCpi_plus;
		public string GCpi_plus {
			get { return _GCpi_plus; }
		}

		private string _GCpi_minus;
		public string GCpi_minus {
			get { return _GCpi_minus; }
		}

		private string _p1minus;
		public string p1minus {
			get { return _p1minus; }
		}

		private string _p2minus;
		public string p2minus {
			get { return _p2minus; }
		}

		/// <summary>
		/// The parameter order differs from the field order, because the two GCpi values come
		/// before sGCpMinus. Callers must follow this signature rather than the property list.
		/// </summary>
		public Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields(string sZone, string sQh, string sGCpi_plus, string sGCpi_minus , string sGCpMinus, string sP1minus , string sP2minus) {
			_zone = sZone;
			_qh = sQh;
			_gCpMinus = sGCpMinus;
			_GCpi_plus = sGCpi_plus;
			_GCpi_minus = sGCpi_minus;
			_p1minus = sP1minus;
			_p2minus = sP2minus;
		}
	}
}
