/*
 * Builds a wind-load report for special structures by filling a ReportViewer with job, site,
 * topography and gust-factor parameters, plus two tables taken from the special-case grid.
 * GetReportData first reads the wind directionality factor Kd. It then picks one of three
 * gust-effect-factor modes from a radio group and stores the resulting G in a field. After that it
 * builds the design-pressure and design-force lists, and both depend on G and Kd through GetP. The
 * force pass also fills per-interval shear, force-times-height and moment arrays, and their first
 * entries become the base shear and base moment parameters. Both lists stay in fields and are
 * handed to the page-one subreport when the viewer raises SubreportProcessing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.JobInformation;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.Helper;

namespace WindAnalysis.Report.Sect29_5_Special
{
    /// <summary>
    /// Implements IReport. The fields are filled by GetReportData in a fixed order and read later
    /// by the helpers and by the subreport handler, so most methods here depend on that call order
    /// rather than on their arguments alone.
    /// </summary>
    class Sect29_5_Special : IReport
    {
        /// <summary>
        /// Both list builders replace this instance with a new WindCalculation before asking for
        /// height intervals, so the instance created here is not the one whose intervals are used.
        /// </summary>
        private WindCalculation objWindCalculation = new WindCalculation();

        /// <summary>
        /// Rows for the design-pressure table, set by GetReportData and passed to the subreport by
        /// LocalReport_SubreportProcessing. It is null when GetDesignWindPressure hit an exception,
        /// because that method returns null instead of throwing.
        /// </summary>
        private List<Sect29_5_Special_DesignWindPressure> objDesignWindPressure;
        /// <summary>
        /// Rows for the design-force table, set by GetReportData and handed to the subreport
        /// together with the pressure rows.
        /// </summary>
        private List<Sect29_5_Special_DesignWindForces> objDesignWindForces;

        /// <summary>
        /// Gust effect factor G for the current report. GetP reads this field instead of taking G
        /// as an argument, so it must be assigned before any pressure or force is computed. It is
        /// 0.85 in the first mode and is otherwise copied from a gust-factor calculator object.
        /// </summary>
        private float GustFactor;

        /// <summary>
        /// Cumulative force per HeightArray row, summed from the last row down to row 0, so entry 0
        /// holds the total over all intervals and is shown as base shear.
        /// </summary>
        private float[] Page5_ShearArray;
        /// <summary>
        /// Running sums of interval force times interval mid-height, built the same way as the
        /// shear array. They serve only as input to Page5_GetMoment.
        /// </summary>
        private float[] Page5_FYbarArray;
        /// <summary>
        /// Moment per HeightArray row about the bottom of that row; entry 0 is shown as base
        /// moment.
        /// </summary>
        private float[] Page5_MomentArray;
        /// <summary>
        /// Running totals shared across loop iterations of the shear and FYbar builders. Each
        /// builder resets its own total to 0 before returning, so the next call starts from zero.
        /// </summary>
        private float shearValue, fYbar;

        /// <summary>
        /// Wind directionality factor, set by ComputeValues. It is used for the kd parameter and is
        /// passed into every velocity-pressure lookup, both directly and through GetP.
        /// </summary>
        private float Kd;

        /// <summary>
        /// Must run before anything that computes a pressure, since QzatZ_Chapt29 receives Kd as an
        /// argument.
        /// </summary>
        private void ComputeValues()
        {

            // Kd is 1 when the checkbox is unchecked or the text box is empty; otherwise the text
            // is parsed. Text that is not a number makes Convert.ToSingle throw a FormatException,
            // which leaves GetReportData through its rethrow.
            Kd = GlobalData.AP_WD_chkIncWndDicFactor.IsChecked.Value ? (GlobalData.SC_txtWindDirFactorKd.Text == "" ? 1 : Convert.ToSingle(GlobalData.SC_txtWindDirFactorKd.Text)) : 1;
        }

        #region IReport Members

        /// <summary>
        /// Gets and Sets Data for selected index of GustEffect
        /// </summary>
        /// <param name="reportViewer">Control to display sectio29_5_Special</param>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {

                // Runs first so that Kd is set before the kd parameter and the pressure tables
                // read it.
                ComputeValues();

                #region Get Data from jobInformation class
                // Only the constructor is called before its properties are read for the
                // job-information parameters below.
                JobInformation.JobInformation objJobInformation = new JobInformation.JobInformation();
                #endregion

                #region Create  report parameters for displaying jobinformation

                // Each parameter name must match a parameter of the embedded report definition
                // selected later in the gust-factor switch. All three modes pass this same job
                // block.
                ReportParameter companyName = new ReportParameter("companyName", objJobInformation.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", objJobInformation.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", objJobInformation.Subject.ToString());
                ReportParameter location = new ReportParameter("location", objJobInformation.Location.ToString());
                ReportParameter file = new ReportParameter("file", objJobInformation.File.ToString());
                ReportParameter date = new ReportParameter("date", objJobInformation.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", objJobInformation.Engg.ToString());

                #endregion

                #region Get Data from Sect29_5_Special_Parameters class

                Sect29_5_Special_Parameters objSect29_5_Special_Parameters = new Sect29_5_Special_Parameters();

                #endregion

                #region Create report parameters for displaying Sect29_5_Special_Parameters

                // Site parameters are passed with the default ToString format of each property;
                // only Kd gets a fixed two-decimal format.
                ReportParameter expCategory = new ReportParameter("expCategory", objSect29_5_Special_Parameters.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", objSect29_5_Special_Parameters.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", objSect29_5_Special_Parameters.Zg.ToString());
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", objSect29_5_Special_Parameters.BasicWindSpeed.ToString());
                ReportParameter category = new ReportParameter("category", objSect29_5_Special_Parameters.Category.ToString());
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", objSect29_5_Special_Parameters.MeanRoofHeight.ToString());
                ReportParameter airDensity = new ReportParameter("airDensity", objSect29_5_Special_Parameters.AirDensity.ToString());
                ReportParameter constant = new ReportParameter("constant", objSect29_5_Special_Parameters.Constant.ToString());
                // N2 gives two decimals, so a Kd of 1 is shown as "1.00" and 0.85 as "0.85".
                ReportParameter kd = new ReportParameter("kd", Kd.ToString("N2"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", objSect29_5_Special_Parameters.MeanSeaLevel.ToString());
                ReportParameter topography = new ReportParameter("topography", objSect29_5_Special_Parameters.Topography.ToString());
                ReportParameter unitLabel = new ReportParameter("unitLabel", objSect29_5_Special_Parameters.UnitLabel.ToString());
                ReportParameter catConstant = new ReportParameter("catConstant", objSect29_5_Special_Parameters.CategoryConstant.ToString());

                // Fixed text for the report: the equals sign and the force equation label are
                // passed as literal strings rather than computed values.
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter equation = new ReportParameter("equation", ": qz G Cf");
                

                #endregion

                #region Create report parameters for displaying Topography parameters
                AP_Topogarphy_SubReport Topography = new AP_Topogarphy_SubReport();
                // Topography lengths are formatted to two decimals with a literal " ft" suffix
                // appended; ratios and factors get two decimals and no suffix.
                ReportParameter lh = new ReportParameter("lh", Topography.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", Topography.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", Topography.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", Topography.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", Topography.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", Topography.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", Topography.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", Topography.K2Label.ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", Topography.Z_Lh.ToString("N2"));
                // K3 is shown as a text note instead of a number because GetDesignWindPressure
                // evaluates it separately for each interval height.
                ReportParameter k3_h = new ReportParameter("k3_h", "Varies with height z");
                ReportParameter heading = new ReportParameter("heading", "K3");
                // The literal "Yes" is passed to the report's hideK2Label and hideZLh parameters
                // in every mode.
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");
                #endregion

                #region Create report parameters for displaying Sect29_5_Special_Parameters

                ReportParameter forceLabel = new ReportParameter("forceLabel", objSect29_5_Special_Parameters.ForceLabel.ToString());
                ReportParameter momentLabel = new ReportParameter("momentLabel", objSect29_5_Special_Parameters.MomentLabel.ToString());
                #endregion

                #region Gust Effect Factor
                // The selected index picks the gust-factor mode, and with it the .rdlc resource
                // and the extra parameters. An index outside 0–2 falls to default, where no report
                // resource, parameters or table lists are set.
                int SelectIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);
                switch (SelectIndex)
                {
                    case 0:
                        // Fixed G of 0.85; the N3 format shows it as "0.850".
                        this.GustFactor = 0.85f;
                        ReportParameter G = new ReportParameter("G", this.GustFactor.ToString("N3"));

                        // GustFactor must already be assigned here because every pressure and
                        // force in these calls goes through GetP. GetDesignWindForces must run
                        // before the next lines, since it fills Page5_ShearArray and
                        // Page5_MomentArray.
                        objDesignWindPressure = GetDesignWindPressure();
                        objDesignWindForces = GetDesignWindForces();

                        // The area total, base shear and base moment are shown with no decimals.
                        // Index 0 of the shear and moment arrays holds the sum over all intervals.
                        ReportParameter totalArea = new ReportParameter("totalArea", GetAreaSumoff().ToString("N0"));
                        ReportParameter baseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter baseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        // Each mode loads its own embedded layout; the parameter array that
                        // follows supplies the names that layout uses.
                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Sect29_5_Special.Sect29_5_Special_SimpleG.rdlc";
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, alpha, zg, basicWindSpeed,category,                                                                                             
                                                                                       meanRoofHeight, airDensity, constant, kd, meanSeaLevel,topography,
                                                                                       unitLabel,
                                                                                       lh, h, h_lh, k1, x, x_lh, k2Value, k2Label, z_lh,k3_h,
                                                                                       companyName, project, subject, location, file, date, eng,                                    
                                                                                       equalTo, catConstant, forceLabel, heading, hideK2Label,hideZLh, momentLabel, totalArea, baseShear,baseMoment, equation, G
                                                                                     });
                        break;
                    case 1:
                        // G and the intermediate terms come from the GustFactor calculator object.
                        // Most of its values are passed with their default ToString format, and
                        // only G and Q are fixed to three decimals.
                        WindAnalysis.Report.GustFactor.GustFactor objSimpleG = new WindAnalysis.Report.GustFactor.GustFactor();
                        this.GustFactor = Convert.ToSingle(objSimpleG.G);
                        ReportParameter gValue = new ReportParameter("G", this.GustFactor.ToString("N3"));
                        ReportParameter zmin = new ReportParameter("zmin", objSimpleG.Zmin.ToString() + " ft");
                        ReportParameter e = new ReportParameter("e", objSimpleG.E.ToString());
                        // The report parameter named t receives the calculator's l property with
                        // an " ft" suffix.
                        ReportParameter t = new ReportParameter("t", objSimpleG.l.ToString() + " ft");
                        ReportParameter c = new ReportParameter("c", objSimpleG.C.ToString());
                        ReportParameter z = new ReportParameter("z", objSimpleG.Z.ToString() + " ft");
                        ReportParameter lz1 = new ReportParameter("lz1", objSimpleG.Lz1.ToString());
                        ReportParameter lz2 = new ReportParameter("lz2", objSimpleG.Lz2.ToString() + " ft");
                        ReportParameter q = new ReportParameter("q", objSimpleG.Q.ToString("N3"));
                        // In this mode depth comes from the calculator object, while width is read
                        // as raw text from the width text box and gets a spaced " ft" suffix.
                        ReportParameter depth = new ReportParameter("depth", objSimpleG.Depth.ToString("N2") + "   ft");
                        ReportParameter width = new ReportParameter("width", GlobalData.AP_BS_txtWidth.Text.ToString() + "   ft");
                       


                        // Same order as the first mode: G is set above, then pressures, then
                        // forces, which also fill the arrays read next.
                        objDesignWindPressure = GetDesignWindPressure();
                        objDesignWindForces = GetDesignWindForces();

                        ReportParameter nTotalArea = new ReportParameter("totalArea", GetAreaSumoff().ToString("N0"));
                        ReportParameter nBaseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter nBaseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Sect29_5_Special.Sect29_5_Special_RationalG.rdlc";
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, alpha, zg, basicWindSpeed,category,                                                                                             
                                                                                       meanRoofHeight, airDensity, constant, kd, meanSeaLevel,topography,
                                                                                       unitLabel,
                                                                                       lh, h, h_lh, k1, x, x_lh, k2Value, k2Label, z_lh,k3_h,
                                                                                       companyName, project, subject, location, file, date, eng,                                    
                                                                                       equalTo, catConstant, forceLabel, heading, hideK2Label,hideZLh, momentLabel, nTotalArea, nBaseShear,nBaseMoment, equation,
                                                                                         gValue,zmin, e, t,c,z,lz1,lz2,q,depth, width                                                                     
                                                                                     }); 
                        break;
                    case 2:
                        // Flexible mode: G and the dynamic-response terms come from
                        // FlexibleGustFactor, and most are fixed to three decimals. Unlike the
                        // previous mode, the length parameter is named l, and both depth and width
                        // are read as raw text from the text boxes.
                        FlexibleGustFactor objFlexibleGustFactor = new FlexibleGustFactor();
                        this.GustFactor = Convert.ToSingle(objFlexibleGustFactor.G);
                        ReportParameter _gValue = new ReportParameter("G", this.GustFactor.ToString("N3"));
                        ReportParameter _zmin = new ReportParameter("zmin", objFlexibleGustFactor.Zmin.ToString("N2") + " ft");
                        ReportParameter _e = new ReportParameter("e", objFlexibleGustFactor.E.ToString("N3"));
                        ReportParameter _t = new ReportParameter("l", objFlexibleGustFactor.l.ToString("N2") + " ft");
                        ReportParameter _c = new ReportParameter("c", objFlexibleGustFactor.C.ToString("N3"));
                        ReportParameter _z = new ReportParameter("z", objFlexibleGustFactor.Z.ToString("N2") + " ft");
                        ReportParameter _lz1 = new ReportParameter("lz1", objFlexibleGustFactor.Lz1.ToString("N3"));                       
                        ReportParameter _lz2 = new ReportParameter("lz2", objFlexibleGustFactor.Lz2.ToString("N1") + " ft");
                        ReportParameter _q = new ReportParameter("q", objFlexibleGustFactor.Q.ToString("N3"));
                        // GustFactorEq, natural frequency and damping ratio are strings that the
                        // calculator provides, passed without reformatting.
                        ReportParameter _GustFactorEq = new ReportParameter("GustFactorEq", objFlexibleGustFactor.GustFactorEq);
                        ReportParameter _bNeg = new ReportParameter("bNeg", objFlexibleGustFactor.BNegative.ToString("N3"));
                        ReportParameter _alphaNeg = new ReportParameter("alphaNeg", objFlexibleGustFactor.AlphaNegative.ToString("N3"));
                        ReportParameter _bCarrot = new ReportParameter("bCarrot", objFlexibleGustFactor.BCarrot.ToString("N3"));
                        ReportParameter _alphaCarrot = new ReportParameter("alphaCarrot", objFlexibleGustFactor.AlphaCarrot.ToString("N3"));
                        ReportParameter _vz = new ReportParameter("vz", objFlexibleGustFactor.Vz.ToString("N2") + " ft/s");
                        ReportParameter _n1 = new ReportParameter("n1", objFlexibleGustFactor.N1.ToString("N3"));
                        ReportParameter _rn = new ReportParameter("rn", objFlexibleGustFactor.Rn.ToString("N3"));
                        ReportParameter _nh = new ReportParameter("nh", objFlexibleGustFactor.Nh.ToString("N3"));
                        ReportParameter _nb = new ReportParameter("nb", objFlexibleGustFactor.Nb.ToString("N3"));
                        ReportParameter _nl = new ReportParameter("nl", objFlexibleGustFactor.Nl.ToString("N3"));
                        ReportParameter _rh = new ReportParameter("rh", objFlexibleGustFactor.Rh.ToString("N3"));
                        ReportParameter _rb = new ReportParameter("rb", objFlexibleGustFactor.Rb.ToString("N3"));
                        ReportParameter _rL = new ReportParameter("rL", objFlexibleGustFactor.RL.ToString("N3"));
                        ReportParameter _r = new ReportParameter("r", objFlexibleGustFactor.R.ToString("N3"));
                        // Gq and Gv use the default ToString format, unlike Gr, which is fixed to
                        // three decimals.
                        ReportParameter _gq = new ReportParameter("gq", objFlexibleGustFactor.Gq.ToString());
                        ReportParameter _gv = new ReportParameter("gv", objFlexibleGustFactor.Gv.ToString());
                        ReportParameter _gr = new ReportParameter("gr", objFlexibleGustFactor.Gr.ToString("N3"));
                        ReportParameter naturalFrequency = new ReportParameter("naturalFrequency", objFlexibleGustFactor.NaturalFrequency_Page3);
                        ReportParameter dampingRatio = new ReportParameter("dampingRatio", objFlexibleGustFactor.DampingRatio_Page3);
                        ReportParameter _depth = new ReportParameter("depth", GlobalData.AP_BS_txtDepth.Text.ToString() + "   ft");
                        ReportParameter _width = new ReportParameter("width", GlobalData.AP_BS_txtWidth.Text.ToString() + "   ft");
                        


                        // The table lists are built only after G is assigned, as in the other
                        // modes, and the force pass fills the shear and moment arrays read just
                        // below.
                        objDesignWindPressure = GetDesignWindPressure();
                        objDesignWindForces = GetDesignWindForces();

                        ReportParameter _totalArea = new ReportParameter("totalArea", GetAreaSumoff().ToString("N0"));
                        ReportParameter _baseShear = new ReportParameter("baseShear", Page5_ShearArray[0].ToString("N0"));
                        ReportParameter _baseMoment = new ReportParameter("baseMoment", Page5_MomentArray[0].ToString("N0"));

                        reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Sect29_5_Special.Sect29_5_Special_FlexibleG.rdlc";
                        reportViewer.LocalReport.SetParameters(new ReportParameter[] { expCategory, alpha, zg, basicWindSpeed,category,                                                                                             
                                                                                       meanRoofHeight, airDensity, constant, kd, meanSeaLevel,topography,
                                                                                       unitLabel,
                                                                                       lh, h, h_lh, k1, x, x_lh, k2Value, k2Label, z_lh,k3_h,
                                                                                       companyName, project, subject, location, file, date, eng,                                    
                                                                                       equalTo, catConstant, forceLabel, heading, hideK2Label,hideZLh, momentLabel, _totalArea, _baseShear,_baseMoment, equation,
                                                                                         _gValue,_zmin, _e, _t,_c,_z,_lz1,_lz2,_q,_GustFactorEq,_bNeg, _alphaNeg,_bCarrot,_alphaCarrot,_vz,_n1,
                                                                                         _rn,_nh,_nb,_nl, _rh, _rb, _rL,_r,_gq,_gv,_gr,naturalFrequency,dampingRatio,_depth, _width                                                                                         
                                                                                     });
                        break;
                    // No report resource or parameters are set for an unknown index, and the table
                    // fields keep whatever a previous call stored.
                    default:
                        break;
                }
                #endregion
                // Only the local references are cleared. The pressure and force lists stay in
                // fields because the subreport handler reads them later.
                Topography = null;
                objSect29_5_Special_Parameters = null;
                objJobInformation = null;
                // The handler is attached after the lists exist; the viewer calls it when it
                // processes subreports, which happens after this method returns.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception Ex)
            {
                // Any failure above is rethrown to the caller, including unparseable Kd text or a
                // grid row index beyond the grid.
                throw Ex;

            }
        }



        /// <summary>
        /// Event handler. Supply the subreport data when a subreport is processed.
        /// </summary>
        /// <param name="sender">The publisher of the event.</param>
        /// <param name="e">Information about a subreport ready for data processing.</param>
        void LocalReport_SubreportProcessing(Object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // The match is on the exact subreport ReportPath. Any other subreport gets no data
                // sources from this handler.
                switch (e.ReportPath)
                {
                    case "Sect29_5_Special_Page1":

                        // The list fields stay set after they are handed over, so processing
                        // the subreport again without a new GetReportData call supplies the same
                        // sources.
                        e.DataSources.Add(new ReportDataSource("DesignWindPressure", this.objDesignWindPressure));
                        // The names "DesignWindPressure" and "DesignWindForces" must match the
                        // dataset names in the page-one subreport.
                        e.DataSources.Add(new ReportDataSource("DesignWindForces", this.objDesignWindForces));

                        return;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown to the viewer's processing code.
                throw ex;
            }
        }

        /// <summary>
        /// Builds one pressure row per grid row and evaluates every factor at the interval's top
        /// height. Any exception yields null instead of a partial list, and that null then reaches
        /// the subreport as the pressure data source.
        /// </summary>
        private List<Sect29_5_Special_DesignWindPressure> GetDesignWindPressure()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objAP_Topogarphy_SubReport = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                Sect29_5_Special_Parameters objAP_Parapets = new Sect29_5_Special_Parameters();
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefinedArray = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                objWindCalculation.HeightIntervalArray(meanRoofHeight, heightIndex, sUserDefinedArray);


                List<Sect29_5_Special_DesignWindPressure> objSect29_5_Special_DesignWindPressure = new List<Sect29_5_Special_DesignWindPressure>();


                // These are declared outside the loop and overwritten on each row; only their
                // formatted strings are stored in the list.
                float Kz = 0;
                float K3 = 0;
                float Kzt = 0;                
                float q = 0;
                float Cf = 0;
                float p = 0;

                // Grid columns as read here: 0 is the from height, 1 the to height, 2 the area and
                // 3 Cf. The cast requires the grid's ItemsSource to be a DataView.
                DataView dataView = (DataView)GlobalData.S29_5_Special_grdSpecialCase.ItemsSource;
                for (int i = 0; i < dataView.Table.Rows.Count; i++)
                {
                    // The from and to heights have no empty-cell fallback, so an empty or
                    // non-numeric cell throws and the method returns null.
                    float _FromHeight = Convert.ToSingle(dataView.Table.Rows[i][0]);
                    float _ToHeight = Convert.ToSingle(dataView.Table.Rows[i][1]);
                    // An empty Cf cell is treated as 1. DBNull also counts as empty, because its
                    // string form is empty.
                    float _Cf = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[i][3])) == string.Empty ? 1 : (dataView.Table.Rows[i][3]));

                    // Kz, K3 and Kzt are shown for reference. The pressure p is computed
                    // separately by GetP from q, G and Cf only.
                    Kz = GlobalData.KzatZ_Chapt29(_ToHeight);
                    K3 = objAP_Topogarphy_SubReport.GetK3(_ToHeight);
                    Kzt = GlobalData._GlobalReportAP.GetKzt(_ToHeight);                    
                    q = GlobalData.QzatZ_Chapt29(_ToHeight, Kd);
                    Cf = _Cf;
                    // p uses the same height and Cf as q on this row, so the columns relate as p =
                    // max(q·G·Cf, minimum pressure).
                    p = GetP(_ToHeight, _Cf);

                    // The height range is shown as "from  -  to" with two decimals; for example, 0
                    // and 15 give "0.00  -  15.00".
                    objSect29_5_Special_DesignWindPressure.Add(new Sect29_5_Special_DesignWindPressure((_FromHeight).ToString("N2") + "  -  " + (_ToHeight).ToString("N2"), Kz.ToString("N2"), K3.ToString("N2"), Kzt.ToString("N2"), Kd.ToString("N2"), q.ToString("N2"), Cf.ToString("N2"), p.ToString("N2")));

                }
                return objSect29_5_Special_DesignWindPressure;
            }
            catch
            {
                return null;
            }
        }
       
        /// <summary>
        /// Builds the force/shear/moment table from the height intervals. It also fills the Page5
        /// arrays that GetReportData reads for base shear and base moment. A failure is passed on
        /// to the caller.
        /// </summary>
        private List<Sect29_5_Special_DesignWindForces> GetDesignWindForces()
        {
            try
            {
                float meanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;
                int heightIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int orderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string sUserDefinedArray = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
                objWindCalculation = new WindCalculation();
                // HeightArray rows hold the bottom of each interval in column 0 and the top in
                // column 1. The Page5 helpers and the loops below index the grid by these rows.
                float[,] HeightArray = objWindCalculation.HeightIntervalArray(meanRoofHeight, heightIndex, sUserDefinedArray);
                // This order is required: Page5_GetMoment reads Page5_ShearArray and
                // Page5_FYbarArray from the fields, so both must be filled first.
                Page5_ShearArray = this.Page5_GetDesignWindForcesShear(HeightArray);
                Page5_FYbarArray = this.Page5_GetFYbar(HeightArray);
                Page5_MomentArray = this.Page5_GetMoment(HeightArray);

                List<Sect29_5_Special_DesignWindForces> objSect29_5_Special_DesignWindForces = new List<Sect29_5_Special_DesignWindForces>();
                int index = 0;
                int TrueIndex = 0;
                float area = 0;
                float _cf = 0;

                DataView dataView = (DataView)GlobalData.S29_5_Special_grdSpecialCase.ItemsSource;
                // orderIndex sets how HeightArray rows map to grid rows and the order of the table
                // rows. Values other than 0 or 1 leave the list empty, while the Page5 arrays are
                // still filled.
                switch (orderIndex)
                {
                    
                    case 0:                                                                        
                        // Table rows are emitted from the last HeightArray index down to 0.
                        for (index = HeightArray.GetUpperBound(0); index >= 0; index--)
                        {
                            // Both cases pass the HeightArray index to GetDesignWindForcesForce,
                            // which does its own mirroring. Here TrueIndex is only used to read
                            // area and Cf for the displayed row, with the same mapping from the
                            // last grid row.
                            TrueIndex = dataView.Table.Rows.Count - 1 - index;
                            area = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[TrueIndex][2])) == string.Empty ? 1 : (dataView.Table.Rows[TrueIndex][2]));
                            _cf = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[TrueIndex][3])) == string.Empty ? 1 : (dataView.Table.Rows[TrueIndex][3]));
                            // Pressure uses the top of the interval (column 1). Force, shear and
                            // moment are formatted as whole numbers.
                            objSect29_5_Special_DesignWindForces.Add(new Sect29_5_Special_DesignWindForces((HeightArray[index, 0]).ToString("N2") + "  -  " + (HeightArray[index, 1]).ToString("N2"), area.ToString("N2"), GetP(HeightArray[index,1],_cf).ToString("N2"), GetDesignWindForcesForce(index, HeightArray[index, 1]).ToString("N0"), Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")));
                        }
                        break;
                    case 1:
                        // The grid row and the HeightArray row share the same index here, so the
                        // grid needs at least as many rows as HeightArray or the row lookup
                        // throws.
                        for (index = 0; index <= HeightArray.GetUpperBound(0); index++)
                        {
                            area = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[index][2])) == string.Empty ? 1 : (dataView.Table.Rows[index][2]));
                            _cf = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[index][3])) == string.Empty ? 1 : (dataView.Table.Rows[index][3]));
                            objSect29_5_Special_DesignWindForces.Add(new Sect29_5_Special_DesignWindForces((HeightArray[index, 0]).ToString("N2") + "  -  " + (HeightArray[index, 1]).ToString("N2"), area.ToString("N2"), GetP(HeightArray[index, 1],_cf).ToString("N2"),GetDesignWindForcesForce(index, HeightArray[index, 1]).ToString("N0"), Page5_ShearArray[index].ToString("N0"), Page5_MomentArray[index].ToString("N0")));
                        }
                        break;

                }


                return objSect29_5_Special_DesignWindForces;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Design pressure at Height: q·G·Cf, raised to the global minimum pressure when it is
        /// lower. Example: q 20, G 0.85 and Cf 1.2 give 20.4; a minimum of 16 leaves 20.4, and a
        /// minimum of 25 returns 25. On any exception it returns 0.
        /// </summary>
        private float GetP(float Height,float _cf)
        {
            float p = 0;
            try
            {
                float gustFactor = this.GustFactor;
                float _minpressure = GlobalData._GlobalReport.MinPressure;
                // q is looked up again from the height and Kd rather than taken from the caller,
                // so callers only pass the height and Cf.
                float q = GlobalData.QzatZ_Chapt29(Height, Kd);
                            
                 p = (q * gustFactor * _cf) < _minpressure ? _minpressure : (q * gustFactor * _cf);
                return p;
            }
            catch
            {
                return p;
            }
        }

        /// <summary>
        /// Cumulative force from the top interval down. With forces 100, 80 and 60 at indices 2, 1
        /// and 0, the array becomes [240, 180, 100], so entry 0 is the base shear.
        /// </summary>
        private float[] Page5_GetDesignWindForcesShear(float[,] HeightArray)
        {
            try
            {
                float[] ShearArray;
                int UpperBound = HeightArray.GetUpperBound(0);
                ShearArray = new float[UpperBound + 1];
                for (int index = UpperBound; index >= 0; index--)
                {                    
                        // The top interval starts the running total in the shearValue field, and
                        // each lower interval adds its own force to it.
                        if (index == UpperBound)
                        {                            
                            shearValue = ShearArray[index] = this.GetDesignWindForcesForce(index, HeightArray[index, 1]);
                        }
                        else
                        {
                            shearValue = ShearArray[index] = GetDesignWindForcesForce(index, HeightArray[index, 1]) + shearValue;
                        }                                        
                }

                // Resetting here keeps a later call from starting on this call's total.
                shearValue = 0;
                return ShearArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Running sum of interval force times mid-height, from the top down. Example: intervals
        /// 0–10 and 10–20 with forces 50 and 100 give FYbar[1] = 100·15 = 1500 and FYbar[0] = 1500
        /// + 50·5 = 1750.
        /// </summary>
        private float[] Page5_GetFYbar(float[,] HeightArray)
        {
            try
            {
                float[] FYbarArray;
                int UpperBound = HeightArray.GetUpperBound(0);
                FYbarArray = new float[UpperBound + 1];
                for (int index = UpperBound; index >= 0; index--)
                {
                        if (index == UpperBound)
                        {
                                fYbar = GetDesignWindForcesForce(index, HeightArray[index, 1]) * ((HeightArray[index, 1] + HeightArray[index, 0]) / 2); // Factor 2 to find arithemtic mean
                                FYbarArray[index] = fYbar;
                            }
                        else
                        {
                                fYbar = GetDesignWindForcesForce(index, HeightArray[index, 1]) * ((HeightArray[index, 1] + HeightArray[index, 0]) / 2) + fYbar;
                                FYbarArray[index] = fYbar;
                            }

                }

                // Reset for the same reason as shearValue, so the next call starts from zero.
                fYbar = 0;
                return FYbarArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
      

        /// <summary>
        /// For each interval, the moment of all forces at and above it about that interval's
        /// bottom: FYbar minus shear times bottom height, converted to moment units. With the FYbar
        /// example and unit values of 1, Moment[1] = 1500 − 100·10 = 500 and Moment[0] = 1750 −
        /// 150·0 = 1750. The result is written to the field and also returned.
        /// </summary>
        private float[] Page5_GetMoment(float[,] HeightArray)
        {
            try
            {
                int UpperBound = HeightArray.GetUpperBound(0);
                Page5_MomentArray = new float[UpperBound + 1];
                for (int index = UpperBound; index >= 0; index--)
                {
                    // Dividing by UnitForceValue undoes the force scaling applied in
                    // GetDesignWindForcesForce before UnitMomentValue is applied.
                    Page5_MomentArray[index] = ((Page5_FYbarArray[index] - (Page5_ShearArray[index] * HeightArray[index, 0]))
                        / GlobalData._GlobalReport.UnitForceValue) * GlobalData._GlobalReport.UnitMomentValue;
                }
                return Page5_MomentArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Force on one interval: area times pressure at Height, scaled by the global unit values.
        /// index is a HeightArray row, which is mirrored onto the grid when orderIndex is 0.
        /// </summary>
        private float GetDesignWindForcesForce(int index, float Height)
        {
            try
            {
                DataView dataView = (DataView)GlobalData.S29_5_Special_grdSpecialCase.ItemsSource;
                int orderIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                int trueIndex = 0;
                if (orderIndex == 0)
                {
                    // With 4 grid rows, HeightArray index 0 reads grid row 3 and index 3 reads
                    // grid row 0.
                    trueIndex = dataView.Table.Rows.Count - 1 - index;
                }
                else
                {
                    trueIndex = index;
                }
                // Empty area and Cf cells count as 1, matching the fallback used in the tables and
                // in GetAreaSumoff.
                float _area = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[trueIndex][2])) == string.Empty ? 1 : (dataView.Table.Rows[trueIndex][2]));
                float _cf = Convert.ToSingle((Convert.ToString(dataView.Table.Rows[trueIndex][3])) == string.Empty ? 1 : (dataView.Table.Rows[trueIndex][3]));
                float area = _area;
                float p = GetP(Height, _cf);

                // Example: area 100, p 20.4 and both unit values 1 give 2040.
                return (area * (p / GlobalData._GlobalReport.UnitPressureValue)) * GlobalData._GlobalReport.UnitForceValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sums the area column over all grid rows, counting empty cells as 1. On an exception it
        /// returns the partial sum reached so far.
        /// </summary>
        private float GetAreaSumoff()
        {
            float totalArea = 0;
            try
            {
                DataView dataView = (DataView)GlobalData.S29_5_Special_grdSpecialCase.ItemsSource;
                for (int index = 0; index < dataView.Table.Rows.Count; index++)
                {
                    totalArea += Convert.ToSingle((Convert.ToString(dataView.Table.Rows[index][2])) == string.Empty ? 1 : (dataView.Table.Rows[index][2]));
                }
                return totalArea;
            }
            catch
            {
                return totalArea;
            }
        }

        #endregion
    }
}
