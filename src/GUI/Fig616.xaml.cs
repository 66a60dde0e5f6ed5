/*
 * Dialog that collects the three values f, hD and D, checks them, and lets the user confirm them
 * or roll them back. When the window is activated with Tag set to "SetDefaultData", it copies the
 * current texts of the shared GlobalData fields into three private strings. Cancel writes those
 * strings back. OK runs ValidateFields and closes only when every check passes. Closing never
 * destroys the window: Window_Closing cancels the close and hides the window, so the same instance
 * can be shown again, and the snapshot step must run on each showing for Cancel to restore the
 * right values.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.Properties;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Fig616.xaml
    /// </summary>
    public partial class Fig616 : Window, IDisposable
    {
        /// <summary>
        /// Snapshot taken by SetDefaultData. Until the tagged activation runs these stay empty, so
        /// ResetData would write empty strings back.
        /// </summary>
        string _sF = string.Empty;
        string _sHd = string.Empty;
        string _sD = string.Empty;

        public Fig616()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            _sF = GlobalData.F616_txtF.Text;
            _sHd = GlobalData.F616_txtHd.Text;
            _sD = GlobalData.F616_txtD.Text;
        }

        private void ResetData()
        {
            GlobalData.F616_txtF.Text = _sF;
            GlobalData.F616_txtHd.Text = _sHd;
            GlobalData.F616_txtD.Text = _sD;
        }

        private void RemoveSpaces()
        {
            GlobalData.F616_txtF.Text = GlobalData.F616_txtF.Text.Trim();
            GlobalData.F616_txtHd.Text = GlobalData.F616_txtHd.Text.Trim();
            GlobalData.F616_txtD.Text = GlobalData.F616_txtD.Text.Trim();
        }

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true discards the typed text, so whatever the helper flags never
            // reaches the box.
            e.Handled = WindAnalysis.WAnalysis.GlobalData.IsTextNumeric3Digits(sender, e);
        }

        #region Validate Fields
        /// <summary>
        /// Checks run in a fixed order: all three values present, each parses as a float, then the
        /// two ratios. The first failure focuses its box and throws, so the result is either true
        /// or an exception, never false. The OK handler gives each exception type its own caption.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                RemoveSpaces();

                if (string.IsNullOrEmpty(Fig616_txtF.Text))
                {
                    Fig616_txtF.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                if (string.IsNullOrEmpty(Fig616_txtHd.Text))
                {
                    Fig616_txtHd.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                if (string.IsNullOrEmpty(Fig616_txtD.Text))
                {
                    Fig616_txtD.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                
                try
                {
                    Convert.ToSingle(Fig616_txtF.Text);
                }
                catch
                {
                    Fig616_txtF.Focus();
                    throw new Exception(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                try
                {
                    Convert.ToSingle(Fig616_txtHd.Text);
                }
                catch
                {
                    Fig616_txtHd.Focus();
                    throw new Exception(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                try
                {
                    Convert.ToSingle(Fig616_txtD.Text);
                }
                catch
                {
                    Fig616_txtD.Focus();
                    throw new Exception(WindAnalysis.Properties.Resources.msgEmptyField);
                }

                // Both ratios divide by D, and each must lie in [0.2, 0.5]. For example, f 3, hD 1
                // and D 10 give 0.3, which passes, and 0.1, which fails the second check. A D of 0
                // yields infinity or NaN, and both fail the first check.
                float dbFByD = Convert.ToSingle(Fig616_txtF.Text) / Convert.ToSingle(Fig616_txtD.Text);
                float dbHdByD = Convert.ToSingle(Fig616_txtHd.Text) / Convert.ToSingle(Fig616_txtD.Text);

                if (!(dbFByD >= 0.2 && dbFByD <= 0.5))
                {
                    Fig616_txtF.Focus();
                    throw new RangeErrorCustomException("f / D must be between 0.200 and 0.500");
                }
                if (!(dbHdByD >= 0.2 && dbHdByD <= 0.5))
                {
                    Fig616_txtHd.Focus();
                    throw new RangeErrorCustomException("hD / D must be between 0.000 and 0.500");
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Validate Fields


        #region Events
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the instance alive and hidden. Close from OK or Cancel
            // therefore only hides it, and the owner can show it again.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The tag is a one-time request. Clearing it stops later activations from replacing
            // the snapshot with edited values.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();

                this.Tag = "";
            }
        }

        private void Fig616_btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    Close();
                }
            }
            catch (ErrorCustomException rea)
            {
                MessageBox.Show(rea.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException rea)
            {
                MessageBox.Show(rea.Message, WindAnalysis.Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                // Parse failures arrive here as a plain Exception and are shown with the
                // empty-field text.
                MessageBox.Show(WindAnalysis.Properties.Resources.msgEmptyField, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        private void Fig616_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restore first, because the window is only hidden and the shared values would
            // otherwise keep the user's edits.
            ResetData();
            Close();
        }
        #endregion Events



        #region Dispose
        public virtual void Dispose()
        {
            if (this != null)
            {
                Close();
                GC.SuppressFinalize(this);
            }
        }
        #endregion Dispose



    }
}
