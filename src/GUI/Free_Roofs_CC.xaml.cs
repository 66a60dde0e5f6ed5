/*
 * Edits one of three sets of free-roof inputs that live in GlobalData text boxes, with the set
 * chosen by GlobalData.iAP_FPC_SelectedIndex. When the window is activated with Tag set to
 * "SetDefaultData", SetDefaultData recomputes the dimension, locks its box and saves the roof
 * angle and the three other texts. Cancel writes those saved texts back. OK trims and checks them
 * and closes only when every check passes. Closing is turned into hiding, so one instance and its
 * saved snapshot carry over between openings.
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
    /// Interaction logic for Free_Roofs_CC.xaml
    /// </summary>
    public partial class Free_Roofs_CC : Window, IDisposable
    {
        /// <summary>
        /// _sRoofAngle, _s1, _s2 and _s3 hold the snapshot that SetDefaultData takes and ResetData
        /// writes back. They start empty, so a Cancel before any snapshot writes empty text into
        /// the boxes.
        /// </summary>
        string _sRoofAngle = string.Empty;
        string _s_Dimension = string.Empty;
        string _s1          = string.Empty;
        string _s2          = string.Empty;
        string _s3          = string.Empty;
        public Free_Roofs_CC()
        {
            InitializeComponent();
        }

        #region "Methods"

        /// <summary>
        /// Each branch recomputes the dimension through CalculateFreeRoofCCDimension_a, disables
        /// the matching dimension box so the user cannot type into it here, and then copies the
        /// four editable texts into the snapshot fields. An index other than 0, 1 or 2 does nothing
        /// and keeps the previous snapshot.
        /// </summary>
        private void SetDefaultData()
        {
            if (GlobalData.iAP_FPC_SelectedIndex == 0)  //Less than or equal to 23m
            {
                GlobalData.CalculateFreeRoofCCDimension_a();


                GlobalData.F30_8_1_txtDimension.IsEnabled = false;

                _sRoofAngle = GlobalData.F30_8_1_txtRoofAngle.Text;
                _s1 = GlobalData.F30_8_1_txt1.Text;
                _s2 = GlobalData.F30_8_1_txt2.Text;
                _s3 = GlobalData.F30_8_1_txt3.Text;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1) //Between 23m and 75m
            {
                GlobalData.CalculateFreeRoofCCDimension_a();

                GlobalData.F30_8_2_txtDimension.IsEnabled = false;

                _sRoofAngle = GlobalData.F30_8_2_txtRoofAngle.Text;
                _s1 = GlobalData.F30_8_2_txt1.Text;
                _s2 = GlobalData.F30_8_2_txt2.Text;
                _s3 = GlobalData.F30_8_2_txt3.Text;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2) //Greater or Equal to 75m
            {
                GlobalData.CalculateFreeRoofCCDimension_a();


                GlobalData.F30_8_3_txtDimension.IsEnabled = false;

                _sRoofAngle = GlobalData.F30_8_3_txtRoofAngle.Text;
                _s1 = GlobalData.F30_8_3_txt1.Text;
                _s2 = GlobalData.F30_8_3_txt2.Text;
                _s3 = GlobalData.F30_8_3_txt3.Text;
            }
        }

        /// <summary>
        /// Writes the snapshot back into the set chosen by the current index. That index must still
        /// name the set SetDefaultData copied from; if it changed in between, another set's boxes
        /// receive these texts.
        /// </summary>
        private void ResetData()
        {
            if (GlobalData.iAP_FPC_SelectedIndex == 0)  //Less than or equal to 23m
            {
                GlobalData.F30_8_1_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F30_8_1_txt1.Text = _s1;
                GlobalData.F30_8_1_txt2.Text = _s2;
                GlobalData.F30_8_1_txt3.Text = _s3;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1) //Between 23m and 75m
            {
                GlobalData.F30_8_2_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F30_8_2_txt1.Text = _s1;
                GlobalData.F30_8_2_txt2.Text = _s2;
                GlobalData.F30_8_2_txt3.Text = _s3;
            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2) //Greater or Equal to 75m
            {
                GlobalData.F30_8_3_txtRoofAngle.Text = _sRoofAngle;
                GlobalData.F30_8_3_txt1.Text = _s1;
                GlobalData.F30_8_3_txt2.Text = _s2;
                GlobalData.F30_8_3_txt3.Text = _s3;
            }
        }

        /// <summary>
        /// Trims leading and trailing whitespace in place on the four editable boxes of the
        /// selected set. A box holding only spaces therefore becomes empty and fails the empty
        /// check in ValidateFields.
        /// </summary>
        private void RemoveSpaces()
        {
            if (GlobalData.iAP_FPC_SelectedIndex == 0)  //Less than or equal to 23m
            {
                GlobalData.F30_8_1_txtRoofAngle.Text = GlobalData.F30_8_1_txtRoofAngle.Text.Trim();
                GlobalData.F30_8_1_txt1.Text = GlobalData.F30_8_1_txt1.Text.Trim();
                GlobalData.F30_8_1_txt2.Text = GlobalData.F30_8_1_txt2.Text.Trim();
                GlobalData.F30_8_1_txt3.Text = GlobalData.F30_8_1_txt3.Text.Trim();

            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 1) //Between 23m and 75m
            {
                GlobalData.F30_8_2_txtRoofAngle.Text = GlobalData.F30_8_2_txtRoofAngle.Text.Trim();
                GlobalData.F30_8_2_txt1.Text = GlobalData.F30_8_2_txt1.Text.Trim();
                GlobalData.F30_8_2_txt2.Text = GlobalData.F30_8_2_txt2.Text.Trim();
                GlobalData.F30_8_2_txt3.Text = GlobalData.F30_8_2_txt3.Text.Trim();

            }
            else if (GlobalData.iAP_FPC_SelectedIndex == 2) //Greater or Equal to 75m
            {
                GlobalData.F30_8_3_txtRoofAngle.Text = GlobalData.F30_8_3_txtRoofAngle.Text.Trim();
                GlobalData.F30_8_3_txt1.Text = GlobalData.F30_8_3_txt1.Text.Trim();
                GlobalData.F30_8_3_txt2.Text = GlobalData.F30_8_3_txt2.Text.Trim();
                GlobalData.F30_8_3_txt3.Text = GlobalData.F30_8_3_txt3.Text.Trim();
            }

        }

        /// <summary>
        /// Returns true or throws, and never returns false. Checks run in a fixed order, roof angle
        /// first, and the first failing box gets focus before the exception, so the user lands on
        /// that box after the message box. Errors go to Free_Roofs_CC_btnOK_Click, which picks the
        /// caption by exception type.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Trimming has to run before the empty checks so that whitespace-only entries
                // count as empty.
                RemoveSpaces();
                if (GlobalData.iAP_FPC_SelectedIndex == 0)
                {
                    //Roof Angle
                    if (string.IsNullOrEmpty(GlobalData.F30_8_1_txtRoofAngle.Text) || GlobalData.F30_8_1_txtRoofAngle.Text.Equals("."))
                    {
                        GlobalData.F30_8_1_txtRoofAngle.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }

                    float _floatText = 0;
                    // Convert.ToSingle parses with the current culture. Text it cannot parse
                    // throws FormatException, which reaches the general catch in the OK handler.
                    // The range is inclusive: 0 and 45 pass, and 45.01 fails.
                    _floatText = Convert.ToSingle(GlobalData.F30_8_1_txtRoofAngle.Text);
                    if (_floatText < 0 || _floatText > 45)
                    {
                        GlobalData.F30_8_1_txtRoofAngle.Focus();
                        throw new ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                    }

                    //If Blank then set Focus to that Field.

                    if (string.IsNullOrEmpty(GlobalData.F30_8_1_txt1.Text) || GlobalData.F30_8_1_txt1.Text.Equals("."))
                    {
                        // The other three boxes are only checked for being empty or a lone ".";
                        // this method does not range-check their numeric values.
                        GlobalData.F30_8_1_txt1.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    if (string.IsNullOrEmpty(GlobalData.F30_8_1_txt2.Text) || GlobalData.F30_8_1_txt2.Text.Equals("."))
                    {
                        GlobalData.F30_8_1_txt2.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    if (string.IsNullOrEmpty(GlobalData.F30_8_1_txt3.Text) || GlobalData.F30_8_1_txt3.Text.Equals("."))
                    {
                        GlobalData.F30_8_1_txt3.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                }

                else if (GlobalData.iAP_FPC_SelectedIndex == 1)
                {
                    //Roof Angle
                    if (string.IsNullOrEmpty(GlobalData.F30_8_2_txtRoofAngle.Text) || GlobalData.F30_8_2_txtRoofAngle.Text.Equals("."))
                    {
                        GlobalData.F30_8_2_txtRoofAngle.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }

                    float _floatText = 0;
                    _floatText = Convert.ToSingle(GlobalData.F30_8_2_txtRoofAngle.Text);
                    if (_floatText < 0 || _floatText > 45)
                    {
                        GlobalData.F30_8_2_txtRoofAngle.Focus();
                        throw new ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                    }

                    //If Blank then set Focus to that Field.

                    if (string.IsNullOrEmpty(GlobalData.F30_8_2_txt1.Text) || GlobalData.F30_8_2_txt1.Text.Equals("."))
                    {
                        GlobalData.F30_8_2_txt1.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    if (string.IsNullOrEmpty(GlobalData.F30_8_2_txt2.Text) || GlobalData.F30_8_2_txt2.Text.Equals("."))
                    {
                        GlobalData.F30_8_2_txt2.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    if (string.IsNullOrEmpty(GlobalData.F30_8_2_txt3.Text) || GlobalData.F30_8_2_txt3.Text.Equals("."))
                    {
                        GlobalData.F30_8_2_txt3.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                }

                else if (GlobalData.iAP_FPC_SelectedIndex == 2)
                {
                    //Roof Angle
                    if (string.IsNullOrEmpty(GlobalData.F30_8_3_txtRoofAngle.Text) || GlobalData.F30_8_3_txtRoofAngle.Text.Equals("."))
                    {
                        GlobalData.F30_8_3_txtRoofAngle.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }

                    float _floatText = 0;
                    _floatText = Convert.ToSingle(GlobalData.F30_8_3_txtRoofAngle.Text);
                    if (_floatText < 0 || _floatText > 45)
                    {
                        GlobalData.F30_8_3_txtRoofAngle.Focus();
                        throw new ExceptionHandler.RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                    }

                    //If Blank then set Focus to that Field.

                    if (string.IsNullOrEmpty(GlobalData.F30_8_3_txt1.Text) || GlobalData.F30_8_3_txt1.Text.Equals("."))
                    {
                        GlobalData.F30_8_3_txt1.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    if (string.IsNullOrEmpty(GlobalData.F30_8_3_txt2.Text) || GlobalData.F30_8_3_txt2.Text.Equals("."))
                    {
                        GlobalData.F30_8_3_txt2.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                    if (string.IsNullOrEmpty(GlobalData.F30_8_3_txt3.Text) || GlobalData.F30_8_3_txt3.Text.Equals("."))
                    {
                        GlobalData.F30_8_3_txt3.Focus();
                        throw new ExceptionHandler.ErrorCustomException(Properties.Resources.msgEmptyField);
                    }
                }

                // After the selected set passes, GlobalData.ValidateFields is called with this
                // window. It also runs when the index is outside 0 to 2, where none of the checks
                // above apply.
                GlobalData.ValidateFields(this);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region "Form Events"
        /// <summary>
        /// Setting e.Handled to true when IsTextNumeric2Digits returns true stops the typed text
        /// from reaching the box; a false result lets the input through.
        /// </summary>
        private void NumericOnlySlider(object sender, TextCompositionEventArgs e)
        {
            //Check if value is Numeric

            e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
        }

        /// <summary>
        /// Same as NumericOnlySlider, but decided by IsTextNumeric3Digits.
        /// </summary>
        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            //Check if value is Numeric

            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// As the Closing handler, this cancels every close and hides the window instead. Close in
        /// the OK, Cancel and Dispose paths therefore only hides this instance, and the snapshot
        /// fields survive for the next showing.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Runs SetDefaultData only when a caller has set Tag to "SetDefaultData", then clears Tag.
        /// Without the clear, any later activation, such as returning from a message box, would
        /// recompute the dimension and overwrite the snapshot with edited values, and Cancel could
        /// no longer restore the originals. Convert.ToString turns a null Tag into an empty string,
        /// so a null Tag is skipped.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            //Set the Default Slider value according to the Building type
            if (Convert.ToString(Tag) == "SetDefaultData")
            {
                SetDefaultData();
                Tag = "";
            }
        }


        /// <summary>
        /// Closes only when validation succeeds. Each failure shows a message box and leaves the
        /// window open, with focus on the offending box. ErrorCustomException and any other
        /// exception, such as a FormatException from an unparsable roof angle, use capError1;
        /// RangeErrorCustomException uses capRange.
        /// </summary>
        private void Free_Roofs_CC_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    Close();
                }
            }
            catch (ExceptionHandler.ErrorCustomException _e)
            {
                MessageBox.Show(_e.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            catch (ExceptionHandler.RangeErrorCustomException _e)
            {
                MessageBox.Show(_e.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        /// <summary>
        /// Restores the saved texts before calling GetImage, so the report image is redrawn after
        /// the values are put back. The window is then hidden through the Closing handler.
        /// </summary>
        private void Free_Roofs_CC_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ResetData();
            WAnalysis.GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
            Close();
        }
        #endregion

        /// <summary>
        /// Redraws the report image into GlobalData.ImgReportViewer when an option is clicked,
        /// without validating or saving anything.
        /// </summary>
        private void GetImageOnOptionClick(object sender, RoutedEventArgs e)
        {
            WAnalysis.GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);

        }

        #region IDisposable Members

        /// <summary>
        /// Close goes through the Closing handler, which hides the window rather than closing it;
        /// GC.SuppressFinalize then tells the runtime not to finalize this object.
        /// </summary>
        public virtual void Dispose()
        {
            if(this != null)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
        }

        #endregion

        /// <summary>
        /// Does nothing on load; setup runs on activation instead, driven by Tag.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
