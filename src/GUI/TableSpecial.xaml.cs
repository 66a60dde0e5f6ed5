/*
 * Lets the user edit a wind directionality factor and a grid of special-case rows, both held in
 * shared controls on GlobalData rather than in this window. When the window is activated with Tag
 * set to "SetDefaultData", it snapshots the factor text and a copy of the grid's table. Cancel
 * restores that snapshot. OK validates every field first and keeps the edits only if validation
 * passes. Closing is always turned into hiding, so one instance and its snapshot live on between
 * uses, and Close() from either button only hides the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.WAnalysis;
using WindAnalysis.Properties;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for TableSpecial.xaml
    /// </summary>
    public partial class TableSpecial : Window, IDisposable
    {
        /// <summary>
        /// Factor text captured by SetDefaultData and written back by ResetData on Cancel.
        /// </summary>
        string _sWindDirFactorKd = string.Empty;
        /// <summary>
        /// Detached copy of the grid's rows; its DefaultView becomes the grid's source after a
        /// Cancel.
        /// </summary>
        DataTable dt = new DataTable();

        public TableSpecial()
        {
            InitializeComponent();
        }

        #region Member functions

        private void SetDefaultData()
        {
            GlobalData.SC_grdSpecialCase.Items.Refresh();
            _sWindDirFactorKd = GlobalData.SC_txtWindDirFactorKd.Text;
            // DataView.ToTable builds a new table, so later edits through the grid's live view do
            // not reach dt.
            dt = ((DataView)(GlobalData.SC_grdSpecialCase.ItemsSource)).ToTable();
        }

        private void ResetData()
        {
            GlobalData.SC_txtWindDirFactorKd.Text = _sWindDirFactorKd;
            // Rebinding to dt.DefaultView drops every grid edit made since the last snapshot.
            GlobalData.SC_grdSpecialCase.ItemsSource = dt.DefaultView;
        }

        private void RemoveSpaces()
        {
            GlobalData.SC_txtWindDirFactorKd.Text = GlobalData.SC_txtWindDirFactorKd.Text.Trim();
        }

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to the helper's result blocks the typed character whenever the
            // helper returns true.
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        private bool ValidateFields()
        {
            try
            {
                // A lone "." passes the keystroke filter but cannot be converted, so it counts as
                // empty here.
                if (string.IsNullOrEmpty(GlobalData.SC_txtWindDirFactorKd.Text) || GlobalData.SC_txtWindDirFactorKd.Text.Equals("."))
                {
                    GlobalData.SC_txtWindDirFactorKd.Focus();
                    throw new ErrorCustomException(Properties.Resources.msgEmptyField);
                }

                float Wdrf = Convert.ToSingle(GlobalData.SC_txtWindDirFactorKd.Text);

                // Both bounds are inclusive. For example, 0.85 and 1 pass, while 0.849 or 1.001
                // throw a range error that the OK handler shows under the range caption.
                if ( Wdrf < 0.85f || Wdrf > 1)
                {
                    GlobalData.SC_txtWindDirFactorKd.Focus();
                    throw new RangeErrorCustomException("Valid values are numbers from 0.850 to 1.000");
                }

                DataView dView = ((DataView)(GlobalData.SC_grdSpecialCase.ItemsSource));

                // The first pass checks columns 2 and 3 of every row for blanks before any
                // parsing. An empty cell in a later row is therefore reported ahead of a
                // non-numeric cell in an earlier row.
                for (int i = 0; i < dView.Table.Rows.Count; i++)
                {
                    string A = dView.Table.Rows[i][2].ToString().Trim();
                    string B = dView.Table.Rows[i][3].ToString().Trim();

                    // A "." or a backspace character left in a cell is treated the same as an
                    // empty cell.
                    if (string.IsNullOrEmpty(A) || A.Equals(".") || A.Equals("\b"))
                    {
                        GlobalData.SC_grdSpecialCase.Focus();
                        throw new ErrorCustomException("Empty cells are not allowed.");
                    }

                    if (string.IsNullOrEmpty(B) || B.Equals(".") || B.Equals("\b"))
                    {
                        GlobalData.SC_grdSpecialCase.Focus();
                        throw new ErrorCustomException("Empty cells are not allowed.");
                    }
                }


                for (int i = 0; i < dView.Table.Rows.Count; i++)
                {
                    float af = 0, cf = 0;

                    try
                    {
                        // Any conversion failure is rethrown as ErrorCustomException, so its
                        // message and caption come from the OK handler; this path does not move
                        // focus.
                        af = Convert.ToSingle(dView.Table.Rows[i][2].ToString().Trim());
                        cf = Convert.ToSingle(dView.Table.Rows[i][3].ToString().Trim());
                    }
                    catch
                    {
                        throw new ErrorCustomException("Only numeric values are allowed in cells.");
                    }

                    // Inclusive range, so 0 and 1000000 are accepted.
                    if (af < 0 || af > 1000000)
                    {
                        GlobalData.SC_grdSpecialCase.Focus();
                        throw new ErrorCustomException("Af should be in between 0.000 to 1000000.000");
                    }

                    // Inclusive range from -10 to 10.
                    if (cf < -10 || cf > 10)
                    {
                        GlobalData.SC_grdSpecialCase.Focus();
                        throw new ErrorCustomException("Cf should be in between -10.000 to 10.000");
                    }
                }

                // Every failed check throws, so this method never returns false.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Events

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding keeps the instance, the snapshot fields and the
            // bound controls for the next showing.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Clearing Tag afterwards means a later activation does not retake the snapshot, for
            // example when focus comes back after an error message box. Cancel then still restores
            // the values from when the window was opened.
            if (Convert.ToString(this.Tag) == "SetDefaultData")
            {
                SetDefaultData();
                this.Tag = "";
            }
        }

        private void Geometry_BtnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {
                    // This runs only after validation. A non-numeric height throws into the
                    // generic catch, and the window stays open.
                    GlobalData.prevHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                    RemoveSpaces();
                    Close();
                }
            }
            catch (ErrorCustomException Errex)
            {
                // Exceptions are matched in order, so each custom type gets its own caption and
                // anything else falls through to the last handler.
                System.Windows.MessageBox.Show(Errex.Message, Properties.Resources.capError1,
                              System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException Errex)
            {
                System.Windows.MessageBox.Show(Errex.Message, Properties.Resources.capRange,
                              System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1,
                              System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        private void Geometry_BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restoring before Close means the hidden window and the shared controls hold the
            // pre-edit values.
            ResetData();
            Close();
        }
        #endregion

        public virtual void Dispose()
        {
            if (this != null)
            {
                // Close passes through Window_Closing, which cancels it and hides the window
                // instead.
                Close();
                GC.SuppressFinalize(this);
            }
        }
    }
}
