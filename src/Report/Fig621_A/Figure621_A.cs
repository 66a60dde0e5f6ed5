/*
 * Supplies report data for one wind-load figure. Fig621_A_Parameters gathers header values on
 * demand from shared state in WindAnalysis.WAnalysis.GlobalData (the _GlobalReportAP and
 * _GlobalReport objects and several input controls) and formats most of them as display strings.
 * Nothing is cached, so every property get reads the current global state and any text-box parse
 * happens again at that moment. The ratio properties are built from other getters, so they depend
 * on those text boxes holding parseable numbers. The two other classes are read-only rows holding
 * preformatted strings for a design wind pressure table and a design wind forces table.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig621_A
{
    /// <summary>
    /// Holds no fields of its own; every property reads GlobalData when it is called, so two reads
    /// can differ if the inputs change in between.
    /// </summary>
    class Fig621_A_Parameters
    {
        public string MeanSeaLevel
        {
            get
            {
                string Output;
                // "N2" gives two decimals with group separators from the current culture, so
                // 1234.5 becomes "1,234.50   ft" under en-US; the unit follows three spaces.
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
                return Output;
            }
        }

        public string AirDensity
        {
            get
            {
                string Output;
                // "N4" keeps four decimals, so 0.0765 renders as "0.0765   lb/cu ft".
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
                return Output;
            }
        }

        public string Constant
        {
            get
            {
                string Output;
                // Formatted with five decimals and no unit suffix.
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
                return Output;
            }
        }

        public string Category
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
                return Output;
            }
        }

        public string CategoryConstant
        {
            get
            {
                string Output;
                // Passes ExpCategory's string form to the lookup; this is a different member from
                // the Category value used by the Category property above.
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
                return Output;
            }
        }

        public string ImportanceFactor
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
                return Output;
            }
        }

        public string ExposureCategory
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
                return Output;
            }
        }

        public string Alpha
        {
            get
            {
                string Output;
                // Alpha and Zg share the same exposure source but only Zg carries a unit.
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
                return Output;
            }
        }

        public string Zg
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
                return Output;
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
                return Output;
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
                return Output;
            }
        }

        public string Kh
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
                return Output;
            }
        }

        public string Topography
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
                return Output;
            }
        }

        public string Kzth
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
                return Output;
            }
        }

        /// <summary>
        /// Returns a number rather than a string, unlike most header properties.
        /// </summary>
        public float Kd
        {
            get
            {
                float Output = 0;
                // The checkbox state is turned into an integer: checked gives 1 and unchecked
                // gives 0.
                switch (Convert.ToInt32(WindAnalysis.WAnalysis.GlobalData.AP_WD_chkIncWndDicFactor.IsChecked))
                {
                    case 0:
                        // When the factor is not included, Kd is 1 so it has no effect on products
                        // it enters.
                        Output = 1;
                        break;
                    case 1:
                        // The seven entries line up by position with the seven names in
                        // CrossSection, and both use the same radio-group index. The two square
                        // options give 0.9 and every other shape gives 0.95, so "Hexagonal or
                        // Octagonal" yields 0.95.
                        float[] KD = new float[] { 0.9f, 0.9f, 0.95f, 0.95f, 0.95f, 0.95f, 0.95f };
                        Output = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F621_optCrossSection), KD);
                        break;
                    default:
                        // Any other integer leaves Output at its initial 0.
                        break;
                }
                

                return Output;
            }
        }

        public string qh
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
                return Output;
            }
        }

        public string UnitLabel
        {
            get
            {
                string Output;
                // The unit label comes from the general report object, not the _GlobalReportAP
                // parameters.
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
                return Output;
            }
        }

        public float HorizontalDimension
        {
            get
            {
                float Output;
                // Convert.ToSingle parses with the current culture. It throws FormatException on
                // non-numeric or empty text, so the same applies to each dimension property below.
                Output = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F620_txtHorizontalDimension.Text);
                return Output;
            }
        }

        public float VerticalDimension
        {
            get
            {
                float Output;
                Output = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F620_txtVerticalDimension.Text);
                return Output;
            }
        }

        public float HeightToTop
        {
            get
            {
                float Output;
                Output = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F620_txtHeightToTop.Text);
                return Output;
            }
        }

        public float RatioOfSolidArea
        {
            get
            {
                float Output;
                Output = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F620_txtRatioOfSolidArea.Text);
                return Output;
            }
        }

        public float HorizontalDimensionReturnCorner
        {
            get
            {
                float Output;
                Output = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F620_txtHorizontalDimensionReturnCorner.Text);
                return Output;
            }
        }

        public float AspectRatio
        {
            get
            {
                float Output;
                // Float division, so a VerticalDimension of 0 gives Infinity or NaN rather than an
                // exception. For example, 20 / 10 gives 2. Each call parses both text boxes again.
                Output = HorizontalDimension / VerticalDimension;
                return Output;
            }
        }

        public float ClearanceRatio
        {
            get
            {
                float Output;
                // For example, a vertical dimension of 10 with a height to top of 40 gives 0.25. A
                // zero HeightToTop gives Infinity or NaN.
                Output = VerticalDimension / HeightToTop;
                return Output;
            }
        }

        public float DepthRatio
        {
            get
            {
                float Output;
                // Uses the same VerticalDimension denominator as AspectRatio, so a return corner
                // of 5 with a vertical dimension of 10 gives 0.5.
                Output = HorizontalDimensionReturnCorner / VerticalDimension;
                return Output;
            }
        }

        public string ForceLabel
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString();
                return Output;
            }
        }

        public string MomentLabel
        {
            get
            {
                string Output;
                Output = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString();
                return Output;
            }
        }

        public string CrossSection
        {
            get
            {
                // The order here must match the KD array in Kd, because both are picked with the
                // same index.
                string[] CrossSection = new string[]{ "Square (wind normal to face)",
                                                        "Square (wind along diagonal)",
                                                        "Hexagonal or Octagonal",
                                                        "Round - Smooth",
                                                        "Round - Rough",
                                                        "Round - Very rough",
                                                        "Round - Laminar Flow"};
                string xx = WindAnalysis.WAnalysis.GlobalData._GlobalReport.Choose(WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F621_optCrossSection), CrossSection);
                return xx;
            }
        }

        public string MultFactorLabel
        {
            get
            {
                string Output = string.Empty;
                if (WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MultFactor > 1)
                    Output = "Note: Forces multiplied by a factor of " + WAnalysis.GlobalData._GlobalReportAP.MultFactor.ToString() + " per 6.5.15.1";
                else
                    Output = ""; 
                return Output;
            }
        }


        public float G
        {
            get
            {
                float Output;
                // A fixed 0.85, independent of every input.
                Output = 0.85f;
                return Output;
            }
        }
    }

    /// <summary>
    /// One row of the design wind pressure table. All values arrive already formatted as strings,
    /// so this class does no arithmetic, and its fields cannot change after construction.
    /// </summary>
    class Fig621_A_DesignWindPressure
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
        /// Arguments are stored in the order given, one per column, with no validation, so null or
        /// empty strings pass straight through to the getters.
        /// </summary>
        public Fig621_A_DesignWindPressure(string Height, string Kz, string K3, string Kzt, string Kd, string qz, string Dia, string Cf, string p)
        {
            _height = Height;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qz = qz;
            _dia = Dia;
            _cf = Cf;
            _p = p;
        }

        public string Height
        {
            get { return _height; }            
        }

        public string Kz
        {
            get { return _kz; }
        }

        public string K3
        {
            get { return _k3; }
        }

        public string Kzt
        {
            get { return _kzt; }
        }

        public string Kd
        {
            get { return _kd; }
        }

        public string qz
        {
            get { return _qz; }
        }

        public string Dia
        {
            get { return _dia; }
        }

        public string Cf
        {
            get { return _cf; }
        }

        public string p
        {
            get { return _p; }
        }
    }

    /// <summary>
    /// One row of the design wind forces table. Like the pressure row, it stores preformatted
    /// strings and exposes them read-only.
    /// </summary>
    class Fig621_A_DesignWindForces
    {
        private string _height = string.Empty;
        private string _area = string.Empty;
        private string _p = string.Empty;
        private string _force = string.Empty;
        private string _shear = string.Empty;
        private string _moment = string.Empty;

        /// <summary>
        /// Stores the six column values as given, without checking them.
        /// </summary>
        public Fig621_A_DesignWindForces( string Height, string Area, string p, string Force, string Shear, string Moment)
        {
            _height = Height;
            _area = Area;
            _p = p;
            _force = Force;
            _shear = Shear;
            _moment = Moment;
        }

        public string Height
        {
            get { return _height; }
        }

        public string Area
        {
            get { return _area; }
        }

        public string p
        {
            get { return _p; }
        }

        public string Force
        {
            get { return _force; }
        }

        public string Shear
        {
            get { return _shear; }
        }

        public string Moment
        {
            get { return _moment; }
        }
    }
 }
