/*
 * Exposes the report's input values as strings. Each one is read from global application state and
 * formatted on every access, so two reads can differ if that state changes between them. Most
 * numbers use two decimals (N2), air density uses four and the constant uses five, while category,
 * exposure category and topography use plain ToString. Three properties depend on the note
 * checkbox: the figure heading and the page-1 h/L label and ratio.
 */
namespace WindAnalysis.Report.Fig618D_A
{
    class Fig618D_A_Report_Parameter
    {
        public string MeanSeaLevel
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel.ToString("N2");
            }
        }

        public string AirDensity
        {
            get
            {
                // N4 keeps four decimals, so 0.07654 gives "0.0765".
                return WAnalysis.GlobalData._GlobalReportAP.AirDensity.ToString("N4");
            }
        }

        public string Constant
        {
            get
            {
                // N5 keeps five decimals, with the culture's digit grouping.
                return WAnalysis.GlobalData._GlobalReportAP.Constant.ToString("N5");
            }
        }

        public string Category
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Category.ToString();
            }
        }

        public string ImportanceFactor
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor.ToString("N2");
            }
        }

        public string ExposureCategory
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }

        public string Alpha
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Alpha.ToString("N2");
            }
        }

        public string Zg
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Zg.ToString("N2");
            }
        }

        public string BasicWindSpeed
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed.ToString("N2");
            }
        }

        public string MeanRoofHeight
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight.ToString("N2");
            }
        }

        public string Kh
        {
            get
            {
                // Kh feeds both the kz report parameter and the Kz column of every table row.
                return WAnalysis.GlobalData._GlobalReportAP.Kh.ToString("N2");
            }
        }

        public string Topography
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public string Kzth
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kzth.ToString("N2");
            }
        }

        public string Kd
        {
            get
            {
                return WAnalysis.GlobalData._GlobalReportAP.Kd.ToString("N2");
            }
        }

        public string qh
        {
            get
            {
                // This is the displayed two-decimal form; GetP uses the unrounded Qh.
                return WAnalysis.GlobalData._GlobalReportAP.Qh.ToString("N2");
            }
        }

        public string UnitLabel
        {
            get
            {
                // The unit label is read from the general report object rather than the AP one.
                return WAnalysis.GlobalData._GlobalReport.UnitPressureLabel.ToString();
            }
        }

        public string RoofAngle
        {
            get
            {
                // The roof angle is the text box's raw text, with no parsing or formatting;
                // GetReportData appends " deg.".
                return WAnalysis.GlobalData.F618_txtRoofAngle.Text;
            }
        }

        public string Fig618Heading
        {
            get
            {
                // IsChecked is compared to true, so any other state selects the heading without
                // the note.
                if (WindAnalysis.WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true)
                {
                    return "Figure 6-18D (Note 5) (Free Roofs - All Shapes)";
                }
                else
                {
                    return "Figure 6-18D (Free Roofs - All Shapes)";
                }
            }
        }

        public string CategoryConstant
        {
            get
            {
                // The category constant is looked up by the text form of the exposure category.
                return WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }

        #region Page-1

        public string Page1_Param1
        {
            get
            {
                // When the note is off, Param1 and Param2 are both empty, so the report shows
                // neither the label nor the ratio.
                if (WindAnalysis.WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true)
                {
                    return "h/L = ";
                }
                else
                {
                    return "";
                }
            }
        }

        public string Page1_Param2
        {
            get
            {
                if (WindAnalysis.WAnalysis.GlobalData.F618_chkNoteApplies.IsChecked == true)
                {
                    // Ratio of mean roof height to width with two decimals; for example, 20 over
                    // 40 gives "0.50".
                    return (WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight / WAnalysis.GlobalData._GlobalReportAP.Width).ToString("N2");
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion
    }
}
