/*
 * Edits a roof type radio group and five zone values held on GlobalData through a reusable dialog.
 * On activation with Tag set to "SetDefaultData", it snapshots the selected roof type index and
 * the zone texts, and Cancel restores them. OK closes the window only after every zone field is
 * non-empty and GlobalData.ValidateFields accepts the window. Validation failures are exceptions
 * that the OK handler shows as message boxes, leaving the window open. Closing hides the window
 * instead of closing it, so the shared controls keep their state between showings.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.WAnalysis;
namespace WindAnalysis.GUI
{
    public partial class Section30_7 : Window, IDisposable
    {
        #region Declarations
        /// <summary>
        /// Index of the roof type radio button checked at snapshot time; ResetData checks the
        /// button at this index.
        /// </summary>
        int _iRoofType;
        /// <summary>
        /// Zone texts at snapshot time, restored on Cancel.
        /// </summary>
        string _sZone1 = String.Empty;
        string _sZone2 = String.Empty;
        string _sZone3 = String.Empty;
        string _sZone4 = String.Empty;
        string _sZone5 = String.Empty;
        #endregion

        #region Constructor
        public Section30_7()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Functions
        private void SetDefaultData()
        {
            // Reads the group's selected index through GlobalData so that Cancel can re-check the
            // same button.
            _iRoofType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.Sec30_7_optRoofType);
            _sZone1 = GlobalData.Sec30_7_txtZone1.Text;
            _sZone2 = GlobalData.Sec30_7_txtZone2.Text;
            _sZone3 = GlobalData.Sec30_7_txtZone3.Text;
            _sZone4 = GlobalData.Sec30_7_txtZone4.Text;
            _sZone5 = GlobalData.Sec30_7_txtZone5.Text;
        }

        private void ResetData()
        {
            // Indexes the radio group by the saved position, so the group's order must match the
            // order GetRadioButtonGroupSelectedIndex counted in.
            GlobalData.Sec30_7_optRoofType[_iRoofType].IsChecked = true;
            GlobalData.Sec30_7_txtZone1.Text = _sZone1;
            GlobalData.Sec30_7_txtZone2.Text = _sZone2;
            GlobalData.Sec30_7_txtZone3.Text = _sZone3;
            GlobalData.Sec30_7_txtZone4.Text = _sZone4;
            GlobalData.Sec30_7_txtZone5.Text = _sZone5;
        }

        /// <summary>
        /// Function to validate text fields present in the UI window.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Trimming first means a zone holding only spaces fails the empty test.
                RemoveSpaces();
                // Zones are checked in order from 1 to 5. The first one that is empty or holds
                // only "." gets focus and raises the error, so only one message shows per click.
                if (string.IsNullOrEmpty(GlobalData.Sec30_7_txtZone1.Text) || GlobalData.Sec30_7_txtZone1.Text.Equals("."))
                {
                    GlobalData.Sec30_7_txtZone1.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                if (string.IsNullOrEmpty(GlobalData.Sec30_7_txtZone2.Text) || GlobalData.Sec30_7_txtZone2.Text.Equals("."))
                {
                    GlobalData.Sec30_7_txtZone2.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                if (string.IsNullOrEmpty(GlobalData.Sec30_7_txtZone3.Text) || GlobalData.Sec30_7_txtZone3.Text.Equals("."))
                {
                    GlobalData.Sec30_7_txtZone3.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                if (string.IsNullOrEmpty(GlobalData.Sec30_7_txtZone4.Text) || GlobalData.Sec30_7_txtZone4.Text.Equals("."))
                {
                    GlobalData.Sec30_7_txtZone4.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                if (string.IsNullOrEmpty(GlobalData.Sec30_7_txtZone5.Text) || GlobalData.Sec30_7_txtZone5.Text.Equals("."))
                {
                    GlobalData.Sec30_7_txtZone5.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                // Further checks on the window run in GlobalData after the empty tests; its
                // exceptions reach the OK handler.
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
            GlobalData.Sec30_7_txtZone1.Text = GlobalData.Sec30_7_txtZone1.Text.Trim();
            GlobalData.Sec30_7_txtZone2.Text = GlobalData.Sec30_7_txtZone2.Text.Trim();
            GlobalData.Sec30_7_txtZone3.Text = GlobalData.Sec30_7_txtZone3.Text.Trim();
            GlobalData.Sec30_7_txtZone4.Text = GlobalData.Sec30_7_txtZone4.Text.Trim();
            GlobalData.Sec30_7_txtZone5.Text = GlobalData.Sec30_7_txtZone5.Text.Trim();
        }

        /// <summary>
        /// Function to validate numerics in all text fields with max digit as 3 digit
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true rejects the typed input, based on GlobalData's three-digit
            // numeric check.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }
        #endregion

        #region Window Events
        /// <summary>
        /// Event to cancel window closing and hide the window instead.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the instance alive, so Close elsewhere in this class only hides the
            // window.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Function to set the data accordingly
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Activated also fires after an error box closes; clearing Tag limits the snapshot to
            // once per request.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                this.Tag = "";
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Button event to validate the fields and close the window.
        /// </summary>
        private void Sec30_7_btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The catch order sets the caption: custom errors, then range errors, then anything
            // else, which shows the empty-field message.
            try
            {
                if (ValidateFields())
                {
                    this.Close();
                }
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

        /// <summary>
        /// Function to close the window without executing.
        /// </summary>
        private void Sec30_7_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the roof type and zone texts before hiding the window.
            ResetData();
            this.Close();
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Dispose function of the UI
        /// </summary>
        public virtual void Dispose()
        {
            // Window_Closing cancels this Close, so disposing hides the window.
            if (this is IDisposable)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
        }
        #endregion
    }
}
