/*
 * Edits the rise-to-span ratio, leeward wall, Hl, area and Qiqz values, plus the condition and
 * velocity-pressure options, all held in shared controls on GlobalData. When the window is
 * activated with Tag set to "SetDefaultData", it takes a snapshot of those values and applies two
 * enable rules. Cancel restores the snapshot. OK trims each field and checks it for emptiness and
 * range before hiding the window. The enable rules are: the first velocity-pressure option
 * disables the Qiqz box, and an enclosure classification other than option 1 disables both
 * velocity-pressure options and the Qiqz box.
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
    public partial class Figure68 : Window, IDisposable
    {
        /// <summary>
        /// Snapshot of the shared controls for Cancel; the two ints are the selected-option indexes
        /// of the condition and velocity-pressure groups.
        /// </summary>
        string _sRiseSpanRatio = string.Empty;
        string _sLeewardWall = string.Empty;
        string _sHl = string.Empty;
        string _sArea = string.Empty;
        string _sQiqz = string.Empty;
        int _iCondition;
        int _iVelocityPressure;

        public Figure68()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            _sRiseSpanRatio = GlobalData.F68_txtRiseSpanRatio.Text;
            _iCondition = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optCondition);
            _sLeewardWall = GlobalData.F68_txtLeewardWall.Text;
            _sHl = GlobalData.F68_txtHl.Text;
            _sArea = GlobalData.F68_txtArea.Text;
            _iVelocityPressure = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F68_optVelocityPressure);
            _sQiqz = GlobalData.F68_txtQiqz.Text;
        }

        /// <summary>
        /// Writes the snapshot back and re-checks the saved option in each group; the Qiqz enabled
        /// state is not recalculated here.
        /// </summary>
        private void ResetData()
        {
            GlobalData.F68_txtRiseSpanRatio.Text = _sRiseSpanRatio;
            GlobalData.F68_optCondition[_iCondition].IsChecked = true;
            GlobalData.F68_txtLeewardWall.Text = _sLeewardWall;
            GlobalData.F68_txtHl.Text = _sHl;
            GlobalData.F68_txtArea.Text = _sArea;
            GlobalData.F68_optVelocityPressure[_iVelocityPressure].IsChecked = true;
            GlobalData.F68_txtQiqz.Text = _sQiqz;
        }

        private void RemoveSpaces()
        {
            GlobalData.F68_txtRiseSpanRatio.Text = GlobalData.F68_txtRiseSpanRatio.Text.Trim();
            GlobalData.F68_txtLeewardWall.Text = GlobalData.F68_txtLeewardWall.Text.Trim();
            GlobalData.F68_txtHl.Text = GlobalData.F68_txtHl.Text.Trim();
            GlobalData.F68_txtArea.Text = GlobalData.F68_txtArea.Text.Trim();
            GlobalData.F68_txtQiqz.Text = GlobalData.F68_txtQiqz.Text.Trim();
        }
        /// <summary>
        /// Qiqz is editable only while the first velocity-pressure option is unchecked, which is
        /// the same condition under which ValidateFields checks it.
        /// </summary>
        private void UpdateVelocityPressure()
        {
            if (GlobalData.F68_optVelocityPressure[0].IsChecked.Value)
            {
                GlobalData.F68_txtQiqz.IsEnabled = false;
            }
            else
            {
                GlobalData.F68_txtQiqz.IsEnabled = true;
            }
        }
        /// <summary>
        /// Reads the enclosure classification from another shared option group. When option 1 is
        /// checked, both velocity-pressure options become selectable and the Qiqz box keeps the
        /// state UpdateVelocityPressure gave it; otherwise both options and Qiqz are disabled.
        /// </summary>
        private void UpdateEnclosureClassification()
        {
            if (GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked.Value)
            {
                GlobalData.F68_optVelocityPressure[0].IsEnabled = true;
                GlobalData.F68_optVelocityPressure[1].IsEnabled = true;
            }
            else
            {
                GlobalData.F68_optVelocityPressure[0].IsEnabled = false;
                GlobalData.F68_optVelocityPressure[1].IsEnabled = false;

                GlobalData.F68_txtQiqz.IsEnabled = false;
            }
        }
        private bool ValidateFields()
        {
            float Data;
            bool bResult;
            try
            {
                RemoveSpaces();
                Data = 0.0f;
                // Fields are checked top to bottom, and the first failure focuses its box and
                // throws, so each OK click reports only one problem. Bounds are inclusive: a ratio
                // of 0.6 passes, while 0.61 focuses the ratio box and throws a range error.
                if (string.IsNullOrEmpty(GlobalData.F68_txtRiseSpanRatio.Text))
                {
                    GlobalData.F68_txtRiseSpanRatio.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                Data = Convert.ToSingle(GlobalData.F68_txtRiseSpanRatio.Text);
                if (Data < 0f || Data > 0.6f)
                {
                    GlobalData.F68_txtRiseSpanRatio.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 0.60");
                }

                if (string.IsNullOrEmpty(GlobalData.F68_txtLeewardWall.Text))
                {
                    GlobalData.F68_txtLeewardWall.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                Data = Convert.ToSingle(GlobalData.F68_txtLeewardWall.Text);
                if (Data < 0f || Data > 1000f)
                {
                    GlobalData.F68_txtLeewardWall.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 1000.00");
                }

                if (string.IsNullOrEmpty(GlobalData.F68_txtHl.Text))
                {
                    GlobalData.F68_txtHl.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                Data = Convert.ToSingle(GlobalData.F68_txtHl.Text);
                if (Data < 0f || Data > 1000f)
                {
                    GlobalData.F68_txtHl.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 1000.00");
                }

                if (string.IsNullOrEmpty(GlobalData.F68_txtArea.Text))
                {
                    GlobalData.F68_txtArea.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                Data = Convert.ToSingle(GlobalData.F68_txtArea.Text);
                if (Data < 0f || Data > 10000f)
                {
                    GlobalData.F68_txtArea.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 10000.00");
                }

                // Qiqz is checked only when the first velocity-pressure option is not selected,
                // with an inclusive range of 0 to 3000.
                if (GlobalData.F68_optVelocityPressure[0].IsChecked.Value == false)
                {
                    if (string.IsNullOrEmpty(GlobalData.F68_txtQiqz.Text))
                    {
                        GlobalData.F68_txtQiqz.Focus();
                        throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    Data = Convert.ToSingle(GlobalData.F68_txtQiqz.Text);
                    if (Data < 0f || Data > 3000f)
                    {
                        GlobalData.F68_txtQiqz.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 3000.00");
                    }
                }

                // Reached only when every check passed; failures leave through the rethrow, so the
                // method never returns false.
                bResult = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bResult;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Order matters: UpdateEnclosureClassification runs after UpdateVelocityPressure, so
            // when the classification disables velocity pressure, its disabling of Qiqz is not
            // undone. Clearing Tag keeps later activations from taking the snapshot again.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                UpdateVelocityPressure();
                UpdateEnclosureClassification();
                this.Tag = "";
            }
        }

        private void Fig68_btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Custom validation errors show their own message. Any other exception, such as a lone
            // "." that Convert.ToSingle cannot parse, is reported with the empty-field message. In
            // every failure case the window stays open.
            try
            {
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
            catch
            {
                MessageBox.Show(Properties.Resources.msgEmptyField, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void Fig68_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the snapshot before hiding; Window_Closing cancels the Close.
            ResetData();
            this.Close();
        }
        /// <summary>
        /// Re-applies the Qiqz enable rule when the option wired to this handler is clicked.
        /// </summary>
        private void Fig68_optQi_Click(object sender, RoutedEventArgs e)
        {
            UpdateVelocityPressure();
        }
        /// <summary>
        /// A true result from the helper marks the text input handled, which blocks the typed
        /// characters.
        /// </summary>
        private void NumericOnly(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// Close goes through Window_Closing, so this hides the window rather than closing it.
        /// </summary>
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
