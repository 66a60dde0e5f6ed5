using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Windows;

namespace WindAnalysis.Report.FigImage
{
    /// <summary>
    /// Shows a reference figure through the FigImage report, loading PNG files from the FigImage
    /// folder next to the executable.
    /// </summary>
    class FigImage : IImage
    {
        /// <summary>
        /// Get image from image folder and set reportviewer
        /// </summary>
        /// <param name="ImgViewerInstance">Reportviewer outer control</param>
        public void GetReportImage(ReportViewer ImgViewerInstance, string ImageName)
        {
            try
            {
                // Read image into Report
                String appPath = AppDomain.CurrentDomain.BaseDirectory + "FigImage";

                ImgViewerInstance.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.FigImage.FigImage.rdlc";

                ImgViewerInstance.LocalReport.EnableExternalImages = true;

                string strNotFound = string.Empty;

                // Only PNG files are looked for; the name is case-insensitive on Windows file
                // systems.
                if (!File.Exists(appPath + "\\" + ImageName + ".png"))
                {
                    // Sets Image Name to default "Image.png" , where shows "Figure Not Found"
                    ImageName = "Image";
                    strNotFound = "Image Not Found ......!";

                    // The group box is hidden when the figure is missing and shown again once one
                    // is found, so its visibility always follows the latest call.
                    WAnalysis.GlobalData.ImgGroupBox.Visibility = Visibility.Hidden;
                }
                else
                {
                    WAnalysis.GlobalData.ImgGroupBox.Visibility = Visibility.Visible;
                }

                // Checking whether the parameter ImageName & ImageLocation is previously set.
                ReportParameterInfoCollection CollectionOFParameters = ImgViewerInstance.LocalReport.GetParameters();

                // Skips the reload when the same file and folder are already set, which avoids
                // flicker on repeated calls. The fallback name is compared too, so a missing
                // figure asked for twice also returns early and keeps the earlier imageNF text.
                if (CollectionOFParameters.Count > 0 && // Checks whether any parameter exists
                    CollectionOFParameters["imageName"].Values.Count > 0 && // Checks whether the data values are set to the parameter exists
                    CollectionOFParameters["imageLocation"].Values.Count > 0 &&
                    CollectionOFParameters["imageName"].Values[0] != null && //Checks whether the data values are set with some data
                    CollectionOFParameters["imageLocation"].Values[0] != null &&
                    Convert.ToString(CollectionOFParameters["imageName"].Values[0]).Equals(ImageName + ".png", StringComparison.OrdinalIgnoreCase) && // Is ImageName Equals Current Name
                    Convert.ToString(CollectionOFParameters["imageLocation"].Values[0]).Equals(appPath, StringComparison.OrdinalIgnoreCase)) // Is ImageLocation Equals Current Location
                {
                    return; // Return if the same Image already exists
                }

                // Sending Image Name and Image Location to rdlc Report as Parameters.
                ReportParameter Prm_imageName = new ReportParameter("imageName", ImageName + ".png");
                ReportParameter Prm_imageLocation = new ReportParameter("imageLocation", appPath);
                ReportParameter Prm_imageNF = new ReportParameter("imageNF", strNotFound);

                // All three parameters are set together so the report never renders a new name
                // with an old location.
                ImgViewerInstance.LocalReport.SetParameters(new ReportParameter[] { Prm_imageName, Prm_imageLocation, Prm_imageNF });

                ImgViewerInstance.Visible = true;
                ImgViewerInstance.RefreshReport();
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
        }
    }
}
