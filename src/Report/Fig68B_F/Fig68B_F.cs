/*
 * Computes roof pressure coefficients and design wind pressures and hands them to a local
 * ReportViewer report as parameters and subreport data. GetReportData first runs
 * CalculateFieldsValue, which reads the roof angle, rise/span ratio, three areas and option
 * choices from GlobalData and stores the results in instance fields. Coefficients come from the
 * embedded area tables. A column is chosen by roof-angle band, and the value is interpolated
 * between two table areas on the GetLog scale. The four list builders turn those fields into
 * formatted rows through the pressure helpers, and the subreport handler serves the lists by name
 * when the report is processed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Fig6_5;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig68B_F
{
    /// <summary>
    /// Summary description for Fig 6.8B-F.
    /// </summary>
    public class Fig68B_F : IReport
    {
        #region Declaration Variable
        private float MinPressue;
        /// <summary>
        /// Parsed from the roof angle text box. It picks the table column band (7 or less, above 7
        /// up to 27, above 27). It also zeroes the perimeter 1 coefficient above 10 and limits the
        /// parapet case to angles of 7 or less.
        /// </summary>
        private float RoofAngle;

        /// <summary>
        /// Holds -1 when the first velocity-pressure option is checked; GetReportData prints that
        /// -1 as a single space instead of a number.
        /// </summary>
        private float Kz;
        /// <summary>
        /// Whole-number parapet height. The value 2 marks that the parapet case does not apply, and
        /// CalculateEPCGCpMinus3 tests it against a threshold of 3.
        /// </summary>
        private int ParapetHeight;

        /// <summary>
        /// Positive and negative external coefficients for zones 2 and 3, each interpolated by area
        /// from the zone tables. They fill the coefficient table and the roof perimeter pressure
        /// rows.
        /// </summary>
        private float EPCGCpPlus2;
        private float EPCGCpPlus3;
        private float EPCGCpMinus2;
        private float EPCGCpMinus3;

        /// <summary>
        /// EPCGCp2 and EPCGCp3 use columns 3, 6 and 9 of the zone tables. EPCGCp1 comes from the
        /// overhang table and is 0 when the roof angle exceeds 10, which the report shows as "-".
        /// </summary>
        private float EPCGCp1;
        private float EPCGCp2;
        private float EPCGCp3;

        /// <summary>
        /// Set from Ratio and optCondition in CalculateFieldsValue and printed with three decimals.
        /// GCpW and GCpC include the 0.87 factor; GCpL is the fixed -0.435.
        /// </summary>
        private float GCpW;
        private float GCpC;
        private float GCpL;

        /// <summary>
        /// Value1 is 0 or 1 depending on the check on GCpW. Value2 is the alternate windward
        /// coefficient, or -1 when no alternate applies, and that -1 is printed as an empty string.
        /// </summary>
        private float Value1;
        private float Value2;

        /// <summary>
        /// Rise/span ratio parsed from its text box. It drives GCpW and GCpC, and it decides
        /// whether an alternate windward coefficient exists (from 0.2 up to but not including 0.3,
        /// under condition 0 only).
        /// </summary>
        private float Ratio;

        /// <summary>
        /// Area parsed from the first area text box; used with the zone 1 table to find the match
        /// index for the perimeter 1 interpolation.
        /// </summary>
        private float B173;
        /// <summary>
        /// B185 is the second area input. B186 and B187 are the zone 2 table areas at its match
        /// index and at the next index, the two ends of every zone 2 interpolation.
        /// </summary>
        private float B185;
        private float B186;
        private float B187;

        /// <summary>
        /// B197 is the third area input. B198 and B199 are the zone 3 table areas at its match
        /// index and at the next index.
        /// </summary>
        private float B197;
        private float B198;
        private float B199;

        /// <summary>
        /// DWPQ_qh and DWPQiMinus share one qh formula, while DWPQiPlus uses Kh or Kz depending on
        /// the velocity-pressure option. The "4" copies feed the alternate windward row and are -1
        /// when optCondition is not 0.
        /// </summary>
        private float DWPQ_qh;
        private float DWPQ_qh4;
        private float DWPQiPlus;
        private float DWPQiPlus4;
        private float DWPQiMinus;
        private float DWPQiMinus4;

        /// <summary>
        /// Match indexes returned by GetMatchIndex for the three areas. Each index and the index
        /// after it select the two table areas used for interpolation.
        /// </summary>
        private int B185Index_B179_B183;
        private int B197Index_B191_B195;
        private int B173Index_B167_B171;
        /// <summary>
        /// Selected index of the condition radio group. 0 selects the elevated-structure formulas
        /// and the alternate windward row; any other value selects the ground-level formulas.
        /// </summary>
        private int optCondition;
        /// <summary>
        /// Text parameters set by CalculateFieldsValue according to the velocity-pressure option
        /// and the alternate windward case.
        /// </summary>
        private string Kz_text = "";
        private string TabHeader = "";
        private string Page3_Param1 = "";
        private string Page3_Param2 = "";
        private string Label1 = "";
        private string Label2 = "";
        private string Label2EqualTo = "";
        private string ParapetKpt = "0";

        /// <summary>
        /// Lists built at the end of GetReportData and held here so LocalReport_SubreportProcessing
        /// can pass them on when the subreports are processed. A builder that hits an exception
        /// returns null into its field.
        /// </summary>
        private List<Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        private List<Fig68B_F_SubReport_ExternalPressureCoefficient_Fields> objFig68B_F_SubReport_ExternalPressureCoefficient;
        private List<Fig68B_F_SubReport_DesignWindPressure_Fields> objFig68B_F_SubReport_DesignWindPressure_Fields;
        private List<Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields> objFig68B_F_SubReport_RoofPerimeterWindPressure_Fields;
        private List<Fig68B_F_SubReport_RoofOverhangWindPressure_Fields> objFig68B_F_SubReport_RoofOverhangWindPressure_Fields;

        /// <summary>
        /// Row 0 holds 1-based column numbers, so reading [0,c] gives c + 1 for GetVLookupValue.
        /// Rows 1 to 5 start with the areas 1, 10, 100, 500 and 1000. This table supplies
        /// B173Index_B167_B171 and the two areas at that index and the next for CalculateEPCGCP1.
        /// </summary>
        private float[,] _arrFig65B_611_Zone1_Area = new float[,] { 
					{                       1,                 2,                 3,                 4,                 5,                 6,                 7},
					{                       1,               0.3f,                -1,               0.5f,              -0.9f,               0.9f,                -1},
					{                      10,               0.3f,                -1,               0.5f,              -0.9f,               0.9f,                -1},
					{                     100,               0.2f,              -0.9f,               0.3f,              -0.8f,               0.8f,              -0.8f},
					{                     500,               0.2f,              -0.9f,               0.3f,              -0.8f,               0.8f,              -0.8f},
					{                    1000,               0.2f,              -0.9f,               0.3f,              -0.8f,               0.8f,              -0.8f}
				};

        /// <summary>
        /// Overhang coefficients by area in the same layout. Column 1 (number 2) is read by
        /// CalculateEPCGCP1, and row 5 supplies the value for areas of 1000 or more.
        /// </summary>
        private float[,] _arrRoofOverhang = new float[,] { 
					{                       1,                 2},
					{                       1,              -1.7f},
					{                      10,              -1.7f},
					{                     100,              -1.6f},
					{                     500,              -1.1f},
					{                    1000,              -1.1f}
				};

        /// <summary>
        /// Nine coefficient columns in three angle bands: columns 1 to 3 for angles of 7 or less, 4
        /// to 6 up to 27, and 7 to 9 above. Within a band, the first column feeds the positive
        /// coefficient, the second the negative one and the third the overhang coefficient.
        /// </summary>
        private float[,] _arrFig65B_611_Zone2_Area = new float[,] { 
					{                       1,                 2,                 3,                 4,                 5,                 6,                 7,                 8,                 9,                10},
					{                       1,               0.3f,              -1.8f,              -1.7f,               0.5f,              -1.7f,              -2.2f,               0.9f,              -1.2f,                -2},
					{                      10,               0.3f,              -1.8f,              -1.7f,               0.5f,              -1.7f,              -2.2f,               0.9f,              -1.2f,                -2},
					{                     100,               0.2f,              -1.1f,              -1.6f,               0.3f,              -1.2f,              -2.2f,               0.8f,                -1,              -1.8f},
					{                     500,               0.2f,              -1.1f,              -1.1f,               0.3f,              -1.2f,              -2.2f,               0.8f,                -1,              -1.8f},
					{                    1000,               0.2f,              -1.1f,              -1.1f,               0.3f,              -1.2f,              -2.2f,               0.8f,                -1,              -1.8f}
				};

        /// <summary>
        /// Zone 3 table in the same layout as zone 2. It is read by CalculateEPCGCpPlus3,
        /// CalculateEPCGCpMinus3 and CalculateEPCGCP3 with B197, B198 and B199.
        /// </summary>
        private float[,] _arrFig65B_611_Zone3_Area = new float[,] { 
					{                       1,                 2,                 3,                 4,                 5,                 6,                 7,                 8,                 9,                10},
					{                       1,               0.3f,              -2.8f,              -2.8f,               0.5f,              -2.6f,              -3.7f,               0.9f,              -1.2f,                -2},
					{                      10,               0.3f,              -2.8f,              -2.8f,               0.5f,              -2.6f,              -3.7f,               0.9f,              -1.2f,                -2},
					{                     100,               0.2f,              -1.1f,              -0.8f,               0.3f,                -2,              -2.5f,               0.8f,                -1,              -1.8f},
					{                     500,               0.2f,              -1.1f,              -0.8f,               0.3f,                -2,              -2.5f,               0.8f,                -1,              -1.8f},
					{                    1000,               0.2f,              -1.1f,              -0.8f,               0.3f,                -2,              -2.5f,               0.8f,                -1,              -1.8f}
				};

        /// <summary>
        /// Holds the same values as the zone 2 table. Its column 2 supplies the zone 3 negative
        /// coefficient when the parapet case applies in CalculateEPCGCpMinus3.
        /// </summary>
        private float[,] _arrFig65B_611_Zone3_Area_Note5 = new float[,] { 
					{                       1,                 2,                 3,                 4,                 5,                 6,                 7,                 8,                 9,                10},
					{                       1,               0.3f,              -1.8f,              -1.7f,               0.5f,              -1.7f,              -2.2f,               0.9f,              -1.2f,                -2},
					{                      10,               0.3f,              -1.8f,              -1.7f,               0.5f,              -1.7f,              -2.2f,               0.9f,              -1.2f,                -2},
					{                     100,               0.2f,              -1.1f,              -1.6f,               0.3f,              -1.2f,              -2.2f,               0.8f,                -1,              -1.8f},
					{                     500,               0.2f,              -1.1f,              -1.1f,               0.3f,              -1.2f,              -2.2f,               0.8f,                -1,              -1.8f},
					{                    1000,               0.2f,              -1.1f,              -1.1f,               0.3f,              -1.2f,              -2.2f,               0.8f,                -1,              -1.8f}
				};
        #endregion

        #region IReport Members
        /// <summary>
        /// Entry point that fills the viewer, and the order matters. CalculateFieldsValue must run
        /// before any parameter or list is built, because both read the fields it sets. The handler
        /// reads the list fields only when it is raised, so they must be filled before the
        /// subreports are processed.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            // The resource name must match the embedded RDLC's manifest name, or the viewer has no
            // report definition to load.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig68B_F.Fig68B_F.rdlc";

            CalculateFieldsValue();

            // The parameter, topography and job-information objects are created with no arguments
            // and read only through their properties.
            Fig68B_F_Report_Parameters objReport_Parameters = new Fig68B_F_Report_Parameters();

            ReportParameter expCategoryParam = new ReportParameter("expCategory", objReport_Parameters.ExposureCategory.ToString());
            ReportParameter exposureCategoryConstantParam = new ReportParameter("exposureCategoryConstant", objReport_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter alphaParam = new ReportParameter("alpha", objReport_Parameters.Alpha.ToString());
            ReportParameter zgParam = new ReportParameter("zg", objReport_Parameters.Zg.ToString());
            ReportParameter basicWindSpeedParam = new ReportParameter("basicWindSpeed", objReport_Parameters.BasicWindSpeed.ToString());
            ReportParameter categoryParam = new ReportParameter("category", objReport_Parameters.Category.ToString());
            ReportParameter impFactorParam = new ReportParameter("impFactor", objReport_Parameters.ImportanceFactor.ToString());
            ReportParameter meanRoofHeightParam = new ReportParameter("meanRoofHeight", objReport_Parameters.MeanRoofHeight.ToString());
            ReportParameter airDensityParam = new ReportParameter("airDensity", objReport_Parameters.AirDensity.ToString());
            ReportParameter constantParam = new ReportParameter("constant", objReport_Parameters.Constant.ToString());
            ReportParameter khParam = new ReportParameter("kh", objReport_Parameters.Kh.ToString());
            ReportParameter kdParam = new ReportParameter("kd", objReport_Parameters.Kd.ToString());
            ReportParameter qhParam = new ReportParameter("qh", objReport_Parameters.qh.ToString());
            ReportParameter meanSeaLevelParam = new ReportParameter("meanSeaLevel", objReport_Parameters.MeanSeaLevel.ToString());
            ReportParameter kzthParam = new ReportParameter("kzth", objReport_Parameters.Kzth.ToString());
            ReportParameter topographyParam = new ReportParameter("topography", objReport_Parameters.Topography.ToString());
            ReportParameter unitLabelParam = new ReportParameter("unitLabel", objReport_Parameters.UnitLabel.ToString());

            WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

            // Topography lengths get two decimals plus " ft"; the ratios and factors get two
            // decimals with no unit.
            ReportParameter lhParam = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter hParam = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter hlhParam = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter k1Param = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));

            ReportParameter xParam = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter xlhParam = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter k2Param = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));

            ReportParameter zlhParam = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh1.ToString("N2"));
            ReportParameter k3hParam = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));

            ReportParameter k2LabelParam = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);
            // Fixed values for the K3 heading, the Z/Lh label and the hideK2Label flag, which do
            // not depend on any input.
            ReportParameter k3HeadingParam = new ReportParameter("heading", "K3");
            ReportParameter hideK2LabelParam = new ReportParameter("hideK2Label", "Yes");
            ReportParameter zlhLabelParam = new ReportParameter("zlhLabel", "Z/Lh");

            // Page 2 values are passed through as the strings already held in
            // GlobalData._GlobalReportAP.
            ReportParameter Page2_B47Param = new ReportParameter("Page2_B47", GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter Page2_D48Param = new ReportParameter("Page2_D48", GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter Page2_D49Param = new ReportParameter("Page2_D49", GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter Page2_F48Param = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter Page2_F49Param = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter Page2_G48Param = new ReportParameter("Page2_G48", GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter Page2_G49Param = new ReportParameter("Page2_G49", GlobalData._GlobalReportAP.Page2_G49);

            JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();

            ReportParameter companyNameParam = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter projectParam = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subjectParam = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter locationParam = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter fileParam = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter dateParam = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter engParam = new ReportParameter("eng", objJobInformation.Engg.ToString());


            ReportParameter equalToParam = new ReportParameter("equalTo", "=");
            // Only index 0 prints the elevated-structure text; every other index prints the
            // ground-level text, matching the branches in CalculateFieldsValue.
            ReportParameter ConditionParam = new ReportParameter("Condition", (optCondition == 0 ? "Roof on elevated structure" : "Roof springing from ground level"));
            // Ratio and the three coefficients are printed with three decimals, unlike the
            // two-decimal table values.
            ReportParameter RatioParam = new ReportParameter("Ratio", Ratio.ToString("N3"));

            ReportParameter GCp_WParam = new ReportParameter("GCp_W", GCpW.ToString("N3"));
            ReportParameter GCp_CParam = new ReportParameter("GCp_C", GCpC.ToString("N3"));
            ReportParameter GCp_LParam = new ReportParameter("GCp_L", GCpL.ToString("N3"));

            ReportParameter Label1Param = new ReportParameter("Label1", Label1);
            ReportParameter Label2Param = new ReportParameter("Label2", Label2);
            ReportParameter Label2EqualToParam = new ReportParameter("Label2EqualTo", Label2EqualTo);
            ReportParameter Value1Param = new ReportParameter("Value1", Value1.ToString("N3"));
            // -1 marks "no alternate coefficient", so it becomes an empty string rather than
            // "-1.000".
            ReportParameter Value2Param = new ReportParameter("Value2", Value2 == -1 ? "" : Value2.ToString("N3"));

            ReportParameter TabHeaderParam = new ReportParameter("TabHeader", TabHeader);
            ReportParameter Page3_Param1Param = new ReportParameter("Page3_Param1", Page3_Param1);
            ReportParameter Page3_Param2Param = new ReportParameter("Page3_Param2", Page3_Param2);

            // -1 marks Kz as not used; it is printed as a single space alongside the Kz_text "Not
            // Used".
            ReportParameter KzParam = new ReportParameter("kz", (Kz == -1 ? " " : Kz.ToString("N2")));
            ReportParameter Kz_textParam = new ReportParameter("kz_text", Kz_text);

            objReport_Parameters = null;

            // Each name in this array must be declared as a parameter in the RDLC for
            // SetParameters to accept it.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                                                expCategoryParam,exposureCategoryConstantParam,alphaParam,
                                                zgParam,basicWindSpeedParam,categoryParam,
                                                impFactorParam,meanRoofHeightParam,airDensityParam,
                                                constantParam,khParam,kdParam,
                                                qhParam,meanSeaLevelParam,kzthParam,
                                                topographyParam,unitLabelParam,lhParam,
                                                hParam,hlhParam,k1Param,
                                                xParam,xlhParam,k2Param,
                                                zlhParam,k3hParam,k2LabelParam,
                                                Page2_B47Param,Page2_D48Param,Page2_D49Param,Page2_F48Param,Page2_F49Param,Page2_G48Param,Page2_G49Param,
                                                equalToParam,	
                                                companyNameParam,projectParam,subjectParam,locationParam,fileParam,dateParam,engParam,
                                                ConditionParam,RatioParam,
                                                GCp_WParam,GCp_CParam,GCp_LParam,
                                                Label1Param,Label2Param,Label2EqualToParam,
                                                Value1Param,Value2Param,
                                                TabHeaderParam,Page3_Param1Param,Page3_Param2Param,
                                                KzParam,Kz_textParam,
                                                k3HeadingParam,hideK2LabelParam,zlhLabelParam
                                                });


            // The handler is raised for each subreport as the report is processed, and it reads
            // the list fields at that time.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);


            // Internal pressure coefficient rows come from the Fig6_5 report class. The other
            // three lists come from this class and read the fields set by CalculateFieldsValue.
            WindAnalysis.Report.Fig6_5.Fig6_5 objFig6_5 = new WindAnalysis.Report.Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objFig6_5.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();

            objFig68B_F_SubReport_ExternalPressureCoefficient = GetFig68B_F_SubReport_ExternalPressureCoefficient_Fields();

            objFig68B_F_SubReport_DesignWindPressure_Fields = GetFig68B_F_SubReport_DesignWindPressure_Fields();

            objFig68B_F_SubReport_RoofPerimeterWindPressure_Fields = GetFig68B_F_SubReport_RoofPerimeterWindPressure_Fields();

            objFig68B_F_SubReport_RoofOverhangWindPressure_Fields = GetFig68B_F_SubReport_RoofOverhangWindPressure_Fields();

            objFig6_5 = null;
        }
        #endregion

        #region Private method(s)
        /// <summary>
        /// Attaches data to each subreport by matching text in its report path. Paths that match
        /// neither string get no data source from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Checked first, so a path containing both strings gets only the internal coefficient
            // data.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }
            else if (e.ReportPath.Contains("Fig68B_F_Page3"))
            {
                // The data source names must equal the dataset names in the Page3 subreport; that
                // one subreport receives all four lists.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig68B_F_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig68B_F_SubReport_DesignWindPressure_Fields));
                e.DataSources.Add(new ReportDataSource("RoofPerimeterWindPressure", objFig68B_F_SubReport_RoofPerimeterWindPressure_Fields));
                e.DataSources.Add(new ReportDataSource("RoofOverhangWindPressure", objFig68B_F_SubReport_RoofOverhangWindPressure_Fields));
            }
        }

        /// <summary>
        /// Builds one coefficient row per perimeter zone from the area text boxes and the EPCGCp
        /// fields. Any exception returns null instead of a partial list.
        /// </summary>
        private List<Fig68B_F_SubReport_ExternalPressureCoefficient_Fields> GetFig68B_F_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<Fig68B_F_SubReport_ExternalPressureCoefficient_Fields> objFields = new List<Fig68B_F_SubReport_ExternalPressureCoefficient_Fields>();

                Fig68B_F_SubReport_ExternalPressureCoefficient_Fields objP1_Row1 = new Fig68B_F_SubReport_ExternalPressureCoefficient_Fields();
                // Perimeter 1 shows "-" for both signed coefficients. It shows EPCGCp1 unless that
                // is 0, the value CalculateEPCGCP1 returns for roof angles above 10.
                objP1_Row1.Zone = "Perimeter 1";
                // The area is parsed again from the same text box as B173 and reformatted with two
                // decimals.
                objP1_Row1.Area = Convert.ToSingle(GlobalData.F68Comp_txt1.Text).ToString("N2");
                objP1_Row1.Angle = RoofAngle.ToString("N2");
                objP1_Row1.GCpPlus = "-";
                objP1_Row1.GCpMinus = "-";
                objP1_Row1.GCp = EPCGCp1 == 0 ? "-" : EPCGCp1.ToString("N2");
                objFields.Add(objP1_Row1);

                Fig68B_F_SubReport_ExternalPressureCoefficient_Fields objP2_Row1 = new Fig68B_F_SubReport_ExternalPressureCoefficient_Fields();
                objP2_Row1.Zone = "Perimeter 2";
                objP2_Row1.Area = Convert.ToSingle(GlobalData.F68Comp_txt2.Text).ToString("N2");
                objP2_Row1.Angle = RoofAngle.ToString("N2");
                // Zones 2 and 3 list the positive, negative and overhang coefficients together,
                // all with two decimals.
                objP2_Row1.GCpPlus = EPCGCpPlus2.ToString("N2");
                objP2_Row1.GCpMinus = EPCGCpMinus2.ToString("N2");
                objP2_Row1.GCp = EPCGCp2.ToString("N2");
                objFields.Add(objP2_Row1);

                Fig68B_F_SubReport_ExternalPressureCoefficient_Fields objP3_Row1 = new Fig68B_F_SubReport_ExternalPressureCoefficient_Fields();
                objP3_Row1.Zone = "Perimeter 3";
                objP3_Row1.Area = Convert.ToSingle(GlobalData.F68Comp_txt3.Text).ToString("N2");
                objP3_Row1.Angle = RoofAngle.ToString("N2");
                objP3_Row1.GCpPlus = EPCGCpPlus3.ToString("N2");
                objP3_Row1.GCpMinus = EPCGCpMinus3.ToString("N2");
                objP3_Row1.GCp = EPCGCp3.ToString("N2");
                objFields.Add(objP3_Row1);

                return objFields;
            }
            catch
            {
                // Returning null leaves the subreport's data source null rather than stopping
                // GetReportData.
                return null;
            }
        }

        /// <summary>
        /// Builds the windward quarter, center half and leeward quarter rows, plus an alternate
        /// windward row under optCondition 0. Each row pairs a coefficient with its two net
        /// pressures.
        /// </summary>
        private List<Fig68B_F_SubReport_DesignWindPressure_Fields> GetFig68B_F_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                // Positive-internal pressures use qh from GlobalData with DWPQiPlus and GcpiPlus1.
                // Negative-internal pressures use that qh for both terms with GcpiMinus1.
                string WP_Windward_PPlus = CalculateDWPPPlusValue(GCpW);
                string WP_Center_PPlus = CalculateDWPPPlusValue(GCpC);
                string WP_Leeward_PPlus = CalculateDWPPPlusValue(GCpL);
                // When there is no alternate, Value2 is -1, so these strings hold a pressure for
                // GCp = -1. They are only placed in the report when Value2 is set.
                string WP_AlternatePlus = CalculateDWPPPlusValue(Value2);

                string WP_Windward_PMinus = CalculateDWPPMinusValue(GCpW);
                string WP_Center_PMinus = CalculateDWPPMinusValue(GCpC);
                string WP_Leeward_PMinus = CalculateDWPPMinusValue(GCpL);
                string WP_AlternateMinus = CalculateDWPPMinusValue(Value2);

                string DWP_Qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string DWP_Plus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string DWP_Minus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig68B_F_SubReport_DesignWindPressure_Fields> objFields = new List<Fig68B_F_SubReport_DesignWindPressure_Fields>();

                Fig68B_F_SubReport_DesignWindPressure_Fields objWindward = new Fig68B_F_SubReport_DesignWindPressure_Fields();
                objWindward.RoofLocation = "Windward Quarter";
                // The q columns show the values computed in CalculateFieldsValue, while the
                // pressure columns use GlobalData._GlobalReportAP.Qh inside the helpers.
                objWindward.Q_qh = DWPQ_qh.ToString("N2");
                objWindward.QiPlus_qh = DWPQiPlus.ToString("N2");
                objWindward.QiMinus_qh = DWPQiMinus.ToString("N2");
                objWindward.GCp = GCpW.ToString("N3");
                objWindward.GCpiPlus = DWP_Plus;
                objWindward.GCpiMinus = DWP_Minus;
                objWindward.PPlus = WP_Windward_PPlus;
                objWindward.PMinus = WP_Windward_PMinus;
                objFields.Add(objWindward);

                Fig68B_F_SubReport_DesignWindPressure_Fields objCenter = new Fig68B_F_SubReport_DesignWindPressure_Fields();
                objCenter.RoofLocation = "Center Half";
                objCenter.Q_qh = DWPQ_qh.ToString("N2");
                objCenter.QiPlus_qh = DWPQiPlus.ToString("N2");
                objCenter.QiMinus_qh = DWPQiMinus.ToString("N2");
                objCenter.GCp = GCpC.ToString("N3");
                objCenter.GCpiPlus = DWP_Plus;
                objCenter.GCpiMinus = DWP_Minus;
                objCenter.PPlus = WP_Center_PPlus;
                objCenter.PMinus = WP_Center_PMinus;
                objFields.Add(objCenter);

                Fig68B_F_SubReport_DesignWindPressure_Fields objLeeward = new Fig68B_F_SubReport_DesignWindPressure_Fields();
                objLeeward.RoofLocation = "Leeward Quarter";
                objLeeward.Q_qh = DWPQ_qh.ToString("N2");
                objLeeward.QiPlus_qh = DWPQiPlus.ToString("N2");
                objLeeward.QiMinus_qh = DWPQiMinus.ToString("N2");
                objLeeward.GCp = GCpL.ToString("N3");
                objLeeward.GCpiPlus = DWP_Plus;
                objLeeward.GCpiMinus = DWP_Minus;
                objLeeward.PPlus = WP_Leeward_PPlus;
                objLeeward.PMinus = WP_Leeward_PMinus;
                objFields.Add(objLeeward);

                // The alternate row exists only for optCondition 0. Its coefficient and pressures
                // stay blank unless Ratio is from 0.2 up to but not including 0.3.
                if (optCondition == 0)
                {
                    Fig68B_F_SubReport_DesignWindPressure_Fields objAlternateWindward = new Fig68B_F_SubReport_DesignWindPressure_Fields();
                    objAlternateWindward.RoofLocation = (optCondition == 0 ? "Alternate Windward" : "");
                    objAlternateWindward.Q_qh = DWPQ_qh4 == -1 ? "" : DWPQ_qh4.ToString("N2");
                    objAlternateWindward.QiPlus_qh = DWPQiPlus4 == -1 ? "" : DWPQiPlus4.ToString("N2");
                    objAlternateWindward.QiMinus_qh = DWPQiMinus4 == -1 ? "" : DWPQiMinus4.ToString("N2");
                    // Value2 is set for exactly this ratio range under optCondition 0 in
                    // CalculateFieldsValue, so this coefficient and the two pressures below appear
                    // or stay blank together.
                    objAlternateWindward.GCp = optCondition == 0 ? (Ratio >= 0.2f && Ratio < 0.3f ? Value2.ToString("N3") : "") : "";
                    objAlternateWindward.GCpiPlus = optCondition == 0 ? DWP_Plus : "";
                    objAlternateWindward.GCpiMinus = optCondition == 0 ? DWP_Minus : "";
                    objAlternateWindward.PPlus = optCondition == 0 && Value2 != -1 ? WP_AlternatePlus : "";
                    objAlternateWindward.PMinus = optCondition == 0 && Value2 != -1 ? WP_AlternateMinus : "";
                    objFields.Add(objAlternateWindward);
                }
                return objFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds rows for zones 2 and 3, each with a positive and a negative coefficient and four
        /// pressures. P1 pairs each coefficient with positive internal pressure, and P2 pairs it
        /// with negative internal pressure.
        /// </summary>
        private List<Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields> GetFig68B_F_SubReport_RoofPerimeterWindPressure_Fields()
        {
            try
            {
                // For example, with qh 20, DWPQiPlus 20, GcpiPlus1 0.18 and MinPressure 10, a
                // coefficient of -1.8 gives P1 = -36 - 3.6 = -39.60.
                string P1_Plus_Zone2 = CalculateDWPP1Value(EPCGCpPlus2);
                string P1_Plus_Zone3 = CalculateDWPP1Value(EPCGCpPlus3);
                string P2_Plus_Zone2 = CalculateDWPP2Value(EPCGCpPlus2);
                string P2_Plus_Zone3 = CalculateDWPP2Value(EPCGCpPlus3);

                string P1_Minus_Zone2 = CalculateDWPP1Value(EPCGCpMinus2);
                string P1_Minus_Zone3 = CalculateDWPP1Value(EPCGCpMinus3);
                string P2_Minus_Zone2 = CalculateDWPP2Value(EPCGCpMinus2);
                string P2_Minus_Zone3 = CalculateDWPP2Value(EPCGCpMinus3);

                string DWP_Qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string DWP_Plus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string DWP_Minus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields> objFields = new List<Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields>();

                Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields objWindward = new Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields();
                objWindward.Zone = "2";
                // Q_qh and QiMinus_qh both show the GlobalData qh string, while QiPlus_qh shows
                // DWPQiPlus.
                objWindward.Q_qh = DWP_Qh;
                objWindward.QiPlus_qh = DWPQiPlus.ToString("N2");
                objWindward.QiMinus_qh = DWP_Qh;
                objWindward.GCpPlus = EPCGCpPlus2.ToString("N2"); ;
                objWindward.GCpMinus = EPCGCpMinus2.ToString("N2");
                objWindward.GCpiPlus = DWP_Plus;
                objWindward.GCpiMinus = DWP_Minus;
                objWindward.P1Plus = P1_Plus_Zone2;
                objWindward.P1Minus = P1_Minus_Zone2;
                objWindward.P2Plus = P2_Plus_Zone2;
                objWindward.P2Minus = P2_Minus_Zone2;
                objFields.Add(objWindward);

                Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields objCenter = new Fig68B_F_SubReport_RoofPerimeterWindPressure_Fields();
                objCenter.Zone = "3";
                objCenter.Q_qh = DWP_Qh;
                objCenter.QiPlus_qh = DWPQiPlus.ToString("N2");
                objCenter.QiMinus_qh = DWP_Qh;
                objCenter.GCpPlus = EPCGCpPlus3.ToString("N2"); ;
                objCenter.GCpMinus = EPCGCpMinus3.ToString("N2");
                objCenter.GCpiPlus = DWP_Plus;
                objCenter.GCpiMinus = DWP_Minus;
                objCenter.P1Plus = P1_Plus_Zone3;
                objCenter.P1Minus = P1_Minus_Zone3;
                objCenter.P2Plus = P2_Plus_Zone3;
                objCenter.P2Minus = P2_Minus_Zone3;
                objFields.Add(objCenter);

                return objFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds three overhang rows: zone 1* from EPCGCp1, and zones 2 and 3 from EPCGCp2 and
        /// EPCGCp3. Each row shows qh, the coefficient and the resulting pressure.
        /// </summary>
        private List<Fig68B_F_SubReport_RoofOverhangWindPressure_Fields> GetFig68B_F_SubReport_RoofOverhangWindPressure_Fields()
        {
            try
            {
                string P1_Zone2 = CalculateROWPPValue(EPCGCp2);
                string P1_Zone3 = CalculateROWPPValue(EPCGCp3);

                // Kept as a float because the zone 1* row multiplies it directly.
                float DWP_Qh = GlobalData._GlobalReportAP.Qh;
                string DWP_Plus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string DWP_Minus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig68B_F_SubReport_RoofOverhangWindPressure_Fields> objFields = new List<Fig68B_F_SubReport_RoofOverhangWindPressure_Fields>();

                Fig68B_F_SubReport_RoofOverhangWindPressure_Fields objWindward = new Fig68B_F_SubReport_RoofOverhangWindPressure_Fields();
                // When EPCGCp1 is 0 (roof angle above 10), the whole zone 1* row shows "-". Its
                // pressure is the plain product EPCGCp1 × qh, without the minimum-pressure check
                // that CalculateROWPPValue applies to zones 2 and 3.
                objWindward.Zone = "1*";
                objWindward.Q_qh = EPCGCp1 == 0 ? "-" : DWP_Qh.ToString("N2");
                objWindward.GCpMinus = EPCGCp1 == 0 ? "-" : EPCGCp1.ToString("N2");
                objWindward.P = EPCGCp1 == 0 ? "-" : (EPCGCp1 * DWP_Qh).ToString("N2");
                objFields.Add(objWindward);

                Fig68B_F_SubReport_RoofOverhangWindPressure_Fields objZone2 = new Fig68B_F_SubReport_RoofOverhangWindPressure_Fields();
                objZone2.Zone = "2";
                objZone2.Q_qh = DWP_Qh.ToString("N2");
                objZone2.GCpMinus = EPCGCp2.ToString("N2");
                objZone2.P = P1_Zone2;
                objFields.Add(objZone2);

                Fig68B_F_SubReport_RoofOverhangWindPressure_Fields objZone3 = new Fig68B_F_SubReport_RoofOverhangWindPressure_Fields();
                objZone3.Zone = "3";
                objZone3.Q_qh = DWP_Qh.ToString("N2");
                objZone3.GCpMinus = EPCGCp3.ToString("N2");
                objZone3.P = P1_Zone3;
                objFields.Add(objZone3);

                return objFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the inputs and computes the numeric fields used by the parameters and lists, in
        /// dependency order: areas and match indexes, bracket areas, ParapetHeight, the
        /// coefficients (CalculateEPCGCpMinus3 reads ParapetHeight), the q values, and last the
        /// ratio-based coefficients. A text box that does not parse as a number throws out of this
        /// method and out of GetReportData.
        /// </summary>
        private void CalculateFieldsValue()
        {
            // Convert.ToSingle parses with the current culture, and empty text throws a
            // FormatException.
            RoofAngle = Convert.ToSingle(GlobalData.F68Comp_txtRoofAngle.Text);
            MinPressue = GlobalData._GlobalReport.MinPressure;
            ParapetKpt = GlobalData._GlobalReportAP.Kpt.ToString("N2");
            // Index of the selected radio button in the condition group; only the value 0 is
            // tested below.
            optCondition = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68Comp_optCondition);
            Ratio = Convert.ToSingle(GlobalData.F68Comp_txtRiseSpanRatio.Text);
            B173 = Convert.ToSingle(GlobalData.F68Comp_txt1.Text);
            B185 = Convert.ToSingle(GlobalData.F68Comp_txt2.Text);
            B197 = Convert.ToSingle(GlobalData.F68Comp_txt3.Text);

            // GetMatchIndex locates each area within its table. That index and the index after it
            // then give the two table areas for interpolation.
            B173Index_B167_B171 = GlobalData._GlobalReport.GetMatchIndex(B173, _arrFig65B_611_Zone1_Area, 1, 2);
            B185Index_B179_B183 = GlobalData._GlobalReport.GetMatchIndex(B185, _arrFig65B_611_Zone2_Area, 1, 2);
            B197Index_B191_B195 = GlobalData._GlobalReport.GetMatchIndex(B197, _arrFig65B_611_Zone3_Area, 1, 2);

            // B186 is the area at the match index and B187 the area at the next one. If the match
            // index lands on row 10 of the zone 2 table, B186 is 10 and B187 is 100.
            B186 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone2_Area, B185Index_B179_B183, 1, 2);
            B187 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone2_Area, B185Index_B179_B183 + 1, 1, 2); ;
            B199 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area, B197Index_B191_B195 + 1, 1, 2); ;
            B198 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area, B197Index_B191_B195, 1, 2);

            // Convert.ToInt32 turns the boxed nullable checkbox state into 1 for true, and 0 for
            // false or null.
            int chkResults = Convert.ToInt32(GlobalData.F611_chkIncludeDesign.IsChecked);
            // Both text boxes are parsed before the checkbox is tested, so non-numeric text throws
            // even when the checkbox is clear.
            float txtParaphetValue = Convert.ToSingle(GlobalData.F611_txtParapetElevation.Text) - Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
            // Parapet height is the parapet elevation minus the building height, keeping any
            // fractional part. It only counts when the checkbox is set, it is 3 or
            // more, and the roof angle is at most 7 degrees. Otherwise it is forced to 2 so later
            // checks see it as "no parapet".
            ParapetHeight = (chkResults == 1 && txtParaphetValue >= 3 && RoofAngle <= 7) ? (int)txtParaphetValue : 2;

            // These calls must follow ParapetHeight and the bracket areas, which they read. Each
            // call picks a column by roof-angle band and interpolates by area.
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();

            EPCGCp1 = CalculateEPCGCP1();
            EPCGCp2 = CalculateEPCGCP2();
            EPCGCp3 = CalculateEPCGCP3();

            // Convert.ToBoolean treats a null IsChecked as false, so the second branch runs unless
            // the first option is explicitly checked.
            if (Convert.ToBoolean(GlobalData.F68Comp_optVelocityPressure[0].IsChecked))
            {
                Kz = -1;
                Kz_text = "Not Used";
                TabHeader = "qi+ = qh";
                Page3_Param1 = "";
                Page3_Param2 = "";
                // With the first option, qi+ uses the same Kh formula as qh, so DWPQiPlus equals
                // DWPQ_qh.
                DWPQiPlus = GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd *
                            Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), (double)2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;
            }
            else
            {
                // Kz = 2.01 × (z / Zg)^(2 / Alpha), with z taken from the text box but raised to
                // 15 when smaller. For example, z = 10 is treated as 15, and z equal to Zg gives
                // 2.01.
                Kz = 2.01f * Convert.ToSingle(Math.Pow((Convert.ToDouble(GlobalData.F68Comp_txtQiqz.Text) < 15 ? 15 : Convert.ToDouble(GlobalData.F68Comp_txtQiqz.Text)) / Convert.ToDouble(GlobalData._GlobalReportAP.Zg), Convert.ToDouble(2f / GlobalData._GlobalReportAP.Alpha)));

                Kz_text = "z = highest opening affecting pressure";
                TabHeader = "qi+ = qz *";
                Page3_Param1 = "* qz, where z = ";
                // The height is shown with two decimals and " ft" beneath the table header.
                Page3_Param2 = Convert.ToSingle(GlobalData.F68Comp_txtQiqz.Text).ToString("N2") + " ft";

                DWPQiPlus = GlobalData._GlobalReportAP.Constant * Kz * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd *
                            Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), (double)2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;
            }

            // qh and qi- use Kh whichever velocity-pressure option is set.
            DWPQ_qh = DWPQiMinus = GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd *
                            Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), (double)2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;

            if (optCondition == 0)
            {
                // Piecewise in Ratio, then scaled by 0.87. Below 0.2 it gives -0.783; 0.25 gives
                // (0.375 - 0.3) × 0.87 ≈ 0.065; 0.4 gives (1.1 - 0.7) × 0.87 = 0.348; and above
                // 0.6 it gives 0.
                GCpW = (Ratio < 0.2f ? -0.9f : (Ratio < 0.3f ? 1.5f * Ratio - 0.3f : (Ratio <= 0.6f ? 2.75f * Ratio - 0.7f : 0))) * 0.87f;

                // The alternate row copies the main q values under this condition.
                DWPQ_qh4 = DWPQ_qh;
                DWPQiPlus4 = DWPQiPlus;
                DWPQiMinus4 = DWPQiMinus;
            }
            else
            {
                // Ground-level windward coefficient: 1.4 × Ratio up to 0.6, else 0, times 0.87, so
                // Ratio 0.5 gives 0.609. The "4" values become -1 because no alternate row is
                // built.
                GCpW = ((Ratio <= 0.6f) ? 1.4f * Ratio : 0) * 0.87f;

                DWPQ_qh4 = DWPQiPlus4 = DWPQiMinus4 = -1;
            }
            // The center coefficient falls linearly with Ratio: 0.25 gives -0.95 × 0.87, about
            // -0.83. GCpL does not depend on Ratio.
            GCpC = (-0.7f - Ratio) * 0.87f;
            GCpL = -0.435f;

            // Alternate windward case: Ratio from 0.2 up to but not including 0.3, under
            // optCondition 0.
            if (optCondition == 0 && (Ratio >= 0.2 && Ratio < 0.3))
            {
                Label1 = "Alternate";
                Label2 = "GCp (Windward)";
                Label2EqualTo = "=";
                // Across that range Value2 runs from (1.2 - 2.1) × 0.87 = -0.783 up to about
                // -0.261, so it never collides with the -1 marker. Ratio 0.25 gives -0.522.
                Value2 = (6 * Ratio - 2.1f) * 0.87f;
            }
            else
            {
                Label1 = "";
                Label2 = "";
                Label2EqualTo = "";
                Value2 = -1;
            }

            // Value1 is 0 only when the elevated-structure GCpW lies from 0.2 up to but not
            // including 0.3; otherwise it is 1.
            if ((optCondition == 0 && GCpW >= 0.2 && GCpW < 0.3))
            {
                Value1 = 0f;
            }
            else
            {
                Value1 = 1;
            }
        }

        /// <summary>
        /// Positive zone 2 coefficient, taken from columns 1, 4 and 7 of the zone 2 table, one per
        /// roof-angle band. Each is interpolated at B185 between B186 and B187.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            float angle = RoofAngle;
            // Row 5 is the area-1000 row; its value is used directly, without interpolation, for
            // areas of 1000 or more.
            float B187a = _arrFig65B_611_Zone2_Area[5, 1];
            // Row 0 gives the 1-based column number passed to GetVLookupValue: [0,1] is 2, [0,4]
            // is 5 and [0,7] is 8.
            int B187i = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 1]);
            float B187b = _arrFig65B_611_Zone2_Area[5, 4];
            int B187j = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 4]);
            int B187k = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 7]);
            float B187c = _arrFig65B_611_Zone2_Area[5, 7];

            // Reads the column values at the two bracket areas, then interpolates in proportion to
            // GetLog(area). For column 1 with B186 10 and B187 100 (values 0.3 and 0.2), an area
            // halfway between them in GetLog terms gives 0.3 + (0.2 - 0.3) × 0.5 = 0.25.
            float B187v = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187i, 2);
            float B186v = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187i, 2);
            float B185va = B185 >= 1000 ? B187a : (B187v - B186v) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186v;

            float B187vF = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187j, 2);
            float B186vF = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187j, 2);
            float B185vaF = B185 >= 1000 ? B187b : (B187vF - B186vF) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186vF;

            float B187vK = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187k, 2);
            float B186vK = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187k, 2);
            float B185vaK = B185 >= 1000 ? B187c : (B187vK - B186vK) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186vK;

            // Band choice: an angle of 7 or less uses the first column, above 7 up to 27 the
            // second, and above 27 the third.
            float B185v = angle <= 7 ? B185va : (angle <= 27 ? B185vaF : B185vaK);
            return B185v;
        }

        /// <summary>
        /// Same method as the positive zone 2 coefficient, applied to the zone 3 table with area
        /// B197 and bracket areas B198 and B199.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            float angle = RoofAngle;
            float B187a = _arrFig65B_611_Zone3_Area[5, 1];
            int B187i = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 1]);
            float B187b = _arrFig65B_611_Zone3_Area[5, 4];
            int B187j = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 4]);
            float B187c = _arrFig65B_611_Zone3_Area[5, 7];
            int B187k = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 7]);

            float B187v = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B187i, 2);
            float B186v = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B187i, 2);
            float B185va = B197 >= 1000 ? B187a : (B187v - B186v) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B186v;

            float B187vF = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B187j, 2);
            float B186vF = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B187j, 2);
            float B185vaF = B197 >= 1000 ? B187b : (B187vF - B186vF) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B186vF;

            float B187vK = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B187k, 2);
            float B186vK = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B187k, 2);
            float B185vaK = B197 >= 1000 ? B187c : (B187vK - B186vK) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B186vK;

            float B185v = angle <= 7 ? B185va : (angle <= 27 ? B185vaF : B185vaK);
            return B185v;
        }

        /// <summary>
        /// Negative zone 2 coefficient from columns 2, 5 and 8; with B186 10 and B187 100, the
        /// first band interpolates between -1.8 and -1.1.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float angle = RoofAngle;
            float B187a = _arrFig65B_611_Zone2_Area[5, 2];
            int B187i = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 2]);
            float B187b = _arrFig65B_611_Zone2_Area[5, 5];
            int B187j = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 5]);
            float B187c = _arrFig65B_611_Zone2_Area[5, 8];
            int B187k = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 8]);

            float B187v = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187i, 2);
            float B186v = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187i, 2);
            float B185va = B185 >= 1000 ? B187a : (B187v - B186v) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186v;

            float B187vF = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187j, 2);
            float B186vF = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187j, 2);
            float B185vaF = B185 >= 1000 ? B187b : (B187vF - B186vF) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186vF;

            float B187vK = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187k, 2);
            float B186vK = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187k, 2);
            float B185vaK = B185 >= 1000 ? B187c : (B187vK - B186vK) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186vK;

            float B185v = angle <= 7 ? B185va : (angle <= 27 ? B185vaF : B185vaK);
            return B185v;
        }

        /// <summary>
        /// Negative zone 3 coefficient. When the checkbox is set, ParapetHeight is 3 or more and
        /// the angle is 7 or less, it interpolates column 2 of the Note5 table. Otherwise it uses
        /// columns 2, 5 and 8 of the zone 3 table like the other coefficients.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            // The checkbox is read again here, although ParapetHeight already holds 2 unless the
            // same three conditions held in CalculateFieldsValue.
            int chkResults = Convert.ToInt32(Convert.ToInt32(GlobalData.F611_chkIncludeDesign.IsChecked));
            int txtParaphetValue = ParapetHeight;
            float angle = RoofAngle;
            // Parsed from the same text box as B197, but matched separately against the Note5
            // table.
            float xVal = Convert.ToSingle(GlobalData.F68Comp_txt3.Text);
            float B201a1 = _arrFig65B_611_Zone3_Area_Note5[5, 2];
            int B201i1 = Convert.ToInt32(_arrFig65B_611_Zone3_Area_Note5[0, 2]);
            float B201a = _arrFig65B_611_Zone3_Area[5, 2];
            int B201i = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 2]);
            float B201b = _arrFig65B_611_Zone3_Area[5, 5];
            int B201j = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 5]);
            float B201c = _arrFig65B_611_Zone3_Area[5, 8];
            int B201k = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 8]);

            // HugeNumber and aNumber are the Note5 areas at the next index and at the match index,
            // playing the roles of B199 and B198.
            int HugeNumberIndex = GlobalData._GlobalReport.GetMatchIndex(xVal, _arrFig65B_611_Zone3_Area_Note5, 1, 2);
            float HugeNumber = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area_Note5, HugeNumberIndex + 1, 1, 2);
            float HugeValue = GlobalData._GlobalReport.GetVLookupValue(HugeNumber, _arrFig65B_611_Zone3_Area_Note5, B201i1, 2);

            float aNumber = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area_Note5, HugeNumberIndex, 1, 2);
            float aNumberValue = GlobalData._GlobalReport.GetVLookupValue(aNumber, _arrFig65B_611_Zone3_Area_Note5, B201i1, 2);

            // Same log interpolation. With aNumber 10 and HugeNumber 100, the column runs from
            // -1.8 to -1.1, instead of -2.8 to -1.1 in the plain zone 3 table.
            float B201a1v = xVal >= 1000 ? B201a1 : (HugeValue - aNumberValue) / (GlobalData._GlobalReport.GetLog(HugeNumber) - GlobalData._GlobalReport.GetLog(aNumber)) * (GlobalData._GlobalReport.GetLog(xVal) - GlobalData._GlobalReport.GetLog(aNumber)) + aNumberValue;

            float B201v = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B201i, 2);
            float B201vv = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B201i, 2);
            float B201va = B197 >= 1000 ? B201a : (B201v - B201vv) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B201vv;

            float B201vF = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B201j, 2);
            float B201vvF = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B201j, 2);
            float B201vaF = B197 >= 1000 ? B201b : (B201vF - B201vvF) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B201vvF;

            float B201vK = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B201k, 2);
            float B201vvK = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B201k, 2);
            float B201vaK = B197 >= 1000 ? B201c : (B201vK - B201vvK) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B201vvK;

            // The parapet case is tested first and replaces all three angle bands; since it
            // requires an angle of 7 or less, it can only displace the first band.
            float B201v1 = chkResults == 1 && txtParaphetValue >= 3 && angle <= 7 ? B201a1v : (angle <= 7 ? B201va : (angle <= 27 ? B201vaF : B201vaK));
            return B201v1;
        }

        /// <summary>
        /// Perimeter 1 coefficient: the areas come from the zone 1 table, but the values come from
        /// column 1 of the overhang table, interpolated the same way. Roof angles above 10 return
        /// 0.
        /// </summary>
        private float CalculateEPCGCP1()
        {
            // Read from the same text box as B173.
            float B184 = Convert.ToSingle(GlobalData.F68Comp_txt1.Text);
            float B167a = _arrRoofOverhang[5, 1];
            int B167i = Convert.ToInt32(_arrRoofOverhang[0, 1]);
            // B167a1 is the area at the next index and B167a2 the area at the match index; between
            // rows 10 and 100 the value moves from -1.7 to -1.6.
            float B167a1 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171 + 1, 1, 2);
            float B167v1 = GlobalData._GlobalReport.GetVLookupValue(B167a1, _arrRoofOverhang, B167i, 2);
            float B167a2 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171, 1, 2);
            float B167v2 = GlobalData._GlobalReport.GetVLookupValue(B167a2, _arrRoofOverhang, B167i, 2);

            // The interpolation is computed even when the angle check below discards it.
            float EPCGCp1Value = B184 >= 1000 ? B167a : (B167v1 - B167v2) / (GlobalData._GlobalReport.GetLog(B167a1) - GlobalData._GlobalReport.GetLog(B167a2)) * (GlobalData._GlobalReport.GetLog(B184) - GlobalData._GlobalReport.GetLog(B167a2)) + B167v2;
            if (RoofAngle > 10)
            {
                return 0f;
            }
            else
            {
                return EPCGCp1Value;
            }
        }

        /// <summary>
        /// Zone 2 overhang coefficient from columns 3, 6 and 9; in the first band it moves from
        /// -1.7 at area 10 to -1.6 at area 100.
        /// </summary>
        private float CalculateEPCGCP2()
        {
            float angle = RoofAngle;

            float B187a = _arrFig65B_611_Zone2_Area[5, 3];
            int B187i = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 3]);
            float B187b = _arrFig65B_611_Zone2_Area[5, 6];
            int B187j = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 6]);
            float B187c = _arrFig65B_611_Zone2_Area[5, 9];
            int B187k = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 9]);

            float B187v = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187i, 2);
            float B186v = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187i, 2);
            float B185va = B185 >= 1000 ? B187a : (B187v - B186v) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186v;

            float B187vF = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187j, 2);
            float B186vF = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187j, 2);
            float B185vaF = B185 >= 1000 ? B187b : (B187vF - B186vF) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186vF;

            float B187vK = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, B187k, 2);
            float B186vK = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, B187k, 2);
            float B185vaK = B185 >= 1000 ? B187c : (B187vK - B186vK) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + B186vK;

            float EPCGCP2 = angle <= 7 ? B185va : (angle <= 27 ? B185vaF : B185vaK);
            return EPCGCP2;
        }

        /// <summary>
        /// Zone 3 counterpart using columns 3, 6 and 9 of the zone 3 table; its first band runs
        /// from -2.8 at area 10 to -0.8 at area 100.
        /// </summary>
        private float CalculateEPCGCP3()
        {
            float angle = RoofAngle;
            float B187a = _arrFig65B_611_Zone3_Area[5, 3];
            int B187i = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 3]);
            float B187b = _arrFig65B_611_Zone3_Area[5, 6];
            int B187j = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 6]);
            float B187c = _arrFig65B_611_Zone3_Area[5, 9];
            int B187k = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 9]);

            float B187v = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B187i, 2);
            float B186v = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B187i, 2);
            float B185va = B197 >= 1000 ? B187a : (B187v - B186v) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B186v;

            float B187vF = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B187j, 2);
            float B186vF = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B187j, 2);
            float B185vaF = B197 >= 1000 ? B187b : (B187vF - B186vF) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B186vF;

            float B187vK = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, B187k, 2);
            float B186vK = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, B187k, 2);
            float B185vaK = B197 >= 1000 ? B187c : (B187vK - B186vK) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + B186vK;

            float B185v = angle <= 7 ? B185va : (angle <= 27 ? B185vaF : B185vaK);
            return B185v;
        }

        /// <summary>
        /// Net pressure with positive internal pressure: qh × GCp - DWPQiPlus × GcpiPlus1, raised
        /// to at least MinPressure in size with its sign kept. It reads DWPQiPlus, so
        /// CalculateFieldsValue must run first.
        /// </summary>
        private string CalculateDWPPPlusValue(float EPCGCpValue)
        {
            float DWPP1Value = 0;
            float DWP_Qh = GlobalData._GlobalReportAP.Qh;
            float DWP_Plus = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinPressue = GlobalData._GlobalReport.MinPressure;

            // With qh 20, DWPQiPlus 20, GcpiPlus1 0.18 and MinPressure 10, GCp -0.8 gives -16 -
            // 3.6 = -19.60, beyond the floor. GCp 0.065 gives 1.3 - 3.6 = -2.3, which becomes
            // -10.00.
            if (Math.Abs(DWP_Qh * EPCGCpValue - DWPQiPlus * DWP_Plus) <= MinPressue)
            {
                // Math.Sign of exactly 0 is 0, so a zero net pressure stays 0 instead of being
                // raised.
                DWPP1Value = Math.Sign(DWP_Qh * EPCGCpValue - DWPQiPlus * DWP_Plus) * MinPressue;
            }
            else
            {
                DWPP1Value = DWP_Qh * EPCGCpValue - DWPQiPlus * DWP_Plus;
            }

            return DWPP1Value.ToString("N2");
        }

        /// <summary>
        /// Net pressure with negative internal pressure: qh × GCp - qh × GcpiMinus1, with both
        /// terms using qh from GlobalData and the same minimum-size rule.
        /// </summary>
        private string CalculateDWPPMinusValue(float EPCGCpValue)
        {
            float DWPP1Value = 0;
            float DWP_Qh = GlobalData._GlobalReportAP.Qh;
            float DWP_Minus = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinPressue = GlobalData._GlobalReport.MinPressure;

            // With qh 20, GcpiMinus1 -0.18 and GCp -0.8, the result is -16 + 3.6 = -12.4, kept as
            // -12.40 when MinPressure is 10.
            if (Math.Abs(DWP_Qh * EPCGCpValue - DWP_Qh * DWP_Minus) <= MinPressue)
            {
                DWPP1Value = Math.Sign(DWP_Qh * EPCGCpValue - DWP_Qh * DWP_Minus) * MinPressue;
            }
            else
            {
                DWPP1Value = DWP_Qh * EPCGCpValue - DWP_Qh * DWP_Minus;
            }

            return DWPP1Value.ToString("N2");
        }

        /// <summary>
        /// Same formula and minimum rule as CalculateDWPPPlusValue; used for the P1 columns of the
        /// roof perimeter rows.
        /// </summary>
        private string CalculateDWPP1Value(float EPCGCpValue)
        {
            float DWPP1Value = 0;
            float DWP_Qh = GlobalData._GlobalReportAP.Qh;
            float DWP_Plus = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinPressue = GlobalData._GlobalReport.MinPressure;

            if (Math.Abs(DWP_Qh * EPCGCpValue - DWPQiPlus * DWP_Plus) <= MinPressue)
            {
                DWPP1Value = Math.Sign(DWP_Qh * EPCGCpValue - DWPQiPlus * DWP_Plus) * MinPressue;
            }
            else
            {
                DWPP1Value = DWP_Qh * EPCGCpValue - DWPQiPlus * DWP_Plus;
            }

            return DWPP1Value.ToString("N2");
        }

        /// <summary>
        /// Same formula and minimum rule as CalculateDWPPMinusValue; used for the P2 columns of the
        /// roof perimeter rows.
        /// </summary>
        private string CalculateDWPP2Value(float EPCGCpValue)
        {
            float DWPP2Value = 0;
            float DWP_Qh = GlobalData._GlobalReportAP.Qh;
            float DWP_Minus = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinPressue = GlobalData._GlobalReport.MinPressure;

            if (Math.Abs(DWP_Qh * EPCGCpValue - DWP_Qh * DWP_Minus) <= MinPressue)
            {
                DWPP2Value = Math.Sign(DWP_Qh * EPCGCpValue - DWP_Qh * DWP_Minus) * MinPressue;
            }
            else
            {
                DWPP2Value = DWP_Qh * EPCGCpValue - DWP_Qh * DWP_Minus;
            }

            return DWPP2Value.ToString("N2");
        }

        /// <summary>
        /// Overhang pressure qh × GCp with no internal term, raised to at least MinPressure in
        /// size; qh 20 and GCp -1.7 give -34.00.
        /// </summary>
        private string CalculateROWPPValue(float EPCGCpValue)
        {
            float roofOverhang = 0;
            float DWP_Qh = GlobalData._GlobalReportAP.Qh;
            float MinPressue = GlobalData._GlobalReport.MinPressure;

            if (Math.Abs(DWP_Qh * EPCGCpValue) <= MinPressue)
            {
                roofOverhang = Math.Sign(DWP_Qh * EPCGCpValue) * MinPressue;
            }
            else
            {
                roofOverhang = DWP_Qh * EPCGCpValue;
            }

            return roofOverhang.ToString("N2");
        }
        #endregion
    }
}
