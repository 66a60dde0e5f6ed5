/*
 * Exposes read-only string properties that format values from GlobalData._GlobalReportAP, and one
 * from GlobalData._GlobalReport, for display in a report. Nothing is cached, so each getter reads
 * the current global value every time it is accessed. Numbers use the current culture's "N" format
 * with a fixed number of decimals, and some get a unit suffix after three spaces. Those globals
 * must be set before any property is read, or the getters throw a NullReferenceException.
 */
using WindAnalysis.WAnalysis;
using WindAnalysis.WAnalysis.ASCE710_16;

namespace WindAnalysis.Report.Fig27_4_3_CAC
{
    class F27_4_3_CAC_Report_Parameters
    {


        public string MeanSeaLevel
        {
            // "N2" rounds to two decimals and adds group separators, so 1234.567 becomes "1,234.57
            // ft" under an en-US culture.
            get { return GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft"; }
        }

        public string AirDensity
        {
           // Four decimals are used here, and Constant below uses five, so small values keep their
           // significant digits.
           get { return GlobalData._GlobalReportAP.AirDensity.ToString("N4") +"   lb/cu ft"; }
        }

        public string Constant
        {
            get { return GlobalData._GlobalReportAP.Constant.ToString("N5"); }
        }


        public string Category
	    {
		    get
		    {
			    return GlobalData._GlobalReportAP.Category.ToString();
		    }
	    }

        public string ExposureCategory
	    {
		    get
		    {
			    return GlobalData._GlobalReportAP.ExpCategory.ToString();
		    }
	    }

        public string ExposureCategoryConstant
	    {
		    get
		    {
                // The exposure category is passed in its string form, not as the value itself.
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant (GlobalData._GlobalReportAP.ExpCategory .ToString ());
		    }
	    }

        public string Alpha
    {
	    get
	    {
            return GlobalData._GlobalReportAP.Alpha.ToString("N2");
	    }
    }


        public string Zg
    {
	    get
	    {
            return GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
	    }
    }

        public string BasicWindSpeed
	    {
		    get
		    {
	            return GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";                
		    }
	    }

        public string MeanRoofHeight
        {
            get { return GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft"; }
        }

        public string Kh
        {
            // Kh is not stored anywhere; it is computed from MeanRoofHeight through KzatZ_Chapt30
            // on every read.
            get { return GlobalData.KzatZ_Chapt30 (GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); }
           
        }


        public string Topography
        {
	    get
	    {
            return GlobalData._GlobalReportAP.Topography.ToString();
	    }
        }




        public string Kzth
        {
            // Kzt is likewise evaluated at the mean roof height each time the property is read.
            get { return GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2"); }
        }

        public string Kd
	    {
		    get
		    {
                return GlobalData._GlobalReportAP.Kd.ToString("N2");
		    }
	    }

        public string UnitLabel
        {
            // This is the only property that reads _GlobalReport rather than _GlobalReportAP.
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }



    }
}
