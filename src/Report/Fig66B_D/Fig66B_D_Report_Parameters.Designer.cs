#pragma warning disable 1591

using System;

namespace WindAnalysis.Report.Fig66B_D {
    /// <summary>
    ///name=Fig66B_D_Report_Parameters
    ///</summary>
    internal class Fig66B_D_Report_Parameters {
        public string Qi
        {
            get
            {
                return GetQi();
            }
        }

        public float Constant
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant;
            }
        }

        public float MeanSeaLevel
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel;
            }
        }

        public float AirDensity
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity;
            }
        }

        public string Category
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category;
            }
        }

        public float ImportanceFactor
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor;
            }
        }

        public string ExposureCategory
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory;
            }
        }

        public string ExposureCategoryConstant
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        public float Alpha
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha;
            }
        }

        public float Zg
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg;
            }
        }

        public float BasicWindSpeed
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed;
            }
        }

        public float StructureHeight
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;
            }
        }

        public float Width
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Width;
            }
        }

        public float Depth
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Depth;
            }
        }

        public float NaturalFrequency
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.NaturalFrequency;
            }
        }

        public float DampingRatio
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.DampingRatio;
            }
        }

        public float Kh
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh;
            }
        }

        public string Kzz
        {
            get
            {
                return GetKzz();
            }
        }

        public string Kzz1
        {
            get
            {
                return GetKzz1();
            }
        }

        public float Kzth
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth;
            }
        }

        public string Topography
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography;
            }
        }

        public float Kd
        {
            get
            {
                return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd;
            }
        }

        public string HiddenReductionFactorLabel
        {
            get
            {
                return GetHiddenReductionFactorLabel();
            }
        }

        public string HiddenAogLabel
        {
            get
            {
                return GetHiddenAogLabel();
            }
        }

        public string HiddenAogValue
        {
            get
            {
                return GetHiddenAogValue();
            }
        }

        public string HiddenViLabel
        {
            get
            {
                return GetHiddenViLabel();
            }
        }

        public string HiddenViValue
        {
            get
            {
                return GetHiddenViValue();
            }
        }

        public string HiddenEqualTo
        {
            get
            {
                return GetHiddenEqualTo();
            }
        }

        public string GetQi()
        {
            try
            {
                int optVelocityPressureIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure);
                string[] options = new string[]
                {
                    ":  qh for GCpi+, qh for GCpi-",
                    ":  qz for GCpi+, qh for GCpi-"
                };

                return GlobalReport.Instance.Choose(optVelocityPressureIndex, options);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetKzz()
        {
            try
            {
                string[] options = new string[]
                {
                    "Not Used",
                    "z = highest opening affecting pressure "
                };

                int optVelocityPressureIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure);
                return GlobalReport.Instance.Choose(optVelocityPressureIndex, options);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetKzz1()
        {
            try
            {
                int optVelocityPressureIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F66_optVelocityPressure);
                string ReturnValue = string.Empty;
                if (optVelocityPressureIndex == 2)
                {
                    float txtQiqz = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F66_txtQiqz.Text);

                    ReturnValue = Convert.ToSingle(2.01 * Math.Pow(((txtQiqz < 15 ? 15 : txtQiqz) / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg), (double)(2f / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha))).ToString("N2");
                }

                return ReturnValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetHiddenReductionFactorLabel()
        {
            try
            {
                int optReductionFactorIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactorIndex == 1)
                {
                    int optEnclosureClassificationIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] options = new string[]
                    {
                        "",
                        "Reduction Factor, Ri",
                        ""
                    };

                    return GlobalReport.Instance.Choose(optEnclosureClassificationIndex, options);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetHiddenAogLabel()
        {
            try
            {
                int optReductionFactorIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactorIndex == 1)
                {
                    int optEnclosureClassificationIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] options = new string[]
                    {
                        "",
                        "Aog (sq. ft.)",
                        ""
                    };

                    return GlobalReport.Instance.Choose(optEnclosureClassificationIndex, options);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetHiddenAogValue()
        {
            try
            {
                int optReductionFactorIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactorIndex == 1)
                {
                    int optEnclosureClassificationIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    float IPCTxtAog = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_IPC_txtAog.Text);
                    string[] options = new string[]
                    {
                        "",
                        IPCTxtAog.ToString("N2"),
                        ""
                    };

                    return GlobalReport.Instance.Choose(optEnclosureClassificationIndex, options);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetHiddenViLabel()
        {
            try
            {
                int optReductionFactorIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactorIndex == 1)
                {
                    int optEnclosureClassificationIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] options = new string[]
                    {
                        "",
                        "Vi (cu. ft.)",
                        ""
                    };

                    return GlobalReport.Instance.Choose(optEnclosureClassificationIndex, options);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetHiddenViValue()
        {
            try
            {
                int optReductionFactorIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactorIndex == 1)
                {
                    int optEnclosureClassificationIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    float IPCTxtVi = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_IPC_txtVi.Text);
                    string[] options = new string[]
                    {
                        "",
                        IPCTxtVi.ToString("N2"),
                        ""
                    };

                    return GlobalReport.Instance.Choose(optEnclosureClassificationIndex, options);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetHiddenEqualTo()
        {
            try
            {
                int optReductionFactorIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optReductionFactorIndex == 1)
                {
                    int optEnclosureClassificationIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] options = new string[]
                    {
                        "",
                        "=",
                        ""
                    };

                    return GlobalReport.Instance.Choose(optEnclosureClassificationIndex, options);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

#pragma warning restore 1591
