/*
 * Lets the user edit five dimension values, held in text boxes reached through GlobalData, and
 * then either accept them after validation or roll them back. The window hides instead of closing,
 * so one instance is reused. Before showing it, the caller sets Tag to "SetDefaultData", and the
 * next activation takes a snapshot of the current text. Cancel writes that snapshot back, while OK
 * keeps the edits only when ValidateFields throws nothing. Validation errors appear as message
 * boxes and the window stays open.
 */
namespace WindAnalysis.GUI
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using WindAnalysis.ExceptionHandler;
    using WindAnalysis.WAnalysis;
    using System.Windows.Input;


    /// <summary>
    /// Interaction logic for Figure29_4_1.xaml
    /// </summary>
    public partial class Figure29_4_1 : Window, IDisposable
    {
        public Figure29_4_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Snapshot of the five text box values taken by SetDefaultData, which Cancel restores.
        /// They start empty, so a Cancel before any snapshot has been taken writes empty strings
        /// into the boxes.
        /// </summary>
        string sHorizontalDimension = string.Empty, sVerticalDimension = string.Empty, sHeightToTop = string.Empty,
               sRatioOfSolidArea = string.Empty, sHorizontalDimensionReturnCorner = string.Empty;

        /// <summary>
        /// Values are trimmed when copied, so a restore after Cancel also drops any surrounding
        /// spaces the user had left.
        /// </summary>
        private void SetDefaultData()
        {
            // To retain the entered default values, when cancel button is selcted.
            sHorizontalDimension = GlobalData.F29_4_1_txtHorizontalDimension.Text.Trim();
            sVerticalDimension = GlobalData.F29_4_1_txtVerticalDimension.Text.Trim();
            sHeightToTop = GlobalData.F29_4_1_txtHeightToTop.Text.Trim();
            sRatioOfSolidArea = GlobalData.F29_4_1_txtRatioOfSolidArea.Text.Trim();
            sHorizontalDimensionReturnCorner = GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text.Trim();
        }

        /// <summary>
        /// Writes the snapshot back into the shared text boxes; it is called only from Cancel, just
        /// before Close hides the window.
        /// </summary>
        private void ResetData()
        {
            GlobalData.F29_4_1_txtHorizontalDimension.Text = sHorizontalDimension;
            GlobalData.F29_4_1_txtVerticalDimension.Text = sVerticalDimension;
            GlobalData.F29_4_1_txtHeightToTop.Text = sHeightToTop;
            GlobalData.F29_4_1_txtRatioOfSolidArea.Text = sRatioOfSolidArea;
            GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text = sHorizontalDimensionReturnCorner;
        }

        /// <summary>
        /// Setting Handled to true stops the typed text from reaching the box, so whenever
        /// GlobalData.IsTextNumeric3Digits returns true, that keystroke is rejected.
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// Returns true or throws, and never returns false. Checks run in a fixed order and stop at
        /// the first failure. Each failing check moves focus to the offending box before throwing,
        /// so the user lands on that field after dismissing the message box.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Trimming first means a box holding only spaces counts as empty in the checks
                // below.
                RemoveSpaces();
                // A lone period holds no number, so it is rejected the same way as an empty box.
                if (string.IsNullOrEmpty(GlobalData.F29_4_1_txtHorizontalDimension.Text) || GlobalData.F29_4_1_txtHorizontalDimension.Text.Equals("."))
                {
                    GlobalData.F29_4_1_txtHorizontalDimension.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (string.IsNullOrEmpty(GlobalData.F29_4_1_txtVerticalDimension.Text) || GlobalData.F29_4_1_txtVerticalDimension.Text.Equals("."))
                {
                    GlobalData.F29_4_1_txtVerticalDimension.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (string.IsNullOrEmpty(GlobalData.F29_4_1_txtHeightToTop.Text) || GlobalData.F29_4_1_txtHeightToTop.Text.Equals("."))
                {
                    GlobalData.F29_4_1_txtHeightToTop.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (string.IsNullOrEmpty(GlobalData.F29_4_1_txtRatioOfSolidArea.Text) || GlobalData.F29_4_1_txtRatioOfSolidArea.Text.Equals("."))
                {
                    GlobalData.F29_4_1_txtRatioOfSolidArea.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (string.IsNullOrEmpty(GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text) || GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text.Equals("."))
                {
                    GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                // Height to top of enclosure should be at least Vertical Dim.
                if (Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text) > 0)
                {
                    // Example: a vertical dimension of 10 with a height of 8 fails, while a height
                    // of 10 or 12 passes. Non-numeric text makes Convert.ToSingle throw, and the
                    // OK handler reports that through its general catch.
                    if (Convert.ToSingle(GlobalData.F29_4_1_txtHeightToTop.Text) < Convert.ToSingle(GlobalData.F29_4_1_txtVerticalDimension.Text))
                    {
                        GlobalData.F29_4_1_txtHeightToTop.Focus();
                        throw new ErrorCustomException("Value too small for height to top - it must be at least as large as Vertical dimension");
                    }
                }
                else
                {
                    // A height of zero or below always fails, with the same message as the
                    // comparison above, whatever the vertical dimension is.
                    GlobalData.F29_4_1_txtHeightToTop.Focus();
                    throw new ErrorCustomException("Value too small for height to top - it must be at least as large as Vertical dimension");
                }

                // Runs only after every check above passes; any exception it throws reaches the OK
                // handler just like the ones thrown here.
                GlobalData.ValidateFields(this);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void RemoveSpaces()
        {
            GlobalData.F29_4_1_txtHorizontalDimension.Text = GlobalData.F29_4_1_txtHorizontalDimension.Text.Trim();
            GlobalData.F29_4_1_txtVerticalDimension.Text = GlobalData.F29_4_1_txtVerticalDimension.Text.Trim();
            GlobalData.F29_4_1_txtHeightToTop.Text = GlobalData.F29_4_1_txtHeightToTop.Text.Trim();
            GlobalData.F29_4_1_txtRatioOfSolidArea.Text = GlobalData.F29_4_1_txtRatioOfSolidArea.Text.Trim();
            GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text = GlobalData.F29_4_1_txtHorizontalDimensionReturnCorner.Text.Trim();
        }
        /// <summary>
        /// Cancelling the close and hiding instead keeps this instance alive, so every Close call
        /// in this class only hides the window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = System.Windows.Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Clearing Tag after the snapshot means later activations, such as returning from a
            // message box, do not overwrite the values Cancel restores.
            if (Convert.ToString(Tag) == "SetDefaultData")
            {
                SetDefaultData();
                Tag = "";
            }
        }

        private void Fig29_4_1_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If validation throws, Close is skipped and the window stays open with the
                // entered values.
                if (ValidateFields())
                {
                    Close();
                }
            }
            catch (ErrorCustomException ex)
            {
                // RangeErrorCustomException is shown under the range caption, while all other
                // errors share the general error caption.
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Fig29_4_1_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The restore runs before hiding, so the shared boxes hold the snapshot again once the
            // window is hidden.
            ResetData();
            Close();
        }

        #region IDisposable Members

        /// <summary>
        /// Close only hides the window here because Window_Closing cancels it.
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
