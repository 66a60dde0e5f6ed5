/*
 * Lets the user edit the force-coefficient inputs that GlobalData keeps in its F621_ controls: a
 * cross-section radio group, a check box, the Af/Bh text box and a grid whose column 2 holds
 * horizontal dimensions. On activation with the one-shot Tag set, the window copies those inputs.
 * Cancel writes the copy back. OK validates them, stores the grid values through GlobalData and
 * records prevHeight. Closing only hides the window, so the same instance keeps its state between
 * openings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Figure619.xaml: the force coefficients of Figure 6-21 for chimneys,
    /// tanks and similar structures. BindControl points the F621_ fields at its controls.
    /// </summary>
    public partial class Figure619 : Window, IDisposable
    {
        /// <summary>
        /// Inputs as they were when the dialog was opened; Cancel puts them back.
        /// </summary>
        int _iCrossSection;
        bool? _bUse65;
        string _sAfBh = string.Empty;
        /// <summary>
        /// ToTable makes a separate copy of the grid's table, so edits made after the copy was
        /// taken do not reach it.
        /// </summary>
        DataTable dt = new DataTable();

        public Figure619()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            GlobalData.F621_grdFrcCoeChim.Items.Refresh();
            // ResetData uses this value as an index into the same radio group, so it has to fall
            // inside that group.
            _iCrossSection = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F621_optCrossSection);
            _bUse65 = GlobalData.F621_chkUse65.IsChecked;
            _sAfBh = GlobalData.F621_txtAfBh.Text;
            dt = ((DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource).ToTable();
        }

        private void ResetData()
        {
            GlobalData.F621_optCrossSection[_iCrossSection].IsChecked = true;
            GlobalData.F621_chkUse65.IsChecked = _bUse65;
            GlobalData.F621_txtAfBh.Text = _sAfBh;
            // Rebinding the grid to the copy's view drops every grid edit made since
            // SetDefaultData. The next SetDefaultData then copies that view into a new table.
            GlobalData.F621_grdFrcCoeChim.ItemsSource = dt.DefaultView;
        }

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // When the helper returns true, the keystroke is marked handled and never reaches the
            // box.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        private bool ValidateFields()
        {
            // The trimmed text is written back to the box, so later checks and readers see it
            // without spaces.
            GlobalData.F621_txtAfBh.Text = GlobalData.F621_txtAfBh.Text.Trim();
            // Af/Bh is read by the reports only when the factor is used.
            if (GlobalData.F621_chkUse65.IsChecked == true &&
                (string.IsNullOrEmpty(GlobalData.F621_txtAfBh.Text) || GlobalData.F621_txtAfBh.Text.Equals(".")))
            {
                GlobalData.F621_txtAfBh.Focus();
                throw new ErrorCustomException(Properties.Resources.msgEmptyField);
            }

            // Only column 2, the horizontal dimension, is edited by the user.
            DataView gridData = (DataView)GlobalData.F621_grdFrcCoeChim.ItemsSource;
            for (int i = 0; i < gridData.Table.Rows.Count; i++)
            {
                string txtCellValue = gridData.Table.Rows[i][2].ToString().Trim();
                if (string.IsNullOrEmpty(txtCellValue) || txtCellValue.Equals(".") || txtCellValue.Equals("\b"))
                {
                    GlobalData.F621_grdFrcCoeChim.Focus();
                    throw new ErrorCustomException("Empty cells are not allowed.");
                }
            }

            // Every row is checked for empty cells before any row is parsed. An empty cell in a
            // later row is therefore reported ahead of a non-numeric cell in an earlier row.
            for (int i = 0; i < gridData.Table.Rows.Count; i++)
            {
                float txtCellValue = 0;
                try
                {
                    // A FormatException or OverflowException from the current-culture parse
                    // becomes the generic numeric message.
                    txtCellValue = Convert.ToSingle(gridData.Table.Rows[i][2].ToString().Trim());
                }
                catch
                {
                    throw new ErrorCustomException("Only numeric values are allowed in cells.");
                }

                // Both bounds are inclusive: 0 and 500 pass, and 500.1 fails.
                if (txtCellValue < 0 || txtCellValue > 500)
                {
                    GlobalData.F621_grdFrcCoeChim.Focus();
                    throw new RangeErrorCustomException("Hrz. Dim. should be in between 0.000 to 500.000");
                }
            }

            // The window-wide checks run last. The method never returns false; it returns true or
            // throws, and the OK handler catches the exception.
            GlobalData.ValidateFields(this);
            return true;
        }

        /// <summary>
        /// The close is cancelled and the window hidden, so the bound instance can be shown again.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The Tag is cleared right away, so later activations, such as after a message box
            // closes, do not retake the copy and overwrite what Cancel restores.
            if (Convert.ToString(Tag) == "SetDefaultData")
            {
                SetDefaultData();
                Tag = "";
            }
        }

        private void Fig619_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    // These steps run only after validation passes. If AP_BS_txtHeight does not
                    // hold a number, Convert.ToSingle throws, the general catch shows the message
                    // and the window stays open.
                    GlobalData.SetFig621GridValue();
                    GlobalData.prevHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    Close();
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Fig619_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Inputs are restored before Close, which only hides the window, so reopening shows
            // the restored values.
            ResetData();
            Close();
        }

        public virtual void Dispose()
        {
            if (this != null)
            {
                // Window_Closing intercepts this Close and only hides the window.
                Close();
                GC.SuppressFinalize(this);
            }
        }
    }
}
