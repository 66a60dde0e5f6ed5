/*
 * Supplies a report's job heading values by reading the current Text of the matching heading boxes
 * in GlobalData on each property access, so nothing is cached and later edits show up at once.
 */
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.JobInformation
{
    class JobInformation
    {
        public string CompanyName
        {
            get { return GlobalData.Headings_txtCompanyName.Text; }
        }

        public string Project
        {
            get { return GlobalData.Headings_txtProject.Text; }
        }

        public string Subject
        {
            get { return GlobalData.Headings_txtSubject.Text; }
        }

        public string Location
        {
            get { return GlobalData.Headings_txtLocation.Text; }
        }

        public string File
        {
            get { return GlobalData.Headings_txtFileNo.Text; }
        }

        public string Date
        {
            get
            {
                // An empty date box is filled with today's short date, so Date never returns empty
                // and the box keeps that value afterwards.
                if (string.IsNullOrEmpty(GlobalData.Headings_txtDate.Text))
                    GlobalData.Headings_txtDate.Text = System.DateTime.Today.ToShortDateString();

                return GlobalData.Headings_txtDate.Text;
            }
        }

        public string Engg
        {
            get { return GlobalData.Headings_txtEngineerInitial.Text; }
        }
    }

}
