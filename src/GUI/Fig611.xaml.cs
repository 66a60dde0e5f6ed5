/*
 * Lets the user edit the inputs for one of four external pressure coefficient figures, choosing
 * which set of shared controls on `GlobalData` to work with from
 * `GlobalData.iAP_FPC_SelectedIndex` (0 to 3). Each time the window is shown with its `Tag` set to
 * "SetDefaultData", it snapshots that set's current values into private fields and fixes which
 * roof type option is available. OK trims and validates the inputs, then refreshes the report
 * image. Cancel writes the snapshot back. Closing only hides the window, so one instance and its
 * snapshot fields live across repeated showings. The selected index therefore has to stay the same
 * between activation and OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    public partial class Fig611 : Window, IDisposable
    {
        /// <summary>
        /// Only builds the XAML controls; no data is loaded here because the values are taken on
        /// activation.
        /// </summary>
        public Fig611()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Snapshot of the radio button indexes and check box state taken in SetDefaultData and
        /// restored by ResetData; the string snapshot fields are declared in the Variables region.
        /// </summary>
        int _iRoofType;
        bool _bIncludeDesign;
        int _iParapet;

        #region #--- Private Methods ---#

        /// <summary>
        /// Copies the active figure's current control values into the snapshot fields so Cancel can
        /// undo edits, then sets the title and roof type options for that figure. An index outside
        /// 0 to 3 leaves the title, the snapshot and the options unchanged.
        /// </summary>
        private void SetDefaultData()
        {
            // Index 0 maps to the F611 control set, 1 to F613, 2 to F614 and 3 to F615; the same
            // mapping is repeated in every method below.
            if (GlobalData.iAP_FPC_SelectedIndex == 0)
            {
                this.Title = "External Pressure Coefficients, GCp, Fig. 6-11 to 6-12";
                _sRoofAngle = GlobalData.F611_txtRoofAngle.Text;
                _s1 = GlobalData.F611_txt1.Text;
                _s2 = GlobalData.F611_txt2.Text;
                _s3 = GlobalData.F611_txt3.Text;
                _s2Inch = GlobalData.F611_txt2inch.Text;
                _s3Inch = GlobalData.F611_txt3inch.Text;
                _s_4 = GlobalData.F611_txt4.Text;
                _s_5 = GlobalData.F611_txt5.Text;
                // The stored position is later used directly as an index into the same radio
                // button group by ResetData, so it has to be a valid position in that group.
                _iRoofType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F611_optRoofType);
                // `.Value` on a nullable bool throws `InvalidOperationException` if the check box
                // is in the indeterminate (null) state, so it must hold true or false here.
                _bIncludeDesign = GlobalData.F611_chkIncludeDesign.IsChecked.Value;
                _sParapetElevation = GlobalData.F611_txtParapetElevation.Text;
                _iParapet = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F611_optParapet);

                // The two inch fields are disabled for this figure and ValidateFields skips them
                // for it.
                GlobalData.F611_txt2inch.IsEnabled = false;
                GlobalData.F611_txt3inch.IsEnabled = false;

                //--- Enable/Disable Roof Type
                Fig611_optGabled.IsChecked = true;
                // Exactly one roof type option is checked and enabled per figure, so the user
                // cannot pick a roof type that does not belong to the chosen figure.
                Fig611_optGabled.IsEnabled = true;
                Fig611_optMultispan.IsEnabled = false;
                Fig611_optMonoslope.IsEnabled = false;
                Fig611_optSawtooth.IsEnabled = false;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1)
            {
                this.Title = "External Pressure Coefficients, GCp, Fig. 6-13";
                _sRoofAngle = GlobalData.F613_txtRoofAngle.Text;
                _s1 = GlobalData.F613_txt1.Text;
                _s2 = GlobalData.F613_txt2.Text;
                _s3 = GlobalData.F613_txt3.Text;
                _s2Inch = GlobalData.F613_txt2inch.Text;
                _s3Inch = GlobalData.F613_txt3inch.Text;
                _s_4 = GlobalData.F613_txt4.Text;
                _s_5 = GlobalData.F613_txt5.Text;
                _iRoofType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F613_optRoofType);
                _bIncludeDesign = GlobalData.F613_chkIncludeDesign.IsChecked.Value;
                _sParapetElevation = GlobalData.F613_txtParapetElevation.Text;
                _iParapet = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F613_optParapet);

                GlobalData.F613_txt2inch.IsEnabled = false;
                GlobalData.F613_txt3inch.IsEnabled = false;

                //--- Enable/Disable "Roof Type" options
                Fig611_optMultispan.IsChecked = true;
                Fig611_optGabled.IsEnabled = false;
                Fig611_optMultispan.IsEnabled = true;
                Fig611_optMonoslope.IsEnabled = false;
                Fig611_optSawtooth.IsEnabled = false;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2)
            {
                this.Title = "External Pressure Coefficients, GCp, Fig. 6-14";
                _sRoofAngle = GlobalData.F614_txtRoofAngle.Text;
                _s1 = GlobalData.F614_txt1.Text;
                _s2 = GlobalData.F614_txt2.Text;
                _s3 = GlobalData.F614_txt3.Text;
                _s2Inch = GlobalData.F614_txt2inch.Text;
                _s3Inch = GlobalData.F614_txt3inch.Text;
                _s_4 = GlobalData.F614_txt4.Text;
                _s_5 = GlobalData.F614_txt5.Text;
                _iRoofType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F614_optRoofType);
                _bIncludeDesign = GlobalData.F614_chkIncludeDesign.IsChecked.Value;
                _sParapetElevation = GlobalData.F614_txtParapetElevation.Text;
                _iParapet = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F614_optParapet);

                // Index 2 is the only figure whose inch fields are enabled, which matches the
                // extra validation ValidateFields runs when the index is 2.
                GlobalData.F614_txt2inch.IsEnabled = true;
                GlobalData.F614_txt3inch.IsEnabled = true;

                //--- Enable/Disable "Roof Type" options
                Fig611_optMonoslope.IsChecked = true;
                Fig611_optGabled.IsEnabled = false;
                Fig611_optMultispan.IsEnabled = false;
                Fig611_optMonoslope.IsEnabled = true;
                Fig611_optSawtooth.IsEnabled = false;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 3)
            {
                this.Title = "External Pressure Coefficients, GCp, Fig. 6-15";
                _sRoofAngle = GlobalData.F615_txtRoofAngle.Text;
                _s1 = GlobalData.F615_txt1.Text;
                _s2 = GlobalData.F615_txt2.Text;
                _s3 = GlobalData.F615_txt3.Text;
                _s2Inch = GlobalData.F615_txt2inch.Text;
                _s3Inch = GlobalData.F615_txt3inch.Text;
                _s_4 = GlobalData.F615_txt4.Text;
                _s_5 = GlobalData.F615_txt5.Text;
                _iRoofType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F615_optRoofType);
                _bIncludeDesign = GlobalData.F615_chkIncludeDesign.IsChecked.Value;
                _sParapetElevation = GlobalData.F615_txtParapetElevation.Text;
                _iParapet = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F615_optParapet);

                GlobalData.F615_txt2inch.IsEnabled = false;
                GlobalData.F615_txt3inch.IsEnabled = false;

                //--- Enable/Disable "Roof Type" options
                Fig611_optSawtooth.IsChecked = true;
                Fig611_optGabled.IsEnabled = false;
                Fig611_optMultispan.IsEnabled = false;
                Fig611_optMonoslope.IsEnabled = false;
                Fig611_optSawtooth.IsEnabled = true;
            }
        }

        /// <summary>
        /// Writes the snapshot from SetDefaultData back into the same control set, undoing any
        /// edits since activation. It uses the current selected index, so if the index changed
        /// after activation, values from one figure would be written into another figure's
        /// controls.
        /// </summary>
        private void ResetData()
        {
            if (GlobalData.iAP_FPC_SelectedIndex == 0)
            {
                GlobalData.F611_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F611_txt1.Text = _s1;
                GlobalData.F611_txt2.Text = _s2;
                GlobalData.F611_txt3.Text = _s3;
                GlobalData.F611_txt2inch.Text = _s2Inch;
                GlobalData.F611_txt3inch.Text = _s3Inch;
                GlobalData.F611_txt4.Text = _s_4;
                GlobalData.F611_txt5.Text = _s_5;
                // Checking the stored option in the group restores the radio selection; the
                // snapshot index must still fit the group, or the indexer throws.
                GlobalData.F611_optRoofType[_iRoofType].IsChecked = true;
                GlobalData.F611_chkIncludeDesign.IsChecked = _bIncludeDesign;
                GlobalData.F611_txtParapetElevation.Text = _sParapetElevation;
                GlobalData.F611_optParapet[_iParapet].IsChecked = true;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1)
            {
                GlobalData.F613_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F613_txt1.Text = _s1;
                GlobalData.F613_txt2.Text = _s2;
                GlobalData.F613_txt3.Text = _s3;
                GlobalData.F613_txt2inch.Text = _s2Inch;
                GlobalData.F613_txt3inch.Text = _s3Inch;
                GlobalData.F613_txt4.Text = _s_4;
                GlobalData.F613_txt5.Text = _s_5;
                GlobalData.F613_optRoofType[_iRoofType].IsChecked = true;
                GlobalData.F613_chkIncludeDesign.IsChecked = _bIncludeDesign;
                GlobalData.F613_txtParapetElevation.Text = _sParapetElevation;
                GlobalData.F613_optParapet[_iParapet].IsChecked = true;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2)
            {
                GlobalData.F614_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F614_txt1.Text = _s1;
                GlobalData.F614_txt2.Text = _s2;
                GlobalData.F614_txt3.Text = _s3;
                GlobalData.F614_txt2inch.Text = _s2Inch;
                GlobalData.F614_txt3inch.Text = _s3Inch;
                GlobalData.F614_txt4.Text = _s_4;
                GlobalData.F614_txt5.Text = _s_5;
                GlobalData.F614_optRoofType[_iRoofType].IsChecked = true;
                GlobalData.F614_chkIncludeDesign.IsChecked = _bIncludeDesign;
                GlobalData.F614_txtParapetElevation.Text = _sParapetElevation;
                GlobalData.F614_optParapet[_iParapet].IsChecked = true;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 3)
            {
                GlobalData.F615_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F615_txt1.Text = _s1;
                GlobalData.F615_txt2.Text = _s2;
                GlobalData.F615_txt3.Text = _s3;
                GlobalData.F615_txt2inch.Text = _s2Inch;
                GlobalData.F615_txt3inch.Text = _s3Inch;
                GlobalData.F615_txt4.Text = _s_4;
                GlobalData.F615_txt5.Text = _s_5;
                GlobalData.F615_optRoofType[_iRoofType].IsChecked = true;
                GlobalData.F615_chkIncludeDesign.IsChecked = _bIncludeDesign;
                GlobalData.F615_txtParapetElevation.Text = _sParapetElevation;
                GlobalData.F615_optParapet[_iParapet].IsChecked = true;
            }
        }

        /// <summary>
        /// Trims leading and trailing whitespace in place on the active figure's text fields, so
        /// that later parsing and range checks see the trimmed text. For example, " 30 " becomes
        /// "30". Radio buttons and the check box are not touched.
        /// </summary>
        private void RemoveSpaces()
        {
            if (GlobalData.iAP_FPC_SelectedIndex == 0)
            {
                GlobalData.F611_txtRoofAngle.Text = GlobalData.F611_txtRoofAngle.Text.Trim();
                GlobalData.F611_txt1.Text = GlobalData.F611_txt1.Text.Trim();
                GlobalData.F611_txt2.Text = GlobalData.F611_txt2.Text.Trim();
                GlobalData.F611_txt3.Text = GlobalData.F611_txt3.Text.Trim();
                GlobalData.F611_txt2inch.Text = GlobalData.F611_txt2inch.Text.Trim();
                GlobalData.F611_txt3inch.Text = GlobalData.F611_txt3inch.Text.Trim();
                GlobalData.F611_txt4.Text = GlobalData.F611_txt4.Text.Trim(); 
                GlobalData.F611_txt5.Text = GlobalData.F611_txt5.Text.Trim();   
                GlobalData.F611_txtParapetElevation.Text = GlobalData.F611_txtParapetElevation.Text.Trim();
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1)
            {
                GlobalData.F613_txtRoofAngle.Text = GlobalData.F613_txtRoofAngle.Text.Trim();
                GlobalData.F613_txt1.Text = GlobalData.F613_txt1.Text.Trim();
                GlobalData.F613_txt2.Text = GlobalData.F613_txt2.Text.Trim();
                GlobalData.F613_txt3.Text = GlobalData.F613_txt3.Text.Trim();
                GlobalData.F613_txt2inch.Text = GlobalData.F613_txt2inch.Text.Trim();
                GlobalData.F613_txt3inch.Text = GlobalData.F613_txt3inch.Text.Trim();
                GlobalData.F613_txt4.Text = GlobalData.F613_txt4.Text.Trim(); 
                GlobalData.F613_txt5.Text = GlobalData.F613_txt5.Text.Trim(); 
                GlobalData.F613_txtParapetElevation.Text = GlobalData.F613_txtParapetElevation.Text.Trim();
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2)
            {
                GlobalData.F614_txtRoofAngle.Text = GlobalData.F614_txtRoofAngle.Text.Trim();
                GlobalData.F614_txt1.Text = GlobalData.F614_txt1.Text.Trim();
                GlobalData.F614_txt2.Text = GlobalData.F614_txt2.Text.Trim();
                GlobalData.F614_txt3.Text = GlobalData.F614_txt3.Text.Trim();
                GlobalData.F614_txt2inch.Text = GlobalData.F614_txt2inch.Text.Trim();
                GlobalData.F614_txt3inch.Text = GlobalData.F614_txt3inch.Text.Trim();
                GlobalData.F614_txt4.Text = GlobalData.F614_txt4.Text.Trim();
                GlobalData.F614_txt5.Text = GlobalData.F614_txt5.Text.Trim();
                GlobalData.F614_txtParapetElevation.Text = GlobalData.F614_txtParapetElevation.Text.Trim();
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 3)
            {
                GlobalData.F615_txtRoofAngle.Text = GlobalData.F615_txtRoofAngle.Text.Trim();
                GlobalData.F615_txt1.Text = GlobalData.F615_txt1.Text.Trim();
                GlobalData.F615_txt2.Text = GlobalData.F615_txt2.Text.Trim();
                GlobalData.F615_txt3.Text = GlobalData.F615_txt3.Text.Trim();
                GlobalData.F615_txt2inch.Text = GlobalData.F615_txt2inch.Text.Trim();
                GlobalData.F615_txt3inch.Text = GlobalData.F615_txt3inch.Text.Trim();
                GlobalData.F615_txt4.Text = GlobalData.F615_txt4.Text.Trim(); 
                GlobalData.F615_txt5.Text = GlobalData.F615_txt5.Text.Trim(); 
                GlobalData.F615_txtParapetElevation.Text = GlobalData.F615_txtParapetElevation.Text.Trim();
            }
        }

        /// <summary>
        /// Enables the parapet elevation box only while the active figure's include design check
        /// box is ticked. Called on activation and on each click of the check box, so the two stay
        /// in step. The `bEnable` local keeps the value only inside this call.
        /// </summary>
        private void UpdateParapetElevation()
        {
            bool bEnable = false;
            if (GlobalData.iAP_FPC_SelectedIndex == 0)
            {
                bEnable = GlobalData.F611_chkIncludeDesign.IsChecked.Value;
                GlobalData.F611_txtParapetElevation.IsEnabled = bEnable;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1)
            {
                bEnable = GlobalData.F613_chkIncludeDesign.IsChecked.Value;
                GlobalData.F613_txtParapetElevation.IsEnabled = bEnable;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2)
            {
                bEnable = GlobalData.F614_chkIncludeDesign.IsChecked.Value;
                GlobalData.F614_txtParapetElevation.IsEnabled = bEnable;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 3)
            {
                bEnable = GlobalData.F615_chkIncludeDesign.IsChecked.Value;
                GlobalData.F615_txtParapetElevation.IsEnabled = bEnable;
            }
        }

        /// <summary>
        /// Trims the inputs, then checks them in a fixed order and stops at the first failure.
        /// Before throwing, it moves focus to the offending box, so after the message box the user
        /// lands on the field to fix. It either returns true or throws; it never returns false.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                //--- Removes unwanted spaces
                RemoveSpaces();

                //--- Validate Textbox "Roof Angle"
                if (string.IsNullOrEmpty(Fig611_txtRoofAngle.Text))
                {
                    Fig611_txtRoofAngle.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                Single fRoofAngle = 0.0f;
                // `Convert.ToSingle` throws `FormatException` for text such as "abc"; that
                // exception is not caught here, reaches the general handler in the OK click and is
                // shown with the generic error caption.
                fRoofAngle = System.Convert.ToSingle(Fig611_txtRoofAngle.Text);
                // Both ends are inclusive. For example, 45 passes and 45.5 fails with a range
                // error.
                if ((fRoofAngle < 0.0f) || (fRoofAngle > 45.0f))
                {
                    Fig611_txtRoofAngle.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                }


                //--- Validate Textbox "Parapet Elevation"
                try { Single.Parse(Fig611_txtParapetElevation.Text); }
                catch
                {
                    // Any parse failure, whether empty, non-numeric or out of `Single` range, is
                    // reported with the empty field message. The parapet value must be numeric
                    // even when its box is disabled.
                    Fig611_txtParapetElevation.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                }

                //--- Validate Textbox "1" under "Effective Wind Area"
                try { Single.Parse(Fig611_txt1.Text); }
                catch
                {
                    Fig611_txt1.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                }

                //--- Validate Textbox "2" under "Effective Wind Area"
                try { Single.Parse(Fig611_txt2.Text); }
                catch
                {
                    Fig611_txt2.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                }

                //--- Validate Textbox "3" under "Effective Wind Area"
                try { Single.Parse(Fig611_txt3.Text); }
                catch
                {
                    Fig611_txt3.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                }

                // The inch fields are checked only for the figure at index 2, the one where
                // SetDefaultData enables them.
                if (GlobalData.iAP_FPC_SelectedIndex == 2)
                {
                    //--- Validate Textbox "2" inch under "Effective Wind Area"
                    try { Single.Parse(Fig611_txt2inch.Text); }
                    catch
                    {
                        Fig611_txt2inch.Focus();
                        throw new Exception(Properties.Resources.msgEmptyField);
                    }


                    //--- Validate Textbox "3" inch under "Effective Wind Area"
                    try { Single.Parse(Fig611_txt3inch.Text); }
                    catch
                    {
                        Fig611_txt3inch.Focus();
                        throw new Exception(Properties.Resources.msgEmptyField);
                    }
                }

                //--- Validate Textbox "4" under "Effective Wind Area"
                try { Single.Parse(Fig611_txt4.Text); }
                catch
                {
                    Fig611_txt4.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                }

                //--- Validate Textbox "5" under "Effective Wind Area"
                try { Single.Parse(Fig611_txt5.Text); }
                catch
                {
                    Fig611_txt5.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                }

                //--- Validate Textbox "Parapet Elevation"
                Single fParapetElevation = Single.Parse(Fig611_txtParapetElevation.Text);
                // The 0 to 100 range is enforced only while include design is ticked. For example,
                // 150 is rejected when ticked but accepted when unticked, since it already parsed
                // above.
                if ((fParapetElevation < 0.0f) || (fParapetElevation > 100.0f))
                {
                    if (Fig611_chkIncludeDesign.IsChecked.Value == true)
                    {
                        Fig611_txtParapetElevation.Focus();
                        throw new RangeErrorCustomException("Parapet Elevation should be in between 0.000 to 100.000");
                    }
                }

                //--- Validate based on range given in "Range.xml"
                GlobalData.ValidateFields(this);
            }
            catch (Exception ex)
            {
                // Passes every failure up to the caller, whose catch blocks choose the message box
                // caption by exception type.
                throw ex;
            }
            return true;
        }

        #endregion

        #region #--- Events ---#


        //--- Validate roof angle textbox to accept only numeric values
        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            // Setting `Handled` to true swallows the typed text so it never reaches the box; the
            // helper's result decides acceptance for the roof angle input.
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }

        //--- Validate textboxes to accept only numeric values
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Same filtering as for the roof angle, but with the 3-digit helper, for the other
            // numeric boxes.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        //--- Hide the window instead of closing it
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps this instance alive, so the snapshot fields and control
            // state survive for the next showing. Every `Close()` call in this class ends up here
            // and only hides the window.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Activated also fires whenever the window regains focus. The `Tag` marker makes the
            // snapshot run once per showing, and clearing it stops later refocusing from
            // overwriting the snapshot with edited values.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                UpdateParapetElevation();
                this.Tag = "";
            }
        }

        //--- Save
        private void Fig611_btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--- Validate fields
                if (ValidateFields() == true)
                {
                    // Only runs once validation has passed, so the report image is refreshed from
                    // inputs that were accepted.
                    GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                    this.Close();
                }
            }
            catch (ErrorCustomException ex)
            {
                // The specific exception types must come before the general `Exception` handler.
                // Range failures get their own caption, while empty and format errors share
                // `capError1`.
                MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                // Catches parse failures, the plain exceptions thrown by ValidateFields and
                // anything raised by `GlobalData.ValidateFields`; the window stays open so the
                // user can correct the input.
                MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        //--- Reset to old data
        private void Fig611_btnCancle_Click(object sender, RoutedEventArgs e)
        {
            // The restore must run before Close, while the selected index still points at the
            // figure whose snapshot was taken.
            ResetData();
            this.Close();
        }

        //--- Enable/Disable options under "Parapet Wall"
        private void Fig611_chkIncludeDesign_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the parapet elevation box's enabled state tied to the check box on every
            // click.
            UpdateParapetElevation();
        }

        #endregion

        #region #--- Variables ---#

        /// <summary>
        /// String snapshot of the active figure's text boxes, filled by SetDefaultData and written
        /// back by ResetData; the empty defaults are used only if Cancel runs before any snapshot
        /// is taken.
        /// </summary>
        String _sRoofAngle = String.Empty;
        String _s1 = String.Empty;
        String _s2 = String.Empty;
        String _s3 = String.Empty;
        String _s2Inch = String.Empty;
        String _s3Inch = String.Empty;
        String _s_4 = String.Empty; 
        String _s_5 = String.Empty; 
        String _sParapetElevation = String.Empty; 

        #endregion

        #region #--- IDisposable Members ---#

        //------------------------------------------------------------------
        // Summary     : Implement IDisposable.
        //------------------------------------------------------------------
        public virtual void Dispose()
        {
            // `Close()` goes through Window_Closing, which cancels it, so disposing hides the
            // window rather than closing it; finalization is then suppressed for this object.
            if (this != null)   //--- dispose managed resource objects
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
    }

        #endregion

    }
}
