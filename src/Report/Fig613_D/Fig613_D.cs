/*
 * Fills a ReportViewer's local report with external pressure coefficients for five zones, design
 * wind pressures and two parapet pressure tables, together with header values gathered from shared
 * GlobalData state. GetReportData first runs CalculateFieldsValue, which parses the roof angle,
 * zone areas and parapet inputs from GlobalData controls and interpolates coefficients from the
 * area tables held in the class. The results are kept in instance fields. GetReportData then sets
 * the report parameters, subscribes LocalReport_SubreportProcessing and builds the lists that
 * handler hands to each subreport by path. Every list builder reads those fields, so
 * CalculateFieldsValue has to run before any list is built.
 */
using System;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Fig6_5;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig613_D
{
    /// <summary>
    /// Produces the report through IReport.GetReportData. Every value is kept in instance fields
    /// between the calculation pass and the subreport callbacks, so one instance holds the state of
    /// the last call.
    /// </summary>
    public class Fig613_D : IReport
    {
        #region Global Variables

        /// <summary>
        /// RoofAngle and the five zone areas are parsed from text boxes in CalculateFieldsValue.
        /// RoofAngle picks which pair of table columns zones 1 to 3 use, and the areas pick the
        /// table rows to interpolate between.
        /// </summary>
        private float MinPressue, RoofAngle, Figure66Zone1, Figure66Zone2, Figure66Zone3, Figure65AZone4, Figure65AZone5;
        /// <summary>
        /// Multipliers for the zone 4 and zone 5 coefficients: 0.9 when RoofAngle is at most 10 and
        /// 1 otherwise. E12_local scales the positive value and F12_local the negative one.
        /// </summary>
        private float E12_local, F12_local;
        /// <summary>
        /// Holds "0" only until CalculateFieldsValue overwrites it with the global Kpt formatted to
        /// two decimals. It goes into every parapet table row as text.
        /// </summary>
        private string ParapetKpt = "0";
        /// <summary>
        /// Note shown on page 3. It stays empty unless RoofAngle is at most 10, which matches the
        /// 0.9 factor applied to zones 4 and 5.
        /// </summary>
        private string Page3_B18 = "";

        #endregion

        #region Local Variables

        /// <summary>
        /// Zone 1 table. Row 0 is a header holding 1 to 9, so the entry at array column k is k+1,
        /// the one-based column number the calculation methods pass as a lookup column. Rows 1 to 5
        /// are for areas 1, 10, 100, 500 and 1000. Each has four positive/negative pairs in columns
        /// 1-2, 3-4, 5-6 and 7-8, for roof angles up to 7, up to 10, up to 30 and above 30.
        /// </summary>
        float[,] _arrFig66Zone1_Area = new float[,] {{ 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f},  
            {1f, 0.3f, -1f, 0.5f, -0.9f, 0.6f, -1.6f, 1f, -2f}, {10f, 0.3f, -1f, 0.5f, -0.9f, 0.6f, -1.6f, 1f, -2f},
            {100f, 0.2f, -0.9f, 0.3f, -0.8f, 0.4f, -1.4f, 0.8f, -1.1f }, {500f, 0.2f, -0.9f, 0.3f, -0.8f, 0.4f, -1.4f, 0.8f, -1.1f },
            {1000f, 0.2f, -0.9f, 0.3f, -0.8f, 0.4f, -1.4f, 0.8f, -1.1f }};

        /// <summary>
        /// Zone 2 table, with the same header row, area rows and angle-band column pairs as the
        /// zone 1 table, only with its own coefficients. The rows for 1 and 10 are equal, and so
        /// are the rows for 100, 500 and 1000.
        /// </summary>
        float[,] _arrFig66Zone2_Area = new float[,] { { 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f},  
            {1f, 0.3f, -1.8f, 0.5f, -1.7f, 0.6f, -2.2f, 1f, -2.5f }, {10f, 0.3f, -1.8f, 0.5f, -1.7f, 0.6f, -2.2f, 1f, -2.5f },
            {100f, 0.2f, -1.1f, 0.3f, -1.2f, 0.4f, -1.7f, 0.8f, -1.7f }, {500f, 0.2f, -1.1f, 0.3f, -1.2f, 0.4f, -1.7f, 0.8f, -1.7f },
            {1000f, 0.2f, -1.1f, 0.3f, -1.2f, 0.4f, -1.7f, 0.8f, -1.7f }};

        /// <summary>
        /// Zone 3 table, laid out like the zone 1 and zone 2 tables. It is read by
        /// CalculateEPCGCpPlus3 and CalculateEPCGCpMinus3 through the B236 bracketing indexes.
        /// </summary>
        float[,] _arrFig66Zone3_Area = new float[,] { { 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f},
            {1f, 0.3f, -2.8f, 0.5f, -2.6f, 0.6f, -2.7f, 1f, -2.6f }, {10f, 0.3f, -2.8f, 0.5f, -2.6f, 0.6f, -2.7f, 1f, -2.6f },
            {100f, 0.2f, -1.1f, 0.3f, -2f, 0.4f, -1.7f, 0.8f, -1.7f }, {500f, 0.2f, -1.1f, 0.3f, -2f, 0.4f, -1.7f, 0.8f, -1.7f },
            {1000f, 0.2f, -1.1f, 0.3f, -2f, 0.4f, -1.7f, 0.8f, -1.7f }};

        /// <summary>
        /// Zone 4 table with no header row. Each row is area, positive coefficient, negative
        /// coefficient, for areas 1, 10, 500, 1000 and 10000. Lookups use column 2 for the C cells
        /// and column 3 for the D cells, and the final argument 1 is passed instead of the 2 used
        /// for the tables with a header row.
        /// </summary>
        float[,] _arrFigure65AZone4_Area = new float[,] { { 1f, 1f, -1.1f }, {10f, 1f, -1.1f }, { 500f, 0.7f, -0.8f } ,
            { 1000f, 0.7f, -0.8f }, { 10000f, 0.7f, -0.8f }};

        /// <summary>
        /// Zone 5 table, laid out like the zone 4 table. Only the negative coefficient for the two
        /// smallest areas differs: -1.4 instead of -1.1.
        /// </summary>
        float[,] _arrFigure65AZone5_Area = new float[,] { { 1f, 1f, -1.4f }, {10f, 1f, -1.4f }, { 500f, 0.7f, -0.8f } ,
            { 1000f, 0.7f, -0.8f }, { 10000f, 0.7f, -0.8f }};

        #region "Sheet Definition AP"
        /// <summary>
        /// B212, B224 and B236 hold the zone 1 to 3 areas, and B147 and B159 hold the zone 4 and 5
        /// areas. Each pair such as B213/B214 or B148/B149 holds the two table areas found around
        /// that input. C147 and C159 are the interpolated positive coefficients for zones 4 and 5,
        /// D147 and D159 the negative ones, and the other C and D cells are the lookups at the
        /// bracketing areas.
        /// </summary>
        private float B212, B224, B236, B214, B213, B226, B225, B147, B149, B148, B159, B161, B160, C149, C148, C147, C161, C160, C159, D149, D148, D147, D161, D160, D159, B238, B237;

        /// <summary>
        /// Parapet values computed from the parapet elevation text. PIPQp is derived from PIPKp,
        /// and both parapet tables use it for every row.
        /// </summary>
        private float PIPKp, PIPQp;

        /// <summary>
        /// Table positions returned by GetMatchIndex for each zone area. The position and the
        /// position plus one are then resolved to the lower and upper bracketing areas.
        /// </summary>
        private int B212Index_B206_B210, B224Index_B218_B222, B159Index_B153_B157, B147Index_B141_B145, B236Index_B230_B234;
        #endregion

        /// <summary>
        /// Final positive and negative external coefficients for zones 1 to 5. They feed the
        /// external pressure rows, the design wind pressure rows, and zone 2 and 3 of parapet table
        /// 1.
        /// </summary>
        private float EPCGCpPlus1, EPCGCpPlus2, EPCGCpPlus3, EPCGCpPlus4, EPCGCpPlus5, EPCGCpMinus1, EPCGCpMinus2, EPCGCpMinus3, EPCGCpMinus4, EPCGCpMinus5;

        /// <summary>
        /// Internal pressure coefficients for the parapet tables, chosen from the selected
        /// enclosure classification radio button.
        /// </summary>
        private float ParapetGCpiPlus, ParapetGCpiMinus;

        /// <summary>
        /// EnclosureClassificationSelectedIndex is the chosen radio button in the parapet group. It
        /// picks both the GCpi pair and the classification text. ParapetHeight is the truncated
        /// parapet height or the fallback 2.
        /// </summary>
        private int EnclosureClassificationSelectedIndex, ParapetHeight;

        #endregion

        #region ** Fig6_5_SubReport_InternalPressureCoefficient_Fields Variable **
            
        /// <summary>
        /// Internal pressure coefficient rows obtained from a Fig6_5 instance in GetReportData. The
        /// subreport handler passes them on as the InternalPressureCoefficient data source.
        /// </summary>
        private System.Collections.Generic.List<WindAnalysis.Report.Fig6_5.Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields = null;

        #endregion

        #region ** _Local Object **

        /// <summary>
        /// The four lists are assigned near the end of GetReportData and read by
        /// LocalReport_SubreportProcessing when the viewer processes each subreport. They are null
        /// until then.
        /// </summary>
        private System.Collections.Generic.List<Fig613_D_SubReport_ExternalPressureCoefficient_Fields> objFig613_D_SubReport_ExternalPressureCoefficient = null;
        private System.Collections.Generic.List<Fig613_D_SubReport_DesignWindPressure_Fields> objFig613_D_SubReport_DesignWindPressure_Fields = null;
        private System.Collections.Generic.List<Fig613_D_SubReport_ParapetTable1_Fields> objFig613_D_SubReport_ParapetTable1_Fields = null;
        private System.Collections.Generic.List<Fig613_D_SubReport_ParapetTable2_Fields> objFig613_D_SubReport_ParapetTable2_Fields = null;

        #endregion

        #region _IReport Member_
        /// <summary>
        /// Sets the embedded report definition, runs the calculations and passes about fifty
        /// parameters in a single SetParameters call. It then subscribes the subreport handler and
        /// builds the five data lists that handler serves. An unparsable input in
        /// CalculateFieldsValue throws before any parameter is set.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            #region _Assign RDLC Path_
            // The embedded resource name has to match the assembly's namespace path to the .rdlc
            // file, otherwise the viewer cannot load the definition.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig613_D.Fig613_D.rdlc";
            #endregion

            #region   >>>>>>>>>> SET SUB REPORT AFTER TOP 3 OBJECT <<<<<<<<<<

            #region _Calculate Fields Value_
            // Runs first because EnclosureClassificationSelectedIndex, ParapetGCpiPlus/Minus,
            // Page3_B18 and every coefficient used by the list builders below are set only here.
            CalculateFieldsValue();
            #endregion

            #region _Get Main Report Local Object Reference_
            // Supplies the general header values, such as exposure, wind speed, heights, kh, kd
            // and qh. Each one is turned into a string report parameter.
            Fig613_D_Report_Parameters objFig613_D_Report_Parameters = new Fig613_D_Report_Parameters();
            #endregion

            #region _Set Report Parameter_
            // Each parameter name has to match a parameter declared in the embedded report
            // definition, since SetParameters rejects names the report does not define.
            ReportParameter rpExpCategory = new ReportParameter("expCategory", objFig613_D_Report_Parameters.ExposureCategory.ToString());
            ReportParameter rpExpCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig613_D_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter rpAlpha = new ReportParameter("alpha", objFig613_D_Report_Parameters.Alpha.ToString());
            ReportParameter rpzg = new ReportParameter("zg", objFig613_D_Report_Parameters.Zg.ToString());
            ReportParameter rpBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig613_D_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter rpCategory = new ReportParameter("category", objFig613_D_Report_Parameters.Category.ToString());
            ReportParameter rpImpFactor = new ReportParameter("impFactor", objFig613_D_Report_Parameters.ImportanceFactor.ToString());
            ReportParameter rpMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig613_D_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter rpAirDensity = new ReportParameter("airDensity", objFig613_D_Report_Parameters.AirDensity.ToString());
            ReportParameter rpConstant = new ReportParameter("constant", objFig613_D_Report_Parameters.Constant.ToString());
            ReportParameter rpkh = new ReportParameter("kh", objFig613_D_Report_Parameters.Kh.ToString());
            ReportParameter rpkd = new ReportParameter("kd", objFig613_D_Report_Parameters.Kd.ToString());
            ReportParameter rpqh = new ReportParameter("qh", objFig613_D_Report_Parameters.qh.ToString());
            ReportParameter rpMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig613_D_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter rpkzth = new ReportParameter("kzth", objFig613_D_Report_Parameters.Kzth.ToString());
            ReportParameter rpTopography = new ReportParameter("topography", objFig613_D_Report_Parameters.Topography.ToString());
            ReportParameter rpUnitLabel = new ReportParameter("unitLabel", objFig613_D_Report_Parameters.UnitLabel.ToString());


            // ParapetElevation and HasParapet are handed over as they come from the parameters
            // object, without formatting.
            ReportParameter rpParapetElevation = new ReportParameter("ParapetElevation", objFig613_D_Report_Parameters.ParapetElevation);
            ReportParameter rpHasParapet = new ReportParameter("HasParapet", objFig613_D_Report_Parameters.HasParapet);
            // The classification label and the parapet GCpi pair both come from
            // EnclosureClassificationSelectedIndex, so they always describe the same radio button
            // choice.
            ReportParameter rpEnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            // N2 formatting gives two decimals with group separators in the current culture, so
            // -0.18 shows as "-0.18".
            ReportParameter rpParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter rpParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));

            #region >>Set Fig6_5_Tapography Calculation_
            // Local Object Reference
            AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();

            // RpmParameter Fields
            ReportParameter rpLh = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            // Topography values are formatted to two decimals. The length-type values Lh, H and X
            // get a " ft" suffix, and the ratios and K factors are unitless.
            ReportParameter rpH = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter rpHlh = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter rpK1 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter rpX = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter rpXlh = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter rpK2 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter rpZlh = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
            ReportParameter rpK3h = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            // K2Label is passed as the text the topography object returns, without formatting.
            ReportParameter rpK2Label = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);
 
            #endregion

            #region >>Page2 Values_
            // Page 2 values are taken as ready-made strings from the shared global report object.
            ReportParameter rpPage2_B47 = new ReportParameter("Page2_B47", GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter rpPage2_D48 = new ReportParameter("Page2_D48", GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter rpPage2_D49 = new ReportParameter("Page2_D49", GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter rpPage2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter rpPage2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter rpPage2_G48 = new ReportParameter("Page2_G48", GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter rpPage2_G49 = new ReportParameter("Page2_G49", GlobalData._GlobalReportAP.Page2_G49);
            #endregion

            #region >>Page3 Values_
            // Carries the 10% reduction note computed in CalculateFieldsValue. It is an empty
            // string when RoofAngle is above 10.
            ReportParameter rpPage3_B18 = new ReportParameter("Page3_B18", Page3_B18);
            #endregion

            #region >>Client Information Values_

            // Job header fields are read from a new JobInformation instance. Each is converted
            // with ToString before it becomes a parameter.
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

            ReportParameter rpCompanyInformation = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter rpProject = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter rpSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter rpLocation = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter rpFile = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter rpDate = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter rpEng = new ReportParameter("eng", objJobInformation.Engg.ToString());
            #endregion

            //Other
            ReportParameter rpequalTo = new ReportParameter("equalTo", "=");
            #endregion

            #region _Add Report Parameter_
            objFig613_D_Report_Parameters = null;

            // All parameters go in one SetParameters call. Leaving one out of this array means the
            // report gets no value for it even though its ReportParameter was built above.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] { rpExpCategory, rpExpCategoryConstant, rpAlpha, rpzg, rpBasicWindSpeed, rpCategory, rpImpFactor, rpMeanRoofHeight,
            rpAirDensity, rpConstant, rpkh, rpkd, rpqh, rpMeanSeaLevel, rpkzth, rpTopography, rpUnitLabel, rpParapetElevation, rpHasParapet, rpEnclosureClassification,
            rpParapetGCpiPlus, rpParapetGCpiMinus, rpLh, rpH, rpHlh, rpK1, rpX, rpXlh, rpK2, rpZlh, rpK3h, rpK2Label, rpPage2_B47, rpPage2_D48, rpPage2_D49, rpPage2_F48, rpPage2_F49, rpPage2_G48, rpPage2_G49, rpPage3_B18,
            rpequalTo, rpCompanyInformation, rpProject, rpSubject, rpLocation, rpFile, rpDate, rpEng });

            #endregion

            #endregion

            #region   >>>>>>>>>> Set All Sub Report <<<<<<<<<<

            #region "F613 -DE Design 1"

            #region _Add Event Handler I_
            // The handler reads the list fields when it fires, not when it is subscribed. Only the
            // lists assigned below before the viewer processes subreports reach the report.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            #endregion

            #region _Get Fig6_5_SubReport_InternalPressureCoefficient_Fields_
            // The internal pressure coefficient rows are built by the Fig6_5 report class and
            // reused here unchanged.
            var objFig6_5 = new WindAnalysis.Report.Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objFig6_5.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();
            #endregion

            #endregion

            // Get SubReport Object

            #region "F613-D Page3"
            objFig613_D_SubReport_ExternalPressureCoefficient = GetFig613_D_SubReport_ExternalPressureCoefficient_Fields();
            // Both page 3 lists are built from the coefficients computed in CalculateFieldsValue.
            // If an exception occurs while building, each builder returns null instead of a list.
            objFig613_D_SubReport_DesignWindPressure_Fields = GetFig613_D_SubReport_DesignWindPressure_Fields();
            #endregion

            #region "F613 - D Page4"
            // The parapet table builders have no try/catch, so an exception from the global
            // pressure calculations propagates out of GetReportData.
            objFig613_D_SubReport_ParapetTable1_Fields = GetFig613_D_SubReport_ParapetTable1_Fields();
            objFig613_D_SubReport_ParapetTable2_Fields = GetFig613_D_SubReport_ParapetTable2_Fields();
            #endregion

            // Only drops the local reference. The list it returned stays alive in
            // objSubReport_InternalPressureCoefficient_Fields.
            objFig6_5 = null;

            #endregion
        }
        #endregion

        #region _SubReport Controller_

        /// <summary>
        /// Picks data sources by substring of the subreport path, tested in order. A path
        /// containing "InternalPressureCoefficient" is matched before the page checks, and a path
        /// matching none of the three gets no data source.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Set SubReport For Intenal Pressure Coefficient
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                // The data source name must equal the dataset name inside the subreport definition
                // for the rows to bind.
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            } // SubReport - InternalPressureCoefficient

            // Set SubReport For Page3
            else if (e.ReportPath.Contains("Fig613_D_Page3"))
            {
                // Page 3 gets two data sources: the five-zone coefficient rows and the design wind
                // pressure rows.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig613_D_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig613_D_SubReport_DesignWindPressure_Fields));
            } // Sub Report Page3

            // Set SubReport For Page4
            else if (e.ReportPath.Contains("Fig613_D_Page4"))
            {
                // Page 4 gets both parapet tables, each with four zone rows.
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig613_D_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig613_D_SubReport_ParapetTable2_Fields));
            } // Sub Report Page4
        }

        #endregion

        #region _SubReport Methods_

        #region >>>>>>>>>>Fig6-13_D_Page3_<<<<<<<<<<

        #region _GetFig613_D_SubReport_ExternalPressureCoefficient_Fields_

        /// <summary>
        /// Builds five rows: zones 1 to 3 show the roof angle, and zones 4 and 5 show "All" because
        /// their coefficients do not depend on the angle band. Every number is formatted to two
        /// decimals.
        /// </summary>
        private System.Collections.Generic.List<Fig613_D_SubReport_ExternalPressureCoefficient_Fields> GetFig613_D_SubReport_ExternalPressureCoefficient_Fields()
        {
            // Any exception while formatting makes the method return null. That null is then
            // handed to the ExternalPressureCoefficient data source as it is.
            try
            {
                return new System.Collections.Generic.List<Fig613_D_SubReport_ExternalPressureCoefficient_Fields>
                {
                   new Fig613_D_SubReport_ExternalPressureCoefficient_Fields{ 
                       // Area is the user-entered zone area, not the bracketing table area used
                       // for the interpolation.
                       Zone = "1" ,Area=Figure66Zone1.ToString("N2"),Angle=RoofAngle.ToString("N2") ,
                       GCpPlus=EPCGCpPlus1.ToString("N2"),GCpMinus=EPCGCpMinus1.ToString("N2") } ,

                    new Fig613_D_SubReport_ExternalPressureCoefficient_Fields{ 
                       Zone = "2" ,Area=Figure66Zone2.ToString("N2") ,Angle=RoofAngle.ToString("N2") ,
                       GCpPlus=EPCGCpPlus2.ToString("N2"),GCpMinus=EPCGCpMinus2.ToString("N2") } ,

                    new Fig613_D_SubReport_ExternalPressureCoefficient_Fields{ 
                       Zone = "3" ,Area=Figure66Zone3.ToString("N2") ,Angle=RoofAngle.ToString("N2") ,
                       GCpPlus=EPCGCpPlus3.ToString("N2") ,GCpMinus=EPCGCpMinus3.ToString("N2") } ,

                     new Fig613_D_SubReport_ExternalPressureCoefficient_Fields{ 
                       Zone = "4" ,Area=Figure65AZone4.ToString("N2") ,Angle="All" ,
                       GCpPlus=EPCGCpPlus4.ToString("N2") , GCpMinus=EPCGCpMinus4.ToString("N2")} ,

                       new Fig613_D_SubReport_ExternalPressureCoefficient_Fields{ 
                       Zone = "5" ,Area=Figure65AZone5.ToString("N2") ,Angle="All" ,
                       GCpPlus=EPCGCpPlus5.ToString("N2"),GCpMinus=EPCGCpMinus5.ToString("N2") }
                };

            }
            catch { return null; }
        }

        #endregion

        #region _GetFig613_D_SubReport_DesignWindPressure_Fields_

        /// <summary>
        /// Builds five design pressure rows, one per zone. Each row pairs that zone's GCp values
        /// with the shared Qh and GCpi and with four pressures computed by the global report
        /// object.
        /// </summary>
        private System.Collections.Generic.List<Fig613_D_SubReport_DesignWindPressure_Fields>
            GetFig613_D_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                #region _Declaration_
                // P1 positive pressures are computed from each zone's positive coefficient. The
                // resulting strings come back already formatted.
                string DPPlus1 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                string DPPlus2 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string DPPlus3 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                string DPPlus4 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4);
                string DPPlus5 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5);

                // P2 positive pressures use the same positive coefficients with the second global
                // formula.
                string DPPlus21 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string DPPlus22 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string DPPlus23 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string DPPlus24 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4);
                string DPPlus25 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5);

                // P1 negative pressures are computed from each zone's negative coefficient.
                string DPMinus1 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string DPMinus2 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string DPMinus3 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string DPMinus4 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4);
                string DPMinus5 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5);

                // P2 negative pressures use the negative coefficients with the second global
                // formula.
                string DPMinus21 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string DPMinus22 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string DPMinus23 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string DPMinus24 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4);
                string DPMinus25 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5);

                // Qh and the internal coefficients are the same for all five rows. They are read
                // once and formatted to two decimals.
                string Qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string GcpiPlus1 = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string GcpiMinus1 = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                #endregion

                // Rows are in zone order 1 to 5. Zone N takes DPPlusN, DPPlus2N, DPMinusN and
                // DPMinus2N.
                return new System.Collections.Generic.List<Fig613_D_SubReport_DesignWindPressure_Fields>
                {
                   new Fig613_D_SubReport_DesignWindPressure_Fields
                   { 
                       // The GCpi values here come from the shared global report. They are not the
                       // parapet-specific ParapetGCpiPlus/Minus used on page 4.
                       Zone = "1" ,Qh=Qh,GCpPlus=EPCGCpPlus1.ToString("N2") ,GCpMinus=EPCGCpMinus1.ToString("N2") ,GCpiPlus = GcpiPlus1,
                       GCpiMinus=GcpiMinus1 , P1Plus  =DPPlus1, P2Plus  =DPPlus21, P1Minus =DPMinus1, P2Minus =DPMinus21} ,

                    new Fig613_D_SubReport_DesignWindPressure_Fields
                    { 
                       Zone = "2" ,Qh=Qh ,GCpPlus=EPCGCpPlus2.ToString("N2") ,GCpMinus=EPCGCpMinus2.ToString("N2"),GCpiPlus = GcpiPlus1,
                       GCpiMinus=GcpiMinus1 , P1Plus  =DPPlus2, P2Plus  =DPPlus22, P1Minus =DPMinus2, P2Minus =DPMinus22} ,

                    new Fig613_D_SubReport_DesignWindPressure_Fields
                    { 
                       Zone = "3" ,Qh=Qh ,GCpPlus=EPCGCpPlus3.ToString("N2") ,GCpMinus=EPCGCpMinus3.ToString("N2"),GCpiPlus = GcpiPlus1,
                       GCpiMinus=GcpiMinus1 , P1Plus  =DPPlus3, P2Plus  =DPPlus23, P1Minus =DPMinus3, P2Minus =DPMinus23} ,

                     new Fig613_D_SubReport_DesignWindPressure_Fields
                     { 
                       Zone = "4" ,Qh=Qh ,GCpPlus=EPCGCpPlus4.ToString("N2") ,GCpMinus=EPCGCpMinus4.ToString("N2"),GCpiPlus = GcpiPlus1,
                       GCpiMinus=GcpiMinus1 , P1Plus  =DPPlus4, P2Plus  =DPPlus24, P1Minus =DPMinus4, P2Minus =DPMinus24} ,

                       new Fig613_D_SubReport_DesignWindPressure_Fields
                       { 
                       Zone = "5" ,Qh=Qh ,GCpPlus=EPCGCpPlus5.ToString("N2") ,GCpMinus=EPCGCpMinus5.ToString("N2"),GCpiPlus = GcpiPlus1,
                       GCpiMinus=GcpiMinus1 , P1Plus  =DPPlus5, P2Plus  =DPPlus25, P1Minus =DPMinus5, P2Minus =DPMinus25}
                };

            }
            catch { return null; }
        }

        #endregion

        #endregion

        #region >>>>>>>>>>GetFig6-13_D_Page4 SubReport Parameters<<<<<<<<<<

        #region _GetFig613_D_SubReport_ParapetTable1_Fields_
        /// <summary>
        /// Builds four rows from PIPQp and one GCp per row. The front rows use the positive zone 4
        /// and 5 values C147 and C159 before the 0.9 reduction. The back rows use the negative zone
        /// 2 and 3 values EPCGCpMinus2 and EPCGCpMinus3.
        /// </summary>
        private System.Collections.Generic.List<Fig613_D_SubReport_ParapetTable1_Fields> GetFig613_D_SubReport_ParapetTable1_Fields()
        {
            // Each pressure pairs a row's GCp with ParapetGCpiPlus for the positive column and
            // ParapetGCpiMinus for the negative column, always with the same PIPQp.
            float DPPlus1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C147, ParapetGCpiPlus);
            float DPPlus2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C159, ParapetGCpiPlus);
            float DPPlus3 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus2, ParapetGCpiPlus);
            float DPPlus4 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus3, ParapetGCpiPlus);

            //----------//
            float DPMinus1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C147, ParapetGCpiMinus);
            float DPMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C159, ParapetGCpiMinus);
            float DPMinus3 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus2, ParapetGCpiMinus);
            float DPMinus4 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus3, ParapetGCpiMinus);

            // Row order matches the DPPlus/DPMinus numbering: 4 front, 5 front, 2 back, 3 back.
            return new System.Collections.Generic.List<Fig613_D_SubReport_ParapetTable1_Fields>
                {
                   new Fig613_D_SubReport_ParapetTable1_Fields
                   { 
                       // Kp, Kpt, Qp and both GCpi values repeat in every row. Only GCp and the
                       // two pressures change per zone.
                       Zone = "4 - Front" ,GCp=C147.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus1.ToString("N2"),PMinus=DPMinus1.ToString("N2") } ,

                    new Fig613_D_SubReport_ParapetTable1_Fields
                    { 
                       Zone = "5 - Front" ,GCp=C159.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus2.ToString("N2"),PMinus=DPMinus2.ToString("N2") } ,

                     new Fig613_D_SubReport_ParapetTable1_Fields
                     { 
                       Zone = "2 - Back" ,GCp=EPCGCpMinus2.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus3.ToString("N2"),PMinus=DPMinus3.ToString("N2") } ,

                       new Fig613_D_SubReport_ParapetTable1_Fields
                       { 
                       Zone = "3 - Back" ,GCp=EPCGCpMinus3.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus4.ToString("N2"),PMinus=DPMinus4.ToString("N2") }
                };
        }
        #endregion

        #region _GetFig613_D_SubReport_ParapetTable2_Fields_
        /// <summary>
        /// Builds four rows like the first parapet table. Here the front rows take the negative
        /// zone 4 and 5 values D147 and D159, and the back rows take the positive values C147 and
        /// C159, all without the 0.9 reduction.
        /// </summary>
        private System.Collections.Generic.List<Fig613_D_SubReport_ParapetTable2_Fields> GetFig613_D_SubReport_ParapetTable2_Fields()
        {
            // Indexes 1 and 2 use the D cells and indexes 3 and 4 the C cells, matching the row
            // order below.
            float DPPlus1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, D147, ParapetGCpiPlus);
            float DPPlus2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, D159, ParapetGCpiPlus);
            float DPPlus3 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C147, ParapetGCpiPlus);
            float DPPlus4 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C159, ParapetGCpiPlus);

            //----------//
            float DPMinus1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, D147, ParapetGCpiMinus);
            float DPMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, D159, ParapetGCpiMinus);
            float DPMinus3 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C147, ParapetGCpiMinus);
            float DPMinus4 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C159, ParapetGCpiMinus);

            // Rows in order: 4 front, 5 front, 4 back, 5 back.
            return new System.Collections.Generic.List<Fig613_D_SubReport_ParapetTable2_Fields>
                {
                   new Fig613_D_SubReport_ParapetTable2_Fields
                   { 
                       // The GCp text shows D147 itself, the same value that went into DPPlus1 and
                       // DPMinus1.
                       Zone = "4 - Front" ,GCp=D147.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus1.ToString("N2"),PMinus=DPMinus1.ToString("N2") } ,

                    new Fig613_D_SubReport_ParapetTable2_Fields
                    { 
                       Zone = "5 - Front" ,GCp=D159.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus2.ToString("N2"),PMinus=DPMinus2.ToString("N2") } ,

                     new Fig613_D_SubReport_ParapetTable2_Fields
                     { 
                       Zone = "4 - Back" ,GCp=C147.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus3.ToString("N2"),PMinus=DPMinus3.ToString("N2") } ,

                       new Fig613_D_SubReport_ParapetTable2_Fields
                       { 
                       Zone = "5 - Back" ,GCp=C159.ToString("N2") ,Kp=PIPKp.ToString("N2"),Kpt = ParapetKpt,Qp = PIPQp.ToString("N2"),
                       GCpiPlus = ParapetGCpiPlus.ToString("N2") , GCpiMinus = ParapetGCpiMinus.ToString("N2"), PPlus=DPPlus4.ToString("N2"),PMinus=DPMinus4.ToString("N2") }
                };
        }
        #endregion

        #endregion

        #endregion

        #region _Calculate Local Fields Value_
        /// <summary>
        /// Reads all user inputs and derives every value the report lists use, in dependency order.
        /// First the inputs, then table positions, bracketing areas, zone 4/5 interpolations and
        /// finally the per-zone coefficients. Reordering these blocks would let later steps read
        /// fields that have not been set yet.
        /// </summary>
        private void CalculateFieldsValue()
        {
            #region _Initialization_
            // Each text box must hold a number Convert.ToSingle can parse in the current culture.
            // Otherwise a FormatException ends the call before any field below is set.
            RoofAngle = Convert.ToSingle(GlobalData.F613_txtRoofAngle.Text);
            Figure66Zone1 = Convert.ToSingle(GlobalData.F613_txt1.Text);
            Figure66Zone2 = Convert.ToSingle(GlobalData.F613_txt2.Text);
            Figure66Zone3 = Convert.ToSingle(GlobalData.F613_txt3.Text);
            Figure65AZone4 = Convert.ToSingle(GlobalData.F613_txt4.Text);
            Figure65AZone5 = Convert.ToSingle(GlobalData.F613_txt5.Text);
            MinPressue = GlobalData._GlobalReport.MinPressure;

            // The selected radio button index drives both parapet GCpi values and later the
            // classification label in GetReportData.
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F613_optParapet);
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            // Becomes 1 only when the include-design box reports checked.
            var _incDesign = Convert.ToInt32(GlobalData.F613_chkIncludeDesign.IsChecked);

            // The parapet height above the roof is the parapet elevation minus the building
            // height, both parsed as floats, keeping any fractional part. For example, elevation
            // 30 with height 24.6 gives 5.4.
            var _parapetElevation = Convert.ToSingle(GlobalData.F613_txtParapetElevation.Text) - Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);

            // Uses the real height only when design is included, the height is at least 3 and
            // RoofAngle is at most 7. The cast drops the fraction, so 5.4 becomes 5. Any other
            // case gives 2.
            ParapetHeight = (_incDesign == 1 && _parapetElevation >= 3 && RoofAngle <= 7) ? (int)_parapetElevation : 2;

            // Uses the same 10 degree limit as E12_local/F12_local, so the note appears exactly
            // when zones 4 and 5 are multiplied by 0.9.
            Page3_B18 = RoofAngle <= 10 ? "Values of GCp for walls (zone 4 & 5) were reduced by 10%" : "";
            
            // Kpt is formatted once here and reused as the same string in all eight parapet rows.
            ParapetKpt = GlobalData._GlobalReportAP.Kpt.ToString("N2");

            // PIPKp is computed from the raw elevation text, and PIPQp depends on it, so this line
            // must come first.
            PIPKp = GlobalData._GlobalReportAP.CalculatePIPKp(GlobalData.F613_txtParapetElevation.Text);

            PIPQp = GlobalData._GlobalReportAP.CalculatePIPQp(PIPKp);

            // At RoofAngle 10 both factors are 0.9. At 10.5 both are 1.
            E12_local = (RoofAngle <= 10) ? 0.9f : 1;
            F12_local = (RoofAngle <= 10) ? 0.9f : 1;

            #endregion

            #region _Inserting B Cells Value_
            // The user areas are copied into the B cells the lookup code reads. From here on B212,
            // B224, B236, B147 and B159 are the interpolation inputs.
            B212 = Figure66Zone1;
            B224 = Figure66Zone2;
            B236 = Figure66Zone3;
            B147 = Figure65AZone4;
            B159 = Figure65AZone5;
            #endregion

            #region _Inserting MATCH Index Values_
            // Zone 1 to 3 tables are passed 2 as the final argument and zone 4/5 tables 1,
            // matching whether the table has the header row of column numbers.
            B212Index_B206_B210 = GlobalData._GlobalReport.GetMatchIndex(B212, _arrFig66Zone1_Area, 1, 2);
            B224Index_B218_B222 = GlobalData._GlobalReport.GetMatchIndex(B224, _arrFig66Zone2_Area, 1, 2);

            // Zone 4 and 5 positions come from the headerless area, positive and negative tables.
            B147Index_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(B147, _arrFigure65AZone4_Area, 1, 1);
            B159Index_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(B159, _arrFigure65AZone5_Area, 1, 1);

            B236Index_B230_B234 = GlobalData._GlobalReport.GetMatchIndex(B236, _arrFig66Zone3_Area, 1, 2);
            #endregion

            #region _Using MATCH Result Calculate B_ Cell Value_
            // The matched position gives the lower bracketing area (B213) and the next position
            // the upper one (B214). Interpolation later runs between these two table areas.
            B214 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone1_Area, B212Index_B206_B210 + 1, 1, 2);
            B213 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone1_Area, B212Index_B206_B210, 1, 2);

            B226 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone2_Area, B224Index_B218_B222 + 1, 1, 2);
            B225 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone2_Area, B224Index_B218_B222, 1, 2);

            // Zone 4 brackets: B148 is the lower table area and B149 the upper. The zone 5 pair
            // B160/B161 follows the same pattern.
            B149 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145 + 1, 1, 1);
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145, 1, 1);

            B161 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157 + 1, 1, 1);
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157, 1, 1);

            B238 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone3_Area, B236Index_B230_B234 + 1, 1, 2);
            B237 = GlobalData._GlobalReport.GetIndexValue(_arrFig66Zone3_Area, B236Index_B230_B234, 1, 2);
            #endregion

            #region _Inserting C_ Cells Value_
            // Column 2 of the zone 4 table is the positive coefficient. These are its values at
            // the upper and lower bracketing areas.
            C149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 2, 1);
            C148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 2, 1);
            // Interpolates in GetLog of the area between the two bracketing rows. For example, if
            // the brackets are 10 and 500 and GetLog is a logarithm, area 100 gives fraction
            // 1/1.699 ≈ 0.589, so C147 = 1 + (0.7 − 1) × 0.589 ≈ 0.82. If both bracketing areas
            // were equal, the GetLog difference would be zero.
            C147 = (((C149 - C148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148))) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148))) + C148;

            C161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 2, 1);
            C160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 2, 1);
            // Same interpolation for zone 5 positive values. With brackets 10 and 500 and area 100
            // it also gives about 0.82, since both tables share their positive column.
            C159 = (((C161 - C160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160))) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160))) + C160;
            #endregion

            #region _Inserting D_ Cells Value_
            // Column 3 is the negative coefficient. D cells follow the same bracketing as the C
            // cells.
            D149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 3, 1);
            D148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 3, 1);
            // With brackets 10 and 500 and area 100: −1.1 + (−0.8 − −1.1) × 0.589 ≈ −0.92. At
            // RoofAngle 5 that later becomes −0.92 × 0.9 ≈ −0.83.
            D147 = (((D149 - D148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148))) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148))) + D148;

            D161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 3, 1);
            D160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 3, 1);
            // Zone 5 negative value. With the same area 100 example it starts from −1.4 at area
            // 10: −1.4 + 0.6 × 0.589 ≈ −1.05.
            D159 = (((D161 - D160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160))) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160))) + D160;
            #endregion

            #region _Application Value_

            //Positive  
            EPCGCpPlus1 = CalculateEPCGCpPlus1(); EPCGCpPlus2 = CalculateEPCGCpPlus2(); EPCGCpPlus3 = CalculateEPCGCpPlus3();
            // These run last because zones 1 to 3 need the bracketing areas, and zones 4 and 5
            // need C147, C159 and E12_local.
            EPCGCpPlus4 = CalculateEPCGCpPlus4(); EPCGCpPlus5 = CalculateEPCGCpPlus5();

            // Negative
            EPCGCpMinus1 = CalculateEPCGCpMinus1(); EPCGCpMinus2 = CalculateEPCGCpMinus2(); EPCGCpMinus3 = CalculateEPCGCpMinus3();
            // The negative coefficients mirror the positive ones: zones 1 to 3 come from the even
            // table columns, and zones 4 and 5 are D147 and D159 times F12_local.
            EPCGCpMinus4 = CalculateEPCGCpMinus4(); EPCGCpMinus5 = CalculateEPCGCpMinus5();

            #endregion

        }
        #endregion

        #region _Calculation Section_

        #region **Positive Coefficient**
        /// <summary>
        /// Computes the zone 1 positive coefficient for all four angle bands by interpolating
        /// columns 2, 4, 6 and 8 at B212, then returns the band chosen by RoofAngle. All four are
        /// computed even though only one is returned.
        /// </summary>
        private float CalculateEPCGCpPlus1()
        {
            // Row 5 is the area-1000 row. Its values are used directly when the area is 1000 or
            // more, so no interpolation happens there.
            float EPCGPlusEveryThingGreaterThan = Convert.ToSingle(_arrFig66Zone1_Area[5, 1]);
            // Row 0 holds the one-based column numbers, so this reads 2, the lookup column for the
            // first positive pair.
            int EPCGPlusLessThanEqual1ColumnVal = Convert.ToInt32(_arrFig66Zone1_Area[0, 1]);

            float EPCGPlusEveryThingGreaterThan2 = Convert.ToSingle(_arrFig66Zone1_Area[5, 3]);
            int EPCGPlusLessThanEqual2ColumnVal = Convert.ToInt32(_arrFig66Zone1_Area[0, 3]);

            float EPCGPlusEveryThingGreaterThan3 = Convert.ToSingle(_arrFig66Zone1_Area[5, 5]);
            int EPCGPlusLessThanEqual3ColumnVal = Convert.ToInt32(_arrFig66Zone1_Area[0, 5]);

            float EPCGPlusEveryThingGreaterThan4 = Convert.ToSingle(_arrFig66Zone1_Area[5, 7]);
            int EPCGPlusLessThanEqual4ColumnVal = Convert.ToInt32(_arrFig66Zone1_Area[0, 7]);

            float g26_local = RoofAngle;
            // Coefficients at the upper (B214) and lower (B213) bracketing areas, read from the
            // band's column.
            float b214z_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, EPCGPlusLessThanEqual1ColumnVal, 2);
            float b213z_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, EPCGPlusLessThanEqual1ColumnVal, 2);


            // For area 50 with brackets 10 and 100 in the first band: 0.3 + (0.2 − 0.3) × (GetLog
            // 50 − GetLog 10)/(GetLog 100 − GetLog 10). With a logarithm that is 0.3 − 0.1 × 0.699
            // ≈ 0.23. An area of 1000 or more skips this and takes 0.3 directly.
            float c26_local = ((B212 < 1000) ? (((b214z_local - b213z_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213z_local : EPCGPlusEveryThingGreaterThan);

            float b214aa_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, EPCGPlusLessThanEqual2ColumnVal, 2);
            float b213aa_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, EPCGPlusLessThanEqual2ColumnVal, 2);

            float d26_local = ((B212 < 1000) ? (((b214aa_local - b213aa_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213aa_local : EPCGPlusEveryThingGreaterThan2);

            float b214ab_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, EPCGPlusLessThanEqual3ColumnVal, 2);
            float b213ab_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, EPCGPlusLessThanEqual3ColumnVal, 2);

            float e26_local = ((B212 < 1000) ? (((b214ab_local - b213ab_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213ab_local : EPCGPlusEveryThingGreaterThan3);

            float b214ac_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, EPCGPlusLessThanEqual4ColumnVal, 2);
            float b213ac_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, EPCGPlusLessThanEqual4ColumnVal, 2);

            float f26_local = ((B212 < 1000) ? (((b214ac_local - b213ac_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213ac_local : EPCGPlusEveryThingGreaterThan4);

            // Bands are inclusive at their upper limit. RoofAngle 7 uses the first band, 8 uses
            // the second (0.5 for small areas), 30 uses the third, and anything above 30 or any
            // angle above 10 that is not at most 30 falls through to the last.
            float returnResult =
                ((g26_local <= 7) ? (c26_local)
                : ((g26_local <= 10) ? (d26_local) : ((g26_local <= 30) ? (e26_local) : (f26_local))));

            return returnResult;
        }
        /// <summary>
        /// Zone 2 positive coefficient, computed the same way as zone 1 from the zone 2 table, the
        /// B224 area and the B225/B226 brackets.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            float g33_local = RoofAngle;

            float b37_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 1]);
            int c37_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 1]);

            float b39_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 3]);
            int c39_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 3]);

            float b41_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 5]);
            int c41_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 5]);

            float b43_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 7]);
            int c43_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 7]);


            float b226z_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c37_local, 2);
            float b225z_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c37_local, 2);

            // Areas of 1000 or more take the area-1000 row value directly. Below that the value is
            // interpolated between the bracketing rows.
            float c33_local = ((B224 < 1000) ? (((b226z_local - b225z_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225z_local : b37_local);

            float b226aa_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c39_local, 2);
            float b225aa_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c39_local, 2);

            float d33_local = ((B224 < 1000) ? (((b226aa_local - b225aa_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225aa_local : b39_local);

            float b226ab_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c41_local, 2);
            float b225ab_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c41_local, 2);

            float e33_local = ((B224 < 1000) ? (((b226ab_local - b225ab_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225ab_local : b41_local);

            float b226ac_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c43_local, 2);
            float b225ac_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c43_local, 2);

            float f33_local = ((B224 < 1000) ? (((b226ac_local - b225ac_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225ac_local : b43_local);

            // Same inclusive angle bands as zone 1: at most 7, at most 10, at most 30, then above
            // 30.
            float returnResult =
                ((g33_local <= 7) ? (c33_local) : ((g33_local <= 10) ? (d33_local) : ((g33_local <= 30) ? (e33_local) : (f33_local))));

            return returnResult;

        }
        /// <summary>
        /// Zone 3 positive coefficient from the zone 3 table, the B236 area and the B237/B238
        /// brackets, with the same cap at 1000 and the same angle bands.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            float g40_local = RoofAngle;

            float b46_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 1]);
            int c46_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 1]);

            float b48_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 3]);
            int c48_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 3]);

            float b50_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 5]);
            int c50_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 5]);

            float b52_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 7]);
            int c52_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 7]);


            float b238z_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c46_local, 2);
            float b237z_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c46_local, 2);

            // Example in the first band: the positive values are 0.3 at areas 1 and 10 and 0.2
            // from 100 up, so area 50 between 10 and 100 gives about 0.23 when GetLog is a
            // logarithm.
            float c40_local = ((B236 < 1000) ? (((b238z_local - b237z_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237z_local : b46_local);

            float b238aa_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c48_local, 2);
            float b237aa_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c48_local, 2);

            float d40_local = ((B236 < 1000) ? (((b238aa_local - b237aa_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237aa_local : b48_local);

            float b238ab_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c50_local, 2);
            float b237ab_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c50_local, 2);

            float e40_local = ((B236 < 1000) ? (((b238ab_local - b237ab_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237ab_local : b50_local);

            float b238ac_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c52_local, 2);
            float b237ac_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c52_local, 2);

            float f40_local = ((B236 < 1000) ? (((b238ac_local - b237ac_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237ac_local : b52_local);

            float returnResult =
                ((g40_local <= 7) ? (c40_local) : ((g40_local <= 10) ? (d40_local) : ((g40_local <= 30) ? (e40_local) : (f40_local))));

            return returnResult;
        }
        /// <summary>
        /// Zone 4 positive coefficient is the interpolated C147 scaled by E12_local. For example,
        /// 0.82 at RoofAngle 5 gives about 0.74.
        /// </summary>
        private float CalculateEPCGCpPlus4() { return C147 * E12_local; }
        /// <summary>
        /// Zone 5 uses C159 with the same factor, so both wall zones drop by 10% together for roof
        /// angles up to 10.
        /// </summary>
        private float CalculateEPCGCpPlus5() { return C159 * E12_local; }
        #endregion

        #region **Negative Coefficient**
        /// <summary>
        /// Zone 1 negative coefficient. It mirrors CalculateEPCGCpPlus1 but reads the negative
        /// columns 3, 5, 7 and 9, at array columns 2, 4, 6 and 8.
        /// </summary>
        private float CalculateEPCGCpMinus1()
        {
            float g27_local = RoofAngle;

            // Area-1000 negative value for the first band, used as is for zone 1 areas of 1000 or
            // more.
            float b215_local = Convert.ToSingle(_arrFig66Zone1_Area[5, 2]);
            int c215_local = Convert.ToInt32(_arrFig66Zone1_Area[0, 2]);

            float b217_local = Convert.ToSingle(_arrFig66Zone1_Area[5, 4]);
            int c217_local = Convert.ToInt32(_arrFig66Zone1_Area[0, 4]);

            float b219_local = Convert.ToSingle(_arrFig66Zone1_Area[5, 6]);
            int c219_local = Convert.ToInt32(_arrFig66Zone1_Area[0, 6]);

            float b221_local = Convert.ToSingle(_arrFig66Zone1_Area[5, 8]);
            int c221_local = Convert.ToInt32(_arrFig66Zone1_Area[0, 8]);


            float b214z_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, c215_local, 2);
            float b213z_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, c215_local, 2);

            // With brackets 10 and 100 and area 50 in the first band: −1 + (−0.9 − −1) × 0.699 ≈
            // −0.93, assuming GetLog is a logarithm.
            float c27_local = ((B212 < 1000) ? (((b214z_local - b213z_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213z_local : b215_local);

            float b214aa_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, c217_local, 2);
            float b213aa_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, c217_local, 2);

            float d27_local = ((B212 < 1000) ? (((b214aa_local - b213aa_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213aa_local : b217_local);

            float b214ab_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, c219_local, 2);
            float b213ab_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, c219_local, 2);

            float e27_local = ((B212 < 1000) ? (((b214ab_local - b213ab_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213ab_local : b219_local);

            float b214ac_local = GlobalData._GlobalReport.GetVLookupValue(B214, _arrFig66Zone1_Area, c221_local, 2);
            float b213ac_local = GlobalData._GlobalReport.GetVLookupValue(B213, _arrFig66Zone1_Area, c221_local, 2);

            float f27_local = ((B212 < 1000) ? (((b214ac_local - b213ac_local) / (GlobalData._GlobalReport.GetLog(B214) - GlobalData._GlobalReport.GetLog(B213))) *
                (GlobalData._GlobalReport.GetLog(B212) - GlobalData._GlobalReport.GetLog(B213))) + b213ac_local : b221_local);

            // Picks the negative value for RoofAngle's band. At angle 25 and a small area that is
            // the third band, −1.6.
            float returnResult = ((g27_local <= 7) ? (c27_local) : ((g27_local <= 10) ? (d27_local) : ((g27_local <= 30) ? (e27_local) : (f27_local))));

            return returnResult;
        }
        /// <summary>
        /// Zone 2 negative coefficient from the zone 2 table's negative columns, using the
        /// B225/B226 brackets and the cap at area 1000.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float g34_local = RoofAngle;

            float b38_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 2]);
            int c38_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 2]);

            float b40_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 4]);
            int c40_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 4]);

            float b42_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 6]);
            int c42_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 6]);

            float b44_local = Convert.ToSingle(_arrFig66Zone2_Area[5, 8]);
            int c44_local = Convert.ToInt32(_arrFig66Zone2_Area[0, 8]);


            float b226z_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c38_local, 2);
            float b225z_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c38_local, 2);

            float c34_local = ((B224 < 1000) ? (((b226z_local - b225z_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225z_local : b38_local);

            float b226aa_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c40_local, 2);
            float b225aa_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c40_local, 2);

            float d34_local = ((B224 < 1000) ? (((b226aa_local - b225aa_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225aa_local : b40_local);

            float b226ab_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c42_local, 2);
            float b225ab_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c42_local, 2);

            float e34_local = ((B224 < 1000) ? (((b226ab_local - b225ab_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225ab_local : b42_local);

            float b226ac_local = GlobalData._GlobalReport.GetVLookupValue(B226, _arrFig66Zone2_Area, c44_local, 2);
            float b225ac_local = GlobalData._GlobalReport.GetVLookupValue(B225, _arrFig66Zone2_Area, c44_local, 2);

            float f34_local = ((B224 < 1000) ? (((b226ac_local - b225ac_local) / (GlobalData._GlobalReport.GetLog(B226) - GlobalData._GlobalReport.GetLog(B225))) *
                (GlobalData._GlobalReport.GetLog(B224) - GlobalData._GlobalReport.GetLog(B225))) + b225ac_local : b44_local);

            float returnResult =
                ((g34_local <= 7) ? (c34_local) : ((g34_local <= 10) ? (d34_local) : ((g34_local <= 30) ? (e34_local) : (f34_local))));

            return returnResult;

        }
        /// <summary>
        /// Zone 3 negative coefficient from the zone 3 table's negative columns, using the
        /// B237/B238 brackets.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            float g41_local = RoofAngle;
            float b47_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 2]);
            int c47_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 2]);

            float b49_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 4]);
            int c49_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 4]);

            float b51_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 6]);
            int c51_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 6]);

            float b53_local = Convert.ToSingle(_arrFig66Zone3_Area[5, 8]);
            int c53_local = Convert.ToInt32(_arrFig66Zone3_Area[0, 8]);


            float b238z_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c47_local, 2);
            float b237z_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c47_local, 2);

            // First band example: −2.8 at area 10 and −1.1 at 100, so area 50 gives −2.8 + 1.7 ×
            // 0.699 ≈ −1.61 with a logarithmic GetLog.
            float c41_local = ((B236 < 1000) ? (((b238z_local - b237z_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237z_local : b47_local);

            float b238aa_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c49_local, 2);
            float b237aa_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c49_local, 2);

            float d41_local = ((B236 < 1000) ? (((b238aa_local - b237aa_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237aa_local : b49_local);

            float b238ab_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c51_local, 2);
            float b237ab_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c51_local, 2);

            float e41_local = ((B236 < 1000) ? (((b238ab_local - b237ab_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237ab_local : b51_local);

            float b238ac_local = GlobalData._GlobalReport.GetVLookupValue(B238, _arrFig66Zone3_Area, c53_local, 2);
            float b237ac_local = GlobalData._GlobalReport.GetVLookupValue(B237, _arrFig66Zone3_Area, c53_local, 2);

            float f41_local = ((B236 < 1000) ? (((b238ac_local - b237ac_local) / (GlobalData._GlobalReport.GetLog(B238) - GlobalData._GlobalReport.GetLog(B237))) *
                (GlobalData._GlobalReport.GetLog(B236) - GlobalData._GlobalReport.GetLog(B237))) + b237ac_local : b53_local);

            float returnResult =
                ((g41_local <= 7) ? (c41_local) : ((g41_local <= 10) ? (d41_local) : ((g41_local <= 30) ? (e41_local) : (f41_local))));

            return returnResult;
        }
        /// <summary>
        /// Zone 4 negative coefficient is D147 scaled by F12_local. For example, −0.92 at RoofAngle
        /// 5 gives about −0.83.
        /// </summary>
        private float CalculateEPCGCpMinus4() { return D147 * F12_local; }
        /// <summary>
        /// Zone 5 negative coefficient is D159 scaled by the same factor. Parapet table 2 uses D159
        /// unscaled.
        /// </summary>
        private float CalculateEPCGCpMinus5() { return D159 * F12_local; }
        #endregion

        #endregion

    }
}
