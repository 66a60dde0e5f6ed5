namespace WindAnalysis.Report.Fig30_4_6 
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Reporting.WinForms;
    using WindAnalysis.Report.FigInternal_Pressure;
    using WindAnalysis.Report.JobInformation;
    using WindAnalysis.WAnalysis;
    using WindAnalysis.Report.Topogarphy_SubReport;
    using WindAnalysis.Report;
    using System.Windows.Controls;

    /// <summary>
    /// Summary description for Fig30_4_6.
    /// </summary>
    public class Fig30_4_6 : IReport
    {
        #region Private Member Variables

        float MinPressue;
        float RoofAngle;
        float Figure67BZone1;
        float Figure67BZone2;
        float Figure67BZone3;
        float Figure65AZone4;
        float Figure65AZone5;

        string ParapetKpt = "0";
        string Page3_B18 = "";
        
        float E12_local;
        float F12_local;

        float PIPKp;
        float PIPQp;

        float EPCGCpPlus1;
        float EPCGCpPlus2;
        float EPCGCpPlus3;
        float EPCGCpPlus4;
        float EPCGCpPlus5;
        float EPCGCpPlus6;

        float EPCGCpMinus1;
        float EPCGCpMinus2;
        float EPCGCpMinus3;
        float EPCGCpMinus4;
        float EPCGCpMinus5;
        float EPCGCpMinus6;

        float[,] _arrGCPZone1_Area = new float[,]{{1, 2, 3, 4, 5, 6, 7},  {1, 0.3f, -1.0f, 0.5f, -0.9f, 0.7f, -2.2f}, {10, 0.3f, -1.0f, 0.5f, -0.9f, 0.7f, -2.2f}, {100, 0.2f, -0.9f, 0.3f, -0.8f, 0.5234f, -1.514f}, {500, 0.2f, -0.9f, 0.3f, -0.8f, 0.4f, -1.1f}, {1000, 0.2f, -0.9f, 0.3f, -0.9f, 0.4f, -1.1f}};
        float[,] _arrGCPZone2_Area = new float[,]{{1, 2, 3, 4, 5, 6, 7},  {1, 0.3f, -1.8f, 0.5f, -1.7f, 1.1f, -3.2f}, {10, 0.3f, -1.8f, 0.5f, -1.7f, 1.1f, -3.2f}, {100, 0.2f, -1.1f, 0.3f, -1.2f, 0.8f, -2.25f}, {500, 0.2f, -1.1f, 0.3f, -1.2f, 0.8f, -1.6f}, {1000, 0.2f, -1.1f, 0.3f, -1.2f, 0.8f, -1.6f}};
        float[,] _arrGCPZone3_Area = new float[,]{{1, 2, 3, 4, 5, 6, 7, 8},  {1, 0.3f, -2.8f, 0.5f, -2.6f, 0.8f, -2.6f, -4.1f}, {10, 0.3f, -2.8f, 0.5f, -2.6f, 0.8f, -2.6f, -4.1f}, {100, 0.2f, -1.1f, 0.3f, -2.0f, 0.7f, -2.6f, -3.7f}, {500, 0.2f, -1.1f, 0.3f, -2.0f, 0.7f, -1.9f, -2.1f}, {1000, 0.2f, -1.1f, 0.3f, -2.0f, 0.7f, -1.9f, -2.1f}};
        float[,] _arrGCPZone4_Area = new float[,] {{1, 1, -1.1f}, {10, 1, -1.1f}, {500, 0.7f, -0.8f}, {1000, 0.7f, -0.8f}, {10000, 0.7f, -0.8f}};
        float[,] _arrGCPZone5_Area = new float[,] {{1, 1, -1.4f}, {10, 1, -1.4f}, {500, 0.7f, -0.8f}, {1000, 0.7f, -0.8f}, {10000, 0.7f, -0.8f}};

        float B302;
        float B314;
        float B327;
        float ParapetElevation;
        float ParapetGCpiPlus;
        float ParapetGCpiMinus;
        int EnclosureClassificationSelectedIndex;


        float D325; 
        int D320;
        float F325;
        int F320;

        int B159Index_B153_B157;
        int B147Index_B141_B145;
        int B302Index_B296_B300;
        int B314Index_B321_B325;
        int B327Index_B321_B325;

        float B147;
        float B149;
        float B148;
        float B159;
        float B161;
        float B160;

        float C149;
        float C148;
        float C147;
        float C161;
        float C160;
        float C159;

        float D149;
        float D148;
        float D147;
        float D161;
        float D160;
        float D159;

        float B304;
        float B303;
        float B316;
        float B315;
        float B329;
        float B328;

        float D329;
        float D328;
        float D327;
        float F329;
        float F328;
        float F327;


        List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        List<Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields> objFig30_4_6_SubReport_ExternalPressureCoefficient;
        List<Fig30_4_6_SubReport_DesignWindPressure_Fields> objFig30_4_6_SubReport_DesignWindPressure_Fields;
        List<Fig30_4_6_SubReport_ParapetTable1_Fields> objFig30_4_6_SubReport_ParapetTable1_Fields;
        List<Fig30_4_6_SubReport_ParapetTable2_Fields> objFig30_4_6_SubReport_ParapetTable2_Fields;
        #endregion

        #region IReport Members
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_4_6.Fig30_4_6.rdlc";

            CalculateFieldsValue();

            #region Initialize Report Parameter
            WindAnalysis.Report.Fig30_4_6.Fig30_4_6_Report_Parameters objReportParameter = new Fig30_4_6_Report_Parameters();
            ReportParameter rptParam_expCategory = new ReportParameter("expCategory", objReportParameter.ExposureCategory.ToString());
            ReportParameter rptParam_exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParameter.ExposureCategoryConstant.ToString());
            ReportParameter rptParam_alpha = new ReportParameter("alpha", objReportParameter.Alpha.ToString());
            ReportParameter rptParam_zg = new ReportParameter("zg", objReportParameter.Zg.ToString());
            ReportParameter rptParam_basicWindSpeed = new ReportParameter("basicWindSpeed", objReportParameter.BasicWindSpeed.ToString());
            ReportParameter rptParam_category = new ReportParameter("category", objReportParameter.Category.ToString());
            ReportParameter rptParam_meanRoofHeight = new ReportParameter("meanRoofHeight", objReportParameter.MeanRoofHeight.ToString());
            ReportParameter rptParam_airDensity = new ReportParameter("airDensity", objReportParameter.AirDensity.ToString());
            ReportParameter rptParam_constant = new ReportParameter("constant", objReportParameter.Constant.ToString());
            ReportParameter rptParam_kh = new ReportParameter("kh", objReportParameter.Kh.ToString());
            ReportParameter rptParam_kd = new ReportParameter("kd", objReportParameter.Kd.ToString());
            ReportParameter rptParam_qh = new ReportParameter("qh", objReportParameter.qh.ToString());
            ReportParameter rptParam_meanSeaLevel = new ReportParameter("meanSeaLevel", objReportParameter.MeanSeaLevel.ToString());
            ReportParameter rptParam_kzth = new ReportParameter("kzth", objReportParameter.Kzth.ToString());
            ReportParameter rptParam_topography = new ReportParameter("topography", objReportParameter.Topography.ToString());
            ReportParameter rptParam_unitLabel = new ReportParameter("unitLabel", objReportParameter.UnitLabel.ToString());
            ReportParameter rptParam_Page1_B9 = new ReportParameter("ParapetElevation", objReportParameter.ParapetElevation);
            ReportParameter rptParam_Page1_B10 = new ReportParameter("HasParapet", objReportParameter.HasParapet);
            ReportParameter rptParam_EnclosureClassification = new ReportParameter("EnclosureClassification", GlobalData._GlobalReportAP.GetParapetEnclosureClassification(this.EnclosureClassificationSelectedIndex));

            ReportParameter rptParam_GCpiPlus = new ReportParameter("ParapetGCpiPlus", ParapetGCpiPlus.ToString("N2"));
            ReportParameter rptParam_GCpiMinus = new ReportParameter("ParapetGCpiMinus", ParapetGCpiMinus.ToString("N2"));


            AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
            ReportParameter rptParam_Lh = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter rptParam_H = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter rptParam_Hlh = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter rptParam_K1 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter rptParam_X = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter rptParam_Xlh = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter rptParam_K2 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter rptParam_Zlh = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh.ToString("N2"));
            ReportParameter rptParam_K3h = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));

            ReportParameter rptParam_K2Label = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);

            ReportParameter rptParam_Page2_C49 = new ReportParameter("Aog_label", GlobalData._GlobalReportAP.Aog_label);
            ReportParameter rptParam_Page2_C54 = new ReportParameter("Vi_label", GlobalData._GlobalReportAP.Vi_label);
            ReportParameter rptParam_Aog = new ReportParameter("Aog", GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter rptParam_Vi = new ReportParameter("Vi", GlobalData._GlobalReportAP.Vi.ToString("N0"));

            ReportParameter rptPara_Page2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter rptPara_Page2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);

            ReportParameter rptParam_Page3_B18 = new ReportParameter("Page3_B18", Page3_B18);


            JobInformation objJobInformation = new JobInformation();
            ReportParameter rptParam_companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter rptParam_project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter rptParam_subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter rptParam_location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter rptParam_file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter rptParam_date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter rptParam_eng = new ReportParameter("eng", objJobInformation.Engg.ToString());
            ReportParameter rptParam_Table_1_2_Zone_Qh = new ReportParameter("equalTo", "=");

            objReportParameter = null;

            #endregion

            #region Page[1]
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] {rptParam_expCategory,
                                                                                rptParam_exposureCategoryConstant,
                                                                                rptParam_alpha,
                                                                                rptParam_zg,
                                                                                rptParam_basicWindSpeed,
                                                                                rptParam_category,
                                                                                rptParam_meanRoofHeight,
                                                                                rptParam_airDensity,
                                                                                rptParam_constant,
                                                                                rptParam_kh,
                                                                                rptParam_kd,
                                                                                rptParam_qh,
                                                                                rptParam_meanSeaLevel,
                                                                                rptParam_kzth,
                                                                                rptParam_topography,
                                                                                rptParam_unitLabel,
                                                                                rptParam_Page1_B9,
                                                                                rptParam_Page1_B10,
                                                                                rptParam_EnclosureClassification,
                                                                                rptParam_GCpiPlus,
                                                                                rptParam_GCpiMinus,
                                                                                rptParam_Lh,
                                                                                rptParam_H,
                                                                                rptParam_Hlh,
                                                                                rptParam_K1,
                                                                                rptParam_X,
                                                                                rptParam_Xlh,
                                                                                rptParam_K2,
                                                                                rptParam_Zlh,
                                                                                rptParam_K3h,
                                                                                rptParam_K2Label,
                                                                                rptPara_Page2_F48,
                                                                                rptPara_Page2_F49,
                                                                                rptParam_Page2_C49,
                                                                                rptParam_Page2_C54,
                                                                                rptParam_Aog,
                                                                                rptParam_Vi,
                                                                                rptParam_Page3_B18,
                                                                                rptParam_Table_1_2_Zone_Qh,
                                                                                rptParam_companyName,
                                                                                rptParam_project,
                                                                                rptParam_subject,
                                                                                rptParam_location,
                                                                                rptParam_file,
                                                                                rptParam_date,
                                                                                rptParam_eng
                                                                                });
            #endregion
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(this.LocalReport_SubreportProcessing);

            FigInternal_Pressure objInternalPressure = new FigInternal_Pressure();
            this.objSubReport_InternalPressureCoefficient_Fields = objInternalPressure.GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();
            this.objFig30_4_6_SubReport_ExternalPressureCoefficient = GetFig30_4_6_SubReport_ExternalPressureCoefficient_Fields();
            this.objFig30_4_6_SubReport_DesignWindPressure_Fields = GetFig30_4_6_SubReport_DesignWindPressure_Fields();
            this.objFig30_4_6_SubReport_ParapetTable1_Fields = GetFig30_4_6_SubReport_ParapetTable1_Fields();
            this.objFig30_4_6_SubReport_ParapetTable2_Fields = GetFig30_4_6_SubReport_ParapetTable2_Fields();
            objInternalPressure = null;
        }
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", this.objSubReport_InternalPressureCoefficient_Fields));
                return;
            }
            if (e.ReportPath.Contains("Fig30_4_6_Page3"))
            {
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", this.objFig30_4_6_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", this.objFig30_4_6_SubReport_DesignWindPressure_Fields));
                return;
            }
            if (e.ReportPath.Contains("Fig30_4_6_Page4"))
            {
                e.DataSources.Add(new ReportDataSource("ParapetTable1", this.objFig30_4_6_SubReport_ParapetTable1_Fields));
                e.DataSources.Add(new ReportDataSource("ParapetTable2", this.objFig30_4_6_SubReport_ParapetTable2_Fields));
            }
        }

        #region SubReports Data

        private List<Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields> GetFig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields> objReturn = new List<Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields>();

                objReturn.Add(new Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
                { Zone = "1", Area = this.Figure67BZone1.ToString("N2"), Angle = this.RoofAngle.ToString("N2"), GCpPlus = this.EPCGCpPlus1.ToString("N2"), GCpMinus = this.EPCGCpMinus1.ToString("N2") });
                objReturn.Add(new Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
                { Zone = "2", Area = this.Figure67BZone2.ToString("N2"), Angle = this.RoofAngle.ToString("N2"), GCpPlus = this.EPCGCpPlus2.ToString("N2"), GCpMinus = this.EPCGCpMinus2.ToString("N2") });
                objReturn.Add(new Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
                { Zone = "3-Span BCD", Area = this.Figure67BZone3.ToString("N2"), Angle = this.RoofAngle.ToString("N2"), GCpPlus = this.EPCGCpPlus3.ToString("N2"), GCpMinus = this.EPCGCpMinus3.ToString("N2") });
                objReturn.Add(new Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
                { Zone = "3-Span A", Area = this.Figure67BZone3.ToString("N2"), Angle = this.RoofAngle.ToString("N2"), GCpPlus = this.EPCGCpPlus4.ToString("N2"), GCpMinus = this.EPCGCpMinus4.ToString("N2") });
                objReturn.Add(new Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
                { Zone = "4", Area = this.Figure65AZone4.ToString("N2"), Angle = "All", GCpPlus = this.EPCGCpPlus5.ToString("N2"), GCpMinus = this.EPCGCpMinus5.ToString("N2") });
                objReturn.Add(new Fig30_4_6_SubReport_ExternalPressureCoefficient_Fields()
                { Zone = "5", Area = this.Figure65AZone5.ToString("N2"), Angle = "All", GCpPlus = this.EPCGCpPlus6.ToString("N2"), GCpMinus = this.EPCGCpMinus6.ToString("N2") });


                return objReturn;
            }
            catch
            {
                return null;
            }
        }

        // Chapter 30 
        private List<Fig30_4_6_SubReport_DesignWindPressure_Fields> GetFig30_4_6_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                string CalP1Plus1 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(this.EPCGCpPlus1);
                string CalP1Plus2 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(this.EPCGCpPlus2);
                string CalP1Plus3 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(this.EPCGCpPlus3);
                string CalP1Plus4 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(this.EPCGCpPlus4);
                string CalP1Plus5 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(this.EPCGCpPlus5);
                string CalP1Plus6 = GlobalData._GlobalReportAP.CalculateDWPP1PlusValue(this.EPCGCpPlus6);

                string CalP2Plus1 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(this.EPCGCpPlus1);
                string CalP2Plus2 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(this.EPCGCpPlus2);
                string CalP2Plus3 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(this.EPCGCpPlus3);
                string CalP2Plus4 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(this.EPCGCpPlus4);
                string CalP2Plus5 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(this.EPCGCpPlus5);
                string CalP2Plus6 = GlobalData._GlobalReportAP.CalculateDWPP2PlusValue(this.EPCGCpPlus6);

                string CalP1Minus1 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(this.EPCGCpMinus1);
                string CalP1Minus2 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(this.EPCGCpMinus2);
                string CalP1Minus3 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(this.EPCGCpMinus3);
                string CalP1Minus4 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(this.EPCGCpMinus4);
                string CalP1Minus5 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(this.EPCGCpMinus5);
                string CalP1Minus6 = GlobalData._GlobalReportAP.CalculateDWPP1MinusValue(this.EPCGCpMinus6);

                string CalP2Minus1 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(this.EPCGCpMinus1);
                string CalP2Minus2 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(this.EPCGCpMinus2);
                string CalP2Minus3 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(this.EPCGCpMinus3);
                string CalP2Minus4 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(this.EPCGCpMinus4);
                string CalP2Minus5 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(this.EPCGCpMinus5);
                string CalP2Minus6 = GlobalData._GlobalReportAP.CalculateDWPP2MinusValue(this.EPCGCpMinus6);

                string pz = GlobalData.QzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
                string pphi = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig30_4_6_SubReport_DesignWindPressure_Fields> objDesignWindPressure = new List<Fig30_4_6_SubReport_DesignWindPressure_Fields>();

                objDesignWindPressure.Add(new Fig30_4_6_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "1",
                    Qh = pz,
                    GCpPlus = this.EPCGCpPlus1.ToString("N2"),
                    GCpMinus = this.EPCGCpMinus1.ToString("N2"),
                    GCpiPlus = pphi,
                    GCpiMinus = GCpiMinus,
                    P1Plus = CalP1Plus1,
                    P2Plus = CalP2Plus1,
                    P1Minus = CalP1Minus1,
                    P2Minus = CalP2Minus1

                });
                objDesignWindPressure.Add(new Fig30_4_6_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "2",
                    Qh = pz,
                    GCpPlus = this.EPCGCpPlus2.ToString("N2"),
                    GCpMinus = this.EPCGCpMinus2.ToString("N2"),
                    GCpiPlus = pphi,
                    GCpiMinus = GCpiMinus,

                    P1Plus = CalP1Plus2,
                    P2Plus = CalP2Plus2,
                    P1Minus = CalP1Minus2,
                    P2Minus = CalP2Minus2
                });
                objDesignWindPressure.Add(new Fig30_4_6_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "3-Span BCD",
                    Qh = pz,
                    GCpPlus = this.EPCGCpPlus3.ToString("N2"),
                    GCpMinus = this.EPCGCpMinus3.ToString("N2"),
                    GCpiPlus = pphi,
                    GCpiMinus = GCpiMinus,
                    P1Plus = CalP1Plus3,
                    P2Plus = CalP2Plus3,
                    P1Minus = CalP1Minus3,
                    P2Minus = CalP2Minus3
                }
                    );
                objDesignWindPressure.Add(new Fig30_4_6_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "3-Span A",
                    Qh = pz,
                    GCpPlus = this.EPCGCpPlus4.ToString("N2"),
                    GCpMinus = this.EPCGCpMinus4.ToString("N2"),
                    GCpiPlus = pphi,
                    GCpiMinus = GCpiMinus,
                    P1Plus = CalP1Plus4,
                    P2Plus = CalP2Plus4,
                    P1Minus = CalP1Minus4,
                    P2Minus = CalP2Minus4
                }
                    );
                objDesignWindPressure.Add(new Fig30_4_6_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "4",
                    Qh = pz,
                    GCpPlus = this.EPCGCpPlus5.ToString("N2"),
                    GCpMinus = this.EPCGCpMinus5.ToString("N2"),
                    GCpiPlus = pphi,
                    GCpiMinus = GCpiMinus,
                    P1Plus = CalP1Plus5,
                    P2Plus = CalP2Plus5,
                    P1Minus = CalP1Minus5,
                    P2Minus = CalP2Minus5
                }
                    );

                objDesignWindPressure.Add(new Fig30_4_6_SubReport_DesignWindPressure_Fields()
                {
                    Zone = "5",
                    Qh = pz,
                    GCpPlus = this.EPCGCpPlus6.ToString("N2"),
                    GCpMinus = this.EPCGCpMinus6.ToString("N2"),
                    GCpiPlus = pphi,
                    GCpiMinus = GCpiMinus,
                    P1Plus = CalP1Plus6,
                    P2Plus = CalP2Plus6,
                    P1Minus = CalP1Minus6,
                    P2Minus = CalP2Minus6
                }
                    );

                return objDesignWindPressure;
            }
            catch
            {
                return null;
            }
        }

        // Chapter 30 
        private List<Fig30_4_6_SubReport_ParapetTable1_Fields> GetFig30_4_6_SubReport_ParapetTable1_Fields()
        {
            float P1Plus_p1 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpPlus5,this.ParapetGCpiPlus);
            float P1Plus_p1cor= GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpPlus6, this.ParapetGCpiPlus);
            float P1Plus_p2= GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpMinus2, this.ParapetGCpiPlus);
            float P1Plus_p2sa= GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp,this.EPCGCpMinus4, this.ParapetGCpiPlus);
            float P1Plus_p2sbcd= GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpMinus3, this.ParapetGCpiPlus);
            float P1Plus_p2cor = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpMinus5, this.ParapetGCpiPlus);

            float PMinus_p1= GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpPlus5, this.ParapetGCpiMinus);
            float PMinus_p1cor= GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpPlus6, this.ParapetGCpiMinus);
            float PMinus_p2= GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpMinus2, this.ParapetGCpiMinus);
            float PMinus_p2sa= GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpMinus4, this.ParapetGCpiMinus);
            float PMinus_p2sbcd= GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpMinus3, this.ParapetGCpiMinus);
            float PMinus_p2cor = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpMinus5, this.ParapetGCpiMinus);


            List<Fig30_4_6_SubReport_ParapetTable1_Fields> objReturn = new List<Fig30_4_6_SubReport_ParapetTable1_Fields>();
            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable1_Fields()
            {
                Zone = "Outside Face (p1)",
                GCp= this.EPCGCpPlus5.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p1.ToString("N2"),
                PMinus = PMinus_p1.ToString("N2")
            });

            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable1_Fields()
            {
                Zone = "Outside Face, Corner (p1)",
                GCp= this.EPCGCpPlus6.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p1cor.ToString("N2"),
                PMinus = PMinus_p1cor.ToString("N2")
            });

            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable1_Fields()
            {
                Zone = "Inside Face, (p2)",
                GCp= this.EPCGCpMinus2.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p2.ToString("N2"),
                PMinus = PMinus_p2.ToString("N2")
            });

            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable1_Fields()
            {
                Zone = "Inside Face, Span A Corner (p2)",
                GCp= this.EPCGCpMinus4.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p2sa.ToString("N2"),
                PMinus = PMinus_p2sa.ToString("N2")
            });

            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable1_Fields()
            {
                Zone = "Inside Face, Spans B,C,D Corner (p2)",
                GCp= this.EPCGCpMinus3.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p2sbcd.ToString("N2"),
                PMinus = PMinus_p2sbcd.ToString("N2")
            });

            return objReturn;
        }

        // Chapter 30 
        private List<Fig30_4_6_SubReport_ParapetTable2_Fields> GetFig30_4_6_SubReport_ParapetTable2_Fields()
        {
            float P1Plus_p4 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpMinus5,this.ParapetGCpiPlus);
            float P1Plus_p4cor = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpMinus6, this.ParapetGCpiPlus);
            float P1Plus_p3 = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpPlus5, this.ParapetGCpiPlus);
            float P1Plus_p3cor = GlobalData._GlobalReportAP.CalculatePPlus(this.PIPQp, this.EPCGCpPlus6, this.ParapetGCpiPlus);
            float PMinus_p4 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpMinus5, this.ParapetGCpiMinus);
            float PMinus_p4cor = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpMinus6, this.ParapetGCpiMinus);
            float PMinus_p3 = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpPlus5, this.ParapetGCpiMinus);
            float PMinus_p3cor = GlobalData._GlobalReportAP.CalculatePMinus(this.PIPQp, this.EPCGCpPlus6, this.ParapetGCpiMinus);

            
            List<Fig30_4_6_SubReport_ParapetTable2_Fields> objReturn = new List<Fig30_4_6_SubReport_ParapetTable2_Fields>();
            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable2_Fields()
            {
                Zone = "Outside Face (p4)",                                
                GCp = this.EPCGCpMinus5.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p4.ToString("N2"),
                PMinus = PMinus_p4.ToString("N2")
            });
            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable2_Fields()
            {
                Zone = "Outside Face, Corner (p4)",
                GCp = this.EPCGCpMinus6.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p4cor.ToString("N2"),
                PMinus = PMinus_p4cor.ToString("N2")
            });
            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable2_Fields()
            {
                Zone = "Inside Face (p3)",
                GCp = this.EPCGCpPlus5.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p3.ToString("N2"),
                PMinus = PMinus_p3.ToString("N2")
            });
            objReturn.Add(new Fig30_4_6_SubReport_ParapetTable2_Fields()
            {
                Zone = "Inside Face, Corner (p3)",
                GCp = this.EPCGCpPlus6.ToString("N2"),
                Kp = this.PIPKp.ToString("N2"),
                Kpt = this.ParapetKpt,
                Qp = this.PIPQp.ToString("N2"),
                GCpiPlus = this.ParapetGCpiPlus.ToString("N2"),
                GCpiMinus = this.ParapetGCpiMinus.ToString("N2"),
                PPlus = P1Plus_p3cor.ToString("N2"),
                PMinus = PMinus_p3cor.ToString("N2")
            });

            return objReturn;
        }

        private void CalculateFieldsValue()
        {
            RoofAngle = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txtRoofAngle.Text);

            Figure67BZone1 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txt1.Text);
            Figure67BZone2 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txt2.Text);
            Figure67BZone3 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txt3.Text);
            Figure65AZone4 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txt4.Text);
            Figure65AZone5 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txt5.Text);

            MinPressue = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

            EnclosureClassificationSelectedIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.F30_4_6_optParapet);
            ParapetGCpiPlus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetParapetGCpiPlus(this.EnclosureClassificationSelectedIndex); 
            ParapetGCpiMinus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetParapetGCpiMinus(this.EnclosureClassificationSelectedIndex);

            int roofslopegreaterReduce = Convert.ToInt32(WindAnalysis.WAnalysis.GlobalData.F30_4_6_chkIncludeDesign.IsChecked);
            ParapetElevation = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_6_txtParapetElevation.Text);
            Page3_B18 = RoofAngle <= (float)10.0 ? "Values of GCp for walls were reduced by 10%" : "";
            ParapetKpt = GlobalData._GlobalReportAP.GetKzt(ParapetElevation).ToString("N2");
            PIPKp = GlobalData.KzatZ_Chapt30(ParapetElevation);
            PIPQp = GlobalData.QzatZ_Chapt30(ParapetElevation);


            E12_local = RoofAngle <= 10 ? (float)0.9 : (float)1.0;
            F12_local = RoofAngle <= 10 ? (float)0.9 : (float)1.0;
            
            B302 = this.Figure67BZone1;
            B314 = this.Figure67BZone2;
            B327 = this.Figure67BZone3;
            B147 = this.Figure65AZone4;
            B159 = this.Figure65AZone5;
      
            B147Index_B141_B145 = GlobalData._GlobalReport.GetMatchIndex(B147, _arrGCPZone4_Area, 1, 1);
            B159Index_B153_B157 = GlobalData._GlobalReport.GetMatchIndex(B159, _arrGCPZone5_Area, 1, 1);

            B149 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone4_Area, B147Index_B141_B145 + 1, 1, 1);
            B148 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone4_Area, B147Index_B141_B145, 1, 1);
            B161 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone5_Area, B159Index_B153_B157 + 1, 1, 1);
            B160 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone5_Area, B159Index_B153_B157, 1, 1);

            C149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrGCPZone4_Area, 2, 1);
            C148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrGCPZone4_Area, 2, 1);
            C147 = (C149 - C148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + C148;

            C161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrGCPZone5_Area, 2, 1);
            C160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrGCPZone5_Area, 2, 1);
            C159 = (C161 - C160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + C160;

            D149 = GlobalData._GlobalReport.GetVLookupValue(B149, _arrGCPZone4_Area, 3, 1);
            D148 = GlobalData._GlobalReport.GetVLookupValue(B148, _arrGCPZone4_Area, 3, 1);
            D147 = (D149 - D148) / (GlobalData._GlobalReport.GetLog(B149) - GlobalData._GlobalReport.GetLog(B148)) * (GlobalData._GlobalReport.GetLog(B147) - GlobalData._GlobalReport.GetLog(B148)) + D148;

            D161 = GlobalData._GlobalReport.GetVLookupValue(B161, _arrGCPZone5_Area, 3, 1);
            D160 = GlobalData._GlobalReport.GetVLookupValue(B160, _arrGCPZone5_Area, 3, 1);
            D159 = (D161 - D160) / (GlobalData._GlobalReport.GetLog(B161) - GlobalData._GlobalReport.GetLog(B160)) * (GlobalData._GlobalReport.GetLog(B159) - GlobalData._GlobalReport.GetLog(B160)) + D160;

            D325 = Convert.ToSingle(_arrGCPZone3_Area[5, 2]);
            D320 = Convert.ToInt32(_arrGCPZone3_Area[0, 2]);

            F325 = Convert.ToSingle(_arrGCPZone3_Area[5, 4]);
            F320 = Convert.ToInt32(_arrGCPZone3_Area[0, 4]);

            B302Index_B296_B300 = GlobalData._GlobalReport.GetMatchIndex(B302, _arrGCPZone1_Area, 1, 2);

            B314Index_B321_B325 = GlobalData._GlobalReport.GetMatchIndex(B314, _arrGCPZone2_Area, 1, 2);
            B327Index_B321_B325 = GlobalData._GlobalReport.GetMatchIndex(B327, _arrGCPZone3_Area, 1, 2);


            B304 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone1_Area, B302Index_B296_B300 + 1, 1, 2);
            B303 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone1_Area, B302Index_B296_B300, 1, 2);

            B316 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone2_Area, B314Index_B321_B325 + 1, 1, 2);
            B315 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone2_Area, B314Index_B321_B325, 1, 2);

            B329 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone3_Area, B327Index_B321_B325 + 1, 1, 2);
            B328 = GlobalData._GlobalReport.GetIndexValue(_arrGCPZone3_Area, B327Index_B321_B325, 1, 2);

            D329 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, D320, 2);
            D328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, D320, 2);
            D327 = B327 >= 1000 ? D325 :
                (D329 - D328) / (GlobalData._GlobalReport.GetLog(B329) - 
                GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + D328;


            F329 =GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, F320, 2);
            F328 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, F320, 2);
            F327 = B327>=1000 ? F325 : (F329 - F328) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + F328;
            
            
            EPCGCpPlus1 = CalculateEPCGCpPlus1();
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpPlus4 = CalculateEPCGCpPlus3();
            EPCGCpPlus5 = CalculateEPCGCpPlus5();
            EPCGCpPlus6 = CalculateEPCGCpPlus6();

            EPCGCpMinus1 = CalculateEPCGCpMinus1();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCpMinus4 = CalculateEPCGCpMinus4();
            EPCGCpMinus5 = CalculateEPCGCpMinus5();
            EPCGCpMinus6 = CalculateEPCGCpMinus6();

        }

        #endregion

        private float CalculateEPCGCpPlus1()
        {
            float D304 = _arrGCPZone1_Area[5, 1];
            int D303 = Convert.ToInt32(_arrGCPZone1_Area[0, 1]);
            float E304 = _arrGCPZone1_Area[5, 3];
            int E303 = Convert.ToInt32(_arrGCPZone1_Area[0, 3]);
            float F304 = _arrGCPZone1_Area[5, 5];
            int F303 = Convert.ToInt32(_arrGCPZone1_Area[0, 5]);




            float D305 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrGCPZone1_Area, D303, 2);
            float D306 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrGCPZone1_Area, D303, 2);
            float D307 = B302 >= 1000 ? D304 :
                (D305 - D306) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303)) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + D306;

            float E305 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrGCPZone1_Area, E303, 2);
            float E306 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrGCPZone1_Area, E303, 2);
            float E307 = B302 >= 1000 ? E304 :
                (E305 - E306) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303)) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + E306;

            float F305 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrGCPZone1_Area, F303, 2);
            float F306 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrGCPZone1_Area, F303, 2);
            float F307 = B302 >= 1000 ? F304 :
                (F305 - F306) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303)) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + F306;


            float B308 = RoofAngle <= 7 ? D307 : RoofAngle <= 10 ? E307 : F307;


            return B308;
        }

        private float CalculateEPCGCpPlus2() 
        {
            float H312 = _arrGCPZone2_Area[5, 1];
            int H311 = Convert.ToInt32(_arrGCPZone2_Area[0, 1]);
            float I312 = _arrGCPZone2_Area[5, 3];
            int I311 = Convert.ToInt32(_arrGCPZone2_Area[0, 3]);
            float J312 = _arrGCPZone2_Area[5, 5];
            int J311 = Convert.ToInt32(_arrGCPZone2_Area[0, 5]);


            float H313 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrGCPZone2_Area, H311, 2);
            float H314 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrGCPZone2_Area, H311, 2);
            float H315 = B314 >= 1000 ? H312 :
                (H313 - H314) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315)) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + H314;

            float I313 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrGCPZone2_Area, I311, 2);
            float I314 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrGCPZone2_Area, I311, 2);
            float I315 = B314 >= 1000 ? I312 :
                (I313 - I314) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315)) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + I314;

            float J313 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrGCPZone2_Area, J311, 2);
            float J314 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrGCPZone2_Area, J311, 2);
            float J315 = B314 >= 1000 ? J312 :
                (J313 - J314) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315)) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + J314;



            float B316_ = RoofAngle <= 7 ? H315 : RoofAngle <= 10 ? I315 : J315;


            return B316_;
        }

        private float CalculateEPCGCpPlus3()
        {
            float M325 = _arrGCPZone3_Area[5, 1];
            int M324 = Convert.ToInt32(_arrGCPZone3_Area[0, 1]);
            float N325 = _arrGCPZone3_Area[5, 3];
            int N324 = Convert.ToInt32(_arrGCPZone3_Area[0, 3]);
            float O325 = _arrGCPZone3_Area[5, 5];
            int O324 = Convert.ToInt32(_arrGCPZone3_Area[0, 5]);

            float M326 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, M324, 2);
            float M327 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, M324, 2);
            float M328 = B327 >= 1000 ? M325 :
                (M326 - M327) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + M327;

            float N326 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, N324, 2);
            float N327 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, N324, 2);
            float N328 = B327 >= 1000 ? N325 :
                (N326 - N327) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + N327;

            float O326 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, O324, 2);
            float O327 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, O324, 2);
            float O328 = B327 >= 1000 ? O325 :
                (O326 - O327) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + O327;


            float B332 = RoofAngle <= 7 ? M328 : RoofAngle <= 10 ? N328 : O328;


            return B332;
        }

        private float CalculateEPCGCpPlus5()
        {
            float B333 = C147 * E12_local;
            return B333;

        }

        private float CalculateEPCGCpPlus6()
        {
            float B334 = C159 * E12_local;
            return B334;

        }

        private float CalculateEPCGCpMinus1()
        {
            float D304 = _arrGCPZone1_Area[5, 2];
            int D303 = Convert.ToInt32(_arrGCPZone1_Area[0, 2]);
            float E304 = _arrGCPZone1_Area[5, 4];
            int E303 = Convert.ToInt32(_arrGCPZone1_Area[0, 4]);
            float F304 = _arrGCPZone1_Area[5, 6];
            int F303 = Convert.ToInt32(_arrGCPZone1_Area[0, 6]);




            float D305 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrGCPZone1_Area, D303, 2);
            float D306 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrGCPZone1_Area, D303, 2);
            float D307 = B302 >= 1000 ? D304 :
                (D305 - D306) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303)) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + D306;

            float E305 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrGCPZone1_Area, E303, 2);
            float E306 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrGCPZone1_Area, E303, 2);
            float E307 = B302 >= 1000 ? E304 :
                (E305 - E306) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303)) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + E306;

            float F305 = GlobalData._GlobalReport.GetVLookupValue(B304, _arrGCPZone1_Area, F303, 2);
            float F306 = GlobalData._GlobalReport.GetVLookupValue(B303, _arrGCPZone1_Area, F303, 2);
            float F307 = B302 >= 1000 ? F304 :
                (F305 - F306) / (GlobalData._GlobalReport.GetLog(B304) - GlobalData._GlobalReport.GetLog(B303)) * (GlobalData._GlobalReport.GetLog(B302) - GlobalData._GlobalReport.GetLog(B303)) + F306;


            float B308 = RoofAngle <= 7 ? D307 : RoofAngle <= 10 ? E307 : F307;


            return B308;
        }

        private float CalculateEPCGCpMinus2()
        {
            float H312 = _arrGCPZone2_Area[5, 2];
            int H311 = Convert.ToInt32(_arrGCPZone2_Area[0, 2]);
            float I312 = _arrGCPZone2_Area[5, 4];
            int I311 = Convert.ToInt32(_arrGCPZone2_Area[0, 4]);
            float J312 = _arrGCPZone2_Area[5, 6];
            int J311 = Convert.ToInt32(_arrGCPZone2_Area[0, 6]);




            float H313 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrGCPZone2_Area, H311, 2);
            float H314 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrGCPZone2_Area, H311, 2);
            float H315 = B314 >= 1000 ? H312 :
                (H313 - H314) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315)) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + H314;

            float I313 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrGCPZone2_Area, I311, 2);
            float I314 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrGCPZone2_Area, I311, 2);
            float I315 = B314 >= 1000 ? I312 :
                (I313 - I314) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315)) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + I314;

            float J313 = GlobalData._GlobalReport.GetVLookupValue(B316, _arrGCPZone2_Area, J311, 2);
            float J314 = GlobalData._GlobalReport.GetVLookupValue(B315, _arrGCPZone2_Area, J311, 2);
            float J315 = B314 >= 1000 ? J312 :
                (J313 - J314) / (GlobalData._GlobalReport.GetLog(B316) - GlobalData._GlobalReport.GetLog(B315)) * (GlobalData._GlobalReport.GetLog(B314) - GlobalData._GlobalReport.GetLog(B315)) + J314;



            float B316_ = RoofAngle <= 7 ? H315 : RoofAngle <= 10 ? I315 : J315;


            return B316_;
        }


        private float CalculateEPCGCpMinus3()
        {
            float M325 = _arrGCPZone3_Area[5, 6];
            int M324 = Convert.ToInt32(_arrGCPZone3_Area[0, 6]);

            float M326 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, M324, 2);
            float M327 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, M324, 2);
            float M328 = B327 >= 1000 ? M325 :
                (M326 - M327) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + M327;


            float B332 = RoofAngle <= 7 ? D327 : RoofAngle <= 10 ? F327 : M328;


            return B332;
        }



        private float CalculateEPCGCpMinus4()
        {
            float M325 = _arrGCPZone3_Area[5, 7];
            int M324 = Convert.ToInt32(_arrGCPZone3_Area[0, 7]);

            float M326 = GlobalData._GlobalReport.GetVLookupValue(B329, _arrGCPZone3_Area, M324, 2);
            float M327 = GlobalData._GlobalReport.GetVLookupValue(B328, _arrGCPZone3_Area, M324, 2);
            float M328 = B327 >= 1000 ? M325 :
                (M326 - M327) / (GlobalData._GlobalReport.GetLog(B329) - GlobalData._GlobalReport.GetLog(B328)) * (GlobalData._GlobalReport.GetLog(B327) - GlobalData._GlobalReport.GetLog(B328)) + M327;


            float B332 = RoofAngle <= 7 ? D327 : RoofAngle <= 10 ? F327 : M328;


            return B332;
        }

        private float CalculateEPCGCpMinus5()
        {
            float B333 = D147 * F12_local;
            return B333;

        }

        private float CalculateEPCGCpMinus6()
        {
            float B334 = D159 * F12_local;
            return B334;

        }

    }
        #endregion

}
