/*
 * Fills an embedded RDLC report with scalar parameters and with two six-row tables of roof
 * coefficients and pressures. GetReportData loads the report definition and sets parameters
 * gathered from several report helper objects and from fixed labels. It then builds the clear-flow
 * and obstructed-flow lists and stores them in the two fields at the bottom of the class. The
 * SubreportProcessing handler reads those fields later and hands them to the Page4 subreport, so
 * the same instance has to serve both steps. Each row's coefficient comes from GetCn, which picks
 * one of nine angle tables by zone area and interpolates by roof angle; GetP turns it into a
 * pressure.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO;
using Microsoft.Win32;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig619C_B
{
    /// <summary>
    /// Holds the two subreport lists in instance fields between GetReportData and the subreport
    /// callback, so the handler only has data if it runs on the same instance after GetReportData.
    /// </summary>
    public class Fig619C_B : IReport
    {
        #region IReport Members
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IReport reference.
        /// Steps run in this order: choose the embedded definition, set every parameter in one
        /// call, attach the subreport handler, then fill the two list fields the handler reads.
        /// </summary>
        void IReport.GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            // The name is the namespace-qualified manifest resource name, so it has to match the
            // assembly's resource name exactly.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619C_B.Fig619C_B.rdlc";
            // Another Fig619C_B_Report_Parameters instance is created in each list builder and in
            // GetCn; this one only supplies the scalar parameters below.
            Fig619C_B_Report_Parameters objReportParameters = new Fig619C_B_Report_Parameters();

            #region ReportViewer Parameters
            // These values pass through plain ToString with no format or unit, unlike the
            // gust-factor, topography and area values further down.
            ReportParameter rptExpCategory = new ReportParameter("expCategory", objReportParameters.ExposureCategory.ToString());
            ReportParameter rptExposureCategoryConstant = new ReportParameter("exposureCategoryConstant", objReportParameters.ExposureCategoryConstant.ToString());
            ReportParameter rptAlpha = new ReportParameter("alpha", objReportParameters.Alpha.ToString());
            ReportParameter rptZg = new ReportParameter("zg", objReportParameters.Zg.ToString());
            ReportParameter rptBasicWindSpeed = new ReportParameter("basicWindSpeed", objReportParameters.BasicWindSpeed.ToString());
            ReportParameter rptCategory = new ReportParameter("category", objReportParameters.Category.ToString());
            ReportParameter rptImpFactor = new ReportParameter("impFactor", objReportParameters.ImportanceFactor.ToString());
            ReportParameter rptMeanRoofHeight = new ReportParameter("meanRoofHeight", objReportParameters.MeanRoofHeight.ToString());
            ReportParameter rptAirDensity = new ReportParameter("airDensity", objReportParameters.AirDensity.ToString());
            ReportParameter rptConstant = new ReportParameter("constant", objReportParameters.Constant.ToString());
            ReportParameter rptKh = new ReportParameter("kh", objReportParameters.Kh.ToString());
            ReportParameter rptKd = new ReportParameter("kd", objReportParameters.Kd.ToString());
            ReportParameter rptqH = new ReportParameter("qh", objReportParameters.qh.ToString());
            ReportParameter rptMeanSeaLevel = new ReportParameter("meanSeaLevel", objReportParameters.MeanSeaLevel.ToString());
            ReportParameter rptKzth = new ReportParameter("kzth", objReportParameters.Kzth.ToString());
            ReportParameter rptTopography = new ReportParameter("topography", objReportParameters.Topography.ToString());
            ReportParameter rptUnitLabel = new ReportParameter("unitLabel", objReportParameters.UnitLabel.ToString());

            // Numeric gust-factor values are formatted here, with N2 plus a unit suffix for
            // lengths and speeds and N3 for dimensionless terms, so the report prints the text
            // exactly as built. Gf, the frequency and damping values and GustFactorEq are passed
            // through as they are.
            WindAnalysis.Report.GustFactor.DetailGustFactor objGustFactor = new WindAnalysis.Report.GustFactor.DetailGustFactor();
            ReportParameter rptGf = new ReportParameter("Gf", objGustFactor.Gf);
            ReportParameter rptWidth = new ReportParameter("Width", objGustFactor.Width.ToString("N2") + " ft");
            ReportParameter rptDepth = new ReportParameter("Depth", objGustFactor.Depth.ToString("N2") + " ft");
            ReportParameter rptNaturalFrequency = new ReportParameter("NaturalFrequency", objGustFactor.NaturalFrequency);
            ReportParameter rptDampingRatio = new ReportParameter("DampingRatio", objGustFactor.DampingRatio);
            ReportParameter rptNaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", objGustFactor.NaturalFrequency_Page3);
            ReportParameter rptDampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", objGustFactor.DampingRatio_Page3);
            ReportParameter rptZmin = new ReportParameter("zmin", objGustFactor.Zmin.ToString("N2") + " ft");
            ReportParameter rptE = new ReportParameter("e", objGustFactor.E.ToString("N3"));
            ReportParameter rptl = new ReportParameter("l", objGustFactor.l.ToString("N2") + " ft");
            ReportParameter rptc = new ReportParameter("c", objGustFactor.C.ToString("N3"));
            ReportParameter rptbNeg = new ReportParameter("bNeg", objGustFactor.BNegative.ToString("N3"));
            ReportParameter rptalphaNeg = new ReportParameter("alphaNeg", objGustFactor.AlphaNegative.ToString("N3"));
            ReportParameter rptbCarrot = new ReportParameter("bCarrot", objGustFactor.BCarrot.ToString("N3"));
            ReportParameter rptalphaCarrot = new ReportParameter("alphaCarrot", objGustFactor.AlphaCarrot.ToString("N3"));
            ReportParameter rptz = new ReportParameter("z", objGustFactor.Z.ToString("N2") + " ft");
            ReportParameter rptlz1 = new ReportParameter("lz1", objGustFactor.Lz1.ToString("N3"));
            ReportParameter rptlz2 = new ReportParameter("lz2", objGustFactor.Lz2.ToString("N1") + " ft");
            ReportParameter rptq = new ReportParameter("q", objGustFactor.Q.ToString("N3"));
            ReportParameter rptvz = new ReportParameter("vz", objGustFactor.Vz.ToString("N2") + " ft/s");
            ReportParameter rptn1 = new ReportParameter("n1", objGustFactor.N1.ToString("N3"));
            ReportParameter rptrn = new ReportParameter("rn", objGustFactor.Rn.ToString("N3"));
            ReportParameter rptnh = new ReportParameter("nh", objGustFactor.Nh.ToString("N3"));
            ReportParameter rptnb = new ReportParameter("nb", objGustFactor.Nb.ToString("N3"));
            ReportParameter rptnl = new ReportParameter("nl", objGustFactor.Nl.ToString("N3"));
            ReportParameter rptrh = new ReportParameter("rh", objGustFactor.Rh.ToString("N3"));
            ReportParameter rptrb = new ReportParameter("rb", objGustFactor.Rb.ToString("N3"));
            ReportParameter rptrL = new ReportParameter("rL", objGustFactor.RL.ToString("N3"));
            ReportParameter rptR = new ReportParameter("r", objGustFactor.R.ToString("N3"));
            ReportParameter rptGPeakFactor = new ReportParameter("GPeakFactor", objGustFactor.GPeakFactor.ToString("N3"));
            // Gq and Gv use ToString with no format, so they print with as many digits as the
            // value needs, unlike the N3 values around them.
            ReportParameter rptgq = new ReportParameter("gq", objGustFactor.Gq.ToString());
            ReportParameter rptgv = new ReportParameter("gv", objGustFactor.Gv.ToString());
            ReportParameter rptgr = new ReportParameter("gr", objGustFactor.Gr.ToString("N3"));
            ReportParameter rptg = new ReportParameter("g", objGustFactor.G.ToString("N3"));
            ReportParameter rptGustFactorEq = new ReportParameter("GustFactorEq", objGustFactor.GustFactorEq);

            // Topography values formatted to two decimals, with " ft" added only to the lengths
            // Lh, H and X.
            WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopographySubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
            ReportParameter rptLh = new ReportParameter("Lh", objTopographySubReport.Lh.ToString("N2") + " ft");
            ReportParameter rptH = new ReportParameter("H", objTopographySubReport.H.ToString("N2") + " ft");
            ReportParameter rptHlh = new ReportParameter("Hlh", objTopographySubReport.H_Lh.ToString("N2"));
            ReportParameter rptK1 = new ReportParameter("K1", objTopographySubReport.K1.ToString("N2"));
            ReportParameter rptX = new ReportParameter("X", objTopographySubReport.X.ToString("N2") + " ft");
            ReportParameter rptXlh = new ReportParameter("Xlh", objTopographySubReport.X_Lh.ToString("N2"));
            ReportParameter rptK2 = new ReportParameter("K2", objTopographySubReport.K2Value.ToString("N2"));
            ReportParameter rptZlh = new ReportParameter("Zlh", objTopographySubReport.Z_Lh1.ToString("N2"));
            ReportParameter rptK3 = new ReportParameter("K3h", objTopographySubReport.K3_H.ToString("N2"));
            ReportParameter rptK2Label = new ReportParameter("K2Label", objTopographySubReport.K2Label);

            // Fixed labels, not computed values: the heading text, the hideK2Label flag set to
            // "Yes", and the Z/Lh column label.
            ReportParameter rptheading = new ReportParameter("heading", "K3");
            ReportParameter rptK2YesNo = new ReportParameter("hideK2Label", "Yes");
            ReportParameter rptzlhLabel = new ReportParameter("zlhLabel", "Z/Lh");

            // Job header fields for the report's title block, each turned to text with plain
            // ToString.
            WindAnalysis.Report.JobInformation.JobInformation objFormDetail = new WindAnalysis.Report.JobInformation.JobInformation();
            ReportParameter rptcompanyName = new ReportParameter("companyName", objFormDetail.CompanyName.ToString());
            ReportParameter rptProject = new ReportParameter("project", objFormDetail.Project.ToString());
            ReportParameter rptSubject = new ReportParameter("subject", objFormDetail.Subject.ToString());
            ReportParameter rptLocation = new ReportParameter("location", objFormDetail.Location.ToString());
            ReportParameter rptFile = new ReportParameter("file", objFormDetail.File.ToString());
            ReportParameter rptDate = new ReportParameter("date", objFormDetail.Date.ToString());
            ReportParameter rptEngg = new ReportParameter("eng", objFormDetail.Engg.ToString());

            ReportParameter rptEqualTo = new ReportParameter("equalTo", "=");
            // Literal formula text shown on the report; it is not evaluated anywhere in this
            // class.
            ReportParameter rptEquation = new ReportParameter("equation", "= qz.G.Cn");

            // Roof angle, the a dimension and the three zone areas, each formatted to two decimals
            // with its unit. GetCn uses the same areas and dimension to choose tables.
            ReportParameter rptRoofAngle = new ReportParameter("roofAngle", objReportParameters.RoofAngle.ToString("N2") + " deg.");
            ReportParameter rptDimension_a = new ReportParameter("Dimension_a", objReportParameters.Dimension_a.ToString("N2") + " ft");
            ReportParameter rptZone1Area = new ReportParameter("Zone1Area", objReportParameters.Zone1Area.ToString("N2") + " sq. ft.");
            ReportParameter rptZone2Area = new ReportParameter("Zone2Area", objReportParameters.Zone2Area.ToString("N2") + " sq. ft.");
            ReportParameter rptZone3Area = new ReportParameter("Zone3Area", objReportParameters.Zone3Area.ToString("N2") + " sq. ft.");
            // Drops only the local reference; every value it supplied has already been copied into
            // a ReportParameter as text.
            objReportParameters = null;

            // Every name in this array has to match a parameter declared in the embedded report
            // definition, and all of them are set in a single call.
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{ rptExpCategory, rptExposureCategoryConstant, rptAlpha, rptZg, rptBasicWindSpeed, rptCategory,
            rptImpFactor, rptMeanRoofHeight, rptAirDensity, rptConstant, rptKh, rptKd, rptqH, rptMeanSeaLevel, rptKzth, rptTopography, rptUnitLabel, rptGf,
            rptWidth, rptDepth, rptNaturalFrequency, rptDampingRatio, rptNaturalFrequency_Page3, rptDampingRatio_Page3, rptZmin, rptE, rptl, rptc, rptbNeg, rptalphaNeg, rptbCarrot,
            rptalphaCarrot, rptz, rptlz1, rptlz2, rptq, rptvz, rptn1, rptrn, rptnh, rptnb, rptnl, rptrh, rptrb, rptrL, rptR, rptGPeakFactor, rptgq, rptgv, rptgr, rptg,
            rptGustFactorEq, rptLh, rptH, rptHlh, rptK1, rptX, rptXlh, rptK2, rptZlh, rptK3, rptK2Label, rptEqualTo, rptcompanyName, rptProject, rptSubject, rptLocation,
            rptFile, rptDate, rptEngg, rptRoofAngle, rptDimension_a, rptZone1Area, rptZone2Area, rptZone3Area, rptheading, rptK2YesNo, rptzlhLabel, rptEquation });
            #endregion ReportViewer Parameters

            // The handler runs only when the report processes a subreport, so the lists assigned
            // on the next two lines are in place before it reads them.
            reportViewer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
            // Either builder returns null if any step throws, and that null is what the handler
            // later passes as the data source value.
            objFig619C_B_SubReport_ClearFlow_Fields = GetFig619C_B_SubReport_ClearFlow_Fields();
            objFig619C_B_SubReport_ObstructedFlow_Fields = GetFig619C_B_SubReport_ObstructedFlow_Fields();
        }
        #endregion IReport Members

        #region Subreport
        /// <summary>
        /// Handles only the subreport whose path contains Fig619C_B_Page4 and ignores every other
        /// subreport.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("Fig619C_B_Page4"))
            {
                // The strings "ClearFlow" and "ObstructedFlow" have to match the dataset names
                // inside the subreport definition for the rows to bind.
                e.DataSources.Add(new ReportDataSource("ClearFlow", objFig619C_B_SubReport_ClearFlow_Fields));
                e.DataSources.Add(new ReportDataSource("ObstructedFlow", objFig619C_B_SubReport_ObstructedFlow_Fields));
            }
        }

        /// <summary>
        /// Builds six rows, a positive and a negative row for each of zones 1 to 3, from the
        /// clear-flow tables. Any exception yields null instead of a partial list.
        /// </summary>
        private List<Fig619C_B_SubReport_ClearFlow_Fields> GetFig619C_B_SubReport_ClearFlow_Fields()
        {
            try
            {
                // The order of these labels matches GetCn's output order: zone 1 first value, zone
                // 1 second value, then zones 2 and 3. For example, index 3 is labelled "2(-)" and
                // takes zone 2's second value.
                List<string> objZoneIndex = new List<string> { "1(+)", "1(-)", "2(+)", "2(-)", "3(+)", "3(-)" };
                List<Fig619C_B_SubReport_ClearFlow_Fields> arr_Fig619C_B_SubReportFields = new List<Fig619C_B_SubReport_ClearFlow_Fields>();

                Fig619C_B_Report_Parameters objReportParameters = new Fig619C_B_Report_Parameters();
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopographySubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                WindAnalysis.Report.GustFactor.DetailGustFactor objGustFactor = new WindAnalysis.Report.GustFactor.DetailGustFactor();

                string _p = string.Empty;
                // The pressure uses this global float Qh, while the qh column shows the
                // report-parameter string, so the two come from different sources.
                float _Qh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh;
                float _G = objGustFactor.G;
                string _qh = objReportParameters.qh;
                string _Kd = objReportParameters.Kd;
                string _Kzth = objReportParameters.Kzth;
                string _Kh = objReportParameters.Kh;
                // Kh, K3_H, Kzth, Kd and qh are the same in every row; only the label, Cn and p
                // change from row to row.
                string _K3_H = objTopographySubReport.K3_H.ToString("N2");

                // If GetCn returns null, objCn[i] throws inside the loop, and the catch below
                // turns that into a null list.
                List<float> objCn = GetCn(objReportParameters.RoofAngle, _arrClearFlow);
                for (int i = 0; i < objZoneIndex.Count; i++)
                {
                    // Each row's pressure is computed from its own coefficient; the displayed Cn
                    // is formatted to N2 on its own.
                    _p = GetP(_Qh, _G, objCn[i]);
                    arr_Fig619C_B_SubReportFields.Add(new Fig619C_B_SubReport_ClearFlow_Fields(objZoneIndex[i], _Kh, _K3_H, _Kzth, _Kd, _qh, objCn[i].ToString("N2"), _p));
                }

                return arr_Fig619C_B_SubReportFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors the clear-flow builder step for step, but reads the obstructed-flow tables and
        /// creates the obstructed-flow row type.
        /// </summary>
        private List<Fig619C_B_SubReport_ObstructedFlow_Fields> GetFig619C_B_SubReport_ObstructedFlow_Fields()
        {
            try
            {
                List<string> objZoneIndex = new List<string> { "1(+)", "1(-)", "2(+)", "2(-)", "3(+)", "3(-)" };
                List<Fig619C_B_SubReport_ObstructedFlow_Fields> arr_Fig619C_B_SubReportFields = new List<Fig619C_B_SubReport_ObstructedFlow_Fields>();

                Fig619C_B_Report_Parameters objReportParameters = new Fig619C_B_Report_Parameters();
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport objTopographySubReport = new WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport();
                WindAnalysis.Report.GustFactor.DetailGustFactor objGustFactor = new WindAnalysis.Report.GustFactor.DetailGustFactor();

                string _p = string.Empty;
                float _Qh = WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Qh;
                float _G = objGustFactor.G;
                string _qh = objReportParameters.qh;
                string _Kd = objReportParameters.Kd;
                string _Kzth = objReportParameters.Kzth;
                string _Kh = objReportParameters.Kh;
                string _K3_H = objTopographySubReport.K3_H.ToString("N2");

                // The only difference from the clear-flow path is the table set passed here, so
                // any change to one builder usually has to be made in both.
                List<float> objCn = GetCn(objReportParameters.RoofAngle, _arrObstructedFlow);
                for (int i = 0; i < objZoneIndex.Count; i++)
                {
                    _p = GetP(_Qh, _G, objCn[i]);
                    arr_Fig619C_B_SubReportFields.Add(new Fig619C_B_SubReport_ObstructedFlow_Fields(objZoneIndex[i], _Kh, _K3_H, _Kzth, _Kd, _qh, objCn[i].ToString("N2"), _p));
                }

                return arr_Fig619C_B_SubReportFields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns qh·G·Cn as N2 text. When UseMinWindPressure is 1, magnitudes inside the minimum
        /// band are raised to the minimum with the product's sign. Returns an empty string if
        /// anything throws.
        /// </summary>
        private string GetP(float qh, float G, float Cn)
        {
            string _p = string.Empty;
            try
            {
                float _qhGCn = 0f;
                // The minimum comes from _GlobalReport, while Qh in the callers comes from
                // _GlobalReportAP.
                float _GlobalReportAPMinPressure = WindAnalysis.WAnalysis.GlobalData._GlobalReport.MinPressure;
                // Picks a signed minimum from the product's sign. A product of exactly zero is not
                // below zero, so it gets +MinPressure.
                _qhGCn = qh * G * Cn < 0f ? -_GlobalReportAPMinPressure : _GlobalReportAPMinPressure;
                // Keeps the signed minimum only when the product lies within ±MinPressure. Example
                // with MinPressure 16: qh 20, G 0.85, Cn 0.5 gives 8.5, which is raised to 16,
                // while Cn −1.1 gives −18.7, which is kept.
                _qhGCn = qh * G * Cn >= -_GlobalReportAPMinPressure && qh * G * Cn <= _GlobalReportAPMinPressure ? _qhGCn : qh * G * Cn;
                // Any value other than 1 for the flag returns the raw product with no minimum
                // applied.
                float p = WindAnalysis.WAnalysis.GlobalData._GlobalReport.UseMinWindPressure == 1 ? _qhGCn : qh * G * Cn;
                // N2 formatting follows the current culture, so thousands separators and the
                // decimal mark vary with locale.
                return _p = p.ToString("N2");
            }
            catch
            {
                return _p;
            }
        }

        /// <summary>
        /// Returns six floats, two per zone: the interpolated column-1 and column-2 values of the
        /// chosen table. Both are forced to 0 unless the height/width ratio lies within [0.25, 1].
        /// Returns null on any exception, including unparsable text-box input.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float MinRoofAngle = 0f;
            float MaxRoofAngle = 0f;
            int PlusValueStartsFrom = 0;
            int MinusValueStartsFrom = 0;
            int ZoneIndex1 = 0;
            int ZoneIndex2 = 0;
            int ZoneIndex3 = 0;
            float arrMinRoofAngleCp = 0f;
            float arrMaxRoofAngleCp = 0f;
            float arrMinRoofAngleCrime = 0f;
            float arrMaxRoofAngleCrime = 0f;

            float localMinAngleCrimeValue = 0f;
            float localMaxAngleCrimeValue = 0f;
            float Cp = 0f;
            float Crime = 0f;
            float _Height = 0;
            float _Width = 0;

            Fig619C_B_Report_Parameters objReportParameters = new Fig619C_B_Report_Parameters();
            List<float> arrZoneIndex_cp_crime = new List<float>();

            try
            {
                //Value of ZoneIndex
                if (objReportParameters.Zone1Area <= Math.Pow(objReportParameters.Dimension_a, 2))
                {
                    // Zone 1 uses table 0, 1 or 2 for an area up to a², up to 4a², or above.
                    // Example: with a = 4, a² is 16, so an area of 40 falls in the middle bracket
                    // and takes table 1.
                    ZoneIndex1 = 0;
                }
                else if (objReportParameters.Zone1Area > Math.Pow(objReportParameters.Dimension_a, 2) && objReportParameters.Zone1Area <= 4 * Math.Pow(objReportParameters.Dimension_a, 2))
                {
                    ZoneIndex1 = 1;
                }
                else
                {
                    ZoneIndex1 = 2;
                }

                if (objReportParameters.Zone2Area <= Math.Pow(objReportParameters.Dimension_a, 2))
                {
                    // Zone 2 uses the same brackets offset by three, so tables 3 to 5; for
                    // example, an area of 10 with a = 4 is at most 16 and takes table 3.
                    ZoneIndex2 = 3;
                }
                else if (objReportParameters.Zone2Area > Math.Pow(objReportParameters.Dimension_a, 2) && objReportParameters.Zone2Area <= 4 * Math.Pow(objReportParameters.Dimension_a, 2))
                {
                    ZoneIndex2 = 4;
                }
                else
                {
                    ZoneIndex2 = 5;
                }

                if (objReportParameters.Zone3Area <= Math.Pow(objReportParameters.Dimension_a, 2))
                {
                    // Zone 3 uses tables 6 to 8 by the same area brackets.
                    ZoneIndex3 = 6;
                }
                else if (objReportParameters.Zone3Area > Math.Pow(objReportParameters.Dimension_a, 2) && objReportParameters.Zone3Area <= 4 * Math.Pow(objReportParameters.Dimension_a, 2))
                {
                    ZoneIndex3 = 7;
                }
                else
                {
                    ZoneIndex3 = 8;
                }

                // Zones are processed in order 1, 2, 3, which sets the pair order the list
                // builders rely on.
                int[] arrZoneIndex = { ZoneIndex1, ZoneIndex2, ZoneIndex3 };
                for (int ii = 0; ii < arrZoneIndex.Length; ii++)
                {
                    // Clears every working value so nothing carries over from the previous zone.
                    Cp = 0;
                    Crime = 0;
                    localMinAngleCrimeValue = 0;
                    localMaxAngleCrimeValue = 0;
                    PlusValueStartsFrom = 0;
                    MinusValueStartsFrom = 0;
                    int _zoneIndex = arrZoneIndex[ii];
                    arrMinRoofAngleCp = 0;
                    arrMaxRoofAngleCp = 0;
                    arrMinRoofAngleCrime = 0;
                    arrMaxRoofAngleCrime = 0;

                    // Row index for the lower end of the interpolation, found from the roof angle
                    // in the zone's table.
                    PlusValueStartsFrom = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[_zoneIndex], 1, 1);
                    // The upper row is the next row, except that a match of 5 stays at 5.
                    MinusValueStartsFrom = PlusValueStartsFrom == 5 ? 5 : PlusValueStartsFrom + 1;
                    // Kept as a float even though it is used as a row index. A result of −1 sends
                    // the upper values to the next row; any other result is used directly as the
                    // upper row.
                    localMinAngleCrimeValue = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[_zoneIndex], 1, 1);

                    // The angles of the lower and upper rows; their difference is the
                    // interpolation span.
                    MinRoofAngle = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], PlusValueStartsFrom, 1, 1);
                    MaxRoofAngle = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], MinusValueStartsFrom, 1, 1);

                    // Column-1 and column-2 values at the lower row.
                    arrMinRoofAngleCp = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], PlusValueStartsFrom, 2, 1);
                    arrMinRoofAngleCrime = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], PlusValueStartsFrom, 3, 1);

                    // Chooses which row supplies the upper coefficients, as set up by the
                    // exact-match result above.
                    if (localMinAngleCrimeValue == -1)
                    {
                        arrMaxRoofAngleCp = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], MinusValueStartsFrom, 2, 1);
                        arrMaxRoofAngleCrime = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], MinusValueStartsFrom, 3, 1);
                    }
                    else
                    {
                        arrMaxRoofAngleCp = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], (int)localMinAngleCrimeValue, 2, 1);
                        arrMaxRoofAngleCrime = WindAnalysis.WAnalysis.GlobalData._GlobalReport.GetIndexValue(arrCn[_zoneIndex], (int)localMinAngleCrimeValue, 3, 1);
                    }

                    // At exactly 45 the coefficients are read straight from the last row (row 4,
                    // columns 1 and 2), and the interpolation is skipped.
                    if (RoofAngle == 45)
                    {
                        Cp = arrCn[_zoneIndex][4, 1];
                        Crime = arrCn[_zoneIndex][4, 2];
                    }
                    else
                    {
                        // Linear interpolation using absolute distances. Example on table 0, if
                        // the rows chosen are 15 and 30 at angle 20: the fraction is 5/15, so Cp =
                        // 1.1 + (0.9 − 1.1)/3 ≈ 1.033 and the second value = −1.1 + (−1.3 + 1.1)/3
                        // ≈ −1.167.
                        Cp = Math.Abs(RoofAngle - MinRoofAngle) / Math.Abs(MaxRoofAngle - MinRoofAngle) * (arrMaxRoofAngleCp - arrMinRoofAngleCp) + arrMinRoofAngleCp;
                        Crime = Math.Abs(RoofAngle - MinRoofAngle) / Math.Abs(MaxRoofAngle - MinRoofAngle) * (arrMaxRoofAngleCrime - arrMinRoofAngleCrime) + arrMinRoofAngleCrime;
                    }

                    // Height and width are parsed from the text boxes once per zone; non-numeric
                    // text throws, and the catch returns null.
                    _Height = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtHeight.Text);
                    _Width = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_BS_txtWidth.Text);
                    // Example: height 10 with width 40 gives 0.25, which is kept; with width 50 it
                    // gives 0.2, so both values become 0. A width of 0 gives Infinity or NaN,
                    // which fails the test and also yields zeros.
                    if (_Height / _Width >= 0.25f && _Height / _Width <= 1.0f)
                    {
                        arrZoneIndex_cp_crime.Add(Cp);
                        arrZoneIndex_cp_crime.Add(Crime);
                    }
                    else
                    {
                        // Adding zeros keeps exactly two entries per zone, so the six-label loops
                        // in the callers still line up.
                        arrZoneIndex_cp_crime.Add(0);
                        arrZoneIndex_cp_crime.Add(0);
                    }
                }
                // Six values on success: zone 1, zone 2 and zone 3, each as a column-1 value
                // followed by a column-2 value.
                return arrZoneIndex_cp_crime;
            }
            catch
            {
                return null;
            }
        }
        #endregion Subreport

        #region Array Cn
        /// <summary>
        /// Nine tables of five rows each. Column 0 is the roof angle from 0 to 45, and columns 1
        /// and 2 are the positive and negative coefficients. Tables 0–2, 3–5 and 6–8 serve zones 1,
        /// 2 and 3, and within each group the table is chosen by the zone's area bracket.
        /// </summary>
        private float[][,] _arrClearFlow = new float[][,]
        {
            new float[,] {
            {0, 1.2f,-1.1f},
            {7.5f, 1.2f ,-1.1f},
            {15, 1.1f ,-1.1f},
            {30, 0.9f, -1.3f},
            {45, 0.8f, -1.1f}
            },
            new float[,] {
            {0, 1.2f,-1.1f},
            {7.5f, 1.2f ,-1.1f},
            {15, 1.1f ,-1.1f},
            {30, 0.9f, -1.3f},
            {45, 0.8f, -1.1f}
            },
            new float[,] {
            {0, 1.2f,-1.1f},
            {7.5f, 1.2f ,-1.1f},
            {15, 1.1f ,-1.1f},
            {30, 0.9f, -1.3f},
            {45, 0.8f, -1.1f}
            },
            new float[,] {
            {0, 1.8f,-1.7f},
            {7.5f, 1.8f ,-1.7f},
            {15, 1.7f ,-1.7f},
            {30, 1.4f, -2},
            {45, 1.2f, -1.7f}
            },
            new float[,] {
            {0, 1.8f,-1.7f},
            {7.5f, 1.8f ,-1.7f},
            {15, 1.7f ,-1.7f},
            {30, 1.4f, -2},
            {45, 1.2f, -1.7f}
            },
            new float[,] {
            {0, 1.2f,-1.1f},
            {7.5f, 1.2f ,-1.1f},
            {15, 1.1f ,-1.1f},
            {30, 0.9f, -1.3f},
            {45, 0.8f, -1.1f}
            },
            new float[,] {
            {0, 2.4f,-3.3f},
            {7.5f, 2.4f ,-3.3f},
            {15, 2.2f ,-2.2f},
            {30, 1.8f, -2.6f},
            {45, 1.6f, -2.2f}
            },
            new float[,] {
            {0, 1.8f,-1.7f},
            {7.5f, 1.8f ,-1.7f},
            {15, 1.7f ,-1.7f},
            {30, 1.4f, -2},
            {45, 1.2f, -1.7f}
            },
            new float[,] {
            {0, 1.2f,-1.1f},
            {7.5f, 1.2f ,-1.1f},
            {15, 1.1f ,-1.1f},
            {30, 0.9f, -1.3f},
            {45, 0.8f, -1.1f}
            }
        };

        /// <summary>
        /// Same layout and indexing as the clear-flow set. Here column 1 is constant within each
        /// table, so only column 2 changes with roof angle.
        /// </summary>
        private float[][,] _arrObstructedFlow = new float[][,]
        {
            new float[,] {
            {0, 0.5f,-1.2f},
            {7.5f, 0.5f ,-1.6f},
            {15, 0.5f ,-1.2f},
            {30, 0.5f, -1.4f},
            {45, 0.5f, -1.2f}
            },
            new float[,] {
            {0, 0.5f,-1.2f},
            {7.5f, 0.5f ,-1.6f},
            {15, 0.5f ,-1.2f},
            {30, 0.5f, -1.4f},
            {45, 0.5f, -1.2f}
            },
            new float[,] {
            {0, 0.5f,-1.2f},
            {7.5f, 0.5f ,-1.6f},
            {15, 0.5f ,-1.2f},
            {30, 0.5f, -1.4f},
            {45, 0.5f, -1.2f}
            },
            new float[,] {
            {0, 0.8f,-1.8f},
            {7.5f, 0.8f ,-2.4f},
            {15, 0.8f ,-1.8f},
            {30, 0.8f, -2.1f},
            {45, 0.8f, -1.8f}
            },
            new float[,] {
            {0, 0.8f,-1.8f},
            {7.5f, 0.8f ,-2.4f},
            {15, 0.8f ,-1.8f},
            {30, 0.8f, -2.1f},
            {45, 0.8f, -1.8f}
            },
            new float[,] {
            {0, 0.5f,-1.2f},
            {7.5f, 0.5f ,-1.6f},
            {15, 0.5f ,-1.2f},
            {30, 0.5f, -1.4f},
            {45, 0.5f, -1.2f}
            },
            new float[,] {
            {0, 1f,-3.6f},
            {7.5f, 1f ,-4.8f},
            {15, 1f ,-2.4f},
            {30, 1f, -2.8f},
            {45, 1f, -2.4f}
            },
            new float[,] {
            {0, 0.8f,-1.8f},
            {7.5f, 0.8f ,-2.4f},
            {15, 0.8f ,-1.8f},
            {30, 0.8f, -2.1f},
            {45, 0.8f, -1.8f}
            },
            new float[,] {
            {0, 0.5f,-1.2f},
            {7.5f, 0.5f ,-1.6f},
            {15, 0.5f ,-1.2f},
            {30, 0.5f, -1.4f},
            {45, 0.5f, -1.2f}
            }
        };
        #endregion

        #region Fig619C_B_SubReport_Fields
        /// <summary>
        /// Filled by GetReportData and read by the subreport handler. They start as empty lists, so
        /// a subreport processed before GetReportData binds no rows.
        /// </summary>
        private List<Fig619C_B_SubReport_ClearFlow_Fields> objFig619C_B_SubReport_ClearFlow_Fields = new List<Fig619C_B_SubReport_ClearFlow_Fields>();
        private List<Fig619C_B_SubReport_ObstructedFlow_Fields> objFig619C_B_SubReport_ObstructedFlow_Fields = new List<Fig619C_B_SubReport_ObstructedFlow_Fields>();
        #endregion Fig619C_B_SubReport_Fields
    }
}
