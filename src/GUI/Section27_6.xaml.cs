/*
 * Edits roof angle, parapet height and L/B ratio held in text boxes on GlobalData, which this
 * dialog shares with the rest of the program rather than owning. When activated with Tag set to
 * "SetDefaultData", it snapshots the current texts. Cancel writes that snapshot back, while OK
 * accepts the edits only after ValidateFields passes. Validation failures arrive as exceptions
 * that the OK handler turns into message boxes, keeping the window open. Closing never destroys
 * the window: the Closing handler cancels and hides it, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.WAnalysis;
namespace WindAnalysis.GUI
{
    public partial class Section27_6 : Window, IDisposable
    {
        #region Declarations
        /// <summary>
        /// Snapshot of the three field texts, taken by SetDefaultData and restored by ResetData on
        /// Cancel.
        /// </summary>
        string _sRoofAngle = String.Empty;
        string _sParapetHeight = String.Empty;
        string _sRatio = String.Empty;
        #endregion

        #region Constructor
        public Section27_6()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Must run before the user edits, so the snapshot holds the values to return to;
        /// Window_Activated calls it.
        /// </summary>
        private void SetDefaultData()
        {
            _sRoofAngle = GlobalData.Sec27_6_txtRoofAngle.Text;                      
            _sParapetHeight = GlobalData.Sec27_6_txtParapetHeight.Text;
            _sRatio = GlobalData.Sec27_6_txtRatio.Text;
        }

        /// <summary>
        /// Undoes edits made since the last snapshot; if no snapshot was ever taken, the fields are
        /// set to empty strings.
        /// </summary>
        private void ResetData()
        {
            GlobalData.Sec27_6_txtRoofAngle.Text = _sRoofAngle;
            GlobalData.Sec27_6_txtParapetHeight.Text = _sParapetHeight;
            GlobalData.Sec27_6_txtRatio.Text = _sRatio;
        }

        /// <summary>
        /// Function to validate text fields present in the UI window.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Trimming first makes a field holding only spaces count as empty.
                RemoveSpaces();

                if (string.IsNullOrEmpty(GlobalData.Sec27_6_txtRoofAngle.Text))
                {
                    GlobalData.Sec27_6_txtRoofAngle.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                Single fRoofAngle = 0.0f;
                // A non-numeric entry makes Convert.ToSingle throw, which the OK handler reports
                // with the empty-field message.
                fRoofAngle = Convert.ToSingle(GlobalData.Sec27_6_txtRoofAngle.Text);
                if (fRoofAngle < 0 || fRoofAngle > 45)
                {
                    GlobalData.Sec27_6_txtRoofAngle.Focus();
                    throw (new RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00."));
                }

                Single fParapetElevation = 0.0f;
                // Checks the sum, not the parapet height alone: mean roof height 150 plus parapet
                // 12 gives 162 and is rejected, while 150 plus 8 gives 158 and passes.
                fParapetElevation = Convert.ToSingle(GlobalData.Sec27_6_txtParapetHeight.Text) + (GlobalData._GlobalReportAP.MeanRoofHeight);
                if (fParapetElevation < 0 || fParapetElevation > 160.0)
                {
                    GlobalData.Fig28_4_1_txtParapetElevation.Focus();
                    throw (new RangeErrorCustomException("Parapet Elevation (mean roof height plus parapet height) should be in between 0.0 to 160.0."));
                }

                Single fRatio = 0.0f;
                fRatio = Convert.ToSingle(GlobalData.Sec27_6_txtRatio.Text);
                // L/B limits depend on mean roof height. A height of 60 or less allows 0.2 to 5.0,
                // so height 40 with ratio 4 passes. A height above 60 up to 160 narrows this to
                // 0.5 to 2.0, so height 100 with ratio 4 fails.
                if (GlobalData._GlobalReportAP.MeanRoofHeight <= 60.0f)
                {
                    if (fRatio < 0.2 || fRatio > 5.0)
                    {
                        GlobalData.Sec27_6_txtRatio.Focus();
                        throw (new RangeErrorCustomException("For buildings with mean roof height <= 60 ft, L/B should be between 0.2 and 5.0."));
                    }
                }

                // Heights above 160 get no L/B check here; with a non-negative parapet height,
                // such heights already fail the elevation check above.
                if (GlobalData._GlobalReportAP.MeanRoofHeight > 60.0f && GlobalData._GlobalReportAP.MeanRoofHeight <= 160.0)
                {
                    if (fRatio < 0.5 || fRatio > 2.0)
                    {
                        GlobalData.Sec27_6_txtRatio.Focus();
                        throw (new RangeErrorCustomException("For buildings with mean roof height between 60 and 160 ft, L/B should be between 0.5 and 2.0."));
                    }
                }

                // If this conversion fails, the parapet field gets focus and the error is reported
                // with the empty-field message.
                try             
                {
                    Convert.ToSingle(GlobalData.Sec27_6_txtParapetHeight.Text);
                }
                catch
                {
                    GlobalData.Sec27_6_txtParapetHeight.Focus();
                    throw (new Exception(Properties.Resources.msgEmptyField));
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void RemoveSpaces()
        {
            GlobalData.Sec27_6_txtRoofAngle.Text = GlobalData.Sec27_6_txtRoofAngle.Text.Trim();
            GlobalData.Sec27_6_txtParapetHeight.Text = GlobalData.Sec27_6_txtParapetHeight.Text.Trim();
        }

        /// <summary>
        /// Function to validate numerics in all text fields with max digit as 3 digit
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true rejects the typed input; GlobalData.IsTextNumeric3Digits
            // makes the decision from the sender and the new text.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            // Same filter, using the two-digit check from GlobalData.
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }
        #endregion

        #region Window Events
        /// <summary>
        /// Event to cancel window closing and hide the window instead.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the window object alive, so every Close in this class only hides it
            // and the fields keep their values for the next showing.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Function to set the data accordingly
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the window gains focus, including after a message box
            // closes. Clearing Tag limits the snapshot to once per request, so later activations
            // don't overwrite it with edited values.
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
        private void Sec27_6_btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The catches choose the caption by exception type: custom errors and range errors
            // show their own messages, and anything else, such as a failed number conversion,
            // shows the empty-field message.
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
        private void Sec27_6_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the snapshot before hiding, so the shared fields read as they did when the
            // window was opened.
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
            // Window_Closing cancels this Close, so disposing hides the window rather than closing
            // it.
            if (this is IDisposable)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
        }
        #endregion
    }
}
