/*
 * Prepares a ReportViewer local report of building surface and parapet pressures from values held
 * in the shared GlobalData object and two of its text inputs, the roof angle and the parapet
 * elevation. GetReportData is the entry point. It reads the parapet elevation, then runs
 * CalculateFieldValues, which interpolates eight coefficients (lCpA) from a roof-angle table and
 * fills twelve fixed ones (lCpB). It then sets the report parameters and builds the row lists that
 * the subreport handler later hands out by subreport name. The fields are shared state, so the
 * calculation must finish before the parameters, the lists and the handler read them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Common;

namespace WindAnalysis.Report.Fig28_4_1
{
    /// <summary>
    /// Implements IReport by filling one ReportViewer with parameters and subreport data; an
    /// instance holds the computed values between GetReportData and the later subreport callbacks.
    /// </summary>
    class Fig28_4_1 : IReport
    {
        /// <summary>
        /// Rows for the Fig28_4_1_Page1 subreport: one header row holding the eight lCpA values. It
        /// is assigned in GetReportData and stays null if that step fails.
        /// </summary>
        private List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A> objFig28_4_1EncClassBuildRoofAng_A;
        /// <summary>
        /// One row per entry of lBSa for the Page1 building-surface data source, paired by position
        /// with lCpA.
        /// </summary>
        private List<Fig28_4_1_SubReport_BuildingSurface_Fields_A> objFig28_4_1BuildSurface_A;

        /// <summary>
        /// Header row for the Fig28_4_1_Page2 subreport, carrying the twelve lCpB values.
        /// </summary>
        private List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B> objFig28_4_1EncClassBuildRoofAng_B;
        /// <summary>
        /// One row per entry of lBSb for the Page2 building-surface data source, paired by position
        /// with lCpB.
        /// </summary>
        private List<Fig28_4_1_SubReport_BuildingSurface_Fields_B> objFig28_4_1BuildSurface_B;

        /// <summary>
        /// Two rows, windward then leeward, served to the Fig28_4_1_Parapet subreport.
        /// </summary>
        private List<Fig28_4_1_Parapet> objFig28_4_1_Parapet;

        /// <summary>
        /// B134 is the roof angle used for interpolation, with 90 lowered to 89.999. B132 and B133
        /// are the angles read from rows C122 and D122 of the A table, the lower and upper bounds
        /// of the interpolation.
        /// </summary>
        private float B134, B133, B132;

        /// <summary>
        /// Pressures built from qh and one coefficient each, minus 0.7; they are passed to the
        /// report as N2-formatted parameters.
        /// </summary>
        private float Bs2, Bs2E,Bs2b, Bs2Eb;

        /// <summary>
        /// Row indices into _arrBuildingSurfaceLoadA; D122 is always C122 + 1, so the pair brackets
        /// B134.
        /// </summary>
        private int C122, D122;

        /// <summary>
        /// Parsed from the parapet elevation text box in GetReportData, before GetFig28_4_1_Parapet
        /// uses it for the height-dependent factors.
        /// </summary>
        private float ParapetElevation;

        /// <summary>
        /// Eight interpolated coefficients in table column order (P1 to P4, then 1E to 4E); they
        /// are filled by CalculateFieldValues and indexed by the A list builders.
        /// </summary>
        public float[] lCpA;
        /// <summary>
        /// Twelve fixed coefficients that do not depend on the roof angle; they are indexed by the
        /// B list builders and by Bs2b and Bs2Eb.
        /// </summary>
        public float[] lCpB;

        /// <summary>
        /// Must run before the viewer renders, because the subreport handler only reads the lists
        /// stored here and computes nothing itself.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {               
                // Convert.ToSingle throws on empty or non-numeric text, and the catch below
                // rethrows it, so no report is set up.
                ParapetElevation = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Fig28_4_1_txtParapetElevation.Text);

                // The manifest resource name must match the embedded rdlc exactly, otherwise the
                // local report has no definition to load.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig28_4_1.Fig28_4_1.rdlc";

                // Must come before the parameter array, which reads Bs2, Bs2E, Bs2b and Bs2Eb, and
                // before the list builders, which index lCpA and lCpB.
                CalculateFieldValues();

                // A fresh parameters object supplies the site, exposure and enclosure values shown
                // in the report header.
                Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Parameters objFig28_4_1EncClassBuildRoofAng_Parameters = new Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Parameters();
                // Each name must match a parameter declared in the rdlc. The topography and job
                // information objects are constructed anew for every value they supply; length
                // values get a " ft" suffix and the derived values use N2 (two decimals).
                ReportParameter[] parameters = 
                { 
                    new ReportParameter("expCategory",objFig28_4_1EncClassBuildRoofAng_Parameters.ExposureCategory.ToString()),
                    new ReportParameter("alpha",objFig28_4_1EncClassBuildRoofAng_Parameters.Alpha.ToString()),
                    new ReportParameter("zg",objFig28_4_1EncClassBuildRoofAng_Parameters.Zg.ToString()),
                    new ReportParameter("basicWindSpeed",objFig28_4_1EncClassBuildRoofAng_Parameters.BasicWindSpeed.ToString()),
                    new ReportParameter("category",objFig28_4_1EncClassBuildRoofAng_Parameters.Category.ToString()),
                    new ReportParameter("meanRoofHeight",objFig28_4_1EncClassBuildRoofAng_Parameters.MeanRoofHeight.ToString()),
                    new ReportParameter("airDensity",objFig28_4_1EncClassBuildRoofAng_Parameters.AirDensity.ToString()),
                    new ReportParameter("constant",objFig28_4_1EncClassBuildRoofAng_Parameters.Constant.ToString()),
                    new ReportParameter("kh",objFig28_4_1EncClassBuildRoofAng_Parameters.Kh.ToString()),
                    new ReportParameter("kd",objFig28_4_1EncClassBuildRoofAng_Parameters.Kd.ToString()),
                    new ReportParameter("qh",objFig28_4_1EncClassBuildRoofAng_Parameters.qh.ToString()),
                    new ReportParameter("Bs2",Bs2.ToString("N2")),
                    new ReportParameter("Bs2e",Bs2E.ToString("N2")),
                    new ReportParameter("Bs2b",Bs2b.ToString("N2")),
                    new ReportParameter("Bs2eb",Bs2Eb.ToString("N2")),
                    new ReportParameter("meanSeaLevel",objFig28_4_1EncClassBuildRoofAng_Parameters.MeanSeaLevel.ToString()),
                    new ReportParameter("kzth",objFig28_4_1EncClassBuildRoofAng_Parameters.Kzth.ToString()),
                    new ReportParameter("topography",objFig28_4_1EncClassBuildRoofAng_Parameters.Topography.ToString()),
                    new ReportParameter("unitLabel",objFig28_4_1EncClassBuildRoofAng_Parameters.UnitLabel.ToString()),
                    new ReportParameter("parapetIncludeCombinedNetPressureValue",objFig28_4_1EncClassBuildRoofAng_Parameters.ParapetIncludeCombinedNetPressureValue.ToString()),
                    new ReportParameter("parapetElevation",ParapetElevation.ToString()),
                    new ReportParameter("catConstant",objFig28_4_1EncClassBuildRoofAng_Parameters.CategoryConstant.ToString()),

                    new ReportParameter("lh",new Topogarphy_SubReport.AP_Topogarphy_SubReport().Lh.ToString("N2")+" ft"),
                    new ReportParameter("h",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().H.ToString("N2")+" ft"),
                    new ReportParameter("h_lh",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().H_Lh.ToString("N2")),
                    new ReportParameter("k1",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().K1.ToString("N2")),
                    new ReportParameter("x",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().X.ToString("N2")+" ft"),
                    new ReportParameter("x_lh",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().X_Lh.ToString("N2")),
                    new ReportParameter("k2Value",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().K2Value.ToString("N2")),
                    new ReportParameter("k2Label",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().K2Label.ToString()),
                    new ReportParameter("z_lh",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().Z_Lh.ToString("N2")),
                    new ReportParameter("k3_h",new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport().K3_H.ToString("N2")),
                    new ReportParameter("hideK2Label","No"),

                     new ReportParameter("companyName",new WindAnalysis.Report.JobInformation.JobInformation().CompanyName.ToString()),
                    new ReportParameter("project",new WindAnalysis.Report.JobInformation.JobInformation().Project.ToString()),
                    new ReportParameter("subject",new WindAnalysis.Report.JobInformation.JobInformation().Subject.ToString()),
                    new ReportParameter("location",new WindAnalysis.Report.JobInformation.JobInformation().Location.ToString()),
                    new ReportParameter("file",new WindAnalysis.Report.JobInformation.JobInformation().File.ToString()),
                    new ReportParameter("date",new WindAnalysis.Report.JobInformation.JobInformation().Date.ToString()),
                    new ReportParameter("eng",new WindAnalysis.Report.JobInformation.JobInformation().Engg.ToString()),
                    new ReportParameter("equalTo","="),

                    new ReportParameter("riHeader",objFig28_4_1EncClassBuildRoofAng_Parameters.RiHeader.ToString()), 
                    new ReportParameter("alogLabel",objFig28_4_1EncClassBuildRoofAng_Parameters.AlogLabel.ToString()), 
                    new ReportParameter("alogValue",objFig28_4_1EncClassBuildRoofAng_Parameters.AlogValue.ToString()), 
                    new ReportParameter("viLabel",objFig28_4_1EncClassBuildRoofAng_Parameters.ViLabel.ToString()), 
                    new ReportParameter("viValue",objFig28_4_1EncClassBuildRoofAng_Parameters.ViValue.ToString()), 
                    new ReportParameter("riIndex",objFig28_4_1EncClassBuildRoofAng_Parameters.RiIndex.ToString()), 
                    new ReportParameter("enclosureClassificationIndex",objFig28_4_1EncClassBuildRoofAng_Parameters.EnclosureClassificationIndex.ToString()),  
                };

                // The parameters are applied in one call; a name that the report definition does
                // not declare makes this call throw.
                reportViewer.LocalReport.SetParameters(parameters);

                // The A lists depend on lCpA from CalculateFieldValues; either builder returns
                // null instead of throwing if a step inside fails.
                objFig28_4_1EncClassBuildRoofAng_A = GetFig28_4_1_EnclosureClassiRoofBuildSurface_ReportFields_A();
                objFig28_4_1BuildSurface_A = GetFig28_4_1_BuildingSurface_ReportsFields_A();

                // The B lists mirror the A pair but draw on lCpB and lBSb.
                objFig28_4_1EncClassBuildRoofAng_B = GetFig28_4_1_EnclosureClassiRoofBuildSurface_ReportFields_B();
                objFig28_4_1BuildSurface_B = GetFig28_4_1_BuildingSurface_ReportsFields_B();

                // Not wrapped in its own try, so a failure in the Kzt or Kz lookup propagates
                // through the catch below.
                objFig28_4_1_Parapet = GetFig28_4_1_Parapet();

                // Subreports are processed later, during rendering, and each one raises this
                // event; the handler only adds the lists already built above.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                // Any failure in setup surfaces to the caller of GetReportData.
                throw ex;
            }
        }

        /// <summary>
        /// Matches the subreport by its path and attaches the stored lists. Page1 and Page2 use the
        /// same data source names with the A and B lists, so both subreport definitions can share
        /// dataset names.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                // A ReportPath not listed here gets no data sources added.
                switch (e.ReportPath)
                {
                    // The job information subreport is listed but given no data source; its values
                    // come from the job parameters set in GetReportData.
                    case "WindAnalysis.Report.JobInformation.JobInformation":
                        break;
                    case "Fig28_4_1_Page1":
                        e.DataSources.Add(new ReportDataSource("Fig28_4_1_Report12", objFig28_4_1EncClassBuildRoofAng_A));
                        e.DataSources.Add(new ReportDataSource("Fig28_4_1_BuildingSurface", objFig28_4_1BuildSurface_A));
                        break;
                    case "Fig28_4_1_Page2":
                        e.DataSources.Add(new ReportDataSource("Fig28_4_1_Report12", objFig28_4_1EncClassBuildRoofAng_B));
                        e.DataSources.Add(new ReportDataSource("Fig28_4_1_BuildingSurface", objFig28_4_1BuildSurface_B));
                        break;
                    case "Fig28_4_1_Parapet":
                        e.DataSources.Add(new ReportDataSource("Parapet", objFig28_4_1_Parapet));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a single-row list: enclosure class, both GCpi pairs (raw and N2 text), the roof
        /// angle as text such as "25.00 deg.", and the eight lCpA values. It returns null when any
        /// step fails, including an unparsable roof angle.
        /// </summary>
        private List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A> GetFig28_4_1_EnclosureClassiRoofBuildSurface_ReportFields_A()
        {
            List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A> objFig28_4_1_EncClassBuildRoofAng = new List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A>();
            try
            {
                // The constructor arguments are positional, so their order must match the Fields_A
                // constructor.
                objFig28_4_1_EncClassBuildRoofAng.Add(new Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_A(

                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification,
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus,
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus,
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),

                    Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Fig28_4_1_txtRoofAngle.Text).ToString("N2") + " deg.",

                    lCpA[0].ToString("N2"),
                    lCpA[1].ToString("N2"),
                    lCpA[2].ToString("N2"),
                    lCpA[3].ToString("N2"),
                    lCpA[4].ToString("N2"),
                    lCpA[5].ToString("N2"),
                    lCpA[6].ToString("N2"),
                    lCpA[7].ToString("N2")
                    ));

                return objFig28_4_1_EncClassBuildRoofAng;
            }
            catch
            {
                // A null list reaches the data source instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// Builds one row per entry of lBSa, where row i takes lCpA[i] together with the shared qh
        /// and GCpi values, as numbers and as N2 text. If lBSa has more than eight entries, lCpA[i]
        /// throws and the catch returns null.
        /// </summary>
        private List<Fig28_4_1_SubReport_BuildingSurface_Fields_A> GetFig28_4_1_BuildingSurface_ReportsFields_A()
        {
            List<Fig28_4_1_SubReport_BuildingSurface_Fields_A> objFig28_4_1_Generaters = new List<Fig28_4_1_SubReport_BuildingSurface_Fields_A>();
            try
            {
                Fig28_4_1_SubReport_BuildingSurface_Fields_A objFig28_4_1_Generators;

                // The same qh and GCpi values are copied onto every row; only Index and Cp vary.
                float lGcpiPlus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float lGcpiMinus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float lQh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt28;
                float lMinPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                // The row count follows lBSa, not lCpA, so the two must line up by position.
                for (int i = 0; i < WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.lBSa.Length; i++)
                {
                    objFig28_4_1_Generators = new Fig28_4_1_SubReport_BuildingSurface_Fields_A
                    {
                        Index = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.lBSa[i],
                        RCp = lCpA[i].ToString("N2"),
                        Cp = lCpA[i],
                        Qh = lQh,
                        RQh = lQh.ToString("N2"),
                        GcpiPlus = lGcpiPlus,
                        GcpiMinus = lGcpiMinus,
                        RGcpiPlus = lGcpiPlus.ToString("N2"),
                        RGcpiMinus = lGcpiMinus.ToString("N2"),
                     };
                    
                    objFig28_4_1_Generaters.Add(objFig28_4_1_Generators);
                }

                return objFig28_4_1_Generaters;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same single-row layout as the A version, but with twelve lCpB values, which must match
        /// the twelve trailing parameters of the Fields_B constructor.
        /// </summary>
        private List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B> GetFig28_4_1_EnclosureClassiRoofBuildSurface_ReportFields_B()
        {
            List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B> objFig28_4_1_EncClassBuildRoofAng = new List<Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B>();
            try
            {
                objFig28_4_1_EncClassBuildRoofAng.Add(new Fig28_4_1_Report_EnclosureClass_RoofBuildSurface_Fields_B(

                     WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification,
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus,
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus,
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"),
                    WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),

                    Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Fig28_4_1_txtRoofAngle.Text).ToString("N2") + " deg.",


                    lCpB[0].ToString("N2"),
                    lCpB[1].ToString("N2"),
                    lCpB[2].ToString("N2"),
                    lCpB[3].ToString("N2"),

                    lCpB[4].ToString("N2"),
                    lCpB[5].ToString("N2"),
                    lCpB[6].ToString("N2"),
                    lCpB[7].ToString("N2"),

                    lCpB[8].ToString("N2"),
                    lCpB[9].ToString("N2"),
                    lCpB[10].ToString("N2"),
                    lCpB[11].ToString("N2")
                    ));

                return objFig28_4_1_EncClassBuildRoofAng;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One row per entry of lBSb, paired by position with the twelve lCpB values; more than
        /// twelve entries makes lCpB[i] throw and the method return null.
        /// </summary>
        private List<Fig28_4_1_SubReport_BuildingSurface_Fields_B> GetFig28_4_1_BuildingSurface_ReportsFields_B()
        {
            List<Fig28_4_1_SubReport_BuildingSurface_Fields_B> objFig28_4_1_Generaters = new List<Fig28_4_1_SubReport_BuildingSurface_Fields_B>();
            try
            {
                Fig28_4_1_SubReport_BuildingSurface_Fields_B objFig28_4_1_Generators;

                float lGcpiPlus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float lGcpiMinus = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float lQh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt28;
                float lMinPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;

                for (int i = 0; i < WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.lBSb.Length; i++)
                {
                    objFig28_4_1_Generators = new Fig28_4_1_SubReport_BuildingSurface_Fields_B
                    {
                        Index = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.lBSb[i],
                        RCp = lCpB[i].ToString("N2"),
                        Cp = lCpB[i],
                        Qh = lQh,
                        RQh = lQh.ToString("N2"),
                        GcpiPlus = lGcpiPlus,
                        GcpiMinus = lGcpiMinus,
                        RGcpiPlus = lGcpiPlus.ToString("N2"),
                        RGcpiMinus = lGcpiMinus.ToString("N2"),
                     };

                    objFig28_4_1_Generaters.Add(objFig28_4_1_Generators);
                }

                return objFig28_4_1_Generaters;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes qp = Constant × kz × kzt × Kd × V² × UnitPressureValue at ParapetElevation,
        /// then emits a windward row with GCpn 1.5 and a leeward row with GCpn -1.0, each with pp =
        /// GCpn × qp. For example, qp = 20 gives a windward pp of 30.00 and a leeward pp of -20.00.
        /// </summary>
        private List<Fig28_4_1_Parapet> GetFig28_4_1_Parapet()
        {
            float qp = 0;
            float kzt = 0;
            float kz = 0;

            // Both factors are taken at the parapet elevation, not at the mean roof height, so
            // ParapetElevation must already be parsed.
            kzt = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(ParapetElevation);
            kz = WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt28(ParapetElevation);

            // Math.Pow works in double, so the squared wind speed is converted back to float
            // before the product.
            qp = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant * kz * kzt * WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd * System.Convert.ToSingle(Math.Pow(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2)) * WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

            return new List<Fig28_4_1_Parapet>()
            { 
                new Fig28_4_1_Parapet()
                {
                    Side = "Windward",
                    GCpn = 1.5f.ToString("N2"),
                    kp = kz.ToString("N2"),
                    kpt = kzt.ToString("N2"),
                    qp = qp.ToString("N2"),
                    pp = (1.5f * qp).ToString("N2"),
                },
                new Fig28_4_1_Parapet()
                {
                    Side = "Leeward",
                    GCpn =(-1f).ToString("N2"),
                    kp = kz.ToString("N2"),
                    kpt = kzt.ToString("N2"),
                    qp =  qp.ToString("N2"),
                    pp = (-1f * qp).ToString("N2"),
                }
            };
        }

        #region common code for both Sides
        /// <summary>
        /// Column 0 holds the roof angle in degrees, strictly increasing (0, 5, 20, 30, 45, 90);
        /// columns 1 to 8 hold the eight coefficients that CalculateEPC* interpolate between
        /// adjacent rows. Because adjacent angles always differ, the interpolation denominator is
        /// never zero.
        /// </summary>
        float[,] _arrBuildingSurfaceLoadA = 
        {
            {0f,	0.4f,	-0.69f,	-0.37f,	-0.29f,	0.61f,	-1.07f,	-0.53f,	-0.43f },
            { 5f,	0.4f,	-0.69f,	-0.37f,	-0.29f,	0.61f,	-1.07f,	-0.53f,	-0.43f },
            { 20f,	0.53f,	-0.69f,	-0.48f,	-0.43f,	0.8f,	-1.07f,	-0.69f,	-0.64f },
            { 30f,	0.56f,	0.21f,	-0.43f,	-0.37f,	0.69f,	0.27f,	-0.53f,	-0.48f },
            { 45f,	0.56f,	0.21f,	-0.43f,	-0.37f,	0.69f,	0.27f,	-0.53f,	-0.48f },
            { 90f,	0.56f,	0.56f,	-0.37f,	-0.37f,	0.69f,	0.69f,	-0.48f,	-0.48f }

        };

        float[,] _arrBuildingSurfaceLoadB = 
        {
            {0f,	-0.45f,	-0.69f,	-0.37f,	-0.45f,	-0.4f,	-0.29f,	-0.48f,	-1.07f,	-0.53f,	-0.48f,	0.61f,	-0.43f },
            { 90f,	-0.45f,	-0.69f,	-0.37f,	-0.45f,	-0.4f,	-0.29f,	-0.48f,	-1.07f,	-0.53f,	-0.48f,	0.61f,	-0.43f }

        };
        #endregion

        /// <summary>
        /// Fills every derived field in a fixed order: the angle, the bracketing rows, their
        /// angles, the eight interpolated coefficients, the fixed twelve, and then the four
        /// combined pressures. The interpolation methods read B134, B132, B133, C122 and D122, so
        /// those must be set first.
        /// </summary>
        private void CalculateFieldValues()
        {
            // An input of exactly 90 is lowered to 89.999, so the angle passed to GetMatchIndex
            // lies below the table's last angle row rather than on it. The text box is parsed
            // twice, and a non-numeric value throws.
            B134 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Fig28_4_1_txtRoofAngle.Text) == 90f ? 89.999f : Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.Fig28_4_1_txtRoofAngle.Text);

            // The column arguments count the angle column as 1. C122 is the matched row and D122
            // the row after it, which together bracket B134.
            C122 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B134, _arrBuildingSurfaceLoadA, 1, 1);
            D122 = C122 + 1;

            // Column 1 is the angle column, so B133 and B132 are the upper and lower bounding
            // angles for the linear interpolation.
            B133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 1, 1);
            B132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 1, 1);

            #region Cp1
             float lCP1 = CalculateEPCP1();              
            #endregion
            #region Cp2
             float lCP2 = CalculateEPCP2();
            #endregion
            #region Cp3
             float lCP3 = CalculateEPCP3();
            #endregion
            #region Cp4
             float lCP4 = CalculateEPCP4();
            #endregion
            #region Cp5
             float lCP5 = CalculateEPC1E();
            #endregion
            #region Cp6
             float lCP6 = CalculateEPC2E();
            #endregion
            #region Cp7
             float lCP7 = CalculateEPC3E();
            #endregion
            #region Cp8
             float lCP8 = CalculateEPC4E();

             // The slot order here is the order that the report rows and Bs2/Bs2E indexing rely
             // on: index 1 is P2 and index 5 is 2E.
             lCpA = new float[] { lCP1, lCP2, lCP3, lCP4, lCP5, lCP6, lCP7, lCP8 };
            #endregion

            // These twelve values are constant whatever the roof angle; index 1 (-0.69) feeds Bs2b
            // and index 7 (-1.07) feeds Bs2Eb.
            lCpB = new float[] { -0.45f, -0.69f, -0.37f, -0.45f, 0.40f, -0.29f, -0.48f, -1.07f, -0.53f, -0.48f, 0.61f, -0.43f };

            // For example, with qh = 20 and lCpA[1] = -0.24, Bs2 = 20 × (-0.24 - 0.7) = -18.8.
            Bs2 = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt28 * (lCpA[1] - 0.7f);
            Bs2E = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt28 * (lCpA[5] - 0.7f);

            // With the fixed lCpB values, Bs2b is always qh × -1.39 and Bs2Eb is qh × -1.77; with
            // qh = 20 they are -27.8 and -35.4.
            Bs2b = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt28 * (lCpB[1] - 0.7f);
            Bs2Eb = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh_Chapt28 * (lCpB[7] - 0.7f);
        }

        /// <summary>
        /// Linear interpolation: p132 + (p133 - p132) × (B134 - B132) / (B133 - B132). For example,
        /// if C122 and D122 pick the 20 and 30 rows and the roof angle is 25, the P1 column gives
        /// 0.53 + 0.03 × 5/10 = 0.545, and P2 gives -0.69 + 0.90 × 0.5 = -0.24.
        /// </summary>
        private float CalculateEPCValues(float p133, float p132)
        {
            if (B134 != 90f)
            {
                return ((((p133) - (p132)) / ((B133) - (B132)) * ((B134) - (B132)) + (p132)));
            }
            else 
            {
                return ((p133 - p132) + p132);
            }
        }

        #region Start Calculate Pressure Per EPC From Column 1 to 4
        /// <summary>
        /// Interpolates table column 2 (first coefficient) between rows C122 and D122; the result
        /// becomes lCpA[0].
        /// </summary>
        private float CalculateEPCP1()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 2, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 2, 1);

            float _value = this.CalculateEPCValues(p133,p132);

            return _value;
        }

        /// <summary>
        /// Column 3 interpolated for lCpA[1]; its value at 20 degrees is -0.69 and at 30 degrees
        /// 0.21, so the sign can flip inside that interval. It also feeds Bs2.
        /// </summary>
        private float CalculateEPCP2()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 3, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 3, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }

        /// <summary>
        /// Column 4 interpolated for lCpA[2].
        /// </summary>
        private float CalculateEPCP3()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 4, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 4, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }

        /// <summary>
        /// Column 5 interpolated for lCpA[3].
        /// </summary>
        private float CalculateEPCP4()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 5, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 5, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }
        #endregion

        #region Start Calculate Pressure Per EPC From Column 5 to 8

        /// <summary>
        /// Column 6 interpolated for lCpA[4], the first of the second group of four.
        /// </summary>
        private float CalculateEPC1E()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 6, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 6, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }

        /// <summary>
        /// Column 7 interpolated for lCpA[5], which also feeds Bs2E; it goes from -1.07 at 20
        /// degrees to 0.27 at 30.
        /// </summary>
        private float CalculateEPC2E()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 7, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 7, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }

        /// <summary>
        /// Column 8 interpolated for lCpA[6].
        /// </summary>
        private float CalculateEPC3E()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 8, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 8, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }

        /// <summary>
        /// Column 9, the last table column, interpolated for lCpA[7].
        /// </summary>
        private float CalculateEPC4E()
        {
            var p133 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, D122, 9, 1);
            var p132 = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurfaceLoadA, C122, 9, 1);

            float _value = this.CalculateEPCValues(p133, p132);

            return _value;
        }
        #endregion
    }
}
