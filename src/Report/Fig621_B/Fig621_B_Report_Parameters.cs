/*
 * Supplies the report's parameter fields as display strings. Each getter reads
 * WAnalysis.GlobalData._GlobalReportAP or _GlobalReport at the moment it runs, with nothing
 * cached. Values therefore reflect global state when the report is filled. Most numbers use N
 * formats, and several append a unit after three spaces. Kd and CrossSection both read the
 * F621_optCrossSection radio group, and Kd also reads the AP_WD_chkIncWndDicFactor checkbox, so
 * both depend on current form state.
 */
using System;

namespace WindAnalysis.Report.Fig621_B
{
    class Fig621_B_Report_Parameters
    {
        public string MeanSeaLevel
        {
            // N2 gives two decimals with group separators for the current culture; for example
            // 1234.5 shows as "1,234.50   ft" under en-US.
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }

        public string AirDensity
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft"; }
        }

        public string Constant
        {
            // Five decimals and no unit, unlike the neighbouring values.
            get { return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }

        public string Category
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Category.ToString(); }
        }

        public string ImportanceFactor
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2"); }
        }

        public string ExposureCategory
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }

        public string ExposureCategoryConstant
        {
            // Passes the exposure category's text form to GetExposureCategoryConstant and returns
            // that result without further formatting.
            get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        public string Alpha
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2"); }
        }

        public string Zg
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft"; }
        }

        public string BasicWindSpeed
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph"; }
        }

        public string MeanRoofHeight
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }

        public string  Kh
        {
	        get { return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2"); }
        }

        public string Topography
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString(); }
        }

        public string  Kzth
        {
	        get { return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2"); }
        }


        /// <summary>
        /// Returned as a raw float rather than a formatted string, so any rounding for display
        /// happens wherever it is read.
        /// </summary>
        public float Kd
        {
            get
            {
                float myKd = 0;

                // Convert.ToInt32 turns the checkbox state into 0 or 1. When unchecked, Kd falls
                // back to 1 without looking at the cross-section.
                switch (Convert.ToInt32(WAnalysis.GlobalData.AP_WD_chkIncWndDicFactor.IsChecked))
                {
                    case 0:
                        myKd = 1;
                        break;
                    case 1:
                        // Entries follow the same order as the CrossSection labels below. The two
                        // square shapes get 0.9, and the hexagonal and the four round shapes get
                        // 0.95.
                        float[] myKdValues = new float[7] { 0.9f, 0.9f, 0.95f, 0.95f, 0.95f, 0.95f, 0.95f };
                        myKd = WAnalysis.GlobalData._GlobalReport.Choose(WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F621_optCrossSection), myKdValues);                       
                        break;
                }

                return myKd;
            }
        }

        public string  qh
        {
	        get { return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2"); }
        }


        public string UnitLabel
        {
            // Unit labels come from _GlobalReport, whereas the numeric parameters come from
            // _GlobalReportAP.
            get { return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }

        public string CrossSection
        {
            get
            {
                string[] mystring = new string[7] {"Square (wind normal to face)",
                                                   "Square (wind along diagonal)",
                                                   "Hexagonal or Octagonal",
		                                           "Round - Smooth",
                                                   "Round - Rough",
		                                           "Round - Very rough",
		                                           "Round - Laminar Flow"};

                // Uses the same group index and Choose call as Kd. When both are read with the
                // same selection, the label and the factor refer to the same shape.
                return WAnalysis.GlobalData._GlobalReport.Choose(WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F621_optCrossSection), mystring);
            }
        }

        public string ForceLabel
        {
            get { return WAnalysis.GlobalData._GlobalReport.UnitForceLabel.ToString();}
        }

        public string MomentLabel
        {
            get { return WAnalysis.GlobalData._GlobalReport.UnitMomentLabel.ToString();}
        }

        public string MultFactorLabel
        {
            get 
            {
                string myLabel = string.Empty;
                
                if (WAnalysis.GlobalData._GlobalReportAP.MultFactor > 1)
                {
                    myLabel = "Note: Forces multiplied by a factor of " + WAnalysis.GlobalData._GlobalReportAP.MultFactor.ToString("N2") + " per 6.5.15.1";
                }
                else
                {
                    myLabel = "";
                }
                
                return myLabel; 
            }
        }
	
	
	
    }
}
