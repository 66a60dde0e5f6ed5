/*
 * Edits the inputs for one analysis figure, which live as controls reached through GlobalData
 * rather than on this window's own fields, and guards them with a snapshot so Cancel can undo
 * changes. When the window is activated with its Tag set to "SetDefaultData", it copies the
 * current control values into private fields and refreshes which controls are enabled. Enclosure
 * classification index 1 unlocks the velocity pressure choice. OK trims and validates every box,
 * saves the report image and hides the window, while Cancel writes the snapshot back first.
 * Closing is always turned into hiding, so one instance is reused across showings.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Fig617.xaml
    /// </summary>
    public partial class Fig617 : Window, IDisposable
    {
        /// <summary>
        /// Snapshot fields filled by SetDefaultData and written back by ResetData. They are what
        /// Cancel restores, so they must be retaken each time the window is opened for editing.
        /// </summary>
        private string _sRoofAngle = string.Empty;
        private string _s1 = string.Empty;
        private string _s2 = string.Empty;
        private string _s3 = string.Empty;
        private string _s_4 = string.Empty;
        private string _s_5 = string.Empty;
        /// <summary>
        /// Selected index in the velocity pressure radio group, later used directly as an array
        /// index in ResetData.
        /// </summary>
        private int _iVelocityPressure;
        private string _sQiqz = string.Empty;
        private bool _bIncludeDesign;
        private string _sParapetHeight = string.Empty;
        private string _sParapetElevation = string.Empty;
        private int _iInternalPressure;

        public Fig617()
        {
            InitializeComponent();
        }

        #region [ Methods ]

        /// <summary>
        /// Takes the snapshot, then applies the enclosure rule. Index 1 enables both velocity
        /// pressure options and the Qiqz box. Any other index forces option 0, disables all three,
        /// and also sets the snapshot to 0, so a later Cancel restores option 0 rather than an
        /// option that can no longer be chosen.
        /// </summary>
        private void SetDefaultData()
        {
            _sRoofAngle             = GlobalData.F617_txtRoofAngle.Text;
            _s1                     = GlobalData.F617_txt1.Text;
            _s2                     = GlobalData.F617_txt2.Text;
            _s3                     = GlobalData.F617_txt3.Text;
            _s_4                    = GlobalData.F617_txt4.Text;
            _s_5                    = GlobalData.F617_txt5.Text;
            _iVelocityPressure      = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F617_optVelocityPressure);
            _sQiqz                  = GlobalData.F617_txtQiqz.Text;
            // Reading IsChecked.Value throws InvalidOperationException if the checkbox is ever
            // left in its null, indeterminate state.
            _bIncludeDesign         = GlobalData.F617_chkIncludeDesignWind.IsChecked.Value;
            _sParapetHeight         = GlobalData.F617_txtParapetHeight.Text;
            _sParapetElevation      = GlobalData.F617_txtParapetElevation.Text;
            _iInternalPressure      = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F617_optInternalPressure);

            int iEnclosureClassification = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optEnclosureClassification);

            if (iEnclosureClassification == 1)
            {
                GlobalData.F617_optVelocityPressure[0].IsEnabled = true;
                GlobalData.F617_optVelocityPressure[1].IsEnabled = true;
                GlobalData.F617_txtQiqz.IsEnabled = true;
            }
            else
            {
                GlobalData.F617_optVelocityPressure[0].IsChecked = true;
                _iVelocityPressure = 0;
                GlobalData.F617_optVelocityPressure[0].IsEnabled = false;
                GlobalData.F617_optVelocityPressure[1].IsEnabled = false;
                GlobalData.F617_txtQiqz.IsEnabled = false;
            }
        }

        /// <summary>
        /// Writes every snapshot value back to its control. The two stored indexes select which
        /// radio button to check, so they must be valid positions in their groups.
        /// </summary>
        private void ResetData()
        {
            GlobalData.F617_txtRoofAngle.Text               = _sRoofAngle;
            GlobalData.F617_txt1.Text                       = _s1;
            GlobalData.F617_txt2.Text                       = _s2;
            GlobalData.F617_txt3.Text                       = _s3;
            GlobalData.F617_txt4.Text                       = _s_4;
            GlobalData.F617_txt5.Text                       = _s_5;
            GlobalData.F617_optVelocityPressure[_iVelocityPressure].IsChecked    = true;
            GlobalData.F617_txtQiqz.Text                    = _sQiqz;
            GlobalData.F617_chkIncludeDesignWind.IsChecked  = _bIncludeDesign;
            GlobalData.F617_txtParapetHeight.Text           = _sParapetHeight;
            GlobalData.F617_txtParapetElevation.Text        = _sParapetElevation;
            GlobalData.F617_optInternalPressure[_iInternalPressure].IsChecked    = true;
        }

        /// <summary>
        /// Runs before validation, so a box holding only spaces becomes empty and is rejected as an
        /// empty field instead of failing conversion.
        /// </summary>
        private void RemoveSpaces()
        {
            GlobalData.F617_txtRoofAngle.Text           = GlobalData.F617_txtRoofAngle.Text.Trim();
            GlobalData.F617_txt1.Text                   = GlobalData.F617_txt1.Text.Trim();
            GlobalData.F617_txt2.Text                   = GlobalData.F617_txt2.Text.Trim();
            GlobalData.F617_txt3.Text                   = GlobalData.F617_txt3.Text.Trim();
            GlobalData.F617_txt4.Text                   = GlobalData.F617_txt4.Text.Trim();
            GlobalData.F617_txt5.Text                   = GlobalData.F617_txt5.Text.Trim();
            GlobalData.F617_txtQiqz.Text                = GlobalData.F617_txtQiqz.Text.Trim();
            GlobalData.F617_txtParapetHeight.Text       = GlobalData.F617_txtParapetHeight.Text.Trim();
            GlobalData.F617_txtParapetElevation.Text    = GlobalData.F617_txtParapetElevation.Text.Trim();
        }

        /// <summary>
        /// Event-handler wrapper, so the same logic can also be called without event arguments from
        /// Window_Activated.
        /// </summary>
        private void UpdateVelocityPressure(object sender, RoutedEventArgs e)
        {
            UpdateVelocityPressure();
        }

        private void UpdateParapet(object sender, RoutedEventArgs e)
        {
            UpdateParapet();
        }

        /// <summary>
        /// Qiqz is enabled only when the second option is checked and the enclosure index is 1.
        /// This narrows the broader enabling done in SetDefaultData, which is why Window_Activated
        /// calls this afterwards.
        /// </summary>
        private void UpdateVelocityPressure()
        {
            int iEnclosureClassification = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optEnclosureClassification);

            if (GlobalData.F617_optVelocityPressure[1].IsChecked == true && iEnclosureClassification == 1)
            {
                GlobalData.F617_txtQiqz.IsEnabled = true;
            }
            else
            {
                GlobalData.F617_txtQiqz.IsEnabled = false;
            }
        }

        /// <summary>
        /// The two parapet boxes are enabled exactly when the include-design-wind checkbox is
        /// ticked.
        /// </summary>
        private void UpdateParapet()
        {
            if (GlobalData.F617_chkIncludeDesignWind.IsChecked == true)
            {
                GlobalData.F617_txtParapetHeight.IsEnabled      = true;
                GlobalData.F617_txtParapetElevation.IsEnabled   = true;
            }
            else
            {
                GlobalData.F617_txtParapetHeight.IsEnabled    = false;
                GlobalData.F617_txtParapetElevation.IsEnabled = false;
            }
        }

        /// <summary>
        /// Never returns false: every failure is reported by throwing, after focus has been moved
        /// to the offending box so the user lands on it when the message closes. A lone "." counts
        /// as empty because it cannot be converted. Other non-numeric text makes Convert.ToSingle
        /// throw FormatException, which ends up in the general catch of the OK handler.
        /// </summary>
        private bool ValidateFields()
        {
            bool    _isValid = true;

            try
            {
                RemoveSpaces();

                #region [ Roof Angle ]

                if (String.IsNullOrEmpty(GlobalData.F617_txtRoofAngle.Text) || GlobalData.F617_txtRoofAngle.Text.Equals("."))
                {
                    GlobalData.F617_txtRoofAngle.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                float   _iData = 0.0F;

                _iData = Convert.ToSingle(GlobalData.F617_txtRoofAngle.Text);

                // Inclusive range, so 0 and 45 pass while 45.5 is rejected.
                if (_iData < 0 || _iData > 45)
                {
                    GlobalData.F617_txtRoofAngle.Focus();

                    throw new ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                }

                #endregion

                #region [ 1, 2, 3, 4, 5 ]

                // The five numbered boxes are only checked for presence here, not for range.
                if (String.IsNullOrEmpty(GlobalData.F617_txt1.Text) || GlobalData.F617_txt1.Text.Equals("."))
                {
                    GlobalData.F617_txt1.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (String.IsNullOrEmpty(GlobalData.F617_txt2.Text) || GlobalData.F617_txt2.Text.Equals("."))
                {
                    GlobalData.F617_txt2.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (String.IsNullOrEmpty(GlobalData.F617_txt3.Text) || GlobalData.F617_txt3.Text.Equals("."))
                {
                    GlobalData.F617_txt3.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (String.IsNullOrEmpty(GlobalData.F617_txt4.Text) || GlobalData.F617_txt4.Text.Equals("."))
                {
                    GlobalData.F617_txt4.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (String.IsNullOrEmpty(GlobalData.F617_txt5.Text) || GlobalData.F617_txt5.Text.Equals("."))
                {
                    GlobalData.F617_txt5.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                // An empty Qiqz box is an error only while the box is enabled, so a blank disabled
                // box passes.
                if (String.IsNullOrEmpty(GlobalData.F617_txtQiqz.Text) || GlobalData.F617_txtQiqz.Text.Equals("."))
                {
                    if (GlobalData.F617_txtQiqz.IsEnabled)
                    {
                        GlobalData.F617_txtQiqz.Focus();

                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                }

                #endregion

                #region [ Parapet ]

                // Both parapet boxes must be non-empty even when the checkbox is off, but their
                // numeric ranges are checked only when it is on.
                if (String.IsNullOrEmpty(GlobalData.F617_txtParapetHeight.Text) || GlobalData.F617_txtParapetHeight.Text.Equals("."))
                {
                    GlobalData.F617_txtParapetHeight.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (String.IsNullOrEmpty(GlobalData.F617_txtParapetElevation.Text) || GlobalData.F617_txtParapetElevation.Text.Equals("."))
                {
                    GlobalData.F617_txtParapetElevation.Focus();

                    throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                if (GlobalData.F617_chkIncludeDesignWind.IsChecked.Value)
                {
                    float   _iParapetHeight;
                    float   _iParapetElevation;

                    _iParapetHeight = Convert.ToSingle(GlobalData.F617_txtParapetHeight.Text);

                    // Inclusive bounds, for example 1000000 passes and 1000000.5 fails.
                    if (_iParapetHeight < 0 || _iParapetHeight > 1000000)
                    {
                        GlobalData.F617_txtParapetHeight.Focus();

                        throw new ExceptionHandler.RangeErrorCustomException("Parapet Height should be in between 0.000 to 1000000.000");
                    }

                    _iParapetElevation = Convert.ToSingle(GlobalData.F617_txtParapetElevation.Text);

                    if (_iParapetElevation < 0 || _iParapetElevation > 100)
                    {
                        GlobalData.F617_txtParapetElevation.Focus();

                        throw new ExceptionHandler.RangeErrorCustomException("Parapet Elevation should be in between 0.000 to 100.000");
                    }
                }

                #endregion

                // Runs after all local checks, so its checks only see values that have already
                // passed them.
                GlobalData.ValidateFields(this);

            }
            catch (Exception)
            {
                throw;
            }

            return _isValid;
        }

        #endregion

        #region [ Text Event ]

        /// <summary>
        /// Handled takes the helper's result, so when the helper returns true the typed text is
        /// discarded before it reaches the box.
        /// </summary>
        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        #endregion

        #region [ Form Event ]

        /// <summary>
        /// Cancelling the close and hiding instead keeps the instance and its control values alive.
        /// Every Close call in this class, Dispose included, therefore only hides the window.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;

            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The Tag works as a one-shot flag. Clearing it means later activations, such as returning
        /// from one of this window's message boxes, do not retake the snapshot and overwrite the
        /// values Cancel should restore.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();

                UpdateVelocityPressure();
                UpdateParapet();

                this.Tag = "";
            }
        }
        #endregion

        #region [ Button Event ]

        /// <summary>
        /// The report image is saved only after validation succeeds, and then the window hides. The
        /// catch order matters: both custom exception types must come before the general Exception
        /// handler. Range errors use the range caption, while the other two cases share the error
        /// caption.
        /// </summary>
        private void Fig617_btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    // Save Image File
                    GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                    
                    Close();
                }
            }
            catch (ExceptionHandler.ErrorCustomException _el)
            {
                MessageBox.Show(_el.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (ExceptionHandler.RangeErrorCustomException _er)
            {
                MessageBox.Show(_er.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Restores the snapshot before hiding, so edits made since activation are lost.
        /// </summary>
        private void Fig617_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ResetData();

            Close();
        }

        #endregion

        /// <summary>
        /// Goes through Close, which Window_Closing turns into hiding, so this hides the window
        /// rather than destroying it.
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
