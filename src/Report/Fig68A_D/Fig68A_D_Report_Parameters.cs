/*
 * Gathers the inputs and option-dependent text that the Fig68A_D report prints, reading them on
 * demand from the shared WAnalysis.GlobalData state. Numeric values come straight from
 * GlobalData._GlobalReportAP. The string properties call methods that read a radio-button group's
 * selected index and pass it, with a fixed list of strings, to GlobalReport.Instance.Choose. The
 * class keeps no state of its own: every property read queries the global data again, so results
 * reflect whatever the controls hold at that moment. Each method rethrows any exception it
 * catches, so bad input surfaces at the caller.
 */
using System;

namespace WindAnalysis.Report.Fig68A_D
{
    class Fig68A_D_Report_Parameters
    {
        /// <summary>
        /// Recomputed from the velocity pressure option on every read; see GetQi.
        /// </summary>
        public string Qi
        {
            get { return GetQi(); }
        }

        public float Constant
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Constant; }
        }

        public float MeanSeaLevel
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel; }
        }

        public float AirDensity
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.AirDensity; }
        }

        public string Category
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Category; }
        }

        public float ImportanceFactor
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor; }
        }

        public string ExposureCategory
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.ExpCategory; }
        }

        /// <summary>
        /// ExpCategory is already returned as a string by ExposureCategory, so the ToString call
        /// passes the same text to GetExposureCategoryConstant.
        /// </summary>
        public string ExposureCategoryConstant
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        public float Alpha
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Alpha; }
        }

        public float Zg
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Zg; }
        }

        public float BasicWindSpeed
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed; }
        }

        /// <summary>
        /// Despite the property name, the value returned is the mean roof height from the global
        /// parameters.
        /// </summary>
        public float StructureHeight
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight; }
        }

        public float Kh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kh; }
        }

        /// <summary>
        /// Label text for the velocity pressure option. Kzz1 below gives the matching computed
        /// number from the same option.
        /// </summary>
        public string Kzz
        {
            get { return GetKzz(); }
        }

        public string Kzz1
        {
            get { return GetKzz1(); }
        }

        /// <summary>
        /// Returns Kzth from the global parameters under the name Kzt.
        /// </summary>
        public float Kzt
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kzth; }
        }

        public string Topography
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Topography; }
        }

        public float Kd
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kd; }
        }

        /// <summary>
        /// Fixed at 0.85f rather than read from the global parameters, so changing it means editing
        /// this getter.
        /// </summary>
        public float G
        {
            get { return 0.85f; }
        }

        /// <summary>
        /// This and the four Hidden properties after it, plus HiddenEqualTo, make one label/value
        /// line. That line is blank unless the reduction factor option equals 1; see the matching
        /// Get methods.
        /// </summary>
        public string HiddenReductionFactorLabel
        {
            get { return GetHiddenReductionFactorLabel(); }
        }

        public string HiddenAogLabel
        {
            get { return GetHiddenAogLabel(); }
        }

        public string HiddenAogValue
        {
            get { return GetHiddenAogValue(); }
        }

        public string HiddenViLabel
        {
            get { return GetHiddenViLabel(); }
        }

        public string HiddenViValue
        {
            get { return GetHiddenViValue(); }
        }

        public string HiddenEqualTo
        {
            get { return GetHiddenEqualTo(); }
        }

        /// <summary>
        /// Text picked from the F68 condition option; see GetCondition.
        /// </summary>
        public string Condition
        {
            get { return GetCondition(); }
        }

        #region Methods

        /// <summary>
        /// Picks one of two texts for the velocity pressure option: "Not Used" or the description
        /// of z. Which index selects which entry is decided by Choose.
        /// </summary>
        public string GetKzz()
        {
            string[] items;
            int optionId;
            string value;
            try
            {
                items = new string[] { "Not Used", "z = highest opening affecting pressure " };
                // GetKzz1 and GetQi read this same option group, so all three follow the same
                // selection.
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);

                value = GlobalReport.Instance.Choose(optionId, items);
            }
            catch (Exception err)
            {
                throw err;
            }
            return value;
        }

        /// <summary>
        /// Returns an empty string unless the velocity pressure option reads 2. In that case it
        /// formats a coefficient from the height typed in F68_txtQiqz.
        /// </summary>
        public string GetKzz1()
        {
            int optionId;
            string result;
            float qiqzValue;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);

                result = "";
                if (optionId == 2)
                {
                    qiqzValue = Convert.ToSingle(WAnalysis.GlobalData.F68_txtQiqz.Text);
                    // Heights below 15 are raised to 15 before dividing by Zg; the ratio is raised
                    // to 2/Alpha and scaled by 2.01. For example, a typed 10 with Zg 900 and Alpha
                    // 9.5 gives 2.01 × (15/900)^0.2105 ≈ 0.849, shown as "0.85". Non-numeric or
                    // empty text makes Convert.ToSingle throw a FormatException, and N2 formatting
                    // follows the current culture.
                    result = Convert.ToSingle(2.01 * (Math.Pow(((qiqzValue < 15 ? 15 : qiqzValue) / WAnalysis.GlobalData._GlobalReportAP.Zg), 2 / WAnalysis.GlobalData._GlobalReportAP.Alpha))).ToString("N2");
                }
                value = result;
                return value;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Returns the label only when two conditions hold. The reduction factor option must read
        /// 1, otherwise the result is an empty string. The enclosure classification index then
        /// picks from three entries where only the middle one is non-empty, so the label appears
        /// for just one enclosure option.
        /// </summary>
        public string GetHiddenReductionFactorLabel()
        {
            int optionId;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                // This gate uses the plain GetRadioButtonGroupSelectedIndex, while the enclosure
                // read below uses the With1 variant. Keep each comparison with the numbering its
                // own call returns.
                if (optionId == 1)
                {
                    optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    items = new string[] { "", "Reduction Factor, Ri", "" };
                    value = GlobalReport.Instance.Choose(optionId, items);
                    return value;
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Uses the same two conditions as GetHiddenReductionFactorLabel and produces the Aog label
        /// text.
        /// </summary>
        public string GetHiddenAogLabel()
        {
            int optionId;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optionId == 1)
                {
                    optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    items = new string[] { "", "Aog (sq. ft.)", "" };
                    value = GlobalReport.Instance.Choose(optionId, items);
                    return value;
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Uses the same two conditions, but the middle entry is the number typed in AP_IPC_txtAog,
        /// formatted with N2.
        /// </summary>
        public string GetHiddenAogValue()
        {
            int optionId;
            float aogValue;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optionId == 1)
                {
                    optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);

                    // The box is parsed before Choose applies the enclosure index. An empty or
                    // non-numeric Aog entry therefore throws whenever the reduction factor option
                    // is 1, even for enclosure options whose entry would be blank.
                    aogValue = Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtAog.Text);
                    items = new string[] { "", aogValue.ToString("N2"), "" };
                    value = GlobalReport.Instance.Choose(optionId, items);
                    return value;
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Uses the same two conditions and produces the Vi label text.
        /// </summary>
        public string GetHiddenViLabel()
        {
            int optionId;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optionId == 1)
                {
                    optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    items = new string[] { "", "Vi (cu. ft.)", "" };
                    value = GlobalReport.Instance.Choose(optionId, items);
                    return value;
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Uses the same two conditions, with the middle entry taken from AP_IPC_txtVi and
        /// formatted with N2.
        /// </summary>
        public string GetHiddenViValue()
        {
            int optionId;
            float viValue;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optionId == 1)
                {
                    optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    // As with Aog, the parse runs before the enclosure choice, so bad Vi text
                    // throws regardless of which entry Choose would return.
                    viValue = Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtVi.Text);
                    items = new string[] { "", viValue.ToString("N2"), "" };
                    value = GlobalReport.Instance.Choose(optionId, items);
                    return value;
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Returns "=" under the same conditions as the label and value methods, so the whole line
        /// (label, "=", value) is either printed or blank.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            int optionId;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (optionId == 1)
                {
                    optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    items = new string[] { "", "=", "" };
                    value = GlobalReport.Instance.Choose(optionId, items);
                    return value;
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Describes which velocity pressure applies to the positive and negative internal
        /// coefficients. Both texts start with ": " so they can follow a label directly. The second
        /// entry switches only the GCpi+ case from qh to qz.
        /// </summary>
        public string GetQi()
        {
            int optionId;
            string[] items;
            string value;
            try
            {
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);
                items = new string[] { ":  qh for GCpi+, qh for GCpi-", ":  qz for GCpi+, qh for GCpi-" };
                value = GlobalReport.Instance.Choose(optionId, items);
            }
            catch (Exception err)
            {
                throw err;
            }
            return value;
        }

        /// <summary>
        /// Reached only through Condition. Maps F68_optCondition to one of two roof condition
        /// texts.
        /// </summary>
        private string GetCondition()
        {
            int optionId;
            string[] items;
            string value;
            try
            {
                // Read with the With1 variant, like the velocity pressure option, so the same
                // index convention applies to this two-entry list.
                optionId = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optCondition);

                items = new string[] { "Roof on elevated structure", "Roof springing from ground level" };
                value = GlobalReport.Instance.Choose(optionId, items);
            }
            catch (Exception err)
            {
                throw err;
            }
            return value;
        }
        #endregion
    }
}
