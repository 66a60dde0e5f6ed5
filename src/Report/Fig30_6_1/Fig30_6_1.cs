/*
 * Fills an embedded RDLC report with external pressure coefficients and design wind pressures for
 * roof zones 1 to 3, wall zones 4 and 5, the three roof overhangs, two parapet tables and a
 * windward wall table by height. GetReportData first calls CalculateFieldsValue, which reads the
 * form inputs held in GlobalData, brackets each zone area in its coefficient table and stores
 * every coefficient in instance fields. It then sets the report parameters and builds each
 * sub-report list from those fields. The lists stay in fields until the viewer renders the report,
 * when LocalReport_SubreportProcessing hands each sub-report its lists by matching text in the
 * sub-report path.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig30_6_1
{
    /// <summary>
    /// Implements IReport through an explicit interface method, so GetReportData can only be called
    /// through an IReport reference. Every computed value lives in instance fields:
    /// CalculateFieldsValue writes them, the table builders read them, and the sub-report handler
    /// reads the finished lists later, after GetReportData has returned.
    /// </summary>
    public class Fig30_6_1 : IReport
    {
        /// <summary>
        /// Roof angle taken from the form. The coefficient methods branch on it at 10 and 27, the
        /// overhang methods at 7 and 27, and GetReportData uses it to pick the auxiliary figure
        /// caption.
        /// </summary>
        float RoofAngle;

        /// <summary>
        /// Zone 1 roof coefficients. Row 0 holds each column's position counted from 1 and is read
        /// back as the column number given to GetVLookupValue. Rows 1 to 5 hold an area breakpoint
        /// in column 0 (1, 10, 100, 500, 1000) followed by coefficients. Columns 1, 3 and 5 feed
        /// the negative coefficient and columns 2 and 4 feed the positive one.
        /// </summary>
        float[,] _arrZone1 = new float[6, 6] {  {1,2,3,4,5,6}, 
                                                {1,-1.4f,0.5f,-0.9f,0.9f,-1}, 
                                                {10,-1.4f,0.5f,-0.9f,0.9f,-1}, 
                                                {100,-1.1057f,0.3f,-0.8f,0.8f,-0.8f}, 
                                                {500,-0.9f,0.3f,-0.8f,0.8f,-0.8f}, 
                                                {1000,-0.9f,0.3f,-0.9f,0.8f,-0.8f} };

        /// <summary>
        /// Zone 2 table with the same layout as _arrZone1. When RoofAngle is at most 10 and
        /// ParapetHeight is at least 3, CalculateFieldsValue also reads it for the zone 3 area.
        /// </summary>
        float[,] _arrZone2 = new float[6, 6] {  {1,2,3,4,5,6}, 
                                                {1,-2.3f,0.5f,-1.7f,0.9f,-1.2f}, 
                                                {10,-2.3f,0.5f,-1.7f,0.9f,-1.2f}, 
                                                {100,-1.888f,0.3f,-1.2f,0.8f,-1}, 
                                                {500,-1.6f,0.3f,-1.2f,0.8f,-1}, 
                                                {1000,-1.6f,0.3f,-1.2f,0.8f,-1} };

        float[,] _arrZone3 = new float[6, 6] {  {1,2,3,4,5,6}, 
                                                {1,-3.2f,0.5f,-2.6f,0.9f,-1.2f}, 
                                                {10,-3.2f,0.5f,-2.6f,0.9f,-1.2f}, 
                                                {100,-2.6703f,0.3f,-2.0f,0.8f,-1}, 
                                                {500,-2.3f,0.3f,-2.0f,0.8f,-1}, 
                                                {1000,-2.3f,0.3f,-2.0f,0.8f,-1} };

        /// <summary>
        /// Zone 4 wall coefficients. Row 0 holds column positions counted from 1, and rows 1 to 5
        /// hold an area breakpoint (1, 20, 500, 1000, 10000) with the positive coefficient in
        /// column 1 and the negative one in column 2. No column depends on the roof angle, and an
        /// area of 10000 or more takes row 5 directly.
        /// </summary>
        float[,] _arrZone4 = new float[6, 3] {  {1,2,3}, 
                                                {1,0.9f,-0.9f}, 
                                                {20,0.9f,-0.9f}, 
                                                {500,0.6f,-0.7f}, 
                                                {1000,0.6f,-0.7f}, 
                                                {10000,0.6f,-0.7f} };

        /// <summary>
        /// Zone 5 table with the layout of _arrZone4; only the negative column holds different
        /// values.
        /// </summary>
        float[,] _arrZone5 = new float[6, 3] {  {1,2,3}, 
                                                {1,0.9f,-1.8f}, 
                                                {20,0.9f,-1.8f}, 
                                                {500,0.6f,-1.0f}, 
                                                {1000,0.6f,-1.0f}, 
                                                {10000,0.6f,-1.0f} };

        /// <summary>
        /// Overhang tables, read only by InterpolateFigure. That method hard-codes the breakpoints
        /// 1, 10, 100, 500 and 1000 instead of reading column 0, so these rows must stay in that
        /// order, and it never reads row 0. Zone 1 uses only column 1, because Calc_GCP_OH1 returns
        /// 0 above 7 degrees.
        /// </summary>
        float[,] _arrZone1_Overhang = new float[6, 3] {  {1,2,3}, 
                                                {1,-1.7f,0}, 
                                                {10,-1.7f,0}, 
                                                {100,-1.6f,0}, 
                                                {500,-1.1f,0}, 
                                                {1000,-1.1f,0} };

        /// <summary>
        /// Columns 1, 2 and 3 serve roof angles up to 7, up to 27 and above 27, as chosen in
        /// Calc_GCP_OH2 and Calc_GCP_OH3. _arrZone3_Overhang uses the same columns.
        /// </summary>
        float[,] _arrZone2_Overhang = new float[6, 4] {  {1,2,3,4}, 
                                                {1,-1.7f,-2.2f,-2.0f}, 
                                                {10,-1.7f,-2.2f,-2.0f}, 
                                                {100,-1.6f,-2.2f,-1.8f}, 
                                                {500,-1.1f,-2.2f,-1.8f}, 
                                                {1000,-1.1f,-2.2f,-1.8f} };

        float[,] _arrZone3_Overhang = new float[6, 4] {  {1,2,3,4}, 
                                                {1,-2.8f,-3.7f,-2.0f}, 
                                                {10,-2.8f,-3.7f,-2.0f}, 
                                                {100,-0.8f,-2.5f,-1.8f}, 
                                                {500,-0.8f,-2.5f,-1.8f}, 
                                                {1000,-0.8f,-2.5f,-1.8f} };

        /// <summary>
        /// Effective areas for zones 1 to 5 as typed on the form. Each one is both the lookup key
        /// into its table and the value printed in the Area column, including the overhang row of
        /// the same zone.
        /// </summary>
        float Zone1Area;
        float Zone2Area;
        float Zone3Area;
        float Zone4Area;
        float Zone5Area;

        /// <summary>
        /// Velocity pressure at mean roof height, along with Kzth on the next line. As field
        /// initializers, both are evaluated when the instance is constructed, not when
        /// GetReportData runs. They therefore reflect the mean roof height at construction time. qh
        /// feeds every design pressure and every QiMinus_qh column.
        /// </summary>
        float qh = GlobalData.QzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight);
        float Kzth = GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight);
        /// <summary>
        /// Set only in the second velocity-pressure branch of CalculateFieldsValue.
        /// CalculateDWWPQiPlus_qh tests the same option and returns this field only in that case,
        /// so its default of 0 is not read while the first option is checked.
        /// </summary>
        float Qz_atOpening;
        /// <summary>
        /// A value of -1 marks that no opening height applies; GetReportData then prints a single
        /// space instead of a number.
        /// </summary>
        float Kz_atOpening;
        string Kz_atOpening_text = "";

        /// <summary>
        /// Kzt at the parapet elevation, stored as an already formatted string because every
        /// parapet row prints it unchanged. CalculateFieldsValue replaces the initial "0".
        /// </summary>
        string ParapetKpt = "0";

        /// <summary>
        /// Row positions that GetMatchIndex returns for each zone area in its table.
        /// CalculateFieldsValue reads the table area at this position and at the next one to form
        /// the bracket pair.
        /// </summary>
        int Zone1AreaIndex_B361_B365, Zone2AreaIndex_B373_B377, Zone3AreaIndexB385_B389, Zone4AreaIndex_B335_B339, Zone5AreaIndex_B347_B351;

        /// <summary>
        /// Bracket areas, in pairs per zone: B368/B369 for zone 1, B380/B381 for zone 2, B392/B393
        /// for zone 3, B342/B343 for zone 4 and B354/B355 for zone 5. The first of each pair is
        /// read at the match index and is the base of the log interpolation; the second is read at
        /// the index plus one.
        /// </summary>
        float B369, B368, B381, B380, B393, B392, B343, B342, B355, B354;

        /// <summary>
        /// Results shared by the table builders. PIPKp and PIPQp are the KzatZ_Chapt30 and
        /// QzatZ_Chapt30 values at the parapet elevation. EPCQiPlus_qh is the internal velocity
        /// pressure used with the positive internal coefficient. EPCGCpPlus1-5 and EPCGCpMinus1-5
        /// are the zone coefficients and GCP_OH1-3 the overhang coefficients. ParapetGCpiPlus and
        /// ParapetGCpiMinus come from the enclosure option.
        /// </summary>
        float PIPKp, PIPQp,
              EPCQiPlus_qh,
              EPCGCpPlus1, EPCGCpPlus2, EPCGCpPlus3, EPCGCpPlus4, EPCGCpPlus5,
              GCP_OH1, GCP_OH2, GCP_OH3,
              EPCGCpMinus1, EPCGCpMinus2, EPCGCpMinus3, EPCGCpMinus4, EPCGCpMinus5,
              ParapetGCpiPlus, ParapetGCpiMinus;

        /// <summary>
        /// Captions passed to the report as parameters. Page3_Param1 is built in GetReportData and
        /// the rest are set in CalculateFieldsValue. AuxilliaryFigure is either empty or a phrase
        /// that starts with " and Figure".
        /// </summary>
        string Page1_Param1 = string.Empty;
        string Page3_B18 = string.Empty;
        string Page3_Param1 = string.Empty;
        string Page3_Param2 = string.Empty;
        string Page3_Param3 = string.Empty;
        string Page3_TabHeader = string.Empty;
        string Page4_Param1 = string.Empty;
        string AuxilliaryFigure = string.Empty;

        /// <summary>
        /// Position of the checked enclosure option. It selects both parapet GCpi values and the
        /// enclosure caption, so all three stay consistent.
        /// </summary>
        int EnclosureClassificationSelectedIndex;
        float ParapetHeight;

        /// <summary>
        /// Sub-report rows built at the end of GetReportData and read later by
        /// LocalReport_SubreportProcessing. A builder that catches an exception leaves its field
        /// null.
        /// </summary>
        List<WindAnalysis.Report.FigInternal_Pressure.FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        private List<Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields> objFig30_6_1_SubReport_ExternalPressureCoefficient;
        private List<Fig30_6_1_SubReport_DesignWindPressure1_Fields> objFig30_6_1_SubReport_DesignWindPressure1_Fields;
        private List<Fig30_6_1_SubReport_DesignWindPressure2_Fields> objFig30_6_1_SubReport_DesignWindPressure2_Fields;
        private List<Fig30_6_1_SubReport_ParapetTable1_Fields> objFig30_6_1_SubReport_ParapetTable1_Fields;
        private List<Fig30_6_1_SubReport_ParapetTable2_Fields> objFig30_6_1_SubReport_ParapetTable2_Fields;
        private List<Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields> objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields;
        private List<Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields> objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields;

        /// <summary>
        /// Any form text that Convert.ToSingle cannot parse throws out of CalculateFieldsValue, and
        /// so out of this method, before any parameter is set. Exceptions in the two parapet
        /// builders also escape, because those builders have no try/catch. The handler is attached
        /// last, and the lists it serves are read only when the viewer processes each sub-report.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            //Read the embedded report
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_6_1.Fig30_6_1.rdlc";

            //Compute the module level fields
            CalculateFieldsValue();

            // Determine the Auxilliary Report
            if (RoofAngle < 10)
            {
                AuxilliaryFigure = string.Empty;
            }
            else if ((RoofAngle >= 10) && (RoofAngle <= 27))
            {
                // Angles from 10 to 27 inclusive name Figure 30.4-2B, and anything above 27 names
                // 30.4-2C. An angle of exactly 10 lands here, while the coefficient methods treat
                // 10 with their up-to-10 branch.
                AuxilliaryFigure = " and Figure 30.4-2B";
            }
            else
            {
                AuxilliaryFigure = " and Figure 30.4-2C";
            }

            //Display the commonly used param
            Fig30_6_1_Report_Parameters objFig30_6_1_Report_Parameters = new Fig30_6_1_Report_Parameters();

            // Most values come from a new Fig30_6_1_Report_Parameters instance and are passed as
            // plain ToString() text. qh and Kzth come from this class's own fields and are printed
            // with two decimals.
            ReportParameter par_earthquake = new ReportParameter("expCategory", objFig30_6_1_Report_Parameters.ExposureCategory.ToString());
            ReportParameter par_site = new ReportParameter("exposureCategoryConstant", objFig30_6_1_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter par_hazard = new ReportParameter("alpha", objFig30_6_1_Report_Parameters.Alpha.ToString());
            ReportParameter par_spectral = new ReportParameter("zg", objFig30_6_1_Report_Parameters.Zg.ToString());
            ReportParameter par_r = new ReportParameter("basicWindSpeed", objFig30_6_1_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter par_response = new ReportParameter("category", objFig30_6_1_Report_Parameters.Category.ToString());
            ReportParameter par_height = new ReportParameter("meanRoofHeight", objFig30_6_1_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter par_seismic = new ReportParameter("airDensity", objFig30_6_1_Report_Parameters.AirDensity.ToString());
            ReportParameter par_min = new ReportParameter("constant", objFig30_6_1_Report_Parameters.Constant.ToString());
            ReportParameter par_max = new ReportParameter("kh", objFig30_6_1_Report_Parameters.Kh.ToString());
            ReportParameter par_xs = new ReportParameter("kd", objFig30_6_1_Report_Parameters.Kd.ToString());
            ReportParameter par_ys = new ReportParameter("qh", qh.ToString("N2"));
            ReportParameter par_csm = new ReportParameter("meanSeaLevel", objFig30_6_1_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter par_csmv = new ReportParameter("kzth", Kzth.ToString("N2"));
            ReportParameter par_g = new ReportParameter("topography", objFig30_6_1_Report_Parameters.Topography.ToString());
            ReportParameter par_csmh = new ReportParameter("unitLabel", objFig30_6_1_Report_Parameters.UnitLabel.ToString());

            ReportParameter par_Angle = new ReportParameter("roofAngle", RoofAngle.ToString());

            // Kz_atOpening is -1 when the first velocity-pressure option is checked, so kz prints
            // as a single space while kz_text reads "Not Used".
            ReportParameter par_kz = new ReportParameter("kz", Kz_atOpening == -1 ? " " : Kz_atOpening.ToString("N2"));
            ReportParameter par_kz_text = new ReportParameter("kz_text", Kz_atOpening_text);

            ReportParameter par_ParapetElevation = new ReportParameter("ParapetElevation", objFig30_6_1_Report_Parameters.ParapetElevation);
            ReportParameter par_HasParapet = new ReportParameter("HasParapet", objFig30_6_1_Report_Parameters.HasParapet);

            // The caption is looked up with the same index that chose ParapetGCpiPlus and
            // ParapetGCpiMinus, so the printed classification matches the coefficients in the
            // parapet tables.
            ReportParameter par_EnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            ReportParameter par_ParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter par_ParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));

            ReportParameter par_AuxilliaryFigureName = new ReportParameter("AuxilliaryFigure", AuxilliaryFigure);

            // Topographic factor values come from a separate AP_Topogarphy_SubReport instance.
            // Lengths get a " ft" suffix, and ratios and factors are printed with two decimals.
            Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

            ReportParameter par_Lh = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter par_H = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter par_H_Lh = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter par_K1 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter par_X = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter par_X_Lh = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter par_K2 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter par_Z_Lh = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
            ReportParameter par_K3_H = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter par_K2Lbl = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);

            // Aog and Vi are printed with no decimals, next to the labels that _GlobalReportAP
            // supplies for them.
            ReportParameter par_Aog_label = new ReportParameter("Aog_label", GlobalData._GlobalReportAP.Aog_label);
            ReportParameter par_Vi_label = new ReportParameter("Vi_label", GlobalData._GlobalReportAP.Vi_label);
            ReportParameter par_Aog = new ReportParameter("Aog", GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter par_Vi = new ReportParameter("Vi", GlobalData._GlobalReportAP.Vi.ToString("N0"));

            ReportParameter par_Page2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter par_Page2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);

            // Both branches of CalculateFieldsValue set Page1_Param1 to "qh", so the value sent
            // here is always that text.
            ReportParameter par_Page1_Param1_Upper = new ReportParameter("Page1_Param1", Page1_Param1.Trim());

            ReportParameter par_Page3_B18 = new ReportParameter("Page3_B18", Page3_B18);
            // Built here rather than in CalculateFieldsValue because it needs the unit label from
            // the parameters object created above. It is rebuilt on every call.
            Page3_Param1 = "Design Wind Pressure, p. " + objFig30_6_1_Report_Parameters.UnitLabel.ToString() + " , Equation 30.6-1 and Equation 30.10-1 for Overhangs.";
            ReportParameter par_Page3_Param1 = new ReportParameter("Page3_Param1", Page3_Param1);

            ReportParameter par_Page3_Param2 = new ReportParameter("Page3_Param2", Page3_Param2);
            ReportParameter par_Page3_Param3 = new ReportParameter("Page3_Param3", Page3_Param3);
            ReportParameter par_Page3_TabHeader = new ReportParameter("Page3_TabHeader", Page3_TabHeader);
            ReportParameter par_Page4_Param1 = new ReportParameter("Page4_Param1", Page4_Param1);

            WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();

            // Job header values come from a new JobInformation instance and are passed as text.
            ReportParameter par_CompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter par_Project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter par_Subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter par_Location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter par_File = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter par_Date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter par_Eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

            //Special character for Minimum Design Loads
            ReportParameter par_equalTo = new ReportParameter("equalTo", "=");

            // This only drops the local reference. Every value the object supplied has already
            // been turned into a ReportParameter string.
            objFig30_6_1_Report_Parameters = null;

            //Pass parameter's values
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{ par_equalTo,      par_kz,         par_kz_text,    par_earthquake, par_site, 
                                                                        par_hazard,         par_spectral,   par_r,          par_response,   par_height,     par_seismic,    par_min,    par_max,    par_xs, 
                                                                        par_ys,             par_csm,        par_csmh,       par_g,          par_csmv,       
                                                                        par_Page1_Param1_Upper,             par_Page2_F48,  par_Page2_F49,  
                                          
                                                                        par_Angle, 
                                                                        par_ParapetGCpiPlus, par_ParapetGCpiMinus,
                                                                        par_ParapetElevation, par_HasParapet, par_EnclosureClassification, 
                                                                        
                                                                        par_Lh,             par_H,              par_H_Lh, par_K1, par_X,    
                                                                        par_X_Lh,           par_K2,             par_Z_Lh, par_K3_H, par_K2Lbl,
                                                          
                                                                        par_Aog_label, par_Vi_label, par_Aog, par_Vi,
                                                                        
                                                                        par_Page3_B18,          
                                                                        par_Page3_Param1, par_Page3_Param2, par_Page3_Param3, par_Page3_TabHeader, 
                                                                        
                                                                        par_Page4_Param1, 
                                                                        
                                                                        par_CompanyName, par_Project, par_Subject, par_Location, par_File, par_Date, par_Eng, 
                                                                        
                                                                        par_AuxilliaryFigureName
            });



            #region "Get the DataSource"

            //Read the data of each sub report
            FigInternal_Pressure.FigInternal_Pressure objFigInternal_Pressure = new FigInternal_Pressure.FigInternal_Pressure();

            // The internal pressure rows come from the FigInternal_Pressure report class. The
            // remaining lists are built by this class from the fields CalculateFieldsValue filled,
            // and none of these calls depends on another's result.
            objSubReport_InternalPressureCoefficient_Fields = objFigInternal_Pressure.GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();
            objFig30_6_1_SubReport_ExternalPressureCoefficient = GetFig30_6_1_SubReport_ExternalPressureCoefficient_Fields();
            objFig30_6_1_SubReport_DesignWindPressure1_Fields = GetFig30_6_1_SubReport_DesignWindPressure1_Fields();
            objFig30_6_1_SubReport_DesignWindPressure2_Fields = GetFig30_6_1_SubReport_DesignWindPressure2_Fields();
            objFig30_6_1_SubReport_ParapetTable1_Fields = GetFig30_6_1_SubReport_ParapetTable1_Fields();
            objFig30_6_1_SubReport_ParapetTable2_Fields = GetFig30_6_1_SubReport_ParapetTable2_Fields();
            objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields = GetFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields();
            objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields = GetFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields();

            objFigInternal_Pressure = null;

            #endregion

            //Pass the module level object variables to the embedded report
            reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// Called by the viewer each time it processes a sub-report. It tests the sub-report path
        /// for fixed substrings in a set order and adds the matching data sources. A path that
        /// matches none receives no data source from here. The names given to ReportDataSource have
        /// to match the dataset names in the sub-report definitions.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // This test comes first, so a path that contains both this text and a page name
            // receives only the internal pressure data.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }
            else if (e.ReportPath.Contains("Fig30_6_1_Page3"))
            {
                // Page 3 receives three lists: the coefficient table and the two design pressure
                // tables. The second design pressure table holds only zones 1 to 3.
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ExternalPressureCoefficient", objFig30_6_1_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWindPressure1", objFig30_6_1_SubReport_DesignWindPressure1_Fields));
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWindPressure2", objFig30_6_1_SubReport_DesignWindPressure2_Fields));
            }
            else if (e.ReportPath.Contains("Fig30_6_1_Page4"))
            {
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ParapetTable1", objFig30_6_1_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ParapetTable2", objFig30_6_1_SubReport_ParapetTable2_Fields));
            }
            else if (e.ReportPath.Contains("Fig30_6_1_Page5"))
            {
                // Page 5 receives the two windward tables, one for the zone 4 coefficient and one
                // for the zone 5 coefficient, each listed by height interval.
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWindwardWindPressure1", objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields));
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DesignWindwardWindPressure2", objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields));
            }
        }

        /// <summary>
        /// Returns eight rows in a fixed order: zones 1 to 5, then the three overhang rows. Zones 1
        /// to 3 and the overhangs print the roof angle, while zones 4 and 5 print "All" because
        /// their coefficients do not depend on it. Any exception while building the list yields
        /// null rather than a partial list.
        /// </summary>
        private List<Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields> GetFig30_6_1_SubReport_ExternalPressureCoefficient_Fields()
        {
            string GCP_OH1_Text;
            // GCP_OH1 is 0 whenever RoofAngle is above 7, so a magnitude of 0.01 or less is shown
            // as "NA". The zone 2 and zone 3 overhang coefficients always come from
            // InterpolateFigure and are printed as numbers.
            if (Math.Abs(GCP_OH1) > 0.01)
            {
                GCP_OH1_Text = GCP_OH1.ToString("n2");
            }
            else
            {
                GCP_OH1_Text = "NA";
            }


            try
            {
                List<Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields> objFig30_6_1_SubReport_ExternalPressureCoefficient = new List<Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields>();

                // EPCGCpPlus1 to EPCGCpPlus3 are -1 at roof angles of 10 or less, and that value
                // prints as a blank cell.
                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "1",
                    Area = Zone1Area.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus1 == -1 ? " " : EPCGCpPlus1.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2"),
                });

                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "2",
                    Area = Zone2Area.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus2 == -1 ? " " : EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                });

                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "3",
                    Area = Zone3Area.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus3 == -1 ? " " : EPCGCpPlus3.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2"),
                });

                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "4",
                    Area = Zone4Area.ToString("N2"),
                    Angle = "All",
                    GCpPlus = EPCGCpPlus4.ToString("N2"),
                    GCpMinus = EPCGCpMinus4.ToString("N2"),
                });

                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "5",
                    Area = Zone5Area.ToString("N2"),
                    Angle = "All",
                    GCpPlus = EPCGCpPlus5.ToString("N2"),
                    GCpMinus = EPCGCpMinus5.ToString("N2"),
                });

                // Overhang rows reuse the zone areas and show only a negative coefficient, leaving
                // GCpPlus empty.
                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "1 - Overhang",
                    Area = Zone1Area.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = string.Empty,
                    GCpMinus = GCP_OH1_Text,
                });

                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "2 - Overhang",
                    Area = Zone2Area.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = string.Empty,
                    GCpMinus = GCP_OH2.ToString("N2"),
                });

                objFig30_6_1_SubReport_ExternalPressureCoefficient.Add(new Fig30_6_1_SubReport_ExternalPressureCoefficient_Fields
                {
                    Zone = "3 - Overhang",
                    Area = Zone3Area.ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = string.Empty,
                    GCpMinus = GCP_OH3.ToString("N2"),
                });

                return objFig30_6_1_SubReport_ExternalPressureCoefficient;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the negative-coefficient pressure table. Zones 1 to 5 use EPCGCpMinus1-5 with
        /// both internal coefficient signs, and the three overhang rows use GCP_OH1-3 through the
        /// overhang formulas. Returns null if anything throws.
        /// </summary>
        private List<Fig30_6_1_SubReport_DesignWindPressure1_Fields> GetFig30_6_1_SubReport_DesignWindPressure1_Fields()
        {
            string GCP_OH1_Text;
            string OverhangPPlus, OverhangPMinus;
            // The zone 1 overhang shows "NA" in all three cells when GCP_OH1 is effectively zero,
            // which is the RoofAngle-above-7 case. Zones 2 and 3 are always computed.
            if (Math.Abs(GCP_OH1) > 0.01)
            {
                GCP_OH1_Text = GCP_OH1.ToString("n2");
                OverhangPPlus = CalculateOverhangPPlus(GCP_OH1);
                OverhangPMinus = CalculateOverhangPMinus(GCP_OH1);
            }
            else
            {
                GCP_OH1_Text = "NA";
                OverhangPPlus = "NA";
                OverhangPMinus = "NA";
            }

            try
            {
                // Each pressure is computed once and kept as formatted text. PPlus pairs the
                // coefficient with GcpiPlus1 and EPCQiPlus_qh, and PMinus pairs it with GcpiMinus1
                // and qh.
                string P_1_plus = CalculateDWPPPlusValue(EPCGCpMinus1),
                       P_2_plus = CalculateDWPPPlusValue(EPCGCpMinus2),
                       P_3_plus = CalculateDWPPPlusValue(EPCGCpMinus3),
                       P_4_plus = CalculateDWPPPlusValue(EPCGCpMinus4),
                       P_5_plus = CalculateDWPPPlusValue(EPCGCpMinus5);

                string P_1_minus = CalculateDWPPMinusValue(EPCGCpMinus1),
                       P_2_minus = CalculateDWPPMinusValue(EPCGCpMinus2),
                       P_3_minus = CalculateDWPPMinusValue(EPCGCpMinus3),
                       P_4_minus = CalculateDWPPMinusValue(EPCGCpMinus4),
                       P_5_minus = CalculateDWPPMinusValue(EPCGCpMinus5);

                // The internal coefficients are read once and repeated on every row of the table.
                float dbl_GcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                string strGcpiPlus = dbl_GcpiPlus.ToString("N2");
                string strGcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig30_6_1_SubReport_DesignWindPressure1_Fields> objFig30_6_1_SubReport_DesignWindPressure1_Fields = new List<Fig30_6_1_SubReport_DesignWindPressure1_Fields>();

                // QiPlus_qh shows EPCQiPlus_qh, which equals qh only when the first
                // velocity-pressure option is checked. QiMinus_qh always shows qh, matching the
                // formula in CalculateDWPPMinusValue.
                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "1",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_1_plus,
                    PMinus = P_1_minus
                });

                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "2",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_2_plus,
                    PMinus = P_2_minus
                });

                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "3",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_3_plus,
                    PMinus = P_3_minus
                });

                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "4",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCpMinus4.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_4_plus,
                    PMinus = P_4_minus
                });

                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "5",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCpMinus5.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_5_plus,
                    PMinus = P_5_minus
                });

                // Overhang rows print qh in both internal pressure columns because
                // CalculateOverhangPPlus and CalculateOverhangPMinus multiply both coefficients by
                // qh, not by EPCQiPlus_qh.
                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "1 - Overhang",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = GCP_OH1_Text,
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = OverhangPPlus,
                    PMinus = OverhangPMinus
                });

                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "2 - Overhang",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = GCP_OH2.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = CalculateOverhangPPlus(GCP_OH2),
                    PMinus = CalculateOverhangPMinus(GCP_OH2)
                });

                objFig30_6_1_SubReport_DesignWindPressure1_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure1_Fields
                {
                    Zone = "3 - Overhang",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpMinus = GCP_OH3.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = CalculateOverhangPPlus(GCP_OH3),
                    PMinus = CalculateOverhangPMinus(GCP_OH3)
                });

                return objFig30_6_1_SubReport_DesignWindPressure1_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the positive-coefficient pressure table for roof zones 1 to 3 only, with the same
        /// q and internal coefficient columns as the first table. Returns null if anything throws.
        /// </summary>
        private List<Fig30_6_1_SubReport_DesignWindPressure2_Fields> GetFig30_6_1_SubReport_DesignWindPressure2_Fields()
        {
            try
            {
                // At roof angles of 10 or less the positive coefficient is -1, and these pressures
                // print blank like the GCp cell.
                string P_1_plus = EPCGCpPlus1 == -1 ? " " : CalculateDWPPPlusValue(EPCGCpPlus1),
                       P_2_plus = EPCGCpPlus2 == -1 ? " " : CalculateDWPPPlusValue(EPCGCpPlus2),
                       P_3_plus = EPCGCpPlus3 == -1 ? " " : CalculateDWPPPlusValue(EPCGCpPlus3);

                // The minus column is blanked on the same positive-coefficient test, so both
                // pressure cells of a zone go blank together.
                string P_1_minus = EPCGCpPlus1 == -1 ? " " : CalculateDWPPMinusValue(EPCGCpPlus1),
                       P_2_minus = EPCGCpPlus2 == -1 ? " " : CalculateDWPPMinusValue(EPCGCpPlus2),
                       P_3_minus = EPCGCpPlus3 == -1 ? " " : CalculateDWPPMinusValue(EPCGCpPlus3);

                float dbl_GcpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
                string strGcpiPlus = dbl_GcpiPlus.ToString("N2");
                string strGcpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig30_6_1_SubReport_DesignWindPressure2_Fields> objFig30_6_1_SubReport_DesignWindPressure2_Fields = new List<Fig30_6_1_SubReport_DesignWindPressure2_Fields>();

                // Zone 1
                objFig30_6_1_SubReport_DesignWindPressure2_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure2_Fields
                {
                    Zone = "1",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpPlus = EPCGCpPlus1 == -1 ? " " : EPCGCpPlus1.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_1_plus,
                    PMinus = P_1_minus
                });

                //Zone 2
                objFig30_6_1_SubReport_DesignWindPressure2_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure2_Fields
                {
                    Zone = "2",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpPlus = EPCGCpPlus2 == -1 ? " " : EPCGCpPlus2.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_2_plus,
                    PMinus = P_2_minus
                });

                //Zone 3
                objFig30_6_1_SubReport_DesignWindPressure2_Fields.Add(new Fig30_6_1_SubReport_DesignWindPressure2_Fields
                {
                    Zone = "3",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpPlus = EPCGCpPlus3 == -1 ? " " : EPCGCpPlus3.ToString("N2"),
                    GCpiPlus = strGcpiPlus,
                    GCpiMinus = strGcpiMinus,
                    PPlus = P_3_plus,
                    PMinus = P_3_minus
                });

                return objFig30_6_1_SubReport_DesignWindPressure2_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds four parapet rows at the parapet velocity pressure PIPQp. The outside faces use
        /// the zone 4 and zone 5 positive coefficients, and the inside faces use the zone 2 and
        /// zone 3 negative ones. With no try/catch here, a failure in CalculatePPlus or
        /// CalculatePMinus propagates out of GetReportData.
        /// </summary>
        private List<Fig30_6_1_SubReport_ParapetTable1_Fields> GetFig30_6_1_SubReport_ParapetTable1_Fields()
        {
            float Par_P1_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus4, ParapetGCpiPlus),
                  Par_P2_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus5, ParapetGCpiPlus),
                  Par_P3_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus2, ParapetGCpiPlus),
                  Par_P4_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus3, ParapetGCpiPlus);

            float Par_P1_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus4, ParapetGCpiMinus),
                  Par_P2_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus5, ParapetGCpiMinus),
                  Par_P3_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus2, ParapetGCpiMinus),
                  Par_P4_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus3, ParapetGCpiMinus);

            // This is the same condition that sets the "* Zone 3 is being treated as Zone 2" note.
            // The asterisk ties this row to that note, because in that case EPCGCpMinus3 was
            // computed from the zone 2 table.
            string roofAngleZone = (RoofAngle <= 10 && ParapetHeight >= 3) ? "p2 - Inside Face, Corner*" : "p2 - Inside Face, Corner";

            List<Fig30_6_1_SubReport_ParapetTable1_Fields> td = new List<Fig30_6_1_SubReport_ParapetTable1_Fields>();

            td.Add(new Fig30_6_1_SubReport_ParapetTable1_Fields
            {
                Zone = "p1 - Outside Face",
                GCp = EPCGCpPlus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P1_plus.ToString("N2"),
                PMinus = Par_P1_minus.ToString("N2")
            });

            td.Add(new Fig30_6_1_SubReport_ParapetTable1_Fields
            {
                Zone = "p1 - Outside Face, Corner",
                GCp = EPCGCpPlus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P2_plus.ToString("N2"),
                PMinus = Par_P2_minus.ToString("N2")
            });

            td.Add(new Fig30_6_1_SubReport_ParapetTable1_Fields
            {
                Zone = "p2 - Inside Face",
                GCp = EPCGCpMinus2.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P3_plus.ToString("N2"),
                PMinus = Par_P3_minus.ToString("N2")
            });

            td.Add(new Fig30_6_1_SubReport_ParapetTable1_Fields
            {
                Zone = roofAngleZone,
                GCp = EPCGCpMinus3.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P4_plus.ToString("N2"),
                PMinus = Par_P4_minus.ToString("N2")
            });

            return td;
        }

        /// <summary>
        /// Second parapet table. The outside faces use the zone 4 and zone 5 negative coefficients,
        /// and the inside faces use the zone 4 and zone 5 positive ones, all at PIPQp with the
        /// parapet internal coefficients. Like the first table, it has no try/catch.
        /// </summary>
        private List<Fig30_6_1_SubReport_ParapetTable2_Fields> GetFig30_6_1_SubReport_ParapetTable2_Fields()
        {
            float Par_P5_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus4, ParapetGCpiPlus),
                  Par_P6_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus5, ParapetGCpiPlus),
                  Par_P7_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus4, ParapetGCpiPlus),
                  Par_P8_plus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus5, ParapetGCpiPlus);

            float Par_P5_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus4, ParapetGCpiMinus),
                  Par_P6_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus5, ParapetGCpiMinus),
                  Par_P7_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus4, ParapetGCpiMinus),
                  Par_P8_minus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus5, ParapetGCpiMinus);

            List<Fig30_6_1_SubReport_ParapetTable2_Fields> td = new List<Fig30_6_1_SubReport_ParapetTable2_Fields>();

            td.Add(new Fig30_6_1_SubReport_ParapetTable2_Fields
            {
                Zone = "p4 - Outside Face",
                GCp = EPCGCpMinus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P5_plus.ToString("N2"),
                PMinus = Par_P5_minus.ToString("N2")
            });

            td.Add(new Fig30_6_1_SubReport_ParapetTable2_Fields
            {
                Zone = "p2 - Outside Face, Corner",
                GCp = EPCGCpMinus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P6_plus.ToString("N2"),
                PMinus = Par_P6_minus.ToString("N2")
            });

            td.Add(new Fig30_6_1_SubReport_ParapetTable2_Fields
            {
                Zone = "p3 - Inside Face",
                GCp = EPCGCpPlus4.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P7_plus.ToString("N2"),
                PMinus = Par_P7_minus.ToString("N2")
            });

            td.Add(new Fig30_6_1_SubReport_ParapetTable2_Fields
            {
                Zone = "p3 - Inside Face, Corner",
                GCp = EPCGCpPlus5.ToString("N2"),
                Kp = PIPKp.ToString("N2"),
                Kpt = ParapetKpt,
                Qp = PIPQp.ToString("N2"),
                GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                PPlus = Par_P8_plus.ToString("N2"),
                PMinus = Par_P8_minus.ToString("N2")
            });

            return td;
        }

        /// <summary>
        /// Builds one row per height interval for the zone 4 coefficient EPCGCpPlus4. Kz, Kzt and
        /// qz are evaluated at the top of each interval and combined with the internal pressure
        /// terms. The intervals and the row order come from form options held in GlobalData.
        /// Returns null if anything throws.
        /// </summary>
        private List<Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields> GetFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields()
        {
            try
            {
                List<Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields> objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields = new List<Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields>();

                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                // Two selected option positions: the first sets how HeightIntervalArray divides
                // the height, and the second sets the row order, where 0 lists from the last
                // interval row to the first.
                int intBucketSelected = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int intOrdersSelected = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserDefinedGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                //Get all the intervals / number of divisions
                float[,] arrIntervals = GlobalData._GlobalReport.HeightIntervalArray(MeanRoofHeight, intBucketSelected, strUserDefinedGridCol3);

                // Each interval row holds its lower height in column 0 and its upper height in
                // column 1, and every factor uses the upper height. If the array has no rows,
                // GetUpperBound(0) is -1, neither loop runs, and the list comes back empty.
                float Kz_AtZ, Qz_AtZ, QIQh;
                // Both branches build identical rows and differ only in loop direction, so a
                // change to one must be copied to the other.
                if (intOrdersSelected == 0)
                {
                    //Order marked as Top to Bottom
                    for (int i = arrIntervals.GetUpperBound(0); i >= 0; --i)
                    {
                        Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field = new Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields();

                        Kz_AtZ = GlobalData.KzatZ_Chapt30(arrIntervals[i, 1]);
                        Qz_AtZ = GlobalData.QzatZ_Chapt30(arrIntervals[i, 1]);

                        // This is recomputed for every row but does not depend on the interval. It
                        // is qh or Qz_atOpening, according to the velocity-pressure option.
                        QIQh = CalculateDWWPQiPlus_qh();

                        // Example: an interval row {15, 30} prints "15.00 - 30.00", and Kz, Kzt
                        // and qz are all taken at a height of 30.
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Heights = arrIntervals[i, 0].ToString("N2") + " - " + arrIntervals[i, 1].ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Kz = Kz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Kzt = GlobalData._GlobalReportAP.GetKzt(arrIntervals[i, 1]).ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Q_qz = Qz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.QiPlus_qh = QIQh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.QiMinus_qh = qh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.GCpPlus4 = EPCGCpPlus4.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                        // PPlus uses GcpiPlus1 and PMinus uses qh with GcpiMinus1, so only the
                        // external term of each pressure changes with height.
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.PPlus = CalculateDWWPPPlusValue(Qz_AtZ, QIQh, EPCGCpPlus4);
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.PMinus = CalculateDWWPPMinusValue(Qz_AtZ, EPCGCpPlus4);
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields.Add(objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field);
                    }

                }
                else
                {
                    //Order marked as Bottom to Top

                    for (int i = 0; i <= arrIntervals.GetUpperBound(0); ++i)
                    {
                        Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field = new Fig30_6_1_SubReport_DesignWindwardWindPressure1_Fields();

                        Kz_AtZ = GlobalData.KzatZ_Chapt30(arrIntervals[i, 1]);
                        Qz_AtZ = GlobalData.QzatZ_Chapt30(arrIntervals[i, 1]);
                        QIQh = CalculateDWWPQiPlus_qh();

                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Heights = arrIntervals[i, 0].ToString("N2") + " - " + arrIntervals[i, 1].ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Kz = Kz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Kzt = GlobalData._GlobalReportAP.GetKzt(arrIntervals[i, 1]).ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.Q_qz = Qz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.QiPlus_qh = QIQh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.QiMinus_qh = qh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.GCpPlus4 = EPCGCpPlus4.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.PPlus = CalculateDWWPPPlusValue(Qz_AtZ, QIQh, EPCGCpPlus4);
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field.PMinus = CalculateDWWPPMinusValue(Qz_AtZ, EPCGCpPlus4);
                        objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields.Add(objFig30_6_1_SubReport_DesignWindwardWindPressure1_Field);
                    }
                }

                return objFig30_6_1_SubReport_DesignWindwardWindPressure1_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as the zone 4 windward table but for the zone 5 coefficient EPCGCpPlus5. The two
        /// methods are otherwise line-for-line alike and need to be changed together.
        /// </summary>
        private List<Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields> GetFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields()
        {
            try
            {
                List<Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields> objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields = new List<Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields>();

                float MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int intBucketSelected = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int intOrdersSelected = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string strUserDefinedGridCol3 = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                //Get all the intervals / number of divisions
                float[,] arrIntervals = GlobalData._GlobalReport.HeightIntervalArray(MeanRoofHeight, intBucketSelected, strUserDefinedGridCol3);

                float Kz_AtZ, Qz_AtZ, QIQh;
                if (intOrdersSelected == 0)
                {
                    //Order marked as Top to Bottom
                    for (int i = arrIntervals.GetUpperBound(0); i >= 0; --i)
                    {
                        Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field = new Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields();

                        Kz_AtZ = GlobalData.KzatZ_Chapt30(arrIntervals[i, 1]);
                        Qz_AtZ = GlobalData.QzatZ_Chapt30(arrIntervals[i, 1]);
                        QIQh = CalculateDWWPQiPlus_qh();

                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Heights = arrIntervals[i, 0].ToString("N2") + " - " + arrIntervals[i, 1].ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Kz = Kz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Kzt = GlobalData._GlobalReportAP.GetKzt(arrIntervals[i, 1]).ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Q_qz = Qz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.QiPlus_qh = QIQh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.QiMinus_qh = qh.ToString("N2");
                        // This is the only column that differs from the zone 4 table: it prints
                        // and uses EPCGCpPlus5.
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.GCpPlus5 = EPCGCpPlus5.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.PPlus = CalculateDWWPPPlusValue(Qz_AtZ, QIQh, EPCGCpPlus5);
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.PMinus = CalculateDWWPPMinusValue(Qz_AtZ, EPCGCpPlus5);

                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields.Add(objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field);
                    }

                }
                else
                {
                    //Order marked as Bottom to Top
                    for (int i = 0; i <= arrIntervals.GetUpperBound(0); ++i)
                    {
                        Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field = new Fig30_6_1_SubReport_DesignWindwardWindPressure2_Fields();

                        Kz_AtZ = GlobalData.KzatZ_Chapt30(arrIntervals[i, 1]);
                        Qz_AtZ = GlobalData.QzatZ_Chapt30(arrIntervals[i, 1]);
                        QIQh = CalculateDWWPQiPlus_qh();

                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Heights = arrIntervals[i, 0].ToString("N2") + " - " + arrIntervals[i, 1].ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Kz = Kz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Kzt = GlobalData._GlobalReportAP.GetKzt(arrIntervals[i, 1]).ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.Q_qz = Qz_AtZ.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.QiPlus_qh = QIQh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.QiMinus_qh = qh.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.GCpPlus5 = EPCGCpPlus5.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.PPlus = CalculateDWWPPPlusValue(Qz_AtZ, QIQh, EPCGCpPlus5);
                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field.PMinus = CalculateDWWPPMinusValue(Qz_AtZ, EPCGCpPlus5);

                        objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields.Add(objFig30_6_1_SubReport_DesignWindwardWindPressure2_Field);
                    }
                }

                return objFig30_6_1_SubReport_DesignWindwardWindPressure2_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads every input from the form controls in GlobalData and fills the fields the rest of
        /// the class reads. The steps run in dependency order: the angle and areas first, then the
        /// velocity-pressure and parapet values, then the table brackets, and finally the
        /// coefficients that read those brackets. Convert.ToSingle throws FormatException for
        /// non-numeric text, and nothing here catches it.
        /// </summary>
        private void CalculateFieldsValue()
        {
            //Convert the Angle to float
            RoofAngle = Convert.ToSingle(GlobalData.F30_6_1_txtRoofAngle.Text);

            // Get all the textbox values - convert them to float
            Zone1Area = Convert.ToSingle(GlobalData.F30_6_1_txt1.Text);
            // Each area is converted from the text box as typed. An area of 0 or less still
            // reaches the log interpolation in the coefficient methods.
            Zone2Area = Convert.ToSingle(GlobalData.F30_6_1_txt2.Text);
            Zone3Area = Convert.ToSingle(GlobalData.F30_6_1_txt3.Text);
            Zone4Area = Convert.ToSingle(GlobalData.F30_6_1_txt4.Text);
            Zone5Area = Convert.ToSingle(GlobalData.F30_6_1_txt5.Text);

            // ParapetHeight is used only in the "RoofAngle at most 10 and ParapetHeight at least
            // 3" test, which switches zone 3 onto the zone 2 table and adds the note and the
            // asterisk.
            ParapetHeight = Convert.ToSingle(GlobalData.F30_6_1_txtParapetHeight.Text);
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F30_6_1_optInternalPressure);

            // Both parapet GCpi values follow the enclosure option index read just above.
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            // Compute Page3_B18 value
            Page3_B18 = Page4_Param1 = (RoofAngle <= 10 && ParapetHeight >= 3) ? "* Zone 3 is being treated as Zone 2" : "";

            // Calculate Page1_Param1 and Page3_Param2 and Page3_Param3
            if (Convert.ToBoolean(GlobalData.F30_6_1_optVelocityPressure[0].IsChecked))
            {
                // First velocity-pressure option: the internal pressure for positive GCpi is qh
                // itself. The page 3 helper captions are therefore single spaces, and Kz_atOpening
                // receives the -1 marker.
                Page1_Param1 = "qh";
                Page3_Param2 = " ";
                Page3_Param3 = " ";
                Page3_TabHeader = "qi+ = qh";
                Kz_atOpening = -1;
                Kz_atOpening_text = "Not Used";
                EPCQiPlus_qh = qh;
            }
            else
            {
                Page1_Param1 = "qh";
                // Second option: the internal pressure is qz at the height typed in
                // F30_6_1_txtQiqz. For example, the text "25" gives Page3_Param3 "25.00 ft" and
                // EPCQiPlus_qh = QzatZ_Chapt30(25).
                Page3_Param2 = "* qz, where z = ";
                Page3_Param3 = Convert.ToSingle(GlobalData.F30_6_1_txtQiqz.Text).ToString("N2") + " ft";
                Page3_TabHeader = "qi+ = qz*";

                Kz_atOpening = GlobalData.KzatZ_Chapt30(Convert.ToSingle(GlobalData.F30_6_1_txtQiqz.Text));
                Qz_atOpening = GlobalData.QzatZ_Chapt30(Convert.ToSingle(GlobalData.F30_6_1_txtQiqz.Text));

                Kz_atOpening_text = "z = highest opening affecting pressure";
                // This uses the same call and height as Qz_atOpening above, so the page 3 tables
                // (which use EPCQiPlus_qh) and the windward tables (which use Qz_atOpening through
                // CalculateDWWPQiPlus_qh) start from the same height.
                EPCQiPlus_qh = GlobalData.QzatZ_Chapt30(Convert.ToSingle(GlobalData.F30_6_1_txtQiqz.Text));
            }

            // Calculate ParapetKpt and PIPKp and PIPQp
            ParapetKpt = GlobalData._GlobalReportAP.GetKzt(Convert.ToSingle(GlobalData.F30_6_1_txtParapetElevation.Text)).ToString("N2");
            // All three parapet values are taken at the parapet elevation text, not at
            // ParapetHeight. PIPQp is the velocity pressure that every parapet row uses.
            PIPKp = GlobalData.KzatZ_Chapt30(Convert.ToSingle(GlobalData.F30_6_1_txtParapetElevation.Text));
            PIPQp = GlobalData.QzatZ_Chapt30(Convert.ToSingle(GlobalData.F30_6_1_txtParapetElevation.Text));


            //GetMatchIndex - Column 2
            Zone1AreaIndex_B361_B365 = GlobalData._GlobalReport.GetMatchIndex(Zone1Area, _arrZone1, 1, 2);
            // Each zone area is located in its own table. These positions must be set before the
            // bracket reads below, and those reads must come before any coefficient method,
            // because every coefficient method interpolates between the bracket fields.
            Zone2AreaIndex_B373_B377 = GlobalData._GlobalReport.GetMatchIndex(Zone2Area, _arrZone2, 1, 2);
            Zone3AreaIndexB385_B389 = GlobalData._GlobalReport.GetMatchIndex(Zone3Area, _arrZone3, 1, 2);
            Zone4AreaIndex_B335_B339 = GlobalData._GlobalReport.GetMatchIndex(Zone4Area, _arrZone4, 1, 2);
            Zone5AreaIndex_B347_B351 = GlobalData._GlobalReport.GetMatchIndex(Zone5Area, _arrZone5, 1, 2);

            //GetIndexValue - Column 2
            B369 = GlobalData._GlobalReport.GetIndexValue(_arrZone1, Zone1AreaIndex_B361_B365 + 1, 1, 2);
            // Each pair reads the table area at the matched position and at the next one, and the
            // coefficient methods interpolate between these two areas.
            B368 = GlobalData._GlobalReport.GetIndexValue(_arrZone1, Zone1AreaIndex_B361_B365, 1, 2);
            B381 = GlobalData._GlobalReport.GetIndexValue(_arrZone2, Zone2AreaIndex_B373_B377 + 1, 1, 2);
            B380 = GlobalData._GlobalReport.GetIndexValue(_arrZone2, Zone2AreaIndex_B373_B377, 1, 2);
            B393 = GlobalData._GlobalReport.GetIndexValue(_arrZone3, Zone3AreaIndexB385_B389 + 1, 1, 2);
            B392 = GlobalData._GlobalReport.GetIndexValue(_arrZone3, Zone3AreaIndexB385_B389, 1, 2);
            B343 = GlobalData._GlobalReport.GetIndexValue(_arrZone4, Zone4AreaIndex_B335_B339 + 1, 1, 2);
            B342 = GlobalData._GlobalReport.GetIndexValue(_arrZone4, Zone4AreaIndex_B335_B339, 1, 2);
            B355 = GlobalData._GlobalReport.GetIndexValue(_arrZone5, Zone5AreaIndex_B347_B351 + 1, 1, 2);
            B354 = GlobalData._GlobalReport.GetIndexValue(_arrZone5, Zone5AreaIndex_B347_B351, 1, 2);

            //Calculate Cross tabulation of value
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            // The positive, overhang and negative coefficients read only the angle, the areas and
            // the brackets, so their relative order does not matter. EPCGCpMinus2, however, must
            // run before the block below overwrites B380 and B381.
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpPlus4 = CalculateEPCGCpPlus4();
            EPCGCpPlus5 = CalculateEPCGCpPlus5();

            GCP_OH1 = Calc_GCP_OH1();
            GCP_OH2 = Calc_GCP_OH2();
            GCP_OH3 = Calc_GCP_OH3();

            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2(Zone2Area);

            // At low roof angles with a parapet of 3 or more, zone 3 suction is computed with the
            // zone 2 table, bracketed on the zone 3 area. This is the condition
            // behind the "Zone 3 is being treated as Zone 2" note.
            if (RoofAngle <= 10f && ParapetHeight >= 3f)
            {
                // B381 and B380 are saved, replaced by the zone 2 table areas that bracket the
                // zone 3 area, used for one call, and then restored. The restore makes them
                // bracket the zone 2 area again; without it, they would still hold the zone 3
                // brackets.
                float Zone2B381 = B381, Zone2B380 = B380;
                int Zone3InZone2Index = GlobalData._GlobalReport.GetMatchIndex(Zone3Area, _arrZone2, 1, 2);
                B381 = GlobalData._GlobalReport.GetIndexValue(_arrZone2, Zone3InZone2Index + 1, 1, 2);
                B380 = GlobalData._GlobalReport.GetIndexValue(_arrZone2, Zone3InZone2Index, 1, 2);
                EPCGCpMinus3 = CalculateEPCGCpMinus2(Zone3Area);
                B381 = Zone2B381;
                B380 = Zone2B380;
            }
            else
            {
                // In every other case, zone 3 uses its own table and its own brackets, B392 and
                // B393.
                EPCGCpMinus3 = CalculateEPCGCpMinus3(Zone3Area);
            }
            // Wall zones 4 and 5 are not affected by the parapet switch.
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();
        }

        /// <summary>
        /// Positive coefficient for zone 1. Two candidates are interpolated between the bracket
        /// areas B368 and B369, one from column 2 and one from column 4, and the roof angle then
        /// picks one of them. An area of 1000 or more skips the interpolation and takes row 5.
        /// Example: RoofAngle 30 with Zone1Area 1200 returns _arrZone1[5, 4] = 0.8.
        /// </summary>
        private float CalculateEPCGCpPlus1()
        {
            // Zone 1 - Calculate Minimum
            float R5C2 = _arrZone1[5, 2];
            // The header row stores column positions counted from 1, so this is 3 for array column
            // 2. GetVLookupValue receives that header number, not the array index.
            int R5C2Index = Convert.ToInt32(_arrZone1[0, 2]);

            float R5C4 = _arrZone1[5, 4];
            int R5C4Index = Convert.ToInt32(_arrZone1[0, 4]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B369, _arrZone1, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrZone1, R5C2Index, 2);
            // Interpolation in the log of the area: only a ratio of log differences enters, so the
            // log base does not change the result. Example: if the brackets are 10 and 100 and the
            // column 2 values there are 0.5 and 0.3, an area of 50 gives (0.3 − 0.5) × 0.699 + 0.5
            // ≈ 0.36.
            float Z2_EqMin1 = (Zone1Area >= 1000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368)) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B368)) + Z2_EqMin1_R2;

            // Zone 1 - Calculate Maximum
            float Z2_EqMax1_R1 = GlobalData._GlobalReport.GetVLookupValue(B369, _arrZone1, R5C4Index, 2);
            float Z2_EqMax1_R2 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrZone1, R5C4Index, 2);
            float Z2_EqMax1 = (Zone1Area >= 1000) ? R5C4 : (Z2_EqMax1_R1 - Z2_EqMax1_R2) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368)) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B368)) + Z2_EqMax1_R2;

            //If angle <= 10 then not applicable (-1)
            //If angle <= 27 then minimum
            //If angle > 27 then max
            float returnValue = (RoofAngle <= 10) ? -1 : (RoofAngle <= 27) ? Z2_EqMin1 : Z2_EqMax1;
            // The -1 result is the not-applicable marker that the external coefficient table and
            // the second design pressure table print as blanks.
            return returnValue;
        }

        /// <summary>
        /// Log-linear interpolation on the fixed area breakpoints 1, 10, 100, 500 and 1000, reading
        /// rows 1 to 5 of the given column. Areas above 1000 return row 5 without interpolating.
        /// Example: an area of 50 in column 1 of _arrZone2_Overhang falls between 10 (−1.7) and 100
        /// (−1.6), giving 0.1 / 1 × (log10 50 − 1) − 1.7 = 0.1 × 0.699 − 1.7 ≈ −1.63.
        /// </summary>
        private float InterpolateFigure(float Area, float[,] _arrCoefs, int ColIndex)
        {
            // Areas below 1.01 return row 1 directly. This includes an area of 0 or less, so
            // Math.Log10 is never called with such a value.
            if (Area < 1.01)
            {
                return _arrCoefs[1, ColIndex];
            }
            else
            {
                float xStart, xEnd, YStart, YEnd;
                // Each band includes its upper limit. An area of exactly 10 therefore takes the
                // 1-to-10 band, and the interpolation returns row 2, the value at that band's end
                // point.
                if (Area <= 10)
                {
                    xStart = 1;
                    xEnd = 10;
                    YStart = _arrCoefs[1, ColIndex];
                    YEnd = _arrCoefs[2, ColIndex];
                }
                else if (Area <= 100)
                {
                    xStart = 10;
                    xEnd = 100;
                    YStart = _arrCoefs[2, ColIndex];
                    YEnd = _arrCoefs[3, ColIndex];
                }
                else if (Area <= 500)
                {
                    xStart = 100;
                    xEnd = 500;
                    YStart = _arrCoefs[3, ColIndex];
                    YEnd = _arrCoefs[4, ColIndex];
                }
                else if (Area <= 1000)
                {
                    xStart = 500;
                    xEnd = 1000;
                    YStart = _arrCoefs[4, ColIndex];
                    YEnd = _arrCoefs[5, ColIndex];
                }
                else
                {
                    // Area > 1000 sq foot, then
                    return _arrCoefs[5, ColIndex];
                }

                //Compute the interpolation
                float retValue;
                double num2 = Math.Log10(xEnd) - Math.Log10(xStart);

                double ret;
                if (Math.Abs(num2) > 0.01)
                {
                    ret = (YEnd - YStart) / num2 * (Math.Log10(Area) - Math.Log10(xStart)) + YStart;
                }
                else
                {
                    ret = YStart;
                }

                retValue = Convert.ToSingle(ret);

                return retValue;
            }
        }

        /// <summary>
        /// Zone 1 overhang coefficient: 0 for roof angles above 7, and otherwise column 1 of
        /// _arrZone1_Overhang at Zone1Area. The table builders turn that 0 into "NA".
        /// </summary>
        private float Calc_GCP_OH1()
        {
            float returnValue;

            // The boundary is strict, so an angle of exactly 7 still reads the table.
            if (RoofAngle > 7)
            {
                returnValue = 0;
            }
            else
            {
                int ColIndex = 1;
                returnValue = InterpolateFigure(Zone1Area, _arrZone1_Overhang, ColIndex);
            }

            return returnValue;
        }

        /// <summary>
        /// Zone 2 overhang coefficient. The roof angle picks the column (7 or less gives 1, up to
        /// 27 gives 2, above 27 gives 3), and InterpolateFigure reads that column at Zone2Area.
        /// Example: RoofAngle 20 with an area of 800 uses column 2, where the rows at 500 and 1000
        /// are both −2.2, so the result is −2.2.
        /// </summary>
        private float Calc_GCP_OH2()
        {
            float returnValue;

            int ColIndex;

            if (RoofAngle <= 7)
            {
                ColIndex = 1;
            }
            else if (RoofAngle <= 27)
            {
                ColIndex = 2;
            }
            else
            {
                ColIndex = 3;
            }

            returnValue = InterpolateFigure(Zone2Area, _arrZone2_Overhang, ColIndex);

            return returnValue;
        }

        /// <summary>
        /// Same column choice as Calc_GCP_OH2, applied to _arrZone3_Overhang at Zone3Area. Example:
        /// RoofAngle 5 with an area of 0.5 returns row 1 of column 1, which is −2.8.
        /// </summary>
        private float Calc_GCP_OH3()
        {
            float returnValue;

            int ColIndex;

            if (RoofAngle <= 7)
            {
                ColIndex = 1;
            }
            else if (RoofAngle <= 27)
            {
                ColIndex = 2;
            }
            else
            {
                ColIndex = 3;
            }

            returnValue = InterpolateFigure(Zone3Area, _arrZone3_Overhang, ColIndex);

            return returnValue;
        }

        /// <summary>
        /// Zone 2 counterpart of CalculateEPCGCpPlus1, reading _arrZone2 with brackets B380 and
        /// B381. CalculateFieldsValue calls it before the zone 3 parapet switch, so it always sees
        /// the zone 2 brackets. Example: RoofAngle 20 with Zone2Area 1000 returns _arrZone2[5, 2] =
        /// 0.3.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            // Zone 2 - Calculate Minimum
            float R5C2 = _arrZone2[5, 2];
            int R5C2Index = Convert.ToInt32(_arrZone2[0, 2]);

            float R5C4 = _arrZone2[5, 4];
            int R5C4Index = Convert.ToInt32(_arrZone2[0, 4]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B381, _arrZone2, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrZone2, R5C2Index, 2);
            float Z2_EqMin1 = (Zone2Area >= 1000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380)) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B380)) + Z2_EqMin1_R2;

            // Zone 2 - Calculate Maximum
            float Z2_EqMax1_R1 = GlobalData._GlobalReport.GetVLookupValue(B381, _arrZone2, R5C4Index, 2);
            float Z2_EqMax1_R2 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrZone2, R5C4Index, 2);
            float Z2_EqMax1 = (Zone2Area >= 1000) ? R5C4 : (Z2_EqMax1_R1 - Z2_EqMax1_R2) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380)) * (GlobalData._GlobalReport.GetLog(Zone2Area) - GlobalData._GlobalReport.GetLog(B380)) + Z2_EqMax1_R2;

            //If angle <= 10 then not applicable (-1)
            //If angle <= 27 then minimum
            //If angle > 27 then max
            float returnValue = (RoofAngle <= 10) ? -1 : (RoofAngle <= 27) ? Z2_EqMin1 : Z2_EqMax1;
            return returnValue;
        }

        /// <summary>
        /// Zone 3 counterpart, reading _arrZone3 with brackets B392 and B393. Unlike the zone 3
        /// negative coefficient, it has no parapet switch and always uses the zone 3 table.
        /// Example: RoofAngle 30 with Zone3Area 1000 returns 0.8.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            // Zone 3 - Calculate Minimum
            float R5C2 = _arrZone3[5, 2];
            int R5C2Index = Convert.ToInt32(_arrZone3[0, 2]);

            float R5C4 = _arrZone3[5, 4];
            int R5C4Index = Convert.ToInt32(_arrZone3[0, 4]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B393, _arrZone3, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrZone3, R5C2Index, 2);
            float Z2_EqMin1 = (Zone3Area >= 1000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392)) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B392)) + Z2_EqMin1_R2;

            // Zone 3 - Calculate Maximum
            float Z2_EqMax1_R1 = GlobalData._GlobalReport.GetVLookupValue(B393, _arrZone3, R5C4Index, 2);
            float Z2_EqMax1_R2 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrZone3, R5C4Index, 2);
            float Z2_EqMax1 = (Zone3Area >= 1000) ? R5C4 : (Z2_EqMax1_R1 - Z2_EqMax1_R2) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392)) * (GlobalData._GlobalReport.GetLog(Zone3Area) - GlobalData._GlobalReport.GetLog(B392)) + Z2_EqMax1_R2;

            //If angle <= 10 then not applicable (-1)
            //If angle <= 27 then minimum
            //If angle > 27 then max
            float returnValue = (RoofAngle <= 10) ? -1 : (RoofAngle <= 27) ? Z2_EqMin1 : Z2_EqMax1;
            return returnValue;
        }

        /// <summary>
        /// Zone 4 positive coefficient from column 1 of _arrZone4, with no roof-angle choice and a
        /// cutoff of 10000 instead of 1000. Example: Zone4Area 20000 returns 0.6. Below the cutoff,
        /// the value is interpolated between B342 and B343.
        /// </summary>
        private float CalculateEPCGCpPlus4()
        {
            // Zone 4 - Calculate Minimum
            float R5C2 = _arrZone4[5, 1];
            int R5C2Index = Convert.ToInt32(_arrZone4[0, 1]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B343, _arrZone4, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B342, _arrZone4, R5C2Index, 2);
            float Z2_EqMin1 = (Zone4Area >= 10000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B343) - GlobalData._GlobalReport.GetLog(B342)) * (GlobalData._GlobalReport.GetLog(Zone4Area) - GlobalData._GlobalReport.GetLog(B342)) + Z2_EqMin1_R2;

            return Z2_EqMin1;
        }

        /// <summary>
        /// Zone 5 positive coefficient, computed with the same steps on column 1 of _arrZone5. An
        /// area of 10000 or more gives 0.6.
        /// </summary>
        private float CalculateEPCGCpPlus5()
        {
            // Zone 5 - Calculate Minimum
            float R5C2 = _arrZone5[5, 1];
            int R5C2Index = Convert.ToInt32(_arrZone5[0, 1]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B355, _arrZone5, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B354, _arrZone5, R5C2Index, 2);
            float Z2_EqMin1 = (Zone5Area >= 10000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B355) - GlobalData._GlobalReport.GetLog(B354)) * (GlobalData._GlobalReport.GetLog(Zone5Area) - GlobalData._GlobalReport.GetLog(B354)) + Z2_EqMin1_R2;

            return Z2_EqMin1;
        }

        /// <summary>
        /// Zone 1 negative coefficient. Three candidates are interpolated between B368 and B369,
        /// from columns 1, 3 and 5, and the roof angle picks one of them. Areas of 1000 or more
        /// take row 5. Example: with Zone1Area 1500, RoofAngle 5 returns −0.9 and RoofAngle 30
        /// returns −0.8.
        /// </summary>
        private float CalculateEPCGCpMinus1()
        {
            // Zone 1 - Calculate Minimum
            float R5C1 = _arrZone1[5, 1];
            int R5C1Index = Convert.ToInt32(_arrZone1[0, 1]);

            float R5C3 = _arrZone1[5, 3];
            int R5C3Index = Convert.ToInt32(_arrZone1[0, 3]);

            float R5C5 = _arrZone1[5, 5];
            int R5C5Index = Convert.ToInt32(_arrZone1[0, 5]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B369, _arrZone1, R5C1Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrZone1, R5C1Index, 2);
            float Z2_EqMin1 = (Zone1Area >= 1000) ? R5C1 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368)) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B368)) + Z2_EqMin1_R2;

            // Zone 1 - Calculate Intermediate
            float Z2_EqMax1_R1 = GlobalData._GlobalReport.GetVLookupValue(B369, _arrZone1, R5C3Index, 2);
            float Z2_EqMax1_R2 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrZone1, R5C3Index, 2);
            float Z2_EqMax1 = (Zone1Area >= 1000) ? R5C3 : (Z2_EqMax1_R1 - Z2_EqMax1_R2) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368)) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B368)) + Z2_EqMax1_R2;

            // Zone 1 - Calculate Maximum
            float Z2_EqMaX1_R1 = GlobalData._GlobalReport.GetVLookupValue(B369, _arrZone1, R5C5Index, 2);
            float Z2_EqMaX1_R2 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrZone1, R5C5Index, 2);
            float Z2_EqMaX1 = (Zone1Area >= 1000) ? R5C5 : (Z2_EqMaX1_R1 - Z2_EqMaX1_R2) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368)) * (GlobalData._GlobalReport.GetLog(Zone1Area) - GlobalData._GlobalReport.GetLog(B368)) + Z2_EqMaX1_R2;

            //If angle <= 10 then min
            //If angle <= 27 then intermediate
            //If angle > 27 then max
            float returnValue = (RoofAngle <= 10) ? Z2_EqMin1 : (RoofAngle <= 27) ? Z2_EqMax1 : Z2_EqMaX1;
            // Z2_EqMax1 (the column 3 result) and Z2_EqMaX1 (the column 5 result) differ only in
            // the case of one letter; swapping them would exchange the up-to-27 and above-27
            // results.
            return returnValue;
        }

        /// <summary>
        /// Zone 2 negative coefficient. The area is a parameter so the same zone 2 table and zone 2
        /// brackets (B380/B381) can also be applied to the zone 3 area. In that case the caller
        /// first sets B380/B381 to bracket the zone 3 area in the zone 2 table.
        /// </summary>
        private float CalculateEPCGCpMinus2(float Area)
        {
            // Zone 2 - Calculate Minimum
            float R5C1 = _arrZone2[5, 1];
            // Area is used for the 1000 test and as the interpolation point. Example: RoofAngle 20
            // with an area of 1000 returns _arrZone2[5, 3] = −1.2, with no bracket lookup
            // involved.
            int R5C1Index = Convert.ToInt32(_arrZone2[0, 1]);

            float R5C3 = _arrZone2[5, 3];
            int R5C3Index = Convert.ToInt32(_arrZone2[0, 3]);

            float R5C5 = _arrZone2[5, 5];
            int R5C5Index = Convert.ToInt32(_arrZone2[0, 5]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B381, _arrZone2, R5C1Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrZone2, R5C1Index, 2);
            float Z2_EqMin1 = (Area >= 1000) ? R5C1 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380)) * (GlobalData._GlobalReport.GetLog(Area) - GlobalData._GlobalReport.GetLog(B380)) + Z2_EqMin1_R2;

            // Zone 2 - Calculate Intermediate
            float Z2_EqMax1_R1 = GlobalData._GlobalReport.GetVLookupValue(B381, _arrZone2, R5C3Index, 2);
            float Z2_EqMax1_R2 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrZone2, R5C3Index, 2);
            float Z2_EqMax1 = (Area >= 1000) ? R5C3 : (Z2_EqMax1_R1 - Z2_EqMax1_R2) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380)) * (GlobalData._GlobalReport.GetLog(Area) - GlobalData._GlobalReport.GetLog(B380)) + Z2_EqMax1_R2;

            // Zone 2 - Calculate Maximum
            float Z2_EqMaX1_R1 = GlobalData._GlobalReport.GetVLookupValue(B381, _arrZone2, R5C5Index, 2);
            float Z2_EqMaX1_R2 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrZone2, R5C5Index, 2);
            float Z2_EqMaX1 = (Area >= 1000) ? R5C5 : (Z2_EqMaX1_R1 - Z2_EqMaX1_R2) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380)) * (GlobalData._GlobalReport.GetLog(Area) - GlobalData._GlobalReport.GetLog(B380)) + Z2_EqMaX1_R2;

            //If angle <= 10 then min
            //If angle <= 27 then intermediate
            //If angle > 27 then max
            float returnValue = (RoofAngle <= 10) ? Z2_EqMin1 : (RoofAngle <= 27) ? Z2_EqMax1 : Z2_EqMaX1;
            return returnValue;
        }

        /// <summary>
        /// Zone 3 negative coefficient, with the same three-column choice as zone 2, using
        /// _arrZone3 and brackets B392/B393. CalculateFieldsValue calls it only when the parapet
        /// switch is off, passing Zone3Area. Example: RoofAngle 40 with an area of 2000 returns
        /// _arrZone3[5, 5] = −1.
        /// </summary>
        private float CalculateEPCGCpMinus3(float Area)
        {
            // Zone 3 - Calculate Minimum
            float R5C1 = _arrZone3[5, 1];
            int R5C1Index = Convert.ToInt32(_arrZone3[0, 1]);

            float R5C3 = _arrZone3[5, 3];
            int R5C3Index = Convert.ToInt32(_arrZone3[0, 3]);

            float R5C5 = _arrZone3[5, 5];
            int R5C5Index = Convert.ToInt32(_arrZone3[0, 5]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B393, _arrZone3, R5C1Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrZone3, R5C1Index, 2);
            float Z2_EqMin1 = (Area >= 1000) ? R5C1 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392)) * (GlobalData._GlobalReport.GetLog(Area) - GlobalData._GlobalReport.GetLog(B392)) + Z2_EqMin1_R2;

            // Zone 3 - Calculate Intermediate
            float Z2_EqMax1_R1 = GlobalData._GlobalReport.GetVLookupValue(B393, _arrZone3, R5C3Index, 2);
            float Z2_EqMax1_R2 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrZone3, R5C3Index, 2);
            float Z2_EqMax1 = (Area >= 1000) ? R5C3 : (Z2_EqMax1_R1 - Z2_EqMax1_R2) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392)) * (GlobalData._GlobalReport.GetLog(Area) - GlobalData._GlobalReport.GetLog(B392)) + Z2_EqMax1_R2;

            // Zone 3 - Calculate Maximum
            float Z2_EqMaX1_R1 = GlobalData._GlobalReport.GetVLookupValue(B393, _arrZone3, R5C5Index, 2);
            float Z2_EqMaX1_R2 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrZone3, R5C5Index, 2);
            float Z2_EqMaX1 = (Area >= 1000) ? R5C5 : (Z2_EqMaX1_R1 - Z2_EqMaX1_R2) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392)) * (GlobalData._GlobalReport.GetLog(Area) - GlobalData._GlobalReport.GetLog(B392)) + Z2_EqMaX1_R2;

            //If angle <= 10 then min
            //If angle <= 27 then intermediate
            //If angle > 27 then max
            float returnValue = (RoofAngle <= 10) ? Z2_EqMin1 : (RoofAngle <= 27) ? Z2_EqMax1 : Z2_EqMaX1;
            return returnValue;
        }

        /// <summary>
        /// Zone 4 negative coefficient from column 2 of _arrZone4, independent of the roof angle.
        /// Areas of 10000 or more give −0.7.
        /// </summary>
        private float CalculateEPCGCpMinus4()
        {
            // Zone 4 - Calculate Minimum
            float R5C2 = _arrZone4[5, 2];
            int R5C2Index = Convert.ToInt32(_arrZone4[0, 2]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B343, _arrZone4, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B342, _arrZone4, R5C2Index, 2);
            float Z2_EqMin1 = (Zone4Area >= 10000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B343) - GlobalData._GlobalReport.GetLog(B342)) * (GlobalData._GlobalReport.GetLog(Zone4Area) - GlobalData._GlobalReport.GetLog(B342)) + Z2_EqMin1_R2;

            return Z2_EqMin1;
        }

        /// <summary>
        /// Zone 5 negative coefficient from column 2 of _arrZone5. Areas of 10000 or more give
        /// −1.0.
        /// </summary>
        private float CalculateEPCGCpMinus5()
        {
            // Zone 5 - Calculate Minimum
            float R5C2 = _arrZone5[5, 2];
            int R5C2Index = Convert.ToInt32(_arrZone5[0, 2]);

            float Z2_EqMin1_R1 = GlobalData._GlobalReport.GetVLookupValue(B355, _arrZone5, R5C2Index, 2);
            float Z2_EqMin1_R2 = GlobalData._GlobalReport.GetVLookupValue(B354, _arrZone5, R5C2Index, 2);
            float Z2_EqMin1 = (Zone5Area >= 10000) ? R5C2 : (Z2_EqMin1_R1 - Z2_EqMin1_R2) / (GlobalData._GlobalReport.GetLog(B355) - GlobalData._GlobalReport.GetLog(B354)) * (GlobalData._GlobalReport.GetLog(Zone5Area) - GlobalData._GlobalReport.GetLog(B354)) + Z2_EqMin1_R2;

            return Z2_EqMin1;
        }

        /// <summary>
        /// Overhang pressure with the positive internal coefficient: p = qh × (GCp − GcpiPlus1). A
        /// result smaller in magnitude than MinPressure is raised to MinPressure and keeps its
        /// sign. Example with qh 20, GCp −1.7 and GcpiPlus1 0.18: 20 × (−1.88) = −37.6, printed
        /// "-37.60". A p of exactly 0 stays 0, because Math.Sign(0) is 0.
        /// </summary>
        private string CalculateOverhangPPlus(float GCpValue)
        {
            float p = 0;
            float Gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinPressure = GlobalData._GlobalReport.MinPressure;
            p = qh * (GCpValue - Gcpi);
            if (Math.Abs(p) < MinPressure)
            {
                p = Math.Sign(p) * MinPressure;
            }
            return p.ToString("N2");
        }

        /// <summary>
        /// Same as CalculateOverhangPPlus but with GcpiMinus1. Example with qh 20, GCp −1.7 and
        /// GcpiMinus1 −0.18: 20 × (−1.52) = −30.4. At exactly MinPressure, the strict test here and
        /// the non-strict test elsewhere give the same value.
        /// </summary>
        private string CalculateOverhangPMinus(float GCpValue)
        {
            float p = 0;
            float Gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinPressure = GlobalData._GlobalReport.MinPressure;
            p = qh * (GCpValue - Gcpi);
            if (Math.Abs(p) < MinPressure)
            {
                p = Math.Sign(p) * MinPressure;
            }
            return p.ToString("N2");
        }

        /// <summary>
        /// Design pressure with the positive internal coefficient: p = qh × GCp − EPCQiPlus_qh ×
        /// GcpiPlus1. The internal term uses EPCQiPlus_qh, which differs from qh when the second
        /// velocity-pressure option is checked. Example with qh 10, GCp 0.3, EPCQiPlus_qh 10,
        /// GcpiPlus1 0.18 and a MinPressure of 16: p = 3 − 1.8 = 1.2, so "16.00" is returned.
        /// </summary>
        private string CalculateDWPPPlusValue(float EPCGCpValue)
        {
            float p = 0;
            float Gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinPressure = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue - EPCQiPlus_qh * Gcpi) < MinPressure)
            {
                p = Math.Sign(qh * EPCGCpValue - EPCQiPlus_qh * Gcpi) * MinPressure;
            }
            else
            {
                p = qh * EPCGCpValue - EPCQiPlus_qh * Gcpi;
            }
            return p.ToString("N2");
        }

        /// <summary>
        /// Design pressure with the negative internal coefficient: p = qh × GCp − qh × GcpiMinus1,
        /// so both terms use qh whatever the velocity-pressure option. Example with qh 20, GCp −1.4
        /// and GcpiMinus1 −0.18: −28 + 3.6 = −24.4, printed "-24.40" when MinPressure is below
        /// 24.4.
        /// </summary>
        private string CalculateDWPPMinusValue(float EPCGCpValue)
        {
            float p = 0;
            float Gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinPressure = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue - qh * Gcpi) <= MinPressure)
            {
                p = Math.Sign(qh * EPCGCpValue - qh * Gcpi) * MinPressure;
            }
            else
            {
                p = qh * EPCGCpValue - qh * Gcpi;
            }
            return p.ToString("N2");
        }


        /// <summary>
        /// Internal velocity pressure for the windward tables. It tests the same first option as
        /// CalculateFieldsValue, returning qh when that option is checked and Qz_atOpening
        /// otherwise.
        /// </summary>
        private float CalculateDWWPQiPlus_qh()
        {
            if (Convert.ToBoolean(GlobalData.F30_6_1_optVelocityPressure[0].IsChecked))
            {
                return qh;
            }
            else
            {
                return Qz_atOpening;
            }
        }

        /// <summary>
        /// Windward pressure with the positive internal coefficient: pQ_qz × GCp − EPCQiPlus_qh ×
        /// GcpiPlus1, floored in magnitude at MinPressure. The floor test uses the pQiPlus_qh
        /// argument, while the returned value uses the EPCQiPlus_qh field. Callers pass
        /// CalculateDWWPQiPlus_qh(), which follows the same option and height that set that field.
        /// Example with qz 18, GCp 0.9, internal pressure 20 and GcpiPlus1 0.18: 16.2 − 3.6 = 12.6
        /// before the MinPressure check.
        /// </summary>
        private string CalculateDWWPPPlusValue(float pQ_qz, float pQiPlus_qh, float pEPCGCpPlus)
        {
            float PDSI = 0;
            float Gcpi = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinPressure = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(pQ_qz * pEPCGCpPlus - pQiPlus_qh * Gcpi) < MinPressure)
            {
                PDSI = Math.Sign(pQ_qz * pEPCGCpPlus - EPCQiPlus_qh * Gcpi) * MinPressure;
            }
            else
            {
                PDSI = pQ_qz * pEPCGCpPlus - EPCQiPlus_qh * Gcpi;
            }
            return PDSI.ToString("N2");
        }

        /// <summary>
        /// Windward pressure with the negative internal coefficient: pQ_qz × GCp − qh × GcpiMinus1.
        /// The internal term stays at roof height while the external term follows the interval's
        /// qz. Example with qz 18, GCp 0.9, qh 20 and GcpiMinus1 −0.18: 16.2 + 3.6 = 19.8.
        /// </summary>
        private string CalculateDWWPPMinusValue(float pQ_qz, float pEPCGCpPlus)
        {
            float PDSI = 0;
            float Gcpi = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinPressure = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(pQ_qz * pEPCGCpPlus - qh * Gcpi) <= MinPressure)
            {
                PDSI = Math.Sign(pQ_qz * pEPCGCpPlus - qh * Gcpi) * MinPressure;
            }
            else
            {
                PDSI = pQ_qz * pEPCGCpPlus - qh * Gcpi;
            }
            return PDSI.ToString("N2");
        }
    }

   
}
