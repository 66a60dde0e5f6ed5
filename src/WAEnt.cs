/*
 * Entry point that keeps the first command-line argument as the startup document and runs the
 * native license check. It records the result for WAnalysisDocument before starting the WPF
 * application.
 */
using System;

namespace WindAnalysis
{
    class WAEnt
    {
        [STAThread]
        public static void Main(string[] args)
        {
            //to get the Application startup document
            string sStartUpDoc = string.Empty;
            if (args.Length > 0)
            {
                sStartUpDoc = Convert.ToString(args[0]);
            }

            //check whether trial version    
            int iApp = SoftwareLocking.CheckAppLicense(70);
            // Result 1 returns before the app is created, 2 sets the evaluation flag, and any
            // other value clears it.
            if (iApp == 1)//Unauthorized user
            {
                return;
            }
            else if (iApp == 2)//period passed
            {
                WindAnalysis.WAnalysis.WAnalysisDocument.m_bExecutingInEvalTimePeriodAndNotAuthorized = true;
            
            }
            else
            {
                WindAnalysis.WAnalysis.WAnalysisDocument.m_bExecutingInEvalTimePeriodAndNotAuthorized = false;
            }


            //assign main() mesage
            WindAnalysis.WAnalysis.WAnalysisDocument.m_StartUpDoc = sStartUpDoc;

            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
