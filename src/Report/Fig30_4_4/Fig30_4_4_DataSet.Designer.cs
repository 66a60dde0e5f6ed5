namespace WindAnalysis.Report.Fig30_4_4 {
    internal class Fig30_4_4_Report_Parameters {
        public string MeanSeaLevel {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2") + "   ft";
            }
        }

        public string AirDensity {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4") + "   lb/cu ft";
            }
        }

        public string Constant {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ExposureCategory {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string ExposureCategoryConstant {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public string Alpha {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2") + "   ft";
            }
        }

        public string BasicWindSpeed {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2") + "   mph";
            }
        }

        public string MeanRoofHeight {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2") + "   ft";
            }
        }

        public string Kh {
            get {
                return WindAnalysis.WAnalysis.GlobalData.KzatZ_Chapt30(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Topography {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetKzt(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string Kd {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string qh {
            get {
                return WindAnalysis.WAnalysis.GlobalData.QzatZ_Chapt30(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight).ToString("N2");
            }
        }

        public string UnitLabel {
            get {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string ParapetElevation {
            get {
                return System.Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F30_4_4_txtParapetElevation.Text).ToString("N2") + " ft";
            }
        }

        public string HasParapet {
            get {
                return System.Convert.ToInt32(WindAnalysis.WAnalysis.GlobalData.F30_4_4_chkIncludeDesign.IsChecked).ToString();
            }
        }
    }

    public class Fig30_4_4_SubReport_ExternalPressureCoefficient_Fields {
        public string Zone { get; set; }
        public string Area { get; set; }
        public string Angle { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
    }

    public class Fig30_4_4_SubReport_DesignWindPressure_Fields {
        public string Zone { get; set; }
        public string Qh { get; set; }
        public string GCpPlus { get; set; }
        public string GCpMinus { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string P1Plus { get; set; }
        public string P2Plus { get; set; }
        public string P1Minus { get; set; }
        public string P2Minus { get; set; }
    }

    public class Fig30_4_4_SubReport_ParapetTable1_Fields {
        public string Zone { get; set; }
        public string GCp { get; set; }
        public string Kp { get; set; }
        public string Kpt { get; set; }
        public string Qp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }

    public class Fig30_4_4_SubReport_ParapetTable2_Fields {
        public string Zone { get; set; }
        public string GCp { get; set; }
        public string Kp { get; set; }
        public string Kpt { get; set; }
        public string Qp { get; set; }
        public string GCpiPlus { get; set; }
        public string GCpiMinus { get; set; }
        public string PPlus { get; set; }
        public string PMinus { get; set; }
    }

}
