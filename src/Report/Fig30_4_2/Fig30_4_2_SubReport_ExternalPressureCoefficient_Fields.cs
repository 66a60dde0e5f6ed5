/*
 * Holds one row of an external pressure coefficient table: zone, area, angle and three coefficient
 * values. All are strings fixed at construction and readable only through getters.
 */
namespace WindAnalysis.Report.Fig30_4_2 {
	public class Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields {
		private string _zone;
		public string Zone {
			get { return _zone; }
		}
		private string _area;
		public string Area {
			get { return _area; }
		}
		private string _angle;
		public string Angle {
			get { return _angle; }
		}
		private string _gCpPlus;
		public string GCpPlus {
			get { return _gCpPlus; }
		}
		private string _gCpMinus;
		public string GCpMinus {
			get { return _gCpMinus; }
		}
		private string _gCp;
		public string GCp {
			get { return _gCp; }
		}

		/// <summary>
		/// Arguments are stored as given, with no parsing or checking.
		/// </summary>
		public Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields(string sZone, string sArea, string sAngle, string sGCpPlus, string sGCpMinus, string sGCp) {
			_zone = sZone;
			_area = sArea;
			_angle = sAngle;
			_gCpPlus = sGCpPlus;
			_gCpMinus = sGCpMinus;
			_gCp = sGCp;
		}
	}
}
