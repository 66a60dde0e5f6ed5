/*
 * Edits a roof angle, a roof type and a "note applies" checkbox whose controls are held in
 * WAnalysis.GlobalData rather than in this window. When the window is activated with Tag
 * "SetDefaultData", it copies the current values into private fields. Cancel writes that copy
 * back, redraws the report image and closes. OK runs ValidateFields and closes only if no
 * exception is thrown; otherwise it shows the message in a box. Closing is turned into hiding, so
 * the same instance keeps its state and can be shown again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Figure618.xaml
    /// </summary>
    public partial class Figure618 : Window, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// The values captured by SetDefaultData and written back by ResetData when the user
        /// cancels.
        /// </summary>
        string _sRoofAngle = string.Empty;
        int _iRoofType = 0;

        bool _bIsNoteApplies = false;

        #endregion

        #region Constructor and Other Functions

        public Figure618()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            this._sRoofAngle = WAnalysis.GlobalData.F618_txtRoofAngle.Text;
            // Roof type index 3 is the only value that enables the note checkbox here.
            this._iRoofType = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F618_optRoofType);

            // The checkbox state is captured only for index 3; for other types _bIsNoteApplies
            // keeps its earlier value, which starts as false.
            if (this._iRoofType == 3)
            {
                this._bIsNoteApplies = (bool)WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked;
                WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled = true;
            }
            else
            {
                WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled = false;
            }
        }

        private void ResetData()
        {
            WAnalysis.GlobalData.F618_txtRoofAngle.Text = this._sRoofAngle;
            // Selects the radio button at the saved index, so this depends on SetDefaultData
            // having taken the values first; otherwise the field defaults (empty text, index 0,
            // unchecked) are written.
            WAnalysis.GlobalData.F618_optRoofType[this._iRoofType].IsChecked = true;
            WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked = this._bIsNoteApplies;
        }

        private void RemoveSpaces()
        {
            WAnalysis.GlobalData.F618_txtRoofAngle.Text = WAnalysis.GlobalData.F618_txtRoofAngle.Text.Trim();
        }

        /// <summary>
        /// Returns true or throws; no path reaches the return with false. The checks run in order:
        /// trim, empty text, range, pitched or troughed minimum, then the Note 5 rules. Each throw
        /// leaves the rest unchecked, and the message comes from the first rule that fails.
        /// </summary>
        private bool ValidateFields()
        {
            bool blnRetVal = false;

            try
            {
                RemoveSpaces();

                // A lone decimal point is rejected here with the empty-field message, so it never
                // reaches the numeric conversion.
                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F618_txtRoofAngle.Text) || WAnalysis.GlobalData.F618_txtRoofAngle.Text.Equals("."))
                {
                    WAnalysis.GlobalData.F618_txtRoofAngle.Focus();
                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                float RoofAngle = 0;
                // Text that is not a number makes Convert.ToSingle throw a FormatException, which
                // reaches the OK handler's general catch.
                RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F618_txtRoofAngle.Text);

                // Both ends are inclusive: 45 passes and 45.5 fails.
                if (RoofAngle < 0 || RoofAngle > 45)
                {
                    WAnalysis.GlobalData.F618_txtRoofAngle.Focus();
                    throw new ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                }

                // For example, an angle of 6 fails with pitched or troughed checked but passes
                // with monoslope.
                if (Convert.ToSingle(WAnalysis.GlobalData.F618_txtRoofAngle.Text) < 7.5f)
                {
                    if (Fig618_optPitched.IsChecked == true || Fig618_optTroughed.IsChecked == true)
                    {
                        WAnalysis.GlobalData.F618_txtRoofAngle.Focus();
                        throw new ExceptionHandler.ErrorCustomException("Roof angle less than 7.5 degrees is not valid for pitched or troughed roofs.  Use the Monoslope option in this case.");
                    }
                }

                // The Note 5 rules apply only while the checkbox is enabled, that is, after roof
                // type index 3 or the free option was selected.
                if (WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled)
                {
                    if (WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true)
                    {
                        if (Convert.ToSingle(WAnalysis.GlobalData.F618_txtRoofAngle.Text) >= 5)
                        {
                            WAnalysis.GlobalData.F618_txtRoofAngle.Focus();
                            throw new ExceptionHandler.ErrorCustomException("Roof angle must be less than 5 degrees for Note 5 to apply.");
                        }

                        // The height-to-width ratio must lie within 0.05 to 0.25 inclusive: 0.1
                        // passes and 0.3 fails. Unlike the other failures, this one does not move
                        // focus to the angle field.
                        if (Convert.ToSingle(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / WAnalysis.GlobalData._GlobalReportAP.Width) < 0.05f ||
                            Convert.ToSingle(WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / WAnalysis.GlobalData._GlobalReportAP.Width) > 0.25f)
                        {
                            throw new ExceptionHandler.ErrorCustomException("Structure height \\ Structure width out of range for Note 5 to apply.  Valid range is 0.05 to 0.25");
                        }
                    }
                }

                blnRetVal = true;
            }
            catch (Exception AnyExp)
            {
                throw AnyExp;
            }

            return blnRetVal;
        }

        #endregion

        #region Event Handlers

        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true drops the typed character; IsTextNumeric2Digits decides
            // which input is refused.
            e.Handled = WAnalysis.GlobalData.IsTextNumeric2Digits(sender, e);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the close and hides the window instead, so Close calls in OK, Cancel and
            // Dispose only hide it.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The Tag works as a one-shot flag set by whoever opens the window. Activated also
            // fires when focus returns, for example after a message box closes. Clearing the flag
            // stops a later activation from taking a new copy over the user's edits.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                this.Tag = "";
            }
        }

        private void Fig618_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    Close();
                }
            }
            catch (WindAnalysis.ExceptionHandler.ErrorCustomException er)
            {
                MessageBox.Show(er.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (WindAnalysis.ExceptionHandler.RangeErrorCustomException er)
            {
                MessageBox.Show(er.Message, WindAnalysis.Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);

            }
        }

        private void Fig618_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the values first so the redrawn report image shows the restored state.
            ResetData();
            WAnalysis.GlobalData._GlobalReport.GetImage(WAnalysis.GlobalData.ImgReportViewer);
            Close();
        }

        private void Fig618_optFree_Checked(object sender, RoutedEventArgs e)
        {
            // Of the four roof options, only the free option enables the note checkbox.
            WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled = true;
        }

        private void Fig618_optTroughed_Checked(object sender, RoutedEventArgs e)
        {
            WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled = false;
        }

        private void Fig618_optPitched_Checked(object sender, RoutedEventArgs e)
        {
            WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled = false;
        }

        private void Fig618_optMonoslope_Checked(object sender, RoutedEventArgs e)
        {
            WAnalysis.GlobalData.F618_chkNoteApplies.IsEnabled = false;
        }

        private void GetImageOnOptionClick(object sender, RoutedEventArgs e)
        {
            // Redraws the report image after an option click so it shows the current selection.
            WAnalysis.GlobalData._GlobalReport.GetImage(WAnalysis.GlobalData.ImgReportViewer);
        }

        #endregion

        public virtual void Dispose()
        {
            if (this != null)
            {
                // Close is cancelled by Window_Closing, so this hides the window rather than
                // closing it.
                Close();
                GC.SuppressFinalize(this);
            }
        }
    }
}
