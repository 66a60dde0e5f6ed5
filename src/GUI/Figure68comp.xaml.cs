/*
 * Edits text boxes and radio-button groups that live on the shared WAnalysis.GlobalData object
 * rather than on this window. When the window is activated with the "SetDefaultData" tag, it saves
 * their values into private fields, and Cancel writes that saved copy back. OK trims and checks
 * the fields, runs the shared range check, then refreshes the report image before closing.
 * Window_Closing cancels the close and hides the window, so one instance and its saved values are
 * reused each time it is shown. The qi/qz choice and its text box are enabled only when the
 * enclosure classification group selects index 1.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls; 
using WindAnalysis.ExceptionHandler;

namespace WindAnalysis.GUI
{
    public partial class Figure68comp : IDisposable
    {
        #region --ATTRIBUTES--
        /// <summary>
        /// Saved copy of the shared controls taken by SetDefaultData; ResetData writes it back, so
        /// these fields must be filled before Cancel can be used.
        /// </summary>
        private int _iCondition;
        private int _iVelocityPressure;      
        private string _sRiseSpanRatio = string.Empty;
        private string _sQiqz = string.Empty; 
        private string _sRoofAngle = string.Empty;
        private string _s1 = string.Empty;
        private string _s2 = string.Empty;
        private string _s3 = string.Empty;
        #endregion

        #region --EVENTS--
        public Figure68comp()
        {
            InitializeComponent();
        }
        #endregion

        #region --FUNCTIONS--
        /// <summary>
        /// Saves the current control values, then locks or unlocks the velocity-pressure options
        /// from the enclosure classification chosen on the other form.
        /// </summary>
        private void SetDefaultData()
        {
            _sRiseSpanRatio = WAnalysis.GlobalData.F68Comp_txtRiseSpanRatio.Text;
            _iCondition = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F68Comp_optCondition);
            _iVelocityPressure = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.F68Comp_optVelocityPressure);
            _sQiqz = WAnalysis.GlobalData.F68Comp_txtQiqz.Text;
            _sRoofAngle = WAnalysis.GlobalData.F68Comp_txtRoofAngle.Text;
            _s1 = WAnalysis.GlobalData.F68Comp_txt1.Text;
            _s2 = WAnalysis.GlobalData.F68Comp_txt2.Text;
            _s3 = WAnalysis.GlobalData.F68Comp_txt3.Text;

            // Only index 1 unlocks the qh/qz choice; any other index forces qh and disables both
            // options and the qi/qz box.
            int _iCharEnclosureClassification = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);

            if (_iCharEnclosureClassification == 1)
            {
                WAnalysis.GlobalData.F68Comp_optVelocityPressure[0].IsEnabled = true;
                WAnalysis.GlobalData.F68Comp_optVelocityPressure[1].IsEnabled = true;
                WAnalysis.GlobalData.F68Comp_txtQiqz.IsEnabled = true;
            }
            else
            {
                // Checking qi = qh here happens after _iVelocityPressure was captured, so the
                // snapshot is updated to match and Cancel keeps the forced selection.
                WAnalysis.GlobalData.F68Comp_optVelocityPressure[0].IsChecked = true;
                _iVelocityPressure = 0;
                WAnalysis.GlobalData.F68Comp_optVelocityPressure[0].IsEnabled = false;
                WAnalysis.GlobalData.F68Comp_optVelocityPressure[1].IsEnabled = false;
                WAnalysis.GlobalData.F68Comp_txtQiqz.IsEnabled = false;
            }

        }

        /// <summary>
        /// The qi/qz box is enabled only when both conditions hold. For example, with enclosure
        /// index 0 and qz checked it stays disabled.
        /// </summary>
        private void UpdateVelocityPressure()
        {
            //0 = Qh
            //1 = Qz
            int _iCharEnclosureClassification = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification);

            if (WAnalysis.GlobalData.F68Comp_optVelocityPressure[1].IsChecked == true && _iCharEnclosureClassification == 1)
            {
                WAnalysis.GlobalData.F68Comp_txtQiqz.IsEnabled = true;
            }
            else
            {
                WAnalysis.GlobalData.F68Comp_txtQiqz.IsEnabled = false;
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, after giving that
        /// field focus. The type of the exception it throws decides which caption the OK handler
        /// shows.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Trimming runs first, so a field of only spaces, such as "  ", becomes "" and
                // fails the empty check below.
                RemoveSpaces();
                #region -- VALIDATE RISE TO SPAN RATIO--
                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F68Comp_txtRiseSpanRatio.Text))
                {
                    WAnalysis.GlobalData.F68Comp_txtRiseSpanRatio.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                #endregion


                #region --VALIDATE ROOF ANGLE--
                float _value = 0;
                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F68Comp_txtRoofAngle.Text))
                {
                    WAnalysis.GlobalData.F68Comp_txtRoofAngle.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                #endregion

                #region -- VALIDATE QiQz --
                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F68Comp_txtQiqz.Text))
                {
                    WAnalysis.GlobalData.F68Comp_txtQiqz.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                // The roof angle is parsed here, after all three emptiness checks above.
                // Non-numeric text makes Convert.ToSingle throw a FormatException, which reaches
                // the OK handler's bare catch.
                _value = Convert.ToSingle(WAnalysis.GlobalData.F68Comp_txtRoofAngle.Text);
                // Both ends are inclusive: 45 passes and 45.5 fails.
                if (_value < 0 || _value > 45)
                {
                    WAnalysis.GlobalData.F68Comp_txtRoofAngle.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                }
                #endregion

                #region --VALIDATE EFFECTIVE AREA FIELDS--
                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F68Comp_txt1.Text))
                {
                    WAnalysis.GlobalData.F68Comp_txt1.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F68Comp_txt2.Text))
                {
                    WAnalysis.GlobalData.F68Comp_txt2.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (string.IsNullOrEmpty(WAnalysis.GlobalData.F68Comp_txt3.Text))
                {
                    WAnalysis.GlobalData.F68Comp_txt3.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                // A parse failure is rethrown as a plain Exception, so the OK handler reports it
                // under its bare catch with the empty-field message, after focus has moved to the
                // bad box.
                try { _value = Convert.ToSingle(WAnalysis.GlobalData.F68Comp_txt1.Text); }
                catch { WAnalysis.GlobalData.F68Comp_txt1.Focus(); throw new Exception(Properties.Resources.msgEmptyField); }
                try { _value = Convert.ToSingle(WAnalysis.GlobalData.F68Comp_txt2.Text); }
                catch { WAnalysis.GlobalData.F68Comp_txt2.Focus(); throw new Exception(Properties.Resources.msgEmptyField); }
                try { _value = Convert.ToSingle(WAnalysis.GlobalData.F68Comp_txt3.Text); }
                catch { WAnalysis.GlobalData.F68Comp_txt3.Focus(); throw new Exception(Properties.Resources.msgEmptyField); }

                #endregion


                #region --FINAL RANGE VALIDATION--
                // Runs last, so the shared check sees trimmed, non-empty text that parses as a
                // number in the three effective-area boxes.
                WAnalysis.GlobalData.ValidateFields(this);
                #endregion


                return true;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Restores every control from the saved copy, including the radio groups, whose saved
        /// indices pick which button to check.
        /// </summary>
        private void ResetData()
        {
            WAnalysis.GlobalData.F68Comp_txtRiseSpanRatio.Text = _sRiseSpanRatio;
            WAnalysis.GlobalData.F68Comp_optCondition[_iCondition].IsChecked = true;
            WAnalysis.GlobalData.F68Comp_optVelocityPressure[_iVelocityPressure].IsChecked = true;
            WAnalysis.GlobalData.F68Comp_txtQiqz.Text = _sQiqz;
            WAnalysis.GlobalData.F68Comp_txtRoofAngle.Text = _sRoofAngle;
            WAnalysis.GlobalData.F68Comp_txt1.Text = _s1;
            WAnalysis.GlobalData.F68Comp_txt2.Text = _s2;
            WAnalysis.GlobalData.F68Comp_txt3.Text = _s3;

        }

        private void RemoveSpaces()
        {
            WAnalysis.GlobalData.F68Comp_txtRiseSpanRatio.Text = WAnalysis.GlobalData.F68Comp_txtRiseSpanRatio.Text.Trim();
            WAnalysis.GlobalData.F68Comp_txtQiqz.Text = WAnalysis.GlobalData.F68Comp_txtQiqz.Text.Trim();
            WAnalysis.GlobalData.F68Comp_txtRoofAngle.Text = WAnalysis.GlobalData.F68Comp_txtRoofAngle.Text.Trim();
            WAnalysis.GlobalData.F68Comp_txt1.Text = WAnalysis.GlobalData.F68Comp_txt1.Text.Trim();
            WAnalysis.GlobalData.F68Comp_txt2.Text = WAnalysis.GlobalData.F68Comp_txt2.Text.Trim();
            WAnalysis.GlobalData.F68Comp_txt3.Text = WAnalysis.GlobalData.F68Comp_txt3.Text.Trim();
        }
        #endregion

        #region --INPUT VALIDATE--
        /// <summary>
        /// Setting Handled to true stops the typed text from reaching the box, so the helper's
        /// result decides whether each keystroke is accepted.
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = WAnalysis.GlobalData.IsTextNumeric3Digits(sender, e);
        }

        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            e.Handled = WAnalysis.GlobalData.IsTextNumeric2Digits(sender, e);
        }
        #endregion

        #region --EVENTS--
        /// <summary>
        /// Cancelling the close and hiding the window keeps the instance alive, so Close() calls
        /// elsewhere in this class only hide it.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Activated also fires when focus returns from a message box. Clearing Tag means the
        /// values are saved only once per opening, so later activations do not overwrite them with
        /// unconfirmed edits.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Convert.ToString(Tag) == "SetDefaultData")
            {
                SetDefaultData();
                UpdateVelocityPressure();
                Tag = "";
            }
        }

        #endregion

        #region --CONTROLS--
        /// <summary>
        /// The report image is refreshed only after every check passes; on a failure the window
        /// stays open with focus on the failing field.
        /// </summary>
        private void Fig68comp_btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    WAnalysis.GlobalData._GlobalReport.GetImage(WAnalysis.GlobalData.ImgReportViewer);
                    Close();
                }
            }
            catch (ErrorCustomException ex1) { MessageBox.Show(ex1.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error); }
            catch (RangeErrorCustomException rng) { MessageBox.Show(rng.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error); }
            catch { MessageBox.Show(Properties.Resources.msgEmptyField, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error); }
        }

        /// <summary>
        /// Restores the saved values before hiding, so edits made while the window was open are
        /// discarded.
        /// </summary>
        private void Fig68comp_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ResetData();
            Close();
        }

        /// <summary>
        /// Lets radio-button events share the same enable logic as activation.
        /// </summary>
        private void UpdateVelocityPressure(object sender, RoutedEventArgs e)
        {
            UpdateVelocityPressure();
        }
        #endregion

        #region --DISPOSER--
        /// <summary>
        /// Close() goes through Window_Closing and hides the window rather than closing it.
        /// </summary>
        public virtual void Dispose()
        {
            if (this != null)
            {
                Close();
                GC.SuppressFinalize(this);
            }
        }
        #endregion
    }
}
