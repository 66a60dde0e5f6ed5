/*
 * Builds a wind-load report with one overall case row (A&B) and one row per region, each carrying
 * a force coefficient, a pressure and a force. GetReportData reads the gust-effect choice from a
 * radio group, sets G_Factor, builds both row lists into fields, then loads the matching RDLC and
 * passes title, topography, geometry and gust parameters. Its SubreportProcessing handler later
 * hands the two lists to the page-1 subreport. The overall Cf comes from a chain, GetCfC13 calling
 * down to GetCfC1, that interpolates by clearance ratio within each table of _arrCaseAB and then
 * blends neighbouring tables by aspect ratio.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.WAnalysis;
using System.Windows.Forms;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;

namespace WindAnalysis.Report.Fig29_4_1
{
    /// <summary>
    /// An instance keeps state between calls. G_Factor and Force_Total are written while the row
    /// lists are built, and both coefficient tables are changed in place: GetCfC12 changes
    /// _arrCaseAB and GetRegionCf changes _arrRegion. Values left by one report are therefore still
    /// there when the same instance builds the next one. The report data reaches the viewer in two
    /// ways: parameters are set directly in GetReportData, and the row lists are handed over later
    /// through the SubreportProcessing event.
    /// </summary>
    class Fig29_4_1 : IReport
    {
        /// <summary>
        /// Rows for the overall case table. GetReportData fills this, and
        /// LocalReport_SubreportProcessing hands it to the subreport each time it is processed.
        /// </summary>
        List<Fig29_4_1_Case> objFig29_4_1Case;
        /// <summary>
        /// Rows for the region table, one per label returned by GetRegion. GetReportData sets this
        /// field and the subreport handler reads it under the data source name Fig29_4_1A_Region.
        /// It is null when GetFig29_4_1_Region caught an error while building.
        /// </summary>
        List<Fig29_4_1_Region> objFig29_4_1Region;
        /// <summary>
        /// Gust-effect factor. It must be set before either row list is built, because GetP, GetF
        /// and GetRegionP multiply every pressure by it. If the lists were built first, they would
        /// use 0 on a fresh instance or the previous report's factor on a reused one.
        /// </summary>
        float G_Factor;
        /// <summary>
        /// Sum of the forces of the listed regions. GetFig29_4_1_Region resets it to 0 and adds to
        /// it. GetReportData formats it as the Total parameter, so that parameter has to be made
        /// after the region list is built.
        /// </summary>
        float Force_Total;
        /// <summary>
        /// Thirteen tables of eight rows, one per aspect-ratio bracket. GetCfC1 reads table 0,
        /// GetCfC2 reads table 1, and so on up to GetCfC13, which reads table 12. Column 0 holds
        /// the clearance-ratio keys 1, 0.9, 0.7, 0.5, 0.3, 0.2, 0.16 and 0 in every table, and
        /// column 1 holds the coefficient for that key. GetCfC12 rewrites table 11 at zero-based
        /// rows 3, 5, 6 and 7, so the listed values in those rows last only until that method first
        /// runs.
        /// </summary>
        float[][,] _arrCaseAB = new float[][,]
        {
            new float[,]{
                        {1f,1.8f},
                        {0.9f,1.85f},
                        {0.7f,1.9f},
                        {0.5f,1.95f},
                        {0.3f,1.95f},
                        {0.2f,1.95f},
                        {0.16f,1.95f},
                        {0f,1.95f}},
            new float[,]{
                        {1f,1.7f},
                        {0.9f,1.75f},
                        {0.7f,1.85f},
                        {0.5f,1.85f},
                        {0.3f,1.9f},
                        {0.2f,1.9f},
                        {0.16f,1.9f},
                        {0f,1.9f}},
            new float[,]{
                        {1f,1.65f},
                        {0.9f,1.7f},
                        {0.7f,1.75f},
                        {0.5f,1.8f},
                        {0.3f,1.85f},
                        {0.2f,1.85f},
                        {0.16f,1.85f},
                        {0f,1.85f}},            
            new float[,]{
                        {1f,1.55f},
                        {0.9f,1.6f},
                        {0.7f,1.7f},
                        {0.5f,1.75f},
                        {0.3f,1.80f},
                        {0.2f,1.8f},
                        {0.16f,1.85f},
                        {0f,1.85f}},
            new float[,]{
                        {1f,1.45f},
                        {0.9f,1.55f},
                        {0.7f,1.65f},
                        {0.5f,1.75f},
                        {0.3f,1.80f},
                        {0.2f,1.80f},
                        {0.16f,1.80f},
                        {0f,1.80f}},            
            new float[,]{
                        {1f,1.4f},
                        {0.9f,1.5f},
                        {0.7f,1.6f},
                        {0.5f,1.7f},
                        {0.3f,1.8f},
                        {0.2f,1.8f},
                        {0.16f,1.8f},
                        {0f,1.8f}},   
            new float[,]{
                        {1f,1.35f},
                        {0.9f,1.45f},
                        {0.7f,1.6f},
                        {0.5f,1.7f},
                        {0.3f,1.8f},
                        {0.2f,1.8f},
                        {0.16f,1.85f},
                        {0f,1.85f}},               
            new float[,]{
                        {1f,1.35f},
                        {0.9f,1.45f},
                        {0.7f,1.55f},
                        {0.5f,1.7f},
                        {0.3f,1.8f},
                        {0.2f,1.8f},
                        {0.16f,1.85f},
                        {0f,1.85f}},   
            new float[,]{
                        {1f,1.3f},
                        {0.9f,1.4f},
                        {0.7f,1.55f},
                        {0.5f,1.7f},
                        {0.3f,1.8f},
                        {0.2f,1.85f},
                        {0.16f,1.85f},
                        {0f,1.85f}},
            new float[,]{
                        {1f,1.3f},
                        {0.9f,1.4f},
                        {0.7f,1.55f},
                        {0.5f,1.7f},
                        {0.3f,1.85f},
                        {0.2f,1.9f},
                        {0.16f,1.9f},
                        {0f,1.9f}},
            new float[,]{
                        {1f,1.3f},
                        {0.9f,1.4f},
                        {0.7f,1.55f},
                        {0.5f,1.7f},
                        {0.3f,1.85f},
                        {0.2f,1.9f},
                        {0.16f,1.9f},
                        {0f,1.9f}},            
            new float[,]{
                        {1f,1.3f},
                        {0.9f,1.4f},
                        {0.7f,1.55f},
                        {0.5f,1.613f},
                        {0.3f,1.85f},
                        {0.2f,1.813f},
                        {0.16f,1.813f},
                        {0f,1.813f}},            
            new float[,]{
                        {1f,1.3f},
                        {0.9f,1.4f},
                        {0.7f,1.55f},
                        {0.5f,1.75f},
                        {0.3f,1.85f},
                        {0.2f,1.95f},
                        {0.16f,1.95f},
                        {0f,1.95f}}            
        };
        /// <summary>
        /// Seven tables, one per region in the order GetRegion lists them. Each has eleven rows
        /// keyed in column 0 by aspect ratios 2 to 45, with the coefficient in column 1. Zeros
        /// appear only at keys at or below the aspect ratio where GetRegion starts listing that
        /// region. GetRegionCf overwrites table 0 at rows 3 to 10 (keys 5 to 45) on every call
        /// before reading it, so those entries come from that method, not from this initializer.
        /// </summary>
        float[][,] _arrRegion = new float[][,]
        {
            new float[,]{
                        {2f,2.25f},
                        {3f,2.6f},
                        {4f,2.9f},
                        {5f,2.6571f},
                        {6f,2.829f},
                        {7f,2.914f},
                        {8f,3.043f},
                        {9f,3.129f},
                        {10f,3.214f},
                        {13f,3.429f},
                        {45f,3.686f}
            },
            new float[,]{
                        {2f,1.5f},
                        {3f,1.7f},
                        {4f,1.9f},
                        {5f,2f},
                        {6f,2.15f},
                        {7f,2.25f},
                        {8f,2.3f},
                        {9f,2.35f},
                        {10f,2.45f},
                        {13f,2.6f},
                        {45f,2.55f}},
            new float[,]{
                        {2f,0f},
                        {3f,1.15f},
                        {4f,1.3f},
                        {5f,1.45f},
                        {6f,1.55f},
                        {7f,1.65f},
                        {8f,1.7f},
                        {9f,1.75f},
                        {10f,1.85f},
                        {13f,2f},
                        {45f,1.95f}},
            new float[,]{
                        {2f,0f},
                        {3f,0f},
                        {4f,1.1f},
                        {5f,1.05f},
                        {6f,1.05f},
                        {7f,1.05f},
                        {8f,1.05f},
                        {9f,1.0f},
                        {10f,.95f},
                        {13f,1.5f},
                        {45f,1.85f}},
            new float[,]{
                        {2f,0f},
                        {3f,0f},
                        {4f,1.1f},
                        {5f,1.05f},
                        {6f,1.05f},
                        {7f,1.05f},
                        {8f,1.05f},
                        {9f,1.0f},
                        {10f,.95f},
                        {13f,1.35f},
                        {45f,1.85f}},
            new float[,]{
                        {2f,0f},
                        {3f,0f},
                        {4f,1.1f},
                        {5f,1.05f},
                        {6f,1.05f},
                        {7f,1.05f},
                        {8f,1.05f},
                        {9f,1.0f},
                        {10f,.95f},
                        {13f,.9f},
                        {45f,1.1f}},
            new float[,]{
                        {2f,0f},
                        {3f,0f},
                        {4f,0f},
                        {5f,0f},
                        {6f,0f},
                        {7f,0f},
                        {8f,0f},
                        {9f,0f},
                        {10f,0f},
                        {13f,.55f},
                        {45f,0.55f}}
        };

        /// <summary>
        /// Loads one of three report definitions into the viewer's LocalReport and sets its
        /// parameters. The steps run in a fixed order: job and figure values are read, then each
        /// gust branch sets G_Factor and builds the case and region lists (both read G_Factor).
        /// Next it formats Total from Force_Total, which the region build sets, assigns the RDLC
        /// resource, and only then calls SetParameters. An index outside 0 to 2 goes to default: no
        /// definition is loaded and no parameters are set, but the subreport handler is still
        /// attached.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                // Title-block values shared by all three layouts. Every branch includes these
                // seven parameters in its SetParameters array, each turned to a string with
                // ToString and no format.
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                Microsoft.Reporting.WinForms.ReportParameter parCompanyName = new Microsoft.Reporting.WinForms.ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parProject = new Microsoft.Reporting.WinForms.ReportParameter("project", objJobInformation.Project.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parSubject = new Microsoft.Reporting.WinForms.ReportParameter("subject", objJobInformation.Subject.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parLocation = new Microsoft.Reporting.WinForms.ReportParameter("location", objJobInformation.Location.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parFile = new Microsoft.Reporting.WinForms.ReportParameter("file", objJobInformation.File.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parDate = new Microsoft.Reporting.WinForms.ReportParameter("date", objJobInformation.Date.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parEng = new Microsoft.Reporting.WinForms.ReportParameter("eng", objJobInformation.Engg.ToString());

                //Parameters
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                // Topography values come from a new AP_Topogarphy_SubReport. Lengths (Lh, H, X)
                // are formatted N2 with " ft" added. Ratios and factors (H_Lh, K1, X_Lh, K2Value,
                // Z_Lh, K3_H) are formatted N2 alone, and K2Label is passed as text.
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                // These parameter objects are reused in all three branches' arrays. SetParameters
                // matches parameters to the loaded definition by name, so every name sent must be
                // declared in each RDLC that receives it.
                Microsoft.Reporting.WinForms.ReportParameter parExpCategory = new Microsoft.Reporting.WinForms.ReportParameter("expCategory", objFig29_4_1_Parameters.ExposureCategory.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parAlpha = new Microsoft.Reporting.WinForms.ReportParameter("alpha", objFig29_4_1_Parameters.Alpha.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parZg = new Microsoft.Reporting.WinForms.ReportParameter("zg", objFig29_4_1_Parameters.Zg.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parBasicWindSpeed = new Microsoft.Reporting.WinForms.ReportParameter("basicWindSpeed", objFig29_4_1_Parameters.BasicWindSpeed.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parCategory = new Microsoft.Reporting.WinForms.ReportParameter("category", objFig29_4_1_Parameters.Category.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parAirDensity = new Microsoft.Reporting.WinForms.ReportParameter("airDensity", objFig29_4_1_Parameters.AirDensity.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parConstant = new Microsoft.Reporting.WinForms.ReportParameter("constant", objFig29_4_1_Parameters.Constant.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parKh = new Microsoft.Reporting.WinForms.ReportParameter("kh", objFig29_4_1_Parameters.Kh.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parKd = new Microsoft.Reporting.WinForms.ReportParameter("kd", objFig29_4_1_Parameters.Kd.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parQh = new Microsoft.Reporting.WinForms.ReportParameter("qh", objFig29_4_1_Parameters.qh.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parMeanSeaLevel = new Microsoft.Reporting.WinForms.ReportParameter("meanSeaLevel", objFig29_4_1_Parameters.MeanSeaLevel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parKzth = new Microsoft.Reporting.WinForms.ReportParameter("kzth", objFig29_4_1_Parameters.Kzth.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parTopography = new Microsoft.Reporting.WinForms.ReportParameter("topography", objFig29_4_1_Parameters.Topography.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parUnitLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitLabel", objFig29_4_1_Parameters.UnitLabel.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parLh = new Microsoft.Reporting.WinForms.ReportParameter("lh", objTopogarphy_SubReport.Lh.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter parH = new Microsoft.Reporting.WinForms.ReportParameter("h", objTopogarphy_SubReport.H.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter parH_Lh = new Microsoft.Reporting.WinForms.ReportParameter("h_lh", objTopogarphy_SubReport.H_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parK1 = new Microsoft.Reporting.WinForms.ReportParameter("k1", objTopogarphy_SubReport.K1.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parX = new Microsoft.Reporting.WinForms.ReportParameter("x", objTopogarphy_SubReport.X.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter parX_Lh = new Microsoft.Reporting.WinForms.ReportParameter("x_lh", objTopogarphy_SubReport.X_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parK2Value = new Microsoft.Reporting.WinForms.ReportParameter("k2Value", objTopogarphy_SubReport.K2Value.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parK2Label = new Microsoft.Reporting.WinForms.ReportParameter("k2Label", objTopogarphy_SubReport.K2Label.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parZ_Lh = new Microsoft.Reporting.WinForms.ReportParameter("z_lh", objTopogarphy_SubReport.Z_Lh.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parK3_H = new Microsoft.Reporting.WinForms.ReportParameter("k3_h", objTopogarphy_SubReport.K3_H.ToString("N2"));
                // Fixed strings, not inputs: "K3" goes out as the heading and "Yes" for both
                // hideK2Label and hideZLh, whatever the topography object holds.
                Microsoft.Reporting.WinForms.ReportParameter parHeading = new Microsoft.Reporting.WinForms.ReportParameter("heading", "K3");
                Microsoft.Reporting.WinForms.ReportParameter parhideK2Label = new Microsoft.Reporting.WinForms.ReportParameter("hideK2Label", "Yes");
                Microsoft.Reporting.WinForms.ReportParameter parhideZLh = new Microsoft.Reporting.WinForms.ReportParameter("hideZLh", "Yes");
                
                Microsoft.Reporting.WinForms.ReportParameter parequalTo = new Microsoft.Reporting.WinForms.ReportParameter("equalTo", "=");
                // The equation labels are printed as text only. The numbers beside them come from
                // GetP, which computes qz × G_Factor × Cf, and GetF, which computes p × HD × VD
                // scaled by the unit values.
                Microsoft.Reporting.WinForms.ReportParameter parequation1 = new Microsoft.Reporting.WinForms.ReportParameter("equation1", "= qh G Cf");
                Microsoft.Reporting.WinForms.ReportParameter parequation2 = new Microsoft.Reporting.WinForms.ReportParameter("equation2", "= p As");
                //page 2
                Microsoft.Reporting.WinForms.ReportParameter parhorizontalDimension = new Microsoft.Reporting.WinForms.ReportParameter("horizontalDimension", objFig29_4_1_Parameters.HorizontalDimension.ToString("N2") + " ft");
                // Geometry for the second page. GetFig29_4_1_Case and GetFig29_4_1_Region read
                // these same Fig29_4_1_Parameters properties again from their own new instances,
                // rather than taking them from here.
                Microsoft.Reporting.WinForms.ReportParameter parheightToTop = new Microsoft.Reporting.WinForms.ReportParameter("heightToTop", objFig29_4_1_Parameters.HeightToTop.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter parverticalDimension = new Microsoft.Reporting.WinForms.ReportParameter("verticalDimension", objFig29_4_1_Parameters.VerticalDimension.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter parratioOfSolidArea = new Microsoft.Reporting.WinForms.ReportParameter("ratioOfSolidArea", objFig29_4_1_Parameters.RatioOfSolidArea.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parhorDimensionReturnCorner = new Microsoft.Reporting.WinForms.ReportParameter("horizontalDimensionReturnCorner", objFig29_4_1_Parameters.HorizontalDimensionReturnCorner.ToString("N2") + " ft");
                Microsoft.Reporting.WinForms.ReportParameter paraspectRatio = new Microsoft.Reporting.WinForms.ReportParameter("aspectRatio", objFig29_4_1_Parameters.AspectRatio.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter parclearanceRatio = new Microsoft.Reporting.WinForms.ReportParameter("clearanceRatio", objFig29_4_1_Parameters.ClearanceRatio.ToString("N2"));
                Microsoft.Reporting.WinForms.ReportParameter pardepthRatio = new Microsoft.Reporting.WinForms.ReportParameter("depthRatio", objFig29_4_1_Parameters.DepthRatio.ToString("N2"));
                // CategoryConstant and UnitForceLabel go through plain ToString, while the
                // dimension and ratio values above are formatted N2.
                Microsoft.Reporting.WinForms.ReportParameter parCatConstant = new Microsoft.Reporting.WinForms.ReportParameter("catConstant", objFig29_4_1_Parameters.CategoryConstant.ToString());
                Microsoft.Reporting.WinForms.ReportParameter parunitForceLabel = new Microsoft.Reporting.WinForms.ReportParameter("unitForceLabel", objFig29_4_1_Parameters.UnitForceLabel.ToString());

                // The selected radio index decides four things: the G value, the RDLC file, which
                // gust-detail parameters are sent, and, through G_Factor, every pressure and force
                // in the two lists. Only 0, 1 and 2 are handled.
                Int32 _selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);
                switch (_selIndex)
                {
                    case 0: //Simplified 
                        {
                            // The simplified method uses a fixed G of 0.85, shown with three
                            // decimals as "0.850". It is assigned to the field before the lists
                            // are built, because the list builders read it.
                            G_Factor = 0.85f;
                            Microsoft.Reporting.WinForms.ReportParameter parG = new Microsoft.Reporting.WinForms.ReportParameter("G", G_Factor.ToString("N3"));
                            //Create DataSource for Rectangular Cases Main Data
                            objFig29_4_1Case = GetFig29_4_1_Case();
                            //Create DataSource for Regions main Data
                            objFig29_4_1Region = GetFig29_4_1_Region();
                            // This parameter is made after GetFig29_4_1_Region because that call
                            // resets and fills Force_Total. Made earlier, it would show 0 or the
                            // previous report's total.
                            Microsoft.Reporting.WinForms.ReportParameter parTotal = new Microsoft.Reporting.WinForms.ReportParameter("Total", Force_Total.ToString("N2"));

                            //2nd Step => Apply the RDLC file 
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_4_1.Fig29_4_1_SimpleG.rdlc";
                            //3rd Step => Apply report parameters
                            reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                                parExpCategory,parAlpha,parZg,parBasicWindSpeed,parCategory,parAirDensity,parConstant,parKh,parKd,parQh,
                                parMeanSeaLevel,parKzth,parTopography,parUnitLabel,parLh,parH,parH_Lh,parK1,parX,parX_Lh,parK2Value,
                                parK2Label,parZ_Lh,parK3_H,
                                parCompanyName,parProject,parSubject,parLocation,parFile,parDate,parEng,
                                parequalTo,parCatConstant,
                                parhorizontalDimension,parheightToTop,parverticalDimension,parratioOfSolidArea,parhorDimensionReturnCorner,
                                paraspectRatio,parclearanceRatio,pardepthRatio,
                                parunitForceLabel,parHeading,parhideK2Label,parhideZLh,parTotal,parequation1,parequation2,parG
                            });
                        } //End of Case
                        break;
                    case 1: //GustFactor
                        {
                            // Rational gust method: G_Factor takes the G of a new GustFactor
                            // object. Its intermediate values (Zmin, E, l, C, Z, Lz1, Lz2, Q,
                            // Width, Depth) are then added to the parameter list for the RationalG
                            // layout. The lists are still built after G_Factor is assigned, as in
                            // the simplified branch.
                            GustFactor.GustFactor objGustFactor = new GustFactor.GustFactor();
                            G_Factor = objGustFactor.G;
                            Microsoft.Reporting.WinForms.ReportParameter parG = new Microsoft.Reporting.WinForms.ReportParameter("G", G_Factor.ToString("N3"));
                            //Create DataSource for Rectangular Cases Main Data
                            objFig29_4_1Case = GetFig29_4_1_Case();
                            //Create DataSource for Regions main Data
                            objFig29_4_1Region = GetFig29_4_1_Region();
                            Microsoft.Reporting.WinForms.ReportParameter parTotal = new Microsoft.Reporting.WinForms.ReportParameter("Total", Force_Total.ToString("N2"));
                            // In this branch zmin, e, t, c, z, lz1 and lz2 use plain ToString with
                            // no fixed decimals. The flexible branch formats the same values with
                            // N1 to N3. Q keeps N3 in both branches.
                            Microsoft.Reporting.WinForms.ReportParameter parZmin = new Microsoft.Reporting.WinForms.ReportParameter("zmin", objGustFactor.Zmin.ToString() + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parE = new Microsoft.Reporting.WinForms.ReportParameter("e", objGustFactor.E.ToString());
                            // The value of objGustFactor.l is sent under the name "t" here and
                            // under "l" in the flexible branch. Each name follows the parameter
                            // declared in its own RDLC.
                            Microsoft.Reporting.WinForms.ReportParameter parT = new Microsoft.Reporting.WinForms.ReportParameter("t", objGustFactor.l.ToString() + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parC = new Microsoft.Reporting.WinForms.ReportParameter("c", objGustFactor.C.ToString());
                            Microsoft.Reporting.WinForms.ReportParameter parZ = new Microsoft.Reporting.WinForms.ReportParameter("z", objGustFactor.Z.ToString() + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parLz1 = new Microsoft.Reporting.WinForms.ReportParameter("lz1", objGustFactor.Lz1.ToString());
                            Microsoft.Reporting.WinForms.ReportParameter parLz2 = new Microsoft.Reporting.WinForms.ReportParameter("lz2", objGustFactor.Lz2.ToString() + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parQ = new Microsoft.Reporting.WinForms.ReportParameter("q", objGustFactor.Q.ToString("N3"));
                            // Width and depth carry three spaces before "ft" here and one space in
                            // the flexible branch. Only the displayed text differs.
                            Microsoft.Reporting.WinForms.ReportParameter parWidth = new Microsoft.Reporting.WinForms.ReportParameter("width", objGustFactor.Width.ToString("N2") + "   ft");
                            Microsoft.Reporting.WinForms.ReportParameter parDepth = new Microsoft.Reporting.WinForms.ReportParameter("depth", objGustFactor.Depth.ToString("N2") + "   ft");

                            //2nd Step => Apply the RDLC file 
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_4_1.Fig29_4_1_RationalG.rdlc";
                            //3rd Step => Apply report parameters
                            reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                                parExpCategory,parAlpha,parZg,parBasicWindSpeed,parCategory,parAirDensity,parConstant,parKh,parKd,parQh,
                                parMeanSeaLevel,parKzth,parTopography,parUnitLabel,parLh,parH,parH_Lh,parK1,parX,parX_Lh,parK2Value,
                                parK2Label,parZ_Lh,parK3_H,
                                parCompanyName,parProject,parSubject,parLocation,parFile,parDate,parEng,
                                parequalTo,parCatConstant,
                                parhorizontalDimension,parheightToTop,parverticalDimension,parratioOfSolidArea,parhorDimensionReturnCorner,
                                paraspectRatio,parclearanceRatio,pardepthRatio,
                                parunitForceLabel,parHeading,parhideK2Label,parhideZLh,parTotal,parequation1,parequation2,
                                parG,parZmin,parE,parT,parC,parZ,parLz1,parLz2,parQ,parWidth,parDepth
                            });
                        } //End of Case
                        break;
                    case 2: //FlexibleGustFactor
                        {
                            // Flexible gust method: FlexibleGustFactor supplies G and a longer set
                            // of values, from bNeg through gr plus the two page-3 texts, for the
                            // FlexibleG layout. The order of steps is the same as in the other two
                            // branches.
                            GustFactor.FlexibleGustFactor objGustFactor = new GustFactor.FlexibleGustFactor();
                            G_Factor = objGustFactor.G;
                            Microsoft.Reporting.WinForms.ReportParameter parG = new Microsoft.Reporting.WinForms.ReportParameter("G", G_Factor.ToString("N3"));
                            //Create DataSource for Rectangular Cases Main Data
                            objFig29_4_1Case = GetFig29_4_1_Case();
                            //Create DataSource for Regions main Data
                            objFig29_4_1Region = GetFig29_4_1_Region();
                            Microsoft.Reporting.WinForms.ReportParameter parTotal = new Microsoft.Reporting.WinForms.ReportParameter("Total", Force_Total.ToString("N2"));
                            Microsoft.Reporting.WinForms.ReportParameter parZmin = new Microsoft.Reporting.WinForms.ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parE = new Microsoft.Reporting.WinForms.ReportParameter("e", objGustFactor.E.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parT = new Microsoft.Reporting.WinForms.ReportParameter("l", objGustFactor.l.ToString("N2") + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parC = new Microsoft.Reporting.WinForms.ReportParameter("c", objGustFactor.C.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parZ = new Microsoft.Reporting.WinForms.ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parLz1 = new Microsoft.Reporting.WinForms.ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parLz2 = new Microsoft.Reporting.WinForms.ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parQ = new Microsoft.Reporting.WinForms.ReportParameter("q", objGustFactor.Q.ToString("N3"));
                            // GustFactorEq, NaturalFrequency_Page3 and DampingRatio_Page3 are
                            // passed as they are, with no number formatting. Every other value in
                            // this branch goes through ToString.
                            Microsoft.Reporting.WinForms.ReportParameter parGustFactorEquation = new Microsoft.Reporting.WinForms.ReportParameter("GustFactorEq", objGustFactor.GustFactorEq);
                            Microsoft.Reporting.WinForms.ReportParameter parBNegative = new Microsoft.Reporting.WinForms.ReportParameter("bNeg", objGustFactor.BNegative.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parAlphaNegative = new Microsoft.Reporting.WinForms.ReportParameter("alphaNeg", objGustFactor.AlphaNegative.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parBCarrot = new Microsoft.Reporting.WinForms.ReportParameter("bCarrot", objGustFactor.BCarrot.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parAlphaCarrot = new Microsoft.Reporting.WinForms.ReportParameter("alphaCarrot", objGustFactor.AlphaCarrot.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parVz = new Microsoft.Reporting.WinForms.ReportParameter("vz", objGustFactor.Vz.ToString("N2") + " ft/s");
                            Microsoft.Reporting.WinForms.ReportParameter parN1 = new Microsoft.Reporting.WinForms.ReportParameter("n1", objGustFactor.N1.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parRn = new Microsoft.Reporting.WinForms.ReportParameter("rn", objGustFactor.Rn.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parNh = new Microsoft.Reporting.WinForms.ReportParameter("nh", objGustFactor.Nh.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parNb = new Microsoft.Reporting.WinForms.ReportParameter("nb", objGustFactor.Nb.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parNl = new Microsoft.Reporting.WinForms.ReportParameter("nl", objGustFactor.Nl.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parRh = new Microsoft.Reporting.WinForms.ReportParameter("rh", objGustFactor.Rh.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parRb = new Microsoft.Reporting.WinForms.ReportParameter("rb", objGustFactor.Rb.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parRL = new Microsoft.Reporting.WinForms.ReportParameter("rL", objGustFactor.RL.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parR = new Microsoft.Reporting.WinForms.ReportParameter("r", objGustFactor.R.ToString("N3"));
                            // Gq and Gv use plain ToString, while Gr and most neighbouring values
                            // use N3. This changes how many decimals the report shows for them.
                            Microsoft.Reporting.WinForms.ReportParameter parGq = new Microsoft.Reporting.WinForms.ReportParameter("gq", objGustFactor.Gq.ToString());
                            Microsoft.Reporting.WinForms.ReportParameter parGv = new Microsoft.Reporting.WinForms.ReportParameter("gv", objGustFactor.Gv.ToString());
                            Microsoft.Reporting.WinForms.ReportParameter parGr = new Microsoft.Reporting.WinForms.ReportParameter("gr", objGustFactor.Gr.ToString("N3"));
                            Microsoft.Reporting.WinForms.ReportParameter parNaturalFrequency = new Microsoft.Reporting.WinForms.ReportParameter("naturalFrequency", objGustFactor.NaturalFrequency_Page3);
                            Microsoft.Reporting.WinForms.ReportParameter parDampingRatio = new Microsoft.Reporting.WinForms.ReportParameter("dampingRatio", objGustFactor.DampingRatio_Page3);
                            Microsoft.Reporting.WinForms.ReportParameter parWidth = new Microsoft.Reporting.WinForms.ReportParameter("width", objGustFactor.Width.ToString("N2") + " ft");
                            Microsoft.Reporting.WinForms.ReportParameter parDepth = new Microsoft.Reporting.WinForms.ReportParameter("depth", objGustFactor.Depth.ToString("N2") + " ft");

                            //2nd Step => Apply the RDLC file 
                            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig29_4_1.Fig29_4_1_FlexibleG.rdlc";
                            //3rd Step => Apply report parameters
                            reportViewer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                                parExpCategory,parAlpha,parZg,parBasicWindSpeed,parCategory,parAirDensity,parConstant,parKh,parKd,parQh,
                                parMeanSeaLevel,parKzth,parTopography,parUnitLabel,parLh,parH,parH_Lh,parK1,parX,parX_Lh,parK2Value,
                                parK2Label,parZ_Lh,parK3_H,
                                parCompanyName,parProject,parSubject,parLocation,parFile,parDate,parEng,
                                parequalTo,parCatConstant,
                                parhorizontalDimension,parheightToTop,parverticalDimension,parratioOfSolidArea,parhorDimensionReturnCorner,
                                paraspectRatio,parclearanceRatio,pardepthRatio,
                                parunitForceLabel,parHeading,parhideK2Label,parhideZLh,parTotal,parequation1,parequation2,
                                parG,parZmin,parE,parT,parC,parZ,parLz1,parLz2,parQ,
                                parGustFactorEquation,parBNegative,parAlphaNegative,parBCarrot,parAlphaCarrot,
                                parVz,parN1,parRn,parNh,parNb,parNl,parRh,parRb,parRL,parR,parGq,parGv,parGr,
                                parNaturalFrequency,parDampingRatio,parWidth,parDepth
                            });
                        } //End of Case
                        break;
                    default:
                        break;
                } //End of select case

                // Attached after the parameters are set. While the viewer renders, it raises
                // SubreportProcessing for each subreport instance, and each time the handler adds
                // the field lists built above.
                reportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

                // The locals are cleared here. The lists in the fields stay alive until the
                // next report is built, so the subreport handler can use them more than once.
                objTopogarphy_SubReport = null;
                objFig29_4_1_Parameters = null;
                objJobInformation = null;
            }
            catch (Exception ex)
            {
                // Sends the same exception object on to the caller. The row builders called above
                // catch their own errors and return null or 0, so most calculation failures do not
                // reach this point.
                throw ex;
            }
        }

        /// <summary>
        /// Supplies data for subreports by their path. Only Fig29_4_1_Page1 gets data, as two
        /// sources named Fig29_4_1A_Case and Fig29_4_1A_Region, and those names have to match the
        /// dataset names inside that subreport. Any other path gets no sources from this handler.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                switch (e.ReportPath)
                {
                    // Both lists are added and kept, so processing this path again gets the
                    // same data sources.
                    case "Fig29_4_1_Page1":
                        // The field lists are passed as they stand. If a builder caught an error,
                        // the list passed here is null.
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Fig29_4_1A_Case", objFig29_4_1Case));
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Fig29_4_1A_Region", objFig29_4_1Region));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the single A&amp;B row from new parameter and topography objects, with every
        /// value formatted N2. Cf, p and F each call GetCf separately, so the whole GetCfC chain
        /// runs three times for this one row. Any exception makes the method return null instead of
        /// a list, and that null goes on to the subreport. One such exception is a height text that
        /// Convert.ToSingle cannot parse.
        /// </summary>
        private List<Fig29_4_1_Case> GetFig29_4_1_Case()
        {
            try
            {
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                List<Fig29_4_1_Case> _lstFig29_4_1Case = new List<Fig29_4_1_Case>();
                _lstFig29_4_1Case.Add(new Fig29_4_1_Case
                {
                    Case = "A&B",
                    Kz = GlobalData.KzatZ_Chapt29(objFig29_4_1_Parameters.HeightToTop).ToString("N2"),
                    K3 = objTopogarphy_SubReport.GetK3(objFig29_4_1_Parameters.HeightToTop).ToString("N2"),
                    Kzt = (GlobalData._GlobalReportAP.GetKzt(objFig29_4_1_Parameters.HeightToTop)).ToString("N2"),
                    Kd = GlobalData._GlobalReportAP.Kd.ToString("N2"),
                    qh = GlobalData.QzatZ_Chapt29(Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text), GlobalData._GlobalReportAP.Kd).ToString("N2"),
                    Cf = GetCf(objFig29_4_1_Parameters.AspectRatio, objFig29_4_1_Parameters.ClearanceRatio, objFig29_4_1_Parameters.RatioOfSolidArea, _arrCaseAB).ToString("N2"),
                    p = GetP(objFig29_4_1_Parameters.AspectRatio, objFig29_4_1_Parameters.ClearanceRatio, objFig29_4_1_Parameters.RatioOfSolidArea, _arrCaseAB).ToString("N2"),
                    F = GetF(objFig29_4_1_Parameters.AspectRatio, objFig29_4_1_Parameters.ClearanceRatio, objFig29_4_1_Parameters.RatioOfSolidArea, _arrCaseAB, objFig29_4_1_Parameters.HorizontalDimension, objFig29_4_1_Parameters.VerticalDimension).ToString("N2")
                });
                objFig29_4_1_Parameters = null; objTopogarphy_SubReport = null;
                return _lstFig29_4_1Case;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one row per region label. The Cf, p and F lists come from GetFinalRegionCf,
        /// GetRegionP and GetRegionF, and each of those reruns GetRegionCf for every region. The
        /// Kz, K3, Kzt, Kd and qh strings are computed once and repeated on each row. Rows pair
        /// list entries by position, so the label list and the value lists must agree in order.
        /// </summary>
        private List<Fig29_4_1_Region> GetFig29_4_1_Region()
        {
            try
            {
                List<Fig29_4_1_Region> _lstFig29_4_1Region = new List<Fig29_4_1_Region>();
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                Topogarphy_SubReport.AP_Topogarphy_SubReport objTopogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                List<String> _lstRegion = GetRegion(objFig29_4_1_Parameters.AspectRatio);
                List<float> _lstFinalRegionCf = GetFinalRegionCf(objFig29_4_1_Parameters.AspectRatio, objFig29_4_1_Parameters.ClearanceRatio, objFig29_4_1_Parameters.RatioOfSolidArea, objFig29_4_1_Parameters.HorizontalDimensionReturnCorner, _arrRegion);
                List<float> _lstRegionP = GetRegionP(objFig29_4_1_Parameters.AspectRatio, objFig29_4_1_Parameters.ClearanceRatio, objFig29_4_1_Parameters.RatioOfSolidArea, objFig29_4_1_Parameters.HorizontalDimensionReturnCorner, _arrRegion);
                List<float> _lstRegionF = GetRegionF(objFig29_4_1_Parameters.AspectRatio, objFig29_4_1_Parameters.ClearanceRatio, objFig29_4_1_Parameters.RatioOfSolidArea, objFig29_4_1_Parameters.HorizontalDimensionReturnCorner, _arrRegion, objFig29_4_1_Parameters.VerticalDimension);
                String _kZ = GlobalData.KzatZ_Chapt29(objFig29_4_1_Parameters.HeightToTop).ToString("N2");
                String _k3_H = objTopogarphy_SubReport.GetK3(objFig29_4_1_Parameters.HeightToTop).ToString("N2");
                String _kZt = (GlobalData._GlobalReportAP.GetKzt(objFig29_4_1_Parameters.HeightToTop)).ToString("N2");
                String _kd = GlobalData._GlobalReportAP.Kd.ToString("N2");
                String _qh = GlobalData.QzatZ_Chapt29(Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text), GlobalData._GlobalReportAP.Kd).ToString("N2");
                // Reset here so the total covers only this build. For aspect ratio 2.5 there are
                // three labels, and the total is F[0] + F[1] + F[2]; the last of these covers the
                // half-width region.
                Force_Total = 0;
                // The loop runs over the label count, not the force list, because GetRegionF
                // always returns seven entries. With an aspect ratio of 0 or below,
                // GetFinalRegionCf returns an empty list and GetRegionF fails on its first index
                // and returns null. This loop then throws into the catch, and the method returns
                // null.
                for (int i = 0; i < _lstRegion.Count; i++)
                {
                    Force_Total = Force_Total + _lstRegionF[i];
                    _lstFig29_4_1Region.Add(new Fig29_4_1_Region(_lstRegion[i], _kZ, _k3_H, _kZt, _kd, _qh, _lstFinalRegionCf[i].ToString("N2"), _lstRegionP[i].ToString("N2"), _lstRegionF[i].ToString("N2")));
                }
                objFig29_4_1_Parameters = null; objTopogarphy_SubReport = null;
                return _lstFig29_4_1Region;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the region labels for an aspect ratio: "0 to s" always, then one more label for
        /// each of the thresholds 1, 2, 3, 4, 5 and 10 that the ratio exceeds, for one to seven
        /// labels. The tests are strict, so 2.0 gives two labels and 2.01 gives three. The last two
        /// labels cover 5 to 10 and everything past 10.
        /// </summary>
        private List<String> GetRegion(float AspectRatio)
        {
            try
            {
                List<String> _lstRegion = new List<String>();
                _lstRegion.Add("0 to s");
                if (AspectRatio > 1)
                {
                    _lstRegion.Add("s to 2s");
                }
                if (AspectRatio > 2)
                {
                    _lstRegion.Add("2s to 3s");
                }
                if (AspectRatio > 3)
                {
                    _lstRegion.Add("3s to 4s");
                }
                if (AspectRatio > 4)
                {
                    _lstRegion.Add("4s to 5s");
                }
                if (AspectRatio > 5)
                {
                    _lstRegion.Add("5s to 10s");
                }
                if (AspectRatio > 10)
                {
                    _lstRegion.Add(">10 s");
                }
                return _lstRegion;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Base of the Cf chain, using table 0. It returns four values in this order: the upper and
        /// lower bracket coefficients, cf_1 interpolated by clearance ratio, and cf_1 after the
        /// solidity reduction. cf_1 is computed only when the aspect ratio is 0.1 or less and is 0
        /// otherwise. GetCfC2 reads cf_1 at index 2, and GetCf reads index 3 when it calls this
        /// method directly.
        /// </summary>
        private List<float> GetCfC1(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cfirstCol = 0;
            try
            {
                List<float> _tmpList = new List<float>();

                // _mIndex is the position GetExactMatchIndex returns for the clearance ratio in
                // the key column. When it is not -1, the coefficient at that position replaces the
                // lower bracket value in _lY1.
                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cfirstCol], 1, 1);
                // Picks the clearance bracket as a position counted from 1: 1 for ratios in (0.9,
                // 1], 2 for (0.7, 0.9], on down to 7 for (0, 0.16] and 8 for 0 or below. The
                // position names the row with the larger key. A ratio above 1 matches no branch
                // and leaves the index at 0.
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                // _lIndex is the next row down, the one with the smaller key. At position 8, the
                // zero key, there is no further row, so both indices name the same row.
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfirstCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfirstCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfirstCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfirstCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfirstCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                float _cf_1 = 0;
                // The two aspect-ratio branches compute cf_1 the same way. Outside 0.1 or less,
                // cf_1 stays 0. That matters only to GetCfC2, which GetCf calls only for ratios
                // inside that range; higher links read their own table values instead.
                if (AspectRatio <= 0.05)
                {
                    // A clearance ratio of exactly 0 reads row 7 (key 0) directly. At 0 both
                    // bracket indices name that row, and the interpolation below would divide by
                    // zero.
                    if (ClearanceRatio == (Single)0)
                    {
                        _cf_1 = arrCaseAB[_cfirstCol][7, 1];
                    }
                    else
                    {
                        // Linear interpolation between the two bracket rows. With clearance 0.8
                        // the rows are 0.9 → 1.85 and 0.7 → 1.9. The weight is |0.8 − 0.9| / |0.7
                        // − 0.9| = 0.5, so cf_1 = 0.5 × (1.9 − 1.85) + 1.85 = 1.875.
                        _cf_1 = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                    }
                }
                else if (AspectRatio > 0.05 && AspectRatio <= 0.1)
                {
                    if (ClearanceRatio == (Single)0)
                    {
                        _cf_1 = arrCaseAB[_cfirstCol][7, 1];
                    }
                    else
                    {
                        _cf_1 = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                    }
                }
                else
                {
                    _cf_1 = 0;
                }
                _tmpList.Add(_cf_1);
                // The solidity factor is 1 − (1 − ratio)^1.5, applied only for ratios from 0.7 up
                // to but not including 1. For 0.75 it is 1 − 0.25^1.5 = 1 − 0.125 = 0.875. Ratios
                // below 0.7, and ratios of 1 or above, leave Cf unchanged.
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_1 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_1;
                }
                // Callers rely on the list order (0 upper value, 1 lower value, 2 cf_1, 3 final):
                // GetCfC2 reads index 2 and GetCf reads index 3.
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Second link, table 1, for aspect ratios in (0.05, 0.1]. It interpolates table 1 by
        /// clearance ratio as GetCfC1 does, then moves from GetCfC1's cf_1 toward that value in
        /// proportion to (ratio − 0.05) / 0.05. It returns six values in order: upper and lower
        /// bracket coefficients, this table's interpolated cf, the blended cf_2, the step dCf_2,
        /// and cf_2 after solidity reduction. GetCf reads index 5.
        /// </summary>
        private List<float> GetCfC2(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _csecCol = 1;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_csecCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_csecCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_csecCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_csecCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_csecCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_csecCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                // The lower link is evaluated on every call, so one GetCfC2 call also runs
                // GetCfC1. Every higher link repeats this all the way down, and GetCfC13 runs all
                // thirteen.
                List<float> _firstList = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_2 = 0; float _dCf_2 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_csecCol][7, 1];
                }
                else
                {
                    // This cf is table 1's value at the clearance ratio, computed whatever the
                    // aspect ratio. GetCfC3 reads it from index 2 as its starting point.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                // With aspect ratio 0.075 and clearance 0.8, table 0 gives 1.875 and table 1 gives
                // 0.5 × (1.85 − 1.75) + 1.75 = 1.80. So dCf_2 = (1.80 − 1.875) × (0.025 / 0.05) =
                // −0.0375 and cf_2 = 1.8375. Outside (0.05, 0.1] both values are 0.
                if (AspectRatio > 0.05 && AspectRatio <= 0.1)
                {
                    _dCf_2 = (_cf - _firstList[2]) * ((AspectRatio - 0.05f) / 0.05f);
                    _cf_2 = _firstList[2] + _dCf_2;
                }
                else
                {
                    _dCf_2 = 0;
                    _cf_2 = 0;
                }
                // Index 3 holds cf_2 and index 4 the step. GetCf skips both and reads the reduced
                // value at index 5.
                _tmpList.Add(_cf_2);
                _tmpList.Add(_dCf_2);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_2 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_2;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Third link, table 2, for aspect ratios in (0.1, 0.2]. The blend runs from table 1's
        /// interpolated value (GetCfC2 index 2) toward table 2's, with weight (ratio − 0.1) / 0.1.
        /// For 0.15 the weight is 0.5, so the result lies halfway between the two table values at
        /// the same clearance ratio. The return layout and the solidity reduction match GetCfC2.
        /// </summary>
        private List<float> GetCfC3(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cthirdCol = 2;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cthirdCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cthirdCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cthirdCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cthirdCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cthirdCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cthirdCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _secList = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_3 = 0; float _dCf_3 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cthirdCol][7, 1];
                }
                else
                {
                    // Table 2 at clearance 0.4 uses the rows 0.5 → 1.8 and 0.3 → 1.85. The weight
                    // is 0.5, so cf = 1.825.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 0.1 && AspectRatio <= 0.2)
                {
                    _dCf_3 = (_cf - _secList[2]) * ((AspectRatio - 0.1f) / 0.1f);
                    _cf_3 = _secList[2] + _dCf_3;
                }
                else
                {
                    _dCf_3 = 0;
                    _cf_3 = 0;
                }
                _tmpList.Add(_cf_3);
                _tmpList.Add(_dCf_3);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_3 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_3;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fourth link, table 3, for aspect ratios in (0.2, 0.5], with weight (ratio − 0.2) / 0.3.
        /// At clearance 0.8, table 2 gives 1.725 and table 3 gives 0.5 × (1.7 − 1.6) + 1.6 = 1.65.
        /// For ratio 0.35 the weight is 0.5, and the result is 1.725 − 0.0375 = 1.6875 before
        /// reduction.
        /// </summary>
        private List<float> GetCfC4(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cfourthCol = 3;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cfourthCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfourthCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfourthCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfourthCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfourthCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfourthCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _thirdList = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_4 = 0; float _dCf_4 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cfourthCol][7, 1];
                }
                else
                {
                    // Table 3 at clearance 0.18 uses the rows 0.2 → 1.8 and 0.16 → 1.85. The
                    // weight is 0.02 / 0.04 = 0.5, so cf = 1.825.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 0.2 && AspectRatio <= 0.5)
                {
                    _dCf_4 = (_cf - _thirdList[2]) * ((AspectRatio - 0.2f) / 0.3f);
                    _cf_4 = _thirdList[2] + _dCf_4;
                }
                else
                {
                    _dCf_4 = 0;
                    _cf_4 = 0;
                }
                _tmpList.Add(_cf_4);
                _tmpList.Add(_dCf_4);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_4 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_4;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fifth link, table 4, for aspect ratios in (0.5, 1], with weight (ratio − 0.5) / 0.5. At
        /// ratio 1 the weight is 1 and the result equals table 4's value. GetCfC6 starts from that
        /// same value just above 1, so the two links meet at the same number.
        /// </summary>
        private List<float> GetCfC5(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cfifthCol = 4;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cfifthCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfifthCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfifthCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfifthCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfifthCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cfifthCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _fourthList = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_5 = 0; float _dCf_5 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cfifthCol][7, 1];
                }
                else
                {
                    // Table 4 at clearance 0.6 uses the rows 0.7 → 1.65 and 0.5 → 1.75. The weight
                    // is 0.5, so cf = 1.70.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 0.5 && AspectRatio <= 1)
                {
                    _dCf_5 = (_cf - _fourthList[2]) * ((AspectRatio - 0.5f) / 0.5f);
                    _cf_5 = _fourthList[2] + _dCf_5;
                }
                else
                {
                    _dCf_5 = 0;
                    _cf_5 = 0;
                }
                _tmpList.Add(_cf_5);
                _tmpList.Add(_dCf_5);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_5 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_5;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sixth link, table 5, for aspect ratios in (1, 2], with weight (ratio − 1) / 1 from table
        /// 4's value toward table 5's. At clearance exactly 0, both values come straight from row
        /// 7, which is 1.80 in both tables, so the blend adds nothing.
        /// </summary>
        private List<float> GetCfC6(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxCol = 5;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _fifthList = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_6 = 0; float _dCf_6 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxCol][7, 1];
                }
                else
                {
                    // Table 5 at clearance 0.95 uses the rows 1 → 1.4 and 0.9 → 1.5. The weight is
                    // 0.05 / 0.1 = 0.5, so cf = 1.45.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 1 && AspectRatio <= 2)
                {
                    _dCf_6 = (_cf - _fifthList[2]) * ((AspectRatio - 1f) / 1f);
                    _cf_6 = _fifthList[2] + _dCf_6;
                }
                else
                {
                    _dCf_6 = 0;
                    _cf_6 = 0;
                }
                _tmpList.Add(_cf_6);
                _tmpList.Add(_dCf_6);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_6 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_6;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Seventh link, table 6, for aspect ratios in (2, 4], the first bracket two units wide.
        /// The weight is (ratio − 2) / 2, so ratio 3 lands halfway between the values of tables 5
        /// and 6.
        /// </summary>
        private List<float> GetCfC7(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxvCol = 6;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxvCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxvCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxvCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxvCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxvCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxvCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _sixList = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_7 = 0; float _dCf_7 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxvCol][7, 1];
                }
                else
                {
                    // Table 6 at clearance 0.17 uses the rows 0.2 → 1.8 and 0.16 → 1.85. The
                    // weight is 0.03 / 0.04 = 0.75, so cf = 1.8375.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 2 && AspectRatio <= 4)
                {
                    _dCf_7 = (_cf - _sixList[2]) * ((AspectRatio - 2f) / 2f);
                    _cf_7 = _sixList[2] + _dCf_7;
                }
                else
                {
                    _dCf_7 = 0;
                    _cf_7 = 0;
                }
                _tmpList.Add(_cf_7);
                _tmpList.Add(_dCf_7);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_7 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_7;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Eighth link, table 7, for aspect ratios in (4, 5], with weight (ratio − 4) / 1. Tables 6
        /// and 7 differ only at key 0.7 (1.6 and 1.55). For clearance ratios above 0.9, or at 0.5
        /// and below, the bracket rows do not touch that key and the blend step is 0.
        /// </summary>
        private List<float> GetCfC8(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxiCol = 7;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxiCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxiCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxiCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxiCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxiCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxiCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _seventhList = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_8 = 0; float _dCf_8 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxiCol][7, 1];
                }
                else
                {
                    // Table 7 at clearance 0.8 uses the rows 0.9 → 1.45 and 0.7 → 1.55. The weight
                    // is 0.5, so cf = 1.50.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 4 && AspectRatio <= 5)
                {
                    _dCf_8 = (_cf - _seventhList[2]) * ((AspectRatio - 4f) / 1f);
                    _cf_8 = _seventhList[2] + _dCf_8;
                }
                else
                {
                    _dCf_8 = 0;
                    _cf_8 = 0;
                }
                _tmpList.Add(_cf_8);
                _tmpList.Add(_dCf_8);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_8 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_8;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Ninth link, table 8, for aspect ratios in (5, 10], with weight (ratio − 5) / 5. At
        /// clearance 0.95, table 7 gives 1.40 and table 8 gives 1.35. For ratio 7.5 the weight is
        /// 0.5, and the result is 1.40 − 0.025 = 1.375.
        /// </summary>
        private List<float> GetCfC9(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxixCol = 8;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxixCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxixCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxixCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxixCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxixCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxixCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _eightList = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_9 = 0; float _dCf_9 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxixCol][7, 1];
                }
                else
                {
                    // Table 8 at clearance 0.25 uses the rows 0.3 → 1.8 and 0.2 → 1.85. The weight
                    // is 0.5, so cf = 1.825.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 5 && AspectRatio <= 10)
                {
                    _dCf_9 = (_cf - _eightList[2]) * ((AspectRatio - 5f) / 5f);
                    _cf_9 = _eightList[2] + _dCf_9;
                }
                else
                {
                    _dCf_9 = 0;
                    _cf_9 = 0;
                }
                _tmpList.Add(_cf_9);
                _tmpList.Add(_dCf_9);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_9 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_9;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Tenth link, table 9, for aspect ratios in (10, 20], with weight (ratio − 10) / 10. At
        /// clearance 0, table 8 gives 1.85 and table 9 gives 1.9, so ratio 15 gives 1.85 + 0.5 ×
        /// 0.05 = 1.875.
        /// </summary>
        private List<float> GetCfC10(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxxCol = 9;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxxCol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxCol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxCol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxCol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxCol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxCol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _ninthList = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_10 = 0; float _dCf_10 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxxCol][7, 1];
                }
                else
                {
                    // Table 9 at clearance 0.4 uses the rows 0.5 → 1.7 and 0.3 → 1.85. The weight
                    // is 0.5, so cf = 1.775.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 10 && AspectRatio <= 20)
                {
                    _dCf_10 = (_cf - _ninthList[2]) * ((AspectRatio - 10f) / 10f);
                    _cf_10 = _ninthList[2] + _dCf_10;
                }
                else
                {
                    _dCf_10 = 0;
                    _cf_10 = 0;
                }
                _tmpList.Add(_cf_10);
                _tmpList.Add(_dCf_10);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_10 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_10;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Eleventh link, table 10, for aspect ratios in (20, 30], with weight (ratio − 20) / 10.
        /// Table 10 holds the same values as table 9, so the step is 0 for every input. The result
        /// is table 9's interpolated value, then reduced for solidity.
        /// </summary>
        private List<float> GetCfC11(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxxICol = 10;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxxICol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxICol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxICol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxICol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxICol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxICol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _tenList = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_11 = 0; float _dCf_11 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxxICol][7, 1];
                }
                else
                {
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio > 20 && AspectRatio <= 30)
                {
                    _dCf_11 = (_cf - _tenList[2]) * ((AspectRatio - 20f) / 10f);
                    _cf_11 = _tenList[2] + _dCf_11;
                }
                else
                {
                    _dCf_11 = 0;
                    _cf_11 = 0;
                }
                _tmpList.Add(_cf_11);
                _tmpList.Add(_dCf_11);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_11 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_11;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Twelfth link, table 11, for aspect ratios in (30, 45]; GetCfC13 also calls it with
        /// ratios above 45. Before reading, it rewrites four coefficients of table 11 in place from
        /// min(ratio, 45): keys 0.5, 0.2, 0.16 and 0 move linearly from 1.7 and 1.9 at ratio 30 to
        /// 1.75 and 1.95 at 45. The blend weight is (ratio − 30) / 15, starting from table 10's
        /// value.
        /// </summary>
        private List<float> GetCfC12(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxxIICol = 11;
            try
            {
                // For ratio 37.5 the factor is (37.5 − 30) / 15 = 0.5, giving 1.725 for key 0.5
                // and 1.925 for keys 0.2, 0.16 and 0. The writes go into the field table and stay
                // there until the next call. Called from GetCfC13, the cap at 45 gives 1.75 and
                // 1.95.
                arrCaseAB[_cxxIICol].SetValue((((Math.Min(AspectRatio, 45f) - 30) / 15) * (1.75f - 1.7f) + 1.7f), 3, 1);
                arrCaseAB[_cxxIICol].SetValue((((Math.Min(AspectRatio, 45f) - 30) / 15) * (1.95f - 1.9f) + 1.9f), 5, 1);
                arrCaseAB[_cxxIICol].SetValue((((Math.Min(AspectRatio, 45f) - 30) / 15) * (1.95f - 1.9f) + 1.9f), 6, 1);
                arrCaseAB[_cxxIICol].SetValue((((Math.Min(AspectRatio, 45f) - 30) / 15) * (1.95f - 1.9f) + 1.9f), 7, 1);
               
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxxIICol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIICol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIICol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIICol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIICol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIICol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _elevenList = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_12 = 0; float _dCf_12 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    // At clearance 0 this reads the row-7 value just written above, between 1.9
                    // and 1.95 depending on the aspect ratio.
                    _cf = arrCaseAB[_cxxIICol][7, 1];
                }
                else
                {
                    // With ratio 37.5, table 11 at clearance 0.4 uses the rewritten row 0.5 →
                    // 1.725 and the row 0.3 → 1.85. The weight is 0.5, so cf = 1.7875.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                // GetCf sends a ratio of exactly 45 here, not to GetCfC13. At 45 the weight is 1,
                // and the result equals table 11's value.
                if (AspectRatio > 30 && AspectRatio <= 45)
                {
                    _dCf_12 = (_cf - _elevenList[2]) * ((AspectRatio - 30f) / 15f);
                    _cf_12 = _elevenList[2] + _dCf_12;
                }
                else
                {
                    _dCf_12 = 0;
                    _cf_12 = 0;
                }
                _tmpList.Add(_cf_12);
                _tmpList.Add(_dCf_12);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_12 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_12;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Last link, table 12, for aspect ratios above 45 when reached from GetCf. Its weight is
        /// (ratio − 45) / 955: ratio 522.5 gives 0.5, and ratio 1000 gives 1, the full table-12
        /// value. Nothing caps the ratio here, so above 1000 the weight exceeds 1 and the result
        /// moves past table 12's value.
        /// </summary>
        private List<float> GetCfC13(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _cfFinal = 0;
            Int32 _cxxIIICol = 12;
            try
            {
                List<float> _tmpList = new List<float>();

                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[_cxxIIICol], 1, 1);
                Int32 _hIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9)
                {
                    _hIndex = 1;
                }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7)
                {
                    _hIndex = 2;
                }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5)
                {
                    _hIndex = 3;
                }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3)
                {
                    _hIndex = 4;
                }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2)
                {
                    _hIndex = 5;
                }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16)
                {
                    _hIndex = 6;
                }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0)
                {
                    _hIndex = 7;
                }
                else if (ClearanceRatio <= 0)
                {
                    _hIndex = 8;
                }
                Int32 _lIndex = (_hIndex == 8) ? 8 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIIICol], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIIICol], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIIICol], _hIndex, 2, 1);
                _tmpList.Add(_hY1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIIICol], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[_cxxIIICol], _mIndex, 2, 1);
                _tmpList.Add(_lY1);
                List<float> _twElvList = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _cf = 0; float _cf_13 = 0; float _dCf_13 = 0;
                if (ClearanceRatio == (Single)0)
                {
                    _cf = arrCaseAB[_cxxIIICol][7, 1];
                }
                else
                {
                    // Table 12 at clearance 0.4 uses the rows 0.5 → 1.75 and 0.3 → 1.85. The
                    // weight is 0.5, so cf = 1.80.
                    _cf = (Math.Abs(ClearanceRatio - _hX) / Math.Abs(_lX - _hX)) * (_lY1 - _hY1) + _hY1;
                }
                _tmpList.Add(_cf);
                if (AspectRatio >= 45)
                {
                    _dCf_13 = (_cf - _twElvList[2]) * ((AspectRatio - 45) / 955f);
                    _cf_13 = _twElvList[2] + _dCf_13;
                }
                else
                {
                    _dCf_13 = 0;
                    _cf_13 = 0;
                }
                _tmpList.Add(_cf_13);
                _tmpList.Add(_dCf_13);
                double _aF = 1 - Math.Pow(1 - (Single)RatioOfSolidAreaToGrossArea, 1.5);
                if (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1)
                {
                    _cfFinal = _cf_13 * Convert.ToSingle(_aF);
                }
                else
                {
                    _cfFinal = _cf_13;
                }
                _tmpList.Add(_cfFinal);
                return _tmpList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Picks the chain link whose aspect-ratio bracket holds the ratio and returns that link's
        /// final, solidity-reduced Cf. The brackets are (low, high], except the first (0.05 or
        /// below, including 0 and negatives) and the last (above 45). GetCfC1 returns four values,
        /// so index 3 is read for ratios of 0.05 or less. The other links return six values, and
        /// index 5 is read.
        /// </summary>
        private float GetCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _tmpCf = 0;
            List<float> _lstCf = new List<float>();
            try
            {
                if (AspectRatio <= 0.05)
                {
                    _lstCf = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.05 && AspectRatio <= 0.1)
                {
                    _lstCf = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.1 && AspectRatio <= 0.2)
                {
                    _lstCf = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.2 && AspectRatio <= 0.5)
                {
                    _lstCf = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.5 && AspectRatio <= 1)
                {
                    _lstCf = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 1 && AspectRatio <= 2)
                {
                    _lstCf = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 2 && AspectRatio <= 4)
                {
                    _lstCf = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 4 && AspectRatio <= 5)
                {
                    _lstCf = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 5 && AspectRatio <= 10)
                {
                    _lstCf = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 10 && AspectRatio <= 20)
                {
                    _lstCf = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 20 && AspectRatio <= 30)
                {
                    _lstCf = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 30 && AspectRatio <= 45)
                {
                    _lstCf = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio >= 45)
                {
                    _lstCf = GetCfC13(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                // If the chosen link caught an error and returned null, indexing throws and the
                // catch returns 0. A ratio that fits no branch, such as NaN, leaves the list empty
                // and also ends at 0.
                _tmpCf = (AspectRatio <= 0.05) ? _lstCf[3] : _lstCf[5];
                return _tmpCf;
            }
            catch
            {
                return _tmpCf;
            }
        }

        /// <summary>
        /// Pressure for the overall case: qz, taken at the height parsed from
        /// F29_4_1_txtHeightToTop, times G_Factor times Cf. The result is raised to
        /// GlobalData._GlobalReport.MinPressure when it is smaller. Any exception, including
        /// unparsable height text, returns 0.
        /// </summary>
        private float GetP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float _p = 0;
            try
            {
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                float _cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _qz = GlobalData.QzatZ_Chapt29(Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text), GlobalData._GlobalReportAP.Kd);
                // For example, qz 30 with G 0.85 and Cf 1.8375 gives 25.5 × 1.8375 = 46.86. That
                // value is kept unless it falls below MinPressure.
                _p = (_qz * G_Factor * _cf < GlobalData._GlobalReport.MinPressure) ? GlobalData._GlobalReport.MinPressure : _qz * G_Factor * _cf;
                return _p;
            }
            catch
            {
                return _p;
            }
        }

        /// <summary>
        /// Force on the HD × VD area. It recomputes the same pressure as GetP, including the
        /// MinPressure floor, multiplies by the area, divides by UnitPressureValue and multiplies
        /// by UnitForceValue from GlobalData._GlobalReport. With HD 20, VD 10 and p 46.86, the area
        /// term is 200 × 46.86 = 9372 before the unit factors. A failure returns 0.
        /// </summary>
        private float GetF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB, float HD, float VD)
        {
            float _f = 0;
            try
            {
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                float _cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float _qz = GlobalData.QzatZ_Chapt29(Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text), GlobalData._GlobalReportAP.Kd);
                float _p = (_qz * G_Factor * _cf < GlobalData._GlobalReport.MinPressure) ? GlobalData._GlobalReport.MinPressure : _qz * G_Factor * _cf;
                _f = HD * VD * _p / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                return _f;
            }
            catch
            {
                return _f;
            }
        }

        /// <summary>
        /// One pressure per region Cf, in the same order: qz × G_Factor × Cf, with MinPressure as
        /// the floor and qz taken from the height text box. The list has as many entries as
        /// GetFinalRegionCf returns, which matches GetRegion's label count for positive aspect
        /// ratios. A failure returns null.
        /// </summary>
        private List<float> GetRegionP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            float _RegionP = 0;
            try
            {
                List<float> _lstRegionP = new List<float>();
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                List<float> _lstFinalRegionCf = GetFinalRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion);
                float _qz = GlobalData.QzatZ_Chapt29(Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text), GlobalData._GlobalReportAP.Kd);
                for (Int32 i = 0; i < _lstFinalRegionCf.Count; i++)
                {
                    _RegionP = (_qz * G_Factor * _lstFinalRegionCf[i] < GlobalData._GlobalReport.MinPressure) ? GlobalData._GlobalReport.MinPressure : _qz * G_Factor * _lstFinalRegionCf[i];
                    _lstRegionP.Add(_RegionP);
                }
                return _lstRegionP;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Region forces, always seven entries in region order whatever the aspect ratio; regions
        /// that do not exist get 0. Each force is the region pressure times a width factor times VD
        /// × VD, converted by the unit values. The width factor is the part of the aspect ratio
        /// inside that region: 1 for a full region and the leftover fraction for the last, partial
        /// one.
        /// </summary>
        private List<float> GetRegionF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, float VD)
        {
            float _RegionF = 0;
            try
            {
                List<float> _lstRegionF = new List<float>();
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                List<float> _lstRegionP = GetRegionP(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion);
                // Region 0 uses the aspect ratio itself when it lies strictly between 0 and 1, and
                // 1 otherwise. On bool operands, & evaluates both sides and gives the same result
                // as && for these comparisons.
                if (AspectRatio > 0 & AspectRatio < 1)
                {
                    _RegionF = _lstRegionP[0] * AspectRatio * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                    _lstRegionF.Add(_RegionF);
                }
                else
                {
                    _RegionF = _lstRegionP[0] * 1 * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                    _lstRegionF.Add(_RegionF);
                }
                // Example for aspect ratio 2.5: region 1 is full (factor 1), region 2 gets 2.5 − 2
                // = 0.5, and regions 3 to 6 get 0. A ratio of exactly 2 makes region 1 full and
                // adds nothing for region 2, which matches GetRegion's two labels.
                if (AspectRatio > 1)
                {
                    if (AspectRatio > 1 & AspectRatio < 2)
                    {
                        _RegionF = _lstRegionP[1] * (AspectRatio - 1) * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                    else
                    {
                        _RegionF = _lstRegionP[1] * 1 * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                }
                else
                {
                    _lstRegionF.Add(0);
                }
                if (AspectRatio > 2)
                {
                    if (AspectRatio > 2 & AspectRatio < 3)
                    {
                        _RegionF = _lstRegionP[2] * (AspectRatio - 2) * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                    else
                    {
                        _RegionF = _lstRegionP[2] * 1 * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                }
                else
                {
                    _lstRegionF.Add(0);
                }
                if (AspectRatio > 3)
                {
                    if (AspectRatio > 3 & AspectRatio < 4)
                    {
                        _RegionF = _lstRegionP[3] * (AspectRatio - 3) * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                    else
                    {
                        _RegionF = _lstRegionP[3] * 1 * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                }
                else
                {
                    _lstRegionF.Add(0);
                }
                if (AspectRatio > 4)
                {
                    if (AspectRatio > 4 & AspectRatio < 5)
                    {
                        _RegionF = _lstRegionP[4] * (AspectRatio - 4) * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                    else
                    {
                        _RegionF = _lstRegionP[4] * 1 * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                }
                else
                {
                    _lstRegionF.Add(0);
                }
                // Region 5 spans 5 to 10, so its factor is ratio − 5 up to a ratio of 10 and 5
                // beyond that. Region 6 takes everything past 10 with no upper limit, so ratio 12
                // gives 5 here and 2 for region 6.
                if (AspectRatio > 5)
                {
                    if (AspectRatio > 5 & AspectRatio <= 10)
                    {
                        _RegionF = _lstRegionP[5] * (AspectRatio - 5) * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                    else
                    {
                        _RegionF = _lstRegionP[5] * 5 * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                }
                else
                {
                    _lstRegionF.Add(0);
                }
                if (AspectRatio > 10)
                {
                    if (AspectRatio > 10)
                    {
                        _RegionF = _lstRegionP[6] * (AspectRatio - 10) * VD * VD / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;
                        _lstRegionF.Add(_RegionF);
                    }
                    else
                    {
                        _RegionF = 0;
                        _lstRegionF.Add(_RegionF);
                    }
                }
                else
                {
                    _lstRegionF.Add(0);
                }
                return _lstRegionF;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Cf for one region (table _jaggedArrIndex) at the given aspect ratio. It first rewrites
        /// table 0 at keys 5 to 45 from fixed base values, scaled by GetReductionFactor(DepthRatio)
        /// when HorizontalDimensionReturnCorner is positive. Then it takes a table value or
        /// interpolates, and finally applies the clearance and solidity factors. On an error it
        /// returns the Cf reached so far, which may be 0.
        /// </summary>
        private float GetRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, Int32 _jaggedArrIndex)
        {
            float _cf = 0;
            try
            {
                Fig29_4_1_Parameters objFig29_4_1_Parameters = new Fig29_4_1_Parameters();
                // _hIndex is the position from GetMatchIndex, and _lIndex is the next row, held at
                // 11 for the last of the eleven rows. When _mIndex is not -1, it supplies the
                // lower-side value, as in the Cf chain.
                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                Int32 _hIndex = GlobalData._GlobalReport.GetMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                Int32 _lIndex = (_hIndex == 11) ? 11 : _hIndex + 1;
                // The rewrite happens on every call, even when another table is being read, and
                // before any table-0 value is read; rows for keys 2, 3 and 4 keep their
                // initializer values. With a positive return-corner dimension and depth ratio
                // 0.65, the factor is 0.825 and key 5 gets 3.1 × 0.825 = 2.5575. Without a return
                // corner, key 5 gets 3.1.
                float _hCheckCorner = (HorizontalDimensionReturnCorner > 0) ? 1 : 0;
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 3.1f : 3.1f), 3, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 3.3f : 3.3f), 4, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 3.4f : 3.4f), 5, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 3.55f : 3.55f), 6, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 3.65f : 3.65f), 7, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 3.75f : 3.75f), 8, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 4f : 4f), 9, 1);
                arrRegion[0].SetValue((Single)((_hCheckCorner == 1) ? GetReductionFactor(objFig29_4_1_Parameters.DepthRatio) * 4.3f : 4.3f), 10, 1);
                float _hX = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], _hIndex, 1, 1);
                float _lX = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], _hIndex, 2, 1);
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], _mIndex, 2, 1);
                // Table 2 below ratio 3 takes its key-3 value directly, since its key-2 value is
                // 0. Ratios of 45 or more take the key-45 row without extrapolating. Ratios of 2
                // or less take the key-2 row. Every other ratio is interpolated between the
                // bracket rows.
                if (AspectRatio >= 2 && AspectRatio < 3 && _jaggedArrIndex == 2)
                {
                    _cf = arrRegion[_jaggedArrIndex][1, 1];
                }
                else if (AspectRatio >= 45)
                {
                    _cf = arrRegion[_jaggedArrIndex][10, 1];
                }
                else if (AspectRatio <= 2)
                {
                    _cf = arrRegion[_jaggedArrIndex][0, 1];
                }
                else
                {
                    // For table 1 at ratio 6.5 with bracket keys 6 and 7, the weight is 0.5 and Cf
                    // = 2.15 + 0.5 × (2.25 − 2.15) = 2.20, before the factors below.
                    _cf = ((Math.Abs(AspectRatio - _hX)) / (Math.Abs(_lX - _hX))) * (_lY1 - _hY1) + _hY1;
                }
                // The clearance factor 1.8 − ClearanceRatio applies when the clearance ratio is
                // above 0.8. The solidity factor 1 − (1 − ratio)^1.5 applies when solidity is from
                // 0.7 up to but not including 1, and the two multiply when both hold. For ratio
                // 1.5, table 0 gives 2.25; clearance 0.9 makes it 2.025, and solidity 0.75 as well
                // makes it 1.771875.
                double _aF = 1 - (Math.Pow((1 - (Single)RatioOfSolidAreaToGrossArea), 1.5));
                float _qc = 1.8f - ClearanceRatio;
                float _checkQc = (ClearanceRatio > 0.8f) ? 1 : 0;
                float _checkap = (RatioOfSolidAreaToGrossArea >= 0.7 && RatioOfSolidAreaToGrossArea < 1) ? 1 : 0;
                if ((_checkQc == 1 && _checkap == 1))
                {
                    _cf = (Convert.ToSingle(_aF) * _qc * _cf);
                }
                else if (_checkQc == 1 && _checkap == 0)
                {
                    _cf = _qc * _cf;
                }
                else if (_checkQc == 0 && _checkap == 1)
                {
                    _cf = (Convert.ToSingle(_aF)) * _cf;
                }
                else if (_checkQc == 0 && _checkap == 0)
                {
                    _cf = _cf;
                }
                return _cf;
            }
            catch
            {
                return _cf;
            }
        }

        /// <summary>
        /// Calls GetRegionCf with table j for each region that exists, using GetRegion's
        /// thresholds, except that table 0 needs an aspect ratio above 0. The list therefore has
        /// one to seven entries for positive ratios and is empty for 0 or below. Each call rewrites
        /// table 0 again, with the same values for the same inputs.
        /// </summary>
        private List<float> GetFinalRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            try
            {
                List<float> _lstRegionCf = new List<float>();
                if (AspectRatio > 0)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 0));
                }
                if (AspectRatio > 1)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 1));
                }
                if (AspectRatio > 2)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 2));
                }
                if (AspectRatio > 3)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 3));
                }
                if (AspectRatio > 4)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 4));
                }
                if (AspectRatio > 5)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 5));
                }
                if (AspectRatio > 10)
                {
                    _lstRegionCf.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 6));
                }
                return _lstRegionCf;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Interpolates a factor from a local four-row table of depth ratio against factor: 1 at 0,
        /// 0.9 at 0.3, 0.75 at 1 and 0.6 at 2. Depth ratios of 2 or more return 0.6 directly.
        /// Others are interpolated between the GetMatchIndex row and the next, so 0.65, bracketed
        /// by 0.3 and 1, gives 0.9 + 0.5 × (0.75 − 0.9) = 0.825. An exception returns 0, which
        /// zeroes the scaled table-0 values in GetRegionCf.
        /// </summary>
        private float GetReductionFactor(float DepthRatio)
        {
            float _factor = 0;
            try
            {
                float[,] _arrReductionFactor = new float[,]
                {
                   {0, 1},
                   {0.3f, 0.9f},
                   {1, 0.75f},
                   {2, 0.6f}
                };
                Int32 _mIndex = GlobalData._GlobalReport.GetExactMatchIndex(DepthRatio, _arrReductionFactor, 1, 1);
                Int32 _hIndex = GlobalData._GlobalReport.GetMatchIndex(DepthRatio, _arrReductionFactor, 1, 1);
                // _lIndex is held at 4 for the last of the four rows, in the same way the other
                // tables hold it at their own row counts.
                Int32 _lIndex = (_hIndex == 4) ? 4 : _hIndex + 1;
                float _hX = GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, _hIndex, 1, 1); ;
                float _lX = GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, _lIndex, 1, 1);
                float _hY1 = GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, _hIndex, 2, 1); ;
                float _lY1 = (_mIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, _lIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(_arrReductionFactor, _mIndex, 2, 1);
                if (DepthRatio >= 2)
                {
                    _factor = _arrReductionFactor[3, 1];
                }
                else
                {
                    _factor = ((Math.Abs(DepthRatio - _hX)) / (Math.Abs(_lX - _hX))) * (_lY1 - _hY1) + _hY1;
                }
                return _factor;
            }
            catch
            {
                return _factor;
            }
        }
    }
}
