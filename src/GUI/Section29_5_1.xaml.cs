/*
 * Edits the Af_horiz and Af_vert text boxes held on GlobalData through a reusable dialog.
 * Activation with Tag set to "SetDefaultData" snapshots both texts, and Cancel restores them. OK
 * closes the window only after ValidateFields passes, and validation errors become message boxes.
 * Closing is cancelled and the window hidden, so the instance and its fields survive between
 * showings.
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
    public partial class Section29_5_1 : Window, IDisposable
    {
        /// <summary>
        /// Snapshot texts that ResetData writes back on Cancel.
        /// </summary>
        string _sAf_horiz = String.Empty;
        string _sAf_vert = String.Empty;
        public Section29_5_1()
        {
            InitializeComponent();
        }

        private void ResetData()
        {
            GlobalData.Sec29_5_1_txtAf_horiz.Text = _sAf_horiz;
            GlobalData.Sec29_5_1_txtAf_vert.Text = _sAf_vert;
        }

        private void SetDefaultData()
        {
            _sAf_horiz = GlobalData.Sec29_5_1_txtAf_horiz.Text;
            _sAf_vert = GlobalData.Sec29_5_1_txtAf_vert.Text;
        }

        private bool ValidateFields()
        {
            try
            {
                RemoveSpaces();
                // A lone "." counts as empty, since it can't be converted to a number.
                if (string.IsNullOrEmpty(GlobalData.Sec29_5_1_txtAf_horiz.Text) || GlobalData.Sec29_5_1_txtAf_horiz.Text.Equals("."))
                {
                    GlobalData.Sec29_5_1_txtAf_horiz.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                if (string.IsNullOrEmpty(GlobalData.Sec29_5_1_txtAf_vert.Text) || GlobalData.Sec29_5_1_txtAf_vert.Text.Equals("."))
                {
                    GlobalData.Sec29_5_1_txtAf_vert.Focus();
                    throw (new ErrorCustomException(Properties.Resources.msgEmptyField));
                }

                // After the empty tests, passes the window to GlobalData for further checks; any
                // exception it throws reaches the OK handler's catches.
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
            GlobalData.Sec29_5_1_txtAf_horiz.Text = GlobalData.Sec29_5_1_txtAf_horiz.Text.Trim();
            GlobalData.Sec29_5_1_txtAf_vert.Text = GlobalData.Sec29_5_1_txtAf_vert.Text.Trim();           
        }

        /// <summary>
        /// Function to validate numerics in all text fields with max digit as 3 digit
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// Exceptions from validation keep the window open: custom and range errors show their own
        /// text, and any other exception shows the empty-field message.
        /// </summary>
        private void Sec29_5_1_btnOk_Click(object sender, RoutedEventArgs e)
        {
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
        
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Clearing Tag stops later activations, such as after an error box closes, from
        /// overwriting the snapshot with edited values.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                this.Tag = "";
            }
        }

        private void Sec29_5_1_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ResetData();
            this.Close();
        }  

        // Dispose method 
        public virtual void Dispose()
        {
            // Window_Closing cancels this Close, so disposing only hides the window.
            if (this is IDisposable)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
        }
    }
}
