/*
 * Gives a report read-only parameter values, each read again from shared global state on every
 * access with nothing cached. Most string properties format a number from _GlobalReportAP to fixed
 * decimals, some with a unit suffix, while the unit labels come from _GlobalReport. The float
 * dimensions parse the text of F620 text boxes on each read, and the ratio properties divide those
 * parsed values. Total builds a new Fig620_A to get its sum, so the globals and text boxes must be
 * filled before any property is read.
 */
using System;
using System.Windows.Controls;

namespace WindAnalysis.Report.Fig620_A
{
	class Fig620_A_Parameters
	{
		public string MeanSeaLevel 
		{
			get 
			{ 
				// N2 gives two decimals with the current culture's group separators, so 1234.5
				// shows as "1,234.50   ft" under an English culture.
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; 
			}
		}

		public string AirDensity
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
			}
		}

		public string Constant
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5") ;
			}
		}

		public string Category
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
			}
		}

		public string CategoryConstant
		{
			get
			{
				// The exposure category is passed in as text, and the looked-up constant is
				// returned without further formatting.
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
			}
		}

		public string ImportanceFactor
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
			}
		}

		public string ExposureCategory
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
			}
		}

		public string Alpha
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
			}
		}

		public string Zg
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
			}
		}

		public string BasicWindSpeed
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
			}
		}

		public string MeanRoofHeight
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
			}
		}

		public string Kh
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
			}
		}

		public string Topography
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
			}
		}

		public string Kzth
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
			}
		}

		public string Kd
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
			}
		}

		public string qh
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
			}
		}

		public string UnitLabel
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
			}
		}

		public float HorizontalDimension
		{
			get
			{
				// Parsed with the current culture on every read, so empty or non-numeric text
				// throws FormatException.
				return Convert.ToSingle(WAnalysis.GlobalData.F620_txtHorizontalDimension.Text);
			}
		}

		public float VerticalDimension
		{
			get
			{
				return Convert.ToSingle(WAnalysis.GlobalData.F620_txtVerticalDimension.Text);
			}
		}

		public float HeightToTop
		{
			get
			{
				return Convert.ToSingle(WAnalysis.GlobalData.F620_txtHeightToTop.Text);
			}
		}

		public float RatioOfSolidArea
		{
			get
			{
				return Convert.ToSingle(WAnalysis.GlobalData.F620_txtRatioOfSolidArea.Text);
			}
		}

		public float HorizontalDimensionReturnCorner
		{
			get
			{
				return Convert.ToSingle(WAnalysis.GlobalData.F620_txtHorizontalDimensionReturnCorner.Text);
			}
		}

		public float AspectRatio
		{
			get
			{
				// This is float division, so a zero VerticalDimension yields infinity or NaN
				// instead of throwing; for example, 20 / 10 gives 2.
				return (this.HorizontalDimension / this.VerticalDimension);
			}
		}

		public float ClearanceRatio
		{
			get
			{
				// For example, VerticalDimension 10 and HeightToTop 40 give 0.25.
				return (this.VerticalDimension / this.HeightToTop);
			}
		}

		public float DepthRatio
		{
			get
			{
				return (this.HorizontalDimensionReturnCorner / this.VerticalDimension);
			}
		}

		public string UnitForceLabel
		{
			get
			{
				return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceLabel;
			}
		}


		public string Total
		{
			get
			{
				// A new Fig620_A is made on each read, so the sum is recomputed every time.
				Fig620_A ccc = new Fig620_A();

				return "Sum   =   " + ccc.GetSumofF().ToString("N2");
			}
		}
	}
}
