/*
 * Runs a dialog that edits f, h', d, a velocity pressure choice and Qiqz, whose controls live in
 * GlobalData rather than in this window, so other parts of the program read the same controls.
 * When the window is activated with Tag set to "SetDefaultData", it snapshots the current values
 * and sets which controls are enabled. Cancel restores that snapshot, and OK keeps the edits only
 * if ValidateFields passes. Closing is turned into hiding, so one instance is reused across
 * openings, and each opening needs the Tag set again to take a fresh snapshot.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.Properties;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Figure67.xaml
    /// </summary>
    public partial class Figure67 : Window, IDisposable
    {
        /// <summary>
        /// Snapshot of the shared control values, taken by SetDefaultData and written back by
        /// ResetData; _iVelocityPressure holds the index of the checked velocity pressure option.
        /// </summary>
        private string _sF = string.Empty;
        private string _sHd = string.Empty;
        private string _sD = string.Empty;
        private int _iVelocityPressure = 0;
        private string _sQiqz = string.Empty;

        public Figure67()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the user edits anything, since Cancel can only restore what was captured
        /// here; Window_Activated calls it once per opening.
        /// </summary>
        private void SetDefaultData()
        {
            _sF = GlobalData.F67_txtF.Text;
            _sHd = GlobalData.F67_txtHd.Text;
            _sD = GlobalData.F67_txtD.Text;
            _iVelocityPressure = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F67_optVelocityPressure);
            _sQiqz = GlobalData.F67_txtQiqz.Text;
        }

        /// <summary>
        /// Restores the text boxes and the velocity pressure choice captured by SetDefaultData,
        /// undoing any edits made since the window was opened.
        /// </summary>
        private void ResetData()
        {
            GlobalData.F67_txtF.Text = _sF;
            GlobalData.F67_txtHd.Text = _sHd;
            GlobalData.F67_txtD.Text = _sD;
            GlobalData.F67_optVelocityPressure[_iVelocityPressure].IsChecked = true;
            GlobalData.F67_txtQiqz.Text = _sQiqz;
        }

        /// <summary>
        /// Writes the trimmed text back into the shared controls, so whitespace-only input becomes
        /// empty and fails the empty-field checks, and the trimmed values are what the rest of the
        /// program later reads.
        /// </summary>
        private void RemoveSpaces()
        {
            GlobalData.F67_txtF.Text = GlobalData.F67_txtF.Text.Trim();
            GlobalData.F67_txtHd.Text = GlobalData.F67_txtHd.Text.Trim();
            GlobalData.F67_txtD.Text = GlobalData.F67_txtD.Text.Trim();
            GlobalData.F67_txtQiqz.Text = GlobalData.F67_txtQiqz.Text.Trim();
        }

        private void UpdateVelocityPressure()
        {
            // Option 0 disables the Qiqz box; ValidateFields skips Qiqz under the same condition.
            if (GlobalData.F67_optVelocityPressure[0].IsChecked.Value == true)
                GlobalData.F67_txtQiqz.IsEnabled = false;
            else
                GlobalData.F67_txtQiqz.IsEnabled = true;
        }

        /// <summary>
        /// This function updates the controls on Figure 6-7 window based on the enclosure classification
        /// </summary>
        private void UpdateEnclosureClassification()
        {
            // Reads option 1 of the enclosure classification group held in GlobalData; only then
            // can the user pick a velocity pressure option. Otherwise both options and the Qiqz
            // box are disabled, while their checked state and text are left as they were.
            if (GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked.Value == true)
            {
                GlobalData.F67_optVelocityPressure[0].IsEnabled = true;
                GlobalData.F67_optVelocityPressure[1].IsEnabled = true;
            }
            else
            {
                GlobalData.F67_optVelocityPressure[0].IsEnabled = false;
                GlobalData.F67_optVelocityPressure[1].IsEnabled = false;
                GlobalData.F67_txtQiqz.IsEnabled = false;
            }
        }

        /// <summary>
        /// Returns true or throws, stopping at the first failure in the order f, h', d, Qiqz, then
        /// the f / d ratio. A failing field is focused first; an empty field or a ratio problem
        /// throws ErrorCustomException, and an out-of-range number throws
        /// RangeErrorCustomException. Text that Convert.ToSingle cannot parse throws its own
        /// exception, which the OK handler shows as the empty-field message.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                float fTemp = 0;

                RemoveSpaces();
                //Validate Dimensions - f
                if (string.IsNullOrEmpty(GlobalData.F67_txtF.Text))
                {
                    GlobalData.F67_txtF.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.F67_txtF.Text);
                // Both bounds are inclusive, so 0 and 1000 are accepted.
                if (fTemp < 0.00f || fTemp > 1000.00f)
                {
                    GlobalData.F67_txtF.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 1000.00");
                }

                //Validate Dimensions - h'
                if (string.IsNullOrEmpty(GlobalData.F67_txtHd.Text))
                {
                    GlobalData.F67_txtHd.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.F67_txtHd.Text);
                if (fTemp < 0.00f || fTemp > 3000.00f)
                {
                    GlobalData.F67_txtHd.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 3000.00");
                }

                //Validate Dimensions - d
                if (string.IsNullOrEmpty(GlobalData.F67_txtD.Text))
                {
                    GlobalData.F67_txtD.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.F67_txtD.Text);
                // d = 0 passes this range check. Float division then gives Infinity, or NaN when f
                // is also 0. Infinity fails the 0.50 upper check; NaN fails the 0.05 lower check.
                if (fTemp < 0.00f || fTemp > 3000.00f)
                {
                    GlobalData.F67_txtD.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 3000.00");
                }

                //Validate Roof Type
                if (GlobalData.F67_optVelocityPressure[0].IsChecked.Value == false)
                {
                    if (string.IsNullOrEmpty(GlobalData.F67_txtQiqz.Text))
                    {
                        GlobalData.F67_txtQiqz.Focus();
                        throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    fTemp = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                    if (fTemp < 0.00f || fTemp > 3000.00f)
                    {
                        GlobalData.F67_txtQiqz.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 3000.00");
                    }
                }

                // The ratio is recomputed from the text, because fTemp by now holds the last field
                // checked. Example: f = 10 and d = 100 give 0.1 and pass both ratio checks; f = 3
                // and d = 100 give 0.03 and fail here. Ratio failures focus no box.
                fTemp = Convert.ToSingle(GlobalData.F67_txtF.Text) / Convert.ToSingle(GlobalData.F67_txtD.Text);
                if (!(fTemp >= .05f))
                {
                    throw new ErrorCustomException("f / d must be greater than .05.");
                }

                fTemp = Convert.ToSingle(GlobalData.F67_txtF.Text) / Convert.ToSingle(GlobalData.F67_txtD.Text);
                // Example: f = 60 and d = 100 give 0.6 and fail; exactly 0.50 passes because the
                // test is strictly greater than.
                if (fTemp > .50f)
                {
                    throw new ErrorCustomException("f / d must be less than 0.50.");
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Window Controls Events
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance and its shared controls
            // alive, so Close in the OK and Cancel handlers only hides the window, and the window
            // can be shown again.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The Tag is a one-shot request from whoever shows the window; clearing it stops later
            // activations, such as focus returning after an error message box, from retaking the
            // snapshot and losing the values Cancel should restore.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                UpdateVelocityPressure();
                // Runs after UpdateVelocityPressure so the enclosure rule wins: when enclosure
                // option 1 is not checked, Qiqz is disabled even if the velocity pressure choice
                // had just enabled it.
                UpdateEnclosureClassification();
                this.Tag = "";
            }
        }

        private void Fig67_btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ValidateFields never returns false, so the window stays open only through one of
                // the catches below.
                if (ValidateFields())
                    this.Close();
            }
            catch (ErrorCustomException ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException ex1)
            {
                MessageBox.Show(ex1.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex2)
            {
                // Any other exception, such as a format error from unparseable text, is reported
                // with the empty-field message.
                MessageBox.Show(Properties.Resources.msgEmptyField, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Fig67_btnCancle_Click(object sender, RoutedEventArgs e)
        {
            // Restore before closing, because closing only hides the window and the shared
            // controls would otherwise keep the discarded edits.
            ResetData();
            this.Close();
        }

        private void Fig67_optQi_Click(object sender, RoutedEventArgs e)
        {
            // Re-evaluates the Qiqz box each time a velocity pressure option is clicked.
            UpdateVelocityPressure();
        }

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Marking the event handled keeps the typed text out of the box, so input is blocked
            // whenever IsTextNumeric3Digits returns true.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }
        #endregion

        #region IDisposable
        public virtual void Dispose()
        {
            if (this != null) { this.Close(); GC.SuppressFinalize(this); }
        }
        #endregion

    }
}
