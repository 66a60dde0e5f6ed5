/*
 * A modal dialog for editing a roof angle, a flag that includes combined net pressure, and a
 * parapet elevation. The text boxes and check box it edits are held in GlobalData, not in this
 * class. When the window is activated with Tag set to "SetDefaultData", it saves a snapshot of
 * those values. Cancel writes the snapshot back, while OK only closes once the values pass
 * validation. Closing always hides the window instead of destroying it, so the same instance and
 * its GlobalData controls can be shown again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.WAnalysis;
using WindAnalysis.ExceptionHandler;

namespace WindAnalysis.GUI
    {
    /// <summary>
    /// Interaction logic for Fig610.xaml
    /// </summary>
    public partial class Fig610 : Window, IDisposable
    {
        #region "Declarations"
        /// <summary>
        /// Snapshot of the GlobalData control values taken in SetDefaultData; ResetData copies
        /// these back when the user cancels.
        /// </summary>
        String _sRoofAngle = String.Empty;
        bool _bIncludeCombinedNetPressure;
        String _sParapetElevation = String.Empty;
        #endregion

        #region "Constructor"
        public Fig610()
            {
            InitializeComponent();
            }
        #endregion

        #region "PrivateMethods"
        /// <summary>
        /// Sets the data to the fields
        /// </summary>
        private void SetDefaultData()
            {
            _sRoofAngle = GlobalData.F610_txtRoofAngle.Text;
            // IsChecked is a nullable bool; the cast assumes the check box is not in its
            // indeterminate (null) state.
            _bIncludeCombinedNetPressure = (bool)GlobalData.F610_chkIncludeCombinedNetPressure.IsChecked;
            _sParapetElevation = GlobalData.F610_txtParapetElevation.Text;
            }
        /// <summary>
        /// Resets the values in the dialog
        /// </summary>
        private void ResetData()
            {
            // Restores the saved values even if the user has typed over them, so Cancel leaves
            // GlobalData as it was before the dialog was activated.
            GlobalData.F610_txtRoofAngle.Text = _sRoofAngle;
            GlobalData.F610_chkIncludeCombinedNetPressure.IsChecked = _bIncludeCombinedNetPressure;
            GlobalData.F610_txtParapetElevation.Text = _sParapetElevation;
            }
        /// <summary>
        /// Remove spaces for all fields
        /// </summary>
        private void RemoveSpaces()
            {
            // Trimmed in place so the empty check and Convert.ToSingle in ValidateFields see the
            // value without surrounding spaces.
            GlobalData.F610_txtRoofAngle.Text = GlobalData.F610_txtRoofAngle.Text.Trim();
            GlobalData.F610_txtParapetElevation.Text = GlobalData.F610_txtParapetElevation.Text.Trim();
            }

        /// <summary>
        /// Enables the parapet elevation box only while the combined net pressure box is checked;
        /// it runs on activation and on every click of the check box.
        /// </summary>
        private void UpdateParapetElevation()
            {
            if ((bool)GlobalData.F610_chkIncludeCombinedNetPressure.IsChecked)
                {
                GlobalData.F610_txtParapetElevation.IsEnabled = true;
                }
            else
                {
                GlobalData.F610_txtParapetElevation.IsEnabled = false;
                }
            }
        /// <summary>
        /// Performs validation for fields
        /// </summary>
        /// <returns>True if validation successful; False; throws exception</returns>
        private bool ValidateFields()
            {
            try
                {
                // Must run first: a value of only spaces becomes empty here and is then caught by
                // the empty check below.
                RemoveSpaces();

                //Check for empty
                if (string.IsNullOrEmpty(GlobalData.F610_txtRoofAngle.Text))
                    {
                    GlobalData.F610_txtRoofAngle.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                    }

                //Check for range
                float fRoofAngle = 0;

                // Parsed with the current culture; a non-numeric value throws here, and the OK
                // handler's catch-all reports it with the empty-field message.
                fRoofAngle = Convert.ToSingle(GlobalData.F610_txtRoofAngle.Text);

                // Inclusive range 0 to 90: for example, "45.5" passes, while "95" or "-1" moves
                // focus to the box and raises a range error.
                if (fRoofAngle< 0 || fRoofAngle > 90.00)
                    {
                    GlobalData.F610_txtRoofAngle.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 90.00");
                    }


                float sParapetElevation = 0;

                // This box is parsed and range-checked whether or not it is enabled. An empty or
                // non-numeric value throws a conversion exception before the range test.
                sParapetElevation = Convert.ToSingle(GlobalData.F610_txtParapetElevation.Text);

                // Inclusive range 0 to 100: "100" passes and "120" fails with a range error.
                if (sParapetElevation < 0 || sParapetElevation > 100)
                    {
                    GlobalData.F610_txtParapetElevation.Focus();
                    throw new RangeErrorCustomException("Parapet Elevation should be in between 0.000 to 100.000");
                    }


                //Check if value is numeric
                try
                    {
                    Convert.ToSingle(GlobalData.F610_txtParapetElevation.Text);
                    }
                catch
                    {
                    GlobalData.F610_txtParapetElevation.Focus();
                    throw new Exception(Properties.Resources.msgEmptyField);
                    }
                // Callers get true or an exception, never false; errors are signalled only by
                // throwing.
                return true;
                }
            catch (Exception ex)
                {
                throw ex;
                }
            }
        #endregion
        #region "Events"
        private void NumericOnly(object sender, System.Windows.Input.TextCompositionEventArgs e)
            {
            // When the shared helper returns true, the text input is marked handled, so the box
            // does not take the typed characters.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
            }

        private void NumericOnlySlider(object sender, System.Windows.Input.TextCompositionEventArgs e)
            {
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
            }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
            //Hide instead of throwing dispose exception
            e.Cancel = true;
            // Cancelling the close and hiding instead keeps the window reusable; Dispose and the
            // OK and Cancel buttons all end up here.
            Visibility = Visibility.Hidden;
            }

        private void Window_Activated(object sender, EventArgs e)
            {
            //Manually invoke initialize so that everytime focus is set on GUI,
            //Data gets refetched
            if (Convert.ToString(Tag) == "SetDefaultData")
                {
                SetDefaultData();
                UpdateParapetElevation();
                Tag = "";
                }
            }

        private void Fig610_btnOk_Click(object sender, RoutedEventArgs e)
            {
            try
                {
                // Each exception type maps to its own message box caption; any other failure, such
                // as a conversion error, falls to the last catch and shows the empty-field
                // message.
                if (ValidateFields())
                    Close();
                }
            catch (ErrorCustomException ex)
                {
                MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            catch (RangeErrorCustomException ex)
                {
                MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            catch
                {
                MessageBox.Show(Properties.Resources.msgEmptyField, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

        private void Fig610_btnCancel_Click(object sender, RoutedEventArgs e)
            {
            // Values are restored before Close, which only hides the window.
            ResetData();
            Close();
            }

        private void Fig610_chkIncludeCombinedNetPressure_Click(object sender, RoutedEventArgs e)
            {
            UpdateParapetElevation();
            }

        #endregion

        public virtual void Dispose()
            {
            // Close goes through Window_Closing, so the window is hidden rather than destroyed.
            if (this != null) { this.Close(); GC.SuppressFinalize(this); }
            }
        }
    }
