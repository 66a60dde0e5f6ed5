/*
 * Dialog for editing a roof angle and three cladding wind-area values that live in shared
 * GlobalData controls, not in this window. When it is activated with Tag "SetDefaultData" it
 * snapshots those values. Cancel restores the snapshot and OK validates. Closing is always
 * cancelled and the window is only hidden, so the same instance is reused.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindAnalysis.WAnalysis;
using WindAnalysis.ExceptionHandler;

namespace WindAnalysis.GUI
{
    public partial class Fig619 : System.Windows.Window,IDisposable
    {
        /// <summary>
        /// Snapshot taken by SetDefaultData and written back by ResetData. The index picks which
        /// button in the shared radio group is checked again.
        /// </summary>
        private int _iRoofType;
        private string _sRoofAngle = string.Empty;
        private string _s_Dimension = string.Empty;
        private string _s1 = string.Empty;
        private string _s2 = string.Empty;
        private string _s3 = string.Empty;

        public Fig619() { InitializeComponent(); }
        private void SetDefaultData()
        {
            // The recalculation runs before the snapshot, and the dimension box is not part of it,
            // so Cancel never restores that value.
            GlobalData.CalculateFig619Dimension_a();
            GlobalData.F619A_txtDimension.IsEnabled = false;
            _sRoofAngle = GlobalData.F619A_txtRoofAngle.Text.ToString();
            _s1 = GlobalData.F619A_txt1.Text.ToString();
            _s2 = GlobalData.F619A_txt2.Text.ToString();
            _s3 = GlobalData.F619A_txt3.Text.ToString();
            _iRoofType = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F619A_optRoofType);
        }
        private void ResetData()
        {
            GlobalData.F619A_txtRoofAngle.Text = _sRoofAngle;
            GlobalData.F619A_txt1.Text = _s1;
            GlobalData.F619A_txt2.Text = _s2;
            GlobalData.F619A_txt3.Text = _s3;
            GlobalData.F619A_optRoofType[_iRoofType].IsChecked = true;
          
        }
        private void RemoveSpaces()
        {
            GlobalData.F619A_txtRoofAngle.Text = GlobalData.F619A_txtRoofAngle.Text.Trim();
            GlobalData.F619A_txt1.Text = GlobalData.F619A_txt1.Text.Trim();
            GlobalData.F619A_txt2.Text = GlobalData.F619A_txt2.Text.Trim();
            GlobalData.F619A_txt3.Text = GlobalData.F619A_txt3.Text.Trim();
       }
        private bool ValidateFields()
        {
            try
            {
                // Trimming writes back into the shared boxes, so the removed spaces stay removed
                // even if validation fails.
                RemoveSpaces();
                //validate roof angle and its range
                if ((string.IsNullOrEmpty(GlobalData.F619A_txtRoofAngle.Text)) || (GlobalData.F619A_txtRoofAngle.Text.Equals(".")))
                {
                    GlobalData.F619A_txtRoofAngle.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                float floatValue = 0;
                // A lone "." counts as empty above. Other text that cannot be parsed makes
                // Convert.ToSingle throw FormatException, which the OK handler shows under the
                // general error caption.
                floatValue = Convert.ToSingle(GlobalData.F619A_txtRoofAngle.Text);
                // Both bounds are inclusive: 0 and 45 pass, while 45.5 throws the range error and
                // puts focus back on the angle box.
                if (floatValue < 0 || floatValue > 45)
                {
                    GlobalData.F619A_txtRoofAngle.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                }

                //validate Effective Wind Areas (for cladding)
                if ((string.IsNullOrEmpty(GlobalData.F619A_txt1.Text)) || (GlobalData.F619A_txt1.Text.Equals(".")))
                {
                    GlobalData.F619A_txt1.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if ((string.IsNullOrEmpty(GlobalData.F619A_txt2.Text)) || (GlobalData.F619A_txt2.Text.Equals(".")))
                {
                    GlobalData.F619A_txt2.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                if ((string.IsNullOrEmpty(GlobalData.F619A_txt3.Text)) || (GlobalData.F619A_txt3.Text.Equals(".")))
                {
                    GlobalData.F619A_txt3.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }
                // The method returns true only when nothing throws, so a failure always arrives as
                // an exception and never as false.
                GlobalData.ValidateFields(this);
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled suppresses the typed text, so input is rejected whenever the helper
            // returns true. This handler uses the two-digit check and NumericOnly uses the
            // three-digit one.
            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding the window keeps it and its state alive for the next
            // showing.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                // Clearing the Tag limits the snapshot to the first activation after the request.
                // Later activations, such as returning from a message box, then cannot overwrite
                // it with edited values.
                this.Tag = "";
            }
        }

        private void Fig619_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    Close();
                }
            }
            catch (ErrorCustomException c)
            {
                // Each exception type gets its own caption. Range errors use the range caption;
                // everything else, including parse failures, uses the general error caption.
                MessageBox.Show(c.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (RangeErrorCustomException eRange)
            {
                MessageBox.Show(eRange.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception p)
            {
                MessageBox.Show(p.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        private void Fig619_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The report image is refreshed after the restore, so it is produced from the restored
            // values.
            ResetData();
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
            Close();
        }
        private void GetImageOnOptionClick(object sender, RoutedEventArgs e)
        {
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
        }

        #region IDisposable Members

        public virtual void Dispose()
        {
            if (this != null)
            {
                // Window_Closing intercepts Close, so disposal only hides the window.
                Close();
                GC.SuppressFinalize(this);
            }
        }

        #endregion
    }
}
