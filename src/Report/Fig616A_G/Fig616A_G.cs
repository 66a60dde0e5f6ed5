/*
 * Builds the wind-pressure report for a dome. GetReportData points the viewer at the embedded
 * report definition and calls CalculateFieldsValue to read the dome inputs and derive the velocity
 * pressure qhDf. It then passes formatted values from GlobalData, the topography subreport and the
 * job information to the report as parameters. Next it fills two lists of two rows each, external
 * coefficients and design pressures, which LocalReport_SubreportProcessing hands to the subreports
 * when the viewer asks for them. The GCp fields, the dome dimensions and qhDf are shared state, so
 * CalculateFieldsValue must run before the list builders and the pressure helpers read them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WindAnalysis.WAnalysis;

using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.Fig6_5;
using WindAnalysis.Report.JobInformation;

namespace WindAnalysis.Report.Fig616A_G
{
    /// <summary>
    /// Report for this figure, driven through the IReport entry point; every number it shows is
    /// read from GlobalData or computed from it on each GetReportData call.
    /// </summary>
    public class Fig616A_G : IReport
    {
        /// <summary>
        /// External pressure coefficients: the 1 fields belong to the 0 to 60 row and the 2 fields
        /// to the 61 to 90 row, and all four are fixed in CalculateFieldsValue.
        /// </summary>
        float EPCGCpPlus1;
        float EPCGCpPlus2;
        float EPCGCpMinus1;
        float EPCGCpMinus2;
        /// <summary>
        /// Dome inputs parsed from GlobalData text boxes; DomehD + DomeF is the height used for
        /// both K_z and K3h.
        /// </summary>
        float DomeF;
        float DomehD;
        float DomeD;
        /// <summary>
        /// Ratios to DomeD; a DomeD of 0 makes these float infinity or NaN rather than throwing.
        /// </summary>
        float DomeF_D;
        float DomehD_D;
        /// <summary>
        /// Velocity pressure at the dome height, the base that CalculateDWPP1Value and
        /// CalculateDWPP2Value scale by each GCp.
        /// </summary>
        float qhDf;
        /// <summary>
        /// Subreport data held between GetReportData and the later SubreportProcessing callbacks.
        /// </summary>
        List<Fig6_5_SubReport_InternalPressureCoefficient_Fields> objSubReport_InternalPressureCoefficient_Fields;
        List<Fig616A_G_SubReport_ExternalPressureCoefficient_Fields> objFig616A_G_SubReport_ExternalPressureCoefficient;
        List<Fig616A_G_SubReport_DesignWindPressure_Fields> objFig616A_G_SubReport_DesignWindPressure_Fields;

        /// <summary>
        /// Lookup table for GetKzth; each row begins with an index 0 to 4, the range of the
        /// topography index TY passed as the lookup key, and GetKzth reads columns 2, 3 and 4 into
        /// k1TY3, _mu and _b.
        /// </summary>
        float[,] _kztFactors = { { 0, 1.447F, 1.5F, 3 }, 
                               { 1, 0.852F, 4, 2.5F }, 
                               { 2, 0.852F, 1.5F, 2.5F }, 
                               { 3, 1.0529F, 1.5F, 4 }, 
                               { 4, 0, 0.25F, 0 } };

        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // Names the embedded report definition whose parameters and subreports the rest of
            // this method supplies.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig616A_G.Fig616A_G.rdlc";

            // Runs first because the Dome parameters below and both list builders read the fields
            // it sets.
            CalculateFieldsValue();

            // Each getter formats the current GlobalData value, so these strings reflect the state
            // at this call.
            Fig616A_G_Report_Parameters objFig6_5_Report_Parameters = new Fig616A_G_Report_Parameters();

            ReportParameter P1 = new ReportParameter("expCategory", objFig6_5_Report_Parameters.ExposureCategory.ToString());
            ReportParameter P2 = new ReportParameter("exposureCategoryConstant", objFig6_5_Report_Parameters.ExposureCategoryConstant.ToString());
            ReportParameter P3 = new ReportParameter("alpha", objFig6_5_Report_Parameters.Alpha.ToString());
            ReportParameter P4 = new ReportParameter("zg", objFig6_5_Report_Parameters.Zg.ToString());
            ReportParameter P5 = new ReportParameter("basicWindSpeed", objFig6_5_Report_Parameters.BasicWindSpeed.ToString());
            ReportParameter P6 = new ReportParameter("category", objFig6_5_Report_Parameters.Category.ToString());
            ReportParameter P7 = new ReportParameter("impFactor", objFig6_5_Report_Parameters.ImportanceFactor.ToString());
            ReportParameter P8 = new ReportParameter("meanRoofHeight", objFig6_5_Report_Parameters.MeanRoofHeight.ToString());
            ReportParameter P9 = new ReportParameter("airDensity", objFig6_5_Report_Parameters.AirDensity.ToString());
            ReportParameter P10 = new ReportParameter("constant", objFig6_5_Report_Parameters.Constant.ToString());
            ReportParameter P11 = new ReportParameter("kh", objFig6_5_Report_Parameters.Kh.ToString());
            ReportParameter P12 = new ReportParameter("kd", objFig6_5_Report_Parameters.Kd.ToString());
            ReportParameter P13 = new ReportParameter("qh", objFig6_5_Report_Parameters.qh.ToString());
            ReportParameter P16 = new ReportParameter("meanSeaLevel", objFig6_5_Report_Parameters.MeanSeaLevel.ToString());
            ReportParameter P17 = new ReportParameter("kzth", objFig6_5_Report_Parameters.Kzth.ToString());
            ReportParameter P18 = new ReportParameter("topography", objFig6_5_Report_Parameters.Topography.ToString());
            ReportParameter P19 = new ReportParameter("unitLabel", objFig6_5_Report_Parameters.UnitLabel.ToString());

            AP_Topogarphy_SubReport objTopographySubReport = new AP_Topogarphy_SubReport();

            // Topography values are rounded to two decimals; lengths get an ft suffix, while
            // ratios and factors get none.
            ReportParameter P20 = new ReportParameter("Lh", Convert.ToString(objTopographySubReport.Lh.ToString("N2") + " ft"));
            ReportParameter P21 = new ReportParameter("H", Convert.ToString(objTopographySubReport.H.ToString("N2") + " ft"));
            ReportParameter P22 = new ReportParameter("Hlh", Convert.ToString(objTopographySubReport.H_Lh.ToString("N2")));
            ReportParameter P23 = new ReportParameter("K1", Convert.ToString(objTopographySubReport.K1.ToString("N2")));
            ReportParameter P24 = new ReportParameter("X", Convert.ToString(objTopographySubReport.X.ToString("N2") + " ft"));
            ReportParameter P25 = new ReportParameter("Xlh", Convert.ToString(objTopographySubReport.X_Lh.ToString("N2")));
            ReportParameter P26 = new ReportParameter("K2", Convert.ToString(objTopographySubReport.K2Value.ToString("N2")));
            ReportParameter P27 = new ReportParameter("Zlh", Convert.ToString(objTopographySubReport.Z_Lh.ToString("N2")));
            ReportParameter P28 = new ReportParameter("K3h", Convert.ToString(objTopographySubReport.K3_H.ToString("N2")));
            ReportParameter P29 = new ReportParameter("K2Label", objTopographySubReport.K2Label);

            //Use Global data
            ReportParameter P30 = new ReportParameter("Page2_B47", GlobalData._GlobalReportAP.Page2_B47);
            ReportParameter P31 = new ReportParameter("Page2_D48", GlobalData._GlobalReportAP.Page2_D48);
            ReportParameter P32 = new ReportParameter("Page2_D49", GlobalData._GlobalReportAP.Page2_D49);
            ReportParameter P33 = new ReportParameter("Page2_F48", GlobalData._GlobalReportAP.Page2_F48);
            ReportParameter P34 = new ReportParameter("Page2_F49", GlobalData._GlobalReportAP.Page2_F49);
            ReportParameter P35 = new ReportParameter("Page2_G48", GlobalData._GlobalReportAP.Page2_G48);
            ReportParameter P36 = new ReportParameter("Page2_G49", GlobalData._GlobalReportAP.Page2_G49);

            //Job Information
            WindAnalysis.Report.JobInformation.JobInformation objInfo = new WindAnalysis.Report.JobInformation.JobInformation();
            ReportParameter P37 = new ReportParameter("companyName", objInfo.CompanyName.ToString());
            ReportParameter P38 = new ReportParameter("project", objInfo.Project.ToString());
            ReportParameter P39 = new ReportParameter("subject", objInfo.Subject.ToString());
            ReportParameter P40 = new ReportParameter("location", objInfo.Location.ToString());
            ReportParameter P41 = new ReportParameter("file", objInfo.File.ToString());
            ReportParameter P42 = new ReportParameter("date", objInfo.Date.ToString());
            ReportParameter P43 = new ReportParameter("eng", objInfo.Engg.ToString());

            ReportParameter P44 = new ReportParameter("equalTo", "=");
            ReportParameter P45 = new ReportParameter("DomeF", DomeF.ToString());
            ReportParameter P46 = new ReportParameter("DomehD", DomehD.ToString());
            ReportParameter P47 = new ReportParameter("DomeD", DomeD.ToString());
            ReportParameter P48 = new ReportParameter("DomeF_D", DomeF_D.ToString());
            ReportParameter P49 = new ReportParameter("DomehD_D", DomehD_D.ToString());



            objFig6_5_Report_Parameters = null;
            reportViewer.LocalReport.SetParameters(new[] { P1, P2, P3, P4, P5, P6, P7, P8, P9, 
            P10, P11, P12, P13, P16, P17, P18, P19, P20, P21, P22, P23, P24, P25, P26, P27, P28, 
            P29, P30, P31, P32, P33, P34, P35, P36, P44, P37, P38, P39, P40, P41, P42, P43, 
            P45, P46, P47, P48, P49});
            // SubreportProcessing fires as the viewer processes each subreport; the handler reads
            // the list fields, which are assigned below before this method returns.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);


            // Internal coefficients are taken from the Fig6_5 report rather than computed here.
            WindAnalysis.Report.Fig6_5.Fig6_5 objFig6_5 = new WindAnalysis.Report.Fig6_5.Fig6_5();
            objSubReport_InternalPressureCoefficient_Fields = objFig6_5.GetFig6_5_SubReport_InternalPressureCoefficient_Fields();
            // These builders read the EPCGCp fields and qhDf, so they depend on
            // CalculateFieldsValue having run.
            objFig616A_G_SubReport_ExternalPressureCoefficient = GetFig616A_G_SubReport_ExternalPressureCoefficient_Fields();
            objFig616A_G_SubReport_DesignWindPressure_Fields = GetFig616A_G_SubReport_DesignWindPressure_Fields();
            objFig6_5 = null;
        }



        /// <summary>
        /// Matches on substrings of the subreport path: a path containing
        /// InternalPressureCoefficient gets that list, one containing Fig616A_G_Page3 gets both the
        /// external coefficient and the design pressure lists, and any other path gets no data
        /// source.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("InternalPressureCoefficient"))
            {
                e.DataSources.Add(new ReportDataSource("InternalPressureCoefficient", objSubReport_InternalPressureCoefficient_Fields));
            }
            else if (e.ReportPath.Contains("Fig616A_G_Page3"))
            {
                e.DataSources.Add(new ReportDataSource("ExternalPressureCoefficient", objFig616A_G_SubReport_ExternalPressureCoefficient));
                e.DataSources.Add(new ReportDataSource("DesignWindPressure", objFig616A_G_SubReport_DesignWindPressure_Fields));
            }
        }

        /// <summary>
        /// Two rows, one per angle range, with the GCp values formatted to two decimals; any
        /// exception returns null instead of a list.
        /// </summary>
        private List<Fig616A_G_SubReport_ExternalPressureCoefficient_Fields> GetFig616A_G_SubReport_ExternalPressureCoefficient_Fields()
        {
            try
            {

                List<Fig616A_G_SubReport_ExternalPressureCoefficient_Fields> listFig616A_G_SubReport_ExternalPressureCoefficient_Fields = new List<Fig616A_G_SubReport_ExternalPressureCoefficient_Fields>();
                

                listFig616A_G_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig616A_G_SubReport_ExternalPressureCoefficient_Fields
                {
                    Angle = "0 to 60",
                    GCpPlus = EPCGCpPlus1.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2")
                });

                listFig616A_G_SubReport_ExternalPressureCoefficient_Fields.Add(new Fig616A_G_SubReport_ExternalPressureCoefficient_Fields
                {
                    Angle = "61 to 90",
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2")
                });


                return listFig616A_G_SubReport_ExternalPressureCoefficient_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Pairs each GCp with both internal coefficients: P1 uses GcpiPlus1 and P2 uses
        /// GcpiMinus1, for the plus and the minus GCp of each angle row, while Qh, qhDf and the
        /// GCpi strings repeat on both rows. Returns null if any step throws.
        /// </summary>
        private List<Fig616A_G_SubReport_DesignWindPressure_Fields> GetFig616A_G_SubReport_DesignWindPressure_Fields()
        {
            try
            {
                string sDWPP1ValuePlus1 = CalculateDWPP1Value(EPCGCpPlus1);
                string sDWPP1ValuePlus2 = CalculateDWPP1Value(EPCGCpPlus2);
                string sDWPP2ValuePlus1 = CalculateDWPP2Value(EPCGCpPlus1);
                string sDWPP2ValuePlus2 = CalculateDWPP2Value(EPCGCpPlus2);
                string sDWPP1ValueMinus1 = CalculateDWPP1Value(EPCGCpMinus1);
                string sDWPP1ValueMinus2 = CalculateDWPP1Value(EPCGCpMinus2);
                string sDWPP2ValueMinus1 = CalculateDWPP2Value(EPCGCpMinus1);
                string sDWPP2ValueMinus2 = CalculateDWPP2Value(EPCGCpMinus2);
                string tmpQh = GlobalData._GlobalReportAP.Qh.ToString("N2");
                string tmpGCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2");
                string tmpGCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2");

                List<Fig616A_G_SubReport_DesignWindPressure_Fields> listFig616A_G_SubReport_DesignWindPressure_Fields = new List<Fig616A_G_SubReport_DesignWindPressure_Fields>();

                listFig616A_G_SubReport_DesignWindPressure_Fields.Add(new Fig616A_G_SubReport_DesignWindPressure_Fields
                {
                    Angle = "0 to 60",
                    Qhdf = qhDf.ToString("N2"),
                    Qh = tmpQh,
                    GCpPlus = EPCGCpPlus1.ToString("N2"),
                    GCpMinus = EPCGCpMinus1.ToString("N2"),
                    GCpiPlus = tmpGCpiPlus,
                    GCpiMinus = tmpGCpiMinus,
                    P1Plus = sDWPP1ValuePlus1,
                    P2Plus = sDWPP2ValuePlus1,
                    P1Minus = sDWPP1ValueMinus1,
                    P2Minus = sDWPP2ValueMinus1
                });

                listFig616A_G_SubReport_DesignWindPressure_Fields.Add(new Fig616A_G_SubReport_DesignWindPressure_Fields
                {
                    Angle = "61 to 90",
                    Qhdf = qhDf.ToString("N2"),
                    Qh = tmpQh,
                    GCpPlus = EPCGCpPlus2.ToString("N2"),
                    GCpMinus = EPCGCpMinus2.ToString("N2"),
                    GCpiPlus = tmpGCpiPlus,
                    GCpiMinus = tmpGCpiMinus,
                    P1Plus = sDWPP1ValuePlus2,
                    P2Plus = sDWPP2ValuePlus2,
                    P1Minus = sDWPP1ValueMinus2,
                    P2Minus = sDWPP2ValueMinus2
                });

                return listFig616A_G_SubReport_DesignWindPressure_Fields;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Sets the fixed GCp values, reads the dome dimensions and derives qhDf = Constant * K_z *
        /// Kzth * Kd * V² * I * UnitPressureValue. Convert.ToSingle throws on text that is not a
        /// number, and that exception propagates out of GetReportData.
        /// </summary>
        private void CalculateFieldsValue()
        {
            EPCGCpPlus1 = 0.9F;
            EPCGCpPlus2 = 0.5F;
            EPCGCpMinus1 = -0.9F;
            EPCGCpMinus2 = -0.9F;
            DomeF = Convert.ToSingle(GlobalData.F616_txtF.Text);
            DomehD = Convert.ToSingle(GlobalData.F616_txtHd.Text);
            DomeD = Convert.ToSingle(GlobalData.F616_txtD.Text);
            DomeF_D = DomeF / DomeD;
            DomehD_D = DomehD / DomeD;


            // The height hD + f is floored at 15 before dividing by Zg: hD = 10 and f = 3 give 13,
            // so 15 / Zg is used.
            double dZ = Convert.ToDouble(((DomehD + DomeF) < 15 ? 15 : (DomehD + DomeF)) / GlobalData._GlobalReportAP.Zg);
            // K_z = 2.01 * (z / Zg)^(2 / Alpha), evaluated at the floored height.
            float K_z = Convert.ToSingle(2.01 * Math.Pow(dZ, Convert.ToDouble(2 / GlobalData._GlobalReportAP.Alpha)));
            float citKzth = GetKzth();
            float dataKd = GlobalData._GlobalReportAP.Kd;
            // Everything in qh except K_z and the constant; Kzth here is recomputed by GetKzth at
            // the dome height, not taken from the stored GlobalData Kzth.
            float fqh = citKzth * dataKd
                    * Convert.ToSingle(Math.Pow(Convert.ToDouble(GlobalData._GlobalReportAP.BasicWindSpeed), 2))
                    * GlobalData._GlobalReportAP.ImportanceFactor
                    * GlobalData._GlobalReport.UnitPressureValue;
            qhDf = GlobalData._GlobalReportAP.Constant * K_z * fqh;
        }

        /// <summary>
        /// Design pressure with the positive internal coefficient: p = qhDf * GCp - Qh * GcpiPlus1,
        /// and any result whose magnitude is at most MinPressure is pushed out to MinPressure with
        /// the same sign. Example: qhDf 20, GCp 0.9, Qh 25 and GCpi 0.18 give 18 - 4.5 = 13.5,
        /// which becomes 16 when MinPressure is 16. An exact zero stays 0 because Math.Sign(0) is
        /// 0.
        /// </summary>
        private string CalculateDWPP1Value(float EPCGCpValue)
        {
            float dDWPP1 = 0;
            float dQh = GlobalData._GlobalReportAP.Qh;
            float dGCpiPlus = GlobalData._GlobalReportAP.GcpiPlus1;
            float dMinPressure = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qhDf * EPCGCpValue - dQh * dGCpiPlus) <= dMinPressure)
            {
                dDWPP1 = Math.Sign(qhDf * EPCGCpValue - dQh * dGCpiPlus) * dMinPressure;
            }
            else
            {
                dDWPP1 = qhDf * EPCGCpValue - dQh * dGCpiPlus;
            }
            return dDWPP1.ToString("N2");
        }

        /// <summary>
        /// Same rule as CalculateDWPP1Value, but subtracting Qh * GcpiMinus1; when GcpiMinus1 is
        /// negative, the internal term adds to the external one.
        /// </summary>
        private string CalculateDWPP2Value(float EPCGCpValue)
        {
            float dDWPP2 = 0;
            float dQh = GlobalData._GlobalReportAP.Qh;
            float dGCpiMinus = GlobalData._GlobalReportAP.GcpiMinus1;
            float dMinPressure = GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(qhDf * EPCGCpValue - dQh * dGCpiMinus) <= dMinPressure)
            {
                dDWPP2 = Math.Sign(qhDf * EPCGCpValue - dQh * dGCpiMinus) * dMinPressure;
            }
            else
            {
                dDWPP2 = qhDf * EPCGCpValue - dQh * dGCpiMinus;
            }
            return dDWPP2.ToString("N2");
        }
        
        /// <summary>
        /// Topographic factor at the dome height. It reads hill height H, distance Lh, crest
        /// distance X, topography index TY and exposure index EX from the form. It returns 1 when
        /// any flag in k1f holds, otherwise (1 + K1 * K2 * K3h)².
        /// </summary>
        private float GetKzth()
        {
            float H = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text); //Height of Hill or Escarpment, H
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text); //Distance Upwind of Crest, Lh
            float Hs = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text); //Mean Height of Structure, Hs

            int TY = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int EX = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);

            float _H = H;
            float _Lh = Lh;
            float H_Lh = _H / _Lh;
            // Any true flag forces Kzth to 1: H / Lh below 0.2, EX 3 or 2 with H under 15, or EX 1
            // or 0 with H under 60; k1f2 is always false and never triggers.
            bool k1f1 = H_Lh < 0.2f;
            bool k1f2 = false;
            bool k1f3 = (EX == 3 && H < 15);
            bool k1f4 = (EX == 2 && H < 15);
            bool k1f5 = ((EX == 1 || EX == 0) && H < 60);

            bool k1f = (k1f1 || k1f2 || k1f3 || k1f4 || k1f5);
            // The ratio is capped at 0.5 for K1; for example, H 80 and Lh 100 give 0.8, so h is
            // 0.5.
            float h = H_Lh > 0.5 ? 0.5f : H_Lh;
            // Choose is given TY + 1, so topography index 0 takes the first array entry.
            float k1TY1 = GlobalData._GlobalReport.Choose(TY + 1, new float[] { 1.30f, 0.75f, 0.75f, 0.95f, 0 });
            float k1TY2 = GlobalData._GlobalReport.Choose(TY + 1, new float[] { 1.55f, 0.95f, 0.95f, 1.15f, 0 });
            float k1TY3 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TY), _kztFactors, 2, 1);

            // EX selects the K1 source through EX + 1: 0 gives K1 = 0, 1 uses k1TY1, 2 uses the
            // table value k1TY3 and 3 uses k1TY2, each times h. With TY 0, EX 1 and h 0.5, K1 =
            // 1.30 * 0.5 = 0.65.
            float k1EXData = GlobalData._GlobalReport.Choose(EX + 1, new float[] { 0, k1TY1 * h, k1TY3 * h, k1TY2 * h });


            float K1Value = k1EXData;

            // Horizontal scale for X and K3h: 2H when H / Lh exceeds 0.5, otherwise Lh, so H 80
            // and Lh 100 give 160.
            float X2 = H_Lh > 0.5f ? 2 * _H : _Lh;

            float X = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float X_Lh = X / X2;

            float _mu = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TY), _kztFactors, 3, 1);
            // K2 falls linearly with X / X2 and is clamped at 0 once X reaches _mu * X2.
            float K2Value = 1 - X_Lh / _mu;
            K2Value = K2Value < 0 ? 0 : K2Value;

            float _b = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(TY), _kztFactors, 4, 1);

            // K3h decays exponentially with the dome height hD + f over X2.
            float K3h = Convert.ToSingle(Math.Exp(-_b * (DomehD + DomeF) / X2));

            // For example, K1 0.65, K2 0.8 and K3h 0.5 give (1 + 0.26)², about 1.59.
            float Kzth = k1f == true ? 1.0f : Convert.ToSingle(Math.Pow(1 + K1Value * K2Value * K3h, 2));

            return Kzth;

        }

    }
}
