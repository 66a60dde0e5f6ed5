/*
 * Supplies the values that the Fig66C_F report pages read, as numbers and preformatted strings.
 * Fig66C_F_Report_Parameters keeps no state of its own. Its plain properties read straight from
 * the shared GlobalData._GlobalReportAP object on every get. Its computed properties read the live
 * state of form controls held in GlobalData and pass radio-button indexes and candidate strings to
 * GlobalReport.Instance.Choose. The other classes are table rows: each takes every column as an
 * already formatted string, stores it in the constructor and exposes it through a read-only
 * property, so all number formatting happens before a row is built.
 */
using System;
using System.Windows.Forms;
using GlobalData = WindAnalysis.WAnalysis.GlobalData;


namespace WindAnalysis.Report.Fig66C_F
{
    /// <summary>
    /// Because every getter reads global or form state at call time, reading the same property
    /// twice can give different results if GlobalData._GlobalReportAP or the controls change in
    /// between.
    /// </summary>
    class Fig66C_F_Report_Parameters
    {
        #region "Report Variables"

        public float Constant
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Constant; }
        }

        public float MeanSeaLevel
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanSeaLevel; }
        }

        public float AirDensity
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.AirDensity; }
        }

        public string Category
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Category; }
        }

        public float ImportanceFactor
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor; }
        }

        public string ExposureCategory
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory; }
        }

        public string ExposureCategoryConstant
        {
            // Passes ExpCategory, converted with ToString, to GetExposureCategoryConstant on the
            // same global object and returns that result; ToString on a string returns the same
            // text, and a null ExpCategory throws NullReferenceException here.
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.GetExposureCategoryConstant(WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.ExpCategory.ToString()); }
        }

        public float Alpha
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Alpha; }
        }

        public float Zg
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Zg; }
        }

        public float BasicWindSpeed
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed; }
        }

        /// <summary>
        /// The structure height shown in the report is the MeanRoofHeight value of the global
        /// object, not a separate field.
        /// </summary>
        public float StructureHeight
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight; }
        }

        public float Width
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Width; }
        }

        public float Depth
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Depth; }
        }

        public float Kh
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kh; }
        }

        /// <summary>
        /// Kzz, Kzz1 and the Hidden properties run their helper method on every get, so each read
        /// queries the form controls again and can throw whatever that helper throws.
        /// </summary>
        public string Kzz
        {
            get { return GetKzz(); }
        }

        public string Kzz1
        {
            get { return GetKzz1(); }
        }

        public float Kzth
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kzth; }
        }

        public string Topography
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Topography; }
        }

        public float Kd
        {
            get { return WindAnalysis.WAnalysis.GlobalData._GlobalReportAP.Kd; }
        }

        public string HiddenReductionFactorLabel
        {
            get { return GetHiddenReductionFactorLabel(); }
        }

        public string HiddenAogLabel
        {
            get { return GetHiddenAogLabel(); }
        }

        public string HiddenAogValue
        {
            get { return GetHiddenAogValue(); }
        }
        
        public string HiddenViLabel
        {
            get { return GetHiddenViLabel(); }
        }

        public string HiddenViValue
        {
            get { return GetHiddenViValue(); }
        }
        
        public string HiddenEqualTo
        {
            get { return GetHiddenEqualTo(); }
        }

        #endregion

        #region "Helper Functions"

        /// <summary>
        /// Reads the selected index of the F66_optVelocityPressure radio group and lets
        /// GlobalReport.Instance.Choose pick the caption for that index from the two strings.
        /// </summary>
        public string GetKzz()
        {
            try
            {
                string[] choose = { "Not Used", "z = highest opening affecting pressure " };

                int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
                return GlobalReport.Instance.Choose(selected_Index, choose);
            }
            catch (Exception ex)
            {
                // Any exception from the control lookup or from Choose is thrown again to the
                // caller with its original type, so report code sees the same failure it would
                // without the try block.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the empty string unless the velocity-pressure index is 2. When it is 2, it reads
        /// a height from F66_txtQiqz, raises it to at least 15, and returns 2.01 * (height / Zg)^(2
        /// / Alpha) with two decimals.
        /// </summary>
        public string GetKzz1()
        {
            try
            {
                int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
                string calculated_result = string.Empty;

                if (selected_Index == 2)
                {
                    // Convert.ToSingle parses with the current culture and throws FormatException
                    // for text that is not a number; the catch below passes that on.
                    float height = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                    // Heights below 15 are treated as 15, so entries of 10 and 15 give the same
                    // result. The int 15 is promoted, so Math.Max(float, float) is the overload
                    // called.
                    float max_height = (float)Math.Max(15, height);
                    // Worked example with max_height 15, Zg 900 and Alpha 9.5: 15 / 900 ≈ 0.016667
                    // and 2 / 9.5 ≈ 0.2105, the power is about 0.4223, times 2.01 is about 0.849,
                    // shown as "0.85". The exponent is computed in float and the power in double,
                    // then narrowed to float before "N2" formats it with the culture's separators.
                    calculated_result = Convert.ToSingle(2.01 * (Math.Pow((max_height / GlobalData._GlobalReportAP.Zg), (2.00f / GlobalData._GlobalReportAP.Alpha)))).ToString("N2");
                }

                return calculated_result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the caption only when two conditions hold: the reduction-factor radio group
        /// reports index 1, and Choose maps the enclosure-classification index to the middle entry
        /// of the array. Every other case yields the empty string.
        /// </summary>
        public string GetHiddenReductionFactorLabel()
        {
            try
            {
                // This check uses GetRadioButtonGroupSelectedIndex, while the enclosure group
                // below uses GetRadioButtonGroupSelectedIndexWith1, so the 1 here is on the scale
                // of the first method; keep each comparison tied to the method it is written
                // against.
                int show_hidden = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (show_hidden == 1)
                {
                    int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // Only the middle entry holds text, so whenever Choose resolves to the first
                    // or last entry, the label is empty even though the reduction-factor option is
                    // selected.
                    string[] choose = { string.Empty, "Reduction Factor, Ri", string.Empty };
                    return GlobalReport.Instance.Choose(selected_Index, choose);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same two-step gating as GetHiddenReductionFactorLabel and returns the Aog area
        /// caption.
        /// </summary>
        public string GetHiddenAogLabel()
        {
            try
            {
                int show_hidden = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor); ;
                if (show_hidden == 1)
                {
                    int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] choose = { string.Empty, "Aog (sq. ft.)", string.Empty };
                    return GlobalReport.Instance.Choose(selected_Index, choose);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same gating, but the middle entry is the number typed into AP_IPC_txtAog, formatted with
        /// two decimals.
        /// </summary>
        public string GetHiddenAogValue()
        {
            try
            {
                int show_hidden = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (show_hidden == 1)
                {
                    int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The text box is parsed before Choose runs, so a non-numeric Aog entry throws
                    // FormatException whenever the reduction-factor index is 1, even if the
                    // enclosure index would pick an empty entry. For example, "1234.5" becomes
                    // "1,234.50" under a culture that groups thousands with commas.
                    float text = Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text);
                    string[] choose = { string.Empty, text.ToString("N2"), string.Empty };
                    return GlobalReport.Instance.Choose(selected_Index, choose);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same gating as the other Hidden helpers and returns the Vi volume caption.
        /// </summary>
        public string GetHiddenViLabel()
        {
            try
            {
                int show_hidden = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (show_hidden == 1)
                {
                    int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] choose = { string.Empty, "Vi (cu. ft.)", string.Empty };
                    return GlobalReport.Instance.Choose(selected_Index, choose);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same gating, but the middle entry is the number typed into AP_IPC_txtVi, formatted with
        /// two decimals.
        /// </summary>
        public string GetHiddenViValue()
        {
            try
            {
                int show_hidden = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (show_hidden == 1)
                {
                    int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // As in GetHiddenAogValue, parsing runs before the enclosure choice, so
                    // invalid Vi text throws whenever the reduction-factor index is 1, whatever
                    // Choose would return.
                    float text = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);
                    string[] choose = { string.Empty, text.ToString("N2"), string.Empty };
                    return GlobalReport.Instance.Choose(selected_Index, choose);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns "=" under the same two conditions as the labels and values. As long as their
        /// gating stays identical, all six Hidden outputs are either filled or empty together.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            try
            {
                int show_hidden = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (show_hidden == 1)
                {
                    int selected_Index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    string[] choose = { string.Empty, "=", string.Empty };
                    return GlobalReport.Instance.Choose(selected_Index, choose);
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }

    /// <summary>
    /// One row of the page-2 enclosure classification table. The six strings are stored exactly as
    /// passed, with no parsing or null checks, and are assigned only in the constructor.
    /// </summary>
    class Fig66C_F_Page2_EnclosureClassification_Fields
    {
        private string _heading;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _ri;
        private string _gcpiPlus1;
        private string _gcpiMinus1;

        /// <summary>
        /// Every parameter is a string, so swapping two arguments still compiles; callers must keep
        /// this order, with each GCpi pair given as plus then minus.
        /// </summary>
        public Fig66C_F_Page2_EnclosureClassification_Fields(string heading,
                                                        string gcpiPlus,
                                                        string gcpiMinus,
                                                        string ri,
                                                        string gcpiPlus1,
                                                        string gcpiMinus1)
        {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }

        public string Heading { get { return _heading; } }
        public string GcpiPlus { get { return _gcpiPlus; } }
        public string GcpiMinus { get { return _gcpiMinus; } }
        public string Ri { get { return _ri; } }
        public string GcpiPlus1 { get { return _gcpiPlus1; } }
        public string GcpiMinus1 { get { return _gcpiMinus1; } }
    }

    /// <summary>
    /// One row of the page-4 wall pressure coefficient table. It holds the surface name, Lb, Cp and
    /// UseWith text as given, with no conversion.
    /// </summary>
    class Fig66C_F_Page4_WallPressureCoefficient_Fields
    {
        private string _surface;
        private string _lb;
        private string _cp;
        private string _useWith;

        /// <summary>
        /// All four arguments are stored unchanged; a null argument becomes a null property value.
        /// </summary>
        public Fig66C_F_Page4_WallPressureCoefficient_Fields(string surface,
                                                        string lb,
                                                        string cp,
                                                        string useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        public string Surface { get { return _surface; } }
        public string Lb { get { return _lb; } }
        public string Cp { get { return _cp; } }
        public string UseWith { get { return _useWith; } }
    }

    /// <summary>
    /// One row of the page-4 design wind pressure table. It carries ten preformatted strings, with
    /// internal pressure coefficient, internal pressure and resulting pressure each split into
    /// separate plus and minus columns.
    /// </summary>
    class Fig66C_F_Page4_DesignWindPressure_Fields
    {
        private string _surface;
        private string _cp;

        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _g;
        private string _pPlus;
        private string _pMinus;

        /// <summary>
        /// The constructor takes the plus value before the minus value for each split column,
        /// matching the order of the fields above it.
        /// </summary>
        public Fig66C_F_Page4_DesignWindPressure_Fields(string surface,
                                                        string cp,
                                                        string gcpiPlus,
                                                        string gcpiMinus,
                                                        string q,
                                                        string qiPlus,
                                                        string qiMinus,
                                                        string g,
                                                        string pPlus,
                                                        string pMinus)
        {
            _surface = surface;
            _cp = cp;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        public string Surface { get { return _surface; } }
        public string Cp { get { return _cp; } }

        public string GcpiPlus { get { return _gcpiPlus; } }
        public string GcpiMinus { get { return _gcpiMinus; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string G { get { return _g; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }
    }

    /// <summary>
    /// One row of the page-5 design wind pressure table. It has a single pressure column, plus an
    /// extra UndersideCp column next to Cp.
    /// </summary>
    class Fig66C_F_Page5_DesignWindPressure_Fields
    {
        private string _surface;
        private string _cp;

        private string _undersideCp;
        private string _q;
        private string _g;
        private string _p;

        /// <summary>
        /// Stores the six strings as given; no value is derived from another, so P must already be
        /// computed and formatted by the caller.
        /// </summary>
        public Fig66C_F_Page5_DesignWindPressure_Fields(string surface,
                                                        string cp,
                                                        string undersideCp,
                                                        string q,
                                                        string g,
                                                        string p)
        {
            _surface = surface;
            _cp = cp;
            _undersideCp = undersideCp;
            _q = q;
            _g = g;
            _p = p;
        }

        public string Surface { get { return _surface; } }
        public string Cp { get { return _cp; } }
        
        public string UndersideCp { get { return _undersideCp; } }
        public string Q { get { return _q; } }
        public string G { get { return _g; } }
        public string P { get { return _p; } }
    }

    /// <summary>
    /// One row of the page-5 combined net pressure table, keyed by side, with GCpn, Kp, Kpt, Qp and
    /// Pp text.
    /// </summary>
    class Fig66C_F_Page5_CombinedNetPressure_Fields
    {
        private string _side;
        private string _gCpn;
        private string _kp;
        private string _kpt;
        private string _qp;
        private string _pp;

        /// <summary>
        /// All values are taken as finished strings, so the caller must format them to match the
        /// other pages' decimals.
        /// </summary>
        public Fig66C_F_Page5_CombinedNetPressure_Fields(string side,
                                                        string gCpn,
                                                        string kp,
                                                        string kpt,
                                                        string qp,
                                                        string pp)
        {
            _side = side;
            _gCpn = gCpn;
            _kp = kp;
            _kpt = kpt;
            _qp = qp;
            _pp = pp;
        }

        public string Side { get { return _side; } }
        public string GCpn { get { return _gCpn; } }
        public string Kp { get { return _kp; } }
        public string Kpt { get { return _kpt; } }
        public string Qp { get { return _qp; } }
        public string Pp { get { return _pp; } }
    }

    /// <summary>
    /// One row of the page-6 windward wall table. It holds twelve columns per height, so the Kz,
    /// Kzt and Kd factors are repeated in each row rather than shared.
    /// </summary>
    class Fig66C_F_Page6_DesignWinwardWall_Fields
    {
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

        /// <summary>
        /// Parameter order matches the property order below; the plus and minus pairs for internal
        /// pressure, GCpi and pressure each come plus first.
        /// </summary>
        public Fig66C_F_Page6_DesignWinwardWall_Fields(string height,
                                                        string kz,
                                                        string kzt,
                                                        string kd,
                                                        string q,
                                                        string qiPlus,
                                                        string qiMinus,
                                                        string cp,
                                                        string gCpiPlus,
                                                        string gCpiMinus,
                                                        string pPlus,
                                                        string pMinus)
        {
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

        public string Height { get { return _height; } }
        public string Kz { get { return _kz; } }
        public string Kzt { get { return _kzt; } }
        public string Kd { get { return _kd; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string Cp { get { return _cp; } }
        public string GCpiPlus { get { return _gCpiPlus; } }
        public string GCpiMinus { get { return _gCpiMinus; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }
    }

    /// <summary>
    /// One row of the page-7 design wind forces table, holding height, area, pressure, force, shear
    /// and moment as preformatted text.
    /// </summary>
    class Fig66C_F_Page7_DesignWindForces_Fields
    {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        /// <summary>
        /// The shear and moment strings are stored as passed; any accumulation over heights has to
        /// be done before the row is built.
        /// </summary>
        public Fig66C_F_Page7_DesignWindForces_Fields(string height,
                                                        string area,
                                                        string p,
                                                        string force,
                                                        string shear,
                                                        string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height { get { return _height; } }
        public string Area { get { return _area; } }
        public string P { get { return _p; } }
        public string Force { get { return _force; } }
        public string Shear { get { return _shear; } }
        public string Moment { get { return _moment; } }
    }

    /// <summary>
    /// Has the same six columns and order as Fig66C_F_Page7_DesignWindForces_Fields but is a
    /// separate type, so rows of the two pages cannot be mixed in a typed collection.
    /// </summary>
    class Fig66C_F_Page8_DesignWindForces_Fields
    {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        /// <summary>
        /// Stores each argument unchanged, exactly as the page-7 constructor does; a change to one
        /// class's columns does not carry over to the other.
        /// </summary>
        public Fig66C_F_Page8_DesignWindForces_Fields(string height,
                                                        string area,
                                                        string p,
                                                        string force,
                                                        string shear,
                                                        string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height { get { return _height; } }
        public string Area { get { return _area; } }
        public string P { get { return _p; } }
        public string Force { get { return _force; } }
        public string Shear { get { return _shear; } }
        public string Moment { get { return _moment; } }
    }
}
