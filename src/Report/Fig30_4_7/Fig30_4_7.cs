/*
 * Builds the domed-roof components and cladding report. GetReportData reads the global analysis
 * inputs and the dome dimensions from the form, computes the velocity pressures, loads the
 * embedded report definition, passes the header, topography, job and dome values in as report
 * parameters, and prepares three row lists for subreports. Later, while rendering, the viewer
 * raises SubreportProcessing, and the handler supplies those lists by matching the subreport path.
 * The fields carry state between these steps. qh, qi_plus and qi_minus must be set before
 * CalculateFieldsValue runs, and that method must run before the row lists are built, because
 * every pressure row reads qhDf and the four coefficients.
 */
using WindAnalysis.Report.FigInternal_Pressure;
using WindAnalysis.Report.JobInformation;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using WindAnalysis.WAnalysis;
using System;

using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig30_4_7
{
    public class Fig30_4_7 : IReport
    {
        /// <summary>
        /// These are the external coefficients for the two angle bands, given fixed values in
        /// CalculateFieldsValue. Suffix 1 feeds the "0 to 60" row and suffix 2 feeds the "61 to 90"
        /// row.
        /// </summary>
        float EPCGCpPlus1;
        float EPCGCpPlus2;
        float EPCGCpMinus1;
        float EPCGCpMinus2;
        /// <summary>
        /// Dome dimensions parsed from the form, plus f and hD divided by D. They are set in
        /// CalculateFieldsValue and then shown as report parameters.
        /// </summary>
        float DomeF;
        float DomehD;
        float DomeD;
        float DomeF_D;
        float DomehD_D;

        float RoofHeight;
        /// <summary>
        /// qhDf is the velocity pressure at height hD + f, and qh is the pressure at the mean roof
        /// height. qi_plus and qi_minus are the internal velocity pressures paired with the
        /// positive and negative internal coefficients.
        /// </summary>
        float qhDf;
        float qh;
        float Qz_atOpening;
        float qi_plus;
        float qi_minus;

        /// <summary>
        /// Row lists built at the end of GetReportData and kept until the viewer asks for subreport
        /// data during rendering.
        /// </summary>
        List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        List<Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields> objFig30_4_7_SubReport_ExternalPressureCoefficient;
        List<Fig30_4_7_SubReport_DesignWindPressure_Fields> objFig30_4_7_SubReport_DesignWindPressure_Fields;

        void IReport.GetReportData(ReportViewer reportViewer)
        {
            RoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
            qh = WAnalysis.GlobalData.QzatZ_Chapt30(RoofHeight);
            // The opening height is parsed and its pressure computed on every call, even when
            // qi_plus ends up as qh. The text box must therefore always hold a number, or
            // Convert.ToSingle throws.
            Qz_atOpening = WAnalysis.GlobalData.QzatZ_Chapt30(Convert.ToSingle(WAnalysis.GlobalData.F30_4_7_txtQiqz.Text));

            // qi_plus takes qh when the first velocity-pressure option is chosen or the roof is 60
            // ft or lower. Only a taller roof with another option uses the pressure at the opening
            // height. Example: h = 75 with another option selected gives the opening-height
            // pressure, while h = 60 gives qh whatever the option.
            if (Convert.ToBoolean(WAnalysis.GlobalData.F30_4_7_optVelocityPressure[0].IsChecked) || RoofHeight <= 60)
            {
                qi_plus = qh;
            }
            else
            {
                qi_plus = Qz_atOpening;
            }
            // The negative internal case uses qh whatever the option or height.
            qi_minus = qh;

            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig30_4_7.Fig30_4_7.rdlc";
            // This must run before the dome parameters below are created and before the row lists
            // are built, since both read the values it sets.
            CalculateFieldsValue();

            Fig30_4_7_Report_Parameters p = new Fig30_4_7_Report_Parameters();
            ReportParameter expCategory = new ReportParameter("expCategory", p.ExposureCategory.ToString());
            ReportParameter expCategoryConstant = new ReportParameter("exposureCategoryConstant", p.ExposureCategoryConstant.ToString());
            ReportParameter alpha = new ReportParameter("alpha", p.Alpha.ToString());
            ReportParameter zg = new ReportParameter("zg", p.Zg.ToString());
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", p.BasicWindSpeed.ToString());
            ReportParameter category = new ReportParameter("category", p.Category.ToString());
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", p.MeanRoofHeight.ToString());
            ReportParameter airDensity = new ReportParameter("airDensity", p.AirDensity.ToString());
            ReportParameter constant = new ReportParameter("constant", p.Constant.ToString());
            ReportParameter kh = new ReportParameter("kh", p.Kh.ToString());
            ReportParameter kd = new ReportParameter("kd", p.Kd.ToString());
            // Uses the qh computed above rather than a property of the parameters class, so the
            // header matches the pressure used in the rows.
            ReportParameter qhP = new ReportParameter("qh", qh.ToString("N2"));
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", p.MeanSeaLevel.ToString());
            ReportParameter kzth = new ReportParameter("kzth", p.Kzth.ToString());
            ReportParameter topography = new ReportParameter("topography", p.Topography.ToString());
            ReportParameter unitLabel = new ReportParameter("unitLabel", p.UnitLabel.ToString());

            string Building_Type = "";
            string Equation_number= "";
            string Height_Class = "";
            string equation = "";
            string equationNote ="";

            // A height of exactly 60 ft counts as low rise, which is the same boundary used when
            // choosing qi_plus above. The equation text therefore matches how qi_plus was picked.
            if (RoofHeight <= 60)
            {
                Building_Type = "Low Rise Buildings";
                Equation_number = "30.4-1";
                Height_Class = "with h <= 60 ft.";
                equation = "q(hD + f) GCp - qh GCpi**";
                equationNote = "**For Domed Roofs, C&C, Equation 30.4-1 & 30.6-1 are equivalent with the requirement that qi = qh when h < = 60’.";
            }
            else
            {
                Building_Type = "Buildings";
                Equation_number = "30.6-1";
                Height_Class = "with h > 60 ft.";
                equation = "q(hD + f) GCp – qi GCpi";
                equationNote = "";

            }


            ReportParameter BuildingType = new ReportParameter("BuildingType", Building_Type);
            ReportParameter Equation_number_ = new ReportParameter("Equation_number", Equation_number);
            ReportParameter Height_Class_ = new ReportParameter("Height_Class", Height_Class);
            ReportParameter equation_ = new ReportParameter("equation", equation);
            ReportParameter equationNote_ = new ReportParameter("EquationNote", equationNote);

            // Topography values come from a separate helper. Each is shown to two decimals, and
            // "ft" is appended to the lengths.
            AP_Topogarphy_SubReport obj = new AP_Topogarphy_SubReport();

            ReportParameter Lh = new ReportParameter("Lh", obj.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", obj.H.ToString("N2") + " ft");
            ReportParameter Hlh = new ReportParameter("Hlh", obj.H_Lh.ToString("N2"));
            ReportParameter K1 = new ReportParameter("K1", obj.K1.ToString("N2"));
            ReportParameter X = new ReportParameter("X", obj.X.ToString("N2") + " ft");
            ReportParameter Xlh = new ReportParameter("Xlh", obj.X_Lh.ToString("N2"));
            ReportParameter K2 = new ReportParameter("K2", obj.K2Value.ToString("N2"));
            ReportParameter Zlh = new ReportParameter("Zlh", obj.Z_Lh.ToString("N2"));
            ReportParameter K3h = new ReportParameter("K3h", obj.K3_H.ToString("N2"));
            ReportParameter K2Label = new ReportParameter("K2Label", obj.K2Label);

            ReportParameter Aog_label = new ReportParameter("Aog_label", WAnalysis.GlobalData._GlobalReportAP.Aog_label);
            ReportParameter Vi_label = new ReportParameter("Vi_label", WAnalysis.GlobalData._GlobalReportAP.Vi_label);
            // "N0" rounds the opening area and the volume to whole numbers for display.
            ReportParameter Aog = new ReportParameter("Aog", WAnalysis.GlobalData._GlobalReportAP.Aog.ToString("N0"));
            ReportParameter Vi = new ReportParameter("Vi", WAnalysis.GlobalData._GlobalReportAP.Vi.ToString("N0"));

            ReportParameter Page2_F48 = new ReportParameter("Page2_F48", WAnalysis.GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter Page2_F49 = new ReportParameter("Page2_F49", WAnalysis.GlobalData._GlobalReportAP.Page2_F49);

            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
            ReportParameter p1_Company_Name = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter p1_Project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter p1_Subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter p1_Location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter p1_File = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter p1_Date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter p1_Engg_By = new ReportParameter("eng", objJobInformation.Engg.ToString());

            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            ReportParameter domeF = new ReportParameter("DomeF", DomeF.ToString("N2"));
            ReportParameter domehD = new ReportParameter("DomehD", DomehD.ToString("N2"));
            ReportParameter domeD = new ReportParameter("DomeD", DomeD.ToString("N2"));
            ReportParameter domeF_D = new ReportParameter("DomeF_D", DomeF_D.ToString("N2"));
            ReportParameter domehD_D = new ReportParameter("DomehD_D", DomehD_D.ToString("N2")); 


            p = null;
            // Each name passed here has to match a parameter declared in the embedded report
            // definition.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] {expCategory, expCategoryConstant, 
            alpha, zg, basicWindSpeed, category, meanRoofHeight, airDensity, constant, kh, kd, 
            qhP, meanSeaLevel, kzth, topography, unitLabel, Lh, H, Hlh, K1, X, Xlh, K2, Zlh, K3h, K2Label,
            Aog_label, Vi_label, Page2_F48, Page2_F49, Aog, Vi, equalTo,
            p1_Company_Name, p1_Project, p1_Subject, p1_Location, p1_File, 
            p1_Date, p1_Engg_By, domeF, domehD, domeD, domeF_D, domehD_D,
            BuildingType, Equation_number_, Height_Class_, equation_, equationNote_
            });

            // The handler is attached first, and the three lists below are filled afterwards. They
            // are still filled before rendering, which is when the viewer raises the event and
            // reads them.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            FigInternal_Pressure.FigInternal_Pressure objFigInternal_Pressure = new FigInternal_Pressure.FigInternal_Pressure();
            objSubReport_InternalPressureCoefficient_Fields = objFigInternal_Pressure.GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields();
            objFig30_4_7_SubReport_ExternalPressureCoefficient = GetFig30_4_7_SubReport_ExternalPressureCoefficient_Fields();
            objFig30_4_7_SubReport_DesignWindPressure_Fields = GetFig30_4_7_SubReport_DesignWindPressure_Fields();
            objFigInternal_Pressure = null;
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Dispatches on substrings of the subreport path. The internal coefficient check comes
            // first, and a path that matches neither gets no data source.
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }
            else if (e.ReportPath.Contains("Fig30_4_7_Page3"))
            {
                // Both tables on the third page come from one subreport, so it receives two named
                // data sources. Their names must match the datasets in that subreport.
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig30_4_7_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig30_4_7_SubReport_DesignWindPressure_Fields));
            }
        }

        /// <summary>
        /// Returns two rows, one per angle band, with the coefficients shown to two decimals. Any
        /// exception returns null instead of a list.
        /// </summary>
        private List<Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields> GetFig30_4_7_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {
                List<Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields> _FieldValues = new List<Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields>();

                _FieldValues.Add(
                    new Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        Angle = "0 to 60",
                        GCpPlus = EPCGCpPlus1.ToString("N2"),
                        GCpMinus = EPCGCpMinus1.ToString("N2")
                    });

                _FieldValues.Add(
                    new Fig30_4_7_SubReport_ExternalPressureCoefficient_Fields()
                    {
                        Angle = "61 to 90",
                        GCpPlus = EPCGCpPlus2.ToString("N2"),
                        GCpMinus = EPCGCpMinus2.ToString("N2")
                    });
                return _FieldValues;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Each band gets four pressures, one P1 and one P2 for each of its positive and negative
        /// external coefficients. P1 uses qi_plus with the positive internal coefficient, and P2
        /// uses qi_minus with the negative internal coefficient. Any exception returns null.
        /// </summary>
        private List<Fig30_4_7_SubReport_DesignWindPressure_Fields> GetFig30_4_7_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                string _P1Plus11, _P1Plus21, _P2Plus11, _P2Plus21, _P1Minus11, _P1Minus21, _P2Minus11, _P2Minus21;


                _P1Plus11 = CalculateDWPP1Value(EPCGCpPlus1);
                _P1Plus21 = CalculateDWPP1Value(EPCGCpPlus2);

                _P2Plus11 = CalculateDWPP2Value(EPCGCpPlus1);
                _P2Plus21 = CalculateDWPP2Value(EPCGCpPlus2);

                _P1Minus11 = CalculateDWPP1Value(EPCGCpMinus1);
                _P1Minus21 = CalculateDWPP1Value(EPCGCpMinus2);

                _P2Minus11 = CalculateDWPP2Value(EPCGCpMinus1);
                _P2Minus21 = CalculateDWPP2Value(EPCGCpMinus2);

                // The internal coefficients are the same for both rows, so they are formatted once
                // here.
                string _GCpiPlus = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string _GCpiMinus = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig30_4_7_SubReport_DesignWindPressure_Fields> _FieldValues = new List<Fig30_4_7_SubReport_DesignWindPressure_Fields>();

                _FieldValues.Add(
                    new Fig30_4_7_SubReport_DesignWindPressure_Fields()
                    {
                        Angle = "0 to 60",
                        Qhdf = qhDf.ToString("N2"),
                        Qi_minus = qi_minus.ToString("N2"),
                        Qi_plus = qi_plus.ToString("N2"),
                        GCpPlus = EPCGCpPlus1.ToString("N2"),
                        GCpMinus = EPCGCpMinus1.ToString("N2"),
                        GCpiPlus = _GCpiPlus,
                        GCpiMinus = _GCpiMinus,
                        P1Plus = _P1Plus11,
                        P2Plus = _P2Plus11,
                        P1Minus = _P1Minus11,
                        P2Minus = _P2Minus11
                    });

                _FieldValues.Add(
                    new Fig30_4_7_SubReport_DesignWindPressure_Fields()
                    {
                        Angle = "61 to 90",
                        Qhdf = qhDf.ToString("N2"),
                        Qi_minus = qi_minus.ToString("N2"),
                        Qi_plus = qi_plus.ToString("N2"),
                        GCpPlus = EPCGCpPlus2.ToString("N2"),
                        GCpMinus = EPCGCpMinus2.ToString("N2"),
                        GCpiPlus = _GCpiPlus,
                        GCpiMinus = _GCpiMinus,
                        P1Plus = _P1Plus21,
                        P2Plus = _P2Plus21,
                        P1Minus = _P1Minus21,
                        P2Minus = _P2Minus21
                    });


                return _FieldValues;
            }
            catch
            {
                return null;
            }



        }

        /// <summary>
        /// Sets the fixed external coefficients, reads f, hD and D from the form, and derives the
        /// two ratios and qhDf. Text that is not a number makes Convert.ToSingle throw.
        /// </summary>
        private void CalculateFieldsValue()
        {
            EPCGCpPlus1 = 0.9f;
            EPCGCpPlus2 = 0.5f;
            EPCGCpMinus1 = -0.9f;
            EPCGCpMinus2 = -0.9f;

            DomeF = Convert.ToSingle(WAnalysis.GlobalData.F30_4_7_txtF.Text);
            DomehD = Convert.ToSingle(WAnalysis.GlobalData.F30_4_7_txtHd.Text);
            DomeD = Convert.ToSingle(WAnalysis.GlobalData.F30_4_7_txtD.Text);

            // Float division does not throw. With D = 0 the ratios become infinity, or NaN when
            // the numerator is also 0, and they are passed on unchanged.
            DomeF_D = DomeF / DomeD;
            DomehD_D = DomehD / DomeD;

            // This is the velocity pressure at the dome height hD + f, so hD = 20 and f = 10 give
            // the pressure at 30 ft. Every row uses it as its external pressure base.
            qhDf = WAnalysis.GlobalData.QzatZ_Chapt30(DomehD + DomeF);
        }

        /// <summary>
        /// Computes the net pressure qhDf × GCp − qi_plus × GCpi+, with its magnitude raised to the
        /// configured minimum. Example: qhDf = 30, GCp = 0.9, qi_plus = 28 and GCpi+ = 0.18 give 27
        /// − 5.04 = 21.96, which is kept if the minimum is 16.
        /// </summary>
        private string CalculateDWPP1Value(float EPCGCpValue)
        {
            float P1Plus11, _GCpiPlus, minPressure, temp;
            P1Plus11 = 0;
            _GCpiPlus = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
            minPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

            temp = qhDf * EPCGCpValue - qi_plus * _GCpiPlus;

            // A value at or below the minimum in magnitude keeps its sign but takes the minimum.
            // With a minimum of 16, 10.3 becomes 16.00 and −4 becomes −16.00. A result of exactly
            // 0 stays 0, because Math.Sign(0) is 0.
            if (Math.Abs(temp) <= minPressure)
            {
                P1Plus11 = Math.Sign(temp) * minPressure;
            }
            else
            {
                P1Plus11 = temp;
            }
            return P1Plus11.ToString("N2");
        }

        /// <summary>
        /// Works like CalculateDWPP1Value but uses qi_minus and the negative internal coefficient.
        /// For example, qhDf = 30, GCp = −0.9, qi_minus = 28 and GCpi− = −0.18 give −27 + 5.04 =
        /// −21.96.
        /// </summary>
        private string CalculateDWPP2Value(float EPCGCpValue)
        {
            float P1Plus11, _GCpiPlus, minPressure, temp;
            P1Plus11 = 0;
            _GCpiPlus = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
            minPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

            temp = qhDf * EPCGCpValue - qi_minus * _GCpiPlus;


            if (Math.Abs(temp) <= minPressure)
            {
                P1Plus11 = Math.Sign(temp) * minPressure;
            }
            else
            {
                P1Plus11 = temp;
            }
            return P1Plus11.ToString("N2");
        }
    }
}
