/*
 * Builds the data for a wind-pressure report that a ReportViewer renders from an embedded RDLC
 * definition. It reads the roof angle, zone areas and parapet inputs from UI controls held by the
 * static GlobalData class, and derives external pressure coefficients by log-interpolating fixed
 * coefficient tables. It then passes the results to the report as parameters and as subreport data
 * sources. GetReportData drives the work: it first calls CalculateFieldsValue, which fills the
 * private fields in a fixed order. It then builds the report parameters and calls four list
 * builders that read those fields. The SubreportProcessing handler serves the stored lists later,
 * when the viewer renders each subreport, so the lists must be filled before rendering starts.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Fig6_5;
using WindAnalysis.Report.JobInformation;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig614_D
{
    /// <summary>
    /// Report implementation whose computed values all live in instance fields set by
    /// CalculateFieldsValue, so an instance reflects the UI inputs as they were at its last
    /// GetReportData call.
    /// </summary>
    public class Fig614_D : IReport
    {
        #region Fields

        ////Figure6-7A Input
        private float MinPressue;
        /// <summary>
        /// Roof angle as typed in F614_txtRoofAngle. It picks the coefficient column band: the plus
        /// methods split below 3, 3 to 10 inclusive, and above 10, while the minus methods split at
        /// 3 or less. It also switches the primed zones 2' and 3' on only for angles above 3 up to
        /// 10.
        /// </summary>
        private float RoofAngle;
        //Zone1, zone2, zone3
        private float Figure67AZone1;
        /// <summary>
        /// Areas for zones 1, 2 and 3, parsed from the form. They are shown in the Area column and
        /// copied into B251, B263 and B276 as the x values for interpolation.
        /// </summary>
        private float Figure67AZone2;
        private float Figure67AZone3;

        //2' and 3' (when Roof A is 1ft, 10ft, 100ft, 500ft, 1000ft and above)
        private float Figure67AZ2p;
        /// <summary>
        /// Areas for zones 2' and 3', copied into L288 and S288. They are interpolated in every
        /// case, but the result is replaced by -1 unless the roof angle is above 3 and at most 10.
        /// </summary>
        private float Figure67AZ3p;
        ////Figure6-5A
        private float Figure65AZone4;
        /// <summary>
        /// Areas for zones 4 and 5. They are interpolated against the two five-row tables that have
        /// no header row, and copied into B147 and B159.
        /// </summary>
        private float Figure65AZone5;


        ////Figure6-7A
        //E12 and F12
        private float E12_local;
        /// <summary>
        /// Multipliers that are 0.9 when RoofAngle is 10 or less and 1.0 otherwise. E12_local
        /// scales the zone 4 and 5 positive coefficients and F12_local the negative ones, matching
        /// the reduction note placed in Page3_B18.
        /// </summary>
        private float F12_local;

        //For calculate EPCGCp
        private float B251;
        /// <summary>
        /// Interpolation inputs: B251, B263 and B276 hold the zone 1 to 3 areas, and L288 and S288
        /// the primed-zone areas. The primed methods compute their own bracketing areas locally
        /// instead of using fields.
        /// </summary>
        private float B263;
        private float B276;
        private float L288;
        private float S288;

        //For calculate the CLookup values
        private float B253;
        /// <summary>
        /// Bracketing areas for the log interpolation of zones 1 to 3. B253, B265 and B278 are the
        /// values GetIndexValue returns one position past the match index, used as the upper point.
        /// B252, B264 and B277 are those at the match index, used as the lower point.
        /// </summary>
        private float B252;
        private float B265;
        private float B264;
        private float B278;
        private float B277;

        //For calculate index value and match index 
        private int B251Index_B245_B249;
        /// <summary>
        /// Positions returned by GetMatchIndex for zones 1 to 3. They serve only to fetch the
        /// bracketing areas stored in the B25x, B26x and B27x fields.
        /// </summary>
        private int B263Index_B270_B274;
        private int B276Index_B270_B274;

        ////Page 4
        //For Parapet
        private string ParapetKpt = "0";
        /// <summary>
        /// ParapetKpt keeps "0" until CalculateFieldsValue replaces it with GlobalReportAP.Kpt
        /// formatted to two decimals. Page3_B18 holds the wall-reduction note, or an empty string
        /// when the roof angle exceeds 10.
        /// </summary>
        private string Page3_B18 = "";

        //For Parapet, Page 3
        private float PIPKp;
        /// <summary>
        /// PIPKp comes from the raw parapet elevation text, and PIPQp is derived from PIPKp. Every
        /// parapet table row shows both, and PIPQp is the first argument of each CalculatePPlus and
        /// CalculatePMinus call.
        /// </summary>
        private float PIPQp;

        #region Page 3
        //EPCGCp+
        private float EPCGCpPlus1;
        /// <summary>
        /// Positive GCp per zone, in row order 1, 2, 3, 2', 3', 4, 5. Slots 4 and 5 hold -1 to mean
        /// "not applicable", which the builders print as "-".
        /// </summary>
        private float EPCGCpPlus2;
        private float EPCGCpPlus3;
        private float EPCGCpPlus4;
        private float EPCGCpPlus5;
        private float EPCGCpPlus6;
        private float EPCGCpPlus7;
        //EPCGCp- 
        private float EPCGCpMinus1;
        /// <summary>
        /// Negative GCp per zone, in the same row order as the plus fields and with the same -1
        /// marker in slots 4 and 5. Minus 2 to 5 also feed the parapet back rows.
        /// </summary>
        private float EPCGCpMinus2;
        private float EPCGCpMinus3;
        private float EPCGCpMinus4;
        private float EPCGCpMinus5;
        private float EPCGCpMinus6;
        private float EPCGCpMinus7;
        #endregion

        //For Parapet 
        private float ParapetGCpiPlus;
        /// <summary>
        /// Parapet internal pressure coefficients looked up from the selected
        /// enclosure-classification radio button. The same index also fetches the classification
        /// text sent as the EnclosureClassification parameter.
        /// </summary>
        private float ParapetGCpiMinus;
        private int EnclosureClassificationSelectedIndex;
        /// <summary>
        /// ParapetHeight equals the elevation minus building height only when the include box is
        /// checked, that difference is at least 3, and the roof angle is 7 or less; otherwise it is
        /// 2.
        /// </summary>
        private int ParapetHeight;

        //From Figure 6-5A
        private int B159Index_B153_B157;
        /// <summary>
        /// Match positions into the zone 5 and zone 4 tables, used to fetch the bracketing areas
        /// B161/B160 and B149/B148.
        /// </summary>
        private int B147Index_B141_B145;

        /// <summary>
        /// Zone 4 area (B147) with its upper (B149) and lower (B148) bracketing table areas.
        /// </summary>
        private float B147;
        private float B149;
        private float B148;

        /// <summary>
        /// Zone 5 area (B159) with its upper (B161) and lower (B160) bracketing table areas.
        /// </summary>
        private float B159;
        private float B161;
        private float B160;

        /// <summary>
        /// Zone 4 positive coefficients: C149 and C148 are read at the bracketing areas, and C147
        /// is interpolated for the actual area. C147 feeds the parapet tables unscaled and
        /// EPCGCpPlus6 after scaling by E12_local.
        /// </summary>
        private float C149;
        private float C148;
        private float C147;

        /// <summary>
        /// Zone 5 positive coefficients, built like the zone 4 ones; C159 feeds the parapet tables
        /// and EPCGCpPlus7.
        /// </summary>
        private float C161;
        private float C160;
        private float C159;

        /// <summary>
        /// Zone 4 negative coefficients from the third lookup column. D147 feeds EPCGCpMinus6 and
        /// the front row of parapet table 2.
        /// </summary>
        private float D149;
        private float D148;
        private float D147;

        /// <summary>
        /// Zone 5 negative coefficients; D159 feeds EPCGCpMinus7 and parapet table 2.
        /// </summary>
        private float D161;
        private float D160;
        private float D159;

        #endregion

        #region SubReportFields
        /// <summary>
        /// Lists cached for LocalReport_SubreportProcessing. They are assigned at the end of
        /// GetReportData and read only when the viewer processes subreports; the two coefficient
        /// lists are null if their builder's try block failed.
        /// </summary>
        List<Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        List<Fig614_D_SubReport_ExternalPressureCoefficient_Fields> objFig614_D_SubReport_ExternalPressureCoefficient;
        List<Fig614_D_SubReport_DesignWindPressure_Fields> objFig614_D_SubReport_DesignWindPressure_Fields;
        List<Fig614_D_SubReport_ParapetTable1_Fields> objFig614_D_SubReport_ParapetTable1_Fields;
        List<Fig614_D_SubReport_ParapetTable2_Fields> objFig614_D_SubReport_ParapetTable2_Fields;
        #endregion
        #region Methods
        /// <summary>
        /// Entry point: selects the report definition, computes all fields, sets every main
        /// parameter, hooks the subreport handler, and fills the cached subreport lists. The steps
        /// depend on one another and must run in this order.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // The definition is chosen first so that SetParameters below is matched against this
            // report's declared parameter names.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig614_D.Fig614_D.rdlc";

            // Must run before anything below, because the parameters and all four list builders
            // read the fields it sets. A blank or non-numeric text box makes its Convert.ToSingle
            // calls throw FormatException, and that exception leaves this method before any
            // parameter is set.
            CalculateFieldsValue();

            #region Report Main Parameter
            // The parameter object supplies the general wind values, each turned into text with
            // ToString. The reference is dropped after the last parameter is built.
            Fig614_D_Report_Parameters objReport_Parameter = new Fig614_D_Report_Parameters();
            ReportParameter parameter_expCategory = new ReportParameter("expCategory", objReport_Parameter.ExposureCategory.ToString());
            ReportParameter parameter_expCategoryConstant = new ReportParameter("exposureCategoryConstant", objReport_Parameter.ExposureCategoryConstant.ToString());
            ReportParameter parameter_alpha = new ReportParameter("alpha", objReport_Parameter.Alpha.ToString());
            ReportParameter parameter_zg = new ReportParameter("zg", objReport_Parameter.Zg.ToString());
            ReportParameter parameter_basicWindSpeed = new ReportParameter("basicWindSpeed", objReport_Parameter.BasicWindSpeed.ToString());
            ReportParameter parameter_category = new ReportParameter("category", objReport_Parameter.Category.ToString());
            ReportParameter parameter_impFactor = new ReportParameter("impFactor", objReport_Parameter.ImportanceFactor.ToString());
            ReportParameter parameter_meanRoofHeight = new ReportParameter("meanRoofHeight", objReport_Parameter.MeanRoofHeight.ToString());
            ReportParameter parameter_airDensity = new ReportParameter("airDensity", objReport_Parameter.AirDensity.ToString());
            ReportParameter parameter_constant = new ReportParameter("constant", objReport_Parameter.Constant.ToString());
            ReportParameter parameter_kh = new ReportParameter("kh", objReport_Parameter.Kh.ToString());
            ReportParameter parameter_kd = new ReportParameter("kd", objReport_Parameter.Kd.ToString());
            ReportParameter parameter_qh = new ReportParameter("qh", objReport_Parameter.qh.ToString());
            ReportParameter parameter_meanSeaLevel = new ReportParameter("meanSeaLevel", objReport_Parameter.MeanSeaLevel.ToString());
            ReportParameter parameter_kzth = new ReportParameter("kzth", objReport_Parameter.Kzth.ToString());
            ReportParameter parameter_topography = new ReportParameter("topography", objReport_Parameter.Topography.ToString());
            ReportParameter parameter_heightUnitLabel = new ReportParameter("unitLabel", objReport_Parameter.UnitLabel.ToString());
            ReportParameter parameter_parapetElevation = new ReportParameter("ParapetElevation", objReport_Parameter.ParapetElevation);
            ReportParameter parameter_hasParapet = new ReportParameter("HasParapet", objReport_Parameter.HasParapet);
            // GCpi values use the "N2" format, so 0.5 becomes "0.50"; the separators follow the
            // current culture.
            ReportParameter parameter_EnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            ReportParameter parameter_ParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter parameter_ParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));
            #endregion

            #region Calculation for Figure 6-7A

            // Topography values for the Fig 6-2 block. Lengths get a " ft" suffix and ratios stay
            // unitless, all with two decimals; for example, Lh of 150 becomes "150.00 ft".
            AP_Topogarphy_SubReport obj_Topogarphy_Report = new AP_Topogarphy_SubReport();

            #region Topography Parameters from Fig 6-2 in ASCE 7-10
            ReportParameter parameter_Lh = new ReportParameter("Lh", obj_Topogarphy_Report.Lh.ToString("N2") + " ft");
            ReportParameter parameter_H = new ReportParameter("H", obj_Topogarphy_Report.H.ToString("N2") + " ft");
            ReportParameter parameter_Hlh = new ReportParameter("Hlh", obj_Topogarphy_Report.H_Lh.ToString("N2"));
            ReportParameter parameter_k1 = new ReportParameter("K1", obj_Topogarphy_Report.K1.ToString("N2"));

            ReportParameter parameter_x = new ReportParameter("X", obj_Topogarphy_Report.X.ToString("N2") + " ft");
            ReportParameter parameter_xlh = new ReportParameter("Xlh", obj_Topogarphy_Report.X_Lh.ToString("N2"));
            ReportParameter parameter_k2 = new ReportParameter("K2", obj_Topogarphy_Report.K2Value.ToString("N2"));

            ReportParameter parameter_z = new ReportParameter("Zlh", obj_Topogarphy_Report.Z_Lh.ToString("N2"));
            ReportParameter parameter_k3h = new ReportParameter("K3h", obj_Topogarphy_Report.K3_H.ToString("N2"));

            ReportParameter parameter_k2label = new ReportParameter("K2Label", obj_Topogarphy_Report.K2Label);

            // These Page2 strings are taken from GlobalReportAP as they are, with no formatting
            // here.
            ReportParameter parameter_Page2_B47 = new ReportParameter("Page2_B47", GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter parameter_Page2_D48 = new ReportParameter("Page2_D48", GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter parameter_Page2_D49 = new ReportParameter("Page2_D49", GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter parameter_Page2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter parameter_Page2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter parameter_Page2_G48 = new ReportParameter("Page2_G48", GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter parameter_Page2_G49 = new ReportParameter("Page2_G49", GlobalData._GlobalReportAP.Page2_G49);

            // The variable name differs from the report parameter name; the report sees
            // "Page3_B18", which is the wall-reduction note or empty.
            ReportParameter parameter_Page2_Info = new ReportParameter("Page3_B18", Page3_B18);
            #endregion
            #region Job Information Parameters

            // Job header values, each passed through ToString into its own parameter.
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter parameter_Company = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter parameter_Project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter parameter_Subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter parameter_Location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter parameter_File = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter parameter_Date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter parameter_Engg = new ReportParameter("eng", objJobInformation.Engg.ToString());
            // A literal "=" parameter that the report layout uses as text.
            ReportParameter parameter_EqualTo = new ReportParameter("equalTo", "=");
            #endregion
            objReport_Parameter = null;
            #endregion
            // All parameters are set in one call; each name must exist in the RDLC, or the viewer
            // rejects the call.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] 
            {
                parameter_expCategory, parameter_expCategoryConstant, parameter_alpha, parameter_zg, parameter_basicWindSpeed, 
                parameter_category, parameter_impFactor, parameter_meanRoofHeight, parameter_airDensity, parameter_constant, parameter_kh, parameter_kd, 
                parameter_qh, parameter_meanSeaLevel, parameter_kzth, parameter_topography, parameter_heightUnitLabel, 
                parameter_parapetElevation, parameter_hasParapet, parameter_EnclosureClassification, parameter_ParapetGCpiPlus, parameter_ParapetGCpiMinus,
                parameter_Lh, parameter_H, parameter_Hlh, parameter_k1, parameter_x, parameter_xlh, parameter_k2, 
                parameter_z, parameter_k3h, parameter_k2label, parameter_Page2_B47, parameter_Page2_D48, parameter_Page2_D49,
                parameter_Page2_F48, parameter_Page2_F49, parameter_Page2_G48, parameter_Page2_G49, parameter_Page2_Info,
                parameter_EqualTo, parameter_Company, parameter_Project, parameter_Subject, parameter_Location, 
                parameter_File, parameter_Date, parameter_Engg
            });

            // Attaching the handler before the lists are built works because the viewer raises
            // SubreportProcessing only while rendering, after this method has returned.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            #region Sub Report Data Source
            // The Fig6_5 instance is used only to build the shared internal-pressure list, and its
            // reference is dropped right after.
            Fig6_5.Fig6_5 objFig6_5 = new Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objFig6_5.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();
            // Each builder reads fields set by CalculateFieldsValue, so the lists match the inputs
            // parsed at the start of this call.
            objFig614_D_SubReport_ExternalPressureCoefficient = GetFig614_D_SubReport_ExternalPressureCoefficient_Fields();
            objFig614_D_SubReport_DesignWindPressure_Fields = GetFig614_D_SubReport_DesignWindPressure_Fields();
            objFig614_D_SubReport_ParapetTable1_Fields = GetFig614_D_SubReport_ParapetTable1_Fields();
            objFig614_D_SubReport_ParapetTable2_Fields = GetFig614_D_SubReport_ParapetTable2_Fields();
            objFig6_5 = null;
            #endregion

        }
        /// <summary>
        /// Supplies data to each subreport by matching a substring of its path. The data-source
        /// names must equal the dataset names in the subreport definitions. A path matching none of
        /// the three strings gets no data source added.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The internal-pressure check runs first, so a path containing both that text and a
            // page name gets only the internal-pressure list.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
                return;
            }
            // The page 3 subreport needs two datasets, the coefficient table and the
            // design-pressure table, added together.
            if (e.ReportPath.Contains("Fig614_D_Page3"))
            {
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig614_D_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig614_D_SubReport_DesignWindPressure_Fields));
                return;
            }
            // The page 4 subreport gets both parapet tables; no return is needed because it is the
            // last check.
            if (e.ReportPath.Contains("Fig614_D_Page4"))
            {
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig614_D_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig614_D_SubReport_ParapetTable2_Fields));
            }
        }

        /// <summary>
        /// Sub Report for Reoprt Figure 6-7A : External Pressure Coefficient
        /// </summary>
        /// <returns></returns>
        private List<Fig614_D_SubReport_ExternalPressureCoefficient_Fields> GetFig614_D_SubReport_ExternalPressureCoefficient_Fields()
        {
            // Builds seven rows in the order 1, 2, 3, 2', 3', 4, 5, formatting each number to two
            // decimals; any exception makes it return null instead of a list.
            try
            {
                List<Fig614_D_SubReport_ExternalPressureCoefficient_Fields> list_fig614_Fields = new List<Fig614_D_SubReport_ExternalPressureCoefficient_Fields>();
                // Zones 1 to 3 always show the entered roof angle and their computed coefficients.
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "1", Area = Figure67AZone1.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus1.ToString("N2"), GCpMinus = EPCGCpMinus1.ToString("N2") });
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "2", Area = Figure67AZone2.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus2.ToString("N2"), GCpMinus = EPCGCpMinus2.ToString("N2") });
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "3", Area = Figure67AZone3.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus3.ToString("N2"), GCpMinus = EPCGCpMinus3.ToString("N2") });
                // For the primed zones, the -1 marker set by the plus and minus methods becomes
                // "-", while the area and angle are still printed.
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "2'", Area = Figure67AZ2p.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus4 == (-1) ? "-" : EPCGCpPlus4.ToString("N2"), GCpMinus = EPCGCpMinus4 == (-1) ? "-" : EPCGCpMinus4.ToString("N2") });
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "3'", Area = Figure67AZ3p.ToString("N2"), Angle = RoofAngle.ToString("N2"), GCpPlus = EPCGCpPlus5 == (-1) ? "-" : EPCGCpPlus5.ToString("N2"), GCpMinus = EPCGCpMinus5 == (-1) ? "-" : EPCGCpMinus5.ToString("N2") });
                // Zones 4 and 5 show "All" as the angle because their coefficients come from the
                // angle-independent zone 4 and 5 tables.
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "4", Area = Figure65AZone4.ToString("N2"), Angle = "All", GCpPlus = EPCGCpPlus6.ToString("N2"), GCpMinus = EPCGCpMinus6.ToString("N2") });
                list_fig614_Fields.Add(new Fig614_D_SubReport_ExternalPressureCoefficient_Fields { Zone = "5", Area = Figure65AZone5.ToString("N2"), Angle = "All", GCpPlus = EPCGCpPlus7.ToString("N2"), GCpMinus = EPCGCpMinus7.ToString("N2") });
                return list_fig614_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sub Report for Reoprt Figure 6-7A : Design Wind Pressure
        /// </summary>
        /// <returns></returns>
        private List<Fig614_D_SubReport_DesignWindPressure_Fields> GetFig614_D_SubReport_DesignWindPressure_Fields()
        {
            // Computes two positive and two negative design pressures per zone through
            // GlobalReportAP, then builds seven rows in the same zone order as the coefficient
            // table; any exception returns null.
            try
            {
                string P1P1 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus1);
                string P1P2 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus2);
                string P1P3 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus3);
                // Primed-zone pressures are computed only when the roof angle is above 3 and at
                // most 10; otherwise the string is "-", so the -1 marker never reaches the
                // pressure calculation.
                string P1P4 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus4) : "-";
                string P1P5 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus5) : "-";
                string P1P6 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus6);
                string P1P7 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(EPCGCpPlus7);

                string P2P1 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus1);
                string P2P2 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus2);
                string P2P3 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus3);
                string P2P4 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus4) : "-";
                string P2P5 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus5) : "-";
                string P2P6 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus6);
                string P2P7 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(EPCGCpPlus7);

                string P1M1 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus1);
                string P1M2 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus2);
                string P1M3 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus3);
                string P1M4 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus4) : "-";
                string P1M5 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus5) : "-";
                string P1M6 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus6);
                string P1M7 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(EPCGCpMinus7);

                string P2M1 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus1);
                string P2M2 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus2);
                string P2M3 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus3);
                string P2M4 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus4) : "-";
                string P2M5 = RoofAngle > 3.0f && RoofAngle <= 10.0f ? GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus5) : "-";
                string P2M6 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus6);
                string P2M7 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(EPCGCpMinus7);

                // qh and the internal coefficients come from GlobalReportAP's main values, not the
                // parapet ones, and the same strings are shared by every row.
                string qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string gcpiplus_value1 = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string gcpiminus_value1 = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                List<Fig614_D_SubReport_DesignWindPressure_Fields> list_DesignWindPressure = new List<Fig614_D_SubReport_DesignWindPressure_Fields>();

                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "1", Qh = qh, GCpPlus = EPCGCpPlus1.ToString("N2"), GCpMinus = EPCGCpMinus1.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P1, P2Plus = P2P1, P1Minus = P1M1, P2Minus = P2M1 });
                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "2", Qh = qh, GCpPlus = EPCGCpPlus2.ToString("N2"), GCpMinus = EPCGCpMinus2.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P2, P2Plus = P2P2, P1Minus = P1M2, P2Minus = P2M2 });
                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "3", Qh = qh, GCpPlus = EPCGCpPlus3.ToString("N2"), GCpMinus = EPCGCpMinus3.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P3, P2Plus = P2P3, P1Minus = P1M3, P2Minus = P2M3 });
                // The primed rows show "-" for GCp through the -1 check and "-" for the pressures
                // through the angle check; both conditions agree because the -1 is set only
                // outside that angle range.
                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "2'", Qh = qh, GCpPlus = EPCGCpPlus4 == (-1) ? "-" : EPCGCpPlus4.ToString("N2"), GCpMinus = EPCGCpMinus4 == (-1) ? "-" : EPCGCpMinus4.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P4, P2Plus = P2P4, P1Minus = P1M4, P2Minus = P2M4 });
                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "3'", Qh = qh, GCpPlus = EPCGCpPlus5 == (-1) ? "-" : EPCGCpPlus5.ToString("N2"), GCpMinus = EPCGCpMinus5 == (-1) ? "-" : EPCGCpMinus5.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P5, P2Plus = P2P5, P1Minus = P1M5, P2Minus = P2M5 });
                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "4", Qh = qh, GCpPlus = EPCGCpPlus6.ToString("N2"), GCpMinus = EPCGCpMinus6.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P6, P2Plus = P2P6, P1Minus = P1M6, P2Minus = P2M6 });
                list_DesignWindPressure.Add(new Fig614_D_SubReport_DesignWindPressure_Fields { Zone = "5", Qh = qh, GCpPlus = EPCGCpPlus7.ToString("N2"), GCpMinus = EPCGCpMinus7.ToString("N2"), GCpiPlus = gcpiplus_value1, GCpiMinus = gcpiminus_value1, P1Plus = P1P7, P2Plus = P2P7, P1Minus = P1M7, P2Minus = P2M7 });
                return list_DesignWindPressure;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sub Report for Reoprt Figure 6-18D : Parapet and Component Cladding Design Wind Pressure Table 1
        /// </summary>
        /// <returns></returns>
        private List<Fig614_D_SubReport_ParapetTable1_Fields> GetFig614_D_SubReport_ParapetTable1_Fields()
        {
            // Parapet table 1 uses the zone 4 and 5 positive coefficients (C147, C159) for the
            // front rows and the negative roof coefficients of zones 2, 2', 3 and 3' for the back
            // rows. Each P+ uses PIPQp with the parapet GCpi+, and each P- uses PIPQp with the
            // parapet GCpi-.
            float C147_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C147, ParapetGCpiPlus);
            float C159_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C159, ParapetGCpiPlus);
            float EPCGCpMinus2_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus2, ParapetGCpiPlus);
            // Computed even when EPCGCpMinus4 is the -1 marker; the row below then shows "-"
            // instead of this value.
            float EPCGCpMinus4_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus4, ParapetGCpiPlus);
            float EPCGCpMinus3_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus3, ParapetGCpiPlus);
            float EPCGCpMinus5_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus5, ParapetGCpiPlus);

            float C147_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C147, ParapetGCpiMinus);
            float C159_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C159, ParapetGCpiMinus);
            float EPCGCpMinus2_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus2, ParapetGCpiMinus);
            float EPCGCpMinus4_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus4, ParapetGCpiMinus);
            float EPCGCpMinus3_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus3, ParapetGCpiMinus);
            float EPCGCpMinus5_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus5, ParapetGCpiMinus);

            List<Fig614_D_SubReport_ParapetTable1_Fields> list_Fig614_D_Parapet = new List<Fig614_D_SubReport_ParapetTable1_Fields>();
            // Front rows print C147 and C159 unscaled, so the 0.9 factor applied to EPCGCpPlus6
            // and 7 does not appear here.
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable1_Fields
            {
                Zone = "4 - Front",
                GCp = C147.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = C147_PPlus.ToString("N2"),
                PMinus = C147_PMinus.ToString("N2")
            });
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable1_Fields
            {
                Zone = "5 - Front",
                GCp = C159.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = C159_PPlus.ToString("N2"),
                PMinus = C159_PMinus.ToString("N2")
            });
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable1_Fields
            {
                Zone = "2 - Back",
                GCp = EPCGCpMinus2.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = EPCGCpMinus2_PPlus.ToString("N2"),
                PMinus = EPCGCpMinus2_PMinus.ToString("N2")
            });
            // For the 2' back row, every column becomes "-" unless the roof angle is above 3 and
            // at most 10, which hides values computed from the marker.
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable1_Fields
            {
                Zone = "2' - Back",
                GCp = EPCGCpMinus4 == (-1) ? "-" : EPCGCpMinus4.ToString("N2"),
                Kp = RoofAngle > 3.0f && RoofAngle <= 10.0f ? PIPKp.ToString("N2") : "-",
                Kpt = RoofAngle > 3.0f && RoofAngle <= 10.0f ? ParapetKpt : "-",
                Qp = RoofAngle > 3.0f && RoofAngle <= 10.0f ? PIPQp.ToString("N2") : "-",
                GCpiPlus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? ParapetGCpiPlus.ToString("N2") : "-",
                GCpiMinus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? ParapetGCpiMinus.ToString("N2") : "-",
                PPlus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? EPCGCpMinus4_PPlus.ToString("N2") : "-",
                PMinus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? EPCGCpMinus4_PMinus.ToString("N2") : "-"
            });
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable1_Fields
            {
                Zone = "3 - Back",
                GCp = EPCGCpMinus3.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = EPCGCpMinus3_PPlus.ToString("N2"),
                PMinus = EPCGCpMinus3_PMinus.ToString("N2")
            });
            // The 3' back row follows the same angle rule as the 2' row, using EPCGCpMinus5 and
            // its pressures.
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable1_Fields
            {
                Zone = "3' - Back",
                GCp = EPCGCpMinus5 == (-1) ? "-" : EPCGCpMinus5.ToString("N2"),
                Kp = RoofAngle > 3.0f && RoofAngle <= 10.0f ? PIPKp.ToString("N2") : "-",
                Kpt = RoofAngle > 3.0f && RoofAngle <= 10.0f ? ParapetKpt : "-",
                Qp = RoofAngle > 3.0f && RoofAngle <= 10.0f ? PIPQp.ToString("N2") : "-",
                GCpiPlus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? ParapetGCpiPlus.ToString("N2") : "-",
                GCpiMinus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? ParapetGCpiMinus.ToString("N2") : "-",
                PPlus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? EPCGCpMinus5_PPlus.ToString("N2") : "-",
                PMinus = RoofAngle > 3.0f && RoofAngle <= 10.0f ? EPCGCpMinus5_PMinus.ToString("N2") : "-"
            });
            return list_Fig614_D_Parapet;
        }

        /// <summary>
        /// Sub Report for Reoprt Figure 6-18D : Parapet and Component Cladding Design Wind Pressure Table 2
        /// </summary>
        /// <returns></returns>
        private List<Fig614_D_SubReport_ParapetTable2_Fields> GetFig614_D_SubReport_ParapetTable2_Fields()
        {
            // Parapet table 2 swaps the roles of the coefficients: front rows use the zone 4 and 5
            // negative coefficients (D147, D159), and back rows use the positive ones (C147,
            // C159). All values are again unscaled and share PIPQp and the parapet GCpi values.
            float D147_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, D147, ParapetGCpiPlus);
            float D159_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, D159, ParapetGCpiPlus);
            float C147_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C147, ParapetGCpiPlus);
            float C159_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, C159, ParapetGCpiPlus);

            float D147_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, D147, ParapetGCpiMinus);
            float D159_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, D159, ParapetGCpiMinus);
            float C147_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C147, ParapetGCpiMinus);
            float C159_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, C159, ParapetGCpiMinus);

            List<Fig614_D_SubReport_ParapetTable2_Fields> list_Fig614_D_Parapet = new List<Fig614_D_SubReport_ParapetTable2_Fields>();
            // The four rows are front 4, front 5, back 4 and back 5; every row repeats the same
            // Kp, Kpt, Qp and GCpi strings.
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable2_Fields
            {
                Zone = "4 - Front",
                GCp = D147.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = D147_PPlus.ToString("N2"),
                PMinus = D147_PMinus.ToString("N2")
            });
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable2_Fields
            {
                Zone = "5 - Front",
                GCp = D159.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = D159_PPlus.ToString("N2"),
                PMinus = D159_PMinus.ToString("N2")
            });
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable2_Fields
            {
                Zone = "4 - Back",
                GCp = C147.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = C147_PPlus.ToString("N2"),
                PMinus = C147_PMinus.ToString("N2")
            });
            list_Fig614_D_Parapet.Add(new Fig614_D_SubReport_ParapetTable2_Fields
            {
                Zone = "5 - Back",
                GCp = C159.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = C159_PPlus.ToString("N2"),
                PMinus = C159_PMinus.ToString("N2")
            });
            return list_Fig614_D_Parapet;
        }
        /// <summary>
        /// Parses the form inputs and derives every coefficient field. Order matters: RoofAngle and
        /// the areas come first, the bracketing areas come before the lookups, and C147, C159,
        /// D147, D159 and E12/F12 must exist before the EPCGCp methods that scale them.
        /// </summary>
        private void CalculateFieldsValue()
        {
            #region Figure 6-7A

            // Convert.ToSingle parses with the current culture, so "1,5" and "1.5" read
            // differently depending on locale settings; a blank box throws.
            RoofAngle = Convert.ToSingle(GlobalData.F614_txtRoofAngle.Text);
            Figure67AZone1 = Convert.ToSingle(GlobalData.F614_txt1.Text);
            Figure67AZone2 = Convert.ToSingle(GlobalData.F614_txt2.Text);
            Figure67AZone3 = Convert.ToSingle(GlobalData.F614_txt3.Text);

            Figure67AZ2p = Convert.ToSingle(GlobalData.F614_txt2inch.Text);
            Figure67AZ3p = Convert.ToSingle(GlobalData.F614_txt3inch.Text);


            Figure65AZone4 = Convert.ToSingle(GlobalData.F614_txt4.Text);
            Figure65AZone5 = Convert.ToSingle(GlobalData.F614_txt5.Text);


            MinPressue = GlobalData._GlobalReport.MinPressure;

            // Both factors share one rule: an angle of 10 or less gives 0.9, and anything above
            // gives 1.0. For example, at 10 the zone 4 coefficient is reduced, and at 10.5 it is
            // not.
            E12_local = RoofAngle <= 10.0f ? 0.9f : 1.0f;
            F12_local = RoofAngle <= 10.0f ? 0.9f : 1.0f;
            // Zone areas are copied into working fields that the interpolation methods use as x
            // values.
            B251 = Figure67AZone1;
            B263 = Figure67AZone2;
            B276 = Figure67AZone3;

            L288 = Figure67AZ2p;
            S288 = Figure67AZ3p;

            //For calculate index value and match index 
            B251Index_B245_B249 = GlobalData._GlobalReport.GetMatchIndex(B251, _arrFigure67AZone1_Area, 1, 2);
            B263Index_B270_B274 = GlobalData._GlobalReport.GetMatchIndex(B263, _arrFigure67AZone2_Area, 1, 2);
            B276Index_B270_B274 = GlobalData._GlobalReport.GetMatchIndex(B276, _arrFigure67AZone3_Area, 1, 2);

            //For calculate the CLookup values
            B253 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone1_Area, B251Index_B245_B249 + 1, 1, 2);
            B252 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone1_Area, B251Index_B245_B249, 1, 2);
            B265 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone2_Area, B263Index_B270_B274 + 1, 1, 2);
            B264 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone2_Area, B263Index_B270_B274, 1, 2);
            B278 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone3_Area, B276Index_B270_B274 + 1, 1, 2);
            B277 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZone3_Area, B276Index_B270_B274, 1, 2);

            //For Parapet
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F614_optParapet);
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            // IsChecked is a nullable bool; Convert.ToInt32 turns true into 1 and both false and
            // null into 0.
            int CheckInclude = Convert.ToInt32(GlobalData.F614_chkIncludeDesign.IsChecked);
            // Parapet height above the roof is elevation minus building height. The elevation and
            // the height are each first read as a float and then rounded.
            // Example: elevation 30 and height 25.6 give 30 - 26 = 4.
            int ParapetSelection = Convert.ToInt32(Convert.ToSingle(GlobalData.F614_txtParapetElevation.Text)) - Convert.ToInt32(Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text));
            // Convert.ToInt32 on a float rounds halves to even, so 25.5 becomes 26 and 26.5 also
            // becomes 26. Example: include checked, difference 4 and roof angle 5 give 4; an
            // unchecked box or an angle of 8 gives 2.
            ParapetHeight = CheckInclude == 1 && ParapetSelection >= 3 && RoofAngle <= 7 ? ParapetSelection : 2;
            // The note is tied to the same 10-or-less test that sets E12_local and F12_local to
            // 0.9.
            Page3_B18 = RoofAngle <= 10.0f ? "Values of GCp for walls were reduced by 10%" : "";
            // Kpt is formatted here once and reused as text in every parapet row.
            ParapetKpt = GlobalData._GlobalReportAP.Kpt.ToString("N2");

            // PIPKp receives the raw elevation text rather than the parsed number, and PIPQp
            // depends on PIPKp, so these two lines must stay in this order.
            PIPKp = GlobalData._GlobalReportAP.CalculatePIPKp(GlobalData.F614_txtParapetElevation.Text);
            PIPQp = GlobalData._GlobalReportAP.CalculatePIPQp(PIPKp);

            #endregion
            #region Figure 6-5A

            // Zone 4 and 5 areas start the Figure 6-5A interpolation, which has no 1000-and-above
            // shortcut because the tables extend to 10000.
            B147 = Figure65AZone4;
            B159 = Figure65AZone5;

            //For calculate index value and match index 
            B147Index_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(B147, _arrFigure65AZone4_Area, 1, 1);
            B159Index_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(B159, _arrFigure65AZone5_Area, 1, 1);

            //For calculate the CLookup values
            B149 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145 + 1, 1, 1);
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone4_Area, B147Index_B141_B145, 1, 1);
            B161 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157 + 1, 1, 1);
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrFigure65AZone5_Area, B159Index_B153_B157, 1, 1);
            // Lookup column 2 holds the positive coefficient and column 3 the negative one in the
            // zone 4 and 5 tables.
            C149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 2, 1);
            C148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 2, 1);
            // Linear in log(area): value = C148 + (C149 - C148) * (log A - log lower) / (log upper
            // - log lower). For area 100 between 10 and 500, the ratio is 1/1.69897 = 0.5886, so
            // C147 = 1 - 0.3*0.5886 = 0.8234. Because the logarithm base cancels in the ratio, any
            // base gives the same result.
            C147 = (C149 - C148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + C148;
            C161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 2, 1);
            C160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 2, 1);
            C159 = (C161 - C160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + C160;
            D149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrFigure65AZone4_Area, 3, 1);
            D148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrFigure65AZone4_Area, 3, 1);
            // Same interpolation on the negative column; for area 100 it gives D147 = -1.1 +
            // 0.3*0.5886 = -0.9234.
            D147 = (D149 - D148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + D148;
            D161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrFigure65AZone5_Area, 3, 1);
            D160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrFigure65AZone5_Area, 3, 1);
            D159 = (D161 - D160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + D160;

            // Runs after all Figure 6-5A values exist, because slots 6 and 7 scale C147, C159,
            // D147 and D159.
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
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

            #endregion
        }

        #region  Report Figure 6-7A
        #region CalculateEPCGCpPlus

        /// <summary>
        /// _arrFigure67AZone1_Area
        /// </summary>
        private float[,] _arrFigure67AZone1_Area = new float[,] { 
            {1f, 2f, 3f, 4f, 5f, 6f, 7f},
            {1f, 0.3f,  -1f,       0.3f,  -1.1f,    0.4f,   -1.3f},
            {10f, 0.3f, -1f,       0.3f,  -1.1f,    0.4f,   -1.3f},
            {100f, 0.2f, -0.9f,    0.2f,  -1.1f,    0.3f,   -1.1f},
            {500f, 0.2f, -0.9f,    0.2f,  -1.1f,    0.3f,   -1.1f},
            {1000f, 0.2f,-0.9f,    0.2f,  -1.1f,    0.3f,   -1.1f} 
        };
        /// <summary>
        /// _arrFigure67AZone2_Area
        /// </summary>
        private float[,] _arrFigure67AZone2_Area = new float[,] { 
            {1f, 2f, 3f, 4f, 5f, 6f, 7f},
            {1f, 0.3f,  -1.8f,   0.3f,  -1.3f,0.4f, -1.6f}, 
            {10f, 0.3f, -1.8f,   0.3f,  -1.3f,0.4f, -1.6f}, 
            {100f, 0.2f,-1.1f,    0.2f,  -1.2f,0.3f, -1.2f}, 
            {500f, 0.2f, -1.1f,    0.2f,  -1.2f,0.3f, -1.2f}, 
            {1000f, 0.2f,-1.1f,    0.2f,  -1.2f,0.3f, -1.2f} 
        };

        /// <summary>
        /// _arrFigure67AZone3_Area
        /// </summary>
        private float[,] _arrFigure67AZone3_Area = new float[,] { 
            {1f, 2f, 3f, 4f, 5f, 6f, 7f},
            {1f, 0.3f,  -2.8f,   0.3f,  -1.8f,0.4f, -2.9f}, 
            {10f, 0.3f, -2.8f,   0.3f,  -1.8f,0.4f, -2.9f}, 
            {100f, 0.2f,-1.1f,    0.2f,  -1.2f,0.3f, -2f}, 
            {500f, 0.2f, -1.1f,    0.2f,  -1.2f,0.3f, -2f}, 
            {1000f, 0.2f,-1.1f,    0.2f,  -1.2f,0.3f, -2f} 
        };

        /// <summary>
        /// _arrFigure67AZ2p_Area
        /// </summary>
        private float[,] _arrFigure67AZ2p_Area = new float[,] { 
            {1f, 2f},
            {1f, 0.3f}, 
            {10f,0.3f},
            {100f, 0.2f}, 
            {500f, 0.2f}, 
            {1000f, 0.2f} 
        };

        /// <summary>
        /// _arrFigure67AZ3p_Area
        /// </summary>
        private float[,] _arrFigure67AZ3p_Area = new float[,] { 
            {1f, 2f},
            {1f, 0.3f}, 
            {10f,0.3f},
            {100f, 0.2f}, 
            {500f, 0.2f}, 
            {1000f, 0.2f} 
        };
        /// <summary>
        /// Zone 1 positive GCp. It interpolates three candidate values, from table columns 1, 3 and
        /// 5 of the zone 1 table, between the bracketing areas B252 and B253, then returns the
        /// candidate for the roof-angle band. Worked example: if the bracket is 10 to 100 and the
        /// area is 50, the log ratio is 0.69897, so the first column gives 0.3 - 0.1*0.69897 =
        /// 0.2301.
        /// </summary>
        private float CalculateEPCGCpPlus1()
        {
            // Row 5 is the 1000-area row; columns 1, 3 and 5 hold the positive coefficient for
            // each angle band, and they are used directly when the area is 1000 or more.
            float _Column5Column1 = _arrFigure67AZone1_Area[5, 1];
            // Each header entry, converted to int, is the lookup column number passed to
            // GetVLookupValue; it is one more than the array index of the same column.
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZone1_Area[0, 1]);
            float _Column5Column3 = _arrFigure67AZone1_Area[5, 3];
            int _Column5Row21 = Convert.ToInt32(_arrFigure67AZone1_Area[0, 3]);
            float _Column5Column5 = _arrFigure67AZone1_Area[5, 5];
            int _Column5Row20 = Convert.ToInt32(_arrFigure67AZone1_Area[0, 5]);

            float _C253 = GlobalData._GlobalReport.GetVLookupValue(B253, _arrFigure67AZone1_Area, _Column5Row0, 2);
            float _C252 = GlobalData._GlobalReport.GetVLookupValue(B252, _arrFigure67AZone1_Area, _Column5Row0, 2);
            // Areas of 1000 or more skip the interpolation and take the last row's value, so B251
            // of 2000 gives 0.2.
            float _Column5Row24 = B251 >= 1000f ? _Column5Column1 : (_C253 - _C252) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + _C252;

            float _D253 = GlobalData._GlobalReport.GetVLookupValue(B253, _arrFigure67AZone1_Area, _Column5Row21, 2);
            float _D252 = GlobalData._GlobalReport.GetVLookupValue(B252, _arrFigure67AZone1_Area, _Column5Row21, 2);
            float _Column5Row25 = B251 >= 1000f ? _Column5Column3 : (_D253 - _D252) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + _D252;

            float _E253 = GlobalData._GlobalReport.GetVLookupValue(B253, _arrFigure67AZone1_Area, _Column5Row20, 2);
            float _E252 = GlobalData._GlobalReport.GetVLookupValue(B252, _arrFigure67AZone1_Area, _Column5Row20, 2);
            float _Column5Row31 = B251 >= 1000f ? _Column5Column5 : (_E253 - _E252) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + _E252;

            // Below 3 takes the first band, 3 through 10 inclusive the second, and above 10 the
            // third; an angle of exactly 3 therefore uses the middle column.
            return RoofAngle < 3.0f ? _Column5Row24 : (RoofAngle <= 10.0f ? _Column5Row25 : _Column5Row31);
        }
        /// <summary>
        /// Zone 2 positive GCp, computed like zone 1 against the zone 2 table and its bracket
        /// B264/B265. Its positive columns hold the same values as zone 1, so an area of 50 with a
        /// 10 to 100 bracket also gives 0.2301 in the first band.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            float _Column5Column1 = _arrFigure67AZone2_Area[5, 1];
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZone2_Area[0, 1]);
            float _Column5Column3 = _arrFigure67AZone2_Area[5, 3];
            int _Column5Row21 = Convert.ToInt32(_arrFigure67AZone2_Area[0, 3]);
            float _Column5Column5 = _arrFigure67AZone2_Area[5, 5];
            int _Column5Row20 = Convert.ToInt32(_arrFigure67AZone2_Area[0, 5]);

            float _C265 = GlobalData._GlobalReport.GetVLookupValue(B265, _arrFigure67AZone2_Area, _Column5Row0, 2);
            float _C264 = GlobalData._GlobalReport.GetVLookupValue(B264, _arrFigure67AZone2_Area, _Column5Row0, 2);
            float _Column5Row24 = B263 >= 1000f ? _Column5Column1 : (_C265 - _C264) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + _C264;

            float _D265 = GlobalData._GlobalReport.GetVLookupValue(B265, _arrFigure67AZone2_Area, _Column5Row21, 2);
            float _D264 = GlobalData._GlobalReport.GetVLookupValue(B264, _arrFigure67AZone2_Area, _Column5Row21, 2);
            float _Column5Row25 = B263 >= 1000f ? _Column5Column3 : (_D265 - _D264) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + _D264;

            float _E265 = GlobalData._GlobalReport.GetVLookupValue(B265, _arrFigure67AZone2_Area, _Column5Row20, 2);
            float _E264 = GlobalData._GlobalReport.GetVLookupValue(B264, _arrFigure67AZone2_Area, _Column5Row20, 2);
            float _Column5Row31 = B263 >= 1000f ? _Column5Column5 : (_E265 - _E264) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + _E264;

            return RoofAngle < 3.0f ? _Column5Row24 : (RoofAngle <= 10.0f ? _Column5Row25 : _Column5Row31);
        }
        /// <summary>
        /// Zone 3 positive GCp, computed like zones 1 and 2 but against the zone 3 table and its
        /// bracket B277/B278, with the same three angle bands.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            float _Column5Column1 = _arrFigure67AZone3_Area[5, 1];
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZone3_Area[0, 1]);
            float _Column5Column3 = _arrFigure67AZone3_Area[5, 3];
            int _Column5Row21 = Convert.ToInt32(_arrFigure67AZone3_Area[0, 3]);
            float _Column5Column5 = _arrFigure67AZone3_Area[5, 5];
            int _Column5Row20 = Convert.ToInt32(_arrFigure67AZone3_Area[0, 5]);

            float _C278 = GlobalData._GlobalReport.GetVLookupValue(B278, _arrFigure67AZone3_Area, _Column5Row0, 2);
            float _C277 = GlobalData._GlobalReport.GetVLookupValue(B277, _arrFigure67AZone3_Area, _Column5Row0, 2);
            float _Column5Row24 = B276 >= 1000f ? _Column5Column1 : (_C278 - _C277) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + _C277;

            float _D278 = GlobalData._GlobalReport.GetVLookupValue(B278, _arrFigure67AZone3_Area, _Column5Row21, 2);
            float _D277 = GlobalData._GlobalReport.GetVLookupValue(B277, _arrFigure67AZone3_Area, _Column5Row21, 2);
            float _Column5Row25 = B276 >= 1000f ? _Column5Column3 : (_D278 - _D277) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + _D277;

            float _E278 = GlobalData._GlobalReport.GetVLookupValue(B278, _arrFigure67AZone3_Area, _Column5Row20, 2);
            float _E277 = GlobalData._GlobalReport.GetVLookupValue(B277, _arrFigure67AZone3_Area, _Column5Row20, 2);
            float _Column5Row31 = B276 >= 1000f ? _Column5Column5 : (_E278 - _E277) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + _E277;

            return RoofAngle < 3.0f ? _Column5Row24 : (RoofAngle <= 10.0f ? _Column5Row25 : _Column5Row31);
        }
        /// <summary>
        /// Zone 2' positive GCp from the two-column primed table. The bracket comes from its own
        /// GetMatchIndex and GetIndexValue calls on L288. The result is kept only for angles above
        /// 3 and at most 10; otherwise the method returns the -1 marker.
        /// </summary>
        private float CalculateEPCGCpPlus4()
        {
            float _Column5Column1 = _arrFigure67AZ2p_Area[5, 1];
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZ2p_Area[0, 1]);

            int _G288 = GlobalData._GlobalReport.GetMatchIndex(L288, _arrFigure67AZ2p_Area, 1, 2);
            float _L289 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2p_Area, _G288 + 1, 1, 2);
            float _L288 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2p_Area, _G288, 1, 2);

            float _C5 = GlobalData._GlobalReport.GetVLookupValue(_L289, _arrFigure67AZ2p_Area, _Column5Row0, 2);
            float _C4 = GlobalData._GlobalReport.GetVLookupValue(_L288, _arrFigure67AZ2p_Area, _Column5Row0, 2);
            // With a 10 to 100 bracket and an area of 50, this gives 0.3 - 0.1*0.69897 = 0.2301;
            // an area of 1000 or more takes the last row's 0.2.
            float Column5Value = L288 >= 1000f ? _Column5Column1 : (_C5 - _C4) / (GlobalData._GlobalReport.GetLog(_L289) - GlobalData._GlobalReport.GetLog(_L288)) * (GlobalData._GlobalReport.GetLog(L288) - GlobalData._GlobalReport.GetLog(_L288)) + _C4;
            return RoofAngle > 3.0f && RoofAngle <= 10.0f ? Column5Value : -1;
        }
        /// <summary>
        /// Zone 3' positive GCp, the same as 2' but driven by S288 and the 3' table, which holds
        /// identical values. It returns -1 outside angles above 3 and at most 10.
        /// </summary>
        private float CalculateEPCGCpPlus5()
        {
            float _Column5Column1 = _arrFigure67AZ3p_Area[5, 1];
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZ3p_Area[0, 1]);

            int _S288Index = GlobalData._GlobalReport.GetMatchIndex(S288, _arrFigure67AZ3p_Area, 1, 2);
            float _S289 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3p_Area, _S288Index + 1, 1, 2);
            float _S288 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3p_Area, _S288Index, 1, 2);

            float _C5 = GlobalData._GlobalReport.GetVLookupValue(_S289, _arrFigure67AZ3p_Area, _Column5Row0, 2);
            float _C4 = GlobalData._GlobalReport.GetVLookupValue(_S288, _arrFigure67AZ3p_Area, _Column5Row0, 2);
            float Column5Value = S288 >= 1000 ? _Column5Column1 : ((_C5 - _C4) / (GlobalData._GlobalReport.GetLog(_S289) - GlobalData._GlobalReport.GetLog(_S288)) * (GlobalData._GlobalReport.GetLog(S288) - GlobalData._GlobalReport.GetLog(_S288)) + _C4);
            return RoofAngle > 3.0f && RoofAngle <= 10.0f ? Column5Value : -1;
        }
        /// <summary>
        /// Zone 4 positive GCp scaled by E12_local; with C147 = 0.8234 and an angle of 10 or less,
        /// it gives 0.7411.
        /// </summary>
        private float CalculateEPCGCpPlus6()
        {
            return C147 * E12_local;
        }
        /// <summary>
        /// Zone 5 positive GCp is C159 scaled by the same E12_local factor.
        /// </summary>
        private float CalculateEPCGCpPlus7()
        {
            return C159 * E12_local;
        }
        #endregion
        #region CalculateEPCGCpMinus

        /// <summary>
        /// Zone 4 table rows are {area, positive coefficient, negative coefficient} with no header
        /// row. The areas run from 1 to 10000, which is why the lookups pass 1 as their final
        /// argument.
        /// </summary>
        private float[,] _arrFigure65AZone4_Area = new float[,]{
            {1f,1f,-1.1f},
            {10f,1f,-1.1f},
            {500f,0.7f,-0.8f},
            {1000f,0.7f,-0.8f},
            {10000f,0.7f,-0.8f}
        };

        /// <summary>
        /// Zone 5 table in the same layout as zone 4; only the negative coefficient at small areas
        /// differs.
        /// </summary>
        private float[,] _arrFigure65AZone5_Area = new float[,]{
            {1f,1f,-1.4f},
            {10f,1f,-1.4f},
            {500f,0.7f,-0.8f},
            {1000f,0.7f,-0.8f},
            {10000f,0.7f,-0.8f}
        };
        #region CalculateEPCGCpMinus
        /// <summary>
        /// Zone 1 negative GCp, built like the plus version but from columns 2, 4 and 6, whose
        /// header lookup numbers are 3, 5 and 7. Example: if the bracket is 10 to 100, the area is
        /// 50 and the angle is 2, the result is -1 + 0.1*0.69897 = -0.9301.
        /// </summary>
        private float CalculateEPCGCpMinus1()
        {
            float _Column2Column1 = _arrFigure67AZone1_Area[5, 2];
            int _Column2Row0 = Convert.ToInt32(_arrFigure67AZone1_Area[0, 2]);
            float _Column2Column3 = _arrFigure67AZone1_Area[5, 4];
            int _Column2Row21 = Convert.ToInt32(_arrFigure67AZone1_Area[0, 4]);

            float _Column2Column5 = _arrFigure67AZone1_Area[5, 6];
            int _Column2Row20 = Convert.ToInt32(_arrFigure67AZone1_Area[0, 6]);

            float G253 = GlobalData._GlobalReport.GetVLookupValue(B253, _arrFigure67AZone1_Area, _Column2Row0, 2);
            float G252 = GlobalData._GlobalReport.GetVLookupValue(B252, _arrFigure67AZone1_Area, _Column2Row0, 2);
            // Areas of 1000 or more take the last row's value directly; for this column that is
            // -0.9.
            float _Column2Row24 = B251 >= 1000 ? _Column2Column1 : (G253 - G252) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + G252;

            float J253 = GlobalData._GlobalReport.GetVLookupValue(B253, _arrFigure67AZone1_Area, _Column2Row21, 2);
            float J252 = GlobalData._GlobalReport.GetVLookupValue(B252, _arrFigure67AZone1_Area, _Column2Row21, 2);
            float _Column2Row25 = B251 >= 1000 ? _Column2Column3 : (J253 - J252) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + J252;

            float L253 = GlobalData._GlobalReport.GetVLookupValue(B253, _arrFigure67AZone1_Area, _Column2Row20, 2);
            float L252 = GlobalData._GlobalReport.GetVLookupValue(B252, _arrFigure67AZone1_Area, _Column2Row20, 2);
            float _Column2Row31 = B251 >= 1000 ? _Column2Column5 : (L253 - L252) / (GlobalData._GlobalReport.GetLog(B253) - GlobalData._GlobalReport.GetLog(B252)) * (GlobalData._GlobalReport.GetLog(B251) - GlobalData._GlobalReport.GetLog(B252)) + L252;

            // The first band here covers angles up to and including 3, so an angle of exactly 3
            // takes the first column for negative values but the middle column for positive
            // values.
            return RoofAngle <= 3.0f ? _Column2Row24 : (RoofAngle <= 10.0f ? _Column2Row25 : _Column2Row31);
        }
        /// <summary>
        /// Zone 2 negative GCp against the zone 2 table. Example: a 10 to 100 bracket, an area of
        /// 50 and an angle of 2 give -1.8 + 0.7*0.69897 = -1.3107.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float _Column2Column1 = _arrFigure67AZone2_Area[5, 2];
            int _Column2Row0 = Convert.ToInt32(_arrFigure67AZone2_Area[0, 2]);
            float _Column2Column3 = _arrFigure67AZone2_Area[5, 4];
            int _Column2Row21 = Convert.ToInt32(_arrFigure67AZone2_Area[0, 4]);
            float _Column2Column5 = _arrFigure67AZone2_Area[5, 6];
            int _Column2Row20 = Convert.ToInt32(_arrFigure67AZone2_Area[0, 6]);

            float G265 = GlobalData._GlobalReport.GetVLookupValue(B265, _arrFigure67AZone2_Area, _Column2Row0, 2);
            float G264 = GlobalData._GlobalReport.GetVLookupValue(B264, _arrFigure67AZone2_Area, _Column2Row0, 2);
            float _Column2Row24 = B263 >= 1000 ? _Column2Column1 : ((G265 - G264) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + G264);

            float J265 = GlobalData._GlobalReport.GetVLookupValue(B265, _arrFigure67AZone2_Area, _Column2Row21, 2);
            float J264 = GlobalData._GlobalReport.GetVLookupValue(B264, _arrFigure67AZone2_Area, _Column2Row21, 2);
            float _Column2Row25 = B263 >= 1000 ? _Column2Column3 : ((J265 - J264) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + J264);

            float L265 = GlobalData._GlobalReport.GetVLookupValue(B265, _arrFigure67AZone2_Area, _Column2Row20, 2);
            float L264 = GlobalData._GlobalReport.GetVLookupValue(B264, _arrFigure67AZone2_Area, _Column2Row20, 2);
            float _Column2Row31 = B263 >= 1000 ? _Column2Column5 : ((L265 - L264) / (GlobalData._GlobalReport.GetLog(B265) - GlobalData._GlobalReport.GetLog(B264)) * (GlobalData._GlobalReport.GetLog(B263) - GlobalData._GlobalReport.GetLog(B264)) + L264);

            return RoofAngle <= 3.0f ? _Column2Row24 : (RoofAngle <= 10.0f ? _Column2Row25 : _Column2Row31);
        }
        /// <summary>
        /// Zone 3 negative GCp against the zone 3 table. Example: a 10 to 100 bracket, an area of
        /// 50 and an angle of 12 use the third band, giving -2.9 + 0.9*0.69897 = -2.2709.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            float _Column2Column1 = _arrFigure67AZone3_Area[5, 2];
            int _Column2Row0 = Convert.ToInt32(_arrFigure67AZone3_Area[0, 2]);
            float _Column2Column3 = _arrFigure67AZone3_Area[5, 4];
            int _Column2Row21 = Convert.ToInt32(_arrFigure67AZone3_Area[0, 4]);
            float _Column2Column5 = _arrFigure67AZone3_Area[5, 6];
            int _Column2Row20 = Convert.ToInt32(_arrFigure67AZone3_Area[0, 6]);

            float G278 = GlobalData._GlobalReport.GetVLookupValue(B278, _arrFigure67AZone3_Area, _Column2Row0, 2);
            float G277 = GlobalData._GlobalReport.GetVLookupValue(B277, _arrFigure67AZone3_Area, _Column2Row0, 2);
            float _Column2Row24 = B276 >= 1000 ? _Column2Column1 : ((G278 - G277) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + G277);

            float J278 = GlobalData._GlobalReport.GetVLookupValue(B278, _arrFigure67AZone3_Area, _Column2Row21, 2);
            float J277 = GlobalData._GlobalReport.GetVLookupValue(B277, _arrFigure67AZone3_Area, _Column2Row21, 2);
            float _Column2Row25 = B276 >= 1000 ? _Column2Column3 : ((J278 - J277) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + J277);

            float L278 = GlobalData._GlobalReport.GetVLookupValue(B278, _arrFigure67AZone3_Area, _Column2Row20, 2);
            float L277 = GlobalData._GlobalReport.GetVLookupValue(B277, _arrFigure67AZone3_Area, _Column2Row20, 2);
            float _Column2Row31 = B276 >= 1000 ? _Column2Column5 : ((L278 - L277) / (GlobalData._GlobalReport.GetLog(B278) - GlobalData._GlobalReport.GetLog(B277)) * (GlobalData._GlobalReport.GetLog(B276) - GlobalData._GlobalReport.GetLog(B277)) + L277);

            return RoofAngle <= 3.0f ? _Column2Row24 : (RoofAngle <= 10.0f ? _Column2Row25 : _Column2Row31);
        }
        /// <summary>
        /// Zone 2' negative GCp from the separate negative primed table, with a bracket computed
        /// from L288. Example: an area of 50 between 10 and 100 gives -1.6 + 0.1*0.69897 = -1.5301,
        /// and 1000 or more gives -1.5. It returns -1 outside angles above 3 and at most 10.
        /// </summary>
        private float CalculateEPCGCpMinus4()
        {
            float _Column5Column1 = L288;
            float _Column5Column3 = _arrFigure67AZ2pMinus_Area[5, 1];
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZ2pMinus_Area[0, 1]);

            int _G288 = GlobalData._GlobalReport.GetMatchIndex(_Column5Column1, _arrFigure67AZ2pMinus_Area, 1, 2);
            float _L289 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2pMinus_Area, _G288 + 1, 1, 2);
            float _L288 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ2pMinus_Area, _G288, 1, 2);

            float _C5 = GlobalData._GlobalReport.GetVLookupValue(_L289, _arrFigure67AZ2pMinus_Area, _Column5Row0, 2);
            float _C4 = GlobalData._GlobalReport.GetVLookupValue(_L288, _arrFigure67AZ2pMinus_Area, _Column5Row0, 2);
            float _Column5Row21 = _Column5Column1 >= 1000.0f ? _Column5Column3 : ((_C5 - _C4) / (GlobalData._GlobalReport.GetLog(_L289) - GlobalData._GlobalReport.GetLog(_L288)) * (GlobalData._GlobalReport.GetLog(_Column5Column1) - GlobalData._GlobalReport.GetLog(_L288)) + _C4);
            return RoofAngle > 3.0f && RoofAngle <= 10.0f ? _Column5Row21 : -1;
        }
        /// <summary>
        /// Zone 3' negative GCp from its own negative table, using S288. Example: an area of 50
        /// between 10 and 100 gives -2.6 + 1.0*0.69897 = -1.9010. Like 2', it returns the -1 marker
        /// outside angles above 3 and at most 10.
        /// </summary>
        private float CalculateEPCGCpMinus5()
        {
            float _Column5Column1 = S288;
            float _Column5Column3 = _arrFigure67AZ3pMinus_Area[5, 1];
            int _Column5Row0 = Convert.ToInt32(_arrFigure67AZ3pMinus_Area[0, 1]);

            int _S288Index = GlobalData._GlobalReport.GetMatchIndex(_Column5Column1, _arrFigure67AZ3pMinus_Area, 1, 2);
            float _S289 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3pMinus_Area, _S288Index + 1, 1, 2);
            float _S288 = GlobalData._GlobalReport.GetIndexValue(_arrFigure67AZ3pMinus_Area, _S288Index, 1, 2);

            float _C5 = GlobalData._GlobalReport.GetVLookupValue(_S289, _arrFigure67AZ3pMinus_Area, _Column5Row0, 2);
            float _C4 = GlobalData._GlobalReport.GetVLookupValue(_S288, _arrFigure67AZ3pMinus_Area, _Column5Row0, 2);
            float _Column5Row21 = _Column5Column1 >= 1000.0f ? _Column5Column3 : ((_C5 - _C4) / (GlobalData._GlobalReport.GetLog(_S289) - GlobalData._GlobalReport.GetLog(_S288)) * (GlobalData._GlobalReport.GetLog(_Column5Column1) - GlobalData._GlobalReport.GetLog(_S288)) + _C4);
            return RoofAngle > 3.0f && RoofAngle <= 10.0f ? _Column5Row21 : -1;
        }
        /// <summary>
        /// Zone 4 negative GCp scaled by F12_local; with D147 = -0.9234 and an angle of 10 or less,
        /// it gives -0.8311.
        /// </summary>
        private float CalculateEPCGCpMinus6()
        {
            return D147 * F12_local;
        }
        /// <summary>
        /// Zone 5 negative GCp is D159 scaled by F12_local, so it carries the same 0.9 reduction at
        /// angles of 10 or less.
        /// </summary>
        private float CalculateEPCGCpMinus7()
        {
            return D159 * F12_local;
        }
        #endregion
        /// <summary>
        /// _arrFigure67AZ2pMinus_Area
        /// </summary>
        private float[,] _arrFigure67AZ2pMinus_Area = new float[,] { 
            {1f, 2f},
            {1f, -1.6f}, 
            {10f, -1.6f}, 
            {100f, -1.5f}, 
            {500f,  -1.5f}, 
            {1000f, -1.5f} 
        };

        /// <summary>
        /// _arrFigure67AZ3pMinus_Area
        /// </summary>
        private float[,] _arrFigure67AZ3pMinus_Area = new float[,] { 
            {1f, 2f},
            {1f, -2.6f}, 
            {10f, -2.6f}, 
            {100f, -1.6f}, 
            {500f,  -1.6f}, 
            {1000f, -1.6f} 
        };

        #endregion
        #endregion
        #endregion


    }
}
