/*
 * Builds the data for one wind-pressure report. It reads the roof angle, five zone areas, the
 * parapet height and option buttons from shared GlobalData controls, then derives external
 * pressure coefficients by interpolating in the five tables held in fields. Those coefficients and
 * shared values from GlobalData._GlobalReportAP become report parameters and row lists.
 * GetReportData drives the work: it runs CalculateFieldsValue first, because every parameter and
 * list builder reads the fields that call fills, then sets the parameters, subscribes
 * LocalReport_SubreportProcessing and fills the seven list fields. The handler only hands those
 * lists to the viewer by subreport path, so they must be assigned before any subreport is
 * processed.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig617_D
{
    /// <summary>
    /// Report source used through IReport. One instance holds the results of a single
    /// CalculateFieldsValue run, and every builder reads those fields rather than recomputing them.
    /// A builder called before that run sees zero floats, empty strings and null lists.
    /// </summary>
    public class Fig617_D : IReport
    {
        #region Fields
        /// <summary>
        /// Lookup table for zone 1. Row 0 holds 1-based column numbers: arr[0, c] is the number
        /// passed to GetVLookupValue for the column at zero-based position c, so arr[0, 2] gives 3.
        /// Rows 1 to 5 each start with an area in column 0, rising from 1 to 1000, followed by five
        /// coefficients. Columns 1, 3 and 5 feed the minus values and columns 2 and 4 the plus
        /// values, chosen by roof angle. Row 5 is used directly once the area reaches 1000.
        /// </summary>
        float[,] _arrFigure68Zone1_Area = new float[,]{ { 1f, 2f, 3f, 4f, 5f, 6f },
                                                       { 1f, -1.4f, 0.5f, -0.9f, 0.9f, -1f },
                                                       { 10f, -1.4f, 0.5f, -0.9f, 0.9f, -1f },
                                                       { 100f, -1.1057f, 0.3f, -0.8f, 0.8f, -0.8f },
                                                       { 500f, -0.9f, 0.3f, -0.8f, 0.8f, -0.8f },
                                                       { 1000f, -0.9f, 0.3f, -0.9f, 0.8f, -0.8f }};

        /// <summary>
        /// Zone 2 table with the same layout and the same area rows as zone 1; only the
        /// coefficients differ. CalculateEPCGCpPlus2 and CalculateEPCGCpMinus2 read the same
        /// columns that the zone 1 methods read.
        /// </summary>
        float[,] _arrFigure68Zone2_Area = new float[,]{ { 1f, 2f, 3f, 4f, 5f, 6f },
                                                       { 1f, -2.3f, 0.5f, -1.7f, 0.9f, -1.2f },
                                                       { 10f, -2.3f, 0.5f, -1.7f, 0.9f, -1.2f },
                                                       { 100f, -1.888f, 0.3f, -1.2f, 0.8f, -1f },
                                                       { 500f, -1.6f, 0.3f, -1.2f, 0.8f, -1f },
                                                       { 1000f, -1.6f, 0.3f, -1.2f, 0.8f, -1f }};

        /// <summary>
        /// Zone 3 table, laid out like zones 1 and 2. Its minus result is replaced by the zone 2
        /// value when the roof angle is at most 10 and the parapet height is at least 3; see
        /// CalculateEPCGCpMinus3.
        /// </summary>
        float[,] _arrFigure68Zone3_Area = new float[,]{ { 1f, 2f, 3f, 4f, 5f, 6f },
                                                       { 1f, -3.2f, 0.5f, -2.6f, 0.9f, -1.2f },
                                                       { 10f, -3.2f, 0.5f, -2.6f, 0.9f, -1.2f },
                                                       { 100f, -2.6703f, 0.3f, -2f, 0.8f, -1f },
                                                       { 500f, -2.3f, 0.3f, -2f, 0.8f, -1f },
                                                       { 1000f, -2.3f, 0.3f, -2f, 0.8f, -1f }};

        /// <summary>
        /// Zone 4 table with three columns: the area, then the plus coefficient in column 1 and the
        /// minus coefficient in column 2. Areas run from 1 to 10000, so the cut-off for using the
        /// last row directly is 10000 rather than 1000. No roof-angle choice is made for this zone.
        /// </summary>
        float[,] _arrFigure68Zone4_Area = new float[,]{ { 1f, 2f, 3f },
                                                              { 1f, 0.9f, -0.9f },
                                                              { 20f, 0.9f, -0.9f },
                                                              { 500f, 0.6f, -0.7f },
                                                              { 1000f, 0.6f, -0.7f },
                                                              { 10000f, 0.6f, -0.7f }};

        /// <summary>
        /// Zone 5 table, laid out like zone 4 with areas from 1 to 10000. CalculateEPCGCpPlus5
        /// reads column 1 and CalculateEPCGCpMinus5 reads column 2.
        /// </summary>
        float[,] _arrFigure68Zone5_Area = new float[,]{ { 1f, 2f, 3f },
                                                              { 1f, 0.9f, -1.8f },
                                                              { 20f, 0.9f, -1.8f },
                                                              { 500f, 0.6f, -1f },
                                                              { 1000f, 0.6f, -1f },
                                                              { 10000f, 0.6f, -1f }};

        /// <summary>
        /// Row indexes from GetMatchIndex for each zone's entered area. Each index is used together
        /// with the next one to pick the two table rows around the entry. The five fields belong,
        /// in order, to zones 1, 2, 3, 4 and 5.
        /// </summary>
        int B367Index_B361_B365;
        int B379Index_B373_B377;
        int B391IndexB385_B389;
        int B341Index_B335_B339;
        int B353Index_B347_B351;

        /// <summary>
        /// Copies of the entered zone areas: B367 is zone 1, B379 zone 2, B391 zone 3, B341 zone 4
        /// and B353 zone 5. The interpolation formulas compare them with 1000 (10000 for zones 4
        /// and 5) and take GetLog of them.
        /// </summary>
        float B367;
        float B379;
        float B391;
        float B341;
        float B353;

        /// <summary>
        /// Bracketing areas for zone 1. B368 is the table area at the matched index and B369 the
        /// area at the next index. The interpolation divides by GetLog(B369) - GetLog(B368), so it
        /// relies on the two being different for any area below 1000.
        /// </summary>
        float B369;
        float B368;

        /// <summary>
        /// Bracketing areas for zone 2, set the same way as B368 and B369 but from the zone 2
        /// table.
        /// </summary>
        float B381;
        float B380;

        /// <summary>
        /// Bracketing areas for zone 3, taken from the zone 3 table.
        /// </summary>
        float B393;
        float B392;

        /// <summary>
        /// Bracketing areas for zone 4. They come from its own table, so they range over 1 to
        /// 10000.
        /// </summary>
        float B343;
        float B342;

        /// <summary>
        /// Bracketing areas for zone 5, from the zone 5 table with the 1 to 10000 area range.
        /// </summary>
        float B355;
        float B354;

        /// <summary>
        /// Caption shown next to Kz. CalculateFieldsValue sets it to "Not Used" or to a description
        /// of z, depending on the velocity-pressure option.
        /// </summary>
        string Kz_text = "";
        /// <summary>
        /// Kz at the height typed in F617_txtQiqz. The value -1 marks the first velocity-pressure
        /// option, where Kz is not computed, and GetReportData then sends a blank instead of the
        /// number.
        /// </summary>
        float Kz;
        /// <summary>
        /// Kp from CalculatePIPKp for the parapet elevation text. It is shown in every parapet row
        /// and is the input to PIPQp.
        /// </summary>
        float PIPKp;
        /// <summary>
        /// Kpt, already formatted with two decimals. It stays "0" until CalculateFieldsValue runs.
        /// </summary>
        string ParapetKpt = "0";
        /// <summary>
        /// Qp derived from PIPKp. It is the q used for every parapet pressure in both parapet
        /// tables.
        /// </summary>
        float PIPQp;
        /// <summary>
        /// qi+ for the design wind pressure rows. Under the first velocity-pressure option it is
        /// built with Kh, otherwise with the Kz from F617_txtQiqz. It is also the internal term in
        /// CalculateDWPPPlusValue.
        /// </summary>
        float EPCQiPlus_qh;
        /// <summary>
        /// External plus coefficients for zones 1 to 5. For zones 1 to 3 the value -1 marks a roof
        /// angle of 10 or less, and every reader turns that -1 into a blank cell. The table columns
        /// these values come from hold only positive numbers, so an interpolated value cannot be -1
        /// by chance.
        /// </summary>
        float EPCGCpPlus1;
        float EPCGCpPlus2;
        float EPCGCpPlus3;
        float EPCGCpPlus4;
        float EPCGCpPlus5;
        /// <summary>
        /// External minus coefficients for zones 1 to 5; these are always numeric. Zone 3 may hold
        /// the zone 2 value, as set in CalculateEPCGCpMinus3.
        /// </summary>
        float EPCGCpMinus1;
        float EPCGCpMinus2;
        float EPCGCpMinus3;
        float EPCGCpMinus4;
        float EPCGCpMinus5;
        /// <summary>
        /// Texts for the report parameters of the same names. CalculateFieldsValue sets them all
        /// except Page3_Param1, which GetReportData builds from the unit label.
        /// </summary>
        string Page1_Param1 = String.Empty;
        string Page3_B18 = String.Empty;
        string Page3_Param1 = String.Empty;
        string Page3_Param2 = String.Empty;
        string Page3_Param3 = String.Empty;
        string Page3_TabHeader = String.Empty;
        string Page4_Param1 = String.Empty;
        /// <summary>
        /// Roof angle from F617_txtRoofAngle. It splits zones 1 to 3 into three cases: 10 or less,
        /// above 10 up to 27, and above 27. Each case takes its coefficients from different table
        /// columns.
        /// </summary>
        float RoofAngle;
        /// <summary>
        /// Zone areas typed by the user. They are copied into B367 and its sibling fields before
        /// the table lookups.
        /// </summary>
        float Figure68Zone1;
        float Figure68Zone2;
        float Figure68Zone3;
        float Figure68Zone4;
        float Figure68Zone5;
        /// <summary>
        /// Internal pressure coefficients used only by the parapet tables. They are looked up from
        /// the enclosure classification index.
        /// </summary>
        float ParapetGCpiPlus;
        float ParapetGCpiMinus;
        /// <summary>
        /// Index of the checked F617_optInternalPressure button. It selects both parapet GCpi
        /// values and the classification text.
        /// </summary>
        int EnclosureClassificationSelectedIndex;
        /// <summary>
        /// Parapet height, floored to a whole number. Together with the roof angle it is compared
        /// with 3 to decide whether zone 3 is treated as zone 2.
        /// </summary>
        int ParapetHeight;

        /// <summary>
        /// Row lists that LocalReport_SubreportProcessing hands to the viewer. They start null and
        /// are filled at the end of GetReportData. The builders that have a try block return null
        /// on failure, and that null is passed on as the data source.
        /// </summary>
        List<WindAnalysis.Report.Fig6_5.Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields = null;
        List<Fig617_D_SubReport_ExternalPressureCoefficient_Fields> objFig617_D_SubReport_ExternalPressureCoefficient = null;
        List<Fig617_D_SubReport_DesignWindPressure1_Fields> objFig617_D_SubReport_DesignWindPressure1_Fields = null;
        List<Fig617_D_SubReport_DesignWindPressure2_Fields> objFig617_D_SubReport_DesignWindPressure2_Fields = null;
        List<Fig617_D_SubReport_ParapetTable1_Fields> objFig617_D_SubReport_ParapetTable1_Fields = null;
        List<Fig617_D_SubReport_ParapetTable2_Fields> objFig617_D_SubReport_ParapetTable2_Fields = null;

        /// <summary>
        /// Windward rows, one per height interval, for the Page5 subreport: the first list uses
        /// zone 4 and the second uses zone 5.
        /// </summary>
        List<Fig617_D_SubReport_DesignWindwardWindPressure1_Fields> objFig617_D_SubReport_DesignWindwardWindPressure1_Fields = null;
        List<Fig617_D_SubReport_DesignWindwardWindPressure2_Fields> objFig617_D_SubReport_DesignWindwardWindPressure2_Fields = null;

        #endregion
        #region IReport Members
        /// <summary>
        /// Entry point used by the viewer host, and the order inside it matters.
        /// CalculateFieldsValue must run before the parameters are built, because RoofAngle, Kz,
        /// Kz_text, the parapet GCpi values and the page texts come from it. It must also run
        /// before the list builders, which read the coefficients it computes. A non-numeric entry
        /// in an F617 text box makes Convert throw inside CalculateFieldsValue, and nothing here
        /// catches the exception.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // local_report 
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig617_D.Fig617_D.rdlc";
            // Reads the form controls and stores every computed value in fields; every later step
            // in this method only reads them.
            CalculateFieldsValue();
            // Created after the calculation. Its properties supply the shared values shown on the
            // report, and the instance is dropped once the parameters are built.
            Fig617_D_Report_Parameters objFig617_D_Report_Parameters = new Fig617_D_Report_Parameters();
            
            // Values from the parameter object are converted with a plain ToString and no format,
            // unlike the computed values further down, which use N2.
            ReportParameter parExposureCategory = new ReportParameter("expCategory", objFig617_D_Report_Parameters.ExposureCategory.ToString());
            ReportParameter parExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig617_D_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter parAlpha = new ReportParameter("alpha", objFig617_D_Report_Parameters.Alpha.ToString());
            ReportParameter parZg = new ReportParameter("zg", objFig617_D_Report_Parameters.Zg.ToString());
            ReportParameter parBasicWindSpeed = new ReportParameter("basicWindSpeed", objFig617_D_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter parCategory = new ReportParameter("category", objFig617_D_Report_Parameters.Category.ToString());
            ReportParameter parImpFactor = new ReportParameter("impFactor", objFig617_D_Report_Parameters.ImportanceFactor.ToString());
            ReportParameter parMeanRoofHeight = new ReportParameter("meanRoofHeight", objFig617_D_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter parAirDensity = new ReportParameter("airDensity", objFig617_D_Report_Parameters.AirDensity.ToString());
            ReportParameter parConstant = new ReportParameter("constant", objFig617_D_Report_Parameters.Constant.ToString());
            ReportParameter parKh = new ReportParameter("kh", objFig617_D_Report_Parameters.Kh.ToString());
            ReportParameter parKd = new ReportParameter("kd", objFig617_D_Report_Parameters.Kd.ToString());
            ReportParameter parQh = new ReportParameter("qh", objFig617_D_Report_Parameters.qh.ToString());
            ReportParameter parMeanSeaLevel = new ReportParameter("meanSeaLevel", objFig617_D_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter parKzth = new ReportParameter("kzth", objFig617_D_Report_Parameters.Kzth.ToString());
            ReportParameter parTopography = new ReportParameter("topography", objFig617_D_Report_Parameters.Topography.ToString());
            ReportParameter parUnitLabel = new ReportParameter("unitLabel", objFig617_D_Report_Parameters.UnitLabel.ToString());
            // The roof angle is sent without formatting, while the coefficient table shows the
            // same angle with N2.
            ReportParameter parRoofAngle = new ReportParameter("roofAngle", RoofAngle.ToString());
            // Kz is -1 when the first velocity-pressure option is checked, so the report gets a
            // single space instead of -1.00.
            ReportParameter parKz = new ReportParameter("kz", Kz == -1f ? " " : Kz.ToString("N2"));
            ReportParameter parKz_text = new ReportParameter("kz_text", Kz_text);

            ReportParameter parParapetElevation = new ReportParameter("ParapetElevation", objFig617_D_Report_Parameters.ParapetElevation);
            ReportParameter parHasParapet = new ReportParameter("HasParapet", objFig617_D_Report_Parameters.HasParapet);
            // The classification text comes from the same index that chose ParapetGCpiPlus and
            // ParapetGCpiMinus, so the label matches the coefficients.
            ReportParameter parEnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(EnclosureClassificationSelectedIndex));
            ReportParameter parParapetGCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter parParapetGCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));

            //Topogarphy
            WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

            // Topography values are formatted with two decimals. The lengths get an " ft" suffix;
            // the ratios and K factors do not.
            ReportParameter parLh = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter parH = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter parHlh = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter parK1 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter parX = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter parXlh = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter parK2 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter parZlh = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
            ReportParameter parK3h = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            
            // K2Label is passed as text unchanged; only the numeric topography values are
            // formatted.
            ReportParameter parK2Label = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);

            // Page2 values are passed on as strings already prepared in
            // GlobalData._GlobalReportAP.
            ReportParameter parPage2_B47 = new ReportParameter("Page2_B47", GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter parPage2_D48 = new ReportParameter("Page2_D48", GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter parPage2_D49 = new ReportParameter("Page2_D49", GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter parPage2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter parPage2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter parPage2_G48 = new ReportParameter("Page2_G48", GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter parPage2_G49 = new ReportParameter("Page2_G49", GlobalData._GlobalReportAP.Page2_G49);
            ReportParameter parPage1_Param1 = new ReportParameter("Page1_Param1", Page1_Param1.Trim());
            ReportParameter parPage3_B18 = new ReportParameter("Page3_B18", Page3_B18);
            // Built here rather than in CalculateFieldsValue because it needs the unit label from
            // the parameter object.
            Page3_Param1 = "Design Wind Pressure, p. " + objFig617_D_Report_Parameters.UnitLabel.ToString() + " , Equation 6-23  ";
            ReportParameter parPage3_Param1 = new ReportParameter("Page3_Param1", Page3_Param1);
            ReportParameter parPage3_Param2 = new ReportParameter("Page3_Param2", Page3_Param2);
            ReportParameter parPage3_Param3 = new ReportParameter("Page3_Param3", Page3_Param3);
            ReportParameter parPage3_TabHeader = new ReportParameter("Page3_TabHeader", Page3_TabHeader);
            ReportParameter parPage4_Param1 = new ReportParameter("Page4_Param1", Page4_Param1);

            WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
            ReportParameter parCompanyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter parProject = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter parSubject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter parLocation = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter parFile = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter parDate = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter parEngg = new ReportParameter("eng", objJobInformation.Engg.ToString());
            // A literal equals sign, sent as a parameter for the report layout to display.
            ReportParameter parEqualTo = new ReportParameter("equalTo", "=");
            
            objFig617_D_Report_Parameters = null;
            // Every name in this array must match a parameter declared in the embedded report
            // definition. The array groups general, parapet, topography, page and job values.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{parExposureCategory, 
            parExposureCategoryConstant,
            parAlpha,
            parZg,
            parBasicWindSpeed,
            parCategory,
            parImpFactor,
            parMeanRoofHeight,
            parAirDensity,
            parConstant,
            parKh,
            parKd,
            parQh,
            parMeanSeaLevel,
            parKzth,
            parTopography,
            parUnitLabel,
            parRoofAngle,
            parKz,
            parKz_text,

            /*Parapet Parameters*/
            parParapetElevation, parHasParapet, parEnclosureClassification,
            parParapetGCpiPlus, parParapetGCpiMinus,

            /*Topogarphy - Report*/
            parLh, parH, parHlh, parK1, parX, parXlh, parK2, parZlh, parK3h, parK2Label,
            parPage2_B47, parPage2_D48, parPage2_D49, parPage2_F48, parPage2_F49, parPage2_G48, parPage2_G49,
            parPage3_B18,

            parCompanyName, parProject, parSubject, parLocation, parFile, parDate, parEngg, parEqualTo,
            parPage1_Param1, parPage3_Param1,
            parPage3_Param2,parPage3_Param3, parPage3_TabHeader, parPage4_Param1 
            });

            // Subscribed before the list fields below are assigned. The handler reads those fields
            // only when the viewer processes a subreport, so the lists must be ready by then.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            #region Figure 6-5 - SubReport
            // The internal pressure coefficient rows come from the Fig6_5 report class through its
            // own builder.
            WindAnalysis.Report.Fig6_5.Fig6_5 objSubReport = new WindAnalysis.Report.Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objSubReport.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();
            #endregion
            // Each builder reads coefficients and pressures from the fields filled by
            // CalculateFieldsValue and writes no shared field. Their order among themselves
            // therefore does not affect the results.
            objFig617_D_SubReport_ExternalPressureCoefficient = GetFig617_D_SubReport_ExternalPressureCoefficient_Fields();
            objFig617_D_SubReport_DesignWindPressure1_Fields = GetFig617_D_SubReport_DesignWindPressure1_Fields();
            objFig617_D_SubReport_DesignWindPressure2_Fields = GetFig617_D_SubReport_DesignWindPressure2_Fields();
            objFig617_D_SubReport_ParapetTable1_Fields = GetFig617_D_SubReport_ParapetTable1_Fields();
            objFig617_D_SubReport_ParapetTable2_Fields = GetFig617_D_SubReport_ParapetTable2_Fields();
            objFig617_D_SubReport_DesignWindwardWindPressure1_Fields = GetFig617_D_SubReport_DesignWindwardWindPressure1_Fields();
            objFig617_D_SubReport_DesignWindwardWindPressure2_Fields = GetFig617_D_SubReport_DesignWindwardWindPressure2_Fields();
            objSubReport = null;
        }

        // ReportViewer_SubreportProcessing
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            //Figure 6-5 - Page 1B - subreport
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                // Subreports are matched by a substring of their path, and the first matching
                // branch wins. A path that contains none of these names gets no data source.
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }

            //Fig617_D_Page3 - subreport
            else if (e.ReportPath.Contains("Fig617_D_Page3"))
            {
                // The Page3 subreport gets three tables at once: the external coefficients and the
                // two design wind pressure tables.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig617_D_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure1", objFig617_D_SubReport_DesignWindPressure1_Fields));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure2", objFig617_D_SubReport_DesignWindPressure2_Fields));
            }

            //Fig617_D_Page4 - subreport
            else if (e.ReportPath.Contains("Fig617_D_Page4"))
            {
                // The Page4 subreport gets the two parapet tables.
                e.DataSources.Add(new ReportDataSource("ParapetTable1", objFig617_D_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", objFig617_D_SubReport_ParapetTable2_Fields));
            }

            //Fig617_D_Page5 - Subreport
            else if (e.ReportPath.Contains("Fig617_D_Page5"))
            {
                // The Page5 subreport gets the two windward tables, whose row counts follow the
                // height intervals.
                e.DataSources.Add(new ReportDataSource("DesignWindwardWindPressure1", objFig617_D_SubReport_DesignWindwardWindPressure1_Fields));
                e.DataSources.Add(new ReportDataSource("DesignWindwardWindPressure2", objFig617_D_SubReport_DesignWindwardWindPressure2_Fields));
            }
        }

        /// <summary>
        /// Builds five rows, one per zone. Zones 1 to 3 show the roof angle, and their plus
        /// coefficient is blank when it holds the -1 marker. Zones 4 and 5 show "All" because their
        /// coefficients do not depend on the angle. Any exception makes the method return null.
        /// </summary>
        List<Fig617_D_SubReport_ExternalPressureCoefficient_Fields> GetFig617_D_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<Fig617_D_SubReport_ExternalPressureCoefficient_Fields> objFig617_D_SubReport_ExternalPressureCoefficient = null;
                objFig617_D_SubReport_ExternalPressureCoefficient = new List<Fig617_D_SubReport_ExternalPressureCoefficient_Fields>()
                {
                    new Fig617_D_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        // Area and angle are shown with two decimals. Zones 1 to 3 repeat the same
                        // RoofAngle in every row.
                        Zone = "1",
                        Area = Figure68Zone1.ToString("N2"),
                        Angle = RoofAngle.ToString("N2"),
                        GCpPlus = EPCGCpPlus1 == -1f ? " " : EPCGCpPlus1.ToString("N2"),
                        GCpMinus = EPCGCpMinus1.ToString("N2")
                    },
                    new Fig617_D_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        Zone = "2",
                        Area = Figure68Zone2.ToString("N2"),
                        Angle = RoofAngle.ToString("N2"),
                        GCpPlus = EPCGCpPlus2 == -1f ? " " : EPCGCpPlus2.ToString("N2"),
                        GCpMinus = EPCGCpMinus2.ToString("N2")
                    },
                    new Fig617_D_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        Zone = "3",
                        Area = Figure68Zone3.ToString("N2"),
                        Angle = RoofAngle.ToString("N2"),
                        GCpPlus = EPCGCpPlus3 == -1f ? " " : EPCGCpPlus3.ToString("N2"),
                        GCpMinus = EPCGCpMinus3.ToString("N2")
                    },
                    new Fig617_D_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        Zone = "4",
                        Area = Figure68Zone4.ToString("N2"),
                        Angle = "All",
                        GCpPlus = EPCGCpPlus4.ToString("N2"),
                        GCpMinus = EPCGCpMinus4.ToString("N2")
                    },
                    new Fig617_D_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        Zone = "5",
                        Area = Figure68Zone5.ToString("N2"),
                        Angle = "All",
                        GCpPlus = EPCGCpPlus5.ToString("N2"),
                        GCpMinus = EPCGCpMinus5.ToString("N2")
                    }
                };
                return objFig617_D_SubReport_ExternalPressureCoefficient;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Rows for zones 1 to 5 built from the minus external coefficients. PPlus pairs each
        /// coefficient with the positive internal case and PMinus with the negative one. The
        /// pressures are computed first as strings, so each row only assigns them.
        /// </summary>
        List<Fig617_D_SubReport_DesignWindPressure1_Fields> GetFig617_D_SubReport_DesignWindPressure1_Fields()
        {
            try
            {
                // p1 to p5 come from CalculateDWPPPlusValue and p6 to p10 from
                // CalculateDWPPMinusValue, both applied to the same five minus coefficients.
                string p1 = CalculateDWPPPlusValue(EPCGCpMinus1);
                string p2 = CalculateDWPPPlusValue(EPCGCpMinus2);
                string p3 = CalculateDWPPPlusValue(EPCGCpMinus3);
                string p4 = CalculateDWPPPlusValue(EPCGCpMinus4);
                string p5 = CalculateDWPPPlusValue(EPCGCpMinus5);

                string p6 = CalculateDWPPMinusValue(EPCGCpMinus1);
                string p7 = CalculateDWPPMinusValue(EPCGCpMinus2);
                string p8 = CalculateDWPPMinusValue(EPCGCpMinus3);
                string p9 = CalculateDWPPMinusValue(EPCGCpMinus4);
                string p10 = CalculateDWPPMinusValue(EPCGCpMinus5);

                // The shared values are formatted once and reused in every row. QiMinus_qh always
                // shows qh, while QiPlus_qh shows EPCQiPlus_qh.
                string Qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig617_D_SubReport_DesignWindPressure1_Fields> objFig617_D_SubReport_DesignWindPressure1_Fields = null;
                objFig617_D_SubReport_DesignWindPressure1_Fields = new List<Fig617_D_SubReport_DesignWindPressure1_Fields>()
                {
                    new Fig617_D_SubReport_DesignWindPressure1_Fields()
                    {
                        // Zone labels are fixed strings; only GCpMinus and the two pressures
                        // change from row to row.
                        Zone = "1",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpMinus = EPCGCpMinus1.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p1,
                        PMinus = p6
                    },
                    new Fig617_D_SubReport_DesignWindPressure1_Fields()
                    {
                        Zone = "2",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpMinus = EPCGCpMinus2.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p2,
                        PMinus = p7
                    },
                    new Fig617_D_SubReport_DesignWindPressure1_Fields()
                    {
                        Zone = "3",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpMinus = EPCGCpMinus3.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p3,
                        PMinus = p8
                    },
                    new Fig617_D_SubReport_DesignWindPressure1_Fields()
                    {
                        Zone = "4",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpMinus = EPCGCpMinus4.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p4,
                        PMinus = p9
                    },
                    new Fig617_D_SubReport_DesignWindPressure1_Fields()
                    {
                        Zone = "5",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpMinus = EPCGCpMinus5.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p5,
                        PMinus = p10
                    }
                };

                return objFig617_D_SubReport_DesignWindPressure1_Fields;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Rows for zones 1 to 3 only, built from the plus external coefficients; zones 4 and 5 get
        /// no row here. When a plus coefficient holds the -1 marker, that zone's coefficient and
        /// both pressures are blank, and the pressure functions are not called for it.
        /// </summary>
        List<Fig617_D_SubReport_DesignWindPressure2_Fields> GetFig617_D_SubReport_DesignWindPressure2_Fields()
        {
            try
            {
                // p1 to p3 are the positive-internal pressures and p4 to p6 the negative-internal
                // ones for zones 1 to 3, each guarded by the same -1 test.
                string p1 = EPCGCpPlus1 == -1f ? " " : CalculateDWPPPlusValue(EPCGCpPlus1);
                string p2 = EPCGCpPlus2 == -1f ? " " : CalculateDWPPPlusValue(EPCGCpPlus2);
                string p3 = EPCGCpPlus3 == -1f ? " " : CalculateDWPPPlusValue(EPCGCpPlus3);
                string p4 = EPCGCpPlus1 == -1f ? " " : CalculateDWPPMinusValue(EPCGCpPlus1);
                string p5 = EPCGCpPlus2 == -1f ? " " : CalculateDWPPMinusValue(EPCGCpPlus2);
                string p6 = EPCGCpPlus3 == -1f ? " " : CalculateDWPPMinusValue(EPCGCpPlus3);
                string Qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig617_D_SubReport_DesignWindPressure2_Fields> objFig617_D_SubReport_DesignWindPressure2_Fields = null;
                objFig617_D_SubReport_DesignWindPressure2_Fields = new List<Fig617_D_SubReport_DesignWindPressure2_Fields>()
                {
                    new Fig617_D_SubReport_DesignWindPressure2_Fields()
                    {
                        // The blank test is repeated for the coefficient cell, so a -1 shows as a
                        // blank rather than as -1.00.
                        Zone = "1",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpPlus = EPCGCpPlus1 == -1f ? " " : EPCGCpPlus1.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p1,
                        PMinus = p4
                    },
                    new Fig617_D_SubReport_DesignWindPressure2_Fields()
                    {
                        Zone = "2",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpPlus = EPCGCpPlus2 == -1f ? " " : EPCGCpPlus2.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p2,
                        PMinus = p5
                    },
                    new Fig617_D_SubReport_DesignWindPressure2_Fields()
                    {
                        Zone = "3",
                        Q_qh = Qh,
                        QiPlus_qh = EPCQiPlus_qh.ToString("N2"),
                        QiMinus_qh = Qh,
                        GCpPlus = EPCGCpPlus3 == -1f ? " " : EPCGCpPlus3.ToString("N2"),
                        GCpiPlus = GCpiPlus,
                        GCpiMinus = GCpiMinus,
                        PPlus = p3,
                        PMinus = p6
                    }
                };

                return objFig617_D_SubReport_DesignWindPressure2_Fields;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Builds four parapet rows for one loading case. The front rows of zones 4 and 5 use their
        /// plus coefficients, and the back rows of zones 2 and 3 use their minus coefficients.
        /// Every pressure takes PIPQp as q and the parapet GCpi values, through CalculatePPlus and
        /// CalculatePMinus from GlobalData._GlobalReportAP. This builder has no try block, so an
        /// exception propagates to GetReportData.
        /// </summary>
        List<Fig617_D_SubReport_ParapetTable1_Fields> GetFig617_D_SubReport_ParapetTable1_Fields()
        {
            // Uses the same condition as CalculateEPCGCpMinus3 and the footnote text. With a roof
            // angle of 10 or less and a parapet height of 3 or more, the zone 3 back row uses the
            // zone 2 minus coefficient. For example, angle 5 with height 4 picks EPCGCpMinus2, and
            // angle 12 picks EPCGCpMinus3.
            float p3_GCp = (RoofAngle <= 10 && ParapetHeight >= 3) ? EPCGCpMinus2 : EPCGCpMinus3;

            float p4_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus4, ParapetGCpiPlus);
            float p5_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus5, ParapetGCpiPlus);
            float p2_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus2, ParapetGCpiPlus);
            float p3_PPlus = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, p3_GCp, ParapetGCpiPlus);

            float p4_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus4, ParapetGCpiMinus);
            float p5_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus5, ParapetGCpiMinus);
            float p2_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus2, ParapetGCpiMinus);
            float p3_PMinus = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, p3_GCp, ParapetGCpiMinus);

            // The asterisk links the row label to the footnote in Page3_B18 and Page4_Param1,
            // which is set under the same condition.
            string p3_Zone = (RoofAngle <= 10 && ParapetHeight >= 3) ? "3 - Back*" : "3 - Back";

            List<Fig617_D_SubReport_ParapetTable1_Fields> objFig617_D_SubReport_ParapetTable1_Fields = null;
            objFig617_D_SubReport_ParapetTable1_Fields = new List<Fig617_D_SubReport_ParapetTable1_Fields>()
            {
                new Fig617_D_SubReport_ParapetTable1_Fields()
                {
                    // Kp, Kpt, Qp and the parapet GCpi values are the same in every row; only the
                    // zone label, GCp and the pressures change.
                    Zone = "4 - Front",
                    GCp = EPCGCpPlus4.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p4_PPlus.ToString("N2"),
                    PMinus = p4_PMinus.ToString("N2")
                },
                new Fig617_D_SubReport_ParapetTable1_Fields()
                {
                    Zone = "5 - Front",
                    GCp = EPCGCpPlus5.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p5_PPlus.ToString("N2"),
                    PMinus = p5_PMinus.ToString("N2")
                },
                new Fig617_D_SubReport_ParapetTable1_Fields()
                {
                    Zone = "2 - Back",
                    GCp = EPCGCpMinus2.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p2_PPlus.ToString("N2"),
                    PMinus = p2_PMinus.ToString("N2")
                },
                new Fig617_D_SubReport_ParapetTable1_Fields()
                {
                    Zone = p3_Zone,
                    GCp = p3_GCp.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p3_PPlus.ToString("N2"),
                    PMinus = p3_PMinus.ToString("N2")
                }
            };

            return objFig617_D_SubReport_ParapetTable1_Fields;
        }
        
        /// <summary>
        /// Second parapet case. The front rows of zones 4 and 5 use their minus coefficients and
        /// the back rows use their plus coefficients. This is the reverse of the pairing in the
        /// first table's zone 4 and 5 rows. There is no try block here either.
        /// </summary>
        List<Fig617_D_SubReport_ParapetTable2_Fields> GetFig617_D_SubReport_ParapetTable2_Fields()
        {
            // The p4_ locals hold the front-row pressures and the p5_ locals the back-row ones.
            // For example, p4_PPlus2 belongs to the zone 5 front row.
            float p4_PPlus1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus4, ParapetGCpiPlus);
            float p4_PPlus2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpMinus5, ParapetGCpiPlus);

            float p5_PPlus1 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus4, ParapetGCpiPlus);
            float p5_PPlus2 = GlobalData._GlobalReportAP.CalculatePPlus(PIPQp, EPCGCpPlus5, ParapetGCpiPlus);


            float p4_PMinus1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus4, ParapetGCpiMinus);
            float p4_PMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpMinus5, ParapetGCpiMinus);

            float p5_PMinus1 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus4, ParapetGCpiMinus);
            float p5_PMinus2 = GlobalData._GlobalReportAP.CalculatePMinus(PIPQp, EPCGCpPlus5, ParapetGCpiMinus);

            List<Fig617_D_SubReport_ParapetTable2_Fields> objFig617_D_SubReport_ParapetTable2_Fields = null;
            objFig617_D_SubReport_ParapetTable2_Fields = new List<Fig617_D_SubReport_ParapetTable2_Fields>()
            {
                new Fig617_D_SubReport_ParapetTable2_Fields()
                {
                    // Rows are listed front first, then back, each in zone order 4 then 5.
                    Zone = "4 - Front",
                    GCp = EPCGCpMinus4.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p4_PPlus1.ToString("N2"),
                    PMinus = p4_PMinus1.ToString("N2")
                },
                new Fig617_D_SubReport_ParapetTable2_Fields()
                {
                    Zone = "5 - Front",
                    GCp = EPCGCpMinus5.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p4_PPlus2.ToString("N2"),
                    PMinus = p4_PMinus2.ToString("N2")
                },
                new Fig617_D_SubReport_ParapetTable2_Fields()
                {
                    Zone = "4 - Back",
                    GCp = EPCGCpPlus4.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p5_PPlus1.ToString("N2"),
                    PMinus = p5_PMinus1.ToString("N2")
                },
                new Fig617_D_SubReport_ParapetTable2_Fields()
                {
                    Zone = "5 - Back",
                    GCp = EPCGCpPlus5.ToString("N2"),
                    Kp = PIPKp.ToString("N2"),
                    Kpt = ParapetKpt,
                    Qp = PIPQp.ToString("N2"),
                    GCpiPlus = ParapetGCpiPlus.ToString("N2"),
                    GCpiMinus = ParapetGCpiMinus.ToString("N2"),
                    PPlus = p5_PPlus2.ToString("N2"),
                    PMinus = p5_PMinus2.ToString("N2")
                }
            };

            return objFig617_D_SubReport_ParapetTable2_Fields;
        }

        /// <summary>
        /// Builds one row per height interval, all using zone 4's plus coefficient. Kz and q vary
        /// from row to row, while the internal terms stay the same. The interval table comes from
        /// HeightIntervalArray, given the mean roof height, the selected interval option and the
        /// user-defined interval text. Any exception returns null.
        /// </summary>
        List<Fig617_D_SubReport_DesignWindwardWindPressure1_Fields> GetFig617_D_SubReport_DesignWindwardWindPressure1_Fields()
        {
            try
            {
                List<Fig617_D_SubReport_DesignWindwardWindPressure1_Fields> objFig617_D_SubReport_DesignWindwardWindPressure1_Fields =
                    new List<Fig617_D_SubReport_DesignWindwardWindPressure1_Fields>();


                float pMeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                // Both radio-group indexes are read when this method runs, so they reflect the
                // controls' current state rather than a value stored by CalculateFieldsValue.
                int pHeightInterval = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int pIntervalOrder = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string pUserInterval = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                float[,] arrHeightInterval = GlobalData._GlobalReport.HeightIntervalArray(pMeanRoofHeight, pHeightInterval, pUserInterval);

                // Order option 0 lists the rows from the last interval down to the first; any
                // other index lists them in array order. Both branches fill the rows the same way.
                if (pIntervalOrder == 0)
                {
                    for (int pLoopIndex = arrHeightInterval.GetUpperBound(0); pLoopIndex >= 0; pLoopIndex--)
                    {
                        Fig617_D_SubReport_DesignWindwardWindPressure1_Fields objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem = new Fig617_D_SubReport_DesignWindwardWindPressure1_Fields();

                        // Kz is taken at the upper bound of the interval, column 1; column 0 is
                        // only displayed. For example, an interval of 15.00 - 30.00 is evaluated
                        // at 30.
                        float pKz = CalculateDWWPKz(arrHeightInterval[pLoopIndex, 1]);
                        float pQ_qz = CalculateDWWPQ_qz(pKz);
                        // This value is the same for every row: it is computed inside the loop but
                        // does not depend on the interval.
                        float pQiPlus_qh = CalculateDWWPQiPlus_qh();


                        // Heights shows both bounds with two decimals, joined by " - ".
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Heights = arrHeightInterval[pLoopIndex, 0].ToString("N2") + " - " + arrHeightInterval[pLoopIndex, 1].ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Kz = pKz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Kzt = GlobalData._GlobalReportAP.Kzth.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Q_qz = pQ_qz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.QiPlus_qh = pQiPlus_qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.QiMinus_qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.GCpPlus4 = EPCGCpPlus4.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                        // PPlus and PMinus both use zone 4's plus coefficient with this row's q;
                        // they differ only in the internal term.
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.PPlus = CalculateDWWPPPlusValue(pQ_qz, pQiPlus_qh, EPCGCpPlus4);
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.PMinus = CalculateDWWPPMinusValue(pQ_qz, EPCGCpPlus4);

                        objFig617_D_SubReport_DesignWindwardWindPressure1_Fields.Add(objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem);
                    }
                }
                else
                {
                    for (int pLoopIndex = 0; pLoopIndex <= arrHeightInterval.GetUpperBound(0); pLoopIndex++)
                    {
                        Fig617_D_SubReport_DesignWindwardWindPressure1_Fields objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem = new Fig617_D_SubReport_DesignWindwardWindPressure1_Fields();

                        float pKz = CalculateDWWPKz(arrHeightInterval[pLoopIndex, 1]);
                        float pQ_qz = CalculateDWWPQ_qz(pKz);
                        float pQiPlus_qh = CalculateDWWPQiPlus_qh();

                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Heights = arrHeightInterval[pLoopIndex, 0].ToString("N2") + " - " + arrHeightInterval[pLoopIndex, 1].ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Kz = pKz.ToString("N2");                        
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Kzt = GlobalData._GlobalReportAP.Kzth.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.Q_qz = pQ_qz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.QiPlus_qh = pQiPlus_qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.QiMinus_qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.GCpPlus4 = EPCGCpPlus4.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.PPlus = CalculateDWWPPPlusValue(pQ_qz, pQiPlus_qh, EPCGCpPlus4);
                        objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem.PMinus = CalculateDWWPPMinusValue(pQ_qz, EPCGCpPlus4);

                        objFig617_D_SubReport_DesignWindwardWindPressure1_Fields.Add(objFig617_D_SubReport_DesignWindwardWindPressure1_FieldsItem);
                    }
                }

                return objFig617_D_SubReport_DesignWindwardWindPressure1_Fields;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Same as the zone 4 windward builder, but with zone 5's plus coefficient, for the second
        /// Page5 table.
        /// </summary>
        List<Fig617_D_SubReport_DesignWindwardWindPressure2_Fields> GetFig617_D_SubReport_DesignWindwardWindPressure2_Fields()
        {
            try
            {
                List<Fig617_D_SubReport_DesignWindwardWindPressure2_Fields> objFig617_D_SubReport_DesignWindwardWindPressure2_Fields =
                    new List<Fig617_D_SubReport_DesignWindwardWindPressure2_Fields>();

                float pMeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int pHeightInterval = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);
                int pIntervalOrder = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);
                string pUserInterval = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                float[,] arrHeightInterval = GlobalData._GlobalReport.HeightIntervalArray(pMeanRoofHeight, pHeightInterval, pUserInterval);

                if (pIntervalOrder == 0)
                {
                    // Order option 0 runs in reverse here as well, as in the zone 4 builder, so
                    // both Page5 tables list heights in the same direction.
                    for (int pLoopIndex = arrHeightInterval.GetUpperBound(0); pLoopIndex >= 0; pLoopIndex--)
                    {
                        Fig617_D_SubReport_DesignWindwardWindPressure2_Fields objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem = new Fig617_D_SubReport_DesignWindwardWindPressure2_Fields();

                        float pKz = CalculateDWWPKz(arrHeightInterval[pLoopIndex, 1]);
                        float pQ_qz = CalculateDWWPQ_qz(pKz);
                        float pQiPlus_qh = CalculateDWWPQiPlus_qh();


                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Heights = arrHeightInterval[pLoopIndex, 0].ToString("N2") + " - " + arrHeightInterval[pLoopIndex, 1].ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Kz = pKz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Kzt = GlobalData._GlobalReportAP.Kzth.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Q_qz = pQ_qz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.QiPlus_qh = pQiPlus_qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.QiMinus_qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.GCpPlus5 = EPCGCpPlus5.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                        // Both pressures use zone 5's plus coefficient with this row's q.
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.PPlus = CalculateDWWPPPlusValue(pQ_qz, pQiPlus_qh, EPCGCpPlus5);
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.PMinus = CalculateDWWPPMinusValue(pQ_qz, EPCGCpPlus5);

                        objFig617_D_SubReport_DesignWindwardWindPressure2_Fields.Add(objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem);
                    }
                }
                else
                {
                    for (int pLoopIndex = 0; pLoopIndex <= arrHeightInterval.GetUpperBound(0); pLoopIndex++)
                    {
                        Fig617_D_SubReport_DesignWindwardWindPressure2_Fields objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem = new Fig617_D_SubReport_DesignWindwardWindPressure2_Fields();

                        float pKz = CalculateDWWPKz(arrHeightInterval[pLoopIndex, 1]);
                        float pQ_qz = CalculateDWWPQ_qz(pKz);
                        float pQiPlus_qh = CalculateDWWPQiPlus_qh();

                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Heights = arrHeightInterval[pLoopIndex, 0].ToString("N2") + " - " + arrHeightInterval[pLoopIndex, 1].ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Kz = pKz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Kzt = GlobalData._GlobalReportAP.Kzth.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.Q_qz = pQ_qz.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.QiPlus_qh = pQiPlus_qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.QiMinus_qh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.GCpPlus5 = EPCGCpPlus5.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.PPlus = CalculateDWWPPPlusValue(pQ_qz, pQiPlus_qh, EPCGCpPlus5);
                        objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem.PMinus = CalculateDWWPPMinusValue(pQ_qz, EPCGCpPlus5);

                        objFig617_D_SubReport_DesignWindwardWindPressure2_Fields.Add(objFig617_D_SubReport_DesignWindwardWindPressure2_FieldsItem);
                    }
                }

                return objFig617_D_SubReport_DesignWindwardWindPressure2_Fields;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Methods to Calculate Report Specific Fields
        /// <summary>
        /// Reads all user inputs from the F617 controls and fills every computed field. The steps
        /// are ordered: the area copies and bracketing values must be set before the coefficient
        /// functions run. The minus coefficient for zone 2 is computed before zone 3 because
        /// CalculateEPCGCpMinus3 may copy EPCGCpMinus2. Convert.ToSingle throws on blank or
        /// non-numeric text, and the exception is not caught here.
        /// </summary>
        void CalculateFieldsValue()
        {
            // Convert.ToSingle parses with the current culture, so the decimal separator typed
            // must follow it.
            RoofAngle = Convert.ToSingle(GlobalData.F617_txtRoofAngle.Text);
            Figure68Zone1 = Convert.ToSingle(GlobalData.F617_txt1.Text);
            Figure68Zone2 = Convert.ToSingle(GlobalData.F617_txt2.Text);
            Figure68Zone3 = Convert.ToSingle(GlobalData.F617_txt3.Text);
            Figure68Zone4 = Convert.ToSingle(GlobalData.F617_txt4.Text);
            Figure68Zone5 = Convert.ToSingle(GlobalData.F617_txt5.Text);
            // The parapet height is parsed as a number and rounded down to whole feet, so a
            // decimal entry such as "3.5" is accepted.
            ParapetHeight = Convert.ToInt32(Math.Floor(Convert.ToDouble(GlobalData.F617_txtParapetHeight.Text)));

            // This index selects both parapet GCpi values and, in GetReportData, the
            // classification text.
            EnclosureClassificationSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F617_optInternalPressure);
            ParapetGCpiPlus = GlobalData._GlobalReportAP.GetParapetGCpiPlus(EnclosureClassificationSelectedIndex);
            ParapetGCpiMinus = GlobalData._GlobalReportAP.GetParapetGCpiMinus(EnclosureClassificationSelectedIndex);

            // Both footnotes share one text. With a roof angle of 10 or less and a parapet height
            // of at least 3 they carry the zone 3 note; otherwise they are empty. For example,
            // angle 8 with height 3.7 (floored to 3) gets the note, and height 2.9 (floored to 2)
            // does not.
            Page3_B18 = Page4_Param1 = (RoofAngle <= 10 && ParapetHeight >= 3) ? "* Zone 3 is being treated as Zone 2" : "";

            // The first F617_optVelocityPressure button bases qi+ on Kh; otherwise qi+ is based on
            // Kz at the height in F617_txtQiqz. Kz and Kz_text are set here for GetReportData, and
            // CalculateDWWPQiPlus_qh later tests the same button.
            if (Convert.ToBoolean(GlobalData.F617_optVelocityPressure[0].IsChecked))
            {
                Page1_Param1 = "qh";
                Page3_Param2 = " ";
                Page3_Param3 = " ";
                Page3_TabHeader = "qi+ = qh";

                // -1 marks Kz as unused; GetReportData sends a blank in its place.
                Kz = -1;
                Kz_text = "Not Used";
                // Computes Constant × Kh × Kzth × Kd × V² × I × UnitPressureValue, all from
                // GlobalData. The square is taken in double and converted back to float.
                EPCQiPlus_qh = GlobalData._GlobalReportAP.Constant * GlobalData._GlobalReportAP.Kh * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), 2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;
            }
            else
            {
                Page1_Param1 = "qh";
                Page3_Param2 = "* qz, where z = ";
                // Shows the entered height with two decimals and an ft suffix. The height is not
                // raised to 15 here, unlike in the Kz formula below.
                Page3_Param3 = (Convert.ToSingle(GlobalData.F617_txtQiqz.Text).ToString("N2") + " " + Convert.ToString("ft"));
                Page3_TabHeader = "qi+ = qz*";

                // Kz = 2.01 × (z / Zg)^(2 / Alpha), with z raised to 15 when the entry is below
                // 15; an entry of 10, for example, is evaluated as 15. The same floor of 15
                // appears in CalculateDWWPKz.
                Kz = 2.01F * Convert.ToSingle(Math.Pow((Convert.ToDouble(GlobalData.F617_txtQiqz.Text) < 15 ? 15 : Convert.ToDouble(GlobalData.F617_txtQiqz.Text)) / Convert.ToDouble(GlobalData._GlobalReportAP.Zg), Convert.ToDouble(2 / GlobalData._GlobalReportAP.Alpha)));
                Kz_text = "z = highest opening affecting pressure";
                // Same product as in the first branch, but with Kz in place of Kh.
                EPCQiPlus_qh = GlobalData._GlobalReportAP.Constant * Kz * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), 2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;
            }

            // Parapet values: Kp comes from the elevation text, then Qp from Kp, so PIPKp must be
            // set before PIPQp.
            ParapetKpt = GlobalData._GlobalReportAP.Kpt.ToString("N2");
            PIPKp = GlobalData._GlobalReportAP.CalculatePIPKp(GlobalData.F617_txtParapetElevation.Text);
            PIPQp = GlobalData._GlobalReportAP.CalculatePIPQp(PIPKp);


            #region PreCalculate the B values



            // Copies the areas into the fields that the lookup and interpolation code reads; from
            // here on, only the B fields are used.
            B367 = Figure68Zone1;
            B379 = Figure68Zone2;
            B391 = Figure68Zone3;
            B341 = Figure68Zone4;
            B353 = Figure68Zone5;

            // Each area is located in its own table. Zones 4 and 5 use their 1 to 10000 tables, so
            // their indexes refer to different area rows than those of zones 1 to 3.
            B367Index_B361_B365 = GlobalData._GlobalReport.GetMatchIndex(B367, _arrFigure68Zone1_Area, 1, 2);
            B379Index_B373_B377 = GlobalData._GlobalReport.GetMatchIndex(B379, _arrFigure68Zone2_Area, 1, 2);
            B391IndexB385_B389 = GlobalData._GlobalReport.GetMatchIndex(B391, _arrFigure68Zone3_Area, 1, 2);
            B341Index_B335_B339 = GlobalData._GlobalReport.GetMatchIndex(B341, _arrFigure68Zone4_Area, 1, 2);
            B353Index_B347_B351 = GlobalData._GlobalReport.GetMatchIndex(B353, _arrFigure68Zone5_Area, 1, 2);

            // The values at the next index (B369) and at the matched index (B368) bracket the area
            // for interpolation. For example, if a zone 1 area of 50 matches the row for 10, B368
            // is 10 and B369 is 100.
            B369 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone1_Area, B367Index_B361_B365 + 1, 1, 2);
            B368 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone1_Area, B367Index_B361_B365, 1, 2);

            B381 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone2_Area, B379Index_B373_B377 + 1, 1, 2);
            B380 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone2_Area, B379Index_B373_B377, 1, 2);

            B393 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone3_Area, B391IndexB385_B389 + 1, 1, 2);
            B392 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone3_Area, B391IndexB385_B389, 1, 2);

            // Zones 4 and 5 take their bracketing areas from their own tables.
            B343 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone4_Area, B341Index_B335_B339 + 1, 1, 2);
            B342 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone4_Area, B341Index_B335_B339, 1, 2);

            B355 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone5_Area, B353Index_B347_B351 + 1, 1, 2);
            B354 = GlobalData._GlobalReport.GetIndexValue(_arrFigure68Zone5_Area, B353Index_B347_B351, 1, 2);

            #endregion

            #region Calculate EPCGCpPlus

            // Plus coefficients for all five zones; each call reads RoofAngle and the bracketing
            // fields set above.
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpPlus4 = CalculateEPCGCpPlus4();
            EPCGCpPlus5 = CalculateEPCGCpPlus5();

            #endregion

            #region Calculate EPCGCpMinus

            // Minus coefficients. Zone 2 must stay before zone 3, since CalculateEPCGCpMinus3 may
            // return EPCGCpMinus2.
            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();

            #endregion

        }

        /// <summary>
        /// Zone 1 plus coefficient. Two candidates are interpolated against GetLog of the area
        /// between the bracketing rows, one from column 2 and one from column 4. The roof angle
        /// then chooses: 10 or less gives the -1 marker, up to 27 the column 2 result, and above 27
        /// the column 4 result. Example, if GetLog is a logarithm and an area of 50 lies between 10
        /// and 100: column 2 gives 0.5 + (0.3 - 0.5) × 0.699 ≈ 0.36.
        /// </summary>
        float CalculateEPCGCpPlus1()
        {
            const int Normal_Coeff = 2;
            const int Tornado_Coeff = 4;

            // fNormal and fTornado are row 5 values, used directly only when the area is 1000 or
            // more.
            float fNormal = _arrFigure68Zone1_Area[5, Normal_Coeff];
            // Row 0 turns the column position into the column number that GetVLookupValue
            // receives: position 2 gives 3.
            int iNormalCoeffIndex = Convert.ToInt32(_arrFigure68Zone1_Area[0, Normal_Coeff]);

            float fTornado = _arrFigure68Zone1_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone1_Area[0, Tornado_Coeff]);

            float fB370_Next = GlobalData._GlobalReport.GetVLookupValue(B369, _arrFigure68Zone1_Area, iNormalCoeffIndex, 2);
            float fB370 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrFigure68Zone1_Area, iNormalCoeffIndex, 2);
            // The slope between the two bracketing values over the GetLog difference of their
            // areas is multiplied by the GetLog distance of the area above B368, then added to the
            // value at B368.
            float fNormalLinear = (B367) >= 1000 ? fNormal : ((fB370_Next - fB370) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368))) * (GlobalData._GlobalReport.GetLog(B367) - GlobalData._GlobalReport.GetLog(B368)) + fB370;

            float fTornado_Next = GlobalData._GlobalReport.GetVLookupValue(B369, _arrFigure68Zone1_Area, iTornadoCoeffIndex, 2);
            float fTornado_Current = GlobalData._GlobalReport.GetVLookupValue(B368, _arrFigure68Zone1_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B367) >= 1000 ? fTornado : ((fTornado_Next - fTornado_Current) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368))) * (GlobalData._GlobalReport.GetLog(B367) - GlobalData._GlobalReport.GetLog(B368)) + fTornado_Current;

            // Both candidates are always computed; the angle only chooses which one is returned.
            float pEPCGCpPlus = RoofAngle <= 10 ? -1 : RoofAngle <= 27 ? fNormalLinear : fTornadoLinear;

            return pEPCGCpPlus;
        }
        /// <summary>
        /// Zone 2 plus coefficient, using the same steps as zone 1 on the zone 2 table and fields
        /// B379, B380 and B381. For an area of 1000 or more, angle 20 gives 0.3 (column 2, row 5)
        /// and angle 30 gives 0.8 (column 4, row 5).
        /// </summary>
        float CalculateEPCGCpPlus2()
        {
            const int Normal_Coeff = 2;
            const int Tornado_Coeff = 4;

            float fNormal = _arrFigure68Zone2_Area[5, Normal_Coeff];
            int iNormalCoeffIndex = Convert.ToInt32(_arrFigure68Zone2_Area[0, Normal_Coeff]);

            float fTornado = _arrFigure68Zone2_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone2_Area[0, Tornado_Coeff]);

            float fB382_Next = GlobalData._GlobalReport.GetVLookupValue(B381, _arrFigure68Zone2_Area, iNormalCoeffIndex, 2);
            float fB382 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrFigure68Zone2_Area, iNormalCoeffIndex, 2);
            float fNormalLinear = (B379) >= 1000 ? fNormal : ((fB382_Next - fB382) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380))) * (GlobalData._GlobalReport.GetLog(B379) - GlobalData._GlobalReport.GetLog(B380)) + fB382;

            float fTornado_Next = GlobalData._GlobalReport.GetVLookupValue(B381, _arrFigure68Zone2_Area, iTornadoCoeffIndex, 2);
            float fTornado_Current = GlobalData._GlobalReport.GetVLookupValue(B380, _arrFigure68Zone2_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B379) >= 1000 ? fTornado : ((fTornado_Next - fTornado_Current) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380))) * (GlobalData._GlobalReport.GetLog(B379) - GlobalData._GlobalReport.GetLog(B380)) + fTornado_Current;

            float pEPCGCpPlus = RoofAngle <= 10 ? -1 : RoofAngle <= 27 ? fNormalLinear : fTornadoLinear;

            return pEPCGCpPlus;
        }
        /// <summary>
        /// Zone 3 plus coefficient, using the same steps on the zone 3 table. Unlike the minus
        /// side, it is not replaced by the zone 2 value for low roofs with parapets.
        /// </summary>
        float CalculateEPCGCpPlus3()
        {
            const int Normal_Coeff = 2;
            const int Tornado_Coeff = 4;

            float fNormal = _arrFigure68Zone3_Area[5, Normal_Coeff];
            int iNormalCoeffIndex = Convert.ToInt32(_arrFigure68Zone3_Area[0, Normal_Coeff]);

            float fTornado = _arrFigure68Zone3_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone3_Area[0, Tornado_Coeff]);

            float fB394_Next = GlobalData._GlobalReport.GetVLookupValue(B393, _arrFigure68Zone3_Area, iNormalCoeffIndex, 2);
            float fB394 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrFigure68Zone3_Area, iNormalCoeffIndex, 2);
            float fNormalLinear = (B391) >= 1000 ? fNormal : ((fB394_Next - fB394) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392))) * (GlobalData._GlobalReport.GetLog(B391) - GlobalData._GlobalReport.GetLog(B392)) + fB394;

            float fTornado_Next = GlobalData._GlobalReport.GetVLookupValue(B393, _arrFigure68Zone3_Area, iTornadoCoeffIndex, 2);
            float fTornado_Current = GlobalData._GlobalReport.GetVLookupValue(B392, _arrFigure68Zone3_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B391) >= 1000 ? fTornado : ((fTornado_Next - fTornado_Current) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392))) * (GlobalData._GlobalReport.GetLog(B391) - GlobalData._GlobalReport.GetLog(B392)) + fTornado_Current;

            float pEPCGCpPlus = RoofAngle <= 10 ? -1 : RoofAngle <= 27 ? fNormalLinear : fTornadoLinear;

            return pEPCGCpPlus;
        }
        /// <summary>
        /// Zone 4 plus coefficient from column 1 of its table, with no roof-angle choice and no -1
        /// marker; areas of 10000 or more take 0.6 from row 5. For example, if an area of 100 lies
        /// between 20 and 500, the GetLog fraction is log 5 / log 25 = 0.5, so the result is 0.9 -
        /// 0.3 × 0.5 = 0.75.
        /// </summary>
        float CalculateEPCGCpPlus4()
        {
            const int Tornado_Coeff = 1;

            float fTornado = _arrFigure68Zone4_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone4_Area[0, Tornado_Coeff]);

            float fB344_Next = GlobalData._GlobalReport.GetVLookupValue(B343, _arrFigure68Zone4_Area, iTornadoCoeffIndex, 2);
            float fB344 = GlobalData._GlobalReport.GetVLookupValue(B342, _arrFigure68Zone4_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B341) >= 10000 ? fTornado : ((fB344_Next - fB344) / (GlobalData._GlobalReport.GetLog(B343) - GlobalData._GlobalReport.GetLog(B342))) * (GlobalData._GlobalReport.GetLog(B341) - GlobalData._GlobalReport.GetLog(B342)) + fB344;

            return fTornadoLinear;
        }
        /// <summary>
        /// Zone 5 plus coefficient, using the same steps as zone 4 on the zone 5 table. Its column
        /// 1 holds the same values as zone 4's.
        /// </summary>
        float CalculateEPCGCpPlus5()
        {
            const int Tornado_Coeff = 1;

            float fTornado = _arrFigure68Zone5_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone5_Area[0, Tornado_Coeff]);

            float fB356_Next = GlobalData._GlobalReport.GetVLookupValue(B355, _arrFigure68Zone5_Area, iTornadoCoeffIndex, 2);
            float fB356 = GlobalData._GlobalReport.GetVLookupValue(B354, _arrFigure68Zone5_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B353) >= 10000 ? fTornado : ((fB356_Next - fB356) / (GlobalData._GlobalReport.GetLog(B355) - GlobalData._GlobalReport.GetLog(B354))) * (GlobalData._GlobalReport.GetLog(B353) - GlobalData._GlobalReport.GetLog(B354)) + fB356;

            return fTornadoLinear;
        }

        /// <summary>
        /// Zone 1 minus coefficient. Three candidates from columns 1, 3 and 5 are each interpolated
        /// the same way, and the roof angle picks one: 10 or less uses column 1, up to 27 column 3,
        /// and above 27 column 5. For an area of 1000 or more, angle 5 gives -0.9, angle 20 gives
        /// -0.9 and angle 30 gives -0.8.
        /// </summary>
        float CalculateEPCGCpMinus1()
        {
            const int Normal_Coeff = 1;
            const int Tornado_Coeff = 3;
            const int Tornado_Coeff2 = 5;

            // fTornado holds the row 5 value of column 1 here, not of column 4.
            float fTornado = _arrFigure68Zone1_Area[5, Normal_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone1_Area[0, Normal_Coeff]);

            float fB370_Next = GlobalData._GlobalReport.GetVLookupValue(B369, _arrFigure68Zone1_Area, iTornadoCoeffIndex, 2);
            float fB370 = GlobalData._GlobalReport.GetVLookupValue(B368, _arrFigure68Zone1_Area, iTornadoCoeffIndex, 2);
            float fNormalLinear = (B367) >= 1000 ? fTornado : ((fB370_Next - fB370) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368))) * (GlobalData._GlobalReport.GetLog(B367) - GlobalData._GlobalReport.GetLog(B368)) + fB370;

            // fB372 is the row 5 value of column 3, used directly for areas of 1000 or more.
            float fB372 = _arrFigure68Zone1_Area[5, Tornado_Coeff];
            int iB372_Index = Convert.ToInt32(_arrFigure68Zone1_Area[0, Tornado_Coeff]);
            float fB372_Next = GlobalData._GlobalReport.GetVLookupValue(B369, _arrFigure68Zone1_Area, iB372_Index, 2);
            float fB372_Current = GlobalData._GlobalReport.GetVLookupValue(B368, _arrFigure68Zone1_Area, iB372_Index, 2);
            float fTornadoLinear = (B367) >= 1000 ? fB372 : ((fB372_Next - fB372_Current) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368))) * (GlobalData._GlobalReport.GetLog(B367) - GlobalData._GlobalReport.GetLog(B368)) + fB372_Current;


            // Column 5 is the third candidate, used only for roof angles above 27.
            float fB370_Diff = _arrFigure68Zone1_Area[5, Tornado_Coeff2];
            int fB370_Diff_Index = Convert.ToInt32(_arrFigure68Zone1_Area[0, Tornado_Coeff2]);
            float fB370_Next_Diff = GlobalData._GlobalReport.GetVLookupValue(B369, _arrFigure68Zone1_Area, fB370_Diff_Index, 2);
            float fB370_Diff_New = GlobalData._GlobalReport.GetVLookupValue(B368, _arrFigure68Zone1_Area, fB370_Diff_Index, 2);
            float fB370_Diff_Linear = B367 >= 1000 ? fB370_Diff : ((fB370_Next_Diff - fB370_Diff_New) / (GlobalData._GlobalReport.GetLog(B369) - GlobalData._GlobalReport.GetLog(B368))) * (GlobalData._GlobalReport.GetLog(B367) - GlobalData._GlobalReport.GetLog(B368)) + fB370_Diff_New;

            float pEPCGCpEMinus = RoofAngle <= 10 ? fNormalLinear : RoofAngle <= 27 ? fTornadoLinear : fB370_Diff_Linear;

            return pEPCGCpEMinus;
        }
        /// <summary>
        /// Zone 2 minus coefficient, using the same three-column choice on the zone 2 table. For an
        /// area of 1000 or more it gives -1.6 for angles up to 10, -1.2 up to 27 and -1 above.
        /// </summary>
        float CalculateEPCGCpMinus2()
        {
            const int Normal_Coeff = 1;
            const int Tornado_Coeff = 3;
            const int Tornado_Coeff2 = 5;

            float fTornado = _arrFigure68Zone2_Area[5, Normal_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone2_Area[0, Normal_Coeff]);

            float fB382_Next = GlobalData._GlobalReport.GetVLookupValue(B381, _arrFigure68Zone2_Area, iTornadoCoeffIndex, 2);
            float fB382 = GlobalData._GlobalReport.GetVLookupValue(B380, _arrFigure68Zone2_Area, iTornadoCoeffIndex, 2);
            float fNormalLinear = (B379) >= 1000 ? fTornado : ((fB382_Next - fB382) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380))) * (GlobalData._GlobalReport.GetLog(B379) - GlobalData._GlobalReport.GetLog(B380)) + fB382;

            float fB383 = _arrFigure68Zone2_Area[5, Tornado_Coeff];
            int iB383_Index = Convert.ToInt32(_arrFigure68Zone2_Area[0, Tornado_Coeff]);
            float fB383_Next = GlobalData._GlobalReport.GetVLookupValue(B381, _arrFigure68Zone2_Area, iB383_Index, 2);
            float fB383_Current = GlobalData._GlobalReport.GetVLookupValue(B380, _arrFigure68Zone2_Area, iB383_Index, 2);
            float fTornadoLinear = (B379) >= 1000 ? fB383 : ((fB383_Next - fB383_Current) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380))) * (GlobalData._GlobalReport.GetLog(B379) - GlobalData._GlobalReport.GetLog(B380)) + fB383_Current;


            float fB381_Diff = _arrFigure68Zone2_Area[5, Tornado_Coeff2];
            int fB381_Diff_Index = Convert.ToInt32(_arrFigure68Zone2_Area[0, Tornado_Coeff2]);
            float fB381_Next_Diff = GlobalData._GlobalReport.GetVLookupValue(B381, _arrFigure68Zone2_Area, fB381_Diff_Index, 2);
            float fB381_Diff_New = GlobalData._GlobalReport.GetVLookupValue(B380, _arrFigure68Zone2_Area, fB381_Diff_Index, 2);
            float fB381_Diff_Linear = B379 >= 1000 ? fB381_Diff : ((fB381_Next_Diff - fB381_Diff_New) / (GlobalData._GlobalReport.GetLog(B381) - GlobalData._GlobalReport.GetLog(B380))) * (GlobalData._GlobalReport.GetLog(B379) - GlobalData._GlobalReport.GetLog(B380)) + fB381_Diff_New;

            float pEPCGCpEMinus = RoofAngle <= 10 ? fNormalLinear : RoofAngle <= 27 ? fTornadoLinear : fB381_Diff_Linear;

            return pEPCGCpEMinus;
        }
        /// <summary>
        /// Zone 3 minus coefficient. It uses the same three-column choice, then applies an
        /// override: when the roof angle is 10 or less and the floored parapet height is 3 or more,
        /// the zone 2 result is returned instead.
        /// </summary>
        float CalculateEPCGCpMinus3()
        {
            const int Normal_Coeff = 1;
            const int Tornado_Coeff = 3;
            const int Tornado_Coeff2 = 5;

            float fTornado = _arrFigure68Zone3_Area[5, Normal_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone3_Area[0, Normal_Coeff]);
            float fB394_Next = GlobalData._GlobalReport.GetVLookupValue(B393, _arrFigure68Zone3_Area, iTornadoCoeffIndex, 2);
            float fB394 = GlobalData._GlobalReport.GetVLookupValue(B392, _arrFigure68Zone3_Area, iTornadoCoeffIndex, 2);
            float fNormalLinear = (B391) >= 1000 ? fTornado : ((fB394_Next - fB394) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392))) * (GlobalData._GlobalReport.GetLog(B391) - GlobalData._GlobalReport.GetLog(B392)) + fB394;

            float fB395 = _arrFigure68Zone3_Area[5, Tornado_Coeff];
            int iB395_Index = Convert.ToInt32(_arrFigure68Zone3_Area[0, Tornado_Coeff]);
            float fB395_Next = GlobalData._GlobalReport.GetVLookupValue(B393, _arrFigure68Zone3_Area, iB395_Index, 2);
            float fB395_Current = GlobalData._GlobalReport.GetVLookupValue(B392, _arrFigure68Zone3_Area, iB395_Index, 2);
            float fTornadoLinear = (B391) >= 1000 ? fB395 : ((fB395_Next - fB395_Current) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392))) * (GlobalData._GlobalReport.GetLog(B391) - GlobalData._GlobalReport.GetLog(B392)) + fB395_Current;


            float fB393_Diff = _arrFigure68Zone3_Area[5, Tornado_Coeff2];
            int fB393_Diff_Index = Convert.ToInt32(_arrFigure68Zone3_Area[0, Tornado_Coeff2]);
            float fB393_Next_Diff = GlobalData._GlobalReport.GetVLookupValue(B393, _arrFigure68Zone3_Area, fB393_Diff_Index, 2);
            float fB393_Diff_New = GlobalData._GlobalReport.GetVLookupValue(B392, _arrFigure68Zone3_Area, fB393_Diff_Index, 2);
            float fB393_Diff_Linear = B391 >= 1000 ? fB393_Diff : ((fB393_Next_Diff - fB393_Diff_New) / (GlobalData._GlobalReport.GetLog(B393) - GlobalData._GlobalReport.GetLog(B392))) * (GlobalData._GlobalReport.GetLog(B391) - GlobalData._GlobalReport.GetLog(B392)) + fB393_Diff_New;

            float pEPCGCpEMinus = RoofAngle <= 10 ? fNormalLinear : RoofAngle <= 27 ? fTornadoLinear : fB393_Diff_Linear;
            // EPCGCpMinus2 is read from the field, so it holds the zone 2 value only if
            // CalculateEPCGCpMinus2 has already run in this CalculateFieldsValue call. Called
            // earlier, this method would return 0 or a previous run's value.
            if (RoofAngle <= 10 && ParapetHeight >= 3)
            {
                pEPCGCpEMinus = EPCGCpMinus2;
            }

            return pEPCGCpEMinus;
        }
        /// <summary>
        /// Zone 4 minus coefficient from column 2, with no roof-angle choice; row 5 gives -0.7 for
        /// areas of 10000 or more.
        /// </summary>
        float CalculateEPCGCpMinus4()
        {
            const int Tornado_Coeff = 2;

            float fTornado = _arrFigure68Zone4_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone4_Area[0, Tornado_Coeff]);

            float fB344_Next = GlobalData._GlobalReport.GetVLookupValue(B343, _arrFigure68Zone4_Area, iTornadoCoeffIndex, 2);
            float fB344 = GlobalData._GlobalReport.GetVLookupValue(B342, _arrFigure68Zone4_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B341) >= 10000 ? fTornado : ((fB344_Next - fB344) / (GlobalData._GlobalReport.GetLog(B343) - GlobalData._GlobalReport.GetLog(B342))) * (GlobalData._GlobalReport.GetLog(B341) - GlobalData._GlobalReport.GetLog(B342)) + fB344;

            return fTornadoLinear;
        }
        /// <summary>
        /// Zone 5 minus coefficient from column 2; row 5 gives -1 for areas of 10000 or more.
        /// </summary>
        float CalculateEPCGCpMinus5()
        {
            const int Tornado_Coeff = 2;

            float fTornado = _arrFigure68Zone5_Area[5, Tornado_Coeff];
            int iTornadoCoeffIndex = Convert.ToInt32(_arrFigure68Zone5_Area[0, Tornado_Coeff]);

            float fB356_Next = GlobalData._GlobalReport.GetVLookupValue(B355, _arrFigure68Zone5_Area, iTornadoCoeffIndex, 2);
            float fB356 = GlobalData._GlobalReport.GetVLookupValue(B354, _arrFigure68Zone5_Area, iTornadoCoeffIndex, 2);
            float fTornadoLinear = (B353) >= 10000 ? fTornado : ((fB356_Next - fB356) / (GlobalData._GlobalReport.GetLog(B355) - GlobalData._GlobalReport.GetLog(B354))) * (GlobalData._GlobalReport.GetLog(B353) - GlobalData._GlobalReport.GetLog(B354)) + fB356;

            return fTornadoLinear;
        }

        /// <summary>
        /// Design pressure for the positive internal case: qh × GCp − qi+ × GcpiPlus1, with qi+
        /// taken from EPCQiPlus_qh. A nonzero result smaller in size than MinPressure is raised to
        /// MinPressure with its sign kept; exactly zero stays zero because Math.Sign(0) is 0.
        /// Example with qh 20, qi+ 20, GCp -0.9 and GCpi 0.18: -18 - 3.6 = -21.6. The result is
        /// returned as text with two decimals.
        /// </summary>
        string CalculateDWPPPlusValue(float EPCGCpValue)
        {
            float p;
            float lQh = GlobalData._GlobalReportAP.Qh;
            float lGCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
            float lMinPressure = GlobalData._GlobalReport.MinPressure;


            // The comparison is strict, so a result whose size equals MinPressure is kept as is;
            // that is the same number the floor would give.
            if (Math.Abs((lQh) * EPCGCpValue - EPCQiPlus_qh * lGCpiPlus) < lMinPressure)
            { p = Math.Sign(((lQh) * EPCGCpValue) - EPCQiPlus_qh * lGCpiPlus) * lMinPressure; }
            else
            { p = (lQh) * EPCGCpValue - EPCQiPlus_qh * lGCpiPlus; }
            return p.ToString("N2");
        }
        /// <summary>
        /// Design pressure for the negative internal case: qh × GCp − qh × GcpiMinus1, so qh is
        /// used in both terms. The same MinPressure floor applies, compared with &lt;=. Example
        /// with qh 20, GCp -0.9 and GCpi -0.18: -18 + 3.6 = -14.4, which becomes -16 if MinPressure
        /// is 16.
        /// </summary>
        string CalculateDWPPMinusValue(float EPCGCpValue)
        {
            float p;
            float lQh = GlobalData._GlobalReportAP.Qh;
            float lGCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
            float lMinPressure = GlobalData._GlobalReport.MinPressure;

            if (Math.Abs((lQh) * EPCGCpValue - lQh * lGCpiMinus) <= lMinPressure)
            { p = Math.Sign(((lQh) * EPCGCpValue) - lQh * lGCpiMinus) * lMinPressure; }
            else
            { p = (lQh) * EPCGCpValue - lQh * lGCpiMinus; }
            return p.ToString("N2");
        }

        /// <summary>
        /// Kz for the upper bound of a height interval. Two values are formed: pKz at the height
        /// floored to 15, and pKzMax at the height floored to 100, 30 or 15 for exposure categories
        /// A, B and any other. The AP_DE_optSysTyp index decides which is returned: 1 returns
        /// pKzMax and any other index returns pKz. For example, in category B at height 20, pKz
        /// uses 20 and pKzMax uses 30.
        /// </summary>
        float CalculateDWWPKz(float heightInterval)
        {
            int pSysTyp = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_DE_optSysTyp);
            // The category is compared as text, so only an exact "A" or "B" gets its own floor;
            // anything else uses 15.
            string category = GlobalData._GlobalReportAP.ExpCategory.ToString();
            float p_maxHeight;
            if (category == "A")
            {
                p_maxHeight = heightInterval < 100 ? 100 : heightInterval;
            }
            else if (category == "B")
            {
                p_maxHeight = heightInterval < 30 ? 30 : heightInterval;
            }
            else
            {
                p_maxHeight = heightInterval < 15 ? 15 : heightInterval;
            }

            // Both values use 2.01 × (h / Zg)^(2 / Alpha), the same formula as Kz in
            // CalculateFieldsValue.
            float pKzMax = Convert.ToSingle(2.01 * Math.Pow(Convert.ToDouble(p_maxHeight / GlobalData._GlobalReportAP.Zg), Convert.ToDouble(2 / GlobalData._GlobalReportAP.Alpha)));
            float pKz = Convert.ToSingle(2.01 * Math.Pow(Convert.ToDouble((heightInterval < 15 ? 15 : heightInterval) / GlobalData._GlobalReportAP.Zg), Convert.ToDouble(2 / GlobalData._GlobalReportAP.Alpha)));
            if (pSysTyp != 1)
            {
                return Convert.ToSingle(pKz);
            }
            else
            {
                return Convert.ToSingle(pKzMax);
            }
        }
        /// <summary>
        /// q at one height: Constant × Kz × Kzth × Kd × V² × I × UnitPressureValue. This is the
        /// same product as the qi+ formulas in CalculateFieldsValue, with the interval's Kz.
        /// </summary>
        float CalculateDWWPQ_qz(float pKz)
        {
            return GlobalData._GlobalReportAP.Constant * pKz * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), 2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;
        }
        /// <summary>
        /// Same choice as in CalculateFieldsValue: the first velocity-pressure option returns qh
        /// from GlobalData. Otherwise the product uses the Kz field, so CalculateFieldsValue must
        /// have run first.
        /// </summary>
        float CalculateDWWPQiPlus_qh()
        {
            if (Convert.ToBoolean(GlobalData.F617_optVelocityPressure[0].IsChecked))
            {
                return GlobalData._GlobalReportAP.Qh;
            }
            else
            {
                return GlobalData._GlobalReportAP.Constant * Kz * GlobalData._GlobalReportAP.Kzth * GlobalData._GlobalReportAP.Kd * Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), 2)) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue;
            }
        }
        /// <summary>
        /// Windward pressure for the positive internal case: the interval's q times the zone's plus
        /// coefficient, less an internal term built with GcpiPlus1. A small nonzero result is
        /// raised to MinPressure in size with its sign kept, and the result is returned as text
        /// with two decimals.
        /// </summary>
        string CalculateDWWPPPlusValue(float pQ_qz, float pQiPlus_qh, float pEPCGCpPlus)
        {
            float p;
            float lGCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
            float lMinPressure = GlobalData._GlobalReport.MinPressure;

            if (Math.Abs(pQ_qz * pEPCGCpPlus - pQiPlus_qh * lGCpiPlus) < lMinPressure)
            { p = Math.Sign(pQ_qz * pEPCGCpPlus - EPCQiPlus_qh * lGCpiPlus) * lMinPressure; }
            else
            { p = pQ_qz * pEPCGCpPlus - EPCQiPlus_qh * lGCpiPlus; }
            return p.ToString("N2");
        }
        /// <summary>
        /// Windward pressure for the negative internal case: q × GCp − qh × GcpiMinus1, so the
        /// internal term uses qh at every height. The same MinPressure floor applies, compared with
        /// &lt;=. Example with q 15, GCp 0.6, qh 20 and GCpi -0.18: 9 + 3.6 = 12.6.
        /// </summary>
        string CalculateDWWPPMinusValue(float pQ_qz, float pEPCGCpPlus)
        {
            float p;
            float lQh = GlobalData._GlobalReportAP.Qh;
            float lGCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
            float lMinPressure = GlobalData._GlobalReport.MinPressure;

            if (Math.Abs(pQ_qz * pEPCGCpPlus - lQh * lGCpiMinus) <= lMinPressure)
            { p = Math.Sign(pQ_qz * pEPCGCpPlus - lQh * lGCpiMinus) * lMinPressure; }
            else
            { p = pQ_qz * pEPCGCpPlus - lQh * lGCpiMinus; }
            return p.ToString("N2");
        }

        #endregion


    }
}
