/*
 * Dialog code for two free-roof inputs, the roof angle and the h/L ratio, whose text boxes are
 * reached through GlobalData rather than through this window's own fields. When the window is
 * activated while its Tag holds the marker, the current texts are snapshotted. Cancel writes that
 * snapshot back and refreshes the report image, while OK trims and validates the texts and shows
 * any failure in a message box. The allowed h/L ranges depend on GlobalData.iAP_FPC_SelectedIndex.
 * The Closing handler always cancels the close and hides the window, so the same instance can be
 * shown again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Reporting.WinForms;

using WindAnalysis.ExceptionHandler;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Free_Roofs.xaml
    /// </summary>
    public partial class Free_Roofs : Window, IDisposable
    {
        #region VARIABLES

        /// <summary>
        /// Roof-angle text saved by SetDefaultData and written back by ResetData on Cancel; it
        /// stays empty until the first snapshot.
        /// </summary>
        private string _sRoofAngle = string.Empty;
        private string _sH_LRatio = string.Empty;

        #endregion

        public Free_Roofs()
        {
            InitializeComponent();
        }

       

        #region FUNCTIONS

        private void SetDefaultData()
        {
            // Saves the current texts so that a later Cancel can undo edits made while the dialog
            // is open.
            _sRoofAngle = GlobalData.Free_Roofs_txtRoofAngle.Text;
            _sH_LRatio = GlobalData.Free_Roofs_txtH_L.Text;
            
        }

        private void ResetData()
        {
            GlobalData.Free_Roofs_txtRoofAngle.Text = _sRoofAngle;
            GlobalData.Free_Roofs_txtH_L.Text = _sH_LRatio;
        }

        private void RemoveSpaces()
        {
            // The trimmed text is written back into both boxes, so the empty check and the number
            // conversion never see surrounding whitespace.
            GlobalData.Free_Roofs_txtRoofAngle.Text = GlobalData.Free_Roofs_txtRoofAngle.Text.Trim();
            GlobalData.Free_Roofs_txtH_L.Text = GlobalData.Free_Roofs_txtH_L.Text.Trim();

        }

        private bool ValidateFields()
        {
            bool Ret;

            float RoofAngle;
            float H_LRatio;
            int iAP_FPC;

            try
            {
                RemoveSpaces();

                #region VALIDATE ROOF ANGLE

                // A lone "." counts as empty, just like a blank box.
                if (string.IsNullOrEmpty(GlobalData.Free_Roofs_txtRoofAngle.Text) || GlobalData.Free_Roofs_txtRoofAngle.Text.Equals(@"."))
                {
                    GlobalData.Free_Roofs_txtRoofAngle.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                RoofAngle = 0;

                // Text that is not a valid number makes Convert.ToSingle throw a FormatException,
                // which the OK handler shows under the general error caption.
                RoofAngle = Convert.ToSingle(GlobalData.Free_Roofs_txtRoofAngle.Text);

                // Both ends are inclusive, so 0 and 45 are accepted.
                if (RoofAngle < 0 || RoofAngle > 45) // chk value range
                {
                    GlobalData.Free_Roofs_txtRoofAngle.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                }

                #endregion

                #region VALIDATE H/L RATIO

                if (string.IsNullOrEmpty(GlobalData.Free_Roofs_txtH_L.Text) || GlobalData.Free_Roofs_txtH_L.Text.Equals(@"."))
                {
                    GlobalData.Free_Roofs_txtH_L.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                H_LRatio = 0;

                H_LRatio = Convert.ToSingle(GlobalData.Free_Roofs_txtH_L.Text);

                iAP_FPC = GlobalData.iAP_FPC_SelectedIndex;

                switch (iAP_FPC)
                {
                    case 3:
                        // For index 3, h/L must lie from 0.05 to 1, and a value below 0.25 is
                        // accepted only when the angle is at most 5; for example, angle 10 with
                        // h/L 0.2 is rejected, while angle 5 with h/L 0.2 passes.
                        if (H_LRatio < 0.05 || H_LRatio > 1) // chk value range
                        {
                            GlobalData.Free_Roofs_txtH_L.Focus();
                            throw new RangeErrorCustomException("Valid values are numbers from 0.05 to 1.00");
                        }
                        else if (H_LRatio < 0.25 && RoofAngle > 5)
                        {
                            GlobalData.Free_Roofs_txtH_L.Focus();
                            throw new RangeErrorCustomException("h/L can only be less than 0.25 when the roof angle < 5 degrees, see Fig. 27.4-7, Note 5");
                        }
                        break;

                    case 4:
                    case 5:
                        
                        // For indexes 4 and 5, h/L must lie from 0.25 to 1 and the angle must be
                        // at least 7.5; an angle failure moves focus to the slider rather than to
                        // a text box.
                        if (H_LRatio < 0.25 || H_LRatio > 1) // chk value range
                        {
                            GlobalData.Free_Roofs_txtH_L.Focus();
                            throw new RangeErrorCustomException("Valid values are numbers from 0.25 to 1.00");
                        }
                        else if (RoofAngle < 7.5)
                        {
                            GlobalData.Free_Roofs_sldRoofAngle.Focus();
                            throw new RangeErrorCustomException("For roof angles less than 7.5 degrees, use Monoslope roofs.");
                        }
                        break;

                    // Any other index skips the h/L range checks, but the h/L text must still be
                    // non-empty and numeric.
                    default :
                        break;
                } 

                #endregion

              
                // This line is reached only when no check has thrown; a failed check never returns
                // false but leaves as an exception for the caller to show.
                Ret = true;

            }
            catch (Exception err)
            {
                throw err;
            }

            return Ret;
        }


        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Window closing event was trapped to catch and reuse the WINDOW. 
        /// Closing this Window on close/X button is NOT what user expects.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding the window keeps the instance and its text boxes
            // alive for the next time it is shown.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// activated event is called whenever activating the window from minimized or not but from 
        /// other window (e.g from main window to admin window)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Activated(object sender, EventArgs e)
        {
            // The snapshot is taken once per marker, and clearing Tag stops later activations from
            // overwriting the saved values with text the user has edited.
            if (Convert.ToString(this.Tag) == @"SetDefaultData")
            {
                SetDefaultData();
                this.Tag = @"";
            }
        }

        private void GetImageOnOptionClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Refreshes GlobalData.ImgReportViewer through the shared report whenever an option is
            // clicked.
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
        }
        /// <summary>
        /// for input only numeric field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericOnlySlider(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Setting Handled to true discards the typed text, so input is kept only when
            // IsTextNumeric2Digits returns false.
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }

        private void Free_Roofs_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // On success, Close is turned into a hide by Window_Closing; on failure, the
                // dialog stays open with focus on the control that failed.
                if (ValidateFields())
                {
                    this.Close();
                }
            }
            catch (ErrorCustomException err)
            {
                MessageBox.Show(err.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException err)
            {
                // Range errors get their own caption, while empty-field errors and any other
                // exception use the general error caption.
                MessageBox.Show(err.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Free_Roofs_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The saved texts are restored before the report image is refreshed, so the image
            // reflects the undone values.
            ResetData();

            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);

            this.Close();
        }

        #endregion

        public virtual void Dispose()
        {
            if (this != null)
            {
                // Window_Closing cancels this Close, so Dispose hides the window rather than
                // destroying it.
                this.Close();
                GC.SuppressFinalize(this);
            }
        }
    }
}
