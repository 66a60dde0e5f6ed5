/*
 * Builds a wind-pressure report for roof zones 1 to 5 and for parapets, and feeds it to a WinForms
 * ReportViewer. GetReportData first runs CalculateFieldsValue, which reads the roof angle, the
 * zone areas and the parapet inputs from GlobalData. It interpolates external pressure
 * coefficients from the five area tables at the bottom of the class and stores them in the EPCGCp
 * fields. GetReportData then sets the main report parameters and fills four row lists from those
 * fields. Those lists stay in fields, because LocalReport_SubreportProcessing hands them to the
 * subreports later, while the report renders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.FigInternal_Pressure;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig30_4_4
{
    public class Fig30_4_4 : IReport
    {
        #region Declarations

        /// <summary>
        /// Roof angle in degrees, from the roof-angle text box. It picks which column pair of the
        /// zone 1 to 3 tables is used, and values of 10 or less turn on the 0.9 wall factor.
        /// </summary>
        float MinPressue;
        float RoofAngle;
        /// <summary>
        /// Tributary areas typed for zones 1 to 3. They are looked up in _arrFig66Zone1_Area to
        /// _arrFig66Zone3_Area, and they are also shown in the Area column of the external
        /// coefficient subreport.
        /// </summary>
        float Figure66Zone1;
        float Figure66Zone2;
        float Figure66Zone3;
        /// <summary>
        /// Tributary areas typed for zones 4 and 5. They are looked up in the two five-row tables
        /// _arrFigure65AZone4_Area and _arrFigure65AZone5_Area.
        /// </summary>
        float Figure65AZone4;
        float Figure65AZone5;

        /// <summary>
        /// Intermediate results of the interpolation. B212, B224, B236, B147 and B159 hold the
        /// input areas of zones 1, 2, 3, 4 and 5. The pairs B213/B214, B225/B226, B237/B238,
        /// B148/B149 and B160/B161 hold the table areas at the matched row and the row after it.
        /// The C values are zone 4 and 5 positive coefficients and the D values are their negative
        /// coefficients. E12_local and F12_local are the factors of 0.9 or 1 applied to the zone 4
        /// and 5 results.
        /// </summary>
        float E12_local = 0, F12_local = 0, B212 = 0, B224 = 0, B236 = 0, B214 = 0, B213 = 0, B226 = 0, B225 = 0,
            B149 = 0, B148 = 0, B147 = 0, B161 = 0, B160 = 0, B159 = 0, C149 = 0, C148 = 0, C147 = 0,
            C161 = 0, C160 = 0, C159 = 0, D149 = 0, D148 = 0, D147 = 0, D161 = 0, D160 = 0, D159 = 0,
            B238 = 0, B237 = 0;
        /// <summary>
        /// Results of KzatZ_Chapt30 and QzatZ_Chapt30 at the parapet elevation. PIPQp is the
        /// pressure term passed to every parapet row's CalculatePPlus and CalculatePMinus call.
        /// </summary>
        float PIPKp = 0, PIPQp = 0;
        /// <summary>
        /// Row indices returned by GetMatchIndex for each zone's area. Each index and the index
        /// after it locate the two table rows that the interpolation runs between.
        /// </summary>
        int B212Index_B206_B210, B224Index_B218_B222, B159Index_B153_B157, B147Index_B141_B145, B236Index_B230_B234;
        /// <summary>
        /// Formatted result of GetKzt at the parapet elevation, shown in the Kpt column of both
        /// parapet tables. It stays "0" until CalculateFieldsValue runs.
        /// </summary>
        string ParapetKpt = "0";
        /// <summary>
        /// Note shown on page 3 when the zone 4 and 5 coefficients were scaled by 0.9. It is empty
        /// when the roof angle is above 10.
        /// </summary>
        string Page3_B18 = "";

        /// <summary>
        /// Final GCp values, one positive and one negative per zone 1 to 5, set at the end of
        /// CalculateFieldsValue. All four list builders read them, so they must be computed before
        /// any list is built. ParapetGCpiPlus and ParapetGCpiMinus come from the selected parapet
        /// enclosure option.
        /// </summary>
        float EPCGCpPlus1 = 0, EPCGCpPlus2 = 0, EPCGCpPlus3 = 0, EPCGCpPlus4 = 0, EPCGCpPlus5 = 0, EPCGCpMinus1 = 0, EPCGCpMinus2 = 0,
        EPCGCpMinus3 = 0, EPCGCpMinus4 = 0, EPCGCpMinus5 = 0, ParapetGCpiPlus = 0, ParapetGCpiMinus = 0;
        /// <summary>
        /// Index of the checked button in the parapet option group. The same index chooses both the
        /// GCpi pair and the label shown in the EnclosureClassification parameter.
        /// </summary>
        int EnclosureClassificationSelectedIndex, ParapetHeight;

        /// <summary>
        /// Row lists for the subreports. They are kept as fields because the SubreportProcessing
        /// handler runs after GetReportData returns, and it can only reach them here.
        /// </summary>
        List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        List<Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields> objFig30_4_4_SubReport_ExternalPressureCoefficient;

        List<Fig30_4_4_SubReport_DesignWindPressure_Fields> objFig30_4_4_SubReport_DesignWindPressure_Fields;
        List<Fig30_4_4_SubReport_ParapetTable1_Fields> objFig30_4_4_SubReport_ParapetTable1_Fields;
        List<Fig30_4_4_SubReport_ParapetTable2_Fields> objFig30_4_4_SubReport_ParapetTable2_Fields;

        #endregion

        #region IReport Member

        /// <summary>
        /// Entry point of the report: fills the viewer's LocalReport with its definition, its
        /// parameters and its subreport data. The order matters here. CalculateFieldsValue must run
        /// before any parameter or list that uses its fields, and the lists must be filled before
        /// the viewer renders and raises SubreportProcessing.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // Embedded resource name of the report definition. It must match the resource's
            // namespace-qualified name in the assembly, or the viewer finds no layout.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_4_4.Fig30_4_4.rdlc";

            // Sets every coefficient, index and parapet field. The GCpi parameters, the Page3_B18
            // note and all four row lists below depend on it.
            CalculateFieldsValue();

            Fig30_4_4_Report_Parameters objFig30_4_4_Report_Parameters = new Fig30_4_4_Report_Parameters();

            // Each value is turned into text because a ReportParameter carries string values.
            ReportParameter expCategory = new ReportParameter("expCategory", objFig30_4_4_Report_Parameters.ExposureCategory.ToString());
            ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig30_4_4_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter alpha = new ReportParameter("alpha", objFig30_4_4_Report_Parameters.Alpha.ToString());
            ReportParameter zg = new ReportParameter("zg", objFig30_4_4_Report_Parameters.Zg.ToString());
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objFig30_4_4_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter category = new ReportParameter("category", objFig30_4_4_Report_Parameters.Category.ToString());
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objFig30_4_4_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter airDensity = new ReportParameter("airDensity", objFig30_4_4_Report_Parameters.AirDensity.ToString());
            ReportParameter constant = new ReportParameter("constant", objFig30_4_4_Report_Parameters.Constant.ToString());
            ReportParameter kh = new ReportParameter("kh", objFig30_4_4_Report_Parameters.Kh.ToString());
            ReportParameter kd = new ReportParameter("kd", objFig30_4_4_Report_Parameters.Kd.ToString());
            ReportParameter qh = new ReportParameter("qh", objFig30_4_4_Report_Parameters.qh.ToString());
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objFig30_4_4_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter kzth = new ReportParameter("kzth", objFig30_4_4_Report_Parameters.Kzth.ToString());
            ReportParameter topography = new ReportParameter("topography", objFig30_4_4_Report_Parameters.Topography.ToString());
            ReportParameter unitLabel = new ReportParameter("unitLabel", objFig30_4_4_Report_Parameters.UnitLabel.ToString());
            ReportParameter HasParapet = new ReportParameter("HasParapet", objFig30_4_4_Report_Parameters.HasParapet);
            ReportParameter ParapetElevation = new ReportParameter("ParapetElevation", objFig30_4_4_Report_Parameters.ParapetElevation);
            // The label is derived from the same selected index that set ParapetGCpiPlus and
            // ParapetGCpiMinus in CalculateFieldsValue, so the label and the numbers on the report
            // agree.
            ReportParameter EnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            // The local variable shares its name with the field, so "this." is needed to read the
            // field's value.
            ReportParameter ParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", this.ParapetGCpiPlus.ToString("N2"));
            ReportParameter ParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", this.ParapetGCpiMinus.ToString("N2"));

            // Topography values for the terrain section. Lengths get a " ft" suffix, while the
            // ratios and the K factors are printed as bare numbers with two decimals.
            AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
            ReportParameter Lh = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter Hlh = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter K1 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter X = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter Xlh = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter K2 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter Zlh = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
            ReportParameter K3h = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter K2Label = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);
            ReportParameter Aog_label = new ReportParameter("Aog_label", GlobalData._GlobalReportAP.Aog_label);
            ReportParameter Vi_label = new ReportParameter("Vi_label", GlobalData._GlobalReportAP.Vi_label);
            // Aog and Vi are printed with no decimals ("N0"), unlike the other numbers here, which
            // use two.
            ReportParameter Aog = new ReportParameter("Aog", GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter Vi = new ReportParameter("Vi", GlobalData._GlobalReportAP.Vi.ToString("N0"));
            ReportParameter Page2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter Page2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            // Named differently from the Page3_B18 field so that the field's note text can be
            // passed as the value.
            ReportParameter Page3_B18_Parameter = new ReportParameter("Page3_B18", Page3_B18);

            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
            // Fixed text that the report layout prints around the design pressure equation.
            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            ReportParameter equation = new ReportParameter("equation", ": qh" + "[(GCp) – (GCpi)]");

            // The parameter strings are already built, so this object is no longer referenced.
            objFig30_4_4_Report_Parameters = null;

            // Every name in this array must be declared as a parameter in the report definition,
            // or SetParameters fails.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] {expCategory, exposureCategoryConstant,
                alpha, zg, basicWindSpeed, category, meanRoofHeight, airDensity, constant,kh, kd, qh, meanSeaLevel, kzth,
                topography, unitLabel, ParapetElevation,HasParapet, EnclosureClassification,ParapetGCpiPlus,ParapetGCpiMinus, 
                Lh, H, Hlh, K1, X, Xlh, K2, Zlh, K3h, K2Label, Aog_label, Vi_label, Page2_F48, Page2_F49, Aog, Vi, Page3_B18_Parameter, equalTo,companyName,
                    project, subject, location, file,date, eng,equation});

            // The handler runs each time the viewer processes a subreport, which happens during
            // rendering and so after the lists below are assigned.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);


            // Internal pressure coefficient rows come from the separate FigInternal_Pressure
            // class, not from this class's calculations.
            FigInternal_Pressure.FigInternal_Pressure objFigInternal_Pressure = new FigInternal_Pressure.FigInternal_Pressure();
            objSubReport_InternalPressureCoefficient_Fields = objFigInternal_Pressure.GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();

            // Each builder reads the EPCGCp fields set by CalculateFieldsValue. The external and
            // design lists become null if their builder throws.
            objFig30_4_4_SubReport_ExternalPressureCoefficient = GetFig30_4_4_SubReport_ExternalPressureCoefficient_Fields();
            objFig30_4_4_SubReport_DesignWindPressure_Fields = GetFig30_4_4_SubReport_DesignWindPressure_Fields();
            objFig30_4_4_SubReport_ParapetTable1_Fields = GetFig30_4_4_SubReport_ParapetTable1_Fields();
            objFig30_4_4_SubReport_ParapetTable2_Fields = GetFig30_4_4_SubReport_ParapetTable2_Fields();

            objFigInternal_Pressure = null;
        }


        #endregion

        /// <summary>
        /// Attaches data to a subreport according to its path. The data source names must match the
        /// dataset names in each subreport definition. A path that contains none of the three
        /// tested substrings gets no data source.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The tests are substring tests checked in order, so the first one that matches
            // decides. A path containing "InternalPressureCoefficient" never reaches the page 3 or
            // page 4 branches.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            else if (e.ReportPath.Contains("Fig30_4_4_Page3"))
            {
                // Page 3 holds two tables, so it gets two data sources in one call.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig30_4_4_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig30_4_4_SubReport_DesignWindPressure_Fields));
            }
            else if (e.ReportPath.Contains("Fig30_4_4_Page4"))
            {
                // Page 4 holds the two parapet tables.
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig30_4_4_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig30_4_4_SubReport_ParapetTable2_Fields));
            }
        }


        /// <summary>
        /// Makes one row per zone for the external pressure coefficient table, with the numbers
        /// formatted to two decimals in the current culture. Zones 1 to 3 show the roof angle,
        /// because their coefficients depend on it. Zones 4 and 5 show "All", because their
        /// coefficients use no roof-angle column. Any exception returns null instead of a list.
        /// </summary>
        List<Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields> GetFig30_4_4_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields> objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList = new List<Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields>();
                // Zone 1: the area typed for zone 1 and the two interpolated coefficients.
                objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList.Add(new Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields { Zone = "1", Area = Figure66Zone1.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus1.ToString("N2"), GCpMinus = EPCGCpMinus1.ToString("N2") });
                objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList.Add(new Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields { Zone = "2", Area = Figure66Zone2.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus2.ToString("N2"), GCpMinus = EPCGCpMinus2.ToString("N2") });
                objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList.Add(new Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields { Zone = "3", Area = Figure66Zone3.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus3.ToString("N2"), GCpMinus = EPCGCpMinus3.ToString("N2") });
                // The zone 4 and 5 coefficients already include the 0.9 factor when the roof angle
                // is 10 or less.
                objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList.Add(new Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields { Zone = "4", Area = Figure65AZone4.ToString("N2"), Angle = "All", GCpPlus = EPCGCpPlus4.ToString("N2"), GCpMinus = EPCGCpMinus4.ToString("N2") });
                objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList.Add(new Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields { Zone = "5", Area = Figure65AZone5.ToString("N2"), Angle = "All", GCpPlus = EPCGCpPlus5.ToString("N2"), GCpMinus = EPCGCpMinus5.ToString("N2") });
                return objFig30_4_4_SubReport_ExternalPressureCoefficient_FieldsList;
            }
            catch
            {
                // Null reaches the report as the data of the ExternalPressureCoefficient source.
                return null;
            }
        }

        /// <summary>
        /// Makes the design wind pressure row for each of the five zones. The pressure strings come
        /// from the CalculateDWPP* methods of GlobalData._GlobalReportAP. qh and both GCpi values
        /// are the same in every row. Any exception returns null.
        /// </summary>
        List<Fig30_4_4_SubReport_DesignWindPressure_Fields> GetFig30_4_4_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                // P1 values for the five positive coefficients, in zone order. Each call receives
                // a single coefficient, so the same method serves all zones.
                string p1Plus1 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                string p1Plus2 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string p1Plus3 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                string p1Plus4 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4);
                string p1Plus5 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5);

                // P2 values for the same five positive coefficients.
                string p2Plus1 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string p2Plus2 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string p2Plus3 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string p2Plus4 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4);
                string p2Plus5 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5);

                // The negative coefficients go through the Minus variants, so each row pairs its
                // positive and its negative results.
                string p1Minus1 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string p1Minus2 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string p1Minus3 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string p1Minus4 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4);
                string p1Minus5 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5);

                string p2Minus1 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string p2Minus2 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string p2Minus3 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string p2Minus4 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4);
                string p2Minus5 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5);

                // Velocity pressure at the mean roof height. It is only printed in the Qh column
                // here, not passed to the pressure calls above.
                float qH = GlobalData.QzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight);

                string qH_Pressure = qH.ToString("N2");
                // Internal pressure coefficients from the global report, not the parapet pair.
                // Every zone row shows the same two values.
                float g1 = GlobalData._GlobalReportAP.GcpiPlus1;
                string g1Plus = g1.ToString("N2");
                string g1Minus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig30_4_4_SubReport_DesignWindPressure_Fields> objFig30_4_4_SubReport_DesignWindPressure_FieldsList = new List<Fig30_4_4_SubReport_DesignWindPressure_Fields>();
                // Row for zone 1. Each field of a row takes the values computed for its own zone.
                objFig30_4_4_SubReport_DesignWindPressure_FieldsList.Add(new Fig30_4_4_SubReport_DesignWindPressure_Fields
                {
                    Zone = "1",
                    Qh = qH_Pressure,
                    GCpPlus = EPCGCpPlus1.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2"),
                    GCpiPlus = g1Plus,
                    GCpiMinus = g1Minus,
                    P1Plus = p1Plus1,
                    P2Plus = p2Plus1,
                    P1Minus = p1Minus1,
                    P2Minus = p2Minus1
                });
                // Row for zone 2: the same layout, with the zone 2 coefficients and pressures.
                objFig30_4_4_SubReport_DesignWindPressure_FieldsList.Add(new Fig30_4_4_SubReport_DesignWindPressure_Fields
                {
                    Zone = "2",
                    Qh = qH_Pressure,
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                    GCpiPlus = g1Plus,
                    GCpiMinus = g1Minus,
                    P1Plus = p1Plus2,
                    P2Plus = p2Plus2,
                    P1Minus = p1Minus2,
                    P2Minus = p2Minus2
                });
                // Row for zone 3.
                objFig30_4_4_SubReport_DesignWindPressure_FieldsList.Add(new Fig30_4_4_SubReport_DesignWindPressure_Fields
                {
                    Zone = "3",
                    Qh = qH_Pressure,
                    GCpPlus = EPCGCpPlus3.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2"),
                    GCpiPlus = g1Plus,
                    GCpiMinus = g1Minus,
                    P1Plus = p1Plus3,
                    P2Plus = p2Plus3,
                    P1Minus = p1Minus3,
                    P2Minus = p2Minus3
                });
                // Row for zone 4, whose coefficients include the wall factor.
                objFig30_4_4_SubReport_DesignWindPressure_FieldsList.Add(new Fig30_4_4_SubReport_DesignWindPressure_Fields
                {
                    Zone = "4",
                    Qh = qH_Pressure,
                    GCpPlus = EPCGCpPlus4.ToString("N2"),
                    GCpMinus = EPCGCpMinus4.ToString("N2"),
                    GCpiPlus = g1Plus,
                    GCpiMinus = g1Minus,
                    P1Plus = p1Plus4,
                    P2Plus = p2Plus4,
                    P1Minus = p1Minus4,
                    P2Minus = p2Minus4
                });
                // Row for zone 5, whose coefficients also include the wall factor.
                objFig30_4_4_SubReport_DesignWindPressure_FieldsList.Add(new Fig30_4_4_SubReport_DesignWindPressure_Fields
                {
                    Zone = "5",
                    Qh = qH_Pressure,
                    GCpPlus = EPCGCpPlus5.ToString("N2"),
                    GCpMinus = EPCGCpMinus5.ToString("N2"),
                    GCpiPlus = g1Plus,
                    GCpiMinus = g1Minus,
                    P1Plus = p1Plus5,
                    P2Plus = p2Plus5,
                    P1Minus = p1Minus5,
                    P2Minus = p2Minus5
                });
                return objFig30_4_4_SubReport_DesignWindPressure_FieldsList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Makes the four rows of the first parapet table from the wall and roof coefficients.
        /// Outside-face rows use the positive zone 4 and zone 5 values, and inside-face rows use
        /// the negative zone 2 and zone 3 values. Each row computes PPlus with ParapetGCpiPlus and
        /// PMinus with ParapetGCpiMinus, all at the same PIPQp. There is no try/catch here, so an
        /// exception passes to GetReportData.
        /// </summary>
        List<Fig30_4_4_SubReport_ParapetTable1_Fields> GetFig30_4_4_SubReport_ParapetTable1_Fields()
        {
            // PPlus1 and PPlus2 are the outside-face rows, from the zone 4 and zone 5 positive
            // GCp. PPlus3 and PPlus4 are the inside-face rows, from the zone 2 and zone 3 negative
            // GCp.
            float PPlus1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus4, ParapetGCpiPlus);
            float PPlus2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus5, ParapetGCpiPlus);
            float PPlus3 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus2, ParapetGCpiPlus);
            float PPlus4 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus3, ParapetGCpiPlus);
            // The same four coefficients as above, paired with the negative parapet GCpi.
            float PMinus1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus4, ParapetGCpiMinus);
            float PMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus5, ParapetGCpiMinus);
            float PMinus3 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus2, ParapetGCpiMinus);
            float PMinus4 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus3, ParapetGCpiMinus);

            List<Fig30_4_4_SubReport_ParapetTable1_Fields> objFig30_4_4_SubReport_ParapetTable1_Fields_ = new List<Fig30_4_4_SubReport_ParapetTable1_Fields>();
            // Every row repeats Kp, Kpt, Qp and the GCpi pair. Only the zone name, GCp and the two
            // pressures differ between rows.
            objFig30_4_4_SubReport_ParapetTable1_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable1_Fields
            {
                Zone = "p1 - Outside Face",
                GCp = EPCGCpPlus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus1.ToString("N2"),
                PMinus = PMinus1.ToString("N2")
            });
            // The corner row uses the zone 5 coefficient where the plain row uses zone 4.
            objFig30_4_4_SubReport_ParapetTable1_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable1_Fields
            {
                Zone = "p1 - Outside Face, Corner",
                GCp = EPCGCpPlus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus2.ToString("N2"),
                PMinus = PMinus2.ToString("N2")
            });
            // The inside face takes the negative zone 2 coefficient.
            objFig30_4_4_SubReport_ParapetTable1_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable1_Fields
            {
                Zone = "p2 - Inside Face",
                GCp = EPCGCpMinus2.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus3.ToString("N2"),
                PMinus = PMinus3.ToString("N2")
            });
            // The inside corner takes the negative zone 3 coefficient.
            objFig30_4_4_SubReport_ParapetTable1_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable1_Fields
            {
                Zone = "p2 - Inside Face, Corner",
                GCp = EPCGCpMinus3.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus4.ToString("N2"),
                PMinus = PMinus4.ToString("N2")
            });

            return objFig30_4_4_SubReport_ParapetTable1_Fields_;
        }

        /// <summary>
        /// Makes the second parapet table with the signs reversed compared with the first.
        /// Outside-face rows (p4) use the negative zone 4 and zone 5 values, and inside-face rows
        /// (p3) use the positive zone 4 and zone 5 values. As in the first table, there is no
        /// try/catch.
        /// </summary>
        List<Fig30_4_4_SubReport_ParapetTable2_Fields> GetFig30_4_4_SubReport_ParapetTable2_Fields()
        {
            // PPlus1 and PPlus2 belong to the p4 outside-face rows, from the negative zone 4 and 5
            // GCp. PPlus3 and PPlus4 belong to the p3 inside-face rows, from the positive zone 4
            // and 5 GCp.
            float PPlus1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus4, ParapetGCpiPlus);
            float PPlus2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus5, ParapetGCpiPlus);
            float PPlus3 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus4, ParapetGCpiPlus);
            float PPlus4 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus5, ParapetGCpiPlus);
            // The negative-GCpi versions of the same four pressures, in the same row order.
            float PMinus1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus4, ParapetGCpiMinus);
            float PMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus5, ParapetGCpiMinus);
            float PMinus3 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus4, ParapetGCpiMinus);
            float PMinus4 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus5, ParapetGCpiMinus);
            List<Fig30_4_4_SubReport_ParapetTable2_Fields> objFig30_4_4_SubReport_ParapetTable2_Fields_ = new List<Fig30_4_4_SubReport_ParapetTable2_Fields>();
            // Outside-face row, built from the negative zone 4 coefficient.
            objFig30_4_4_SubReport_ParapetTable2_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable2_Fields
            {
                Zone = "p4 - Outside Face",
                GCp = EPCGCpMinus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus1.ToString("N2"),
                PMinus = PMinus1.ToString("N2")
            });
            // Outside-face corner row, built from the negative zone 5 coefficient.
            objFig30_4_4_SubReport_ParapetTable2_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable2_Fields
            {
                Zone = "p4 - Outside Face, corner",
                GCp = EPCGCpMinus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus2.ToString("N2"),
                PMinus = PMinus2.ToString("N2")
            });
            // Inside-face row, built from the positive zone 4 coefficient.
            objFig30_4_4_SubReport_ParapetTable2_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable2_Fields
            {
                Zone = "p3 - Inside Face",
                GCp = EPCGCpPlus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus3.ToString("N2"),
                PMinus = PMinus3.ToString("N2")
            });
            // Inside-face corner row, built from the positive zone 5 coefficient.
            objFig30_4_4_SubReport_ParapetTable2_Fields_.Add(new Fig30_4_4_SubReport_ParapetTable2_Fields
            {
                Zone = "p3 - Inside Face, Corner",
                GCp = EPCGCpPlus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = PPlus4.ToString("N2"),
                PMinus = PMinus4.ToString("N2")
            });

            return objFig30_4_4_SubReport_ParapetTable2_Fields_;
        }


        /// <summary>
        /// Reads the inputs and computes every GCp value. Each zone's area is matched in its table,
        /// the table areas on either side are found, and the coefficients are interpolated in log
        /// space between them. The statements depend on one another in sequence: indices, then
        /// bounding areas, then the C and D values, then the EPCGCp results.
        /// </summary>
        private void CalculateFieldsValue()
        {
            // Convert.ToSingle parses with the current culture and throws on empty or non-numeric
            // text. Nothing in this method or in GetReportData catches that exception.
            RoofAngle = Convert.ToSingle(GlobalData.F30_4_4_txtRoofAngle.Text);
            Figure66Zone1 = Convert.ToSingle(GlobalData.F30_4_4_txt1.Text);
            Figure66Zone2 = Convert.ToSingle(GlobalData.F30_4_4_txt2.Text);
            Figure66Zone3 = Convert.ToSingle(GlobalData.F30_4_4_txt3.Text);
            Figure65AZone4 = Convert.ToSingle(GlobalData.F30_4_4_txt4.Text);
            Figure65AZone5 = Convert.ToSingle(GlobalData.F30_4_4_txt5.Text);

            MinPressue = GlobalData._GlobalReport.MinPressure;
            // The selected index decides both parapet GCpi values and, in GetReportData, the
            // enclosure label.
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F30_4_4_optParapet);
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            int IncludeDesign = Convert.ToInt32(GlobalData.F30_4_4_chkIncludeDesign.IsChecked);

            // Parapet elevation in the same units as the table lookups. It feeds Kzt, Kp and Qp
            // below.
            float parapetElevation = Convert.ToSingle(GlobalData.F30_4_4_txtParapetElevation.Text);
            float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;

            // The note for page 3 follows the same 10-degree rule as E12_local and F12_local
            // below, so the note appears exactly when the factor is 0.9.
            if (RoofAngle <= 10F)
                Page3_B18 = "Values of GCp for walls (zone 4 & 5) were reduced by 10%";
            else
                Page3_B18 = "";

            // Kzt is formatted here because the parapet rows print it as text.
            ParapetKpt = GlobalData._GlobalReportAP.GetKzt(parapetElevation).ToString("N2");
            PIPKp = GlobalData.KzatZ_Chapt30(parapetElevation);
            // PIPQp is the pressure used by every parapet PPlus and PMinus calculation.
            PIPQp = GlobalData.QzatZ_Chapt30(parapetElevation);

            // The factors scale only the zone 4 and 5 coefficients. For example, a roof angle of 8
            // with an interpolated C147 of 1 gives EPCGCpPlus4 = 0.9, while a roof angle of 12
            // leaves it at 1.
            E12_local = RoofAngle <= 10F ? 0.9F : 1F;
            F12_local = RoofAngle <= 10F ? 0.9F : 1F;
            // The input areas are copied into the fields that the interpolation formulas use.
            B212 = Figure66Zone1;
            B224 = Figure66Zone2;
            B236 = Figure66Zone3;
            B147 = Figure65AZone4;
            B159 = Figure65AZone5;

            // The zone 1 to 3 tables are passed with the arguments 1, 2, and the zone 4 and 5
            // tables with 1, 1. The two shapes differ, because the zone 1 to 3 tables carry an
            // extra header row.
            B212Index_B206_B210 = GlobalData._GlobalReport.GetMatchIndex(B212, _arrFig66Zone1_Area, 1, 2);
            B224Index_B218_B222 = GlobalData._GlobalReport.GetMatchIndex(B224, _arrFig66Zone2_Area, 1, 2);
            B147Index_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(B147, _arrFigure65AZone4_Area, 1, 1);
            B159Index_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(B159, _arrFigure65AZone5_Area, 1, 1);
            B236Index_B230_B234 = GlobalData._GlobalReport.GetMatchIndex(B236, _arrFig66Zone3_Area, 1, 2);

            //Fig66Zone1
            B214 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone1_Area, B212Index_B206_B210 + 1, 1, 2);
            B213 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone1_Area, B212Index_B206_B210, 1, 2);

            //Fig66Zone2
            B226 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone2_Area, B224Index_B218_B222 + 1, 1, 2);
            B225 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone2_Area, B224Index_B218_B222, 1, 2);

            //Fig65-A Zone4
            B149 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145 + 1, 1, 1);
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145, 1, 1);

            //Fig65-A Zone5
            B161 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157 + 1, 1, 1);
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157, 1, 1);

            //Fig66Zone3
            B238 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone3_Area, B236Index_B230_B234 + 1, 1, 2);
            B237 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone3_Area, B236Index_B230_B234, 1, 2);

            //Fig65-A Zone4
            C149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 2, 1);
            C148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 2, 1);
            // Interpolation on the log of the area: C147 = C148 + (C149 − C148) × (log B147 − log
            // B148) / (log B149 − log B148). For example, with bounds 10 and 500 and values 1 and
            // 0.7, an area of 100 gives 1 − 0.3 × 1/1.699 ≈ 0.823. Taking GetLog as a logarithm,
            // its base cancels out in this ratio.
            C147 = (C149 - C148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + C148;

            //Fig65-A Zone5
            C161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 2, 1);
            C160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 2, 1);
            // The same interpolation for zone 5. With bounds 10 and 500 and an area of 100, the
            // positive value is again about 0.823, because both tables hold 1 and 0.7 at those
            // areas.
            C159 = (C161 - C160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + C160;

            //Fig65-A Zone4
            D149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 3, 1);
            D148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 3, 1);
            D147 = (D149 - D148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + D148;

            //Fig65-A Zone5
            D161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 3, 1);
            D160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 3, 1);
            // For zone 5, the column 3 values −1.4 and −0.8 give, at an area of 100, −1.4 + 0.6 ×
            // 0.589 ≈ −1.047. The 0.9 factor then makes this −0.942 when the roof angle is 10 or
            // less.
            D159 = (D161 - D160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + D160;

            // These calls read the B, C and D fields set above, so they must stay last in this
            // method.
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
        }

        /// <summary>
        /// Positive GCp for zone 1. For each of the four roof-angle column pairs, the method
        /// interpolates the column between the bounding areas B213 and B214, in the same log form
        /// as zones 4 and 5. It then keeps only the result for the range the roof angle falls in: 7
        /// or less, 10 or less, 30 or less, or above 30. An area of 1000 or more skips the
        /// interpolation and takes row 5, the 1000 row, directly.
        /// </summary>
        float CalculateEPCGCpPlus1()
        {
            // Row 5 is the 1000 row of the table, and row 0 holds each column's 1-based number. So
            // column 1's row 0 value is 2, the column number passed to GetVLookupValue for that
            // same column.
            float h220 = _arrFig66Zone1_Area[5, 1];
            int I220 = Convert.ToInt32(_arrFig66Zone1_Area[0, 1]);
            float h222 = _arrFig66Zone1_Area[5, 3];
            int I222 = Convert.ToInt32(_arrFig66Zone1_Area[0, 3]);
            float h224 = _arrFig66Zone1_Area[5, 5];
            int I224 = Convert.ToInt32(_arrFig66Zone1_Area[0, 5]);
            float h226 = _arrFig66Zone1_Area[5, 7];
            int I226 = Convert.ToInt32(_arrFig66Zone1_Area[0, 7]);
            float RoofAngle = this.RoofAngle;
            // Values of column 1 at the upper and lower bounding areas.
            float h223 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I220, 2);
            float h221 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I220, 2);
            // For example, an area of 50 with bounds 10 and 100 gives 0.3 + (0.2 − 0.3) × (log 50
            // − log 10)/(log 100 − log 10) = 0.3 − 0.1 × 0.699 ≈ 0.230.
            float h227 = ((B212 >= 1000) ? h220 : (h223 - h221) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h221);
            float h232 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I222, 2);
            float h230 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I222, 2);
            float h234 = ((B212 >= 1000) ? h222 : (h232 - h230) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h230);
            float h238 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I224, 2);
            float h236 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I224, 2);
            float h240 = ((B212 >= 1000) ? h224 : (h238 - h236) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h236);
            float h244 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I226, 2);
            float h242 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I226, 2);
            float h246 = ((B212 >= 1000) ? h226 : (h244 - h242) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h242);
            // A roof angle of 20 selects h240, the column 5 result. With an area of 1000 or more,
            // that is row 5's 0.4.
            float G214 = ((RoofAngle <= 7) ? h227 : ((RoofAngle <= 10) ? h234 : ((RoofAngle <= 30) ? h240 : h246)));
            return G214;
        }

        /// <summary>
        /// Positive GCp for zone 2. It uses the same steps as CalculateEPCGCpPlus1, but with the
        /// zone 2 table and the bounds B225 and B226 around the area B224.
        /// </summary>
        float CalculateEPCGCpPlus2()
        {
            float RoofAngle = this.RoofAngle;
            float h260 = _arrFig66Zone2_Area[5, 1];
            int I260 = Convert.ToInt32(_arrFig66Zone2_Area[0, 1]);
            float h262 = _arrFig66Zone2_Area[5, 3];
            int I262 = Convert.ToInt32(_arrFig66Zone2_Area[0, 3]);
            float h264 = _arrFig66Zone2_Area[5, 5];
            int I264 = Convert.ToInt32(_arrFig66Zone2_Area[0, 5]);
            float h266 = _arrFig66Zone2_Area[5, 7];
            int I266 = Convert.ToInt32(_arrFig66Zone2_Area[0, 7]);
            float h263 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I260, 2);
            float h261 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I260, 2);
            // An area of 1000 or more uses the 1000-row value. Below that, the value is
            // interpolated on log area between the two table rows.
            float h267 = ((B224 >= 1000) ? h260 : (h263 - h261) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h261);
            float h272 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I262, 2);
            float h270 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I262, 2);
            float h274 = ((B224 >= 1000) ? h262 : (h272 - h270) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h270);
            float h278 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I264, 2);
            float h276 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I264, 2);
            float h280 = ((B224 >= 1000) ? h264 : (h278 - h276) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h276);
            float h284 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I266, 2);
            float h282 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I266, 2);
            float h286 = ((B224 >= 1000) ? h266 : (h284 - h282) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h282);
            // The same roof-angle ranges as zone 1 choose among the four columns (1, 3, 5 and 7).
            float G224 = ((RoofAngle <= 7) ? h267 : ((RoofAngle <= 10) ? h274 : ((RoofAngle <= 30) ? h280 : h286)));

            return G224;
        }

        /// <summary>
        /// Positive GCp for zone 3, using the zone 3 table and the bounds B237 and B238 around the
        /// area B236.
        /// </summary>
        float CalculateEPCGCpPlus3()
        {
            float RoofAngle = this.RoofAngle;
            float h300 = _arrFig66Zone3_Area[5, 1];
            int I300 = Convert.ToInt32(_arrFig66Zone3_Area[0, 1]);
            float h302 = _arrFig66Zone3_Area[5, 3];
            int I302 = Convert.ToInt32(_arrFig66Zone3_Area[0, 3]);
            float h304 = _arrFig66Zone3_Area[5, 5];
            int I304 = Convert.ToInt32(_arrFig66Zone3_Area[0, 5]);
            float h306 = _arrFig66Zone3_Area[5, 7];
            int I306 = Convert.ToInt32(_arrFig66Zone3_Area[0, 7]);
            float h303 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I300, 2);
            float h301 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I300, 2);
            float h307 = ((B236 >= 1000) ? h300 : (h303 - h301) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h301);
            float h312 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I302, 2);
            float h310 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I302, 2);
            float h314 = ((B236 >= 1000) ? h302 : (h312 - h310) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h310);
            float h318 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I304, 2);
            float h316 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I304, 2);
            float h320 = ((B236 >= 1000) ? h304 : (h318 - h316) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h316);
            float h324 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I306, 2);
            float h322 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I306, 2);
            float h326 = ((B236 >= 1000) ? h306 : (h324 - h322) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h322);
            // Zone 3's odd columns hold the same positive values as the other two zones, so this
            // result matches zones 1 and 2 at the same area and angle.
            float G234 = ((RoofAngle <= 7) ? h307 : ((RoofAngle <= 10) ? h314 : ((RoofAngle <= 30) ? h320 : h326)));
            return G234;
        }

        /// <summary>
        /// The interpolated zone 4 positive value, times 0.9 when the roof angle is 10 or less.
        /// </summary>
        float CalculateEPCGCpPlus4()
        {
            return C147 * E12_local;
        }

        /// <summary>
        /// The zone 5 positive value, with the same factor.
        /// </summary>
        float CalculateEPCGCpPlus5()
        {
            return C159 * E12_local;
        }

        /// <summary>
        /// Negative GCp for zone 1. It follows CalculateEPCGCpPlus1 step for step, but reads the
        /// even columns 2, 4, 6 and 8. Those columns hold the negative coefficients for the same
        /// four roof-angle ranges.
        /// </summary>
        float CalculateEPCGCpMinus1()
        {
            float RoofAngle = this.RoofAngle;
            // Row 5 of column 2 is the fallback for areas of 1000 or more, and its row 0 entry, 3,
            // is the column number passed to the lookup.
            float h220 = _arrFig66Zone1_Area[5, 2];
            int I220 = Convert.ToInt32(_arrFig66Zone1_Area[0, 2]);
            float h222 = _arrFig66Zone1_Area[5, 4];
            int I222 = Convert.ToInt32(_arrFig66Zone1_Area[0, 4]);
            float h224 = _arrFig66Zone1_Area[5, 6];
            int I224 = Convert.ToInt32(_arrFig66Zone1_Area[0, 6]);
            float h226 = _arrFig66Zone1_Area[5, 8];
            int I226 = Convert.ToInt32(_arrFig66Zone1_Area[0, 8]);
            float h223 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I220, 2);
            float h221 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I220, 2);
            // For example, an area of 50 with bounds 10 and 100 in column 2 gives −1 + (−0.9 + 1)
            // × 0.699 ≈ −0.930.
            float h227 = ((B212 >= 1000) ? h220 : (h223 - h221) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h221);
            float h232 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I222, 2);
            float h230 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I222, 2);
            float h234 = ((B212 >= 1000) ? h222 : (h232 - h230) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h230);
            float h238 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I224, 2);
            float h236 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I224, 2);
            float h240 = ((B212 >= 1000) ? h224 : (h238 - h236) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h236);
            float h244 = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, I226, 2);
            float h242 = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, I226, 2);
            float h246 = ((B212 >= 1000) ? h226 : (h244 - h242) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213)) * (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213)) + h242);
            // A roof angle above 30 selects the column 8 result. At an area of 1000 or more, that
            // is −1.1.
            float G214 = ((RoofAngle <= 7) ? h227 : ((RoofAngle <= 10) ? h234 : ((RoofAngle <= 30) ? h240 : h246)));
            return G214;
        }

        /// <summary>
        /// Negative GCp for zone 2, from the even columns of the zone 2 table.
        /// </summary>
        float CalculateEPCGCpMinus2()
        {
            float RoofAngle = this.RoofAngle;
            float h260 = _arrFig66Zone2_Area[5, 2];
            int I260 = Convert.ToInt32(_arrFig66Zone2_Area[0, 2]);
            float h262 = _arrFig66Zone2_Area[5, 4];
            int I262 = Convert.ToInt32(_arrFig66Zone2_Area[0, 4]);
            float h264 = _arrFig66Zone2_Area[5, 6];
            int I264 = Convert.ToInt32(_arrFig66Zone2_Area[0, 6]);
            float h266 = _arrFig66Zone2_Area[5, 8];
            int I266 = Convert.ToInt32(_arrFig66Zone2_Area[0, 8]);
            float h263 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I260, 2);
            float h261 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I260, 2);
            float h267 = ((B224 >= 1000) ? h260 : (h263 - h261) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h261);
            float h272 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I262, 2);
            float h270 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I262, 2);
            float h274 = ((B224 >= 1000) ? h262 : (h272 - h270) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h270);
            float h278 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I264, 2);
            float h276 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I264, 2);
            float h280 = ((B224 >= 1000) ? h264 : (h278 - h276) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h276);
            float h284 = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, I266, 2);
            float h282 = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, I266, 2);
            float h286 = ((B224 >= 1000) ? h266 : (h284 - h282) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225)) * (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225)) + h282);
            // For example, a roof angle of 5 and an area of 10 or less give column 2's −1.8, since
            // the 1 and 10 rows match.
            float G224 = ((RoofAngle <= 7) ? h267 : ((RoofAngle <= 10) ? h274 : ((RoofAngle <= 30) ? h280 : h286)));
            return G224;
        }

        /// <summary>
        /// Negative GCp for zone 3, from the even columns of the zone 3 table.
        /// </summary>
        float CalculateEPCGCpMinus3()
        {
            float RoofAngle = this.RoofAngle;
            float h300 = _arrFig66Zone3_Area[5, 2];
            int I300 = Convert.ToInt32(_arrFig66Zone3_Area[0, 2]);
            float h302 = _arrFig66Zone3_Area[5, 4];
            int I302 = Convert.ToInt32(_arrFig66Zone3_Area[0, 4]);
            float h304 = _arrFig66Zone3_Area[5, 6];
            int I304 = Convert.ToInt32(_arrFig66Zone3_Area[0, 6]);
            float h306 = _arrFig66Zone3_Area[5, 8];
            int I306 = Convert.ToInt32(_arrFig66Zone3_Area[0, 8]);

            float h303 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I300, 2);
            float h301 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I300, 2);
            float h307 = ((B236 >= 1000) ? h300 : (h303 - h301) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h301);
            float h312 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I302, 2);
            float h310 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I302, 2);
            float h314 = ((B236 >= 1000) ? h302 : (h312 - h310) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h310);
            float h318 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I304, 2);
            float h316 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I304, 2);
            float h320 = ((B236 >= 1000) ? h304 : (h318 - h316) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h316);
            float h324 = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, I306, 2);
            float h322 = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, I306, 2);
            float h326 = ((B236 >= 1000) ? h306 : (h324 - h322) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237)) * (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237)) + h322);
            // With a roof angle of 9, the column 4 result is taken. At small areas it is −2.6, and
            // from 100 upward it is −2.
            float G234 = ((RoofAngle <= 7) ? h307 : ((RoofAngle <= 10) ? h314 : ((RoofAngle <= 30) ? h320 : h326)));
            return G234;
        }

        /// <summary>
        /// The zone 4 negative value, times F12_local. F12_local is 0.9 under the same 10-degree
        /// rule as E12_local.
        /// </summary>
        float CalculateEPCGCpMinus4()
        {
            return D147 * F12_local;
        }

        /// <summary>
        /// The zone 5 negative value, with the same factor.
        /// </summary>
        float CalculateEPCGCpMinus5()
        {
            return D159 * F12_local;
        }

        /// <summary>
        /// Zone 1 table. Row 0 gives the column numbers used by the lookups. Each later row starts
        /// with an area (1, 10, 100, 500 or 1000) and then holds positive/negative pairs for roof
        /// angles of 7 or less, 10 or less, 30 or less, and above 30. Row 5 doubles as the value
        /// for areas of 1000 or more.
        /// </summary>
        float[,] _arrFig66Zone1_Area = new float[,] {{1,2,3,4,5,6,7,8,9},
            {1, 0.3F, -1, 0.5F, -0.9F, 0.6F, -1.6F, 1, -2},
            {10, 0.3F, -1, 0.5F, -0.9F, 0.6F, -1.6F, 1, -2},
            {100, 0.2F, -0.9F, 0.3F, -0.8F, 0.4F, -1.4F, 0.8F, -1.1F},
            {500, 0.2F, -0.9F, 0.3F, -0.8F, 0.4F, -1.4F, 0.8F, -1.1F},
            {1000, 0.2F, -0.9F, 0.3F, -0.8F, 0.4F, -1.4F, 0.8F, -1.1F}};

        /// <summary>
        /// Zone 2 table, in the same layout as zone 1, with larger negative values.
        /// </summary>
        float[,] _arrFig66Zone2_Area = new float[,] {{1,2,3,4,5,6,7,8,9},
            {1, 0.3F, -1.8F, 0.5F, -1.7F, 0.6F, -2.2F, 1, -2.5F},
            {10, 0.3F, -1.8F, 0.5F, -1.7F, 0.6F, -2.2F, 1, -2.5F},
            {100, 0.2F, -1.1F, 0.3F, -1.2F, 0.4F, -1.7F, 0.8F, -1.7F},
            {500, 0.2F, -1.1F, 0.3F, -1.2F, 0.4F, -1.7F, 0.8F, -1.7F},
            {1000, 0.2F, -1.1F, 0.3F, -1.2F, 0.4F, -1.7F, 0.8F, -1.7F}};

        /// <summary>
        /// Zone 3 table, in the same layout. From the 100 row on, its negative values match or
        /// exceed zone 2's, except in the 7-or-less column.
        /// </summary>
        float[,] _arrFig66Zone3_Area = new float[,] {{1,2,3,4,5,6,7,8,9},
            {1, 0.3F, -2.8F, 0.5F, -2.6F, 0.6F, -2.7F, 1, -2.6F},
            {10, 0.3F, -2.8F, 0.5F, -2.6F, 0.6F, -2.7F, 1, -2.6F},
            {100, 0.2F, -1.1F, 0.3F, -2, 0.4F, -1.7F, 0.8F, -1.7F},
            {500, 0.2F, -1.1F, 0.3F, -2, 0.4F, -1.7F, 0.8F, -1.7F},
            {1000, 0.2F, -1.1F, 0.3F, -2, 0.4F, -1.7F, 0.8F, -1.7F}};

        /// <summary>
        /// Zone 4 table. It has no header row: each row is an area followed by the positive and the
        /// negative coefficient. It reaches 10000, so an area of 1000 still has a next row to
        /// interpolate toward.
        /// </summary>
        float[,] _arrFigure65AZone4_Area = new float[,] {{1,1,-1.1F},
            {10,1,-1.1F},
            {500,0.7F,-0.8F},
            {1000,0.7F,-0.8F},
            {10000,0.7F,-0.8F}};

        /// <summary>
        /// Zone 5 table, in the same layout as zone 4. Only its negative values at areas of 1 and
        /// 10 differ from zone 4.
        /// </summary>
        float[,] _arrFigure65AZone5_Area = new float[,] {{1,1,-1.4F},
            {10,1,-1.4F},
            {500,0.7F,-0.8F},
            {1000,0.7F,-0.8F},
            {10000,0.7F,-0.8F}};
    }
}
