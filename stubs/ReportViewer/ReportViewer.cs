// Stand-in for the Microsoft ReportViewer control (Microsoft.Reporting.WinForms), which no
// registry serves. It keeps what the program hands it (the report definition's name, the
// parameters by name and the data sources) and hands the parameters back; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
        }

        public LocalReport LocalReport { get; private set; }
        public int ZoomPercent { get; set; }
        public bool ShowProgress { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowPrintButton { get; set; }

        public event PageNavigationEventHandler PageNavigation;

        public void RefreshReport()
        {
            LocalReport.Refresh();
        }

        public void Reset()
        {
            LocalReport = new LocalReport();
        }

        public DialogResult PrintDialog()
        {
            // This stub always returns Cancel without showing anything, unlike the ReportViewer
            // control, which opens a print dialog and returns the user's choice.
            return DialogResult.Cancel;
        }

        public DialogResult PageSetupDialog()
        {
            return DialogResult.Cancel;
        }
    }

    public class LocalReport
    {
        private readonly Dictionary<string, ReportParameterInfo> parameters = new Dictionary<string, ReportParameterInfo>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }

        public event SubreportProcessingEventHandler SubreportProcessing;

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (ReportParameter parameter in values)
                parameters[parameter.Name] = new ReportParameterInfo(parameter.Name, parameter.Values);
        }

        public ReportParameterInfoCollection GetParameters()
        {
            return new ReportParameterInfoCollection(new List<ReportParameterInfo>(parameters.Values));
        }

        /// <summary>
        /// Refresh does nothing in this stub, so RefreshReport renders nothing and
        /// SubreportProcessing is never raised. The real control processes the report and raises
        /// that event for its subreports.
        /// </summary>
        public void Refresh()
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = string.Empty;
            encoding = string.Empty;
            fileNameExtension = string.Empty;
            streams = new string[0];
            warnings = new Warning[0];
            // This stub returns an empty byte array with empty MIME type and extension, whereas
            // LocalReport.Render returns the report rendered in the requested format.
            return new byte[0];
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }
        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; private set; }
        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list)
        {
        }

        public ReportParameterInfo this[string name]
        {
            get
            {
                foreach (ReportParameterInfo info in this)
                    if (info.Name == name)
                        return info;
                return null;
            }
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, IEnumerable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public SubreportProcessingEventArgs(string reportPath)
        {
            ReportPath = reportPath;
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; private set; }
        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class PageNavigationEventArgs : EventArgs
    {
        public PageNavigationEventArgs(int newPage)
        {
            NewPage = newPage;
        }

        public int NewPage { get; private set; }
    }

    public delegate void PageNavigationEventHandler(object sender, PageNavigationEventArgs e);

    public class Warning
    {
        public string Message { get; set; }
    }

    public class ReportViewerException : Exception
    {
        public ReportViewerException(string message) : base(message)
        {
        }
    }
}
