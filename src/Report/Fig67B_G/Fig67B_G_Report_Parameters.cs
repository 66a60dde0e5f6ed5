/*
 * Supplies the values shown in the Fig67B_G report by reading WindAnalysis.WAnalysis.GlobalData
 * every time a property is accessed, with nothing cached. Most properties pass members of the
 * shared _GlobalReportAP object straight through. The rest call Get methods that turn radio-button
 * selections and text-box entries into display strings. The F67_optVelocityPressure selection
 * drives Qi, Kzz and Kzz1, while the AP_IPC_optReductionFactor selection gates the six Hidden
 * strings, which are empty unless its index is 1. Parse and lookup errors are not handled here and
 * reach whoever reads the property.
 */
using System;

namespace WindAnalysis.Report.Fig67B_G
{
    class Fig67B_G_Report_Parameters
    {
        //GetQi
        public string Qi { get { return GetQi(); } }
        // AP_IPC
        public float Constant { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant; } }
        /// <summary>
        /// These pass-through getters return whatever _GlobalReportAP holds at the moment of
        /// reading.
        /// </summary>
        public float MeanSeaLevel { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel; } }
        public float AirDensity { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity; } }
        public string Category { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category; } }
        public float ImportanceFactor { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor; } }
        public string ExposureCategory { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory; } }
        /// <summary>
        /// The exposure category is passed through ToString to GetExposureCategoryConstant on the
        /// same shared object, and that method's string is returned unchanged.
        /// </summary>
        public string ExposureCategoryConstant { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public float Alpha { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha; } }
        public float Zg { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg; } }
        public float BasicWindSpeed { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed; } }
        /// <summary>
        /// StructureHeight reads MeanRoofHeight, and Kzt below reads Kzth, so renaming a member on
        /// either side must keep this mapping.
        /// </summary>
        public float StructureHeight { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight; } }
        public float Width { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Width; } }
        public float Depth { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Depth; } }
        public float NaturalFrequency { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.NaturalFrequency; } }
        public float DampingRatio { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.DampingRatio; } }
        // kh
        public float Kh { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh; } }
        // kzz
        // kzt
        public string Kzz { get { return GetKzz(); } }
        /// <summary>
        /// Kzz1 is computed on each read rather than stored; GetKzz1 decides when it is empty.
        /// </summary>
        public string Kzz1 { get { return GetKzz1(); } }
        public float Kzt { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth; } }
        public string Topography { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography; } }
        // Kd
        public float Kd { get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd; } }
        // F67
        public string HiddenReductionFactorLabel { get { return GetHiddenReductionFactorLabel(); } }
        /// <summary>
        /// Each Hidden property reruns its Get method on every read, repeating the radio-button
        /// lookups and any text parsing.
        /// </summary>
        public string HiddenAogLabel { get { return GetHiddenAogLabel(); } }
        public string HiddenAogValue { get { return GetHiddenAogValue(); } }
        public string HiddenViLabel { get { return GetHiddenViLabel(); } }
        public string HiddenViValue { get { return GetHiddenViValue(); } }
        public string HiddenEqualTo { get { return GetHiddenEqualTo(); } }

        /// <summary>
        /// Returns one of two wording strings by passing the F67_optVelocityPressure index and a
        /// two-entry array to GlobalReport.Instance.Choose. GetKzz and GetKzz1 read the same group,
        /// so their outputs follow the same selection.
        /// </summary>
        public string GetQi()
        {
            int SelectedIndex = 0;
            string[] chooseComponents;
            string output;
            try
            {
                SelectedIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F67_optVelocityPressure);
                chooseComponents = new string[] { ":  qh for GCpi+, qh for GCpi-", ":  qz for GCpi+, qh for GCpi-" };
                output = GlobalReport.Instance.Choose(SelectedIndex, chooseComponents);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Has the same shape as GetQi but uses a different two-entry array, Not Used and a
        /// description of z, so this line follows the same selection as Qi.
        /// </summary>
        public string GetKzz()
        {
            string[] chooseComponents;
            int SelectedIndex;
            string output;
            try
            {
                chooseComponents = new string[] { "Not Used","z = highest opening affecting pressure " };
                SelectedIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F67_optVelocityPressure);
                output = GlobalReport.Instance.Choose(SelectedIndex, chooseComponents);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Produces a number only when the F67_optVelocityPressure index equals 2. For any other
        /// index it returns an empty string without reading the qz text box.
        /// </summary>
        public string GetKzz1()
        {
            int SelectedIndex;
            string output;
            float qz1;
            try
            {
                SelectedIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.F67_optVelocityPressure);
                output = string.Empty;
                if (SelectedIndex == 2)
                {
                    // Convert.ToSingle parses the text using the current culture. Text that is not
                    // a number throws FormatException, which passes on to the caller.
                    qz1 = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.F67_txtQiqz.Text);
                    // Computes 2.01 × (qz / Zg)^(2 / Alpha), with qz raised to 15 when it is
                    // smaller, and formats the result to two decimals. Example: qz 10 becomes 15;
                    // with Zg 900 and Alpha 9.5, 15 / 900 = 0.01667 and 0.01667^0.2105 ≈ 0.4224,
                    // which times 2.01 gives "0.85".
                    output = Convert.ToSingle(2.01 * Math.Pow(((qz1 < 15) ? 15 : qz1) / (WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg), 2 / WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha)).ToString("N2");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Returns the "Reduction Factor, Ri" label, or an empty string when the
        /// AP_IPC_optReductionFactor index is not 1. The five other Hidden methods share this
        /// two-step shape: they gate on the reduction-factor group, then pass Choose the
        /// AP_IPC_optEnclosureClassification index and a three-entry array whose only non-empty
        /// text is the middle entry.
        /// </summary>
        public string GetHiddenReductionFactorLabel()
        {
            int OptIndex;
            string[] chooseComponents;
            string output;
            try
            {
                // The gate uses plain GetRadioButtonGroupSelectedIndex, while the enclosure lookup
                // below uses the With1 variant. The comparison with 1 applies to the plain form's
                // result.
                OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (OptIndex == 1)
                {
                    chooseComponents = new string[] { "", "Reduction Factor, Ri", "" };
                    // OptIndex is reused here, so from this point on it holds the
                    // enclosure-classification index, not the reduction-factor one.
                    OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    output = GlobalReport.Instance.Choose(OptIndex, chooseComponents);
                }
                else
                {
                    output = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Uses the same gate and array shape as GetHiddenReductionFactorLabel, with "Aog (sq.
        /// ft.)" as the middle entry.
        /// </summary>
        public string GetHiddenAogLabel()
        {
            int OptIndex;
            string[] chooseComponents;
            string output;
            try
            {
                OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (OptIndex == 1)
                {
                    chooseComponents = new string[] { "", "Aog (sq. ft.)", "" };
                    OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    output = GlobalReport.Instance.Choose(OptIndex, chooseComponents);
                }
                else
                {
                    output = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Works like the label methods, but the middle entry is the Aog text-box value parsed to
        /// float and formatted with N2. For example, 1234.5 becomes "1,234.50" under a culture that
        /// groups digits with commas.
        /// </summary>
        public string GetHiddenAogValue()
        {
            int OptIndex;
            float Aog;
            string[] chooseComponents;
            string output;
            try
            {
                OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (OptIndex == 1)
                {
                    OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    // Parsing happens before Choose, so non-numeric Aog text throws whenever the
                    // reduction-factor index is 1, whatever the enclosure-classification index.
                    Aog = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_IPC_txtAog.Text);
                    chooseComponents = new string[] { "", Aog.ToString("N2"), "" };
                    output = GlobalReport.Instance.Choose(OptIndex, chooseComponents);
                }
                else
                {
                    output = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Uses the same gate and array shape as above, with "Vi (cu. ft.)" as the middle entry.
        /// </summary>
        public string GetHiddenViLabel()
        {
            int OptIndex;
            string[] chooseComponents;
            string output;
            try
            {
                OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (OptIndex == 1)
                {
                    chooseComponents = new string[] { "", "Vi (cu. ft.)", "" };
                    OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    output = GlobalReport.Instance.Choose(OptIndex, chooseComponents);
                }
                else
                {
                    output = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Mirrors GetHiddenAogValue for the Vi text box. The Vi text is parsed before Choose, so
        /// non-numeric input throws whenever the gate passes, whatever the enclosure index.
        /// </summary>
        public string GetHiddenViValue()
        {
            int OptIndex;
            float Vi;
            string[] chooseComponents;
            string output;
            try
            {
                OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (OptIndex == 1)
                {
                    OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    Vi = Convert.ToSingle(WindAnalysis.WAnalysis.GlobalData.AP_IPC_txtVi.Text);
                    chooseComponents = new string[] { "", Vi.ToString("N2"), "" };
                    output = GlobalReport.Instance.Choose(OptIndex, chooseComponents);
                }
                else
                {
                    output = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Supplies the "=" sign under the same gate and enclosure index as the label and value
        /// methods, so all three take the same path.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            int OptIndex;
            string[] chooseComponents;
            string output;
            try
            {
                OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optReductionFactor);
                if (OptIndex == 1)
                {
                    chooseComponents = new string[] { "", "=", "" };
                    OptIndex = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WindAnalysis.WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);
                    output = GlobalReport.Instance.Choose(OptIndex, chooseComponents);
                }
                else
                {
                    output = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }
    }
}
