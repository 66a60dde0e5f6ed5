/*
 * Fills a local RDLC report viewer with a wind pressure figure. It points the viewer at an
 * embedded report definition, builds named string parameters from global analysis state and job
 * details, and binds two row lists, one per load-case source class, before refreshing the viewer.
 * Parameter values come from a property class whose getters read GlobalData each time they are
 * called, so they show whatever that state holds when the report is built. Row lists are made by
 * joining each load case's parallel lists by index into read-only string rows. GetReportData is
 * the only public entry point and does the whole job in one call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis.Report.Fig28_6_1
{
    /// <summary>
    /// Report for this figure, used through the IReport interface; it holds no state between calls,
    /// so each call rebuilds parameters and data sources from scratch.
    /// </summary>
    class Fig28_6_1 : WindAnalysis.Report.IReport
    {
        /// <summary>
        /// Sets the report definition first, then parameters, then data sources, then refreshes the
        /// viewer so it renders with the new values.
        /// </summary>
        public void GetReportData(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            try
            {
                WindAnalysis.Report.JobInformation.JobInformation JobInfo = new WindAnalysis.Report.JobInformation.JobInformation();
                // Names the RDLC resource embedded in the assembly; every parameter and data
                // source name below must match one defined in that report definition, or
                // LocalReport rejects it.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Fig28_6_1.Fig28_6_1.rdlc";

                Fig28_6_1_Report_DesingWindPressurePs30_Parameters rptParam = new Fig28_6_1_Report_DesingWindPressurePs30_Parameters();
                // Display parameters carry their unit as text: a mean roof height of 25.456 is
                // rounded to 25.46 and sent as "25.46 ft".
                ReportParameter rptParamBuildingHeight = new ReportParameter("buildingHeight", rptParam.BuildingHeight.ToString() + " ft");
                ReportParameter rptParamRoofAngle = new ReportParameter("roofAngle", rptParam.RoofAngle.ToString() + " deg.");
                // Same rounded roof angle as roofAngle but without the " deg." suffix, so the
                // report receives a plain number string.
                ReportParameter rptParamRoofAngleForCal = new ReportParameter("roofAngleForCal", rptParam.RoofAngle.ToString());
                ReportParameter rptParamBasicWindSpeed = new ReportParameter("basicWindSpeed", rptParam.BasicWindSpeed.ToString() + " mph");
                ReportParameter rptParamCategory = new ReportParameter("category", rptParam.Category.ToString());
                ReportParameter rptParamExposureCategory = new ReportParameter("expCategory", rptParam.ExposureCategory.ToString());
                // Kzt is formatted with N2, so 1 becomes "1.00" and larger values get the
                // culture's group separator.
                ReportParameter rptParamKzt = new ReportParameter("kzt", rptParam.Kzt.ToString("N2"));
                ReportParameter rptParamCatConstant = new ReportParameter("catConstant", rptParam.CategoryConstant.ToString());
                ReportParameter rptParamUnitLabel = new ReportParameter("unitLabel", rptParam.unitLabel.ToString());
                ReportParameter rptCompanyName = new ReportParameter("companyName", JobInfo.CompanyName.ToString());
                ReportParameter rptProject = new ReportParameter("project", JobInfo.Project.ToString());
                ReportParameter rptSubject = new ReportParameter("subject", JobInfo.Subject.ToString());
                ReportParameter rptLocation = new ReportParameter("location", JobInfo.Location.ToString());
                ReportParameter rptFile = new ReportParameter("file", JobInfo.File.ToString());
                ReportParameter rptDate = new ReportParameter("date", JobInfo.Date.ToString());
                ReportParameter rptEng = new ReportParameter("eng", JobInfo.Engg.ToString());
                // A literal "=" is passed in as a parameter, so the sign comes from the caller
                // rather than from the report definition.
                ReportParameter rptEqualTo = new ReportParameter("equalTo", "=");
                ReportParameter rptTopographyType = new ReportParameter("topography", rptParam.Topography.ToString());

                JobInfo = null;

                reportViewer.LocalReport.SetParameters(
                new ReportParameter[] { rptParamBuildingHeight, rptParamRoofAngle, rptParamBasicWindSpeed, rptParamCategory, rptParamExposureCategory,
                                        rptParamKzt,rptParamCatConstant, rptParamUnitLabel, rptCompanyName, rptProject, rptSubject, rptLocation,
                                        rptFile, rptDate, rptEng, rptEqualTo, rptParamRoofAngleForCal,rptTopographyType});

                // Clearing first keeps repeated calls on the same viewer from piling up duplicate
                // data sources.
                reportViewer.LocalReport.DataSources.Clear();
                // Each data source name must match a dataset in the RDLC; LC1 and LC2 take rows
                // from the two separate load-case classes.
                ReportDataSource rptDataSource1 = new ReportDataSource("Fig28_6_1LC1", GetFig28_6_1LoadCase1_ReportsFields());
                ReportDataSource rptDataSource2 = new ReportDataSource("Fig28_6_1LC2", GetFig28_6_1LoadCase2_ReportsFields());
                reportViewer.LocalReport.DataSources.Add(rptDataSource1);
                reportViewer.LocalReport.DataSources.Add(rptDataSource2);
                reportViewer.Visible = true;
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the first load case's rows by joining six parallel lists by index. Location sets
        /// the row count, so every other list needs at least that many entries or indexing throws
        /// ArgumentOutOfRangeException; an empty Location list gives an empty table.
        /// </summary>
        private List<Fig28_6_1_Report_DesingWindPressurePs30_Fields> GetFig28_6_1LoadCase1_ReportsFields()
        {
            try
            {
                Fig28_6_1_Report_DesingWindPressureLoadCases1 _desingLoadCase = new Fig28_6_1_Report_DesingWindPressureLoadCases1();

                List<string> _location = _desingLoadCase.Location;
                List<float> _ps30ZoneList_CaseA = _desingLoadCase.Ps30ZoneList_CaseA;
                List<float> _adustmentFactor = _desingLoadCase.AdustmentFactor;
                List<float> _endingP_CaseA = _desingLoadCase.EndingP_CaseA;
                List<float> _ps30ZoneList_CaseB = _desingLoadCase.Ps30ZoneList_CaseB;
                List<float> _endingP_CaseB = _desingLoadCase.EndingP_CaseB;

                List<Fig28_6_1_Report_DesingWindPressurePs30_Fields> _records = new List<Fig28_6_1_Report_DesingWindPressurePs30_Fields>();
                for (int i = 0; i < _location.Count; i++)
                {
                    // All numbers are formatted to two decimals here, so the report gets text
                    // only; for example 1.5f becomes "1.50".
                    _records.Add(new Fig28_6_1_Report_DesingWindPressurePs30_Fields(
                        _location[i], _ps30ZoneList_CaseA[i].ToString("N2"), _adustmentFactor[i].ToString("N2"),
                        _endingP_CaseA[i].ToString("N2"), _ps30ZoneList_CaseB[i].ToString("N2"), _endingP_CaseB[i].ToString("N2")
                        ));
                }
                return _records;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same join as the first load case, but reads from the second load-case class and binds to
        /// the LC2 dataset; the two methods must stay in step with the row constructor's argument
        /// order.
        /// </summary>
        private List<Fig28_6_1_Report_DesingWindPressurePs30_Fields> GetFig28_6_1LoadCase2_ReportsFields()
        {
            try
            {
                Fig28_6_1_Report_DesingWindPressureLoadCases2 _desingLoadCase = new Fig28_6_1_Report_DesingWindPressureLoadCases2();

                List<string> _location = _desingLoadCase.Location;
                List<float> _ps30ZoneList_CaseA = _desingLoadCase.Ps30ZoneList_CaseA;
                List<float> _adustmentFactor = _desingLoadCase.AdustmentFactor;
                List<float> _endingP_CaseA = _desingLoadCase.EndingP_CaseA;
                List<float> _ps30ZoneList_CaseB = _desingLoadCase.Ps30ZoneList_CaseB;
                List<float> _endingP_CaseB = _desingLoadCase.EndingP_CaseB;

                List<Fig28_6_1_Report_DesingWindPressurePs30_Fields> _records = new List<Fig28_6_1_Report_DesingWindPressurePs30_Fields>();
                for (int i = 0; i < _location.Count; i++)
                {
                    _records.Add(new Fig28_6_1_Report_DesingWindPressurePs30_Fields(
                        _location[i], _ps30ZoneList_CaseA[i].ToString("N2"), _adustmentFactor[i].ToString("N2"),
                        _endingP_CaseA[i].ToString("N2"), _ps30ZoneList_CaseB[i].ToString("N2"), _endingP_CaseB[i].ToString("N2")
                        ));
                }
                return _records;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

    /// <summary>
    /// Source of the report's scalar parameters; each getter reads global analysis state when
    /// called, with no caching, so values reflect the moment GetReportData runs.
    /// </summary>
    class Fig28_6_1_Report_DesingWindPressurePs30_Parameters
    {
        public float BuildingHeight
        {
            // Rounds to two decimals before the float conversion, which fixes the digits shown
            // next to "ft".
            get { return Convert.ToSingle(Math.Round(GlobalData._GlobalReportAP.MeanRoofHeight, 2)); }
        }
        public float RoofAngle
        {
            // Parses the roof-angle text box content on every read; non-numeric text throws
            // FormatException, which GetReportData passes on to its caller.
            get { return Convert.ToSingle(Math.Round(Convert.ToSingle(GlobalData.Fig28_6_1_txtRoofAngle.Text), 2)); }
        }
        public float BasicWindSpeed
        {
            // Kept to five decimals, unlike height and angle, before " mph" is appended.
            get { return Convert.ToSingle(Math.Round(GlobalData._GlobalReportAP.BasicWindSpeed, 5)); }
        }
        public string Category
        {
            get { return GlobalData._GlobalReportAP.Category.ToString(); }
        }
        public string CategoryConstant
        {
            // Looks up the constant from the string form of the exposure category, so it always
            // matches the category shown in the report.
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory.ToString(); }
        }
        public float Kzt
        {
            get { return GlobalData._GlobalReportAP.Kzth; }
        }
        public string Topography
        {
            get { return GlobalData._GlobalReportAP.Topography.ToString(); }
        }
        public string unitLabel
        {
            get { return GlobalData._GlobalReport.UnitPressureLabel.ToString(); }
        }
    }

    /// <summary>
    /// Row type bound to the report's datasets; the report reads its fields through these public
    /// property names, and all values are already formatted strings.
    /// </summary>
    class Fig28_6_1_Report_DesingWindPressurePs30_Fields
    {
        string _location = string.Empty;
        string _ps30_CaseA = string.Empty;
        string _adustmentFactor = string.Empty;
        string _endingP_CaseA = string.Empty;
        string _ps30_CaseB = string.Empty;
        string _endingP_CaseB = string.Empty;

        /// <summary>
        /// Argument order is location, Case A ps30, adjustment factor, Case A result, Case B ps30,
        /// Case B result; both load-case builders pass values in this order.
        /// </summary>
        public Fig28_6_1_Report_DesingWindPressurePs30_Fields(string location, string ps30_CaseA, string adustmentFactor, string endingP_CaseA,
                                            string ps30_CaseB, string endingP_CaseB)
        {
            _location = location;
            _ps30_CaseA = ps30_CaseA;
            _ps30_CaseB = ps30_CaseB;
            _adustmentFactor = adustmentFactor;
            _endingP_CaseA = endingP_CaseA;
            _endingP_CaseB = endingP_CaseB;
        }

        public string Location
        {
            get { return _location; }
        }

        public string Ps30ZoneList_CaseA
        {
            get { return _ps30_CaseA; }
        }

        public string Ps30ZoneList_CaseB
        {
            get { return _ps30_CaseB; }
        }

        public string AdustmentFactor
        {
            get { return _adustmentFactor; }
        }

        public string EndingP_CaseA
        {
            get { return _endingP_CaseA; }
        }

        public string EndingP_CaseB
        {
            get { return _endingP_CaseB; }
        }
    }
}
