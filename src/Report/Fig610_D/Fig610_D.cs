/*
 * Builds the Fig610_D report. It loads the embedded RDLC and interpolates ten external pressure
 * coefficients for the roof angle from a fixed table. It then sets the report parameters from
 * several parameter objects, the topography values and the job information. Last, it builds three
 * datasets and attaches a subreport handler that hands them out by subreport path.
 * CalculateFieldValues must run first: it fills lCp and Bs2/Bs2E, which the parameters and both
 * coefficient datasets read. The fields carry the interpolation bracket and the datasets from
 * GetReportData to the later subreport callbacks.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Fig610_D;
using WindAnalysis.Report;

namespace WindAnalysis.Report.Fig610_D
{
    /// <summary>
    /// Report for the Fig610_D RDLC layout, used through IReport. GetReportData both configures the
    /// viewer and stores the subreport rows in fields until the viewer asks for them.
    /// </summary>
    class Fig610_D : IReport
    {
        // Private Variables ------------->
        private List<Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields> objFig610_DEncClassBuildRoofAng = null;
        /// <summary>
        /// One row per building surface entry, served as "Fig610_D_BuildingSurface" to the
        /// Fig610_D_Page1 subreport.
        /// </summary>
        private List<Fig610_D_SubReport_BuildingSurface_Fields> objFig610_DBuildSurface = null;
        /// <summary>
        /// Windward and leeward rows served under the source name "Parapet" to the Fig610_D_Parapet
        /// subreport.
        /// </summary>
        private List<Fig610_D_Parapet> objFig610_D_Parapet = null;
        // private variables ------------>
        private float B134, B133, B132;
        /// <summary>
        /// GetRoofZone2 results for lCp[1] and lCp[7], shown with two decimals as the Bs2 and Bs2e
        /// parameters.
        /// </summary>
        private float Bs2, Bs2E;
        /// <summary>
        /// C122 is the row GetMatchIndex returns for the roof angle, and D122 is the row after it.
        /// Every coefficient lookup reads these two rows.
        /// </summary>
        private int C122, D122;

        /// <summary>
        /// The first value of each row is an angle in degrees, rising from 0 to 90. The other eight
        /// values are read by the eight CalculateEP methods through column arguments 2 to 9. The 0
        /// and 5 rows are identical, as are the 30 and 45 rows, so a bracket over either pair gives
        /// those rows' values unchanged.
        /// </summary>
        float[,] _arrBuildingSurface = new float[,] {{0, 0.40f, -0.69f, -0.37f, -0.29f, 0.61f, -1.07f, -0.53f, -0.43f },
                                                     {5, 0.40f, -0.69f, -0.37f, -0.29f, 0.61f, -1.07f, -0.53f, -0.43f },
                                                     {20, 0.53f, -0.69f, -0.48f, -0.43f, 0.80f, -1.07f, -0.69f, -0.64f },
                                                     {30, 0.56f, 0.21f, -0.43f, -0.37f, 0.69f, 0.27f, -0.53f, -0.48f},
                                                     {45, 0.56f, 0.21f, -0.43f, -0.37f, 0.69f, 0.27f, -0.53f, -0.48f},
                                                     {90, 0.56f, 0.56f, -0.37f, -0.37f, 0.69f, 0.69f, -0.48f, -0.48f} };

        // Public Variables ---------------->
        public float[] lCp;

        /// <summary>
        /// Runs in a fixed order: resource, then coefficients, then parameters, then datasets, then
        /// the handler that serves them. Any exception is rethrown to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The name must match the RDLC's namespace-qualified resource path in the
                // assembly, or the report cannot be loaded.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig610_D.Fig610_D.rdlc";
                CalculateFieldValues();

                //Add parameters to report
                Fig610_D_Report_EnclosureClass_RoofBuildSurface_Parameters objParameters = new Fig610_D_Report_EnclosureClass_RoofBuildSurface_Parameters();
                ReportParameter expCategory = new ReportParameter("expCategory", objParameters.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", objParameters.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", objParameters.Zg.ToString());
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed.ToString());
                ReportParameter category = new ReportParameter("category", objParameters.Category.ToString());
                ReportParameter impFactor = new ReportParameter("impFactor", objParameters.ImportanceFactor.ToString());
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objParameters.MeanRoofHeight.ToString());
                ReportParameter airDensity = new ReportParameter("airDensity", objParameters.AirDensity.ToString());
                ReportParameter constant = new ReportParameter("constant", objParameters.Constant.ToString());
                ReportParameter kh = new ReportParameter("kh", objParameters.Kh.ToString());
                ReportParameter kd = new ReportParameter("kd", objParameters.Kd.ToString());
                ReportParameter qh = new ReportParameter("qh", objParameters.qh.ToString());
                // Bs2 and Bs2E are the only parameter values computed by this class. They are
                // valid here only because CalculateFieldValues ran above.
                ReportParameter pBs2 = new ReportParameter("Bs2", Bs2.ToString("N2"));
                ReportParameter pBs2e = new ReportParameter("Bs2e", Bs2E.ToString("N2"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel.ToString());
                ReportParameter kzth = new ReportParameter("kzth", objParameters.Kzth.ToString());
                ReportParameter topography = new ReportParameter("topography", objParameters.Topography.ToString());
                ReportParameter unitLabel = new ReportParameter("unitLabel", objParameters.UnitLabel.ToString());
                ReportParameter parapetIncludeCombinedNetPressureValue = new ReportParameter("parapetIncludeCombinedNetPressureValue", objParameters.ParapetIncludeCombinedNetPressureValue.ToString());
                ReportParameter parapetElevation = new ReportParameter("parapetElevation", objParameters.ParapetElevation.ToString());
                ReportParameter catConstant = new ReportParameter("catConstant", objParameters.CategoryConstant.ToString());
                Topogarphy_SubReport.AP_Topogarphy_SubReport objAPTopographySubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                JobInformation.JobInformation objJI = new JobInformation.JobInformation();
                
                // Topography values get two decimals here, and lengths also get an " ft" suffix.
                ReportParameter lh = new ReportParameter("lh", objAPTopographySubReport.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", objAPTopographySubReport.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", objAPTopographySubReport.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", objAPTopographySubReport.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", objAPTopographySubReport.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", objAPTopographySubReport.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", objAPTopographySubReport.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", objAPTopographySubReport.K2Label.ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", objAPTopographySubReport.Z_Lh.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", objAPTopographySubReport.K3_H.ToString("N2"));
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "No");
                ReportParameter companyName = new ReportParameter("companyName", objJI.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJI.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJI.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJI.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJI.File.ToString());
                ReportParameter date = new ReportParameter("date", objJI.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJI.Engg.ToString());
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter riHeader = new ReportParameter("riHeader", objParameters.RiHeader.ToString());
                ReportParameter alogLabel = new ReportParameter("alogLabel", objParameters.AlogLabel.ToString());
                ReportParameter alogValue = new ReportParameter("alogValue", objParameters.AlogValue.ToString());
                ReportParameter viLabel = new ReportParameter("viLabel", objParameters.ViLabel.ToString());
                ReportParameter viValue = new ReportParameter("viValue", objParameters.ViValue.ToString());
                ReportParameter riIndex = new ReportParameter("riIndex", objParameters.RiIndex.ToString());
                ReportParameter enclosureClassificationIndex = new ReportParameter("enclosureClassificationIndex", objParameters.EnclosureClassificationIndex.ToString());

                objParameters = null;
                objAPTopographySubReport = null;
                objJI = null;

                // Parameters are matched by name, so the order in this array does not matter.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {
                    expCategory, alpha, zg, basicWindSpeed, category, impFactor, meanRoofHeight, airDensity,
                    constant, kh, kd, qh, pBs2, pBs2e, meanSeaLevel, kzth, topography, unitLabel,
                    parapetIncludeCombinedNetPressureValue, parapetElevation, lh, h, h_lh, k1, x,
                    x_lh, k2Value, k2Label, z_lh, k3_h, companyName, project, subject, location, file, date,
                    eng, equalTo, catConstant, riHeader, alogLabel, alogValue, viLabel, viValue,
                    riIndex, enclosureClassificationIndex, hideK2Label
                });

                // The datasets are built before the handler is attached, so every subreport
                // callback finds them filled. The first two read lCp and return null if that
                // throws.
                objFig610_DEncClassBuildRoofAng = GetFig610_D_EnclosureClassiRoofBuildSurface_ReportFields();
                objFig610_DBuildSurface = GetFig610_D_BuildingSurface_ReportsFields();
                objFig610_D_Parapet = GetFig610_D_Parapet();

                // The handler reads this instance's fields whenever the viewer renders a
                // subreport.
                reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Supplies each subreport's data as the viewer renders it, keyed by subreport path. The
        /// data source names must match the dataset names declared in the RDLC. The job information
        /// subreport, and any path not listed, gets no data source from here.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                switch(e.ReportPath)
                {
                    case "WindAnalysis.Report.JobInformation.JobInformation": break;
                    // Page 1 draws two datasets: the single summary row and the per-surface rows.
                    case "Fig610_D_Page1":
                        e.DataSources.Add(new ReportDataSource("Fig610_D_Report12", objFig610_DEncClassBuildRoofAng));
                        e.DataSources.Add(new ReportDataSource("Fig610_D_BuildingSurface", objFig610_DBuildSurface));
                        break;
                    case "Fig610_D_Parapet":
                        e.DataSources.Add(new ReportDataSource("Parapet", objFig610_D_Parapet));
                        break;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Builds one summary row from the global AP data: the enclosure classification and
        /// internal coefficients, the roof angle re-parsed from its text box with a " deg." suffix,
        /// and all ten lCp values at two decimals. Any exception, such as non-numeric angle text or
        /// an unfilled lCp, returns null instead of a list.
        /// </summary>
        private List<Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields> GetFig610_D_EnclosureClassiRoofBuildSurface_ReportFields()
        {
            List<Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields> asFieldValues = new List<Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields>();
            try
            {
                asFieldValues.Add(new Fig610_D_Report_EnclosureClass_RoofBuildSurface_Fields(
                    WAnalysis.GlobalData._GlobalReportAP.EnclosureClassification, WAnalysis.GlobalData._GlobalReportAP.GcpiPlus, WAnalysis.GlobalData._GlobalReportAP.GcpiMinus, WAnalysis.GlobalData._GlobalReportAP.Ri.ToString("N2"),
                    WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2"),
                    (Convert.ToSingle(WAnalysis.GlobalData.F610_txtRoofAngle.Text)).ToString("N2") + " deg.",
                    lCp[0].ToString("N2"), lCp[1].ToString("N2"), lCp[2].ToString("N2"), lCp[3].ToString("N2"), lCp[4].ToString("N2"),
                    lCp[5].ToString("N2"), lCp[6].ToString("N2"), lCp[7].ToString("N2"), lCp[8].ToString("N2"), lCp[9].ToString("N2")));
                return asFieldValues;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one row per entry of lBS, pairing lBS[i] with lCp[i]. Each row holds the raw
        /// numbers and their two-decimal strings, plus the shared Qh and GCpi values. lCp has ten
        /// entries, so an lBS longer than ten throws inside the loop and the method returns null.
        /// An empty lBS gives an empty list.
        /// </summary>
        private List<Fig610_D_SubReport_BuildingSurface_Fields> GetFig610_D_BuildingSurface_ReportsFields()
        {
            List<Fig610_D_SubReport_BuildingSurface_Fields> asFieldValues = new List<Fig610_D_SubReport_BuildingSurface_Fields>();
            Fig610_D_SubReport_BuildingSurface_Fields objFieldValues;
            try
            {
                // Values shared by every row are read once, before the loop.
                float GcpiPlus = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
                float GcpiMinus = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
                float Qh = WAnalysis.GlobalData._GlobalReportAP.Qh;
                float MinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

                for (int i = 0; i < WAnalysis.GlobalData._GlobalReportAP.lBS.Length; i++)
                {
                    objFieldValues = new Fig610_D_SubReport_BuildingSurface_Fields()
                    {
                        Index = WAnalysis.GlobalData._GlobalReportAP.lBS[i],
                        RCp = lCp[i].ToString("N2"),
                        Cp = lCp[i],
                        Qh=Qh,
                        RQh=Qh.ToString("N2"),
                        GcpiPlus = GcpiPlus, GcpiMinus = GcpiMinus,
                        RGcpiPlus = GcpiPlus.ToString("N2"), RGcpiMinus= GcpiMinus.ToString("N2")
                    };
                    asFieldValues.Add(objFieldValues);
                }

                return asFieldValues;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds two fixed rows: windward with GCpn 1.50 and leeward with -1.00, each with pp =
        /// GCpn × qp. For example, qp = 20 gives pp values of 30.00 and -20.00. This builder has no
        /// catch, so a failure propagates to GetReportData.
        /// </summary>
        private List<Fig610_D_Parapet > GetFig610_D_Parapet()
        {
             List<Fig610_D_Parapet> objValues= new List<Fig610_D_Parapet>(); 
             objValues.Add ( new Fig610_D_Parapet  () { Side="Windward",GCpn= (1.50f).ToString("N2")  , kp= WAnalysis.GlobalData._GlobalReportAP.Kp.ToString("N2"), kpt=WAnalysis.GlobalData._GlobalReportAP.Kpt.ToString("N2"), qp=WAnalysis.GlobalData._GlobalReportAP.qp.ToString("N2"), pp= (1.5f *  WAnalysis.GlobalData._GlobalReportAP.qp).ToString("N2") });
              objValues.Add( new Fig610_D_Parapet () { Side="Leeward",GCpn= (-1f).ToString("N2")  , kp= WAnalysis.GlobalData._GlobalReportAP.Kp.ToString("N2"), kpt=WAnalysis.GlobalData._GlobalReportAP.Kpt.ToString("N2"), qp=WAnalysis.GlobalData._GlobalReportAP.qp.ToString("N2"), pp= (-1f *  WAnalysis.GlobalData._GlobalReportAP.qp).ToString("N2") });
                return objValues ;
      }

        /// <summary>
        /// Finds the table bracket for the roof angle, interpolates the eight coefficients,
        /// assembles lCp, and derives Bs2/Bs2E. It must run before the dataset builders and before
        /// the Bs2 parameters are read.
        /// </summary>
        private void CalculateFieldValues()
        {
            // The angle text is parsed on each use, and non-numeric text throws FormatException.
            // Exactly 90 becomes 89.999, so the lookup and the interpolation see a value just
            // below the table's last angle.
            B134 = (Convert.ToSingle((WAnalysis.GlobalData.F610_txtRoofAngle.Text)) == 90) ? 89.999f : Convert.ToSingle((WAnalysis.GlobalData.F610_txtRoofAngle.Text));
            C122 = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(B134, _arrBuildingSurface, 1, 1);
            // The bracket is always two adjacent rows: C122 and the row after it.
            D122 = C122 + 1;
            // The column-1 values of the upper and lower rows form the x range of the
            // interpolation.
            B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 1, 1);
            B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 1, 1);
            float Cp1 = CalculateEPCP1();
            float Cp2 = CalculateEPCP2();
            float Cp3 = CalculateEPCP3();
            float Cp4 = CalculateEPCP4();
            float Cp5 = CalculateEPC1E();
            float Cp6 = CalculateEPC2E();
            float Cp7 = CalculateEPC3E();
            float Cp8 = CalculateEPC4E();
            // Positions 4 and 5 are fixed at -0.45 and not interpolated, so Cp5–Cp8 land at
            // positions 6–9.
            lCp = new float[] { Cp1, Cp2, Cp3, Cp4, -0.45f, -0.45f, Cp5, Cp6, Cp7, Cp8 };
            // lCp[1] is the column-3 result and lCp[7] the column-7 result; both use the same Qh.
            Bs2 = WAnalysis.GlobalData._GlobalReportAP.GetRoofZone2(lCp[1], WAnalysis.GlobalData._GlobalReportAP.Qh);
            Bs2E = WAnalysis.GlobalData._GlobalReportAP.GetRoofZone2(lCp[7], WAnalysis.GlobalData._GlobalReportAP.Qh);
        }

        /// <summary>
        /// Linear interpolation between the lower-row value p132 and the upper-row value p133,
        /// weighted by where B134 lies between B132 and B133. Example: B132=20, B133=30, B134=25,
        /// p132=0.53, p133=0.56 gives 0.03/10×5+0.53 = 0.545. When B134 equals 90, the expression
        /// reduces to p133.
        /// </summary>
        private float CalculateEPCValues(float p133, float p132)
        {
            return B134 != 90 ? (p133 - p132) / (B133 - B132) * (B134 - B132) + p132 : p133 - p132 + p132;
        }

        /// <summary>
        /// Interpolates column argument 2 of rows D122 and C122 into lCp[0]. The locals B133/B132
        /// hold row values and shadow the fields only inside this method, so CalculateEPCValues
        /// still uses the angle fields.
        /// </summary>
        private float CalculateEPCP1()//For Roof p.133,p.132
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 2, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 2, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 3; the result becomes lCp[1] and feeds Bs2.
        /// </summary>
        private float CalculateEPCP2()//For Roof p.140,p.139
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 3, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 3, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 4; the result becomes lCp[2].
        /// </summary>
        private float CalculateEPCP3()//For Roof p.147,p.146
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 4, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 4, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 5; the result becomes lCp[3].
        /// </summary>
        private float CalculateEPCP4()//For Roof p.154,p.153
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 5, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 5, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 6; the result becomes lCp[6], after the two fixed
        /// entries.
        /// </summary>
        private float CalculateEPC1E()//For Roof p.170,p.169
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 6, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 6, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 7; the result becomes lCp[7] and feeds Bs2E.
        /// </summary>
        private float CalculateEPC2E()//For Roof p.177,p.176
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 7, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 7, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 8; the result becomes lCp[8].
        /// </summary>
        private float CalculateEPC3E()//For Roof p.184,p.183
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 8, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 8, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }

        /// <summary>
        /// Same interpolation for column argument 9; the result becomes lCp[9], the last entry.
        /// </summary>
        private float CalculateEPC4E()//For Roof p.191,p.190
        {
            float B133 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, D122, 9, 1);
            float B132 = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrBuildingSurface, C122, 9, 1);
            float epcValue = CalculateEPCValues(B133, B132);
            return epcValue;
        }
    }
}
