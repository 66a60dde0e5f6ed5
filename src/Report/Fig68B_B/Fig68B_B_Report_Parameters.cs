/*
 * Exposes report inputs as properties that read GlobalData._GlobalReportAP each time they are
 * accessed, so a value reflects the shared state at read time, not at construction. StructureType,
 * Qi and Condition are built differently: each reads a radio-button group index through GlobalData
 * and passes it, with a fixed list of label strings, to GlobalReport.Instance.Choose. Any
 * exception from those calls is rethrown to the caller.
 */
using System;
using System.Linq;
using System.Windows;

using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig68B_B
{
    class Fig68B_B_Report_Parameters
    {
        public String StructureType { get { return GetStructureTypeLabel(); } }
        public String Qi { get { return GetQi(); } }
        /// <summary>
        /// Constant is cast explicitly to float; the other numeric properties return the source
        /// value as read.
        /// </summary>
        public float Constant { get { return (float)GlobalData._GlobalReportAP.Constant; } }

        public float MeanSeaLevel { get { return GlobalData._GlobalReportAP.MeanSeaLevel; } }
        public float AirDensity { get { return GlobalData._GlobalReportAP.AirDensity; } }

        public String Category { get { return GlobalData._GlobalReportAP.Category; } }

        public float ImportanceFactor { get { return GlobalData._GlobalReportAP.ImportanceFactor; } }

        public String ExposureCategory { get { return GlobalData._GlobalReportAP.ExpCategory; } }

        /// <summary>
        /// ExpCategory is passed through ToString, which returns the same string; if ExpCategory is
        /// null, this throws NullReferenceException before the lookup is reached.
        /// </summary>
        public String ExposureCategoryConstant { get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); } }

        public float Alpha { get { return GlobalData._GlobalReportAP.Alpha; } }

        public float Zg { get { return GlobalData._GlobalReportAP.Zg; } }

        public float BasicWindSpeed { get { return GlobalData._GlobalReportAP.BasicWindSpeed; } }
        /// <summary>
        /// StructureHeight returns MeanRoofHeight, so the report name differs from the source
        /// field.
        /// </summary>
        public float StructureHeight { get { return GlobalData._GlobalReportAP.MeanRoofHeight; } }
        public float Width { get { return GlobalData._GlobalReportAP.Width; } }
        public float Depth { get { return GlobalData._GlobalReportAP.Depth; } }

        public float NaturalFrequency { get { return GlobalData._GlobalReportAP.NaturalFrequency; } }
        public float DampingRatio { get { return GlobalData._GlobalReportAP.DampingRatio; } }

        public float Kh { get { return GlobalData._GlobalReportAP.Kh; } }
        /// <summary>
        /// Kzt returns the source's Kzth value.
        /// </summary>
        public float Kzt { get { return GlobalData._GlobalReportAP.Kzth; } }
        public String Topography { get { return GlobalData._GlobalReportAP.Topography; } }
        public float Kd { get { return GlobalData._GlobalReportAP.Kd; } }
        public String Condition { get { return GetCondition(); } }


        /// <summary>
        /// Reads the velocity pressure option group and picks one of two labels; each label carries
        /// its own leading colon and spaces.
        /// </summary>
        private String GetQi()
        {
            int n;
            string[] items;
            string value;

            try
            {
                n = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optVelocityPressure);
                items = new string[] { ":  qh for GCpi+, qh for GCpi-",
                                       ":  qz for GCpi+, qh for GCpi-" };
                value = GlobalReport.Instance.Choose(n, items);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// The first and third entries are the same label, so those two selections give identical
        /// text and only the second differs.
        /// </summary>
        private String GetStructureTypeLabel()
        {
            int n;
            string[] items;
            string value;

            try
            {
                n = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_GF_optGustEffectFactorCategory);
                items = new string[] { "Flexible Buildings",
                                       "Buildings of All Heights",
                                       "Flexible Buildings" };
                value = GlobalReport.Instance.Choose(n, items);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// The condition group maps onto two labels; reordering this array changes which text each
        /// selection produces.
        /// </summary>
        private String GetCondition()
        {
            int n;
            string[] items;
            string value;

            try
            {
                n = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F68_optCondition);
                items = new string[] { "Roof on elevated structure",
                                       "Roof springing from ground level" };
                value = GlobalReport.Instance.Choose(n, items);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return value;
        }


    }
}
