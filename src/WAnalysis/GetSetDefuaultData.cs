/*
 * Saves and restores the full state of the wind-analysis input screens as plain text lines.
 * SetDataToStream appends one key-plus-value line per setting to a StringBuilder.
 * GetDataFromStream reads the lines back one after another and pushes each value into the shared
 * GlobalData controls and fields. The reader ignores the key text and goes purely by line
 * position, so the two methods must list every field in exactly the same order. Radio-button
 * groups are stored as 1-based indexes, check boxes as True or False, and text boxes as trimmed
 * text. The four data grids are stored as comma-joined column strings, which the private Fill and
 * Set helpers turn into DataTable views and back.
 */
using System;
using System.Windows;
using System.IO;
using System.Text;
using System.Data;

namespace WindAnalysis.WAnalysis
{
    /// <summary>
    /// Holds only static methods and no fields; every value it reads or writes lives in GlobalData,
    /// so the target controls must exist before either public method is called.
    /// </summary>
    class GetSetDefuaultData
    {
        #region public Methods

        /// <summary>
        /// Consumes the reader line by line in a fixed sequence, one line per setting, and assigns
        /// each value to its GlobalData control as soon as it is read. Later steps depend on
        /// earlier ones: the force-coefficient grids take their Tag from a radio group read
        /// earlier. The reader is always closed on exit, so the caller must not use it afterwards.
        /// </summary>
        internal static void GetDataFromStream(StreamReader defaultStream)
        {
            // Any parse failure stops the load part-way, so controls set before the failing line
            // keep their new values and later ones keep their old values.
            try
            {
                // The starting value is never used, because every radio group assigns iIndex from
                // the file before it is read.
                int iIndex = 1;
                string sRoofAngle = string.Empty;

                // Radio groups are saved as a 1-based position, so a stored "2" selects element
                // [1] of the group. A value of 0, or one larger than the group size, makes the
                // indexer throw. At end of stream ReadLine returns null, which
                // GetDataFromDefaultString turns into an empty string, and Convert.ToInt16 then
                // throws a FormatException.
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.WA_optProcType[iIndex - 1].IsChecked = true;
                // The value must be text that Convert.ToBoolean accepts, such as "True" or "False"
                // in any letter case. That is the form bool?.ToString() produces on the writing
                // side when the check box holds a definite state.
                GlobalData.WA_chkUseMinPressure.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_DE_optSysTyp[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_DE_optStrTyp[iIndex - 1].IsChecked = true;

                // Label contents are restored as plain strings, even if the label held some other
                // object when it was saved.
                GlobalData.AP_DE_lblEquation.Content = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_DE_lblFigure.Content = GetDataFromDefaultString(defaultStream.ReadLine());

                // Text values are assigned unparsed, so a non-numeric entry loads without error
                // here and only fails when other code converts it.
                GlobalData.AP_WD_txtWndSpeed.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_WD_optImpFactor[iIndex - 1].IsChecked = true;

                GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_WD_lblConstant.Content = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_WD_lblAirdensity.Content = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_WD_txtElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_WD_optExposureCategory[iIndex - 1].IsChecked = true;

                GlobalData.AP_WD_chkIncWndDicFactor.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_BS_txtHeight.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                // The height is parsed right away with the current culture, so this line must hold
                // a valid float or the rest of the load is skipped. For example, "30" gives
                // prevHeight 30.0.
                GlobalData.prevHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);

                GlobalData.AP_BS_txtWidth.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_BS_txtDepth.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_BS_txtNaturalFrequency.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_BS_txtDampingRatio.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_GF_optGustEffectFactorCategory[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_TG_optHillEscarpmentType[iIndex - 1].IsChecked = true;
                GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // Unlike the radio groups, this index is stored and read without the +1/-1 shift;
                // SetDataToStream writes the field as it is.
                Int16 sIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.iAP_FPC_SelectedIndex = sIndex;
                GlobalData.iAP_FPC_SelectedIndex = sIndex;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_IPC_optEnclosureClassification[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_IPC_optReductionFactor[iIndex - 1].IsChecked = true;

                GlobalData.AP_IPC_txtAog.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_IPC_txtVi.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.SP_DE_optMainWindAndComponent[iIndex - 1].IsChecked = true;

                GlobalData.SP_WD_txtWndSpeed.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.SP_WD_optImpFactor[iIndex - 1].IsChecked = true;

                GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.SP_WD_optExposureCategory[iIndex - 1].IsChecked = true;

                GlobalData.SP_BS_txtMeanRoofHeight.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.SP_TG_optHillEscarpmentType[iIndex - 1].IsChecked = true;
                GlobalData.SP_TG_txtHeightofHillorEscarpmentH.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.SP_TG_txtDistanceUpwindofCrestLh.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.SP_TG_txtDistanceUpwindorDownwindCrestX.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // The same angle string feeds both the text box and the slider, so the two always
                // start in step. A non-numeric angle makes Convert.ToSingle throw after the text
                // box has already been set.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.SP_FPC_txtRoofAngle.Text = sRoofAngle;
                GlobalData.SP_FPC_slRoofAngle.Value = Convert.ToSingle(sRoofAngle);


                // The interval-order selection read two lines below must be in place before the
                // force-coefficient and special-case grids are filled further down, since those
                // fill methods copy its index into the grid Tag.
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_GM_Intervals_optHeights[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.AP_GM_Intervals_optOrders[iIndex - 1].IsChecked = true;
                
                // Each column arrives as one comma-separated string. For example, "0,15,30" holds
                // three rows of the first column. The strings are kept in GlobalData as well as
                // being used to build the grid.
                GlobalData.AP_GM_Intervals_sUserDefindeGridCol1 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_GM_Intervals_sUserDefindeGridCol2 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_GM_Intervals_sUserDefindeGridCol3 = GetDataFromDefaultString(defaultStream.ReadLine());
                // Called only after all three column lines are read, because the row count comes
                // from the first column and the other two are indexed in step with it.
                FillUserDefinedGridValues(GlobalData.AP_GM_Intervals_sUserDefindeGridCol1, GlobalData.AP_GM_Intervals_sUserDefindeGridCol2, GlobalData.AP_GM_Intervals_sUserDefindeGridCol3);


                // The geometry grid has two columns, X and Y, and follows the same comma-joined
                // layout as the interval grid.
                GlobalData.AP_GM_Geometry_sGeometryGridCol1 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_GM_Geometry_sGeometryGridCol2 = GetDataFromDefaultString(defaultStream.ReadLine());
                FillGeometryGridValues(GlobalData.AP_GM_Geometry_sGeometryGridCol1, GlobalData.AP_GM_Geometry_sGeometryGridCol2);

                // The calculated area is restored as saved text rather than being recomputed from
                // the geometry grid.
                GlobalData.AP_GM_Geometry_txtCalculatedArea.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.AP_GM_Geometry_chkIgnoreArea.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));


                // The same pattern repeats for each figure section: the roof angle first, then its
                // related fields, then the radio groups. The field order inside each block must
                // match the block of the same name in SetDataToStream.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F618_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F618_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F618_optRoofType[iIndex - 1].IsChecked = true;
                GlobalData.F618_chkNoteApplies.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));

                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F619A_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F619A_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F619A_txtDimension.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F619A_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F619A_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F619A_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F619A_optRoofType[iIndex - 1].IsChecked = true;

                // These five dimension fields are plain text with no radio group or slider, so no
                // parsing happens here.
                GlobalData.F620_txtHorizontalDimension.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F620_txtVerticalDimension.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F620_txtHeightToTop.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F620_txtRatioOfSolidArea.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F620_txtHorizontalDimensionReturnCorner.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F621_optCrossSection[iIndex - 1].IsChecked = true;
                GlobalData.F621_chkUse65.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F621_txtAfBh.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // Three column strings for the force-coefficient grid are read in a row, and the
                // grid is then rebuilt from them in one step.
                GlobalData.F621_sFrcCoeChimGridCol1 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F621_sFrcCoeChimGridCol2 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F621_sFrcCoeChimGridCol3 = GetDataFromDefaultString(defaultStream.ReadLine());
                // The fill also stamps the grid's Tag with the interval-order selection read
                // earlier in this method.
                FillFrcCoeChimGridValues(GlobalData.F621_sFrcCoeChimGridCol1, GlobalData.F621_sFrcCoeChimGridCol2, GlobalData.F621_sFrcCoeChimGridCol3);

                GlobalData.F621_txttxtRatio.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F621_txtDiameter.Text = GetDataFromDefaultString(defaultStream.ReadLine());
               
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F621_optMemberType[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F622_optTowerCross[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F622_optMemberShape[iIndex - 1].IsChecked = true;

                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F622_optWindDirection[iIndex - 1].IsChecked = true;

                // Same three-column layout as the grid above, built for a different grid.
                GlobalData.F622_sFrcCoePrsTrusTowGridCol1 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F622_sFrcCoePrsTrusTowGridCol2 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F622_sFrcCoePrsTrusTowGridCol3 = GetDataFromDefaultString(defaultStream.ReadLine());
                FillFrcCoePrsTrusTowGridValues(GlobalData.F622_sFrcCoePrsTrusTowGridCol1, GlobalData.F622_sFrcCoePrsTrusTowGridCol2, GlobalData.F622_sFrcCoePrsTrusTowGridCol3);


                // The special-case grid has four columns, so four lines are read before the fill.
                GlobalData.SC_sSpecialCaseCol1 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.SC_sSpecialCaseCol2 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.SC_sSpecialCaseCol3 = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.SC_sSpecialCaseCol4 = GetDataFromDefaultString(defaultStream.ReadLine());
                FillSpecialCaseGridValues(GlobalData.SC_sSpecialCaseCol1, GlobalData.SC_sSpecialCaseCol2, GlobalData.SC_sSpecialCaseCol3, GlobalData.SC_sSpecialCaseCol4);

                // The value is loaded as text only; nothing here checks its range.
                GlobalData.SC_txtWindDirFactorKd.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // The parapet elevation line follows the check box, matching the write order F610
                // roof angle, check box, elevation.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F610_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F610_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F610_chkIncludeCombinedNetPressure.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F610_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // Each of these blocks reads, in order: roof angle, seven text fields (1, 2, 3,
                // 2inch, 3inch, 4, 5), a roof-type index, a design check box, a parapet elevation
                // and a parapet index. That is twelve lines per block, and a missing line shifts
                // every later value.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F611_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F611_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txt2inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txt3inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txt4.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F611_txt5.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                // The roof-type group comes after the seven text fields, so a block with one text
                // field missing would read a text value here and most likely fail to parse.
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F611_optRoofType[iIndex - 1].IsChecked = true;
                GlobalData.F611_chkIncludeDesign.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F611_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F611_optParapet[iIndex - 1].IsChecked = true;

                // Same twelve-line layout as the block above.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F613_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F613_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txt2inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txt3inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txt4.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F613_txt5.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F613_optRoofType[iIndex - 1].IsChecked = true;
                GlobalData.F613_chkIncludeDesign.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F613_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F613_optParapet[iIndex - 1].IsChecked = true;

                // Same twelve-line layout, filling the F614 controls.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F614_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F614_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txt2inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txt3inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txt4.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F614_txt5.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F614_optRoofType[iIndex - 1].IsChecked = true;
                GlobalData.F614_chkIncludeDesign.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F614_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F614_optParapet[iIndex - 1].IsChecked = true;

                // Same twelve-line layout, filling the F615 controls.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F615_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F615_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txt2inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txt3inch.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txt4.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F615_txt5.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F615_optRoofType[iIndex - 1].IsChecked = true;
                GlobalData.F615_chkIncludeDesign.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F615_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F615_optParapet[iIndex - 1].IsChecked = true;

                // This block has five numbered text fields and no inch fields. It adds a
                // velocity-pressure group, a Qiqz value, a parapet height and an internal-pressure
                // group.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F617_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F617_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_txt4.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_txt5.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F617_optVelocityPressure[iIndex - 1].IsChecked = true;
                GlobalData.F617_txtQiqz.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_chkIncludeDesignWind.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F617_txtParapetHeight.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F617_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F617_optInternalPressure[iIndex - 1].IsChecked = true;

                // The rise-span ratio and two radio groups come before the roof angle here, which
                // differs from the other blocks; the writer keeps the same order.
                GlobalData.F68Comp_txtRiseSpanRatio.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F68Comp_optCondition[iIndex - 1].IsChecked = true;
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F68Comp_optVelocityPressure[iIndex - 1].IsChecked = true;
                GlobalData.F68Comp_txtQiqz.Text = GetDataFromDefaultString(defaultStream.ReadLine());


                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F68Comp_txtRoofAngle.Text = sRoofAngle;
                GlobalData.F68Comp_sldRoofAngle.Value = Convert.ToSingle(sRoofAngle);
                GlobalData.F68Comp_txt1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F68Comp_txt2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F68Comp_txt3.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // Three text values with no radio group, read in the order F, Hd, D.
                GlobalData.F616_txtF.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F616_txtHd.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F616_txtD.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // The leeward wall value is read before the velocity-pressure group, matching the
                // writer.
                GlobalData.F66_txtLeewardWall.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F66_optVelocityPressure[iIndex - 1].IsChecked = true;
                GlobalData.F66_txtQiqz.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked = Convert.ToBoolean(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F66_txtParapetElevation.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // sRoofAngle is reused here as a temporary holder; the value goes to the windward
                // text box and its slider, not to a roof angle.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F66_txtWindward.Text = sRoofAngle;
                GlobalData.F66_sldSurRoofPreCoe.Value = Convert.ToSingle(sRoofAngle);

                // Same text-plus-slider pairing for the leeward coefficient. Its text must parse
                // as a float.
                sRoofAngle = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F66_txtLeeward.Text = sRoofAngle;
                GlobalData.F66_sldLeeRoofPreCoe.Value = Convert.ToSingle(sRoofAngle);

                // These two lines close the F66 block before F67 begins.
                GlobalData.F66_txtHl.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F66_txtArea.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                GlobalData.F67_txtF.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F67_txtHd.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F67_txtD.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F67_optVelocityPressure[iIndex - 1].IsChecked = true;
                GlobalData.F67_txtQiqz.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                GlobalData.F68_txtRiseSpanRatio.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F68_optCondition[iIndex - 1].IsChecked = true;
                GlobalData.F68_txtLeewardWall.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F68_txtHl.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.F68_txtArea.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.F68_optVelocityPressure[iIndex - 1].IsChecked = true;
                GlobalData.F68_txtQiqz.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // The five zone values are restored as text in zone order 1 to 5.
                GlobalData.WArea_txtZone1.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.WArea_txtZone2.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.WArea_txtZone3.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.WArea_txtZone4.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.WArea_txtZone5.Text = GetDataFromDefaultString(defaultStream.ReadLine());

                // Unit groups use the same 1-based stored index as the other radio groups.
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.Unit_Pressure[iIndex - 1].IsChecked = true;
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.Unit_Force[iIndex - 1].IsChecked = true;
                iIndex = Convert.ToInt16(GetDataFromDefaultString(defaultStream.ReadLine()));
                GlobalData.Unit_Moment[iIndex - 1].IsChecked = true;

                // The report name is written in every mode, but the seven heading lines below are
                // left out when SetDataToStream runs with blnIsSetAsDefault true. Reading such a
                // file then hits end of stream, ReadLine returns null, and each heading is set to
                // an empty string without an error.
                GlobalData._GlobalReport.ReportName = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtCompanyName.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtFileNo.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtProject.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtDate.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtLocation.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtEngineerInitial.Text = GetDataFromDefaultString(defaultStream.ReadLine());
                GlobalData.Headings_txtSubject.Text = GetDataFromDefaultString(defaultStream.ReadLine());

            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller unchanged; the finally block still runs
                // first.
                throw ex;
            }
            finally
            {
                // Closing here means the method takes ownership of the reader, whether the load
                // succeeds or fails.
                if (defaultStream != null)
                {
                    defaultStream.Close();
                }
            }
            
        }

        /// <summary>
        /// Writes one line per setting in the same order that GetDataFromStream reads them. Each
        /// line is the key text from KeyList followed by the value. When blnIsSetAsDefault is true,
        /// the seven report-heading lines are left out. The grid column strings in GlobalData are
        /// rebuilt from the live grids before they are written, so the saved values reflect what is
        /// on screen.
        /// </summary>
        internal static void SetDataToStream(ref StringBuilder stringBuilder, bool blnIsSetAsDefault)
        {
            // A failure part-way leaves the lines appended so far in the builder; the caller
            // receives the exception and the partial text.
            try
            {
                // Runs before any GetKeyWithSep call, so the key list is prepared before the first
                // line is built.
                KeyList.SetDefaultKeys();

                // Reused for every radio group below; each use assigns it again before it is
                // written.
                Int32 sGroupSelectedIndex = 0;
                // The group's selection index is shifted by one for storage. An index of 0 is
                // written as "1", which the reader turns back into element [0].
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.WA_optProcType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iWA_optProcType) + (sGroupSelectedIndex + 1).ToString().Trim());
                // IsChecked is a nullable bool, so this writes "True" or "False" for a set box,
                // which is the form the reader's Convert.ToBoolean expects.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bWA_chkUseMinPressure) + GlobalData.WA_chkUseMinPressure.IsChecked.ToString().Trim());


                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_DE_optSysTyp);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_DE_optSysTyp) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_DE_optStrTyp);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_DE_optStrTyp) + (sGroupSelectedIndex + 1).ToString().Trim());

                // Label Content is concatenated directly and, unlike the text boxes, is not
                // trimmed, so any surrounding spaces are saved as they are. The reader trims them
                // away on load.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_DE_lblEquation) + GlobalData.AP_DE_lblEquation.Content);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_DE_lblFigure) + GlobalData.AP_DE_lblFigure.Content);

                // Text box values are trimmed before saving. The reader also trims, so leading and
                // trailing spaces never survive a round trip.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_WD_txtWndSpeed) + GlobalData.AP_WD_txtWndSpeed.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_WD_optImpFactor);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_WD_optImpFactor) + (sGroupSelectedIndex + 1).ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bAP_WD_chkHurrcaneProneRegion) + GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked.ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_WD_lblConstant) + GlobalData.AP_WD_lblConstant.Content);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_WD_lblAirdensity) + GlobalData.AP_WD_lblAirdensity.Content);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_WD_txtElevation) + GlobalData.AP_WD_txtElevation.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_WD_optExposureCategory);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_WD_optExposureCategory) + (sGroupSelectedIndex + 1).ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bAP_WD_chkIncWndDicFactor) + GlobalData.AP_WD_chkIncWndDicFactor.IsChecked.ToString().Trim());

                // The reader parses this height as a float right away, so a non-numeric value
                // saved here makes the next load stop at this line.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_BS_txtHeight) + GlobalData.AP_BS_txtHeight.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_BS_txtWidth) + GlobalData.AP_BS_txtWidth.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_BS_txtDepth) + GlobalData.AP_BS_txtDepth.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_BS_txtNaturalFrequency) + GlobalData.AP_BS_txtNaturalFrequency.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_BS_txtDampingRatio) + GlobalData.AP_BS_txtDampingRatio.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GF_optGustEffectFactorCategory);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_GF_optGustEffectFactorCategory) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_TG_optHillEscarpmentType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_TG_optHillEscarpmentType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_TG_txtHeightofHillorEscarpmentH) + GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_TG_txtDistanceUpwindofCrestLh) + GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_TG_txtDistanceUpwindorDownwindCrestX) + GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text.Trim());

                // Written without the +1 shift, to match the reader, which assigns it back
                // directly.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_FPC_SelectedIndex) + GlobalData.iAP_FPC_SelectedIndex.ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optEnclosureClassification);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_IPC_optEnclosureClassification) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_IPC_optReductionFactor) + (sGroupSelectedIndex + 1).ToString().Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_IPC_txtAog) + GlobalData.AP_IPC_txtAog.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_IPC_txtVi) + GlobalData.AP_IPC_txtVi.Text.Trim());


                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_DE_optMainWindAndComponent);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iSP_DE_optMainWindAndComponent) + (sGroupSelectedIndex + 1).ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSP_WD_txtWndSpeed) + GlobalData.SP_WD_txtWndSpeed.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_WD_optImpFactor);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iSP_WD_optImpFactor) + (sGroupSelectedIndex + 1).ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bSP_WD_chkHurrcaneProneRegion) + GlobalData.SP_WD_chkHurrcaneProneRegion.IsChecked.ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_WD_optExposureCategory);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iSP_WD_optExposureCategory) + (sGroupSelectedIndex + 1).ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSP_BS_txtMeanRoofHeight) + GlobalData.SP_BS_txtMeanRoofHeight.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.SP_TG_optHillEscarpmentType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iSP_TG_optHillEscarpmentType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSP_TG_txtHeightofHillorEscarpmentH) + GlobalData.SP_TG_txtHeightofHillorEscarpmentH.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSP_TG_txtDistanceUpwindofCrestLh) + GlobalData.SP_TG_txtDistanceUpwindofCrestLh.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSP_TG_txtDistanceUpwindorDownwindCrestX) + GlobalData.SP_TG_txtDistanceUpwindorDownwindCrestX.Text.Trim());

                // Only the text is saved; on load the same string also sets the slider, so the
                // slider position is rebuilt from this text.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSP_FPC_txtRoofAngle) + GlobalData.SP_FPC_txtRoofAngle.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optHeights);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_GM_Intervals_optHeights) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iAP_GM_Intervals_optOrders) + (sGroupSelectedIndex + 1).ToString().Trim());

                // GlobalData refreshes its user-defined column strings before they are appended,
                // in the same way the local Set helpers are used for the other grids.
                GlobalData.SetUserDefineGridValue();
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_GM_Intervals_sUserDefindeGridCol1) + GlobalData.AP_GM_Intervals_sUserDefindeGridCol1);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_GM_Intervals_sUserDefindeGridCol2) + GlobalData.AP_GM_Intervals_sUserDefindeGridCol2);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_GM_Intervals_sUserDefindeGridCol3) + GlobalData.AP_GM_Intervals_sUserDefindeGridCol3);

                // Same refresh-then-append step for the two geometry columns.
                GlobalData.SetGeometryGridValue();
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_GM_Geometry_sGeometryGridCol1) + GlobalData.AP_GM_Geometry_sGeometryGridCol1);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_GM_Geometry_sGeometryGridCol2) + GlobalData.AP_GM_Geometry_sGeometryGridCol2);

                // The calculated area is saved as displayed text, so a load restores it without
                // recomputing.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sAP_GM_Geometry_txtCalculatedArea) + GlobalData.AP_GM_Geometry_txtCalculatedArea.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bAP_GM_Geometry_chkIgnoreArea) + GlobalData.AP_GM_Geometry_chkIgnoreArea.IsChecked.ToString().Trim());

                // From here on, each figure block is written in the same field order that the
                // matching block in GetDataFromStream reads.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF618_txtRoofAngle) + GlobalData.F618_txtRoofAngle.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F618_optRoofType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF618_optRoofType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF618_chkNoteApplies) + GlobalData.F618_chkNoteApplies.IsChecked.ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF619A_txtRoofAngle) + GlobalData.F619A_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF619A_txtDimension) + GlobalData.F619A_txtDimension.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF619A_txt1) + GlobalData.F619A_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF619A_txt2) + GlobalData.F619A_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF619A_txt3) + GlobalData.F619A_txt3.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F619A_optRoofType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF619A_optRoofType) + (sGroupSelectedIndex + 1).ToString().Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF620_txtHorizontalDimension) + GlobalData.F620_txtHorizontalDimension.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF620_txtVerticalDimension) + GlobalData.F620_txtVerticalDimension.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF620_txtHeightToTop) + GlobalData.F620_txtHeightToTop.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF620_txtRatioOfSolidArea) + GlobalData.F620_txtRatioOfSolidArea.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF620_txtHorizontalDimensionReturnCorner) + GlobalData.F620_txtHorizontalDimensionReturnCorner.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optCrossSection);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF621_optCrossSection) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF621_chkUse65) + GlobalData.F621_chkUse65.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF621_txtAfBh) + GlobalData.F621_txtAfBh.Text.Trim());

                // Must run before the three appends below, since it rebuilds the GlobalData column
                // strings from the grid's current rows.
                SetFrcCoeChimGridValue();
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF621_sFrcCoeChimGridCol1) + GlobalData.F621_sFrcCoeChimGridCol1);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF621_sFrcCoeChimGridCol2) + GlobalData.F621_sFrcCoeChimGridCol2);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF621_sFrcCoeChimGridCol3) + GlobalData.F621_sFrcCoeChimGridCol3);

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF621_txttxtRatio) + GlobalData.F621_txttxtRatio.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF621_txtDiameter) + GlobalData.F621_txtDiameter.Text.Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF621_optMemberType) + (sGroupSelectedIndex + 1).ToString().Trim());
               

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optTowerCross);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF622_optTowerCross) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optMemberShape);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF622_optMemberShape) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optWindDirection);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF622_optWindDirection) + (sGroupSelectedIndex + 1).ToString().Trim());

                // Same rebuild-before-append step for the second force-coefficient grid.
                SetFrcCoePrsTrusTowGridValue();
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF622_sFrcCoePrsTrusTowGridCol1) + GlobalData.F622_sFrcCoePrsTrusTowGridCol1);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF622_sFrcCoePrsTrusTowGridCol2) + GlobalData.F622_sFrcCoePrsTrusTowGridCol2);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF622_sFrcCoePrsTrusTowGridCol3) + GlobalData.F622_sFrcCoePrsTrusTowGridCol3);

                // Four column strings are refreshed and written for the special-case grid.
                SetSpecialCaseGridValue();
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSC_sSpecialCaseCol1) + GlobalData.SC_sSpecialCaseCol1);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSC_sSpecialCaseCol2) + GlobalData.SC_sSpecialCaseCol2);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSC_sSpecialCaseCol3) + GlobalData.SC_sSpecialCaseCol3);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSC_sSpecialCaseCol4) + GlobalData.SC_sSpecialCaseCol4);

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSC_txtWindDirFactorKd) + GlobalData.SC_txtWindDirFactorKd.Text.Trim());

                // The F610 block is three lines: roof angle, check box, parapet elevation.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF610_txtRoofAngle) + GlobalData.F610_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF610_chkIncludeCombinedNetPressure) + GlobalData.F610_chkIncludeCombinedNetPressure.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF610_txtParapetElevation) + GlobalData.F610_txtParapetElevation.Text.Trim());

                // Each of the four blocks from here writes twelve lines: roof angle, seven text
                // fields, roof type, design check box, parapet elevation and parapet index.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txtRoofAngle) + GlobalData.F611_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt1) + GlobalData.F611_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt2) + GlobalData.F611_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt3) + GlobalData.F611_txt3.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt2inch) + GlobalData.F611_txt2inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt3inch) + GlobalData.F611_txt3inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt4) + GlobalData.F611_txt4.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txt5) + GlobalData.F611_txt5.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F611_optRoofType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF611_optRoofType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF611_chkIncludeDesign) + GlobalData.F611_chkIncludeDesign.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF611_txtParapetElevation) + GlobalData.F611_txtParapetElevation.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F611_optParapet);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF611_optParapet) + (sGroupSelectedIndex + 1).ToString().Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txtRoofAngle) + GlobalData.F613_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt1) + GlobalData.F613_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt2) + GlobalData.F613_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt3) + GlobalData.F613_txt3.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt2inch) + GlobalData.F613_txt2inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt3inch) + GlobalData.F613_txt3inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt4) + GlobalData.F613_txt4.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txt5) + GlobalData.F613_txt5.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F613_optRoofType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF613_optRoofType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF613_chkIncludeDesign) + GlobalData.F613_chkIncludeDesign.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF613_txtParapetElevation) + GlobalData.F613_txtParapetElevation.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F613_optParapet);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF613_optParapet) + (sGroupSelectedIndex + 1).ToString().Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txtRoofAngle) + GlobalData.F614_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt1) + GlobalData.F614_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt2) + GlobalData.F614_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt3) + GlobalData.F614_txt3.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt2inch) + GlobalData.F614_txt2inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt3inch) + GlobalData.F614_txt3inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt4) + GlobalData.F614_txt4.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txt5) + GlobalData.F614_txt5.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F614_optRoofType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF614_optRoofType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF614_chkIncludeDesign) + GlobalData.F614_chkIncludeDesign.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF614_txtParapetElevation) + GlobalData.F614_txtParapetElevation.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F614_optParapet);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF614_optParapet) + (sGroupSelectedIndex + 1).ToString().Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txtRoofAngle) + GlobalData.F615_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt1) + GlobalData.F615_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt2) + GlobalData.F615_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt3) + GlobalData.F615_txt3.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt2inch) + GlobalData.F615_txt2inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt3inch) + GlobalData.F615_txt3inch.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt4) + GlobalData.F615_txt4.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txt5) + GlobalData.F615_txt5.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F615_optRoofType);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF615_optRoofType) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF615_chkIncludeDesign) + GlobalData.F615_chkIncludeDesign.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF615_txtParapetElevation) + GlobalData.F615_txtParapetElevation.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F615_optParapet);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF615_optParapet) + (sGroupSelectedIndex + 1).ToString().Trim());


                // The F617 block writes five numbered text fields and no inch fields, then the
                // pressure settings, to match the reader's F617 block.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txtRoofAngle) + GlobalData.F617_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txt1) + GlobalData.F617_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txt2) + GlobalData.F617_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txt3) + GlobalData.F617_txt3.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txt4) + GlobalData.F617_txt4.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txt5) + GlobalData.F617_txt5.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F617_optVelocityPressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF617_optVelocityPressure) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF617_txtQiqz) + GlobalData.F617_txtQiqz.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF617_chkIncludeDesignWind) + GlobalData.F617_chkIncludeDesignWind.IsChecked.ToString().Trim());
                // These two keys carry text box values despite their b prefix; the reader treats
                // both lines as plain text.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF617_txtParapetHeight) + GlobalData.F617_txtParapetHeight.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF617_txtParapetElevation) + GlobalData.F617_txtParapetElevation.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F617_optInternalPressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF617_optInternalPressure) + (sGroupSelectedIndex + 1).ToString().Trim());


                // The rise-span ratio and both radio groups come before the F68Comp roof angle,
                // the same order the reader uses.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68Comp_txtRiseSpanRatio) + GlobalData.F68Comp_txtRiseSpanRatio.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68Comp_optCondition);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF68Comp_optCondition) + (sGroupSelectedIndex + 1).ToString().Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68Comp_optVelocityPressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF68Comp_optVelocityPressure) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68Comp_txtQiqz) + GlobalData.F68Comp_txtQiqz.Text.Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68Comp_txtRoofAngle) + GlobalData.F68Comp_txtRoofAngle.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68Comp_txt1) + GlobalData.F68Comp_txt1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68Comp_txt2) + GlobalData.F68Comp_txt2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68Comp_txt3) + GlobalData.F68Comp_txt3.Text.Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF616_txtF) + GlobalData.F616_txtF.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF616_txtHd) + GlobalData.F616_txtHd.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF616_txtD) + GlobalData.F616_txtD.Text.Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtLeewardWall) + GlobalData.F66_txtLeewardWall.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F66_optVelocityPressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF66_optVelocityPressure) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtQiqz) + GlobalData.F66_txtQiqz.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.bF66_chkIncludeCombinedNetPressure) + GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtParapetElevation) + GlobalData.F66_txtParapetElevation.Text.Trim());

                // Only the coefficient text is written; the reader rebuilds each slider position
                // from it.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtWindward) + GlobalData.F66_txtWindward.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtLeeward) + GlobalData.F66_txtLeeward.Text.Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtHl) + GlobalData.F66_txtHl.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF66_txtArea) + GlobalData.F66_txtArea.Text.Trim());


                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF67_txtF) + GlobalData.F67_txtF.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF67_txtHd) + GlobalData.F67_txtHd.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF67_txtD) + GlobalData.F67_txtD.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F67_optVelocityPressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF67_optVelocityPressure) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF67_txtQiqz) + GlobalData.F67_txtQiqz.Text.Trim());

                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68_txtRiseSpanRatio) + GlobalData.F68_txtRiseSpanRatio.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optCondition);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF68_optCondition) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68_txtLeewardWall) + GlobalData.F68_txtLeewardWall.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68_txtHl) + GlobalData.F68_txtHl.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68_txtArea) + GlobalData.F68_txtArea.Text.Trim());
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optVelocityPressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iF68_optVelocityPressure) + (sGroupSelectedIndex + 1).ToString().Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sF68_txtQiqz) + GlobalData.F68_txtQiqz.Text.Trim());


                // The five zones are written in order 1 to 5, matching the reader.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sWArea_txtZone1) + GlobalData.WArea_txtZone1.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sWArea_txtZone2) + GlobalData.WArea_txtZone2.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sWArea_txtZone3) + GlobalData.WArea_txtZone3.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sWArea_txtZone4) + GlobalData.WArea_txtZone4.Text.Trim());
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sWArea_txtZone5) + GlobalData.WArea_txtZone5.Text.Trim());

                // The unit groups follow the same +1 storage rule as every other radio group.
                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.Unit_Pressure);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iUnit_Pressure) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.Unit_Force);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iUnit_Force) + (sGroupSelectedIndex + 1).ToString().Trim());

                sGroupSelectedIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.Unit_Moment);
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.iUnit_Moment) + (sGroupSelectedIndex + 1).ToString().Trim());

                // The report name is written in both modes; only the heading fields below depend
                // on the flag.
                stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sReportName) + GlobalData._GlobalReport.ReportName);
                // When saving as defaults, the project-specific heading fields are left out, so a
                // default file ends after the report name line.
                if (blnIsSetAsDefault == false)
                {
                    // The heading lines are written in the same order the reader assigns them:
                    // company name, file number, project, date, location, engineer initial,
                    // subject.
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sCompanyName) + GlobalData.Headings_txtCompanyName.Text.Trim());
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sFilePath) + GlobalData.Headings_txtFileNo.Text.Trim());
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sTitle) + GlobalData.Headings_txtProject.Text.Trim());
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sDate) + GlobalData.Headings_txtDate.Text.Trim());
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sLocation) + GlobalData.Headings_txtLocation.Text.Trim());
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sEngineerInitial) + GlobalData.Headings_txtEngineerInitial.Text.Trim());
                    stringBuilder.AppendLine(KeyList.GetKeyWithSep(EnumDefaultKeys.sSubject) + GlobalData.Headings_txtSubject.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on unchanged to the caller.
                throw ex;
            }

        }
        #endregion

        #region private methods

        /// <summary> 
        ///Getting data from the Defalut File String.
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string GetDataFromDefaultString(string strValue)
        {
            // Returns the value part of a stored line, meaning the text after the first " # " or,
            // failing that, the first "#", trimmed. A null, empty or marker-less line gives an
            // empty string.
            int iLen = 0;
            try
            {
                // ReadLine returns null past the end of the stream, so this branch is also what
                // handles a file with too few lines.
                if (string.IsNullOrEmpty(strValue) == false)
                {
                    if (strValue.IsHashWithSpaceExists())
                    {
                        // Skips the three-character marker. For "Key # 12", IndexOf gives 3, iLen
                        // becomes 6 and the substring is "12".
                        iLen = strValue.IndexOf(" # ") + 3;
                        // Everything after the marker is kept, so a value that itself contains " #
                        // " is returned whole rather than cut again.
                        strValue = strValue.Substring(iLen, strValue.Length - iLen);
                        return strValue.Trim();
                    }
                    else if (strValue.IsHashWithoutSpaceExists())
                    {
                        // The fallback for lines with no spaces around the marker. For "Key#12",
                        // IndexOf gives 3, iLen becomes 4 and the substring is "12".
                        iLen = strValue.IndexOf("#") + 1;
                        strValue = strValue.Substring(iLen, strValue.Length - iLen);
                        return strValue.Trim();
                    }
                    else
                    {
                        // A line without any marker counts as having no value, so numeric and
                        // boolean callers will then fail to convert it.
                        return string.Empty;
                    }
                }
                else
                {
                    // Null or empty input also yields an empty string rather than null, so callers
                    // can assign the result to Text without a null check.
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception is replaced by a plain Exception whose message is prefixed with
                // the read-error text; only the original message is kept.
                throw new Exception("Error in reading default file\n" + ex.Message);
            }
                    

        }

       
        /// <summary>
        /// To set/Fill the User Defined data if exists in the given file/Setdefault file.
        /// </summary>
        /// <param name="sUserDefindeCol1"></param>
        /// <param name="sUserDefindeCol2"></param>
        /// <param name="sUserDefindeCol3"></param>
        private static void FillUserDefinedGridValues(string sUserDefindeCol1, string sUserDefindeCol2, string sUserDefindeCol3)
        {
            // Each column string is split on commas, so cell text containing a comma would add
            // extra entries and misalign the rows. An empty column string splits into one empty
            // entry, which gives one row of empty cells.
            string[] arr1 = sUserDefindeCol1.Split(',');
            string[] arr2 = sUserDefindeCol2.Split(',');
            string[] arr3 = sUserDefindeCol3.Split(',');

            // A new table is built on each load, replacing whatever the grid showed before.
            var dt = new DataTable("UserDefineTable");

            // Columns added by name alone hold strings, so the cells keep the saved text as it is.
            dt.Columns.Add("From_ft");
            dt.Columns.Add("To_ft");
            dt.Columns.Add("Length_ft");

            // The first column sets the row count. The second and third must have at least as many
            // entries, or the indexing throws. For "0,10" / "10,20" / "10,10" this builds two
            // rows: (0,10,10) and (10,20,10).
            for (int i = 0; i < arr1.Length; i++)
            {
                dt.Rows.Add(arr1[i].ToString(), arr2[i].ToString(), arr3[i].ToString());
            }

            // Marks the loaded rows as unchanged, so the table starts without pending edits.
            dt.AcceptChanges();
            // The grid shows the table's default view, and SetDataToStream later reads rows back
            // through that view's Table.
            GlobalData.AP_GM_Intervals_grdUserDefinde.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// To set/Fill the Geometry data if exists in the given file/Setdefault file.
        /// </summary>
        /// <param name="sGeometryCol1"></param>
        /// <param name="sGeometryCol2"></param>
        private static void FillGeometryGridValues(string sGeometryCol1, string sGeometryCol2)
        {
            // Same split-and-fill approach with two columns; the Y string must have at least as
            // many entries as the X string.
            string[] arr1 = sGeometryCol1.Split(',');
            string[] arr2 = sGeometryCol2.Split(',');

            // A fresh table replaces the geometry grid's previous contents on each load.
            var dt = new DataTable("GeometryTable");

            dt.Columns.Add("X_Coord");
            dt.Columns.Add("Y_Coord");

            // For "0,50" and "0,0", this builds two rows: (0,0) and (50,0).
            for (int i = 0; i < arr1.Length; i++)
            {
                dt.Rows.Add(arr1[i].ToString(), arr2[i].ToString());
            }

            dt.AcceptChanges();
            // The view set here is what the geometry save path reads back when the file is written
            // again.
            GlobalData.AP_GM_Geometry_grdGeometry.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// To set/Fill the FrcCoeChim data if exists in the given file/Setdefault file.
        /// </summary>
        /// <param name="sFrcCoeChimCol1"></param>
        /// <param name="sFrcCoeChimCol2"></param>
        /// <param name="sFrcCoeChimCol3"></param>
        private static void FillFrcCoeChimGridValues(string sFrcCoeChimCol1, string sFrcCoeChimCol2, string sFrcCoeChimCol3)
        {
            // Three column strings are split on commas. The first sets the row count, and the
            // other two must be at least as long.
            string[] arr1 = sFrcCoeChimCol1.Split(',');
            string[] arr2 = sFrcCoeChimCol2.Split(',');
            string[] arr3 = sFrcCoeChimCol3.Split(',');

            var dt = new DataTable("FrcCoeChim");

            // The column names match those of the user-defined interval grid apart from the third.
            dt.Columns.Add("From_ft");
            dt.Columns.Add("To_ft");
            dt.Columns.Add("Ratio_eAsAg");

            // Rows are added in file order, so row i takes entry i of each column string.
            for (int i = 0; i < arr1.Length; i++)
            {
                dt.Rows.Add(arr1[i].ToString(), arr2[i].ToString(), arr3[i].ToString());
            }

            // Rows start in the unchanged state after the load.
            dt.AcceptChanges();
            // The current interval-order selection is read from its radio group; GetDataFromStream
            // sets that group from the file before this fill runs.
            int index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
            // The grid's Tag carries that selection index alongside the data and is set before the
            // new rows are bound.
            GlobalData.F621_grdFrcCoeChim.Tag = index;
            GlobalData.F621_grdFrcCoeChim.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// To set/Fill the FrcCoePrsTrusTow data if exists in the given file/Setdefault file.
        /// </summary>
        /// <param name="sFrcCoePrsTrusTowCol1"></param>
        /// <param name="sFrcCoePrsTrusTowCol2"></param>
        /// <param name="sFrcCoePrsTrusTowCol3"></param>
        private static void FillFrcCoePrsTrusTowGridValues(string sFrcCoePrsTrusTowCol1, string sFrcCoePrsTrusTowCol2, string sFrcCoePrsTrusTowCol3)
        {
            // Works the same way as the FrcCoeChim fill, but targets the truss-tower grid.
            string[] arr1 = sFrcCoePrsTrusTowCol1.Split(',');
            string[] arr2 = sFrcCoePrsTrusTowCol2.Split(',');
            string[] arr3 = sFrcCoePrsTrusTowCol3.Split(',');

            var dt = new DataTable("FrcCoePrsTrusTow");

            dt.Columns.Add("From_ft");
            dt.Columns.Add("To_ft");
            dt.Columns.Add("Ratio_eAsAg");

            for (int i = 0; i < arr1.Length; i++)
            {
                dt.Rows.Add(arr1[i].ToString(), arr2[i].ToString(), arr3[i].ToString());
            }

            dt.AcceptChanges();
            // This grid also has the interval-order selection index stored in its Tag.
            int index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
            GlobalData.F622_grdFrcCoePrsTrusTow.Tag = index;
            GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// To set/Fill the SpecialCase data if exists in the given file/Setdefault file.
        /// </summary>
        /// <param name="sSpecialCaseCol1"></param>
        /// <param name="sSpecialCaseCol2"></param>
        /// <param name="sSpecialCaseCol3"></param>
        /// <param name="sSpecialCaseCol4"></param>
        private static void FillSpecialCaseGridValues(string sSpecialCaseCol1, string sSpecialCaseCol2, string sSpecialCaseCol3, string sSpecialCaseCol4)
        {
            // Four columns are split here, and the last three must each hold at least as many
            // entries as the first.
            string[] arr1 = sSpecialCaseCol1.Split(',');
            string[] arr2 = sSpecialCaseCol2.Split(',');
            string[] arr3 = sSpecialCaseCol3.Split(',');
            string[] arr4 = sSpecialCaseCol4.Split(',');

            var dt = new DataTable("SpecialCase");

            dt.Columns.Add("From_ft");
            dt.Columns.Add("To_ft");
            dt.Columns.Add("Af");
            dt.Columns.Add("Cf");

            // Each row takes one entry from each of the four column strings at the same position.
            for (int i = 0; i < arr1.Length; i++)
            {
                dt.Rows.Add(arr1[i].ToString(), arr2[i].ToString(), arr3[i].ToString(), arr4[i].ToString());
            }

            dt.AcceptChanges();
            // The special-case grid gets the same interval-order Tag as the two force-coefficient
            // grids.
            int index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_GM_Intervals_optOrders);
            GlobalData.SC_grdSpecialCase.Tag = index;
            GlobalData.SC_grdSpecialCase.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// To set FrcCoeChim Grid Values.
        /// </summary>
        private static void SetFrcCoeChimGridValue()
        {
            // Clears the column strings first so the loop below builds them from scratch rather
            // than adding to values from an earlier save.
            GlobalData.F621_sFrcCoeChimGridCol1 = string.Empty;
            GlobalData.F621_sFrcCoeChimGridCol2 = string.Empty;
            GlobalData.F621_sFrcCoeChimGridCol3 = string.Empty;

            // Assumes the grid's ItemsSource is the DataView set by FillFrcCoeChimGridValues; any
            // other source type makes the cast throw.
            var dv = (DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;

            // Rows are read from the underlying Table rather than the view, so any sorting or
            // filtering of the view does not change the saved order.
            for (int i = 0; i < dv.Table.Rows.Count; i++)
            {
                // Each cell is trimmed and followed by a comma. For rows (0,10,1.2) and
                // (10,20,1.3), the first column becomes "0,10," before the trailing comma is
                // removed.
                GlobalData.F621_sFrcCoeChimGridCol1 += dv.Table.Rows[i][0].ToString().Trim() + ",";
                GlobalData.F621_sFrcCoeChimGridCol2 += dv.Table.Rows[i][1].ToString().Trim() + ",";
                GlobalData.F621_sFrcCoeChimGridCol3 += dv.Table.Rows[i][2].ToString().Trim() + ",";
            }

            // Removes the final trailing comma, so "0,10," becomes "0,10". The grid must hold at
            // least one row, because Remove needs a non-empty string.
            GlobalData.F621_sFrcCoeChimGridCol1 = GlobalData.F621_sFrcCoeChimGridCol1.Remove(GlobalData.F621_sFrcCoeChimGridCol1.Length - 1);
            GlobalData.F621_sFrcCoeChimGridCol2 = GlobalData.F621_sFrcCoeChimGridCol2.Remove(GlobalData.F621_sFrcCoeChimGridCol2.Length - 1);
            GlobalData.F621_sFrcCoeChimGridCol3 = GlobalData.F621_sFrcCoeChimGridCol3.Remove(GlobalData.F621_sFrcCoeChimGridCol3.Length - 1);
        }

        /// <summary>
        /// To set FrcCoePrsTrusTow Grid Values.
        /// </summary>
        private static void SetFrcCoePrsTrusTowGridValue()
        {
            // Clears the truss-tower column strings so each save starts from empty.
            GlobalData.F622_sFrcCoePrsTrusTowGridCol1 = string.Empty;
            GlobalData.F622_sFrcCoePrsTrusTowGridCol2 = string.Empty;
            GlobalData.F622_sFrcCoePrsTrusTowGridCol3 = string.Empty;

            var dv = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

            // Walks the table rows in stored order, adding each trimmed cell and a comma to its
            // column string.
            for (int i = 0; i < dv.Table.Rows.Count; i++)
            {
                GlobalData.F622_sFrcCoePrsTrusTowGridCol1 += dv.Table.Rows[i][0].ToString().Trim() + ",";
                GlobalData.F622_sFrcCoePrsTrusTowGridCol2 += dv.Table.Rows[i][1].ToString().Trim() + ",";
                GlobalData.F622_sFrcCoePrsTrusTowGridCol3 += dv.Table.Rows[i][2].ToString().Trim() + ",";
            }

            // Removes the last comma from each string, which needs the grid to hold at least one
            // row.
            GlobalData.F622_sFrcCoePrsTrusTowGridCol1 = GlobalData.F622_sFrcCoePrsTrusTowGridCol1.Remove(GlobalData.F622_sFrcCoePrsTrusTowGridCol1.Length - 1);
            GlobalData.F622_sFrcCoePrsTrusTowGridCol2 = GlobalData.F622_sFrcCoePrsTrusTowGridCol2.Remove(GlobalData.F622_sFrcCoePrsTrusTowGridCol2.Length - 1);
            GlobalData.F622_sFrcCoePrsTrusTowGridCol3 = GlobalData.F622_sFrcCoePrsTrusTowGridCol3.Remove(GlobalData.F622_sFrcCoePrsTrusTowGridCol3.Length - 1);
        }

        /// <summary>
        /// To set SpecialCase Grid Values.
        /// </summary>
        private static void SetSpecialCaseGridValue()
        {
            // All four special-case column strings are cleared before being rebuilt from the grid.
            GlobalData.SC_sSpecialCaseCol1 = string.Empty;
            GlobalData.SC_sSpecialCaseCol2 = string.Empty;
            GlobalData.SC_sSpecialCaseCol3 = string.Empty;
            GlobalData.SC_sSpecialCaseCol4 = string.Empty;

            var dv = (DataView)GlobalData.SC_grdSpecialCase.ItemsSource;

            // Collects four cells per row, one for each column string, so the reader can split
            // them back into matching rows.
            for (int i = 0; i < dv.Table.Rows.Count; i++)
            {
                GlobalData.SC_sSpecialCaseCol1 += dv.Table.Rows[i][0].ToString().Trim() + ",";
                GlobalData.SC_sSpecialCaseCol2 += dv.Table.Rows[i][1].ToString().Trim() + ",";
                GlobalData.SC_sSpecialCaseCol3 += dv.Table.Rows[i][2].ToString().Trim() + ",";
                GlobalData.SC_sSpecialCaseCol4 += dv.Table.Rows[i][3].ToString().Trim() + ",";
            }

            // Removes the trailing comma from each of the four strings. An empty grid would leave
            // nothing to remove.
            GlobalData.SC_sSpecialCaseCol1 = GlobalData.SC_sSpecialCaseCol1.Remove(GlobalData.SC_sSpecialCaseCol1.Length - 1);
            GlobalData.SC_sSpecialCaseCol2 = GlobalData.SC_sSpecialCaseCol2.Remove(GlobalData.SC_sSpecialCaseCol2.Length - 1);
            GlobalData.SC_sSpecialCaseCol3 = GlobalData.SC_sSpecialCaseCol3.Remove(GlobalData.SC_sSpecialCaseCol3.Length - 1);
            GlobalData.SC_sSpecialCaseCol4 = GlobalData.SC_sSpecialCaseCol4.Remove(GlobalData.SC_sSpecialCaseCol4.Length - 1);
        }
        #endregion
    }
}
