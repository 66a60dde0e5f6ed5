/*
 * Lets the user edit a table of values in a data grid, along with a cross-section radio group,
 * both reached through GlobalData, and then accept or roll back the changes. The window hides
 * instead of closing, and it takes a snapshot on activation when Tag is "SetDefaultData". OK
 * checks every value in the grid's third column, pushes the grid through
 * GlobalData.SetFig29_5_1_GridValue and records the current height. Cancel re-selects the saved
 * radio button and rebinds the grid to the snapshot copy.
 */
namespace WindAnalysis.GUI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.VisualBasic;
    using WindAnalysis.ExceptionHandler;
    using WindAnalysis.WAnalysis;

    /// <summary>
    /// Interaction logic for Figure29_5_1.xaml
    /// </summary>
    public partial class Figure29_5_1 : Window, IDisposable
    {
        int iCrossSection;
        private string iAfBh = string.Empty;
        private string iFrcCoeChimGridCol1 = string.Empty;
        private string iFrcCoeChimGridCol2 = string.Empty;
        private string iFrcCoeChimGridCol3 = string.Empty;
        private DataView _gridData;

        /// <summary>
        /// Copy of the grid's table made by SetDefaultData; edits in the grid do not reach it, so
        /// it serves as the rollback source.
        /// </summary>
        DataTable dt = new DataTable();

        public Figure29_5_1()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            GlobalData.F29_5_1_grdFrcCoeChim.Items.Refresh();
            iCrossSection = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.F29_5_1_optCrossSection);
            // ToTable builds a new table, so this is a copy rather than a second reference to the
            // bound data.
            dt = ((DataView)GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource).ToTable();
            _gridData = (DataView)GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource;
        }

        /// <summary>
        /// After a Cancel the grid is bound to the snapshot table itself, so the next
        /// SetDefaultData copies that table rather than the earlier one.
        /// </summary>
        private void ResetData()
        {
            GlobalData.F29_5_1_optCrossSection[iCrossSection].IsChecked = true;

            // To reset a datagrid to its default data.
            GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource = dt.DefaultView;
        }

        private void RemoveSpaces()
        {
        }

        private void NumericOnly(object sender, TextCompositionEventArgs e)
        {
            e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
        }

        /// <summary>
        /// Checks column index 2 of every row in the underlying table in two passes, emptiness
        /// first and then numeric value and range. Returns true or throws.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                RemoveSpaces();

                // Check for empty cells.
                DataView gridData = (DataView)GlobalData.F29_5_1_grdFrcCoeChim.ItemsSource;
                // Every row is checked for emptiness before any row is parsed, so an empty cell is
                // reported even when an earlier row holds non-numeric text.
                for (int i = 0; i < gridData.Table.Rows.Count; i++)
                {
                    string txtCellValue = gridData.Table.Rows[i][2].ToString().Trim();
                    if (string.IsNullOrEmpty(txtCellValue) || txtCellValue.Equals(".") || txtCellValue.Equals("\b")) // returns true if NullOrEmpty and Period(.) and Back Space.
                    {
                        GlobalData.F29_5_1_grdFrcCoeChim.Focus();
                        throw new ErrorCustomException("Empty cells are not allowed.");
                    }
                }

                // Check cells for numeric values within range.
                for (int i = 0; i < gridData.Table.Rows.Count; i++)
                {
                    float txtCellValue = 0;
                    try
                    {
                        // A parse failure is rethrown as ErrorCustomException without moving focus
                        // to the grid.
                        txtCellValue = Convert.ToSingle(gridData.Table.Rows[i][2].ToString().Trim());
                    }
                    catch
                    {
                        // This exception handling is designed to catch Numeric Only values.
                        throw new ErrorCustomException("Only numeric values are allowed in cells.");
                    }

                    // Both bounds are inclusive: 0 and 500 pass, while -0.5 or 500.1 raise
                    // RangeErrorCustomException, which the OK handler shows under the range
                    // caption.
                    if (txtCellValue < 0 || txtCellValue > 500)
                    {
                        GlobalData.F29_5_1_grdFrcCoeChim.Focus();
                        throw new RangeErrorCustomException("Hrz. Dim. should be in between 0.000 to 500.000");
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Clearing Tag keeps later activations from replacing the rollback snapshot.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Convert.ToString(Tag) == "SetDefaultData")
            {
                SetDefaultData();
                Tag = "";
            }
        }

        private void Fig29_5_1_btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ValidateFields())
                {   
                    // Grid values are pushed before the height is read. If the height text fails
                    // to convert, the grid values are already set while the window stays open
                    // showing an error.
                    GlobalData.SetFig29_5_1_GridValue();

                    // Fix for not retaining the change in SMOOTH.
                    GlobalData.prevHeight = Convert.ToSingle(GlobalData.AP_BS_txtHeight.Text);

                    Close();
                }
            }
            catch (ErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (RangeErrorCustomException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Fig29_5_1_btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The radio selection and grid binding are restored before hiding, so the shared
            // controls show the snapshot once the window is hidden.
            ResetData();
            Close();
        }

        #region IDisposable Members

        /// <summary>
        /// Close only hides the window here because Window_Closing cancels it.
        /// </summary>
        public virtual void Dispose()
        {
            if (this != null)
            {
                Close();
                GC.SuppressFinalize(this);
            }
        }

        #endregion
    }
}
