/*
 * Computes two wind forces, one from a horizontal area and one from a vertical area, and shows
 * them in a ReportViewer. Inputs come from GlobalData's shared report objects and two text boxes.
 * Velocity pressure qh is combined with a coefficient chosen from each area's ratio to the
 * building size. The forces are formatted with job, commentary and topographic values into named
 * ReportParameters for an embedded RDLC report, which is then displayed. Every field is rewritten
 * on each call before it is read, and any failure is rethrown wrapped with the original message.
 */
using System;
using WindAnalysis.WAnalysis;
using WindAnalysis.Properties;
using Microsoft.Reporting.WinForms;
using System.IO;
using WindAnalysis.Report.Topogarphy_SubReport;
using System.Windows.Forms;

namespace WindAnalysis.Report.Sec29_5_1
{
    class Sec29_5_1 : IReport
    {
        /// <summary>
        /// Working values for GetReportData; nothing outside that method reads them.
        /// </summary>
        Double qh;            
        Double MeanRoofHeight;                  
        Double WindSpeed;
        Double Kzt;
        Double Kd;
        Double Af_horizontal;
        Double Af_Vertical;
        Double B;
        Double L;
        Double ratio_horizontal;
        Double ratio_vertical;
        Double GCr_horizontal;
        Double GCr_vertical;
        Double F_horizontal;
        Double F_vertical;



        void IReport.GetReportData(ReportViewer reportViewer)
        {
            try
            {

                WindSpeed = GlobalData._GlobalReportAP.BasicWindSpeed;
                MeanRoofHeight = GlobalData._GlobalReportAP.MeanRoofHeight;

                Kd = GlobalData._GlobalReportAP.Kd;
                // The height and Kd are narrowed to float for this call, so qh is computed from
                // single-precision inputs.
                qh = GlobalData.QzatZ_Chapt29(Convert.ToSingle(MeanRoofHeight), Convert.ToSingle(Kd));

                B = GlobalData._GlobalReportAP.Width;
                L = GlobalData._GlobalReportAP.Depth;
                String ExposureCategory = GlobalData._GlobalReportAP.ExpCategory;
                String Category = GlobalData._GlobalReportAP.Category;
                Kzt = GlobalData._GlobalReportAP.GetKzt(Convert.ToSingle(MeanRoofHeight));
                Af_horizontal=Convert.ToDouble(GlobalData.Sec29_5_1_txtAf_horiz.Text);
                Af_Vertical=Convert.ToDouble(GlobalData.Sec29_5_1_txtAf_vert.Text);

                // Horizontal area is compared against width times mean roof height, and vertical
                // area against width times depth. For example, Af 20 with B 40 and height 25 gives
                // 20/1000 = 0.02. A zero denominator yields Infinity or NaN rather than an
                // exception.
                ratio_horizontal = Af_horizontal/(B*MeanRoofHeight);
                ratio_vertical = Af_Vertical/(B*L);
                    
                    // Below 0.1 the coefficient is 1.9, at 1 or above it is 1.0, and in between
                    // GlobalData.ClintsInterpolate receives the band ends 0.1 and 1 and the
                    // coefficient ends 1.9 and 1. A NaN ratio fails both comparisons and lands in
                    // that last branch.
                    if(ratio_horizontal<0.1)
                       {
                        GCr_horizontal =1.9 ;
                       }
                   else if(ratio_horizontal>=1)
                     {
                      GCr_horizontal=1.0;
                     }
               else
               {
                 GCr_horizontal = GlobalData.ClintsInterpolate(0.1,1,1.9,1,ratio_horizontal);
               }
               // Same banding as the horizontal case, except the low-ratio coefficient is 1.5. A
               // ratio of exactly 0.1, such as 200/(40*50), takes the ClintsInterpolate branch.
               if (ratio_vertical < 0.1)
               {
                   GCr_vertical = 1.5;
               }
               else if (ratio_vertical >= 1)
               {
                   GCr_vertical = 1.0;
               }
               else
               {
                   GCr_vertical = GlobalData.ClintsInterpolate(0.1, 1, 1.5, 1, ratio_vertical);
               }

                    // Force is qh divided by the report's pressure unit value, times the
                    // coefficient and the area, times the force unit value. With qh 30, both unit
                    // values 1, GCr 1.9 and Af 20, this gives 30*1.9*20 = 1140.
                    F_horizontal=(qh / GlobalData._GlobalReport.UnitPressureValue)*(GCr_horizontal)*(Af_horizontal) * GlobalData._GlobalReport.UnitForceValue;
                    F_vertical = (qh / GlobalData._GlobalReport.UnitPressureValue) * (GCr_vertical) * (Af_Vertical) * GlobalData._GlobalReport.UnitForceValue;
                    // INPUT PARAMETERS//
                WindAnalysis.Report.JobInformation.JobInformation JI = new WindAnalysis.Report.JobInformation.JobInformation();


                // "N2" formatting follows the current culture, so 1234.5 shows as "1,234.50" under
                // en-US.
                ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", MeanRoofHeight.ToString("N2"));
                ReportParameter width = new ReportParameter("width", B.ToString("N2"));
                ReportParameter depth = new ReportParameter("depth", L.ToString("N2"));
                ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", WindSpeed.ToString("N2"));
                ReportParameter alpha = new ReportParameter("alpha", GlobalData._GlobalReportAP.Alpha.ToString("N2"));
                ReportParameter zg = new ReportParameter("zg", GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft");

                ReportParameter category = new ReportParameter("category", Category.ToString());
                ReportParameter expCategory = new ReportParameter("expCategory", ExposureCategory.ToString());
             
                ReportParameter kzt = new ReportParameter("kzt",Kzt.ToString("N2"));
                // kh is computed from the double-precision height, while qh above was computed
                // from a float-converted height.
                ReportParameter kh = new ReportParameter("kh",GlobalData.KzatZ_Chapt29(MeanRoofHeight).ToString("N2"));
                ReportParameter kd = new ReportParameter("kd", Kd.ToString("N2"));
                ReportParameter qh1 = new ReportParameter("qh", qh.ToString("N2"));

                ReportParameter unitLabel = new ReportParameter("unitLabel", GlobalData._GlobalReport.UnitPressureLabel.ToString());
          
                //JOB IMFORMATION//
                ReportParameter companyName = new ReportParameter("companyName", JI.CompanyName.ToString());
                ReportParameter project = new ReportParameter("project", JI.Project.ToString());
                ReportParameter subject = new ReportParameter("subject", JI.Subject.ToString());
                ReportParameter location = new ReportParameter("location", JI.Location.ToString());
                ReportParameter file = new ReportParameter("file", JI.File.ToString());
                ReportParameter date = new ReportParameter("date", JI.Date.ToString());
                ReportParameter eng = new ReportParameter("eng", JI.Engg.ToString());

              
                //COMMENTARY//
                ReportParameter equalTo = new ReportParameter("equalTo", "=");
                String Airdensity = GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
                ReportParameter airDensity = new ReportParameter("airDensity",Airdensity.ToString());
                ReportParameter constant = new ReportParameter("constant", GlobalData._GlobalReportAP.Constant.ToString("N5"));
                ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel",GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft");
                
                ReportParameter topography = new ReportParameter("topography", GlobalData._GlobalReportAP.Topography.ToString());
                
                // The category constant text is looked up from the exposure category string.
                ReportParameter catConstant = new ReportParameter("catConstant", GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()));

                ReportParameter ForceHorizontal = new ReportParameter("ForceHorizontal", F_horizontal.ToString("N2"));
                ReportParameter ForceVertical = new ReportParameter("ForceVertical", F_vertical.ToString("N2"));

                // Af is shown to one decimal and GCr to two, so the equation text can differ in
                // rounding from the force shown with "N2".
                ReportParameter FhEqn = new ReportParameter("FhEqn", "qh (GCr) Af, where Af = " + Af_horizontal.ToString("N1") + " sq. ft. and GCr = " + GCr_horizontal.ToString("N2"));
                ReportParameter FvEqn = new ReportParameter("FvEqn", "qh (GCr) Af, where Af = " + Af_Vertical.ToString("N1") + " sq. ft. and GCr = " + GCr_vertical.ToString("N2"));
              


                //TOPOGRAPHIC//
                AP_Topogarphy_SubReport topo = new AP_Topogarphy_SubReport();
                ReportParameter lh = new ReportParameter("lh", topo.Lh.ToString("N2") + " ft");
                ReportParameter h = new ReportParameter("h", topo.H.ToString("N2") + " ft");
                ReportParameter h_lh = new ReportParameter("h_lh", topo.H_Lh.ToString("N2"));
                ReportParameter k1 = new ReportParameter("k1", topo.K1.ToString("N2"));
                ReportParameter x = new ReportParameter("x", topo.X.ToString("N2") + " ft");
                ReportParameter x_lh = new ReportParameter("x_lh", topo.X_Lh.ToString("N2"));
                ReportParameter k2Value = new ReportParameter("k2Value", topo.K2Value.ToString("N2"));
                ReportParameter k2Label = new ReportParameter("k2Label", topo.K2Label.ToString());
                ReportParameter z_lh = new ReportParameter("z_lh", topo.Z_Lh.ToString("N2"));
                ReportParameter k3_h = new ReportParameter("k3_h", topo.K3_H.ToString("N2"));
                // These three values are fixed, not computed.
                ReportParameter heading = new ReportParameter("heading", "K3");
                ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
                ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");

                ReportParameter forceLabel = new ReportParameter("forceLabel", GlobalData._GlobalReport.UnitForceLabel.ToString());
      
                //REPORT//
                reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.V9Reports.Sec29_5_1.Sec29_5_1.rdlc";
                JI = null;
                reportViewer.LocalReport.SetParameters(new ReportParameter[] { meanRoofHeight, basicWindSpeed, category, kzt,
                    expCategory, catConstant, unitLabel, 
                    companyName,project,subject,location,
                    file,date,eng, equalTo, 
                    topography, ForceHorizontal, ForceVertical,
                    airDensity,constant, meanSeaLevel,
                    lh,h,h_lh,k1,x,x_lh,k2Value,
                    k2Label,z_lh,k3_h,heading,hideK2Label,
                    hideZLh, forceLabel, alpha, zg, kh,kd,FhEqn,FvEqn,qh1,width,depth});


                // Clearing data sources removes any left by a previously shown report, since this
                // page is fed only by parameters.
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.Visible = true;
                // The local report is refreshed first, then the viewer redraws it.
                reportViewer.LocalReport.Refresh();
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // The rethrown exception keeps the original as InnerException but loses its
                // specific type for callers.
                throw new Exception(ex.Message, ex);
            }
        }

   }
}
