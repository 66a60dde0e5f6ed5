/*
 * Exposes the report's input parameters as properties that read directly from
 * WAnalysis.GlobalData._GlobalReportAP and from radio-button groups and text boxes on
 * WAnalysis.GlobalData. Every get therefore reflects the current global state, not a snapshot.
 * Numeric properties pass values through unchanged. String properties choose or build display
 * text: a selected radio index is looked up in a small array through GlobalReport.Instance.Choose,
 * and numbers read from text boxes are formatted with "N2". The Hidden members return text that
 * stays empty unless the reduction factor selection index is 1.
 */
using System;
using System.Linq;

namespace WindAnalysis.Report.Fig68C_F
{
    class Fig68C_F_Report_Parameters
    {
        /// <summary>
        /// Fixed text of the pressure formula, which does not depend on any input.
        /// </summary>
        public string P
        {
            get { return "=  q·G·Cp - qi·(GCpi)"; }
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
        /// Passes ExpCategory back into _GlobalReportAP as a string to look up its constant, so the
        /// result changes whenever ExpCategory does.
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
        /// Returns MeanRoofHeight under the name StructureHeight.
        /// </summary>
        public float StructureHeight
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight; }
        }

        public float Width
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Width; }
        }

        public float Depth
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Depth; }
        }

        public float Kh
        {
            get { return WAnalysis.GlobalData._GlobalReportAP.Kh; }
        }

        public string Kzz
        {
            get { return GetKzz(); }
        }

        public string Kzz1
        {
            get { return GetKzz1(); }
        }

        /// <summary>
        /// Reads Kzth, not a value named Kzt.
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

        public string HiddenReductionFactorLabel
        {
            get { return GetHiddenReductionFactorLabel(); }
        }

        /// <summary>
        /// Each of these recomputes on every get: it rereads both radio groups, and the Value
        /// members also reparse their text boxes.
        /// </summary>
        public string HiddenAogLabel { get { return GetHiddenAogLabel(); } }
        public string HiddenAogValue { get { return GetHiddenAogValue(); } }
        public string HiddenViLabel { get { return GetHiddenViLabel(); } }
        public string HiddenViValue { get { return GetHiddenViValue(); } }
        public string HiddenEqualTo { get { return GetHiddenEqualTo(); } }

        public string Condition
        {
            get { return GetCondition(); }
        }

        /// <summary>
        /// Maps the velocity-pressure selection onto two captions. The index from the With1 helper
        /// goes to Choose unchanged, so the array order must follow the radio button order. Every
        /// catch block in this class only rethrows, so any failure reaches the caller.
        /// </summary>
        public string GetKzz()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);
                string[] Choose = { "Not Used", "z = highest opening affecting pressure " };
                return GlobalReport.Instance.Choose(RadioIndex, Choose);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Produces a number only when the velocity-pressure index is 2; any other index returns an
        /// empty string.
        /// </summary>
        public string GetKzz1()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optVelocityPressure);
                string val = string.Empty;

                if (RadioIndex == 2)
                {
                    // Parses the height text box. Text that Convert.ToSingle cannot read throws,
                    // and the exception is rethrown to the caller.
                    float temp = Convert.ToSingle(WAnalysis.GlobalData.F68_txtQiqz.Text);
                    // Computes 2.01 × (z / Zg)^(2 / Alpha) with z raised to at least 15, then
                    // formats to two decimals. Example: text of 10 becomes 15; with Zg 900 and
                    // Alpha 9.5, 15/900 = 0.01667 and 2/9.5 = 0.2105, the power is 0.4224, and
                    // 2.01 × 0.4224 gives "0.85".
                    val = Convert.ToSingle(2.01 * Math.Pow(((temp < 15 ? 15 : temp) / WAnalysis.GlobalData._GlobalReportAP.Zg), (2 / WAnalysis.GlobalData._GlobalReportAP.Alpha))).ToString("N2");
                }
                return val;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the Ri caption only when the reduction factor index is 1 and Choose picks the
        /// middle entry for the enclosure selection. The outer lookup uses
        /// GetRadioButtonGroupSelectedIndex and the inner one uses the With1 helper, so the two
        /// indexes are not interchangeable.
        /// </summary>
        public string GetHiddenReductionFactorLabel()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (RadioIndex == 1)
                {
                    int RadioIndex1 = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] Choose = { "", "Reduction Factor, Ri", "" };
                    return GlobalReport.Instance.Choose(RadioIndex1, Choose);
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
        /// Follows the same two-step condition as GetHiddenReductionFactorLabel, so the Aog caption
        /// shows only in the same case.
        /// </summary>
        public string GetHiddenAogLabel()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (RadioIndex == 1)
                {
                    int RadioIndex1 = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] Choose = { "", "Aog (sq. ft.)", "" };
                    return GlobalReport.Instance.Choose(RadioIndex1, Choose);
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
        /// Parses Aog before Choose runs, so a non-numeric entry throws even when the chosen entry
        /// would be empty.
        /// </summary>
        public string GetHiddenAogValue()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (RadioIndex == 1)
                {
                    int RadioIndex1 = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    float Value = Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtAog.Text);
                    
                    // "N2" gives two decimals with the current culture's group separator; for
                    // example, 1234.5 shows as 1,234.50 under en-US.
                    string[] Choose = { "", Value.ToString("N2"), "" };
                    return GlobalReport.Instance.Choose(RadioIndex1, Choose);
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
        /// Uses the same condition as the other Hidden members, so the Vi caption appears together
        /// with the Aog caption.
        /// </summary>
        public string GetHiddenViLabel()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (RadioIndex == 1)
                {
                    int RadioIndex1 = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] Choose = { "", "Vi (cu. ft.)", "" };
                    return GlobalReport.Instance.Choose(RadioIndex1, Choose);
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
        /// Follows the same flow as GetHiddenAogValue but reads the Vi text box, so a non-numeric
        /// Vi entry also throws before the choice is made.
        /// </summary>
        public string GetHiddenViValue()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (RadioIndex == 1)
                {
                    int RadioIndex1 = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    float Value = Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtVi.Text);
                    string[] Choose = { "", Value.ToString("N2"), "" };
                    return GlobalReport.Instance.Choose(RadioIndex1, Choose);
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
        /// Supplies the equals sign under the same two conditions as the hidden labels and values,
        /// so the whole row appears or disappears together.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (RadioIndex == 1)
                {
                    int RadioIndex1 = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    string[] Choose = { "", "=", "" };
                    return GlobalReport.Instance.Choose(RadioIndex1, Choose);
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
        /// Selects the structure condition caption from the condition radio group through the With1
        /// helper. The two captions must stay in radio button order.
        /// </summary>
        private string GetCondition()
        {
            try
            {
                int RadioIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.F68_optCondition);
                string[] Choose = { "Roof on elevated structure", "Roof springing from ground level" };
                return GlobalReport.Instance.Choose(RadioIndex, Choose);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
