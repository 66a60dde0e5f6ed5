/*
 * Supplies the report's parameter values by reading the shared GlobalData state on every property
 * access. Nothing is cached, so each read reflects the inputs as they stand at that moment.
 * Numeric properties pass values straight through or look them up through GlobalData helpers. The
 * text properties call Get methods, which read the selected index of a radio-button group and pick
 * one entry from a small string array through GlobalReport.Instance.Choose. The Hidden family
 * shows text only while the reduction-factor option is at index 1 and only from the middle array
 * slot; otherwise it yields empty strings.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_3_RationalG
{
    class Fig27_4_3_RationalG_Report_Parameters
    {
        /// <summary>
        /// This is fixed label text, not a calculation. Read as a formula, q 20, G 0.85, Cp 0.8, qi
        /// 20 and GCpi 0.18 give 20·0.85·0.8 − 20·0.18 = 13.6 − 3.6 = 10.0.
        /// </summary>
        public string P{get{return ": q·G·Cp - qi·(GCpi)";}} 
        public float Constant { get { return GlobalData._GlobalReportAP.Constant; } }
        public float MeanSeaLevel { get { return GlobalData._GlobalReportAP.MeanSeaLevel; } }
        public float AirDensity { get { return GlobalData._GlobalReportAP.AirDensity; } }
        public String Category { get { return GlobalData._GlobalReportAP.Category; } }
        public String ExposureCategory { get { return GlobalData._GlobalReportAP.ExpCategory; } }
        /// <summary>
        /// If ExpCategory is null, the ToString call throws a NullReferenceException before the
        /// lookup runs.
        /// </summary>
        public String ExposureCategoryConstant { get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public float Alpha { get { return GlobalData._GlobalReportAP.Alpha; } }
        public float Zg { get { return GlobalData._GlobalReportAP.Zg; } }
        public float BasicWindSpeed { get { return GlobalData._GlobalReportAP.BasicWindSpeed; } }
        public float StructureHeight { get { return GlobalData._GlobalReportAP.MeanRoofHeight; } }
        public float Width { get { return GlobalData._GlobalReportAP.Width; } }
        public float Depth { get { return GlobalData._GlobalReportAP.Depth; } }

        /// <summary>
        /// Kh is evaluated at the mean roof height, the same height StructureHeight and Kzt use,
        /// while GetKzz1 calls this same helper at a height the user types in.
        /// </summary>
        public float Kh { get { return GlobalData.KzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight); } }
        public String Kzz { get { return GetKzz(); } }
        public String Kzz1 { get { return GetKzz1(); } }
        public float Kzt { get { return GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight); } }
        public String Topography { get { return GlobalData._GlobalReportAP.Topography; } }
        public float Kd { get { return GlobalData._GlobalReportAP.Kd; } }


        /// <summary>
        /// Each of these properties runs its Get method again on every read, so two reads can
        /// differ if the selections change in between.
        /// </summary>
        public String HiddenReductionFactorLabel { get { return GetHiddenReductionFactorLabel(); } }
        public String HiddenAogLabel { get { return GetHiddenAogLabel(); } }
        public String HiddenAogValue { get { return GetHiddenAogValue(); } }
        public String HiddenViLabel { get { return GetHiddenViLabel(); } }
        public String HiddenViValue { get { return GetHiddenViValue(); } }
        public String HiddenEqualTo { get { return GetHiddenEqualTo(); } }
        public String Condition { get { return GetCondition(); } }

        /// <summary>
        /// Picks the text describing z from the velocity-pressure option group, either the not-used
        /// entry or the highest-opening entry. The group's index must stay lined up with this
        /// two-entry array.
        /// </summary>
        public String GetKzz()
        {
            try
            {
                var array = new[]
                {
                    "Not Used",
                    "z = highest opening affecting pressure "
                };

                return GlobalReport.Instance.Choose(GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure), array);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns Kz at a user-entered height, formatted to two decimals, only when the
        /// velocity-pressure index is 2. Any other index gives empty text, and the text box is not
        /// read at all.
        /// </summary>
        public String GetKzz1()
        {
            try
            {
                int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);

                string sRet = string.Empty;
                if (nRadioIndex == 2)
                {
                    // The box text is converted to a float first, so non-numeric text throws a
                    // FormatException, which the catch rethrows. For example, a Kz of 0.8512
                    // prints as 0.85.
                    sRet = Convert.ToSingle(GlobalData.KzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text))).ToString("N2");
                }

                return sRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Ri label only while the reduction-factor group reports index 1. Even then,
        /// only the middle entry of the three-element array holds text, so the other enclosure
        /// choices also produce an empty string.
        /// </summary>
        public String GetHiddenReductionFactorLabel() 
        {
            try
            {
                // This group is read with GetRadioButtonGroupSelectedIndex, while the enclosure
                // group uses the With1 variant. Keep each comparison and array slot paired with
                // the helper that produced its index.
                int nReductionFactorRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if(nReductionFactorRadioIndex == 1)
                {
                    int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    var arrayOfString = new[]
                    {
                        "",
                        "Reduction Factor, Ri",
                        ""
                    };

                    return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same gate as the Ri label: text appears only under reduction-factor index 1 and
        /// for the enclosure choice that selects the middle slot.
        /// </summary>
        public String GetHiddenAogLabel()
        {
            try
            {
                int nReductionFactorRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (nReductionFactorRadioIndex == 1)
                {
                    int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    var arrayOfString = new[]
                        {
                            "",
                            "Aog (sq. ft.)",
                            ""
                        };

                    return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Formats the Aog box to two decimals under the same gate. For example, an entry of 1250
        /// becomes 1,250.00 under a culture that groups thousands with commas.
        /// </summary>
        public String GetHiddenAogValue()
        {
            try
            {
                int nReductionFactorRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (nReductionFactorRadioIndex == 1)
                {
                    int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // Parsed only for the second enclosure choice, the only one that shows the
                    // value.
                    var value = nRadioIndex == 2 ? Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text) : 0f;

                    var arrayOfString = new[]
                    {
                        "",
                        value.ToString("N2"),
                        ""
                    };

                    return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is the Vi counterpart of the Aog label and uses the same gate.
        /// </summary>
        public String GetHiddenViLabel()
        {
            try
            {
                int nReductionFactorRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (nReductionFactorRadioIndex == 1)
                {
                    int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    var arrayOfString = new[]
                    {
                        "",
                        "Vi (cu. ft.)",
                        ""
                    };

                    return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors GetHiddenAogValue for the Vi box. It returns two-decimal text for the one
        /// enclosure choice that shows it and empty text otherwise, and a non-numeric box rethrows
        /// a FormatException.
        /// </summary>
        public String GetHiddenViValue()
        {
            try
            {
                int nReductionFactorRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (nReductionFactorRadioIndex == 1)
                {
                    int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // Parsed only for the second enclosure choice, the only one that shows the
                    // value.
                    var value = nRadioIndex == 2 ? Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text) : 0f;

                    var arrayOfString = new[]
                    {
                        "",
                        value.ToString("N2"),
                        ""
                    };

                    return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same gate to an equals sign, so it is blank whenever the hidden labels and
        /// values are blank.
        /// </summary>
        public String GetHiddenEqualTo()
        {
            try
            {
                int nReductionFactorRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (nReductionFactorRadioIndex == 1)
                {
                    int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    var arrayOfString = new[]
                    {
                        "",
                        "=",
                        ""
                    };

                    return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Picks the roof-condition text from the condition option group. Unlike the Hidden
        /// methods, it has no outer gate and both array entries hold text.
        /// </summary>
        private String GetCondition()
        {
            try
            {
                int nRadioIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optCondition);

                var arrayOfString = new[]
                {
                    "Roof on elevated structure",
                    "Roof springing from ground level"
                };

                return GlobalReport.Instance.Choose(nRadioIndex, arrayOfString);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
