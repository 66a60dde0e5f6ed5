/*
 * Builds a wind-pressure report for a ReportViewer. GetReportData reads user inputs held in
 * GlobalData and first runs CalculateFieldsValue, which fills every note, parapet, area-bracket
 * and coefficient field the later steps read. The coefficients for five zones come from log-linear
 * interpolation over the area tables held in fields, with roof angle choosing one of three bands:
 * up to 7, up to 27, or above 27. Scalar results go to the report as parameters. Five builders
 * then turn the fields into row lists kept on the instance, and LocalReport_SubreportProcessing
 * hands those lists to the subreports by matching the subreport path.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report;

using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig30_4_2
{
    /// <summary>
    /// All computed values live in instance fields, so each call to GetReportData overwrites them,
    /// and the subreport handler reads whatever lists the latest call stored.
    /// </summary>
    public class Fig30_4_2 : IReport
    {
        /// <summary>
        /// Note texts passed as report parameters; CalculateFieldsValue sets each to an empty
        /// string when its condition fails, so the parameter is always a string, never null.
        /// </summary>
        string Page3_B18 = "";
        string Page3_B19 = "";

        /// <summary>
        /// Holds 1 when the include-design checkbox is checked, the parapet height is 3 or more and
        /// the roof angle is 7 or less, and 0 otherwise. CalculateEPCGCpPlus2 and
        /// CalculateEPCGCpPlus3 branch on it, so it must be assigned before they run.
        /// </summary>
        int Note5Applies = 0;
        float MinPressue = 0;

        /// <summary>
        /// Roof angle and the five zone areas are parsed from text boxes on each
        /// CalculateFieldsValue call; each area picks its interpolation bracket and the angle picks
        /// the column band.
        /// </summary>
        float RoofAngle = 0;
        float Zone1Area = 0;
        float Zone2Area = 0;
        float Zone3Area = 0;
        float Zone4Area = 0;
        float Zone5Area = 0;


        /// <summary>
        /// Scaling factor for zone 4 and 5 coefficients: 0.9 when RoofAngle is 10 or less and 1.0
        /// otherwise. E12_local scales the positive values and F12_local the negative ones.
        /// </summary>
        float E12_local = 0;
        float F12_local = 0;

        /// <summary>
        /// Each pair is the upper and lower bracketing area for one zone, read from that zone's
        /// table at bracket index + 1 and at the index: B175/B174 for zone 1, B187/B186 zone 2,
        /// B199/B198 zone 3, B149/B148 zone 4, B161/B160 zone 5.
        /// </summary>
        float B175;
        float B174;

        float B187;
        float B186;

        float B199;
        float B198;

        float B149;
        float B148;

        float B161;
        float B160;

        /// <summary>
        /// No header row here: each row is an area, then the positive coefficient, then the
        /// negative one. Lookups ask for column 2 for the positive value and 3 for the negative
        /// one, and bracket calls pass 1 as the last argument where the headed zone 1 to 3 tables
        /// pass 2. CalculateEPCGCpPlus2 also interpolates zone 2 in this table when Note5Applies is
        /// 1.
        /// </summary>
        float[,] _arrZone4 = new float[,]
        {
            {1,     1,      -1.1f},
            {10,    1,      -1.1f},
            {500,   0.7f,   -0.8f},
            {1000,  0.7f,   -0.8f},
            {10000, 0.7f,   -0.8f}
        };

        /// <summary>
        /// Same layout as _arrZone4, and its positive column has the same values.
        /// CalculateEPCGCpPlus3 interpolates zone 3 in it when Note5Applies is 1.
        /// </summary>
        float[,] _arrZone5 = new float[,]
        {
            {1,     1,      -1.4f},
            {10,    1,      -1.4f},
            {500,   0.7f,   -0.8f},
            {1000,  0.7f,   -0.8f},
            {10000, 0.7f,   -0.8f}
        };

        /// <summary>
        /// Row 0 is a header that holds k + 1 in column k. The methods read that header to get the
        /// column number passed to GetVLookupValue, and read row 5 of the same column as the value
        /// used for areas of 1000 or more. Columns 1, 3 and 5 feed the positive zone 1 coefficient
        /// and columns 2, 4 and 6 the negative one, for the bands up to 7, up to 27 and above 27.
        /// </summary>
        float[,] _arrZone1 = new float[,]
        {
            {   1,   2,  3,    4,  5,   6,    7},
            {   1, 0.3f, -1,  0.5f,-0.9f, 0.9f,  -1},
            {  10, 0.3f, -1,  0.5f,-0.9f, 0.9f,  -1},
            { 100, 0.2f,-0.9f,0.3f,-0.8f, 0.8f, -0.8f},
            { 500, 0.2f,-0.9f,0.3f,-0.8f, 0.8f, -0.8f},
            {1000, 0.2f,-0.9f,0.3f,-0.8f, 0.8f, -0.8f}
        };

        /// <summary>
        /// Same header scheme as _arrZone1, with three columns per angle band: 1, 4 and 7 give
        /// positive, 2, 5 and 8 negative, and 3, 6 and 9 overhang coefficients. For example, a zone
        /// 2 area of 1000 or more at 15 degrees reads row 5, column 5, which gives -1.2 as the
        /// negative value.
        /// </summary>
        float[,] _arrZone2 = new float[,]
        {
            {1,   2,    3,  4,    5,    6,  7,  8,   9,   10},
            {   1, 0.3f, -1.8f, -1.7f, 0.5f, -1.7f, -2.2f, 0.9f, -1.2f, -2 },
            {  10, 0.3f, -1.8f, -1.7f, 0.5f, -1.7f, -2.2f, 0.9f, -1.2f, -2 },
            { 100, 0.2f,-1.1f, -1.6f, 0.3f, -1.2f, -2.2f, 0.8f,-1,  -1.8f},
            { 500, 0.2f,-1.1f, -1.1f, 0.3f, -1.2f, -2.2f, 0.8f,-1,  -1.8f},
            {1000, 0.2f,-1.1f, -1.1f, 0.3f, -1.2f, -2.2f, 0.8f,-1,  -1.8f}
        };

        /// <summary>
        /// Zone 3 table with the column scheme of _arrZone2. CalculateEPCGCpPlus3 reads columns 1,
        /// 4 and 7, CalculateEPCGCpMinus3 reads columns 2, 5 and 8, and CalculateEPCGCP3 reads
        /// columns 3, 6 and 9.
        /// </summary>
        float[,] _arrZone3 = new float[,]
        {
            {1,   2,    3,   4,    5,   6,   7,  8,    9,   10},
            {   1, 0.3f,-2.8f,-2.8f, 0.5f,-2.6f,-3.7f, 0.9f,-1.2f,-2 },
            {  10, 0.3f,-2.8f,-2.8f, 0.5f,-2.6f,-3.7f, 0.9f,-1.2f,-2 },
            { 100, 0.2f,-1.1f,-0.8f, 0.3f,-2,  -2.5f, 0.8f,-1,  -1.8f},
            { 500, 0.2f,-1.1f,-0.8f, 0.3f,-2,  -2.5f, 0.8f,-1,  -1.8f},
            {1000, 0.2f,-1.1f,-0.8f, 0.3f,-2,  -2.5f, 0.8f,-1,  -1.8f}
        };

        /// <summary>
        /// Its values equal _arrZone2 cell for cell. Only column 2 is read, by the Note 5 branch of
        /// CalculateEPCGCpMinus3, so zone 3's negative value then follows the zone 2 figures.
        /// </summary>
        float[,] _arrZone3_Note5 = new float[,]
        {
            {1,   2,    3,  4,    5,    6,  7,  8,   9,   10},
            {   1, 0.3f, -1.8f, -1.7f, 0.5f, -1.7f, -2.2f, 0.9f, -1.2f, -2 },
            {  10, 0.3f, -1.8f, -1.7f, 0.5f, -1.7f, -2.2f, 0.9f, -1.2f, -2 },
            { 100, 0.2f,-1.1f, -1.6f, 0.3f, -1.2f, -2.2f, 0.8f,-1,  -1.8f},
            { 500, 0.2f,-1.1f, -1.1f, 0.3f, -1.2f, -2.2f, 0.8f,-1,  -1.8f},
            {1000, 0.2f,-1.1f, -1.1f, 0.3f, -1.2f, -2.2f, 0.8f,-1,  -1.8f}
        };
        /// <summary>
        /// Header row, then rows of area and coefficient. Only CalculateEPCGCP1 reads it, looking
        /// up column 2 with the zone 1 bracket areas, and every zone 1 breakpoint (1, 10, 100, 500,
        /// 1000) appears in its area column.
        /// </summary>
        float[,] _arrRoofOverhang = new float[,]
        {
            {1,     2},
            {1,     -1.7f},
            {10,    -1.7f},
            {100,   -1.6f},
            {500,   -1.1f},
            {1000,  -1.1f}
        };

        /// <summary>
        /// Bracket positions from GetMatchIndex for each zone area. Each index and index + 1 become
        /// the lower and upper B fields, and CalculateEPCGCP1 reuses the zone 1 index directly.
        /// </summary>
        int Zone1AreaIndex_B167_B171 = 0;
        int Zone2AreaIndex_B179_B183 = 0;
        int Zone3AreaIndex_B191_B195 = 0;
        int Zone4AreaIndex_B141_B145 = 0;
        int Zone5AreaIndex_B153_B157 = 0;

        /// <summary>
        /// Positive and negative external coefficients per zone, filled at the end of
        /// CalculateFieldsValue. Every list builder reads them, and the zone 2 to 5 values also
        /// supply the parapet GCp cells.
        /// </summary>
        float EPCGCpPlus1 = 0;
        float EPCGCpPlus2 = 0;
        float EPCGCpPlus3 = 0;
        float EPCGCpPlus4 = 0;
        float EPCGCpPlus5 = 0;

        float EPCGCpMinus1 = 0;
        float EPCGCpMinus2 = 0;
        float EPCGCpMinus3 = 0;
        float EPCGCpMinus4 = 0;
        float EPCGCpMinus5 = 0;

        /// <summary>
        /// Overhang coefficients for zones 1 to 3. EPCGCP1 holds -1 when RoofAngle exceeds 7, and
        /// the external coefficient table prints that value as a dash.
        /// </summary>
        float EPCGCP1 = 0;  //Equation 30.4-3
        float EPCGCP2 = 0;  //Equation 30.4-3
        float EPCGCP3 = 0;  //Equation 30.4-3

        /// <summary>
        /// Kz and qz evaluated at ParapetElevation. PIPQp is the base pressure for every row of
        /// both parapet tables.
        /// </summary>
        float PIPKp = 0;
        float PIPQp = 0;
        /// <summary>
        /// Internal coefficients chosen by the parapet radio group. They are used only for the
        /// parapet tables and parameters, while the other tables use GcpiPlus1 and GcpiMinus1.
        /// </summary>
        float ParapetGCpiPlus = 0;
        float ParapetGCpiMinus = 0;
        int EnclosureClassificationSelectedIndex = 0;
        /// <summary>
        /// Kzt at the parapet elevation, stored already formatted with N2; the "0" default lasts
        /// only until CalculateFieldsValue runs.
        /// </summary>
        string ParapetKpt = "0";
        /// <summary>
        /// ParapetHeight is the parapet elevation minus the building height rounded to a whole
        /// number, and it takes part in the Note 5 test.
        /// </summary>
        float ParapetHeight = 0;
        float ParapetElevation = 0;

        /// <summary>
        /// Row lists filled at the end of GetReportData and handed out by
        /// LocalReport_SubreportProcessing. The external, design and overhang lists are null if
        /// their builder caught an exception.
        /// </summary>
        List<FigInternal_Pressure.FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        List<Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields> objFig30_4_2_SubReport_ExternalPressureCoefficient;
        List<Fig30_4_2_SubReport_DesignWindPressure_Fields> objFig30_4_2_SubReport_DesignWindPressure_Fields;
        List<Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields> objFig30_4_2_SubReport_RoofOverhangWindPressures_Fields;
        List<Fig30_4_2_SubReport_ParapetTable1_Fields> objFig30_4_2_SubReport_ParapetTable1_Fields;
        List<Fig30_4_2_SubReport_ParapetTable2_Fields> objFig30_4_2_SubReport_ParapetTable2_Fields;

        /// <summary>
        /// Loads the embedded report definition, computes all fields, sets the scalar parameters in
        /// one SetParameters call, then subscribes the subreport handler and builds the row lists.
        /// Exceptions from CalculateFieldsValue, such as non-numeric text box input, and from the
        /// parapet builders are not caught here and end the method early.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {

            // The definition is loaded from the assembly's embedded resources by this full name;
            // the subreports it references get their data through LocalReport_SubreportProcessing.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_4_2.Fig30_4_2.rdlc";
            // Must come before every builder below, since they read only the fields it fills. It
            // also sets Page3_B18, Page3_B19 and the parapet values that become parameters further
            // down.
            CalculateFieldsValue();
            //ReportParameter
            Fig30_4_2_Report_Parameters objReport_Parameters = new Fig30_4_2_Report_Parameters();
            ReportParameter expCategory = new ReportParameter("expCategory", objReport_Parameters.ExposureCategory.ToString());
            ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReport_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter alpha = new ReportParameter("alpha", objReport_Parameters.Alpha.ToString());
            ReportParameter zg = new ReportParameter("zg", objReport_Parameters.Zg.ToString());
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objReport_Parameters.BasicWindSpeed.ToString());
            ReportParameter category = new ReportParameter("category", objReport_Parameters.Category.ToString());
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objReport_Parameters.MeanRoofHeight.ToString());
            ReportParameter airDensity = new ReportParameter("airDensity", objReport_Parameters.AirDensity.ToString());
            ReportParameter constant = new ReportParameter("constant", objReport_Parameters.Constant.ToString());
            ReportParameter kh = new ReportParameter("kh", objReport_Parameters.Kh.ToString());
            ReportParameter kd = new ReportParameter("kd", objReport_Parameters.Kd.ToString());
            // qh is evaluated at the mean roof height. The design-pressure and overhang builders
            // compute it again from the same height instead of receiving this local.
            float qh = WindAnalysis.WAnalysis.GlobalData.QzatZ_Chapt30(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight);
            // N2 gives two decimals with the current culture's group separator; for example
            // 1234.567 shows as 1,234.57 under an English culture.
            ReportParameter qh_Parameter = new ReportParameter("qh", qh.ToString("N2"));
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objReport_Parameters.MeanSeaLevel.ToString());
            ReportParameter kzth = new ReportParameter("kzth", objReport_Parameters.Kzth.ToString());
            ReportParameter topography = new ReportParameter("topography", objReport_Parameters.Topography.ToString());
            ReportParameter unitLabel = new ReportParameter("unitLabel", objReport_Parameters.UnitLabel.ToString());
            ReportParameter pElevation = new ReportParameter("ParapetElevation", objReport_Parameters.ParapetElevation);
            ReportParameter hasParapet = new ReportParameter("HasParapet", objReport_Parameters.HasParapet);
            // The radio index saved by CalculateFieldsValue is turned into the displayed
            // classification text, the same index that picked ParapetGCpiPlus and
            // ParapetGCpiMinus.
            ReportParameter parapetEnclosureClassification = new ReportParameter("EnclosureClassification", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            ReportParameter parapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter parapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));
            ////               ////TOPOGRAPHY SUBREPORT DATA ********************************
            Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopo_Subreport = new Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
            // Lengths get a literal " ft" suffix, while ratios and K factors are plain two-decimal
            // numbers.
            ReportParameter lh = new ReportParameter("Lh", objTopo_Subreport.Lh.ToString("N2") + " ft");
            ReportParameter h = new ReportParameter("H", objTopo_Subreport.H.ToString("N2") + " ft");
            ReportParameter hlh = new ReportParameter("Hlh", objTopo_Subreport.H_Lh.ToString("N2"));
            ReportParameter k1 = new ReportParameter("K1", objTopo_Subreport.K1.ToString("N2"));
            ReportParameter x = new ReportParameter("X", objTopo_Subreport.X.ToString("N2") + " ft");
            ReportParameter xlh = new ReportParameter("Xlh", objTopo_Subreport.X_Lh.ToString("N2"));
            ReportParameter k2 = new ReportParameter("K2", objTopo_Subreport.K2Value.ToString("N2"));
            ReportParameter zlh = new ReportParameter("Zlh", objTopo_Subreport.Z_Lh.ToString("N2"));
            ReportParameter k3h = new ReportParameter("K3h", objTopo_Subreport.K3_H.ToString("N2"));
            ReportParameter k2Label = new ReportParameter("K2Label", objTopo_Subreport.K2Label);

            // Aog and Vi use N0, so the report shows them rounded to whole numbers.
            ReportParameter aog = new ReportParameter("Aog", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter vi = new ReportParameter("Vi", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Vi.ToString("N0"));
            ReportParameter aog_label = new ReportParameter("Aog_label", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Aog_label);
            ReportParameter vi_label = new ReportParameter("Vi_label", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Vi_label);

            ReportParameter page2_F48 = new ReportParameter("Page2_F48", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter page2_F49 = new ReportParameter("Page2_F49", WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Page2_F49);

            // The note parameters may be empty strings; they are still passed, so the report
            // receives an empty value rather than a missing one.
            ReportParameter page3_B18 = new ReportParameter("Page3_B18", Page3_B18);
            ReportParameter page3_B19 = new ReportParameter("Page3_B19", Page3_B19);
            ////MAIN SUBREPORT DATA ****************************************************
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
            // Fixed strings for the report layout, independent of any input.
            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            // Only the local reference is dropped; the values were already converted to strings
            // inside the ReportParameter objects.
            objReport_Parameters = null;
            ReportParameter equation = new ReportParameter("equation", ": qh[(GCp) – (GCpi)]");
            // All parameters go in one array. LocalReport.SetParameters rejects a name the loaded
            // definition does not declare, so a parameter added here needs a matching one in the
            // report definition.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{expCategory
                                                                        ,exposureCategoryConstant
                                                                        ,alpha
                                                                        ,zg
                                                                        ,basicWindSpeed
                                                                        ,category
                                                                        ,meanRoofHeight
                                                                        ,airDensity
                                                                        ,constant
                                                                        ,kh
                                                                        ,kd
                                                                        ,qh_Parameter
                                                                        ,meanSeaLevel
                                                                        ,kzth
                                                                        ,topography
                                                                        ,unitLabel
                                                                        ,pElevation
                                                                        ,hasParapet
                                                                        ,parapetEnclosureClassification
                                                                        ,parapetGCpiPlus
                                                                        ,parapetGCpiMinus
                                                                        ,lh
                                                                        ,h
                                                                        ,hlh
                                                                        ,k1
                                                                        ,x
                                                                        , xlh
                                                                        , k2
                                                                        , zlh
                                                                        , k3h
                                                                        ,k2Label
                                                                        ,aog_label
                                                                        ,vi_label
                                                                        ,page2_F48
                                                                        ,page2_F49
                                                                        ,aog
                                                                        ,vi
                                                                        ,page3_B18
                                                                        ,page3_B19
                                                                        , equalTo
                                                                        , companyName
                                                                        , project
                                                                        , subject
                                                                        , location
                                                                        , file
                                                                        , date
                                                                        , eng
                                                                        , equation});
            ////SUBREPORT DATA RELATED ****************************************
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // The internal pressure rows come from a separate report class. Only its list is kept,
            // and the local reference is cleared at the end.
            FigInternal_Pressure.FigInternal_Pressure objFigInternal_Pressure = new WindAnalysis.Report.FigInternal_Pressure.FigInternal_Pressure();
            objSubReport_InternalPressureCoefficient_Fields = objFigInternal_Pressure.GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();

            // These builders run after the handler is subscribed. That order works because the
            // handler reads the list fields only when the viewer processes a subreport, so the
            // lists must be set before rendering begins.
            objFig30_4_2_SubReport_ExternalPressureCoefficient = GetFig30_4_2_SubReport_ExternalPressureCoefficient_Fields();
            objFig30_4_2_SubReport_DesignWindPressure_Fields = GetFig30_4_2_SubReport_DesignWindPressure_Fields();
            objFig30_4_2_SubReport_RoofOverhangWindPressures_Fields = GetFig30_4_2_SubReport_RoofOverhangWindPressures_Fields();
            objFig30_4_2_SubReport_ParapetTable1_Fields = GetFig30_4_2_SubReport_ParapetTable1_Fields();
            objFig30_4_2_SubReport_ParapetTable2_Fields = GetFig30_4_2_SubReport_ParapetTable2_Fields();
            objFigInternal_Pressure = null;
        }
        /// <summary>
        /// Dispatches on the subreport path by substring: the first test that matches wins, and a
        /// path matching none gets no data source. Each ReportDataSource name must equal a dataset
        /// name in that subreport's definition. Page3 receives the three coefficient and pressure
        /// lists, and Page4 receives the two parapet tables.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Tested before the page names, so a path containing this text is served here even if
            // it also contains a page name.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }
            else
                if (e.ReportPath.Contains("Fig30_4_2_Page3"))
                {
                    e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig30_4_2_SubReport_ExternalPressureCoefficient));
                    e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig30_4_2_SubReport_DesignWindPressure_Fields));
                    e.DataSources.Add(new ReportDataSource("RoofOverhangWindPressures", objFig30_4_2_SubReport_RoofOverhangWindPressures_Fields));
                }
                else
                    if (e.ReportPath.Contains("Fig30_4_2_Page4"))
                    {
                        e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig30_4_2_SubReport_ParapetTable1_Fields));
                        e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig30_4_2_SubReport_ParapetTable2_Fields));
                    }
        }
        /// <summary>
        /// Five rows, one per zone, with numbers formatted N2. Zones 4 and 5 show "All" for the
        /// angle and a dash for the overhang coefficient, and zone 1's overhang shows a dash when
        /// EPCGCP1 equals the -1 marker. Any exception returns null instead of a partial list.
        /// </summary>
        List<Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields> GetFig30_4_2_SubReport_ExternalPressureCoefficient_Fields()
        {
            List<Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields> lstFig30_4_2_SubReport_ExternalPressureCoefficient = new List<Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields>();
            try
            {
                // The exact float comparison with -1 matches because CalculateEPCGCP1 assigns the
                // literal -1 for angles above 7.
                lstFig30_4_2_SubReport_ExternalPressureCoefficient.Add(new Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields("1", Zone1Area.ToString("N2"), RoofAngle.ToString("N2"), EPCGCpPlus1.ToString("N2"), EPCGCpMinus1.ToString("N2"), EPCGCP1 == -1 ? "-" : EPCGCP1.ToString("N2")));
                lstFig30_4_2_SubReport_ExternalPressureCoefficient.Add(new Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields("2", Zone2Area.ToString("N2"), RoofAngle.ToString("N2"), EPCGCpPlus2.ToString("N2"), EPCGCpMinus2.ToString("N2"), EPCGCP2.ToString("N2")));
                lstFig30_4_2_SubReport_ExternalPressureCoefficient.Add(new Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields("3", Zone3Area.ToString("N2"), RoofAngle.ToString("N2"), EPCGCpPlus3.ToString("N2"), EPCGCpMinus3.ToString("N2"), EPCGCP3.ToString("N2")));
                lstFig30_4_2_SubReport_ExternalPressureCoefficient.Add(new Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields("4", Zone4Area.ToString("N2"), "All", EPCGCpPlus4.ToString("N2"), EPCGCpMinus4.ToString("N2"), "-"));
                lstFig30_4_2_SubReport_ExternalPressureCoefficient.Add(new Fig30_4_2_SubReport_ExternalPressureCoefficient_Fields("5", Zone5Area.ToString("N2"), "All", EPCGCpPlus5.ToString("N2"), EPCGCpMinus5.ToString("N2"), "-"));
                return lstFig30_4_2_SubReport_ExternalPressureCoefficient;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Each zone's positive coefficient goes through CalculateDWPP1PlusValue and
        /// CalculateDWPP2PlusValue, and each negative one through the two Minus calculators. Five
        /// rows then repeat qh and the building GCpi values next to each zone's pressures. The
        /// calculators already return strings, so the rows take them as they come.
        /// </summary>
        List<Fig30_4_2_SubReport_DesignWindPressure_Fields> GetFig30_4_2_SubReport_DesignWindPressure_Fields()
        {
            List<Fig30_4_2_SubReport_DesignWindPressure_Fields> lstFig30_4_2_SubReport_DesignWindPressure_Fields = new List<Fig30_4_2_SubReport_DesignWindPressure_Fields>();
            try
            {
                string P1PlusValue = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                // The local names do not follow zone numbers: P1MinusValue comes from the zone 2
                // positive coefficient, and P1Minus1Value to P1Minus3Value come from zones 3 to 5.
                // The rows below place each value by zone.
                string P1MinusValue = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string P1Minus1Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                string P1Minus2Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4);
                string P1Minus3Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5);

                string P2PlusValue = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string P2MinusValue = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string P2Minus1Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string P2Minus2Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4);
                string P2Minus3Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5);


                // Negative coefficients go through the Minus calculators in the same zone order, 1
                // to 5, as the positive ones above, and land in the same rows.
                string P1_B15C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string P1MinusB16C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string P1Minus1B18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string P1Minus2_B19C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4);
                string P1Minus3_B20C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5);


                string P2_B15C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string P2MinusB16C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string P2Minus1B18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string P2Minus2_B19C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4);
                string P2Minus3_B20C18Value = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5);


                // qh is recomputed at the mean roof height here. GcpiPlus1 and GcpiMinus1 are the
                // building internal coefficients, not the parapet ones.
                float qhValue = WindAnalysis.WAnalysis.GlobalData.QzatZ_Chapt30(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight);
                string qhValueString = qhValue.ToString("N2");
                float SelectedGCpiValue = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                string SelectedGCpiValueString = SelectedGCpiValue.ToString("N2");
                string SelectedGCpiMinusValueString = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                // Argument order per row: zone, qh, positive GCp, negative GCp, GCpi plus, GCpi
                // minus, then the two positive-coefficient pressures followed by the two
                // negative-coefficient pressures.
                lstFig30_4_2_SubReport_DesignWindPressure_Fields.Add(new Fig30_4_2_SubReport_DesignWindPressure_Fields("1", qhValueString, EPCGCpPlus1.ToString("N2"), EPCGCpMinus1.ToString("N2"), SelectedGCpiValueString, SelectedGCpiMinusValueString, P1PlusValue, P2PlusValue, P1_B15C18Value, P2_B15C18Value));
                lstFig30_4_2_SubReport_DesignWindPressure_Fields.Add(new Fig30_4_2_SubReport_DesignWindPressure_Fields("2", qhValueString, EPCGCpPlus2.ToString("N2"), EPCGCpMinus2.ToString("N2"), SelectedGCpiValueString, SelectedGCpiMinusValueString, P1MinusValue, P2MinusValue, P1MinusB16C18Value, P2MinusB16C18Value));
                lstFig30_4_2_SubReport_DesignWindPressure_Fields.Add(new Fig30_4_2_SubReport_DesignWindPressure_Fields("3", qhValueString, EPCGCpPlus3.ToString("N2"), EPCGCpMinus3.ToString("N2"), SelectedGCpiValueString, SelectedGCpiMinusValueString, P1Minus1Value, P2Minus1Value, P1Minus1B18Value, P2Minus1B18Value));
                lstFig30_4_2_SubReport_DesignWindPressure_Fields.Add(new Fig30_4_2_SubReport_DesignWindPressure_Fields("4", qhValueString, EPCGCpPlus4.ToString("N2"), EPCGCpMinus4.ToString("N2"), SelectedGCpiValueString, SelectedGCpiMinusValueString, P1Minus2Value, P2Minus2Value, P1Minus2_B19C18Value, P2Minus2_B19C18Value));
                lstFig30_4_2_SubReport_DesignWindPressure_Fields.Add(new Fig30_4_2_SubReport_DesignWindPressure_Fields("5", qhValueString, EPCGCpPlus5.ToString("N2"), EPCGCpMinus5.ToString("N2"), SelectedGCpiValueString, SelectedGCpiMinusValueString, P1Minus3Value, P2Minus3Value, P1Minus3_B20C18Value, P2Minus3_B20C18Value));

                return lstFig30_4_2_SubReport_DesignWindPressure_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Overhang pressure for zones 1 to 3 is qh times (overhang GCp minus GCpi), computed for
        /// both internal coefficients and passed through CheckMinPressure. For example, with qh 20,
        /// EPCGCP2 -1.7 and a GCpi of 0.18, the raw plus-case value is 20 × (-1.88) = -37.6 before
        /// CheckMinPressure.
        /// </summary>
        List<Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields> GetFig30_4_2_SubReport_RoofOverhangWindPressures_Fields()
        {
            List<Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields> lstFig30_4_2_SubReport_RoofOverhangWindPressures_Fields = new List<Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields>();
            try
            {
                float gcPiPlus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float gcPiMinus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float qh = WindAnalysis.WAnalysis.GlobalData.QzatZ_Chapt30(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight);
                // The zone 1 pressures are computed even when EPCGCP1 is the -1 marker; in that
                // case the row below replaces them with dashes.
                float P1OverhangPlus = WindAnalysis.WAnalysis.GlobalData.CheckMinPressure(qh * (EPCGCP1 - gcPiPlus));
                float P1OverhangMinus = WindAnalysis.WAnalysis.GlobalData.CheckMinPressure(qh * (EPCGCP1 - gcPiMinus));

                float P2OverhangPlus = WindAnalysis.WAnalysis.GlobalData.CheckMinPressure(qh * (EPCGCP2 - gcPiPlus));
                float P2OverhangMinus = WindAnalysis.WAnalysis.GlobalData.CheckMinPressure(qh * (EPCGCP2 - gcPiMinus));

                float P3OverhangPlus = WindAnalysis.WAnalysis.GlobalData.CheckMinPressure(qh * (EPCGCP3 - gcPiPlus));
                float P3OverhangMinus = WindAnalysis.WAnalysis.GlobalData.CheckMinPressure(qh * (EPCGCP3 - gcPiMinus));

                // For angles above 7, row 1 is printed as dashes, because EPCGCP1 holds
                // the -1 marker set by CalculateEPCGCP1.
                if (RoofAngle > 7)
                {
                    // Dashes fill all six value cells, so the zone 1 row still appears in the
                    // table.
                    lstFig30_4_2_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields("1", "-", "-", "-", "-", "-", "-"));
                }
                else
                {
                    lstFig30_4_2_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields("1", qh.ToString("N2"), gcPiPlus.ToString("N2"), gcPiMinus.ToString("N2"), EPCGCP1.ToString("N2"), P1OverhangPlus.ToString("N2"), P1OverhangMinus.ToString("N2")));
                }
                // Zones 2 and 3 always get numeric rows, because their overhang coefficients have
                // a value in every angle band.
                lstFig30_4_2_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields("2", qh.ToString("N2"), gcPiPlus.ToString("N2"), gcPiMinus.ToString("N2"), EPCGCP2.ToString("N2"), P2OverhangPlus.ToString("N2"), P2OverhangMinus.ToString("N2")));

                lstFig30_4_2_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig30_4_2_SubReport_RoofOverhangWindPressures_Fields("3", qh.ToString("N2"), gcPiPlus.ToString("N2"), gcPiMinus.ToString("N2"), EPCGCP3.ToString("N2"), P3OverhangPlus.ToString("N2"), P3OverhangMinus.ToString("N2")));

                return lstFig30_4_2_SubReport_RoofOverhangWindPressures_Fields;
            }
            catch
            {
                // Any exception discards the partial list, and null then goes to the
                // RoofOverhangWindPressures data source.
                return null;
            }
        }
        /// <summary>
        /// In table 1 the outside-face rows use the zone 4 and 5 positive coefficients, and the
        /// inside-face rows use the zone 2 and 3 negative ones. Each becomes a pressure pair from
        /// PIPQp and the parapet GCpi values. There is no try/catch here, so a failure propagates
        /// out of GetReportData.
        /// </summary>
        List<Fig30_4_2_SubReport_ParapetTable1_Fields> GetFig30_4_2_SubReport_ParapetTable1_Fields()
        {
            // Convert.ToSingle on a float returns it unchanged. The pressures use PIPQp at the
            // parapet elevation, not qh at the mean roof height.
            float Pplus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpPlus4), ParapetGCpiPlus);
            float Pplus2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpPlus5), ParapetGCpiPlus);
            float Pplus3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpMinus2), ParapetGCpiPlus);
            float Pplus4 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpMinus3), ParapetGCpiPlus);

            float Pminus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpPlus4), ParapetGCpiMinus);
            float Pminus2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpPlus5), ParapetGCpiMinus);
            float Pminus3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpMinus2), ParapetGCpiMinus);
            float Pminus4 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpMinus3), ParapetGCpiMinus);
            List<Fig30_4_2_SubReport_ParapetTable1_Fields> lstFig30_4_2_SubReport_ParapetTable1_Fields = new List<Fig30_4_2_SubReport_ParapetTable1_Fields>();

            // Zone labels are fixed strings, and the Kp, Kpt, Qp and GCpi cells repeat the same
            // values on every row; only GCp and the two pressures change from row to row.
            lstFig30_4_2_SubReport_ParapetTable1_Fields.Add(new Fig30_4_2_SubReport_ParapetTable1_Fields { Zone = "p1 - Outside Face", GCp = EPCGCpPlus4.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus1.ToString("N2"), PMinus = Pminus1.ToString("N2") });
            lstFig30_4_2_SubReport_ParapetTable1_Fields.Add(new Fig30_4_2_SubReport_ParapetTable1_Fields { Zone = "p1 - Outside Face, Corner", GCp = EPCGCpPlus5.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus2.ToString("N2"), PMinus = Pminus2.ToString("N2"), });
            lstFig30_4_2_SubReport_ParapetTable1_Fields.Add(new Fig30_4_2_SubReport_ParapetTable1_Fields { Zone = "p2 - Inside Face", GCp = EPCGCpMinus2.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus3.ToString("N2"), PMinus = Pminus3.ToString("N2") });
            lstFig30_4_2_SubReport_ParapetTable1_Fields.Add(new Fig30_4_2_SubReport_ParapetTable1_Fields { Zone = "p2 - Inside Face, Corner", GCp = EPCGCpMinus3.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus4.ToString("N2"), PMinus = Pminus4.ToString("N2") });

            return lstFig30_4_2_SubReport_ParapetTable1_Fields;

        }

        /// <summary>
        /// In table 2 the outside-face rows take the zone 4 and 5 negative coefficients, and the
        /// inside-face rows take the zone 4 and 5 positive ones, whereas table 1 used zones 2 and 3
        /// for its inside faces. The pressure calls and cell layout are otherwise the same as in
        /// table 1.
        /// </summary>
        List<Fig30_4_2_SubReport_ParapetTable2_Fields> GetFig30_4_2_SubReport_ParapetTable2_Fields()
        {
            //Calculations for Parapet Wind Pressures, Table2 starts from below*****************************************************
            float Pplus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpMinus4), ParapetGCpiPlus);
            float Pplus2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpMinus5), ParapetGCpiPlus);
            float Pplus3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpPlus4), ParapetGCpiPlus);
            float Pplus4 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, System.Convert.ToSingle(EPCGCpPlus5), ParapetGCpiPlus);

            float Pminus1 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpMinus4), ParapetGCpiMinus);
            float Pminus2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpMinus5), ParapetGCpiMinus);
            float Pminus3 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpPlus4), ParapetGCpiMinus);
            float Pminus4 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, System.Convert.ToSingle(EPCGCpPlus5), ParapetGCpiMinus);


            List<Fig30_4_2_SubReport_ParapetTable2_Fields> lstFig30_4_2_SubReport_ParapetTable2_Fields = new List<Fig30_4_2_SubReport_ParapetTable2_Fields>();
            lstFig30_4_2_SubReport_ParapetTable2_Fields.Add(new Fig30_4_2_SubReport_ParapetTable2_Fields { Zone = "p4 - Outside Face", GCp = EPCGCpMinus4.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus1.ToString("N2"), PMinus = Pminus1.ToString("N2") });
            lstFig30_4_2_SubReport_ParapetTable2_Fields.Add(new Fig30_4_2_SubReport_ParapetTable2_Fields { Zone = "p4 - Outside Face, corner", GCp = EPCGCpMinus5.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus2.ToString("N2"), PMinus = Pminus2.ToString("N2") });
            lstFig30_4_2_SubReport_ParapetTable2_Fields.Add(new Fig30_4_2_SubReport_ParapetTable2_Fields { Zone = "p3 - Inside Face", GCp = EPCGCpPlus4.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus3.ToString("N2"), PMinus = Pminus3.ToString("N2") });
            lstFig30_4_2_SubReport_ParapetTable2_Fields.Add(new Fig30_4_2_SubReport_ParapetTable2_Fields { Zone = "p3 - Inside Face, Corner", GCp = EPCGCpPlus5.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt = ParapetKpt, Qp = PIPQp.ToString("N2"), GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus = Pplus4.ToString("N2"), PMinus = Pminus4.ToString("N2") });

            return lstFig30_4_2_SubReport_ParapetTable2_Fields;
        }

        #region local methods
        /// <summary>
        /// Reads inputs, derives notes and parapet values, finds area brackets, then evaluates
        /// every coefficient. Order matters: ParapetHeight and Note5Applies must exist before the
        /// coefficient calls, and the bracket indexes and B fields before any Calculate method
        /// reads them. Moving a block earlier changes results without any error.
        /// </summary>
        void CalculateFieldsValue()
        {
            // Convert.ToSingle parses with the current culture and throws FormatException on empty
            // or non-numeric text; nothing in this class catches it.
            RoofAngle = System.Convert.ToSingle(GlobalData.F30_4_2_txtRoofAngle.Text);
            Zone1Area = System.Convert.ToSingle(GlobalData.F30_4_2_txt1.Text);
            Zone2Area = System.Convert.ToSingle(GlobalData.F30_4_2_txt2.Text);
            Zone3Area = System.Convert.ToSingle(GlobalData.F30_4_2_txt3.Text);
            Zone4Area = System.Convert.ToSingle(GlobalData.F30_4_2_txt4.Text);
            Zone5Area = System.Convert.ToSingle(GlobalData.F30_4_2_txt5.Text);

            MinPressue = GlobalData._GlobalReport.MinPressure;

            // One selected index drives both parapet GCpi values here and the classification text
            // in GetReportData.
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F30_4_2_optParapet);
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            int hasParapet = System.Convert.ToInt32(GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked);
            // IsChecked is a nullable bool, which Convert.ToInt32 receives boxed: true gives 1,
            // and false or null gives 0, so only a checked box counts.
            int includesWindPressureDesign = System.Convert.ToInt32(GlobalData.F30_4_2_chkIncludeDesign.IsChecked);
            ParapetElevation = System.Convert.ToSingle(GlobalData.F30_4_2_txtParapetElevation.Text);
            // Building height is rounded to a whole number before the subtraction, with
            // Convert.ToInt32 rounding halves to even. Elevation 33.5 with height 29.6 gives 33.5
            // - 30 = 3.5, which passes the 3-or-more test.
            ParapetHeight = ParapetElevation - System.Convert.ToInt32(System.Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text));
            float Ri = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Ri;

            //Set  Page3_B18 ************************************************************************
            if (RoofAngle <= 10)
                Page3_B18 = "Values of GCp for walls (zone 4 & 5) were reduced by 10%";
            else
                Page3_B18 = "";
            //Set  Page3_B19 **************************************************************
            if ((includesWindPressureDesign == 1) && (ParapetHeight >= 3) && (RoofAngle <= 7))
                Page3_B19 = "Figure 30.4-2, Note 5 applies";
            else
                Page3_B19 = "";

            // Repeats the Page3_B19 condition, so a change to one needs the same change to the
            // other. CalculateEPCGCpMinus3 evaluates the condition a third time on its own.
            Note5Applies = ((includesWindPressureDesign == 1) && (ParapetHeight >= 3) && (RoofAngle <= 7)) ? 1 : 0;


            // Kzt, Kz and qz are all evaluated at the parapet elevation itself, not at the parapet
            // height above the roof.
            ParapetKpt = GlobalData._GlobalReportAP.GetKzt(ParapetElevation).ToString("N2");
            PIPKp = GlobalData.KzatZ_Chapt30(ParapetElevation);
            PIPQp = GlobalData.QzatZ_Chapt30(ParapetElevation);

            // Same threshold as the Page3_B18 note. At 10 degrees or less both factors are 0.9, so
            // a zone 4 positive value of 0.8234 becomes about 0.741.
            E12_local = RoofAngle <= 10 ? 0.9f : 1.0f;

            F12_local = RoofAngle <= 10 ? 0.9f : 1.0f;

            // The headed roof-zone tables pass 2 as the last argument and the header-less wall
            // tables pass 1. Each index is reused below for both bracket ends.
            Zone1AreaIndex_B167_B171 = GlobalData._GlobalReport.GetMatchIndex(Zone1Area, _arrZone1, 1, 2);//Zone1
            Zone2AreaIndex_B179_B183 = GlobalData._GlobalReport.GetMatchIndex(Zone2Area, _arrZone2, 1, 2);//Zone2
            Zone3AreaIndex_B191_B195 = GlobalData._GlobalReport.GetMatchIndex(Zone3Area, _arrZone3, 1, 2);//Zone3
            Zone4AreaIndex_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(Zone4Area, _arrZone4, 1, 1);//Zone4
            Zone5AreaIndex_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(Zone5Area, _arrZone5, 1, 1);//Zone5

            // The upper bracket area comes from index + 1 and the lower from the index, and every
            // interpolation divides by log(upper) minus log(lower). If the two came back equal,
            // that float division would give NaN or infinity instead of throwing.
            B175 = GlobalData._GlobalReport.GetIndexValue(_arrZone1, Zone1AreaIndex_B167_B171 + 1, 1, 2);//Zone1
            B174 = GlobalData._GlobalReport.GetIndexValue(_arrZone1, Zone1AreaIndex_B167_B171, 1, 2);//Zone1

            B187 = GlobalData._GlobalReport.GetIndexValue(_arrZone2, Zone2AreaIndex_B179_B183 + 1, 1, 2);//Zone2
            B186 = GlobalData._GlobalReport.GetIndexValue(_arrZone2, Zone2AreaIndex_B179_B183, 1, 2);//Zone2

            B199 = GlobalData._GlobalReport.GetIndexValue(_arrZone3, Zone3AreaIndex_B191_B195 + 1, 1, 2);//Zone3
            B198 = GlobalData._GlobalReport.GetIndexValue(_arrZone3, Zone3AreaIndex_B191_B195, 1, 2);//Zone3

            B149 = GlobalData._GlobalReport.GetIndexValue(_arrZone4, Zone4AreaIndex_B141_B145 + 1, 1, 1);//Zone4
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrZone4, Zone4AreaIndex_B141_B145, 1, 1);//Zone4

            B161 = GlobalData._GlobalReport.GetIndexValue(_arrZone5, Zone5AreaIndex_B153_B157 + 1, 1, 1); //Zone5
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrZone5, Zone5AreaIndex_B153_B157, 1, 1);//Zone5

            //SHEET3
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            // No Calculate method reads another's result, so their order among themselves does not
            // matter; only the setup above must come first.
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpPlus4 = CalculateEPCGCpPlus4();
            EPCGCpPlus5 = CalculateEPCGCpPlus5();

            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();

            // EPCGCP1 may be the -1 marker, which the external coefficient builder checks for when
            // printing.
            EPCGCP1 = CalculateEPCGCP1();
            EPCGCP2 = CalculateEPCGCP2();
            EPCGCP3 = CalculateEPCGCP3();
        }

        /// <summary>
        /// Interpolates the positive zone 1 coefficient in all three angle bands and returns the
        /// one RoofAngle selects. Each band value is a straight line in log(area) between the
        /// bracket values, or the row 5 value when Zone1Area is 1000 or more. For example, area 50
        /// with brackets 10 and 100 in the first band gives (0.2 - 0.3) / (log 100 - log 10) × (log
        /// 50 - log 10) + 0.3 ≈ 0.230, whatever the log base.
        /// </summary>
        float CalculateEPCGCpPlus1()
        {
            // Roof Zone 1
            // Equation 30.4-2
            float tbRoofAngle = RoofAngle;

            // The float values are row 5 (area 1000) of columns 1, 3 and 5, and the int values are
            // those columns' header numbers, passed on as lookup columns.
            float B177Value = _arrZone1[5, 1];
            int B173Value = System.Convert.ToInt32(_arrZone1[0, 1]);

            float C177Value = _arrZone1[5, 3];
            int C173Value = System.Convert.ToInt32(_arrZone1[0, 3]);

            float D177Value = _arrZone1[5, 5];

            int D173Value = System.Convert.ToInt32(_arrZone1[0, 5]);

            // The coefficient at the upper bracket area B175 and at the lower area B174, both from
            // the same column.
            float F173Value = GlobalData._GlobalReport.GetVLookupValue(B175, _arrZone1, B173Value, 2);// [CALCULATED] Find B175 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float F174Value = GlobalData._GlobalReport.GetVLookupValue(B174, _arrZone1, B173Value, 2);//[CALCULATED] Find B174 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th

            float B177ValueNew = Zone1Area >= 1000 ? B177Value : (((F173Value - F174Value) / (GlobalData._GlobalReport.GetLog(B175) - GlobalData._GlobalReport.GetLog(B174))) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B174)) + F174Value);

            float F173ValueNew = GlobalData._GlobalReport.GetVLookupValue(B175, _arrZone1, C173Value, 2);// [CALCULATED] Find B175 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float F174ValueNew = GlobalData._GlobalReport.GetVLookupValue(B174, _arrZone1, C173Value, 2);//[CALCULATED] Find B174 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float C177ValueNew = Zone1Area >= 1000 ? C177Value : ((F173ValueNew - F174ValueNew) / (GlobalData._GlobalReport.GetLog(B175) - GlobalData._GlobalReport.GetLog(B174))) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B174)) + F174ValueNew;


            float F173ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B175, _arrZone1, D173Value, 2);// [CALCULATED] Find B175 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float F174ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B174, _arrZone1, D173Value, 2);//[CALCULATED] Find B174 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float B177ValueNew_1 = Zone1Area >= 1000 ? D177Value : ((F173ValueNew_1 - F174ValueNew_1) / (GlobalData._GlobalReport.GetLog(B175) - GlobalData._GlobalReport.GetLog(B174))) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B174)) + F174ValueNew_1;


            // Band choice: 7 or less takes the first column, above 7 up to 27 the second, above 27
            // the third. For example, 7 picks the first band and 7.5 the second.
            float rv = tbRoofAngle <= 7 ? B177ValueNew : tbRoofAngle <= 27 ? C177ValueNew : B177ValueNew_1;

            return rv;
        }

        /// <summary>
        /// When Note 5 applies, zone 2's positive value is interpolated in column 2 of the zone 4
        /// table whatever the roof angle, with no 1000-area shortcut and no 0.9 factor. Otherwise
        /// it follows the zone 1 scheme using columns 1, 4 and 7 of _arrZone2.
        /// </summary>
        float CalculateEPCGCpPlus2()
        {
            if (Note5Applies == 1)
            {
                //Zone 2 when Note 5 applies to the parapet, the zone 2 GCp values for zone 4 shall be used 
                float area = Zone2Area;

                // The zone 2 area is bracketed afresh in _arrZone4, because B148 and B149 belong
                // to Zone4Area.
                int matchIndex = GlobalData._GlobalReport.GetMatchIndex(area, _arrZone4, 1, 1);

                float zone4_indexValue = 0;
                zone4_indexValue = GlobalData._GlobalReport.GetIndexValue(_arrZone4, matchIndex + 1, 1, 1);

                float zone4_VLookUpValue = GlobalData._GlobalReport.GetVLookupValue(zone4_indexValue, _arrZone4, 2, 1);

                float zone4_prevVLookUpValue = 0;
                zone4_prevVLookUpValue = GlobalData._GlobalReport.GetIndexValue(_arrZone4, matchIndex, 1, 1);

                float zone4_LogVLookUpValue = GlobalData._GlobalReport.GetVLookupValue(zone4_prevVLookUpValue, _arrZone4, 2, 1);

                // Area 100 between breakpoints 10 and 500 gives (0.7 - 1) × (log 100 - log 10) /
                // (log 500 - log 10) + 1 ≈ -0.3 × 0.589 + 1 ≈ 0.823.
                float rtnValue = ((zone4_VLookUpValue - zone4_LogVLookUpValue) / (GlobalData._GlobalReport.GetLog(zone4_indexValue) - GlobalData._GlobalReport.GetLog(zone4_prevVLookUpValue)) * (GlobalData._GlobalReport.GetLog(area) - GlobalData._GlobalReport.GetLog(zone4_prevVLookUpValue)) + zone4_LogVLookUpValue);

                return rtnValue;
            }
            //------------------------------------------------------------------------------


            // Roof Zone 2
            // Equation 30.4-2
            float tbRoofAngle = RoofAngle;

            // Row 5 values and header numbers for columns 1, 4 and 7, the positive columns of the
            // three bands.
            float B190Value = _arrZone2[5, 1];
            int B186Value = System.Convert.ToInt32(_arrZone2[0, 1]);

            float C190Value = _arrZone2[5, 4];
            int C186Value = System.Convert.ToInt32(_arrZone2[0, 4]);

            int D186Value = System.Convert.ToInt32(_arrZone2[0, 7]);
            float D190Value = _arrZone2[5, 7];

            //Return VLookupValue
            float F186Value = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, B186Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & L186 we locate column  2th
            float F186ValueNew = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, B186Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & L186 we locate column  2th
            // All three band values share the zone 2 brackets B187 and B186 and differ only in the
            // column read.
            float B190ValueNew_1 = Zone2Area >= 1000 ? B190Value : ((F186Value - F186ValueNew) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186)) + F186ValueNew;//calculated for E183



            //Return VLookupValue
            float F187ValueNew = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, C186Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & L186 we locate column  2th
            float F186ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, C186Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & L186 we locate column  2th
            float C190ValueNew_1 = Zone2Area >= 1000 ? C190Value : ((F187ValueNew - F186ValueNew_1) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186)) + F186ValueNew_1;//calculated for E183




            float F188ValueNew = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, D186Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & L186 we locate column  2th
            float F187ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, D186Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & L186 we locate column  2th
            float D190ValueNew_1 = Zone2Area >= 1000 ? D190Value : ((F188ValueNew - F187ValueNew_1) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186)) + F187ValueNew_1;//calculated for E183

            //========================
            float rv = tbRoofAngle <= 7 ? B190ValueNew_1 : tbRoofAngle <= 27 ? C190ValueNew_1 : D190ValueNew_1;

            return rv;
        }

        /// <summary>
        /// When Note 5 applies, zone 3's positive value is interpolated in column 2 of the zone 5
        /// table, with no angle band, no 1000-area shortcut and no 0.9 factor. Otherwise it uses
        /// columns 1, 4 and 7 of _arrZone3 with the usual bands.
        /// </summary>
        float CalculateEPCGCpPlus3()
        {
            //Zone 3 
            if (Note5Applies == 1)
            {
                float area = Zone3Area;

                // The zone 5 positive column equals zone 4's, so area 100 between breakpoints 10
                // and 500 again gives about 0.823.
                int matchIndex = GlobalData._GlobalReport.GetMatchIndex(area, _arrZone5, 1, 1);

                float zone5_indexValue = 0;
                zone5_indexValue = GlobalData._GlobalReport.GetIndexValue(_arrZone5, matchIndex + 1, 1, 1);

                float zone5_VLookUpValue = GlobalData._GlobalReport.GetVLookupValue(zone5_indexValue, _arrZone5, 2, 1);

                float zone5_prevVLookUpValue = 0;
                zone5_prevVLookUpValue = GlobalData._GlobalReport.GetIndexValue(_arrZone5, matchIndex, 1, 1);

                float zone5_LogVLookUpValue = GlobalData._GlobalReport.GetVLookupValue(zone5_prevVLookUpValue, _arrZone5, 2, 1);

                float rtnValue = ((zone5_VLookUpValue - zone5_LogVLookUpValue) / (GlobalData._GlobalReport.GetLog(zone5_indexValue) - GlobalData._GlobalReport.GetLog(zone5_prevVLookUpValue)) * (GlobalData._GlobalReport.GetLog(area) - GlobalData._GlobalReport.GetLog(zone5_prevVLookUpValue)) + zone5_LogVLookUpValue);

                return rtnValue;
            }
            //------------------------------------------------------------------------------


            // Roof Zone 3
            // Equation 30.4-2
            float tbRoofAngle = RoofAngle;

            // Row 5 values and header numbers for columns 1, 4 and 7 of the zone 3 table.
            float B198Value = _arrZone3[5, 1];
            int B194Value = System.Convert.ToInt32(_arrZone3[0, 1]);

            float C198Value = _arrZone3[5, 4];
            int C194Value = System.Convert.ToInt32(_arrZone3[0, 4]);

            float D198Value = _arrZone3[5, 7];
            int D194Value = System.Convert.ToInt32(_arrZone3[0, 7]);

            //Return VLookupValue
            float F194Value = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, B194Value, 2);
            float F194ValueNew = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, B194Value, 2);
            float B198ValueNew = Zone3Area >= 1000 ? B198Value : ((F194Value - F194ValueNew) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198)) + F194ValueNew;

            //Return VLookupValue
            float F195Value = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, C194Value, 2);
            float F195ValueNew = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, C194Value, 2);
            float C198ValueNew = Zone3Area >= 1000 ? C198Value : ((F195Value - F195ValueNew) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198)) + F195ValueNew;

            //Return VLookupValue
            float F196Value = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, D194Value, 2);
            float F196ValueNew = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, D194Value, 2);
            float D198ValueNew = Zone3Area >= 1000 ? D198Value : ((F196Value - F196ValueNew) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198)) + F196ValueNew;

            // Same band thresholds as the other roof zones: 7 or less, up to 27, then above.
            float rv = tbRoofAngle <= 7 ? B198ValueNew : tbRoofAngle <= 27 ? C198ValueNew : D198ValueNew;

            return rv;
        }

        /// <summary>
        /// Wall zone 4 positive value, log-interpolated between the column 2 values at B148 and
        /// B149 and then scaled by E12_local. There is no angle band and no 1000-area shortcut, so
        /// the result rests on the brackets alone. Zone4Area 100 between 10 and 500 gives 0.8234,
        /// or about 0.741 after the 0.9 factor at 10 degrees or less.
        /// </summary>
        float CalculateEPCGCpPlus4()
        {
            // Roof Zone 4
            // Equation 30.4-1
            float E9Value = Zone4Area;
            float F9Value = GlobalData._GlobalReport.GetVLookupValue(B149, _arrZone4, 2, 1);//[CALCULATED] Find B149 in Table 30.4-1 within column B149. Column found from B131 & L149 is 2nd column
            float G9Value = GlobalData._GlobalReport.GetVLookupValue(B148, _arrZone4, 2, 1);//[CALCULATED] Find B148 in Table 30.4-1 within column B149 - Column found from B131 & L149 we locate column  2th

            // Straight line in log(area): the slope between the bracket values times the log
            // distance from the lower area, plus the lower value.
            float G8Value = ((F9Value - G9Value) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148))) * (GlobalData._GlobalReport.GetLog(E9Value) - GlobalData._GlobalReport.GetLog(B148)) + G9Value;

            return G8Value * E12_local;

        }

        /// <summary>
        /// Works like CalculateEPCGCpPlus4 on _arrZone5 with the zone 5 brackets, and E12_local
        /// applies here too. Its positive column equals zone 4's, so equal areas give equal values.
        /// </summary>
        float CalculateEPCGCpPlus5()
        {
            // Roof Zone 5
            // Equation 30.4-1

            float F13Value = GlobalData._GlobalReport.GetVLookupValue(B161, _arrZone5, 2, 1);
            float G13Value = GlobalData._GlobalReport.GetVLookupValue(B160, _arrZone5, 2, 1);

            float G12Value = ((F13Value - G13Value) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160))) * (GlobalData._GlobalReport.GetLog(Zone5Area) - GlobalData._GlobalReport.GetLog(B160)) + G13Value;
            return G12Value * E12_local;
        }

        /// <summary>
        /// Negative zone 1 coefficient from columns 2, 4 and 6, with the same bracket, 1000-area
        /// and band rules as CalculateEPCGCpPlus1. For example, area 50 with brackets 10 and 100 in
        /// the first band gives (-0.9 + 1) × 0.699 - 1 ≈ -0.930.
        /// </summary>
        float CalculateEPCGCpMinus1()
        {
            // Roof Zone 1
            // Equation 30.4-2
            float tbRoofAngle = RoofAngle;

            // Row 5 values and header numbers for columns 2, 4 and 6, the negative zone 1 columns.
            float C178Value = _arrZone1[5, 2];
            int C173Value = System.Convert.ToInt32(_arrZone1[0, 2]);

            float E178Value = _arrZone1[5, 4];
            int E173Value = System.Convert.ToInt32(_arrZone1[0, 4]);

            float G178Value = _arrZone1[5, 6];
            int G173Value = System.Convert.ToInt32(_arrZone1[0, 6]);

            //Return VLookupValue
            float F173Value = GlobalData._GlobalReport.GetVLookupValue(B175, _arrZone1, C173Value, 2);//[CALCULATED] Find B175 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float F174Value = GlobalData._GlobalReport.GetVLookupValue(B174, _arrZone1, C173Value, 2);//[CALCULATED] Find B174 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float C178ValueNew = Zone1Area >= 1000 ? C178Value : (((F173Value - F174Value) / (GlobalData._GlobalReport.GetLog(B175) - GlobalData._GlobalReport.GetLog(B174))) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B174)) + F174Value);
            //Return VLookupValue

            float F173ValueNew = GlobalData._GlobalReport.GetVLookupValue(B175, _arrZone1, E173Value, 2);//[CALCULATED] Find B175 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float F174ValueNew = GlobalData._GlobalReport.GetVLookupValue(B174, _arrZone1, E173Value, 2);//[CALCULATED] Find B174 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float E178ValueNew = Zone1Area >= 1000 ? E178Value : ((F173ValueNew - F174ValueNew) / (GlobalData._GlobalReport.GetLog(B175) - GlobalData._GlobalReport.GetLog(B174))) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B174)) + F174ValueNew;
            //Return VLookupValue

            float F173ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B175, _arrZone1, G173Value, 2);//[CALCULATED] Find B175 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float F174ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B174, _arrZone1, G173Value, 2);//[CALCULATED] Find B174 in Table 30.4-2 within column B175 - Column found from B157 N173 we locate column 2th
            float G178ValueNew = Zone1Area >= 1000 ? G178Value : ((F173ValueNew_1 - F174ValueNew_1) / (GlobalData._GlobalReport.GetLog(B175) - GlobalData._GlobalReport.GetLog(B174))) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B174)) + F174ValueNew_1;

            float rv = tbRoofAngle <= 7 ? C178ValueNew : tbRoofAngle <= 27 ? E178ValueNew : G178ValueNew;
            return rv;
        }

        /// <summary>
        /// Negative zone 2 coefficient from columns 2, 5 and 8. Unlike the positive zone 2 value it
        /// has no Note 5 branch, and parapet table 1 uses it for the inside-face row.
        /// </summary>
        float CalculateEPCGCpMinus2()
        {
            // Roof Zone 2
            // Equation 30.4-2
            float tbRoofAngle = RoofAngle;

            //---------------------------------------------------------


            float C189Value = _arrZone2[5, 2];
            // Row 5 values and header numbers for columns 2, 5 and 8 of _arrZone2.
            int C186Value = System.Convert.ToInt32(_arrZone2[0, 2]);

            float F189Value = _arrZone2[5, 5];
            int F186Value = System.Convert.ToInt32(_arrZone2[0, 5]);

            float I189Value = _arrZone2[5, 8];
            int I186Value = System.Convert.ToInt32(_arrZone2[0, 8]);

            //Return VLookupValue
            float F186ValueNew = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, C186Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & L186 we locate column  2th
            float F186ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, C186Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & L186 we locate column  2th
            // An area of 1000 or more returns the row 5 value directly; at 30 degrees that is row
            // 5, column 8, which is -1.
            float C189ValueNew = Zone2Area >= 1000 ? C189Value : (((F186ValueNew - F186ValueNew_1) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186))) + F186ValueNew_1;
            //Return VLookupValue

            float F186ValueNew_2 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, F186Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & L186 we locate column  2th
            float F186ValueNew_3 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, F186Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & L186 we locate column  2th
            float F189ValueNew = Zone2Area >= 1000 ? F189Value : ((F186ValueNew_2 - F186ValueNew_3) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186)) + F186ValueNew_3;
            //Return VLookupValue


            float F186ValueNew_4 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, I186Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & L186 we locate column  2th
            float F186ValueNew_5 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, I186Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & L186 we locate column  2th
            float I189ValueNew = Zone2Area >= 1000 ? I189Value : ((F186ValueNew_4 - F186ValueNew_5) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186)) + F186ValueNew_5;

            float rv = tbRoofAngle <= 7 ? C189ValueNew : tbRoofAngle <= 27 ? F189ValueNew : I189ValueNew;

            return rv;
        }

        /// <summary>
        /// Computes both the Note 5 value, from column 2 of _arrZone3_Note5 with its own bracket,
        /// and the three ordinary band values, then picks one. It reads the checkbox itself and
        /// repeats the Note 5 test instead of using Note5Applies, so the two must stay equivalent.
        /// </summary>
        float CalculateEPCGCpMinus3()
        {
            // Roof Zone 3
            // Equation 30.4-2
            int includesWindPressureDesign = System.Convert.ToInt32(System.Convert.ToInt32(GlobalData.F30_4_2_chkIncludeDesign.IsChecked));
            float tbRoofAngle = RoofAngle;

            //CALCULATED AREA
            float C197Value = _arrZone3[5, 2];
            // Row 5 values and header numbers for columns 2, 5 and 8, the negative zone 3 columns.
            int B193Value = System.Convert.ToInt32(_arrZone3[0, 2]);

            float F197Value = _arrZone3[5, 5];
            int C193Value = System.Convert.ToInt32(_arrZone3[0, 5]);

            float I197Value = _arrZone3[5, 8];
            int I193Value = System.Convert.ToInt32(_arrZone3[0, 8]);
            //----------------

            float E9Value = Zone3Area;//Zone3
            // Row 5 and header number of column 2 in _arrZone3_Note5, the only column read from
            // that table.
            float B197Value = _arrZone3_Note5[5, 2];
            int A193Value = System.Convert.ToInt32(_arrZone3_Note5[0, 2]);

            // Bracketing in _arrZone3_Note5 uses last argument 2 like the other headed tables, and
            // that table's area column equals _arrZone3's.
            int matchIndex = GlobalData._GlobalReport.GetMatchIndex(E9Value, _arrZone3_Note5, 1, 2);

            float indexValue = 0;
            indexValue = GlobalData._GlobalReport.GetIndexValue(_arrZone3_Note5, matchIndex + 1, 1, 2);

            float VLookUpValue = GlobalData._GlobalReport.GetVLookupValue(indexValue, _arrZone3_Note5, A193Value, 2);

            float prevVLookUpValue = 0;
            prevVLookUpValue = GlobalData._GlobalReport.GetIndexValue(_arrZone3_Note5, matchIndex, 1, 2);

            float B193ValueNew = GlobalData._GlobalReport.GetVLookupValue(prevVLookUpValue, _arrZone3_Note5, A193Value, 2);

            // Area 50 with brackets 10 and 100 gives (-1.1 + 1.8) × 0.699 - 1.8 ≈ -1.311. At 1000
            // or more the row 5 value -1.1 is used.
            float A196Value = E9Value >= 1000 ? B197Value : ((VLookUpValue - B193ValueNew) / (GlobalData._GlobalReport.GetLog(indexValue) - GlobalData._GlobalReport.GetLog(prevVLookUpValue)) * (GlobalData._GlobalReport.GetLog(E9Value) - GlobalData._GlobalReport.GetLog(prevVLookUpValue)) + B193ValueNew);

            //---------------
            //Calculated area

            float F194ValueNew = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, B193Value, 2);//[CALCULATED] Find B199 in Table 30.4-2 within column B194 - Column found from B189 & C194 we locate column  2th
            float F194ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, B193Value, 2);//[CALCULATED] Find B198 in Table 30.4-2 within column B194 - Column found from B189 & C194 we locate column  2th
            // The ordinary band values reuse B199 and B198, the zone 3 brackets found in
            // CalculateFieldsValue.
            float C197ValueNew = Zone3Area >= 1000 ? C197Value : ((F194ValueNew - F194ValueNew_1) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198)) + F194ValueNew_1;

            //Return VLookupValue
            float F195ValueNew = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, C193Value, 2);//[CALCULATED] Find B199 in Table 30.4-2 within column B194 - Column found from B189 & C194 we locate column  2th
            float F195ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, C193Value, 2);//[CALCULATED] Find B198 in Table 30.4-2 within column B194 - Column found from B189 & C194 we locate column  2th
            float F197ValueNew = Zone3Area >= 1000 ? F197Value : ((F195ValueNew - F195ValueNew_1) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198)) + F195ValueNew_1;


            //Return VLookupValue
            float F196ValueNew = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, I193Value, 2);//[CALCULATED] Find B199 in Table 30.4-2 within column B194 - Column found from B189 & C194 we locate column  2th
            float F196ValueNew_1 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, I193Value, 2);//[CALCULATED] Find B198 in Table 30.4-2 within column B194 - Column found from B189 & C194 we locate column  2th
            float I197ValueNew = Zone3Area >= 1000 ? I197Value : ((F196ValueNew - F196ValueNew_1) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198)) + F196ValueNew_1;

            // The Note 5 value wins only at 7 degrees or less, inside the first band; above 7 the
            // ordinary bands apply even with a tall parapet.
            float rtn_Value = (includesWindPressureDesign == 1) && (ParapetHeight >= 3) && (tbRoofAngle <= 7) ? A196Value : tbRoofAngle <= 7 ? C197ValueNew : tbRoofAngle <= 27 ? F197ValueNew : I197ValueNew;
            return rtn_Value;
        }

        /// <summary>
        /// Wall zone 4 negative value from column 3, scaled by F12_local. Area 100 between 10 and
        /// 500 gives (-0.8 + 1.1) × 0.589 - 1.1 ≈ -0.923, or about -0.831 at 10 degrees or less.
        /// </summary>
        float CalculateEPCGCpMinus4()
        {
            float E12Value = Zone4Area;//Zone4
            float F12Value = GlobalData._GlobalReport.GetVLookupValue(B149, _arrZone4, 3, 1);//[CALCULATED] Find B149 in Table 30.4-1 within column B149. Column found from B131 & M149 is 3rd column
            float G12Value = GlobalData._GlobalReport.GetVLookupValue(B148, _arrZone4, 3, 1);//[CALCULATED] Find B148 in Table 30.4-1 within column B149 - Column found from B131 & M149 we locate column  3th

            float G11Value = (((F12Value - G12Value) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148))) * (GlobalData._GlobalReport.GetLog(E12Value) - GlobalData._GlobalReport.GetLog(B148))) + G12Value;
            return G11Value * F12_local;
        }

        /// <summary>
        /// Works like CalculateEPCGCpMinus4 on _arrZone5. Area 100 gives (-0.8 + 1.4) × 0.589 - 1.4
        /// ≈ -1.047, or about -0.942 after the 0.9 factor.
        /// </summary>
        float CalculateEPCGCpMinus5()
        {
            // Roof Zone 5
            // Equation 30.4-1
            float F16Value = GlobalData._GlobalReport.GetVLookupValue(B161, _arrZone5, 3, 1);
            float G16Value = GlobalData._GlobalReport.GetVLookupValue(B160, _arrZone5, 3, 1);

            float G15Value = (((F16Value - G16Value) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160))) * (GlobalData._GlobalReport.GetLog(Zone5Area) - GlobalData._GlobalReport.GetLog(B160))) + G16Value;
            return G15Value * F12_local;
        }

        /// <summary>
        /// Zone 1 overhang coefficient: the zone 1 bracket areas are looked up in column 2 of
        /// _arrRoofOverhang and interpolated in log(area), and an area of 1000 or more takes the
        /// row 5 value -1.1. Above 7 degrees it returns -1 instead. For example, area 50 with
        /// brackets 10 and 100 gives (-1.6 + 1.7) × 0.699 - 1.7 ≈ -1.630.
        /// </summary>
        float CalculateEPCGCP1()
        {
            // Equation 30.4-3
            float B177Value = Zone1Area;
            float B172Value = _arrRoofOverhang[5, 1];
            int A172Value = System.Convert.ToInt32(_arrRoofOverhang[0, 1]);

            // F175Value and F176Value rebuild the same upper and lower zone 1 areas as B175 and
            // B174, using the same index and arguments.
            float F175Value = GlobalData._GlobalReport.GetIndexValue(_arrZone1, Zone1AreaIndex_B167_B171 + 1, 1, 2);//=INDEX(Z1M276:Z1S283,O276+1,1+1) : N276=MATCH(B277,Z1L276:L14283,1)
            float F175ValueNew = GlobalData._GlobalReport.GetVLookupValue(F175Value, _arrRoofOverhang, A172Value, 2);//[CALCULATED] 
            float F176Value = GlobalData._GlobalReport.GetIndexValue(_arrZone1, Zone1AreaIndex_B167_B171, 1, 2);//=INDEX(Z1M276:Z1S283,O276+1,1+1) : N276=MATCH(B277,Z1L276:L14283,1)
            float E175ValueNew = GlobalData._GlobalReport.GetVLookupValue(F176Value, _arrRoofOverhang, A172Value, 2);//[CALCULATED] 

            float E172Value = B177Value >= 1000 ? B172Value : (((F175ValueNew - E175ValueNew) / (GlobalData._GlobalReport.GetLog(F175Value) - GlobalData._GlobalReport.GetLog(F176Value))) * (GlobalData._GlobalReport.GetLog(B177Value) - GlobalData._GlobalReport.GetLog(F176Value))) + E175ValueNew;//Overhang

            float rv = RoofAngle <= 7 ? E172Value : -1;

            return rv;
        }

        /// <summary>
        /// Zone 2 overhang coefficient from columns 3, 6 and 9 of _arrZone2, with the usual
        /// brackets, 1000-area shortcut and three bands. An area of 1000 or more at 20 degrees
        /// gives row 5, column 6, which is -2.2.
        /// </summary>
        float CalculateEPCGCP2()
        {
            // Equation 30.4-3
            float tbRoofAngle = RoofAngle;

            float B201Value = _arrZone2[5, 3];
            int A201Value = System.Convert.ToInt32(_arrZone2[0, 3]);

            float D201Value = _arrZone2[5, 6];
            int D204Value = System.Convert.ToInt32(_arrZone2[0, 6]);

            float F201Value = _arrZone2[5, 9];
            int K202Value = System.Convert.ToInt32(_arrZone2[0, 9]);

            float G201Value = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, A201Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & NZ2183 we locate column  3th
            float G202Value = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, A201Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & M183 we locate column  3th

            float B201ValueNew = Zone2Area >= 1000 ? B201Value : (((G201Value - G202Value) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186))) + G202Value;//Overhang


            float h203Value = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, D204Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & N192 we locate column  6th
            float h204Value = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, D204Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & N192 we locate column  6th

            float D201ValueNew = Zone2Area >= 1000 ? D201Value : (((h203Value - h204Value) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186))) + h204Value;//Overhang

            float k204Value = GlobalData._GlobalReport.GetVLookupValue(B187, _arrZone2, K202Value, 2);//[CALCULATED] Find B187 in Table 30.4-2 within column B186 - Column found from B170 & N202 we locate column  9th
            float k205Value = GlobalData._GlobalReport.GetVLookupValue(B186, _arrZone2, K202Value, 2);//[CALCULATED] Find B186 in Table 30.4-2 within column B186  - Column found from B170 & N202 we locate column  9th

            float F201ValueNew = Zone2Area >= 1000 ? F201Value : (((k204Value - k205Value) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186))) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B186))) + k205Value;//Overhang

            float rv = tbRoofAngle <= 7 ? B201ValueNew : tbRoofAngle <= 27 ? D201ValueNew : F201ValueNew;

            return rv;
        }

        /// <summary>
        /// Zone 3 overhang coefficient from columns 3, 6 and 9 of _arrZone3, using the brackets
        /// B199 and B198. Area 50 in the first band with brackets 10 and 100 gives (-0.8 + 2.8) ×
        /// 0.699 - 2.8 ≈ -1.402.
        /// </summary>
        float CalculateEPCGCP3()
        {
            // Equation 30.4-3
            float tbRoofAngle = RoofAngle;

            // Row 5 values and header numbers for columns 3, 6 and 9, the overhang columns of the
            // three bands.
            float B206Value = _arrZone3[5, 3];
            int A206Value = System.Convert.ToInt32(_arrZone3[0, 3]);

            float D206Value = _arrZone3[5, 6];
            int D207Value = System.Convert.ToInt32(_arrZone3[0, 6]);

            float F206Value = _arrZone3[5, 9];
            int K207Value = System.Convert.ToInt32(_arrZone3[0, 9]);

            float G206Value = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, A206Value, 2);//[CALCULATED]Find B198 in Table 30.4-2 within column B186 - Column found from B203 & N207 we locate column  3th
            float G207Value = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, A206Value, 2);//[CALCULATED] Find B197 in Table 30.4-2 within column B186  - Column found from B203 & N207 we locate column  3th

            float B206ValueNew = Zone3Area >= 1000 ? B206Value : (((G206Value - G207Value) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198))) + G207Value;//Overhang



            float h203Value = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, D207Value, 2);//[CALCULATED]Find B198 in Table 30.4-2 within column B186 - Column found from B203 & N207 we locate column  6th
            float h204Value = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, D207Value, 2);//[CALCULATED] Find B197 in Table 30.4-2 within column B186  - Column found from B203 & N207 we locate column  6th

            float D206ValueNew = Zone3Area >= 1000 ? D206Value : (((h203Value - h204Value) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198))) + h204Value;//Overhang

            float k204Value = GlobalData._GlobalReport.GetVLookupValue(B199, _arrZone3, K207Value, 2);//[CALCULATED]Find B198 in Table 30.4-2 within column B186 - Column found from B203 & N207 we locate column  9th
            float k205Value = GlobalData._GlobalReport.GetVLookupValue(B198, _arrZone3, K207Value, 2);//[CALCULATED] Find B197 in Table 30.4-2 within column B186  - Column found from B203 & N207 we locate column  9th

            float F206ValueNew = Zone3Area >= 1000 ? F206Value : (((k204Value - k205Value) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198))) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B198))) + k205Value;//Overhang
                                                                                                                                                                                                                                                             //=====================================

            float rv = tbRoofAngle <= 7 ? B206ValueNew : tbRoofAngle <= 27 ? D206ValueNew : F206ValueNew;

            return rv;
        }
        #endregion

    }
}
