/*
 * Edits the ratio, diameter and member-type values held in shared controls on GlobalData, as a
 * dialog that is hidden instead of closed so it can be shown again. When the window is activated
 * with Tag set to "SetDefaultData", it takes a snapshot of the current values. Cancel writes that
 * snapshot back. OK trims and validates the fields and hides the window only if every check
 * passes. Validation failures are thrown as custom exceptions, which the OK handler turns into
 * message boxes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.WAnalysis;
using WindAnalysis.ExceptionHandler;

namespace WindAnalysis.GUI
{
    public partial class Figure621 : Window, IDisposable
    {
        /// <summary>
        /// Snapshot taken by SetDefaultData and written back by ResetData on Cancel; the int is the
        /// index of the selected member-type option.
        /// </summary>
        string _sRatio = string.Empty;
        string _sDiameter = string.Empty;
        int _iMemberType;

        public Figure621()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            _sRatio = GlobalData.F621_txttxtRatio.Text;
            _sDiameter = GlobalData.F621_txtDiameter.Text;
            _iMemberType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optMemberType);
            // Index 0 disables the diameter box and any other index enables it, the same rule the
            // two option handlers below apply.
            if (_iMemberType == 0)
            {
                GlobalData.F621_txtDiameter.IsEnabled = false;
            }
            else
            {
                GlobalData.F621_txtDiameter.IsEnabled = true;
            }            
        }

        private void ResetData()
        {
            GlobalData.F621_txttxtRatio.Text = _sRatio;
            GlobalData.F621_txtDiameter.Text = _sDiameter;
            GlobalData.F621_optMemberType[_iMemberType].IsChecked = true;

        }

        private void RemoveSpaces()
        {
            GlobalData.F621_txttxtRatio.Text = GlobalData.F621_txttxtRatio.Text.Trim();
            GlobalData.F621_txtDiameter.Text = GlobalData.F621_txtDiameter.Text.Trim();
        }

        /// <summary>
        /// A true result from the helper marks the text input handled, which keeps the typed
        /// characters out of the box.
        /// </summary>
        private void NumericOnly(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        private bool ValidateFields()
        {
            try
            {
                RemoveSpaces();

                // A lone "." counts as empty because it cannot be converted to a number.
                if (string.IsNullOrEmpty(GlobalData.F621_txttxtRatio.Text) || GlobalData.F621_txttxtRatio.Text.Equals("."))
                {
                    GlobalData.F621_txttxtRatio.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if (string.IsNullOrEmpty(GlobalData.F621_txtDiameter.Text) || GlobalData.F621_txtDiameter.Text.Equals("."))
                {
                    GlobalData.F621_txtDiameter.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                // Only the range check depends on IsEnabled; the emptiness check above applies
                // either way. Bounds are inclusive, so 0.1 and 30 pass, while 0.05 focuses the box
                // and throws a range error.
                if (GlobalData.F621_txtDiameter.IsEnabled == true)
                {
                    float Data = Convert.ToSingle(GlobalData.F621_txtDiameter.Text);
                    if (Data < 0.1f || Data > 30d)
                    {
                        GlobalData.F621_txtDiameter.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.100 to 30.000");
                    }
                }

                // Further checks are handed to GlobalData.ValidateFields with this window, and
                // anything it throws reaches the OK handler.
                GlobalData.ValidateFields(this);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance and its controls alive, so each
            // Close call in this class, including the one in Dispose, only hides the window.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Clearing Tag after taking the snapshot stops later activations, such as returning
            // from an error message box, from overwriting the snapshot with edited values.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                this.Tag = "";
            }
        }

        private void Fig621_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // On any exception the window stays open. Range errors get the range caption, and
                // other failures, such as text that Convert.ToSingle rejects, get the general
                // error caption.
                if (ValidateFields() == true)
                {
                    this.Close();
                }
            }
            catch (ErrorCustomException exCE)
            {
                MessageBox.Show(exCE.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException exCERange)
            {
                MessageBox.Show(exCERange.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Fig621_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the snapshot before hiding, which discards edits made since activation.
            ResetData();
            this.Close();
        }

        private void Fig621_optFlat_Checked(object sender, RoutedEventArgs e)
        {
            GlobalData.F621_txtDiameter.IsEnabled = false;
        }

        private void Fig621_optRounder_Checked(object sender, RoutedEventArgs e)
        {
            GlobalData.F621_txtDiameter.IsEnabled = true;
        }

        public virtual void Dispose()
        {
            if (this != null)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
        }
    }
}
