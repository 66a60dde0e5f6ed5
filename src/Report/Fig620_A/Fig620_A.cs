using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;


namespace WindAnalysis.Report.Fig620_A
{
    #region Class_Fig620_A

    /// <summary>
    /// GetReportData is the IReport entry point. GetSumofF is public too and recomputes the Case C
    /// total force from fresh parameter objects, so it does not depend on GetReportData having run.
    /// The private methods read GlobalData and new Fig620_A_Parameters instances rather than stored
    /// state, apart from the two coefficient table fields, which some of them rewrite.
    /// </summary>
    class Fig620_A : IReport
    {
        /// <summary>
        /// Case A&amp;B rows for the subreport, filled by GetReportData and read by
        /// LocalReport_SubreportProcessing; it holds one row, or null when GetFig620_A_Case caught
        /// an exception.
        /// </summary>
        List<Fig620_A_Case> objFig620Case;
        /// <summary>
        /// Case C rows for the same subreport, one per region label from GetRegion; null when
        /// GetFig620_A_Region caught an exception.
        /// </summary>
        List<Fig620_A_Region> obj620Region;

        //Force coefficient tables for Case A & B
        float[][,] _arrCaseAB = new float[][,]{
                                                new float[,]{{1f,1.8f},{0.9f,1.85f},{0.7f,1.9f},{0.5f,1.95f},{0.3f,1.95f},{0.2f,1.95f},{0.16f,1.95f},{0f,1.95f}},
                                                new float[,]{{1f,1.7f},{0.9f,1.75f},{0.7f,1.85f},{0.5f,1.85f},{0.3f,1.9f},{0.2f,1.9f},{0.16f,1.9f},{0f,1.9f}},
                                                new float[,]{{1f,1.65f},{0.9f,1.7f},{0.7f,1.75f},{0.5f,1.8f},{0.3f,1.85f},{0.2f,1.85f},{0.16f,1.85f},{0f,1.85f}},
                                                new float[,]{{1f,1.55f},{0.9f,1.6f},{0.7f,1.7f},{0.5f,1.75f},{0.3f,1.8f},{0.2f,1.8f},{0.16f,1.85f},{0f,1.85f}},
                                                new float[,]{{1f,1.45f},{0.9f,1.55f},{0.7f,1.65f},{0.5f,1.75f},{0.3f,1.8f},{0.2f,1.8f},{0.16f,1.8f},{0f,1.8f}},
                                                new float[,]{{1f,1.4f},{0.9f,1.5f},{0.7f,1.6f},{0.5f,1.7f},{0.3f,1.8f},{0.2f,1.8f},{0.16f,1.8f},{0f,1.8f}},
                                                new float[,]{{1f,1.35f},{0.9f,1.45f},{0.7f,1.6f},{0.5f,1.7f},{0.3f,1.8f},{0.2f,1.8f},{0.16f,1.85f},{0f,1.85f}},
                                                new float[,]{{1f,1.35f},{0.9f,1.45f},{0.7f,1.55f},{0.5f,1.7f},{0.3f,1.8f},{0.2f,1.8f},{0.16f,1.85f},{0f,1.85f}},
                                                new float[,]{{1f,1.3f},{0.9f,1.4f},{0.7f,1.55f},{0.5f,1.7f},{0.3f,1.8f},{0.2f,1.85f},{0.16f,1.85f},{0f,1.85f}},
                                                new float[,]{{1f,1.3f},{0.9f,1.4f},{0.7f,1.55f},{0.5f,1.7f},{0.3f,1.85f},{0.2f,1.9f},{0.16f,1.9f},{0f,1.9f}},
                                                new float[,]{{1f,1.3f},{0.9f,1.4f},{0.7f,1.55f},{0.5f,1.7f},{0.3f,1.85f},{0.2f,1.9f},{0.16f,1.9f},{0f,1.9f}},
                                                new float[,]{{1f,1.3f},{0.9f,1.4f},{0.7f,1.55f},{0.5f,1.613f},{0.3f,1.85f},{0.2f,1.813f},{0.16f,1.813f},{0f,1.813f}},
                                                new float[,]{{1f,1.3f},{0.9f,1.4f},{0.7f,1.55f},{0.5f,1.75f},{0.3f,1.85f},{0.2f,1.95f},{0.16f,1.95f},{0f,1.95f}}
                                            };

        //Force coefficient tables for the regions of Case C
        float[][,] _arrRegion = new float[][,]{
                                                new float[,]{{2f,2.25f},{3f,2.6f},{4f,2.9f},{5f,2.6571f},{6f,2.829f},{7f,2.914f},{8f,3.043f},{9f,3.129f},{10f,3.214f},{13f,3.429f},{45f,3.686f}},
                                                new float[,]{{2f,1.5f},{3f,1.7f},{4f,1.9f},{5f,2f},{6f,2.15f},{7f,2.25f},{8f,2.3f},{9f,2.35f},{10f,2.45f},{13f,2.6f},{45f,2.55f}},
                                                new float[,]{{2f,0f},{3f,1.15f},{4f,1.3f},{5f,1.45f},{6f,1.55f},{7f,1.65f},{8f,1.7f},{9f,1.75f},{10f,1.85f},{13f,2f},{45f,1.95f}},
                                                new float[,]{{2f,0f},{3f,0f},{4f,1.1f},{5f,1.05f},{6f,1.05f},{7f,1.05f},{8f,1.05f},{9f,1f},{10f,0.95f},{13f,1.5f},{45f,1.85f}},
                                                new float[,]{{2f,0f},{3f,0f},{4f,1.1f},{5f,1.05f},{6f,1.05f},{7f,1.05f},{8f,1.05f},{9f,1f},{10f,0.95f},{13f,1.35f},{45f,1.85f}},
                                                new float[,]{{2f,0f},{3f,0f},{4f,1.1f},{5f,1.05f},{6f,1.05f},{7f,1.05f},{8f,1.05f},{9f,1f},{10f,0.95f},{13f,0.9f},{45f,1.1f}},
                                                new float[,]{{2f,0f},{3f,0f},{4f,0f},{5f,0f},{6f,0f},{7f,0f},{8f,0f},{9f,0f},{10f,0f},{13f,0.55f},{45f,0.55f}}
                                            };

        /// <summary>
        /// Prepares the viewer's local report in a fixed order: the embedded report definition is
        /// chosen, the job, design, dimension and topography values are pushed as string
        /// parameters, both row lists are computed into the fields, and only then is the subreport
        /// handler subscribed. The parameter names must match parameters declared in the embedded
        /// report definition.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                //Embeded Resource
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig620_A.Fig620_A.rdlc";


                //Job Information
                JobInformation.JobInformation obJobInfo = new JobInformation.JobInformation();

                // Job details are passed through ToString unchanged; a null property throws a
                // NullReferenceException here, and the catch hands the exception on to the caller.
                ReportParameter pCompany = new ReportParameter("companyName", obJobInfo.CompanyName.ToString());
                ReportParameter pProject = new ReportParameter("project", obJobInfo.Project.ToString());
                ReportParameter pSubject = new ReportParameter("subject", obJobInfo.Subject.ToString());
                ReportParameter pLocation = new ReportParameter("location", obJobInfo.Location.ToString());
                ReportParameter pFile = new ReportParameter("file", obJobInfo.File.ToString());
                ReportParameter pDate = new ReportParameter("date", obJobInfo.Date.ToString());
                ReportParameter pEngineer = new ReportParameter("eng", obJobInfo.Engg.ToString());

                //Get Fig 620_A Report data and set parameters
                Fig620_A_Parameters objPara = new Fig620_A_Parameters();

                // Design values come from a fresh Fig620_A_Parameters instance, read once here.
                // The row-building methods create their own instances again, so they see the same
                // inputs only as long as the underlying data has not changed in between.
                ReportParameter pExpCategory = new ReportParameter("expCategory", objPara.ExposureCategory.ToString());
                ReportParameter pAlpha = new ReportParameter("alpha", objPara.Alpha.ToString());
                ReportParameter pZg = new ReportParameter("zg", objPara.Zg.ToString());
                ReportParameter pBasicWindSpeed = new ReportParameter("basicWindSpeed", objPara.BasicWindSpeed.ToString());
                ReportParameter pCatogory = new ReportParameter("category", objPara.Category.ToString());
                ReportParameter pImportantFactor = new ReportParameter("impFactor", objPara.ImportanceFactor.ToString());
                ReportParameter pMeanRoofHeight = new ReportParameter("meanRoofHeight", objPara.MeanRoofHeight.ToString());
                ReportParameter pAirDensity = new ReportParameter("airDensity", objPara.AirDensity.ToString());

                ReportParameter pConstant = new ReportParameter("constant", objPara.Constant.ToString());
                ReportParameter pKh = new ReportParameter("kh", objPara.Kh.ToString());
                ReportParameter pKd = new ReportParameter("kd", objPara.Kd.ToString());
                // The variable is named pKz but carries the qh value, under the report parameter
                // name qh.
                ReportParameter pKz = new ReportParameter("qh", objPara.qh.ToString());
                ReportParameter pMeanSeaLevel = new ReportParameter("meanSeaLevel", objPara.MeanSeaLevel.ToString());
                // The report parameter is named kzth, not kzt or kzht.
                ReportParameter pKzht = new ReportParameter("kzth", objPara.Kzth.ToString());
                ReportParameter pTopography = new ReportParameter("topography", objPara.Topography.ToString());
                ReportParameter pUnitLabel = new ReportParameter("unitLabel", objPara.UnitLabel.ToString());
                ReportParameter pCatConstant = new ReportParameter("catConstant", objPara.CategoryConstant.ToString());
                // Literal text, not computed values. equation1 matches how GetP builds the
                // pressure, with 0.85 in the G position of the printed product, and equation2
                // matches GetF's pressure times area.
                ReportParameter pEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter pEquation1 = new ReportParameter("equation1", "= qh.G.Cf");
                ReportParameter pEquation2 = new ReportParameter("equation2", "= p.As");
                // N2 formats with two decimals and the current culture's group separator before
                // the unit suffix is appended; for example 1234.5 becomes "1,234.50 ft" under an
                // English culture.
                ReportParameter pHorDimension = new ReportParameter("horizontalDimension", objPara.HorizontalDimension.ToString("N2") + " ft");
                ReportParameter pHeightToTop = new ReportParameter("heightToTop", objPara.HeightToTop.ToString("N2") + " ft");
                ReportParameter pVerDimension = new ReportParameter("verticalDimension", objPara.VerticalDimension.ToString("N2") + " ft");
                // The four ratios (solid area, aspect, clearance, depth) are dimensionless, so
                // they get N2 formatting with no unit suffix.
                ReportParameter pRatioSolidArea = new ReportParameter("ratioOfSolidArea", objPara.RatioOfSolidArea.ToString("N2"));
                ReportParameter pHDReturnCorner = new ReportParameter("horizontalDimensionReturnCorner", objPara.HorizontalDimensionReturnCorner.ToString("N2") + " ft");
                ReportParameter pAspectRatio = new ReportParameter("aspectRatio", objPara.AspectRatio.ToString("N2"));
                ReportParameter pClearanceRatio = new ReportParameter("clearanceRatio", objPara.ClearanceRatio.ToString("N2"));
                ReportParameter pDepthRatio = new ReportParameter("depthRatio", objPara.DepthRatio.ToString("N2"));
                ReportParameter pUnitForceLabel = new ReportParameter("unitForceLabel", objPara.UnitForceLabel.ToString());
                ReportParameter pTotal = new ReportParameter("Total", objPara.Total.ToString());
                // Constant strings, the same on every run; what the K3 heading and the two Yes
                // flags change is decided by the report definition.
                ReportParameter pHeading = new ReportParameter("heading", "K3");
                ReportParameter pHideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter pHideZLh = new ReportParameter("hideZLh", "Yes");

                //Get Topography Report data
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                // Topography values are read from the topography subreport object's properties and
                // formatted like the dimensions above, lengths with " ft" and ratios bare.
                ReportParameter pLh = new ReportParameter("lh", objTopography.Lh.ToString("N2") + " ft");
                ReportParameter pH = new ReportParameter("h", objTopography.H.ToString("N2") + " ft");
                ReportParameter ph_lh = new ReportParameter("h_lh", objTopography.H_Lh.ToString("N2"));
                ReportParameter pK1 = new ReportParameter("k1", objTopography.K1.ToString("N2"));
                ReportParameter pX = new ReportParameter("x", objTopography.X.ToString("N2") + " ft");
                ReportParameter px_lh = new ReportParameter("x_lh", objTopography.X_Lh.ToString("N2"));
                ReportParameter pK2Value = new ReportParameter("k2Value", objTopography.K2Value.ToString("N2"));
                ReportParameter pK2Label = new ReportParameter("k2Label", objTopography.K2Label.ToString());
                ReportParameter pZ_lh = new ReportParameter("z_lh", objTopography.Z_Lh.ToString("N2"));
                // K3 is passed as text because it depends on height; the row lists evaluate it
                // numerically through GetK3 at HeightToTop.
                ReportParameter pK3 = new ReportParameter("k3_h", "Varies with height z");


                // Every value used has already been copied into a parameter string, so dropping
                // these references changes nothing the report shows.
                objTopography = null;
                objPara = null;
                obJobInfo = null;

                //Set Parameters to Fig620_A Report
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { pExpCategory, pAlpha, pZg, pBasicWindSpeed, pCatogory,
                                                                        pImportantFactor, pMeanRoofHeight, pAirDensity, pConstant,
                                                                        pKh, pKd, pKz, pMeanSeaLevel, pKzht, pTopography, pUnitLabel,
                                                                        pLh, pH, ph_lh, pK1, pX, px_lh, pK2Value, pK2Label, pZ_lh,pK3,
                                                                        pCompany, pProject, pSubject, pLocation, pFile, pDate, pEngineer,
                                                                        pEqualTo, pCatConstant, pHorDimension, pHeightToTop, pVerDimension,
                                                                        pRatioSolidArea, pHDReturnCorner, pAspectRatio, pClearanceRatio,
                                                                        pDepthRatio, pUnitForceLabel, pHeading, pHideK2Label, pHideZLh, pTotal
                                                                        ,pEquation1,pEquation2});
                // Both lists are computed once here, after the parameters are set; the handler
                // only reads these fields, so a later change to the inputs is not seen until
                // GetReportData runs again.
                objFig620Case = GetFig620_A_Case();
                obj620Region = GetFig620_A_Region();

                // The viewer raises SubreportProcessing when it renders a subreport, which can
                // happen after this method returns, so the lists must already sit in the fields.
                // Each call to GetReportData adds one more subscription of the same handler.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Supplies data to a subreport chosen by e.ReportPath. The two data source names must
        /// match the dataset names declared in that subreport's definition.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {

                // Only Fig620_A_Page1 is handled; any other subreport path gets no data sources
                // from this handler.
                switch (e.ReportPath)
                {
                    case "Fig620_A_Page1":

                        // Both lists stay in the fields, so every processing pass of this
                        // subreport, such as a refresh, print layout or export, gets the same data.
                        e.DataSources.Add(new ReportDataSource("Fig620A_Case", objFig620Case));
                        e.DataSources.Add(new ReportDataSource("Fig620A_Region", obj620Region));

                        break;
                    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Case_A&B

        //Compute Case A&B
        /// <summary>
        /// Compute Case A&amp;B
        /// </summary>
        /// <returns>List<Fig620_A_Case></returns>
        private List<Fig620_A_Case> GetFig620_A_Case()
        {
            try
            {
                // Builds the single Case A&B row. Every height-dependent factor is evaluated at
                // HeightToTop, each value is formatted with N2 into the row, and an exception
                // anywhere makes the method return null instead of a partial list.
                Fig620_A_Parameters objParameter = new Fig620_A_Parameters();
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                List<Fig620_A_Case> objList;
                objList = new List<Fig620_A_Case>();



                Fig620_A_Case objCase = new Fig620_A_Case();
                objCase.Case = "A&B";
                // Category, Zg and Alpha come from GlobalData._GlobalReportAP, not from
                // objParameter.
                objCase.Kz = GetKz(objParameter.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha).ToString("N2");
                objCase.K3 = objTopography.GetK3(objParameter.HeightToTop).ToString("N2");
                // GetKzt parses the topography text values on each call; Getqh calls it again at
                // the same height, so a parse error surfaces here first and ends the method
                // through the catch.
                objCase.Kzt = GetKzt(objParameter.HeightToTop).ToString("N2");
                objCase.Kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                objCase.qh = Getqh(objParameter.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha).ToString("N2");
                // Cf, p and F each run the full GetCf chain on _arrCaseAB, and p and F recompute
                // qh as well. The three results are consistent because nothing changes the inputs
                // between these calls.
                objCase.Cf = GetCf(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, _arrCaseAB).ToString("N2");
                objCase.p = GetP(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, _arrCaseAB).ToString("N2");
                // The force uses HorizontalDimension × VerticalDimension as the loaded area.
                objCase.F = GetF(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, _arrCaseAB, objParameter.HorizontalDimension, objParameter.VerticalDimension).ToString("N2");


                objList.Add(objCase);



                return objList;
            }
            catch
            {
                // A null return reaches the subreport as the value of the Fig620A_Case data
                // source.
                return null;
            }
        }

        #endregion


        #region Case_C_D1

        /// <summary>
        /// Builds the Case C rows: one label per region from GetRegion and, at the same index, that
        /// region's Cf, p and F as N2 strings. Any exception, including one raised by indexing a
        /// shorter list, makes the method return null.
        /// </summary>
        private List<Fig620_A_Region> GetFig620_A_Region()
        {
            try
            {
                List<Fig620_A_Region> obj = new List<Fig620_A_Region>();
                Fig620_A_Parameters objParameter = new Fig620_A_Parameters();
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

                List<string> region = GetRegion(objParameter.AspectRatio);
                // GetRegionP and GetRegionF each call GetFinalRegionCf again, so the region tables
                // are looked up three times with the same inputs and yield the same coefficients.
                List<float> regionCf = GetFinalRegionCf(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, objParameter.HorizontalDimensionReturnCorner, _arrRegion);
                List<float> regionP = GetRegionP(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, objParameter.HorizontalDimensionReturnCorner, _arrRegion);
                // GetRegionF always returns seven entries, zero-padded beyond the regions that
                // exist; the loop below reads only as many as there are labels.
                List<float> regionF = GetRegionF(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, objParameter.HorizontalDimensionReturnCorner, _arrRegion, objParameter.VerticalDimension);

                // Kz, K3, Kzt, Kd and qh do not vary by region, so they are computed once at
                // HeightToTop and the same formatted strings go into every row.
                float dKzForCD = GetKz(objParameter.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);
                string Kz = dKzForCD.ToString("N2");
                float dK3ForCD = objTopography.GetK3(objParameter.HeightToTop);
                string K3 = dK3ForCD.ToString("N2");
                float dKztForCD = GetKzt(objParameter.HeightToTop);
                string Kzt = dKztForCD.ToString("N2");
                float dKdForCD = GlobalData._GlobalReportAP.Kd;
                string Kd = dKdForCD.ToString("N2");
                float dQhForCD = Getqh(objParameter.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);
                string Qh = dQhForCD.ToString("N2");

                // The loop indexes regionCf, regionP and regionF by the label index, so each needs
                // at least region.Count entries; GetRegion and GetFinalRegionCf use the same
                // aspect-ratio thresholds, which keeps them aligned for positive ratios.
                for (int i = 0; i < region.Count; i++)
                {
                    // Constructor arguments are positional: label, Kz, K3, Kzt, Kd, qh, Cf, p, F.
                    obj.Add(new Fig620_A_Region(region[i], Kz, K3, Kzt, Kd, Qh, regionCf[i].ToString("N2"), regionP[i].ToString("N2"), regionF[i].ToString("N2")));
                }

                return obj;
            }
            catch
            {
                // Failure of any step yields null rather than a partial list.
                return null;
            }
        }

        /// <summary>
        /// Total Case C force: the sum of the region forces for the regions that exist at the
        /// current aspect ratio. Example: AspectRatio 3.5 gives four labels, so regionF[0] to
        /// regionF[3] are added; the zero padding beyond them would add nothing anyway. If either
        /// list comes back null, indexing it throws and 0 is returned.
        /// </summary>
        public float GetSumofF()
        {
            float f = 0;
            try
            {
                Fig620_A_Parameters objParameter = new Fig620_A_Parameters();
                List<string> region = GetRegion(objParameter.AspectRatio);
                // Same inputs that GetFig620_A_Region uses, read from a new parameter object.
                List<float> regionF = GetRegionF(objParameter.AspectRatio, objParameter.ClearanceRatio, objParameter.RatioOfSolidArea, objParameter.HorizontalDimensionReturnCorner, _arrRegion, objParameter.VerticalDimension);

                for (int i = 0; i < region.Count; i++)
                {
                    f = f + regionF[i];
                }

                return f;

            }
            catch { return f; }

        }



        //Get Region
        /// <summary>
        /// Get Region
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <returns>Title</returns>
        private List<string> GetRegion(float AspectRatio)
        {
            try
            {
                // Labels follow the thresholds 1, 2, 3, 4, 5 and 10 on AspectRatio, each tested
                // with a strict greater-than. Example: 4.5 gives five labels, ending with "4s to
                // 5s", and exactly 5 stops at the same five. The first label is added
                // unconditionally, even for a zero or negative ratio.
                List<string> region = new List<string>();

                region.Add("0 to s");

                if (AspectRatio > 1f)
                {
                    region.Add("s to 2s");
                }

                if (AspectRatio > 2f)
                {
                    region.Add("2s to 3s");
                }

                if (AspectRatio > 3f)
                {
                    region.Add("3s to 4s");
                }

                if (AspectRatio > 4f)
                {
                    region.Add("4s to 5s");
                }

                if (AspectRatio > 5f)
                {
                    region.Add("5s to 10s");
                }

                if (AspectRatio > 10f)
                {
                    region.Add(">10 s");
                }

                return region;
            }
            catch
            {
                return null;
            }
        }

        //Get Kz
        /// <summary>
        /// Get Kz
        /// </summary>
        /// <param name="Height">Height</param>
        /// <param name="Category">Category</param>
        /// <param name="Zg">Zg</param>
        /// <param name="Alpha">Alpha</param>
        /// <returns>Kz</returns>
        private float GetKz(double Height, string Category, double Zg, double Alpha)
        {
            // Kz = 2.01 × (z / Zg)^(2 / Alpha), where z is Height raised to a floor first. For a
            // building (radio index 1) the floor is 100 for category A, 30 for B and 15 for any
            // other category; for any other structure type it is 15 for all categories. Returns 0
            // if an exception is thrown.
            float Kz = 0;

            try
            {
                if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_DE_optStrTyp) == 1)  //For Building
                {
                    // Heights at or above their category's floor pass through unchanged, because
                    // each later test only raises heights below its own floor. Example: category B
                    // at 20 becomes 30, category A at 40 becomes 100, and category A at 120 stays
                    // 120.
                    if (Category == "A" && Height < 100)
                    {
                        Height = 100;
                    }
                    else if (Category == "B" && Height < 30)
                    {
                        Height = 30;
                    }
                    else if (Height < 15)
                    {
                        Height = 15;
                    }

                    // Example: z = 15, Zg = 900 and Alpha = 9.5 give (0.01667)^0.2105 = 0.4223, so
                    // Kz = 2.01 × 0.4223 = 0.849.
                    Kz = Convert.ToSingle(2.01 * Math.Pow(Height / Zg, 2 / Alpha));
                }
                else
                {
                    // Same formula, but only the flat floor of 15 applies, so the category has no
                    // effect on this branch.
                    Kz = Convert.ToSingle(2.01 * Math.Pow((Height < 15 ? 15 : Height) / Zg, 2 / Alpha));
                }
                return Kz;
            }
            catch
            {
                // Returns the initial 0 when anything above throws.
                return Kz;
            }
        }


        //Get qh
        /// <summary>
        /// Get qh
        /// </summary>
        /// <param name="Height">Height</param>
        /// <param name="Category">Category</param>
        /// <param name="Zg">Zg</param>
        /// <param name="Alpha">Alpha</param>
        /// <returns>qh</returns>
        private float Getqh(double Height, string Category, double Zg, double Alpha)
        {
            // Category, Zg and Alpha reach only GetKz; the remaining factors come straight from
            // GlobalData._GlobalReportAP and _GlobalReport.
            double qh = 0;

            try
            {
                // qh = Constant * Kz * Kzt * Kd * V² * I, times the unit pressure factor. Kzt is
                // evaluated at the same height as Kz. If the topography text fields fail to parse,
                // GetKzt throws and the exception passes to the caller.
                qh = GlobalData._GlobalReportAP.Constant * GetKz(Height, Category, Zg, Alpha) * GetKzt(Convert.ToSingle(Height)) * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2) * GlobalData._GlobalReportAP.ImportanceFactor
                * GlobalData._GlobalReport.UnitPressureValue;


                // The product is built in double and narrowed to float once, at the end.
                return Convert.ToSingle(qh);
            }
            catch
            {
                // Rethrows unchanged, so each caller decides the outcome: GetFig620_A_Case and
                // GetRegionP then return null, while GetP and GetF return 0.
                throw;
            }
        }


        //Get Kzt
        /// <summary>
        /// Get Kzt
        /// </summary>
        /// <param name="Height">Height</param>
        /// <returns>Kzt</returns>
        private float GetKzt(float Height)
        {
            //FigPlot's JaggedArr
            float[,] arrK3 = new float[,]{
                                                {0f,1.447f,1.5f,3f},//Hill
                                                {1f,0.852f,4f,2.5f},//2-D ridge
                                                {2f,0.852f,1.5f,2.5f},//3-D Axis Symm
                                                {3f,1.0529f,1.5f,4f},//Escarpment                                               
                                                {4f,0f,0.25f,0f}//Default
                                            };

            //Txtbox
            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            // H and Lh are parsed from Text properties on every call; text that does not parse
            // throws, and this method has no catch. arrK3 is keyed by topography index in column
            // 0, and the lookups below read its columns 2, 3 and 4 as the exposure-C k1 factor,
            // the divisor for k3 and the decay factor mue.
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            // JaggedArrIndex selects the arrK3 row and the position in both Choose lists. Index 4
            // names the Default row; its column-2 and column-4 values are 0, and the last entries
            // of both Choose lists are 0 too.
            int JaggedArrIndex = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            // The exposure index is compared with 0 to 3 in the flat-terrain tests and, plus one,
            // selects the k1 term below.
            int SelectedRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            float f;
            // f is the slope ratio H / Lh; it drives the first flat-terrain test, the cap used in
            // k1 and the choice of horizontal scale.
            f = H / Lh;
            bool IsF1 = false;
            bool IsF2 = false;
            bool IsF3 = false;
            bool IsF4 = false;
            bool IsF5 = false;


            // A slope ratio below 0.2 alone is enough to make Kzt exactly 1.
            IsF1 = f < 0.2 ? true : false;

            // The height limits depend on exposure: under 15 for indices 3 and 2, under 60 for
            // indices 0 and 1. Example: H = 40 on index 2 passes this test, while on index 1 it
            // forces Kzt = 1.
            IsF3 = (SelectedRadioIndex == 3 && H < 15) ? true : false;
            IsF4 = (SelectedRadioIndex == 2 && H < 15) ? true : false;
            IsF5 = ((SelectedRadioIndex == 1 || SelectedRadioIndex == 0) && H < 60) ? true : false;





            bool IsGFlow = false;
            // If any test holds, the speed-up formula is skipped and Kzt is exactly 1; the k1, k3
            // and decay values below are still computed but do not affect the result.
            IsGFlow = (IsF1 || IsF2 || IsF3 || IsF4 || IsF5) ? true : false;

            //Cal k1, h, Lh
            float fTemp = (f > 0.5f) ? 0.5f : f;
            // fTemp caps the slope ratio at 0.5 before it scales the factors, so H / Lh = 0.8 uses
            // 0.5. The B and D factors come from lists passed to Choose with JaggedArrIndex + 1,
            // while the C factor comes from column 2 of arrK3.
            float k1FactorB = GlobalData._GlobalReport.Choose(JaggedArrIndex + 1, new float[] { 1.30f, 0.75f, 0.75f, 0.95f, 0f });
            float k1FactorD = GlobalData._GlobalReport.Choose(JaggedArrIndex + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0f });
            float k1FactorC = GlobalData._GlobalReport.GetVLookupValue(JaggedArrIndex, arrK3, 2, 1);
            // k1 is the selected exposure's factor times fTemp; the first entry of this Choose
            // list is the constant 0, not a product.
            float k1 = GlobalData._GlobalReport.Choose((SelectedRadioIndex + 1), new float[] { 0f, k1FactorB * fTemp, k1FactorC * fTemp, k1FactorD * fTemp });
            // Above a slope ratio of 0.5 the horizontal scale becomes 2H instead of Lh, and that
            // scale serves both k2 and the decay term. Example: H = 80 and Lh = 100 give f = 0.8
            // and dx = 160.
            float dx = (f > 0.5) ? (H * 2) : Lh;
            // k2 is the crest distance X, parsed from its own Text property without a catch,
            // divided by dx; X = 100 with dx = 200 gives 0.5.
            float k2 = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text) / dx;

            // k3 falls linearly with k2 and reaches 0 when k2 equals the row's column-3 value; for
            // example k2 = 0.5 against 1.5 gives 0.667.
            float k3 = 1 - (k2) / GlobalData._GlobalReport.GetVLookupValue(JaggedArrIndex, arrK3, 3, 1);

            // Without this clamp a negative k3 would pull Kzt below 1 at points far from the
            // crest; clamped, such points get Kzt = 1.
            k3 = (k3 < 0f) ? 0f : k3;
            //Cal mue, z , Lh
            float mue = GlobalData._GlobalReport.GetVLookupValue(JaggedArrIndex, arrK3, 4, 1);
            // The height decay uses the same horizontal scale as k2.
            float dzLh = dx;


            // The decay uses the requested Height, not the hill height H: mue = 3, Height = 30 and
            // dx = 200 give e^−0.45 = 0.638.
            float exp = Convert.ToSingle(Math.Exp(-mue * Height / dzLh));

            // Kzt = (1 + k1·k3·decay)². Example: k1 = 0.579, k3 = 0.667 and decay 0.638 give 1 +
            // 0.246 = 1.246, so Kzt = 1.553.
            float Kzt = (IsGFlow) ? 1f : Convert.ToSingle(Math.Pow((1f + (k1 * k3 * exp)), 2));





            return Kzt;
        }






        //Get CaseC_1
        /// <summary>
        /// Get CaseC_1
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC1(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Looks up table 0 of the Case A&B set at the given clearance ratio and returns four
            // values: the two table coefficients around it, the interpolated coefficient and that
            // coefficient after the solidity factor. GetCf reads entry 3 for aspect ratios up to
            // 0.05. Each table's rows pair a clearance ratio, from 1 down to 0, with a
            // coefficient.
            float Cf = 0;
            int _jaggedArrIndex = 0;
            try
            {
                List<float> cf = new List<float>();

                // r is the row of an exact clearance-ratio match, or −1 when there is none; with a
                // match, the right-hand coefficient is read from that row.
                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    // x is the row whose clearance ratio is the nearest at or above the input,
                    // counting rows 1 to 8 in table order: 0.8 falls in (0.7, 0.9] and gets x = 2,
                    // the 0.9 row. Each range is open at the bottom, so an exact 0.9 also lands on
                    // the 0.9 row.
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    // Zero and negative ratios map to the last row, whose clearance ratio is 0.
                    // For a ratio above 1 no branch matches and x stays 0.
                    x = 8;
                }

                // w is the next row down, the far end of the interval; the last row has none below
                // it, so w points at itself.
                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                // A1 and A2 are the clearance ratios at the two ends of the interval, for example
                // 0.9 and 0.7 for an input of 0.8.
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                // Entry 0 of the result: the coefficient at the interval's upper clearance ratio.
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                // Entry 1: the coefficient at the lower end, or at the exact-match row when r
                // found one.
                cf.Add(C2);
                //For Final Output
                // This entry is filled for every aspect ratio: when the chain from GetCfC2 reaches
                // this method with a ratio above 0.05, it is the table value that the next table
                // blends from.
                float Cf1 = 0f;
                // A zero clearance ratio reads the last row directly, because x and w are equal
                // there and interpolation would divide by zero.
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // Linear interpolation between the two rows. Example, table 0 at 0.8: |0.8 −
                    // 0.9| / |0.7 − 0.9| = 0.5 with C1 = 1.85 and C2 = 1.9, so Cf1 = 1.85 + 0.5 ×
                    // 0.05 = 1.875. At an exact row value the distance is 0 and Cf1 equals C1.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);


                // Solidity factor 1 − (1 − s)^1.5; for s = 0.8 it is 1 − 0.2^1.5 = 0.911.
                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // Applied only for solidity from 0.7 up to but not including 1: Cf1 = 1.875 at s =
                // 0.8 becomes 1.707. Below 0.7, and at exactly 1, the coefficient is left as it
                // is.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf1 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf1;
                }

                // Entry 3, the final coefficient. This list has four entries, two fewer than the
                // higher tables' lists, which is why GetCf reads a different index for this band.
                cf.Add(Cf);


                return cf;
            }
            catch
            {
                // A null here makes each caller up the chain throw when it reads entry 2 and
                // return null itself, so GetCf ends up returning 0.
                return null;
            }

        }

        //Get CaseC_2
        /// <summary>
        /// Get CaseC_2
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC2(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 1, for aspect ratios above 0.05 up to 0.1. Its own interpolated coefficient is
            // blended with table 0's in proportion to where the aspect ratio sits in the band. The
            // result has six entries: two table values, this table's coefficient, the blended
            // coefficient, the blend increment and the final coefficient.
            float Cf = 0;
            int _jaggedArrIndex = 1;
            try
            {
                List<float> cf = new List<float>();

                // Same clearance-ratio row search as in GetCfC1, run on table 1.
                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);


                // Only entry 2 of this list is used: table 0's coefficient at the same clearance
                // ratio, which is the lower end of the blend.
                List<float> CaseC1 = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                // Cf1 is this table's own value, Cf2 the blended value and Cf7 the increment added
                // to the lower table's value.
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8, table 1 gives 1.75 and 1.85, so Cf1 = 1.80.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                // Outside this band the method is only a lower link of a chain: entries 3 to 5 are
                // then 0, and the caller uses entry 2 alone.
                if (AspectRatio > 0.05f & AspectRatio <= 0.1f)
                {
                    // Example: aspect ratio 0.075 is halfway through (0.05, 0.1], so the increment
                    // is (1.80 − 1.875) × 0.5 = −0.0375.
                    Cf7 = (Cf1 - CaseC1[2]) * ((AspectRatio - 0.05f) / 0.05f);
                    // The blend is 1.875 − 0.0375 = 1.8375; at exactly 0.1 it equals this table's
                    // Cf1, and just above 0.05 it is close to table 0's value.
                    Cf2 = CaseC1[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                // Entries 3 and 4 are the blended coefficient and the increment; entry 5, the
                // final coefficient, follows.
                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // The same solidity factor as in GetCfC1, applied to the blended value: 1.8375 ×
                // 0.911 = 1.673 at s = 0.8.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_3
        /// <summary>
        /// Get CaseC_3
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC3(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 2, for aspect ratios above 0.1 up to 0.2. It calls GetCfC2, which calls
            // GetCfC1, so this band runs three table lookups.
            float Cf = 0;
            int _jaggedArrIndex = 2;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    // An input of exactly 0.5 lands in (0.3, 0.5] with x on the 0.5 row, so an
                    // exact breakpoint always sits at the interval's upper row.
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // Entry 2 of this list is table 1's own coefficient at this clearance ratio, not
                // table 1's blended value.
                List<float> CaseC2 = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8: 1.7 and 1.75 give Cf1 = 1.725.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 0.1f & AspectRatio <= 0.2f)
                {
                    // Example: aspect ratio 0.15 is halfway through the band, so the increment is
                    // (1.725 − 1.80) × 0.5 = −0.0375 and the blend is 1.7625.
                    Cf7 = (Cf1 - CaseC2[2]) * ((AspectRatio - 0.1f) / 0.1f);
                    Cf2 = CaseC2[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // A solidity of exactly 1 fails the strict upper bound, so a fully solid area
                // keeps the blended value.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_4
        /// <summary>
        /// Get CaseC_4
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC4(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 3, for aspect ratios above 0.2 up to 0.5; the band is 0.3 wide, which is the
            // divisor in the blend.
            float Cf = 0;
            int _jaggedArrIndex = 3;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 2 at the same clearance ratio.
                List<float> CaseC3 = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8: 1.6 and 1.7 give Cf1 = 1.65.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 0.2f & AspectRatio <= 0.5f)
                {
                    // Example: aspect ratio 0.35 gives (0.35 − 0.2) / 0.3 = 0.5, so the increment
                    // is (1.65 − 1.725) × 0.5 = −0.0375 and the blend is 1.6875.
                    Cf7 = (Cf1 - CaseC3[2]) * ((AspectRatio - 0.2f) / 0.3f);
                    Cf2 = CaseC3[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // A solidity of exactly 0.7 is included: 1 − 0.3^1.5 = 0.836.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_5
        /// <summary>
        /// Get CaseC_5
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC5(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 4, for aspect ratios above 0.5 up to 1; this band runs five table lookups down
            // to table 0.
            float Cf = 0;
            int _jaggedArrIndex = 4;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 3.
                List<float> CaseC4 = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8: 1.55 and 1.65 give Cf1 = 1.60.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 0.5f & AspectRatio <= 1f)
                {
                    // Example: aspect ratio 0.75 is halfway, so the increment is (1.60 − 1.65) ×
                    // 0.5 = −0.025 and the blend is 1.625.
                    Cf7 = (Cf1 - CaseC4[2]) * ((AspectRatio - 0.5f) / 0.5f);
                    Cf2 = CaseC4[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_6
        /// <summary>
        /// Get CaseC_6
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC6(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 5, for aspect ratios above 1 up to 2.
            float Cf = 0;
            int _jaggedArrIndex = 5;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 4.
                List<float> CaseC5 = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8: 1.5 and 1.6 give 1.55. At clearance 0.1 the bracketing
                    // rows 0.16 and 0 both hold 1.8, so Cf1 is 1.8 anywhere in that interval.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 1f & AspectRatio <= 2f)
                {
                    // Example: aspect ratio 1.5 gives a fraction of 0.5, so the increment is (1.55
                    // − 1.60) × 0.5 = −0.025 and the blend is 1.575; the divisor 1 is the band
                    // width.
                    Cf7 = (Cf1 - CaseC5[2]) * ((AspectRatio - 1f) / 1f);
                    Cf2 = CaseC5[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // A near-solid area is barely reduced: s = 0.95 gives 1 − 0.05^1.5 = 0.989.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_7
        /// <summary>
        /// Get CaseC_7
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC7(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 6, for aspect ratios above 2 up to 4.
            float Cf = 0;
            int _jaggedArrIndex = 6;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 5.
                List<float> CaseC6 = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8: 1.45 and 1.6 give Cf1 = 1.525.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 2f & AspectRatio <= 4f)
                {
                    // Example: aspect ratio 3 gives (3 − 2) / 2 = 0.5, so the increment is (1.525
                    // − 1.55) × 0.5 = −0.0125 and the blend is 1.5375.
                    Cf7 = (Cf1 - CaseC6[2]) * ((AspectRatio - 2f) / 2f);
                    Cf2 = CaseC6[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }


        //Get CaseC_8
        /// <summary>
        /// Get CaseC_8
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC8(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 7, for aspect ratios above 4 up to 5.
            float Cf = 0;
            int _jaggedArrIndex = 7;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 6.
                List<float> CaseC7 = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.8: 1.45 and 1.55 give Cf1 = 1.50.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 4f & AspectRatio <= 5f)
                {
                    // Example: aspect ratio 4.5 gives 0.5, so the increment is (1.50 − 1.525) ×
                    // 0.5 = −0.0125 and the blend is 1.5125.
                    Cf7 = (Cf1 - CaseC7[2]) * ((AspectRatio - 4f) / 1f);
                    Cf2 = CaseC7[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // A solidity below 0.7, such as 0.5, leaves the blended value unchanged.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_9
        /// <summary>
        /// Get CaseC_9
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC9(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 8, for aspect ratios above 5 up to 10; this band runs nine table lookups down
            // to table 0.
            float Cf = 0;
            int _jaggedArrIndex = 8;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 7.
                List<float> CaseC8 = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.4 (rows 0.5 and 0.3), 1.7 and 1.8 give 1.75; at clearance 0.8
                    // the result is 1.475.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 5f & AspectRatio <= 10f)
                {
                    // Example at clearance 0.8: aspect ratio 7.5 gives 0.5, so the increment is
                    // (1.475 − 1.50) × 0.5 = −0.0125 and the blend is 1.4875.
                    Cf7 = (Cf1 - CaseC8[2]) * ((AspectRatio - 5f) / 5f);
                    Cf2 = CaseC8[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_10
        /// <summary>
        /// Get CaseC_10
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC10(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 9, for aspect ratios above 10 up to 20.
            float Cf = 0;
            int _jaggedArrIndex = 9;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                List<float> CaseC9 = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.4: 1.7 and 1.85 give Cf1 = 1.775.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 10f & AspectRatio <= 20f)
                {
                    // Example at clearance 0.4: aspect ratio 15 gives 0.5, so the increment is
                    // (1.775 − 1.75) × 0.5 = 0.0125 and the blend is 1.7625.
                    Cf7 = (Cf1 - CaseC9[2]) * ((AspectRatio - 10f) / 10f);
                    Cf2 = CaseC9[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_11
        /// <summary>
        /// Get CaseC_11
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC11(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 10, for aspect ratios above 20 up to 30. Tables 9 and 10 hold the same values,
            // so here the increment is 0 and the blend equals Cf1 for any clearance ratio.
            float Cf = 0;
            int _jaggedArrIndex = 10;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 9.
                List<float> CaseC10 = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 20f & AspectRatio <= 30f)
                {
                    // Example at clearance 0.4: both ends are 1.775, so every aspect ratio in the
                    // band gives 1.775.
                    Cf7 = (Cf1 - CaseC10[2]) * ((AspectRatio - 20f) / 10f);
                    Cf2 = CaseC10[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }


        //Get CaseC_12
        /// <summary>
        /// Get CaseC_12
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC12(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 11, for aspect ratios above 30 up to 45; it is also reached from GetCfC13.
            // Before any lookup it rewrites four coefficients of table 11 in the shared field, so
            // the coefficients at those rows follow the aspect ratio.
            float Cf = 0;
            int _jaggedArrIndex = 11;
            try
            {


                // The row with clearance 0.5 goes linearly from 1.7 at aspect ratio 30 to 1.75 at
                // 45, with the aspect ratio capped at 45; 37.5 gives 0.5 × 0.05 + 1.7 = 1.725. The
                // write changes _arrCaseAB itself and happens before this method reads the table.
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * (1.75f - 1.7f) + 1.7f), 3, 1);
                // The rows with clearance 0.2, 0.16 and 0 go from 1.9 to 1.95 the same way, so
                // 37.5 gives 1.925. At 45 and above these four rows match table 12, and table 11
                // then equals table 12 row for row.
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * (1.95f - 1.9f) + 1.9f), 5, 1);
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * (1.95f - 1.9f) + 1.9f), 6, 1);
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * (1.95f - 1.9f) + 1.9f), 7, 1);

                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // The lower end of the blend is table 10, which the rewrite above leaves alone.
                List<float> CaseC11 = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    // At clearance 0.4 and aspect ratio 37.5, the rewritten 1.725 at 0.5 and 1.85
                    // at 0.3 give Cf1 = 1.7875.
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                if (AspectRatio > 30f & AspectRatio <= 45f)
                {
                    // Example: aspect ratio 37.5 gives 0.5, so the increment is (1.7875 − 1.775) ×
                    // 0.5 = 0.00625 and the blend is 1.78125. At exactly 45 the fraction is 1 and
                    // the blend equals Cf1.
                    Cf7 = (Cf1 - CaseC11[2]) * ((AspectRatio - 30f) / 15f);
                    Cf2 = CaseC11[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // At s = 0.8 the final coefficient for that example is 1.78125 × 0.911 = 1.622.
                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }

        //Get CaseC_13
        /// <summary>
        /// Get CaseC_13
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List<float></returns>
        private List<float> GetCfC13(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Table 12, for aspect ratios of 45 and up. GetCf sends only values above 45 here,
            // because 45 itself matches the previous band first. The chain below this method runs
            // all thirteen table lookups.
            float Cf = 0;
            int _jaggedArrIndex = 12;
            try
            {
                List<float> cf = new List<float>();

                int r = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int x = 0;
                //Clc Index for left output
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    x = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    x = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    x = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    x = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    x = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    x = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    x = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    x = 8;
                }

                int w = (x == 8) ? 8 : x + 1;  //Clc Index for right output


                float A1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 1, 1);
                float A2 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 1, 1);

                //For Left Output
                float C1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], x, 2, 1);
                cf.Add(C1);
                //For Middle Output
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], w, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], r, 2, 1);
                cf.Add(C2);

                // GetCfC12 receives the same aspect ratio, above 45, so it first rewrites table 11
                // to its values at 45, which equal table 12's.
                List<float> CaseC12 = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);


                float Cf1 = 0;
                float Cf2 = 0;
                float Cf7 = 0;
                //For Final Output
                if (ClearanceRatio == 0)
                {
                    Cf1 = arrCaseAB[_jaggedArrIndex][7, 1];
                }
                else
                {
                    Cf1 = (Math.Abs(ClearanceRatio - A1) / Math.Abs(A2 - A1) * (C2 - C1) + C1);
                }

                cf.Add(Cf1);

                // Because both tables then hold the same values, Cf1 − CaseC12[2] is 0 up to float
                // rounding, the increment is 0 and the blend equals Cf1 whatever the divisor.
                if (AspectRatio >= 45f)
                {
                    // The divisor 955 therefore has no effect on the result for any aspect ratio
                    // that reaches this branch.
                    Cf7 = (Cf1 - CaseC12[2]) * ((AspectRatio - 45f) / 955f);
                    Cf2 = CaseC12[2] + Cf7;
                }
                else
                {
                    Cf7 = 0;
                    Cf2 = 0;
                }

                cf.Add(Cf2);
                cf.Add(Cf7);


                double Input10 = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                if (RatioOfSolidAreaToGrossArea >= 0.7 & RatioOfSolidAreaToGrossArea < 1)
                {
                    Cf = Cf2 * Convert.ToSingle(Input10);
                }
                else
                {
                    Cf = Cf2;
                }
                cf.Add(Cf);

                return cf;
            }
            catch
            {
                return null;
            }

        }




        //Get Cf
        /// <summary>
        /// Get Cf
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>Cf</returns>
        private float GetCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Chooses the table method by aspect-ratio band and returns its final coefficient.
            // Each band's upper limit belongs to that band, so 0.1 uses GetCfC2 and 45 uses
            // GetCfC12. Returns 0 if anything in the chain throws or returns null.
            float Finalcf = 0;
            List<float> cf = new List<float>();
            try
            {
                // Zero and negative aspect ratios also take table 0 alone, with no blend.
                if (AspectRatio <= 0.05f)
                {
                    cf = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.05f & AspectRatio <= 0.1f)
                {
                    cf = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.1f & AspectRatio <= 0.2f)
                {
                    cf = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.2f & AspectRatio <= 0.5f)
                {
                    cf = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.5f & AspectRatio <= 1f)
                {
                    cf = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 1f & AspectRatio <= 2f)
                {
                    cf = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 2f & AspectRatio <= 4f)
                {
                    cf = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 4f & AspectRatio <= 5f)
                {
                    cf = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 5f & AspectRatio <= 10f)
                {
                    cf = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 10f & AspectRatio <= 20f)
                {
                    cf = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 20f & AspectRatio <= 30f)
                {
                    cf = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 30f & AspectRatio <= 45f)
                {
                    // An aspect ratio of exactly 45 stops here, so table 12's method never sees
                    // it.
                    cf = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio >= 45f)
                {
                    // Reached only for values above 45, because the previous branch already took
                    // 45.
                    cf = GetCfC13(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }

                // GetCfC1's list has four entries and the others six, so the final coefficient
                // sits at index 3 for the first band and at index 5 for all others. An aspect
                // ratio that matches no branch, such as NaN, leaves cf empty, the index throws and
                // 0 is returned.
                Finalcf = AspectRatio <= 0.05f ? cf[3] : cf[5];



                return Finalcf;
            }
            catch
            {
                // Returns the initial 0 on any exception, including a null list from the chain.
                return Finalcf;
            }

        }



        //Get p
        /// <summary>
        /// Get p
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>p</returns>
        private float GetP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            // Pressure p = qh × 0.85 × Cf, raised to GlobalData._GlobalReport.MinPressure when it
            // is smaller; 0 is returned when Getqh throws.
            float p = 0;

            try
            {
                Fig620_A_Parameters objPara = new Fig620_A_Parameters();
                float cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                // qh is evaluated at HeightToTop, like the Kz and Kzt shown in the same row.
                float qh = Getqh(objPara.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);
                // Example: qh = 20 and Cf = 1.707 give 20 × 0.85 × 1.707 = 29.02, kept unless
                // MinPressure is higher. qh already carries the pressure unit factor from Getqh,
                // so p is in that unit.
                p = ((qh * 0.85f * cf) < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : (qh * 0.85f * cf));



                return p;
            }
            catch
            {
                return p;
            }

        }



        //Get F
        /// <summary>
        /// Get F
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>F</returns>
        private float GetF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB, float HD, float VD)
        {
            // Force F = HD × VD × p, converted from the pressure unit to the force unit; p is
            // recomputed here the same way as in GetP, minimum included.
            float F = 0;

            try
            {

                Fig620_A_Parameters objPara = new Fig620_A_Parameters();
                // Another full run of the GetCf chain, giving the same coefficient as GetCf and
                // GetP because the inputs are unchanged.
                float cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float qh = Getqh(objPara.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);
                float p = ((qh * 0.85f * cf) < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : (qh * 0.85f * cf));

                // Dividing by UnitPressureValue removes the factor Getqh multiplied into qh, and
                // UnitForceValue applies the force unit. Example with both factors 1: HD = 20, VD
                // = 10 and p = 29.02 give 5804.
                F = ((HD * VD * p) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;



                return F;
            }
            catch
            {
                return F;
            }

        }


        #endregion


        #region Case_C_D2

        //Get Region P
        /// <summary>
        /// Get Region P
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List of Region P</returns>
        private List<float> GetRegionP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            // One pressure per region coefficient, in region order, with the same 0.85 multiplier
            // and MinPressure floor as GetP; the list is as long as the one GetFinalRegionCf
            // returns.
            float p = 0;

            try
            {
                List<float> newregionP = new List<float>();
                Fig620_A_Parameters objPara = new Fig620_A_Parameters();

                // This call rewrites table 0 of _arrRegion as described in GetRegionCf, with the
                // same inputs as every other call, so the values it reads are stable.
                List<float> regionCf = GetFinalRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion);


                // qh is evaluated once at HeightToTop and shared by every region, so the regions
                // differ only by their coefficient.
                float dQhForCD = Getqh(objPara.HeightToTop, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);
                for (int i = 0; i < regionCf.Count; i++)
                {
                    // Example: qh = 20 and a region coefficient of 1.8 give 30.6; a small
                    // coefficient such as 0.18 gives 3.06 and is replaced by MinPressure if that
                    // is higher.
                    p = ((dQhForCD * 0.85f * regionCf[i]) < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : (dQhForCD * 0.85f * regionCf[i]));
                    newregionP.Add(p);
                }





                return newregionP;
            }
            catch
            {
                return null;
            }

        }

        //Get Region F
        /// <summary>
        /// Get Region F
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <returns>List of Region F</returns>
        private List<float> GetRegionF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, float VD)
        {
            // Force for each of the seven possible regions: pressure × covered width × VD × VD,
            // converted to the force unit. A full segment covers width 1, the 5-to-10 segment
            // covers up to 5, a partial segment covers the remainder, and an absent region gets 0.
            // For a positive aspect ratio the widths add up to the ratio itself, so the areas add
            // up to AspectRatio × VD².
            float F = 0;

            try
            {
                List<float> regionF = new List<float>();
                Fig620_A_Parameters objPara = new Fig620_A_Parameters();
                // regionP has one entry per existing region; regions after the first are indexed
                // only under the same threshold that created their entry.
                List<float> regionP = GetRegionP(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion);



                // A ratio below 1 covers only part of the first segment: 0.5 with VD = 10 gives
                // regionP[0] × 0.5 × 100.
                if (AspectRatio > 0 & AspectRatio < 1)
                {
                    F = ((regionP[0] * AspectRatio * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                    regionF.Add(F);
                }
                else
                {
                    // A ratio of 1 or more fills the first segment.
                    F = ((regionP[0] * 1 * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                    regionF.Add(F);
                }

                // From here on each region is absent, and gets 0, unless the aspect ratio passes
                // its lower threshold.
                if (AspectRatio > 1)
                {
                    if (AspectRatio > 1 & AspectRatio < 2)
                    {

                        // A partial second segment: an aspect ratio of 1.5 covers half of it.
                        F = ((regionP[1] * (AspectRatio - 1) * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                        regionF.Add(F);
                    }
                    else
                    {

                        F = ((regionP[1] * 1 * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                        regionF.Add(F);
                    }
                }
                else
                {
                    // Absent regions get 0, so the list always has seven entries, whatever the
                    // number of labels.
                    regionF.Add(0);
                }

                if (AspectRatio > 2)
                {
                    if (AspectRatio > 2 & AspectRatio < 3)
                    {
                        F = ((regionP[2] * (AspectRatio - 2) * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;
                        regionF.Add(F);
                    }
                    else
                    {
                        F = ((regionP[2] * 1 * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                }
                else
                {
                    regionF.Add(0);
                }

                if (AspectRatio > 3)
                {
                    if (AspectRatio > 3 & AspectRatio < 4)
                    {
                        // Example: an aspect ratio of 3.5 gives widths 1, 1, 1 and 0.5, which add
                        // up to 3.5; with VD = 10 and both unit factors 1, this region's force is
                        // 50 × regionP[3].
                        F = ((regionP[3] * (AspectRatio - 3) * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                    else
                    {
                        F = ((regionP[3] * 1 * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                }
                else
                {
                    regionF.Add(0);
                }

                if (AspectRatio > 4)
                {
                    if (AspectRatio > 4 & AspectRatio < 5)
                    {
                        F = ((regionP[4] * (AspectRatio - 4) * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                    else
                    {
                        F = ((regionP[4] * 1 * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                }
                else
                {
                    regionF.Add(0);
                }

                if (AspectRatio > 5)
                {
                    // The fifth-to-tenth segment is five widths long: up to 10 it covers
                    // AspectRatio − 5, and beyond 10 it covers all 5.
                    if (AspectRatio > 5 & AspectRatio <= 10)
                    {
                        F = ((regionP[5] * (AspectRatio - 5) * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                    else
                    {
                        // Example: an aspect ratio of 12 gives 5 here and 2 for the last region,
                        // so the widths add up to 12.
                        F = ((regionP[5] * 5 * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                }
                else
                {
                    regionF.Add(0);
                }

                if (AspectRatio > 10)
                {
                    // Everything past 10 goes into the last region with no upper limit, so 15
                    // gives a width of 5.
                    if (AspectRatio > 10)
                    {
                        F = ((regionP[6] * (AspectRatio - 10) * Convert.ToSingle(VD) * Convert.ToSingle(VD)) / GlobalData._GlobalReport.UnitPressureValue) * GlobalData._GlobalReport.UnitForceValue;

                        regionF.Add(F);
                    }
                    else
                    {
                        F = 0;
                        regionF.Add(F);
                    }


                }
                else
                {
                    regionF.Add(0);
                }




                return regionF;
            }
            catch
            {
                // Any exception, such as indexing an empty regionP, yields null.
                return null;
            }

        }

        //Get Region Cf
        /// <summary>
        /// Get Region Cf
        /// </summary>
        /// <param name="AspectRatio">AspectRatio</param>
        /// <param name="ClearanceRatio">ClearanceRatio</param>
        /// <param name="RatioOfSolidAreaToGrossArea">RatioOfSolidAreaToGrossArea</param>
        /// <param name="_jaggedArrIndex">_jaggedArrIndex</param>
        /// <returns>Region Cf</returns>
        private float GetRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, int _jaggedArrIndex)
        {
            // Coefficient for one region, from table _jaggedArrIndex of the Case C set, whose rows
            // pair an aspect-ratio breakpoint, from 2 to 45, with a coefficient. The aspect ratio
            // is interpolated between breakpoints, then the result is reduced for clearance ratios
            // above 0.8 and for solidity from 0.7 up to 1. Returns 0 if anything throws.
            float Cf = 0;

            try
            {
                Fig620_A_Parameters objParameter = new Fig620_A_Parameters();
                // r is an exact breakpoint match, or −1 when there is none. The interpolation
                // below treats matchingindex as the row at or below AspectRatio and b as the row
                // after it, for example the rows for 3 and 4 when the ratio is 3.5.
                int r = GlobalData._GlobalReport.GetExactMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                int matchingindex = GlobalData._GlobalReport.GetMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                // b stays on row 11, the last of the eleven rows, so no row past the table is
                // read.
                int b = (matchingindex == 11) ? 11 : (matchingindex + 1);

                float CheckHD;

                // A positive return-corner dimension turns on the depth-ratio reduction for table
                // 0.
                CheckHD = HorizontalDimensionReturnCorner > 0 ? 1 : 0;

                // Table 0's rows for breakpoints 5 to 45 are rewritten on every call, for every
                // region, to base values times GetReductionFactor(DepthRatio), or to the base
                // values when the return corner is 0. Only the coefficient column changes, so r
                // and matchingindex found above stay valid, and the rows at 2, 3 and 4 are never
                // rewritten. DepthRatio 0.5 gives a factor of 0.857, and 3.1 × 0.857 = 2.657, the
                // value table 0 starts with at breakpoint 5.
                arrRegion[0].SetValue(CheckHD == 1 ? 3.1f * GetReductionFactor(objParameter.DepthRatio) : 3.1f, 3, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 3.3f * GetReductionFactor(objParameter.DepthRatio) : 3.3f, 4, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 3.4f * GetReductionFactor(objParameter.DepthRatio) : 3.4f, 5, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 3.55f * GetReductionFactor(objParameter.DepthRatio) : 3.55f, 6, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 3.65f * GetReductionFactor(objParameter.DepthRatio) : 3.65f, 7, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 3.75f * GetReductionFactor(objParameter.DepthRatio) : 3.75f, 8, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 4f * GetReductionFactor(objParameter.DepthRatio) : 4f, 9, 1);
                arrRegion[0].SetValue(CheckHD == 1 ? 4.3f * GetReductionFactor(objParameter.DepthRatio) : 4.3f, 10, 1);

                // A1 and B1 are the breakpoints around the aspect ratio; C1 is the coefficient at
                // A1, and C2 the one at the exact-match row, or at b when there is none.
                float A1 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], matchingindex, 1, 1);
                float B1 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], b, 1, 1);

                float C1 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], matchingindex, 2, 1);
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], b, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], r, 2, 1);

                float Cf1 = 0;
                // Table 2 holds 0 at breakpoint 2, so for aspect ratios from 2 up to 3 it takes
                // the value at 3, 1.15, instead of interpolating up from 0.
                if ((AspectRatio >= 2f && AspectRatio < 3f) && _jaggedArrIndex == 2)
                {
                    Cf1 = arrRegion[_jaggedArrIndex][1, 1];
                }
                else if (AspectRatio >= 45f)
                {
                    // At and beyond the last abscissa (45), the last row is used directly.
                    // Interpolating there would leave the table, or at 45 divide 0 by 0.
                    Cf1 = arrRegion[_jaggedArrIndex][10, 1];
                }
                else if (AspectRatio <= 2f)
                {
                    // At or below breakpoint 2 the first row is used as it is; regions 0 and 1
                    // reach this, so region 1 at 1.5 takes 1.5 and region 0 at 0.5 takes 2.25.
                    Cf1 = arrRegion[_jaggedArrIndex][0, 1];
                }
                else
                {
                    // Example, table 1 at 3.5: A1 = 3, B1 = 4, C1 = 1.7 and C2 = 1.9, so Cf1 = 0.5
                    // × 0.2 + 1.7 = 1.8. Between 13 and 45 the span is 32, so table 1 at 29 gives
                    // 2.6 + 0.5 × (−0.05) = 2.575.
                    Cf1 = (Math.Abs(AspectRatio - A1) / Math.Abs(B1 - A1) * (C2 - C1) + C1);
                }


                // The same solidity factor as for Case A&B, for example 0.911 at s = 0.8.
                double powered = 1 - Math.Pow(1 - RatioOfSolidAreaToGrossArea, 1.5);

                // Clearance factor 1.8 − ClearanceRatio, used only above 0.8: 0.9 gives 0.9, and 1
                // gives 0.8.
                float Input11 = 1.8f - ClearanceRatio;
                float IsCL = ClearanceRatio > 0.8f ? 1 : 0;
                float IsSolidRatio = (RatioOfSolidAreaToGrossArea >= 0.7f && RatioOfSolidAreaToGrossArea < 1) ? 1 : 0;



                // When both reductions apply they multiply: Cf1 = 1.8 at clearance 0.9 and
                // solidity 0.8 gives 0.911 × 0.9 × 1.8 = 1.475.
                if (IsCL == 1f && IsSolidRatio == 1f)
                {
                    Cf = Convert.ToSingle(powered) * Input11 * Cf1;
                }
                else if (IsCL == 1f && IsSolidRatio == 0f)
                {
                    Cf = Input11 * Cf1;
                }
                else if (IsCL == 0f && IsSolidRatio == 1f)
                {
                    Cf = Convert.ToSingle(powered) * Cf1;
                }
                else
                {
                    Cf = Cf1;
                }

                return Cf;
            }
            catch
            {
                // Returns the initial 0 when anything above throws.
                return Cf;
            }

        }


        /// <summary>
        /// Region coefficients in region order, calling GetRegionCf with table i for the i-th
        /// region. One entry is added per threshold the aspect ratio exceeds (0, 1, 2, 3, 4, 5,
        /// 10); these match GetRegion's label thresholds, except that the first entry here needs a
        /// positive ratio. Example: 7 gives six entries from tables 0 to 5.
        /// </summary>
        private List<float> GetFinalRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            try
            {
                List<float> regionCf = new List<float>();

                // For a zero or negative aspect ratio the list stays empty, while GetRegion still
                // returns one label.
                if (AspectRatio > 0)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 0));
                }

                if (AspectRatio > 1)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 1));
                }

                if (AspectRatio > 2)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 2));
                }

                if (AspectRatio > 3)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 3));
                }

                if (AspectRatio > 4)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 4));
                }

                if (AspectRatio > 5)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 5));
                }

                // Only ratios above 10 reach table 6, whose coefficients are 0 up to breakpoint
                // 10, so the interpolation runs between 0 at 10 and 0.55 at 13.
                if (AspectRatio > 10)
                {
                    regionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 6));
                }

                return regionCf;
            }
            catch
            {
                return null;
            }

        }


        //Get Reduction Factor
        /// <summary>
        /// Get Reduction Factor
        /// </summary>
        /// <param name="DepthRatio">DepthRatio</param>
        /// <returns>Reduction Factor</returns>
        private float GetReductionFactor(float DepthRatio)
        {
            // Reduction factor by depth ratio, interpolated in a four-row table from 1 at 0 down
            // to 0.6 at 2 and held at 0.6 from 2 up. Returns 0 if an exception is thrown.
            float ReductionFactor = 0;

            try
            {

                // Rows pair a depth ratio with its factor; GetRegionCf multiplies table 0's upper
                // coefficients by the result.
                float[,] arrRed = new float[,]{
                                                {0f,1f},
                                                {0.3f,0.9f},
                                                {1f,0.75f},
                                                {2f,0.6f}
                                                        };


                int r = GlobalData._GlobalReport.GetExactMatchIndex(DepthRatio, arrRed, 1, 1);
                int matchingindex = GlobalData._GlobalReport.GetMatchIndex(DepthRatio, arrRed, 1, 1);
                // b stays on row 4, the last of the four rows, instead of pointing past it.
                int b = (matchingindex == 4) ? 4 : (matchingindex + 1);

                float A1 = GlobalData._GlobalReport.GetIndexValue(arrRed, matchingindex, 1, 1);
                float B1 = GlobalData._GlobalReport.GetIndexValue(arrRed, b, 1, 1);

                float C1 = GlobalData._GlobalReport.GetIndexValue(arrRed, matchingindex, 2, 1);
                float C2 = (r == -1) ? GlobalData._GlobalReport.GetIndexValue(arrRed, b, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrRed, r, 2, 1);

                // From 2 on the last row is used directly, so interpolation never runs off the
                // table and never divides by zero at 2.
                if (DepthRatio >= 2)
                {
                    ReductionFactor = arrRed[3, 1];
                }
                else
                {
                    // Example: 0.5 lies between 0.3 and 1, so the factor is 0.9 + (0.2 / 0.7) ×
                    // (0.75 − 0.9) = 0.857. At exactly 0.3 the distance is 0 and the result is
                    // 0.9.
                    ReductionFactor = (Math.Abs(DepthRatio - A1) / Math.Abs(B1 - A1) * (C2 - C1) + C1);
                }






                return ReductionFactor;
            }
            catch
            {
                return ReductionFactor;
            }

        }

        #endregion


    }

    #endregion
}
