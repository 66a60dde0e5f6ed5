/*
 * Fills an RDLC wind-pressure report shown in a WinForms ReportViewer. GetReportData sets the
 * embedded report, runs CalculateFieldsValue to turn GlobalData inputs into coefficients and
 * velocity pressures held in fields, and sends labels and formatted numbers as report parameters.
 * It then builds an internal-pressure list and four row lists for the third-page subreport, which
 * LocalReport_SubreportProcessing hands out by report path. External coefficients come from area
 * tables, interpolated on the log of the area between two bracketing rows and picked by roof-angle
 * band; windward, center and leeward coefficients come from the rise-to-span ratio. The pressure
 * helpers combine these with qh and the internal pressures and push small results out to the
 * global minimum pressure, and every list builder reads fields that CalculateFieldsValue must set
 * first.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.FigInternal_Pressure;


namespace WindAnalysis.Report.Fig27_4_3_CAC
{
    /// <summary>
    /// Implements IReport through an explicit GetReportData. RoofHeight and qh are read from
    /// GlobalData when the object is created; every other value is read during GetReportData.
    /// </summary>
    public class Fig27_4_3_CAC : IReport
    {
        #region Global Variables Declaration
        /// <summary>
        /// Copied from GlobalData._GlobalReport.MinPressure in CalculateFieldsValue; the pressure
        /// helpers below read that global directly rather than this field.
        /// </summary>
        private float MinPressue;
        /// <summary>
        /// Roof angle parsed from text. The coefficient methods pick their table columns by it,
        /// with bands at &lt;= 7, &lt;= 27 and above; zone 1 uses 10 as its cutoff.
        /// </summary>
        private float RoofAngle;
        private float Kz;
        /// <summary>
        /// Zone 2 and 3 coefficients from the positive and negative columns of the area tables, and
        /// EPCGCp1..3 from the third column of each band; a zero in EPCGCp1 is printed as '-'.
        /// </summary>
        private float EPCGCpPlus2;
        private float EPCGCpPlus3;
        private float EPCGCpMinus2;
        private float EPCGCpMinus3;
        private float EPCGCp1;
        private float EPCGCp2;
        private float EPCGCp3;

        /// <summary>
        /// Windward, center and leeward coefficients derived from the rise-to-span ratio, each
        /// already multiplied by 0.87.
        /// </summary>
        private float GCpW;
        private float GCpC;
        private float GCpL;

        /// <summary>
        /// Value2 is -1 when no alternate windward coefficient applies, and the report then prints
        /// a blank. A real Value2 lies between about -0.78 and -0.26, so it cannot collide with -1.
        /// Value1 is a 0/1 flag set at the end of CalculateFieldsValue.
        /// </summary>
        private float Value1;
        private float Value2;

        /// <summary>
        /// Rise-to-span ratio parsed from text; it selects the GCpW formula and decides whether an
        /// alternate windward coefficient exists.
        /// </summary>
        private float Ratio;

        /// <summary>
        /// B173, B185 and B197 hold the areas typed for zones 1, 2 and 3. B186/B187 and B198/B199
        /// hold the table areas at the matched row and at the next row, which bound the zone 2 and
        /// zone 3 interpolation.
        /// </summary>
        private float B173;
        private float B185;
        private float B186;
        private float B187;
        private float B197;
        private float B198;
        private float B199;

        /// <summary>
        /// Velocity pressures for the design-pressure table. The plain ones feed the three main
        /// rows; the ones ending in 4 feed the alternate windward row and are -1 when the roof
        /// springs from ground level.
        /// </summary>
        private float DWPQ_qh;
        private float DWPQ_qh4;
        private float DWPQiPlus;
        private float DWPQiPlus4;
        private float DWPQiMinus;
        private float DWPQiMinus4;

        /// <summary>
        /// Row indices returned by GetMatchIndex for each zone's area. CalculateEPCGCP1 reads the
        /// zone 1 index, while CalculateEPCGCpMinus3 computes its own local zone 3 index against
        /// the Note5 table.
        /// </summary>
        private int B185Index_B179_B183;
        private int B197Index_B191_B195;
        private int B173Index_B167_B171;

        /// <summary>
        /// Selected index of the condition radio group: 0 is the elevated roof and any other value
        /// is the roof springing from ground level, as the Condition parameter shows.
        /// </summary>
        private int optCondition;

        /// <summary>
        /// Report text for the velocity-pressure part; these stay empty until CalculateFieldsValue
        /// takes one of its two branches.
        /// </summary>
        private string Kz_text = "";
        private string TabHeader = "";
        private string Page3_Param1 = "";
        private string Page3_Param2 = "";
        private string Label1 = "";
        private string Label2EqualTo = "";
        #endregion

        #region Data Member of classes and Adapters Definations

        //FigInternal_Pressure Data
        private List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;

        /// <summary>
        /// Row lists for the third-page subreport. They are assigned near the end of GetReportData
        /// and read only by LocalReport_SubreportProcessing. A builder that hits an exception
        /// leaves its list null.
        /// </summary>
        private List<F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields> objF27_4_3_CAC_SubReport_ExternalPressureCoefficient;
        private List<F27_4_3_CAC_SubReport_DesignWindPressure_Fields> objF27_4_3_CAC_SubReport_DesignWindPressure_Fields;
        private List<F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields> objF27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields;
        private List<F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields> objF27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields;

        #endregion

        /// <summary>
        /// The steps run in a fixed order: the report path is set, CalculateFieldsValue fills every
        /// field, parameters are built from those fields and from other report helpers, and the
        /// data lists are built last from the same fields. The lists only need to exist by the time
        /// the viewer processes subreports, which is when the handler attached here runs.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // Manifest resource name of the RDLC definition; LocalReport loads the report layout
            // from this name.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig27_4_3_CAC.Fig27_4_3_CAC.rdlc";
            // This call must come before the parameter block, since Ratio, GCpW, Label1, Kz and
            // the other reported fields keep their defaults until it runs.
            CalculateFieldsValue();
            // Supplies the site and velocity values shown in the first parameter group; nothing
            // else is read from it.
            F27_4_3_CAC_Report_Parameters objF27_4_3_CAC_Report_Parameters = new F27_4_3_CAC_Report_Parameters();

            #region Section Parameters

            ReportParameter p_expCategory = new ReportParameter("expCategory", objF27_4_3_CAC_Report_Parameters.ExposureCategory.ToString());
            ReportParameter p_exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objF27_4_3_CAC_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter p_alpha = new ReportParameter("alpha", objF27_4_3_CAC_Report_Parameters.Alpha.ToString());
            ReportParameter p_zg = new ReportParameter("zg", objF27_4_3_CAC_Report_Parameters.Zg.ToString());
            ReportParameter p_basicWindSpeed = new ReportParameter("basicWindSpeed", objF27_4_3_CAC_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter p_category = new ReportParameter("category", objF27_4_3_CAC_Report_Parameters.Category.ToString());
            ReportParameter p_meanRoofHeight = new ReportParameter("meanRoofHeight", objF27_4_3_CAC_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter p_airDensity = new ReportParameter("airDensity", objF27_4_3_CAC_Report_Parameters.AirDensity.ToString());
            ReportParameter p_constant = new ReportParameter("constant", objF27_4_3_CAC_Report_Parameters.Constant.ToString());
            ReportParameter p_kh = new ReportParameter("kh", objF27_4_3_CAC_Report_Parameters.Kh.ToString());
            ReportParameter p_kd = new ReportParameter("kd", objF27_4_3_CAC_Report_Parameters.Kd.ToString());
            // Uses the qh field set at construction from the mean roof height, not a value on the
            // parameters object.
            ReportParameter p_qh = new ReportParameter("qh", qh.ToString());
            ReportParameter p_meanSeaLevel = new ReportParameter("meanSeaLevel", objF27_4_3_CAC_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter p_kzth = new ReportParameter("kzth", objF27_4_3_CAC_Report_Parameters.Kzth.ToString());
            ReportParameter p_topography = new ReportParameter("topography", objF27_4_3_CAC_Report_Parameters.Topography.ToString());
            ReportParameter p_unitLabel = new ReportParameter("unitLabel", objF27_4_3_CAC_Report_Parameters.UnitLabel.ToString());

            /* field0 : Low Rise Buildings (Roof h <= 60 ft.) ; Equation 30.4-1
             * field0 : Buildings (Roof h > 60 ft.) ; Equation 30.6-1
             */
            string field0 = "";
            string field1 = "";
            string field2 = "";
            string field3 = "";
            string field4 = "";

            // RoofHeight was also captured at construction. The same 60 ft limit makes
            // CalculateFieldsValue take qi+ = qh.
            if (RoofHeight <= 60)
            {
                field0 = "Low Rise Buildings";
                field1 = "30.4-1";
                field2 = "with h <= 60 ft.";
                field3 = ": q(GCp) – qi(GCpi)**";
                field4 = "**For Arched Roofs, C&C, Equation 30.4-1 & 30.6-1 are equivalent with the requirement that qi = qh when h < = 60’.";
            }
            else
            {
                field0 = "Buildings";
                field1 = "30.6-1";
                field2 = "with h > 60 ft.";
                field3 = ": q(GCp) – qi(GCpi)";
                field4 = "";
            }
            ReportParameter p_BuildingType = new ReportParameter("BuildingType", field0);
            ReportParameter p_Equation_number = new ReportParameter("Equation_number", field1);
            ReportParameter p_Height_Class = new ReportParameter("Height_Class", field2);
            ReportParameter p_equation = new ReportParameter("equation", field3);
            ReportParameter p_EquationNote = new ReportParameter("EquationNote", field4);

            // Topography values come from a fresh AP_Topogarphy_SubReport instance and are
            // formatted to two decimals, with ' ft' appended to Lh, H and X.
            AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();
            ReportParameter Lh = new ReportParameter("Lh", objTopography.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", objTopography.H.ToString("N2") + " ft");
            ReportParameter Hlh = new ReportParameter("Hlh", objTopography.H_Lh.ToString("N2"));
            ReportParameter K1 = new ReportParameter("K1", objTopography.K1.ToString("N2"));
            ReportParameter X = new ReportParameter("X", objTopography.X.ToString("N2") + " ft");
            ReportParameter Xlh = new ReportParameter("Xlh", objTopography.X_Lh.ToString("N2"));
            ReportParameter K2 = new ReportParameter("K2", objTopography.K2Value.ToString("N2"));
            ReportParameter Zlh = new ReportParameter("Zlh", objTopography.Z_Lh1.ToString("N2"));
            ReportParameter K3h = new ReportParameter("K3h", objTopography.K3_H.ToString("N2"));
            ReportParameter K2Label = new ReportParameter("K2Label", objTopography.K2Label);
            // Fixed labels for the topography section: the heading reads K3, hideK2Label is always
            // Yes and the Z/Lh label never changes.
            ReportParameter heading = new ReportParameter("heading", "K3");
            ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");
            // Internal-pressure labels and values come from GlobalData._GlobalReportAP; Aog and Vi
            // are printed with no decimals.
            ReportParameter p_Aog_label = new ReportParameter("Aog_label", GlobalData._GlobalReportAP.Aog_label);
            ReportParameter p_Vi_label = new ReportParameter("Vi_label", GlobalData._GlobalReportAP.Vi_label);
            ReportParameter p_Aog = new ReportParameter("Aog", GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter p_Vi = new ReportParameter("Vi", GlobalData._GlobalReportAP.Vi.ToString("N0"));
            ReportParameter Page2_F48 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter Page2_F49 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter p_equalTo = new ReportParameter("equalTo", "=");

            // Header values come from a fresh JobInformation instance, each passed through
            // ToString.
            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter p_companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter p_project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter p_subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter p_location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter p_file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter p_date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter p_eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

            // optCondition 0 reports the elevated roof and every other index reports the
            // ground-level roof, which matches the branches in CalculateFieldsValue.
            ReportParameter p_Condition = new ReportParameter("Condition", optCondition == 0 ? "Roof on elevated structure" : "Roof springing from ground level");
            ReportParameter p_Ratio = new ReportParameter("Ratio", Ratio.ToString("N3"));
            ReportParameter p_GCp_W = new ReportParameter("GCp_W", GCpW.ToString("N3"));
            ReportParameter p_GCp_C = new ReportParameter("GCp_C", GCpC.ToString("N3"));
            ReportParameter p_GCp_L = new ReportParameter("GCp_L", GCpL.ToString("N3"));
            ReportParameter p_Label1 = new ReportParameter("Label1", Label1);
            ReportParameter p_Label2EqualTo = new ReportParameter("Label2EqualTo", Label2EqualTo);
            ReportParameter p_Value1 = new ReportParameter("Value1", Value1.ToString("N3"));
            // -1 is the value CalculateFieldsValue sets when no alternate windward coefficient
            // applies, so the parameter is sent empty.
            ReportParameter p_Value2 = new ReportParameter("Value2", Value2 == -1 ? "" : Value2.ToString("N3"));
            ReportParameter p_TabHeader = new ReportParameter("TabHeader", TabHeader);
            ReportParameter p_Page3_Param1 = new ReportParameter("Page3_Param1", Page3_Param1);
            ReportParameter p_Page3_Param2 = new ReportParameter("Page3_Param2", Page3_Param2);
            // A Kz of -1 means the qh branch was taken. A single space is sent instead of a
            // number, and kz_text then reads Not Used.
            ReportParameter p_kz = new ReportParameter("kz", Kz == -1 ? " " : Kz.ToString("N2"));
            ReportParameter p_kz_text = new ReportParameter("kz_text", Kz_text);

            objF27_4_3_CAC_Report_Parameters = null;

            // Every value is passed as an already formatted string, so the report shows the
            // rounding chosen above.
            reportViewer.LocalReport.SetParameters(new[] { p_expCategory, p_exposureCategoryConstant, p_alpha, p_zg, p_basicWindSpeed, p_category, p_meanRoofHeight, 
            p_airDensity, p_constant, p_kh, p_kd, p_qh, p_meanSeaLevel, p_kzth, p_topography, p_unitLabel, 
            Lh, H, Hlh, K1, X, Xlh, K2, Zlh, K3h, K2Label, p_Aog_label, p_Vi_label, Page2_F48, Page2_F49, p_Aog, p_Vi, 
            p_equalTo, p_companyName, p_project, p_subject, p_location, p_file, p_date, p_eng,
            p_Condition, p_Ratio, p_GCp_W, p_GCp_C, p_GCp_L, p_Label1, p_Label2EqualTo, p_Value1, p_Value2, 
            p_TabHeader, p_Page3_Param1, p_Page3_Param2, p_kz, p_kz_text, heading, hideK2Label, zlhLabel, p_BuildingType,
            p_Equation_number, p_Height_Class, p_equation, p_EquationNote });

            //SubreportProcessing event fires when a LocalReport is preparing to process a subreport. After it processes the report the event is called for each subreport.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            #endregion

            #region Section DataSource
            // Internal-pressure coefficients come from a separate FigInternal_Pressure helper and
            // are kept for the InternalPressureCoefficient subreport.
            FigInternal_Pressure.FigInternal_Pressure objFigInternal_Pressure = new FigInternal_Pressure.FigInternal_Pressure();
            objSubReport_InternalPressureCoefficient_Fields = objFigInternal_Pressure.GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();

            // These builders read the fields that CalculateFieldsValue set, so they must stay
            // after it. Each returns null instead of throwing when its work fails.
            objF27_4_3_CAC_SubReport_ExternalPressureCoefficient = GetF27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields();
            objF27_4_3_CAC_SubReport_DesignWindPressure_Fields = GetF27_4_3_CAC_SubReport_DesignWindPressure_Fields();
            objF27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields = GetF27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields();
            objF27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields = GetF27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields();
            
            objFigInternal_Pressure = null;
            #endregion
        }

        //Event gets fires when a LocalReport is preparing to process a sub report. After it processes the report the event is called for each sub report.
        //This event allows you to add and customize report data sources for sub reports.
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Subreports are matched by a substring of their path. The internal-pressure check
            // runs first and returns; any path matching neither test gets no data sources here.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
                return;
            }

            // The third-page subreport receives all four lists under the dataset names it expects;
            // a list left null by its builder is passed as null.
            if (e.ReportPath.Contains("Fig27_4_3_CAC_Page3"))
            {
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objF27_4_3_CAC_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objF27_4_3_CAC_SubReport_DesignWindPressure_Fields));
                e.DataSources.Add(new ReportDataSource("RoofPerimeterWindPressure", objF27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields));
                e.DataSources.Add(new ReportDataSource("RoofOverhangWindPressure", objF27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields));
            }
        }

        /// <summary>
        /// Builds one row per perimeter zone. The area is parsed again from its text box rather
        /// than taken from B173/B185/B197, so unparsable text throws inside the try and the method
        /// returns null.
        /// </summary>
        private List<F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields> GetF27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields> objColl = new List<F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields>();
                // Zone 1 has no separate positive and negative columns, so both show '-'. Its
                // single coefficient also shows '-' when EPCGCp1 is zero, which CalculateEPCGCP1
                // returns for roof angles above 10.
                objColl.Add(new F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "Perimeter 1",
                    Area = Convert.ToSingle(GlobalData.F27_4_3_CAC_txt1.Text).ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = "-",
                    GCpMinus = "-",
                    GCp = EPCGCp1 == 0 ? "-" : EPCGCp1.ToString("N2")
                }
                );

                // Zones 2 and 3 show the interpolated positive and negative coefficients plus the
                // third-column coefficient, with no zero check.
                objColl.Add(new F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "Perimeter 2",
                    Area = (Convert.ToSingle(GlobalData.F27_4_3_CAC_txt2.Text)).ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                    GCp = EPCGCp2.ToString("N2")
                }
                );

                objColl.Add(new F27_4_3_CAC_SubReport_ExternalPressureCoefficient_Fields()
                {
                    Zone = "Perimeter 3",
                    Area = (Convert.ToSingle(GlobalData.F27_4_3_CAC_txt3.Text)).ToString("N2"),
                    Angle = RoofAngle.ToString("N2"),
                    GCpPlus = EPCGCpPlus3.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2"),
                    GCp = EPCGCp3.ToString("N2")
                }
                );
                return objColl;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the windward, center and leeward rows and, for the elevated roof only, an
        /// alternate windward row. The three main rows share the same q values and internal
        /// coefficients and differ only in GCp and the two pressures.
        /// </summary>
        private List<F27_4_3_CAC_SubReport_DesignWindPressure_Fields> GetF27_4_3_CAC_SubReport_DesignWindPressure_Fields()
        {
            /* Variable PPlus
             * P_Plus = if( abs( qh * EPCGCp1 - DWPQiPlus * GCpiPlus ) <= MinPressue, sgn( qh * EPCGCp1 - DWPQiPlus * GCpiPlus ) * MinPressue, qh * EPCGCp1 - DWPQiPlus * GCpiPlus )
             *
             * Variable PMinus
             * P_Minus = if( abs(qh * EPCGCp - qh * GCpiMinus) <= MinPressue, sgn( qh * EPCGCp - qh * GCpiMinus ) * MinPressue, qh * EPCGCp - qh * GCpiMinus )
            */
            try
            {
                // The same two helpers serve every row; the alternate row passes Value2 as its
                // external coefficient.
                string field3 = CalculateDWPPPlusValue(GCpW);
                string field4 = CalculateDWPPPlusValue(GCpC);
                string field5 = CalculateDWPPPlusValue(GCpL);
                // When Value2 is -1 no alternate windward coefficient exists, so both of its
                // pressure cells are blank.
                string field6 = Value2 == -1 ? "" : CalculateDWPPPlusValue(Value2);

                string field7 = CalculateDWPPMinusValue(GCpW);
                string field8 = CalculateDWPPMinusValue(GCpC);
                string field9 = CalculateDWPPMinusValue(GCpL);
                string field10 = Value2 == -1 ? "" : CalculateDWPPMinusValue(Value2);

                // Internal coefficients are read from GlobalData._GlobalReportAP, the same source
                // the pressure helpers use.
                float field11Value = GlobalData._GlobalReportAP.GcpiPlus1;
                string field11 = field11Value.ToString("N2");
                string field12 = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<F27_4_3_CAC_SubReport_DesignWindPressure_Fields> objColl = new List<F27_4_3_CAC_SubReport_DesignWindPressure_Fields>();
                objColl.Add(new F27_4_3_CAC_SubReport_DesignWindPressure_Fields()
                {
                    RoofLocation = "Windward Quarter",
                    Q_qh = DWPQ_qh.ToString("N2"),
                    QiPlus_qh = DWPQiPlus.ToString("N2"),
                    QiMinus_qh = DWPQiMinus.ToString("N2"),
                    GCp = GCpW.ToString("N3"),
                    GCpiPlus = field11,
                    GCpiMinus = field12,
                    PPlus = field3,
                    PMinus = field7
                });
                objColl.Add(new F27_4_3_CAC_SubReport_DesignWindPressure_Fields()
                {
                    RoofLocation = "Center Half",
                    Q_qh = DWPQ_qh.ToString("N2"),
                    QiPlus_qh = DWPQiPlus.ToString("N2"),
                    QiMinus_qh = DWPQiMinus.ToString("N2"),
                    GCp = GCpC.ToString("N3"),
                    GCpiPlus = field11,
                    GCpiMinus = field12,
                    PPlus = field4,
                    PMinus = field8
                });
                objColl.Add(new F27_4_3_CAC_SubReport_DesignWindPressure_Fields()
                {
                    RoofLocation = "Leeward Quarter",
                    Q_qh = DWPQ_qh.ToString("N2"),
                    QiPlus_qh = DWPQiPlus.ToString("N2"),
                    QiMinus_qh = DWPQiMinus.ToString("N2"),
                    GCp = GCpL.ToString("N3"),
                    GCpiPlus = field11,
                    GCpiMinus = field12,
                    PPlus = field5,
                    PMinus = field9
                });

                // For the ground-level roof the list keeps three rows; only the elevated roof adds
                // a fourth.
                if (optCondition == 0) //if 1 means roof springing from ground level.
                {
                    objColl.Add(new F27_4_3_CAC_SubReport_DesignWindPressure_Fields()
                    {
                        RoofLocation = optCondition == 0 ? "Alternate Windward" : "", //because for radioButton no 1 it is displaying empty
                        Q_qh = DWPQ_qh4 == -1 ? "" : DWPQ_qh4.ToString("N2"),
                        QiPlus_qh = DWPQiPlus4 == -1 ? "" : DWPQiPlus4.ToString("N2"),
                        QiMinus_qh = DWPQiMinus4 == -1 ? "" : DWPQiMinus4.ToString("N2"),
                        GCp = optCondition == 0 ? (Ratio >= 0.2F && Ratio < 0.3F ? Value2.ToString("N3") : "") : "", //if 1 means roof springing from ground level.
                        GCpiPlus = optCondition == 0 ? field11 : "",
                        GCpiMinus = optCondition == 0 ? field12 : "",
                        PPlus = optCondition == 0 ? field6 : "",
                        PMinus = optCondition == 0 ? field10 : ""
                    });
                }

                return objColl;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds rows for zones 2 and 3. Both the positive and the negative external coefficient
        /// go through both pressure formulas: P1 uses qi+ and GCpi+, P2 uses qh and GCpi-. Each
        /// zone therefore shows four pressures, and the QiMinus column shows qh, the value the P2
        /// formula uses.
        /// </summary>
        private List<F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields> GetF27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields()
        {
            try
            {
                string field12 = CalculateDWPP1Value(EPCGCpPlus2);
                string field13 = CalculateDWPP1Value(EPCGCpPlus3);

                string field14 = CalculateDWPP2Value(EPCGCpPlus2);
                string field15 = CalculateDWPP2Value(EPCGCpPlus3);

                string field16 = CalculateDWPP1Value(EPCGCpMinus2);
                string field17 = CalculateDWPP1Value(EPCGCpMinus3);

                string field18 = CalculateDWPP2Value(EPCGCpMinus2);
                string field19 = CalculateDWPP2Value(EPCGCpMinus3);

                string GCpiPlusValue = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string GCpiMinusValue = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields> objColl = new List<F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields>();
                objColl.Add(new F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields()
                {
                    Zone = "2",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = DWPQiPlus.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                    GCpiPlus = GCpiPlusValue,
                    GCpiMinus = GCpiMinusValue,
                    P1Plus = field12,
                    P1Minus = field16,
                    P2Plus = field14,
                    P2Minus = field18
                });

                objColl.Add(new F27_4_3_CAC_SubReport_RoofPerimeterWindPressure_Fields()
                {
                    Zone = "3",
                    Q_qh = qh.ToString("N2"),
                    QiPlus_qh = DWPQiPlus.ToString("N2"),
                    QiMinus_qh = qh.ToString("N2"),
                    GCpPlus = EPCGCpPlus3.ToString("N2"),
                    GCpMinus = EPCGCpMinus3.ToString("N2"),
                    GCpiPlus = GCpiPlusValue,
                    GCpiMinus = GCpiMinusValue,
                    P1Plus = field13,
                    P1Minus = field17,
                    P2Plus = field15,
                    P2Minus = field19
                });
                return objColl;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Overhang rows use qh times the overhang coefficient, with no internal-pressure term.
        /// Zones 2 and 3 go through CalculateROWPPValue and its minimum-pressure rule.
        /// </summary>
        private List<F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields> GetF27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields()
        {
            try
            {
                string field4 = CalculateROWPPValue(EPCGCp2);
                string field5 = CalculateROWPPValue(EPCGCp3);

                float GCpi1Value = GlobalData._GlobalReportAP.GcpiPlus1;
                string field8 = GCpi1Value.ToString("N2");
                float GCpi2Value = GlobalData._GlobalReportAP.GcpiMinus1;
                string field6 = GCpi2Value.ToString("N2");


                List<F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields> objColl = new List<F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields>();
                // Zone 1* multiplies EPCGCp1 by qh directly, without the minimum rule. It checks
                // EPCGCp1 in every cell, so a zero (roof angle above 10) shows '-' across the row.
                objColl.Add(new F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields()
                {
                    Zone = "1*",
                    Q_qh = EPCGCp1 == 0 ? "-" : qh.ToString("N2"),
                    GCpMinus = EPCGCp1 == 0 ? "-" : EPCGCp1.ToString("N2"),
                    P = EPCGCp1 == 0 ? "-" : (EPCGCp1 * qh).ToString("N2")
                });


                objColl.Add(new F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields()
                {
                    Zone = "2",
                    Q_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCp2.ToString("N2"),
                    P = field4
                });
                objColl.Add(new F27_4_3_CAC_SubReport_RoofOverhangWindPressure_Fields()
                {
                    Zone = "3",
                    Q_qh = qh.ToString("N2"),
                    GCpMinus = EPCGCp3.ToString("N2"),
                    P = field5
                });

                return objColl;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads every input from GlobalData and fills the fields in dependency order. Inputs and
        /// bounding areas come first, then the interpolated coefficients, which read those bounds
        /// as fields, then the velocity pressures, then the ratio-based coefficients. Each
        /// Convert.ToSingle on text throws if the text is not a number, and nothing here catches
        /// it, so the exception leaves GetReportData.
        /// </summary>
        private void CalculateFieldsValue()
        {
            RoofAngle = Convert.ToSingle(GlobalData.F27_4_3_CAC_txtRoofAngle.Text);
            MinPressue = GlobalData._GlobalReport.MinPressure;

            optCondition = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F27_4_3_CAC_optCondition);

            Ratio = Convert.ToSingle(GlobalData.F27_4_3_CAC_txtRiseSpanRatio.Text);

            B173 = Convert.ToSingle(GlobalData.F27_4_3_CAC_txt1.Text);
            B185 = Convert.ToSingle(GlobalData.F27_4_3_CAC_txt2.Text);
            B197 = Convert.ToSingle(GlobalData.F27_4_3_CAC_txt3.Text);

            // GetMatchIndex locates each area in its table's area column; the zone 1 index is used
            // later, only by CalculateEPCGCP1.
            B173Index_B167_B171 = GlobalData._GlobalReport.GetMatchIndex(B173, _arrFig65B_611_Zone1_Area, 1, 2);
            B185Index_B179_B183 = GlobalData._GlobalReport.GetMatchIndex(B185, _arrFig65B_611_Zone2_Area, 1, 2);
            B197Index_B191_B195 = GlobalData._GlobalReport.GetMatchIndex(B197, _arrFig65B_611_Zone3_Area, 1, 2);

            // The matched row and the row after it give the lower and upper bounding areas. For an
            // area of 50, if the match lands on the 10 row, B186 is 10 and B187 is 100.
            B186 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone2_Area, B185Index_B179_B183, 1, 2);
            B187 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone2_Area, B185Index_B179_B183 + 1, 1, 2);

            // Zone 3 reads the upper bound first; the order has no effect, since each is an
            // independent lookup.
            B199 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area, B197Index_B191_B195 + 1, 1, 2);
            B198 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area, B197Index_B191_B195, 1, 2);


            // These calls must follow the bounds above, because they read B186, B187, B198 and
            // B199 from the fields; EPCGCp1 uses the zone 1 index instead.
            EPCGCpPlus2 = CalculateEPCGCpPlus2();
            EPCGCpPlus3 = CalculateEPCGCpPlus3();
            EPCGCpMinus2 = CalculateEPCGCpMinus2();
            EPCGCpMinus3 = CalculateEPCGCpMinus3();
            EPCGCp1 = CalculateEPCGCP1();
            EPCGCp2 = CalculateEPCGCP2();
            EPCGCp3 = CalculateEPCGCP3();


            //print Kz and qiValues
            if ((Convert.ToBoolean(GlobalData.F27_4_3_CAC_optVelocityPressure[0].IsChecked)) || RoofHeight <= 60)
            {
                // When the first velocity option is checked or the roof is no higher than 60 ft,
                // qi+ is qz at the roof height, Kz is marked -1 and the page-three footnote
                // parameters stay empty.
                Kz = -1;
                Kz_text = "Not Used";
                TabHeader = "qi+ = qh";
                Page3_Param1 = "";
                Page3_Param2 = "";
                DWPQiPlus = GlobalData.QzatZ_Chapt30(RoofHeight);
            }
            else
            {
                // Qz holds a height read from text: it is passed as z to KzatZ_Chapt30 and
                // QzatZ_Chapt30 and printed with ' ft'. Unparsable text throws here.
                float Qz = Convert.ToSingle(GlobalData.F27_4_3_CAC_txtQiqz.Text);
                Kz = GlobalData.KzatZ_Chapt30(Qz);
                Kz_text = "z = highest opening affecting pressure";
                TabHeader = "qi+ = qz *";
                Page3_Param1 = "* qz, where z = ";
                Page3_Param2 = Qz.ToString("N2") + " ft";
                DWPQiPlus = GlobalData.QzatZ_Chapt30(Qz);
            }
            // In either branch, the q and qi- used in the design table are qz at the roof height;
            // only qi+ can differ.
            DWPQ_qh = DWPQiMinus = GlobalData.QzatZ_Chapt30(RoofHeight);

            // The windward coefficient is a piecewise function of the ratio, then scaled by 0.87.
            float GCp1 = 0;
            if (optCondition == 0)
            {
                // Elevated roof: below 0.2 the value is -0.9, below 0.3 it is 1.5r - 0.3, up to
                // 0.6 it is 2.75r - 0.7, and above 0.6 it is 0. For r = 0.25 this gives 0.075,
                // which becomes 0.06525 after scaling and is printed as 0.065.
                GCp1 = Ratio < 0.2F ? -0.9F : Ratio < 0.3F ? 1.5F * Ratio - 0.3F : Ratio <= 0.6F ? 2.75F * Ratio - 0.7F : 0;
                GCp1 *= 0.87F;
                // The alternate windward row reuses the main q values.
                DWPQ_qh4 = DWPQ_qh;
                DWPQiPlus4 = DWPQiPlus;
                DWPQiMinus4 = DWPQiMinus;
            }
            else
            {
                // Ground-level roof: 1.4r up to a ratio of 0.6, otherwise 0. For r = 0.25 this is
                // 0.35, or 0.3045 after scaling. The fourth-row q values are set to -1 because
                // that row is not built.
                GCp1 = Ratio <= 0.6F ? 1.4F * Ratio : 0;
                GCp1 *= 0.87F;
                DWPQ_qh4 = -1;
                DWPQiPlus4 = -1;
                DWPQiMinus4 = -1;
            }

            GCpW = GCp1;
            // The center coefficient falls as the ratio rises: r = 0.25 gives -0.95 × 0.87 =
            // -0.8265.
            GCpC = (-0.70F - Ratio) * 0.87F;
            // The leeward coefficient is a constant, equal to -0.5 × 0.87.
            GCpL = -0.435F;


            // The alternate windward coefficient exists only for the elevated roof with 0.2 <= r <
            // 0.3. For r = 0.25 it is (1.5 - 2.1) × 0.87 = -0.522.
            if (optCondition == 0 && (Ratio >= 0.2F && Ratio < 0.3F))
            {
                Label1 = "Alternate GCp (Windward)";
                Label2EqualTo = "=";
                Value2 = (6 * Ratio - 2.1F) * 0.87F;
            }
            else
            {
                Label1 = "";
                Label2EqualTo = "";
                Value2 = -1;
            }


            // Value1 tests the scaled GCpW against 0.2..0.3, not the ratio. It becomes 0 only in
            // that window for the elevated roof and is 1 otherwise.
            if (optCondition == 0 && (GCpW >= 0.2F && GCpW < 0.3F))
            {
                Value1 = 0;
            }
            else
            {
                Value1 = 1;
            }
        }

        #region V9 code
        /// <summary>
        /// Both field initializers read GlobalData when the object is created, so this instance
        /// never sees a later change to the mean roof height.
        /// </summary>
        float RoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
        /// <summary>
        /// qh is qz at the mean roof height; every pressure helper multiplies the external
        /// coefficient by it.
        /// </summary>
        float qh = GlobalData.QzatZ_Chapt30(GlobalData._GlobalReportAP.MeanRoofHeight);

        /// <summary>
        /// In each area table, row 0 holds the column numbers 1..N, which are passed as the VLOOKUP
        /// column argument. Rows 1 to 5 hold areas 1, 10, 100, 500 and 1000 in column 0, followed
        /// by coefficients. Only the area column of this zone 1 table is read, to bound the zone 1
        /// area.
        /// </summary>
        private float[,] _arrFig65B_611_Zone1_Area = new float[,]
        {
            {1,2,3,4,5,6,7},
            {1,0.3F,-1,0.5F,-0.9F,0.9F,-1},
            {10,0.3F,-1,0.5F,-0.9F,0.9F,-1},
            {100,0.2F,-0.9F,0.3F,-0.8F,0.8F,-0.8F},
            {500,0.2F,-0.9F,0.3F,-0.8F,0.8F,-0.8F},
            {1000,0.2F,-0.9F,0.3F,-0.8F,0.8F,-0.8F}
        };
        /// <summary>
        /// Roof-overhang coefficients by area. Column 2 is read for zone 1, using the bounding
        /// areas taken from the zone 1 table.
        /// </summary>
        private float[,] _arrRoofOverhang = new float[,]
        {
            {1,2},
            {1,-1.7F},
            {10,-1.7F},
            {100,-1.6F},
            {500,-1.1F},
            {1000,-1.1F}
        };
        /// <summary>
        /// Zone 2 table. Its columns come in three angle bands of three (1 to 3 for angles up to 7,
        /// 4 to 6 up to 27, 7 to 9 above), and each band holds the positive, the negative and the
        /// third coefficient.
        /// </summary>
        private float[,] _arrFig65B_611_Zone2_Area = new float[,]
        {
            {1,2,3,4,5,6,7,8,9,10},
            {1,0.3F,-1.8F,-1.7F,0.5F,-1.7F,-2.2F,0.9F,-1.2F,-2},
            {10,0.3F,-1.8F,-1.7F,0.5F,-1.7F,-2.2F,0.9F,-1.2F,-2},
            {100,0.2F,-1.1F,-1.6F,0.3F,-1.2F,-2.2F,0.8F,-1,-1.8F},
            {500,0.2F,-1.1F,-1.1F,0.3F,-1.2F,-2.2F,0.8F,-1,-1.8F},
            {1000,0.2F,-1.1F,-1.1F,0.3F,-1.2F,-2.2F,0.8F,-1,-1.8F}
        };
        /// <summary>
        /// Zone 3 table, with the same column layout as zone 2.
        /// </summary>
        private float[,] _arrFig65B_611_Zone3_Area = new float[,]
        {
            {1,2,3,4,5,6,7,8,9,10},
            {1,0.3F,-2.8F,-2.8F,0.5F,-2.6F,-3.7F,0.9F,-1.2F,-2},
            {10,0.3F,-2.8F,-2.8F,0.5F,-2.6F,-3.7F,0.9F,-1.2F,-2},
            {100,0.2F,-1.1F,-0.8F,0.3F,-2F,-2.5F,0.8F,-1,-1.8F},
            {500,0.2F,-1.1F,-0.8F,0.3F,-2F,-2.5F,0.8F,-1,-1.8F},
            {1000,0.2F,-1.1F,-0.8F,0.3F,-2F,-2.5F,0.8F,-1,-1.8F}
        };
        /// <summary>
        /// Same values as the zone 2 table, row for row. CalculateEPCGCpMinus3 reads its column 3
        /// for the low-angle negative zone 3 value when the design checkbox is set.
        /// </summary>
        private float[,] _arrFig65B_611_Zone3_Area_Note5 = new float[,]
        {
            {1,2,3,4,5,6,7,8,9,10},
            {1,0.3F,-1.8F,-1.7F,0.5F,-1.7F,-2.2F,0.9F,-1.2F,-2},
            {10,0.3F,-1.8F,-1.7F,0.5F,-1.7F,-2.2F,0.9F,-1.2F,-2},
            {100,0.2F,-1.1F,-1.6F,0.3F,-1.2F,-2.2F,0.8F,-1,-1.8F},
            {500,0.2F,-1.1F,-1.1F,0.3F,-1.2F,-2.2F,0.8F,-1,-1.8F},
            {1000,0.2F,-1.1F,-1.1F,0.3F,-1.2F,-2.2F,0.8F,-1,-1.8F}
        };

        /// <summary>
        /// Positive zone 2 coefficient. For each angle band it looks up the coefficient at the two
        /// bounding areas and interpolates linearly in the log of the area, then returns the band
        /// chosen by RoofAngle. For the first band with an area of 50 between 10 and 100: (0.2 -
        /// 0.3) / (log 100 - log 10) × (log 50 - log 10) + 0.3 ≈ 0.23, taking GetLog as base 10 as
        /// in the formulas above.
        /// </summary>
        private float CalculateEPCGCpPlus2()
        {
            float A1 = RoofAngle;
            //Value_a4106    = VLOOKUP( $B$187; A4099 : L4104; 2; FALSE ) - VLOOKUP( $B$186; A4099 : L4104; 2; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104; 2; FALSE )
            float Value_a4106 = _arrFig65B_611_Zone2_Area[5, 1];
            // Row 0 at column c holds c + 1, the 1-based column number that GetVLookupValue
            // receives. The row-5 value is the coefficient for an area of 1000, used as is once
            // the area reaches 1000.
            int Value_a4106_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 1]);
            //Value_a4110    = VLOOKUP( $B$187; A4099 : L4104; 5; FALSE ) - VLOOKUP( $B$186; A4099 : L4104; 5; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104; 5; FALSE )
            float Value_a4110 = _arrFig65B_611_Zone2_Area[5, 4];
            int Value_a4110_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 4]);
            //Value_a4114    = VLOOKUP( $B$187; A4099 : L4104; 8; FALSE ) - VLOOKUP( $B$186; A4099 : L4104; 8; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104; 8; FALSE )
            int Value_a4114_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 7]);
            float Value_a4114 = _arrFig65B_611_Zone2_Area[5, 7];

            float Value_a4107 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_a4106_2, 2);
            float Value_a4108 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_a4106_2, 2);
            // An area of 1000 or more takes the last-row value directly, with no lookup at the
            // bounds.
            float a4106 = B185 >= 1000 ? Value_a4106 : (Value_a4107 - Value_a4108) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_a4108;

            float Value_a4111 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_a4110_2, 2);
            float Value_a4112 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_a4110_2, 2);
            float a4110 = B185 >= 1000 ? Value_a4110 : (Value_a4111 - Value_a4112) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_a4112;

            float Value_a4115 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_a4114_2, 2);
            float Value_a4116 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_a4114_2, 2);
            float a4112 = B185 >= 1000 ? Value_a4114 : (Value_a4115 - Value_a4116) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_a4116;

            // An angle <= 7 uses the first band, <= 27 the second, and anything larger the third.
            float EPCGCpPlus2 = A1 <= 7 ? a4106 : A1 <= 27 ? a4110 : a4112;
            return EPCGCpPlus2;
        }
        /// <summary>
        /// Same steps as CalculateEPCGCpPlus2, on the zone 3 table with bounds B198 and B199 and
        /// area B197.
        /// </summary>
        private float CalculateEPCGCpPlus3()
        {
            float A1 = RoofAngle;
            // Value_a4118    = VLOOKUP( $B$199; A4099 : L4104; 2; FALSE ) - VLOOKUP( $B$198; A4099 : L4104; 2; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4099 : L4104; 2; FALSE )
            float Value_a4118 = _arrFig65B_611_Zone3_Area[5, 1];
            int Value_a4118_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 1]);
            //float Value_a4122    = VLOOKUP( $B$199; A4099 : L4104; 5; FALSE ) - VLOOKUP( $B$198; A4099 : L4104; 5; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4099 : L4104; 5; FALSE )
            float Value_a4122 = _arrFig65B_611_Zone3_Area[5, 4];
            int Value_a4122_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 4]);
            //float Value_a4126    = VLOOKUP( $B$199; A4099 : L4104; 8; FALSE ) - VLOOKUP( $B$198; A4099 : L4104; 8; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4099 : L4104; 8; FALSE )
            float Value_a4126 = _arrFig65B_611_Zone3_Area[5, 7];
            int Value_a4126_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 7]);

            float Value_a4119 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_a4118_2, 2);
            float Value_a4120 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_a4118_2, 2);
            float a4118 = B197 >= 1000 ? Value_a4118 : (Value_a4119 - Value_a4120) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_a4120;

            float Value_a4123 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_a4122_2, 2);
            float Value_a4124 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_a4122_2, 2);
            float a4122 = B197 >= 1000 ? Value_a4122 : (Value_a4123 - Value_a4124) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_a4124;

            float Value_a4127 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_a4126_2, 2);
            float Value_a4128 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_a4126_2, 2);
            float a4126 = B197 >= 1000 ? Value_a4126 : (Value_a4127 - Value_a4128) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_a4128;

            // Same angle bands as the zone 2 methods.
            float EPCGCpPlus3 = A1 <= 7 ? a4118 : A1 <= 27 ? a4122 : a4126;
            return EPCGCpPlus3;
        }
        /// <summary>
        /// Negative zone 2 coefficient, with the same interpolation on the second column of each
        /// band.
        /// </summary>
        private float CalculateEPCGCpMinus2()
        {
            float A1 = RoofAngle;
            //Value_b4106    = VLOOKUP( $B$187; A4099 : L4104; 3; FALSE ) - VLOOKUP( $B$186; A4099 : L4104; 3; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104; 3; FALSE )
            float Value_b4106 = _arrFig65B_611_Zone2_Area[5, 2];
            int Value_b4106_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 2]);
            //Value_b4110    = VLOOKUP( $B$187; A4099 : L4104; 6; FALSE ) - VLOOKUP( $B$186; A4099 : L4104; 6; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104; 6; FALSE )
            float Value_b4110 = _arrFig65B_611_Zone2_Area[5, 5];
            int Value_b4110_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 5]);
            //Value_b4114    = VLOOKUP( $B$187; A4099 : L4104; 9; FALSE ) - VLOOKUP( $B$186; A4099 : L4104; 9; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104; 9; FALSE )
            float Value_b4114 = _arrFig65B_611_Zone2_Area[5, 8];
            int Value_b4114_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 8]);

            float Value_b4107 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_b4106_2, 2);
            float Value_b4108 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_b4106_2, 2);
            float b4106 = B185 >= 1000 ? Value_b4106 : (Value_b4107 - Value_b4108) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_b4108;

            float Value_b4111 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_b4110_2, 2);
            float Value_b4112 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_b4110_2, 2);
            float b4110 = B185 >= 1000 ? Value_b4110 : (Value_b4111 - Value_b4112) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_b4112;

            float Value_b4115 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_b4114_2, 2);
            float Value_b4116 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_b4114_2, 2);
            float b4112 = B185 >= 1000 ? Value_b4114 : (Value_b4115 - Value_b4116) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_b4116;

            // Same angle bands: <= 7, <= 27, then the rest.
            float EPCGCpMinus2 = A1 <= 7 ? b4106 : A1 <= 27 ? b4110 : b4112;
            return EPCGCpMinus2;
        }
        /// <summary>
        /// Negative zone 3 coefficient. It interpolates the three bands from the zone 3 table like
        /// the other methods, and also a low-angle value from the Note5 table. The Note5 value
        /// replaces the first band when F30_4_2_chkIncludeDesign is checked and the angle is at
        /// most 7.
        /// </summary>
        private float CalculateEPCGCpMinus3()
        {
            // Value_b4121    = VLOOKUP( $B$199; A4099 : L4104; 3; FALSE ) - VLOOKUP( $B$198; A4099 : L4104; 3; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4099 : L4104; 3; FALSE )
            // Value_b4125    = VLOOKUP( $B$199; A4099 : L4104; 6; FALSE ) - VLOOKUP( $B$198; A4099 : L4104; 6; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4099 : L4104; 6; FALSE ) 
            // Value_b4129    = VLOOKUP( $B$199; A4099 : L4104; 9; FALSE ) - VLOOKUP( $B$198; A4099 : L4104; 9; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4099 : L4104; 9; FALSE )
            int Value_D2 = Convert.ToInt32(Convert.ToInt32(GlobalData.F30_4_2_chkIncludeDesign.IsChecked));
            float A1 = RoofAngle;
            // The local B197 reads the zone 3 text box again and hides the field of the same name.
            // The local index below likewise hides the field and is computed against the Note5
            // table.
            float B197 = Convert.ToSingle(GlobalData.F27_4_3_CAC_txt3.Text);

            float Value_b4113 = _arrFig65B_611_Zone3_Area_Note5[5, 2];
            int Value_b4113_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area_Note5[0, 2]);

            float Value_b4118 = _arrFig65B_611_Zone3_Area[5, 2];
            int Value_b4118_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 2]);

            float Value_b4122 = _arrFig65B_611_Zone3_Area[5, 5];
            int Value_b4122_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 5]);

            float Value_b4126 = _arrFig65B_611_Zone3_Area[5, 8];
            int Value_b4126_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 8]);
            //B197Index_B191_B195= =MATCH(F_1; X_Zone3_XArea; 0)
            int B197Index_B191_B195 = GlobalData._GlobalReport.GetMatchIndex(B197, _arrFig65B_611_Zone3_Area_Note5, 1, 2);
            //B191 ==INDEX(X_Zone3_XArea; 1+B197Index_B191_B195; 1)
            float B191 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area_Note5, 1 + B197Index_B191_B195, 1, 2);
            //H_13_3 ==VLOOKUP( B191; $P_Fig652_Zone3Note5;3)
            float Value_H_13_3 = GlobalData._GlobalReport.GetVLookupValue(B191, _arrFig65B_611_Zone3_Area_Note5, Value_b4113_2, 2);
            //B195 ==INDEX(X_Zone3_XArea; B197Index_B191_B195; 1)
            float B195 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone3_Area_Note5, B197Index_B191_B195, 1, 2);
            //H_12_3 ==VLOOKUP( B195; $P_Fig652_Zone3Note5; 3)
            float Value_H_12_3 = GlobalData._GlobalReport.GetVLookupValue(B195, _arrFig65B_611_Zone3_Area_Note5, Value_b4113_2, 2);
            //GCp_3 ==IF(F_1 < 1000; ( H_13_3 - H_12_3) / ( LOG10( $B$191 ) - LOG10( $B$195 )) * ( LOG10( F_1 ) - LOG10( $B$195 )) + H_12_3; H_12_9)
            float GCp_3 = B197 >= 1000 ? Value_b4113 : (Value_H_13_3 - Value_H_12_3) / (GlobalData._GlobalReport.GetLog(B191) - GlobalData._GlobalReport.GetLog(B195)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B195)) + Value_H_12_3;

            //GCp_2 ==IF(F_1 < 1000; ( VLOOKUP( $B$199; A4139 : L4144; 3; FALSE ) - VLOOKUP( $B$198; A4139 : L4144; 3; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - LOG10( $B$198 )) + VLOOKUP( $B$198; A4139 : L4144; 3; FALSE ); B4136 )
            float Value_GCp_2 = _arrFig65B_611_Zone3_Area[5, 2];
            int Value_GCp_2_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 2]);
            float Value_B4136 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_GCp_2_2, 2);
            float Value_B4137 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_GCp_2_2, 2);
            float GCp_2 = B197 >= 1000 ? Value_GCp_2 : (Value_B4136 - Value_B4137) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_B4137;

            //GCp_7 ==IF(F_1 < 1000; ( VLOOKUP( $B$199; A4139 : L4144; 6; FALSE ) - VLOOKUP( $B$198; A4139 : L4144; 6; FALSE )) 
            float Value_GCp_7 = _arrFig65B_611_Zone3_Area[5, 5];
            int Value_GCp_7_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 5]);
            float Value_B4136_2 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_GCp_7_2, 2);
            float Value_B4138 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_GCp_7_2, 2);
            float GCp_7 = B197 >= 1000 ? Value_GCp_7 : (Value_B4136_2 - Value_B4138) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_B4138;

            //GCp_12 ==IF( F_1 < 1000; ( VLOOKUP( $B$199; A4139 : L4144; 9; FALSE ) - VLOOKUP( $B$198; A4139 : L4144; 9; FALSE )) / ( LOG10( $B$199 ) - LOG10( $B$198 )) * ( LOG10( $B$197 ) - 
            float Value_GCp_12 = _arrFig65B_611_Zone3_Area[5, 8];
            int Value_GCp_12_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 8]);
            float Value_B4136_3 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_GCp_12_2, 2);
            float Value_B4137_2 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_GCp_12_2, 2);
            float GCp_12 = B197 >= 1000 ? Value_GCp_12 : (Value_B4136_3 - Value_B4137_2) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_B4137_2;

            // A checked box with an angle <= 7 picks the Note5 value; otherwise the usual three
            // bands apply.
            float EPCGCpMinus3 = Value_D2 == 1 && A1 <= 7 ? GCp_3 : A1 <= 7 ? GCp_2 : A1 <= 27 ? GCp_7 : GCp_12;
            return EPCGCpMinus3;
        }

        /// <summary>
        /// Zone 1 coefficient from the overhang table. The zone 1 table only supplies the bounding
        /// areas, whose overhang values are interpolated in log area. For any angle above 10 the
        /// method returns 0, which the report shows as '-'.
        /// </summary>
        private float CalculateEPCGCP1()
        {
            // Parses the zone 1 text again instead of reading the B173 field; it throws if the
            // text is not a number.
            float B173 = Convert.ToSingle(GlobalData.F27_4_3_CAC_txt1.Text);
            //Value_h4107    = VLOOKUP( $B$173; A4099 : L4104; 1; FALSE ) 
            float value_h4107 = _arrRoofOverhang[5, 1];
            int value_h4107_2 = Convert.ToInt32(_arrRoofOverhang[0, 1]);
            //B367 ==INDEX(A4099 : A4104 ; B173Index_B167_B171 + 1; 1)            
            float B367 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171 + 1, 1, 2);
            //Value_h4108    = VLOOKUP( $B$367; A4099 : L4104; 1; FALSE ) 
            float Value_h4108 = GlobalData._GlobalReport.GetVLookupValue(B367, _arrRoofOverhang, value_h4107_2, 2);
            //B365 ==INDEX(A4099 : A4104; B173Index_B167_B171; 1)
            float B365 = GlobalData._GlobalReport.GetIndexValue(_arrFig65B_611_Zone1_Area, B173Index_B167_B171, 1, 2);
            //Value_h4111    = VLOOKUP( $B$365; A4099 : L4104; 1; FALSE ) 
            float Value_h4111 = GlobalData._GlobalReport.GetVLookupValue(B365, _arrRoofOverhang, value_h4107_2, 2);
            // An area of 1000 or more takes the overhang table's last value, -1.1, directly.
            float GCp_5 = B173 >= 1000 ? value_h4107 : (Value_h4108 - Value_h4111) / (GlobalData._GlobalReport.GetLog(B367) - GlobalData._GlobalReport.GetLog(B365)) * (GlobalData._GlobalReport.GetLog(B173) - GlobalData._GlobalReport.GetLog(B365)) + Value_h4111;
            float A4336 = RoofAngle <= 10 ? GCp_5 : 0;
            float EPCGCp1 = A4336;
            return EPCGCp1;
        }

        /// <summary>
        /// Third coefficient of each zone 2 band (columns 4, 7 and 10), interpolated the same way.
        /// It fills the Perimeter 2 GCp and the zone 2 overhang row.
        /// </summary>
        private float CalculateEPCGCP2()
        {
            float A4336 = RoofAngle;

            //Value_h4110    = VLOOKUP( $B$187; A806;4; FALSE ) - VLOOKUP( $B$186; A806;4; FALSE )) / ( LOG10( $B$187 ) - LOG10$B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A4099 : L4104 
            float Value_h4110 = _arrFig65B_611_Zone2_Area[5, 3];
            int Value_h4110_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 3]);
            //Value_h44    = VLOOKUP( $B$187; A806; 7; FALSE ) - VLOOKUP( $B$186; A806; 7; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A806; 7; FALSE )
            float Value_h44 = _arrFig65B_611_Zone2_Area[5, 6];
            int Value_h44_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 6]);
            //Value_h47    = VLOOKUP( $B$187; A806; 10; FALSE ) - VLOOKUP( $B$186; A806; 10; FALSE )) / ( LOG10( $B$187 ) - LOG10( $B$186 )) * ( LOG10( $B$185 ) - LOG10( $B$186 )) + VLOOKUP( $B$186; A806; 10; FALSE )
            float Value_h47 = _arrFig65B_611_Zone2_Area[5, 9];
            int Value_h47_2 = Convert.ToInt32(_arrFig65B_611_Zone2_Area[0, 9]);

            float Value_h4111 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_h4110_2, 2);
            float Value_h4112 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_h4110_2, 2);
            float h4109 = B185 >= 1000 ? Value_h4110 : (Value_h4111 - Value_h4112) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_h4112;

            float Value_h4115 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_h44_2, 2);
            float Value_h4116 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_h44_2, 2);
            float h4113 = B185 >= 1000 ? Value_h44 : (Value_h4115 - Value_h4116) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_h4116;

            float Value_h4119 = GlobalData._GlobalReport.GetVLookupValue(B187, _arrFig65B_611_Zone2_Area, Value_h47_2, 2);
            float Value_h4120 = GlobalData._GlobalReport.GetVLookupValue(B186, _arrFig65B_611_Zone2_Area, Value_h47_2, 2);
            float h4117 = B185 >= 1000 ? Value_h47 : (Value_h4119 - Value_h4120) / (GlobalData._GlobalReport.GetLog(B187) - GlobalData._GlobalReport.GetLog(B186)) * (GlobalData._GlobalReport.GetLog(B185) - GlobalData._GlobalReport.GetLog(B186)) + Value_h4120;

            // Same angle bands as the other coefficient methods.
            float EPCGCp2 = A4336 <= 7 ? h4109 : A4336 <= 27 ? h4113 : h4117;
            return EPCGCp2;
        }
        /// <summary>
        /// Zone 3 counterpart of CalculateEPCGCP2, feeding the Perimeter 3 GCp and the zone 3
        /// overhang row.
        /// </summary>
        private float CalculateEPCGCP3()
        {
            float A4343 = RoofAngle;

            float Value_h4134 = _arrFig65B_611_Zone3_Area[5, 3];
            int Value_h4134_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 3]);

            float Value_h4138 = _arrFig65B_611_Zone3_Area[5, 6];
            int Value_h4138_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 6]);

            float Value_h4142 = _arrFig65B_611_Zone3_Area[5, 9];
            int Value_h4142_2 = Convert.ToInt32(_arrFig65B_611_Zone3_Area[0, 9]);

            float Value_h4135 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_h4134_2, 2);
            float Value_h4136 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_h4134_2, 2);
            float h4133 = B197 >= 1000 ? Value_h4134 : (Value_h4135 - Value_h4136) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_h4136;

            float Value_h4139 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_h4138_2, 2);
            float Value_h4140 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_h4138_2, 2);
            float h4137 = B197 >= 1000 ? Value_h4138 : (Value_h4139 - Value_h4140) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_h4140;

            float Value_h4143 = GlobalData._GlobalReport.GetVLookupValue(B199, _arrFig65B_611_Zone3_Area, Value_h4142_2, 2);
            float Value_h4144 = GlobalData._GlobalReport.GetVLookupValue(B198, _arrFig65B_611_Zone3_Area, Value_h4142_2, 2);
            float h4141 = B197 >= 1000 ? Value_h4142 : (Value_h4143 - Value_h4144) / (GlobalData._GlobalReport.GetLog(B199) - GlobalData._GlobalReport.GetLog(B198)) * (GlobalData._GlobalReport.GetLog(B197) - GlobalData._GlobalReport.GetLog(B198)) + Value_h4144;

            float EPCGCp3 = A4343 <= 7 ? h4133 : A4343 <= 27 ? h4137 : h4141;
            return EPCGCp3;
        }
        #endregion

        #region GlobalFunctionForAllPdfRdlc
        /// <summary>
        /// A result with a magnitude at or below the minimum keeps its sign and takes the minimum
        /// as its magnitude; exactly zero stays zero because Math.Sign(0) is 0. With qh = qi+ = 20,
        /// GCpi+ = 0.2 and a minimum of 10, GCp = 0.065 gives 1.3 − 4 = −2.7, pushed out to −10,
        /// while GCp = −0.8265 gives −16.53 − 4 = −20.53 and is kept.
        /// </summary>
        private string CalculateDWPPPlusValue(float EPCGCpValue)
        {
            //P_Plus = if( abs( qh * EPCGCp1 - DWPQiPlus * GCpiPlus ) <= MinPressue, sgn( qh * EPCGCp1 - DWPQiPlus * GCpiPlus ) * MinPressue, qh * EPCGCp1 - DWPQiPlus * GCpiPlus )
            float P_Plus = 0;
            float GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinValue = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue - DWPQiPlus * GCpiPlus) <= MinValue)
            {
                P_Plus = Math.Sign(qh * EPCGCpValue - DWPQiPlus * GCpiPlus) * MinValue;
            }
            else
            {
                P_Plus = qh * EPCGCpValue - DWPQiPlus * GCpiPlus;
            }

            return P_Plus.ToString("N2");
        }
        /// <summary>
        /// The internal term uses qh, not DWPQiMinus. With qh = 20, GCpi− = −0.2 and a minimum of
        /// 10, GCp = −0.8265 gives −16.53 + 4 = −12.53 and is kept, while GCp = 0.065 gives 1.3 + 4
        /// = 5.3, raised to 10.
        /// </summary>
        private string CalculateDWPPMinusValue(float EPCGCpValue)
        {
            //P_Minus = if( abs(qh * EPCGCp - qh * GCpiMinus) <= MinPressue, sgn( qh * EPCGCp - qh * GCpiMinus ) * MinPressue, qh * EPCGCp - qh * GCpiMinus )
            float P_Minus = 0;
            float GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinValue = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue - qh * GCpiMinus) <= MinValue)
            {
                P_Minus = Math.Sign(qh * EPCGCpValue - qh * GCpiMinus) * MinValue;
            }
            else
            {
                P_Minus = qh * EPCGCpValue - qh * GCpiMinus;
            }


            return P_Minus.ToString("N2");
        }
        /// <summary>
        /// Same formula and minimum rule as CalculateDWPPPlusValue; it supplies the P1 columns of
        /// the roof perimeter table.
        /// </summary>
        private string CalculateDWPP1Value(float EPCGCpValue)
        {
            /* P_Plus = if( abs( qh * EPCGCp1 - DWPQiPlus * GCpiPlus ) <= MinPressue, sgn( qh * EPCGCp1 - DWPQiPlus * GCpiPlus ) * MinPressue, qh * EPCGCp1 - DWPQiPlus * GCpiPlus )
            */
            float P_Plus = 0;
            float GCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
            float MinValue = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue - DWPQiPlus * GCpiPlus) <= MinValue)
            {
                P_Plus = Math.Sign(qh * EPCGCpValue - DWPQiPlus * GCpiPlus) * MinValue;
            }
            else
            {
                P_Plus = qh * EPCGCpValue - DWPQiPlus * GCpiPlus;
            }

            return P_Plus.ToString("N2");
        }
        /// <summary>
        /// Same formula and minimum rule as CalculateDWPPMinusValue; it supplies the P2 columns of
        /// the roof perimeter table.
        /// </summary>
        private string CalculateDWPP2Value(float EPCGCpValue)
        {
            float P_Minus = 0;
            float GCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
            float MinValue = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue - qh * GCpiMinus) <= MinValue)
            {
                P_Minus = Math.Sign(qh * EPCGCpValue - qh * GCpiMinus) * MinValue;
            }
            else
            {
                P_Minus = qh * EPCGCpValue - qh * GCpiMinus;
            }

            return P_Minus.ToString("N2");
        }
        /// <summary>
        /// With qh = 20 and a minimum of 10, GCp = −1.7 gives −34 and is kept, while GCp = −0.3
        /// gives −6, pushed out to −10; a zero product stays zero.
        /// </summary>
        private string CalculateROWPPValue(float EPCGCpValue)
        {
            /* Varibale P
             * P = if( abs(qh * EPCGCp) <= MinPressue, sgn( qh * EPCGCp ) * MinPressue, qh * EPCGCp )
             */
            float P = 0;
            float MinValue = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qh * EPCGCpValue) <= MinValue)
            {
                P = Math.Sign(qh * EPCGCpValue) * MinValue;
            }
            else
            {
                P = qh * EPCGCpValue;
            }
            return P.ToString("N2");
        }
        #endregion
    }
}
