/*
 * A dialog for editing a set of wind-analysis inputs that sit in controls reached through
 * GlobalData, which can restore their earlier values if the user cancels. When the window
 * activates with its Tag set to "SetDefaultData", it copies the current values into private fields
 * and decides which controls are enabled. OK trims each field, checks its range and only then
 * closes. Cancel writes the saved copy back before closing. Closing is cancelled and the window is
 * only hidden, so the same instance is shown again later. Validation failures are thrown as custom
 * exceptions, and the OK handler turns them into message boxes.
 */
namespace WindAnalysis.GUI
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using WindAnalysis;
    using WindAnalysis.WAnalysis;
    using WindAnalysis.ExceptionHandler;
    using WindAnalysis.Properties;

    /// <summary>
    /// Interaction logic for Fig66.xaml
    /// </summary>
    public partial class Fig66 : Window, IDisposable
    {

        #region Class Constructor
        /// <summary>
        /// Class constructor
        /// </summary>
        public Fig66()
        {
            // This only builds the XAML controls; no values are copied here, because copying waits
            // for the first activation that carries the Tag.
            this.InitializeComponent();
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Value of Leeward Wall
        /// </summary>
        private string _sLeewardWall = string.Empty;

        /// <summary>
        /// Value of U(z)q(z)
        /// </summary>
        private string _sQiqz = string.Empty;

        /// <summary>
        /// Value of ParapetElevation
        /// </summary>
        private string _sParapetElevation = string.Empty;

        /// <summary>
        /// Value of Windward
        /// </summary>
        private string _sWindward = string.Empty;

        /// <summary>
        /// Value of Leeward
        /// </summary>
        private string _sLeeward = string.Empty;

        /// <summary>
        /// Value of hl
        /// </summary>
        private string _sHl = string.Empty;

        /// <summary>
        /// value of Area
        /// </summary>
        private string _sArea = string.Empty;

        /// <summary>
        /// Variable for the optVelocityPressure value
        /// </summary>
        private int _iVelocityPressure;

        /// <summary>
        /// Variable for the IncludeCombinedNetPressure check value
        /// </summary>
        private bool _bIncludeCombinedNetPressure;
        #endregion

        #region Form Methods
        /// <summary>
        /// Save the default data to use it in case the user cancels any change in the form.
        /// </summary>
        private void SetDefaultData()
        {
            // Each value copied here has a matching line in ResetData; a control added to the form
            // must go into both methods, or Cancel will leave its edits in place.
            this._sLeewardWall = GlobalData.F66_txtLeewardWall.Text;
            this._sQiqz = GlobalData.F66_txtQiqz.Text;
            // Stores the position of the selected velocity-pressure option, and ResetData later
            // re-checks the option at that same position.
            this._iVelocityPressure = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F66_optVelocityPressure);
            this._bIncludeCombinedNetPressure = GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.Value;
            this._sParapetElevation = GlobalData.F66_txtParapetElevation.Text;
            this._sWindward = GlobalData.F66_txtWindward.Text;
            this._sLeeward = GlobalData.F66_txtLeeward.Text;
            this._sHl = GlobalData.F66_txtHl.Text;
            this._sArea = GlobalData.F66_txtArea.Text;
        }

        /// <summary>
        /// Restores the default data if users cancels the changes.
        /// </summary>
        private void ResetData()
        {
            GlobalData.F66_txtLeewardWall.Text = this._sLeewardWall;
            GlobalData.F66_txtQiqz.Text = this._sQiqz;
            // The option is restored by re-checking the button at the saved position, not by
            // writing text.
            GlobalData.F66_optVelocityPressure[this._iVelocityPressure].IsChecked = true;
            GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked = this._bIncludeCombinedNetPressure;
            GlobalData.F66_txtParapetElevation.Text = this._sParapetElevation;
            GlobalData.F66_txtWindward.Text = this._sWindward;
            GlobalData.F66_txtLeeward.Text = this._sLeeward;
            GlobalData.F66_txtHl.Text = this._sHl;
            GlobalData.F66_txtArea.Text = this._sArea;
        }

        /// <summary>
        /// Remove spaces in all fields.
        /// </summary>
        private void RemoveSpaces()
        {
            // Trimming writes back into the boxes, so the user sees the cleaned text, and a box
            // holding only spaces becomes empty and fails the empty check in ValidateFields.
            GlobalData.F66_txtLeewardWall.Text = GlobalData.F66_txtLeewardWall.Text.Trim();
            GlobalData.F66_txtQiqz.Text = GlobalData.F66_txtQiqz.Text.Trim();
            GlobalData.F66_txtParapetElevation.Text = GlobalData.F66_txtParapetElevation.Text.Trim();
            GlobalData.F66_txtWindward.Text = GlobalData.F66_txtWindward.Text.Trim();
            GlobalData.F66_txtLeeward.Text = GlobalData.F66_txtLeeward.Text.Trim();
            GlobalData.F66_txtHl.Text = GlobalData.F66_txtHl.Text.Trim();
            GlobalData.F66_txtArea.Text = GlobalData.F66_txtArea.Text.Trim();
        }

        /// <summary>
        /// Update the accessible objects based on the selected velocity pressure.
        /// </summary>
        private void UpdateVelocityPressure()
        {
            // When option 0 is selected the Qiqz value is not used and the box is disabled; any
            // other option lets the user type it, and ValidateFields uses the same option test to
            // decide whether to check the box.
            if (GlobalData.F66_optVelocityPressure[0].IsChecked.Value)
            {
                GlobalData.F66_txtQiqz.IsEnabled = false;
            }
            else
            {
                GlobalData.F66_txtQiqz.IsEnabled = true;
            }
        }

        /// <summary>
        /// Update the accessible objects based on the information of a combined net pressure parapet.
        /// </summary>
        private void UpdateParapet()
        {
            // The parapet elevation box can be edited only while the combined net pressure box is
            // ticked.
            if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.Value)
            {
                GlobalData.F66_txtParapetElevation.IsEnabled = true;
            }
            else
            {
                GlobalData.F66_txtParapetElevation.IsEnabled = false;
            }
        }

        /// <summary>
        /// Update the accessible objects based on the type of enclosure selected.
        /// </summary>
        private void UpdateEnclosureClassification()
        {
            // Only when option 1 of the enclosure-classification group in GlobalData is selected
            // can the velocity-pressure choice be changed here.
            if (GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked.Value)
            {
                GlobalData.F66_optVelocityPressure[0].IsEnabled = true;
                GlobalData.F66_optVelocityPressure[1].IsEnabled = true;
            }
            else
            {
                GlobalData.F66_optVelocityPressure[0].IsEnabled = false;
                GlobalData.F66_optVelocityPressure[1].IsEnabled = false;
                // This branch turns the Qiqz box off even if UpdateVelocityPressure has just
                // enabled it, which is why Window_Activated calls this method after
                // UpdateVelocityPressure; the other branch leaves the box as that method set it.
                GlobalData.F66_txtQiqz.IsEnabled = false;
            }
        }

        /// <summary>
        /// Validate all fields of the form.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFields()
        {
            float fTmp;
            bool bResult;
            try
            {
                fTmp = 0x0;
                // Trimming happens first so that the empty checks below also catch input made only
                // of spaces.
                this.RemoveSpaces();

                //Leeward Wall
                if (string.IsNullOrEmpty(GlobalData.F66_txtLeewardWall.Text))
                {
                    // Every check here follows the same pattern: focus the box, then throw.
                    // Validation therefore stops at the first bad field in form order, and the
                    // cursor is left in that field.
                    GlobalData.F66_txtLeewardWall.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                // Convert.ToSingle throws a FormatException on text that is not a number; it is
                // not one of the custom exceptions, so the OK handler reports it through its
                // general catch. Bounds are inclusive: 0 and 1000 pass, 1000.01 fails.
                fTmp = Convert.ToSingle(GlobalData.F66_txtLeewardWall.Text);
                if ((fTmp < 0) || (fTmp > 1000))
                {
                    GlobalData.F66_txtLeewardWall.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 1000.00");
                }

                //Qiqz  
                if (!GlobalData.F66_optVelocityPressure[0].IsChecked.Value)
                {
                    if (string.IsNullOrEmpty(GlobalData.F66_txtQiqz.Text))
                    {
                        GlobalData.F66_txtQiqz.Focus();
                        throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                    }
                    fTmp = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                    if ((fTmp < 0) || (fTmp > 3000))
                    {
                        GlobalData.F66_txtQiqz.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 3000.00");
                    }
                }

                //Parapet
                if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked.Value)
                {
                    // The parapet elevation is validated whenever the parapet box is checked and
                    // its elevation box is enabled.
                    if (GlobalData.F66_txtParapetElevation.IsEnabled)
                    {
                        if (string.IsNullOrEmpty(GlobalData.F66_txtParapetElevation.Text))
                        {
                            GlobalData.F66_txtParapetElevation.Focus();
                            throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                        }
                        fTmp = Convert.ToSingle(GlobalData.F66_txtParapetElevation.Text);
                        if ((fTmp < 0) || (fTmp > 3000))
                        {
                            GlobalData.F66_txtParapetElevation.Focus();
                            throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 3000.00");
                        }
                    }
                }

                //Windward
                if (string.IsNullOrEmpty(GlobalData.F66_txtWindward.Text))
                {
                    GlobalData.F66_txtWindward.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                fTmp = Convert.ToSingle(GlobalData.F66_txtWindward.Text);
                // The windward and leeward values share the range 0 to 90.
                if ((fTmp < 0) || (fTmp > 90))
                {
                    GlobalData.F66_txtWindward.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 90.00");
                }

                // Leeward text
                if (string.IsNullOrEmpty(GlobalData.F66_txtLeeward.Text))
                {
                    GlobalData.F66_txtLeeward.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                fTmp = Convert.ToSingle(GlobalData.F66_txtLeeward.Text);
                if ((fTmp < 0) || (fTmp > 90))
                {
                    GlobalData.F66_txtLeeward.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 90.00");
                }

                //Hl
                if (string.IsNullOrEmpty(GlobalData.F66_txtHl.Text))
                {
                    GlobalData.F66_txtHl.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                fTmp = Convert.ToSingle(GlobalData.F66_txtHl.Text);
                if ((fTmp < 0) || (fTmp > 1000))
                {
                    GlobalData.F66_txtHl.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 1000.00");
                }
                
                // Area text
                if (string.IsNullOrEmpty(GlobalData.F66_txtArea.Text))
                {
                    GlobalData.F66_txtArea.Focus();
                    throw new ErrorCustomException(WindAnalysis.Properties.Resources.msgEmptyField);
                }
                fTmp = Convert.ToSingle(GlobalData.F66_txtArea.Text);
                // The area has the widest range, 0 to 10000.
                if ((fTmp < 0) || (fTmp > 10000))
                {
                    GlobalData.F66_txtArea.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 10000.00");
                }

                // Reached only when every field has passed; a failure never returns false but
                // throws, so callers must catch.
                bResult = true;
            }
            catch (Exception ex)
            {
                // Rethrowing lets the OK handler tell the custom exception types apart and pick a
                // caption for each.
                throw ex;
            }
            return bResult;
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Window Closing event which cancels the event and hides the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // OK and Cancel both call Close and end up here; cancelling the close keeps this
            // instance alive, so the form is only hidden and can be reopened with its controls
            // intact.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Window Activated event which updates the form information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Activated fires whenever the window gains focus, so the Tag works as a one-time
            // flag. The code that shows the form sets it, and clearing it afterwards keeps later
            // activations from overwriting the saved copy with edited values.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                this.SetDefaultData();
                this.UpdateVelocityPressure();
                this.UpdateEnclosureClassification();
                this.UpdateParapet();
                this.Tag = string.Empty;
            }
        }

        /// <summary>
        /// OK button click event which validates the entered information in the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fig66_btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Close runs only when validation succeeds; on a failure the exception leaves the
                // window open, with focus on the bad field.
                if (this.ValidateFields())
                {
                    this.Close();
                }
            }
            catch (ErrorCustomException ex)
            {
                MessageBox.Show(ex.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException ex)
            {
                MessageBox.Show(ex.Message, WindAnalysis.Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception)
            {
                // Any other exception, such as a FormatException from non-numeric text, is shown
                // with the empty-field message.
                MessageBox.Show(WindAnalysis.Properties.Resources.msgEmptyField, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Cancel button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fig66_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the values saved at activation before hiding, which discards any edits made
            // since then.
            this.ResetData();
            this.Close();
        }

        /// <summary>
        /// Wall Geometry button event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fig66_btnWallGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The owner is the main window, not this form. The Tag gets the same value this
            // window's own Activated handler responds to. ShowDialog blocks here until the
            // geometry form closes or hides.
            GlobalData.WA_frmGeometry.Owner = Application.Current.MainWindow;
            GlobalData.WA_frmGeometry.Tag = "SetDefaultData";
            GlobalData.WA_frmGeometry.ShowDialog();
        }

        private void Fig66_optQi_Click(object sender, RoutedEventArgs e)
        {
            // The Qiqz box is re-evaluated each time a velocity-pressure option is clicked.
            UpdateVelocityPressure();
        }

        private void Fig66_chkIncludeCombinedNetPressure_Click(object sender, RoutedEventArgs e)
        {
            // The parapet elevation box is re-evaluated each time the checkbox is clicked.
            UpdateParapet();
        }
        #endregion

        #region Custom Event

        private void NumericOnlySlider(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Setting Handled to true drops the typed text, so input gets through only when the
            // helper returns false.
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }

        private void NumericOnly(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Same pattern as NumericOnlySlider, but with the three-digit helper.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {
            if (this != null)
            {
                // Close passes through Window_Closing, so disposing hides the window.
                Close();
                GC.SuppressFinalize(this);
            }
        }

        #endregion


    }
}
