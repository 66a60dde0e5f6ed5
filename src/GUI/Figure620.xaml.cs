/*
 * A dialog that edits five numeric text boxes held in GlobalData rather than in the window itself,
 * so report code elsewhere reads the same controls. When it is activated with its tag set, it
 * snapshots the trimmed text of those boxes. Cancel writes the snapshot back, while OK trims,
 * validates and closes only if every check passes. Closing is turned into hiding, so one instance
 * is reused and the snapshot is retaken on each tagged activation.
 */
using System;
using System.Windows;
using System.Windows.Input;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Figure620.xaml
    /// </summary>
    public partial class Figure620 : Window, IDisposable
    {
        /// <summary>
        /// These five fields hold the snapshot that SetDefaultData fills and ResetData restores.
        /// They stay empty until the first tagged activation, so a Cancel before then clears the
        /// boxes.
        /// </summary>
        private string _sHorizontalDimension = string.Empty;
        private string _sVerticalDimension = string.Empty;
        private string _sHeightToTop = string.Empty;
        private string _sRatioOfSolidArea = string.Empty;
        private string _sHorizontalDimensionReturnCorner = string.Empty;

        public Figure620()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The snapshot stores trimmed text, so a restore after Cancel also drops any spaces the
        /// boxes held before the dialog opened.
        /// </summary>
        private void SetDefaultData()
        {
            _sHorizontalDimension = GlobalData.F620_txtHorizontalDimension.Text.Trim();
            _sVerticalDimension = GlobalData.F620_txtVerticalDimension.Text.Trim();
            _sHeightToTop = GlobalData.F620_txtHeightToTop.Text.Trim();
            _sRatioOfSolidArea = GlobalData.F620_txtRatioOfSolidArea.Text.Trim();
            _sHorizontalDimensionReturnCorner = GlobalData.F620_txtHorizontalDimensionReturnCorner.Text.Trim();
        }

        private void ResetData()
        {
            GlobalData.F620_txtHorizontalDimension.Text = _sHorizontalDimension;
            GlobalData.F620_txtVerticalDimension.Text = _sVerticalDimension;
            GlobalData.F620_txtHeightToTop.Text = _sHeightToTop;
            GlobalData.F620_txtRatioOfSolidArea.Text = _sRatioOfSolidArea;
            GlobalData.F620_txtHorizontalDimensionReturnCorner.Text = _sHorizontalDimensionReturnCorner;
        }

        #region CONTROLS VALIDATIONS AND EVENTS
        /// <summary>
        /// Setting Handled keeps the typed text out of the box, so a true result from the helper
        /// means the character is rejected.
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// Failure is reported only by throwing, never by returning false, and the OK handler shows
        /// the message. Checks run in box order, so the first bad box gets focus and the boxes
        /// after it are not checked.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Trimming is written back first, so a box holding only spaces counts as empty
                // below.
                RemoveSpaces();

                // A lone "." passes numeric typing but cannot be converted to a number, so it is
                // treated like an empty field.
                if ((string.IsNullOrEmpty(GlobalData.F620_txtHorizontalDimension.Text)) ||
                    (GlobalData.F620_txtHorizontalDimension.Text.Equals(".")))
                {
                    GlobalData.F620_txtHorizontalDimension.Focus();
                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if ((string.IsNullOrEmpty(GlobalData.F620_txtVerticalDimension.Text)) ||
                    (GlobalData.F620_txtVerticalDimension.Text.Equals(".")))
                {
                    GlobalData.F620_txtVerticalDimension.Focus();
                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if ((string.IsNullOrEmpty(GlobalData.F620_txtHeightToTop.Text)) ||
                    (GlobalData.F620_txtHeightToTop.Text.Equals(".")))
                {
                    GlobalData.F620_txtHeightToTop.Focus();
                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if ((string.IsNullOrEmpty(GlobalData.F620_txtRatioOfSolidArea.Text)) ||
                    (GlobalData.F620_txtRatioOfSolidArea.Text.Equals(".")))
                {
                    GlobalData.F620_txtRatioOfSolidArea.Focus();
                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if ((string.IsNullOrEmpty(GlobalData.F620_txtHorizontalDimensionReturnCorner.Text)) ||
                    (GlobalData.F620_txtHorizontalDimensionReturnCorner.Text.Equals(".")))
                {
                    GlobalData.F620_txtHorizontalDimensionReturnCorner.Focus();
                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                // Height to top must be positive and no less than the vertical dimension. For
                // example, vertical 10 with height 8 fails, height 12 passes, and height 0 falls
                // to the else branch with the same message.
                if (Convert.ToSingle(GlobalData.F620_txtHeightToTop.Text) > 0)
                {
                    if (Convert.ToSingle(GlobalData.F620_txtHeightToTop.Text) < Convert.ToSingle(GlobalData.F620_txtVerticalDimension.Text))
                    {
                        GlobalData.F620_txtHeightToTop.Focus();
                        throw new ExceptionHandler.ErrorCustomException("Value too small for height to top - it must be at least as large as Vertical dimension");
                    }
                }
                else
                {
                    GlobalData.F620_txtHeightToTop.Focus();
                    throw new ExceptionHandler.ErrorCustomException("Value too small for height to top - it must be at least as large as Vertical dimension");
                }

                // The remaining checks are handed to the shared GlobalData validator, which
                // receives this window.
                GlobalData.ValidateFields(this);
                return true;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This writes the trimmed text back into the shared boxes, so later reads of these
        /// controls see no surrounding spaces.
        /// </summary>
        private void RemoveSpaces()
        {
            GlobalData.F620_txtHorizontalDimension.Text = GlobalData.F620_txtHorizontalDimension.Text.Trim();
            GlobalData.F620_txtVerticalDimension.Text = GlobalData.F620_txtVerticalDimension.Text.Trim();
            GlobalData.F620_txtHeightToTop.Text = GlobalData.F620_txtHeightToTop.Text.Trim();
            GlobalData.F620_txtRatioOfSolidArea.Text = GlobalData.F620_txtRatioOfSolidArea.Text.Trim();
            GlobalData.F620_txtHorizontalDimensionReturnCorner.Text = GlobalData.F620_txtHorizontalDimensionReturnCorner.Text.Trim();
        }
        #endregion CONTROLS VALIDATIONS AND EVENTS

        #region CLOSE FORM
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance and its shared controls
            // alive for the next time it is shown.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }
        #endregion CLOSE FORM

        private void Window_Activated(object sender, EventArgs e)
        {
            // Convert.ToString turns a null Tag into an empty string, so no snapshot is taken.
            // Clearing the tag stops later activations, such as returning from a message box, from
            // overwriting the snapshot with the user's edits.
            if (Convert.ToString(Tag) == "SetDefaultData")
            {
                SetDefaultData();
                Tag = "";
            }
        }

        #region OK & CANCEL BUTTONS
        private void Fig620_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    // Close passes through Window_Closing, so the window is only hidden.
                    Close();
                }
            }
            catch (ExceptionHandler.ErrorCustomException error)
            {
                MessageBox.Show(error.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (ExceptionHandler.RangeErrorCustomException error)
            {
                // Range failures get their own caption. The general catch below covers anything
                // else, such as a FormatException when a box's text does not convert to a number.
                MessageBox.Show(error.Message, WindAnalysis.Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Fig620_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The snapshot is restored before hiding, so edits made in this session are discarded.
            ResetData();
            Close();
        }
        #endregion OK & CANCEL BUTTONS

        #region IDisposable Members

        /// <summary>
        /// Close here also passes through Window_Closing, so the window is hidden rather than
        /// actually closed.
        /// </summary>
        public virtual void Dispose()
        {
            if (this != null)
            {
                Close();
                System.GC.SuppressFinalize(this);
            }
        }

        #endregion
    }
}
