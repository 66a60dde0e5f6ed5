/*
 * A dialog for editing the report heading fields, whose text boxes are held in GlobalData. Each
 * activation snapshots those fields; OK trims them and calls GlobalData.SetProjectFileNo, while
 * Cancel writes the snapshot back. Closing is always canceled and the window hidden, so the same
 * instance can be shown again.
 */
using System.Windows;
using System.Windows.Controls;

using WindAnalysis.WAnalysis;
using System;

namespace WindAnalysis
{
    public partial class Headings : Window, IDisposable
    {
        /// <summary>
        /// These fields hold the snapshot taken by SetDefaultData, which ResetData writes back when
        /// Cancel is pressed.
        /// </summary>
        string _sCompanyName = string.Empty;
        string _sFileNo = string.Empty;
        string _sProject = string.Empty;
        string _sDate = string.Empty;
        string _sLocation = string.Empty;
        string _sEngineerInitial = string.Empty;
        string _stxtSubject = string.Empty;
        public Headings()
        {
            InitializeComponent();
        }

        private void SetDefaultData()
        {
            _sCompanyName = GlobalData.Headings_txtCompanyName.Text;
            _sFileNo = GlobalData.Headings_txtFileNo.Text;
            _sProject = GlobalData.Headings_txtProject.Text;

            // An empty date is filled with today's short date before the snapshot, so Cancel keeps
            // that filled-in date rather than restoring an empty one.
            if (string.IsNullOrEmpty(GlobalData.Headings_txtDate.Text)) { GlobalData.Headings_txtDate.Text = DateTime.Today.ToShortDateString(); }
            _sDate = GlobalData.Headings_txtDate.Text;
            _sLocation = GlobalData.Headings_txtLocation.Text;
            _sEngineerInitial = GlobalData.Headings_txtEngineerInitial.Text;
            _stxtSubject = GlobalData.Headings_txtSubject.Text;

        }

        private void ResetData()
        {
            GlobalData.Headings_txtCompanyName.Text = _sCompanyName;
            GlobalData.Headings_txtFileNo.Text = _sFileNo;
            GlobalData.Headings_txtProject.Text = _sProject;
            GlobalData.Headings_txtDate.Text = _sDate;
            GlobalData.Headings_txtLocation.Text = _sLocation;
            GlobalData.Headings_txtEngineerInitial.Text = _sEngineerInitial;
            GlobalData.Headings_txtSubject.Text = _stxtSubject;
        }

        private void RemoveSpaces()
        {
            GlobalData.Headings_txtCompanyName.Text = GlobalData.Headings_txtCompanyName.Text.Trim();
            GlobalData.Headings_txtFileNo.Text = GlobalData.Headings_txtFileNo.Text.Trim();
            GlobalData.Headings_txtProject.Text = GlobalData.Headings_txtProject.Text.Trim();
            GlobalData.Headings_txtDate.Text = GlobalData.Headings_txtDate.Text.Trim();
            GlobalData.Headings_txtLocation.Text = GlobalData.Headings_txtLocation.Text.Trim();
            GlobalData.Headings_txtEngineerInitial.Text = GlobalData.Headings_txtEngineerInitial.Text.Trim();
            GlobalData.Headings_txtSubject.Text = GlobalData.Headings_txtSubject.Text.Trim();
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every Close call in this class, including the one in Dispose, ends here as a hide.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Activated fires on every focus gain, so the Cancel baseline is retaken each time,
            // and edits made before switching away become part of it.
            SetDefaultData();
        }

        private void Headings_BtnOk_Click(object sender, RoutedEventArgs e)
        {
            RemoveSpaces();
            // Trimming runs first, so SetProjectFileNo sees the trimmed values.
            GlobalData.SetProjectFileNo();
            this.Close();
        }

        private void Headings_BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            ResetData();
            this.Close();
        }

        /// <summary>
        /// Window_Closing turns Close into a hide, so the window is not actually closed here.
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
