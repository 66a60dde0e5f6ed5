/*
 * Supplies the values shown on a wind-load report: one class exposes read-only properties, and the
 * other classes are fixed rows of text for the report's tables. The properties read the shared
 * report parameters in GlobalData._GlobalReportAP and the live radio-button groups and text boxes
 * in GlobalData each time they are read, so that state must be filled in before the report binds
 * to them. Nothing is cached, so a later change to the inputs shows up on the next read. The row
 * classes take every value as a preformatted string in their constructor and expose it unchanged.
 */
using System;
using WindAnalysis.ComboBox;
using WindAnalysis.ShortNameClasses;
using WindAnalysis.TouchPad;
using WindAnalysis.WAnalysis;
using WindAnalysis.WAnalysis.UIElementStyle;

namespace WindAnalysis.Report.Fig27_4_2_RationalG {
    /// <summary>
    /// Each property is computed on every get, either by reading global state directly or by
    /// calling one of the Get methods below. Those methods rethrow any exception, so a bad input
    /// surfaces in the code that reads the property.
    /// </summary>
    internal class Fig27_4_2_RationalG_Report_Parameters {
        #region Page 2 
        public float Constant => GlobalData._GlobalReportAP.Constant;
        public float MeanSeaLevel => GlobalData._GlobalReportAP.MeanSeaLevel;
        public float AirDensity => GlobalData._GlobalReportAP.AirDensity;
        public string Category => GlobalData._GlobalReportAP.Category;
        public string ExposureCategory => GlobalData._GlobalReportAP.ExpCategory;
        /// <summary>
        /// ExpCategory is already a string, so ToString returns the same text; if it is null, the
        /// call throws NullReferenceException before GetExposureCategoryConstant runs.
        /// </summary>
        public string ExposureCategoryConstant => GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
        public float Alpha => GlobalData._GlobalReportAP.Alpha;
        public float Zg => GlobalData._GlobalReportAP.Zg;
        public float BasicWindSpeed => GlobalData._GlobalReportAP.BasicWindSpeed;
        /// <summary>
        /// The report's structure height is the mean roof height, and that same height drives Kh
        /// and Kzt below, so changing MeanRoofHeight moves all three values together.
        /// </summary>
        public float StructureHeight => GlobalData._GlobalReportAP.MeanRoofHeight;
        public float Width => GlobalData._GlobalReportAP.Width;
        public float Depth => GlobalData._GlobalReportAP.Depth;
        /// <summary>
        /// Evaluated at the mean roof height, whereas Kzz1 evaluates the same KzatZ_Chapt27
        /// function at a height the user types in.
        /// </summary>
        public float Kh => GlobalData.KzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight);
        /// <summary>
        /// Kzz gives the label and Kzz1 the number; both read the same F27_4_2_optVelocityPressure
        /// group, so the two stay in step.
        /// </summary>
        public string Kzz => GetKzz();
        public string Kzz1 => GetKzz1();
        public float Kzt => GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight);
        public string Topography => GlobalData._GlobalReportAP.Topography;
        public float Kd => GlobalData._GlobalReportAP.Kd;

        /// <summary>
        /// The six Hidden properties share one rule: they are blank unless the reduction-factor
        /// option is selected, and otherwise the enclosure classification picks an entry from a
        /// three-slot array whose only non-empty slot is the middle one.
        /// </summary>
        public string HiddenReductionFactorLabel => GetHiddenReductionFactorLabel();
        public string HiddenAogLabel => GetHiddenAogLabel();
        public string HiddenAogValue => GetHiddenAogValue();
        public string HiddenViLabel => GetHiddenViLabel();
        public string HiddenViValue => GetHiddenViValue();
        public string HiddenEqualTo => GetHiddenEqualTo();

        /// <summary>
        /// Picks the velocity-pressure height caption by passing the selected index of the
        /// velocity-pressure group and a two-entry array to GlobalReport.Instance.Choose.
        /// </summary>
        public string GetKzz() {
            string stringToReturn = null;
            string[] values = { "Not Used", "z = highest opening affecting pressure " };
            int indexOfSelectedRadioButton;
            try {

                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_2_optVelocityPressure);
                stringToReturn = GlobalReport.Instance.Choose(indexOfSelectedRadioButton, values);
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        /// <summary>
        /// Returns the pressure coefficient at the height typed by the user, but only when the
        /// velocity-pressure group index is 2. For example, text "30" parses to 30,
        /// KzatZ_Chapt27(30) is evaluated, and a result of 0.9 formats as "0.90".
        /// </summary>
        public string GetKzz1() {
            int indexOfSelectedRadioButton;
            string stringToReturn;

            try {
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_2_optVelocityPressure);
                // Starts blank, so any selection other than 2 yields an empty string rather than a
                // number.
                stringToReturn = string.Empty;
                if (indexOfSelectedRadioButton == 2) {
                    // Convert.ToSingle parses with the current culture, and text that is not a
                    // number throws FormatException, which is rethrown to the caller. "N2" also
                    // inserts group separators, so 1234.5 becomes "1,234.50" under an en-US
                    // culture.
                    stringToReturn = Convert.ToSingle(GlobalData.KzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_2_txtQiqz.Text))).ToString("N2");
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        /// <summary>
        /// Produces the caption for the reduction-factor row. The same gate-then-choose pattern is
        /// repeated by the Aog and Vi label and value methods and by the equals sign, so all five
        /// cells of the row show or hide together.
        /// </summary>
        public string GetHiddenReductionFactorLabel() {
            int indexOfSelectedRadioButton;
            string[] values = { "", "Reduction Factor, Ri", "" };
            string stringToReturn;

            try {
                // The gate uses GetRadioButtonGroupSelectedIndex and compares it to 1, while the
                // classification uses GetRadioButtonGroupSelectedIndexWith1. Keep each helper
                // paired with its group, because the two calls are not interchangeable here.
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (indexOfSelectedRadioButton == 1) {
                    int val = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // Choose receives the classification index and the three-slot array; only the
                    // middle slot carries text.
                    stringToReturn = GlobalReport.Instance.Choose(val, values);
                }
                else {
                    // When the reduction-factor option is not selected, the classification is not
                    // read at all.
                    stringToReturn = string.Empty;
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        public string GetHiddenAogLabel() {
            int indexOfSelectedRadioButton;
            string[] values = { "", "Aog (sq. ft.)", "" };
            string stringToReturn;

            try {
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (indexOfSelectedRadioButton == 1) {
                    int temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    stringToReturn = GlobalReport.Instance.Choose(temp, values);
                }
                else {
                    stringToReturn = string.Empty;
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        /// <summary>
        /// Builds its three-slot array at run time so that the middle slot holds the opening area
        /// typed into AP_IPC_txtAog.
        /// </summary>
        public string GetHiddenAogValue() {
            int indexOfSelectedRadioButton;
            float value;

            string[] values;
            string stringToReturn;

            try {
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (indexOfSelectedRadioButton == 1) {
                    int temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The text is parsed before Choose picks a slot, so text that is not a number
                    // throws even when the classification would have chosen a blank slot.
                    value = Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text);
                    // For example, 250 entered as the area becomes "250.00" in the middle slot.
                    values = new string[] { "", value.ToString("N2"), "" };
                    stringToReturn = GlobalReport.Instance.Choose(temp, values);
                }
                else {
                    stringToReturn = string.Empty;
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        public string GetHiddenViLabel() {
            int indexOfSelectedRadioButton;
            string[] values = { "", "Vi (cu. ft.)", "" };
            string stringToReturn;

            try {
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (indexOfSelectedRadioButton == 1) {
                    int temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    stringToReturn = GlobalReport.Instance.Choose(temp, values);
                }
                else {
                    stringToReturn = string.Empty;
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        /// <summary>
        /// Mirrors GetHiddenAogValue, using the internal volume from AP_IPC_txtVi.
        /// </summary>
        public string GetHiddenViValue() {
            int indexOfSelectedRadioButton;
            float value;

            string[] values;
            string stringToReturn;

            try {
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (indexOfSelectedRadioButton == 1) {
                    int temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // As with Aog, the text is parsed whenever the gate is open, so an invalid
                    // volume throws whatever classification is selected.
                    value = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);
                    values = new string[] { "", value.ToString("N2"), "" };
                    stringToReturn = GlobalReport.Instance.Choose(temp, values);
                }
                else {
                    stringToReturn = string.Empty;
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        /// <summary>
        /// Supplies the "=" between the Aog and Vi columns and follows the same gate, so the sign
        /// never appears without its values.
        /// </summary>
        public string GetHiddenEqualTo() {
            int indexOfSelectedRadioButton;
            string[] values = { "", "=", "" };
            string stringToReturn;

            try {
                indexOfSelectedRadioButton = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (indexOfSelectedRadioButton == 1) {
                    int temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    stringToReturn = GlobalReport.Instance.Choose(temp, values);
                }
                else {
                    stringToReturn = string.Empty;
                }
            }
            catch (Exception exec) {
                throw exec;
            }
            return stringToReturn;
        }
        #endregion
    }

    /// <summary>
    /// Holds one row of the internal pressure coefficient table. All six values are set once in the
    /// constructor and have no setters, so a row cannot change after it is built. Ri sits between
    /// two plus/minus pairs; the pair with suffix 1 is the second set of values.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page2_InternalPressureCoefficient_Fields {
        private string _heading;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _ri;
        private string _gcpiPlus1;
        private string _gcpiMinus1;

        public Fig27_4_2_RationalG_Page2_InternalPressureCoefficient_Fields(string heading, string gcpiPlus, string gcpiMinus, string ri, string gcpiPlus1, string gcpiMinus1) {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }

        public string Heading => _heading;
        public string GcpiPlus => _gcpiPlus;
        public string GcpiMinus => _gcpiMinus;
        public string Ri => _ri;
        public string GcpiPlus1 => _gcpiPlus1;
        public string GcpiMinus1 => _gcpiMinus1;
    }

    /// <summary>
    /// Holds one row of the external pressure coefficient table. Each row keeps an angle, Cp, the
    /// internal coefficient pair, q, the qi pair, G and the resulting pressure pair. All are
    /// preformatted strings fixed at construction.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page4_ExternalPressureCoefficient_Fields {
        private string _angle;
        private string _cp;
        private string _gCpiPlus;
        private string _gCpiMinus;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _g;
        private string _pPlus;
        private string _pMinus;


        public Fig27_4_2_RationalG_Page4_ExternalPressureCoefficient_Fields(string angle, string cp, string gCpiPlus, string gCpiMinus, string q, string qiPlus, string qiMinus, string g, string pPlus, string pMinus) {
            _angle = angle;
            _cp = cp;
            _gCpiPlus = gCpiPlus;
            _gCpiMinus = gCpiMinus;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _pPlus = pPlus;
            _pMinus = pMinus;

        }

        public string Angle => _angle;
        public string Cp => _cp;
        public string GCpiPlus => _gCpiPlus;
        public string GCpiMinus => _gCpiMinus;
        public string Q => _q;
        public string QiPlus => _qiPlus;
        public string QiMinus => _qiMinus;
        public string G => _g;
        public string PPlus => _pPlus;
        public string PMinus => _pMinus;
    }

    /// <summary>
    /// Holds one row of the wall pressure coefficient table: the surface, the Lb ratio text, Cp and
    /// the text for what the coefficient is used with. All four values are fixed strings.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page5_WallPressureCoefficient_Fields {
        private string _surface;
        private string _lb;
        private string _cp;
        private string _useWith;

        public Fig27_4_2_RationalG_Page5_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith) {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        public string Surface => _surface;

        public string Lb => _lb;

        public string Cp => _cp;

        public string UseWith => _useWith;
    }

    /// <summary>
    /// Holds one row of the wall pressure table, with a header followed by the q, qi, G, Cp and
    /// GCpi values and the resulting plus and minus pressures, all as fixed strings.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page5_WallPressure_Fields {
        private string _header;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _g;
        private string _cp;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _pPlus;
        private string _pMinus;

        public Fig27_4_2_RationalG_Page5_WallPressure_Fields(string header, string q, string qiPlus, string qiMinus, string g, string cp, string gcpiPlus, string gcpiMinus, string pPlus, string pMinus) {
            _header = header;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _cp = cp;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        public string Header => _header;
        public string Q => _q;
        public string QiPlus => _qiPlus;
        public string QiMinus => _qiMinus;
        public string G => _g;
        public string Cp => _cp;
        public string GcpiPlus => _gcpiPlus;
        public string GcpiMinus => _gcpiMinus;
        public string PPlus => _pPlus;
        public string PMinus => _pMinus;
    }

    /// <summary>
    /// Holds one row of the windward wall table, one row per height. It adds the Kz, Kzt and Kd
    /// factors ahead of the same pressure columns used by the wall pressure rows.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page5_DesignWinwardWall_Fields {
        private string _height;
        private string _kz;
        private string _kzt;
        private string _kd;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _cp;
        private string _gCpiPlus;
        private string _gCpiMinus;
        private string _pPlus;
        private string _pMinus;

        public Fig27_4_2_RationalG_Page5_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus) {
            _height = height;
            _kz = kz;
            _kzt = kzt;
            _kd = kd;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _cp = cp;
            _gCpiPlus = gCpiPlus;
            _gCpiMinus = gCpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        public string Height => _height;
        public string Kz => _kz;
        public string Kzt => _kzt;
        public string Kd => _kd;
        public string Q => _q;
        public string QiPlus => _qiPlus;
        public string QiMinus => _qiMinus;
        public string Cp => _cp;
        public string GCpiPlus => _gCpiPlus;
        public string GCpiMinus => _gCpiMinus;
        public string PPlus => _pPlus;
        public string PMinus => _pMinus;
    }

    /// <summary>
    /// Holds one row of the design wind force table: height, area, pressure, force, shear and
    /// moment, each stored as formatted text.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page6_DesignWindForces_Fields {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        public Fig27_4_2_RationalG_Page6_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment) {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height => _height;
        public string Area => _area;
        public string P => _p;
        public string Force => _force;
        public string Shear => _shear;
        public string Moment => _moment;
    }

    /// <summary>
    /// Has the same six columns and behaviour as the preceding row class, but is kept as a separate
    /// type for another page's force table.
    /// </summary>
    internal class Fig27_4_2_RationalG_Page7_DesignWindForces_Fields {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        public Fig27_4_2_RationalG_Page7_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment) {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height => _height;
        public string Area => _area;
        public string P => _p;
        public string Force => _force;
        public string Shear => _shear;
        public string Moment => _moment;
    }
}
