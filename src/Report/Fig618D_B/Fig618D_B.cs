/*
 * Builds the parameters and subreport data for a ReportViewer local report of free-roof pressure
 * coefficients, labelled Figure 6-18D, under clear and obstructed wind flow. GetReportData selects
 * the embedded report, reads the roof angle from global UI data, and formats values from global
 * report data, gust-factor, topography and job-information objects into named string parameters,
 * which it passes in a single SetParameters call. It then subscribes a subreport handler and fills
 * two lists of six rows each. When the page-4 subreport is processed, the handler attaches those
 * lists as the "ClearFlow" and "ObstructedFlow" data sources. Each row pairs a fixed wind-edge
 * range, load case and Cn with a pressure from GetP, which can apply a minimum-pressure floor. The
 * parameter class and the two row classes only format or carry values; they do no calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig618D_B
{
    /// <summary>
    /// Report provider reached through IReport; its subreport data lives in instance fields, so the
    /// handler it subscribes must run on this same instance.
    /// </summary>
    public class Fig618D_B : IReport
    {
        /// <summary>
        /// Holds the parsed roof angle; only CalculateFieldsValue sets it, so that call must come
        /// before the roofAngle parameter is built.
        /// </summary>
        private float RoofAngle;
        #region Implementation of IReport
        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IReport
        /// reference; it sets the report source, then parameters, then the subreport data the
        /// handler will serve.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // The string must match the manifest name of the .rdlc embedded in this assembly,
            // otherwise the viewer cannot load the report definition.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig618D_B.Fig618D_B.rdlc";
            // Convert.ToSingle throws FormatException on non-numeric text, and nothing here
            // catches it, so a bad roof angle stops GetReportData before any parameter is set.
            CalculateFieldsValue();
           
            // Holds no state of its own; each property reads and formats the current global value
            // when accessed.
            Fig618D_B_Report_Parameters objFig618D_B_Report_Parameters = new Fig618D_B_Report_Parameters();
            // Each ReportParameter name must match a parameter defined in the report; the value is
            // always sent as a display string.
            ReportParameter expCategory = new ReportParameter("expCategory", objFig618D_B_Report_Parameters.ExposureCategory.ToString());
            ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig618D_B_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter alpha = new ReportParameter("alpha", objFig618D_B_Report_Parameters.Alpha.ToString());
            ReportParameter zg = new ReportParameter("zg", objFig618D_B_Report_Parameters.Zg.ToString());
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objFig618D_B_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter category = new ReportParameter("category", objFig618D_B_Report_Parameters.Category.ToString());
            ReportParameter impFactor = new ReportParameter("impFactor", objFig618D_B_Report_Parameters.ImportanceFactor.ToString());
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objFig618D_B_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter airDensity = new ReportParameter("airDensity", objFig618D_B_Report_Parameters.AirDensity.ToString());
            ReportParameter constant = new ReportParameter("constant", objFig618D_B_Report_Parameters.Constant.ToString());
            ReportParameter kh = new ReportParameter("kh", objFig618D_B_Report_Parameters.Kh.ToString());
            ReportParameter kd = new ReportParameter("kd", objFig618D_B_Report_Parameters.Kd.ToString());
            ReportParameter qh = new ReportParameter("qh", objFig618D_B_Report_Parameters.qh.ToString());
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objFig618D_B_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter kzth = new ReportParameter("kzth", objFig618D_B_Report_Parameters.Kzth.ToString());
            ReportParameter topography = new ReportParameter("topography", objFig618D_B_Report_Parameters.Topography.ToString());
            ReportParameter unitLabel = new ReportParameter("unitLabel", objFig618D_B_Report_Parameters.UnitLabel.ToString());

            // Supplies the gust-factor values below, which are formatted here with fixed precision
            // and unit suffixes.
            WindAnalysis.Report.GustFactor.DetailGustFactor objDetailGustFactor = new WindAnalysis.Report.GustFactor.DetailGustFactor();

            ReportParameter Page4_Param1;
            ReportParameter Page4_Param2;
            ReportParameter Page4_Param3;

            // The else branch runs whenever IsChecked is anything but true, so only an explicitly
            // checked note switches the page-4 title and adds the h/L ratio.
            if (WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true)
            {
                Page4_Param1 = new ReportParameter("Page4_Param1", "Figure 6-18D (Note 5) (Free Roofs - All Shapes)");
                Page4_Param2 = new ReportParameter("Page4_Param2", "h/L = ");
                // h/L is Height divided by Width shown to two decimals, e.g. Height 30 and Width
                // 60 give "0.50".
                Page4_Param3 = new ReportParameter("Page4_Param3", (objDetailGustFactor.Height / objDetailGustFactor.Width).ToString("N2"));
            }
            else
            {
                Page4_Param1 = new ReportParameter("Page4_Param1", "Figure 6-18D (Free Roofs - All Shapes)");
                // Empty strings keep all three Page4 parameters defined, so the report receives
                // the same parameter set in both branches.
                Page4_Param2 = new ReportParameter("Page4_Param2", "");
                Page4_Param3 = new ReportParameter("Page4_Param3", "");
            }
        

            // Gf, the frequency and damping values and GustFactorEq are passed through
            // unformatted, while the numeric values below get fixed N1, N2 or N3 precision.
            ReportParameter Gf = new ReportParameter("Gf", objDetailGustFactor.Gf);

            ReportParameter Width = new ReportParameter("Width", objDetailGustFactor.Width.ToString("N2") + " ft");
            ReportParameter Depth = new ReportParameter("Depth", objDetailGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter NaturalFrequency = new ReportParameter("NaturalFrequency", objDetailGustFactor.NaturalFrequency);
            ReportParameter DampingRatio = new ReportParameter("DampingRatio", objDetailGustFactor.DampingRatio);
            ReportParameter NaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objDetailGustFactor.NaturalFrequency_Page3);
            ReportParameter DampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objDetailGustFactor.DampingRatio_Page3);
            ReportParameter zmin = new ReportParameter("zmin", objDetailGustFactor.Zmin.ToString("N2") + " ft");
            // The report parameter is named lowercase "e" even though the local variable is E.
            ReportParameter E = new ReportParameter("e", objDetailGustFactor.E.ToString("N3"));
            ReportParameter l = new ReportParameter("l", objDetailGustFactor.l.ToString("N2") + " ft");
            ReportParameter c = new ReportParameter("c", objDetailGustFactor.C.ToString("N3"));
            ReportParameter bNeg = new ReportParameter("bNeg", objDetailGustFactor.BNegative.ToString("N3"));
            ReportParameter alphaNeg = new ReportParameter("alphaNeg", objDetailGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter bCarrot = new ReportParameter("bCarrot", objDetailGustFactor.BCarrot.ToString("N3"));
            ReportParameter alphaCarrot = new ReportParameter("alphaCarrot", objDetailGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter z = new ReportParameter("z", objDetailGustFactor.Z.ToString("N2") + " ft");
            ReportParameter lz1 = new ReportParameter("lz1", objDetailGustFactor.Lz1.ToString("N3"));
            // Lz2 is shown with one decimal and a feet suffix, unlike the three-decimal
            // dimensionless terms around it.
            ReportParameter lz2 = new ReportParameter("lz2", objDetailGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter q = new ReportParameter("q", objDetailGustFactor.Q.ToString("N3"));
            ReportParameter vz = new ReportParameter("vz", objDetailGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter n1 = new ReportParameter("n1", objDetailGustFactor.N1.ToString("N3"));
            ReportParameter rn = new ReportParameter("rn", objDetailGustFactor.Rn.ToString("N3"));
            ReportParameter nh = new ReportParameter("nh", objDetailGustFactor.Nh.ToString("N3"));
            ReportParameter nb = new ReportParameter("nb", objDetailGustFactor.Nb.ToString("N3"));
            ReportParameter nl = new ReportParameter("nl", objDetailGustFactor.Nl.ToString("N3"));
            ReportParameter rh = new ReportParameter("rh", objDetailGustFactor.Rh.ToString("N3"));
            ReportParameter rb = new ReportParameter("rb", objDetailGustFactor.Rb.ToString("N3"));
            ReportParameter rL = new ReportParameter("rL", objDetailGustFactor.RL.ToString("N3"));
            ReportParameter r = new ReportParameter("r", objDetailGustFactor.R.ToString("N3"));
            ReportParameter gPeakFactor = new ReportParameter("GPeakFactor", objDetailGustFactor.GPeakFactor.ToString("N3"));
            // gq and gv use plain ToString(), so they appear at full default precision rather than
            // the N3 used by their neighbours.
            ReportParameter gq = new ReportParameter("gq", objDetailGustFactor.Gq.ToString());
            ReportParameter gv = new ReportParameter("gv", objDetailGustFactor.Gv.ToString());
            ReportParameter gr = new ReportParameter("gr", objDetailGustFactor.Gr.ToString("N3"));
            ReportParameter g = new ReportParameter("g", objDetailGustFactor.G.ToString("N3"));
            ReportParameter GustFactorEq;
            GustFactorEq = new ReportParameter("GustFactorEq", objDetailGustFactor.GustFactorEq);
            // Topography values for the shared topography section, each formatted to two decimals
            // and given "ft" where it is a length.
            WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();

            ReportParameter Lh = new ReportParameter("Lh", objAP_Topogarphy_SubReport.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", objAP_Topogarphy_SubReport.H.ToString("N2") + " ft");
            ReportParameter Hlh = new ReportParameter("Hlh", objAP_Topogarphy_SubReport.H_Lh.ToString("N2"));
            ReportParameter K1 = new ReportParameter("K1", objAP_Topogarphy_SubReport.K1.ToString("N2"));
            ReportParameter X = new ReportParameter("X", objAP_Topogarphy_SubReport.X.ToString("N2") + " ft");
            ReportParameter Xlh = new ReportParameter("Xlh", objAP_Topogarphy_SubReport.X_Lh.ToString("N2"));
            ReportParameter K2 = new ReportParameter("K2", objAP_Topogarphy_SubReport.K2Value.ToString("N2"));
            ReportParameter Zlh = new ReportParameter("Zlh", objAP_Topogarphy_SubReport.Z_Lh1.ToString("N2"));
            ReportParameter K3h = new ReportParameter("K3h", objAP_Topogarphy_SubReport.K3_H.ToString("N2"));
            ReportParameter K2Label = new ReportParameter("K2Label", objAP_Topogarphy_SubReport.K2Label);

            // These fixed labels set the topography section heading to K3, pass "Yes" for hiding
            // the K2 label and set the Z/Lh column title.
            ReportParameter heading = new ReportParameter("heading", "K3");
            ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter zlhLabel = new ReportParameter("zlhLabel", "Z/Lh");
            // Job information fills the report header; each value is converted with ToString()
            // without a format.
            WindAnalysis.Report.JobInformation.JobInformation objJobInformation = new WindAnalysis.Report.JobInformation.JobInformation();
            ReportParameter companyNameReportParam = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
            ReportParameter projectReportParam = new ReportParameter("project", objJobInformation.Project.ToString());
            ReportParameter subjectReportParam = new ReportParameter("subject", objJobInformation.Subject.ToString());
            ReportParameter locationReportParam = new ReportParameter("location", objJobInformation.Location.ToString());
            ReportParameter fileReportParam = new ReportParameter("file", objJobInformation.File.ToString());
            ReportParameter dateReportParam = new ReportParameter("date", objJobInformation.Date.ToString());
            ReportParameter engReportParam = new ReportParameter("eng", objJobInformation.Engg.ToString());
            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            // The equation text printed in the report, showing that pressure is built from qz, G
            // and Cn.
            ReportParameter equationReportParam = new ReportParameter("equation", "= qz.G.Cn");
            // Formatted to two decimals with a degree suffix, e.g. 15 becomes "15.00 deg.".
            ReportParameter roofAngle = new ReportParameter("roofAngle", RoofAngle.ToString("N2") + " deg.");

            // All parameters go to the report in one call; a parameter that is built but left out
            // of this array is never sent.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                expCategory,exposureCategoryConstant,alpha,zg,basicWindSpeed,
           category,impFactor,meanRoofHeight,airDensity,constant,kh,kd,qh,meanSeaLevel,kzth,topography,unitLabel,
           Gf,Width,Depth,NaturalFrequency,DampingRatio,NaturalFrequency_Page3,DampingRatio_Page3,zmin,E,l,c,bNeg,alphaNeg,bCarrot,alphaCarrot,z,lz1,lz2,q,vz,n1,rn,nh,nb,nl,rh,rb,rL,r,gPeakFactor,gq,gv,gr,g,GustFactorEq,
              Lh,H,Hlh,K1,X,Xlh,K2,Zlh,K3h,K2Label, equalTo, 
              companyNameReportParam,projectReportParam,subjectReportParam,locationReportParam,fileReportParam,dateReportParam,engReportParam,
              roofAngle,Page4_Param1,Page4_Param2,Page4_Param3,heading,hideK2Label,zlhLabel,equationReportParam
       
});

            // The handler is called when the viewer processes a subreport, and it reads the two
            // list fields at that time rather than now.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // The lists are filled after subscribing but before this method returns, so they are
            // ready by the time the handler runs; a failure leaves the field null.
            objFig618D_B_SubReport_ClearFlow_Fields = GetFig618D_B_SubReport_ClearFlow_Fields();
            objFig618D_B_SubReport_ObstructedFlow_Fields = GetFig618D_B_SubReport_ObstructedFlow_Fields();
        }
        #endregion

        /// <summary>
        /// Matches the subreport by a substring of its path; any other subreport gets no data
        /// sources from this handler.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            #region Fig618D_B_Page4 sub report
            if (e.ReportPath.Contains("Fig618D_B_Page4"))
            {
                // The data source names "ClearFlow" and "ObstructedFlow" must match the dataset
                // names in the page-4 subreport.
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig618D_B_SubReport_ClearFlow_Fields));
                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig618D_B_SubReport_ObstructedFlow_Fields));
            }
            #endregion

        }

        /// <summary>
        /// Builds six clear-flow rows, one for each wind-edge range paired with load case A and B,
        /// each with its own Cn and computed pressure.
        /// </summary>
        private List<Fig618D_B_SubReport_ClearFlow_Fields> GetFig618D_B_SubReport_ClearFlow_Fields()
        {
            try
            {
                // The three lists are parallel: index i across them describes one row, with ranges
                // in pairs (A then B) for <= h, >h to <=2h, and >2h.
                List<string> arrWindEdge = new List<string> { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };
                List<string> arrLoadCase = new List<string> { "A", "B", "A", "B", "A", "B" };
                // Clear-flow Cn per row; for example, row 0 is distance <= h, case A, Cn -0.8.
                List<float> arrCn = new List<float> { -0.8F, 0.8F, -0.6F, 0.5F, -0.3F, 0.3F };
                List<Fig618D_B_SubReport_ClearFlow_Fields> _arrDataCollection = new List<Fig618D_B_SubReport_ClearFlow_Fields>();
                Fig618D_B_Report_Parameters objFig618D_B_Report_Parameters = new Fig618D_B_Report_Parameters();
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                DetailGustFactor objDetailGustFactor = new DetailGustFactor();
                string _p = string.Empty;
                // The unrounded numeric qh drives the pressure calculation, while _qh is the
                // two-decimal display string placed in each row.
                float qh = WAnalysis.GlobalData._GlobalReportAP.Qh;
                float G = objDetailGustFactor.G;
                string _qh = objFig618D_B_Report_Parameters.qh;
                string _kd = objFig618D_B_Report_Parameters.Kd;
                string _kzt = objFig618D_B_Report_Parameters.Kzth;
                string _kh = objFig618D_B_Report_Parameters.Kh;
                // K3 at height is rounded to two decimals once and repeated in every row.
                string k3_H = objAP_Topogarphy_SubReport.K3_H.ToString("N2");
                // Gamma is sized from the wind-edge count, while the loop below runs over the
                // load-case count; both are six, and any mismatch would throw and return null.
                List<string> arrGamma = GetGamma(arrWindEdge.Count);

                for (int i = 0; i < arrLoadCase.Count; i++)
                {
                    // Pressure is qh times G times Cn, optionally floored by GetP; e.g. qh 20, G
                    // 0.85, Cn -0.8 gives -13.60 when no floor applies.
                    _p = GetP(qh, G, arrCn[i]);
                    // The row's Kz column receives the Kh string, and Cn is shown to two decimals.
                    _arrDataCollection.Add(new Fig618D_B_SubReport_ClearFlow_Fields(arrWindEdge[i], arrLoadCase[i], arrGamma[i], _kh, k3_H, _kzt, _kd, _qh, arrCn[i].ToString("N2"), _p));
                }
                return _arrDataCollection;
            }
            catch
            {
                // Any exception while building the rows yields null instead of a partial list.
                return null;
            }
        }
        /// <summary>
        /// Same row layout as the clear-flow builder, with obstructed-flow Cn values; it reads the
        /// same global inputs on its own.
        /// </summary>
        private List<Fig618D_B_SubReport_ObstructedFlow_Fields> GetFig618D_B_SubReport_ObstructedFlow_Fields()
        {
            try
            {
                List<string> arrWindEdge = new List<string> { "<= h", "<= h", ">h, <=2h", ">h, <=2h", ">2h", ">2h" };
                List<string> arrLoadCase = new List<string> { "A", "B", "A", "B", "A", "B" };
                List<string> arrGamma = GetGamma(arrWindEdge.Count);

                // Obstructed-flow Cn per row; for example, row 0 is distance <= h, case A, Cn
                // -1.2.
                List<float> arrCn = new List<float> { -1.2F, 0.5F, -0.9F, 0.5F, -0.6F, 0.3F };
                List<Fig618D_B_SubReport_ObstructedFlow_Fields> _arrDataCollection = new List<Fig618D_B_SubReport_ObstructedFlow_Fields>();
                Fig618D_B_Report_Parameters objFig618D_B_Report_Parameters = new Fig618D_B_Report_Parameters();
                AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new AP_Topogarphy_SubReport();
                DetailGustFactor objDetailGustFactor = new DetailGustFactor();
                string _p = string.Empty;
                float qh = WAnalysis.GlobalData._GlobalReportAP.Qh;
                float G = objDetailGustFactor.G;
                string _qh = objFig618D_B_Report_Parameters.qh;
                string _kd = objFig618D_B_Report_Parameters.Kd;
                string _kzt = objFig618D_B_Report_Parameters.Kzth;
                string _kh = objFig618D_B_Report_Parameters.Kh;
                string k3_H = objAP_Topogarphy_SubReport.K3_H.ToString("N2");

                // Loops once per load case, taking element i from each parallel list, so every
                // list must hold at least six entries.
                for (int i = 0; i < arrLoadCase.Count; i++)
                {
                    _p = GetP(qh, G, arrCn[i]);
                    _arrDataCollection.Add(new Fig618D_B_SubReport_ObstructedFlow_Fields(arrWindEdge[i], arrLoadCase[i], arrGamma[i], _kh, k3_H, _kzt, _kd, _qh, arrCn[i].ToString("N2"), _p));
                }
                return _arrDataCollection;
            }
            catch
            {
                // On any exception the caller stores null, and the handler then passes that null
                // to the data source.
                return null;
            }
        }


        /// <summary>
        /// Parses the roof-angle text box into RoofAngle; it has no error handling of its own.
        /// </summary>
        private void CalculateFieldsValue()
        {
            RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F618_txtRoofAngle.Text);
        }


        /// <summary>
        /// Returns the pressure qh times G times Cn as a two-decimal string, with an optional
        /// minimum-magnitude floor; it returns an empty string if reading the globals throws.
        /// </summary>
        private String GetP(float qh, float G, float Cn)
        {
            string _p = string.Empty;
            try
            {
                // The floor magnitude comes from global report settings and applies symmetrically
                // to positive and negative pressures.
                float minWindPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
                // Picks the floor with the product's sign; a zero product is not below zero, so it
                // gets +minWindPressure.
                float pressureWithBoundStrtg = qh * G * Cn < 0 ? -minWindPressure : minWindPressure;
                // Only products inside the band from minus to plus the floor are replaced; e.g.
                // with floor 16, -13.6 becomes -16 while -20 stays -20.
                float verify_ = qh * G * Cn >= -minWindPressure && qh * G * Cn <= minWindPressure ? pressureWithBoundStrtg : qh * G * Cn;
                // The floor applies only when UseMinWindPressure equals 1; any other value returns
                // the raw product.
                float cn_ = WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? verify_ : qh * G * Cn;
                return _p = cn_.ToString("N2");
            }
            catch
            {
                return _p;
            }
        }

        /// <summary>
        /// Returns arrLength copies of the same gamma angle: "0" when the note checkbox is checked,
        /// otherwise "90".
        /// </summary>
        private List<string> GetGamma(int arrLength)
        {
            List<string> _list = new List<string>();
            try
            {
                for (int i = 0; i < arrLength; i++)
                {
                    // The checkbox is read on every iteration, but the value is the same each time
                    // within one call.
                    _list.Add(WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true ? "0" : "90");
                }
                return _list;
            }
            catch
            {
                // An exception yields null, which makes the callers' gamma indexing throw and
                // their own catch return null.
                return null;
            }
        }
        #region Global Variable Declaration Segment
        /// <summary>
        /// Two 7x3 coefficient tables, zone 1 then zone 2; the first column steps from 0 to 45 by
        /// 7.5 and the next two hold the A and B values.
        /// </summary>
        private float[][,] _arrClearFlow = 
         {
            //Figure 6-18D Zone 1 (Clear Flow)
             new float[,]
                 {   //A            B
                     {0,     1.2F,    0.3F},
                     {7.5F,  -1.1F,   0.3F},
                     {15,    -1.1F,   0.4F},
                     {22.5F, -1.1F, -0.1F},
                     {30,    -1.3F,   -0.3F},
                     {37.5F, -1.3F,   -0.6F},
                     {45,    -1.1F,   -0.9F}
                 },
                 //Figure 6-18D Zone 2 (Clear Flow)
             new float[,]
                 {   //A            B
                     {0,  -1.1F,   -0.1F},
                     {7.5F,  -0.2F,    1.2F},
                     {15,     0.1F,     1.1F},
                     {22.5F,   -0.1F,    0.8F},
                     {30,     -0.1F,    0.9F},
                     {37.5F,     0.2F,     0.6F},
                     {45,    0.3F,    0.5F}
                 }
         };
        /// <summary>
        /// Same layout as the clear-flow table, with obstructed-flow values for zones 1 and 2.
        /// </summary>
        private float[][,] _arrObstructedFlow = 
         {
            //Figure 6-18D Zone 1 (Obstructed Flow)
             new float[,]
                 {   //A            B
                     {0,     -0.5F,    -1.2F},
                     {7.5F,  -1.6F,   -0.5F},
                     {15,    -1.2F,   -0.5F},
                     {22.5F, -1.2F,   -0.6F},
                     {30,    -1.4F,   -0.4F},
                     {37.5F, -1.4F,   -0.3F},
                     {45,    -1.2F,   -0.3F}
                 },
                 //Figure 6-18D Zone 2 (Obstructed Flow)
             new float[,]
                 {   //A            B
                     {0,  -1.1F,   -0.6F},
                     {7.5F,  -0.9F,   -0.8F},
                     {15,     -0.6F,  -0.8F},
                     {22.5F,  -0.8F,  -0.8F},
                     {30,     -0.2F,  -0.5F},
                     {37.5F,     -0.3F,  -0.4F},
                     {45,    -0.3F,   -0.4F}
                 }
         };
        /// <summary>
        /// Starts as an empty list, then GetReportData replaces it with the built rows, or with
        /// null if building failed.
        /// </summary>
        private List<Fig618D_B_SubReport_ClearFlow_Fields> objFig618D_B_SubReport_ClearFlow_Fields = new List<Fig618D_B_SubReport_ClearFlow_Fields>();
        /// <summary>
        /// Same lifecycle as the clear-flow list; the handler hands it out as the "ObstructedFlow"
        /// data source.
        /// </summary>
        private List<Fig618D_B_SubReport_ObstructedFlow_Fields> objFig618D_B_SubReport_ObstructedFlow_Fields = new List<Fig618D_B_SubReport_ObstructedFlow_Fields>();


        #endregion
    }
    /// <summary>
    ///  Fig618D_B Report Parameters
    /// </summary>
    class Fig618D_B_Report_Parameters
    {
        /// <summary>
        /// Like every property here, it reads global data on each access, so values reflect the
        /// state at the moment the parameter is built; lengths get two decimals and "   ft".
        /// </summary>
        public string MeanSeaLevel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }
        public string AirDensity
        {
            get
            {
                // Air density is shown to four decimals with its unit.
                return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }
        public string Constant
        {
            get
            {
                // The constant gets five decimals, more than any other value here.
                return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }
        public string Category
        {
            get
            {
                // Category and the exposure and topography values use plain ToString(), with no
                // numeric formatting.
                return WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }
        public string ImportanceFactor
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }
        public string ExposureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }
        public string ExposureCategoryConstant
        {
            get
            {
                // Looks up the exposure constant by passing the exposure category's string form
                // back to the global report object.
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }
        public string Alpha
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }
        public string Zg
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }
        public string BasicWindSpeed
        {
            get
            {
                // Basic wind speed is shown to two decimals with "mph".
                return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }
        public string MeanRoofHeight
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }
        public string Kh
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }
        public string Topography
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }
        public string Kzth
        {
            get
            {
                // Kzt at height, like Kh and Kd, is rounded to two decimals; the row builders
                // reuse these strings unchanged.
                return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }
        public string Kd
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }
        public string qh
        {
            get
            {
                // Display form of qh; GetP instead reads the unrounded Qh directly for its
                // arithmetic.
                return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }
        public string UnitLabel
        {
            get
            {
                // The only property that reads _GlobalReport instead of _GlobalReportAP; it
                // supplies the pressure unit label.
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }
    }
    /// <summary>
    /// Properties for loading values to Fig618D_B_SubReport_ClearFlow
    /// </summary>
    public class Fig618D_B_SubReport_ClearFlow_Fields
    {
        /// <summary>
        /// Each field defaults to an empty string and is set once in the constructor.
        /// </summary>
        string _windEdge = string.Empty;
        string _loadcase = string.Empty;
        string _gamma =string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        /// <summary>
        /// Stores one clear-flow row as ready-to-display strings; the Kz argument carries the Kh
        /// value from the builders.
        /// </summary>
        public Fig618D_B_SubReport_ClearFlow_Fields(string WindEdge, string LoadCase, string Gamma, string Kz , string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _windEdge = WindEdge;
            _loadcase = LoadCase;
            _gamma = Gamma;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }
        /// <summary>
        /// All properties are get-only, so a row cannot change after construction and the report
        /// only reads it.
        /// </summary>
        public string WindEdge
        {
            get
            {
                return _windEdge;
            }
        }
        public string LoadCase
        {
            get
            {
                return _loadcase;
            }
        }
        public string Gamma
        {
            get
            {
                return _gamma;
            }
        }
        public string Kz
        {
            get
            {
                return _kz;
            }
        }
        public string K3
        {
            get
            {
                return _k3;
            }
        }
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }
        public string Kd
        {
            get
            {
                return _kd;
            }
        }
        public string qh
        {
            get
            {
                return _qh;
            }
        }
        public string Cn
        {
            get
            {
                return _cn;
            }
        }
        /// <summary>
        /// Holds the pressure string from GetP, which is empty if GetP hit an exception.
        /// </summary>
        public string p
        {
            get
            {
                return _p;
            }
        }
    }

    /// <summary>
    /// Properties for loading values to Fig618D_B_SubReport_ObstructedFlow
    /// </summary>
    public class Fig618D_B_SubReport_ObstructedFlow_Fields
    {
        /// <summary>
        /// Same field set as the clear-flow row, defaulting to empty strings.
        /// </summary>
        string _windEdge = string.Empty;
        string _loadcase = string.Empty;
        string _gamma = string.Empty;
        string _kz = string.Empty;
        string _k3 = string.Empty;
        string _kzt = string.Empty;
        string _kd = string.Empty;
        string _qh = string.Empty;
        string _cn = string.Empty;
        string _p = string.Empty;

        /// <summary>
        /// Same constructor shape as the clear-flow row; it is a separate type so the
        /// obstructed-flow data source has its own row class.
        /// </summary>
        public Fig618D_B_SubReport_ObstructedFlow_Fields(string WindEdge, string LoadCase, string Gamma, string Kz, string K3, string Kzt, string Kd, string qh, string Cn, string p)
        {
            _windEdge = WindEdge;
            _loadcase = LoadCase;
            _gamma = Gamma;
            _kz = Kz;
            _k3 = K3;
            _kzt = Kzt;
            _kd = Kd;
            _qh = qh;
            _cn = Cn;
            _p = p;
        }
        /// <summary>
        /// Get-only properties, matching the clear-flow row member for member.
        /// </summary>
        public string WindEdge
        {
            get
            {
                return _windEdge;
            }
        }
        public string LoadCase
        {
            get
            {
                return _loadcase;
            }
        }
        public string Gamma
        {
            get
            {
                return _gamma;
            }
        }
        public string Kz
        {
            get
            {
                return _kz;
            }
        }
        public string K3
        {
            get
            {
                return _k3;
            }
        }
        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }
        public string Kd
        {
            get
            {
                return _kd;
            }
        }
        public string qh
        {
            get
            {
                return _qh;
            }
        }
        public string Cn
        {
            get
            {
                return _cn;
            }
        }
        /// <summary>
        /// Holds the pressure string for the obstructed-flow row, empty if GetP failed.
        /// </summary>
        public string p
        {
            get
            {
                return _p;
            }
        }
    }
}
