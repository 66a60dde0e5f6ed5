/*
 * Builds the data for one page of a wind analysis report. GetReportData loads the embedded report
 * definition, sets a long list of text parameters on a ReportViewer, computes a single summary row
 * and a list of region rows, and subscribes a handler that passes both lists to the subreport
 * while the viewer renders. The numbers come from new parameter objects, from WAnalysis.GlobalData
 * and from two instance lookup tables. Those tables are interpolated piecewise linearly, first
 * over clearance ratio and then over aspect ratio, through a chain of thirteen band methods. Two
 * methods overwrite cells of those tables before reading them.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;

namespace WindAnalysis.Report.Fig620_F
{
    /// <summary>
    /// Keeps the two row lists between GetReportData and the later SubreportProcessing events, plus
    /// the two lookup tables that the calculation methods share. Every calculation method builds
    /// its own Fig620_F_Parameters and helper objects instead of reading inputs cached in fields,
    /// so the same inputs are fetched many times during one report build.
    /// </summary>
    internal class Fig620_F:IReport
    {
        /// <summary>
        /// objFig620Case holds the single summary row and obj620Region holds one row per region
        /// label. GetReportData assigns both before it subscribes the handler that reads them.
        /// Either may be null, because both builder methods return null when any step inside them
        /// throws.
        /// </summary>
        private List<Fig620_F_Case> objFig620Case; private List<Fig620_F_Region> obj620Region;
        /// <summary>
        /// Configures reportViewer in a fixed order: the embedded definition first, then every
        /// parameter in one SetParameters call, then the row lists, then the SubreportProcessing
        /// subscription. The handler reads the fields only when the viewer processes the subreport,
        /// so the lists must be in place before rendering starts. Each call subscribes the handler
        /// again on the same viewer, and every subscription adds its own pair of data sources when
        /// the event fires.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                // SetParameters works against the loaded report definition, so the resource name
                // is assigned before any parameter is built or set. The string must match the name
                // of the .rdlc resource embedded in the assembly.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig620_F.Fig620_F.rdlc";

                // Job header values are turned into strings with ToString, so a null property
                // throws NullReferenceException here, before any parameter reaches the viewer. The
                // catch block at the end rethrows it to the caller.
                WindAnalysis.Report.JobInformation.JobInformation jobInformationReport = new Report.JobInformation.JobInformation();
                Microsoft.Reporting.WinForms.ReportParameter companyName = new Microsoft.Reporting.WinForms.ReportParameter("companyName", jobInformationReport.CompanyName.ToString());
                Microsoft.Reporting.WinForms.ReportParameter project = new Microsoft.Reporting.WinForms.ReportParameter("project", jobInformationReport.Project.ToString());
                Microsoft.Reporting.WinForms.ReportParameter subject = new Microsoft.Reporting.WinForms.ReportParameter("subject", jobInformationReport.Subject.ToString());
                Microsoft.Reporting.WinForms.ReportParameter location = new Microsoft.Reporting.WinForms.ReportParameter("location", jobInformationReport.Location.ToString());
                Microsoft.Reporting.WinForms.ReportParameter file = new Microsoft.Reporting.WinForms.ReportParameter("file", jobInformationReport.File.ToString());
                Microsoft.Reporting.WinForms.ReportParameter date = new Microsoft.Reporting.WinForms.ReportParameter("date", jobInformationReport.Date.ToString());
                Microsoft.Reporting.WinForms.ReportParameter eng = new Microsoft.Reporting.WinForms.ReportParameter("eng", jobInformationReport.Engg.ToString());

                // This Fig620_F_Parameters instance feeds only the header text. GetFig620_F_Case,
                // GetFig620_F_Region and the calculation methods each build their own instance,
                // and Kz, qh and the other row values also read
                // WAnalysis.GlobalData._GlobalReportAP directly.
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                Microsoft.Reporting.WinForms.ReportParameter expCategory = new Microsoft.Reporting.WinForms.ReportParameter("expCategory", objReportParams.ExposureCategory.ToString());
                Microsoft.Reporting.WinForms.ReportParameter alpha = new Microsoft.Reporting.WinForms.ReportParameter("alpha", objReportParams.Alpha.ToString());
                Microsoft.Reporting.WinForms.ReportParameter zg = new Microsoft.Reporting.WinForms.ReportParameter("zg", objReportParams.Zg.ToString());
                Microsoft.Reporting.WinForms.ReportParameter basicWindSpeed = new Microsoft.Reporting.WinForms.ReportParameter("basicWindSpeed", objReportParams.BasicWindSpeed.ToString());
                Microsoft.Reporting.WinForms.ReportParameter category = new Microsoft.Reporting.WinForms.ReportParameter("category", objReportParams.Category.ToString());
                Microsoft.Reporting.WinForms.ReportParameter impFactor = new Microsoft.Reporting.WinForms.ReportParameter("impFactor", objReportParams.ImportanceFactor.ToString());
                Microsoft.Reporting.WinForms.ReportParameter meanRoofHeight = new Microsoft.Reporting.WinForms.ReportParameter("meanRoofHeight", objReportParams.MeanRoofHeight.ToString());
                Microsoft.Reporting.WinForms.ReportParameter airDensity = new Microsoft.Reporting.WinForms.ReportParameter("airDensity", objReportParams.AirDensity.ToString());
                Microsoft.Reporting.WinForms.ReportParameter constant = new Microsoft.Reporting.WinForms.ReportParameter("constant", objReportParams.Constant.ToString());
                // The report sees only the quoted names. The locals kd, kp and kz carry the
                // parameters named kh, kd and qh, taken from Kh, Kd and qh. Renaming a local
                // changes nothing, but changing a quoted string breaks its link to the parameter
                // declared in the report definition.
                Microsoft.Reporting.WinForms.ReportParameter kd = new Microsoft.Reporting.WinForms.ReportParameter("kh", objReportParams.Kh.ToString());
                Microsoft.Reporting.WinForms.ReportParameter kp = new Microsoft.Reporting.WinForms.ReportParameter("kd", objReportParams.Kd.ToString());
                Microsoft.Reporting.WinForms.ReportParameter kz = new Microsoft.Reporting.WinForms.ReportParameter("qh", objReportParams.qh.ToString());
                Microsoft.Reporting.WinForms.ReportParameter meanSeaLevel = new Microsoft.Reporting.WinForms.ReportParameter("meanSeaLevel", objReportParams.MeanSeaLevel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter kzth = new Microsoft.Reporting.WinForms.ReportParameter("kzth", objReportParams.Kzth.ToString());
                Microsoft.Reporting.WinForms.ReportParameter topography = new Microsoft.Reporting.WinForms.ReportParameter("topography", objReportParams.Topography.ToString());
                Microsoft.Reporting.WinForms.ReportParameter unitLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitLabel", objReportParams.UnitLabel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter catConstant = new Microsoft.Reporting.WinForms.ReportParameter("catConstant", objReportParams.CategoryConstant.ToString());
                // equalTo, equation1 and equation2 are fixed display text that the report prints
                // beside the computed values; no number is substituted into them.
                Microsoft.Reporting.WinForms.ReportParameter equalTo = new Microsoft.Reporting.WinForms.ReportParameter("equalTo", "=");
                Microsoft.Reporting.WinForms.ReportParameter equation1 = new Microsoft.Reporting.WinForms.ReportParameter("equation1", "= qh.G.Cf");
                Microsoft.Reporting.WinForms.ReportParameter equation2 = new Microsoft.Reporting.WinForms.ReportParameter("equation2", "= p.As");
                // The dimension parameters use the N2 format, which follows the current culture:
                // 1234.5 becomes 1,234.50 ft where the group separator is a comma. The report
                // therefore receives already formatted text, not numbers it could calculate with.
                Microsoft.Reporting.WinForms.ReportParameter hD = new Microsoft.Reporting.WinForms.ReportParameter("horizontalDimension", objReportParams.HorizontalDimension.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter hTT = new Microsoft.Reporting.WinForms.ReportParameter("heightToTop", objReportParams.HeightToTop.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter vD = new Microsoft.Reporting.WinForms.ReportParameter("verticalDimension", objReportParams.VerticalDimension.ToString("N2") + " ft");
                // The ratio parameters carry no unit suffix. They show the same ratios that the
                // row builders later read from their own parameter objects to pick coefficient
                // bands and regions.
                Microsoft.Reporting.WinForms.ReportParameter roSA = new Microsoft.Reporting.WinForms.ReportParameter("ratioOfSolidArea", objReportParams.RatioOfSolidArea.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter hDRC = new Microsoft.Reporting.WinForms.ReportParameter("horizontalDimensionReturnCorner", objReportParams.HorizontalDimensionReturnCorner.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter aR = new Microsoft.Reporting.WinForms.ReportParameter("aspectRatio", objReportParams.AspectRatio.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter cR = new Microsoft.Reporting.WinForms.ReportParameter("clearanceRatio", objReportParams.ClearanceRatio.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter dR = new Microsoft.Reporting.WinForms.ReportParameter("depthRatio", objReportParams.DepthRatio.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter unitForceLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitForceLabel", objReportParams.UnitForceLabel.ToString());
                // heading, hideK2Label and hideZLh are constants for this page: the heading text
                // is always K3 and both flags are always Yes, whatever the inputs.
                Microsoft.Reporting.WinForms.ReportParameter h3 = new Microsoft.Reporting.WinForms.ReportParameter("heading", "K3");               
                Microsoft.Reporting.WinForms.ReportParameter hideLabel = new Microsoft.Reporting.WinForms.ReportParameter("hideK2Label", "Yes");      
                Microsoft.Reporting.WinForms.ReportParameter hideZLh = new Microsoft.Reporting.WinForms.ReportParameter("hideZLh", "Yes");

                // Total is passed with the default ToString, so it keeps full precision instead of
                // the N2 rounding used for the dimensions.
                Microsoft.Reporting.WinForms.ReportParameter total = new Microsoft.Reporting.WinForms.ReportParameter("Total", objReportParams.Total.ToString());

                // The topography object supplies the header values. Lengths get an N2 value plus
                // ft, ratios and factors get N2 alone, and K2Label is passed through ToString
                // unchanged.
                AP_Topogarphy_SubReport objAPTopoSubReport = new AP_Topogarphy_SubReport();
                Microsoft.Reporting.WinForms.ReportParameter lhParameter = new Microsoft.Reporting.WinForms.ReportParameter("lh", objAPTopoSubReport.Lh.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter hParameter = new Microsoft.Reporting.WinForms.ReportParameter("h", objAPTopoSubReport.H.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter h_lhParameter = new Microsoft.Reporting.WinForms.ReportParameter("h_lh", objAPTopoSubReport.H_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter k1Parameter = new Microsoft.Reporting.WinForms.ReportParameter("k1", objAPTopoSubReport.K1.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter xParameter = new Microsoft.Reporting.WinForms.ReportParameter("x", objAPTopoSubReport.X.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter x_lhParameter = new Microsoft.Reporting.WinForms.ReportParameter("x_lh", objAPTopoSubReport.X_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter k2ValueParameter = new Microsoft.Reporting.WinForms.ReportParameter("k2Value", objAPTopoSubReport.K2Value.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter k2Parameter = new Microsoft.Reporting.WinForms.ReportParameter("k2Label", objAPTopoSubReport.K2Label.ToString());
                Microsoft.Reporting.WinForms.ReportParameter z_lhParameter = new Microsoft.Reporting.WinForms.ReportParameter("z_lh", objAPTopoSubReport.Z_Lh.ToString("N2"));
                // k3_h is fixed text rather than a number. The K3 value shown in the summary and
                // region rows is computed per row from GetK3 at HeightToTop.
                Microsoft.Reporting.WinForms.ReportParameter k3_hParameter = new Microsoft.Reporting.WinForms.ReportParameter("k3_h", "Varies with height z");

                // The gust values use mixed precision. E, C, Lz1, Q and G use N3. Zmin, the l
                // value (sent under the name t) and Z use N2 with ft, and Lz2 uses N1 with ft.
                // Width and depth use the default ToString followed by three spaces and ft.
                GustFactor.GustFactor objGustFactor = new Report.GustFactor.GustFactor();
                Microsoft.Reporting.WinForms.ReportParameter zminParameter = new Microsoft.Reporting.WinForms.ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter eParameter = new Microsoft.Reporting.WinForms.ReportParameter("e", objGustFactor.E.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter tParameter = new Microsoft.Reporting.WinForms.ReportParameter("t", objGustFactor.l.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter cParameter = new Microsoft.Reporting.WinForms.ReportParameter("c", objGustFactor.C.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter zParameter = new Microsoft.Reporting.WinForms.ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter lz1Parameter = new Microsoft.Reporting.WinForms.ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter lz2Parameter = new Microsoft.Reporting.WinForms.ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter qParameter = new Microsoft.Reporting.WinForms.ReportParameter("q", objGustFactor.Q.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter gParameter = new Microsoft.Reporting.WinForms.ReportParameter("g", objGustFactor.G.ToString("N3"));
                Microsoft.Reporting.WinForms.ReportParameter width = new Microsoft.Reporting.WinForms.ReportParameter("width", objGustFactor.Width.ToString() + "   ft");
                Microsoft.Reporting.WinForms.ReportParameter depth = new Microsoft.Reporting.WinForms.ReportParameter("depth", objGustFactor.Depth.ToString() + "   ft");

                // Every ReportParameter already holds its formatted string, so dropping these
                // references does not change any value that SetParameters receives.
                objAPTopoSubReport = null; objReportParams = null; jobInformationReport = null; objGustFactor = null;

                // All parameters go to the viewer in one array. Each name has to be declared in
                // the report definition; otherwise SetParameters throws, and the catch block
                // passes the exception on.
                reportViewer.LocalReport.SetParameters(new[] { expCategory, alpha, zg, basicWindSpeed, category, impFactor, meanRoofHeight, airDensity, constant, kd, kp, kz, meanSeaLevel, kzth, topography, unitLabel, lhParameter, hParameter, h_lhParameter,
                k1Parameter,xParameter,x_lhParameter,k2ValueParameter,k2Parameter,z_lhParameter,k3_hParameter,companyName,project,subject,location,file,date,eng,equalTo,catConstant,hD,hTT,vD,roSA,hDRC,aR,cR,dR,unitForceLabel,h3,
                hideLabel,hideZLh,total,zminParameter,eParameter,tParameter,cParameter,zParameter,lz1Parameter,lz2Parameter,qParameter,gParameter,width,depth,equation1,equation2});

                // The rows are computed once here, not in the handler, so repeated subreport
                // passes reuse them. A builder that fails leaves null in its field instead of
                // raising an exception at this point.
                objFig620Case = GetFig620_F_Case();
                obj620Region = GetFig620_F_Region();
                // The subscription comes last, after both fields are set, so the first
                // SubreportProcessing event already finds the lists filled.
                reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs each time the viewer processes a subreport, and e.ReportPath names that subreport.
        /// Only Fig620_F_Page1 receives data. The data source names Fig620F_Case and Fig620F_Region
        /// must match the dataset names inside that subreport, or the subreport finds no data for
        /// them.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                // The switch compares the path string exactly and case-sensitively. Any other path
                // matches no case and leaves e.DataSources untouched.
                switch (e.ReportPath)
                {
                    case "Fig620_F_Page1":
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Fig620F_Case", objFig620Case));
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Fig620F_Region", obj620Region));
                        // The two lists stay in the fields, so every subreport pass, such as a
                        // refresh, print layout or export, receives the same data.
                        break; 
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the single summary row labelled A&amp;B, with every value evaluated at
        /// HeightToTop and formatted with N2. Cf, p and F come from three separate calls, and each
        /// of them runs the whole GetCf band chain again. If any step throws, including GetKzt
        /// failing to parse a text box, the method returns null instead of a partial list.
        /// </summary>
        private List<Fig620_F_Case> GetFig620_F_Case()
        {
            try
            {
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                AP_Topogarphy_SubReport objAPTog = new AP_Topogarphy_SubReport();
                List<Fig620_F_Case> lstFig620FCase = new List<Fig620_F_Case>();
                Fig620_F_Case objFig620_F_Case = new Fig620_F_Case();
                objFig620_F_Case.Case = "A&B";
                // Kz and qh take category, Zg and Alpha from WAnalysis.GlobalData._GlobalReportAP,
                // while the height comes from objReportParams. GetKz applies its minimum-height
                // floor before the power law.
                objFig620_F_Case.Kz = GetKz(objReportParams.HeightToTop,
                    WAnalysis.GlobalData._GlobalReportAP.Category, WAnalysis.GlobalData._GlobalReportAP.Zg, WAnalysis.GlobalData._GlobalReportAP.Alpha).ToString("N2");
                // K3 comes from the topography object's GetK3 at the same height. Kzt on the next
                // line is computed by this class's own GetKzt from the AP_TG text-box values.
                objFig620_F_Case.K3 = objAPTog.GetK3(objReportParams.HeightToTop).ToString("N2");
                objFig620_F_Case.Kzt = GetKzt(objReportParams.HeightToTop).ToString("N2");
                // Kd is read directly from GlobalData and only formatted; nothing in this class
                // changes it.
                objFig620_F_Case.Kd = WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
                objFig620_F_Case.qh = Getqh(objReportParams.HeightToTop, WAnalysis.GlobalData._GlobalReportAP.Category,
                    WAnalysis.GlobalData._GlobalReportAP.Zg, WAnalysis.GlobalData._GlobalReportAP.Alpha).ToString("N2");
                // Cf uses the _arrCaseAB tables. GetCf selects a band method by AspectRatio, and
                // any failure there yields 0, which GetP then raises to MinPressure.
                objFig620_F_Case.Cf = GetCf(objReportParams.AspectRatio, objReportParams.ClearanceRatio,
                    objReportParams.RatioOfSolidArea, _arrCaseAB).ToString("N2");
                objFig620_F_Case.p = GetP(objReportParams.AspectRatio, objReportParams.ClearanceRatio,
                    objReportParams.RatioOfSolidArea, _arrCaseAB).ToString("N2");
                // F multiplies HorizontalDimension by VerticalDimension by the floored pressure.
                // GetF shows the conversion between the two unit values.
                objFig620_F_Case.F = GetF(objReportParams.AspectRatio, objReportParams.ClearanceRatio, objReportParams.RatioOfSolidArea, _arrCaseAB,
                    objReportParams.HorizontalDimension, objReportParams.VerticalDimension).ToString("N2");
                lstFig620FCase.Add(objFig620_F_Case);
                objReportParams = null; objAPTog = null;
                return lstFig620FCase;
            }
            catch { return null; }
        }

        /// <summary>
        /// Builds one row per region label. The region Cf, pressure and force lists are computed
        /// first. Then Kz, K3, Kzt, Kd and the Getqh value are formatted once and copied into every
        /// row, since they depend only on HeightToTop and not on the region. A null return means
        /// some step threw.
        /// </summary>
        private List<Fig620_F_Region> GetFig620_F_Region()
        {
            try
            {
                List<Fig620_F_Region> lstFig620FReg = new List<Fig620_F_Region>();
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                AP_Topogarphy_SubReport objAPTog = new AP_Topogarphy_SubReport();
                // GetRegion always returns at least one label, while GetFinalRegionCf adds its
                // first entry only when AspectRatio is above 0. With an AspectRatio of 0 or less,
                // the loop below reads past the end of the Cf list, the exception is caught, and
                // the method returns null.
                List<string> lstRegion = GetRegion(objReportParams.AspectRatio);
                // lstFinalRegionP holds the region force coefficients, not pressures. It goes into
                // the seventh constructor slot, ahead of the pressures and forces.
                List<float> lstFinalRegionP = GetFinalRegionCf(objReportParams.AspectRatio, objReportParams.ClearanceRatio,
                objReportParams.RatioOfSolidArea, objReportParams.HorizontalDimensionReturnCorner, _arrRegion);
                List<float> lstRegionP = GetRegionP(objReportParams.AspectRatio, objReportParams.ClearanceRatio, objReportParams.RatioOfSolidArea,
                    objReportParams.HorizontalDimensionReturnCorner, _arrRegion);
                // When it succeeds, GetRegionF returns seven entries with 0 for regions the aspect
                // ratio does not reach, so every label position has a force entry.
                List<float> lstRegionF = GetRegionF(objReportParams.AspectRatio, objReportParams.ClearanceRatio, objReportParams.RatioOfSolidArea,
                    objReportParams.HorizontalDimensionReturnCorner, _arrRegion, objReportParams.VerticalDimension);
                float Kz = GetKz(objReportParams.HeightToTop, WAnalysis.GlobalData._GlobalReportAP.Category, WAnalysis.GlobalData._GlobalReportAP.Zg,
                    WAnalysis.GlobalData._GlobalReportAP.Alpha);
                string KzValue = Kz.ToString("N2");
                float K3 = objAPTog.GetK3(objReportParams.HeightToTop);
                string K3Value = K3.ToString("N2");
                float Kzt = GetKzt(objReportParams.HeightToTop);
                string KztValue = Kzt.ToString("N2");
                float Kd = WAnalysis.GlobalData._GlobalReportAP.Kd;
                string KdValue = Kd.ToString("N2");
                // Kh holds the result of Getqh, not a separate factor, and goes into the sixth
                // constructor slot.
                float Kh = Getqh(objReportParams.HeightToTop, WAnalysis.GlobalData._GlobalReportAP.Category,
                WAnalysis.GlobalData._GlobalReportAP.Zg, WAnalysis.GlobalData._GlobalReportAP.Alpha);
                string KhValue = Kh.ToString("N2");
                // Labels, Cf, pressure and force lists are aligned by index: entry i of each
                // belongs to region i, starting with the 0 to s band.
                for (int i = 0; i < lstRegion.Count; i++)
                {
                    lstFig620FReg.Add(new Fig620_F_Region(lstRegion[i], KzValue, K3Value, KztValue, KdValue, KhValue,
                        lstFinalRegionP[i].ToString("N2"), lstRegionP[i].ToString("N2"), lstRegionF[i].ToString("N2")));
                }
                objReportParams = null; objAPTog = null;
                return lstFig620FReg;
            }
            catch { return null; }
        }

        /// <summary>
        /// Adds up the region forces, one for each GetRegion label, repeating the calculation of
        /// GetFig620_F_Region without building rows. Example: AspectRatio 3.5 gives four labels, so
        /// the four force entries with length factors 1, 1, 1 and 0.5 are summed and the three zero
        /// entries are skipped. On any exception it returns the sum reached so far, which is 0 when
        /// GetRegionF returned null.
        /// </summary>
        public float GetSumofF()
        {
            float sum = 0;
            try
            {
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                List<string> lstRegion = GetRegion(objReportParams.AspectRatio);
                List<float> lstRegionF = GetRegionF(objReportParams.AspectRatio, objReportParams.ClearanceRatio, objReportParams.RatioOfSolidArea,
                    objReportParams.HorizontalDimensionReturnCorner, _arrRegion, objReportParams.VerticalDimension);
                for (int i = 0; i < lstRegion.Count; i++)
                {
                    sum += lstRegionF[i];
                }
                objReportParams = null;
                return sum;
            }
            catch { return sum; }
        }

        /// <summary>
        /// Returns the region labels for an aspect ratio, one per band threshold passed, using
        /// strict greater-than tests. An aspect ratio of 3 gives 0 to s, s to 2s and 2s to 3s, and
        /// 3.5 adds 3s to 4s. At most seven labels appear, one for each sub-table of _arrRegion.
        /// </summary>
        private List<string> GetRegion(float AspectRatio)
        {
            try
            {
                List<string> lstRegion = new List<string>();
                lstRegion.Add("0 to s");
                if (AspectRatio > 1) { lstRegion.Add("s to 2s"); }
                if (AspectRatio > 2) { lstRegion.Add("2s to 3s"); }
                if (AspectRatio > 3) { lstRegion.Add("3s to 4s"); }
                if (AspectRatio > 4) { lstRegion.Add("4s to 5s"); }
                // The 5s to 10s label appears above 5 and the open-ended one above 10, so aspect
                // ratios between 5 and 10 add one label, not five.
                if (AspectRatio > 5) { lstRegion.Add("5s to 10s"); } if (AspectRatio > 10) { lstRegion.Add(">10 s"); }
                return lstRegion;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns 2.01*(Height/Zg)^(2/Alpha) after raising Height to a minimum, and returns 0 on
        /// any exception. Example: Height 30, Zg 900 and Alpha 9.5 give 0.0333^0.2105, about
        /// 0.4887, times 2.01, about 0.98.
        /// </summary>
        private float GetKz(double Height, string Category, double Zg, double Alpha)
        {
            float Kz = 0;
            try
            {
                // When the AP_DE_optStrTyp radio group's selected index is 1, the floor depends on
                // Category: A is raised to 100, B to 30 and any other category to 15. The change
                // to Height stays local to this call.
                if (WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_DE_optStrTyp) == 1)
                {
                    if (Category == "A" && Height < 100) { Height = 100; }
                    else if (Category == "B" && Height < 30) { Height = 30; }
                    else if (Height < 15) { Height = 15; }
                    // Alpha divides the exponent: with Alpha 9.5 the exponent is 0.2105, so
                    // doubling Height raises Kz by 2^0.2105, about 16 percent.
                    Kz = System.Convert.ToSingle(2.01 * Math.Pow((Height / Zg), (2 / Alpha)));
                }
                else
                {
                    // Otherwise only the floor of 15 applies, whatever the category: Height 10 is
                    // evaluated as 15 and Height 40 as 40.
                    Kz = System.Convert.ToSingle(2.01 * Math.Pow(((Height < 15 ? 15 : Height) / Zg), (2 / Alpha)));
                }
                return Kz;
            }
            catch { return Kz; }
        }

        /// <summary>
        /// Multiplies GlobalData's Constant, Kz, Kzt, Kd, the square of BasicWindSpeed,
        /// ImportanceFactor and UnitPressureValue. Any exception, including a parse failure inside
        /// GetKzt, returns 0. Example: Constant 0.002, Kz 1.0, Kzt 1.0, Kd 0.85, speed 100, factor
        /// 1 and unit value 1 give 0.002*0.85*10000 = 17.
        /// </summary>
        private float Getqh(double Height, string Category, double Zg, double Alpha)
        {
            double Kh = 0;
            try
            {
                // GetKz receives the height unchanged and applies its floor internally. GetKzt
                // gets the raw height converted to float, so the exponential term in Kzt uses the
                // height without any floor.
                Kh = WAnalysis.GlobalData._GlobalReportAP.Constant * GetKz(Height, Category, Zg, Alpha) *
                    GetKzt(System.Convert.ToSingle(Height)) * WAnalysis.GlobalData._GlobalReportAP.Kd * Math.Pow(WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed, 2) *
                    WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor * WAnalysis.GlobalData._GlobalReport.UnitPressureValue;
                return System.Convert.ToSingle(Kh);
            }
            catch { return System.Convert.ToSingle(Kh); }
        }

        /// <summary>
        /// Returns exactly 1 when any condition holds; otherwise it returns (1 + _Kd*_Error*_Exp)^2
        /// built from the AP_TG text boxes and two radio groups. The method has no try block, so a
        /// parse failure propagates to the caller: Getqh turns it into 0, and the row builders
        /// return null.
        /// </summary>
        private float GetKzt(float Height)
        {
            // Five rows keyed by the type index 0 to 4 in the first column. GetVLookupValue is
            // called on this table with the type index and the column arguments 2, 3 and 4, giving
            // _CalVal2, the divisor in Error and the decay coefficient _Up.
            float[,] _arrKztMulitply = new float[,] {{0, 1.447f, 1.5f, 3},
                                                     { 1, 0.852f, 4, 2.5f },
                                                     { 2, 0.852f, 1.5f,2.5f },
                                                     { 3, 1.0529f, 1.5f, 4 },
                                                     { 4, 0, 0.25f, 0 }};
            // H, Lh and X are parsed with Convert.ToSingle, which uses the current culture and
            // throws FormatException on empty or non-numeric text.
            float H = System.Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = System.Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int TyoeIndex = WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
            int CatIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_WD_optExposureCategory);
            // Float division does not throw: an Lh of 0 gives infinity, or NaN when H is also 0,
            // and both fail the below-0.2 test on the next line.
            float HByLh = H / Lh;
            // Condition forces Kzt to 1 in three cases: when H/Lh is below 0.2, when CatIndex is 2
            // or 3 with H below 15, or when CatIndex is 0 or 1 with H below 60. Con2 is fixed at
            // false.
            bool Con1 = ((HByLh < 0.2) ? true : false);
            bool Con2 = false;
            bool Con3 = ((CatIndex == 3 && H < 15) ? true : false);
            bool Con4 = ((CatIndex == 2 && H < 15) ? true : false);
            bool Con5 = ((CatIndex == 1 || CatIndex == 0) && H < 60) ? true : false;
            bool Condition = ((Con1 == true || Con2 == true || Con3 == true || Con4 == true || Con5 == true) ? true : false);

            // _Kh is H/Lh capped at 0.5, so a ratio of 0.8 becomes 0.5. _CalVal0 and _CalVal1 are
            // picked from five-value arrays by passing TyoeIndex + 1 to Choose.
            float _Kh = (HByLh > 0.5 ? 0.5f : HByLh); float _CalVal0 = WAnalysis.GlobalData._GlobalReport.Choose(TyoeIndex + 1, new float[] { 1.3f, 0.75f, 0.75f, 0.95f, 0 });
            float _CalVal1 = WAnalysis.GlobalData._GlobalReport.Choose(TyoeIndex + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });
            float _CalVal2 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(System.Convert.ToSingle(TyoeIndex), _arrKztMulitply, 2, 1);

            // _Kd is picked by CatIndex + 1 from four values. The first is 0, and the other three
            // are _CalVal0, _CalVal2 or _CalVal1 scaled by _Kh. A pick of 0 makes the product in
            // the final formula 0, so Kzt becomes 1.
            float _Kd = WAnalysis.GlobalData._GlobalReport.Choose(CatIndex + 1, new float[] { 0f, _CalVal0 * _Kh, _CalVal2 * _Kh, _CalVal1 * _Kh });
            // L switches from Lh to twice H once H/Lh passes 0.5: H 80 and Lh 100 give 0.8, so L
            // is 160, while H 40 keeps L at 100.
            float L = ((HByLh) > 0.5f ? (H * 2) : (Lh));
            float X = System.Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float XByL = (X / L);

            // _Error falls linearly with X/L and is floored at 0. With X 50, L 100 and a looked-up
            // divisor of 1.5, it is 1 - 0.5/1.5, about 0.667. Any X/L beyond the divisor gives 0.
            float Error = (1f - (XByL / WAnalysis.GlobalData._GlobalReport.GetVLookupValue(System.Convert.ToSingle(TyoeIndex), _arrKztMulitply, 3, 1)));
            float _Error = (Error < 0f ? 0f : Error);
            float _Up = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(System.Convert.ToSingle(TyoeIndex), _arrKztMulitply, 4, 1);
            float _LOnL = L;
            // _Exp decays with the height argument: _Up 3, Height 30 and L 100 give e^-0.9, about
            // 0.407. An _Up of 0 leaves it at 1.
            float _Exp = System.Convert.ToSingle(Math.Exp((double)(-_Up * Height / _LOnL)));
            // Combining the examples with _Kd 0.3 (CatIndex 2 and H 40, so no condition holds)
            // gives (1 + 0.3*0.667*0.407)^2, about 1.081^2, about 1.169.
            float Kzt = ((Condition == true) ? 1f : Convert.ToSingle(Math.Pow((1f + (_Kd * _Error * _Exp)), 2)));
            return Kzt;
        }

        /// <summary>
        /// Handles aspect ratios up to 0.05 with sub-table 0 of arrCaseAB. It interpolates the
        /// coefficient over clearance ratio and returns four values: [0] the coefficient at
        /// MatchIndex, [1] the far-end coefficient, [2] the interpolated value and [3] that value
        /// after the solidity reduction. GetCf reads [3] and GetCfC2 reads [2]. Any exception
        /// returns null.
        /// </summary>
        private List<float> GetCfC1(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 0;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                // ExactMatchIndex is searched on the clearance column of this sub-table. It only
                // decides which coefficient serves as the far end further down.
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                // Clearance bands map to indexes 1 to 8: (0.9, 1] to 1, (0.7, 0.9] to 2, and so on
                // down to (0, 0.16] to 7, with 0 or below going to 8. A clearance ratio above 1
                // matches no band and leaves MatchIndex at 0.
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                // Index 8 has no successor, so it is paired with itself. Every other band pairs
                // MatchIndex with the next index as the second end of the interpolation.
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                // The clearance values at both ends are read with column argument 1. _Yi, the
                // coefficient at MatchIndex, is read with column argument 2 and stored as [0].
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                // When GetExactMatchIndex returns -1, the far end is the coefficient at
                // _MatchIndexNext; otherwise the coefficient at the exact-match index is used. The
                // result is stored as [1].
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                float _CalCf = 0;
                // The clearance interpolation result is kept only for AspectRatio <= 0.05.
                // Otherwise element 2 of the list is 0, so GetCfC2 calls this method with an
                // AspectRatio of 0 to read its lower end.
                if (AspectRatio <= 0.05)
                {
                    // At exactly 0 both ends come from index 8, so the interval width would be
                    // zero; this shortcut reads the last row directly, coefficient 1.95 in
                    // sub-table 0. Otherwise, with ends 0.9 to 1.85 and 0.7 to 1.9 and a clearance
                    // ratio of 0.8, the formula gives 0.1/0.2*(1.9 - 1.85) + 1.85 = 1.875.
                    if (ClearanceRatio == 0) { _CalCf = arrCaseAB[_jaggedArrIndex][7, 1]; }
                    else { _CalCf = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                }
                else { _CalCf = 0.0f; }
                lstReportFigure620F.Add(_CalCf);
                // The solidity reduction applies only for a ratio from 0.7 up to but not including
                // 1. A ratio of 0.8 gives 1 - 0.2^1.5, about 0.911, turning 1.875 into about
                // 1.707. A ratio of exactly 1, or below 0.7, leaves the value unchanged.
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1) { _cf = _CalCf * Convert.ToSingle(_Cr); }
                else { _cf = _CalCf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Handles aspect ratios in (0.05, 0.1] with sub-table 1. It interpolates over clearance
        /// ratio in its own table, then across aspect ratio between GetCfC1's clearance value and
        /// its own. The list holds [0] and [1] as in GetCfC1, [2] this table's clearance value, [3]
        /// the aspect-interpolated Cf, [4] the increment over the previous table and [5] Cf after
        /// the solidity reduction. GetCf reads [5] and GetCfC3 reads [2].
        /// </summary>
        private List<float> GetCfC2(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 1;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F1F = GetCfC1(0f, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                // Uses the same zero-clearance shortcut and clearance interpolation as GetCfC1,
                // here on sub-table 1. The result is stored as [2] whether or not the aspect ratio
                // falls in this band.
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                // Outside its band the method still fills [2], which is all the higher bands read,
                // and sets [3], [4] and [5] to 0.
                if (AspectRatio > 0.05 && AspectRatio <= 0.1)
                {
                    // Example: aspect ratio 0.075 with previous value 1.875 and own value 1.8
                    // gives (1.8 - 1.875)*(0.025/0.05) = -0.0375, so Cf is 1.8375. The increment
                    // is also stored on its own as [4].
                    _CalCd = ((_CalCfCd - lstReportFigure620F1F[2]) * ((AspectRatio - 0.05f) / 0.05f));
                    _Cf = lstReportFigure620F1F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                // The reduction is applied to the aspect-interpolated Cf, so outside the band [5]
                // stays 0 regardless of solidity.
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Follows the same steps as GetCfC2 for aspect ratios in (0.1, 0.2], using sub-table 2,
        /// GetCfC2's [2] as the lower end and a span of 0.1. The nested call runs GetCfC2 and,
        /// through it, GetCfC1, so each band method re-reads every lower table.
        /// </summary>
        private List<float> GetCfC3(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 2;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                // GetCfC2 receives the real aspect ratio here. Its own band test fails, but its
                // [2] value does not depend on the aspect ratio, so the lower end is the same for
                // any aspect ratio.
                List<float> lstReportFigure620F2F = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 0.1 && AspectRatio <= 0.2)
                {
                    // Example: aspect ratio 0.15 with previous value 1.8 and own value 1.75 gives
                    // -0.05*(0.05/0.1) = -0.025, so Cf is 1.775.
                    _CalCd = ((_CalCfCd - lstReportFigure620F2F[2]) * ((AspectRatio - 0.1f) / 0.1f));
                    _Cf = lstReportFigure620F2F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (0.2, 0.5] with sub-table 3, interpolating over a span of 0.3 above GetCfC3's
        /// [2]. Example: aspect ratio 0.35 lies halfway, so end values 1.8 and 1.75 give 1.8 +
        /// (1.75 - 1.8)*0.5 = 1.775.
        /// </summary>
        private List<float> GetCfC4(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 3;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                // The chain below this call reaches GetCfC1, so one call here evaluates four
                // sub-tables, each with its own clearance interpolation.
                List<float> lstReportFigure620F3F = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 0.2 && AspectRatio <= 0.5)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F3F[2]) * ((AspectRatio - 0.2f) / 0.3f));
                    _Cf = lstReportFigure620F3F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (0.5, 1] with sub-table 4 and a span of 0.5. Example: aspect ratio 0.8 gives a
        /// fraction of 0.6, so end values 1.75 and 1.65 give 1.75 - 0.1*0.6 = 1.69.
        /// </summary>
        private List<float> GetCfC5(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 4;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F4F = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                // The lower bound is exclusive and the upper inclusive, matching GetCf, so an
                // aspect ratio of exactly 0.5 belongs to GetCfC4, not here.
                if (AspectRatio > 0.5 && AspectRatio <= 1)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F4F[2]) * ((AspectRatio - 0.5f) / 0.5f));
                    _Cf = lstReportFigure620F4F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (1, 2] with sub-table 5 and a span of 1, so the fraction is simply AspectRatio -
        /// 1; 1.25 takes a quarter of the step up from GetCfC5's clearance value.
        /// </summary>
        private List<float> GetCfC6(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 5;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F5F = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 1 && AspectRatio <= 2)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F5F[2]) * ((AspectRatio - 1f) / 1f));
                    _Cf = lstReportFigure620F5F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (2, 4] with sub-table 6 and a span of 2. An aspect ratio of 3 lies halfway
        /// between GetCfC6's [2] and this table's clearance value.
        /// </summary>
        private List<float> GetCfC7(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 6;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F6F = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 2 && AspectRatio <= 4)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F6F[2]) * ((AspectRatio - 2f) / 2f));
                    _Cf = lstReportFigure620F6F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (4, 5] with sub-table 7 and a span of 1. Sub-tables 6 and 7 differ only in the
        /// row for clearance 0.7 (1.6 against 1.55), so for clearance ratios whose interval does
        /// not use that row, the step across this band is zero.
        /// </summary>
        private List<float> GetCfC8(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 7;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F7F = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 4 && AspectRatio <= 5)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F7F[2]) * ((AspectRatio - 4f) / 1f));
                    _Cf = lstReportFigure620F7F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (5, 10] with sub-table 8 and a span of 5. Example: aspect ratio 7 gives a
        /// fraction of 0.4 of the step from GetCfC8's value.
        /// </summary>
        private List<float> GetCfC9(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 8;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F8F = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 5 && AspectRatio <= 10)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F8F[2]) * ((AspectRatio - 5f) / 5f));
                    _Cf = lstReportFigure620F8F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (10, 20] with sub-table 9 and a span of 10. Sub-table 9 differs from sub-table 8
        /// only for clearances of 0.3 and below, so larger clearance ratios see little or no step
        /// across this band.
        /// </summary>
        private List<float> GetCfC10(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 9;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F9F = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 10 && AspectRatio <= 20)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F9F[2]) * ((AspectRatio - 10f) / 10f));
                    _Cf = lstReportFigure620F9F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (20, 30] with sub-table 10 and a span of 10. Sub-table 10 holds the same values
        /// as sub-table 9, so the two clearance values agree, the aspect step is zero, and Cf
        /// equals GetCfC10's [2] before the solidity reduction.
        /// </summary>
        private List<float> GetCfC11(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 10;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                List<float> lstReportFigure620F10F = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 20 && AspectRatio <= 30)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F10F[2]) * ((AspectRatio - 20f) / 10f));
                    _Cf = lstReportFigure620F10F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers (30, 45] with sub-table 11 and a span of 15. Before any lookup it writes four
        /// coefficient cells of that sub-table from the aspect ratio clamped to 45. The writes go
        /// into the shared field and stay there after the call.
        /// </summary>
        private List<float> GetCfC12(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 11;
            try
            {
                // Cell [3,1] moves from 1.7 to 1.75, and cells [5,1] to [7,1] move from 1.9 to
                // 1.95, as the clamped aspect ratio goes from 30 to 45; 37.5 gives 1.725 and
                // 1.925. At 30 the sub-table matches sub-table 10, and at 45 it matches sub-table
                // 12, so Cf meets the neighbouring bands at both ends.
                arrCaseAB[11].SetValue(((float)(((Math.Min(AspectRatio, 45f) - 30) / (45 - 30)) * (1.75f - 1.7f) + 1.7f)), 3, 1);
                arrCaseAB[11].SetValue(((float)(((Math.Min(AspectRatio, 45f) - 30) / (45 - 30)) * (1.95f - 1.9f) + 1.9f)), 5, 1);
                arrCaseAB[11].SetValue(((float)(((Math.Min(AspectRatio, 45f) - 30) / (45 - 30)) * (1.95f - 1.9f) + 1.9f)), 6, 1);
                arrCaseAB[11].SetValue(((float)(((Math.Min(AspectRatio, 45f) - 30) / (45 - 30)) * (1.95f - 1.9f) + 1.9f)), 7, 1);

                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                // GetCfC11's [2] comes from sub-table 10 and is the lower end for this band.
                List<float> lstReportFigure620F11F = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                if (AspectRatio > 30 && AspectRatio <= 45)
                {
                    _CalCd = ((_CalCfCd - lstReportFigure620F11F[2]) * ((AspectRatio - 30f) / 15f));
                    _Cf = lstReportFigure620F11F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Covers aspect ratios above 45 with sub-table 12 and a span from 45 to 1000. GetCfC12
        /// computes the lower end with the aspect ratio clamped to 45, which makes sub-table 11
        /// equal to sub-table 12. The step here is therefore zero, and Cf is the sub-table 12
        /// clearance value for any aspect ratio.
        /// </summary>
        private List<float> GetCfC13(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cf = 0; int _jaggedArrIndex = 12;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_jaggedArrIndex], 1, 1);
                int MatchIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { MatchIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { MatchIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { MatchIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { MatchIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { MatchIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { MatchIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { MatchIndex = 7; }
                else if (ClearanceRatio <= 0) { MatchIndex = 8; }
                int _MatchIndexNext = MatchIndex == 8 ? 8 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], MatchIndex, 2, 1); lstReportFigure620F.Add(_Yi);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_jaggedArrIndex], ExactMatchIndex, 2, 1)); lstReportFigure620F.Add(_ExactMatchIndexValue);
                // This call rewrites sub-table 11 of the shared field using the clamped value 45,
                // since the aspect ratio here is at least 45.
                List<float> lstReportFigure620F12F = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _CalCfCd = 0; float _Cf = 0; float _CalCd = 0;
                if (ClearanceRatio == 0) { _CalCfCd = arrCaseAB[_jaggedArrIndex][7, 1]; }
                else { _CalCfCd = (Math.Abs(ClearanceRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                lstReportFigure620F.Add(_CalCfCd);
                // The test includes 45, but GetCf sends exactly 45 to GetCfC12, so here the band
                // is effectively above 45.
                if (AspectRatio >= 45)
                {
                    // The fraction (AspectRatio - 45)/955 reaches 1 at 1000 and exceeds it beyond
                    // that; with equal end values the product stays 0 either way.
                    _CalCd = ((_CalCfCd - lstReportFigure620F12F[2]) * ((AspectRatio - 45f) / (1000f - 45f)));
                    _Cf = lstReportFigure620F12F[2] + _CalCd;
                }
                else { _CalCd = 0.0f; _Cf = 0.0f; }
                lstReportFigure620F.Add(_Cf); lstReportFigure620F.Add(_CalCd);
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cf = _Cf * Convert.ToSingle(_Cr);
                }
                else { _cf = _Cf; }
                lstReportFigure620F.Add(_cf);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Dispatches on AspectRatio to the band method whose range contains it. It returns element
        /// 3 for the first band or element 5 for the others. When no branch matches, as for NaN, or
        /// the band method returns null, the indexing throws and the method returns 0.
        /// </summary>
        private float GetCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0;
            List<float> lstReportFigure620F = new List<float>();
            try
            {
                // Bands are tested in order with exclusive lower and inclusive upper bounds, so a
                // boundary value such as 0.5, 30 or 45 belongs to the lower band.
                if (AspectRatio <= 0.05)
                {
                    lstReportFigure620F = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.05 && AspectRatio <= 0.1)
                {
                    lstReportFigure620F = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.1 && AspectRatio <= 0.2)
                {
                    lstReportFigure620F = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.2 && AspectRatio <= 0.5)
                {
                    lstReportFigure620F = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.5 && AspectRatio <= 1)
                {
                    lstReportFigure620F = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 1 && AspectRatio <= 2)
                {
                    lstReportFigure620F = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 2 && AspectRatio <= 4)
                {
                    lstReportFigure620F = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 4 && AspectRatio <= 5)
                {
                    lstReportFigure620F = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 5 && AspectRatio <= 10)
                {
                    lstReportFigure620F = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 10 && AspectRatio <= 20)
                {
                    lstReportFigure620F = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 20 && AspectRatio <= 30)
                {
                    lstReportFigure620F = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 30 && AspectRatio <= 45)
                {
                    lstReportFigure620F = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio >= 45)
                {
                    lstReportFigure620F = GetCfC13(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                // Element 3 exists only in GetCfC1's four-entry list; the other band methods put
                // the reduced Cf in element 5.
                Cf = (AspectRatio <= 0.05 ? lstReportFigure620F[3] : lstReportFigure620F[5]);
                return Cf;
            }
            catch { return Cf; }
        }

        /// <summary>
        /// Computes the pressure Qh*G*Cf at HeightToTop, raised to MinPressure when it is lower.
        /// Example: Qh 17, G 0.85 and Cf 1.8 give 26.01. A product below MinPressure, including one
        /// from a Cf of 0 after a failed lookup, is replaced by MinPressure. Any exception returns
        /// 0.
        /// </summary>
        private float GetP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float p = 0;
            try
            {
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                GustFactor.GustFactor objGust = new Report.GustFactor.GustFactor();
                float G = objGust.G;
                float Cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float Qh = Getqh(objReportParams.HeightToTop, WAnalysis.GlobalData._GlobalReportAP.Category,
                  WAnalysis.GlobalData._GlobalReportAP.Zg, WAnalysis.GlobalData._GlobalReportAP.Alpha);
                // The floor compares the full product, so all three factors matter: a low Qh alone
                // can push the result up to MinPressure.
                p = ((Qh * G * Cf) < WAnalysis.GlobalData._GlobalReport.MinPressure ? WAnalysis.GlobalData._GlobalReport.MinPressure : Qh * G * Cf);
                objReportParams = null; objGust = null;
                return p;
            }
            catch
            {
                return p;
            }
        }

        /// <summary>
        /// Converts the floored pressure into a force over HD*VD, divided by UnitPressureValue and
        /// multiplied by UnitForceValue. It repeats GetP's GetCf and Getqh calls instead of calling
        /// GetP. Getqh already multiplies by UnitPressureValue, so the division here removes that
        /// factor again before UnitForceValue is applied.
        /// </summary>
        private float GetF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB, float HD, float VD)
        {
            float F = 0;
            try
            {
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                GustFactor.GustFactor objGust = new Report.GustFactor.GustFactor();
                float G = objGust.G;
                float Cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float Qh = Getqh(objReportParams.HeightToTop, WAnalysis.GlobalData._GlobalReportAP.Category,
                  WAnalysis.GlobalData._GlobalReportAP.Zg, WAnalysis.GlobalData._GlobalReportAP.Alpha);
                float _CalP = ((Qh * G * Cf) < WAnalysis.GlobalData._GlobalReport.MinPressure ? WAnalysis.GlobalData._GlobalReport.MinPressure : Qh * G * Cf);
                // Example with both unit values 1: HD 20, VD 10 and pressure 26.01 give
                // 20*10*26.01 = 5202.
                F = ((HD * VD * _CalP) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                objReportParams = null;
                return F;
            }
            catch { return F; }
        }

        /// <summary>
        /// Turns each region Cf into a pressure Qh*G*Cf, replacing values below MinPressure. The
        /// result has one entry per region Cf, between zero and seven entries. Any exception
        /// returns null.
        /// </summary>
        private List<float> GetRegionP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            float p = 0;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                GustFactor.GustFactor objGust = new Report.GustFactor.GustFactor();
                float G = objGust.G;
                // The region Cf list is computed again here, and its length sets how many
                // pressures come back.
                List<float> lstRegionCf = GetFinalRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion);
                float Qh = Getqh(objReportParams.HeightToTop, WAnalysis.GlobalData._GlobalReportAP.Category,
                  WAnalysis.GlobalData._GlobalReportAP.Zg, WAnalysis.GlobalData._GlobalReportAP.Alpha);
                for (int i = 0; i < lstRegionCf.Count; i++)
                {
                    // Qh and G are fetched once and shared by every region; only Cf varies, so two
                    // regions with equal Cf get equal pressures.
                    p = ((Qh * G * lstRegionCf[i]) < WAnalysis.GlobalData._GlobalReport.MinPressure ? WAnalysis.GlobalData._GlobalReport.MinPressure : Qh * G * lstRegionCf[i]);
                    lstReportFigure620F.Add(p);
                }
                objReportParams = null;
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Computes one force per region as pressure*factor*VD^2/UnitPressureValue*UnitForceValue.
        /// When it succeeds it returns seven entries, with 0 for regions the aspect ratio does not
        /// reach. For any positive aspect ratio the factors add up to the aspect ratio itself: 3.5
        /// gives 1, 1, 1, 0.5, 0, 0, 0. Any exception returns null, as when the pressure list is
        /// empty at an aspect ratio of 0 or below.
        /// </summary>
        private List<float> GetRegionF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, float VD)
        {
            float F = 0;
            try
            {
                List<float> lstReportFigure620F = new List<float>();
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                // GetRegionP recomputes every region Cf. Region k's pressure is read only when the
                // aspect ratio passes the threshold that added that entry, so each index below
                // exists when it is used.
                List<float> lstRegionP = GetRegionP(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea,
                    HorizontalDimensionReturnCorner, arrRegion);
                // Region 0 uses the aspect ratio itself below 1 and a full factor of 1 from 1
                // upward; at 0.6 the force is p*0.6*VD^2 before the unit conversion.
                if (AspectRatio > 0 & AspectRatio < 1)
                {
                    F = ((lstRegionP[0] * AspectRatio * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                    lstReportFigure620F.Add(F);
                }
                else { F = ((lstRegionP[0] * 1 * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue; lstReportFigure620F.Add(F); }
                // Regions 1 to 4 follow one pattern. Region k is 0 up to k, takes the fraction
                // AspectRatio - k inside (k, k+1), and takes a full 1 from k+1 on. So AspectRatio
                // 2 gives region 1 a full factor and region 2 nothing.
                if (AspectRatio > 1)
                {
                    if (AspectRatio > 1 & AspectRatio < 2)
                    {
                        F = ((lstRegionP[1] * (AspectRatio - 1f) * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                    else
                    {
                        F = ((lstRegionP[1] * 1f * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                }
                else lstReportFigure620F.Add(0.0f);
                if (AspectRatio > 2)
                {
                    if (AspectRatio > 2 & AspectRatio < 3)
                    {
                        F = ((lstRegionP[2] * (AspectRatio - 2f) * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                    else { F = ((lstRegionP[2] * 1f * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue; lstReportFigure620F.Add(F); }
                }
                else lstReportFigure620F.Add(0.0f);
                if (AspectRatio > 3)
                {
                    if (AspectRatio > 3 & AspectRatio < 4)
                    {
                        F = ((lstRegionP[3] * (AspectRatio - 3f) * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                    else { F = ((lstRegionP[3] * 1f * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue; lstReportFigure620F.Add(F); }
                }
                else lstReportFigure620F.Add(0.0f);
                if (AspectRatio > 4)
                {
                    if (AspectRatio > 4 & AspectRatio < 5)
                    {
                        F = ((lstRegionP[4] * (AspectRatio - 4f) * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                    else { F = ((lstRegionP[4] * 1f * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue; lstReportFigure620F.Add(F); }
                }
                else lstReportFigure620F.Add(0.0f);
                // Region 5 spans five units: inside (5, 10] its factor is AspectRatio - 5, and
                // above 10 it is fixed at 5, so 7 gives 2.
                if (AspectRatio > 5)
                {
                    if (AspectRatio > 5 & AspectRatio <= 10)
                    {
                        F = ((lstRegionP[5] * (AspectRatio - 5f) * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                    else { F = ((lstRegionP[5] * 5f * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue; lstReportFigure620F.Add(F); }
                }
                else lstReportFigure620F.Add(0.0f);
                // Region 6 is open-ended: above 10 its factor is AspectRatio - 10, so 12 gives 2,
                // and the seven factors 1, 1, 1, 1, 1, 5 and 2 add up to 12.
                if (AspectRatio > 10)
                {
                    if (AspectRatio > 10)
                    {
                        F = ((lstRegionP[6] * (AspectRatio - 10f) * VD * VD) / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue;
                        lstReportFigure620F.Add(F);
                    }
                    else { F = 0; lstReportFigure620F.Add(F); }
                }
                else lstReportFigure620F.Add(0.0f);
                return lstReportFigure620F;
            }
            catch { return null; }
        }

        /// <summary>
        /// Interpolates one region's coefficient over aspect ratio in sub-table _jaggedArrIndex of
        /// arrRegion, then applies a clearance factor and the solidity reduction. Before reading,
        /// it rewrites eight cells of sub-table 0, optionally scaled by GetReductionFactor,
        /// whichever region is asked for. Any exception returns the value reached so far, normally
        /// 0.
        /// </summary>
        private float GetRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, int _jaggedArrIndex)
        {
            float _cf = 0;
            try
            {
                Fig620_F_Parameters objReportParams = new Fig620_F_Parameters();
                // Both indexes are searched on the aspect-ratio column. Each sub-table has eleven
                // rows, so index 11 is paired with itself instead of a next row.
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                int MatchIndex = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                int _MatchIndexNext = MatchIndex == 11 ? 11 : MatchIndex + 1;
                // A positive HorizontalDimensionReturnCorner turns on the reduction. Every
                // rewritten cell of sub-table 0 is then scaled by GetReductionFactor(DepthRatio),
                // so a factor of 0.825 turns 3.1 into about 2.56.
                float OneOrZero = (HorizontalDimensionReturnCorner > 0 ? 1 : 0);
                // The writes target cells [3,1] to [10,1] of sub-table 0, the rows for aspect
                // ratios 5 to 45, and they stay in the shared field. Without a return corner they
                // set the values 3.1 to 4.3 in place of the literals 2.657 to 3.686.
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 3.1f : 3.1f), 3, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 3.3f : 3.3f), 4, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 3.4f : 3.4f), 5, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 3.55f : 3.55f), 6, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 3.65f : 3.65f), 7, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 3.75f : 3.75f), 8, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 4f : 4f), 9, 1);
                arrRegion[0].SetValue((OneOrZero == 1 ? GetReductionFactor(objReportParams.DepthRatio) * 4.3f : 4.3f), 10, 1);
                // The end points are read after the rewrite, so sub-table 0 interpolates between
                // the new cells, not the literal ones.
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], MatchIndex, 2, 1);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex],
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], ExactMatchIndex, 2, 1));
                float _CalCf = 0.0f;
                // Three fixed cases come before interpolation. For sub-table 2, an aspect ratio in
                // [2, 3) takes the row for 3, coefficient 1.15. An aspect ratio of 45 or above
                // takes the last row, which for sub-table 0 is a rewritten cell. An aspect ratio
                // of 2 or below takes the first row, 2.25 in sub-table 0. Otherwise ends 4 to 1.9
                // and 5 to 2.0 at 4.5 would give 0.5*0.1 + 1.9 = 1.95.
                if (AspectRatio >= 2 && AspectRatio < 3 && _jaggedArrIndex == 2)
                {
                    _CalCf = arrRegion[_jaggedArrIndex][1, 1];
                }
                else if (AspectRatio >= 45)
                {
                    _CalCf = arrRegion[_jaggedArrIndex][10, 1];
                }
                else if (AspectRatio <= 2) { _CalCf = arrRegion[_jaggedArrIndex][0, 1]; }
                else { _CalCf = (Math.Abs(AspectRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                // The clearance factor 1.8 - ClearanceRatio applies only above 0.8, so 0.9
                // multiplies by 0.9 and 1.0 by 0.8. The solidity reduction uses the same range as
                // the case tables, from 0.7 up to but not including 1, and the two factors
                // multiply together when both apply.
                double _Cr = 1 - Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5);
                float ClearanceRatioDividedBy1 = 1.8f - ClearanceRatio;
                float _ClearanceRatioGreaterThan = (ClearanceRatio > 0.8f ? 1 : 0);
                float _RatioOfSolidAreaToGrossArea = (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1 ? 1 : 0);
                if (_ClearanceRatioGreaterThan == 1 && _RatioOfSolidAreaToGrossArea == 1) { _cf = Convert.ToSingle(_Cr) * ClearanceRatioDividedBy1 * _CalCf; }
                else if (_ClearanceRatioGreaterThan == 1 && _RatioOfSolidAreaToGrossArea == 0) { _cf = ClearanceRatioDividedBy1 * _CalCf; }
                else if (_ClearanceRatioGreaterThan == 0 && _RatioOfSolidAreaToGrossArea == 1) { _cf = Convert.ToSingle(_Cr) * _CalCf; }
                else if (_ClearanceRatioGreaterThan == 0 && _RatioOfSolidAreaToGrossArea == 0) { _cf = _CalCf; }
                return _cf;
            }
            catch { return _cf; }
        }

        /// <summary>
        /// Collects region coefficients for sub-tables 0 to 6. Sub-table k is added only when the
        /// aspect ratio passes the thresholds 0, 1, 2, 3, 4, 5 and 10, which are the ones GetRegion
        /// uses for its labels, so for positive aspect ratios the two lists have equal length.
        /// </summary>
        private List<float> GetFinalRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            try
            {
                List<float> lstRegionCf = new List<float>();
                // Each call below passes the same arguments except the sub-table index, so
                // sub-table 0 is rewritten up to seven times for one list.
                if (AspectRatio > 0) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 0)); }
                if (AspectRatio > 1) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 1)); }
                if (AspectRatio > 2) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 2)); }
                if (AspectRatio > 3) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 3)); }
                if (AspectRatio > 4) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 4)); }
                if (AspectRatio > 5) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 5)); }
                if (AspectRatio > 10) { lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 6)); }
                return lstRegionCf;
            }
            catch { return null; }
        }

        /// <summary>
        /// Interpolates a reduction factor over DepthRatio in a four-row table running from 1 at 0
        /// down to 0.6 at 2, and returns 0.6 for 2 and above. Example: 0.65 lies between 0.3 to 0.9
        /// and 1 to 0.75, giving 0.35/0.7*(0.75 - 0.9) + 0.9 = 0.825. Any exception returns 0,
        /// which zeroes every rewritten cell of sub-table 0 when the return-corner flag is set.
        /// </summary>
        private float GetReductionFactor(float DepthRatio)
        {
            float _reductionFactor = 0;
            try
            {
                float[,] _arrReductionFactor = new float[,] { { 0, 1 }, { 0.3f, 0.9f }, { 1, 0.75f }, { 2, 0.6f } };
                int ExactMatchIndex = WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(DepthRatio, _arrReductionFactor, 1, 1);
                int MatchIndex = WAnalysis.GlobalData._GlobalReport.GetMatchIndex(DepthRatio, _arrReductionFactor, 1, 1);
                // The table has four rows, so index 4 is paired with itself at the top of the
                // range.
                int _MatchIndexNext = MatchIndex == 4 ? 4 : MatchIndex + 1;
                float _MatchIndexValue = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, MatchIndex, 1, 1);
                float _MatchIndexValueNext = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, _MatchIndexNext, 1, 1);
                float _Yi = WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, MatchIndex, 2, 1);
                float _ExactMatchIndexValue = (ExactMatchIndex == -1 ? WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor,
                    _MatchIndexNext, 2, 1) : WAnalysis.GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, ExactMatchIndex, 2, 1));
                // A DepthRatio of 2 or above bypasses interpolation and takes the last row's 0.6
                // directly.
                if (DepthRatio >= 2) { _reductionFactor = _arrReductionFactor[3, 1]; }
                else { _reductionFactor = (Math.Abs(DepthRatio - _MatchIndexValue) / Math.Abs(_MatchIndexValueNext - _MatchIndexValue)) * (_ExactMatchIndexValue - _Yi) + _Yi; }
                return _reductionFactor;
            }
            catch { return _reductionFactor; }
        }

        #region Declarations

        #region For Aspect Ratio <= 0.05, <=0.1

        /// <summary>
        /// Thirteen sub-tables, one for each band method from GetCfC1 to GetCfC13, in order. Each
        /// has eight rows pairing a clearance ratio, falling from 1 to 0, with a coefficient. The
        /// row order must stay aligned with the clearance bands in the band methods, and GetCfC12
        /// overwrites four coefficient cells of sub-table 11 at run time.
        /// </summary>
        float[][,] _arrCaseAB = new float[][,] { new float[,] { { 1.0f, 1.8f },
        { 0.9f, 1.85f },
        { 0.7f, 1.9f },
        { 0.5f, 1.95f },
        { 0.3f, 1.95f },
        { 0.2f, 1.95f },
        { 0.16f, 1.95f },
        { 0, 1.95f }},

        new float[,] { { 1.0f, 1.7f },
        { 0.9f, 1.75f },
        { 0.7f, 1.85f },
        { 0.5f, 1.85f },
        { 0.3f, 1.9f },
        { 0.2f, 1.9f },
        { 0.16f, 1.9f },
        { 0, 1.9f }},

        new float[,]{ { 1.0f, 1.65f },
        { 0.9f, 1.7f },
        { 0.7f, 1.75f },
        { 0.5f, 1.8f },
        { 0.3f, 1.85f },
        { 0.2f, 1.85f },
        { 0.16f, 1.85f },
        { 0, 1.85f }},

        new float[,]{ { 1.0f, 1.55f },
        { 0.9f, 1.6f },
        { 0.7f, 1.7f },
        { 0.5f, 1.75f },
        { 0.3f, 1.8f },
        { 0.2f, 1.8f },
        { 0.16f, 1.85f },
        { 0, 1.85f }},

        new float[,]{ { 1.0f, 1.45f },
        { 0.9f, 1.55f },
        { 0.7f, 1.65f },
        { 0.5f, 1.75f },
        { 0.3f, 1.8f },
        { 0.2f, 1.8f },
        { 0.16f, 1.8f },
        { 0, 1.8f }},

        new float[,]{ {1, 1.4f  },
        { 0.9f, 1.5f  },
        { 0.7f, 1.6f  },
        { 0.5f, 1.7f  },
        { 0.3f, 1.8f  },
        { 0.2f, 1.8f  },
        { 0.16f, 1.8f  },
        { 0, 1.8f } },

        new float[,]{ {1, 1.35f },
        { 0.9f, 1.45f },
        { 0.7f, 1.6f  },
        { 0.5f, 1.7f  },
        { 0.3f, 1.8f  },
        { 0.2f, 1.8f  },
        { 0.16f, 1.85f },
        { 0, 1.85f } },

        new float[,]{ {1, 1.35f },
        { 0.9f, 1.45f },
        { 0.7f, 1.55f },
        { 0.5f, 1.7f  },
        { 0.3f, 1.8f  },
        { 0.2f, 1.8f  },
        { 0.16f, 1.85f },
        { 0, 1.85f } },

        new float[,]{ {1, 1.3f  },
        { 0.9f, 1.4f  },
        { 0.7f, 1.55f },
        { 0.5f, 1.7f  },
        { 0.3f, 1.8f  },
        { 0.2f, 1.85f },
        { 0.16f, 1.85f },
        { 0, 1.85f } },

        new float[,]{ {1, 1.3f  },
        { 0.9f, 1.4f  },
        { 0.7f, 1.55f },
        { 0.5f, 1.7f  },
        { 0.3f, 1.85f },
        { 0.2f, 1.9f  },
        { 0.16f, 1.9f  },
        { 0, 1.9f } },

        new float[,]{ {1, 1.3f  },
        { 0.9f, 1.4f  },
        { 0.7f, 1.55f },
        { 0.5f, 1.7f  },
        { 0.3f, 1.85f },
        { 0.2f, 1.9f  },
        { 0.16f, 1.9f  },
        { 0, 1.9f } },
        new float[,]{ {1, 1.3f  },
        { 0.9f, 1.4f  },
        { 0.7f, 1.55f },
        { 0.5f, 1.613f  },
        { 0.3f, 1.85f },
        { 0.2f, 1.813f  },
        { 0.16f, 1.813f  },
        { 0, 1.813f }},

        new float[,]{ {1, 1.3f  },
        { 0.9f, 1.4f  },
        { 0.7f, 1.55f },
        { 0.5f, 1.75f  },
        { 0.3f, 1.85f },
        { 0.2f, 1.95f  },
        { 0.16f, 1.95f  },
        { 0, 1.95f } },
    };
        #endregion

        #region For Aspect Ratio > 0.5 and <= 1, 2 , 3 , 4 , 5, 10 , >10
        /// <summary>
        /// Seven sub-tables, one per region label in GetRegion order, each with eleven rows pairing
        /// an aspect ratio from 2 to 45 with a coefficient. A zero marks an aspect ratio the region
        /// does not reach. GetRegionCf overwrites rows 3 to 10 of sub-table 0 before each read, and
        /// its fixed cases rely on row 0 being 2, row 1 being 3 and row 10 being 45.
        /// </summary>
        float[][,] _arrRegion = new float[][,] { new float[,]{ { 2, 2.25f },
        { 3, 2.6f },
        { 4, 2.9f },
        { 5, 2.657f },
        { 6, 2.829f },
        { 7, 2.914f },
        { 8, 3.043f },
        { 9, 3.129f },
        { 10, 3.214f },
        { 13, 3.429f },
        { 45, 3.686f } },
        new float[,]{ { 2, 1.5f },
        { 3, 1.7f },
        { 4, 1.9f },
        { 5, 2f },
        { 6, 2.15f },
        { 7, 2.25f },
        { 8, 2.3f },
        { 9, 2.35f },
        { 10, 2.45f },
        { 13, 2.6f },
        { 45, 2.55f } },

        new float[,]{ { 2, 0.0f },
        { 3, 1.15f },
        { 4, 1.3f },
        { 5, 1.45f },
        { 6, 1.55f },
        { 7, 1.65f },
        { 8, 1.7f },
        { 9, 1.75f },
        { 10, 1.85f },
        { 13, 2f },
        { 45, 1.95f } },

        new float[,]{ { 2, 0.0f },
        { 3, 0.0f },
        { 4, 1.1f },
        { 5, 1.05f },
        { 6, 1.05f },
        { 7, 1.05f },
        { 8, 1.05f },
        { 9, 1.0f },
        { 10, 0.95f },
        { 13, 1.5f },
        { 45, 1.85f } },

        new float[,]{ { 2, 0.0f },
        { 3, 0.0f },
        { 4, 1.1f },
        { 5, 1.05f },
        { 6, 1.05f },
        { 7, 1.05f },
        { 8, 1.05f },
        { 9, 1.0f },
        { 10, 0.95f },
        { 13, 1.35f },
        { 45, 1.85f } },

        new float[,]{ { 2, 0.0f },
        { 3, 0.0f },
        { 4, 1.1f },
        { 5, 1.05f },
        { 6, 1.05f },
        { 7, 1.05f },
        { 8, 1.05f },
        { 9, 1.0f },
        { 10, 0.95f },
        { 13, 0.9f },
        { 45, 1.1f } },

        new float[,]{ { 2, 0.0f },
        { 3, 0.0f },
        { 4, 0.0f },
        { 5, 0.0f },
        { 6, 0.0f },
        { 7, 0.0f },
        { 8, 0.0f },
        { 9, 0.0f },
        { 10, 0.0f },
        { 13, 0.55f },
        { 45, 0.55f } } };
        #endregion
        #endregion
    }
}
