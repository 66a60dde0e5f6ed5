using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.IO;

namespace WindAnalysis.WAnalysis
{
    /// <summary>
    /// This is the main document class
    /// This class creates an object of other associated classes especially Singleton class
    /// </summary>
    internal class WAnalysisDocument
    {

        /// <summary>
        /// Bound to Singleton.Instance in the private constructor; the default, help and pdf paths
        /// below all read _defaultPath from it.
        /// </summary>
        public Singleton _singleTon;

        //string project file name
        private string _sProjectName = string.Empty;
        //string project file path
        private string _sProjectPath = string.Empty;
        //string project file extension
        private string _sProjectExt = ".wnd";

        //constructors
        private WAnalysisDocument() { _singleTon = Singleton.Instance; }

        public static WAnalysisDocument Instance
        { get { return WAnalysisDocumentCreator.CreatorInstance; } }

        //sub clss used for creating new instance
        private class WAnalysisDocumentCreator
        {
            public static WAnalysisDocument CreatorInstance
            {
                // The nested holder's static readonly field is initialized by the runtime the
                // first time CreatorInstance is read, so the document and its Singleton are built
                // lazily and only once.
                get { return _instance; }
            }

            public static readonly WAnalysisDocument _instance = new WAnalysisDocument();
        } //WindAnalysisDocumeCreator ends

        //help file path
        public string HelpFile
        {
            // Paths are joined with a literal backslash, so _defaultPath must not end with a
            // separator or the result holds a doubled one.
            get { return _singleTon._defaultPath + @"\Windhelp.hlp"; }
        }

        //pdf file path
        public string PdfFile
        {
            get { return _singleTon._defaultPath + @"\WindAnalysis.pdf"; }
        }

        //default file path
        public string DefaultFile
        {
            get { return _singleTon._defaultPath + @"\WAdefault.wnd"; }
        }

        //project name properties
        public string ProjectName { get { return _sProjectName; } set { _sProjectName = value; } }
        //project path properties
        public string ProjectPath { get { return _sProjectPath; } set { _sProjectPath = value; } }
        //project extension properties
        public string ProjectExtenstion { get { return _sProjectExt; } set { _sProjectExt = value; } }

        public static bool m_bExecutingInEvalTimePeriodAndNotAuthorized = false;

        public static string m_StartUpDoc = string.Empty;

        /// <summary>
        /// This function loads default values
        /// This function reads the default file into the objects of the singleton class and
        /// updates the user interface, so that previously loaded data is replaced.
        /// </summary>
        public void LoadDefaultValues()
        {
            // A missing default file is not an error; the method returns and leaves the current
            // data and UI untouched.
            if (!File.Exists(GlobalData._WAnalysisDocument.DefaultFile))
                return;

            using (StreamReader r = new StreamReader(GlobalData._WAnalysisDocument.DefaultFile))
            {
                try
                {
                    // This repeats the check above; the reader is already open, so the file
                    // existed when it was opened.
                    if (File.Exists(GlobalData._WAnalysisDocument.DefaultFile))
                    {
                        GetSetDefuaultData.GetDataFromStream(r);
                        // Splits at the last backslash: for "C:\App\WAdefault.wnd" the path is
                        // "C:\App" and the name "WAdefault.wnd", so the default file itself
                        // becomes the current project.
                        int fpathend = GlobalData._WAnalysisDocument.DefaultFile.LastIndexOf(@"\");
                        string fpath = GlobalData._WAnalysisDocument.DefaultFile.Substring(0, fpathend);
                        string fname = Path.GetFileName(GlobalData._WAnalysisDocument.DefaultFile);
                        Instance.ProjectName = fname;
                        Instance.ProjectPath = fpath;

                        // The title here carries no project name, unlike OpenDefaultValues and
                        // SaveDefaultValues.
                        GlobalData._WAnalysisDocument.SetWindowTitle("WindAnalysis");
                        
                        //update the UI 
                        GlobalData.Update_AP_DesignEquation();
                        // The data must be read into the Singleton before these refresh calls,
                        // since they copy that data into the controls.
                        GlobalData.LoadForcePressureCoefficientsListItems();
                        GlobalData.Update_AP_BuildingStructureOptions();
                        GlobalData.Update_AP_Topography();
                        GlobalData.Update_SP_Topography();
                        GlobalData.Update_AP_InternalPressureCoefficients();
                        GlobalData.Update_SP_ForcePressureCoefficients();
                    }
                }
                catch (Exception ex)
                { throw ex; }
            }
        }

        /// <summary>
        /// This function loads the current default values
        /// In this case the object created in singleton class is copied to the user interface objects
        /// </summary>
        public void OpenDefaultValues()
        {
            // An empty ProjectName yields a title ending in " - ".
            GlobalData._WAnalysisDocument.SetWindowTitle("WindAnalysis" + " - " + (Instance.ProjectName) + "");

            //marked that project file is not modified.
            GlobalData.IsFileEdited = false;

            // Project numbering and units are set before the panels are refreshed, so the
            // refreshed values show in the current units.
            GlobalData.SetProjectFileNo();
            GlobalData._Unit.SetUnits();

            // Need to update or reset the AP-5 UI variables on open a project
            GlobalData.Update_AP_DesignEquation();
            GlobalData.LoadForcePressureCoefficientsListItems();
            GlobalData.Update_AP_BuildingStructureOptions();
            GlobalData.Update_AP_Topography();
            GlobalData.Update_SP_Topography();
            GlobalData.Update_AP_InternalPressureCoefficients();
            GlobalData.Update_SP_ForcePressureCoefficients();
        }

        /// <summary>
        /// This function updates the window title with the current project name.
        /// </summary>
        public void SaveDefaultValues()
        {
            // Despite the name, nothing is written to disk here; only the title is refreshed.
            GlobalData._WAnalysisDocument.SetWindowTitle("WindAnalysis" + " - " + (Instance.ProjectName) + "");
        }


        public void SetWindowTitle(string sTitleName)
        {
            // Relies on the fixed visual tree Window > Grid > DockPanel > TabControl > TabItem >
            // user control; if any level differs, an "as" cast yields null and the next access
            // throws NullReferenceException.
            Window wTitle = (((((GlobalData._WAnalysisUserControl.Parent as TabItem).Parent as TabControl).Parent as DockPanel).Parent as Grid).Parent as Window);

            wTitle.Title = sTitleName;

        }

        public void SetProjectName(string strProjectName)
        {
            // Same fixed parent chain as SetWindowTitle; FindName also returns null if no
            // "sbaItemProject" element exists, and the Content assignment then throws.
            Window wMain = (((((GlobalData._WAnalysisUserControl.Parent as TabItem).Parent as TabControl).Parent as DockPanel).Parent as Grid).Parent as Window);

            (wMain.FindName("sbaItemProject") as StatusBarItem).Content = strProjectName;
           
        }
    }
}
