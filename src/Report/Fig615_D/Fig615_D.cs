/*
 * Builds a wind-pressure report for a ReportViewer. GetReportData loads the embedded report
 * definition and runs CalculateFieldsValue. It then sets the parameters and fills four row lists,
 * which the SubreportProcessing handler hands to the subreports. CalculateFieldsValue reads the
 * roof angle, five zone areas, the parapet elevation and the enclosure choice from GlobalData
 * controls. It interpolates GCp values from five area tables on a log scale and picks a column by
 * roof-angle band. The row builders only format those fields, so they must run after
 * CalculateFieldsValue.
 */
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Fig6_5;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

using Microsoft.Reporting.WinForms;

using System;

using System.Collections.Generic;


namespace WindAnalysis.Report.Fig615_D
{
    /// <summary>
    /// Implements IReport; one instance keeps every computed value between GetReportData and the
    /// SubreportProcessing callbacks that run later, so the fields act as shared state across those
    /// calls.
    /// </summary>
    public class Fig615_D : IReport
    {
        #region Properties
        /// <summary>
        /// Copied from GlobalData._GlobalReport.MinPressure on each CalculateFieldsValue run.
        /// </summary>
        private float MinPressue;
        /// <summary>
        /// Parsed from F615_txtRoofAngle; its bands (at most 7, at most 10, above 10) choose which
        /// table column each coefficient comes from and whether the 0.9 wall factor applies.
        /// </summary>
        private float RoofAngle;
        /// <summary>
        /// Zone areas parsed from the five F615 text boxes; zones 1 to 3 are looked up in the
        /// _arrFigure67B tables and zones 4 and 5 in the _arrFigure65A tables, and each is also
        /// shown as the Area column of the external-pressure table.
        /// </summary>
        private float Figure67BZone1;
        private float Figure67BZone2;
        private float Figure67BZone3;
        private float Figure65AZone4;
        private float Figure65AZone5;
        /// <summary>
        /// Kept as a preformatted string because it goes straight into every parapet row; the "0"
        /// initial value is replaced in CalculateFieldsValue with GlobalData._GlobalReportAP.Kpt in
        /// N2 format.
        /// </summary>
        private string ParapetKpt = "0";

        /// <summary>
        /// Multipliers for the zone 4 and 5 wall coefficients: 0.9 when RoofAngle is at most 10,
        /// otherwise 1.0; E12_local scales the positive values and F12_local the negative ones.
        /// </summary>
        private float E12_local;
        private float F12_local;
        /// <summary>
        /// PIPKp is derived from the parapet elevation text and PIPQp from PIPKp, so
        /// CalculateFieldsValue has to set them in that order; PIPQp is the first argument of every
        /// parapet pressure call.
        /// </summary>
        private float PIPKp;
        private float PIPQp;
        /// <summary>
        /// Final positive (Plus) and negative (Minus) GCp values by report row: 1 and 2 for zones 1
        /// and 2, 3 for zone 3 spans B, C, D, 4 for zone 3 span A, 5 and 6 for zones 4 and 5.
        /// </summary>
        private float EPCGCpPlus1;
        private float EPCGCpPlus2;
        private float EPCGCpPlus3;
        private float EPCGCpPlus4;
        private float EPCGCpPlus5;
        private float EPCGCpPlus6;
        /// <summary>
        /// Minus3 and Minus4 share the band values D327 and F327 for RoofAngle up to 10, so the two
        /// zone 3 spans can differ on the negative side only when RoofAngle is above 10.
        /// </summary>
        private float EPCGCpMinus1;
        private float EPCGCpMinus2;
        private float EPCGCpMinus3;
        private float EPCGCpMinus4;
        private float EPCGCpMinus5;
        private float EPCGCpMinus6;
        /// <summary>
        /// Internal-pressure coefficients chosen by the parapet enclosure radio button index; they
        /// feed both parapet tables and are also passed as report parameters.
        /// </summary>
        private float ParapetGCpiPlus;
        private float ParapetGCpiMinus;
        /// <summary>
        /// Selected index of the F615_optParapet radio group as returned by
        /// GlobalData.GetRadioButtonGroupSelectedIndex; it keys both the GCpi pair and the
        /// enclosure label, so they describe the same choice.
        /// </summary>
        private int EnclosureClassificationSelectedIndex;
        /// <summary>
        /// Values read from _arrFigure67BZone3_Area: D325 and F325 are the area-1000 row entries of
        /// array columns 2 and 4, and D320 and F320 are 3 and 5, read from the header row. They
        /// give the zone 3 negative values for RoofAngle up to 10.
        /// </summary>
        private float D325;
        private int D320;
        private float F325;
        private int F320;
        /// <summary>
        /// Row positions returned by GetMatchIndex for each zone area; each index and the next one
        /// select the two bracketing table areas used for interpolation.
        /// </summary>
        private int B159Index_B153_B157;
        private int B147Index_B141_B145;
        private int B302Index_B296_B300;
        private int B314Index_B321_B325;
        private int B327Index_B321_B325;
        /// <summary>
        /// Area table for zone 1. Row 0 holds the column numbers 1 to 7, which the code reads back
        /// as the column argument for GetVLookupValue; the 67B tables are passed 2 as the last
        /// lookup argument, while the header-less 65A tables are passed 1. Each later row starts
        /// with an area; columns 1, 3, 5 hold positive values and 2, 4, 6 negative values for the
        /// three roof-angle bands.
        /// </summary>
        private float[,] _arrFigure67BZone1_Area = new float[,]
            {
                {1,2,3,4,5,6,7},
                {1, 0.3f, -1, 0.5f, -0.9f, 0.7f, -2.2f},
                {10, 0.3f, -1, 0.5f, -0.9f, 0.7f, -2.2f},
                {100, 0.2f, -0.9f, 0.3f, -0.8f, 0.5234f, -1.514f},
                {500, 0.2f, -0.9f, 0.3f, -0.8f, 0.4f, -1.1f},
                {1000, 0.2f, -0.9f, 0.3f, -0.9f, 0.4f, -1.1f}
            };
        /// <summary>
        /// Same layout as the zone 1 table; the rows for areas 500 and 1000 are identical, and
        /// index 5 is the area-1000 row that is used directly when the area is 1000 or more.
        /// </summary>
        private float[,] _arrFigure67BZone2_Area = new float[,]
            { 
                {1,2,3,4,5,6,7},
                {1, 0.3f, -1.8f, 0.5f, -1.7f, 1.1f, -3.2f},
                {10, 0.3f, -1.8f, 0.5f, -1.7f, 1.1f, -3.2f},
                {100, 0.2f, -1.1f, 0.3f, -1.2f, 0.8f, -2.25f},
                {500, 0.2f, -1.1f, 0.3f, -1.2f, 0.8f, -1.6f},
                {1000, 0.2f, -1.1f, 0.3f, -1.2f, 0.8f, -1.6f}
            };
        /// <summary>
        /// Zone 3 table with one extra column: array columns 1, 3, 5 are the positive bands and
        /// columns 2 and 4 the negative values for RoofAngle up to 7 and up to 10. Above 10, column
        /// 6 serves spans B, C, D and column 7 serves span A.
        /// </summary>
        private float[,] _arrFigure67BZone3_Area = new float[,]
            {
                {1,2,3,4,5,6,7,8},
                {1, 0.3f, -2.8f, 0.5f, -2.6f, 0.8f, -2.6f, -4.1f},
                {10, 0.3f, -2.8f, 0.5f, -2.6f, 0.8f, -2.6f, -4.1f},
                {100, 0.2f, -1.1f, 0.3f, -2, 0.7f, -2.6f, -3.7f},
                {500, 0.2f, -1.1f, 0.3f, -2, 0.7f, -1.9f, -2.1f},
                {1000, 0.2f, -1.1f, 0.3f, -2, 0.7f, -1.9f, -2.1f}
            };
        /// <summary>
        /// Zone 4 wall table with no header row: the area, then the positive value in array column
        /// 1 and the negative value in column 2, fetched with column numbers 2 and 3. Its last row
        /// is area 10000, and these lookups use no area cap.
        /// </summary>
        private float[,] _arrFigure65AZone4_Area = new float[,]
            {
                {1,1,-1.1f},
                {10,1,-1.1f},
                {500,0.7f,-0.8f},
                {1000,0.7f,-0.8f},
                {10000,0.7f,-0.8f}
             };
        /// <summary>
        /// Zone 5 wall table with the same layout as zone 4; only the negative entries for areas 1
        /// and 10 differ.
        /// </summary>
        private float[,] _arrFigure65AZone5_Area = new float[,]
            {
                {1,1,-1.4f},
                {10,1,-1.4f},
                {500,0.7f,-0.8f},
                {1000,0.7f,-0.8f},
                {10000,0.7f,-0.8f}
            };
        /// <summary>
        /// Spreadsheet-style working values for zones 4 and 5: B147 and B159 are the areas,
        /// B148/B149 and B160/B161 the bracketing table areas, C147 and C159 the interpolated
        /// positive values and D147 and D159 the negative ones.
        /// </summary>
        private float B147; 
        private float B149;
        private float B148;
        private float B159;
        private float B161;
        private float B160;
        private float C149;
        private float C148;
        private float C147;
        private float C161;
        private float C160;
        private float C159;
        private float D149;
        private float D148;
        private float D147;
        private float D161;
        private float D160;
        private float D159;
        /// <summary>
        /// Working values for zones 1 to 3: B302, B314 and B327 are the areas, the pairs after each
        /// hold the bracketing table areas, and D327 and F327 are the interpolated zone 3 negative
        /// values for the two lower roof-angle bands.
        /// </summary>
        private float B302; 
        private float B304;
        private float B303;
        private float B314;
        private float B316;
        private float B315;
        private float B327;
        private float B329;
        private float B328;
        private float D329;
        private float D328;
        private float D327;
        private float F329;
        private float F328;
        private float F327;
        /// <summary>
        /// Set in CalculateFieldsValue to the truncated elevation-minus-height difference when its
        /// conditions hold, otherwise to 2.
        /// </summary>
        private int ParapetHeight;

        /// <summary>
        /// Row lists bound to the subreports; GetReportData fills them, and
        /// LocalReport_SubreportProcessing reads them when the viewer processes each subreport. The
        /// external-coefficient and design-pressure lists are null if their builders catch an
        /// exception.
        /// </summary>
        private List<Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        private List<Fig615_D_SubReport_ExternalPressureCoefficient_Fields> objFig615_D_SubReport_ExternalPressureCoefficient;
        private List<Fig615_D_SubReport_DesignWindPressure_Fields> objFig615_D_SubReport_DesignWindPressure_Fields;
        private List<Fig615_D_SubReport_ParapetTable1_Fields> objFig615_D_SubReport_ParapetTable1_Fields;
        private List<Fig615_D_SubReport_ParapetTable2_Fields> objFig615_D_SubReport_ParapetTable2_Fields;
        #endregion

        #region Report Sub Methods
        /// <summary>
        /// CalculateFieldsValue runs right after the resource is set, because the parameters and
        /// row lists read the fields it fills. Moving it later would send default zeros and an
        /// empty Page3_B18. Every parameter name must match one declared in the embedded .rdlc.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            // The resource name is the default namespace path plus the file name, so moving or
            // renaming the .rdlc requires changing this string.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig615_D.Fig615_D.rdlc";

            // Runs before any parameter or row list below, because they all read the fields it
            // sets.
            CalculateFieldsValue();

            #region Report Paramters
            // Values come from a new Fig615_D_Report_Parameters; most are converted with plain
            // ToString, so numbers use the current culture's default format rather than N2.
            Fig615_D_Report_Parameters objParameters = new Fig615_D_Report_Parameters();

            ReportParameter rpExpCategory = new ReportParameter("expCategory", objParameters.ExposureCategory.ToString());
            ReportParameter rpExpCategoryConstant = new ReportParameter("exposureCategoryConstant", objParameters.ExposureCategoryConstant.ToString());
            ReportParameter rpAlpha = new ReportParameter("alpha", objParameters.Alpha.ToString());
            ReportParameter rpZg = new ReportParameter("zg", objParameters.Zg.ToString());
            ReportParameter rpBasicWindSpeed = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed.ToString());
            ReportParameter rpCategory = new ReportParameter("category", objParameters.Category.ToString());
            ReportParameter rpImpFactor = new ReportParameter("impFactor", objParameters.ImportanceFactor.ToString());
            ReportParameter rpMeanRoofHeight = new ReportParameter("meanRoofHeight", objParameters.MeanRoofHeight.ToString());
            ReportParameter rpAirDensity = new ReportParameter("airDensity", objParameters.AirDensity.ToString());
            ReportParameter rpConstant = new ReportParameter("constant", objParameters.Constant.ToString());
            ReportParameter rpKh = new ReportParameter("kh", objParameters.Kh.ToString());
            ReportParameter rpKd = new ReportParameter("kd", objParameters.Kd.ToString());
            ReportParameter rpQh = new ReportParameter("qh", objParameters.qh.ToString());
            ReportParameter rpMeanSeaLevel = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel.ToString());
            ReportParameter rpKzth = new ReportParameter("kzth", objParameters.Kzth.ToString());
            ReportParameter rpTopography = new ReportParameter("topography", objParameters.Topography.ToString());
            ReportParameter rpUnitLabel = new ReportParameter("unitLabel", objParameters.UnitLabel.ToString());
            ReportParameter rpParapetElevation = new ReportParameter("ParapetElevation", objParameters.ParapetElevation);
            ReportParameter rpHasParapet = new ReportParameter("HasParapet", objParameters.HasParapet);

            // The label, the GCpi pair and the row builders all take the same selected index, so
            // within one call they describe the same enclosure classification.
            ReportParameter rpEnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            // N2 gives two decimals with the current culture's group separator; in en-US, 1234.567
            // becomes "1,234.57" and -0.18 stays "-0.18".
            ReportParameter rpParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter rpParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));

            #region Sub Report (Topography) Parameters

            // The topography values are formatted to two decimals, and three of them get a " ft"
            // suffix, so 12.5 becomes "12.50 ft".
            AP_Topogarphy_SubReport objTopogarphy = new AP_Topogarphy_SubReport();

            ReportParameter rpLh = new ReportParameter("Lh", objTopogarphy.Lh.ToString("N2") + " ft");
            ReportParameter rpH = new ReportParameter("H", objTopogarphy.H.ToString("N2") + " ft");
            ReportParameter rpHlh = new ReportParameter("Hlh", objTopogarphy.H_Lh.ToString("N2"));
            ReportParameter rpK1 = new ReportParameter("K1", objTopogarphy.K1.ToString("N2"));
            ReportParameter rpX = new ReportParameter("X", objTopogarphy.X.ToString("N2") + " ft");
            ReportParameter rpXlh = new ReportParameter("Xlh", objTopogarphy.X_Lh.ToString("N2"));
            ReportParameter rpK2 = new ReportParameter("K2", objTopogarphy.K2Value.ToString("N2"));
            ReportParameter rpZlh = new ReportParameter("Zlh", objTopogarphy.Z_Lh.ToString("N2"));
            ReportParameter rpK3h = new ReportParameter("K3h", objTopogarphy.K3_H.ToString("N2"));
            ReportParameter rpK2Label = new ReportParameter("K2Label", objTopogarphy.K2Label);

            // The Page2_ values are passed unchanged from GlobalData._GlobalReportAP.
            ReportParameter rpPage2_B47 = new ReportParameter("Page2_B47", GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter rpPage2_D48 = new ReportParameter("Page2_D48", GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter rpPage2_D49 = new ReportParameter("Page2_D49", GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter rpPage2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter rpPage2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter rpPage2_G48 = new ReportParameter("Page2_G48", GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter rpPage2_G49 = new ReportParameter("Page2_G49", GlobalData._GlobalReportAP.Page2_G49);
            // Page3_B18 is the note set by CalculateFieldsValue: the 10% wall reduction sentence
            // when RoofAngle is at most 10, otherwise an empty string.
            ReportParameter rpPage3_B18 = new ReportParameter("Page3_B18", Page3_B18);

            #endregion

            #region Sub Report (Job Description) Parameters

            // Job details for the header parameters, each converted with ToString before being
            // passed.
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

            ReportParameter rpCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter rpProject = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter rpSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter rpLocation = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter rpFile = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter rpDate = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter rpEngg = new ReportParameter("eng", objJobInformation.Engg.ToString());

            #endregion

            // The literal "=" is passed as the equalTo parameter.
            ReportParameter rpEqualTo = new ReportParameter("equalTo", "=");

            objParameters = null;
            #endregion

            // The viewer matches parameters by name, so the order of this array does not matter;
            // it holds 48 entries.
            ReportParameter[] arrReportParameters = 
            {      
                rpExpCategory,
                rpExpCategoryConstant,
                rpAlpha,
                rpZg,
                rpBasicWindSpeed,
                rpCategory,
                rpImpFactor,
                rpMeanRoofHeight,
                rpAirDensity,
                rpConstant,
                rpKh,
                rpKd,
                rpQh,
                rpMeanSeaLevel,
                rpKzth,
                rpTopography,
                rpUnitLabel,
                rpParapetElevation,
                rpHasParapet,
                rpEnclosureClassification,
                rpParapetGCpiPlus,
                rpParapetGCpiMinus,
                rpLh,
                rpH,
                rpHlh,
                rpK1,
                rpX,
                rpXlh,
                rpK2,
                rpZlh,
                rpK3h,
                rpK2Label,
                rpPage2_B47,
                rpPage2_D48,
                rpPage2_D49,
                rpPage2_F48,
                rpPage2_F49,
                rpPage2_G48,
                rpPage2_G49,
                rpPage3_B18,
                rpEqualTo,
                rpCompanyName,
                rpProject,
                rpSubject,
                rpLocation,
                rpFile,
                rpDate,
                rpEngg
            };

            // All parameters are set in one call. The subreport data is not attached here but by
            // the handler during processing.
            reportViewer.LocalReport.SetParameters(arrReportParameters);

            // The handler runs during report processing, after this method returns, so it reads
            // whatever the list fields hold at that time; the lists are assigned below, before
            // control returns.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // The internal-pressure rows come from the Fig6_5 builder, so this report shows the
            // same table as the Fig6_5 report.
            Fig6_5.Fig6_5 objFig6_5 = new Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objFig6_5.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();

            // These builders read only fields set by CalculateFieldsValue and values from
            // GlobalData, so their order among themselves does not matter.
            objFig615_D_SubReport_ExternalPressureCoefficient = GetFig615_D_SubReport_ExternalPressureCoefficient_Fields();
            objFig615_D_SubReport_DesignWindPressure_Fields = GetFig615_D_SubReport_DesignWindPressure_Fields();
            objFig615_D_SubReport_ParapetTable1_Fields = GetFig615_D_SubReport_ParapetTable1_Fields();
            objFig615_D_SubReport_ParapetTable2_Fields = GetFig615_D_SubReport_ParapetTable2_Fields();

            objFig6_5 = null;
        }

        /// <summary>
        /// Tests substrings of the subreport path in order, so a path containing
        /// "InternalPressureCoefficient" takes the first branch even if it also contains a page
        /// key. A path that matches none gets no data source. The data source names must match the
        /// dataset names in each subreport.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }
            else if (e.ReportPath.Contains("Fig615_D_Page3"))
            {
                // The page 3 subreport takes two datasets: the external coefficients and the
                // design pressures.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig615_D_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig615_D_SubReport_DesignWindPressure_Fields));
            }
            else if (e.ReportPath.Contains("Fig615_D_Page4"))
            {
                // The page 4 subreport takes both parapet tables.
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig615_D_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig615_D_SubReport_ParapetTable2_Fields));
            }
        }

        #region External Pressure Coefficient (Table 1 in Report)

        /// <summary>
        /// Builds six rows, one per zone or zone 3 span, each with its area, the roof angle and the
        /// final GCp pair. Zones 4 and 5 show "All" as the angle because their tables have no angle
        /// columns. Any exception returns null instead of a partial list.
        /// </summary>
        private List<Fig615_D_SubReport_ExternalPressureCoefficient_Fields> GetFig615_D_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<Fig615_D_SubReport_ExternalPressureCoefficient_Fields> objReturn = new List<Fig615_D_SubReport_ExternalPressureCoefficient_Fields>();

                // Rows follow the EPCGCp numbering 1 to 6, so row n shows EPCGCpPlus n and
                // EPCGCpMinus n.
                objReturn.Add(new Fig615_D_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "1",
                    Area = Figure67BZone1.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus1.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2")
                });

                objReturn.Add(new Fig615_D_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "2",
                    Area = Figure67BZone2.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2")
                });

                // Both zone 3 rows show Figure67BZone3 as the area because span A and spans B, C,
                // D share one area input.
                objReturn.Add(new Fig615_D_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "3-Span BCD",
                    Area = Figure67BZone3.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus3.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2")
                });

                // Span A also gets the spans B, C, D positive value, because EPCGCpPlus4 is copied
                // from EPCGCpPlus3.
                objReturn.Add(new Fig615_D_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "3-Span A",
                    Area = Figure67BZone3.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus4.ToString("N2"),
                    GCpMinus = EPCGCpMinus4.ToString("N2")
                });

                // Zones 4 and 5 here show the E12/F12-scaled wall values, while the parapet tables
                // use the unscaled C147, C159, D147 and D159.
                objReturn.Add(new Fig615_D_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "4",
                    Area = Figure65AZone4.ToString("N2"),
                    Angle = "All",
                    GCpPlus = EPCGCpPlus5.ToString("N2"),
                    GCpMinus = EPCGCpMinus5.ToString("N2")
                });

                objReturn.Add(new Fig615_D_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "5",
                    Area = Figure65AZone5.ToString("N2"),
                    Angle = "All",
                    GCpPlus = EPCGCpPlus6.ToString("N2"),
                    GCpMinus = EPCGCpMinus6.ToString("N2")
                });

                return objReturn;
            }
            catch { return null; }
        }

        #endregion

        #region Design Wind Pressure (Table 2 in Report)

        /// <summary>
        /// Builds the six design-pressure rows. Each positive GCp goes to the P1 and P2 Plus
        /// formulas and each negative GCp to the Minus formulas on GlobalData._GlobalReportAP,
        /// which return display strings. Any exception returns null.
        /// </summary>
        private List<Fig615_D_SubReport_DesignWindPressure_Fields> GetFig615_D_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                // Each call returns a finished string, so these values are placed in the rows
                // without further formatting.
                string sP1Plus1 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                string sP1Plus2 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string sP1Plus3 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                string sP1Plus4 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4);
                string sP1Plus5 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5);
                string sP1Plus6 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus6);
                string sP2Plus1 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string sP2Plus2 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string sP2Plus3 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string sP2Plus4 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4);
                string sP2Plus5 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5);
                string sP2Plus6 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus6);
                string sP1Minus1 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string sP1Minus2 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string sP1Minus3 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string sP1Minus4 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4);
                string sP1Minus5 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5);
                string sP1Minus6 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus6);
                string sP2Minus1 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string sP2Minus2 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string sP2Minus3 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string sP2Minus4 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4);
                string sP2Minus5 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5);
                string sP2Minus6 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus6);
                // Qh and the GCpi pair are formatted once and repeated on every row.
                string sQh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string sGcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string sGcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig615_D_SubReport_DesignWindPressure_Fields> objReturn = new List<Fig615_D_SubReport_DesignWindPressure_Fields>();

                // Only the zone label, the GCp pair and the four pressure strings change from row
                // to row.
                objReturn.Add(new Fig615_D_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "1",
                    Qh = sQh,
                    GCpPlus = EPCGCpPlus1.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2"),
                    GCpiPlus = sGcpiPlus1,
                    GCpiMinus = sGcpiMinus1,
                    P1Plus = sP1Plus1,
                    P2Plus = sP2Plus1,
                    P1Minus = sP1Minus1,
                    P2Minus = sP2Minus1
                });

                objReturn.Add(new Fig615_D_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "2",
                    Qh = sQh,
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                    GCpiPlus = sGcpiPlus1,
                    GCpiMinus = sGcpiMinus1,
                    P1Plus = sP1Plus2,
                    P2Plus = sP2Plus2,
                    P1Minus = sP1Minus2,
                    P2Minus = sP2Minus2
                });

                objReturn.Add(new Fig615_D_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "3-Span BCD",
                    Qh = sQh,
                    GCpPlus = EPCGCpPlus3.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2"),
                    GCpiPlus = sGcpiPlus1,
                    GCpiMinus = sGcpiMinus1,
                    P1Plus = sP1Plus3,
                    P2Plus = sP2Plus3,
                    P1Minus = sP1Minus3,
                    P2Minus = sP2Minus3
                });

                objReturn.Add(new Fig615_D_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "3-Span A",
                    Qh = sQh,
                    GCpPlus = EPCGCpPlus4.ToString("N2"),
                    GCpMinus = EPCGCpMinus4.ToString("N2"),
                    GCpiPlus = sGcpiPlus1,
                    GCpiMinus = sGcpiMinus1,
                    P1Plus = sP1Plus4,
                    P2Plus = sP2Plus4,
                    P1Minus = sP1Minus4,
                    P2Minus = sP2Minus4
                });

                objReturn.Add(new Fig615_D_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "4",
                    Qh = sQh,
                    GCpPlus = EPCGCpPlus5.ToString("N2"),
                    GCpMinus = EPCGCpMinus5.ToString("N2"),
                    GCpiPlus = sGcpiPlus1,
                    GCpiMinus = sGcpiMinus1,
                    P1Plus = sP1Plus5,
                    P2Plus = sP2Plus5,
                    P1Minus = sP1Minus5,
                    P2Minus = sP2Minus5
                });

                objReturn.Add(new Fig615_D_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "5",
                    Qh = sQh,
                    GCpPlus = EPCGCpPlus6.ToString("N2"),
                    GCpMinus = EPCGCpMinus6.ToString("N2"),
                    GCpiPlus = sGcpiPlus1,
                    GCpiMinus = sGcpiMinus1,
                    P1Plus = sP1Plus6,
                    P2Plus = sP2Plus6,
                    P1Minus = sP1Minus6,
                    P2Minus = sP2Minus6
                });

                return objReturn;
            }
            catch { return null; }
        }

        #endregion

        #region Parapet Table1 (First Sub table in Report)

        /// <summary>
        /// Builds five parapet rows, each pressure from CalculatePPlus or CalculatePMinus with
        /// PIPQp, the row's GCp and ParapetGCpiPlus or ParapetGCpiMinus. The zone 4 and 5 front
        /// rows use C147 and C159 without the E12_local factor, and the back and zone 3 rows reuse
        /// EPCGCpMinus2, 4 and 3. With no try/catch, an exception here reaches GetReportData.
        /// </summary>
        private List<Fig615_D_SubReport_ParapetTable1_Fields> GetFig615_D_SubReport_ParapetTable1_Fields()
        {
            // PIPQp and the GCpi pair are the same on every call, so only the GCp argument
            // changes.
            float PPlusValue1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C147, ParapetGCpiPlus);
            float PPlusValue2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C159, ParapetGCpiPlus);
            float PPlusValue3 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus2, ParapetGCpiPlus);
            float PPlusValue4 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus4, ParapetGCpiPlus);
            float PPlusValue5 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus3, ParapetGCpiPlus);
            float PPlusValue6 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus5, ParapetGCpiPlus);
            float PMinusValue1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C147, ParapetGCpiMinus);
            float PMinusValue2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C159, ParapetGCpiMinus);
            float PMinusValue3 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus2, ParapetGCpiMinus);
            float PMinusValue4 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus4, ParapetGCpiMinus);
            float PMinusValue5 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus3, ParapetGCpiMinus);
            float PMinusValue6 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus5, ParapetGCpiMinus);

            List<Fig615_D_SubReport_ParapetTable1_Fields> objReturn = new List<Fig615_D_SubReport_ParapetTable1_Fields>();

            // Kp, Kpt, Qp and the GCpi pair are identical on every row; only Zone, GCp and the two
            // pressures vary.
            objReturn.Add(new Fig615_D_SubReport_ParapetTable1_Fields()
            {
                Zone = "4 - Front",
                GCp = C147.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue1.ToString("N2"),
                PMinus = PMinusValue1.ToString("N2")
            });

            objReturn.Add(new Fig615_D_SubReport_ParapetTable1_Fields()
            {
                Zone = "5 - Front",
                GCp = C159.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue2.ToString("N2"),
                PMinus = PMinusValue2.ToString("N2")
            });

            // The back row and the two zone 3 rows take negative roof coefficients as their GCp.
            objReturn.Add(new Fig615_D_SubReport_ParapetTable1_Fields()
            {
                Zone = "2 - Back",
                GCp = EPCGCpMinus2.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue3.ToString("N2"),
                PMinus = PMinusValue3.ToString("N2")
            });

            objReturn.Add(new Fig615_D_SubReport_ParapetTable1_Fields()
            {
                Zone = "3 (Span A)",
                GCp = EPCGCpMinus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue4.ToString("N2"),
                PMinus = PMinusValue4.ToString("N2")
            });

            objReturn.Add(new Fig615_D_SubReport_ParapetTable1_Fields()
            {
                Zone = "3 (Spans B,C,D)",
                GCp = EPCGCpMinus3.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue5.ToString("N2"),
                PMinus = PMinusValue5.ToString("N2")
            });

            return objReturn;
        }

        #endregion

        #region Parapet Table2 (Second Subtable in Report)

        /// <summary>
        /// Builds four rows with the same PIPQp and GCpi pair as table 1. The front rows use the
        /// negative interpolated D147 and D159, and the back rows use the positive C147 and C159,
        /// all without the 0.9 wall factor.
        /// </summary>
        private List<Fig615_D_SubReport_ParapetTable2_Fields> GetFig615_D_SubReport_ParapetTable2_Fields()
        {
            // Each GCp is paired once with ParapetGCpiPlus and once with ParapetGCpiMinus, so each
            // row gets both pressures.
            float PPlusValue1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, D147, ParapetGCpiPlus);
            float PPlusValue2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, D159, ParapetGCpiPlus);
            float PPlusValue3 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C147, ParapetGCpiPlus);
            float PPlusValue4 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C159, ParapetGCpiPlus);
            float PMinusValue1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, D147, ParapetGCpiMinus);
            float PMinusValue2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, D159, ParapetGCpiMinus);
            float PMinusValue3 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C147, ParapetGCpiMinus);
            float PMinusValue4 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C159, ParapetGCpiMinus);

            List<Fig615_D_SubReport_ParapetTable2_Fields> objReturn = new List<Fig615_D_SubReport_ParapetTable2_Fields>();

            objReturn.Add(new Fig615_D_SubReport_ParapetTable2_Fields()
            {
                Zone = "4 - Front",
                GCp = D147.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue1.ToString("N2"),
                PMinus = PMinusValue1.ToString("N2")
            });

            objReturn.Add(new Fig615_D_SubReport_ParapetTable2_Fields()
            {
                Zone = "5 - Front",
                GCp = D159.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue2.ToString("N2"),
                PMinus = PMinusValue2.ToString("N2")
            });

            // The back rows repeat the GCp values that table 1 uses for its front rows.
            objReturn.Add(new Fig615_D_SubReport_ParapetTable2_Fields()
            {
                Zone = "4 - Back",
                GCp = C147.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue3.ToString("N2"),
                PMinus = PMinusValue3.ToString("N2")
            });

            objReturn.Add(new Fig615_D_SubReport_ParapetTable2_Fields()
            {
                Zone = "5 - Back",
                GCp = C159.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlusValue4.ToString("N2"),
                PMinus = PMinusValue4.ToString("N2")
            });

            return objReturn;
        }
        #endregion

        #endregion

        #region Calculate Fields Values
        /// <summary>
        /// Report note text, set on each CalculateFieldsValue run; it stays empty when RoofAngle is
        /// above 10.
        /// </summary>
        string Page3_B18 = "";
        /// <summary>
        /// Reads all inputs and fills the coefficient fields in dependency order. Inputs and
        /// parapet values come first, then the zone 4 and 5 interpolation (Part A), then the zone 3
        /// end values and row brackets for zones 1 to 3 (Part B). The EPCGCp values come last.
        /// Convert.ToSingle uses the current culture and throws FormatException on non-numeric
        /// text, and nothing here catches it.
        /// </summary>
        private void CalculateFieldsValue()
        {
            // RoofAngle is parsed first because ParapetHeight, Page3_B18, the wall factors and
            // every band choice read it.
            RoofAngle = Convert.ToSingle(GlobalData.F615_txtRoofAngle.Text);
            // Each area text has to parse as a number in the current culture; the value feeds
            // straight into the match and log steps below.
            Figure67BZone1 = Convert.ToSingle(GlobalData.F615_txt1.Text);
            Figure67BZone2 = Convert.ToSingle(GlobalData.F615_txt2.Text);
            Figure67BZone3 = Convert.ToSingle(GlobalData.F615_txt3.Text);
            Figure65AZone4 = Convert.ToSingle(GlobalData.F615_txt4.Text);
            Figure65AZone5 = Convert.ToSingle(GlobalData.F615_txt5.Text);
            MinPressue = GlobalData._GlobalReport.MinPressure;
            // The index is read before the GCpi pair because both getters take it.
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F615_optParapet);
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);
            int IncludeDesign;
            float BS_height;
            // A checked box converts to 1; any other state gives 0, which makes ParapetHeight 2.
            IncludeDesign = Convert.ToInt32(GlobalData.F615_chkIncludeDesign.IsChecked);
            // The elevation and the building height are both parsed as floats, so a decimal
            // entry such as "35.5" is accepted and any fractional part is kept.
            BS_height = Convert.ToSingle(GlobalData.F615_txtParapetElevation.Text) - Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
            // The difference is used only when design inclusion is checked, the difference is at
            // least 3 and RoofAngle is at most 7. The cast truncates, so an elevation of 38.8 over
            // a height of 35 gives 3.8 and then 3, while a difference of 2.5 or a RoofAngle of 8
            // gives 2.
            ParapetHeight = IncludeDesign == 1 && BS_height >= 3 && RoofAngle <= 7.0F ? (int)BS_height : 2;

            // The 10-degree threshold matches E12_local and F12_local below, so the note appears
            // exactly when the 0.9 factor is applied.
            Page3_B18 = RoofAngle <= 10.0F ? "Values of GCp for walls were reduced by 10%" : "";
            // Kpt is formatted once here and copied into every parapet row as text.
            ParapetKpt = GlobalData._GlobalReportAP.Kpt.ToString("N2");
            // PIPKp takes the raw elevation text, and PIPQp is computed from it on the next line,
            // so the two calls must stay in this order.
            PIPKp = GlobalData._GlobalReportAP.CalculatePIPKp(GlobalData.F615_txtParapetElevation.Text);
            PIPQp = GlobalData._GlobalReportAP.CalculatePIPQp(PIPKp);
            // The boundary is inclusive: a RoofAngle of 10 gives 0.9, and 10.5 gives 1.0.
            E12_local = RoofAngle <= 10.0F ? 0.9f : 1.0f;
            F12_local = RoofAngle <= 10.0F ? 0.9f : 1.0f;

            // Part A
            B302 = Figure67BZone1;
            // The zone areas are copied into the B fields that the lookups and interpolation
            // formulas read; B302 is set on the line above.
            B314 = Figure67BZone2;
            B327 = Figure67BZone3;
            B147 = Figure65AZone4;
            B159 = Figure65AZone5;
            // Zones 4 and 5 use the 65A wall tables, with 1 as the last argument of each lookup.
            B147Index_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(B147, _arrFigure65AZone4_Area, 1, 1);
            B159Index_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(B159, _arrFigure65AZone5_Area, 1, 1);
            // B149 is the table area one row past the match and B148 the matched area, giving the
            // upper and lower brackets for zone 4; B161 and B160 do the same for zone 5.
            B149 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145 + 1, 1, 1);
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145, 1, 1);
            B161 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157 + 1, 1, 1);
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157, 1, 1);
            C149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 2, 1);
            C148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 2, 1);
            // The value moves from C148 toward C149 by the fraction (GetLog(B147) − GetLog(B148))
            // / (GetLog(B149) − GetLog(B148)). With brackets 10 and 500, values 1 and 0.7 and a
            // logarithmic GetLog, an area of 100 gives 1 + (0.7 − 1) × 0.589 ≈ 0.82.
            C147 = ((((C149 - C148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148))) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148))) + C148);
            C161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 2, 1);
            C160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 2, 1);
            // The same interpolation on zone 5's positive column, using the B160/B161 brackets.
            C159 = (((C161 - C160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160))) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160))) + C160;
            D149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 3, 1);
            D148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 3, 1);
            // Repeats the interpolation on the negative column (lookup column 3); with brackets 10
            // and 500 and values −1.1 and −0.8, an area of 100 gives about −0.92.
            D147 = ((D149 - D148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148))) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + D148;
            D161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 3, 1);
            D160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 3, 1);
            D159 = ((D161 - D160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160))) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + D160;

            //Part B	
            D325 = Convert.ToSingle(_arrFigure67BZone3_Area[5, 2]);
            // D320 and F320 are the lookup column numbers 3 and 5, read from the header row and
            // used for D327 and F327 below.
            D320 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 2]);
            F325 = Convert.ToSingle(_arrFigure67BZone3_Area[5, 4]);
            F320 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 4]);
            // These tables have a header row and get 2 as the last argument, where the 65A lookups
            // above pass 1.
            B302Index_B296_B300 = GlobalData._GlobalReport.GetMatchIndex(B302, _arrFigure67BZone1_Area, 1, 2);
            B314Index_B321_B325 = GlobalData._GlobalReport.GetMatchIndex(B314, _arrFigure67BZone2_Area, 1, 2);
            B327Index_B321_B325 = GlobalData._GlobalReport.GetMatchIndex(B327, _arrFigure67BZone3_Area, 1, 2);
            // As in Part A, each matched index and the index after it give the lower and upper
            // bracketing areas for zones 1, 2 and 3.
            B304 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67BZone1_Area, B302Index_B296_B300 + 1, 1, 2);
            B303 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67BZone1_Area, B302Index_B296_B300, 1, 2);
            B316 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67BZone2_Area, B314Index_B321_B325 + 1, 1, 2);
            B315 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67BZone2_Area, B314Index_B321_B325, 1, 2);
            B329 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67BZone3_Area, B327Index_B321_B325 + 1, 1, 2);
            B328 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67BZone3_Area, B327Index_B321_B325, 1, 2);
            // The zone 3 negative values for the two lower roof-angle bands are computed here, so
            // CalculateEPCGCpMinus3 and CalculateEPCGCpMinus4 can share them.
            D329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, D320, 2);
            D328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, D320, 2);
            // At an area of 1000 or more, the area-1000 row value is used directly instead of
            // interpolating; an area of 2000 gives D325, −1.1, and F327 likewise becomes −2.
            D327 = B327 >= 1000 ? D325 : ((D329 - D328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + D328;
            F329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, F320, 2);
            F328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, F320, 2);
            F327 = B327 >= 1000 ? F325 : ((F329 - F328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + F328;
            // These calls come last because they read the brackets, D327 and F327, C147, C159,
            // D147 and D159, and the E12 and F12 factors set above.
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            // Span A's positive value is the spans B, C, D value; the two spans differ only in the
            // negative column, above 10 degrees.
            EPCGCpPlus4 = EPCGCpPlus3;
            EPCGCpPlus5 = CalculateEPCGCpPlus5();
            EPCGCpPlus6 = CalculateEPCGCpPlus6();
            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();
            EPCGCpMinus6 = CalculateEPCGCpMinus6();
        }

        /// <summary>
        /// Interpolates zone 1 in all three positive columns (array columns 1, 3, 5), then picks
        /// one by RoofAngle band; a RoofAngle of 8 returns D300. Only the band choice sits inside
        /// the try, so an exception from the lookups above reaches the caller instead of returning
        /// 0.
        /// </summary>
        private float CalculateEPCGCpPlus1()
        {
            float B296 = _arrFigure67BZone1_Area[5, 1];
            // Converting the header-row entry gives the 1-based column number, here 2 for array
            // column 1.
            int B297 = Convert.ToInt32(_arrFigure67BZone1_Area[0, 1]);
            float D296 = _arrFigure67BZone1_Area[5, 3];
            int D297 = Convert.ToInt32(_arrFigure67BZone1_Area[0, 3]);
            float F296 = _arrFigure67BZone1_Area[5, 5];
            int F297 = Convert.ToInt32(_arrFigure67BZone1_Area[0, 5]);
            float C304 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrFigure67BZone1_Area, B297, 2);
            float C303 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrFigure67BZone1_Area, B297, 2);
            // At an area of 1000 or more, the area-1000 row is used directly; a B302 of 2000 makes
            // B300 0.2.
            float B300 = B302 >= 1000 ? B296 : ((C304 - C303) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303))) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + C303;
            float D304 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrFigure67BZone1_Area, D297, 2);
            float D303 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrFigure67BZone1_Area, D297, 2);
            float D300 = B302 >= 1000 ? D296 : ((D304 - D303) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303))) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + D303;
            float F304 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrFigure67BZone1_Area, F297, 2);
            float F303 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrFigure67BZone1_Area, F297, 2);
            float F300 = B302 >= 1000 ? F296 : ((F304 - F303) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303))) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + F303;
            try
            {
                float Output;
                // The band edges are inclusive: 7.0 takes the first column, 10.0 the second and
                // anything above 10 the third.
                Output = RoofAngle <= 7.0F ? B300 : RoofAngle <= 10.0F ? D300 : F300;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same steps as CalculateEPCGCpPlus1, on the zone 2 table and the B314 brackets; for an
        /// area of 1000 or more and a RoofAngle above 10, it returns 0.8.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            float B318 = _arrFigure67BZone2_Area[5, 1];
            int B319 = Convert.ToInt32(_arrFigure67BZone2_Area[0, 1]);
            float D318 = _arrFigure67BZone2_Area[5, 3];
            int D319 = Convert.ToInt32(_arrFigure67BZone2_Area[0, 3]);
            float F318 = _arrFigure67BZone2_Area[5, 5];
            int F319 = Convert.ToInt32(_arrFigure67BZone2_Area[0, 5]);
            float C316 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrFigure67BZone2_Area, B319, 2);
            float C315 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrFigure67BZone2_Area, B319, 2);
            float B312 = B314 >= 1000 ? B318 : ((C316 - C315) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315))) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + C315;
            float D316 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrFigure67BZone2_Area, D319, 2);
            float D315 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrFigure67BZone2_Area, D319, 2);
            float D312 = B314 >= 1000 ? D318 : ((D316 - D315) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315))) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + D315;
            float F316 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrFigure67BZone2_Area, F319, 2);
            float F315 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrFigure67BZone2_Area, F319, 2);
            float F312 = B314 >= 1000 ? F318 : ((F316 - F315) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315))) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + F315;
            try
            {
                float Output;
                Output = RoofAngle <= 7.0F ? B312 : RoofAngle <= 10.0F ? D312 : F312;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The zone 3 version of the same steps, using the B327 brackets; its result also serves
        /// span A through EPCGCpPlus4. For an area of 1000 or more and a RoofAngle of 5, it returns
        /// 0.2.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            float B331 = _arrFigure67BZone3_Area[5, 1];
            int B332 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 1]);
            float D331 = _arrFigure67BZone3_Area[5, 3];
            int D332 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 3]);
            float F331 = _arrFigure67BZone3_Area[5, 5];
            int F332 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 5]);
            float C329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, B332, 2);
            float C328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, B332, 2);
            float B325 = B327 >= 1000 ? B331 : ((C329 - C328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + C328;
            float D329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, D332, 2);
            float D328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, D332, 2);
            // The local D325 and D329 hide the fields of the same names, so this line reads the
            // local values.
            float D325 = B327 >= 1000 ? D331 : ((D329 - D328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + D328;
            float F329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, F332, 2);
            float F328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, F332, 2);
            float F325 = B327 >= 1000 ? F331 : ((F329 - F328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + F328;
            try
            {
                float Output;
                Output = RoofAngle <= 7.0F ? B325 : RoofAngle <= 10.0F ? D325 : F325;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Zone 4 positive wall value times E12_local; with C147 = 1 and a RoofAngle of 10, the
        /// result is 0.9.
        /// </summary>
        private float CalculateEPCGCpPlus5()
        {
            return C147 * E12_local;
        }

        /// <summary>
        /// The zone 5 counterpart; above 10 degrees the factor is 1.0, so C159 passes through
        /// unchanged.
        /// </summary>
        private float CalculateEPCGCpPlus6()
        {
            return C159 * E12_local;
        }

        /// <summary>
        /// Mirror of CalculateEPCGCpPlus1 on the negative array columns 2, 4 and 6 (lookup columns
        /// 3, 5, 7); for an area of 1000 or more and a RoofAngle of 6, it returns −0.9.
        /// </summary>
        private float CalculateEPCGCpMinus1()
        {
            float C296 = _arrFigure67BZone1_Area[5, 2];
            int C297 = Convert.ToInt32(_arrFigure67BZone1_Area[0, 2]);
            float E296 = _arrFigure67BZone1_Area[5, 4];
            int E297 = Convert.ToInt32(_arrFigure67BZone1_Area[0, 4]);
            float G296 = _arrFigure67BZone1_Area[5, 6];
            int G297 = Convert.ToInt32(_arrFigure67BZone1_Area[0, 6]);
            float C304 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrFigure67BZone1_Area, C297, 2);
            float C303 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrFigure67BZone1_Area, C297, 2);
            float C300 = B302 >= 1000 ? C296 : ((C304 - C303) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303))) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + C303;
            float E304 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrFigure67BZone1_Area, E297, 2);
            float E303 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrFigure67BZone1_Area, E297, 2);
            float E300 = B302 >= 1000 ? E296 : ((E304 - E303) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303))) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + E303;
            float G304 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrFigure67BZone1_Area, G297, 2);
            float G303 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrFigure67BZone1_Area, G297, 2);
            float G300 = B302 >= 1000 ? G296 : ((G304 - G303) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303))) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + G303;
            try
            {
                float Output;
                Output = RoofAngle <= 7.0F ? C300 : RoofAngle <= 10.0F ? E300 : G300;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The zone 2 negative counterpart; its result is also the GCp of the "2 - Back" parapet
        /// row. For an area of 1000 or more and a RoofAngle of 12, it returns −1.6.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float C318 = _arrFigure67BZone2_Area[5, 2];
            int C319 = Convert.ToInt32(_arrFigure67BZone2_Area[0, 2]);
            float E318 = _arrFigure67BZone2_Area[5, 4];
            int E319 = Convert.ToInt32(_arrFigure67BZone2_Area[0, 4]);
            float G318 = _arrFigure67BZone2_Area[5, 6];
            int G319 = Convert.ToInt32(_arrFigure67BZone2_Area[0, 6]);
            float C316 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrFigure67BZone2_Area, C319, 2);
            float C315 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrFigure67BZone2_Area, C319, 2);
            float C312 = B314 >= 1000 ? C318 : ((C316 - C315) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315))) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + C315;
            float E316 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrFigure67BZone2_Area, E319, 2);
            float E315 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrFigure67BZone2_Area, E319, 2);
            float E312 = B314 >= 1000 ? E318 : ((E316 - E315) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315))) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + E315;
            float G316 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrFigure67BZone2_Area, G319, 2);
            float G315 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrFigure67BZone2_Area, G319, 2);
            float G312 = B314 >= 1000 ? G318 : ((G316 - G315) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315))) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + G315;
            try
            {
                float Output;
                Output = RoofAngle <= 7.0F ? C312 : RoofAngle <= 10.0F ? E312 : G312;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// For RoofAngle up to 7 or up to 10, returns the shared D327 or F327. Only above 10 does
        /// it use its own interpolation on array column 6, which gives −1.9 for an area of 1000 or
        /// more. C325 is computed in every case.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            float C331 = _arrFigure67BZone3_Area[5, 6];
            int C332 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 6]);
            float C329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, C332, 2);
            float C328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, C332, 2);
            float C325 = B327 >= 1000 ? C331 : ((C329 - C328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + C328;
            try
            {
                float Output;
                // D327 and F327 are the fields set in CalculateFieldsValue, not locals of this
                // method.
                Output = RoofAngle <= 7.0F ? D327 : RoofAngle <= 10.0F ? F327 : C325;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same as CalculateEPCGCpMinus3 except that the value above 10 degrees comes from array
        /// column 7 (lookup column 8); at an area of 1000 or more that is −2.1, against −1.9 for
        /// spans B, C, D.
        /// </summary>
        private float CalculateEPCGCpMinus4()
        {
            float C331 = _arrFigure67BZone3_Area[5, 7];
            int C332 = Convert.ToInt32(_arrFigure67BZone3_Area[0, 7]);
            float C329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrFigure67BZone3_Area, C332, 2);
            float C328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrFigure67BZone3_Area, C332, 2);
            float C325 = B327 >= 1000 ? C331 : ((C329 - C328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328))) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + C328;
            try
            {
                float Output;
                Output = RoofAngle <= 7.0F ? D327 : RoofAngle <= 10.0F ? F327 : C325;

                return Output;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Zone 4 negative wall value times F12_local; with D147 = −1.1 and a RoofAngle of 7, the
        /// result is −0.99.
        /// </summary>
        private float CalculateEPCGCpMinus5()
        {
            return D147 * F12_local; 
        }

        /// <summary>
        /// The zone 5 counterpart; a D159 of −1.4 at a RoofAngle of 9 gives −1.26.
        /// </summary>
        private float CalculateEPCGCpMinus6()
        {
            return D159 * F12_local;
        }

        #endregion
    }// Class End
}// Namepsace End
