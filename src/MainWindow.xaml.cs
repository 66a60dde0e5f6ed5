/*
 * Shows a splash screen while the main window starts up, checks for another process with the same
 * name, and ends this process if one is found. It then loads the analysis user control into the
 * tab. On closing it asks for confirmation unless the duplicate-instance check fired; on Yes it
 * disposes the shared exception handler and shuts the application down.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using WindAnalysis.GUI;
using Microsoft.Win32;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report;
using System.Data.OleDb;
using Microsoft.Reporting.WinForms;

namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Global Variables
        
        // Form variables
        Splash _SplashScreen;
        /// <summary>
        /// Set by SingleInstance when a duplicate process is found; it suppresses the exit prompt
        /// in Window_Closing.
        /// </summary>
        bool checkInstance = false;
        #endregion

        #region Constructor
        public MainWindow()
        {
            try
            {
                //Showing the Splash screen
                _SplashScreen = new WindAnalysis.GUI.Splash();
                _SplashScreen.Show();
                // Runs before InitializeComponent, so a duplicate process ends before the main UI
                // is built.
                SingleInstance();
                //initializing UI components
                InitializeComponent();
                // The tab's content comes from XAML loaded by relative URI, not from this window's
                // markup.
                SESTab1.Content = System.Windows.Application.LoadComponent(new Uri("WindAnalysisUserControl.xaml", UriKind.Relative));
                //closing SplashScreen
                _SplashScreen.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error : \nException Information:Message: " + ex.Message);
            }
        }
        #endregion

        #region Form Controls events
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!checkInstance)
            {
                MessageBoxResult mbr = MessageBox.Show(Properties.Resources.msgExit, Properties.Resources.capExit, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Information);
                if (mbr == MessageBoxResult.Yes)
                {
                    GlobalData._ExceptionHandler.Dispose();
                    GC.SuppressFinalize(this);

                    System.Windows.Application.Current.Shutdown();
                }
                else
                {
                    // Answering No cancels the close and leaves the application running.
                    e.Cancel = true;
                }
            }
        }

        public void SingleInstance()
        {
            Process currentProcess = Process.GetCurrentProcess();

            // Processes are matched by name only, so any other process with the same name counts
            // as another instance.
            foreach (Process proc in Process.GetProcessesByName(currentProcess.ProcessName))
            {

                if (proc.Id != currentProcess.Id)
                {
                    checkInstance = true;
                    System.Windows.MessageBox.Show("Another instance is already running.");
                    //using kill will avoid Closing event to showing up the MsgBox 
                    //again to Close for a second time...

                    currentProcess.Kill();
                    // Stops after the first match.
                    break;
                }
            }
        }
        #endregion
    }
}
