/*
 * Builds the data for an embedded ReportViewer report of pressures on three roof zones, in a
 * clear-flow table and an obstructed-flow table. GetReportData selects the report resource and
 * sets its scalar parameters from job information, a parameter object and a topography object. It
 * then builds both six-row lists and keeps them in fields. The subreport handler it registers
 * passes those lists to the page subreport when the report is processed. Each row's coefficient
 * comes from GetCn, which chooses a coefficient table per zone by area and interpolates on roof
 * angle; GetP turns that coefficient into the row's pressure.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig619A_A
{
    /// <summary>
    /// Instances carry state between calls: GetReportData writes the two row lists and the
    /// subreport handler reads them later, so both must run on the same instance.
    /// </summary>
    class Fig619A_A : IReport
    {
        /// <summary>
        /// Rows for the clear-flow and obstructed-flow tables; each is unset until GetReportData
        /// runs, and null if its builder failed.
        /// </summary>
        List<Fig619A_A_ClearFlow> objClearFlow;
        List<Fig619A_A_ObstructedFlow> objObstructedFlow;

        /// <summary>
        /// Must run before rendering: it fixes the .rdlc, sets the report parameters and registers
        /// the handler that supplies subreport data. Any exception is passed on to the caller.
        /// </summary>
        public void GetReportData(ReportViewer reportViewer)
        {
            try
            {
                // The string has to match the embedded resource's manifest name, namespace path
                // plus file name, or the local report cannot load.
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig619A_A.Fig619A_A.rdlc";
                Fig619A_A_Report_Parameter obj = new Fig619A_A_Report_Parameter();
                JobInformation.JobInformation jinfo = new JobInformation.JobInformation();
                // ToString is called on each job value, so a null property throws here and ends
                // the whole method before any parameter is set.
                ReportParameter company = new ReportParameter("companyName", jinfo.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", jinfo.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", jinfo.Subject.ToString());
                ReportParameter loc = new ReportParameter("location", jinfo.Location.ToString());
                ReportParameter file = new ReportParameter("file", jinfo.File.ToString());
                ReportParameter date = new ReportParameter("date", jinfo.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", jinfo.Engg.ToString());
                ReportParameter constant = new ReportParameter("constant", obj.Constant.ToString());
                // Units are appended to the text, so the report receives display strings rather
                // than numbers.
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", obj.MeanSeaLevel.ToString() + "   ft");
                ReportParameter airDensity = new ReportParameter("airDensity", obj.AirDensity.ToString() + "   lb/cu ft");
                ReportParameter category = new ReportParameter("category", obj.Category.ToString());
                ReportParameter impFactor = new ReportParameter("impFactor", obj.ImportanceFactor.ToString());
                ReportParameter expCategory = new ReportParameter("expCategory", obj.ExposureCategory.ToString());
                ReportParameter alpha = new ReportParameter("alpha", obj.Alpha.ToString());
                ReportParameter zg = new ReportParameter("zg", obj.Zg.ToString() + "   ft");
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", obj.BasicWindSpeed.ToString() + "   mph");
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", obj.MeanRoofHeight.ToString() + "   ft");
                ReportParameter kz = new ReportParameter("kz", obj.Kh.ToString());
                ReportParameter kzth = new ReportParameter("kzth", obj.Kzth.ToString());
                ReportParameter topography = new ReportParameter("topography", obj.Topography.ToString());

                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport topogarphy = new Topogarphy_SubReport.AP_Topogarphy_SubReport();

                // N2 gives two decimals with culture group separators, so 1234.5 becomes 1,234.50
                // under en-US.
                ReportParameter lh = new ReportParameter("lh", topogarphy.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", topogarphy.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", topogarphy.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", topogarphy.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", topogarphy.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", topogarphy.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", topogarphy.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", topogarphy.K2Label.ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", topogarphy.Z_Lh1.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", topogarphy.K3_H.ToString("N2"));
                // Fixed texts rather than computed values: the heading, the flag that hides the K2
                // label, and the Z/Lh label.
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter zlhLabel =new ReportParameter("zlhLabel", "Z/Lh");

                ReportParameter kd = new ReportParameter("kd", obj.Kd.ToString());
                ReportParameter unitLabel = new ReportParameter("unitLabel", obj.UnitLabel.ToString());
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                ReportParameter equation = new ReportParameter("equation", "= qz.G.Cn");
                ReportParameter roofAngle = new ReportParameter("roofAngle", obj.RoofAngle.ToString() + " deg.");
                ReportParameter catConstant = new ReportParameter("catConstant", obj.CategoryConstant.ToString());
                // The dimension and the three zone areas come from the same properties GetCn uses
                // to choose its coefficient tables; here they are only shown with units.
                ReportParameter dimension = new ReportParameter("dimension", obj.fig619Dimension.ToString() + " ft.");
                ReportParameter zone1 = new ReportParameter("zone1", obj.fig619Zone1.ToString() + " Sq.ft.");
                ReportParameter zone2 = new ReportParameter("zone2", obj.fig619Zone2.ToString() + " Sq.ft.");
                ReportParameter zone3 = new ReportParameter("zone3", obj.fig619Zone3.ToString() + " Sq.ft.");

                // Built now and held in fields because the report asks for subreport data only
                // later, through LocalReport_SubreportProcessing.
                objClearFlow = GetFig619A_A_ClearFlow();
                objObstructedFlow = GetFig619A_A_ObstructedFlow();

                topogarphy = null;
                obj = null;
                jinfo = null;
                
                // Every parameter the .rdlc declares must be included here.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {expCategory,alpha,zg,basicWindSpeed,category,impFactor,meanRoofHeight,airDensity,constant,kz,kd,meanSeaLevel,kzth,topography,unitLabel,
                lh,h,h_lh,k1,x,x_lh,k2Value,k2Label,z_lh,k3_h, company, project, subject, loc, file, date, eng,equalTo,roofAngle,catConstant,dimension,zone1,zone2,zone3,heading,hideK2Label,zlhLabel,equation});
                // Attaching the handler does not load any data; the handler runs only when the
                // report processes a subreport.
                reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Only the Fig619A_A_Page1 subreport receives data here; any other path matches no
                // case and gets no data sources from this handler.
                switch (e.ReportPath)
                {
                    case "WindAnalysis.Report.Fig619A_A.Fig619A_A_Page1":
                        // The names ClearFlow and ObstructedFlow must match the dataset names
                        // declared in that subreport, or its tables find no data.
                        e.DataSources.Add(new ReportDataSource("ClearFlow", objClearFlow));
                        e.DataSources.Add(new ReportDataSource("ObstructedFlow", objObstructedFlow));
                        break;
                }    
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds six clear-flow rows, one per zone and sign, pairing each label with the
        /// coefficient at the same index of GetCn's output. Kh, Kzth, Kd and qh are display strings
        /// from the parameter object, while the pressure uses the raw Qh. Any exception, including
        /// indexing a null result from GetCn, makes the method return null.
        /// </summary>
        private List<Fig619A_A_ClearFlow> GetFig619A_A_ClearFlow()
        { 
            try
            {
                // The label order must follow GetCn, which emits the positive then the negative
                // value for zone 1, then zone 2, then zone 3.
                List<String> lbl = new List<String>();
                lbl.Add("1(+)");
                lbl.Add("1(-)");
                lbl.Add("2(+)");
                lbl.Add("2(-)");
                lbl.Add("3(+)");
                lbl.Add("3(-)");
                
                
                List<Fig619A_A_ClearFlow> arrClearFlow = new List<Fig619A_A_ClearFlow>();
                Fig619A_A_Report_Parameter rParam = new Fig619A_A_Report_Parameter();
                String k3 = GetK3();
                String p = String.Empty;
                List<float> arrCn = GetCn(Convert.ToSingle(rParam.RoofAngle), _arrClearFlow);

                for (int index = 0; index < lbl.Count; index++)
                {
                    // p uses the unrounded coefficient; only the Cn shown in the row is rounded to
                    // two decimals.
                    p = GetP(GlobalData._GlobalReportAP.Qh, arrCn[index]);
                    arrClearFlow.Add(new Fig619A_A_ClearFlow(lbl[index], rParam.Kh, k3, rParam.Kzth, rParam.Kd, rParam.qh, arrCn[index].ToString("N2"), p));
                }
                return arrClearFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same construction as the clear-flow builder but reading the obstructed-flow tables. Both
        /// builders must keep the same label order and row shape.
        /// </summary>
        private List<Fig619A_A_ObstructedFlow> GetFig619A_A_ObstructedFlow()
        {
            try
            {
                List<String> lbl = new List<String>();
                lbl.Add("1(+)");
                lbl.Add("1(-)");
                lbl.Add("2(+)");
                lbl.Add("2(-)");
                lbl.Add("3(+)");
                lbl.Add("3(-)");

                List<Fig619A_A_ObstructedFlow> arrObstructedFlow = new List<Fig619A_A_ObstructedFlow>();
                Fig619A_A_Report_Parameter rParam = new Fig619A_A_Report_Parameter();
                String k3 = GetK3();
                String p = String.Empty;
                List<float> arrCn = GetCn(Convert.ToSingle(rParam.RoofAngle), _arrObstructedFlow);

                for (int index = 0; index < lbl.Count; index++)
                {
                    p = GetP(GlobalData._GlobalReportAP.Qh, arrCn[index]);
                    arrObstructedFlow.Add(new Fig619A_A_ObstructedFlow(lbl[index], rParam.Kh, k3, rParam.Kzth, rParam.Kd, rParam.qh, arrCn[index].ToString("N2"), p));
                }
                return arrObstructedFlow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads K3_H from a new topography object and formats it N2. Returns null if that throws,
        /// and the rows are then built with a null K3.
        /// </summary>
        private String GetK3()
        {
            try
            {
                WindAnalysis.Report.Topogarphy_SubReport.AP_Topogarphy_SubReport topogarphy = new Topogarphy_SubReport.AP_Topogarphy_SubReport();
                double val = topogarphy.K3_H;
                topogarphy = null;
                return val.ToString("N2");
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Scales the coefficient by qh and 0.85. When UseMinWindPressure is 1, any result within
        /// ±MinPressure is moved to the bound of its sign, and zero goes to the positive bound.
        /// </summary>
        private String GetP(float qh, float Cn)
        {
            String _p = String.Empty;
            try
            {
                double minNeg = -GlobalData._GlobalReport.MinPressure;
                double minPos = GlobalData._GlobalReport.MinPressure;
                // Example: qh 20 and Cn -1.1 give -18.7, which lies outside a band of MinPressure
                // 10 and stays -18.70. Cn 0.5 gives 8.5, which is inside the band and becomes
                // 10.00 when the minimum is in use.
                float pressure = qh * 0.85f * Cn;
                double vMin = pressure < 0 ? minNeg : minPos;
                double findMinValue = pressure >= minNeg && pressure <= minPos ? vMin : pressure;
                _p = (GlobalData._GlobalReport.UseMinWindPressure == 1 ? findMinValue : pressure).ToString("N2");
                return _p;
            }
            catch
            {
                // _p is assigned only after a successful format, so any failure returns an empty
                // string.
                return _p;
            }
        }
        /// <summary>
        /// Returns six coefficients, a positive and a negative value for each of zones 1 to 3, for
        /// the given roof angle and table set. Each zone picks one of its three tables by area, and
        /// its values are interpolated between two angle rows. They are set to zero unless height
        /// divided by width lies between 0.25 and 1. Any exception, such as non-numeric height
        /// text, makes it return null.
        /// </summary>
        private List<float> GetCn(float RoofAngle, float[][,] arrCn)
        {
            float Cn = 0;
            float CnH = 0;
            int i_l = 0;
            int i_h = 0;
            int indexOfZone1 = 0;
            int indexOfZone2 = 0;
            int indexOfZone3 = 0;
            float cn1 = 0;
            float cn1_f = 0;
            float cn1_h = 0;
            float cn1_hf =0;
            float cn3 = 0;
            float cn3_f = 0;
            Fig619A_A_Report_Parameter obj = new Fig619A_A_Report_Parameter();
            List<float> cp = new List<float>();

            try
            {
                // Zone 1 uses table 0, 1 or 2 when its area is at most a², at most 4a², or larger,
                // where a is the dimension. Example: a of 3 gives bounds 9 and 36, so an area of
                // 20 picks table 1.
                if (obj.fig619Zone1 <= Math.Pow(obj.fig619Dimension, 2))
                {
                    indexOfZone1 = 0;
                }
                else if (obj.fig619Zone1 > Math.Pow(obj.fig619Dimension, 2) && obj.fig619Zone1 <= (4 * Math.Pow(obj.fig619Dimension, 2)))
                {
                    indexOfZone1 = 1;
                }
                else
                {
                    indexOfZone1 = 2;
                }

                // Same bands as zone 1, shifted to tables 3 to 5; with a of 3, an area of 5 picks
                // table 3.
                if (obj.fig619Zone2 <= Math.Pow(obj.fig619Dimension, 2))
                {
                    indexOfZone2 = 3;
                }
                else if (obj.fig619Zone2 > Math.Pow(obj.fig619Dimension, 2) && obj.fig619Zone2 <= (4 * Math.Pow(obj.fig619Dimension, 2)))
                {
                    indexOfZone2 = 4;
                }
                else
                {
                    indexOfZone2 = 5;
                }
                // Zone 3 uses tables 6 to 8; with a of 3, an area of 40 exceeds 36 and picks table
                // 8.
                if (obj.fig619Zone3 <= Math.Pow(obj.fig619Dimension, 2))
                {
                    indexOfZone3 = 6;
                }
                else if (obj.fig619Zone3 > Math.Pow(obj.fig619Dimension, 2) && obj.fig619Zone3 <= (4 * Math.Pow(obj.fig619Dimension, 2)))
                {
                    indexOfZone3 = 7;
                }
                else
                {
                    indexOfZone3 = 8;
                }

                // The order zone 1, 2, 3 fixes the order of the output pairs.
                int[] zone = { indexOfZone1, indexOfZone2, indexOfZone3 };

                foreach (int i_zone in zone)
                {
                    // Every per-zone value is reset so nothing carries over from the previous
                    // zone.
                    cn1 = 0;
                    cn1_f = 0;
                    cn1_h = 0;
                    cn1_hf = 0;
                    cn3 = 0;
                    cn3_f = 0;
                    i_l = 0;
                    i_h = 0;

                    int index = i_zone;
                    // i_l is the lower row that GetMatchIndex finds for RoofAngle; i_h is the next
                    // row up.
                    i_l = GlobalData._GlobalReport.GetMatchIndex(RoofAngle, arrCn[index], 1, 1);
                    // The upper row is capped at 5, the last of the five rows counted from 1.
                    i_h = i_l == 5 ? 5 : i_l + 1;

                    // -1 means no exact row; otherwise that row supplies the upper values below.
                    int exactMatch = GlobalData._GlobalReport.GetExactMatchIndex(RoofAngle, arrCn[index], 1, 1);
                    // Cn and CnH come from column 1 of the lower and upper rows and serve as the
                    // bounds that RoofAngle is measured against. cn1 and cn3 are the lower row's
                    // values from columns 2 and 3.
                    Cn = GlobalData._GlobalReport.GetIndexValue(arrCn[index], i_l, 1, 1);
                    CnH = GlobalData._GlobalReport.GetIndexValue(arrCn[index], i_h, 1, 1);
                    //cn1
                    cn1 = GlobalData._GlobalReport.GetIndexValue(arrCn[index], i_l, 2, 1);
                    cn3 = GlobalData._GlobalReport.GetIndexValue(arrCn[index], i_l, 3, 1);
                    // With no exact match, the upper row's values are the second interpolation
                    // point. If the exact row is the same as i_l, the differences below are zero
                    // and the lower values come out unchanged.
                    if (exactMatch == -1)
                    {
                        cn1_f = GlobalData._GlobalReport.GetIndexValue(arrCn[index], i_h, 2, 1);
                        cn3_f = GlobalData._GlobalReport.GetIndexValue(arrCn[index], i_h, 3, 1);
                    }
                    else
                    {
                        cn1_f = GlobalData._GlobalReport.GetIndexValue(arrCn[index], exactMatch, 2, 1);
                        cn3_f = GlobalData._GlobalReport.GetIndexValue(arrCn[index], exactMatch, 3, 1);
                    }
                    // At exactly 45, the last table row, whose first cell is 45, is read directly
                    // by zero-based index: [4,1] positive and [4,2] negative, with no
                    // interpolation. If i_h equalled i_l, CnH - Cn would be zero and so would the
                    // divisor below.
                    if (RoofAngle == 45)
                    {
                        cn1_h = arrCn[index][4, 1];
                        cn1_hf = arrCn[index][4, 2];
                    }
                    else
                    {
                        // Example: if the rows read are the 7.5 and 15 rows of table 0 and the
                        // angle is 10, the ratio is 2.5/7.5 = 0.333. That gives 1.6 + 0.333 × 0.2
                        // = 1.667 and -1.4 + 0.333 × (-0.5) = -1.567.
                        cn1_h = ((Math.Abs(RoofAngle - Cn)) / (Math.Abs(CnH - Cn))) * (cn1_f - cn1) + cn1;
                        cn1_hf = ((Math.Abs(RoofAngle - Cn)) / (Math.Abs(CnH - Cn))) * (cn3_f - cn3) + cn3;
                    }
                    // Height and width are parsed straight from the text boxes; empty or
                    // non-numeric text throws, and the catch then makes the whole result null.
                    float h = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    float L = Convert.ToSingle(GlobalData.AP_BS_txtWidth.Text);
                    // Example: h 10 and L 20 give 0.5, so the interpolated values are kept. h 30
                    // and L 20 give 1.5, so both become 0, which GetP shows as 0.00, or as
                    // +MinPressure when the minimum is in use.
                    if (h / L >= 0.25 && h / L <= 1)
                    {
                        cn1 = cn1_h;
                        cn3 = cn1_hf;
                    }
                    else
                    {
                        cn1 = 0;
                        cn3 = 0;
                    }

                    // Positive first, then negative, matching the label order in the row builders.
                    cp.Add(cn1);
                    cp.Add(cn3);
                }
                return cp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Nine clear-flow tables, three per zone in the area-band order GetCn selects. Each has
        /// five rows of angle, positive value and negative value, with the angles 0, 7.5, 15, 30
        /// and 45 in ascending order.
        /// </summary>
        float[][,] _arrClearFlow = new float[][,]{ 
            new float[,]{ {0,1.2f,-1.1f}, {7.5f,1.6f,-1.4f}, {15,1.8f,-1.9f}, {30,2.6f,-2.5f}, {45,2.6f,-2.3f} },
            new float[,]{ {0,1.2f,-1.1f}, {7.5f,1.6f, -1.4f}, {15,1.8f,-1.9f}, {30,2.6f,-2.5f}, {45,2.6f,-2.3f} },
            new float[,]{ {0,1.2f,-1.1f}, {7.5f,1.6f, -1.4f}, {15,1.8f,-1.9f}, {30,2.6f,-2.5f}, {45,2.6f,-2.3f} },
            new float[,]{ {0,1.8f,-1.7f}, {7.5f,2.4f, -2.1f}, {15,2.7f,-2.9f}, {30,3.9f,-3.8f}, {45,3.9f,-3.5f} },            
            new float[,]{ {0,1.8f,-1.7f}, {7.5f,2.4f, -2.1f}, {15,2.7f,-2.9f}, {30,3.9f,-3.8f}, {45,3.9f,-3.5f} },
            new float[,]{ {0,1.2f,-1.1f}, {7.5f,1.6f, -1.4f}, {15,1.8f,-1.9f}, {30,2.6f,-2.5f}, {45,2.6f,-2.3f} },
            new float[,]{ {0,2.4f,-3.3f}, {7.5f,3.2f, -4.2f}, {15,3.6f,-3.8f}, {30,5.2f,-5f}, {45,5.2f,-4.6f} },
            new float[,]{ {0,1.8f,-1.7f}, {7.5f,2.4f, -2.1f}, {15,2.7f,-2.9f}, {30,3.9f,-3.8f}, {45,3.9f,-3.5f} },            
            new float[,]{ {0,1.2f,-1.1f}, {7.5f,1.6f, -1.4f}, {15,1.8f,-1.9f}, {30,2.6f,-2.5f}, {45,2.6f,-2.3f} },
        };

        /// <summary>
        /// Obstructed-flow tables, with the same layout and indexing as the clear-flow tables.
        /// </summary>
        float[][,] _arrObstructedFlow = new float[][,]{
            new float[,]{ {0,0.5f,-1.2f}, {7.5f,0.8f,-1.7f}, {15,1.2f,-2.1f}, {30,1.6f,-2.3f}, {45,2.1f,-1.9f} },
            new float[,]{ {0,0.5f,-1.2f}, {7.5f,0.8f,-1.7f}, {15,1.2f,-2.1f}, {30,1.6f,-2.3f}, {45,2.1f,-1.9f} },
            new float[,]{ {0,0.5f,-1.2f}, {7.5f,0.8f,-1.7f}, {15,1.2f,-2.1f}, {30,1.6f,-2.3f}, {45,2.1f,-1.9f} },
            new float[,]{ {0,0.8f,-1.8f}, {7.5f,1.2f,-2.6f}, {15,1.8f,-3.2f}, {30,2.4f,-3.5f}, {45,3.2f,-2.9f} },            
            new float[,]{ {0,0.8f,-1.8f}, {7.5f,1.2f,-2.6f}, {15,1.8f,-3.2f}, {30,2.4f,-3.5f}, {45,3.2f,-2.9f} },
            new float[,]{ {0,0.5f,-1.2f}, {7.5f,0.8f,-1.7f}, {15,1.2f,-2.1f}, {30,1.6f,-2.3f}, {45,2.1f,-1.9f} },
            new float[,]{ {0,1.0f,-3.6f}, {7.5f,1.6f, -5.1f}, {15,2.4f,-4.2f}, {30,3.2f,-4.6f}, {45,4.2f,-3.8f} },
            new float[,]{ {0,0.8f,-1.8f}, {7.5f,1.2f,-2.6f}, {15,1.8f,-3.2f}, {30,2.4f,-3.5f}, {45,3.2f,-2.9f} },            
            new float[,]{ {0,0.5f,-1.2f}, {7.5f,0.8f,-1.7f}, {15,1.2f,-2.1f}, {30,1.6f,-2.3f}, {45,2.1f,-1.9f} },
        };
    }
}
