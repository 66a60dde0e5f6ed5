/*
 * Builds a wind-load report: it fills the report's parameters from shared inputs and helper
 * objects, and computes two per-height tables, design pressures and design forces, which a page-4
 * subreport reads. GetReportData loads the areas first, then builds the pressure rows, then the
 * force rows. The force pass also stores base shear and base moment in fields, so it must run
 * before those fields are turned into parameters. Each row's pressure comes from GetKz, GetKzt and
 * Getqz for velocity pressure, Getcf for the coefficient, and GetP for the gust-scaled pressure
 * with a floor. Forces then scale that pressure by one area entry per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Helper;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig623_B
{
    public class Fig623_B : IReport
    {
        /// <summary>
        /// Areas from AreaCalculation, one per force row. The force pass indexes this by row
        /// position, forward or backward, so it needs at least as many entries as the grid table
        /// has rows. The total-area parameter sums every entry.
        /// </summary>
        float[] Area;
        /// <summary>
        /// Base totals are kept as formatted text. They stay "0" until the force pass finishes
        /// accumulating, and become empty strings if that pass fails, which is what the report then
        /// shows beside the unit label.
        /// </summary>
        string baseShear = "0";
        string baseMoment = "0";
        /// <summary>
        /// Rows handed to the page-4 subreport as its "Pressure" and "Force" data sources. Both
        /// lists are replaced on each GetReportData call.
        /// </summary>
        List<Fig623_B_DesignWindPressure_SubreportFields> objFig623_B_DesignWindPressure_SubreportFields = new List<Fig623_B_DesignWindPressure_SubreportFields>();

        List<Fig623_B_DesignWindForces_SubreportFields> objFig623_B_DesignWindForces_SubreportFields = new List<Fig623_B_DesignWindForces_SubreportFields>();

        /// <summary>
        /// Recreated at the start of each table builder, so no state carries over between the two
        /// passes.
        /// </summary>
        WindCalculation objWindCalculation = new WindCalculation();

        void IReport.GetReportData(ReportViewer reportViewer)
        {
            AreaCalculation obj = new AreaCalculation();
            // Area must be loaded before the force table is built, because the force builder reads
            // it by index.
            Area = obj.CalculateAreas();

            objFig623_B_DesignWindPressure_SubreportFields = GetFig623_B_DesignWindPressure_SubreportFields();
            // Runs after the pressure table and before the baseShear and baseMoment parameters
            // below, since it is what sets those two fields. If it fails it yields null and both
            // fields become empty strings.
            objFig623_B_DesignWindForces_SubreportFields = GetFig623_B_DesignWindForces_SubreportFields();

            // The report definition is loaded from an embedded resource, so the rdlc has to be
            // embedded in the assembly under exactly this name.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig623_B.Fig623_B.rdlc";

            // Each property of this object is read once into a parameter. Kd is the only numeric
            // one here and is formatted with two decimals.
            Fig623_B_Report_Parameters objFig623_B_Report_Parameters = new Fig623_B_Report_Parameters();

            ReportParameter _ExpCategory = new ReportParameter("expCategory", objFig623_B_Report_Parameters.ExposureCategory);
            ReportParameter _ExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objFig623_B_Report_Parameters.ExposureCategoryConstant);
            ReportParameter _Alpha = new ReportParameter("alpha", objFig623_B_Report_Parameters.Alpha);
            ReportParameter _Zg = new ReportParameter("zg", objFig623_B_Report_Parameters.Zg);
            ReportParameter _BasicWindSpeed = new ReportParameter("basicWindSpeed", objFig623_B_Report_Parameters.BasicWindSpeed);
            ReportParameter _Category = new ReportParameter("category", objFig623_B_Report_Parameters.Category);
            ReportParameter _ImportanceFactor = new ReportParameter("impFactor", objFig623_B_Report_Parameters.ImportanceFactor);
            ReportParameter _MeanRoofHeight = new ReportParameter("meanRoofHeight", objFig623_B_Report_Parameters.MeanRoofHeight);
            ReportParameter _AirDensity = new ReportParameter("airDensity", objFig623_B_Report_Parameters.AirDensity);
            ReportParameter _Constant = new ReportParameter("constant", objFig623_B_Report_Parameters.Constant);
            ReportParameter _Kh = new ReportParameter("kh", objFig623_B_Report_Parameters.Kh);
            ReportParameter _Kd = new ReportParameter("kd", objFig623_B_Report_Parameters.Kd.ToString("N2"));
            ReportParameter _Qh = new ReportParameter("qh", objFig623_B_Report_Parameters.qh);
            ReportParameter _MeanSeaLevel = new ReportParameter("meanSeaLevel", objFig623_B_Report_Parameters.MeanSeaLevel);
            ReportParameter _Kzth = new ReportParameter("kzth", objFig623_B_Report_Parameters.Kzth);
            ReportParameter _Topography = new ReportParameter("topography", objFig623_B_Report_Parameters.Topography);
            ReportParameter _UnitLabel = new ReportParameter("unitLabel", objFig623_B_Report_Parameters.UnitLabel);

            var _page3 = new DetailGustFactor();
            // ZValueToUse is set before any of the gust-factor values below are read from this
            // object.
            _page3.ZValueToUse = 1;

            ReportParameter _Gf = new ReportParameter("Gf", _page3.Gf);
            // Lengths get a " ft" suffix and speed gets " ft/s". Most ratios use three decimals,
            // while gq and gv further down use default formatting.
            ReportParameter _Width = new ReportParameter("Width", _page3.Width.ToString("N2") + " ft");
            ReportParameter _Depth = new ReportParameter("Depth", _page3.Depth.ToString("N2") + " ft");
            ReportParameter _NaturalFrequency = new ReportParameter("NaturalFrequency", _page3.NaturalFrequency);
            ReportParameter _DampingRatio = new ReportParameter("DampingRatio", _page3.DampingRatio);
            ReportParameter _NaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", _page3.NaturalFrequency_Page3);
            ReportParameter _DampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", _page3.DampingRatio_Page3);
            ReportParameter _zmin = new ReportParameter("zmin", _page3.Zmin.ToString("N2") + " ft");
            ReportParameter _e = new ReportParameter("e", _page3.E.ToString("N3"));
            ReportParameter _l = new ReportParameter("l", _page3.l.ToString("N2") + " ft");
            ReportParameter _c = new ReportParameter("c", _page3.C.ToString("N3"));
            ReportParameter _bNeg = new ReportParameter("bNeg", _page3.BNegative.ToString("N3"));
            ReportParameter _alphaNeg = new ReportParameter("alphaNeg", _page3.AlphaNegative.ToString("N3"));
            ReportParameter _bCarrot = new ReportParameter("bCarrot", _page3.BCarrot.ToString("N3"));
            ReportParameter _alphaCarrot = new ReportParameter("alphaCarrot", _page3.AlphaCarrot.ToString("N3"));
            ReportParameter _z = new ReportParameter("z", _page3.Z.ToString("N2") + " ft");
            ReportParameter _lz1 = new ReportParameter("lz1", _page3.Lz1.ToString("N3"));
            ReportParameter _lz2 = new ReportParameter("lz2", _page3.Lz2.ToString("N1") + " ft");
            ReportParameter _q = new ReportParameter("q", _page3.Q.ToString("N3"));
            ReportParameter _vz = new ReportParameter("vz", _page3.Vz.ToString("N2") + " ft/s");
            ReportParameter _n1 = new ReportParameter("n1", _page3.N1.ToString("N3"));
            ReportParameter _rn = new ReportParameter("rn", _page3.Rn.ToString("N3"));
            ReportParameter _nh = new ReportParameter("nh", _page3.Nh.ToString("N3"));
            ReportParameter _nb = new ReportParameter("nb", _page3.Nb.ToString("N3"));
            ReportParameter _nl = new ReportParameter("nl", _page3.Nl.ToString("N3"));
            ReportParameter _rh = new ReportParameter("rh", _page3.Rh.ToString("N3"));
            ReportParameter _rb = new ReportParameter("rb", _page3.Rb.ToString("N3"));
            ReportParameter _rL = new ReportParameter("rL", _page3.RL.ToString("N3"));
            ReportParameter _r = new ReportParameter("r", _page3.R.ToString("N3"));
            ReportParameter _GPeakFactor = new ReportParameter("GPeakFactor", _page3.GPeakFactor.ToString("N3"));
            ReportParameter _gq = new ReportParameter("gq", _page3.Gq.ToString());
            ReportParameter _gv = new ReportParameter("gv", _page3.Gv.ToString());
            ReportParameter _gr = new ReportParameter("gr", _page3.Gr.ToString("N3"));
            ReportParameter _g = new ReportParameter("g", _page3.G.ToString("N3"));
            ReportParameter _GustFactorEq = new ReportParameter("GustFactorEq", _page3.GustFactorEq);

            AP_Topogarphy_SubReport _TopoReport = new AP_Topogarphy_SubReport();

            ReportParameter _Lh = new ReportParameter("Lh", _TopoReport.Lh.ToString("N2") + " ft");
            ReportParameter _H = new ReportParameter("H", _TopoReport.H.ToString("N2") + " ft");
            ReportParameter _H_Lh = new ReportParameter("Hlh", _TopoReport.H_Lh.ToString("N2"));
            ReportParameter _K1 = new ReportParameter("K1", _TopoReport.K1.ToString("N2"));
            ReportParameter _X = new ReportParameter("X", _TopoReport.X.ToString("N2") + " ft");
            ReportParameter _X_Lh = new ReportParameter("Xlh", _TopoReport.X_Lh.ToString("N2"));
            ReportParameter _K2 = new ReportParameter("K2", _TopoReport.K2Value.ToString("N2"));
            ReportParameter _Z_Lh = new ReportParameter("Zlh", _TopoReport.Z_Lh1.ToString("N2"));
            // K3 depends on height, so the page shows this fixed text, and the per-height values
            // appear in the pressure table's K3 column.
            ReportParameter _K3 = new ReportParameter("K3h", "Varies with height z");

            ReportParameter _EqsForK2 = new ReportParameter("K2Label", _TopoReport.K2Label);
            ReportParameter _PageHeading = new ReportParameter("heading", "K3");
            // Both flags are passed as the text "Yes"; what they hide is decided by the report
            // definition.
            ReportParameter _HideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter _HideZLh = new ReportParameter("hideZLh", "Yes");

            JobInformation.JobInformation _JobInformation = new JobInformation.JobInformation();

            // Job fields are passed through ToString with no formatting, including the date.
            ReportParameter _CompanyName = new ReportParameter("companyName", _JobInformation.CompanyName.ToString());
            ReportParameter _Project = new ReportParameter("project", _JobInformation.Project.ToString());
            ReportParameter _Subject = new ReportParameter("subject", _JobInformation.Subject.ToString());
            ReportParameter _Location = new ReportParameter("location", _JobInformation.Location.ToString());
            ReportParameter _File = new ReportParameter("file", _JobInformation.File.ToString());
            ReportParameter _Date = new ReportParameter("date", _JobInformation.Date.ToString());
            ReportParameter _Engg = new ReportParameter("eng", _JobInformation.Engg.ToString());
            ReportParameter _P = new ReportParameter("equalTo", "=");
            // Shown as fixed text; the pressures in the tables come from GetP, which also applies
            // the gust factor and the minimum-pressure floor.
            ReportParameter _Equation = new ReportParameter("equation", "= qz.Gf.Cf");
            ReportParameter _ForceUnitLabel = new ReportParameter("ForceUnitLabel", objFig623_B_Report_Parameters.ForceLabel);
            ReportParameter _MomentUnitLabel = new ReportParameter("MomentUnitLabel", objFig623_B_Report_Parameters.MomentLabel);

            ReportParameter _CrossSection = new ReportParameter("crossSection", objFig623_B_Report_Parameters.CrossSection);
            ReportParameter _Factor1 = new ReportParameter("factor1", objFig623_B_Report_Parameters.Factor1);
            ReportParameter _WindDirection = new ReportParameter("windDirection", objFig623_B_Report_Parameters.WindDirection);
            ReportParameter _Factor2 = new ReportParameter("factor2", objFig623_B_Report_Parameters.Factor2);
            ReportParameter _MemberType = new ReportParameter("memberType", objFig623_B_Report_Parameters.MemberType);
            ReportParameter _Factor3 = new ReportParameter("factor3", objFig623_B_Report_Parameters.Factor3);
            // Sums every entry of Area, not only those paired with force rows, and shows no
            // decimals. For example, areas 120.4 and 80.3 give "201 (sq. ft.)".
            var totalArea = new ReportParameter("totalArea", Area.Sum().ToString("N0") + " (sq. ft.)");
            // By this point the force pass has already set baseShear and baseMoment, so these
            // carry the computed totals followed by the current unit labels.
            ReportParameter _BaseShear = new ReportParameter("baseShear", baseShear + " " + WAnalysis.GlobalData._GlobalReport.UnitForceLabel);
            ReportParameter _BaseMoment = new ReportParameter("baseMoment", baseMoment + " " + WAnalysis.GlobalData._GlobalReport.UnitMomentLabel);

            objFig623_B_Report_Parameters = null;

            // All parameters go in one call, and each name must match a parameter declared in the
            // report definition.
            reportViewer.LocalReport.SetParameters(new ReportParameter[] 
            {
                _ExpCategory,
                _ExposureCategoryConstant,
                _Alpha,
                _Zg,
                _BasicWindSpeed,
                _Category,
                _ImportanceFactor,
                _MeanRoofHeight,
                _AirDensity,
                _Constant,
                _Kh,
                _Kd,
                _Qh,
                _MeanSeaLevel,
                _Kzth,
                _Topography,
                _UnitLabel,

                _Gf,
                _Width,
                _Depth,
                _NaturalFrequency,
                _DampingRatio,
                _NaturalFrequency_Page3,
                _DampingRatio_Page3,
                _zmin,
                _e,
                _l,
                _c,
                _bNeg,
                _alphaNeg,
                _bCarrot,
                _alphaCarrot,
                _z,
                _lz1,
                _lz2,
                _q,
                _vz,
                _n1,
                _rn,
                _nh,
                _nb,
                _nl,
                _rh,
                _rb,
                _rL,
                _r,
                _GPeakFactor,
                _gq,
                _gv,
                _gr,
                _g,
                _GustFactorEq,

                _Lh,
                _H,
                _H_Lh,
                _K1,
                _X,
                _X_Lh,
                _K2,
                _Z_Lh,
                _K3,
                _EqsForK2,
                _PageHeading,
                _HideK2Label,
                _HideZLh,

                _P,
                _CompanyName,
                _Project,
                _Subject,
                _Location,
                _File,
                _Date,
                _Engg ,
                _ForceUnitLabel,
                _MomentUnitLabel,
                totalArea,
                _BaseShear,
                _BaseMoment,

                _CrossSection,
                _Factor1,
                _WindDirection,
                _Factor2,
                _MemberType,
                _Factor3,
                _Equation
                
            });

            // The handler runs later, when the viewer processes a subreport, so it reads whatever
            // the two list fields hold at that time.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Only a subreport whose path contains Fig623_B_Page4 receives data here; any other
            // subreport gets no data sources from this handler.
            if (e.ReportPath.Contains("Fig623_B_Page4"))
            {
                // The names "Pressure" and "Force" have to match the dataset names the subreport
                // defines.
                e.DataSources.Add(new ReportDataSource("Pressure", objFig623_B_DesignWindPressure_SubreportFields));
                e.DataSources.Add(new ReportDataSource("Force", objFig623_B_DesignWindForces_SubreportFields));
            }
        }

        /// <summary>
        /// Builds one pressure row per row of the grid's underlying table, in table order. Every
        /// coefficient is evaluated at the segment's upper height, and the row is labelled "H1  -
        /// H2" with two decimals each.
        /// </summary>
        private List<Fig623_B_DesignWindPressure_SubreportFields> GetFig623_B_DesignWindPressure_SubreportFields()
        {
            try
            {
                AP_Topogarphy_SubReport obj = new AP_Topogarphy_SubReport();

                Fig623_B_Report_Parameters objFig623_B_Report_Parameters = new Fig623_B_Report_Parameters();

                float MRH = GlobalData._GlobalReportAP.MeanRoofHeight;

                int _optHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);

                int _optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);

                string _sUserDefindeGrid = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();

                objWindCalculation.HeightIntervalArray(MRH, _optHeights, _sUserDefindeGrid);

                List<Fig623_B_DesignWindPressure_SubreportFields> _Grid = new List<Fig623_B_DesignWindPressure_SubreportFields>();

                float tempKz = 0, tempK3=0, tempKzt = 0, tempKd = 0, tempqz, tempcf = 0, tempP = 0, tempu15 = 0;

                // Rows are read from the DataView's Table, so they follow the table's own row
                // order, not any sort or filter applied to the view.
                DataView dt = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                        for (int i = 0; i < dt.Table.Rows.Count; i++)
                        {
                            // Column 0 is the segment's lower height and column 1 its upper
                            // height. A cell that Convert.ToSingle cannot convert throws, and the
                            // catch passes that on.
                            float _H1 = Convert.ToSingle(dt.Table.Rows[i][0]);
                            float _H2 = Convert.ToSingle(dt.Table.Rows[i][1]);
                            // An empty third column falls back to 0.23. A value that is present
                            // but not numeric throws, and the error is passed on.
                            tempu15 = Convert.ToSingle(
                                        (Convert.ToString(dt.Table.Rows[i][2]) == String.Empty ? 0.23F : dt.Table.Rows[i][2])
                                       );


                            // Each coefficient uses H2, the top of the segment. GetKz raises any
                            // height below 15 to 15, so low segments share one Kz.
                            tempKz = GetKz(_H2);
                            // K3 comes from the topography object, while GetKzt computes its own
                            // K3 internally from the same height.
                            tempK3 = obj.GetK3(_H2);
                            tempKzt = GetKzt(_H2);
                            tempKd = objFig623_B_Report_Parameters.Kd;
                            // Getqz recomputes Kz and Kzt itself from the same H2, so the Kz and
                            // Kzt columns match the inputs used for qz.
                            tempqz = Getqz(_H2);
                            tempcf = Getcf(tempu15);
                            // GetP evaluates Getqz again. Any failure inside GetP makes the row's
                            // P equal to 0 instead of stopping the loop.
                            tempP = GetP(_H2, tempcf);

                            // Every value is stored as text with two decimals. The u15 column
                            // shows 0.23 when its cell was empty.
                            _Grid.Add(new Fig623_B_DesignWindPressure_SubreportFields
                                (_H1.ToString("N2") + "  -  " + _H2.ToString("N2"),
                                    tempKz.ToString("N2"),
                                    tempK3.ToString("N2"),
                                    tempKzt.ToString("N2"),
                                    tempKd.ToString("N2"),
                                    tempqz.ToString("N2"),
                                    tempu15.ToString("N2"),
                                    tempcf.ToString("N2"),
                                    tempP.ToString("N2")
                                ));
                        }
                return _Grid;
            }
            catch
            {
                // Any failure is passed on to the caller.
                throw;
            }
        }

        /// <summary>
        /// Builds one force row per table row, each paired with one Area entry, then walks the rows
        /// a second time to fill running shear and moment and to set baseShear and baseMoment.
        /// </summary>
        private List<Fig623_B_DesignWindForces_SubreportFields> GetFig623_B_DesignWindForces_SubreportFields()
        {
            try
            {
                float MRH = GlobalData._GlobalReportAP.MeanRoofHeight;
                int _optHeights = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                int _optOrders = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                string _sUserDefindeGrid = GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;

                objWindCalculation = new WindCalculation();

                DataView dt = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                List<Fig623_B_DesignWindForces_SubreportFields> _Grid = new List<Fig623_B_DesignWindForces_SubreportFields>();

                float tempu15 = 0, tempqz, tempcf = 0, tempP = 0, tempt = 0;

                float H1, H2;

                int _pointer = 0;

                        // With order option 0, the first row takes the last Area entry and later
                        // rows move toward index 0; any other option pairs row i with Area[i]. For
                        // three rows under option 0, rows 0, 1 and 2 use Area[2], Area[1] and
                        // Area[0].
                        if(_optOrders == 0)
                        {
                            _pointer = dt.Table.Rows.Count - 1;
                        }
                        else
                        {
                            _pointer = 0;
                        }

                        
                        for (int i = 0; i < dt.Table.Rows.Count; i++)
                        {
                            H1 = Convert.ToSingle(dt.Table.Rows[i][0]);
                            H2 = Convert.ToSingle(dt.Table.Rows[i][1]);
                            tempu15 = Convert.ToSingle(
                                        (Convert.ToString(dt.Table.Rows[i][2]) == String.Empty ? 0.23F : dt.Table.Rows[i][2])
                                       );


                            tempqz = Getqz(H2);
                            tempcf = Getcf(tempu15);
                            tempP = GetP(H2, tempcf);
                            // An Area array shorter than the row count throws here, and the catch
                            // then returns null and clears both base totals.
                            tempt = GetDesignWindForcesForceValue(Area[_pointer], tempP);

                            // The raw force is kept as a float beside its N0 text, because the
                            // accumulation below adds these floats, not the rounded text.
                            _Grid.Add(new Fig623_B_DesignWindForces_SubreportFields
                                (H1, H2, (H1.ToString("N2") + "  -  " + H2.ToString("N2")),
                                Area[_pointer].ToString("N2"), tempP.ToString("N2"),
                                    tempt.ToString("N0"), tempt
                                ));

                            if (_optOrders == 0)
                            {
                                _pointer--;
                            }
                            else
                            {
                                _pointer++;
                            }
                        }

                        float _shear = 0;
                        float _moment = 0;

                        // Accumulation follows the same option. Option 0 walks from row 0 to the
                        // last row, and any other option walks from the last row to row 0. The
                        // last row visited carries the base totals.
                        if (_optOrders == 0)
                        {
                            for (int i = 0; i < dt.Table.Rows.Count; i++)
                            {
                                _shear = _shear + _Grid[i].ForceValue;
                                _Grid[i].Shear = _shear.ToString("N0");

                                // _moment is the running sum of each force times its segment's
                                // mid-height. Subtracting shear times this row's H1 therefore
                                // gives the moment of all rows visited so far about this row's
                                // lower height. Example with unit factors of 1: a first row at
                                // 10-20 with force 200 gives shear 200, _moment 3000 and moment
                                // 1000. A next row at 0-10 with force 100 gives shear 300, _moment
                                // 3500 and moment 3500.
                                _moment = (_Grid[i].ForceValue * (_Grid[i].H1 + _Grid[i].H2)/2) + _moment;

                                // The moment is divided by the force unit factor and multiplied by
                                // the moment unit factor, then formatted with no decimals.
                                _Grid[i].Moment = ((_moment - (_shear * _Grid[i].H1)) / WAnalysis.GlobalData._GlobalReport.UnitForceValue * WAnalysis.GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                                if (i == dt.Table.Rows.Count - 1)
                                {
                                    // Only the final row visited sets the base totals. With an
                                    // empty table, they keep whatever text they already held.
                                    baseShear = _Grid[i].Shear;
                                    baseMoment = _Grid[i].Moment;
                                }
                            }
                        }
                        else
                        {
                            for (int i = dt.Table.Rows.Count - 1; i >= 0; i--)
                            {
                                _shear = _shear + _Grid[i].ForceValue;
                                _Grid[i].Shear = _shear.ToString("N0");

                                // Same running sums as the forward branch, so the result depends
                                // only on the visiting order, not on the branch.
                                _moment = (_Grid[i].ForceValue * (_Grid[i].H1 + _Grid[i].H2) / 2) + _moment;

                                _Grid[i].Moment = ((_moment - (_shear * _Grid[i].H1)) / WAnalysis.GlobalData._GlobalReport.UnitForceValue * WAnalysis.GlobalData._GlobalReport.UnitMomentValue).ToString("N0");

                                if (i == 0)
                                {
                                    baseShear = _Grid[i].Shear;
                                    baseMoment = _Grid[i].Moment;
                                }
                            }
                        }

                return _Grid;

            }
            catch
            {
                // On failure this returns null, and baseShear and baseMoment are cleared so no
                // total is shown.
                baseShear = String.Empty;
                baseMoment = String.Empty;
                return null;
            }
        }

        /// <summary>
        /// Raises heights below 15 to 15 and returns 2.01 times (z/zg) to the power 2/alpha, using
        /// the shared zg and alpha. With zg 900 and alpha 9.5, z = 10 is taken as 15: 15/900 ≈
        /// 0.0167, raised to 0.2105 gives ≈ 0.422, so Kz ≈ 0.85. On an exception it returns what
        /// tempKz held, which is 0 if the power was never computed.
        /// </summary>
        private float GetKz(float C15)
        {
            double tempKz = 0;

            try
            {
                float _zg = GlobalData._GlobalReportAP.Zg;
                float _alpha = GlobalData._GlobalReportAP.Alpha;

                C15 = C15 < 15 ? 15 : C15;

                tempKz = 2.01 * Math.Pow((C15) / _zg, 2 / _alpha);

                return Convert.ToSingle(tempKz);
            }
            catch
            {
                return Convert.ToSingle(tempKz);
            }
        }

        /// <summary>
        /// Computes the topographic factor at Height from the hill or escarpment text boxes, the
        /// topography type and the exposure category. The result is (1 + K1·K2·K3)², or exactly 1
        /// when any no-effect condition holds. The text boxes are parsed with no catch, so a
        /// non-numeric entry throws to the caller.
        /// </summary>
        private float GetKzt(float Height)
        {
            // Column 0 holds the type key 0 to 4. GetVLookupValue is called on this table with
            // column arguments 2, 3 and 4, which supply one of the K1 multipliers, the divisor in
            // K2 and the factor in K3's exponent.
            float[,] First_dimensionalArray = new float[,] { 
            {0,1.447f,1.5f,3f}, 
            {1,0.852f,4f,2.5f},
            {2,0.852f,1.5f,2.5f},
            {3,1.0529f,1.5f,4},
            {4,0,0.25f,0}
            };


            float _LvlHillEscarpHeight = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float _LvlUpWindPartialCrest = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            int _Type = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int _optExpCategory = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            float H = _LvlHillEscarpHeight;
            float Lh = _LvlUpWindPartialCrest;
            float Hlh = H / Lh;

            // Any of these makes the result 1: H/Lh under 0.2, exposure index 2 or 3 with H under
            // 15, or exposure index 0 or 1 with H under 60.
            bool oR1 = (H / Lh) < 0.2 ? true : false;
            bool oR2 = false;
            bool oR3 = (_optExpCategory == 3 && _LvlHillEscarpHeight < 15) ? true : false;
            bool oR4 = (_optExpCategory == 2 && _LvlHillEscarpHeight < 15) ? true : false;
            bool oR5 = (_optExpCategory == 1 || _optExpCategory == 0) && _LvlHillEscarpHeight < 60 ? true : false;

            bool nfR = oR1 || oR2 || oR3 || oR4 || oR5;

            // H/Lh is capped at 0.5 for K1. When H/Lh exceeds 0.5, the length L1 used by K2 and K3
            // becomes 2H instead of Lh. For H 100 and Lh 150, H/Lh is 0.667, so K1 uses 0.5 and L1
            // is 200.
            float temp_Min_Hl_Lh_N = Hlh > 0.5 ? 0.5F : Hlh;

            float temp_K11 = WAnalysis.GlobalData._GlobalReport.Choose(_Type + 1, new float[] { 1.3F, 0.75F, 0.75F, 0.95f, 0 });
            float temp_K12 = WAnalysis.GlobalData._GlobalReport.Choose(_Type + 1, new float[] { 1.55F, 0.95F, 0.95F, 1.15f, 0 });

            float temp_K13 = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(_Type), First_dimensionalArray, 2, 1);

            // K1 is picked by exposure index from this list. Its first entry is 0, which makes the
            // result (1 + 0)² = 1; the other entries scale the capped ratio by K11, the table
            // value or K12.
            float _K1Value = WAnalysis.GlobalData._GlobalReport.Choose(_optExpCategory + 1, new float[] { 0, temp_K11 * temp_Min_Hl_Lh_N, temp_K13 * temp_Min_Hl_Lh_N, temp_K12 * temp_Min_Hl_Lh_N });

            float temp_L1 = Hlh > 0.5 ? H * 2 : Lh;
            float temp_L2 = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float temp_K2_X_Lh = temp_L2 / temp_L1;

            // K2 falls linearly with X/L1 and is clamped at 0 once X/L1 reaches the looked-up
            // divisor.
            float _K2Value = 1 - temp_K2_X_Lh / WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(_Type), First_dimensionalArray, 3, 1);
            _K2Value = _K2Value < 0 ? 0 : _K2Value;

            float temp_Temp = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(_Type), First_dimensionalArray, 4, 1);
            float temp_L3 = temp_L1;

            // K3 decays exponentially with Height over L1. With K1 0.3, K2 0.5 and K3 0.8, the
            // result is (1 + 0.12)² = 1.2544.
            float _K3Value = Convert.ToSingle(Math.Exp((-1 * temp_Temp * Height) / temp_L3));
            float K1ZLh = nfR ? 1 : Convert.ToSingle(Math.Pow(1 + (_K1Value * _K2Value * _K3Value), 2));

            return K1ZLh;
        }

        /// <summary>
        /// Multiplies the shared constant, Kz and Kzt at Height, Kd, the squared basic wind speed,
        /// the importance factor and the unit pressure factor. GetKzt runs on every call, so each
        /// call re-reads the topography text boxes.
        /// </summary>
        private float Getqz(float Height)
        {
            float tempqz = 0;
            try
            {

                // Kd comes from a new parameters object on each call.
                Fig623_B_Report_Parameters objFig623_B_Report_Parameters = new Fig623_B_Report_Parameters();

                float _Constant = GlobalData._GlobalReportAP.Constant;
                float tempKz = GetKz(Height);
                float tempKzt = GetKzt(Height);
                float tempKd = objFig623_B_Report_Parameters.Kd;
                float tempV = Convert.ToSingle(Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2));
                float tempI = GlobalData._GlobalReportAP.ImportanceFactor;
                float tempUnitPressureValue = WAnalysis.GlobalData._GlobalReport.UnitPressureValue;

                tempqz = _Constant * tempKz * tempKzt * tempKd * tempV * tempI * tempUnitPressureValue;

                return tempqz;
            }
            catch
            {
                // A failure is passed on to the caller instead of returning a pressure.
                throw;
            }
        }

        /// <summary>
        /// Returns qz·G·cf at Height, raised to the shared MinPressure when lower. For qz 30, G
        /// 0.85 and cf 2.0 the product is 51 and stays; a product of 10 against a minimum of 16
        /// becomes 16. Any exception, including one rethrown by Getqz, yields 0.
        /// </summary>
        private float GetP(float Height, float cf)
        {
            float tempP = 0;
            try
            {
                
                DetailGustFactor obj_Page3 = new DetailGustFactor();
                float tempG = obj_Page3.G;
                float tempMinP = WAnalysis.GlobalData._GlobalReport.MinPressure;

                // Getqz is evaluated a second time whenever the product is not below the minimum.
                tempP = Getqz(Height) * tempG * cf < tempMinP ? tempMinP : Getqz(Height) * tempG * cf;

                return tempP;
            }
            catch
            {
                return tempP;
            }
        }

        /// <summary>
        /// Computes the force coefficient from I15, the grid's third-column value, and three option
        /// groups. It takes a quadratic in I15 chosen by the cross-section option, scales it by a
        /// member-shape factor, and for cross-section option 1 also by a wind-direction factor.
        /// </summary>
        private float Getcf(float I15)
        {
            float cf = 0;
            try
            {
                int _optTowerCross = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optTowerCross);
                int _optTowerMemberType = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optMemberShape);
                int _optDirection = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F622_optWindDirection);

                // With I15 at 0.23, cross option 1 gives 4·0.0529 − 5.9·0.23 + 4 ≈ 2.855, and any
                // other option gives 3.4·0.0529 − 4.7·0.23 + 3.4 ≈ 2.499.
                double temp_Ctr1 = _optTowerCross == 1 ? (4 * Math.Pow(I15, 2) - 5.9 * I15 + 4) : (3.4 * Math.Pow(I15, 2) - 4.7 * I15 + 3.4);
                // For a member option other than 1, the factor is 0.51·I15² + 0.57 capped at 1;
                // with 0.23 that is about 0.597.
                double temp_Ctr2 = _optTowerMemberType == 1 ? 1 : Math.Min(1, 0.51 * Math.Pow(I15, 2) + 0.57);
                // The direction factor applies only to cross option 1 with a direction option
                // other than 1. It is 1 + 0.75·I15 capped at 1.2, so 0.23 gives 1.1725 and about
                // 0.27 or more gives 1.2.
                double temp_Tempe = _optTowerCross == 1 ? (_optDirection == 1 ? 1 : Math.Min(1.2, 1 + I15 * 0.75)) : 1;

                return cf = Convert.ToSingle(temp_Ctr1 * temp_Ctr2 * temp_Tempe);
            }
            catch
            {
                // On failure cf is still 0, so GetP's product is 0 and the row's pressure becomes
                // MinPressure whenever that floor is above 0.
                return cf;
            }
        }

        /// <summary>
        /// Divides p by the unit pressure factor that Getqz multiplied in, then multiplies by the
        /// area and the force unit factor. With both factors at 1, area 50 and p 51 give 2550.
        /// </summary>
        private float GetDesignWindForcesForceValue(float Area, float p)
        {
            try
            {
                return (Area * (p / WAnalysis.GlobalData._GlobalReport.UnitPressureValue) * WAnalysis.GlobalData._GlobalReport.UnitForceValue);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
