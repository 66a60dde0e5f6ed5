/*
 * Fills an embedded RDLC report and its page-4 subreport with data. GetReportData reads values
 * from a report-parameter object, a gust-factor object, a topography object and a job-information
 * object, formats them as report parameters, and hooks a subreport handler. It then precomputes
 * two six-row lists, one from each coefficient table, and keeps them in fields for the handler to
 * hand out when the subreport is processed. Each row pairs a coefficient from GetCn with a
 * pressure string from GetP. GetCn picks one of three tables per zone by comparing the zone's area
 * with the square of Dimension_a, then interpolates on roof angle. GetP multiplies qh, G and that
 * coefficient and can clamp small results to a minimum pressure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;
namespace WindAnalysis.Report.Fig619A_B
{
    /// <summary>
    /// Holds two fixed coefficient tables and two row lists. GetReportData fills the lists, and
    /// LocalReport_SubreportProcessing reads them back when the viewer processes the subreport.
    /// </summary>
    public class Fig619A_B : IReport
    {
        #region IReport Members
        /// <summary>
        /// Nine tables, each with five rows of {roof angle, first coefficient, second coefficient},
        /// with angles 0, 7.5, 15, 30 and 45. GetCn reads them in groups of three: indexes 0–2
        /// serve zone 1, 3–5 zone 2 and 6–8 zone 3. Within a group, the area tests pick the entry
        /// for area up to a², up to 4a², or larger. Several tables hold identical rows, but each
        /// index is still looked up on its own.
        /// </summary>
        private float[][,] _arrClearFlow =
            new float[][,]{
        new float[,]
                        {
                           { 0,1.2f,-1.1f},
        			        {7.5f,1.6f,-1.4f},
        			        {15f,1.8f,-1.9f},
        			        {30f,2.6f,-2.5f},
        			        {45f,2.6f,-2.3f}
                      },
        new float[,]
                        {
                           { 0,1.2f,-1.1f},
        			        {7.5f,1.6f,-1.4f},
        			        {15f,1.8f,-1.9f},
        			        {30f,2.6f,-2.5f},
        			        {45f,2.6f,-2.3f}
                      },
        new float[,]
                        {
                           { 0,1.2f,-1.1f},
        			        {7.5f,1.6f,-1.4f},
        			        {15f,1.8f,-1.9f},
        			        {30f,2.6f,-2.5f},
        			        {45f,2.6f,-2.3f}
                      },
        new float[,]
                        {
                           { 0,1.8f,-1.7f},
        			        {7.5f,2.4f,-2.1f},
        			        {15f,2.7f,-2.9f},
        			        {30f,3.9f,-3.8f},
        			        {45f,3.9f,-3.5f}
                      },
        new float[,]
                        {
                           { 0,1.8f,-1.7f},
        			        {7.5f,2.4f,-2.1f},
        			        {15f,2.7f,-2.9f},
        			        {30f,3.9f,-3.8f},
        			        {45f,3.9f,-3.5f}
                      },
        new float[,]
                        {
                           { 0,1.2f,-1.1f},
        			        {7.5f,1.6f,-1.4f},
        			        {15f,1.8f,-1.9f},
        			        {30f,2.6f,-2.5f},
        			        {45f,2.6f,-2.3f}
                      },
        new float[,]
                        {
                           { 0,2.4f,-3.3f},
        			        {7.5f,3.2f,-4.2f},
        			        {15f,3.6f,-3.8f},
        			        {30f,5.2f,-5f},
        			        {45f,5.2f,-4.6f}
                      },
        new float[,]
                        {
                           { 0,1.8f,-1.7f},
        			        {7.5f,2.4f,-2.1f},
        			        {15f,2.7f,-2.9f},
        			        {30f,3.9f,-3.8f},
        			        {45f,3.9f,-3.5f}
                      },
        new float[,]
                        {
                           { 0,1.2f,-1.1f},
        			        {7.5f,1.6f,-1.4f},
        			        {15f,1.8f,-1.9f},
        			        {30f,2.6f,-2.5f},
        			        {45f,2.6f,-2.3f}
                      }
            };


        /// <summary>
        /// Same layout and index grouping as _arrClearFlow, but with a different set of values.
        /// GetFig619A_B_SubReport_ObstructedFlow_Fields passes this table to GetCn.
        /// </summary>
        private float[][,] _arrObstructedFlow =
            new float[][,]{
        new float[,]
                        {
                           { 0,0.5f,-1.2f},
        			        {7.5f,0.8f,-1.7f},
        			        {15f,1.2f,-2.1f},
        			        {30f,1.6f,-2.3f},
        			        {45f,2.1f,-1.9f}
                      },
        new float[,]
                        {
                           { 0,0.5f,-1.2f},
        			        {7.5f,0.8f,-1.7f},
        			        {15f,1.2f,-2.1f},
        			        {30f,1.6f,-2.3f},
        			        {45f,2.1f,-1.9f}
                      },
        new float[,]
                        {
                           { 0,0.5f,-1.2f},
        			        {7.5f,0.8f,-1.7f},
        			        {15f,1.2f,-2.1f},
        			        {30f,1.6f,-2.3f},
        			        {45f,2.1f,-1.9f}
                      },
        new float[,]
                        {
                           { 0,0.8f,-1.8f},
        			        {7.5f,1.2f,-2.6f},
        			        {15f,1.8f,-3.2f},
        			        {30f,2.4f,-3.5f},
        			        {45f,3.2f,-2.9f}
                      },
        new float[,]
                        {
                           { 0,0.8f,-1.8f},
        			        {7.5f,1.2f,-2.6f},
        			        {15f,1.8f,-3.2f},
        			        {30f,2.4f,-3.5f},
        			        {45f,3.2f,-2.9f}
                      },
        new float[,]
                        {
                           { 0,0.5f,-1.2f},
        			        {7.5f,0.8f,-1.7f},
        			        {15f,1.2f,-2.1f},
        			        {30f,1.6f,-2.3f},
        			        {45f,2.1f,-1.9f}
                      },
        new float[,]
                        {
                           { 0,1f,-3.6f},
        			        {7.5f,1.6f,-5.1f},
        			        {15f,2.4f,-4.2f},
        			        {30f,3.2f,-4.6f},
        			        {45f,4.2f,-3.8f}
                      },
        new float[,]
                        {
                           { 0,0.8f,-1.8f},
        			        {7.5f,1.2f,-2.6f},
        			        {15f,1.8f,-3.2f},
        			        {30f,2.4f,-3.5f},
        			        {45f,3.2f,-2.9f}
                      },
        new float[,]
                        {
                           { 0,0.5f,-1.2f},
        			        {7.5f,0.8f,-1.7f},
        			        {15f,1.2f,-2.1f},
        			        {30f,1.6f,-2.3f},
        			        {45f,2.1f,-1.9f}
                      }
            };



        /// <summary>
        /// Replaced at the end of GetReportData and read by the subreport handler. It holds null
        /// when its builder caught an exception.
        /// </summary>
        List<Fig619A_B_SubReport_ClearFlow_Fields> objFig619A_B_SubReport_ClearFlow_Fields =
            new List<Fig619A_B_SubReport_ClearFlow_Fields>();

        /// <summary>
        /// Filled and read the same way as the clear-flow list, from _arrObstructedFlow instead.
        /// </summary>
        List<Fig619A_B_SubReport_ObstructedFlow_Fields> objFig619A_B_SubReport_ObstructedFlow_Fields =
            new List<Fig619A_B_SubReport_ObstructedFlow_Fields>();


        /// <summary>
        /// Sets the report definition and all of its parameters, attaches the subreport handler,
        /// and then builds the two subreport row lists. The parameters are plain strings, so
        /// numbers are formatted here, often with a fixed number of decimals and a unit suffix
        /// appended.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {

            // The resource name must match the embedded .rdlc file's namespace path; otherwise the
            // viewer cannot load the definition.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619A_B.Fig619A_B.rdlc";

            Fig619A_B_Report_Parameters objParameters = new Fig619A_B_Report_Parameters();

            //**
            //Logic for reading the values specified in the Report Parameters...
            //**

            ReportParameter objReportParameter_expCategory = new ReportParameter("expCategory", objParameters.ExposureCategory.ToString());
            // These first parameters are passed through with default ToString formatting, so their
            // appearance depends on the property types of Fig619A_B_Report_Parameters.
            ReportParameter objReportParameter_exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objParameters.ExposureCategoryConstant.ToString());
            ReportParameter objReportParameter_alpha = new ReportParameter("alpha", objParameters.Alpha.ToString());
            ReportParameter objReportParameter_zg = new ReportParameter("zg", objParameters.Zg.ToString());
            ReportParameter objReportParameter_basicWindSpeed = new ReportParameter("basicWindSpeed", objParameters.BasicWindSpeed.ToString());
            ReportParameter objReportParameter_category = new ReportParameter("category", objParameters.Category.ToString());
            ReportParameter objReportParameter_impFactor = new ReportParameter("impFactor", objParameters.ImportanceFactor.ToString());
            ReportParameter objReportParameter_meanRoofHeight = new ReportParameter("meanRoofHeight", objParameters.MeanRoofHeight.ToString());
            ReportParameter objReportParameter_airDensity = new ReportParameter("airDensity", objParameters.AirDensity.ToString());
            ReportParameter objReportParameter_constant = new ReportParameter("constant", objParameters.Constant.ToString());
            ReportParameter objReportParameter_kh = new ReportParameter("kh", objParameters.Kh.ToString());
            ReportParameter objReportParameter_kd = new ReportParameter("kd", objParameters.Kd.ToString());
            ReportParameter objReportParameter_qh = new ReportParameter("qh", objParameters.qh.ToString());
            ReportParameter objReportParameter_meanSeaLevel = new ReportParameter("meanSeaLevel", objParameters.MeanSeaLevel.ToString());
            ReportParameter objReportParameter_kzth = new ReportParameter("kzth", objParameters.Kzth.ToString());
            ReportParameter objReportParameter_topography = new ReportParameter("topography", objParameters.Topography.ToString());
            ReportParameter objReportParameter_unitLabel = new ReportParameter("unitLabel", objParameters.UnitLabel.ToString());


            //*********Gust Factor Calculation*********

            DetailGustFactor objControl = new DetailGustFactor();

            // Gf, the two natural-frequency values and the two damping-ratio values are passed
            // without ToString, so DetailGustFactor already exposes them as text. The numeric
            // members that follow are formatted here with N1, N2 or N3.
            ReportParameter br_Gf = new ReportParameter("Gf", objControl.Gf);
            ReportParameter objReportParameter_Width = new ReportParameter("Width", objControl.Width.ToString("N2") + " ft");
            ReportParameter objReportParameter_Depth = new ReportParameter("Depth", objControl.Depth.ToString("N2") + " ft");
            ReportParameter objReportParameter_NaturalFrequency = new ReportParameter("NaturalFrequency",objControl.NaturalFrequency );
            ReportParameter objReportParameter_DampingRatio = new ReportParameter("DampingRatio", objControl.DampingRatio);

            // The _Page3 variants are sent as separate parameters from NaturalFrequency and
            // DampingRatio, so the report can show different text for each.
            ReportParameter objReportParameter_NaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objControl.NaturalFrequency_Page3);
            ReportParameter objReportParameter_DampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objControl.DampingRatio_Page3);

            ReportParameter objReportParameter_zmin = new ReportParameter("zmin", objControl.Zmin.ToString("N2") + " ft");
            ReportParameter objReportParameter_e = new ReportParameter("e", objControl.E.ToString("N3"));
            ReportParameter objReportParameter_l = new ReportParameter("l", objControl.l.ToString("N2") + " ft");
            ReportParameter objReportParameter_c = new ReportParameter("c", objControl.C.ToString("N3"));
            ReportParameter objReportParameter_bNeg = new ReportParameter("bNeg", objControl.BNegative.ToString("N3"));
            ReportParameter objReportParameter_alphaNeg = new ReportParameter("alphaNeg", objControl.AlphaNegative.ToString("N3"));
            ReportParameter objReportParameter_bCarrot = new ReportParameter("bCarrot", objControl.BCarrot.ToString("N3"));
            ReportParameter objReportParameter_alphaCarrot = new ReportParameter("alphaCarrot", objControl.AlphaCarrot.ToString("N3"));
            ReportParameter objReportParameter_z = new ReportParameter("z", objControl.Z.ToString("N2") + " ft");
            ReportParameter objReportParameter_lz1 = new ReportParameter("lz1", objControl.Lz1.ToString("N3"));
            ReportParameter objReportParameter_lz2 = new ReportParameter("lz2", objControl.Lz2.ToString("N1") + " ft");
            ReportParameter objReportParameter_q = new ReportParameter("q", objControl.Q.ToString("N3"));
            ReportParameter objReportParameter_vz = new ReportParameter("vz", objControl.Vz.ToString("N2") + " ft/s");
            ReportParameter objReportParameter_n1 = new ReportParameter("n1", objControl.N1.ToString("N3"));
            ReportParameter objReportParameter_rn = new ReportParameter("rn", objControl.Rn.ToString("N3"));
            ReportParameter objReportParameter_nh = new ReportParameter("nh", objControl.Nh.ToString("N3"));
            ReportParameter objReportParameter_nb = new ReportParameter("nb", objControl.Nb.ToString("N3"));
            ReportParameter objReportParameter_nl = new ReportParameter("nl", objControl.Nl.ToString("N3"));
            ReportParameter objReportParameter_rh = new ReportParameter("rh", objControl.Rh.ToString("N3"));
            ReportParameter objReportParameter_rb = new ReportParameter("rb", objControl.Rb.ToString("N3"));
            ReportParameter objReportParameter_rL = new ReportParameter("rL", objControl.RL.ToString("N3"));
            ReportParameter objReportParameter_r = new ReportParameter("r", objControl.R.ToString("N3"));
            ReportParameter objReportParameter_GPeakFactor = new ReportParameter("GPeakFactor", objControl.GPeakFactor.ToString("N3"));
            // Gq and Gv use default ToString, unlike the N3 formatting of the neighbouring
            // peak-factor values, so their decimals are not fixed.
            ReportParameter objReportParameter_gq = new ReportParameter("gq", objControl.Gq.ToString());
            ReportParameter objReportParameter_gv = new ReportParameter("gv", objControl.Gv.ToString());
            ReportParameter objReportParameter_gr = new ReportParameter("gr", objControl.Gr.ToString("N3"));
            ReportParameter objReportParameter_g = new ReportParameter("g", objControl.G.ToString("N3"));
            ReportParameter objReportParameter_GustFactorEq = new ReportParameter("GustFactorEq", objControl.GustFactorEq);

            //*********Topography Parameters Calculation*********

            AP_Topogarphy_SubReport objTopography = new AP_Topogarphy_SubReport();

            // Lengths get N2 and " ft"; the ratios and K factors get N2 only.
            ReportParameter objReportParameter_Topography_Lh = new ReportParameter("Lh", objTopography.Lh.ToString("N2") + " ft");
            ReportParameter objReportParameter_Topography_H = new ReportParameter("H", objTopography.H.ToString("N2") + " ft");
            ReportParameter objReportParameter_Topography_H_Lh = new ReportParameter("Hlh", objTopography.H_Lh.ToString("N2"));
            ReportParameter objReportParameter_Topography_K1 = new ReportParameter("K1", objTopography.K1.ToString("N2"));
            ReportParameter objReportParameter_Topography_X = new ReportParameter("X", objTopography.X.ToString("N2") + " ft");
            ReportParameter objReportParameter_Topography_X_Lh = new ReportParameter("Xlh", objTopography.X_Lh.ToString("N2"));
            ReportParameter objReportParameter_Topography_K2 = new ReportParameter("K2", objTopography.K2Value.ToString("N2"));
            ReportParameter objReportParameter_Topography_Z_Lh = new ReportParameter("Zlh", objTopography.Z_Lh1.ToString("N2"));
            ReportParameter objReportParameter_Topography_K3_H = new ReportParameter("K3h", objTopography.K3_H.ToString("N2"));
            ReportParameter objReportParameter_Topography_K2Label = new ReportParameter("K2Label", objTopography.K2Label);
            // The heading, hideK2Label and zlhLabel values are fixed text rather than computed.
            ReportParameter objReportParameter_Topography_heading = new ReportParameter("heading", "K3");
            ReportParameter objReportParameter_Topography_hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter objReportParameter_Topography_zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

            //*********Job Information Calculation*********

            JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();

            // Each job field is turned into text via ToString, so a null property on
            // JobInformation would throw here and abort the whole method.
            ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());


            // Roof angle, Dimension_a and the three zone areas are the same inputs GetCn uses to
            // choose tables, shown here with units.
            ReportParameter roofAngle = new ReportParameter("roofAngle", objParameters.RoofAngle.ToString("N2") + " deg.");
            ReportParameter Dimension_a = new ReportParameter("Dimension_a", objParameters.Dimension_a.ToString("N2") + " ft");
            ReportParameter objReportParameter_Zone1Area = new ReportParameter("Zone1Area", objParameters.Zone1Area.ToString("N2") + " sq. ft.");
            ReportParameter objReportParameter_Zone2Area = new ReportParameter("Zone2Area", objParameters.Zone2Area.ToString("N2") + " sq. ft.");
            ReportParameter objReportParameter_Zone3Area = new ReportParameter("Zone3Area", objParameters.Zone3Area.ToString("N2") + " sq. ft.");

            // These are literal label strings for the report layout and carry no calculated value.
            ReportParameter objReportParameter_equalTo = new ReportParameter("equalTo", "=");
            ReportParameter objReportParameter_equation = new ReportParameter("equation", "= qz.G.Cn");

            // Only this local reference is cleared. GetCn and both list builders construct their
            // own Fig619A_B_Report_Parameters.
            objParameters = null;

            // All parameters go in one SetParameters call. Every name must match a parameter
            // declared in the embedded report definition; LocalReport throws for an unknown name.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] {objReportParameter_expCategory,objReportParameter_exposureCategoryConstant,
            objReportParameter_alpha,objReportParameter_zg,objReportParameter_basicWindSpeed,objReportParameter_category,objReportParameter_impFactor,
            objReportParameter_meanRoofHeight,objReportParameter_airDensity,objReportParameter_constant,objReportParameter_kh,objReportParameter_kd,
            objReportParameter_qh,objReportParameter_meanSeaLevel,objReportParameter_kzth,objReportParameter_topography,objReportParameter_unitLabel,

            br_Gf,objReportParameter_Width,objReportParameter_Depth,objReportParameter_NaturalFrequency,objReportParameter_DampingRatio,
            objReportParameter_NaturalFrequency_Page3, objReportParameter_DampingRatio_Page3,objReportParameter_zmin ,objReportParameter_e,
            objReportParameter_l,objReportParameter_c,objReportParameter_bNeg,objReportParameter_alphaNeg,objReportParameter_bCarrot,
            objReportParameter_alphaCarrot,objReportParameter_z,objReportParameter_lz1,objReportParameter_lz2,objReportParameter_q,
            objReportParameter_vz,objReportParameter_n1,objReportParameter_rn,objReportParameter_nh,objReportParameter_nb,objReportParameter_nl,
            objReportParameter_rh,objReportParameter_rb,objReportParameter_rL,objReportParameter_r,objReportParameter_GPeakFactor,
            objReportParameter_gq,objReportParameter_gv,objReportParameter_gr,objReportParameter_g,objReportParameter_GustFactorEq,
            
            objReportParameter_Topography_Lh,objReportParameter_Topography_H,objReportParameter_Topography_H_Lh,objReportParameter_Topography_K1,
            objReportParameter_Topography_X,objReportParameter_Topography_X_Lh,objReportParameter_Topography_K2,objReportParameter_Topography_Z_Lh,
            objReportParameter_Topography_K3_H,objReportParameter_Topography_K2Label,

            objReportParameter_equalTo,
            
            companyName,project,subject,location,file,date,eng,
            
            roofAngle,Dimension_a,objReportParameter_Zone1Area,objReportParameter_Zone2Area,objReportParameter_Zone3Area,

            objReportParameter_Topography_heading,objReportParameter_Topography_hideK2Label,objReportParameter_Topography_zlhLabel,

            objReportParameter_equation
            });

            // Subreport data is supplied through this event instead of up front, because the
            // viewer raises it for each subreport instance while processing. Each call of
            // GetReportData adds one more subscription.
            reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // The lists are built after the handler is attached. This works because the handler
            // reads the fields when the event fires, not when it is subscribed.
            objFig619A_B_SubReport_ClearFlow_Fields = GetFig619A_B_SubReport_ClearFlow_Fields();
            objFig619A_B_SubReport_ObstructedFlow_Fields = GetFig619A_B_SubReport_ObstructedFlow_Fields();
        }

        /// <summary>
        /// Adds the two row lists as the "ClearFlow" and "ObstructedFlow" data sources. These names
        /// must match the datasets in the subreport definition.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            // Matching is by substring, so any subreport whose path contains this text gets both
            // sources. Other subreports receive nothing from this handler.
            if (e.ReportPath.Contains("Fig619A_B_Page4"))
            {
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig619A_B_SubReport_ClearFlow_Fields));
                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig619A_B_SubReport_ObstructedFlow_Fields));
            }
        }

        /// <summary>
        /// Builds six rows, two per zone, from _arrClearFlow. Every row shares the same qh, Kd,
        /// Kzth, Kh and K3 display strings and differs only in label, Cn and pressure. Any
        /// exception, including a null result from GetCn being indexed, makes the method return
        /// null instead of a partial list.
        /// </summary>
        private List<Fig619A_B_SubReport_ClearFlow_Fields> GetFig619A_B_SubReport_ClearFlow_Fields()
        {
            try
            {
                List<Fig619A_B_SubReport_ClearFlow_Fields> objFields = new List<Fig619A_B_SubReport_ClearFlow_Fields>();

                // Fresh instances are created here instead of reusing the ones from GetReportData,
                // so the values are read again from their sources at this point.
                Fig619A_B_Report_Parameters objParameters = new Fig619A_B_Report_Parameters();
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                DetailGustFactor objControl = new DetailGustFactor();

                string p = string.Empty;
                // The numeric qh used in the pressure comes from GlobalData._GlobalReportAP. The
                // qh string shown in the row comes from objParameters.qh, a different source.
                float qh = GlobalData._GlobalReportAP.Qh;
                float G = objControl.G;

                string txt_Fig619A_B_SR_qh = objParameters.qh;
                string txt_Fig619A_B_SR_a = objParameters.Kd;
                string txt_Fig619A_B_SR_kzt = objParameters.Kzth;
                string txt_Fig619A_B_SR_ka = objParameters.Kh;
                // Only K3 is formatted here (N2); the other display values are taken as strings
                // straight from objParameters.
                string txt_Fig619A_B_SR_k3 = objTopography.K3_H.ToString("N2");

                // GetCn returns six values in the order zone 1 first/second, zone 2 first/second,
                // zone 3 first/second. They line up by position with the six labels below.
                List<float> arrCn = GetCn(objParameters.RoofAngle, _arrClearFlow);

                List<string> arrWallElement = new List<string>();
                arrWallElement.Add("1(+)"); arrWallElement.Add("1(-)");
                arrWallElement.Add("2(+)"); arrWallElement.Add("2(-)");
                arrWallElement.Add("3(+)"); arrWallElement.Add("3(-)");

                // Index i drives both the label and arrCn[i]. The loop depends on GetCn producing
                // exactly as many values as there are labels.
                for (int i = 0; i < arrWallElement.Count; i++)
                {
                    // The pressure is computed from the unrounded coefficient. The Cn column shows
                    // the same value rounded to two decimals, so recomputing p from the displayed
                    // Cn may differ slightly.
                    p = GetP(qh, G, arrCn[i]);
                    objFields.Add(new Fig619A_B_SubReport_ClearFlow_Fields(arrWallElement[i], txt_Fig619A_B_SR_ka,
                        txt_Fig619A_B_SR_k3, txt_Fig619A_B_SR_kzt, txt_Fig619A_B_SR_a, txt_Fig619A_B_SR_qh, arrCn[i].ToString("N2"), p));
                }
                return objFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors the clear-flow builder step for step, but passes _arrObstructedFlow to GetCn and
        /// creates obstructed-flow row objects. It returns null on any exception.
        /// </summary>
        private List<Fig619A_B_SubReport_ObstructedFlow_Fields> GetFig619A_B_SubReport_ObstructedFlow_Fields()
        {
            try
            {
                List<Fig619A_B_SubReport_ObstructedFlow_Fields> objFields = new List<Fig619A_B_SubReport_ObstructedFlow_Fields>();

                Fig619A_B_Report_Parameters objParameters = new Fig619A_B_Report_Parameters();
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopography = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                DetailGustFactor objControl = new DetailGustFactor();

                string p = string.Empty;
                float qh = GlobalData._GlobalReportAP.Qh;
                float G = objControl.G;

                string txt_Fig619A_B_SR_qh = objParameters.qh;
                string txt_Fig619A_B_SR_a = objParameters.Kd;
                string txt_Fig619A_B_SR_kzt = objParameters.Kzth;
                string txt_Fig619A_B_SR_ka = objParameters.Kh;
                string txt_Fig619A_B_SR_k3 = objTopography.K3_H.ToString("N2");

                // Same area-based table choice as for clear flow, but the values come from the
                // obstructed-flow table.
                List<float> arrCn = GetCn(objParameters.RoofAngle, _arrObstructedFlow);

                List<string> arrWallElement = new List<string>();
                arrWallElement.Add("1(+)"); arrWallElement.Add("1(-)");
                arrWallElement.Add("2(+)"); arrWallElement.Add("2(-)");
                arrWallElement.Add("3(+)"); arrWallElement.Add("3(-)");

                // Pairs the six labels with the six GetCn values by position, as in the clear-flow
                // builder.
                for (int i = 0; i < arrWallElement.Count; i++)
                {
                    p = GetP(qh, G, arrCn[i]);
                    objFields.Add(new Fig619A_B_SubReport_ObstructedFlow_Fields(arrWallElement[i], txt_Fig619A_B_SR_ka,
                        txt_Fig619A_B_SR_k3, txt_Fig619A_B_SR_kzt, txt_Fig619A_B_SR_a, txt_Fig619A_B_SR_qh,arrCn[i].ToString("N2"), p));
                }
                return objFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes v = qh·G·Cn and returns it formatted N2. Only when UseMinWindPressure is 1, any
        /// v within ±MinPressure is replaced by ±MinPressure, keeping v's sign. Example with
        /// MinPressure 16: v = 8.5 gives "16.00", v = −18.7 gives "-18.70", and v = 0 counts as
        /// non-negative and gives "16.00". Returns an empty string if reading the globals throws.
        /// </summary>
        private string GetP(float qh, float G, float Cn)
        {
            string _Value = string.Empty;

            try
            {
                float minPresssure = GlobalData._GlobalReport.MinPressure;
                // The sign of the replacement value is chosen before the range test, so it follows
                // the sign of the raw product.
                float interimTestValue1 = (qh * G * Cn) < 0 ? -minPresssure : minPresssure;
                // Values outside the band keep the raw product; values inside it, with the bounds
                // included, take the signed minimum.
                float interimTestValue2 = ((qh * G * Cn) >= -(minPresssure) && (qh * G * Cn) <= minPresssure)
                    ? interimTestValue1 : (qh * G * Cn);
                // Any flag value other than 1 skips the clamping entirely and reports the raw
                // product.
                float finalValue = GlobalData._GlobalReport.UseMinWindPressure == 1
                    ? interimTestValue2 : (qh * G * Cn);

                return _Value = finalValue.ToString("N2");
            }
            catch
            {
                return _Value;
            }
        }

        /// <summary>
        /// Returns six coefficients, two for each of the three zones. For each zone it picks one of
        /// three tables by area, interpolates both coefficient columns at RoofAngle, and then
        /// zeroes both if h/B falls outside 0.25–1. A failure anywhere, such as non-numeric height
        /// or width text, returns null, and the builders then turn that null into a null row list.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {

            //**Local Variables
            float roofPitch1 = 0, roofPitch2 = 0;
            // lowIndex and highIndex are the rows bracketing RoofAngle. highIndex stops advancing
            // when lowIndex is 5.
            int lowIndex = 0, highIndex = 0;
            int subArrayIndex1 = 0, subArrayIndex2 = 0, subArrayIndex3 = 0;
            float windwardRoofCoeff = 0, leewardRoofDownwindCoeff = 0, sideWallCoeff = 0, parapetCoeff = 0;
            float lowWindwardRoof = 0, highWindwardRoof = 0, lowSideWall = 0, highSideWall = 0, lowParapet = 0, highParapet = 0;
            float a_Height = 0, a_Width = 0;
            // **
            //**logic to calculate Cn**
            List<float> arrCn1 = new List<float>();

            // The zone areas and Dimension_a used to choose tables are read from a new parameter
            // object; only RoofAngle comes from the caller.
            Fig619A_B_Report_Parameters objParameters = new Fig619A_B_Report_Parameters();
            try
            {
                //Parameters that are getting used to change the algorithm of calculating Cn
                if (objParameters.Zone1Area <= Math.Pow(objParameters.Dimension_a, 2))
                {
                    subArrayIndex1 = 0;
                }
                else if ((objParameters.Zone1Area > Math.Pow(objParameters.Dimension_a, 2)) &&
                    (objParameters.Zone1Area <= 4 * Math.Pow(objParameters.Dimension_a, 2)))
                {
                    subArrayIndex1 = 1;
                }
                else
                {
                    subArrayIndex1 = 2;
                }

                // Same thresholds as zone 1, offset into tables 3–5.
                if (objParameters.Zone2Area <= Math.Pow(objParameters.Dimension_a, 2))
                {
                    subArrayIndex2 = 3;
                }
                else if ((objParameters.Zone2Area > Math.Pow(objParameters.Dimension_a, 2)) &&
                    (objParameters.Zone2Area <= 4 * Math.Pow(objParameters.Dimension_a, 2)))
                {
                    subArrayIndex2 = 4;
                }
                else
                {
                    subArrayIndex2 = 5;
                }


                // Same thresholds again, offset into tables 6–8.
                if (objParameters.Zone3Area <= Math.Pow(objParameters.Dimension_a, 2))
                {
                    subArrayIndex3 = 6;
                }
                else if ((objParameters.Zone3Area > Math.Pow(objParameters.Dimension_a, 2)) &&
                    (objParameters.Zone3Area <= 4 * Math.Pow(objParameters.Dimension_a, 2)))
                {
                    subArrayIndex3 = 7;
                }
                else
                {
                    subArrayIndex3 = 8;
                }

                // The order zone 1, zone 2, zone 3 fixes the output order that the builders pair
                // with the labels "1(±)", "2(±)" and "3(±)".
                int[] parameterIndex = { subArrayIndex1, subArrayIndex2, subArrayIndex3 };

                foreach (int val in parameterIndex)
                {

                    // Every working value is reset per zone, so nothing from the previous table
                    // carries over.
                    windwardRoofCoeff = 0; leewardRoofDownwindCoeff = 0; sideWallCoeff = 0; parapetCoeff = 0;
                    lowWindwardRoof = 0; highWindwardRoof = 0; lowSideWall = 0; highSideWall = 0; lowParapet = 0; highParapet = 0;
                    lowIndex = 0; highIndex = 0;

                    int subArrayIndex = val;
                    // The lookup helpers are called with 1,1 as their last two arguments
                    // throughout. Column argument 1 reads the angle; 2 and 3 read the two
                    // coefficients.
                    lowIndex = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[subArrayIndex], 1, 1);
                    highIndex = lowIndex == 5 ? 5 : lowIndex + 1;
                    // exactIndex is −1 when no row matches RoofAngle exactly. Otherwise the upper
                    // coefficients are read from that exact row below.
                    int exactIndex = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[subArrayIndex], 1, 1);

                    roofPitch1 = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], lowIndex, 1, 1);
                    roofPitch2 = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], highIndex, 1, 1);
                    lowWindwardRoof = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], lowIndex, 2, 1);
                    lowParapet = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], lowIndex, 3, 1);

                    // Only the upper coefficients switch to the exact row; roofPitch2 is still
                    // read from highIndex.
                    if (exactIndex == -1)
                    {
                        highWindwardRoof = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], highIndex, 2, 1);
                        highParapet = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], highIndex, 3, 1);
                    }
                    else
                    {
                        highWindwardRoof = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], exactIndex, 2, 1);
                        highParapet = GlobalData._GlobalReport.GetIndexValue(arrCn[subArrayIndex], exactIndex, 3, 1);
                    }

                    // At exactly 45 the last row (index 4) is read directly, instead of
                    // interpolating from pitches that cannot bracket it.
                    if (RoofAngle == 45)
                    {
                        leewardRoofDownwindCoeff = arrCn[subArrayIndex][4, 1];
                        sideWallCoeff = arrCn[subArrayIndex][4, 2];
                    }
                    else
                    {
                        // Linear interpolation: fraction = |θ − p1| / |p2 − p1|, value =
                        // fraction·(high − low) + low. Example with p1 = 15, p2 = 30, low = 1.8,
                        // high = 2.6 and θ = 20: (5/15)·0.8 + 1.8 ≈ 2.07. The
                        // leewardRoofDownwindCoeff variable temporarily holds the first
                        // coefficient.
                        leewardRoofDownwindCoeff = ((Math.Abs(RoofAngle - roofPitch1)) / (Math.Abs(roofPitch2 - roofPitch1))) * (highWindwardRoof - lowWindwardRoof) +
                            lowWindwardRoof;
                        // The same fraction is applied to the second coefficient column, stored in
                        // sideWallCoeff.
                        sideWallCoeff = ((Math.Abs(RoofAngle - roofPitch1)) / Math.Abs(roofPitch2 - roofPitch1)) * (highParapet - lowParapet)
                            + lowParapet;
                    }

                    //Height : "h"
                    a_Height = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    //Width : "B"
                    a_Width = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);
                    //Coefficients apply only for "h/B>=0.25" and "h/B<=1", otherwise Cn is "0"
                    if ((a_Height / a_Width) >= 0.25 && (a_Height / a_Width) <= 1)
                    {
                        // The two locals are reassigned here, so the first pushed value is the
                        // interpolated first column and the second is the interpolated second
                        // column.
                        windwardRoofCoeff = leewardRoofDownwindCoeff;
                        leewardRoofDownwindCoeff = sideWallCoeff;
                    }
                    else
                    {
                        // Outside the ratio band, both values for the zone are zero. For example,
                        // h = 60 and B = 40 gives 1.5 and yields 0, 0. A zero width makes the
                        // float ratio infinite, which also lands here.
                        windwardRoofCoeff = 0.0f;
                        leewardRoofDownwindCoeff = 0.0f;
                    }

                    // Exactly two values are added per zone, so the three zones produce the six
                    // values the builders index.
                    arrCn1.Add(windwardRoofCoeff);
                    arrCn1.Add(leewardRoofDownwindCoeff);
                }
                // Returned only after all three zones succeed; any exception earlier returns null
                // instead of a partial list.
                return arrCn1;
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
