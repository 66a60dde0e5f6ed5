/*
 * Runs a dialog for five zone values whose text boxes live in GlobalData, so other parts of the
 * program read the same controls. Activation with Tag set to "SetDefaultData" snapshots the five
 * texts once. Cancel writes that snapshot back, while OK trims and validates every zone and keeps
 * the edits only if all of them pass. Closing is turned into hiding, so one instance is reused and
 * each new opening needs the Tag set again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.Properties;
using WindAnalysis.WAnalysis;

namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for WindAreas.xaml
    /// </summary>
    public partial class WindAreas : Window, IDisposable
    {
        /// <summary>
        /// Zone texts captured by SetDefaultData so that ResetData can undo edits made after the
        /// window opened.
        /// </summary>
        private string _sZone1 = string.Empty;
        private string _sZone2 = string.Empty;
        private string _sZone3 = string.Empty;
        private string _sZone4 = string.Empty;
        private string _sZone5 = string.Empty;

        public WindAreas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before editing starts; Window_Activated calls it only when the opener has set
        /// the Tag.
        /// </summary>
        private void SetDefaultData()
        {
            _sZone1 = GlobalData.WArea_txtZone1.Text;
            _sZone2 = GlobalData.WArea_txtZone2.Text;
            _sZone3 = GlobalData.WArea_txtZone3.Text;
            _sZone4 = GlobalData.WArea_txtZone4.Text;
            _sZone5 = GlobalData.WArea_txtZone5.Text;
        }

        private void ResetData()
        {
            GlobalData.WArea_txtZone1.Text = _sZone1;
            GlobalData.WArea_txtZone2.Text = _sZone2;
            GlobalData.WArea_txtZone3.Text = _sZone3;
            GlobalData.WArea_txtZone4.Text = _sZone4;
            GlobalData.WArea_txtZone5.Text = _sZone5;
        }

        /// <summary>
        /// Writes the trimmed text back into the shared controls, so whitespace-only input becomes
        /// empty and fails the empty-field check, and later readers see the trimmed values.
        /// </summary>
        private void RemoveSpaces()
        {
            GlobalData.WArea_txtZone1.Text = GlobalData.WArea_txtZone1.Text.Trim();
            GlobalData.WArea_txtZone2.Text = GlobalData.WArea_txtZone2.Text.Trim();
            GlobalData.WArea_txtZone3.Text = GlobalData.WArea_txtZone3.Text.Trim();
            GlobalData.WArea_txtZone4.Text = GlobalData.WArea_txtZone4.Text.Trim();
            GlobalData.WArea_txtZone5.Text = GlobalData.WArea_txtZone5.Text.Trim();
        }

        /// <summary>
        /// Returns true or throws, stopping at the first bad zone and focusing its box. Zones 1 to
        /// 3 accept 10 to 100 and zones 4 and 5 accept 10 to 500, with both bounds inclusive; for
        /// example, 250 passes for zone 4 but fails for zone 1, and 5 fails for every zone.
        /// Unparseable text makes Convert.ToSingle throw, and the OK handler shows that as the
        /// empty-field message.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                float fTemp = 0;

                RemoveSpaces();
                if (string.IsNullOrEmpty(GlobalData.WArea_txtZone1.Text))
                {
                    GlobalData.WArea_txtZone1.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.WArea_txtZone1.Text);
                // The float is widened to double for these comparisons, so 10.00 and 100.00
                // themselves are accepted.
                if (fTemp < 10.00 || fTemp > 100.00)
                {
                    GlobalData.WArea_txtZone1.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 10.000 to 100.00");
                }

                if (string.IsNullOrEmpty(GlobalData.WArea_txtZone2.Text))
                {
                    GlobalData.WArea_txtZone2.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.WArea_txtZone2.Text);
                if (fTemp < 10.00 || fTemp > 100.00)
                {
                    GlobalData.WArea_txtZone2.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 10.000 to 100.00");
                }

                if (string.IsNullOrEmpty(GlobalData.WArea_txtZone3.Text))
                {
                    GlobalData.WArea_txtZone3.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.WArea_txtZone3.Text);
                if (fTemp < 10.00 || fTemp > 100.00)
                {
                    GlobalData.WArea_txtZone3.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 10.000 to 100.00");
                }

                if (string.IsNullOrEmpty(GlobalData.WArea_txtZone4.Text))
                {
                    GlobalData.WArea_txtZone4.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.WArea_txtZone4.Text);
                // Zones 4 and 5 allow the wider upper bound of 500.
                if (fTemp < 10.00 || fTemp > 500.00)
                {
                    GlobalData.WArea_txtZone4.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 10.000 to 500.00");
                }

                if (string.IsNullOrEmpty(GlobalData.WArea_txtZone5.Text))
                {
                    GlobalData.WArea_txtZone5.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                fTemp = Convert.ToSingle(GlobalData.WArea_txtZone5.Text);
                if (fTemp < 10.00 || fTemp > 500.00)
                {
                    GlobalData.WArea_txtZone5.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 10.000 to 500.00");
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region GUI Control Events

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Marking the event handled keeps the typed text out of the box, so input is blocked
            // whenever IsTextNumeric3Digits returns true.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance and its shared controls
            // alive, so Close in the OK and Cancel handlers only hides the window.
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
                this.Tag = "";
            }
        }

        private void WindAreas_OKButton_Click(object sender, RoutedEventArgs e)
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

        private void WindAreas_CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Restore before closing, because closing only hides the window and the shared
            // controls would otherwise keep the discarded edits.
            ResetData();
            this.Close();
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
