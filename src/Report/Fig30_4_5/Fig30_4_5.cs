/*
 * Builds the Figure 30.4-5 report for a ReportViewer. GetReportData first runs
 * CalculateFieldsValue, which reads the form inputs from GlobalData, finds the bracketing rows in
 * the built-in area tables, and interpolates roof and wall GCp values on a log-area scale into
 * instance fields. Those fields then feed the top-level report parameters and four lists of row
 * objects: the external-pressure table, the design-pressure table and the two parapet tables. The
 * lists are held in fields so that LocalReport_SubreportProcessing can hand them to subreports,
 * chosen by matching the subreport path. Every list builder reads the shared fields, so the
 * calculation pass must finish before any list is built.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Linq;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report;
using WindAnalysis.Report.FigInternal_Pressure;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig30_4_5
{
    /// <summary>
    /// One instance serves one report run. All intermediate values live in instance fields that
    /// CalculateFieldsValue fills and the list builders read. Nothing here recomputes on demand, so
    /// calling a list builder before CalculateFieldsValue would format default zeros and empty
    /// tables.
    /// </summary>
    public class Fig30_4_5 : IReport
    {
        #region locals
        private float MinPressue;
        /// <summary>
        /// Parsed from the roof-angle text box, and it drives most branches. The positive roof GCp
        /// uses its first column below 3, the middle column up to 10 and the last column above. The
        /// negative roof GCp switches at 3 inclusive instead. Zones 2' and 3' exist only for angles
        /// above 3 and up to 10. Any angle up to 10 applies the 0.9 wall factor.
        /// </summary>
        private float RoofAngle;
        /// <summary>
        /// Effective areas as typed for roof zones 1–3. They are shown as-is in the Area column of
        /// the external-pressure table and copied into B251, B263 and B276 for interpolation.
        /// </summary>
        private float Figure67AZone1;
        private float Figure67AZone2;
        private float Figure67AZone3;
        /// <summary>
        /// Effective areas for roof zones 2' and 3'. They are copied into L288 and S288, which
        /// CalculateEPCGCp*4 and *5 interpolate against.
        /// </summary>
        private float Figure67AZ2p;
        private float Figure67AZ3p;
        /// <summary>
        /// Effective areas for wall zones 4 and 5. They are copied into B147 and B159 for the
        /// wall-table interpolation.
        /// </summary>
        private float Figure65AZone4;
        private float Figure65AZone5;
        /// <summary>
        /// Wall-coefficient multipliers: 0.9 when RoofAngle is at most 10, otherwise 1. E12_local
        /// scales the positive wall GCp and F12_local the negative one. Both are set in
        /// CalculateFieldsValue before the wall GCp methods run.
        /// </summary>
        private float E12_local;
        private float F12_local;
        /// <summary>
        /// B251, B263 and B276 hold the zone 1, 2 and 3 roof areas being interpolated. L288 and
        /// S288 hold the 2' and 3' areas.
        /// </summary>
        private float B251; float B263; float B276; float L288; float S288;
        /// <summary>
        /// Bracketing areas per roof zone. Each pair is the area at the matched row and at the next
        /// row of the zone's table: B252/B253 for zone 1, B264/B265 for zone 2, B277/B278 for zone
        /// 3. These are the lower and upper ends of the log-area interpolation.
        /// </summary>
        private float B253; float B252; float B265; float B264; float B278; float B277;
        /// <summary>
        /// Row indices returned by GetMatchIndex for zones 1–3. Index and index+1 select the lower
        /// and upper bracket rows.
        /// </summary>
        private int B251Index_B245_B249; private int B263Index_B270_B274; private int B276Index_B270_B274;
        /// <summary>
        /// Kp and qp evaluated at the parapet elevation rather than at the mean roof height. Both
        /// parapet tables use them as every row's Kp and Qp and as the velocity pressure passed to
        /// CalculatePPlus and CalculatePMinus.
        /// </summary>
        private float PIPKp; private float PIPQp;
        /// <summary>
        /// Slots 1–7 map in order to roof zones 1, 2, 3, 2', 3' and wall zones 4 and 5. Slots 4 and
        /// 5 hold -1 when the roof angle is not in the 3–10 range. The table builders test for that
        /// -1 and print "-" instead.
        /// </summary>
        private float EPCGCpPlus1; private float EPCGCpPlus2; private float EPCGCpPlus3; private float EPCGCpPlus4; private float EPCGCpPlus5; private float EPCGCpPlus6; private float EPCGCpPlus7;
        private float EPCGCpMinus1; private float EPCGCpMinus2; private float EPCGCpMinus3; private float EPCGCpMinus4; private float EPCGCpMinus5; private float EPCGCpMinus6; private float EPCGCpMinus7;
        /// <summary>
        /// Internal pressure coefficients picked from the parapet enclosure classification radio
        /// index. The parapet tables show them and pass them into every CalculatePPlus and
        /// CalculatePMinus call.
        /// </summary>
        private float ParapetGCpiPlus; private float ParapetGCpiMinus;
        /// <summary>
        /// Zero-based choice from the parapet enclosure radio group. It selects both GCpi values
        /// and the EnclosureClassification label parameter, so all three always describe the same
        /// classification.
        /// </summary>
        private int EnclosureClassificationSelectedIndex;
        private int B159Index_B153_B157;
        /// <summary>
        /// Match indices into the zone 4 and zone 5 wall tables, found with GetMatchIndex in the
        /// same way as the roof indices.
        /// </summary>
        private int B147Index_B141_B145;
        /// <summary>
        /// B147/B159 are the wall zone 4/5 areas. B148/B160 are the lower bracket areas and
        /// B149/B161 the upper ones.
        /// </summary>
        private float B147; private float B149; private float B148; private float B159; private float B161; private float B160;
        /// <summary>
        /// Positive wall coefficients. C148/C149 and C160/C161 are looked up at the bracket areas,
        /// and C147 and C159 are the log-interpolated results for the actual areas.
        /// </summary>
        private float C149; private float C148; private float C147; private float C161; private float C160; private float C159;
        /// <summary>
        /// Negative wall coefficients, arranged like the C fields but read from the third table
        /// column.
        /// </summary>
        private float D149; private float D148; private float D147; private float D161; private float D160; private float D159;
        /// <summary>
        /// Kzt at the parapet elevation, kept as a text formatted with N2. It holds "0" only until
        /// CalculateFieldsValue overwrites it.
        /// </summary>
        private string ParapetKpt = "0";
        private float ParapetElevation;
        /// <summary>
        /// Note printed on page 3. It is set to the 10% wall-reduction text when RoofAngle is at
        /// most 10, which matches the 0.9 applied through E12_local and F12_local, and is empty
        /// otherwise.
        /// </summary>
        private string Page3_B18 = "";
        #endregion
  
        #region Point 4-->Figure 30.4-5: GetData
        /// <summary>
        /// IReport entry point. It binds the embedded RDLC, runs the full calculation, pushes every
        /// scalar parameter in one SetParameters call, hooks the subreport handler and then builds
        /// the five subreport lists. The lists are only read when the viewer processes subreports,
        /// so they must be assigned before the report renders.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            //Set ReportEmbeddedResource
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_4_5.Fig30_4_5.rdlc";

            // Must run first: the ParapetGCpi values, the enclosure index, Page3_B18 and every
            // EPCGCp field used below are only set here. A non-numeric input box makes
            // Convert.ToSingle throw inside it, and GetReportData then stops before any parameter
            // is set.
            CalculateFieldsValue();
            
            #region ReportParameters
            //Fig30_4_5_Report_Parameters 2
            Fig30_4_5_Report_Parameters FC = new Fig30_4_5_Report_Parameters();
            // These values come from a freshly constructed Fig30_4_5_Report_Parameters. Each
            // parameter name has to exist in the RDLC, because LocalReport.SetParameters rejects
            // names the report does not define.
            ReportParameter p2 = new ReportParameter("expCategory", FC.ExposureCategory.ToString());
            ReportParameter p3 = new ReportParameter("exposureCategoryConstant", FC.ExposureCategoryConstant.ToString());
            ReportParameter p4 = new ReportParameter("alpha", FC.Alpha.ToString());
            ReportParameter p5 = new ReportParameter("zg", FC.Zg.ToString());
            ReportParameter p6 = new ReportParameter("basicWindSpeed", FC.BasicWindSpeed.ToString());
            ReportParameter p7 = new ReportParameter("category", FC.Category.ToString());
            ReportParameter p10 = new ReportParameter("meanRoofHeight", FC.MeanRoofHeight.ToString());
            ReportParameter p11 = new ReportParameter("airDensity", FC.AirDensity.ToString());
            ReportParameter p12 = new ReportParameter("constant", FC.Constant.ToString());
            ReportParameter p13 = new ReportParameter("kh", FC.Kh.ToString());
            ReportParameter p14 = new ReportParameter("kd", FC.Kd.ToString());
            ReportParameter p18 = new ReportParameter("qh", FC.qh.ToString());
            ReportParameter p19 = new ReportParameter("meanSeaLevel", FC.MeanSeaLevel.ToString());
            ReportParameter p20 = new ReportParameter("kzth", FC.Kzth.ToString());
            ReportParameter p21 = new ReportParameter("topography", FC.Topography.ToString());
            ReportParameter p22 = new ReportParameter("unitLabel", FC.UnitLabel.ToString());
            // ParapetElevation and HasParapet are already strings on the parameter object, so they
            // are passed without ToString.
            ReportParameter p37 = new ReportParameter("ParapetElevation", FC.ParapetElevation);
            ReportParameter p38 = new ReportParameter("HasParapet", FC.HasParapet);
            // The label comes from the same radio index that picked ParapetGCpiPlus and
            // ParapetGCpiMinus, so the printed classification and the coefficients agree.
            ReportParameter p39 = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            // N2 gives two decimals with culture-specific grouping. For example, -0.18 prints as
            // "-0.18".
            ReportParameter p40 = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter p41 = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));
            FC = null;

            //Topogarphy_SubReport 6
            Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
            // Topography values are formatted to two decimals, and the lengths get a literal " ft"
            // suffix. A Lh of 100 therefore prints as "100.00 ft".
            ReportParameter p59 = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter p60 = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter p61 = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter p62 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter p63 = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter p64 = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter p65 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter p66 = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
            ReportParameter p67 = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter p68 = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);
            ReportParameter p69 = new ReportParameter("Aog_label", GlobalData._GlobalReportAP.Aog_label);
            ReportParameter p70 = new ReportParameter("Vi_label", GlobalData._GlobalReportAP.Vi_label);
            // Aog and Vi use N0, so they print rounded to whole numbers with grouping. For
            // example, 1500.6 prints as "1,501".
            ReportParameter p71 = new ReportParameter("Aog", GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter p72 = new ReportParameter("Vi", GlobalData._GlobalReportAP.Vi.ToString("N0"));
            ReportParameter p73 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter p74 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            // Passes the roof-angle note computed in CalculateFieldsValue. It is empty when
            // RoofAngle is above 10.
            ReportParameter p78 = new ReportParameter("Page3_B18", Page3_B18);

            //JobInformation 7
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter p1 = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter p8 = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter p9 = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter p15 = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter p16 = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter p17 = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter p23 = new ReportParameter("eng", objJobInformation.Engg.ToString());

            // A constant "=" sign supplied as a parameter for the report layout to print.
            ReportParameter p79 = new ReportParameter("equalTo", "=");
            #endregion

            // All parameters go in a single SetParameters call. Their order in the array does not
            // matter, but every one of them must be listed here or it never reaches the report.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] { p2,p3,p4,p5,p6,p7,p10,p11,p12,p13,p14,p18,p19,p20,p21,p22,p37,p38,p39,p40,p41,
            p59,p60,p61,p62,p63,p64,p65,p66,p67,p68,p69,p70,p73,p74,p71,p72, 
            p78, p79,
            p1,p8,p9,p15,p16,p17,p23});

            // The handler fires while subreports are processed, which is after this method
            // returns. It reads the list fields at that moment, which is why assigning them on the
            // following lines still reaches the subreports.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // The internal-pressure rows come from FigInternal_Pressure and are stored for the
            // handler's InternalPressureCoefficient branch.
            objSubReport_InternalPressureCoefficient_Fields = new FigInternal_Pressure.FigInternal_Pressure().GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();
            objFig30_4_5_SubReport_ExternalPressureCoefficient = this.GetFig30_4_5_SubReport_ExternalPressureCoefficient_Fields();
            objFig30_4_5_SubReport_DesignWindPressure_Fields = this.GetFig30_4_5_SubReport_DesignWindPressure_Fields();
            objFig30_4_5_SubReport_ParapetTable1_Fields = this.GetFig30_4_5_SubReport_ParapetTable1_Fields();
            objFig30_4_5_SubReport_ParapetTable2_Fields = this.GetFig30_4_5_SubReport_ParapetTable2_Fields();
        }
        #endregion

        #region Point 4-->Figure 30.4-5: Sub Reports Initiation
        private List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        private List<Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields> objFig30_4_5_SubReport_ExternalPressureCoefficient;
        private List<Fig30_4_5_SubReport_DesignWindPressure_Fields> objFig30_4_5_SubReport_DesignWindPressure_Fields;
        private List<Fig30_4_5_SubReport_ParapetTable1_Fields> objFig30_4_5_SubReport_ParapetTable1_Fields;
        private List<Fig30_4_5_SubReport_ParapetTable2_Fields> objFig30_4_5_SubReport_ParapetTable2_Fields;
        /// <summary>
        /// Supplies data to each subreport by testing its ReportPath for a substring. The
        /// InternalPressureCoefficient test runs first, so a path containing that text never
        /// reaches the page 3 or page 4 branches. A path matching none of the tests gets no data
        /// source added.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            else if (e.ReportPath.Contains("Fig30_4_5_Page3"))
            {
                // The names "ExternalPressureCoefficient" and "DesignWindPressure" have to match
                // the dataset names in the page 3 subreport. Both tables are served to that one
                // subreport.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig30_4_5_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig30_4_5_SubReport_DesignWindPressure_Fields));
            }
            else if (e.ReportPath.Contains("Fig30_4_5_Page4"))
            {
                // Page 4 carries both parapet tables. ParapetTable1 and ParapetTable2 must match
                // that subreport's dataset names.
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig30_4_5_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig30_4_5_SubReport_ParapetTable2_Fields));
            }
        }

        #region Page3 Tables
        /// <summary>
        /// Produces the seven external-pressure rows in the order 1, 2, 3, 2', 3', 4, 5. Roof rows
        /// show RoofAngle in the Angle column, and the wall rows show "All".
        /// </summary>
        private List<Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields> GetFig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
        {
            // Any exception while formatting makes the method return null rather than a partial
            // list, and that null is what the handler later passes as the data source.
            try
            {
                return new List<Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields>()
                 {
                     new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        // A worked example: RoofAngle 5 with a zone 1 area of 50 formats as Area
                        // "50.00", Angle "5.00", GCpPlus "0.23" and GCpMinus "-1.10", using the
                        // values traced in CalculateEPCGCpPlus1 and CalculateEPCGCpMinus1.
                        Zone = "1", Area=Figure67AZone1.ToString("N2"), Angle=RoofAngle.ToString("N2"), 
                        GCpPlus=EPCGCpPlus1.ToString("N2"), GCpMinus=EPCGCpMinus1.ToString("N2")
                     },
                    new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        Zone = "2", Area=Figure67AZone2.ToString("N2"), Angle=RoofAngle.ToString("N2"), 
                        GCpPlus=EPCGCpPlus2.ToString("N2"), GCpMinus=EPCGCpMinus2.ToString("N2")
                     },
                    new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        Zone = "3", Area=Figure67AZone3.ToString("N2"), Angle=RoofAngle.ToString("N2"), 
                        GCpPlus=EPCGCpPlus3.ToString("N2"), GCpMinus=EPCGCpMinus3.ToString("N2")
                     },
                    new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        Zone = "2'", Area=Figure67AZ2p.ToString("N2"), Angle=RoofAngle.ToString("N2"),
                        GCpPlus= (EPCGCpPlus4 == -1 ? "-" : EPCGCpPlus4.ToString("N2")), 
                        GCpMinus= (EPCGCpMinus4 == -1 ? "-" : EPCGCpMinus4.ToString("N2"))
                     },
                    new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        Zone = "3'", Area=Figure67AZ3p.ToString("N2"), Angle=RoofAngle.ToString("N2"),
                        GCpPlus= (EPCGCpPlus5 == -1 ? "-" : EPCGCpPlus5.ToString("N2")), 
                        GCpMinus= (EPCGCpMinus5 == -1 ? "-" : EPCGCpMinus5.ToString("N2"))
                     },
                    new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        Zone = "4", Area=Figure65AZone4.ToString("N2"), Angle="All", 
                        GCpPlus=EPCGCpPlus6.ToString("N2"), GCpMinus=EPCGCpMinus6.ToString("N2")
                     },
                    new Fig30_4_5_SubReport_ExternalPressureCoefficient_Fields()
                     {
                        Zone = "5", Area=Figure65AZone5.ToString("N2"), Angle="All", 
                        GCpPlus=EPCGCpPlus7.ToString("N2"), GCpMinus=EPCGCpMinus7.ToString("N2")
                     }
                 };
            }
            catch
            {
                // Returned when building the rows throws, so page 3 receives null instead of the
                // table.
                return null;
            }
        }

        /// <summary>
        /// Produces the design-pressure rows per zone, in the same zone order as the
        /// external-pressure table. Each row pairs the zone's GCp values with the P1 and P2
        /// pressures returned by GlobalData._GlobalReportAP for that coefficient. As in the other
        /// page 3 table, any exception yields null.
        /// </summary>
        private List<Fig30_4_5_SubReport_DesignWindPressure_Fields> GetFig30_4_5_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                // One P1 value per zone, computed from the positive coefficient. The rows below
                // follow the same pattern for P2 and for the negative coefficients.
                string c30DWPP1PlusZone1 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                string c30DWPP1PlusZone2 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string c30DWPP1PlusZone3 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                // Zones 2' and 3' are only calculated when RoofAngle is above 3 and at most 10,
                // the same range in which CalculateEPCGCpPlus4 and CalculateEPCGCpPlus5 return a
                // real value. Outside it they print "-" and the -1 placeholder is never passed to
                // the pressure calculation.
                string c30DWPP1PlusZone2p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4) : "-";
                string c30DWPP1PlusZone3p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5) : "-";
                string c30DWPP1PlusZone4 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus6);
                string c30DWPP1PlusZone5 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus7);

                string c30DWPP2PlusZone1 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string c30DWPP2PlusZone2 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string c30DWPP2PlusZone3 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string c30DWPP2PlusZone2p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4) : "-";
                string c30DWPP2PlusZone3p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5) : "-";
                string c30DWPP2PlusZone4 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus6);
                string c30DWPP2PlusZone5 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus7);

                string c30DWPP1MinusZone1 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string c30DWPP1MinusZone2 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string c30DWPP1MinusZone3 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string c30DWPP1MinusZone2p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4) : "-";
                string c30DWPP1MinusZone3p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5) : "-";
                string c30DWPP1MinusZone4 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus6);
                string c30DWPP1MinusZone5 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus7);
                string c30DWPP2MinusZone1 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string c30DWPP2MinusZone2 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string c30DWPP2MinusZone3 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string c30DWPP2MinusZone2p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4) : "-";
                string c30DWPP2MinusZone3p = RoofAngle > 3 && RoofAngle <= 10 ? GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5) : "-";
                string c30DWPP2MinusZone4 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus6);
                string c30DWPP2MinusZone5 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus7);

                // A single qh, taken at the mean roof height, is reused in every row. This differs
                // from the parapet tables, which use PIPQp at the parapet elevation.
                string Qp = GlobalData.QzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
                // These locals shadow the fields of the same name. Inside this method, the GCpi
                // columns come from GcpiPlus1 and GcpiMinus1, not from the
                // enclosure-classification values computed in CalculateFieldsValue.
                string ParapetGCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string ParapetGCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                return new List<Fig30_4_5_SubReport_DesignWindPressure_Fields>
                        {
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                // Each row formats the zone's coefficients again here, so GCpPlus
                                // and GCpMinus read the same as in the external-pressure table.
                                Zone = "1", Qh = Qp, GCpPlus = EPCGCpPlus1.ToString("N2"), GCpMinus = EPCGCpMinus1.ToString("N2"),
                                GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus, 
                                P1Plus = c30DWPP1PlusZone1, P2Plus = c30DWPP2PlusZone1, P1Minus = c30DWPP1MinusZone1, P2Minus = c30DWPP2MinusZone1
                            },
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                Zone = "2", Qh = Qp, GCpPlus = EPCGCpPlus2.ToString("N2"), GCpMinus = EPCGCpMinus2.ToString("N2"),
                                GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus,
                                P1Plus = c30DWPP1PlusZone2, P2Plus = c30DWPP2PlusZone2, P1Minus = c30DWPP1MinusZone2, P2Minus = c30DWPP2MinusZone2
                            },
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                Zone = "3", Qh = Qp, GCpPlus = EPCGCpPlus3.ToString("N2"), GCpMinus = EPCGCpMinus3.ToString("N2"),
                                GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus,
                                P1Plus = c30DWPP1PlusZone3, P2Plus = c30DWPP2PlusZone3, P1Minus = c30DWPP1MinusZone3, P2Minus = c30DWPP2MinusZone3
                            },
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                Zone = "2'", Qh = Qp, GCpPlus = (EPCGCpPlus4 == -1 ? "-" : EPCGCpPlus4.ToString("N2")), 
                                GCpMinus = (EPCGCpMinus4 == -1 ? "-" : EPCGCpMinus4.ToString("N2")), GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus,
                                P1Plus=c30DWPP1PlusZone2p, P2Plus=c30DWPP2PlusZone2p, P1Minus=c30DWPP1MinusZone2p, P2Minus=c30DWPP2MinusZone2p
                            },
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                Zone = "3'", Qh = Qp, GCpPlus = (EPCGCpPlus5 == -1 ? "-" : EPCGCpPlus5.ToString("N2")), 
                                GCpMinus = (EPCGCpMinus5 == -1 ? "-" : EPCGCpMinus5.ToString("N2")), GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus,
                                P1Plus=c30DWPP1PlusZone3p, P2Plus=c30DWPP2PlusZone3p, P1Minus=c30DWPP1MinusZone3p, P2Minus=c30DWPP2MinusZone3p
                            },
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                Zone = "4", Qh = Qp, GCpPlus = EPCGCpPlus6.ToString("N2"), GCpMinus = EPCGCpMinus6.ToString("N2"),
                                GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus,
                                P1Plus=c30DWPP1PlusZone4, P2Plus=c30DWPP2PlusZone4, P1Minus=c30DWPP1MinusZone4, P2Minus=c30DWPP2MinusZone4
                            },
                            new Fig30_4_5_SubReport_DesignWindPressure_Fields()
                            {
                                Zone = "5", Qh = Qp, GCpPlus = EPCGCpPlus7.ToString("N2"), GCpMinus = EPCGCpMinus7.ToString("N2"),
                                GCpiPlus=ParapetGCpiPlus, GCpiMinus=ParapetGCpiMinus,
                                P1Plus=c30DWPP1PlusZone5, P2Plus=c30DWPP2PlusZone5, P1Minus=c30DWPP1MinusZone5, P2Minus=c30DWPP2MinusZone5
                            }
                        };
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Page4 Tables
        /// <summary>
        /// Builds the six rows of the first parapet table. The outside-face rows use the positive
        /// wall coefficients of zones 4 and 5. The inside-face rows use the negative roof
        /// coefficients of zones 2, 2', 3 and 3'. Each row gets a P+ and a P− computed with PIPQp
        /// and one of the two parapet GCpi values. Unlike the page 3 builders, it has no try/catch.
        /// </summary>
        private List<Fig30_4_5_SubReport_ParapetTable1_Fields> GetFig30_4_5_SubReport_ParapetTable1_Fields()
        {
            // P+ values: each combines PIPQp, one external coefficient and ParapetGCpiPlus. The P−
            // block below uses ParapetGCpiMinus.
            float PIPPlusPlus6 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpPlus6, ParapetGCpiPlus);
            float PIPPlusPlus7 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpPlus7, ParapetGCpiPlus);
            float PIPPlusMinus2 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpMinus2, ParapetGCpiPlus);
            // EPCGCpMinus4 and EPCGCpMinus5 can be the -1 placeholder here. These pressures are
            // still computed, but the high-eave rows only show them when the roof angle is in the
            // 3–10 range, which is exactly when the coefficient is real.
            float PIPPlusMinus4 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpMinus4, ParapetGCpiPlus);
            float PIPPlusMinus3 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpMinus3, ParapetGCpiPlus);
            float PIPPlusMinus5 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpMinus5, ParapetGCpiPlus);

            float PIPMinusPlus6 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpPlus6, ParapetGCpiMinus);
            float PIPMinusPlus7 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpPlus7, ParapetGCpiMinus);
            float PIPMinusMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpMinus2, ParapetGCpiMinus);
            float PIPMinusMinus4 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpMinus4, ParapetGCpiMinus);
            float PIPMinusMinus3 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpMinus3, ParapetGCpiMinus);
            float PIPMinusMinus5 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpMinus5, ParapetGCpiMinus);

            return new List<Fig30_4_5_SubReport_ParapetTable1_Fields>()
            {
                new Fig30_4_5_SubReport_ParapetTable1_Fields()
                 {
                     // The zone labels are fixed text that the RDLC prints as they are. The
                     // "(p1)"/"(p2)" suffix tags which pressure the row feeds.
                     Zone = "Outside Face (p1)", 
                     GCp = EPCGCpPlus6.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"),
                     PPlus=PIPPlusPlus6.ToString("N2"), PMinus=PIPMinusPlus6.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable1_Fields()
                 {
                     Zone = "Outside Face, Corner (p1)", 
                     GCp = EPCGCpPlus7.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"), 
                     PPlus=PIPPlusPlus7.ToString("N2"), PMinus=PIPMinusPlus7.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable1_Fields()
                 {
                     Zone = "Inside Face, Low Eave (p2)", 
                     GCp = EPCGCpMinus2.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"),
                     PPlus=PIPPlusMinus2.ToString("N2"), PMinus=PIPMinusMinus2.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable1_Fields()
                 {
                     Zone = "Inside Face, High Eave (p2)", 
                     GCp = (EPCGCpMinus4 == -1 ? "-" : EPCGCpMinus4.ToString("N2")), 
                     Kp = RoofAngle > 3 && RoofAngle <= 10 ? PIPKp.ToString("N2") : "-",
                     Kpt= RoofAngle > 3 && RoofAngle <= 10 ? ParapetKpt : "-",
                     Qp = RoofAngle > 3 && RoofAngle <= 10 ? PIPQp.ToString("N2") : "-",
                     GCpiPlus = RoofAngle > 3 && RoofAngle <= 10 ? ParapetGCpiPlus.ToString("N2") : "-", 
                     GCpiMinus=RoofAngle > 3 && RoofAngle <= 10 ? ParapetGCpiMinus.ToString("N2") : "-",
                     PPlus=RoofAngle > 3 && RoofAngle <= 10 ? PIPPlusMinus4.ToString("N2") : "-", 
                     PMinus=RoofAngle > 3 && RoofAngle <= 10 ? PIPMinusMinus4.ToString("N2") : "-"
                 },
                new Fig30_4_5_SubReport_ParapetTable1_Fields()
                 {
                     Zone = "Inside Face, Low Eave Corner (p2)", 
                     GCp = EPCGCpMinus3.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"),
                     PPlus=PIPPlusMinus3.ToString("N2"), PMinus=PIPMinusMinus3.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable1_Fields()
                 {
                     Zone = "Inside Face, High Eave Corner (p2)", 
                     GCp = (EPCGCpMinus5 == -1 ? "-" : EPCGCpMinus5.ToString("N2")), 
                     Kp = RoofAngle > 3 && RoofAngle <= 10 ? PIPKp.ToString("N2") : "-",
                     Kpt= RoofAngle > 3 && RoofAngle <= 10 ? ParapetKpt : "-",
                     Qp = RoofAngle > 3 && RoofAngle <= 10 ? PIPQp.ToString("N2") : "-",
                     GCpiPlus = RoofAngle > 3 && RoofAngle <= 10 ? ParapetGCpiPlus.ToString("N2") : "-", 
                     GCpiMinus=RoofAngle > 3 && RoofAngle <= 10 ? ParapetGCpiMinus.ToString("N2") : "-",
                     PPlus=RoofAngle > 3 && RoofAngle <= 10 ? PIPPlusMinus5.ToString("N2") : "-", 
                     PMinus=RoofAngle > 3 && RoofAngle <= 10 ? PIPMinusMinus5.ToString("N2") : "-"
                 },
            };
        }

        /// <summary>
        /// Builds the four rows of the second parapet table. It mirrors the first table's faces:
        /// the outside face takes the negative wall coefficients of zones 4 and 5, and the inside
        /// face takes the positive ones. Kp, Kpt, Qp and the GCpi columns repeat the same values on
        /// every row.
        /// </summary>
        private List<Fig30_4_5_SubReport_ParapetTable2_Fields> GetFig30_4_5_SubReport_ParapetTable2_Fields()
        {
            #region Findings
            //            Zone Name                                Alt Zone Name 
            //p3       Inside Face                                  Interior Zone
            //p3       Inside Face, Corner                          Edge Strip (a), Corner Zone
            //p4       Outside Face                                 End Zone
            //p4       Outside Face, Corner                         Corner Zone 

            //External Values GCp
            // -GCp6with p4
            // -GCp7with p4
            //Internal Values GCpiPlus && GCpiMinus
            // GCpiPlus
            // GCpiMinus
            #endregion

            float PIPPlusMinus6 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpMinus6, ParapetGCpiPlus);
            // Both parapet GCpi values are used once more, so each row shows a P+ from
            // ParapetGCpiPlus and a P− from ParapetGCpiMinus.
            float PIPPlusMinus7 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpMinus7, ParapetGCpiPlus);
            float PIPPlusPlus6 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpPlus6, ParapetGCpiPlus);
            float PIPPlusPlus7 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, EPCGCpPlus7, ParapetGCpiPlus);

            float PIPMinusMinus6 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpMinus6, ParapetGCpiMinus);
            float PIPMinusMinus7 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpMinus7, ParapetGCpiMinus);
            float PIPMinusPlus6 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpPlus6, ParapetGCpiMinus);
            float PIPMinusPlus7 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, EPCGCpPlus7, ParapetGCpiMinus);

            // All four rows are always present. This table has no angle-dependent "-" entries
            // because it only uses wall coefficients, which never hold the -1 placeholder.
            return new List<Fig30_4_5_SubReport_ParapetTable2_Fields>()
            {
                new Fig30_4_5_SubReport_ParapetTable2_Fields()
                 {
                     Zone = "Outside Face (p4)", 
                     GCp = EPCGCpMinus6.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"), 
                     PPlus=PIPPlusMinus6.ToString("N2"), PMinus=PIPMinusMinus6.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable2_Fields()
                 {
                     Zone = "Outside Face, Corner (p4)", 
                     GCp = EPCGCpMinus7.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"),
                     PPlus=PIPPlusMinus7.ToString("N2"), PMinus=PIPMinusMinus7.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable2_Fields()
                 {
                     Zone = "Inside Face, (p3)", 
                     GCp = EPCGCpPlus6.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"), 
                     PPlus=PIPPlusPlus6.ToString("N2"), PMinus=PIPMinusPlus6.ToString("N2")
                 },
                new Fig30_4_5_SubReport_ParapetTable2_Fields()
                 {
                     Zone = "Inside Face, Corner (p3)", 
                     GCp = EPCGCpPlus7.ToString("N2"), Kp = PIPKp.ToString("N2"), Kpt=ParapetKpt, Qp = PIPQp.ToString("N2"),
                     GCpiPlus = ParapetGCpiPlus.ToString("N2"), GCpiMinus=ParapetGCpiMinus.ToString("N2"),
                     PPlus=PIPPlusPlus7.ToString("N2"), PMinus=PIPMinusPlus7.ToString("N2")
                 }
            };
        } 
        #endregion

        #endregion

        #region Point 5-->Worksheet/Problem/Answer: Fig30_4_5_Calculations
        /// <summary>
        /// Runs the whole worksheet in a fixed order. It reads the inputs, matches the roof bracket
        /// rows, sets the parapet values, matches and interpolates the wall tables, and finally
        /// computes the fourteen GCp fields. Each later step reads fields set by an earlier one, so
        /// reordering these blocks would feed zeros into the interpolations.
        /// </summary>
        private void CalculateFieldsValue()
        {
            //Gettting Values from userInput + from Report_FigInput + from wherever you will get it from
            RoofAngle = Convert.ToSingle(GlobalData.F30_4_5_txtRoofAngle.Text);
            // Convert.ToSingle parses with the current culture. An empty or non-numeric box throws
            // FormatException, which nothing in this method catches.
            Figure67AZone1 = Convert.ToSingle(GlobalData.F30_4_5_txt1.Text);
            Figure67AZone2 = Convert.ToSingle(GlobalData.F30_4_5_txt2.Text);
            Figure67AZone3 = Convert.ToSingle(GlobalData.F30_4_5_txt3.Text);
            Figure67AZ2p = Convert.ToSingle(GlobalData.F30_4_5_txt2inch.Text);
            Figure67AZ3p = Convert.ToSingle(GlobalData.F30_4_5_txt3inch.Text);
            Figure65AZone4 = Convert.ToSingle(GlobalData.F30_4_5_txt4.Text);
            Figure65AZone5= Convert.ToSingle(GlobalData.F30_4_5_txt5.Text);
            MinPressue = GlobalData._GlobalReport.MinPressure;
            // A roof angle of exactly 10 still gets 0.9, and 10.5 gets 1. F12_local repeats the
            // same rule for the negative wall coefficients.
            E12_local = (RoofAngle <= 10 ? 0.9f : 1);
            F12_local = (RoofAngle <= 10 ? 0.9f : 1);

            //This is the end of mapping of the variables to proper values: here is where all formulas from excel cells go
            B251 = Figure67AZone1; B263 = Figure67AZone2; B276 = Figure67AZone3; L288 = Figure67AZ2p; S288 = Figure67AZ3p;
            // The trailing arguments 1,2 are used for the roof tables, which carry a header row.
            // The wall tables, which have none, are matched with 1,1. The returned index and
            // index+1 are then read back as the lower and upper bracket areas.
            B251Index_B245_B249 = GlobalData._GlobalReport.GetMatchIndex(B251, this._arrFigure67AZone1_Area,1,2);
            B263Index_B270_B274 = GlobalData._GlobalReport.GetMatchIndex(B263, this._arrFigure67AZone2_Area,1,2);
            B276Index_B270_B274 = GlobalData._GlobalReport.GetMatchIndex(B276, this._arrFigure67AZone3_Area,1,2);
            // B253 is the area on the row after the match and B252 the area on the matched row.
            // Because consecutive rows hold distinct areas, the log difference used as a divisor
            // in the roof interpolations is never zero.
            B253 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone1_Area, B251Index_B245_B249 + 1, 1, 2);
            B252 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone1_Area, B251Index_B245_B249, 1, 2);
            B265 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone2_Area, B263Index_B270_B274 + 1, 1, 2);
            B264 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone2_Area, B263Index_B270_B274, 1,2);
            B278 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone3_Area, B276Index_B270_B274 + 1, 1, 2);
            B277 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone3_Area, B276Index_B270_B274, 1, 2);
            
            //This is the Mapping for Point 3: Parapet Wind Load
            #region Point3:
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F30_4_5_optParapet);
            // The same enclosure index feeds both GCpi values, so they always come from one
            // classification.
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(this.EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(this.EnclosureClassificationSelectedIndex);

            int F30_4_5_chkIncludeDesign = Convert.ToInt32(GlobalData.F30_4_5_chkIncludeDesign.IsChecked);
            ParapetElevation = Convert.ToSingle(GlobalData.F30_4_5_txtParapetElevation.Text);
            float HighestEaveHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);

            // The note uses the same RoofAngle ≤ 10 test as E12_local and F12_local, so the
            // printed statement matches the factor actually applied.
            Page3_B18 = (RoofAngle <= 10 ? "Values of GCp for walls were reduced by 10%" : "");
            // Kzt at the parapet elevation is kept as text, formatted with N2, for the parapet
            // tables' Kpt column.
            ParapetKpt = GlobalData._GlobalReportAP.GetKzt(this.ParapetElevation).ToString("N2");
            // Kp and qp are evaluated at the parapet elevation. PIPQp becomes the velocity
            // pressure in every parapet pressure calculation.
            this.PIPKp = GlobalData.KzatZ_Chapt30(ParapetElevation); 
            this.PIPQp = GlobalData.QzatZ_Chapt30(ParapetElevation);

            #endregion 

            //This is the Mapping for Page 4: Figure 30.4-5-->External Pressure factor-->Walls
            B147 = Figure65AZone4; B159 = Figure65AZone5;
            // The wall tables have no header row, hence the 1,1 arguments. Index and index+1
            // become the lower and upper bracket areas B148/B149 and B160/B161.
            B147Index_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(B147, _arrFigure65AZone4_Area,1,1);
            B159Index_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(B159, _arrFigure65AZone5_Area,1,1);
            B149 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145 + 1, 1,1);
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145,1,1);
            B161 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157 + 1,1,1);
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157,1,1);
            // Column 2 of a wall table is the positive coefficient and column 3 the negative one.
            // The column number passed here is one more than the array index: 2 reads index 1.
            C149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area,2,1);
            C148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area,2,1);
            // Linear interpolation in log area. A worked example for zone 4 with area 100, matched
            // on the 10 row (upper 500): C149 is 0.7 and C148 is 1. Then
            // (0.7−1)/(log500−log10)·(log100−log10)+1 = −0.3/1.699·1+1 ≈ 0.823, which becomes
            // EPCGCpPlus6 ≈ 0.741 after the 0.9 factor.
            C147 = (C149 - C148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + C148;
            C161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area,2,1);
            C160 =GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area,2,1);
            C159 = (C161 - C160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + C160;
            D149 =GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area,3,1);
            D148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area,3,1);
            D147 = (D149 - D148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + D148;
            D161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area,3,1);
            D160 =GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area,3,1);
            D159 = (D161 - D160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + D160;

            //Extert Values in Table
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            // These calls need RoofAngle, L288, S288, the bracket areas, C147/C159, D147/D159 and
            // the factors E12_local and F12_local, all of which are assigned above. That is why
            // they come last.
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpPlus4 = CalculateEPCGCpPlus4();
            EPCGCpPlus5 = CalculateEPCGCpPlus5();
            EPCGCpPlus6 = CalculateEPCGCpPlus6();
            EPCGCpPlus7 = CalculateEPCGCpPlus7();
            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();
            EPCGCpMinus6 = CalculateEPCGCpMinus6();
            EPCGCpMinus7 = CalculateEPCGCpMinus7();
        }

        #region Point5-->Worksheet/Problem/Answer: 2//Roof-->Figure 30.4-5 
        #region Local Variables
        /// <summary>
        /// Row 0 is a header whose entries are the column numbers passed to GetVLookupValue, one
        /// more than the array index. Rows 1–5 hold area breakpoints 1, 10, 100, 500 and 1000 in
        /// index 0. The positive and negative coefficients alternate in pairs for the three
        /// roof-angle ranges.
        /// </summary>
        private float[,] _arrFigure67AZone1_Area = {
                                                { 1,   2,    3,    4,   5,   6,    7},
                                                {1, 0.3f,  -1,  0.3f,  -1.1f, 0.4f, -1.3f},
                                                {10, 0.3f,  -1,  0.3f,  -1.1f, 0.4f, -1.3f},
                                                {100, 0.2f,  -0.9f,  0.2f,  -1.1f, 0.3f, -1.1f},
                                                {500, 0.2f,  -0.9f,  0.2f,  -1.1f, 0.3f, -1.1f},
                                                {1000, 0.2f,  -0.9f,  0.2f,  -1.1f, 0.3f, -1.1f}
                                               }; //Area F249:L255
        private float[,] _arrFigure67AZone2_Area = {
                                                { 1,   2,    3,    4,   5,   6,    7},
                                                {1, 0.3f,  -1.8f,  0.3f,  -1.3f, 0.4f, -1.6f},
                                                {10, 0.3f,  -1.8f,  0.3f,  -1.3f, 0.4f, -1.6f},
                                                {100, 0.2f,  -1.1f,  0.2f,  -1.2f, 0.3f, -1.2f},
                                                {500, 0.2f,  -1.1f,  0.2f,  -1.2f, 0.3f, -1.2f},
                                                {1000, 0.2f,  -1.1f,  0.2f,  -1.2f, 0.3f, -1.2f}
                                               }; //Area F269:L275
        private float[,] _arrFigure67AZone3_Area = {
                                                { 1,   2,    3,    4,   5,   6,    7},
                                                {1, 0.3f,  -2.8f,  0.3f,  -1.8f, 0.4f, -2.9f},
                                                {10, 0.3f,  -2.8f,  0.3f,  -1.8f, 0.4f, -2.9f},
                                                {100, 0.2f,  -1.1f,  0.2f,  -1.2f, 0.3f, -2f},
                                                {500, 0.2f,  -1.1f,  0.2f,  -1.2f, 0.3f, -2f},
                                                {1000, 0.2f,  -1.1f,  0.2f,  -1.2f, 0.3f, -2f}
                                               }; //Area F279:L284
        /// <summary>
        /// Positive coefficient for zone 2', keyed by area with the same header-row layout. Its
        /// single data column sits under header 2.
        /// </summary>
        private float[,] _arrFigure67AZ2p_Area = {
                                                { 1,   2},
                                                {1, 0.3f},
                                                {10, 0.3f},
                                                {100, 0.2f},
                                                {500, 0.2f},
                                                {1000, 0.2f}
                                               }; //Area Q269:R274
        private float[,] _arrFigure67AZ3p_Area = {
                                                { 1,   2},
                                                {1, 0.3f},
                                                {10, 0.3f},
                                                {100, 0.2f},
                                                {500, 0.2f},
                                                {1000, 0.2f}
                                               }; //Area Q279:R284
        /// <summary>
        /// Negative coefficient for zone 2'. With a header 2 column, a 50 ft² area interpolates
        /// between -1.6 at 10 and -1.5 at 100.
        /// </summary>
        private float[,] _arrFigure67AZ2pMinus_Area = {
                                                { 1,   2},
                                                {1, -1.6f},
                                                {10, -1.6f},
                                                {100, -1.5f},
                                                {500, -1.5f},
                                                {1000, -1.5f}
                                               }; //Area Q269:R274
        private float[,] _arrFigure67AZ3pMinus_Area = {
                                                { 1,   2},
                                                {1, -2.6f},
                                                {10, -2.6f},
                                                {100, -1.6f},
                                                {500, -1.6f},
                                                {1000, -1.6f}
                                               }; //Area Q279:R284
        #endregion

        #region Point5-->Worksheet/Problem/Answer: 4//wall-->Figure 30.4-5

        #region Local Variables
        /// <summary>
        /// Each row holds area, positive coefficient and negative coefficient, with no header row.
        /// The rows are therefore read with the 1,1 arguments and columns 2 and 3. Breakpoints run
        /// 1, 10, 500, 1000 and 10000.
        /// </summary>
        private float[,] _arrFigure65AZone4_Area = {
                                                {1, 1,  -1.1f},
                                                {10, 1,  -1.1f},
                                                {500, 0.7f,  -0.8f},
                                                {1000, 0.7f,  -0.8f},
                                                {10000, 0.7f,  -0.8f}
                                               }; //Area F141:H145
        private float[,] _arrFigure65AZone5_Area = {
                                                {1, 1,  -1.4f},
                                                {10, 1,  -1.4f},
                                                {500, 0.7f,  -0.8f},
                                                {1000, 0.7f,  -0.8f},
                                                {10000, 0.7f,  -0.8f}
                                               }; //Area F153:H157
        #endregion
        #endregion
        #endregion

        #region Point5-->Worksheet/Problem/Answer: 2//Roof-->Figure 30.4-5 --> External Pressure factor-->Zone 1
        /// <summary>
        /// Interpolates zone 1's positive GCp in each of the three angle columns, then picks one by
        /// RoofAngle. A worked example: area 50, matched on the 10 row, with RoofAngle 5 selects
        /// the middle column, giving (0.2−0.3)/(2−1)·(1.699−1)+0.3 ≈ 0.230.
        /// </summary>
        private float CalculateEPCGCpPlus1()
        {
            // The value on the last (1000) row. It is used whenever the area is 1000 or more, so
            // no bracketing beyond the table is attempted.
            float Zone1Col2 = _arrFigure67AZone1_Area[5, 1];
            // The header row turns array index 1 into column number 2 for GetVLookupValue. Index 3
            // becomes 4 and index 5 becomes 6.
            int Zone1Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZone1_Area[0, 1]);
            float Zone1Col4 = _arrFigure67AZone1_Area[5, 3];
            int Zone1Col4TempHorizontal = Convert.ToInt32(this._arrFigure67AZone1_Area[0, 3]);
            float Zone1Col6 = _arrFigure67AZone1_Area[5, 5];
            int Zone1Col6TempHorizontal = Convert.ToInt32(this._arrFigure67AZone1_Area[0, 5]);

            float TempUpper_Area2 = GlobalData._GlobalReport.GetVLookupValue(this.B253, this._arrFigure67AZone1_Area, Zone1Col2TempHorizontal, 2);
            float TempLower_Area2 = GlobalData._GlobalReport.GetVLookupValue(this.B252, this._arrFigure67AZone1_Area, Zone1Col2TempHorizontal, 2);
            // The same log-area formula as the wall interpolation, applied to the zone 1 bracket
            // areas B252/B253 read from this column.
            float Zone1Col2_Interpolated = (B251 < 1000) ? (TempUpper_Area2 - TempLower_Area2) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + TempLower_Area2 : Zone1Col2;
            float TempUpper_Area4 = GlobalData._GlobalReport.GetVLookupValue(this.B253, this._arrFigure67AZone1_Area, Zone1Col4TempHorizontal, 2);
            float TempLower_Area4 = GlobalData._GlobalReport.GetVLookupValue(this.B252, this._arrFigure67AZone1_Area, Zone1Col4TempHorizontal, 2);
            float Zone1Col4_Interpolated = (B251 < 1000) ? (TempUpper_Area4 - TempLower_Area4) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + TempLower_Area4 : Zone1Col4;
            float TempUpper_Area6 = GlobalData._GlobalReport.GetVLookupValue(this.B253, this._arrFigure67AZone1_Area, Zone1Col6TempHorizontal, 2);
            float TempLower_Area6 = GlobalData._GlobalReport.GetVLookupValue(this.B252, this._arrFigure67AZone1_Area, Zone1Col6TempHorizontal, 2);
            float Zone1Col6_Interpolated = (B251 < 1000) ? (TempUpper_Area6 - TempLower_Area6) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + TempLower_Area6 : Zone1Col6;
            // Below 3 selects the first column, 3 up to 10 the middle one and above 10 the last.
            // An angle of exactly 3 therefore takes the middle column here.
            float Zone1=(RoofAngle < 3) ? Zone1Col2_Interpolated : (RoofAngle <= 10) ? Zone1Col4_Interpolated : Zone1Col6_Interpolated;            
            return Zone1;
        }
        /// <summary>
        /// Zone 2 counterpart of CalculateEPCGCpPlus1. It reads _arrFigure67AZone2_Area with
        /// bracket areas B264/B265 and uses the same angle thresholds.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            float Zone2Col2 = _arrFigure67AZone2_Area[5, 1];
            int Zone2Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZone2_Area[0, 1]);
            float Zone2Col4 = _arrFigure67AZone2_Area[5, 3];
            int Zone2Col4TempHorizontal = Convert.ToInt32(this._arrFigure67AZone2_Area[0, 3]);
            float Zone2Col6 = _arrFigure67AZone2_Area[5, 5];
            int Zone2Col6TempHorizontal = Convert.ToInt32(this._arrFigure67AZone2_Area[0, 5]);

            float TempUpper_Area2 = GlobalData._GlobalReport.GetVLookupValue(this.B265, this._arrFigure67AZone2_Area, Zone2Col2TempHorizontal, 2);
            float TempLower_Area2 = GlobalData._GlobalReport.GetVLookupValue(this.B264, this._arrFigure67AZone2_Area, Zone2Col2TempHorizontal, 2);
            float Zone2Col2_Interpolated = (B263 < 1000) ? (TempUpper_Area2 - TempLower_Area2) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + TempLower_Area2 : Zone2Col2;
            float TempUpper_Area4 = GlobalData._GlobalReport.GetVLookupValue(this.B265, this._arrFigure67AZone2_Area, Zone2Col4TempHorizontal, 2);
            float TempLower_Area4 = GlobalData._GlobalReport.GetVLookupValue(this.B264, this._arrFigure67AZone2_Area, Zone2Col4TempHorizontal, 2);
            float Zone2Col4_Interpolated = (B263 < 1000) ? (TempUpper_Area4 - TempLower_Area4) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + TempLower_Area4 : Zone2Col4;
            float TempUpper_Area6 = GlobalData._GlobalReport.GetVLookupValue(this.B265, this._arrFigure67AZone2_Area, Zone2Col6TempHorizontal, 2);
            float TempLower_Area6 = GlobalData._GlobalReport.GetVLookupValue(this.B264, this._arrFigure67AZone2_Area, Zone2Col6TempHorizontal, 2);
            float Zone2Col6_Interpolated = (B263 < 1000) ? (TempUpper_Area6 - TempLower_Area6) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + TempLower_Area6 : Zone2Col6;
            float Zone2=(RoofAngle < 3) ? Zone2Col2_Interpolated : (RoofAngle <= 10) ? Zone2Col4_Interpolated : Zone2Col6_Interpolated;            
            return Zone2;
        }
        /// <summary>
        /// Zone 3 counterpart of CalculateEPCGCpPlus1, using _arrFigure67AZone3_Area and bracket
        /// areas B277/B278. An area of 1000 or more takes the 1000 row, for example 0.2 in the
        /// middle column.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            float Zone3Col2 = _arrFigure67AZone3_Area[5, 1];
            int Zone3Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZone3_Area[0, 1]);
            float Zone3Col4 = _arrFigure67AZone3_Area[5, 3];
            int Zone3Col4TempHorizontal = Convert.ToInt32(this._arrFigure67AZone3_Area[0, 3]);
            float Zone3Col6 = _arrFigure67AZone3_Area[5, 5];
            int Zone3Col6TempHorizontal = Convert.ToInt32(this._arrFigure67AZone3_Area[0, 5]);

            float TempUpper_Area2 = GlobalData._GlobalReport.GetVLookupValue(this.B278, this._arrFigure67AZone3_Area, Zone3Col2TempHorizontal, 2);
            float TempLower_Area2 = GlobalData._GlobalReport.GetVLookupValue(this.B277, this._arrFigure67AZone3_Area, Zone3Col2TempHorizontal, 2);
            float Zone3Col2_Interpolated = (B276 < 1000) ? (TempUpper_Area2 - TempLower_Area2) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + TempLower_Area2 : Zone3Col2;
            float TempUpper_Area4 = GlobalData._GlobalReport.GetVLookupValue(this.B278, this._arrFigure67AZone3_Area, Zone3Col4TempHorizontal, 2);
            float TempLower_Area4 = GlobalData._GlobalReport.GetVLookupValue(this.B277, this._arrFigure67AZone3_Area, Zone3Col4TempHorizontal, 2);
            float Zone3Col4_Interpolated = (B276 < 1000) ? (TempUpper_Area4 - TempLower_Area4) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + TempLower_Area4 : Zone3Col4;
            float TempUpper_Area6 = GlobalData._GlobalReport.GetVLookupValue(this.B278, this._arrFigure67AZone3_Area, Zone3Col6TempHorizontal, 2);
            float TempLower_Area6 = GlobalData._GlobalReport.GetVLookupValue(this.B277, this._arrFigure67AZone3_Area, Zone3Col6TempHorizontal, 2);
            float Zone3Col6_Interpolated = (B276 < 1000) ? (TempUpper_Area6 - TempLower_Area6) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + TempLower_Area6 : Zone3Col6;
            float Zone3=(RoofAngle < 3) ? Zone3Col2_Interpolated : (RoofAngle <= 10) ? Zone3Col4_Interpolated : Zone3Col6_Interpolated;            
            return Zone3;
        }

        /// <summary>
        /// Positive GCp for zone 2'. It finds its own bracket rows for L288 in the single-column
        /// table instead of using fields, interpolates in log area and returns -1 when the angle is
        /// outside the 3–10 range.
        /// </summary>
        private float CalculateEPCGCpPlus4()
        {
            float Col2 = _arrFigure67AZ2p_Area[5, 1];
            int Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZ2p_Area[0, 1]);

            // Here the match index and bracket areas are locals computed from L288. No field set
            // in CalculateFieldsValue is needed apart from L288 and RoofAngle.
            int TempMatchIndexZ2p = GlobalData._GlobalReport.GetMatchIndex(L288, this._arrFigure67AZ2p_Area,1,2);
            float TempUpper_ZP2 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2p_Area, TempMatchIndexZ2p + 1, 1, 2);
            float TempLower_ZP2 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2p_Area, TempMatchIndexZ2p, 1, 2);

            float TempUpper_Area = GlobalData._GlobalReport.GetVLookupValue(TempUpper_ZP2, this._arrFigure67AZ2p_Area, Col2TempHorizontal, 2);
            float TempLower_Area = GlobalData._GlobalReport.GetVLookupValue(TempLower_ZP2, this._arrFigure67AZ2p_Area, Col2TempHorizontal, 2);
            float Col2Value = L288 < 1000 ? (TempUpper_Area - TempLower_Area) / (GlobalData._GlobalReport.GetLog(TempUpper_ZP2) - GlobalData._GlobalReport.GetLog(TempLower_ZP2)) * (GlobalData._GlobalReport.GetLog(L288) - GlobalData._GlobalReport.GetLog(TempLower_ZP2)) + TempLower_Area : Col2;
            
            // -1 is the placeholder that the table builders replace with "-". The interpolation
            // above still runs for any angle, but its result is discarded outside 3 < RoofAngle ≤
            // 10.
            return (RoofAngle > 3 && RoofAngle <= 10 ? Col2Value : -1);
        }
        /// <summary>
        /// Zone 3' counterpart of CalculateEPCGCpPlus4, working on S288 and _arrFigure67AZ3p_Area.
        /// It returns -1 under the same angle test.
        /// </summary>
        private float CalculateEPCGCpPlus5()
        {
            float Col2 = _arrFigure67AZ3p_Area[5, 1];
            int Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZ3p_Area[0, 1]);

            int TempMatchIndexZ2p = GlobalData._GlobalReport.GetMatchIndex(S288, this._arrFigure67AZ3p_Area, 1, 2);
            float TempUpper_ZP2 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3p_Area, TempMatchIndexZ2p + 1, 1, 2);
            float TempLower_ZP2 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3p_Area, TempMatchIndexZ2p, 1, 2);

            float TempUpper_Area = GlobalData._GlobalReport.GetVLookupValue(TempUpper_ZP2, this._arrFigure67AZ3p_Area, Col2TempHorizontal, 2);
            float TempLower_Area = GlobalData._GlobalReport.GetVLookupValue(TempLower_ZP2, this._arrFigure67AZ3p_Area, Col2TempHorizontal, 2);
            float Col2Value = S288 < 1000 ? (TempUpper_Area - TempLower_Area) / (GlobalData._GlobalReport.GetLog(TempUpper_ZP2) - GlobalData._GlobalReport.GetLog(TempLower_ZP2)) * (GlobalData._GlobalReport.GetLog(S288) - GlobalData._GlobalReport.GetLog(TempLower_ZP2)) + TempLower_Area : Col2;

            return (RoofAngle > 3 && RoofAngle <= 10 ? Col2Value : -1);
        }

        #endregion

        #region Point5-->Worksheet/Problem/Answer: 4//wall-->Figure 30.4-5-->External Pressure factor-->Walls
        /// <summary>
        /// Zone 4 positive wall GCp: the interpolated C147 times E12_local. For example, 0.823 ×
        /// 0.9 ≈ 0.741 when RoofAngle is at most 10.
        /// </summary>
        private float CalculateEPCGCpPlus6()
        {
            return (C147* E12_local);
        }
        /// <summary>
        /// Zone 5 positive wall GCp: C159 scaled by E12_local, which uses the same 0.9/1 rule.
        /// </summary>
        private float CalculateEPCGCpPlus7()
        {
            return (C159* E12_local);
        }
        #endregion

        #region Point5-->Worksheet/Problem/Answer: 2//Roof-->Figure 30.4-5 --> External Pressure factor-->Zone 1        
        /// <summary>
        /// Negative counterpart of CalculateEPCGCpPlus1, reading the columns under headers 3, 5 and
        /// 7. With area 50 and RoofAngle 5, the middle column holds -1.1 at both 10 and 100, so the
        /// result is -1.1.
        /// </summary>
        private float CalculateEPCGCpMinus1()
        {
            float Zone1Col3 = _arrFigure67AZone1_Area[5, 2];
            int Zone1Col3TempHorizontal = Convert.ToInt32(this._arrFigure67AZone1_Area[0, 2]);
            float Zone1Col5 = _arrFigure67AZone1_Area[5, 4];
            int Zone1Col5TempHorizontal = Convert.ToInt32(this._arrFigure67AZone1_Area[0, 4]);
            float Zone1Col7 = _arrFigure67AZone1_Area[5, 6];
            int Zone1Col7TempHorizontal = Convert.ToInt32(this._arrFigure67AZone1_Area[0, 6]);

            float TempUpper_Area3 = GlobalData._GlobalReport.GetVLookupValue(this.B253, this._arrFigure67AZone1_Area, Zone1Col3TempHorizontal, 2);
            float TempLower_Area3 = GlobalData._GlobalReport.GetVLookupValue(this.B252, this._arrFigure67AZone1_Area, Zone1Col3TempHorizontal, 2);
            float Zone1Col3_Interpolated = (B251 < 1000) ? (TempUpper_Area3 - TempLower_Area3) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + TempLower_Area3 : Zone1Col3;
            float TempUpper_Area5 = GlobalData._GlobalReport.GetVLookupValue(this.B253, this._arrFigure67AZone1_Area, Zone1Col5TempHorizontal, 2);
            float TempLower_Area5 = GlobalData._GlobalReport.GetVLookupValue(this.B252, this._arrFigure67AZone1_Area, Zone1Col5TempHorizontal, 2);
            float Zone1Col5_Interpolated = (B251 < 1000) ? (TempUpper_Area5 - TempLower_Area5) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + TempLower_Area5 : Zone1Col5;
            float TempUpper_Area7 = GlobalData._GlobalReport.GetVLookupValue(this.B253, this._arrFigure67AZone1_Area, Zone1Col7TempHorizontal, 2);
            float TempLower_Area7 = GlobalData._GlobalReport.GetVLookupValue(this.B252, this._arrFigure67AZone1_Area, Zone1Col7TempHorizontal, 2);
            float Zone1Col7_Interpolated = (B251 < 1000) ? (TempUpper_Area7 - TempLower_Area7) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + TempLower_Area7 : Zone1Col7;
            // Here the first column covers angles up to and including 3, and 3 up to 10 uses the
            // middle column, so an angle of exactly 3 takes the first negative column.
            float Zone1=(RoofAngle <= 3) ? Zone1Col3_Interpolated : (RoofAngle <= 10) ? Zone1Col5_Interpolated : Zone1Col7_Interpolated;            
            return Zone1;
        }
        /// <summary>
        /// Zone 2 negative GCp, with the same column choice and thresholds as
        /// CalculateEPCGCpMinus1, applied to _arrFigure67AZone2_Area and B264/B265.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float Zone2Col3 = _arrFigure67AZone2_Area[5, 2];
            int Zone2Col3TempHorizontal = Convert.ToInt32(this._arrFigure67AZone2_Area[0, 2]);
            float Zone2Col5 = _arrFigure67AZone2_Area[5, 4];
            int Zone2Col5TempHorizontal = Convert.ToInt32(this._arrFigure67AZone2_Area[0, 4]);
            float Zone2Col7 = _arrFigure67AZone2_Area[5, 6];
            int Zone2Col7TempHorizontal = Convert.ToInt32(this._arrFigure67AZone2_Area[0, 6]);

            float TempUpper_Area3 = GlobalData._GlobalReport.GetVLookupValue(this.B265, this._arrFigure67AZone2_Area, Zone2Col3TempHorizontal, 2);
            float TempLower_Area3 = GlobalData._GlobalReport.GetVLookupValue(this.B264, this._arrFigure67AZone2_Area, Zone2Col3TempHorizontal, 2);
            float Zone2Col3_Interpolated = (B263 < 1000) ? (TempUpper_Area3 - TempLower_Area3) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + TempLower_Area3 : Zone2Col3;
            float TempUpper_Area5 = GlobalData._GlobalReport.GetVLookupValue(this.B265, this._arrFigure67AZone2_Area, Zone2Col5TempHorizontal, 2);
            float TempLower_Area5 = GlobalData._GlobalReport.GetVLookupValue(this.B264, this._arrFigure67AZone2_Area, Zone2Col5TempHorizontal, 2);
            float Zone2Col5_Interpolated = (B263 < 1000) ? (TempUpper_Area5 - TempLower_Area5) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + TempLower_Area5 : Zone2Col5;
            float TempUpper_Area7 = GlobalData._GlobalReport.GetVLookupValue(this.B265, this._arrFigure67AZone2_Area, Zone2Col7TempHorizontal, 2);
            float TempLower_Area7 = GlobalData._GlobalReport.GetVLookupValue(this.B264, this._arrFigure67AZone2_Area, Zone2Col7TempHorizontal, 2);
            float Zone2Col7_Interpolated = (B263 < 1000) ? (TempUpper_Area7 - TempLower_Area7) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + TempLower_Area7 : Zone2Col7;
            float Zone2=(RoofAngle <= 3) ? Zone2Col3_Interpolated : (RoofAngle <= 10) ? Zone2Col5_Interpolated : Zone2Col7_Interpolated;            
            return Zone2;
        }
        /// <summary>
        /// Zone 3 negative GCp. For example, an area of 2000 with RoofAngle 15 skips interpolation
        /// and returns the 1000-row value in the last column, -2.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            float Zone3Col3 = _arrFigure67AZone3_Area[5, 2];
            int Zone3Col3TempHorizontal = Convert.ToInt32(this._arrFigure67AZone3_Area[0, 2]);
            float Zone3Col5 = _arrFigure67AZone3_Area[5, 4];
            int Zone3Col5TempHorizontal = Convert.ToInt32(this._arrFigure67AZone3_Area[0, 4]);
            float Zone3Col7 = _arrFigure67AZone3_Area[5, 6];
            int Zone3Col7TempHorizontal = Convert.ToInt32(this._arrFigure67AZone3_Area[0, 6]);

            float TempUpper_Area3 = GlobalData._GlobalReport.GetVLookupValue(this.B278, this._arrFigure67AZone3_Area, Zone3Col3TempHorizontal, 2);
            float TempLower_Area3 = GlobalData._GlobalReport.GetVLookupValue(this.B277, this._arrFigure67AZone3_Area, Zone3Col3TempHorizontal, 2);
            float Zone3Col3_Interpolated = (B276 < 1000) ? (TempUpper_Area3 - TempLower_Area3) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + TempLower_Area3 : Zone3Col3;
            float TempUpper_Area5 = GlobalData._GlobalReport.GetVLookupValue(this.B278, this._arrFigure67AZone3_Area, Zone3Col5TempHorizontal, 2);
            float TempLower_Area5 = GlobalData._GlobalReport.GetVLookupValue(this.B277, this._arrFigure67AZone3_Area, Zone3Col5TempHorizontal, 2);
            float Zone3Col5_Interpolated = (B276 < 1000) ? (TempUpper_Area5 - TempLower_Area5) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + TempLower_Area5 : Zone3Col5;
            float TempUpper_Area7 = GlobalData._GlobalReport.GetVLookupValue(this.B278, this._arrFigure67AZone3_Area, Zone3Col7TempHorizontal, 2);
            float TempLower_Area7 = GlobalData._GlobalReport.GetVLookupValue(this.B277, this._arrFigure67AZone3_Area, Zone3Col7TempHorizontal, 2);
            float Zone3Col7_Interpolated = (B276 < 1000) ? (TempUpper_Area7 - TempLower_Area7) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + TempLower_Area7 : Zone3Col7;
            float Zone3=(RoofAngle <= 3) ? Zone3Col3_Interpolated : (RoofAngle <= 10) ? Zone3Col5_Interpolated : Zone3Col7_Interpolated;            
            return Zone3;
        }

        /// <summary>
        /// Negative GCp for zone 2', read from its own negative table. A worked example: area 50
        /// with RoofAngle 5 gives (−1.5+1.6)/(2−1)·(1.699−1)−1.6 ≈ −1.530.
        /// </summary>
        private float CalculateEPCGCpMinus4()
        {
            float Area2p = L288;

            float Col2 = _arrFigure67AZ2pMinus_Area[5, 1];
            int Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZ2pMinus_Area[0, 1]);

            int TempMatchIndexZ2p = GlobalData._GlobalReport.GetMatchIndex(Area2p, this._arrFigure67AZ2pMinus_Area, 1, 2);
            float TempUpper_ZP2 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2pMinus_Area, TempMatchIndexZ2p + 1, 1, 2);
            float TempLower_ZP2 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2pMinus_Area, TempMatchIndexZ2p, 1, 2);

            float TempUpper_Area = GlobalData._GlobalReport.GetVLookupValue(TempUpper_ZP2, this._arrFigure67AZ2pMinus_Area, Col2TempHorizontal, 2);
            float TempLower_Area = GlobalData._GlobalReport.GetVLookupValue(TempLower_ZP2, this._arrFigure67AZ2pMinus_Area, Col2TempHorizontal, 2);
            float Col2Value = Area2p < 1000 ? (TempUpper_Area - TempLower_Area) / (GlobalData._GlobalReport.GetLog(TempUpper_ZP2) - GlobalData._GlobalReport.GetLog(TempLower_ZP2)) * (GlobalData._GlobalReport.GetLog(Area2p) - GlobalData._GlobalReport.GetLog(TempLower_ZP2)) + TempLower_Area : Col2;
            
            // The same -1 placeholder as CalculateEPCGCpPlus4, so the positive and negative 2'
            // values appear or disappear together.
            return (RoofAngle > 3 && RoofAngle <= 10 ? Col2Value : -1);
        }
        /// <summary>
        /// Zone 3' counterpart of CalculateEPCGCpMinus4, using S288 and _arrFigure67AZ3pMinus_Area.
        /// It also returns -1 outside the 3–10 range.
        /// </summary>
        private float CalculateEPCGCpMinus5()
        {
            float Area3p = S288;

            float Col2 = _arrFigure67AZ3pMinus_Area[5, 1];
            int Col2TempHorizontal = Convert.ToInt32(this._arrFigure67AZ3pMinus_Area[0, 1]);

            int TempMatchIndexZ3p = GlobalData._GlobalReport.GetMatchIndex(Area3p, this._arrFigure67AZ3pMinus_Area, 1, 2);
            float TempUpper_ZP3 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3pMinus_Area, TempMatchIndexZ3p + 1, 1, 2);
            float TempLower_ZP3 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3pMinus_Area, TempMatchIndexZ3p, 1, 2);

            float TempUpper_Area = GlobalData._GlobalReport.GetVLookupValue(TempUpper_ZP3, this._arrFigure67AZ3pMinus_Area, Col2TempHorizontal, 2);
            float TempLower_Area = GlobalData._GlobalReport.GetVLookupValue(TempLower_ZP3, this._arrFigure67AZ3pMinus_Area, Col2TempHorizontal, 2);
            float Col2Value = Area3p < 1000 ? (TempUpper_Area - TempLower_Area) / (GlobalData._GlobalReport.GetLog(TempUpper_ZP3) - GlobalData._GlobalReport.GetLog(TempLower_ZP3)) * (GlobalData._GlobalReport.GetLog(Area3p) - GlobalData._GlobalReport.GetLog(TempLower_ZP3)) + TempLower_Area : Col2;
            
            return (RoofAngle > 3 && RoofAngle <= 10 ? Col2Value : -1);
        }
        #endregion

        #region Point5-->Worksheet/Problem/Answer: 4//wall-->Figure 30.4-5-->External Pressure factor-->Walls
        /// <summary>
        /// Zone 4 negative wall GCp: the interpolated D147 scaled by F12_local. For example, a D147
        /// of -1.1 becomes -0.99 when RoofAngle is at most 10.
        /// </summary>
        private float CalculateEPCGCpMinus6()
        {
            return D147*F12_local;
        }
        /// <summary>
        /// Zone 5 negative wall GCp: D159 scaled by F12_local, with the same 0.9/1 rule.
        /// </summary>
        private float CalculateEPCGCpMinus7()
        {
            return D159*F12_local;
        }
        #endregion
        #endregion

    
    }

}
