/*
 * Hosts the whole wind-analysis workspace: a tabbed input area, a diagram image viewer and a
 * report viewer that renders results. On load it puts the shared singletons into GlobalData, then
 * BindControl copies references to this control's inputs and to every dialog's inputs into
 * GlobalData fields, so other code reads and writes input values through GlobalData rather than
 * through this control. After that, startup defaults are loaded, along with an optional startup
 * file. The button handlers open modal dialogs, read and write .wnd files through
 * GetSetDefuaultData, and keep the project name and path on WAnalysisDocument up to date. Results
 * are rendered into the ReportViewer when the Results tab is clicked. GlobalData.bIsControlLoaded
 * is the shared gate: it is false while files are loading, so change handlers that check it skip
 * their work while controls are being filled.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using Microsoft.Reporting.WinForms;

using WindAnalysis.WAnalysis;
using System.Windows.Input;
using WindAnalysis.ExceptionHandler;
using WindAnalysis.GUI;
using WindAnalysis.Report;
using WindAnalysis.Result;


namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for WindAnalysisUserControl.xaml
    /// </summary>
    public partial class WindAnalysisUserControl : UserControl
    {
        #region Constructors
        /// <summary>
        /// Builds the control from its XAML and hooks page navigation on the embedded report
        /// viewer.
        /// </summary>
        public WindAnalysisUserControl()
        {
            // Must run first, because viewerInstance is one of the elements it creates from the
            // markup.
            InitializeComponent();
            // Every page change in the report viewer then calls viewerInstance_PageNavigation,
            // which releases report resources through GlobalReport.DisposeResources.
            viewerInstance.PageNavigation += new PageNavigationEventHandler(viewerInstance_PageNavigation);
        } 
        #endregion

        #region Private Events

        private void InitLoadEvents()
        {

        }

        #region Tabs events
        /// <summary>
        /// SelectionChanged is a routed event, so list boxes and other selectors inside the tabs
        /// raise it here too. The type-name check on OriginalSource keeps only changes raised by a
        /// TabControl itself. That control's tab selection, together with the two procedure radio
        /// buttons, is then passed on to decide which menu items are shown.
        /// </summary>
        private void Menutab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            try
            {
                // The comparison is by exact full type name, so a subclass of TabControl would not
                // pass this test.
                if (e.OriginalSource.GetType().FullName == "System.Windows.Controls.TabControl")
                {
                    TabControl tabControl = (TabControl)sender;

                    TabItem currentTab = (TabItem)tabControl.SelectedItem;

                    // IsChecked is a nullable bool, and reading .Value when it holds null throws.
                    // Any exception here falls to the catch below and goes to the shared handler.
                    GlobalData.ShowHideMenuItem((TabControl)sender, (bool)(optAnalyticalProc.IsChecked.Value),
                        (bool)(optSimplifiedProc.IsChecked.Value));

                }
            }
            catch (Exception exp)
            {
                // Errors are routed to the shared exception handler, which UserControl_Loaded
                // stores in GlobalData before any tab can be used.
                GlobalData._ExceptionHandler.Message(exp, true);
            }
        }

        /// <sumary>
        /// Runs when the Units button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnits_Click(object sender, RoutedEventArgs e)
        {
            // The Units dialog is the single instance that BindControl creates and stores in
            // GlobalData, so its controls stay reachable through GlobalData between showings.
            // Setting Owner each time keeps the dialog tied to the main window.
            GlobalData.WA_frmUnit.Owner = Application.Current.MainWindow;
            // The "SetDefaultData" marker in Tag is also set before showing the wind areas,
            // geometry and force/pressure coefficient dialogs.
            GlobalData.WA_frmUnit.Tag = "SetDefaultData";
            // ShowDialog blocks this handler until the user closes the dialog.
            GlobalData.WA_frmUnit.ShowDialog();
        }

        /// <summary>
        /// chk_UseMinPressure checkbox click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseMinPressure_Click(object sender, RoutedEventArgs e)
        {
            // The checkbox state is not read here; the click only makes the unit settings be
            // reapplied through SetUnits.
            GlobalData._Unit.SetUnits();
        }

        /// <sumary>
        /// This procedure is used when the Make Default button is clicked.
        /// It writes the current input data to the default file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDefault_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation and then overwrites the default file with the current inputs.
            // Any failure from building or writing the data reaches the outer catch and is shown
            // as a message box.
            try
            {
                // The newline is passed as the format argument, so a placeholder in the resource
                // text becomes a line break. Yes is the preselected button.
                MessageBoxResult msgBoxResult = MessageBox.Show(String.Format(Properties.Resources.msgSaveDefaultFile, "\n"),
                    Properties.Resources.capSaveDefaultFile, MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes);
                if (msgBoxResult == MessageBoxResult.Yes)
                {
                    try
                    {
                        // SetDataToStream fills the builder with the current input data. The true
                        // flag here differs from the false that FileSave passes for project files.
                        // File.WriteAllText then replaces the whole content of DefaultFile.
                        StringBuilder fileData = new StringBuilder();
                        //SET DATA TO STREAM                    
                        GetSetDefuaultData.SetDataToStream(ref fileData, true);

                        //FILE CREATION
                        File.WriteAllText(WAnalysisDocument.Instance.DefaultFile, Convert.ToString(fileData));
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        // Both inner catches re-raise the exception, so the outer catch shows its
                        // message, for example a permission error when the default file's folder
                        // cannot be written.
                        throw (ex);
                    }
                    catch (Exception ex)
                    {
                        throw (ex);
                    }
                }
            }
            catch(System.Exception ex2)
            {
                // The Hand icon is the error icon; no data changes after a failed write.
                MessageBox.Show(ex2.Message, Properties.Resources.capTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <sumary>
        /// Runs when the Headings button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHeadings_Click(object sender, RoutedEventArgs e)
        {
            // Shows the Headings dialog stored by BindControl. Unlike the Units, Wind Areas and
            // Geometry dialogs, no Tag marker is set before it is shown.
            GlobalData.WA_frmHeading.Owner = Application.Current.MainWindow;
            GlobalData.WA_frmHeading.ShowDialog();
        }

        /// <sumary>
        /// This function displays MAP folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSimplified_btnViewMap_Click(object sender, RoutedEventArgs e)
        {
            //Create a Map Form and display it
            Map Map = new Map();
            // A new Map is created on each click and disposed in the finally block, whether
            // ShowDialog returns normally or throws. An exception from the dialog is raised again
            // as a plain Exception carrying the same message.
            Map.Owner = Application.Current.MainWindow;
            try
            {
                Map.ShowDialog();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                Map.Dispose();
                Map = null;
            }
        }

        /// <sumary>
        /// This procedure runs when the Define Areas button is clicked. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSimplified_btnDefineAreas_Click(object sender, RoutedEventArgs e)
        {
            GlobalData.WA_frmWindArea.Owner = Application.Current.MainWindow;
            GlobalData.WA_frmWindArea.Tag = "SetDefaultData";
            GlobalData.WA_frmWindArea.ShowDialog();
        }

        /// <sumary>
        /// This function displays MAP folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWindProp_btnViewMap_Click(object sender, RoutedEventArgs e)
        {
            //Create a Map Form and display it
            Map Map = new Map();
            // Same sequence as frmSimplified_btnViewMap_Click: a fresh Map per click, shown
            // modally and disposed in the finally block.
            Map.Owner = Application.Current.MainWindow;
            try
            {
                Map.ShowDialog();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                Map.Dispose();
                Map = null;
            }
        }

        /// <sumary>
        /// This procedure calls a procedure GetPressureCoefficientsForm to displays corresponding form (AP="Pg33, Pg37").
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AP_ForcePressureProperties_Click(object sender, RoutedEventArgs e)
        {
            //variable declerations
            Window frmInstance;
            // Height validation comes first, so a failure stops the handler before any coefficient
            // form is chosen or opened. The catches below tell warnings and errors apart by
            // exception type and caption.
            try
            {
                //Validate Building Height
                //If the buidling height value is validated, then it can take other forms as input(Fig62...Fig66)
                GlobalData.ValidateHeight();
                frmInstance = WindowSingleton.Instance;
                // The form is chosen from three values: the selected system type and structure
                // type (read through the With1 index helper), and iAP_FPC_SelectedIndex. Both
                // coefficient list boxes write that index, so whichever list changed last decides
                // which form opens.
                frmInstance = GlobalData.GetForcePressureCoefficientsForm
                    (GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_DE_optSysTyp),
                    GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_DE_optStrTyp),
                    GlobalData.iAP_FPC_SelectedIndex);
                // The chosen form is owned by the main window and gets the same "SetDefaultData"
                // marker as the other input dialogs.
                frmInstance.Owner = Application.Current.MainWindow;
                frmInstance.Tag = "SetDefaultData";

                // After the modal form returns, it is closed, and GC.SuppressFinalize is called on
                // it.
                frmInstance.ShowDialog();
                frmInstance.Close();
                GC.SuppressFinalize(frmInstance);
            }
            catch (WarningCustomException warning)
            {
                // WarningCustomException is shown with the warning caption and the exclamation
                // icon.
                MessageBox.Show(warning.Message, Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (ErrorCustomException error)
            {
                // ErrorCustomException is shown with the error caption and the hand icon.
                MessageBox.Show(error.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception exp)
            {
                // Any other exception shows only its message, with no caption.
                MessageBox.Show(exp.Message);
            }
        }

        /// <sumary>
        /// Runs when the User Defined Hill Properties button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AP_btnViewTopography_Click(object sender, RoutedEventArgs e)
        {
            // A new Topography window is made per click; the using block disposes it once the
            // modal dialog closes.
            using (Topography Topography = new Topography())
            {
                Topography.Owner = Application.Current.MainWindow;
                Topography.ShowDialog();
            }
        }

        /// <summary>
        /// Simplified-procedure counterpart of AP_btnViewTopography_Click; it runs the same steps
        /// on a new Topography window.
        /// </summary>
        private void SP_btnViewTopography_Click(object sender, RoutedEventArgs e)
        {
            using (Topography Topography = new Topography())
            {
                Topography.Owner = Application.Current.MainWindow;
                Topography.ShowDialog();
            }
        }

        /// <summary>
        /// Event is raised when the user clicks the Help button.
        /// It shows help file in PDF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            //If the file exists, then start the PDF reader program with the filename
            if (File.Exists(WAnalysisDocument.Instance.PdfFile))
            {
                // Opens the help PDF when it exists, and otherwise shows the missing-help message.
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = WAnalysisDocument.Instance.PdfFile;
                // UseShellExecute lets the operating system open the PDF with its associated
                // program. Without it, Process.Start would try to run the PDF file itself as an
                // executable.
                info.UseShellExecute = true;
                System.Diagnostics.Process.Start(info);
            }
            else
            {
                // Shown when PdfFile does not exist on disk; nothing is started.
                MessageBox.Show(Properties.Resources.msgHelpFile, Properties.Resources.capTitle,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <sumary>
        /// This procedure runs the function FileNew to clear the inputs. The default and last modified status are not modified.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            // GlobalData.msg receives this English prompt, while the box itself shows the
            // msgFileNew resource text.
            GlobalData.msg = "Current data will be lost if not saved. Continue?";
            MessageBoxResult msgBoxResult = MessageBox.Show(Properties.Resources.msgFileNew, Properties.Resources.capNewFile, System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
            // On Yes, the inputs are reset in this order. BindControl rebuilds every dialog and
            // its GlobalData references. LoadDefaultValues then fills those references, SetUnits
            // reapplies the units, and a fresh GlobalEvents is created. Finally the loaded flag is
            // raised so change handlers act again, and the diagram is refreshed.
            if (msgBoxResult == MessageBoxResult.Yes)
            {
                // Any exception in the reset sequence is swallowed: no message appears and the
                // remaining steps are skipped.
                try
                {
                    BindControl();
                    GlobalData._WAnalysisDocument.LoadDefaultValues();
                    GlobalData._Unit.SetUnits();
                    GlobalData._GlobalEvents = new GlobalEvents();
                    GlobalData.bIsControlLoaded = true;
                    // Marks the data as edited right after the reset.
                    GlobalData.IsFileEdited = true;
                    GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                }
                catch { }
            }
        }

        /// <summary>
        /// This function is called when the user double clicks Wind Analysis file.
        /// It reads the file and gets the data assigned to it.
        /// </summary>
        /// <param name="FilePath"></param>
        private void OpenByDoubleClick(string FilePath)
        {
            // Called from UserControl_Loaded when the program starts with a document path. While
            // the flag is false, handlers gated on bIsControlLoaded ignore the change events
            // raised as GetDataFromStream fills the controls.
            StreamReader streamReader = null;
            GlobalData.bIsControlLoaded = false;
            String iPathRemoved = "";
            //Reading file
            using (streamReader = File.OpenText(FilePath))
            {
                // Reads the whole file into the bound input controls; the using block disposes the
                // reader afterwards.
                GetSetDefuaultData.GetDataFromStream(streamReader);
                streamReader.Close();
            }
            //Getting last index of "\\" i.e. from the forward
            int iIndexLastOccrenceOf_Slash = FilePath.LastIndexOf("\\");
            int count1 = FilePath.Length - (iIndexLastOccrenceOf_Slash + 1);
            //Taking out file name
            string sFileToBeOpened = FilePath.Substring(iIndexLastOccrenceOf_Slash + 1, count1);
            iPathRemoved = FilePath.Substring(0, iIndexLastOccrenceOf_Slash);
            WAnalysisDocument.Instance.ProjectName = sFileToBeOpened;
            WAnalysisDocument.Instance.ProjectPath = iPathRemoved;
            // Runs only after ProjectName and ProjectPath hold the opened file's name and folder.
            GlobalData._WAnalysisDocument.OpenDefaultValues();
            // Re-enables the gated change handlers, then refreshes the diagram for the loaded
            // inputs.
            GlobalData.bIsControlLoaded = true;
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
        }

        /// <summary>
        /// This procedure opens .Wnd files.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            // Uses the WinForms open dialog. "." starts browsing in the process's current working
            // folder, and the filter shows only .wnd files.
            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
            open.Title = "Open Project";
            open.InitialDirectory = ".";
            open.DefaultExt = ".wnd";
            open.Filter = "Wind Analysis Files (*.wnd)|*.wnd";
            string path_name = string.Empty;
            string file_name = string.Empty;
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String stringFileName = open.FileName;
                StreamReader streamReader = null;
                // The confirmation comes after a file has been picked. Choosing No leaves the
                // current inputs and the project name unchanged.
                MessageBoxResult msgBoxResult = MessageBox.Show(Properties.Resources.msgOpenFile,
                Properties.Resources.capOpenFile, MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                if (msgBoxResult == MessageBoxResult.Yes)
                {
                    // Lowered for the same reason as in OpenByDoubleClick: change handlers skip
                    // their work while the file fills the controls.
                    GlobalData.bIsControlLoaded = false;
                    try
                    {
                        using (streamReader = File.OpenText(stringFileName))
                        {
                            GetSetDefuaultData.GetDataFromStream(streamReader);
                            streamReader.Close();
                        }
                        // SafeFileName holds only the file name. FileName is the full path, so
                        // cutting it at the last backslash leaves the folder.
                        file_name = open.SafeFileName;
                        int count = open.FileName.LastIndexOf("\\");
                        path_name = open.FileName.Substring(0, count);
                        WAnalysisDocument.Instance.ProjectName = file_name;
                        WAnalysisDocument.Instance.ProjectPath = path_name;
                        // Runs after the new name and path are recorded, as in OpenByDoubleClick.
                        GlobalData._WAnalysisDocument.OpenDefaultValues();
                        GlobalData.bIsControlLoaded = true;
                        GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                    }
                    catch (Exception ex)
                    {
                        // The flag is restored on failure too; otherwise every gated handler would
                        // stay inactive after a bad file.
                        GlobalData.bIsControlLoaded = true;
                        // This text is the message .NET gives a FormatException when a number
                        // fails to parse. A file with unparsable values therefore gets the short
                        // "Incorrect file format" notice, and every other failure goes to the
                        // shared handler.
                        if (ex.Message.ToString() == "Input string was not in a correct format.")
                        {
                            MessageBox.Show("Incorrect file format", "WindAnalysis 8.0", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else
                        { 
                            GlobalData._ExceptionHandler.Message(ex, true); 
                        }
                    }
                }
            }
        }

        /// <sumary>
            /// This procedure retrieves the old file or asks for a new filename (CommonDialog1). 
            /// It calls SetData, SetDataToStream and a file is written. 
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Chooses between saving to the current project file and prompting for a new name.
            // When ProjectName equals the default file's name, ignoring case, the data came from
            // the defaults and has no project file yet, so FileSave gets an empty name and shows
            // the Save dialog.
            if (WAnalysisDocument.Instance.ProjectName.Equals(Path.GetFileName(GlobalData._WAnalysisDocument.DefaultFile), StringComparison.OrdinalIgnoreCase))
            {
                FileSave(string.Empty);
            }
            else
            {
                // Otherwise the current project folder and file name are joined with a backslash,
                // and FileSave writes there without a dialog.
                String sFileName = WAnalysisDocument.Instance.ProjectPath + "\\" + WAnalysisDocument.Instance.ProjectName;
                FileSave(sFileName);
            }
        }

        /// <sumary>
        /// This procedure saves the current input data as a new file. The default and last modified status are ronausly modified.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            // Always passes an empty name, so FileSave always shows the Save dialog, even when a
            // project file already exists.
            FileSave(string.Empty);
        }

        /// <sumary>
        /// This procedure closes from.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Walks up the logical parents and expects this exact chain: TabItem, TabControl,
                // DockPanel, Grid, then Window. If the control sits anywhere else, a cast or null
                // access fails here, and the catch reports it through the shared handler instead
                // of closing.
                Window window = ((((TabControl)((TabItem)this.Parent).Parent).Parent as DockPanel).Parent as Grid).Parent as Window;
                window.Close();
            }
            catch (Exception exp)
            {
                GlobalData._ExceptionHandler.Message(exp, true);
            }
        }

        /// <sumary>
        /// This procedure calls a procedure named SaveReport to save the reports in Word format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When this static evaluation flag is set, report export through this button is
                // refused with a message. Otherwise the current report is rendered in Word format
                // and saved.
                if (WAnalysisDocument.m_bExecutingInEvalTimePeriodAndNotAuthorized)
                {
                    MessageBox.Show("Printing is disabled for the trial version.  Contact Brightfield Software to purchase your copy of Wind Analysis.");
                }
                else
                {
                    // SaveReport shows its own message on failure and then re-raises the
                    // exception, so the user sees that box first and then this one with the error
                    // caption.
                    SaveReport("Word");
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Properties.Resources.capError,
               MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <sumary>
        /// This procedure calls a procedure named ReportSetup to do page setup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReportsetup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the viewer's page setup; any exception is shown with the error caption.
                ReportSetup();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Properties.Resources.capError,
                MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <sumary>
        /// This procedure calls a procedure named ReportPrint to print the reports.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintreport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ReportPrint checks the same evaluation flag before it opens the print dialog.
                ReportPrint();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Properties.Resources.capError,
                MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <sumary>
        /// Runs when the AP Wall Profile button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBldStrucAPWallProfile_Click(object sender, RoutedEventArgs e)
        {
            // Shows the single Geometry dialog that BindControl stores in GlobalData; its
            // height-interval options and grids are bound there.
            GlobalData.WA_frmGeometry.Owner = Application.Current.MainWindow;
            GlobalData.WA_frmGeometry.Tag = "SetDefaultData";
            GlobalData.WA_frmGeometry.ShowDialog();
        }

        /// <sumary>
        /// Updates the menu and image when the procedure radio button is checked = analytical procedure.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GM_optAnalytical_Checked(object sender, RoutedEventArgs e)
        {
            // Checked also fires when the radio is set from code during loading. The
            // bIsControlLoaded test keeps menu and diagram updates from running in the middle of a
            // file load. Unlike the simplified handler, this one leaves ReportName as it is.
            if (optAnalyticalProc.IsChecked.Value && GlobalData.bIsControlLoaded)
            {
                // Passes true for analytical and false for simplified, the reverse of
                // GM_optSimplified_Checked.
                GlobalData.ShowHideMenuItem(Menutab, true, false);
                GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
            }
        }

        /// <sumary>
        /// Sets the report name when the procedure radio button is checked = simplified procedure.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GM_optSimplified_Checked(object sender, RoutedEventArgs e)
        {
            if (optSimplifiedProc.IsChecked.Value && GlobalData.bIsControlLoaded)
            {
                GlobalData.ShowHideMenuItem(Menutab, false, true);
                // Switches the report to the SimplifiedMWFS report before the diagram is
                // refreshed, so the image matches the simplified procedure.
                GlobalData._GlobalReport.ReportName = GlobalData.GetReportName(EnumReportClasses.SimplifiedMWFS);
                GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
            }
        }

        /// <sumary>
        /// List box selectionchanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstAP_ForceCoefficient_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Copies the chosen list item's text into the force coefficient box and records its
            // index. Convert.ToString of a null item gives an empty string, so clearing the
            // selection empties the box and stores -1.
            if (GlobalData.bIsControlLoaded)
            {
                txtAP_ForceCoefficient.Text = Convert.ToString(lstAP_ForceCoefficient.SelectedItem);
                // This shared index is what AP_ForcePressureProperties_Click passes when it picks
                // which coefficient form to open.
                GlobalData.iAP_FPC_SelectedIndex = lstAP_ForceCoefficient.SelectedIndex;
                GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
            }
        }

        /// <sumary>
        /// List box selectionchanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstAP_PressureCoefficient_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    // The pressure list writes the same shared iAP_FPC_SelectedIndex as the force
                    // list. For example, picking index 2 here after index 0 in the force list
                    // leaves 2 as the value used.
                    txtAP_PressureCoefficient.Text = Convert.ToString(lstAP_PressureCoefficient.SelectedItem);
                    GlobalData.iAP_FPC_SelectedIndex = lstAP_PressureCoefficient.SelectedIndex;
                    GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                }
            }
            catch (Exception exp)
            {
                // Errors while updating are shown with the error caption rather than passed to the
                // shared handler.
                MessageBox.Show(exp.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion Tabs events

        #region U/c
        /// <summary>
        /// The order matters. The singletons go into GlobalData first, and BindControl then stores
        /// every control reference. Defaults load next, then an optional startup file, and units
        /// are applied after that. Only then does the loaded flag go up and the diagram appear. The
        /// file number is set, and focus moves to the File tab.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            try
            {
                //this code is executed when window loads first time
                GlobalData._Unit = Unitinfo.Instance;
                // The shared exception handler is stored early, because the catch below and most
                // handlers in this control report through it.
                GlobalData._ExceptionHandler = ExceptionHandler.ExceptionHandler.Instance;
                GlobalData._WAnalysisDocument = WAnalysisDocument.Instance;
                GlobalData._WAnalysisUserControl = this;
                WAnalysisStartupDefault objStartUpDefault = WAnalysisStartupDefault.Instance;
                GlobalData._GlobalReport = GlobalReport.Instance;
                // BindControl runs before LoadDefault and OpenByDoubleClick, which write values
                // into the controls it has stored.
                BindControl();
                GlobalData._GlobalEvents = new GlobalEvents();

                objStartUpDefault.LoadDefault();
                // A non-empty startup document path opens that file over the defaults that were
                // just loaded.
                if (WAnalysisDocument.m_StartUpDoc.Length > 0)
                {
                    OpenByDoubleClick(WAnalysisDocument.m_StartUpDoc);
                }

                GlobalData._Unit.SetUnits();
                // Raised only after every loading step, so the gated change handlers see the final
                // values rather than the intermediate ones.
                GlobalData.bIsControlLoaded = true;
                GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                GlobalData.SetProjectFileNo();
                M_File.Focus();
            }

            catch (Exception exp)
            {
                // Any startup failure is fatal. It is shown, passed to the shared handler, and
                // then Environment.Exit(0) ends the whole process with exit code 0.
                MessageBox.Show(exp.Message, Properties.Resources.capError, MessageBoxButton.OK, MessageBoxImage.Hand);
                GlobalData._ExceptionHandler.Message(exp, true);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Each time the height box loses focus, the chimney force coefficient grid, the truss
        /// tower grid and the special case grid are refreshed in this order. This happens whether
        /// or not the text changed.
        /// </summary>
        private void txtAP_Height_LostFocus(object sender, RoutedEventArgs e)
        {
            GlobalData._GlobalReportAP.SetF621_grdFrcCoeChimItemSource();
            GlobalData._GlobalReportAP.SetF622_grdFrcCoePrsTrusTow();
            GlobalData._GlobalReportAP.SetSC_grdSpecialCase();
        }

        private void btnPrevImage_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Moves the image viewer one diagram back; see GetPrevImage for the bounds.
            GetPrevImage();
        }

        private void btnNextImage_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Moves the image viewer one diagram forward; see GetNextImage for the bounds.
            GetNextImage();
        }

        private void ImagePrint()
        {
            // Opens the image viewer's own print dialog; btnPrintDiaGram_Click shows any error it
            // raises.
            ImgViewerInstance.PrintDialog();
        }

        private void btnPrintDiaGram_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                ImagePrint();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capError, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Maps the zoom slider onto the image viewer's whole-number zoom percent, with a minimum
        /// of 1.
        /// </summary>
        private void imgViewer_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            if (e == null)
                ImgViewerInstance.ZoomPercent = 1;
            // Values below 1 become 1. Larger values are rounded by Convert.ToInt32, which rounds
            // halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            if (e.NewValue < 1)
                ImgViewerInstance.ZoomPercent = 1;
            else
                ImgViewerInstance.ZoomPercent = Convert.ToInt32(e.NewValue);
        }

        /// <summary>
        /// Steps the shared imgCounter back, with a floor of 0. Example: at 0 the counter drops to
        /// -1 and is reset to 0, the image is fetched again and Previous is disabled. Next is
        /// always re-enabled, because stepping back leaves at least one image ahead.
        /// </summary>
        private void GetPrevImage()
        {
            GlobalData.imgCounter--;
            if (GlobalData.imgCounter < 0)
                GlobalData.imgCounter = 0;
            // Fetches the image for the new counter value, passing 1 as the second argument, as
            // GetNextImage also does.
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer, 1);
            if (GlobalData.imgCounter == 0)
                btnPrevImage.IsEnabled = false;

            btnNextImage.IsEnabled = true;
        }

        private void GetNextImage()
        {
            // Steps forward, with a ceiling of enumLength - 1. Example: with enumLength 5 the last
            // index is 4; reaching 4 disables Next, and a further click is held at 4. Previous is
            // re-enabled because there is now an image behind.
            GlobalData.imgCounter++;
            if (GlobalData.imgCounter >= GlobalData.enumLength)
                GlobalData.imgCounter = GlobalData.enumLength - 1;
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer, 1);
            if (GlobalData.imgCounter == GlobalData.enumLength - 1)
                btnNextImage.IsEnabled = false;

            btnPrevImage.IsEnabled = true;
        }

        /// <summary>
        /// This is a Preview event, so it runs before the TabControl changes its selection. Setting
        /// e.Handled to true cancels the click and keeps the current tab. The clicked tab's name is
        /// stored in selectedTabName before validation, so it changes even when validation then
        /// blocks the switch.
        /// </summary>
        private void Tab_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.Source is TabItem)
                {
                    string tabItemName = (e.Source as TabItem).Name.ToString();
                    GlobalData.selectedTabName = tabItemName;

                    try
                    {
                        // Validation is run for the tab being clicked. ErrorCustomException and
                        // RangeErrorCustomException each block the switch, with their own caption.
                        GlobalData.ValidateTabItems(tabItemName);
                    }
                    catch (ErrorCustomException validationException)
                    {
                        MessageBox.Show(validationException.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
                        e.Handled = true;
                        return;
                    }
                    catch (RangeErrorCustomException rangeException)
                    {
                        MessageBox.Show(rangeException.Message, Properties.Resources.capRange, MessageBoxButton.OK, MessageBoxImage.Hand);
                        e.Handled = true;
                        return;
                    }
                }

                // For the Results tab, index 0 of WA_optProcType is the analytical radio and index
                // 1 the simplified one, as bound in BindControl. Analytical runs height
                // validation, form value updates, report naming and the checks, in that order.
                // Simplified only sets the report name, and any other index does none of these.
                if ((e.Source is TabItem) && (e.Source as TabItem).Name.ToString().Equals("M_Results", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        int radiobtnIndex = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.WA_optProcType);
                        switch (radiobtnIndex)
                        {
                            case 0:
                                GlobalData.ValidateHeight();
                                GlobalData.UpdateFormFieldValues();
                                GlobalData.SetReportName();
                                GlobalData.ValidateChecks();
                                break;
                            case 1:
                                GlobalData.SetReportName();
                                break;
                        }

                        if (GlobalData.bIsControlLoaded)
                        {
                            // An empty report name falls back to the FigImage report; a name that
                            // already equals it is simply set again.
                            if (string.IsNullOrEmpty(GlobalData._GlobalReport.ReportName) ||
                                GlobalData._GlobalReport.ReportName.Equals(GlobalData.GetReportName(EnumReportClasses.FigImage), StringComparison.OrdinalIgnoreCase))
                            {
                                GlobalData._GlobalReport.ReportName = GlobalData.GetReportName(EnumReportClasses.FigImage);
                            }

                            // GetReport renders the report into the viewer and swaps the image
                            // panel for the report panel.
                            GetReport(GlobalData._GlobalReport.ReportName);
                            TabControl tabcontrol1 = (TabControl)sender;
                            // Selects the tab at position 14 of the TabControl's Items, where the
                            // Results tab is expected to sit. Adding or removing tabs before it
                            // changes which tab this selects.
                            tabcontrol1.SelectedItem = (TabItem)tabcontrol1.Items[14];
                        }
                    }
                    catch (WarningCustomException warning)
                    {
                        // On any failure the diagram is refreshed and the click is cancelled, so
                        // the Results tab does not open. Warnings and errors differ only in
                        // caption and icon.
                        GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                        MessageBox.Show(warning.Message, Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        e.Handled = true;
                    }
                    catch (ErrorCustomException error)
                    {
                        GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                        MessageBox.Show(error.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
                        e.Handled = true;
                    }
                    catch (Exception ex)
                    {
                        GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                        MessageBox.Show(ex.Message, Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Hand);
                        e.Handled = true;
                    }

                }
                else if (e.Source is TabItem)
                {
                    // Any other tab shows the image panel and hides the report panel, the reverse
                    // of GetReport, then refreshes the diagram.
                    img_DpInputGraphic.Visibility = System.Windows.Visibility.Visible;
                    DpInputGraphic.Visibility = System.Windows.Visibility.Hidden;
                    GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                }
            }
            catch (Exception exp)
            {
                GlobalData._ExceptionHandler.Message(exp, true);
            }
        }

        /// <summary>
        /// Only the Geometry tab reacts, and only once loading has finished: it re-renders the
        /// report under the current ReportName.
        /// </summary>
        private void TabItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (((TabItem)sender).Name.Equals("M_Geometry", StringComparison.OrdinalIgnoreCase))
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GetReport(GlobalData._GlobalReport.ReportName);
                }
            }
        }

        /// <summary>
        /// In the WPF Key enum, Key.Next is the same value as PageDown and Key.Prior the same as
        /// PageUp. Forward movement stops at the last tab, backward movement stops at the first,
        /// and all other keys pass through untouched.
        /// </summary>
        private void Menutab_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            int indexChange = 0;
            TabControl tabControl1 = (TabControl)sender;
            if (e.Key == Key.Next) //Ctrl + Tab
            {
                if (tabControl1.SelectedIndex < tabControl1.Items.Count - 1)
                    indexChange = 1;
                else
                    return;
            }
            else if (e.Key == Key.Prior && tabControl1.SelectedIndex > 0)
            {
                indexChange = -1;
            }
            else
            {
                return;
            }
            tabControl1.SelectedItem = (TabItem)tabControl1.Items[tabControl1.SelectedIndex + indexChange];
            // Keeps stepping in the same direction past collapsed tabs. Example: from index 2,
            // with tabs 3 and 4 collapsed, PageDown selects 3, then 4, then 5.
            while (((TabItem)tabControl1.SelectedItem).Visibility == Visibility.Collapsed)
            {
                tabControl1.SelectedItem = (TabItem)tabControl1.Items[tabControl1.SelectedIndex + indexChange];
            }
        }

        /// <summary>
        /// When enclosed MWFRS (system slot 0) and rigid building (structure slot 1) are both
        /// checked, the report becomes Fig66A_D. Every other pair leaves ReportName unchanged.
        /// </summary>
        private void OnSystemTypeSelected(object sender, RoutedEventArgs e)
        {
            if (optAPSysTyp_EncMWFRS.IsChecked == true && opAPStrTyp_RigidBuild.IsChecked == true)
            {
                GlobalData._GlobalReport.ReportName = GlobalData.GetReportName(EnumReportClasses.Fig66A_D);
            }
        }

        /// <summary>
        /// Same test as OnSystemTypeSelected; it exists because either radio group may be the one
        /// changed last.
        /// </summary>
        private void OnStructureTypeSelected(object sender, RoutedEventArgs e)
        {
            if (optAPSysTyp_EncMWFRS.IsChecked == true && opAPStrTyp_RigidBuild.IsChecked == true)
            {
                GlobalData._GlobalReport.ReportName = GlobalData.GetReportName(EnumReportClasses.Fig66A_D);
            }
        }
        #endregion U/c

        /// <summary>
        /// Shared handler that refreshes the diagram on an option click; unlike the selection
        /// handlers, it does not check bIsControlLoaded.
        /// </summary>
        private void GetImageOnOptionClick(object sender, RoutedEventArgs e)
        {
            GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
        }
        #endregion Private Events

        #region Private Methods

        /// <sumary>
        /// This procedure saves the input data to a file. If no file name is given, it asks for one.
        /// </summary>
        /// <param name="sFileName"></param>
        private void FileSave(string sFileName)
        {
            // With a name given, it writes straight to that path. With an empty name, it first
            // shows the Save dialog and adds ".wnd" when missing, ignoring case, so "proj" becomes
            // "proj.wnd" and "PROJ.WND" is kept. It refuses the default file's path and records
            // the new project name and path. Cancel returns without writing.
            string strpathname = string.Empty;
            try
            {
                int IndexLastOccurrenceOf_Slash;
                if (string.IsNullOrEmpty(sFileName))
                {
                    System.Windows.Forms.SaveFileDialog objSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                    objSaveFileDialog.Title = "Save Wind Analysis File";
                    objSaveFileDialog.Filter = "Wind Analysis Files (*.wnd)|*.wnd";
                    if (objSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        sFileName = objSaveFileDialog.FileName;
                        if (!(sFileName.ToLower().EndsWith(".wnd")))
                        {
                            sFileName += ".wnd";
                            objSaveFileDialog.FileName = sFileName;

                        }
                        // The full chosen path is compared with DefaultFile, ignoring case. A
                        // match shows the Filesave1 message and returns without writing, so
                        // project saves never overwrite the defaults.
                        if (objSaveFileDialog.FileName.Equals(GlobalData._WAnalysisDocument.DefaultFile, StringComparison.OrdinalIgnoreCase))
                        {
                            MessageBox.Show(Properties.Resources.Filesave1,
                            Properties.Resources.capTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        //Seting path
                        IndexLastOccurrenceOf_Slash = objSaveFileDialog.FileName.LastIndexOf("\\");
                        strpathname = objSaveFileDialog.FileName.Substring(0, IndexLastOccurrenceOf_Slash);
                        WAnalysisDocument.Instance.ProjectName = Path.GetFileName(sFileName);
                        WAnalysisDocument.Instance.ProjectPath = strpathname;
                        // Runs before the file is written, once the new name and path are
                        // recorded.
                        GlobalData._WAnalysisDocument.SaveDefaultValues();
                    }
                    else return;

                }

                // The data is built with the false flag, unlike btnSetDefault_Click, and
                // WriteAllText replaces any existing file.
                StringBuilder fileData = new StringBuilder();
                //SET DATA TO STREAM
                GetSetDefuaultData.SetDataToStream(ref fileData, false);
                //FILE CREATION
                File.WriteAllText(sFileName, Convert.ToString(fileData));
                // Records the name and path from the written path. Example: "D:\Jobs\tower.wnd"
                // has length 17 and its last backslash at 7, so the path is "D:\Jobs" and count_ =
                // 17 - 7 - 1 = 9, which gives "tower.wnd".
                IndexLastOccurrenceOf_Slash = sFileName.LastIndexOf(@"\");
                WAnalysisDocument.Instance.ProjectPath = sFileName.Substring(0, IndexLastOccurrenceOf_Slash);
                int count_ = sFileName.Length - IndexLastOccurrenceOf_Slash - 1;
                WAnalysisDocument.Instance.ProjectName = sFileName.Substring(IndexLastOccurrenceOf_Slash + 1, count_);
                // After a successful write the file number is refreshed and the edited flag is
                // cleared.
                GlobalData.SetProjectFileNo();
                GlobalData.IsFileEdited = false;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Both catches re-raise the exception to the button handler that called FileSave.
                throw (ex);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Binds control to global variables.
        /// </summary>
        private void BindControl()
        {
            // Stores references to this control's inputs, and to those of every dialog, in
            // GlobalData, so that loading, saving and validation code can reach them without this
            // control. Slot order in each array is part of the contract: for example,
            // WA_optProcType[0] is analytical, which the Results tab switch relies on. The arrays
            // are written by index, so they must already exist with enough slots, up to 7 for the
            // cross-section options.
            try
            {
                //Proceedure type
                GlobalData.WA_optProcType[0]
                    = optAnalyticalProc;
                GlobalData.WA_optProcType[1]
                    = optSimplifiedProc;
                GlobalData.WA_chkUseMinPressure = chkUseMinPressure;

                //Design Equation      
                GlobalData.AP_DE_optSysTyp[0]
                    = optAPSysTyp_EncMWFRS;
                GlobalData.AP_DE_optSysTyp[1]
                    = opAPSysTyp_EncCompClad;
                GlobalData.AP_DE_optSysTyp[2]
                    = opAPSysTyp_OpenBuildStr;

                GlobalData.AP_DE_optStrTyp[0]
                    = opAPStrTyp_LowRiseBuild;
                // Slot 1 is the structure type that OnStructureTypeSelected tests.
                GlobalData.AP_DE_optStrTyp[1]
                   = opAPStrTyp_RigidBuild;
                GlobalData.AP_DE_optStrTyp[2]
                    = opAPStrTyp_FlexBuild;

                GlobalData.AP_DE_lblEquation = lblAPSysTyp_Equation;
                GlobalData.AP_DE_lblFigure = lblAPSysTyp_Figure;

                GlobalData.SP_DE_optMainWindAndComponent[0]
                    = optSP_MainWindForce;
                GlobalData.SP_DE_optMainWindAndComponent[1]
                    = optSP_ComponentsCladding;

                //Wind Data
                GlobalData.AP_WD_txtWndSpeed = txtAP_WindSpeed;

                GlobalData.AP_WD_optImpFactor[0]
                    = optAP_FactorI;
                GlobalData.AP_WD_optImpFactor[1]
                    = optAP_FactorII;
                GlobalData.AP_WD_optImpFactor[2]
                    = optAP_FactorIII;
                GlobalData.AP_WD_optImpFactor[3]
                    = optAP_FactorIV;

                GlobalData.AP_WD_chkHurrcaneProneRegion = chkAP_ImportanceFactor;
                GlobalData.AP_WD_txtElevation = txtAP_Elevation;

                // The exposure categories B, C and D fill slots 0 to 2, for both the analytical
                // and the simplified inputs.
                GlobalData.AP_WD_optExposureCategory[0]
                    = optAP_ExpCategoryB;
                GlobalData.AP_WD_optExposureCategory[1]
                    = optAP_ExpCategoryC;
                GlobalData.AP_WD_optExposureCategory[2]
                    = optAP_ExpCategoryD;

                GlobalData.AP_WD_chkIncWndDicFactor = chkAP_IncludeWindDirFactor;
                GlobalData.AP_WD_lblAirdensity = lblAP_Airdensity;
                GlobalData.AP_WD_lblConstant = lblAP_Constant;

                GlobalData.SP_WD_txtWndSpeed = txtSP_WindSpeed;

                GlobalData.SP_WD_optExposureCategory[0]
                    = optSP_ExpCategoryB;
                GlobalData.SP_WD_optExposureCategory[1]
                    = optSP_ExpCategoryC;
                GlobalData.SP_WD_optExposureCategory[2]
                    = optSP_ExpCategoryD;

                GlobalData.SP_WD_optImpFactor[0]
                    = optSP_FactorI;
                GlobalData.SP_WD_optImpFactor[1]
                    = optSP_FactorII;
                GlobalData.SP_WD_optImpFactor[2]
                    = optSP_FactorIII;
                GlobalData.SP_WD_optImpFactor[3]
                    = optSP_FactorIV;

                GlobalData.SP_WD_chkHurrcaneProneRegion = chkSP_ImportanceFactor;

                //Building Structure
                GlobalData.AP_BS_txtHeight = txtAP_Height;
                GlobalData.AP_BS_txtWidth = txtAP_Width;
                GlobalData.AP_BS_txtDepth = txtAP_Depth;
                GlobalData.AP_BS_txtNaturalFrequency = txtAP_NaturalFrequency;
                GlobalData.AP_BS_txtDampingRatio = txtAP_DampingRatio;

                GlobalData.SP_BS_txtMeanRoofHeight = txtSP_MeanRoofHeight;

                //Gust Factory Category
                GlobalData.AP_GF_optGustEffectFactorCategory[0]
                    = optAP_GustEffectI;
                GlobalData.AP_GF_optGustEffectFactorCategory[1]
                    = optAP_GustEffectII;
                GlobalData.AP_GF_optGustEffectFactorCategory[2]
                    = optAP_GustEffectIII;
                GlobalData.AP_GF_optGustEffectFactorCategory[3]
                    = optAP_CombinedPressure;

                //Topography
                GlobalData.AP_TG_optHillEscarpmentType[0]
                    = optAP_2DRidge;
                GlobalData.AP_TG_optHillEscarpmentType[1]
                    = optAP_2DDownwind;
                GlobalData.AP_TG_optHillEscarpmentType[2]
                    = optAP_2DUpwind;
                GlobalData.AP_TG_optHillEscarpmentType[3]
                    = optAP_3DAxisym;
                GlobalData.AP_TG_optHillEscarpmentType[4]
                    = optAP_HillNone;

                GlobalData.AP_TG_txtHeightofHillorEscarpmentH = txtAP_HillHeight;
                GlobalData.AP_TG_txtDistanceUpwindofCrestLh = txtAP_DistanceUpwind;
                GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX = txtAP_DistanceDownwind;

                GlobalData.SP_TG_optHillEscarpmentType[0]
                    = optSP_2DRidge;
                GlobalData.SP_TG_optHillEscarpmentType[1]
                    = optSP_2DDownwind;
                GlobalData.SP_TG_optHillEscarpmentType[2]
                    = optSP_2DUpwind;
                GlobalData.SP_TG_optHillEscarpmentType[3]
                    = optSP_3DAxisym;
                GlobalData.SP_TG_optHillEscarpmentType[4]
                    = optSP_HillNone;

                GlobalData.SP_TG_txtHeightofHillorEscarpmentH = txtSP_HillHeight;
                GlobalData.SP_TG_txtDistanceUpwindofCrestLh = txtSP_DistanceUpwind;
                GlobalData.SP_TG_txtDistanceUpwindorDownwindCrestX = txtSP_DistanceDownwind;

                //Force Pressure Coefficients
                GlobalData.AP_FPC_txtForcePressure[0]
                    = txtAP_ForceCoefficient;
                GlobalData.AP_FPC_txtForcePressure[1]
                    = txtAP_PressureCoefficient;

                GlobalData.AP_FPC_lstCoe[0]
                    = lstAP_ForceCoefficient;
                GlobalData.AP_FPC_lstCoe[1]
                    = lstAP_PressureCoefficient;

                GlobalData.SP_FPC_txtRoofAngle = txtSP_RoofAngle;
                GlobalData.SP_FPC_slRoofAngle = slSP_RoofAngle;

                //Internal Pressure
                GlobalData.AP_IPC_optEnclosureClassification[0]
                    = optAP_OpenBuilding;
                GlobalData.AP_IPC_optEnclosureClassification[1]
                    = optAP_PartiallyEnclosed;
                GlobalData.AP_IPC_optEnclosureClassification[2]
                    = optAP_Enclosed;
                GlobalData.AP_IPC_optReductionFactor[0]
                    = optAP_Ri;
                GlobalData.AP_IPC_optReductionFactor[1]
                    = optAP_ComputedRi;
                GlobalData.AP_IPC_txtAog = txtAP_AogFt2;
                GlobalData.AP_IPC_txtVi = txtAP_AogFt3;

                //Form Fig610
                using (GUI.Fig610 Fig610 = new Fig610())
                {
                    GlobalData.WA_frmFig610 = Fig610;
                    GlobalData.F610_txtRoofAngle = Fig610.Fig610_txtRoofAngle;

                    GlobalData.F610_sldRoofAngle = Fig610.Fig610_sldRoofAngle;
                    GlobalData.F610_chkIncludeCombinedNetPressure = Fig610.Fig610_chkIncludeCombinedNetPressure;
                    GlobalData.F610_txtParapetElevation = Fig610.Fig610_txtParapetElevation;
                }

                //Form Fig611
                using (GUI.Fig611 Fig611 = new Fig611())
                {
                    GlobalData.WA_frmFig611 = Fig611;
                    GlobalData.F611_txtRoofAngle = Fig611.Fig611_txtRoofAngle;

                    GlobalData.F611_sldRoofAngle = Fig611.Fig611_sldRoofAngle;
                    GlobalData.F611_txt1 = Fig611.Fig611_txt1;
                    GlobalData.F611_txt2 = Fig611.Fig611_txt2;
                    GlobalData.F611_txt3 = Fig611.Fig611_txt3;
                    GlobalData.F611_txt2inch = Fig611.Fig611_txt2inch;
                    GlobalData.F611_txt3inch = Fig611.Fig611_txt3inch;
                    GlobalData.F611_txt4 = Fig611.Fig611_txt4;
                    GlobalData.F611_txt5 = Fig611.Fig611_txt5;

                    GlobalData.F611_optRoofType[0]
                        = Fig611.Fig611_optGabled;
                    GlobalData.F611_optRoofType[1]
                        = Fig611.Fig611_optMultispan;
                    GlobalData.F611_optRoofType[2]
                        = Fig611.Fig611_optMonoslope;
                    GlobalData.F611_optRoofType[3]
                        = Fig611.Fig611_optSawtooth;

                    GlobalData.F611_chkIncludeDesign = Fig611.Fig611_chkIncludeDesign;
                    GlobalData.F611_txtParapetElevation = Fig611.Fig611_txtParapetElevation;

                    GlobalData.F611_optParapet[0]
                        = Fig611.Fig611_optOpen;
                    GlobalData.F611_optParapet[1]
                        = Fig611.Fig611_optPartiallyEnclosed;
                    GlobalData.F611_optParapet[2]
                        = Fig611.Fig611_optEnclosed;
                }

                //Form Fig613
                using (GUI.Fig611 Fig613 = new Fig611())
                {
                    GlobalData.WA_frmFig613 = Fig613;
                    GlobalData.F613_txtRoofAngle = Fig613.Fig611_txtRoofAngle;

                    GlobalData.F613_sldRoofAngle = Fig613.Fig611_sldRoofAngle;
                    GlobalData.F613_txt1 = Fig613.Fig611_txt1;
                    GlobalData.F613_txt2 = Fig613.Fig611_txt2;
                    GlobalData.F613_txt3 = Fig613.Fig611_txt3;
                    GlobalData.F613_txt2inch = Fig613.Fig611_txt2inch;
                    GlobalData.F613_txt3inch = Fig613.Fig611_txt3inch;
                    GlobalData.F613_txt4 = Fig613.Fig611_txt4;
                    GlobalData.F613_txt5 = Fig613.Fig611_txt5;

                    GlobalData.F613_optRoofType[0]
                        = Fig613.Fig611_optGabled;
                    GlobalData.F613_optRoofType[1]
                        = Fig613.Fig611_optMultispan;
                    GlobalData.F613_optRoofType[2]
                        = Fig613.Fig611_optMonoslope;
                    GlobalData.F613_optRoofType[3]
                        = Fig613.Fig611_optSawtooth;

                    GlobalData.F613_chkIncludeDesign = Fig613.Fig611_chkIncludeDesign;
                    GlobalData.F613_txtParapetElevation = Fig613.Fig611_txtParapetElevation;

                    GlobalData.F613_optParapet[0]
                        = Fig613.Fig611_optOpen;
                    GlobalData.F613_optParapet[1]
                        = Fig613.Fig611_optPartiallyEnclosed;
                    GlobalData.F613_optParapet[2]
                        = Fig613.Fig611_optEnclosed;
                }

                //Form Fig614
                using (GUI.Fig611 Fig614 = new Fig611())
                {
                    GlobalData.WA_frmFig614 = Fig614;
                    GlobalData.F614_txtRoofAngle = Fig614.Fig611_txtRoofAngle;

                    GlobalData.F614_sldRoofAngle = Fig614.Fig611_sldRoofAngle;
                    GlobalData.F614_txt1 = Fig614.Fig611_txt1;
                    GlobalData.F614_txt2 = Fig614.Fig611_txt2;
                    GlobalData.F614_txt3 = Fig614.Fig611_txt3;
                    GlobalData.F614_txt2inch = Fig614.Fig611_txt2inch;
                    GlobalData.F614_txt3inch = Fig614.Fig611_txt3inch;
                    GlobalData.F614_txt4 = Fig614.Fig611_txt4;
                    GlobalData.F614_txt5 = Fig614.Fig611_txt5;

                    GlobalData.F614_optRoofType[0]
                        = Fig614.Fig611_optGabled;
                    GlobalData.F614_optRoofType[1]
                        = Fig614.Fig611_optMultispan;
                    GlobalData.F614_optRoofType[2]
                        = Fig614.Fig611_optMonoslope;
                    GlobalData.F614_optRoofType[3]
                        = Fig614.Fig611_optSawtooth;

                    GlobalData.F614_chkIncludeDesign = Fig614.Fig611_chkIncludeDesign;
                    GlobalData.F614_txtParapetElevation = Fig614.Fig611_txtParapetElevation;

                    GlobalData.F614_optParapet[0]
                        = Fig614.Fig611_optOpen;
                    GlobalData.F614_optParapet[1]
                        = Fig614.Fig611_optPartiallyEnclosed;
                    GlobalData.F614_optParapet[2]
                        = Fig614.Fig611_optEnclosed;
                }

                //Form Fig615
                using (GUI.Fig611 Fig615 = new GUI.Fig611())
                {
                    GlobalData.WA_frmFig615 = Fig615;
                    GlobalData.F615_txtRoofAngle = Fig615.Fig611_txtRoofAngle;

                    GlobalData.F615_sldRoofAngle = Fig615.Fig611_sldRoofAngle;
                    GlobalData.F615_txt1 = Fig615.Fig611_txt1;
                    GlobalData.F615_txt2 = Fig615.Fig611_txt2;
                    GlobalData.F615_txt3 = Fig615.Fig611_txt3;
                    GlobalData.F615_txt2inch = Fig615.Fig611_txt2inch;
                    GlobalData.F615_txt3inch = Fig615.Fig611_txt3inch;
                    GlobalData.F615_txt4 = Fig615.Fig611_txt4;
                    GlobalData.F615_txt5 = Fig615.Fig611_txt5;

                    GlobalData.F615_optRoofType[0]
                        = Fig615.Fig611_optGabled;
                    GlobalData.F615_optRoofType[1]
                        = Fig615.Fig611_optMultispan;
                    GlobalData.F615_optRoofType[2]
                        = Fig615.Fig611_optMonoslope;
                    GlobalData.F615_optRoofType[3]
                        = Fig615.Fig611_optSawtooth;

                    GlobalData.F615_chkIncludeDesign = Fig615.Fig611_chkIncludeDesign;
                    GlobalData.F615_txtParapetElevation = Fig615.Fig611_txtParapetElevation;

                    GlobalData.F615_optParapet[0]
                        = Fig615.Fig611_optOpen;
                    GlobalData.F615_optParapet[1]
                        = Fig615.Fig611_optPartiallyEnclosed;
                    GlobalData.F615_optParapet[2]
                        = Fig615.Fig611_optEnclosed;
                }

                //Form Fig616
                using (GUI.Fig616 Fig616 = new GUI.Fig616())
                {
                    GlobalData.WA_frmFig616 = Fig616;
                    GlobalData.F616_txtF = Fig616.Fig616_txtF;
                    GlobalData.F616_txtHd = Fig616.Fig616_txtHd;
                    GlobalData.F616_txtD = Fig616.Fig616_txtD;
                }

                //Form Fig617
                using (GUI.Fig617 Fig617 = new GUI.Fig617())
                {
                    GlobalData.WA_frmFig617 = Fig617;
                    GlobalData.F617_txtRoofAngle = Fig617.Fig617_txtRoofAngle;
                    GlobalData.F617_sldRoofAngle = Fig617.Fig617_sldRoofAngle;
                    GlobalData.F617_txt1 = Fig617.Fig617_txt1;
                    GlobalData.F617_txt2 = Fig617.Fig617_txt2;
                    GlobalData.F617_txt3 = Fig617.Fig617_txt3;
                    GlobalData.F617_txt4 = Fig617.Fig617_txt4;
                    GlobalData.F617_txt5 = Fig617.Fig617_txt5;

                    GlobalData.F617_optVelocityPressure[0] = Fig617.Fig617_optQiqh;
                    GlobalData.F617_optVelocityPressure[1] = Fig617.Fig617_optQiqz;

                    GlobalData.F617_txtQiqz = Fig617.Fig617_txtQiqz;
                    GlobalData.F617_chkIncludeDesignWind = Fig617.Fig617_chkIncludeDesignWind;
                    GlobalData.F617_txtParapetHeight = Fig617.Fig617_txtParapetHeight;
                    GlobalData.F617_txtParapetElevation = Fig617.Fig617_txtParapetElevation;

                    GlobalData.F617_optInternalPressure[0]
                        = Fig617.Fig617_optOpen;
                    GlobalData.F617_optInternalPressure[1]
                        = Fig617.Fig617_optPartiallyEnclosed;
                    GlobalData.F617_optInternalPressure[2]
                        = Fig617.Fig617_optEnclosed;
                }

                //Form Fig619A
                using (GUI.Fig619 Fig619 = new GUI.Fig619())
                {
                    GlobalData.WA_frmFig619A = Fig619;
                    GlobalData.F619A_txtRoofAngle = Fig619.Fig619_txtRoofAngle;
                    GlobalData.F619A_sldRoofAngle = Fig619.Fig619_sldRoofAngle;
                    GlobalData.F619A_txtDimension = Fig619.Fig619_txtDimension;
                    GlobalData.F619A_txt1 = Fig619.Fig619_txt1;
                    GlobalData.F619A_txt2 = Fig619.Fig619_txt2;
                    GlobalData.F619A_txt3 = Fig619.Fig619_txt3;

                    GlobalData.F619A_optRoofType[0]
                        = Fig619.Fig619_optMonoslope;
                    GlobalData.F619A_optRoofType[1]
                        = Fig619.Fig619_optPitched;
                    GlobalData.F619A_optRoofType[2]
                        = Fig619.Fig619_optTroughed;
                }

                //Form frmFig66
                using (GUI.Fig66 Fig66 = new GUI.Fig66())
                {
                    GlobalData.WA_frmFig66 = Fig66;
                    GlobalData.F66_txtLeewardWall = Fig66.Fig66_txtLeewardWall;
                    GlobalData.F66_txtQiqz = Fig66.Fig66_txtQiqz;

                    GlobalData.F66_optVelocityPressure[0] = Fig66.Fig66_optQiqh;
                    GlobalData.F66_optVelocityPressure[1] = Fig66.Fig66_optQiqz;

                    GlobalData.F66_chkIncludeCombinedNetPressure = Fig66.Fig66_chkIncludeCombinedNetPressure;
                    GlobalData.F66_txtParapetElevation = Fig66.Fig66_txtParapetElevation;
                    GlobalData.F66_txtWindward = Fig66.Fig66_txtWindward;
                    GlobalData.F66_sldSurRoofPreCoe = Fig66.Fig66_sldSurRoofPreCoe;
                    GlobalData.F66_txtLeeward = Fig66.Fig66_txtLeeward;
                    GlobalData.F66_sldLeeRoofPreCoe = Fig66.Fig66_sldLeeRoofPreCoe;
                    GlobalData.F66_txtHl = Fig66.Fig66_txtHl;
                    GlobalData.F66_txtArea = Fig66.Fig66_txtArea;
                }

                //Form Fig618
                using (GUI.Figure618 Fig618 = new GUI.Figure618())
                {
                    GlobalData.WA_frmFig618 = Fig618;
                    GlobalData.F618_txtRoofAngle = Fig618.Fig618_txtRoofAngle;
                    GlobalData.F618_sldRoofAngle = Fig618.Fig618_sldRoofAngle;

                    GlobalData.F618_optRoofType[0]
                        = Fig618.Fig618_optMonoslope;
                    GlobalData.F618_optRoofType[1]
                        = Fig618.Fig618_optPitched;
                    GlobalData.F618_optRoofType[2]
                        = Fig618.Fig618_optTroughed;
                    GlobalData.F618_optRoofType[3]
                        = Fig618.Fig618_optFree;

                    GlobalData.F618_chkNoteApplies = Fig618.Fig618_chkNoteApplies;
                }

                //Form frmFig619
                using (GUI.Figure619 Fig619 = new GUI.Figure619())
                {
                    GlobalData.WA_frmFig619 = Fig619;

                    // Seven cross-section options fill slots 0 to 6 of F621_optCrossSection,
                    // together with the chkUse65 check box and the chimney force coefficient grid.
                    GlobalData.F621_optCrossSection[0]
                        = Fig619.Fig619_optSquareWindFace;
                    GlobalData.F621_optCrossSection[1]
                        = Fig619.Fig619_optSquareWindDiagonal;
                    GlobalData.F621_optCrossSection[2]
                        = Fig619.Fig619_optHexagonal;
                    GlobalData.F621_optCrossSection[3]
                        = Fig619.Fig619_optSmooth;
                    GlobalData.F621_optCrossSection[4]
                        = Fig619.Fig619_optRough;
                    GlobalData.F621_optCrossSection[5]
                        = Fig619.Fig619_rdbVeryRough;
                    GlobalData.F621_optCrossSection[6]
                        = Fig619.Fig619_optRound;

                    GlobalData.F621_chkUse65 = Fig619.Fig619_chkUse65;
                    GlobalData.F621_txtAfBh = Fig619.Fig619_txtAfBh;

                    GlobalData.F621_grdFrcCoeChim = Fig619.Fig619_grdFrcCoeChim;
                }

                //Form frmFig620
                using (GUI.Figure620 Fig620 = new GUI.Figure620())
                {
                    GlobalData.WA_frmFig620 = Fig620;
                    GlobalData.F620_txtHorizontalDimension = Fig620.Fig620_txtHorizontalDimension;
                    GlobalData.F620_txtVerticalDimension = Fig620.Fig620_txtVerticalDimension;
                    GlobalData.F620_txtHeightToTop = Fig620.Fig620_txtHeightToTop;
                    GlobalData.F620_txtRatioOfSolidArea = Fig620.Fig620_txtRatioOfSolidArea;
                    GlobalData.F620_txtHorizontalDimensionReturnCorner = Fig620.Fig620_txtHorizontalDimensionReturnCorner;
                }

                //Form frmFig621
                using (GUI.Figure621 Fig621 = new GUI.Figure621())
                {
                    // Figure621 also writes F621 fields, namely the ratio, the diameter and the
                    // member type, which sit alongside those taken from Figure619.
                    GlobalData.WA_frmFig621 = Fig621;
                    GlobalData.F621_txttxtRatio = Fig621.Fig621_txtRatio;
                    GlobalData.F621_txtDiameter = Fig621.Fig621_txtDiameter;
                    GlobalData.F621_optMemberType[0] = Fig621.Fig621_optFlat;
                    GlobalData.F621_optMemberType[1] = Fig621.Fig621_optRounder;

                }

                //Form frmFig622
                using (GUI.Figure622 Fig622 = new GUI.Figure622())
                {
                    GlobalData.WA_frmFig622 = Fig622;

                    GlobalData.F622_optTowerCross[0] = Fig622.Fig622_optSquare;
                    GlobalData.F622_optTowerCross[1] = Fig622.Fig622_optTriange;

                    GlobalData.F622_optMemberShape[0] = Fig622.Fig622_optFlatSided;
                    GlobalData.F622_optMemberShape[1] = Fig622.Fig622_optRound;

                    GlobalData.F622_optWindDirection[0] = Fig622.Fig622_optPerpendicular;
                    GlobalData.F622_optWindDirection[1] = Fig622.Fig622_optAlongDiagonal;

                    GlobalData.F622_grdFrcCoePrsTrusTow = Fig622.Fig622_grdFrcCoePrsTrusTow;
                }

                //Form frmFig67
                using (GUI.Figure67 Fig67 = new GUI.Figure67())
                {
                    GlobalData.WA_frmFig67 = Fig67;
                    GlobalData.F67_txtF = Fig67.Fig67_txtF;
                    GlobalData.F67_txtHd = Fig67.Fig67_txtHd;
                    GlobalData.F67_txtD = Fig67.Fig67_txtD;
                    GlobalData.F67_optVelocityPressure[0] = Fig67.Fig67_optQiqh;
                    GlobalData.F67_optVelocityPressure[1] = Fig67.Fig67_optQiqz;
                    GlobalData.F67_txtQiqz = Fig67.Fig67_txtQiqz;
                }

                //Form frmFig68
                using (GUI.Figure68 Fig68 = new GUI.Figure68())
                {
                    GlobalData.WA_frmFig68 = Fig68;
                    GlobalData.F68_txtRiseSpanRatio = Fig68.Fig68_txtRiseSpanRatio;

                    GlobalData.F68_optCondition[0]
                        = Fig68.Fig68_optRoofElevatedStruct;
                    GlobalData.F68_optCondition[1]
                        = Fig68.Fig68_optRoofGroundLevel;

                    GlobalData.F68_txtLeewardWall = Fig68.Fig68_txtLeewardWall;
                    GlobalData.F68_txtHl = Fig68.Fig68_txtHl;
                    GlobalData.F68_txtArea = Fig68.Fig68_txtArea;

                    GlobalData.F68_optVelocityPressure[0] = Fig68.Fig68_optQiqh;
                    GlobalData.F68_optVelocityPressure[1] = Fig68.Fig68_optQiqz;

                    GlobalData.F68_txtQiqz = Fig68.Fig68_txtQiqz;
                }

                //Form frmFig68Comp
                using (GUI.Figure68comp Fig68comp = new GUI.Figure68comp())
                {
                    GlobalData.WA_frmFig68Comp = Fig68comp;
                    GlobalData.F68Comp_txtRiseSpanRatio = Fig68comp.Fig68comp_txtRiseSpanRatio;

                    GlobalData.F68Comp_optCondition[0]
                        = Fig68comp.Fig68comp_optRoofElevatedStruct;
                    GlobalData.F68Comp_optCondition[1]
                        = Fig68comp.Fig68comp_optRoofGroundLevel;

                    GlobalData.F68Comp_optVelocityPressure[0] = Fig68comp.Fig68comp_optQiqh;
                    GlobalData.F68Comp_optVelocityPressure[1] = Fig68comp.Fig68comp_optQiqz;

                    GlobalData.F68Comp_txtQiqz = Fig68comp.Fig68comp_txtQiqz;
                    GlobalData.F68Comp_txtRoofAngle = Fig68comp.Fig68comp_txtRoofAngle;
                    GlobalData.F68Comp_sldRoofAngle = Fig68comp.Fig68comp_sldRoofAngle;
                    GlobalData.F68Comp_txt1 = Fig68comp.Fig68comp_txt1;
                    GlobalData.F68Comp_txt2 = Fig68comp.Fig68comp_txt2;
                    GlobalData.F68Comp_txt3 = Fig68comp.Fig68comp_txt3;
                }

                //Initiate Geometry UI and assign UI values
                using (Geometry geometry = new Geometry())
                {
                    GlobalData.WA_frmGeometry = geometry;
                    GlobalData.AP_GM_Intervals_optHeights[0]
                        = geometry.Geometry_optStandard;
                    GlobalData.AP_GM_Intervals_optHeights[1]
                        = geometry.Geometry_optOneFoot;
                    GlobalData.AP_GM_Intervals_optHeights[2]
                        = geometry.Geometry_optFiveFoot;
                    GlobalData.AP_GM_Intervals_optHeights[3]
                        = geometry.Geometry_optTenFoot;
                    GlobalData.AP_GM_Intervals_optHeights[4]
                        = geometry.Geometry_optTwentyFoot;
                    GlobalData.AP_GM_Intervals_optHeights[5]
                        = geometry.Geometry_optUserdefined;

                    GlobalData.AP_GM_Intervals_optOrders[0]
                        = geometry.Geometry_optDescending;
                    GlobalData.AP_GM_Intervals_optOrders[1]
                        = geometry.Geometry_optAscending;

                    GlobalData.AP_GM_Intervals_grdUserDefinde = geometry.Geometry_grdUserDefinde;

                    GlobalData.AP_GM_Geometry_grdGeometry = geometry.Geometry_grdGeometry;
                    GlobalData.AP_GM_Geometry_txtCalculatedArea = geometry.Geometry_txtCalculatedArea;
                    GlobalData.AP_GM_Geometry_chkIgnoreArea = geometry.Geometry_chkIgnoreArea;
                }

                //Initiate Special Case UI and assign UI values
                using (GUI.TableSpecial tableSpecial = new GUI.TableSpecial())
                {
                    GlobalData.WA_frmTableSpecial = tableSpecial;
                    GlobalData.SC_grdSpecialCase = tableSpecial.TableSpecial_grdSpecialCase;
                    GlobalData.SC_txtWindDirFactorKd = tableSpecial.TableSpecial_txtWindDirectionality;
                }

                //Initiate Wind Areas UI and assign UI values
                using (WindAreas WindAreas = new WindAreas())
                {
                    GlobalData.WA_frmWindArea = WindAreas;
                    GlobalData.WArea_txtZone1 = WindAreas.WindAreas_txtZone1;
                    GlobalData.WArea_txtZone2 = WindAreas.WindAreas_txtZone2;
                    GlobalData.WArea_txtZone3 = WindAreas.WindAreas_txtZone3;
                    GlobalData.WArea_txtZone4 = WindAreas.WindAreas_txtZone4;
                    GlobalData.WArea_txtZone5 = WindAreas.WindAreas_txtZone5;
                }

                //Initiate Units UI and assign UI values
                using (GUI.Units Units = new GUI.Units())
                {
                    // Slot 0 holds the smaller unit of each kind (psf, pounds, lb-ft) and slot 1
                    // the larger (ksf, kips, ft-kips).
                    GlobalData.WA_frmUnit = Units;

                    GlobalData.Unit_Pressure[0] = Units.Unit_optPsf;
                    GlobalData.Unit_Pressure[1] = Units.Unit_optKsf;

                    GlobalData.Unit_Force[0] = Units.Unit_optPounds;
                    GlobalData.Unit_Force[1] = Units.Unit_optKips;

                    GlobalData.Unit_Moment[0] = Units.Unit_optLbsft;
                    GlobalData.Unit_Moment[1] = Units.Unit_optFtKips;
                }

                //Initiate Heading UI and assign UI values
                using (Headings Headings = new Headings())
                {
                    GlobalData.WA_frmHeading = Headings;
                    GlobalData.Headings_txtCompanyName = Headings.Headings_txtCompanyName;
                    GlobalData.Headings_txtFileNo = Headings.Headings_txtFileNo;
                    GlobalData.Headings_txtProject = Headings.Headings_txtProject;
                    GlobalData.Headings_txtDate = Headings.Headings_txtDate;
                    GlobalData.Headings_txtLocation = Headings.Headings_txtLocation;
                    GlobalData.Headings_txtEngineerInitial = Headings.Headings_txtEngineerInitial;
                    GlobalData.Headings_txtSubject = Headings.Headings_txtSubject;
                }

                //Initializing for Image Viewer
                GlobalData.ImgReportViewer = ImgViewerInstance;
                GlobalData.PrevImageButton = btnPrevImage;
                GlobalData.NextImageButton = btnNextImage;
                GlobalData.ImgGroupBox = ImgGroupBox;
            }
            catch
            { }
        }

        /// <sumary>
        /// Loads the named report into the report viewer.
        /// </summary>
        private void GetReport(string reportName)
        {
            // Renders the named report into the embedded viewer behind a wait cursor. Report
            // resources are released before and after rendering. On failure the diagram is
            // restored and the exception is raised again for the caller,
            // Tab_PreviewMouseLeftButtonDown, to show.
            IResultSummary objResult = new ResultSummary();
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                //Dispose Resource
                GlobalData._GlobalReport.DisposeResources();
                // Reset clears the previous report from the viewer before GetResult loads the new
                // one.
                viewerInstance.Reset();

                // Swaps the image panel for the report panel, the reverse of what non-Results tabs
                // do.
                img_DpInputGraphic.Visibility = System.Windows.Visibility.Hidden;
                DpInputGraphic.Visibility = System.Windows.Visibility.Visible;
                objResult.GetResult(reportName, viewerInstance);
                viewerInstance.ShowProgress = true;
                viewerInstance.Visible=true;
                viewerInstance.RefreshReport();
                // With the evaluation flag set, the viewer's export and print buttons are hidden
                // after every render.
                if(WAnalysisDocument.m_bExecutingInEvalTimePeriodAndNotAuthorized)
                {
                    viewerInstance.ShowExportButton = false;
                    viewerInstance.ShowPrintButton = false;
                }
                // Rendering clears the edited flag.
                GlobalData.IsFileEdited = false;
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
            catch (Exception ex)
            {
                GlobalData._GlobalReport.GetImage(GlobalData.ImgReportViewer);
                throw (ex);
            }
            finally
            {
                // The finally block resets the cursor and releases resources on both the success
                // path and the failure path.
                System.Windows.Input.Mouse.OverrideCursor = null;
                objResult = null;
                GlobalData._GlobalReport.DisposeResources();
            }
        }

        /// <summary>
        /// Runs when a new report page was navigated by the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewerInstance_PageNavigation(object sender, PageNavigationEventArgs e)
        {
              // Releases report resources on every page change; the constructor hooks this handler
              // up.
              GlobalData._GlobalReport.DisposeResources();
        }

        /// <sumary>
        /// This procedure saves the reports in the given format.
        /// </summary>
        private void SaveReport(string reportFormat)
        {
            // Renders the current local report in the named format and writes the bytes to a file
            // the user picks. The format is rendered before the dialog opens, so the work is done
            // even if the user cancels.
            try
            {
                string deviceInfo;
                string mimeType;
                string encoding;
                string[] streamids;

                Warning[] warnings;
                // A null device info means the renderer's defaults are used. The fifth out
                // argument of Render is the file name extension, which lands in the variable named
                // deviceInfo.
                byte[] bytes = viewerInstance.LocalReport.Render(
                       reportFormat, null, out mimeType, out encoding, out deviceInfo, out streamids, out warnings);

                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.InitialDirectory = ".";

                // Only "Word" and "Pdf" are recognised by name; any other format string gets the
                // .xls filter.
                if (reportFormat == "Word")
                {
                    saveFileDialog1.DefaultExt = ".doc";
                    saveFileDialog1.Filter = "Document File (*.doc)|*.doc";

                }
                else if (reportFormat == "Pdf")
                {
                    saveFileDialog1.DefaultExt = ".pdf";
                    saveFileDialog1.Filter = "Pdf File (*.pdf)|*.pdf";
                }
                else
                {
                    saveFileDialog1.DefaultExt = ".xls";
                    saveFileDialog1.Filter = "Excel File (*.xls)|*.xls";

                }
                // Cancel writes nothing. OK writes the rendered bytes, replacing any existing
                // file, and confirms with a message.
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = saveFileDialog1.FileName;
                    File.WriteAllBytes(fileName, bytes);
                    MessageBox.Show("File saved successfully.");
                }
            }
            catch (Exception ex)
            {
                // Shows the message and then raises the exception again to btnReport_Click, which
                // shows a second box.
                MessageBox.Show(ex.Message);
                throw (ex);
            }
        }

        /// <sumary>
        /// This procedure shows the page setup for the Print report.
        /// </summary>
        private void ReportSetup()
        {
            // Opens the report viewer's page setup dialog.
            viewerInstance.PageSetupDialog();
        }

        /// <sumary>
        /// This procedure shows the print dialog window.
        /// </summary>
        private void ReportPrint()
        {
            // With the evaluation flag set, printing is refused with a message and the print
            // dialog never opens.
            if (WAnalysisDocument.m_bExecutingInEvalTimePeriodAndNotAuthorized)
            {
                MessageBox.Show("Printing is disabled for the trial version.  Contact Brightfield Software to purchase your copy of Wind Analysis.");
                return;
            }
            viewerInstance.PrintDialog();
        }
 
        /// <summary>
        /// This procedure is used to verify that the input is in the correct format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericOnly(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Handler for PreviewTextInput. Setting e.Handled to true stops the typed text from
            // reaching the box, so a true result from IsTextNumeric3Digits rejects the input.
            try
            {
                e.Handled = GlobalData.IsTextNumeric3Digits(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capError, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// This procedure is used to verify that the input is in the correct format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericOnlySlider(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // Same pattern as NumericOnly, but with the two-digit check used for slider text
                // boxes; true rejects the typed text.
                e.Handled = GlobalData.IsTextNumeric2Digits(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.capError, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion Private Methods
    }
}
