/*
 * Exposes report values that are computed on demand. Numeric properties forward to
 * GlobalData._GlobalReportAP or GlobalData helpers. The string properties read radio-button groups
 * from GlobalData and pass the index to GlobalReport.Instance.Choose with a fixed array of texts.
 * Nothing is cached, so every read reflects the shared state at that moment. The Hidden members
 * depend on two groups checked in order: reduction factor first, then enclosure classification.
 */
using System;
using System.Linq;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_3_SimpleG
{
    class Fig27_4_3_SimpleG_Report_Parameters
    {
        public string Qi { get { return GetQi(); } }
        public float Constant
        {
            get { return GlobalData._GlobalReportAP.Constant; }
        }
        public float MeanSeaLevel
        {
            get { return GlobalData._GlobalReportAP.MeanSeaLevel; }
        }
        public float AirDensity
        {
            get { return GlobalData._GlobalReportAP.AirDensity; }
        }
        public string Category
        {
            get { return GlobalData._GlobalReportAP.Category; }
        }
        public string ExposureCategory
        {
            get { return GlobalData._GlobalReportAP.ExpCategory; }
        }
        public string ExposureCategoryConstant
        {
            get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }
        public float Alpha
        {
            get { return GlobalData._GlobalReportAP.Alpha; }
        }
        public float Zg
        {
            get { return GlobalData._GlobalReportAP.Zg; }
        }
        public float BasicWindSpeed
        {
            get { return GlobalData._GlobalReportAP.BasicWindSpeed; }
        }
        public float StructureHeight
        {
            // StructureHeight reports MeanRoofHeight, and Kh and Kzt are evaluated at that same
            // height, so all three follow a change to the mean roof height.
            get { return GlobalData._GlobalReportAP.MeanRoofHeight; }
        }
        public float Kh
        {
            get { return GlobalData.KzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight); }
        }
        public string Kzz
        {
            get { return GetKzz(); }
        }
        public string Kzz1
        {
            get { return GetKzz1(); }
        }
        public float Kzt
        {
            get { return GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight); }
        }
        public string Topography
        {
            get { return GlobalData._GlobalReportAP.Topography; }
        }
        public float Kd
        {
            get { return GlobalData._GlobalReportAP.Kd; }
        }
        public float G
        {
            // G is fixed at 0.85 and reads neither GlobalData nor any control.
            get { return 0.85f; }
        }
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
        public string Condition
        {
            get { return GetCondition(); }
        }

        /// <summary>
        /// Reads the velocity-pressure group through the With1 helper and hands the index to Choose
        /// with two labels. GetKzz1 and GetQi read the same group with the same helper, so their
        /// outputs change together.
        /// </summary>
        public string GetKzz()
        {
            try
            {
                string[] strKzz = { "Not Used", "z = highest opening affecting pressure " };
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                return GlobalReport.Instance.Choose(selIndex, strKzz);
            }
            catch (Exception ex)
            {
                // Here and in the methods below, the catch only rethrows, so a failed lookup or
                // parse reaches whoever reads the property.
                throw ex;
            }
        }
        /// <summary>
        /// Returns a number only when the velocity-pressure index is 2. For any other index it
        /// returns an empty string without reading the txtQiqz text.
        /// </summary>
        public string GetKzz1()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                string strKzz1 = string.Empty;
                if (selIndex == 2)
                    strKzz1 = Convert.ToSingle(GlobalData.KzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text))).ToString("N2");
                return strKzz1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// First, the reduction-factor group must report index 1. Then the enclosure index picks
        /// from a three-entry array whose only non-empty entry is the middle one. Any other
        /// reduction-factor index gives an empty string without reading the enclosure group.
        /// </summary>
        public string GetHiddenReductionFactorLabel()
        {
            try
            {
                // The reduction-factor group is read with the plain helper, while the enclosure
                // group uses the With1 helper. Keep each comparison paired with its own helper
                // when editing.
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (selIndex == 1)
                {
                    selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] strHiddenReductionFactor = { "", "Reduction Factor, Ri", "" };
                    return GlobalReport.Instance.Choose(selIndex, strHiddenReductionFactor);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uses the same two-step selection as GetHiddenReductionFactorLabel, with the Aog label in
        /// the middle slot.
        /// </summary>
        public string GetHiddenAogLabel()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (selIndex == 1)
                {
                    selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] strHiddenAog = { "", "Aog (sq. ft.)", "" };
                    return GlobalReport.Instance.Choose(selIndex, strHiddenAog);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uses the same selection again, but the middle slot holds the parsed Aog value instead of
        /// a fixed label.
        /// </summary>
        public string GetHiddenAogValue()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (selIndex == 1)
                {
                    selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The Aog text is parsed only for the middle enclosure option, where the value
                    // is shown.
                    string strAog = selIndex == 2 ? Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text).ToString("N2") : "";
                    // Skipping the parse for other options keeps a blank box from throwing, since
                    // Convert.ToSingle rejects an empty string. With Aog text 250, the middle slot
                    // reads 250.00, and under N2 a value such as 1234.5 shows as 1,234.50 in
                    // cultures that group digits that way.
                    string[] strHiddenAogValue = { "", strAog, "" };
                    return GlobalReport.Instance.Choose(selIndex, strHiddenAogValue);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Mirrors GetHiddenAogLabel with the Vi label, so the Aog and Vi labels appear or vanish
        /// together.
        /// </summary>
        public string GetHiddenViLabel()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (selIndex == 1)
                {
                    selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] strHiddenVi = { "", "Vi (cu. ft.)", "" };
                    return GlobalReport.Instance.Choose(selIndex, strHiddenVi);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Mirrors GetHiddenAogValue for the Vi text box. A non-numeric Vi entry throws only when
        /// the reduction-factor check passes and the enclosure index is 2.
        /// </summary>
        public string GetHiddenViValue()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (selIndex == 1)
                {
                    selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The Vi text is parsed only for the middle enclosure option, where the value
                    // is shown.
                    string strVi = selIndex == 2 ? Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text).ToString("N2") : "";
                    string[] strHiddenViValue = { "", strVi, "" };
                    return GlobalReport.Instance.Choose(selIndex, strHiddenViValue);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the equals sign under the same two conditions as the Hidden labels and values, so
        /// it appears exactly when they do.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (selIndex == 1)
                {
                    selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] strHiddenEqualTo = { "", "=", "" };
                    return GlobalReport.Instance.Choose(selIndex, strHiddenEqualTo);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the same velocity-pressure group as GetKzz and picks one of two fixed texts. The
        /// second text names qz instead of qh for the GCpi+ case.
        /// </summary>
        public string GetQi()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                string[] strQi = { ":  qh for GCpi+, qh for GCpi-", ":  qz for GCpi+, qh for GCpi-" };
                return GlobalReport.Instance.Choose(selIndex, strQi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is private and is called only by the Condition property. It picks one of two
        /// fixed texts from the condition group, using the With1 helper.
        /// </summary>
        private string GetCondition()
        {
            try
            {
                int selIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optCondition);
                string[] strCondition = { "Roof on elevated structure", "Roof springing from ground level" };
                return GlobalReport.Instance.Choose(selIndex, strCondition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
