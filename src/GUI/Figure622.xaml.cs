/*
 * A dialog for choosing tower cross-section, member shape and wind direction, and for editing
 * coefficient values in a grid. The radio button groups and the grid are held in GlobalData. On an
 * activation with Tag set to "SetDefaultData", it saves the selected index of each radio group and
 * a table copy of the grid's data. Cancel restores those selections and that table. OK checks
 * every grid row's third column, runs the shared GlobalData field check, and saves the current
 * height before closing. Wind direction options are usable only when the first cross-section
 * option is selected.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.GUI
    {
    /// <summary>
    /// Interaction logic for Figure622.xaml
    /// </summary>
    public partial class Figure622 : Window, IDisposable
    {
        #region "Declarations"
        /// <summary>
        /// Selected indexes captured in SetDefaultData, which ResetData later uses to re-check the
        /// same radio buttons.
        /// </summary>
        int _iTowerCross;
        int _iMemberShape;
        int _iWindDirection;
        /// <summary>
        /// Snapshot of the grid rows. ResetData binds its DefaultView back to the grid so that
        /// edits made since activation are discarded.
        /// </summary>
        DataTable dt = new DataTable();
        #endregion
        #region "Constructor"
        public Figure622()
            {
                InitializeComponent();
            }
        #endregion
        #region "Private Methods"
        /// <summary>
        /// Loads data from globaldata
        /// </summary>
        private void SetDefaultData()
            {
                // Refreshes the grid first, so the snapshot below is taken from what the grid
                // currently shows.
                GlobalData.F622_grdFrcCoePrsTrusTow.Items.Refresh();

                _iTowerCross = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optTowerCross);
                _iMemberShape = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optMemberShape);
                _iWindDirection = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F622_optWindDirection);

                // ToTable builds a new table from the view, so later edits in the grid do not
                // change this snapshot.
                dt = ((DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource).ToTable();

                // Index 0 of the cross-section group enables both wind direction options; any
                // other index disables the group and its options.
                if (_iTowerCross == 0) // Square
                {
                    Fig622_grpWindDirection.IsEnabled = true;
                    GlobalData.F622_optWindDirection[0].IsEnabled = true;
                    GlobalData.F622_optWindDirection[1].IsEnabled = true;
                }

                else
                {
                    Fig622_grpWindDirection.IsEnabled = false;
                    GlobalData.F622_optWindDirection[0].IsEnabled = false;
                    GlobalData.F622_optWindDirection[1].IsEnabled = false;

                }
            }
        /// <summary>
        /// Resets the data to original state(before open the dialog)
        /// </summary>
        private void ResetData()
            {
                //Tower cross section
                GlobalData.F622_optTowerCross[_iTowerCross].IsChecked = true;
                //Tower Member Spape
                GlobalData.F622_optMemberShape[_iMemberShape].IsChecked = true;
                //Wind direction
                GlobalData.F622_optWindDirection[_iWindDirection].IsChecked = true;
                // Swapping the ItemsSource back to the snapshot table replaces the edited rows in
                // one step.
                GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource = dt.DefaultView;
            }
        /// <summary>
        /// Validates manual input fields
        /// </summary>
        /// <returns>True - validation successful; False-vaidation failed; Exception thrown</returns>
        private bool ValidateFields()
            {
                try
                {
                    // Iterates the view's underlying Table.Rows, so every row is checked
                    // regardless of any filter or sort on the view.
                    DataView dv = (DataView)GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

                    for (int j = 0; j < dv.Table.Rows.Count; j++)
                    {
                        // Column index 2 holds the value being validated; other columns are not
                        // checked here.
                        string str = dv.Table.Rows[j][2].ToString().Trim();

                        // Rejects blank cells as well as a cell holding only "." or only a
                        // backspace character. For example, " . " trims to "." and fails with the
                        // empty-cells error.
                        if (string.IsNullOrEmpty(str) || str.Equals(".") || str.Equals("\b"))
                        {
                            GlobalData.F622_grdFrcCoePrsTrusTow.Focus();
                            throw new ExceptionHandler.ErrorCustomException("Empty cells are not allowed.");
                        }
                    }

                    // A second pass runs only after every row passed the empty check, so an
                    // empty-cell error is reported before any numeric or range error.
                    for (int i = 0; i < dv.Table.Rows.Count; i++)
                    {
                        float sCd = 0;

                        try
                        {
                            // A non-numeric cell such as "abc" is reported as an error, and unlike
                            // the other failures, grid focus is not set.
                            sCd = Convert.ToSingle(dv.Table.Rows[i][2].ToString().Trim());
                        }
                        catch
                        {
                            throw new ExceptionHandler.ErrorCustomException("Only numeric values are allowed in cells.");
                        }

                        // The allowed range is 0 to 1 inclusive: "0.75" passes, while "1.2" raises
                        // a range error.
                        if (sCd < 0 || sCd > 1)
                        {
                            GlobalData.F622_grdFrcCoePrsTrusTow.Focus();
                            throw new ExceptionHandler.RangeErrorCustomException("Ratio should be in between 0.000 to 1.000");
                        }
                    }

                    // Any exception thrown by the shared GlobalData check propagates to the OK
                    // handler like the local ones.
                    GlobalData.ValidateFields(this);
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        #endregion
        #region "Events"
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
                //Hide instead of throwing dispose exception
                e.Cancel = true;
                Visibility = Visibility.Hidden;
            }

        private void Window_Activated(object sender, EventArgs e)
            {
                //Manually invoke initialize so that everytime focus is set on GUI,
                //Data gets refetched
                if (Convert.ToString(Tag) == "SetDefaultData")
                {
                    SetDefaultData();
                    Tag = "";
                }
            }

        private void Fig622_btnOK_Click(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (ValidateFields())
                        {
                            // Runs only after validation succeeds. If the height text is not
                            // numeric, Convert throws, the general catch shows the message, and
                            // the window stays open.
                            GlobalData.prevHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);
                            this.Close();
                        }
                }
                catch (ExceptionHandler.ErrorCustomException ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (ExceptionHandler.RangeErrorCustomException ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }

        private void Fig622_btnCancel_Click(object sender, RoutedEventArgs e)
            {
                // Restores the snapshot before Close, which only hides the window.
                ResetData();
                this.Close();
            }

        /// <summary>
        /// These two handlers repeat the enable and disable logic from SetDefaultData, so the wind
        /// direction group follows the cross-section choice as the user changes it.
        /// </summary>
        private void Fig622_optSquare_Checked(object sender, RoutedEventArgs e)
        {
            Fig622_grpWindDirection.IsEnabled = true;
            GlobalData.F622_optWindDirection[0].IsEnabled = true;
            GlobalData.F622_optWindDirection[1].IsEnabled = true;
        }

        private void Fig622_optTriange_Checked(object sender, RoutedEventArgs e)
        {
            Fig622_grpWindDirection.IsEnabled = false;
            GlobalData.F622_optWindDirection[0].IsEnabled = false;
            GlobalData.F622_optWindDirection[1].IsEnabled = false;
        }

        #endregion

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
