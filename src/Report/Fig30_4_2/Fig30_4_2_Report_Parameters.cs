/*
 * Turns the analysis parameters held in GlobalData._GlobalReportAP, plus two values read straight
 * from form controls, into formatted strings for a report. Nothing is cached: every getter reads
 * the global state when it is called. The object must therefore be read after those globals are
 * filled, and it reflects any later change to them.
 */
namespace WindAnalysis.Report.Fig30_4_2 {
	using WindAnalysis.WAnalysis;
	using System;

	internal class Fig30_4_2_Report_Parameters {
		public string MeanSeaLevel {
			// "N2" gives group separators and two decimals in the current culture, so 1234.5
			// becomes "1,234.50   ft" under en-US.
			get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
		}
		public string AirDensity {
			get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
		}
		public string Constant {
			get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
		}
		public string Category {
			get { return GlobalData._GlobalReportAP.Category.ToString(); }
		}
		public string ExposureCategory {
			get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
		}
		public string ExposureCategoryConstant {
			get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
		}
		public string Alpha {
			get { return GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
		}
		public string Zg {
			get { return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
		}
		public string BasicWindSpeed {
			get { return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
		}
		public string MeanRoofHeight {
			get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
		}
		public string Kh {
			// Unlike most getters here, this one computes a value by evaluating KzatZ_Chapt30 at
			// the mean roof height instead of reading a stored field.
			get { return GlobalData.KzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); }
		}
		public string Topography {
			get { return GlobalData._GlobalReportAP.Topography.ToString(); }
		}
		public string Kzth {
			get { return GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); }
		}
		public string Kd {
			get { return GlobalData._GlobalReportAP.Kd.ToString("N2"); }
		}

		public string UnitLabel {
			get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
		}

		public string ParapetElevation {
			// The text box is parsed on every read, and Convert.ToSingle throws FormatException
			// when the text is not a number.
			get { return Convert.ToSingle(GlobalData.F30_4_2_txtParapetElevation.Text).ToString("N2") + " ft"; }
		}

		public string HasParapet {
			// Turns the check state into the string "1" when checked and "0" otherwise.
			get { return Convert.ToInt32(GlobalData.F30_4_2_chkIncludeDesign.IsChecked).ToString(); }		
		}

	}
}
