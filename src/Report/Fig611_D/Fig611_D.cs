/*
 * Builds a wind-pressure report for the local viewer. GetReportData first runs
 * CalculateFieldsValue, which reads the user's inputs and fills the instance fields. It then sets
 * the report parameters and fills six row lists, which LocalReport_SubreportProcessing later hands
 * to the subreports as data sources. Each coefficient comes from the area tables defined in the
 * class: the two rows whose areas surround the entered area are found, and the value is
 * interpolated linearly in GetLog of the area. The column is chosen by RoofAngle band, with 7 and
 * 27 as the limits. Pressures are then formed from those coefficients by helpers on
 * WAnalysis.GlobalData._GlobalReportAP, and most numbers reach the report as text formatted with
 * "N2".
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;

namespace WindAnalysis.Report.Fig611_D
{
    /// <summary>
    /// Implements IReport explicitly, so GetReportData can only be reached through an IReport
    /// reference. All working state sits in instance fields that CalculateFieldsValue fills and the
    /// list builders read, so an instance holds the values of its most recent GetReportData call.
    /// </summary>
    public class Fig611_D : IReport
    {
        /// <summary>
        /// CalculateFieldsValue sets this to 1 when the include-design box is checked, parapet
        /// elevation minus building height is at least 3, and RoofAngle is at most 7; otherwise it
        /// is 0. CalculateEPCGCpPlus2 and CalculateEPCGCpPlus3 switch to the wall tables when it is
        /// 1, so it must be set before they run.
        /// </summary>
        int fig611Note5Applies;

        /// <summary>
        /// Floor magnitude for the zone 2 and zone 3 overhang pressures in CalculateRWPP2 and
        /// CalculateRWPP3, copied from _GlobalReport.MinPressure.
        /// </summary>
        float MinPressue;
        /// <summary>
        /// Roof angle parsed from F611_txtRoofAngle. Comparing it with 7, 10 and 27 selects the
        /// table columns, the 0.9 wall factor and the page 3 note texts.
        /// </summary>
        float RoofAngle;
        /// <summary>
        /// Areas entered for zones 1 to 5. Zones 1 to 3 are looked up in the _arrFig65B_611 tables
        /// and zones 4 and 5 in the _arrFigure65A wall tables.
        /// </summary>
        float Figure65BZone1;
        float Figure65BZone2;
        float Figure65BZone3;
        float Figure65BZone4;
        float Figure65BZone5;
        /// <summary>
        /// Multiplier for the zone 4 and zone 5 positive coefficients: 0.9 when RoofAngle is at
        /// most 10, otherwise 1. For example, an interpolated 1.0 becomes 0.9.
        /// </summary>
        float E12_local;
        /// <summary>
        /// The same 0.9-or-1 multiplier, applied to the zone 4 and zone 5 negative coefficients.
        /// For example, -1.1 becomes -0.99.
        /// </summary>
        float F12_local;
        /// <summary>
        /// Copy of the zone 1 area, used as the interpolation key. B185 and B197 hold the zone 2
        /// and zone 3 areas.
        /// </summary>
        float B173;
        float B185;
        float B197;
        /// <summary>
        /// Upper bracket area for zone 1, read at B173Index_B167_B171 + 1. B174 is the lower
        /// bracket, read at the match index itself. The pairs B187/B186 and B199/B198 do the same
        /// for zones 2 and 3.
        /// </summary>
        float B175;
        float B174;
        float B187;
        float B186;
        float B199;
        float B198;
        /// <summary>
        /// Zone 4 area key. B149 and B148 are its upper and lower bracket areas from
        /// _arrFigure65AZone4_Area; B159, B161 and B160 do the same for zone 5.
        /// </summary>
        float B147;
        float B149;
        float B148;
        float B159;
        float B161;
        float B160;
        /// <summary>
        /// Result of CalculatePIPKp on the raw parapet elevation text. It feeds CalculatePIPQp, and
        /// the resulting PIPQp is passed to CalculatePPlus and CalculatePMinus for every parapet
        /// row.
        /// </summary>
        float PIPKp;
        float PIPQp;
        /// <summary>
        /// Row indices that GetMatchIndex returns for each zone's area. The bracket values are read
        /// at the index and at index + 1, so any change in how GetMatchIndex counts rows shifts the
        /// brackets of all five zones.
        /// </summary>
        int B173Index_B167_B171;
        int B185Index_B179_B183;
        int B197Index_B191_B195;
        int B147Index_B141_B145;
        int B159Index_B153_B157;
        /// <summary>
        /// Interpolated coefficients per zone: Plus is taken from the positive column and Minus
        /// from the negative column of the band that RoofAngle selects. The zone 4 and zone 5
        /// values already include E12_local or F12_local.
        /// </summary>
        float EPCGCpPlus1;
        float EPCGCpPlus2;
        float EPCGCpPlus3;
        float EPCGCpPlus4;
        float EPCGCpPlus5;
        float EPCGCpMinus1;
        float EPCGCpMinus2;
        float EPCGCpMinus3;
        float EPCGCpMinus4;
        float EPCGCpMinus5;
        /// <summary>
        /// Third coefficients for zones 1 to 3, read from the third column of each band, or from
        /// _arrRoofOverhang for zone 1. EPCGCP1 is -1 when RoofAngle exceeds 7, and the output
        /// tables print that case as "-".
        /// </summary>
        float EPCGCP1;
        float EPCGCP2;
        float EPCGCP3;
        /// <summary>
        /// Internal coefficients chosen by the parapet enclosure radio index. They are shown as
        /// report parameters and used in every parapet pressure row.
        /// </summary>
        float ParapetGCpiPlus;
        float ParapetGCpiMinus;
        /// <summary>
        /// Selected index of the F611_optParapet radio group. It drives both the GCpi values and
        /// the enclosure classification text.
        /// </summary>
        int EnclosureClassificationSelectedIndex;
        /// <summary>
        /// Whole-number parapet height: the truncated elevation difference when the note 5
        /// conditions hold, otherwise 2. Because the fallback of 2 is below 3, a later
        /// ParapetHeight &gt;= 3 test passes only when those conditions held.
        /// </summary>
        int ParapetHeight;
        /// <summary>
        /// Kpt as formatted text. The "0" default is replaced each time CalculateFieldsValue runs.
        /// </summary>
        string ParapetKpt = "0";
        /// <summary>
        /// Note texts for page 3 of the report; an empty string leaves the parameter blank.
        /// </summary>
        string Page3_B18 = "";
        string Page3_B19 = "";

        /// <summary>
        /// Row lists are kept in fields so LocalReport_SubreportProcessing can return them whenever
        /// the viewer asks for subreport data. A builder that catches an exception leaves its field
        /// null.
        /// </summary>
        List<WindAnalysis.Report.Fig6_5.Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        /// <summary>
        /// Five rows, one per zone, for the external pressure coefficient table on page 3.
        /// </summary>
        List<Fig611_D_SubReport_ExternalPressureCoefficient_Fields> objFig611_D_SubReport_ExternalPressureCoefficient;
        List<Fig611_D_SubReport_DesignWindPressure_Fields> objFig611_D_SubReport_DesignWindPressure_Fields;
        /// <summary>
        /// Three rows, for zones 1 to 3, for the roof overhang table on page 3.
        /// </summary>
        List<Fig611_D_SubReport_RoofOverhangWindPressures_Fields> objFig611_D_SubReport_RoofOverhangWindPressures_Fields;
        /// <summary>
        /// Four parapet rows each for the two page 4 tables.
        /// </summary>
        List<Fig611_D_SubReport_ParapetTable1_Fields> objFig611_D_SubReport_ParapetTable1_Fields;
        List<Fig611_D_SubReport_ParapetTable2_Fields> objFig611_D_SubReport_ParapetTable2_Fields;

        /// <summary>
        /// Selects the embedded report definition, computes every field, sets 49 report parameters
        /// and builds the subreport lists. Each parameter name here has to match one that the
        /// embedded .rdlc declares.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            //Set the embedded report definition
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig611_D.Fig611_D.rdlc";

            // Must come before everything below, because the GCpi, enclosure and page 3 parameters
            // and all list builders read fields that this call sets. A parse failure inside it
            // stops the method before any parameter is set.
            CalculateFieldsValue();

            //Page 1 parameters
            Fig611_D_Report_Parameters objFig611_D_Report_Parameters = new Fig611_D_Report_Parameters();
            // These values come from a Fig611_D_Report_Parameters instance built after
            // CalculateFieldsValue, and are passed with a plain ToString, not the N2 format used
            // for the values computed in this class.
            ReportParameter paraExposureCategory = new ReportParameter("expCategory", objFig611_D_Report_Parameters.ExposureCategory.ToString());
            ReportParameter paraExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig611_D_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter paraAlpha = new ReportParameter("alpha", objFig611_D_Report_Parameters.Alpha.ToString());
            ReportParameter paraZg = new ReportParameter("zg", objFig611_D_Report_Parameters.Zg.ToString());
            ReportParameter paraBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig611_D_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter paraCategory = new ReportParameter("category", objFig611_D_Report_Parameters.Category.ToString());
            ReportParameter paraImportanceFactor = new ReportParameter("impFactor", objFig611_D_Report_Parameters.ImportanceFactor.ToString());
            ReportParameter paraMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig611_D_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter paraAirDensity = new ReportParameter("airDensity", objFig611_D_Report_Parameters.AirDensity.ToString());
            ReportParameter paraConstant = new ReportParameter("constant", objFig611_D_Report_Parameters.Constant.ToString());
            ReportParameter paraKh = new ReportParameter("kh", objFig611_D_Report_Parameters.Kh.ToString());
            ReportParameter paraKd = new ReportParameter("kd", objFig611_D_Report_Parameters.Kd.ToString());
            ReportParameter paraQh = new ReportParameter("qh", objFig611_D_Report_Parameters.qh.ToString());
            ReportParameter paraMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig611_D_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter paraKzth = new ReportParameter("kzth", objFig611_D_Report_Parameters.Kzth.ToString());
            ReportParameter paraTopography = new ReportParameter("topography", objFig611_D_Report_Parameters.Topography.ToString());
            ReportParameter paraUnitLabel = new ReportParameter("unitLabel", objFig611_D_Report_Parameters.UnitLabel.ToString());

            //Parameters
            ReportParameter paraParapetElevation = new ReportParameter("ParapetElevation", objFig611_D_Report_Parameters.ParapetElevation);
            // ParapetElevation and HasParapet are passed without conversion, so those properties
            // already supply text.
            ReportParameter paraHasParapet = new ReportParameter("HasParapet", objFig611_D_Report_Parameters.HasParapet);
            // The enclosure text uses the same selected index that chose ParapetGCpiPlus and
            // ParapetGCpiMinus, so the label and the values shown beside it agree.
            ReportParameter paraEnclosureClassification = new ReportParameter("EnclosureClassification", WAnalysis.GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            // N2 rounds to two decimals and uses the current culture's separators, for example
            // -0.18 stays -0.18 and 1234.5 becomes 1,234.50 in an English culture.
            ReportParameter paraParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter paraParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));

            //Set the topography_SubReport parameters.
            WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_Report = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
            // Topography values come from a new AP_Topogarphy_SubReport instance. Lengths get a
            // literal " ft" suffix, while ratios and factors are plain N2 text.
            ReportParameter paralh = new ReportParameter("Lh", objTopogarphy_Report.Lh.ToString("N2") + " ft");
            ReportParameter paraH = new ReportParameter("H", objTopogarphy_Report.H.ToString("N2") + " ft");
            ReportParameter paraHlh = new ReportParameter("Hlh", objTopogarphy_Report.H_Lh.ToString("N2"));
            ReportParameter paraK1 = new ReportParameter("K1", objTopogarphy_Report.K1.ToString("N2"));
            ReportParameter paraX = new ReportParameter("X", objTopogarphy_Report.X.ToString("N2") + " ft");
            ReportParameter paraXlh = new ReportParameter("Xlh", objTopogarphy_Report.X_Lh.ToString("N2"));
            ReportParameter paraK2 = new ReportParameter("K2", objTopogarphy_Report.K2Value.ToString("N2"));
            ReportParameter paraZlh = new ReportParameter("Zlh", objTopogarphy_Report.Z_Lh.ToString("N2"));
            ReportParameter paraK3h = new ReportParameter("K3h", objTopogarphy_Report.K3_H.ToString("N2"));
            // K2Label is passed as it is, with no formatting.
            ReportParameter paraK2Label = new ReportParameter("K2Label", objTopogarphy_Report.K2Label);

            // Page 2 cells are passed straight through as the strings held on _GlobalReportAP.
            ReportParameter paraPage2B47 = new ReportParameter("Page2_B47", WAnalysis.GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter paraPage2D48 = new ReportParameter("Page2_D48", WAnalysis.GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter paraPage2D49 = new ReportParameter("Page2_D49", WAnalysis.GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter paraPage2F48 = new ReportParameter("Page2_F48", WAnalysis.GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter paraPage2F49 = new ReportParameter("Page2_F49", WAnalysis.GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter paraPage2G48 = new ReportParameter("Page2_G48", WAnalysis.GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter paraPage2G49 = new ReportParameter("Page2_G49", WAnalysis.GlobalData._GlobalReportAP.Page2_G49);

            // Page 3 note texts set by CalculateFieldsValue; either one may be empty.
            ReportParameter paraPage3B18 = new ReportParameter("Page3_B18", Page3_B18);
            ReportParameter paraPage3B19 = new ReportParameter("Page3_B19", Page3_B19);


            //Job Information
            WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
            // Job information comes from a new JobInformation instance, and each property is
            // converted with ToString.
            ReportParameter paracompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter paraproject = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter parasubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter paralocation = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter parafile = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter paradate = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter paraeng = new ReportParameter("eng", objJobInformation.Engg.ToString());

            ReportParameter paraEqualTo = new ReportParameter("equalTo", "=");

            // Only drops the local reference; every value needed from it has already been copied
            // into a parameter string.
            objFig611_D_Report_Parameters = null;

            // All parameters are sent to the local report in one SetParameters call, before any
            // subreport data exists.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                                                                    paraExposureCategory,
                                                                    paraExposureCategoryConstant,
                                                                    paraAlpha,
                                                                    paraZg,
                                                                    paraBasicWindSpeed,
                                                                    paraCategory,
                                                                    paraImportanceFactor,
                                                                    paraMeanRoofHeight,
                                                                    paraAirDensity,
                                                                    paraConstant,
                                                                    paraKh,
                                                                    paraKd,
                                                                    paraQh,
                                                                    paraMeanSeaLevel,
                                                                    paraKzth,
                                                                    paraTopography,
                                                                    paraUnitLabel,
                                                                    paraParapetElevation,
                                                                    paraHasParapet,
                                                                    paraEnclosureClassification,
                                                                    paraParapetGCpiPlus,
                                                                    paraParapetGCpiMinus,
                                                                    paralh,
                                                                    paraH,
                                                                    paraHlh,
                                                                    paraK1,
                                                                    paraX,
                                                                    paraXlh,
                                                                    paraK2,
                                                                    paraZlh,
                                                                    paraK3h,
                                                                    paraK2Label,
                                                                    paraPage2B47,
                                                                    paraPage2D48,
                                                                    paraPage2D49,
                                                                    paraPage2F48,
                                                                    paraPage2F49,
                                                                    paraPage2G48,
                                                                    paraPage2G49,
                                                                    paraPage3B18,
                                                                    paraPage3B19,
                                                                    paraEqualTo,
                                                                    paracompanyName,
                                                                    paraproject,
                                                                    parasubject,
                                                                    paralocation,
                                                                    parafile,
                                                                    paradate,
                                                                    paraeng
                                                                  });

            // The handler reads the list fields when the viewer processes a subreport, not when
            // the handler is attached. It therefore returns the lists assigned below, as long as
            // rendering happens after this method finishes.
            reportViewer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;

            // The internal pressure coefficient rows come from the Fig6_5 report class instead of
            // being built here.
            WindAnalysis.Report.Fig6_5.Fig6_5 objFig6_5 = new WindAnalysis.Report.Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objFig6_5.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();
            // None of the builders writes instance fields; each only reads what
            // CalculateFieldsValue set and returns a new list, so their order is free.
            objFig611_D_SubReport_ExternalPressureCoefficient = GetFig611_D_SubReport_ExternalPressureCoefficient_Fields();
            objFig611_D_SubReport_DesignWindPressure_Fields = GetFig611_D_SubReport_DesignWindPressure_Fields();
            objFig611_D_SubReport_RoofOverhangWindPressures_Fields = GetFig611_D_SubReport_RoofOverhangWindPressures_Fields();
            objFig611_D_SubReport_ParapetTable1_Fields = GetFig611_D_SubReport_ParapetTable1_Fields();
            objFig611_D_SubReport_ParapetTable2_Fields = GetFig611_D_SubReport_ParapetTable2_Fields();

            objFig6_5 = null;
        }

        /// <summary>
        /// Called by the viewer for each subreport. It matches substrings of the subreport path and
        /// adds the data sets that subreport uses. The data source names must equal the dataset
        /// names inside the subreport definitions.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Checked first, so a path containing "InternalPressureCoefficient" gets only that
            // data set even if it also contains a page name. A path that matches none of the three
            // tests gets no data source.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            else if (e.ReportPath.Contains("Fig611_D_Page3"))
            {
                // Page 3 receives three data sets together: coefficients, design pressures and
                // overhang pressures.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig611_D_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig611_D_SubReport_DesignWindPressure_Fields));
                e.DataSources.Add(new ReportDataSource("RoofOverhangWindPressures", objFig611_D_SubReport_RoofOverhangWindPressures_Fields));
            }
            else if (e.ReportPath.Contains("Fig611_D_Page4"))
            {
                // Page 4 receives the two parapet tables.
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig611_D_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig611_D_SubReport_ParapetTable2_Fields));
            }
        }

        /// <summary>
        /// Builds one row per zone: zone number, area, roof angle, positive and negative
        /// coefficients, and the third coefficient. Zones 4 and 5 show "All" for the angle and "-"
        /// for the third value. Any exception during formatting returns null instead of a partial
        /// list.
        /// </summary>
        private List<Fig611_D_SubReport_ExternalPressureCoefficient_Fields> GetFig611_D_SubReport_ExternalPressureCoefficient_Fields()
        {
            List<Fig611_D_SubReport_ExternalPressureCoefficient_Fields> objFig611_D_SubReport_ExternalPressureCoefficient_Fields = new List<Fig611_D_SubReport_ExternalPressureCoefficient_Fields>();
            try
            {
                // Zone 1 shows "-" in place of the -1 marker that CalculateEPCGCP1 returns when
                // RoofAngle exceeds 7.
                objFig611_D_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig611_D_SubReport_ExternalPressureCoefficient_Fields("1", Figure65BZone1.ToString("N2"), RoofAngle.ToString("N2"), EPCGCpPlus1.ToString("N2"), EPCGCpMinus1.ToString("N2"), EPCGCP1 == -1 ? "-" : EPCGCP1.ToString("N2")));
                // Zones 2 and 3 print EPCGCP2 and EPCGCP3 directly, because those have no marker
                // value.
                objFig611_D_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig611_D_SubReport_ExternalPressureCoefficient_Fields("2", Figure65BZone2.ToString("N2"), RoofAngle.ToString("N2"), EPCGCpPlus2.ToString("N2"), EPCGCpMinus2.ToString("N2"), EPCGCP2.ToString("N2")));
                objFig611_D_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig611_D_SubReport_ExternalPressureCoefficient_Fields("3", Figure65BZone3.ToString("N2"), RoofAngle.ToString("N2"), EPCGCpPlus3.ToString("N2"), EPCGCpMinus3.ToString("N2"), EPCGCP3.ToString("N2")));
                objFig611_D_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig611_D_SubReport_ExternalPressureCoefficient_Fields("4", Figure65BZone4.ToString("N2"), "All", EPCGCpPlus4.ToString("N2"), EPCGCpMinus4.ToString("N2"), "-"));
                objFig611_D_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig611_D_SubReport_ExternalPressureCoefficient_Fields("5", Figure65BZone5.ToString("N2"), "All", EPCGCpPlus5.ToString("N2"), EPCGCpMinus5.ToString("N2"), "-"));
                return objFig611_D_SubReport_ExternalPressureCoefficient_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one design pressure row per zone. The _GlobalReportAP helpers turn each positive
        /// coefficient into P1 and P2 plus strings and each negative coefficient into P1 and P2
        /// minus strings, already formatted. Qh and the GCpi pair are the same in all five rows.
        /// Any exception returns null.
        /// </summary>
        private List<Fig611_D_SubReport_DesignWindPressure_Fields> GetFig611_D_SubReport_DesignWindPressure_Fields()
        {
            List<Fig611_D_SubReport_DesignWindPressure_Fields> objFig611_D_SubReport_DesignWindPressure_Fields = new List<Fig611_D_SubReport_DesignWindPressure_Fields>();

            try
            {
                // Each zone's positive coefficient passes through CalculateDWPP1PlusValue here and
                // through CalculateDWPP2PlusValue in the next group.
                string P1PlusWindLoad1 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                string P1PlusWindLoad2 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string P1PlusWindLoad3 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                string P1PlusWindLoad4 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4);
                string P1PlusWindLoad5 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5);

                string P2PlusWindLoad1 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string P2PlusWindLoad2 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string P2PlusWindLoad3 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string P2PlusWindLoad4 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4);
                string P2PlusWindLoad5 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5);

                // Negative coefficients go through the minus helpers, giving the P1 and P2 minus
                // columns.
                string P1MinusWindLoad1 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string P1MinusWindLoad2 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string P1MinusWindLoad3 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string P1MinusWindLoad4 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4);
                string P1MinusWindLoad5 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5);

                string P2MinusWindLoad1 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string P2MinusWindLoad2 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string P2MinusWindLoad3 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string P2MinusWindLoad4 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4);
                string P2MinusWindLoad5 = WAnalysis.GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5);

                // Qh and GcpiPlus1/GcpiMinus1 come from _GlobalReportAP, not from ParapetGCpiPlus
                // or ParapetGCpiMinus. The parapet enclosure choice therefore does not affect
                // these rows.
                string windSpeedQhWindLoad = WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
                string FWPGcpiPlusWindLoad = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string FWPGcpiMinusWindLoad = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                objFig611_D_SubReport_DesignWindPressure_Fields.Add(new Fig611_D_SubReport_DesignWindPressure_Fields("1", windSpeedQhWindLoad, EPCGCpPlus1.ToString("N2"), EPCGCpMinus1.ToString("N2"), FWPGcpiPlusWindLoad, FWPGcpiMinusWindLoad, P1PlusWindLoad1, P2PlusWindLoad1, P1MinusWindLoad1, P2MinusWindLoad1));
                objFig611_D_SubReport_DesignWindPressure_Fields.Add(new Fig611_D_SubReport_DesignWindPressure_Fields("2", windSpeedQhWindLoad, EPCGCpPlus2.ToString("N2"), EPCGCpMinus2.ToString("N2"), FWPGcpiPlusWindLoad, FWPGcpiMinusWindLoad, P1PlusWindLoad2, P2PlusWindLoad2, P1MinusWindLoad2, P2MinusWindLoad2));
                objFig611_D_SubReport_DesignWindPressure_Fields.Add(new Fig611_D_SubReport_DesignWindPressure_Fields("3", windSpeedQhWindLoad, EPCGCpPlus3.ToString("N2"), EPCGCpMinus3.ToString("N2"), FWPGcpiPlusWindLoad, FWPGcpiMinusWindLoad, P1PlusWindLoad3, P2PlusWindLoad3, P1MinusWindLoad3, P2MinusWindLoad3));
                objFig611_D_SubReport_DesignWindPressure_Fields.Add(new Fig611_D_SubReport_DesignWindPressure_Fields("4", windSpeedQhWindLoad, EPCGCpPlus4.ToString("N2"), EPCGCpMinus4.ToString("N2"), FWPGcpiPlusWindLoad, FWPGcpiMinusWindLoad, P1PlusWindLoad4, P2PlusWindLoad4, P1MinusWindLoad4, P2MinusWindLoad4));
                objFig611_D_SubReport_DesignWindPressure_Fields.Add(new Fig611_D_SubReport_DesignWindPressure_Fields("5", windSpeedQhWindLoad, EPCGCpPlus5.ToString("N2"), EPCGCpMinus5.ToString("N2"), FWPGcpiPlusWindLoad, FWPGcpiMinusWindLoad, P1PlusWindLoad5, P2PlusWindLoad5, P1MinusWindLoad5, P2MinusWindLoad5));

                return objFig611_D_SubReport_DesignWindPressure_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds three overhang rows for zones 1 to 3, each with a velocity pressure, EPCGCP1 to
        /// EPCGCP3, and their product. When RoofAngle exceeds 7, the zone 1 row shows "-" in all
        /// three value cells. The zone 2 and zone 3 products are raised to at least MinPressue in
        /// magnitude. Any exception, such as a failed number parse, returns null.
        /// </summary>
        private List<Fig611_D_SubReport_RoofOverhangWindPressures_Fields> GetFig611_D_SubReport_RoofOverhangWindPressures_Fields()
        {
            List<Fig611_D_SubReport_RoofOverhangWindPressures_Fields> objFig611_D_SubReport_RoofOverhangWindPressures_Fields = new List<Fig611_D_SubReport_RoofOverhangWindPressures_Fields>();
            try
            {
                // RWPQh1 is computed first because CalculateRWPP1 parses it back into a number.
                string RWPQh1 = CalculateRWPQh1();
                string RWPP1 = CalculateRWPP1(RWPQh1);
                string RWPP2 = CalculateRWPP2();
                string RWPP3 = CalculateRWPP3();
                // Zones 2 and 3 use Qh formatted directly, with no roof angle cutoff.
                string RWPQh = WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");

                // CalculateRWPQh1 produced unformatted text, so it is parsed again here and
                // reformatted with N2; "-" passes through unchanged.
                objFig611_D_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig611_D_SubReport_RoofOverhangWindPressures_Fields("1", RWPQh1.ToString() == "-" ? "-" : Convert.ToSingle(RWPQh1).ToString("N2"), EPCGCP1 == -1 ? "-" : EPCGCP1.ToString("N2"), RWPP1));
                objFig611_D_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig611_D_SubReport_RoofOverhangWindPressures_Fields("2", RWPQh, EPCGCP2.ToString("N2"), RWPP2));
                objFig611_D_SubReport_RoofOverhangWindPressures_Fields.Add(new Fig611_D_SubReport_RoofOverhangWindPressures_Fields("3", RWPQh, EPCGCP3.ToString("N2"), RWPP3));
                return objFig611_D_SubReport_RoofOverhangWindPressures_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the first parapet table: four rows, with the zone 4 and zone 5 positive
        /// coefficients labelled Front and the zone 2 and zone 3 negative coefficients labelled
        /// Back. Each row's pressures come from CalculatePPlus and CalculatePMinus with the same
        /// PIPQp and GCp, but with the positive or negative parapet GCpi. Unlike the other
        /// builders, this one does not catch exceptions.
        /// </summary>
        private List<Fig611_D_SubReport_ParapetTable1_Fields> GetFig611_D_SubReport_ParapetTable1_Fields()
        {
            //Row1 Wind Pressure: Leeward Parapet Upwind End
            float w4PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpPlus4), ParapetGCpiPlus);
            // Convert.ToSingle on a float field returns it unchanged. Only the GCpi argument
            // differs between the PPlus call and this PMinus call.
            float w4MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpPlus4), ParapetGCpiMinus);

            //Row2 Wind Pressure: Leeward Parapet Downwind End
            float w5PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpPlus5), ParapetGCpiPlus);
            float w5MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpPlus5), ParapetGCpiMinus);

            //Row3 Wind Pressure: Windward Parapet (Upwind End)
            float w2PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpMinus2), ParapetGCpiPlus);
            // Zone 2 enters this table with its negative coefficient, not the positive one used
            // for zones 4 and 5 above.
            float w2MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpMinus2), ParapetGCpiMinus);

            //Row4 Wind Pressure: Windward Parapet (Downwind End)
            float w3PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpMinus3), ParapetGCpiPlus);
            float w3MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpMinus3), ParapetGCpiMinus);

            List<Fig611_D_SubReport_ParapetTable1_Fields> objFig611_D_SubReport_ParapetTable1_Fields = new List<Fig611_D_SubReport_ParapetTable1_Fields>();

            // Rows are added in the order zone 4, 5, 2, 3. Kp, Kpt, Qp and both GCpi values are
            // repeated on each row.
            objFig611_D_SubReport_ParapetTable1_Fields.Add(new Fig611_D_SubReport_ParapetTable1_Fields
            {
                Zone = "4 - Front",
                GCp = EPCGCpPlus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w4PPlusPa.ToString("N2"),
                PMinus = w4MinusPa.ToString("N2"),
            });

            objFig611_D_SubReport_ParapetTable1_Fields.Add(new Fig611_D_SubReport_ParapetTable1_Fields
            {
                Zone = "5 - Front",
                GCp = EPCGCpPlus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w5PPlusPa.ToString("N2"),
                PMinus = w5MinusPa.ToString("N2"),
            });

            objFig611_D_SubReport_ParapetTable1_Fields.Add(new Fig611_D_SubReport_ParapetTable1_Fields
            {
                Zone = "2 - Back",
                GCp = EPCGCpMinus2.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w2PPlusPa.ToString("N2"),
                PMinus = w2MinusPa.ToString("N2"),
            });

            objFig611_D_SubReport_ParapetTable1_Fields.Add(new Fig611_D_SubReport_ParapetTable1_Fields
            {
                Zone = "3 - Back",
                GCp = EPCGCpMinus3.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w3PPlusPa.ToString("N2"),
                PMinus = w3MinusPa.ToString("N2"),
            });

            return objFig611_D_SubReport_ParapetTable1_Fields;
        }

        /// <summary>
        /// Builds the second parapet table: the zone 4 and zone 5 negative coefficients as Front
        /// rows, then the zone 4 and zone 5 positive coefficients as Back rows. Zones 2 and 3 do
        /// not appear. Exceptions are not caught here either.
        /// </summary>
        private List<Fig611_D_SubReport_ParapetTable2_Fields> GetFig611_D_SubReport_ParapetTable2_Fields()
        {
            //Row1 Wind Pressure: Leeward Parapet Upwind End
            float w4PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpMinus4), ParapetGCpiPlus);
            // The Front rows of this table use EPCGCpMinus4 and EPCGCpMinus5, the opposite sign
            // from the first table's Front rows.
            float w4MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpMinus4), ParapetGCpiMinus);

            //Row2 Wind Pressure: Leeward Parapet Downwind End
            float w5PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpMinus5), ParapetGCpiPlus);
            float w5MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpMinus5), ParapetGCpiMinus);

            //Row3 Wind Pressure: Windward Parapet (Upwind End)
            float w2PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpPlus4), ParapetGCpiPlus);
            float w2MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpPlus4), ParapetGCpiMinus);

            //Row4 Wind Pressure: Windward Parapet (Downwind End)
            float w3PPlusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, Convert.ToSingle(EPCGCpPlus5), ParapetGCpiPlus);
            float w3MinusPa = WAnalysis.GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, Convert.ToSingle(EPCGCpPlus5), ParapetGCpiMinus);

            List<Fig611_D_SubReport_ParapetTable2_Fields> objFig611_D_SubReport_ParapetTable2_Fields = new List<Fig611_D_SubReport_ParapetTable2_Fields>();

            // Each GCp shown here is the same coefficient that was passed to CalculatePPlus and
            // CalculatePMinus for that row.
            objFig611_D_SubReport_ParapetTable2_Fields.Add(new Fig611_D_SubReport_ParapetTable2_Fields
            {
                Zone = "4 - Front",
                GCp = EPCGCpMinus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w4PPlusPa.ToString("N2"),
                PMinus = w4MinusPa.ToString("N2"),
            });

            objFig611_D_SubReport_ParapetTable2_Fields.Add(new Fig611_D_SubReport_ParapetTable2_Fields
            {
                Zone = "5 - Front",
                GCp = EPCGCpMinus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w5PPlusPa.ToString("N2"),
                PMinus = w5MinusPa.ToString("N2"),
            });

            objFig611_D_SubReport_ParapetTable2_Fields.Add(new Fig611_D_SubReport_ParapetTable2_Fields
            {
                Zone = "4 - Back",
                GCp = EPCGCpPlus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w2PPlusPa.ToString("N2"),
                PMinus = w2MinusPa.ToString("N2"),
            });

            objFig611_D_SubReport_ParapetTable2_Fields.Add(new Fig611_D_SubReport_ParapetTable2_Fields
            {
                Zone = "5 - Back",
                GCp = EPCGCpPlus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = w3PPlusPa.ToString("N2"),
                PMinus = w3MinusPa.ToString("N2"),
            });

            return objFig611_D_SubReport_ParapetTable2_Fields;
        }

        /// <summary>
        /// Reads every input and computes every coefficient field in a fixed order: raw inputs,
        /// then flags and multipliers, then area brackets, then the thirteen coefficients. Text
        /// boxes are parsed with Convert.ToSingle, so empty or non-numeric text throws and ends
        /// GetReportData early.
        /// </summary>
        private void CalculateFieldsValue()
        {
            RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F611_txtRoofAngle.Text);
            // Zone areas are parsed from the text boxes at call time, so each report uses their
            // current contents.
            Figure65BZone1 = Convert.ToSingle(WAnalysis.GlobalData.F611_txt1.Text);
            Figure65BZone2 = Convert.ToSingle(WAnalysis.GlobalData.F611_txt2.Text);
            Figure65BZone3 = Convert.ToSingle(WAnalysis.GlobalData.F611_txt3.Text);
            Figure65BZone4 = Convert.ToSingle(WAnalysis.GlobalData.F611_txt4.Text);
            Figure65BZone5 = Convert.ToSingle(WAnalysis.GlobalData.F611_txt5.Text);
            MinPressue = WAnalysis.GlobalData._GlobalReport.MinPressure;

            // The selected index must be read before the two GCpi lookups, which take it as their
            // argument.
            EnclosureClassificationSelectedIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F611_optParapet);
            ParapetGCpiPlus = WAnalysis.GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = WAnalysis.GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            int page2OptClosedChecked = Convert.ToInt32(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked);
            // The include-design state becomes 0 or 1 so the note 5 tests below can compare it
            // with 1.
            int includeDesignChecked = Convert.ToInt32(WAnalysis.GlobalData.F611_chkIncludeDesign.IsChecked);
            // Parapet elevation minus building height, keeping any fractional part. For example,
            // parapet 35 and height 30.6 give 4.4. Non-numeric text throws here.
            float parapetElevation = Convert.ToSingle(WAnalysis.GlobalData.F611_txtParapetElevation.Text) - Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text);
            var roofRi = WAnalysis.GlobalData._GlobalReportAP.Ri;
            // The cast truncates toward zero, so 4.4 becomes 4. If any of the three conditions
            // fails the height falls back to 2; for example, a checked box with an elevation
            // difference of 2.5 gives 2.
            ParapetHeight = (includeDesignChecked == 1 && parapetElevation >= 3 && RoofAngle <= 7) ? (int)parapetElevation : 2;

            // The wall note uses the same RoofAngle <= 10 test as E12_local and F12_local below,
            // so the note appears exactly when the 0.9 factor is applied.
            Page3_B18 = (RoofAngle <= 10) ? "Values of GCp for walls (zone 4 & 5) were reduced by 10%" : "";
            // ParapetHeight reaches 3 only when parapetElevation is at least 3 under the same box
            // and angle tests. This note and fig611Note5Applies are therefore set under identical
            // conditions.
            Page3_B19 = (includeDesignChecked == 1 && ParapetHeight >= 3 && RoofAngle <= 7) ? "Figure 6-11B Note 5 applies" : "";
            fig611Note5Applies = (includeDesignChecked == 1 && parapetElevation >= 3 && RoofAngle <= 7) ? 1 : 0;
            // Kpt is formatted once and reused as text in every parapet row of both tables.
            ParapetKpt = WAnalysis.GlobalData._GlobalReportAP.Kpt.ToString("N2");

            // Kp is computed from the raw elevation text, not from the difference above. Qp is
            // derived from Kp, so PIPKp must be set first.
            PIPKp = WAnalysis.GlobalData._GlobalReportAP.CalculatePIPKp(WAnalysis.GlobalData.F611_txtParapetElevation.Text);
            PIPQp = WAnalysis.GlobalData._GlobalReportAP.CalculatePIPQp(PIPKp);

            // A roof angle of exactly 10 gets the factor; 10.5 does not.
            E12_local = (RoofAngle <= 10) ? 0.9f : 1;
            F12_local = (RoofAngle <= 10) ? 0.9f : 1;

            // The zone areas are copied into the B fields that the interpolation methods use as
            // keys.
            B173 = Figure65BZone1;
            B185 = Figure65BZone2;
            B197 = Figure65BZone3;

            B147 = Figure65BZone4;
            B159 = Figure65BZone5;

            // Zones 1 to 3 search tables that have a header row and pass 2 as the last argument.
            // Zones 4 and 5 search the wall tables, which have no header row, and pass 1.
            B173Index_B167_B171 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B173, _arrFig65B_611_Zone1_Area, 1, 2);
            B185Index_B179_B183 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B185, _arrFig65B_611_Zone2_Area, 1, 2);
            B197Index_B191_B195 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B197, _arrFig65B_611_Zone3_Area, 1, 2);
            B147Index_B141_B145 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B147, _arrFigure65AZone4_Area, 1, 1);
            B159Index_B153_B157 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B159, _arrFigure65AZone5_Area, 1, 1);

            // Each zone reads the area at its match index and at the next row, giving the lower
            // and upper brackets used by the log interpolation.
            B175 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171 + 1, 1, 2);
            B174 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171, 1, 2);
            B187 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone2_Area, B185Index_B179_B183 + 1, 1, 2);
            B186 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone2_Area, B185Index_B179_B183, 1, 2);
            B199 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area, B197Index_B191_B195 + 1, 1, 2);
            B198 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area, B197Index_B191_B195, 1, 2);

            B149 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145 + 1, 1, 1);
            B148 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145, 1, 1);
            B161 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157 + 1, 1, 1);
            B160 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157, 1, 1);

            // These calculations read the bracket fields, the multipliers and fig611Note5Applies,
            // all set above. CalculateEPCGCpMinus3 also needs ParapetHeight, which is set earlier.
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpPlus4 = CalculateEPCGCpPlus4();
            EPCGCpPlus5 = CalculateEPCGCpPlus5();
            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();
            // EPCGCP1 may come back as the -1 marker, which the report builders test for.
            EPCGCP1 = CalculateEPCGCP1();
            EPCGCP2 = CalculateEPCGCP2();
            EPCGCP3 = CalculateEPCGCP3();
        }

        /// <summary>
        /// Zone 1 table. Row 0 numbers the columns 1 to 7, column 0 holds the area, and columns 1
        /// to 6 hold positive/negative pairs for the bands RoofAngle ≤ 7, ≤ 27 and above 27.
        /// Reading [0, k] gives the 1-based column number k + 1 passed to the lookups. Row 5 is the
        /// area-1000 row, used as is when the area is 1000 or more.
        /// </summary>
        float[,] _arrFig65B_611_Zone1_Area = new float[,]{
            {1,2,3,4,5,6,7},
            {1,0.3f,-1,0.5f,-0.9f,0.9f,-1},
            {10,0.3f,-1,0.5f,-0.9f,0.9f,-1},
            {100,0.2f,-0.9f,0.3f,-0.8f,0.8f,-0.8f},
            {500,0.2f,-0.9f,0.3f,-0.8f,0.8f,-0.8f},
            {1000,0.2f,-0.9f,0.3f,-0.8f,0.8f,-0.8f}
        };

        /// <summary>
        /// Zone 4 wall table, with no header row: area, positive value, negative value. Its areas
        /// run to 10000 and the wall methods have no 1000 cap, so lookups pass column numbers 2 and
        /// 3 directly.
        /// </summary>
        float[,] _arrFigure65AZone4_Area = new float[,]{
           {1,1,-1.1f},
           {10,1,-1.1f},
           {500,0.7f,-0.8f},
           {1000,0.7f,-0.8f},
           {10000,0.7f,-0.8f},
        };

        /// <summary>
        /// Zone 5 wall table, laid out like the zone 4 one; only the negative value for small areas
        /// differs, -1.4 instead of -1.1.
        /// </summary>
        float[,] _arrFigure65AZone5_Area = new float[,]{
            {1,1,-1.4f},
            {10,1,-1.4f},
            {500,0.7f,-0.8f},
            {1000,0.7f,-0.8f},
            {10000,0.7f,-0.8f}
        };

        /// <summary>
        /// Zone 2 table. After the area column, each band takes three columns in the order
        /// positive, negative, third coefficient, so the bands start at columns 1, 4 and 7. For
        /// example, the negative value for the RoofAngle ≤ 7 band sits at [row, 2] and is looked up
        /// with column number 3.
        /// </summary>
        float[,] _arrFig65B_611_Zone2_Area = new float[,]
        {
            {1,2,3,4,5,6,7,8,9,10},
            {1,0.3f,-1.8f,-1.7f,0.5f,-1.7f,-2.2f,0.9f,-1.2f,-2},
            {10,0.3f,-1.8f,-1.7f,0.5f,-1.7f,-2.2f,0.9f,-1.2f,-2},
            {100,0.2f,-1.1f,-1.6f,0.3f,-1.2f,-2.2f,0.8f,-1,-1.8f},
            {500,0.2f,-1.1f,-1.1f,0.3f,-1.2f,-2.2f,0.8f,-1,-1.8f},
            {1000,0.2f,-1.1f,-1.1f,0.3f,-1.2f,-2.2f,0.8f,-1,-1.8f},
        };

        /// <summary>
        /// Zone 3 table, laid out like zone 2. Its small-area values are larger in magnitude, for
        /// example -2.8 against -1.8 in the first negative column.
        /// </summary>
        float[,] _arrFig65B_611_Zone3_Area = new float[,]
        {
            {1,2,3,4,5,6,7,8,9,10},
            {1,0.3f,-2.8f,-2.8f,0.5f,-2.6f,-3.7f,0.9f,-1.2f,-2},
            {10,0.3f,-2.8f,-2.8f,0.5f,-2.6f,-3.7f,0.9f,-1.2f,-2},
            {100,0.2f,-1.1f,-0.8f,0.3f,-2,-2.5f,0.8f,-1,-1.8f},
            {500,0.2f,-1.1f,-0.8f,0.3f,-2,-2.5f,0.8f,-1,-1.8f},
            {1000,0.2f,-1.1f,-0.8f,0.3f,-2,-2.5f,0.8f,-1,-1.8f},
        };

        /// <summary>
        /// Holds the same numbers as _arrFig65B_611_Zone2_Area. CalculateEPCGCpMinus3 reads its
        /// column 2 when the note 5 conditions hold.
        /// </summary>
        float[,] _arrFig65B_611_Zone3_Area_Note5 = new float[,]
        {
            {1,2,3,4,5,6,7,8,9,10},
            {1,0.3f,-1.8f,-1.7f,0.5f,-1.7f,-2.2f,0.9f,-1.2f,-2},
            {10,0.3f,-1.8f,-1.7f,0.5f,-1.7f,-2.2f,0.9f,-1.2f,-2},
            {100,0.2f,-1.1f,-1.6f,0.3f,-1.2f,-2.2f,0.8f,-1,-1.8f},
            {500,0.2f,-1.1f,-1.1f,0.3f,-1.2f,-2.2f,0.8f,-1,-1.8f},
            {1000,0.2f,-1.1f,-1.1f,0.3f,-1.2f,-2.2f,0.8f,-1,-1.8f},
        };

        /// <summary>
        /// Third-coefficient table for zone 1: area and one value. Its area rows match the zone 1
        /// table's, so the zone 1 bracket indices fit it too.
        /// </summary>
        float[,] _arrRoofOverhang = new float[,]
        {
            {1,2},
            {1,-1.7f},
            {10,-1.7f},
            {100,-1.6f},
            {500,-1.1f},
            {1000,-1.1f}
        };

        /// <summary>
        /// Zone 1 positive coefficient. Each of the three band columns (1, 3, 5) is interpolated at
        /// the zone 1 area, and the result for RoofAngle's band is returned. With brackets 10 and
        /// 100 holding 0.3 and 0.2, an area of 50 gives 0.3 - 0.1 × 0.699 ≈ 0.23, because (log 50 -
        /// log 10)/(log 100 - log 10) ≈ 0.699 whatever the log base.
        /// </summary>
        private float CalculateEPCGCpPlus1()
        {
            float roofAngle = RoofAngle;
            // The row 5 values are returned unchanged, bypassing interpolation, when the area is
            // 1000 or more.
            float zeroDegA = _arrFig65B_611_Zone1_Area[5, 1];
            // [0, 1] holds 2, the column number passed to GetVLookupValue for table column 1.
            int optionAIndex = Convert.ToInt32(_arrFig65B_611_Zone1_Area[0, 1]);
            float fivedegA = _arrFig65B_611_Zone1_Area[5, 3];
            int optionAIndex2 = Convert.ToInt32(_arrFig65B_611_Zone1_Area[0, 3]);
            float drtLimitA = _arrFig65B_611_Zone1_Area[5, 5];
            int optionAIndex3 = Convert.ToInt32(_arrFig65B_611_Zone1_Area[0, 5]);

            //(log(B112)-LOG(B109))*
            float optionAB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B175, _arrFig65B_611_Zone1_Area, optionAIndex, 2);
            float optionAB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrFig65B_611_Zone1_Area, optionAIndex, 2);
            // The >= 1000 test uses B173, the raw area, so an area of exactly 1000 takes the row 5
            // value.
            float B167_B172 = B173 >= 1000 ? zeroDegA : ((optionAB112VlookupValue - optionAB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B175) - WAnalysis.GlobalData._GlobalReport.GetLog(B174))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B173) - WAnalysis.GlobalData._GlobalReport.GetLog(B174)) + optionAB109VLookupValue;

            float optionAB112VlookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B175, _arrFig65B_611_Zone1_Area, optionAIndex2, 2);
            float optionAB109VLookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrFig65B_611_Zone1_Area, optionAIndex2, 2);
            float B167_B172_2 = B173 >= 1000 ? fivedegA : ((optionAB112VlookupValue_2 - optionAB109VLookupValue_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B175) - WAnalysis.GlobalData._GlobalReport.GetLog(B174))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B173) - WAnalysis.GlobalData._GlobalReport.GetLog(B174)) + optionAB109VLookupValue_2;

            float optionAB112VlookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B175, _arrFig65B_611_Zone1_Area, optionAIndex3, 2);
            float optionAB109VLookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrFig65B_611_Zone1_Area, optionAIndex3, 2);
            float B167_B172_3 = B173 >= 1000 ? drtLimitA : ((optionAB112VlookupValue_3 - optionAB109VLookupValue_3) / (WAnalysis.GlobalData._GlobalReport.GetLog(B175) - WAnalysis.GlobalData._GlobalReport.GetLog(B174))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B173) - WAnalysis.GlobalData._GlobalReport.GetLog(B174)) + optionAB109VLookupValue_3;

            // Bands are RoofAngle 7 or less, above 7 up to 27, and above 27; for example, 15
            // selects the column 3 result.
            float B168 = (roofAngle <= 7 ? B167_B172 : (roofAngle <= 27 ? B167_B172_2 : B167_B172_3));

            return B168;
        }

        /// <summary>
        /// Zone 2 positive coefficient. When fig611Note5Applies is 1, the zone 2 table is ignored
        /// and the positive column of the zone 4 wall table is interpolated at the zone 2 area,
        /// with no E12_local factor and no 1000 cap. Otherwise it follows the zone 1 three-band
        /// scheme over columns 1, 4 and 7.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            if (fig611Note5Applies == 1)
            {
                float F6 = Figure65BZone2;
                // Brackets are searched again in the wall table, because the stored B185 indices
                // belong to the zone 2 table.
                int F6LookupIndex = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(F6, _arrFigure65AZone4_Area, 1, 1);
                float C12Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, F6LookupIndex + 1, 1, 1);
                float zeroDegVal0 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(C12Value, _arrFigure65AZone4_Area, 2, 1);
                float C11Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, F6LookupIndex, 1, 1);
                float zeroDegVal1 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(C11Value, _arrFigure65AZone4_Area, 2, 1);
                // Same log interpolation, between the lower wall area C11Value and the upper
                // C12Value. With brackets 10 and 500 holding 1 and 0.7, an area of 100 gives about
                // 0.82.
                float ReduceTenPerc = ((zeroDegVal0 - zeroDegVal1) / (WAnalysis.GlobalData._GlobalReport.GetLog(C12Value) - WAnalysis.GlobalData._GlobalReport.GetLog(C11Value))) * (WAnalysis.GlobalData._GlobalReport.GetLog(F6) - WAnalysis.GlobalData._GlobalReport.GetLog(C11Value)) + zeroDegVal1;
                return ReduceTenPerc;
            }
            else
            {
                float roofAngle = RoofAngle;
                float zeroDegB = _arrFig65B_611_Zone2_Area[5, 1];
                int optionBIndex = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 1]);
                float drtLimitB = _arrFig65B_611_Zone2_Area[5, 4];
                // The row 5 entry of the second band's first column, returned when the area is
                // 1000 or more and RoofAngle is above 7 up to 27.
                int optionBIndex2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 4]);
                int optionBIndex3 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 7]);
                float twentydegB = _arrFig65B_611_Zone2_Area[5, 7];

                //(log(B112)-LOG(B109))*
                float optionBB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, optionBIndex, 2);
                float optionBB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, optionBIndex, 2);
                float B178_B182 = B185 >= 1000 ? zeroDegB : ((optionBB112VlookupValue - optionBB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + optionBB109VLookupValue;

                float optionBB112VlookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, optionBIndex2, 2);
                float optionBB109VLookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, optionBIndex2, 2);
                float B178_B182_2 = B185 >= 1000 ? drtLimitB : ((optionBB112VlookupValue_2 - optionBB109VLookupValue_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + optionBB109VLookupValue_2;

                float optionBB112VlookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, optionBIndex3, 2);
                float optionBB109VLookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, optionBIndex3, 2);
                float B178_B182_3 = B185 >= 1000 ? twentydegB : ((optionBB112VlookupValue_3 - optionBB109VLookupValue_3) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + optionBB109VLookupValue_3;

                float B179 = (roofAngle <= 7 ? B178_B182 : (roofAngle <= 27 ? B178_B182_2 : B178_B182_3));
                return B179;
            }
        }

        /// <summary>
        /// Zone 3 positive coefficient, parallel to CalculateEPCGCpPlus2. Under note 5 it
        /// interpolates the positive column of the zone 5 wall table at the zone 3 area; otherwise
        /// it uses columns 1, 4 and 7 of the zone 3 table by band.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            if (fig611Note5Applies == 1)
            {
                float F6 = Figure65BZone3;
                // The zone 5 wall table's positive column and areas equal zone 4's, so the note 5
                // result here matches what zone 2 gets at the same area.
                int F6LookupIndex = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(F6, _arrFigure65AZone5_Area, 1, 1);
                float C12Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, F6LookupIndex + 1, 1, 1);
                float zeroDegVal0 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(C12Value, _arrFigure65AZone5_Area, 2, 1);
                float C11Value = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, F6LookupIndex, 1, 1);
                float zeroDegVal1 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(C11Value, _arrFigure65AZone5_Area, 2, 1);
                float ReduceTenPerc = ((zeroDegVal0 - zeroDegVal1) / (WAnalysis.GlobalData._GlobalReport.GetLog(C12Value) - WAnalysis.GlobalData._GlobalReport.GetLog(C11Value))) * (WAnalysis.GlobalData._GlobalReport.GetLog(F6) - WAnalysis.GlobalData._GlobalReport.GetLog(C11Value)) + zeroDegVal1;
                return ReduceTenPerc;
            }
            else
            {
                float roofAngle = RoofAngle;
                float zeroDegC = _arrFig65B_611_Zone3_Area[5, 1];
                int optionCIndex = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 1]);
                float drtLimitC = _arrFig65B_611_Zone3_Area[5, 4];
                int optionCIndex2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 4]);
                float twentyDegC = _arrFig65B_611_Zone3_Area[5, 7];
                int optionCIndex3 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 7]);

                //(log(B112)-LOG(B109))*
                float optionBB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, optionCIndex, 2);
                float optionBB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, optionCIndex, 2);
                float B178_B182 = B197 >= 1000 ? zeroDegC : ((optionBB112VlookupValue - optionBB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + optionBB109VLookupValue;

                float optionBB112VlookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, optionCIndex2, 2);
                float optionBB109VLookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, optionCIndex2, 2);
                float B178_B182_2 = B197 >= 1000 ? drtLimitC : ((optionBB112VlookupValue_2 - optionBB109VLookupValue_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + optionBB109VLookupValue_2;

                float optionBB112VlookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, optionCIndex3, 2);
                float optionBB109VLookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, optionCIndex3, 2);
                float B178_B182_3 = B197 >= 1000 ? twentyDegC : ((optionBB112VlookupValue_3 - optionBB109VLookupValue_3) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + optionBB109VLookupValue_3;

                // Same band limits as elsewhere: 7 or less, up to 27, above 27.
                float B179 = (roofAngle <= 7 ? B178_B182 : (roofAngle <= 27 ? B178_B182_2 : B178_B182_3));
                return B179;
            }
        }

        /// <summary>
        /// Zone 4 positive coefficient: column 2 of the wall table is interpolated between B148 and
        /// B149 at B147, then E12_local is applied. With brackets 10 and 500 holding 1 and 0.7, an
        /// area of 100 gives 1 - 0.3 × 0.589 ≈ 0.82, which becomes 0.74 when RoofAngle is at most
        /// 10.
        /// </summary>
        private float CalculateEPCGCpPlus4()
        {
            float B147_B152_twentyTenDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 2, 1);
            float B147_B152_zeroDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 2, 1);
            float lookupVal = (((B147_B152_twentyTenDeg - B147_B152_zeroDeg)) / ((WAnalysis.GlobalData._GlobalReport.GetLog(B149) - WAnalysis.GlobalData._GlobalReport.GetLog(B148)))) * ((WAnalysis.GlobalData._GlobalReport.GetLog(B147) - WAnalysis.GlobalData._GlobalReport.GetLog(B148))) + B147_B152_zeroDeg;

            return lookupVal * E12_local;
        }

        /// <summary>
        /// Zone 5 positive coefficient, computed the same way from the zone 5 wall table and also
        /// scaled by E12_local.
        /// </summary>
        private float CalculateEPCGCpPlus5()
        {
            float B147_B152_twentyTenDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 2, 1);
            float B147_B152_zeroDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 2, 1);
            float lookupVal = (((B147_B152_twentyTenDeg - B147_B152_zeroDeg)) / ((WAnalysis.GlobalData._GlobalReport.GetLog(B161) - WAnalysis.GlobalData._GlobalReport.GetLog(B160)))) * ((WAnalysis.GlobalData._GlobalReport.GetLog(B159) - WAnalysis.GlobalData._GlobalReport.GetLog(B160))) + B147_B152_zeroDeg;

            return lookupVal * E12_local;
        }

        /// <summary>
        /// Zone 1 negative coefficient: the same three-band interpolation as CalculateEPCGCpPlus1,
        /// over columns 2, 4 and 6. For an area of 50 between rows 10 and 100 in the first band,
        /// the result is -1 + 0.1 × 0.699 ≈ -0.93.
        /// </summary>
        private float CalculateEPCGCpMinus1()
        {
            float roofAngle = RoofAngle;
            float zeroDegE = _arrFig65B_611_Zone1_Area[5, 2];
            int optionEIndex = Convert.ToInt32(_arrFig65B_611_Zone1_Area[0, 2]);
            float fivedegE = _arrFig65B_611_Zone1_Area[5, 4];
            int optionEIndex2 = Convert.ToInt32(_arrFig65B_611_Zone1_Area[0, 4]);
            float drtLimitE = _arrFig65B_611_Zone1_Area[5, 6];
            int optionEIndex3 = Convert.ToInt32(_arrFig65B_611_Zone1_Area[0, 6]);

            //(log(B112)-LOG(B109))*
            float optionAB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B175, _arrFig65B_611_Zone1_Area, optionEIndex, 2);
            float optionAB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrFig65B_611_Zone1_Area, optionEIndex, 2);
            float B167_B172 = B173 >= 1000 ? zeroDegE : ((optionAB112VlookupValue - optionAB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B175) - WAnalysis.GlobalData._GlobalReport.GetLog(B174))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B173) - WAnalysis.GlobalData._GlobalReport.GetLog(B174)) + optionAB109VLookupValue;

            float optionAB112VlookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B175, _arrFig65B_611_Zone1_Area, optionEIndex2, 2);
            float optionAB109VLookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrFig65B_611_Zone1_Area, optionEIndex2, 2);
            float B167_B172_2 = B173 >= 1000 ? fivedegE : ((optionAB112VlookupValue_2 - optionAB109VLookupValue_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B175) - WAnalysis.GlobalData._GlobalReport.GetLog(B174))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B173) - WAnalysis.GlobalData._GlobalReport.GetLog(B174)) + optionAB109VLookupValue_2;

            float optionAB112VlookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B175, _arrFig65B_611_Zone1_Area, optionEIndex3, 2);
            float optionAB109VLookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrFig65B_611_Zone1_Area, optionEIndex3, 2);
            float B167_B172_3 = B173 >= 1000 ? drtLimitE : ((optionAB112VlookupValue_3 - optionAB109VLookupValue_3) / (WAnalysis.GlobalData._GlobalReport.GetLog(B175) - WAnalysis.GlobalData._GlobalReport.GetLog(B174))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B173) - WAnalysis.GlobalData._GlobalReport.GetLog(B174)) + optionAB109VLookupValue_3;

            float B170 = (roofAngle <= 7 ? B167_B172 : (roofAngle <= 27 ? B167_B172_2 : B167_B172_3));
            return B170;
        }

        /// <summary>
        /// Zone 2 negative coefficient over columns 2, 5 and 8. Unlike the zone 2 positive
        /// coefficient, it has no note 5 branch.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float roofAngle = RoofAngle;
            float zeroDegF = _arrFig65B_611_Zone2_Area[5, 2];
            int optionFIndex = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 2]);
            float twentydegF = _arrFig65B_611_Zone2_Area[5, 5];
            int optionFIndex2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 5]);
            float drtLimitF = _arrFig65B_611_Zone2_Area[5, 8];
            int optionFIndex3 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 8]);

            //(log(B112)-LOG(B109))*
            float optionBB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, optionFIndex, 2);
            float optionBB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, optionFIndex, 2);
            float B178_B182 = B185 >= 1000 ? zeroDegF : ((optionBB112VlookupValue - optionBB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + optionBB109VLookupValue;

            float optionBB112VlookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, optionFIndex2, 2);
            float optionBB109VLookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, optionFIndex2, 2);
            float B178_B182_2 = B185 >= 1000 ? twentydegF : ((optionBB112VlookupValue_2 - optionBB109VLookupValue_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + optionBB109VLookupValue_2;

            float optionBB112VlookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, optionFIndex3, 2);
            float optionBB109VLookupValue_3 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, optionFIndex3, 2);
            float B178_B182_3 = B185 >= 1000 ? drtLimitF : ((optionBB112VlookupValue_3 - optionBB109VLookupValue_3) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + optionBB109VLookupValue_3;

            float B179 = (roofAngle <= 7 ? B178_B182 : (roofAngle <= 27 ? B178_B182_2 : B178_B182_3));
            return B179;
        }

        /// <summary>
        /// Zone 3 negative coefficient. It computes a note 5 value from column 2 of
        /// _arrFig65B_611_Zone3_Area_Note5, with its own bracket search, and a normal three-band
        /// value from columns 2, 5 and 8 of the zone 3 table. It returns the note 5 value only when
        /// the include-design box is checked, ParapetHeight is at least 3 and RoofAngle is at most
        /// 7.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            // Reads the check box again instead of using fig611Note5Applies. Because ParapetHeight
            // falls back to 2, the three-part test below holds under the same conditions as that
            // flag.
            int barapetTabulationChecked = Convert.ToInt32(Convert.ToInt32(WAnalysis.GlobalData.F611_chkIncludeDesign.IsChecked));
            int ParapetHt_txt = ParapetHeight;
            float roofAngle = RoofAngle;

            //F6
            float Figure65BZone3 = this.Figure65BZone3;

            //Note 5 values (G11,E12 etc)
            float drtLmt_note5 = (_arrFig65B_611_Zone3_Area_Note5[5, 2]);
            int drtLmt_note5_Index = Convert.ToInt32(_arrFig65B_611_Zone3_Area_Note5[0, 2]);
            float zeroDeg_G = _arrFig65B_611_Zone3_Area[5, 2];
            int zeroDeg_G_Index = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 2]);
            float twentyDeg_H = _arrFig65B_611_Zone3_Area[5, 5];
            int twentyDeg_H_Index = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 5]);
            float drtLmt_I = _arrFig65B_611_Zone3_Area[5, 8];
            int drtLmt_I_Index = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 8]);

            //Note 5 calculation        
            int optionCIndex = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(Figure65BZone3, _arrFig65B_611_Zone3_Area_Note5, 1, 2);
            float optionCValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area_Note5, optionCIndex + 1, 1, 2);
            float optionCVlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(optionCValue, _arrFig65B_611_Zone3_Area_Note5, drtLmt_note5_Index, 2);
            float optionCValue_2 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area_Note5, optionCIndex, 1, 2);
            float optionCVlookupValue_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(optionCValue_2, _arrFig65B_611_Zone3_Area_Note5, drtLmt_note5_Index, 2);
            // For an area of 50 between rows 10 and 100, this gives -1.8 + 0.7 × 0.699 ≈ -1.31,
            // against -2.8 + 1.7 × 0.699 ≈ -1.61 from the normal first band.
            float value_Note5 = Figure65BZone3 >= 1000 ? drtLmt_note5 : (optionCVlookupValue - optionCVlookupValue_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(optionCValue) - WAnalysis.GlobalData._GlobalReport.GetLog(optionCValue_2)) * (WAnalysis.GlobalData._GlobalReport.GetLog(Figure65BZone3) - WAnalysis.GlobalData._GlobalReport.GetLog(optionCValue_2)) + optionCVlookupValue_2;
            //IF(B99>=1000,B146,(H130-H127)/(LOG(H128)-LOG(H125))*(LOG(B98)-LOG(H125))+H127)

            //Normal calculation
            float optionGB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, zeroDeg_G_Index, 2);
            float optionGB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, zeroDeg_G_Index, 2);
            float B178_B182 = B197 >= 1000 ? zeroDeg_G : ((optionGB112VlookupValue - optionGB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + optionGB109VLookupValue;

            float optionHB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, twentyDeg_H_Index, 2);
            float optionHB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, twentyDeg_H_Index, 2);
            float B178_B182_2 = B197 >= 1000 ? twentyDeg_H : ((optionHB112VlookupValue - optionHB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + optionHB109VLookupValue;

            float optionIB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, drtLmt_I_Index, 2);
            float optionIB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, drtLmt_I_Index, 2);
            float B178_B182_3 = B197 >= 1000 ? drtLmt_I : ((optionIB112VlookupValue - optionIB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + optionIB109VLookupValue;

            // The normal value is computed even when the note 5 value is the one returned.
            float value_Normal = (roofAngle <= 7 ? B178_B182 : (roofAngle <= 27 ? B178_B182_2 : B178_B182_3));

            float B179 = (barapetTabulationChecked == 1 && ParapetHt_txt >= 3 && roofAngle <= 7) ? value_Note5 : value_Normal;
            return B179;
        }

        /// <summary>
        /// Zone 4 negative coefficient from column 3 of the wall table, scaled by F12_local. For
        /// example, -1.1 at small areas becomes -0.99 when RoofAngle is at most 10.
        /// </summary>
        private float CalculateEPCGCpMinus4()
        {
            float B147_B152_twentyTenDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 3, 1);
            float B147_B152_zeroDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 3, 1);
            float lookupVal = (((B147_B152_twentyTenDeg - B147_B152_zeroDeg)) / ((WAnalysis.GlobalData._GlobalReport.GetLog(B149) - WAnalysis.GlobalData._GlobalReport.GetLog(B148)))) * ((WAnalysis.GlobalData._GlobalReport.GetLog(B147) - WAnalysis.GlobalData._GlobalReport.GetLog(B148))) + B147_B152_zeroDeg;

            return lookupVal * F12_local;
        }

        /// <summary>
        /// Zone 5 negative coefficient from column 3 of the zone 5 wall table, also scaled by
        /// F12_local, so -1.4 at small areas becomes -1.26.
        /// </summary>
        private float CalculateEPCGCpMinus5()
        {
            float B147_B152_twentyTenDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 3, 1);
            float B147_B152_zeroDeg = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 3, 1);
            float lookupVal = (((B147_B152_twentyTenDeg - B147_B152_zeroDeg)) / ((WAnalysis.GlobalData._GlobalReport.GetLog(B161) - WAnalysis.GlobalData._GlobalReport.GetLog(B160)))) * ((WAnalysis.GlobalData._GlobalReport.GetLog(B159) - WAnalysis.GlobalData._GlobalReport.GetLog(B160))) + B147_B152_zeroDeg;

            return lookupVal * F12_local;
        }

        /// <summary>
        /// Zone 1 third coefficient from _arrRoofOverhang, reusing the zone 1 bracket index because
        /// both tables list the same areas. At an area of 1000 or more it returns the row 5 value,
        /// -1.1. It returns -1 when RoofAngle exceeds 7, a marker that the coefficient and overhang
        /// tables print as "-".
        /// </summary>
        private float CalculateEPCGCP1()
        {
            float zone1Area = Figure65BZone1;

            // optionAIndex holds the row 5 value -1.1, not an index; optionAIndex1 holds column
            // number 2.
            float optionAIndex = _arrRoofOverhang[5, 1];
            int optionAIndex1 = Convert.ToInt32(_arrRoofOverhang[0, 1]);
            // This local B174 is read at index + 1, so it equals the field B175, the upper
            // bracket. The local B171 below is the lower bracket and equals the field B174.
            float B174 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171 + 1, 1, 2);

            float optionAB112VlookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B174, _arrRoofOverhang, optionAIndex1, 2);
            float B171 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171, 1, 2);
            float optionAB109VLookupValue = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B171, _arrRoofOverhang, optionAIndex1, 2);

            //IF(B99>=1000,B107,(H127-H125)/(LOG(H126)-LOG(H124))*(LOG(B98)-LOG(H124))+H125)
            float B172 = zone1Area >= 1000 ? optionAIndex : ((optionAB112VlookupValue - optionAB109VLookupValue) / (WAnalysis.GlobalData._GlobalReport.GetLog(B174) - WAnalysis.GlobalData._GlobalReport.GetLog(B171))) * (WAnalysis.GlobalData._GlobalReport.GetLog(zone1Area) - WAnalysis.GlobalData._GlobalReport.GetLog(B171)) + optionAB109VLookupValue;

            // The area-based result is computed first and then discarded when RoofAngle is above
            // 7.
            return RoofAngle <= 7 ? B172 : -1;
        }

        /// <summary>
        /// Zone 2 third coefficient: the three-band interpolation over columns 3, 6 and 9, with the
        /// same 7 and 27 limits. For an area of 50 between rows 10 and 100 in the first band, the
        /// result is -1.7 + 0.1 × 0.699 ≈ -1.63.
        /// </summary>
        private float CalculateEPCGCP2()
        {
            float roofAngle = RoofAngle;
            float twentyOneToTwentySix = _arrFig65B_611_Zone2_Area[5, 3];
            int twentyOneToTwentySixIndex = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 3]);
            float twentySevenToFourtyFive = _arrFig65B_611_Zone2_Area[5, 6];
            int twentySevenToFourtyFiveIndex = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 6]);
            float fourtySixToFifty = _arrFig65B_611_Zone2_Area[5, 9];
            int fourtySixToFiftyIndex = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 9]);

            float tenToTwenty = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, twentyOneToTwentySixIndex, 2);
            float tenToTwenty_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, twentyOneToTwentySixIndex, 2);
            float fourteenPointEight = B185 >= 1000 ? twentyOneToTwentySix : ((tenToTwenty - tenToTwenty_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + tenToTwenty_2;

            float tenToTwenty_F = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, twentySevenToFourtyFiveIndex, 2);
            float tenToTwenty_F_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, twentySevenToFourtyFiveIndex, 2);
            float nineteenPointFive = B185 >= 1000 ? twentySevenToFourtyFive : ((tenToTwenty_F - tenToTwenty_F_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + tenToTwenty_F_2;

            float tenToTwenty_Fifty = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, fourtySixToFiftyIndex, 2);
            float tenToTwenty_Fifty_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, fourtySixToFiftyIndex, 2);
            float twentyThreePointFive = B185 >= 1000 ? fourtySixToFifty : ((tenToTwenty_Fifty - tenToTwenty_Fifty_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B187) - WAnalysis.GlobalData._GlobalReport.GetLog(B186))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B185) - WAnalysis.GlobalData._GlobalReport.GetLog(B186)) + tenToTwenty_Fifty_2;

            float B179 = (roofAngle <= 7 ? fourteenPointEight : (roofAngle <= 27 ? nineteenPointFive : twentyThreePointFive));
            return B179;
        }

        /// <summary>
        /// Zone 3 third coefficient, computed like zone 2 over columns 3, 6 and 9. At an area of
        /// 1000 or more, the row 5 values -0.8, -2.5 and -1.8 are used by band.
        /// </summary>
        private float CalculateEPCGCP3()
        {
            float roofAngle = RoofAngle;
            float twentyOneToTwentySix = _arrFig65B_611_Zone3_Area[5, 3];
            int twentyOneToTwentySixIndex = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 3]);
            float twentySevenToFourtyFive = _arrFig65B_611_Zone3_Area[5, 6];
            int twentySevenToFourtyFiveIndex = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 6]);
            float fourtySixToFifty = _arrFig65B_611_Zone3_Area[5, 9];
            int fourtySixToFiftyIndex = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 9]);

            //(log(B112)-LOG(B109))*
            float tenToTwenty = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, twentyOneToTwentySixIndex, 2);
            float tenToTwenty_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, twentyOneToTwentySixIndex, 2);
            float fourteenPointEight = B197 >= 1000 ? twentyOneToTwentySix : ((tenToTwenty - tenToTwenty_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + tenToTwenty_2;

            float tenToTwenty_F = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, twentySevenToFourtyFiveIndex, 2);
            float tenToTwenty_F_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, twentySevenToFourtyFiveIndex, 2);
            float nineteenPointFive = B197 >= 1000 ? twentySevenToFourtyFive : ((tenToTwenty_F - tenToTwenty_F_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + tenToTwenty_F_2;

            float tenToTwenty_Fifty = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, fourtySixToFiftyIndex, 2);
            float tenToTwenty_Fifty_2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, fourtySixToFiftyIndex, 2);
            float twentyThreePointFive = B197 >= 1000 ? fourtySixToFifty : ((tenToTwenty_Fifty - tenToTwenty_Fifty_2) / (WAnalysis.GlobalData._GlobalReport.GetLog(B199) - WAnalysis.GlobalData._GlobalReport.GetLog(B198))) * (WAnalysis.GlobalData._GlobalReport.GetLog(B197) - WAnalysis.GlobalData._GlobalReport.GetLog(B198)) + tenToTwenty_Fifty_2;

            float B179 = (roofAngle <= 7 ? fourteenPointEight : (roofAngle <= 27 ? nineteenPointFive : twentyThreePointFive));
            return B179;
        }

        /// <summary>
        /// Returns Qh as unformatted text when RoofAngle is at most 7, otherwise "-". The text is
        /// parsed again by CalculateRWPP1 and by the overhang builder, so ToString and
        /// Convert.ToSingle must use the same culture.
        /// </summary>
        private string CalculateRWPQh1()
        {
            return (RoofAngle <= 7) ? WAnalysis.GlobalData._GlobalReportAP.Qh.ToString() : "-";
        }

        /// <summary>
        /// Multiplies the parsed Qh by EPCGCP1 and formats the product with N2; zone 1 gets no
        /// MinPressue clamp. When RoofAngle exceeds 7, "-" is returned.
        /// </summary>
        private string CalculateRWPP1(string RWPQh1)
        {
            return (RoofAngle <= 7 && RWPQh1 != "-") ? (Convert.ToSingle(RWPQh1) * EPCGCP1).ToString("N2") : "-";
        }

        /// <summary>
        /// Zone 2 overhang pressure Qh × EPCGCP2, raised to MinPressue in magnitude while keeping
        /// the product's sign. For example, Qh 20 and EPCGCP2 -0.5 give -10, which becomes -16 when
        /// MinPressue is 16, while a product of -20 stays -20. A zero product gives Math.Sign of 0
        /// and so stays 0.
        /// </summary>
        private string CalculateRWPP2()
        {
            float RWPQh = WAnalysis.GlobalData._GlobalReportAP.Qh;
            float RWPP2 = 0;
            // A magnitude exactly equal to MinPressue takes the clamp branch and comes out
            // unchanged.
            if (Math.Abs(RWPQh * EPCGCP2) <= MinPressue)
                RWPP2 = Math.Sign(RWPQh * EPCGCP2) * (MinPressue);
            else
                RWPP2 = RWPQh * EPCGCP2;
            return RWPP2.ToString("N2");
        }

        /// <summary>
        /// Zone 3 overhang pressure, clamped exactly as in CalculateRWPP2 but using EPCGCP3.
        /// </summary>
        private string CalculateRWPP3()
        {
            float RWPQh = WAnalysis.GlobalData._GlobalReportAP.Qh;
            float RWPP3 = 0;
            if (Math.Abs(RWPQh * EPCGCP3) <= MinPressue)
                RWPP3 = Math.Sign(RWPQh * EPCGCP3) * (MinPressue);
            else
                RWPP3 = RWPQh * EPCGCP3;
            return RWPP3.ToString("N2");
        }
    }
}
